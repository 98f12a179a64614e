/*
 * Loading view model that holds another view model as its settable message context.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Lib.Xamarin.Forms.ViewModel.Interface
{
    public interface IRMSLoadingViewModel : IRMSViewModelBase
    {
        IRMSViewModelBase MessageContext { get; set; }
    }
}
