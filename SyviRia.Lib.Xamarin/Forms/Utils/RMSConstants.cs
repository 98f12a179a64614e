/*
 * Holds two hex color strings as static read-only properties.
 */
namespace SyviRia.Lib.Xamarin.Forms.Utils
{
	public static class RMSConstants
    {
		public static string RMSBackgroundColor => "#FFFFFF";
		public static string RMSColorCinza => "#7D7D7D";

    }
}
