/*
 * Shows one person's profile (title, name, role, birth details, country flag, photo and biography)
 * and lets the user step to the previous or next person in the cast or crew list it came from.
 * SetMainForm must run first: nav-button visibility, photo clicks and prev/next navigation all
 * reach the host form through ReflectionEdit, reading its "ShowClass" or "EpisodeClass" field and
 * calling its "ShowImageForm" or "GoToPage" methods. UpdatePersonInfo stores the person and source
 * page, sets the nav buttons, fills the value labels and images, then resizes the biography box to
 * its text. Prev/next clicks never repaint this control themselves; they write the neighbouring
 * person into the host's "PersonClass" field and ask the host to load the "Profile" page.
 */
namespace PrPC
{
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    using PelbeRix;
    using PrPC.Properties;

    using JALNERO;

    /// <summary>
    /// Profile page user control; its fields are filled by UpdatePersonInfo and it talks to the
    /// host only through the object given to SetMainForm.
    /// </summary>
    public class ProfilePageControl : UserControl
    {
        //User Interface
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public, so code outside the control can reach them; labels ending in 2 receive the
        /// person's values, while their unsuffixed partners keep fixed captions.
        /// </summary>
        public Label PersonNameLabel;
        public Label ShowTitleLabel;
        public Label PlayingLabel2;
        public Label PlayingLabel;
        public PictureBox ProfilePictureBox;
        public Label BirthPlaceLabel2;
        public Label CountryLabel2;
        public Label CountryLabel;
        public Label DOBLabel2;
        public Label BirthPlaceLabel;
        public Label DOBLabel;
        public RichTextBox BiographyTextBox;
        public PictureBox FlagPictureBox;
        public Label NameLabel;
        public Label NameLabel2;

        /// <summary>
        /// Layout containers: panel6 is the top bar holding the show title and panel7 with the
        /// prev/next labels; panel5 holds the photo, the caption column panel1 and the value column
        /// panel2; panel3 and panel4 put the flag just left of the country value.
        /// </summary>
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Label prevLabel;
        private Label nextLabel;
        private ToolTip toolTip1;


        //Defined Variables
        private Engine engine = null;

        //Reference Variables
        private object mainForm = null;

        //Defined Variables
        private Person PersonClass = null;
        /// <summary>
        /// Only "TV Show Info" and "Episode Info" switch on navigation logic; any other value, such
        /// as the "-" set by the constructor, leaves the nav labels untouched.
        /// </summary>
        public string sourcePage; 
        /// <summary>
        /// Taken from the laid-out picture box so the Paint handler can always fit against the
        /// original box rather than its last resized width.
        /// </summary>
        private Size InitialPictureBoxSize;



