namespace PelbeRix
{
    /// <summary>
    /// Settings saves and loads these by name, so a value's name is also its text in
    /// UserSettings.tvt.
    /// </summary>
    public enum FavsControlView { Expanded, Standard, List }

    public enum HomeControls { GettingStarted, FeaturedShows, Listings, Events, Blog }

    public enum TorrentSites { Mininova, Vertor, Btjunkie, Isohunt }

    public enum NotifyIconColor { Blue, Black, Gray, White }

    public enum Notification { Ask, Download, NotifyAndDownload }

    public enum FavdDoubleClick { Info, Directory }
}
