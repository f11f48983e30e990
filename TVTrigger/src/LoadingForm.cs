namespace TVTrigger
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The modal overlay MainForm lays over itself while a page loads. The loader closes it with
    /// DialogResult.OK; Cancel closes it with Cancel, and the current page stays.
    /// </summary>
    public partial class LoadingForm : Form
    {
        public LoadingForm()
        {
            InitializeComponent();
            // A fast loader may close the form before ShowDialog: its Invoke needs the handle.
            CreateHandle();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            LoadingLabel.Text = LoadingLabel.Text.EndsWith("...") ? "Loading" : LoadingLabel.Text + ".";
        }

        private void CancelLabel_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
