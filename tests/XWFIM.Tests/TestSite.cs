/*
 * Starts one local Site on port 18181 the first time TestSite is used. It fills the Site's root
 * folder with archives and a manual whose modification times the tests compare against. Each
 * folder under the root gets its own user and password in the map given to Site. Archive builds
 * zip bytes in memory, Put writes them under Root with a chosen modification time, and NewFolder
 * gives each test instance its own empty temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Xunit;
using XWaysSite;
using XWData;

// Tests share the site's port and the program's Temp folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XWFIM.Tests
{
    /// <summary>
    /// The stand-in site at the test App.config's XWaysSite, on a folder of archives that the tests
    /// make.
    /// </summary>
    public static class TestSite
    {
        /// <summary>
        /// Two fixed timestamps, so a test can tell from a LastModified value which site file it
        /// came from: New marks the latest release and the manual, Old everything else.
        /// </summary>
        public static readonly DateTime Old = new DateTime(2024, 3, 1, 10, 0, 0, DateTimeKind.Utc);
        public static readonly DateTime New = new DateTime(2025, 6, 2, 12, 30, 0, DateTimeKind.Utc);
        /// <summary>
        /// Static field initializers run before the static constructor body, so Root exists by the
        /// time Site and Put use it.
        /// </summary>
        public static readonly string Root = NewFolder();

        static TestSite()
        {
            var credentials = new Dictionary<string, string>
            {
                { "xwf", "user:pass" }, { "xwfb", "buser:bpass" }, { "xwi", "iuser:ipass" }, { "img", "muser:mpass" }
            };
            // The Site is started and never stopped, so it serves every test in the run. Compare
            // the proxy test, which passes a credential string where this passes null.
            new Site(Root, 18181, credentials, null).Start();
            Put("xwf/xw_forensics204.zip", Archive("xwforensics.exe", "xwforensics64.exe", "WinHex.cfg"), Old);
            // xw_forensics205.zip and the unversioned xw_forensics.zip share content and time. The
            // numbered names 204 and 205 are the ones the version list shows as 20.4 and 20.5.
            Put("xwf/xw_forensics205.zip", Archive("xwforensics.exe", "xwforensics64.exe", "WinHex.cfg", "new205.txt"), New);
            Put("xwf/xw_forensics.zip", Archive("xwforensics.exe", "xwforensics64.exe", "WinHex.cfg", "new205.txt"), New);
            Put("img/xw_imager199.zip", Archive("xwimager.exe"), Old);
            Put("img/xw_imager.zip", Archive("xwimager.exe"), Old);
            Put("res/viewer.zip", Archive("viewer/viewer.dll", "x64/viewer/viewer.dll"), Old);
            Put("res/mplayer64.zip", Archive("MPlayer/mplayer.exe"), Old);
            // The 32-bit MPlayer archive differs from the 64-bit one only by 32bit.txt, which lets
            // an install test tell which one was unpacked.
            Put("res/mplayer32.zip", Archive("MPlayer/mplayer.exe", "MPlayer/32bit.txt"), Old);
            Put("res/tesseract.zip", Archive("Tesseract/tesseract.exe"), Old);
            Put("res/manual.pdf", Encoding.ASCII.GetBytes("%PDF-1.4 manual"), New);
        }

        public static Forensics Forensics(string password = "pass")
        {
            return new Forensics { Username = "user", Password = password };
        }

        public static string NewFolder()
        {
            var path = Path.Combine(Path.GetTempPath(), "xwfim-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// A zip whose every entry holds its own name as text.
        /// </summary>
        public static byte[] Archive(params string[] entries)
        {
            // leaveOpen true keeps the MemoryStream usable after the ZipArchive is disposed. The
            // archive is complete only after disposal, so ToArray must come after the using block.
            var stream = new MemoryStream();
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                foreach (var name in entries)
                {
                    using (var writer = new StreamWriter(zip.CreateEntry(name).Open()))
                    {
                        writer.Write(name);
                    }
                }
            }

            return stream.ToArray();
        }

        public static void Put(string path, byte[] data, DateTime modifiedUtc)
        {
            var file = Path.Combine(Root, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, data);
            // The time is set after the write, because writing the file would change it again.
            File.SetLastWriteTimeUtc(file, modifiedUtc);
        }
    }
}
