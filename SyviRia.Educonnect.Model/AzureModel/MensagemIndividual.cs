using System;
using Newtonsoft.Json;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Educonnect.Model.AzureModel.Interface;

namespace SyviRia.Educonnect.Model.AzureModel
{
	/// <summary>
	/// Individual notice row as sent to the device; fields mirror IMensagemIndividual, and the
	/// column notes beside each property give the stored type and size.
	/// </summary>
	public class MensagemIndividual : RMSAzureModelBase, IMensagemIndividual
	{
        //PK	  VARCHAR(50) NOT NULL,
        public string CodInstituicao {get;set;}
		//CODCOLIGADA	INT	N			X					ENVIO	ENVIO	COLIGADA
		public int CodColigada{ get; set; }
		//CODFILIAL	INT	N			X					ENVIO	ENVIO	FILIAL
		public int CodFilial { get; set; }
		//IDCATEGORIA	VARCHAR(50)	S			X					ENVIO	ENVIO	CATEGORIA
		public string IdCategoria { get; set; }
		//NIVELENSINO	SMALLINT(1,0)	S			X					ENVIO	ENVIO	NIVEL
		public string NivelEnsino { get; set; }
		//IDIMAGEM	VARCHAR(50 ) S			X					ENVIO	ENVIO	IMAGEM
		public string IdImagem { get; set; }
		//CREATEDAT	DATETIME	S			X					ENVIO	ENVIO	CREATEDAT
		public DateTimeOffset DataEnvioMensagem { get; set; }
		//CODUSUARIO	VARCHAR(20)	S			X					ENVIO	ENVIO	CODUSUARIO
		public string CodUsuario { get; set; }
		//LINKACAO	VARCHAR(150)	S			X					ENVIO	ENVIO	LINKACAO
		public string LinkAcao { get; set; }
		//TIPONOTIFICACAO	ENUM(2)	S			X					ENVIO	ENVIO	TIPONOTIFICACAO
		public string TipoNotificacao { get; set; }
		//ASSUNTO	VARCHAR(150)	S			X					ENVIO	ENVIO	ASSUNTO
		public string Assunto { get; set; }
		//TEXTO	VARCHAR(5000)	S			X					ENVIO	ENVIO	TEXTO
		public string Texto { get; set; }
        /// <summary>
        /// Has no column note, unlike its neighbours; it holds the text used for the push alert,
        /// separate from Texto.
        /// </summary>
        public string TextoPush { get; set; }
		//DATAEXPIRACAO	DATETIME	S			X					ENVIO	ENVIO
		public DateTimeOffset DataExpiracao { get; set; }
		//OPCOESVOTACAOENQUETE	VARCHAR(100)	S			X					ENVIO	ENVIO
		public string OpcoesVotacaoEnquete { get; set; }
		//IDMENSAGENSCOMUNS	VARCHAR(50)	S			X					ENVIO	ENVIO
		public string IdMensagemComum { get; set; }
		//MENSAGENSLIDAS	SMALLINT(1,0)			X					ENVIO	ENVIO
		public bool MensagemLida { get; set; }
		/// <summary>
		/// These three fields and IdAnexo carry no column note; IdAnexo links the notice to an
		/// attachment.
		/// </summary>
		public string LinkAcaoLabel { get; set; }
		public string LinkAcaoIconText { get; set; }
		public string IdAnexo { get; set; }
		/// <summary>
		/// Version stays on the base model but is never written to or read from JSON, so serialized
		/// notices carry no row version.
		/// </summary>
		[JsonIgnore]
		public override byte[] Version
		{
			// Delegates to the base so the override only changes serialization, not storage.
			get { return base.Version; }
			set { base.Version = value; }
		}
	}
}
