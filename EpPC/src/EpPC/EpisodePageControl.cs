/*
 * Shows one episode of a show: show and episode titles, a picture, season and episode numbers,
 * airdate, rating, a description, and crew and guest lists in switchable panes. The host form is
 * held only as an object, so SetMainForm must run first; after that, every host field
 * ("ShowClass", "EpisodeClass", "PersonClass") and host method ("GoToPage",
 * "UpdateEpisodePageTree") is reached by name through ReflectionEdit. UpdateEpisodeInfo is the
 * main entry: it stores the episode, fills labels through InvokeResources, fills both lists
 * through Invoke and then asks the host to refresh its tree. Changing the page or the description
 * text resizes the pane to fit what it shows. The navigation labels, the picture, the list rows
 * and the search label hand control back to the host by setting a host field or calling a host
 * method.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelbeRix;
using System.Threading;
using System.Collections.Generic;
using CALMENO;
using JALNERO;
using Kerido.Controls;

namespace EpPC
{
	/// <summary>
	/// Summary description for EpisodePageControl.
	/// </summary>
	public class EpisodePageControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public System.Windows.Forms.Label EpisodeTitleLabel;
		public System.Windows.Forms.Label ShowTitleLabel;
		public System.Windows.Forms.Label EpNumLabel2;
		public System.Windows.Forms.PictureBox EpPictureBox;
		public System.Windows.Forms.Label EpRatingLabel2;
		public System.Windows.Forms.Label EpAirdateLabel2;
		public System.Windows.Forms.Label SeasonLabel2;
		public System.Windows.Forms.Label RatingLabel;
		public Kerido.Controls.MultiPaneControl multiPaneControl;
		public Kerido.Controls.MultiPanePage EpDescriptionPage;
		public System.Windows.Forms.RichTextBox EpDescriptionTextBox;
		public Kerido.Controls.MultiPanePage EpCrewPage;
		public CALMENO.ListViewFF EpCrewListView;
		public System.Windows.Forms.ColumnHeader columnHeader24;
		public System.Windows.Forms.ColumnHeader columnHeader25;
		public Kerido.Controls.MultiPanePage EpGuestsPage;
		public CALMENO.ListViewFF EpGuestsListView;
		public System.Windows.Forms.ColumnHeader columnHeader26;
		public System.Windows.Forms.ColumnHeader columnHeader27;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		public System.Windows.Forms.Label AirdateLabel;
		public System.Windows.Forms.Label SeasonNumLabel;
		public System.Windows.Forms.Label EpNumLabel;
		private System.Windows.Forms.ToolTip toolTip1;
		private CALMENO.RatingControl ScoreLabel;
		private CALMENO.TriggerLabel triggerLabel3;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label prevLabel;
		private System.Windows.Forms.Label nextLabel;
		/// <summary>
		/// Episode currently shown, set only by UpdateEpisodeInfo; the click and activate handlers
		/// read it, so they assume an update has already run.
		/// </summary>
		private PelbeRix.Episode EpisodeClass;
		/// <summary>
		/// Taken from the host's field named "engine" in SetMainForm.
		/// </summary>
		private Engine engine;
		/// <summary>
		/// Host object. Its members are looked up by name string, so a renamed host member only
		/// shows up as missing at run time.
		/// </summary>
		private object mainForm;
		/// <summary>
		/// Designer size of the picture box, recorded once in the constructor.
		/// </summary>
		private Size	InitialPictureBoxSize;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// True when called from Dispose() rather than from a finalizer; only then are the
			// managed designer components released.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EpisodePageControl));
			this.EpisodeTitleLabel = new System.Windows.Forms.Label();
			this.ShowTitleLabel = new System.Windows.Forms.Label();
			this.EpNumLabel2 = new System.Windows.Forms.Label();
			this.EpRatingLabel2 = new System.Windows.Forms.Label();
			this.EpAirdateLabel2 = new System.Windows.Forms.Label();
			this.SeasonLabel2 = new System.Windows.Forms.Label();
			this.RatingLabel = new System.Windows.Forms.Label();
			this.multiPaneControl = new Kerido.Controls.MultiPaneControl();
			this.EpDescriptionPage = new Kerido.Controls.MultiPanePage();
			this.EpDescriptionTextBox = new System.Windows.Forms.RichTextBox();
			this.EpCrewPage = new Kerido.Controls.MultiPanePage();
			this.EpCrewListView = new CALMENO.ListViewFF();
			this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
			this.EpGuestsPage = new Kerido.Controls.MultiPanePage();
			this.EpGuestsListView = new CALMENO.ListViewFF();
			this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.EpPictureBox = new System.Windows.Forms.PictureBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.AirdateLabel = new System.Windows.Forms.Label();
			this.SeasonNumLabel = new System.Windows.Forms.Label();
			this.EpNumLabel = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.triggerLabel3 = new CALMENO.TriggerLabel();
			this.ScoreLabel = new CALMENO.RatingControl();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.prevLabel = new System.Windows.Forms.Label();
			this.nextLabel = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.multiPaneControl.SuspendLayout();
			this.EpDescriptionPage.SuspendLayout();
			this.EpCrewPage.SuspendLayout();
			this.EpGuestsPage.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.EpPictureBox)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// EpisodeTitleLabel
			// 
			this.EpisodeTitleLabel.AutoEllipsis = true;
			this.EpisodeTitleLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(27)), ((System.Byte)(27)));
			this.EpisodeTitleLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.EpisodeTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.EpisodeTitleLabel.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.EpisodeTitleLabel.ForeColor = System.Drawing.Color.Silver;
			this.EpisodeTitleLabel.Location = new System.Drawing.Point(10, 50);
			this.EpisodeTitleLabel.Name = "EpisodeTitleLabel";
			this.EpisodeTitleLabel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.EpisodeTitleLabel.Size = new System.Drawing.Size(512, 35);
			this.EpisodeTitleLabel.TabIndex = 133;
			this.EpisodeTitleLabel.Text = "Episode Name";
			this.EpisodeTitleLabel.UseCompatibleTextRendering = true;
			// 
			// ShowTitleLabel
			// 
			this.ShowTitleLabel.AutoEllipsis = true;
			this.ShowTitleLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(27)), ((System.Byte)(27)));
			this.ShowTitleLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.ShowTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ShowTitleLabel.Font = new System.Drawing.Font("Calibri", 23.04F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.ShowTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(13)), ((System.Byte)(139)), ((System.Byte)(228)));
			this.ShowTitleLabel.Location = new System.Drawing.Point(0, 0);
			this.ShowTitleLabel.Name = "ShowTitleLabel";
			this.ShowTitleLabel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.ShowTitleLabel.Size = new System.Drawing.Size(416, 50);
			this.ShowTitleLabel.TabIndex = 132;
			this.ShowTitleLabel.Text = "Show Name";
			this.ShowTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ShowTitleLabel.UseCompatibleTextRendering = true;
			// 
			// EpNumLabel2
			// 
			this.EpNumLabel2.AutoEllipsis = true;
			this.EpNumLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(27)), ((System.Byte)(27)));
			this.EpNumLabel2.Cursor = System.Windows.Forms.Cursors.Default;
			this.EpNumLabel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.EpNumLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.EpNumLabel2.ForeColor = System.Drawing.Color.White;
			this.EpNumLabel2.Location = new System.Drawing.Point(0, 24);
			this.EpNumLabel2.Name = "EpNumLabel2";
			this.EpNumLabel2.Size = new System.Drawing.Size(43, 24);
			this.EpNumLabel2.TabIndex = 131;
			this.EpNumLabel2.Text = "1";
			// 
			// EpRatingLabel2
			// 
			this.EpRatingLabel2.AutoEllipsis = true;
			this.EpRatingLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(27)), ((System.Byte)(27)));
			this.EpRatingLabel2.Cursor = System.Windows.Forms.Cursors.Default;
			this.EpRatingLabel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.EpRatingLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.EpRatingLabel2.ForeColor = System.Drawing.Color.White;
			this.EpRatingLabel2.Location = new System.Drawing.Point(0, 0);
			this.EpRatingLabel2.Name = "EpRatingLabel2";
			this.EpRatingLabel2.Size = new System.Drawing.Size(43, 24);
			this.EpRatingLabel2.TabIndex = 128;
			this.EpRatingLabel2.Text = "9.2/10";
			// 
			// EpAirdateLabel2
			// 
			this.EpAirdateLabel2.AutoEllipsis = true;
			this.EpAirdateLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(27)), ((System.Byte)(27)));
			this.EpAirdateLabel2.Cursor = System.Windows.Forms.Cursors.Default;
			this.EpAirdateLabel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.EpAirdateLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.EpAirdateLabel2.ForeColor = System.Drawing.Color.White;
			this.EpAirdateLabel2.Location = new System.Drawing.Point(0, 72);
			this.EpAirdateLabel2.Name = "EpAirdateLabel2";
			this.EpAirdateLabel2.Size = new System.Drawing.Size(43, 50);
			this.EpAirdateLabel2.TabIndex = 126;
			this.EpAirdateLabel2.Text = "April 03, 2007";
			// 
			// SeasonLabel2
			// 
			this.SeasonLabel2.AutoEllipsis = true;
			this.SeasonLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(27)), ((System.Byte)(27)));
			this.SeasonLabel2.Cursor = System.Windows.Forms.Cursors.Default;
			this.SeasonLabel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.SeasonLabel2.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.SeasonLabel2.ForeColor = System.Drawing.Color.White;
			this.SeasonLabel2.Location = new System.Drawing.Point(0, 48);
			this.SeasonLabel2.Name = "SeasonLabel2";
			this.SeasonLabel2.Size = new System.Drawing.Size(43, 24);
			this.SeasonLabel2.TabIndex = 124;
			this.SeasonLabel2.Text = "1";
			// 
			// RatingLabel
			// 
			this.RatingLabel.BackColor = System.Drawing.Color.Transparent;
			this.RatingLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.RatingLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.RatingLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.RatingLabel.ForeColor = System.Drawing.Color.Silver;
			this.RatingLabel.Location = new System.Drawing.Point(0, 0);
			this.RatingLabel.Name = "RatingLabel";
			this.RatingLabel.Size = new System.Drawing.Size(66, 24);
			this.RatingLabel.TabIndex = 125;
			this.RatingLabel.Text = "Rating:";
			// 
			// multiPaneControl
			// 
			this.multiPaneControl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(27)), ((System.Byte)(27)));
			this.multiPaneControl.Controls.Add(this.EpDescriptionPage);
			this.multiPaneControl.Controls.Add(this.EpCrewPage);
			this.multiPaneControl.Controls.Add(this.EpGuestsPage);
			this.multiPaneControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.multiPaneControl.Location = new System.Drawing.Point(10, 320);
			this.multiPaneControl.Name = "multiPaneControl";
			this.multiPaneControl.SelectedPage = this.EpDescriptionPage;
			this.multiPaneControl.Size = new System.Drawing.Size(512, 165);
			this.multiPaneControl.TabIndex = 137;
			this.multiPaneControl.Text = "multiPaneControl4";
			this.multiPaneControl.SelectedPageChanged += new System.EventHandler(this.multiPaneControl_SelectedPageChanged);
			// 
			// EpDescriptionPage
			// 
			this.EpDescriptionPage.Controls.Add(this.EpDescriptionTextBox);
			this.EpDescriptionPage.Name = "EpDescriptionPage";
			this.EpDescriptionPage.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.EpDescriptionPage.Size = new System.Drawing.Size(512, 165);
			this.EpDescriptionPage.TabIndex = 0;
			// 
			// EpDescriptionTextBox
			// 
			this.EpDescriptionTextBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(27)), ((System.Byte)(27)));
			this.EpDescriptionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.EpDescriptionTextBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.EpDescriptionTextBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.EpDescriptionTextBox.Font = new System.Drawing.Font("Calibri", 9.55F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.EpDescriptionTextBox.ForeColor = System.Drawing.Color.White;
			this.EpDescriptionTextBox.Location = new System.Drawing.Point(10, 0);
			this.EpDescriptionTextBox.Margin = new System.Windows.Forms.Padding(5);
			this.EpDescriptionTextBox.MaxLength = 999999999;
			this.EpDescriptionTextBox.Name = "EpDescriptionTextBox";
			this.EpDescriptionTextBox.ReadOnly = true;
			this.EpDescriptionTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.EpDescriptionTextBox.ShortcutsEnabled = false;
			this.EpDescriptionTextBox.Size = new System.Drawing.Size(502, 165);
			this.EpDescriptionTextBox.TabIndex = 53;
			this.EpDescriptionTextBox.TabStop = false;
			this.EpDescriptionTextBox.Text = resources.GetString("EpDescriptionTextBox.Text");
			this.EpDescriptionTextBox.TextChanged += new System.EventHandler(this.EpDescriptionTextBox_TextChanged);
			// 
			// EpCrewPage
			// 
			this.EpCrewPage.Controls.Add(this.EpCrewListView);
			this.EpCrewPage.Name = "EpCrewPage";
			this.EpCrewPage.Size = new System.Drawing.Size(512, 165);
			this.EpCrewPage.TabIndex = 3;
			// 
			// EpCrewListView
			// 
			this.EpCrewListView.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(27)), ((System.Byte)(27)));
			this.EpCrewListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.EpCrewListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader24,
            this.columnHeader25});
			this.EpCrewListView.Dock = System.Windows.Forms.DockStyle.Top;
			this.EpCrewListView.Font = new System.Drawing.Font("Calibri", 12.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.EpCrewListView.ForeColor = System.Drawing.Color.White;
			this.EpCrewListView.FullRowSelect = true;
			this.EpCrewListView.Location = new System.Drawing.Point(0, 0);
			this.EpCrewListView.Margin = new System.Windows.Forms.Padding(0);
			this.EpCrewListView.MultiSelect = false;
			this.EpCrewListView.Name = "EpCrewListView";
			this.EpCrewListView.OwnerDraw = true;
			this.EpCrewListView.Scrollable = false;
			this.EpCrewListView.ShowItemToolTips = true;
			this.EpCrewListView.Size = new System.Drawing.Size(512, 165);
			this.EpCrewListView.TabIndex = 91;
			this.EpCrewListView.TileSize = new System.Drawing.Size(500, 32);
			this.EpCrewListView.UseCompatibleStateImageBehavior = false;
			this.EpCrewListView.View = System.Windows.Forms.View.Details;
			this.EpCrewListView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.ListView_DrawColumnHeader);
			this.EpCrewListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.ListView_DrawItem);
			this.EpCrewListView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.ListView_DrawSubItem);
			this.EpCrewListView.ItemActivate += new System.EventHandler(this.EpCrewListView_ItemActivate);
			// 
			// columnHeader24
			// 
			this.columnHeader24.Text = "Crew Member";
			this.columnHeader24.Width = 301;
			// 
			// columnHeader25
			// 
			this.columnHeader25.Text = "Role";
			this.columnHeader25.Width = 279;
			// 
			// EpGuestsPage
			// 
			this.EpGuestsPage.Controls.Add(this.EpGuestsListView);
			this.EpGuestsPage.Name = "EpGuestsPage";
			this.EpGuestsPage.Size = new System.Drawing.Size(512, 165);
			this.EpGuestsPage.TabIndex = 4;
			// 
			// EpGuestsListView
			// 
			this.EpGuestsListView.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(27)), ((System.Byte)(27)));
			this.EpGuestsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.EpGuestsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader26,
            this.columnHeader27});
			this.EpGuestsListView.Dock = System.Windows.Forms.DockStyle.Top;
			this.EpGuestsListView.Font = new System.Drawing.Font("Calibri", 12.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.EpGuestsListView.ForeColor = System.Drawing.Color.White;
			this.EpGuestsListView.FullRowSelect = true;
			this.EpGuestsListView.Location = new System.Drawing.Point(0, 0);
			this.EpGuestsListView.Margin = new System.Windows.Forms.Padding(0);
			this.EpGuestsListView.MultiSelect = false;
			this.EpGuestsListView.Name = "EpGuestsListView";
			this.EpGuestsListView.OwnerDraw = true;
			this.EpGuestsListView.Scrollable = false;
			this.EpGuestsListView.ShowItemToolTips = true;
			this.EpGuestsListView.Size = new System.Drawing.Size(512, 165);
			this.EpGuestsListView.TabIndex = 93;
			this.EpGuestsListView.TileSize = new System.Drawing.Size(500, 32);
			this.EpGuestsListView.UseCompatibleStateImageBehavior = false;
			this.EpGuestsListView.View = System.Windows.Forms.View.Details;
			this.EpGuestsListView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.ListView_DrawColumnHeader);
			this.EpGuestsListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.ListView_DrawItem);
			this.EpGuestsListView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.ListView_DrawSubItem);
			this.EpGuestsListView.ItemActivate += new System.EventHandler(this.EpGuestsListView_ItemActivate);
			// 
			// columnHeader26
			// 
			this.columnHeader26.Text = "Guest Star";
			this.columnHeader26.Width = 301;
			// 
			// columnHeader27
			// 
			this.columnHeader27.Text = "Role";
			this.columnHeader27.Width = 279;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.EpPictureBox);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(10, 10);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(270, 205);
			this.panel1.TabIndex = 140;
			// 
			// EpPictureBox
			// 
			this.EpPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.EpPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.EpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EpPictureBox.ErrorImage = global::EpPC.Properties.Resources.Image_Unavailable_250x190;
			this.EpPictureBox.Image = global::EpPC.Properties.Resources.Image_Unavailable_250x190;
			this.EpPictureBox.InitialImage = global::EpPC.Properties.Resources.loadingGray___250x190;
			this.EpPictureBox.Location = new System.Drawing.Point(0, 0);
			this.EpPictureBox.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.EpPictureBox.Name = "EpPictureBox";
			this.EpPictureBox.Size = new System.Drawing.Size(270, 205);
			this.EpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.EpPictureBox.TabIndex = 129;
			this.EpPictureBox.TabStop = false;
			this.EpPictureBox.Click += new System.EventHandler(this.EpPictureBox_Click);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(27)), ((System.Byte)(27)));
			this.panel2.Controls.Add(this.panel7);
			this.panel2.Controls.Add(this.panel8);
			this.panel2.Controls.Add(this.panel1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(10, 85);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(10, 10, 0, 20);
			this.panel2.Size = new System.Drawing.Size(512, 235);
			this.panel2.TabIndex = 141;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.panel4);
			this.panel7.Controls.Add(this.panel6);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(280, 10);
			this.panel7.Name = "panel7";
			this.panel7.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
			this.panel7.Size = new System.Drawing.Size(125, 205);
			this.panel7.TabIndex = 145;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(27)), ((System.Byte)(27)));
			this.panel4.Controls.Add(this.EpAirdateLabel2);
			this.panel4.Controls.Add(this.SeasonLabel2);
			this.panel4.Controls.Add(this.EpNumLabel2);
			this.panel4.Controls.Add(this.EpRatingLabel2);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(82, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(43, 205);
			this.panel4.TabIndex = 142;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.AirdateLabel);
			this.panel6.Controls.Add(this.SeasonNumLabel);
			this.panel6.Controls.Add(this.EpNumLabel);
			this.panel6.Controls.Add(this.RatingLabel);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(16, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(66, 205);
			this.panel6.TabIndex = 144;
			// 
			// AirdateLabel
			// 
			this.AirdateLabel.BackColor = System.Drawing.Color.Transparent;
			this.AirdateLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.AirdateLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.AirdateLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.AirdateLabel.ForeColor = System.Drawing.Color.Silver;
			this.AirdateLabel.Location = new System.Drawing.Point(0, 72);
			this.AirdateLabel.Name = "AirdateLabel";
			this.AirdateLabel.Size = new System.Drawing.Size(66, 24);
			this.AirdateLabel.TabIndex = 132;
			this.AirdateLabel.Text = "Airdate:";
			// 
			// SeasonNumLabel
			// 
			this.SeasonNumLabel.BackColor = System.Drawing.Color.Transparent;
			this.SeasonNumLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.SeasonNumLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.SeasonNumLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.SeasonNumLabel.ForeColor = System.Drawing.Color.Silver;
			this.SeasonNumLabel.Location = new System.Drawing.Point(0, 48);
			this.SeasonNumLabel.Name = "SeasonNumLabel";
			this.SeasonNumLabel.Size = new System.Drawing.Size(66, 24);
			this.SeasonNumLabel.TabIndex = 131;
			this.SeasonNumLabel.Text = "Season #:";
			// 
			// EpNumLabel
			// 
			this.EpNumLabel.BackColor = System.Drawing.Color.Transparent;
			this.EpNumLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.EpNumLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.EpNumLabel.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.EpNumLabel.ForeColor = System.Drawing.Color.Silver;
			this.EpNumLabel.Location = new System.Drawing.Point(0, 24);
			this.EpNumLabel.Name = "EpNumLabel";
			this.EpNumLabel.Size = new System.Drawing.Size(66, 24);
			this.EpNumLabel.TabIndex = 133;
			this.EpNumLabel.Text = "Episode #:";
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.triggerLabel3);
			this.panel8.Controls.Add(this.ScoreLabel);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel8.Location = new System.Drawing.Point(405, 10);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(107, 205);
			this.panel8.TabIndex = 146;
			// 
			// triggerLabel3
			// 
			this.triggerLabel3.AutoSize = true;
			this.triggerLabel3.BackColor = System.Drawing.Color.Transparent;
			this.triggerLabel3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.triggerLabel3.CurveDirection = CALMENO.Curve.BottomLeft;
			this.triggerLabel3.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.triggerLabel3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(40)), ((System.Byte)(40)), ((System.Byte)(40)));
			this.triggerLabel3.Image = ((System.Drawing.Image)(resources.GetObject("triggerLabel3.Image")));
			this.triggerLabel3.Location = new System.Drawing.Point(8, 99);
			this.triggerLabel3.MaximumSize = new System.Drawing.Size(90, 23);
			this.triggerLabel3.MinimumSize = new System.Drawing.Size(90, 23);
			this.triggerLabel3.Name = "triggerLabel3";
			this.triggerLabel3.Size = new System.Drawing.Size(90, 23);
			this.triggerLabel3.TabIndex = 141;
			this.triggerLabel3.Text = "Find Torrent";
			this.triggerLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.triggerLabel3.Click += new System.EventHandler(this.triggerLabel3_Click);
			// 
			// ScoreLabel
			// 
			this.ScoreLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(27)), ((System.Byte)(27)));
			this.ScoreLabel.Location = new System.Drawing.Point(11, 0);
			this.ScoreLabel.Name = "ScoreLabel";
			this.ScoreLabel.Size = new System.Drawing.Size(84, 88);
			this.ScoreLabel.TabIndex = 140;
			// 
			// prevLabel
			// 
			this.prevLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.prevLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.prevLabel.ForeColor = System.Drawing.Color.White;
			this.prevLabel.Image = global::EpPC.Properties.Resources.prevIcon;
			this.prevLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.prevLabel.Location = new System.Drawing.Point(9, 7);
			this.prevLabel.Name = "prevLabel";
			this.prevLabel.Size = new System.Drawing.Size(36, 37);
			this.prevLabel.TabIndex = 1;
			this.prevLabel.Text = "Prev.";
			this.prevLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.prevLabel, "Prev. Episode");
			this.prevLabel.Click += new System.EventHandler(this.prevLabel_Click);
			this.prevLabel.MouseEnter += new System.EventHandler(this.prevLabel_MouseEnter);
			this.prevLabel.MouseLeave += new System.EventHandler(this.prevLabel_MouseLeave);
			// 
			// nextLabel
			// 
			this.nextLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.nextLabel.Font = new System.Drawing.Font("Calibri", 10.56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.nextLabel.ForeColor = System.Drawing.Color.White;
			this.nextLabel.Image = global::EpPC.Properties.Resources.nextIcon;
			this.nextLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.nextLabel.Location = new System.Drawing.Point(52, 7);
			this.nextLabel.Name = "nextLabel";
			this.nextLabel.Size = new System.Drawing.Size(36, 37);
			this.nextLabel.TabIndex = 0;
			this.nextLabel.Text = "Next";
			this.nextLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.nextLabel, "Next Episode");
			this.nextLabel.Click += new System.EventHandler(this.nextLabel_Click);
			this.nextLabel.MouseEnter += new System.EventHandler(this.nextLabel_MouseEnter);
			this.nextLabel.MouseLeave += new System.EventHandler(this.nextLabel_MouseLeave);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.ShowTitleLabel);
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(10, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(512, 50);
			this.panel3.TabIndex = 142;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.prevLabel);
			this.panel5.Controls.Add(this.nextLabel);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(416, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(96, 50);
			this.panel5.TabIndex = 133;
			// 
			// EpisodePageControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(27)), ((System.Byte)(27)));
			this.Controls.Add(this.multiPaneControl);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.EpisodeTitleLabel);
			this.Controls.Add(this.panel3);
			this.Name = "EpisodePageControl";
			this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
			this.Size = new System.Drawing.Size(532, 480);
			this.multiPaneControl.ResumeLayout(false);
			this.EpDescriptionPage.ResumeLayout(false);
			this.EpCrewPage.ResumeLayout(false);
			this.EpGuestsPage.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.EpPictureBox)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public EpisodePageControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Must follow InitializeComponent, which creates EpPictureBox; it records the designer
			// size of 270 by 205.
			InitialPictureBoxSize = EpPictureBox.Size;
		}

		#region Auto Scroll

		/// <summary>
		/// Returning the current scroll position instead of the base result keeps the page from
		/// scrolling when a child control gets focus, for example when a list row is clicked.
		/// </summary>
		protected override Point ScrollToControl(Control activeControl)
		{
			//Locks Auto Scroll To Current Scroll Location
			return this.AutoScrollPosition;
		}

		#endregion

		#region ListView's Settings

		/// <summary>
		/// Draws a column header with a dark gradient background.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="DrawListViewColumnHeaderEventArgs" /> that contains the event data.</param>
		private void ListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			Pen borderPen = new Pen(Brushes.Gray);
			using (StringFormat headerSF = new StringFormat())
			{
				Brush backBrush;
				Rectangle colorBarRect;
				Pen aboveLinePen = new Pen(Color.FromArgb(27, 27, 27));
				Rectangle tempRect;

				// Left alignment keeps the StringFormat default of Near, so only Center and Right
				// need a case.
				switch (e.Header.TextAlign)
				{
					case HorizontalAlignment.Center:
						headerSF.Alignment = StringAlignment.Center;
						break;
					case HorizontalAlignment.Right:
						headerSF.Alignment = StringAlignment.Far;
						break;
				}
				headerSF.Trimming = StringTrimming.EllipsisCharacter;
				// With NoWrap and EllipsisCharacter trimming, a header that is too long stays on
				// one line and ends in an ellipsis.
				headerSF.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
				using (var headerBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds,
					Color.Black, Color.FromArgb(40, 40, 40), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
				{
					backBrush = headerBrush;

					// The last column also paints a strip from its right edge to 4 pixels short of
					// this control's right edge. This fills the empty header area beyond the
					// columns with the same gradient.
					if (e.ColumnIndex == ((ListView)sender).Columns.Count - 1)
					{
						colorBarRect = new Rectangle(e.Bounds.Right, e.Bounds.Top,
							this.Bounds.Right - e.Bounds.Right - 4, e.Bounds.Height);
						e.Graphics.FillRectangle(backBrush, colorBarRect);
					}

					e.Graphics.FillRectangle(backBrush, e.Bounds);
				}

				// The outline is shrunk by one pixel because DrawRectangle covers width plus one
				// pixels; a 301 by 24 header gives a 300 by 23 rectangle that stays inside the
				// cell.
				colorBarRect = e.Bounds;
				colorBarRect.Width -= 1;
				colorBarRect.Height -= 1;
				e.Graphics.DrawRectangle(aboveLinePen, colorBarRect);

				// A second, one-pixel-smaller frame is drawn as four separate lines in the same
				// dark colour.
				colorBarRect.Width -= 1;
				colorBarRect.Height -= 1;
				e.Graphics.DrawLine(aboveLinePen, colorBarRect.X, colorBarRect.Y,
					colorBarRect.Right, colorBarRect.Y);
				e.Graphics.DrawLine(aboveLinePen, colorBarRect.X, colorBarRect.Y,
					colorBarRect.X, colorBarRect.Bottom);
				e.Graphics.DrawLine(aboveLinePen, colorBarRect.X + 1, colorBarRect.Bottom,
					colorBarRect.Right, colorBarRect.Bottom);
				e.Graphics.DrawLine(aboveLinePen, colorBarRect.Right, colorBarRect.Y + 1,
					colorBarRect.Right, colorBarRect.Bottom);

				// The text is offset 3 pixels right and 5 pixels down inside the header cell.
				tempRect = new Rectangle(e.Bounds.X + 3, e.Bounds.Y + 5,
					e.Bounds.Width, e.Bounds.Height);
				e.Graphics.DrawString(e.Header.Text, e.Font,
					new SolidBrush(Color.FromArgb(160, 160, 160)), tempRect, headerSF);
			}
		}

		/// <summary>
		/// Lets the list view draw its items itself.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="DrawListViewItemEventArgs" /> that contains the event data.</param>
		private void ListView_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			// Handing item painting back to the system means OwnerDraw only changes how the
			// headers look.
			e.DrawDefault = true;
		}

		/// <summary>
		/// Lets the list view draw its sub items itself.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="DrawListViewSubItemEventArgs" /> that contains the event data.</param>
		private void ListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			e.DrawDefault = true;
		}
		#endregion


		#region Fill ListView Methods

		/// <summary>
		/// Rebuilds the guest rows, one per person with name and role. The height is reset to 24
		/// for the header, then grown to fit every row, because the list does not scroll. It is run
		/// through Invoke from UpdateEpisodeInfo.
		/// </summary>
		public void FillEpGuestsList(List<Person> list)
		{
			EpGuestsListView.Items.Clear();
			EpGuestsListView.Height = 24;

			for (int i = 0; i < list.Count; i++)
			{
				EpGuestsListView.Items.Add(new ListViewItem(new string[] { list[i].Name, list[i].Role }));
			}

			// Adds the preferred row height from ListViewEdit plus 10; for example, a preferred
			// height of 120 gives 24 + 120 + 10 = 154.
			EpGuestsListView.Height += ListViewEdit.GetListViewPrefdHeight(EpGuestsListView) + 10;

			//Sorts the Columns
			new ListViewSortManager(EpGuestsListView, new Type[] { typeof(ListViewTextSort), typeof(ListViewTextSort) });
		}

		/// <summary>
		/// Same steps as FillEpGuestsList for the crew rows, but with 5 pixels of padding instead
		/// of 10, so a preferred height of 120 gives 149.
		/// </summary>
		public void FillEpCrewList(List<Person> list)
		{
			EpCrewListView.Items.Clear();
			EpCrewListView.Height = 24;

			for (int i = 0; i < list.Count; i++)
			{
				EpCrewListView.Items.Add(new ListViewItem(new string[] { list[i].Name, list[i].Role }));
			}

			EpCrewListView.Height += ListViewEdit.GetListViewPrefdHeight(EpCrewListView) + 5;

			//Sorts the Columns
			new ListViewSortManager(EpCrewListView, new Type[] { typeof(ListViewTextSort), typeof(ListViewTextSort) });
		}

		#endregion


		#region Public Methods

		public void UpdateEpisodeInfo(Episode e)
		{
			// Needs SetMainForm first, because the show is read from the host's "ShowClass" field.
			// The navigation buttons and the image are set before the text.
			try
			{
				//Change Episode Information
				EpisodeClass = e;

				//Hide or Show Navigation Buttons
				SetNavButtonsVisibilty();

				//Attempt To load Image
				SetImage();

				//Set Show Label
				InvokeResources.ChangeControlText(this.ShowTitleLabel, ((Show)ReflectionEdit.GetFieldValue(mainForm, "ShowClass")).Name);

				//Set Title
				InvokeResources.ChangeControlText(this.EpisodeTitleLabel, this.EpisodeClass.Name);

				//Setting Season Number
				InvokeResources.ChangeControlText(this.SeasonLabel2,
					((Show)ReflectionEdit.GetFieldValue(mainForm, "ShowClass")).GetEpisodeSeasonNumByName(this.EpisodeClass.Name) + "");

				// Season 0 is shown as "Special"; triggerLabel3_Click uses the same season-0 test
				// to choose FindSpecialEpisode.
				if (this.SeasonLabel2.Text == "0")
					InvokeResources.ChangeControlText(this.SeasonLabel2, "Special");

				InvokeResources.ChangeControlText(this.EpNumLabel2, this.EpisodeClass.EpSNum + "");

				// TryParse writes the parsed value into the episode's Date field. When parsing
				// fails, the raw EpDate string is shown unchanged.
				if (DateTime.TryParse(this.EpisodeClass.EpDate, out this.EpisodeClass.Date))
					InvokeResources.ChangeControlText(this.EpAirdateLabel2, this.EpisodeClass.Date.ToLongDateString());
				else
					InvokeResources.ChangeControlText(this.EpAirdateLabel2, this.EpisodeClass.EpDate);

				//Setting Rating
				InvokeResources.ChangeControlText(this.EpRatingLabel2, this.EpisodeClass.Rating);

				//Plot Description
				if (this.EpisodeClass.Description == "-" || this.EpisodeClass.Description == "")
					InvokeResources.ChangeControlText(EpDescriptionTextBox, "No Description Available for this Episode...");
				else
					InvokeResources.ChangeControlText(EpDescriptionTextBox, this.EpisodeClass.Description);

				//Review Label
				string score;
				// The score is the text before the first slash, so "9.2/10" gives "9.2"; text
				// without a slash is used as it is.
				if (EpRatingLabel2.Text.Contains("/"))
					score = EpRatingLabel2.Text.Remove(EpRatingLabel2.Text.IndexOf("/"));
				else
					score = EpRatingLabel2.Text;

				// SetRating is called on the UI thread through Invoke when the caller is on
				// another thread.
				if (ScoreLabel.InvokeRequired)
					ScoreLabel.Invoke(new SetScoreLabelRating(ScoreLabel.SetRating), new object[] { score });
				else
					ScoreLabel.SetRating(score);
				InvokeResources.InvalidateControl(ScoreLabel);

				// Crew rows come in the order directors, writers, teleplay writers, story writers.
				// A person listed in two groups gets two rows.
				List<Person> crewList = new List<Person>();
				crewList.AddRange(EpisodeClass.Directors);
				crewList.AddRange(EpisodeClass.Writers);
				crewList.AddRange(EpisodeClass.TeleplayWriters);
				crewList.AddRange(EpisodeClass.StoryWriters);

				// Both lists are filled through Invoke, so the filling runs on the UI thread and
				// the caller waits for it to finish. The guest list uses the same FillEpCrew
				// delegate because the signature is the same.
				EpCrewListView.Invoke(new FillEpCrew(FillEpCrewList), new object[] { crewList });
				EpGuestsListView.Invoke(new FillEpCrew(FillEpGuestsList), new object[] { EpisodeClass.GuestStars });


				// The host tree is refreshed last, after every label and list shows the new
				// episode.
				ReflectionEdit.LoadMethod(mainForm, "UpdateEpisodePageTree");
			}
			catch (ThreadInterruptedException) { }
			catch (ThreadAbortException) { }
			catch (SystemException ex)
			{
				// Thread interrupts and aborts are swallowed silently; any other SystemException
				// is shown in a TriggerBox.
				JALNERO.TriggerBox.Appear(ex.Message, "System Exception");
			}
		}

		/// <summary>
		/// Determins if we are at the first or last episode of the show and Enables or Disables the nav. buttons accordingly
		/// </summary>
		public void SetNavButtonsVisibilty()
		{
			// The previous button is hidden on the show's first episode and the next button on its
			// last; otherwise each is shown.
			if (((Show)ReflectionEdit.GetFieldValue(mainForm, "ShowClass")).IsFirstEpisode(EpisodeClass.Name))
				InvokeResources.HideControl(this.prevLabel);
			else
				InvokeResources.ShowControl(this.prevLabel);

			if (((Show)ReflectionEdit.GetFieldValue(mainForm, "ShowClass")).IsLastEpisode(EpisodeClass.Name))
				InvokeResources.HideControl(this.nextLabel);
			else
				InvokeResources.ShowControl(this.nextLabel);
		}

		/// <summary>
		/// Sets the Episode Picture
		/// </summary>
		public void SetImage()
		{
			try
			{
				// "-" marks an episode with no image. Otherwise the loading picture is shown until
				// ImageLocation loads, and the designer's ErrorImage (the unavailable picture)
				// covers a failed load.
				if (EpisodeClass.ImageURL != "-")
				{
					InvokeResources.SetPictureBoxImage(this.EpPictureBox, Properties.Resources.loadingGray___250x190);
					this.EpPictureBox.ImageLocation = EpisodeClass.ImageURL;
				}
				else
					InvokeResources.SetPictureBoxImage(this.EpPictureBox, Properties.Resources.Image_Unavailable_250x190);
			}
			catch (ThreadInterruptedException) { }
			catch (ThreadAbortException) { }
			catch (Exception) { }
		}

		public void EnableControl(Control control, bool flag)
		{
			control.Enabled = flag;
		}

		public void SetImage(PictureBox pictureBox, Image image)
		{
			pictureBox.Image = image;
		}

		public void SetTextToLabel(Control control, string text)
		{
			// The exact-type comparisons skip subclasses of these types, and any other control
			// type is left unchanged.
			if (control.GetType() == typeof(System.Windows.Forms.Label))
				((System.Windows.Forms.Label)control).Text = text;

			if (control.GetType() == typeof(System.Windows.Forms.RichTextBox))
				((System.Windows.Forms.RichTextBox)control).Text = text;

			if (control.GetType() == typeof(CALMENO.RatingControl))
				((CALMENO.RatingControl)control).SetRating(text);
		}

		/// <summary>
		/// Maps a numeric rating to a word by bands: "7.5" gives "Great", "8.0" gives "Perfect" and
		/// "1.5" gives "Terrible". A negative number matches no band and returns "".
		/// </summary>
		public string getScore(string rating)
		{
			string finally_tagline = "";
			try
			{
				double score = Convert.ToDouble(rating);
				if (score >= 9.0)
					finally_tagline = "Superb";
				else if (score >= 8.0)
					finally_tagline = "Perfect";
				else if (score >= 7.0)
					finally_tagline = "Great";
				else if (score >= 6.0)
					finally_tagline = "Good";
				else if (score >= 5.0)
					finally_tagline = "Average";
				else if (score >= 4.0)
					finally_tagline = "Fair";
				else if (score >= 3.0)
					finally_tagline = "Bad";
				else if (score >= 2.0)
					finally_tagline = "Poor";
				else if (score >= 0.0)
					finally_tagline = "Terrible";

			}
			catch (Exception e1)
			{
				// Text that does not parse returns "?"; the error is shown in a message box unless
				// the rating is "-".
				if (rating != "-")
					MessageBox.Show(e1.Message + "\n[" + rating + "]");
				finally_tagline = "?";
			}
			return finally_tagline;
		}

		public void SetMainForm(object mainform)
		{
			this.mainForm = mainform;
			// Casts the host's "engine" field to Engine, so the host must have such a field
			// holding an Engine.
			engine = (Engine)ReflectionEdit.GetFieldValue(mainform, "engine");
		}

		#endregion

		private void EpPictureBox_Click(object sender, System.EventArgs e)
		{
			// Passes the displayed image and the episode name to the host's "ShowImageForm";
			// nothing happens for an episode without an image.
			if (EpisodeClass.ImageURL != "-")
				ReflectionEdit.LoadMethod(this.mainForm, "ShowImageForm", new object[] { EpPictureBox.Image, EpisodeClass.Name });
		}

		private void ScoreLabel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			// Draws the image stretched to the sender's full width and height, with high-quality
			// smoothing.
			e.Graphics.DrawImage(Properties.Resources.square_blue_foreground_small2, 0, 0, ((Label)sender).Width, ((Label)sender).Height);
		}

		private void EpGuestsListView_ItemActivate(object sender, System.EventArgs e)
		{
			// The person is found by the name and role text of the first selected row rather than
			// by row index, so it still works after the columns have been sorted.
			ReflectionEdit.SetFieldValue(mainForm, "PersonClass", EpisodeClass.GetPersonByNameAndRole(
				EpGuestsListView.SelectedItems[0].SubItems[0].Text, EpGuestsListView.SelectedItems[0].SubItems[1].Text));
			// The host opens its "Profile" page for the person it was just given.
			ReflectionEdit.LoadMethod(this.mainForm, "GoToPage", new object[] { "Profile" });
		}

		private void EpCrewListView_ItemActivate(object sender, System.EventArgs e)
		{
			ReflectionEdit.SetFieldValue(mainForm, "PersonClass", EpisodeClass.GetPersonByNameAndRole(
				EpCrewListView.SelectedItems[0].SubItems[0].Text, EpCrewListView.SelectedItems[0].SubItems[1].Text));
			ReflectionEdit.LoadMethod(this.mainForm, "GoToPage", new object[] { "Profile" });
		}

		/// <summary>
		/// Updates the Page size Depending on the Height of its child components
		/// </summary>
		public void UpdateMultiPaneHeight()
		{
			// The page is chosen by its Name string, which must match the designer names. The
			// pane's height becomes its content height plus 5.
			switch (multiPaneControl.SelectedPage.Name)
			{
				case "EpDescriptionPage":
					// The description height is computed on the UI thread using the pane width;
					// for example, a text height of 120 gives a pane of 125.
					EpDescriptionTextBox.Invoke(new SetDescBoxPrefdHeight(SetDescBoxPrefdHeight),
						new object[] { EpDescriptionTextBox, multiPaneControl.Width });
					InvokeResources.SetControlHeight(multiPaneControl, EpDescriptionTextBox.Height + 5);
					break;

				case "EpGuestsPage":
					multiPaneControl.Height = EpGuestsListView.Height + 5;
					break;

				case "EpCrewPage":
					multiPaneControl.Height = EpCrewListView.Height + 5;
					break;
			}
			// Repaints right away so the new pane height shows without waiting for the next paint.
			this.Refresh();
		}

		/// <summary>
		/// Resize a control to its preferd height
		/// </summary>
		/// <param name="textbox">The textbox we want to resize</param>
		/// <param name="width">The textbox width</param>
		public void SetDescBoxPrefdHeight(RichTextBox textbox, int width)
		{
			// StringEdit measures the text for the given width and this control's window handle.
			textbox.Height = StringEdit.GetStringHeight(textbox.Text, textbox.Font, width, this.Handle);
		}

		private void multiPaneControl_SelectedPageChanged(object sender, System.EventArgs e)
		{
			UpdateMultiPaneHeight();
		}

		private void triggerLabel3_Click(object sender, System.EventArgs e)
		{
			// The host is switched to its "Search" page before the search is started on its
			// "searchPageControl1".
			ReflectionEdit.LoadMethod(this.mainForm, "GoToPage", new object[] { "Search" });

			// Regular episodes are searched by show name, season and episode number; season 0
			// episodes are searched by show name and episode name.
			if (((Show)ReflectionEdit.GetFieldValue(mainForm, "ShowClass")).GetEpisodeSeasonNumByName(EpisodeClass.Name) != 0)
			{
				ReflectionEdit.LoadMethod(ReflectionEdit.GetFieldValue(this.mainForm, "searchPageControl1"), "FindEpisode",
					new object[] { ((Show)ReflectionEdit.GetFieldValue(mainForm, "ShowClass")).Name, ((Show)ReflectionEdit.GetFieldValue(mainForm, "ShowClass")).GetEpisodeSeasonNumByName(EpisodeClass.Name), EpisodeClass.EpSNum });
			}
			else
			{
				ReflectionEdit.LoadMethod(ReflectionEdit.GetFieldValue(this.mainForm, "searchPageControl1"), "FindSpecialEpisode",
					new object[] { ((Show)ReflectionEdit.GetFieldValue(mainForm, "ShowClass")).Name, EpisodeClass.Name });
			}
		}

		private void EpDescriptionTextBox_TextChanged(object sender, System.EventArgs e)
		{
			UpdateMultiPaneHeight();
		}

		private void nextLabel_Click(object sender, System.EventArgs e)
		{
			// Only the host's "EpisodeClass" is changed; this control shows the next episode only
			// once the host's "Episode Info" page switch updates it.
			ReflectionEdit.SetFieldValue(mainForm, "EpisodeClass",
				((Show)ReflectionEdit.GetFieldValue(mainForm, "ShowClass")).GetNextEpisodeByName(EpisodeClass.Name));
			ReflectionEdit.LoadMethod(this.mainForm, "GoToPage", new object[] { "Episode Info" });
		}

		private void prevLabel_Click(object sender, System.EventArgs e)
		{
			// Same as nextLabel_Click, but with the previous episode.
			ReflectionEdit.SetFieldValue(mainForm, "EpisodeClass",
				((Show)ReflectionEdit.GetFieldValue(mainForm, "ShowClass")).GetPrevEpisodeByName(EpisodeClass.Name));
			ReflectionEdit.LoadMethod(this.mainForm, "GoToPage", new object[] { "Episode Info" });
		}

		private void nextLabel_MouseEnter(object sender, System.EventArgs e)
		{
			// The hover icon is shown while the pointer is over the label; MouseLeave puts back
			// the normal icon.
			this.nextLabel.Image = Properties.Resources.nextIcon_Enter;
		}

		private void nextLabel_MouseLeave(object sender, System.EventArgs e)
		{
			this.nextLabel.Image = Properties.Resources.nextIcon;
		}

		private void prevLabel_MouseEnter(object sender, System.EventArgs e)
		{
			// Same hover swap as the next label, using the previous icons.
			this.prevLabel.Image = Properties.Resources.prevIcon_Enter;
		}

		private void prevLabel_MouseLeave(object sender, System.EventArgs e)
		{
			this.prevLabel.Image = Properties.Resources.prevIcon;
		}
	}
}
