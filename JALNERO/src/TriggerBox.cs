/*
 * Shows a black, topmost modal message box with a caption, a text body and one of seven rows of
 * clickable labels that act as buttons. Each constructor fills the caption and text, selects the
 * multi-pane page holding the wanted button row, and plays a sound; the static Appear overloads
 * build one and show it modally, returning the chosen DialogResult. A label click maps its text to
 * a DialogResult, which ends the modal loop. Size handlers chain: the content label grows the
 * panel, the panel resizes the form and caption, and the pane recenters every button row.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Media;
namespace JALNERO
{
    public partial class TriggerBox : DefaultForm
    {
        /// <summary>
        /// Empty caption, OK row only, default beep.
        /// </summary>
        public TriggerBox(string text)
        {
            InitializeComponent();
            this.captionLabel.Text = "";
            this.contentLabel.Text = text;
            this.buttonsMultiPaneControl.SelectedPage = this.OKPage;
            SystemSounds.Beep.Play();
        }

        public TriggerBox(string text, string caption)
        {
            InitializeComponent();
            this.captionLabel.Text = caption;
            this.contentLabel.Text = text;
            this.buttonsMultiPaneControl.SelectedPage = this.OKPage;
            SystemSounds.Beep.Play();
        }

        /// <summary>
        /// Unlike the first two constructors, the button row comes from the caller through
        /// SetChosenPage.
        /// </summary>
        public TriggerBox(string text, string caption, TriggerBoxButtons buttons)
        {
            InitializeComponent();
            this.captionLabel.Text = caption;
            this.contentLabel.Text = text;
            this.SetChosenPage(buttons);
            SystemSounds.Beep.Play();
        }

        /// <summary>
        /// Plays the caller's sound in place of the default beep.
        /// </summary>
        public TriggerBox(string text, string caption, TriggerBoxButtons buttons, SystemSound sound)
        {
            InitializeComponent();
            this.captionLabel.Text = caption;
            this.contentLabel.Text = text;
            this.SetChosenPage(buttons);
            sound.Play();
        }

        /// <summary>
        /// Each overload blocks until a label click or a close sets the result, then returns it.
        /// </summary>
        public static DialogResult Appear(string text)
        {
            return new TriggerBox(text).ShowDialog();
        }
        public static DialogResult Appear(string text, string caption)
        {
            return new TriggerBox(text, caption).ShowDialog();
        }
        public static DialogResult Appear(string text, string caption, TriggerBoxButtons buttons)
        {
            return new TriggerBox(text, caption, buttons).ShowDialog();
        }
        public static DialogResult Appear(string text, string caption, TriggerBoxButtons buttons, SystemSound sound)
        {
            return new TriggerBox(text, caption, buttons, sound).ShowDialog();
        }

        /// <summary>
        /// A value outside these cases leaves the page unchanged, which right after
        /// InitializeComponent is the YesNoLater page set by the designer.
        /// </summary>
        public void SetChosenPage(TriggerBoxButtons buttons)
        {
            switch (buttons)
            {
                case TriggerBoxButtons.AbortRetryIgnore:
                    this.buttonsMultiPaneControl.SelectedPage = this.AbortRetryIgnorePage;
                    this.AbortRetryIgnore_AbortLabel.Select();
                    break;
                case TriggerBoxButtons.OK:
                    this.buttonsMultiPaneControl.SelectedPage = this.OKPage;
                    break;
                case TriggerBoxButtons.OKCancel:
                    this.buttonsMultiPaneControl.SelectedPage = this.OKCancelPage;
                    break;
                case TriggerBoxButtons.RetryCancel:
                    this.buttonsMultiPaneControl.SelectedPage = this.RetryCancelPage;
                    break;
                case TriggerBoxButtons.YesNo:
                    this.buttonsMultiPaneControl.SelectedPage = this.YesNoPage;
                    break;
                case TriggerBoxButtons.YesNoCancel:
                    this.buttonsMultiPaneControl.SelectedPage = this.YesNoCancelPage;
                    break;
                case TriggerBoxButtons.YesNoLater:
                    this.buttonsMultiPaneControl.SelectedPage = this.YesNoLaterPage;
                    break;
            }
        }

        private void contentNButtonsPanel_SizeChanged(object sender, EventArgs e)
        {
            // The panel's X offset is used as the margin on both sides and below. With the
            // designer's panel (150x78 at 25,50): width 150+2*25=200, height 78+50+25=153.
            this.Size = new Size(this.contentNButtonsPanel.Width + this.contentNButtonsPanel.Location.X * 2, this.contentNButtonsPanel.Height + this.contentNButtonsPanel.Location.Y + this.contentNButtonsPanel.Location.X);
            // 19 is the gap from the panel's left edge to the caption's left edge; 150-19=131
            // keeps the caption ending where the panel ends (44+131=175=25+150).
            this.captionLabel.Width = this.contentNButtonsPanel.Width - 19;
        }

        private void contentLabel_SizeChanged(object sender, EventArgs e)
        {
            // Grows the panel only, never shrinks it, so a shorter text later keeps the larger
            // size.
            if (this.contentLabel.Width > this.contentNButtonsPanel.Width)
            {
                this.contentNButtonsPanel.Width = this.contentLabel.Width;
            }
            // The label shares the panel with the 33-pixel docked button strip, so the room for
            // text is the panel height minus that strip; with the defaults 78-33=45 exactly fits
            // the label's 45-pixel minimum.
            if (this.contentLabel.Height > this.contentNButtonsPanel.Height - this.panel2.Height)
            {
                this.contentNButtonsPanel.Height = this.contentLabel.Height + this.panel2.Height;
            }
        }

        #region Labels
        /// <summary>
        /// Hover colour matches the caption colour.
        /// </summary>
        private void Button_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).ForeColor = Color.FromArgb(13, 139, 228);
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).ForeColor = Color.Silver;
        }

        /// <summary>
        /// The result is chosen by the label's visible text, so changing a label's Text changes or
        /// drops its result; text not listed leaves DialogResult untouched.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            switch (((Label)sender).Text)
            {
                case "OK":
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    break;
                case "Cancel":
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    break;
                case "Abort":
                    this.DialogResult = System.Windows.Forms.DialogResult.Abort;
                    break;
                case "Retry":
                    this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                    break;
                case "Ignore":
                    this.DialogResult = System.Windows.Forms.DialogResult.Ignore;
                    break;
                case "Yes":
                    this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                    break;
                case "No":
                    this.DialogResult = System.Windows.Forms.DialogResult.No;
                    break;
                // Later has no DialogResult of its own and reports Ignore.
                case "Later":
                    this.DialogResult = System.Windows.Forms.DialogResult.Ignore;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Recenters all seven rows, hidden pages included, so whichever page is shown later is
        /// already centred.
        /// </summary>
        private void buttonsMultiPaneControl_SizeChanged(object sender, EventArgs e)
        {
            this.CenterLocation(this.AbortRetryIgnorePanel);
            this.CenterLocation(this.OKPanel);
            this.CenterLocation(this.OKCancelPanel);
            this.CenterLocation(this.YesNoPanel);
            this.CenterLocation(this.YesNoCancelPanel);
            this.CenterLocation(this.RetryCancelPanel);
            this.CenterLocation(this.YesNoLaterPanel);
        }

        public void CenterLocation(Control control)
        {
            // Integer division per axis; for the OK row on a 150x33 page with a 32x18 panel:
            // x=75-16=59, y=16-9=7, the designer's own position.
            control.Location = new System.Drawing.Point(control.Parent.Width / 2 - control.Width / 2, control.Parent.Height / 2 - control.Height / 2);
        }
    }
}
