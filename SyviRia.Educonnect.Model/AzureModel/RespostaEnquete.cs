using System;
using SyviRia.Educonnect.Model.AzureModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.AzureModel
{
    /// <summary>
    /// One poll answer. Rows are tied to the poll notice through IdMensagemOrigem, and the chosen
    /// option is stored as text in Resposta.
    /// </summary>
    public class RespostaEnquete : RMSAzureModelBase, IRespostaEnquete
    {
        //CODINSTITUICAO							PK	VARCHAR(50)					N								
        public string CodInstituicao { get; set; }
        //CODCOLIGADA							VPK	INT							N								
        public int CodColigada { get; set; }
        //CODFILIAL																N								
        public int CodFilial { get; set; }
        //NIVELENSINO														S								
        public string NivelEnsino { get; set; }

        //IDMENSAGEMORIGEM						VPK	VARCHAR(50)					S								
        public string IdMensagemOrigem { get; set; }
        //RESPOSTA								VPK	VARCHAR(100)				S								
        public string Resposta { get; set; }
        //TIMESTAMP								VPK	DATETIME					X								
        public DateTimeOffset DataEnvioMensagem { get; set; }
        //CODUSUARIO															S								
        public string CodUsuario { get; set; }
    }
}
