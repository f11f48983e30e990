using System.Drawing;
using System.Windows.Forms;

namespace CALMENO
{
    /// <summary>
    /// A TabControl whose tabs are drawn flat on myBackColor, the selected one in the program's
    /// blue.
    /// </summary>
    public class FlatTabControl : TabControl
    {
        private Color backColor = Color.FromArgb(27, 27, 27);

        public FlatTabControl()
        {
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        public Color myBackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                this.Invalidate();
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            bool selected = e.Index == this.SelectedIndex;
            Rectangle bounds = this.GetTabRect(e.Index);
            using (Brush brush = new SolidBrush(selected ? Color.Black : backColor))
            {
                e.Graphics.FillRectangle(brush, bounds);
            }
            TextRenderer.DrawText(e.Graphics, this.TabPages[e.Index].Text, this.Font, bounds, selected ? Color.FromArgb(13, 139, 228) : Color.Silver, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
