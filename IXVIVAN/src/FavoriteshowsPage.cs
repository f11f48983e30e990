/*
 * Shows the user's favorite TV shows as a panel of item controls under a toolbar of buttons for
 * monitoring, info, directory, settings, removal and changing the view. SetMainForm must run
 * first: it takes the engine from the host form by reflection, reads the saved view and calls
 * start, which builds FavedShows from the settings (falling back to each show's local Info.tvt)
 * and creates one FavsItemControl per show. An add runs on its own BackgroundWorker that downloads
 * the show's info; its completion handler then writes settings and inserts the item. A removal
 * deletes the item, the list entry, the settings entry and the data folder. The selection is an
 * index into flowLayoutPanel1.Controls, and handlers map it back to a show or its settings by the
 * item's title text, while a separate worker refreshes shows whose info is a day or more old.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using PelbeRix;

using IXVIVAN;
using JALNERO;
using CALMENO;
using Kerido.Controls;
using System.Threading;


namespace IXVIVAN
{
    /// <summary>
    /// Signature of AddFavItem, so flowLayoutPanel1.Invoke can run that method with the new item as
    /// its one argument.
    /// </summary>
    public delegate void AddFavItem(FavsItemControl item);

    public partial class FavoriteshowsPage : UserControl
    {
        /// <summary>
        /// Creates only the controls and empty lists; engine and mainForm stay null, so SetMainForm
        /// must be called before start or before any handler that reads settings.
        /// </summary>
        public FavoriteshowsPage()
        {
            InitializeComponent();
            FavedShows = new List<Show>();
            MonitoredShows = new List<string>();
            backgroundWorkers = new List<BackgroundWorker>();
        }

        #region VARIBLES
        /// <summary>
        /// Position of the highlighted item in flowLayoutPanel1.Controls, or -1 for none. It is not
        /// an index into FavedShows; handlers look up the show by the item's title with
        /// GetShowIndex.
        /// </summary>
        public int selectedIndex = -1;
        /// <summary>
        /// Shows currently favorited, filled by LoadShows and by a finished add and shrunk by
        /// removeShowFromList. Its order need not match the order of the items in the panel.
        /// </summary>
        public List<Show> FavedShows;
        /// <summary>
        /// Current item layout; Change View cycles it from Standard to List to Expanded and back to
        /// Standard.
        /// </summary>
        public FavsControlView view;

        /// <summary>
        /// The host form, used only through ReflectionEdit by field and method name, so renaming
        /// those members on the host fails at run time, not at compile time.
        /// </summary>
        object mainForm;
        /// <summary>
        /// Names of monitored shows, added and removed in step with each show's monitored flag in
        /// settings.
        /// </summary>
        public List<string> MonitoredShows;
        Engine engine;
        /// <summary>
        /// One worker per show being added; a worker leaves the list when its add finishes or is
        /// cancelled.
        /// </summary>
        List<BackgroundWorker> backgroundWorkers;
        /// <summary>
        /// Set by DUpdateFormBW_DoWork; the update worker checks Visible on it so it does not start
        /// a second fix form while one is shown.
        /// </summary>
        public ShowsFixForm showsFixForm;
        #endregion

        #region OVERRIDES
        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current position keeps WinForms from scrolling the page to bring a
            // newly focused child control into view.
            return this.AutoScrollPosition;
        }
        #endregion

        #region START
        /// <summary>
        /// Builds the item panel: loads the favorites, clears any old items and adds one
        /// FavsItemControl per FavedShows entry, in that order.
        /// </summary>
        public void start()
        {
            LoadShows();
            flowLayoutPanel1.Controls.Clear();
            for (int i = 0; i < FavedShows.Count; i++)
            {
                FavsItemControl tmp = new FavsItemControl(mainForm);
                // The engine's copy of the show, found by its link, fills the item, not the
                // FavedShows entry itself.
                Show show = engine.GetShowByLink(FavedShows[i].ShareTVURL);
                show.LoadShowInfoXmlForFavsPage();
                tmp.UpdateShowInfo(show);

                // Both handlers are wired per item, because selection and double-click handling
                // live in this page and not in the item.
                tmp.Item_Click += new EventHandler(favsItemControl1_Item_Click);
                tmp.Item_DoubleClick += new EventHandler(favsItemControl1_Item_DoubleClick);
                // Adding the item fires ControlAdded, which enables Change View and Remove All.
                flowLayoutPanel1.Controls.Add(tmp);
                //Add by view
                if (view == FavsControlView.List)
                    tmp.ChangeView();
                else if (view == FavsControlView.Expanded)
                {
                    // One ChangeView call gives List and two give Expanded, assuming a new item
                    // starts in Standard and cycles the same way changeViewLabel_Click does.
                    // Expanded items are made 35 pixels narrower than the panel, the width
                    // flowLayoutPanel1_Resize keeps.
                    tmp.ChangeView(); tmp.ChangeView();
                    tmp.Width = flowLayoutPanel1.Width - 35;
                }
            }
        }

        /// <summary>
        /// Rebuilds a Show from its saved, encrypted Info.tvt under dataPath/Shows/&lt;name&gt;. A
        /// missing file or an empty decryption result returns a Show built with an empty name,
        /// which LoadShows reads as not found.
        /// </summary>
        public Show LoadShowInfoXmlForFavsPage(string showName)
        {
            string showXmlPath = engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(showName) + "/Info.tvt";
            if (File.Exists(showXmlPath))
            {
                Show show = new Show(engine, showName, "");


                // Encryption.DecryptXML yields the XML text; an empty string is treated as
                // unreadable.
                string _encryptData = Encryption.DecryptXML(showXmlPath);
                if (_encryptData == "")
                    return new Show(engine, "", "");
                System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(new StringReader(_encryptData));
                // With no resolver, the reader fetches no external DTDs or entities while parsing.
                reader.XmlResolver = null;
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

                try
                {
                    doc.Load(reader);
                    // Genres is reset before parsing so the list holds only the file's Genres
                    // children.
                    show.Genres = new List<string>();
                    // Only three root children are read: GeneralInfo supplies Status, the network
                    // name and Description; Links supplies the four URLs; each child of Genres
                    // becomes one genre. Other elements and child names are ignored.
                    for (int i = 0; i < doc.DocumentElement.ChildNodes.Count; i++)
                    {
                        if (doc.DocumentElement.ChildNodes[i].Name == "GeneralInfo")
                        {
                            for (int k = 0; k < doc.DocumentElement.ChildNodes[i].ChildNodes.Count; k++)
                            {
                                switch (doc.DocumentElement.ChildNodes[i].ChildNodes[k].Name)
                                {
                                    case "Status":
                                        show.Status = doc.DocumentElement.ChildNodes[i].ChildNodes[k].InnerText;
                                        break;
                                    case "Network":
                                        show.Network.Name = doc.DocumentElement.ChildNodes[i].ChildNodes[k].InnerText;
                                        break;
                                    case "Description":
                                        show.Description = doc.DocumentElement.ChildNodes[i].ChildNodes[k].InnerText;
                                        break;
                                }
                            }
                        }
                        if (doc.DocumentElement.ChildNodes[i].Name == "Links")
                        {
                            for (int k = 0; k < doc.DocumentElement.ChildNodes[i].ChildNodes.Count; k++)
                            {
                                switch (doc.DocumentElement.ChildNodes[i].ChildNodes[k].Name)
                                {
                                    case "ShareTVURL":
                                        show.ShareTVURL = doc.DocumentElement.ChildNodes[i].ChildNodes[k].InnerText;
                                        break;
                                    case "TVRageURL":
                                        show.TVRageURL = doc.DocumentElement.ChildNodes[i].ChildNodes[k].InnerText;
                                        break;
                                    case "IMDBURL":
                                        show.IMDBURL = doc.DocumentElement.ChildNodes[i].ChildNodes[k].InnerText;
                                        break;
                                    case "PicURL":
                                        show.PicURL = doc.DocumentElement.ChildNodes[i].ChildNodes[k].InnerText;
                                        break;
                                }
                            }
                        }
                        if (doc.DocumentElement.ChildNodes[i].Name == "Genres")
                        {
                            for (int k = 0; k < doc.DocumentElement.ChildNodes[i].ChildNodes.Count; k++)
                            {
                                show.Genres.Add(doc.DocumentElement.ChildNodes[i].ChildNodes[k].InnerText);
                            }
                        }
                    }
                    reader.Close();
                }
                catch (Exception ex)
                {
                    // A parse error is only logged; the show keeps whatever fields were set before
                    // the error and is still returned below.
                    Console.WriteLine(ex.Message + ", Show Load");
                }

                // GenresString is built from the parsed list, even after a parse error.
                show.GenresString = show.GetGenresString(show.Genres);
                return show;

            }
            return new Show(engine, "", "");
        }
        #endregion
        #region DEPENDENCY
        /// <summary>
        /// Must be the first call: it reads the private engine field from the host form by
        /// reflection, takes the saved view from settings, then builds the page with start.
        /// </summary>
        public void SetMainForm(object mainform)
        {
            mainForm = mainform;
            engine = (Engine)ReflectionEdit.GetFieldValue(mainForm, "engine");
            view = engine.settings.FavoritesView;
            start();
        }
        #endregion
        
        #region LOAD, SAVE SHOWS
        /// <summary>
        /// Walks the saved show settings in order. A show the engine already knows by link is used
        /// as is; otherwise its local Info.tvt is read, and if that yields a named show it is added
        /// to engine.Shows and the engine's show list is saved again. A show found neither way is
        /// left out of FavedShows and MonitoredShows, though its settings entry stays.
        /// </summary>
        public void LoadShows()
        {
            for (int i = 0; i < engine.settings.showsSettings.Count; i++)
            {
                Show tempShow = engine.GetShowByLink(engine.settings.showsSettings[i].link);
                bool goodToAdd = true;
                if (tempShow.Name == "")
                {
                    goodToAdd = false;
                    Show show = LoadShowInfoXmlForFavsPage(engine.settings.showsSettings[i].name);
                    if (show.Name != "")
                    {
                        tempShow = show;
                        engine.Shows.Add(show.Name, show);
                        SaveLoad.SaveShowsShareTVInfo(engine.Shows, engine.dataPath);
                        goodToAdd = true;
                    }
                }
                if (goodToAdd)
                {
                    // Entries are appended; FavedShows and MonitoredShows are not cleared here.
                    FavedShows.Add(tempShow);
                    if (engine.settings.showsSettings[i].monitored)
                    {
                        MonitoredShows.Add(engine.settings.showsSettings[i].name);
                    }
                }


            }
            // Nothing is selected after a load, so every selection button starts disabled; Change
            // View and Remove All stay enabled only when at least one show loaded.
            triggerLabel1.Enabled = false; triggerLabel2.Enabled = false; triggerLabel3.Enabled = false; triggerLabel6.Enabled = false;
            triggerLabel7.Enabled = false;
            if (FavedShows.Count == 0)
            {
                triggerLabel4.Enabled = false;
                triggerLabel5.Enabled = false;
            }
        }
        /// <summary>
        /// Favorites are stored in the engine settings, so saving them saves all settings.
        /// </summary>
        public void SaveFavorites()
        {
            engine.settings.SaveSettings();
        }
        #endregion
        #region ADD, REMOVE
        /// <summary>
        /// Marks the show as being added and, when a connection exists, runs
        /// backgroundWorker1_DoWork on a new worker with the show as its argument. Clearing
        /// isFaving before that download ends makes DoWork cancel the add.
        /// </summary>
        public void AddToFavorites(Show show)
        {
            show.isFaving = true;
            if (Win32.IsConnectedToInternet())
            {
                backgroundWorkers.Add(new BackgroundWorker());
                backgroundWorkers[backgroundWorkers.Count - 1].DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
                backgroundWorkers[backgroundWorkers.Count - 1].RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
                Console.WriteLine(show.Name + " Backgroundworker added and started...");
                backgroundWorkers[backgroundWorkers.Count - 1].RunWorkerAsync(show);
            }
            else
            {
                TriggerBox.Appear("No internet connection, please try again later...", "Favorites");
            }
        }
        /// <summary>
        /// Does nothing unless the settings hold the show's link as a favorite; with ask set, the
        /// user must confirm first. The panel item is matched by title, the show's threads are
        /// closed, its list and settings entries are removed, its data folder is deleted, and the
        /// settings are saved.
        /// </summary>
        public void RemoveFromFavorites(Show show, bool ask)
        {
            if (engine.settings.isFavoriteLink(show.ShareTVURL))
                if (!ask || DialogResult.Yes == TriggerBox.Appear("Are you sure want to remove \"" + show.Name + "\" from your Favorites?", "Confirmation", TriggerBoxButtons.YesNo))
                {
                    // When the show being removed is the selected one, the love icon on the
                    // browsing page and on the show page is reset if either shows this show, and
                    // the toolbar returns to its no-selection state.
                    if (selectedIndex != -1)
                    {
                        if (((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).TitleLabel.Text == show.Name)
                        {
                            string selShow = (string)ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(mainForm, "browsingPage1"), "SelectedShow");
                            if (selShow == show.Name)
                                ((PictureBox)ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(mainForm, "browsingPage1"), "pictureBox1")).Image = Properties.Resources.love;
                            if (ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(mainForm, "showPageControl1"), "ShowClass") != null
                                && ((Show)ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(mainForm, "showPageControl1"), "ShowClass")).Name == show.Name)
                                ((PictureBox)ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(mainForm, "showPageControl1"), "pictureBox2")).Image = Properties.Resources.love;
                            triggerLabel1.Enabled = false; triggerLabel2.Enabled = false; triggerLabel3.Enabled = false; triggerLabel6.Enabled = false;
                            triggerLabel7.Enabled = false;
                            pictureBox4.Image = Properties.Resources.ledlightgray_50;
                            if (FavedShows.Count == 0)
                            {
                                triggerLabel4.Enabled = false;
                                triggerLabel5.Enabled = false;
                            }
                        }
                    }

                    // Another item may stay selected; its highlight and buttons are cleared as a
                    // click on the empty panel clears them, before the positions shift.
                    flowLayoutPanel1_Click(new object(), new EventArgs());
                    // Items are matched by title text, and the loop stops at the first match.
                    for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (((FavsItemControl)flowLayoutPanel1.Controls[i]).TitleLabel.Text == show.Name)
                        {
                            flowLayoutPanel1.Controls.RemoveAt(i);
                            show.CloseAllThreads();
                            removeShowFromList(show);
                            // The airing-tonight control on the home page is told to refresh once
                            // the show is gone from FavedShows and settings.
                            ReflectionEdit.LoadMethod(ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(mainForm, "homeControl1"), "eventsInnerControl1"), "eventsNewEpisodesControl1"), "airingTonightControl1"), "UpdateInfo");
                            if (Directory.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(show.Name)))
                            {
                                try
                                {
                                    // The show's data folder, the one LoadShowInfoXmlForFavsPage
                                    // reads, is deleted recursively; a failure is ignored so the
                                    // removal still completes.
                                    Directory.Delete(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(show.Name), true);
                                }
                                catch { }
                            }
                            break;
                        }
                    }
                    // FavingState -1 and UpdateFavingButt let the host form redraw its favorite
                    // button for this show name.
                    show.FavingState = -1;
                    ReflectionEdit.LoadMethod(mainForm, "UpdateFavingButt", new object[]{show.Name});
                    // Positions in the panel have shifted, so the index is reset here as well.
                    selectedIndex = -1;
                    flowLayoutPanel1.Update();
                    SaveFavorites();
                    
                }
        }
        /// <summary>
        /// Drops the first FavedShows entry with the show's name and then its settings entry; a
        /// name missing from FavedShows changes nothing, settings included.
        /// </summary>
        private void removeShowFromList(Show show)
        {
            for (int i = 0; i < FavedShows.Count; i++)
                if (FavedShows[i].Name == show.Name)
                {
                    FavedShows.RemoveAt(i);
                    // The show's own settings entry, found by name, is removed from showsSettings.
                    engine.settings.showsSettings.Remove(engine.settings.GetShowSettingsByName(show.Name));
                    break;
                }
        }
        #endregion
        
        #region LABELS
        #region Change View Label
        /// <summary>
        /// Moves the view one step (Expanded to Standard, Standard to List, List to Expanded) and
        /// calls ChangeView once on every item so the items move in step with it. Layout is
        /// suspended so the items are rearranged once, and the resize handler then applies the
        /// Expanded width.
        /// </summary>
        private void changeViewLabel_Click(object sender, EventArgs e)
        {
            flowLayoutPanel1.SuspendLayout();
            if (view == FavsControlView.Expanded)
                view = FavsControlView.Standard;
            else if(view == FavsControlView.Standard)
                view = FavsControlView.List;
            else 
                view = FavsControlView.Expanded;
            for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
            {
                ((FavsItemControl)flowLayoutPanel1.Controls[i]).ChangeView();
            }
            flowLayoutPanel1_Resize(new object(), new EventArgs());
            flowLayoutPanel1.ResumeLayout();
        }
        #endregion
        #region Remove Label
        /// <summary>
        /// Needs a selection; the selected item's title is mapped to its FavedShows entry, and the
        /// removal asks for confirmation.
        /// </summary>
        private void removeLabel_Click(object sender, EventArgs e)
        {
            if (selectedIndex == -1)
            {
                TriggerBox.Appear("Please select a show first");
                return;
            }
            RemoveFromFavorites(FavedShows[GetShowIndex(((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).TitleLabel.Text)], true);
        }
        /// <summary>
        /// Linear search by exact name; returns the first match, or -1 when no show has that title.
        /// </summary>
        public int GetShowIndex(string title)
        {
            int ret = -1;
            for (int i = 0; i < FavedShows.Count; i++)
            {
                if (FavedShows[i].Name == title)
                {
                    ret = i;
                    break;
                }
            }
            return ret;
        }
        #endregion
        #region OpenShow Label
        public void infoLabel_Click(object sender, EventArgs e)
        {
            openShow();
        }
        /// <summary>
        /// Needs a selection: gives the engine's show with the selected title to the host form's
        /// ShowClass field, then switches to the info page.
        /// </summary>
        public void openShow()
        {
            if (selectedIndex == -1)
            {
                TriggerBox.Appear("Please select a show first");
                return;
            }
            //don't put the following line after GoToPage (the display may get displayed wrongly)
            ReflectionEdit.SetFieldValue(mainForm, "ShowClass", engine.GetShowByName(((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).TitleLabel.Text));
            ReflectionEdit.LoadMethod(mainForm, "GoToPage", new object[] { "TV Show Info" });
        }
        #endregion
        #region Other
        /// <summary>
        /// Centers the button bar and keeps the LED 30 pixels from the right edge. At the designer
        /// width of 710 with a 630-wide bar, x = 355 - 315 = 40 and the LED sits at 680.
        /// </summary>
        private void panel1_Resize(object sender, EventArgs e)
        {
            flowLayoutPanel3.Location = new Point((panel1.Size.Width / 2) - (flowLayoutPanel3.Size.Width / 2), flowLayoutPanel3.Location.Y);
            pictureBox4.Location = new Point(panel1.Size.Width - 30, pictureBox4.Location.Y);
        }
        /// <summary>
        /// Hover image swap; the sender must be a PictureBox or the cast throws.
        /// </summary>
        private void infoLabel_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Properties.Resources.Info4__Enter;
        }
        private void infoLabel_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).Image = Properties.Resources.Info4;
        }
        /// <summary>
        /// Makes the clicked item the selection: selectedIndex becomes the panel position whose
        /// title matches the sender, and every other item is unhighlighted. The buttons then follow
        /// the selected show's settings and status.
        /// </summary>
        private void favsItemControl1_Item_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
            {
                if (((FavsItemControl)flowLayoutPanel1.Controls[i]).TitleLabel.Text == ((FavsItemControl)sender).TitleLabel.Text)
                {
                    selectedIndex = i;
                    continue;
                }
                else
                {
                    ((FavsItemControl)flowLayoutPanel1.Controls[i]).isSelected = false;
                    ((FavsItemControl)flowLayoutPanel1.Controls[i]).setSelection();
                }
            }
            // selectedIndex is still -1 only when nothing was selected before and no title
            // matched.
            if (selectedIndex != -1)
            {
                triggerLabel2.Enabled = true; triggerLabel3.Enabled = true; triggerLabel7.Enabled = true;
                // Monitoring is offered only when the status is not exactly Canceled/Ended; the
                // LED is green when monitored, red when not, and gray for ended shows.
                if (FavedShows[GetShowIndex(((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).TitleLabel.Text)].Status != "Canceled/Ended")
                {
                    triggerLabel1.Enabled = true;
                    if (engine.settings.GetShowSettingsByName(((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).TitleLabel.Text).monitored)
                        pictureBox4.Image = Properties.Resources.ledlightgreen_50;
                    else
                        pictureBox4.Image = Properties.Resources.ledlightred_50;
                }
                else
                {
                    triggerLabel1.Enabled = false;
                    pictureBox4.Image = Properties.Resources.ledlightgray_50;
                }
                // Open Directory follows the show's enableShowDir setting.
                if (engine.settings.GetShowSettingsByName(((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).TitleLabel.Text).enableShowDir)
                    triggerLabel6.Enabled = true;
                else
                    triggerLabel6.Enabled = false;
            }
            else
            {
                triggerLabel1.Enabled = false; triggerLabel2.Enabled = false; triggerLabel3.Enabled = false; triggerLabel6.Enabled = false;
                triggerLabel7.Enabled = false;
                pictureBox4.Image = Properties.Resources.ledlightgray_50;
            }
        }
        /// <summary>
        /// Acts on the item at selectedIndex rather than the sender. When the show's directory is
        /// enabled and its double-click action is Directory, the folder is opened through the
        /// shell; any other case opens the info page.
        /// </summary>
        private void favsItemControl1_Item_DoubleClick(object sender, System.EventArgs e)
        {
            if (engine.settings.GetShowSettingsByName(((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).TitleLabel.Text).enableShowDir
                && engine.settings.GetShowSettingsByName(((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).TitleLabel.Text).doubleClick == FavdDoubleClick.Directory)
            {
                try
                {
                    // Process.Start passes the path to the shell; a path it cannot open throws,
                    // and the user is told.
                    System.Diagnostics.Process.Start(engine.settings.GetShowSettingsByName(((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).TitleLabel.Text).showDir);
                }
                catch
                {
                    TriggerBox.Appear("Please make sure the directory path you gave in the settings page is valid", "Open Directory");
                }
            }
            else openShow();
        }
        #endregion
        #region Monitor Label
        /// <summary>
        /// A click on the empty panel, and the calls made from RemoveFromFavorites and
        /// ReSelectedSelected, clear the current selection: toolbar buttons off, LED gray, item
        /// unhighlighted. With no selection it does nothing.
        /// </summary>
        private void flowLayoutPanel1_Click(object sender, EventArgs e)
        {
            if (selectedIndex != -1)
            {
                triggerLabel1.Enabled = false;
                triggerLabel2.Enabled = false; triggerLabel3.Enabled = false;
                triggerLabel6.Enabled = false;
                triggerLabel7.Enabled = false;
                pictureBox4.Image = Properties.Resources.ledlightgray_50;
                ((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).isSelected = false;
                ((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).setSelection();
                selectedIndex = -1;
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Runs only with a selection, since Monitor is enabled only then. Monitoring toggles
            // from the show's settings, which an add and the settings page also set, and turning
            // it on starts a torrent check at once. The item's monitor icon follows.
            Show show = FavedShows[GetShowIndex(((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).TitleLabel.Text)];
            if (!engine.settings.GetShowSettingsByName(show.Name).monitored)
            {
                // MonitoredShows gets the name added or removed to match the new flag.
                MonitoredShows.Add(show.Name);
                engine.settings.GetShowSettingsByName(show.Name).monitored = true;
                pictureBox4.Image = Properties.Resources.ledlightgreen_50;
                ReflectionEdit.LoadMethod(mainForm, "CheckForNewTorrents");
            }
            else
            {
                MonitoredShows.Remove(show.Name);
                engine.settings.GetShowSettingsByName(show.Name).monitored = false;
                pictureBox4.Image = Properties.Resources.ledlightred_50;
            }
            ((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).monitorPictureBox.Visible = engine.settings.GetShowSettingsByName(show.Name).monitored;
            // Saving stores the new monitored flag together with the other settings.
            SaveFavorites();
        }
        #endregion
        #endregion
        #region BACKGROUND WORKER
        /// <summary>
        /// Runs on the worker thread. A show whose link is already a favorite is skipped and no
        /// Result is set, so the completion handler adds nothing. Otherwise the name is listed in
        /// the host's itemsFaving while LoadNSaveShowInfoWeb fetches and saves the show's info.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            Show show = (Show)e.Argument;
            Console.WriteLine("Adding " + show.Name + " to the Favorites...");
            if (!engine.settings.isFavoriteLink(show.ShareTVURL))
            {
                Console.WriteLine(show.Name + " not a Favorite, Starting LoadNSaveShowInfoWeb() ...");
                ((List<string>)ReflectionEdit.GetFieldValue(mainForm, "itemsFaving")).Add(show.Name);
                show.LoadNSaveShowInfoWeb();
                Console.WriteLine(show.Name + " finished LoadNSaveShowInfoWeb() ...");
                // If isFaving was cleared during the download, the add was cancelled: the show's
                // state is reset, the host is updated, the worker is dropped from the list and
                // Cancel is set, which RunWorkerCompleted sees as Cancelled.
                if (!show.isFaving)
                {
                    Console.WriteLine(show.Name + " was canceled while LoadNSaveShowInfoWeb() ...");
                    show.FavingState = -1;
                    ReflectionEdit.LoadMethod(mainForm, "UpdateFavingState");
                    ((List<string>)ReflectionEdit.GetFieldValue(mainForm, "itemsFaving")).Remove(show.Name);
                    backgroundWorkers.Remove((BackgroundWorker)sender);
                    e.Cancel = true;
                    return;
                }
                ((List<string>)ReflectionEdit.GetFieldValue(mainForm, "itemsFaving")).Remove(show.Name);
                show.isFaving = false;
                // The show joins FavedShows here on the worker thread, before its settings entry
                // exists; the completion handler adds that entry.
                FavedShows.Add(show);
                Console.WriteLine(show.Name + " added to favedshows list ...");
                e.Result = show;
                e.Cancel = false;
            }
        }
        /// <summary>
        /// Runs after a successful add. It first creates the show's settings entry, through the
        /// wizard when that is enabled, then inserts the item and saves, and finally asks the host
        /// for a torrent check and a new-episode notice.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled && e.Result != null)
            {
                Show show = (Show)e.Result;
                if (engine.settings.showFavoritesWizard)
                {
                    FavoriteSettingsWizardForm wizard = new FavoriteSettingsWizardForm(show, engine);
                    wizard.ShowDialog();
                    // A cancelled wizard, or one with no settings, still leads to a default entry
                    // for the name and link, so each show added here gets settings.
                    if (wizard.DialogResult == DialogResult.OK && wizard.ShowSettings != null)
                        engine.settings.showsSettings.Add(wizard.ShowSettings);
                    else engine.settings.showsSettings.Add(new FavdShowSettings(show.Name, show.ShareTVURL));
                    // The wizard's DoNotShowDialog choice turns the wizard off for later adds.
                    engine.settings.showFavoritesWizard = !wizard.DoNotShowDialog;
                }
                else
                {
                    engine.settings.showsSettings.Add(new FavdShowSettings(show.Name, show.ShareTVURL));
                    Console.WriteLine(show.Name + " added to settings class ...");
                }

                // When the Favorites settings pane is open, the new show is added to it so its
                // list stays current.
                if (((MultiPaneControl)ReflectionEdit.GetFieldValue(mainForm, "BackPaneControl")).SelectedPage == (MultiPanePage)ReflectionEdit.GetFieldValue(mainForm, "TreePage")
                    && ((MultiPaneControl)ReflectionEdit.GetFieldValue(mainForm, "multiPaneControl3")).SelectedPage == (MultiPanePage)ReflectionEdit.GetFieldValue(mainForm, "SettingsMenuPage"))
                    ReflectionEdit.LoadMethod(ReflectionEdit.GetFieldValue(mainForm, "FavoritesSettingsControl1"), "AddFavorite", new object[] { new FavdShowSettings(show.Name, show.ShareTVURL)});
                    

                FavsItemControl tmp = new FavsItemControl(mainForm);
                // The item is filled from the info that LoadNSaveShowInfoWeb saved locally.
                show.LoadShowInfoXml();
                Console.WriteLine(show.Name + " local info loaded ...");
                tmp.UpdateShowInfo(show);
                Console.WriteLine(show.Name + " updated in tmp FavsItemControl ...");
                tmp.Item_Click += new EventHandler(favsItemControl1_Item_Click);
                tmp.Item_DoubleClick += new EventHandler(favsItemControl1_Item_DoubleClick);
                // The item is added through AddFavItem via Invoke, which applies the current view
                // and fires ControlAdded.
                flowLayoutPanel1.Invoke(new AddFavItem(AddFavItem), new object[] { tmp });
                Console.WriteLine(show.Name + ": tmp FavsItemControl added to Favs Panel ...");
                ReflectionEdit.LoadMethod(mainForm, "CheckForNewTorrents");
                Console.WriteLine(show.Name + " started check for new torrents ...");
                SaveFavorites();
                Console.WriteLine(show.Name + ": favorites settings xml saved ...");
                ReflectionEdit.LoadMethod(ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(mainForm, "homeControl1"), "eventsInnerControl1"), "eventsNewEpisodesControl1"), "airingTonightControl1"), "UpdateInfo");
                // The finished worker leaves the list; Remove returns false if it was not there.
                bool tmpRes = backgroundWorkers.Remove((BackgroundWorker)sender);
                Console.WriteLine(show.Name + " background worker removed ... Remove returned -> " + tmpRes);
                ReflectionEdit.LoadMethod(mainForm, "NotifyForNewEpisodes");
            }
        }
        #endregion
        #region FAVE SHOWS UPDATE BACKGROUND WORKER
        /// <summary>
        /// Raised on the update worker's thread once for each show refreshed while the first-run
        /// date is set, so handlers that touch controls must marshal to the UI thread.
        /// </summary>
        public event EventHandler OnProgress;

        /// <summary>
        /// Starts the refresh unless it is already running; a call made during a run is ignored.
        /// </summary>
        public void UpdateAllFavShows()
        {
            if (!favShowsUpdateBackWorker.IsBusy)
            {
                favShowsUpdateBackWorker.RunWorkerAsync();
            }
            
        }
        /// <summary>
        /// Without a connection the run is marked cancelled, so favsWeeklyUpdate is not stamped.
        /// With the first-run date and at least one show, the fix form is started on DUpdateFormBW
        /// unless that worker is busy or the form is visible.
        /// </summary>
        private void favShowsUpdateBackWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (Win32.IsConnectedToInternet())
            {
                //it is the first app run
                if (engine.settings.favsWeeklyUpdate.Year == 1987 && FavedShows.Count > 0)
                {
                    if (!DUpdateFormBW.IsBusy && (showsFixForm == null || !showsFixForm.Visible))
                        DUpdateFormBW.RunWorkerAsync();
                }
                for (int i = 0; i < FavedShows.Count; i++)
                {
                    // A show is refreshed when the first-run date is set or its lastUpdated is at
                    // least one day old: 30 hours gives 1.25 days and updates, 20 hours gives
                    // about 0.83 and is skipped. A show whose own update thread is still alive is
                    // skipped on this run.
                    if (engine.settings.favsWeeklyUpdate.Year == 1987 || (DateTime.Now.Subtract(engine.settings.GetShowSettingsByName(FavedShows[i].Name).lastUpdated).TotalDays >= 1))
                        if (FavedShows[i].UpdateFavedShowInfoThread == null || !FavedShows[i].UpdateFavedShowInfoThread.IsAlive)
                        {
                            FavedShows[i].UpdateFavedShowInfo();
                            // Each refreshed show is stamped and saved at once, so shows already
                            // done keep their time even if the run stops partway.
                            engine.settings.GetShowSettingsByName(FavedShows[i].Name).lastUpdated = DateTime.Now;
                            engine.settings.SaveSettings();
                            if (engine.settings.favsWeeklyUpdate.Year == 1987)
                                OnProgress(new object(), new EventArgs());
                        }
                }
            }
            else e.Cancel = true;
        }
        /// <summary>
        /// Only a run that was not cancelled stamps favsWeeklyUpdate, which also ends the first-run
        /// condition checked in DoWork.
        /// </summary>
        private void favShowsUpdateBackWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                engine.settings.favsWeeklyUpdate = DateTime.Now;
                engine.settings.SaveSettings();
            }
        }
        /// <summary>
        /// ShowDialog blocks this worker until the fix form closes; the form receives this page and
        /// the names of all favorites.
        /// </summary>
        private void DUpdateFormBW_DoWork(object sender, DoWorkEventArgs e)
        {
            showsFixForm = new ShowsFixForm(this, GetListOfShowsNames(FavedShows));
            showsFixForm.ShowDialog();
        }
        /// <summary>
        /// Names in the same order as the given list; an empty list gives an empty result.
        /// </summary>
        public List<string> GetListOfShowsNames(List<Show> shows)
        {
            List<string> ret = new List<string>();
            for (int i = 0; i < shows.Count; i++)
            {
                ret.Add(shows[i].Name);
            }
            return ret;
        }
        #endregion
        #region ADD FAVE ITEM
        /// <summary>
        /// Adds one item to the panel with the current view applied, as start does, then repaints
        /// any invalidated parts of the panel at once.
        /// </summary>
        public void AddFavItem(FavsItemControl item)
        {
            flowLayoutPanel1.Controls.Add(item);
            //Add by view
            if (view == FavsControlView.List)
                item.ChangeView();
            else if (view == FavsControlView.Expanded)
            {
                item.ChangeView(); item.ChangeView();
                item.Width = flowLayoutPanel1.Width - 35;
            }
            flowLayoutPanel1.Update();
        }
        #endregion

        /// <summary>
        /// In Expanded view every item is set to the panel width minus 35, so 690 gives 655; other
        /// views keep each item's own width. AutoScroll is then switched off and on so the panel
        /// sets up its scrolling again for the new sizes.
        /// </summary>
        private void flowLayoutPanel1_Resize(object sender, EventArgs e)
        {
            flowLayoutPanel1.SuspendLayout();
            if (view == FavsControlView.Expanded)
            {
                for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
                {
                    ((FavsItemControl)flowLayoutPanel1.Controls[i]).Width = flowLayoutPanel1.Width - 35;
                }
            }
            flowLayoutPanel1.ResumeLayout();
            flowLayoutPanel1.AutoScroll = false;
            flowLayoutPanel1.AutoScroll = true;
        }

        #region MOUSE DOWN, UP ON LABELS
        /// <summary>
        /// Pressed and released images for the right-rounded Change View button.
        /// </summary>
        private void triggerLabel4_MouseDown(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = Properties.Resources.TriggerButton_90x23_RRounded_Down;
        }
        private void triggerLabel4_MouseUp(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = Properties.Resources.TriggerButton_90x23_RRounded;
        }
        /// <summary>
        /// Shared by the five middle buttons: the pressed image on mouse down, and the designer's
        /// normal image back on mouse up.
        /// </summary>
        private void triggerLabel3_MouseDown(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = Properties.Resources.TriggerButton_Sharp_90x23_Down;
        }
        private void triggerLabel3_MouseUp(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = Properties.Resources.TriggerButton_100x30;
        }
        /// <summary>
        /// Pressed and released images for the left-rounded Monitor button.
        /// </summary>
        private void triggerLabel1_MouseDown(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = Properties.Resources.TriggerButton_90x23_LRounded_Down;
        }
        private void triggerLabel1_MouseUp(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = Properties.Resources.TriggerButton_90x23_LRounded;
        }
        #endregion

        #region REMOVE ALL
        /// <summary>
        /// After one confirmation, removes every favorite without asking per show. The loop's i--,
        /// i++ leaves i at 0, so each pass removes the first FavedShows entry and the loop ends
        /// when the list is empty. The first panel item's title is read before the removal and is
        /// used to reset the love icons on the browsing and show pages.
        /// </summary>
        private void triggerLabel5_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == TriggerBox.Appear("Are you sure want to remove all your Favorites?", "Confirmation", TriggerBoxButtons.YesNo))
            {
                for (int i = 0; i < FavedShows.Count; i--, i++)
                {
                    string tmpShowName = ((FavsItemControl)flowLayoutPanel1.Controls[i]).TitleLabel.Text;
                    RemoveFromFavorites(FavedShows[i], false);
                    string selShow = (string)ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(mainForm, "browsingPage1"), "SelectedShow");
                    if (selShow == tmpShowName)
                        ((PictureBox)ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(mainForm, "browsingPage1"), "pictureBox1")).Image = Properties.Resources.love;
                    if (ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(mainForm, "showPageControl1"), "ShowClass") != null
                                && ((Show)ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(mainForm, "showPageControl1"), "ShowClass")).Name == tmpShowName)
                        ((PictureBox)ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(mainForm, "showPageControl1"), "pictureBox2")).Image = Properties.Resources.love;
                }
                // With no shows left, every toolbar button is disabled, including Change View and
                // Remove All, which ControlAdded turns back on.
                triggerLabel1.Enabled = false; triggerLabel2.Enabled = false; triggerLabel3.Enabled = false;
                triggerLabel4.Enabled = false; triggerLabel5.Enabled = false;
                triggerLabel6.Enabled = false;
                triggerLabel7.Enabled = false;
                SaveFavorites();
            }
        }
        #endregion

        /// <summary>
        /// Any added item enables Change View and Remove All, the two buttons that work without a
        /// selection.
        /// </summary>
        private void flowLayoutPanel1_ControlAdded(object sender, ControlEventArgs e)
        {
            triggerLabel4.Enabled = true;
            triggerLabel5.Enabled = true;
        }

        /// <summary>
        /// Needs a selection; opens the show's directory from settings only when enableShowDir is
        /// set, and reports a path the shell cannot open.
        /// </summary>
        private void triggerLabel6_Click(object sender, EventArgs e)
        {
            if (selectedIndex == -1)
            {
                TriggerBox.Appear("Please select a show first");
                return;
            }
            if (engine.settings.GetShowSettingsByName(((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).TitleLabel.Text).enableShowDir)
            {
                try
                {
                    System.Diagnostics.Process.Start(engine.settings.GetShowSettingsByName(((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).TitleLabel.Text).showDir);
                }
                catch
                {
                    TriggerBox.Appear("Please make sure the directory path you gave in the settings page is valid", "Open Directory");
                }
            }
        }

        /// <summary>
        /// With a selection, opens the Settings page, picks Favorites in the first tree item's list
        /// and runs the tree click handler to show that pane, then selects the show by title in the
        /// pane's combo box, in that order.
        /// </summary>
        private void triggerLabel7_Click(object sender, EventArgs e)
        {
            if (selectedIndex != -1)
            {
                ReflectionEdit.LoadMethod(mainForm, "GoToPage", new object[] { "Settings" });
                ((TriggerTree)ReflectionEdit.GetFieldValue(mainForm, "SettingsTree")).Items[0].listBox1.SelectedItem = "Favorites";
                ReflectionEdit.LoadMethod(mainForm, "SettingsTree_Item_Click", new object[] { ((TriggerTree)ReflectionEdit.GetFieldValue(mainForm, "SettingsTree")).Items[0].listBox1.SelectedItem, new EventArgs() });
                ((ComboBox)ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(mainForm, "FavoritesSettingsControl1"), "ShowsComboBox")).SelectedItem = ((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).TitleLabel.Text;
            }
            
        }
        /// <summary>
        /// Public entry that brings the page in line with changed settings: monitor icons first,
        /// then the selection state.
        /// </summary>
        public void ReSelectedSelected()
        {
            // Each item's monitor icon follows its show's settings, as the Monitor button makes it.
            foreach (FavsItemControl item in flowLayoutPanel1.Controls)
                item.monitorPictureBox.Visible = engine.settings.GetShowSettingsByName(item.TitleLabel.Text).monitored;
            if(selectedIndex != -1)
            {
                // Clears and reapplies the current selection so the highlight, buttons and LED are
                // recomputed from current settings. Skipped when nothing is selected.
                int tmpSelectedIndex = selectedIndex;
                flowLayoutPanel1_Click(new object(), new EventArgs());
                // flowLayoutPanel1_Click reset selectedIndex to -1, so the saved position is
                // restored before the item is highlighted again.
                selectedIndex = tmpSelectedIndex;
                ((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).isSelected = true; ((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).setSelection();
                // Passing the item as sender lets the click handler find it by title and
                // unhighlight the other items.
                favsItemControl1_Item_Click((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex], new EventArgs());
                // The button, LED and directory rules of favsItemControl1_Item_Click are applied
                // again here.
                triggerLabel2.Enabled = true; triggerLabel3.Enabled = true; triggerLabel7.Enabled = true;
                if (FavedShows[GetShowIndex(((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).TitleLabel.Text)].Status != "Canceled/Ended")
                {
                    triggerLabel1.Enabled = true;
                    if (engine.settings.GetShowSettingsByName(((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).TitleLabel.Text).monitored)
                        pictureBox4.Image = Properties.Resources.ledlightgreen_50;
                    else
                        pictureBox4.Image = Properties.Resources.ledlightred_50;
                }
                else
                {
                    triggerLabel1.Enabled = false;
                    pictureBox4.Image = Properties.Resources.ledlightgray_50;
                }
                if (engine.settings.GetShowSettingsByName(((FavsItemControl)flowLayoutPanel1.Controls[selectedIndex]).TitleLabel.Text).enableShowDir)
                    triggerLabel6.Enabled = true;
                else triggerLabel6.Enabled = false;
            }
        }
        /// <summary>
        /// Each index is a position in flowLayoutPanel1.Controls, not in FavedShows, and must be in
        /// range; each item reloads its own image.
        /// </summary>
        public void UpdateImages(List<int> indices)
        {
            for (int i = 0; i < indices.Count; i++)
            {
                ((FavsItemControl)flowLayoutPanel1.Controls[indices[i]]).UpdateImage();
            }
        }
    }
}
