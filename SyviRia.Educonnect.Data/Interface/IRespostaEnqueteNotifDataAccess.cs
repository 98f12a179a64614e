using SyviRia.Educonnect.Common;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data.Interface;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Data.Interface
{
    /// <summary>
    /// Poll answers, scoped by institution guid.
    /// </summary>
    public interface IRespostaEnqueteNotifDataAccess : IRMSDataAccessBase<IRespostaEnqueteNotif>
    {
        /// <summary>
        /// Retorna a resposta da enquete referente a mensagem origem
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="idMensagemOrigem"></param>
        /// <param name="lstCodUsuario"></param>
        RespostaEnqueteNotif GetRespostaEnquete(string guid, string idMensagemOrigem, List<string> lstCodUsuario);
    }
}
