using System;
using System.Windows.Forms;
using Curves = System.Drawing.Drawing2D;
using System.Drawing;

namespace CALMENO {
    public partial class MainFormFlowLayoutPanel : FlowLayoutPanel{
        
        /// <summary>
        /// Used for drawing the highlight box.
        /// </summary>
        private DBGraphics memGraphics;

        /// <summary>
        /// The X-Coordinate for positioning the highlight box.
        /// </summary>
        public int HighLightX;

        /// <summary>
        /// The Y-Coordinate for positioning the highlight box.
        /// </summary>
        public int HighLightY;

        /// <summary>
        /// The width of the highlight box.
        /// </summary>
        public int HighLightWidth;

        /// <summary>
        /// The height of the highlight box.
        /// </summary>
        public int HighLightHeight;

        /// <summary>
        /// The X-Coordinate for positioning the selected box.
        /// </summary>
        public int SelectedX;

        /// <summary>
        /// The Y-Coordinate for positioning the selected box.
        /// </summary>
        public int SelectedY;

        /// <summary>
        /// The width of the selected box.
        /// </summary>
        public int SelectedWidth;

        /// <summary>
        /// The height of the selected box.
        /// </summary>
        public int SelectedHeight;

        /// <summary>
        /// A label which sets the Selected button location. (Since it does not have a Paint Event).
        /// </summary>
        public Label SelectedLabel;
        
        /// <summary>
        /// Starts the highlight box at a fixed 3,5 with a size of 46 by 23. SelectedLabel begins 1
        /// by 1 at -1,-1, so the selected box stays off-screen until the label is moved.
        /// </summary>
        public MainFormFlowLayoutPanel() {
            InitializeComponent();
            HighLightX = 3;
            HighLightY = 5;
            HighLightWidth = 46;
            HighLightHeight = 23;
            SelectedLabel = new Label();
            SelectedLabel.Location = new Point(-1, -1);
            SelectedLabel.Size = new Size(1, 1);
            // Paint draws nothing until Resize has created the buffer, because CanDoubleBuffer
            // gates the whole drawing.
            memGraphics = new DBGraphics();
        }

        /// <summary>
        /// Allows the Form to draw its own background, if Double Buffering is used.
        /// </summary>
        /// <param name="pevent">-</param>
        protected override void OnPaintBackground(PaintEventArgs pevent) {
            //  Do nothing, it will be drawned in the event.
        }

        /// <summary>
        /// Event raised each time an Paint event is triggered. 
        /// Used for drawing all items and clear the backbround.
        /// </summary>
        /// <param name="sender">-</param>
        /// <param name="e">-</param>
        private void FlickerFreePanel_Paint(object sender, PaintEventArgs e) {
            // Skipping this branch leaves the panel unpainted, since OnPaintBackground is empty
            // and nothing else clears the surface.
            if (memGraphics.CanDoubleBuffer()) {
                // The black fill replaces the suppressed background paint and erases the boxes
                // from the previous frame.
                memGraphics.g.FillRectangle(new SolidBrush(Color.Black), new Rectangle(0, 0, this.Width, this.Height));
                memGraphics.g.InterpolationMode = Curves.InterpolationMode.HighQualityBilinear;

                //  Position all previously declared integers for applyance on all further drawings. //

                SelectedX = SelectedLabel.Location.X;
                // The selected box copies its position and size from SelectedLabel on every paint,
                // so moving or resizing the label and then invalidating the panel moves the box.
                SelectedY = SelectedLabel.Location.Y;
                SelectedWidth = SelectedLabel.Width;
                SelectedHeight = SelectedLabel.Height;

                //  Draw and position the SelectedPen and LinearGradient. //

                Pen SelectedPen = new Pen(Color.FromArgb(145, 145, 145), 2);
                // The gradient rectangle must match the filled rectangle, including the -1 shift
                // on X, or the colour bands would be offset inside the box. An angle of 90 runs
                // the gradient from top to bottom.
                Curves.LinearGradientBrush Selected = new Curves.LinearGradientBrush(
                    new Rectangle(SelectedX - 1, SelectedY, SelectedWidth, SelectedHeight),
                    Color.FromArgb(57, 57, 57),
                    Color.FromArgb(105, 105, 105),
                    90.0f);

                //  Fill and draw the SelectedBox. //

                memGraphics.g.FillRectangle(Selected, SelectedX - 1, SelectedY, SelectedWidth, SelectedHeight);
                // The four lines trace the border of the filled rectangle. With the default label
                // at -1,-1 and size 1, it spans X -2 to -1, outside the panel.
                memGraphics.g.DrawLine(SelectedPen, (SelectedX - 1), (SelectedY), (SelectedX - 1 + SelectedWidth), (SelectedY));
                memGraphics.g.DrawLine(SelectedPen, (SelectedX - 1), (SelectedY), (SelectedX - 1), (SelectedHeight + SelectedY));
                memGraphics.g.DrawLine(SelectedPen, (SelectedX - 1 + SelectedWidth), (SelectedY), (SelectedX - 1 + SelectedWidth), (SelectedHeight + SelectedY));
                memGraphics.g.DrawLine(SelectedPen, (SelectedX - 1), (SelectedHeight + SelectedY), (SelectedX - 1 + SelectedWidth), (SelectedHeight + SelectedY));

                //  Draw and position the HighLightPen and LinearGradient. //

                Pen HighLightPen = new Pen(Color.FromArgb(145, 145, 145), 2);
                // The highlight is drawn after the selected box so it covers it where the two
                // overlap.
                Curves.LinearGradientBrush LinearGradient = new Curves.LinearGradientBrush(
                    new Rectangle(HighLightX - 1, HighLightY, HighLightWidth, HighLightHeight),
                    Color.FromArgb(86, 107, 130),
                    Color.FromArgb(13, 113, 228),
                    90.0f);

                //  Fill and draw the HighLightBox. //

                memGraphics.g.FillRectangle(LinearGradient, HighLightX - 1, HighLightY, HighLightWidth, HighLightHeight);
                // With the defaults this border runs from X 2 to 48 and from Y 5 to 28.
                memGraphics.g.DrawLine(HighLightPen, (HighLightX - 1), (HighLightY), (HighLightX - 1 + HighLightWidth), (HighLightY));
                memGraphics.g.DrawLine(HighLightPen, (HighLightX - 1), (HighLightY), (HighLightX - 1), (HighLightHeight + HighLightY));
                memGraphics.g.DrawLine(HighLightPen, (HighLightX - 1 + HighLightWidth), (HighLightY), (HighLightX - 1 + HighLightWidth), (HighLightHeight + HighLightY));
                memGraphics.g.DrawLine(HighLightPen, (HighLightX - 1), (HighLightHeight + HighLightY), (HighLightX - 1 + HighLightWidth), (HighLightHeight + HighLightY));

                //  Render the memGraphics. //

                memGraphics.Render(e.Graphics);
            }
        }

        /// <summary>
        /// Event raised on each Resize.
        /// Used to clear all back- and foreareas and refresh all item positions.
        /// </summary>
        /// <param name="sender">-</param>
        /// <param name="e">-</param>
        private void FlickerFreePanel_Resize(object sender, EventArgs e) {
            // The buffer is rebuilt at the new client size, so a resize is needed before the first
            // paint and whenever the size changes.
            memGraphics.CreateDoubleBuffer(this.CreateGraphics(), this.ClientRectangle.Width, this.ClientRectangle.Height);
            this.Invalidate();
        }
    }
}
