namespace CALMENO
{
    partial class FontsExceptionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.captionLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.triggerLabel1 = new CALMENO.TriggerLabel();
            this.triggerLabel2 = new CALMENO.TriggerLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Image = global::CALMENO.Properties.Resources.tv_15x18;
            this.pictureBox1.Location = new System.Drawing.Point(27, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 18);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // captionLabel
            // 
            this.captionLabel.AutoEllipsis = true;
            this.captionLabel.BackColor = System.Drawing.Color.Black;
            this.captionLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.captionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.captionLabel.Location = new System.Drawing.Point(44, 26);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(305, 23);
            this.captionLabel.TabIndex = 23;
            this.captionLabel.Text = "Missing Font";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Black;
            this.label5.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(27, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(320, 80);
            this.label5.TabIndex = 18;
            this.label5.Text = "The Calibri font is not installed on this computer. TVTrigger draws all its text i" +
    "n Calibri, so without it some text may not fit. Install Calibri and start TVTrig" +
    "ger again, or choose Ignore to go on.";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // triggerLabel1
            // 
            this.triggerLabel1.BackColor = System.Drawing.Color.Silver;
            this.triggerLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel1.CurveDirection = CALMENO.Curve.Both;
            this.triggerLabel1.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.triggerLabel1.Location = new System.Drawing.Point(27, 150);
            this.triggerLabel1.Name = "triggerLabel1";
            this.triggerLabel1.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel1.TabIndex = 29;
            this.triggerLabel1.Text = "Ignore";
            this.triggerLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.triggerLabel1.Click += new System.EventHandler(this.Button_Click);
            // 
            // triggerLabel2
            // 
            this.triggerLabel2.BackColor = System.Drawing.Color.Silver;
            this.triggerLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel2.CurveDirection = CALMENO.Curve.Both;
            this.triggerLabel2.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.triggerLabel2.Location = new System.Drawing.Point(257, 150);
            this.triggerLabel2.Name = "triggerLabel2";
            this.triggerLabel2.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel2.TabIndex = 30;
            this.triggerLabel2.Text = "Exit";
            this.triggerLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.triggerLabel2.Click += new System.EventHandler(this.Button_Click);
            // 
            // FontsExceptionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(374, 195);
            this.Controls.Add(this.triggerLabel2);
            this.Controls.Add(this.triggerLabel1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.captionLabel);
            this.Name = "FontsExceptionForm";
            this.Text = "Missing Font";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.captionLabel, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.triggerLabel1, 0);
            this.Controls.SetChildIndex(this.triggerLabel2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label captionLabel;
        private System.Windows.Forms.Label label5;
        private TriggerLabel triggerLabel1;
        private TriggerLabel triggerLabel2;
    }
}
