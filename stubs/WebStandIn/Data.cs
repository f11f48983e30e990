// The web stand-in's own data set: a few shows with their networks, people, two seasons of
// episodes each and the torrents released for them. Air dates are laid out around the day the
// set is built for, so listings, recent episodes and new torrents always fall near today.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace WebStandIn
{
    public class Person
    {
        public int Id;
        public string Name;
        public string BirthName;
        public DateTime Born;
        public string CountryCode;
        public string Country;
        public string BirthPlace;
        public string Biography;
    }

    public class Credit
    {
        public Person Person;
        public string Role;

        public Credit(Person person, string role)
        {
            Person = person;
            Role = role;
        }
    }

    public class Network
    {
        public string Name;
        public string Country;
        public string Description;
        public string FirstBroadcast;
        public string Company;

        // The form the program puts in a network address: "The CW" in "US" gives "US/CW".
        public string Key
        {
            get { return Country + "/" + Name.Replace("The ", "").Replace(" ", ""); }
        }

        public string Website
        {
            get { return "http://" + Name.Replace("The ", "").Replace(" ", "").ToLower() + ".example"; }
        }
    }

    public class Episode
    {
        public Show Show;
        public int Season;
        public int Number;
        public int Id;
        public string Title;
        public DateTime AirDate;
        public Person Director;
        public Person Writer;
        public Credit Guest;

        public string Code
        {
            get { return Season + "x" + Number.ToString("00"); }
        }

        public string Rating
        {
            get { return (7 + (Id * 3 % 25) / 10.0).ToString("0.0", CultureInfo.InvariantCulture); }
        }

        public string Summary
        {
            get { return Show.Name + " " + Code + ": " + Title + ". " + Guest.Person.Name + " guest stars as " + Guest.Role + "."; }
        }

        public string Link
        {
            get { return Show.TVRageURL + "/episodes/" + Id; }
        }

        public string Screencap
        {
            get { return "http://images.tvrage.com/screencaps/" + Show.Sid + "/" + Id + ".jpg"; }
        }
    }

    public class Show
    {
        public string Name;
        public string Slug;
        public int Sid;
        public Network Network;
        public string Type;
        public string Classification;
        public string Status;
        public string[] Genres;
        public int Runtime;
        public string AirTime;
        public string Summary;
        public string Rating;
        public bool HasTheme;
        public string Soundtrack;
        public List<Credit> Cast = new List<Credit>();
        public List<Credit> Crew = new List<Credit>();
        public List<List<Episode>> Seasons = new List<List<Episode>>();

        public string ShareTVURL
        {
            get { return "http://sharetv.org/shows/" + Slug; }
        }

        public string TVRageURL
        {
            get { return "http://www.tvrage.com/shows/id-" + Sid; }
        }

        public string IMDBURL
        {
            get { return "http://www.imdb.com/title/tt" + (9000000 + Sid) + "/"; }
        }

        // The name as the program keeps it, "&" written as "and".
        public string PlainName
        {
            get { return Name.Replace(" & ", " and "); }
        }

        // The name as the listings write it: "The Quiet Office" becomes "Quiet Office, The".
        public string ListingName
        {
            get { return Name.StartsWith("The ") ? Name.Substring(4) + ", The" : Name; }
        }

        public bool IsTalkShow
        {
            get { return Classification == "Talk Shows"; }
        }

        public IEnumerable<Episode> Episodes
        {
            get
            {
                foreach (List<Episode> season in Seasons)
                    foreach (Episode episode in season)
                        yield return episode;
            }
        }
    }

    public class Torrent
    {
        public int Id;
        public Show Show;
        public Episode Episode;
        public int Season;
        public string Quality;
        public int SizeMB;
        public DateTime Released;
        // The bt-chat group that carries it: 2 for standard releases, 3 for high definition.
        public int Group;
        public List<Episode> Files = new List<Episode>();

        public string ReleaseName
        {
            get
            {
                string name = Show.PlainName.Replace(" ", ".");
                if (Episode == null)
                    name += ".Season." + Season + ".Complete";
                else if (Show.IsTalkShow)
                    name += "." + Episode.AirDate.ToString("yyyy.MM.dd", CultureInfo.InvariantCulture);
                else
                    name += ".S" + Season.ToString("00") + "E" + Episode.Number.ToString("00");
                return name + "." + Quality + "-SIN";
            }
        }

        // The release name as the search sites title it.
        public string Title
        {
            get { return ReleaseName.Replace(".", " "); }
        }

        public int Seeds
        {
            get { return Id * 7 % 50 + 5; }
        }

        public int Leechers
        {
            get { return Id * 3 % 20 + 1; }
        }

        public long Length
        {
            get { return (long)SizeMB * 1024 * 1024; }
        }
    }

    public class Data
    {
        public List<Show> Shows = new List<Show>();
        public List<Network> Networks = new List<Network>();
        public List<Person> People = new List<Person>();
        public List<Torrent> Torrents = new List<Torrent>();
        // Software versions offered by the update site, with the files each one brings.
        public SortedDictionary<int, string[]> Updates = new SortedDictionary<int, string[]>();
        public DateTime Today;

        static readonly string[] firstNames = { "Dana", "Owen", "Mira", "Theo", "Lena", "Grant", "Ivy", "Marcus", "Nora", "Felix" };
        static readonly string[] lastNames = { "Reyes", "Calder", "Okafor", "Lindqvist", "Brandt", "Moreau", "Haines", "Delgado" };
        static readonly string[] titles = { "Pilot", "Low Tide", "The Lighthouse Keeper", "Open Water", "Fog Bank", "Safe Harbor", "Undertow", "Second Watch", "Salt and Iron", "Landfall", "Night Shift", "Paper Trail", "The Long Memo", "Cold Open", "Dead Air", "Signal Lost", "Last Call", "Homecoming", "Breakwater", "Finale" };
        static readonly string[][] places = { new[] { "us", "United States", "Portland, Oregon" }, new[] { "gb", "United Kingdom", "Leeds, England" }, new[] { "ca", "Canada", "Halifax, Nova Scotia" } };

        // The data as it stands on the given day (UTC).
        public static Data For(DateTime today)
        {
            Data data = new Data();
            data.Today = today.Date;
            data.Updates.Add(0, new string[0]);

            Network abc = data.AddNetwork("ABC", "April 19, 1948");
            Network nbc = data.AddNetwork("NBC", "November 15, 1926");
            Network cw = data.AddNetwork("The CW", "September 18, 2006");
            Network cbs = data.AddNetwork("CBS", "September 18, 1927");

            data.AddShow("Harbor Lights", "harbor_lights", abc, "Scripted", "Returning Series", new[] { "drama", "mystery" }, 60, "21:00", "A harbor town's night ferry crew keeps the secrets its passengers bring aboard.", true, "Harbor Lights: Original Score");
            data.AddShow("The Quiet Office", "the_quiet_office", nbc, "Scripted", "Returning Series", new[] { "comedy" }, 30, "20:30", "The staff of a library-supply company try to get through the week without a meeting.", true, null);
            data.AddShow("Cops & Coders", "cops_and_coders", cw, "Scripted", "New Series", new[] { "crime", "sci-fi" }, 60, "21:00", "A detective and a hacker solve crimes that happen on and off the network.", false, null);
            data.AddShow("Late Talk Tonight", "late_talk_tonight", cbs, "News/Talk Show", "Returning Series", new[] { "talk shows" }, 60, "23:35", "Guests, music and the day's news after dark.", true, null);
            return data;
        }

        private Network AddNetwork(string name, string firstBroadcast)
        {
            Network network = new Network();
            network.Name = name;
            network.Country = "US";
            network.FirstBroadcast = firstBroadcast;
            network.Company = name + " Media Group";
            network.Description = name + " is a broadcast network airing drama, comedy and late-night shows.";
            Networks.Add(network);
            return network;
        }

        private Person AddPerson()
        {
            int k = People.Count;
            Person person = new Person();
            person.Id = 5001 + k;
            person.Name = firstNames[k % firstNames.Length] + " " + lastNames[k % lastNames.Length];
            person.BirthName = firstNames[k % firstNames.Length] + " " + firstNames[(k + 3) % firstNames.Length] + " " + lastNames[k % lastNames.Length];
            person.Born = new DateTime(1960 + k * 7 % 30, 1 + k % 12, 1 + k * 5 % 28);
            string[] place = places[k % places.Length];
            person.CountryCode = place[0];
            person.Country = place[1];
            person.BirthPlace = place[2];
            People.Add(person);
            return person;
        }

        private void AddShow(string name, string slug, Network network, string type, string status, string[] genres, int runtime, string airTime, string summary, bool hasTheme, string soundtrack)
        {
            int index = Shows.Count;
            Show show = new Show();
            show.Name = name;
            show.Slug = slug;
            show.Sid = 24101 + index;
            show.Network = network;
            show.Type = type;
            show.Classification = (type == "News/Talk Show") ? "Talk Shows" : type;
            show.Status = status;
            show.Genres = genres;
            show.Runtime = runtime;
            show.AirTime = airTime;
            show.Summary = summary;
            show.Rating = (7.6 + index * 0.3).ToString("0.0", CultureInfo.InvariantCulture);
            show.HasTheme = hasTheme;
            show.Soundtrack = soundtrack;
            Shows.Add(show);

            for (int i = 0; i < 3; i++)
                show.Cast.Add(new Credit(AddPerson(), firstNames[(index * 3 + i + 5) % firstNames.Length] + " " + lastNames[(index * 3 + i + 5) % lastNames.Length]));
            show.Crew.Add(new Credit(AddPerson(), "Creator"));
            show.Crew.Add(new Credit(AddPerson(), "Executive Producer"));
            foreach (Credit credit in show.Cast)
                credit.Person.Biography = credit.Person.Name + " plays " + credit.Role + " on " + name + ".";
            foreach (Credit credit in show.Crew)
                credit.Person.Biography = credit.Person.Name + " is " + credit.Role + " of " + name + ".";
            Person guest = AddPerson();
            guest.Biography = guest.Name + " has guest starred on " + name + ".";

            // Season 2 airs weekly, its third episode on a day near today that differs per show;
            // season 1 aired a year earlier.
            int[] offsets = { 0, -1, -3, 2 };
            DateTime third = Today.AddDays(offsets[index % offsets.Length]);
            int[] counts = { 4, 5 };
            for (int s = 1; s <= counts.Length; s++)
            {
                List<Episode> season = new List<Episode>();
                for (int e = 1; e <= counts[s - 1]; e++)
                {
                    Episode episode = new Episode();
                    episode.Show = show;
                    episode.Season = s;
                    episode.Number = e;
                    episode.Id = show.Sid * 100 + s * 10 + e;
                    episode.Title = titles[(index * 9 + season.Count + (s - 1) * counts[0]) % titles.Length];
                    episode.AirDate = third.AddDays(7 * (e - 3) - (s == 1 ? 364 : 0));
                    episode.Director = show.Crew[e % 2].Person;
                    episode.Writer = show.Crew[(e + 1) % 2].Person;
                    episode.Guest = new Credit(guest, "Visitor #" + e);
                    season.Add(episode);
                }
                show.Seasons.Add(season);
            }

            // A torrent appears a day after its episode airs: two qualities for each episode of
            // the last season, one pack for the first.
            DateTime now = DateTime.UtcNow;
            int halfHour = runtime * 175 / 30;
            foreach (Episode episode in show.Seasons[1])
            {
                AddTorrent(show, episode, 2, "HDTV.XviD", halfHour, 2, now);
                AddTorrent(show, episode, 2, "720p.HDTV.x264", halfHour * 23 / 7, 3, now);
            }
            AddTorrent(show, null, 1, "HDTV.XviD", halfHour * counts[0], 2, now);
        }

        private void AddTorrent(Show show, Episode episode, int season, string quality, int sizeMB, int group, DateTime now)
        {
            Torrent torrent = new Torrent();
            torrent.Show = show;
            torrent.Episode = episode;
            torrent.Season = season;
            torrent.Quality = quality;
            torrent.SizeMB = sizeMB;
            torrent.Group = group;
            torrent.Id = (show.Sid - 24100) * 10000 + season * 1000 + (episode == null ? 0 : episode.Number * 10) + group;
            if (episode == null)
                torrent.Files.AddRange(show.Seasons[season - 1]);
            else
                torrent.Files.Add(episode);
            DateTime lastAired = torrent.Files[torrent.Files.Count - 1].AirDate;
            torrent.Released = lastAired.AddHours(26);
            if (torrent.Released <= now)
                Torrents.Add(torrent);
        }

        public Show ShowBySid(int sid)
        {
            return Shows.Find(s => s.Sid == sid);
        }

        public Episode EpisodeById(int id)
        {
            foreach (Show show in Shows)
                foreach (Episode episode in show.Episodes)
                    if (episode.Id == id)
                        return episode;
            return null;
        }
    }
}
