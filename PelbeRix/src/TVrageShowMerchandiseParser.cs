/*
 * Reads the soundtrack albums listed on a merchandise page and builds Album objects from them.
 * Parse downloads the page and, only if it mentions "Original SoundTracks", lets ListAllHyperlinks
 * find tables with class "b" and hand each to ListAlbums. ListAlbums opens a new slot in six
 * parallel lists at each matching cell, then fills the current slot from the elements that follow,
 * leaving "Unknown" for anything not found. Parse then builds one Album per slot with the Engine
 * it was given. Parse2 is separate: it fetches a page and returns the text after "Features: " in a
 * matching cell, or "-".
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Threading;

namespace PelbeRix
{
    public class TVrageShowMerchandiseParser
    {
        /// <summary>
        /// Position of the slot being filled. It is -1 until the first album cell is found, and the
        /// field checks below are skipped while it is negative.
        /// </summary>
        int index;
        /// <summary>
        /// Collects the pieces of one description and is emptied once they are stored.
        /// </summary>
        String temp;
        public List<string> Titles, ImageURLs, ReleaseDates, ProductionCompanys, Descriptions, FullInfoURLs;
        /// <summary>
        /// True from the start of a slot until its title has been taken from the first bold element
        /// that has no attributes.
        /// </summary>
        bool title;
        /// <summary>
        /// Keeps "-" unless a features cell matched. It is not reset between Parse2 calls.
        /// </summary>
        private String Features;

        public bool Worked;

        public List<Album> Albums;

        private int ErrorCounter;

        public TVrageShowMerchandiseParser()
        {
            temp = "";
            index = -1;
            Titles = new List<string>();
            ImageURLs = new List<string>();
            ReleaseDates = new List<string>();
            ProductionCompanys = new List<string>();
            Descriptions = new List<string>();
            FullInfoURLs = new List<string>();
            Features = "-";
            Albums = new List<Album>();
            ErrorCounter = 3;
        }

        /// <summary>
        /// A failed download retries through recursion while retries remain, and Worked becomes
        /// false once they run out.
        /// </summary>
        public void Parse(Engine engine,String strURL)
        {
            try
            {

                HttpWebRequest HttpRequest = (HttpWebRequest)HttpWebRequest.Create(strURL);
                HttpRequest.KeepAlive = false;
                WebResponse HttpResponse = HttpRequest.GetResponse();
                Stream HttpStream = HttpResponse.GetResponseStream();
                HtmlDocument MainDocument = HtmlDocument.Create(HttpStream);
                HttpStream.Close();
                HttpResponse.Close();
                // The lists are cleared only after the download succeeds, so a failed attempt
                // leaves the previous results in place. Albums and index are reset with them.
                Albums.Clear();
                index = -1;
                Titles.Clear();
                ImageURLs.Clear();
                ReleaseDates.Clear();
                ProductionCompanys.Clear();
                Descriptions.Clear();
                FullInfoURLs.Clear();

                // A page without this heading produces no albums but still counts as worked.
                if (MainDocument.Html.Contains("Original SoundTracks"))
                {
                    this.ListAllHyperlinks(MainDocument.Nodes);
                }
                // This relies on ListAlbums adding to all six lists together, so the
                // indexes below stay in range.
                for (int i = 0; i < this.Titles.Count; i++)
                {
                    // Each slot becomes one Album. Description comes from its own list, and
                    // FullInfoURLs is not passed on.
                    Albums.Add(new Album(engine, Titles[i], ImageURLs[i], ReleaseDates[i], ProductionCompanys[i], Descriptions[i]));
                }
                this.Worked = true;

            }
            catch (WebException)
            {
                if (this.ErrorCounter != 0 && Win32.IsConnectedToInternet())
                {
                    this.ErrorCounter--;
                    Parse(engine,strURL);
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
        }

        /// <summary>
        /// Searches depth-first for a table with class "b" and walks it with ListAlbums instead of
        /// descending into it. It then stops checking the remaining siblings at that level,
        /// although the parent levels keep going.
        /// </summary>
        private void ListAllHyperlinks(HtmlNodeCollection nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                HtmlElement element = nodes[i] as HtmlElement;
                if (element != null)
                {
                    if (((element.Name.ToLower() == "table") && element.Attributes.Contains("class")) && (element.Attributes[element.Attributes.IndexOf("class")].Value == "b"))
                    {
                        this.ListAlbums(element.Nodes);
                        break;
                    }
                    else
                    {
                        this.ListAllHyperlinks(element.Nodes);
                    }
                }
            }
        }


        private void ListAlbums(HtmlNodeCollection nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                HtmlElement element = nodes[i] as HtmlElement;
                if (element != null)
                {
                    // A cell whose first three attribute values are "b2", "2" and "center", in
                    // that order, starts a new album. It adds a placeholder to every list so the
                    // six lists always stay the same length.
                    if (((element.Name.ToLower() == "td") && (element.Attributes.Count > 2)) && ((element.Attributes[0].Value == "b2") && (element.Attributes[1].Value == "2")) && (element.Attributes[2].Value == "center"))
                    {
                        index++;
                        title = true;
                        Titles.Add("Unknown");
                        ImageURLs.Add("Unknown");
                        ReleaseDates.Add("Unknown");
                        ProductionCompanys.Add("Unknown");
                        Descriptions.Add("Unknown");
                        FullInfoURLs.Add("Unknown");
                    }
                    if (index >= 0 && title && ((element.Name.ToLower() == "b") && (element.Attributes.Count == 0)))
                    {
                        Titles[index] = element.Text;
                        title = false;
                    }
                    // Any image with a non-empty first attribute overwrites the slot's image, so
                    // the last one before the next album cell wins.
                    if (index >= 0 && ((element.Name.ToLower() == "img") && (element.Attributes.Count > 0)) && (element.Attributes[0].Value != ""))
                    {
                        ImageURLs[index] = element.Attributes[0].Value;
                    }
                    if (index >= 0 && (element.Name.ToLower() == "b") && (element.Text == "Released On: "))
                    {
                        // The value is the string form of the node right after the bold label.
                        ReleaseDates[index] = element.Next.ToString();
                    }
                    if (index >= 0 && (element.Name.ToLower() == "b") && (element.Text == "Production Company: "))
                    {
                        ProductionCompanys[index] = element.Next.ToString();
                    }
                    // Walks the siblings after the label until there is no next node or the next
                    // one reads "&bull; ". Text nodes fail the cast, so the catch appends them and
                    // steps two nodes ahead, stopping when the node after the text is not an
                    // element. Br elements that carry text are appended too.
                    if (index >= 0 && (element.Name.ToLower() == "b") && (element.Text == "Description: "))
                    {
                        while (element.Next != null && element.Next.ToString() != "&bull; ")
                        {
                            if (((element.IsElement() && (element.Name == "br"))) && (element.Text.ToLower() != ""))
                            {
                                temp += element.Text;
                            }

                            try
                            {
                                element = (HtmlElement)element.Next;
                            }
                            catch
                            {
                                temp += element.Next.ToString();
                                if (!(element.Next.Next is HtmlElement))
                                {
                                    break;
                                }
                                element = (HtmlElement)element.Next.Next;
                            }
                        }
                        Descriptions[index] = temp;
                        temp = "";
                    }
                    // The first attribute is taken as the relative link to the full details page,
                    // and the site prefix is added to it.
                    if (index >= 0 && ((element.Name.ToLower() == "a") && (element.Text == "View all information")) && (element.Attributes[0].Value != ""))
                    {
                        FullInfoURLs[index] = "http://www.tvrage.com" + element.Attributes[0].Value;
                    }

                    // Recursion uses nodes[i] rather than element, because the description walk
                    // above may have moved element to a later sibling.
                    this.ListAlbums((nodes[i] as HtmlElement).Nodes);
                }
            }
        }

       

        /// <summary>
        /// Has no error handling, so any download or parse failure goes straight to the caller.
        /// </summary>
        public String Parse2(String strURL)
        {

            HttpWebRequest HttpRequest = (HttpWebRequest)HttpWebRequest.Create(strURL);
            HttpRequest.KeepAlive = false;
            WebResponse HttpResponse = HttpRequest.GetResponse();
            Stream HttpStream = HttpResponse.GetResponseStream();
            HtmlDocument MainDocument = HtmlDocument.Create(HttpStream);
            HttpStream.Close();
            HttpResponse.Close();
            ListFeatures(MainDocument.Nodes);
            return Features;
            
        }

        private void ListFeatures(HtmlNodeCollection nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                HtmlElement element = nodes[i] as HtmlElement;
                if (element != null)
                {
                    // Matches a cell whose first two attribute values are "b3" and "top" and that
                    // contains "Features: ". If several cells match, the last one visited wins.
                    if ( element.Name.ToLower() == "td" && element.Attributes.Count > 1 && element.Attributes[0].Value == "b3" && element.Attributes[1].Value == "top" && element.Html.Contains("Features: "))
                    {
                        // Starts 14 characters after the start of the label, which is 4 beyond its
                        // end, and strips tags from what follows.
                        Features = TextFilter(element.Html.Substring(element.Html.IndexOf("Features: ") + 14));
                    }

                    this.ListFeatures(element.Nodes);
                }
            }
        }

        /// <summary>
        /// Turns "&lt;br&gt;" into newlines, then repeatedly removes the first '&lt;' through the
        /// next '&gt;', so "a&lt;b&gt;c&lt;/b&gt;" becomes "ac".
        /// </summary>
        private string TextFilter(string s)
        { //remove html tags
            int startIndex = 0;
            int endIndex = 0;
            if(s.Contains("<br>"))
                s = s.Replace("<br>", "\n");
            while (s.Contains("<")) {
                startIndex = s.IndexOf("<");
                for (int i = startIndex; i < s.Length; i++) {
                    if (s[i] == '>') {
                        endIndex = i;
                        break;
                    }
                }
                s=s.Remove(startIndex,endIndex-startIndex+1);
            }
            return s;
        }
    }


}
