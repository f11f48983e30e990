namespace TVTrigger
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using PelbeRix;

    /// <summary>
    /// Lists the new shows the data updater is adding and moves on with each OnProgress. Cancel
    /// asks the updater's worker to stop; the updater answers with CloseUpdaterForm.
    /// </summary>
    public partial class DataUpdaterForm : Form
    {
        private DataUpdater updater;
        private int added;

        public DataUpdaterForm(DataUpdater updater, List<string> showNames)
        {
            InitializeComponent();

            this.updater = updater;
            foreach (string name in showNames)
                ShowsListBox.Items.Add(name);
            TitleLabel.Text = "Adding " + showNames.Count + " new TV shows...";

            updater.OnProgress += new EventHandler(updater_OnProgress);
            updater.CloseUpdaterForm += new EventHandler(updater_CloseUpdaterForm);
        }

        void updater_OnProgress(object sender, EventArgs e)
        {
            this.Invoke(new NotifierAppear(ShowProgress));
        }

        void updater_CloseUpdaterForm(object sender, EventArgs e)
        {
            this.Invoke(new NotifierAppear(this.Close));
        }

        private void ShowProgress()
        {
            added++;
            tvTriggerProgressBar1.Value = added * 100 / ShowsListBox.Items.Count;
            if (added < ShowsListBox.Items.Count)
                ShowsListBox.SelectedIndex = added;
            else
                this.Close();
        }

        private void CancelLabel_Click(object sender, EventArgs e)
        {
            CancelLabel.Enabled = false;
            ((BackgroundWorker)ReflectionEdit.GetFieldValue(ReflectionEdit.GetFieldValue(updater, "mainForm"), "dataUpdateBackgroundWorker")).CancelAsync();
        }

        private void DataUpdaterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            updater.OnProgress -= new EventHandler(updater_OnProgress);
            updater.CloseUpdaterForm -= new EventHandler(updater_CloseUpdaterForm);
        }
    }
}
