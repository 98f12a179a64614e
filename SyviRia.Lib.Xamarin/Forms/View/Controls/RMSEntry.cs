namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    using SyviRia.Lib.Xamarin.Forms.Utils;
    using global::Xamarin.Forms;

    /// <summary>
    /// Defines the <see cref="RMSEntry" />.
    /// </summary>
    public class RMSEntry : Entry
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RMSEntry" /> class.
        /// </summary>
        /// <param name="defaultFontFamily">The a<see cref="string"/>.</param>
        public RMSEntry(string defaultFontFamily)
        {
            // Each control receives its font from the caller instead of choosing one itself.
            this.FontFamily = defaultFontFamily;
            this.BackgroundColor = Color.Transparent;
            // The placeholder colour comes from a shared constant so all entries match.
            this.PlaceholderColor = Color.FromHex(RMSConstants.RMSColorCinza);
        }
    }
}
