using System;
using System.Windows.Forms;
using PelbeRix;

namespace HEvPC
{
    /// <summary>
    /// The favourites' episodes in today's listings, at local time.
    /// </summary>
    public partial class AiringTonightControl : UserControl
    {
        object mainForm;
        Engine engine;

        public AiringTonightControl()
        {
            InitializeComponent();
        }

        public void SetMainForm(object mainform)
        {
            mainForm = mainform;
            engine = (Engine)ReflectionEdit.GetFieldValue(mainForm, "engine");
            UpdateInfo();
        }

        /// <summary>
        /// Called on the interface thread after the listings refresh and after a favourite is added
        /// or removed.
        /// </summary>
        public void UpdateInfo()
        {
            MIBETRA.ListingsControl listings = (MIBETRA.ListingsControl)ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(mainForm, "homeControl1"), "listingsControl1");
            ListingsDay today = listings.GetTodaysListingsDayLocalTime();

            TonightListView.Items.Clear();
            for (int i = 0; i < today.listingEpisodes.Count; i++)
            {
                ListingsEpisode episode = today.listingEpisodes[i];

                if (engine.settings.isFavoriteLink(episode.ShowLink))
                {
                    // Listings times are GMT.
                    DateTime airs = episode.Airs.AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalHours);
                    ListViewItem item = new ListViewItem(new string[] { episode.ShowName, episode.Episode, airs.ToShortTimeString(), episode.Network });
                    item.Tag = episode.ShowLink;
                    TonightListView.Items.Add(item);
                }
            }
        }

        private void TonightListView_ItemActivate(object sender, EventArgs e)
        {
            ReflectionEdit.SetFieldValue(mainForm, "ShowClass", engine.GetShowByLink((string)TonightListView.SelectedItems[0].Tag));
            ReflectionEdit.LoadMethod(mainForm, "GoToPage", new object[] { "TV Show Info" });
        }
    }
}
