/*
 * Describes one service-room message: ids, text, date, sender flags, read state and attachments.
 */
using System;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class MsgPessoalMensagemSalaAtendimentoDTO
    {
        public string InternalId { get; set; }
        public Nullable<int> MessageId { get; set; }
        public Nullable<int> UserMessageId { get; set; }
        public string Message { get; set; }
        public Nullable<DateTime> MessageDate { get; set; }
        /// <summary>
        /// Both sender flags are nullable and independent, so neither, one or both may be set.
        /// </summary>
        public Nullable<bool> SentByUser { get; set; }
        public Nullable<bool> SentByRoom { get; set; }
        public Nullable<bool> IsRead { get; set; }
        public List<MsgPessoalAnexoSalaAtendimentoDTO> Attachments { get; set; }
    }
}
