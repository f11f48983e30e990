// Stand-in for the Kerido.Controls multi-pane library (MultiPaneControl, MultiPanePage), which no
// registry serves: written from how the program uses it. A MultiPaneControl holds pages and shows
// only the selected one.
using System;
using System.Windows.Forms;

namespace Kerido.Controls
{
    public class MultiPanePage : Panel
    {
    }

    public class MultiPaneControl : Control
    {
        private MultiPanePage selectedPage;

        public event EventHandler SelectedPageChanged;

        public MultiPanePage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (value == selectedPage)
                    return;
                selectedPage = value;
                foreach (Control page in Controls)
                    page.Visible = page == value;
                // A page that sits in another control is just shown there.
                if (value != null)
                {
                    value.Visible = true;
                    value.BringToFront();
                }
                if (SelectedPageChanged != null)
                    SelectedPageChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Fill;
            if (selectedPage == null && e.Control is MultiPanePage)
                SelectedPage = (MultiPanePage)e.Control;
            else
                e.Control.Visible = e.Control == selectedPage;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control == selectedPage)
                selectedPage = null;
        }
    }
}
