/*
 * Holds a file path, its extension and image bytes together.
 */
namespace SyviRia.Lib.Xamarin.Model
{
    public class RMSFilePath
    {
        public string FilePath { get; set; }
        public string Extension { get; set; }
        public byte[] ImageStream { get; set; }
    }
}
