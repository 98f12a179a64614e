/*
 * Reduces a page to its settable binding context object.
 */
namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    public interface IRMSPage
    {
        object BindingContext { get; set; }
    }
}
