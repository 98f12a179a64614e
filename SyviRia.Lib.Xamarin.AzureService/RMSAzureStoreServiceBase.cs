using Microsoft.WindowsAzure.MobileServices;
using Microsoft.WindowsAzure.MobileServices.Eventing;
using Microsoft.WindowsAzure.MobileServices.SQLiteStore;
using Microsoft.WindowsAzure.MobileServices.Sync;
using SyviRia.Lib.Xamarin.AzureService.Interface;

namespace SyviRia.Lib.Xamarin.AzureService
{
    /// <summary>
    /// Base for services over one offline SQLite store and one cloud client; subclasses override
    /// the virtual hooks to register tables and react to sync events.
    /// </summary>
    public class RMSAzureStoreServiceBase : IRMSAzureStoreServiceBase
    {
        MobileServiceClient _client;
        MobileServiceSQLiteStore _store;
        private MobileServiceUser _authUser;

        /// <summary>
        /// Get the client
        /// </summary>
        public MobileServiceClient Client
        {
            get
            {
                return _client;
            }
        }

        /// <summary>
        /// Get the Store
        /// </summary>
        public MobileServiceSQLiteStore Store
        {
            get
            {
                return _store;
            }
        }

        /// <summary>
        /// Get and set the MobileServiceUser
        /// </summary>
        public virtual MobileServiceUser AuthUser
        {
            get
            {
                return _authUser;
            }
            set
            {
                _authUser = value;
            }
        }

        /// <summary>
        /// Constructor with authentication
        /// </summary>
        /// <param name="applicationURL">URL for service</param>
        /// <param name="storageName">SQlite local database name</param>
        /// <param name="userAuthID">User authentication ID</param>
        /// <param name="token">Token authentication</param>
        public RMSAzureStoreServiceBase(string applicationURL, string storageName, string userAuthID, string token)
        {
            _client = new MobileServiceClient(applicationURL);
            _store = new MobileServiceSQLiteStore(storageName);
            // Runs before the sync context starts, so the client already carries the signed-in
            // user when tracking begins.
            SetAuthToClient(userAuthID, token);
            // Tables must be defined on the store before InitializeAsync, because the store's
            // schema is built from them during initialization.
            DefineTableSyncTable();
            // Initialization has finished, or thrown, when this call returns.
            InitializeSyncContextAsync();
            // Each call that builds a client subscribes once to that client's event manager, and
            // every event reaches the virtual handler.
            _client.EventManager.Subscribe<IMobileServiceEvent>(e => AzurreMobileServiceEvent(e));
        }

        /// <summary>
        /// Constructor without authentication
        /// </summary>
        /// <param name="applicationURL">URL for service</param>
        /// <param name="storageName">SQlite local database name</param>
        public RMSAzureStoreServiceBase(string applicationURL, string storageName)
        {
            _client = new MobileServiceClient(applicationURL);
            _store = new MobileServiceSQLiteStore(storageName);
            DefineTableSyncTable();
            InitializeSyncContextAsync();
            _client.EventManager.Subscribe<Microsoft.WindowsAzure.MobileServices.Eventing.IMobileServiceEvent>(e => AzurreMobileServiceEvent(e));
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public RMSAzureStoreServiceBase()
        {

        }

        #region Virtual methods

        /// <summary>
        /// Set authentication to the client
        /// </summary>
        /// <param name="applicationURL">URL for service</param>
        /// <param name="storageName">SQlite local database name</param>
        /// <param name="userAuthID">User authentication ID</param>
        /// <param name="token">Token authentication</param>
        public virtual void SetClient(string applicationURL, string storageName, string userAuthID, string token)
        {
            // Replaces any client and store set earlier, and the steps below keep the same order
            // as the authenticated constructor.
            _client = new MobileServiceClient(applicationURL);
            _store = new MobileServiceSQLiteStore(storageName);
            SetAuthToClient(userAuthID, token);
            DefineTableSyncTable();
            InitializeSyncContextAsync();
            _client.EventManager.Subscribe<Microsoft.WindowsAzure.MobileServices.Eventing.IMobileServiceEvent>(e => AzurreMobileServiceEvent(e));
        }

        /// <summary>
        /// Set authentication attributes to the client
        /// </summary>
        /// <param name="userAuthID">User authentication ID</param>
        /// <param name="token">Token authentication</param>
        public virtual void SetAuthToClient(string userAuthID, string token)
        {
            // The token is attached as given and is not checked here; a null or expired token only
            // shows up when the service rejects a request.
            AuthUser = new MobileServiceUser(userAuthID) { MobileServiceAuthenticationToken = token };
            Client.CurrentUser = AuthUser;
        }

        /// <summary>
        /// Virtual method to define the data to be synced
        /// </summary>
        public virtual void DefineTableSyncTable()
        {

        }

        /// <summary>
        /// Virtual method to initialize the context and intercept the Azure events
        /// </summary>
        public virtual void InitializeSyncContextAsync()
        {
            // Tracking every local, conflict, pull and push operation and batch means the event
            // handler may be called once per operation as well as once per batch.
            _client.SyncContext.InitializeAsync(_store,
                StoreTrackingOptions.NotifyLocalOperations
                | StoreTrackingOptions.NotifyLocalConflictResolutionOperations
                | StoreTrackingOptions.NotifyServerPullOperations
                | StoreTrackingOptions.NotifyServerPushOperations
                | StoreTrackingOptions.NotifyServerPullBatch
                | StoreTrackingOptions.NotifyServerPushBatch).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Intercept the Azure events
        /// </summary>
        public virtual void AzurreMobileServiceEvent(IMobileServiceEvent e)
        {

        }

        #endregion
    }
}
