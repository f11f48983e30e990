/*
 * Holds the user's preferences and the list of favorite shows. The constructor gives every field a
 * default and creates the default folders, then calls LoadSettings. LoadSettings decrypts
 * UserSettings.tvt and overwrites the defaults: plain values are found by element name, and
 * favorites are read by child position. Without that file, it rebuilds favorites from the Shows
 * data folder. SaveSettings writes the same structure back, so the element order it writes must
 * match the positions that LoadSettings reads. The lookup helpers search showsSettings one entry
 * at a time, by name or by link.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Drawing;

namespace PelbeRix
{
    public class Settings
    {
        /// <summary>
        /// Supplies dataPath, under which the settings file, the torrent folder and the show
        /// folders live. It also supplies the show lookup used when a favorite has no stored link.
        /// </summary>
        Engine engine;
        //Tab General
        public bool minimizeToTray;
        public bool startMinimized;
        public bool useDefaultBittorrent;
        public bool autoStartDefaultBittorrent;
        public bool notifyNewSeries;
        public bool notifyDownloaded;
        public bool enableAnimation;
        //Tab Torrents
        public string downloadDirectory;
        public string torrentDirectory;
        public int globalDnSpeed;
        public int globalUpSpeed;
        public int globalConnections;
        public int connsPerTorrent;
        public int listenPort;
        //Tab Favorites
        public List<FavdShowSettings> showsSettings;
        //------
        public Point windowLocation;
        public Size windowSize;
        public bool windowMaximized;
        public FavsControlView FavoritesView;
        public bool gettingStarted;
        public bool cleanClose;
        public string currVersion;
        public HomeControls currOpenHomeControl;
        public bool copyrightWarning;
        /// <summary>
        /// On load this list follows the order of the Site elements in the file. On save it is
        /// written back as one Site element per entry.
        /// </summary>
        public List<TorrentSites> torrentSitesChecked;
        public bool ShowTorrentInfoDialog;
        public NotifyIconColor notifyIconColor;
        public bool showFavoritesWizard;
        public DateTime favsWeeklyUpdate;
        public bool specialFixed;

        /// <summary>
        /// Every field gets a default before LoadSettings runs at the end, because loading only
        /// overwrites values it actually finds. engine.dataPath must already be set, since the
        /// torrent folder and every data path are built from it.
        /// </summary>
        public Settings(Engine e)
        {
            engine = e;

            ShowTorrentInfoDialog = true;
            showFavoritesWizard = true;
            copyrightWarning = true;
            //--General
            minimizeToTray = true;
            startMinimized = false;
            useDefaultBittorrent = false;
            autoStartDefaultBittorrent = false;
            notifyNewSeries = true;
            notifyDownloaded = true;
            enableAnimation = true;
            //--Torrents
            //If "\My Documents\TVTrigger Downloads" folder doesn't exist -> create it
            if (!Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\TVTrigger Downloads"))
            {
                // The folder is created here, so the default download directory exists even on a
                // first run with no settings file.
                Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\TVTrigger Downloads");
            }
            // This is only the default. A DownloadDirectory element in the settings file replaces
            // it as is, without any existence check.
            downloadDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\TVTrigger Downloads";
            //If "Data/Torrents" folder doesn't exist -> create it
            if (!Directory.Exists(engine.dataPath + "\\Torrents"))
            {
                // The torrent folder under dataPath is created in the same way, so the default
                // torrentDirectory points at a real folder.
                Directory.CreateDirectory(engine.dataPath + "\\Torrents");
            }
            torrentDirectory = engine.dataPath + "\\Torrents";
            globalDnSpeed = 0;
            globalUpSpeed = 0;
            // These are the default connection limits: 250 in total and 50 per torrent, each
            // replaced by its element when the file loads.
            globalConnections = 250;
            connsPerTorrent = 50;
            listenPort = 55484;
            //--Favorites
            showsSettings = new List<FavdShowSettings>();
            //--------------
            windowSize = new Size(800, 600);
            windowLocation = new Point(-1, -1);
            windowMaximized = false;
            FavoritesView = FavsControlView.Expanded;
            gettingStarted = true;
            cleanClose = true;
            specialFixed = true;
            string[] currV = Application.ProductVersion.Split('.');
            currVersion = currV[0] + "." + currV[1] + currV[2];
            currOpenHomeControl = HomeControls.GettingStarted;
            notifyIconColor = NotifyIconColor.Blue;

            //Torrent Sites Checked
            torrentSitesChecked = new List<TorrentSites>();
            // This is the default site selection. A saved TorrentSitesChecked element replaces the
            // whole list rather than adding to it.
            torrentSitesChecked.Add(TorrentSites.Mininova);
            torrentSitesChecked.Add(TorrentSites.Vertor);
            torrentSitesChecked.Add(TorrentSites.Btjunkie);
            torrentSitesChecked.Add(TorrentSites.Isohunt);

            // A fixed date far in the past. It is replaced only when the file holds a
            // favsWeeklyUpdate that parses, together with a valid specialFixed.
            favsWeeklyUpdate = new DateTime(1987, 1, 1);

            // This call must stay last. Any assignment placed after it would overwrite the values
            // just loaded from the file.
            LoadSettings();
        }

        /// <summary>
        /// The file is read only when it exists and is not empty. A missing or zero-length file
        /// falls through to the Shows folder scan instead. Favorites are appended to showsSettings,
        /// so calling this again on the same instance adds to the existing list; isFavoriteLink
        /// filters out entries whose link is already present.
        /// </summary>
        public void LoadSettings()
        {
            //if UserSettings.tvt exist
            if (File.Exists(engine.dataPath + "\\UserSettings.tvt") &&
                new FileInfo(engine.dataPath + "\\UserSettings.tvt").Length != 0)
            {
                //decrypt UserSettings.tvt and get XML in string
                string XMLText = Encryption.DecryptXML(engine.dataPath + "\\UserSettings.tvt");
                // A failed decryption returns before the folder scan as well. The constructor
                // defaults and an empty favorites list remain in place.
                if (XMLText == "") // if failed to decrypt...
                    return; //Exit
                //load XML from string
                XmlTextReader xRead = new XmlTextReader(new StringReader(XMLText));
                // With no resolver, any DTD or external entity named in the decrypted text is not
                // fetched while parsing.
                xRead.XmlResolver = null;

                XmlDocument xDoc = new XmlDocument();
                // Elements read without their own try are required. If one is missing,
                // SelectSingleNode returns null, the InnerText access throws, and the outer catch
                // reports the error. Every field after that point keeps its constructor default.
                try
                {
                    //Load Settings from User Settings Document
                    xDoc.Load(xRead);
                    xRead.Close();
                    //General Tab
                    minimizeToTray = Convert.ToBoolean(xDoc.SelectSingleNode("//MinimizeToTray").InnerText);
                    startMinimized = Convert.ToBoolean(xDoc.SelectSingleNode("//StartMinimized").InnerText);
                    useDefaultBittorrent = Convert.ToBoolean(xDoc.SelectSingleNode("//UseDefaultBittorrent").InnerText);
                    // This element is optional. If it is absent or cannot be parsed, the empty
                    // catch keeps the default of false.
                    try { autoStartDefaultBittorrent = Convert.ToBoolean(xDoc.SelectSingleNode("//AutoStartDefaultBittorrent").InnerText); }
                    catch { }
                    notifyNewSeries = Convert.ToBoolean(xDoc.SelectSingleNode("//SerieNotify").InnerText);
                    notifyDownloaded = Convert.ToBoolean(xDoc.SelectSingleNode("//DownloadFinishedNotify").InnerText);
                    enableAnimation = Convert.ToBoolean(xDoc.SelectSingleNode("//EnableAnimation").InnerText);
                    //Torrents Tab
                    globalDnSpeed = Convert.ToInt32(xDoc.SelectSingleNode("//MaxGlobalDownSpeed").InnerText);
                    globalUpSpeed = Convert.ToInt32(xDoc.SelectSingleNode("//MaxGlobalUpSpeed").InnerText);
                    globalConnections = Convert.ToInt32(xDoc.SelectSingleNode("//MaxGlobalConnections").InnerText);
                    connsPerTorrent = Convert.ToInt32(xDoc.SelectSingleNode("//MaxConnectionsPerTorrent").InnerText);
                    listenPort = Convert.ToInt32(xDoc.SelectSingleNode("//ListenPort").InnerText);
                    downloadDirectory = xDoc.SelectSingleNode("//DownloadDirectory").InnerText;
                    //torrent dir
                    torrentDirectory = xDoc.SelectSingleNode("//TorrentDirectory").InnerText;
                    // The path is shortened only when it sits in a folder under dataPath whose
                    // name starts with "1."; any other path is kept exactly as read.
                    if (torrentDirectory.StartsWith(engine.dataPath + "\\1."))//version 1.0c MAX PATH is 260 chars, need to be shorter..
                    {
                        // The folder right after dataPath is cut out. Example: with dataPath
                        // "C:\D" and path "C:\D\1.0c\Torrents", IndexOf from index 5 finds the
                        // backslash at 9, and Remove(4, 5) gives "C:\D\Torrents". With no later
                        // backslash, IndexOf returns -1, the count goes negative and throws, and
                        // the path is left unchanged.
                        try { torrentDirectory = torrentDirectory.Remove(engine.dataPath.Length, torrentDirectory.IndexOf('\\', engine.dataPath.Length + 1) - engine.dataPath.Length); }
                        catch { }
                    }
                    string s = xDoc.SelectSingleNode("//WindowSize").InnerText;
                    // The value is stored as "width,height", so "800,600" splits into 800 and 600.
                    // A value without a comma fails on index 1 and ends loading in the outer
                    // catch.
                    windowSize = new Size(Convert.ToInt32(s.Split(',')[0]), Convert.ToInt32(s.Split(',')[1]));
                    s = xDoc.SelectSingleNode("//WindowLocation").InnerText;
                    // The location uses the same "x,y" text format as the size and follows the
                    // same failure rule.
                    windowLocation = new Point(Convert.ToInt32(s.Split(',')[0]), Convert.ToInt32(s.Split(',')[1]));
                    windowMaximized = Convert.ToBoolean(xDoc.SelectSingleNode("//WindowMaximized").InnerText);
                    try { copyrightWarning = Convert.ToBoolean(xDoc.SelectSingleNode("//CopyrightWarning").InnerText); }
                    catch { }
                    try { ShowTorrentInfoDialog = Convert.ToBoolean(xDoc.SelectSingleNode("//ShowTorrentInfoDialog").InnerText); }
                    catch { }
                    try { showFavoritesWizard = Convert.ToBoolean(xDoc.SelectSingleNode("//ShowFavoritesWizard").InnerText); }
                    catch { }
                    try { 
                        // The case labels must match the enum names that SaveSettings writes
                        // through ToString. Unknown text matches no case and keeps the current
                        // color, and a missing element is ignored by the catch.
                        switch (xDoc.SelectSingleNode("//NotifyIconColor").InnerText)
                        {
                            case "Blue": notifyIconColor = NotifyIconColor.Blue; break;
                            case "Black": notifyIconColor = NotifyIconColor.Black; break;
                            case "Gray": notifyIconColor = NotifyIconColor.Gray; break;
                            case "White": notifyIconColor = NotifyIconColor.White; break;
                        }
                    }
                    catch { }
                    //
                    switch (xDoc.SelectSingleNode("//FavoritesView").InnerText)
                    {
                        // The element itself is required, but a value that matches no label leaves
                        // FavoritesView at its default of Expanded.
                        case "Standard": FavoritesView = FavsControlView.Standard; break;
                        case "List": FavoritesView = FavsControlView.List; break;
                        case "Expanded": FavoritesView = FavsControlView.Expanded; break;
                    }
                    // GettingStarted and CleanClose are both required booleans. Either one missing
                    // sends loading to the outer catch.
                    gettingStarted = Convert.ToBoolean(xDoc.SelectSingleNode("//GettingStarted").InnerText);
                    cleanClose = Convert.ToBoolean(xDoc.SelectSingleNode("//CleanClose").InnerText);
                    try
                    {
                        // These two are read in one try. If specialFixed is missing or invalid,
                        // favsWeeklyUpdate is never reached and keeps its default as well.
                        specialFixed = Convert.ToBoolean(xDoc.SelectSingleNode("//specialFixed").InnerText);
                        favsWeeklyUpdate = Convert.ToDateTime(xDoc.SelectSingleNode("//favsWeeklyUpdate").InnerText);
                    }
                    catch { }
                    // A required element: a value that matches no label keeps the GettingStarted
                    // default.
                    switch (xDoc.SelectSingleNode("//CurrHomeControl").InnerText)
                    {
                        case "GettingStarted": currOpenHomeControl = HomeControls.GettingStarted; break;
                        case "FeaturedShows": currOpenHomeControl = HomeControls.FeaturedShows; break;
                        case "Listings": currOpenHomeControl = HomeControls.Listings; break;
                        case "Events": currOpenHomeControl = HomeControls.Events; break;
                        case "Blog": currOpenHomeControl = HomeControls.Blog; break;
                    }

                    try
                    {
                        // The list is cleared before reading, so the default sites are dropped. If
                        // the element is missing, the loop then throws on the null node and the
                        // list stays empty.
                        torrentSitesChecked.Clear();
                        for (int i = 0; i < xDoc.SelectSingleNode("//TorrentSitesChecked").ChildNodes.Count; i++)
                        {
                            // Each child's text is the enum name that SaveSettings wrote, and
                            // unknown names are skipped. Because both locations use "//", the
                            // first TorrentSitesChecked element in the document is used.
                            switch (xDoc.SelectSingleNode("//TorrentSitesChecked").ChildNodes[i].InnerText)
                            {
                                case "Mininova": torrentSitesChecked.Add(TorrentSites.Mininova); break;
                                case "Vertor": torrentSitesChecked.Add(TorrentSites.Vertor); break;
                                case "Btjunkie": torrentSitesChecked.Add(TorrentSites.Btjunkie); break;
                                case "Isohunt": torrentSitesChecked.Add(TorrentSites.Isohunt); break;
                            }
                        }
                    }
                    catch { }

                    //Load Favorites from User Settings Document
                    for (int i = 0; i < xDoc.DocumentElement.ChildNodes[2].ChildNodes.Count; i++)
                    {
                        // ChildNodes[2] of the root is Favorites, because SaveSettings appends
                        // General, Torrents and Favorites in that order. Each Show's fields are
                        // read by position, not by name, so the child order in SaveSettings must
                        // be kept. The title has its ampersand replaced before it is used for
                        // paths and lookups.
                        string showTitle = StringEdit.ReplaceAmpersandWithAnd(xDoc.DocumentElement.ChildNodes[2].ChildNodes[i].ChildNodes[0].InnerText);
                        //Add Favorite Show to final list
                        string link = "";
                        // Position 15 is ShareTVURL. In a file without it, reading it fails and
                        // the catch looks the link up instead.
                        try { link = xDoc.DocumentElement.ChildNodes[2].ChildNodes[i].ChildNodes[15].InnerText; } //if we got link in file
                        catch
                        {
                            // The link is first taken from the show's Info.tvt, whose path is
                            // built from the title with special characters handled. If that yields
                            // "", the engine's show lookup by title is used.
                            link = GetShareTVURLFromShowInfo(engine.dataPath + "/Shows\\" + StringEdit.CheckForSpecialChars(showTitle) + "\\Info.tvt");
                            if (link == "")
                                link = engine.GetShowByName(showTitle).ShareTVURL;
                        }
                        // A favorite is added only when a link was found, no existing favorite has
                        // the same link, and the show's Info.tvt file exists. Otherwise the saved
                        // entry is dropped silently.
                        if (link != "" && !isFavoriteLink(link) &&
                            File.Exists(engine.dataPath + "/Shows\\" + StringEdit.CheckForSpecialChars(showTitle) + "\\Info.tvt"))
                        {
                            // The new entry is always last in the list, so each following line
                            // fills it in through index Count - 1.
                            showsSettings.Add(new FavdShowSettings(showTitle, link));
                            // The positions read here are 1 Monitored, 4 IsDefaultDnDirectory, 5
                            // FavdDownloadDirectory, 6 FileMinSize, 7 FileMaxSize, 8
                            // OnDoubleClick, 9 WhenTorrentFound, 10 IsDefaultPicture, 11
                            // PicturePath, 12 EnableShowDir, 13 ShowDir and 14 LastUpdated.
                            showsSettings[showsSettings.Count - 1].monitored = Convert.ToBoolean(xDoc.DocumentElement.ChildNodes[2].ChildNodes[i].ChildNodes[1].InnerText);
                            showsSettings[showsSettings.Count - 1].isDefaultDnDirectory = Convert.ToBoolean(xDoc.DocumentElement.ChildNodes[2].ChildNodes[i].ChildNodes[4].InnerText);
                            showsSettings[showsSettings.Count - 1].DownDirectory = xDoc.DocumentElement.ChildNodes[2].ChildNodes[i].ChildNodes[5].InnerText;
                            showsSettings[showsSettings.Count - 1].downFileMinSize = Convert.ToInt32(xDoc.DocumentElement.ChildNodes[2].ChildNodes[i].ChildNodes[6].InnerText);
                            showsSettings[showsSettings.Count - 1].downFileMaxSize = Convert.ToInt32(xDoc.DocumentElement.ChildNodes[2].ChildNodes[i].ChildNodes[7].InnerText);
                            // An unrecognized action name leaves the value that the
                            // FavdShowSettings constructor set.
                            switch (xDoc.DocumentElement.ChildNodes[2].ChildNodes[i].ChildNodes[8].InnerText)
                            {
                                case "Info": showsSettings[showsSettings.Count - 1].doubleClick = FavdDoubleClick.Info; break;
                                case "Directory": showsSettings[showsSettings.Count - 1].doubleClick = FavdDoubleClick.Directory; break;
                            }
                            switch (xDoc.DocumentElement.ChildNodes[2].ChildNodes[i].ChildNodes[9].InnerText)
                            {
                                case "Ask": showsSettings[showsSettings.Count - 1].torrentFound = Notification.Ask; break;
                                case "Download": showsSettings[showsSettings.Count - 1].torrentFound = Notification.Download; break;
                                case "NotifyAndDownload": showsSettings[showsSettings.Count - 1].torrentFound = Notification.NotifyAndDownload; break;
                            }
                            showsSettings[showsSettings.Count - 1].isDefPicture = Convert.ToBoolean(xDoc.DocumentElement.ChildNodes[2].ChildNodes[i].ChildNodes[10].InnerText);
                            showsSettings[showsSettings.Count - 1].picPath = xDoc.DocumentElement.ChildNodes[2].ChildNodes[i].ChildNodes[11].InnerText;
                            showsSettings[showsSettings.Count - 1].enableShowDir = Convert.ToBoolean(xDoc.DocumentElement.ChildNodes[2].ChildNodes[i].ChildNodes[12].InnerText);
                            showsSettings[showsSettings.Count - 1].showDir = xDoc.DocumentElement.ChildNodes[2].ChildNodes[i].ChildNodes[13].InnerText;
                            // Only LastUpdated is optional per show. Any other missing position
                            // throws and stops the rest of the favorites from loading.
                            try { showsSettings[showsSettings.Count - 1].lastUpdated = Convert.ToDateTime(xDoc.DocumentElement.ChildNodes[2].ChildNodes[i].ChildNodes[14].InnerText); }
                            catch { }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Loading stops where the exception occurred. Fields already read and
                    // favorites already added are kept, and the error message is shown.
                    JALNERO.TriggerBox.Appear(e.Message, "SettingsLoadException");
                }
            }
            else if (Directory.Exists(engine.dataPath + "/Shows"))
            {
                //if "Data/Shows" folder exist -> create Settings from it
                DirectoryInfo di = new DirectoryInfo(engine.dataPath + "/Shows");
                // Each subfolder of Shows is treated as one show, with the folder name used as the
                // title.
                foreach (DirectoryInfo folder in di.GetDirectories())
                {
                    string title = folder.Name;
                    if (File.Exists(engine.dataPath + "/Shows\\" + StringEdit.CheckForSpecialChars(title) + "\\Info.tvt"))
                    {
                        //Add Favorite Show to final list
                        string link = GetShareTVURLFromShowInfo(engine.dataPath + "/Shows\\" + StringEdit.CheckForSpecialChars(title) + "\\Info.tvt");
                        if (link == "")
                            link = engine.GetShowByName(title).ShareTVURL;
                        // The same link rules apply as when loading the file: the link must not be
                        // empty, and it must not already belong to another favorite.
                        if (link != "" && !isFavoriteLink(link))
                        {
                            FileInfo fi = new FileInfo(engine.dataPath + "/Shows\\" + StringEdit.CheckForSpecialChars(title) + "\\Info.tvt");
                            // Empty Info.tvt files are skipped. New entries keep the
                            // FavdShowSettings defaults for everything except the title and the
                            // link.
                            if (fi.Length != 0)
                                showsSettings.Add(new FavdShowSettings(title, link));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the whole document in memory and encrypts it to UserSettings.tvt only as the
        /// final step. An exception while building is reported instead, and the previous file is
        /// left unwritten.
        /// </summary>
        public void SaveSettings()
        {
            //Create Settings XML Document
            XmlDocument xDoc = new XmlDocument();

            XmlNode dec = xDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xDoc.AppendChild(dec);
            XmlText xText;
            //Make Root node under which everything to be placed
            XmlElement root = xDoc.CreateElement("Settings");
            xDoc.AppendChild(root);
            try
            {
                //--General
                XmlElement settings = xDoc.CreateElement("General");
                root.AppendChild(settings);
                //MinimizeToTray
                XmlElement property = xDoc.CreateElement("MinimizeToTray");
                // Concatenating a bool with "" gives "True" or "False", which is the text
                // LoadSettings parses.
                xText = xDoc.CreateTextNode(minimizeToTray + "");
                property.AppendChild(xText);
                settings.AppendChild(property);
                //StartMinimized
                property = xDoc.CreateElement("StartMinimized");
                xText = xDoc.CreateTextNode(startMinimized + "");
                property.AppendChild(xText);
                settings.AppendChild(property);
                //UseDefaultBittorrent
                property = xDoc.CreateElement("UseDefaultBittorrent");
                xText = xDoc.CreateTextNode(useDefaultBittorrent + "");
                property.AppendChild(xText);
                settings.AppendChild(property);
                //autoStartDefaultBittorrent
                property = xDoc.CreateElement("AutoStartDefaultBittorrent");
                xText = xDoc.CreateTextNode(autoStartDefaultBittorrent + "");
                property.AppendChild(xText);
                settings.AppendChild(property);
                //SeriesNotification
                property = xDoc.CreateElement("SerieNotify");
                xText = xDoc.CreateTextNode(notifyNewSeries + "");
                property.AppendChild(xText);
                settings.AppendChild(property);
                //DownloadFinishedNotification
                property = xDoc.CreateElement("DownloadFinishedNotify");
                xText = xDoc.CreateTextNode(notifyDownloaded + "");
                property.AppendChild(xText);
                settings.AppendChild(property);
                //enableAnimation
                property = xDoc.CreateElement("EnableAnimation");
                xText = xDoc.CreateTextNode(enableAnimation + "");
                property.AppendChild(xText);
                settings.AppendChild(property);
                //WindowSize
                property = xDoc.CreateElement("WindowSize");
                // Written as "width,height", the comma form LoadSettings splits.
                xText = xDoc.CreateTextNode(windowSize.Width + "," + windowSize.Height);
                property.AppendChild(xText);
                settings.AppendChild(property);
                //WindowLocation
                property = xDoc.CreateElement("WindowLocation");
                xText = xDoc.CreateTextNode(windowLocation.X + "," + windowLocation.Y);
                property.AppendChild(xText);
                settings.AppendChild(property);
                //WindowMaximized
                property = xDoc.CreateElement("WindowMaximized");
                xText = xDoc.CreateTextNode(windowMaximized + "");
                property.AppendChild(xText);
                settings.AppendChild(property);
                //FavoritesView
                property = xDoc.CreateElement("FavoritesView");
                // An enum concatenated with "" gives its member name, which is what the switch in
                // LoadSettings matches.
                xText = xDoc.CreateTextNode(FavoritesView + "");
                property.AppendChild(xText);
                settings.AppendChild(property);
                //gettingStarted
                property = xDoc.CreateElement("GettingStarted");
                xText = xDoc.CreateTextNode(gettingStarted + "");
                property.AppendChild(xText);
                settings.AppendChild(property);
                //cleanClose
                property = xDoc.CreateElement("CleanClose");
                xText = xDoc.CreateTextNode(cleanClose + "");
                property.AppendChild(xText);
                settings.AppendChild(property);
                //CurrHomeControl
                property = xDoc.CreateElement("CurrHomeControl");
                xText = xDoc.CreateTextNode(currOpenHomeControl + "");
                property.AppendChild(xText);
                settings.AppendChild(property);
                //copyrightWarning
                property = xDoc.CreateElement("CopyrightWarning");
                xText = xDoc.CreateTextNode(copyrightWarning + "");
                property.AppendChild(xText);
                settings.AppendChild(property);
                //favsWeeklyUpdate
                property = xDoc.CreateElement("favsWeeklyUpdate");
                // Only the date part is stored, in the current culture's short format, and
                // Convert.ToDateTime reads it back.
                xText = xDoc.CreateTextNode(favsWeeklyUpdate.ToShortDateString());
                property.AppendChild(xText);
                settings.AppendChild(property);
                //specialFixed
                property = xDoc.CreateElement("specialFixed");
                xText = xDoc.CreateTextNode(specialFixed + "");
                property.AppendChild(xText);
                settings.AppendChild(property);

                //--Torrents
                XmlElement torrents = xDoc.CreateElement("Torrents");
                root.AppendChild(torrents);
                //DownloadDirectory
                property = xDoc.CreateElement("DownloadDirectory");
                xText = xDoc.CreateTextNode(downloadDirectory);
                property.AppendChild(xText);
                torrents.AppendChild(property);
                //TorrentDirectory
                if (torrentDirectory.StartsWith(engine.dataPath + "\\1."))//version 1.0c MAX PATH is 260 chars, need to be shorter..
                {
                    // The same shortening as on load, applied before writing. It also updates the
                    // field itself, not only the saved text.
                    try { torrentDirectory = torrentDirectory.Remove(engine.dataPath.Length, torrentDirectory.IndexOf('\\', engine.dataPath.Length + 1) - engine.dataPath.Length); }
                    catch { }
                }
                property = xDoc.CreateElement("TorrentDirectory");
                // A null directory is written as an empty text node.
                xText = xDoc.CreateTextNode(torrentDirectory ?? "");
                property.AppendChild(xText);
                torrents.AppendChild(property);
                //Global Download Speed
                property = xDoc.CreateElement("MaxGlobalDownSpeed");
                xText = xDoc.CreateTextNode(globalDnSpeed + "");
                property.AppendChild(xText);
                torrents.AppendChild(property);
                //Global Upload Speed
                property = xDoc.CreateElement("MaxGlobalUpSpeed");
                xText = xDoc.CreateTextNode(globalUpSpeed + "");
                property.AppendChild(xText);
                torrents.AppendChild(property);
                //Maximum Global Connections
                property = xDoc.CreateElement("MaxGlobalConnections");
                xText = xDoc.CreateTextNode(globalConnections + "");
                property.AppendChild(xText);
                torrents.AppendChild(property);
                //Maximum Connections Per Torrent
                property = xDoc.CreateElement("MaxConnectionsPerTorrent");
                xText = xDoc.CreateTextNode(this.connsPerTorrent + "");
                property.AppendChild(xText);
                torrents.AppendChild(property);
                //Listen Port
                property = xDoc.CreateElement("ListenPort");
                xText = xDoc.CreateTextNode(listenPort + "");
                property.AppendChild(xText);
                torrents.AppendChild(property);

                //TorrentSitesChecked
                property = xDoc.CreateElement("TorrentSitesChecked");
                torrents.AppendChild(property);
                // Each selected site becomes one Site element holding its enum name, and they are
                // written in list order.
                for (int i = 0; i < torrentSitesChecked.Count; i++)
                {
                    XmlElement site = xDoc.CreateElement("Site");
                    xText = xDoc.CreateTextNode(torrentSitesChecked[i] + "");
                    site.AppendChild(xText);
                    property.AppendChild(site);
                }

                //ShowTorrentInfoDialog
                property = xDoc.CreateElement("ShowTorrentInfoDialog");
                // This element is placed under Torrents. LoadSettings finds it by "//" regardless
                // of which group it is in.
                xText = xDoc.CreateTextNode(ShowTorrentInfoDialog.ToString());
                property.AppendChild(xText);
                torrents.AppendChild(property);

                //ShowFavoritesWizard
                property = xDoc.CreateElement("ShowFavoritesWizard");
                xText = xDoc.CreateTextNode(showFavoritesWizard.ToString());
                property.AppendChild(xText);
                torrents.AppendChild(property);

                //NotifyIconColor
                property = xDoc.CreateElement("NotifyIconColor");
                xText = xDoc.CreateTextNode(notifyIconColor.ToString());
                property.AppendChild(xText);
                torrents.AppendChild(property);

                //--Favorites
                XmlElement Favorites = xDoc.CreateElement("Favorites");
                root.AppendChild(Favorites);
                // Each Show's child order sets the positions LoadSettings reads, running from 0
                // Name to 15 ShareTVURL. New fields should go after ShareTVURL so the existing
                // positions stay the same.
                for (int i = 0; i < showsSettings.Count; i++)
                {
                    property = xDoc.CreateElement("Show");
                    Favorites.AppendChild(property);
                    //Title
                    XmlElement setting = xDoc.CreateElement("Name");
                    // Position 0 holds the name, which LoadSettings also uses to build the show's
                    // folder path.
                    xText = xDoc.CreateTextNode(showsSettings[i].name);
                    setting.AppendChild(xText);
                    property.AppendChild(setting);
                    //Monitored
                    setting = xDoc.CreateElement("Monitored");
                    xText = xDoc.CreateTextNode(showsSettings[i].monitored + "");
                    setting.AppendChild(xText);
                    property.AppendChild(setting);
                    //LastSeenSeason
                    setting = xDoc.CreateElement("LastSeenSeason");
                    // Positions 2 and 3 hold LastSeenSeason and LastSeenEpisode.
                    xText = xDoc.CreateTextNode(showsSettings[i].lastSeenSeason + "");
                    setting.AppendChild(xText);
                    property.AppendChild(setting);
                    //LastSeenEpisode
                    setting = xDoc.CreateElement("LastSeenEpisode");
                    xText = xDoc.CreateTextNode(showsSettings[i].lastSeenEpisode + "");
                    setting.AppendChild(xText);
                    property.AppendChild(setting);
                    //isDefaultDnDirectory
                    setting = xDoc.CreateElement("IsDefaultDnDirectory");
                    xText = xDoc.CreateTextNode(showsSettings[i].isDefaultDnDirectory + "");
                    setting.AppendChild(xText);
                    property.AppendChild(setting);
                    //CustomDownloadDirectory
                    setting = xDoc.CreateElement("FavdDownloadDirectory");
                    xText = xDoc.CreateTextNode(showsSettings[i].DownDirectory);
                    setting.AppendChild(xText);
                    property.AppendChild(setting);
                    //iDownloadFileMinSize
                    setting = xDoc.CreateElement("FileMinSize");
                    xText = xDoc.CreateTextNode(showsSettings[i].downFileMinSize + "");
                    setting.AppendChild(xText);
                    property.AppendChild(setting);
                    //iDownloadFileMaxSize
                    setting = xDoc.CreateElement("FileMaxSize");
                    xText = xDoc.CreateTextNode(showsSettings[i].downFileMaxSize + "");
                    setting.AppendChild(xText);
                    property.AppendChild(setting);
                    //OnDoubleClick
                    setting = xDoc.CreateElement("OnDoubleClick");
                    xText = xDoc.CreateTextNode(showsSettings[i].doubleClick + "");
                    setting.AppendChild(xText);
                    property.AppendChild(setting);
                    //WhenTorrentFound
                    setting = xDoc.CreateElement("WhenTorrentFound");
                    xText = xDoc.CreateTextNode(showsSettings[i].torrentFound + "");
                    setting.AppendChild(xText);
                    property.AppendChild(setting);
                    //isDefaultPicture
                    setting = xDoc.CreateElement("IsDefaultPicture");
                    xText = xDoc.CreateTextNode(showsSettings[i].isDefPicture + "");
                    setting.AppendChild(xText);
                    property.AppendChild(setting);
                    //picturePath
                    setting = xDoc.CreateElement("PicturePath");
                    xText = xDoc.CreateTextNode(showsSettings[i].picPath);
                    setting.AppendChild(xText);
                    property.AppendChild(setting);
                    //enableShowDirectory
                    setting = xDoc.CreateElement("EnableShowDir");
                    xText = xDoc.CreateTextNode(showsSettings[i].enableShowDir + "");
                    setting.AppendChild(xText);
                    property.AppendChild(setting);
                    //ShowDirectory
                    setting = xDoc.CreateElement("ShowDir");
                    xText = xDoc.CreateTextNode(showsSettings[i].showDir);
                    setting.AppendChild(xText);
                    property.AppendChild(setting);
                    //LastUpdated
                    setting = xDoc.CreateElement("LastUpdated");
                    // Position 14. Like favsWeeklyUpdate, it is written with ToShortDateString.
                    xText = xDoc.CreateTextNode(showsSettings[i].lastUpdated.ToShortDateString());
                    setting.AppendChild(xText);
                    property.AppendChild(setting);
                    //ShareTVURL
                    setting = xDoc.CreateElement("ShareTVURL");
                    // Position 15. A file missing this element makes the loader fall back to
                    // Info.tvt and then to the engine lookup.
                    xText = xDoc.CreateTextNode(showsSettings[i].link);
                    setting.AppendChild(xText);
                    property.AppendChild(setting);
                }

                //encrypt document
                Encryption.EncryptXML(engine.dataPath + "\\UserSettings.tvt", xDoc);
            }
            catch (Exception e)
            {
                // The failure is reported, and no call to EncryptXML is made for this save.
                JALNERO.TriggerBox.Appear(e.Message, "SettingsSaveException");
            }
        }

        /// <summary>
        /// Returns "" when the file is missing, when decryption yields "", when parsing fails, or
        /// when the file has no Links/ShareTVURL element. Parse errors are written to the console
        /// rather than shown to the user.
        /// </summary>
        public string GetShareTVURLFromShowInfo(string path)
        {
            if (File.Exists(path))
            {
                string retVal = "";
                string XMLText = Encryption.DecryptXML(path);
                if (XMLText == "") // if failed to decrypt...
                    return ""; //Exit
                XmlTextReader xRead = new XmlTextReader(new StringReader(XMLText));
                xRead.XmlResolver = null;
                XmlDocument xDoc = new XmlDocument();
                try
                {
                    //Load Show Info Document
                    xDoc.Load(xRead);
                    // Only direct children of the root named Links are searched. If several
                    // ShareTVURL elements exist, the last one found wins, because retVal is
                    // overwritten each time.
                    for (int i = 0; i < xDoc.DocumentElement.ChildNodes.Count; i++)
                    {
                        if (xDoc.DocumentElement.ChildNodes[i].Name == "Links")
                        {
                            for (int j = 0; j < xDoc.DocumentElement.ChildNodes[i].ChildNodes.Count; j++)
                            {
                                switch (xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].Name)
                                {
                                    case "ShareTVURL": retVal = xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText; break;
                                }
                            }
                        }
                    }
                    xRead.Close();
                }
                catch (Exception e) { Console.WriteLine(e.Message + ", Show Link Load"); }
                // This returns retVal even when parsing failed part way, which can be "" or a link
                // read before the failure.
                return retVal;
            }
            return "";
        }
        /// <summary>
        /// Sorts favorites by name with the default string comparer. It then maps each sorted name
        /// back to its entry through GetShowSettingsByName.
        /// </summary>
        public void SortShows()
        {
            List<FavdShowSettings> buff = new List<FavdShowSettings>();
            List<string> buffNames = new List<string>();
            for (int i = 0; i < showsSettings.Count; i++)
            {
                buffNames.Add(showsSettings[i].name);
            }
            buffNames.Sort();
            for (int i = 0; i < buffNames.Count; i++)
            {
                buff.Add(GetShowSettingsByName(buffNames[i]));
            }
            // Clearing and refilling keeps the same list object, so other holders of showsSettings
            // see the new order.
            showsSettings.Clear();
            showsSettings.AddRange(buff);
        }
        /// <summary>
        /// Finds a favorite by exact, case-sensitive name using a linear search.
        /// </summary>
        public FavdShowSettings GetShowSettingsByName(string text)
        {
            // One exact title is redirected to another before the search. The recursive call
            // cannot repeat this, because the second title fails this check.
            if (text == "House")
                return GetShowSettingsByName("House M.D.");
            for (int i = 0; i < showsSettings.Count; i++)
                if (showsSettings[i].name == text)
                    return showsSettings[i];
            // When no match is found, a new placeholder with name and link "-" is returned instead
            // of null. It is not added to showsSettings.
            return new FavdShowSettings("-", "-");
        }
        /// <summary>
        /// True when any favorite's name equals title exactly; the comparison is case-sensitive.
        /// </summary>
        public bool isFavorite(string title)
        {
            for (int i = 0; i < showsSettings.Count; i++)
                if (showsSettings[i].name == title)
                    return true;
            return false;
        }
        /// <summary>
        /// True when any favorite's link equals link exactly. LoadSettings uses this to skip shows
        /// whose link is already in the list.
        /// </summary>
        public bool isFavoriteLink(string link)
        {
            for (int i = 0; i < showsSettings.Count; i++)
                if (showsSettings[i].link == link)
                    return true;
            return false;
        }
    }
}
