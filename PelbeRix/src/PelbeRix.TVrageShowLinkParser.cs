using System;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Threading;
using System.Media;
using System.Security.Cryptography;
using System.Reflection.Emit;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PelbeRix
{
	/// <summary>
	/// Gets web link from TVRage page
	/// </summary>
	public class TVrageShowLinkParser
	{
		/// <summary>
		/// Stays "-" until a matching link is found, and is not reset between parses.
		/// </summary>
		public string link = "-";
		public bool Worked;

		//Parse
		public void Parse(string strURL, string title)
		{
			try
			{
				// Create a request to the url
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strURL);
				request.KeepAlive = false;
				
				// Get the response.
				WebResponse response = request.GetResponse();
				// Get the stream containing content returned by the server.
				Stream dataStream = response.GetResponseStream();

				// Process the stream.
				HtmlDocument mainDoc = HtmlDocument.Create(dataStream);
				dataStream.Close();
				response.Close();

				ListAllHyperlinks(mainDoc.Nodes, title);

				//Return
				this.Worked = true;
			}
			catch(WebException)
			{
				// ErrorCounter is static and never reset here, so all instances together get at
				// most three retries for the life of the process.
				if(ErrorCounter != 0 && Win32.IsConnectedToInternet()){
					ErrorCounter--;
					this.Parse(strURL, title);
				}else{
					//Return
					this.Worked = false;
				}
			}
			catch(ThreadInterruptedException)
			{
			}
			catch (ThreadAbortException)
			{
			}
		}
		/// <summary>
		/// Static, so a pending "official site" heading carries over to the next page and to other
		/// instances. It is cleared only when a link matches.
		/// </summary>
		private static bool found = false;
		private static string temp = "";
		private static int ErrorCounter = 3;	//If a webpage times out (happens often for some reason)
												// then try again for 3 more times
		//Return the hyperlink found in page
		private void ListAllHyperlinks(HtmlNodeCollection nodes, string title)
		{
			foreach (HtmlNode node in nodes)
			{
				HtmlElement elem = node as HtmlElement;
				if (elem != null)
				{
					try
					{
						if (elem.Name.ToLower() == "b" && elem.Text.ToLower().Contains("official site"))
							found = true;

						if (found && elem.Name.ToLower() == "a" && elem.Attributes.Contains("href"))
						{
							// Apostrophes and dots are stripped from the link text before the
							// case-insensitive title check.
							temp = elem.Text.Replace("'", "");
							temp = temp.Replace(".", "");
							if (temp.ToLower().Contains(title.ToLower())){
								this.link = elem.Attributes["href"].Value;
								found = false;
							}
						}

						// Children are searched depth first. An exception on an element skips that
						// element's children.
						ListAllHyperlinks(elem.Nodes, title);
					}
					catch{}
				}  
			}
		}
		
	}
}
