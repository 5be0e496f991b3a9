/*
 * Lists the archives of one edition's download area and installs a chosen one together with its
 * extra parts. GetVersions reads the folder's saved install information and fetches the area page.
 * It asks each quoted link whose file name parses to a version for its size and Last-Modified with
 * HEAD, and marks as current release the archive matching the production archive on both. Install
 * downloads into Temp, then backs up, clears, extracts, adds parts, restores a kept WinHex.cfg,
 * makes executables and shortcuts, and writes LocalVersionInfo.json last. Every network call goes
 * through Request, and progress and step messages leave through the two events.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic.FileIO;
using nsoftware.IPWorksZip;
using ServiceStack;
using XWFIM;

namespace XWData
{
    public class DownloadingEventArgs : EventArgs
    {
        /// <summary>
        /// Running byte count of the current file only; it restarts at zero with each Download.
        /// </summary>
        public long BytesDownloaded { get; set; }
        /// <summary>
        /// 0 to 100 when the response gives a length; stays 0 when ContentLength is -1.
        /// </summary>
        public int PercentDone { get; set; }
    }

    public class MessageEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    /// <summary>
    /// Lists the versions in one edition's download area and installs one of them with its optional
    /// parts. Every request carries the edition's credentials and goes through the given proxy.
    /// </summary>
    public class XWProgram
    {
        /// <summary>
        /// The optional parts. Each is one file on the same site, behind the same credentials.
        /// </summary>
        private const string ViewerURL = "https://www.x-ways.net/res/viewer.zip";
        private const string MPlayer32URL = "https://www.x-ways.net/res/mplayer32.zip";
        private const string MPlayer64URL = "https://www.x-ways.net/res/mplayer64.zip";
        private const string TesseractURL = "https://www.x-ways.net/res/tesseract.zip";
        /// <summary>
        /// The manual is not a zip, so InstallPart copies it as it is, and its file name is also
        /// the target of the manual shortcut.
        /// </summary>
        private const string ManualURL = "https://www.x-ways.net/res/manual.pdf";
        /// <summary>
        /// Install writes this into the install folder and GetVersions reads it back.
        /// </summary>
        public const string VersionInfoFile = "LocalVersionInfo.json";
        /// <summary>
        /// Request swaps this prefix for the XWaysSite setting, so every URL that starts with it,
        /// the part constants included, follows the override.
        /// </summary>
        private const string Site = "https://www.x-ways.net";

        /// <summary>
        /// When null, requests keep the default proxy of HttpWebRequest.
        /// </summary>
        private readonly ProxyInfo _proxy;

        public XWProgram(IWebData webData, ProxyInfo proxy, string installPath)
        {
            WebData = webData;
            _proxy = proxy;
            // Starts empty so callers can read the list before the first GetVersions.
            XWVersions = new List<XWVersion>();
        }

        /// <summary>
        /// Raised synchronously on the thread that runs the download, once per buffer read.
        /// </summary>
        public event EventHandler<DownloadingEventArgs> Downloading;
        /// <summary>
        /// Raised synchronously on the calling thread before or after each install step.
        /// </summary>
        public event EventHandler<MessageEventArgs> Message;

        /// <summary>
        /// Downloads land here, in a Temp folder beside the program.
        /// </summary>
        public static string TempPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");
        public IWebData WebData { get; }
        public List<XWVersion> XWVersions { get; private set; }
        /// <summary>
        /// Null until GetVersions runs, and null when no listed archive matches the production
        /// archive.
        /// </summary>
        public XWVersion CurrentReleaseVersion { get; private set; }
        /// <summary>
        /// The listed version equal to LastVersionInstalled, or null.
        /// </summary>
        public XWVersion LastInstalledVersion { get; private set; }
        /// <summary>
        /// 0 when the folder holds no install information.
        /// </summary>
        public float LastVersionInstalled { get; private set; }
        public InstallType LastVersionType { get; private set; }
        /// <summary>
        /// Ticks of the installed archive's Last-Modified (UTC).
        /// </summary>
        public long LocalXWaysLastModified { get; private set; }

        /// <summary>
        /// Reads the install information of folder, then lists the edition's archives. A wrong
        /// password surfaces as a WebException whose message holds "401".
        /// </summary>
        public List<XWVersion> GetVersions(string folder)
        {
            // Reset first so a folder without an info file doesn't keep the previous folder's
            // values.
            LastVersionInstalled = 0;
            LastVersionType = InstallType.NotSet;
            LocalXWaysLastModified = 0;
            var info = ReadVersionInfo(folder);
            if (info != null)
            {
                LastVersionInstalled = info.LastVersionInstalled;
                LastVersionType = info.InstallType;
                LocalXWaysLastModified = info.XWaysLocalLastModified;
            }

            string page;
            // A non-success status makes GetResponse throw WebException, which is how a 401
            // reaches the caller.
            using (var response = Request(WebData.BaseURL, "GET"))
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                page = reader.ReadToEnd();
            }

            var baseUri = new Uri(WebData.BaseURL);
            var versions = new List<XWVersion>();
            // Takes every href value in single or double quotes; unquoted hrefs are not matched.
            foreach (Match m in Regex.Matches(page, "href\\s*=\\s*[\"']([^\"']+)[\"']", RegexOptions.IgnoreCase))
            {
                // Relative links are resolved against BaseURL, so the stored URL and the duplicate
                // check use absolute addresses.
                var url = new Uri(baseUri, m.Groups[1].Value).ToString();
                var version = ParseVersion(url);
                // Skips links that are not archives of this edition (ParseVersion gives 0) and
                // links already listed.
                if (version <= 0 || versions.Any(v => v.URL == url))
                {
                    continue;
                }

                // One HEAD per archive gives size and date without downloading it.
                using (var response = Request(url, "HEAD"))
                {
                    versions.Add(new XWVersion
                    {
                        Version = version,
                        VersionLabel = version.ToString("0.0", CultureInfo.InvariantCulture),
                        URL = url,
                        Size = response.ContentLength,
                        LastModified = LastModified(response)
                    });
                }
            }

            // The current release is found by content, not name: the listed archive whose byte
            // count and Last-Modified both equal the production archive's.
            using (var response = Request(WebData.ProductionFullURL, "HEAD"))
            {
                var size = response.ContentLength;
                var modified = LastModified(response);
                CurrentReleaseVersion = versions.FirstOrDefault(v => v.Size == size && v.LastModified == modified);
            }

            if (CurrentReleaseVersion != null)
            {
                // Changes the label of the object in the list, so the star shows wherever the list
                // is displayed.
                CurrentReleaseVersion.VersionLabel += "*";
            }

            // A 0.01 tolerance for float comparison: a saved 20.5 matches a listed 20.5 but not
            // 20.4.
            LastInstalledVersion = versions.FirstOrDefault(v => Math.Abs(v.Version - LastVersionInstalled) < 0.01);
            // Kept in the order the links appear on the page; nothing is sorted here.
            XWVersions = versions;
            return versions;
        }

        public void Install(string url, string installPath, bool backupExisting, bool copyWinHexCfg,
            bool cleanInstall, bool includeWinHexExe, bool installMPlayer, bool mplayer32Bit, bool shortcut32,
            bool shortcut64, bool manualShortcut, bool winHexShortcut, bool deleteTemp, string previousInstallPath,
            bool installTesseract)
        {
            // The version comes from the URL's file name, so a URL without the edition prefix
            // records 0.
            var info = new LocalVersionInfo
            {
                LastVersionInstalled = ParseVersion(url),
                InstallType = EditionType()
            };
            // Downloading before touching installPath means a failed download throws with the
            // folder unchanged.
            var archive = Download(url, out var modified);
            info.XWaysLocalLastModified = modified;

            if (backupExisting && Directory.Exists(installPath))
            {
                // Trimming the trailing slash keeps the name from being empty: "C:\XW\" gives name
                // "XW" and parent "C:\", and the backup becomes a yyyyMMddHHmmss timestamp then
                // "_XW_Backup" beside it.
                var name = Path.GetFileName(installPath.TrimEnd('\\', '/'));
                var backupPath = Path.Combine(Path.GetDirectoryName(installPath.TrimEnd('\\', '/')) ?? "",
                    DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + name + "_Backup");
                OnMessage($"Backing up '{installPath}' to '{backupPath}'");
                FileSystem.CopyDirectory(installPath, backupPath);
            }

            byte[] winHexCfg = null;
            var previousCfg = Path.Combine(previousInstallPath ?? "", "WinHex.cfg");
            if (copyWinHexCfg && File.Exists(previousCfg))
            {
                OnMessage($"Keeping WinHex.cfg of '{previousInstallPath}'");
                // Read into memory before the clean install, because previousInstallPath can be
                // installPath and would be deleted below.
                winHexCfg = File.ReadAllBytes(previousCfg);
            }

            if (cleanInstall && Directory.Exists(installPath))
            {
                OnMessage($"Clean install: deleting '{installPath}'");
                // Recursive delete; the next line recreates the empty folder.
                Directory.Delete(installPath, true);
            }

            Directory.CreateDirectory(installPath);
            // Without cleanInstall the archive is unpacked into the existing folder, so files
            // absent from the new archive stay.
            Extract(archive, installPath);

            // Viewer and manual are always added; player and Tesseract only on request, leaving
            // their ticks at 0 otherwise.
            info.ViewerLocalLastModified = InstallPart(ViewerURL, installPath);
            if (installMPlayer)
            {
                // mplayer32Bit picks which of the two player archives is installed.
                info.MPlayerLocalLastModified = InstallPart(mplayer32Bit ? MPlayer32URL : MPlayer64URL, installPath);
            }

            if (installTesseract)
            {
                info.TesseractLocalLastModified = InstallPart(TesseractURL, installPath);
            }

            info.ManualLocalLastModified = InstallPart(ManualURL, installPath);

            // Written after all extraction so the kept configuration replaces any WinHex.cfg the
            // archives brought.
            if (winHexCfg != null)
            {
                File.WriteAllBytes(Path.Combine(installPath, "WinHex.cfg"), winHexCfg);
            }

            // xw_forensics.zip gives xwforensics.exe and xwforensics64.exe.
            var exeName = WebData.CurrentVersionFilename.Replace("_", "").Replace(".zip", "");
            // The edition's executables, e.g. xwforensics.exe and xwforensics64.exe, are what the
            // WinHex copies and shortcuts point at.
            var exe = Path.Combine(installPath, exeName + ".exe");
            var exe64 = Path.Combine(installPath, exeName + "64.exe");
            var winHex = Path.Combine(installPath, "winhex.exe");
            var winHex64 = Path.Combine(installPath, "winhex64.exe");
            if (includeWinHexExe)
            {
                OnMessage("Creating WinHex executables");
                // A failed copy is only reported and the install goes on; if the first copy fails
                // the second is not tried.
                try
                {
                    File.Copy(exe, winHex, true);
                    File.Copy(exe64, winHex64, true);
                }
                catch (Exception ex)
                {
                    OnMessage($"There was an error creating WinHex executables: {ex.Message}");
                }
            }

            if (shortcut32)
            {
                // Program shortcuts ask for elevation; the manual shortcut below does not.
                CreateShortCut(exe, WebData.Program, WebData.Program, true);
            }

            if (shortcut64)
            {
                CreateShortCut(exe64, WebData.Program + " (64-bit)", WebData.Program + " (64-bit)", true);
            }

            if (manualShortcut)
            {
                CreateShortCut(Path.Combine(installPath, Path.GetFileName(ManualURL)), WebData.Program + " manual",
                    WebData.Program + " manual", false);
            }

            // Needs includeWinHexExe as well, since the WinHex files only exist when they were
            // copied.
            if (winHexShortcut && includeWinHexExe)
            {
                CreateShortCut(winHex, "WinHex", "WinHex", true);
                CreateShortCut(winHex64, "WinHex (64-bit)", "WinHex (64-bit)", true);
            }

            if (deleteTemp && Directory.Exists(TempPath))
            {
                OnMessage($"Deleting installation files from '{TempPath}'");
                // Removes every download, the archive just installed included, so the next Install
                // fetches again.
                Directory.Delete(TempPath, true);
            }

            // Written last, so the info file appears only when every earlier step succeeded;
            // GetVersions reads it back.
            File.WriteAllText(Path.Combine(installPath, VersionInfoFile), info.ToJson());
            // Invariant culture keeps the point, e.g. "20.5", whatever the system locale.
            OnMessage($"{WebData.Program} {info.LastVersionInstalled.ToString(CultureInfo.InvariantCulture)} installed to '{installPath}'");
        }

        /// <summary>
        /// The install information that Install wrote into folder, or null when there is none.
        /// </summary>
        public static LocalVersionInfo ReadVersionInfo(string folder)
        {
            // The "" fallback keeps Path.Combine from throwing on null before the check below.
            var file = Path.Combine(folder ?? "", VersionInfoFile);
            if (string.IsNullOrEmpty(folder) || File.Exists(file) == false)
            {
                return null;
            }

            // Parsed with ServiceStack's FromJson, the counterpart of ToJson in Install.
            return File.ReadAllText(file).FromJson<LocalVersionInfo>();
        }

        /// <summary>
        /// The version in an archive's name: the digits before ".zip", the last one after the
        /// point. xw_forensics205.zip is 20.5; a name without digits gives 0.
        /// </summary>
        private float ParseVersion(string url)
        {
            // The edition's archive name without extension, e.g. xw_forensics, forms the anchored
            // prefix.
            var prefix = Path.GetFileNameWithoutExtension(WebData.CurrentVersionFilename);
            var m = Regex.Match(Path.GetFileName(url), "^" + Regex.Escape(prefix) + "(\\d+)\\.zip$",
                RegexOptions.IgnoreCase);
            // Digits divided by ten: "205" gives 20.5 and "2051" gives 205.1.
            return m.Success ? int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) / 10f : 0;
        }

        private InstallType EditionType()
        {
            // The edition follows the runtime type of WebData; an unlisted type gives NotSet.
            if (WebData is Forensics)
            {
                return InstallType.XWaysDongle;
            }

            if (WebData is Byod)
            {
                return InstallType.XWaysByod;
            }

            if (WebData is Investigator)
            {
                return InstallType.Investigator;
            }

            return WebData is Imager ? InstallType.Imager : InstallType.NotSet;
        }

        /// <summary>
        /// Zips are unpacked into installPath, anything else is copied there; returns the part's
        /// Last-Modified ticks for the info file.
        /// </summary>
        private long InstallPart(string url, string installPath)
        {
            var file = Download(url, out var modified);
            if (file.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
            {
                Extract(file, installPath);
            }
            else
            {
                OnMessage($"Copying '{Path.GetFileName(file)}' to '{installPath}'");
                File.Copy(file, Path.Combine(installPath, Path.GetFileName(file)), true);
            }

            return modified;
        }

        private void Extract(string archive, string path)
        {
            OnMessage($"Extracting '{Path.GetFileName(archive)}' to '{path}'");
            // The whole archive is loaded into memory; Scan reads its entries from these bytes
            // before ExtractAll writes them under path.
            var zip = new Zip
            {
                ZipDataB = File.ReadAllBytes(archive)
            };
            zip.Scan();
            zip.ExtractToPath = path;
            zip.ExtractAll();
        }

        /// <summary>
        /// Errors are reported through Message and not thrown, so a failed shortcut doesn't stop
        /// Install.
        /// </summary>
        private void CreateShortCut(string target, string description, string name, bool asAdmin)
        {
            OnMessage($"Creating shortcut '{name}'");
            try
            {
                ShortCut.CreateShortCut(target, description, name, asAdmin);
            }
            catch (Exception ex)
            {
                OnMessage($"There was an error creating shortcut '{name}': {ex.Message}");
            }
        }

        /// <summary>
        /// Saves url into TempPath, raising Downloading as bytes arrive, and gives the file's path
        /// and its Last-Modified ticks.
        /// </summary>
        private string Download(string url, out long lastModified)
        {
            // Created on each call because Install may have deleted Temp after an earlier run.
            Directory.CreateDirectory(TempPath);
            // Named after the URL's last segment; File.Create overwrites an earlier download of
            // the same name.
            var file = Path.Combine(TempPath, Path.GetFileName(url));
            OnMessage($"Downloading '{url}' to '{file}'");
            using (var response = Request(url, "GET"))
            using (var input = response.GetResponseStream())
            using (var output = File.Create(file))
            {
                // Ticks of the UTC time, the form stored in LocalVersionInfo.
                lastModified = LastModified(response).Ticks;
                var total = response.ContentLength;
                var buffer = new byte[81920];
                long done = 0;
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                    done += read;
                    Downloading?.Invoke(this, new DownloadingEventArgs
                    {
                        BytesDownloaded = done,
                        PercentDone = total > 0 ? (int)(done * 100 / total) : 0
                    });
                }
            }

            return file;
        }

        /// <summary>
        /// The setting XWaysSite, when set, replaces the site's address in every URL.
        /// </summary>
        private HttpWebResponse Request(string url, string method)
        {
            var site = ConfigurationManager.AppSettings["XWaysSite"];
            if (string.IsNullOrEmpty(site) == false)
            {
                // The trailing slash is trimmed so the path that follows Site keeps a single
                // slash.
                url = url.Replace(Site, site.TrimEnd('/'));
            }

            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            // Basic credentials are sent with every request up front, base64 of UTF-8
            // "username:password", not after a 401 challenge.
            request.Headers[HttpRequestHeader.Authorization] = "Basic " +
                Convert.ToBase64String(Encoding.UTF8.GetBytes(WebData.Username + ":" + WebData.Password));
            if (_proxy != null)
            {
                request.Proxy = new WebProxy(_proxy.Server, _proxy.Port)
                {
                    Credentials = new NetworkCredential(_proxy.Username, _proxy.Password)
                };
            }

            // The caller disposes the response; every caller here wraps it in using.
            return (HttpWebResponse)request.GetResponse();
        }

        private static DateTime LastModified(WebResponse response)
        {
            // AssumeUniversal with AdjustToUniversal yields UTC times, so the equality test in
            // GetVersions compares like with like.
            return DateTime.Parse(response.Headers[HttpResponseHeader.LastModified], CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
        }

        private void OnMessage(string message)
        {
            // With no subscriber the message is dropped.
            Message?.Invoke(this, new MessageEventArgs { Message = message });
        }
    }
}
