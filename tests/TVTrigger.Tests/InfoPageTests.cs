using System.Collections.Generic;
using System.Windows.Forms;
using EpPC;
using NetPC;
using PelbeRix;
using PrPC;
using Xunit;

namespace TVTrigger.Tests
{
    public class InfoPageTests
    {
        static Episode NewEpisode(Engine engine, string name, int number)
        {
            Episode episode = new Episode(engine);
            episode.Name = name;
            episode.EpSNum = number;
            return episode;
        }

        [Fact]
        public void TheEpisodePageShowsTheEpisodeItsPeopleAndWhereItStands()
        {
            using (PageHost host = new PageHost())
            using (Form form = new Form())
            {
                Show lost = new Show(host.engine, "Lost", "http://sharetv.org/shows/lost");
                Season season = new Season(1);
                season.Add(NewEpisode(host.engine, "Pilot", 1));
                Episode second = NewEpisode(host.engine, "Tabula Rasa", 2);
                second.EpDate = new System.DateTime(2004, 9, 22).ToShortDateString();
                second.Rating = "8.4";
                second.Directors.Add(new Person(host.engine, "Jack Bender", "Director", "-", "Crew"));
                second.GuestStars.Add(new Person(host.engine, "Ian Somerhalder", "Boone", "-", "Cast"));
                season.Add(second);
                lost.Seasons = new List<Season> { season };
                lost.Special = new List<Episode>();
                host.ShowClass = lost;
                EpisodePageControl page = new EpisodePageControl();
                form.Controls.Add(page);
                form.Show();
                page.SetMainForm(host);

                page.UpdateEpisodeInfo(second);

                Assert.Equal("Lost", page.ShowTitleLabel.Text);
                Assert.Equal("Tabula Rasa", page.EpisodeTitleLabel.Text);
                Assert.Equal("1", page.SeasonLabel2.Text);
                Assert.Equal("2", page.EpNumLabel2.Text);
                Assert.Equal(new System.DateTime(2004, 9, 22).ToLongDateString(), page.EpAirdateLabel2.Text);
                Assert.Equal("No Description Available for this Episode...", page.EpDescriptionTextBox.Text);
                Assert.Equal("Jack Bender", page.EpCrewListView.Items[0].Text);
                Assert.Equal("Boone", page.EpGuestsListView.Items[0].SubItems[1].Text);
                Assert.True(((Label)page.GetFieldValue("prevLabel")).Visible);
                Assert.False(((Label)page.GetFieldValue("nextLabel")).Visible);
                Assert.Contains("UpdateEpisodePageTree", host.Calls);
            }
        }

        [Fact]
        public void TheNetworkPageShowsTheNetworkAndLinksOnlyAKnownWebsite()
        {
            using (PageHost host = new PageHost())
            using (Form form = new Form())
            {
                Network abc = new Network(host.engine, "ABC", "http://www.tvrage.com/networks/abc");
                abc.Website = "http://abc.go.com";
                abc.Country = "US";
                abc.Description = "American Broadcasting Company.";
                NetworkInfoPageControl page = new NetworkInfoPageControl();
                form.Controls.Add(page);
                form.Show();
                page.SetMainForm(host);

                page.UpdateNetworkInfo(abc);
                Assert.Equal("ABC", page.NetworkTitleLabel.Text);
                Assert.Equal("US", page.CountryLabel2.Text);
                Assert.Equal("American Broadcasting Company.", page.DesTextBox.Text);
                Assert.Equal(Cursors.Hand, page.WebsiteLabel2.Cursor);

                page.UpdateNetworkInfo(new Network(host.engine, "NBC", "-"));
                Assert.Equal("No Description Available for this Network...", page.DesTextBox.Text);
                Assert.Equal(Cursors.Default, page.WebsiteLabel2.Cursor);
            }
        }

        [Fact]
        public void TheProfilePageShowsThePersonAndStepsThroughTheEpisodesGuests()
        {
            using (PageHost host = new PageHost())
            using (Form form = new Form())
            {
                Episode episode = NewEpisode(host.engine, "Tabula Rasa", 2);
                Person boone = new Person(host.engine, "Ian Somerhalder", "Boone", "-", "Cast");
                Person kate = new Person(host.engine, "Evangeline Lilly", "Kate", "-", "Cast");
                kate.CountryOfBirth = "Canada";
                episode.GuestStars.AddRange(new[] { boone, kate });
                host.EpisodeClass = episode;
                ProfilePageControl page = new ProfilePageControl();
                form.Controls.Add(page);
                form.Show();
                page.SetMainForm(host);

                page.UpdatePersonInfo(kate, "Lost", "Episode Info");
                Ui.Click((Label)page.GetFieldValue("prevLabel"));

                Assert.Equal("Evangeline Lilly's Profile", page.PersonNameLabel.Text);
                Assert.Equal("Kate", page.PlayingLabel2.Text);
                Assert.Equal("Canada", page.CountryLabel2.Text);
                Assert.Equal("No Biography Available for this Person...", page.BiographyTextBox.Text);
                Assert.False(((Label)page.GetFieldValue("nextLabel")).Visible);
                Assert.Same(boone, host.PersonClass);
                Assert.Contains("GoToPage Profile", host.Calls);
            }
        }
    }
}
