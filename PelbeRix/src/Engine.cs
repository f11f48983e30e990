using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace PelbeRix
{
    /// <summary>
    /// The program's data: the shows, the user's settings, the featured shows and the browse
    /// filters. Its files live in dataPath, the Data folder beside the program.
    /// </summary>
    public class Engine
    {
        public string dataPath;
        public SortedDictionary<string, Show> Shows;
        public Settings settings;
        public List<Show> FeaturedShows;
        public List<BrowseFilter> GenresBrowseFilters;
        public List<BrowseFilter> NetworkBrowseFilters;

        public Engine()
        {
            dataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            if (!Directory.Exists(dataPath))
                Directory.CreateDirectory(dataPath);
            // Settings look shows up by name, so the shows are loaded first.
            Shows = SaveLoad.LoadShowsShareTVInfo(this);
            settings = new Settings(this);
            FeaturedShows = SaveLoad.LoadFeaturedShows(this);

            // One filter per genre and per network of the known shows, in name order.
            SortedSet<string> genres = new SortedSet<string>();
            SortedSet<string> networks = new SortedSet<string>();
            foreach (Show show in Shows.Values)
            {
                genres.UnionWith(show.Genres);
                networks.Add(show.TextFilter(show.Network.Name));
            }
            GenresBrowseFilters = CreateFilters(genres);
            NetworkBrowseFilters = CreateFilters(networks);
            foreach (Show show in Shows.Values)
                show.BrowseFilter();
        }

        private static List<BrowseFilter> CreateFilters(SortedSet<string> names)
        {
            List<BrowseFilter> filters = new List<BrowseFilter>();
            foreach (string name in names)
                if (name != "" && name != "-")
                    filters.Add(new BrowseFilter(name));
            return filters;
        }

        /// <summary>
        /// A show with an empty Name when no show has this name.
        /// </summary>
        public Show GetShowByName(string name)
        {
            Show show;
            return Shows.TryGetValue(name, out show) ? show : new Show(this);
        }

        /// <summary>
        /// A show with an empty Name when no show has this ShareTV link.
        /// </summary>
        public Show GetShowByLink(string link)
        {
            foreach (Show show in Shows.Values)
                if (show.ShareTVURL == link)
                    return show;
            return new Show(this);
        }

        public List<string> GetShowsNamesList()
        {
            return new List<string>(Shows.Keys);
        }

        public List<string> GetGenresFilterNames()
        {
            return GetFilterNames(GenresBrowseFilters);
        }

        public List<string> GetNetworksFilterNames()
        {
            return GetFilterNames(NetworkBrowseFilters);
        }

        private static List<string> GetFilterNames(List<BrowseFilter> filters)
        {
            List<string> names = new List<string>();
            foreach (BrowseFilter filter in filters)
                names.Add(filter.Name);
            return names;
        }

        private BrowseFilter GetFilter(string name)
        {
            foreach (BrowseFilter filter in GenresBrowseFilters)
                if (filter.Name == name)
                    return filter;
            foreach (BrowseFilter filter in NetworkBrowseFilters)
                if (filter.Name == name)
                    return filter;
            return null;
        }

        /// <summary>
        /// The names of the shows in the genre or network filter of this name; empty for an
        /// unknown filter.
        /// </summary>
        public List<string> GetFilterShowsNames(string filter)
        {
            BrowseFilter browseFilter = GetFilter(filter);
            return browseFilter == null ? new List<string>() : new List<string>(browseFilter.ShowsNames);
        }

        /// <summary>
        /// Every show is in the filter "All".
        /// </summary>
        public bool CheckInFilter(string showName, string filter)
        {
            if (filter == "All")
                return true;
            BrowseFilter browseFilter = GetFilter(filter);
            return browseFilter != null && browseFilter.ShowsNames.Contains(showName);
        }

        /// <summary>
        /// Gives each featured show the name the show list has for its link, so the name finds
        /// the show and its favourite settings.
        /// </summary>
        public void FixFeaturedShowsNames()
        {
            foreach (Show featured in FeaturedShows)
            {
                Show show = GetShowByLink(featured.ShareTVURL);
                featured.Name = show.Name != "" ? show.Name : StringEdit.ReplaceAmpersandWithAnd(featured.Name);
            }
        }

        /// <summary>
        /// Stops a loader thread; a thread that is null or already finished is left alone.
        /// </summary>
        public static void CloseThread(Thread thread)
        {
            if (thread != null && thread.IsAlive)
                thread.Abort();
        }
    }

    /// <summary>
    /// A genre or network of the browse page, with the names of its shows.
    /// </summary>
    public class BrowseFilter
    {
        public string Name;
        public List<string> ShowsNames;

        public BrowseFilter(string name)
        {
            Name = name;
            ShowsNames = new List<string>();
        }
    }
}
