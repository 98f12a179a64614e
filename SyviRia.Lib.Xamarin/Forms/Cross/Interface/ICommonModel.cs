using System;
namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    /// <summary>
    /// Class base to All Pages "OnAppearing" and "OnDisappearing"
    /// </summary>
    public interface ICommonModel : IDisposable
    {
        /// <summary>
        /// Lifecycle hooks shared by pages and view models, so one call site can drive either side.
        /// </summary>
        void OnAppearing();

        void OnDisappearing();

        void OnPop();

        /// <summary>
        /// BeforeBinding and AfterBinding bracket the assignment of a page's BindingContext.
        /// </summary>
        void BeforeBinding();
        void AfterBinding();
    }
}
