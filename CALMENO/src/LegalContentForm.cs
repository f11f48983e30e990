/*
 * Shows a confirm-or-cancel dialog; both buttons share one click handler, which sets DialogResult
 * and, on Proceed, turns off the engine's warning setting when the box is ticked.
 */
using JALNERO;
using System;
using System.Windows.Forms;
using PelbeRix;

namespace CALMENO {
    public partial class LegalContentForm : DefaultForm {
        public bool Checked;
        private Object mainForm;

        public LegalContentForm(object m) {
            InitializeComponent();
            mainForm = m;
        }

        private void Button_Click(object sender, EventArgs e) {
            Checked = checkBox2.Checked;

            // Branches on the button's displayed text, so changing the label text means changing
            // these cases.
            switch (((Label)sender).Text) {
                case "Proceed":
                    // Reads the private "engine" field of mainForm by reflection; this fails if
                    // mainForm lacks that field.
                    this.DialogResult = DialogResult.OK;
                    ((Engine)ReflectionEdit.GetFieldValue(mainForm, "engine")).settings.copyrightWarning = !this.checkBox2.Checked;
                    break;
                case "Cancel":
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
        }
    }
}
