namespace JALRATO
{
    partial class ShowPageControl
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.FavLabel = new System.Windows.Forms.Label();
            this.OfficialLabel = new System.Windows.Forms.Label();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.StatusLabel2 = new System.Windows.Forms.Label();
            this.NetworkLabel = new System.Windows.Forms.Label();
            this.NetworkLabel2 = new System.Windows.Forms.Label();
            this.CountryLabel = new System.Windows.Forms.Label();
            this.CountryLabel2 = new System.Windows.Forms.Label();
            this.AirsLabel = new System.Windows.Forms.Label();
            this.AirsLabel2 = new System.Windows.Forms.Label();
            this.RunTimeLabel = new System.Windows.Forms.Label();
            this.RunTimeLabel2 = new System.Windows.Forms.Label();
            this.StartedLabel = new System.Windows.Forms.Label();
            this.StartedLabel2 = new System.Windows.Forms.Label();
            this.EndedLabel = new System.Windows.Forms.Label();
            this.EndedLabel2 = new System.Windows.Forms.Label();
            this.GenreLabel = new System.Windows.Forms.Label();
            this.GenreLabel2 = new System.Windows.Forms.Label();
            this.ClassificationLabel = new System.Windows.Forms.Label();
            this.ClassificationLabel2 = new System.Windows.Forms.Label();
            this.RatingLabel = new System.Windows.Forms.Label();
            this.RatingLabel2 = new System.Windows.Forms.Label();
            this.DescriptionPage = new Kerido.Controls.MultiPanePage();
            this.CastListPage = new Kerido.Controls.MultiPanePage();
            this.CrewListPage = new Kerido.Controls.MultiPanePage();
            this.EpisodeListPage = new Kerido.Controls.MultiPanePage();
            this.OSTpage = new Kerido.Controls.MultiPanePage();
            this.SimilarShowsPage = new Kerido.Controls.MultiPanePage();
            this.AmazonPage = new Kerido.Controls.MultiPanePage();
            this.CastListView = new CALMENO.ListViewFF();
            this.CrewListView = new CALMENO.ListViewFF();
            this.OSTListView = new CALMENO.ListViewFF();
            this.SimilarShowsListView = new CALMENO.ListViewFF();
            this.AmazonListView = new CALMENO.ListViewFF();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.multiPaneControl = new Kerido.Controls.MultiPaneControl();
            this.DesTextBox = new System.Windows.Forms.RichTextBox();
            this.EpisodesPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.similarImageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.multiPaneControl.SuspendLayout();
            this.DescriptionPage.SuspendLayout();
            this.CastListPage.SuspendLayout();
            this.CrewListPage.SuspendLayout();
            this.EpisodeListPage.SuspendLayout();
            this.OSTpage.SuspendLayout();
            this.SimilarShowsPage.SuspendLayout();
            this.AmazonPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoEllipsis = true;
            this.TitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleLabel.Font = new System.Drawing.Font("Calibri", 21.44F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.TitleLabel.Location = new System.Drawing.Point(10, 0);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(580, 50);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(10, 50);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.panel1.Size = new System.Drawing.Size(580, 250);
            this.panel1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.ErrorImage = global::TVTrigger.Properties.Resources.NoImage_Framed;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(250, 235);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.RatingLabel);
            this.panel3.Controls.Add(this.ClassificationLabel);
            this.panel3.Controls.Add(this.GenreLabel);
            this.panel3.Controls.Add(this.EndedLabel);
            this.panel3.Controls.Add(this.StartedLabel);
            this.panel3.Controls.Add(this.RunTimeLabel);
            this.panel3.Controls.Add(this.AirsLabel);
            this.panel3.Controls.Add(this.CountryLabel);
            this.panel3.Controls.Add(this.NetworkLabel);
            this.panel3.Controls.Add(this.StatusLabel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(250, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(15, 5, 0, 0);
            this.panel3.Size = new System.Drawing.Size(115, 235);
            this.panel3.TabIndex = 1;
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoEllipsis = true;
            this.StatusLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.StatusLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.StatusLabel.ForeColor = System.Drawing.Color.Silver;
            this.StatusLabel.Location = new System.Drawing.Point(0, 5);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(100, 18);
            this.StatusLabel.Text = "Status:";
            // 
            // NetworkLabel
            // 
            this.NetworkLabel.AutoEllipsis = true;
            this.NetworkLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.NetworkLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NetworkLabel.ForeColor = System.Drawing.Color.Silver;
            this.NetworkLabel.Location = new System.Drawing.Point(0, 23);
            this.NetworkLabel.Name = "NetworkLabel";
            this.NetworkLabel.Size = new System.Drawing.Size(100, 18);
            this.NetworkLabel.Text = "Network:";
            // 
            // CountryLabel
            // 
            this.CountryLabel.AutoEllipsis = true;
            this.CountryLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CountryLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.CountryLabel.ForeColor = System.Drawing.Color.Silver;
            this.CountryLabel.Location = new System.Drawing.Point(0, 41);
            this.CountryLabel.Name = "CountryLabel";
            this.CountryLabel.Size = new System.Drawing.Size(100, 18);
            this.CountryLabel.Text = "Country:";
            // 
            // AirsLabel
            // 
            this.AirsLabel.AutoEllipsis = true;
            this.AirsLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.AirsLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.AirsLabel.ForeColor = System.Drawing.Color.Silver;
            this.AirsLabel.Location = new System.Drawing.Point(0, 59);
            this.AirsLabel.Name = "AirsLabel";
            this.AirsLabel.Size = new System.Drawing.Size(100, 18);
            this.AirsLabel.Text = "Airs:";
            // 
            // RunTimeLabel
            // 
            this.RunTimeLabel.AutoEllipsis = true;
            this.RunTimeLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.RunTimeLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RunTimeLabel.ForeColor = System.Drawing.Color.Silver;
            this.RunTimeLabel.Location = new System.Drawing.Point(0, 77);
            this.RunTimeLabel.Name = "RunTimeLabel";
            this.RunTimeLabel.Size = new System.Drawing.Size(100, 18);
            this.RunTimeLabel.Text = "Runtime:";
            // 
            // StartedLabel
            // 
            this.StartedLabel.AutoEllipsis = true;
            this.StartedLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.StartedLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.StartedLabel.ForeColor = System.Drawing.Color.Silver;
            this.StartedLabel.Location = new System.Drawing.Point(0, 95);
            this.StartedLabel.Name = "StartedLabel";
            this.StartedLabel.Size = new System.Drawing.Size(100, 18);
            this.StartedLabel.Text = "Started:";
            // 
            // EndedLabel
            // 
            this.EndedLabel.AutoEllipsis = true;
            this.EndedLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.EndedLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.EndedLabel.ForeColor = System.Drawing.Color.Silver;
            this.EndedLabel.Location = new System.Drawing.Point(0, 113);
            this.EndedLabel.Name = "EndedLabel";
            this.EndedLabel.Size = new System.Drawing.Size(100, 18);
            this.EndedLabel.Text = "Ended:";
            // 
            // GenreLabel
            // 
            this.GenreLabel.AutoEllipsis = true;
            this.GenreLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.GenreLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.GenreLabel.ForeColor = System.Drawing.Color.Silver;
            this.GenreLabel.Location = new System.Drawing.Point(0, 131);
            this.GenreLabel.Name = "GenreLabel";
            this.GenreLabel.Size = new System.Drawing.Size(100, 18);
            this.GenreLabel.Text = "Genre:";
            // 
            // ClassificationLabel
            // 
            this.ClassificationLabel.AutoEllipsis = true;
            this.ClassificationLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ClassificationLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ClassificationLabel.ForeColor = System.Drawing.Color.Silver;
            this.ClassificationLabel.Location = new System.Drawing.Point(0, 149);
            this.ClassificationLabel.Name = "ClassificationLabel";
            this.ClassificationLabel.Size = new System.Drawing.Size(100, 18);
            this.ClassificationLabel.Text = "Classification:";
            // 
            // RatingLabel
            // 
            this.RatingLabel.AutoEllipsis = true;
            this.RatingLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.RatingLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RatingLabel.ForeColor = System.Drawing.Color.Silver;
            this.RatingLabel.Location = new System.Drawing.Point(0, 167);
            this.RatingLabel.Name = "RatingLabel";
            this.RatingLabel.Size = new System.Drawing.Size(100, 18);
            this.RatingLabel.Text = "Rating:";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.RatingLabel2);
            this.panel4.Controls.Add(this.ClassificationLabel2);
            this.panel4.Controls.Add(this.GenreLabel2);
            this.panel4.Controls.Add(this.EndedLabel2);
            this.panel4.Controls.Add(this.StartedLabel2);
            this.panel4.Controls.Add(this.RunTimeLabel2);
            this.panel4.Controls.Add(this.AirsLabel2);
            this.panel4.Controls.Add(this.CountryLabel2);
            this.panel4.Controls.Add(this.NetworkLabel2);
            this.panel4.Controls.Add(this.StatusLabel2);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(365, 0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel4.Size = new System.Drawing.Size(215, 235);
            this.panel4.TabIndex = 2;
            // 
            // StatusLabel2
            // 
            this.StatusLabel2.AutoEllipsis = true;
            this.StatusLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.StatusLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.StatusLabel2.ForeColor = System.Drawing.Color.White;
            this.StatusLabel2.Location = new System.Drawing.Point(0, 5);
            this.StatusLabel2.Name = "StatusLabel2";
            this.StatusLabel2.Size = new System.Drawing.Size(220, 18);
            this.StatusLabel2.Text = "-";
            // 
            // NetworkLabel2
            // 
            this.NetworkLabel2.AutoEllipsis = true;
            this.NetworkLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.NetworkLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NetworkLabel2.ForeColor = System.Drawing.Color.White;
            this.NetworkLabel2.Location = new System.Drawing.Point(0, 23);
            this.NetworkLabel2.Name = "NetworkLabel2";
            this.NetworkLabel2.Size = new System.Drawing.Size(220, 18);
            this.NetworkLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NetworkLabel2.Text = "-";
            this.NetworkLabel2.Click += new System.EventHandler(this.NetworkLabel2_Click);
            // 
            // CountryLabel2
            // 
            this.CountryLabel2.AutoEllipsis = true;
            this.CountryLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.CountryLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.CountryLabel2.ForeColor = System.Drawing.Color.White;
            this.CountryLabel2.Location = new System.Drawing.Point(0, 41);
            this.CountryLabel2.Name = "CountryLabel2";
            this.CountryLabel2.Size = new System.Drawing.Size(220, 18);
            this.CountryLabel2.Text = "-";
            // 
            // AirsLabel2
            // 
            this.AirsLabel2.AutoEllipsis = true;
            this.AirsLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.AirsLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.AirsLabel2.ForeColor = System.Drawing.Color.White;
            this.AirsLabel2.Location = new System.Drawing.Point(0, 59);
            this.AirsLabel2.Name = "AirsLabel2";
            this.AirsLabel2.Size = new System.Drawing.Size(220, 18);
            this.AirsLabel2.Text = "-";
            // 
            // RunTimeLabel2
            // 
            this.RunTimeLabel2.AutoEllipsis = true;
            this.RunTimeLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.RunTimeLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RunTimeLabel2.ForeColor = System.Drawing.Color.White;
            this.RunTimeLabel2.Location = new System.Drawing.Point(0, 77);
            this.RunTimeLabel2.Name = "RunTimeLabel2";
            this.RunTimeLabel2.Size = new System.Drawing.Size(220, 18);
            this.RunTimeLabel2.Text = "-";
            // 
            // StartedLabel2
            // 
            this.StartedLabel2.AutoEllipsis = true;
            this.StartedLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.StartedLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.StartedLabel2.ForeColor = System.Drawing.Color.White;
            this.StartedLabel2.Location = new System.Drawing.Point(0, 95);
            this.StartedLabel2.Name = "StartedLabel2";
            this.StartedLabel2.Size = new System.Drawing.Size(220, 18);
            this.StartedLabel2.Text = "-";
            // 
            // EndedLabel2
            // 
            this.EndedLabel2.AutoEllipsis = true;
            this.EndedLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.EndedLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.EndedLabel2.ForeColor = System.Drawing.Color.White;
            this.EndedLabel2.Location = new System.Drawing.Point(0, 113);
            this.EndedLabel2.Name = "EndedLabel2";
            this.EndedLabel2.Size = new System.Drawing.Size(220, 18);
            this.EndedLabel2.Text = "-";
            // 
            // GenreLabel2
            // 
            this.GenreLabel2.AutoEllipsis = true;
            this.GenreLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.GenreLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.GenreLabel2.ForeColor = System.Drawing.Color.White;
            this.GenreLabel2.Location = new System.Drawing.Point(0, 131);
            this.GenreLabel2.Name = "GenreLabel2";
            this.GenreLabel2.Size = new System.Drawing.Size(220, 18);
            this.GenreLabel2.Text = "-";
            // 
            // ClassificationLabel2
            // 
            this.ClassificationLabel2.AutoEllipsis = true;
            this.ClassificationLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ClassificationLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ClassificationLabel2.ForeColor = System.Drawing.Color.White;
            this.ClassificationLabel2.Location = new System.Drawing.Point(0, 149);
            this.ClassificationLabel2.Name = "ClassificationLabel2";
            this.ClassificationLabel2.Size = new System.Drawing.Size(220, 18);
            this.ClassificationLabel2.Text = "-";
            // 
            // RatingLabel2
            // 
            this.RatingLabel2.AutoEllipsis = true;
            this.RatingLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.RatingLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RatingLabel2.ForeColor = System.Drawing.Color.White;
            this.RatingLabel2.Location = new System.Drawing.Point(0, 167);
            this.RatingLabel2.Name = "RatingLabel2";
            this.RatingLabel2.Size = new System.Drawing.Size(220, 18);
            this.RatingLabel2.Text = "-";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.OfficialLabel);
            this.panel5.Controls.Add(this.FavLabel);
            this.panel5.Controls.Add(this.pictureBox2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 205);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(215, 30);
            this.panel5.TabIndex = 10;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = global::IXVIVAN.Properties.Resources.love;
            this.pictureBox2.Location = new System.Drawing.Point(0, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.Fav_Click);
            // 
            // FavLabel
            // 
            this.FavLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FavLabel.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FavLabel.ForeColor = System.Drawing.Color.White;
            this.FavLabel.Location = new System.Drawing.Point(26, 0);
            this.FavLabel.Name = "FavLabel";
            this.FavLabel.Size = new System.Drawing.Size(95, 30);
            this.FavLabel.TabIndex = 1;
            this.FavLabel.Text = "Add to Favorites";
            this.FavLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FavLabel.Click += new System.EventHandler(this.Fav_Click);
            // 
            // OfficialLabel
            // 
            this.OfficialLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OfficialLabel.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.OfficialLabel.ForeColor = System.Drawing.Color.White;
            this.OfficialLabel.Location = new System.Drawing.Point(125, 0);
            this.OfficialLabel.Name = "OfficialLabel";
            this.OfficialLabel.Size = new System.Drawing.Size(90, 30);
            this.OfficialLabel.TabIndex = 2;
            this.OfficialLabel.Text = "Official Website";
            this.OfficialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OfficialLabel.Visible = false;
            this.OfficialLabel.Click += new System.EventHandler(this.OfficialLabel_Click);
            // 
            // multiPaneControl
            // 
            this.multiPaneControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.multiPaneControl.Controls.Add(this.DescriptionPage);
            this.multiPaneControl.Controls.Add(this.CastListPage);
            this.multiPaneControl.Controls.Add(this.CrewListPage);
            this.multiPaneControl.Controls.Add(this.EpisodeListPage);
            this.multiPaneControl.Controls.Add(this.OSTpage);
            this.multiPaneControl.Controls.Add(this.SimilarShowsPage);
            this.multiPaneControl.Controls.Add(this.AmazonPage);
            this.multiPaneControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.multiPaneControl.Location = new System.Drawing.Point(10, 300);
            this.multiPaneControl.Name = "multiPaneControl";
            this.multiPaneControl.SelectedPage = this.DescriptionPage;
            this.multiPaneControl.Size = new System.Drawing.Size(580, 200);
            this.multiPaneControl.TabIndex = 2;
            this.multiPaneControl.SelectedPageChanged += new System.EventHandler(this.multiPaneControl_SelectedPageChanged);
            // 
            // DescriptionPage
            // 
            this.DescriptionPage.Controls.Add(this.DesTextBox);
            this.DescriptionPage.Name = "DescriptionPage";
            this.DescriptionPage.Size = new System.Drawing.Size(580, 200);
            // 
            // CastListPage
            // 
            this.CastListPage.Controls.Add(this.CastListView);
            this.CastListPage.Name = "CastListPage";
            this.CastListPage.Size = new System.Drawing.Size(580, 200);
            // 
            // CrewListPage
            // 
            this.CrewListPage.Controls.Add(this.CrewListView);
            this.CrewListPage.Name = "CrewListPage";
            this.CrewListPage.Size = new System.Drawing.Size(580, 200);
            // 
            // EpisodeListPage
            // 
            this.EpisodeListPage.Controls.Add(this.EpisodesPanel);
            this.EpisodeListPage.Name = "EpisodeListPage";
            this.EpisodeListPage.Size = new System.Drawing.Size(580, 200);
            // 
            // OSTpage
            // 
            this.OSTpage.Controls.Add(this.OSTListView);
            this.OSTpage.Name = "OSTpage";
            this.OSTpage.Size = new System.Drawing.Size(580, 200);
            // 
            // SimilarShowsPage
            // 
            this.SimilarShowsPage.Controls.Add(this.SimilarShowsListView);
            this.SimilarShowsPage.Name = "SimilarShowsPage";
            this.SimilarShowsPage.Size = new System.Drawing.Size(580, 200);
            // 
            // AmazonPage
            // 
            this.AmazonPage.Controls.Add(this.AmazonListView);
            this.AmazonPage.Name = "AmazonPage";
            this.AmazonPage.Size = new System.Drawing.Size(580, 200);
            // 
            // DesTextBox
            // 
            this.DesTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.DesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DesTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.DesTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.DesTextBox.Font = new System.Drawing.Font("Calibri", 12.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DesTextBox.ForeColor = System.Drawing.Color.White;
            this.DesTextBox.Location = new System.Drawing.Point(0, 0);
            this.DesTextBox.Name = "DesTextBox";
            this.DesTextBox.ReadOnly = true;
            this.DesTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.DesTextBox.Size = new System.Drawing.Size(580, 100);
            this.DesTextBox.TabIndex = 0;
            this.DesTextBox.TabStop = false;
            this.DesTextBox.TextChanged += new System.EventHandler(this.DesTextBox_TextChanged);
            // 
            // EpisodesPanel
            // 
            this.EpisodesPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.EpisodesPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.EpisodesPanel.Location = new System.Drawing.Point(0, 0);
            this.EpisodesPanel.Name = "EpisodesPanel";
            this.EpisodesPanel.Size = new System.Drawing.Size(580, 30);
            this.EpisodesPanel.TabIndex = 0;
            this.EpisodesPanel.WrapContents = false;
            // 
            // CastListView
            // 
            this.CastListView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.CastListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CastListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.CastListView.Dock = System.Windows.Forms.DockStyle.Top;
            this.CastListView.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.CastListView.ForeColor = System.Drawing.Color.White;
            this.CastListView.FullRowSelect = true;
            this.CastListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.CastListView.Location = new System.Drawing.Point(0, 0);
            this.CastListView.MultiSelect = false;
            this.CastListView.Name = "CastListView";
            this.CastListView.Scrollable = false;
            this.CastListView.Size = new System.Drawing.Size(580, 34);
            this.CastListView.TabIndex = 0;
            this.CastListView.UseCompatibleStateImageBehavior = false;
            this.CastListView.View = System.Windows.Forms.View.Details;
            this.CastListView.ItemActivate += new System.EventHandler(this.PersonListView_ItemActivate);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 250;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Role";
            this.columnHeader2.Width = 320;
            // 
            // CrewListView
            // 
            this.CrewListView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.CrewListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CrewListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.CrewListView.Dock = System.Windows.Forms.DockStyle.Top;
            this.CrewListView.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.CrewListView.ForeColor = System.Drawing.Color.White;
            this.CrewListView.FullRowSelect = true;
            this.CrewListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.CrewListView.Location = new System.Drawing.Point(0, 0);
            this.CrewListView.MultiSelect = false;
            this.CrewListView.Name = "CrewListView";
            this.CrewListView.Scrollable = false;
            this.CrewListView.Size = new System.Drawing.Size(580, 34);
            this.CrewListView.TabIndex = 0;
            this.CrewListView.UseCompatibleStateImageBehavior = false;
            this.CrewListView.View = System.Windows.Forms.View.Details;
            this.CrewListView.ItemActivate += new System.EventHandler(this.PersonListView_ItemActivate);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Name";
            this.columnHeader3.Width = 250;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Position";
            this.columnHeader4.Width = 320;
            // 
            // OSTListView
            // 
            this.OSTListView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.OSTListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.OSTListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.OSTListView.Dock = System.Windows.Forms.DockStyle.Top;
            this.OSTListView.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.OSTListView.ForeColor = System.Drawing.Color.White;
            this.OSTListView.FullRowSelect = true;
            this.OSTListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.OSTListView.Location = new System.Drawing.Point(0, 0);
            this.OSTListView.MultiSelect = false;
            this.OSTListView.Name = "OSTListView";
            this.OSTListView.Scrollable = false;
            this.OSTListView.ShowItemToolTips = true;
            this.OSTListView.Size = new System.Drawing.Size(580, 34);
            this.OSTListView.TabIndex = 0;
            this.OSTListView.UseCompatibleStateImageBehavior = false;
            this.OSTListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Title";
            this.columnHeader5.Width = 300;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Release Date";
            this.columnHeader6.Width = 120;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Company";
            this.columnHeader7.Width = 150;
            // 
            // SimilarShowsListView
            // 
            this.SimilarShowsListView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.SimilarShowsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SimilarShowsListView.Dock = System.Windows.Forms.DockStyle.Top;
            this.SimilarShowsListView.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SimilarShowsListView.ForeColor = System.Drawing.Color.White;
            this.SimilarShowsListView.FullRowSelect = true;
            this.SimilarShowsListView.LargeImageList = this.similarImageList;
            this.SimilarShowsListView.Location = new System.Drawing.Point(0, 0);
            this.SimilarShowsListView.MultiSelect = false;
            this.SimilarShowsListView.Name = "SimilarShowsListView";
            this.SimilarShowsListView.Scrollable = false;
            this.SimilarShowsListView.Size = new System.Drawing.Size(580, 34);
            this.SimilarShowsListView.TabIndex = 0;
            this.SimilarShowsListView.UseCompatibleStateImageBehavior = false;
            this.SimilarShowsListView.ItemActivate += new System.EventHandler(this.SimilarShowsListView_ItemActivate);
            // 
            // AmazonListView
            // 
            this.AmazonListView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.AmazonListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AmazonListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.AmazonListView.Dock = System.Windows.Forms.DockStyle.Top;
            this.AmazonListView.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.AmazonListView.ForeColor = System.Drawing.Color.White;
            this.AmazonListView.FullRowSelect = true;
            this.AmazonListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.AmazonListView.Location = new System.Drawing.Point(0, 0);
            this.AmazonListView.MultiSelect = false;
            this.AmazonListView.Name = "AmazonListView";
            this.AmazonListView.Scrollable = false;
            this.AmazonListView.Size = new System.Drawing.Size(580, 34);
            this.AmazonListView.TabIndex = 0;
            this.AmazonListView.UseCompatibleStateImageBehavior = false;
            this.AmazonListView.View = System.Windows.Forms.View.Details;
            this.AmazonListView.ItemActivate += new System.EventHandler(this.AmazonListView_ItemActivate);
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Title";
            this.columnHeader8.Width = 380;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Type";
            this.columnHeader9.Width = 100;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Price";
            this.columnHeader10.Width = 90;
            // 
            // similarImageList
            // 
            this.similarImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.similarImageList.ImageSize = new System.Drawing.Size(70, 70);
            this.similarImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ShowPageControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Controls.Add(this.multiPaneControl);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.TitleLabel);
            this.Name = "ShowPageControl";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.Size = new System.Drawing.Size(600, 460);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.multiPaneControl.ResumeLayout(false);
            this.DescriptionPage.ResumeLayout(false);
            this.CastListPage.ResumeLayout(false);
            this.CrewListPage.ResumeLayout(false);
            this.EpisodeListPage.ResumeLayout(false);
            this.OSTpage.ResumeLayout(false);
            this.SimilarShowsPage.ResumeLayout(false);
            this.AmazonPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        public System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label FavLabel;
        private System.Windows.Forms.Label OfficialLabel;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Label StatusLabel2;
        private System.Windows.Forms.Label NetworkLabel;
        private System.Windows.Forms.Label NetworkLabel2;
        private System.Windows.Forms.Label CountryLabel;
        private System.Windows.Forms.Label CountryLabel2;
        private System.Windows.Forms.Label AirsLabel;
        private System.Windows.Forms.Label AirsLabel2;
        private System.Windows.Forms.Label RunTimeLabel;
        private System.Windows.Forms.Label RunTimeLabel2;
        private System.Windows.Forms.Label StartedLabel;
        private System.Windows.Forms.Label StartedLabel2;
        private System.Windows.Forms.Label EndedLabel;
        private System.Windows.Forms.Label EndedLabel2;
        private System.Windows.Forms.Label GenreLabel;
        private System.Windows.Forms.Label GenreLabel2;
        private System.Windows.Forms.Label ClassificationLabel;
        private System.Windows.Forms.Label ClassificationLabel2;
        private System.Windows.Forms.Label RatingLabel;
        private System.Windows.Forms.Label RatingLabel2;
        public Kerido.Controls.MultiPanePage DescriptionPage;
        public Kerido.Controls.MultiPanePage CastListPage;
        public Kerido.Controls.MultiPanePage CrewListPage;
        public Kerido.Controls.MultiPanePage EpisodeListPage;
        public Kerido.Controls.MultiPanePage OSTpage;
        public Kerido.Controls.MultiPanePage SimilarShowsPage;
        public Kerido.Controls.MultiPanePage AmazonPage;
        private CALMENO.ListViewFF CastListView;
        private CALMENO.ListViewFF CrewListView;
        private CALMENO.ListViewFF OSTListView;
        private CALMENO.ListViewFF SimilarShowsListView;
        private CALMENO.ListViewFF AmazonListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        public Kerido.Controls.MultiPaneControl multiPaneControl;
        private System.Windows.Forms.RichTextBox DesTextBox;
        private System.Windows.Forms.FlowLayoutPanel EpisodesPanel;
        private System.Windows.Forms.ImageList similarImageList;
    }
}
