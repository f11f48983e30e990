using System;

namespace PelbeRix
{
	/// <summary>
	/// Holds information about a soundtrack album.
	/// </summary>
	public class Album
	{
		/// <summary>
		/// Keep reference to the main Engine object.
		/// </summary>
		public Engine engine;

		/// <summary>
		/// The title of the album.
		/// </summary>
		public string Title;

		/// <summary>
		/// The URL of an image holding the album art.
		/// </summary>
		public string ImageURL;

		/// <summary>
		/// The release date of the album.
		/// </summary>
		public string ReleaseDate;

		/// <summary>
		/// The production company behind the album.
		/// </summary>
		public string ProductionCompany;

		/// <summary>
		/// The biography or general information about the album.
		/// </summary>
		public string Description;

		/// <summary>
		/// The name of the show to which the album belongs.
		/// </summary>
		public string ShowName;

		/// <summary>
		/// Constructor for an Album object.
		/// </summary>
		/// <param name="e">Reference the main Engine class</param>
		public Album(Engine e)
		{
			// This constructor fills the text fields with the "-" sentinel but leaves ShowName
			// null. The other constructors leave any field they do not take as null.
			engine = e;
			Title = "-";
			ImageURL = "-";
			ReleaseDate = "-";
			ProductionCompany = "-";
			Description = "-";
		}

		/// <summary>
		/// Constructor for an Album object
		/// </summary>
		/// <param name="e">Reference the main Engine object</param>
		/// <param name="showName">Name of the show to which this album belongs</param>
		/// <param name="title">The title of the album</param>
		public Album(Engine e, string showName, string title)
		{
			engine = e;
			ShowName = showName;
			Title = title;
		}

		/// <summary>
		/// Album constructor.
		/// </summary>
		/// <param name="e">Reference the engine.</param>
		/// <param name="title">The name of the album.</param>
		/// <param name="imageURL">A web address of an image of the album.</param>
		/// <param name="releaseDate">The date in which the album was released.</param>
		/// <param name="productionCompany">The company behind the album.</param>
		/// <param name="description">The biography documentation of the album.</param>
		public Album(Engine e, string title, string imageURL, string releaseDate, string productionCompany, string description)
		{
			engine = e;
			Title = title;
			ImageURL = imageURL;
			ReleaseDate = releaseDate;
			ProductionCompany = productionCompany;
			Description = description;
		}

		/// <summary>
		/// Album constructor.
		/// </summary>
		/// <param name="e">Reference the engine.</param>
		/// <param name="showName">Title of the show to which this album belongs.</param>
		/// <param name="title">The name of the album.</param>
		/// <param name="imageURL">A web address of an image of the album.</param>
		/// <param name="releaseDate">The date in which the album was released.</param>
		/// <param name="productionCompany">The company behind the album.</param>
		/// <param name="description">The biography documentation of the album.</param>
		public Album(Engine e, string showName, string title, string imageURL, string releaseDate, string productionCompany, string description)
		{
			engine = e;
			ShowName = showName;
			Title = title;
			ImageURL = imageURL;
			ReleaseDate = releaseDate;
			ProductionCompany = productionCompany;
			Description = description;
		}

		/// <summary>
		/// Gets the name, image source, release date, production company, and description of the album.
		/// </summary>
		public override string ToString()
		{
			return "Title: " + Title + "\nImageURL: " + ImageURL + "\nRelease Date: " + ReleaseDate + "\nProduction Company: " + ProductionCompany + "\nDescription: " + Description;
		}

		/// <summary>
		/// Load and set info from the XML file pertaining to the OST folder for this album.
		/// 
		/// Returns true if the file was found, else false.
		/// </summary>
		public bool LoadInfoXml()
		{
			bool result = false;
			// ShowName and Title are not stored in the file. They are needed beforehand to locate
			// it, and must pass through CheckForSpecialChars exactly as SaveInfo does, or the path
			// will not match.
			if (System.IO.File.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(ShowName) + "/OST/" + StringEdit.CheckForSpecialChars(Title) + "/Info.tvt"))
			{
				result = true;
				string infoString = Encryption.DecryptXML(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(ShowName) + "/OST/" + StringEdit.CheckForSpecialChars(Title) + "/Info.tvt");
				if (infoString == "") { return false; }
				System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(new System.IO.StringReader(infoString));
				// With no resolver, no external DTDs or entities are fetched while reading the
				// decrypted text.
				reader.XmlResolver = null;

				System.Xml.XmlDocument xd = new System.Xml.XmlDocument(); 
				xd.XmlResolver = null;
				try
				{
					xd.Load(reader);
					// Only the four known child elements are read, in any order. Unknown elements
					// are ignored, and fields with no matching element keep their current values.
					for (int i = 0; i < xd.DocumentElement.ChildNodes.Count; i++)
					{
						switch (xd.DocumentElement.ChildNodes[i].Name)
						{
							case "ReleaseDate":
								ReleaseDate = xd.DocumentElement.ChildNodes[i].InnerText;
								break;
							case "ProductionCompany":
								ProductionCompany = xd.DocumentElement.ChildNodes[i].InnerText;
								break;
							case "ImageURL":
								ImageURL = xd.DocumentElement.ChildNodes[i].InnerText;
								break;
							case "Description":
								Description = xd.DocumentElement.ChildNodes[i].InnerText;
								break;
						}
					}
					reader.Close();
				}
				catch
				{

				}
			}
			return result;
		}

