using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.IO;
using System.Xml;
using System.Web;

namespace PelbeRix
{
    /// <summary>
    /// Downloads and parses the full TV show list of sharetv, needed for the autocompletion feature
    /// </summary>
    public class ShareTVNamesParser
    {
        public List<string> Names;
        public List<string> URLs;
        private bool begin;
        /// <summary>
        /// Parses the sharetv full TV show list RSS feed, needed for the autocompletion feature
        /// </summary>
        public void ParseXml()
        {
            Names = new List<string>();
            URLs = new List<string>();
            string feedURL = "http://sharetv.org/rss/fulllist";

            XmlDocument doc = new XmlDocument();
            bool worked = false;
            try
            {
                // The feed is first loaded as is. If that throws, the raw text is downloaded and
                // patched with ApplyFeedFix before loading again.
                doc.Load(feedURL);
                worked = true;
            }
            catch
            {
                try
                {
                    WebRequest myrequest = WebRequest.Create(feedURL);
                    System.IO.StreamReader reader = new System.IO.StreamReader(myrequest.GetResponse().GetResponseStream());
                    string xmlText = reader.ReadToEnd();
                    reader.Close();
                    xmlText = ApplyFeedFix(xmlText);
                    doc.Load(new System.IO.StringReader(xmlText));
                    worked = true;
                }
                catch
                {
                }
            }
            // If both attempts fail, Names and URLs stay empty and no exception reaches the
            // caller.
            if (worked)
            {
                XmlNodeList nodes = doc.SelectNodes("/rss/channel/item");
                // Titles and links are added independently. Names and URLs line up by index only
                // when every item has both.
                foreach (XmlNode node in nodes)
                {
                    if (node.SelectSingleNode("title") != null)
                    {
                        Names.Add(node.SelectSingleNode("title").InnerText);
                    }
                    if (node.SelectSingleNode("link") != null)
                    {
                        URLs.Add(node.SelectSingleNode("link").InnerText);
                    }
                }
                ReplaceAmpersandWithAnd(Names);
            }
        }

        /// <summary>
        /// Downloads a list of text replacements and applies them in document order to the feed
        /// text. Each child of the root must hold the find text as its first child and the
        /// replacement as its second.
        /// </summary>
        public string ApplyFeedFix(string feedText)
        {
            string feedFix = "http://www.obritec.com/TVTrigger/fulllistFeedFix.xml";

            XmlDocument docFix = new XmlDocument();
            try
            {
                docFix.Load(feedFix);

                string findText = "";
                string replaceText = "";
                for (int i = 0; i < docFix.DocumentElement.ChildNodes.Count; i++)
                {
                    findText = "";
                    replaceText = "";
                    findText = docFix.DocumentElement.ChildNodes[i].ChildNodes[0].InnerText;
                    replaceText = docFix.DocumentElement.ChildNodes[i].ChildNodes[1].InnerText;
                    // If loading the fix list or reading an entry throws, the text is returned
                    // with the replacements made up to that point.
                    feedText = feedText.Replace(findText, replaceText);
                }
            }
            catch
            {
            }
            return feedText;
        }
        /// <summary>
        /// Downloads and parses the HTML of the sharetv full TV show list
        /// </summary>
        public void ParseHTML()
        {
            Names = new List<string>();
            URLs = new List<string>();

            begin = false;
            HttpWebRequest myrequest = (HttpWebRequest)WebRequest.Create("http://sharetv.org/list");
            myrequest.KeepAlive = false;
            WebResponse wr = myrequest.GetResponse();

            Stream receiveStream = wr.GetResponseStream();
            HtmlDocument doc = HtmlDocument.Create(receiveStream);
            receiveStream.Close();
            wr.Close();

            ListAllHyperlinks(doc.Nodes);

            // ModifyForThe runs before the ampersand replacement, so "Office, The" becomes "The
            // Office" in the HTML path. ParseXml does not apply this step.
            ModifyForThe();
            ReplaceAmpersandWithAnd(Names);
        }
        /// <summary>
        /// Reads the TV show names and their sharetv links "recursivly" the whole parsed HTML, only called by ParseHTML
        /// </summary>
        /// <param name="nodes">List of HTML Nodes that should be parsed</param>
        public void ListAllHyperlinks(HtmlNodeCollection nodes)
        {
            HtmlElement element;
            foreach (HtmlNode node in nodes)
            {
                element = node as HtmlElement;
                if (element != null)
                {
                    // The anchor with name "#" marks where the show list starts. Links before it
                    // are ignored.
                    if (element.Name.ToLower() == "a" && element.Attributes.Contains("name") && element.Attributes[element.Attributes.IndexOf("name")].Value == "#")
                    {
                        begin = true;
                    }
                    // begin is an instance field and keeps its value across the recursion. Once
                    // set, it stays set until a link that is not a show link is met.
                    if (begin && element.Name.ToLower() == "a" && element.Attributes.Contains("href")) 
                    {
                        if (element.Attributes[element.Attributes.IndexOf("href")].Value.ToLower().Contains("/shows/"))
                        {
                            // TextFilter is called twice. Anchors whose text trims to empty are
                            // skipped, so Names and URLs gain entries together and their indices
                            // match.
                            if (TextFilter(element.Text) != "")
                            {
                                Names.Add(TextFilter(element.Text));
                                URLs.Add("http://sharetv.org" + element.Attributes[element.Attributes.IndexOf("href")].Value);
                            }
                        }
                        else
                        {
                            // The first link that is not a show link after the list start ends
                            // collection. Later show links are skipped unless another name="#"
                            // anchor turns it back on.
                            begin = false;
                        }
                    }
                    // Children are visited after the element itself, so a start anchor takes
                    // effect before its own child links are checked.
                    ListAllHyperlinks(((HtmlElement)node).Nodes);
                }
            }
        }
        private string TextFilter(string s)
        {
            s = s.Replace("&nbsp;", " ");
            s = s.Replace("<br>", "\n");

            // The loop never advances i: "i--, i++" cancels out, so i stays 0 and each pass drops
            // the first character until a character other than ' ' or '\n' is found. For example,
            // "\n  Lost" becomes "Lost". An empty string skips the loop.
            for (int i = 0; i < s.Length; s = s.Substring(1), i--, i++)
            {
                if (s[i] != ' ' && s[i] != '\n')
                {
                    break;
                }
            }

            // Trailing ' ' and '\n' are cut one at a time from the end. A string made only of
            // those characters ends up empty, which the caller treats as "no name".
            for (int i = s.Length - 1; i >= 0; i--)
            {
                if (s[i] != ' ' && s[i] != '\n')
                {
                    break;
                }
                else
                {
                    s = s.Substring(0, s.Length - 1);
                }
            }
            return s;
        }
        /// <summary>
        /// Replaces the ampersands with an and  " & " or "&amp;" -> " and "
        /// </summary>
        /// <param name="list">List of strings that need ampersand replacement</param>
        /// <returns>List of strings where all ampersands are replaced by and </returns>
        public List<string> ReplaceAmpersandWithAnd(List<string> list)
        {
            bool Done = false;
            for (int i = 0; i < list.Count; i++)
            {
                // Replace handles only non-overlapping matches, so the check repeats until neither
                // pattern is left. For example, "A & & B" becomes "A and & B" on the first pass
                // and "A and and B" on the next.
                while (!Done)
                {
                    if (list[i].Contains("&amp;"))
                    {
                        list[i] = list[i].Replace("&amp;", "and"); // replace all "&amp;" with "and"
                    }
                    else if (list[i].Contains(" & "))
                    {
                        list[i] = list[i].Replace(" & ", " and "); // replace all " & " with " and "
                    }
                    else
                    {
                        Done = true;
                    }
                }
                // Done must be reset, or every name after the first would skip the replacement
                // loop.
                Done = false;
            }
            return list;
        }
        /// <summary>
        /// Reads all strings (in list Names) and replaces ", The" at the end of the string with "The " at the front of the string
        /// </summary>
        public void ModifyForThe()
        {
            for (int i = 0; i < Names.Count; i++)
            {
                if (Names[i].Contains(", The"))
                {
                    Names[i] = Names[i].Replace(", The", "");
                    Names[i] = "The " + Names[i];
                }
            }
        }
    }

