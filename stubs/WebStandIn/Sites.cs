// The pages of each site the web stand-in answers for, in the shapes the program's parsers
// read, built from the data set. Unknown addresses get no answer (404).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace WebStandIn
{
    public static class Sites
    {
        const string Html = "text/html; charset=utf-8";
        const string Xml = "text/xml; charset=utf-8";
        const string TorrentType = "application/x-bittorrent";
        static readonly string[] months = { "Jan.", "Feb.", "Mar.", "Apr.", "May", "Jun.", "Jul.", "Aug.", "Sep.", "Oct.", "Nov.", "Dec." };
        static readonly CultureInfo invariant = CultureInfo.InvariantCulture;

        public static Response Answer(Request request, Data data)
        {
            string host = request.Url.Host.ToLower();
            string path = Uri.UnescapeDataString(request.Url.AbsolutePath);
            Match m;

            switch (host)
            {
                case "sharetv.org":
                    if (path == "/rss/fulllist")
                        return ShowList(data);
                    if (path == "/listings")
                        return Listings(data);
                    if ((m = Regex.Match(path, "^/shows/([^/]+)$")).Success)
                        return ShareTVShow(data.Shows.Find(s => s.Slug == m.Groups[1].Value));
                    if ((m = Regex.Match(path, "^/images/(small/|tiny/)?([^/]+)-show\\.jpg$")).Success && data.Shows.Exists(s => s.Slug == m.Groups[2].Value))
                        return Image(path);
                    return null;

                case "services.tvrage.com":
                    if (path == "/myfeeds/showinfo.php")
                        return ShowInfo(ShowOf(data, request.Query("sid")));
                    if (path == "/myfeeds/episode_list.php")
                        return EpisodeList(ShowOf(data, request.Query("sid")));
                    return null;

                case "www.tvrage.com":
                    if (path == "/feeds/episode_list.php")
                        return EpisodeList(ShowOf(data, request.Query("sid")));
                    if ((m = Regex.Match(path, "^/person/id-(\\d+)$")).Success)
                        return PersonPage(data.People.Find(p => p.Id.ToString() == m.Groups[1].Value));
                    if ((m = Regex.Match(path, "^/networks/([^/]+/[^/]+)$")).Success)
                        return NetworkPage(data.Networks.Find(n => n.Key.Equals(m.Groups[1].Value, StringComparison.OrdinalIgnoreCase)));
                    if ((m = Regex.Match(path, "^/shows/id-(\\d+)(/.*)?$")).Success)
                        return TVRageShowPage(data, ShowOf(data, m.Groups[1].Value), m.Groups[2].Value.TrimEnd('/'));
                    return null;

                case "images.tvrage.com":
                    return Image(path);

                case "www.imdb.com":
                    if ((m = Regex.Match(path, "^/title/tt(\\d+)/(episodes/?)?$")).Success)
                        return Imdb(data.Shows.Find(s => s.IMDBURL.Contains("tt" + m.Groups[1].Value + "/")), m.Groups[2].Success, request.Query("season"));
                    return null;

                case "www.televisiontunes.com":
                    if (path == "/download.php")
                        return ThemeTune(data, request.Query("f") ?? "");
                    return null;

                case "updates.example":
                    if (path == "/TVTrigger/UpdaterFiles/UpdateRef.xml")
                        return UpdateRef(data);
                    if ((m = Regex.Match(path, "^/TVTrigger/UpdaterFiles/Update(\\d+)\\.xml$")).Success && data.Updates.ContainsKey(Convert.ToInt32(m.Groups[1].Value)))
                        return UpdateFiles(Convert.ToInt32(m.Groups[1].Value), data.Updates[Convert.ToInt32(m.Groups[1].Value)]);
                    return null;

                case "service.example":
                    if (path == "/TVTrigger/Services/TVTUserActivity.asmx" && request.Method == "POST")
                        return UserActivity(request);
                    return null;

                case "www.vertor.com":
                    if (path == "/index.php" && request.Query("mod") == "rss_search")
                        return SearchFeed(data, request.Query("words"), VertorItem);
                    if (path == "/index.php" && request.Query("mod") == "download")
                        return TorrentFile(data, request.Query("id"));
                    return null;

                case "btjunkie.org":
                    if (path == "/rss.xml")
                        return SearchFeed(data, request.Query("query"), BTJunkieItem);
                    if ((m = Regex.Match(path, "^/torrent/[^/]+/(\\d+)/download\\.torrent$")).Success)
                        return TorrentFile(data, m.Groups[1].Value);
                    return null;

                case "isohunt.com":
                    if ((m = Regex.Match(path, "^/js/rss/(.+)$")).Success)
                        return SearchFeed(data, m.Groups[1].Value, IsohuntItem);
                    if ((m = Regex.Match(path, "^/download/(\\d+)/[^/]+\\.torrent$")).Success)
                        return TorrentFile(data, m.Groups[1].Value);
                    return null;

                case "rss.bt-chat.com":
                    if (path == "/" && request.Query("group") != null)
                        return BtChatFeed(data, request.Query("group"));
                    if ((m = Regex.Match(path, "^/download/(\\d+)/[^/]+\\.torrent$")).Success)
                        return TorrentFile(data, m.Groups[1].Value);
                    return null;

                case "tracker.example":
                    if (path == "/announce")
                        return Announce(data, request);
                    if (path == "/scrape")
                        return new Response("text/plain", Bencode.Encode(new Dictionary<string, object> { { "files", new Dictionary<string, object>() } }));
                    return null;
            }
            if ((host.EndsWith(".amazonaws.com") || host == "webservices.amazon.com") && path == "/onca/xml")
                return Amazon(data, request);
            if (host.EndsWith("images-amazon.com"))
                return Image(path);
            return null;
        }

        // Text for HTML: the program never decodes entities, so only the markup characters are
        // escaped.
        public static string Escape(string text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        private static string X(string text)
        {
            return SecurityElement.Escape(text);
        }

        private static Response Page(string title, string body)
        {
            return new Response(Html, "<html><head><title>" + Escape(title) + "</title></head><body>" + body + "</body></html>");
        }

        private static Response Image(string path)
        {
            string contentType;
            byte[] bytes = Media.Image(path, out contentType);
            return new Response(contentType, bytes);
        }

        private static Show ShowOf(Data data, string sid)
        {
            int id;
            return int.TryParse(sid, out id) ? data.ShowBySid(id) : null;
        }

        private static string Capitalize(string genre)
        {
            return genre == "sci-fi" ? "Sci-Fi" : invariant.TextInfo.ToTitleCase(genre);
        }

        private static string TwelveHour(string time)
        {
            DateTime t = DateTime.ParseExact(time, "HH:mm", invariant);
            return t.ToString("h:mm", invariant) + (t.Hour < 12 ? " am" : " pm");
        }

        #region sharetv.org

        private static Response ShowList(Data data)
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<rss version=\"2.0\"><channel><title>ShareTV: all shows</title>\n");
            foreach (Show show in data.Shows)
                xml.Append("<item><title>" + X(show.Name) + "</title><link>" + show.ShareTVURL + "</link></item>\n");
            xml.Append("</channel></rss>");
            return new Response(Xml, xml.ToString());
        }

        // The schedule of the nine days the listings page walks, from four days back to four days
        // ahead, one header per day.
        private static Response Listings(Data data)
        {
            List<Episode> episodes = data.Shows.SelectMany(s => s.Episodes).ToList();
            StringBuilder body = new StringBuilder("<h1>TV Listings</h1><table class=\"res\"><tr><td><ul>\n");
            for (DateTime day = data.Today.AddDays(-4); day <= data.Today.AddDays(4); day = day.AddDays(1))
            {
                body.Append("<li class=\"header\">&not; " + months[day.Month - 1] + " " + day.Day + ", " + day.Year + "</li>\n");
                foreach (Episode episode in episodes.Where(e => e.AirDate == day).OrderBy(e => e.Show.AirTime))
                {
                    Show show = episode.Show;
                    body.Append("<li><a href=\"/shows/" + show.Slug + "\">" + Escape(show.ListingName) + "</a><span>" + episode.Code + " on " + Escape(show.Network.Name) + " at " + TwelveHour(show.AirTime) + "</span></li>\n");
                }
            }
            body.Append("</ul></td></tr></table>");
            return Page("TV Listings", body.ToString());
        }

        private static Response ShareTVShow(Show show)
        {
            if (show == null)
                return null;
            StringBuilder body = new StringBuilder();
            body.Append("<h1>" + Escape(show.Name) + "</h1>\n");
            body.Append("<div><img src=\"/images/" + show.Slug + "-show.jpg\"></div>\n");
            body.Append("<div class=\"summary\"><b>Summary</b><p>" + Escape(show.Summary) + "</p></div>\n");
            body.Append("<div><span class=\"headline\">Status:</span><i>-</i><span>" + show.Status + "</span></div>\n");
            body.Append("<div><span class=\"headline\">Genre:</span><i>-</i><span>");
            foreach (string genre in show.Genres)
                body.Append("<a href=\"/genre/" + genre.Replace(" ", "_") + "\">" + genre + "</a>");
            body.Append("</span></div>\n");
            body.Append("<div><span class=\"headline\">Type:</span><i>-</i><span><b>-</b><span>" + show.Type + "</span></span></div>\n");
            body.Append("<div><span class=\"headline\">Network:</span><i>-</i><span><b>-</b><a href=\"/networks/" + show.Network.Key.ToLower() + "\" title=\"View other shows from " + show.Network.Name + "\">" + show.Network.Name + "</a></span></div>\n");
            body.Append("<div><a href=\"" + show.TVRageURL + "\">TVRage</a></div>\n");
            body.Append("<div><a href=\"" + show.IMDBURL + "\">IMDB</a></div>\n");
            return Page(show.Name, body.ToString());
        }

        #endregion

        #region tvrage.com

        private static Response ShowInfo(Show show)
        {
            if (show == null)
                return null;
            Episode first = show.Seasons[0][0];
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Showinfo>");
            xml.Append("<showid>" + show.Sid + "</showid><showname>" + X(show.Name) + "</showname><showlink>" + show.TVRageURL + "</showlink>");
            xml.Append("<seasons>" + show.Seasons.Count + "</seasons><image>http://images.tvrage.com/shows/" + show.Sid + ".jpg</image>");
            xml.Append("<startdate>" + first.AirDate.ToString("MMM/dd/yyyy", invariant) + "</startdate><ended></ended>");
            xml.Append("<origin_country>" + show.Network.Country + "</origin_country><status>" + show.Status + "</status><classification>" + show.Classification + "</classification>");
            xml.Append("<genres>");
            foreach (string genre in show.Genres)
                xml.Append("<genre>" + Capitalize(genre) + "</genre>");
            xml.Append("</genres><runtime>" + show.Runtime + "</runtime><network country=\"" + show.Network.Country + "\">" + X(show.Network.Name) + "</network>");
            xml.Append("<airtime>" + show.AirTime + "</airtime><airday>" + show.Seasons[1][0].AirDate.DayOfWeek + "</airday>");
            xml.Append("<summary>" + X(show.Summary) + "</summary></Showinfo>");
            return new Response(Xml, xml.ToString());
        }

        private static Response EpisodeList(Show show)
        {
            if (show == null)
                return null;
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Show><name>" + X(show.Name) + "</name><totalseasons>" + show.Seasons.Count + "</totalseasons><Episodelist>\n");
            int number = 0;
            foreach (List<Episode> season in show.Seasons)
            {
                xml.Append("<Season no=\"" + season[0].Season + "\">\n");
                foreach (Episode episode in season)
                {
                    xml.Append("<episode><epnum>" + ++number + "</epnum><seasonnum>" + episode.Number.ToString("00") + "</seasonnum>");
                    xml.Append("<airdate>" + episode.AirDate.ToString("yyyy-MM-dd", invariant) + "</airdate><link>" + episode.Link + "</link><title>" + X(episode.Title) + "</title>");
                    if (episode.AirDate <= DateTime.UtcNow)
                        xml.Append("<rating>" + episode.Rating + "</rating><screencap>" + episode.Screencap + "</screencap>");
                    xml.Append("<summary>" + X(episode.Summary) + "</summary></episode>\n");
                }
                xml.Append("</Season>\n");
            }
            xml.Append("</Episodelist></Show>");
            return new Response(Xml, xml.ToString());
        }

        private static Response TVRageShowPage(Data data, Show show, string page)
        {
            if (show == null)
                return null;
            Match m;
            switch (page)
            {
                case "/cast":
                    return People(show.Name + " Cast", "Cast", show.Cast);
                case "/other/full_crew_list":
                    return People(show.Name + " Crew", "Crew", show.Crew);
                case "/other/similar_shows":
                    StringBuilder similar = new StringBuilder("<table><tr><td><b>Similar Shows</b></td></tr>\n");
                    foreach (Show other in data.Shows.Where(s => s != show && s.Classification == show.Classification))
                        similar.Append("<tr><td><font><a href=\"/shows/id-" + other.Sid + "\">" + Escape(other.PlainName) + "</a></font></td></tr>\n");
                    return Page(show.Name + " Similar Shows", similar + "</table>");
                case "/merchandise/merchandise_type--2":
                    if (show.Soundtrack == null)
                        return Page(show.Name + " Merchandise", "<h3>Merchandise</h3><p>Nothing listed for " + Escape(show.Name) + ".</p>");
                    DateTime released = show.Seasons[0][show.Seasons[0].Count - 1].AirDate.AddDays(30);
                    return Page(show.Name + " Merchandise", "<h3>Original SoundTracks</h3>\n<table class=\"b\">\n"
                        + "<tr><td class=\"b2\" colspan=\"2\" align=\"center\"><b>" + Escape(show.Soundtrack) + "</b></td></tr>\n"
                        + "<tr><td><img src=\"http://images.tvrage.com/merchandise/" + show.Sid + "-1.jpg\"></td><td><b>Released On: </b>" + released.ToString("MMM/dd/yyyy", invariant)
                        + "<i></i><b>Production Company: </b>" + Escape(show.Network.Company) + " Records<i></i><b>Description: </b>The score of season one of " + Escape(show.Name) + ".<i></i>&bull; <a href=\"/merchandise/" + show.Sid + "1\">View all information</a></td></tr>\n</table>");
                case "/other/links":
                    return Page(show.Name + " Links", "<h3>Links</h3><b>Official Site</b><a href=\"http://" + show.Slug + ".example/\">" + Escape(show.PlainName) + " Official Site</a>");
            }
            if ((m = Regex.Match(page, "^/episodes/(\\d+)$")).Success)
                return EpisodePage(show.Episodes.FirstOrDefault(e => e.Id.ToString() == m.Groups[1].Value));
            return null;
        }

        // A cast or crew list: after the "brow" row, one linked name and one role per person and
        // nothing else that is a link or in italics.
        private static Response People(string title, string label, List<Credit> credits)
        {
            StringBuilder body = new StringBuilder("<h1>" + Escape(title) + "</h1><table>\n<tr id=\"brow\"><td>" + label + "</td></tr>\n");
            foreach (Credit credit in credits)
                body.Append("<tr><td><a href=\"/person/id-" + credit.Person.Id + "\">" + Escape(credit.Person.Name) + "</a></td><td><i>" + Escape(credit.Role) + "</i></td></tr>\n");
            return Page(title, body + "</table>");
        }

        private static string PersonLink(Person person)
        {
            return "<a href='http://www.tvrage.com/person/id-" + person.Id + "'>" + Escape(person.Name) + "</a>";
        }

        private static Response EpisodePage(Episode episode)
        {
            if (episode == null)
                return null;
            StringBuilder body = new StringBuilder("<h1>" + Escape(episode.Show.Name + " " + episode.Code) + "</h1>\n");
            body.Append("<table><tr><td><b>Episode Crew</b></td></tr>\n");
            body.Append("<tr><td><b>Director: </b>" + PersonLink(episode.Director) + "</td></tr>\n");
            body.Append("<tr><td><b>Writer: </b>" + PersonLink(episode.Writer) + "</td></tr>\n</table>\n");
            if (episode.AirDate <= DateTime.UtcNow)
                body.Append("<div><img src='" + episode.Screencap + "'></div>\n");
            body.Append("<h5>Episode Summary</h5><table><tr><td>" + Escape(episode.Summary) + "</td></tr></table>\n");
            body.Append("<h5>Guest Stars</h5>\n<table><tr><td>" + PersonLink(episode.Guest.Person) + "<b>played</b></td><td><i>" + Escape(episode.Guest.Role) + "</i></td></tr></table>\n");
            body.Append("<h5>Main Cast</h5>\n");
            return Page(episode.Show.Name + ": " + episode.Title, body.ToString());
        }

        // Labels in the network page's style: "<b>Label</b>: value<br>", flags before countries.
        private static Response PersonPage(Person person)
        {
            if (person == null)
                return null;
            StringBuilder body = new StringBuilder("<h2 class=\"content_title\">" + Escape(person.Name) + "</h2>\n");
            body.Append("<div><img src='http://images.tvrage.com/people/" + person.Id + ".jpg'></div>\n<p>");
            body.Append("<b>Birth Name</b>: " + Escape(person.BirthName) + "<br>\n");
            body.Append("<b>Date of Birth</b>: " + person.Born.ToString("MMMM d, yyyy", invariant) + "<br>\n");
            body.Append("<b>Country of Birth</b>: <img src='http://images.tvrage.com/flags/" + person.CountryCode + ".gif'> " + person.Country + "<br>\n");
            body.Append("<b>Birth Place</b>: " + Escape(person.BirthPlace) + "<br></p>\n");
            body.Append("<div class=\"biography\">" + Escape(person.Biography) + "</div>\n");
            return Page(person.Name, body.ToString());
        }

        private static Response NetworkPage(Network network)
        {
            if (network == null)
                return null;
            string flag = "<img src='http://images.tvrage.com/flags/" + network.Country.ToLower() + ".gif'>";
            StringBuilder body = new StringBuilder("<h2 class=\"content_title hover_blue\">" + Escape(network.Name) + "<br></h2>\n");
            body.Append("<div><img src='http://images.tvrage.com/networks/" + network.Key.Replace("/", "_").ToLower() + ".jpg'></div>\n");
            body.Append("<div class=\"show_synopsis\">" + Escape(network.Description) + "</div>\n");
            body.Append("<p><b>Country</b>: " + flag + " " + (network.Country == "US" ? "United States" : network.Country) + "<br>\n");
            body.Append("<b>First Broadcast</b>: " + network.FirstBroadcast + "<br>\n");
            body.Append("<b>Website</b>: <a href='" + network.Website + "'>" + network.Website + "</a><br>\n");
            body.Append("<b>Parent Company</b>: " + flag + " " + Escape(network.Company) + "<br></p>\n");
            return Page(network.Name, body.ToString());
        }

        #endregion

        #region IMDb, themes, updates, user activity

        // The title page holds the show's rating; its episodes page one rating per episode, of
        // one season when the query names it.
        private static Response Imdb(Show show, bool episodes, string season)
        {
            if (show == null)
                return null;
            string head = "<html><head><title>" + Escape(show.Name) + "</title><link rel=\"canonical\" href=\"" + show.IMDBURL + "\" /></head><body><h1>" + Escape(show.Name) + "</h1>\n";
            if (!episodes)
                return new Response(Html, head + "<div>Rating: <span itemprop=\"ratingValue\">" + show.Rating + "</span>/10</div></body></html>");
            StringBuilder body = new StringBuilder(head);
            foreach (Episode episode in show.Episodes.Where(e => e.AirDate <= DateTime.UtcNow && (season == null || e.Season.ToString() == season)))
                body.Append("<div class=\"episode\"><span itemprop=\"seasonNumber\">" + episode.Season + "</span><span itemprop=\"episodeNumber\">" + episode.Number + "</span><span itemprop=\"name\">" + Escape(episode.Title) + "</span><span itemprop=\"ratingValue\">" + episode.Rating + "</span></div>\n");
            return new Response(Html, body + "</body></html>");
        }

        // The name as the theme site files it: the first " of " dropped, a leading "The " moved
        // to the end, spaces as underscores, no apostrophes, dots or exclamation marks.
        private static string ThemeName(string name)
        {
            if (name.Contains(" of "))
                name = name.Remove(name.IndexOf(" of "), 3);
            bool the = name.StartsWith("The ");
            if (the)
                name = name.Substring(4);
            name = name.Replace(" ", "_").Replace("'", "").Replace(".", "").Replace("!", "");
            return the ? name + "_(The)" : name;
        }

        private static Response ThemeTune(Data data, string name)
        {
            Show show = data.Shows.Find(s => s.HasTheme && ThemeName(s.PlainName) == name);
            if (show == null)
                return Page("Television Tunes", "<p>No theme song found for " + Escape(name) + ".</p>");
            return new Response("audio/x-wav", Media.Theme());
        }

        private static Response UpdateRef(Data data)
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Updates>");
            foreach (int version in data.Updates.Keys)
                xml.Append("<Update><Version>" + version + "</Version><URL>http://updates.example/TVTrigger/UpdaterFiles/Update" + version + ".xml</URL></Update>");
            return new Response(Xml, xml + "</Updates>");
        }

        private static Response UpdateFiles(int version, string[] files)
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Update><Version>" + version + "</Version><Insertions>");
            foreach (string file in files)
                xml.Append("<File><Size>1</Size><SourcePath>http://updates.example/TVTrigger/UpdaterFiles/" + version + "/" + file + "</SourcePath><DestinationPath>" + file + "</DestinationPath></File>");
            return new Response(Xml, xml + "</Insertions><Deletions></Deletions></Update>");
        }

        // The TVTUserActivity call: the activity line is read from the envelope and acknowledged.
        private static Response UserActivity(Request request)
        {
            const string soap = "http://schemas.xmlsoap.org/soap/envelope/";
            XmlDocument envelope = new XmlDocument();
            XmlNode machine = null;
            try
            {
                envelope.LoadXml(Encoding.UTF8.GetString(request.Body));
                machine = envelope.GetElementsByTagName("machineName").Cast<XmlNode>().FirstOrDefault();
            }
            catch (XmlException)
            {
            }
            string body;
            Response response;
            if (machine == null)
            {
                body = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>No machineName in the request.</faultstring></soap:Fault>";
                response = new Response(Xml, "");
                response.Status = 500;
            }
            else
            {
                body = "<TVTUserActivityResponse xmlns=\"http://tvtrigger.example/\"><TVTUserActivityResult>Recorded " + X(machine.InnerText.Split('#')[0].Trim()) + "</TVTUserActivityResult></TVTUserActivityResponse>";
                response = new Response(Xml, "");
            }
            response.Body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + soap + "\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
            return response;
        }

        #endregion

        #region Torrents

        // The torrents whose title holds every word of the query ("+" and spaces separate words).
        private static List<Torrent> Search(Data data, string query)
        {
            string[] words = (query ?? "").ToLower().Split(new[] { '+', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return data.Torrents.Where(t =>
            {
                string[] title = t.Title.ToLower().Split(' ', '-');
                return words.Length > 0 && words.All(w => title.Contains(w));
            }).ToList();
        }

        private static Response SearchFeed(Data data, string query, Func<Torrent, string> item)
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<rss version=\"2.0\"><channel><title>Search: " + X(query ?? "") + "</title>\n");
            foreach (Torrent torrent in Search(data, query))
                xml.Append("<item>" + item(torrent) + "<pubDate>" + torrent.Released.ToString("r") + "</pubDate></item>\n");
            return new Response(Xml, xml + "</channel></rss>");
        }

        private static string VertorItem(Torrent t)
        {
            return "<title>" + X(t.Title) + "</title><link>http://www.vertor.com/torrents/" + t.Id + "/" + t.ReleaseName + "</link>"
                + "<description>TV Series Size: " + t.SizeMB + " MB Status: " + t.Seeds + " seeders, " + t.Leechers + " leechers</description>";
        }

        private static string BTJunkieItem(Torrent t)
        {
            return "<title>" + X(t.Title) + " [" + t.Seeds + "/" + t.Leechers + "]</title><link>http://btjunkie.org/torrent/" + t.ReleaseName + "/" + t.Id + "</link>"
                + "<description>Category: TV Size: " + t.SizeMB + "MB</description>";
        }

        private static string IsohuntItem(Torrent t)
        {
            return "<title>" + X(t.Title) + " [" + t.Seeds + "/" + t.Leechers + "]</title><link>http://isohunt.com/torrent_details/" + t.Id + "</link>"
                + "<description>Size: " + t.SizeMB + " MB, Category: TV</description>"
                + "<enclosure url=\"http://isohunt.com/download/" + t.Id + "/" + t.ReleaseName + ".torrent\" length=\"" + t.Length + "\" type=\"" + TorrentType + "\"/>";
        }

        // The newest episode releases of one group.
        private static Response BtChatFeed(Data data, string group)
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<rss version=\"2.0\"><channel><title>bt-chat group " + X(group) + "</title>\n");
            foreach (Torrent t in data.Torrents.Where(t => t.Episode != null && t.Group.ToString() == group).OrderByDescending(t => t.Released))
                xml.Append("<item><title>" + X(t.ReleaseName) + "</title><link>http://rss.bt-chat.com/download/" + t.Id + "/" + t.ReleaseName + ".torrent</link><pubDate>" + t.Released.ToString("r") + "</pubDate><torrent><contentLength>" + t.Length + "</contentLength></torrent></item>\n");
            return new Response(Xml, xml + "</channel></rss>");
        }

        private static Response TorrentFile(Data data, string id)
        {
            Torrent torrent = data.Torrents.Find(t => t.Id.ToString() == id);
            return torrent == null ? null : new Response(TorrentType, Media.TorrentFile(torrent));
        }

        // No peer is ever known; the answer says so, for the torrent asked about.
        private static Response Announce(Data data, Request request)
        {
            Dictionary<string, object> answer = new Dictionary<string, object>();
            if (request.Query("info_hash") == null)
            {
                answer["failure reason"] = "info_hash missing";
            }
            else
            {
                answer["interval"] = 1800;
                answer["complete"] = 0;
                answer["incomplete"] = (request.Query("event") == "stopped") ? 0 : 1;
                answer["peers"] = "";
            }
            return new Response("text/plain", Bencode.Encode(answer));
        }

        #endregion

        #region Amazon

        // An ItemSearch answers with one DVD per season of each show whose name holds every
        // keyword; other operations are answered as not valid.
        private static Response Amazon(Data data, Request request)
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<ItemSearchResponse xmlns=\"http://webservices.amazon.com/AWSECommerceService/2011-08-01\">");
            xml.Append("<OperationRequest><RequestId>" + Guid.NewGuid() + "</RequestId><Arguments>");
            foreach (string pair in request.Url.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Split(new[] { '=' }, 2);
                xml.Append("<Argument Name=\"" + X(Uri.UnescapeDataString(parts[0])) + "\" Value=\"" + X(parts.Length > 1 ? Uri.UnescapeDataString(parts[1].Replace("+", " ")) : "") + "\"/>");
            }
            xml.Append("</Arguments></OperationRequest><Items><Request>");
            if (request.Query("Operation") != "ItemSearch")
                return new Response(Xml, xml + "<IsValid>False</IsValid><Errors><Error><Code>AWS.InvalidOperationParameter</Code><Message>Only ItemSearch is served.</Message></Error></Errors></Request></Items></ItemSearchResponse>");

            string[] words = (request.Query("Keywords") ?? "").Replace("+", " ").ToLower().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<Show> shows = data.Shows.Where(s => words.Length > 0 && words.All(w => (s.Name + " " + s.PlainName).ToLower().Split(' ').Contains(w))).ToList();
            int results = shows.Sum(s => s.Seasons.Count);
            xml.Append("<IsValid>True</IsValid></Request><TotalResults>" + results + "</TotalResults><TotalPages>" + (results + 9) / 10 + "</TotalPages>");
            foreach (Show show in shows)
            {
                for (int s = 1; s <= show.Seasons.Count; s++)
                {
                    string asin = "B0" + (show.Sid * 10 + s).ToString("00000000");
                    string images = "http://ecx.images-amazon.com/images/I/" + asin;
                    int price = 1499 + 500 * s;
                    xml.Append("<Item><ASIN>" + asin + "</ASIN><DetailPageURL>http://www.amazon.com/dp/" + asin + "</DetailPageURL><ItemLinks>");
                    foreach (string link in new[] { "Technical Details", "Add To Wishlist", "Tell A Friend", "All Customer Reviews", "All Offers" })
                        xml.Append("<ItemLink><Description>" + link + "</Description><URL>http://www.amazon.com/" + link.Replace(" ", "-").ToLower() + "/dp/" + asin + "</URL></ItemLink>");
                    xml.Append("</ItemLinks><SmallImage><URL>" + images + "._SL75_.jpg</URL></SmallImage><MediumImage><URL>" + images + "._SL160_.jpg</URL></MediumImage><LargeImage><URL>" + images + ".jpg</URL></LargeImage>");
                    xml.Append("<ImageSets><ImageSet Category=\"primary\"><SwatchImage><URL>" + images + "._SL30_.jpg</URL></SwatchImage><ThumbnailImage><URL>" + images + "._SL75_.jpg</URL></ThumbnailImage><TinyImage><URL>" + images + "._SL110_.jpg</URL></TinyImage></ImageSet></ImageSets>");
                    xml.Append("<ItemAttributes>");
                    foreach (Credit credit in show.Cast)
                        xml.Append("<Actor>" + X(credit.Person.Name) + "</Actor>");
                    xml.Append("<Manufacturer>" + X(show.Network.Company) + "</Manufacturer><ProductGroup>DVD</ProductGroup><Title>" + X(show.Name) + ": Season " + s + "</Title></ItemAttributes>");
                    xml.Append("<OfferSummary><LowestNewPrice><Amount>" + price + "</Amount><CurrencyCode>USD</CurrencyCode><FormattedPrice>$" + (price / 100) + "." + (price % 100).ToString("00") + "</FormattedPrice></LowestNewPrice></OfferSummary></Item>");
                }
            }
            return new Response(Xml, xml + "</Items></ItemSearchResponse>");
        }

        #endregion
    }
}
