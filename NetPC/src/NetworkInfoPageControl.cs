/*
 * Shows one network's details in a dark, scrollable page: name, logo, country flag, country, first
 * broadcast, company, website and description. UpdateNetworkInfo copies a Network's values into
 * the designer-built controls through the InvokeResources and ImageEdit helpers and keeps that
 * network in NetworkClass. PictureBox_Paint then narrows the logo box to the logo's width, and
 * DesTextBox_ContentsResized grows the description box to fit its text. A value of "-" marks a
 * missing website, description or flag. SetMainForm has to be called before the website label is
 * clicked, because the click calls RunLink on the stored main form by reflection.
 */
#region Imports

using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using PelbeRix;

using CALMENO;

#endregion

namespace NetPC
{
    public class NetworkInfoPageControl : UserControl
    {

        #region Fields

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.PictureBox FlagPictureBox;
        public System.Windows.Forms.RichTextBox DesTextBox;
        public System.Windows.Forms.Label NetworkTitleLabel;
        public System.Windows.Forms.Label WebsiteLabel2;
        public System.Windows.Forms.Label WebsiteLabel;
        public System.Windows.Forms.PictureBox PictureBox;
        public System.Windows.Forms.Label CompanyLabel2;
        public System.Windows.Forms.Label frstBroadCastLabel2;
        public System.Windows.Forms.Label frstBroadCastLabel;
        public System.Windows.Forms.Label CountryLabel2;
        public System.Windows.Forms.Label CompanyLabel;
        public System.Windows.Forms.Label CountryLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;

        /// <summary>
        /// Holds the object passed to SetMainForm and stays null until that call;
        /// WebsiteLabel2_Click is the only reader here.
        /// </summary>
        private object mainForm;
        private Engine engine;
        /// <summary>
        /// The network last passed to UpdateNetworkInfo; it is assigned before any control changes,
        /// so it is kept even if a later step throws.
        /// </summary>
        private Network NetworkClass;
        /// <summary>
        /// A fixed reference box for fitting logos; only the constructor writes it.
        /// </summary>
        private Size InitialPictureBoxSize;

        #endregion

        #region Dispose

