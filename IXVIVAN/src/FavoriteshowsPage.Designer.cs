namespace IXVIVAN
{
    partial class FavoriteshowsPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FavoriteshowsPage));
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.triggerLabel1 = new CALMENO.TriggerLabel();
            this.triggerLabel3 = new CALMENO.TriggerLabel();
            this.triggerLabel6 = new CALMENO.TriggerLabel();
            this.triggerLabel7 = new CALMENO.TriggerLabel();
            this.triggerLabel2 = new CALMENO.TriggerLabel();
            this.triggerLabel5 = new CALMENO.TriggerLabel();
            this.triggerLabel4 = new CALMENO.TriggerLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.FavoritesPanel1 = new CALMENO.FavoritesPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.favShowsUpdateBackWorker = new System.ComponentModel.BackgroundWorker();
            this.DUpdateFormBW = new System.ComponentModel.BackgroundWorker();
            this.flowLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.FavoritesPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.triggerLabel1);
            this.flowLayoutPanel3.Controls.Add(this.triggerLabel3);
            this.flowLayoutPanel3.Controls.Add(this.triggerLabel6);
            this.flowLayoutPanel3.Controls.Add(this.triggerLabel7);
            this.flowLayoutPanel3.Controls.Add(this.triggerLabel2);
            this.flowLayoutPanel3.Controls.Add(this.triggerLabel5);
            this.flowLayoutPanel3.Controls.Add(this.triggerLabel4);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(10, 4);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(630, 23);
            this.flowLayoutPanel3.TabIndex = 1;
            // 
            // triggerLabel1
            // 
            this.triggerLabel1.AutoSize = true;
            this.triggerLabel1.BackColor = System.Drawing.Color.Transparent;
            this.triggerLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel1.CurveDirection = CALMENO.Curve.Left;
            this.triggerLabel1.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.triggerLabel1.Image = ((System.Drawing.Image)(resources.GetObject("triggerLabel1.Image")));
            this.triggerLabel1.Location = new System.Drawing.Point(0, 0);
            this.triggerLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.triggerLabel1.MaximumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel1.MinimumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel1.Name = "triggerLabel1";
            this.triggerLabel1.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel1.TabIndex = 9;
            this.triggerLabel1.Text = "Monitor";
            this.triggerLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.triggerLabel1, "Monitoring enables automatic \r\ntorrent search for new episodes");
            this.triggerLabel1.Click += new System.EventHandler(this.button1_Click);
            this.triggerLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.triggerLabel1_MouseDown);
            this.triggerLabel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.triggerLabel1_MouseUp);
            // 
            // triggerLabel3
            // 
            this.triggerLabel3.AutoSize = true;
            this.triggerLabel3.BackColor = System.Drawing.Color.Transparent;
            this.triggerLabel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel3.CurveDirection = CALMENO.Curve.None;
            this.triggerLabel3.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel3.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.triggerLabel3.Image = global::IXVIVAN.Properties.Resources.TriggerButton_100x30;
            this.triggerLabel3.Location = new System.Drawing.Point(90, 0);
            this.triggerLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.triggerLabel3.MaximumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel3.MinimumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel3.Name = "triggerLabel3";
            this.triggerLabel3.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel3.TabIndex = 11;
            this.triggerLabel3.Text = "Info";
            this.triggerLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.triggerLabel3, "Open show info");
            this.triggerLabel3.Click += new System.EventHandler(this.infoLabel_Click);
            this.triggerLabel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.triggerLabel3_MouseDown);
            this.triggerLabel3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.triggerLabel3_MouseUp);
            // 
            // triggerLabel6
            // 
            this.triggerLabel6.AutoSize = true;
            this.triggerLabel6.BackColor = System.Drawing.Color.Transparent;
            this.triggerLabel6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel6.CurveDirection = CALMENO.Curve.None;
            this.triggerLabel6.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel6.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.triggerLabel6.Image = global::IXVIVAN.Properties.Resources.TriggerButton_100x30;
            this.triggerLabel6.Location = new System.Drawing.Point(180, 0);
            this.triggerLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.triggerLabel6.MaximumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel6.MinimumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel6.Name = "triggerLabel6";
            this.triggerLabel6.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel6.TabIndex = 14;
            this.triggerLabel6.Text = "Open Directory";
            this.triggerLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.triggerLabel6, "Opens show directory \r\nyou set in the settings");
            this.triggerLabel6.Click += new System.EventHandler(this.triggerLabel6_Click);
            this.triggerLabel6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.triggerLabel3_MouseDown);
            this.triggerLabel6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.triggerLabel3_MouseUp);
            // 
            // triggerLabel7
            // 
            this.triggerLabel7.AutoSize = true;
            this.triggerLabel7.BackColor = System.Drawing.Color.Transparent;
            this.triggerLabel7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel7.CurveDirection = CALMENO.Curve.None;
            this.triggerLabel7.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel7.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.triggerLabel7.Image = global::IXVIVAN.Properties.Resources.TriggerButton_100x30;
            this.triggerLabel7.Location = new System.Drawing.Point(270, 0);
            this.triggerLabel7.Margin = new System.Windows.Forms.Padding(0);
            this.triggerLabel7.MaximumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel7.MinimumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel7.Name = "triggerLabel7";
            this.triggerLabel7.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel7.TabIndex = 15;
            this.triggerLabel7.Text = "Edit Settings";
            this.triggerLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.triggerLabel7, "Edit show settings");
            this.triggerLabel7.Click += new System.EventHandler(this.triggerLabel7_Click);
            this.triggerLabel7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.triggerLabel3_MouseDown);
            this.triggerLabel7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.triggerLabel3_MouseUp);
            // 
            // triggerLabel2
            // 
            this.triggerLabel2.AutoSize = true;
            this.triggerLabel2.BackColor = System.Drawing.Color.Transparent;
            this.triggerLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel2.CurveDirection = CALMENO.Curve.None;
            this.triggerLabel2.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.triggerLabel2.Image = global::IXVIVAN.Properties.Resources.TriggerButton_100x30;
            this.triggerLabel2.Location = new System.Drawing.Point(360, 0);
            this.triggerLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.triggerLabel2.MaximumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel2.MinimumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel2.Name = "triggerLabel2";
            this.triggerLabel2.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel2.TabIndex = 10;
            this.triggerLabel2.Text = "Remove";
            this.triggerLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.triggerLabel2, "Remove selected show \r\nfrom Favorites");
            this.triggerLabel2.Click += new System.EventHandler(this.removeLabel_Click);
            this.triggerLabel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.triggerLabel3_MouseDown);
            this.triggerLabel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.triggerLabel3_MouseUp);
            // 
            // triggerLabel5
            // 
            this.triggerLabel5.AutoSize = true;
            this.triggerLabel5.BackColor = System.Drawing.Color.Transparent;
            this.triggerLabel5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel5.CurveDirection = CALMENO.Curve.None;
            this.triggerLabel5.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel5.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.triggerLabel5.Image = global::IXVIVAN.Properties.Resources.TriggerButton_100x30;
            this.triggerLabel5.Location = new System.Drawing.Point(450, 0);
            this.triggerLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.triggerLabel5.MaximumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel5.MinimumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel5.Name = "triggerLabel5";
            this.triggerLabel5.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel5.TabIndex = 13;
            this.triggerLabel5.Text = "Remove All";
            this.triggerLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.triggerLabel5, "Remove all shows \r\nfrom Favorites");
            this.triggerLabel5.Click += new System.EventHandler(this.triggerLabel5_Click);
            this.triggerLabel5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.triggerLabel3_MouseDown);
            this.triggerLabel5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.triggerLabel3_MouseUp);
            // 
            // triggerLabel4
            // 
            this.triggerLabel4.AutoSize = true;
            this.triggerLabel4.BackColor = System.Drawing.Color.Transparent;
            this.triggerLabel4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel4.CurveDirection = CALMENO.Curve.Right;
            this.triggerLabel4.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel4.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.triggerLabel4.Image = global::IXVIVAN.Properties.Resources.TriggerButton_90x23_RRounded;
            this.triggerLabel4.Location = new System.Drawing.Point(540, 0);
            this.triggerLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.triggerLabel4.MaximumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel4.MinimumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel4.Name = "triggerLabel4";
            this.triggerLabel4.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel4.TabIndex = 12;
            this.triggerLabel4.Text = "Change View";
            this.triggerLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.triggerLabel4, "Change current view");
            this.triggerLabel4.Click += new System.EventHandler(this.changeViewLabel_Click);
            this.triggerLabel4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.triggerLabel4_MouseDown);
            this.triggerLabel4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.triggerLabel4_MouseUp);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.flowLayoutPanel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(710, 41);
            this.panel1.TabIndex = 0;
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(680, 2);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(25, 25);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 2;
            this.pictureBox4.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox4, "Green: Monitored\r\nRed: Not monitored\r\nGray: Cannot be monitored");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "FrameTest2.png");
            this.imageList1.Images.SetKeyName(1, "FrameTest2.png");
            this.imageList1.Images.SetKeyName(2, "FrameTest2.png");
            this.imageList1.Images.SetKeyName(3, "FrameTest2.png");
            this.imageList1.Images.SetKeyName(4, "FrameTest2.png");
            this.imageList1.Images.SetKeyName(5, "FrameTest2.png");
            // 
            // FavoritesPanel1
            // 
            this.FavoritesPanel1.Controls.Add(this.flowLayoutPanel1);
            this.FavoritesPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FavoritesPanel1.Location = new System.Drawing.Point(0, 41);
            this.FavoritesPanel1.Name = "FavoritesPanel1";
            this.FavoritesPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.FavoritesPanel1.Size = new System.Drawing.Size(710, 439);
            this.FavoritesPanel1.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Black;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(690, 419);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.Click += new System.EventHandler(this.flowLayoutPanel1_Click);
            this.flowLayoutPanel1.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.flowLayoutPanel1_ControlAdded);
            this.flowLayoutPanel1.Resize += new System.EventHandler(this.flowLayoutPanel1_Resize);
            // 
            // favShowsUpdateBackWorker
            // 
            this.favShowsUpdateBackWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.favShowsUpdateBackWorker_DoWork);
            this.favShowsUpdateBackWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.favShowsUpdateBackWorker_RunWorkerCompleted);
            // 
            // DUpdateFormBW
            // 
            this.DUpdateFormBW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DUpdateFormBW_DoWork);
            // 
            // FavoriteshowsPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.FavoritesPanel1);
            this.Controls.Add(this.panel1);
            this.Name = "FavoriteshowsPage";
            this.Size = new System.Drawing.Size(710, 480);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.FavoritesPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Panel panel1;
        private CALMENO.FavoritesPanel FavoritesPanel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private CALMENO.TriggerLabel triggerLabel1;
        private System.Windows.Forms.PictureBox pictureBox4;
        private CALMENO.TriggerLabel triggerLabel2;
        private CALMENO.TriggerLabel triggerLabel4;
        private CALMENO.TriggerLabel triggerLabel3;
        private CALMENO.TriggerLabel triggerLabel5;
        private CALMENO.TriggerLabel triggerLabel6;
        private CALMENO.TriggerLabel triggerLabel7;
        public System.ComponentModel.BackgroundWorker favShowsUpdateBackWorker;
        private System.ComponentModel.BackgroundWorker DUpdateFormBW;
    }
}
