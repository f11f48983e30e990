using System;
using System.Windows.Forms;

namespace HEvPC
{
    /// <summary>
    /// The home page's Events tab: the new series beside the favourites' new episodes.
    /// </summary>
    public partial class EventsInnerControl : UserControl
    {
        public EventsInnerControl()
        {
            InitializeComponent();
        }

        public void SetMainForm(object mainForm)
        {
            eventsNewSeriesControl1.SetMainForm(mainForm);
            eventsNewEpisodesControl1.SetMainForm(mainForm);
        }

        private void EventsInnerControl_Resize(object sender, EventArgs e)
        {
            eventsNewSeriesControl1.Width = Width / 2;
        }
    }
}
