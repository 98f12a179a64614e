using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    /// <summary>
    /// Marker type so platform renderers can target this collection view.
    /// </summary>
    public class RMSCollectionView : CollectionView
    {
        public RMSCollectionView()
        {
        }
    }
}
