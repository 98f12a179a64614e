/*
 * Declares a WebView subclass that adds nothing beyond an empty constructor.
 */
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
	public class RMSWebViewPermission: WebView
	{
		public RMSWebViewPermission()
		{
		}
	}
}
