using System;
using System.Windows.Forms;
using PelbeRix;
using JALNERO;

namespace SetPC
{
    /// <summary>
    /// The Torrents settings: the download and torrent folders and the built-in downloader's
    /// limits and port. The downloader reads its values when it starts, so a change to them takes
    /// effect after a restart.
    /// </summary>
    public partial class TorrentSettingsControl : UserControl
    {
        object mainForm;
        Engine engine;

        public TorrentSettingsControl()
        {
            InitializeComponent();
        }

        public void SetMainForm(object mainform)
        {
            mainForm = mainform;
            engine = (Engine)ReflectionEdit.GetFieldValue(mainForm, "engine");
            UpdateData();
        }

        public void UpdateData()
        {
            DownloadDirTextBox.Text = engine.settings.downloadDirectory;
            TorrentDirTextBox.Text = engine.settings.torrentDirectory;
            DownSpeedNumeric.Value = engine.settings.globalDnSpeed;
            UpSpeedNumeric.Value = engine.settings.globalUpSpeed;
            ConnectionsNumeric.Value = engine.settings.globalConnections;
            ConnsPerTorrentNumeric.Value = engine.settings.connsPerTorrent;
            PortNumeric.Value = engine.settings.listenPort;
            TorrentInfoDialogCheckBox.Checked = engine.settings.ShowTorrentInfoDialog;
        }

        private void SaveLabel_Click(object sender, EventArgs e)
        {
            bool restart = engine.settings.torrentDirectory != TorrentDirTextBox.Text
                || engine.settings.downloadDirectory != DownloadDirTextBox.Text
                || engine.settings.globalDnSpeed != (int)DownSpeedNumeric.Value
                || engine.settings.globalUpSpeed != (int)UpSpeedNumeric.Value
                || engine.settings.globalConnections != (int)ConnectionsNumeric.Value
                || engine.settings.connsPerTorrent != (int)ConnsPerTorrentNumeric.Value
                || engine.settings.listenPort != (int)PortNumeric.Value;

            engine.settings.downloadDirectory = DownloadDirTextBox.Text;
            engine.settings.torrentDirectory = TorrentDirTextBox.Text;
            engine.settings.globalDnSpeed = (int)DownSpeedNumeric.Value;
            engine.settings.globalUpSpeed = (int)UpSpeedNumeric.Value;
            engine.settings.globalConnections = (int)ConnectionsNumeric.Value;
            engine.settings.connsPerTorrent = (int)ConnsPerTorrentNumeric.Value;
            engine.settings.listenPort = (int)PortNumeric.Value;
            engine.settings.ShowTorrentInfoDialog = TorrentInfoDialogCheckBox.Checked;

            engine.settings.SaveSettings();

            if (restart && DialogResult.Yes == TriggerBox.Appear("TVTrigger must restart for the downloader to use these settings. Restart now?", "Torrent Settings", TriggerBoxButtons.YesNo))
            {
                ReflectionEdit.LoadMethod(mainForm, "RestartApplication", new object[] { false });
            }
        }

        private void BrowseLabel_Click(object sender, EventArgs e)
        {
            TextBox textBox = sender == BrowseDownloadDirLabel ? DownloadDirTextBox : TorrentDirTextBox;

            folderBrowserDialog1.SelectedPath = textBox.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox.Text = folderBrowserDialog1.SelectedPath;
            }
        }
    }
}
