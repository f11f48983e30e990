namespace TVTrigger
{
    partial class DataUpdaterForm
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
            this.TitleLabel = new System.Windows.Forms.Label();
            this.ShowsListBox = new System.Windows.Forms.ListBox();
            this.tvTriggerProgressBar1 = new CALMENO.TVTriggerProgressBar();
            this.CancelLabel = new System.Windows.Forms.Label();
            this.ProgressTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.TitleLabel.ForeColor = System.Drawing.Color.White;
            this.TitleLabel.Location = new System.Drawing.Point(12, 9);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(336, 24);
            this.TitleLabel.TabIndex = 0;
            // 
            // ShowsListBox
            // 
            this.ShowsListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.ShowsListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ShowsListBox.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.ShowsListBox.ForeColor = System.Drawing.Color.White;
            this.ShowsListBox.Location = new System.Drawing.Point(12, 40);
            this.ShowsListBox.Name = "ShowsListBox";
            this.ShowsListBox.Size = new System.Drawing.Size(336, 160);
            this.ShowsListBox.TabIndex = 1;
            // 
            // tvTriggerProgressBar1
            // 
            this.tvTriggerProgressBar1.Location = new System.Drawing.Point(12, 210);
            this.tvTriggerProgressBar1.Name = "tvTriggerProgressBar1";
            this.tvTriggerProgressBar1.Size = new System.Drawing.Size(336, 12);
            this.tvTriggerProgressBar1.TabIndex = 2;
            // 
            // CancelLabel
            // 
            this.CancelLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelLabel.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Underline);
            this.CancelLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.CancelLabel.Location = new System.Drawing.Point(268, 230);
            this.CancelLabel.Name = "CancelLabel";
            this.CancelLabel.Size = new System.Drawing.Size(80, 20);
            this.CancelLabel.TabIndex = 3;
            this.CancelLabel.Text = "Cancel";
            this.CancelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CancelLabel.Click += new System.EventHandler(this.CancelLabel_Click);
            // 
            // ProgressTimer
            // 
            this.ProgressTimer.Enabled = true;
            this.ProgressTimer.Interval = 250;
            this.ProgressTimer.Tick += new System.EventHandler(this.ProgressTimer_Tick);
            // 
            // DataUpdaterForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.ClientSize = new System.Drawing.Size(360, 260);
            this.Controls.Add(this.CancelLabel);
            this.Controls.Add(this.tvTriggerProgressBar1);
            this.Controls.Add(this.ShowsListBox);
            this.Controls.Add(this.TitleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DataUpdaterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TVTrigger - New TV Shows";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DataUpdaterForm_FormClosed);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.ListBox ShowsListBox;
        private CALMENO.TVTriggerProgressBar tvTriggerProgressBar1;
        private System.Windows.Forms.Label CancelLabel;
        private System.Windows.Forms.Timer ProgressTimer;
    }
}
