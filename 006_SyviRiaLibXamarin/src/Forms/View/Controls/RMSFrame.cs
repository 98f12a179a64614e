namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    using Xamarin.Forms;

    /// <summary>
    /// Defines the <see cref="RMSFrame" />.
    /// </summary>
    public class RMSFrame : Frame
    {
    }
}
