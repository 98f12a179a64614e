/*
 * Carries the message permissions as one bool for each sender-to-recipient route. Each route has
 * an Arquivo twin that covers sending files. The allowed attachment extensions and the upload size
 * limit are kept as strings. Because these are plain auto-properties, a new instance, such as the
 * one InicializaPermissoesRM obtains, denies every route and has null limits until it is filled.
 */
using SyviRia.Educonnect.Model.EntityModel.Interface;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Message permission flags. Each flag is false unless it is set.
    /// </summary>
    public class MsgPermissoes : IMsgPermissoes
    {
        public bool IsMensagensPessoais { get; set; }
        public bool IsAlunoToProf { get; set; }
        public bool IsAlunoToProfArquivo { get; set; }
        public bool IsPaisToProf { get; set; }
        public bool IsPaisToProfArquivo { get; set; }
        public bool IsRespAcadToProf { get; set; }
        public bool IsRespAcadToProfArquivo { get; set; }
        public bool IsRespFinToProf { get; set; }
        public bool IsRespFinToProfArquivo { get; set; }
        public bool IsProfToAluno { get; set; }
        public bool IsProfToAlunoArquivo { get; set; }
        public bool IsProfToPais { get; set; }
        public bool IsProfToPaisArquivo { get; set; }
        public bool IsProfToRespAcad { get; set; }
        public bool IsProfToRespAcadArquivo { get; set; }
        public bool IsProfToRespFin { get; set; }
        public bool IsProfToRespFinArquivo { get; set; }
        public bool IsAlunoToAluno { get; set; }
        public bool IsAlunoToAlunoArquivo { get; set; }
        /// <summary>
        /// These flags cover messages and files sent to the service room rather than to a teacher,
        /// split by sender: student, academic guardian, financial guardian.
        /// </summary>
        public bool IsEnviarMensagemAlunoParaSalaAtendimento { get; set; }
        public bool IsEnviarArquivoAlunoParaSalaAtendimento { get; set; }
        public bool IsEnviarMensagemRespAcadParaSalaAtendimento { get; set; }
        public bool IsEnviarArquivoRespAcadParaSalaAtendimento { get; set; }
        public bool IsEnviarMensagemRespFinParaSalaAtendimento { get; set; }
        public bool IsEnviarArquivoRespFinParaSalaAtendimento { get; set; }
        /// <summary>
        /// Both limits stay raw strings; nothing here checks their format, so callers have to parse
        /// them.
        /// </summary>
        public string PermissedAttachmentExtensions { get; set; }
        public string TamanhoMaximoUploadsMsg { get; set; }
    }
}
