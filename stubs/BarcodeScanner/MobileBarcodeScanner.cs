// Stand-in for ZXing.Net.Mobile's MobileBarcodeScanner (the device camera): Scan() decodes, with
// ZXing.Net, the frame handed to Camera.Frame; no frame means the user cancelled (null).
using System.Threading.Tasks;

namespace ZXing.Mobile
{
    /// <summary>
    /// The picture the camera stand-in will see next, as BGRA32 pixels; one scan takes it.
    /// </summary>
    public static class Camera
    {
        public static byte[] Frame { get; set; }
        public static int Width { get; set; }
        public static int Height { get; set; }
    }

    public class MobileBarcodeScanner
    {
        public Task<Result> Scan()
        {
            var frame = Camera.Frame;
            Camera.Frame = null;
            if (frame == null)
                return Task.FromResult<Result>(null);

            var source = new RGBLuminanceSource(frame, Camera.Width, Camera.Height, RGBLuminanceSource.BitmapFormat.BGRA32);
            return Task.FromResult(new BarcodeReaderGeneric().Decode(source));
        }
    }
}
