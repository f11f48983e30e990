using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Kerido.Controls;
using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    /// <summary>
    /// The program's own start: MainForm builds the engine behind the splash on the Data folder
    /// beside the program, here the test assembly's folder.
    /// </summary>
    public class StartTests : IDisposable
    {
        readonly string dataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        public StartTests()
        {
            if (Directory.Exists(dataPath))
                Directory.Delete(dataPath, true);
            Directory.CreateDirectory(dataPath);
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = null;
            Directory.Delete(dataPath, true);
        }

        [Fact]
        public void StartsOnTheHomePageWithTheEngineLoaded()
        {
            SortedDictionary<string, Show> shows = new SortedDictionary<string, Show>();
            shows.Add("Harbor Lights", new Show(null, "Harbor Lights", "http://sharetv.org/shows/harbor_lights"));
            SaveLoad.SaveShowsShareTVInfo(shows, dataPath);

            using (MainForm form = new MainForm())
            {
                Assert.False(((Form)form.GetFieldValue("splash")).Visible);
                Engine engine = form.engine;
                Assert.Equal(dataPath, engine.dataPath);
                Assert.Equal(new[] { "Harbor Lights" }, engine.GetShowsNamesList());
                Assert.Same(form.GetFieldValue("HomePanePage"), ((MultiPaneControl)form.GetFieldValue("BackPaneControl")).SelectedPage);
                Assert.True(File.Exists(Path.Combine(dataPath, "UserSettings.tvt")));
            }
        }

        [Fact]
        public void TheDataUpdaterAddsTheNewShowsOfTheFullList()
        {
            WebStandIn.Server server = new WebStandIn.Server(0);
            server.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port);

            using (MainForm form = new MainForm())
            {
                DataUpdater updater = (DataUpdater)form.GetFieldValue("dataUpdater");
                List<string> found = null;
                updater.NewShowsFound += (sender, e) => found = (List<string>)sender;

                updater.NewShowsUpdate();

                Assert.Equal(4, found.Count);
                Assert.Equal(new[] { "Cops and Coders", "Harbor Lights", "Late Talk Tonight", "The Quiet Office" }, form.engine.GetShowsNamesList());
                Assert.NotEqual("-", form.engine.GetShowByName("Harbor Lights").TVRageURL);
                Assert.Equal(4, new Engine().Shows.Count);
            }
        }
    }
}