        /// <summary>
        /// Follows the standard pattern: managed resources in components are released only when
        /// disposing is true, and base.Dispose always runs afterwards to release the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Docked controls added later are docked first. The Add order DesTextBox, panel1,
        /// NetworkTitleLabel therefore stacks the title, then panel1, then the description from the
        /// top, and changing the order of the Add calls changes the page order. Inside panel1 the
        /// logo and the caption column (panel2) dock left and the value column (panel5) fills the
        /// rest.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkInfoPageControl));
            this.DesTextBox = new System.Windows.Forms.RichTextBox();
            this.NetworkTitleLabel = new System.Windows.Forms.Label();
            this.WebsiteLabel2 = new System.Windows.Forms.Label();
            this.WebsiteLabel = new System.Windows.Forms.Label();
            this.CompanyLabel2 = new System.Windows.Forms.Label();
            this.frstBroadCastLabel2 = new System.Windows.Forms.Label();
            this.frstBroadCastLabel = new System.Windows.Forms.Label();
            this.CountryLabel2 = new System.Windows.Forms.Label();
            this.CompanyLabel = new System.Windows.Forms.Label();
            this.CountryLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FlagPictureBox = new System.Windows.Forms.PictureBox();
            this.PictureBox = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlagPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // DesTextBox
            // 
            this.DesTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.DesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DesTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.DesTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.DesTextBox.Font = new System.Drawing.Font("Calibri", 12.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DesTextBox.ForeColor = System.Drawing.Color.White;
            this.DesTextBox.Location = new System.Drawing.Point(30, 265);
            this.DesTextBox.Name = "DesTextBox";
            this.DesTextBox.ReadOnly = true;
            this.DesTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.DesTextBox.ShortcutsEnabled = false;
            this.DesTextBox.Size = new System.Drawing.Size(540, 202);
            this.DesTextBox.TabIndex = 131;
            this.DesTextBox.TabStop = false;
            this.DesTextBox.Text = resources.GetString("DesTextBox.Text");
            this.DesTextBox.ContentsResized += new System.Windows.Forms.ContentsResizedEventHandler(this.DesTextBox_ContentsResized);
            // 
            // NetworkTitleLabel
            // 
            this.NetworkTitleLabel.AutoEllipsis = true;
            this.NetworkTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.NetworkTitleLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.NetworkTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.NetworkTitleLabel.Font = new System.Drawing.Font("Calibri", 21.44F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NetworkTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.NetworkTitleLabel.Location = new System.Drawing.Point(30, 0);
            this.NetworkTitleLabel.Name = "NetworkTitleLabel";
            this.NetworkTitleLabel.Size = new System.Drawing.Size(540, 50);
            this.NetworkTitleLabel.TabIndex = 127;
            this.NetworkTitleLabel.Text = "NBC";
            this.NetworkTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.NetworkTitleLabel.UseCompatibleTextRendering = true;
            // 
            // WebsiteLabel2
            // 
            this.WebsiteLabel2.AutoEllipsis = true;
            this.WebsiteLabel2.BackColor = System.Drawing.Color.Transparent;
            this.WebsiteLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.WebsiteLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.WebsiteLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.WebsiteLabel2.ForeColor = System.Drawing.Color.White;
            this.WebsiteLabel2.Location = new System.Drawing.Point(0, 10);
            this.WebsiteLabel2.Name = "WebsiteLabel2";
            this.WebsiteLabel2.Size = new System.Drawing.Size(169, 27);
            this.WebsiteLabel2.TabIndex = 126;
            this.WebsiteLabel2.Text = "Rachel Green";
            this.WebsiteLabel2.MouseLeave += new System.EventHandler(this.WebsiteLabel2_MouseLeave);
            this.WebsiteLabel2.Click += new System.EventHandler(this.WebsiteLabel2_Click);
            this.WebsiteLabel2.MouseEnter += new System.EventHandler(this.WebsiteLabel2_MouseEnter);
            // 
            // WebsiteLabel
            // 
            this.WebsiteLabel.BackColor = System.Drawing.Color.Transparent;
            this.WebsiteLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.WebsiteLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.WebsiteLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.WebsiteLabel.ForeColor = System.Drawing.Color.Silver;
            this.WebsiteLabel.Location = new System.Drawing.Point(15, 10);
            this.WebsiteLabel.Name = "WebsiteLabel";
            this.WebsiteLabel.Size = new System.Drawing.Size(106, 27);
            this.WebsiteLabel.TabIndex = 125;
            this.WebsiteLabel.Text = "Official Website:";
            // 
            // CompanyLabel2
            // 
            this.CompanyLabel2.AutoEllipsis = true;
            this.CompanyLabel2.BackColor = System.Drawing.Color.Transparent;
            this.CompanyLabel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.CompanyLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.CompanyLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.CompanyLabel2.ForeColor = System.Drawing.Color.White;
            this.CompanyLabel2.Location = new System.Drawing.Point(0, 87);
            this.CompanyLabel2.Name = "CompanyLabel2";
            this.CompanyLabel2.Size = new System.Drawing.Size(169, 25);
            this.CompanyLabel2.TabIndex = 123;
            this.CompanyLabel2.Text = "New York";
            // 
            // frstBroadCastLabel2
            // 
            this.frstBroadCastLabel2.AutoEllipsis = true;
            this.frstBroadCastLabel2.BackColor = System.Drawing.Color.Transparent;
            this.frstBroadCastLabel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.frstBroadCastLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.frstBroadCastLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.frstBroadCastLabel2.ForeColor = System.Drawing.Color.White;
            this.frstBroadCastLabel2.Location = new System.Drawing.Point(0, 62);
            this.frstBroadCastLabel2.Name = "frstBroadCastLabel2";
            this.frstBroadCastLabel2.Size = new System.Drawing.Size(169, 25);
            this.frstBroadCastLabel2.TabIndex = 122;
            this.frstBroadCastLabel2.Text = "USA";
            // 
            // frstBroadCastLabel
            // 
            this.frstBroadCastLabel.BackColor = System.Drawing.Color.Transparent;
            this.frstBroadCastLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.frstBroadCastLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.frstBroadCastLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.frstBroadCastLabel.ForeColor = System.Drawing.Color.Silver;
            this.frstBroadCastLabel.Location = new System.Drawing.Point(15, 62);
            this.frstBroadCastLabel.Name = "frstBroadCastLabel";
            this.frstBroadCastLabel.Size = new System.Drawing.Size(106, 25);
            this.frstBroadCastLabel.TabIndex = 121;
            this.frstBroadCastLabel.Text = "First Broadcast:";
            // 
            // CountryLabel2
            // 
            this.CountryLabel2.AutoEllipsis = true;
            this.CountryLabel2.BackColor = System.Drawing.Color.Transparent;
            this.CountryLabel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.CountryLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CountryLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.CountryLabel2.ForeColor = System.Drawing.Color.White;
            this.CountryLabel2.Location = new System.Drawing.Point(19, 0);
            this.CountryLabel2.Name = "CountryLabel2";
            this.CountryLabel2.Size = new System.Drawing.Size(150, 25);
            this.CountryLabel2.TabIndex = 120;
            this.CountryLabel2.Text = "April 03, 2007";
            // 
            // CompanyLabel
            // 
            this.CompanyLabel.BackColor = System.Drawing.Color.Transparent;
            this.CompanyLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CompanyLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CompanyLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.CompanyLabel.ForeColor = System.Drawing.Color.Silver;
            this.CompanyLabel.Location = new System.Drawing.Point(15, 87);
            this.CompanyLabel.Name = "CompanyLabel";
            this.CompanyLabel.Size = new System.Drawing.Size(106, 25);
            this.CompanyLabel.TabIndex = 119;
            this.CompanyLabel.Text = "Company:";
            // 
            // CountryLabel
            // 
            this.CountryLabel.BackColor = System.Drawing.Color.Transparent;
            this.CountryLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CountryLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CountryLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.CountryLabel.ForeColor = System.Drawing.Color.Silver;
            this.CountryLabel.Location = new System.Drawing.Point(15, 37);
            this.CountryLabel.Name = "CountryLabel";
            this.CountryLabel.Size = new System.Drawing.Size(106, 25);
            this.CountryLabel.TabIndex = 116;
            this.CountryLabel.Text = "Country:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.PictureBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(30, 50);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.panel1.Size = new System.Drawing.Size(540, 215);
            this.panel1.TabIndex = 133;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.panel5.Controls.Add(this.CompanyLabel2);
            this.panel5.Controls.Add(this.frstBroadCastLabel2);
            this.panel5.Controls.Add(this.panel3);
            this.panel5.Controls.Add(this.WebsiteLabel2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(371, 0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.panel5.Size = new System.Drawing.Size(169, 200);
            this.panel5.TabIndex = 136;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.CountryLabel2);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 37);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(169, 25);
            this.panel3.TabIndex = 135;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.FlagPictureBox);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(19, 25);
            this.panel4.TabIndex = 136;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.CompanyLabel);
            this.panel2.Controls.Add(this.frstBroadCastLabel);
            this.panel2.Controls.Add(this.CountryLabel);
            this.panel2.Controls.Add(this.WebsiteLabel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(250, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(15, 10, 0, 0);
            this.panel2.Size = new System.Drawing.Size(121, 200);
            this.panel2.TabIndex = 134;
            // 
            // FlagPictureBox
            // 
            this.FlagPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.FlagPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FlagPictureBox.BackgroundImage")));
            this.FlagPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlagPictureBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.FlagPictureBox.ErrorImage = null;
            this.FlagPictureBox.Location = new System.Drawing.Point(3, 3);
            this.FlagPictureBox.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.FlagPictureBox.Name = "FlagPictureBox";
            this.FlagPictureBox.Size = new System.Drawing.Size(16, 11);
            this.FlagPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.FlagPictureBox.TabIndex = 132;
            this.FlagPictureBox.TabStop = false;
            // 
            // PictureBox
            // 
            this.PictureBox.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.PictureBox.ErrorImage = global::NetPC.Properties.Resources.Image_Unavailable_240x200;
            this.PictureBox.InitialImage = global::NetPC.Properties.Resources.loadingGray___240x200;
            this.PictureBox.Location = new System.Drawing.Point(0, 0);
            this.PictureBox.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.PictureBox.Name = "PictureBox";
            this.PictureBox.Size = new System.Drawing.Size(250, 200);
            this.PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBox.TabIndex = 124;
            this.PictureBox.TabStop = false;
            this.PictureBox.Click += new System.EventHandler(this.PictureBox_Click);
            this.PictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureBox_Paint);
            // 
            // NetworkInfoPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16.64F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Controls.Add(this.DesTextBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.NetworkTitleLabel);
            this.Name = "NetworkInfoPageControl";
            this.Padding = new System.Windows.Forms.Padding(30, 0, 30, 10);
            this.Size = new System.Drawing.Size(600, 480);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FlagPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        
        #region Constructor

        public NetworkInfoPageControl()
        {

            InitializeComponent();

            // This must run after InitializeComponent and before any image loads, so it holds the
            // designer size (250x200) that every logo is fitted against.
            this.InitialPictureBoxSize = this.PictureBox.Size;

        }

        #endregion

        #region ScrollFromTop
        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current location prevents the panel from
            // scrolling to the active control when the panel loses and regains focus
            return this.AutoScrollPosition;
        }
        #endregion

