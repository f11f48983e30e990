using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using BrPC;
using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    public class BrowsePageTests
    {
        [Fact]
        public void ALetterListsItsShowsAndASearchWaitsForTheListBeingFilled()
        {
            using (PageHost host = new PageHost())
            using (Form form = new Form())
            {
                foreach (string name in new[] { "Lost", "House", "The Lying Game", "Leverage" })
                    host.engine.Shows.Add(name, new Show(host.engine, name, "http://sharetv.org/shows/" + name));
                ManualResetEvent release = new ManualResetEvent(false);
                host.backgroundWorker1.DoWork += delegate { release.WaitOne(); };
                BrowsingPageControl page = new BrowsingPageControl();
                form.Controls.Add(page);
                form.Show();
                page.SetMainForm(host);

                Ui.Click(Ui.Find(page, "L"));

                Assert.Equal(new List<string> { "Leverage", "Lost", "The Lying Game" }, host.ResultsNames);
                Assert.True(host.backgroundWorker1.IsBusy);

                ((TextBox)page.GetFieldValue("SearchTextBox")).Text = "hou";
                Ui.Click(Ui.Find(page, "Search"));

                Assert.Equal('-', page.letter);
                Assert.Equal(new List<string> { "House" }, host.TmpResultNames);
                Assert.True(host.ReRunBackgroundWorker);
                Assert.Equal(3, host.ResultsNames.Count);
                release.Set();
            }
        }

        [Fact]
        public void TheHeartAddsASelectedShowAndRemovesAFavourite()
        {
            using (PageHost host = new PageHost())
            using (Form form = new Form())
            {
                Show lost = new Show(host.engine, "Lost", "http://sharetv.org/shows/lost");
                lost.GeneralInfoLoaded = lost.ShowRatingLoaded = true;
                lost.GenresString = "Drama";
                host.engine.Shows.Add("Lost", lost);
                BrowsingPageControl page = new BrowsingPageControl();
                form.Controls.Add(page);
                form.Show();
                page.SetMainForm(host);
                page.ResultsPanel.Items.Add("Lost");

                page.ResultsPanel.Items[0].Selected = true;
                Ui.Click(page.pictureBox1);
                host.engine.settings.showsSettings.Add(new FavdShowSettings("Lost", lost.ShareTVURL));
                page.ResultsPanel.Items[0].Selected = false;
                page.ResultsPanel.Items[0].Selected = true;
                Ui.Click(page.pictureBox1);

                Assert.Equal("Lost", page.SelectedShow);
                Assert.Equal("Drama", page.GenreLabel2.Text);
                Assert.NotNull(Ui.Find(page, "Remove from Favorites"));
                Assert.Equal(new List<string> { "AddToFavorites Lost", "RemoveFromFavorites Lost" }, host.Calls);
            }
        }
    }
}
