/*
 * A navigation page that blanks the back-button title. When a page is popped, it calls OnPop on
 * that page's binding context if the context is an ICommonModel. Its own appearing and
 * disappearing are forwarded to an IRMSViewModelBase binding context.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Pages
{
    public class RMSNavigationPage : NavigationPage
    {
        public Color BackButtonColor { get; set; }

        public RMSNavigationPage()
        {
            SetBackButtonTitle(this, string.Empty);
            Popped += RMSNavigationPage_Popped;
        }

        public RMSNavigationPage(Page page)
            : base(page)
        {
            // This constructor blanks the title on the root page passed in, while the
            // parameterless one blanks it on the navigation page itself.
            SetBackButtonTitle(page, string.Empty);
            Popped += RMSNavigationPage_Popped;
        }

        void RMSNavigationPage_Popped(object sender, NavigationEventArgs e) {
            if (e.Page.BindingContext is ICommonModel)
                (e.Page.BindingContext as ICommonModel).OnPop();
        }

        protected override bool OnBackButtonPressed()
        {
            return base.OnBackButtonPressed();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (BindingContext is IRMSViewModelBase)
                (BindingContext as IRMSViewModelBase).OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (BindingContext is IRMSViewModelBase)
                (BindingContext as IRMSViewModelBase).OnDisappearing();
        }
    }
}