        #region Update Network Info

        /// <summary>
        /// Values go out in this order: title, website, country, first broadcast, company,
        /// description, logo, flag. If a step throws, the controls after it still show the previous
        /// network's values.
        /// </summary>
        public void UpdateNetworkInfo(Network n)
        {
            // Thread exceptions and any SystemException, including a NullReferenceException from a
            // null network, are swallowed. Labels already updated before the failure keep their
            // new text.
            try
            {
                NetworkClass = n;

                // change network title label text          
                InvokeResources.ChangeControlText(this.NetworkTitleLabel, this.NetworkClass.Name);

                // change website label and its status
                if (this.NetworkClass.Website == "-")
                {
                    // A missing website gets the default cursor so it does not look clickable; the
                    // click handler also ignores "-".
                    InvokeResources.SetControlCursor(this.WebsiteLabel2, Cursors.Default);

                }
                else
                {
                    InvokeResources.SetControlCursor(this.WebsiteLabel2, Cursors.Hand);
                }
                    // The text is set in both branches, so a missing website shows the "-" itself.
                    InvokeResources.ChangeControlText(this.WebsiteLabel2, this.NetworkClass.Website);

                // change other labels text
                InvokeResources.ChangeControlText(this.CountryLabel2, this.NetworkClass.Country);
                InvokeResources.ChangeControlText(this.frstBroadCastLabel2, this.NetworkClass.FirstBroadCast);
                InvokeResources.ChangeControlText(this.CompanyLabel2, this.NetworkClass.Company);                

                // change description
                if (this.NetworkClass.Description == "-")
                {
                    // The "-" marker is replaced with a readable message, unlike the other fields,
                    // which show "-" as it is.
                    InvokeResources.ChangeControlText(this.DesTextBox, "No Description Available for this Network...");
                }
                else
                {
                    InvokeResources.ChangeControlText(this.DesTextBox, this.NetworkClass.Description);
                }
                
                // change logo picture
                ImageEdit.ChangePictureBoxImage(this.PictureBox, null, this.PictureBox.SizeMode);
                // The old logo is cleared first so it does not stay visible while the new path
                // loads. InitialImage shows while loading and ErrorImage shows if the load fails.
                InvokeResources.SetPictureBoxImageLocation(this.PictureBox, this.NetworkClass.GetImagePathOrURL());
                
                // check network flag picture existance
                // change flag picture
                if (this.NetworkClass.GetFlagImagePathOrURL() != "-")
                {
                    // The flag is loaded from a file as an image, while the logo is loaded from
                    // its path or URL through ImageLocation.
                    ImageEdit.ChangePictureBoxImage(this.FlagPictureBox, ImageEdit.ImageFromFile(this.NetworkClass.GetFlagImagePathOrURL()), PictureBoxSizeMode.Zoom);
                }
                else
                {
                    // Clears any flag left over from the previous network.
                    ImageEdit.ChangePictureBoxImage(this.FlagPictureBox, null, PictureBoxSizeMode.Zoom);
                }

                   
            }
            // if thread was interrupted (the user pressed a key and cancel the thread)
            catch (System.Threading.ThreadInterruptedException)
            {

            }
            // if thread was aborted (program was closed)
            catch (System.Threading.ThreadAbortException)
            {
            }
            // if there was an obvious exception we must be silent
            catch (SystemException)
            {
            }
        
        }

