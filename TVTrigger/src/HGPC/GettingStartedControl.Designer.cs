namespace HGPC
{
    partial class GettingStartedControl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.TitleLabel = new System.Windows.Forms.Label();
            this.GuideTextBox = new System.Windows.Forms.RichTextBox();
            this.ShowAtStartCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleLabel.Font = new System.Drawing.Font("Calibri", 21.44F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.TitleLabel.Location = new System.Drawing.Point(20, 10);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(670, 40);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.Text = "Getting Started with TVTrigger";
            // 
            // GuideTextBox
            // 
            this.GuideTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.GuideTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GuideTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GuideTextBox.Font = new System.Drawing.Font("Calibri", 12.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.GuideTextBox.ForeColor = System.Drawing.Color.White;
            this.GuideTextBox.Location = new System.Drawing.Point(20, 50);
            this.GuideTextBox.Name = "GuideTextBox";
            this.GuideTextBox.ReadOnly = true;
            this.GuideTextBox.Size = new System.Drawing.Size(670, 346);
            this.GuideTextBox.TabIndex = 1;
            this.GuideTextBox.TabStop = false;
            this.GuideTextBox.Text = "1. Browse: find a show by its first letter, by name with Search, or by genre and network in the list on the left. Info opens the show\'s page: its description, cast, crew, episode list, soundtrack and similar shows.\n\n2. Favorites: the heart adds a show to your Favorite Shows. TVTrigger keeps its episode list up to date and tells you when a new episode airs tonight.\n\n3. Monitor: a monitored favourite is searched for a torrent of each new episode, which TVTrigger asks about or downloads as you choose in Settings, Favorites.\n\n4. Home: Featured Shows, the TV Listings of the coming days and the Events (new series, and your favourites airing tonight).\n\n5. Torrent Search and Downloads: search the torrent sites for any episode and follow its download.";
            // 
            // ShowAtStartCheckBox
            // 
            this.ShowAtStartCheckBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ShowAtStartCheckBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ShowAtStartCheckBox.ForeColor = System.Drawing.Color.Silver;
            this.ShowAtStartCheckBox.Location = new System.Drawing.Point(20, 396);
            this.ShowAtStartCheckBox.Name = "ShowAtStartCheckBox";
            this.ShowAtStartCheckBox.Size = new System.Drawing.Size(670, 24);
            this.ShowAtStartCheckBox.TabIndex = 2;
            this.ShowAtStartCheckBox.Text = "Show this page when TVTrigger starts";
            this.ShowAtStartCheckBox.CheckedChanged += new System.EventHandler(this.ShowAtStartCheckBox_CheckedChanged);
            // 
            // GettingStartedControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Controls.Add(this.GuideTextBox);
            this.Controls.Add(this.ShowAtStartCheckBox);
            this.Controls.Add(this.TitleLabel);
            this.Name = "GettingStartedControl";
            this.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.Size = new System.Drawing.Size(710, 430);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.RichTextBox GuideTextBox;
        private System.Windows.Forms.CheckBox ShowAtStartCheckBox;
    }
}
