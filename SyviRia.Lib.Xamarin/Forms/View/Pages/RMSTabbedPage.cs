/*
 * A tabbed page with two bindable colors, both defaulting to white. SelectedLineColor has a
 * read-only CLR accessor; the border line color is reachable only through its BindableProperty.
 */
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Pages
{
    public class RMSTabbedPage : TabbedPage
    {
        public readonly static BindableProperty SelectedLineColorProperty = BindableProperty.Create("SelectedLineColor", typeof(Color), typeof(RMSTabbedPage), Color.White, BindingMode.OneWay);
        public Color SelectedLineColor => (Color)GetValue(SelectedLineColorProperty);

        public readonly static BindableProperty BorderLineColorColorProperty = BindableProperty.Create("BorderLineColor", typeof(Color), typeof(RMSTabbedPage), Color.White, BindingMode.OneWay);

        public RMSTabbedPage()
        {
        }
    }
}
