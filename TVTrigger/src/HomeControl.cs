using System;
using System.Drawing;
using System.Windows.Forms;
using Kerido.Controls;
using PelbeRix;

namespace TVTrigger
{
    /// <summary>
    /// The home page: Getting Started, Featured Shows, Listings and Events, one at a time. The
    /// open one is kept in the settings; Getting Started opens first while its "show at start"
    /// box is ticked.
    /// </summary>
    public partial class HomeControl : UserControl
    {
        object mainForm;
        Engine engine;

        public HomeControl()
        {
            InitializeComponent();

            GettingStartedLabel.Tag = GettingStartedPage;
            FeaturedShowsLabel.Tag = FeaturedShowsPage;
            ListingsLabel.Tag = ListingsPage;
            EventsLabel.Tag = EventsPage;
        }

        /// <summary>
        /// The main form hands itself to the getting-started and featured-shows controls itself;
        /// the listings and events get it here. The listings load before the events read them.
        /// </summary>
        public void SetMainForm(object mainform)
        {
            mainForm = mainform;
            engine = (Engine)ReflectionEdit.GetFieldValue(mainForm, "engine");

            listingsControl1.SetMainForm(mainForm);
            eventsInnerControl1.SetMainForm(mainForm);

            // Unticked, Getting Started left open gives way to the featured shows.
            HomeControls open = engine.settings.currOpenHomeControl;
            OpenHomeControl(engine.settings.gettingStarted ? HomeControls.GettingStarted
                : open == HomeControls.GettingStarted ? HomeControls.FeaturedShows : open);
        }

        /// <summary>
        /// There is no blog page, so Blog opens the featured shows.
        /// </summary>
        public void OpenHomeControl(HomeControls control)
        {
            Label label = FeaturedShowsLabel;

            if (control == HomeControls.GettingStarted)
                label = GettingStartedLabel;
            else if (control == HomeControls.Listings)
                label = ListingsLabel;
            else if (control == HomeControls.Events)
                label = EventsLabel;
            else
                control = HomeControls.FeaturedShows;

            engine.settings.currOpenHomeControl = control;
            multiPaneControl1.SelectedPage = (MultiPanePage)label.Tag;

            foreach (Control tab in panel1.Controls)
            {
                tab.ForeColor = tab == label ? Color.FromArgb(13, 139, 228) : Color.White;
            }
        }

        /// <summary>
        /// Opened from the Help page, so the main form is brought to Home first.
        /// </summary>
        public void OpenGettingStarted()
        {
            ReflectionEdit.LoadMethod(mainForm, "GoToPage", new object[] { "Home" });
            OpenHomeControl(HomeControls.GettingStarted);
        }

        public void UpdateListings()
        {
            if (!listingsControl1.backgroundWorker1.IsBusy)
            {
                listingsControl1.backgroundWorker1.RunWorkerAsync();
            }
        }

        private void TabLabel_Click(object sender, EventArgs e)
        {
            if (sender == GettingStartedLabel)
                OpenHomeControl(HomeControls.GettingStarted);
            else if (sender == ListingsLabel)
                OpenHomeControl(HomeControls.Listings);
            else if (sender == EventsLabel)
                OpenHomeControl(HomeControls.Events);
            else
                OpenHomeControl(HomeControls.FeaturedShows);
        }
    }
}
