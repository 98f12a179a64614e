/*
 * Concrete cloud model that adds an overridable byte-array Version to the base fields.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Lib.Xamarin.Model

{
    public class RMSAzureModelBase : RMSCloudModelBase, IRMSAzureModelBase
    {
        public virtual byte[] Version { get; set; }
    }
}
