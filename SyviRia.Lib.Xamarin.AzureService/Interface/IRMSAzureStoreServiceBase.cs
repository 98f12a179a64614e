using Microsoft.WindowsAzure.MobileServices;

namespace SyviRia.Lib.Xamarin.AzureService.Interface
{
    /// <summary>
    /// Holds the authentication entry point alone, so callers can switch users without reaching the
    /// local store.
    /// </summary>
    public interface IRMSAzureStoreServiceBase
    {
        /// <summary>
        /// Get the client
        /// </summary>
        MobileServiceClient Client { get; }

        /// <summary>
        /// Set authentication attributes to the client
        /// </summary>
        /// <param name="userAuthID">User authentication ID</param>
        /// <param name="token">Token authentication</param>
        void SetAuthToClient(string userAuthID, string token);
    }
}
