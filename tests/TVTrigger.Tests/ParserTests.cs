using System.Net;
using System.Net.Sockets;
using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    public class ParserTests
    {
        static string ClosedLocalUrl()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "http://127.0.0.1:" + port + "/title/tt0411008/";
        }

        [Fact]
        public void FailedFetchRetriesWhileConnectedThenReportsItDidNotWork()
        {
            // The retry asks Win32.IsConnectedToInternet, which runs through the Windows API stand-in.
            IMDBShowRatingParser parser = new IMDBShowRatingParser();

            Assert.Equal("-", parser.Parse(ClosedLocalUrl()));
            Assert.False(parser.Worked);
            Assert.Equal("-", parser.EpRURL);
        }
    }
}
