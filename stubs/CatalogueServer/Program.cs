// Stand-in for the online services the program talks to and which can't be had here: the
// isbndb.com books API, Amazon's product-advertising service (and its cover images), the Google
// Books volumes service (and its thumbnails) and the app.example update site. The program reaches
// it as its http_proxy, so Mono's WebClient/WebRequest send the whole URL in the request line
// ("GET http://isbndb.com/api/books.xml?... HTTP/1.1"); the host and path pick the service and the
// answer is computed from the query and catalogue.xml.
//
// Usage: mono CatalogueServer.exe PORT [LATEST_VERSION]   (PORT 0 picks a free port)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace CatalogueServer
{
    public class Request
    {
        public string Method;
        public string Target;
        public string Host;
        public string Path;
        public Dictionary<string, string> Query = new Dictionary<string, string>(StringComparer.Ordinal);
        public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The decoded value of a query parameter, "" for a name without "=", null when absent.</summary>
        public string Param(string name)
        {
            string value;
            return Query.TryGetValue(name, out value) ? value : null;
        }

        public static string Decode(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        /// <summary>Splits an absolute ("http://host/path?q") or origin-form ("/path?q") target.</summary>
        public void ParseTarget()
        {
            string rest = Target;
            int hash = rest.IndexOf('#');
            if (hash >= 0) rest = rest.Substring(0, hash);
            if (rest.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
            {
                rest = rest.Substring(7);
                int end = rest.IndexOfAny(new[] { '/', '?' });
                Host = end < 0 ? rest : rest.Substring(0, end);
                rest = end < 0 ? "/" : rest.Substring(end);
            }
            else
            {
                string host;
                Host = Headers.TryGetValue("Host", out host) ? host : "";
            }
            int colon = Host.IndexOf(':');
            if (colon >= 0) Host = Host.Substring(0, colon);
            Host = Host.ToLowerInvariant();

            int q = rest.IndexOf('?');
            Path = q < 0 ? rest : rest.Substring(0, q);
            if (Path.Length == 0) Path = "/";
            if (q < 0) return;
            foreach (string pair in rest.Substring(q + 1).Split('&'))
            {
                if (pair.Length == 0) continue;
                int eq = pair.IndexOf('=');
                string name = Decode(eq < 0 ? pair : pair.Substring(0, eq));
                Query[name] = eq < 0 ? "" : Decode(pair.Substring(eq + 1));
            }
        }
    }

    public class Response
    {
        public int Status;
        public string ContentType;
        public byte[] Body;

        public Response(int status, string contentType, byte[] body)
        {
            Status = status;
            ContentType = contentType;
            Body = body;
        }

        public Response(int status, string contentType, string body)
            : this(status, contentType, new UTF8Encoding(false).GetBytes(body)) { }

        /// <summary>An XML answer written by the given code (UTF-8 without a byte order mark, indented).</summary>
        public static Response Xml(string contentType, Action<XmlWriter> write)
        {
            MemoryStream ms = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;
            using (XmlWriter w = XmlWriter.Create(ms, settings))
            {
                w.WriteStartDocument();
                write(w);
                w.WriteEndDocument();
            }
            return new Response(200, contentType, ms.ToArray());
        }

        public static Response NotFound(string what)
        {
            return new Response(404, "text/plain; charset=utf-8", "Not Found: " + what + "\n");
        }
    }

    public static class Program
    {
        public static Catalogue Books;
        public static string LatestVersion = "1.0.0.0";

        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: mono CatalogueServer.exe PORT [LATEST_VERSION]");
                return 2;
            }
            if (args.Length > 1) LatestVersion = args[1];

            string dir = System.IO.Path.GetDirectoryName(typeof(Program).Assembly.Location);
            Books = Catalogue.Load(System.IO.Path.Combine(dir, "catalogue.xml"));

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Console.Out.Flush();

            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread t = new Thread(() => Serve(client));
                t.IsBackground = true;
                t.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            Request req = null;
            try
            {
                client.ReceiveTimeout = 30000;
                NetworkStream stream = client.GetStream();
                req = ReadRequest(stream);
                if (req == null) return;

                Response resp;
                try
                {
                    resp = Route(req);
                }
                catch (Exception ex)
                {
                    resp = new Response(500, "text/plain; charset=utf-8", ex.ToString());
                }
                Write(stream, req, resp);
                Console.WriteLine(req.Method + " " + req.Target + " " + resp.Status);
            }
            catch (Exception ex)
            {
                Console.WriteLine((req == null ? "? ?" : req.Method + " " + req.Target) + " failed: " + ex.Message);
            }
            finally
            {
                try { client.Client.Shutdown(SocketShutdown.Send); } catch (Exception) { }
                client.Close();
            }
        }

        private static Request ReadRequest(Stream stream)
        {
            // Reads the request line and headers up to the empty line; the requests served have no body.
            MemoryStream head = new MemoryStream();
            int matched = 0;
            while (matched < 4)
            {
                int b = stream.ReadByte();
                if (b < 0) return null;
                head.WriteByte((byte)b);
                matched = (b == (matched % 2 == 0 ? '\r' : '\n')) ? matched + 1 : (b == '\r' ? 1 : 0);
                if (head.Length > 65536) return null;
            }
            string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.None);
            string[] first = lines[0].Split(' ');
            if (first.Length < 3) return null;

            Request req = new Request();
            req.Method = first[0];
            req.Target = first[1];
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0) req.Headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
            }
            return req;
        }

        private static Response Route(Request req)
        {
            if (req.Method != "GET" && req.Method != "HEAD")
            {
                // CONNECT (https tunnels) and everything else: only plain http GETs are served.
                return new Response(405, "text/plain; charset=utf-8", req.Method + " is not supported by this proxy\n");
            }
            req.ParseTarget();
            string host = req.Host;
            if ((host == "isbndb.com" || host == "www.isbndb.com") && req.Path == "/api/books.xml")
                return IsbnDb.Books(req, Books);
            if (host.StartsWith("webservices.amazon.") && req.Path == "/onca/xml")
                return Amazon.Handle(req, Books);
            if (host == "images.amazon.com" && req.Path.StartsWith("/images/P/"))
                return Covers.AmazonImage(req, Books);
            if (host == "www.googleapis.com" && req.Path == "/books/v1/volumes")
                return GoogleBooks.Volumes(req, Books);
            if (host == "books.google.com" && req.Path == "/books/content")
                return Covers.GoogleImage(req, Books);
            if (host == "app.example")
                return Updates.Handle(req, LatestVersion);
            return Response.NotFound(req.Target);
        }

        private static void Write(Stream stream, Request req, Response resp)
        {
            StringBuilder head = new StringBuilder();
            head.Append("HTTP/1.1 ").Append(resp.Status).Append(' ').Append(Reason(resp.Status)).Append("\r\n");
            head.Append("Date: ").Append(DateTime.UtcNow.ToString("r")).Append("\r\n");
            head.Append("Server: CatalogueServer\r\n");
            head.Append("Content-Type: ").Append(resp.ContentType).Append("\r\n");
            head.Append("Content-Length: ").Append(resp.Body.Length).Append("\r\n");
            // Every answer closes the connection, so each connection carries exactly one request.
            // A client asking for keep-alive does not get it here, unlike with the real services.
            head.Append("Connection: close\r\n\r\n");
            byte[] h = Encoding.ASCII.GetBytes(head.ToString());
            stream.Write(h, 0, h.Length);
            if (req.Method != "HEAD") stream.Write(resp.Body, 0, resp.Body.Length);
            stream.Flush();
        }

        private static string Reason(int status)
        {
            switch (status)
            {
                case 200: return "OK";
                case 400: return "Bad Request";
                case 404: return "Not Found";
                case 405: return "Method Not Allowed";
                default: return "Internal Server Error";
            }
        }
    }
}
