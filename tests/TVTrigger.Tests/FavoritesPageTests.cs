using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CALMENO;
using IXVIVAN;
using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    public class FavoritesPageTests
    {
        [Fact]
        public void TheFavouritesPageListsAFavouriteFromItsSavedInfoAndMonitorsItAsItsSettingsSay()
        {
            using (PageHost host = new PageHost())
            using (Form form = new Form())
            {
                string link = "http://sharetv.org/shows/lost";
                Show saved = new Show(host.engine, "Lost", link);
                Season season = new Season(1);
                season.Add(new Episode(host.engine));
                saved.Seasons = new List<Season> { season };
                saved.Special = new List<Episode>();
                saved.SaveAllSeasons();
                XmlDocument info = new XmlDocument();
                info.LoadXml("<Show><GeneralInfo><Status>Running</Status><Network>ABC</Network></GeneralInfo></Show>");
                Encryption.EncryptXML(Path.Combine(host.engine.dataPath, "Shows", "Lost", "Info.tvt"), info);
                Show lost = new Show(host.engine, "Lost", link);
                lost.Genres = new List<string> { "Drama" };
                host.engine.Shows.Add("Lost", lost);
                host.engine.settings.showsSettings.Add(new FavdShowSettings("Lost", link) { monitored = false });
                FavoriteshowsPage page = new FavoriteshowsPage();
                form.Controls.Add(page);
                form.Show();

                page.SetMainForm(host);

                FlowLayoutPanel panel = (FlowLayoutPanel)page.GetFieldValue("flowLayoutPanel1");
                FavsItemControl item = (FavsItemControl)Assert.Single(panel.Controls);
                Assert.Same(lost, Assert.Single(page.FavedShows));
                Assert.Equal("Lost", item.TitleLabel.Text);
                Assert.Contains("Network: ABC", ((Label)item.GetFieldValue("infoLabel")).Text);
                Assert.Single(((Control)item.GetFieldValue("seasonsPanel")).Controls);

                // Set on the settings page after the list was built, monitoring is what Monitor
                // turns off, and the item's icon follows.
                host.engine.settings.GetShowSettingsByName("Lost").monitored = true;
                Ui.Click(item.TitleLabel);
                Ui.Click((Control)page.GetFieldValue("triggerLabel1"));
                Assert.False(host.engine.settings.GetShowSettingsByName("Lost").monitored);
                Assert.False(item.monitorPictureBox.Visible);

                // Turned on again and saved on the settings page, which then calls this.
                host.engine.settings.GetShowSettingsByName("Lost").monitored = true;
                page.ReSelectedSelected();
                Assert.True(item.monitorPictureBox.Visible);
            }
        }
    }
}
