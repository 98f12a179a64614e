// Plain stand-ins for the platform services the libraries resolve from the container, which an iOS
// or Android app implements and registers: the device (IRMSDevice) and the iOS QR-code scanner
// (IRMSQrCodeScanningService). They implement interfaces of SyviRia.Lib.Xamarin, which itself uses this stubs
// project, so this file is compiled into the app (example/) that registers them.
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using SyviRia.Lib.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using ZXing.Mobile;

namespace Stubs.FormsPlatform
{
    public class ConsoleDevice : IRMSDevice
    {
        public ConsoleDevice(string dataFolder)
        {
            DataFolder = dataFolder;
        }

        public string DataFolder { get; }

        /// <summary>
        /// The last text copied to the clipboard.
        /// </summary>
        public string Clipboard { get; private set; }

        public string IdentifierID { get; } = Guid.NewGuid().ToString();

        public string VersionApp => Assembly.GetEntryAssembly()?.GetName().Version?.ToString();

        public bool CheckDeviceVersion(int major, int minor) => Environment.OSVersion.Version >= new Version(major, minor);

        public string SaveFile(string baseDirectory, byte[] file, string fileName, string barTintHexColor, string backHexColor, bool openFile = true, bool returnFullPath = true)
        {
            var folder = Path.Combine(DataFolder, baseDirectory);
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, fileName);
            File.WriteAllBytes(path, file);
            if (openFile)
                OpenFile(path);
            return returnFullPath ? path : fileName;
        }

        public void HideKeyboard() => Console.WriteLine("[keyboard] hidden");

        public void CopyTextToClipBobard(string text) => Clipboard = text;

        public string GetPackageName() => Assembly.GetEntryAssembly()?.GetName().Name;

        public void OpenFile(string filePath) => Console.WriteLine($"[open] {filePath}");

        public string GetSQLitePath() => DataFolder;
    }

    /// <summary>
    /// What an iOS app registers for scanning: the camera stand-in read through MobileBarcodeScanner.
    /// </summary>
    public class ConsoleQrCodeScanningService : IRMSQrCodeScanningService
    {
        public async Task<string> ScanAync() => (await new MobileBarcodeScanner().Scan())?.Text;
    }
}
