using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PelbeRix;

namespace TVTrigger.Tests
{
    /// <summary>
    /// The main form's fields and methods that the pages reach by name, for the pages tested
    /// before MainForm builds. Its engine keeps its files in a new temporary folder, and the main
    /// form's methods are only recorded in Calls.
    /// </summary>
    class PageHost : IDisposable
    {
        public Engine engine = new Engine();
        public Show ShowClass;
        public Episode EpisodeClass;
        public Person PersonClass;
        public Network NetworkClass;
        public BackgroundWorker backgroundWorker1 = new BackgroundWorker();
        public Thread CreateShowsThread;
        public int BrowseImagesLoading;
        public int miniImagesDoneCount;
        public List<string> ResultsNames;
        public List<string> TmpResultNames;
        public bool ReRunBackgroundWorker;
        public List<BackgroundWorker> MiniImagesThreads = new List<BackgroundWorker>();
        public Label showPageTreeLabel = new Label();
        public object homeControl1;
        public object FavoriteshowsPage1;
        public List<string> Calls = new List<string>();
        readonly string dir = Path.Combine(Path.GetTempPath(), "tvt-" + Guid.NewGuid().ToString("N"));

        public PageHost()
        {
            Directory.CreateDirectory(dir);
            engine.dataPath = dir;
            engine.settings = new Settings(engine);
            FavoriteshowsPage1 = this;
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        public void GoToPage(string page) { Calls.Add("GoToPage " + page); }
        public void UpdateShowPageTree() { Calls.Add("UpdateShowPageTree"); }
        public void UpdateEpisodePageTree() { Calls.Add("UpdateEpisodePageTree"); }
        public void SetMinimizeToTray(bool flag) { Calls.Add("SetMinimizeToTray " + flag); }
        public void UpdateNotifyIconColor() { Calls.Add("UpdateNotifyIconColor"); }
        public void RestartApplication(bool forceExit) { Calls.Add("RestartApplication"); }
        public void ReSelectedSelected() { Calls.Add("ReSelectedSelected"); }
        public void AddToFavorites(Show show) { Calls.Add("AddToFavorites " + show.Name); }
        public void RemoveFromFavorites(Show show, bool ask) { Calls.Add("RemoveFromFavorites " + show.Name); }
    }
}
