using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using PelbeRix;
using JALNERO;

namespace SetPC
{
    /// <summary>
    /// The General settings: tray, start, notifications, animation, the BitTorrent client and the
    /// tray icon's colour. Its backgroundWorker1 runs the software update the main form offers.
    /// </summary>
    public partial class GeneralSettingsControl : UserControl
    {
        object mainForm;
        Engine engine;

        public GeneralSettingsControl()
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
            MinimizeToTrayCheckBox.Checked = engine.settings.minimizeToTray;
            StartMinimizedCheckBox.Checked = engine.settings.startMinimized;
            NotifyNewSeriesCheckBox.Checked = engine.settings.notifyNewSeries;
            NotifyDownloadedCheckBox.Checked = engine.settings.notifyDownloaded;
            EnableAnimationCheckBox.Checked = engine.settings.enableAnimation;
            CopyrightWarningCheckBox.Checked = engine.settings.copyrightWarning;
            UseDefaultBittorrentCheckBox.Checked = engine.settings.useDefaultBittorrent;
            AutoStartDefaultBittorrentCheckBox.Checked = engine.settings.autoStartDefaultBittorrent;
            IconColorComboBox.SelectedItem = engine.settings.notifyIconColor.ToString();
        }

        private void SaveLabel_Click(object sender, EventArgs e)
        {
            engine.settings.minimizeToTray = MinimizeToTrayCheckBox.Checked;
            engine.settings.startMinimized = StartMinimizedCheckBox.Checked;
            engine.settings.notifyNewSeries = NotifyNewSeriesCheckBox.Checked;
            engine.settings.notifyDownloaded = NotifyDownloadedCheckBox.Checked;
            engine.settings.enableAnimation = EnableAnimationCheckBox.Checked;
            engine.settings.copyrightWarning = CopyrightWarningCheckBox.Checked;
            engine.settings.useDefaultBittorrent = UseDefaultBittorrentCheckBox.Checked;
            engine.settings.autoStartDefaultBittorrent = AutoStartDefaultBittorrentCheckBox.Checked;
            engine.settings.notifyIconColor = (NotifyIconColor)Enum.Parse(typeof(NotifyIconColor), (string)IconColorComboBox.SelectedItem);

            engine.settings.SaveSettings();

            ReflectionEdit.LoadMethod(mainForm, "SetMinimizeToTray", new object[] { engine.settings.minimizeToTray });
            ReflectionEdit.LoadMethod(mainForm, "UpdateNotifyIconColor");
        }

        private void UseDefaultBittorrentCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            AutoStartDefaultBittorrentCheckBox.Enabled = UseDefaultBittorrentCheckBox.Checked;
        }

        #region Software Update

        /// <summary>
        /// Writes TVTUpdate.xml from the update server, then puts each listed file in place under
        /// the program's folder and deletes the files it lists for deletion.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            SaveLoad.SaveSoftwareUpdatesXML(engine);

            XmlDocument update = new XmlDocument();
            update.XmlResolver = null;
            update.Load(engine.dataPath + "/TVTUpdate.xml");

            WebClient client = new WebClient();
            foreach (XmlNode file in update.SelectNodes("/Update/Insertions/File"))
            {
                string destination = Path.Combine(Application.StartupPath, file["DestinationPath"].InnerText);
                Directory.CreateDirectory(Path.GetDirectoryName(destination));
                client.DownloadFile(file["SourcePath"].InnerText, destination);
            }
            foreach (XmlNode file in update.SelectNodes("/Update/Deletions/File"))
            {
                File.Delete(Path.Combine(Application.StartupPath, file["Path"].InnerText));
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerBox.Appear(e.Error.Message, "Software Updates");
                return;
            }

            TriggerBox.Appear("The updates were installed. TVTrigger will now restart.", "Software Updates");
            ReflectionEdit.LoadMethod(mainForm, "RestartApplication", new object[] { false });
        }

        #endregion
    }
}
