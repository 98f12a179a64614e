/*
 * OAuth view-model contract whose client, return URL, request and query-parameter names are
 * settable, while the access token can only be read and a finished event is raised.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Model;
using System;

namespace SyviRia.Lib.Xamarin.Forms.ViewModel.Interface
{
    public interface IRMSOAuthViewModel : IRMSViewModelBase
    {
        event EventHandler OnFinished;

        RMSOAuthTypeEnum SocialType { get; set; }

        string ClientId { get; set; }

        string UserID { get; set; }

        string ReturnURL { get; set; }

        string ApiRequest { get; set; }

        bool WebViewVisible { get; set; }

        string ParamQueryAccessToken { get; set; }

        string ParamQueryAccessDenied { get; set; }

        string AccessTokenReturn { get; }
    }
}
