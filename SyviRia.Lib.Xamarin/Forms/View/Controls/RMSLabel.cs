namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    using System.Diagnostics.CodeAnalysis;
    using global::Xamarin.Forms;
    using global::Xamarin.Forms.Internals;

    /// <summary>
    /// RMSBaseLabel defines the <see cref="RMSBaseLabel" />.
    /// </summary>
    public class RMSBaseLabel : Label
    {
        /// <summary>
        /// Gets or sets the LineSpacing.
        /// </summary>
        public double LineSpacing { get; set; }
    }

    /// <summary>
    /// RMSLabel defines the <see cref="RMSLabel" />.
    /// </summary>
    public class RMSLabel : RMSBaseLabel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RMSLabel"/> class.
        /// </summary>
        /// <param name="defaultFontFamily">The a<see cref="string"/>.</param>
        public RMSLabel(string defaultFontFamily)
        {
            // LineSpacing from RMSBaseLabel is not set here, so it stays at 0 unless the caller
            // assigns it.
            this.FontFamily = defaultFontFamily;
        }
    }

    /// <summary>
    /// RMSLabelHTML defines the <see cref="RMSLabelHTML" />.
    /// </summary>
    public class RMSLabelHTML : Label
    {
    }
}
