/*
 * Holds proxy settings and checks them by sending one web request through an IPWorks HTTP client
 * configured with those settings.
 */
namespace XWData
{
  public class ProxyInfo
  {
    public ProxyInfo(string server, int port, string username, string password)
    {
      Server = server;
      Port = port;
      Username = username;
      Password = password;
    }
    public string Server { get; }
    public string Username { get; }
    public string Password { get; }
    public int Port { get; }
    public bool Test()
    {
      nsoftware.IPWorks.Http h = new nsoftware.IPWorks.Http();
      // Auto-detection is off, so the request goes through the server, port and credentials given.
      h.Proxy.AutoDetect = false;
      h.Proxy.User = Username;
      h.Proxy.Password = Password;
      h.Proxy.Port = Port;
      h.Proxy.Server = Server;
      // Leaves the choice of SSL handling toward the proxy to the client.
      h.Proxy.SSL = nsoftware.IPWorks.ProxySSLTypes.psAutomatic;
      // No path returns false; the result is true whenever Get returns.
      h.Get("http://www.google.com");
      return true;
    }
  }
}
