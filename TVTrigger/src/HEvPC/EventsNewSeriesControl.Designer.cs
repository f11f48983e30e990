namespace HEvPC
{
    partial class EventsNewSeriesControl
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
            this.NewShowsListView = new CALMENO.ListViewFF();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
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
            this.TitleLabel.Text = "New Series";
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NewShowsListView
            // 
            this.NewShowsListView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.NewShowsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NewShowsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.NewShowsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NewShowsListView.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NewShowsListView.ForeColor = System.Drawing.Color.White;
            this.NewShowsListView.FullRowSelect = true;
            this.NewShowsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.NewShowsListView.Location = new System.Drawing.Point(0, 30);
            this.NewShowsListView.MultiSelect = false;
            this.NewShowsListView.Name = "NewShowsListView";
            this.NewShowsListView.Size = new System.Drawing.Size(355, 400);
            this.NewShowsListView.TabIndex = 1;
            this.NewShowsListView.UseCompatibleStateImageBehavior = false;
            this.NewShowsListView.View = System.Windows.Forms.View.Details;
            this.NewShowsListView.ItemActivate += new System.EventHandler(this.NewShowsListView_ItemActivate);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Show";
            this.columnHeader1.Width = 220;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Added";
            this.columnHeader2.Width = 100;
            // 
            // EventsNewSeriesControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Controls.Add(this.NewShowsListView);
            this.Controls.Add(this.TitleLabel);
            this.Name = "EventsNewSeriesControl";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.Size = new System.Drawing.Size(355, 430);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label TitleLabel;
        private CALMENO.ListViewFF NewShowsListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
    }
}
