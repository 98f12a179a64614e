/*
 * A message scoped by CodInstituicao, CodColigada, CodFilial and NivelEnsino, pointing to a
 * category and an image by string ids, with subject, text, push text, an action link with label
 * and icon text, and poll options. DataEnvioMensagem and DataExpiracao are non-nullable, so an
 * unset one holds default(DateTimeOffset), not null.
 */
using SyviRia.Educonnect.Model.AzureModel.Interface;
using SyviRia.Lib.Xamarin.Model;
using System;

namespace SyviRia.Educonnect.Model.AzureModel
{
    public class MensagemComum : RMSAzureModelBase, IMensagemComum
    {
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string IdCategoria { get; set; }
        public string NivelEnsino { get; set; }
        public string IdImagem { get; set; }
        public DateTimeOffset DataEnvioMensagem { get; set; }
        public string CodUsuario { get; set; }
        public string LinkAcao { get; set; }
        public string TipoNotificacao { get; set; }
        public string Assunto { get; set; }
        public string Texto { get; set; }
        public string TextoPush { get; set; }
        public DateTimeOffset DataExpiracao { get; set; }
        /// <summary>
        /// Poll options travel as one string; nothing here splits or checks it.
        /// </summary>
        public string OpcoesVotacaoEnquete { get; set; }
        public string IdMensagemTemplate { get; set; }
        public string LinkAcaoLabel { get; set; }
        public string LinkAcaoIconText { get; set; }
    }
}
