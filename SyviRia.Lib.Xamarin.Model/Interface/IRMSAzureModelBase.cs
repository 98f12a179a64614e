/*
 * Extends the cloud model contract with a byte-array Version property.
 */
namespace SyviRia.Lib.Xamarin.Model.Interface
{
    public interface IRMSAzureModelBase : IRMSCloudModelBase
    {
        byte[] Version { get; set; }
    }
}
