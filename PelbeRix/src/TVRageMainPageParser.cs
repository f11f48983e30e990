/*
 * Collects details about a show from TVRage, mostly into public fields that hold "-" until a value
 * is found. ParseTVRageMainPage takes the numeric ID after the last hyphen of a show URL and hands
 * it to ParseXml, which fills the string fields from the showinfo XML feed. Parse fetches the
 * cast, crew and similar-shows pages under a base URL, and for each one walks the parsed HTML tree
 * recursively, appending to parallel lists. The tree walkers share Found, temp and tempURL across
 * their recursive calls, so every fetch method resets those before it walks. A WebException makes
 * a fetch call itself again while ErrorCounter is above zero and Win32 reports a connection, and
 * Worked records how the last fetch ended. The private Get* helpers cut single labelled fields out
 * of page text, using HtmlFilter and TextFilter to clean them.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Xml;
using System.Threading;

namespace PelbeRix
{
    public class TVRageMainPageParser
    {
        /// <summary>
        /// Stays -1 until ParseTVRageMainPage reads the number from a URL.
        /// </summary>
        public int ShowID;
        public string Description;
        public string Status;
        public string Network;
        public string Country;
        public string AirDate;
        public string RunTime;
        public string Premiere;
        public string Ended;
        public string FlagURL;
        public List<string> GenresList;
        public string GenresString;
        public string ThemeURL;
        public string ThemeName;
        /// <summary>
        /// GetDescription tracks table-row depth in this field, starting from the 1 set in the
        /// constructor.
        /// </summary>
        public int counter;
        public string NetworkURL;
        public string ImageURL;
        public string Classification;
      
        /// <summary>
        /// Parallel lists: index i of each list belongs to the same cast entry, so they are only
        /// ever appended together.
        /// </summary>
        public List<string> CastMembers, Characters, CastMembersURLs;

        /// <summary>
        /// Turned on once the walk reaches the section it collects from. It lives in a field so the
        /// setting survives the recursive calls.
        /// </summary>
        public bool Found;

        /// <summary>
        /// The last link text seen. Entries after the first get a "\n" prefix, which TextFilter
        /// removes before the name is stored.
        /// </summary>
        public string temp;

        /// <summary>
        /// The person URL waiting for the next stored entry. It holds "-" when the current link
        /// carries no person link.
        /// </summary>
        private string tempURL;

        public List<string> CrewMembers, Position, CrewMembersURLs;

        public List<string> SimilarShows;

        /// <summary>
        /// Retries left for the current fetch. The WebException handlers count it down.
        /// </summary>
        private int ErrorCounter;

        /// <summary>
        /// True after the last fetch finished, false once its retries ran out or the connection was
        /// gone; a fetch that ended any other way leaves it unchanged.
        /// </summary>
        public bool Worked;

        /// <summary>
        /// Every string field starts as "-" and every list starts empty. Country gets no
        /// placeholder and stays null until ParseXml sets it.
        /// </summary>
        public TVRageMainPageParser()
        {
            this.counter = 1;
            this.ShowID = -1;
            Description = "-";
            FlagURL = "-";
            Status = "-";
            Network = "-";
            AirDate = "-";
            RunTime = "-";
            Premiere = "-";
            Ended = "-";
            GenresString = "-";
            GenresList = new List<string>();
            ThemeURL = "-";
            ThemeName = "-";
            NetworkURL = "-";
            ImageURL = "-";
            Classification = "-";
            CastMembers = new List<string>();
            Characters = new List<string>();
            CastMembersURLs = new List<string>();
            CrewMembers = new List<string>();
            Position = new List<string>();
            CrewMembersURLs = new List<string>();
            SimilarShows = new List<string>();
            // Each fetch chain gets three retries after the first attempt.
            ErrorCounter = 3;

        }



     

        /// <summary>
        /// Fetches the three sub-pages one after another, each with a fresh set of three retries.
        /// Worked ends up reflecting only the last of them, the similar-shows page. For a base URL
        /// ending in "/Show", the cast page is "/Show/cast".
        /// </summary>
        public void Parse(string strURL)
        {
            string URL = strURL;
            ErrorCounter = 3;
            ParseTVRageCastList(URL + "/cast");
            ErrorCounter = 3;
            ParseTVRageCrewList(URL + "/other/full_crew_list");
            ErrorCounter = 3;
            ParseTVRageSimilarShows(URL + "/other/similar_shows");
        }

        /// <summary>
        /// Copies each feed element into its field only when the element is present, so a missing
        /// element leaves the earlier value, usually "-", in place.
        /// </summary>
        public void ParseXml(int showID)
        {
            string URL = "http://services.tvrage.com/myfeeds/showinfo.php?key=YOUR_TVRAGE_API_KEY&sid=" + showID;
            string Time = "";
            string Day = "";
            try
            {
                XmlDocument XmlDoc = new XmlDocument();
                // With no resolver, the load does not fetch external resources such as DTDs or
                // external entities.
                XmlDoc.XmlResolver = null;
                XmlDoc.Load(URL);
                // If there is no Showinfo root, Root is null and the NullReferenceException falls
                // into the empty catch below, so no fields change.
                XmlNode Root = XmlDoc.SelectSingleNode("Showinfo");
                if (Root.SelectSingleNode("startdate") != null)
                    this.Premiere = Root.SelectSingleNode("startdate").InnerText;
                if (Root.SelectSingleNode("ended") != null)
                    this.Ended = Root.SelectSingleNode("ended").InnerText;
                if (Root.SelectSingleNode("summary") != null)
                    this.Description = Root.SelectSingleNode("summary").InnerText.Trim();
                if (Root.SelectSingleNode("status") != null)
                    this.Status = Root.SelectSingleNode("status").InnerText;
                if (Root.SelectSingleNode("runtime") != null)
                    this.RunTime = Root.SelectSingleNode("runtime").InnerText;
                if (Root.SelectSingleNode("origin_country") != null)
                    this.Country = Root.SelectSingleNode("origin_country").InnerText;
                if (Root.SelectSingleNode("network") != null)
                    this.Network = Root.SelectSingleNode("network").InnerText;
                if (Root.SelectSingleNode("image") != null)
                    this.ImageURL = Root.SelectSingleNode("image").InnerText;
                if (Root.SelectSingleNode("classification") != null)
                    this.Classification = Root.SelectSingleNode("classification").InnerText;
                if (Root.SelectSingleNode("airtime") != null)
                    Time = Root.SelectSingleNode("airtime").InnerText;
                if (Root.SelectSingleNode("airday") != null)
                    Day = Root.SelectSingleNode("airday").InnerText;

                // Builds the air date from the airday and airtime elements. With airday "Monday"
                // and airtime "20:00" this gives "Mondays at 8:00 PM" under an en-US culture,
                // since ToShortTimeString follows the current culture. A time with no day gives
                // "At 8:00 PM", and with no time AirDate stays as it was.
                if (Time.Trim() != "" && Day.Trim() != "")
                {
                    this.AirDate = Day + "s at " + Convert.ToDateTime(Time).ToShortTimeString();
                }
                else if (Time.Trim() != "")
                {
                    this.AirDate = "At " + Convert.ToDateTime(Time).ToShortTimeString();
                }
                // The flag is a file name made from the lower-cased country, so "US" gives
                // "us.png".
                this.FlagURL = this.Country.ToLower() + ".png";
                // The network name loses "The " and all spaces. Country "US" and network "The CW"
                // give a path ending in "/networks/US/CW".
                this.NetworkURL = "http://www.tvrage.com/networks/" + this.Country + "/" + this.Network.Replace("The ", "").Replace(" ", "");



                // If there is no genres element this throws into the empty catch, after the fields
                // above are already set, and GenresString stays "-". Genres are appended to
                // GenresList, which this method does not clear.
                XmlNodeList genres = Root.SelectSingleNode("genres").SelectNodes("genre");
                foreach (XmlNode genre in genres)
                {
                    this.GenresList.Add(genre.InnerText);
                }


                this.GenresString = this.ListToString(this.GenresList);
            }
            catch (WebException)
            {
                // Network failures go back up so ParseTVRageMainPage can retry. Every other error
                // is swallowed, keeping whatever fields were already set.
                throw;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The ID is the text after the last '-', so a URL ending in "id-1234" gives 1234. A tail
        /// that is not a number throws a FormatException, which none of these handlers catch.
        /// </summary>
        public void ParseTVRageMainPage(string strURL) {
            try
            {
                ShowID = Convert.ToInt32(strURL.Substring(strURL.LastIndexOf('-') + 1));
                ParseXml(ShowID);
                Worked = true;

            }
            catch (WebException)
            {
                // The retry is a recursive call that uses up one count. This method never resets
                // ErrorCounter, so it shares whatever count the previous fetch left.
                if (ErrorCounter != 0 && Win32.IsConnectedToInternet())
                {
                    ErrorCounter--;
                    ParseTVRageMainPage(strURL);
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
        /// Reads the digits after "/edit/shows/" up to the next '/' or single quote, so
        /// "/edit/shows/1234/" gives 1234. It returns -1 when the marker is absent. It also returns
        /// -1 when the number can't be read, including when no terminator follows, because
        /// Substring then throws and the catch takes over.
        /// </summary>
        private int GetShowID(string Text)
        {
            int ID;
            if (Text.Contains("/edit/shows/"))
            {
                try
                {
                    Text = Text.Substring(Text.IndexOf("/edit/shows/") + 12);
                    Text = Text.Substring(0, Text.IndexOfAny(new char[] { '/', '\'' }));
                    ID = Convert.ToInt32(Text);
                }
                catch
                {
                    ID = -1;
                }
            }
            else
            {
                return -1;
            }
            return ID;
        }

        private string GetDescription(string Text)
        {
            // The 13 skipped characters cover the 11-character marker plus the 2 after it. The
            // next line then moves past the first following "<tr" and one more character.
            Text = Text.Substring(Text.IndexOf("id='iconn1'") + 13);
            Text = Text.Substring(Text.IndexOf("<tr") + 4);
            
            // Cuts out every script block. Each pass removes the text from the first "<script"
            // through the end of the "</script>" after it.
            while (Text.Contains("<script"))
            {
                int startIndex = Text.IndexOf("<script");
                // The closing tag is searched from the first "<script" onward and shifted back to
                // a whole-string position. Its length is added so the removal takes in the closing
                // tag too.
                int endIndex = Text.Substring(Text.IndexOf("<script")).IndexOf("</script>") + Text.IndexOf("<script")+"</script>".Length;
                var length = endIndex - startIndex;
                Text = Text.Remove(startIndex,length);
            }
            // Counts row nesting, starting at the depth held in counter. Each "<tr " or "<tr>"
            // adds one and each "</tr>" takes one away, and the text is cut just before the tag
            // that brings the depth to 0. With counter 1, "a<tr>b</tr>c</tr>d" becomes
            // "a<tr>b</tr>c".
            for (int i = 0; i < Text.Length; i++)
            {
                if ((Text.Length >= 4) && ((Text.Substring(i, 4) == "<tr ") || (Text.Substring(i, 4) == "<tr>")))
                {
                    this.counter++;
                }
                else if ((Text.Length >= 5) && (Text.Substring(i, 5) == "</tr>"))
                {
                    this.counter--;
                }
                if (this.counter == 0)
                {
                    Text = Text.Substring(0, i);
                    break;
                }
            }
            Text = this.HtmlFilter(Text);
            if (Text.Contains("Hide Full Summary"))
            {
                Text = Text.Remove(Text.IndexOf("Hide Full Summary"));
            }

            // Removes ".com" everywhere. After that, the sentence that mentions "tvrage" (in any
            // case) is removed from the previous '.' or '\n', which is kept, through the next '.'
            // or '\n'. "A show. See tvrage for more.\nNext" becomes "A show.\nNext". When there is
            // no earlier '.' or '\n', everything up to the end of that sentence is dropped
            // instead.
            Text = Text.Replace(".com", "");

            if (Text.ToLower().Contains("tvrage"))
            {
                int index = Text.ToLower().IndexOf("tvrage");
                string s = Text.Substring(index);
                if (s.Contains(".") && s.Contains("\n"))
                {
                    index += s.IndexOfAny(new char[] { '.', '\n' });
                }
                else if (s.Contains("."))
                {
                    index += s.IndexOf(".");
                }
                else if (s.Contains("\n"))
                {
                    index += s.IndexOf("\n");
                }
                else
                {
                    index = s.Length - 1;
                }
                for (int j = Text.ToLower().IndexOf("tvrage"); j >= 0; j--)
                {
                    if ((Text[j] == '.') || (Text[j] == '\n'))
                    {
                        if ((Text.Length >= (j + 1)) && (Text.Length >= (index + 2)))
                        {
                            Text = Text.Substring(0, j + 1) + Text.Substring(index + 1);
                            break;
                        }
                    }
                    if ((j == 0) && ((Text.Length >= (j + 1)) && (Text.Length >= (index + 2))))
                    {
                        Text = Text.Substring(index + 1);
                        break;
                    }
                }
            }
            // Drops whatever follows the last full stop, such as a trailing link caption.
            if (Text.Contains("."))
            {
                Text = Text.Substring(0, Text.LastIndexOf('.') + 1);
            }
            // The i-- and i++ cancel out, so i stays 0. Each pass removes one leading '\n' until
            // another character comes first.
            for (int i = 0; i < Text.Length; Text = Text.Substring(i + 1), i--, i++)
            {
                if (Text[i] != '\n')
                {
                    break;
                }
            }
            // Shrinks every run of three or more newlines down to a single blank line.
            while (Text.Contains("\n\n\n"))
            {
                Text = Text.Replace("\n\n\n", "\n\n");
            }
            if (Text == "")
            {
                Text = "-";
            }

            if (Text.Contains("Remove Ad"))
                Text = Text.Replace("Remove Ad", "");
            Text = Text.Trim();

            return Text;
        }

     

      
        

        



        /// <summary>
        /// Like the other label readers below, this skips the label and the one character after it,
        /// keeps the rest of the line, and returns "-" if the label is absent. If no newline
        /// follows the label, Substring throws to the caller.
        /// </summary>
        private string GetStatus(string Text)
        {
            if (Text.Contains("Status:"))
            {
                Text = Text.Substring(Text.IndexOf("Status:") + 8);
                Text = Text.Substring(0, Text.IndexOf("\n"));
                Text = this.HtmlFilter(Text);
                return Text;
            }
            Text = "-";
            return Text;
        }

        /// <summary>
        /// Besides the network name, this sets NetworkURL from the quoted href value with the site
        /// prefix added, so href='/n/1' becomes that prefix followed by /n/1. It also takes FlagURL
        /// from the src of a .gif image on the same line.
        /// </summary>
        private string GetNetwork(string Text)
        {
            if (Text.Contains("Network:"))
            {
                Text = Text.Substring(Text.IndexOf("Network:") + 9);
                Text = Text.Substring(0, Text.IndexOf("\n"));
                if (Text.Contains("href="))
                {
                    this.NetworkURL = "http://www.tvrage.com" + Text.Substring(Text.IndexOf("href=") + 6, Text.IndexOf("'", Text.IndexOf("href=") + 6) - (Text.IndexOf("href=") + 6));
                    NetworkURL = NetworkURL.Replace("&amp;", "&");
                }
                if (Text.Contains(".gif"))
                {
                    // Takes the text from after "src='" up to and including ".gif".
                    this.FlagURL = Text.Substring(Text.IndexOf("src='") + 5, Text.IndexOf(".gif'") + 4 - (Text.IndexOf("src='") + 5));
                }
                Text = this.HtmlFilter(Text);
                // Tag stripping can leave a space after an opening bracket, and this joins it
                // back.
                Text = Text.Replace("( ", "(");
                return Text;
            }
            Text = "-";
            return Text;
        }

        private string GetCountry(string Text)
        {
            if (Text.Contains("Country Of Origin:"))
            {
                Text = Text.Substring(Text.IndexOf("Country Of Origin:") + 19);
                Text = Text.Substring(0, Text.IndexOf("\n"));
                Text = this.HtmlFilter(Text);
                return Text;
            }
            Text = "-";
            return Text;
        }

        private string GetAirDate(string Text)
        {
            if (Text.Contains("Airs:"))
            {
                Text = Text.Substring(Text.IndexOf("Airs:") + 6);
                Text = Text.Substring(0, Text.IndexOf("\n"));
                Text = this.HtmlFilter(Text);
                return Text;
            }
            Text = "-";
            return Text;
        }

        /// <summary>
        /// Removing the "Special Runtime:" label first makes the search below find the plain
        /// "Runtime:" label. Only the label text goes, so its value stays in the string.
        /// </summary>
        private string GetRunTime(string Text)
        {
            if (Text.Contains("Special Runtime:"))
            {
                Text = Text.Remove(Text.IndexOf("Special Runtime:"), 16);
            }
            if (Text.Contains("Runtime:"))
            {
                Text = Text.Substring(Text.IndexOf("Runtime:") + 9);
                Text = Text.Substring(0, Text.IndexOf("\n"));
                Text = this.HtmlFilter(Text);
                return Text;
            }
            Text = "-";
            return Text;
        }

        private string GetPremiere(string Text)
        {
            if (Text.Contains("Premiere:"))
            {
                Text = Text.Substring(Text.IndexOf("Premiere:") + 10);
                Text = Text.Substring(0, Text.IndexOf("\n"));
                Text = this.HtmlFilter(Text);
                return Text;
            }
            Text = "-";
            return Text;
        }

        private string GetEnded(string Text)
        {
            if (Text.Contains("Ended:"))
            {
                Text = Text.Substring(Text.IndexOf("Ended:") + 7);
                Text = Text.Substring(0, Text.IndexOf("\n"));
                Text = this.HtmlFilter(Text);
                return Text;
            }
            Text = "-";
            return Text;
        }
        private string GetGenres(string Text)
        {
            if (Text.Contains("Genre:"))
            {
                Text = Text.Substring(Text.IndexOf("Genre:") + 6);
                Text = Text.Substring(0, Text.IndexOf("\n"));
                Text = this.HtmlFilter(Text);
                // The site separates genres with " | ", and this returns them separated by commas
                // instead.
                Text = Text.Replace(" | ", ", ");
                return Text;
            }
            Text = "-";
            return Text;
        }

        private string GetThemeURL(string Text)
        {
            if (Text.Contains(".mp3"))
            {
                for (int i = Text.IndexOf(".mp3") + 4; i >= 0; i--)
                {
                    if ((i > 5) && (Text.Substring(i - 4, 4) == "http"))
                    {
                        Text = Text.Substring(i - 4, Text.IndexOf(".mp3") + 4 - (i - 4));
                        break;
                    }
                }
                Text = Text.Replace("%3A", ":");
                Text = Text.Replace("%2F", "/");
                return Text;
            }
            Text = "-";
            return Text;
        }

        /// <summary>
        /// Only runs when a media player is embedded. It takes the text after the first ".mp3",
        /// finds the first "&lt;td&gt;" by checking four characters ahead of each position, and
        /// returns the cell text up to "&lt;/td&gt;" with parenthesised parts and newlines removed.
        /// An empty result becomes "-".
        /// </summary>
        private string GetThemeName(string Text)
        {
            if (Text.Contains("mediaplayer.swf"))
            {
                Text = Text.Substring(Text.IndexOf(".mp3") + 4);
                for (int i = 0; i < Text.Length; i++)
                {
                    if ((Text.Length > 4) && (Text.Substring(i + 4, 4) == "<td>"))
                    {
                        Text = Text.Substring(i + 4, Text.IndexOf("</td>", i + 4) - (i + 4));
                        break;
                    }
                }
                Text = this.TextFilter(Text);
                if (Text == "")
                {
                    Text = "-";
                }
                return Text;
            }
            Text = "-";
            return Text;
        }



        /// <summary>
        /// Downloads and parses the cast page, then walks it. The cast lists are appended to and
        /// not cleared, so each call adds to what earlier calls collected.
        /// </summary>
        public void ParseTVRageCastList(string strURL)
        {
            try
            {
                this.Found = false;
                this.temp = "";
                this.tempURL = "-";

                HttpWebRequest HttpRequest = (HttpWebRequest)HttpWebRequest.Create(strURL);
                HttpRequest.KeepAlive = false;
                WebResponse HttpResponse = HttpRequest.GetResponse();
                Stream HttpStream = HttpResponse.GetResponseStream();
                HtmlDocument MainDocument = HtmlDocument.Create(HttpStream);
                // The whole page is parsed before the stream is closed, so the walk below needs no
                // open connection.
                HttpStream.Close();
                HttpResponse.Close();

                this.ListCastMembers(MainDocument.Nodes);
                this.Worked = true;
            }
            catch (WebException)
            {
                // A failed download retries through recursion and uses up one count. Once the
                // counter reaches zero or no connection is reported, Worked becomes false.
                if (this.ErrorCounter != 0 && Win32.IsConnectedToInternet())
                {
                    this.ErrorCounter--;
                    ParseTVRageCastList(strURL);
                }
                else
                {
                    this.Worked = false;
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

        /// <summary>
        /// Walks the tree depth-first. Found turns on at the first row with id "brow" and stays on
        /// for the rest of the walk. After that, an "a" element stores its text as the pending
        /// name, an href containing "/person/id" supplies the pending URL, and an "i" element
        /// completes the entry. An entry is stored only when both the name and the character are
        /// non-empty after filtering.
        /// </summary>
        private void ListCastMembers(HtmlNodeCollection nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                HtmlElement element = nodes[i] as HtmlElement;
                if (element != null)
                {
                    if ((((element.Name.ToLower() == "tr") && element.Attributes.Contains("id")) && (element.Attributes[element.Attributes.IndexOf("id")].Value == "brow")) && !this.Found)
                    {
                        this.Found = true;


                    }
                    if (this.Found && (element.Name.ToLower() == "a"))
                    {
                        // A new link drops any URL left from the previous link. The href check
                        // below can then set it again from this same element.
                        this.tempURL = "-";
                        if (this.CastMembers.Count == 0)
                        {
                            this.temp = element.Text;
                        }
                        else
                        {
                            this.temp = "\n" + element.Text;
                        }
                    }

                    if (this.Found && element.Attributes.Contains("href"))
                    {
                        // The person URL is held until the matching pair is added, so this list
                        // stays in step with CastMembers.
                        string href = element.Attributes[element.Attributes.IndexOf("href")].Value;
                        if (href.Contains("/person/id"))
                        {
                            try
                            {
                                // Relative person links get the site prefix; absolute links are
                                // kept as they are.
                                if (!href.Contains("http://www.tvrage.com"))
                                {
                                    this.tempURL = "http://www.tvrage.com" + href;
                                }
                                else
                                {
                                    this.tempURL = href;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // TextFilter drops parenthesised parts, so "Name (voice)" is stored as "Name".
                    if (((element.Name.ToLower() == "i") && this.Found) && ((this.TextFilter(this.temp) != "") && (this.TextFilter(element.Text) != "")))
                    {
                        this.CastMembers.Add(this.TextFilter(this.temp));
                        this.Characters.Add(this.TextFilter(element.Text));
                        this.CastMembersURLs.Add(this.tempURL);
                    }
                    // An element's own checks run before its children are visited, which is how a
                    // link is seen before the "i" element that follows it inside it.
                    this.ListCastMembers(element.Nodes);
                }
            }
        }


        /// <summary>
        /// Same flow as ParseTVRageCastList, but fills the crew lists from the full crew page.
        /// </summary>
        public void ParseTVRageCrewList(string strURL)
        {
            try
            {
                this.Found = false;
                this.temp = "";
                this.tempURL = "-";

                HttpWebRequest HttpRequest = (HttpWebRequest)HttpWebRequest.Create(strURL);
                HttpRequest.KeepAlive = false;
                WebResponse HttpResponse = HttpRequest.GetResponse();
                Stream HttpStream = HttpResponse.GetResponseStream();
                HtmlDocument MainDocument = HtmlDocument.Create(HttpStream);
                HttpStream.Close();
                HttpResponse.Close();
                // The crew lists keep growing across calls, just like the cast lists.
                this.ListCrewMembers(MainDocument.Nodes);
                this.Worked = true;
            }
            catch (WebException )
            {
                if (this.ErrorCounter != 0 && Win32.IsConnectedToInternet())
                {
                    this.ErrorCounter--;
                    this.ParseTVRageCrewList(strURL);
                }
                else
                {
                    this.Worked = false;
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

        /// <summary>
        /// Mirrors ListCastMembers, but fills the crew lists and pairs each name with a
        /// position.
        /// </summary>
        private void ListCrewMembers(HtmlNodeCollection nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                HtmlElement element = nodes[i] as HtmlElement;
                if (element != null)
                {
                    if ((((element.Name.ToLower() == "tr") && element.Attributes.Contains("id")) && (element.Attributes[element.Attributes.IndexOf("id")].Value == "brow")) && !this.Found)
                    {
                        this.Found = true;
                    }
                    if (this.Found && (element.Name.ToLower() == "a"))
                    {
                        this.tempURL = "-";
                        if (this.CrewMembers.Count == 0)
                        {
                            this.temp = element.Text;
                        }
                        else
                        {
                            this.temp = "\n" + element.Text;
                        }
                    }
                    if (this.Found && element.Attributes.Contains("href"))
                    {
                        string href = element.Attributes[element.Attributes.IndexOf("href")].Value;
                        if (href.Contains("/person/id"))
                        {
                            try
                            {
                                if (!href.Contains("http://www.tvrage.com"))
                                {
                                    this.tempURL = "http://www.tvrage.com" + href;
                                }
                                else
                                {
                                    this.tempURL = href;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (((element.Name.ToLower() == "i") && this.Found) && ((this.TextFilter(this.temp) != "") && (this.TextFilter(element.Text) != "")))
                    {
                        this.CrewMembers.Add(this.TextFilter(this.temp));
                        this.Position.Add(this.TextFilter(element.Text));
                        this.CrewMembersURLs.Add(this.tempURL);
                    }
                    this.ListCrewMembers(element.Nodes);
                }
            }
        }

        /// <summary>
        /// Downloads the similar-shows page and collects show names. SimilarShows is appended to
        /// and not cleared.
        /// </summary>
        public void ParseTVRageSimilarShows(string strURL)
        {
            try
            {
                this.Found = false;
                this.temp = "";

                HttpWebRequest HttpRequest = (HttpWebRequest)HttpWebRequest.Create(strURL);
                HttpRequest.KeepAlive = false;
                WebResponse HttpResponse = HttpRequest.GetResponse();
                Stream HttpStream = HttpResponse.GetResponseStream();
                HtmlDocument MainDocument = HtmlDocument.Create(HttpStream);
                HttpStream.Close();
                HttpResponse.Close();
                this.ListSimilarShows(MainDocument.Nodes);
                this.Worked = true;
            }
            catch (WebException)
            {
                if (this.ErrorCounter != 0 && Win32.IsConnectedToInternet())
                {
                    this.ErrorCounter--;
                    this.ParseTVRageSimilarShows(strURL);
                }
                else
                {
                    this.Worked = false;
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

        /// <summary>
        /// Found turns on at any table whose HTML contains "Similar Shows". While it is on, each
        /// font element adds the text of its first child. The on check runs before the off check,
        /// so a table that has both width and border attributes ends with Found off, even if it
        /// also mentions "Similar Shows".
        /// </summary>
        private void ListSimilarShows(HtmlNodeCollection nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                HtmlElement element = nodes[i] as HtmlElement;
                if (element != null)
                {
                    if ((element.Name.ToLower() == "table") && element.Html.Contains("Similar Shows"))
                    {
                        this.Found = true;
                    }
                    if (this.Found && (element.Name.ToLower() == "font"))
                    {
                        // If the first child is not an element, the cast throws. The caller's
                        // SystemException handler then ends the walk and keeps the names gathered
                        // so far.
                        this.SimilarShows.Add(((HtmlElement)element.FirstChild).Text);
                    }
                    if (((this.Found && (element.Name.ToLower() == "table")) && (element.Attributes.Contains("width") && element.Attributes.Contains("border"))))
                    {
                        this.Found = false;
                    }
                    this.ListSimilarShows(element.Nodes);
                }
            }
        }


        /// <summary>
        /// Drops every character inside parentheses, counting nesting, then removes newlines. "Name
        /// (as X (Jr.))\n" becomes "Name ". Once a stray ')' drives the count below zero, all the
        /// text after it is kept.
        /// </summary>
        private string TextFilter(string s)
        {
            string Filtered = "";
            int Counter = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(')
                {
                    Counter++;
                }
                else if (s[i] == ')')
                {
                    Counter--;
                }
                else if (Counter <= 0)
                {
                    Filtered = Filtered + s[i];
                }
            }
            s = Filtered;
            s = s.Replace("\n", "");
            return s;
        }

        /// <summary>
        /// Decodes three entities, trims leading spaces and newlines, and turns "&lt;br&gt;" into
        /// newlines. It then drops everything from '&lt;' to '&gt;' and from '[' to ']', and trims
        /// leading spaces again. "  &lt;b&gt;Drama&lt;/b&gt; [edit]" becomes "Drama ".
        /// </summary>
        private string HtmlFilter(string s)
        {
            string Filtered = "";
            bool TagsOpened = false; //check for Tag 

            // Entities are decoded before tags are stripped. "&amp;lt;" therefore becomes "&lt;"
            // and is not decoded further.
            s = s.Replace("&nbsp;", " ");
            s = s.Replace("&quot;", "\"");
            s = s.Replace("&amp;", "&");

            for (int i = 0; i < s.Length; i++)
            {
                // The i-- makes up for the shortened string, so index 0 is checked again until it
                // holds something other than a space or newline.
                if (s[i] == ' ' || s[i] == '\n')
                {
                    s = s.Substring(i + 1);
                    i--;
                }
                else
                    break;
            }
            s = s.Replace("<br>", "\n"); //change the <br> to new Line

            //remove all the Html Tags
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '<' && TagsOpened == false)
                    TagsOpened = true;
                else if (s[i] == '>' && TagsOpened != false)
                {
                    TagsOpened = false;
                }
                else
                {
                    if (TagsOpened == false)
                        Filtered = Filtered + s[i];
                }
            }
            s = Filtered;
            Filtered = "";
            TagsOpened = false;
            //remove [ xx ] charactor

            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '[' && TagsOpened == false)
                    TagsOpened = true;
                else if (s[i] == ']' && TagsOpened != false)
                {
                    TagsOpened = false;
                }
                else
                {
                    if (TagsOpened == false)
                        Filtered = Filtered + s[i];
                }

            }
            s = Filtered;

            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == ' ')
                {
                    s = s.Substring(1);
                    i--;
                }
                else
                    break;
            }
            return s;
        }

        /// <summary>
        /// Joins the items with ", ", so ["Drama","Comedy"] gives "Drama, Comedy". An empty list
        /// gives "-".
        /// </summary>
        private string ListToString(List<string> list)
        {
            string s = "";
            for (int i = 0; i < list.Count; i++)
            {
                if (i != 0)
                {
                    s = s + ", ";
                }
                s = s + list[i];
            }
            if (list.Count == 0)
            {
                s = "-";
            }
            return s;
        }

        /// <summary>
        /// Takes any img whose first attribute is a src on the images host. Each later match
        /// overwrites ImageURL, so the last such image in document order wins.
        /// </summary>
        private void ListImageURL(HtmlNodeCollection nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                HtmlElement element = nodes[i] as HtmlElement;
                if (element != null)
                {
                    if ((((element.Name.ToLower() == "img") && element.Attributes.Contains("src")) && ((element.Attributes[0].Name == "src") && element.Attributes[0].Value.Contains("http://images.tvrage.com"))))
                    {
                        this.ImageURL = element.Attributes[0].Value;
                    }
                    this.ListImageURL(element.Nodes);
                }
            }
        }
    }
}
