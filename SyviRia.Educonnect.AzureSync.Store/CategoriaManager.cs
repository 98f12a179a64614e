/*
 * Binds the generic base manager to the Categoria offline table, taken from the store service
 * registered in the dependency container.
 */
using Microsoft.WindowsAzure.MobileServices.Sync;
using SyviRia.Educonnect.Model.AzureModel;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.AzureService;
using SyviRia.Educonnect.AzureSync.Store.Interface;

namespace SyviRia.Educonnect.AzureSync.Store
{
    public class CategoriaManager :
        RMSAzureServiceBase<Categoria>, ICategoriaManger
    {

        public CategoriaManager()
        {
            IAzureStoreService service =
                RMSDependencyResolver.Container.GetService<IAzureStoreService>();

            // The table is fetched once from the service's client here, at construction time, and
            // is not fetched again on later calls.
            this.InitializeOfflineTableData(service.CategoriaTable);
        }
        
    }
}
