using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using PelbeRix;
using SetPC;
using Xunit;

namespace TVTrigger.Tests
{
    public class SettingsPageTests
    {
        [Fact]
        public void AFavouritesSettingsSaveReadsBackThroughSettings()
        {
            using (PageHost host = new PageHost())
            using (Form form = new Form())
            {
                Directory.CreateDirectory(Path.Combine(host.engine.dataPath, "Shows", "Lost"));
                File.WriteAllText(Path.Combine(host.engine.dataPath, "Shows", "Lost", "Info.tvt"), "-");
                host.engine.settings.showsSettings.Add(new FavdShowSettings("Lost", "http://sharetv.org/shows/lost"));
                FavoritesSettingsControl page = new FavoritesSettingsControl();
                form.Controls.Add(page);
                form.Show();
                page.SetMainForm(host);

                ((CheckBox)page.GetFieldValue("MonitoredCheckBox")).Checked = true;
                ((NumericUpDown)page.GetFieldValue("MaxSizeNumeric")).Value = 700;
                ((ComboBox)page.GetFieldValue("TorrentFoundComboBox")).SelectedIndex = 1;
                ((ComboBox)page.GetFieldValue("DoubleClickComboBox")).SelectedIndex = 1;
                Ui.Click(Ui.Find(page, "Save"));

                FavdShowSettings read = new Settings(host.engine).GetShowSettingsByName("Lost");
                Assert.True(read.monitored);
                Assert.Equal(700, read.downFileMaxSize);
                Assert.Equal(Notification.NotifyAndDownload, read.torrentFound);
                Assert.Equal(FavdDoubleClick.Directory, read.doubleClick);
                Assert.Contains("ReSelectedSelected", host.Calls);
            }
        }

        /// <summary>
        /// The update the main form starts after its prompt: the update server's version 0 counts
        /// as newer than -1.
        /// </summary>
        [Fact]
        public void TheSoftwareUpdateWritesItsListAndRestarts()
        {
            WebStandIn.Server server = new WebStandIn.Server(0);
            server.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port);

            try
            {
                using (PageHost host = new PageHost())
                {
                    host.engine.settings.currVersion = "-1";
                    GeneralSettingsControl page = new GeneralSettingsControl();
                    page.SetMainForm(host);

                    // The update's message box is answered while the worker runs; a slow server
                    // still gets ten seconds.
                    Ui.WhileModal(() =>
                    {
                        page.backgroundWorker1.RunWorkerAsync();
                        DateTime deadline = DateTime.Now.AddSeconds(10);
                        while (!host.Calls.Contains("RestartApplication") && DateTime.Now < deadline)
                            Application.DoEvents();
                        return 0;
                    }, box => Ui.Click(Ui.Find(box, "OK")));

                    Assert.Contains("RestartApplication", host.Calls);
                    System.Xml.XmlDocument update = new System.Xml.XmlDocument();
                    update.Load(Path.Combine(host.engine.dataPath, "TVTUpdate.xml"));
                    Assert.Equal("0", update.SelectSingleNode("/Update/Version").InnerText);

                    // An update's deletions are kept in the merged list.
                    string listed = Path.Combine(host.engine.dataPath, "Update1.xml");
                    File.WriteAllText(listed, "<Update><Version>1</Version><Insertions></Insertions><Deletions><File><Path>Old.dll</Path></File></Deletions></Update>");
                    SaveLoad.MergeNSaveUpdateXMLS("1", new System.Collections.Generic.List<string> { listed }, listed + ".merged");
                    update.Load(listed + ".merged");
                    Assert.Equal("Old.dll", update.SelectSingleNode("/Update/Deletions/File/Path").InnerText);
                }
            }
            finally
            {
                WebRequest.DefaultWebProxy = null;
            }
        }
    }
}
