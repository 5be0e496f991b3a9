// Stand-in for nsoftware IPWorks' Http component: the members ProxyInfo.Test calls, done with the
// BCL's HttpWebRequest.
using System.Net;

namespace nsoftware.IPWorks
{
    public enum ProxySSLTypes
    {
        psAutomatic
    }

    public class Proxy
    {
        /// <summary>
        /// When true, the system's proxy settings are used, and Server, Port, User and Password are
        /// not.
        /// </summary>
        public bool AutoDetect { get; set; }
        public string Server { get; set; }
        public int Port { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public ProxySSLTypes SSL { get; set; }
    }

    public class Http
    {
        public Proxy Proxy { get; } = new Proxy();

        /// <summary>
        /// Fetches url through the proxy; an HTTP error or a failed connection throws.
        /// </summary>
        public void Get(string url)
        {
            var request = WebRequest.Create(url);
            if (Proxy.AutoDetect == false && string.IsNullOrEmpty(Proxy.Server) == false)
            {
                request.Proxy = new WebProxy(Proxy.Server, Proxy.Port)
                {
                    Credentials = new NetworkCredential(Proxy.User, Proxy.Password)
                };
            }

            request.GetResponse().Close();
        }
    }
}
