/*
 * Finds shows listed by ShareTVNamesParser whose URLs are neither known to engine.Shows nor on the
 * stored ignore list, loads each one's links, and either adds it to engine.Shows or puts it on the
 * ignore list, saving through SaveLoad under engine.dataPath. NewShowsUpdate drives the run.
 * FilterNewShows, using GetShowsURLs, picks the candidates and renames known shows now listed
 * under another name. GetNewShows and MergeNewShows then keep a dated list of "New Series" shows.
 * The loop stops once mainForm's dataUpdateBackgroundWorker has a cancellation pending.
 */
using System;

public delegate void UpdateTree(CALMENO.TriggerTree tree);
public delegate void CloseLoadingForm();
public delegate void NotifierAppear();

namespace TVTrigger
{
    using System;
    using System.Collections.Generic;
    using PelbeRix;

    public class DataUpdater
    {
        private Engine engine;
        private MainForm mainForm;
        
        public event EventHandler NewShowsFound;
        public event EventHandler OnProgress;
        public event EventHandler CloseUpdaterForm;

        /// <summary>
        /// Set to false only in the constructor and to true in MergeNewShows, so once true it stays
        /// true for this instance.
        /// </summary>
        public bool hasRecentlyAddedShows;

        public DataUpdater(Engine e, MainForm m)
        {
            this.engine = e;
            this.mainForm = m;

            hasRecentlyAddedShows = false;
        }

        public void NewShowsUpdate()
        {
            Show itShow;
            ShareTVNamesParser sharetvparser = new ShareTVNamesParser();
            sharetvparser.ParseXml();

            SortedDictionary<string, string> ignoredShows = SaveLoad.LoadIgnoredShows(engine.dataPath);

            // Keys are ShareTV URLs and values are names.
            SortedDictionary<string, string> newShows = FilterNewShows(engine.Shows, sharetvparser.Names, sharetvparser.URLs, ignoredShows);
            List<string> newShowsName = new List<string>(newShows.Values);
            if (newShowsName.Count > 0)
            {
                // The empty catch discards any exception from the call, including the one raised
                // when no handler is attached.
                try
                {
                    NewShowsFound.Invoke(new List<string>(newShows.Values), new EventArgs());
                }
                catch
                { }
            }
            bool hasIgnoreNewShows = false;
            foreach (var nws in newShows)
            {
                itShow = new Show(engine, nws.Value, nws.Key);
                itShow.LoadLinksWeb();
                // Cancellation is checked after the links load, so the show just loaded is dropped
                // and gets no OnProgress call.
                if (mainForm.dataUpdateBackgroundWorker.CancellationPending == false)
                {
                    // A show with both URLs other than "-" and an unused name is added and saved
                    // at once, so it is kept even if a later show cancels the run. One with a
                    // ShareTVURL but no TVRage URL or a taken name is ignored from now on. One
                    // whose ShareTVURL is "-" is neither, so it is tried again on the next run.
                    if (itShow.ShareTVURL != "-" && itShow.TVRageURL != "-" && !engine.Shows.ContainsKey(itShow.Name))
                    {
                        engine.Shows.Add(itShow.Name, itShow);
                        SaveLoad.SaveShowsShareTVInfo(engine.Shows, engine.dataPath);
                    }
                    else if (itShow.ShareTVURL != "-")
                    {
                        hasIgnoreNewShows = true;
                        ignoredShows.Add(nws.Key, nws.Value);
                    }
                }
                else
                {
                    CloseUpdaterForm.Invoke(new object(), new EventArgs());
                    break;
                }

                try
                {
                    OnProgress.Invoke(new object(), new EventArgs());
                }
                catch { }
            }

            // On cancellation neither the ignore list nor the dated list is saved.
            if (mainForm.dataUpdateBackgroundWorker.CancellationPending == false)
            {
                if (hasIgnoreNewShows)
                {
                    SaveLoad.SaveIgnoredShows(ignoredShows, engine.dataPath);
                }
                SaveLoad.SaveNewShowsNames(MergeNewShows(GetNewShows(new List<string>(newShows.Keys))), engine.dataPath);
            }
        }