		/// <summary>
		/// Gets the path of the image associated to this album.
		/// </summary>
		public string GetImagePath()
		{
			// If the ImageURL equals "-", it means the ImageURL is invalid.
			if (ImageURL == "-")
			{
				// "-" is the sentinel for "no image" and is returned as is, not as a path.
				return "-";
			}

			// The image always lives at a fixed file name in the album folder. ImageURL only
			// decides whether the image exists; its value is not part of the path.
			return engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(ShowName) + "/OST/" + StringEdit.CheckForSpecialChars(Title) + "/Image.jpg";
		}

		/// <summary>
		/// Write all values in this album to an xml file.
		/// </summary>
		public void SaveInfo()
		{
			System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
			System.Xml.XmlNode newXmlNode = xmlDocument.CreateNode(System.Xml.XmlNodeType.XmlDeclaration, "", "");
			xmlDocument.AppendChild(newXmlNode);
			// Any failure in building folders, the XML or the encrypted write is passed on, so
			// callers learn that the save did not happen.
			try
			{
				//Element for root  
				System.Xml.XmlElement xmlElement = xmlDocument.CreateElement("Album");
				xmlDocument.AppendChild(xmlElement);

				// Create folders if it is necessary.
				if(!System.IO.Directory.Exists(engine.dataPath + "/Shows"))
				{
					System.IO.Directory.CreateDirectory(engine.dataPath + "/Shows");
				}
				if (!System.IO.Directory.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(ShowName)))
				{
					System.IO.Directory.CreateDirectory(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(ShowName));
				}
				if (!System.IO.Directory.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(ShowName) + "/OST"))
				{
					System.IO.Directory.CreateDirectory(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(ShowName) + "/OST");
				}
				if (!System.IO.Directory.Exists(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(ShowName) + "/OST/" + StringEdit.CheckForSpecialChars(Title)))
				{
					System.IO.Directory.CreateDirectory(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(ShowName) + "/OST/" + StringEdit.CheckForSpecialChars(Title));
				}

				System.Xml.XmlElement xmlSubElement = xmlDocument.CreateElement("ReleaseDate");
				System.Xml.XmlText xmlText = xmlDocument.CreateTextNode(ReleaseDate);
				xmlSubElement.AppendChild(xmlText);
				xmlElement.AppendChild(xmlSubElement);
				xmlSubElement = xmlDocument.CreateElement("ProductionCompany");
				xmlText = xmlDocument.CreateTextNode(ProductionCompany);
				xmlSubElement.AppendChild(xmlText);
				xmlElement.AppendChild(xmlSubElement);

				xmlSubElement = xmlDocument.CreateElement("ImageURL");
				xmlText = xmlDocument.CreateTextNode(ImageURL);
				xmlSubElement.AppendChild(xmlText);
				xmlElement.AppendChild(xmlSubElement);

				xmlSubElement = xmlDocument.CreateElement("Description");
				xmlText = xmlDocument.CreateTextNode(Description);
				xmlSubElement.AppendChild(xmlText);
				xmlElement.AppendChild(xmlSubElement);

