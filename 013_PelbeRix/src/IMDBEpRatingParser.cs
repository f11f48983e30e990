using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace PelbeRix
{
    /// <summary>
    /// Reads the episodes' ratings from a show's IMDb page: every table row whose first cell is
    /// "season.episode" (for example "1.10") and whose third cell is the rating.
    /// </summary>
    public class IMDBEpRatingParser
    {
        private Dictionary<string, string> Ratings = new Dictionary<string, string>();

        public bool Worked;
        private int ErrorCounter = 3;

        public void Parse(string strURL)
        {
            Ratings.Clear();
            try
            {
                HttpWebRequest wrGETURL = (HttpWebRequest)WebRequest.Create(strURL);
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

                if (element.Name.ToLower() == "tr")
                {
                    List<string> cells = new List<string>();
                    foreach (HtmlNode cell in element.Nodes)
                        if (cell is HtmlElement && ((HtmlElement)cell).Name.ToLower() == "td")
                            cells.Add(((HtmlElement)cell).Text.Trim());
                    string[] number = cells.Count >= 3 ? cells[0].Split('.') : new string[0];
                    int season, episode;
                    if (number.Length == 2 && int.TryParse(number[0], out season) && int.TryParse(number[1], out episode) && cells[2] != "")
                        Ratings[season + "." + episode] = cells[2];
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
