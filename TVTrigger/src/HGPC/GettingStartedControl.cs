using System;
using System.Windows.Forms;
using PelbeRix;

namespace HGPC
{
    /// <summary>
    /// The home page's first tab: how to use TVTrigger, and whether it opens at start.
    /// </summary>
    public partial class GettingStartedControl : UserControl
    {
        Engine engine;

        public GettingStartedControl()
        {
            InitializeComponent();
        }

        public void SetMainForm(object mainForm)
        {
            engine = (Engine)ReflectionEdit.GetFieldValue(mainForm, "engine");
            ShowAtStartCheckBox.Checked = engine.settings.gettingStarted;
        }

        private void ShowAtStartCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (engine != null)
            {
                engine.settings.gettingStarted = ShowAtStartCheckBox.Checked;
            }
        }
    }
}
