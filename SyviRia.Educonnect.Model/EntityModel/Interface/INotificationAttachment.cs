/*
 * Declares an attachment record, linked by IdMensagemComum and IdAnexo, with file metadata,
 * preview bytes and local download state. Every Is… type flag is get-only, so implementers derive
 * it.
 */
using System;
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface INotificationAttachment : IRMSModelBase
    {
        String IdMensagemComum { get; set; }

        String IdAnexo { get; set; }

        Int32 IdArquivo { get; set; }

        String Nome { get; set; }

        String MimeType { get; set; }

        /// <summary>
        /// Tamanho is a string, not a number.
        /// </summary>
        String Tamanho { get; set; }

        Byte[] Preview { get; set; }

        bool IsImage { get; }

        bool IsDoc { get; }
        bool IsPDF { get; }

        bool IsPlanilha { get; }

        bool IsVideo { get; }

        bool IsText { get; }

        bool IsPPT { get; }

        string LocalPath { get; set; }

        bool IsDownloading { get; set; }

        bool IsFirstItem { get; set; }
        bool IsSaved { get; }
    }
}
