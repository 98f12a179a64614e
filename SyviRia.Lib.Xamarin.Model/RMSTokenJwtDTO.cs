/*
 * Token payload whose validity comes from its generation time plus its lifetime in seconds.
 */
using System;

namespace SyviRia.Lib.Xamarin.Model
{
    public class RMSTokenJwtDTO
    {
        public string access_token { get { return _access_Token; } set { _access_Token = value; } }
        public double expires_in { get; set; }
        public string refresh_token { get; set; }
        public string token_type { get; set; }
        public DateTime? generation_date { get; set; }

        private DateTime? expiration_date { get { return GetExpirationDate(); } }
        /// <summary>
        /// Needs a non-empty token, positive expires_in and generation_date; generated 10:00 with
        /// expires_in 3600 stays valid through 11:00 inclusive.
        /// </summary>
        public bool IsValidToken => !string.IsNullOrEmpty(access_token) && expiration_date != null && DateTime.Now <= expiration_date;
        /// <summary>
        /// Starts empty, so a new instance is not valid.
        /// </summary>
        private string _access_Token = string.Empty;

        private DateTime? GetExpirationDate()
        {
            if (expires_in > 0 && generation_date != null)
                return generation_date.Value.AddSeconds(expires_in);

            return null;
        }
    }
}
