namespace HEvPC
{
    partial class EventsInnerControl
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

        private void InitializeComponent()
        {
            this.eventsNewSeriesControl1 = new HEvPC.EventsNewSeriesControl();
            this.eventsNewEpisodesControl1 = new HEvPC.EventsNewEpisodesControl();
            this.SuspendLayout();
            // 
            // eventsNewSeriesControl1
            // 
            this.eventsNewSeriesControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.eventsNewSeriesControl1.Name = "eventsNewSeriesControl1";
            this.eventsNewSeriesControl1.Size = new System.Drawing.Size(355, 400);
            this.eventsNewSeriesControl1.TabIndex = 1;
            // 
            // eventsNewEpisodesControl1
            // 
            this.eventsNewEpisodesControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventsNewEpisodesControl1.Name = "eventsNewEpisodesControl1";
            this.eventsNewEpisodesControl1.Size = new System.Drawing.Size(355, 400);
            this.eventsNewEpisodesControl1.TabIndex = 2;
            // 
            // EventsInnerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Controls.Add(this.eventsNewEpisodesControl1);
            this.Controls.Add(this.eventsNewSeriesControl1);
            this.Name = "EventsInnerControl";
            this.Resize += new System.EventHandler(this.EventsInnerControl_Resize);
            this.Size = new System.Drawing.Size(710, 430);
            this.ResumeLayout(false);

        }

        public HEvPC.EventsNewSeriesControl eventsNewSeriesControl1;
        public HEvPC.EventsNewEpisodesControl eventsNewEpisodesControl1;
    }
}
