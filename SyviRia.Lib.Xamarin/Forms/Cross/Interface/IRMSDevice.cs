/*
 * Gathers platform services behind one contract so shared code can reach device identity, app
 * version, files, keyboard, clipboard and the SQLite path.
 */
namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    public interface IRMSDevice
    {
        string IdentifierID { get; }

        string VersionApp { get; }

        bool CheckDeviceVersion(int major, int minor);

        /// <summary>
        /// By default the saved file is opened and the returned string is asked to hold its full
        /// path.
        /// </summary>
        string SaveFile(string baseDirectory, byte[] file, string fileName, string barTintHexColor, string backHexColor, bool openFile = true, bool returnFullPath = true);

        void HideKeyboard();

        void CopyTextToClipBobard(string text);

        string GetPackageName();

        void OpenFile(string filePath);

        string GetSQLitePath();
    }
}
