/*
 * Settings contract for per-provider user info, last exit time, a root-page refresh flag and
 * Clear.
 */
using System;

namespace SyviRia.Lib.Xamarin.Model.Interface
{
    public interface IRMSSettings
    {
        RMSUserInfo FacebookUser { get; set; }
        RMSUserInfo GoogleUser { get; set; }
        DateTime LastDateExitApp { get; set; }
        bool RefreshViewModelOnRootPage { get; set; }
        void Clear();
    }
}
