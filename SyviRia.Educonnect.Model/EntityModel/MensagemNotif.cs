/*
 * Maps a timeline notice to the MENSAGEMNOTIF table through SQLite attributes, taking Id and the
 * other cloud fields from BaseCloudModel. MensagemNotifTimeline extends it with image bytes and a
 * row count, so one query result shape can carry either.
 */
using System;
using SQLite;
using SyviRia.Educonnect.Model.EntityModel.Interface;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// A timeline notice stored on the device.
    /// </summary>
    [Table("MENSAGEMNOTIF")]
    public class MensagemNotif : BaseCloudModel, IMensagemNotif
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
        /// A poll's options are held as one string; answers are stored apart, as
        /// RespostaEnqueteNotif rows that name the poll in IdMensagemOrigem.
        /// </summary>
        public string OpcoesVotacaoEnquete { get; set; }
        public string IdMensagemComum { get; set; }
        public bool MensagemLida { get; set; }
        public string LinkAcaoLabel { get; set; }
        public string LinkAcaoIconText { get; set; }
        public string IdAnexo { get; set; }
    }

    /// <summary>
    /// A timeline row: the notice with its image (IMAGEMNOTIF.IMAGEM), or a COUNT(*) in Rows.
    /// </summary>
    public class MensagemNotifTimeline : MensagemNotif
    {
        /// <summary>
        /// Filled from a query's selected columns. A query that only counts fills Rows and leaves
        /// Imagem null.
        /// </summary>
        public byte[] Imagem { get; set; }
        public int Rows { get; set; }
    }
}
