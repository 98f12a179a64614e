/*
 * Binds the generic base manager to the MensagemIndividual offline table, taken from the store
 * service in the dependency container. It overrides the query method so that results come back
 * newest first.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;

using Microsoft.WindowsAzure.MobileServices.Sync;
using SyviRia.Educonnect.Model.AzureModel;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.AzureService;
using SyviRia.Educonnect.AzureSync.Store.Interface;

namespace SyviRia.Educonnect.AzureSync.Store
{
    public class MensagemIndividualManager :
        RMSAzureServiceBase<MensagemIndividual>, IMensagemIndividualManager
    {

        public MensagemIndividualManager()
        {
            IAzureStoreService service =
                RMSDependencyResolver.Container.GetService<IAzureStoreService>();

            this.InitializeOfflineTableData(service.MensagemIndividualTable);
        }

        /// <summary>
        /// The filtering is done by the base query. This override only reorders the result, by
        /// DataEnvioMensagem descending; messages sent at 10:00 and 09:00 come back in that order.
        /// </summary>
        public override async Task<List<MensagemIndividual>> GetTasksAsync(System.Linq.Expressions.Expression<Func<MensagemIndividual, bool>> query)
        {
            List<MensagemIndividual> list = await base.GetTasksAsync(query);

            // A null result from the base is returned unchanged instead of being sorted.
            if(list != null)
                list = list.OrderByDescending(m => m.DataEnvioMensagem).ToList();

            return list;
        }
    }
}
