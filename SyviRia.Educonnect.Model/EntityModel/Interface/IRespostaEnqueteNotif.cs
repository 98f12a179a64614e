/*
 * Declares a response record, combining IRMSModelBase and IBaseCloudModel, tied to a source
 * message through IdMensagemOrigem.
 */
using System;
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IRespostaEnqueteNotif : IRMSModelBase, IBaseCloudModel
    {
        String CodInstituicao { get; set; }

        Int32 CodColigada { get; set; }

        Int32 CodFilial { get; set; }

        String NivelEnsino { get; set; }

        String CodUsuario { get; set; }

        String IdMensagemOrigem { get; set; }

        String Resposta { get; set; }

        /// <summary>
        /// DateTimeOffset keeps the UTC offset together with the send time.
        /// </summary>
        DateTimeOffset DataEnvioMensagem { get; set; }
    }
}
