using SyviRia.Educonnect.Model.AzureModel;
using SyviRia.Lib.Xamarin.AzureService.Interface;

namespace SyviRia.Educonnect.AzureSync.Store.Interface
{
    /// <summary>
    /// The offline-synced table of notice categories.
    /// </summary>
    public interface ICategoriaManger : IRMSAzureServiceBase<Categoria>
    {
    }
}
