// Stand-in for the X-Ways download site, for running and testing here: it serves a folder of files
// on 127.0.0.1. Each edition's sub-folder (xwf, xwfb, xwi, img) is behind HTTP basic
// authentication with that edition's credentials; other files take any edition's credentials and
// the root page none. It also answers requests sent to it as a proxy, asking for the proxy
// credentials when it was given some.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace XWaysSite
{
    public class Site
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _root;
        private readonly Dictionary<string, string> _credentials;
        private readonly string _proxyCredentials;

        /// <param name="credentials">Edition folder to "user:password".</param>
        /// <param name="proxyCredentials">"user:password" asked of proxy requests, or null.</param>
        public Site(string root, int port, Dictionary<string, string> credentials, string proxyCredentials)
        {
            _root = Path.GetFullPath(root);
            _credentials = credentials;
            _proxyCredentials = proxyCredentials;
            // "*" so that proxy requests, whose absolute URLs name other hosts, reach it too; Handle
            // answers only this machine.
            _listener.Prefixes.Add($"http://*:{port}/");
        }

        /// <summary>
        /// Usage: XWaysSite.exe FOLDER PORT xwf=USER:PASSWORD [xwfb=... xwi=... img=...] [proxy=USER:PASSWORD]
        /// </summary>
        public static void Main(string[] args)
        {
            var pairs = args.Skip(2).Select(a => a.Split(new[] { '=' }, 2)).ToDictionary(a => a[0], a => a[1]);
            string proxy;
            pairs.TryGetValue("proxy", out proxy);
            pairs.Remove("proxy");
            var site = new Site(args[0], int.Parse(args[1]), pairs, proxy);
            site.Start();
            Console.WriteLine($"Serving '{site._root}' on http://127.0.0.1:{args[1]}/ (Ctrl+C ends)");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Start();
            _listener.BeginGetContext(OnContext, null);
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void OnContext(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(result);
                _listener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                Handle(context.Request, context.Response);
            }
            catch (Exception)
            {
                context.Response.StatusCode = 500;
            }

            context.Response.Close();
        }

        private void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            if (IPAddress.IsLoopback(request.RemoteEndPoint.Address) == false)
            {
                response.StatusCode = 403;
                return;
            }

            var asProxy = request.RawUrl.StartsWith("http", StringComparison.OrdinalIgnoreCase);
            if (asProxy && _proxyCredentials != null &&
                Authorized(request.Headers["Proxy-Authorization"], new[] { _proxyCredentials }) == false)
            {
                response.StatusCode = 407;
                response.AddHeader("Proxy-Authenticate", "Basic realm=\"proxy\"");
                return;
            }

            // ProductionFullURL holds a double slash.
            var path = Regex.Replace(Uri.UnescapeDataString(request.Url.AbsolutePath), "/+", "/").Trim('/');
            var local = Path.GetFullPath(Path.Combine(_root, path));
            if (local.StartsWith(_root) == false)
            {
                response.StatusCode = 404;
                return;
            }

            if (path.Length > 0)
            {
                var edition = path.Split('/')[0];
                var allowed = _credentials.ContainsKey(edition)
                    ? new[] { _credentials[edition] }
                    : _credentials.Values.ToArray();
                if (Authorized(request.Headers["Authorization"], allowed) == false)
                {
                    response.StatusCode = 401;
                    response.AddHeader("WWW-Authenticate", "Basic realm=\"" + edition + "\"");
                    return;
                }
            }

            if (Directory.Exists(local))
            {
                // The root lists the folders, an edition folder its files.
                var names = path.Length == 0 ? Directory.GetDirectories(local) : Directory.GetFiles(local);
                var page = new StringBuilder("<html><body>\n");
                foreach (var name in names.Select(Path.GetFileName).OrderBy(n => n))
                {
                    page.Append($"<a href=\"/{(path.Length > 0 ? path + "/" : "")}{name}\">{name}</a><br>\n");
                }

                Send(request, response, Encoding.UTF8.GetBytes(page + "</body></html>\n"), "text/html",
                    DateTime.UtcNow);
                return;
            }

            if (File.Exists(local) == false)
            {
                response.StatusCode = 404;
                return;
            }

            Send(request, response, File.ReadAllBytes(local), "application/octet-stream",
                File.GetLastWriteTimeUtc(local));
        }

        private static void Send(HttpListenerRequest request, HttpListenerResponse response, byte[] body,
            string type, DateTime lastModified)
        {
            response.ContentType = type;
            response.ContentLength64 = body.Length;
            response.AddHeader("Last-Modified", lastModified.ToString("r"));
            if (request.HttpMethod != "HEAD")
            {
                response.OutputStream.Write(body, 0, body.Length);
            }
        }

        private static bool Authorized(string header, IEnumerable<string> allowed)
        {
            if (header == null || header.StartsWith("Basic ") == false)
            {
                return false;
            }

            var given = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
            return allowed.Contains(given);
        }
    }
}
