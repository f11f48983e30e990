using System;
using System.IO;
using System.Net;
using System.Threading;

namespace PelbeRix
{
    /// <summary>
    /// Reads a person's details from their tvrage.com profile page, where each detail is a bold
    /// label followed by ": value" up to the next line break ("<b>Birth Name</b>: ...<br>"), the
    /// country after its flag image. The picture is the image under /people/ and the biography the
    /// div of class "biography". A detail that is missing stays "-".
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

        public void Parse(string strURL)
        {
            BirthName = "-";
            DateOfBirth = "-";
            CountryOfBirth = "-";
            BirthPlace = "-";
            Biography = "-";
            PicURL = "-";
            FlagURL = "-";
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
                if (name == "b")
                {
                    switch (element.Text.Trim())
                    {
                        case "Birth Name": BirthName = GetLabelValue(element); break;
                        case "Date of Birth": DateOfBirth = GetLabelValue(element); break;
                        case "Country of Birth": CountryOfBirth = GetLabelValue(element); break;
                        case "Birth Place": BirthPlace = GetLabelValue(element); break;
                    }
                }
                else if (name == "img" && element.Attributes["src"] != null)
                {
                    if (element.Attributes["src"].Value.Contains("/flags/"))
                        FlagURL = element.Attributes["src"].Value;
                    else if (element.Attributes["src"].Value.Contains("/people/"))
                        PicURL = element.Attributes["src"].Value;
                }
                else if (name == "div" && element.Attributes["class"] != null && element.Attributes["class"].Value == "biography")
                    Biography = ValueOrDash(element.Text);

                ListAllElements(element.Nodes);
            }
        }

        /// <summary>
        /// The text after the label up to the next br, without the leading ": ".
        /// </summary>
        private static string GetLabelValue(HtmlElement label)
        {
            string value = "";
            for (HtmlNode node = label.Next; node != null && !(node is HtmlElement && ((HtmlElement)node).Name.ToLower() == "br"); node = node.Next)
                value += node is HtmlElement ? ((HtmlElement)node).Text : node is HtmlText ? ((HtmlText)node).Text : "";
            return ValueOrDash(value.Trim().TrimStart(':'));
        }

        private static string ValueOrDash(string text)
        {
            text = text.Trim();
            return text == "" ? "-" : text;
        }
    }
}
