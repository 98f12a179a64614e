using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Lib.Xamarin.Model
{
    /// <summary>
    /// Base for local records; subclasses override _id to map it as their table's key.
    /// </summary>
    public class RMSModelBase : IRMSModelBase
    {
        public virtual int _id { get; set; }
    }
}
