using System.Windows.Forms;

namespace CALMENO
{
    /// <summary>
    /// Holds the navigation bar's BackStackItems side by side.
    /// </summary>
    public class BackStackPanel : FlowLayoutPanel
    {
    }
}
