// Stand-in for DOALibrary's transparent label, which no registry serves: written from how ImageForm
// uses it. It draws its Caption over whatever is behind it, in DimmedColor until the pointer is
// over it and in ForeColor while it is.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DOALibrary
{
    public class DOATransparentLabel : Control
    {
        private string caption = "";
        private Color dimmedColor = Color.Gray;
        private bool mouseOver;

        public DOATransparentLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Invalidate(); }
        }

        public Color DimmedColor
        {
            get { return dimmedColor; }
            set { dimmedColor = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Parent == null)
            {
                base.OnPaintBackground(e);
                return;
            }
            // The parent paints its own background under the label's area.
            GraphicsState state = e.Graphics.Save();
            e.Graphics.TranslateTransform(-Left, -Top);
            InvokePaintBackground(Parent, new PaintEventArgs(e.Graphics, Bounds));
            e.Graphics.Restore(state);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, caption, Font, ClientRectangle, mouseOver ? ForeColor : dimmedColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            base.OnPaint(e);
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            mouseOver = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            mouseOver = false;
            Invalidate();
            base.OnMouseLeave(e);
        }
    }
}
