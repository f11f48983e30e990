using System;
using System.IO;
using System.Xml;

namespace PelbeRix
{
    /// <summary>
    /// A TV network. Its details come from its tvrage.com page (URL) through NetworkParser and are
    /// saved, encrypted, in dataPath/Networks/&lt;name&gt;/Info.tvt. "-" marks an unknown value.
    /// </summary>
    public class Network
    {
        public Engine engine;

        public string Name;
        public string URL;
        public string Website;
        public string Country;
        public string FirstBroadCast;
        public string Company;
        public string Description;
        public string ImageURL;
        public string FlagURL;

        public bool InfoLoaded;

        public Network(Engine e, string name, string url)
        {
            engine = e;
            Name = name;
            URL = url;
            Website = "-";
            Country = "-";
            FirstBroadCast = "-";
            Company = "-";
            Description = "-";
            ImageURL = "-";
            FlagURL = "-";
        }

        public void LoadInfoWeb()
        {
            NetworkParser parser = new NetworkParser();
            parser.Parse(URL);

            Website = parser.Website;
            Country = parser.Country;
            FirstBroadCast = parser.FirstBroadCast;
            Company = parser.Company;
            Description = parser.Description;
            ImageURL = parser.ImageURL;
            FlagURL = parser.FlagURL;

            InfoLoaded = parser.Worked;
        }

        private string GetInfoPath()
        {
            return engine.dataPath + "/Networks/" + StringEdit.CheckForSpecialChars(Name) + "/Info.tvt";
        }

        /// <summary>
        /// Returns false when the network has no saved file or it cannot be read.
        /// </summary>
        public bool LoadInfoXml()
        {
            if (!File.Exists(GetInfoPath()))
                return false;
            string infoString = Encryption.DecryptXML(GetInfoPath());
            if (infoString == "")
                return false;
            XmlTextReader reader = new XmlTextReader(new StringReader(infoString));
            reader.XmlResolver = null;
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(reader);
                reader.Close();
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    switch (node.Name)
                    {
                        case "URL": URL = node.InnerText; break;
                        case "Website": Website = node.InnerText; break;
                        case "Country": Country = node.InnerText; break;
                        case "FirstBroadCast": FirstBroadCast = node.InnerText; break;
                        case "Company": Company = node.InnerText; break;
                        case "Description": Description = node.InnerText; break;
                        case "ImageURL": ImageURL = node.InnerText; break;
                        case "FlagURL": FlagURL = node.InnerText; break;
                    }
                }
            }
            catch (XmlException)
            {
                return false;
            }
            InfoLoaded = true;
            return true;
        }

        public void SaveInfo()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.AppendChild(xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", ""));
            XmlElement root = xmlDoc.CreateElement("Network");
            xmlDoc.AppendChild(root);
            string[,] fields = { { "URL", URL }, { "Website", Website }, { "Country", Country }, { "FirstBroadCast", FirstBroadCast },
                { "Company", Company }, { "Description", Description }, { "ImageURL", ImageURL }, { "FlagURL", FlagURL } };
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                XmlElement element = xmlDoc.CreateElement(fields[i, 0]);
                element.AppendChild(xmlDoc.CreateTextNode(fields[i, 1]));
                root.AppendChild(element);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(GetInfoPath()));
            Encryption.EncryptXML(GetInfoPath(), xmlDoc);
        }

        /// <summary>
        /// The logo is not saved locally, so this is its web address, or "-".
        /// </summary>
        public string GetImagePathOrURL()
        {
            return ImageURL;
        }

        /// <summary>
        /// Like Show's: the local dataPath\Flags\&lt;name&gt;.png named after FlagURL's file, or "-".
        /// </summary>
        public string GetFlagImagePathOrURL()
        {
            if (FlagURL != "-")
            {
                string s = "Flags\\" + FlagURL.Substring(FlagURL.LastIndexOf("/") + 1);
                s = s.Substring(0, s.IndexOf('.')) + ".png";
                if (File.Exists(engine.dataPath + "\\" + s))
                    return engine.dataPath + "\\" + s;
            }
            return "-";
        }
    }
}
