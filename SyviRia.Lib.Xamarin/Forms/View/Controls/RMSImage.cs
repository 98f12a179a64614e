namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    using global::Xamarin.Forms;

    /// <summary>
    /// Defines the <see cref="RMSImage" />.
    /// </summary>
    public class RMSImage : Image
    {
    }
}
