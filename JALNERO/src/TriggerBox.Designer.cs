namespace JALNERO
{
    partial class TriggerBox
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
            this.contentLabel = new System.Windows.Forms.Label();
            this.contentNButtonsPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonsMultiPaneControl = new Kerido.Controls.MultiPaneControl();
            this.AbortRetryIgnorePage = new Kerido.Controls.MultiPanePage();
            this.AbortRetryIgnorePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.AbortRetryIgnore_AbortLabel = new System.Windows.Forms.Label();
            this.AbortRetryIgnore_RetryLabel = new System.Windows.Forms.Label();
            this.AbortRetryIgnore_IgnoreLabel = new System.Windows.Forms.Label();
            this.OKPage = new Kerido.Controls.MultiPanePage();
            this.OKPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.OK_OKLabel = new System.Windows.Forms.Label();
            this.OKCancelPage = new Kerido.Controls.MultiPanePage();
            this.OKCancelPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.OKCancel_OKLabel = new System.Windows.Forms.Label();
            this.OKCancel_CancelLabel = new System.Windows.Forms.Label();
            this.RetryCancelPage = new Kerido.Controls.MultiPanePage();
            this.RetryCancelPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.RetryCancel_RetryLabel = new System.Windows.Forms.Label();
            this.RetryCancel_CancelLabel = new System.Windows.Forms.Label();
            this.YesNoPage = new Kerido.Controls.MultiPanePage();
            this.YesNoPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.YesNo_YesLabel = new System.Windows.Forms.Label();
            this.YesNo_NoLabel = new System.Windows.Forms.Label();
            this.YesNoCancelPage = new Kerido.Controls.MultiPanePage();
            this.YesNoCancelPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.YesNoCancel_YesLabel = new System.Windows.Forms.Label();
            this.YesNoCancel_NoLabel = new System.Windows.Forms.Label();
            this.YesNoCancel_CancelLabel = new System.Windows.Forms.Label();
            this.YesNoLaterPage = new Kerido.Controls.MultiPanePage();
            this.YesNoLaterPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.captionLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contentNButtonsPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.buttonsMultiPaneControl.SuspendLayout();
            this.AbortRetryIgnorePage.SuspendLayout();
            this.AbortRetryIgnorePanel.SuspendLayout();
            this.OKPage.SuspendLayout();
            this.OKPanel.SuspendLayout();
            this.OKCancelPage.SuspendLayout();
            this.OKCancelPanel.SuspendLayout();
            this.RetryCancelPage.SuspendLayout();
            this.RetryCancelPanel.SuspendLayout();
            this.YesNoPage.SuspendLayout();
            this.YesNoPanel.SuspendLayout();
            this.YesNoCancelPage.SuspendLayout();
            this.YesNoCancelPanel.SuspendLayout();
            this.YesNoLaterPage.SuspendLayout();
            this.YesNoLaterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // contentLabel
            // 
            this.contentLabel.AutoEllipsis = true;
            this.contentLabel.AutoSize = true;
            this.contentLabel.BackColor = System.Drawing.Color.Black;
            this.contentLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.contentLabel.ForeColor = System.Drawing.Color.White;
            this.contentLabel.Location = new System.Drawing.Point(0, 0);
            this.contentLabel.MaximumSize = new System.Drawing.Size(500, 500);
            this.contentLabel.MinimumSize = new System.Drawing.Size(150, 45);
            this.contentLabel.Name = "contentLabel";
            this.contentLabel.Size = new System.Drawing.Size(150, 45);
            this.contentLabel.TabIndex = 18;
            this.contentLabel.Text = "Text";
            this.contentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.contentLabel.SizeChanged += new System.EventHandler(this.contentLabel_SizeChanged);
            // 
            // contentNButtonsPanel
            // 
            this.contentNButtonsPanel.BackColor = System.Drawing.Color.Black;
            this.contentNButtonsPanel.Controls.Add(this.contentLabel);
            this.contentNButtonsPanel.Controls.Add(this.panel2);
            this.contentNButtonsPanel.Location = new System.Drawing.Point(25, 50);
            this.contentNButtonsPanel.Name = "contentNButtonsPanel";
            this.contentNButtonsPanel.Size = new System.Drawing.Size(150, 78);
            this.contentNButtonsPanel.TabIndex = 19;
            this.contentNButtonsPanel.SizeChanged += new System.EventHandler(this.contentNButtonsPanel_SizeChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonsMultiPaneControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 45);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(150, 33);
            this.panel2.TabIndex = 19;
            // 
            // buttonsMultiPaneControl
            // 
            this.buttonsMultiPaneControl.Controls.Add(this.AbortRetryIgnorePage);
            this.buttonsMultiPaneControl.Controls.Add(this.OKPage);
            this.buttonsMultiPaneControl.Controls.Add(this.OKCancelPage);
            this.buttonsMultiPaneControl.Controls.Add(this.RetryCancelPage);
            this.buttonsMultiPaneControl.Controls.Add(this.YesNoPage);
            this.buttonsMultiPaneControl.Controls.Add(this.YesNoCancelPage);
            this.buttonsMultiPaneControl.Controls.Add(this.YesNoLaterPage);
            this.buttonsMultiPaneControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonsMultiPaneControl.Location = new System.Drawing.Point(0, 0);
            this.buttonsMultiPaneControl.Name = "buttonsMultiPaneControl";
            this.buttonsMultiPaneControl.SelectedPage = this.YesNoLaterPage;
            this.buttonsMultiPaneControl.Size = new System.Drawing.Size(150, 33);
            this.buttonsMultiPaneControl.TabIndex = 1;
            this.buttonsMultiPaneControl.Text = "buttonsMultiPaneControl";
            this.buttonsMultiPaneControl.SizeChanged += new System.EventHandler(this.buttonsMultiPaneControl_SizeChanged);
            // 
            // AbortRetryIgnorePage
            // 
            this.AbortRetryIgnorePage.Controls.Add(this.AbortRetryIgnorePanel);
            this.AbortRetryIgnorePage.Name = "AbortRetryIgnorePage";
            this.AbortRetryIgnorePage.Size = new System.Drawing.Size(150, 33);
            this.AbortRetryIgnorePage.TabIndex = 0;
            // 
            // AbortRetryIgnorePanel
            // 
            this.AbortRetryIgnorePanel.AutoSize = true;
            this.AbortRetryIgnorePanel.BackColor = System.Drawing.Color.Black;
            this.AbortRetryIgnorePanel.Controls.Add(this.AbortRetryIgnore_AbortLabel);
            this.AbortRetryIgnorePanel.Controls.Add(this.AbortRetryIgnore_RetryLabel);
            this.AbortRetryIgnorePanel.Controls.Add(this.AbortRetryIgnore_IgnoreLabel);
            this.AbortRetryIgnorePanel.Location = new System.Drawing.Point(2, 7);
            this.AbortRetryIgnorePanel.Name = "AbortRetryIgnorePanel";
            this.AbortRetryIgnorePanel.Size = new System.Drawing.Size(146, 18);
            this.AbortRetryIgnorePanel.TabIndex = 20;
            // 
            // AbortRetryIgnore_AbortLabel
            // 
            this.AbortRetryIgnore_AbortLabel.AutoSize = true;
            this.AbortRetryIgnore_AbortLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AbortRetryIgnore_AbortLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.AbortRetryIgnore_AbortLabel.ForeColor = System.Drawing.Color.Silver;
            this.AbortRetryIgnore_AbortLabel.Location = new System.Drawing.Point(0, 0);
            this.AbortRetryIgnore_AbortLabel.Margin = new System.Windows.Forms.Padding(0);
            this.AbortRetryIgnore_AbortLabel.Name = "AbortRetryIgnore_AbortLabel";
            this.AbortRetryIgnore_AbortLabel.Size = new System.Drawing.Size(43, 18);
            this.AbortRetryIgnore_AbortLabel.TabIndex = 30;
            this.AbortRetryIgnore_AbortLabel.Text = "Abort";
            this.AbortRetryIgnore_AbortLabel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.AbortRetryIgnore_AbortLabel.Click += new System.EventHandler(this.Button_Click);
            this.AbortRetryIgnore_AbortLabel.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // AbortRetryIgnore_RetryLabel
            // 
            this.AbortRetryIgnore_RetryLabel.AutoSize = true;
            this.AbortRetryIgnore_RetryLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AbortRetryIgnore_RetryLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.AbortRetryIgnore_RetryLabel.ForeColor = System.Drawing.Color.Silver;
            this.AbortRetryIgnore_RetryLabel.Location = new System.Drawing.Point(46, 0);
            this.AbortRetryIgnore_RetryLabel.Name = "AbortRetryIgnore_RetryLabel";
            this.AbortRetryIgnore_RetryLabel.Size = new System.Drawing.Size(41, 18);
            this.AbortRetryIgnore_RetryLabel.TabIndex = 29;
            this.AbortRetryIgnore_RetryLabel.Text = "Retry";
            this.AbortRetryIgnore_RetryLabel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.AbortRetryIgnore_RetryLabel.Click += new System.EventHandler(this.Button_Click);
            this.AbortRetryIgnore_RetryLabel.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // AbortRetryIgnore_IgnoreLabel
            // 
            this.AbortRetryIgnore_IgnoreLabel.AutoSize = true;
            this.AbortRetryIgnore_IgnoreLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AbortRetryIgnore_IgnoreLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.AbortRetryIgnore_IgnoreLabel.ForeColor = System.Drawing.Color.Silver;
            this.AbortRetryIgnore_IgnoreLabel.Location = new System.Drawing.Point(93, 0);
            this.AbortRetryIgnore_IgnoreLabel.Name = "AbortRetryIgnore_IgnoreLabel";
            this.AbortRetryIgnore_IgnoreLabel.Size = new System.Drawing.Size(48, 18);
            this.AbortRetryIgnore_IgnoreLabel.TabIndex = 20;
            this.AbortRetryIgnore_IgnoreLabel.Text = "Ignore";
            this.AbortRetryIgnore_IgnoreLabel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.AbortRetryIgnore_IgnoreLabel.Click += new System.EventHandler(this.Button_Click);
            this.AbortRetryIgnore_IgnoreLabel.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // OKPage
            // 
            this.OKPage.Controls.Add(this.OKPanel);
            this.OKPage.Name = "OKPage";
            this.OKPage.Size = new System.Drawing.Size(150, 33);
            this.OKPage.TabIndex = 1;
            // 
            // OKPanel
            // 
            this.OKPanel.AutoSize = true;
            this.OKPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.OKPanel.Controls.Add(this.OK_OKLabel);
            this.OKPanel.Location = new System.Drawing.Point(59, 7);
            this.OKPanel.Name = "OKPanel";
            this.OKPanel.Size = new System.Drawing.Size(32, 18);
            this.OKPanel.TabIndex = 20;
            // 
            // OK_OKLabel
            // 
            this.OK_OKLabel.AutoSize = true;
            this.OK_OKLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OK_OKLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.OK_OKLabel.ForeColor = System.Drawing.Color.Silver;
            this.OK_OKLabel.Location = new System.Drawing.Point(3, 0);
            this.OK_OKLabel.Name = "OK_OKLabel";
            this.OK_OKLabel.Size = new System.Drawing.Size(26, 18);
            this.OK_OKLabel.TabIndex = 0;
            this.OK_OKLabel.Text = "OK";
            this.OK_OKLabel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.OK_OKLabel.Click += new System.EventHandler(this.Button_Click);
            this.OK_OKLabel.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // OKCancelPage
            // 
            this.OKCancelPage.Controls.Add(this.OKCancelPanel);
            this.OKCancelPage.Name = "OKCancelPage";
            this.OKCancelPage.Size = new System.Drawing.Size(150, 33);
            this.OKCancelPage.TabIndex = 2;
            // 
            // OKCancelPanel
            // 
            this.OKCancelPanel.AutoSize = true;
            this.OKCancelPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.OKCancelPanel.Controls.Add(this.OKCancel_OKLabel);
            this.OKCancelPanel.Controls.Add(this.OKCancel_CancelLabel);
            this.OKCancelPanel.Location = new System.Drawing.Point(32, 7);
            this.OKCancelPanel.Name = "OKCancelPanel";
            this.OKCancelPanel.Size = new System.Drawing.Size(87, 18);
            this.OKCancelPanel.TabIndex = 20;
            // 
            // OKCancel_OKLabel
            // 
            this.OKCancel_OKLabel.AutoSize = true;
            this.OKCancel_OKLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OKCancel_OKLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.OKCancel_OKLabel.ForeColor = System.Drawing.Color.Silver;
            this.OKCancel_OKLabel.Location = new System.Drawing.Point(3, 0);
            this.OKCancel_OKLabel.Name = "OKCancel_OKLabel";
            this.OKCancel_OKLabel.Size = new System.Drawing.Size(26, 18);
            this.OKCancel_OKLabel.TabIndex = 31;
            this.OKCancel_OKLabel.Text = "OK";
            this.OKCancel_OKLabel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.OKCancel_OKLabel.Click += new System.EventHandler(this.Button_Click);
            this.OKCancel_OKLabel.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // OKCancel_CancelLabel
            // 
            this.OKCancel_CancelLabel.AutoSize = true;
            this.OKCancel_CancelLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OKCancel_CancelLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.OKCancel_CancelLabel.ForeColor = System.Drawing.Color.Silver;
            this.OKCancel_CancelLabel.Location = new System.Drawing.Point(35, 0);
            this.OKCancel_CancelLabel.Name = "OKCancel_CancelLabel";
            this.OKCancel_CancelLabel.Size = new System.Drawing.Size(49, 18);
            this.OKCancel_CancelLabel.TabIndex = 21;
            this.OKCancel_CancelLabel.Text = "Cancel";
            this.OKCancel_CancelLabel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.OKCancel_CancelLabel.Click += new System.EventHandler(this.Button_Click);
            this.OKCancel_CancelLabel.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // RetryCancelPage
            // 
            this.RetryCancelPage.Controls.Add(this.RetryCancelPanel);
            this.RetryCancelPage.Name = "RetryCancelPage";
            this.RetryCancelPage.Size = new System.Drawing.Size(150, 33);
            this.RetryCancelPage.TabIndex = 3;
            // 
            // RetryCancelPanel
            // 
            this.RetryCancelPanel.AutoSize = true;
            this.RetryCancelPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RetryCancelPanel.Controls.Add(this.RetryCancel_RetryLabel);
            this.RetryCancelPanel.Controls.Add(this.RetryCancel_CancelLabel);
            this.RetryCancelPanel.Location = new System.Drawing.Point(24, 7);
            this.RetryCancelPanel.Name = "RetryCancelPanel";
            this.RetryCancelPanel.Size = new System.Drawing.Size(102, 18);
            this.RetryCancelPanel.TabIndex = 20;
            // 
            // RetryCancel_RetryLabel
            // 
            this.RetryCancel_RetryLabel.AutoSize = true;
            this.RetryCancel_RetryLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RetryCancel_RetryLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RetryCancel_RetryLabel.ForeColor = System.Drawing.Color.Silver;
            this.RetryCancel_RetryLabel.Location = new System.Drawing.Point(3, 0);
            this.RetryCancel_RetryLabel.Name = "RetryCancel_RetryLabel";
            this.RetryCancel_RetryLabel.Size = new System.Drawing.Size(41, 18);
            this.RetryCancel_RetryLabel.TabIndex = 25;
            this.RetryCancel_RetryLabel.Text = "Retry";
            this.RetryCancel_RetryLabel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.RetryCancel_RetryLabel.Click += new System.EventHandler(this.Button_Click);
            this.RetryCancel_RetryLabel.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // RetryCancel_CancelLabel
            // 
            this.RetryCancel_CancelLabel.AutoSize = true;
            this.RetryCancel_CancelLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RetryCancel_CancelLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RetryCancel_CancelLabel.ForeColor = System.Drawing.Color.Silver;
            this.RetryCancel_CancelLabel.Location = new System.Drawing.Point(50, 0);
            this.RetryCancel_CancelLabel.Name = "RetryCancel_CancelLabel";
            this.RetryCancel_CancelLabel.Size = new System.Drawing.Size(49, 18);
            this.RetryCancel_CancelLabel.TabIndex = 27;
            this.RetryCancel_CancelLabel.Text = "Cancel";
            this.RetryCancel_CancelLabel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.RetryCancel_CancelLabel.Click += new System.EventHandler(this.Button_Click);
            this.RetryCancel_CancelLabel.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // YesNoPage
            // 
            this.YesNoPage.Controls.Add(this.YesNoPanel);
            this.YesNoPage.Name = "YesNoPage";
            this.YesNoPage.Size = new System.Drawing.Size(150, 33);
            this.YesNoPage.TabIndex = 4;
            // 
            // YesNoPanel
            // 
            this.YesNoPanel.AutoSize = true;
            this.YesNoPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.YesNoPanel.Controls.Add(this.YesNo_YesLabel);
            this.YesNoPanel.Controls.Add(this.YesNo_NoLabel);
            this.YesNoPanel.Location = new System.Drawing.Point(42, 7);
            this.YesNoPanel.Name = "YesNoPanel";
            this.YesNoPanel.Size = new System.Drawing.Size(67, 18);
            this.YesNoPanel.TabIndex = 20;
            // 
            // YesNo_YesLabel
            // 
            this.YesNo_YesLabel.AutoSize = true;
            this.YesNo_YesLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.YesNo_YesLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.YesNo_YesLabel.ForeColor = System.Drawing.Color.Silver;
            this.YesNo_YesLabel.Location = new System.Drawing.Point(3, 0);
            this.YesNo_YesLabel.Name = "YesNo_YesLabel";
            this.YesNo_YesLabel.Size = new System.Drawing.Size(29, 18);
            this.YesNo_YesLabel.TabIndex = 24;
            this.YesNo_YesLabel.Text = "Yes";
            this.YesNo_YesLabel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.YesNo_YesLabel.Click += new System.EventHandler(this.Button_Click);
            this.YesNo_YesLabel.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // YesNo_NoLabel
            // 
            this.YesNo_NoLabel.AutoSize = true;
            this.YesNo_NoLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.YesNo_NoLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.YesNo_NoLabel.ForeColor = System.Drawing.Color.Silver;
            this.YesNo_NoLabel.Location = new System.Drawing.Point(38, 0);
            this.YesNo_NoLabel.Name = "YesNo_NoLabel";
            this.YesNo_NoLabel.Size = new System.Drawing.Size(26, 18);
            this.YesNo_NoLabel.TabIndex = 28;
            this.YesNo_NoLabel.Text = "No";
            this.YesNo_NoLabel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.YesNo_NoLabel.Click += new System.EventHandler(this.Button_Click);
            this.YesNo_NoLabel.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // YesNoCancelPage
            // 
            this.YesNoCancelPage.Controls.Add(this.YesNoCancelPanel);
            this.YesNoCancelPage.Name = "YesNoCancelPage";
            this.YesNoCancelPage.Size = new System.Drawing.Size(150, 33);
            this.YesNoCancelPage.TabIndex = 5;
            // 
            // YesNoCancelPanel
            // 
            this.YesNoCancelPanel.AutoSize = true;
            this.YesNoCancelPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.YesNoCancelPanel.Controls.Add(this.YesNoCancel_YesLabel);
            this.YesNoCancelPanel.Controls.Add(this.YesNoCancel_NoLabel);
            this.YesNoCancelPanel.Controls.Add(this.YesNoCancel_CancelLabel);
            this.YesNoCancelPanel.Location = new System.Drawing.Point(14, 7);
            this.YesNoCancelPanel.Name = "YesNoCancelPanel";
            this.YesNoCancelPanel.Size = new System.Drawing.Size(122, 18);
            this.YesNoCancelPanel.TabIndex = 20;
            // 
            // YesNoCancel_YesLabel
            // 
            this.YesNoCancel_YesLabel.AutoSize = true;
            this.YesNoCancel_YesLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.YesNoCancel_YesLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.YesNoCancel_YesLabel.ForeColor = System.Drawing.Color.Silver;
            this.YesNoCancel_YesLabel.Location = new System.Drawing.Point(3, 0);
            this.YesNoCancel_YesLabel.Name = "YesNoCancel_YesLabel";
            this.YesNoCancel_YesLabel.Size = new System.Drawing.Size(29, 18);
            this.YesNoCancel_YesLabel.TabIndex = 0;
            this.YesNoCancel_YesLabel.Text = "Yes";
            this.YesNoCancel_YesLabel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.YesNoCancel_YesLabel.Click += new System.EventHandler(this.Button_Click);
            this.YesNoCancel_YesLabel.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // YesNoCancel_NoLabel
            // 
            this.YesNoCancel_NoLabel.AutoSize = true;
            this.YesNoCancel_NoLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.YesNoCancel_NoLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.YesNoCancel_NoLabel.ForeColor = System.Drawing.Color.Silver;
            this.YesNoCancel_NoLabel.Location = new System.Drawing.Point(38, 0);
            this.YesNoCancel_NoLabel.Name = "YesNoCancel_NoLabel";
            this.YesNoCancel_NoLabel.Size = new System.Drawing.Size(26, 18);
            this.YesNoCancel_NoLabel.TabIndex = 23;
            this.YesNoCancel_NoLabel.Text = "No";
            this.YesNoCancel_NoLabel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.YesNoCancel_NoLabel.Click += new System.EventHandler(this.Button_Click);
            this.YesNoCancel_NoLabel.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // YesNoCancel_CancelLabel
            // 
            this.YesNoCancel_CancelLabel.AutoSize = true;
            this.YesNoCancel_CancelLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.YesNoCancel_CancelLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.YesNoCancel_CancelLabel.ForeColor = System.Drawing.Color.Silver;
            this.YesNoCancel_CancelLabel.Location = new System.Drawing.Point(70, 0);
            this.YesNoCancel_CancelLabel.Name = "YesNoCancel_CancelLabel";
            this.YesNoCancel_CancelLabel.Size = new System.Drawing.Size(49, 18);
            this.YesNoCancel_CancelLabel.TabIndex = 22;
            this.YesNoCancel_CancelLabel.Text = "Cancel";
            this.YesNoCancel_CancelLabel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.YesNoCancel_CancelLabel.Click += new System.EventHandler(this.Button_Click);
            this.YesNoCancel_CancelLabel.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // YesNoLaterPage
            // 
            this.YesNoLaterPage.Controls.Add(this.YesNoLaterPanel);
            this.YesNoLaterPage.Name = "YesNoLaterPage";
            this.YesNoLaterPage.Size = new System.Drawing.Size(150, 33);
            this.YesNoLaterPage.TabIndex = 6;
            // 
            // YesNoLaterPanel
            // 
            this.YesNoLaterPanel.AutoSize = true;
            this.YesNoLaterPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.YesNoLaterPanel.Controls.Add(this.label8);
            this.YesNoLaterPanel.Controls.Add(this.label9);
            this.YesNoLaterPanel.Controls.Add(this.label10);
            this.YesNoLaterPanel.Location = new System.Drawing.Point(19, 7);
            this.YesNoLaterPanel.Name = "YesNoLaterPanel";
            this.YesNoLaterPanel.Size = new System.Drawing.Size(112, 18);
            this.YesNoLaterPanel.TabIndex = 21;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label8.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Silver;
            this.label8.Location = new System.Drawing.Point(3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 18);
            this.label8.TabIndex = 0;
            this.label8.Text = "Yes";
            this.label8.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.label8.Click += new System.EventHandler(this.Button_Click);
            this.label8.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label9.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Silver;
            this.label9.Location = new System.Drawing.Point(38, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(26, 18);
            this.label9.TabIndex = 23;
            this.label9.Text = "No";
            this.label9.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.label9.Click += new System.EventHandler(this.Button_Click);
            this.label9.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label10.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Silver;
            this.label10.Location = new System.Drawing.Point(70, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(39, 18);
            this.label10.TabIndex = 22;
            this.label10.Text = "Later";
            this.label10.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.label10.Click += new System.EventHandler(this.Button_Click);
            this.label10.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // captionLabel
            // 
            this.captionLabel.AutoEllipsis = true;
            this.captionLabel.BackColor = System.Drawing.Color.Black;
            this.captionLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.captionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.captionLabel.Location = new System.Drawing.Point(44, 26);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(131, 23);
            this.captionLabel.TabIndex = 20;
            this.captionLabel.Text = "Caption";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Silver;
            this.label5.Location = new System.Drawing.Point(3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 18);
            this.label5.TabIndex = 0;
            this.label5.Text = "Yes";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label6.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Silver;
            this.label6.Location = new System.Drawing.Point(38, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 18);
            this.label6.TabIndex = 23;
            this.label6.Text = "No";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label7.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Silver;
            this.label7.Location = new System.Drawing.Point(70, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 18);
            this.label7.TabIndex = 22;
            this.label7.Text = "Cancel";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Image = global::JALNERO.Properties.Resources.tv_15x18;
            this.pictureBox1.Location = new System.Drawing.Point(27, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 18);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            // 
            // TriggerBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16.64F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(200, 153);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.captionLabel);
            this.Controls.Add(this.contentNButtonsPanel);
            this.Name = "TriggerBox";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Controls.SetChildIndex(this.contentNButtonsPanel, 0);
            this.Controls.SetChildIndex(this.captionLabel, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.contentNButtonsPanel.ResumeLayout(false);
            this.contentNButtonsPanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.buttonsMultiPaneControl.ResumeLayout(false);
            this.AbortRetryIgnorePage.ResumeLayout(false);
            this.AbortRetryIgnorePage.PerformLayout();
            this.AbortRetryIgnorePanel.ResumeLayout(false);
            this.AbortRetryIgnorePanel.PerformLayout();
            this.OKPage.ResumeLayout(false);
            this.OKPage.PerformLayout();
            this.OKPanel.ResumeLayout(false);
            this.OKPanel.PerformLayout();
            this.OKCancelPage.ResumeLayout(false);
            this.OKCancelPage.PerformLayout();
            this.OKCancelPanel.ResumeLayout(false);
            this.OKCancelPanel.PerformLayout();
            this.RetryCancelPage.ResumeLayout(false);
            this.RetryCancelPage.PerformLayout();
            this.RetryCancelPanel.ResumeLayout(false);
            this.RetryCancelPanel.PerformLayout();
            this.YesNoPage.ResumeLayout(false);
            this.YesNoPage.PerformLayout();
            this.YesNoPanel.ResumeLayout(false);
            this.YesNoPanel.PerformLayout();
            this.YesNoCancelPage.ResumeLayout(false);
            this.YesNoCancelPage.PerformLayout();
            this.YesNoCancelPanel.ResumeLayout(false);
            this.YesNoCancelPanel.PerformLayout();
            this.YesNoLaterPage.ResumeLayout(false);
            this.YesNoLaterPage.PerformLayout();
            this.YesNoLaterPanel.ResumeLayout(false);
            this.YesNoLaterPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label contentLabel;
        private System.Windows.Forms.Panel contentNButtonsPanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label OK_OKLabel;
        private System.Windows.Forms.Label captionLabel;
        private Kerido.Controls.MultiPaneControl buttonsMultiPaneControl;
        private Kerido.Controls.MultiPanePage AbortRetryIgnorePage;
        private Kerido.Controls.MultiPanePage OKPage;
        private Kerido.Controls.MultiPanePage OKCancelPage;
        private Kerido.Controls.MultiPanePage RetryCancelPage;
        private Kerido.Controls.MultiPanePage YesNoPage;
        private Kerido.Controls.MultiPanePage YesNoCancelPage;
        private System.Windows.Forms.Label AbortRetryIgnore_IgnoreLabel;
        private System.Windows.Forms.Label AbortRetryIgnore_AbortLabel;
        private System.Windows.Forms.Label AbortRetryIgnore_RetryLabel;
        private System.Windows.Forms.Label OKCancel_OKLabel;
        private System.Windows.Forms.Label OKCancel_CancelLabel;
        private System.Windows.Forms.Label RetryCancel_CancelLabel;
        private System.Windows.Forms.Label RetryCancel_RetryLabel;
        private System.Windows.Forms.Label YesNo_NoLabel;
        private System.Windows.Forms.Label YesNo_YesLabel;
        private System.Windows.Forms.Label YesNoCancel_YesLabel;
        private System.Windows.Forms.Label YesNoCancel_NoLabel;
        private System.Windows.Forms.Label YesNoCancel_CancelLabel;
        private System.Windows.Forms.FlowLayoutPanel AbortRetryIgnorePanel;
        private System.Windows.Forms.FlowLayoutPanel OKPanel;
        private System.Windows.Forms.FlowLayoutPanel OKCancelPanel;
        private System.Windows.Forms.FlowLayoutPanel RetryCancelPanel;
        private System.Windows.Forms.FlowLayoutPanel YesNoPanel;
        private System.Windows.Forms.FlowLayoutPanel YesNoCancelPanel;
        private Kerido.Controls.MultiPanePage YesNoLaterPage;
        private System.Windows.Forms.FlowLayoutPanel YesNoLaterPanel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
