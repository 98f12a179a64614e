/*
 * A master-detail page that forwards appearing and disappearing to an IRMSViewModelBase binding
 * context. Unlike RMSContentPage, it calls the view model before the base handler.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Pages
{
    public class RMSMasterDetailPage : MasterDetailPage, IRMSPage
    {
        protected override void OnAppearing()
        {
            if (BindingContext is IRMSViewModelBase)
                (BindingContext as IRMSViewModelBase).OnAppearing();
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            if (BindingContext is IRMSViewModelBase)
                (BindingContext as IRMSViewModelBase).OnDisappearing();
            base.OnDisappearing();
        }
    }
}
