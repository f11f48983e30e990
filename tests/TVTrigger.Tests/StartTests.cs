using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Kerido.Controls;
using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    /// <summary>
    /// The program's own start, and the jobs that run through the main form: MainForm builds the
    /// engine behind the splash on the Data folder beside the program, here the test assembly's
    /// folder.
    /// </summary>
    public class StartTests : IDisposable
    {
        readonly string dataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        public StartTests()
        {
            if (Directory.Exists(dataPath))
                Directory.Delete(dataPath, true);
            Directory.CreateDirectory(dataPath);
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = null;
            Directory.Delete(dataPath, true);
        }

        internal static void UseWebStandIn()
        {
            WebStandIn.Server server = new WebStandIn.Server(0);
            server.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port);
        }

        /// <summary>The stand-in's shows, saved as the data updater finds them.</summary>
        void SaveStandInShows(params string[] names)
        {
            SortedDictionary<string, Show> shows = new SortedDictionary<string, Show>();
            foreach (string name in names)
            {
                int sid = 24101 + Array.IndexOf(new[] { "Harbor Lights", "The Quiet Office", "Cops and Coders" }, name);
                Show show = new Show(null, name, "http://sharetv.org/shows/" + name.ToLower().Replace(' ', '_'));
                show.TVRageURL = "http://www.tvrage.com/shows/id-" + sid;
                show.IMDBURL = "http://www.imdb.com/title/tt90" + sid + "/";
                shows.Add(name, show);
            }
            SaveLoad.SaveShowsShareTVInfo(shows, dataPath);
        }

        static MainForm ShownMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            ((Timer)form.GetFieldValue("NewUpdatesTimer")).Stop();
            return form;
        }

        [Fact]
        public void StartsOnTheHomePageWithTheEngineLoaded()
        {
            SortedDictionary<string, Show> shows = new SortedDictionary<string, Show>();
            shows.Add("Harbor Lights", new Show(null, "Harbor Lights", "http://sharetv.org/shows/harbor_lights"));
            SaveLoad.SaveShowsShareTVInfo(shows, dataPath);

            using (MainForm form = new MainForm())
            {
                Assert.False(((Form)form.GetFieldValue("splash")).Visible);
                Engine engine = form.engine;
                Assert.Equal(dataPath, engine.dataPath);
                Assert.Equal(new[] { "Harbor Lights" }, engine.GetShowsNamesList());
                Assert.Same(form.GetFieldValue("HomePanePage"), ((MultiPaneControl)form.GetFieldValue("BackPaneControl")).SelectedPage);
                Assert.True(File.Exists(Path.Combine(dataPath, "UserSettings.tvt")));
            }
        }

        /// <summary>
        /// On the main form's worker, as the program runs it; its dialog, on a worker of its own,
        /// closes by itself once the updater has gone through the list. The dialog's worker builds
        /// it only after the first show's progress, as a fast updater outruns it.
        /// </summary>
        [Fact]
        public void TheDataUpdaterAddsTheNewShowsOfTheFullListAndItsDialogClosesByItself()
        {
            UseWebStandIn();

            using (MainForm form = ShownMainForm())
            {
                DataUpdater updater = (DataUpdater)form.GetFieldValue("dataUpdater");
                List<string> found = null;
                updater.NewShowsFound += (sender, e) => found = (List<string>)sender;
                BackgroundWorker dialogWorker = (BackgroundWorker)form.GetFieldValue("DUpdateFormBW");
                System.Threading.ManualResetEvent progressed = new System.Threading.ManualResetEvent(false);
                updater.OnProgress += (sender, e) => progressed.Set();
                DoWorkEventHandler build = (DoWorkEventHandler)Delegate.CreateDelegate(typeof(DoWorkEventHandler), form, "DUpdateFormBW_DoWork");
                dialogWorker.DoWork -= build;
                dialogWorker.DoWork += (sender, e) => progressed.WaitOne();
                dialogWorker.DoWork += build;

                form.dataUpdateBackgroundWorker.RunWorkerAsync();
                Assert.True(Ui.Until(() => !form.dataUpdateBackgroundWorker.IsBusy, dialog => { }));

                Assert.Equal(4, found.Count);
                Assert.Equal(new[] { "Cops and Coders", "Harbor Lights", "Late Talk Tonight", "The Quiet Office" }, form.engine.GetShowsNamesList());
                Assert.NotEqual("-", form.engine.GetShowByName("Harbor Lights").TVRageURL);
                Assert.Equal(4, new Engine().Shows.Count);
                Assert.True(Ui.Until(() => !dialogWorker.IsBusy));
                Form updaterDialog = (Form)form.GetFieldValue("dataUpdaterForm");
                Assert.Equal(100, ((CALMENO.TVTriggerProgressBar)updaterDialog.GetFieldValue("tvTriggerProgressBar1")).Value);
            }
        }

        [Fact]
        public void AShowAddedThroughTheWizardIsKeptMonitoredAndItsNewEpisodeOfferedAndDownloaded()
        {
            UseWebStandIn();
            SaveStandInShows("Cops and Coders");
            string question = "Would you like to download episode 2x3 of \"Cops and Coders\"?";
            List<string> asked = new List<string>();

            using (MainForm form = ShownMainForm())
            {
                form.FavoriteshowsPage1.AddToFavorites(form.engine.GetShowByName("Cops and Coders"));

                Assert.True(Ui.Until(() => File.Exists(Path.Combine(dataPath, "General", "DownloadedEps.tvt")), dialog =>
                {
                    if (dialog is IXVIVAN.FavoriteSettingsWizardForm)
                        Ui.Click(Ui.Find(dialog, "Save"));
                    else
                    {
                        asked.Add(Ui.Find(dialog, question) != null ? question : dialog.Text);
                        Ui.Click(Ui.Find(dialog, "Yes"));
                    }
                }));
                FavdShowSettings saved = new Settings(form.engine).GetShowSettingsByName("Cops and Coders");
                Assert.True(saved.monitored);
                Assert.Equal(Notification.Ask, saved.torrentFound);
                Assert.True(File.Exists(Path.Combine(dataPath, "Shows", "Cops and Coders", "EpisodeList.tvt")));
                Assert.Equal(new[] { question }, asked);
                Assert.True(File.Exists(Path.Combine(form.engine.settings.torrentDirectory, "Cops and Coders 2x3.torrent")));
                Assert.Single((System.Collections.IList)form.torrentDownloaderPageControl1.GetFieldValue("torrents"));
                Assert.Equal(3, Assert.Single(SaveLoad.LoadDownloadedEpisodes(form.engine)).EpisodeNum);
            }
        }

        /// <summary>
        /// The first show is loaded behind the loading form, the second was loaded by Browse's
        /// selection before its Info: each fills the page from the UI thread, or its windows stop
        /// answering.
        /// </summary>
        [Fact]
        public void TwoShowsInTurnFillTheShowPageWithTheirOfficialLinkAndSeasonsThatOpen()
        {
            UseWebStandIn();
            SaveStandInShows("Harbor Lights", "The Quiet Office");

            using (MainForm form = ShownMainForm())
            {
                JALRATO.ShowPageControl page = form.showPageControl1;
                Show second = form.engine.GetShowByName("The Quiet Office");
                second.LoadGeneralInfoWeb();
                second.LoadShowRating();

                foreach (Show show in new[] { form.engine.GetShowByName("Harbor Lights"), second })
                {
                    form.ShowClass = show;
                    form.GoToPage("TV Show Info");
                    Assert.True(Ui.Until(() => !page.RestOfInfoThread.IsAlive && !page.OSTThread.IsAlive, dialog => { }));
                    Assert.Equal(show.Name, page.TitleLabel.Text);
                    Assert.True(((Label)page.GetFieldValue("OfficialLabel")).Visible);

                    page.multiPaneControl.SelectedPage = page.EpisodeListPage;
                    Control seasons = (Control)page.GetFieldValue("EpisodesPanel");
                    int closed = page.multiPaneControl.Height;
                    Ui.Click(((JALRATO.ShowPageEpisodeListControl)seasons.Controls[1]).label1);
                    Assert.True(Ui.Until(() => page.multiPaneControl.Height > closed));
                    form.GoToPage("Browse");
                }
            }
        }

        /// <summary>
        /// Another show loaded meanwhile, as Similar Shows loads one, leaves Browse's panel to the
        /// show it shows.
        /// </summary>
        [Fact]
        public void BrowsesPanelKeepsTheDetailsOfItsOwnShowWhileAnotherShowLoads()
        {
            UseWebStandIn();
            SaveStandInShows("The Quiet Office", "Cops and Coders");

            using (MainForm form = ShownMainForm())
            {
                BrPC.BrowsingPageControl page = form.browsingPage1;
                Show shown = form.engine.GetShowByName("The Quiet Office"), other = form.engine.GetShowByName("Cops and Coders");
                form.GoToPage("Browse");
                page.ResultsPanel.Items.Add(shown.Name);
                page.ResultsPanel.Items[0].Selected = true;
                Assert.True(Ui.Until(() => shown.GeneralInfoLoaded && shown.ShowRatingLoaded && page.GenreLabel2.Text == shown.GenresString && page.RatingLabel2.Text == shown.Rating, dialog => { }));

                other.LoadGeneralInfoWeb();
                other.LoadShowRating();
                Assert.NotEqual(shown.GenresString, other.GenresString);
                Assert.Equal(shown.Name, ((Label)page.GetFieldValue("TitleLabel")).Text);
                Assert.Equal(shown.GenresString, page.GenreLabel2.Text);
                Assert.Equal(shown.Rating, page.RatingLabel2.Text);
                Assert.Equal(shown.Description, page.DesLabel.Text);
            }
        }

        /// <summary>
        /// Each click loads the person, or shows the one loaded before; its picture is waited for,
        /// as a user would. A click that waits on a window of an ended loader keeps the loading
        /// form open until Ui closes it.
        /// </summary>
        [Fact]
        public void NextAndPrevStepThroughTheCastOnTheProfilePage()
        {
            UseWebStandIn();
            SaveStandInShows("Harbor Lights");

            using (MainForm form = ShownMainForm())
            {
                form.ShowClass = form.engine.GetShowByName("Harbor Lights");
                form.GoToPage("TV Show Info");
                Assert.True(Ui.Until(() => !form.showPageControl1.RestOfInfoThread.IsAlive, dialog => { }));
                PrPC.ProfilePageControl page = form.profilePageControl1;
                int pictures = 0;
                page.ProfilePictureBox.LoadCompleted += delegate { pictures++; };
                Label next = (Label)page.GetFieldValue("nextLabel"), prev = (Label)page.GetFieldValue("prevLabel");
                form.PersonClass = form.ShowClass.GetPersonByNameAndRole(form.ShowClass.CastNames[0], form.ShowClass.CastRoles[0]);
                form.GoToPage("Profile");

                int[] steps = { 0, 1, 2, 1, 0, 1 };
                for (int i = 0; i < steps.Length; i++)
                {
                    if (i > 0)
                        form.BeginInvoke(new MethodInvoker(delegate { Ui.Click(steps[i] > steps[i - 1] ? next : prev); }));
                    string name = form.ShowClass.CastNames[steps[i]];
                    Assert.True(Ui.Until(() => pictures == i + 1 && page.PersonNameLabel.Text == name + "'s Profile", dialog => { }));
                    Assert.Equal(steps[i] > 0, prev.Visible);
                    Assert.Equal(steps[i] < 2, next.Visible);
                }
            }
        }

        /// <summary>
        /// A favourite taken out elsewhere, as Browse's heart does, while another one is selected.
        /// </summary>
        [Fact]
        public void RemovingAnotherFavouriteLeavesNoSelectionWithItsButtonsOn()
        {
            Engine engine = new Engine();
            foreach (string name in new[] { "Harbor Lights", "Cops and Coders" })
            {
                string link = "http://sharetv.org/shows/" + name.ToLower().Replace(' ', '_');
                Show show = new Show(engine, name, link);
                show.Seasons = new List<Season> { new Season(1) };
                show.Special = new List<Episode>();
                show.SaveAllSeasons();
                engine.Shows.Add(name, show);
                System.Xml.XmlDocument info = new System.Xml.XmlDocument();
                info.LoadXml("<Show><GeneralInfo><Status>Running</Status></GeneralInfo></Show>");
                Directory.CreateDirectory(Path.Combine(dataPath, "Shows", name));
                Encryption.EncryptXML(Path.Combine(dataPath, "Shows", name, "Info.tvt"), info);
                engine.settings.showsSettings.Add(new FavdShowSettings(name, link));
            }
            SaveLoad.SaveShowsShareTVInfo(engine.Shows, dataPath);
            engine.settings.SaveSettings();

            using (MainForm form = ShownMainForm())
            {
                FlowLayoutPanel panel = (FlowLayoutPanel)form.FavoriteshowsPage1.GetFieldValue("flowLayoutPanel1");
                Ui.Click(((CALMENO.FavsItemControl)panel.Controls[1]).TitleLabel);

                form.FavoriteshowsPage1.RemoveFromFavorites(form.engine.GetShowByName("Harbor Lights"), false);

                Assert.False(((CALMENO.FavsItemControl)Assert.Single(panel.Controls)).isSelected);
                Assert.False(((Control)form.FavoriteshowsPage1.GetFieldValue("triggerLabel1")).Enabled);
            }
        }

        [Fact]
        public void AFavouriteAiringLaterTodayIsAnnouncedOnceByAPopup()
        {
            using (MainForm form = new MainForm())
            {
                form.FavoriteshowsPage1.FavedShows.Add(new Show(form.engine, "Harbor Lights", "http://sharetv.org/shows/harbor_lights"));
                ListingsDay today = new ListingsDay();
                today.SetDate(DateTime.Today);
                ListingsEpisode episode = new ListingsEpisode("Harbor Lights");
                episode.Episode = "2x3";
                episode.Airs = DateTime.UtcNow.AddMinutes(1);
                today.listingEpisodes.Add(episode);
                form.homeControl1.listingsControl1.listingsDays.Add(today);

                form.NotifyForNewEpisodes();
                form.NotifyForNewEpisodes();

                CALMENO.TaskbarNotifier popup = Assert.Single((List<CALMENO.TaskbarNotifier>)form.GetFieldValue("notifiers"));
                Assert.Equal("Harbor Lights", popup.TitleText);
                Assert.True(episode.Notified);
                Assert.True(File.Exists(Path.Combine(dataPath, "HomePage", "Listings.tvt")));
            }
        }

        [Fact]
        public void TheUpdateCheckAsksOnlyWhenTheServerOffersANewerVersion()
        {
            UseWebStandIn();
            List<string> asked = new List<string>();

            using (MainForm form = new MainForm())
            {
                BackgroundWorker check = (BackgroundWorker)form.GetFieldValue("softwareUpdateBackgroundWorker");
                check.RunWorkerAsync();
                Assert.True(Ui.Until(() => !check.IsBusy, dialog => asked.Add(dialog.Text)));
                Assert.Empty(asked);

                // The stand-in offers version 0 only.
                form.engine.settings.currVersion = "-1";
                check.RunWorkerAsync();
                Assert.True(Ui.Until(() => asked.Count == 1 && !check.IsBusy, dialog =>
                {
                    asked.Add(dialog.Text);
                    Ui.Click(Ui.Find(dialog, "Cancel"));
                }));
            }
        }

        /// <summary>
        /// The exit's scan of the process list, while other processes on the machine end.
        /// </summary>
        [Fact]
        public void ExitsProcessScanGoesOnWhileOtherProcessesEnd()
        {
            System.Threading.Thread others = new System.Threading.Thread(() =>
            {
                for (int i = 0; i < 300; i++)
                    System.Diagnostics.Process.Start("true").WaitForExit();
            });
            others.Start();
            while (others.IsAlive)
                Assert.False(MainForm.FindAndKillProcess("no-such-program"));
        }

        [Fact]
        public void TheTrayMenuBringsTheWindowBackAndExitSavesTheSettingsAndTheDownloads()
        {
            UseWebStandIn();

            using (MainForm form = ShownMainForm())
            {
                string torrent = Path.Combine(form.engine.settings.torrentDirectory, "Harbor Lights 2x1.torrent");
                new WebClient().DownloadFile("http://rss.bt-chat.com/download/12012/Harbor.Lights.S02E01.HDTV.XviD-SIN.torrent", torrent);
                form.torrentDownloaderPageControl1.AddFavoritesTorrent(torrent, new FavdShowSettings("Harbor Lights", "http://sharetv.org/shows/harbor_lights"));
                form.WindowState = FormWindowState.Minimized;

                ((ToolStripMenuItem)form.GetFieldValue("openTVTriggerToolStripMenuItem")).PerformClick();
                Assert.True(Ui.Until(() => form.WindowState == FormWindowState.Normal && form.Opacity == 1));
                form.Bounds = new System.Drawing.Rectangle(120, 40, 900, 650);
                Ui.WhileModal(() => { ((ToolStripMenuItem)form.GetFieldValue("exitToolStripMenuItem")).PerformClick(); return 0; },
                    box => Ui.Click(Ui.Find(box, "Yes")));

                Assert.True(Ui.Until(() => File.Exists(Path.Combine(form.engine.settings.torrentDirectory, "fastresume.data"))));
                Assert.False(form.Visible);
                Assert.True(new Settings(form.engine).cleanClose);
            }

            using (MainForm form = ShownMainForm())
                Assert.True(Ui.Until(() => form.Bounds == new System.Drawing.Rectangle(120, 40, 900, 650)));
        }
    }
}
