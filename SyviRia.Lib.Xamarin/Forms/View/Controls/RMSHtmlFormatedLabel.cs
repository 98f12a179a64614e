namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    using global::Xamarin.Forms;

    /// <summary>
    /// RMSHtmlFormatedLabel defines the <see cref="RMSHtmlFormatedLabel" />.
    /// </summary>
    public class RMSHtmlFormatedLabel : Label
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RMSHtmlFormatedLabel" /> class.
        /// </summary>
        /// <param name="defaultFontFamily">The a<see cref="string"/>.</param>
        public RMSHtmlFormatedLabel(string defaultFontFamily)
        {
            // The font is set only here. A parameterless construction keeps the platform default.
            this.FontFamily = defaultFontFamily;
        }
    }
}
