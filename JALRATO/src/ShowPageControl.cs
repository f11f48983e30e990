using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PelbeRix;

namespace JALRATO
{
    /// <summary>
    /// The show page. A favourite arrives with everything read from its saved files; any other
    /// show arrives with its general info, and the rest is loaded from the web on this page's
    /// threads. The main form's show tree offers each subpage once its data is in.
    /// </summary>
    public partial class ShowPageControl : UserControl
    {
        public Show ShowClass;
        public Thread RestOfInfoThread;
        public Thread OSTThread;
        public List<Thread> SimilarImagesThreads = new List<Thread>();
        Thread AmazonThread;
        string amazonShowName = "";
        List<string> similarNames = new List<string>();

        object mainForm;
        Engine engine;

        public ShowPageControl()
        {
            InitializeComponent();
        }

        protected override Point ScrollToControl(Control activeControl)
        {
            return this.AutoScrollPosition;
        }

        public void SetMainForm(object mainform)
        {
            mainForm = mainform;
            engine = (Engine)ReflectionEdit.GetFieldValue(mainForm, "engine");
        }

        #region Loading

        /// <summary>
        /// Starts the main form's show loading; its DoneLoading handlers call UpdateShowInfo once
        /// both parts are in. A loader still running from the Browse page is left to finish.
        /// </summary>
        public void LoadGeneralInfo()
        {
            Show show = (Show)ReflectionEdit.GetFieldValue(mainForm, "ShowClass");

            if (show.GeneralInfoThread == null || !show.GeneralInfoThread.IsAlive)
            {
                show.GeneralInfoThread = new Thread(show.LoadGeneralInfoWeb);
                show.GeneralInfoThread.Start();
            }
            if (show.ShowRatingThread == null || !show.ShowRatingThread.IsAlive)
            {
                show.ShowRatingThread = new Thread(show.LoadShowRating);
                show.ShowRatingThread.Start();
            }
        }

        /// <summary>
        /// Runs on the UI thread, as the page's windows must be made there.
        /// </summary>
        public void UpdateShowInfo()
        {
            CloseAllThreads();

            ShowClass = (Show)ReflectionEdit.GetFieldValue(mainForm, "ShowClass");
            amazonShowName = "";

            InvokeResources.ChangeControlText(TitleLabel, ShowClass.Name);
            InvokeResources.ChangeControlText(StatusLabel2, ShowClass.Status);
            InvokeResources.ChangeControlText(NetworkLabel2, ShowClass.Network.Name);
            InvokeResources.ChangeControlText(CountryLabel2, ShowClass.Country);
            InvokeResources.ChangeControlText(AirsLabel2, ShowClass.AirDate);
            InvokeResources.ChangeControlText(RunTimeLabel2, ShowClass.RunTime);
            InvokeResources.ChangeControlText(StartedLabel2, ShowClass.Started);
            InvokeResources.ChangeControlText(EndedLabel2, ShowClass.Ended);
            InvokeResources.ChangeControlText(GenreLabel2, ShowClass.GenresString);
            InvokeResources.ChangeControlText(ClassificationLabel2, ShowClass.Classification);
            InvokeResources.ChangeControlText(RatingLabel2, ShowClass.Rating);

            if (ShowClass.Description == "-" || ShowClass.Description == "")
                InvokeResources.ChangeControlText(DesTextBox, "No Description Available for this Show...");
            else
                InvokeResources.ChangeControlText(DesTextBox, ShowClass.Description);

            BrPC.BrowsingPageControl.LoadPicture(pictureBox1, ShowClass.GetImagePathOrURL());

            if (ShowClass.isFaving)
                UpdateFavButton(ShowClass.FavingState);
            else
                UpdateFavButton(engine.settings.isFavoriteLink(ShowClass.ShareTVURL) ? 100 : -1);

            SetOfficialLink();

            RestOfInfoThread = new Thread(LoadRestOfInfo);
            RestOfInfoThread.Start();

            OSTThread = new Thread(LoadOSTInfo);
            OSTThread.Start();

            InvokeOnForm(new MethodInvoker(UpdateShowPageTree));
        }

