using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using HFSPC;
using MIBETRA;
using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    public class HomePageTests
    {
        static HomeControl ShowHome(PageHost host, Form form)
        {
            HomeControl home = new HomeControl();
            host.homeControl1 = home;
            form.Controls.Add(home);
            form.Show();
            home.SetMainForm(host);
            return home;
        }

        [Fact]
        public void TheHomePageSwitchesToListingsAndBackAndKeepsTheOpenOne()
        {
            using (PageHost host = new PageHost())
            using (Form form = new Form())
            {
                host.engine.settings.gettingStarted = false;
                host.engine.settings.currOpenHomeControl = HomeControls.Events;
                HomeControl home = ShowHome(host, form);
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
        public void GettingStartedOpensAtStartOnlyWhileItsBoxIsTicked()
        {
            foreach (bool ticked in new[] { false, true })
            {
                using (PageHost host = new PageHost())
                using (Form form = new Form())
                {
                    host.engine.settings.gettingStarted = ticked;
                    host.engine.settings.currOpenHomeControl = HomeControls.GettingStarted;

                    HomeControl home = ShowHome(host, form);

                    Assert.Equal(ticked ? HomeControls.GettingStarted : HomeControls.FeaturedShows, host.engine.settings.currOpenHomeControl);
                    Assert.Equal(!ticked, home.featuredShowsControl1.Visible);
                }
            }
        }

        /// <summary>
        /// The listings page of the site holds the nine days Next and Prev walk, today in the
        /// middle.
        /// </summary>
        [Fact]
        public void NextAndPrevWalkTheNineDaysOfTheListings()
        {
            StartTests.UseWebStandIn();

            try
            {
                using (PageHost host = new PageHost())
                using (Form form = new Form())
                {
                    host.engine.settings.enableAnimation = false;
                    ListingsControl listings = new ListingsControl();
                    form.Controls.Add(listings);
                    form.Show();
                    listings.SetMainForm(host);
                    listings.SetListings(DateTime.Today);

                    Assert.Equal(9, listings.listingsDays.Count);
                    Assert.Equal(4, Walk(listings, (Label)listings.GetFieldValue("NextButt")));
                    Assert.Equal(8, Walk(listings, (Label)listings.GetFieldValue("PrevButt")));

                    // Fewer days, as a shorter listing leaves: Next stops at the last one.
                    listings.listingsDays.RemoveRange(2, 7);
                    Assert.Equal(1, Walk(listings, (Label)listings.GetFieldValue("NextButt")));
                }
            }
            finally
            {
                WebRequest.DefaultWebProxy = null;
            }
        }

        /// <summary>The clicks on the button until it hides, each slide waited for.</summary>
        static int Walk(ListingsControl listings, Label button)
        {
            int clicks = 0;
            while (button.Visible && clicks < 9)
            {
                Ui.Click(button);
                clicks++;
                Assert.True(Ui.Until(() => !((Control)listings.GetFieldValue("otherControl")).Visible));
            }
            return clicks;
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
                HomeControl home = ShowHome(host, form);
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

        [Fact]
        public void AListingsDayListsARowPerEpisodeAndAShowNameOpensItsPage()
        {
            using (PageHost host = new PageHost())
            using (Form form = new Form())
            {
                Show lost = new Show(host.engine, "Lost", "http://sharetv.org/shows/lost");
                host.engine.Shows.Add("Lost", lost);
                ListingsDay day = new ListingsDay();
                day.SetDate(new DateTime(2011, 8, 1));
                day.AddEpisode("Lost");
                day.SetInfoToLastEp("1x02 on ABC at 8pm");
                day.AddShowLinkToLastEp("http://sharetv.org/shows/lost");
                day.AddEpisode("House");
                day.SetInfoToLastEp("7x10 on FOX at 9:30pm");
                ListingsInnerControl page = new ListingsInnerControl();
                form.Controls.Add(page);
                form.Show();
                page.SetMainForm(host);

                page.UpdateInfo(day);
                Control row = page.flowLayoutPanel1.Controls[0];
                Ui.Click(Ui.Find(row, "Lost"));

                Assert.Equal(2, page.flowLayoutPanel1.Controls.Count);
                Assert.NotNull(Ui.Find(page, new DateTime(2011, 8, 1).ToLongDateString()));
                Assert.NotNull(Ui.Find(row, "1x02"));
                Assert.NotNull(Ui.Find(row, "ABC"));
                Assert.NotNull(Ui.Find(row, new DateTime(2011, 8, 1, 20, 0, 0).ToShortTimeString()));
                Assert.NotNull(Ui.Find(page.flowLayoutPanel1.Controls[1], new DateTime(2011, 8, 1, 21, 30, 0).ToShortTimeString()));
                Assert.Same(lost, host.ShowClass);
                Assert.Equal(new List<string> { "GoToPage TV Show Info" }, host.Calls);

                page.UpdateInfo(new ListingsDay());
                Assert.Empty(page.flowLayoutPanel1.Controls);

                // A listing with no network still gives its episode.
                day.SetInfoToLastEp("7x10 at 9:30pm");
                Assert.Equal("7x10", day.listingEpisodes[1].Episode);
            }
        }

        [Fact]
        public void TheFeaturedShowsSlideOnAndTheShownOneIsAddedToFavourites()
        {
            using (PageHost host = new PageHost())
            using (Form form = new Form())
            {
                host.engine.settings.enableAnimation = false;
                host.engine.FeaturedShows = new List<Show>();
                foreach (string name in new[] { "Lost", "House" })
                {
                    host.engine.Shows.Add(name, new Show(host.engine, name, "http://sharetv.org/shows/" + name));
                    Show featured = new Show(host.engine, name, "http://sharetv.org/shows/" + name);
                    featured.Description = name + " is featured.";
                    host.engine.FeaturedShows.Add(featured);
                }
                FeaturedShowsControl page = new FeaturedShowsControl();
                form.Controls.Add(page);
                form.Show();
                page.setMainForm(host);
                Assert.Equal("Lost", page.currentControl.ShowClass.Name);

                Ui.Click((Label)page.GetFieldValue("nextButt"));
                Assert.True(Ui.Until(() => page.currentControl.ShowClass.Name == "House" && !page.otherControl.Visible));
                Ui.Click(Ui.Find(page.currentControl, "Add to Favorites"));
                page.currentControl.UpdateFavButton(40);

                Assert.NotNull(Ui.Find(page.currentControl, "House is featured."));
                Assert.Equal(0, page.currentControl.Location.X);
                Assert.Equal(new List<string> { "AddToFavorites House" }, host.Calls);
                Assert.NotNull(Ui.Find(page.currentControl, "Adding... 40%"));
            }
        }
    }
}
