namespace HFSPC
{
    partial class FeaturedShowsInnerControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.AiredLabel = new System.Windows.Forms.Label();
            this.NetworkLabel = new System.Windows.Forms.Label();
            this.GenreLabel = new System.Windows.Forms.Label();
            this.FavButt = new System.Windows.Forms.Label();
            this.InfoButt = new System.Windows.Forms.Label();
            this.DescriptionLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(20, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(250, 290);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // TitleLabel
            // 
            this.TitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TitleLabel.AutoEllipsis = true;
            this.TitleLabel.Font = new System.Drawing.Font("Calibri", 21.44F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.TitleLabel.Location = new System.Drawing.Point(285, 15);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(405, 35);
            this.TitleLabel.TabIndex = 1;
            // 
            // AiredLabel
            // 
            this.AiredLabel.AutoEllipsis = true;
            this.AiredLabel.Font = new System.Drawing.Font("Calibri", 12.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.AiredLabel.ForeColor = System.Drawing.Color.Silver;
            this.AiredLabel.Location = new System.Drawing.Point(285, 55);
            this.AiredLabel.Name = "AiredLabel";
            this.AiredLabel.Size = new System.Drawing.Size(405, 20);
            this.AiredLabel.TabIndex = 2;
            // 
            // NetworkLabel
            // 
            this.NetworkLabel.AutoEllipsis = true;
            this.NetworkLabel.Font = new System.Drawing.Font("Calibri", 12.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NetworkLabel.ForeColor = System.Drawing.Color.Silver;
            this.NetworkLabel.Location = new System.Drawing.Point(285, 75);
            this.NetworkLabel.Name = "NetworkLabel";
            this.NetworkLabel.Size = new System.Drawing.Size(405, 20);
            this.NetworkLabel.TabIndex = 3;
            // 
            // GenreLabel
            // 
            this.GenreLabel.AutoEllipsis = true;
            this.GenreLabel.Font = new System.Drawing.Font("Calibri", 12.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.GenreLabel.ForeColor = System.Drawing.Color.Silver;
            this.GenreLabel.Location = new System.Drawing.Point(285, 95);
            this.GenreLabel.Name = "GenreLabel";
            this.GenreLabel.Size = new System.Drawing.Size(405, 20);
            this.GenreLabel.TabIndex = 4;
            // 
            // FavButt
            // 
            this.FavButt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FavButt.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FavButt.ForeColor = System.Drawing.Color.White;
            this.FavButt.Location = new System.Drawing.Point(285, 122);
            this.FavButt.Name = "FavButt";
            this.FavButt.Size = new System.Drawing.Size(210, 25);
            this.FavButt.TabIndex = 5;
            this.FavButt.Text = "Add to Favorites";
            this.FavButt.Click += new System.EventHandler(this.FavButt_Click);
            // 
            // InfoButt
            // 
            this.InfoButt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.InfoButt.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.InfoButt.ForeColor = System.Drawing.Color.White;
            this.InfoButt.Location = new System.Drawing.Point(505, 122);
            this.InfoButt.Name = "InfoButt";
            this.InfoButt.Size = new System.Drawing.Size(100, 25);
            this.InfoButt.TabIndex = 6;
            this.InfoButt.Text = "More Info";
            this.InfoButt.Click += new System.EventHandler(this.InfoButt_Click);
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DescriptionLabel.AutoEllipsis = true;
            this.DescriptionLabel.Font = new System.Drawing.Font("Calibri", 12.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DescriptionLabel.ForeColor = System.Drawing.Color.White;
            this.DescriptionLabel.Location = new System.Drawing.Point(285, 155);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Size = new System.Drawing.Size(405, 120);
            this.DescriptionLabel.TabIndex = 7;
            // 
            // FeaturedShowsInnerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16.64F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.DescriptionLabel);
            this.Controls.Add(this.InfoButt);
            this.Controls.Add(this.FavButt);
            this.Controls.Add(this.GenreLabel);
            this.Controls.Add(this.NetworkLabel);
            this.Controls.Add(this.AiredLabel);
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FeaturedShowsInnerControl";
            this.Size = new System.Drawing.Size(706, 320);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        public System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Label AiredLabel;
        private System.Windows.Forms.Label NetworkLabel;
        private System.Windows.Forms.Label GenreLabel;
        private System.Windows.Forms.Label FavButt;
        private System.Windows.Forms.Label InfoButt;
        private System.Windows.Forms.Label DescriptionLabel;
    }
}