        /// <summary>
        /// Cast, crew, similar shows and the episode list, each shown as soon as it is in. Only a
        /// show that is not a favourite goes to the web, and only for what it does not hold yet.
        /// </summary>
        void LoadRestOfInfo()
        {
            bool web = !engine.settings.isFavoriteLink(ShowClass.ShareTVURL);
            Label treeLabel = (Label)ReflectionEdit.GetFieldValue(mainForm, "showPageTreeLabel");

            try
            {
                InvokeResources.ChangeControlText(treeLabel, "Loading Cast...");
                try { if (web && ShowClass.CastNames == null) ShowClass.LoadCastMembersWeb(); }
                catch (SystemException) { }
                InvokeOnForm(new FillCast(FillCastList), ShowClass.CastNames, ShowClass.CastRoles);
                InvokeOnForm(new MethodInvoker(UpdateShowPageTree));

                InvokeResources.ChangeControlText(treeLabel, "Loading Crew...");
                try { if (web && ShowClass.CrewNames == null) ShowClass.LoadCrewMembersWeb(); }
                catch (SystemException) { }
                InvokeOnForm(new FillCrew(FillCrewList), ShowClass.CrewNames, ShowClass.CrewRoles);
                InvokeOnForm(new MethodInvoker(UpdateShowPageTree));

                InvokeResources.ChangeControlText(treeLabel, "Loading Similar Shows...");
                try { if (web && ShowClass.SimilarShows == null) ShowClass.LoadSimilarShowsWeb(); }
                catch (SystemException) { }
                InvokeOnForm(new FillSimilarShowsList(FillSimilarList), ShowClass.SimilarShows);
                InvokeOnForm(new MethodInvoker(UpdateShowPageTree));

                InvokeResources.ChangeControlText(treeLabel, "Loading Episodes...");
                try
                {
                    if (web && ShowClass.Seasons == null)
                    {
                        ShowClass.LoadEpInfoWeb();
                        ShowClass.LoadEpisodesRating();
                    }
                }
                catch (SystemException) { }
                InvokeOnForm(new FillEpisodes(FillEpisodeList), ShowClass.Seasons, ShowClass.Special);
                InvokeOnForm(new MethodInvoker(UpdateShowPageTree));

                InvokeResources.ChangeControlText(treeLabel, "");
            }
            catch (ThreadInterruptedException) { }
            catch (ThreadAbortException) { }
            catch (SystemException) { }
        }

        /// <summary>
        /// The soundtrack albums and the official site link.
        /// </summary>
        void LoadOSTInfo()
        {
            bool web = !engine.settings.isFavoriteLink(ShowClass.ShareTVURL);

            try
            {
                try { if (web && ShowClass.OST == null) ShowClass.LoadOST(); }
                catch (SystemException) { }
                InvokeOnForm(new FillOSTList(FillOSTAlbums), ShowClass.OST);
                InvokeOnForm(new MethodInvoker(UpdateShowPageTree));

                try { if (web && ShowClass.OfficialURL == "-") ShowClass.LoadOfficialLink(); }
                catch (SystemException) { }
                InvokeOnForm(new MethodInvoker(SetOfficialLink));
            }
            catch (ThreadInterruptedException) { }
            catch (ThreadAbortException) { }
            catch (SystemException) { }
        }

        /// <summary>
        /// The picture of one similar show, in its place in the list's images.
        /// </summary>
        void LoadSimilarImage(object index)
        {
            try
            {
                Show show = engine.GetShowByName(similarNames[(int)index]);
                Image image = BrPC.BrowsingPageControl.GetMiniImage(show);

                image = (Image)ReflectionEdit.LoadMethod(mainForm, "CombineImagesForBrowse", new object[] { image });
                InvokeResources.SetImageInImageList(SimilarShowsListView, similarImageList, (int)index, image);
            }
            catch (ThreadInterruptedException) { }
            catch (ThreadAbortException) { }
            catch (SystemException) { }
        }

        /// <summary>
        /// The show's DVDs from an Amazon item search, loaded the first time the Amazon page opens
        /// for a show.
        /// </summary>
        void LoadAmazonItems()
        {
            try
            {
                WebRequest request = WebRequest.Create(GetAmazonSearchURL(ShowClass.Name));
                using (WebResponse response = request.GetResponse())
                {
                    ItemSearchResponse search = new ItemSearchResponse(response.GetResponseStream());
                    InvokeOnForm((MethodInvoker)delegate { FillAmazonItems(search.items); });
                }
            }
            catch (ThreadInterruptedException) { }
            catch (ThreadAbortException) { }
            catch (SystemException) { }
        }

