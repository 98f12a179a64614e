/*
 * Pairs a file name with its raw bytes as one attachment.
 */
namespace SyviRia.Lib.Xamarin.Model
{
    public class RMSAttachmentDTO
    {
        public string NomeArquivo { get; set; }
        public byte[] Arquivo { get; set; }
    }
}
