namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    using SyviRia.Lib.Xamarin.Common.DependencyService;
    using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
    using SyviRia.Lib.Xamarin.Forms.Utils;
    using SyviRia.Lib.Xamarin.Localization;
    using global::Xamarin.Forms;

    /// <summary>
    /// RMSSearchBar defines the <see cref="RMSSearchBar" />.
    /// </summary>
    public class RMSSearchBar : SearchBar
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RMSSearchBar" /> class.
        /// </summary>
        /// <param name="defaultFontFamily">The a<see cref="string"/>.</param>
        public RMSSearchBar(string defaultFontFamily)
        {
            // This overload styles the bar; the parameterless constructor below only wires the
            // keyboard handler.
            this.FontFamily = defaultFontFamily;
            this.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
            // The placeholder is a localized string looked up by key at construction. It does not
            // follow a later change of language.
            this.Placeholder = RMSTranslator.Instance["SLibBuscar"];
            this.BackgroundColor = Color.Transparent;

            // The platform is compared as a literal string. Any platform other than iOS takes the
            // else branch.
            if (Device.RuntimePlatform == "iOS")
            {
                // On iOS the bar asks for 300 units and fills the remaining space. Elsewhere it
                // sizes to its content from the start edge.
                this.WidthRequest = 300;
                this.HorizontalOptions = LayoutOptions.FillAndExpand;
            }
            else
            {
                // Win or Android
                this.HorizontalOptions = LayoutOptions.Start;
            }

            this.VerticalOptions = LayoutOptions.Start;
            this.Unfocused += (s, e) =>
            {
                if (s is RMSSearchBar)
                {
                    // The device service is resolved at each unfocus event, so it must already be
                    // registered in the container when focus leaves the bar.
                    IRMSDevice rmsDevice = RMSDependencyResolver.Container.GetService<IRMSDevice>();
                    // The keyboard is hidden explicitly when focus is lost, so it is not left
                    // open.
                    rmsDevice.HideKeyboard();
                }
            };
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RMSSearchBar"/> class.
        /// Explicit public parameless constructor of RMSSearchBar
        /// </summary>
        public RMSSearchBar()
        {
            // The same unfocus handler as the styled constructor, with no font, size or layout
            // defaults applied.
            this.Unfocused += (s, e) =>
            {
                if (s is RMSSearchBar)
                {
                    IRMSDevice rmsDevice = RMSDependencyResolver.Container.GetService<IRMSDevice>();
                    rmsDevice.HideKeyboard();
                }
            };
        }
    }
}
