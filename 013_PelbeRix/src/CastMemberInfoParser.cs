using System;
using System.IO;
using System.Net;
using System.Threading;

namespace PelbeRix
{
    /// <summary>
    /// Reads a person's details from their tvrage.com profile page. The details stand in table
    /// rows as a label cell followed by a value cell ("Birth Name:", "Date of Birth:", "Country
    /// of Birth:", "Birth Place:"); the country's cell holds the flag image. The picture is the
    /// img of class "person_pic" and the biography is the div of class "bio". A value that is
    /// missing stays "-".
    /// </summary>
    public class CastMemberInfoParser
    {
        public string BirthName;
        public string DateOfBirth;
        public string CountryOfBirth;
        public string BirthPlace;
        public string Biography;
        public string PicURL;
        public string FlagURL;

        public bool Worked;
        private int ErrorCounter = 3;
        private string label;

        public void Parse(string strURL)
        {
            BirthName = "-";
            DateOfBirth = "-";
            CountryOfBirth = "-";
            BirthPlace = "-";
            Biography = "-";
            PicURL = "-";
            FlagURL = "-";
            label = "";
            try
            {
                HttpWebRequest myrequest = (HttpWebRequest)WebRequest.Create(strURL);
                myrequest.KeepAlive = false;
                WebResponse wr = myrequest.GetResponse();
                Stream receiveStream = wr.GetResponseStream();
                HtmlDocument doc = HtmlDocument.Create(receiveStream);
                receiveStream.Close();
                wr.Close();

                ListAllElements(doc.Nodes);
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

        private void ListAllElements(HtmlNodeCollection nodes)
        {
            foreach (HtmlNode node in nodes)
            {
                HtmlElement element = node as HtmlElement;
                if (element == null)
                    continue;

                string name = element.Name.ToLower();
                if (name == "td")
                {
                    // A cell is the value of the label cell just before it.
                    string value = ValueOrDash(element.Text);
                    switch (label)
                    {
                        case "Birth Name:": BirthName = value; break;
                        case "Date of Birth:": DateOfBirth = value; break;
                        case "Country of Birth:": CountryOfBirth = value; break;
                        case "Birth Place:": BirthPlace = value; break;
                    }
                    label = element.Text.Trim();
                }
                else if (name == "img" && element.Attributes["src"] != null)
                {
                    if (element.Attributes["src"].Value.Contains("/flags/"))
                        FlagURL = element.Attributes["src"].Value;
                    else if (element.Attributes["class"] != null && element.Attributes["class"].Value == "person_pic")
                        PicURL = element.Attributes["src"].Value;
                }
                else if (name == "div" && element.Attributes["class"] != null && element.Attributes["class"].Value == "bio")
                    Biography = ValueOrDash(element.Text);

                ListAllElements(element.Nodes);
            }
        }

        private static string ValueOrDash(string text)
        {
            text = text.Trim();
            return text == "" ? "-" : text;
        }
    }
}
