namespace HEvPC
{
    partial class EventsNewEpisodesControl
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
            this.airingTonightControl1 = new HEvPC.AiringTonightControl();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleLabel.Font = new System.Drawing.Font("Calibri", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.TitleLabel.Location = new System.Drawing.Point(0, 0);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(355, 30);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.Text = "New Episodes";
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // airingTonightControl1
            // 
            this.airingTonightControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.airingTonightControl1.Name = "airingTonightControl1";
            this.airingTonightControl1.Size = new System.Drawing.Size(355, 400);
            this.airingTonightControl1.TabIndex = 1;
            // 
            // EventsNewEpisodesControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Controls.Add(this.airingTonightControl1);
            this.Controls.Add(this.TitleLabel);
            this.Name = "EventsNewEpisodesControl";
            this.Size = new System.Drawing.Size(355, 430);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label TitleLabel;
        public HEvPC.AiringTonightControl airingTonightControl1;
    }
}
