/*
 * Carries one message as the hub sees it: room and user codes and names, the text and date,
 * several ids, a list of attachments, and two flags that mark whether the room or the user sent
 * it.
 */
using System;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class MsgPessoalMensagemHubAtendimentoDTO
    {
        /// <summary>
        /// Nullable, unlike UserMessageId and RoomMessageId, so an unset id stays null instead of
        /// zero.
        /// </summary>
        public Nullable<int> MessageId { get; set; }
        public string RoomCode { get; set; }
        public string Room { get; set; }
        public string UserCode { get; set; }
        public string User { get; set; }
        public string Message { get; set; }
        public DateTime MessageDate { get; set; }
        public string RoomInternalId { get; set; }
        public string UserSender { get; set; }
        public int UserMessageId { get; set; }
        public int RoomMessageId { get; set; }
        public string InternalId { get; set; }
        public List<MsgPessoalAnexoHubAtendimentoDTO> Attachments { get; set; }
        public bool SenderByRoom { get; set; }
        public bool SenderByUser { get; set; }
    }
}
