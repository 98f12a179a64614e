/*
 * Model contract keyed by an integer _id rather than a string Id.
 */
namespace SyviRia.Lib.Xamarin.Model.Interface
{
    public interface IRMSModelBase : IRMSModel
    {
        int _id { get; set; }
    }
}