    /// <summary>
    /// Parsing Class
    /// Loads all XML/HTML Files and extracts the needed information, used by MainForm
    /// </summary>
    public class ShareTVListingsParser
    {
        /// <summary>
        /// List of ListingsDay objects
        /// </summary>
        public List<ListingsDay> days;
        private bool begin;
        private int ErrorCounter = 3;
        private bool episodeAdded;
        public bool Worked;
        /// <summary>
        /// Parses the HTML of sharetv.org/listings
        /// </summary>
        public void Parse()
        {
            days = new List<ListingsDay>();
            begin = false;
            episodeAdded = false;
            try
            {
                HttpWebRequest myrequest = (HttpWebRequest)WebRequest.Create("http://sharetv.org/listings");
                myrequest.KeepAlive = false;
                WebResponse wr = myrequest.GetResponse();

                Stream receiveStream = wr.GetResponseStream();
                HtmlDocument doc = HtmlDocument.Create(receiveStream);
                receiveStream.Close();
                wr.Close();

                ListAllHyperlinks(doc.Nodes);
                Worked = true;
            }
            catch (WebException)
            {
                // ErrorCounter is set only when the object is created, so one instance gets at
                // most three retries in total over all Parse calls. Retrying happens only while
                // Win32 reports a connection.
                if (ErrorCounter != 0 && Win32.IsConnectedToInternet())
                {
                    ErrorCounter--;
                    // The retry is a recursive call. Its reset of days and begin discards any
                    // partial result from the failed attempt.
                    Parse();
                }
                else
                {
                    Worked = false;
                }
            }
            catch (ThreadInterruptedException)
            {
            }
            catch (ThreadAbortException)
            {
            }
        }
        /// <summary>
        /// Reads the text describing a TV show episode (show name, ep. name, s.n., time and TVRage link) "recursivly" the whole parsed HTML, only called by Parse
        /// </summary>
        /// <param name="nodes">List of HTML Nodes that should be parsed</param>
        public void ListAllHyperlinks(HtmlNodeCollection nodes)
        {
            HtmlElement element;
            foreach (HtmlNode node in nodes)
            {
                element = node as HtmlElement;
                if (element != null)
                {
                    // A table with class "res" marks the start of the listings. Nothing before it
                    // is read.
                    if ((element.Name.ToLower() == "table") && (element.Attributes.Contains("class")) && (element.Attributes[element.Attributes.IndexOf("class")].Value == "res"))
                    {
                        begin = true;
                    }
                    // Each header li starts a new day. Later dates, episodes and info always go to
                    // the last day, so a header must come before any of them, or days[days.Count -
                    // 1] throws.
                    if ((begin) && (element.Name.ToLower() == "li") && (element.Attributes.Contains("class")) && (element.Attributes[element.Attributes.IndexOf("class")].Value.ToLower() == "header"))
                    {
                        days.Add(new ListingsDay());
                    }
                    if ((begin) && (element.Name.ToLower() == "li") && (element.Text.Contains("&not; ")))
                    {
                        // The date li text looks like "&not; Aug. 1, 2011". The marker is removed
                        // and the rest goes to GetDateTime.
                        days[days.Count - 1].SetDate(GetDateTime(TextFilter(element.Text.Replace("&not; ", ""))));
                    }
                    if (begin && element.Name.ToLower() == "a" && element.Attributes.Contains("href"))
                    {
                        if (element.Attributes[element.Attributes.IndexOf("href")].Value.ToLower().Contains("/shows/")) // only add if its TV show link
                        {
                            if (element.Text != "")
                            {
                                days[days.Count - 1].AddEpisode(ModifyForThe(ReplaceAmpersandWithAnd(TextFilter(element.Text))));
                            }
                            else
                            {
                                // When the link itself has no text, the show name is taken from
                                // the parent element instead.
                                days[days.Count - 1].AddEpisode(ModifyForThe(ReplaceAmpersandWithAnd(TextFilter(element.Parent.Text))));
                            }
                            // This flag ties the next qualifying span to the episode just added,
                            // so info is set once per episode.
                            episodeAdded = true;
                            days[days.Count - 1].AddPicURLToLastEp(("http://sharetv.org" + element.Attributes[element.Attributes.IndexOf("href")].Value).Replace("/shows/", "/images/") + "-show.jpg");
                            days[days.Count - 1].AddShowLinkToLastEp("http://sharetv.org" + element.Attributes[element.Attributes.IndexOf("href")].Value);
                        }
                        else
                        {
                            // The first link that is not a show link after the start ends the
                            // listings scan.
                            begin = false;
                        }
                    }
                    // The "TODAY" span is not episode info and is skipped. Only the first span
                    // after an episode link sets its info.
                    if (begin && element.Name.ToLower() == "span" && TextFilter(element.Text) != "\"TODAY\"" && episodeAdded)
                    {
                        days[days.Count - 1].SetInfoToLastEp(ReplaceAmpersandWithAnd(TextFilter(element.Text)));
                        episodeAdded = false;
                    }
                    ListAllHyperlinks(((HtmlElement)node).Nodes);
                }
            }
        }
        private string TextFilter(string s)
        {
            s = s.Replace("&nbsp;", " ");
            s = s.Replace("<br>", "\n");

            // As in the other TextFilter, i stays 0 and every pass removes the first character, so
            // only leading ' ' and '\n' are dropped.
            for (int i = 0; i < s.Length; s = s.Substring(1), i--, i++)
            {
                if (s[i] != ' ' && s[i] != '\n')
                {
                    break;
                }
            }

            for (int i = s.Length - 1; i >= 0; i--)
            {
                if (s[i] != ' ' && s[i] != '\n')
                {
                    break;
                }
                else
                {
                    s = s.Substring(0, s.Length - 1);
                }
            }
            return s;
        }
        /// <summary>
        /// Replaces the ampersands with an and  " & " or "&amp;" -> " and "
        /// </summary>
        /// <param name="text">string that has to be converted</param>
        /// <returns>string where all ampersands are replaced by ands</returns>
        public string ReplaceAmpersandWithAnd(string text)
        {
            bool Done = false;
            // This repeats for the same reason as the list version: " & " matches that share a
            // space are replaced over several passes, as in "A & & B" -> "A and and B".
            while (!Done)
            {
                if (text.Contains("&amp;"))
                {
                    text = text.Replace("&amp;", "and"); // replace all "&amp;" with "and"
                }
                else if (text.Contains(" & "))
                {
                    text = text.Replace(" & ", " and "); // replace all " & " with " and "
                }
                else
                {
                    Done = true;
                }
            }

            return text;
        }
        /// <summary>
        /// Replaces ", The"  at the end with "The " at the beginning
        /// </summary>
        /// <param name="text">string that has to be converted</param>
        /// <returns>string where ", The" is replaced by "The " at the beginning</returns>
        public string ModifyForThe(string text)
        {
            if (text.Contains(", The"))
            {
                text = text.Replace(", The", "");
                text = "The " + text;
            }
            return text;
        }
        /// <summary>
        /// Converts text to a date
        /// </summary>
        /// <param name="text">string that has to be converted</param>
        /// <returns>date from string</returns>
        public DateTime GetDateTime(String text)
        {
            // new DateTime() is DateTime.MinValue. Callers get it back whenever the text does not
            // match the expected form.
            DateTime date = new DateTime();
            // The expected form is "Aug. 1, 2011", which splits into "Aug.", "1," and "2011". The
            // comma after the day is required.
            string[] tokens = text.Split(' ');

            int month;
            int day;
            int year;
            if (tokens.Length == 3)
            {
                // Convert.ToInt32 throws on a year or day that is not numeric. That exception is
                // not caught here.
                year = Convert.ToInt32(tokens[2]);
                if (tokens[1].Contains(","))
                {
                    tokens[1] = tokens[1].Replace(",", "");
                    day = Convert.ToInt32(tokens[1]);
                }
                else
                {
                    return date; // stop and return date = 0
                }
                switch (tokens[0])
                {
                    case "Jan.":
                        month = 1;
                        break;
                    case "Feb.":
                        month = 2;
                        break;
                    case "Mar.":
                        month = 3;
                        break;
                    case "Apr.":
                        month = 4;
                        break;
                    // Both "May." and "May" are accepted, because the short month may appear with
                    // or without a period.
                    case "May.":
                        month = 5;
                        break;
                    case "May":
                        month = 5;
                        break;
                    case "Jun.":
                        month = 6;
                        break;
                    case "Jul.":
                        month = 7;
                        break;
                    case "Aug.":
                        month = 8;
                        break;
                    case "Sep.":
                        month = 9;
                        break;
                    case "Oct.":
                        month = 10;
                        break;
                    case "Nov.":
                        month = 11;
                        break;
                    case "Dec.":
                        month = 12;
                        break;
                    default:
                        return date; // stop and return date = 0
                }
                // This throws ArgumentOutOfRangeException for an impossible date such as "Feb. 30,
                // 2011".
                date = new DateTime(year, month, day);
            }
            else
            {
                return date; // stop and return date = 0
            }

            return date;
        }
    }

