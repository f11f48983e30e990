using JALNERO;
using System;
using System.Windows.Forms;

namespace CALMENO
{
    /// <summary>
    /// Tells that the Calibri font, which every window is drawn in, is missing. Ignore goes on
    /// without it; Exit ends the program.
    /// </summary>
    public partial class FontsExceptionForm : DefaultForm
    {
        public FontsExceptionForm()
        {
            InitializeComponent();
        }

        public static DialogResult Appear()
        {
            using (FontsExceptionForm form = new FontsExceptionForm())
            {
                return form.ShowDialog();
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            switch (((Label)sender).Text)
            {
                case "Ignore":
                    this.DialogResult = DialogResult.Ignore;
                    break;
                case "Exit":
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
        }
    }
}
