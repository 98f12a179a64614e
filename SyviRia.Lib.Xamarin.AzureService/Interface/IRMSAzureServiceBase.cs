using Microsoft.WindowsAzure.MobileServices;
using Microsoft.WindowsAzure.MobileServices.SQLiteStore;
using Microsoft.WindowsAzure.MobileServices.Sync;
using SyviRia.Lib.Xamarin.Model.Interface;
using SyviRia.Lib.Xamarin.Service;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace SyviRia.Lib.Xamarin.AzureService.Interface
{
    /// <summary>
    /// Per-model data service over the synced local table; T is limited to IRMSAzureModelBase
    /// models.
    /// </summary>
    public interface IRMSAzureServiceBase<T> where T : IRMSAzureModelBase
    {
        /// <summary>
        /// Sync data from the Azure service and insert or update on local persisted data
        /// </summary>
        /// <param name="query">Predicate query (CompanyID = 1)</param>
        /// <returns>Returning status attributes</returns>
        Task<RMSWebServiceBaseReturn> AzureSyncAsync(Expression<Func<T, bool>> query);

        /// <summary>
        /// Delete data from local persisted database
        /// </summary>
        /// <param name="azureModel">Azure model instance</param>
        Task DeleteAsync(T azureModel);

        /// <summary>
        /// Get the existing taks
        /// </summary>
        /// <param name="query">Predicate query (CompanyID = 1)</param>
        /// <returns>Object result with the requested data</returns>
        Task<List<T>> GetTasksAsync(Expression<Func<T, bool>> query);

        /// <summary>
        /// Get the existing taks
        /// </summary>
        /// <param name="query">Predicate query (CompanyID = 1)</param>
        /// <param name="take">Take</param>
        /// <param name="skip">Skip</param>
        /// <returns>Object result with the requested data</returns>
        Task<List<T>> GetTasksAsync(Expression<Func<T, bool>> query, int take, int skip);

        /// <summary>
        /// Sync data from the Azure service and insert or update on local persisted data, using a query page be page
        /// </summary>
        /// <param name="query">Predicate query (CompanyID = 1)</param>
        /// <returns>Returning status attributes</returns>
        Task<RMSWebServiceBaseReturn> AzureSyncAsync(Expression<Func<T, bool>> query, string queryID);

        /// <summary>
        /// Push data from this device to the Azure service and up load on the Azure persisted data
        /// </summary>
        /// <returns>Boolean representing if it was a sucess</returns>
        Task<RMSWebServiceBaseReturn> AzurePushAsync();
    }
}
