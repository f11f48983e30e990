/*
 * Builds the season and episode list for a show from an XML episode-list feed. Parse takes the
 * show id from the text after the last '-' in a page address and calls ParseXml, which starts
 * Seasons with a season numbered 0 and then adds a Season for each feed Season element except one
 * numbered 0. Each episode is appended to the season last added, so a feed season 0 adds its
 * episodes to whichever season precedes it. Any failure while loading or reading the feed is
 * swallowed, keeping what was built so far. The other helpers cut names, numbers and links out of
 * text and look up seasons by number.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace PelbeRix
{
    public class TVrageEpGuideParser
    {
        /// <summary>
        /// Replaced by each ParseXml call; null until the first one.
        /// </summary>
        public List<Season> Seasons;

        private int SeasonIndex = -1;
        private int EpisodeIndex = -1;

        private string temp1 = "";
        private string temp2 = "";
        
        private string tempTable = "";
        
        /// <summary>
        /// Stored by Parse and passed to every Episode; calling ParseXml directly uses whatever
        /// engine was stored last, or null.
        /// </summary>
        private Engine engine;

        private bool found;

        public void Parse(Engine e, string strURL)
        {
            engine = e;
            // For an address ending in "-1234" this parses 1234. A non-numeric tail makes
            // Convert.ToInt32 throw here, outside ParseXml's try, so the exception reaches the
            // caller.
            int showID = Convert.ToInt32(strURL.Substring(strURL.LastIndexOf('-') + 1));
            ParseXml(showID);
        }

        
        public void ParseXml(int showID)
        {
            string strURL = "http://services.tvrage.com/myfeeds/episode_list.php?key=YOUR_TVRAGE_API_KEY&sid="+ showID;

            Seasons = new List<Season>();
            // Because season 0 is always present, Seasons[Seasons.Count - 1] is valid even for
            // episodes that come before any other Season element.
            Seasons.Add(new Season(0));

            try
            {
                // Load XML source and retrieve all item tags
                XmlDocument doc = new XmlDocument();
                XmlReaderSettings settings = new XmlReaderSettings();
                // Ignore lets a feed that has a DOCTYPE load; the default setting, Prohibit, would
                // throw.
                settings.DtdProcessing = DtdProcessing.Ignore;
                using (XmlReader reader = XmlReader.Create(strURL, settings))
                    doc.Load(reader);

                // If the Show or Episodelist element is missing, SelectSingleNode returns null and
                // the chained call throws; the outer catch then leaves only season 0.
                XmlNodeList seasonNodeList = doc.SelectSingleNode("Show").SelectSingleNode("Episodelist").SelectNodes("Season");
                foreach (System.Xml.XmlNode node in seasonNodeList)
                {
                    XmlNodeList episodeNodeList = node.SelectNodes("episode");
                    // A Season element without a "no" attribute gets number -1, and each such
                    // element adds its own Season(-1), so several seasons can share that number.
                    int i = -1;

                    // Some shows won't have a season number, so '-1' will be used for all episodes on those seasons
                    if (node.Attributes["no"] != null)
                        i = Convert.ToInt32(node.Attributes["no"].Value); 
                        
                    // Don't add season 0 to a new season list
                    if (i != 0)
                        Seasons.Add(new Season(i));

                    foreach (System.Xml.XmlNode subnode in episodeNodeList)
                    {
                        Episode episode = new Episode(engine);

                        if (subnode.SelectSingleNode("title") != null)
                            episode.Name = subnode.SelectSingleNode("title").InnerText;

                        try
                        {
                            if (subnode.SelectSingleNode("screencap") != null)
                                episode.ImageURL = subnode.SelectSingleNode("screencap").InnerText;
                        }
                        catch { }

                        // A non-numeric seasonnum throws to the outer catch, which ends the whole
                        // parse; seasons and episodes added so far are kept.
                        if (subnode.SelectSingleNode("seasonnum") != null)
                            episode.EpSNum = Convert.ToInt32(subnode.SelectSingleNode("seasonnum").InnerText);

                        if (subnode.SelectSingleNode("summary") != null)
                            episode.Description = subnode.SelectSingleNode("summary").InnerText;

                        try
                        {
                            // "0000-00-00" is skipped, so EpDate keeps the value Episode gives it.
                            // A date that Convert.ToDateTime cannot read, such as "2009-13-45", is
                            // stored as its raw text by the catch below.
                            if (subnode.SelectSingleNode("airdate") != null && subnode.SelectSingleNode("airdate").InnerText != "0000-00-00")
                                episode.EpDate = Convert.ToDateTime(subnode.SelectSingleNode("airdate").InnerText).ToShortDateString();
                        }
                        catch 
                        { 
                            // exception is thrown if date is formated incorrectly
                            episode.EpDate = subnode.SelectSingleNode("airdate").InnerText;
                        }

                        if (subnode.SelectSingleNode("link") != null)
                            episode.EpTVRageLink = subnode.SelectSingleNode("link").InnerText;

                        if (subnode.SelectSingleNode("rating") != null)
                            episode.Rating = subnode.SelectSingleNode("rating").InnerText;

                        // The episode goes to the season added last, which for a feed season
                        // numbered 0 is the season before it.
                        Seasons[Seasons.Count - 1].Add(episode);
                    }
                }
            }
            catch{}
        }

        /// <summary>
        /// Removes links from the text element
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string GetLinkFromTextElement(string text)
        {
            // Returns the text between the first "<a href='" (9 characters, hence + 9) and the
            // next "'>" after it, so "<a href='x'>Ann</a>" gives "x". Input without either marker
            // comes back unchanged.
            int start = 0;
            int end = 0;
            int length = 0;

            if (text.Contains("<a href='") && text.Contains("'>"))
            {
                start = text.IndexOf("<a href='") + 9;
                end = text.Substring(start).IndexOf("'>") + start;
                length = end - start;
                text = text.Substring(start, length);
            }
            return text;
        }

        /// <summary>
        /// Remove all unwanted things from the name, ex. "()"
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public string ModifyName(string s)
        {
            // Removes every " as ", which joins the words around it ("Bob as Joe" becomes
            // "BobJoe"). It then cuts at the first '(' or '[', including a space just before it,
            // and finally at the first comma, so "Jane Doe (1967-1997)" gives "Jane Doe". A '(' or
            // '[' at index 0 makes s[start - 1] throw IndexOutOfRangeException to the caller.
            int start = 0;

            if (s.Contains(" as "))
                s = s.Replace(" as ", "");

            // Remove IMDB year "(1967-1997)"
            if (s.Contains("("))
            {
                start = s.IndexOf('(');
                if (s[start - 1] == ' ')
                    s = s.Remove(start - 1, s.Length - (start - 1));
                else
                    s = s.Remove(start, s.Length - start);
            }

            // Remove IMDB years "[1967-1997]"
            if (s.Contains("["))
            {
                start = s.IndexOf('[');
                if (s[start - 1] == ' ')
                    s = s.Remove(start - 1, s.Length - (start - 1));
                else
                    s = s.Remove(start, s.Length - start);
            }

            // Remove comma
            if (s.Contains(","))
            {
                start = s.IndexOf(',');
                s = s.Remove(s.IndexOf(','), s.Length - start);
            }
            return s;
        }

        /// <summary>
        /// Keeps the text after the first " :", then after the first " - " of what remains, then
        /// drops everything from the last '(' and trims. For example, "Show : Pilot (2)" becomes "
        /// Pilot (2)" and then "Pilot". Empty text is returned as is.
        /// </summary>
        public string GetEpName(string text)
        {
            if (text != "")
            {
                if (text.Contains(" :"))
                    text = text.Substring(text.IndexOf(" :") + 2);

                if (text.Contains(" - "))
                    text = text.Substring(text.IndexOf(" - ") + 3);

                if (text.Contains("(") && text.Contains(")"))
                    text = (text.Substring(0, text.LastIndexOf("("))).Trim();
            }
            return text;
        }

        /// <summary>
        /// Splits on spaces from the last "season" and reads the second token, so "season 2 episode
        /// 5" gives 2 here and 5 from GetEpNum's fourth token. A token that is not a number leaves
        /// 0, and "episode" only needs to appear somewhere in the text. Text that yields too few
        /// tokens makes the array index throw.
        /// </summary>
        public int GetSeasonNum(string text)
        {
            int rv = 0;
            if (text.Contains("season") && text.Contains("episode"))
            {
                string[] ar = text.Substring(text.LastIndexOf("season")).Split(' ');
                int.TryParse(ar[1], out rv);
            }
            return rv;
        }

        public int GetEpNum(string text)
        {
            int rv = 0;
            if (text.Contains("season") && text.Contains("episode"))
            {
                string[] ar = text.Substring(text.LastIndexOf("season")).Split(' ');
                int.TryParse(ar[3], out rv);
            }
            return rv;
        }

        /// <summary>
        /// Text that starts with a digit is never special. Empty text is special, because the first
        /// Contains test is false before text[0] would be read. Otherwise, for example, "Bonus -
        /// Clip" is special because it has no " :", while "Bonus : Clip - x" is not, because its "
        /// :" comes before its " - ".
        /// </summary>
        public bool IsSpecial(string text)
        {
            if (text == "" || Char.IsDigit(text[0]) == false)
            {
                // Try to avoid this kind of crap: "Damages - 01x10 - I Drink Your Milkshake Part 2: Du-Rag Man / Mr. Purple Suit"
                if (text.Contains(" :") == false || text.Contains(" - ") == false || text.IndexOf(" :") > text.IndexOf(" - "))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Linear search over every season, including the leading season 0.
        /// </summary>
        public bool SeasonExists(int num)
        {
            for (int i = 0; i < Seasons.Count; i++)
                if (Seasons[i].Number == num)
                    return true;
            return false;
        }

        /// <summary>
        /// Returns the first matching position, which matters when several seasons share number -1,
        /// or -1 when none matches.
        /// </summary>
        public int GetSeasonIndex(int num)
        {
            for (int i = 0; i < Seasons.Count; i++)
                if (Seasons[i].Number == num)
                    return i;
            return -1;
        }

        /// <summary>
        /// Filter the html code
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private string HtmlFilter(string s)
        {
            // Replaces &nbsp; with a space and <br> with a newline before stripping tags, then
            // trims spaces and newlines at both ends; text made only of those characters comes
            // back empty.
            string rv = "";
            bool tagOpen = false;

            s = s.Replace("&nbsp;", " ");
            s = s.Replace("<br>", "\n");

            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '<' && !tagOpen)
                {
                    tagOpen = true;
                    continue;
                }
                if (s[i] == '>' && tagOpen != false)
                {
                    tagOpen = false;
                    continue;
                }
                if (tagOpen == false)
                    rv = rv + s[i];
            }

            s = rv;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != ' ' && s[i] != '\n')
                    break;
                s = s.Substring(1);
                i--;
            }

            for (int i = s.Length - 1; i >= 0; i--)
            {
                if (s[i] != ' ' && s[i] != '\n')
                    break;
                s = s.Substring(0, i);
            }

            return s;
        }
    }        

}
