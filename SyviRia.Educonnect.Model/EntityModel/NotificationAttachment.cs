/*
 * Stores a notice's attachment row, sorts it into a display kind by case-insensitive prefix tests
 * on MimeType, and tells whether its file is on disk. Only MimeType drives the kind flags; Nome's
 * extension is never looked at, and a null MimeType makes every flag false. IsSaved checks the
 * file system on each read, so it turns false again if the file at LocalPath is removed.
 */
using System.IO;
using SQLite;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// A file attached to a notice; its kind comes from its MIME type.
    /// </summary>
    public class NotificationAttachment : RMSModelBase, INotificationAttachment
    {
        [PrimaryKey, AutoIncrement, Column("_id")]
        public override int _id { get => base._id; set => base._id = value; }

        public string IdMensagemComum { get; set; }
        public string IdAnexo { get; set; }
        public int IdArquivo { get; set; }
        public string Nome { get; set; }
        public string MimeType { get; set; }
        public string Tamanho { get; set; }
        public byte[] Preview { get; set; }
        public string LocalPath { get; set; }
        public bool IsDownloading { get; set; }
        public bool IsFirstItem { get; set; }

        public bool IsImage => MimeIs("image/");
        /// <summary>
        /// These are prefix tests.
        /// "application/vnd.openxmlformats-officedocument.wordprocessingml.document", the .docx
        /// type, matches the second check, so one flag covers both the older and the newer Word
        /// formats.
        /// </summary>
        public bool IsDoc => MimeIs("application/msword") || MimeIs("application/vnd.openxmlformats-officedocument.wordprocessingml");
        public bool IsPDF => MimeIs("application/pdf");
        public bool IsPlanilha => MimeIs("application/vnd.ms-excel") || MimeIs("application/vnd.openxmlformats-officedocument.spreadsheetml");
        public bool IsVideo => MimeIs("video/");
        public bool IsText => MimeIs("text/");
        public bool IsPPT => MimeIs("application/vnd.ms-powerpoint") || MimeIs("application/vnd.openxmlformats-officedocument.presentationml");

        /// <summary>
        /// Saved once the download has left the file at LocalPath.
        /// </summary>
        public bool IsSaved => !string.IsNullOrEmpty(LocalPath) && File.Exists(LocalPath);

        /// <summary>
        /// A null MimeType returns false instead of throwing. Case is ignored, so "IMAGE/PNG" still
        /// counts as an image.
        /// </summary>
        private bool MimeIs(string prefix) => MimeType != null && MimeType.StartsWith(prefix, System.StringComparison.OrdinalIgnoreCase);
    }
}
