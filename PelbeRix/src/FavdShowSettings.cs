using System;

namespace PelbeRix
{
    /// <summary>
    /// One favourite show's settings, kept in Settings.showsSettings and saved in
    /// UserSettings.tvt. "-" marks a path that is not set.
    /// </summary>
    public class FavdShowSettings
    {
        public string name;
        public string link;
        public bool monitored;
        public int lastSeenSeason;
        public int lastSeenEpisode;
        public bool isDefaultDnDirectory;
        public string DownDirectory;
        public int downFileMinSize;
        public int downFileMaxSize;
        public FavdDoubleClick doubleClick;
        public Notification torrentFound;
        public bool isDefPicture;
        public string picPath;
        public bool enableShowDir;
        public string showDir;
        public DateTime lastUpdated;

        public FavdShowSettings(string name, string link)
        {
            this.name = name;
            this.link = link;
            monitored = true;
            isDefaultDnDirectory = true;
            DownDirectory = "-";
            downFileMinSize = 0;
            downFileMaxSize = int.MaxValue;
            doubleClick = FavdDoubleClick.Info;
            torrentFound = Notification.Ask;
            isDefPicture = true;
            picPath = "-";
            enableShowDir = false;
            showDir = "-";
            lastUpdated = DateTime.Now;
        }
    }
}
