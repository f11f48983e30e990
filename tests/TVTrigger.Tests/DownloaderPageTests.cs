using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using CALMENO;
using MonoTorrent.Client;
using MonoTorrent.Common;
using PelbeRix;
using TDPC;
using Xunit;

namespace TVTrigger.Tests
{
    public class DownloaderPageTests : IDisposable
    {
        class MainFormFields
        {
            public Engine engine = new Engine();
            public List<TaskbarNotifier> notifiers = new List<TaskbarNotifier>();

            public void AddNotifier(TaskbarNotifier notifier)
            {
                notifiers.Add(notifier);
            }

            public static void FindAndKillProcess(string name)
            {
            }
        }

        readonly string dir = Path.Combine(Path.GetTempPath(), "tvt-" + Guid.NewGuid().ToString("N"));
        readonly string file;
        readonly MainFormFields main = new MainFormFields();

        public DownloaderPageTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "Torrents"));
            Directory.CreateDirectory(Path.Combine(dir, "Downloads"));
            main.engine.dataPath = dir;
            main.engine.settings.torrentDirectory = Path.Combine(dir, "Torrents");
            main.engine.settings.downloadDirectory = Path.Combine(dir, "Downloads");
            main.engine.settings.ShowTorrentInfoDialog = true;

            file = Path.Combine(dir, "Torrents", "Show.torrent");
            WriteTorrent(file, "Show");
        }

        static void WriteTorrent(string path, string name)
        {
            using (MemoryStream s = new MemoryStream())
            {
                Bencode(s, Dict("announce", "http://tracker.example/announce", "info", Dict(
                    "name", name, "piece length", 16384L, "pieces", SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes("helloabc")),
                    "files", new object[] { Dict("length", 5L, "path", new object[] { "a.txt" }), Dict("length", 3L, "path", new object[] { "sub", "b.txt" }) })));
                File.WriteAllBytes(path, s.ToArray());
            }
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        static void Bencode(MemoryStream s, object value)
        {
            byte[] bytes = value as byte[] ?? (value is string ? Encoding.UTF8.GetBytes((string)value) : null);
            if (bytes != null)
            {
                byte[] length = Encoding.ASCII.GetBytes(bytes.Length + ":");
                s.Write(length, 0, length.Length);
                s.Write(bytes, 0, bytes.Length);
            }
            else if (value is long)
            {
                byte[] number = Encoding.ASCII.GetBytes("i" + value + "e");
                s.Write(number, 0, number.Length);
            }
            else if (value is object[])
            {
                s.WriteByte((byte)'l');
                foreach (object item in (object[])value)
                    Bencode(s, item);
                s.WriteByte((byte)'e');
            }
            else
            {
                s.WriteByte((byte)'d');
                foreach (KeyValuePair<string, object> pair in (SortedDictionary<string, object>)value)
                {
                    Bencode(s, pair.Key);
                    Bencode(s, pair.Value);
                }
                s.WriteByte((byte)'e');
            }
        }

        static SortedDictionary<string, object> Dict(params object[] pairs)
        {
            SortedDictionary<string, object> d = new SortedDictionary<string, object>(StringComparer.Ordinal);
            for (int i = 0; i < pairs.Length; i += 2)
                d[(string)pairs[i]] = pairs[i + 1];
            return d;
        }

        TorrentDownloaderPageControl ShowPage(Form form)
        {
            TorrentDownloaderPageControl page = new TorrentDownloaderPageControl();
            form.Controls.Add(page);
            form.Show();
            page.SetMainForm(main);
            Application.DoEvents();
            return page;
        }

        static List<TorrentManager> Torrents(TorrentDownloaderPageControl page)
        {
            return (List<TorrentManager>)page.GetFieldValue("torrents");
        }

        [Fact]
        public void TorrentAddedWithChosenFilesRunsPausesAndIsRestoredFromCurrentDownloads()
        {
            TcpListener busy = new TcpListener(IPAddress.Any, 0);
            busy.Start();
            int busyPort = ((IPEndPoint)busy.LocalEndpoint).Port;
            main.engine.settings.listenPort = busyPort;

            using (Form form = new Form())
            {
                TorrentDownloaderPageControl page = ShowPage(form);
                busy.Stop();
                Assert.True(main.engine.settings.listenPort > busyPort);
                Assert.NotNull(page.GetFieldValue("engine"));

                object[] listed = null;
                Ui.WhileModal(() => { page.AddTorrent(file); return 0; }, info =>
                {
                    CheckedListBox files = (CheckedListBox)info.GetFieldValue("FilesListBox");
                    listed = files.Items.Cast<object>().ToArray();
                    files.SetItemChecked(1, false);
                    ((CheckBox)info.GetFieldValue("DoNotShowCheckBox")).Checked = true;
                    Ui.Click(Ui.Find(info, "OK"));
                });

                Assert.Equal(new object[] { "a.txt", Path.Combine("sub", "b.txt") }, listed);
                TorrentManager manager = Torrents(page)[0];
                Assert.Equal("Show", manager.Torrent.Name);
                Assert.Equal(Priority.Normal, manager.Torrent.Files[0].Priority);
                Assert.Equal(Priority.DoNotDownload, manager.Torrent.Files[1].Priority);
                Assert.Equal(TorrentState.Downloading, manager.State);
                Assert.False(main.engine.settings.ShowTorrentInfoDialog);
                Assert.Single(main.notifiers);
                Assert.Equal("Show", page.DownloadsList.Items[0].Text);

                page.DownloadsList.Items[0].Selected = true;
                Ui.Click((Control)page.GetFieldValue("Stop"));
                Assert.Equal(TorrentState.Paused, manager.State);
                Ui.Click((Control)page.GetFieldValue("Start"));
                Assert.Equal(TorrentState.Downloading, manager.State);

                page.shutdown();
                Assert.Equal(TorrentState.Stopped, manager.State);
            }

            using (Form form = new Form())
            {
                TorrentDownloaderPageControl page = ShowPage(form);

                TorrentManager manager = Torrents(page)[0];
                Assert.Single(Torrents(page));
                Assert.Equal("Show", manager.Torrent.Name);
                Assert.Equal(Path.Combine(dir, "Downloads"), manager.SavePath);
                Assert.Equal(Priority.DoNotDownload, manager.Torrent.Files[1].Priority);
                Assert.Equal(TorrentState.Downloading, manager.State);
                page.shutdown();
            }
        }

        /// <summary>
        /// The torrent selected below the complete one keeps its place in the page's list, so its
        /// buttons act on it after the clear.
        /// </summary>
        [Fact]
        public void ClearCompletedTakesACompleteTorrentOutSoThatItCanBeAddedAgainAndKeepsTheSelectedOne()
        {
            main.engine.settings.ShowTorrentInfoDialog = false;
            Directory.CreateDirectory(Path.Combine(dir, "Downloads", "Show", "sub"));
            File.WriteAllText(Path.Combine(dir, "Downloads", "Show", "a.txt"), "hello");
            File.WriteAllText(Path.Combine(dir, "Downloads", "Show", "sub", "b.txt"), "abc");
            string copy = Path.Combine(dir, "Copy.torrent");
            File.Copy(file, copy);
            string next = Path.Combine(dir, "Torrents", "Show S02E01.torrent");
            WriteTorrent(next, "Show S02E01");

            using (Form form = new Form())
            {
                TorrentDownloaderPageControl page = ShowPage(form);
                page.AddTorrent(file);
                page.AddTorrent(next);
                TorrentManager complete = Torrents(page)[0];
                Assert.True(complete.Complete);
                page.DownloadsList.Items[1].Selected = true;

                Ui.Click((Control)page.GetFieldValue("RemoveCompleted"));
                TorrentManager left = Assert.Single(Torrents(page));
                Assert.Equal("Show S02E01", Assert.Single(page.DownloadsList.Items.Cast<ListViewItem>()).Text);
                Assert.False(File.Exists(file));
                Assert.Equal(left.SavePath, ((Label)page.GetFieldValue("FolderLabel")).Text);
                Ui.Click((Control)page.GetFieldValue("Stop"));
                Assert.Equal(TorrentState.Paused, left.State);
                TorrentState cleared = complete.State;
                Ui.Click((Control)page.GetFieldValue("StartAll"));
                Assert.Equal(cleared, complete.State);

                page.AddTorrent(copy);
                Assert.Equal("Show", Torrents(page)[1].Torrent.Name);
                Assert.Equal(3, main.notifiers.Count);
                page.shutdown();
            }
        }

        [Fact]
        public void ARemovedTorrentIsLeftByStartAll()
        {
            main.engine.settings.ShowTorrentInfoDialog = false;
            using (Form form = new Form())
            {
                TorrentDownloaderPageControl page = ShowPage(form);
                page.AddTorrent(file);
                TorrentManager removed = Torrents(page)[0];
                page.DownloadsList.Items[0].Selected = true;

                Ui.Click((Control)page.GetFieldValue("Remove"));
                Assert.Empty(Torrents(page));
                TorrentState state = removed.State;
                Ui.Click((Control)page.GetFieldValue("StartAll"));
                Assert.Equal(state, removed.State);
                page.shutdown();
            }
        }

        /// <summary>
        /// The search page hands on the torrent file it fetched; one that is no torrent ends in
        /// the downloader's notice.
        /// </summary>
        [Fact]
        public void ATorrentFromTheSearchKeepsTheFolderChosenInItsDialogAfterARestartWithoutResumeData()
        {
            string bad = Path.Combine(dir, "Bad.torrent");
            File.WriteAllText(bad, "<html>Not found</html>");
            string chosen = Path.Combine(dir, "Chosen");
            Directory.CreateDirectory(chosen);
            FavdShowSettings show = new FavdShowSettings("Show", "http://sharetv.org/shows/show");

            using (Form form = new Form())
            {
                TorrentDownloaderPageControl page = ShowPage(form);
                page.AddFavoritesTorrentFromSearch(bad, show);
                Assert.Empty(Torrents(page));
                Assert.Equal("Downloader Exception!", Assert.Single(main.notifiers).GetFieldValue("strTitle"));

                Ui.WhileModal(() => { page.AddFavoritesTorrentFromSearch(file, show); return 0; }, info =>
                {
                    ((TextBox)info.GetFieldValue("PathTextBox")).Text = chosen;
                    Ui.Click(Ui.Find(info, "OK"));
                });
                Assert.Equal(chosen, Assert.Single(Torrents(page)).SavePath);
            }

            // No shutdown, as after a crash: the list is saved, the resume data is not.
            using (Form form = new Form())
            {
                TorrentDownloaderPageControl page = ShowPage(form);
                Assert.Equal(chosen, Assert.Single(Torrents(page)).SavePath);
                page.shutdown();
            }
        }

        [Fact]
        public void ACancelledDialogDeletesTheTorrentAndASecondAddIsRefused()
        {
            using (Form form = new Form())
            {
                TorrentDownloaderPageControl page = ShowPage(form);
                string copy = Path.Combine(dir, "Copy.torrent");
                File.Copy(file, copy);

                Ui.WhileModal(() => { page.AddTorrent(file); return 0; }, info => Ui.Click(Ui.Find(info, "Cancel")));
                Assert.False(File.Exists(file));
                Assert.Empty(Torrents(page));
                Assert.True(main.engine.settings.ShowTorrentInfoDialog);

                main.engine.settings.ShowTorrentInfoDialog = false;
                page.AddTorrent(copy);
                page.AddTorrent(copy);
                Assert.Single(Torrents(page));
                Assert.Equal("Torrent Already Exists!", main.notifiers[1].GetFieldValue("strTitle"));
                page.shutdown();
            }
        }
    }
}
