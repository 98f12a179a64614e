/*
 * Signed-in user's id and first name with their OAuth token.
 */
namespace SyviRia.Lib.Xamarin.Model
{
    public class RMSUserInfo
    {
        public string UserId { get; set; }
        public string FirstName { get; set; }
        public RMSTokenJwtDTO OAuthToken { get; set; }
    }
}
