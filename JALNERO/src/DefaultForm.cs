using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALNERO
{
    /// <summary>
    /// The borderless window every form of the program derives from: it draws its own title bar
    /// (logo and caption for main windows, minimize, maximize and close as the flags say), moves
    /// when dragged and resizes from its bottom-right corner.
    /// </summary>
    public partial class DefaultForm : Form
    {
        private const int Grip = 8;

        public bool CheckBeforeClose;
        public bool MinimizeToTray;
        public event EventHandler OnClose;
        public event EventHandler Form_Deactivated;

        protected bool isMaximized;
        protected internal bool closing;
        protected bool deactivating;
        protected Point normalLocation;
        protected Size normalSize;

        private bool isMainWindow;
        private bool withLogo;
        private bool resizable;
        private bool minimizable;
        private bool dragging;
        private bool sizing;
        private Point dragStart;
        private Size dragSize;

        public DefaultForm()
        {
            InitializeComponent();
        }

        public bool IsMainWindow
        {
            get { return isMainWindow; }
            set
            {
                isMainWindow = value;
                this.titleLabel.Visible = value;
            }
        }

        public bool WithLogo
        {
            get { return withLogo; }
            set
            {
                withLogo = value;
                this.logoPictureBox.Visible = value;
            }
        }

        public bool Resizable
        {
            get { return resizable; }
            set
            {
                resizable = value;
                this.maximizeLabel.Visible = value;
            }
        }

        public bool Minimizable
        {
            get { return minimizable; }
            set
            {
                minimizable = value;
                this.minimizeLabel.Visible = value;
            }
        }

        public int MinWidth
        {
            get { return this.MinimumSize.Width; }
            set { this.MinimumSize = new Size(value, this.MinimumSize.Height); }
        }

        public int MinHeight
        {
            get { return this.MinimumSize.Height; }
            set { this.MinimumSize = new Size(this.MinimumSize.Width, value); }
        }

        /// <summary>
        /// Fills the working area of the window's screen, or goes back to the size and place it
        /// had before.
        /// </summary>
        public void MaximizeClicked()
        {
            if (isMaximized)
            {
                this.Bounds = new Rectangle(normalLocation, normalSize);
            }
            else
            {
                normalLocation = this.Location;
                normalSize = this.Size;
                this.Bounds = Screen.FromControl(this).WorkingArea;
            }
            isMaximized = !isMaximized;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.closeLabel.Left = this.ClientSize.Width - 30;
            this.maximizeLabel.Left = this.closeLabel.Left - 24;
            this.minimizeLabel.Left = this.maximizeLabel.Left - 24;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.titleLabel.Text = this.Text;
        }

        /// <summary>
        /// A window that is deactivating, as the main window is once its close-time save has run,
        /// only hides: Form_Deactivated ends the program, after the downloader has saved its state.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (deactivating && !e.Cancel)
            {
                e.Cancel = true;
                Hide();
                if (Form_Deactivated != null)
                {
                    Form_Deactivated(this, e);
                }
            }
        }

        private void closeLabel_Click(object sender, EventArgs e)
        {
            if (CheckBeforeClose && TriggerBox.Appear("Are you sure you want to exit?", "Confirmation", TriggerBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            if (OnClose != null)
            {
                OnClose(this, e);
            }
            FadeForm.Close(this.Handle);
        }

        private void maximizeLabel_Click(object sender, EventArgs e)
        {
            MaximizeClicked();
        }

        private void minimizeLabel_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (MinimizeToTray)
            {
                this.ShowInTaskbar = false;
            }
        }

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).ForeColor = Color.FromArgb(13, 139, 228);
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).ForeColor = Color.Silver;
        }

        private bool InGrip(Point p)
        {
            return this.Resizable && !isMaximized && p.X >= this.Width - Grip && p.Y >= this.Height - Grip;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && !isMaximized)
            {
                dragging = true;
                sizing = InGrip(e.Location);
                dragStart = e.Location;
                dragSize = this.Size;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            this.Cursor = InGrip(e.Location) || sizing ? Cursors.SizeNWSE : Cursors.Default;
            if (!dragging)
            {
                return;
            }
            if (sizing)
            {
                this.Size = new Size(dragSize.Width + e.X - dragStart.X, dragSize.Height + e.Y - dragStart.Y);
            }
            else
            {
                this.Location = new Point(this.Location.X + e.X - dragStart.X, this.Location.Y + e.Y - dragStart.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
            sizing = false;
        }
    }
}
