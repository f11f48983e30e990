/*
 * Estimates the height a ListView needs to reach its last item.
 */
using System.Windows.Forms;

namespace PelbeRix
{
    public class ListViewEdit
    {
        public static int GetListViewPrefdHeight(ListView listView)
        {
            System.Drawing.Rectangle lastItemRect = new System.Drawing.Rectangle();
            if (listView.Items.Count > 0)
                lastItemRect = listView.Items[listView.Items.Count - 1].Bounds;

            // Last item's bottom plus vertical margin: Top 40, Height 17, margin 6 gives 63; an
            // empty list gives only the margin.
            return lastItemRect.Top + lastItemRect.Height + listView.Margin.Vertical;
        }
    }
}
