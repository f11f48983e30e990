using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALNERO;
using CALMENO;
using PelbeRix;
namespace IXVIVAN
{
    /// <summary>
    /// Shown on the first run while the favourites page refreshes every favourite: each OnProgress
    /// of the page moves it one show on, and it closes when the refresh pass ends.
    /// </summary>
    public class ShowsFixForm : DefaultForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label StatusLabel;
        private CALMENO.TVTriggerProgressBar tvTriggerProgressBar1;
        private List<string> showNames;
        private int updatedCount = 0;
        private bool closed = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.tvTriggerProgressBar1 = new CALMENO.TVTriggerProgressBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(15, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(370, 35);
            this.label1.TabIndex = 1;
            this.label1.Text = "TVTrigger is updating the information of your favorite shows, please wait...";
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoEllipsis = true;
            this.StatusLabel.BackColor = System.Drawing.Color.Transparent;
            this.StatusLabel.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.StatusLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.StatusLabel.Location = new System.Drawing.Point(15, 85);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(370, 20);
            this.StatusLabel.TabIndex = 2;
            // 
            // tvTriggerProgressBar1
            // 
            this.tvTriggerProgressBar1.Location = new System.Drawing.Point(15, 110);
            this.tvTriggerProgressBar1.Name = "tvTriggerProgressBar1";
            this.tvTriggerProgressBar1.Size = new System.Drawing.Size(370, 23);
            this.tvTriggerProgressBar1.TabIndex = 3;
            // 
            // ShowsFixForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(189)))));
            this.ClientSize = new System.Drawing.Size(400, 150);
            this.Controls.Add(this.tvTriggerProgressBar1);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.label1);
            this.Name = "ShowsFixForm";
            this.ShowIcon = false;
            this.Text = "Updating Favorites";
            this.WithLogo = true;
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.StatusLabel, 0);
            this.Controls.SetChildIndex(this.tvTriggerProgressBar1, 0);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// showNames are the favourites in the order the page refreshes them.
        /// </summary>
        public ShowsFixForm(FavoriteshowsPage page, List<string> showNames)
        {
            InitializeComponent();
            this.showNames = showNames;
            StatusLabel.Text = "Updated 0 of " + showNames.Count + " shows";
            page.OnProgress += new EventHandler(page_OnProgress);
            this.FormClosed += new FormClosedEventHandler(ShowsFixForm_FormClosed);
        }

        /// <summary>
        /// Raised on the page's update worker after each refreshed show. The form stays subscribed
        /// after it closes, because the page raises OnProgress without checking for listeners.
        /// </summary>
        private void page_OnProgress(object sender, EventArgs e)
        {
            if (closed)
                return;
            updatedCount++;
            InvokeResources.ChangeControlText(StatusLabel, "Updated " + updatedCount + " of " + showNames.Count + " shows: " + showNames[updatedCount - 1]);
            tvTriggerProgressBar1.Value = updatedCount * 100 / showNames.Count;
            if (updatedCount == showNames.Count)
                Invoke(new MethodInvoker(Close));
        }

        private void ShowsFixForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            closed = true;
        }
    }
}
