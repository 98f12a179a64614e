/*
 * Declares a single operation that clears a badge.
 */
namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    public interface IRMSBadge
    {
        void ClearBadge();
    }
}
