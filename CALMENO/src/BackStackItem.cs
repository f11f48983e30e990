using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALMENO
{
    /// <summary>
    /// One page name of the navigation bar. Every item but the start one is drawn after an arrow,
    /// and the item is as wide as what it draws.
    /// </summary>
    public class BackStackItem : UserControl
    {
        private const string Arrow = " > ";
        private string pageName = "";
        private bool hovered;
        public bool start;
        public event EventHandler ItemMouseClick;

        public BackStackItem()
        {
            this.BackColor = Color.Black;
            this.Font = new Font("Calibri", 11.52F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.DoubleBuffered = true;
            this.Height = 15;
            this.Margin = new Padding(0);
        }

        public string text
        {
            get { return pageName; }
            set
            {
                pageName = value;
                this.Width = TextRenderer.MeasureText(Shown(), this.Font).Width;
            }
        }

        private string Shown()
        {
            return (start ? "" : Arrow) + pageName;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Shown(), this.Font, this.ClientRectangle, hovered ? Color.FromArgb(13, 139, 228) : Color.Silver, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            hovered = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hovered = false;
            this.Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (ItemMouseClick != null)
            {
                ItemMouseClick(this, e);
            }
        }
    }
}
