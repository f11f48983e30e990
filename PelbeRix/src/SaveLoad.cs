/*
 * Saves and loads the application's data as XML: the show catalogue, new-show names, ignored
 * shows, IncNames, downloaded episodes and postponed episodes. Most of these are written through
 * Encryption.EncryptXML to .tvt files under a data path and read back with Encryption.DecryptXML.
 * Each Save method writes child elements in a fixed order, and most Load methods read them back by
 * index, so the two sides must stay in step. The loaders return empty collections when a file is
 * missing or decrypts to empty text, and they stop at the first exception, keeping whatever was
 * parsed. A separate update path reads a remote reference file, merges the listed update files and
 * writes one plain XML manifest.
 */
using System;
using System.IO;
using System.Xml;
using System.Web;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using JALNERO;
using Ionic.Zip;

namespace PelbeRix
{
    /// <summary>
    /// Stateless holder of static methods; calls share nothing except the files on disk under the
    /// given data path and the remote update reference.
    /// </summary>
    public class SaveLoad
    {
        /// <summary>
        /// Writes one Show element per dictionary entry, in key order, under an AllShows root and
        /// encrypts the result to GeneralInfo.tvt. The ten children are written in a fixed order
        /// that LoadShowsShareTVInfo reads back by index (Name 0, Status 1, ShareTVURL 2 …
        /// Classification 9), so new fields must go at the end. The dictionary key itself is not
        /// written; the loader rebuilds keys from Name.
        /// </summary>
        public static void SaveShowsShareTVInfo(SortedDictionary<string, Show> list, string dataPath)
        {
            //Create blank xml document
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode docNode = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            // The declaration is appended before the root element so that it stays the document's
            // first node.
            xmlDoc.AppendChild(docNode);

            // Any exception while building or encrypting is caught and discarded, so the caller
            // gets no signal that the save failed.
            try
            {
                //Create root node
                XmlElement rootNode = xmlDoc.CreateElement("AllShows");
                xmlDoc.AppendChild(rootNode);

                //Create genral info nodes for each show
                foreach (KeyValuePair<string, Show> show in list)
                {
                    //AddShow Node
                    XmlElement showNode = xmlDoc.CreateElement("Show");
                    rootNode.AppendChild(showNode);

                    //AddShow Name Node
                    XmlElement nameNode = xmlDoc.CreateElement("Name");
                    // CreateTextNode stores the value as text, so characters such as & or < in
                    // names and URLs are escaped on output rather than read as markup.
                    XmlText nameText = xmlDoc.CreateTextNode(show.Value.Name);
                    nameNode.AppendChild(nameText);
                    showNode.AppendChild(nameNode);

                    //AddShow Status Node
                    nameNode = xmlDoc.CreateElement("Status");
                    nameText = xmlDoc.CreateTextNode(show.Value.Status);
                    nameNode.AppendChild(nameText);
                    showNode.AppendChild(nameNode);

                    //AddShow ShareTV Link Node
                    nameNode = xmlDoc.CreateElement("ShareTVURL");
                    nameText = xmlDoc.CreateTextNode(show.Value.ShareTVURL);
                    nameNode.AppendChild(nameText);
                    showNode.AppendChild(nameNode);

                    //AddShow TVRage Link Node
                    nameNode = xmlDoc.CreateElement("TVRageURL");
                    nameText = xmlDoc.CreateTextNode(show.Value.TVRageURL);
                    nameNode.AppendChild(nameText);
                    showNode.AppendChild(nameNode);

                    //AddShow IMDB Link Node
                    nameNode = xmlDoc.CreateElement("IMDBURL");
                    nameText = xmlDoc.CreateTextNode(show.Value.IMDBURL);
                    nameNode.AppendChild(nameText);
                    showNode.AppendChild(nameNode);

                    //AddShow Image URL Node
                    nameNode = xmlDoc.CreateElement("ImageURL");
                    nameText = xmlDoc.CreateTextNode(show.Value.PicURL);
                    nameNode.AppendChild(nameText);
                    showNode.AppendChild(nameNode);

                    //AddShow Description Node
                    nameNode = xmlDoc.CreateElement("Description");
                    nameText = xmlDoc.CreateTextNode(show.Value.Description);
                    nameNode.AppendChild(nameText);
                    showNode.AppendChild(nameNode);

                    //AddShow Genres String Node
                    nameNode = xmlDoc.CreateElement("GenresString");
                    nameText = xmlDoc.CreateTextNode(show.Value.GenresString);
                    nameNode.AppendChild(nameText);
                    showNode.AppendChild(nameNode);

                    //AddShow Network Node
                    nameNode = xmlDoc.CreateElement("Network");
                    // Only the network's name is kept; on load it is wrapped in a new Network with
                    // an empty second argument.
                    nameText = xmlDoc.CreateTextNode(show.Value.Network.Name);
                    nameNode.AppendChild(nameText);
                    showNode.AppendChild(nameNode);

                    //AddShow Classification Node
                    nameNode = xmlDoc.CreateElement("Classification");
                    // Classification is the last child, and the loader reads it only when a tenth
                    // child exists.
                    nameText = xmlDoc.CreateTextNode(show.Value.Classification);
                    nameNode.AppendChild(nameText);
                    showNode.AppendChild(nameNode);
                }

                // The file name must match the one LoadShowsShareTVInfo decrypts; '/' is appended
                // to dataPath directly.
                Encryption.EncryptXML(dataPath + "/GeneralInfo.tvt", xmlDoc);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the name-keyed show dictionary from GeneralInfo.tvt. It skips entries whose
        /// name or link is empty or '-', and entries whose link or name was already taken, so the
        /// first occurrence wins. When names or genre lists need cleaning, it rewrites the file
        /// once after the loop.
        /// </summary>
        public static SortedDictionary<string, Show> LoadShowsShareTVInfo(Engine engine)
        {
            SortedDictionary<string, Show> list = new SortedDictionary<string, Show>();
            // Share links seen so far; a second show with the same link is skipped even when its
            // name differs.
            List<string> addedLinks = new List<string>();
            // '-' means no value; a node whose name or link reads back as '-' is treated as
            // unusable and skipped.
            string name = "-";
            string status = "-";
            string shareLink = "-";
            string tvRageLink = "-";
            string imdbLink = "-";
            string picture = "-";
            string summary = "-";
            string genres = "-";
            string network = "-";
            string classification = "-";

            //Create file if need be
            if (!File.Exists(engine.dataPath + "/GeneralInfo.tvt"))
            {
                // When the data file is absent, a copy in the Temp folder is used as a seed and
                // becomes the live file for later loads and saves; without either file the result
                // is an empty dictionary.
                if (File.Exists(engine.dataPath + "/Temp/GeneralInfo.tvt"))
                {
                    File.Copy(engine.dataPath + "/Temp/GeneralInfo.tvt", engine.dataPath + "/GeneralInfo.tvt");
                }
                else
                {
                    return list;
                }
            }

            //Load xml
            string xmlText = Encryption.DecryptXML(engine.dataPath + "/GeneralInfo.tvt");

            // Empty decrypted text is treated as no saved shows and returns before the XML parser
            // would fail on it.
            if (xmlText == "")
            {
                return list;
            }

            // The decrypted text is parsed from memory, so the plaintext is never written to a
            // file.
            XmlReader reader = new XmlTextReader(new StringReader(xmlText));
            XmlDocument xDoc = new XmlDocument();

            // Any exception ends parsing, for example a Show element with fewer than nine
            // children; shows added before that point are still returned.
            try
            {
                xDoc.Load(reader);
                reader.Close();

                // Set when the loaded data differs from the file on disk, so that the cleaned
                // dictionary is written back and later loads find nothing to change.
                bool hasBeenSaved = false;
                for (int i = 0; i < xDoc.DocumentElement.ChildNodes.Count; i++)
                {
                    name = xDoc.DocumentElement.ChildNodes[i].ChildNodes[0].InnerText;
                    // Names containing an ampersand are normalized through
                    // StringEdit.ReplaceAmpersandWithAnd; comparing before and after detects a
                    // change, so the file is rewritten only when needed.
                    if (name != StringEdit.ReplaceAmpersandWithAnd(name))
                    {
                        name = StringEdit.ReplaceAmpersandWithAnd(name);
                        hasBeenSaved = true;
                    }
                    // The indexes follow the write order of SaveShowsShareTVInfo: 0 Name, 1
                    // Status, 2 ShareTVURL.
                    shareLink = xDoc.DocumentElement.ChildNodes[i].ChildNodes[2].InnerText;

                    // Example: two entries share link L, with names A and then B. A is added and L
                    // is recorded; B is skipped through addedLinks. The name check also keeps
                    // list.Add from throwing on a duplicate key.
                    if (name == "" || shareLink == "" || name == "-" || shareLink == "-" || addedLinks.Contains(shareLink) || list.ContainsKey(name))
                    {
                        continue;
                    }
                    // The link is recorded before the remaining children are read; if reading them
                    // throws, the exception ends the whole loop anyway.
                    addedLinks.Add(shareLink);

                    // Children 3 to 8 are TVRageURL, IMDBURL, ImageURL, Description, GenresString
                    // and Network, matching the save order.
                    status = xDoc.DocumentElement.ChildNodes[i].ChildNodes[1].InnerText;
                    tvRageLink = xDoc.DocumentElement.ChildNodes[i].ChildNodes[3].InnerText;
                    imdbLink = xDoc.DocumentElement.ChildNodes[i].ChildNodes[4].InnerText;
                    picture = xDoc.DocumentElement.ChildNodes[i].ChildNodes[5].InnerText;
                    summary = xDoc.DocumentElement.ChildNodes[i].ChildNodes[6].InnerText;
                    genres = xDoc.DocumentElement.ChildNodes[i].ChildNodes[7].InnerText;
                    network = xDoc.DocumentElement.ChildNodes[i].ChildNodes[8].InnerText;
                    // Classification is read only when a tenth child exists.
                    if (xDoc.DocumentElement.ChildNodes[i].ChildNodes.Count > 9)
                    {
                       classification = xDoc.DocumentElement.ChildNodes[i].ChildNodes[9].InnerText;
                    }

                    // The Show is created with its name and share link, and the remaining fields
                    // are set on the stored instance through the dictionary.
                    list.Add(name, new Show(engine, name, shareLink));
                    list[name].Status = status;
                    list[name].TVRageURL = tvRageLink;
                    list[name].IMDBURL = imdbLink;
                    list[name].PicURL = picture;
                    list[name].Description = summary;
                    list[name].GenresString = genres;
                    // The genre list is derived from the saved genre string. If it contains an
                    // empty genre, those entries are removed through Show.EmptyGenre, the string
                    // is rebuilt from the remaining list, and the file is marked for rewrite.
                    list[name].Genres = list[name].GetGenresList(genres);
                    if (list[name].Genres.Contains(""))
                    {
                        list[name].Genres.RemoveAll(Show.EmptyGenre);
                        list[name].GenresString = list[name].GetGenresString(list[name].Genres);
                        hasBeenSaved = true;
                    }                    
                    list[name].Network = new Network(engine, network, "");
                    list[name].Classification = classification;
                }

                // The rewrite runs after the loop, so the whole cleaned dictionary is saved in one
                // call; skipped duplicates are not in the dictionary and so drop out of the file
                // as well.
                if (hasBeenSaved)
                {
                    SaveShowsShareTVInfo(list, engine.dataPath);
                }

            }
            catch
            {
            }

            GC.Collect();
            return list;
        }

        /// <summary>
        /// Writes each NewShow as an element named Show1, Show2, … with Name and DateAdded children
        /// into HomePage/NewShows.tvt. The loader ignores the numbered element names and reads by
        /// child position. ToShortDateString keeps only the date, formatted for the current
        /// culture.
        /// </summary>
        public static void SaveNewShowsNames(List<NewShow> list, string dataPath)
        {
            //Create blank xml document
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode docNode = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc.AppendChild(docNode);

            try
            {
                //Create root node
                XmlElement rootNode = xmlDoc.CreateElement("AllShows");
                xmlDoc.AppendChild(rootNode);

                //Create genral info nodes for each show
                for (int i = 0; i < list.Count; i++)
                {
                    // Numbering starts at 1, so list index 0 becomes Show1.
                    XmlElement showNode = xmlDoc.CreateElement("Show" + (i + 1));
                    rootNode.AppendChild(showNode);

                    //Name Node
                    XmlElement nameNode = xmlDoc.CreateElement("Name");
                    XmlText nameText = xmlDoc.CreateTextNode(list[i].Name);
                    nameNode.AppendChild(nameText);
                    showNode.AppendChild(nameNode);

                    //Date Node
                    nameNode = xmlDoc.CreateElement("DateAdded");
                    nameText = xmlDoc.CreateTextNode(list[i].DateAdded.ToShortDateString());
                    nameNode.AppendChild(nameText);
                    showNode.AppendChild(nameNode);
                }

                // This is the same HomePage path that LoadNewShowsNames reads.
                Encryption.EncryptXML(dataPath + "/HomePage/NewShows.tvt", xmlDoc);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns an empty list when the file is missing or decrypts to empty text; a parse
        /// failure keeps the entries read so far.
        /// </summary>
        public static List<NewShow> LoadNewShowsNames(string dataPath)
        {
            List<NewShow> list = new List<NewShow>();

            if (File.Exists(dataPath + "/HomePage/NewShows.tvt"))
            {
                try
                {
                    //Load xml
                    string doced = Encryption.DecryptXML(dataPath + "/HomePage/NewShows.tvt");
                    if (doced == "")
                    {
                        return list;
                    }
                    XmlReader reader = new XmlTextReader(new StringReader(doced));
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.Load(reader);
                    reader.Close();

                    for (int i = 0; i < xDoc.DocumentElement.ChildNodes.Count; i++)
                    {
                        // Child 0 is the name, normalized for ampersands as in
                        // LoadShowsShareTVInfo. Child 1 is parsed with Convert.ToDateTime under
                        // the current culture, matching the short date text written on save. A
                        // date that fails to parse ends the loop.
                        list.Add(new NewShow(StringEdit.ReplaceAmpersandWithAnd(xDoc.DocumentElement.ChildNodes[i].ChildNodes[0].InnerText),
                                  Convert.ToDateTime(xDoc.DocumentElement.ChildNodes[i].ChildNodes[1].InnerText)));
                    }
                }
                catch
                {
                }
            }

            GC.Collect();
            return list;
        }

        /// <summary>
        /// The dictionary maps link to name; each Show element stores Name from the value and Link
        /// from the key. The General folder is created first so that the encrypted write has a
        /// target directory.
        /// </summary>
        public static void SaveIgnoredShows(SortedDictionary<string, string> list, string dataPath)
        {
            if (!Directory.Exists(dataPath + "/General"))
            {
                Directory.CreateDirectory(dataPath + "/General");
            }

            //Create blank xml document
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode docNode = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc.AppendChild(docNode);

            try
            {
                //Create root node
                XmlElement rootNode = xmlDoc.CreateElement("AllShows");
                xmlDoc.AppendChild(rootNode);

                //Create genral info nodes for each show
                foreach (KeyValuePair<string, string> kvPair in list)
                {
                    XmlElement showNode = xmlDoc.CreateElement("Show");
                    rootNode.AppendChild(showNode);

                    //Name Node
                    XmlElement nameNode = xmlDoc.CreateElement("Name");
                    XmlText nameText = xmlDoc.CreateTextNode(kvPair.Value);
                    nameNode.AppendChild(nameText);
                    showNode.AppendChild(nameNode);

                    //Link Node
                    nameNode = xmlDoc.CreateElement("Link");
                    // Link is the second child; LoadIgnoredShows reads child 1 back as the key.
                    nameText = xmlDoc.CreateTextNode(kvPair.Key);
                    nameNode.AppendChild(nameText);
                    showNode.AppendChild(nameNode);
                }

                Encryption.EncryptXML(dataPath + "/General/IgnoredShows.tvt", xmlDoc);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the link-to-name dictionary from IgnoredShows.tvt and returns it empty when the
        /// file is missing or decrypts to empty text.
        /// </summary>
        public static SortedDictionary<string, string> LoadIgnoredShows(string dataPath)
        {
            SortedDictionary<string, string> list = new SortedDictionary<string, string>();

            if (File.Exists(dataPath + "/General/IgnoredShows.tvt"))
            {
                try
                {
                    //Load xml
                    string doced = Encryption.DecryptXML(dataPath + "/General/IgnoredShows.tvt");
                    if (doced == "")
                    {
                        return list;
                    }
                    XmlReader reader = new XmlTextReader(new StringReader(doced));
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.Load(reader);
                    reader.Close();

                    for (int i = 0; i < xDoc.DocumentElement.ChildNodes.Count; i++)
                    {
                        // The key is child 1 (Link) and the value is child 0 (Name), reversing the
                        // save order. Two elements with the same link make Add throw, which ends
                        // loading at that point and keeps the earlier pairs.
                        list.Add(xDoc.DocumentElement.ChildNodes[i].ChildNodes[1].InnerText, 
                            xDoc.DocumentElement.ChildNodes[i].ChildNodes[0].InnerText);
                    }
                }
                catch
                {
                }
            }

            GC.Collect();
            return list;
        }

        /// <summary>
        /// Each string becomes the text of an element Show1…ShowN placed directly under AllShows,
        /// with no nested children.
        /// </summary>
        public static void SaveIncNames(List<string> list, string dataPath)
        {
            //Create blank xml document
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode docNode = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc.AppendChild(docNode);

            try
            {
                //Create root node
                XmlElement rootNode = xmlDoc.CreateElement("AllShows");
                xmlDoc.AppendChild(rootNode);

                //Create genral info nodes for each show
                for (int i = 0; i < list.Count; i++)
                {
                    XmlElement showNode = xmlDoc.CreateElement("Show" + (i + 1));
                    XmlText nameText = xmlDoc.CreateTextNode(list[i]);
                    showNode.AppendChild(nameText);
                    rootNode.AppendChild(showNode);
                }

                //Save Document
                Encryption.EncryptXML(dataPath + "/IncNames.tvt", xmlDoc);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Seeds the file from Temp in the same way as LoadShowsShareTVInfo, then reads the inner
        /// text of every root child, so element names are ignored and list order is kept.
        /// </summary>
        public static List<string> LoadIncNames(string dataPath)
        {
            List<string> list = new List<string>();

            //Create file if need be
            if (!File.Exists(dataPath + "/IncNames.tvt"))
            {
                if (File.Exists(dataPath + "/Temp/IncNames.tvt"))
                {
                    File.Copy(dataPath + "/Temp/IncNames.tvt", dataPath + "/IncNames.tvt");
                }
                else
                {
                    return list;
                }
            }

            //Load xml
            string doced = Encryption.DecryptXML(dataPath + "/IncNames.tvt");
            if (doced == "")
            {
                return list;
            }
            XmlReader reader = new XmlTextReader(new StringReader(doced));
            XmlDocument xDoc = new XmlDocument();
            try
            {
                xDoc.Load(reader);
                reader.Close();

                for (int i = 0; i < xDoc.DocumentElement.ChildNodes.Count; i++)
                {
                    // An element with no text gives an empty InnerText, so empty entries come back
                    // as empty strings.
                    list.Add(xDoc.DocumentElement.ChildNodes[i].InnerText);
                }
            }
            catch
            {
            }

            GC.Collect();
            return list;
        }

        /// <summary>
        /// Streams the remote update reference and returns true as soon as a URL element closes
        /// while the last Version seen is greater than currVersion. It returns false when no entry
        /// qualifies, or when reading or number parsing fails.
        /// </summary>
        public static bool CheckForSoftwareUpdates(string currVersion)
        {
            string path = "http://updates.example/TVTrigger/UpdaterFiles/UpdateRef.xml";
            string version = "";
            string name = "";
            // Given a URL string, XmlTextReader fetches the document over the network; DTDs are
            // ignored rather than processed.
            XmlTextReader textReader = new XmlTextReader(path);
            textReader.DtdProcessing = DtdProcessing.Ignore;

            try
            {
                while (textReader.Read())
                {
                    XmlNodeType nType = textReader.NodeType;

                    switch (nType)
                    {
                        case XmlNodeType.Element:
                            // name holds the most recently opened element; text and end events are
                            // interpreted against it, not against a full element path.
                            name = textReader.Name;
                            break;
                        case XmlNodeType.Text:
                            switch (name)
                            {
                                case "Version":
                                    // Version is kept until the next Version text, so each URL is
                                    // compared against the Version that precedes it in document
                                    // order.
                                    version = textReader.Value;
                                    break;
                                case "URL":
                                    string u = textReader.Value;
                                    break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            if (name == "URL" && Convert.ToDouble(version) > Convert.ToDouble(currVersion))
                            {
                                // The reader is closed before the early return, which skips the
                                // Close after the loop.
                                textReader.Close();
                                return true;
                            }
                            break;
                    }
                }
                textReader.Close();
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Performs the same scan as CheckForSoftwareUpdates, but instead of stopping it collects
        /// every URL whose preceding Version exceeds engine.settings.currVersion. It then merges
        /// those update files into TVTUpdate.xml in the data folder.
        /// </summary>
        public static void SaveSoftwareUpdatesXML(Engine engine)
        {
            string path = "http://updates.example/TVTrigger/UpdaterFiles/UpdateRef.xml";
            string version = "";
            string url = "";
            string name = "";
            
            List<string> validURLs = new List<string>();
            XmlTextReader textReader = new XmlTextReader(path);
            textReader.DtdProcessing = DtdProcessing.Ignore;
            try
            {
                while (textReader.Read())
                {
                    XmlNodeType nType = textReader.NodeType;

                    switch (nType)
                    {
                        case XmlNodeType.Element:
                            name = textReader.Name;
                            break;
                        case XmlNodeType.Text:
                            switch (name)
                            {
                                case "Version":
                                    version = textReader.Value;
                                    break;
                                case "URL":
                                    // Unlike the check, the URL text is kept so that it can be
                                    // added when an end tag is reached.
                                    url = textReader.Value;
                                    break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            // Runs on every end tag while name is still 'URL', using the url and
                            // version captured so far.
                            if (name == "URL" && Convert.ToDouble(version) > Convert.ToDouble(engine.settings.currVersion))
                            {
                                validURLs.Add(url);
                            }
                            break;
                    }
                }
                textReader.Close();
            }
            catch
            {
            }

            // Runs even after a read failure or with no qualifying URLs. version is the last
            // Version text read and goes into the merged manifest; with an empty list, the saved
            // manifest has empty Insertions and Deletions sections.
            MergeNSaveUpdateXMLS(version, validURLs, engine.dataPath + "/TVTUpdate.xml");
        }

        /// <summary>
        /// Reads each update file in list order and folds its File entries into one insertion list
        /// and one deletion list, then writes them with SaveUpdaterXML. A later file replaces an
        /// earlier insertion with the same source and destination paths; each deletion path is
        /// collected once.
        /// </summary>
        public static void MergeNSaveUpdateXMLS(string version, List<string> paths, string savePath)
        {
            string name = "";
            // Hold the latest Size, SourcePath and DestinationPath text; they are not cleared
            // between File entries or between files.
            double size = -1;
            string dstPath = "";
            string srcPath = "";
            string path;
            bool DeleteBlock;

            List<UpdaterInsertion> insertions = new List<UpdaterInsertion>();
            List<string> deletions = new List<string>();

            try
            {
                for (int l = 0; l < paths.Count; l++)
                {
                    path = paths[l];
                    // Reset for each file, so a Deletions element in one update file does not
                    // affect the next file.
                    DeleteBlock = false;

                    //Merge Updates
                    XmlTextReader textReader = new XmlTextReader(path);
                    textReader.DtdProcessing = DtdProcessing.Ignore;

                    while (textReader.Read())
                    {
                        switch (textReader.NodeType)
                        {
                            case XmlNodeType.Element:
                                name = textReader.Name;
                                // Once Deletions opens, DeleteBlock stays true until this file
                                // ends, because no end tag clears it. Each update document must
                                // therefore list its inserted files before its Deletions.
                                if (textReader.Name == "Deletions")
                                {
                                    DeleteBlock = true;
                                }
                                break;
                            case XmlNodeType.Text:
                                // Inside the deletion block only Path text is used, and Size or
                                // path text there is ignored. Path text outside the block is also
                                // collected as a deletion.
                                if (!DeleteBlock || name == "Path")
                                {
                                    switch (name)
                                    {
                                        case "Size":
                                            // Size is parsed as a double under the current
                                            // culture; bad text throws and abandons the whole
                                            // merge, so no manifest is saved.
                                            size = Convert.ToDouble(textReader.Value);
                                            break;
                                        case "SourcePath":
                                            srcPath = textReader.Value;
                                            break;
                                        case "DestinationPath":
                                            dstPath = textReader.Value;
                                            break;
                                        case "Path":
                                            // Paths are matched as exact strings, so 'a/b.dll' and
                                            // 'a\b.dll' count as two separate deletions.
                                            if (!deletions.Contains(textReader.Value))
                                            {
                                                deletions.Add(textReader.Value);
                                            }
                                            break;
                                    }
                                }
                                break;
                            case XmlNodeType.EndElement:
                                // A closing File tag outside the deletion block turns the captured
                                // values into an insertion.
                                if (textReader.Name == "File" && !DeleteBlock)
                                {
                                    UpdaterInsertion inst = new UpdaterInsertion(size, srcPath, dstPath);
                                    // Example: file 1 lists source X, destination Y, size 10; file
                                    // 2 lists X and Y with size 12. The second entry replaces the
                                    // first at its original index, leaving one X/Y entry of size
                                    // 12.
                                    int index = IndexOfInsertion(insertions, inst);
                                    if (index == -1)
                                    {
                                        insertions.Add(inst);
                                    }
                                    else
                                    {
                                        insertions[index] = inst;
                                    }
                                }
                                break;
                        }
                    }
                    textReader.Close();
                }

                //Save Updates
                SaveUpdaterXML(version, insertions, deletions, savePath);
            }
            catch
            {
            }            
        }

        /// <summary>
        /// Linear search that matches on source and destination path and ignores size; returns -1
        /// when nothing matches. Calling it once per File makes a merge quadratic in the number of
        /// entries.
        /// </summary>
        private static int IndexOfInsertion(List<UpdaterInsertion> insertions, UpdaterInsertion insertion)
        {
            for (int i = 0; i < insertions.Count; i++)
            {
                if (insertions[i].srcPath == insertion.srcPath && insertions[i].dstPath == insertion.dstPath)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Writes the Update manifest: Version, then Insertions with File (Size, SourcePath,
        /// DestinationPath), then Deletions with File (Path). This is the element vocabulary
        /// MergeNSaveUpdateXMLS reads, with Deletions after Insertions as its DeleteBlock handling
        /// requires. Unlike the .tvt files, it is saved as plain XML.
        /// </summary>
        public static void SaveUpdaterXML(string version, List<UpdaterInsertion> insertions, List<string> deletions, string SavePath)
        {         
            //Create blank xml document
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode docNode = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc.AppendChild(docNode);

            try
            {
                XmlElement rootNode = xmlDoc.CreateElement("Update");
                xmlDoc.AppendChild(rootNode);

                //Version
                XmlElement insertsNode = xmlDoc.CreateElement("Version");
                XmlText versionText = xmlDoc.CreateTextNode(version);
                insertsNode.AppendChild(versionText);
                rootNode.AppendChild(insertsNode);

                //Insertions
                insertsNode = xmlDoc.CreateElement("Insertions");
                rootNode.AppendChild(insertsNode);

                for (int i = 0; i < insertions.Count; i++)
                {
                    //File Infomation
                    XmlElement insertionNode = xmlDoc.CreateElement("File");
                    insertsNode.AppendChild(insertionNode);
                    //Size
                    XmlElement nameNode = xmlDoc.CreateElement("Size");
                    // fileSize is a double turned into text by concatenation under the current
                    // culture, so 1024.5 becomes '1024.5' or '1024,5' depending on the culture.
                    XmlText nameText = xmlDoc.CreateTextNode(insertions[i].fileSize + "");
                    nameNode.AppendChild(nameText);
                    insertionNode.AppendChild(nameNode);
                    //Source
                    nameNode = xmlDoc.CreateElement("SourcePath");
                    nameText = xmlDoc.CreateTextNode(insertions[i].srcPath);
                    nameNode.AppendChild(nameText);
                    insertionNode.AppendChild(nameNode);
                    //Destination
                    nameNode = xmlDoc.CreateElement("DestinationPath");
                    nameText = xmlDoc.CreateTextNode(insertions[i].dstPath);
                    nameNode.AppendChild(nameText);
                    insertionNode.AppendChild(nameNode);
                }

                //Deletions
                insertsNode = xmlDoc.CreateElement("Deletions");
                rootNode.AppendChild(insertsNode);

                for (int i = 0; i < deletions.Count; i++)
                {
                    //File Infomation
                    XmlElement insertionNode = xmlDoc.CreateElement("File");
                    insertsNode.AppendChild(insertionNode);
                    //Path
                    XmlElement nameNode = xmlDoc.CreateElement("Path");
                    XmlText nameText = xmlDoc.CreateTextNode(deletions[i]);
                    nameNode.AppendChild(nameText);
                    insertionNode.AppendChild(nameNode);
                }

                // XmlDocument.Save replaces any existing file at SavePath.
                xmlDoc.Save(SavePath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads HomePage/Featured/FeaturedShows.xml as plain XML, with no decryption. One Show is
        /// created per root child, and fields are matched by element name, so child order is free
        /// and unknown names are ignored.
        /// </summary>
        public static List<Show> LoadFeaturedShows(Engine engine)
        {
            List<Show> list = new List<Show>();

            if (File.Exists(engine.dataPath + "/HomePage/Featured/FeaturedShows.xml"))
            {
                XmlReader reader = new XmlTextReader(engine.dataPath + "/HomePage/Featured/FeaturedShows.xml");
                XmlDocument xDoc = new XmlDocument();

                try
                {
                    xDoc.Load(reader);

                    //Add Shows
                    for (int i = 0; i < xDoc.DocumentElement.ChildNodes.Count; i++)
                    {
                        // list[i] lines up with root child i because exactly one Show is added per
                        // child before its fields are set.
                        list.Add(new Show(engine));
                        for (int j = 0; j < xDoc.DocumentElement.ChildNodes[i].ChildNodes.Count; j++)
                        {
                            switch (xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].Name)
                            {
                                case "PicURL":
                                    list[i].PicURL = xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                    break;

                                case "Title":
                                    list[i].Name = xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                    break;

                                case "Description":
                                    list[i].Description = xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                    break;

                                case "FirstAired":
                                    list[i].Started = xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                    break;

                                case "AirDay":
                                    // AirDay and AirTime share AirDate, joined by '#': AirDay
                                    // 'Monday' followed by AirTime '21:00' gives 'Monday#21:00'.
                                    // If AirTime comes first, the later AirDay assignment
                                    // overwrites it.
                                    list[i].AirDate = xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                    break;

                                case "AirTime":
                                    list[i].AirDate += "#" + xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                    break;

                                case "RunTime":
                                    list[i].RunTime = xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                    break;

                                case "Network":
                                    // Sets the name on the Network object the new Show already
                                    // holds, rather than creating a new one.
                                    list[i].Network.Name = xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                    break;

                                case "Genre":
                                    // Only the genre string is set here; the Genres list is not
                                    // derived from it.
                                    list[i].GenresString = xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                    break;

                                case "Link":
                                    list[i].ShareTVURL = xDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                    break;
                            }
                        }
                    }

                    reader.Close();
                }
                catch
                {
                }
            }

            GC.Collect();
            return list;
        }

        /// <summary>
        /// Keeps only recent episodes, those whose EpDate is at most six whole days before now, and
        /// writes them to General/DownloadedEps.tvt after making sure the folder exists.
        /// </summary>
        public static void SaveDownloadedEpisodes(List<EpisodeForSearch> list, string dataPath)
        {
            //Ensure General Directory Present
            if (!Directory.Exists(dataPath + "/General"))
            {
                Directory.CreateDirectory(dataPath + "/General");
            }

            //Create blank xml document
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode docNode = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc.AppendChild(docNode);

            try
            {
                XmlElement rootNode = xmlDoc.CreateElement("Episodes");
                xmlDoc.AppendChild(rootNode);

                //Episode Nodes
                for (int i = 0; i < list.Count; i++)
                {
                    TimeSpan diff = DateTime.Now.Subtract(list[i].EpDate);
                    // diff.Days truncates: 6 days 23 hours gives 6 and is kept, while exactly 7
                    // days gives 7 and is dropped. A future EpDate gives a negative value and is
                    // kept.
                    if (diff.Days <= 6)
                    {
                        XmlElement nameNode;
                        XmlText nameText;

                        // Element names come from the list index, so filtered-out entries leave
                        // gaps (Episode1, Episode3); the loader ignores names and reads by
                        // position.
                        XmlElement insertionNode = xmlDoc.CreateElement("Episode" + (i + 1));
                        rootNode.AppendChild(insertionNode);

                        //Episode Name Node
                        nameNode = xmlDoc.CreateElement("Name");
                        nameText = xmlDoc.CreateTextNode(list[i].EpisodeName);
                        nameNode.AppendChild(nameText);
                        insertionNode.AppendChild(nameNode);

                        //Episode Num Node
                        nameNode = xmlDoc.CreateElement("EpisodeNum");
                        nameText = xmlDoc.CreateTextNode("" + list[i].EpisodeNum);
                        nameNode.AppendChild(nameText);
                        insertionNode.AppendChild(nameNode);

                        //Season Num Node
                        nameNode = xmlDoc.CreateElement("SeasonNum");
                        nameText = xmlDoc.CreateTextNode("" + list[i].SeasonNum);
                        nameNode.AppendChild(nameText);
                        insertionNode.AppendChild(nameNode);

                        //Show Name Node
                        nameNode = xmlDoc.CreateElement("ShowName");
                        nameText = xmlDoc.CreateTextNode(list[i].ShowName);
                        nameNode.AppendChild(nameText);
                        insertionNode.AppendChild(nameNode);

                        //Episode Date Node
                        nameNode = xmlDoc.CreateElement("EpDate");
                        // Only the short date is written, so the time of day is lost and a
                        // reloaded date falls at midnight.
                        nameText = xmlDoc.CreateTextNode(list[i].EpDate.ToShortDateString());
                        nameNode.AppendChild(nameText);
                        insertionNode.AppendChild(nameNode);

                        //Is Talk Show Node
                        nameNode = xmlDoc.CreateElement("IsTalkShow");
                        // A bool concatenated to text gives 'True' or 'False', which
                        // Convert.ToBoolean parses on load.
                        nameText = xmlDoc.CreateTextNode("" + list[i].IsTalkShow);
                        nameNode.AppendChild(nameText);
                        insertionNode.AppendChild(nameNode);
                    }
                }

                Encryption.EncryptXML(dataPath + "/General/DownloadedEps.tvt", xmlDoc);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads episodes by position: 0 name, 1 episode number, 2 season, 3 show name, 4 date, and
        /// an optional 5 talk-show flag. No age filter is applied here; only the save filters by
        /// date.
        /// </summary>
        public static List<EpisodeForSearch> LoadDownloadedEpisodes(Engine engine)
        {
            List<EpisodeForSearch> list = new List<EpisodeForSearch>();

            if (File.Exists(engine.dataPath + "/General/DownloadedEps.tvt"))
            {
                string doced = Encryption.DecryptXML(engine.dataPath + "/General/DownloadedEps.tvt");
                if (doced == "")
                {
                    return list;
                }
                XmlReader reader = new XmlTextReader(new StringReader(doced));
                XmlDocument xDoc = new XmlDocument();

                try
                {
                    xDoc.Load(reader);
                    reader.Close();

                    for (int i = 0; i < xDoc.DocumentElement.ChildNodes.Count; i++)
                    {
                        // Each child adds its entry before its fields are parsed, so list[i]
                        // matches child i. A parse failure leaves that entry partly filled and
                        // ends loading.
                        list.Add(new EpisodeForSearch());
                        list[i].EpisodeName = xDoc.DocumentElement.ChildNodes[i].ChildNodes[0].InnerText;
                        list[i].EpisodeNum = Convert.ToInt32(xDoc.DocumentElement.ChildNodes[i].ChildNodes[1].InnerText);
                        list[i].SeasonNum = Convert.ToInt32(xDoc.DocumentElement.ChildNodes[i].ChildNodes[2].InnerText);
                        list[i].ShowName = xDoc.DocumentElement.ChildNodes[i].ChildNodes[3].InnerText;
                        list[i].EpDate = Convert.ToDateTime(xDoc.DocumentElement.ChildNodes[i].ChildNodes[4].InnerText);
                        if (xDoc.DocumentElement.ChildNodes[i].ChildNodes.Count > 5)
                        {
                            list[i].IsTalkShow = Convert.ToBoolean(xDoc.DocumentElement.ChildNodes[i].ChildNodes[5].InnerText);
                        }
                    }
                }
                catch
                {
                }

                GC.Collect();
            }

            return list;
        }

        /// <summary>
        /// Keeps episodes whose PostponedTill is now or later, drops past ones, and writes the rest
        /// to General/PostponedEps.tvt.
        /// </summary>
        public static void SavePostponedEpisodes(List<EpisodeForSearch> list, string dataPath)
        {
            //Ensure General Directory Present
            if (!Directory.Exists(dataPath + "/General"))
            {
                Directory.CreateDirectory(dataPath + "/General");
            }

            //Create blank xml document
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode docNode = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc.AppendChild(docNode);

            try
            {
                XmlElement rootNode = xmlDoc.CreateElement("Episodes");
                xmlDoc.AppendChild(rootNode);

                //Episode Nodes
                for (int i = 0; i < list.Count; i++)
                {
                    if (DateTime.Now.CompareTo(list[i].PostponedTill) <= 0)
                    {
                        XmlElement nameNode;
                        XmlText nameText;

                        XmlElement insertionNode = xmlDoc.CreateElement("Episode" + (i + 1));
                        rootNode.AppendChild(insertionNode);

                        //Episode Name Node
                        nameNode = xmlDoc.CreateElement("Name");
                        nameText = xmlDoc.CreateTextNode(list[i].EpisodeName);
                        nameNode.AppendChild(nameText);
                        insertionNode.AppendChild(nameNode);

                        //Episode Num Node
                        nameNode = xmlDoc.CreateElement("EpisodeNum");
                        nameText = xmlDoc.CreateTextNode("" + list[i].EpisodeNum);
                        nameNode.AppendChild(nameText);
                        insertionNode.AppendChild(nameNode);

                        //Season Num Node
                        nameNode = xmlDoc.CreateElement("SeasonNum");
                        nameText = xmlDoc.CreateTextNode("" + list[i].SeasonNum);
                        nameNode.AppendChild(nameText);
                        insertionNode.AppendChild(nameNode);

                        //Show Name Node
                        nameNode = xmlDoc.CreateElement("ShowName");
                        nameText = xmlDoc.CreateTextNode(list[i].ShowName);
                        nameNode.AppendChild(nameText);
                        insertionNode.AppendChild(nameNode);

                        //Episode Date Node
                        nameNode = xmlDoc.CreateElement("EpDate");
                        nameText = xmlDoc.CreateTextNode(list[i].EpDate.ToShortDateString());
                        nameNode.AppendChild(nameText);
                        insertionNode.AppendChild(nameNode);

                        //Postponed Till Node
                        nameNode = xmlDoc.CreateElement("PostponedTill");
                        // PostponedTill is written with DateTime's default text, which includes
                        // date and time under the current culture, unlike EpDate, which keeps only
                        // the date.
                        nameText = xmlDoc.CreateTextNode("" + list[i].PostponedTill);
                        nameNode.AppendChild(nameText);
                        insertionNode.AppendChild(nameNode);

                        //Is Talk Show Node
                        nameNode = xmlDoc.CreateElement("IsTalkShow");
                        nameText = xmlDoc.CreateTextNode("" + list[i].IsTalkShow);
                        nameNode.AppendChild(nameText);
                        insertionNode.AppendChild(nameNode);
                    }
                }

                Encryption.EncryptXML(dataPath + "/General/PostponedEps.tvt", xmlDoc);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads postponed episodes from General/PostponedEps.tvt, returning an empty list when the
        /// file is missing or decrypts to empty text.
        /// </summary>
        public static List<EpisodeForSearch> LoadPostponedEpisodes(Engine engine)
        {
            List<EpisodeForSearch> list = new List<EpisodeForSearch>();

            if (File.Exists(engine.dataPath + "/General/PostponedEps.tvt"))
            {
                string doced = Encryption.DecryptXML(engine.dataPath + "/General/PostponedEps.tvt");
                if (doced == "")
                {
                    return list;
                }
                XmlReader reader = new XmlTextReader(new StringReader(doced));
                XmlDocument xDoc = new XmlDocument();

                try
                {
                    xDoc.Load(reader);
                    reader.Close();

                    for (int i = 0; i < xDoc.DocumentElement.ChildNodes.Count; i++)
                    {
                        // Child 5 is read first as a filter: only entries postponed strictly after
                        // now are loaded, so expired entries drop out even if the file was not
                        // saved again. A row with no sixth child or an unparseable date throws and
                        // ends loading.
                        if (DateTime.Now.CompareTo(Convert.ToDateTime(xDoc.DocumentElement.ChildNodes[i].ChildNodes[5].InnerText)) < 0)
                        {
                            EpisodeForSearch episode = new EpisodeForSearch();
                            // The episode is added before its fields are set, so a later parse
                            // failure leaves a partly filled episode in the list.
                            list.Add(episode);
                            episode.EpisodeName = xDoc.DocumentElement.ChildNodes[i].ChildNodes[0].InnerText;
                            episode.EpisodeNum = Convert.ToInt32(xDoc.DocumentElement.ChildNodes[i].ChildNodes[1].InnerText);
                            episode.SeasonNum = Convert.ToInt32(xDoc.DocumentElement.ChildNodes[i].ChildNodes[2].InnerText);
                            episode.ShowName = xDoc.DocumentElement.ChildNodes[i].ChildNodes[3].InnerText;
                            episode.EpDate = Convert.ToDateTime(xDoc.DocumentElement.ChildNodes[i].ChildNodes[4].InnerText);
                            episode.PostponedTill = Convert.ToDateTime(xDoc.DocumentElement.ChildNodes[i].ChildNodes[5].InnerText);
                            if (xDoc.DocumentElement.ChildNodes[i].ChildNodes.Count > 6)
                            {
                                // The talk-show flag is optional and is read only when a seventh
                                // child exists.
                                episode.IsTalkShow = Convert.ToBoolean(xDoc.DocumentElement.ChildNodes[i].ChildNodes[6].InnerText);
                            }
                        }
                    }
                }
                catch
                {
                }

                GC.Collect();
            }

            return list;
        }
    }
}
