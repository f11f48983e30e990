using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace PelbeRix
{
    /// <summary>
    /// Reads the episodes' ratings from the episodes page of a show's IMDb page, where each
    /// episode gives its seasonNumber and episodeNumber before its ratingValue.
    /// </summary>
    public class IMDBEpRatingParser
    {
        private Dictionary<string, string> Ratings = new Dictionary<string, string>();

        public bool Worked;
        private int ErrorCounter = 3;
        private int season;
        private int episode;

        /// <param name="strURL">The show's IMDb page, ending in "/"</param>
        public void Parse(string strURL)
        {
            Ratings.Clear();
            try
            {
                HttpWebRequest wrGETURL = (HttpWebRequest)WebRequest.Create(strURL + "episodes");
                wrGETURL.KeepAlive = false;
                WebResponse wResponse = wrGETURL.GetResponse();
                Stream myResponseStream = wResponse.GetResponseStream();
                HtmlDocument doc = HtmlDocument.Create(myResponseStream);
                myResponseStream.Close();
                wResponse.Close();

                ListAllRows(doc.Nodes);
                Worked = true;
            }
            catch (WebException)
            {
                if (ErrorCounter != 0 && Win32.IsConnectedToInternet())
                {
                    ErrorCounter--;
                    Parse(strURL);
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
        }

        private void ListAllRows(HtmlNodeCollection nodes)
        {
            foreach (HtmlNode node in nodes)
            {
                HtmlElement element = node as HtmlElement;
                if (element == null)
                    continue;

                if (element.Name.ToLower() == "span" && element.Attributes["itemprop"] != null)
                {
                    switch (element.Attributes["itemprop"].Value)
                    {
                        case "seasonNumber": int.TryParse(element.Text, out season); break;
                        case "episodeNumber": int.TryParse(element.Text, out episode); break;
                        case "ratingValue": Ratings[season + "." + episode] = element.Text.Trim(); break;
                    }
                }
                ListAllRows(element.Nodes);
            }
        }

        /// <summary>
        /// The rating as the page gives it, or "-" when the episode has none.
        /// </summary>
        public string GetRating(int season, int episode)
        {
            string rating;
            return Ratings.TryGetValue(season + "." + episode, out rating) ? rating : "-";
        }
    }
}
