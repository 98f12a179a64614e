/*
 * Subclasses RMSBaseWebView with a constructor that only calls the base one.
 */
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
	public class RMSWebview : RMSBaseWebView
	{
		public RMSWebview() : base()
		{

		}
	}
}
