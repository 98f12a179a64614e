/*
 * Declares an awaitable opening of the image gallery that yields no picked value.
 */
using System.Threading.Tasks;

namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    public interface IRMSFilePickerService
    {
        Task OpenImageGalleryAsync();
    }
}
