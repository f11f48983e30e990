/*
 * Downloads a page, parses it into an HtmlDocument, and pulls out a rating and the page's
 * canonical address. Parse resets both results to "-", reads the canonical link from the raw HTML,
 * then walks the node tree, where each span whose itemprop is ratingValue overwrites Rating with
 * its text plus "/10", so the last such span wins. On a WebException it retries by calling itself
 * while ErrorCounter is above zero and Win32 reports a connection; other system exceptions are
 * swallowed and leave Worked as it was.
 */
using System;
using System.Net;
using System.IO;

namespace PelbeRix
{
    public class IMDBShowRatingParser
    {
        public string Rating;
        public string EpRURL;

        /// <summary>
        /// Set to true only after a full download and parse, and to false when a WebException
        /// occurs with no retries left or no connection.
        /// </summary>
        public bool Worked;

        /// <summary>
        /// An instance field that is never reset, so an instance gets three retries over its whole
        /// lifetime: once they are spent, every later WebException sets Worked to false at once.
        /// </summary>
        private int ErrorCounter = 3;

        public string Parse(string strURL)
        {
            Rating = "-";
            EpRURL = "-";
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
                EpRURL = GetEpRURL(doc.Html);
                ListAllHyperlinks(doc.Nodes);

                Worked = true;
            }
            catch (WebException)
            {
                if (ErrorCounter != 0 && Win32.IsConnectedToInternet())
                {
                    ErrorCounter--;
                    // The nested call resets Rating and EpRURL and returns its own Rating;
                    // assigning that value here keeps it as this call's result.
                    Rating = Parse(strURL);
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
            catch (SystemException)
            {
            }
            // Stays "-" when the page has no matching span or the download failed.
            return Rating;
        }

        private void ListAllHyperlinks(HtmlNodeCollection nodes)
        {
            foreach (HtmlNode node in nodes)
            {
                HtmlElement element = node as HtmlElement;
                if (element == null)
                    continue;

                // The tag name is lowercased, but the itemprop value must match "ratingValue"
                // exactly.
                if (element.Name.ToLower() == "span" && element.Attributes["itemprop"] != null && element.Attributes["itemprop"].Value == "ratingValue")
                    Rating = element.Text + "/10";
                
                // The walk continues into children even after a match, so nested spans are also
                // checked.
                ListAllHyperlinks(element.Nodes);
            }
        }

        /// <summary>
        /// Cuts the raw HTML from the first rel="canonical" marker, then from the first "http"
        /// after it, and ends before the first "/\" /&gt;", so the trailing slash is dropped. A
        /// page without the marker gives "-".
        /// </summary>
        private string GetEpRURL(string Text)
        {
            string rv = Text;
            if (rv.Contains("rel=\"canonical\""))
            {
                rv = rv.Substring(rv.IndexOf("rel=\"canonical\""));
                rv = rv.Substring(rv.IndexOf("http"));
                rv = rv.Remove(rv.IndexOf("/\" />"));
            }
            else
                rv = "-";

            return rv;
        }

        private string GetRating(string Text)
        {
            // Skips 15 characters from the start of "rating-rating", takes the text up to the next
            // '<' and trims it; an empty result or a missing marker gives "-".
            string rv = Text;

            if (rv.Contains("rating-rating"))
            {
                rv = rv.Substring(rv.IndexOf("rating-rating") + 15);
                rv = rv.Remove(rv.IndexOf("<")).Trim();
                if(rv == "")
                    rv = "-";
            }
            else
                rv = "-";

            return rv;

        }

        /// <summary>
        /// Filter the html code
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private string TextFilter(string s)
        {
            // Turns <br> into newlines, then drops every character from a '<' to the next '>', so
            // tags are removed but other entities stay as they are. It then removes leading spaces
            // and newlines and trims trailing ones.
            string rv = "";
            bool tagOpen = false;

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

            for (int i = s.Length - 1; i > 0; i--)
            {
                if (s[i] != ' ' && s[i] != '\n')
                    break;
                s = s.Substring(0, i);
            }

            return s;
        }

    }        

}
