using System;
using System.Windows.Forms;
using PelbeRix;

namespace HFSPC
{
    /// <summary>
    /// One featured show: picture, title, first aired, network, genre and description, with a
    /// favourite button and a button to the show's page.
    /// </summary>
    public partial class FeaturedShowsInnerControl : UserControl
    {
        public Show ShowClass;
        public event EventHandler Fav_Click;
        public event EventHandler Info_Click;
        object mainForm;
        Engine engine;

        public FeaturedShowsInnerControl()
        {
            InitializeComponent();
        }

        public void setMainForm(object m)
        {
            mainForm = m;
            engine = (Engine)mainForm.GetFieldValue("engine");
        }

        public void UpdateShowInfo(Show show)
        {
            ShowClass = show;
            TitleLabel.Text = show.Name;
            AiredLabel.Text = "First Aired: " + show.Started;
            NetworkLabel.Text = "Network: " + show.Network.Name;
            GenreLabel.Text = "Genre: " + show.GenresString;
            DescriptionLabel.Text = show.Description;
            BrPC.BrowsingPageControl.LoadPicture(pictureBox1, show.PicURL);

            // The featured entry is a copy read from FeaturedShows.xml; the faving state lives on
            // the engine's show with the same link.
            Show engineShow = engine.GetShowByLink(show.ShareTVURL);
            if (engineShow.isFaving)
                UpdateFavButton(engineShow.FavingState);
            else if (engine.settings.isFavoriteLink(show.ShareTVURL))
                UpdateFavButton(100);
            else
                UpdateFavButton(-1);
        }

        /// <summary>
        /// -1 is not a favourite, 0 to 99 is the progress of an add, 100 is a favourite. Called
        /// from the adding worker's thread too.
        /// </summary>
        public void UpdateFavButton(int favingState)
        {
            if (favingState < 0)
                InvokeResources.ChangeControlText(FavButt, "Add to Favorites");
            else if (favingState < 100)
                InvokeResources.ChangeControlText(FavButt, "Adding... " + favingState + "%");
            else
                InvokeResources.ChangeControlText(FavButt, "Remove from Favorites");
        }

        private void FavButt_Click(object sender, EventArgs e)
        {
            if (Fav_Click != null)
                Fav_Click(this, e);
        }

        private void InfoButt_Click(object sender, EventArgs e)
        {
            if (Info_Click != null)
                Info_Click(this, e);
        }
    }
}
