using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Net;
using Kerido.Controls;
using System.Threading;
using PelbeRix;
using CALMENO;
using HFSPC;
using IXVIVAN;
using SetPC;
using BrPC;
using TSPC;
using JALRATO;
using EpPC;
using PrPC;
using NetPC;
using TDPC;
using IXTEVIK;
using JALNERO;
using TriggerBoxButtons = JALNERO.TriggerBoxButtons;
using MIBETRA;
using HEvPC;
using HGPC;

namespace TVTrigger
{
   public partial class MainForm : DefaultForm 
    {
        #region Fields

        #region Classes

        PelbeRix.UserActivityHook actHook;

        public PelbeRix.Engine engine;
        public PelbeRix.Show ShowClass;
        public PelbeRix.Episode EpisodeClass;  
        public PelbeRix.Person PersonClass;
        public PelbeRix.Network NetworkClass;

        #endregion

        #region Labels

        Label highlightedLabel;

        Label SelectedLabel;

        Stack<string> PagesStack;

        #endregion

        #region Threads

        public List<System.ComponentModel.BackgroundWorker> MiniImagesThreads;

        Thread ProfileInfoThread;

        Thread NetworkInfoThread;

        #endregion

        LoadingForm loadingForm;

        #region Notifiers

        private List<TaskbarNotifier> notifiers;

        #endregion

        #region FavoritesRelated

        public List<string> itemsFaving;

        #endregion

        #region Backgroundworkers-related

        public bool ReRunBackgroundWorker = false;

        public int miniImagesDoneCount = 0;

        #endregion

        public List<DateTime> NewEpisodeUpdateTimes;

        bool notifyingForTorrents = false;

        DataUpdater dataUpdater;
        public Thread CreateShowsThread;

        public int BrowseImagesLoading = 0;
        public int LastBrowseImageDownIndex = -1;

        bool IsGoingBack = false;

        SplashScreen splash;

        System.ComponentModel.BackgroundWorker onSplashBackgroundWorker;

        bool loadingShowInfo = false;

        DataUpdaterForm dataUpdaterForm;

        System.Threading.Mutex mutex;

        bool saveOnExit = false;

        public List<string> ResultsNames;

        public List<string> TmpResultNames;

        #endregion

        public MainForm()
        {
            OnSplashLoading();
        }

        public MainForm(System.Threading.Mutex m)
        {
            mutex = m;
            OnSplashLoading();
        }

        /// <summary>
        /// Prepares state that needs both the controls and the engine. Setting saveOnExit here
        /// means no save happens on exit until startup has reached this point.
        /// </summary>
        public void RunInitializations()
        {
            saveOnExit = true;

            UpdateNotifyIconColor();

            notifyIcon1.Visible = true;

            notifiers = new List<TaskbarNotifier>();

            NewEpisodeUpdateTimes = new List<DateTime>();

            BrowseImagesLoading = 0;
            LastBrowseImageDownIndex = -1;

            IsGoingBack = false;
            
            MiniImagesThreads = new List<System.ComponentModel.BackgroundWorker>();

            itemsFaving = new List<string>();
            PagesStack = new Stack<string>();
            PagesStack.Push("Home");

            dataUpdater = new DataUpdater(engine, this);
            dataUpdater.NewShowsFound += new EventHandler(dataUpdater_NewShowsFound);

            // Always do this at the start
            if(!engine.settings.cleanClose)
            {
                if (System.IO.File.Exists(engine.settings.torrentDirectory + "/fastresume.data"))
                {
                    System.IO.File.Delete(engine.settings.torrentDirectory + "/fastresume.data");
                }

                AddNotifier(new TaskbarNotifier("Error", "Some settings may be lost due to improper exit. If you are facing any problems please see \"Help\" page for guidance."));
            }

            // Marked as not clean and saved straight away, so a crash from here on is caught on
            // the next start.
            engine.settings.cleanClose = false;
            engine.settings.SaveSettings();
            // Until here ^

            UpdateNavBar();

            highlightedLabel = new Label();
            SelectedLabel = FeaturedLabel;

            panel1.SelectedLabel = SelectedLabel;

            SetBrowseTree();
            SetShowTree();
            SetEpisodeTree();
            SetSettingsTree();
            SetHelpTree();

            // The handlers are attached to every known show once; the data updater's new shows
            // get them when it completes.
            foreach (KeyValuePair<string, PelbeRix.Show> pair in engine.Shows)
            {
                pair.Value.UpdateFavingState += new EventHandler(MainForm_UpdateFavingState);
                pair.Value.GeneralInfo_DoneLoading += new EventHandler(MainForm_GeneralInfo_DoneLoading);
                pair.Value.Rating_DoneLoading += new EventHandler(MainForm_Rating_DoneLoading);
            }

            loadingShowInfo = false;
        }

        /// <summary>
        /// The update dialog opens at most once. The worker's busy state and the form's visibility
        /// both guard against a second one.
        /// </summary>
        void dataUpdater_NewShowsFound(object sender, EventArgs e)
        {
            if (!DUpdateFormBW.IsBusy)
            {
                if (dataUpdaterForm == null || !dataUpdaterForm.Visible)
                {
                    DUpdateFormBW.RunWorkerAsync(sender);
                }
            }
        }

        void MainForm_UpdateFavingState(object sender, EventArgs e)
        {
            UpdateFavingState();
        }

        /// <summary>
        /// Both constructors end here. The engine is built on a worker while the splash is shown
        /// modally. All further setup, including InitializeComponent, runs in the completion
        /// handler, so no control exists before it.
        /// </summary>
        public void OnSplashLoading()
        {
            splash = new SplashScreen();

            onSplashBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            onSplashBackgroundWorker.DoWork += new DoWorkEventHandler(onSplashBackgroundWorker_DoWork);
            onSplashBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(onSplashBackgroundWorker_RunWorkerCompleted);

            onSplashBackgroundWorker.RunWorkerAsync();

            splash.ShowDialog();
        }

        public void SetMainFormForControlsPart1()
        {
            homeControl1.gettingStartedControl1.SetMainForm(this);

            faqPageControl1.SetMainForm(this);

            browsingPage1.SetMainForm(this);

            showPageControl1.SetMainForm(this);

            episodePageControl1.SetMainForm(this);

            networkInfoPageControl1.SetMainForm(this);

            profilePageControl1.SetMainForm(this);

            searchPageControl1.SetMainForm(this);

            FavoriteshowsPage1.SetMainForm(this);

            FavoritesSettingsControl1.SetMainForm(this);

            generalSettingsControl1.SetMainForm(this);
        }

        public void SetMainFormForControlsPart2()
        {
            homeControl1.SetMainForm(this);

            torrentSettingsControl1.SetMainForm(this);

            torrentDownloaderPageControl1.SetMainForm(this);

            homeControl1.featuredShowsControl1.setMainForm(this);
        }

        public void RunNeededBWorkersOnStartup()
        {
            if (!dataUpdateBackgroundWorker.IsBusy)
            {
                dataUpdateBackgroundWorker.RunWorkerAsync();
            }

            if (!softwareUpdateBackgroundWorker.IsBusy)
            {
                softwareUpdateBackgroundWorker.RunWorkerAsync();
            }

            FavoriteshowsPage1.UpdateAllFavShows();
        }

        private void onSplashBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            engine = new PelbeRix.Engine();
        }

        /// <summary>
        /// Runs on the UI thread once the engine exists. The order matters: InitializeComponent
        /// creates the controls, RunInitializations uses them and the engine, and the pages get
        /// their MainForm reference before Browse starts loading.
        /// </summary>
        private void onSplashBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            splash.tvTriggerProgressBar1.Value = splash.tvTriggerProgressBar1.Value + 25;
            splash.SetText("Initializing components...");

            InitializeComponent();

            splash.tvTriggerProgressBar1.Value = splash.tvTriggerProgressBar1.Value + 25;
            splash.SetText("Linking controls...");

            RunInitializations();

            SetMainFormForControlsPart1();

            splash.tvTriggerProgressBar1.Value = splash.tvTriggerProgressBar1.Value + 25;
            splash.SetText("Parsing TV Shows...");

            SetMainFormForControlsPart2();

            //BrowsingPage is the only thing not lazy-loaded... so we need to load it when the app loads
            //This is because it is not loaded inside any control (unlike everything else)
            if(!browsingPage1.Active)
            {
                browsingPage1.Active = true;
                RunBrowsingPage();
            }

            splash.tvTriggerProgressBar1.Value = 100;
            splash.SetText("Done");

            JALNERO.FadeForm.Close(splash.Handle);

