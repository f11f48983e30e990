using System;
using System.Windows.Forms;
using PelbeRix;

namespace SetPC
{
    /// <summary>
    /// The Favorites settings: each favourite's own settings, chosen by name in ShowsComboBox,
    /// and whether the settings wizard opens when a show is added.
    /// </summary>
    public partial class FavoritesSettingsControl : UserControl
    {
        object mainForm;
        Engine engine;

        public FavoritesSettingsControl()
        {
            InitializeComponent();
        }

        public void SetMainForm(object mainform)
        {
            mainForm = mainform;
            engine = (Engine)ReflectionEdit.GetFieldValue(mainForm, "engine");
            UpdateInfo();
        }

        /// <summary>
        /// Refills the list of favourites, keeping the chosen one when it is still there.
        /// </summary>
        public void UpdateInfo()
        {
            object selected = ShowsComboBox.SelectedItem;

            ShowsComboBox.Items.Clear();
            for (int i = 0; i < engine.settings.showsSettings.Count; i++)
            {
                ShowsComboBox.Items.Add(engine.settings.showsSettings[i].name);
            }

            if (selected != null && ShowsComboBox.Items.Contains(selected))
                ShowsComboBox.SelectedItem = selected;
            else if (ShowsComboBox.Items.Count > 0)
                ShowsComboBox.SelectedIndex = 0;
            else
                SetShowControlsEnabled(false);

            FavoritesWizardCheckBox.Checked = engine.settings.showFavoritesWizard;
        }

        /// <summary>
        /// Called by the favourites page when a show is added while this page is open.
        /// </summary>
        public void AddFavorite(FavdShowSettings showSettings)
        {
            InvokeResources.AddComboBoxItem(ShowsComboBox, showSettings.name);
        }

        private void ShowsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            FavdShowSettings showSettings = engine.settings.GetShowSettingsByName((string)ShowsComboBox.SelectedItem);

            SetShowControlsEnabled(true);
            MonitoredCheckBox.Checked = showSettings.monitored;
            DefaultDirCheckBox.Checked = showSettings.isDefaultDnDirectory;
            DownDirTextBox.Text = showSettings.DownDirectory == "-" ? "" : showSettings.DownDirectory;
            MinSizeNumeric.Value = Math.Min(showSettings.downFileMinSize, (int)MinSizeNumeric.Maximum);
            MaxSizeNumeric.Value = Math.Min(showSettings.downFileMaxSize, (int)MaxSizeNumeric.Maximum);
            TorrentFoundComboBox.SelectedIndex = showSettings.torrentFound == Notification.Download ? 2 : showSettings.torrentFound == Notification.NotifyAndDownload ? 1 : 0;
            ShowDirCheckBox.Checked = showSettings.enableShowDir;
            ShowDirTextBox.Text = showSettings.showDir;
            DoubleClickComboBox.SelectedIndex = showSettings.doubleClick == FavdDoubleClick.Directory ? 1 : 0;
            DefaultPictureCheckBox.Checked = showSettings.isDefPicture;
            PicturePathTextBox.Text = showSettings.picPath;
        }

        void SetShowControlsEnabled(bool enabled)
        {
            foreach (Control control in Controls)
            {
                if (control != ShowsComboBox && control != ShowsLabel && control != FavoritesWizardCheckBox && control != SaveLabel && control != TitleLabel)
                    control.Enabled = enabled;
            }
        }

        /// <summary>
        /// A download folder that does not exist falls back to the default one, as in the wizard.
        /// </summary>
        private void SaveLabel_Click(object sender, EventArgs e)
        {
            if (ShowsComboBox.SelectedItem != null)
            {
                FavdShowSettings showSettings = engine.settings.GetShowSettingsByName((string)ShowsComboBox.SelectedItem);

                showSettings.monitored = MonitoredCheckBox.Checked;
                showSettings.isDefaultDnDirectory = DefaultDirCheckBox.Checked || !System.IO.Directory.Exists(DownDirTextBox.Text);
                if (!showSettings.isDefaultDnDirectory)
                    showSettings.DownDirectory = DownDirTextBox.Text;
                showSettings.downFileMinSize = (int)MinSizeNumeric.Value;
                showSettings.downFileMaxSize = (int)MaxSizeNumeric.Value;
                showSettings.torrentFound = TorrentFoundComboBox.SelectedIndex == 2 ? Notification.Download : TorrentFoundComboBox.SelectedIndex == 1 ? Notification.NotifyAndDownload : Notification.Ask;
                showSettings.enableShowDir = ShowDirCheckBox.Checked;
                showSettings.showDir = ShowDirTextBox.Text;
                showSettings.doubleClick = DoubleClickComboBox.SelectedIndex == 1 ? FavdDoubleClick.Directory : FavdDoubleClick.Info;
                showSettings.isDefPicture = DefaultPictureCheckBox.Checked;
                showSettings.picPath = PicturePathTextBox.Text;
            }

            engine.settings.showFavoritesWizard = FavoritesWizardCheckBox.Checked;
            engine.settings.SaveSettings();

            // The favourites page shows the monitoring light and the Open Directory button from
            // these settings.
            ReflectionEdit.LoadMethod(ReflectionEdit.GetFieldValue(mainForm, "FavoriteshowsPage1"), "ReSelectedSelected");
        }

        private void BrowseLabel_Click(object sender, EventArgs e)
        {
            if (sender == BrowsePictureLabel)
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    PicturePathTextBox.Text = openFileDialog1.FileName;
                return;
            }

            TextBox textBox = sender == BrowseDownDirLabel ? DownDirTextBox : ShowDirTextBox;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox.Text = folderBrowserDialog1.SelectedPath;
            }
        }
    }
}
