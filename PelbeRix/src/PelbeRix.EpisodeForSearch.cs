using System;

namespace PelbeRix
{
	public class EpisodeForSearch
	{
		public string ShowName;
		public string ShowLink;
		public string EpisodeName;
		public int EpisodeNum;
		public int SeasonNum;
		public string TorrentPath;
		public DateTime EpDate;
		public DateTime PostponedTill;
		public bool IsTalkShow;

		/// <summary>
		/// -1 means an unknown number, "-" means no torrent path, and default(DateTime) means no
		/// date or no postponement.
		/// </summary>
		public EpisodeForSearch()
		{
			this.ShowName = "";
			this.ShowLink = "";
			this.EpisodeName = "";
			this.EpisodeNum = -1;
			this.SeasonNum = -1;
			this.TorrentPath = "-";
			this.EpDate = new DateTime();
			this.PostponedTill = new DateTime();
			this.IsTalkShow = false;
		}
	}
}
