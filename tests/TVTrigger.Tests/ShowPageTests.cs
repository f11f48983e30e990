using System.Collections.Generic;
using System.Windows.Forms;
using JALRATO;
using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    public class ShowPageTests
    {
        [Fact]
        public void AFavouriteFillsThePageFromItsSavedFilesWithItsEpisodeList()
        {
            using (PageHost host = new PageHost())
            using (Form form = new Form())
            {
                Engine engine = host.engine;
                string link = "http://sharetv.org/shows/lost";
                Show saved = new Show(engine, "Lost", link);
                saved.Network = new Network(engine, "ABC", "-");
                saved.Genres = new List<string> { "Drama" };
                saved.SetFieldValue("Cast", new List<Person> { new Person(engine, "Matthew Fox", "Jack Shephard", "http://www.tvrage.com/person/id-1", "Cast") });
                saved.CastNames = new List<string> { "Matthew Fox" };
                saved.CastRoles = new List<string> { "Jack Shephard" };
                saved.SetFieldValue("Crew", new List<Person>());
                saved.CrewNames = new List<string>();
                saved.CrewRoles = new List<string>();
                saved.SimilarShows = new List<string>();
                saved.OST = new List<Album>();
                Season season = new Season(1);
                Episode pilot = new Episode(engine);
                pilot.Name = "Pilot";
                pilot.EpSNum = 1;
                season.Add(pilot);
                saved.Seasons = new List<Season> { season };
                Episode special = new Episode(engine);
                special.Name = "Destiny Found";
                special.Directors.Add(new Person(engine, "Jack Bender", "Director", "http://www.tvrage.com/person/id-2", "Crew"));
                special.GuestStars.Add(new Person(engine, "Ian Somerhalder", "Boone", "http://www.tvrage.com/person/id-3", "Cast"));
                saved.Special = new List<Episode> { special };
                saved.SaveShowInfo();
                engine.settings.showsSettings.Add(new FavdShowSettings("Lost", link));
                host.ShowClass = new Show(engine, "Lost", link);
                host.ShowClass.LoadShowInfoXml();
                ShowPageControl page = new ShowPageControl();
                form.Controls.Add(page);
                form.Show();
                page.SetMainForm(host);

                page.UpdateShowInfo();

                Assert.True(Ui.Until(() => !page.RestOfInfoThread.IsAlive && !page.OSTThread.IsAlive));
                Assert.Equal("Lost", page.TitleLabel.Text);
                Assert.NotNull(Ui.Find(page, "ABC"));
                Assert.Equal("Jack Shephard", ((ListView)page.GetFieldValue("CastListView")).Items[0].SubItems[1].Text);
                page.multiPaneControl.SelectedPage = page.EpisodeListPage;
                ShowPageEpisodeListControl seasonList = (ShowPageEpisodeListControl)((Control)page.GetFieldValue("EpisodesPanel")).Controls[0];
                Assert.Equal("Season 1", seasonList.label1.Text);
                Assert.Equal("Pilot", seasonList.EpisodeListView.Items[0].SubItems[2].Text);
                Person director = host.ShowClass.Special[0].Directors[0];
                Assert.Equal("Jack Bender", director.Name);
                Assert.Equal("http://www.tvrage.com/person/id-2", director.URL);
                Assert.Equal("http://www.tvrage.com/person/id-3", host.ShowClass.Special[0].GuestStars[0].URL);
                Assert.Contains("UpdateShowPageTree", host.Calls);
            }
        }
    }
}