            if(!blogUpdateBackgroundWorker.IsBusy)
            {
                blogUpdateBackgroundWorker.RunWorkerAsync();
            }
        }

        public void CleanCloseApplication()
        {
            this.MainForm_OnClose(new Object(), new EventArgs());

            JALNERO.FadeForm.Close(this.Handle);
        }

        /// <summary>
        /// With forceExit, the close-time save is skipped. The mutex is released before restarting
        /// so the new instance can take it.
        /// </summary>
        public void RestartApplication(bool forceExit)
        {
            if (!forceExit)
            {
                this.MainForm_OnClose(new Object(), new EventArgs());
            }

            mutex.ReleaseMutex();
            mutex.Close();

            // if we invoke restart then we don't want to save anything again on close
            saveOnExit = false;

            Application.Restart();
        }

        #region Clicks
        private void FeaturedLabel_Click(object sender, EventArgs e)
        {
            PagesStack.Clear();
            GoToPage("Home");

            SelectedLabel = (Label)sender;
            this.panel1.SelectedLabel = SelectedLabel;
            this.panel1.Invalidate();
        }

        private void TorrentSearchLabel_Click(object sender, EventArgs e)
        {
            PagesStack.Clear();
            GoToPage("Search");

            SelectedLabel = (Label)sender;
            this.panel1.SelectedLabel = SelectedLabel;
            this.panel1.Invalidate();
        }

        private void DownloadsLabel_Click(object sender, EventArgs e)
        {
            PagesStack.Clear();
            GoToPage("Downloads");

            SelectedLabel = (Label)sender;
            this.panel1.SelectedLabel = SelectedLabel;
            this.panel1.Invalidate();
        }

        private void BrowseLabel_Click(object sender, EventArgs e)
        {
            PagesStack.Clear();
            GoToPage("Browse");

            // lazy-loading
            if (!browsingPage1.Active)
            {
                browsingPage1.Active = true;
                RunBrowsingPage();
            }

            SelectedLabel = (Label)sender;
            this.panel1.SelectedLabel = SelectedLabel;
            this.panel1.Invalidate();
        }

        private void SettingsLabel_Click(object sender, EventArgs e)
        {
            PagesStack.Clear();
            GoToPage("Settings");

            SelectedLabel = (Label)sender;
            this.panel1.SelectedLabel = SelectedLabel;
            this.panel1.Invalidate();
        }

        private void HelpLabel_Click(object sender, EventArgs e)
        {
            PagesStack.Clear();
            GoToPage("Help");

            SelectedLabel = (Label)sender;
            this.panel1.SelectedLabel = SelectedLabel;
            this.panel1.Invalidate();
        }
        #endregion

        #region DrawImages

        /// <summary>
        /// Draws the top-left corner image at the top and the bottom-left corner image at the
        /// bottom of a new bitmap of the menu's size. It is rebuilt on every resize.
        /// </summary>
        public Image SetMenuImage(int width, int height)
        {
            Image image = TVTrigger.Properties.Resources.TLMenuCorner;
            Image image2 = TVTrigger.Properties.Resources.BLMenuCorner;

            Bitmap newImage = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(newImage);
            g.DrawImage(image, 0, 0, image.Width, image.Height);
            g.DrawImage(image2, 0, newImage.Height - image2.Height, image2.Width, image2.Height);
            g.Save();

            return newImage;
        }

        private void multiPaneControl3_SizeChanged(object sender, EventArgs e)
        {
            // Skipped while minimized, because the pane can then report a size of zero and a
            // zero-sized Bitmap throws.
            if (WindowState != FormWindowState.Minimized)
            {
                this.multiPaneControl3.BackgroundImage = SetMenuImage(this.multiPaneControl3.Width, this.multiPaneControl3.Height);
            }
        }
        #endregion

        #region CreateShows
        public void RunBrowsingPage()
        {
            ResultsNames = new List<string>();
            ResultsNames = Browse.FilterByChar(engine.GetShowsNamesList(), '#');

            CreateShowsThread = new Thread(CreateShows);
            CreateShowsThread.Start();
        }

        /// <summary>
        /// Runs on the show's loader thread. Browse's panel is filled only for the show it shows.
        /// An empty description is shown as "-".
        /// </summary>
        void MainForm_GeneralInfo_DoneLoading(object sender, EventArgs e)
        {
            if (((PelbeRix.Show)sender).Name == browsingPage1.SelectedShow)
            {
                InvokeResources.ChangeControlText(browsingPage1.GenreLabel2, ((PelbeRix.Show)sender).GenresString);
                InvokeResources.ChangeControlText(browsingPage1.DesLabel, ((PelbeRix.Show)sender).Description);

                if (browsingPage1.DesLabel.Text == "")
                {
                    InvokeResources.ChangeControlText(browsingPage1.DesLabel, "-");
                }
            }

            if (loadingShowInfo && ShowClass.ShowRatingLoaded)
            {
                LoadShowGeneralInfo2();
            }
        }

        void MainForm_Rating_DoneLoading(object sender, EventArgs e)
        {
            if (((PelbeRix.Show)sender).Name == browsingPage1.SelectedShow)
                InvokeResources.ChangeControlText(browsingPage1.RatingLabel2, ((PelbeRix.Show)sender).Rating);

            if(loadingShowInfo && ShowClass.GeneralInfoLoaded)
            {
                LoadShowGeneralInfo2();
            }
        }

        /// <summary>
        /// Runs on CreateShowsThread, so all control changes go through InvokeResources. The first
        /// loop reserves one placeholder image per visible show. The second loop adds the items by
        /// index and removes filtered-out names from ResultsNames, stepping back after each
        /// removal. Afterwards, ResultsNames holds only the visible shows.
        /// </summary>
        public void CreateShows()
        {
            ListViewItem newitem;

            Font tmpfont = new Font("Calibri", 12.8F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));

            browsingPage1.FillBrowseFilters(ResultsNames);
            InvokeResources.HideControl(browsingPage1.pictureBox4);
            InvokeResources.HideControl(browsingPage1.label2);

            for (int index = 0; index < ResultsNames.Count; index++)
            {
                if(engine.CheckInFilter(ResultsNames[index], FilterType))
                {
                    InvokeResources.AddImageToImageList(browsingPage1.ResultsPanel, browsingPage1.imageList1, TVTrigger.Properties.Resources.NoImage_Framed);
                }
            }

            for (int index = 0; index < ResultsNames.Count; index++)
            {
                if (engine.CheckInFilter(ResultsNames[index], FilterType))
                {
                    try
                    {
                        // The image index is the loop index at the time. After a removal, the
                        // indexes of later items shift, so they line up with the placeholders
                        // added in the same order.
                        newitem = new ListViewItem(new[] {
                            ResultsNames[index]}, index, Color.White, Color.Empty, tmpfont);

                        InvokeResources.AddListViewItem(browsingPage1.ResultsPanel, newitem);
                    }
                    catch { }
                }
                else
                {
                    ResultsNames.RemoveAt(index);
                    index--;
                }
            }

            if (browsingPage1.ResultsPanel.Items.Count == 0)
            {
                InvokeResources.ShowControl(browsingPage1.label2);
            }

            LoadMiniImages();
        }

        /// <summary>
        /// Draws the poster centred at 68x53, with a 34/26 offset from the middle, on the 70x70
        /// transparent background, then draws the frame on top. With no image, a placeholder is
        /// used. The resource images are disposed after drawing.
        /// </summary>
        public Image CombineImagesForBrowse(Image Pic)
        {
            Image background = TVTrigger.Properties.Resources.Transparent_70x70;
            Image image = Pic;
            Image frame = TVTrigger.Properties.Resources.Frame;
            
            if (image == null)
            {
                image = TVTrigger.Properties.Resources.Image_Unavailable_75x75;
            }

            Graphics g = Graphics.FromImage(background);

            g.DrawImage(image, background.Width / 2 - 34, background.Height / 2 - 26, 68, 53);
            // Both subtractions cancel out, so the frame is drawn at 0,0.
            g.DrawImage(frame, (frame.Width / 2) - (frame.Width / 2), (frame.Height / 2) - (frame.Height / 2), frame.Width, frame.Height);

            g.Save();

            image.Dispose();
            frame.Dispose();

            return background;
        }

        /// <summary>
        /// Creates one worker per result, but starts only the first five.
        /// backgroundWorker2_RunWorkerCompleted starts the next one as each finishes, so at most
        /// five images download at once.
        /// </summary>
        public void LoadMiniImages()
        {
            BrowseImagesLoading = 0;
            LastBrowseImageDownIndex = -1;

            for (int i = 0; i < ResultsNames.Count; i++)
            {
                try
                {
                    MiniImagesThreads.Add(new System.ComponentModel.BackgroundWorker());
                    MiniImagesThreads[i].WorkerSupportsCancellation = true;
                    MiniImagesThreads[i].DoWork += new DoWorkEventHandler(backgroundWorker2_DoWork);
                    MiniImagesThreads[i].RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker2_RunWorkerCompleted);
                    
                    // run first 5
                    if (i < 5)
                    {
                        BrowseImagesLoading++;
                        LastBrowseImageDownIndex++;

                        MiniImagesThreads[i].RunWorkerAsync(i);
                    }
                }
                catch { }
            }
        }

        #endregion
        
        #region Clicks
        private void label26_Click(object sender, EventArgs e)
        {
            RunLink(ShowClass.OfficialURL);
        }

        private void CrewListView_ItemActivate(object sender, EventArgs e)
        {
            multiPaneControl1.SelectedPage = MultiPaneWithAd;
            multiPaneControlWithAd.SelectedPage = ProfilePage;
        }

        /// <summary>
        /// Only absolute http and https URLs are opened. Anything else is ignored, so a value like
        /// "-" never reaches Process.Start. A system with no program for web links gets a message.
        /// </summary>
        public static void RunLink(string strURL)
        {
            if (!IsWebLink(strURL))
            {
                return;
            }

            ProcessStartInfo psi = new ProcessStartInfo(strURL);
            try
            {
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                JALNERO.TriggerBox.Appear(ex.Message + "\n" + strURL, "Link Exception");
            }
        }

        private static bool IsWebLink(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
        #endregion

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // The layout offsets only apply at the minimum size or larger.
            if (this.Width >= 800 && this.Height >= 600)
            {
                this.panel1.Location = new Point((this.Width - 31) - this.panel1.Width, this.panel1.Location.Y);
                this.panel2.Size = new Size(this.Width - 60, this.Height - 120);
                this.BackPaneControl.Size = new Size(this.Width - 80, this.Height - 140);
                this.multiPaneControl1.Size = new Size(this.Width - 210, this.multiPaneControl1.Height);

                this.multiPaneControl3.Size = new Size(this.multiPaneControl3.Width, this.multiPaneControl3.Height);

                this.panel3.Location = new Point(this.Width - this.panel3.Width - 41, this.panel3.Location.Y);
                picBxFacebook.Location = new Point(this.Width - 25, this.picBxFacebook.Location.Y);
                picBxTwitter.Location = new Point(this.Width - 25, this.picBxTwitter.Location.Y);
                picBxDollar.Location = new Point(this.Width - 25, this.picBxDollar.Location.Y);
            }
        }

        private void TitleLabels_MouseEnter(object sender, EventArgs e)
        {
            timer1.Stop();

            highlightedLabel = (Label)sender;
            this.panel1.HighLightWidth = ((Label)sender).Width;
            this.panel1.HighLightHeight = ((Label)sender).Height;
            this.panel1.HighLightY = ((Label)sender).Location.Y;

            timer1.Start();
        }

        #region Click
        private void FavoritesLabel_Click(object sender, EventArgs e)
        {
            PagesStack.Clear();
            GoToPage("Favorites");

            SelectedLabel = (Label)sender;
            this.panel1.SelectedLabel = SelectedLabel;
            this.panel1.Invalidate();
        }
        #endregion

        #region Timer Ticks
        /// <summary>
        /// Moves the menu highlight toward the hovered label by up to 20 px per 20 ms tick, and the
        /// last step lands exactly on it. For example, from 0 to 55 the steps are 20, 40, 55. With
        /// animation off, it jumps straight there.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!engine.settings.enableAnimation)
            {
                this.panel1.HighLightX = highlightedLabel.Location.X;

                timer1.Stop();
                this.panel1.Invalidate();
            }
            else
            {
                if (this.panel1.HighLightX != highlightedLabel.Location.X)
                {
                    if (this.panel1.HighLightX < highlightedLabel.Location.X)
                    {
                        if (highlightedLabel.Location.X - this.panel1.HighLightX >= 20)
                        {
                            this.panel1.HighLightX += 20;
                        }
                        else
                        {
                            this.panel1.HighLightX += highlightedLabel.Location.X - this.panel1.HighLightX;
                        }
                    }
                    else
                    {
                        if (this.panel1.HighLightX - highlightedLabel.Location.X >= 20)
                        {
                            this.panel1.HighLightX -= 20;
                        }
                        else
                        {
                            this.panel1.HighLightX -= this.panel1.HighLightX - highlightedLabel.Location.X;
                        }
                    }

                    this.panel1.Invalidate();
                }
                else
                {
                    timer1.Stop();
                }
            }
        }
        #endregion
        
        #region Mouse Leave Events
        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            timer1.Stop();
            
            highlightedLabel = SelectedLabel;
            this.panel1.HighLightWidth = SelectedLabel.Width;
            this.panel1.HighLightHeight = SelectedLabel.Height;
            this.panel1.HighLightY = SelectedLabel.Location.Y;

            timer1.Start();
        }
        #endregion

        private void BackPaneControl_SelectedPageChanged(object sender, EventArgs e)
        {
            if (this.BackPaneControl.SelectedPage.Name == "TreePage")
            {
                this.panel2.WithSeparator = true;
                this.panel2.Invalidate();
            }
            else
            {
                this.panel2.WithSeparator = false;
                this.panel2.Invalidate();
            }
        }

        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            timer1.Stop();

            highlightedLabel = SelectedLabel;
            this.panel1.HighLightWidth = SelectedLabel.Width;
            this.panel1.HighLightHeight = SelectedLabel.Height;
            this.panel1.HighLightY = SelectedLabel.Location.Y;

            timer1.Start();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            actHook = new UserActivityHook();
            actHook.OnMouseActivity += new MouseEventHandler(MouseMoved);

            MinimizeToTray = engine.settings.minimizeToTray;

            LastStateLoad();

            NewUpdatesTimer.Enabled = true;
        }

        /// <summary>
        /// Restores the last window state. Sizes below 800x600 become 800x600, and a negative
        /// position centres the window on the primary screen's working area.
        /// </summary>
        public void LastStateLoad()
        {
            if (engine.settings.windowMaximized)
            {
                MaximizeClicked();
            }
            if (engine.settings.windowSize.Width < 800 || engine.settings.windowSize.Height < 600)
            {
                engine.settings.windowSize = new Size(800, 600);
            }
            // A minimized window is saved at a negative position, often -32000, which would
            // otherwise reopen off-screen.
            if (engine.settings.windowLocation.X < 0 || engine.settings.windowLocation.Y < 0)
            {
                engine.settings.windowLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - engine.settings.windowSize.Width / 2, Screen.PrimaryScreen.WorkingArea.Height / 2 - engine.settings.windowSize.Height / 2);
            }

            // when maximized, the saved size and location are kept for restoring
            if (isMaximized)
            {
                normalLocation = engine.settings.windowLocation;
                normalSize = engine.settings.windowSize;
            }
            else
            {
                // Manual, or the form's CenterScreen moves the window after Load.
                StartPosition = FormStartPosition.Manual;
                Location = engine.settings.windowLocation;
                Size = engine.settings.windowSize;
            }

            if (engine.settings.startMinimized)
            {
                WindowState = FormWindowState.Minimized;
                ShowInTaskbar = !MinimizeToTray;
            }
        }

        /// <summary>
        /// Global mouse hook from UserActivityHook. The screen coordinates are made relative to the
        /// form. Once the pointer leaves the menu bar, the highlight slides back to the selected
        /// label.
        /// </summary>
        public void MouseMoved(object sender, MouseEventArgs e)
        {
            int x = e.X - Location.X;
            int y = e.Y - Location.Y;
            
            if (!((x >= this.panel1.Location.X && x <= this.panel1.Location.X + this.panel1.Width) && (y >= this.panel1.Location.Y && y <= this.panel1.Location.Y+this.panel1.Height)))
            {
                if (highlightedLabel != SelectedLabel)
                {
                    timer1.Stop();
                    highlightedLabel = SelectedLabel;
                    this.panel1.HighLightWidth = SelectedLabel.Width;
                    this.panel1.HighLightHeight = SelectedLabel.Height;
                    this.panel1.HighLightY = SelectedLabel.Location.Y;

                    timer1.Start();
                }
            }
        }

        private void homePageControl1_BrowsePicBox_Click(object sender, EventArgs e)
        {
            BrowseLabel_Click(BrowseLabel, e);

            if (highlightedLabel != SelectedLabel)
            {
                timer1.Stop();
                highlightedLabel = SelectedLabel;
                this.panel1.HighLightWidth = SelectedLabel.Width;
                this.panel1.HighLightHeight = SelectedLabel.Height;
                this.panel1.HighLightY = SelectedLabel.Location.Y;

                timer1.Start();
            }
        }

        private void homePageControl1_DownloadsPicBox_Click(object sender, EventArgs e)
        {
            DownloadsLabel_Click(DownloadsLabel, e);

            if (highlightedLabel != SelectedLabel)
            {
                timer1.Stop();
                highlightedLabel = SelectedLabel;
                this.panel1.HighLightWidth = SelectedLabel.Width;
                this.panel1.HighLightHeight = SelectedLabel.Height;
                this.panel1.HighLightY = SelectedLabel.Location.Y;

                timer1.Start();
            }
        }

        private void homePageControl1_FavoriteshowsPicBox_Click(object sender, EventArgs e)
        {
            FavoritesLabel_Click(FavoritesLabel, e);

            if (highlightedLabel != SelectedLabel)
            {
                timer1.Stop();
                highlightedLabel = SelectedLabel;
                this.panel1.HighLightWidth = SelectedLabel.Width;
                this.panel1.HighLightHeight = SelectedLabel.Height;
                this.panel1.HighLightY = SelectedLabel.Location.Y;

                timer1.Start();
            }
        }

        private void homePageControl1_SearchPicBox_Click(object sender, EventArgs e)
        {
            TorrentSearchLabel_Click(TorrentSearchLabel, e);

            if (highlightedLabel != SelectedLabel)
            {
                timer1.Stop();
                highlightedLabel = SelectedLabel;
                this.panel1.HighLightWidth = SelectedLabel.Width;
                this.panel1.HighLightHeight = SelectedLabel.Height;
                this.panel1.HighLightY = SelectedLabel.Location.Y;

                timer1.Start();
            }
        }
        
        #region Event Handlers
        /// <summary>
        /// Saves the window state and favourites view. cleanClose is set last and saved together
        /// with the rest, so an exit cut short during this save still counts as unclean. Maximized
        /// windows store their restore bounds.
        /// </summary>
        void MainForm_OnClose(object sender, EventArgs e)
        {
            if (saveOnExit)
            {
                engine.settings.windowMaximized = isMaximized;

                if (isMaximized)
                {
                    engine.settings.windowSize = normalSize;
                    engine.settings.windowLocation = normalLocation;
                }
                else
                {
                    engine.settings.windowSize = Size;
                    engine.settings.windowLocation = Location;
                }

                engine.settings.FavoritesView = FavoriteshowsPage1.view;

                // Always do this at the end
                engine.settings.cleanClose = true;

                engine.settings.SortShows();
                engine.settings.SaveSettings();
                // Until here ^

                notifyIcon1.Dispose();

                deactivating = true;
            }
        }
        #endregion

        /// <summary>
        /// Switches the visible panes for a page and then records it in the back stack. Info pages
        /// may load data first behind a modal LoadingForm. If the load is cancelled or the
        /// connection is down, GoAhead is set to false and neither the panes nor the stack change.
        /// IsGoingBack is always reset at the end.
        /// </summary>
        public void GoToPage(string PageName)
        {
            #region 1st create page, 2nd set the page control value, 3rd set multipagecontrol 'multipanecontrol' values
            DialogResult dialogResult;

            bool GoAhead = true;

            switch (PageName)
            {
                #region Home
                case "Home":
                    {
                        this.BackPaneControl.SelectedPage = HomePanePage;
                        break;
                    }
                #endregion Home
                #region Favorites
                case "Favorites":
                    {
                        this.BackPaneControl.SelectedPage = FavoritesPage;
                        break;
                    }
                #endregion Favorites
                #region Browse
                case "Browse":
                    {
                        this.BackPaneControl.SelectedPage = TreePage;

                        this.multiPaneControl1.SelectedPage = BrowsingPage;
                        this.multiPaneControl3.SelectedPage = BrowseMenuPage;
                        break;
                    }
                #endregion Browse
                #region Search
                case "Search":
                    {
                        this.BackPaneControl.SelectedPage = WithAdNoTreePage;

                        this.WithAdNoTreeMultiPane.SelectedPage = TorrentSearchPage;
                        break;
                    }
                #endregion Search
                #region Downloads
                case "Downloads":
                    {
                        this.BackPaneControl.SelectedPage = DownloadsPage;
                        break;
                    }
                #endregion Downloads
                #region Settings
                case "Settings":
                    {
                        this.BackPaneControl.SelectedPage = TreePage;
                        this.multiPaneControl3.SelectedPage = SettingsMenuPage;
                        this.multiPaneControl1.SelectedPage = GeneralSettingsPage;
                        this.SettingsTree.Items[0].listBox1.SelectedItem = "General";

                        FavoritesSettingsControl1.UpdateInfo();

                        break;
                    }
                #endregion Settings
                #region Help
                case "Help":
                    {
                        this.BackPaneControl.SelectedPage = TreePage;
                        this.multiPaneControl3.SelectedPage = HelpMenuPage;
                        this.multiPaneControl1.SelectedPage = FAQPage;
                        this.HelpTree.Items[0].listBox1.SelectedItem = "FAQ";

                        break;
                    }
                #endregion Help
                #region Show Info
                case "TV Show Info":
                    {
                        if (ShowClass != null)
                        {
                            #region Load info if it isn't and available
                            showPageTreeLabel.Text = "";

                            if (ShowClass.TVRageURL != "-")
                            {
                                if (!IsGoingBack)
                                {
                                    // Favourite shows are read from locally saved XML instead of
                                    // the web.
                                    if (engine.settings.isFavoriteLink(ShowClass.ShareTVURL))
                                    {
                                        showPageControl1.CloseAllThreads();
                                        ShowClass.LoadShowInfoXml();
                                        showPageControl1.UpdateShowInfo();
                                        UpdateShowTree();
                                    }
                                    else
                                    {
                                        // Loading goes on in the background.
                                        // MainForm_GeneralInfo_DoneLoading and
                                        // MainForm_Rating_DoneLoading close the dialog once both
                                        // parts are in.
                                        if (!ShowClass.GeneralInfoLoaded || !ShowClass.ShowRatingLoaded)
                                        {
                                            if (Win32.IsConnectedToInternet())
                                            {
                                                showPageControl1.CloseAllThreads();

                                                loadingForm = new LoadingForm();
                                                loadingForm.Size = this.Size;
                                                loadingForm.Location = this.Location;

                                                LoadShowGeneralInfo();
                                                dialogResult = loadingForm.ShowDialog();

                                                // The show's loader threads are stopped only when
                                                // the Browse page is not in the stack. Browse
                                                // presumably shares these loaders.
                                                if (!PagesStack.Contains("Browse"))
                                                {
                                                    Engine.CloseThread(ShowClass.GeneralInfoThread);
                                                    Engine.CloseThread(ShowClass.ShowRatingThread);
                                                }

                                                if (dialogResult != DialogResult.OK)
                                                {
                                                    GoAhead = false;
                                                }
                                            }
                                            else
                                            {
                                                GoAhead = false;
                                                JALNERO.TriggerBox.Appear("Please make sure you are connected to the internet.", "Connection Error");
                                            }
                                        }
                                        else
                                        {
                                            // The page is refreshed only when it is showing a
                                            // different show.
                                            if (showPageControl1.TitleLabel.Text != ShowClass.Name)
                                            {
                                                showPageControl1.CloseAllThreads();
                                                showPageControl1.UpdateShowInfo();
                                                UpdateShowTree();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                GoAhead = false;
                            }
                            #endregion

                            if (GoAhead)
                            {
                                if (!IsGoingBack)
                                {
                                    showPageControl1.multiPaneControl.SelectedPage = showPageControl1.DescriptionPage;
                                    this.ShowTree.Items[0].listBox1.SelectedItem = "Description";
                                }

                                multiPaneControlWithAd.SelectedPage = ShowInfoPage;

                                BackPaneControl.SelectedPage = TreePage;

                                multiPaneControl1.SelectedPage = MultiPaneWithAd;
                                multiPaneControl3.SelectedPage = ShowMenuPage;
                            }
                        }

                        break;
                    }
                #endregion Show Info
                #region Episode Info
                case "Episode Info":
                    {
                        if (EpisodeClass != null)
                        {
                            #region Check if it's loaded
                            if (!IsGoingBack)
                            {
                                // A favourite's episodes come from its saved files; any other
                                // episode is loaded once, behind a loading form.
                                if (!EpisodeClass.InfoLoaded && !engine.settings.isFavoriteLink(ShowClass.ShareTVURL) && Win32.IsConnectedToInternet())
                                {
                                    Thread episodeInfoThread = new Thread(LoadEpisodeInfo);
                                    loadingForm = new LoadingForm();
                                    loadingForm.Size = this.Size;
                                    loadingForm.Location = this.Location;

                                    episodeInfoThread.Start();
                                    dialogResult = loadingForm.ShowDialog();

                                    Engine.CloseThread(episodeInfoThread);

                                    if (dialogResult != DialogResult.OK)
                                    {
                                        GoAhead = false;
                                    }
                                }
                                episodePageControl1.UpdateEpisodeInfo(EpisodeClass);
                                UpdateEpTree();
                            }
                            #endregion

                            if (GoAhead)
                            {
                                multiPaneControlWithAd.SelectedPage = EpisodeInfoPage;

                                BackPaneControl.SelectedPage = TreePage;

                                if (!IsGoingBack)
                                {
                                    episodePageControl1.multiPaneControl.SelectedPage = episodePageControl1.EpDescriptionPage;
                                    this.EpisodeTree.Items[0].listBox1.SelectedItem = "Description";
                                }

                                multiPaneControl1.SelectedPage = MultiPaneWithAd;
                                multiPaneControl3.SelectedPage = EpisodeMenuPage;
                            }
                        }

                        break;
                    }
                #endregion
                #region Profile
                case "Profile":
                    {
                        if (PersonClass != null)
                        {
                            #region Fill in texts
                            if (Win32.IsConnectedToInternet())
                            {
                                if (!PersonClass.InfoLoaded)
                                {
                                    Engine.CloseThread(ProfileInfoThread);

                                    ProfileInfoThread = new Thread(LoadProfileInfo);
                                    loadingForm = new LoadingForm();
                                    loadingForm.Size = this.Size;
                                    loadingForm.Location = this.Location;

                                    ProfileInfoThread.Start();
                                    dialogResult = loadingForm.ShowDialog();

                                    Engine.CloseThread(ProfileInfoThread);

                                    if (dialogResult != DialogResult.OK)
                                    {
                                        GoAhead = false;
                                    }
                                }
                                else
                                {
                                    // The profile's source page is the page below it in the stack.
                                    // When Profile is already on top, the previously recorded
                                    // source is reused.
                                    if (this.PagesStack.Peek() != "Profile")
                                    {
                                        profilePageControl1.UpdatePersonInfo(PersonClass, ShowClass.Name, PagesStack.Peek());
                                    }
                                    else
                                    {
                                        profilePageControl1.UpdatePersonInfo(PersonClass, ShowClass.Name, profilePageControl1.sourcePage);
                                    }
                                }
                            }
                            else
                            {
                                GoAhead = false;
                                JALNERO.TriggerBox.Appear("Please make sure you are connected to the internet.", "Connection Error");
                            }
                            #endregion

                            if (GoAhead)
                            {
                                BackPaneControl.SelectedPage = WithAdNoTreePage;
                                WithAdNoTreeMultiPane.SelectedPage = ProfilePage;
                            }
                        }

                        break;
                    }
                #endregion Profile
                #region Network Info
                case "Network Info":
                    {
                        if (NetworkClass != null)
                        {
                            #region Fill in texts
                            if (Win32.IsConnectedToInternet())
                            {
                                if (!NetworkClass.InfoLoaded)
                                {
                                    Engine.CloseThread(NetworkInfoThread);

                                    NetworkInfoThread = new Thread(LoadNetworkInfo);
                                    loadingForm = new LoadingForm();
                                    loadingForm.Size = this.Size;
                                    loadingForm.Location = this.Location;

                                    NetworkInfoThread.Start();
                                    dialogResult = loadingForm.ShowDialog();

                                    Engine.CloseThread(NetworkInfoThread);

                                    if (dialogResult != DialogResult.OK)
                                    {
                                        GoAhead = false;
                                    }
                                }
                                else
                                {
                                    networkInfoPageControl1.UpdateNetworkInfo(NetworkClass);
                                }
                            }
                            else
                            {
                                GoAhead = false;
                                JALNERO.TriggerBox.Appear("Please make sure you are connected to the internet.", "Connection Error");
                            }
                            #endregion

                            if (GoAhead)
                            {
                                BackPaneControl.SelectedPage = WithAdNoTreePage;
                                WithAdNoTreeMultiPane.SelectedPage = NetworkInfoPage;
                            }
                        }

                        break;
                    }
                #endregion Network Info
            }
            // loadingForm stays set from earlier navigations, so this can dispose an old form a
            // second time.
            if (loadingForm != null)
            {
                loadingForm.Dispose();
            }
            #endregion

            #region Save Previous page
            if (GoAhead)
            {
                if (audioPlayer1.Playing())
                {
                    audioPlayer1.Stop();
                }

                // A page is not pushed twice in a row, so refreshing the current page leaves the
                // stack unchanged.
                if (PagesStack.Count > 0)
                {
                    if (PagesStack.Peek() != PageName)
                    {
                        PagesStack.Push(PageName);
                    }
                }
                else
                {
                    PagesStack.Push(PageName);
                }

                // Leaving every show-related page releases the show's threads and, for a
                // favourite, the data loaded on demand. Per-page threads stop once their page is
                // no longer in the stack.
                if (ShowClass != null)
                {
                    if (!PagesStack.Contains("TV Show Info"))
                    {
                        showPageControl1.CloseAllThreads();
                        ShowClass.CloseAllThreads();

                        if (ShowClass != null && engine.settings.isFavoriteLink(ShowClass.ShareTVURL))
                        {
                            ShowClass.EmptyFavShowRestInfo();
                        }
                    }

                    // Episode data is released only for shows that are not favourites. Favourite
                    // data is kept.
                    if (!PagesStack.Contains("Episode Info") && ShowClass != null && EpisodeClass != null && !engine.settings.isFavoriteLink(ShowClass.ShareTVURL))
                    {
                        EpisodeClass.DisposeAndClear();
                    }

                    if (!PagesStack.Contains("Profile"))
                    {
                        Engine.CloseThread(ProfileInfoThread);
                    }

                    if (!PagesStack.Contains("Network Info"))
                    {
                        Engine.CloseThread(NetworkInfoThread);
                    }
                }

                UpdateNavBar();
            }
            #endregion

            // Reset on every call, so a single back navigation skips its reload only once.
            IsGoingBack = false;
        }
        #region GetStringFromArray
        /// <summary>
        /// Joins the items with ", ". An empty array gives "-".
        /// </summary>
        public string GetStringFromArray(string[] array)
        {
            string newString = "";

            for (int index = 0; index < array.Length; index++)
            {
                if (index != 0)
                {
                    newString += ", ";
                }

                newString += array[index];
            }

            if (array.Length == 0)
            {
                newString = "-";
            }

            return newString;
        }
        #endregion
        #region LoadingInfo
        public void LoadShowGeneralInfo()
        {
            try
            {
                showPageControl1.LoadGeneralInfo();

                loadingShowInfo = true;
            }

            catch (System.Threading.ThreadInterruptedException) { }
            catch (System.Threading.ThreadAbortException) { }
            catch (System.SystemException) { }
        }

        /// <summary>
        /// Called from the show's loader events once both parts have loaded. The flag is cleared
        /// first so the second event does not run this again.
        /// </summary>
        public void LoadShowGeneralInfo2()
        {
            try
            {
                loadingShowInfo = false;

                // The page is filled on the UI thread: under Mono a control's window belongs to
                // the thread that first needs it, and this loader thread ends.
                Invoke(new MethodInvoker(showPageControl1.UpdateShowInfo));

                // Closed through Invoke, because this runs on a loader thread and the form belongs
                // to the UI thread.
                loadingForm.Invoke(new CloseLoadingForm(CloseLoadingForm));
            }

            catch (System.Threading.ThreadInterruptedException) { }
            catch (System.Threading.ThreadAbortException) { }
            catch (System.SystemException) { }
        }

        public void LoadEpisodeInfo()
        {
            try
            {
                // GoToPage shows the episode once the loading form closes: under Mono, a page
                // filled from this thread stops painting.
                EpisodeClass.LoadEpInfoWeb();

                loadingForm.Invoke(new CloseLoadingForm(CloseLoadingForm));
            }

            catch (System.Threading.ThreadInterruptedException) { }
            catch (System.Threading.ThreadAbortException) { }
            catch (System.SystemException) { }
        }

        public void LoadProfileInfo()
        {
            try
            {
                PersonClass.LoadInfoWeb();

                // On the UI thread, as LoadShowGeneralInfo2 fills the show page.
                Invoke(new MethodInvoker(delegate
                {
                    if (this.PagesStack.Peek() != "Profile")
                    {
                        profilePageControl1.UpdatePersonInfo(PersonClass, ShowClass.Name, PagesStack.Peek());
                    }
                    else
                    {
                        profilePageControl1.UpdatePersonInfo(PersonClass, ShowClass.Name, profilePageControl1.sourcePage);
                    }
                }));

                loadingForm.Invoke(new CloseLoadingForm(CloseLoadingForm));
            }

            catch (System.Threading.ThreadInterruptedException) { }
            catch (System.Threading.ThreadAbortException) { }
            catch (System.SystemException ex)
            {
                JALNERO.TriggerBox.Appear(ex.Message, "System Exception");
            }
        }

        public void LoadNetworkInfo()
        {
            try
            {
                // Locally saved XML is tried first, and the web is used only if that fails.
                if (!NetworkClass.LoadInfoXml())
                {
                    NetworkClass.LoadInfoWeb();
                }
                
                networkInfoPageControl1.UpdateNetworkInfo(NetworkClass);

                loadingForm.Invoke(new CloseLoadingForm(CloseLoadingForm));
            }
            catch (System.Threading.ThreadInterruptedException) { }
            catch (System.Threading.ThreadAbortException) { }
            catch (System.SystemException) { }
        }
        
        /// <summary>
        /// Setting DialogResult to OK makes the ShowDialog call in GoToPage report success.
        /// </summary>
        public void CloseLoadingForm()
        {
            loadingForm.timer1.Enabled = false;
            loadingForm.DialogResult = DialogResult.OK;
            loadingForm.Close();
        }
        #endregion
        #region UpdateNavBar

        /// <summary>
        /// Keeps the breadcrumb items in step with PagesStack. Surplus items are disposed from the
        /// end, and missing items are added with a click handler. Then the stack is walked from the
        /// top, so the last control gets the top page and control 0 gets the bottom page, marked as
        /// start. The stack is rebuilt through temp in its original order.
        /// </summary>
        public void UpdateNavBar()
        {
            int newBackItems = 0;
            Stack<string> temp = new Stack<string>();
            
            bool increaseBForBigger = false;

            if (backStackPanel1.Controls.Count > PagesStack.Count)
            {
                newBackItems = backStackPanel1.Controls.Count - PagesStack.Count;

                for (; newBackItems > 0; newBackItems--)
                {
                    // Disposing a control removes it from Controls, so the last index moves down
                    // on each pass.
                    backStackPanel1.Controls[backStackPanel1.Controls.Count-1].Dispose();
                }
            }
            else if (backStackPanel1.Controls.Count < PagesStack.Count)
            {
                increaseBForBigger = true;

                newBackItems = PagesStack.Count - backStackPanel1.Controls.Count;

                for (int i = 0; i < newBackItems; i++)
                {
                    backStackPanel1.Controls.Add(new BackStackItem());
                }
            }

            for (int i = backStackPanel1.Controls.Count - 1; i >= 0; i--)
            {
                if (i == 0)
                {
                    ((BackStackItem)backStackPanel1.Controls[i]).start = true;
                }
                // Only newly added items need the handler. Existing items, including the
                // designer's backStackItem1, are already wired.
                if (increaseBForBigger && i >= backStackPanel1.Controls.Count - newBackItems)
                {
                    ((BackStackItem)backStackPanel1.Controls[i]).ItemMouseClick += new EventHandler(backStackItem_MouseClick);                    
                }
                ((BackStackItem)backStackPanel1.Controls[i]).text = PagesStack.Peek();
                ((BackStackItem)backStackPanel1.Controls[i]).Invalidate();

                temp.Push(PagesStack.Pop());
            }
            while (temp.Count > 0)
            {
                PagesStack.Push(temp.Pop());
            }

            if (PagesStack.Count > 1)
            {
                InvokeResources.ShowControl(BackLabel);
            }
            else
            {
                try
                {
                    InvokeResources.HideControl(BackLabel);
                }
                catch { }
            }
        }

        /// <summary>
        /// Back button. Pops the current page and shows the one below it, with IsGoingBack so the
        /// page's state is not reloaded. With only one page, the popped page is pushed back so the
        /// stack never ends up empty.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string PageName = "";

            if (PagesStack.Count > 0)
            {
                PageName = PagesStack.Pop();
                IsGoingBack = true;
            }

            if (PagesStack.Count > 0)
            {
                GoToPage(PagesStack.Peek());
            }
            else
            {
                PagesStack.Push(PageName);
            }

            UpdateNavBar();
        }
        /// <summary>
        /// Breadcrumb click. Pops pages until the clicked page is on top, then shows it. If the
        /// name is missing, the stack empties and GoToPage then pushes it as the only entry.
        /// </summary>
        void backStackItem_MouseClick(object sender, EventArgs e)
        {
            string nextPage = ((BackStackItem)sender).text;

            if (PagesStack.Peek() != nextPage)
            {
                while (PagesStack.Count > 0)
                {
                    if (PagesStack.Peek() == nextPage)
                    {
                        break;
                    }
                    else
                    {
                        PagesStack.Pop();
                        IsGoingBack = true;
                    }
                }

                GoToPage(nextPage);
            }
        }
        #endregion

        private void backStackPanel1_Resize(object sender, EventArgs e)
        {
            backStackPanel1.Location = new Point(panel3.Width - backStackPanel1.Width, this.backStackItem1.Location.Y);
            this.BackLabel.Location = new Point(this.backStackPanel1.Location.X - 18, this.backStackPanel1.Location.Y + 1);
        }

        /// <summary>
        /// Runs once a second (timer2 has an Interval of 1000). Each block matches an exact
        /// wall-clock second, so a tick delayed past that second skips the work until the next
        /// match.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // New-episode update
            if (DateTime.Now.Hour == 0 && DateTime.Now.Minute == 0 && DateTime.Now.Second == 0)
            {
                NewEpisodeUpdateTimes.Clear();
                homeControl1.UpdateListings();
                FavoriteshowsPage1.UpdateAllFavShows();
            }

            // Every hour on the hour and at half past.
            if (DateTime.Now.Minute == 0 && DateTime.Now.Second == 0 || (DateTime.Now.Minute == 30 && DateTime.Now.Second == 0))
            {
                CheckForNewTorrents();

                // Local Timezone refreshment
                TimeSpan TS = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);

                string TSsign = "+";

                if (TS.TotalHours < 0)
                {
                    TSsign = "-";
                }

                // Builds the offset as sign plus "hh:mm" from the absolute TimeSpan. For example,
                // -05:30:00 becomes "-05:30".
                string TSstring = TSsign + TS.Duration().ToString().Split(':')[0] + ":" + TS.Duration().ToString().Split(':')[1];

                // The labels are rewritten only when the offset text changes, for example across a
                // daylight-saving switch.
                if (homeControl1.listingsControl1.listingsInnerControl1.label2.Text != "Timezone: GMT\nLocal Timezone: (" + TSstring + " GMT)")
                {
                    InvokeResources.ChangeControlText(homeControl1.listingsControl1.listingsInnerControl1.label2, "Timezone: GMT\nLocal Timezone: (" + TSstring + " GMT)");
                    InvokeResources.ChangeControlText(homeControl1.listingsControl1.listingsInnerControl2.label2, "Timezone: GMT\nLocal Timezone: (" + TSstring + " GMT)");
                }
                // Until here ^
            }

            // Runs on minutes ending in 0 or 5, for the whole of each such minute. The earlier
            // tick that fires the alert removes its time, so later ticks in the same minute find
            // no match.
            if (DateTime.Now.Minute.ToString().EndsWith("0") || DateTime.Now.Minute.ToString().EndsWith("5"))
            {
                if (CheckIfNewEpisodeDateExists(DateTime.Now))
                {
                    NotifyForNewEpisodesNow();
                }
            }
        }

        public void SetLabelText(Label label, string text)
        {
            label.Text = text;
        }
        #region Torrents
        public void CheckForNewTorrents()
        {
            if (Win32.IsConnectedToInternet())
            {
                if (!notifyingForTorrents)
                {
                    if (!searchPageControl1.backgroundWorker2.IsBusy)
                    {
                        List<ListingsDay> listingDays = this.homeControl1.listingsControl1.GetPrevDays();
                        List<EpisodeForSearch> torrentsForDownload = new List<EpisodeForSearch>();
                        List<string> foundEpisodes = new List<string>();

                        List<EpisodeForSearch> eps = SaveLoad.LoadDownloadedEpisodes(engine);
                        List<EpisodeForSearch> peps = SaveLoad.LoadPostponedEpisodes(engine);

                        Show tmpShow;
                        EpisodeForSearch episodeForSearch;

                        for (int i = 0; i < listingDays.Count; i++)
                        {
                            for (int j = 0; j < listingDays[i].listingEpisodes.Count; j++)
                            {
                                string showTvrage = listingDays[i].listingEpisodes[j].ShowLink;
                                if (showTvrage != "" && showTvrage != "-" && engine.settings.isFavoriteLink(listingDays[i].listingEpisodes[j].ShowLink) && engine.settings.GetShowSettingsByName(listingDays[i].listingEpisodes[j].ShowName).monitored && !listingDays[i].listingEpisodes[j].Downloaded)
                                {
                                    TimeSpan subTime = DateTime.Now.Subtract(listingDays[i].listingEpisodes[j].LastTorrentCheck);

                                    // 30 minute limit
                                    if (subTime.Days > 0 || ((subTime.Days == 0 && subTime.Hours > 0) || (subTime.Days == 0 && subTime.Hours == 0 && subTime.Minutes > 29)))
                                    {
                                        tmpShow = engine.GetShowByLink(FavoriteshowsPage1.FavedShows[FavdShowsIndexOfName(this.FavoriteshowsPage1.FavedShows, listingDays[i].listingEpisodes[j].ShowName)].ShareTVURL);
                                        // The show name is recorded as "found in listings" before
                                        // the downloaded and postponed checks.
                                        // GetEpisodesNeedSearchNotInListings then skips the show
                                        // even when this episode is not queued.
                                        foundEpisodes.Add(tmpShow.Name);

                                        episodeForSearch = new EpisodeForSearch();
                                        episodeForSearch.ShowName = tmpShow.Name;
                                        episodeForSearch.ShowLink = tmpShow.ShareTVURL;
                                        episodeForSearch.EpDate = listingDays[i].Date;
                                        episodeForSearch.IsTalkShow = tmpShow.Classification == "Talk Shows";

                                        // The show is searched under the shorter title.
                                        // ContainsEpisodeForSearch applies the same renaming so
                                        // that lookups agree.
                                        if (tmpShow.Name == "House M.D.")
                                        {
                                            episodeForSearch.ShowName = "House";
                                        }

                                        try
                                        {
                                            episodeForSearch.SeasonNum = Convert.ToInt32(listingDays[i].listingEpisodes[j].Episode.Split('x')[0]);
                                            episodeForSearch.EpisodeNum = Convert.ToInt32(listingDays[i].listingEpisodes[j].Episode.Split('x')[1]);
                                            episodeForSearch.EpisodeName = tmpShow.Seasons[Convert.ToInt32(listingDays[i].listingEpisodes[j].Episode.Split('x')[0]) - 1][Convert.ToInt32(listingDays[i].listingEpisodes[j].Episode.Split('x')[1]) - 1].Name;
                                        }
                                        catch { }

                                        if (!ContainsEpisodeForSearch(eps, episodeForSearch) && !ContainsEpisodeForSearch(peps, episodeForSearch))
                                        {
                                            torrentsForDownload.Add(episodeForSearch);
                                            // The check time is stamped only when the episode is
                                            // queued. An episode already found in the downloaded
                                            // or postponed lists keeps its old stamp and is looked
                                            // up again on the next run.
                                            listingDays[i].listingEpisodes[j].LastTorrentCheck = DateTime.Now;
                                        }
                                        else
                                        {
                                            episodeForSearch = null;
                                        }
                                    }
                                }
                                // Shows whose listing episode is already downloaded also count as
                                // found. This stops the fallback search from queuing their
                                // latest-season episodes again.
                                if (engine.settings.isFavoriteLink(listingDays[i].listingEpisodes[j].ShowLink) && listingDays[i].listingEpisodes[j].Downloaded)
                                {
                                    foundEpisodes.Add(listingDays[i].listingEpisodes[j].ShowName);
                                }
                            }
                        }

                        // Favourite, monitored shows with no entry in the recent listings fall
                        // back to their newest season's air dates.
                        torrentsForDownload.AddRange(GetEpisodesNeedSearchNotInListings(foundEpisodes, eps, peps));

                        // The whole batch goes to the search page's worker. The busy check above
                        // keeps a second run from starting while one is in progress.
                        this.searchPageControl1.backgroundWorker2.RunWorkerAsync(torrentsForDownload);
                    }
                }
            }
        }

        /// <summary>
        /// Builds search entries for favourite, monitored shows that were not seen in the listings.
        /// Only the last season is used, and an episode qualifies if it aired 1 to 6 whole days
        /// ago. An episode dated today (0 days) or in the future is never included. Any episode
        /// that fails to parse or read is skipped silently.
        /// </summary>
        public List<EpisodeForSearch> GetEpisodesNeedSearchNotInListings(List<string> foundInListings, List<EpisodeForSearch> alreadyDownloadedEps, List<EpisodeForSearch> postponedEps)
        {
            List<EpisodeForSearch> eps = new List<EpisodeForSearch>();

            for (int i = 0; i < FavoriteshowsPage1.FavedShows.Count; i++)
            {
                if (!foundInListings.Contains(FavoriteshowsPage1.FavedShows[i].Name) && engine.settings.GetShowSettingsByName(FavoriteshowsPage1.FavedShows[i].Name).monitored && FavoriteshowsPage1.FavedShows[i].Seasons != null && FavoriteshowsPage1.FavedShows[i].Seasons.Count > 0)
                {
                    // Seasons is treated as a 0-based list, so the last index is Count - 1 and the
                    // season number stored below is that index + 1.
                    int actSeasonNum = FavoriteshowsPage1.FavedShows[i].Seasons.Count - 1;
                    for (int j = 0; j < FavoriteshowsPage1.FavedShows[i].Seasons[actSeasonNum].Count; j++)
                    {
                        try
                        {
                            DateTime convertedDateTime;

                            if (DateTime.TryParse(FavoriteshowsPage1.FavedShows[i].Seasons[actSeasonNum][j].EpDate, out convertedDateTime))
                            {
                                TimeSpan ts = DateTime.Now.Subtract(convertedDateTime);
                                // TimeSpan.Days truncates. Something that aired 6 days 23 hours
                                // ago still counts as 6 and qualifies; 7 days does not.
                                if (ts.Days <= 6 && ts.Days > 0)
                                {
                                    EpisodeForSearch ep = new EpisodeForSearch();
                                    ep.ShowName = FavoriteshowsPage1.FavedShows[i].Name;
                                    ep.ShowLink = FavoriteshowsPage1.FavedShows[i].ShareTVURL;
                                    ep.EpDate = Convert.ToDateTime(FavoriteshowsPage1.FavedShows[i].Seasons[actSeasonNum][j].EpDate);
                                    ep.IsTalkShow = FavoriteshowsPage1.FavedShows[i].Classification == "Talk Shows";

                                    if (FavoriteshowsPage1.FavedShows[i].Name == "House M.D.")
                                    {
                                        ep.ShowName = "House";
                                    }

                                    ep.EpisodeName = FavoriteshowsPage1.FavedShows[i].Seasons[actSeasonNum][j].Name;
                                    ep.SeasonNum = actSeasonNum + 1;
                                    ep.EpisodeNum = FavoriteshowsPage1.FavedShows[i].Seasons[actSeasonNum][j].EpSNum;

                                    if (!ContainsEpisodeForSearch(alreadyDownloadedEps, ep) && !ContainsEpisodeForSearch(postponedEps, ep))
                                    {
                                        eps.Add(ep);
                                    }
                                    else
                                    {
                                        ep = null;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }

            return eps;
        }

        /// <summary>
        /// Episodes match on show name, season number and episode number only; the date is not
        /// compared. Stored "House M.D." entries are renamed to "House" in place so they match the
        /// renamed search entries. This changes the caller's list, which may be saved later.
        /// </summary>
        public bool ContainsEpisodeForSearch(List<EpisodeForSearch> list, EpisodeForSearch episode)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].ShowName == "House M.D.")
                {
                    list[i].ShowName = "House";
                }

                if (list[i].ShowName == episode.ShowName && list[i].SeasonNum == episode.SeasonNum &&
                    list[i].EpisodeNum == episode.EpisodeNum)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Handles the search results on the UI side. Each result with a torrent path and a
        /// favourite link is handled according to the show's torrentFound setting.
        /// notifyingForTorrents blocks CheckForNewTorrents while the dialogs are open. Both episode
        /// lists are reloaded here and written back at the end, so entries added here are kept
        /// across runs.
        /// </summary>
        public void NotifyForNewTorrents(List<EpisodeForSearch> episodes)
        {
            notifyingForTorrents = true;
            string filepath = "";

            System.Net.WebClient client = new System.Net.WebClient();

            List<EpisodeForSearch> eps = SaveLoad.LoadDownloadedEpisodes(engine);
            List<EpisodeForSearch> peps = SaveLoad.LoadPostponedEpisodes(engine);

            for (int i = 0; i < episodes.Count; i++)
            {
                // "-" marks a result with no torrent found.
                if (episodes[i].TorrentPath != "-" && engine.settings.isFavoriteLink(episodes[i].ShowLink))
                {
                    // day and epIndex are looked up so the listing entry can be marked Downloaded.
                    // When the episode is not in the listings, only the downloaded list records
                    // it.
                    ListingsDay day = homeControl1.listingsControl1.GetDayByEpShowNameAndNum(episodes[i].ShowName, episodes[i].SeasonNum, episodes[i].EpisodeNum);

                    int epIndex;

                    if (day != null)
                    {
                        epIndex = homeControl1.listingsControl1.GetEpIndexInDay(day, episodes[i].ShowName, episodes[i].SeasonNum, episodes[i].EpisodeNum);
                    }
                    else
                    {
                        epIndex = -1;
                    }

                    if (engine.settings.GetShowSettingsByName(episodes[i].ShowName).torrentFound == Notification.Ask)
                    {
                        string Msg = "";

                        if (!episodes[i].IsTalkShow)
                        {
                            Msg = "Would you like to download episode " + episodes[i].SeasonNum + "x" + episodes[i].EpisodeNum + " of \"" + episodes[i].ShowName + "\"?";
                        }
                        else
                        {
                            Msg = "Would you like to download \"" + episodes[i].ShowName + " aired on " + episodes[i].EpDate.ToLongDateString() + " \"?";
                        }

                        // Yes downloads, No records the episode as handled without downloading,
                        // and Cancel does nothing, so the episode is offered again on a later
                        // check. The Ignore branch postpones the episode by one hour.
                        DialogResult res = JALNERO.TriggerBox.Appear(Msg, "Torrent Found!", TriggerBoxButtons.YesNoCancel);
                        if (res == DialogResult.Yes)
                        {
                            try
                            {
                                // When an external client is used, the .torrent file goes under
                                // "Other Torrents", which is created on demand, and may be opened
                                // with the file's default handler. Otherwise the file is handed to
                                // the built-in downloader page.
                                if (engine.settings.useDefaultBittorrent)
                                {
                                    filepath = engine.settings.torrentDirectory + "\\Other Torrents\\" + StringEdit.CheckForSpecialChars(episodes[i].ShowName) + " " + episodes[i].SeasonNum + "x" + episodes[i].EpisodeNum + ".torrent";

                                    if (!System.IO.Directory.Exists(engine.settings.torrentDirectory + "\\Other Torrents"))
                                    {
                                        System.IO.Directory.CreateDirectory(engine.settings.torrentDirectory + "\\Other Torrents");
                                    }

                                    client.DownloadFile(episodes[i].TorrentPath, filepath);

                                    if (engine.settings.autoStartDefaultBittorrent)
                                    {
                                        ProcessStartInfo psi = new ProcessStartInfo(filepath);
                                        Process.Start(psi);
                                    }
                                }
                                else
                                {
                                    filepath = engine.settings.torrentDirectory + "\\" + StringEdit.CheckForSpecialChars(episodes[i].ShowName) + " " + episodes[i].SeasonNum + "x" + episodes[i].EpisodeNum + ".torrent";

                                    client.DownloadFile(episodes[i].TorrentPath, filepath);
                                    torrentDownloaderPageControl1.AddFavoritesTorrent(filepath, engine.settings.GetShowSettingsByName(episodes[i].ShowName));
                                }

                                // The episode is added to the downloaded list only after the file
                                // download succeeds. If any step throws, the catch skips all the
                                // recording, so the episode can be offered again.
                                eps.Add(episodes[i]);
                                if (day != null)
                                {
                                    day.listingEpisodes[epIndex].Downloaded = true;
                                    this.homeControl1.listingsControl1.SaveListings(homeControl1.listingsControl1.listingsDays);
                                }

                                AddNotifier(new TaskbarNotifier(ImageEdit.ImageFromFile((engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(episodes[i].ShowName) + "/Image.jpg")), episodes[i].ShowName,episodes[i].EpisodeName));
                            }
                            catch { }
                        }
                        else if (res == DialogResult.No)
                        {
                            eps.Add(episodes[i]);
                            if (day != null)
                            {
                                day.listingEpisodes[epIndex].Downloaded = true;
                                this.homeControl1.listingsControl1.SaveListings(homeControl1.listingsControl1.listingsDays);
                            }
                        }
                        else if (res == DialogResult.Ignore)
                        {
                            episodes[i].PostponedTill = DateTime.Now.AddHours(1);
                            peps.Add(episodes[i]);
                        }
                    }
                    else if (engine.settings.GetShowSettingsByName(episodes[i].ShowName).torrentFound == Notification.Download)
                    {
                        try
                        {
                            if (engine.settings.useDefaultBittorrent)
                            {
                                filepath = engine.settings.torrentDirectory + "\\Other Torrents\\" + StringEdit.CheckForSpecialChars(episodes[i].ShowName) + " " + episodes[i].SeasonNum + "x" + episodes[i].EpisodeNum + ".torrent";

                                if (!System.IO.Directory.Exists(engine.settings.torrentDirectory + "\\Other Torrents"))
                                {
                                    System.IO.Directory.CreateDirectory(engine.settings.torrentDirectory + "\\Other Torrents");
                                }

                                client.DownloadFile(episodes[i].TorrentPath, filepath);

                                if (engine.settings.autoStartDefaultBittorrent)
                                {
                                    ProcessStartInfo psi = new ProcessStartInfo(filepath);
                                    Process.Start(psi);
                                }
                            }
                            else
                            {
                                filepath = engine.settings.torrentDirectory + "\\" + StringEdit.CheckForSpecialChars(episodes[i].ShowName) + " " + episodes[i].SeasonNum + "x" + episodes[i].EpisodeNum + ".torrent";

                                client.DownloadFile(episodes[i].TorrentPath, filepath);
                                torrentDownloaderPageControl1.AddFavoritesTorrent(filepath,engine.settings.GetShowSettingsByName(episodes[i].ShowName));
                            }

                            eps.Add(episodes[i]);
                            if (day != null)
                            {
                                day.listingEpisodes[epIndex].Downloaded = true;
                                this.homeControl1.listingsControl1.SaveListings(homeControl1.listingsControl1.listingsDays);
                            }
                        }
                        catch { }
                    }
                    else if (engine.settings.GetShowSettingsByName(episodes[i].ShowName).torrentFound == Notification.NotifyAndDownload)
                    {
                        try
                        {
                            if (engine.settings.useDefaultBittorrent)
                            {
                                filepath = engine.settings.torrentDirectory + "\\Other Torrents\\" + StringEdit.CheckForSpecialChars(episodes[i].ShowName) + " " + episodes[i].SeasonNum + "x" + episodes[i].EpisodeNum + ".torrent";

                                if (!System.IO.Directory.Exists(engine.settings.torrentDirectory + "\\Other Torrents"))
                                {
                                    System.IO.Directory.CreateDirectory(engine.settings.torrentDirectory + "\\Other Torrents");
                                }

                                client.DownloadFile(episodes[i].TorrentPath, filepath);

                                if (engine.settings.autoStartDefaultBittorrent)
                                {
                                    ProcessStartInfo psi = new ProcessStartInfo(filepath);
                                    Process.Start(psi);
                                }
                            }
                            else
                            {
                                filepath = engine.settings.torrentDirectory + "\\" + StringEdit.CheckForSpecialChars(episodes[i].ShowName) + " " + episodes[i].SeasonNum + "x" + episodes[i].EpisodeNum + ".torrent";

                                client.DownloadFile(episodes[i].TorrentPath, filepath);
                                torrentDownloaderPageControl1.AddFavoritesTorrent(filepath, engine.settings.GetShowSettingsByName(episodes[i].ShowName));
                            }

                            eps.Add(episodes[i]);
                            if (day != null)
                            {
                                day.listingEpisodes[epIndex].Downloaded = true;
                                this.homeControl1.listingsControl1.SaveListings(homeControl1.listingsControl1.listingsDays);
                            }

                            AddNotifier(new TaskbarNotifier(ImageEdit.ImageFromFile((engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(episodes[i].ShowName) + "/Image.jpg")), episodes[i].ShowName, episodes[i].EpisodeName));
                        }
                        catch { }
                    }
                }
            }

            // Postponed entries are saved before downloaded ones. The settings are saved last
            // because AddFavoritesTorrent may have changed them.
            SaveLoad.SavePostponedEpisodes(peps, engine.dataPath);
            SaveLoad.SaveDownloadedEpisodes(eps, engine.dataPath);
            engine.settings.SaveSettings();

            // This must be reset for later torrent checks to run. Nothing here resets it if an
            // exception escapes the loop.
            notifyingForTorrents = false;
        }
        #endregion

        /// <summary>
        /// Only one notifier is shown at a time. The first one is started here, and each later one
        /// is started by RemoveNotifier when the one before it leaves the queue.
        /// </summary>
        public void AddNotifier(TaskbarNotifier notifier)
        {
            notifiers.Add(notifier);
            notifiers[notifiers.Count - 1].SetMainForm(this);

            if (notifiers.Count == 1)
            {
                // Invoke marshals Appear onto the notifier's own thread, because AddNotifier is
                // also called from worker threads.
                notifiers[0].Invoke(new NotifierAppear(notifiers[0].Appear));
            }
        }

        /// <summary>
        /// A removed notifier hands over to the next one in line. With an empty queue, nothing else
        /// happens.
        /// </summary>
        public void RemoveNotifier(TaskbarNotifier notifier)
        {
            notifiers.Remove(notifier);

            if (notifiers.Count > 0)
            {
                notifiers[0].Appear();
            }
        }
        #region New Episode Update Times

        /// <summary>
        /// Fills NewEpisodeUpdateTimes with today's local air times that have not passed yet for
        /// favourite shows. It also raises an early "airs at" alert once per episode and persists
        /// the Notified flags by saving all listings.
        /// </summary>
        public void NotifyForNewEpisodes()
        {
            string EpName = "-";
            string EpAirs = "-";
            string EpNetwork = "-";

            if (homeControl1.listingsControl1.listingsDays.Count > 0)
            {
                Show tmpshow;

                ListingsDay tmpday = homeControl1.listingsControl1.GetTodaysListingsDayLocalTime();

                for (int j = 0; j < tmpday.listingEpisodes.Count; j++)
                {
                    if (FavdShowsIndexOfName(this.FavoriteshowsPage1.FavedShows, tmpday.listingEpisodes[j].ShowName) != -1)
                    {
                        // the episode's air time in local time
                        DateTime time = tmpday.listingEpisodes[j].Airs;
                        // Airs is taken as GMT and shifted by the current UTC offset to local
                        // time. For example, 02:00 with +03:00 gives 05:00.
                        time = time.AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalHours);

                        // Times are deduplicated by short time string only, so two shows airing at
                        // the same minute share one entry.
                        if (!CheckIfNewEpisodeDateExists(time))
                        {
                            if (time.ToShortDateString() == DateTime.Now.ToShortDateString())
                            {
                                // A time equal to the current minute still counts as upcoming.
                                if (DateTime.Now.Hour < time.Hour || DateTime.Now.Hour == time.Hour && DateTime.Now.Minute <= time.Minute)
                                {
                                    NewEpisodeUpdateTimes.Add(time);
                                }
                            }
                        }

                        if (!tmpday.listingEpisodes[j].Notified)
                        {
                            // The date check uses the unshifted GMT Airs, while the future check
                            // below uses the local time.
                            if (tmpday.listingEpisodes[j].Airs.ToShortDateString() == DateTime.Now.ToShortDateString())
                            {
                                if(time.CompareTo(DateTime.Now) == 1)
                                {
                                    tmpshow = this.FavoriteshowsPage1.FavedShows[FavdShowsIndexOfName(this.FavoriteshowsPage1.FavedShows, tmpday.listingEpisodes[j].ShowName)];

                                    EpName = tmpday.listingEpisodes[j].Episode;

                                    try
                                    {
                                        EpName = tmpshow.Seasons[Convert.ToInt32(EpName.Split('x')[0]) - 1][Convert.ToInt32(EpName.Split('x')[1]) - 1].Name;
                                    }
                                    catch { }

                                    EpAirs = tmpday.listingEpisodes[j].Airs.ToShortTimeString();
                                    EpNetwork = tmpday.listingEpisodes[j].Network;

                                    AddNotifier(new TaskbarNotifier(ImageEdit.ImageFromFile((engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(tmpshow.Name) + "/Image.jpg")), tmpshow.Name, EpName, EpAirs, EpNetwork));
                                    tmpday.listingEpisodes[j].Notified = true;
                                }
                            }
                        }
                    }
                }

                homeControl1.listingsControl1.SaveListings(homeControl1.listingsControl1.listingsDays);
            }
        }

        /// <summary>
        /// Fires the "airing now" alert for each favourite episode whose local air time matches the
        /// current minute and date. It then removes that time from the pending list, which stops
        /// repeat alerts on later ticks in the same minute.
        /// </summary>
        public void NotifyForNewEpisodesNow()
        {
            string EpName = "-";
            string EpNetwork = "-";

            if (homeControl1.listingsControl1.listingsDays.Count > 0)
            {
                Show tmpshow;

                ListingsDay tmpday = homeControl1.listingsControl1.GetTodaysListingsDayLocalTime();

                for (int j = 0; j < tmpday.listingEpisodes.Count; j++)
                {
                    // Seconds are copied and the Kind is dropped. Remove() below compares DateTime
                    // values exactly, so this value must equal the one stored by
                    // NotifyForNewEpisodes.
                    DateTime tempShowAirTime = new DateTime(tmpday.listingEpisodes[j].Airs.Year, tmpday.listingEpisodes[j].Airs.Month, tmpday.listingEpisodes[j].Airs.Day, tmpday.listingEpisodes[j].Airs.Hour, tmpday.listingEpisodes[j].Airs.Minute, tmpday.listingEpisodes[j].Airs.Second);
                    tempShowAirTime = tempShowAirTime.AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalHours);

                    int index = FavdShowsIndexOfName(this.FavoriteshowsPage1.FavedShows, tmpday.listingEpisodes[j].ShowName);

                    if (index != -1)
                    {
                        if (tempShowAirTime.ToShortTimeString() == DateTime.Now.ToShortTimeString())
                        {
                            if (tempShowAirTime.ToShortDateString() == DateTime.Now.ToShortDateString())
                            {
                                tmpshow = this.FavoriteshowsPage1.FavedShows[index];

                                EpName = tmpday.listingEpisodes[j].Episode;

                                try
                                {
                                    EpName = tmpshow.Seasons[Convert.ToInt32(EpName.Split('x')[0]) - 1][Convert.ToInt32(EpName.Split('x')[1]) - 1].Name;
                                }
                                catch { }

                                EpNetwork = tmpday.listingEpisodes[j].Network;

                                AddNotifier(new TaskbarNotifier(ImageEdit.ImageFromFile((engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(tmpshow.Name) + "/Image.jpg")), tmpshow.Name, EpName, EpNetwork));
                                NewEpisodeUpdateTimes.Remove(tempShowAirTime);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compares only the hour and minute in the short time format and ignores the date.
        /// </summary>
        public bool CheckIfNewEpisodeDateExists(DateTime date)
        {
            for (int i = 0; i < NewEpisodeUpdateTimes.Count; i++)
            {
                if (NewEpisodeUpdateTimes[i].ToShortTimeString() == date.ToShortTimeString())
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
        /// <summary>
        /// Names are compared case-insensitively after removing bracketed text, so "Show (US)"
        /// matches "show". Returns -1 when there is no match.
        /// </summary>
        public int FavdShowsIndexOfName(List<Show> shows, String name)
        {
            for (int i = 0; i < shows.Count; i++)
            {
                if(StringEdit.RemoveWithinBrackets(shows[i].Name).ToLower() == StringEdit.RemoveWithinBrackets(name).ToLower())
                {
                    return i;
                }
            }

            return -1;
        }

        #region TreeView

        #region PageRelated
        
        public void UpdateTreeView(TriggerTree tree)
        {
            if (tree.Name == "ShowTree")
                UpdateShowTree();

            if (tree.Name == "EpisodeTree")
            {
                UpdateEpTree();
            }
        }

        public void SetShowTree()
        {
            ShowTree.AddItem("General Info", new List<string>{"Description"});
            ShowTree.Items[0].listBox1.SelectedItem = "Description";
            ShowTree.Items[0].ToBeExpanded = true;
            ShowTree.Items[0].RunAnimation();
        }

        /// <summary>
        /// "All" is appended to each filter list, and the first group opens with "All" selected.
        /// </summary>
        public void SetBrowseTree()
        {
            List<string> genres = engine.GetGenresFilterNames();
            List<string> networks = engine.GetNetworksFilterNames();

            genres.Add("All");
            networks.Add("All");

            BrowseTree.AddItem("Genres", genres);
            BrowseTree.AddItem("Networks", networks);
            this.BrowseTree.Items[0].listBox1.SelectedItem = "All";
            this.BrowseTree.Items[0].ToBeExpanded = true;
            this.BrowseTree.Items[0].RunAnimation();
        }

        public void SetHelpTree()
        {
            HelpTree.AddItem("Help", new List<string> { "FAQ", "About", "Contact Us" });
            HelpTree.Items[0].listBox1.SelectedItem = "FAQ";
            HelpTree.Items[0].ToBeExpanded = true;
            HelpTree.Items[0].RunAnimation();
        }

        public void SetEpisodeTree()
        {
            EpisodeTree.AddItem("General Info", new List<string> { "Description" });
            EpisodeTree.Items[0].listBox1.SelectedItem = "Description";
            EpisodeTree.Items[0].ToBeExpanded = true;
            EpisodeTree.Items[0].RunAnimation();
        }

        public void SetSettingsTree()
        {
            SettingsTree.AddItem("Settings", new List<string> { "General", "Torrents", "Favorites" });
            SettingsTree.Items[0].listBox1.SelectedItem = "General";
            SettingsTree.Items[0].ToBeExpanded = true;
            SettingsTree.Items[0].RunAnimation();
        }

        public void UpdateShowTree()
        {
            // Each section is added to the tree only when its data is present and removed when it
            // is empty, so changing shows leaves no stale entries. The Amazon entry is removed and
            // added again so that it always stays last.
            if (!this.ShowTree.Items[0].listBox1.Items.Contains("Cast") && ShowClass.CastNames != null && ShowClass.CastNames.Count != 0)
            {
                ShowTree.Items[0].AddSubItem("Cast");
            }
            else if (ShowTree.Items[0].listBox1.Items.Contains("Cast"))
            {
                if (ShowClass.CastNames == null || ShowClass.CastNames.Count == 0)
                {
                    ShowTree.Items[0].RemoveSubItem("Cast");
                }
            }

            if (!this.ShowTree.Items[0].listBox1.Items.Contains("Crew") && ShowClass.CrewNames != null && ShowClass.CrewNames.Count != 0)
            {
                ShowTree.Items[0].AddSubItem("Crew");
            }
            else if (ShowTree.Items[0].listBox1.Items.Contains("Crew"))
            {
                if (ShowClass.CrewNames == null || ShowClass.CrewNames.Count == 0)
                {
                    ShowTree.Items[0].RemoveSubItem("Crew");
                }
            }

            if (!this.ShowTree.Items[0].listBox1.Items.Contains("Episode List") && ShowClass.Special != null && (ShowClass.GetTotalEpNum() != 0 || ShowClass.Special.Count != 0))
            {
                ShowTree.Items[0].AddSubItem("Episode List");
            }
            else if (ShowTree.Items[0].listBox1.Items.Contains("Episode List"))
            {
                // && binds tighter than ||. The entry is removed when Special is null, or when
                // there are no episodes and no specials.
                if (ShowClass.Special == null || ShowClass.GetTotalEpNum() == 0 && ShowClass.Special.Count == 0)
                {
                    ShowTree.Items[0].RemoveSubItem("Episode List");
                }
            }

            if (!this.ShowTree.Items[0].listBox1.Items.Contains("OST") && ShowClass.OST != null && ShowClass.OST.Count != 0)
            {
                ShowTree.Items[0].AddSubItem("OST");
            }
            else if (ShowTree.Items[0].listBox1.Items.Contains("OST"))
            {
                if (ShowClass.OST == null || ShowClass.OST.Count == 0)
                {
                    ShowTree.Items[0].RemoveSubItem("OST");
                }
            }

            if (!this.ShowTree.Items[0].listBox1.Items.Contains("Similar Shows") && ShowClass.SimilarShows != null && ShowClass.SimilarShows.Count != 0)
            {
                ShowTree.Items[0].AddSubItem("Similar Shows");
            }
            else if (ShowTree.Items[0].listBox1.Items.Contains("Similar Shows"))
            {
                if (ShowClass.SimilarShows == null || ShowClass.SimilarShows.Count == 0)
                {
                    ShowTree.Items[0].RemoveSubItem("Similar Shows");
                }
            }

            if (ShowTree.Items[0].listBox1.Items.Contains("Amazon Store (US)"))
            {
                ShowTree.Items[0].RemoveSubItem("Amazon Store (US)");
            }

            ShowTree.Items[0].AddSubItem("Amazon Store (US)");
        }

        public void UpdateEpTree()
        {
            if (!this.EpisodeTree.Items[0].listBox1.Items.Contains("Guest Stars") && EpisodeClass.GuestStars != null && EpisodeClass.GuestStars.Count != 0)
            {
                EpisodeTree.Items[0].AddSubItem("Guest Stars");
            }
            else if (EpisodeTree.Items[0].listBox1.Items.Contains("Guest Stars"))
            {
                if (EpisodeClass.GuestStars == null || EpisodeClass.GuestStars.Count == 0)
                {
                    EpisodeTree.Items[0].RemoveSubItem("Guest Stars");
                }
            }

            // The episode's Crew entry covers directors and all writer lists together.
            List<Person> Crew = new List<Person>();

            if (EpisodeClass.Directors != null)
            {
                Crew.AddRange(EpisodeClass.Directors);
            }
            if (EpisodeClass.Writers != null)
            {
                Crew.AddRange(EpisodeClass.Writers);
            }
            if (EpisodeClass.TeleplayWriters != null)
            {
                Crew.AddRange(EpisodeClass.TeleplayWriters);
            }
            if (EpisodeClass.StoryWriters != null)
            {
                Crew.AddRange(EpisodeClass.StoryWriters);
            }

            if (!this.EpisodeTree.Items[0].listBox1.Items.Contains("Crew") && Crew.Count != 0)
            {
                EpisodeTree.Items[0].AddSubItem("Crew");
            }
            else if (this.EpisodeTree.Items[0].listBox1.Items.Contains("Crew"))
            {
                if (Crew.Count == 0)
                {
                    EpisodeTree.Items[0].RemoveSubItem("Crew");
                }
            }
        }
        #endregion

        private void button3_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Background

            LinearGradientBrush linearGradientBrush = new LinearGradientBrush(new Point(2, this.BackLabel.Height / 2), new Point(13, this.BackLabel.Height / 2), Color.FromArgb(30, 30, 30), Color.FromArgb(40, 40, 40));

            Point[] points = new Point[3] 
            {
                new Point(3,this.BackLabel.Height/2),
                new Point(this.BackLabel.Width-3,2),
                new Point(this.BackLabel.Width-3,this.BackLabel.Height-2),
            };
            e.Graphics.FillPolygon(linearGradientBrush, points);

            // Border
            e.Graphics.DrawLines(new Pen(new SolidBrush(Color.FromArgb(60, 60, 60)), 1), new Point[]
            {
                new Point(3,this.BackLabel.Height/2),
                new Point(this.BackLabel.Width-3,2),
                new Point(this.BackLabel.Width-3,this.BackLabel.Height-2),
                new Point(3,this.BackLabel.Height/2),
            });
        }
        #endregion

        #region ClassRelated

        /// <summary>
        /// Stops every loader the form started, before shutting down.
        /// </summary>
        public void CloseAllWorkingThreads()
        {
            for (int i = 0; i < this.FavoriteshowsPage1.FavedShows.Count; i++)
            {
                if (this.FavoriteshowsPage1.FavedShows[i].UpdateFavedShowInfoThread != null && this.FavoriteshowsPage1.FavedShows[i].UpdateFavedShowInfoThread.IsAlive)
                {
                    Engine.CloseThread(this.FavoriteshowsPage1.FavedShows[i].UpdateFavedShowInfoThread);
                }
            }

            for (int i = 0; i < MiniImagesThreads.Count; i++)
            {
                MiniImagesThreads[i].Dispose();
            }

            for (int i = 0; i < showPageControl1.SimilarImagesThreads.Count; i++)
            {
                Engine.CloseThread(showPageControl1.SimilarImagesThreads[i]);
            }

            if (CreateShowsThread != null)
            {
                if (CreateShowsThread.IsAlive)
                {
                    Engine.CloseThread(CreateShowsThread);
                }
            }

            Engine.CloseThread(showPageControl1.OSTThread);
            Engine.CloseThread(showPageControl1.RestOfInfoThread);
            Engine.CloseThread(ProfileInfoThread);
            Engine.CloseThread(NetworkInfoThread);

            if (ShowClass != null)
            {
                ShowClass.CloseAllThreads();
            }
        }
        #endregion

        #region BackgroundWorker Events
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            InvokeResources.HideControl(browsingPage1.label2);
            InvokeResources.ShowControl(browsingPage1.pictureBox4);
            CreateShows();
        }

        /// <summary>
        /// The worker's argument is the index into ResultsNames.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            if (ResultsNames.Count > 0)
            {
                browsingPage1.LoadMiniImage(e.Argument, engine.GetShowByName(ResultsNames[(int)e.Argument]));
            }
        }
       #endregion

        #region Filters-related

        string FilterType = "All";

        /// <summary>
        /// The filter name comes through sender. "All" brings back the letter filter, or the text
        /// search when the letter is '-'.
        /// </summary>
        private void BrowseTree_Item_Click(object sender, EventArgs e)
        {
            FilterType = (string)sender;

            if ((string)sender == "All")
            {
                if (browsingPage1.letter != '-')
                {
                    browsingPage1.UpdateResults(Browse.FilterByChar(engine.GetShowsNamesList(), browsingPage1.letter));
                }
                else
                {
                    browsingPage1.UpdateResults(Browse.FilterByString(engine.GetShowsNamesList(), browsingPage1.searchString));
                }
            }
            else
            {
                browsingPage1.UpdateResults(engine.GetFilterShowsNames((string)sender));
            }
        }

        #endregion
        #region Trees
        #region Item Click Events
        
        private void ShowTree_Item_Click(object sender, EventArgs e)
        {
            switch ((string)sender)
            {
                case "Description":
                    {
                        showPageControl1.multiPaneControl.SelectedPage = showPageControl1.DescriptionPage;
                        break;
                    }
                case "Episode List":
                    {
                        showPageControl1.multiPaneControl.SelectedPage = showPageControl1.EpisodeListPage;
                        break;
                    }
                case "Cast":
                    {
                        showPageControl1.multiPaneControl.SelectedPage = showPageControl1.CastListPage;
                        break;
                    }
                case "Crew":
                    {
                        showPageControl1.multiPaneControl.SelectedPage = showPageControl1.CrewListPage;
                        break;
                    }
                case "OST":
                    {
                        showPageControl1.multiPaneControl.SelectedPage = showPageControl1.OSTpage;
                        break;
                    }
                case "Similar Shows":
                    {
                        showPageControl1.multiPaneControl.SelectedPage = showPageControl1.SimilarShowsPage;
                        break;
                    }
                case "Amazon Store (US)":
                    {
                        showPageControl1.multiPaneControl.SelectedPage = showPageControl1.AmazonPage;
                        break;
                    }
            }
        }

        private void EpisodeTree_Item_Click(object sender, EventArgs e)
        {
            switch ((string)sender)
            {
                case "Description":
                    {
                        episodePageControl1.multiPaneControl.SelectedPage = episodePageControl1.EpDescriptionPage;
                        break;
                    }
                case "Crew":
                    {
                        episodePageControl1.multiPaneControl.SelectedPage = episodePageControl1.EpCrewPage;
                        break;
                    }
                case "Guest Stars":
                    {
                        episodePageControl1.multiPaneControl.SelectedPage = episodePageControl1.EpGuestsPage;
                        break;
                    }
            }
        }

        public void SettingsTree_Item_Click(object sender, EventArgs e)
        {
            switch ((string)sender)
            {
                case "Torrents":
                    {
                        torrentSettingsControl1.UpdateData();
                        multiPaneControl1.SelectedPage = TorrentSettingsPage;
                        break;
                    }
                case "General":
                    {
                        multiPaneControl1.SelectedPage = GeneralSettingsPage;
                        break;
                    }
                case "Favorites":
                    {
                        multiPaneControl1.SelectedPage = FavoritesSettingsPage;
                        break;
                    }
            }
        }

        private void HelpTree_Item_Click(object sender, EventArgs e)
        {
            switch ((string)sender)
            {
                case "FAQ":
                    {
                        multiPaneControl1.SelectedPage = FAQPage;
                        break;
                    }
                case "About":
                    {
                        multiPaneControl1.SelectedPage = AboutPage;
                        break;
                    }
                case "Contact Us":
                    {
                        multiPaneControl1.SelectedPage = ContactUsPage;
                        break;
                    }
            }
        }
        #endregion
        #endregion

        #region Tray Icon-related
        /// <summary>
        /// Restores the window from the tray, or focuses it if it is already open.
        /// </summary>
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                JALNERO.FadeForm.Restore(this.Handle);
            }
            else
            {
                this.Focus();
            }
        }
        #endregion

        #region RefreshStuff
        public void SetFavingButton(string location, int state)
        {
            switch (location)
            {
                case "Browse":
                    {
                        this.browsingPage1.UpdateFavButton(state);
                        break;
                    }
                case "TV Show Info":
                    {
                        this.showPageControl1.UpdateFavButton(state);
                        break;
                    }
            }
        }

        /// <summary>
        /// Refreshes the favourite button on every view showing a show that is being added or
        /// removed.
        /// </summary>
        public void UpdateFavingState()
        {
            if(itemsFaving.Contains(this.browsingPage1.SelectedShow))
            {
                browsingPage1.UpdateFavButton(engine.GetShowByName(browsingPage1.SelectedShow).FavingState);
            }

            if(showPageControl1.ShowClass != null && itemsFaving.Contains(showPageControl1.ShowClass.Name))
            {
                showPageControl1.UpdateFavButton(showPageControl1.ShowClass.FavingState);
            }
            if (homeControl1.featuredShowsControl1.currentControl.ShowClass != null && itemsFaving.Contains(homeControl1.featuredShowsControl1.currentControl.ShowClass.Name))
            {
                homeControl1.featuredShowsControl1.currentControl.UpdateFavButton(engine.GetShowByLink(homeControl1.featuredShowsControl1.currentControl.ShowClass.ShareTVURL).FavingState);
            }
        }

        public void UpdateFavingButt(string showName)
        {
            if (showName == this.browsingPage1.SelectedShow)
            {
                browsingPage1.UpdateFavButton(engine.GetShowByName(browsingPage1.SelectedShow).FavingState);
            }
            if (showPageControl1.ShowClass != null && showName == showPageControl1.ShowClass.Name)
            {
                showPageControl1.UpdateFavButton(showPageControl1.ShowClass.FavingState);
            }
            if (homeControl1.featuredShowsControl1.currentControl.ShowClass != null && showName == StringEdit.RemoveWithinBrackets(homeControl1.featuredShowsControl1.currentControl.ShowClass.Name))
            {
                homeControl1.featuredShowsControl1.currentControl.UpdateFavButton(engine.GetShowByLink(homeControl1.featuredShowsControl1.currentControl.ShowClass.ShareTVURL).FavingState);
            }

        }
        #endregion

        #region BackgroundWorkers

        /// <summary>
        /// A re-run waits until no image workers are still busy. The same check is done when the
        /// last image worker completes.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (ReRunBackgroundWorker)
            {
                // For safety
                if (miniImagesDoneCount == MiniImagesThreads.Count || BrowseImagesLoading == 0)
                {
                    miniImagesDoneCount = 0;

                    MiniImagesThreads.Clear();

                    browsingPage1.UpdateResults(TmpResultNames);
                    ReRunBackgroundWorker = false;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after each image worker. When the done count reaches the number of
        /// workers, the batch is finished and the list is cleared. When a re-run was requested, the
        /// list is replaced by TmpResultNames once the batch finishes or nothing is still loading.
        /// Otherwise the next unstarted worker is started while fewer than five are running.
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            miniImagesDoneCount++;
            BrowseImagesLoading--;
            InvokeResources.ChangeControlText(browsingPage1.label3, "" + BrowseImagesLoading);

            if (ReRunBackgroundWorker)
            {
                // For safety
                if (miniImagesDoneCount == MiniImagesThreads.Count || BrowseImagesLoading == 0)
                {
                    miniImagesDoneCount = 0;
                    
                    MiniImagesThreads.Clear();

                    browsingPage1.UpdateResults(TmpResultNames);

                    ReRunBackgroundWorker = false;
                }
            }
            else
            {
                if (miniImagesDoneCount == MiniImagesThreads.Count)
                {
                    miniImagesDoneCount = 0;
                    MiniImagesThreads.Clear();
                }
                else if (BrowseImagesLoading < 5 && LastBrowseImageDownIndex < MiniImagesThreads.Count - 1 && !ReRunBackgroundWorker)
                {
                    if (!MiniImagesThreads[LastBrowseImageDownIndex + 1].IsBusy)
                    {
                        BrowseImagesLoading++;
                        LastBrowseImageDownIndex++;

                        MiniImagesThreads[LastBrowseImageDownIndex].RunWorkerAsync(LastBrowseImageDownIndex);
                    }
                }
            }
        }
        #endregion

        #region TriggerLabelClicks

        private void triggerLabel1_Click(object sender, EventArgs e)
        {
            homeControl1.OpenGettingStarted();
        }

        private void multiPaneControl3_Resize(object sender, EventArgs e)
        {
            this.triggerLabel1.Location = new Point(this.triggerLabel1.Location.X, this.multiPaneControl3.Height - 30);
        }

        private void triggerLabel2_Click(object sender, EventArgs e)
        {
            if (ShowClass.TVRageURL != "-" && IsWebLink(ShowClass.TVRageURL))
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo(this.ShowClass.TVRageURL);
                RunLink(processStartInfo.FileName);
            }
        }

        private void triggerLabel3_Click(object sender, EventArgs e)
        {
            if (ShowClass.ShareTVURL != "-" && IsWebLink(ShowClass.ShareTVURL))
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo(this.ShowClass.ShareTVURL);
                RunLink(processStartInfo.FileName);
            }
        }

        /// <summary>
        /// With CheckBeforeClose, the user must confirm first. In both cases, save errors are
        /// ignored so that the window still closes.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CheckBeforeClose && JALNERO.TriggerBox.Appear("Are you sure you want to exit?", "Confirmation", TriggerBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    MainForm_OnClose(sender, e);
                }
                catch { }

                JALNERO.FadeForm.Close(this.Handle);
            }
            else if(!CheckBeforeClose)
            {
                try
                {
                    MainForm_OnClose(sender, e);
                }
                catch { }

                JALNERO.FadeForm.Close(this.Handle);
            }
        }
        #endregion

        private void dataUpdateBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (Win32.IsConnectedToInternet())
            {
                try
                {
                    dataUpdater.NewShowsUpdate();
                }
                catch { }

                homeControl1.eventsInnerControl1.eventsNewSeriesControl1.UpdateNewShows();
            }
        }

        private void dataUpdateBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The shows the updater added get the handlers the known shows got at start.
            foreach (KeyValuePair<string, PelbeRix.Show> pair in engine.Shows)
            {
                pair.Value.UpdateFavingState -= new EventHandler(MainForm_UpdateFavingState);
                pair.Value.GeneralInfo_DoneLoading -= new EventHandler(MainForm_GeneralInfo_DoneLoading);
                pair.Value.Rating_DoneLoading -= new EventHandler(MainForm_Rating_DoneLoading);
                pair.Value.UpdateFavingState += new EventHandler(MainForm_UpdateFavingState);
                pair.Value.GeneralInfo_DoneLoading += new EventHandler(MainForm_GeneralInfo_DoneLoading);
                pair.Value.Rating_DoneLoading += new EventHandler(MainForm_Rating_DoneLoading);
            }

            if (engine.settings.notifyNewSeries && dataUpdater.hasRecentlyAddedShows)
            {
                AddNotifier(new TaskbarNotifier());
            }
        }

        #region OnClose Events

        /// <summary>
        /// Runs after the base form closes. When the built-in downloader is active, it is flagged
        /// to shut itself down. Otherwise every process named TVTrigger is killed by name, which
        /// includes this one.
        /// </summary>
        void MainForm_Form_Deactivated(object sender, EventArgs e)
        {
            CloseAllWorkingThreads();

            if (torrentDownloaderPageControl1.timer1.Enabled)
            {
                torrentDownloaderPageControl1.IsShutdown = true;
            }
            else
            {
                FindAndKillProcess("TVTrigger");
            }
        }

        /// <summary>
        /// Kills only the first process found with that name and returns whether one was found.
        /// The list is asked by name, as another process that ends while the list is read has no
        /// name to give.
        /// </summary>
        public static bool FindAndKillProcess(string name)
        {
            foreach (Process clsProcess in Process.GetProcessesByName(name))
            {
                if (clsProcess.ProcessName == name)
                {
                    clsProcess.Kill();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The close-time save is skipped while the base form is already closing, because that path
        /// has already run it.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!closing)
            {
                MainForm_OnClose(new Object(), new EventArgs());
            }
        }

        #endregion

        #region Background Worker Events
        private void softwareUpdateBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (Win32.IsConnectedToInternet())
            {
                try
                {
                    e.Result = SaveLoad.CheckForSoftwareUpdates(engine.settings.currVersion);
                }
                catch
                {
                    e.Result = false;
                }
            }
            else
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// e.Result is a bool set on every path, so a failed check counts as "no updates".
        /// </summary>
        private void softwareUpdateBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Convert.ToBoolean(e.Result))
            {
                if (System.Windows.Forms.DialogResult.OK == JALNERO.TriggerBox.Appear("Updates Found! Would you like to run software updates?", "Software Updates", TriggerBoxButtons.OKCancel))
                {
                    generalSettingsControl1.backgroundWorker1.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// A one-shot timer started in Load. It delays the update checks and the listings refresh
        /// by 5 seconds after the form loads.
        /// </summary>
        private void NewUpdatesTimer_Tick(object sender, EventArgs e)
        {
            RunNeededBWorkersOnStartup();

            if (!this.homeControl1.listingsControl1.backgroundWorker1.IsBusy)
            {
                this.homeControl1.listingsControl1.backgroundWorker1.RunWorkerAsync();
            }

            NewUpdatesTimer.Stop();
        }

        private void blogUpdateBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (Win32.IsConnectedToInternet())
            {
                try
                {
                    string[] arr = Application.ProductVersion.Split('.');
                    string str = arr[0] + "." + arr[1] + "." + arr[2];

                    com._obritec.Service1 tvtUserActivity = new com._obritec.Service1();
                    // Sends the version, machine name, downloader choice, favourites count and OS
                    // to the web service. Errors are ignored.
                    tvtUserActivity.TVTUserActivity(str + " # " + Environment.MachineName + " # TVTDownloader: " + !engine.settings.useDefaultBittorrent +" # Favs: "+ engine.settings.showsSettings.Count + " # " +System.Environment.OSVersion.Platform + "-" + System.Environment.OSVersion.Version);
                }
                catch { }
            }
        }

        public void UpdateShowPageTree()
        {
            this.ShowTree.Invoke(new UpdateTree(UpdateTreeView), this.ShowTree);
        }

        public void UpdateEpisodePageTree()
        {
            this.EpisodeTree.Invoke(new UpdateTree(UpdateTreeView), this.EpisodeTree);
        }

        #endregion

        public void ShowImageForm(Image image, string name)
        {
            ImageForm.ViewImage(image, name);
        }
        int onInfo = Environment.OSVersion.Version.Major;

        public void SetMinimizeToTray(bool flag)
        {
            this.MinimizeToTray = flag;
        }

        public void UpdateNotifyIconColor()
        {
            switch (engine.settings.notifyIconColor)
            {
                case NotifyIconColor.Blue:
                    {
                        this.Icon = TVTrigger.Properties.Resources.TVTrigger_Icon_Blue;
                        this.notifyIcon1.Icon = TVTrigger.Properties.Resources.TVTrigger_Icon_Blue;
                        break;
                    }
                case NotifyIconColor.Black:
                    {
                        this.Icon = TVTrigger.Properties.Resources.TVTrigger_Icon_Black;
                        this.notifyIcon1.Icon = TVTrigger.Properties.Resources.TVTrigger_Icon_Black;
                        break;
                    }
                case NotifyIconColor.Gray:
                    {
                        this.Icon = TVTrigger.Properties.Resources.TVTrigger_Icon_Gray;
                        this.notifyIcon1.Icon = TVTrigger.Properties.Resources.TVTrigger_Icon_Gray;
                        break;
                    }
                case NotifyIconColor.White:
                    {
                        this.Icon = TVTrigger.Properties.Resources.TVTrigger_Icon_White;
                        this.notifyIcon1.Icon = TVTrigger.Properties.Resources.TVTrigger_Icon_White;
                        break;
                    }
            }
        }

        /// <summary>
        /// ShowDialog runs on the worker thread, so the dialog gets its own message loop there.
        /// </summary>
        private void DUpdateFormBW_DoWork(object sender, DoWorkEventArgs e)
        {
            dataUpdaterForm = new DataUpdaterForm(dataUpdater, (List<string>)e.Argument);
            dataUpdaterForm.ShowDialog();
        }

        private void picBxFacebook_MouseEnter(object sender, EventArgs e)
        {
            picBxFacebook.Image = TVTrigger.Properties.Resources.FB_over;
        }

        private void picBxFacebook_MouseLeave(object sender, EventArgs e)
        {
            picBxFacebook.Image = TVTrigger.Properties.Resources.FB;
        }

        private void picBxTwitter_MouseEnter(object sender, EventArgs e)
        {
            picBxTwitter.Image = TVTrigger.Properties.Resources.Twitter_over;
        }

        private void picBxTwitter_MouseLeave(object sender, EventArgs e)
        {
            picBxTwitter.Image = TVTrigger.Properties.Resources.Twitter;
        }

        private void picBxTwitter_Click(object sender, EventArgs e)
        {
            ProcessStartInfo ps = new ProcessStartInfo("http://twitter.com/#!/example_app");
            RunLink(ps.FileName);
        }

        private void picBxFacebook_Click(object sender, EventArgs e)
        {
            ProcessStartInfo ps = new ProcessStartInfo("http://www.facebook.com/example.app");
            RunLink(ps.FileName);
        }

        private void picBxDollar_MouseEnter(object sender, EventArgs e)
        {
            picBxDollar.Image = TVTrigger.Properties.Resources.dollar_over;
        }

        private void picBxDollar_MouseLeave(object sender, EventArgs e)
        {
            picBxDollar.Image = TVTrigger.Properties.Resources.dollar;
        }

        private void picBxDollar_Click(object sender, EventArgs e)
        {
            ProcessStartInfo ps = new ProcessStartInfo("https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID");
            RunLink(ps.FileName);
        }
    }
}
