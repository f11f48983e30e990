using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CALMENO
{
    /// <summary>
    /// Which corners of a TriggerLabel are rounded: buttons set side by side round only their
    /// outer ends, and RighttoLeft rounds the top-right and bottom-left corners.
    /// </summary>
    public enum Curve
    {
        None,
        Both,
        Left,
        Right,
        BottomLeft,
        RighttoLeft
    }

    /// <summary>
    /// A label used as a button: its image is the button face, and its shape is cut round at the
    /// corners CurveDirection names.
    /// </summary>
    public class TriggerLabel : Label
    {
        private const int Radius = 5;
        private Curve curveDirection = Curve.None;

        public Curve CurveDirection
        {
            get { return curveDirection; }
            set
            {
                curveDirection = value;
                SetShape();
            }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            SetShape();
        }

        private void SetShape()
        {
            bool topLeft = curveDirection == Curve.Both || curveDirection == Curve.Left;
            bool bottomLeft = topLeft || curveDirection == Curve.BottomLeft || curveDirection == Curve.RighttoLeft;
            bool topRight = curveDirection == Curve.Both || curveDirection == Curve.Right || curveDirection == Curve.RighttoLeft;
            bool bottomRight = curveDirection == Curve.Both || curveDirection == Curve.Right;
            int w = this.Width, h = this.Height, d = Radius * 2;
            if (w <= d || h <= d)
            {
                return;
            }
            GraphicsPath path = new GraphicsPath();
            if (topLeft) path.AddArc(0, 0, d, d, 180, 90); else path.AddLine(0, 0, 0, 0);
            if (topRight) path.AddArc(w - d, 0, d, d, 270, 90); else path.AddLine(w, 0, w, 0);
            if (bottomRight) path.AddArc(w - d, h - d, d, d, 0, 90); else path.AddLine(w, h, w, h);
            if (bottomLeft) path.AddArc(0, h - d, d, d, 90, 90); else path.AddLine(0, h, 0, h);
            path.CloseFigure();
            this.Region = new Region(path);
        }
    }
}
