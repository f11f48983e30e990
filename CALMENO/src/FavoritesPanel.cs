using System.Windows.Forms;

namespace CALMENO
{
    /// <summary>
    /// Holds the favourites page's items.
    /// </summary>
    public class FavoritesPanel : Panel
    {
    }
}
