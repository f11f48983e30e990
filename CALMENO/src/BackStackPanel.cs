using System.Windows.Forms;

namespace CALMENO
{
    /// <summary>
    /// Holds the navigation bar's BackStackItems side by side. It keeps its right edge as it
    /// grows and shrinks with them.
    /// </summary>
    public class BackStackPanel : FlowLayoutPanel
    {
        public BackStackPanel()
        {
            this.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        }
    }
}