				// The element names written here must match the cases read in LoadInfoXml.
				Encryption.EncryptXML(engine.dataPath + "/Shows/" + StringEdit.CheckForSpecialChars(ShowName) + "/OST/" + StringEdit.CheckForSpecialChars(Title) + "/Info.tvt", xmlDocument);
			}
			catch { throw; }
		}

	}

	/// <summary>
	/// Used to edit strings.
	/// </summary>
	public class StringEdit
	{
		/// <summary>
		/// Replace all special characters in a string with their replacement string. 
		/// </summary>
		/// <param name="text">The string to edit.</param>
		/// <param name="replacement">The new string to replace special chars with.</param>
		/// <returns>The new string with special chars replaced.</returns>
		public static string ReplaceSpecialChars(string text, string replacement)
		{
			text = text.Replace("\\", replacement);
			text = text.Replace("/", replacement);
			text = text.Replace(":", replacement);
			text = text.Replace("*", replacement);
			text = text.Replace("?", replacement);
			text = text.Replace("\"", replacement);
			text = text.Replace("<", replacement);
			text = text.Replace(">", replacement);
			text = text.Replace("|", replacement);
			return text;
		}

		/// <summary>
		/// Gets a string and replaces special characters that are not allowed in Windows file names with '-'.
		/// </summary>
		public static string CheckForSpecialChars(string s)
		{
			// An object has the '/' character in its name, but the object's file name should have the '-' character in its place.
			s = ReplaceSpecialChars(s, "-");

			s = s.Replace("Σ", "E");
			s = s.Replace("σ", "e");

			// Remove any '.' or ' ' characters at the very end of the string.
			if(s.Length > 0)
			{
				while (s.Length > 0 && (s[s.Length - 1] == '.' || s[s.Length - 1] == ' '))
				{
					s = s.Remove(s.Length - 1);
				}
				// Leading apostrophes are also removed: "'Til Dawn" becomes "Til Dawn".
				while (s.Length > 0 && s[0] == '\'')
				{
					s = s.Substring(1);
				}
			}

			return s;
		}

		/// <summary>
		/// Gets a string and removes special characters from the string that are not allowed on the Windows operating system.
		/// </summary>
		public static string CheckForSpecialCharsWithNoDash(string text)
		{
			// Same rules as CheckForSpecialChars, except forbidden characters are deleted, so
			// "AC/DC" becomes "ACDC".
			text = ReplaceSpecialChars(text, "");
			text = text.Replace("Σ", "E");
			text = text.Replace("σ", "e");

			// Remove any '.' or ' ' characters at the very end of the string.
			if(text.Length > 0)
			{
				while (text.Length > 0 && (text[text.Length - 1] == '.' || text[text.Length - 1] == ' '))
				{
					text = text.Remove(text.Length - 1);
				}
				while(text.Length > 0 && text[0] == '\'')
				{
					text = text.Substring(1);
				}
			}

			return text;
		}

		/// <summary>
		/// Gets a string and removes any characters within and including brackets.
		/// </summary>
		public static string RemoveWithinBrackets(string text)
		{
			bool repeat = false;
			int index = 0;
			int lastItemIndex = 0;
			// Each pass removes the first "(" and the first ")" after it, then trims trailing
			// spaces. It stops when no ")" follows the first "(". Example: "Theme (Extended) Mix
			// (Live)" becomes "Theme  Mix"; the inner double space is kept.
			while (!repeat)
			{
				if (text.Contains("(") && text.Substring(text.IndexOf('(')).Contains(")"))
				{
					index = text.IndexOf('(');
					// This is the length to remove, counted from "(" up to and including the first
					// ")" after it. For "(Live)" it is 6.
					lastItemIndex = text.Substring(text.IndexOf('(')).IndexOf(')') + 1;
					text = text.Remove(index, lastItemIndex);
					while (text.EndsWith(" "))
					{
						text = text.Substring(0, text.Length - 1);
					}
				}
				else
				{
					repeat = true;
				}
			}
			return text;
		}

		/// <summary>
		/// Gets the height of a given string when drawn with the given width and font.
		/// </summary>
		public static int GetStringHeight(string strMeasureString, System.Drawing.Font stringFont, int nWidth, IntPtr hwnd)
		{
			int measuredHeight;

			using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(hwnd))
			{
				// The height in float is truncated to int, so 31.8 becomes 31. Text wraps at
				// nWidth.
				measuredHeight = (int)g.MeasureString(strMeasureString, stringFont, nWidth).Height;
			}

			return measuredHeight;
		}

		/// <summary>
		/// Replaces ampersands with 'and'.
		/// </summary>
		public static string ReplaceAmpersandWithAnd(string text)
		{
			bool repeat = false;
			while (!repeat)
			{
				// The encoded form "&amp;" is handled before bare " & ", and becomes "and" with no
				// added spaces. An "&" not surrounded by spaces is left unchanged.
				if (text.Contains("&amp;"))
				{
					text = text.Replace("&amp;", "and");
				}
				else if (text.Contains(" & "))
				{
					text = text.Replace(" & ", " and ");
				}
				else
				{
					repeat = true;
				}
			}

			return text;
		}
	}
}
