namespace TVTrigger
{
    using System.Windows.Forms;

    /// <summary>
    /// Shown modally while the engine loads; MainForm moves the bar on and closes it through
    /// FadeForm once the main window is ready.
    /// </summary>
    public partial class SplashScreen : Form
    {
        public SplashScreen()
        {
            InitializeComponent();
        }

        public void SetText(string text)
        {
            StatusLabel.Text = text;
            RefreshWithParts(this);
        }

        /// <summary>
        /// Mono paints at once only the window that is refreshed, its children from the message
        /// loop, so the label and each part of the bar are refreshed one by one.
        /// </summary>
        static void RefreshWithParts(Control control)
        {
            control.Refresh();
            foreach (Control part in control.Controls)
                RefreshWithParts(part);
        }
    }
}
