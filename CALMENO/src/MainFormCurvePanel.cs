using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CALMENO
{
    /// <summary>
    /// A panel filled with defaultColor inside rounded corners. WithSeparator draws the line
    /// between the left menu and the page of the main window's tree pages.
    /// </summary>
    public class MainFormCurvePanel : Panel
    {
        private const int Radius = 10;
        private const int SeparatorX = 130;
        public bool WithSeparator;
        public Color defaultColor = Color.Empty;

        public MainFormCurvePanel()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.Clear(this.Parent != null ? this.Parent.BackColor : this.BackColor);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int w = this.Width - 1, h = this.Height - 1, d = Radius * 2;
            using (GraphicsPath path = new GraphicsPath())
            using (Brush brush = new SolidBrush(defaultColor.IsEmpty ? this.BackColor : defaultColor))
            {
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(w - d, 0, d, d, 270, 90);
                path.AddArc(w - d, h - d, d, d, 0, 90);
                path.AddArc(0, h - d, d, d, 90, 90);
                path.CloseFigure();
                e.Graphics.FillPath(brush, path);
            }
            if (WithSeparator)
            {
                using (Pen pen = new Pen(Color.FromArgb(50, 50, 50)))
                {
                    e.Graphics.DrawLine(pen, SeparatorX, Radius, SeparatorX, h - Radius);
                }
            }
        }
    }
}