        #endregion

        #region Change Cursor

        /// <summary>
        /// Sets the cursor directly with no marshaling, so like any WinForms control access it must
        /// run on the thread that owns the control.
        /// </summary>
        public void SetCursor(Control control, Cursor cursor)
        {

            control.Cursor = cursor;

        }

        #endregion

        #region Set Text To Label

        /// <summary>
        /// Only exact Label and RichTextBox types are matched, so subclasses and every other
        /// control are left unchanged.
        /// </summary>
        public void SetTextToLabel(Control control, string text)
        {
            // for labels
            if (control.GetType() == typeof(System.Windows.Forms.Label))
            {

                Label label = (Label)control;
                
                label.Text = text;

            }
            // for richtextboxes
            else if (control.GetType() == typeof(System.Windows.Forms.RichTextBox))
            {

                RichTextBox richtextbox = (RichTextBox)control;

                richtextbox.Text = text;

            }
        
        }

        #endregion

        #region Set Image

        /// <summary>
        /// Assigns the image directly, under the same thread rule as SetCursor.
        /// </summary>
        public void SetImage(PictureBox pictureBox, Image image)
        {       

            pictureBox.Image = image;
        
        }

        #endregion

        #region Picture Click - View Image

        private void PictureBox_Click(object sender, EventArgs e)
        {

            // Opens whatever image the logo box currently holds in the image viewer, with an empty
            // title.
            ImageForm.ViewImage(this.PictureBox.Image, "");

        }

