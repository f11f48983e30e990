using System;

namespace PelbeRix
{
	/// <summary>
	/// A post's title, content and publish date, all set by the constructor.
	/// </summary>
	public class BlogPost
	{
		public string Title;
		public string Content;
		public DateTime PublishDate;

		public BlogPost(string title, string content, DateTime publishDate) {
			this.Title = title;
			this.Content = content;
			this.PublishDate = publishDate;
		}
	}
}
