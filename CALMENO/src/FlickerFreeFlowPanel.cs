/*
 * A FlowLayoutPanel that paints its whole surface through an off-screen DBGraphics object instead
 * of letting Windows erase the background. Resize rebuilds that buffer at the client size and
 * invalidates the panel. Paint fills the buffer with the stored back color, optionally adds gray
 * header, body and footer bands, then renders it onto the control's Graphics. Painting only
 * happens when CanDoubleBuffer allows it, and Resize is the only place here that creates the
 * buffer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CALMENO
{
    public class FlickerFreeFlowPanel : FlowLayoutPanel
    {
        DBGraphics memGraphics;
        Color backColor;
        bool IsBlue;
        /// <summary>
        /// Height of the top gradient band, 18 by default.
        /// </summary>
        public int HeaderHeight;
        private System.ComponentModel.IContainer components;

        public FlickerFreeFlowPanel()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            
            memGraphics = new DBGraphics();
            backColor = Color.Black;
            IsBlue = false;
            HeaderHeight = 18;
        }

        /// <summary>
        /// Only stores the color, with no repaint, so it shows on the next Paint.
        /// </summary>
        public void SetBackColor(Color color)
        {
            backColor = color;
        }

        public void LetItBlue(bool flag)
        {
            IsBlue = flag;
        }

        /// <summary>
        /// Left empty so no background erase runs before the buffered image is rendered.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        private void FlickerFreePanel_Paint(object sender, PaintEventArgs e)
        {
            if (memGraphics.CanDoubleBuffer())
            {
                memGraphics.g.FillRectangle(new SolidBrush(backColor), new Rectangle(0, 0, this.Width, this.Height));

                if (IsBlue)
                {
                    Color C10 = Color.FromArgb(60, 60, 60);
                    Color C12 = Color.FromArgb(90, 90, 90);
                    LinearGradientBrush gBrushTop = new LinearGradientBrush(new Point(0, 0), new Point(0, this.HeaderHeight), C10, C12);
                    // The footer band is a fixed 18 pixels whatever HeaderHeight is.
                    LinearGradientBrush gBrushBottom = new LinearGradientBrush(new Point(0, this.Height - 18), new Point(0, this.Height), C10, C12);
                    
                    memGraphics.g.FillRectangle(gBrushTop, 0, 0, this.Width, this.HeaderHeight);
                    // With Height 200 and HeaderHeight 18, this fills y 19 to 183, and the footer
                    // starts at 182.
                    memGraphics.g.FillRectangle(new SolidBrush(C10), 0, this.HeaderHeight + 1, this.Width, this.Height - 36);
                    memGraphics.g.FillRectangle(gBrushBottom, 0, this.Height - 18, this.Width, 18);
                }
                memGraphics.Render(e.Graphics);
            }
        }

        private void FlickerFreePanel_Resize(object sender, EventArgs e)
        {
            // The buffer is rebuilt at the new client size on every resize.
            memGraphics.CreateDoubleBuffer(this.CreateGraphics(), this.ClientRectangle.Width, this.ClientRectangle.Height);
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "FlickerFreePanel";
            this.Paint += new PaintEventHandler(this.FlickerFreePanel_Paint);
            this.Resize += new EventHandler(this.FlickerFreePanel_Resize);
            this.ResumeLayout(false);
        }
    }
}
