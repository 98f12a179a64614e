/*
 * Plain implementation of the cloud model contract where only Id is virtual, so subclasses can
 * override just the key.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Lib.Xamarin.Model
{
    public class RMSCloudModelBase : IRMSCloudModelBase
    {
        public System.DateTimeOffset? CreatedAt { get; set; }
        public bool Deleted { get; set; }
        public virtual string Id { get; set; }
        public System.DateTimeOffset? UpdatedAt { get; set; }
    }
}
