/*
 * A file as name plus raw bytes; FileLength is a string, not derived from File.Length.
 */
namespace SyviRia.Educonnect.Model.DTO
{
    public class TurmaDisciplinaSQLiteDTO
    {
        public string FileName { get; set; }
        public byte[] File { get; set; }
        public string FileLength { get; set; }
    }
}