    /// <summary>
    /// XML/HTML parser for TV network info from tvrage.com
    /// </summary>
    public class NetworkParser
    {
        public string Name;
        public string Description;
        private int ErrorCounter = 3;
        public string Website;
        public string Country;
        public string FirstBroadCast;
        public string Company;
        public string ImageURL;
        public string FlagURL;
        /// <summary>
        /// This is a static field, so it is shared by all instances.
        /// </summary>
        private static int counter;
        public bool Worked;
        /// <summary>
        /// Parses the TV network page of tvrage.com
        /// </summary>
        /// <param name="strURL">tvrage.com URL that has to be parsed for network info</param>
        public void Parse(string strURL)
        {
            string pageurl = strURL;
            ParseAll(pageurl);
        }
        /// <summary>
        /// Parses and loads the TV network page from tvrage.com
        /// </summary>
        /// <param name="strURL">tvrage.com URL that has to be parsed for network info</param>
        public void ParseAll(string strURL)
        {
            // Every field is reset to "-", which means "no value". Fields keep "-" if the page
            // fails to load or a later extractor throws.
            counter = 1;
            Name = "-";
            Description = "-";
            Website = "-";
            Country = "-";
            FirstBroadCast = "-";
            Company = "-";
            ImageURL = "-";
            FlagURL = "-";
            // A URL of "-" means there is no network page, and nothing is downloaded.
            if (strURL != "-")
            {
                try
                {
                    HttpWebRequest myrequest = (HttpWebRequest)WebRequest.Create(strURL);
                    myrequest.KeepAlive = false;
                    WebResponse wr = myrequest.GetResponse();

                    Stream receiveStream = wr.GetResponseStream();
                    HtmlDocument doc = HtmlDocument.Create(receiveStream);
                    receiveStream.Close();
                    wr.Close();

                    // The extractors each take the whole page and work independently, except that
                    // GetCountry also sets FlagURL.
                    Description = GetDescription(doc.Html);
                    ImageURL = GetImageURL(doc.Html);
                    Name = GetName(doc.Html);
                    Country = GetCountry(doc.Html);
                    FirstBroadCast = GetFirstBroadCast(doc.Html);
                    Website = GetWebsite(doc.Html);
                    Company = GetCompany(doc.Html);
                    Worked = true;
                }
                catch (WebException)
                {
                    // ErrorCounter is never reset, so an instance retries at most three times over
                    // its lifetime.
                    if (ErrorCounter != 0 && Win32.IsConnectedToInternet())
                    {
                        ErrorCounter--;
                        ParseAll(strURL);
                    }
                    else
                    {
                        Worked = false;
                    }
                }
                catch (ThreadInterruptedException)
                {
                }
                catch (ThreadAbortException)
                {
                }
                catch (SystemException)
                {
                }
            }
        }
        public string GetName(string Text)
        {
            if (Text.Contains("<h2 class=\"content_title hover_blue\">"))
            {
                // 37 is the length of the h2 marker, so the name starts right after the tag and
                // runs to the next "<br>".
                Text = Text.Substring(Text.IndexOf("<h2 class=\"content_title hover_blue\">") + 37);
                Text = Text.Remove(Text.IndexOf("<br>"));
            }
            else
            {
                Text = "-";
            }
            return Text;
        }
        public string GetDescription(string Text)
        {
            // 27 is the length of "<div class=\"show_synopsis\">". If the marker is absent,
            // "-" is returned.
            if (!Text.Contains("<div class=\"show_synopsis\">"))
            {
                return "-";
            }
            string desc = Text.Substring(Text.IndexOf("<div class=\"show_synopsis\">") + 27);
            // The search for "</div>" is done on a lowercased copy so that "</DIV>" also ends the
            // synopsis. Lowercasing keeps the indices the same.
            desc = desc.Remove(desc.ToLower().IndexOf("</div>"));
            desc = desc.TrimStart(new char[] { '\t', ' ', '\n', '\r' });
                        // remove all html tags
            desc = TextFilter(desc);
            // Runs of blank lines are shrunk until no more than one empty line separates
            // paragraphs. For example, "\n\n\n\n" becomes "\n\n".
            while (desc.Contains("\n\n\n")) 
            {
                desc = desc.Replace("\n\n\n", "\n\n");
            }
            if (desc == "")
            {
                desc = "-";
            }
            return desc;
        }

