namespace CALMENO
{
    partial class FavsItemInnerControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.SeasonLabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.EpisodeListView = new CALMENO.ListViewFF();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.panel1.Controls.Add(this.SeasonLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 25);
            this.panel1.TabIndex = 90;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // SeasonLabel
            // 
            this.SeasonLabel.BackColor = System.Drawing.Color.Transparent;
            this.SeasonLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SeasonLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SeasonLabel.ForeColor = System.Drawing.Color.Silver;
            this.SeasonLabel.Image = global::CALMENO.Properties.Resources.DownArrowLeave;
            this.SeasonLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SeasonLabel.Location = new System.Drawing.Point(0, 0);
            this.SeasonLabel.Name = "SeasonLabel";
            this.SeasonLabel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.SeasonLabel.Size = new System.Drawing.Size(600, 25);
            this.SeasonLabel.TabIndex = 1;
            this.SeasonLabel.Text = "Season 01";
            this.SeasonLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SeasonLabel.MouseLeave += new System.EventHandler(this.SeasonLabel_MouseLeave);
            this.SeasonLabel.Click += new System.EventHandler(this.SeasonLabel_Click);
            this.SeasonLabel.MouseEnter += new System.EventHandler(this.SeasonLabel_MouseEnter);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.panel2.Controls.Add(this.EpisodeListView);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(600, 180);
            this.panel2.TabIndex = 91;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // EpisodeListView
            // 
            this.EpisodeListView.BackColor = System.Drawing.Color.Black;
            this.EpisodeListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.EpisodeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17});
            this.EpisodeListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EpisodeListView.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.EpisodeListView.ForeColor = System.Drawing.Color.White;
            this.EpisodeListView.FullRowSelect = true;
            this.EpisodeListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.EpisodeListView.Location = new System.Drawing.Point(0, 0);
            this.EpisodeListView.MultiSelect = false;
            this.EpisodeListView.Name = "EpisodeListView";
            this.EpisodeListView.OwnerDraw = true;
            this.EpisodeListView.ShowItemToolTips = true;
            this.EpisodeListView.Size = new System.Drawing.Size(600, 180);
            this.EpisodeListView.TabIndex = 89;
            this.EpisodeListView.UseCompatibleStateImageBehavior = false;
            this.EpisodeListView.View = System.Windows.Forms.View.Details;
            this.EpisodeListView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.ListView_DrawColumnHeader);
            this.EpisodeListView.ItemActivate += new System.EventHandler(this.EpisodeListView_ItemActivate);
            this.EpisodeListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.ListView_DrawItem);
            this.EpisodeListView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.ListView_DrawSubItem);

            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Episode #";
            this.columnHeader13.Width = 80;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Air Date";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader15.Width = 82;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Title";
            this.columnHeader16.Width = 276;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Rating";
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader17.Width = 162;

            // 
            // FavsItemInnerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16.64F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FavsItemInnerControl";
            this.Size = new System.Drawing.Size(600, 205);
            this.Resize += new System.EventHandler(this.FavsItemInnerControl_Resize);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        public ListViewFF EpisodeListView;
        public System.Windows.Forms.ColumnHeader columnHeader13;
        public System.Windows.Forms.ColumnHeader columnHeader15;
        public System.Windows.Forms.ColumnHeader columnHeader16;
        public System.Windows.Forms.ColumnHeader columnHeader17;
        public System.Windows.Forms.Label SeasonLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
