using System.IO;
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
    }
}
