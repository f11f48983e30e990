// Stand-in for MonoTorrent's trackers (MonoTorrent.Client.Tracker), which no registry serves in this
// API: written from how the downloader page uses it. Each torrent's announce URLs are kept in their
// tiers; with no network no tracker is ever contacted, so every status stays Unknown.
using System;
using System.Collections.Generic;
using MonoTorrent.Common;

namespace MonoTorrent.Client.Tracker
{
    public enum TrackerState
    {
        Unknown
    }

    public class AnnounceResponseEventArgs : EventArgs
    {
        private readonly Tracker tracker;
        private readonly bool successful;

        internal AnnounceResponseEventArgs(Tracker tracker, bool successful)
        {
            this.tracker = tracker;
            this.successful = successful;
        }

        public Tracker Tracker { get { return tracker; } }
        public bool Successful { get { return successful; } }
    }

    public class Tracker
    {
        private readonly string url;
        private readonly Uri uri;

        internal Tracker(string url)
        {
            this.url = url;
            Uri.TryCreate(url, UriKind.Absolute, out uri);
            Status = TrackerState.Unknown;
            FailureMessage = "";
            WarningMessage = "";
        }

        public event EventHandler<AnnounceResponseEventArgs> AnnounceComplete;

        public Uri Uri { get { return uri; } }
        public TrackerState Status { get; private set; }
        public string FailureMessage { get; private set; }
        public string WarningMessage { get; private set; }

        public override string ToString()
        {
            return url;
        }
    }

    public class TrackerTier
    {
        private readonly List<Tracker> trackers = new List<Tracker>();

        internal TrackerTier(IEnumerable<string> urls)
        {
            foreach (string url in urls)
                trackers.Add(new Tracker(url));
        }

        public IEnumerable<Tracker> GetTrackers()
        {
            return trackers;
        }
    }

    public class TrackerManager
    {
        private readonly TrackerTier[] tiers;
        private readonly Tracker current;

        internal TrackerManager(Torrent torrent)
        {
            tiers = new TrackerTier[torrent.AnnounceTiers.Count];
            for (int i = 0; i < tiers.Length; i++)
                tiers[i] = new TrackerTier(torrent.AnnounceTiers[i]);
            foreach (TrackerTier tier in tiers)
                foreach (Tracker tracker in tier.GetTrackers())
                    if (current == null)
                        current = tracker;
        }

        public TrackerTier[] TrackerTiers { get { return tiers; } }

        /// <summary>
        /// The first tracker of the first tier that has one, or null when the torrent names none.
        /// </summary>
        public Tracker CurrentTracker { get { return current; } }
    }
}