        #endregion

        #region Website Label Click - Show Network Website

        private void WebsiteLabel2_Click(object sender, EventArgs e)
        {
            // This test reads the label text, so it depends on UpdateNetworkInfo having copied
            // Website into the label unchanged.
            if (this.WebsiteLabel2.Text != "-")
            {
                // RunLink is found by name at run time, so renaming it on the main form breaks
                // this call without a compile error.
                ReflectionEdit.LoadMethod(mainForm, "RunLink", new object[] { this.WebsiteLabel2.Text });
            }

        }

        #endregion

        #region SetMainForm 

        public void SetMainForm(object mainform)
        {
            // Stored for later use by WebsiteLabel2_Click.
            mainForm = mainform;

            // The main form must have a field named "engine" that holds an Engine.
            engine = (Engine)ReflectionEdit.GetFieldValue(mainform, "engine");

        }

        #endregion

        #region Picture Size

        /// <summary>
        /// Paint fires on every redraw. The target width depends only on the image and the fixed
        /// initial size, so a resize made here leads to at most one more paint with the same width
        /// and does not repeat. Height stays at the designer's 200.
        /// </summary>
        private void PictureBox_Paint(object sender, PaintEventArgs e)
        {
            if (this.PictureBox.Image != null)
            {

                // Any failure while sizing is ignored so that painting still goes on.
                try
                {

                    // Width follows the logo's zoom-fit width against the size captured in the
                    // constructor, not the current size. Otherwise a narrow logo would shrink the
                    // box and every later logo would be fitted into that smaller box. Height is
                    // never changed.
                    this.PictureBox.Size = new System.Drawing.Size(ImageEdit.GetZoomFitSize(this.PictureBox.Image.Size, this.InitialPictureBoxSize).Width, this.PictureBox.Height);

                }
                catch
                {

                }
            }
        }

        #endregion

        #region DesTextBox_ContentsResized

        private void DesTextBox_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            // Only DesTextBox is wired to this handler, so the cast always matches.
            RichTextBox des = (RichTextBox)sender;

            // The box has no scroll bars, so it grows to fit its text and the page's AutoScroll
            // scrolls instead. The extra 10 px keeps the last line clear of the bottom edge. For
            // example, content 180 px tall gives a box 190 px tall.
            des.Height = e.NewRectangle.Height + 10;
        }

        #endregion

        #region Website_MouseEnter & Leave

        private void WebsiteLabel2_MouseEnter(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;

            // A hover colour that marks the website as a link; it is wired only to WebsiteLabel2.
            lbl.ForeColor = Color.SteelBlue;

        }

        private void WebsiteLabel2_MouseLeave(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;

            // Restores White, the colour the designer gives this label, so the hover change does
            // not stay.
            lbl.ForeColor = Color.White;

        }

        #endregion
    }
}