        //Functions
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also releases the tooltip, which was registered with it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree; with Dock Top, later-added children dock first, so the
        /// top-to-bottom order is panel6, PersonNameLabel, panel5, then BiographyTextBox, the
        /// reverse of the Controls.Add calls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfilePageControl));
            this.PersonNameLabel = new System.Windows.Forms.Label();
            this.ShowTitleLabel = new System.Windows.Forms.Label();
            this.PlayingLabel2 = new System.Windows.Forms.Label();
            this.PlayingLabel = new System.Windows.Forms.Label();
            this.BirthPlaceLabel2 = new System.Windows.Forms.Label();
            this.CountryLabel2 = new System.Windows.Forms.Label();
            this.CountryLabel = new System.Windows.Forms.Label();
            this.DOBLabel2 = new System.Windows.Forms.Label();
            this.BirthPlaceLabel = new System.Windows.Forms.Label();
            this.DOBLabel = new System.Windows.Forms.Label();
            this.BiographyTextBox = new System.Windows.Forms.RichTextBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.NameLabel2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.FlagPictureBox = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ProfilePictureBox = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.prevLabel = new System.Windows.Forms.Label();
            this.nextLabel = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlagPictureBox)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilePictureBox)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // PersonNameLabel
            // 
            this.PersonNameLabel.AutoEllipsis = true;
            this.PersonNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.PersonNameLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.PersonNameLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.PersonNameLabel.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.PersonNameLabel.ForeColor = System.Drawing.Color.Silver;
            this.PersonNameLabel.Location = new System.Drawing.Point(30, 50);
            this.PersonNameLabel.Name = "PersonNameLabel";
            this.PersonNameLabel.Size = new System.Drawing.Size(540, 25);
            this.PersonNameLabel.TabIndex = 111;
            this.PersonNameLabel.Text = "Jennifer Aniston\'s Profile";
            this.PersonNameLabel.UseCompatibleTextRendering = true;
            // 
            // ShowTitleLabel
            // 
            this.ShowTitleLabel.AutoEllipsis = true;
            this.ShowTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.ShowTitleLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ShowTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShowTitleLabel.Font = new System.Drawing.Font("Calibri", 23.04F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ShowTitleLabel.ForeColor = System.Drawing.Color.FromArgb(13, 139, 228);
            this.ShowTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.ShowTitleLabel.Name = "ShowTitleLabel";
            this.ShowTitleLabel.Size = new System.Drawing.Size(444, 50);
            this.ShowTitleLabel.TabIndex = 110;
            this.ShowTitleLabel.Text = "Show Name";
            this.ShowTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ShowTitleLabel.UseCompatibleTextRendering = true;
            // 
            // PlayingLabel2
            // 
            this.PlayingLabel2.AutoEllipsis = true;
            this.PlayingLabel2.BackColor = System.Drawing.Color.Transparent;
            this.PlayingLabel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.PlayingLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.PlayingLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.PlayingLabel2.ForeColor = System.Drawing.Color.White;
            this.PlayingLabel2.Location = new System.Drawing.Point(0, 35);
            this.PlayingLabel2.Name = "PlayingLabel2";
            this.PlayingLabel2.Size = new System.Drawing.Size(254, 25);
            this.PlayingLabel2.TabIndex = 109;
            this.PlayingLabel2.Text = "Rachel Green";
            // 
            // PlayingLabel
            // 
            this.PlayingLabel.BackColor = System.Drawing.Color.Transparent;
            this.PlayingLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.PlayingLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.PlayingLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.PlayingLabel.ForeColor = System.Drawing.Color.Silver;
            this.PlayingLabel.Location = new System.Drawing.Point(15, 35);
            this.PlayingLabel.Name = "PlayingLabel";
            this.PlayingLabel.Size = new System.Drawing.Size(106, 25);
            this.PlayingLabel.TabIndex = 108;
            this.PlayingLabel.Text = "Playing:";
            // 
            // BirthPlaceLabel2
            // 
            this.BirthPlaceLabel2.AutoEllipsis = true;
            this.BirthPlaceLabel2.BackColor = System.Drawing.Color.Transparent;
            this.BirthPlaceLabel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.BirthPlaceLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.BirthPlaceLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.BirthPlaceLabel2.ForeColor = System.Drawing.Color.White;
            this.BirthPlaceLabel2.Location = new System.Drawing.Point(0, 110);
            this.BirthPlaceLabel2.Name = "BirthPlaceLabel2";
            this.BirthPlaceLabel2.Size = new System.Drawing.Size(254, 25);
            this.BirthPlaceLabel2.TabIndex = 106;
            this.BirthPlaceLabel2.Text = "New York";
            // 
            // CountryLabel2
            // 
            this.CountryLabel2.AutoEllipsis = true;
            this.CountryLabel2.BackColor = System.Drawing.Color.Transparent;
            this.CountryLabel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.CountryLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CountryLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.CountryLabel2.ForeColor = System.Drawing.Color.White;
            this.CountryLabel2.Location = new System.Drawing.Point(16, 0);
            this.CountryLabel2.Name = "CountryLabel2";
            this.CountryLabel2.Size = new System.Drawing.Size(238, 25);
            this.CountryLabel2.TabIndex = 105;
            this.CountryLabel2.Text = "USA";
            // 
            // CountryLabel
            // 
            this.CountryLabel.BackColor = System.Drawing.Color.Transparent;
            this.CountryLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CountryLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CountryLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.CountryLabel.ForeColor = System.Drawing.Color.Silver;
            this.CountryLabel.Location = new System.Drawing.Point(15, 85);
            this.CountryLabel.Name = "CountryLabel";
            this.CountryLabel.Size = new System.Drawing.Size(106, 25);
            this.CountryLabel.TabIndex = 104;
            this.CountryLabel.Text = "Country Of Birth:";
            // 
            // DOBLabel2
            // 
            this.DOBLabel2.AutoEllipsis = true;
            this.DOBLabel2.BackColor = System.Drawing.Color.Transparent;
            this.DOBLabel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.DOBLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.DOBLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DOBLabel2.ForeColor = System.Drawing.Color.White;
            this.DOBLabel2.Location = new System.Drawing.Point(0, 60);
            this.DOBLabel2.Name = "DOBLabel2";
            this.DOBLabel2.Size = new System.Drawing.Size(254, 25);
            this.DOBLabel2.TabIndex = 103;
            this.DOBLabel2.Text = "April 03, 2007";
            // 
            // BirthPlaceLabel
            // 
            this.BirthPlaceLabel.BackColor = System.Drawing.Color.Transparent;
            this.BirthPlaceLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.BirthPlaceLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.BirthPlaceLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.BirthPlaceLabel.ForeColor = System.Drawing.Color.Silver;
            this.BirthPlaceLabel.Location = new System.Drawing.Point(15, 110);
            this.BirthPlaceLabel.Name = "BirthPlaceLabel";
            this.BirthPlaceLabel.Size = new System.Drawing.Size(106, 25);
            this.BirthPlaceLabel.TabIndex = 102;
            this.BirthPlaceLabel.Text = "Birth Place:";
            // 
            // DOBLabel
            // 
            this.DOBLabel.BackColor = System.Drawing.Color.Transparent;
            this.DOBLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.DOBLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.DOBLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DOBLabel.ForeColor = System.Drawing.Color.Silver;
            this.DOBLabel.Location = new System.Drawing.Point(15, 60);
            this.DOBLabel.Name = "DOBLabel";
            this.DOBLabel.Size = new System.Drawing.Size(106, 25);
            this.DOBLabel.TabIndex = 99;
            this.DOBLabel.Text = "Date Of Birth:";
            // 
            // BiographyTextBox
            // 
            this.BiographyTextBox.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.BiographyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BiographyTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.BiographyTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.BiographyTextBox.Font = new System.Drawing.Font("Calibri", 12.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.BiographyTextBox.ForeColor = System.Drawing.Color.White;
            this.BiographyTextBox.Location = new System.Drawing.Point(30, 290);
            this.BiographyTextBox.Name = "BiographyTextBox";
            this.BiographyTextBox.ReadOnly = true;
            this.BiographyTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.BiographyTextBox.ShortcutsEnabled = false;
            this.BiographyTextBox.Size = new System.Drawing.Size(540, 180);
            this.BiographyTextBox.TabIndex = 114;
            this.BiographyTextBox.TabStop = false;
            this.BiographyTextBox.Text = resources.GetString("BiographyTextBox.Text");
            // 
            // NameLabel
            // 
            this.NameLabel.BackColor = System.Drawing.Color.Transparent;
            this.NameLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.NameLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.NameLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NameLabel.ForeColor = System.Drawing.Color.Silver;
            this.NameLabel.Location = new System.Drawing.Point(15, 10);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(106, 25);
            this.NameLabel.TabIndex = 100;
            this.NameLabel.Text = "Name:";
            // 
            // NameLabel2
            // 
            this.NameLabel2.AutoEllipsis = true;
            this.NameLabel2.BackColor = System.Drawing.Color.Transparent;
            this.NameLabel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.NameLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.NameLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NameLabel2.ForeColor = System.Drawing.Color.White;
            this.NameLabel2.Location = new System.Drawing.Point(0, 10);
            this.NameLabel2.Name = "NameLabel2";
            this.NameLabel2.Size = new System.Drawing.Size(254, 25);
            this.NameLabel2.TabIndex = 101;
            this.NameLabel2.Text = "Jennifer Aniston";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BirthPlaceLabel);
            this.panel1.Controls.Add(this.CountryLabel);
            this.panel1.Controls.Add(this.DOBLabel);
            this.panel1.Controls.Add(this.PlayingLabel);
            this.panel1.Controls.Add(this.NameLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(165, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(15, 10, 0, 0);
            this.panel1.Size = new System.Drawing.Size(121, 200);
            this.panel1.TabIndex = 116;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.panel2.Controls.Add(this.BirthPlaceLabel2);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.DOBLabel2);
            this.panel2.Controls.Add(this.PlayingLabel2);
            this.panel2.Controls.Add(this.NameLabel2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(286, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.panel2.Size = new System.Drawing.Size(254, 200);
            this.panel2.TabIndex = 117;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.CountryLabel2);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 85);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(254, 25);
            this.panel3.TabIndex = 118;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.FlagPictureBox);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(16, 25);
            this.panel4.TabIndex = 119;
            // 
            // FlagPictureBox
            // 
            this.FlagPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.FlagPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FlagPictureBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.FlagPictureBox.ErrorImage = null;
            this.FlagPictureBox.Location = new System.Drawing.Point(0, 2);
            this.FlagPictureBox.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.FlagPictureBox.Name = "FlagPictureBox";
            this.FlagPictureBox.Size = new System.Drawing.Size(16, 11);
            this.FlagPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.FlagPictureBox.TabIndex = 115;
            this.FlagPictureBox.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Controls.Add(this.panel1);
            this.panel5.Controls.Add(this.ProfilePictureBox);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(30, 75);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.panel5.Size = new System.Drawing.Size(540, 215);
            this.panel5.TabIndex = 118;
            // 
            // ProfilePictureBox
            // 
            this.ProfilePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.ProfilePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ProfilePictureBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.ProfilePictureBox.ErrorImage = global::PrPC.Properties.Resources.Image_Unavailable_165x200;
            this.ProfilePictureBox.InitialImage = global::PrPC.Properties.Resources.loadingGray___165x200;
            this.ProfilePictureBox.Location = new System.Drawing.Point(0, 0);
            this.ProfilePictureBox.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.ProfilePictureBox.Name = "ProfilePictureBox";
            this.ProfilePictureBox.Size = new System.Drawing.Size(165, 200);
            this.ProfilePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ProfilePictureBox.TabIndex = 107;
            this.ProfilePictureBox.TabStop = false;
            this.ProfilePictureBox.Click += new System.EventHandler(this.ProfilePictureBox_Click);
            this.ProfilePictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.ProfilePictureBox_Paint);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ShowTitleLabel);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(30, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(540, 50);
            this.panel6.TabIndex = 119;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.prevLabel);
            this.panel7.Controls.Add(this.nextLabel);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(444, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(96, 50);
            this.panel7.TabIndex = 120;
            // 
            // prevLabel
            // 
            this.prevLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.prevLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.prevLabel.ForeColor = System.Drawing.Color.White;
            this.prevLabel.Image = global::PrPC.Properties.Resources.prevIcon;
            this.prevLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.prevLabel.Location = new System.Drawing.Point(9, 7);
            this.prevLabel.Name = "prevLabel";
            this.prevLabel.Size = new System.Drawing.Size(36, 37);
            this.prevLabel.TabIndex = 3;
            this.prevLabel.Text = "Prev.";
            this.prevLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.prevLabel, "Prev. Person");
            this.prevLabel.MouseLeave += new System.EventHandler(this.prevLabel_MouseLeave);
            this.prevLabel.Click += new System.EventHandler(this.prevLabel_Click);
            this.prevLabel.MouseEnter += new System.EventHandler(this.prevLabel_MouseEnter);
            // 
            // nextLabel
            // 
            this.nextLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nextLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.nextLabel.ForeColor = System.Drawing.Color.White;
            this.nextLabel.Image = global::PrPC.Properties.Resources.nextIcon;
            this.nextLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.nextLabel.Location = new System.Drawing.Point(52, 7);
            this.nextLabel.Name = "nextLabel";
            this.nextLabel.Size = new System.Drawing.Size(36, 37);
            this.nextLabel.TabIndex = 2;
            this.nextLabel.Text = "Next";
            this.nextLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.nextLabel, "Next Person");
            this.nextLabel.MouseLeave += new System.EventHandler(this.nextLabel_MouseLeave);
            this.nextLabel.Click += new System.EventHandler(this.nextLabel_Click);
            this.nextLabel.MouseEnter += new System.EventHandler(this.nextLabel_MouseEnter);
            // 
            // ProfilePageControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.Controls.Add(this.BiographyTextBox);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.PersonNameLabel);
            this.Controls.Add(this.panel6);
            this.Name = "ProfilePageControl";
            this.Padding = new System.Windows.Forms.Padding(30, 0, 30, 10);
            this.Size = new System.Drawing.Size(600, 480);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FlagPictureBox)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProfilePictureBox)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public ProfilePageControl()
        {
            // Must run before anything else here, since it creates every control the fields refer
            // to.
            InitializeComponent();

            this.sourcePage = "-";
            // Read after InitializeComponent, when the size is the designed 165x200.
            this.InitialPictureBoxSize = this.ProfilePictureBox.Size;
        }

        /// <summary>
        /// Returning the current position keeps the scrolled view from jumping when a child such as
        /// the biography box gets focus, since AutoScroll is on.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return AutoScrollPosition;
        }

        /// <summary>
        /// Expects SetMainForm to have been called and p to be non-null; a null p or host makes the
        /// later steps throw, which the SystemException handler shows in a TriggerBox.
        /// </summary>
        public void UpdatePersonInfo(Person p, string showName, string sourcepage)
        {
            // Thread interrupt and abort are swallowed silently; any other SystemException is
            // reported by message and the rest of the update is skipped.
            try
            {
                // Both fields must be set before SetNavButtonsVisibilty, which reads them.
                this.PersonClass = p;
                this.sourcePage = sourcepage;
                SetNavButtonsVisibilty();


                InvokeResources.ChangeControlText(this.ShowTitleLabel, showName);


                //Update Info
                InvokeResources.ChangeControlText(this.PersonNameLabel, this.PersonClass.Name + "'s Profile");
                InvokeResources.ChangeControlText(this.NameLabel2, this.PersonClass.Name);
                InvokeResources.ChangeControlText(this.PlayingLabel2, this.PersonClass.Role);
                InvokeResources.ChangeControlText(this.DOBLabel2, this.PersonClass.DateOfBirth);
                InvokeResources.ChangeControlText(this.CountryLabel2, this.PersonClass.CountryOfBirth);
                InvokeResources.ChangeControlText(this.BirthPlaceLabel2, this.PersonClass.BirthPlace);
                // "-" marks a missing value throughout Person; here it is swapped for a readable
                // message.
                if (this.PersonClass.Biography == "-")
                {
                    InvokeResources.ChangeControlText(this.BiographyTextBox, "No Biography Available for this Person...");
                }
                else
                {
                    InvokeResources.ChangeControlText(this.BiographyTextBox, this.PersonClass.Biography);
                }

                //Upate Profile Image
                ImageEdit.ChangePictureBoxImage(this.ProfilePictureBox, Resources.loadingGray___165x200, this.ProfilePictureBox.SizeMode);

                // The loading picture is put in first; a real path or URL is then handed to the
                // picture box, whose ErrorImage (the unavailable picture) appears if that load
                // fails.
                if (this.PersonClass.PicURL != "-")
                {
                    this.ProfilePictureBox.ImageLocation = this.PersonClass.PicURL;
                }
                else
                {
                    ImageEdit.ChangePictureBoxImage(this.ProfilePictureBox, Resources.Image_Unavailable_165x200, this.ProfilePictureBox.SizeMode);
                }


                //Update Flag Image
                if (this.PersonClass.GetFlagImagePathOrURL() != "-")
                {
                    // The flag is read through ImageEdit and zoomed into its 16x11 box.
                    ImageEdit.ChangePictureBoxImage(this.FlagPictureBox, ImageEdit.ImageFromFile(this.PersonClass.GetFlagImagePathOrURL()), PictureBoxSizeMode.Zoom);
                }
                else
                {
                    // With no flag source the box is cleared instead of keeping the previous
                    // person's flag.
                    ImageEdit.ChangePictureBoxImage(this.FlagPictureBox, null, PictureBoxSizeMode.Zoom);
                }

                //Update Controls
                UpdateTexBoxHeight();
            }
            catch (ThreadInterruptedException) { }
            catch (ThreadAbortException) { }
            catch (SystemException ex) { TriggerBox.Appear(ex.Message, "System Exception"); }
        }

        /// <summary>
        /// Hides prev when the person is first in the source list and next when last, locating the
        /// person by the Name and Role pair; for example, in a three-person cast the middle one
        /// shows both labels and the first hides only prev.
        /// </summary>
        public void SetNavButtonsVisibilty()
        {
            // The list object is read from the host each time, so it reflects whatever show or
            // episode the host holds now.
            if (sourcePage == "TV Show Info")
            {
                if (PersonClass.personType == "Cast")
                {
                    //get show object
                    Show sh = (Show) ReflectionEdit.GetFieldValue(this.mainForm, "ShowClass");
                    
                    //Check if Person is First Person in list
                    if (sh.IsFirstCastPerson(PersonClass.Name, PersonClass.Role))
                        InvokeResources.HideControl(this.prevLabel);
                    else
                        InvokeResources.ShowControl(this.prevLabel);

                    //Check if Person is Last Person in list
                    if (sh.IsLastCastPerson(PersonClass.Name, PersonClass.Role))
                        InvokeResources.HideControl(this.nextLabel);
                    else
                        InvokeResources.ShowControl(this.nextLabel);
                }
                else if (PersonClass.personType == "Crew")
                {
                    //get show object
                    Show sh = (Show) ReflectionEdit.GetFieldValue(this.mainForm, "ShowClass");
                    
                    //Check if Person is First Person in list
                    if (sh.IsFirstCrewPerson(PersonClass.Name, PersonClass.Role))
                        InvokeResources.HideControl(this.prevLabel);
                    else
                        InvokeResources.ShowControl(this.prevLabel);

                    //Check if Person is Last Person in list
                    if (sh.IsLastCrewPerson(PersonClass.Name, PersonClass.Role))
                        InvokeResources.HideControl(this.nextLabel);
                    else
                        InvokeResources.ShowControl(this.nextLabel);
                }
            }
            else if (sourcePage == "Episode Info")
            {
                // Same checks as above against the episode's lists; a personType other than "Cast"
                // or "Crew" changes nothing.
                if (PersonClass.personType == "Cast")
                {
                    //get episode object
                    Episode ep = (Episode) ReflectionEdit.GetFieldValue(this.mainForm, "EpisodeClass");
                    
                    //Check if Person is First Person in list
                    if (ep.IsFirstCastPerson(PersonClass.Name, PersonClass.Role))
                        InvokeResources.HideControl(this.prevLabel);
                    else
                        InvokeResources.ShowControl(this.prevLabel);

                    //Check if Person is Last Person in list
                    if (ep.IsLastCastPerson(PersonClass.Name, PersonClass.Role))
                        InvokeResources.HideControl(this.nextLabel);
                    else
                        InvokeResources.ShowControl(this.nextLabel);
                }
                else if (PersonClass.personType == "Crew")                
                {
                    //get episode object 
                    Episode ep = (Episode) ReflectionEdit.GetFieldValue(this.mainForm, "EpisodeClass");
                   
                    //Check if Person is First Person in list
                    if (ep.IsFirstCrewPerson(PersonClass.Name, PersonClass.Role))
                        InvokeResources.HideControl(this.prevLabel);
                    else
                        InvokeResources.ShowControl(this.prevLabel);

                    //Check if Person is Last Person in list
                    if (ep.IsLastCrewPerson(PersonClass.Name, PersonClass.Role))
                        InvokeResources.HideControl(this.nextLabel);
                    else
                        InvokeResources.ShowControl(this.nextLabel);
                }
            }
        }

        /// <summary>
        /// Matches exact types, so a Label subclass or any other control is left unchanged.
        /// </summary>
        public void SetTextToLabel(Control control, string text)
        {
            if (control.GetType() == typeof(Label))
            {
                ((Label)control).Text = text;
            }
            else if (control.GetType() == typeof(RichTextBox))
            {
                ((RichTextBox)control).Text = text;
            }
        }
        
        /// <summary>
        /// Passes the image currently displayed, which may still be the loading or unavailable
        /// picture, together with the person's name.
        /// </summary>
        private void ProfilePictureBox_Click(object sender, EventArgs e)
        {
            ReflectionEdit.LoadMethod(this.mainForm, "ShowImageForm", new object[] { ProfilePictureBox.Image, PersonClass.Name });
        }

        /// <summary>
        /// The host must own fields named "engine", "ShowClass" or "EpisodeClass" and
        /// "PersonClass", plus the methods called by name; a wrong type fails the cast here.
        /// </summary>
        public void SetMainForm(object mainform)
        {
            this.mainForm = mainform;
            this.engine = (Engine)ReflectionEdit.GetFieldValue(mainform, "engine");
        }

        /// <summary>
        /// Stretches the resource over the sender's full bounds, so the sender must be a Label or
        /// the cast throws.
        /// </summary>
        private void ScoreLabel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.DrawImage(Resources.square_blue_foreground_small2, 0, 0, ((Label)sender).Width, ((Label)sender).Height);
        }

        /// <summary>
        /// Width becomes the fitted image width computed against InitialPictureBoxSize, and height
        /// stays as docked; any failure is swallowed so painting goes on.
        /// </summary>
        private void ProfilePictureBox_Paint(object sender, PaintEventArgs e)
        {
            if (this.ProfilePictureBox.Image != null)
            {
                try
                {
                    this.ProfilePictureBox.Size = new Size(ImageEdit.GetZoomFitSize(
                                                            this.ProfilePictureBox.Image.Size,
                                                            this.InitialPictureBoxSize).Width,
                                                            this.ProfilePictureBox.Height);

                }
                catch { }
            }
        }

        /// <summary>
        /// Runs through Invoke on the biography box's thread; the width is the control width less
        /// its horizontal padding, 600 - (30 + 30) = 540, matching the docked box. Invoke throws if
        /// the handle is not yet created.
        /// </summary>
        public void UpdateTexBoxHeight()
        {
            this.BiographyTextBox.Invoke(new SetDescBoxPrefdHeight(this.SetDescBoxPrefdHeight),
           new Object[] { this.BiographyTextBox , this.Width - this.Padding.Horizontal});

        }

        /// <summary>
        /// Because ScrollBars is None, the box grows to the full measured text height and the
        /// control's AutoScroll handles overflow.
        /// </summary>
        public void SetDescBoxPrefdHeight(RichTextBox textbox , int width)
        {
         textbox.Height = StringEdit.GetStringHeight(textbox.Text, textbox.Font, width, this.Handle);
        }

        /// <summary>
        /// Looks up the neighbour through the same source object and Name and Role pair as
        /// SetNavButtonsVisibilty; for any other sourcePage or personType the host's PersonClass is
        /// left as is, but "Profile" is still loaded.
        /// </summary>
        private void nextLabel_Click(object sender, EventArgs e)
        {
            //Set Person Info
            if (sourcePage == "TV Show Info")
            {
                if (PersonClass.personType == "Cast")
                {
                    Person p = ((Show)ReflectionEdit.GetFieldValue(this.mainForm, "ShowClass")).GetNextCastPersonByNameAndRole(PersonClass.Name, PersonClass.Role);
                    ReflectionEdit.SetFieldValue(this.mainForm, "PersonClass", p);
                }
                else if (PersonClass.personType == "Crew")
                {
                    Person p = ((Show)ReflectionEdit.GetFieldValue(this.mainForm, "ShowClass")).GetNextCrewPersonByNameAndRole(PersonClass.Name, PersonClass.Role);
                    ReflectionEdit.SetFieldValue(this.mainForm, "PersonClass", p);
                }
            }
            else if (sourcePage == "Episode Info")
            {
                if (PersonClass.personType == "Cast")
                {
                    Person p = ((Episode)ReflectionEdit.GetFieldValue(this.mainForm, "EpisodeClass")).GetNextCastPersonByNameAndRole(PersonClass.Name, PersonClass.Role);
                    ReflectionEdit.SetFieldValue(this.mainForm, "PersonClass", p);
                }
                else if (PersonClass.personType == "Crew")
                {
                    Person p = ((Episode)ReflectionEdit.GetFieldValue(this.mainForm, "EpisodeClass")).GetNextCrewPersonByNameAndRole(PersonClass.Name, PersonClass.Role);
                    ReflectionEdit.SetFieldValue(this.mainForm, "PersonClass", p);
                }
            }


            //Load Page
            ReflectionEdit.LoadMethod(this.mainForm, "GoToPage", new object[] { "Profile" });
        }
        
        /// <summary>
        /// Mirrors nextLabel_Click with the previous-person lookups.
        /// </summary>
        private void prevLabel_Click(object sender, EventArgs e)
        {
            //Set Person Info
            if (sourcePage == "TV Show Info")
            {
                if (PersonClass.personType == "Cast")
                {
                    Person p = ((Show)ReflectionEdit.GetFieldValue(this.mainForm, "ShowClass")).GetPrevCastPersonByNameAndRole(PersonClass.Name, PersonClass.Role);
                    ReflectionEdit.SetFieldValue(this.mainForm, "PersonClass", p);
                }
                else if (PersonClass.personType == "Crew")
                {
                    Person p = ((Show)ReflectionEdit.GetFieldValue(this.mainForm, "ShowClass")).GetPrevCrewPersonByNameAndRole(PersonClass.Name, PersonClass.Role);
                    ReflectionEdit.SetFieldValue(this.mainForm, "PersonClass", p);
                }
            }
            else if (sourcePage == "Episode Info")
            {
                if (PersonClass.personType == "Cast")
                {
                    Person p = ((Episode)ReflectionEdit.GetFieldValue(this.mainForm, "EpisodeClass")).GetPrevCastPersonByNameAndRole(PersonClass.Name, PersonClass.Role);
                    ReflectionEdit.SetFieldValue(this.mainForm, "PersonClass", p);
                }
                else if (PersonClass.personType == "Crew")
                {
                    Person p = ((Episode)ReflectionEdit.GetFieldValue(this.mainForm, "EpisodeClass")).GetPrevCrewPersonByNameAndRole(PersonClass.Name, PersonClass.Role);
                    ReflectionEdit.SetFieldValue(this.mainForm, "PersonClass", p);
                }
            }


            //Load Page
            ReflectionEdit.LoadMethod(this.mainForm, "GoToPage", new object[] { "Profile" });
        }

        /// <summary>
        /// Hover swaps in the highlighted icon; MouseLeave restores the normal one.
        /// </summary>
        private void nextLabel_MouseEnter(object sender, EventArgs e)
        {
            nextLabel.Image = Resources.nextIcon_Enter;
        }

        private void nextLabel_MouseLeave(object sender, EventArgs e)
        {
            nextLabel.Image = Resources.nextIcon;
        }

        private void prevLabel_MouseEnter(object sender, EventArgs e)
        {
            prevLabel.Image = Resources.prevIcon_Enter;
        }

        /// <summary>
        /// Restores the normal prev icon set in InitializeComponent.
        /// </summary>
        private void prevLabel_MouseLeave(object sender, EventArgs e)
        {
            prevLabel.Image = Resources.prevIcon;
        }
    }
}
