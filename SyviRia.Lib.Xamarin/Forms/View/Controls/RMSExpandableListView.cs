namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    using global::Xamarin.Forms;

    /// <summary>
    /// Defines the <see cref="RMSExpandableListView" />.
    /// </summary>
    public class RMSExpandableListView : ListView
    {
    }
}
