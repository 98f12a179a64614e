namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    using global::Xamarin.Forms;

    /// <summary>
    /// Defines the <see cref="RMSFrame" />.
    /// </summary>
    public class RMSFrame : Frame
    {
    }
}
