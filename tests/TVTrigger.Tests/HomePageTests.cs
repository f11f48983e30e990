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
    }
}
