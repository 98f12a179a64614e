/*
 * Holds fixed, read-only settings shared across the app: local and cloud database file names, a
 * default color, a download folder name, a configuration key, three privacy-terms addresses, two
 * minute counts and date format patterns. Each is a getter-only auto-property with an initializer,
 * so its value is set once when the class is first used and cannot be reassigned.
 */
namespace SyviRia.Educonnect.Common
{
    public static class EduconnectConstants
    {
        public static string MobileDatabaseName { get;} = "eduapplocal.db";
        public static string LocalUsersDataBaseName { get; } = "localUsers.db3";
        public static string CloudDatabaseName { get; } = "eduappcloud.db";
        public static string DefaulAccenctColor { get; } = "#546E7A";
        public static string DirectoryDeviceDownload { get; } = "eduCONNECTDownload";
        public static string UNLOCK_SERVER_URL_KEY { get; } = "EDUGUIDCONFIG";
        public static string PRIVACY_POLITICS { get; } = @"https://privacy-portal.example/privacidade/termos.html";
        public static string PRIVACY_POLITICS_INGLES { get; } = "https://privacy-portal.example/privacidade/termos-en.html";
        public static string PRIVACY_POLITICS_ESPANHOL { get; } = "https://privacy-portal.example/privacidade/termos-es.html";
        public static int CacheMinutesLogin { get; } = 5;
        public static int CacheMinutesRunServices{ get; } = 10;

        /// <summary>
        /// Day comes before month, and dd and MM pad to two digits, so day 5 of month 9 formats as
        /// 05/09 followed by the four-digit year.
        /// </summary>
        public static string ShortDateFormat { get; } = "dd/MM/yyyy";

        /// <summary>
        /// HH is the 24-hour clock, so 14:30:05 and 02:30:05 stay apart.
        /// </summary>
        public static string LongDateFormat { get; } = "dd/MM/yyyy HH:mm:ss";

    }
}
