/*
 * Maps one poll answer to the RESPOSTAENQUETENOTIF table, taking its cloud identity from
 * BaseCloudModel. The chosen option is kept as the free-text Resposta, and the poll is found
 * through IdMensagemOrigem.
 */
using System;
using SQLite;
using SyviRia.Educonnect.Model.EntityModel.Interface;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// A user's answer to a poll notice (IdMensagemOrigem).
    /// </summary>
    [Table("RESPOSTAENQUETENOTIF")]
    public class RespostaEnqueteNotif : BaseCloudModel, IRespostaEnqueteNotif
    {
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get; set; }
        public string CodUsuario { get; set; }
        public string IdMensagemOrigem { get; set; }
        public string Resposta { get; set; }
        public DateTimeOffset DataEnvioMensagem { get; set; }
    }
}
