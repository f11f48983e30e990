/*
 * Downloads a show page from sharetv.org and scrapes its details into public fields. Parse resets
 * every field, builds an HtmlDocument from the response stream and passes its nodes to
 * ListAllHyperlinks, which walks the element tree depth-first and fills fields from headings,
 * links, the show image, labelled headlines and the summary block, calling ListGenres to fill
 * Genres. Worked reports how the last Parse ended. GetDescription and HtmlFilter separately turn a
 * raw HTML fragment into plain text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Threading;

namespace PelbeRix
{
    public class ShareTVParser
    {
        public string ShowName;
        public string TVRageURL;
        public string IMDBURL;
        public string ImageURL;
        public string Description;
        public string Status;
        public List<String> Genres;
        public string Network;
        public string Type;

        /// <summary>
        /// Set true after a complete parse and false once retries stop; a thread interrupt or abort
        /// leaves the previous value.
        /// </summary>
        public bool Worked;

        /// <summary>
        /// Retry budget for WebException; each retry takes one and retrying stops at zero.
        /// </summary>
        int ErrorCounter = 3;

        /// <summary>
        /// Should load all the data about a show
        /// </summary>
        /// <param name="strURL">Shows path on sharetv.org</param>
        public void Parse(string strURL)
        {
            // Every field starts as "-" so anything the page lacks shows "-" rather than an
            // earlier show's value.
            ShowName = "-";             //reset all the values
            TVRageURL = "-";
            IMDBURL = "-";
            ImageURL = "-";
            Description = "-";
            Status = "-";
            Network = "-";
            Type = "-";
            Genres = new List<string>();

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strURL);
                // Asks the server to close the connection after this response instead of keeping
                // it for reuse.
                request.KeepAlive = false;
                WebResponse response = request.GetResponse();
                System.IO.Stream stream = response.GetResponseStream();
                HtmlDocument doc = HtmlDocument.Create(stream);
                stream.Close();
                response.Close();

                ListAllHyperlinks(doc.Nodes);

                Worked = true;
            }
            catch (WebException)   //probably because you are offline
            {
                //just try again (3 times)
                if (ErrorCounter != 0 && Win32.IsConnectedToInternet())
                {
                    // Retries recursively on the same URL; the inner call sets Worked itself.
                    ErrorCounter -= 1;
                    Parse(strURL);
                }
                else
                    Worked = false;
            }
            catch (ThreadInterruptedException) { }
            catch (ThreadAbortException) { }
        }

        public void ListAllHyperlinks(HtmlNodeCollection nodes)
        {
            foreach (HtmlNode node in nodes)
            {
                HtmlElement tag = node as HtmlElement;

                if (tag != null)
                {
                    // Each element is tested before its children, and a later match overwrites an
                    // earlier one, so with several h1 elements the last in document order wins.
                    if (tag.Name.ToLower() == "h1")
                        ShowName = StringEdit.ReplaceAmpersandWithAnd(tag.Text);

                    if (tag.Name.ToLower() == "a"
                        && tag.Text.ToLower() == "tvrage")
                        TVRageURL = tag.Attributes[tag.Attributes.IndexOf("href")].Value;

                    if (tag.Name.ToLower() == "a"
                        && tag.Text.ToLower() == "imdb")
                        IMDBURL = tag.Attributes[tag.Attributes.IndexOf("href")].Value;

                    // Accepts only images directly under /images/ whose path contains -show.jpg:
                    // /images/lost-show.jpg passes, /images/thumbs/lost-show.jpg fails because a
                    // slash remains once /images/ is removed.
                    if (tag.Name.ToLower() == "img"
                        && tag.Attributes.Contains("src")
                            && tag.Attributes[tag.Attributes.IndexOf("src")].Value.Contains("-show.jpg")
                             && tag.Attributes[tag.Attributes.IndexOf("src")].Value.Contains("/images/")
                             && !tag.Attributes[tag.Attributes.IndexOf("src")].Value.Replace("/images/", "").Contains("/"))
                        ImageURL = "http://sharetv.org" + tag.Attributes[tag.Attributes.IndexOf("src")].Value;

                    // A headline labels a field whose value sits two sibling nodes further on; a
                    // missing node or failed cast throws, and the empty catch leaves the field at
                    // "-".
                    if (tag.Attributes.Contains("class") && tag.Attributes["class"].Value == "headline")
                    {
                        try
                        {
                            if (tag.Text.Contains("Status:"))
                                Status = ((HtmlElement)tag.Next.Next).Text;

                            if (tag.Text.Contains("Genre:"))
                            {
                                ListGenres(((HtmlElement)tag.Next.Next).Nodes);
                            }

                            // Reads the text of the value element's second child, mapping "N/A" to
                            // "-" and "News/Talk Show" to "Talk Shows".
                            if (tag.Text.Contains("Type:"))
                                Type = ((HtmlElement)((HtmlElement)tag.Next.Next).FirstChild.Next).Text.Trim().Replace("N/A", "-").Replace("News/Talk Show","Talk Shows");

                            // The network comes from the second child's title attribute with the
                            // "View other shows from" phrase removed.
                            if (tag.Text.Contains("Network:"))
                                Network = ((HtmlElement)((HtmlElement)tag.Next.Next).FirstChild.Next).Attributes["title"].Value.Replace("View other shows from", "").Trim();
                        }
                        catch { }
                    }

                    if (tag.Attributes.Contains("class") && tag.Attributes["class"].Value == "summary")
                    {
                        // With no children or a non-element second child, Description stays "-".
                        HtmlElement summary = tag.FirstChild == null ? null : tag.FirstChild.Next as HtmlElement;
                        if (summary != null)
                            Description = summary.Text;
                    }

                    ListAllHyperlinks(tag.Nodes);
                }
            }
        }

        public void ListGenres(HtmlNodeCollection nodes)
        {
            foreach (HtmlNode node in nodes)
            {
                HtmlElement tag = node as HtmlElement;

                if (tag != null)
                {
                    if (tag.Name.ToLower() == "a"
                        && tag.Text != "")
                    {
                        // CapitalizeWord would give "Sci-fi", since only whitespace starts a new
                        // word, so this value is mapped by hand.
                        if (tag.Text == "sci-fi")
                            Genres.Add("Sci-Fi");
                        else
                            Genres.Add(CapitalizeWord(tag.Text));
                    }

                    // Nested anchors are collected too; repeated genre names are added again, not
                    // merged.
                    ListGenres(tag.Nodes);
                }
            }
        }

        public string CapitalizeWord(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            if (value.Length == 0)
            {
                return value;
            }

            // The first character and any character after whitespace become upper case, all others
            // lower: "reality TV" becomes "Reality Tv".
            StringBuilder result = new StringBuilder(value.Length);
            result.Append(Char.ToUpper(value[0]));

            for (int i = 1; i < value.Length; i++)
            {
                char current = value[i];
                if (Char.IsWhiteSpace(value[i - 1]))
                {
                    current = Char.ToUpper(current);
                }
                else
                {
                    current = Char.ToLower(current);
                }

                result.Append(current);
            }
            return result.ToString();
        }

        public string GetDescription(string text)
        {
            // If the marker is absent IndexOf returns -1 and Substring throws.
            text = text.Substring(text.IndexOf("<td id='fav'>"));
            // Starts one character before "span", on the '<' of "<span"; "<td
            // id='fav'><span>Hi</span>" slices to "<span>Hi", filtered to "Hi".
            int start = text.IndexOf("span") - 1;
            text = text.Substring(start, text.IndexOf("</span>") - start);
            text = HtmlFilter(text);

            // Placeholder or empty text becomes "-", the same marker Parse uses for absent fields.
            if (text == "Description coming soon ..." || text == "")
                text = "-";

            text = text.Replace("&amp;", "&");
            text = text.Replace("&quot;", "\"");

            return text;
        }

        private string HtmlFilter(string s)
        {
            string temp = "";
            bool inTag = false;

            // These run before tag stripping, which would otherwise drop "<br>" as a tag.
            s = s.Replace("&nbsp;", " ");   //replace &nbsp with a space
            s = s.Replace("<br>", "\n"); //replace <br> with new lines

            for (int i = 0; i < s.Length; i++)
            {
                // Drops everything from '<' through the next '>'; a '<' with no closing '>'
                // discards the rest of the string.
                if (s[i] == '<' && inTag == false) //open "<"
                    inTag = true;
                else if (s[i] == '>' && inTag != false) //close ">"
                    inTag = false;
                else if (inTag == false)
                    temp += s[i];
            }

            s = temp;

            //Remove leading new lines
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == ' ' || s[i] == '\n')
                    s = s.Substring(i + 1);
                else
                    break;

                // Undoes the increment so index 0 is checked again on the shortened string: "\n
                // hi" loses two characters and stops at 'h'.
                i--;
            }

            //Remove trailing new lines
            for (int i = s.Length - 1; i >= 0; i--)
            {
                // Each cut makes the string end at i, so the next i is again its last character.
                if (s[i] == ' ' || s[i] == '\n')
                    s = s.Substring(0, i);
                else
                    break;
            }

            return s;
        }
    }
}
