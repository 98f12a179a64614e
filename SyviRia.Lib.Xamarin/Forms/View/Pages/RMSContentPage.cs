/*
 * A base page that sets a white background, runs an overridable Init hook from its constructor and
 * turns on the iOS safe area. When the binding context is an IRMSViewModelBase, appearing and
 * disappearing are forwarded to it, and its BackButtonEnabled flag controls both the
 * navigation-bar back button and the hardware back button.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Localization.Translator.Interface;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace SyviRia.Lib.Xamarin.Forms.View.Pages
{
    public class RMSContentPage : ContentPage, IRMSPage
    {
        public IRMSTranslatorDictionary Translator => RMSTranslator.Instance;

        public RMSContentPage()
        {
            BackgroundColor = Color.White;

            // Init runs inside this base constructor, before any subclass constructor body, so
            // overrides must not rely on assignments made in those bodies.
            Init();

            this.On<global::Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(true);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (BindingContext is IRMSViewModelBase) {
                (BindingContext as IRMSViewModelBase).OnAppearing();
                // The back button is changed only when a navigation bar is shown and its current
                // state differs from the view model's flag.
                if (global::Xamarin.Forms.NavigationPage.GetHasNavigationBar(this))
                    if (global::Xamarin.Forms.NavigationPage.GetHasBackButton(this) != (BindingContext as IRMSViewModelBase).BackButtonEnabled)
                        global::Xamarin.Forms.NavigationPage.SetHasBackButton(this, (BindingContext as IRMSViewModelBase).BackButtonEnabled);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (BindingContext is IRMSViewModelBase)
                (BindingContext as IRMSViewModelBase).OnDisappearing();
        }

        public virtual void Init()
        {
        }

        protected override bool OnBackButtonPressed()
        {
            if (BindingContext is IRMSViewModelBase)
                return (BindingContext as IRMSViewModelBase).BackButtonEnabled ? base.OnBackButtonPressed() : true;
            return base.OnBackButtonPressed();
        }
    }
}