        public string GetWebsite(string Text)
        {
            if (Text.Contains("Website</b>: <a href='"))
            {
                // 22 is the length of "Website</b>: <a href='". The URL ends before the "'>http"
                // that follows it.
                Text = Text.Substring(Text.IndexOf("Website</b>: <a href='") + 22);
                Text = Text.Remove(Text.IndexOf("'>http"));
            }
            else
            {
                Text = "-";
            }
            return Text;
        }

        public string GetCountry(string Text)
        {
            if (Text.Contains("Country</b>:"))
            {
                if (Text.Contains(".gif"))
                {
                    Text = Text.Substring(Text.IndexOf("http://images.tvrage.com/flags/"));
                    FlagURL = Text.Remove(Text.IndexOf(".gif") + 4);
                }
                // ".gif'>" has 6 characters. Adding 7 also skips the character after the flag
                // image tag, and the country name runs up to "<br>".
                Text = Text.Substring(Text.IndexOf(".gif'>") + 7);
                Text = Text.Remove(Text.IndexOf("<br>"));
            }
            else
            {
                Text = "-";
            }
            return Text;
        }

        public string GetFirstBroadCast(string Text)
        {
            if (Text.Contains("First Broadcast</b>:"))
            {
                // "First Broadcast</b>:" has 20 characters. Adding 21 also skips the space that
                // follows it.
                Text = Text.Substring(Text.IndexOf("First Broadcast</b>:") + 21);
                Text = Text.Remove(Text.IndexOf("<br>"));
            }
            else
            {
                Text = "-";
            }
            return Text;
        }
        public string GetCompany(string Text)
        {
            if (Text.Contains("Parent Company</b>:"))
            {
                // The text is first cut at the label so that the next ".gif'>" found belongs to
                // the company line and not the country flag.
                Text = Text.Substring(Text.IndexOf("Parent Company</b>:"));
                Text = Text.Substring(Text.IndexOf(".gif'>") + 7);
                Text = Text.Remove(Text.IndexOf("<br>"));
            }
            else
            {
                Text = "-";
            }
            return Text;
        }
        public string GetImageURL(string Text)
        {
            if (Text.Contains("http://images.tvrage.com/networks"))
            {
                Text = Text.Substring(Text.IndexOf("http://images.tvrage.com/networks"));
                // Adding 4 keeps the ".jpg" extension in the URL.
                Text = Text.Remove(Text.IndexOf(".jpg") + 4);
            }
            else
            {
                Text = "-";
            }
            return Text;
        }
        /// <summary>
        /// Filters all HTML tags of the given text and trims leading and trailing ' ' and '\n' characters
        /// </summary>
        /// <param name="s">text that has to be filtered</param>
        /// <returns>given text, where html tags are removed</returns>
        private string TextFilter(string s)
        {
            string removedHTMLText = "";
            bool between = false;
            s = s.Replace("<br>", "\n");
            // Everything from '<' to the next '>' is dropped. A '<' with no closing '>' drops the
            // rest of the string.
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '<' && between == false)
                {
                    between = true;
                }
                else if (s[i] == '>' && between != false)
                {
                    between = false;
                }
                else if (between == false)
                {
                    removedHTMLText += s[i];
                }

            }
            s = removedHTMLText;

