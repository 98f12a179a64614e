/*
 * Persists login and session values through the Plugin.Settings store returned by
 * CrossSettings.Current. Each property reads or writes its key on every access, with no caching in
 * the class. FacebookUser and GoogleUser are stored as JSON strings: they serialize through
 * RMSJsonHelper into FacebookUserJson and GoogleUserJson and parse back on each get.
 * RefreshViewModelOnRootPage is the one value kept only in memory.
 */
using System;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Model.Interface;
using SyviRia.Lib.Xamarin.Service;

namespace SyviRia.Lib.Xamarin.Helpers
{
    public class RMSSettings : IRMSSettings
    {
        protected ISettings AppSettings
        {
            get { return CrossSettings.Current; }
        }

        private string GUIDKey = "GUID_Key";
        private readonly string GUIDDefault = string.Empty;

        private string FacebookUserJsonKey = "FacebookUserJson_Key";
        private readonly string FacebookUserJsonDefault = string.Empty;

        private string GoogleUserJsonKey = "GoogleUserJson_Key";
        private readonly string GoogleUserJsonDefault = string.Empty;

        private string LastDateExitAppKey = "LastDateExitApp_Key";
        private readonly DateTime LastDateExitAppDefault = DateTime.MinValue;

        public string FacebookUserJson
        {
            get
            {
                return AppSettings.GetValueOrDefault(FacebookUserJsonKey, FacebookUserJsonDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(FacebookUserJsonKey, value);
            }
        }

        public string GoogleUserJson
        {
            get
            {
                return AppSettings.GetValueOrDefault(GoogleUserJsonKey, GoogleUserJsonDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(GoogleUserJsonKey, value);
            }
        }

        public RMSUserInfo FacebookUser
        {
            get
            {
                // An empty or whitespace JSON string yields a fresh RMSUserInfo rather than null,
                // so callers always get an object. Each get deserializes a new instance, so
                // changing the returned object does not persist unless it is assigned back.
                if (!string.IsNullOrWhiteSpace(FacebookUserJson))
                    return RMSJsonHelper<RMSUserInfo>.JsonToObject(FacebookUserJson);
                else
                    return new RMSUserInfo();
            }
            set
            {
                // Assigning null writes null to the JSON setting instead of serializing.
                if (value != null)
                    FacebookUserJson = RMSJsonHelper<RMSUserInfo>.ObjectToJson(value);
                else
                    FacebookUserJson = null;
            }
        }

         public RMSUserInfo GoogleUser
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(GoogleUserJson))
                    return RMSJsonHelper<RMSUserInfo>.JsonToObject(GoogleUserJson);
                else
                    return new RMSUserInfo();
            }
            set
            {
                if (value != null)
                    GoogleUserJson = RMSJsonHelper<RMSUserInfo>.ObjectToJson(value);
                else
                    GoogleUserJson = null;
            }
        }

        public DateTime LastDateExitApp
        {
            get
            {
                DateTime date = AppSettings.GetValueOrDefault(LastDateExitAppKey, LastDateExitAppDefault);
                // The stored value is converted to local time on every read. When nothing is
                // stored, DateTime.MinValue is returned and goes through the same conversion.
                date = date.ToLocalTime();
                return date;
            }
            set
            {
                AppSettings.AddOrUpdateValue(LastDateExitAppKey, value);
            }
        }

        public bool RefreshViewModelOnRootPage { get; set; }

        public void Clear()
        {
            // Clears the whole current settings store, not only the keys defined here, and leaves
            // the in-memory RefreshViewModelOnRootPage untouched.
            CrossSettings.Current.Clear();
        }
    }
}
