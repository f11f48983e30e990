/*
 * Holds one TV show's metadata, cast, crew, soundtrack albums and episode lists. It fills them
 * from the web parsers, stores them as encrypted XML in a per-show folder under the engine's data
 * path, and reads them back. The per-show folder is named by StringEdit.CheckForSpecialChars(Name)
 * and holds Info.tvt, EpisodeList.tvt and Image.jpg. LoadNSaveShowInfoWeb and UpdateFavedShowInfo
 * copy the basic fields into a fresh Show, run the loaders on that copy stage by stage, and stop
 * when a cancellation check fails. The string "-" marks an unknown value throughout, and several
 * methods test for it before using a field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Threading;
using System.Runtime.InteropServices;
using System.Media;

namespace PelbeRix
{
    /// <summary>
    /// Each instance is built around an Engine that supplies the data path, settings, the shared
    /// show list and the browse filters. Neither constructor creates the list fields, so Genres,
    /// Seasons, Special, Cast, Crew, SimilarShows and OST stay null until a loader assigns them.
    /// </summary>
    public class Show
    {
        /// <summary>
        /// Shared application object. This class reads its dataPath, settings, Shows list and the
        /// genre and network browse filters, and passes it to every Network, Person, Album and
        /// Episode it creates.
        /// </summary>
        public Engine engine;

        //shows's general info
        public int ShowID;
        /// <summary>
        /// Also the key for the on-disk folder, since every path is built from
        /// StringEdit.CheckForSpecialChars(Name). Changing the name after a save points all file
        /// methods at a different folder. LoadLinksWeb may replace a name ending in " ..." with the
        /// parser's full name.
        /// </summary>
        public string Name;
        public string Country;
        public string Started;
        public string Ended;
        /// <summary>
        /// Stays -1 until GetNumOfSeasons or a saved Info.tvt supplies a count. GetTotalEpNum does
        /// not use it and counts the loaded lists instead.
        /// </summary>
        public int NumOfSeasons;
        public string Status;

        /// <summary>
        /// The comma-and-space joined form of Genres, or "-" when there are none. GetGenresString
        /// and GetGenresList convert between the two forms.
        /// </summary>
        public string GenresString;
        public string RunTime;
        /// <summary>
        /// The web loaders replace this with a new object when they see a different name or URL.
        /// The XML loaders instead write Name and URL into the existing object.
        /// </summary>
        public Network Network;
        public string Classification;

        public string AirDate;
        /// <summary>
        /// Kept as the text the rating parser returned and written to Info.tvt unchanged.
        /// </summary>
        public string Rating;
        public string Description;

        //show's links vars
        public string ThemeURL;
        /// <summary>
        /// The full-size image URL, where "-" means unknown. That value lets LoadGeneralInfoWeb
        /// fill it from the main page, and it makes the mini and small image getters return "-".
        /// </summary>
        public string PicURL;
        /// <summary>
        /// Parallel to CastNames and CastRoles: entry i of each list describes the same person.
        /// SaveShowInfo indexes all three with one counter, so they must stay the same length.
        /// </summary>
        private List<Person> Cast;
        /// <summary>
        /// Parallel to CrewNames and CrewRoles in the same way as Cast is to its name and role
        /// lists, and read with one shared index when saving.
        /// </summary>
        private List<Person> Crew;

        /// <summary>
        /// The base address for most web loaders. The cast, crew, similar-shows, links and
        /// merchandise pages are all built by appending a path to it.
        /// </summary>
        public string TVRageURL;
        /// <summary>
        /// LoadLinksWeb parses this page. UpdateFavedShowInfo checks it against
        /// engine.settings.isFavoriteLink before every stage.
        /// </summary>
        public string ShareTVURL;
        public string IMDBURL;

        // Show's Other Vars
        public List<string> Genres;
        /// <summary>
        /// Holds only the numbered seasons, in the order the parser or file supplied them. A Season
        /// is used as a list of Episode and carries its own Number, which need not equal its index.
        /// </summary>
        public List<Season> Seasons;
        /// <summary>
        /// Episodes outside the numbered seasons. They come from the first list the episode guide
        /// parser returns and are saved as the second child of EpisodeList.
        /// </summary>
        public List<Episode> Special;
        public List<string> SimilarShows;
        /// <summary>
        /// Soundtrack albums. Info.tvt keeps only their titles; each album saves and loads its
        /// details through its own SaveInfo and LoadInfoXml.
        /// </summary>
        public List<Album> OST;

        public List<string> CastNames;
        public List<string> CastRoles;
        public List<string> CrewNames;
        public List<string> CrewRoles;

        public string FlagURL;
        public string ThemeName;
        public string MerchURL;
        public string OfficialURL;

        public bool ShowFound;
        public bool AllowPersonInfo;
        /// <summary>
        /// Set by LoadEpInfoWeb once the episode list has been fetched and a save attempted.
        /// Nothing in this class clears it.
        /// </summary>
        public bool AllDataLoaded;
        /// <summary>
        /// CloseAllThreads passes this and ShowRatingThread to Engine.CloseThread.
        /// </summary>
        public Thread GeneralInfoThread;
        public Thread ShowRatingThread;
        /// <summary>
        /// Once true, LoadGeneralInfoWeb skips the download and only raises GeneralInfo_DoneLoading
        /// again. ShowRatingLoaded plays the same role for LoadShowRating. Both start false in the
        /// constructors and are not reset anywhere here.
        /// </summary>
        public bool GeneralInfoLoaded;
        public bool ShowRatingLoaded;
        public bool Monitored;
        /// <summary>
        /// The progress percentage of LoadNSaveShowInfoWeb. It is reset to 0 at the start and
        /// raised by 10 after each stage, so it reads 100 only after the image download.
        /// </summary>
        public int FavingState;
        /// <summary>
        /// The cancellation switch for LoadNSaveShowInfoWeb, read before every stage. Once it is
        /// false the method returns; from the image stage on, it also deletes the show's folder.
        /// </summary>
        public bool isFaving;
        public Thread UpdateFavedShowInfoThread;

        /// <summary>
        /// Raised by LoadNSaveShowInfoWeb before each stage, with FavingState already updated. That
        /// method also needs at least one subscriber here, or it returns without loading anything.
        /// </summary>
        public event EventHandler UpdateFavingState;
        /// <summary>
        /// Raised by LoadGeneralInfoWeb with this show as sender, including when the info had
        /// already been loaded and no download took place.
        /// </summary>
        public event EventHandler GeneralInfo_DoneLoading;
        /// <summary>
        /// Raised by LoadShowRating with this show as sender, whether or not a download happened.
        /// </summary>
        public event EventHandler Rating_DoneLoading;
        public int RetryCount = 3;

        /// <summary>
        /// Builds an empty show: "-" for every unknown text field, -1 for ShowID and NumOfSeasons,
        /// an empty Name and ShareTVURL, and a placeholder Network.
        /// </summary>
        public Show(Engine e)
        {
            engine = e;

            FavingState = 0;

            ShowID = -1;
            Name = "";
            Country = "-";
            Started = "-";
            Ended = "-";
            NumOfSeasons = -1;
            Status = "-";

            GenresString = "-";
            RunTime = "-";
            AirDate = "-";
            PicURL = "-";
            Description = "-";

            ThemeURL = "-";
            // Unlike the other links, ShareTVURL defaults to an empty string rather than "-".
            ShareTVURL = "";
            TVRageURL = "-";
            IMDBURL = "-";
            FlagURL = "-";

            ThemeName = "-";

            // A placeholder Network, so Network.Name and Network.URL can be read, and the XML
            // loaders can write into it, before any web loader runs.
            Network = new Network(engine,"-","-");
            Classification = "-";

            Rating = "-";
            MerchURL = "-";
            OfficialURL = "-";

            AllowPersonInfo = false;

            GeneralInfoLoaded = false;
            ShowRatingLoaded = false;
        }

        /// <summary>
        /// Same defaults as the empty constructor, except that Name and ShareTVURL come from the
        /// arguments. LoadNSaveShowInfoWeb and UpdateFavedShowInfo use this form for the copy they
        /// fill.
        /// </summary>
        public Show(Engine e, string ShowName, string SharetvLink)
        {
            engine = e;

            FavingState = 0;

            ShowID = -1;
            Name = ShowName;
            Country = "-";
            Started = "-";
            Ended = "-";
            NumOfSeasons = -1;
            Status = "-";

            GenresString = "-";
            RunTime = "-";
            AirDate = "-";
            PicURL = "-";
            Description = "-";

            ThemeURL = "-";
            ShareTVURL = SharetvLink;
            TVRageURL = "-";
            IMDBURL = "-";
            FlagURL = "-";

            ThemeName = "-";

            Network = new Network(engine, "-", "-");
            Classification = "-";

            Rating = "-";
            MerchURL = "-";
            OfficialURL = "-";

            AllowPersonInfo = false;

            GeneralInfoLoaded = false;
            ShowRatingLoaded = false;
        }

        /*
 * this function count the total number of episodes in all sesons
 */
        public int GetTotalEpNum()
        {
            // Counts only the numbered seasons, not Special, and a null Seasons gives 0. Seasons
            // of 10, 12 and 0 episodes give 22.
            int EpNum = 0;
            if (Seasons != null)
            {
                for (int i = 0; i < Seasons.Count; i++)
                {
                    EpNum += Seasons[i].Count;
                }
            }
            return EpNum;
        }

        /*
        * this function saves the show info in an xml file, in this structure:
      * Show>
      *     -GeneralInfo>
      *     
      *     -Links>
      *     
      *     -Genres>
      *     
      *     -SimilarShows>
      *     
      *     -Cast>
      *     
      *     -Crew>
      *     
      *     -OST>
        */
        public void SaveShowInfo()
        {
            // The whole XML tree is built in memory and then handed to Encryption.EncryptXML.
            // Info.tvt is therefore written only if every section before it was built without an
            // exception.
            XmlDocument xmlDoc = new XmlDocument();
            // The declaration node is appended before the root element so that it comes first in
            // the document.
            XmlNode xmlnode = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc.AppendChild(xmlnode);
            // One catch covers everything below. An exception before the encryption step, such as
            // one from a null Genres, SimilarShows, Cast, Crew or OST list, means Info.tvt is not
            // written. The episode list, network and album saves that follow are skipped too.
            try
            {

                XmlElement ShowElement = xmlDoc.CreateElement("Show");
                xmlDoc.AppendChild(ShowElement);

                // Both folder levels are ensured before anything is written. SaveAllSeasons
                // repeats the same pair of checks, so either method can run first on a new show.
                if (!Directory.Exists(engine.dataPath + "/Shows"))
                {
                    Directory.CreateDirectory(engine.dataPath + "/Shows");
                }
                if (!Directory.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name)))
                {
                    Directory.CreateDirectory(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name));
                }

                XmlElement GeneralInfo = xmlDoc.CreateElement("GeneralInfo");
                ShowElement.AppendChild(GeneralInfo);

                // LastUpdate records the local save time in short date and time format. The
                // loaders in this class have no case for it, so it is written but not read back
                // here.
                XmlElement TempElem = xmlDoc.CreateElement("LastUpdate");
                XmlText TextTempEleme = xmlDoc.CreateTextNode(System.DateTime.Now.ToShortDateString() + " at " + System.DateTime.Now.ToShortTimeString());
                TempElem.AppendChild(TextTempEleme);
                GeneralInfo.AppendChild(TempElem);

                // Numbers are written with string concatenation and read back with
                // Convert.ToInt32. ShowID and NumOfSeasons therefore round-trip as plain integers,
                // including the default -1.
                TempElem = xmlDoc.CreateElement("ShowID");
                TextTempEleme = xmlDoc.CreateTextNode("" + ShowID);
                TempElem.AppendChild(TextTempEleme);
                GeneralInfo.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("Country");
                TextTempEleme = xmlDoc.CreateTextNode(Country);
                TempElem.AppendChild(TextTempEleme);
                GeneralInfo.AppendChild(TempElem);

                // Only the network's name goes into GeneralInfo. Its URL is stored under Links as
                // NetworkURL, and its other data is saved by Network.SaveInfo after the encryption
                // step.
                TempElem = xmlDoc.CreateElement("Network");
                TextTempEleme = xmlDoc.CreateTextNode(Network.Name);
                TempElem.AppendChild(TextTempEleme);
                GeneralInfo.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("Status");
                TextTempEleme = xmlDoc.CreateTextNode(Status);
                TempElem.AppendChild(TextTempEleme);
                GeneralInfo.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("Started");
                TextTempEleme = xmlDoc.CreateTextNode(Started);
                TempElem.AppendChild(TextTempEleme);
                GeneralInfo.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("Ended");
                TextTempEleme = xmlDoc.CreateTextNode(Ended);
                TempElem.AppendChild(TextTempEleme);
                GeneralInfo.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("NumOfSeasons");
                TextTempEleme = xmlDoc.CreateTextNode("" + NumOfSeasons);
                TempElem.AppendChild(TextTempEleme);
                GeneralInfo.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("RunTime");
                TextTempEleme = xmlDoc.CreateTextNode(RunTime);
                TempElem.AppendChild(TextTempEleme);
                GeneralInfo.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("AirDate");
                TextTempEleme = xmlDoc.CreateTextNode(AirDate);
                TempElem.AppendChild(TextTempEleme);
                GeneralInfo.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("Rating");
                TextTempEleme = xmlDoc.CreateTextNode(Rating);
                TempElem.AppendChild(TextTempEleme);
                GeneralInfo.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("ThemeName");
                TextTempEleme = xmlDoc.CreateTextNode(ThemeName);
                TempElem.AppendChild(TextTempEleme);
                GeneralInfo.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("Description");
                TextTempEleme = xmlDoc.CreateTextNode(Description);
                TempElem.AppendChild(TextTempEleme);
                GeneralInfo.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("Classification");
                TextTempEleme = xmlDoc.CreateTextNode(Classification);
                TempElem.AppendChild(TextTempEleme);
                GeneralInfo.AppendChild(TempElem);

                // LoadShowInfoXml matches the children of Links by element name, so their order
                // here is free.
                XmlElement Links = xmlDoc.CreateElement("Links");
                ShowElement.AppendChild(Links);

                TempElem = xmlDoc.CreateElement("ThemeURL");
                TextTempEleme = xmlDoc.CreateTextNode(ThemeURL);
                TempElem.AppendChild(TextTempEleme);
                Links.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("ShareTVURL");
                TextTempEleme = xmlDoc.CreateTextNode(ShareTVURL);
                TempElem.AppendChild(TextTempEleme);
                Links.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("TVRageURL");
                TextTempEleme = xmlDoc.CreateTextNode(TVRageURL);
                TempElem.AppendChild(TextTempEleme);
                Links.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("IMDBURL");
                TextTempEleme = xmlDoc.CreateTextNode(IMDBURL);
                TempElem.AppendChild(TextTempEleme);
                Links.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("FlagURL");
                TextTempEleme = xmlDoc.CreateTextNode(FlagURL);
                TempElem.AppendChild(TextTempEleme);
                Links.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("PicURL");
                TextTempEleme = xmlDoc.CreateTextNode(PicURL);
                TempElem.AppendChild(TextTempEleme);
                Links.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("MerchURL");
                TextTempEleme = xmlDoc.CreateTextNode(MerchURL);
                TempElem.AppendChild(TextTempEleme);
                Links.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("OfficialURL");
                TextTempEleme = xmlDoc.CreateTextNode(OfficialURL);
                TempElem.AppendChild(TextTempEleme);
                Links.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("NetworkURL");
                TextTempEleme = xmlDoc.CreateTextNode(Network.URL);
                TempElem.AppendChild(TextTempEleme);
                Links.AppendChild(TempElem);


                // Genre elements are numbered from 0, while cast, crew and album elements start at
                // 1. The loaders read these children by position and ignore their names, so the
                // numbering carries no data.
                XmlElement genres = xmlDoc.CreateElement("Genres");
                ShowElement.AppendChild(genres);

                // Needs a non-null Genres, which the constructors do not provide. It is set by
                // LoadShowInfoXml, LoadLinksWeb, LoadGeneralInfoWeb, or the copy step in
                // LoadNSaveShowInfoWeb and UpdateFavedShowInfo.
                for (int i = 0; i < Genres.Count; i++)
                {
                    TempElem = xmlDoc.CreateElement("Genre" + i);
                    TextTempEleme = xmlDoc.CreateTextNode(Genres[i]);
                    TempElem.AppendChild(TextTempEleme);
                    genres.AppendChild(TempElem);
                }

                XmlElement simShows = xmlDoc.CreateElement("SimilarShows");
                ShowElement.AppendChild(simShows);

                for (int i = 0; i < SimilarShows.Count; i++)
                {
                    TempElem = xmlDoc.CreateElement("Show" + i);
                    TextTempEleme = xmlDoc.CreateTextNode(SimilarShows[i]);
                    TempElem.AppendChild(TextTempEleme);
                    simShows.AppendChild(TempElem);
                }

                XmlElement cast = xmlDoc.CreateElement("Cast");
                ShowElement.AppendChild(cast);

                // The loop runs over Cast but reads CastNames and CastRoles at the same index,
                // relying on the three lists being parallel. The child order Name, Role, URL must
                // stay as is, because LoadShowInfoXml reads ChildNodes[0], [1] and [2] by
                // position.
                for (int i = 0; i < Cast.Count; i++)
                {
                    TempElem = xmlDoc.CreateElement("CastMember" + (i + 1));

                    XmlElement TempElem2 = xmlDoc.CreateElement("Name");
                    TextTempEleme = xmlDoc.CreateTextNode(CastNames[i]);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    TempElem2 = xmlDoc.CreateElement("Role");
                    TextTempEleme = xmlDoc.CreateTextNode(CastRoles[i]);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    TempElem2 = xmlDoc.CreateElement("URL");
                    TextTempEleme = xmlDoc.CreateTextNode(Cast[i].URL);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    cast.AppendChild(TempElem);
                }

                XmlElement crew = xmlDoc.CreateElement("Crew");
                ShowElement.AppendChild(crew);

                // Same layout as the cast section, with CrewNames, CrewRoles and Crew read at one
                // shared index. The Name, Role, URL order is again read back by position.
                for (int i = 0; i < Crew.Count; i++)
                {
                    TempElem = xmlDoc.CreateElement("CrewMember" + (i + 1));

                    XmlElement TempElem2 = xmlDoc.CreateElement("Name");
                    TextTempEleme = xmlDoc.CreateTextNode(CrewNames[i]);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    TempElem2 = xmlDoc.CreateElement("Role");
                    TextTempEleme = xmlDoc.CreateTextNode(CrewRoles[i]);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    TempElem2 = xmlDoc.CreateElement("URL");
                    TextTempEleme = xmlDoc.CreateTextNode(Crew[i].URL);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    crew.AppendChild(TempElem);
                }

                XmlElement ost = xmlDoc.CreateElement("OST");
                ShowElement.AppendChild(ost);

                // Only album titles go into Info.tvt. On load, each title becomes a new Album, and
                // LoadInfoXml is then called on it.
                for (int i = 0; i < OST.Count; i++)
                {
                    TempElem = xmlDoc.CreateElement("Album" + (i + 1));
                    TextTempEleme = xmlDoc.CreateTextNode(OST[i].Title);
                    TempElem.AppendChild(TextTempEleme);
                    ost.AppendChild(TempElem);
                }
                // The file name is fixed as Info.tvt in the show's folder. LoadShowInfoXml,
                // LoadShowInfoXmlForFavsPage and GetImagePathOrURL all look for exactly this path.
                Encryption.EncryptXML(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Info.tvt", xmlDoc);

                // The episode list, network and albums are saved only after Info.tvt.
                // SaveAllSeasons catches its own exceptions, so a failure there still lets the
                // network and album saves run.
                SaveAllSeasons();
                Network.SaveInfo();

                // A second pass over OST, this time letting each album write its own data.
                for (int i = 0; i < OST.Count; i++)
                {
                    OST[i].SaveInfo();
                }
            }
            catch (Exception e)
            {
                // Errors are shown to the user with a fixed tag and not rethrown. A caller
                // therefore cannot tell from this method whether the save succeeded.
                JALNERO.TriggerBox.Appear(e.Message, "SaveShowException");
            }
        }

        /*
      * this function saves the episode list in an xml file, in this structure:
      * EpisodeList>
      *     -Seasons>
      *         -Season1>
      *             -episode1>
      *                         -GenralInfo>
      *                         -Links>
      *                         -GuestStars>
      *                         -Directors>
      *                         -Writers>
      *                         -StoryWriterss>
      *                         -TeleplayWriters>
      *             -episode...>
      *         -Season...>
      *     -Special>
      *         -episode1..>
      */

        public void SaveAllSeasons()
        {
            // Builds EpisodeList.tvt with two children, Seasons first and Special second.
            // LoadAllSeasonsXml reads them by position as ChildNodes[0] and ChildNodes[1], so this
            // order is part of the file format.
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode xmlnode = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc.AppendChild(xmlnode);
            try
            {
                XmlElement EpisodeList = xmlDoc.CreateElement("EpisodeList");
                xmlDoc.AppendChild(EpisodeList);

                if (!Directory.Exists(engine.dataPath + "/Shows"))
                {
                    Directory.CreateDirectory(engine.dataPath + "/Shows");
                }
                if (!Directory.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name)))
                {
                    Directory.CreateDirectory(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name));
                }

                // This local named Seasons hides the field of the same name, which is why the loop
                // below uses this.Seasons for the show's data.
                XmlElement Seasons = xmlDoc.CreateElement("Seasons");
                EpisodeList.AppendChild(Seasons);

                for (int i = 0; i < this.Seasons.Count; i++)
                {
                    // Season elements are named from Season.Number, not the list index. The loader
                    // gets the number back by stripping "Season" from the name, so season 3 is
                    // written as Season3 and read back as 3.
                    XmlElement Season = xmlDoc.CreateElement("Season" + this.Seasons[i].Number);
                    Seasons.AppendChild(Season);
                    // SaveEpIntoElement appends into the element it is given and returns that same
                    // element, so this reassignment leaves Season unchanged.
                    Season = SaveEpIntoElement(this.Seasons[i], Season, xmlDoc);
                }


                // Special is passed as a plain episode list and written with the same per-episode
                // layout as the seasons.
                XmlElement Special = xmlDoc.CreateElement("Special");
                EpisodeList.AppendChild(Special);
                Special = SaveEpIntoElement(this.Special, Special, xmlDoc);

                Encryption.EncryptXML(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/EpisodeList.tvt", xmlDoc);
            }
            catch (Exception e)
            {
                JALNERO.TriggerBox.Appear(e.Message, "SavingEpisodeList");
            }
        }

        /// <summary>
        /// Appends one element per episode, Episode1 upward, to Element and returns Element itself.
        /// Each episode holds GeneralInfo, Links and five people sections. LoadAllSeasonsXml
        /// matches sections and their scalar fields by name but reads each person's fields by
        /// position, so the child orders below are part of the file format.
        /// </summary>
        public XmlElement SaveEpIntoElement(List<Episode> list, XmlElement Element, XmlDocument xmlDoc)
        {
            XmlElement _Element = Element;
            for (int i = 0; i < list.Count; i++)
            {
                XmlElement Episode = xmlDoc.CreateElement("Episode" + (i + 1));
                _Element.AppendChild(Episode);

                XmlElement Ep_sub = xmlDoc.CreateElement("GeneralInfo");
                Episode.AppendChild(Ep_sub);

                XmlElement TempElem = xmlDoc.CreateElement("Name");
                XmlText TextTempEleme = xmlDoc.CreateTextNode(list[i].Name);
                TempElem.AppendChild(TextTempEleme);
                Ep_sub.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("EpNum");
                // EpSNum is written through string concatenation and read back with
                // Convert.ToInt32. LoadEpisodesRating later uses it, together with the season
                // number, to look up ratings.
                TextTempEleme = xmlDoc.CreateTextNode("" + list[i].EpSNum);
                TempElem.AppendChild(TextTempEleme);
                Ep_sub.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("Date");
                TextTempEleme = xmlDoc.CreateTextNode(list[i].EpDate);
                TempElem.AppendChild(TextTempEleme);
                Ep_sub.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("Rating");
                TextTempEleme = xmlDoc.CreateTextNode(list[i].Rating);
                TempElem.AppendChild(TextTempEleme);
                Ep_sub.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("Description");
                TextTempEleme = xmlDoc.CreateTextNode(list[i].Description);
                TempElem.AppendChild(TextTempEleme);
                Ep_sub.AppendChild(TempElem);


                Ep_sub = xmlDoc.CreateElement("Links");
                Episode.AppendChild(Ep_sub);

                TempElem = xmlDoc.CreateElement("TVRageURL");
                TextTempEleme = xmlDoc.CreateTextNode(list[i].EpTVRageLink);
                TempElem.AppendChild(TextTempEleme);
                Ep_sub.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("ImageURL");
                TextTempEleme = xmlDoc.CreateTextNode(list[i].ImageURL);
                TempElem.AppendChild(TextTempEleme);
                Ep_sub.AppendChild(TempElem);

                TempElem = xmlDoc.CreateElement("VideoURL");
                TextTempEleme = xmlDoc.CreateTextNode(list[i].VideoURL);
                TempElem.AppendChild(TextTempEleme);
                Ep_sub.AppendChild(TempElem);

                // Guest stars keep a role, so each one has Name, Role and URL. The four crew
                // sections below store only Name and URL, and the loader gives them fixed roles
                // instead.
                Ep_sub = xmlDoc.CreateElement("GuestStars");
                Episode.AppendChild(Ep_sub);

                for (int j = 0; j < list[i].GuestStars.Count; j++)
                {
                    TempElem = xmlDoc.CreateElement("GuestStar" + (j + 1));

                    XmlElement TempElem2 = xmlDoc.CreateElement("Name");
                    TextTempEleme = xmlDoc.CreateTextNode(list[i].GuestStars[j].Name);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    TempElem2 = xmlDoc.CreateElement("Role");
                    TextTempEleme = xmlDoc.CreateTextNode(list[i].GuestStars[j].Role);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    TempElem2 = xmlDoc.CreateElement("URL");
                    TextTempEleme = xmlDoc.CreateTextNode(list[i].GuestStars[j].URL);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    Ep_sub.AppendChild(TempElem);
                }

                Ep_sub = xmlDoc.CreateElement("Directors");
                Episode.AppendChild(Ep_sub);

                for (int j = 0; j < list[i].Directors.Count; j++)
                {
                    TempElem = xmlDoc.CreateElement("Director" + (j + 1));

                    XmlElement TempElem2 = xmlDoc.CreateElement("Name");
                    TextTempEleme = xmlDoc.CreateTextNode(list[i].Directors[j].Name);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    TempElem2 = xmlDoc.CreateElement("URL");
                    TextTempEleme = xmlDoc.CreateTextNode(list[i].Directors[j].URL);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    Ep_sub.AppendChild(TempElem);
                }

                Ep_sub = xmlDoc.CreateElement("Writers");
                Episode.AppendChild(Ep_sub);

                for (int j = 0; j < list[i].Writers.Count; j++)
                {
                    TempElem = xmlDoc.CreateElement("Writer" + (j + 1));

                    XmlElement TempElem2 = xmlDoc.CreateElement("Name");
                    TextTempEleme = xmlDoc.CreateTextNode(list[i].Writers[j].Name);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    TempElem2 = xmlDoc.CreateElement("URL");
                    TextTempEleme = xmlDoc.CreateTextNode(list[i].Writers[j].URL);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    Ep_sub.AppendChild(TempElem);
                }

                Ep_sub = xmlDoc.CreateElement("StoryWriters");
                Episode.AppendChild(Ep_sub);

                for (int j = 0; j < list[i].StoryWriters.Count; j++)
                {
                    TempElem = xmlDoc.CreateElement("StoryWriter" + (j + 1));

                    XmlElement TempElem2 = xmlDoc.CreateElement("Name");
                    TextTempEleme = xmlDoc.CreateTextNode(list[i].StoryWriters[j].Name);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    TempElem2 = xmlDoc.CreateElement("URL");
                    TextTempEleme = xmlDoc.CreateTextNode(list[i].StoryWriters[j].URL);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    Ep_sub.AppendChild(TempElem);
                }

                Ep_sub = xmlDoc.CreateElement("TeleplayWriters");
                Episode.AppendChild(Ep_sub);

                for (int j = 0; j < list[i].TeleplayWriters.Count; j++)
                {
                    TempElem = xmlDoc.CreateElement("TeleplayWriter" + (j + 1));

                    XmlElement TempElem2 = xmlDoc.CreateElement("Name");
                    TextTempEleme = xmlDoc.CreateTextNode(list[i].TeleplayWriters[j].Name);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    TempElem2 = xmlDoc.CreateElement("URL");
                    TextTempEleme = xmlDoc.CreateTextNode(list[i].TeleplayWriters[j].URL);
                    TempElem2.AppendChild(TextTempEleme);
                    TempElem.AppendChild(TempElem2);

                    Ep_sub.AppendChild(TempElem);
                }
            }
            return _Element;
        }

        /*
         * this function loads all of the show's info from the internet and saves it
         */
        public void LoadNSaveShowInfoWeb()
        {
            // All loading happens on a fresh Show built from this one's name, ShareTV link and
            // basic fields, so this instance's lists and flags are not changed by the downloads.
            // Only FavingState and the UpdateFavingState event belong to this object during the
            // run.
            Show NewShow = new Show(engine, Name, ShareTVURL);
            NewShow.Status = Status;
            NewShow.TVRageURL = TVRageURL;
            NewShow.IMDBURL = IMDBURL;
            NewShow.PicURL = PicURL;
            NewShow.Description = Description;
            NewShow.GenresString = GenresString;
            // Genres are rebuilt from GenresString, so "Drama, Comedy" becomes the entries Drama
            // and Comedy. Empty entries from the split are removed by RemoveAll below.
            NewShow.Genres = NewShow.GetGenresList(GenresString);
            // A new Network with only the name. LoadGeneralInfoWeb replaces it when the main page
            // reports a different name or URL, and Network.LoadInfoWeb fills it near the end.
            NewShow.Network = new Network(engine, Network.Name, "");
            NewShow.Classification = Classification;
            NewShow.Genres.RemoveAll(EmptyGenre);

            // Progress restarts at 0 on this object, which is what UpdateFavingState handlers see,
            // not on NewShow.
            FavingState = 0;
            //loading main page
            Console.WriteLine(Name + " progress: 0% ...");
            // Every stage has the same shape: report progress, then run one loader, each step
            // guarded by isFaving and a subscribed handler. If either check fails, the method
            // returns at once and saves nothing itself, though LoadEpInfoWeb writes the episode
            // file on its own. The event's sender is a new object, not this show.
            if (isFaving && UpdateFavingState != null) { UpdateFavingState(new object(), new EventArgs()); }
            else { return; }
            // General info runs first because it sets ShowID, which GetNumOfSeasons inside
            // LoadEpInfoWeb needs. It may also replace the Network that the network stage later
            // loads.
            if (isFaving && UpdateFavingState != null) { NewShow.LoadGeneralInfoWeb(); }
            else { return; }
            // After this increment FavingState is 10. Each later stage adds 10, giving 90 after
            // the network stage and 100 after the image download.
            FavingState += 10;

            //loading show's ratings
            Console.WriteLine(Name + " progress: 10% ...");
            if (isFaving && UpdateFavingState != null) { UpdateFavingState(new object(), new EventArgs()); }
            else { return; }
            if (isFaving && UpdateFavingState != null) { NewShow.LoadShowRating(); }
            else { return; }
            FavingState += 10;

            //loading cast members
            Console.WriteLine(Name + " progress: 20% ...");
            if (isFaving && UpdateFavingState != null) { UpdateFavingState(new object(), new EventArgs()); }
            else { return; }
            if (isFaving && UpdateFavingState != null) { NewShow.LoadCastMembersWeb(); }
            else { return; }
            FavingState += 10;

            //loading crew members
            Console.WriteLine(Name + " progress: 30% ...");
            if (isFaving && UpdateFavingState != null) { UpdateFavingState(new object(), new EventArgs()); }
            else { return; }
            if (isFaving && UpdateFavingState != null) { NewShow.LoadCrewMembersWeb(); }
            else { return; }
            FavingState += 10;

            //loading ost 
            Console.WriteLine(Name + " progress: 40% ...");
            if (isFaving && UpdateFavingState != null) { UpdateFavingState(new object(), new EventArgs()); }
            else { return; }
            if (isFaving && UpdateFavingState != null) { NewShow.LoadOST(); }
            else { return; }
            FavingState += 10;

            //loading official link
            Console.WriteLine(Name + " progress: 50% ...");
            if (isFaving && UpdateFavingState != null) { UpdateFavingState(new object(), new EventArgs()); }
            else { return; }
            if (isFaving && UpdateFavingState != null) { NewShow.LoadOfficialLink(); }
            else { return; }
            FavingState += 10;

            //loading similar shows
            Console.WriteLine(Name + " progress: 60% ...");
            if (isFaving && UpdateFavingState != null) { UpdateFavingState(new object(), new EventArgs()); }
            else { return; }
            if (isFaving && UpdateFavingState != null) { NewShow.LoadSimilarShowsWeb(); }
            else { return; }
            FavingState += 10;

            //loading episode list
            Console.WriteLine(Name + " progress: 70% ...");
            if (isFaving && UpdateFavingState != null) { UpdateFavingState(new object(), new EventArgs()); }
            else { return; }
            // LoadEpInfoWeb calls SaveAllSeasons itself, so EpisodeList.tvt and the show folder
            // can exist even if this method returns before SaveShowInfo.
            if (isFaving && UpdateFavingState != null) { NewShow.LoadEpInfoWeb(); }
            else { return; }
            FavingState += 10;

            //loading the network's info
            Console.WriteLine(Name + " progress: 80% ...");
            if (isFaving && UpdateFavingState != null) { UpdateFavingState(new object(), new EventArgs()); }
            else { return; }
            if (isFaving && UpdateFavingState != null) { NewShow.Network.LoadInfoWeb(); }
            else { return; }
            FavingState += 10;

            //saving...
            Console.WriteLine(Name + " progress: 90% ...");
            if (isFaving && UpdateFavingState != null) { UpdateFavingState(new object(), new EventArgs()); }
            else { return; }
            // This step checks only isFaving, so the save still runs if the handler was removed
            // just before it. SaveShowInfo also saves the episode list, the network and the
            // albums.
            if (isFaving) { NewShow.SaveShowInfo(); }
            else { return; }

            //saving show's image
            if (isFaving && UpdateFavingState != null) { NewShow.DownloadImage(); }
            else
            {
                // Reaching this branch means the files are already written, so cancellation now
                // removes the whole show folder recursively. A failed delete is ignored.
                if (Directory.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name)))
                {
                    try
                    {
                        Directory.Delete(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name), true);
                    }
                    catch { }
                }
                return;
            }
            // Reaches 100 once the image download was attempted. DownloadImage does not report
            // whether the file was actually fetched.
            FavingState += 10;

            //done =) 
            Console.WriteLine(Name + " progress: 100% ...");
            // A last check: if faving was cancelled or the handler removed during the image
            // download, the freshly saved folder is deleted and no completion event is raised.
            if (isFaving && UpdateFavingState != null) { UpdateFavingState(new object(), new EventArgs()); return; }
            else
            {
                if (Directory.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name)))
                {
                    try
                    {
                        Directory.Delete(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name), true);
                    }
                    catch { }
                }
                return;
            }

        }

        /*
         * this function loads a faving status favorite's info from the 
         * internet, and tries to save it
         */
        public void UpdateFavedShowInfo()
        {
            //copy data to the show being saved
            Show NewShow = new Show(engine, Name, ShareTVURL);
            NewShow.Status = Status;
            NewShow.TVRageURL = TVRageURL;
            NewShow.IMDBURL = IMDBURL;
            NewShow.PicURL = PicURL;
            NewShow.Description = Description;
            NewShow.GenresString = GenresString;
            NewShow.Genres = NewShow.GetGenresList(GenresString);
            NewShow.Network = new Network(engine, Network.Name, "");
            NewShow.Genres.RemoveAll(EmptyGenre);

            // Each stage first asks the settings whether ShareTVURL is still a favourite, so
            // removing the favourite while this runs stops it before the next stage. Any exception
            // from a loader ends the whole update silently. Files already written, such as the
            // episode list saved inside LoadEpInfoWeb, stay as they are.
            try
            {
                //loading main page
                if (engine.settings.isFavoriteLink(ShareTVURL))
                    NewShow.LoadGeneralInfoWeb();
                else return;

                //loading show's ratings
                if (engine.settings.isFavoriteLink(ShareTVURL))
                    NewShow.LoadShowRating();
                else return;

                //loading cast members
                if (engine.settings.isFavoriteLink(ShareTVURL))
                    NewShow.LoadCastMembersWeb();
                else return;

                //loading crew members
                if (engine.settings.isFavoriteLink(ShareTVURL))
                    NewShow.LoadCrewMembersWeb();
                else return;

                //loading ost 
                if (engine.settings.isFavoriteLink(ShareTVURL))
                    NewShow.LoadOST();
                else return;

                //loading official link
                if (engine.settings.isFavoriteLink(ShareTVURL))
                    NewShow.LoadOfficialLink();
                else return;

                //loading similar shows
                if (engine.settings.isFavoriteLink(ShareTVURL))
                    NewShow.LoadSimilarShowsWeb();
                else return;

                //loading episode list
                if (engine.settings.isFavoriteLink(ShareTVURL))
                    NewShow.LoadEpInfoWeb();
                else return;

                //loading the network's info
                if (engine.settings.isFavoriteLink(ShareTVURL))
                    NewShow.Network.LoadInfoWeb();
                else return;

                //saving...
                if (engine.settings.isFavoriteLink(ShareTVURL))
                    NewShow.SaveShowInfo();
                else return;

                //saving show's image
                if (engine.settings.isFavoriteLink(ShareTVURL))
                    NewShow.DownloadImageTempFirst();
                else
                {
                    // The favourite was removed after the save, so the show's folder and
                    // everything just written are deleted; a failed delete is ignored.
                    if (Directory.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name)))
                    {
                        try
                        {
                            Directory.Delete(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name), true);
                        }
                        catch { }
                    }
                    return;
                }

            }
            catch { }
        }

        /*
         * this function downloads the show image from it's URL
         */
        public void DownloadImage()
        {
            // Writes directly over Image.jpg in the show folder, which SaveShowInfo creates. The
            // success flag from DownloadFile is discarded.
            DownloadFile(PicURL, engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Image.jpg");
        }

        /*
         * this function downloads the show image from it's URL to a temp folder
         * and if the download succeeded copies the file from temp to the 
         * show's folder, else it leaves the downloading file in the temp folder
         */
        public void DownloadImageTempFirst()
        {
            // Creating Temp also creates the show folder when it is missing, because
            // Directory.CreateDirectory builds every missing level of the path.
            if (!Directory.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Temp"))
            {
                Directory.CreateDirectory(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Temp");
            }

            DownloadFile(PicURL, engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Temp/Image.jpg");
            if (File.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Temp/Image.jpg"))
            {
                File.Copy(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Temp/Image.jpg",
                    engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Image.jpg", true);
                // The recursive delete removes Temp and the downloaded copy once it has been
                // copied into place. When the download produced no file, Temp is left in place.
                Directory.Delete(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Temp", true);
            }
        }

        /*
         * this function downloads a file from a url into the file system
         */
        public bool DownloadFile(string url, string dstPath)
        {
            // Returns true only when WebClient.DownloadFile finished without throwing. Any
            // exception, whether from the address, the network or the destination path, gives
            // false.
            try
            {
                WebClient client = new WebClient();
                client.DownloadFile(url, dstPath);
                return true;
            }
            catch
            {
            }
            return false;
        }

        /*
         * this function loads the show's links info from the internet
         */
        public void LoadLinksWeb()                                          //shows's links web loader
        {
            // Fills the basic fields from the page at ShareTVURL. Network gets a name only, and
            // Genres takes the parser's list object directly.
            ShareTVParser Parser = new ShareTVParser();
            Parser.Parse(ShareTVURL);
            // A name ending in " ..." is treated as shortened. It is added to the list from
            // SaveLoad.LoadIncNames and saved before Name is overwritten, so the list records the
            // short form.
            if (Name.EndsWith(" ..."))
            {
                List<string> IncNamesList = SaveLoad.LoadIncNames(engine.dataPath);
                IncNamesList.Add(Name);
                SaveLoad.SaveIncNames(IncNamesList, engine.dataPath);
                Name = Parser.ShowName;
            }
            Status = Parser.Status;
            TVRageURL = Parser.TVRageURL;
            IMDBURL = Parser.IMDBURL;
            PicURL = Parser.ImageURL;
            Description = Parser.Description;

            // GenresString is built before RemoveAll runs below, so it reflects the list exactly
            // as parsed.
            Genres = Parser.Genres;
            GenresString = GetGenresString(Genres);

            // The URL stays empty here; LoadGeneralInfoWeb supplies it from the main page.
            Network = new Network(engine, Parser.Network, "");

            Classification = Parser.Type;
            Genres.RemoveAll(EmptyGenre);
        }

        /*
         * this function loads the show's general info from the internet
         */
        public void LoadGeneralInfoWeb()
        {
            // Only thread interruption and abort are caught. A parser or network exception
            // propagates to the caller and leaves GeneralInfoLoaded false, so a later call tries
            // again.
            try
            {
                // The download is skipped once GeneralInfoLoaded is set, and nothing here clears
                // the flag. A fresh fetch therefore needs a new Show, which is how
                // LoadNSaveShowInfoWeb and UpdateFavedShowInfo work.
                if (!GeneralInfoLoaded)
                {
                    // Records whether the genres were unknown before parsing, because GenresString
                    // is overwritten below and the check needs the old value.
                    bool emptyGenre = false;

                    if (GenresString == "-")
                        emptyGenre = true;

                    TVRageMainPageParser Parser = new TVRageMainPageParser();
                    Parser.ParseTVRageMainPage(TVRageURL);

                    ShowID = Parser.ShowID;
                    Country = Parser.Country;
                    AirDate = Parser.AirDate;
                    Status = Parser.Status;
                    // Keeps the existing Network object when both name and URL match, so data
                    // already loaded into it survives. Otherwise a new one is built from the
                    // parsed pair.
                    if (Network.Name != Parser.Network || Network.URL != Parser.NetworkURL)
                        Network = new Network(engine, Parser.Network, Parser.NetworkURL);
                    RunTime = Parser.RunTime;
                    Started = Parser.Premiere;
                    Ended = Parser.Ended;
                    FlagURL = Parser.FlagURL;
                    Classification = Parser.Classification;
                    Description = Parser.Description;

                    Genres = Parser.GenresList;
                    GenresString = Parser.GenresString;

                    // SetThemeURL makes its own web request to test the theme link, so every
                    // general info load costs a second round trip.
                    SetThemeURL();

                    //resource control:
                    if (PicURL == "-")
                    {
                        // Only an unknown picture is filled from the main page, and a known PicURL
                        // is left alone. The whole engine.Shows list is then saved so the new URL
                        // persists.
                        PicURL = Parser.ImageURL;
                        SaveLoad.SaveShowsShareTVInfo(engine.Shows, engine.dataPath);
                    }
                    // The show list is saved again when the genres were "-" before, since they
                    // have just been filled from the page. Both saves write all of engine.Shows,
                    // not only this show.
                    if (emptyGenre)
                        SaveLoad.SaveShowsShareTVInfo(engine.Shows, engine.dataPath);
                }
                // The flag is set before the event, so a rating handler running at the same time
                // sees the general info loaded.
                GeneralInfoLoaded = true;
                if (GeneralInfo_DoneLoading != null) { GeneralInfo_DoneLoading(this, new EventArgs()); }
            }
            catch (ThreadInterruptedException) { }
            catch (ThreadAbortException) { }
        }

        /*
         * this function loads the show's cast members from the internet
         */
        public void LoadCastMembersWeb()                                    //cast members web loader
        {
            // Reads the cast page under TVRageURL. The parser's CastMembers, Characters and
            // CastMembersURLs are paired by index, so they must be equally long. The three show
            // lists are replaced, not appended to, so repeated calls do not duplicate people.
            TVRageMainPageParser Parser = new TVRageMainPageParser();
            Parser.ParseTVRageCastList(TVRageURL + "/cast");
            Cast = new List<Person>();
            CastNames = new List<string>();
            CastRoles = new List<string>();
            for (int i = 0; i < Parser.CastMembers.Count; i++)
            {
                Cast.Add(new Person(engine, Parser.CastMembers[i], Parser.Characters[i], Parser.CastMembersURLs[i], "Cast"));
                CastNames.Add(Parser.CastMembers[i]);
                CastRoles.Add(Parser.Characters[i]);
            }
        }

        /*
         * this function loads the show's crew members from the internet
         */
        public void LoadCrewMembersWeb()                                    //crew members web loader
        {
            // Same scheme as the cast loader, using the full crew list page. CrewMembers, Position
            // and CrewMembersURLs are paired by index, and each Person is tagged "Crew" with its
            // position as the role.
            TVRageMainPageParser Parser = new TVRageMainPageParser();
            Parser.ParseTVRageCrewList(TVRageURL + "/other/full_crew_list");
            Crew = new List<Person>();
            CrewNames = new List<string>();
            CrewRoles = new List<string>();
            for (int i = 0; i < Parser.CrewMembers.Count; i++)
            {
                Crew.Add(new Person(engine, Parser.CrewMembers[i], Parser.Position[i], Parser.CrewMembersURLs[i], "Crew"));
                CrewNames.Add(Parser.CrewMembers[i]);
                CrewRoles.Add(Parser.Position[i]);
            }
        }

        /*
         * this function loads a list of the show's similar shows from the 
         * internet 
         */
        public void LoadSimilarShowsWeb()
        {
            // SimilarShows is a new list filled with the parser's entries, so later changes to the
            // parser's own list do not reach it.
            TVRageMainPageParser Parser = new TVRageMainPageParser();
            Parser.ParseTVRageSimilarShows(TVRageURL + "/other/similar_shows");
            SimilarShows = new List<string>();
            SimilarShows.AddRange(Parser.SimilarShows);
        }

        /*
         * this function loads the show's episode list from the internet
         */
        // episodes web loader
        public void LoadEpInfoWeb()
        {
            // Every old episode is released with DisposeAndClear and its list emptied before the
            // new data arrives. Any other holder of the old Season or Special lists sees them
            // empty afterwards.
            if (Seasons != null)
            {
                for (int i = 0; i < Seasons.Count; i++)
                {
                    for (int j = 0; j < Seasons[i].Count; j++)
                    {
                        Seasons[i][j].DisposeAndClear();
                    }
                    Seasons[i].Clear();
                }
                Seasons.Clear();
            }
            if (Special != null)
            {
                for (int j = 0; j < Special.Count; j++)
                {
                    Special[j].DisposeAndClear();
                }
                Special.Clear();
            }
            // Uses ShowID, which LoadGeneralInfoWeb sets. The count it reads is stored in
            // NumOfSeasons for display and saving; the episode split below does not depend on it.
            GetNumOfSeasons();
            TVrageEpGuideParser Parser = new TVrageEpGuideParser();
            Parser.Parse(engine, TVRageURL);

            // The parser's first list holds the episodes outside numbered seasons and becomes
            // Special; the rest become Seasons. With five lists from the parser, Special is list 0
            // and Seasons holds lists 1 to 4. GetRange throws if the parser returns no lists at
            // all.
            Special = Parser.Seasons[0];
            Seasons = Parser.Seasons.GetRange(1, Parser.Seasons.Count - 1);
            // The new episode list is written to EpisodeList.tvt right away, before AllDataLoaded
            // is set.
            SaveAllSeasons();
            AllDataLoaded = true;
        }

        /// <summary>
        /// Streams the episode-list feed for ShowID and stores the text of the totalseasons element
        /// in NumOfSeasons. Element remembers the most recent start tag, so a text node counts only
        /// while no other element has opened since. Any error is printed to the console, and
        /// NumOfSeasons keeps its previous value unless one was already read.
        /// </summary>
        public void GetNumOfSeasons()
        {
            string Element = "";
            // The address is built from ShowID, so with the default -1 the request still goes out,
            // asking for show -1.
            string feed = "http://www.tvrage.com/feeds/episode_list.php?sid=" + ShowID;
            XmlTextReader r = new XmlTextReader(feed);
            r.DtdProcessing = DtdProcessing.Ignore;
            try
            {
                while (r.Read())
                {
                    if (r.NodeType == XmlNodeType.Element)
                    {
                        Element = r.Name;
                    }
                    if (r.NodeType == XmlNodeType.Text && Element == "totalseasons")
                    {
                        // Text that is not an integer throws FormatException, which the catch
                        // below reports like any other error.
                        NumOfSeasons = Convert.ToInt32(r.Value);
                    }
                }
                r.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + " while loading episodes info...");
            }
        }


        /*
         * this function loads the show's info from the xml file
         */
        // shows's info xml load
        public bool LoadShowInfoXml()
        {
            // All lists are replaced with empty ones first. None of them is null after this call,
            // even if Info.tvt is missing or empty and false is returned.
            Cast = new List<Person>();
            Crew = new List<Person>();
            Genres = new List<string>();
            Seasons = new List<Season>();
            Special = new List<Episode>();
            SimilarShows = new List<string>();
            OST = new List<Album>();

            CastNames = new List<string>();
            CastRoles = new List<string>();
            // URLs are collected separately and used only to build the Person objects after
            // parsing. The name and role lists stay on the show, while these URL lists are emptied
            // at the end.
            List<string> CastURLs = new List<string>();
            CrewNames = new List<string>();
            CrewRoles = new List<string>();
            List<string> CrewURLs = new List<string>();

            bool found = false;
            if (File.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Info.tvt"))
            {
                found = true;
                string str = Encryption.DecryptXML(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Info.tvt");
                // An empty decryption result counts as not found and returns before the episode
                // list is read.
                if (str == "")
                    return false;
                XmlReader reader = new XmlTextReader(new StringReader(str));
                XmlDocument xmlDoc = new XmlDocument();
                try
                {
                    xmlDoc.Load(reader);

                    // Sections, and the fields under GeneralInfo and Links, are matched by name,
                    // and anything unrecognised, such as LastUpdate, is skipped. Children of
                    // Genres, SimilarShows, Cast, Crew and OST are read by position.
                    for (int i = 0; i < xmlDoc.DocumentElement.ChildNodes.Count; i++)
                    {
                        switch (xmlDoc.DocumentElement.ChildNodes[i].Name)
                        {
                            case "GeneralInfo":
                                for (int j = 0; j < xmlDoc.DocumentElement.ChildNodes[i].ChildNodes.Count; j++)
                                {
                                    switch (xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].Name)
                                    {
                                        case "ShowID":
                                            // Convert.ToInt32 throws on non-numeric text. The
                                            // catch below then stops parsing but keeps everything
                                            // read before that node.
                                            ShowID = Convert.ToInt32(
                                                xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText);
                                            break;
                                        case "Country":
                                            Country = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "Network":
                                            // Writes into the existing Network object instead of
                                            // creating one, so the constructor's placeholder, or
                                            // whatever Network the show already had, is renamed in
                                            // place.
                                            Network.Name = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "Status":
                                            Status = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "Started":
                                            Started = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "Ended":
                                            Ended = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "NumOfSeasons":
                                            NumOfSeasons = Convert.ToInt32(
                                                xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText);
                                            break;
                                        case "RunTime":
                                            RunTime = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "AirDate":
                                            AirDate = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "Rating":
                                            Rating = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "ThemeName":
                                            ThemeName = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "Description":
                                            Description = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "Classification":
                                            Classification = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                    }
                                }
                                break;
                            case "Links":
                                for (int j = 0; j < xmlDoc.DocumentElement.ChildNodes[i].ChildNodes.Count; j++)
                                {
                                    switch (xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].Name)
                                    {
                                        case "ThemeURL":
                                            ThemeURL = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "ShareTVURL":
                                            ShareTVURL = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "TVRageURL":
                                            TVRageURL = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "IMDBURL":
                                            IMDBURL = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "FlagURL":
                                            FlagURL = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "PicURL":
                                            PicURL = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "MerchURL":
                                            MerchURL = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "OfficialURL":
                                            OfficialURL = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                        case "NetworkURL":
                                            Network.URL = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                            break;
                                    }
                                }
                                break;
                            case "Genres":
                                for (int j = 0; j < xmlDoc.DocumentElement.ChildNodes[i].ChildNodes.Count; j++)
                                {
                                    Genres.Add(xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText);
                                }
                                break;
                            case "SimilarShows":
                                for (int j = 0; j < xmlDoc.DocumentElement.ChildNodes[i].ChildNodes.Count; j++)
                                {
                                    SimilarShows.Add(xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText);
                                }
                                break;
                            case "Cast":
                                for (int j = 0; j < xmlDoc.DocumentElement.ChildNodes[i].ChildNodes.Count; j++)
                                {
                                    // Each cast member's children are taken as Name, Role and URL
                                    // by position, matching the order SaveShowInfo writes. A
                                    // member with fewer than three children makes this throw.
                                    CastNames.Add(xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].ChildNodes[0].InnerText);
                                    CastRoles.Add(xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].ChildNodes[1].InnerText);
                                    CastURLs.Add(xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].ChildNodes[2].InnerText);
                                }
                                break;
                            case "Crew":
                                for (int j = 0; j < xmlDoc.DocumentElement.ChildNodes[i].ChildNodes.Count; j++)
                                {
                                    CrewNames.Add(xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].ChildNodes[0].InnerText);
                                    CrewRoles.Add(xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].ChildNodes[1].InnerText);
                                    CrewURLs.Add(xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].ChildNodes[2].InnerText);
                                }
                                break;
                            case "OST":
                                for (int j = 0; j < xmlDoc.DocumentElement.ChildNodes[i].ChildNodes.Count; j++)
                                {
                                    // Albums are created from the title only. Their details are
                                    // loaded by LoadInfoXml once parsing has finished.
                                    OST.Add(new Album(engine, Name, xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText));
                                }
                                break;
                        }
                    }
                    reader.Close();
                }
                catch (Exception e)
                {
                    // A malformed file is only logged. Fields and lists filled before the failing
                    // node stay, and loading continues with the cast, crew, albums and episode
                    // list below.
                    Console.WriteLine(e.Message + ", Show Load");
                }

                // GenresString is rebuilt from the loaded list, so three genres A, B and C give
                // "A, B, C" and an empty list gives "-".
                GenresString = GetGenresString(Genres);

                for (int i = 0; i < CastNames.Count; i++)
                {
                    // Person objects are created only now, pairing CastNames, CastRoles and
                    // CastURLs by index.
                    Cast.Add(new Person(engine, CastNames[i], CastRoles[i], CastURLs[i], "Cast"));
                }

                for (int i = 0; i < CrewNames.Count; i++)
                {
                    Crew.Add(new Person(engine, CrewNames[i], CrewRoles[i], CrewURLs[i], "Crew"));
                    Crew[Crew.Count - 1].URL = CrewURLs[i];
                }

                for (int i = 0; i < OST.Count; i++)
                {
                    // Each album now loads its own saved details by title and show name.
                    OST[i].LoadInfoXml();
                }

                // The episode list comes from its own file. If EpisodeList.tvt is missing, Seasons
                // and Special stay as the empty lists created above.
                LoadAllSeasonsXml();
            }
            CastURLs.Clear();
            CrewURLs.Clear();
            // Forces a full garbage collection after every load, which can pause the calling
            // thread.
            System.GC.Collect();
            // found is true whenever Info.tvt existed and decrypted to non-empty text, even if
            // parsing stopped part way.
            return found;
        }

        /// <summary>
        /// A lighter load that reads only the GeneralInfo section of Info.tvt plus the episode
        /// list. It resets no lists, so cast, crew, album and genre data keep whatever they already
        /// held.
        /// </summary>
        public bool LoadShowInfoXmlForFavsPage()
        {
            bool found = false;
            if (File.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Info.tvt"))
            {
                found = true;
                string str = Encryption.DecryptXML(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Info.tvt");
                if (str == "")
                    return false;
                XmlReader reader = new XmlTextReader(new StringReader(str));
                XmlDocument xmlDoc = new XmlDocument();
                try
                {
                    xmlDoc.Load(reader);

                    for (int i = 0; i < xmlDoc.DocumentElement.ChildNodes.Count; i++)
                    {
                        if (xmlDoc.DocumentElement.ChildNodes[i].Name == "GeneralInfo")
                            for (int j = 0; j < xmlDoc.DocumentElement.ChildNodes[i].ChildNodes.Count; j++)
                            {
                                switch (xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].Name)
                                {
                                    case "ShowID":
                                        ShowID = Convert.ToInt32(
                                            xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText);
                                        break;
                                    case "Country":
                                        Country = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                        break;
                                    case "Network":
                                        Network.Name = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                        break;
                                    case "Status":
                                        Status = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                        break;
                                    case "Started":
                                        Started = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                        break;
                                    case "Ended":
                                        Ended = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                        break;
                                    case "NumOfSeasons":
                                        NumOfSeasons = Convert.ToInt32(
                                            xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText);
                                        break;
                                    case "RunTime":
                                        RunTime = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                        break;
                                    case "AirDate":
                                        AirDate = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                        break;
                                    case "Rating":
                                        Rating = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                        break;
                                    case "ThemeName":
                                        ThemeName = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                        break;
                                    case "Description":
                                        Description = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                        break;
                                    case "Classification":
                                        Classification = xmlDoc.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText;
                                        break;
                                }
                            }
                    }
                    reader.Close();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message + ", Show Load");
                }

                // Genres is not read from the file here, so it must already be non-null. A null
                // list makes GetGenresString throw outside the try.
                GenresString = GetGenresString(Genres);
                LoadAllSeasonsXml();
            }
            return found;

        }

        /*
         * this function receives a string and returns true if it's empty or false if it's not
         */
        public static bool EmptyGenre(string s)
        {
            // A predicate for List.RemoveAll. Only the exact empty string matches, so a genre made
            // of spaces is kept.
            if (s == "")
                return true;
            return false;
        }

        /*
         * this function loads the show's episodes from the xml file
         */
        public void LoadNetworkAndEpInfoXml()
        {
            // Only reloads the episode list; no Network method is called here.
            LoadAllSeasonsXml();
        }

        /*
         * this function loads the show's episode list from the xml file 
         */
        //episode info xml load
        public void LoadAllSeasonsXml()
        {
            // Does nothing when EpisodeList.tvt is missing, leaving Seasons and Special as they
            // were. When the file exists, both lists are replaced before decryption, so an empty
            // decryption result leaves them empty.
            if (File.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/EpisodeList.tvt"))
            {
                Seasons = new List<Season>();
                Special = new List<Episode>();

                string str = Encryption.DecryptXML(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/EpisodeList.tvt");
                if (str == "")
                    return;
                XmlReader reader = new XmlTextReader(new StringReader(str));
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement Season, Episode;
                string name = "";
                string role = "";
                string URL = "";
                try
                {
                    xmlDoc.Load(reader);
                    reader.Close();

                    // ChildNodes[0] is taken as the Seasons section and ChildNodes[1] as the
                    // Special section, the order SaveAllSeasons writes them.
                    for (int i = 0; i < xmlDoc.DocumentElement.ChildNodes[0].ChildNodes.Count; i++)
                    {

                        Season = (XmlElement)xmlDoc.DocumentElement.ChildNodes[0].ChildNodes[i];
                        // The season number comes from the element name, so "Season12" becomes 12.
                        // The season is added before its episodes, which keeps this.Seasons[i]
                        // equal to the season just created.
                        this.Seasons.Add(new Season(Convert.ToInt32(Season.Name.Replace("Season", ""))));
                        for (int j = 0; j < Season.ChildNodes.Count; j++)
                        {
                            Episode = (XmlElement)Season.ChildNodes[j];
                            // The episode is appended first and then filled through
                            // this.Seasons[i][j]. This works because each new season starts empty,
                            // so j equals the episode's position in it.
                            this.Seasons[i].Add(new Episode(engine));
                            for (int k = 0; k < Episode.ChildNodes.Count; k++)
                            {
                                string str_1 = Episode.ChildNodes[k].Name;
                                switch (str_1)
                                {
                                    case "GeneralInfo":
                                        for (int l = 0; l < Episode.ChildNodes[k].ChildNodes.Count; l++)
                                            switch (Episode.ChildNodes[k].ChildNodes[l].Name)
                                            {
                                                case "Name":
                                                    this.Seasons[i][j].Name = Episode.ChildNodes[k].ChildNodes[l].InnerText;
                                                    break;
                                                case "EpNum":
                                                    this.Seasons[i][j].EpSNum = Convert.ToInt32(Episode.ChildNodes[k].ChildNodes[l].InnerText);
                                                    break;
                                                case "Date":
                                                    this.Seasons[i][j].EpDate = Episode.ChildNodes[k].ChildNodes[l].InnerText;
                                                    break;
                                                case "Rating":
                                                    this.Seasons[i][j].Rating = Episode.ChildNodes[k].ChildNodes[l].InnerText;
                                                    break;
                                                case "Description":
                                                    this.Seasons[i][j].Description = Episode.ChildNodes[k].ChildNodes[l].InnerText;
                                                    break;
                                            }
                                        break;
                                    case "Links":
                                        for (int l = 0; l < Episode.ChildNodes[k].ChildNodes.Count; l++)
                                            switch (Episode.ChildNodes[k].ChildNodes[l].Name)
                                            {
                                                case "TVRageURL":
                                                    this.Seasons[i][j].EpTVRageLink = Episode.ChildNodes[k].ChildNodes[l].InnerText;
                                                    break;
                                                case "ImageURL":
                                                    this.Seasons[i][j].ImageURL = Episode.ChildNodes[k].ChildNodes[l].InnerText;
                                                    break;
                                                case "VideoURL":
                                                    this.Seasons[i][j].VideoURL = Episode.ChildNodes[k].ChildNodes[l].InnerText;
                                                    break;
                                            }
                                        break;
                                    case "GuestStars":
                                        for (int l = 0; l < Episode.ChildNodes[k].ChildNodes.Count; l++)
                                        {
                                            name = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[0].InnerText;
                                            role = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[1].InnerText;
                                            URL = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[2].InnerText;
                                            this.Seasons[i][j].GuestStars.Add(new Person(engine, name, role, URL, "Cast"));
                                        }
                                        break;
                                    case "Directors":
                                        for (int l = 0; l < Episode.ChildNodes[k].ChildNodes.Count; l++)
                                        {
                                            name = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[0].InnerText;
                                            URL = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[1].InnerText;
                                            // Crew people in the file carry no role, so each
                                            // section assigns a fixed one: Director, Writer, Story
                                            // Writer or Teleplay Writer.
                                            Person p = new Person(engine, name, "Director", URL, "Crew");
                                            this.Seasons[i][j].Directors.Add(p);
                                        }
                                        break;
                                    case "Writers":
                                        for (int l = 0; l < Episode.ChildNodes[k].ChildNodes.Count; l++)
                                        {
                                            name = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[0].InnerText;
                                            URL = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[1].InnerText;
                                            Person p = new Person(engine, name, "Writer", URL, "Crew");
                                            this.Seasons[i][j].Writers.Add(p);
                                        }
                                        break;
                                    case "StoryWriters":
                                        for (int l = 0; l < Episode.ChildNodes[k].ChildNodes.Count; l++)
                                        {
                                            name = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[0].InnerText;
                                            URL = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[1].InnerText;
                                            Person p = new Person(engine, name, "Story Writer", URL, "Crew");
                                            this.Seasons[i][j].StoryWriters.Add(p);
                                        }
                                        break;
                                    case "TeleplayWriters":
                                        for (int l = 0; l < Episode.ChildNodes[k].ChildNodes.Count; l++)
                                        {
                                            name = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[0].InnerText;
                                            URL = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[1].InnerText;
                                            Person p = new Person(engine, name, "Teleplay Writer", URL, "Crew");
                                            this.Seasons[i][j].TeleplayWriters.Add(p);
                                        }
                                        break;
                                }
                            }
                        }
                    }


                    // Specials go through the same per-episode parsing, indexed by i in
                    // this.Special.
                    for (int i = 0; i < xmlDoc.DocumentElement.ChildNodes[1].ChildNodes.Count; i++)
                    {

                        Episode = (XmlElement)xmlDoc.DocumentElement.ChildNodes[1].ChildNodes[i];
                        this.Special.Add(new Episode(engine));
                        for (int k = 0; k < Episode.ChildNodes.Count; k++)
                        {
                            string str_1 = Episode.ChildNodes[k].Name;
                            switch (str_1)
                            {
                                case "GeneralInfo":
                                    for (int l = 0; l < Episode.ChildNodes[k].ChildNodes.Count; l++)
                                        switch (Episode.ChildNodes[k].ChildNodes[l].Name)
                                        {
                                            case "Name":
                                                this.Special[i].Name = Episode.ChildNodes[k].ChildNodes[l].InnerText;
                                                break;
                                            case "EpNum":
                                                this.Special[i].EpSNum = Convert.ToInt32(Episode.ChildNodes[k].ChildNodes[l].InnerText);
                                                break;
                                            case "Date":
                                                this.Special[i].EpDate = Episode.ChildNodes[k].ChildNodes[l].InnerText;
                                                break;
                                            case "Rating":
                                                this.Special[i].Rating = Episode.ChildNodes[k].ChildNodes[l].InnerText;
                                                break;
                                            case "Description":
                                                this.Special[i].Description = Episode.ChildNodes[k].ChildNodes[l].InnerText;
                                                break;
                                        }
                                    break;
                                case "Links":
                                    for (int l = 0; l < Episode.ChildNodes[k].ChildNodes.Count; l++)
                                        switch (Episode.ChildNodes[k].ChildNodes[l].Name)
                                        {
                                            case "TVRageURL":
                                                this.Special[i].EpTVRageLink = Episode.ChildNodes[k].ChildNodes[l].InnerText;
                                                break;
                                            case "ImageURL":
                                                this.Special[i].ImageURL = Episode.ChildNodes[k].ChildNodes[l].InnerText;
                                                break;
                                            case "VideoURL":
                                                this.Special[i].VideoURL = Episode.ChildNodes[k].ChildNodes[l].InnerText;
                                                break;
                                        }
                                    break;
                                case "GuestStars":
                                    for (int l = 0; l < Episode.ChildNodes[k].ChildNodes.Count; l++)
                                    {
                                        name = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[0].InnerText;
                                        role = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[1].InnerText;
                                        URL = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[2].InnerText;
                                        this.Special[i].GuestStars.Add(new Person(engine, name, role, URL, "Cast"));
                                    }
                                    break;
                                case "Directors":
                                    for (int l = 0; l < Episode.ChildNodes[k].ChildNodes.Count; l++)
                                    {
                                        name = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[0].InnerText;
                                        URL = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[1].InnerText;
                                        Person p = new Person(engine, name, "Director", URL, "Crew");
                                        this.Special[i].Directors.Add(p);
                                    }
                                    break;
                                case "Writers":
                                    for (int l = 0; l < Episode.ChildNodes[k].ChildNodes.Count; l++)
                                    {
                                        name = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[0].InnerText;
                                        URL = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[1].InnerText;
                                        Person p = new Person(engine, name, "Writer", URL, "Crew");
                                        this.Special[i].Writers.Add(p);
                                    }
                                    break;
                                case "StoryWriters":
                                    for (int l = 0; l < Episode.ChildNodes[k].ChildNodes.Count; l++)
                                    {
                                        name = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[0].InnerText;
                                        URL = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[1].InnerText;
                                        Person p = new Person(engine, name, "Story Writer", URL, "Crew");
                                        this.Special[i].StoryWriters.Add(p);
                                    }
                                    break;
                                case "TeleplayWriters":
                                    for (int l = 0; l < Episode.ChildNodes[k].ChildNodes.Count; l++)
                                    {
                                        name = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[0].InnerText;
                                        URL = Episode.ChildNodes[k].ChildNodes[l].ChildNodes[1].InnerText;
                                        Person p = new Person(engine, name, "Teleplay Writer", URL, "Crew");
                                        this.Special[i].TeleplayWriters.Add(p);
                                    }
                                    break;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure, such as a season element whose name is not "Season" followed by
                    // an integer, is shown to the user. Seasons and episodes built before the
                    // failure remain in the lists.
                    JALNERO.TriggerBox.Appear(e.Message, "LoadAllSeasonsXmlException");
                }
            }
        }

        /*
         * this function loads the show's ost from the internet
         */
        // ost loader
        public void LoadOST()
        {
            // MerchURL is set from TVRageURL before parsing and stays set even if the parse fails.
            // SaveShowInfo stores it under Links.
            MerchURL = TVRageURL + "/merchandise/merchandise_type--2";

            TVrageShowMerchandiseParser Parser = new TVrageShowMerchandiseParser();
            Parser.Parse(engine, MerchURL);

            // OST is replaced, so albums from an earlier load are dropped, not merged.
            OST = new List<Album>();

            for (int i = 0; i < Parser.Albums.Count; i++)
            {
                OST.Add(new Album(engine,  Name, Parser.Albums[i].Title, Parser.Albums[i].ImageURL, Parser.Albums[i].ReleaseDate, Parser.Albums[i].ProductionCompany, Parser.Albums[i].Description));
            }
        }

        /*
         * this function loads the show's Official URL from the internet 
         */
        public void LoadOfficialLink()
        {
            TVrageShowLinkParser Parser = new TVrageShowLinkParser();
            // The parser gets the show's name together with the links page, and OfficialURL takes
            // whatever the parser leaves in link.
            Parser.Parse(TVRageURL + "/other/links/", Name);
            OfficialURL = Parser.link;
        }

        /*
         * this function loads the show's rating from IMDB.com
         */
        public void LoadShowRating()
        {
            try
            {
                // Once ShowRatingLoaded is set, later calls skip the download and only raise
                // Rating_DoneLoading. Parser exceptions other than thread interruption or abort
                // propagate and leave the flag false.
                if (!ShowRatingLoaded)
                {
                    IMDBShowRatingParser Parser = new IMDBShowRatingParser();
                    Rating = Parser.Parse(IMDBURL);
                }
                // The flag is set before the event, as for the general info.
                ShowRatingLoaded = true;
                if (Rating_DoneLoading != null) { Rating_DoneLoading(this, new EventArgs()); }
            }
            catch (ThreadInterruptedException) { }
            catch (ThreadAbortException) { }
        }

        /*
         * this function loads the show's episodes' rating from IMDB.com
         */
        public void LoadEpisodesRating()
        {
            // Looks up each episode by season Number and EpSNum rather than list position, so
            // season 2 episode 5 asks the parser for (2, 5). Special episodes are not rated, and
            // Seasons must be non-null.
            IMDBEpRatingParser Parser = new IMDBEpRatingParser();
            Parser.Parse(IMDBURL);
            for (int i = 0; i < Seasons.Count; i++)
            {
                for (int j = 0; j < Seasons[i].Count; j++)
                {
                    Seasons[i][j].Rating = Parser.GetRating(Seasons[i].Number, Seasons[i][j].EpSNum);
                }
            }
        }

        /*
         * this function sets the show's theme URL from televisiontunes.com
         */
        public void SetThemeURL()
        {
            // The link is built from ThemeModifyName(Name), so a show named "The Blue Room" asks
            // for the file Blue_Room_(The). If the check fails, the field goes back to "-", its
            // default.
            ThemeURL = "http://www.televisiontunes.com/download.php?f=" + ThemeModifyName(Name);
            // UrlIsValid makes a live request, so this call blocks until the server answers or the
            // request fails.
            if (!UrlIsValid(ThemeURL))
            {
                ThemeURL = "-";
            }
        }

        /*
         * this function returns the show's mini image file path
         */
        public string GetMiniImagesLocalPath()
        {
            // Creates the MiniImages folder on first use and returns the .jpg path for the
            // sanitised name; it does not check that the file exists. These paths use backslashes
            // while the show paths use forward slashes, and Windows accepts both.
            if (!Directory.Exists(engine.dataPath + "\\MiniImages"))
            {
                Directory.CreateDirectory(engine.dataPath + "\\MiniImages");
            }
            return engine.dataPath + "\\MiniImages\\" + StringEdit.CheckForSpecialChars(Name) + ".jpg";
        }

        /*
          * this function returns the show's mini image url from TVRage.com
          */
        public string GetMiniImagesURL()
        {
            // URLs containing "tvrage" in any letter case are returned unchanged. Others get
            // "/tiny" inserted: IndexOf("/images/") + 7 points at the slash after "images", so
            // a/images/x.jpg becomes a/images/tiny/x.jpg. An unknown PicURL gives "-".
            if (PicURL != "-")
            {
                if (PicURL.ToLower().Contains("tvrage"))
                {
                    return PicURL;
                }
                else
                {
                    return PicURL.Substring(0, PicURL.IndexOf("/images/") + 7) + "/tiny" + PicURL.Substring(PicURL.IndexOf("/images/") + 7);
                }
            }
            return "-";
        }

        /*
          * this function returns the show's small image file path
          */
        public string GetSmallImagesLocalPath()
        {
            // Only builds the path to the file that DownloadImage and DownloadImageTempFirst
            // write; it does not check that the file exists.
            return engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Image.jpg";
        }

        /*
          * this function returns the show's small image url from TVRage.com
          */
        public string GetSmallImagesURL()
        {
            // Same rewrite as GetMiniImagesURL but with "/small", so a/images/x.jpg becomes
            // a/images/small/x.jpg.
            if (PicURL != "-")
            {
                if (PicURL.ToLower().Contains("tvrage"))
                {
                    return PicURL;
                }
                else
                {
                    return PicURL.Substring(0, PicURL.IndexOf("/images/") + 7) + "/small" + PicURL.Substring(PicURL.IndexOf("/images/") + 7);
                }
            }
            return "-";
        }

        /*
         * this functions returns the show's big image file path or if the show 
         * isn't saved returns the show's big image URL from TVRage.com or '-'
         */
        public string GetImagePathOrURL()
        {
            // Three cases, checked in order. A saved image gives its local path; a saved show
            // without an image gives "-"; an unsaved show gives PicURL, which may itself be "-".
            if (File.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Image.jpg"))
                return engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Image.jpg";
            if (File.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(Name) + "/Info.tvt"))
                return "-";
            return PicURL;
        }

        /*
         * this functions returns the show's flag image file path or '-'
         */
        public string GetFlagImagePathOrURL()
        {
            // Builds a local flag file name from the URL's last segment, cutting it at its first
            // dot and adding ".png", so a URL ending in /fr.gif maps to dataPath\Flags\fr.png.
            // That path is returned only if the file exists. Otherwise, or when FlagURL is "-",
            // the result is "-", never the remote URL.
            if (FlagURL != "-")
            {
                int index = FlagURL.LastIndexOf("/");
                string s = "Flags\\" + FlagURL.Substring(index + 1);
                s = s.Substring(0, s.IndexOf('.')) + ".png";
                if (File.Exists(engine.dataPath + "\\" + s))
                {
                    return engine.dataPath + "\\" + s;
                }
            }
            return "-";
        }

        /*
         * this function filters the text from any unwanted symbols
         */
        public string Filter(string text)
        {
            // Lower-cases the text, turns " - " into "_" and "-and-" into " and ". It then maps
            // spaces and slashes to "_" and drops apostrophes, dots, colons, parentheses,
            // exclamation marks and commas. "Law & Order: SVU" becomes "law_&_order_svu", and
            // "x-and-y" becomes "x_and_y". Because " - " is replaced first, "a - b" gives "a_b".
            string Result = "";
            string TempStr = text;
            TempStr = TempStr.ToLower();
            TempStr = TempStr.Replace(" - ", "_");
            TempStr = TempStr.Replace("-and-", " and ");
            for (int i = 0; i < TempStr.Length; i++)
            {
                if (TempStr[i].Equals(' ') || TempStr[i].Equals('/'))
                {
                    Result += "_";
                }
                else if (!TempStr[i].Equals('\'') &&
                        !TempStr[i].Equals('.') &&
                        !TempStr[i].Equals(':') &&
                        !TempStr[i].Equals('(') &&
                        !TempStr[i].Equals(')') &&
                        !TempStr[i].Equals('!') &&
                        !TempStr[i].Equals(','))
                {
                    Result += TempStr[i];
                }
            }
            return Result;
        }

        /*
         * this function modifies the show's name so it can be used with the
         * icons' URLs from TVRage.com
         */
        public string ModifyName(string text)
        {
            // Lower-cases, removes the first " of", strips a leading "the ", turns spaces into
            // hyphens, drops apostrophes and dots, then removes &quot; entities. "The Hall of
            // Mirrors" becomes "hall-mirrors". Only the first " of" is removed.
            string Result = "";
            string TempStr = text;
            TempStr = TempStr.ToLower();
            if (TempStr.Contains(" of "))
            {
                TempStr = TempStr.Remove(TempStr.IndexOf(" of "), 3);
            }
            // The Length > 3 test keeps Substring(0, 4) in range. A name that is exactly "the "
            // becomes empty.
            if (TempStr.Length > 3 && TempStr.Substring(0, 4).Equals("the "))
            {
                TempStr = TempStr.Substring(4);
            }
            for (int i = 0; i < TempStr.Length; i++)
            {
                if (TempStr[i].Equals(' '))
                {
                    Result += "-";
                }
                else if (!TempStr[i].Equals('\'') &&
                        !TempStr[i].Equals('.'))
                {
                    Result += TempStr[i];
                }
            }
            Result = Result.Replace("&quot;", "");
            return Result;
        }

        /*
         * this function modifies the show's name so it can be used with the
         * themes' download URLs from televisiontunes.com
         */
        public string ThemeModifyName(string s)
        {
            // Keeps the original letter case, so only a leading "The " with a capital T is moved
            // to the end as "_(The)". It also removes the first " of", turns spaces into
            // underscores and drops apostrophes, dots and exclamation marks. "The Hall of
            // Mirrors!" becomes "Hall_Mirrors_(The)".
            string Result = "";
            string TempStr = s;
            bool TheInName = false;
            if (TempStr.Contains(" of "))
            {
                TempStr = TempStr.Remove(TempStr.IndexOf(" of "), 3);
            }
            if (TempStr.Length > 3 && TempStr.Substring(0, 4).Equals("The "))
            {
                TempStr = TempStr.Substring(4);
                TheInName = true;
            }
            for (int i = 0; i < TempStr.Length; i++)
            {
                if (TempStr[i].Equals(' '))
                {
                    Result += "_";
                }
                else if (!TempStr[i].Equals('\'') &&
                        !TempStr[i].Equals('.') &&
                        !TempStr[i].Equals('!'))
                {
                    Result += TempStr[i];
                }
            }
            if (TheInName)
                Result += "_(The)";
            return Result;
        }

        /*
         * this function returns the show's gnres string from a gneres list
         */
        public string GetGenresString(List<string> genres)
        {
            // Joins the entries with ", " and returns "-" for an empty list, the same marker the
            // constructors use. Drama and Comedy give "Drama, Comedy". Throws on a null list.
            string temp = "";
            for (int i = 0; i < genres.Count; i++)
            {
                if (i != 0)
                    temp += ", ";
                temp += genres[i];
            }
            if (genres.Count == 0)
            {
                temp = "-";
            }
            return temp;
        }

        /*
         * this function returns the show's gnres list from a gneres string
         */
        public List<string> GetGenresList(string genres)
        {
            // Normalises ", " to "," and splits, so "Drama, Comedy" and "Drama,Comedy" both give
            // two entries. The marker "-" comes back as a one-entry list holding "-". Empty pieces
            // stay in the list until a caller removes them with EmptyGenre.
            List<string> GenreList = new List<string>();
            genres = genres.Replace(", ", ",");
            string[] temp = genres.Split(',');
            GenreList.AddRange(temp);
            return GenreList;
        }

        /*
         * this function modifies the show's name so it can be used with the
         * url of the episode list from epguides.com
         */
        public string EpGuidesModifyName(string text)
        {
            // Lower-cases, strips a leading "the ", drops apostrophes, dots, spaces and hyphens,
            // then removes &quot; entities. "The X-Men's Day" becomes "xmensday". Unlike
            // ModifyName, " of " is kept.
            string Result = "";
            string TempStr = text;
            TempStr = TempStr.ToLower();
            if (TempStr.Length > 3 && TempStr.Substring(0, 4).Equals("the "))
            {
                TempStr = TempStr.Substring(4);
            }
            for (int i = 0; i < TempStr.Length; i++)
            {
                if (!TempStr[i].Equals('\'') &&
                    !TempStr[i].Equals('.') &&
                    !TempStr[i].Equals(' ') &&
                    !TempStr[i].Equals('-'))
                {
                    Result += TempStr[i];
                }
            }
            Result = Result.Replace("&quot;", "");
            return Result;
        }

        /*
         * this function returns a season object by its number
         */
        public Season GetSeason(int num)
        {
            // Matches on Season.Number, not list position. When no season has that number, it
            // returns a new empty Season numbered 0 instead of null, and that Season is not added
            // to Seasons.
            for (int i = 0; i < Seasons.Count; i++)
            {
                if (Seasons[i].Number == num)
                {
                    return Seasons[i];
                }
            }
            return new Season(0);
        }

        /*
         * this function returns an episode object by its name
         */
        public Episode GetEpisodeByName(string name)
        {
            // Numbered seasons are searched first, and Special only when no season episode
            // matched. Names must match exactly, and null is returned when nothing matches.
            bool found = false;
            Episode ep = null;
            for (int i = 0; i < Seasons.Count; i++)
            {
                for (int j = 0; j < Seasons[i].Count; j++)
                {
                    if (Seasons[i][j].Name == name)
                    {
                        ep = (Seasons[i][j]);
                        found = true;
                        break;
                    }
                }
            }
            if (!found)
            {
                for (int i = 0; i < Special.Count; i++)
                {
                    if (Special[i].Name == name)
                    {
                        ep = (Special[i]);
                        break;
                    }
                }
            }
            return ep;
        }

        /*
         * this function returns the next episode of an episode in the episode list by name
         */
        public Episode GetNextEpisodeByName(string name)
        {
            // Inside a season, returns the next episode. At a season's end, returns the first
            // episode of the following season if that season is non-empty, and otherwise the first
            // special. For example, the last episode of season 2 leads to Special[0] when season 3
            // is empty. The last special, or a name not found, gives null.
            bool found = false;
            Episode ep = null;
            for (int i = 0; i < Seasons.Count; i++)
            {
                for (int j = 0; j < Seasons[i].Count; j++)
                {
                    if (Seasons[i][j].Name == name)
                    {
                        if (j < Seasons[i].Count - 1)
                        {
                            ep = Seasons[i][j + 1];
                        }
                        else if (i < Seasons.Count - 1 && Seasons[i + 1].Count > 0)
                        {
                            ep = Seasons[i + 1][0];
                        }
                        else if (Special.Count > 0)
                        {
                            ep = Special[0];
                        }
                        found = true;
                        break;
                    }
                }
            }
            if (!found)
            {
                for (int i = 0; i < Special.Count; i++)
                {
                    if (Special[i].Name == name)
                    {
                        if (i < Special.Count - 1)
                        {
                            ep = Special[i + 1];
                        }
                        break;
                    }
                }
            }
            return ep;
        }

        /*
         * this function returns the previous episode of an episode in the episode list by name
         */
        public Episode GetPrevEpisodeByName(string name)
        {
            // The mirror of GetNextEpisodeByName. A season's first episode steps back to the last
            // episode of the previous season if that one is non-empty, and otherwise gives null.
            // The first special steps back to the last episode of the last season, and a name not
            // found gives null.
            bool found = false;
            Episode ep = null;
            for (int i = 0; i < Seasons.Count; i++)
            {
                for (int j = 0; j < Seasons[i].Count; j++)
                {
                    if (Seasons[i][j].Name == name)
                    {
                        if (j > 0)
                        {
                            ep = Seasons[i][j - 1];
                        }
                        else if (i > 0 && Seasons[i - 1].Count > 0)
                        {
                            ep = Seasons[i - 1][Seasons[i - 1].Count - 1];
                        }
                        found = true;
                        break;
                    }
                }
            }
            if (!found)
            {
                for (int i = 0; i < Special.Count; i++)
                {
                    if (Special[i].Name == name)
                    {
                        if (i > 0)
                        {
                            ep = Special[i - 1];
                        }
                        else if (Seasons.Count > 0 && Seasons[Seasons.Count - 1].Count > 0)
                        {
                            ep = Seasons[Seasons.Count - 1][Seasons[Seasons.Count - 1].Count - 1];
                        }
                        break;
                    }
                }
            }
            return ep;
        }

        /*
         * this function returns a person from the show's cast or crew lists by
         * the person's Name and Role
         */
        public Person GetPersonByNameAndRole(string name, string role)
        {
            // Both name and role must match, so one person listed under two roles is found per
            // role. Cast is searched before crew, and null comes back when neither list matches.
            // Cast must be non-null, which it is not after EmptyShowRestInfo.
            bool found = false;
            Person p = null;
            for (int i = 0; i < this.Cast.Count; i++)
            {
                if (Cast[i].Name == name && Cast[i].Role == role)
                {
                    p = (Cast[i]);
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                for (int i = 0; i < Crew.Count; i++)
                {
                    if (Crew[i].Name == name && Crew[i].Role == role)
                    {
                        p = (Crew[i]);
                        break;
                    }
                }
            }
            return p;
        }

        /*
         * this function returns the next person of the show's cast list by the 
         * person's Name and Role
         */
        public Person GetNextCastPersonByNameAndRole(string name, string role)
        {
            // Returns the cast entry after the match. The last entry, or no match, gives null.
            Person p = null;
            for (int i = 0; i < this.Cast.Count; i++)
            {
                if (Cast[i].Name == name && Cast[i].Role == role)
                {
                    if (i < Cast.Count - 1)
                    {
                        p = Cast[i + 1];
                    }
                    break;
                }
            }
            return p;
        }

        /*
         * this function returns the previous person of the show's cast list by its name and role
         */
        public Person GetPrevCastPersonByNameAndRole(string name, string role)
        {
            // Returns the cast entry before the match. The first entry, or no match, gives null.
            Person p = null;
            for (int i = 0; i < this.Cast.Count; i++)
            {
                if (Cast[i].Name == name && Cast[i].Role == role)
                {
                    if (i > 0)
                    {
                        p = Cast[i - 1];
                    }
                    break;
                }
            }
            return p;
        }

        /*
         * this function returns the next person of the show's crew list by its name and role
         */
        public Person GetNextCrewPersonByNameAndRole(string name, string role)
        {
            // Returns the crew entry after the match. The last entry, or no match, gives null.
            Person p = null;
            for (int i = 0; i < this.Crew.Count; i++)
            {
                if (Crew[i].Name == name && Crew[i].Role == role)
                {
                    if (i < Crew.Count - 1)
                    {
                        p = Crew[i + 1];
                    }
                    break;
                }
            }
            return p;
        }

        /*
         * this function returns the previous person of the show's crew list by its name and role
         */
        public Person GetPrevCrewPersonByNameAndRole(string name, string role)
        {
            // Returns the crew entry before the match. The first entry, or no match, gives null.
            Person p = null;
            for (int i = 0; i < this.Crew.Count; i++)
            {
                if (Crew[i].Name == name && Crew[i].Role == role)
                {
                    if (i > 0)
                    {
                        p = Crew[i - 1];
                    }
                    break;
                }
            }
            return p;
        }

        /*
         * this function returns the season number of an episode in the episode list by its name
         */
        public int GetEpisodeSeasonNumByName(string name)
        {
            // Returns the Number of the season that holds the named episode. A result of 0 means
            // no numbered season holds it, which is also what a special gives, since Special is
            // not searched.
            int SNum = 0;
            for (int i = 0; i < Seasons.Count; i++)
            {
                for (int j = 0; j < Seasons[i].Count; j++)
                {
                    if (Seasons[i][j].Name == name)
                    {
                        SNum = Seasons[i].Number;
                        break;
                    }
                }
            }
            return SNum;
        }

        /*
         * this function checks if this show fits any of the browse filters 
         * available, and adds it to the browse filters, if applicable
         */
        public void BrowseFilter()
        {
            // Adds this show's Name to every genre filter whose Name appears in Genres, and to
            // every network filter matching the cleaned network name. The Contains checks stop
            // repeated calls from adding the name twice. Genres must be non-null.
            for (int i = 0; i < engine.GenresBrowseFilters.Count; i++)
            {
                if (Genres.Contains(engine.GenresBrowseFilters[i].Name))
                    if (!engine.GenresBrowseFilters[i].ShowsNames.Contains(this.Name))
                        engine.GenresBrowseFilters[i].ShowsNames.Add(this.Name);
            }
            for (int i = 0; i < engine.NetworkBrowseFilters.Count; i++)
            {
                // TextFilter removes any part in parentheses and the outer spaces first, so a
                // network named "Channel (US)" matches a filter named "Channel".
                if ((TextFilter(this.Network.Name)) == engine.NetworkBrowseFilters[i].Name)
                    if (!this.engine.NetworkBrowseFilters[i].ShowsNames.Contains(this.Name))
                        this.engine.NetworkBrowseFilters[i].ShowsNames.Add(this.Name);
            }
        }

        /// <summary>
        /// Drops everything from a "(" up to and including the next ")", without nesting, then
        /// trims spaces at both ends and removes newlines last. " Channel (US) " becomes "Channel".
        /// An unclosed "(" drops the rest of the string.
        /// </summary>
        public string TextFilter(string s)
        {
            string temp = "";
            bool exclude = false;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(' && exclude == false)
                    exclude = true;
                else if (s[i] == ')' && exclude != false)
                    exclude = false;
                else if (exclude == false)
                    temp += s[i];
            }
            s = temp;
            while (s.Length > 0 && s[0] == ' ')
            {
                s = s.Substring(1);
            }
            for (int i = s.Length - 1; i >= 0; i--)
            {
                if (s[i] != ' ')
                    break;
                s = s.Substring(0, i);
            }
            s = s.Replace("\n", "");
            return s;
        }

        /*
         * this function checks if a season exists by its number
         */
        public bool SeasonExists(int num)
        {
            // Compares Season.Number values, not indexes, and does not look at Special.
            for (int i = 0; i < Seasons.Count; i++)
            {
                if (Seasons[i].Number == num)
                    return true;
            }
            return false;
        }

        /*
         * this function closes all show's threads
         */
        public void CloseAllThreads()
        {
            // If these threads are running LoadGeneralInfoWeb or LoadShowRating, those methods
            // catch ThreadInterruptedException and ThreadAbortException, so closing them raises no
            // error there.
            Engine.CloseThread(GeneralInfoThread);
            Engine.CloseThread(ShowRatingThread);
        }

        /*
         * this function returns if a url is valid or not
         */
        public static bool UrlIsValid(string URL)
        {
            // Counts as valid only when a response arrives and its ContentType contains "audio".
            // Any exception while requesting, such as an error status or a timeout, gives false.
            // WebRequest.Create sits outside the try, so a string it cannot parse as a URI throws
            // to the caller.
            WebRequest request = System.Net.WebRequest.Create(URL);
            try
            {
                using (WebResponse response = request.GetResponse())
                if (!(response.ContentType.Contains("audio")))
                    return false;
            }
            catch { return false; }
            return true;
        }

        /*
         * this function empties most of the show's info
         */
        public void EmptyShowRestInfo()            // free memory
        {
            // Releases the bulky data while keeping general info, links, Genres and Network. Cast,
            // crew, albums, similar shows and all episodes are cleared and set to null, and
            // OfficialURL returns to "-". Until a loader refills them, methods that walk Seasons,
            // Special, Cast or Crew throw; GetTotalEpNum is one that handles null.
            if (Crew != null)
            {
                Crew.Clear();
                Crew = null;
            }
            if (CrewNames != null)
            {
                CrewNames.Clear();
                CrewNames = null;
            }
            if (CrewRoles != null)
            {
                CrewRoles.Clear();
                CrewRoles = null;
            }
            if (Cast != null)
            {
                Cast.Clear();
                Cast = null;
            }
            if (CastNames != null)
            {
                CastNames.Clear();
                CastNames = null;
            }
            if (CastRoles != null)
            {
                CastRoles.Clear();
                CastRoles = null;
            }
            if (OST != null)
            {
                OST.Clear();
                OST = null;
            }
            if (SimilarShows != null)
            {
                SimilarShows.Clear();
                SimilarShows = null;
            }
            OfficialURL = "-";
            if (Seasons != null)
            {
                // Each episode is disposed before its list is cleared, the same way LoadEpInfoWeb
                // treats old episodes before a reload.
                for (int i = 0; i < Seasons.Count; i++)
                {
                    for (int j = 0; j < Seasons[i].Count; j++)
                    {
                        Seasons[i][j].DisposeAndClear();
                    }
                    Seasons[i].Clear();
                }
                Seasons.Clear();
                Seasons = null;
            }
            if (Special != null)
            {
                for (int i = 0; i < Special.Count; i++)
                {
                    Special[i].DisposeAndClear();
                }
                Special.Clear();
                Special = null;
            }
            // Forces a full collection right after the references are dropped.
            System.GC.Collect();
        }

        /*
         * this function empties most of the show's info
         */
        public void EmptyFavShowRestInfo()          // free memory
        {
            // The same release as EmptyShowRestInfo except that Seasons and Special are kept, so
            // episode lookups and navigation keep working.
            if (Crew != null)
            {
                Crew.Clear();
                Crew = null;
            }
            if (CrewNames != null)
            {
                CrewNames.Clear();
                CrewNames = null;
            }
            if (CrewRoles != null)
            {
                CrewRoles.Clear();
                CrewRoles = null;
            }
            if (Cast != null)
            {
                Cast.Clear();
                Cast = null;
            }
            if (CastNames != null)
            {
                CastNames.Clear();
                CastNames = null;
            }
            if (CastRoles != null)
            {
                CastRoles.Clear();
                CastRoles = null;
            }
            if (OST != null)
            {
                OST.Clear();
                OST = null;
            }
            if (SimilarShows != null)
            {
                SimilarShows.Clear();
                SimilarShows = null;
            }
            OfficialURL = "-";
            System.GC.Collect();
        }

        /*
         * this function checks if the specified episode is the first one of the show
         */
        public bool IsFirstEpisode(string episodeName)
        {
            // Only the first non-empty season is checked: its first episode decides the answer and
            // later seasons are not examined. Special[0] counts as first only when there are no
            // seasons or all of them are empty.
            for (int i = 0; i < Seasons.Count; i++)
            {
                if (Seasons[i].Count > 0)
                {
                    if (Seasons[i][0].Name == episodeName)
                        return true;
                    else return false;
                }
            }
            if (Special.Count > 0 && Special[0].Name == episodeName) return true;
            return false;
        }

        /*
         * this function checks if the specified episode is the last one of the show
         */
        public bool IsLastEpisode(string episodeName)
        {
            // When any specials exist, only the last special counts as last, in line with
            // GetNextEpisodeByName, which moves from the seasons into Special. Otherwise the last
            // episode of the last non-empty season is checked.
            if (Special.Count > 0)
            {
                if (Special[Special.Count - 1].Name == episodeName)
                    return true;
                else return false;
            }
            for (int i = Seasons.Count - 1; i >= 0; i--)
            {
                if (Seasons[i].Count > 0)
                {
                    if (Seasons[i][Seasons[i].Count - 1].Name == episodeName)
                        return true;
                    else return false;
                }
            }
            return false;
        }

        /*
         * this function checks if the specified person is the first one listed in the Cast list of the show
         */
        public bool IsFirstCastPerson(string name, string role)
        {
            // Both name and role must match the first cast entry. An empty list gives false, but a
            // null Cast throws.
            if (Cast.Count > 0 && Cast[0].Name == name && Cast[0].Role == role) return true;
            return false;
        }

        /*
         * this function checks if the specified person is the last one listed in the Cast list of the show
         */
        public bool IsLastCastPerson(string name, string role)
        {
            // Compares against the final cast entry; an empty list gives false.
            if (Cast.Count > 0 && Cast[Cast.Count - 1].Name == name && Cast[Cast.Count - 1].Role == role)
                return true;
            return false;
        }

        /*
         * this function checks if the specified person is the first one listed in the Crew list of the show
         */
        public bool IsFirstCrewPerson(string name, string role)
        {
            // Both name and role must match the first crew entry. An empty list gives false, but a
            // null Crew throws.
            if (Crew.Count > 0 && Crew[0].Name == name && Crew[0].Role == role) return true;
            return false;
        }

        /*
         * this function checks if the specified person is the last one listed in the Crew list of the show
         */
        public bool IsLastCrewPerson(string name, string role)
        {
            // Compares against the final crew entry; an empty list gives false.
            if (Crew.Count > 0 && Crew[Crew.Count - 1].Name == name && Crew[Crew.Count - 1].Role == role)
                return true;
            return false;
        }
    }
}
