namespace SetPC
{
    partial class GeneralSettingsControl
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
            this.MinimizeToTrayCheckBox = new System.Windows.Forms.CheckBox();
            this.StartMinimizedCheckBox = new System.Windows.Forms.CheckBox();
            this.NotifyNewSeriesCheckBox = new System.Windows.Forms.CheckBox();
            this.NotifyDownloadedCheckBox = new System.Windows.Forms.CheckBox();
            this.EnableAnimationCheckBox = new System.Windows.Forms.CheckBox();
            this.CopyrightWarningCheckBox = new System.Windows.Forms.CheckBox();
            this.UseDefaultBittorrentCheckBox = new System.Windows.Forms.CheckBox();
            this.AutoStartDefaultBittorrentCheckBox = new System.Windows.Forms.CheckBox();
            this.IconColorLabel = new System.Windows.Forms.Label();
            this.IconColorComboBox = new System.Windows.Forms.ComboBox();
            this.SaveLabel = new CALMENO.TriggerLabel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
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
            this.TitleLabel.Text = "General Settings";
            // 
            // MinimizeToTrayCheckBox
            // 
            this.MinimizeToTrayCheckBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.MinimizeToTrayCheckBox.ForeColor = System.Drawing.Color.White;
            this.MinimizeToTrayCheckBox.Location = new System.Drawing.Point(25, 55);
            this.MinimizeToTrayCheckBox.Name = "MinimizeToTrayCheckBox";
            this.MinimizeToTrayCheckBox.Size = new System.Drawing.Size(520, 24);
            this.MinimizeToTrayCheckBox.TabIndex = 1;
            this.MinimizeToTrayCheckBox.Text = "Minimize to the tray";
            // 
            // StartMinimizedCheckBox
            // 
            this.StartMinimizedCheckBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.StartMinimizedCheckBox.ForeColor = System.Drawing.Color.White;
            this.StartMinimizedCheckBox.Location = new System.Drawing.Point(25, 83);
            this.StartMinimizedCheckBox.Name = "StartMinimizedCheckBox";
            this.StartMinimizedCheckBox.Size = new System.Drawing.Size(520, 24);
            this.StartMinimizedCheckBox.TabIndex = 2;
            this.StartMinimizedCheckBox.Text = "Start minimized";
            // 
            // NotifyNewSeriesCheckBox
            // 
            this.NotifyNewSeriesCheckBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NotifyNewSeriesCheckBox.ForeColor = System.Drawing.Color.White;
            this.NotifyNewSeriesCheckBox.Location = new System.Drawing.Point(25, 111);
            this.NotifyNewSeriesCheckBox.Name = "NotifyNewSeriesCheckBox";
            this.NotifyNewSeriesCheckBox.Size = new System.Drawing.Size(520, 24);
            this.NotifyNewSeriesCheckBox.TabIndex = 3;
            this.NotifyNewSeriesCheckBox.Text = "Notify me when new series are found";
            // 
            // NotifyDownloadedCheckBox
            // 
            this.NotifyDownloadedCheckBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NotifyDownloadedCheckBox.ForeColor = System.Drawing.Color.White;
            this.NotifyDownloadedCheckBox.Location = new System.Drawing.Point(25, 139);
            this.NotifyDownloadedCheckBox.Name = "NotifyDownloadedCheckBox";
            this.NotifyDownloadedCheckBox.Size = new System.Drawing.Size(520, 24);
            this.NotifyDownloadedCheckBox.TabIndex = 4;
            this.NotifyDownloadedCheckBox.Text = "Notify me when a download finishes";
            // 
            // EnableAnimationCheckBox
            // 
            this.EnableAnimationCheckBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.EnableAnimationCheckBox.ForeColor = System.Drawing.Color.White;
            this.EnableAnimationCheckBox.Location = new System.Drawing.Point(25, 167);
            this.EnableAnimationCheckBox.Name = "EnableAnimationCheckBox";
            this.EnableAnimationCheckBox.Size = new System.Drawing.Size(520, 24);
            this.EnableAnimationCheckBox.TabIndex = 5;
            this.EnableAnimationCheckBox.Text = "Enable animations";
            // 
            // CopyrightWarningCheckBox
            // 
            this.CopyrightWarningCheckBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.CopyrightWarningCheckBox.ForeColor = System.Drawing.Color.White;
            this.CopyrightWarningCheckBox.Location = new System.Drawing.Point(25, 195);
            this.CopyrightWarningCheckBox.Name = "CopyrightWarningCheckBox";
            this.CopyrightWarningCheckBox.Size = new System.Drawing.Size(520, 24);
            this.CopyrightWarningCheckBox.TabIndex = 6;
            this.CopyrightWarningCheckBox.Text = "Show the copyright warning before a download";
            // 
            // UseDefaultBittorrentCheckBox
            // 
            this.UseDefaultBittorrentCheckBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.UseDefaultBittorrentCheckBox.ForeColor = System.Drawing.Color.White;
            this.UseDefaultBittorrentCheckBox.Location = new System.Drawing.Point(25, 223);
            this.UseDefaultBittorrentCheckBox.Name = "UseDefaultBittorrentCheckBox";
            this.UseDefaultBittorrentCheckBox.Size = new System.Drawing.Size(520, 24);
            this.UseDefaultBittorrentCheckBox.TabIndex = 7;
            this.UseDefaultBittorrentCheckBox.Text = "Use my default BitTorrent client instead of the built-in downloader";
            this.UseDefaultBittorrentCheckBox.CheckedChanged += new System.EventHandler(this.UseDefaultBittorrentCheckBox_CheckedChanged);
            // 
            // AutoStartDefaultBittorrentCheckBox
            // 
            this.AutoStartDefaultBittorrentCheckBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.AutoStartDefaultBittorrentCheckBox.ForeColor = System.Drawing.Color.White;
            this.AutoStartDefaultBittorrentCheckBox.Location = new System.Drawing.Point(40, 251);
            this.AutoStartDefaultBittorrentCheckBox.Name = "AutoStartDefaultBittorrentCheckBox";
            this.AutoStartDefaultBittorrentCheckBox.Size = new System.Drawing.Size(520, 24);
            this.AutoStartDefaultBittorrentCheckBox.TabIndex = 8;
            this.AutoStartDefaultBittorrentCheckBox.Text = "Open each torrent in the default BitTorrent client";
            // 
            // IconColorLabel
            // 
            this.IconColorLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.IconColorLabel.ForeColor = System.Drawing.Color.Silver;
            this.IconColorLabel.Location = new System.Drawing.Point(25, 290);
            this.IconColorLabel.Name = "IconColorLabel";
            this.IconColorLabel.Size = new System.Drawing.Size(170, 24);
            this.IconColorLabel.TabIndex = 9;
            this.IconColorLabel.Text = "Tray icon colour:";
            // 
            // IconColorComboBox
            // 
            this.IconColorComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.IconColorComboBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.IconColorComboBox.ForeColor = System.Drawing.Color.White;
            this.IconColorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IconColorComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IconColorComboBox.Items.AddRange(new object[] {
            "Blue",
            "Black",
            "Gray",
            "White"});
            this.IconColorComboBox.Location = new System.Drawing.Point(200, 288);
            this.IconColorComboBox.Name = "IconColorComboBox";
            this.IconColorComboBox.Size = new System.Drawing.Size(120, 24);
            this.IconColorComboBox.TabIndex = 10;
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
            this.SaveLabel.Location = new System.Drawing.Point(25, 335);
            this.SaveLabel.Name = "SaveLabel";
            this.SaveLabel.Size = new System.Drawing.Size(90, 23);
            this.SaveLabel.TabIndex = 11;
            this.SaveLabel.Text = "Save";
            this.SaveLabel.Click += new System.EventHandler(this.SaveLabel_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // GeneralSettingsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.MinimizeToTrayCheckBox);
            this.Controls.Add(this.StartMinimizedCheckBox);
            this.Controls.Add(this.NotifyNewSeriesCheckBox);
            this.Controls.Add(this.NotifyDownloadedCheckBox);
            this.Controls.Add(this.EnableAnimationCheckBox);
            this.Controls.Add(this.CopyrightWarningCheckBox);
            this.Controls.Add(this.UseDefaultBittorrentCheckBox);
            this.Controls.Add(this.AutoStartDefaultBittorrentCheckBox);
            this.Controls.Add(this.IconColorLabel);
            this.Controls.Add(this.IconColorComboBox);
            this.Controls.Add(this.SaveLabel);
            this.Name = "GeneralSettingsControl";
            this.Size = new System.Drawing.Size(600, 460);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.CheckBox MinimizeToTrayCheckBox;
        private System.Windows.Forms.CheckBox StartMinimizedCheckBox;
        private System.Windows.Forms.CheckBox NotifyNewSeriesCheckBox;
        private System.Windows.Forms.CheckBox NotifyDownloadedCheckBox;
        private System.Windows.Forms.CheckBox EnableAnimationCheckBox;
        private System.Windows.Forms.CheckBox CopyrightWarningCheckBox;
        private System.Windows.Forms.CheckBox UseDefaultBittorrentCheckBox;
        private System.Windows.Forms.CheckBox AutoStartDefaultBittorrentCheckBox;
        private System.Windows.Forms.Label IconColorLabel;
        private System.Windows.Forms.ComboBox IconColorComboBox;
        private CALMENO.TriggerLabel SaveLabel;
        public System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
