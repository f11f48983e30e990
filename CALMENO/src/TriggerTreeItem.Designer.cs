namespace CALMENO
{
    partial class TriggerTreeItem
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.headerLabel = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.animationTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.headerLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.headerLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.headerLabel.ForeColor = System.Drawing.Color.Silver;
            this.headerLabel.Image = global::CALMENO.Properties.Resources.DownArrowLeave;
            this.headerLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.headerLabel.Location = new System.Drawing.Point(0, 0);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.headerLabel.Size = new System.Drawing.Size(114, 25);
            this.headerLabel.TabIndex = 0;
            this.headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headerLabel.Click += new System.EventHandler(this.headerLabel_Click);
            this.headerLabel.MouseEnter += new System.EventHandler(this.headerLabel_MouseEnter);
            this.headerLabel.MouseLeave += new System.EventHandler(this.headerLabel_MouseLeave);
            // 
            // listBox1
            // 
            this.listBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.listBox1.ForeColor = System.Drawing.Color.Silver;
            this.listBox1.IntegralHeight = false;
            this.listBox1.ItemHeight = 20;
            this.listBox1.Location = new System.Drawing.Point(0, 25);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(114, 0);
            this.listBox1.TabIndex = 1;
            this.listBox1.Click += new System.EventHandler(this.listBox1_Click);
            // 
            // animationTimer
            // 
            this.animationTimer.Interval = 15;
            this.animationTimer.Tick += new System.EventHandler(this.animationTimer_Tick);
            // 
            // TriggerTreeItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.headerLabel);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.Name = "TriggerTreeItem";
            this.Size = new System.Drawing.Size(114, 25);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label headerLabel;
        public System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Timer animationTimer;
    }
}
