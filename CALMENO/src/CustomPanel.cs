/*
 * Paints a panel by hand so each corner can be rounded or square on its own. The control's
 * BackColor stays transparent, while the Paint handler covers the body with FillColor using
 * overlapping strips and then fills each corner with a quarter pie or a small square. Every
 * property setter calls Invalidate, so a change appears on the next repaint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CALMENO
{
    public class CustomPanel : Panel
    {
        #region Declarations

        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The transparent BackColor lets the parent show through the area outside each rounded
        /// corner. The Paint handler is attached here, so the constructor must call this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MenuCustomPanel
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "MenuCustomPanel";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MenuCustomPanel_Paint);
            this.ResumeLayout(false);

        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The default attribute matches the White initializer of backColor, so the designer
        /// serializes only other colours.
        /// </summary>
        [Category("Appearance"),
        Description("Sets fill color of the component."),
        DefaultValue(typeof(Color), "White"),
        Browsable(true)]
        public Color FillColor
        {
            get { return this.backColor; }
            set { this.backColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// When this flag is true, the Paint handler draws that corner as a quarter pie; when
        /// false, it draws a square.
        /// </summary>
        public bool TopLeftCurve
        {
            get { return this.topLeftCurve; }
            set { this.topLeftCurve = value; this.Invalidate(); }
        }
        public bool TopRightCurve
        {
            get { return this.topRightCurve; }
            set { this.topRightCurve = value; this.Invalidate(); }
        }
        public bool BottomLeftCurve
        {
            get { return this.bottomLeftCurve; }
            set { this.bottomLeftCurve = value; this.Invalidate(); }
        }
        public bool BottomRightCurve
        {
            get { return this.bottomRightCurve; }
            set { this.bottomRightCurve = value; this.Invalidate(); }
        }
        #endregion

        #region Private Variables

        private bool topLeftCurve, topRightCurve, bottomLeftCurve, bottomRightCurve;
        private Color backColor = Color.White;
        #endregion

        #region Constructor

        public CustomPanel()
        {
            InitializeComponent();

            // These assignments restate the bool defaults, so every corner starts square.
            topLeftCurve = false;
            topRightCurve = false;
            bottomLeftCurve = false;
            bottomRightCurve = false;
        }
        #endregion

        #region Helper Methods

        private void MenuCustomPanel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // The three strips leave the corner cells uncovered. For Width 100 and Height 50, the
            // centre column runs from x 7 to 91 at full height, and the side columns run from y 7
            // to 41. The corner branches below fill the rest.
            e.Graphics.FillRectangle(new SolidBrush(backColor), new Rectangle(7, -1, this.Width - 15, this.Height + 1));
            e.Graphics.FillRectangle(new SolidBrush(backColor), new Rectangle(-1, 7, 10, this.Height - 15));
            e.Graphics.FillRectangle(new SolidBrush(backColor), new Rectangle(this.Width - 9, 7, 10, this.Height - 15));

            if (topLeftCurve == true)
            {
                // A 16 by 16 bounding box gives a radius of 8. The angles each pick one quadrant:
                // 180 to 270 is top-left, 180 back to 90 is bottom-left, 0 back to 270 is
                // top-right, and 0 to 90 is bottom-right.
                e.Graphics.FillPie(new SolidBrush(backColor), 0, 0, 16, 16, 180, 90);
            }
            else
            {
                // Starting at -1 makes the square overlap the control edge and the strips, so no
                // gap appears.
                e.Graphics.FillRectangle(new SolidBrush(backColor), new Rectangle(-1, -1, 10, 10));
            }

            if (bottomLeftCurve == true)
            {
                e.Graphics.FillPie(new SolidBrush(backColor), 0, this.Height - 17, 16, 16, -180, -90);
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(backColor), new Rectangle(-1, this.Height - 10, 10, 10));
            }

            if (topRightCurve == true)
            {
                e.Graphics.FillPie(new SolidBrush(backColor), this.Width - 17, 0, 16, 16, 0, -90);
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(backColor), new Rectangle(this.Width - 10, -1, 10, 10));
            }

            if (bottomRightCurve == true)
            {
                e.Graphics.FillPie(new SolidBrush(backColor), this.Width - 17, this.Height - 17, 16, 16, 0, 90);
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(backColor), new Rectangle(this.Width - 10, this.Height - 10, 10, 10));
            }
        }

        #endregion
    }
}
