/*
 * Maps an institution's theme to TEMAAPP: colours as strings, the logo as raw bytes, the
 * social-login app ids and the cloud URL. TemaAppExtend adds Rows so that a count query can fill
 * the same shape.
 */
using SQLite;
using SyviRia.Educonnect.Model.EntityModel.Interface;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// The app's theme for an institution.
    /// </summary>
    [Table("TEMAAPP")]
    public class TemaApp : BaseCloudModel, ITemaApp
    {
        public string Nome { get; set; }
        /// <summary>
        /// Colours are plain strings; nothing here checks their format.
        /// </summary>
        public string DividerBottomColor { get; set; }
        public string MenuTextColor { get; set; }
        public string MenuBackGroundColor { get; set; }
        public string PageBackgroundColor { get; set; }
        public string TextColorPrimary { get; set; }
        public byte[] Logomarca { get; set; }
        public string FacebookAppId { get; set; }
        public string GoogleAppId { get; set; }
        public string UrlCloud { get; set; }
    }

    /// <summary>
    /// A theme query's COUNT(*) in Rows.
    /// </summary>
    public class TemaAppExtend : TemaApp
    {
        public int Rows { get; set; }
    }
}
