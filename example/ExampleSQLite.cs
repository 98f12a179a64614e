using System.IO;
using SyviRia.Lib.Xamarin.Data.Interface;

namespace SyviRia.Example
{
    /// <summary>
    /// Puts every database the libraries open in one folder of the app's choosing.
    /// </summary>
    public class ExampleSQLite : ISQLite
    {
        public ExampleSQLite(string folder)
        {
            Folder = folder;
            Directory.CreateDirectory(folder);
        }

        public string Folder { get; }

        public string GetPathConnection(string dbName) => Path.Combine(Folder, dbName);
    }
}
