namespace CALMENO
{
    partial class AudioPlayer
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
            this.playLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // playLabel
            // 
            this.playLabel.BackColor = System.Drawing.Color.Transparent;
            this.playLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.playLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.playLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.playLabel.Location = new System.Drawing.Point(0, 0);
            this.playLabel.Name = "playLabel";
            this.playLabel.Size = new System.Drawing.Size(120, 63);
            this.playLabel.TabIndex = 0;
            this.playLabel.Text = "Play";
            this.playLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.playLabel.Click += new System.EventHandler(this.playLabel_Click);
            // 
            // AudioPlayer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.playLabel);
            this.Name = "AudioPlayer";
            this.Size = new System.Drawing.Size(120, 63);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label playLabel;
    }
}
