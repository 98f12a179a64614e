/*
 * Drives an OAuth sign-in inside a web view. AfterBinding builds the Google or Facebook
 * authorization URL and shows the web view. Each navigation then arrives through
 * WebViewNavigatedCommand at WebViewOAuthNavigated, which looks for the configured token or denial
 * parameter. When a token is found, it is stored, OnFinished is raised and the modal page is
 * popped; on denial the page is only popped. ParamQueryAccessToken and ParamQueryAccessDenied must
 * be set before navigation starts.
 */
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Forms.ViewModel.Interface;
using System;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.ViewModel
{
    public class RMSOAuthViewModel : RMSViewModelBase, IRMSOAuthViewModel
    {
        private string _apiRequest;
        private bool _webViewVisible;
        private bool _isOAuthGoogle;
        private ICommand _webViewNavigatedCommand;

        public RMSOAuthTypeEnum SocialType { get; set; }
        public string ClientId { get; set; }
        public string UserID { get; set; }
        public string ReturnURL { get; set; }

        public string ApiRequest
        {
            get { return _apiRequest; }
            set
            {
                _apiRequest = value;
                RaisePropertyChanged("ApiRequest");
            }
        }

        public bool WebViewVisible {
            get { return _webViewVisible; }
            set {
                _webViewVisible = value;
                RaisePropertyChanged("WebViewVisible");
            }
        }

        public bool IsOAuthGoogle {
            get { return _isOAuthGoogle; }
            set {
                _isOAuthGoogle = value;
                RaisePropertyChanged(nameof(IsOAuthGoogle));
            }
        }

        public string ParamQueryAccessToken { get; set; }
        public string ParamQueryAccessDenied { get; set; }

        public override ICommand WebViewNavigatedCommand => _webViewNavigatedCommand ?? (_webViewNavigatedCommand = new Command<string>(async (url) => await WebViewOAuthNavigated(url)));

        public string AccessTokenReturn { get; private set; }
        public event EventHandler OnFinished;

        private string ExtractAccessTokenFromUrl(string url)
        {
            if (url.Contains(ParamQueryAccessToken))
            {
                var uri = new Uri(url);
                return HttpUtility.ParseQueryString(uri.Query).Get(ParamQueryAccessToken);
            }

            return string.Empty;
        }

        private bool AccessDeniedFromUrl(string url)
        {
            return url.Contains(ParamQueryAccessDenied);
        }

        public virtual async Task WebViewOAuthNavigated(string url)
        {
            var accessToken = ExtractAccessTokenFromUrl(url);
            var accessDenied = AccessDeniedFromUrl(url);

            // A null or blank token falls through to the denial check.
            if (!string.IsNullOrWhiteSpace(accessToken))
            {
                WebViewVisible = false;
                AccessTokenReturn = accessToken;

                // The event is queued to the main thread rather than raised inline.
                // AccessTokenReturn is set first, so handlers can read it.
                Device.BeginInvokeOnMainThread(() => {
                    OnFinished?.Invoke(this, EventArgs.Empty);
                });

                await PageContext.PopModalAsync();
            }
            else if (accessDenied)
            {
                WebViewVisible = false;

                await PageContext.PopModalAsync();
            }
        }

        public override void AfterBinding()
        {
            // The flag is reset first. For a type other than Google or Facebook, no request URL is
            // built and WebViewVisible is left unchanged.
            IsOAuthGoogle = false;
            string scope = null;

            if (SocialType == RMSOAuthTypeEnum.Google)
            {
                WebViewVisible = true;
                IsOAuthGoogle = true;
                // The scope is already URL-encoded because it is inserted verbatim. ReturnURL and
                // ClientId are also inserted unencoded, so they must already be valid in a query
                // string.
                scope = "openid%20email%20profile";
                ApiRequest = $"https://accounts.google.com/o/oauth2/v2/auth?response_type=code&scope={scope}&access_type=offline&prompt=consent&redirect_uri={ReturnURL}&client_id={ClientId}";
            }
            else if (SocialType == RMSOAuthTypeEnum.Facebook)
            {
                WebViewVisible = true;
                var display = "popup";
                scope = "email,public_profile";
                ApiRequest = $"https://www.facebook.com/v5.0/dialog/oauth?response_type=code&scope={scope}&display={display}&redirect_uri={ReturnURL}&client_id={ClientId}";
            }

            base.AfterBinding();
        }
    }
}
