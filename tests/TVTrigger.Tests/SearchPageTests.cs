using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PelbeRix;
using TSPC;
using Xunit;

namespace TVTrigger.Tests
{
    public class SearchPageTests : IDisposable
    {
        class MainFormFields
        {
            public Engine engine = new Engine();
        }

        readonly string dir = Path.Combine(Path.GetTempPath(), "tvt-" + Guid.NewGuid().ToString("N"));

        public SearchPageTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        static string Item(string title, long bytes)
        {
            return "<item><title>" + title + "</title><link>http://torrents.example/" + title + ".torrent</link>" +
                "<pubDate>Wed, 24 Aug 2011 15:25:07 GMT</pubDate><torrent><contentLength>" + bytes +
                "</contentLength></torrent></item>";
        }

        static EpisodeForSearch Episode(string show, int season, int episode)
        {
            EpisodeForSearch ep = new EpisodeForSearch();
            ep.ShowName = show;
            ep.SeasonNum = season;
            ep.EpisodeNum = episode;
            return ep;
        }

        [Fact]
        public void MonitoredFeedGivesTheLargestMatchingTorrentWithinTheShowsSizeLimits()
        {
            const long MB = 1024 * 1024;
            string feed = Path.Combine(dir, "feed.xml");
            File.WriteAllText(feed, "<rss version=\"2.0\"><channel><title>feed</title>" +
                Item("Lost.S03E07.HDTV.XviD-A", 350 * MB) + Item("Lost.S03E07.720p.HDTV-B", 700 * MB) +
                Item("Lost.S03E07.1080p.WEB-C", 1500 * MB) + Item("Lost.S03E08.HDTV-D", 800 * MB) +
                Item("The.Office.US.S07E02.HDTV-E", 200 * MB) + Item("Conan.2011.02.30.HDTV-G", 300 * MB) +
                Item("Conan.2011.08.24.HDTV-F", 300 * MB) +
                Item("No.Tag.At.All", 100 * MB) + "</channel></rss>");

            MainFormFields main = new MainFormFields();
            foreach (string name in new[] { "Lost", "The Office (US)", "Conan" })
            {
                FavdShowSettings show = new FavdShowSettings(name, "-");
                show.downFileMinSize = 100;
                show.downFileMaxSize = 1000;
                main.engine.settings.showsSettings.Add(show);
            }
            SearchPageControl page = new SearchPageControl();
            page.SetMainForm(main);
            using (Form form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Application.DoEvents();
            }

            List<ShowRSSFeed> feeds = page.CustomMonitoredRSSSearch(new List<string> { new Uri(feed).AbsoluteUri });

            Assert.Equal(7, feeds.Count);
            Assert.Equal(350, feeds[0].Size);
            ShowRSSFeed best = page.FilterForEpisode(feeds, Episode("Lost", 3, 7));
            Assert.Equal("Lost.S03E07.720p.HDTV-B", best.title);
            Assert.Equal("http://torrents.example/Lost.S03E07.720p.HDTV-B.torrent", best.link);
            Assert.Equal("Lost.S03E08.HDTV-D", page.FilterForEpisode(feeds, Episode("Lost", 3, 8)).title);
            Assert.Null(page.FilterForEpisode(feeds, Episode("Lost", 3, 9)));
            Assert.Equal("The.Office.US.S07E02.HDTV-E", page.FilterForEpisode(feeds, Episode("The Office (US)", 7, 2)).title);

            main.engine.settings.GetShowSettingsByName("Lost").downFileMaxSize = 600;
            Assert.Equal("Lost.S03E07.HDTV.XviD-A", page.FilterForEpisode(feeds, Episode("Lost", 3, 7)).title);
            main.engine.settings.GetShowSettingsByName("Lost").downFileMinSize = 351;
            Assert.Null(page.FilterForEpisode(feeds, Episode("Lost", 3, 7)));

            EpisodeForSearch talk = Episode("Conan", -1, -1);
            talk.IsTalkShow = true;
            talk.EpDate = new DateTime(2011, 8, 24, 23, 0, 0);
            Assert.Equal("Conan.2011.08.24.HDTV-F", page.FilterForEpisode(feeds, talk).title);
        }
    }
}
