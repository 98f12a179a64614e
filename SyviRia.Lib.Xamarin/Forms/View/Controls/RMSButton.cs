/*
 * A button that switches to a light-gray disabled style when IsEnabled becomes false and restores
 * its remembered style when IsEnabled becomes true again. The remembered style and the
 * PropertyChanged subscription are set up on a binding-context change, not in the constructors.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    public class RMSButton : Button
    {
        Style normalStyle;
        readonly Style disabledStyle = new Style(typeof(RMSButton))
        {
            Setters =
                                             {
                                                 new Setter {Property = VisualElement.BackgroundColorProperty, Value = Color.LightGray},
                                             }
        };

        public RMSButton() { }

        void SetPropertiesAndEvents()
        {
            // The style current at that moment is remembered as the one to restore on enable,
            // unless it is the disabled style itself.
            if (Style != disabledStyle)
                normalStyle = Style;

            PropertyChanged += RMSButton_PropertyChanged;
        }

        public RMSButton(string defaultFontFamily) : base()
        {
            FontFamily = defaultFontFamily;
        }


        void RMSButton_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsEnabled")
            {
                if (disabledStyle != null)
                {
                    if (IsEnabled)
                    {
                        // If Style was null when it was remembered, this restores null, which
                        // means no explicit style.
                        Style = normalStyle;
                    }
                    else
                    {
                        Style = disabledStyle;
                    }
                }
            }
        }

        protected override void OnBindingContextChanged()
        {
            // Until the first binding-context change, toggling IsEnabled does not swap styles,
            // because the handler is only attached here.
            SetPropertiesAndEvents();

            base.OnBindingContextChanged();
        }
    }
}
