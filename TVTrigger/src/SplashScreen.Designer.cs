namespace TVTrigger
{
    partial class SplashScreen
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tvTriggerProgressBar1 = new CALMENO.TVTriggerProgressBar();
            this.StatusLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::TVTrigger.Properties.Resources.Splash11;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(450, 250);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // tvTriggerProgressBar1
            // 
            this.tvTriggerProgressBar1.Location = new System.Drawing.Point(12, 262);
            this.tvTriggerProgressBar1.Name = "tvTriggerProgressBar1";
            this.tvTriggerProgressBar1.Size = new System.Drawing.Size(426, 10);
            this.tvTriggerProgressBar1.TabIndex = 1;
            // 
            // StatusLabel
            // 
            this.StatusLabel.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.StatusLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.StatusLabel.Location = new System.Drawing.Point(12, 276);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(426, 18);
            this.StatusLabel.TabIndex = 2;
            this.StatusLabel.Text = "Loading TV Shows...";
            // 
            // SplashScreen
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.ClientSize = new System.Drawing.Size(450, 300);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.tvTriggerProgressBar1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TVTrigger";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        public CALMENO.TVTriggerProgressBar tvTriggerProgressBar1;
        private System.Windows.Forms.Label StatusLabel;
    }
}
