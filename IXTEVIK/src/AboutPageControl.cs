using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXTEVIK
{
    /// <summary>
    /// The About page: the program's name, version and what it does.
    /// </summary>
    public class AboutPageControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label VersionLabel;
        private System.Windows.Forms.Label DescriptionLabel;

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
            this.TitleLabel = new System.Windows.Forms.Label();
            this.NameLabel = new System.Windows.Forms.Label();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.DescriptionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleLabel.Font = new System.Drawing.Font("Calibri", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.TitleLabel.Location = new System.Drawing.Point(0, 0);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.TitleLabel.Size = new System.Drawing.Size(600, 53);
            this.TitleLabel.TabIndex = 1;
            this.TitleLabel.Text = "About";
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NameLabel
            // 
            this.NameLabel.Font = new System.Drawing.Font("Calibri", 21.44F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NameLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.NameLabel.Location = new System.Drawing.Point(25, 65);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(550, 30);
            this.NameLabel.TabIndex = 2;
            this.NameLabel.Text = "TVTrigger";
            // 
            // VersionLabel
            // 
            this.VersionLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.VersionLabel.ForeColor = System.Drawing.Color.Silver;
            this.VersionLabel.Location = new System.Drawing.Point(25, 100);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(550, 25);
            this.VersionLabel.TabIndex = 3;
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DescriptionLabel.ForeColor = System.Drawing.Color.White;
            this.DescriptionLabel.Location = new System.Drawing.Point(25, 140);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Size = new System.Drawing.Size(550, 80);
            this.DescriptionLabel.TabIndex = 4;
            this.DescriptionLabel.Text = "TVTrigger keeps track of your favorite TV shows: it browses shows, lists the day's episodes, tells you when new episodes air and finds and downloads them for you.";
            // 
            // AboutPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16.64F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.Controls.Add(this.DescriptionLabel);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.TitleLabel);
            this.Name = "AboutPageControl";
            this.Size = new System.Drawing.Size(600, 460);
            this.ResumeLayout(false);
        }

        public AboutPageControl()
        {
            this.InitializeComponent();

            this.VersionLabel.Text = "Version " + Application.ProductVersion;
        }
    }
}
