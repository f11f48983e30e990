using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PelbeRix;

namespace HEvPC
{
    /// <summary>
    /// The series the data updater found in the last 30 days (HomePage/NewShows.tvt).
    /// </summary>
    public partial class EventsNewSeriesControl : UserControl
    {
        object mainForm;
        Engine engine;

        public EventsNewSeriesControl()
        {
            InitializeComponent();
        }

        public void SetMainForm(object mainform)
        {
            mainForm = mainform;
            engine = (Engine)ReflectionEdit.GetFieldValue(mainForm, "engine");
            UpdateNewShows();
        }

        /// <summary>
        /// Also called on the main form's data updater thread once it has saved the new list.
        /// </summary>
        public void UpdateNewShows()
        {
            if (NewShowsListView.InvokeRequired)
            {
                NewShowsListView.Invoke(new MethodInvoker(UpdateNewShows));
                return;
            }

            List<NewShow> newShows = SaveLoad.LoadNewShowsNames(engine.dataPath);

            NewShowsListView.Items.Clear();
            for (int i = 0; i < newShows.Count; i++)
            {
                NewShowsListView.Items.Add(new ListViewItem(new string[] { newShows[i].Name, newShows[i].DateAdded.ToShortDateString() }));
            }
        }

        private void NewShowsListView_ItemActivate(object sender, EventArgs e)
        {
            Show show = engine.GetShowByName(NewShowsListView.SelectedItems[0].Text);

            if (show.Name != "")
            {
                ReflectionEdit.SetFieldValue(mainForm, "ShowClass", show);
                ReflectionEdit.LoadMethod(mainForm, "GoToPage", new object[] { "TV Show Info" });
            }
        }
    }
}
