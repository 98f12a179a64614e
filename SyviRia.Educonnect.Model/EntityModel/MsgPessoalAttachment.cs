/*
 * Stores a personal-message attachment row under an auto-increment _id key and decides whether it
 * is an image from the file name alone.
 */
using System.IO;
using System.Linq;
using SQLite;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// A file attached to a personal message; images are known by the file's extension.
    /// </summary>
    public class MsgPessoalAttachment : RMSModelBase, IMsgPessoalAttachment
    {
        private static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp" };

        /// <summary>
        /// Overrides the base _id only to add the SQLite key attributes; the value itself still
        /// lives in RMSModelBase.
        /// </summary>
        [PrimaryKey, AutoIncrement, Column("_id")]
        public override int _id { get => base._id; set => base._id = value; }

        public int IdMsgPessoalAnexo { get; set; }
        public string NomeArquivo { get; set; }
        public string LocalPath { get; set; }
        public string TamanhoArquivo { get; set; }
        public bool AnexoSalaAtendimento { get; set; }
        public bool isDownloading { get; set; }

        /// <summary>
        /// The check ignores case: "Photo.JPG" gives ".jpg" and counts as an image. A name without
        /// an extension gives an empty string and does not count.
        /// </summary>
        public bool IsImage => NomeArquivo != null && ImageExtensions.Contains(Path.GetExtension(NomeArquivo).ToLowerInvariant());
    }
}
