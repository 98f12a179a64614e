/*
 * Supplies the file path of a named SQLite database, which callers use to open a connection.
 */
namespace SyviRia.Lib.Xamarin.Data.Interface
{
    public interface ISQLite
    {
        string GetPathConnection(string dbName);
    }
}
