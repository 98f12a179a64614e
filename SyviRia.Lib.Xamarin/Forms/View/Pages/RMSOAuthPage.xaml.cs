/*
 * Code-behind for the OAuth page. Each navigation of the XAML-defined webView passes the new URL
 * to WebViewNavigatedCommand on the binding context. That context must be an IRMSOAuthViewModel,
 * or the cast yields null and the call throws. The handler is detached in OnDisappearing.
 */
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Forms.View.Pages.Interface;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Lib.Xamarin.Forms.View.Pages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RMSOAuthPage : RMSContentPage, IRMSOAuthPage {
        public RMSOAuthPage() {
            InitializeComponent();

            webView.Navigated += WebView_Navigated;
        }

        protected override void OnDisappearing()
        {
            webView.Navigated -= WebView_Navigated;
            base.OnDisappearing();
        }

        void WebView_Navigated(object sender, WebNavigatedEventArgs e) {
            (BindingContext as ViewModel.Interface.IRMSOAuthViewModel).WebViewNavigatedCommand.Execute(e.Url);
        }
    }
}
