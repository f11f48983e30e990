/*
 * Shows TV listings one day at a time. It reads saved days from an encrypted XML file, refreshes
 * them from a web parser when online, and slides between days with two swapped panels.
 * listingsDays is the shared list of days, and selectedIndex points into it; SyncListings merges
 * fetched days into that list before SaveListings rewrites the file. SetMainForm must run before
 * any load, save or animation tick, because those steps read engine. The background worker runs
 * SetListings off the UI thread, and its completion handler calls main-form methods by reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Xml;

namespace MIBETRA
{
    public class ListingsControl : UserControl
    {
        /// <summary>
        /// Index into listingsDays of the day on screen. Navigation keeps it within 0 to Min(9,
        /// listingsDays.Count) - 1, and SyncListings re-points it by date after a merge.
        /// </summary>
        private int selectedIndex = 3;
        /// <summary>
        /// currentControl is the visible panel and otherControl is the off-screen one that receives
        /// the next day. timer1_Tick swaps the two references when a slide ends.
        /// </summary>
        ListingsInnerControl currentControl;
        ListingsInnerControl otherControl;
        /// <summary>
        /// Slide direction for timer1_Tick: true moves both panels left (Next), false moves them
        /// right (Prev).
        /// </summary>
        bool ToNext;
        /// <summary>
        /// Pixels moved per timer tick, set to Width / 8 on each click. For example, a width of 720
        /// gives 90.
        /// </summary>
        int ratio;

        /// <summary>
        /// Every loaded day, in the order they were read or merged; it is also what SaveListings
        /// writes back.
        /// </summary>
        public List<PelbeRix.ListingsDay> listingsDays;
        object mainForm;
        /// <summary>
        /// Read by reflection in SetMainForm. It supplies dataPath for the listings file and
        /// settings.enableAnimation for the slide.
        /// </summary>
        PelbeRix.Engine engine;

        private IContainer components;
        private Label PrevButt;
        private Label NextButt;
        private System.Windows.Forms.Timer timer1;
        public BackgroundWorker backgroundWorker1;
        private Label label1;
        public ListingsInnerControl listingsInnerControl1;
        public ListingsInnerControl listingsInnerControl2;

        public ListingsControl()
        {
            currentControl = new ListingsInnerControl();
            otherControl = new ListingsInnerControl();

            InitializeComponent();

            // After InitializeComponent, the two slots point at the designer-created panels, so
            // the swap in timer1_Tick alternates between listingsInnerControl1 and
            // listingsInnerControl2.
            currentControl = listingsInnerControl1;
            otherControl = listingsInnerControl2;

            currentControl.Location = new Point(0,0);
            otherControl.Visible = false;

            listingsDays = new List<PelbeRix.ListingsDay>();
        }

        protected override Point ScrollToControl(System.Windows.Forms.Control activeControl) {  
            // The reason to override AutoScroll function is  
            // when focus into the control in the viewport, autoScroll will scroll into the control  
            // This will reset to the scroll point to that.  
            // We therefore want to cancel this auto scroll action,  
            // if this is autoscrolling because of the control focus changes.  
            return this.AutoScrollPosition;  
        }  

        #region Loading

        /// <summary>
        /// Order matters: the disk copy is shown first so something appears before the slower web
        /// fetch in UpdateListings.
        /// </summary>
        public void SetListings(DateTime day) {
            LoadListings(day);
            UpdateListings(day);
        }

        /// <summary>
        /// Shows a day only when the file holds it, or shows the "no listings" label when offline
        /// with no match. If the day is missing while online, the label and panel are left as they
        /// are for UpdateListings to settle.
        /// </summary>
        public void LoadListings(DateTime day) {
            listingsDays = LoadListingsXML();

            int dayIndex = GetDayIndex(listingsDays, day);

            if (dayIndex != -1 || !PelbeRix.Win32.IsConnectedToInternet())
			{
                if (listingsDays.Count > 0 && dayIndex != -1) {
                    selectedIndex = dayIndex;
                    currentControl.UpdateInfo(listingsDays[selectedIndex]);

                    PelbeRix.InvokeResources.HideControl(label1);
                } else {
                    PelbeRix.InvokeResources.ShowControl(label1);
                }
            }
        }

        public void UpdateListings(DateTime day)
        {
            // Three cases. If the day is missing and we are online, fetch and retry the lookup. If
            // days exist and we are online, fetch only to merge fresh data without changing the
            // shown day. If we are offline, nothing happens.
            int dayIndex = GetDayIndex(listingsDays, day);

            if (dayIndex == -1 && PelbeRix.Win32.IsConnectedToInternet())
            {
                // The returned list is not used here. A successful fetch reaches listingsDays
                // through SaveListings, which calls SyncListings, so the lookup that follows sees
                // the merged days.
                LoadListingsWeb();

                dayIndex = GetDayIndex(listingsDays, day);

                if (dayIndex != -1 && listingsDays.Count > 0)
                {
                    PelbeRix.InvokeResources.HideControl(label1);

                    selectedIndex = dayIndex;
                    currentControl.UpdateInfo(listingsDays[selectedIndex]);
                }
                else
                {
                    PelbeRix.InvokeResources.ShowControl(label1);
                }
            }
            else if (listingsDays.Count > 0 && PelbeRix.Win32.IsConnectedToInternet())
            {
                // A background refresh: new episodes merge into listingsDays and the file, but the
                // panel is not redrawn.
                LoadListingsWeb();
            }
        }

        public void LabelVisibility(Label label, bool flag)
        {
            label.Visible = flag;
        }

        /// <summary>
        /// Returns the parser's days even when parsing failed or found nothing; only a successful,
        /// non-empty result is merged and saved.
        /// </summary>
        public List<PelbeRix.ListingsDay> LoadListingsWeb()
        {
            PelbeRix.ShareTVListingsParser parser = new PelbeRix.ShareTVListingsParser();
            parser.Parse();
            if (parser.Worked == true && parser.days.Count > 0)
            {
                SaveListings(parser.days);
            }

            return parser.days;
        }

        /// <summary>
        /// Reads the file written by SaveListings. Child nodes are read by position, so the element
        /// order in SaveListings (Date, Shows, then Name, EpNum, Time, Network, PicURL, Notified,
        /// Downloaded, LastCheckedForTorrents) must match these indexes.
        /// </summary>
        public List<PelbeRix.ListingsDay> LoadListingsXML() {
            List<PelbeRix.ListingsDay> listingsDays = new List<PelbeRix.ListingsDay>();
            DateTime time = new DateTime();

            if (File.Exists(engine.dataPath + "/HomePage/Listings.tvt")) {
                string result = PelbeRix.Encryption.DecryptXML(engine.dataPath + "/HomePage/Listings.tvt");
                // An empty decryption result gives back the empty list, the same as when the file
                // does not exist.
                if (result == "")
                {
                    return listingsDays;
                }

                // The text is parsed with DTD processing prohibited and no resolver, so the XML
                // cannot pull in external entities.
                XmlReader xr = new XmlTextReader(new StringReader(result)) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                XmlDocument readXml = new XmlDocument();
                try {
                    readXml.Load(xr);
                    xr.Close();

                    PelbeRix.ListingsDay ld;
                    PelbeRix.ListingsEpisode e;
                    for (int i = 0; i < readXml.DocumentElement.ChildNodes.Count; i++) {
                        ld = new PelbeRix.ListingsDay();
                        ld.SetDate(Convert.ToDateTime(readXml.DocumentElement.ChildNodes[i].ChildNodes[0].InnerText));
                        for (int j = 0; j < readXml.DocumentElement.ChildNodes[i].ChildNodes[1].ChildNodes.Count; j++) {
                            e = new PelbeRix.ListingsEpisode(readXml.DocumentElement.ChildNodes[i].ChildNodes[1].ChildNodes[j].ChildNodes[0].InnerText);
                            e.Episode = readXml.DocumentElement.ChildNodes[i].ChildNodes[1].ChildNodes[j].ChildNodes[1].InnerText;
                            time = Convert.ToDateTime(readXml.DocumentElement.ChildNodes[i].ChildNodes[1].ChildNodes[j].ChildNodes[2].InnerText);
                            // Time is stored as a short time string, so Airs is rebuilt from the
                            // day's date plus the stored hour and minute, with seconds set to 0.
                            e.Airs = new DateTime(ld.Date.Year, ld.Date.Month, ld.Date.Day, time.Hour, time.Minute, 0);
                            e.Network = readXml.DocumentElement.ChildNodes[i].ChildNodes[1].ChildNodes[j].ChildNodes[3].InnerText;
                            e.PicURL = readXml.DocumentElement.ChildNodes[i].ChildNodes[1].ChildNodes[j].ChildNodes[4].InnerText;
                            e.ShowLink = GetShowLinkFromImageUrl(e.PicURL);
                            e.Notified = Convert.ToBoolean(readXml.DocumentElement.ChildNodes[i].ChildNodes[1].ChildNodes[j].ChildNodes[5].InnerText);
                            e.Downloaded = Convert.ToBoolean(readXml.DocumentElement.ChildNodes[i].ChildNodes[1].ChildNodes[j].ChildNodes[6].InnerText);
                            // SaveListings writes the text "null" for a default DateTime, and it
                            // is turned back into a default DateTime here.
                            if (readXml.DocumentElement.ChildNodes[i].ChildNodes[1].ChildNodes[j].ChildNodes[7].InnerText != "null")
                            {
                                e.LastTorrentCheck = Convert.ToDateTime(readXml.DocumentElement.ChildNodes[i].ChildNodes[1].ChildNodes[j].ChildNodes[7].InnerText);
                            }
                            else
                            {
                                e.LastTorrentCheck = new DateTime();
                            }

                            ld.listingEpisodes.Add(e);
                        }
                        listingsDays.Add(ld);
                    }
                } catch (Exception ex) {
                    JALNERO.TriggerBox.Appear(ex.Message + " from HomePage LoadListingsXML...");
                }
            }
            return listingsDays;
        }

        /// <summary>
        /// Rewrites an image path into a show path. For example, "/images/small/abc-show.jpg"
        /// becomes "/shows/abc". A string without those fragments is returned unchanged.
        /// </summary>
        public string GetShowLinkFromImageUrl(string imageURL)
        {
            string link = imageURL;
            link = link.Replace("/images/small/", "/shows/").Replace("-show.jpg", "");
                        
            return link;
        }

        /// <summary>
        /// Exact DateTime equality, so the date passed in must match the stored Date including its
        /// time of day. Returns the first match or -1.
        /// </summary>
        public int GetDayIndex(List<PelbeRix.ListingsDay> list, DateTime date)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Date == date)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns an empty ListingsDay, never null, when today is not loaded.
        /// </summary>
        public PelbeRix.ListingsDay GetTodaysListingsDay()
        {
            if (listingsDays.Count > 0 && GetDayIndex(listingsDays, DateTime.Today) != -1)
            {
                return listingsDays[GetDayIndex(listingsDays, DateTime.Today)];
            }
            return new PelbeRix.ListingsDay();
        }

        /// <summary>
        /// Builds "today" in local time. All of today's stored episodes are taken, plus episodes
        /// from the stored days before and after whose Airs time, shifted by the local UTC offset,
        /// lands on today's local date. For example, with an offset of +2h, a previous-day episode
        /// at 23:00 becomes 01:00 today and is included.
        /// </summary>
        public PelbeRix.ListingsDay GetTodaysListingsDayLocalTime()
        {
            PelbeRix.ListingsDay today = new PelbeRix.ListingsDay();

            int index = GetDayIndex(listingsDays, DateTime.Today);

            if (listingsDays.Count > 0 && index != -1)
            {
                // The neighbour days are only checked when they exist: index > 0 for the previous
                // day, index < Count - 1 for the next.
                if (index != 0)
                {
                    for (int i = 0; i < listingsDays[index - 1].listingEpisodes.Count; i++)
                    {
                        DateTime time = listingsDays[index - 1].listingEpisodes[i].Airs;
                        TimeSpan ts = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
                        DateTime newTimeHold = time.AddHours(ts.TotalHours);
                        // Dates are compared as short date strings, so only the calendar day
                        // counts and the time of day is ignored.
                        if (newTimeHold.ToShortDateString() == DateTime.Now.ToShortDateString())
                        {
                            today.listingEpisodes.Add(listingsDays[index - 1].listingEpisodes[i]);
                        }
                    }
                }


                today.listingEpisodes.AddRange(listingsDays[index].listingEpisodes);


                if (listingsDays.Count - 1 > index)
                {
                    for (int i = 0; i < listingsDays[index + 1].listingEpisodes.Count; i++)
                    {
                        DateTime time = listingsDays[index + 1].listingEpisodes[i].Airs;
                        TimeSpan ts = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
                        DateTime newTimeHold = time.AddHours(ts.TotalHours);
                        if (newTimeHold.ToShortDateString() == DateTime.Now.ToShortDateString())
                        {
                            today.listingEpisodes.Add(listingsDays[index + 1].listingEpisodes[i]);
                        }
                    }
                }
            }
            return today;
        }

        /// <summary>
        /// Keeps days at least 24 hours before now. For example, at 10:00 a day dated yesterday at
        /// 00:00 is 34h old (Days = 1) and is kept, while today's day is 10h old (Days = 0) and is
        /// skipped.
        /// </summary>
        public List<PelbeRix.ListingsDay> GetPrevDays()
        {
            List<PelbeRix.ListingsDay> days = new List<PelbeRix.ListingsDay>();

            for (int i = 0; i < listingsDays.Count; i++)
            {
                TimeSpan ts = DateTime.Now.Subtract(listingsDays[i].Date);
                if (ts.Days >= 1)
                {
                    days.Add(listingsDays[i]);
                }
            }

            return days;
        }

        /// <summary>
        /// Episode text is expected in "SxE" form. For example, "3x07" matches Season 3, Episode 7.
        /// Returns the first day that holds a match, or null.
        /// </summary>
        public PelbeRix.ListingsDay GetDayByEpShowNameAndNum(string Showname, int Season, int Episode)
        {
            for (int i = 0; i < listingsDays.Count; i++)
            {
                for (int j = 0; j < listingsDays[i].listingEpisodes.Count; j++)
                {
                    if (listingsDays[i].listingEpisodes[j].Episode.Contains("x") &&
                        listingsDays[i].listingEpisodes[j].ShowName == Showname &&
                        Convert.ToInt32(listingsDays[i].listingEpisodes[j].Episode.Split('x')[0]) == Season &&
                        Convert.ToInt32(listingsDays[i].listingEpisodes[j].Episode.Split('x')[1]) == Episode)
                    {
                        return listingsDays[i];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Uses the same "SxE" matching as GetDayByEpShowNameAndNum but within one day. Returns the
        /// position in listingEpisodes or -1.
        /// </summary>
        public int GetEpIndexInDay(PelbeRix.ListingsDay day, string Showname, int Season, int Episode)
        {
            for (int i = 0; i < day.listingEpisodes.Count; i++)
            {
                if (day.listingEpisodes[i].Episode.Contains("x") &&
                    day.listingEpisodes[i].ShowName == Showname &&
                    Convert.ToInt32(day.listingEpisodes[i].Episode.Split('x')[0]) == Season &&
                    Convert.ToInt32(day.listingEpisodes[i].Episode.Split('x')[1]) == Episode)
                {
                    return i;
                }
            }

            return -1;
        }
        #endregion Loading

        #region Saving

        /// <summary>
        /// Writes listingsDays, not the list passed in: the new list is merged first, so days
        /// missing from it are dropped from the file.
        /// </summary>
        public void SaveListings(List<PelbeRix.ListingsDay> list) {
            SyncListings(list);

            XmlDocument doc = new XmlDocument();
            XmlNode types = doc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            doc.AppendChild(types);
            XmlElement root = doc.CreateElement("", "Listings", "");
            doc.AppendChild(root);
            XmlText xtext;
            try {
                for (int i = 0; i < listingsDays.Count; i++) {
                    XmlElement day = doc.CreateElement("", "Day", "");
                    XmlElement date = doc.CreateElement("", "Date", "");
                    // Dates use the long date string and times the short time string;
                    // LoadListingsXML reads them back with Convert.ToDateTime under the same
                    // culture.
                    xtext = doc.CreateTextNode(listingsDays[i].Date.ToLongDateString());
                    date.AppendChild(xtext);
                    day.AppendChild(date);

                    XmlElement shows = doc.CreateElement("", "Shows", "");
                    for (int j = 0; j < listingsDays[i].listingEpisodes.Count; j++) {
                        // Episode elements are named Show0, Show1 and so on. The reader relies
                        // only on their position, not their names.
                        XmlElement show = doc.CreateElement("", "Show" + j, "");
                        XmlElement sub = doc.CreateElement("", "Name", "");
                        xtext = doc.CreateTextNode(listingsDays[i].listingEpisodes[j].ShowName);
                        sub.AppendChild(xtext);
                        show.AppendChild(sub);

                        sub = doc.CreateElement("", "EpNum", "");
                        xtext = doc.CreateTextNode(listingsDays[i].listingEpisodes[j].Episode);
                        sub.AppendChild(xtext);
                        show.AppendChild(sub);

                        sub = doc.CreateElement("", "Time", "");
                        xtext = doc.CreateTextNode(listingsDays[i].listingEpisodes[j].Airs.ToShortTimeString());
                        sub.AppendChild(xtext);
                        show.AppendChild(sub);

                        sub = doc.CreateElement("", "Network", "");
                        xtext = doc.CreateTextNode(listingsDays[i].listingEpisodes[j].Network);
                        sub.AppendChild(xtext);
                        show.AppendChild(sub);

                        sub = doc.CreateElement("", "PicURL", "");
                        xtext = doc.CreateTextNode(listingsDays[i].listingEpisodes[j].PicURL);
                        sub.AppendChild(xtext);
                        show.AppendChild(sub);

                        sub = doc.CreateElement("", "Notified", "");
                        xtext = doc.CreateTextNode(listingsDays[i].listingEpisodes[j].Notified.ToString());
                        sub.AppendChild(xtext);
                        show.AppendChild(sub);

                        sub = doc.CreateElement("", "Downloaded", "");
                        xtext = doc.CreateTextNode(listingsDays[i].listingEpisodes[j].Downloaded.ToString());
                        sub.AppendChild(xtext);
                        show.AppendChild(sub);

                        sub = doc.CreateElement("", "LastCheckedForTorrents", "");
                        if (listingsDays[i].listingEpisodes[j].LastTorrentCheck != new DateTime())
                        {
                            xtext = doc.CreateTextNode(listingsDays[i].listingEpisodes[j].LastTorrentCheck.ToString());
                            sub.AppendChild(xtext);
                        }
                        else
                        {
                            xtext = doc.CreateTextNode("null");
                            sub.AppendChild(xtext);
                        }
                        show.AppendChild(sub);

                        shows.AppendChild(show);
                    }
                    day.AppendChild(shows);
                    root.AppendChild(day);
                }

                // The file and its directory are written only when the startup path does not end
                // with "IDE".
                if (!Application.StartupPath.EndsWith("IDE")) {
                    if (!Directory.Exists(engine.dataPath + "/HomePage")) {
                        Directory.CreateDirectory(engine.dataPath + "/HomePage");
                    }
                    PelbeRix.Encryption.EncryptXML(engine.dataPath + "/HomePage/Listings.tvt", doc);
                }
            } catch (Exception ex) {
                JALNERO.TriggerBox.Appear(ex.Message + " from HomePage SaveListings...");
            }
        }

        /// <summary>
        /// Makes listingsDays match the days in list while keeping local episode flags. For
        /// example, with [Mon,Tue,Wed] and Tue selected, and list [Tue,Wed,Thu]: Mon is removed,
        /// Tue and Wed are merged, Thu is appended, and selectedIndex moves from 1 to 0 so Tue
        /// stays selected.
        /// </summary>
        public void SyncListings(List<PelbeRix.ListingsDay> list)
        {
            DateTime currentDate = new DateTime();

            if (listingsDays.Count > 0 && selectedIndex < listingsDays.Count)
            {
                currentDate = listingsDays[selectedIndex].Date;
            }

            for (int i = 0; i < listingsDays.Count; i++)
            {
                if (!ContainsDay(list, listingsDays[i].Date))
                {
                    listingsDays.RemoveAt(i);
                    // Steps back after RemoveAt so the element that shifted into position i is not
                    // skipped.
                    i--;
                }
            }

            int index;
            for (int i = 0; i < list.Count; i++)
            {
                if (!ContainsDay(listingsDays, list[i].Date))
                {
                    listingsDays.Add(list[i]);
                }
                else
                {
                    index = IndexOfDay(listingsDays, list[i].Date);
                    // Existing episodes, with their Notified and Downloaded state, are kept; only
                    // episodes the stored day lacks are added.
                    listingsDays[index] = MergeDays(listingsDays[index], list[i]);
                }
            }

            int newIndex = GetDayIndex(listingsDays, currentDate);

            // If the previously selected date no longer exists, selectedIndex keeps its old
            // number.
            if (listingsDays.Count > 0 && newIndex != -1)
            {
                selectedIndex = newIndex;
            }
        }

        public bool ContainsDay(List<PelbeRix.ListingsDay> list, DateTime date)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Date == date)
                {
                    return true;
                }
            }
            return false;
        }

        public int IndexOfDay(List<PelbeRix.ListingsDay> list, DateTime date)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Date == date)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Changes day1 in place and returns it. Whether an episode is already present is decided
        /// by ListingsDay.EpisodeExists.
        /// </summary>
        public PelbeRix.ListingsDay MergeDays(PelbeRix.ListingsDay day1, PelbeRix.ListingsDay day2)
        {
            for (int i = 0; i < day2.listingEpisodes.Count; i++)
            {
                if (!day1.EpisodeExists(day2.listingEpisodes[i]))
                {
                    day1.listingEpisodes.Add(day2.listingEpisodes[i]);
                }
            }
            return day1;
        }
        #endregion Saving

        #region ControlFunctions

        /// <summary>
        /// Both panels always fill the control so the slide offsets equal Width. The arrows sit
        /// 10px from the side edges and 13px above the bottom.
        /// </summary>
        private void ListingsControl_Resize(object sender, EventArgs e)
        {
            currentControl.Size = new Size(this.Width, this.Height);
            otherControl.Size = new Size(this.Width, this.Height);

            PrevButt.Location = new Point(10, this.Height - PrevButt.Height - 13);
            NextButt.Location = new Point(this.Width - (NextButt.Width + 10), this.Height - NextButt.Height - 13);
        }

        private void NextButt_Click(object sender, EventArgs e)
        {
            // Navigation covers at most the first 9 loaded days; with none loaded the click does
            // nothing.
            int count = Math.Min(9, listingsDays.Count);
            if (count == 0)
            {
                return;
            }
            ToNext = true;
            // Indexes run 0 to 8, limited by the loaded day count, and wrap; Next is hidden at the
            // last index and Prev at 0.
            if (selectedIndex + 1 < count)
            {
                selectedIndex += 1;
            }
            else
            {
                selectedIndex = 0;
            }

            #region Hide Nav Buttons
            if (selectedIndex == count - 1)
            {
                NextButt.Visible = false;
            }
            else
            {
                NextButt.Visible = true;
            }

            PrevButt.Visible = true;
            #endregion

            otherControl.UpdateInfo(listingsDays[selectedIndex]);
            // The incoming panel starts just past the right edge of the visible one, so both can
            // move left together.
            otherControl.Location = new Point(currentControl.Location.X + currentControl.Width, currentControl.Location.Y);
            otherControl.Visible = true;

            // With animation on, each slide takes eight steps of one eighth of the width.
            ratio = this.Width / 8;

            timer1.Start();
        }

        private void PrevButt_Click(object sender, EventArgs e)
        {
            int count = Math.Min(9, listingsDays.Count);
            if (count == 0)
            {
                return;
            }
            ToNext = false;
            // Also wraps when selectedIndex is beyond the range. For example, the initial value 3
            // with only 2 days gives 2 ≥ count, so it jumps to index 1.
            if (selectedIndex - 1 >= 0 && selectedIndex - 1 < count)
            {
                selectedIndex -= 1;
            }
            else
            {
                selectedIndex = count - 1;
            }

            #region Hide Nav Buttons
            if (selectedIndex == 0)
            {
                PrevButt.Visible = false;
            }
            else
            {
                PrevButt.Visible = true;
            }

            NextButt.Visible = true;
            #endregion
            

            otherControl.UpdateInfo(listingsDays[selectedIndex]);
            // The incoming panel starts just left of the visible one, so both can move right
            // together.
            otherControl.Location = new Point(currentControl.Location.X - otherControl.Width, currentControl.Location.Y);
            otherControl.Visible = true;

            ratio = this.Width / 8;

            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // With animation off, ratio equals the full width, so the slide finishes in two ticks:
            // one full move and one snap.
            if (!engine.settings.enableAnimation) {
                ratio = this.Width;
            }

            if (ToNext == true)
            {
                // Steps left while the visible panel's right edge is at least one step from 0. For
                // a width of 720 and step of 90, the panel moves 0, -90, … to -720 over eight
                // ticks, then the next tick snaps and swaps.
                if (currentControl.Width + currentControl.Location.X >= ratio)
                {
                    currentControl.Location = new Point(currentControl.Location.X - ratio, currentControl.Location.Y);
                    otherControl.Location = new Point(otherControl.Location.X - ratio, otherControl.Location.Y);
                }
                else
                {
                    // Snaps to exact end positions: the old panel to -Width and the new one to 0,
                    // in case Width is not a multiple of ratio.
                    currentControl.Location = new Point(currentControl.Location.X - (currentControl.Width + currentControl.Location.X), currentControl.Location.Y);
                    otherControl.Location = new Point(0, otherControl.Location.Y);

                    ListingsInnerControl tempControl = currentControl;
                    currentControl = otherControl;
                    otherControl = tempControl;

                    // The panel that moved off screen is emptied and hidden; the next click
                    // refills it through UpdateInfo.
                    otherControl.flowLayoutPanel1.Controls.Clear();
                    otherControl.Visible = false;

                    this.timer1.Stop();
                }
            }
            else
            {
                // Mirror of the left slide: Width - X shrinks as the visible panel moves right,
                // reaching 0 at X = Width after eight steps of Width / 8.
                if (currentControl.Width - currentControl.Location.X >= ratio)
                {
                    currentControl.Location = new Point(currentControl.Location.X + ratio, currentControl.Location.Y);
                    otherControl.Location = new Point(otherControl.Location.X + ratio, otherControl.Location.Y);
                }
                else
                {
                    currentControl.Location = new Point(currentControl.Width, currentControl.Location.Y);
                    otherControl.Location = new Point(0, otherControl.Location.Y);

                    ListingsInnerControl tempControl = currentControl;
                    currentControl = otherControl;
                    otherControl = tempControl;

                    otherControl.flowLayoutPanel1.Controls.Clear();
                    otherControl.Visible = false;

                    this.timer1.Stop();
                }
            }
        }

        /// <summary>
        /// The four hover handlers swap the arrow images between normal and highlighted.
        /// </summary>
        private void NextButt_MouseEnter(object sender, EventArgs e)
        {
            NextButt.Image = Properties.Resources.nextIcon2_Enter;
        }

        private void NextButt_MouseLeave(object sender, EventArgs e)
        {
            NextButt.Image = Properties.Resources.nextIcon2;
        }

        private void PrevButt_MouseEnter(object sender, EventArgs e)
        {
            PrevButt.Image = Properties.Resources.prevIcon2_Enter;
        }

        private void PrevButt_MouseLeave(object sender, EventArgs e)
        {
            PrevButt.Image = Properties.Resources.prevIcon2;
        }
        #endregion ControlFunctions

        #region BackgroundWorkers

        /// <summary>
        /// Must be called before loading or saving, since engine is taken by reflection from the
        /// main form's "engine" field. Both inner panels get the same form, and today's listings
        /// are then shown from disk only.
        /// </summary>
        public void SetMainForm(object mainform) {
            mainForm = mainform;
            engine = (PelbeRix.Engine)PelbeRix.ReflectionEdit.GetFieldValue(mainForm, "engine");
            this.listingsInnerControl1.SetMainForm(mainForm);
            this.listingsInnerControl2.SetMainForm(mainForm);
            LoadListings(DateTime.Today);
        }

        /// <summary>
        /// Runs on the worker thread. It refreshes the shown day if it is still in range, otherwise
        /// today.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            if (listingsDays.Count > 0 && selectedIndex < listingsDays.Count)
            {
                SetListings(listingsDays[selectedIndex].Date);
            }
            else
            {
                SetListings(DateTime.Today);
            }
        }

        /// <summary>
        /// Calls main-form methods and the airing-tonight control's UpdateInfo by name through a
        /// chain of field names. Renaming any of those fields or methods breaks this lookup at run
        /// time, not at compile time.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            PelbeRix.ReflectionEdit.LoadMethod(mainForm, "NotifyForNewEpisodes");

            PelbeRix.ReflectionEdit.LoadMethod(mainForm, "CheckForNewTorrents");

            var homecontrol = PelbeRix.ReflectionEdit.GetFieldValue(mainForm, "homeControl1");
            var eventsInnerControl = PelbeRix.ReflectionEdit.GetFieldValue(homecontrol, "eventsInnerControl1");
            var eventsNewEpisodesControl = PelbeRix.ReflectionEdit.GetFieldValue(eventsInnerControl, "eventsNewEpisodesControl1");
            var airingTonightControl = PelbeRix.ReflectionEdit.GetFieldValue(eventsNewEpisodesControl, "airingTonightControl1");
            PelbeRix.ReflectionEdit.LoadMethod(airingTonightControl, "UpdateInfo");
        }

        #endregion BackgroundWorkers

        #region PrevNextEvents

        /// <summary>
        /// Pressed images. MouseUp goes back to the highlighted image because the pointer is still
        /// over the arrow.
        /// </summary>
        private void NextButt_MouseDown(object sender, MouseEventArgs e)
        {
            NextButt.Image = Properties.Resources.nextIcon2_Down;
        }

        private void NextButt_MouseUp(object sender, MouseEventArgs e)
        {
            NextButt.Image = Properties.Resources.nextIcon2_Enter;
        }

        private void PrevButt_MouseDown(object sender, MouseEventArgs e)
        {
            PrevButt.Image = Properties.Resources.prevIcon2_Down;
        }

        private void PrevButt_MouseUp(object sender, MouseEventArgs e)
        {
            PrevButt.Image = Properties.Resources.prevIcon2_Enter;
        }
        #endregion PrevNextEvents

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The starting positions and sizes of the inner panels are replaced by
        /// the constructor and ListingsControl_Resize, and the 1 ms timer interval drives the slide
        /// steps.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.NextButt = new System.Windows.Forms.Label();
            this.PrevButt = new System.Windows.Forms.Label();
            this.listingsInnerControl2 = new ListingsInnerControl();
            this.listingsInnerControl1 = new ListingsInnerControl();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(35, 35, 0, 0);
            this.label1.Size = new System.Drawing.Size(720, 320);
            this.label1.TabIndex = 4;
            this.label1.Text = "No listings currently available...";
            // 
            // NextButt
            // 
            this.NextButt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NextButt.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NextButt.ForeColor = System.Drawing.Color.Silver;
            this.NextButt.Image = global::MIBETRA.Properties.Resources.nextIcon2;
            this.NextButt.Location = new System.Drawing.Point(659, 263);
            this.NextButt.Name = "NextButt";
            this.NextButt.Size = new System.Drawing.Size(32, 32);
            this.NextButt.TabIndex = 3;
            this.NextButt.Click += new System.EventHandler(this.NextButt_Click);
            this.NextButt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NextButt_MouseDown);
            this.NextButt.MouseEnter += new System.EventHandler(this.NextButt_MouseEnter);
            this.NextButt.MouseLeave += new System.EventHandler(this.NextButt_MouseLeave);
            this.NextButt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NextButt_MouseUp);
            // 
            // PrevButt
            // 
            this.PrevButt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PrevButt.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.PrevButt.ForeColor = System.Drawing.Color.Silver;
            this.PrevButt.Image = global::MIBETRA.Properties.Resources.prevIcon2;
            this.PrevButt.Location = new System.Drawing.Point(22, 263);
            this.PrevButt.Name = "PrevButt";
            this.PrevButt.Size = new System.Drawing.Size(32, 32);
            this.PrevButt.TabIndex = 2;
            this.PrevButt.Click += new System.EventHandler(this.PrevButt_Click);
            this.PrevButt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PrevButt_MouseDown);
            this.PrevButt.MouseEnter += new System.EventHandler(this.PrevButt_MouseEnter);
            this.PrevButt.MouseLeave += new System.EventHandler(this.PrevButt_MouseLeave);
            this.PrevButt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PrevButt_MouseUp);
            // 
            // listingsInnerControl2
            // 
            this.listingsInnerControl2.BackColor = System.Drawing.Color.Black;
            this.listingsInnerControl2.Location = new System.Drawing.Point(190, 18);
            this.listingsInnerControl2.Name = "listingsInnerControl2";
            this.listingsInnerControl2.Size = new System.Drawing.Size(720, 320);
            this.listingsInnerControl2.TabIndex = 1;
            // 
            // listingsInnerControl1
            // 
            this.listingsInnerControl1.BackColor = System.Drawing.Color.Black;
            this.listingsInnerControl1.Location = new System.Drawing.Point(85, 49);
            this.listingsInnerControl1.Name = "listingsInnerControl1";
            this.listingsInnerControl1.Size = new System.Drawing.Size(720, 320);
            this.listingsInnerControl1.TabIndex = 0;
            // 
            // ListingsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NextButt);
            this.Controls.Add(this.PrevButt);
            this.Controls.Add(this.listingsInnerControl2);
            this.Controls.Add(this.listingsInnerControl1);
            this.Name = "ListingsControl";
            this.Size = new System.Drawing.Size(720, 320);
            this.Resize += new System.EventHandler(this.ListingsControl_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
