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
            StatusLabel.Refresh();
        }
    }
}
