namespace TVTrigger
{
    partial class HomeControl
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
            this.panel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.GettingStartedLabel = new System.Windows.Forms.Label();
            this.FeaturedShowsLabel = new System.Windows.Forms.Label();
            this.ListingsLabel = new System.Windows.Forms.Label();
            this.EventsLabel = new System.Windows.Forms.Label();
            this.multiPaneControl1 = new Kerido.Controls.MultiPaneControl();
            this.GettingStartedPage = new Kerido.Controls.MultiPanePage();
            this.gettingStartedControl1 = new HGPC.GettingStartedControl();
            this.FeaturedShowsPage = new Kerido.Controls.MultiPanePage();
            this.featuredShowsControl1 = new HFSPC.FeaturedShowsControl();
            this.ListingsPage = new Kerido.Controls.MultiPanePage();
            this.listingsControl1 = new MIBETRA.ListingsControl();
            this.EventsPage = new Kerido.Controls.MultiPanePage();
            this.eventsInnerControl1 = new HEvPC.EventsInnerControl();
            this.panel1.SuspendLayout();
            this.multiPaneControl1.SuspendLayout();
            this.GettingStartedPage.SuspendLayout();
            this.FeaturedShowsPage.SuspendLayout();
            this.ListingsPage.SuspendLayout();
            this.EventsPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.GettingStartedLabel);
            this.panel1.Controls.Add(this.FeaturedShowsLabel);
            this.panel1.Controls.Add(this.ListingsLabel);
            this.panel1.Controls.Add(this.EventsLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10, 5, 0, 0);
            this.panel1.Size = new System.Drawing.Size(710, 30);
            this.panel1.TabIndex = 0;
            // 
            // GettingStartedLabel
            // 
            this.GettingStartedLabel.AutoSize = true;
            this.GettingStartedLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GettingStartedLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.GettingStartedLabel.ForeColor = System.Drawing.Color.White;
            this.GettingStartedLabel.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.GettingStartedLabel.Name = "GettingStartedLabel";
            this.GettingStartedLabel.TabIndex = 0;
            this.GettingStartedLabel.Text = "Getting Started";
            this.GettingStartedLabel.Click += new System.EventHandler(this.TabLabel_Click);
            // 
            // FeaturedShowsLabel
            // 
            this.FeaturedShowsLabel.AutoSize = true;
            this.FeaturedShowsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FeaturedShowsLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FeaturedShowsLabel.ForeColor = System.Drawing.Color.White;
            this.FeaturedShowsLabel.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.FeaturedShowsLabel.Name = "FeaturedShowsLabel";
            this.FeaturedShowsLabel.TabIndex = 1;
            this.FeaturedShowsLabel.Text = "Featured Shows";
            this.FeaturedShowsLabel.Click += new System.EventHandler(this.TabLabel_Click);
            // 
            // ListingsLabel
            // 
            this.ListingsLabel.AutoSize = true;
            this.ListingsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ListingsLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ListingsLabel.ForeColor = System.Drawing.Color.White;
            this.ListingsLabel.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.ListingsLabel.Name = "ListingsLabel";
            this.ListingsLabel.TabIndex = 2;
            this.ListingsLabel.Text = "Listings";
            this.ListingsLabel.Click += new System.EventHandler(this.TabLabel_Click);
            // 
            // EventsLabel
            // 
            this.EventsLabel.AutoSize = true;
            this.EventsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EventsLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.EventsLabel.ForeColor = System.Drawing.Color.White;
            this.EventsLabel.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.EventsLabel.Name = "EventsLabel";
            this.EventsLabel.TabIndex = 3;
            this.EventsLabel.Text = "Events";
            this.EventsLabel.Click += new System.EventHandler(this.TabLabel_Click);
            // 
            // multiPaneControl1
            // 
            this.multiPaneControl1.Controls.Add(this.GettingStartedPage);
            this.multiPaneControl1.Controls.Add(this.FeaturedShowsPage);
            this.multiPaneControl1.Controls.Add(this.ListingsPage);
            this.multiPaneControl1.Controls.Add(this.EventsPage);
            this.multiPaneControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiPaneControl1.Location = new System.Drawing.Point(0, 30);
            this.multiPaneControl1.Name = "multiPaneControl1";
            this.multiPaneControl1.Size = new System.Drawing.Size(710, 430);
            this.multiPaneControl1.TabIndex = 1;
            // 
            // GettingStartedPage
            // 
            this.GettingStartedPage.Controls.Add(this.gettingStartedControl1);
            this.GettingStartedPage.Name = "GettingStartedPage";
            this.GettingStartedPage.Size = new System.Drawing.Size(710, 430);
            // 
            // gettingStartedControl1
            // 
            this.gettingStartedControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gettingStartedControl1.Location = new System.Drawing.Point(0, 0);
            this.gettingStartedControl1.Name = "gettingStartedControl1";
            this.gettingStartedControl1.Size = new System.Drawing.Size(710, 430);
            this.gettingStartedControl1.TabIndex = 0;
            // 
            // FeaturedShowsPage
            // 
            this.FeaturedShowsPage.Controls.Add(this.featuredShowsControl1);
            this.FeaturedShowsPage.Name = "FeaturedShowsPage";
            this.FeaturedShowsPage.Size = new System.Drawing.Size(710, 430);
            // 
            // featuredShowsControl1
            // 
            this.featuredShowsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.featuredShowsControl1.Location = new System.Drawing.Point(0, 0);
            this.featuredShowsControl1.Name = "featuredShowsControl1";
            this.featuredShowsControl1.Size = new System.Drawing.Size(710, 430);
            this.featuredShowsControl1.TabIndex = 0;
            // 
            // ListingsPage
            // 
            this.ListingsPage.Controls.Add(this.listingsControl1);
            this.ListingsPage.Name = "ListingsPage";
            this.ListingsPage.Size = new System.Drawing.Size(710, 430);
            // 
            // listingsControl1
            // 
            this.listingsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listingsControl1.Location = new System.Drawing.Point(0, 0);
            this.listingsControl1.Name = "listingsControl1";
            this.listingsControl1.Size = new System.Drawing.Size(710, 430);
            this.listingsControl1.TabIndex = 0;
            // 
            // EventsPage
            // 
            this.EventsPage.Controls.Add(this.eventsInnerControl1);
            this.EventsPage.Name = "EventsPage";
            this.EventsPage.Size = new System.Drawing.Size(710, 430);
            // 
            // eventsInnerControl1
            // 
            this.eventsInnerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventsInnerControl1.Location = new System.Drawing.Point(0, 0);
            this.eventsInnerControl1.Name = "eventsInnerControl1";
            this.eventsInnerControl1.Size = new System.Drawing.Size(710, 430);
            this.eventsInnerControl1.TabIndex = 0;
            // 
            // HomeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Controls.Add(this.multiPaneControl1);
            this.Controls.Add(this.panel1);
            this.Name = "HomeControl";
            this.Size = new System.Drawing.Size(710, 460);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.multiPaneControl1.ResumeLayout(false);
            this.GettingStartedPage.ResumeLayout(false);
            this.FeaturedShowsPage.ResumeLayout(false);
            this.ListingsPage.ResumeLayout(false);
            this.EventsPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel panel1;
        private System.Windows.Forms.Label GettingStartedLabel;
        private System.Windows.Forms.Label FeaturedShowsLabel;
        private System.Windows.Forms.Label ListingsLabel;
        private System.Windows.Forms.Label EventsLabel;
        private Kerido.Controls.MultiPaneControl multiPaneControl1;
        private Kerido.Controls.MultiPanePage GettingStartedPage;
        public HGPC.GettingStartedControl gettingStartedControl1;
        private Kerido.Controls.MultiPanePage FeaturedShowsPage;
        public HFSPC.FeaturedShowsControl featuredShowsControl1;
        private Kerido.Controls.MultiPanePage ListingsPage;
        public MIBETRA.ListingsControl listingsControl1;
        private Kerido.Controls.MultiPanePage EventsPage;
        public HEvPC.EventsInnerControl eventsInnerControl1;
    }
}
