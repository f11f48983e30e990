namespace SetPC
{
    partial class FavoritesSettingsControl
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
            this.ShowsLabel = new System.Windows.Forms.Label();
            this.ShowsComboBox = new System.Windows.Forms.ComboBox();
            this.MonitoredCheckBox = new System.Windows.Forms.CheckBox();
            this.DefaultDirCheckBox = new System.Windows.Forms.CheckBox();
            this.DownDirTextBox = new System.Windows.Forms.TextBox();
            this.BrowseDownDirLabel = new CALMENO.TriggerLabel();
            this.MinSizeLabel = new System.Windows.Forms.Label();
            this.MinSizeNumeric = new System.Windows.Forms.NumericUpDown();
            this.MaxSizeLabel = new System.Windows.Forms.Label();
            this.MaxSizeNumeric = new System.Windows.Forms.NumericUpDown();
            this.TorrentFoundLabel = new System.Windows.Forms.Label();
            this.TorrentFoundComboBox = new System.Windows.Forms.ComboBox();
            this.ShowDirCheckBox = new System.Windows.Forms.CheckBox();
            this.ShowDirTextBox = new System.Windows.Forms.TextBox();
            this.BrowseShowDirLabel = new CALMENO.TriggerLabel();
            this.DoubleClickLabel = new System.Windows.Forms.Label();
            this.DoubleClickComboBox = new System.Windows.Forms.ComboBox();
            this.DefaultPictureCheckBox = new System.Windows.Forms.CheckBox();
            this.PicturePathTextBox = new System.Windows.Forms.TextBox();
            this.BrowsePictureLabel = new CALMENO.TriggerLabel();
            this.FavoritesWizardCheckBox = new System.Windows.Forms.CheckBox();
            this.SaveLabel = new CALMENO.TriggerLabel();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.MinSizeNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxSizeNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.Font = new System.Drawing.Font("Calibri", 21.44F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.TitleLabel.Location = new System.Drawing.Point(20, 10);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(400, 35);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.Text = "Favorites Settings";
            // 
            // ShowsLabel
            // 
            this.ShowsLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ShowsLabel.ForeColor = System.Drawing.Color.Silver;
            this.ShowsLabel.Location = new System.Drawing.Point(25, 57);
            this.ShowsLabel.Name = "ShowsLabel";
            this.ShowsLabel.Size = new System.Drawing.Size(100, 24);
            this.ShowsLabel.TabIndex = 1;
            this.ShowsLabel.Text = "Show:";
            // 
            // ShowsComboBox
            // 
            this.ShowsComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.ShowsComboBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ShowsComboBox.ForeColor = System.Drawing.Color.White;
            this.ShowsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ShowsComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ShowsComboBox.Location = new System.Drawing.Point(130, 55);
            this.ShowsComboBox.Name = "ShowsComboBox";
            this.ShowsComboBox.Size = new System.Drawing.Size(300, 24);
            this.ShowsComboBox.TabIndex = 2;
            this.ShowsComboBox.SelectedIndexChanged += new System.EventHandler(this.ShowsComboBox_SelectedIndexChanged);
            // 
            // MonitoredCheckBox
            // 
            this.MonitoredCheckBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.MonitoredCheckBox.ForeColor = System.Drawing.Color.White;
            this.MonitoredCheckBox.Location = new System.Drawing.Point(25, 90);
            this.MonitoredCheckBox.Name = "MonitoredCheckBox";
            this.MonitoredCheckBox.Size = new System.Drawing.Size(520, 24);
            this.MonitoredCheckBox.TabIndex = 3;
            this.MonitoredCheckBox.Text = "Monitor this show (look for torrents of its new episodes)";
            // 
            // DefaultDirCheckBox
            // 
            this.DefaultDirCheckBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DefaultDirCheckBox.ForeColor = System.Drawing.Color.White;
            this.DefaultDirCheckBox.Location = new System.Drawing.Point(25, 118);
            this.DefaultDirCheckBox.Name = "DefaultDirCheckBox";
            this.DefaultDirCheckBox.Size = new System.Drawing.Size(520, 24);
            this.DefaultDirCheckBox.TabIndex = 4;
            this.DefaultDirCheckBox.Text = "Download into the default download directory";
            // 
            // DownDirTextBox
            // 
            this.DownDirTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.DownDirTextBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DownDirTextBox.ForeColor = System.Drawing.Color.White;
            this.DownDirTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DownDirTextBox.Location = new System.Drawing.Point(45, 145);
            this.DownDirTextBox.Name = "DownDirTextBox";
            this.DownDirTextBox.Size = new System.Drawing.Size(400, 22);
            this.DownDirTextBox.TabIndex = 5;
            // 
            // BrowseDownDirLabel
            // 
            this.BrowseDownDirLabel.BackColor = System.Drawing.Color.Transparent;
            this.BrowseDownDirLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BrowseDownDirLabel.CurveDirection = CALMENO.Curve.Both;
            this.BrowseDownDirLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.BrowseDownDirLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.BrowseDownDirLabel.Image = global::IXVIVAN.Properties.Resources.TriggerButton_100x30;
            this.BrowseDownDirLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BrowseDownDirLabel.Location = new System.Drawing.Point(455, 144);
            this.BrowseDownDirLabel.Name = "BrowseDownDirLabel";
            this.BrowseDownDirLabel.Size = new System.Drawing.Size(90, 23);
            this.BrowseDownDirLabel.TabIndex = 6;
            this.BrowseDownDirLabel.Text = "Browse";
            this.BrowseDownDirLabel.Click += new System.EventHandler(this.BrowseLabel_Click);
            // 
            // MinSizeLabel
            // 
            this.MinSizeLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.MinSizeLabel.ForeColor = System.Drawing.Color.Silver;
            this.MinSizeLabel.Location = new System.Drawing.Point(25, 180);
            this.MinSizeLabel.Name = "MinSizeLabel";
            this.MinSizeLabel.Size = new System.Drawing.Size(220, 24);
            this.MinSizeLabel.TabIndex = 7;
            this.MinSizeLabel.Text = "Minimum file size (MB):";
            // 
            // MinSizeNumeric
            // 
            this.MinSizeNumeric.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.MinSizeNumeric.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.MinSizeNumeric.ForeColor = System.Drawing.Color.White;
            this.MinSizeNumeric.Maximum = new decimal(new int[] {100000, 0, 0, 0});
            this.MinSizeNumeric.Location = new System.Drawing.Point(250, 178);
            this.MinSizeNumeric.Name = "MinSizeNumeric";
            this.MinSizeNumeric.Size = new System.Drawing.Size(90, 24);
            this.MinSizeNumeric.TabIndex = 8;
            // 
            // MaxSizeLabel
            // 
            this.MaxSizeLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.MaxSizeLabel.ForeColor = System.Drawing.Color.Silver;
            this.MaxSizeLabel.Location = new System.Drawing.Point(25, 210);
            this.MaxSizeLabel.Name = "MaxSizeLabel";
            this.MaxSizeLabel.Size = new System.Drawing.Size(220, 24);
            this.MaxSizeLabel.TabIndex = 9;
            this.MaxSizeLabel.Text = "Maximum file size (MB):";
            // 
            // MaxSizeNumeric
            // 
            this.MaxSizeNumeric.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.MaxSizeNumeric.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.MaxSizeNumeric.ForeColor = System.Drawing.Color.White;
            this.MaxSizeNumeric.Maximum = new decimal(new int[] {100000, 0, 0, 0});
            this.MaxSizeNumeric.Location = new System.Drawing.Point(250, 208);
            this.MaxSizeNumeric.Name = "MaxSizeNumeric";
            this.MaxSizeNumeric.Size = new System.Drawing.Size(90, 24);
            this.MaxSizeNumeric.TabIndex = 10;
            // 
            // TorrentFoundLabel
            // 
            this.TorrentFoundLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TorrentFoundLabel.ForeColor = System.Drawing.Color.Silver;
            this.TorrentFoundLabel.Location = new System.Drawing.Point(25, 242);
            this.TorrentFoundLabel.Name = "TorrentFoundLabel";
            this.TorrentFoundLabel.Size = new System.Drawing.Size(220, 24);
            this.TorrentFoundLabel.TabIndex = 11;
            this.TorrentFoundLabel.Text = "When a torrent is found:";
            // 
            // TorrentFoundComboBox
            // 
            this.TorrentFoundComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.TorrentFoundComboBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TorrentFoundComboBox.ForeColor = System.Drawing.Color.White;
            this.TorrentFoundComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TorrentFoundComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TorrentFoundComboBox.Items.AddRange(new object[] {
            "Ask me",
            "Download and notify me",
            "Just download"});
            this.TorrentFoundComboBox.Location = new System.Drawing.Point(250, 240);
            this.TorrentFoundComboBox.Name = "TorrentFoundComboBox";
            this.TorrentFoundComboBox.Size = new System.Drawing.Size(200, 24);
            this.TorrentFoundComboBox.TabIndex = 12;
            // 
            // ShowDirCheckBox
            // 
            this.ShowDirCheckBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ShowDirCheckBox.ForeColor = System.Drawing.Color.White;
            this.ShowDirCheckBox.Location = new System.Drawing.Point(25, 275);
            this.ShowDirCheckBox.Name = "ShowDirCheckBox";
            this.ShowDirCheckBox.Size = new System.Drawing.Size(520, 24);
            this.ShowDirCheckBox.TabIndex = 13;
            this.ShowDirCheckBox.Text = "Open Directory opens this folder:";
            // 
            // ShowDirTextBox
            // 
            this.ShowDirTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.ShowDirTextBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ShowDirTextBox.ForeColor = System.Drawing.Color.White;
            this.ShowDirTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ShowDirTextBox.Location = new System.Drawing.Point(45, 302);
            this.ShowDirTextBox.Name = "ShowDirTextBox";
            this.ShowDirTextBox.Size = new System.Drawing.Size(400, 22);
            this.ShowDirTextBox.TabIndex = 14;
            // 
            // BrowseShowDirLabel
            // 
            this.BrowseShowDirLabel.BackColor = System.Drawing.Color.Transparent;
            this.BrowseShowDirLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BrowseShowDirLabel.CurveDirection = CALMENO.Curve.Both;
            this.BrowseShowDirLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.BrowseShowDirLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.BrowseShowDirLabel.Image = global::IXVIVAN.Properties.Resources.TriggerButton_100x30;
            this.BrowseShowDirLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BrowseShowDirLabel.Location = new System.Drawing.Point(455, 301);
            this.BrowseShowDirLabel.Name = "BrowseShowDirLabel";
            this.BrowseShowDirLabel.Size = new System.Drawing.Size(90, 23);
            this.BrowseShowDirLabel.TabIndex = 15;
            this.BrowseShowDirLabel.Text = "Browse";
            this.BrowseShowDirLabel.Click += new System.EventHandler(this.BrowseLabel_Click);
            // 
            // DoubleClickLabel
            // 
            this.DoubleClickLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DoubleClickLabel.ForeColor = System.Drawing.Color.Silver;
            this.DoubleClickLabel.Location = new System.Drawing.Point(25, 337);
            this.DoubleClickLabel.Name = "DoubleClickLabel";
            this.DoubleClickLabel.Size = new System.Drawing.Size(220, 24);
            this.DoubleClickLabel.TabIndex = 16;
            this.DoubleClickLabel.Text = "Double-click opens:";
            // 
            // DoubleClickComboBox
            // 
            this.DoubleClickComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.DoubleClickComboBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DoubleClickComboBox.ForeColor = System.Drawing.Color.White;
            this.DoubleClickComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoubleClickComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DoubleClickComboBox.Items.AddRange(new object[] {
            "Show Info",
            "Show Directory"});
            this.DoubleClickComboBox.Location = new System.Drawing.Point(250, 335);
            this.DoubleClickComboBox.Name = "DoubleClickComboBox";
            this.DoubleClickComboBox.Size = new System.Drawing.Size(200, 24);
            this.DoubleClickComboBox.TabIndex = 17;
            // 
            // DefaultPictureCheckBox
            // 
            this.DefaultPictureCheckBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DefaultPictureCheckBox.ForeColor = System.Drawing.Color.White;
            this.DefaultPictureCheckBox.Location = new System.Drawing.Point(25, 370);
            this.DefaultPictureCheckBox.Name = "DefaultPictureCheckBox";
            this.DefaultPictureCheckBox.Size = new System.Drawing.Size(520, 24);
            this.DefaultPictureCheckBox.TabIndex = 18;
            this.DefaultPictureCheckBox.Text = "Use the show's own picture";
            // 
            // PicturePathTextBox
            // 
            this.PicturePathTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.PicturePathTextBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.PicturePathTextBox.ForeColor = System.Drawing.Color.White;
            this.PicturePathTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PicturePathTextBox.Location = new System.Drawing.Point(45, 397);
            this.PicturePathTextBox.Name = "PicturePathTextBox";
            this.PicturePathTextBox.Size = new System.Drawing.Size(400, 22);
            this.PicturePathTextBox.TabIndex = 19;
            // 
            // BrowsePictureLabel
            // 
            this.BrowsePictureLabel.BackColor = System.Drawing.Color.Transparent;
            this.BrowsePictureLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BrowsePictureLabel.CurveDirection = CALMENO.Curve.Both;
            this.BrowsePictureLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.BrowsePictureLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.BrowsePictureLabel.Image = global::IXVIVAN.Properties.Resources.TriggerButton_100x30;
            this.BrowsePictureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BrowsePictureLabel.Location = new System.Drawing.Point(455, 396);
            this.BrowsePictureLabel.Name = "BrowsePictureLabel";
            this.BrowsePictureLabel.Size = new System.Drawing.Size(90, 23);
            this.BrowsePictureLabel.TabIndex = 20;
            this.BrowsePictureLabel.Text = "Browse";
            this.BrowsePictureLabel.Click += new System.EventHandler(this.BrowseLabel_Click);
            // 
            // FavoritesWizardCheckBox
            // 
            this.FavoritesWizardCheckBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FavoritesWizardCheckBox.ForeColor = System.Drawing.Color.White;
            this.FavoritesWizardCheckBox.Location = new System.Drawing.Point(25, 435);
            this.FavoritesWizardCheckBox.Name = "FavoritesWizardCheckBox";
            this.FavoritesWizardCheckBox.Size = new System.Drawing.Size(520, 24);
            this.FavoritesWizardCheckBox.TabIndex = 21;
            this.FavoritesWizardCheckBox.Text = "Show the settings wizard when a show is added to the favorites";
            // 
            // SaveLabel
            // 
            this.SaveLabel.BackColor = System.Drawing.Color.Transparent;
            this.SaveLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SaveLabel.CurveDirection = CALMENO.Curve.Both;
            this.SaveLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SaveLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.SaveLabel.Image = global::IXVIVAN.Properties.Resources.TriggerButton_100x30;
            this.SaveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SaveLabel.Location = new System.Drawing.Point(25, 470);
            this.SaveLabel.Name = "SaveLabel";
            this.SaveLabel.Size = new System.Drawing.Size(90, 23);
            this.SaveLabel.TabIndex = 22;
            this.SaveLabel.Text = "Save";
            this.SaveLabel.Click += new System.EventHandler(this.SaveLabel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Images|*.jpg;*.jpeg;*.png;*.gif;*.bmp";
            // 
            // FavoritesSettingsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.ShowsLabel);
            this.Controls.Add(this.ShowsComboBox);
            this.Controls.Add(this.MonitoredCheckBox);
            this.Controls.Add(this.DefaultDirCheckBox);
            this.Controls.Add(this.DownDirTextBox);
            this.Controls.Add(this.BrowseDownDirLabel);
            this.Controls.Add(this.MinSizeLabel);
            this.Controls.Add(this.MinSizeNumeric);
            this.Controls.Add(this.MaxSizeLabel);
            this.Controls.Add(this.MaxSizeNumeric);
            this.Controls.Add(this.TorrentFoundLabel);
            this.Controls.Add(this.TorrentFoundComboBox);
            this.Controls.Add(this.ShowDirCheckBox);
            this.Controls.Add(this.ShowDirTextBox);
            this.Controls.Add(this.BrowseShowDirLabel);
            this.Controls.Add(this.DoubleClickLabel);
            this.Controls.Add(this.DoubleClickComboBox);
            this.Controls.Add(this.DefaultPictureCheckBox);
            this.Controls.Add(this.PicturePathTextBox);
            this.Controls.Add(this.BrowsePictureLabel);
            this.Controls.Add(this.FavoritesWizardCheckBox);
            this.Controls.Add(this.SaveLabel);
            this.Name = "FavoritesSettingsControl";
            this.Size = new System.Drawing.Size(600, 460);
            ((System.ComponentModel.ISupportInitialize)(this.MinSizeNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxSizeNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Label ShowsLabel;
        public System.Windows.Forms.ComboBox ShowsComboBox;
        private System.Windows.Forms.CheckBox MonitoredCheckBox;
        private System.Windows.Forms.CheckBox DefaultDirCheckBox;
        private System.Windows.Forms.TextBox DownDirTextBox;
        private CALMENO.TriggerLabel BrowseDownDirLabel;
        private System.Windows.Forms.Label MinSizeLabel;
        private System.Windows.Forms.NumericUpDown MinSizeNumeric;
        private System.Windows.Forms.Label MaxSizeLabel;
        private System.Windows.Forms.NumericUpDown MaxSizeNumeric;
        private System.Windows.Forms.Label TorrentFoundLabel;
        private System.Windows.Forms.ComboBox TorrentFoundComboBox;
        private System.Windows.Forms.CheckBox ShowDirCheckBox;
        private System.Windows.Forms.TextBox ShowDirTextBox;
        private CALMENO.TriggerLabel BrowseShowDirLabel;
        private System.Windows.Forms.Label DoubleClickLabel;
        private System.Windows.Forms.ComboBox DoubleClickComboBox;
        private System.Windows.Forms.CheckBox DefaultPictureCheckBox;
        private System.Windows.Forms.TextBox PicturePathTextBox;
        private CALMENO.TriggerLabel BrowsePictureLabel;
        private System.Windows.Forms.CheckBox FavoritesWizardCheckBox;
        private CALMENO.TriggerLabel SaveLabel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
