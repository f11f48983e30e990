using System;

namespace TSPC
{
    /// <summary>
    /// One torrent of an RSS feed. ShowName, SeasonNum, EpisodeNum and Date are fields so the
    /// title scanner can fill them as out arguments. Size is in MB, the unit of the shows'
    /// downFileMinSize and downFileMaxSize.
    /// </summary>
    public class ShowRSSFeed
    {
        public string title = "";
        public string link = "";
        public string pubDate = "";
        public string ShowName = "";
        public int SeasonNum;
        public int EpisodeNum;
        public DateTime Date;
        public int Size;

        /// <summary>
        /// The setters read a description such as "Show Name: Lost; Season: 3; Episode: 7".
        /// </summary>
        public void SetShowName(string description)
        {
            ShowName = GetLabelValue(description, "Show Name: ");
        }

        public void SetSeasonNum(string description)
        {
            SeasonNum = Convert.ToInt32(GetLabelValue(description, "Season: "));
        }

        public void SetEpisodeNum(string description)
        {
            EpisodeNum = Convert.ToInt32(GetLabelValue(description, "Episode: "));
        }

        /// <summary>
        /// The feeds give the length in bytes.
        /// </summary>
        public void SetSize(int size)
        {
            Size = size / (1024 * 1024);
        }

        private static string GetLabelValue(string description, string label)
        {
            int start = description.IndexOf(label) + label.Length;
            int end = description.IndexOf(';', start);
            return (end < 0 ? description.Substring(start) : description.Substring(start, end - start)).Trim();
        }
    }
}
