/*
 * Builds one day's listing view. UpdateInfo writes the date heading and replaces the panel's rows,
 * one per episode, each built by CreateRow with CreateRowLabel for every text column. SetMainForm
 * must run before any show name is clicked, because the click handler uses the host and engine it
 * stores. The host is reached only through reflection by member name, so the names "engine",
 * "ShowClass" and "GoToPage" must exist on it at run time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MIBETRA
{
    /// <summary>
    /// One day of listings: the date, then a row per episode with its picture, show, episode,
    /// air time and network. A click on a show name opens that show's page.
    /// </summary>
    public class ListingsInnerControl : UserControl
    {
        /// <summary>
        /// Typed as object, so every access to the host goes through ReflectionEdit by name.
        /// </summary>
        object mainForm;
        PelbeRix.Engine engine;

        private System.ComponentModel.IContainer components;
        private Label label1;
        public Label label2;
        public FlowLayoutPanel flowLayoutPanel1;

        public ListingsInnerControl()
        {
            InitializeComponent();
        }

        public void SetMainForm(object mainform)
        {
            mainForm = mainform;
            // The engine is read once here; a later replacement of the host's field is not seen by
            // this control.
            engine = (PelbeRix.Engine)PelbeRix.ReflectionEdit.GetFieldValue(mainForm, "engine");
        }

        /// <summary>
        /// Also called from the listings worker, so the panel is changed through InvokeResources.
        /// </summary>
        public void UpdateInfo(PelbeRix.ListingsDay day)
        {
            PelbeRix.InvokeResources.ChangeControlText(label1, day.Date.ToLongDateString());
            // Clearing first makes repeated calls replace the rows instead of appending to them.
            PelbeRix.InvokeResources.ClearControlsInControl(flowLayoutPanel1);
            for (int i = 0; i < day.listingEpisodes.Count; i++)
            {
                PelbeRix.InvokeResources.AddControlToControl(flowLayoutPanel1, CreateRow(day.listingEpisodes[i]));
            }
        }

        private Panel CreateRow(PelbeRix.ListingsEpisode episode)
        {
            Panel row = new Panel();
            // Width is taken from the panel when the row is made, so a 720-pixel panel gives
            // 695-pixel rows that do not follow later resizes.
            row.Size = new Size(flowLayoutPanel1.Width - 25, 44);
            row.Margin = new Padding(0, 0, 0, 2);
            row.BackColor = Color.FromArgb(27, 27, 27);

            PictureBox picture = new PictureBox();
            picture.Location = new Point(2, 2);
            picture.Size = new Size(53, 40);
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            // With both images null, a pending or failed load shows only the row's dark
            // background.
            picture.ErrorImage = null;
            picture.InitialImage = null;
            picture.ImageLocation = episode.PicURL;
            row.Controls.Add(picture);

            // Columns start at x 65, 330, 415 and 510 with widths 260, 80, 90 and 160, ending at
            // 325, 410, 505 and 670 and leaving 5-pixel gaps.
            Label showLabel = CreateRowLabel(episode.ShowName, 65, 260);
            showLabel.Cursor = Cursors.Hand;
            // The link rides in Tag so one shared handler can tell which show was clicked.
            showLabel.Tag = episode.ShowLink;
            showLabel.Click += new EventHandler(ShowLabel_Click);
            row.Controls.Add(showLabel);
            row.Controls.Add(CreateRowLabel(episode.Episode, 330, 80));
            row.Controls.Add(CreateRowLabel(episode.Airs.ToShortTimeString(), 415, 90));
            row.Controls.Add(CreateRowLabel(episode.Network, 510, 160));
            return row;
        }

        private Label CreateRowLabel(string text, int x, int width)
        {
            Label label = new Label();
            label.AutoEllipsis = true;
            label.Font = new Font("Calibri", 14.4F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            label.ForeColor = Color.Silver;
            label.Location = new Point(x, 0);
            label.Size = new Size(width, 44);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        private void ShowLabel_Click(object sender, EventArgs e)
        {
            PelbeRix.Show show = engine.GetShowByLink((string)((Label)sender).Tag);
            // A show with an empty name is ignored, so the click does nothing.
            if (show.Name != "")
            {
                // ShowClass is set before GoToPage so the info page can read the chosen show.
                PelbeRix.ReflectionEdit.SetFieldValue(mainForm, "ShowClass", show);
                PelbeRix.ReflectionEdit.LoadMethod(mainForm, "GoToPage", new object[] { "TV Show Info" });
            }
        }

        #region Component Designer generated code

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Calibri", 17.6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(720, 30);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Font = new System.Drawing.Font("Calibri", 12.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(0, 275);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(720, 45);
            this.label2.TabIndex = 2;
            this.label2.Text = "Timezone: GMT";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 30);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(720, 245);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // ListingsInnerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ListingsInnerControl";
            this.Size = new System.Drawing.Size(720, 320);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
