/*
 * Downloads an episode page, parses it into an HtmlDocument, and fills public fields with the
 * title, summary, screencap image, video address and lists of directors, writers and guest stars.
 * Parse resets every result to "-" or an empty list and then makes two passes. GetCrewMembers cuts
 * the crew table out of the raw HTML string and hands it to one extractor per crew label.
 * ListAllHyperlinks walks the node tree depth-first and uses the flags guests, description and
 * video to carry state from one element to the elements visited after it. A WebException is
 * retried recursively while ErrorCounter is above zero and Win32 reports a connection; exceptions
 * other than the two thread ones propagate.
 */
using System;
using System.Net;
using System.IO;
using System.Collections.Generic;

namespace PelbeRix
{    
    public class TVrageEpParser
    {
        public string Title;
        public string Description;
        public string ImageURL;
        public string VideoURL;
        public List<Person> Directors;
        public List<Person> GuestStars;
        public List<Person> StoryWriters;
        public List<Person> TeleplayWriters;
        public List<Person> Writers;
        /// <summary>
        /// Set by the "Guest Stars" heading and cleared by the "Episode Summary" and "Main Cast"
        /// headings and by "Episode Notes" or "Main Cast" in bold; while it is set, person links
        /// and "played" labels build GuestStars.
        /// </summary>
        private bool guests;
        private bool description;
        private bool video;
        /// <summary>
        /// The guest being built: each person link replaces it, and a following "played" label adds
        /// it to GuestStars. It starts as a placeholder with "-" values, so a "played" label before
        /// any person link adds that placeholder.
        /// </summary>
        private Person p;
        public bool Worked;
        private Engine engine;
        /// <summary>
        /// Never reset, so the three retries are shared by every Parse call on this instance.
        /// </summary>
        private int ErrorCounter = 3;

