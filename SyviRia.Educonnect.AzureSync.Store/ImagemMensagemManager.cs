/*
 * Binds the generic base manager to the ImagemMensagem offline table, taken from the store service
 * registered in the dependency container.
 */
using Microsoft.WindowsAzure.MobileServices.Sync;
using SyviRia.Educonnect.Model.AzureModel;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.AzureService;
using SyviRia.Educonnect.AzureSync.Store.Interface;

namespace SyviRia.Educonnect.AzureSync.Store
{
    public class ImagemMensagemManager :
        RMSAzureServiceBase<ImagemMensagem>, IImagemMensagemManager
    {

        public ImagemMensagemManager()
        {
            IAzureStoreService service =
                RMSDependencyResolver.Container.GetService<IAzureStoreService>();

            // The table object is obtained once, when this manager is constructed, and is not
            // fetched again for each operation.
            this.InitializeOfflineTableData(service.ImagemMensagemTable);
        }
        
    }
}
