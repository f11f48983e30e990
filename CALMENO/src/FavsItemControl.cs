using PelbeRix;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CALMENO
{
    /// <summary>
    /// One favourite show on the favourites page. ChangeView steps through its three views:
    /// standard (a tile with the picture over the title), list (one row with the title) and
    /// expanded (the picture, title and airing details, then a FavsItemInnerControl for each season
    /// that opens to its episodes).
    /// </summary>
    public partial class FavsItemControl : UserControl
    {
        private const int StandardView = 0, ListRowView = 1, ExpandedView = 2;
        private int view = StandardView;
        private object mainForm;
        private Show show;
        public bool isSelected;
        public event EventHandler Item_Click;
        public event EventHandler Item_DoubleClick;

        public FavsItemControl(object mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;
            foreach (Control control in new Control[] { this, pictureBox1, TitleLabel, monitorPictureBox, infoLabel })
            {
                control.Click += new EventHandler(Item_Clicked);
                control.DoubleClick += new EventHandler(Item_DoubleClicked);
            }
            ApplyView();
        }

        public void UpdateShowInfo(Show show)
        {
            this.show = show;
            TitleLabel.Text = show.Name;
            infoLabel.Text = "Status: " + show.Status + "\nNetwork: " + show.Network.Name + "\nAirs: " + show.AirDate + "\nRating: " + show.Rating;
            monitorPictureBox.Visible = show.engine.settings.GetShowSettingsByName(show.Name).monitored;
            UpdateImage();
            seasonsPanel.Controls.Clear();
            for (int i = 0; i < show.Seasons.Count; i++)
            {
                FavsItemInnerControl season = new FavsItemInnerControl();
                season.SetMainFormAndShow(mainForm, show);
                season.SetSeasonNumber(show.Seasons[i].Number);
                season.FillEpisodeList(show.Seasons[i]);
                season.Collapse();
                season.Width = seasonsPanel.Width - 20;
                season.Label_Click += delegate { season.Expand(); ApplyView(); };
                seasonsPanel.Controls.Add(season);
            }
            ApplyView();
        }

        public void UpdateImage()
        {
            string path = show.GetSmallImagesLocalPath();
            pictureBox1.Image = File.Exists(path) ? ImageEdit.ImageFromFile(path) : CALMENO.Properties.Resources.NoImage_120x100;
        }

        public void ChangeView()
        {
            view = (view + 1) % 3;
            ApplyView();
        }

        public void setSelection()
        {
            this.BackColor = isSelected ? Color.FromArgb(40, 40, 40) : Color.FromArgb(27, 27, 27);
            TitleLabel.ForeColor = isSelected ? Color.FromArgb(13, 139, 228) : Color.Silver;
        }

        private void ApplyView()
        {
            pictureBox1.Visible = view != ListRowView;
            infoLabel.Visible = seasonsPanel.Visible = view == ExpandedView;
            if (view == StandardView)
            {
                this.Size = new Size(130, 125);
                TitleLabel.Bounds = new Rectangle(5, 100, 120, 20);
                TitleLabel.TextAlign = ContentAlignment.MiddleCenter;
                monitorPictureBox.Location = new Point(107, 7);
            }
            else if (view == ListRowView)
            {
                this.Size = new Size(300, 30);
                TitleLabel.Bounds = new Rectangle(30, 5, 265, 20);
                TitleLabel.TextAlign = ContentAlignment.MiddleLeft;
                monitorPictureBox.Location = new Point(7, 7);
            }
            else
            {
                int seasonsHeight = 0;
                foreach (Control season in seasonsPanel.Controls)
                {
                    season.Width = this.Width - 30;
                    seasonsHeight += season.Height + season.Margin.Vertical;
                }
                seasonsPanel.Bounds = new Rectangle(5, 105, this.Width - 10, seasonsHeight);
                this.Height = 110 + seasonsHeight;
                TitleLabel.Bounds = new Rectangle(135, 5, this.Width - 140, 20);
                TitleLabel.TextAlign = ContentAlignment.MiddleLeft;
                monitorPictureBox.Location = new Point(107, 7);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (view == ExpandedView && seasonsPanel.Width != this.Width - 10)
            {
                ApplyView();
            }
        }

        private void Item_Clicked(object sender, EventArgs e)
        {
            isSelected = true;
            setSelection();
            if (Item_Click != null)
            {
                Item_Click(this, e);
            }
        }

        private void Item_DoubleClicked(object sender, EventArgs e)
        {
            if (Item_DoubleClick != null)
            {
                Item_DoubleClick(this, e);
            }
        }
    }
}
