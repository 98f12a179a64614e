using System;
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.AzureModel.Interface
{
    /// <summary>
    /// Contract for one notice sent to one user. Each is tied to its shared template through
    /// IdMensagemComum and tracks its own read state.
    /// </summary>
    public interface IMensagemIndividual : IRMSAzureModelBase
    {
        //PK	  VARCHAR(50) NOT NULL,
        string CodInstituicao { get; set; }
        //CODCOLIGADA	INT	N			X					ENVIO	ENVIO	COLIGADA
        int CodColigada { get; set; }
        //CODFILIAL	INT	N			X					ENVIO	ENVIO	FILIAL
        int CodFilial { get; set; }
        //IDCATEGORIA	VARCHAR(50)	S			X					ENVIO	ENVIO	CATEGORIA
        string IdCategoria { get; set; }
        //NIVELENSINO	SMALLINT(1,0)	S			X					ENVIO	ENVIO	NIVEL
        string NivelEnsino { get; set; }
        //IDIMAGEM	VARCHAR(50 ) S			X					ENVIO	ENVIO	IMAGEM
        string IdImagem { get; set; }
        //CREATEDAT	DATETIME	S			X					ENVIO	ENVIO	CREATEDAT
        DateTimeOffset DataEnvioMensagem { get; set; }
        //CODUSUARIO	VARCHAR(20)	S			X					ENVIO	ENVIO	CODUSUARIO
        string CodUsuario { get; set; }
        //LINKACAO	VARCHAR(150)	S			X					ENVIO	ENVIO	LINKACAO
        string LinkAcao { get; set; }
        //TIPONOTIFICACAO	ENUM(2)	S			X					ENVIO	ENVIO	TIPONOTIFICACAO
        string TipoNotificacao { get; set; }
        //ASSUNTO	VARCHAR(150)	S			X					ENVIO	ENVIO	ASSUNTO
        string Assunto { get; set; }
        //TEXTO	VARCHAR(5000)	S			X					ENVIO	ENVIO	TEXTO
        string Texto { get; set; }
        /// <summary>
        /// Push alert text; has no column note, unlike the fields around it.
        /// </summary>
        string TextoPush { get; set; }
        //DATAEXPIRACAO	DATETIME	S			X					ENVIO	ENVIO
        DateTimeOffset DataExpiracao { get; set; }
        //OPCOESVOTACAOENQUETE	VARCHAR(100)	S			X					ENVIO	ENVIO
        string OpcoesVotacaoEnquete { get; set; }
        //IDMENSAGENSCOMUNS	VARCHAR(50)	S			X					ENVIO	ENVIO
        string IdMensagemComum { get; set; }
        //MENSAGENSLIDAS	SMALLINT(1,0)			X					ENVIO	ENVIO
        bool MensagemLida { get; set; }
        /// <summary>
        /// Label and icon for the action link, plus IdAnexo for an attachment; none have a column
        /// note.
        /// </summary>
        string LinkAcaoLabel { get; set; }
        string LinkAcaoIconText { get; set; }
        string IdAnexo { get; set; }
    }
}
