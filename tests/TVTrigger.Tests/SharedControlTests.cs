using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CALMENO;
using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    public class SharedControlTests
    {
        [Fact]
        public void TriggerTreeReportsTheClickedEntryByItsText()
        {
            TriggerTree tree = new TriggerTree();
            object clicked = null;
            tree.Item_Click += (sender, e) => clicked = sender;
            tree.AddItem("Settings", new List<string> { "General", "Torrents", "Favorites" });

            tree.Items[0].listBox1.SelectedItem = "Torrents";
            Ui.Click(tree.Items[0].listBox1);

            Assert.Equal("Torrents", clicked);
        }

        [Fact]
        public void OpeningATreeGroupClosesTheOthers()
        {
            TriggerTree tree = new TriggerTree();
            tree.AddItem("Genres", new List<string> { "Drama", "All" });
            tree.AddItem("Networks", new List<string> { "HBO", "All" });
            tree.Items[0].ToBeExpanded = true;
            tree.Items[0].RunAnimation();

            Ui.Click(Ui.Find(tree.Items[1], "Networks"));

            Assert.False(tree.Items[0].Expanded);
            Assert.True(tree.Items[1].Expanded);
            Assert.True(Ui.Until(() => tree.Items[1].Height > tree.Items[0].Height));
        }

        [Fact]
        public void FontsFormGoesOnWithIgnore()
        {
            DialogResult result = Ui.WhileModal(() => FontsExceptionForm.Appear(), form => Ui.Click(Ui.Find(form, "Ignore")));

            Assert.Equal(DialogResult.Ignore, result);
        }
    
        [Fact]
        public void DownloaderPopupsShowAsStartedAndFinishedDownloads()
        {
            TaskbarNotifier started = new TaskbarNotifier("Lost.S01E01.torrent", TaskbarNotifier.NotificationType.Notification);
            TaskbarNotifier finished = new TaskbarNotifier("Lost.S01E01.torrent", TaskbarNotifier.NotificationType.Undefined);
            started.Appear();
            finished.Appear();

            Assert.Equal("Downloading...", started.TitleText);
            Assert.Equal("Download Complete!", finished.TitleText);
            Assert.Equal("Lost.S01E01.torrent", finished.ContentText);
            started.Hide();
            finished.Hide();
        }

        public class MainWindow : Form
        {
            public Show ShowClass = new Show(null);
        }

        [Fact]
        public void AudioPlayerPlaysTheShowsThemeUntilStopped()
        {
            string theme = Path.GetTempFileName();
            byte[] wave = new byte[44 + 800];
            BitConverter.GetBytes(0x46464952).CopyTo(wave, 0);
            BitConverter.GetBytes(wave.Length - 8).CopyTo(wave, 4);
            BitConverter.GetBytes(0x45564157).CopyTo(wave, 8);
            BitConverter.GetBytes(0x20746d66).CopyTo(wave, 12);
            new byte[] { 16, 0, 0, 0, 1, 0, 1, 0, 0x40, 0x1f, 0, 0, 0x80, 0x3e, 0, 0, 2, 0, 16, 0 }.CopyTo(wave, 16);
            BitConverter.GetBytes(0x61746164).CopyTo(wave, 36);
            BitConverter.GetBytes(800).CopyTo(wave, 40);
            File.WriteAllBytes(theme, wave);
            using (MainWindow window = new MainWindow())
            {
                AudioPlayer player = new AudioPlayer();
                window.Controls.Add(player);
                window.ShowClass.ThemeURL = new Uri(theme).AbsoluteUri;
                window.Show();

                Ui.Click(Ui.Find(player, "Play"));
                Assert.True(Ui.Until(() => Ui.Find(player, "Stop") != null));
                Assert.True(player.Playing());
                player.Stop();
                Assert.False(player.Playing());
            }
            File.Delete(theme);
        }
    }
}
