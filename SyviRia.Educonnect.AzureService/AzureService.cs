/*
 * Stores an Azure address and sets up the base class's online table data, either with no user or
 * with a user built from an id and token. Each Initialize overload stores the address first and
 * then sets up table data with a null user. SetAuth repeats that setup with the user, reading the
 * stored address, so it must follow an Initialize call.
 */
using SyviRia.Lib.Xamarin.AzureService;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.AzureService
{
	public class AzureService<T> : RMSAzureServiceBase<T>
		where T : RMSAzureModelBase
	{
		protected string _baseAuzreAddress;

		public virtual string BaseAzureAddress
		{
			get
			{
				return _baseAuzreAddress;
			}
		}

		/// <summary>
		/// The address stays null until one of the Initialize overloads is called.
		/// </summary>
		public AzureService()
		{
		}

		public AzureService(string azureAddress)
		{
			Initialize(azureAddress);
		}

		public AzureService(string azureAddress, string userAutId, string token)
		{
			this.Initialize(azureAddress, userAutId, token);
		}

		/// <summary>
		/// Initialize the specified azureAddress.
		/// </summary>
		/// <param name="azureAddress">Azure address.</param>
		public virtual void Initialize(string azureAddress)
		{
			_baseAuzreAddress = azureAddress;
			InitializeOnlineTableData(BaseAzureAddress, null);
		}

		public virtual void Initialize(string azureAddress, string userAutId, string token)
		{
			_baseAuzreAddress = azureAddress;
			InitializeOnlineTableData(BaseAzureAddress, null);
			// This runs after the address is stored because SetAuth reads BaseAzureAddress.
			SetAuth(userAutId, token);
		}

		/// <summary>
		/// Sets the auth.
		/// </summary>
		/// <param name="userAutId">User aut identifier.</param>
		/// <param name="Token">Token.</param>
		public virtual void SetAuth(string userAutId, string Token)
		{
			// The token goes onto a MobileServiceUser that is passed to the same setup call,
			// replacing the unauthenticated setup.
			var authUser = new Microsoft.WindowsAzure.MobileServices.MobileServiceUser(userAutId)
			{
				MobileServiceAuthenticationToken = Token
			};
			InitializeOnlineTableData(BaseAzureAddress, authUser);
		}
	}
}