            // Since i is always 0 here, Substring(i + 1) drops one leading character per pass
            // until a character other than ' ' or '\n' appears.
            for (int i = 0; i < s.Length; s = s.Substring(i + 1), i--, i++)
            {
                if (s[i] != ' ' && s[i] != '\n')
                {
                    break;
                }
            }

            // The bound is i > 0, so the first character is never removed. A string of only spaces
            // or newlines keeps one character.
            for (int i = s.Length - 1; i > 0; i--)
            {
                if (s[i] != ' ' && s[i] != '\n')
                {
                    break;
                }
                else
                {
                    s = s.Substring(0, i);
                }
            }
            return s;
        }
        /// <summary>
        /// Filters all html tags from given string
        /// </summary>
        /// <param name="s">string that has to be filtered</param>
        /// <returns>string with out html tags</returns>
        public string HtmlFilter(string s)
        {
            string removedHTMLText = "";
            bool between = false;

            // Leading ' ' and '\n' are trimmed before tags are stripped, so whitespace that
            // follows a leading tag stays in the result.
            for (int i = 0; i < s.Length; s = s.Substring(i + 1), i--, i++)
            {
                if (s[i] != ' ' && s[i] != '\n')
                {
                    break;
                }
            }
            s = s.Replace("<br>", "\n");
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '<' && between == false)
                {
                    between = true;
                }
                else if (s[i] == '>' && between != false)
                {
                    between = false;
                }
                else if (between == false)
                {
                    removedHTMLText += s[i];
                }

            }
            s = removedHTMLText;
            return s;
        }
        /// <summary>
        /// Joins all strings of the list and puts ", " between each string
        /// </summary>
        /// <param name="list">list of strings that have to be joined</param>
        /// <returns>joined string of the given list of strings and ", " between each string</returns>
        public string ListToString(List<string> list)
        {
            string s = "";
            for (int i = 0; i < list.Count; i++)
            {
                if (i != 0)
                {
                    s += ", ";
                }
                s += list[i];
            }
            // An empty list yields "Unknown" instead of an empty string.
            if (list.Count == 0)
            {
                s = "Unknown";
            }
            return s;
        }
    }
    /// <summary>
    /// XML/HTML parser for TV episode info from tvrage.com
    /// </summary>
    public class Episode
    {
        /// <summary>
        /// Engine instance, so Episode have acess to TVTriggerEngine methods
        /// </summary>
        public Engine engine;
        /// <summary>
        /// Episode name
        /// </summary>
        public string Name;
        /// <summary>
        /// Episode description
        /// </summary>
        public string Description;
        /// <summary>
        /// Rating of the episode
        /// </summary>
        public string Rating;
        /// <summary>
        /// First airdate of the episode
        /// </summary>
        public string EpDate;
        /// <summary>
        /// Production code
        /// </summary>
        public int EpSNum;
        /// <summary>
        /// TVRage link of the episode
        /// </summary>
        public string EpTVRageLink;
        /// <summary>
        /// First airdate of the episode
        /// </summary>
        public DateTime Date;
        /// <summary>
        /// URL of episode poster
        /// </summary>
        public string ImageURL;
        /// <summary>
        /// Video URL
        /// </summary>
        public string VideoURL;
        /// <summary>
        /// True if "if EpDate has a valid date format (01/Aug/2011)"
        /// </summary>
        public bool DateAvailable;
        /// <summary>
        /// List of episode directors
        /// </summary>
        public List<Person> Directors;
        /// <summary>
        /// List of guest stars
        /// </summary>
        public List<Person> GuestStars;
        /// <summary>
        /// List of story writers
        /// </summary>
        public List<Person> StoryWriters;
        /// <summary>
        /// List of teleplay writers
        /// </summary>
        public List<Person> TeleplayWriters;
        /// <summary>
        /// List of writers
        /// </summary>
        public List<Person> Writers;
        public bool AllowPersonInfo;
        public bool InfoLoaded;
        /// <summary>
        /// Constructor that set default values and initializes the lists
        /// </summary>
        /// <param name="e">Engine instance, so Episode have acess to TVTriggerEngine methods</param>
        public Episode(Engine e)
        {
            engine = e;
            Description = "-";
            ImageURL = "-";
            VideoURL = "-";
            Rating = "-";
            DateAvailable = false;
            InfoLoaded = false;
            Directors = new List<Person>();
            GuestStars = new List<Person>();
            StoryWriters = new List<Person>();
            TeleplayWriters = new List<Person>();
            Writers = new List<Person>();
            Name = "-";
            EpDate = "-";
            EpSNum = -1;
            EpTVRageLink = "-";
            Date = new DateTime();
            AllowPersonInfo = true;
        }
        /// <summary>
        /// Load missing Episode atributes from the episode page of TVRage.com
        /// </summary>
        public void LoadEpInfoWeb()
        {
            // The current lists are cleared in place before they are replaced by the parser's
            // lists, so any other holder of those list objects sees them emptied.
            DisposeAndClear();
            TVrageEpParser parser = new TVrageEpParser();
            // "?trailer=1" is appended to the episode link before parsing.
            parser.Parse(engine, EpTVRageLink + "?trailer=1");
            Description = parser.Description;
            ImageURL = parser.ImageURL;
            VideoURL = parser.VideoURL;

            Directors = parser.Directors;
            GuestStars = parser.GuestStars;
            StoryWriters = parser.StoryWriters;
            TeleplayWriters = parser.TeleplayWriters;
            Writers = parser.Writers;
            InfoLoaded = true;
        }
        public void LoadNSavePersons(List<Person> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // The web page is loaded only when loading the person from XML reports failure.
                if (!list[i].LoadInfoXml())
                {
                    list[i].LoadInfoWeb();
                }
            }
        }
        /// <summary>
        /// If (!DateAvailable) sets first airdate else sets DateAvailable
        /// </summary>
        /// <param name="text">First airdate of episode</param>
        public void SetDate(string text)
        {
            EpDate = text;
            // Date is also updated as a side effect of ConvertToDateTime.
            DateAvailable = ConvertToDateTime(EpDate);
        }
        /// <summary>
        /// Replaces Bad Filenames Chars('\\', '/', ':', '*', '?', '"', '<', '>', '|') with '-'
        /// </summary>
        /// <param name="s">String that has to be filtered</param>
        /// <returns>String that is filtered</returns>
        public string CheckForSpecialChars(string s)
        {
            s = s.Replace('\\', '-');
            s = s.Replace('/', '-');
            s = s.Replace(':', '-');
            s = s.Replace('*', '-');
            s = s.Replace('?', '-');
            s = s.Replace('"', '-');
            s = s.Replace('<', '-');
            s = s.Replace('>', '-');
            s = s.Replace('|', '-');
            // removes '.' and ' ' from the end of the string
            while (s.Length > 0 && (s[s.Length - 1] == '.' || s[s.Length - 1] == ' '))
            {
                s = s.Remove(s.Length - 1);
            }
            return s;
        }
        /// <summary>
        /// Converts string to DateTime
        /// </summary>
        /// <param name="text">The date that has to be converted, in this Format "03/Jun/1990"</param>
        /// <returns>True if string contains a valid date else false</returns>
        public bool ConvertToDateTime(String text)
        {
            bool OK = false;
            DateTime date = new DateTime();
            if (text.Contains("/"))
            {
                // An unknown month name leaves month at 1, so "Foo/03/1990" is read as 3 January
                // 1990 and counts as valid.
                int day = 1;
                int month = 1;
                int year;
                string[] tokens = text.Split('/');
                if (tokens.Length == 3)
                {
                    // Non-numeric parts make Convert.ToInt32 throw before the try block, so that
                    // exception reaches the caller.
                    year = Convert.ToInt32(tokens[2]);
                    day = Convert.ToInt32(tokens[1]);
                    switch (tokens[0])
                    {
                        case ("Jan"):
                            month = 1;
                            break;
                        case ("Feb"):
                            month = 2;
                            break;
                        case ("Mar"):
                            month = 3;
                            break;
                        case ("Apr"):
                            month = 4;
                            break;
                        case ("May"):
                            month = 5;
                            break;
                        case ("Jun"):
                            month = 6;
                            break;
                        case ("Jul"):
                            month = 7;
                            break;
                        case ("Aug"):
                            month = 8;
                            break;
                        case ("Sep"):
                            month = 9;
                            break;
                        case ("Oct"):
                            month = 10;
                            break;
                        case ("Nov"):
                            month = 11;
                            break;
                        case ("Dec"):
                            month = 12;
                            break;
                    }
                    try
                    {
                        date = new DateTime(year, month, day);
                    }
                    catch
                    {
                        // On an impossible date, false is returned and Date is left unchanged.
                        return OK;
                    }
                    OK = true;
                }
            }
            // Text without '/' or without exactly three parts sets Date to DateTime.MinValue and
            // returns false.
            Date = date;
            return OK;
        }
        /// <summary>
        /// Clears Lists of episode staff
        /// </summary>
        public void DisposeAndClear()
        {
            Directors.Clear();
            GuestStars.Clear();
            StoryWriters.Clear();
            TeleplayWriters.Clear();
            Writers.Clear();
            GC.Collect();
        }
        public Person GetPersonByNameAndRole(String name, String role)
        {
            bool OK = false;
            Person result = null;
            int i;
            // Guest stars are searched first, so a guest and a crew member with the same name and
            // role resolve to the guest.
            for (i = 0; i < GuestStars.Count; i++)
            {
                if (GuestStars[i].Name == name && GuestStars[i].Role == role)
                {
                    result = GuestStars[i];
                    OK = true;
                    break;
                }
            }
            // Crew order is Directors, Writers, TeleplayWriters, StoryWriters. All crew lookups
            // build the list in this order, and next/previous navigation depends on it staying the
            // same.
            List<Person> list = new List<Person>();
            list.AddRange(Directors);
            list.AddRange(Writers);
            list.AddRange(TeleplayWriters);
            list.AddRange(StoryWriters);
            if (!OK)
            {
                for (int ii = 0; ii < list.Count; ii++)
                {
                    if (list[ii].Name == name && list[ii].Role == role)
                    {
                        result = list[ii];
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the guest star after the first match, or null when the match is last or there is
        /// no match.
        /// </summary>
        public Person GetNextCastPersonByNameAndRole(String name, String role)
        {
            Person result = null;
            for (int i = 0; i < GuestStars.Count; i++)
            {
                if (GuestStars[i].Name == name && GuestStars[i].Role == role)
                {
                    if (i >= GuestStars.Count - 1)
                    {
                        break;
                    }
                    else
                    {
                        result = GuestStars[i + 1];
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the guest star before the first match, or null when the match is first or there
        /// is no match.
        /// </summary>
        public Person GetPrevCastPersonByNameAndRole(String name, String role)
        {
            Person result = null;
            for (int i = 0; i < GuestStars.Count; i++)
            {
                if (GuestStars[i].Name == name && GuestStars[i].Role == role)
                {
                    if (i <= 0)
                    {
                        break;
                    }
                    else
                    {
                        result = GuestStars[i - 1];
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// The next crew member may come from the following role list, for example the first writer
        /// after the last director.
        /// </summary>
        public Person GetNextCrewPersonByNameAndRole(String name, String role)
        {
            Person result = null;
            List<Person> list = new List<Person>();
            list.AddRange(Directors);
            list.AddRange(Writers);
            list.AddRange(TeleplayWriters);
            list.AddRange(StoryWriters);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Name == name && list[i].Role == role)
                {
                    if (i >= list.Count - 1)
                    {
                        break;
                    }
                    else
                    {
                        result = list[i + 1];
                        break;
                    }
                }
            }
            return result;
        }
        public Person GetPrevCrewPersonByNameAndRole(String name, String role)
        {
            Person result = null;
            List<Person> list = new List<Person>();
            list.AddRange(Directors);
            list.AddRange(Writers);
            list.AddRange(TeleplayWriters);
            list.AddRange(StoryWriters);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Name == name && list[i].Role == role)
                {
                    if (i <= 0)
                    {
                        break;
                    }
                    else
                    {
                        result = list[i - 1];
                        break;
                    }
                }
            }
            return result;
        }
        public bool IsFirstCastPerson(String name, String role)
        {
            if (GuestStars.Count > 0 && GuestStars[0].Name == name && GuestStars[0].Role == role)
            {
                return true;
            }
            return false;
        }
        public bool IsLastCastPerson(String name, String role)
        {
            if (GuestStars.Count > 0 && GuestStars[GuestStars.Count - 1].Name == name && GuestStars[GuestStars.Count - 1].Role == role)
            {
                return true;
            }
            return false;
        }
        public bool IsFirstCrewPerson(String name, String role)
        {
            List<Person> list = new List<Person>();
            list.AddRange(Directors);
            list.AddRange(Writers);
            list.AddRange(TeleplayWriters);
            list.AddRange(StoryWriters);
            if (list.Count > 0 && list[0].Name == name && list[0].Role == role)
            {
                return true;
            }
            return false;
        }
        public bool IsLastCrewPerson(String name, String role)
        {
            List<Person> list = new List<Person>();
            list.AddRange(Directors);
            list.AddRange(Writers);
            list.AddRange(TeleplayWriters);
            list.AddRange(StoryWriters);
            if (list.Count > 0 && list[list.Count - 1].Name == name && list[list.Count - 1].Role == role)
            {
                return true;
            }
            return false;
        }
    }
    /// <summary>
    /// Has static methodes used by frmBrowse
    /// </summary>
    public class Browse
    {
        /// <summary>
        /// Filters TV Show List by character
        /// </summary>
        /// <param name="list">List of TV Show names</param>
        /// <param name="character">Character used for filter</param>
        /// <returns>List of filtered TV Show names</returns>
        public static List<string> FilterByChar(List<string> list, char character)
        {
            bool isDigit;
            double result;
            List<string> ret = new List<string>();
            if (character.Equals('#'))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // Only a leading digit passes. For example, "24" is kept and "The 4400" is
                    // also kept, because ModifyString strips the leading "the ". An entry that
                    // ModifyString turns into an empty string throws IndexOutOfRangeException.
                    isDigit = double.TryParse(ModifyString(list[i]).ToLower()[0] + "", out result);
                    if (isDigit)
                    {
                        ret.Add(list[i]);
                    }
                }
                // Only the '#' result is sorted. Letter results keep the input order.
                ret.Sort();
            }
            else
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // The first character is lowercased, so character must be given in lowercase
                    // to match anything.
                    if (ModifyString(list[i]).ToLower()[0].Equals(character))
                    {
                        ret.Add(list[i]);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Filters TV Show List by string
        /// </summary>
        /// <param name="list">List of TV Show names</param>
        /// <param name="text">string used for filter</param>
        /// <returns>List of filtered TV Show names</returns>
        public static List<string> FilterByString(List<string> list, string text)
        {
            List<string> ret = new List<string>();
            // Punctuation is removed from both sides before comparing, so "greys" matches "Grey's
            // Anatomy".
            text = removeSpecialChars(text).ToLower();
            if (text != "")
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (removeSpecialChars(list[i]).ToLower() == text)
                    {
                        // An exact match is moved to the front. All other matches keep list order
                        // behind it.
                        ret.Insert(0, list[i]);
                        continue;
                    }
                    string zeichenkette = removeSpecialChars(list[i]).ToLower();
                    // Each word start is tried in turn. For example, "big bang" matches "The Big
                    // Bang Theory" at its second word.
                    while (zeichenkette != "")
                    {
                        if (zeichenkette.StartsWith(text))
                        {
                            ret.Add(list[i]);
                            break;
                        }
                        if (zeichenkette.Contains(" "))
                        {
                            zeichenkette = zeichenkette.Substring(zeichenkette.IndexOf(' ') + 1);
                            continue;
                        }
                        zeichenkette = "";
                    }
                }
            }
            else
            {
                // An empty filter, or one with no letters or digits, returns the same list
                // instance that was passed in, not a copy.
                ret = list;
            }
            return ret;
        }
        /// <summary>
        /// Filters all non alphabetical or digit chars except space from a string
        /// </summary>
        /// <param name="text">string that has to be filteres</param>
        /// <returns>string that has no non alphabetical or digit chars except space</returns>
        public static string removeSpecialChars(string text)
        {
            string tmp = "";
            for (int i = 0; i < text.Length; i++)
            {
                if (Char.IsLetterOrDigit(text[i]) || text[i] == ' ')
                {
                    tmp += text[i];
                }
            }
            return tmp;
        }
        /// <summary>
        /// Modifies strings in this way: a leading "the" and the first "of" are removed, letters are all small, "'" and "." are removed and spaces are replaced by "-"
        /// </summary>
        /// <param name="text">string that has to be modified</param>
        /// <returns>modified string</returns>
        public static string ModifyString(string text)
        {
            string tmp = "";
            string s = text;
            s = s.ToLower();
            if (s.Contains(" of "))
            {
                // Remove with length 3 deletes " of" and keeps the following space. For example,
                // "the lord of the rings" becomes "the lord the rings", then "lord-the-rings".
                s = s.Remove(s.IndexOf(" of "), 3);
            }
            // Only a leading "the " is removed, so a name that is just "The" stays "the".
            if (s.Length >= 4)
            {
                if (s.Substring(0, 4).Equals("the "))
                {
                    s = s.Substring(4);
                }
            }
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i].Equals(' '))
                {
                    tmp += "-";
                }
                else if (!s[i].Equals('\''))
                {
                    if (!s[i].Equals('.'))
                    {
                        tmp += s[i];
                    }
                }
            }
            return tmp;
        }
    }
}
