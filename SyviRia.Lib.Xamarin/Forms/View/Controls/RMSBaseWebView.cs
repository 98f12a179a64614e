/*
 * A WebView with a bindable IsOAuthGoogle flag (default false, one-way binding) and a view model
 * reference.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    public class RMSBaseWebView : WebView
    {
        public static readonly BindableProperty IsOAuthGoogleProperty
            = BindableProperty.Create("IsOAuthGoogle", typeof(bool), typeof(RMSBaseWebView), false, BindingMode.OneWay);

        public bool IsOAuthGoogle
        {
            get { return (bool)GetValue(IsOAuthGoogleProperty); }
            set { SetValue(IsOAuthGoogleProperty, value); }
        }

        /// <summary>
        /// This is a plain property, not a bindable one, so setting it raises no change
        /// notification.
        /// </summary>
        public IRMSViewModelBase ViewModel { get; set; }
    }
}
