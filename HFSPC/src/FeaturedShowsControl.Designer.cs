namespace HFSPC
{
    partial class FeaturedShowsControl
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
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.featuredShowsInnerControl2 = new HFSPC.FeaturedShowsInnerControl();
            this.featuredShowsInnerControl1 = new HFSPC.FeaturedShowsInnerControl();
            this.prevButt = new System.Windows.Forms.Label();
            this.nextButt = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // featuredShowsInnerControl2
            // 
            this.featuredShowsInnerControl2.BackColor = System.Drawing.Color.Black;
            this.featuredShowsInnerControl2.Location = new System.Drawing.Point(205, 14);
            this.featuredShowsInnerControl2.Name = "featuredShowsInnerControl2";
            this.featuredShowsInnerControl2.Size = new System.Drawing.Size(706, 320);
            this.featuredShowsInnerControl2.TabIndex = 5;
            this.featuredShowsInnerControl2.Fav_Click += new System.EventHandler(this.featuredShowsInnerControl2_Fav_Click);
            this.featuredShowsInnerControl2.Info_Click += new System.EventHandler(this.featuredShowsInnerControl2_Info_Click);
            // 
            // featuredShowsInnerControl1
            // 
            this.featuredShowsInnerControl1.BackColor = System.Drawing.Color.Black;
            this.featuredShowsInnerControl1.Location = new System.Drawing.Point(99, 14);
            this.featuredShowsInnerControl1.Name = "featuredShowsInnerControl1";
            this.featuredShowsInnerControl1.Size = new System.Drawing.Size(706, 320);
            this.featuredShowsInnerControl1.TabIndex = 4;
            this.featuredShowsInnerControl1.Fav_Click += new System.EventHandler(this.featuredShowsInnerControl2_Fav_Click);
            this.featuredShowsInnerControl1.Info_Click += new System.EventHandler(this.featuredShowsInnerControl2_Info_Click);
            // 
            // prevButt
            // 
            this.prevButt.BackColor = System.Drawing.Color.Black;
            this.prevButt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.prevButt.ForeColor = System.Drawing.Color.White;
            this.prevButt.Image = global::HFSPC.Properties.Resources.prevIcon2;
            this.prevButt.Location = new System.Drawing.Point(341, 176);
            this.prevButt.Name = "prevButt";
            this.prevButt.Size = new System.Drawing.Size(32, 32);
            this.prevButt.TabIndex = 7;
            this.prevButt.MouseLeave += new System.EventHandler(this.prevButt_MouseLeave);
            this.prevButt.Click += new System.EventHandler(this.prevButt_Click);
            this.prevButt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.prevButt_MouseDown);
            this.prevButt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.prevButt_MouseUp);
            this.prevButt.MouseEnter += new System.EventHandler(this.prevButt_MouseEnter);
            // 
            // nextButt
            // 
            this.nextButt.BackColor = System.Drawing.Color.Black;
            this.nextButt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nextButt.ForeColor = System.Drawing.Color.White;
            this.nextButt.Image = global::HFSPC.Properties.Resources.nextIcon2;
            this.nextButt.Location = new System.Drawing.Point(391, 176);
            this.nextButt.Name = "nextButt";
            this.nextButt.Size = new System.Drawing.Size(32, 32);
            this.nextButt.TabIndex = 6;
            this.nextButt.MouseLeave += new System.EventHandler(this.nextButt_MouseLeave);
            this.nextButt.Click += new System.EventHandler(this.nextButt_Click);
            this.nextButt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nextButt_MouseDown);
            this.nextButt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nextButt_MouseUp);
            this.nextButt.MouseEnter += new System.EventHandler(this.nextButt_MouseEnter);
            // 
            // FeaturedShowsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16.64F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.prevButt);
            this.Controls.Add(this.nextButt);
            this.Controls.Add(this.featuredShowsInnerControl2);
            this.Controls.Add(this.featuredShowsInnerControl1);
            this.Name = "FeaturedShowsControl";
            this.Size = new System.Drawing.Size(758, 365);
            this.Resize += new System.EventHandler(this.FeaturedShowsControl_Resize);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label prevButt;
        private System.Windows.Forms.Label nextButt;
        private FeaturedShowsInnerControl featuredShowsInnerControl1;
        private FeaturedShowsInnerControl featuredShowsInnerControl2;
    }
}
