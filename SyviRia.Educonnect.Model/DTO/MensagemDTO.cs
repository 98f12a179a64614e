/*
 * Extends BaseCloudDTO with the flat field set of one message: institution code, CodColigada and
 * CodFilial integers, category and level strings, subject, body and push texts, link data, poll
 * options and a read flag.
 */
using System;

namespace SyviRia.Educonnect.Model.DTO
{
    public class MensagemDTO : BaseCloudDTO
    {
        public string CodInstituicao { get; set; }
        public Int32 CodColigada { get; set; }
        public Int32 CodFilial { get; set; }
        public string IdCategoria { get; set; }
        public string NivelEnsino { get; set; }
        public string IdImagem { get; set; }
        /// <summary>
        /// Not nullable, so an unset send date is DateTimeOffset.MinValue rather than null.
        /// </summary>
        public DateTimeOffset DataEnvioMensagem { get; set; }
        public string CodUsuario { get; set; }
        public string LinkAcao { get; set; }
        public string TipoNotificacao { get; set; }
        public string Assunto { get; set; }
        public string Texto { get; set; }
        public string TextoPush { get; set; }
        /// <summary>
        /// Like DataEnvioMensagem, an unset expiration is DateTimeOffset.MinValue, never null.
        /// </summary>
        public DateTimeOffset DataExpiracao { get; set; }
        public string OpcoesVotacaoEnquete { get; set; }
        public string IdMensagemComum { get; set; }
        public bool MensagemLida { get; set; }
        public string LinkAcaoLabel { get; set; }
        public string LinkAcaoIconText { get; set; }
        public string IdAnexo { get; set; }
    }
}
