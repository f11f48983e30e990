namespace CALMENO
{
    partial class AlphabetPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.HashLabel = new System.Windows.Forms.Label();
            this.ALabel = new System.Windows.Forms.Label();
            this.BLabel = new System.Windows.Forms.Label();
            this.CLabel = new System.Windows.Forms.Label();
            this.DLabel = new System.Windows.Forms.Label();
            this.ELabel = new System.Windows.Forms.Label();
            this.FLabel = new System.Windows.Forms.Label();
            this.GLabel = new System.Windows.Forms.Label();
            this.HLabel = new System.Windows.Forms.Label();
            this.ILabel = new System.Windows.Forms.Label();
            this.JLabel = new System.Windows.Forms.Label();
            this.KLabel = new System.Windows.Forms.Label();
            this.LLabel = new System.Windows.Forms.Label();
            this.MLabel = new System.Windows.Forms.Label();
            this.NLabel = new System.Windows.Forms.Label();
            this.OLabel = new System.Windows.Forms.Label();
            this.PLabel = new System.Windows.Forms.Label();
            this.QLabel = new System.Windows.Forms.Label();
            this.RLabel = new System.Windows.Forms.Label();
            this.SLabel = new System.Windows.Forms.Label();
            this.TLabel = new System.Windows.Forms.Label();
            this.ULabel = new System.Windows.Forms.Label();
            this.VLabel = new System.Windows.Forms.Label();
            this.WLabel = new System.Windows.Forms.Label();
            this.XLabel = new System.Windows.Forms.Label();
            this.YLabel = new System.Windows.Forms.Label();
            this.ZLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.HashLabel);
            this.flowLayoutPanel1.Controls.Add(this.ALabel);
            this.flowLayoutPanel1.Controls.Add(this.BLabel);
            this.flowLayoutPanel1.Controls.Add(this.CLabel);
            this.flowLayoutPanel1.Controls.Add(this.DLabel);
            this.flowLayoutPanel1.Controls.Add(this.ELabel);
            this.flowLayoutPanel1.Controls.Add(this.FLabel);
            this.flowLayoutPanel1.Controls.Add(this.GLabel);
            this.flowLayoutPanel1.Controls.Add(this.HLabel);
            this.flowLayoutPanel1.Controls.Add(this.ILabel);
            this.flowLayoutPanel1.Controls.Add(this.JLabel);
            this.flowLayoutPanel1.Controls.Add(this.KLabel);
            this.flowLayoutPanel1.Controls.Add(this.LLabel);
            this.flowLayoutPanel1.Controls.Add(this.MLabel);
            this.flowLayoutPanel1.Controls.Add(this.NLabel);
            this.flowLayoutPanel1.Controls.Add(this.OLabel);
            this.flowLayoutPanel1.Controls.Add(this.PLabel);
            this.flowLayoutPanel1.Controls.Add(this.QLabel);
            this.flowLayoutPanel1.Controls.Add(this.RLabel);
            this.flowLayoutPanel1.Controls.Add(this.SLabel);
            this.flowLayoutPanel1.Controls.Add(this.TLabel);
            this.flowLayoutPanel1.Controls.Add(this.ULabel);
            this.flowLayoutPanel1.Controls.Add(this.VLabel);
            this.flowLayoutPanel1.Controls.Add(this.WLabel);
            this.flowLayoutPanel1.Controls.Add(this.XLabel);
            this.flowLayoutPanel1.Controls.Add(this.YLabel);
            this.flowLayoutPanel1.Controls.Add(this.ZLabel);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(520, 15);
            this.flowLayoutPanel1.TabIndex = 49;
            // 
            // HashLabel
            // 
            this.HashLabel.AutoSize = true;
            this.HashLabel.BackColor = System.Drawing.Color.Transparent;
            this.HashLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HashLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.HashLabel.ForeColor = System.Drawing.Color.White;
            this.HashLabel.Location = new System.Drawing.Point(3, 0);
            this.HashLabel.Name = "HashLabel";
            this.HashLabel.Size = new System.Drawing.Size(12, 13);
            this.HashLabel.TabIndex = 44;
            this.HashLabel.Text = "#";
            this.HashLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // ALabel
            // 
            this.ALabel.AutoSize = true;
            this.ALabel.BackColor = System.Drawing.Color.Transparent;
            this.ALabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ALabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ALabel.ForeColor = System.Drawing.Color.White;
            this.ALabel.Location = new System.Drawing.Point(21, 0);
            this.ALabel.Name = "ALabel";
            this.ALabel.Size = new System.Drawing.Size(14, 13);
            this.ALabel.TabIndex = 17;
            this.ALabel.Text = "A";
            this.ALabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // BLabel
            // 
            this.BLabel.AutoSize = true;
            this.BLabel.BackColor = System.Drawing.Color.Transparent;
            this.BLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.BLabel.ForeColor = System.Drawing.Color.White;
            this.BLabel.Location = new System.Drawing.Point(41, 0);
            this.BLabel.Name = "BLabel";
            this.BLabel.Size = new System.Drawing.Size(13, 13);
            this.BLabel.TabIndex = 18;
            this.BLabel.Text = "B";
            this.BLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // CLabel
            // 
            this.CLabel.AutoSize = true;
            this.CLabel.BackColor = System.Drawing.Color.Transparent;
            this.CLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.CLabel.ForeColor = System.Drawing.Color.White;
            this.CLabel.Location = new System.Drawing.Point(60, 0);
            this.CLabel.Name = "CLabel";
            this.CLabel.Size = new System.Drawing.Size(13, 13);
            this.CLabel.TabIndex = 43;
            this.CLabel.Text = "C";
            this.CLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // DLabel
            // 
            this.DLabel.AutoSize = true;
            this.DLabel.BackColor = System.Drawing.Color.Transparent;
            this.DLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DLabel.ForeColor = System.Drawing.Color.White;
            this.DLabel.Location = new System.Drawing.Point(79, 0);
            this.DLabel.Name = "DLabel";
            this.DLabel.Size = new System.Drawing.Size(14, 13);
            this.DLabel.TabIndex = 19;
            this.DLabel.Text = "D";
            this.DLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // ELabel
            // 
            this.ELabel.AutoSize = true;
            this.ELabel.BackColor = System.Drawing.Color.Transparent;
            this.ELabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ELabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ELabel.ForeColor = System.Drawing.Color.White;
            this.ELabel.Location = new System.Drawing.Point(99, 0);
            this.ELabel.Name = "ELabel";
            this.ELabel.Size = new System.Drawing.Size(12, 13);
            this.ELabel.TabIndex = 20;
            this.ELabel.Text = "E";
            this.ELabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // FLabel
            // 
            this.FLabel.AutoSize = true;
            this.FLabel.BackColor = System.Drawing.Color.Transparent;
            this.FLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FLabel.ForeColor = System.Drawing.Color.White;
            this.FLabel.Location = new System.Drawing.Point(117, 0);
            this.FLabel.Name = "FLabel";
            this.FLabel.Size = new System.Drawing.Size(12, 13);
            this.FLabel.TabIndex = 21;
            this.FLabel.Text = "F";
            this.FLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // GLabel
            // 
            this.GLabel.AutoSize = true;
            this.GLabel.BackColor = System.Drawing.Color.Transparent;
            this.GLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.GLabel.ForeColor = System.Drawing.Color.White;
            this.GLabel.Location = new System.Drawing.Point(135, 0);
            this.GLabel.Name = "GLabel";
            this.GLabel.Size = new System.Drawing.Size(14, 13);
            this.GLabel.TabIndex = 22;
            this.GLabel.Text = "G";
            this.GLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // HLabel
            // 
            this.HLabel.AutoSize = true;
            this.HLabel.BackColor = System.Drawing.Color.Transparent;
            this.HLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.HLabel.ForeColor = System.Drawing.Color.White;
            this.HLabel.Location = new System.Drawing.Point(155, 0);
            this.HLabel.Name = "HLabel";
            this.HLabel.Size = new System.Drawing.Size(14, 13);
            this.HLabel.TabIndex = 23;
            this.HLabel.Text = "H";
            this.HLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // ILabel
            // 
            this.ILabel.AutoSize = true;
            this.ILabel.BackColor = System.Drawing.Color.Transparent;
            this.ILabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ILabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ILabel.ForeColor = System.Drawing.Color.White;
            this.ILabel.Location = new System.Drawing.Point(175, 0);
            this.ILabel.Name = "ILabel";
            this.ILabel.Size = new System.Drawing.Size(10, 13);
            this.ILabel.TabIndex = 24;
            this.ILabel.Text = "I";
            this.ILabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // JLabel
            // 
            this.JLabel.AutoSize = true;
            this.JLabel.BackColor = System.Drawing.Color.Transparent;
            this.JLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.JLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.JLabel.ForeColor = System.Drawing.Color.White;
            this.JLabel.Location = new System.Drawing.Point(191, 0);
            this.JLabel.Name = "JLabel";
            this.JLabel.Size = new System.Drawing.Size(11, 13);
            this.JLabel.TabIndex = 25;
            this.JLabel.Text = "J";
            this.JLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // KLabel
            // 
            this.KLabel.AutoSize = true;
            this.KLabel.BackColor = System.Drawing.Color.Transparent;
            this.KLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.KLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.KLabel.ForeColor = System.Drawing.Color.White;
            this.KLabel.Location = new System.Drawing.Point(208, 0);
            this.KLabel.Name = "KLabel";
            this.KLabel.Size = new System.Drawing.Size(13, 13);
            this.KLabel.TabIndex = 26;
            this.KLabel.Text = "K";
            this.KLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // LLabel
            // 
            this.LLabel.AutoSize = true;
            this.LLabel.BackColor = System.Drawing.Color.Transparent;
            this.LLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.LLabel.ForeColor = System.Drawing.Color.White;
            this.LLabel.Location = new System.Drawing.Point(227, 0);
            this.LLabel.Name = "LLabel";
            this.LLabel.Size = new System.Drawing.Size(12, 13);
            this.LLabel.TabIndex = 27;
            this.LLabel.Text = "L";
            this.LLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // MLabel
            // 
            this.MLabel.AutoSize = true;
            this.MLabel.BackColor = System.Drawing.Color.Transparent;
            this.MLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.MLabel.ForeColor = System.Drawing.Color.White;
            this.MLabel.Location = new System.Drawing.Point(245, 0);
            this.MLabel.Name = "MLabel";
            this.MLabel.Size = new System.Drawing.Size(17, 13);
            this.MLabel.TabIndex = 28;
            this.MLabel.Text = "M";
            this.MLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // NLabel
            // 
            this.NLabel.AutoSize = true;
            this.NLabel.BackColor = System.Drawing.Color.Transparent;
            this.NLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NLabel.ForeColor = System.Drawing.Color.White;
            this.NLabel.Location = new System.Drawing.Point(268, 0);
            this.NLabel.Name = "NLabel";
            this.NLabel.Size = new System.Drawing.Size(14, 13);
            this.NLabel.TabIndex = 29;
            this.NLabel.Text = "N";
            this.NLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // OLabel
            // 
            this.OLabel.AutoSize = true;
            this.OLabel.BackColor = System.Drawing.Color.Transparent;
            this.OLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.OLabel.ForeColor = System.Drawing.Color.White;
            this.OLabel.Location = new System.Drawing.Point(288, 0);
            this.OLabel.Name = "OLabel";
            this.OLabel.Size = new System.Drawing.Size(14, 13);
            this.OLabel.TabIndex = 30;
            this.OLabel.Text = "O";
            this.OLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // PLabel
            // 
            this.PLabel.AutoSize = true;
            this.PLabel.BackColor = System.Drawing.Color.Transparent;
            this.PLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.PLabel.ForeColor = System.Drawing.Color.White;
            this.PLabel.Location = new System.Drawing.Point(308, 0);
            this.PLabel.Name = "PLabel";
            this.PLabel.Size = new System.Drawing.Size(13, 13);
            this.PLabel.TabIndex = 31;
            this.PLabel.Text = "P";
            this.PLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // QLabel
            // 
            this.QLabel.AutoSize = true;
            this.QLabel.BackColor = System.Drawing.Color.Transparent;
            this.QLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.QLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.QLabel.ForeColor = System.Drawing.Color.White;
            this.QLabel.Location = new System.Drawing.Point(327, 0);
            this.QLabel.Name = "QLabel";
            this.QLabel.Size = new System.Drawing.Size(15, 13);
            this.QLabel.TabIndex = 32;
            this.QLabel.Text = "Q";
            this.QLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // RLabel
            // 
            this.RLabel.AutoSize = true;
            this.RLabel.BackColor = System.Drawing.Color.Transparent;
            this.RLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RLabel.ForeColor = System.Drawing.Color.White;
            this.RLabel.Location = new System.Drawing.Point(348, 0);
            this.RLabel.Name = "RLabel";
            this.RLabel.Size = new System.Drawing.Size(13, 13);
            this.RLabel.TabIndex = 33;
            this.RLabel.Text = "R";
            this.RLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // SLabel
            // 
            this.SLabel.AutoSize = true;
            this.SLabel.BackColor = System.Drawing.Color.Transparent;
            this.SLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SLabel.ForeColor = System.Drawing.Color.White;
            this.SLabel.Location = new System.Drawing.Point(367, 0);
            this.SLabel.Name = "SLabel";
            this.SLabel.Size = new System.Drawing.Size(12, 13);
            this.SLabel.TabIndex = 34;
            this.SLabel.Text = "S";
            this.SLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // TLabel
            // 
            this.TLabel.AutoSize = true;
            this.TLabel.BackColor = System.Drawing.Color.Transparent;
            this.TLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TLabel.ForeColor = System.Drawing.Color.White;
            this.TLabel.Location = new System.Drawing.Point(385, 0);
            this.TLabel.Name = "TLabel";
            this.TLabel.Size = new System.Drawing.Size(12, 13);
            this.TLabel.TabIndex = 35;
            this.TLabel.Text = "T";
            this.TLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // ULabel
            // 
            this.ULabel.AutoSize = true;
            this.ULabel.BackColor = System.Drawing.Color.Transparent;
            this.ULabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ULabel.ForeColor = System.Drawing.Color.White;
            this.ULabel.Location = new System.Drawing.Point(403, 0);
            this.ULabel.Name = "ULabel";
            this.ULabel.Size = new System.Drawing.Size(14, 13);
            this.ULabel.TabIndex = 36;
            this.ULabel.Text = "U";
            this.ULabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // VLabel
            // 
            this.VLabel.AutoSize = true;
            this.VLabel.BackColor = System.Drawing.Color.Transparent;
            this.VLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.VLabel.ForeColor = System.Drawing.Color.White;
            this.VLabel.Location = new System.Drawing.Point(423, 0);
            this.VLabel.Name = "VLabel";
            this.VLabel.Size = new System.Drawing.Size(14, 13);
            this.VLabel.TabIndex = 37;
            this.VLabel.Text = "V";
            this.VLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // WLabel
            // 
            this.WLabel.AutoSize = true;
            this.WLabel.BackColor = System.Drawing.Color.Transparent;
            this.WLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.WLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.WLabel.ForeColor = System.Drawing.Color.White;
            this.WLabel.Location = new System.Drawing.Point(443, 0);
            this.WLabel.Name = "WLabel";
            this.WLabel.Size = new System.Drawing.Size(17, 13);
            this.WLabel.TabIndex = 38;
            this.WLabel.Text = "W";
            this.WLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // XLabel
            // 
            this.XLabel.AutoSize = true;
            this.XLabel.BackColor = System.Drawing.Color.Transparent;
            this.XLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.XLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.XLabel.ForeColor = System.Drawing.Color.White;
            this.XLabel.Location = new System.Drawing.Point(466, 0);
            this.XLabel.Name = "XLabel";
            this.XLabel.Size = new System.Drawing.Size(13, 13);
            this.XLabel.TabIndex = 39;
            this.XLabel.Text = "X";
            this.XLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // YLabel
            // 
            this.YLabel.AutoSize = true;
            this.YLabel.BackColor = System.Drawing.Color.Transparent;
            this.YLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.YLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.YLabel.ForeColor = System.Drawing.Color.White;
            this.YLabel.Location = new System.Drawing.Point(485, 0);
            this.YLabel.Name = "YLabel";
            this.YLabel.Size = new System.Drawing.Size(13, 13);
            this.YLabel.TabIndex = 40;
            this.YLabel.Text = "Y";
            this.YLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // ZLabel
            // 
            this.ZLabel.AutoSize = true;
            this.ZLabel.BackColor = System.Drawing.Color.Transparent;
            this.ZLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ZLabel.ForeColor = System.Drawing.Color.White;
            this.ZLabel.Location = new System.Drawing.Point(504, 0);
            this.ZLabel.Name = "ZLabel";
            this.ZLabel.Size = new System.Drawing.Size(12, 13);
            this.ZLabel.TabIndex = 41;
            this.ZLabel.Text = "Z";
            this.ZLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // AlphabetPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16.64F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "AlphabetPanel";
            this.Size = new System.Drawing.Size(528, 18);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label HashLabel;
        private System.Windows.Forms.Label ALabel;
        private System.Windows.Forms.Label BLabel;
        private System.Windows.Forms.Label CLabel;
        private System.Windows.Forms.Label DLabel;
        private System.Windows.Forms.Label ELabel;
        private System.Windows.Forms.Label FLabel;
        private System.Windows.Forms.Label GLabel;
        private System.Windows.Forms.Label HLabel;
        private System.Windows.Forms.Label ILabel;
        private System.Windows.Forms.Label JLabel;
        private System.Windows.Forms.Label KLabel;
        private System.Windows.Forms.Label LLabel;
        private System.Windows.Forms.Label MLabel;
        private System.Windows.Forms.Label NLabel;
        private System.Windows.Forms.Label OLabel;
        private System.Windows.Forms.Label PLabel;
        private System.Windows.Forms.Label QLabel;
        private System.Windows.Forms.Label RLabel;
        private System.Windows.Forms.Label SLabel;
        private System.Windows.Forms.Label TLabel;
        private System.Windows.Forms.Label ULabel;
        private System.Windows.Forms.Label VLabel;
        private System.Windows.Forms.Label WLabel;
        private System.Windows.Forms.Label XLabel;
        private System.Windows.Forms.Label YLabel;
        private System.Windows.Forms.Label ZLabel;

    }
}
