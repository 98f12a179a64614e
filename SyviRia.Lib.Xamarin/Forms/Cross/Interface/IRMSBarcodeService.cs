/*
 * Converts text into an image stream, 200 by 200 unless width and height are given.
 */
using System.IO;

namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    public interface IRMSBarcodeService
    {
        Stream ConvertImageStream(string text, int width = 200, int height = 200);
    }
}
