/*
 * Shows "#" and A to Z as clickable labels, keeps the last clicked one blue and the others white,
 * and passes each click on through Letter_Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALMENO
{
    public partial class AlphabetPanel : UserControl
    {
        public Label ActiveLabel;
        public event EventHandler Letter_Click;

        public AlphabetPanel()
        {
            this.InitializeComponent();

            // ActiveLabel starts on "#", so it is set before any click and Label_Click can reset
            // its colour without a null check.
            this.ActiveLabel = HashLabel;
            this.ActiveLabel.ForeColor = Color.FromArgb(13, 139, 228);
        }

        private void Label_Click(object sender, EventArgs e)
        {
            this.ActiveLabel.ForeColor = Color.White;
            this.ActiveLabel = (Label)sender;
            this.ActiveLabel.ForeColor = Color.FromArgb(13, 139, 228);

            // The clicked label is passed on as sender, so subscribers can read its Text.
            if (Letter_Click != null)
                Letter_Click(sender, e);
        }
    }
}