        /// <summary>
        /// An ItemSearch request of the Product Advertising API. Its parameters are sorted with
        /// ParamComparer and signed with HMAC-SHA256, as the API requires. The keys are
        /// placeholders, like the program's other web service keys.
        /// </summary>
        public static string GetAmazonSearchURL(string keywords)
        {
            SortedDictionary<string, string> args = new SortedDictionary<string, string>(new ParamComparer());
            args["Service"] = "AWSECommerceService";
            args["AWSAccessKeyId"] = "YOUR_AWS_ACCESS_KEY";
            args["Operation"] = "ItemSearch";
            args["SearchIndex"] = "DVD";
            args["ResponseGroup"] = "Medium,Offers";
            args["Keywords"] = keywords;
            args["Timestamp"] = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);

            string query = "";
            foreach (KeyValuePair<string, string> arg in args)
            {
                query += (query == "" ? "" : "&") + arg.Key + "=" + Uri.EscapeDataString(arg.Value);
            }

            HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes("YOUR_AWS_SECRET_KEY"));
            string signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes("GET\nwebservices.amazon.com\n/onca/xml\n" + query)));

            return "http://webservices.amazon.com/onca/xml?" + query + "&Signature=" + Uri.EscapeDataString(signature);
        }

        /// <summary>
        /// Runs the call on the main window's thread. Mono runs Control.Invoke on the calling
        /// thread while the control has no window yet, as the show menu's tree and these lists
        /// have until they first show, and two loaders then change one list at once.
        /// </summary>
        void InvokeOnForm(Delegate method, params object[] args)
        {
            Form form = FindForm();

            if (form != null && form.IsHandleCreated && form.InvokeRequired)
            {
                form.Invoke(method, args);
                return;
            }
            try
            {
                method.DynamicInvoke(args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        void UpdateShowPageTree()
        {
            ReflectionEdit.LoadMethod(mainForm, "UpdateShowPageTree");
        }

        public void CloseAllThreads()
        {
            Engine.CloseThread(RestOfInfoThread);
            Engine.CloseThread(OSTThread);
            Engine.CloseThread(AmazonThread);

            for (int i = 0; i < SimilarImagesThreads.Count; i++)
            {
                Engine.CloseThread(SimilarImagesThreads[i]);
            }
            SimilarImagesThreads.Clear();
        }

        #endregion

        #region Fill Lists

        public void FillCastList(List<string> names, List<string> roles)
        {
            FillPersonList(CastListView, names, roles);
        }

        public void FillCrewList(List<string> names, List<string> roles)
        {
            FillPersonList(CrewListView, names, roles);
        }

        void FillPersonList(ListView listView, List<string> names, List<string> roles)
        {
            listView.Items.Clear();
            for (int i = 0; names != null && i < names.Count; i++)
            {
                listView.Items.Add(new ListViewItem(new string[] { names[i], roles[i] }));
            }
            SetListViewPrefdHeight(listView);
            UpdateMultiPaneHeight();
        }

        /// <summary>
        /// One collapsed list per season, then one for the specials.
        /// </summary>
        public void FillEpisodeList(List<Season> seasons, List<Episode> special)
        {
            EpisodesPanel.Controls.Clear();

            for (int i = 0; seasons != null && i < seasons.Count; i++)
            {
                AddEpisodeList("Season " + seasons[i].Number, seasons[i]);
            }
            if (special != null && special.Count > 0)
            {
                AddEpisodeList("Special", special);
            }

            SetFlowLayoutPanelPrefdHeight(EpisodesPanel);
            UpdateMultiPaneHeight();
        }

        void AddEpisodeList(string title, List<Episode> episodes)
        {
            ShowPageEpisodeListControl list = new ShowPageEpisodeListControl();

            // The title must be set before filling: "Special" lists have no episode number column.
            list.label1.Text = title;
            list.FillEpisodeList(episodes);
            list.Width = EpisodesPanel.Width - 25;
            list.Item_Click += new EventHandler(EpisodeList_Item_Click);
            list.Button_Click += new EventHandler(EpisodeList_Button_Click);

            EpisodesPanel.Controls.Add(list);
        }

        /// <summary>
        /// Each show gets a placeholder picture, replaced by its own on a SimilarImagesThreads
        /// thread when the show is known.
        /// </summary>
        public void FillSimilarList(List<string> shows)
        {
            SimilarShowsListView.Items.Clear();
            similarImageList.Images.Clear();
            similarNames = shows == null ? new List<string>() : new List<string>(shows);

            for (int i = 0; i < similarNames.Count; i++)
            {
                similarImageList.Images.Add(TVTrigger.Properties.Resources.NoImage_Framed);
                SimilarShowsListView.Items.Add(new ListViewItem(similarNames[i], i));

                if (engine.GetShowByName(similarNames[i]).Name != "")
                {
                    Thread thread = new Thread(LoadSimilarImage);
                    SimilarImagesThreads.Add(thread);
                    thread.Start(i);
                }
            }

            SetListViewPrefdHeight(SimilarShowsListView);
            UpdateMultiPaneHeight();
        }

        public void FillOSTAlbums(List<Album> albums)
        {
            OSTListView.Items.Clear();
            for (int i = 0; albums != null && i < albums.Count; i++)
            {
                ListViewItem item = new ListViewItem(new string[] { albums[i].Title, albums[i].ReleaseDate, albums[i].ProductionCompany });
                item.ToolTipText = albums[i].Description;
                OSTListView.Items.Add(item);
            }
            SetListViewPrefdHeight(OSTListView);
            UpdateMultiPaneHeight();
        }

        void FillAmazonItems(List<SearchItem> items)
        {
            AmazonListView.Items.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                ListViewItem item = new ListViewItem(new string[] { items[i].Title, items[i].ProductGroup, items[i].Price });
                item.Tag = items[i].DetailPageURL;
                AmazonListView.Items.Add(item);
            }
            SetListViewPrefdHeight(AmazonListView);
            UpdateMultiPaneHeight();
        }

        #endregion

        #region Heights

        public void SetListViewPrefdHeight(ListView listView)
        {
            listView.Height = 24 + ListViewEdit.GetListViewPrefdHeight(listView) + 10;
        }

        public void SetFlowLayoutPanelPrefdHeight(FlowLayoutPanel panel)
        {
            int height = 0;
            foreach (Control control in panel.Controls)
            {
                height = Math.Max(height, control.Bottom + control.Margin.Bottom);
            }
            panel.Height = height + panel.Padding.Bottom;
        }

        public void SetDescBoxPrefdHeight(RichTextBox textbox, int width)
        {
            textbox.Height = StringEdit.GetStringHeight(textbox.Text, textbox.Font, width, this.Handle) + 10;
        }

        /// <summary>
        /// The pane is as tall as the open subpage's content, so the page scrolls as a whole.
        /// </summary>
        public void UpdateMultiPaneHeight()
        {
            if (multiPaneControl.SelectedPage == null)
            {
                return;
            }

            switch (multiPaneControl.SelectedPage.Name)
            {
                case "DescriptionPage":
                    SetDescBoxPrefdHeight(DesTextBox, multiPaneControl.Width);
                    multiPaneControl.Height = DesTextBox.Height + 5;
                    break;
                case "CastListPage":
                    multiPaneControl.Height = CastListView.Height + 5;
                    break;
                case "CrewListPage":
                    multiPaneControl.Height = CrewListView.Height + 5;
                    break;
                case "EpisodeListPage":
                    multiPaneControl.Height = EpisodesPanel.Height + 5;
                    break;
                case "OSTpage":
                    multiPaneControl.Height = OSTListView.Height + 5;
                    break;
                case "SimilarShowsPage":
                    multiPaneControl.Height = SimilarShowsListView.Height + 5;
                    break;
                case "AmazonPage":
                    multiPaneControl.Height = AmazonListView.Height + 5;
                    break;
            }
        }

        private void multiPaneControl_SelectedPageChanged(object sender, EventArgs e)
        {
            UpdateMultiPaneHeight();

            if (multiPaneControl.SelectedPage == AmazonPage && ShowClass != null && amazonShowName != ShowClass.Name)
            {
                amazonShowName = ShowClass.Name;
                AmazonListView.Items.Clear();

                Engine.CloseThread(AmazonThread);
                AmazonThread = new Thread(LoadAmazonItems);
                AmazonThread.Start();
            }
        }

        private void DesTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateMultiPaneHeight();
        }

        /// <summary>
        /// Raised before the season list opens or closes, so the panel is measured afterwards.
        /// </summary>
        private void EpisodeList_Button_Click(object sender, EventArgs e)
        {
            BeginInvoke(new UpdateControlHeight(UpdateEpisodesHeight));
        }

        void UpdateEpisodesHeight()
        {
            SetFlowLayoutPanelPrefdHeight(EpisodesPanel);
            UpdateMultiPaneHeight();
        }

        #endregion

        #region Favorite

        /// <summary>
        /// -1 is not a favourite, 0 to 99 is the progress of an add, 100 is a favourite. Called
        /// from the adding worker's thread too.
        /// </summary>
        public void UpdateFavButton(int favingState)
        {
            InvokeResources.ChangeControlText(FavLabel, BrPC.BrowsingPageControl.GetFavButtonText(favingState));
        }

        private void Fav_Click(object sender, EventArgs e)
        {
            if (ShowClass != null)
            {
                BrPC.BrowsingPageControl.ToggleFavorite(mainForm, engine, ShowClass);
            }
        }

        #endregion

        #region Links

        void SetOfficialLink()
        {
            if (ShowClass.OfficialURL != "-")
                InvokeResources.ShowControl(OfficialLabel);
            else
                InvokeResources.HideControl(OfficialLabel);
        }

        private void OfficialLabel_Click(object sender, EventArgs e)
        {
            ReflectionEdit.LoadMethod(mainForm, "RunLink", new object[] { ShowClass.OfficialURL });
        }

        private void NetworkLabel2_Click(object sender, EventArgs e)
        {
            if (ShowClass != null && ShowClass.Network.Name != "-")
            {
                ReflectionEdit.SetFieldValue(mainForm, "NetworkClass", ShowClass.Network);
                ReflectionEdit.LoadMethod(mainForm, "GoToPage", new object[] { "Network Info" });
            }
        }

        /// <summary>
        /// Cast and crew rows are looked up by name and role, since one person can hold several
        /// roles.
        /// </summary>
        private void PersonListView_ItemActivate(object sender, EventArgs e)
        {
            ListView listView = (ListView)sender;

            ReflectionEdit.SetFieldValue(mainForm, "PersonClass", ShowClass.GetPersonByNameAndRole(
                listView.SelectedItems[0].SubItems[0].Text, listView.SelectedItems[0].SubItems[1].Text));
            ReflectionEdit.LoadMethod(mainForm, "GoToPage", new object[] { "Profile" });
        }

        /// <summary>
        /// The main form loads the episode if it has to, behind a loading form.
        /// </summary>
        private void EpisodeList_Item_Click(object sender, EventArgs e)
        {
            ListView listView = (ListView)sender;

            if (listView.SelectedItems.Count == 0)
            {
                return;
            }

            // The title is the next to last column in both the season and the special lists.
            ListViewItem item = listView.SelectedItems[0];
            Episode episode = ShowClass.GetEpisodeByName(item.SubItems[item.SubItems.Count - 2].Text);

            if (episode == null)
            {
                return;
            }

            ReflectionEdit.SetFieldValue(mainForm, "EpisodeClass", episode);
            ReflectionEdit.LoadMethod(mainForm, "GoToPage", new object[] { "Episode Info" });
        }

        private void SimilarShowsListView_ItemActivate(object sender, EventArgs e)
        {
            Show show = engine.GetShowByName(SimilarShowsListView.SelectedItems[0].Text);

            if (show.Name != "")
            {
                ReflectionEdit.SetFieldValue(mainForm, "ShowClass", show);
                ReflectionEdit.LoadMethod(mainForm, "GoToPage", new object[] { "TV Show Info" });
            }
        }

        private void AmazonListView_ItemActivate(object sender, EventArgs e)
        {
            ReflectionEdit.LoadMethod(mainForm, "RunLink", new object[] { (string)AmazonListView.SelectedItems[0].Tag });
        }

        #endregion
    }
}
