namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    /// <summary>
    /// Who may send personal messages, and files, to whom. Each pair is text then attachment, and
    /// per the notes each defaults to false.
    /// </summary>
    public interface IMsgPermissoes
    {

		//PARAMETROS
		//USUARIO		MENSAGENSPESSOAIS BOOLEAN	DEFAULT	FALSE	NOT NULL,
		bool IsMensagensPessoais { get; set; }
		//ALUNOPROF	BOOLEAN	DEFAULT	FALSE	NOT NULL,
		bool IsAlunoToProf { get; set; }
        //ALUNOPROFARQUIVO	BOOLEAN	DEFAULT	FALSE	NOT NULL,
        bool IsAlunoToProfArquivo { get; set; }
		//PAISPROF	BOOLEAN	DEFAULT	FALSE	NOT NULL,
		bool IsPaisToProf { get; set; }
        //PAISPROFARQUIVO	BOOLEAN	DEFAULT	FALSE	NOT NULL,
        bool IsPaisToProfArquivo { get; set; }
		//RESPACADPROF	BOOLEAN	DEFAULT	FALSE	NOT NULL,
		bool IsRespAcadToProf { get; set; }
        //RESPACADPROFARQUIVO	BOOLEAN	DEFAULT	FALSE	NOT NULL,
        bool IsRespAcadToProfArquivo { get; set; }
		//RESPFINPROF	BOOLEAN	DEFAULT	FALSE	NOT NULL,
		bool IsRespFinToProf { get; set; }
        //RESPFINPROFARQUIVO	BOOLEAN	DEFAULT	FALSE	NOT NULL,
        bool IsRespFinToProfArquivo { get; set; }
        //PROFALUNO	BOOLEAN	DEFAULT	FALSE	NOT NULL,
        bool IsProfToAluno { get; set; }
        //PROFALUNOARQUIVO	BOOLEAN	DEFAULT	FALSE	NOT NULL,
        bool IsProfToAlunoArquivo { get; set; }
        //PROFPAIS	BOOLEAN	DEFAULT	FALSE	NOT NULL,
        bool IsProfToPais { get; set; }
        //PROFPAISARQUIVO	BOOLEAN	DEFAULT	FALSE	NOT NULL,
        bool IsProfToPaisArquivo { get; set; }
        //PROFRESPACAD	BOOLEAN	DEFAULT	FALSE	NOT NULL,
        bool IsProfToRespAcad { get; set; }
        //PROFRESPACADARQUIVO	BOOLEAN	DEFAULT	FALSE	NOT NULL,
        bool IsProfToRespAcadArquivo { get; set; }
        //PROFRESPFIN	BOOLEAN	DEFAULT	FALSE	NOT NULL,
        bool IsProfToRespFin { get; set; }
        //PROFRESPFINARQUIVO	BOOLEAN	DEFAULT	FALSE	NOT NULL,
        bool IsProfToRespFinArquivo { get; set; }
        /// <summary>
        /// Student-to-student pair; has no column note, unlike the others.
        /// </summary>
        bool IsAlunoToAluno { get; set; }
        bool IsAlunoToAlunoArquivo { get; set; }
        //ALUNO ENVIAR MENSAGEM PARA SALA ATENDIMENTO	BOOLEAN NOT NULL
        bool IsEnviarMensagemAlunoParaSalaAtendimento { get; set; }
        //ALUNO ENVIAR ARQUIVO PARA SALA ATENDIMENTO	BOOLEAN NOT NULL
        bool IsEnviarArquivoAlunoParaSalaAtendimento { get; set; }
        //RESPACAD ENVIAR MENSAGEM PARA SALA ATENDIMENTO	BOOLEAN	NOT NULL
        bool IsEnviarMensagemRespAcadParaSalaAtendimento { get; set; }
        //RESPACAD ENVIAR ARQUIVO PARA SALA ATENDIMENTO	BOOLEAN	NOT NULL
        bool IsEnviarArquivoRespAcadParaSalaAtendimento { get; set; }
        //RESPFIN ENVIAR MENSAGEM PARA SALA ATENDIMENTO	BOOLEAN	NOT NULL
        bool IsEnviarMensagemRespFinParaSalaAtendimento { get; set; }
        //RESPFIN ENVIAR ARQUIVO PARA SALA ATENDIMENTO	BOOLEAN	NOT NULL
        bool IsEnviarArquivoRespFinParaSalaAtendimento { get; set; }

        /// <summary>
        /// Allowed attachment extensions, as one string.
        /// </summary>
        string PermissedAttachmentExtensions { get; set; }

        /// <summary>
        /// Upload size limit for messages, kept as a string, not a number, so callers must parse
        /// it.
        /// </summary>
        string TamanhoMaximoUploadsMsg { get; set; }
     }
}
