/*
 * Shows a picture in a borderless modal window that fades in from the background colour and fades
 * out again before closing. The constructor sizes the bitmap and starts a worker thread. DoWork
 * drives the sequence by setting m_CurrentAction, enabling timerFade and blocking on
 * m_FinishEvent, which timerFade_Tick signals whenever m_Alpha reaches 0 or 255. OnPaint draws the
 * picture under a background-coloured layer of opacity m_Alpha. The Close label, the Close menu
 * item and Escape all start a fade-out that ends by closing the form.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;

namespace CALMENO
{
    public partial class ImageForm : Form
    {
        #region Constants
        private const int PAUSE_TIME = 5000;
        #endregion
        #region Private Members
        /// <summary>
        /// Opacity of the layer painted over the picture: 255 hides it and 0 shows it fully. It
        /// moves in steps of 5, which divide 255, so it lands exactly on both ends.
        /// </summary>
        private int m_Alpha = 255;
        private MemoryStream m_ImageStream;
        private Image m_CurrentImage;
        /// <summary>
        /// Auto-reset, so each Set in timerFade_Tick releases one WaitOne in DoWork.
        /// </summary>
        private AutoResetEvent m_FinishEvent = new AutoResetEvent(false);
        private Fade m_CurrentAction;
        private Rectangle m_DisplayRectangle = new Rectangle();
        private Size MinSize = new Size(100, 100);
        private Size MaxSize = new Size(1024, 768);
        /// <summary>
        /// Counts arrivals of m_Alpha at 255 that did not close the form; once it is 1, the next
        /// arrival closes it.
        /// </summary>
        private int counter = 0;
        private Bitmap image;
        private Thread t;
        private string ImageName;
        #endregion
        #region Public Members
        public ImageForm(Image pic,string imageName)
        {
            InitializeComponent();
            ImageName = imageName;
            image = new Bitmap(pic);
            int x = image.Width;
            int y = image.Height;
            // Width and height are clamped separately, so a 2000x500 picture becomes 1024x500 and
            // its aspect ratio is lost.
            if (image.Width < MinSize.Width)
                x = MinSize.Width;
            else if (image.Width > MaxSize.Width)
                x = MaxSize.Width;

            if (image.Height < MinSize.Height)
                y = MinSize.Height;
            else if (image.Height > MaxSize.Height)
                y = MaxSize.Height;

            image = new Bitmap(pic,new Size(x,y));
            this.Size = new Size(image.Width, image.Height);

            UpdateTimerEnable(true);
            t = new Thread(DoWork);
            t.Start();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
        public static void ViewImage(Image pic,string name)
        {
            new ImageForm(pic,name).ShowDialog();
        }
        #endregion
        #region Override Methods
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_CurrentImage != null)
            {
                // The source rectangle is the form size, which the constructor set to the bitmap
                // size, so the whole bitmap is drawn.
                e.Graphics.DrawImage(m_CurrentImage, m_DisplayRectangle, 0, 0, this.Width, this.Height, GraphicsUnit.Pixel);
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(m_Alpha, this.BackColor)), this.ClientRectangle);
            }
        }
        #endregion
        #region Private Methods
        delegate void UpdateTimerEnableCallback(bool enabled);
        private void DoWork()
        {

            m_CurrentAction = Fade.Out;
            UpdateTimerEnable(true);
            // m_Alpha starts at 255, so the first fade-out tick reports at once and counter
            // becomes 1.
            m_FinishEvent.WaitOne();


            // Clean up old image
            if (m_ImageStream != null)
            {
                m_ImageStream.Dispose();
                m_ImageStream = null;
            }
            if (m_CurrentImage != null)
            {
                m_CurrentImage.Dispose();
                m_CurrentImage = null;
            }

            m_CurrentImage = image;

            // Make drawing rectangle
            int x, y;

            Size clientSize = this.ClientSize;
            // With a 600x400 client and a 500x300 picture this gives 50, 50; with equal sizes both
            // are 0.
            x = (clientSize.Width - m_CurrentImage.Width) / 2;
            y = (this.ClientSize.Height - m_CurrentImage.Height) / 2;
            m_DisplayRectangle = new Rectangle(x, y, m_CurrentImage.Width, m_CurrentImage.Height);

            m_CurrentAction = Fade.In;
            UpdateTimerEnable(true);
            m_FinishEvent.WaitOne();


            // Holds the picture for five seconds; if the form closes sooner, the tick handler
            // aborts this thread.
            Thread.Sleep(PAUSE_TIME);

            
        }

        private void timerFade_Tick(object sender, EventArgs e)
        {
            if (m_CurrentAction == Fade.In)
            {
                // 51 ticks of 5 take 255 down to 0.
                if (m_Alpha > 0)
                    m_Alpha -= 5;
            }
            else if (m_CurrentAction == Fade.Out)
            {
                if (m_Alpha < 255)
                    m_Alpha += 5;
            }

            if (m_Alpha <= 0 || m_Alpha >= 255)
            {
                // On the fade-out after the initial one, reaching 255 closes the form.
                if (m_Alpha >= 255 && counter == 1)
                {
                    this.Close();
                    if (t != null && t.IsAlive)
                        t.Abort();
                }
                else if (m_Alpha >= 255)
                    counter++;

                // Releases DoWork and stops ticking until the next UpdateTimerEnable(true).
                m_FinishEvent.Set();
                timerFade.Enabled = false;
            }

            this.Invalidate();
        }

        private void UpdateTimerEnable(bool enabled)
        {
            // Calls from the worker thread are re-run on the form's thread; Invoke blocks until
            // that finishes.
            if (this.InvokeRequired)
            {
                UpdateTimerEnableCallback callback = new UpdateTimerEnableCallback(UpdateTimerEnable);
                this.Invoke(callback, new object[] { enabled });
                return;
            }

            timerFade.Enabled = enabled;
        }

        private void doaTransparentLabel1_Click(object sender, EventArgs e)
        {
            m_CurrentAction = Fade.Out;
            UpdateTimerEnable(true);
        }

        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            // Centres the label 40 pixels above the bottom edge: a 600x400 form with a 120-wide
            // label gives (240, 360).
            doaTransparentLabel1.Location = new Point((this.Width / 2) - (doaTransparentLabel1.Width / 2), this.Height - 40);
            
        }

        private void savePictureAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = ImageName + ".jpg";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Saves the clamped, resized copy, not the picture passed to the constructor.
                image.Save(saveFileDialog1.FileName);
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doaTransparentLabel1_Click(new object(), new EventArgs());
        }

        private void ImageForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is Escape; KeyPreview lets the form see it first.
            if ((int)e.KeyChar == 27)
            {
                doaTransparentLabel1_Click(new object(), new EventArgs());
                e.Handled = true;
            }
        }
        #endregion
    }
}
