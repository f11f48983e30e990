// Web stand-in for the sites TVTrigger reads, which no longer answer: sharetv.org, tvrage.com
// (services, pages and images), IMDb, televisiontunes, the torrent search feeds (vertor,
// btjunkie, isohunt, bt-chat) with their .torrent files and tracker, updates.example,
// service.example and the Amazon item search. It is a small HTTP/1.1 proxy bound to 127.0.0.1:
// the program reaches it through the http_proxy environment variable, its URLs unchanged, and
// every answer is built from the stand-in's own data set (Data.cs).
//
//     mono WebStandIn.exe [port]          (port 8181 by default)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WebStandIn
{
    public class Response
    {
        public int Status = 200;
        public string ContentType;
        public byte[] Body;

        public Response(string contentType, byte[] body)
        {
            ContentType = contentType;
            Body = body;
        }

        public Response(string contentType, string body)
            : this(contentType, Encoding.UTF8.GetBytes(body))
        {
        }
    }

    public class Request
    {
        public string Method;
        public Uri Url;
        public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body = new byte[0];

        // A query value, percent-decoded; "+" is kept as it is sent.
        public string Query(string name)
        {
            foreach (string pair in Url.Query.TrimStart('?').Split('&'))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0 && pair.Substring(0, equals) == name)
                    return Uri.UnescapeDataString(pair.Substring(equals + 1));
            }
            return null;
        }
    }

    public class Server
    {
        private TcpListener listener;

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        // Port 0 takes any free port.
        public Server(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public static void Main(string[] args)
        {
            Server server = new Server(args.Length > 0 ? Convert.ToInt32(args[0]) : 8181);
            server.Start();
            Console.WriteLine("Web stand-in listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            Thread thread = new Thread(Accept);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                Thread thread = new Thread(() => Serve(client));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        // Answers requests on one connection until either side asks to close it.
        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    Stream output = client.GetStream();
                    Stream stream = new BufferedStream(output);
                    bool keepAlive = true;
                    while (keepAlive)
                    {
                        string requestLine = ReadLine(stream);
                        if (string.IsNullOrEmpty(requestLine))
                            return;
                        string[] parts = requestLine.Split(' ');
                        Request request = new Request();
                        request.Method = parts[0];
                        string line;
                        while (!string.IsNullOrEmpty(line = ReadLine(stream)))
                        {
                            int colon = line.IndexOf(':');
                            if (colon > 0)
                                request.Headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                        }

                        string target = parts.Length > 1 ? parts[1] : "/";
                        string version = parts.Length > 2 ? parts[2] : "HTTP/1.0";
                        string connection = Header(request, "Proxy-Connection") ?? Header(request, "Connection") ?? "";
                        keepAlive = (version == "HTTP/1.1") ? !connection.Equals("close", StringComparison.OrdinalIgnoreCase) : connection.Equals("keep-alive", StringComparison.OrdinalIgnoreCase);

                        if ((Header(request, "Expect") ?? "").Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                            WriteText(output, "HTTP/1.1 100 Continue\r\n\r\n");
                        request.Body = ReadBody(stream, request);

                        Response response;
                        if (!target.StartsWith("http://") && Header(request, "Host") != null)
                            target = "http://" + Header(request, "Host") + target;
                        if (Uri.TryCreate(target, UriKind.Absolute, out request.Url) && request.Url.Scheme == "http")
                        {
                            try
                            {
                                response = Sites.Answer(request, Data.For(DateTime.Today));
                            }
                            catch (Exception e)
                            {
                                response = new Response("text/plain", e.ToString());
                                response.Status = 500;
                            }
                        }
                        else
                        {
                            response = new Response("text/plain", "Only plain http is served.");
                            response.Status = 501;
                        }
                        if (response == null)
                        {
                            response = new Response("text/html", "<html><body><h1>Not Found</h1>" + Sites.Escape(target) + "</body></html>");
                            response.Status = 404;
                        }
                        Console.WriteLine(request.Method + " " + target + " -> " + response.Status);

                        StringBuilder head = new StringBuilder();
                        head.Append("HTTP/1.1 " + response.Status + " " + (response.Status == 200 ? "OK" : response.Status == 404 ? "Not Found" : "Error") + "\r\n");
                        head.Append("Content-Type: " + response.ContentType + "\r\n");
                        head.Append("Content-Length: " + response.Body.Length + "\r\n");
                        head.Append("Date: " + DateTime.UtcNow.ToString("r") + "\r\n");
                        head.Append(keepAlive ? "Connection: keep-alive\r\nProxy-Connection: keep-alive\r\n" : "Connection: close\r\nProxy-Connection: close\r\n");
                        head.Append("\r\n");
                        MemoryStream answer = new MemoryStream();
                        WriteText(answer, head.ToString());
                        if (request.Method != "HEAD")
                            answer.Write(response.Body, 0, response.Body.Length);
                        answer.WriteTo(output);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private static string Header(Request request, string name)
        {
            string value;
            return request.Headers.TryGetValue(name, out value) ? value : null;
        }

        private static byte[] ReadBody(Stream stream, Request request)
        {
            MemoryStream body = new MemoryStream();
            if ((Header(request, "Transfer-Encoding") ?? "").Equals("chunked", StringComparison.OrdinalIgnoreCase))
            {
                int size;
                while ((size = Convert.ToInt32(ReadLine(stream).Split(';')[0].Trim(), 16)) > 0)
                {
                    Copy(stream, body, size);
                    ReadLine(stream);
                }
                while (!string.IsNullOrEmpty(ReadLine(stream)))
                {
                }
            }
            else if (Header(request, "Content-Length") != null)
            {
                Copy(stream, body, Convert.ToInt32(Header(request, "Content-Length")));
            }
            return body.ToArray();
        }

        private static void Copy(Stream from, Stream to, int count)
        {
            byte[] buffer = new byte[8192];
            while (count > 0)
            {
                int read = from.Read(buffer, 0, Math.Min(count, buffer.Length));
                if (read <= 0)
                    throw new IOException("Connection closed inside a body.");
                to.Write(buffer, 0, read);
                count -= read;
            }
        }

        // One line without its CRLF, or null when the connection has closed.
        private static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != -1)
            {
                if (b == '\n')
                    return line.ToString().TrimEnd('\r');
                line.Append((char)b);
            }
            return line.Length > 0 ? line.ToString() : null;
        }

        private static void WriteText(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
