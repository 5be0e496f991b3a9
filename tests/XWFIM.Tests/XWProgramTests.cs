/*
 * Runs XWProgram against the shared TestSite: listing versions, rejecting a wrong password and
 * installing into a per-test folder with many positional options. Each test builds an XWProgram
 * from a web data object holding credentials and the test folder, and each calls GetVersions. For
 * installs, the listed version's URL is then handed to Install. Install reports progress and
 * messages through the Downloading and Message events and writes a LocalVersionInfo.json, which is
 * read back here as JSON.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using ServiceStack;
using Xunit;
using XWData;

namespace XWFIM.Tests
{
    public class XWProgramTests
    {
        private readonly string _folder = TestSite.NewFolder();

        private XWProgram Program(IWebData webData = null)
        {
            // Forensics credentials are the default. The second argument is null, and the folder
            // is this test instance's own.
            return new XWProgram(webData ?? TestSite.Forensics(), null, _folder);
        }

        [Fact]
        public void ListsVersionsWithCurrentReleaseAndLastInstalled()
        {
            // A saved 20.4 install with Old ticks. GetVersions matches it to the 20.4 entry, and
            // Assert.Same below requires the very object in the list.
            var info = new LocalVersionInfo
            {
                LastVersionInstalled = 20.4f,
                InstallType = InstallType.XWaysDongle,
                XWaysLocalLastModified = TestSite.Old.Ticks
            };
            File.WriteAllText(Path.Combine(_folder, "LocalVersionInfo.json"), info.ToJson());
            var xw = Program();

            var versions = xw.GetVersions(_folder).OrderBy(v => v.Version).ToList();

            // The current release, 20.5, carries the asterisk and 20.4 does not. The unversioned
            // xw_forensics.zip adds no third entry.
            Assert.Equal(new[] { "20.4", "20.5*" }, versions.Select(v => v.VersionLabel));
            Assert.Equal(20.5f, xw.CurrentReleaseVersion.Version);
            Assert.EndsWith("/xwf/xw_forensics205.zip", versions[1].URL);
            Assert.Equal(new FileInfo(Path.Combine(TestSite.Root, "xwf", "xw_forensics205.zip")).Length, versions[1].Size);
            Assert.Equal(TestSite.Old, versions[0].LastModified);
            Assert.Equal(TestSite.New, versions[1].LastModified);
            Assert.Equal(20.4f, xw.LastVersionInstalled);
            Assert.Equal(InstallType.XWaysDongle, xw.LastVersionType);
            Assert.Equal(TestSite.Old.Ticks, xw.LocalXWaysLastModified);
            Assert.Same(versions[0], xw.LastInstalledVersion);
        }

        [Fact]
        public void WrongPasswordFailsWith401()
        {
            // A wrong password surfaces as a WebException whose message contains 401.
            var ex = Assert.Throws<WebException>(() => Program(TestSite.Forensics("wrong")).GetVersions(""));

            Assert.Contains("401", ex.Message);
        }

        [Fact]
        public void InstallsWithItsOptions()
        {
            var install = Path.Combine(_folder, "xwf");
            var previous = Path.Combine(_folder, "xwf20.4");
            Directory.CreateDirectory(install);
            Directory.CreateDirectory(previous);
            File.WriteAllText(Path.Combine(install, "old.txt"), "old");
            File.WriteAllText(Path.Combine(previous, "WinHex.cfg"), "kept settings");
            var xw = Program();
            var percent = 0;
            // Keeps only the latest reported percentage, which must reach 100 by the end.
            xw.Downloading += (s, e) => percent = e.PercentDone;
            var version = xw.GetVersions("").Single(v => v.Version == 20.5f);

            // No shortcuts: they need COM, and Mono on x86-64 aborts the whole process at it.
            xw.Install(version.URL, install, true, true, true, true, true, false, false, false, false, false, true,
                previous, true);

            Assert.True(File.Exists(Path.Combine(install, "new205.txt")));
            Assert.False(File.Exists(Path.Combine(install, "old.txt")));
            // WinHex.cfg comes from the previous folder xwf20.4 rather than the archive, whose
            // entry would contain its own name.
            Assert.Equal("kept settings", File.ReadAllText(Path.Combine(install, "WinHex.cfg")));
            Assert.Equal("xwforensics.exe", File.ReadAllText(Path.Combine(install, "winhex.exe")));
            Assert.Equal("xwforensics64.exe", File.ReadAllText(Path.Combine(install, "winhex64.exe")));
            Assert.True(File.Exists(Path.Combine(install, "viewer", "viewer.dll")));
            Assert.True(File.Exists(Path.Combine(install, "x64", "viewer", "viewer.dll")));
            Assert.True(File.Exists(Path.Combine(install, "MPlayer", "mplayer.exe")));
            // The missing 32bit.txt shows that the 64-bit MPlayer archive was unpacked.
            Assert.False(File.Exists(Path.Combine(install, "MPlayer", "32bit.txt")));
            Assert.True(File.Exists(Path.Combine(install, "Tesseract", "tesseract.exe")));
            Assert.True(File.Exists(Path.Combine(install, "manual.pdf")));
            // Exactly one folder ending in _xwf_Backup holds the old files, and the temp download
            // folder is gone afterwards.
            var backup = Directory.GetDirectories(_folder, "*_xwf_Backup").Single();
            Assert.True(File.Exists(Path.Combine(backup, "old.txt")));
            Assert.False(Directory.Exists(XWProgram.TempPath));
            Assert.Equal(100, percent);
            var info = File.ReadAllText(Path.Combine(install, "LocalVersionInfo.json")).FromJson<LocalVersionInfo>();
            Assert.Equal(20.5f, info.LastVersionInstalled);
            Assert.Equal(InstallType.XWaysDongle, info.InstallType);
            // Each component's recorded time is its site file's modification time: New for the
            // release and the manual, Old for MPlayer.
            Assert.Equal(TestSite.New.Ticks, info.XWaysLocalLastModified);
            Assert.Equal(TestSite.New.Ticks, info.ManualLocalLastModified);
            Assert.Equal(TestSite.Old.Ticks, info.MPlayerLocalLastModified);
        }
    
        [Fact]
        public void NoInstallInformationLeavesNothingInstalled()
        {
            var xw = Program();

            xw.GetVersions(_folder);

            // With no LocalVersionInfo.json in the folder, nothing counts as installed: version 0,
            // type NotSet and no matching list entry.
            Assert.Equal(0, xw.LastVersionInstalled);
            Assert.Equal(InstallType.NotSet, xw.LastVersionType);
            Assert.Null(xw.LastInstalledVersion);
        }

        [Fact]
        public void InstallsOverTheFolderAndGoesOnWhenAWinHexCopyFails()
        {
            var install = Path.Combine(_folder, "img");
            Directory.CreateDirectory(install);
            File.WriteAllText(Path.Combine(install, "old.txt"), "old");
            File.WriteAllText(Path.Combine(install, "WinHex.cfg"), "previous");
            // The imager folder has one numbered archive, xw_imager199.zip, which gives the single
            // entry 19.9*.
            var xw = Program(new Imager { Username = "muser", Password = "mpass" });
            var messages = new System.Collections.Generic.List<string>();
            xw.Message += (s, e) => messages.Add(e.Message);
            var version = xw.GetVersions("").Single();

            // This run keeps the folder's existing files and WinHex.cfg, installs the 32-bit
            // MPlayer, skips Tesseract, makes no backup and leaves the downloaded zip in
            // XWProgram.TempPath. The imager archive has no xwforensics executables, so the WinHex
            // copies fail and are reported through Message while the install carries on.
            xw.Install(version.URL, install, false, false, false, true, true, true, false, false, false, false, false,
                install, false);

            Assert.Equal("19.9*", version.VersionLabel);
            Assert.True(File.Exists(Path.Combine(install, "old.txt")));
            Assert.Equal("previous", File.ReadAllText(Path.Combine(install, "WinHex.cfg")));
            Assert.True(File.Exists(Path.Combine(install, "MPlayer", "32bit.txt")));
            Assert.False(Directory.Exists(Path.Combine(install, "Tesseract")));
            Assert.Contains(messages, m => m.StartsWith("There was an error creating WinHex executables"));
            Assert.True(File.Exists(Path.Combine(install, "LocalVersionInfo.json")));
            Assert.Empty(Directory.GetDirectories(_folder, "*Backup"));
            Assert.True(File.Exists(Path.Combine(XWProgram.TempPath, "xw_imager199.zip")));
        }
    }
}
