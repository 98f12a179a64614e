/*
 * Contract that the managers resolve to get their sync tables. Initialize prepares the client and
 * the local database, and the properties expose the offline tables for the three message-related
 * entities.
 */
using SyviRia.Educonnect.Model.AzureModel;
using SyviRia.Lib.Xamarin.AzureService.Interface;

using Microsoft.WindowsAzure.MobileServices;
using Microsoft.WindowsAzure.MobileServices.SQLiteStore;
using Microsoft.WindowsAzure.MobileServices.Sync;

namespace SyviRia.Educonnect.AzureSync.Store.Interface
{
    public interface IAzureStoreService : 
        IRMSAzureStoreServiceBase
    {
        void Initialize(string azureAddress, string userAuthId, string token);

        /// <summary>
        /// These tables can only be used offline once the matching entity types have been defined
        /// in the local store.
        /// </summary>
        IMobileServiceSyncTable<Categoria> CategoriaTable { get; }

        IMobileServiceSyncTable<MensagemIndividual> MensagemIndividualTable { get; }

        IMobileServiceSyncTable<ImagemMensagem> ImagemMensagemTable { get; }
    }
}
