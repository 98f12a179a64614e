using System;
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.AzureModel.Interface
{
    /// <summary>
    /// Contract for a poll answer. Resposta holds the chosen option as text, up to 100 characters
    /// by its column note.
    /// </summary>
    public interface IRespostaEnquete : IRMSAzureModelBase
    {
        //CODINSTITUICAO							PK	VARCHAR(50)					N								
        string CodInstituicao { get; set; }
        //CODCOLIGADA							VPK	INT							N								
        int CodColigada { get; set; }
        //CODFILIAL																N								
        int CodFilial { get; set; }
        //NIVELENSINO														S								
        string NivelEnsino { get; set; }

        //IDMENSAGEMORIGEM						VPK	VARCHAR(50)					S								
        string IdMensagemOrigem { get; set; }
        //RESPOSTA								VPK	VARCHAR(100)				S								
        string Resposta { get; set; }
        //TIMESTAMP								VPK	DATETIME					X								
        DateTimeOffset DataEnvioMensagem { get; set; }
        //CODUSUARIO															S								
        string CodUsuario { get; set; }
    }
}
