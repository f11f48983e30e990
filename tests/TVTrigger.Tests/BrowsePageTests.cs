using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrPC;
using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    public class BrowsePageTests
    {
        /// <summary>
        /// Through the main form, which fills the list and loads its pictures.
        /// </summary>
        [Fact]
        public void ALetterAndASearchListTheirShows()
        {
            string dataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            if (Directory.Exists(dataPath))
                Directory.Delete(dataPath, true);
            Directory.CreateDirectory(dataPath);
            SortedDictionary<string, Show> shows = new SortedDictionary<string, Show>();
            foreach (string name in new[] { "Lost", "House", "The Lying Game", "Leverage" })
                shows.Add(name, new Show(null, name, "http://sharetv.org/shows/" + name));
            SaveLoad.SaveShowsShareTVInfo(shows, dataPath);

            try
            {
                using (MainForm form = new MainForm())
                {
                    BrowsingPageControl page = form.browsingPage1;
                    // The form is not shown, so the list gets its window here: the main form's
                    // workers then add its items on this thread, as they do in the program.
                    Assert.NotEqual(IntPtr.Zero, page.ResultsPanel.Handle);

                    Ui.Click((Control)page.GetFieldValue("alphabetPanel1").GetFieldValue("LLabel"));
                    Assert.True(Ui.Until(() => Names(page).SequenceEqual(new[] { "Leverage", "Lost", "The Lying Game" }) && Idle(form), dialog => { }));

                    ((TextBox)page.GetFieldValue("SearchTextBox")).Text = "hou";
                    Ui.Click((Control)page.GetFieldValue("SearchLabel"));
                    Assert.True(Ui.Until(() => Names(page).SequenceEqual(new[] { "House" }) && Idle(form), dialog => { }));
                }
            }
            finally
            {
                Directory.Delete(dataPath, true);
            }
        }

        [Fact]
        public void ASearchMadeWhileTheListFillsWaitsForIt()
        {
            using (PageHost host = new PageHost())
            {
                host.engine.Shows.Add("House", new Show(host.engine, "House", "http://sharetv.org/shows/house"));
                ManualResetEvent release = new ManualResetEvent(false);
                host.backgroundWorker1.DoWork += delegate { release.WaitOne(); };
                BrowsingPageControl page = new BrowsingPageControl();
                page.SetMainForm(host);
                host.backgroundWorker1.RunWorkerAsync();

                ((TextBox)page.GetFieldValue("SearchTextBox")).Text = "hou";
                Ui.Click((Control)page.GetFieldValue("SearchLabel"));
                release.Set();

                Assert.Equal(new List<string> { "House" }, host.TmpResultNames);
                Assert.True(host.ReRunBackgroundWorker);
                Assert.Null(host.ResultsNames);
            }
        }

        /// <summary>
        /// The image workers are started on the list's worker, so each completes on a pool thread;
        /// the last one clears their list once it is no longer busy.
        /// </summary>
        static bool Idle(MainForm form)
        {
            return !form.backgroundWorker1.IsBusy && form.MiniImagesThreads.Count == 0;
        }

        static IEnumerable<string> Names(BrowsingPageControl page)
        {
            return page.ResultsPanel.Items.Cast<ListViewItem>().Select(item => item.Text);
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
