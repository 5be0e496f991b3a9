/*
 * Describes four downloadable editions, each as a class that fixes its program name, download
 * folder and archive filename in its constructor and leaves the login empty. Callers pick an
 * edition through the IWebData interface and fill in Username and Password before use; every other
 * member is read-only after construction.
 */
namespace XWData
{
  /// <summary>
  /// The download area of one edition: where its archives are listed and the credentials to get in.
  /// </summary>
  public interface IWebData
  {
    string Program { get; }
    string BaseURL { get; }
    /// <summary>
    /// Username and Password are the only settable members and stay null until a caller assigns
    /// them.
    /// </summary>
    string Username { get; set; }
    string Password { get; set; }
    string CurrentVersionFilename { get; }
    /// <summary>
    /// Built once from BaseURL and CurrentVersionFilename; both are get-only, so the two cannot
    /// drift apart.
    /// </summary>
    string ProductionFullURL { get; }
  }
  public class Byod : IWebData
  {
    public Byod()
    {
      Program = "X-Ways Forensics BYOD";
      BaseURL = "https://www.x-ways.net/xwfb/";
      // Byod shares this archive name with Forensics, so only BaseURL tells the two downloads
      // apart.
      CurrentVersionFilename = @"xw_forensics.zip";
      ProductionFullURL = BaseURL + "/" + CurrentVersionFilename;
    }
    public string Program { get; }
    public string BaseURL { get; }
    public string Username { get; set; }
    public string Password { get; set; }
    public string CurrentVersionFilename { get; }
    public string ProductionFullURL { get; }
  }
  public class Forensics : IWebData
  {
    public Forensics()
    {
      Program = "X-Ways Forensics";
      BaseURL = "https://www.x-ways.net/xwf/";
      CurrentVersionFilename = @"xw_forensics.zip";
      ProductionFullURL = BaseURL + "/" + CurrentVersionFilename;
    }
    public string Program { get; }
    public string BaseURL { get; }
    public string Username { get; set; }
    public string Password { get; set; }
    public string CurrentVersionFilename { get; }
    public string ProductionFullURL { get; }
  }
  public class Imager : IWebData
  {
    public Imager()
    {
      Program = "X-Ways Imager";
      // Imager and Investigator each use their own archive name, unlike the two Forensics
      // editions.
      BaseURL = "https://www.x-ways.net/img/";
      CurrentVersionFilename = @"xw_imager.zip";
      ProductionFullURL = BaseURL + "/" + CurrentVersionFilename;
    }
    public string Program { get; }
    public string BaseURL { get; }
    public string Username { get; set; }
    public string Password { get; set; }
    public string CurrentVersionFilename { get; }
    public string ProductionFullURL { get; }
  }
  public class Investigator : IWebData
  {
    public Investigator()
    {
      Program = "X-Ways Investigator";
      BaseURL = "https://www.x-ways.net/xwi/";
      CurrentVersionFilename = @"xw_investigator.zip";
      ProductionFullURL = BaseURL + "/" + CurrentVersionFilename;
    }
    public string Program { get; }
    public string BaseURL { get; }
    public string Username { get; set; }
    public string Password { get; set; }
    public string CurrentVersionFilename { get; }
    public string ProductionFullURL { get; }
  }
}
