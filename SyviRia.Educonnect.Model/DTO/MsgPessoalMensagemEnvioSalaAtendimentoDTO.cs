/*
 * Carries a sent message: three integer ids, the text and a list of
 * MsgPessoalAnexoSalaAtendimentoDTO attachments, which is null until assigned.
 */
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class MsgPessoalMensagemEnvioSalaAtendimentoDTO
    {
        public int MessageId { get; set; }
        public int UserMessageId { get; set; }
        public int RoomMessageId { get; set; }
        public string Message { get; set; }
        public List<MsgPessoalAnexoSalaAtendimentoDTO> Attachments { get; set; }
    }
}
