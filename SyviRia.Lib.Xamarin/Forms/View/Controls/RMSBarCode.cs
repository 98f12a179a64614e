/*
 * Scans and generates codes. On iOS, Scan hands off to a scanning service resolved from the
 * dependency container; on other platforms it runs the ZXing mobile scanner created in the
 * constructor and returns the decoded text. GenerateQRCode renders a QR code with ZXing's
 * pixel-data writer and returns its raw pixel bytes.
 */
using System;
using System.Threading.Tasks;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Forms.Cross.Interface;
using Xamarin.Forms;
using ZXing.Mobile;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    public class RMSBarCode
    {
        protected MobileBarcodeScanner BarCodeSanner { get; set; }

        public RMSBarCode()
        {
            BarCodeSanner = new MobileBarcodeScanner();
        }

        public async Task<string> Scan()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                return await RMSDependencyResolver.Container.GetService<IRMSQrCodeScanningService>().ScanAync();
            }

            var result = await BarCodeSanner.Scan();

            // If the scanner returns null, the method returns null instead of throwing.
            return result?.Text;
        }

        public byte[] GenerateQRCode(string content, int height = 200, int width = 200, int margin = 0)
        {
            var data = new ZXing.BarcodeWriterPixelData
            {
                Format = ZXing.BarcodeFormat.QR_CODE,
                Options = new ZXing.QrCode.QrCodeEncodingOptions
                {
                    Height = height,
                    Width = width,
                    Margin = margin
                }
            }.Write(content);

            // The result is a raw pixel buffer, not an encoded image file, so the width and height
            // are needed to interpret it.
            return data?.Pixels;
        }
    }
}
