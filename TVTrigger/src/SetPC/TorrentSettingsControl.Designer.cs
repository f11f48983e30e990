namespace SetPC
{
    partial class TorrentSettingsControl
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
            this.DownloadDirLabel = new System.Windows.Forms.Label();
            this.DownloadDirTextBox = new System.Windows.Forms.TextBox();
            this.BrowseDownloadDirLabel = new CALMENO.TriggerLabel();
            this.TorrentDirLabel = new System.Windows.Forms.Label();
            this.TorrentDirTextBox = new System.Windows.Forms.TextBox();
            this.BrowseTorrentDirLabel = new CALMENO.TriggerLabel();
            this.DownSpeedLabel = new System.Windows.Forms.Label();
            this.DownSpeedNumeric = new System.Windows.Forms.NumericUpDown();
            this.UpSpeedLabel = new System.Windows.Forms.Label();
            this.UpSpeedNumeric = new System.Windows.Forms.NumericUpDown();
            this.ConnectionsLabel = new System.Windows.Forms.Label();
            this.ConnectionsNumeric = new System.Windows.Forms.NumericUpDown();
            this.ConnsPerTorrentLabel = new System.Windows.Forms.Label();
            this.ConnsPerTorrentNumeric = new System.Windows.Forms.NumericUpDown();
            this.PortLabel = new System.Windows.Forms.Label();
            this.PortNumeric = new System.Windows.Forms.NumericUpDown();
            this.TorrentInfoDialogCheckBox = new System.Windows.Forms.CheckBox();
            this.SaveLabel = new CALMENO.TriggerLabel();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.DownSpeedNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpSpeedNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionsNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnsPerTorrentNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PortNumeric)).BeginInit();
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
            this.TitleLabel.Text = "Torrent Settings";
            // 
            // DownloadDirLabel
            // 
            this.DownloadDirLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DownloadDirLabel.ForeColor = System.Drawing.Color.Silver;
            this.DownloadDirLabel.Location = new System.Drawing.Point(25, 55);
            this.DownloadDirLabel.Name = "DownloadDirLabel";
            this.DownloadDirLabel.Size = new System.Drawing.Size(300, 22);
            this.DownloadDirLabel.TabIndex = 1;
            this.DownloadDirLabel.Text = "Download directory:";
            // 
            // DownloadDirTextBox
            // 
            this.DownloadDirTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.DownloadDirTextBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DownloadDirTextBox.ForeColor = System.Drawing.Color.White;
            this.DownloadDirTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DownloadDirTextBox.Location = new System.Drawing.Point(25, 78);
            this.DownloadDirTextBox.Name = "DownloadDirTextBox";
            this.DownloadDirTextBox.Size = new System.Drawing.Size(420, 22);
            this.DownloadDirTextBox.TabIndex = 2;
            // 
            // BrowseDownloadDirLabel
            // 
            this.BrowseDownloadDirLabel.BackColor = System.Drawing.Color.Transparent;
            this.BrowseDownloadDirLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BrowseDownloadDirLabel.CurveDirection = CALMENO.Curve.Both;
            this.BrowseDownloadDirLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.BrowseDownloadDirLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.BrowseDownloadDirLabel.Image = global::IXVIVAN.Properties.Resources.TriggerButton_100x30;
            this.BrowseDownloadDirLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BrowseDownloadDirLabel.Location = new System.Drawing.Point(455, 77);
            this.BrowseDownloadDirLabel.Name = "BrowseDownloadDirLabel";
            this.BrowseDownloadDirLabel.Size = new System.Drawing.Size(90, 23);
            this.BrowseDownloadDirLabel.TabIndex = 3;
            this.BrowseDownloadDirLabel.Text = "Browse";
            this.BrowseDownloadDirLabel.Click += new System.EventHandler(this.BrowseLabel_Click);
            // 
            // TorrentDirLabel
            // 
            this.TorrentDirLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TorrentDirLabel.ForeColor = System.Drawing.Color.Silver;
            this.TorrentDirLabel.Location = new System.Drawing.Point(25, 108);
            this.TorrentDirLabel.Name = "TorrentDirLabel";
            this.TorrentDirLabel.Size = new System.Drawing.Size(300, 22);
            this.TorrentDirLabel.TabIndex = 4;
            this.TorrentDirLabel.Text = "Torrent files directory:";
            // 
            // TorrentDirTextBox
            // 
            this.TorrentDirTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.TorrentDirTextBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TorrentDirTextBox.ForeColor = System.Drawing.Color.White;
            this.TorrentDirTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TorrentDirTextBox.Location = new System.Drawing.Point(25, 131);
            this.TorrentDirTextBox.Name = "TorrentDirTextBox";
            this.TorrentDirTextBox.Size = new System.Drawing.Size(420, 22);
            this.TorrentDirTextBox.TabIndex = 5;
            // 
            // BrowseTorrentDirLabel
            // 
            this.BrowseTorrentDirLabel.BackColor = System.Drawing.Color.Transparent;
            this.BrowseTorrentDirLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BrowseTorrentDirLabel.CurveDirection = CALMENO.Curve.Both;
            this.BrowseTorrentDirLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.BrowseTorrentDirLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.BrowseTorrentDirLabel.Image = global::IXVIVAN.Properties.Resources.TriggerButton_100x30;
            this.BrowseTorrentDirLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BrowseTorrentDirLabel.Location = new System.Drawing.Point(455, 130);
            this.BrowseTorrentDirLabel.Name = "BrowseTorrentDirLabel";
            this.BrowseTorrentDirLabel.Size = new System.Drawing.Size(90, 23);
            this.BrowseTorrentDirLabel.TabIndex = 6;
            this.BrowseTorrentDirLabel.Text = "Browse";
            this.BrowseTorrentDirLabel.Click += new System.EventHandler(this.BrowseLabel_Click);
            // 
            // DownSpeedLabel
            // 
            this.DownSpeedLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DownSpeedLabel.ForeColor = System.Drawing.Color.Silver;
            this.DownSpeedLabel.Location = new System.Drawing.Point(25, 170);
            this.DownSpeedLabel.Name = "DownSpeedLabel";
            this.DownSpeedLabel.Size = new System.Drawing.Size(330, 24);
            this.DownSpeedLabel.TabIndex = 7;
            this.DownSpeedLabel.Text = "Maximum download speed (KB/s, 0 = unlimited):";
            // 
            // DownSpeedNumeric
            // 
            this.DownSpeedNumeric.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.DownSpeedNumeric.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DownSpeedNumeric.ForeColor = System.Drawing.Color.White;
            this.DownSpeedNumeric.Maximum = new decimal(new int[] {100000, 0, 0, 0});
            this.DownSpeedNumeric.Location = new System.Drawing.Point(360, 168);
            this.DownSpeedNumeric.Name = "DownSpeedNumeric";
            this.DownSpeedNumeric.Size = new System.Drawing.Size(90, 24);
            this.DownSpeedNumeric.TabIndex = 8;
            // 
            // UpSpeedLabel
            // 
            this.UpSpeedLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.UpSpeedLabel.ForeColor = System.Drawing.Color.Silver;
            this.UpSpeedLabel.Location = new System.Drawing.Point(25, 200);
            this.UpSpeedLabel.Name = "UpSpeedLabel";
            this.UpSpeedLabel.Size = new System.Drawing.Size(330, 24);
            this.UpSpeedLabel.TabIndex = 9;
            this.UpSpeedLabel.Text = "Maximum upload speed (KB/s, 0 = unlimited):";
            // 
            // UpSpeedNumeric
            // 
            this.UpSpeedNumeric.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.UpSpeedNumeric.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.UpSpeedNumeric.ForeColor = System.Drawing.Color.White;
            this.UpSpeedNumeric.Maximum = new decimal(new int[] {100000, 0, 0, 0});
            this.UpSpeedNumeric.Location = new System.Drawing.Point(360, 198);
            this.UpSpeedNumeric.Name = "UpSpeedNumeric";
            this.UpSpeedNumeric.Size = new System.Drawing.Size(90, 24);
            this.UpSpeedNumeric.TabIndex = 10;
            // 
            // ConnectionsLabel
            // 
            this.ConnectionsLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ConnectionsLabel.ForeColor = System.Drawing.Color.Silver;
            this.ConnectionsLabel.Location = new System.Drawing.Point(25, 230);
            this.ConnectionsLabel.Name = "ConnectionsLabel";
            this.ConnectionsLabel.Size = new System.Drawing.Size(330, 24);
            this.ConnectionsLabel.TabIndex = 11;
            this.ConnectionsLabel.Text = "Maximum connections:";
            // 
            // ConnectionsNumeric
            // 
            this.ConnectionsNumeric.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.ConnectionsNumeric.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ConnectionsNumeric.ForeColor = System.Drawing.Color.White;
            this.ConnectionsNumeric.Maximum = new decimal(new int[] {10000, 0, 0, 0});
            this.ConnectionsNumeric.Location = new System.Drawing.Point(360, 228);
            this.ConnectionsNumeric.Name = "ConnectionsNumeric";
            this.ConnectionsNumeric.Size = new System.Drawing.Size(90, 24);
            this.ConnectionsNumeric.TabIndex = 12;
            // 
            // ConnsPerTorrentLabel
            // 
            this.ConnsPerTorrentLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ConnsPerTorrentLabel.ForeColor = System.Drawing.Color.Silver;
            this.ConnsPerTorrentLabel.Location = new System.Drawing.Point(25, 260);
            this.ConnsPerTorrentLabel.Name = "ConnsPerTorrentLabel";
            this.ConnsPerTorrentLabel.Size = new System.Drawing.Size(330, 24);
            this.ConnsPerTorrentLabel.TabIndex = 13;
            this.ConnsPerTorrentLabel.Text = "Maximum connections per torrent:";
            // 
            // ConnsPerTorrentNumeric
            // 
            this.ConnsPerTorrentNumeric.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.ConnsPerTorrentNumeric.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ConnsPerTorrentNumeric.ForeColor = System.Drawing.Color.White;
            this.ConnsPerTorrentNumeric.Maximum = new decimal(new int[] {10000, 0, 0, 0});
            this.ConnsPerTorrentNumeric.Location = new System.Drawing.Point(360, 258);
            this.ConnsPerTorrentNumeric.Name = "ConnsPerTorrentNumeric";
            this.ConnsPerTorrentNumeric.Size = new System.Drawing.Size(90, 24);
            this.ConnsPerTorrentNumeric.TabIndex = 14;
            // 
            // PortLabel
            // 
            this.PortLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.PortLabel.ForeColor = System.Drawing.Color.Silver;
            this.PortLabel.Location = new System.Drawing.Point(25, 290);
            this.PortLabel.Name = "PortLabel";
            this.PortLabel.Size = new System.Drawing.Size(330, 24);
            this.PortLabel.TabIndex = 15;
            this.PortLabel.Text = "Listen port:";
            // 
            // PortNumeric
            // 
            this.PortNumeric.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.PortNumeric.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.PortNumeric.ForeColor = System.Drawing.Color.White;
            this.PortNumeric.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.PortNumeric.Location = new System.Drawing.Point(360, 288);
            this.PortNumeric.Name = "PortNumeric";
            this.PortNumeric.Size = new System.Drawing.Size(90, 24);
            this.PortNumeric.TabIndex = 16;
            // 
            // TorrentInfoDialogCheckBox
            // 
            this.TorrentInfoDialogCheckBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TorrentInfoDialogCheckBox.ForeColor = System.Drawing.Color.White;
            this.TorrentInfoDialogCheckBox.Location = new System.Drawing.Point(25, 325);
            this.TorrentInfoDialogCheckBox.Name = "TorrentInfoDialogCheckBox";
            this.TorrentInfoDialogCheckBox.Size = new System.Drawing.Size(520, 24);
            this.TorrentInfoDialogCheckBox.TabIndex = 17;
            this.TorrentInfoDialogCheckBox.Text = "Show a torrent's files before it is added";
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
            this.SaveLabel.Location = new System.Drawing.Point(25, 365);
            this.SaveLabel.Name = "SaveLabel";
            this.SaveLabel.Size = new System.Drawing.Size(90, 23);
            this.SaveLabel.TabIndex = 18;
            this.SaveLabel.Text = "Save";
            this.SaveLabel.Click += new System.EventHandler(this.SaveLabel_Click);
            // 
            // TorrentSettingsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.DownloadDirLabel);
            this.Controls.Add(this.DownloadDirTextBox);
            this.Controls.Add(this.BrowseDownloadDirLabel);
            this.Controls.Add(this.TorrentDirLabel);
            this.Controls.Add(this.TorrentDirTextBox);
            this.Controls.Add(this.BrowseTorrentDirLabel);
            this.Controls.Add(this.DownSpeedLabel);
            this.Controls.Add(this.DownSpeedNumeric);
            this.Controls.Add(this.UpSpeedLabel);
            this.Controls.Add(this.UpSpeedNumeric);
            this.Controls.Add(this.ConnectionsLabel);
            this.Controls.Add(this.ConnectionsNumeric);
            this.Controls.Add(this.ConnsPerTorrentLabel);
            this.Controls.Add(this.ConnsPerTorrentNumeric);
            this.Controls.Add(this.PortLabel);
            this.Controls.Add(this.PortNumeric);
            this.Controls.Add(this.TorrentInfoDialogCheckBox);
            this.Controls.Add(this.SaveLabel);
            this.Name = "TorrentSettingsControl";
            this.Size = new System.Drawing.Size(600, 460);
            ((System.ComponentModel.ISupportInitialize)(this.DownSpeedNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpSpeedNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionsNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnsPerTorrentNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PortNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Label DownloadDirLabel;
        private System.Windows.Forms.TextBox DownloadDirTextBox;
        private CALMENO.TriggerLabel BrowseDownloadDirLabel;
        private System.Windows.Forms.Label TorrentDirLabel;
        private System.Windows.Forms.TextBox TorrentDirTextBox;
        private CALMENO.TriggerLabel BrowseTorrentDirLabel;
        private System.Windows.Forms.Label DownSpeedLabel;
        private System.Windows.Forms.NumericUpDown DownSpeedNumeric;
        private System.Windows.Forms.Label UpSpeedLabel;
        private System.Windows.Forms.NumericUpDown UpSpeedNumeric;
        private System.Windows.Forms.Label ConnectionsLabel;
        private System.Windows.Forms.NumericUpDown ConnectionsNumeric;
        private System.Windows.Forms.Label ConnsPerTorrentLabel;
        private System.Windows.Forms.NumericUpDown ConnsPerTorrentNumeric;
        private System.Windows.Forms.Label PortLabel;
        private System.Windows.Forms.NumericUpDown PortNumeric;
        private System.Windows.Forms.CheckBox TorrentInfoDialogCheckBox;
        private CALMENO.TriggerLabel SaveLabel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
