/*
 * A collapsible season panel: a painted header strip with a label sits above a details-view
 * episode list. Clicking the strip or its label raises Button_Click, flips Expanded, shows or
 * hides the list and resizes the control to fit. Activating a row raises Item_Click.
 * FillEpisodeList reads label1.Text to choose its column layout, so the season title has to be set
 * before the list is filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PelbeRix;

namespace JALRATO {
    public class ShowPageEpisodeListControl : UserControl {
        private IContainer components;
        public CALMENO.ListViewFF EpisodeListView;
        public ColumnHeader columnHeader13;
        public ColumnHeader columnHeader15;
        public ColumnHeader columnHeader16;
        public ColumnHeader columnHeader17;
        public Label label1;
        private Panel panel1;
        /// <summary>
        /// Starts false in the constructor and is flipped only in label1_Click. The hover handlers
        /// use it to decide whether they may recolour the label.
        /// </summary>
        public bool Expanded;
        /// <summary>
        /// Backing delegate for Item_Click. It is invoked from EpisodeListView_ItemActivate.
        /// </summary>
        private EventHandler ItemClickEvent;
        /// <summary>
        /// Backing delegate for Button_Click. It is invoked from label1_Click before the expanded
        /// state changes, so subscribers still see the old value of Expanded.
        /// </summary>
        private EventHandler ButtonClickEvent;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.EpisodeListView = new CALMENO.ListViewFF();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(345, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Season #";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.MouseLeave += new System.EventHandler(this.label1_MouseLeave);
            this.label1.Click += new System.EventHandler(this.label1_Click);
            this.label1.MouseEnter += new System.EventHandler(this.label1_MouseEnter);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(345, 23);
            this.panel1.TabIndex = 90;
            this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            // 
            // EpisodeListView
            // 
            this.EpisodeListView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.EpisodeListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.EpisodeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17});
            this.EpisodeListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EpisodeListView.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.EpisodeListView.ForeColor = System.Drawing.Color.White;
            this.EpisodeListView.FullRowSelect = true;
            this.EpisodeListView.Location = new System.Drawing.Point(0, 23);
            this.EpisodeListView.MultiSelect = false;
            this.EpisodeListView.Name = "EpisodeListView";
            this.EpisodeListView.OwnerDraw = true;
            this.EpisodeListView.ShowItemToolTips = true;
            this.EpisodeListView.Size = new System.Drawing.Size(345, 127);
            this.EpisodeListView.TabIndex = 89;
            this.EpisodeListView.UseCompatibleStateImageBehavior = false;
            this.EpisodeListView.View = System.Windows.Forms.View.Details;
            this.EpisodeListView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.ListView_DrawColumnHeader);
            this.EpisodeListView.ItemActivate += new System.EventHandler(this.EpisodeListView_ItemActivate);
            this.EpisodeListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.ListView_DrawItem);
            this.EpisodeListView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.ListView_DrawSubItem);
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Episode #";
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Air Date";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader15.Width = 100;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Title";
            this.columnHeader16.Width = 320;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Rating";
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader17.Width = 44;
            // 
            // ShowPageEpisodeListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16.64F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Controls.Add(this.EpisodeListView);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Name = "ShowPageEpisodeListControl";
            this.Size = new System.Drawing.Size(345, 150);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Lock-free subscribe. The loop reads the current delegate, combines it with the new
        /// handler, and stores the result only if the field still holds the value that was read. If
        /// another subscription won the race, the loop retries with the value CompareExchange
        /// returned, so no handler is lost.
        /// </summary>
        public event EventHandler Item_Click {
            add {
                var handler = ItemClickEvent;
                EventHandler originalHandle;
                do {
                    originalHandle = handler;
                    var newHandle = (EventHandler)Delegate.Combine(originalHandle, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref ItemClickEvent, newHandle, originalHandle);
                }
                while (handler != originalHandle);
            }
            // Same retry loop, using Delegate.Remove. Removing a handler that was never added
            // leaves the list unchanged.
            remove {
                var handler = ItemClickEvent;
                EventHandler originalHandle;
                do {
                    originalHandle = handler;
                    var removedHandle = (EventHandler)Delegate.Remove(originalHandle, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref ItemClickEvent, removedHandle, originalHandle);
                }
                while (handler != originalHandle);
            }
        }

        /// <summary>
        /// Same compare-and-swap add/remove pattern as Item_Click, here applied to
        /// ButtonClickEvent.
        /// </summary>
        public event EventHandler Button_Click {
            add {
                var handler = ButtonClickEvent;
                EventHandler originalHandle;
                do {
                    originalHandle = handler;
                    var newHandle = (EventHandler)Delegate.Combine(originalHandle, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref ButtonClickEvent, newHandle, originalHandle);
                }
                while (handler != originalHandle);
            }
            remove {
                var handler = ButtonClickEvent;
                EventHandler originalHandle;
                do {
                    originalHandle = handler;
                    var removedHandle = (EventHandler)Delegate.Remove(originalHandle, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref ButtonClickEvent, removedHandle, originalHandle);
                }
                while (handler != originalHandle);
            }
        }

        public ShowPageEpisodeListControl() {
            this.InitializeComponent();
            // The layout code sizes the control to 150 px; shrinking it to the 23 px label height
            // leaves only the header strip showing until the first click.
            this.Height = this.label1.Height;
            Expanded = false;
        }

        /// <summary>
        /// Replaces every row. A season labelled "Special" gets three cells per row (date, name,
        /// rating) and loses the "Episode #" column. Any other label gets four cells, with EpSNum
        /// first; for example, EpSNum 3 becomes "3".
        /// </summary>
        public void FillEpisodeList(List<Episode> season) {
            this.EpisodeListView.Items.Clear();
            if (label1.Text == "Special") {
                this.EpisodeListView.Columns.Remove(this.columnHeader13);
                for (int i = 0; i < season.Count; i++)
                    this.EpisodeListView.Items.Add(new ListViewItem(new string[] { season[i].EpDate, season[i].Name, season[i].Rating }));
            }
            else {
                for (int i = 0; i < season.Count; i++)
                    this.EpisodeListView.Items.Add(new ListViewItem(new string[] { season[i].EpSNum.ToString(), season[i].EpDate, season[i].Name, season[i].Rating }));
            }
        }

        /// <summary>
        /// Owner-drawn header. Header alignment Center maps to Center and Right maps to Far; Left
        /// keeps the default Near. Text is kept to one line and trimmed with an ellipsis.
        /// </summary>
        private void ListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e) {
            Pen gr = new Pen(Color.FromArgb(27, 27, 27));
            StringFormat sf;
            using (StringFormat sf1 = sf = new StringFormat()) {
                switch (e.Header.TextAlign) {
                    case HorizontalAlignment.Center:
                        sf.Alignment = StringAlignment.Center;
                        break;
                    case HorizontalAlignment.Right:
                        sf.Alignment = StringAlignment.Far;
                        break;
                }
                sf.Trimming = StringTrimming.EllipsisCharacter;
                sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
                Brush br;
                using (LinearGradientBrush brush = (LinearGradientBrush)(br = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, Color.Black, Color.FromArgb(40, 40, 40), LinearGradientMode.Vertical))) {
                    // For the last column, the gradient also fills the empty area to its right, up
                    // to this control's right bound minus 4. For example, a column ending at 300
                    // with Bounds.Right 345 gives a 41 px strip.
                    if (e.ColumnIndex == ((ListView)sender).Columns.Count - 1)
                        e.Graphics.FillRectangle(br, new Rectangle(e.Bounds.Right, e.Bounds.Top, this.Bounds.Right - e.Bounds.Right - 4, e.Bounds.Height));
                    e.Graphics.FillRectangle(br, e.Bounds);
                }
                Rectangle rect = e.Bounds;
                // The rectangle is shrunk by one so its right and bottom edges fall inside the
                // header bounds.
                rect.Width--;
                rect.Height--;
                e.Graphics.DrawRectangle(gr, rect);
                // Shrinking a second time and redrawing the four edges puts the right and bottom
                // lines one pixel further in, so those edges end up 2 px thick while top and left
                // stay 1 px.
                rect.Width--;
                rect.Height--;
                e.Graphics.DrawLine(gr, rect.X, rect.Y, rect.Right, rect.Y);
                e.Graphics.DrawLine(gr, rect.X, rect.Y, rect.X, rect.Bottom);
                e.Graphics.DrawLine(gr, rect.X + 1, rect.Bottom, rect.Right, rect.Bottom);
                e.Graphics.DrawLine(gr, rect.Right, rect.Y + 1, rect.Right, rect.Bottom);
                Brush fore;
                using (SolidBrush brush = (SolidBrush)(fore = new SolidBrush(Color.FromArgb(160, 160, 160)))) {
                    // The text is offset 3 px right and 5 px down within the header bounds.
                    e.Graphics.DrawString(e.Header.Text, e.Font, fore, new Rectangle(e.Bounds.X + 3, e.Bounds.Y + 5, e.Bounds.Width, e.Bounds.Height), sf);
                }
            }
        }
        /// <summary>
        /// With OwnerDraw on, rows and cells still have to be handled here; DrawDefault hands them
        /// back to the standard renderer, so only the headers are custom drawn.
        /// </summary>
        private void ListView_DrawItem(object sender, DrawListViewItemEventArgs e) { e.DrawDefault = true; }
        private void ListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e) { e.DrawDefault = true; }

        private void label1_Click(object sender, EventArgs e) {
            ButtonClickEvent(sender, e);
            Expanded = !Expanded;
            // Hidden while collapsed, as the favourites' season lists do: Mono loses the rows of a
            // list view that was squeezed to no height.
            EpisodeListView.Visible = Expanded;
            if (Expanded) {
                label1.ForeColor = Color.FromArgb(13, 139, 228);
                // Expanded height is the list's preferred height plus the 23 px header, so all
                // rows are shown without the control scrolling.
                this.Height = PelbeRix.ListViewEdit.GetListViewPrefdHeight(this.EpisodeListView) + label1.Height;
            }
            else {
                label1.ForeColor = Color.DarkGray;
                // Collapsing returns to the header height, the same size the constructor sets.
                this.Height = label1.Height;
            }
        }

        private void EpisodeListView_ItemActivate(object sender, EventArgs e) {
            // The list view is passed as sender, so subscribers can read its selected item.
            ItemClickEvent(sender, e);
        }

        /// <summary>
        /// Paints the header strip as a rounded gray bar. The whole strip is first filled dark,
        /// then the gradient covers all but the bottom pixel. At each corner an 8x8 dark square is
        /// painted, then a 90-degree pie of a 16x16 ellipse in the gradient, then a dark arc
        /// outline.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e) {
            var NeutralGrayGradientBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, ((Panel)sender).Height), Color.FromArgb(120, 120, 120), Color.FromArgb(80, 80, 80));
            var NeutralDarkGrayColor = Color.FromArgb(27, 27, 27);

            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            e.Graphics.FillRectangle(new SolidBrush(NeutralDarkGrayColor), new Rectangle(0, 0, panel1.Width, panel1.Height));
            e.Graphics.FillRectangle(NeutralGrayGradientBrush, new Rectangle(0, 0, panel1.Width, panel1.Height - 1));

            e.Graphics.FillRectangle(new SolidBrush(NeutralDarkGrayColor), -1, -1, 8, 8);
            // Angles run clockwise from the right: 180–270 is top-left, 270–360 top-right, 0–90
            // bottom-right, and 90–180 bottom-left.
            e.Graphics.FillPie(NeutralGrayGradientBrush, 0, 0, 16, 16, 180, 90);
            e.Graphics.DrawArc(new Pen(Color.FromArgb(20, 20, 20), 1), 0, 0, 16, 16, 180, 90);
            e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 20, 20), 1), panel1.Width - 1, 0, panel1.Width - 1, panel1.Height);

            e.Graphics.FillRectangle(new SolidBrush(NeutralDarkGrayColor), panel1.Width - 7, -1, 8, 8);
            e.Graphics.FillPie(NeutralGrayGradientBrush, panel1.Width - 17, 0, 16, 16, 270, 90);
            e.Graphics.DrawArc(new Pen(Color.FromArgb(20, 20, 20), 1), panel1.Width - 17, 0, 16, 16, 270, 90);
            // The top edge runs between the two rounded corners, from x=8 to width−8.
            e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 20, 20), 1), 8, 0, panel1.Width - 8, 0);

            e.Graphics.FillRectangle(new SolidBrush(NeutralDarkGrayColor), panel1.Width - 7, panel1.Height - 8, 8, 8);
            e.Graphics.FillPie(NeutralGrayGradientBrush, panel1.Width - 17, panel1.Height - 17, 16, 16, 0, 90);
            e.Graphics.DrawArc(new Pen(Color.FromArgb(20, 20, 20), 1), panel1.Width - 17, panel1.Height - 17, 16, 16, 0, 90);

            e.Graphics.FillRectangle(new SolidBrush(NeutralDarkGrayColor), -1, panel1.Height - 8, 8, 8);
            e.Graphics.FillPie(NeutralGrayGradientBrush, 0, panel1.Height - 17, 16, 16, 90, 90);
            e.Graphics.DrawArc(new Pen(Color.FromArgb(20, 20, 20), 1), 0, panel1.Height - 17, 16, 16, 90, 90);
            // The bottom edge is drawn on the last row of pixels, which the gradient fill left
            // dark.
            e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 20, 20), 1), 8, panel1.Height - 1, panel1.Width - 8, panel1.Height - 1);
        }

        /// <summary>
        /// Clicks and hover on the strip are forwarded to the label handlers, so the whole strip
        /// acts as one button.
        /// </summary>
        private void panel1_Click(object sender, EventArgs e) { label1_Click(sender, e); }
        /// <summary>
        /// Hover recolouring happens only while collapsed, so the blue expanded colour is never
        /// overwritten by mouse movement.
        /// </summary>
        private void label1_MouseEnter(object sender, EventArgs e) { if (!Expanded) label1.ForeColor = Color.White; }
        private void panel1_MouseEnter(object sender, EventArgs e) { label1_MouseEnter(sender, e); }
        private void label1_MouseLeave(object sender, EventArgs e) { if (!Expanded) label1.ForeColor = Color.DarkGray; }
        private void panel1_MouseLeave(object sender, EventArgs e) { label1_MouseLeave(sender, e); }
    }
}
