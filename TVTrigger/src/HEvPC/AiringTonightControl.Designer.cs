namespace HEvPC
{
    partial class AiringTonightControl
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
            this.TonightListView = new CALMENO.ListViewFF();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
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
            this.TitleLabel.Text = "Airing Tonight";
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TonightListView
            // 
            this.TonightListView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.TonightListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TonightListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.TonightListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TonightListView.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TonightListView.ForeColor = System.Drawing.Color.White;
            this.TonightListView.FullRowSelect = true;
            this.TonightListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.TonightListView.Location = new System.Drawing.Point(0, 30);
            this.TonightListView.MultiSelect = false;
            this.TonightListView.Name = "TonightListView";
            this.TonightListView.Size = new System.Drawing.Size(355, 400);
            this.TonightListView.TabIndex = 1;
            this.TonightListView.UseCompatibleStateImageBehavior = false;
            this.TonightListView.View = System.Windows.Forms.View.Details;
            this.TonightListView.ItemActivate += new System.EventHandler(this.TonightListView_ItemActivate);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Show";
            this.columnHeader1.Width = 130;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Episode";
            this.columnHeader2.Width = 60;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Time";
            this.columnHeader3.Width = 70;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Network";
            this.columnHeader4.Width = 80;
            // 
            // AiringTonightControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Controls.Add(this.TonightListView);
            this.Controls.Add(this.TitleLabel);
            this.Name = "AiringTonightControl";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.Size = new System.Drawing.Size(355, 430);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label TitleLabel;
        private CALMENO.ListViewFF TonightListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
    }
}
