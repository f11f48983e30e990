/*
 * A collapsible season section: a header label reading "Season NN" with an arrow image sits above
 * a details list with one row per episode (number, air date, title, rating). The owner fills the
 * list with FillEpisodeList, sets the number with SetSeasonNumber and must call SetMainFormAndShow
 * before any episode is activated. A click on the label is only forwarded through Label_Click, so
 * the owner decides when to call Expand or Collapse. Expand toggles height, list visibility and
 * arrow, while the hover handlers pick the white or silver arrow from Expanded. Activating a row
 * writes the show and the chosen episode into fields of the main-form object by name and asks it
 * for the episode page.
 */
using PelbeRix;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CALMENO
{
    public partial class FavsItemInnerControl : UserControl
    {
        /// <summary>
        /// Tracks whether the list is shown; the hover handlers read it to choose between up and
        /// down arrows, and Expand reads it to decide which way to toggle.
        /// </summary>
        public bool Expanded = false;
        /// <summary>
        /// Held only as object; it is used through ReflectionEdit calls that name its fields and
        /// methods as strings.
        /// </summary>
        private object mainForm;
        private Show show;
        public event EventHandler Label_Click;

        public FavsItemInnerControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returning the current scroll position stops the base behaviour of scrolling a focused
        /// child into view, so focusing the list does not make the view jump.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return this.AutoScrollPosition;
        }
        /// <summary>
        /// Clears the list first, so calling this again replaces rows rather than appending. Each
        /// row has EpSNum, EpDate, Name and Rating in column order; the title ends up at sub-item
        /// index 2, which EpisodeListView_ItemActivate relies on.
        /// </summary>
        public void FillEpisodeList(Season season)
        {
            EpisodeListView.Items.Clear();
            for(int i = 0; i < season.Count; i++)
            {
                EpisodeListView.Items.Add(new ListViewItem(new string[] { season[i].EpSNum + "", season[i].EpDate, season[i].Name, season[i].Rating }));
            }
        }
        /// <summary>
        /// Pads single digits to two places: n = 5 gives "Season 05", n = 12 gives "Season 12".
        /// </summary>
        public void SetSeasonNumber(int n)
        {
            if (n < 10)
            {
                SeasonLabel.Text = "Season 0" + n;
            }
            else
            {
                SeasonLabel.Text = "Season " + n;
            }
        }
        /// <summary>
        /// Despite its name this toggles: a collapsed section opens and an open one closes.
        /// </summary>
        public void Expand()
        {
            if (!Expanded)
            {
                // The whole control grows to the header plus the list's preferred height plus 10
                // pixels of margin; if GetListViewPrefdHeight returned 100 with the 25-pixel
                // label, the control becomes 135 high and the list 110.
                this.Height = SeasonLabel.Height + ListViewEdit.GetListViewPrefdHeight(EpisodeListView) + 10;
                EpisodeListView.Height = ListViewEdit.GetListViewPrefdHeight(EpisodeListView) + 10;
                EpisodeListView.Visible = true;
                Expanded = true;
                // The silver up arrow is chosen only when the label's current image is the same
                // object as the DownArrowLeave resource; any other image gives the white hover
                // arrow.
                if(SeasonLabel.Image == CALMENO.Properties.Resources.DownArrowLeave)
                {
                    SeasonLabel.Image = CALMENO.Properties.Resources.UpArrowLeave;
                    SeasonLabel.ForeColor = Color.Silver;
                }
                else
                {
                    SeasonLabel.Image = CALMENO.Properties.Resources.UpArrowEnter;
                    SeasonLabel.ForeColor = Color.White;
                }
            }
            else
            {
                // Shrinking to the label's height leaves only the header visible.
                this.Height = SeasonLabel.Height;
                EpisodeListView.Visible = false;
                Expanded = false;
                if (SeasonLabel.Image == CALMENO.Properties.Resources.UpArrowLeave)
                {
                    SeasonLabel.Image = CALMENO.Properties.Resources.DownArrowLeave;
                    SeasonLabel.ForeColor = Color.Silver;
                }
                else
                {
                    SeasonLabel.Image = CALMENO.Properties.Resources.DownArrowEnter;
                    SeasonLabel.ForeColor = Color.White;
                }
            }
        }
        /// <summary>
        /// Unlike Expand, this only closes and does not touch the arrow image or colour; the next
        /// mouse enter or leave sets the down arrow from Expanded.
        /// </summary>
        public void Collapse()
        {
            this.Height = SeasonLabel.Height;
            EpisodeListView.Visible = false;
            Expanded = false;
        }
        
        #region ListView Events

        /// <summary>
        /// Paints one column header: a dark vertical gradient, a border in the panel colour and the
        /// header text in grey, aligned like the column.
        /// </summary>
        private void ListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Pen borderPen = new Pen(Brushes.Gray);
            StringFormat stringFormat = new StringFormat();
            Pen borderPen2 = new Pen(Color.FromArgb(27, 27, 27));

            try
            {
                #region Change Alignment based on Header Text Alignment

                // Left alignment has no case and keeps StringFormat's default near alignment.
                switch (e.Header.TextAlign)
                {
                    case System.Windows.Forms.HorizontalAlignment.Center:

                        stringFormat.Alignment = StringAlignment.Center;
                        break;

                    case System.Windows.Forms.HorizontalAlignment.Right:

                        stringFormat.Alignment = StringAlignment.Far;

                        break;

                }

                #endregion

                stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                // NoWrap with ellipsis trimming keeps long header text on one line ending in "…".
                stringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

                using (Brush b = new LinearGradientBrush(e.Bounds, Color.Black, Color.FromArgb(40, 40, 40), LinearGradientMode.Vertical))
                {
                    // For the last column the strip from its right edge to 4 pixels short of the
                    // control's right edge is filled too, so the empty area past the final column
                    // matches the headers.
                    if (e.ColumnIndex == ((ListView)sender).Columns.Count - 1)
                    {
                        Rectangle rectBackRight = new Rectangle(e.Bounds.Right, e.Bounds.Top, this.Bounds.Right- e.Bounds.Right-4, e.Bounds.Height);
                        e.Graphics.FillRectangle(b, rectBackRight);
                    }

                    e.Graphics.FillRectangle(b, e.Bounds);
                }

                Rectangle borderRect = e.Bounds;
                // DrawRectangle covers Width + 1 by Height + 1 pixels, so shrinking by one keeps
                // the outline inside the header bounds.
                borderRect.Width -= 1;
                borderRect.Height -= 1;
                e.Graphics.DrawRectangle(borderPen2, borderRect);

                // Inner border.
                borderRect.Width -= 1;
                borderRect.Height -= 1;
                e.Graphics.DrawLine(borderPen2, borderRect.X, borderRect.Y, borderRect.Right, borderRect.Y);
                e.Graphics.DrawLine(borderPen2, borderRect.X, borderRect.Y, borderRect.X, borderRect.Bottom);
                e.Graphics.DrawLine(borderPen2, borderRect.X + 1, borderRect.Bottom, borderRect.Right, borderRect.Bottom);
                e.Graphics.DrawLine(borderPen2, borderRect.Right, borderRect.Y + 1, borderRect.Right, borderRect.Bottom);

                // The 3 and 5 pixel offsets place the text slightly in from the left and down from
                // the top of the header.
                Rectangle textRect = new Rectangle(e.Bounds.X + 3, e.Bounds.Y + 5, e.Bounds.Width, e.Bounds.Height);
                e.Graphics.DrawString(e.Header.Text, e.Font, new SolidBrush(Color.FromArgb(160, 160, 160)), textRect, stringFormat);
            }
            finally
            {
                // Only the StringFormat is released here; the pens and text brush are created per
                // call.
                stringFormat.Dispose();
            }
        }
        private void ListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Rows are left to the system's own drawing, so owner drawing only changes the
            // headers.
            e.DrawDefault = true;
        }
        private void ListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        #endregion

        #region GUI Events

        private void SeasonLabel_Click(object sender, EventArgs e)
        {
            // Forwards the click with the label as sender.
            Label_Click(sender, e);
        }
        private void EpisodeListView_ItemActivate(object sender, EventArgs e)
        {
            #region Set MainForm Fields
            //set mainForm fields
            ReflectionEdit.SetFieldValue(mainForm, "ShowClass", show);
            // The title in sub-item 2 is used to look the episode up in the show; MultiSelect is
            // false, so index 0 is the single activated row.
            ReflectionEdit.SetFieldValue(mainForm, "EpisodeClass", show.GetEpisodeByName(EpisodeListView.SelectedItems[0].SubItems[2].Text));
            // Passes mainForm, the method name "GoToPage" and the argument "Episode Info" to
            // ReflectionEdit.LoadMethod after both fields are set.
            ReflectionEdit.LoadMethod(mainForm, "GoToPage", "Episode Info");
            #endregion
        }
        /// <summary>
        /// Must run before a row is activated, since EpisodeListView_ItemActivate reads both
        /// values.
        /// </summary>
        public void SetMainFormAndShow(object m, Show s)
        {
            mainForm = m;
            show = s;
        }
        #endregion
        #region Decoration
        /// <summary>
        /// Draws the header panel: black fill, a grey vertical gradient leaving the bottom row
        /// black, then rounded corners made by covering each corner with an 8×8 black square and
        /// filling a gradient quarter circle of radius 8 with a dark outline.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Brush b = new LinearGradientBrush(new Point(0, 0), new Point(0, panel1.Height), Color.FromArgb(120, 120, 120), Color.FromArgb(80, 80, 80));
            Color cb = Color.Black;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.FillRectangle(new SolidBrush(cb), new Rectangle(0, 0, panel1.Width,  panel1.Height));
            // Height - 1 leaves the bottom pixel row black as a separator from the list panel
            // below.
            e.Graphics.FillRectangle(b, new Rectangle(0, 0, panel1.Width, panel1.Height-1));
            //topLeft
            e.Graphics.FillRectangle(new SolidBrush(cb), new Rectangle(-1, -1, 8, 8));
            // A 16×16 box gives a radius-8 arc; 180° start with a 90° sweep is the top-left
            // quarter.
            e.Graphics.FillPie(b, new Rectangle(0, 0, 16, 16), 180, 90);
            e.Graphics.DrawArc(new Pen(Color.FromArgb(20, 20, 20)), new Rectangle(0, 0, 16, 16), 180, 90);

            //right
            e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 20, 20)), panel1.Width - 1, 0, panel1.Width - 1, panel1.Height);

            //topRight
            e.Graphics.FillRectangle(new SolidBrush(cb), new Rectangle(panel1.Width - 7, -1, 8, 8));
            e.Graphics.FillPie(b, new Rectangle(panel1.Width - 17, 0, 16, 16), 270, 90);
            e.Graphics.DrawArc(new Pen(Color.FromArgb(20, 20, 20)), new Rectangle(panel1.Width - 17, 0, 16, 16), 270, 90);
            // The top edge runs from x = 8 to Width - 8 so it meets the corner arcs instead of
            // crossing them.
            e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 20, 20)), 8, 0, panel1.Width - 8, 0);

            //bottomRight
            e.Graphics.FillRectangle(new SolidBrush(cb), new Rectangle(panel1.Width - 7, panel1.Height - 8, 8, 8));
            e.Graphics.FillPie(b, new Rectangle(panel1.Width - 17, panel1.Height - 17, 16, 16), 0, 90);
            e.Graphics.DrawArc(new Pen(Color.FromArgb(20, 20, 20)), new Rectangle(panel1.Width - 17, panel1.Height - 17, 16, 16), 0, 90);

            //bottomLeft
            e.Graphics.FillRectangle(new SolidBrush(cb), new Rectangle(-1, panel1.Height - 8, 8, 8));
            e.Graphics.FillPie(b, new Rectangle(0, panel1.Height - 17, 16, 16), 90, 90);
            e.Graphics.DrawArc(new Pen(Color.FromArgb(20, 20, 20)), new Rectangle(0, panel1.Height - 17, 16, 16), 90, 90);

            //bottom
            e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 20, 20)), 8, panel1.Height - 1, panel1.Width - 8, panel1.Height - 1);
        }
        /// <summary>
        /// Draws the list panel's background; only the bottom corners are rounded so its top joins
        /// the header panel.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            // With zero height the gradient brush would get identical start and end points, so
            // painting is skipped when the list area is collapsed to nothing.
            if (panel2.Height > 0)
            {
                Brush b = new LinearGradientBrush(new Point(0, 0), new Point(0, panel2.Height),
                            Color.FromArgb(40, 40, 40), Color.FromArgb(20, 20, 20));
                Color cb = Color.FromArgb(0, 0, 0);
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                e.Graphics.FillRectangle(new SolidBrush(cb), new Rectangle(0, 0, panel2.Width, panel2.Height));
                e.Graphics.FillRectangle(b, new Rectangle(0, 0, panel2.Width, panel2.Height));

                
                //left
                e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 20, 20)), 0, 8, 0, panel2.Height);
                //right
                e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 20, 20)), panel2.Width - 1, 0, panel2.Width - 1, panel2.Height);

                //bottomRight
                e.Graphics.FillRectangle(new SolidBrush(cb), new Rectangle(panel2.Width - 7, panel2.Height - 7, 8, 8));
                e.Graphics.FillPie(b, new Rectangle(panel2.Width - 16, panel2.Height - 16, 16, 16), 0, 90);
                e.Graphics.DrawArc(new Pen(Color.FromArgb(20, 20, 20)), new Rectangle(panel2.Width - 16, panel2.Height - 16, 16, 16), 0, 90);

                //bottomLeft
                e.Graphics.FillRectangle(new SolidBrush(cb), new Rectangle(0, panel2.Height - 7, 8, 8));
                e.Graphics.FillPie(b, new Rectangle(0, panel2.Height - 16, 16, 16), 90, 90);
                e.Graphics.DrawArc(new Pen(Color.FromArgb(20, 20, 20)), new Rectangle(0, panel2.Height - 16, 16, 16), 90, 90);

                //bottom
                e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 20, 20)), 8, panel2.Height - 1, panel2.Width - 8, panel2.Height - 1);
            }
        }
        #endregion
        #region GUI Updates
        private void FavsItemInnerControl_Resize(object sender, EventArgs e)
        {
        }

        #region SeasonLabel UI Updates
        /// <summary>
        /// Hover state: white text and the Enter variant of whichever arrow matches Expanded.
        /// </summary>
        private void SeasonLabel_MouseEnter(object sender, EventArgs e)
        {
            SeasonLabel.ForeColor = Color.White;
            if (Expanded)
            {
                SeasonLabel.Image = CALMENO.Properties.Resources.UpArrowEnter;
            }
            else
                SeasonLabel.Image = CALMENO.Properties.Resources.DownArrowEnter;
        }
        /// <summary>
        /// Restores silver text and the Leave variant of the arrow matching Expanded.
        /// </summary>
        private void SeasonLabel_MouseLeave(object sender, EventArgs e)
        {
            SeasonLabel.ForeColor = Color.Silver;
            if (Expanded)
            {
                SeasonLabel.Image = CALMENO.Properties.Resources.UpArrowLeave;
            }
            else
                SeasonLabel.Image = CALMENO.Properties.Resources.DownArrowLeave;
        }
        #endregion

        #endregion
    }
}
