namespace CALMENO
{
    partial class FavsItemControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.monitorPictureBox = new System.Windows.Forms.PictureBox();
            this.infoLabel = new System.Windows.Forms.Label();
            this.seasonsPanel = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitorPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(5, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 90);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoEllipsis = true;
            this.TitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.TitleLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TitleLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.TitleLabel.Location = new System.Drawing.Point(5, 100);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(120, 20);
            this.TitleLabel.TabIndex = 1;
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // monitorPictureBox
            // 
            this.monitorPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.monitorPictureBox.Image = global::IXVIVAN.Properties.Resources.ledlightgreen_50;
            this.monitorPictureBox.Location = new System.Drawing.Point(107, 7);
            this.monitorPictureBox.Name = "monitorPictureBox";
            this.monitorPictureBox.Size = new System.Drawing.Size(16, 16);
            this.monitorPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.monitorPictureBox.TabIndex = 2;
            this.monitorPictureBox.TabStop = false;
            this.monitorPictureBox.Visible = false;
            // 
            // infoLabel
            // 
            this.infoLabel.BackColor = System.Drawing.Color.Transparent;
            this.infoLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.infoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.infoLabel.Location = new System.Drawing.Point(135, 30);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(300, 70);
            this.infoLabel.TabIndex = 3;
            // 
            // seasonsPanel
            // 
            this.seasonsPanel.BackColor = System.Drawing.Color.Transparent;
            this.seasonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.seasonsPanel.Location = new System.Drawing.Point(5, 105);
            this.seasonsPanel.Name = "seasonsPanel";
            this.seasonsPanel.Size = new System.Drawing.Size(600, 0);
            this.seasonsPanel.TabIndex = 4;
            this.seasonsPanel.WrapContents = false;
            // 
            // FavsItemControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Controls.Add(this.seasonsPanel);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.monitorPictureBox);
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.pictureBox1);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "FavsItemControl";
            this.Size = new System.Drawing.Size(130, 125);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitorPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Label TitleLabel;
        public System.Windows.Forms.PictureBox monitorPictureBox;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.FlowLayoutPanel seasonsPanel;
    }
}