        public void Parse(Engine e, string strURL)
        {
            engine = e;
            Title = "-";
            Description = "-";
            ImageURL = "-";
            VideoURL = "-";
            
            Directors = new List<Person>();
            GuestStars = new List<Person>();
            StoryWriters = new List<Person>();
            TeleplayWriters = new List<Person>();
            Writers = new List<Person>();
            // The flags are reset so state left over from an earlier page does not carry into this
            // walk.
            guests = false;
            description = false;
            video = false;
            p = new Person(engine, "-", "-", "-", "-");

            try
            {
                // Get the page source
                HttpWebRequest wrGETURL = (HttpWebRequest)WebRequest.Create(strURL);
                wrGETURL.KeepAlive = false;

                WebResponse wResponse = wrGETURL.GetResponse();
                Stream myResponseStream = wResponse.GetResponseStream();
                HtmlDocument doc = HtmlDocument.Create(myResponseStream);
                myResponseStream.Close();
                wResponse.Close();

                // Filter it
                GetCrewMembers(doc.Html);
                ListAllHyperlinks(doc.Nodes);

                Worked = true;
            }
            catch (WebException)
            {
                if (ErrorCounter != 0 && Win32.IsConnectedToInternet())
                {
                    ErrorCounter--;
                    // The nested call resets and refills every result field and sets Worked
                    // itself; this call simply ends after it returns.
                    Parse(engine, strURL);
                }
                else
                    Worked = false;
            }
            catch (System.Threading.ThreadInterruptedException)
            {
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
        }

        /// <summary>
        /// Gets the title, description, and img
        /// </summary>
        /// <param name="nodes"></param>
        private void ListAllHyperlinks(HtmlNodeCollection nodes)
        {
            foreach (HtmlNode node in nodes)
            {
                HtmlElement element = node as HtmlElement;
                if (element == null)
                    continue;

                // The title is the text of the node that follows the bold label's parent. If that
                // node is not an HtmlElement, the cast throws an exception that Parse does not
                // catch.
                if (element.Name.ToLower() == "b" && element.Text == "Title: " && element.Parent.Next != null)
                    Title = ((HtmlElement)element.Parent.Next).Text;

                // Starts the search for the summary cell and stops guest collection.
                if (element.Name.ToLower() == "h5" && element.Text == "Episode Summary")
                {
                    guests = false;
                    description = true;
                }

                // The first non-empty td after the "Episode Summary" heading ends the search. If
                // that td contains "&raquo;", the summary stays "-".
                if (description && element.Name.ToLower() == "td" && element.Text != "&nbsp;" && element.Text != "")
                {
                    if (!element.Text.Contains("&raquo;"))
                    {
                        // &nbsp; is removed, not turned into a space. The loop is needed because
                        // one Replace on four newlines leaves three: "\n\n\n\n" becomes "\n\n\n"
                        // and then "\n\n". The final Trim also strips '>' at either end.
                        Description = element.Text.Replace("&nbsp;", "");
                        while (Description.Contains("\n\n\n"))
                            Description = Description.Replace("\n\n\n", "\n\n");
                        Description = Description.Trim(' ', '\n', '\t', '>');
                    }
                    description = false;
                }

                // Any later match, including one from the video script below, overwrites ImageURL.
                if (element.Name.ToLower() == "img" && element.Attributes.Contains("src") && element.Attributes["src"].Value.Contains("http://images.tvrage.com/screencaps"))
                    ImageURL = element.Attributes["src"].Value;

                // Arms the video flag, so the next script element found anywhere later in the walk
                // is read for the image and video addresses.
                if (element.Name.ToLower() == "div" && element.Attributes.Contains("id")
                    && element.Attributes[element.Attributes.IndexOf("id")].Value.Contains("fp2"))
                    video = true;

                if (video == true && element.Name.ToLower() == "script")
                {
                    string script = element.Text;
                    try
                    {
                        if (script.Contains(".jpg"))
                        {
                            int start = script.IndexOf("http://videos");
                            int end = script.IndexOf(".jpg")+4;
                            ImageURL = script.Substring(start, end - start);
                            if (ImageURL.Contains(".flv"))
                                ImageURL = ImageURL.Substring(ImageURL.IndexOf("http://", ImageURL.IndexOf(".flv")));
                        }
                    }
                    catch
                    {
                        int start = script.IndexOf("http://images");
                        int end = script.IndexOf(".jpg") + 4;
                        // If that prefix is missing as well, ImageURL keeps its earlier value.
                        if (start >= 0)
                            ImageURL = script.Substring(start, end - start);
                    }

                    try
                    {
                        script = script.Substring(script.IndexOf(".jpg"));
                        int start = script.IndexOf("http://videos");
                        int end = script.IndexOf(".flv") + 4;
                        VideoURL = script.Substring(start, end - start);
                    }
                    catch { }
                    
                    // Clearing the flag means only the first script after the armed div is read.
                    video = false;
                }

                if (element.Name.ToLower() == "h5" && element.Text == "Guest Stars")
                    guests = true;

                if (element.Name.ToLower() == "h5" && element.Text == "Main Cast")
                    guests = false;

                // The name is cleaned by ModifyName and the role stays empty until a "played"
                // label supplies it.
                if (guests && element.Name.ToLower() == "a" && element.Attributes.Contains("href") && element.Attributes["href"].Value.Contains("/person/id"))
                    p = new Person(engine, ModifyName(element.Text), "", element.Attributes["href"].Value, "Cast");

                if (guests && element.Name.ToLower() == "b" && element.Text == "played")
                {
                    // try is needed since the html is wrong
                    try
                    {
                        // The role is the text of the first child of the node after the label's
                        // parent. Any missing node or wrong type is caught, and the guest is then
                        // not added.
                        p.Role = ((HtmlElement)element.Parent.Next.FirstChild).Text;
                        GuestStars.Add(p);
                    }
                    catch { }
                }
                if (element.Name.ToLower() == "b" && (element.Text == "Episode Notes" || element.Text == "Main Cast"))
                    guests = false;

                // Children are visited after the element's own checks, so a flag set by a heading
                // affects its descendants and every later node in the walk.
                ListAllHyperlinks(element.Nodes);
            }
        }

        /// <summary>
        /// Gets the directors, writers, story writers, teleplay writers names and links from a string
        /// </summary>
        /// <param name="text"></param>
        public void GetCrewMembers(string text)
        {
            // get the html code that has the crew members in it ("<table<br>[...]</table>")
            int start = 0, end = 0, length = 0;

            if (text.Contains("<b>Episode Crew</b>"))
            {
                // LastIndexOf runs on the text before the label, so its index also holds in the
                // full text. The end lies past the first "</table>" after it (8 characters). With
                // "<table" at 100 and "</table>" 250 characters further on, end is 358 and length
                // 258. If no "<table" comes before the label, Substring(-1) throws out of Parse.
                start = text.Substring(0, text.IndexOf("<b>Episode Crew</b>")).LastIndexOf("<table");
                end = text.Substring(start).IndexOf("</table>") + 8 + start;
                length = end - start;
                text = text.Substring(start, length);

                // Each extractor searches the same table text independently, so their order does
                // not matter.
                GetDirectors(text);
                GetStoryWriters(text);
                GetTeleplayWriters(text);
                GetWriters(text);
            }
        }

        /// <summary>
        /// Get the directors names and link from a string
        /// </summary>
        /// <param name="text"></param>
        public void GetDirectors(string text)
        {
            // The label must match exactly, including its trailing space. The + 3 skips "<b>", and
            // the section runs to the next "<b>", which starts the next crew label, or to the end
            // of the table.
            int start = 0, end = 0, length = 0;
            string name = "";
            string imdbLink = "";
            
            if (text.Contains("<b>Director: </b>"))
            {
                // get the text to search thought
                start = text.IndexOf("<b>Director: </b>") + 3;
                // If there is no later "<b>", the section runs to the end of the table text.
                if (text.Substring(start).Contains("<b>"))
                    end = text.Substring(start).IndexOf("<b>") + start;
                else
                    end = text.Substring(start).Length + start;
                length = end - start;
                text = text.Substring(start, length);
                
                // extract all to a list
                while (text.Contains("<a "))
                {
                    start = text.IndexOf("<a ");
                    // Each "<a " up to the following "</a>" is one person, so "<a href='x'>Ann
                    // (1950)</a>" gives the name "Ann" and the link "x". Without a closing "</a>",
                    // IndexOf gives -1, so end is start + 3, and the 3-character "<a " yields a
                    // person with an empty name.
                    end = text.Substring(start).IndexOf("</a>") + 4 + start;
                    length = end - start;

                    name = ModifyName(HtmlFilter(text.Substring(start, length)));
                    imdbLink = GetLinkFromTextElement(text.Substring(start, length));
                    Directors.Add(new Person(engine, name, "Director", imdbLink, "Crew"));

                    // Continues after this anchor, so the loop ends once no "<a " is left.
                    text = text.Substring(start + length);
                }
            }
        }

        /// <summary>
        /// Get the story writers names and link from a string
        /// </summary>
        /// <param name="text"></param>
        public void GetStoryWriters(string text)
        {
            // Same extraction as GetDirectors, for the "Story: " label, with the role "Story".
            int start = 0, end = 0, length = 0;
            string name = "";
            string imdbLink = "";

            if (text.Contains("<b>Story: </b>"))
            {
                // get the text to search thought
                start = text.IndexOf("<b>Story: </b>") + 3;
                if (text.Substring(start).Contains("<b>"))
                    end = text.Substring(start).IndexOf("<b>") + start;
                else
                    end = text.Substring(start).Length + start;
                length = end - start;
                text = text.Substring(start, length);

                // extract all to a list
                while (text.Contains("<a "))
                {
                    start = text.IndexOf("<a ");
                    end = text.Substring(start).IndexOf("</a>") + 4 + start;
                    length = end - start;

                    name = ModifyName(HtmlFilter(text.Substring(start, length)));
                    imdbLink = GetLinkFromTextElement(text.Substring(start, length));
                    StoryWriters.Add(new Person(engine, name, "Story", imdbLink, "Crew"));

                    text = text.Substring(start + length);
                }
            }
        }

        /// <summary>
        /// Get the teleplay writers names and link from a string
        /// </summary>
        /// <param name="text"></param>
        public void GetTeleplayWriters(string text)
        {
            // Same extraction as GetDirectors, for the "Teleplay: " label, with the role
            // "Teleplay".
            int start = 0, end = 0, length = 0;
            string name = "";
            string imdbLink = "";

            if (text.Contains("<b>Teleplay: </b>"))
            {
                // get the text to search thought
                start = text.IndexOf("<b>Teleplay: </b>") + 3;
                if (text.Substring(start).Contains("<b>"))
                    end = text.Substring(start).IndexOf("<b>") + start;
                else
                    end = text.Substring(start).Length + start;
                length = end - start;
                text = text.Substring(start, length);

                // extract all to a list
                while (text.Contains("<a "))
                {
                    start = text.IndexOf("<a ");
                    end = text.Substring(start).IndexOf("</a>") + 4 + start;
                    length = end - start;

                    name = ModifyName(HtmlFilter(text.Substring(start, length)));
                    imdbLink = GetLinkFromTextElement(text.Substring(start, length));
                    TeleplayWriters.Add(new Person(engine, name, "Teleplay", imdbLink, "Crew"));

                    text = text.Substring(start + length);
                }
            }
        }

        /// <summary>
        /// Get the writers names and link from a string
        /// </summary>
        /// <param name="text"></param>
        public void GetWriters(string text)
        {
            // Same extraction as GetDirectors, for the "Writer: " label, with the role "Writer".
            int start = 0, end = 0, length = 0;            
            string name = "";
            string imdbLink = "";

            if (text.Contains("<b>Writer: </b>"))
            {
                // get the text to search thought
                start = text.IndexOf("<b>Writer: </b>") + 3;
                if (text.Substring(start).Contains("<b>"))
                    end = text.Substring(start).IndexOf("<b>") + start;
                else
                    end = text.Substring(start).Length + start;
                length = end - start;
                text = text.Substring(start, length);

                // extract all to a list
                while (text.Contains("<a "))
                {
                    start = text.IndexOf("<a ");
                    end = text.Substring(start).IndexOf("</a>") + 4 + start;
                    length = end - start;

                    name = ModifyName(HtmlFilter(text.Substring(start, length)));
                    imdbLink = GetLinkFromTextElement(text.Substring(start, length));
                    Writers.Add(new Person(engine, name, "Writer", imdbLink, "Crew"));

                    text = text.Substring(start + length);
                }
            }
        }

        
        /// <summary>
        /// Extract the link from an a tag
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string GetLinkFromTextElement(string text)
        {
            // Only single-quoted hrefs are recognized; an anchor written as <a href="x"> is
            // returned whole, unchanged.
            int start = 0, end = 0, length = 0;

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
            // Same steps as the guide parser's ModifyName, but an index error, such as a '(' at
            // index 0, is caught, and s is returned as modified up to that point: "Bob as Joe
            // (1950)" gives "BobJoe", while "(1950) Ann" comes back unchanged.
            int start = 0;

            try
            {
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
                    // Keeps only the text before the first comma, so "Doe, Jane" gives "Doe".
                    s = s.Remove(s.IndexOf(','), s.Length - start);
                }
            }
            catch { }
            return s;
        }

        /// <summary>
        /// Filter the html code
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private string HtmlFilter(string s)
        {
            // Entities are handled first so that <br> becomes a newline and is not stripped as a
            // tag. Everything from a '<' to the next '>' is then dropped, so an anchor reduces to
            // its inner text.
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
            // Each removal shifts the string left, so i-- re-examines index 0.
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != ' ' && s[i] != '\n')
                    break;
                s = s.Substring(1);
                i--;
            }

            // A string made only of spaces and newlines is reduced to empty.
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
