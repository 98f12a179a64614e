/*
 * Carries a personal-message notification: id, subject, text with a long-text flag, an attachment
 * flag, sender and recipient, a Guid, and a service-room flag with company, branch and course type
 * codes held as strings.
 */
namespace SyviRia.Educonnect.Model.DTO
{
    public class NotificationMsgPessoalDTO
    {
        public int IdMsgPessoal { get; set; }
        public string Assunto { get; set; }
        public string Mensagem { get; set; }
        public bool MensagemIsLong { get; set; }
        public bool Anexo { get; set; }
        public string CodUsrEnvio { get; set; }
        public string NomeUsrEnvio { get; set; }
        public string CodUsrDestino { get; set; }
        public string Guid { get; set; }
        public bool ConversaSalaAtendimento { get; set; }
        public string CodColigada { get; set; }
        public string CodFilial { get; set; }
        public string CodTipoCurso { get; set; }
    }
}
