using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    /// <summary>
    /// The parsers read pages, in the shapes the sites give them, from a small local server.
    /// </summary>
    public class WebParserTests : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, string> pages = new Dictionary<string, string>();
        readonly string site;

        public WebParserTests()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            site = "http://localhost:" + ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            listener.Prefixes.Add(site + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    byte[] body = Encoding.UTF8.GetBytes(pages[context.Request.Url.AbsolutePath]);
                    context.Response.ContentType = "text/html";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }
            catch (HttpListenerException) { }
            catch (ObjectDisposedException) { }
        }

        public void Dispose()
        {
            listener.Close();
        }

        [Fact]
        public void ShowPageGivesTheLinksGenresAndNetwork()
        {
            pages["/shows/lost"] = "<html><body><h1>Lost</h1><div><img src=\"/images/lost-show.jpg\"></div>" +
                "<div class=\"summary\"><b>Summary</b><p>Survivors of a plane crash.</p></div>" +
                "<div><span class=\"headline\">Status:</span><i>-</i><span>Ended</span></div>" +
                "<div><span class=\"headline\">Genre:</span><i>-</i><span><a href=\"/genre/drama\">drama</a><a href=\"/genre/sci-fi\">sci-fi</a></span></div>" +
                "<div><span class=\"headline\">Network:</span><i>-</i><span><b>-</b><a href=\"/networks/abc\" title=\"View other shows from ABC\">ABC</a></span></div>" +
                "<div><a href=\"http://www.tvrage.com/shows/id-1234\">TVRage</a></div><div><a href=\"http://www.imdb.com/title/tt0000001/\">IMDB</a></div></body></html>";
            Show show = new Show(null, "Lost", site + "/shows/lost");

            show.LoadLinksWeb();

            Assert.Equal("http://www.tvrage.com/shows/id-1234", show.TVRageURL);
            Assert.Equal("http://www.imdb.com/title/tt0000001/", show.IMDBURL);
            Assert.Equal("http://sharetv.org/images/lost-show.jpg", show.PicURL);
            Assert.Equal("Ended", show.Status);
            Assert.Equal("Survivors of a plane crash.", show.Description);
            Assert.Equal("Drama, Sci-Fi", show.GenresString);
            Assert.Equal("ABC", show.Network.Name);
        }

        [Fact]
        public void NetworkPageWithoutASynopsisGivesItsOtherDetails()
        {
            pages["/networks/US/ABC"] = "<html><body><h2 class=\"content_title hover_blue\">ABC<br></h2><b>First Broadcast</b>: 1948<br></body></html>";
            Network network = new Network(null, "ABC", site + "/networks/US/ABC");

            network.LoadInfoWeb();

            Assert.True(network.InfoLoaded);
            Assert.Equal("1948", network.FirstBroadCast);
            Assert.Equal("-", network.Description);
        }

        [Fact]
        public void PersonPageGivesTheProfile()
        {
            pages["/person/id-1001"] = "<html><body><h2 class=\"content_title\">Actor One</h2>\n" +
                "<div><img src='http://images.tvrage.com/people/1001.jpg'></div>\n<p><b>Birth Name</b>: Actor Joseph One<br>\n" +
                "<b>Date of Birth</b>: May 1, 1970<br>\n" +
                "<b>Country of Birth</b>: <img src='http://images.tvrage.com/flags/us.gif'> United States<br>\n" +
                "<b>Birth Place</b>: <br></p>\n<div class=\"biography\">An example actor &amp; writer.</div></body></html>";
            Person person = new Person(null, "Actor One", "Character One", site + "/person/id-1001", "Cast");

            person.LoadInfoWeb();

            Assert.Equal("Actor Joseph One", person.BirthName);
            Assert.Equal("May 1, 1970", person.DateOfBirth);
            Assert.Equal("United States", person.CountryOfBirth);
            Assert.Equal("-", person.BirthPlace);
            Assert.Equal("An example actor &amp; writer.", person.Biography);
            Assert.Equal("http://images.tvrage.com/people/1001.jpg", person.PicURL);
            Assert.Equal("http://images.tvrage.com/flags/us.gif", person.FlagURL);
        }

        [Fact]
        public void ImdbPageGivesTheShowAndEpisodeRatings()
        {
            pages["/title/tt0000001/"] = "<html><body><div>Rating: <span itemprop=\"ratingValue\">8.5</span>/10</div></body></html>";
            pages["/title/tt0000001/episodes"] = "<html><body>" +
                "<div class=\"episode\"><span itemprop=\"seasonNumber\">1</span><span itemprop=\"episodeNumber\">1</span><span itemprop=\"name\">Pilot</span><span itemprop=\"ratingValue\">8.1</span></div>\n" +
                "<div class=\"episode\"><span itemprop=\"seasonNumber\">1</span><span itemprop=\"episodeNumber\">10</span><span itemprop=\"name\">Raised by Another</span><span itemprop=\"ratingValue\">7.9</span></div></body></html>";
            Show show = new Show(null, "Lost", "http://sharetv.org/shows/lost");
            show.IMDBURL = site + "/title/tt0000001/";
            Season season = new Season(1);
            foreach (int number in new[] { 1, 10, 11 })
                season.Add(new Episode(null) { EpSNum = number });
            show.Seasons = new List<Season> { season };

            show.LoadShowRating();
            show.LoadEpisodesRating();

            Assert.Equal("8.5/10", show.Rating);
            Assert.Equal(new[] { "8.1", "7.9", "-" }, season.ConvertAll(episode => episode.Rating));
        }
    }
}
