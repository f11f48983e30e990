/*
 * Shows a progress bar as a filler panel inside a bordered container panel that fills the control.
 * Setting Value stores a percentage and resizes the filler to that share of the container's width.
 */
namespace CALMENO
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using PelbeRix;

    public class TVTriggerProgressBar : UserControl
    {
        private IContainer components;
        private Panel ProgContainer;
        private Panel ProgressBarFiller;
        private int progressValue;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ProgContainer = new System.Windows.Forms.Panel();
            ProgressBarFiller = new System.Windows.Forms.Panel();
            ProgContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProgContainer
            // 
            ProgContainer.BackgroundImage = global::CALMENO.Properties.Resources.bgprogbarbg;
            ProgContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ProgContainer.Controls.Add(ProgressBarFiller);
            ProgContainer.Cursor = System.Windows.Forms.Cursors.Default;
            ProgContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            ProgContainer.Location = new System.Drawing.Point(0, 0);
            ProgContainer.Margin = new System.Windows.Forms.Padding(0);
            ProgContainer.Name = "ProgContainer";
            ProgContainer.Size = new System.Drawing.Size(100, 23);
            ProgContainer.TabIndex = 0;
            // 
            // ProgressBarFiller
            // 
            ProgressBarFiller.BackColor = System.Drawing.SystemColors.ActiveCaption;
            ProgressBarFiller.BackgroundImage = global::CALMENO.Properties.Resources.pgbar3;
            ProgressBarFiller.Location = new System.Drawing.Point(0, 0);
            ProgressBarFiller.Name = "ProgressBarFiller";
            ProgressBarFiller.Size = new System.Drawing.Size(0, 31);
            ProgressBarFiller.TabIndex = 0;
            // 
            // TVTriggerProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16.64F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(ProgContainer);
            this.DoubleBuffered = true;
            this.Name = "TVTriggerProgressBar";
            this.Size = new System.Drawing.Size(100, 23);
            ProgContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public TVTriggerProgressBar()
        {
            InitializeComponent();
        }

        public int Value
        {
            get
            {
                return this.progressValue;
            }
            set
            {
                // Stored first because SetProgressBarValue reads the field.
                this.progressValue = value;
                this.SetProgressBarValue();
            }
        }

        /// <summary>
        /// Width is Value/100 times the container's current width, rounded by Convert.ToInt32. For
        /// example, Value 40 with width 100 gives 40.
        /// </summary>
        public void SetProgressBarValue()
        {
            InvokeResources.SetControlWidth(this.ProgressBarFiller, Convert.ToInt32((double)((((double)this.progressValue) / 100.0) * this.ProgContainer.Width)));
        } 
    }
}
