using System;

namespace PelbeRix
{
    /// <summary>
    /// One episode of a listings day, with the show's name, "SxE" episode text and air time.
    /// </summary>
    public class ListingsEpisode
    {
        public string ShowName;
        public string Episode;
        public string Network;
        public string PicURL;
        public string ShowLink;
        public DateTime Airs;
        public DateTime LastTorrentCheck;
        public bool Notified;
        public bool Downloaded;

        public ListingsEpisode(string showName)
        {
            ShowName = showName;
            Episode = "-";
            Network = "-";
            PicURL = "-";
            ShowLink = "-";
        }
    }
}
