using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using PelbeRix;

namespace BrPC
{
    /// <summary>
    /// The Browse page. The main form fills ResultsPanel (CreateShows) and loads its mini images
    /// through LoadMiniImage; this page picks the names by letter or search text and shows the
    /// selected show.
    /// </summary>
    public partial class BrowsingPageControl : UserControl
    {
        public bool Active = false;
        public char letter = '#';
        public string searchString = "";
        public string SelectedShow = "";

        object mainForm;
        Engine engine;

        public BrowsingPageControl()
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
            // Mono runs an Invoke on the thread that made the handle, so the main form's workers
            // must not make the handles of the controls they show.
            InvokeResources.GetControlHandle(pictureBox4);
            InvokeResources.GetControlHandle(label2);
        }

        #region Results

        /// <summary>
        /// Called on the main form's CreateShows thread before the results are added, so the last
        /// run's items and images are cleared first.
        /// </summary>
        public void FillBrowseFilters(List<string> names)
        {
            InvokeResources.ClearListViewItems(ResultsPanel);
            InvokeResources.ClearImageList(ResultsPanel, imageList1);
        }

        /// <summary>
        /// While the main form is still filling the list or loading its images, the names wait in
        /// TmpResultNames and the main form runs them when its last worker completes. The image
        /// workers themselves are asked, since their count is kept on several threads.
        /// </summary>
        public void UpdateResults(List<string> names)
        {
            BackgroundWorker worker = (BackgroundWorker)ReflectionEdit.GetFieldValue(mainForm, "backgroundWorker1");
            Thread createShows = (Thread)ReflectionEdit.GetFieldValue(mainForm, "CreateShowsThread");
            List<BackgroundWorker> imageWorkers = (List<BackgroundWorker>)ReflectionEdit.GetFieldValue(mainForm, "MiniImagesThreads");

            if (worker.IsBusy || imageWorkers.Exists(imageWorker => imageWorker.IsBusy) || (createShows != null && createShows.IsAlive))
            {
                ReflectionEdit.SetFieldValue(mainForm, "TmpResultNames", names);
                ReflectionEdit.SetFieldValue(mainForm, "ReRunBackgroundWorker", true);
                return;
            }

            ReflectionEdit.SetFieldValue(mainForm, "ResultsNames", names);
            ReflectionEdit.SetFieldValue(mainForm, "ReRunBackgroundWorker", false);
            imageWorkers.Clear();
            ReflectionEdit.SetFieldValue(mainForm, "miniImagesDoneCount", 0);

            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a mini-image worker. index is the show's place in the results, which is also its
        /// image's place in imageList1.
        /// </summary>
        public void LoadMiniImage(object index, Show show)
        {
            try
            {
                Image image = (Image)ReflectionEdit.LoadMethod(mainForm, "CombineImagesForBrowse", new object[] { GetMiniImage(show) });

                InvokeResources.SetImageInImageList(ResultsPanel, imageList1, (int)index, image);
            }
            catch (ThreadInterruptedException) { }
            catch (ThreadAbortException) { }
            catch (SystemException) { }
        }

        /// <summary>
        /// The show's mini image, downloaded once into MiniImages and read from there after. Null
        /// when the show has none.
        /// </summary>
        public static Image GetMiniImage(Show show)
        {
            string path = show.GetMiniImagesLocalPath();

            if (!File.Exists(path) && show.GetMiniImagesURL() != "-")
            {
                show.DownloadFile(show.GetMiniImagesURL(), path);
            }
            if (File.Exists(path))
            {
                return ImageEdit.ImageFromFile(path);
            }
            return null;
        }

        /// <summary>
        /// Loads a picture from a file or the web on its own thread. Mono's PictureBox throws when
        /// its ImageLocation changes while it is still loading, as when shows are picked quickly.
        /// A picture that arrives after the box has moved on to another one is dropped.
        /// </summary>
        public static void LoadPicture(PictureBox pictureBox, string location)
        {
            pictureBox.Tag = location;
            InvokeResources.SetPictureBoxImage(pictureBox, null);

            new Thread(delegate ()
            {
                Image image = pictureBox.ErrorImage;
                try
                {
                    if (location.StartsWith("http"))
                    {
                        using (WebClient client = new WebClient())
                            image = Image.FromStream(new MemoryStream(client.DownloadData(location)));
                    }
                    else if (File.Exists(location))
                    {
                        image = ImageEdit.ImageFromFile(location);
                    }
                }
                catch (SystemException) { }

                if ((string)pictureBox.Tag == location)
                {
                    InvokeResources.SetPictureBoxImage(pictureBox, image);
                }
            }).Start();
        }

        #endregion

        #region Letter & Search

        private void alphabetPanel1_Letter_Click(object sender, EventArgs e)
        {
            letter = char.ToLower(((Label)sender).Text[0]);
            searchString = "";

            UpdateResults(Browse.FilterByChar(engine.GetShowsNamesList(), letter));
        }

        private void SearchLabel_Click(object sender, EventArgs e)
        {
            // '-' tells the main form's "All" filter to use the search text instead of a letter.
            letter = '-';
            searchString = SearchTextBox.Text;

            UpdateResults(Browse.FilterByString(engine.GetShowsNamesList(), searchString));
        }

        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                SearchLabel_Click(sender, e);
            }
        }

        #endregion

        #region Selected Show

        /// <summary>
        /// Shows what the list already holds at once; the web loaders then raise the show's
        /// DoneLoading events, whose main form handlers fill the genre, description and rating.
        /// </summary>
        private void ResultsPanel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ResultsPanel.SelectedItems.Count == 0)
            {
                return;
            }

            SelectedShow = ResultsPanel.SelectedItems[0].Text;
            Show show = engine.GetShowByName(SelectedShow);

            TitleLabel.Text = show.Name;
            GenreLabel2.Text = show.GenresString;
            DesLabel.Text = show.Description == "" ? "-" : show.Description;
            RatingLabel2.Text = show.Rating;

            LoadPicture(ShowPictureBox, File.Exists(show.GetSmallImagesLocalPath()) ? show.GetSmallImagesLocalPath() : show.GetSmallImagesURL());

            if (show.isFaving)
            {
                UpdateFavButton(show.FavingState);
            }
            else
            {
                UpdateFavButton(engine.settings.isFavoriteLink(show.ShareTVURL) ? 100 : -1);
            }

            InfoLabel.Enabled = true;
            pictureBox1.Enabled = true;

            if (Win32.IsConnectedToInternet())
            {
                if (!show.GeneralInfoLoaded && (show.GeneralInfoThread == null || !show.GeneralInfoThread.IsAlive))
                {
                    show.GeneralInfoThread = new Thread(show.LoadGeneralInfoWeb);
                    show.GeneralInfoThread.Start();
                }
                if (!show.ShowRatingLoaded && (show.ShowRatingThread == null || !show.ShowRatingThread.IsAlive))
                {
                    show.ShowRatingThread = new Thread(show.LoadShowRating);
                    show.ShowRatingThread.Start();
                }
            }
        }

        public void UpdateFavButton(int favingState)
        {
            InvokeResources.ChangeControlText(FavLabel, GetFavButtonText(favingState));
        }

        /// <summary>
        /// -1 is not a favourite, 0 to 99 is the progress of an add, 100 is a favourite.
        /// </summary>
        public static string GetFavButtonText(int favingState)
        {
            if (favingState < 0)
                return "Add to Favorites";
            if (favingState < 100)
                return "Adding... " + favingState + "%";
            return "Remove from Favorites";
        }

        private void Fav_Click(object sender, EventArgs e)
        {
            if (SelectedShow != "")
            {
                ToggleFavorite(mainForm, engine, engine.GetShowByName(SelectedShow));
            }
        }

        /// <summary>
        /// Adds or removes the show through the favourites page. A click while the show is being
        /// added cancels the add.
        /// </summary>
        public static void ToggleFavorite(object mainForm, Engine engine, Show show)
        {
            object favoritesPage = ReflectionEdit.GetFieldValue(mainForm, "FavoriteshowsPage1");

            if (show.isFaving)
                show.isFaving = false;
            else if (!engine.settings.isFavoriteLink(show.ShareTVURL))
                ReflectionEdit.LoadMethod(favoritesPage, "AddToFavorites", new object[] { show });
            else
                ReflectionEdit.LoadMethod(favoritesPage, "RemoveFromFavorites", new object[] { show, true });
        }

        private void InfoLabel_Click(object sender, EventArgs e)
        {
            if (SelectedShow != "")
            {
                ReflectionEdit.SetFieldValue(mainForm, "ShowClass", engine.GetShowByName(SelectedShow));
                ReflectionEdit.LoadMethod(mainForm, "GoToPage", new object[] { "TV Show Info" });
            }
        }

        #endregion
    }
}
