using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    public class HomePageTests
    {
        [Fact]
        public void TheHomePageSwitchesToListingsAndBackAndKeepsTheOpenOne()
        {
            using (PageHost host = new PageHost())
            using (Form form = new Form())
            {
                host.engine.settings.gettingStarted = false;
                host.engine.settings.currOpenHomeControl = HomeControls.Events;
                HomeControl home = new HomeControl();
                host.homeControl1 = home;
                form.Controls.Add(home);
                form.Show();
                home.SetMainForm(host);
                Assert.True(home.eventsInnerControl1.Visible);

                Ui.Click(Ui.Find(home, "Listings"));
                Assert.True(home.listingsControl1.Visible);
                Assert.False(home.eventsInnerControl1.Visible);
                Assert.Equal(HomeControls.Listings, host.engine.settings.currOpenHomeControl);

                Ui.Click(Ui.Find(home, "Featured Shows"));
                Assert.True(home.featuredShowsControl1.Visible);
                Assert.False(home.listingsControl1.Visible);
                Assert.Equal(HomeControls.FeaturedShows, host.engine.settings.currOpenHomeControl);
            }
        }

        [Fact]
        public void TheEventsListTheNewSeriesAndTheFavouritesAiringTonight()
        {
            using (PageHost host = new PageHost())
            using (Form form = new Form())
            {
                Directory.CreateDirectory(Path.Combine(host.engine.dataPath, "HomePage"));
                SaveLoad.SaveNewShowsNames(new List<NewShow> { new NewShow("Cops and Coders", DateTime.Today) }, host.engine.dataPath);
                host.engine.settings.showsSettings.Add(new FavdShowSettings("Lost", "http://sharetv.org/shows/lost"));
                HomeControl home = new HomeControl();
                host.homeControl1 = home;
                form.Controls.Add(home);
                form.Show();
                home.SetMainForm(host);
                ListingsDay today = new ListingsDay();
                today.SetDate(DateTime.Today);
                foreach (string name in new[] { "Lost", "House" })
                {
                    ListingsEpisode episode = new ListingsEpisode(name);
                    episode.ShowLink = "http://sharetv.org/shows/" + name.ToLower();
                    episode.Airs = DateTime.Today.AddHours(20);
                    today.listingEpisodes.Add(episode);
                }
                home.listingsControl1.listingsDays.Add(today);

                home.eventsInnerControl1.eventsNewEpisodesControl1.airingTonightControl1.UpdateInfo();

                ListView newSeries = (ListView)home.eventsInnerControl1.eventsNewSeriesControl1.GetFieldValue("NewShowsListView");
                ListView tonight = (ListView)home.eventsInnerControl1.eventsNewEpisodesControl1.airingTonightControl1.GetFieldValue("TonightListView");
                Assert.Equal("Cops and Coders", newSeries.Items[0].Text);
                Assert.Equal(2, newSeries.Columns.Count);
                Assert.Equal(1, tonight.Items.Count);
                Assert.Equal("Lost", tonight.Items[0].Text);
            }
        }
    }
}
