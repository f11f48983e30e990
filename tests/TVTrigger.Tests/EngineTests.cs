using System;
using System.Collections.Generic;
using System.IO;
using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    /// <summary>
    /// The engine reads the Data folder beside the program, here the test assembly's folder.
    /// </summary>
    public class EngineTests : IDisposable
    {
        readonly string dataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        public EngineTests()
        {
            if (Directory.Exists(dataPath))
                Directory.Delete(dataPath, true);
            Directory.CreateDirectory(Path.Combine(dataPath, "HomePage", "Featured"));
            SortedDictionary<string, Show> shows = new SortedDictionary<string, Show>();
            AddShow(shows, "Lost", "lost", "Drama, Sci-Fi", "ABC");
            AddShow(shows, "The Office", "the_office", "Comedy", "NBC (US)");
            AddShow(shows, "Law and Order", "law_and_order", "Drama", "-");
            // Named as the one above once its ampersand is read as "and": the first one is kept.
            AddShow(shows, "Law & Order", "law_order", "Drama", "-");
            SaveLoad.SaveShowsShareTVInfo(shows, dataPath);
            File.WriteAllText(Path.Combine(dataPath, "HomePage", "Featured", "FeaturedShows.xml"),
                "<Featured><Show><Title>Law &amp;amp; Order</Title><Link>http://sharetv.org/shows/law_and_order</Link></Show></Featured>");
        }

        static void AddShow(SortedDictionary<string, Show> shows, string name, string slug, string genres, string network)
        {
            Show show = new Show(null, name, "http://sharetv.org/shows/" + slug);
            show.GenresString = genres;
            show.Network = new Network(null, network, "");
            shows.Add(name, show);
        }

        public void Dispose()
        {
            Directory.Delete(dataPath, true);
        }

        [Fact]
        public void LoadsTheShowsAndFillsTheBrowseFilters()
        {
            Engine engine = new Engine();

            Assert.Equal(new[] { "Law and Order", "Lost", "The Office" }, engine.GetShowsNamesList());
            Assert.Equal("http://sharetv.org/shows/lost", engine.GetShowByName("Lost").ShareTVURL);
            Assert.Equal("The Office", engine.GetShowByLink("http://sharetv.org/shows/the_office").Name);
            Assert.Equal("", engine.GetShowByName("Missing").Name);
            Assert.Equal("", engine.GetShowByLink("http://sharetv.org/shows/missing").Name);

            Assert.Equal(new[] { "Comedy", "Drama", "Sci-Fi" }, engine.GetGenresFilterNames());
            Assert.Equal(new[] { "ABC", "NBC" }, engine.GetNetworksFilterNames());
            Assert.Equal(new[] { "Law and Order", "Lost" }, engine.GetFilterShowsNames("Drama"));
            Assert.Empty(engine.GetFilterShowsNames("Western"));
            Assert.True(engine.CheckInFilter("The Office", "NBC"));
            Assert.False(engine.CheckInFilter("Lost", "NBC"));
            Assert.True(engine.CheckInFilter("Lost", "All"));

            Assert.Equal(55484, engine.settings.listenPort);
            engine.FixFeaturedShowsNames();
            Assert.Equal("Law and Order", engine.FeaturedShows[0].Name);
        }

        [Fact]
        public void SettingsSavedAndLoadedKeepEveryValue()
        {
            Engine engine = new Engine();
            Settings settings = engine.settings;
            settings.minimizeToTray = false;
            settings.startMinimized = true;
            settings.autoStartDefaultBittorrent = true;
            settings.globalDnSpeed = 120;
            settings.listenPort = 6881;
            settings.windowSize = new System.Drawing.Size(1024, 700);
            settings.windowLocation = new System.Drawing.Point(-1, 20);
            settings.favsWeeklyUpdate = new DateTime(2011, 8, 24);
            settings.torrentSitesChecked = new List<TorrentSites> { TorrentSites.Isohunt, TorrentSites.Btjunkie };
            // One favourite per Notification value; the shows' folders must hold an Info.tvt.
            foreach (Notification found in Enum.GetValues(typeof(Notification)))
            {
                Directory.CreateDirectory(Path.Combine(dataPath, "Shows", "Show " + found));
                File.WriteAllText(Path.Combine(dataPath, "Shows", "Show " + found, "Info.tvt"), "-");
                FavdShowSettings favourite = new FavdShowSettings("Show " + found, "http://sharetv.org/shows/" + found);
                favourite.torrentFound = found;
                favourite.doubleClick = found == Notification.Ask ? FavdDoubleClick.Directory : FavdDoubleClick.Info;
                favourite.monitored = false;
                favourite.downFileMaxSize = 700;
                favourite.showDir = "/tmp/show";
                settings.showsSettings.Add(favourite);
            }

            Array homes = Enum.GetValues(typeof(HomeControls));
            Array colors = Enum.GetValues(typeof(NotifyIconColor));
            Array views = Enum.GetValues(typeof(FavsControlView));
            for (int i = 0; i < homes.Length; i++)
            {
                settings.currOpenHomeControl = (HomeControls)homes.GetValue(i);
                settings.notifyIconColor = (NotifyIconColor)colors.GetValue(i % colors.Length);
                settings.FavoritesView = (FavsControlView)views.GetValue(i % views.Length);
                settings.SaveSettings();

                Settings loaded = new Settings(engine);
                Assert.Equal(settings.currOpenHomeControl, loaded.currOpenHomeControl);
                Assert.Equal(settings.notifyIconColor, loaded.notifyIconColor);
                Assert.Equal(settings.FavoritesView, loaded.FavoritesView);
            }

            Settings back = new Engine().settings;
            Assert.False(back.minimizeToTray);
            Assert.True(back.startMinimized);
            Assert.True(back.autoStartDefaultBittorrent);
            Assert.Equal(120, back.globalDnSpeed);
            Assert.Equal(6881, back.listenPort);
            Assert.Equal(settings.windowSize, back.windowSize);
            Assert.Equal(settings.windowLocation, back.windowLocation);
            Assert.Equal(settings.favsWeeklyUpdate, back.favsWeeklyUpdate);
            Assert.Equal(settings.torrentSitesChecked, back.torrentSitesChecked);
            Assert.Equal(3, back.showsSettings.Count);
            foreach (FavdShowSettings favourite in settings.showsSettings)
            {
                FavdShowSettings loaded = back.GetShowSettingsByName(favourite.name);
                Assert.Equal(favourite.link, loaded.link);
                Assert.Equal(favourite.torrentFound, loaded.torrentFound);
                Assert.Equal(favourite.doubleClick, loaded.doubleClick);
                Assert.False(loaded.monitored);
                Assert.Equal(700, loaded.downFileMaxSize);
                Assert.Equal("/tmp/show", loaded.showDir);
            }
        }
    }
}
