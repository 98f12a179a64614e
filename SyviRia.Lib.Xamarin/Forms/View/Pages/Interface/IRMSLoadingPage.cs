using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Lib.Xamarin.Forms.View.Pages.Interface
{
    /// <summary>
    /// The type RMSDependencyRegister maps to RMSLoadingPage, so an app can replace that page.
    /// </summary>
    public interface IRMSLoadingPage : IRMSPage
    {
    }
}
