using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CALMENO {
public partial class MainFormFlowLayoutPanel : FlowLayoutPanel {
        #region Designer

        private IContainer components;
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // MainFormFlowLayoutPanel
            // 
            this.Name = "MainFormFlowLayoutPanel";
            this.Paint += new PaintEventHandler(this.FlickerFreePanel_Paint);
            this.Resize += new System.EventHandler(this.FlickerFreePanel_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
