/*
 * Contract for cloud-stored models: string Id, Deleted flag, and nullable creation and update
 * timestamps.
 */
namespace SyviRia.Lib.Xamarin.Model.Interface
{
    public interface IRMSCloudModelBase : IRMSModel
    {
        System.DateTimeOffset? CreatedAt { get; set; }
        bool Deleted { get; set; }
        string Id { get; set; }
        System.DateTimeOffset? UpdatedAt { get; set; }
    }
}
