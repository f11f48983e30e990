/*
 * Searches torrent RSS feeds for TV episodes, lists the hits in a sortable grid, and downloads the
 * torrent the user double-clicks. A search starts in btnRead_Click, which stores the show name and
 * the zero-padded season and episode in fields and runs backgroundWorker1. That worker picks a
 * search type and calls RSSSearch, which queries each ticked site's feed under several spellings
 * of the query and adds the parsed rows to lstNews through InvokeResources. A second path, run by
 * backgroundWorker2, scans fixed feeds for monitored episodes and keeps the largest torrent within
 * each show's size limits. SetMainForm must run first, because most paths read settings through
 * the engine it fetches.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using JALNERO;
using PelbeRix;
using CALMENO;

#endregion

namespace TSPC
{
    /// <summary>
    /// User control holding the search inputs, the per-site checkboxes with their loading icons,
    /// the result grid and three background workers: backgroundWorker1 searches, backgroundWorker2
    /// checks monitored episodes and backgroundWorker3 downloads one torrent.
    /// </summary>
    public class SearchPageControl : UserControl
    {
        #region Vars
        /// <summary>
        /// Kept as a plain object. Every call back into the main form goes through ReflectionEdit,
        /// by field or method name.
        /// </summary>
        private object mainForm;
        /// <summary>
        /// Read from the main form's "engine" field in SetMainForm. Until then it is null, and any
        /// handler that touches settings would throw.
        /// </summary>
        private Engine engine;

        /// <summary>
        /// Sorts lstNews by clicked column, with one comparer type per column in the grid's column
        /// order.
        /// </summary>
        private ListViewSortManager sortManager;

        //XmlTextReader and XmlDocument
        private XmlTextReader rssReader;
        /// <summary>
        /// Used only by MonitoredRSSSearch and CustomMonitoredRSSSearch, and replaced by a new
        /// document on each load.
        /// </summary>
        private XmlDocument rssDoc;
        /// <summary>
        /// The rss, channel and item nodes are instance fields shared by every feed parser, so each
        /// parse overwrites what the previous one left behind.
        /// </summary>
        private XmlNode nodeRss;
        private XmlNode nodeChannel;
        private XmlNode nodeItem;

        /// <summary>
        /// Replaced with a new WebClient for each download in backgroundWorker3_DoWork.
        /// </summary>
        private WebClient Client;

        /// <summary>
        /// Two-digit strings built in btnRead_Click from the numeric boxes, for example 5 becomes
        /// "05". RSSSearch reads them when it builds the sNNeNN query.
        /// </summary>
        private string episodeNum;
        private string seasonNum;

        /// <summary>
        /// The show text used by the search, by the favourite check after a download and by the
        /// combo box handlers. It starts as an empty string.
        /// </summary>
        private string selectedShow;

        /// <summary>
        /// Running total of rows across all sites for the current search. btnRead_Click resets it
        /// to zero and each site block in RSSSearch adds to it.
        /// </summary>
        private int resultsCount;

        private LegalContentForm lcf;
        #endregion
        /// <summary>
        /// Adds a row directly. Unlike RSSSearch, it does not marshal through InvokeResources, so
        /// it must be called on the UI thread.
        /// </summary>
        public void AddItem(ListViewItem item)
        {
            lstNews.Items.Add(item);
        }

        /// <summary>
        /// Builds the designer controls, then attaches the sort manager. The sort manager needs
        /// lstNews and its eight columns to exist already.
        /// </summary>
        public SearchPageControl()
        {
            InitializeComponent();

            // The eight comparer types line up with the columns Site, Title, Seeds, Leechers,
            // Size, Date, Language and Link. The trailing 2 is the Seeds column, passed with
            // SortOrder.Descending.
            sortManager = new ListViewSortManager(this.lstNews, new Type[]
            { 
                typeof(ListViewTextSort),
                typeof(ListViewTextSort),
                typeof(ListViewInt32Sort),
                typeof(ListViewInt32Sort), 
                typeof(ListViewSizeSort), 
                typeof(ListViewDateSort),
                typeof(ListViewTextSort),
                typeof(ListViewTextSort) },2, SortOrder.Descending);

            // Starts empty rather than null, so the Trim calls in btnRead_Click and the favourite
            // lookup have a string to work on.
            selectedShow = "";
        }



        /// <summary>
        /// Returns the current scroll position unchanged, so giving focus to a child control does
        /// not make the control jump-scroll to it.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return this.AutoScrollPosition;
        }


        /// <summary>
        /// Must be called before any search or download. It wires the engine, fills the show combo
        /// box with the engine's show names and syncs the site checkboxes to the saved settings.
        /// </summary>
        public void SetMainForm(object mainform)
        {
            this.mainForm = mainform;
            // Pulls the main form's field named "engine" by reflection. The cast throws
            // InvalidCastException if that field holds anything other than an Engine.
            this.engine = (Engine)ReflectionEdit.GetFieldValue(mainform, "engine");
            ShowNameCombo.Items.AddRange(engine.GetShowsNamesList().ToArray());

            // Runs after the engine is set, because SetSiteCheckBoxes reads
            // engine.settings.torrentSitesChecked.
            this.SetSiteCheckBoxes();
        }

        /// <summary>
        /// Mirrors the saved site list onto the three checkboxes. Sites in the list that have no
        /// case here are ignored.
        /// </summary>
        public void SetSiteCheckBoxes()
        {
            // All three boxes are cleared before the loop, so any site missing from the saved list
            // ends up unticked.
            checkBoxVertor.Checked = false;
            checkBoxBtjunkie.Checked = false;
            checkBoxIsohunt.Checked = false;

            // Setting a box to true raises its CheckedChanged handler. That handler calls
            // SetTorrentSitesChecked, which finds the site already listed and leaves the list
            // unchanged while this loop walks it.
            for (int i = 0; i < engine.settings.torrentSitesChecked.Count; i++)
            {
                switch (engine.settings.torrentSitesChecked[i])
                {
                    case TorrentSites.Vertor:
                        checkBoxVertor.Checked = true;
                        break;

                    case TorrentSites.Btjunkie:
                        checkBoxBtjunkie.Checked = true;
                        break;

                    case TorrentSites.Isohunt:
                        checkBoxIsohunt.Checked = true;
                        break;
                }
            }
        }

        #region TorrentSitesChecked
        /// <summary>
        /// Keeps engine.settings.torrentSitesChecked in step with one checkbox, named by the string
        /// argument. A name with no matching case changes nothing.
        /// </summary>
        public void SetTorrentSitesChecked(string checkBox)
        {
            switch (checkBox)
            {
                case "Vertor":
                    {
                        // The Contains checks make the call idempotent. Ticking a site that is
                        // already listed adds no duplicate, and unticking one that is absent
                        // removes nothing.
                        if (checkBoxVertor.Checked && !this.engine.settings.torrentSitesChecked.Contains(TorrentSites.Vertor))
                        {
                            this.engine.settings.torrentSitesChecked.Add(TorrentSites.Vertor);
                        }
                        else if (!checkBoxVertor.Checked && this.engine.settings.torrentSitesChecked.Contains(TorrentSites.Vertor))
                        {
                            this.engine.settings.torrentSitesChecked.Remove(TorrentSites.Vertor);
                        }
                    }
                    break;
                case "Btjunkie":
                    {
                        if (checkBoxBtjunkie.Checked && !this.engine.settings.torrentSitesChecked.Contains(TorrentSites.Btjunkie))
                        {
                            this.engine.settings.torrentSitesChecked.Add(TorrentSites.Btjunkie);
                        }
                        else if (!checkBoxBtjunkie.Checked && this.engine.settings.torrentSitesChecked.Contains(TorrentSites.Btjunkie))
                        {
                            this.engine.settings.torrentSitesChecked.Remove(TorrentSites.Btjunkie);
                        }
                    }
                    break;
                case "Isohunt":
                    {
                        if (checkBoxIsohunt.Checked && !this.engine.settings.torrentSitesChecked.Contains(TorrentSites.Isohunt))
                        {
                            this.engine.settings.torrentSitesChecked.Add(TorrentSites.Isohunt);
                        }
                        else if (!checkBoxIsohunt.Checked && this.engine.settings.torrentSitesChecked.Contains(TorrentSites.Isohunt))
                        {
                            this.engine.settings.torrentSitesChecked.Remove(TorrentSites.Isohunt);
                        }
                    }
                    break;
            }
        }
        #endregion

        #region DrawControls
        /// <summary>
        /// Owner-draws each column header with a dark vertical gradient, a dark frame and grey
        /// text. Rows and sub-items fall back to default drawing.
        /// </summary>
        private void ListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Pen p = new Pen(Color.FromArgb(27, 27, 27));
            using (StringFormat fmt = new StringFormat())
            {
                // Only Center and Right alignments are mapped. Left keeps the StringFormat default
                // of Near.
                switch (e.Header.TextAlign)
                {
                    case HorizontalAlignment.Center:
                        fmt.Alignment = StringAlignment.Center;
                        break;
                    case HorizontalAlignment.Right:
                        fmt.Alignment = StringAlignment.Far;
                        break;
                }
                fmt.Trimming = StringTrimming.EllipsisCharacter;
                fmt.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

                Brush backBrush;
                // The gradient runs from black at the top of the header cell to a dark grey at the
                // bottom.
                using (var backBrushGradient = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, Color.Black, Color.FromArgb(40, 40, 40), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    // For the last column, the same gradient also fills the strip from the
                    // header's right edge to the control's right edge less 4 pixels, so the area
                    // past the final column is not left unpainted.
                    if (e.ColumnIndex == ((ListView)sender).Columns.Count - 1)
                    {
                        Rectangle rrr = new Rectangle(e.Bounds.Right, e.Bounds.Top, Bounds.Right - e.Bounds.Right - 4 /* scrollbar width */, e.Bounds.Height);
                        e.Graphics.FillRectangle(backBrushGradient, rrr);
                    }
                    backBrush = backBrushGradient;
                    e.Graphics.FillRectangle(backBrush, e.Bounds);
                }
                // The bounds shrink by one pixel because DrawRectangle covers width+1 by height+1
                // pixels. Without the shrink, the frame's right and bottom edges would fall
                // outside the cell.
                Rectangle headerBounds = e.Bounds;
                headerBounds.Width -= 1;
                headerBounds.Height -= 1;
                e.Graphics.DrawRectangle(p, headerBounds);
                // After a second shrink, the four lines trace a rectangle whose top and left
                // overlap the outer frame. Its right and bottom sit one pixel inside, so those two
                // edges come out two pixels thick.
                headerBounds.Width -= 1;
                headerBounds.Height -= 1;

                e.Graphics.DrawLine(p, headerBounds.X, headerBounds.Y, headerBounds.Right, headerBounds.Y);
                e.Graphics.DrawLine(p, headerBounds.X, headerBounds.Y, headerBounds.X, headerBounds.Bottom);
                e.Graphics.DrawLine(p, headerBounds.X + 1, headerBounds.Bottom, headerBounds.Right, headerBounds.Bottom);
                e.Graphics.DrawLine(p, headerBounds.Right, headerBounds.Y + 1, headerBounds.Right, headerBounds.Bottom);

                //this will draw the column header text

                Rectangle rcr = new Rectangle(e.Bounds.X + 3, e.Bounds.Y + 5, e.Bounds.Width, e.Bounds.Height);
                // The text box is offset 3 pixels right and 5 pixels down from the header bounds.
                // The format's NoWrap and ellipsis trimming keep long titles on one line.
                e.Graphics.DrawString(e.Header.Text, e.Font, new SolidBrush(Color.FromArgb(160, 160, 160)), rcr, fmt);
            }
        }

        /// <summary>
        /// With OwnerDraw on, rows would otherwise be left blank. DrawDefault hands them back to
        /// the system renderer.
        /// </summary>
        private void ListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void ListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }
        #endregion

        #region SearchFilters

        /// <summary>
        /// Turns an HTML item description into a SearchDataItem. It finds each value as the text
        /// between a label and the next label, after HtmlFilter strips the markup.
        /// </summary>
        private SearchDataItem ParseMininovaDescription(string DescriptionIn)
        {
            string descript = HtmlFilter(DescriptionIn);
            SearchDataItem returnMe = new SearchDataItem();

            // The +10 skips the 8-letter "Language" plus two more characters (the colon and
            // space). The value ends where "Uploaded" begins. If a label is missing, IndexOf gives
            // -1 and Substring throws, and the calling search catches that.
            returnMe.Language = descript.Substring(descript.IndexOf("Language") + 10, descript.IndexOf("Uploaded") - (descript.IndexOf("Language") + 10));
            // Seeds run from 7 past "Ratio" up to "seeds", minus one more character to drop the
            // space before that word.
            returnMe.Seeds = descript.Substring(descript.IndexOf("Ratio") + 7, descript.IndexOf("seeds") - (descript.IndexOf("Ratio") + 7) - 1);
            // Leechers start 7 past "seeds,", which is its 6 characters plus a space, and end at
            // "leechers".
            returnMe.Leechers = descript.Substring(descript.IndexOf("seeds,") + 7, descript.IndexOf("leechers") - (descript.IndexOf("seeds,") + 7));
            // Size runs from 6 past "Size" to "Ratio", for example "350.5 megabyte " before the
            // unit is shortened.
            returnMe.Size = descript.Substring(descript.IndexOf("Size") + 6, descript.IndexOf("Ratio") - (descript.IndexOf("Size") + 6));

            // Only the first matching unit word is shortened, and Trim drops the trailing space.
            // For example "350.5 megabyte " becomes "350.5 MB".
            if (returnMe.Size.Contains("megabyte"))
            {
                returnMe.Size = returnMe.Size.Replace("megabyte", "MB").Trim();
            }
            else if (returnMe.Size.Contains("gigabyte"))
            {
                returnMe.Size = returnMe.Size.Replace("gigabyte", "GB").Trim();
            }
            else if (returnMe.Size.Contains("kilobyte"))
            {
                returnMe.Size = returnMe.Size.Replace("kilobyte", "KB").Trim();
            }

            return returnMe;
        }

        /// <summary>
        /// Takes the size, seeds and leechers from a filtered description. Language is not set
        /// here; the Vertor row writes "Unknown" in that column.
        /// </summary>
        private SearchDataItem ParseVertorDescription(string DescriptionIn)
        {
            string descript = HtmlFilter(DescriptionIn);
            SearchDataItem returnMe = new SearchDataItem();

            // Size is the text from 6 past "Size" up to "Status".
            string size = descript.Substring(descript.IndexOf("Size") + 6, descript.IndexOf("Status") - (descript.IndexOf("Size") + 6));

            // The number before "MB" is parsed with the current culture's number format. A size
            // written without "MB" makes IndexOf return -1 and Substring throw, which ends the
            // calling search.
            double converter = Convert.ToDouble(size.Substring(0, size.IndexOf("MB")));
            // Values of 1000 MB or more are shown in GB, rounded to two places. For example,
            // 1433.6 divided by 1024 gives 1.4, shown as "1.4 GB". Smaller sizes keep the site's
            // own text.
            if (converter >= 1000)
            {
                converter = Math.Round(converter / 1024, 2);
                returnMe.Size = converter + " GB";
            }
            else
            {
                returnMe.Size = size;
            }

            // The description is cut to start at "Status:", so the later IndexOf calls cannot
            // match earlier text.
            descript = descript.Substring(descript.IndexOf("Status:"));
            // Seeds are the text from 8 past "Status:", which is its 7 characters plus a space, up
            // to the word "seeders".
            returnMe.Seeds = descript.Substring(descript.IndexOf("Status:") + 8, descript.IndexOf("seeders") - (descript.IndexOf("Status:") + 8));
            // The description then moves 9 past "seeders", its 7 letters plus two separator
            // characters, so the leechers count starts the remaining text.
            descript = descript.Substring(descript.IndexOf("seeders") + 9);
            returnMe.Leechers = descript.Substring(0, descript.IndexOf("leechers"));

            return returnMe;
        }

        /// <summary>
        /// Only the size comes from the description. BTJunkieRSSSearch fills seeds and leechers
        /// from the bracket in the item title.
        /// </summary>
        private SearchDataItem ParseBTJunkieDescription(string DescriptionIn)
        {
            string descript = HtmlFilter(DescriptionIn);
            SearchDataItem returnMe = new SearchDataItem();

            // The size runs from 6 past "Size" to the end of the filtered text, so anything after
            // the unit is kept in the else branch.
            string size = descript.Substring(descript.IndexOf("Size") + 6);
            double converter = Convert.ToDouble(size.Substring(0, size.IndexOf("MB")));

            if (converter >= 1000)
            {
                converter = Math.Round(converter / 1024, 2);
                returnMe.Size = converter + " GB";
            }
            else
            {
                // Inserts a space before the unit, for example "350.5MB" becomes "350.5 MB".
                returnMe.Size = size.Replace("MB", " MB");
            }

            return returnMe;
        }

        /// <summary>
        /// Reads only the size. Seeds and leechers come from the title in IsohuntRSSSearch.
        /// </summary>
        private SearchDataItem ParseIsohuntDescription(string DescriptionIn)
        {
            string descript = HtmlFilter(DescriptionIn);
            SearchDataItem returnMe = new SearchDataItem();

            // The size ends at the first comma anywhere in the filtered text. A comma before
            // "Size" gives Substring a negative length, and it throws.
            string size = descript.Substring(descript.IndexOf("Size") + 6, descript.IndexOf(",") - (descript.IndexOf("Size") + 6));
            // Uses the same MB-to-GB rule as ParseVertorDescription: 1000 MB or more is divided by
            // 1024 and rounded to two places.
            double converter = Convert.ToDouble(size.Substring(0, size.IndexOf("MB")));

            if (converter >= 1000)
            {
                converter = Math.Round(converter / 1024, 2);
                returnMe.Size = converter + " GB";
            }
            else
            {
                returnMe.Size = size;
            }

            return returnMe;
        }

        #endregion

        #region SearchTools
        /// <summary>
        /// Loads a feed, keeps items whose category is exactly "TV Shows" and turns each into an
        /// eight-column row. On any exception it returns the rows built so far.
        /// </summary>
        private List<ListViewItem> MininovaRSSSearch(string text)
        {
            // The search text goes into the URL path as it is. Callers pass it with spaces and
            // special characters already turned into plus signs.
            XmlTextReader rssReader = new XmlTextReader("http://www.mininova.org/rss/" + text + "?cat=8&num=200&direct");
            rssReader.DtdProcessing = DtdProcessing.Ignore;
            XmlDocument RSSDoc = new XmlDocument();
            List<ListViewItem> rtn = new List<ListViewItem>();
            try
            {
                
                RSSDoc.Load(rssReader);
                // Finds the root rss element, then its channel, then walks the channel's item
                // children. The last matching child wins at each level.
                for (int Index = 0; Index < RSSDoc.ChildNodes.Count; Index++)
                {
                    if (RSSDoc.ChildNodes[Index].Name == "rss")
                        nodeRss = RSSDoc.ChildNodes[Index];
                }
                for (int Index = 0; Index < nodeRss.ChildNodes.Count; Index++)
                {
                    if (nodeRss.ChildNodes[Index].Name == "channel")
                        nodeChannel = nodeRss.ChildNodes[Index];
                }

                for (int Index = 0; Index < nodeChannel.ChildNodes.Count; Index++)
                {
                    if (nodeChannel.ChildNodes[Index].Name == "item")
                    {
                        nodeItem = nodeChannel.ChildNodes[Index];

                        // Any item missing the category, title, description, pubDate or enclosure
                        // element makes the indexer return null and throws. The catch then stops
                        // parsing and returns the rows collected so far.
                        if (nodeItem["category"].InnerText == "TV Shows")
                        {
                            string title = this.getTitle(nodeItem["title"].InnerText);
                            SearchDataItem data = this.ParseMininovaDescription(nodeItem["description"].InnerText);
                            ListViewItem item = new ListViewItem();
                            // The sub-items are added in the grid's column order: site, title,
                            // seeds, leechers, size, date, language, link. lstNews_DoubleClick
                            // later reads index 1 for the title and index 7 for the link.
                            item.Text = " Mininova";
                            // ImageIndex picks the site icon from imageList1, where index 0 is
                            // keyed "mininova.png".
                            item.ImageIndex = 0;
                            item.SubItems.Add(title);
                            item.SubItems.Add(data.Seeds);
                            item.SubItems.Add(data.Leechers);
                            item.SubItems.Add(data.Size);
                            item.SubItems.Add(modifyDate(nodeItem["pubDate"].InnerText));
                            item.SubItems.Add(data.Language);
                            item.SubItems.Add(nodeItem["enclosure"].GetAttribute("url"));

                            rtn.Add(item);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return rtn;
            }
            return rtn;
        }

        /// <summary>
        /// Queries the Vertor feed, then keeps only items marked "Series" whose lowercased title
        /// contains a needle derived from the query text.
        /// </summary>
        private List<ListViewItem> VertorRSSSearch(string text)
        {
            XmlTextReader rssReader = new XmlTextReader("http://www.vertor.com/index.php?mod=rss_search&words=" + text + "&search=1&num=200");
            rssReader.DtdProcessing = DtdProcessing.Ignore;
            XmlDocument RSSDoc = new XmlDocument();
            List<ListViewItem> rtn = new List<ListViewItem>();
            string searchNeedle = "";
            try
            {
                RSSDoc.Load(rssReader);
                // The reader holds its connection until closed, and Mono opens only two to a site.
                rssReader.Close();
                // The rss, channel and item lookups write the shared node fields, so two searches
                // running at once would overwrite each other's nodes.
                for (int Index = 0; Index < RSSDoc.ChildNodes.Count; Index++)
                {
                    if (RSSDoc.ChildNodes[Index].Name == "rss")
                        nodeRss = RSSDoc.ChildNodes[Index];
                }
                for (int Index = 0; Index < nodeRss.ChildNodes.Count; Index++)
                {
                    if (nodeRss.ChildNodes[Index].Name == "channel")
                        nodeChannel = nodeRss.ChildNodes[Index];
                }

                for (int Index = 0; Index < nodeChannel.ChildNodes.Count; Index++)
                {
                    if (nodeChannel.ChildNodes[Index].Name == "item")
                    {
                        nodeItem = nodeChannel.ChildNodes[Index];
                        // Season-only queries end in "+season+N", so the needle becomes "season
                        // N". For example, "lost+season+3" gives "season 3".
                        if (text.Contains("season"))
                        {
                            searchNeedle = "season " + text.Substring(text.LastIndexOf("+") + 1);
                        }
                        else
                        {
                            // Otherwise the needle is everything after the first plus sign,
                            // lowercased. For example, "the+office+s02e05" gives "office+s02e05",
                            // while "lost" has no plus, so IndexOf gives -1 and the whole word is
                            // used.
                            searchNeedle = text.Substring(text.IndexOf("+") + 1).ToLower();
                        }
                        
                        // Titles are compared in lower case. A needle that still contains plus
                        // signs only matches titles that contain those plus signs too.
                        if (nodeItem["description"].InnerText.Contains("Series") && nodeItem["title"].InnerText.ToLower().Contains(searchNeedle))
                        {
                            string title = this.getTitle(nodeItem["title"].InnerText);
                            SearchDataItem data = this.ParseVertorDescription(nodeItem["description"].InnerText);
                            // Keeps everything before the last slash of the item link, dropping
                            // the trailing name segment.
                            string downloadPath = nodeItem["link"].InnerText.Substring(0, nodeItem["link"].InnerText.LastIndexOf("/"));
                            // Swaps the "torrents/" segment for the site's download query prefix.
                            // A link ending in torrents/12345/name thus ends up as that prefix
                            // followed by 12345.
                            downloadPath = downloadPath.Replace("torrents/", "index.php?mod=download&id=");
                            ListViewItem item = new ListViewItem();
                            // The leading space in each site name is part of the cell text and is
                            // the same in every site's rows.
                            item.Text = " VerTor";
                            item.ImageIndex = 1;
                            item.SubItems.Add(title);
                            item.SubItems.Add(data.Seeds);
                            item.SubItems.Add(data.Leechers);
                            item.SubItems.Add(data.Size);
                            item.SubItems.Add(modifyDate(nodeItem["pubDate"].InnerText));
                            item.SubItems.Add("Unknown");
                            item.SubItems.Add(downloadPath);

                            rtn.Add(item);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return rtn;
            }
            return rtn;
        }

        private List<ListViewItem> BTJunkieRSSSearch(string text)
        {
            XmlTextReader rssReader = new XmlTextReader("http://btjunkie.org/rss.xml?query=" + text);
            rssReader.DtdProcessing = DtdProcessing.Ignore;
            XmlDocument RSSDoc = new XmlDocument();
            List<ListViewItem> rtn = new List<ListViewItem>();
            try
            {
                RSSDoc.Load(rssReader);
                // As in VertorRSSSearch, the reader is closed as soon as the document is loaded.
                rssReader.Close();
                for (int Index = 0; Index < RSSDoc.ChildNodes.Count; Index++)
                {
                    if (RSSDoc.ChildNodes[Index].Name == "rss")
                        nodeRss = RSSDoc.ChildNodes[Index];
                }
                for (int Index = 0; Index < nodeRss.ChildNodes.Count; Index++)
                {
                    if (nodeRss.ChildNodes[Index].Name == "channel")
                        nodeChannel = nodeRss.ChildNodes[Index];
                }

                for (int Index = 0; Index < nodeChannel.ChildNodes.Count; Index++)
                {
                    if (nodeChannel.ChildNodes[Index].Name == "item")
                    {
                        nodeItem = nodeChannel.ChildNodes[Index];
                        // The needle is built the same way as in VertorRSSSearch.
                        string searchNeedle = "";
                        if (text.Contains("season"))
                        {
                            searchNeedle = "season " + text.Substring(text.LastIndexOf("+") + 1);
                        }
                        else
                        {
                            searchNeedle = text.Substring(text.IndexOf("+") + 1).ToLower();
                        }

                        // Only items whose description contains "Category: TV" and whose
                        // lowercased title contains the needle become rows.
                        if (nodeItem["description"].InnerText.Contains( "Category: TV") && nodeItem["title"].InnerText.ToLower().Contains(searchNeedle))
                        {
                            // The title keeps everything before the last "[", including the space
                            // before it. For example, "Show S01E02 [12/5]" gives "Show S01E02 ".
                            string title = nodeItem["title"].InnerText.Substring(0, nodeItem["title"].InnerText.LastIndexOf("["));
                            SearchDataItem data = this.ParseBTJunkieDescription(nodeItem["description"].InnerText);
                            // The bracket "[12/5]" is split at "/" and "]" into seeds "12" and
                            // leechers "5".
                            string seedAndLeech = nodeItem["title"].InnerText.Substring(nodeItem["title"].InnerText.LastIndexOf("[") + 1);
                            data.Seeds = seedAndLeech.Substring(0, seedAndLeech.IndexOf("/"));
                            seedAndLeech = seedAndLeech.Substring(seedAndLeech.IndexOf("/") + 1);
                            data.Leechers = seedAndLeech.Substring(0, seedAndLeech.IndexOf("]"));

                            // The site writes "X" for an unknown count. Replacing it with "-1"
                            // gives the Seeds and Leechers columns an integer for their Int32
                            // sorter.
                            if (data.Seeds == "X")
                            {
                                data.Seeds = "-1";
                            }
                            if (data.Leechers == "X")
                            {
                                data.Leechers = "-1";
                            }

                            ListViewItem item = new ListViewItem();
                            item.Text = " Btjunkie";
                            item.ImageIndex = 2;
                            item.SubItems.Add(title);
                            item.SubItems.Add(data.Seeds);
                            item.SubItems.Add(data.Leechers);
                            item.SubItems.Add(data.Size);
                            item.SubItems.Add(modifyDate(nodeItem["pubDate"].InnerText));
                            item.SubItems.Add("Unknown");
                            // The download link is the item link with "/download.torrent"
                            // appended.
                            item.SubItems.Add(nodeItem["link"].InnerText + "/download.torrent");

                            rtn.Add(item);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return rtn;
            }
            return rtn;

        }

        /// <summary>
        /// Queries the isoHunt feed and keeps items whose description contains "TV" and whose
        /// lowercased title contains the needle. Seeds and leechers come from the last bracket in
        /// the title.
        /// </summary>
        private List<ListViewItem> IsohuntRSSSearch(string text)
        {
            XmlTextReader rssReader = new XmlTextReader("http://isohunt.com/js/rss/" + text + "?iht=3");
            rssReader.DtdProcessing = DtdProcessing.Ignore;
            XmlDocument RSSDoc = new XmlDocument();
            List<ListViewItem> rtn = new List<ListViewItem>();
            string searchNeedle = "";
            try
            {
                RSSDoc.Load(rssReader);
                rssReader.Close();
                for (int Index = 0; Index < RSSDoc.ChildNodes.Count; Index++)
                {
                    if (RSSDoc.ChildNodes[Index].Name == "rss")
                        nodeRss = RSSDoc.ChildNodes[Index];
                }
                for (int Index = 0; Index < nodeRss.ChildNodes.Count; Index++)
                {
                    if (nodeRss.ChildNodes[Index].Name == "channel")
                        nodeChannel = nodeRss.ChildNodes[Index];
                }

                for (int Index = 0; Index < nodeChannel.ChildNodes.Count; Index++)
                {
                    if (nodeChannel.ChildNodes[Index].Name == "item")
                    {
                        nodeItem = nodeChannel.ChildNodes[Index];

                        if (text.Contains("season"))
                        {
                            searchNeedle = "season " + text.Substring(text.LastIndexOf("+") + 1);
                        }
                        else
                        {
                            searchNeedle = text.Substring(text.IndexOf("+") + 1).ToLower();
                        }

                        // "TV" is matched anywhere in the raw description, case-sensitively.
                        if (nodeItem["description"].InnerText.Contains("TV") && nodeItem["title"].InnerText.ToLower().Contains(searchNeedle))
                        {
                            // Cuts at the last " [" so the title, unlike BTJunkie's, has no
                            // trailing space.
                            string title = nodeItem["title"].InnerText.Substring(0, nodeItem["title"].InnerText.LastIndexOf(" ["));
                            SearchDataItem data = this.ParseIsohuntDescription(nodeItem["description"].InnerText);
                            // The bracket is split like BTJunkie's, but "X" counts are not
                            // replaced here, so such a cell stays non-numeric.
                            string seedAndLeech = nodeItem["title"].InnerText.Substring(nodeItem["title"].InnerText.LastIndexOf("[") + 1);
                            data.Seeds = seedAndLeech.Substring(0, seedAndLeech.IndexOf("/"));
                            seedAndLeech = seedAndLeech.Substring(seedAndLeech.IndexOf("/") + 1);
                            data.Leechers = seedAndLeech.Substring(0, seedAndLeech.IndexOf("]"));

                            ListViewItem item = new ListViewItem();
                            item.Text = " isoHunt";
                            item.ImageIndex = 3;
                            item.SubItems.Add(title);
                            item.SubItems.Add(data.Seeds);
                            item.SubItems.Add(data.Leechers);
                            item.SubItems.Add(data.Size);
                            item.SubItems.Add(modifyDate(nodeItem["pubDate"].InnerText));
                            item.SubItems.Add("Unknown");
                            // The torrent link is the url attribute of the enclosure element.
                            item.SubItems.Add(nodeItem["enclosure"].GetAttribute("url"));

                            rtn.Add(item);
                        }

                    }
                }

            }
            catch (Exception)
            {
                return rtn;
            }
                return rtn;
            
        }

        
        /// <summary>
        /// Runs on backgroundWorker1's thread. For each ticked site it shows a spinner, runs that
        /// site's search under several query spellings, appends the rows and updates the result
        /// count. All UI writes go through InvokeResources.
        /// </summary>
        private void RSSSearch(string text, int searchType)
        {
            if (checkBoxVertor.Checked)
            {
                try
                {
                    // Each site block has its own try, so a failure in one site only clears that
                    // site's spinner and the next site still runs.
                    PelbeRix.InvokeResources.SetPictureBoxImage(vertorLoadingPictureBox, TSPC.Properties.Resources.loadingGray_16x16);
                    List<ListViewItem> rtn = new List<ListViewItem>();
                    // searchType 0 means season and episode, 1 means season only and 2 means the
                    // name alone, as chosen in backgroundWorker1_DoWork.
                    switch (searchType)
                    {
                        case 0:
                            // For "the+office", season 2 and episode 5, this yields
                            // "the+office+2x05". The next line adds "the+office+s02e05".
                            rtn = VertorRSSSearch(text + "+" + numericUpDown1.Value + "x" + episodeNum);
                            rtn.AddRange(VertorRSSSearch(text + "+s" + seasonNum + "e" + episodeNum));
                            // When the name has plus signs, the same two queries also run with
                            // them removed, for example "theoffice+2x05", to catch titles written
                            // without separators.
                            if (text.Contains("+"))
                            {
                                rtn.AddRange(VertorRSSSearch(text.Replace("+", "") + "+" + numericUpDown1.Value + "x" + episodeNum));
                                rtn.AddRange(VertorRSSSearch(text.Replace("+", "") + "+s" + seasonNum + "e" + episodeNum));
                            }

                            break;

                        // Season only: "the+office+season+2", plus "theoffice+season+2" when the
                        // name had plus signs.
                        case 1:
                            rtn = VertorRSSSearch(text + "+season+" + numericUpDown1.Value);
                            if (text.Contains("+"))
                            {
                                rtn.AddRange(VertorRSSSearch(text.Replace("+", "") + "+season+" + numericUpDown1.Value));
                            }
                            break;

                        // Name only: the text as given, plus a copy with its plus signs removed.
                        case 2:
                            rtn = VertorRSSSearch(text);
                            if (text.Contains("+"))
                            {
                                rtn.AddRange(VertorRSSSearch(text.Replace("+", "")));
                            }

                            break;
                    }
                    
                    // The counter totals all sites. The same torrent returned by two spellings is
                    // counted and listed twice.
                    resultsCount += rtn.Count;
                    for (int i = 0; i < rtn.Count; i++)
                    {
                        // Rows are added one at a time through InvokeResources, which is meant to
                        // hand each item over to lstNews's thread.
                        InvokeResources.AddListViewItem(lstNews, rtn[i]);
                    }
                    // A blank bitmap the size of the picture box replaces the spinner, which hides
                    // the loading icon without setting the image to null.
                    PelbeRix.InvokeResources.SetPictureBoxImage(vertorLoadingPictureBox, new Bitmap(vertorLoadingPictureBox.Width, vertorLoadingPictureBox.Height));
                    // Rewrites the label after each site, so the count grows as each site
                    // finishes.
                    PelbeRix.InvokeResources.ChangeControlText(lblResults, "Results: " + resultsCount);

                }
                catch
                {
                    // Clears the spinner even when the block failed, so it does not stay
                    // animating.
                    PelbeRix.InvokeResources.SetPictureBoxImage(vertorLoadingPictureBox, new Bitmap(vertorLoadingPictureBox.Width, vertorLoadingPictureBox.Height));
                }
            }
                //RSS SEARCH BTJunkie
            if (checkBoxBtjunkie.Checked)
            {
                try
                {
                    PelbeRix.InvokeResources.SetPictureBoxImage(btjunkieLoadingPictureBox, TSPC.Properties.Resources.loadingGray_16x16);
                    List<ListViewItem> rtn = new List<ListViewItem>();
                    switch (searchType)
                    {
                        case 0:
                            rtn = BTJunkieRSSSearch(text + "+" + numericUpDown1.Value.ToString() + "x" + episodeNum);
                            rtn.AddRange(BTJunkieRSSSearch(text + "+s" + seasonNum + "e" + episodeNum));
                            if (text.Contains("+"))
                            {
                                rtn.AddRange(BTJunkieRSSSearch(text.Replace("+", "") + "+" + numericUpDown1.Value.ToString() + "x" + episodeNum));
                                rtn.AddRange(BTJunkieRSSSearch(text.Replace("+", "") + "+s" + seasonNum + "e" + episodeNum));
                            }
                            break;

                        case 1:
                            rtn = BTJunkieRSSSearch(text + "+season+" + numericUpDown1.Value);
                            if (text.Contains("+"))
                            {
                                rtn.AddRange(BTJunkieRSSSearch(text.Replace("+", "") + "+season+" + numericUpDown1.Value));
                            }
                            break;

                        case 2:
                            rtn = BTJunkieRSSSearch(text);
                            if (text.Contains("+"))
                            {
                                rtn.AddRange(BTJunkieRSSSearch(text.Replace("+", "")));
                            }
                            break;
                    }

                    resultsCount += rtn.Count;
                    for (int i = 0; i < rtn.Count; i++)
                    {
                        InvokeResources.AddListViewItem(lstNews, rtn[i]);
                    }
                    PelbeRix.InvokeResources.SetPictureBoxImage(btjunkieLoadingPictureBox, new Bitmap(btjunkieLoadingPictureBox.Width, btjunkieLoadingPictureBox.Height));
                    PelbeRix.InvokeResources.ChangeControlText(lblResults, "Results: " + resultsCount);
                }
                catch
                {
                    PelbeRix.InvokeResources.SetPictureBoxImage(btjunkieLoadingPictureBox, new Bitmap(btjunkieLoadingPictureBox.Width, btjunkieLoadingPictureBox.Height));
                }
            }

            //RSS Search isoHunt
            if (checkBoxIsohunt.Checked)
            {
                try
                {
                    PelbeRix.InvokeResources.SetPictureBoxImage(isohuntLoadingPictureBox, TSPC.Properties.Resources.loadingGray_16x16);
                    List<ListViewItem> rtn = new List<ListViewItem>();
                    switch (searchType)
                    {
                        case 0:
                            rtn = IsohuntRSSSearch(text + "+" + numericUpDown1.Value.ToString() + "x" + episodeNum);
                            rtn.AddRange(IsohuntRSSSearch(text + "+s" + seasonNum + "e" + episodeNum));
                            if (text.Contains("+"))
                            {
                                rtn.AddRange(IsohuntRSSSearch(text.Replace("+", "") + "+" + numericUpDown1.Value.ToString() + "x" + episodeNum));
                                rtn.AddRange(IsohuntRSSSearch(text.Replace("+", "") + "+s" + seasonNum + "e" + episodeNum));
                            }

                            break;

                        case 1:
                            rtn = IsohuntRSSSearch(text + "+season+" + numericUpDown1.Value);
                            if (text.Contains("+"))
                            {
                                rtn.AddRange(IsohuntRSSSearch(text.Replace("+", "") + "+season+" + numericUpDown1.Value));
                            }
                            break;

                        case 2:
                            rtn = IsohuntRSSSearch(text);
                            if (text.Contains("+"))
                            {
                                rtn.AddRange(IsohuntRSSSearch(text.Replace("+", "")));
                            }

                            break;
                    }
                    
                    resultsCount += rtn.Count;
                    for (int i = 0; i < rtn.Count; i++)
                    {
                        InvokeResources.AddListViewItem(lstNews, rtn[i]);
                    }
                    PelbeRix.InvokeResources.SetPictureBoxImage(isohuntLoadingPictureBox, new Bitmap(isohuntLoadingPictureBox.Width, isohuntLoadingPictureBox.Height));
                    PelbeRix.InvokeResources.ChangeControlText(lblResults, "Results: " + resultsCount);
                }
                catch
                {
                    PelbeRix.InvokeResources.SetPictureBoxImage(isohuntLoadingPictureBox, new Bitmap(isohuntLoadingPictureBox.Width, isohuntLoadingPictureBox.Height));
                }
            }
            // Checked only after all three blocks have run. It shows a TriggerBox message when no
            // site was ticked, in which case no search ran.
            if (!checkBoxVertor.Checked && !checkBoxBtjunkie.Checked && !checkBoxIsohunt.Checked)
            {
                TriggerBox.Appear("Please selecet at least one BitTorrent search engine!", "Exception");
            }
        }

        #endregion
        /// <summary>
        /// Sets Visible directly, so it must be called on the UI thread.
        /// </summary>
        public void setVisibility(Control control, bool flag)
        {
            control.Visible = flag;
        }

        #region SearchOptions
        /// <summary>
        /// Locks every input while a search runs, so the values that backgroundWorker1 and
        /// RSSSearch read cannot change underneath them.
        /// </summary>
        public void DisableSearchOptions()
        {
            checkBoxIsohunt.Enabled = false;
            checkBoxVertor.Enabled = false;
            checkBoxBtjunkie.Enabled = false;

            pictureBox3.Enabled = false;
            pictureBox4.Enabled = false;
            pictureBox5.Enabled = false;

            label6.Enabled = false;
            label7.Enabled = false;
            label8.Enabled = false;

            checkBox2.Enabled = false;
            checkBox3.Enabled = false;
            numericUpDown1.Enabled = false;
            numericUpDown2.Enabled = false;
            label3.Enabled = false;
            label4.Enabled = false;
            label1.Enabled = false;

            ShowNameCombo.Enabled = false;
            SearchButton.Enabled = false;
        }

        /// <summary>
        /// Re-enables every control that DisableSearchOptions locked. It is called from
        /// backgroundWorker1_RunWorkerCompleted.
        /// </summary>
        public void EnableSearchOptions()
        {
            checkBoxIsohunt.Enabled = true;
            checkBoxVertor.Enabled = true;
            checkBoxBtjunkie.Enabled = true;

            pictureBox3.Enabled = true;
            pictureBox4.Enabled = true;
            pictureBox5.Enabled = true;

            label6.Enabled = true;
            label7.Enabled = true;
            label8.Enabled = true;

            checkBox2.Enabled = true;
            checkBox3.Enabled = true;
            numericUpDown1.Enabled = true;
            numericUpDown2.Enabled = true;
            label3.Enabled = true;
            label4.Enabled = true;
            label1.Enabled = true;

            ShowNameCombo.Enabled = true;
            SearchButton.Enabled = true;

        }
        #endregion

        #region SearchEvents
        /// <summary>
        /// Starts a search. When Win32.IsConnectedToInternet reports no connection it shows a
        /// message and returns without touching the grid. Otherwise it clears the previous results
        /// and launches backgroundWorker1.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (!Win32.IsConnectedToInternet())
            {
                TriggerBox.Appear("Internet connection error, please try again later...", "Connection Error");
                return;
            }else
            {
                // Hides the "No results found..." label, clears the rows and resets the count
                // before the new search.
                PelbeRix.InvokeResources.HideControl(label2);
                lstNews.Items.Clear();
                lblResults.Text = "Results:";
                resultsCount = 0;
                // The combo's current text, typed or picked, becomes the search term.
                selectedShow = this.ShowNameCombo.Text;
                // A name of only spaces counts as empty and gets a prompt instead of a search.
                if (selectedShow.Trim() != "")
                {
                    DisableSearchOptions();

                    // Pads single digits with a leading zero, so season 3 becomes "03" and 12
                    // stays "12". The episode number is padded the same way.
                    if (numericUpDown1.Value < 10) seasonNum = "0" + numericUpDown1.Value;
                    else seasonNum = numericUpDown1.Value.ToString();
                    if (numericUpDown2.Value < 10) episodeNum = "0" + numericUpDown2.Value;
                    else episodeNum = numericUpDown2.Value.ToString();

                    selectedShow.Trim();
                    // A click while a search is still running is ignored, although the grid and
                    // counter have already been reset above.
                    if (!backgroundWorker1.IsBusy)
                        backgroundWorker1.RunWorkerAsync();
                }
                else if (selectedShow.Trim() == "")
                {
                    TriggerBox.Appear("Please type a show name first...", "Torrent Search");
                    return;
                }
            }
        }

        /// <summary>
        /// Downloads the selected row's torrent on backgroundWorker3. It relies on one row being
        /// selected, since it reads SelectedItems[0].
        /// </summary>
        private void lstNews_DoubleClick(object sender, EventArgs e)
        {
            bool continueDownload = true;
            if (engine.settings.copyrightWarning)
            {
                lcf = new LegalContentForm(this.mainForm);
                lcf.ShowDialog();
                continueDownload = lcf.DialogResult == DialogResult.OK;
            }


            // Passes the title (sub-item 1) and the link (sub-item 7). A double-click while a
            // download is running is ignored.
            if(continueDownload && !backgroundWorker3.IsBusy) 
            backgroundWorker3.RunWorkerAsync(new string[] { lstNews.SelectedItems[0].SubItems[1].Text, lstNews.SelectedItems[0].SubItems[7].Text});
        }
        #endregion

        #region SearchFeatures

        /// <summary>
        /// Turns spaces into plus signs, for example "the office" becomes "the+office".
        /// </summary>
        private string getSearch(string input)
        {
            string output = input.Replace(" ", "+");

            return output;
        }

        /// <summary>
        /// Replaces each character that Windows forbids in file names with a space, then decodes
        /// the "&amp;#36;" and "&amp;nbsp;" entities.
        /// </summary>
        private string getTitle(string input)
        {
            string output = input.Replace("/", " ");

            output = output.Replace("\\", " ");
            output = output.Replace(":", " ");
            output = output.Replace("*", " ");
            output = output.Replace("?", " ");
            output = output.Replace("\"", " ");
            output = output.Replace("<", " ");
            output = output.Replace(">", " ");
            output = output.Replace("|", " ");
            output = output.Replace("&#36;", "$");
            output = output.Replace("&nbsp;", " ");

            return output;
        }

        /// <summary>
        /// Replaces each "&lt;br /&gt;" with a space.
        /// </summary>
        private string removeBreak(string input)
        {
            string output = input.Replace("<br />", " ");

            return output;
        }

        /// <summary>
        /// Strips HTML from a feed description so the parsers can search for plain labels.
        /// "&amp;nbsp;" becomes a space, "&lt;br&gt;" becomes a newline, and all text between
        /// "&lt;" and "&gt;" is dropped along with the brackets.
        /// </summary>
        private string HtmlFilter(string s)
        {
            // Kept characters are appended one by one into this string.
            string outString = "";
            //html tags needs to be removed first
            bool bTag = false;
            // get rid of the entity references (only the stuff that I know of)
            s = s.Replace("&nbsp;", " ");

            //get rid of any spaces at the begining of the string

            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != ' ' && s[i] != '\n')
                {
                    break;
                }
                s = s.Substring(i + 1);
                i--;
                i++;
            }
            // change <br>'s into newlines
            s = s.Replace("<br>", "\n");

            // this for loop will check for any html tags
            for (int i = 0; i < s.Length; i++)
            {
                // An opening "<" starts skipping. Further "<" characters inside a tag are dropped
                // too, and a "<" that is never closed drops the rest of the text.
                if (s[i] == '<' && bTag == false)
                {
                    //set a bool to true and go on
                    bTag = true;
                }
                else if (s[i] == '>' && bTag != false)
                {
                    // A ">" only ends a tag that is open. A stray ">" outside a tag falls to the
                    // last branch and is kept. For example, "<b>Size:</b> 350 MB" becomes "Size:
                    // 350 MB".
                    bTag = false;
                }
                else if (bTag == false)
                {
                    // else add the next char to the outString
                    outString += s[i];
                }
            }
            // store outString into s
            s = outString;

            //remove any spaces at the beginning of the string
            for (int i = 0; i < s.Length; i++)
            {
                // find the first char that is not a space
                if (s[i] != ' ')
                {
                    break;
                }
                // set the string to itself plus one character in
                s = s.Substring(1);

            }

            // The result keeps the newlines that came from "<br>", but no other markup.
            return s;
        }

        /// <summary>
        /// Picking from the list stores the item's text, which can differ in letter case from what
        /// was typed.
        /// </summary>
        private void ShowNameCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedShow = ShowNameCombo.SelectedItem.ToString();
        }

        /// <summary>
        /// Parses a feed pubDate with the current culture and reformats it as long date plus long
        /// time. Text that will not parse throws FormatException, which the calling search catches.
        /// </summary>
        private string modifyDate(string date)
        {
            DateTime d = Convert.ToDateTime(date);//24 Aug 2007 15:25:07 GMT
            date = d.ToLongDateString() + " " + d.ToLongTimeString();

            return date;
        }
        #endregion

        /// <summary>
        /// Chooses the search type from the two checkboxes: both ticked means 0, season only means
        /// 1, and neither means 2.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            string s = ReplaceSpecialsWithPlus(this.selectedShow); //@handles replacing special characters with plus(+) sign

            // Episode without season cannot occur from the UI, because unticking checkBox2 also
            // unticks checkBox3.
            if (checkBox2.Checked && checkBox3.Checked)
            {
                RSSSearch(s, 0);
            }
            else if (checkBox2.Checked)
            {
                RSSSearch(s, 1);
            }
            else
            {
                RSSSearch(s, 2);
            }
            
        }

        /// <summary>
        /// Runs after the search finishes. It shows "No results found..." when no row was added,
        /// then re-enables the inputs.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (lstNews.Items.Count == 0)
            {
                PelbeRix.InvokeResources.ShowControl(this.label2);
            }
            EnableSearchOptions();
        }

        /// <summary>
        /// Season controls. Unticking also unticks and hides the episode box, so an episode search
        /// always implies a season.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                numericUpDown1.Visible = true;
                checkBox3.Visible = true;
                label4.Visible = true;
            }
            else
            {
                numericUpDown1.Visible = false;
                // Setting checkBox3.Checked to false here raises checkBox3_CheckedChanged, which
                // hides numericUpDown2.
                checkBox3.Checked = false;
                checkBox3.Visible = false;
                label4.Visible = false;
            }
        }

        /// <summary>
        /// Shows the episode number box only while the episode box is ticked.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
            {
                numericUpDown2.Visible = true;
            }
            else
            {
                numericUpDown2.Visible = false;
            }
        }

        /// <summary>
        /// Keeps selectedShow in step with typing and selects a list entry when the text matches
        /// one.
        /// </summary>
        private void ShowNameCombo_TextUpdate(object sender, EventArgs e)
        {
            selectedShow = this.ShowNameCombo.Text;
            selectShowName(selectedShow);
        }

        /// <summary>
        /// Compares without regard to case. When several entries match, the last one is selected.
        /// Selecting raises SelectedIndexChanged, which replaces selectedShow with the entry's own
        /// text.
        /// </summary>
        public void selectShowName(string name)
        {
            for (int i = 0; i < ShowNameCombo.Items.Count; i++)
            {
                if (((string)ShowNameCombo.Items[i]).ToLower() == name.ToLower())
                {
                    ShowNameCombo.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Turns each listed punctuation character into a plus sign, so it works as a word break in
        /// the search URLs. For example, "Grey's Anatomy" becomes "Grey+s Anatomy". Spaces are left
        /// as they are.
        /// </summary>
        public string ReplaceSpecialsWithPlus(string s)
        {
            s = s.Replace("\\", "+");
            s = s.Replace("/", "+");
            s = s.Replace(":", "+");
            s = s.Replace("*", "+");
            s = s.Replace("?", "+");
            s = s.Replace("\"", "+");
            s = s.Replace("<", "+");
            s = s.Replace(">", "+");
            s = s.Replace("|", "+");
            s = s.Replace("'", "+");
            s = s.Replace(",", "+");
            s = s.Replace("\"", "+");
            s = s.Replace("&", "+");
            s = s.Replace("%", "+");
            s = s.Replace("!", "+");
            s = s.Replace("#", "+");
            s = s.Replace("@", "+");
            s = s.Replace("$", "+");
            s = s.Replace("^", "+");
            
            return s;
        }


        /// <summary>
        /// Reads one fixed feed and returns a ShowRSSFeed for each item whose description has "Show
        /// Name: ", "Season: " and "Episode: ". If the feed cannot be loaded, it returns an empty
        /// list.
        /// </summary>
        public List<ShowRSSFeed> MonitoredRSSSearch()
        {
            List<ShowRSSFeed> rtn = new List<ShowRSSFeed>();
            // Uses the instance reader and document fields rather than locals, so a later call
            // replaces them.
            this.rssReader = new XmlTextReader("http://www.ezrss.it/feed/");
            this.rssReader.DtdProcessing = DtdProcessing.Ignore;
            this.rssDoc = new XmlDocument();
            bool validRead = false;
            try
            {
                // The validRead flag separates a failed load, which skips parsing, from a parse
                // failure partway through, which keeps the items already built.
                this.rssDoc.Load(this.rssReader);
                validRead = true;
            }
            catch
            {
                validRead = false;

            }
            
            if (validRead)
            {
                try
                {
                    // The rss, channel and item walk matches the search methods, again writing the
                    // shared node fields.
                    for (int Index = 0; Index < rssDoc.ChildNodes.Count; Index++)
                    {
                        if (rssDoc.ChildNodes[Index].Name == "rss")
                            this.nodeRss = rssDoc.ChildNodes[Index];
                    }
                    for (int Index = 0; Index < nodeRss.ChildNodes.Count; Index++)
                    {
                        if (nodeRss.ChildNodes[Index].Name == "channel")
                            this.nodeChannel = nodeRss.ChildNodes[Index];
                    }

                    for (int Index = 0; Index < nodeChannel.ChildNodes.Count; Index++)
                    {
                        if (nodeChannel.ChildNodes[Index].Name == "item")
                        {
                            this.nodeItem = nodeChannel.ChildNodes[Index];

                            // All three labels must appear, because SetShowName, SetSeasonNum and
                            // SetEpisodeNum each read their value from this description.
                            if (nodeItem["description"].InnerText.Contains("Show Name: ") && nodeItem["description"].InnerText.Contains("Season: ") && nodeItem["description"].InnerText.Contains("Episode: "))
                            {
                                rtn.Add(new ShowRSSFeed());
                                            
                                rtn[rtn.Count - 1].title = nodeItem["title"].InnerText;
                                rtn[rtn.Count - 1].link = nodeItem["link"].InnerText;
                                rtn[rtn.Count - 1].pubDate = nodeItem["pubDate"].InnerText;
                                rtn[rtn.Count - 1].SetShowName(nodeItem["description"].InnerText);
                                rtn[rtn.Count - 1].SetSeasonNum(nodeItem["description"].InnerText);
                                rtn[rtn.Count - 1].SetEpisodeNum(nodeItem["description"].InnerText);
                                // The enclosure's length attribute is parsed as Int32. A value
                                // above 2147483647 throws OverflowException, and the empty catch
                                // then returns only the items built before it.
                                rtn[rtn.Count - 1].SetSize(Convert.ToInt32(nodeItem["enclosure"].Attributes["length"].InnerText));

                            }
                        }
                    }
                }
                catch
                {
                }
            }

            return rtn;
        }
        /// <summary>
        /// Fetches each URL in turn and returns one combined list. Each item's title is parsed into
        /// show, season, episode and date, and its size comes from the torrent element's
        /// contentLength.
        /// </summary>
        public List<ShowRSSFeed> CustomMonitoredRSSSearch(List<string> urls)
        {
            List<ShowRSSFeed> rtn = new List<ShowRSSFeed>();
            for (int i = 0; i < urls.Count; i++)
            {
                this.rssDoc = new XmlDocument();
                // With no resolver, the document does not fetch external resources while loading.
                this.rssDoc.XmlResolver = null;

                bool validRead = false;
                try
                {
                    WebRequest connect = HttpWebRequest.Create(urls[i]);
                    StreamReader stream = new StreamReader(connect.GetResponse().GetResponseStream());

                    // The whole response is read as text and one specific DOCTYPE line is removed
                    // before parsing, so the loader never meets that declaration. A different
                    // DOCTYPE is left in place.
                    string source = stream.ReadToEnd().Replace("<!DOCTYPE torrent PUBLIC \"-//bitTorrent//DTD torrent 0.1//EN\" \"http://xmlns.ezrss.it/0.1/dtd/\">", "");
                    stream.Close();
                    // Loading from a StringReader parses the edited text rather than the raw
                    // response stream.
                    this.rssDoc.Load(new StringReader(source));
                    validRead = true;
                }

                catch
                {
                    validRead = false;

                }

                // A failed fetch or parse for one URL only skips that URL. The loop goes on to the
                // next.
                if (validRead)
                {
                    try
                    {
                        for (int Index = 0; Index < rssDoc.ChildNodes.Count; Index++)
                        {
                            if (rssDoc.ChildNodes[Index].Name == "rss")
                                this.nodeRss = rssDoc.ChildNodes[Index];
                        }
                        for (int Index = 0; Index < nodeRss.ChildNodes.Count; Index++)
                        {
                            if (nodeRss.ChildNodes[Index].Name == "channel")
                                nodeChannel = nodeRss.ChildNodes[Index];
                        }

                        for (int Index = 0; Index < nodeChannel.ChildNodes.Count; Index++)
                        {
                            if (nodeChannel.ChildNodes[Index].Name == "item")
                            {
                                nodeItem = nodeChannel.ChildNodes[Index];

                                // The entry is appended first so that ScanTorrentText can write
                                // straight into its fields through out arguments.
                                rtn.Add(new ShowRSSFeed());
                                
                                // TorrentsFunctions.ScanTorrentText fills ShowName, SeasonNum,
                                // EpisodeNum and Date from the item title.
                                TorrentsFunctions.ScanTorrentText(nodeItem["title"].InnerText, out rtn[rtn.Count - 1].ShowName, out rtn[rtn.Count - 1].SeasonNum, out rtn[rtn.Count - 1].EpisodeNum, out rtn[rtn.Count - 1].Date);
                                // An empty show name means the title was not recognised, so the
                                // entry is removed again and the item skipped.
                                if (rtn[rtn.Count - 1].ShowName == "")
                                {
                                    rtn.RemoveAt(rtn.Count - 1);
                                    continue;
                                }
                                else
                                {
                                    rtn[rtn.Count - 1].title = nodeItem["title"].InnerText;
                                    rtn[rtn.Count - 1].link = nodeItem["link"].InnerText;
                                    rtn[rtn.Count - 1].pubDate = nodeItem["pubDate"].InnerText;

                                    // An item without a torrent element throws here. The catch
                                    // below then ends this feed, but keeps the items already
                                    // added.
                                    for (int ix = 0; ix < nodeItem["torrent"].ChildNodes.Count; ix++)
                                    {
                                        XmlNode nxnodeItem = nodeItem["torrent"].ChildNodes[ix];
                                        if (nxnodeItem.Name == "contentLength")
                                        {
                                            // Only a child named contentLength sets the size. An
                                            // item without one keeps whatever size ShowRSSFeed
                                            // starts with.
                                            rtn[rtn.Count - 1].SetSize(Convert.ToInt32(nxnodeItem.InnerText));
                                        }
                                    }
                                }

                            }
                        }
                    }
                    catch
                    {
                    }
                }

                
            }
            return rtn;
        }
        /// <summary>
        /// Looks up a torrent link for each episode in the given list. The list is modified in
        /// place and returned; episodes with no match keep their TorrentPath unchanged.
        /// </summary>
        public List<EpisodeForSearch> CheckForNewMonitoredTorrents(List<EpisodeForSearch> episodes)
        {
            List<string> urlsToScan = new List<string>();
            // Both fixed feeds are read once, before the loop, so every episode is matched against
            // the same combined list.
            urlsToScan.Add("http://rss.bt-chat.com/?group=2");
            urlsToScan.Add("http://rss.bt-chat.com/?group=3");
            List<ShowRSSFeed> allTorrents = CustomMonitoredRSSSearch(urlsToScan);

            ShowRSSFeed tempFeed;
            for (int i = 0; i < episodes.Count; i++)
            {
                // FilterForEpisode returns null when no feed entry fits the name, number or date,
                // and size limits.
                tempFeed = FilterForEpisode(allTorrents, episodes[i]);
                if (tempFeed != null)
                {
                    episodes[i].TorrentPath = tempFeed.link;
                    // After a match, the episode name "House" is rewritten to "House M.D.", and
                    // the size limits are not read again.
                    if (episodes[i].ShowName == "House")
                    {
                        episodes[i].ShowName = "House M.D."; //fix for broken names
                    }
                }
            }
            return episodes;
        }
        /// <summary>
        /// Picks the largest feed entry for one episode within the show's size limits, or returns
        /// null. An exact name match is tried first, and a looser contains-match only when that
        /// finds nothing.
        /// </summary>
        public ShowRSSFeed FilterForEpisode(List<ShowRSSFeed> feeds, EpisodeForSearch episode)
        {
            List<ShowRSSFeed> matchingFeeds = new List<ShowRSSFeed>();

            for (int ix = 0; ix < feeds.Count; ix++)
            {
                // The feed's show name must equal the episode's name after CheckForSpecialChars
                // has removed punctuation and trailing dots and spaces.
                if (feeds[ix].ShowName == CheckForSpecialChars(episode.ShowName))
                {
                    // Talk shows match by air day, compared as short date strings so the time of
                    // day is ignored. Other shows must match both season and episode number.
                    if ((episode.IsTalkShow && feeds[ix].Date.ToShortDateString() == episode.EpDate.ToShortDateString()) ||
                        (!episode.IsTalkShow && feeds[ix].SeasonNum == episode.SeasonNum && feeds[ix].EpisodeNum == episode.EpisodeNum))
                    {
                        int maxSize = engine.settings.GetShowSettingsByName(episode.ShowName).downFileMaxSize;
                        int minSize = engine.settings.GetShowSettingsByName(episode.ShowName).downFileMinSize;
                        // The size must lie within the inclusive range from downFileMinSize to
                        // downFileMaxSize in the show's settings, looked up by the unmodified
                        // episode name.
                        if (feeds[ix].Size <= engine.settings.GetShowSettingsByName(episode.ShowName).downFileMaxSize
                            && feeds[ix].Size >= engine.settings.GetShowSettingsByName(episode.ShowName).downFileMinSize)
                        {
                            matchingFeeds.Add(feeds[ix]);
                        }
                    }
                }
            }

            // The fallback uses the name as returned by StringEdit.RemoveWithinBrackets, then
            // CheckForSpecialChars.
            string noBrackets = StringEdit.RemoveWithinBrackets(episode.ShowName);
            if (matchingFeeds.Count == 0)
            {
                for (int ix = 0; ix < feeds.Count; ix++)
                {
                    // In the fallback, a feed name only has to contain the cleaned episode name,
                    // so a longer feed title can still match.
                    if (feeds[ix].ShowName.Contains(CheckForSpecialChars(noBrackets)))
                    {
                        if ((episode.IsTalkShow && feeds[ix].Date.ToShortDateString() == episode.EpDate.ToShortDateString()) ||
                            (!episode.IsTalkShow && feeds[ix].SeasonNum == episode.SeasonNum && feeds[ix].EpisodeNum == episode.EpisodeNum))
                        {
                            int maxSize = engine.settings.GetShowSettingsByName(episode.ShowName).downFileMaxSize;
                            int minSize = engine.settings.GetShowSettingsByName(episode.ShowName).downFileMinSize;
                            if (feeds[ix].Size <= engine.settings.GetShowSettingsByName(episode.ShowName).downFileMaxSize
                                && feeds[ix].Size >= engine.settings.GetShowSettingsByName(episode.ShowName).downFileMinSize)
                            {
                                matchingFeeds.Add(feeds[ix]);
                            }
                        }
                    }
                }
            }
            // No entry passed either pass, so there is nothing to pick.
            if (matchingFeeds.Count == 0)
            {
                return null;
            }
            // Compares the first two entries and drops the smaller, repeating until one is left.
            // Ties keep the earlier entry. For sizes 300, 700, 500: 300 is dropped, then 500 is
            // dropped, and 700 is returned.
            while (matchingFeeds.Count != 1)
            {
                if (matchingFeeds[0].Size >= matchingFeeds[1].Size)
                {
                    matchingFeeds.RemoveAt(1);
                }
                else
                {
                    matchingFeeds.RemoveAt(0);
                }
            }
            return matchingFeeds[0];
        }
        /// <summary>
        /// The argument must be a List&lt;EpisodeForSearch&gt;. The same list, with its links
        /// filled in, becomes the result.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = CheckForNewMonitoredTorrents((List<EpisodeForSearch>)e.Argument);
        }

        /// <summary>
        /// Back on the thread that started the worker, this hands the updated list to the main
        /// form's NotifyForNewTorrents by reflection. If DoWork threw, reading e.Result rethrows
        /// that error wrapped in a TargetInvocationException.
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ReflectionEdit.LoadMethod(this.mainForm, "NotifyForNewTorrents", new object[]{ (List<EpisodeForSearch>)e.Result});
            
        }


        /// <summary>
        /// Removes the characters Windows forbids in file names, plus the apostrophe, then strips
        /// trailing dots and spaces. For example, "Show: Name." becomes "Show Name".
        /// </summary>
        public string CheckForSpecialChars(string s)
        {
            s = s.Replace("\\", "");
            s = s.Replace("/", "");
            s = s.Replace(":", "");
            s = s.Replace("*", "");
            s = s.Replace("?", "");
            s = s.Replace("\"", "");
            s = s.Replace("'", "");
            s = s.Replace("<", "");
            s = s.Replace(">", "");
            s = s.Replace("|", "");

            // The loop indexes the last character, so an input that is empty, or that empties out,
            // throws IndexOutOfRangeException.
            while (s[s.Length - 1] == '.' || s[s.Length - 1] == ' ')
            {
                s = s.Remove(s.Length - 1);
            }

            return s;
        }

        #region Keybind

        /// <summary>
        /// Marks Return as handled on key down. The search itself runs on key up.
        /// </summary>
        private void ShowNameCombo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                e.Handled = true;
        }

        /// <summary>
        /// Enter in the show box or either number box starts a search, exactly as clicking the
        /// Search button does.
        /// </summary>
        private void ShowNameCombo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Calls the click handler directly, so the connection check and all its validation
                // still apply.
                btnRead_Click(SearchButton, new EventArgs());
                e.Handled = true;
            }
        }

        /// <summary>
        /// Suppresses the Return character in the number boxes. Both number boxes are wired to this
        /// handler.
        /// </summary>
        private void numericUpDown1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) e.Handled = true;
        }
        #endregion

        /// <summary>
        /// Fills the form for an episode search and starts it as if Search had been clicked. Season
        /// and episode must lie between 0 and 99999, the boxes' limits, or setting Value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void FindEpisode(string name, int season, int epNum)
        {
            // Ticking checkBox2 runs its handler, which makes the season box and episode box
            // visible before the values are set.
            checkBox2.Checked = true;
            checkBox3.Checked = true;
            ShowNameCombo.Text = name;
            // The numbers go into the boxes because btnRead_Click and RSSSearch read them from
            // there, not from the arguments.
            numericUpDown1.Value = season;
            numericUpDown2.Value = epNum;
            btnRead_Click(new object(), new EventArgs());
        }

        /// <summary>
        /// Searches by name only. Both boxes are unticked, so the episode name is appended to the
        /// show name and searched as plain text.
        /// </summary>
        public void FindSpecialEpisode(string showName, string epName)
        {
            checkBox2.Checked = false;
            checkBox3.Checked = false;
            // The combined text goes through the same plus-sign replacement as any typed name.
            ShowNameCombo.Text = showName + " " + epName;
            btnRead_Click(new object(), new EventArgs());
        }
        #region Clicked
        /// <summary>
        /// Asks the main form, by reflection, to open the site address through its RunLink method.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            ReflectionEdit.LoadMethod(this.mainForm, "RunLink", new object[] { @"www.vertor.com" });
        }

        /// <summary>
        /// Clicking a site's icon toggles its checkbox, which in turn updates the saved site list
        /// through CheckedChanged.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            checkBoxIsohunt.Checked = !checkBoxIsohunt.Checked;
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            checkBoxBtjunkie.Checked = !checkBoxBtjunkie.Checked;
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            checkBoxVertor.Checked = !checkBoxVertor.Checked;
        }

        #endregion

        #region downloadTorrent
        /// <summary>
        /// Downloads the .torrent to a path under the configured torrent directory and returns that
        /// path as the result. Any exception sets Cancel, which the completed handler sees as
        /// Cancelled.
        /// </summary>
        private void backgroundWorker3_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string path = "";
                // The argument is a two-element array of title and link, built in
                // lstNews_DoubleClick.
                string fileName = ToTorrentFileName(((string[])e.Argument)[0]);
                Client = new WebClient();
                // With the default BitTorrent client setting, files go into an "Other Torrents"
                // subfolder, which is created if it is missing. Otherwise they go straight into
                // the torrent directory.
                if (engine.settings.useDefaultBittorrent)
                {
                    // Paths are joined with backslashes, giving for example the torrent directory,
                    // then Other Torrents, then the title with ".torrent" appended.
                    path = engine.settings.torrentDirectory + "\\Other Torrents\\" + fileName + ".torrent";
                    if (!Directory.Exists(engine.settings.torrentDirectory + "\\Other Torrents"))
                    {
                        Directory.CreateDirectory(engine.settings.torrentDirectory + "\\Other Torrents");
                    }
                }
                else
                {
                    path = engine.settings.torrentDirectory + "\\" + fileName + ".torrent";
                }
                // WebClient.DownloadFile blocks this worker thread until the file has been
                // written, or throws.
                Client.DownloadFile(((string[])e.Argument)[1], path);
                e.Result = path;
            }
            catch
            {
                // Setting Cancel in DoWork makes RunWorkerCompletedEventArgs.Cancelled true, so a
                // failed download is silently dropped.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Replaces each character in Path.GetInvalidFileNameChars with a space, keeping the
        /// length. For example, "S01/E02" becomes "S01 E02".
        /// </summary>
        private static string ToTorrentFileName(string title)
        {
            char[] invalid = Path.GetInvalidFileNameChars();
            char[] chars = title.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (Array.IndexOf(invalid, chars[i]) >= 0)
                {
                    chars[i] = ' ';
                }
            }
            return new string(chars);
        }

        /// <summary>
        /// Hands a finished download on. It either opens the file in the system's registered
        /// program or passes the path to the main form's downloader page, as a favourite or as a
        /// plain torrent.
        /// </summary>
        private void backgroundWorker3_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run has no usable path in Result, so nothing is done.
            if (!e.Cancelled)
            {
                if (engine.settings.useDefaultBittorrent)
                {
                    // On .NET Framework, ProcessStartInfo defaults to shell execute, so starting a
                    // .torrent path opens it with whatever program is registered for that file
                    // type.
                    System.Diagnostics.ProcessStartInfo proc_info = new System.Diagnostics.ProcessStartInfo(e.Result.ToString());
                    System.Diagnostics.Process.Start(proc_info);
                }
                else if (engine.settings.isFavorite(this.selectedShow))
                {
                    // The favourite check reads selectedShow as it is when the download finishes.
                    // The show's settings are passed along with the path to the downloader's
                    // AddFavoritesTorrentFromSearch.
                    ReflectionEdit.LoadMethod(ReflectionEdit.GetFieldValue(mainForm, "torrentDownloaderPageControl1"), "AddFavoritesTorrentFromSearch", new object[] { e.Result.ToString(), this.engine.settings.GetShowSettingsByName(this.selectedShow) });
                }
                else
                {
                    // Other downloads are passed by path to AddTorrent on the main form's
                    // torrentDownloaderPageControl1 field.
                    ReflectionEdit.LoadMethod(ReflectionEdit.GetFieldValue(mainForm, "torrentDownloaderPageControl1"), "AddTorrent", new object[] { e.Result.ToString() });
                }
            }
        }
        #endregion

        private void checkBoxMininova_CheckedChanged(object sender, EventArgs e)
        {
            this.SetTorrentSitesChecked("Mininova");
        }

        /// <summary>
        /// Each site checkbox passes its own name, and SetTorrentSitesChecked adds or removes that
        /// site in the saved settings.
        /// </summary>
        private void checkBoxVertor_CheckedChanged(object sender, EventArgs e)
        {
            this.SetTorrentSitesChecked("Vertor");
        }

        private void checkBoxBtjunkie_CheckedChanged(object sender, EventArgs e)
        {
            this.SetTorrentSitesChecked("Btjunkie");
        }

        private void checkBoxIsohunt_CheckedChanged(object sender, EventArgs e)
        {
            this.SetTorrentSitesChecked("Isohunt");
        }

        /// <summary>
        /// Sets a picture box image. A null image is replaced by a blank bitmap of the box's size,
        /// the same way RSSSearch hides spinners.
        /// </summary>
        public void SetImage(PictureBox pictureBox, Image image)
        {
            // A blank bitmap, rather than null, keeps the box holding an image of its own size.
            if (image == null)
            {
                pictureBox.Image = new Bitmap(pictureBox.Width, pictureBox.Height);
                return;
            }
            pictureBox.Image = image;


        }


        #region windowDesignerStuff
        private IContainer components;
        /// <summary>
        /// The result grid. Its column order fixes the sub-item indices the search methods fill and
        /// lstNews_DoubleClick reads.
        /// </summary>
        private ListViewFF lstNews;
        private ColumnHeader colTitle;
        private ColumnHeader colSeeds;
        private ColumnHeader colLeechers;
        private Label lblResults;
        private Panel pnlInput;
        private Label label1;
        private Label label4;
        private Label label3;
        private Panel panel2;
        private Panel panel1;
        private BackgroundWorker backgroundWorker1;
        private ColumnHeader colSize;
        private ColumnHeader colDate;
        private ColumnHeader colLink;
        /// <summary>
        /// Public, but its Click is handled here by btnRead_Click.
        /// </summary>
        public TriggerLabel SearchButton;
        /// <summary>
        /// Public so it can be started from outside. Its DoWork casts the argument to
        /// List&lt;EpisodeForSearch&gt;.
        /// </summary>
        public BackgroundWorker backgroundWorker2;
        private ToolTip toolTip1;
        private ComboBox ShowNameCombo;
        private CheckBox checkBox3;
        private CheckBox checkBox2;
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;
        private Label label2;
        private ColumnHeader colLanguage;
        private CheckBox checkBoxIsohunt;
        private CheckBox checkBoxBtjunkie;
        private CheckBox checkBoxVertor;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private Label label8;
        private Label label7;
        private Label label6;
        /// <summary>
        /// The three loading icons are public. RSSSearch swaps each between the spinner resource
        /// and a blank bitmap.
        /// </summary>
        public PictureBox isohuntLoadingPictureBox;
        public PictureBox btjunkieLoadingPictureBox;
        public PictureBox vertorLoadingPictureBox;
        /// <summary>
        /// Icon order is mininova, vertor, btjunkie, isohunt. This matches the ImageIndex values 0
        /// to 3 the search methods set.
        /// </summary>
        private ImageList imageList1;
        private ColumnHeader colSite;
        /// <summary>
        /// Runs the single-torrent download started by a double-click.
        /// </summary>
        private BackgroundWorker backgroundWorker3;

        /// <summary>
        /// Disposes the designer's component container, which holds the tooltip and image list,
        /// before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both the season and episode boxes start ticked and both numbers start
        /// at 1, so a default search asks for season 1, episode 1. The site checkboxes start
        /// unticked until SetSiteCheckBoxes runs. OwnerDraw on lstNews routes header drawing to
        /// ListView_DrawColumnHeader, and Enter in the show box or either number box is wired to
        /// the key handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchPageControl));
            this.lblResults = new Label();
            this.pnlInput = new Panel();
            this.panel2 = new Panel();
            this.checkBoxVertor = new CheckBox();
            this.isohuntLoadingPictureBox = new PictureBox();
            this.checkBoxBtjunkie = new CheckBox();
            this.btjunkieLoadingPictureBox = new PictureBox();
            this.checkBoxIsohunt = new CheckBox();
            this.vertorLoadingPictureBox = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.panel1 = new Panel();
            this.numericUpDown2 = new NumericUpDown();
            this.numericUpDown1 = new NumericUpDown();
            this.checkBox3 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.SearchButton = new TriggerLabel();
            this.label1 = new Label();
            this.label3 = new Label();
            this.ShowNameCombo = new ComboBox();
            this.label4 = new Label();
            this.backgroundWorker1 = new BackgroundWorker();
            this.backgroundWorker2 = new BackgroundWorker();
            this.toolTip1 = new ToolTip(this.components);
            this.label2 = new Label();
            this.imageList1 = new ImageList(this.components);
            this.backgroundWorker3 = new BackgroundWorker();
            this.lstNews = new ListViewFF();
            this.colSite = new ColumnHeader();
            this.colTitle = new ColumnHeader();
            this.colSeeds = new ColumnHeader();
            this.colLeechers = new ColumnHeader();
            this.colSize = new ColumnHeader();
            this.colDate = new ColumnHeader();
            this.colLanguage = new ColumnHeader();
            this.colLink = new ColumnHeader();
            this.pnlInput.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.isohuntLoadingPictureBox)).BeginInit();
            ((ISupportInitialize)(this.btjunkieLoadingPictureBox)).BeginInit();
            ((ISupportInitialize)(this.vertorLoadingPictureBox)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblResults
            // 
            this.lblResults.AutoSize = true;
            this.lblResults.BackColor = Color.Transparent;
            this.lblResults.Font = new Font("Calibri", 11.52f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.lblResults.ForeColor = Color.LightGray;
            this.lblResults.Location = new Point(43, 85);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new Size(46, 14);
            this.lblResults.TabIndex = 4;
            this.lblResults.Text = "Results:";
            // 
            // pnlInput
            // 
            this.pnlInput.BackColor = Color.FromArgb(27, 27, 27);
            this.pnlInput.Controls.Add(this.panel2);
            this.pnlInput.Controls.Add(this.panel1);
            this.pnlInput.Dock = DockStyle.Top;
            this.pnlInput.Location = new Point(0, 0);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new Size(748, 107);
            this.pnlInput.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.checkBoxVertor);
            this.panel2.Controls.Add(this.isohuntLoadingPictureBox);
            this.panel2.Controls.Add(this.checkBoxBtjunkie);
            this.panel2.Controls.Add(this.btjunkieLoadingPictureBox);
            this.panel2.Controls.Add(this.checkBoxIsohunt);
            this.panel2.Controls.Add(this.lblResults);
            this.panel2.Controls.Add(this.vertorLoadingPictureBox);
            this.panel2.Controls.Add(this.pictureBox3);
            this.panel2.Controls.Add(this.pictureBox5);
            this.panel2.Controls.Add(this.pictureBox4);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Dock = DockStyle.Right;
            this.panel2.Location = new Point(596, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(152, 107);
            this.panel2.TabIndex = 12;
            // 
            // checkBoxVertor
            // 
            this.checkBoxVertor.AutoSize = true;
            this.checkBoxVertor.Cursor = Cursors.Hand;
            this.checkBoxVertor.Location = new Point(46, 3);
            this.checkBoxVertor.Name = "checkBoxVertor";
            this.checkBoxVertor.Size = new Size(15, 14);
            this.checkBoxVertor.TabIndex = 225;
            this.checkBoxVertor.UseVisualStyleBackColor = true;
            this.checkBoxVertor.CheckedChanged += new EventHandler(this.checkBoxVertor_CheckedChanged);
            // 
            // isohuntLoadingPictureBox
            // 
            this.isohuntLoadingPictureBox.Location = new Point(132, 40);
            this.isohuntLoadingPictureBox.Name = "isohuntLoadingPictureBox";
            this.isohuntLoadingPictureBox.Size = new Size(16, 16);
            this.isohuntLoadingPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.isohuntLoadingPictureBox.TabIndex = 239;
            this.isohuntLoadingPictureBox.TabStop = false;
            // 
            // checkBoxBtjunkie
            // 
            this.checkBoxBtjunkie.AutoSize = true;
            this.checkBoxBtjunkie.Cursor = Cursors.Hand;
            this.checkBoxBtjunkie.Location = new Point(46, 22);
            this.checkBoxBtjunkie.Name = "checkBoxBtjunkie";
            this.checkBoxBtjunkie.Size = new Size(15, 14);
            this.checkBoxBtjunkie.TabIndex = 226;
            this.checkBoxBtjunkie.UseVisualStyleBackColor = true;
            this.checkBoxBtjunkie.CheckedChanged += new EventHandler(this.checkBoxBtjunkie_CheckedChanged);
            // 
            // btjunkieLoadingPictureBox
            // 
            this.btjunkieLoadingPictureBox.Location = new Point(132, 21);
            this.btjunkieLoadingPictureBox.Name = "btjunkieLoadingPictureBox";
            this.btjunkieLoadingPictureBox.Size = new Size(16, 16);
            this.btjunkieLoadingPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.btjunkieLoadingPictureBox.TabIndex = 238;
            this.btjunkieLoadingPictureBox.TabStop = false;
            // 
            // checkBoxIsohunt
            // 
            this.checkBoxIsohunt.AutoSize = true;
            this.checkBoxIsohunt.Cursor = Cursors.Hand;
            this.checkBoxIsohunt.Location = new Point(46, 41);
            this.checkBoxIsohunt.Name = "checkBoxIsohunt";
            this.checkBoxIsohunt.Size = new Size(15, 14);
            this.checkBoxIsohunt.TabIndex = 227;
            this.checkBoxIsohunt.UseVisualStyleBackColor = true;
            this.checkBoxIsohunt.CheckedChanged += new EventHandler(this.checkBoxIsohunt_CheckedChanged);
            // 
            // vertorLoadingPictureBox
            // 
            this.vertorLoadingPictureBox.Location = new Point(132, 2);
            this.vertorLoadingPictureBox.Name = "vertorLoadingPictureBox";
            this.vertorLoadingPictureBox.Size = new Size(16, 16);
            this.vertorLoadingPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.vertorLoadingPictureBox.TabIndex = 237;
            this.vertorLoadingPictureBox.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Cursor = Cursors.Hand;
            this.pictureBox3.Image = TSPC.Properties.Resources.vertor;
            this.pictureBox3.Location = new Point(65, 2);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(16, 16);
            this.pictureBox3.TabIndex = 229;
            this.pictureBox3.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox3, "Vertor");
            this.pictureBox3.Click += new EventHandler(this.pictureBox3_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = Color.White;
            this.pictureBox5.Cursor = Cursors.Hand;
            this.pictureBox5.Image = TSPC.Properties.Resources.isohunt;
            this.pictureBox5.Location = new Point(65, 40);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(16, 16);
            this.pictureBox5.TabIndex = 235;
            this.pictureBox5.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox5, "isoHunt");
            this.pictureBox5.Click += new EventHandler(this.pictureBox5_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = Color.White;
            this.pictureBox4.Cursor = Cursors.Hand;
            this.pictureBox4.Image = TSPC.Properties.Resources.btjunkie;
            this.pictureBox4.Location = new Point(65, 21);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(16, 16);
            this.pictureBox4.TabIndex = 230;
            this.pictureBox4.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox4, "Btjunkie");
            this.pictureBox4.Click += new EventHandler(this.pictureBox4_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.Font = new Font("Calibri", 11.52f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.label8.ForeColor = Color.LightGray;
            this.label8.Location = new Point(81, 40);
            this.label8.Name = "label8";
            this.label8.Size = new Size(45, 14);
            this.label8.TabIndex = 234;
            this.label8.Text = "isoHunt";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = new Font("Calibri", 11.52f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.label7.ForeColor = Color.LightGray;
            this.label7.Location = new Point(81, 22);
            this.label7.Name = "label7";
            this.label7.Size = new Size(48, 14);
            this.label7.TabIndex = 233;
            this.label7.Text = "Btjunkie";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Calibri", 11.52f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.label6.ForeColor = Color.LightGray;
            this.label6.Location = new Point(81, 4);
            this.label6.Name = "label6";
            this.label6.Size = new Size(38, 14);
            this.label6.TabIndex = 232;
            this.label6.Text = "VerTor";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.numericUpDown2);
            this.panel1.Controls.Add(this.numericUpDown1);
            this.panel1.Controls.Add(this.checkBox3);
            this.panel1.Controls.Add(this.checkBox2);
            this.panel1.Controls.Add(this.SearchButton);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.ShowNameCombo);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(367, 107);
            this.panel1.TabIndex = 11;
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown2.Font = new Font("Calibri", 12.48f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.numericUpDown2.ForeColor = Color.DimGray;
            this.numericUpDown2.Location = new Point(104, 63);
            this.numericUpDown2.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new Size(56, 23);
            this.numericUpDown2.TabIndex = 222;
            this.numericUpDown2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown2.KeyUp += new KeyEventHandler(this.ShowNameCombo_KeyUp);
            this.numericUpDown2.KeyPress += new KeyPressEventHandler(this.numericUpDown1_KeyPress);
            this.numericUpDown2.KeyDown += new KeyEventHandler(this.ShowNameCombo_KeyDown);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown1.Font = new Font("Calibri", 12.48f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.numericUpDown1.ForeColor = Color.DimGray;
            this.numericUpDown1.Location = new Point(104, 35);
            this.numericUpDown1.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(56, 23);
            this.numericUpDown1.TabIndex = 221;
            this.numericUpDown1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown1.KeyUp += new KeyEventHandler(this.ShowNameCombo_KeyUp);
            this.numericUpDown1.KeyPress += new KeyPressEventHandler(this.numericUpDown1_KeyPress);
            this.numericUpDown1.KeyDown += new KeyEventHandler(this.ShowNameCombo_KeyDown);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = CheckState.Checked;
            this.checkBox3.Font = new Font("Calibri", 11.52f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.checkBox3.ForeColor = Color.LightGray;
            this.checkBox3.Location = new Point(9, 67);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(15, 14);
            this.checkBox3.TabIndex = 191;
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new EventHandler(this.checkBox3_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = CheckState.Checked;
            this.checkBox2.Font = new Font("Calibri", 11.52f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.checkBox2.ForeColor = Color.LightGray;
            this.checkBox2.Location = new Point(9, 38);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(15, 14);
            this.checkBox2.TabIndex = 190;
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            // 
            // SearchButton
            // 
            this.SearchButton.BackColor = Color.Transparent;
            this.SearchButton.Cursor = Cursors.Hand;
            this.SearchButton.CurveDirection = Curve.Right;
            this.SearchButton.Font = new Font("Calibri", 12.48f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.SearchButton.ForeColor = Color.FromArgb(40, 40, 40);
            this.SearchButton.Image = ((Image)(resources.GetObject("SearchButton.Image")));
            this.SearchButton.Location = new Point(261, 4);
            this.SearchButton.MaximumSize = new Size(90, 23);
            this.SearchButton.MinimumSize = new Size(90, 23);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new Size(90, 23);
            this.SearchButton.TabIndex = 189;
            this.SearchButton.Text = "Search";
            this.SearchButton.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.SearchButton, "Choosing the best download \r\ndepends on how many seeds are \r\navailable keeping mind that the \r\nmore the leechers the slower the \r\ndownload!");
            this.SearchButton.Click += new EventHandler(this.btnRead_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Calibri", 11.52f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.label1.ForeColor = Color.LightGray;
            this.label1.Location = new Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "Show Name:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Calibri", 11.52f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.label3.ForeColor = Color.LightGray;
            this.label3.Location = new Point(30, 38);
            this.label3.Name = "label3";
            this.label3.Size = new Size(58, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "By Season";
            // 
            // ShowNameCombo
            // 
            this.ShowNameCombo.AutoCompleteCustomSource.AddRange(new string[] {
            "Arrested Development",
            "Lost",
            "Chuck",
            "Friends",
            "Scrubs",
            "One Tree Hill"});
            this.ShowNameCombo.AutoCompleteMode = AutoCompleteMode.Append;
            this.ShowNameCombo.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.ShowNameCombo.Font = new Font("Calibri", 12.48f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.ShowNameCombo.ForeColor = Color.DimGray;
            this.ShowNameCombo.FormattingEnabled = true;
            this.ShowNameCombo.Location = new Point(104, 5);
            this.ShowNameCombo.Name = "ShowNameCombo";
            this.ShowNameCombo.Size = new Size(134, 23);
            this.ShowNameCombo.Sorted = true;
            this.ShowNameCombo.TabIndex = 1;
            this.ShowNameCombo.SelectedIndexChanged += new EventHandler(this.ShowNameCombo_SelectedIndexChanged);
            this.ShowNameCombo.KeyUp += new KeyEventHandler(this.ShowNameCombo_KeyUp);
            this.ShowNameCombo.KeyDown += new KeyEventHandler(this.ShowNameCombo_KeyDown);
            this.ShowNameCombo.TextUpdate += new EventHandler(this.ShowNameCombo_TextUpdate);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Calibri", 11.52f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.label4.ForeColor = Color.LightGray;
            this.label4.Location = new Point(30, 67);
            this.label4.Name = "label4";
            this.label4.Size = new Size(61, 14);
            this.label4.TabIndex = 5;
            this.label4.Text = "By Episode";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.DoWork += new DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.FromArgb(26, 26, 26);
            this.label2.Font = new Font("Calibri", 12.48f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.label2.ForeColor = Color.Silver;
            this.label2.Location = new Point(6, 141);
            this.label2.Name = "label2";
            this.label2.Size = new Size(107, 15);
            this.label2.TabIndex = 12;
            this.label2.Text = "No results found...";
            this.label2.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "mininova.png");
            this.imageList1.Images.SetKeyName(1, "vertor.png");
            this.imageList1.Images.SetKeyName(2, "btjunkie.png");
            this.imageList1.Images.SetKeyName(3, "isohunt.png");
            // 
            // backgroundWorker3
            // 
            this.backgroundWorker3.DoWork += new DoWorkEventHandler(this.backgroundWorker3_DoWork);
            this.backgroundWorker3.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker3_RunWorkerCompleted);
            // 
            // lstNews
            // 
            this.lstNews.BackColor = Color.FromArgb(27, 27, 27);
            this.lstNews.BorderStyle = BorderStyle.FixedSingle;
            this.lstNews.Columns.AddRange(new ColumnHeader[] {
            this.colSite,
            this.colTitle,
            this.colSeeds,
            this.colLeechers,
            this.colSize,
            this.colDate,
            this.colLanguage,
            this.colLink});
            this.lstNews.Dock = DockStyle.Fill;
            this.lstNews.Font = new Font("Calibri", 11.52f, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.lstNews.ForeColor = Color.Silver;
            this.lstNews.FullRowSelect = true;
            this.lstNews.Location = new Point(0, 107);
            this.lstNews.MultiSelect = false;
            this.lstNews.Name = "lstNews";
            this.lstNews.OwnerDraw = true;
            this.lstNews.Size = new Size(748, 462);
            this.lstNews.SmallImageList = this.imageList1;
            this.lstNews.TabIndex = 5;
            this.lstNews.UseCompatibleStateImageBehavior = false;
            this.lstNews.View = View.Details;
            this.lstNews.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.ListView_DrawColumnHeader);
            this.lstNews.DrawItem += new DrawListViewItemEventHandler(this.ListView_DrawItem);
            this.lstNews.DoubleClick += new EventHandler(this.lstNews_DoubleClick);
            this.lstNews.DrawSubItem += new DrawListViewSubItemEventHandler(this.ListView_DrawSubItem);
            // 
            // colSite
            // 
            this.colSite.Text = "Site";
            this.colSite.Width = 27;
            // 
            // colTitle
            // 
            this.colTitle.Text = "Title";
            this.colTitle.Width = 275;
            // 
            // colSeeds
            // 
            this.colSeeds.Text = "Seeds";
            // 
            // colLeechers
            // 
            this.colLeechers.Text = "Leechers";
            this.colLeechers.Width = 69;
            // 
            // colSize
            // 
            this.colSize.Text = "Size";
            this.colSize.Width = 55;
            // 
            // colDate
            // 
            this.colDate.Text = "Date Uploaded";
            this.colDate.Width = 119;
            // 
            // colLanguage
            // 
            this.colLanguage.Text = "Language";
            this.colLanguage.Width = 82;
            // 
            // colLink
            // 
            this.colLink.Text = "Link";
            this.colLink.Width = 61;
            // 
            // SearchPageControl
            // 
            this.AutoScaleDimensions = new SizeF(6f, 16.64f);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lstNews);
            this.Controls.Add(this.pnlInput);
            this.Name = "SearchPageControl";
            this.Size = new Size(748, 569);
            this.pnlInput.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.isohuntLoadingPictureBox)).EndInit();
            ((ISupportInitialize)(this.btjunkieLoadingPictureBox)).EndInit();
            ((ISupportInitialize)(this.vertorLoadingPictureBox)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox5)).EndInit();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
