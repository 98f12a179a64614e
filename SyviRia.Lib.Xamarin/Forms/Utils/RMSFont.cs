/*
 * Supplies platform-specific font family names for text and icons, working each out on first read
 * and caching it in a static field. iOS gets a bare family name, while Android and all other
 * platforms get a .ttf file name.
 */
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.Utils
{
    public class RMSFont
    {
        private static string defaultFontFamily;
        public static string DefaultFontFamily
        {
            get
            {
                // A null or blank field means the name has not been picked yet, so the platform
                // switch runs only on the first read.
                if (string.IsNullOrWhiteSpace(defaultFontFamily))
                {
                    switch (Device.RuntimePlatform)
                    {
						case Device.Android: defaultFontFamily = "NunitoSans-Regular.ttf"; break;
						case Device.iOS: defaultFontFamily = "NunitoSans-Regular"; break;
                        default: defaultFontFamily = "NunitoSans-Regular.ttf"; break;
                    }
                }

                return defaultFontFamily;
            }
        }

		private static string defaultIconFontFamily;
		public static string DefaultIconFontFamily
		{
			get
			{
				if (string.IsNullOrWhiteSpace(defaultIconFontFamily))
				{
					switch (Device.RuntimePlatform)
					{
						case Device.Android: defaultIconFontFamily = "feather-valrelin-edu-ux.ttf"; break;
						case Device.iOS: defaultIconFontFamily = "feather-valrelin-edu-ux-2018"; break;
						default: defaultIconFontFamily = "feather-valrelin-edu-ux.ttf"; break;
					}
				}

				return defaultIconFontFamily;
			}
		}
    }
}