        public SortedDictionary<string, string> FilterNewShows(SortedDictionary<string, Show> shows, List<string> newNames, List<string> newURLS, SortedDictionary<string, string> ignoredShows)
        {
            SortedDictionary<string, string> showsURLs = GetShowsURLs(shows);
            SortedDictionary<string, string> newShows = new SortedDictionary<string, string>();
            List<string> allShowsName = new List<string>();
            string[] tempShows = new string[shows.Count];
            shows.Keys.CopyTo(tempShows, 0);
            allShowsName.AddRange(tempShows);
            allShowsName.AddRange(SaveLoad.LoadIncNames(engine.dataPath));
            // newNames is indexed in step with newURLS, so it must hold at least as many items.
            // Example: URL u known as "X" but listed as "Y" renames engine.Shows["X"] to "Y", and
            // u is not counted as new.
            for (int i = 0; i < newURLS.Count; i++)
            {
                if (!ignoredShows.ContainsKey(newURLS[i]))
                {
                    if (!showsURLs.ContainsKey(newURLS[i]))
                    {
                        newShows.Add(newURLS[i], newNames[i]);
                    }
                    else if (showsURLs[newURLS[i]] != newNames[i])
                    {
                        engine.Shows[showsURLs[newURLS[i]]].Name = newNames[i];
                    }
                }
            }
            return newShows;
        }

        public SortedDictionary<string, string> GetShowsURLs(SortedDictionary<string, Show> shows)
        {
            SortedDictionary<string, string> ShowsURLs = new SortedDictionary<string, string>();
            foreach (var s in shows)
            {
                // Add throws if two shows share a ShareTVURL.
                ShowsURLs.Add(s.Value.ShareTVURL, s.Value.Name);
            }
            return ShowsURLs;
        }

        public List<NewShow> MergeNewShows(List<string> newestShows)
        {
            List<NewShow> oldNewShows = SaveLoad.LoadNewShowsNames(engine.dataPath);
            int x;
            TimeSpan T;
            for (x = 0; x < oldNewShows.Count; x++)
            {
                T = DateTime.Now.Subtract(oldNewShows[x].DateAdded);
                // T.Days counts whole days, so an entry is dropped from 31 full days after
                // DateAdded.
                if (T.Days > 30)
                {
                    oldNewShows.RemoveAt(x);
                    // Step back so the item that moved into slot x is checked too. With ages [40,
                    // 5] days, the first is removed, x goes to -1 and then 0, and the second is
                    // checked.
                    x--;
                }
            }

            for (x = 0; x < newestShows.Count; x++)
            {
                if (!NewShowsListContains(oldNewShows, newestShows[x]))
                {
                    hasRecentlyAddedShows = true;
                    // Dated with DateTime.Today, which the 30-day check above later measures from.
                    oldNewShows.Add(new NewShow(newestShows[x], DateTime.Today));
                }
            }

            return oldNewShows;
        }

        public bool NewShowsListContains(List<NewShow> newShows, string showName)
        {
            for (int x = 0; x < newShows.Count; x++)
            {
                // Names match when equal after CheckForSpecialCharsWithNoDash is applied to both.
                if (StringEdit.CheckForSpecialCharsWithNoDash(newShows[x].Name) == StringEdit.CheckForSpecialCharsWithNoDash(showName))
                {
                    return true;
                }
            }
            return false;
        }

        public List<string> GetNewShows(List<string> list)
        {
            List<string> newShows = new List<string>();
            Show S;
            for (int x = 0; x < list.Count; x++)
            {
                S = engine.GetShowByLink(list[x]);
                // Only an exact "New Series" status is kept.
                if (S.Status == "New Series")
                {
                    newShows.Add(S.Name);
                }
            }
            return newShows;
        }
    }
}
