using System.Windows.Forms;

namespace CALMENO
{
    /// <summary>
    /// A ListView drawn through a back buffer, so it does not flicker while its rows update.
    /// </summary>
    public class ListViewFF : ListView
    {
        public ListViewFF()
        {
            this.DoubleBuffered = true;
        }
    }
}
