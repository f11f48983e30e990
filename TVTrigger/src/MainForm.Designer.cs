using CALMENO;

namespace TVTrigger
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.BackLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.backStackPanel1 = new CALMENO.BackStackPanel();
            this.backStackItem1 = new CALMENO.BackStackItem();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openTVTriggerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataUpdateBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.softwareUpdateBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.NewUpdatesTimer = new System.Windows.Forms.Timer(this.components);
            this.blogUpdateBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.DUpdateFormBW = new System.ComponentModel.BackgroundWorker();
            this.picBxFacebook = new System.Windows.Forms.PictureBox();
            this.picBxTwitter = new System.Windows.Forms.PictureBox();
            this.panel2 = new CALMENO.MainFormCurvePanel();
            this.BackPaneControl = new Kerido.Controls.MultiPaneControl();
            this.TreePage = new Kerido.Controls.MultiPanePage();
            this.multiPaneControl3 = new Kerido.Controls.MultiPaneControl();
            this.ShowMenuPage = new Kerido.Controls.MultiPanePage();
            this.showPageTreeLoadingPanel = new System.Windows.Forms.Panel();
            this.showPageTreeLoading = new System.Windows.Forms.PictureBox();
            this.showPageTreeLabel = new System.Windows.Forms.Label();
            this.ThemePanel = new System.Windows.Forms.Panel();
            this.audioPlayer1 = new CALMENO.AudioPlayer();
            this.label28 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.triggerLabel2 = new CALMENO.TriggerLabel();
            this.triggerLabel3 = new CALMENO.TriggerLabel();
            this.ShowTree = new CALMENO.TriggerTree();
            this.BrowseMenuPage = new Kerido.Controls.MultiPanePage();
            this.BrowseTree = new CALMENO.TriggerTree();
            this.EpisodeMenuPage = new Kerido.Controls.MultiPanePage();
            this.EpisodeTree = new CALMENO.TriggerTree();
            this.SettingsMenuPage = new Kerido.Controls.MultiPanePage();
            this.SettingsTree = new CALMENO.TriggerTree();
            this.HelpMenuPage = new Kerido.Controls.MultiPanePage();
            this.triggerLabel1 = new CALMENO.TriggerLabel();
            this.HelpTree = new CALMENO.TriggerTree();
            this.multiPaneControl1 = new Kerido.Controls.MultiPaneControl();
            this.BrowsingPage = new Kerido.Controls.MultiPanePage();
            this.browsingPage1 = new BrPC.BrowsingPageControl();
            this.MultiPaneWithAd = new Kerido.Controls.MultiPanePage();
            this.multiPaneControlWithAd = new Kerido.Controls.MultiPaneControl();
            this.ShowInfoPage = new Kerido.Controls.MultiPanePage();
            this.showPageControl1 = new JALRATO.ShowPageControl();
            this.EpisodeInfoPage = new Kerido.Controls.MultiPanePage();
            this.episodePageControl1 = new EpPC.EpisodePageControl();
            this.OSTPage = new Kerido.Controls.MultiPanePage();
            this.SimilarShowsPage = new Kerido.Controls.MultiPanePage();
            this.GeneralSettingsPage = new Kerido.Controls.MultiPanePage();
            this.generalSettingsControl1 = new SetPC.GeneralSettingsControl();
            this.FavoritesSettingsPage = new Kerido.Controls.MultiPanePage();
            this.FavoritesSettingsControl1 = new SetPC.FavoritesSettingsControl();
            this.TorrentSettingsPage = new Kerido.Controls.MultiPanePage();
            this.torrentSettingsControl1 = new SetPC.TorrentSettingsControl();
            this.AboutPage = new Kerido.Controls.MultiPanePage();
            this.aboutPageControl1 = new IXTEVIK.AboutPageControl();
            this.FAQPage = new Kerido.Controls.MultiPanePage();
            this.faqPageControl1 = new IXTEVIK.FAQPageControl();
            this.ContactUsPage = new Kerido.Controls.MultiPanePage();
            this.contactUsPageControl1 = new IXTEVIK.ContactUsPageControl();
            this.DownloadsPage = new Kerido.Controls.MultiPanePage();
            this.torrentDownloaderPageControl1 = new TDPC.TorrentDownloaderPageControl();
            this.FavoritesPage = new Kerido.Controls.MultiPanePage();
            this.FavoriteshowsPage1 = new IXVIVAN.FavoriteshowsPage();
            this.HomePanePage = new Kerido.Controls.MultiPanePage();
            this.homeControl1 = new HomeControl();
            this.WithAdNoTreePage = new Kerido.Controls.MultiPanePage();
            this.WithAdNoTreeMultiPane = new Kerido.Controls.MultiPaneControl();
            this.NetworkInfoPage = new Kerido.Controls.MultiPanePage();
            this.networkInfoPageControl1 = new NetPC.NetworkInfoPageControl();
            this.ProfilePage = new Kerido.Controls.MultiPanePage();
            this.profilePageControl1 = new PrPC.ProfilePageControl();
            this.TorrentSearchPage = new Kerido.Controls.MultiPanePage();
            this.searchPageControl1 = new TSPC.SearchPageControl();
            this.panel1 = new CALMENO.MainFormFlowLayoutPanel();
            this.FeaturedLabel = new System.Windows.Forms.Label();
            this.FavoritesLabel = new System.Windows.Forms.Label();
            this.BrowseLabel = new System.Windows.Forms.Label();
            this.TorrentSearchLabel = new System.Windows.Forms.Label();
            this.DownloadsLabel = new System.Windows.Forms.Label();
            this.SettingsLabel = new System.Windows.Forms.Label();
            this.HelpLabel = new System.Windows.Forms.Label();
            this.picBxDollar = new System.Windows.Forms.PictureBox();
            this.panel3.SuspendLayout();
            this.backStackPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBxFacebook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBxTwitter)).BeginInit();
            this.panel2.SuspendLayout();
            this.BackPaneControl.SuspendLayout();
            this.TreePage.SuspendLayout();
            this.multiPaneControl3.SuspendLayout();
            this.ShowMenuPage.SuspendLayout();
            this.showPageTreeLoadingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showPageTreeLoading)).BeginInit();
            this.ThemePanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.BrowseMenuPage.SuspendLayout();
            this.EpisodeMenuPage.SuspendLayout();
            this.SettingsMenuPage.SuspendLayout();
            this.HelpMenuPage.SuspendLayout();
            this.multiPaneControl1.SuspendLayout();
            this.BrowsingPage.SuspendLayout();
            this.MultiPaneWithAd.SuspendLayout();
            this.multiPaneControlWithAd.SuspendLayout();
            this.ShowInfoPage.SuspendLayout();
            this.EpisodeInfoPage.SuspendLayout();
            this.GeneralSettingsPage.SuspendLayout();
            this.FavoritesSettingsPage.SuspendLayout();
            this.TorrentSettingsPage.SuspendLayout();
            this.AboutPage.SuspendLayout();
            this.FAQPage.SuspendLayout();
            this.ContactUsPage.SuspendLayout();
            this.DownloadsPage.SuspendLayout();
            this.FavoritesPage.SuspendLayout();
            this.HomePanePage.SuspendLayout();
            this.WithAdNoTreePage.SuspendLayout();
            this.WithAdNoTreeMultiPane.SuspendLayout();
            this.NetworkInfoPage.SuspendLayout();
            this.ProfilePage.SuspendLayout();
            this.TorrentSearchPage.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBxDollar)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(65, 65);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Episode #";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Season";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Air Date";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 82;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Title";
            this.columnHeader3.Width = 300;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Rating";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 88;
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // BackLabel
            // 
            this.BackLabel.BackColor = System.Drawing.Color.Black;
            this.BackLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BackLabel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BackLabel.ForeColor = System.Drawing.Color.Silver;
            this.BackLabel.Location = new System.Drawing.Point(402, 3);
            this.BackLabel.Name = "BackLabel";
            this.BackLabel.Size = new System.Drawing.Size(14, 14);
            this.BackLabel.TabIndex = 35;
            this.BackLabel.Visible = false;
            this.BackLabel.Click += new System.EventHandler(this.button3_Click);
            this.BackLabel.Paint += new System.Windows.Forms.PaintEventHandler(this.button3_Paint);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.Controls.Add(this.BackLabel);
            this.panel3.Controls.Add(this.backStackPanel1);
            this.panel3.Location = new System.Drawing.Point(291, 78);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(463, 18);
            this.panel3.TabIndex = 36;
            // 
            // backStackPanel1
            // 
            this.backStackPanel1.AutoSize = true;
            this.backStackPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.backStackPanel1.BackColor = System.Drawing.Color.Black;
            this.backStackPanel1.Controls.Add(this.backStackItem1);
            this.backStackPanel1.Location = new System.Drawing.Point(419, 1);
            this.backStackPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.backStackPanel1.MaximumSize = new System.Drawing.Size(500, 16);
            this.backStackPanel1.MinimumSize = new System.Drawing.Size(0, 16);
            this.backStackPanel1.Name = "backStackPanel1";
            this.backStackPanel1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.backStackPanel1.Size = new System.Drawing.Size(41, 16);
            this.backStackPanel1.TabIndex = 1;
            this.backStackPanel1.Resize += new System.EventHandler(this.backStackPanel1_Resize);
            // 
            // backStackItem1
            // 
            this.backStackItem1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backStackItem1.Location = new System.Drawing.Point(1, 1);
            this.backStackItem1.Margin = new System.Windows.Forms.Padding(0);
            this.backStackItem1.MaximumSize = new System.Drawing.Size(200, 15);
            this.backStackItem1.MinimumSize = new System.Drawing.Size(0, 15);
            this.backStackItem1.Name = "backStackItem1";
            this.backStackItem1.Size = new System.Drawing.Size(39, 15);
            this.backStackItem1.TabIndex = 0;
            this.backStackItem1.ItemMouseClick += new System.EventHandler(this.backStackItem_MouseClick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "TVTrigger";
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.contextMenuStrip1.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openTVTriggerToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(159, 48);
            // 
            // openTVTriggerToolStripMenuItem
            // 
            this.openTVTriggerToolStripMenuItem.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.openTVTriggerToolStripMenuItem.Name = "openTVTriggerToolStripMenuItem";
            this.openTVTriggerToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.openTVTriggerToolStripMenuItem.Text = "Open TVTrigger";
            this.openTVTriggerToolStripMenuItem.Click += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // dataUpdateBackgroundWorker
            // 
            this.dataUpdateBackgroundWorker.WorkerSupportsCancellation = true;
            this.dataUpdateBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.dataUpdateBackgroundWorker_DoWork);
            this.dataUpdateBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.dataUpdateBackgroundWorker_RunWorkerCompleted);
            // 
            // softwareUpdateBackgroundWorker
            // 
            this.softwareUpdateBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.softwareUpdateBackgroundWorker_DoWork);
            this.softwareUpdateBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.softwareUpdateBackgroundWorker_RunWorkerCompleted);
            // 
            // NewUpdatesTimer
            // 
            this.NewUpdatesTimer.Interval = 5000;
            this.NewUpdatesTimer.Tick += new System.EventHandler(this.NewUpdatesTimer_Tick);
            // 
            // blogUpdateBackgroundWorker
            // 
            this.blogUpdateBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.blogUpdateBackgroundWorker_DoWork);
            // 
            // DUpdateFormBW
            // 
            this.DUpdateFormBW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DUpdateFormBW_DoWork);
            // 
            // picBxFacebook
            // 
            this.picBxFacebook.BackColor = System.Drawing.Color.Black;
            this.picBxFacebook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBxFacebook.Image = global::TVTrigger.Properties.Resources.FB;
            this.picBxFacebook.Location = new System.Drawing.Point(775, 98);
            this.picBxFacebook.Name = "picBxFacebook";
            this.picBxFacebook.Size = new System.Drawing.Size(20, 34);
            this.picBxFacebook.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBxFacebook.TabIndex = 37;
            this.picBxFacebook.TabStop = false;
            this.picBxFacebook.Click += new System.EventHandler(this.picBxFacebook_Click);
            this.picBxFacebook.MouseEnter += new System.EventHandler(this.picBxFacebook_MouseEnter);
            this.picBxFacebook.MouseLeave += new System.EventHandler(this.picBxFacebook_MouseLeave);
            // 
            // picBxTwitter
            // 
            this.picBxTwitter.BackColor = System.Drawing.Color.Black;
            this.picBxTwitter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBxTwitter.Image = global::TVTrigger.Properties.Resources.Twitter;
            this.picBxTwitter.Location = new System.Drawing.Point(775, 133);
            this.picBxTwitter.Name = "picBxTwitter";
            this.picBxTwitter.Size = new System.Drawing.Size(20, 25);
            this.picBxTwitter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBxTwitter.TabIndex = 38;
            this.picBxTwitter.TabStop = false;
            this.picBxTwitter.Click += new System.EventHandler(this.picBxTwitter_Click);
            this.picBxTwitter.MouseEnter += new System.EventHandler(this.picBxTwitter_MouseEnter);
            this.picBxTwitter.MouseLeave += new System.EventHandler(this.picBxTwitter_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.panel2.Controls.Add(this.BackPaneControl);
            this.panel2.Location = new System.Drawing.Point(30, 95);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(730, 480);
            this.panel2.TabIndex = 31;
            // 
            // BackPaneControl
            // 
            this.BackPaneControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.BackPaneControl.Controls.Add(this.TreePage);
            this.BackPaneControl.Controls.Add(this.DownloadsPage);
            this.BackPaneControl.Controls.Add(this.FavoritesPage);
            this.BackPaneControl.Controls.Add(this.HomePanePage);
            this.BackPaneControl.Controls.Add(this.WithAdNoTreePage);
            this.BackPaneControl.Location = new System.Drawing.Point(10, 10);
            this.BackPaneControl.Name = "BackPaneControl";
            this.BackPaneControl.SelectedPage = this.HomePanePage;
            this.BackPaneControl.Size = new System.Drawing.Size(710, 460);
            this.BackPaneControl.TabIndex = 30;
            this.BackPaneControl.Text = "BackPaneControl";
            this.BackPaneControl.SelectedPageChanged += new System.EventHandler(this.BackPaneControl_SelectedPageChanged);
            // 
            // TreePage
            // 
            this.TreePage.BackColor = System.Drawing.Color.Black;
            this.TreePage.Controls.Add(this.multiPaneControl3);
            this.TreePage.Controls.Add(this.multiPaneControl1);
            this.TreePage.Name = "TreePage";
            this.TreePage.Size = new System.Drawing.Size(710, 460);
            this.TreePage.TabIndex = 1;
            // 
            // multiPaneControl3
            // 
            this.multiPaneControl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.multiPaneControl3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.multiPaneControl3.Controls.Add(this.ShowMenuPage);
            this.multiPaneControl3.Controls.Add(this.BrowseMenuPage);
            this.multiPaneControl3.Controls.Add(this.EpisodeMenuPage);
            this.multiPaneControl3.Controls.Add(this.SettingsMenuPage);
            this.multiPaneControl3.Controls.Add(this.HelpMenuPage);
            this.multiPaneControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.multiPaneControl3.ForeColor = System.Drawing.Color.White;
            this.multiPaneControl3.Location = new System.Drawing.Point(0, 0);
            this.multiPaneControl3.Name = "multiPaneControl3";
            this.multiPaneControl3.SelectedPage = this.HelpMenuPage;
            this.multiPaneControl3.Size = new System.Drawing.Size(120, 460);
            this.multiPaneControl3.TabIndex = 19;
            this.multiPaneControl3.Text = "multiPaneControl3";
            this.multiPaneControl3.SizeChanged += new System.EventHandler(this.multiPaneControl3_SizeChanged);
            this.multiPaneControl3.Resize += new System.EventHandler(this.multiPaneControl3_Resize);
            // 
            // ShowMenuPage
            // 
            this.ShowMenuPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.ShowMenuPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShowMenuPage.Controls.Add(this.showPageTreeLoadingPanel);
            this.ShowMenuPage.Controls.Add(this.ThemePanel);
            this.ShowMenuPage.Controls.Add(this.panel4);
            this.ShowMenuPage.Controls.Add(this.ShowTree);
            this.ShowMenuPage.Name = "ShowMenuPage";
            this.ShowMenuPage.Size = new System.Drawing.Size(120, 460);
            this.ShowMenuPage.TabIndex = 0;
            // 
            // showPageTreeLoadingPanel
            // 
            this.showPageTreeLoadingPanel.Controls.Add(this.showPageTreeLoading);
            this.showPageTreeLoadingPanel.Controls.Add(this.showPageTreeLabel);
            this.showPageTreeLoadingPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.showPageTreeLoadingPanel.Location = new System.Drawing.Point(0, 214);
            this.showPageTreeLoadingPanel.Name = "showPageTreeLoadingPanel";
            this.showPageTreeLoadingPanel.Size = new System.Drawing.Size(120, 95);
            this.showPageTreeLoadingPanel.TabIndex = 38;
            // 
            // showPageTreeLoading
            // 
            this.showPageTreeLoading.Location = new System.Drawing.Point(30, 2);
            this.showPageTreeLoading.Name = "showPageTreeLoading";
            this.showPageTreeLoading.Size = new System.Drawing.Size(50, 50);
            this.showPageTreeLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.showPageTreeLoading.TabIndex = 38;
            this.showPageTreeLoading.TabStop = false;
            // 
            // showPageTreeLabel
            // 
            this.showPageTreeLabel.BackColor = System.Drawing.Color.Transparent;
            this.showPageTreeLabel.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.showPageTreeLabel.ForeColor = System.Drawing.Color.White;
            this.showPageTreeLabel.Location = new System.Drawing.Point(8, 55);
            this.showPageTreeLabel.Name = "showPageTreeLabel";
            this.showPageTreeLabel.Size = new System.Drawing.Size(95, 36);
            this.showPageTreeLabel.TabIndex = 102;
            this.showPageTreeLabel.Text = "Loading Crew...";
            this.showPageTreeLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ThemePanel
            // 
            this.ThemePanel.Controls.Add(this.audioPlayer1);
            this.ThemePanel.Controls.Add(this.label28);
            this.ThemePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ThemePanel.Location = new System.Drawing.Point(0, 309);
            this.ThemePanel.Name = "ThemePanel";
            this.ThemePanel.Size = new System.Drawing.Size(120, 84);
            this.ThemePanel.TabIndex = 31;
            // 
            // audioPlayer1
            // 
            this.audioPlayer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.audioPlayer1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.audioPlayer1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.audioPlayer1.Location = new System.Drawing.Point(0, 21);
            this.audioPlayer1.Margin = new System.Windows.Forms.Padding(4);
            this.audioPlayer1.Name = "audioPlayer1";
            this.audioPlayer1.Size = new System.Drawing.Size(120, 63);
            this.audioPlayer1.TabIndex = 31;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Dock = System.Windows.Forms.DockStyle.Top;
            this.label28.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.label28.Location = new System.Drawing.Point(0, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(71, 14);
            this.label28.TabIndex = 101;
            this.label28.Text = "Theme Song:";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.triggerLabel2);
            this.panel4.Controls.Add(this.triggerLabel3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 393);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(120, 67);
            this.panel4.TabIndex = 38;
            // 
            // triggerLabel2
            // 
            this.triggerLabel2.AutoSize = true;
            this.triggerLabel2.BackColor = System.Drawing.Color.Transparent;
            this.triggerLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel2.CurveDirection = Curve.Both;
            this.triggerLabel2.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.triggerLabel2.Image = ((System.Drawing.Image)(resources.GetObject("triggerLabel2.Image")));
            this.triggerLabel2.Location = new System.Drawing.Point(10, 7);
            this.triggerLabel2.MaximumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel2.MinimumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel2.Name = "triggerLabel2";
            this.triggerLabel2.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel2.TabIndex = 38;
            this.triggerLabel2.Text = "On TVRage.com";
            this.triggerLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.triggerLabel2.Click += new System.EventHandler(this.triggerLabel2_Click);
            // 
            // triggerLabel3
            // 
            this.triggerLabel3.AutoSize = true;
            this.triggerLabel3.BackColor = System.Drawing.Color.Transparent;
            this.triggerLabel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel3.CurveDirection = Curve.Both;
            this.triggerLabel3.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.triggerLabel3.Image = ((System.Drawing.Image)(resources.GetObject("triggerLabel3.Image")));
            this.triggerLabel3.Location = new System.Drawing.Point(10, 37);
            this.triggerLabel3.MaximumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel3.MinimumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel3.Name = "triggerLabel3";
            this.triggerLabel3.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel3.TabIndex = 39;
            this.triggerLabel3.Text = "On ShareTV.org";
            this.triggerLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.triggerLabel3.Click += new System.EventHandler(this.triggerLabel3_Click);
            // 
            // ShowTree
            // 
            this.ShowTree.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ShowTree.BackColor = System.Drawing.Color.Black;
            this.ShowTree.Location = new System.Drawing.Point(0, 0);
            this.ShowTree.Margin = new System.Windows.Forms.Padding(4);
            this.ShowTree.Name = "ShowTree";
            this.ShowTree.Size = new System.Drawing.Size(113, 196);
            this.ShowTree.TabIndex = 102;
            this.ShowTree.Item_Click += new System.EventHandler(this.ShowTree_Item_Click);
            // 
            // BrowseMenuPage
            // 
            this.BrowseMenuPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.BrowseMenuPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BrowseMenuPage.Controls.Add(this.BrowseTree);
            this.BrowseMenuPage.Name = "BrowseMenuPage";
            this.BrowseMenuPage.Size = new System.Drawing.Size(120, 460);
            this.BrowseMenuPage.TabIndex = 1;
            // 
            // BrowseTree
            // 
            this.BrowseTree.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BrowseTree.BackColor = System.Drawing.Color.Black;
            this.BrowseTree.Location = new System.Drawing.Point(0, 0);
            this.BrowseTree.Margin = new System.Windows.Forms.Padding(4);
            this.BrowseTree.Name = "BrowseTree";
            this.BrowseTree.Size = new System.Drawing.Size(113, 457);
            this.BrowseTree.TabIndex = 37;
            this.BrowseTree.Item_Click += new System.EventHandler(this.BrowseTree_Item_Click);
            // 
            // EpisodeMenuPage
            // 
            this.EpisodeMenuPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.EpisodeMenuPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.EpisodeMenuPage.Controls.Add(this.EpisodeTree);
            this.EpisodeMenuPage.Name = "EpisodeMenuPage";
            this.EpisodeMenuPage.Size = new System.Drawing.Size(120, 460);
            this.EpisodeMenuPage.TabIndex = 2;
            // 
            // EpisodeTree
            // 
            this.EpisodeTree.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.EpisodeTree.BackColor = System.Drawing.Color.Black;
            this.EpisodeTree.Location = new System.Drawing.Point(0, 0);
            this.EpisodeTree.Margin = new System.Windows.Forms.Padding(4);
            this.EpisodeTree.Name = "EpisodeTree";
            this.EpisodeTree.Size = new System.Drawing.Size(113, 254);
            this.EpisodeTree.TabIndex = 103;
            this.EpisodeTree.Item_Click += new System.EventHandler(this.EpisodeTree_Item_Click);
            // 
            // SettingsMenuPage
            // 
            this.SettingsMenuPage.Controls.Add(this.SettingsTree);
            this.SettingsMenuPage.Name = "SettingsMenuPage";
            this.SettingsMenuPage.Size = new System.Drawing.Size(120, 460);
            this.SettingsMenuPage.TabIndex = 4;
            // 
            // SettingsTree
            // 
            this.SettingsTree.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SettingsTree.BackColor = System.Drawing.Color.Black;
            this.SettingsTree.Location = new System.Drawing.Point(0, 0);
            this.SettingsTree.Margin = new System.Windows.Forms.Padding(4);
            this.SettingsTree.Name = "SettingsTree";
            this.SettingsTree.Size = new System.Drawing.Size(113, 423);
            this.SettingsTree.TabIndex = 104;
            this.SettingsTree.Item_Click += new System.EventHandler(this.SettingsTree_Item_Click);
            // 
            // HelpMenuPage
            // 
            this.HelpMenuPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.HelpMenuPage.Controls.Add(this.triggerLabel1);
            this.HelpMenuPage.Controls.Add(this.HelpTree);
            this.HelpMenuPage.Name = "HelpMenuPage";
            this.HelpMenuPage.Size = new System.Drawing.Size(120, 460);
            this.HelpMenuPage.TabIndex = 3;
            // 
            // triggerLabel1
            // 
            this.triggerLabel1.AutoSize = true;
            this.triggerLabel1.BackColor = System.Drawing.Color.Transparent;
            this.triggerLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel1.CurveDirection = Curve.Both;
            this.triggerLabel1.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.triggerLabel1.Image = ((System.Drawing.Image)(resources.GetObject("triggerLabel1.Image")));
            this.triggerLabel1.Location = new System.Drawing.Point(10, 430);
            this.triggerLabel1.MaximumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel1.MinimumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel1.Name = "triggerLabel1";
            this.triggerLabel1.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel1.TabIndex = 38;
            this.triggerLabel1.Text = "Getting Started";
            this.triggerLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.triggerLabel1.Click += new System.EventHandler(this.triggerLabel1_Click);
            // 
            // HelpTree
            // 
            this.HelpTree.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.HelpTree.BackColor = System.Drawing.Color.Black;
            this.HelpTree.Location = new System.Drawing.Point(0, 0);
            this.HelpTree.Margin = new System.Windows.Forms.Padding(4);
            this.HelpTree.Name = "HelpTree";
            this.HelpTree.Size = new System.Drawing.Size(113, 143);
            this.HelpTree.TabIndex = 38;
            this.HelpTree.Item_Click += new System.EventHandler(this.HelpTree_Item_Click);
            // 
            // multiPaneControl1
            // 
            this.multiPaneControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.multiPaneControl1.Controls.Add(this.BrowsingPage);
            this.multiPaneControl1.Controls.Add(this.MultiPaneWithAd);
            this.multiPaneControl1.Controls.Add(this.GeneralSettingsPage);
            this.multiPaneControl1.Controls.Add(this.FavoritesSettingsPage);
            this.multiPaneControl1.Controls.Add(this.TorrentSettingsPage);
            this.multiPaneControl1.Controls.Add(this.AboutPage);
            this.multiPaneControl1.Controls.Add(this.FAQPage);
            this.multiPaneControl1.Controls.Add(this.ContactUsPage);
            this.multiPaneControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.multiPaneControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.multiPaneControl1.Location = new System.Drawing.Point(110, 0);
            this.multiPaneControl1.Name = "multiPaneControl1";
            this.multiPaneControl1.SelectedPage = this.FAQPage;
            this.multiPaneControl1.Size = new System.Drawing.Size(600, 460);
            this.multiPaneControl1.TabIndex = 19;
            this.multiPaneControl1.Text = "multiPaneControl1";
            // 
            // BrowsingPage
            // 
            this.BrowsingPage.BackColor = System.Drawing.Color.Black;
            this.BrowsingPage.Controls.Add(this.browsingPage1);
            this.BrowsingPage.Name = "BrowsingPage";
            this.BrowsingPage.Size = new System.Drawing.Size(600, 460);
            this.BrowsingPage.TabIndex = 9;
            // 
            // browsingPage1
            // 
            this.browsingPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.browsingPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.browsingPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browsingPage1.Location = new System.Drawing.Point(0, 0);
            this.browsingPage1.Margin = new System.Windows.Forms.Padding(4);
            this.browsingPage1.Name = "browsingPage1";
            this.browsingPage1.Size = new System.Drawing.Size(600, 460);
            this.browsingPage1.TabIndex = 28;
            // 
            // MultiPaneWithAd
            // 
            this.MultiPaneWithAd.Controls.Add(this.multiPaneControlWithAd);
            this.MultiPaneWithAd.Name = "MultiPaneWithAd";
            this.MultiPaneWithAd.Size = new System.Drawing.Size(600, 460);
            this.MultiPaneWithAd.TabIndex = 18;
            // 
            // multiPaneControlWithAd
            // 
            this.multiPaneControlWithAd.Controls.Add(this.ShowInfoPage);
            this.multiPaneControlWithAd.Controls.Add(this.EpisodeInfoPage);
            this.multiPaneControlWithAd.Controls.Add(this.OSTPage);
            this.multiPaneControlWithAd.Controls.Add(this.SimilarShowsPage);
            this.multiPaneControlWithAd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiPaneControlWithAd.Location = new System.Drawing.Point(0, 0);
            this.multiPaneControlWithAd.Name = "multiPaneControlWithAd";
            this.multiPaneControlWithAd.SelectedPage = this.ShowInfoPage;
            this.multiPaneControlWithAd.Size = new System.Drawing.Size(600, 460);
            this.multiPaneControlWithAd.TabIndex = 32;
            this.multiPaneControlWithAd.Text = "multiPaneControl2";
            // 
            // ShowInfoPage
            // 
            this.ShowInfoPage.Controls.Add(this.showPageControl1);
            this.ShowInfoPage.Name = "ShowInfoPage";
            this.ShowInfoPage.Size = new System.Drawing.Size(600, 460);
            this.ShowInfoPage.TabIndex = 10;
            // 
            // showPageControl1
            // 
            this.showPageControl1.AutoScroll = true;
            this.showPageControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.showPageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showPageControl1.Location = new System.Drawing.Point(0, 0);
            this.showPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.showPageControl1.Name = "showPageControl1";
            this.showPageControl1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.showPageControl1.Size = new System.Drawing.Size(600, 460);
            this.showPageControl1.TabIndex = 28;
            // 
            // EpisodeInfoPage
            // 
            this.EpisodeInfoPage.Controls.Add(this.episodePageControl1);
            this.EpisodeInfoPage.Name = "EpisodeInfoPage";
            this.EpisodeInfoPage.Size = new System.Drawing.Size(600, 460);
            this.EpisodeInfoPage.TabIndex = 11;
            // 
            // episodePageControl1
            // 
            this.episodePageControl1.AutoScroll = true;
            this.episodePageControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.episodePageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.episodePageControl1.Location = new System.Drawing.Point(0, 0);
            this.episodePageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.episodePageControl1.Name = "episodePageControl1";
            this.episodePageControl1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.episodePageControl1.Size = new System.Drawing.Size(600, 460);
            this.episodePageControl1.TabIndex = 28;
            // 
            // OSTPage
            // 
            this.OSTPage.Name = "OSTPage";
            this.OSTPage.Size = new System.Drawing.Size(600, 460);
            this.OSTPage.TabIndex = 12;
            // 
            // SimilarShowsPage
            // 
            this.SimilarShowsPage.Name = "SimilarShowsPage";
            this.SimilarShowsPage.Size = new System.Drawing.Size(600, 460);
            this.SimilarShowsPage.TabIndex = 14;
            // 
            // GeneralSettingsPage
            // 
            this.GeneralSettingsPage.Controls.Add(this.generalSettingsControl1);
            this.GeneralSettingsPage.Name = "GeneralSettingsPage";
            this.GeneralSettingsPage.Size = new System.Drawing.Size(600, 460);
            this.GeneralSettingsPage.TabIndex = 20;
            // 
            // generalSettingsControl1
            // 
            this.generalSettingsControl1.AutoScroll = true;
            this.generalSettingsControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.generalSettingsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalSettingsControl1.Location = new System.Drawing.Point(0, 0);
            this.generalSettingsControl1.Margin = new System.Windows.Forms.Padding(4);
            this.generalSettingsControl1.Name = "generalSettingsControl1";
            this.generalSettingsControl1.Size = new System.Drawing.Size(600, 460);
            this.generalSettingsControl1.TabIndex = 31;
            // 
            // FavoritesSettingsPage
            // 
            this.FavoritesSettingsPage.Controls.Add(this.FavoritesSettingsControl1);
            this.FavoritesSettingsPage.Name = "FavoritesSettingsPage";
            this.FavoritesSettingsPage.Size = new System.Drawing.Size(600, 460);
            this.FavoritesSettingsPage.TabIndex = 21;
            // 
            // FavoritesSettingsControl1
            // 
            this.FavoritesSettingsControl1.AutoScroll = true;
            this.FavoritesSettingsControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.FavoritesSettingsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FavoritesSettingsControl1.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FavoritesSettingsControl1.Location = new System.Drawing.Point(0, 0);
            this.FavoritesSettingsControl1.Name = "FavoritesSettingsControl1";
            this.FavoritesSettingsControl1.Size = new System.Drawing.Size(600, 460);
            this.FavoritesSettingsControl1.TabIndex = 29;
            // 
            // TorrentSettingsPage
            // 
            this.TorrentSettingsPage.Controls.Add(this.torrentSettingsControl1);
            this.TorrentSettingsPage.Name = "TorrentSettingsPage";
            this.TorrentSettingsPage.Size = new System.Drawing.Size(600, 460);
            this.TorrentSettingsPage.TabIndex = 19;
            // 
            // torrentSettingsControl1
            // 
            this.torrentSettingsControl1.AutoScroll = true;
            this.torrentSettingsControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.torrentSettingsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.torrentSettingsControl1.Location = new System.Drawing.Point(0, 0);
            this.torrentSettingsControl1.Margin = new System.Windows.Forms.Padding(4);
            this.torrentSettingsControl1.Name = "torrentSettingsControl1";
            this.torrentSettingsControl1.Size = new System.Drawing.Size(600, 460);
            this.torrentSettingsControl1.TabIndex = 38;
            // 
            // AboutPage
            // 
            this.AboutPage.Controls.Add(this.aboutPageControl1);
            this.AboutPage.Name = "AboutPage";
            this.AboutPage.Size = new System.Drawing.Size(600, 460);
            this.AboutPage.TabIndex = 22;
            // 
            // aboutPageControl1
            // 
            this.aboutPageControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.aboutPageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aboutPageControl1.Location = new System.Drawing.Point(0, 0);
            this.aboutPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.aboutPageControl1.Name = "aboutPageControl1";
            this.aboutPageControl1.Size = new System.Drawing.Size(600, 460);
            this.aboutPageControl1.TabIndex = 36;
            // 
            // FAQPage
            // 
            this.FAQPage.Controls.Add(this.faqPageControl1);
            this.FAQPage.Name = "FAQPage";
            this.FAQPage.Size = new System.Drawing.Size(600, 460);
            this.FAQPage.TabIndex = 24;
            // 
            // faqPageControl1
            // 
            this.faqPageControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.faqPageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.faqPageControl1.Location = new System.Drawing.Point(0, 0);
            this.faqPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.faqPageControl1.Name = "faqPageControl1";
            this.faqPageControl1.Size = new System.Drawing.Size(600, 460);
            this.faqPageControl1.TabIndex = 36;
            // 
            // ContactUsPage
            // 
            this.ContactUsPage.Controls.Add(this.contactUsPageControl1);
            this.ContactUsPage.Name = "ContactUsPage";
            this.ContactUsPage.Size = new System.Drawing.Size(600, 460);
            this.ContactUsPage.TabIndex = 23;
            // 
            // contactUsPageControl1
            // 
            this.contactUsPageControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.contactUsPageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactUsPageControl1.Location = new System.Drawing.Point(0, 0);
            this.contactUsPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.contactUsPageControl1.Name = "contactUsPageControl1";
            this.contactUsPageControl1.Size = new System.Drawing.Size(600, 460);
            this.contactUsPageControl1.TabIndex = 36;
            // 
            // DownloadsPage
            // 
            this.DownloadsPage.Controls.Add(this.torrentDownloaderPageControl1);
            this.DownloadsPage.Name = "DownloadsPage";
            this.DownloadsPage.Size = new System.Drawing.Size(710, 460);
            this.DownloadsPage.TabIndex = 2;
            // 
            // torrentDownloaderPageControl1
            // 
            this.torrentDownloaderPageControl1.BackColor = System.Drawing.Color.Transparent;
            this.torrentDownloaderPageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.torrentDownloaderPageControl1.Location = new System.Drawing.Point(0, 0);
            this.torrentDownloaderPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.torrentDownloaderPageControl1.Name = "torrentDownloaderPageControl1";
            this.torrentDownloaderPageControl1.Size = new System.Drawing.Size(710, 460);
            this.torrentDownloaderPageControl1.TabIndex = 28;
            // 
            // FavoritesPage
            // 
            this.FavoritesPage.Controls.Add(this.FavoriteshowsPage1);
            this.FavoritesPage.Name = "FavoritesPage";
            this.FavoritesPage.Size = new System.Drawing.Size(710, 460);
            this.FavoritesPage.TabIndex = 3;
            // 
            // FavoriteshowsPage1
            // 
            this.FavoriteshowsPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FavoriteshowsPage1.Location = new System.Drawing.Point(0, 0);
            this.FavoriteshowsPage1.Margin = new System.Windows.Forms.Padding(4);
            this.FavoriteshowsPage1.Name = "FavoriteshowsPage1";
            this.FavoriteshowsPage1.Size = new System.Drawing.Size(710, 460);
            this.FavoriteshowsPage1.TabIndex = 37;
            // 
            // HomePanePage
            // 
            this.HomePanePage.Controls.Add(this.homeControl1);
            this.HomePanePage.Name = "HomePanePage";
            this.HomePanePage.Size = new System.Drawing.Size(710, 460);
            this.HomePanePage.TabIndex = 5;
            // 
            // homeControl1
            // 
            this.homeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.homeControl1.Location = new System.Drawing.Point(0, 0);
            this.homeControl1.Margin = new System.Windows.Forms.Padding(4);
            this.homeControl1.Name = "homeControl1";
            this.homeControl1.Size = new System.Drawing.Size(710, 460);
            this.homeControl1.TabIndex = 36;
            // 
            // WithAdNoTreePage
            // 
            this.WithAdNoTreePage.Controls.Add(this.WithAdNoTreeMultiPane);
            this.WithAdNoTreePage.Name = "WithAdNoTreePage";
            this.WithAdNoTreePage.Size = new System.Drawing.Size(710, 460);
            this.WithAdNoTreePage.TabIndex = 7;
            // 
            // WithAdNoTreeMultiPane
            // 
            this.WithAdNoTreeMultiPane.Controls.Add(this.NetworkInfoPage);
            this.WithAdNoTreeMultiPane.Controls.Add(this.ProfilePage);
            this.WithAdNoTreeMultiPane.Controls.Add(this.TorrentSearchPage);
            this.WithAdNoTreeMultiPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WithAdNoTreeMultiPane.Location = new System.Drawing.Point(0, 0);
            this.WithAdNoTreeMultiPane.Name = "WithAdNoTreeMultiPane";
            this.WithAdNoTreeMultiPane.SelectedPage = this.TorrentSearchPage;
            this.WithAdNoTreeMultiPane.Size = new System.Drawing.Size(710, 460);
            this.WithAdNoTreeMultiPane.TabIndex = 37;
            this.WithAdNoTreeMultiPane.Text = "multiPaneControl2";
            // 
            // NetworkInfoPage
            // 
            this.NetworkInfoPage.Controls.Add(this.networkInfoPageControl1);
            this.NetworkInfoPage.Name = "NetworkInfoPage";
            this.NetworkInfoPage.Size = new System.Drawing.Size(710, 460);
            this.NetworkInfoPage.TabIndex = 1;
            // 
            // networkInfoPageControl1
            // 
            this.networkInfoPageControl1.AutoScroll = true;
            this.networkInfoPageControl1.BackColor = System.Drawing.Color.Transparent;
            this.networkInfoPageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.networkInfoPageControl1.Location = new System.Drawing.Point(0, 0);
            this.networkInfoPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.networkInfoPageControl1.Name = "networkInfoPageControl1";
            this.networkInfoPageControl1.Padding = new System.Windows.Forms.Padding(20, 0, 30, 10);
            this.networkInfoPageControl1.Size = new System.Drawing.Size(710, 460);
            this.networkInfoPageControl1.TabIndex = 28;
            // 
            // ProfilePage
            // 
            this.ProfilePage.Controls.Add(this.profilePageControl1);
            this.ProfilePage.Name = "ProfilePage";
            this.ProfilePage.Size = new System.Drawing.Size(710, 460);
            this.ProfilePage.TabIndex = 0;
            // 
            // profilePageControl1
            // 
            this.profilePageControl1.AutoScroll = true;
            this.profilePageControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.profilePageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profilePageControl1.Location = new System.Drawing.Point(0, 0);
            this.profilePageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.profilePageControl1.Name = "profilePageControl1";
            this.profilePageControl1.Padding = new System.Windows.Forms.Padding(20, 0, 30, 10);
            this.profilePageControl1.Size = new System.Drawing.Size(710, 460);
            this.profilePageControl1.TabIndex = 28;
            // 
            // TorrentSearchPage
            // 
            this.TorrentSearchPage.Controls.Add(this.searchPageControl1);
            this.TorrentSearchPage.Name = "TorrentSearchPage";
            this.TorrentSearchPage.Size = new System.Drawing.Size(710, 460);
            this.TorrentSearchPage.TabIndex = 2;
            // 
            // searchPageControl1
            // 
            this.searchPageControl1.BackColor = System.Drawing.Color.Transparent;
            this.searchPageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchPageControl1.Location = new System.Drawing.Point(0, 0);
            this.searchPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.searchPageControl1.Name = "searchPageControl1";
            this.searchPageControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.searchPageControl1.Size = new System.Drawing.Size(710, 460);
            this.searchPageControl1.TabIndex = 37;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.FeaturedLabel);
            this.panel1.Controls.Add(this.FavoritesLabel);
            this.panel1.Controls.Add(this.BrowseLabel);
            this.panel1.Controls.Add(this.TorrentSearchLabel);
            this.panel1.Controls.Add(this.DownloadsLabel);
            this.panel1.Controls.Add(this.SettingsLabel);
            this.panel1.Controls.Add(this.HelpLabel);
            this.panel1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(177)))), ((int)(((byte)(177)))));
            this.panel1.Location = new System.Drawing.Point(251, 37);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel1.Size = new System.Drawing.Size(518, 32);
            this.panel1.TabIndex = 29;
            this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            // 
            // FeaturedLabel
            // 
            this.FeaturedLabel.BackColor = System.Drawing.Color.Transparent;
            this.FeaturedLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FeaturedLabel.Location = new System.Drawing.Point(3, 5);
            this.FeaturedLabel.Name = "FeaturedLabel";
            this.FeaturedLabel.Size = new System.Drawing.Size(46, 23);
            this.FeaturedLabel.TabIndex = 21;
            this.FeaturedLabel.Text = "Home";
            this.FeaturedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FeaturedLabel.Click += new System.EventHandler(this.FeaturedLabel_Click);
            this.FeaturedLabel.MouseEnter += new System.EventHandler(this.TitleLabels_MouseEnter);
            // 
            // FavoritesLabel
            // 
            this.FavoritesLabel.BackColor = System.Drawing.Color.Transparent;
            this.FavoritesLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FavoritesLabel.Location = new System.Drawing.Point(55, 5);
            this.FavoritesLabel.Name = "FavoritesLabel";
            this.FavoritesLabel.Size = new System.Drawing.Size(100, 23);
            this.FavoritesLabel.TabIndex = 28;
            this.FavoritesLabel.Text = "Favorite Shows";
            this.FavoritesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FavoritesLabel.Click += new System.EventHandler(this.FavoritesLabel_Click);
            this.FavoritesLabel.MouseEnter += new System.EventHandler(this.TitleLabels_MouseEnter);
            // 
            // BrowseLabel
            // 
            this.BrowseLabel.BackColor = System.Drawing.Color.Transparent;
            this.BrowseLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BrowseLabel.Location = new System.Drawing.Point(161, 5);
            this.BrowseLabel.Name = "BrowseLabel";
            this.BrowseLabel.Size = new System.Drawing.Size(55, 23);
            this.BrowseLabel.TabIndex = 27;
            this.BrowseLabel.Text = "Browse";
            this.BrowseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BrowseLabel.Click += new System.EventHandler(this.BrowseLabel_Click);
            this.BrowseLabel.MouseEnter += new System.EventHandler(this.TitleLabels_MouseEnter);
            // 
            // TorrentSearchLabel
            // 
            this.TorrentSearchLabel.BackColor = System.Drawing.Color.Transparent;
            this.TorrentSearchLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TorrentSearchLabel.Location = new System.Drawing.Point(222, 5);
            this.TorrentSearchLabel.Name = "TorrentSearchLabel";
            this.TorrentSearchLabel.Size = new System.Drawing.Size(95, 23);
            this.TorrentSearchLabel.TabIndex = 26;
            this.TorrentSearchLabel.Text = "Torrent Search";
            this.TorrentSearchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TorrentSearchLabel.Click += new System.EventHandler(this.TorrentSearchLabel_Click);
            this.TorrentSearchLabel.MouseEnter += new System.EventHandler(this.TitleLabels_MouseEnter);
            // 
            // DownloadsLabel
            // 
            this.DownloadsLabel.BackColor = System.Drawing.Color.Transparent;
            this.DownloadsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DownloadsLabel.Location = new System.Drawing.Point(323, 5);
            this.DownloadsLabel.Name = "DownloadsLabel";
            this.DownloadsLabel.Size = new System.Drawing.Size(75, 23);
            this.DownloadsLabel.TabIndex = 22;
            this.DownloadsLabel.Text = "Downloads";
            this.DownloadsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DownloadsLabel.Click += new System.EventHandler(this.DownloadsLabel_Click);
            this.DownloadsLabel.MouseEnter += new System.EventHandler(this.TitleLabels_MouseEnter);
            // 
            // SettingsLabel
            // 
            this.SettingsLabel.BackColor = System.Drawing.Color.Transparent;
            this.SettingsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SettingsLabel.Location = new System.Drawing.Point(404, 5);
            this.SettingsLabel.Name = "SettingsLabel";
            this.SettingsLabel.Size = new System.Drawing.Size(60, 23);
            this.SettingsLabel.TabIndex = 23;
            this.SettingsLabel.Text = "Settings";
            this.SettingsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SettingsLabel.Click += new System.EventHandler(this.SettingsLabel_Click);
            this.SettingsLabel.MouseEnter += new System.EventHandler(this.TitleLabels_MouseEnter);
            // 
            // HelpLabel
            // 
            this.HelpLabel.BackColor = System.Drawing.Color.Transparent;
            this.HelpLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HelpLabel.Location = new System.Drawing.Point(470, 5);
            this.HelpLabel.Name = "HelpLabel";
            this.HelpLabel.Size = new System.Drawing.Size(39, 23);
            this.HelpLabel.TabIndex = 24;
            this.HelpLabel.Text = "Help";
            this.HelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.HelpLabel.Click += new System.EventHandler(this.HelpLabel_Click);
            this.HelpLabel.MouseEnter += new System.EventHandler(this.TitleLabels_MouseEnter);
            // 
            // picBxDollar
            // 
            this.picBxDollar.BackColor = System.Drawing.Color.Black;
            this.picBxDollar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBxDollar.Image = global::TVTrigger.Properties.Resources.dollar;
            this.picBxDollar.Location = new System.Drawing.Point(775, 163);
            this.picBxDollar.Name = "picBxDollar";
            this.picBxDollar.Size = new System.Drawing.Size(20, 21);
            this.picBxDollar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBxDollar.TabIndex = 39;
            this.picBxDollar.TabStop = false;
            this.picBxDollar.Click += new System.EventHandler(this.picBxDollar_Click);
            this.picBxDollar.MouseEnter += new System.EventHandler(this.picBxDollar_MouseEnter);
            this.picBxDollar.MouseLeave += new System.EventHandler(this.picBxDollar_MouseLeave);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CheckBeforeClose = true;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.picBxDollar);
            this.Controls.Add(this.picBxTwitter);
            this.Controls.Add(this.picBxFacebook);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMainWindow = true;
            this.MinHeight = 600;
            this.Minimizable = true;
            this.MinWidth = 800;
            this.Name = "MainForm";
            this.Resizable = true;
            this.Text = "TVTrigger";
            this.WithLogo = true;
            this.OnClose += new System.EventHandler(this.MainForm_OnClose);
            this.Form_Deactivated += new System.EventHandler(this.MainForm_Form_Deactivated);
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.picBxFacebook, 0);
            this.Controls.SetChildIndex(this.picBxTwitter, 0);
            this.Controls.SetChildIndex(this.picBxDollar, 0);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.backStackPanel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBxFacebook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBxTwitter)).EndInit();
            this.panel2.ResumeLayout(false);
            this.BackPaneControl.ResumeLayout(false);
            this.TreePage.ResumeLayout(false);
            this.multiPaneControl3.ResumeLayout(false);
            this.ShowMenuPage.ResumeLayout(false);
            this.showPageTreeLoadingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.showPageTreeLoading)).EndInit();
            this.ThemePanel.ResumeLayout(false);
            this.ThemePanel.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.BrowseMenuPage.ResumeLayout(false);
            this.EpisodeMenuPage.ResumeLayout(false);
            this.SettingsMenuPage.ResumeLayout(false);
            this.HelpMenuPage.ResumeLayout(false);
            this.HelpMenuPage.PerformLayout();
            this.multiPaneControl1.ResumeLayout(false);
            this.BrowsingPage.ResumeLayout(false);
            this.MultiPaneWithAd.ResumeLayout(false);
            this.multiPaneControlWithAd.ResumeLayout(false);
            this.ShowInfoPage.ResumeLayout(false);
            this.EpisodeInfoPage.ResumeLayout(false);
            this.GeneralSettingsPage.ResumeLayout(false);
            this.FavoritesSettingsPage.ResumeLayout(false);
            this.TorrentSettingsPage.ResumeLayout(false);
            this.AboutPage.ResumeLayout(false);
            this.FAQPage.ResumeLayout(false);
            this.ContactUsPage.ResumeLayout(false);
            this.DownloadsPage.ResumeLayout(false);
            this.FavoritesPage.ResumeLayout(false);
            this.HomePanePage.ResumeLayout(false);
            this.WithAdNoTreePage.ResumeLayout(false);
            this.WithAdNoTreeMultiPane.ResumeLayout(false);
            this.NetworkInfoPage.ResumeLayout(false);
            this.ProfilePage.ResumeLayout(false);
            this.TorrentSearchPage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBxDollar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public CALMENO.MainFormFlowLayoutPanel panel1;
        public System.Windows.Forms.Label FeaturedLabel;
        public System.Windows.Forms.Label BrowseLabel;
        public System.Windows.Forms.Label DownloadsLabel;
        public System.Windows.Forms.Label TorrentSearchLabel;
        public System.Windows.Forms.Label SettingsLabel;
        public System.Windows.Forms.Label HelpLabel;
        public System.Windows.Forms.ColumnHeader columnHeader1;
        public System.Windows.Forms.ColumnHeader columnHeader7;
        public System.Windows.Forms.ColumnHeader columnHeader2;
        public System.Windows.Forms.ColumnHeader columnHeader3;
        public System.Windows.Forms.ColumnHeader columnHeader4;
        public Kerido.Controls.MultiPaneControl multiPaneControl3;
        public Kerido.Controls.MultiPanePage ShowMenuPage;
        public Kerido.Controls.MultiPanePage BrowseMenuPage;
        public System.Windows.Forms.Label label28;
        public Kerido.Controls.MultiPanePage EpisodeMenuPage;
        public Kerido.Controls.MultiPanePage HelpMenuPage;
        public System.Windows.Forms.ImageList imageList1;
        public Kerido.Controls.MultiPanePage BrowsingPage;
        public BrPC.BrowsingPageControl browsingPage1;
        public Kerido.Controls.MultiPanePage ShowInfoPage;
        public JALRATO.ShowPageControl showPageControl1;
        public Kerido.Controls.MultiPanePage EpisodeInfoPage;
        public EpPC.EpisodePageControl episodePageControl1;
        public PrPC.ProfilePageControl profilePageControl1;
        public Kerido.Controls.MultiPanePage OSTPage;
        public Kerido.Controls.MultiPanePage SimilarShowsPage;
        public NetPC.NetworkInfoPageControl networkInfoPageControl1;
        public Kerido.Controls.MultiPanePage TreePage;
        private Kerido.Controls.MultiPanePage DownloadsPage;
        public TDPC.TorrentDownloaderPageControl torrentDownloaderPageControl1;
        private CALMENO.MainFormCurvePanel panel2;
        public System.Windows.Forms.Label FavoritesLabel;
        private Kerido.Controls.MultiPanePage FavoritesPage;
        private System.Windows.Forms.Timer timer1;
        public Kerido.Controls.MultiPaneControl BackPaneControl;
        public Kerido.Controls.MultiPaneControl multiPaneControlWithAd;
        public Kerido.Controls.MultiPaneControl multiPaneControl1;
        public Kerido.Controls.MultiPanePage MultiPaneWithAd;
        private Kerido.Controls.MultiPanePage HomePanePage;
        private Kerido.Controls.MultiPanePage TorrentSettingsPage;
        private Kerido.Controls.MultiPanePage GeneralSettingsPage;
        private SetPC.GeneralSettingsControl generalSettingsControl1;
        private System.Windows.Forms.Label BackLabel;
        private CALMENO.BackStackPanel backStackPanel1;
        private System.Windows.Forms.Panel panel3;
        private CALMENO.BackStackItem backStackItem1;
        private System.Windows.Forms.Timer timer2;
        private Kerido.Controls.MultiPanePage FavoritesSettingsPage;
        private Kerido.Controls.MultiPanePage WithAdNoTreePage;
        private Kerido.Controls.MultiPaneControl WithAdNoTreeMultiPane;
        private Kerido.Controls.MultiPanePage ProfilePage;
        private Kerido.Controls.MultiPanePage NetworkInfoPage;
        private Kerido.Controls.MultiPanePage TorrentSearchPage;
        public TSPC.SearchPageControl searchPageControl1;
        public IXVIVAN.FavoriteshowsPage FavoriteshowsPage1;
        public SetPC.TorrentSettingsControl torrentSettingsControl1;
        public System.ComponentModel.BackgroundWorker backgroundWorker1;
        public CALMENO.TriggerTree ShowTree;
        public CALMENO.TriggerTree EpisodeTree;
        public CALMENO.TriggerTree SettingsTree;
        private CALMENO.TriggerTree HelpTree;
        private Kerido.Controls.MultiPanePage AboutPage;
        private IXTEVIK.AboutPageControl aboutPageControl1;
        private Kerido.Controls.MultiPanePage ContactUsPage;
        private Kerido.Controls.MultiPanePage FAQPage;
        private IXTEVIK.ContactUsPageControl contactUsPageControl1;
        private IXTEVIK.FAQPageControl faqPageControl1;
        public HomeControl homeControl1;
        public System.Windows.Forms.NotifyIcon notifyIcon1;
        private CALMENO.TriggerLabel triggerLabel1;
        public SetPC.FavoritesSettingsControl FavoritesSettingsControl1;
        private CALMENO.TriggerLabel triggerLabel3;
        private CALMENO.TriggerLabel triggerLabel2;
        public CALMENO.AudioPlayer audioPlayer1;
        public System.Windows.Forms.Panel ThemePanel;
        public System.Windows.Forms.PictureBox showPageTreeLoading;
        public System.Windows.Forms.Label showPageTreeLabel;
        private System.Windows.Forms.Panel showPageTreeLoadingPanel;
        private System.Windows.Forms.Panel panel4;
        public CALMENO.TriggerTree BrowseTree;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem openTVTriggerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        public Kerido.Controls.MultiPanePage SettingsMenuPage;
        private System.ComponentModel.BackgroundWorker softwareUpdateBackgroundWorker;
        private System.Windows.Forms.Timer NewUpdatesTimer;
        private System.ComponentModel.BackgroundWorker blogUpdateBackgroundWorker;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.BackgroundWorker DUpdateFormBW;
        private System.Windows.Forms.PictureBox picBxFacebook;
        private System.Windows.Forms.PictureBox picBxTwitter;
        public System.ComponentModel.BackgroundWorker dataUpdateBackgroundWorker;
        private System.Windows.Forms.PictureBox picBxDollar;
    }
}
