using System.Text;
using System.IO;

namespace PelbeRix
{
	/// <summary>
	/// Instances exist only through Create, which fills the node list from HtmlParser.
	/// </summary>
	public class HtmlDocument
	{
		private HtmlNodeCollection nodes = new HtmlNodeCollection(null);

		// Create document instance by parsing the stream
		private HtmlDocument(Stream stream)
		{
			nodes = HtmlParser.Parse(stream);
		}

		private HtmlDocument(StreamReader reader)
		{
			nodes = HtmlParser.Parse(reader);
		}

		// All document nodes (node is an element, comment string or text string)
		public HtmlNodeCollection Nodes
		{
			get{return nodes;}
		}

		// Create document instance by parsing the stream
		public static HtmlDocument Create(Stream stream)
		{
			return new HtmlDocument(stream);
		}

		public static HtmlDocument Create(StreamReader reader)
		{
			return new HtmlDocument(reader);
		}

		// Document content as html
		public string Html
		{
			get
			{
				// Rebuilt from every top-level node on each read, so repeated reads repeat the
				// work.
				StringBuilder builder = new StringBuilder();
				foreach(HtmlNode node in Nodes)
					builder.Append(node.Html);
				return builder.ToString();
			}
		}
	}
}
