using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXTEVIK
{
    /// <summary>
    /// The Contact Us page: the program's web addresses, each opened in the browser on a click.
    /// </summary>
    public class ContactUsPageControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Label TextLabel;
        private System.Windows.Forms.Label WebsiteLabel;
        private System.Windows.Forms.Label FacebookLabel;
        private System.Windows.Forms.Label TwitterLabel;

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
            this.TextLabel = new System.Windows.Forms.Label();
            this.WebsiteLabel = new System.Windows.Forms.Label();
            this.FacebookLabel = new System.Windows.Forms.Label();
            this.TwitterLabel = new System.Windows.Forms.Label();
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
            this.TitleLabel.Text = "Contact Us";
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextLabel
            // 
            this.TextLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TextLabel.ForeColor = System.Drawing.Color.White;
            this.TextLabel.Location = new System.Drawing.Point(25, 65);
            this.TextLabel.Name = "TextLabel";
            this.TextLabel.Size = new System.Drawing.Size(550, 25);
            this.TextLabel.TabIndex = 2;
            this.TextLabel.Text = "Questions, ideas or problems with TVTrigger? Reach us at:";
            // 
            // WebsiteLabel
            // 
            this.WebsiteLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.WebsiteLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.WebsiteLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.WebsiteLabel.Location = new System.Drawing.Point(25, 100);
            this.WebsiteLabel.Name = "WebsiteLabel";
            this.WebsiteLabel.Size = new System.Drawing.Size(550, 25);
            this.WebsiteLabel.TabIndex = 3;
            this.WebsiteLabel.Text = "http://tvtrigger.example/";
            this.WebsiteLabel.Click += new System.EventHandler(this.LinkLabel_Click);
            // 
            // FacebookLabel
            // 
            this.FacebookLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FacebookLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FacebookLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.FacebookLabel.Location = new System.Drawing.Point(25, 130);
            this.FacebookLabel.Name = "FacebookLabel";
            this.FacebookLabel.Size = new System.Drawing.Size(550, 25);
            this.FacebookLabel.TabIndex = 4;
            this.FacebookLabel.Text = "http://www.facebook.com/example.app";
            this.FacebookLabel.Click += new System.EventHandler(this.LinkLabel_Click);
            // 
            // TwitterLabel
            // 
            this.TwitterLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TwitterLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TwitterLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.TwitterLabel.Location = new System.Drawing.Point(25, 160);
            this.TwitterLabel.Name = "TwitterLabel";
            this.TwitterLabel.Size = new System.Drawing.Size(550, 25);
            this.TwitterLabel.TabIndex = 5;
            this.TwitterLabel.Text = "http://twitter.com/#!/example_app";
            this.TwitterLabel.Click += new System.EventHandler(this.LinkLabel_Click);
            // 
            // ContactUsPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16.64F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.Controls.Add(this.TwitterLabel);
            this.Controls.Add(this.FacebookLabel);
            this.Controls.Add(this.WebsiteLabel);
            this.Controls.Add(this.TextLabel);
            this.Controls.Add(this.TitleLabel);
            this.Name = "ContactUsPageControl";
            this.Size = new System.Drawing.Size(600, 460);
            this.ResumeLayout(false);
        }

        public ContactUsPageControl()
        {
            this.InitializeComponent();
        }

        private void LinkLabel_Click(object sender, EventArgs e)
        {
            PelbeRix.ReflectionEdit.LoadMethod(this.FindForm(), "RunLink", new object[] { ((Label)sender).Text });
        }
    }
}
