using System.Windows.Forms;

namespace HEvPC
{
    /// <summary>
    /// The favourites' new episodes: those airing tonight.
    /// </summary>
    public partial class EventsNewEpisodesControl : UserControl
    {
        public EventsNewEpisodesControl()
        {
            InitializeComponent();
        }

        public void SetMainForm(object mainForm)
        {
            airingTonightControl1.SetMainForm(mainForm);
        }
    }
}
