using System;
using System.IO;
using System.Xml;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Media;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Reflection.Emit;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PelbeRix
{
	/// <summary>
	/// Handles an individual Persons stuff
	/// </summary>
	public class Person
	{
		//*******************************************************
		//********************VARIABLES**************************
		//*******************************************************
		public Engine engine;

		//Variables set on constructor(retreived from MakeEpList urls and text)
		public string Name;
		public string Role;
		public string URL;
		
		//Variables set when LoadInfoWeb/LoadInfoXml methods are called
		public string BirthName;
		public string DateOfBirth;
		public string CountryOfBirth;
		public string BirthPlace;
		public string Biography;
		public string PicURL;
		public string FlagURL;

		public string personType;
		/// <summary>
		/// Set only by LoadInfoWeb; LoadInfoXml leaves it unchanged.
		/// </summary>
		public bool InfoLoaded;


		//*******************************************************
		//********************CONSTRUCTORS***********************
		//*******************************************************
		//General Constructor
		public Person(Engine e, string name, string role, string url, string persontype)
		{
			engine = e;
			//Variables set on constructor(retreived from MakeEpList urls and text)
			Name = name;
			Role = role;
			URL = url;
			//Variables set when LoadInfoWeb/LoadInfoXml methods are called
			BirthName = "-";
			DateOfBirth = "-";
			CountryOfBirth = "-";
			BirthPlace = "-";
			Biography = "-";
			PicURL = "-";
			FlagURL = "-";
			personType = persontype;
		}


		//*******************************************************
		//********************METHODS****************************
		//*******************************************************		
		//Load information from webpage
		public void LoadInfoWeb()
		{ 
			CastMemberInfoParser parser = new CastMemberInfoParser();
			// Every field below is replaced by the parser's value, whatever it holds.
			parser.Parse(this.URL);

			this.BirthName = parser.BirthName;
			this.DateOfBirth = parser.DateOfBirth;
			this.CountryOfBirth = parser.CountryOfBirth;
			this.BirthPlace = parser.BirthPlace;
			this.Biography = parser.Biography;
			this.PicURL = parser.PicURL;
			this.FlagURL = parser.FlagURL;

			InfoLoaded = true;
		}
		//Load information from saved xml files
		public bool LoadInfoXml()
		{
			bool ret = false;
			if (File.Exists("Persons/Info/"+this.Name+".xml"))
			{
				ret = true;
				// A null XmlResolver keeps the reader from fetching DTDs or external entities.
				XmlReader reader = new XmlTextReader("Persons/Info/"+this.Name+".xml") { XmlResolver = null };
				XmlDocument document = new XmlDocument();

				try
				{
					// Any error in here is swallowed, and fields not yet read keep their previous
					// values.
					document.Load(reader);
					//Change values to elements inner text
					for (int i=0; i<document.DocumentElement.ChildNodes.Count; i++)
					{
						// Element names must match exactly and case-sensitively. Unknown elements
						// are ignored, and a missing one leaves its field unchanged.
						switch (document.DocumentElement.ChildNodes[i].Name)
						{
							case "URL":
								this.URL = document.DocumentElement.ChildNodes[i].InnerText;
								break;
							case "BirthName":
								this.BirthName = document.DocumentElement.ChildNodes[i].InnerText;
								break;
							case "DateOfBirth":
								this.DateOfBirth = document.DocumentElement.ChildNodes[i].InnerText;
								break;
							case "CountryOfBirth":
								this.CountryOfBirth = document.DocumentElement.ChildNodes[i].InnerText;
								break;
							case "BirthPlace":
								this.BirthPlace = document.DocumentElement.ChildNodes[i].InnerText;
								break;
							case "Biography":
								this.Biography = document.DocumentElement.ChildNodes[i].InnerText;
								break;
							case "PicURL":
								this.PicURL = document.DocumentElement.ChildNodes[i].InnerText;
								break;
							case "FlagURL":
								this.FlagURL = document.DocumentElement.ChildNodes[i].InnerText;
								break;
						}

					}
					reader.Close();
				}
				catch (Exception)
				{
				}
			}
			return ret;
		}
		//Get image
		public string GetFlagImagePathOrURL()
		{
			if (this.FlagURL != "-")
			{
				int startind = this.FlagURL.LastIndexOf("/");
				string name = @"Flags\"+this.FlagURL.Substring(startind+1, this.FlagURL.Length-(startind+1));
				name = name.Substring(0, name.IndexOf('.'))+".png";
				// Returns the local file only if it exists under engine.dataPath. Otherwise it
				// returns "-", never the URL itself.
				if (File.Exists(engine.dataPath+"\\"+name))
					return engine.dataPath+"\\"+name;
			}
			return "-";
		}
		//ToString
		public override string ToString()
		{
			return "Name: "+this.Name+"\nRole: "+this.Role+"\nURL: "+this.URL;
		}
		//Check for special chars
		public string CheckForSpecialChars(string s)
		{
			s = s.Replace('\\', '-');
			s = s.Replace('/', '-');
			s = s.Replace(':', '-');
			s = s.Replace('*', '-');
			s = s.Replace('?', '-');
			s = s.Replace('"', '-');
			s = s.Replace('<', '-');
			s = s.Replace('>', '-');
			s = s.Replace('|', '-');
			while (s.Length > 0 && (s[s.Length-1] == '.' || s[s.Length-1] == ' '))
				s = s.Remove(s.Length-1);

			return s;
		}
	}
}
