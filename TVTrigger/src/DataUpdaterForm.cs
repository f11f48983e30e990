namespace TVTrigger
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using PelbeRix;

    /// <summary>
    /// Lists the new shows the data updater is adding. Its timer shows the OnProgress count, and
    /// a full bar once every show is counted or the updater's worker has ended, then closes it;
    /// so a progress raised before this dialog subscribed cannot keep it open. Cancel asks the
    /// updater's worker to stop; the updater answers with CloseUpdaterForm.
    /// </summary>
    public partial class DataUpdaterForm : Form
    {
        private DataUpdater updater;
        private BackgroundWorker worker;
        private int added;

        public DataUpdaterForm(DataUpdater updater, List<string> showNames)
        {
            InitializeComponent();

            this.updater = updater;
            worker = (BackgroundWorker)ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(updater, "mainForm"), "dataUpdateBackgroundWorker");
            foreach (string name in showNames)
                ShowsListBox.Items.Add(name);
            TitleLabel.Text = "Adding " + showNames.Count + " new TV shows...";

            updater.OnProgress += new EventHandler(updater_OnProgress);
            updater.CloseUpdaterForm += new EventHandler(updater_CloseUpdaterForm);
        }

        void updater_OnProgress(object sender, EventArgs e)
        {
            added++;
        }

        void updater_CloseUpdaterForm(object sender, EventArgs e)
        {
            this.Invoke(new NotifierAppear(this.Close));
        }

        /// <summary>
        /// A full bar is shown for one tick before the dialog closes.
        /// </summary>
        private void ProgressTimer_Tick(object sender, EventArgs e)
        {
            if (tvTriggerProgressBar1.Value == 100)
                this.Close();
            else
                tvTriggerProgressBar1.Value = worker.IsBusy ? added * 100 / ShowsListBox.Items.Count : 100;

            if (added < ShowsListBox.Items.Count)
                ShowsListBox.SelectedIndex = added;
        }

        private void CancelLabel_Click(object sender, EventArgs e)
        {
            CancelLabel.Enabled = false;
            worker.CancelAsync();
        }

        private void DataUpdaterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ProgressTimer.Stop();
            updater.OnProgress -= new EventHandler(updater_OnProgress);
            updater.CloseUpdaterForm -= new EventHandler(updater_CloseUpdaterForm);
        }
    }
}
