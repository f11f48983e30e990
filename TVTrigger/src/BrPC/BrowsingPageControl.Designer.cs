namespace BrPC
{
    partial class BrowsingPageControl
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.alphabetPanel1 = new CALMENO.AlphabetPanel();
            this.SearchTextBox = new System.Windows.Forms.TextBox();
            this.SearchLabel = new CALMENO.TriggerLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.DesLabel = new System.Windows.Forms.Label();
            this.RatingLabel2 = new System.Windows.Forms.Label();
            this.RatingLabel = new System.Windows.Forms.Label();
            this.GenreLabel2 = new System.Windows.Forms.Label();
            this.GenreLabel = new System.Windows.Forms.Label();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.ShowPictureBox = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.FavLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.InfoLabel = new CALMENO.TriggerLabel();
            this.ResultsPanel = new CALMENO.ListViewFF();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShowPictureBox)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.alphabetPanel1);
            this.panel1.Controls.Add(this.SearchTextBox);
            this.panel1.Controls.Add(this.SearchLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 50);
            this.panel1.TabIndex = 0;
            // 
            // alphabetPanel1
            // 
            this.alphabetPanel1.Location = new System.Drawing.Point(5, 5);
            this.alphabetPanel1.Name = "alphabetPanel1";
            this.alphabetPanel1.Size = new System.Drawing.Size(528, 18);
            this.alphabetPanel1.TabIndex = 0;
            this.alphabetPanel1.Letter_Click += new System.EventHandler(this.alphabetPanel1_Letter_Click);
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.SearchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SearchTextBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SearchTextBox.ForeColor = System.Drawing.Color.White;
            this.SearchTextBox.Location = new System.Drawing.Point(8, 26);
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(200, 20);
            this.SearchTextBox.TabIndex = 1;
            this.SearchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchTextBox_KeyDown);
            // 
            // SearchLabel
            // 
            this.SearchLabel.BackColor = System.Drawing.Color.Transparent;
            this.SearchLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SearchLabel.CurveDirection = CALMENO.Curve.Both;
            this.SearchLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SearchLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.SearchLabel.Image = global::IXVIVAN.Properties.Resources.TriggerButton_100x30;
            this.SearchLabel.Location = new System.Drawing.Point(214, 25);
            this.SearchLabel.Name = "SearchLabel";
            this.SearchLabel.Size = new System.Drawing.Size(90, 23);
            this.SearchLabel.TabIndex = 2;
            this.SearchLabel.Text = "Search";
            this.SearchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SearchLabel.Click += new System.EventHandler(this.SearchLabel_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.DesLabel);
            this.panel2.Controls.Add(this.RatingLabel2);
            this.panel2.Controls.Add(this.RatingLabel);
            this.panel2.Controls.Add(this.GenreLabel2);
            this.panel2.Controls.Add(this.GenreLabel);
            this.panel2.Controls.Add(this.TitleLabel);
            this.panel2.Controls.Add(this.ShowPictureBox);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(390, 50);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.panel2.Size = new System.Drawing.Size(210, 410);
            this.panel2.TabIndex = 2;
            // 
            // DesLabel
            // 
            this.DesLabel.AutoEllipsis = true;
            this.DesLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DesLabel.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DesLabel.ForeColor = System.Drawing.Color.White;
            this.DesLabel.Location = new System.Drawing.Point(10, 242);
            this.DesLabel.Name = "DesLabel";
            this.DesLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.DesLabel.Size = new System.Drawing.Size(195, 133);
            this.DesLabel.TabIndex = 6;
            // 
            // RatingLabel2
            // 
            this.RatingLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.RatingLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RatingLabel2.ForeColor = System.Drawing.Color.White;
            this.RatingLabel2.Location = new System.Drawing.Point(10, 224);
            this.RatingLabel2.Name = "RatingLabel2";
            this.RatingLabel2.Size = new System.Drawing.Size(195, 18);
            this.RatingLabel2.TabIndex = 5;
            // 
            // RatingLabel
            // 
            this.RatingLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.RatingLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RatingLabel.ForeColor = System.Drawing.Color.Silver;
            this.RatingLabel.Location = new System.Drawing.Point(10, 206);
            this.RatingLabel.Name = "RatingLabel";
            this.RatingLabel.Size = new System.Drawing.Size(195, 18);
            this.RatingLabel.TabIndex = 4;
            this.RatingLabel.Text = "Rating:";
            // 
            // GenreLabel2
            // 
            this.GenreLabel2.AutoEllipsis = true;
            this.GenreLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.GenreLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.GenreLabel2.ForeColor = System.Drawing.Color.White;
            this.GenreLabel2.Location = new System.Drawing.Point(10, 188);
            this.GenreLabel2.Name = "GenreLabel2";
            this.GenreLabel2.Size = new System.Drawing.Size(195, 18);
            this.GenreLabel2.TabIndex = 3;
            // 
            // GenreLabel
            // 
            this.GenreLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.GenreLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.GenreLabel.ForeColor = System.Drawing.Color.Silver;
            this.GenreLabel.Location = new System.Drawing.Point(10, 170);
            this.GenreLabel.Name = "GenreLabel";
            this.GenreLabel.Size = new System.Drawing.Size(195, 18);
            this.GenreLabel.TabIndex = 2;
            this.GenreLabel.Text = "Genre:";
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoEllipsis = true;
            this.TitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleLabel.Font = new System.Drawing.Font("Calibri", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.TitleLabel.Location = new System.Drawing.Point(10, 145);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(195, 25);
            this.TitleLabel.TabIndex = 1;
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ShowPictureBox
            // 
            this.ShowPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.ShowPictureBox.ErrorImage = global::TVTrigger.Properties.Resources.NoImage_Framed;
            this.ShowPictureBox.InitialImage = null;
            this.ShowPictureBox.Location = new System.Drawing.Point(10, 5);
            this.ShowPictureBox.Name = "ShowPictureBox";
            this.ShowPictureBox.Size = new System.Drawing.Size(195, 140);
            this.ShowPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ShowPictureBox.TabIndex = 0;
            this.ShowPictureBox.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.FavLabel);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.InfoLabel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(10, 375);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(195, 30);
            this.panel3.TabIndex = 7;
            // 
            // FavLabel
            // 
            this.FavLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FavLabel.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FavLabel.ForeColor = System.Drawing.Color.White;
            this.FavLabel.Location = new System.Drawing.Point(120, 0);
            this.FavLabel.Name = "FavLabel";
            this.FavLabel.Size = new System.Drawing.Size(75, 30);
            this.FavLabel.TabIndex = 2;
            this.FavLabel.Text = "Add to Favorites";
            this.FavLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FavLabel.Click += new System.EventHandler(this.Fav_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Enabled = false;
            this.pictureBox1.Image = global::IXVIVAN.Properties.Resources.love;
            this.pictureBox1.Location = new System.Drawing.Point(95, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.Fav_Click);
            // 
            // InfoLabel
            // 
            this.InfoLabel.BackColor = System.Drawing.Color.Transparent;
            this.InfoLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.InfoLabel.CurveDirection = CALMENO.Curve.Both;
            this.InfoLabel.Enabled = false;
            this.InfoLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.InfoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.InfoLabel.Image = global::IXVIVAN.Properties.Resources.TriggerButton_100x30;
            this.InfoLabel.Location = new System.Drawing.Point(0, 3);
            this.InfoLabel.Name = "InfoLabel";
            this.InfoLabel.Size = new System.Drawing.Size(90, 23);
            this.InfoLabel.TabIndex = 0;
            this.InfoLabel.Text = "Info";
            this.InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.InfoLabel.Click += new System.EventHandler(this.InfoLabel_Click);
            // 
            // ResultsPanel
            // 
            this.ResultsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.ResultsPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ResultsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultsPanel.Font = new System.Drawing.Font("Calibri", 12.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ResultsPanel.ForeColor = System.Drawing.Color.White;
            this.ResultsPanel.LargeImageList = this.imageList1;
            this.ResultsPanel.Location = new System.Drawing.Point(0, 50);
            this.ResultsPanel.MultiSelect = false;
            this.ResultsPanel.Name = "ResultsPanel";
            this.ResultsPanel.Size = new System.Drawing.Size(390, 410);
            this.ResultsPanel.TabIndex = 1;
            this.ResultsPanel.UseCompatibleStateImageBehavior = false;
            this.ResultsPanel.SelectedIndexChanged += new System.EventHandler(this.ResultsPanel_SelectedIndexChanged);
            this.ResultsPanel.ItemActivate += new System.EventHandler(this.InfoLabel_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(70, 70);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.label2.Font = new System.Drawing.Font("Calibri", 12.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Location = new System.Drawing.Point(20, 70);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "No results found...";
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.label3.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(560, 30);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.pictureBox4.Image = global::TVTrigger.Properties.Resources.loadingBlack___Cropped1;
            this.pictureBox4.Location = new System.Drawing.Point(170, 200);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(50, 50);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 5;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Visible = false;
            // 
            // BrowsingPageControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.ResultsPanel);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "BrowsingPageControl";
            this.Size = new System.Drawing.Size(600, 460);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ShowPictureBox)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private CALMENO.AlphabetPanel alphabetPanel1;
        private System.Windows.Forms.TextBox SearchTextBox;
        private CALMENO.TriggerLabel SearchLabel;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label DesLabel;
        public System.Windows.Forms.Label RatingLabel2;
        private System.Windows.Forms.Label RatingLabel;
        public System.Windows.Forms.Label GenreLabel2;
        private System.Windows.Forms.Label GenreLabel;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.PictureBox ShowPictureBox;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label FavLabel;
        public System.Windows.Forms.PictureBox pictureBox1;
        private CALMENO.TriggerLabel InfoLabel;
        public CALMENO.ListViewFF ResultsPanel;
        public System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.PictureBox pictureBox4;
    }
}
