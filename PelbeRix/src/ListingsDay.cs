/*
 * Holds one day's TV listings and turns listing text into episode fields. A ListingsDay starts
 * empty and gets its date from SetDate. AddEpisode appends an entry, and SetInfoToLastEp,
 * AddPicURLToLastEp and AddShowLinkToLastEp then fill in the newest entry, so they must follow
 * AddEpisode. Air times are parsed from text like "8:30pm" and placed on the day's Date.
 */
using System;
using System.Collections.Generic;

namespace PelbeRix
{
    #region NewShow
    public class NewShow
    {
        public string Name;
        public DateTime DateAdded;

        public NewShow(string name, DateTime dateAdded)
        {
            Name = name;
            DateAdded = dateAdded;
        }
    }
    #endregion

    #region ListingsDay
    public class ListingsDay
    {
        public List<ListingsEpisode> listingEpisodes;
        /// <summary>
        /// Only its year, month and day are used, as the date of every parsed air time; before
        /// SetDate it holds DateTime's default.
        /// </summary>
        public DateTime Date;

        public ListingsDay()
        {
            listingEpisodes = new List<ListingsEpisode>();
            Date = new DateTime();
        }

        public void SetDate(DateTime date)
        {
            Date = date;
        }

        /// <summary>
        /// Parses a 12-hour clock string. "8:30pm" adds 12 for pm and leaves "8:30", giving 20:30;
        /// "12pm" reaches 24 and drops to 12:00, and "12am" drops from 12 to 0. Text with neither
        /// "am" nor "pm", or a non-numeric part, throws inside the try and yields midnight.
        /// </summary>
        public DateTime AnalyizeShareTVDateString(string text)
        {
            int h = 0;
            int m = 0;
            try
            {
                if (text.Contains("pm"))
                {
                    h += 12;
                    text = text.Remove(text.IndexOf("pm"));
                }   
                else text = text.Remove(text.IndexOf("am"));
                while (text.StartsWith(" ")) text = text.Substring(1);
                while (text.EndsWith(" ")) text = text.Substring(0, text.Length - 1);

                if (text.Contains(":"))
                {
                    h += Convert.ToInt32(text.Split(':')[0]);
                    m = Convert.ToInt32(text.Split(':')[1]);
                    if (h == 24 || h  == 12) h -= 12;
                }
                else
                {
                    h += Convert.ToInt32(text);
                    if (h == 24 || h == 12) h -= 12;
                }

                // Wraps any hour still past 23, so "13pm" gives 25 and becomes 1.
                if (h >= 24) h -= 24;
                else if (h < 0) h += 24;

            }
            catch
            {
                h = 0;
                m = 0;
            }

            return new DateTime(Date.Year, Date.Month, Date.Day, h, m, 0);
        }

        /// <summary>
        /// Text like "S01E02 on NBC at 8pm" gives "S01E02". Text with no " on " returns what
        /// precedes " at ". Returns "-" when " at " is missing.
        /// </summary>
        public string GetEpNum(string text)
        {
            string ep = "-";
            if (text.Contains(" on ") && text.Contains(" at "))
            {
                ep = text.Split(new string[] { " on " }, StringSplitOptions.None)[0];
            }
            else if (text.Contains(" at "))
            {
                ep = text.Split(new string[] { " at " }, StringSplitOptions.None)[0];
            }
            return ep;
        }

        /// <summary>
        /// Both branches parse the text after the first " at ", so only that marker matters.
        /// Without it the result is DateTime's default, not a time on Date.
        /// </summary>
        public DateTime GetAirTime(string text)
        {
            DateTime dateTime = new DateTime();

            string timeString = "-";

            if (text.Contains(" on ") && text.Contains(" at "))
            {
                
                timeString = text.Split(new string[] { " at " }, StringSplitOptions.None)[1];
                dateTime = AnalyizeShareTVDateString(timeString);
            }
            else if (text.Contains(" at "))
            {
                
                timeString = text.Split(new string[] { " at " }, StringSplitOptions.None)[1];
                dateTime = AnalyizeShareTVDateString(timeString);
            }
            return dateTime;
        }

        /// <summary>
        /// Gives the text between " on " and the following " at ", such as "Net" from "S01E02 on
        /// Net at 8pm".
        /// </summary>
        public string GetNetwork(string text)
        {
            string network = "-";
            if (text.Contains(" on ") && text.Contains(" at "))
            {
                network = text.Split(new string[] { " on " }, StringSplitOptions.None)[1].Split(new string[] { " at " }, StringSplitOptions.None)[0];
            }
            return network;
        }

        public void AddEpisode(string text)
        {
            listingEpisodes.Add(new ListingsEpisode(text));
        }

        /// <summary>
        /// Overwrites the newest entry's air time, episode and network and resets its Notified,
        /// Downloaded and LastTorrentCheck state. On an empty list the index is -1 and the indexer
        /// throws.
        /// </summary>
        public void SetInfoToLastEp(string text)
        {
            int i = listingEpisodes.Count - 1;
            listingEpisodes[i].Airs = GetAirTime(text);
            listingEpisodes[i].Episode = GetEpNum(text);
            listingEpisodes[i].Network = GetNetwork(text);
            listingEpisodes[i].Notified = false;
            listingEpisodes[i].Downloaded = false;
            listingEpisodes[i].LastTorrentCheck = new DateTime();
        }


        public void AddPicURLToLastEp(string text)
        {
            int i = listingEpisodes.Count - 1;
            // the pic url has to be changed to a thumbnail size
            listingEpisodes[i].PicURL = text.Substring(0, text.IndexOf("/images/") + 7) + "/small" + text.Substring(text.IndexOf("/images/") + 7);
        }

        public void AddShowLinkToLastEp(string text)
        {
            int i = listingEpisodes.Count - 1;
            listingEpisodes[i].ShowLink = text;
        }

        /// <summary>
        /// A match needs the same show name, episode and network, compared case-sensitively; the
        /// search stops at the first hit.
        /// </summary>
        public bool EpisodeExists(ListingsEpisode episode)
        {
            for (int i = 0; i < listingEpisodes.Count; i++)
            {
                if (listingEpisodes[i].ShowName == episode.ShowName && listingEpisodes[i].Episode == episode.Episode && listingEpisodes[i].Network == episode.Network)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike EpisodeExists, it ignores the network and returns the first matching index, or
        /// -1.
        /// </summary>
        public int GetIndexOfEpisode(string showName, string episode)
        {
            for (int i = 0; i < listingEpisodes.Count; i++)
            {
                if (listingEpisodes[i].ShowName == showName && listingEpisodes[i].Episode == episode)
                    return i;
            }
            return -1;
        }


    }
    #endregion

    #region SearchDataItem
    /// <summary>
    /// Stores a search result's figures as text; the parameterless constructor sets each field to
    /// "Unknown".
    /// </summary>
    public class SearchDataItem
    {
        public string Seeds;
        public string Leechers;
        public string Language;
        public string Size;

        public SearchDataItem()
        {
            Seeds = "Unknown";
            Leechers = "Unknown";
            Language = "Unknown";
            Size = "Unknown";
        }

        public SearchDataItem(string SeedsIn, string LeechersIn, string LanguageIn, string SizeIn)
        {
            Seeds = SeedsIn;
            Leechers = LeechersIn;
            Language = LanguageIn;
            Size = SizeIn;
        }
    }
    #endregion



}
