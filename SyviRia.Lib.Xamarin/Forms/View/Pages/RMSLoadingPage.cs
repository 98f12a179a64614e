/*
 * Builds the loading screen in Init as a centered stack: a running activity indicator above a
 * message label. Colors and text are bound by name to LoadingPageBackGroundColor, IndicatorColor
 * and MessageContext.BusyMessage, which are the properties RMSLoadingViewModel exposes. Subclasses
 * can override AddIndicator or AddMessageIndicator to replace either child.
 */
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Forms.View.Pages.Interface;
using SyviRia.Lib.Xamarin.Forms.ViewModel.Interface;
using Xamarin.Forms;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Lib.Xamarin.Forms.View.Pages {
    public class RMSLoadingPage : RMSContentPage, IRMSLoadingPage {
        public RMSLoadingPage() {
        }

        public override void Init() {
            base.Init();

            var layout = new StackLayout {
                Children = {
                    AddIndicator(),
                    AddMessageIndicator()
                },
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            this.SetBinding(BackgroundColorProperty, "LoadingPageBackGroundColor", BindingMode.TwoWay);
            layout.SetBinding(BackgroundColorProperty, "LoadingPageBackGroundColor", BindingMode.TwoWay);

            Content = layout;
        }

        public virtual ActivityIndicator AddIndicator() {
            var Result = new ActivityIndicator {
                IsVisible = true,
                IsRunning = true
            };
            Result.SetBinding(BackgroundColorProperty, "LoadingPageBackGroundColor", BindingMode.TwoWay);
            Result.SetBinding(ActivityIndicator.ColorProperty, "IndicatorColor", BindingMode.TwoWay);

            return Result;
        }

        public virtual RMSLabel AddMessageIndicator() {
            // The label is created through RMSBaseControl, so it gets the default font family if
            // RMSLabel has a constructor that accepts one.
            var Result = RMSBaseControl<RMSLabel>.Control;
            // The text comes from BusyMessage on whichever view model is set as MessageContext.
            Result.SetBinding(Label.TextProperty, "MessageContext.BusyMessage", BindingMode.TwoWay);
            Result.SetBinding(Label.TextColorProperty, "IndicatorColor", BindingMode.TwoWay);
            Result.FontSize = 12;

            return Result;
        }
    }
}
