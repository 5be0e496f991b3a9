/*
 * Exercises Verify.Validate and ProxyInfo.Test against files and a local Site that each test
 * builds for itself. The verify tests put an archive into XWProgram.TempPath and a
 * LocalVersionInfo.json into a fresh folder, then compare the per-file results. The proxy test
 * starts a second Site on port 18182 with proxy credentials and stops it in a finally block, so
 * the port is free again even when an assert fails.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using ServiceStack;
using Xunit;
using XWaysSite;
using XWData;

namespace XWFIM.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own empty folder.
        /// </summary>
        private readonly string _folder = TestSite.NewFolder();

        [Fact]
        public void VerifyComparesTheInstallWithItsArchive()
        {
            Directory.CreateDirectory(XWProgram.TempPath);
            // Archive entries hold their own names as text, so same.exe on disk matches only
            // because the next write gives it its name as content. The archive name pairs with
            // version 21.1 and the Investigator type set below.
            File.WriteAllBytes(Path.Combine(XWProgram.TempPath, "xw_investigator211.zip"),
                TestSite.Archive("same.exe", "sub/changed.txt", "missing.dll"));
            File.WriteAllText(Path.Combine(_folder, "same.exe"), "same.exe");
            Directory.CreateDirectory(Path.Combine(_folder, "sub"));
            File.WriteAllText(Path.Combine(_folder, "sub", "changed.txt"), "edited");
            var info = new LocalVersionInfo { LastVersionInstalled = 21.1f, InstallType = InstallType.Investigator };
            File.WriteAllText(Path.Combine(_folder, "LocalVersionInfo.json"), info.ToJson());

            var results = Verify.Validate(_folder).ToDictionary(r => r.Filename);

            // Results are keyed by the entry's relative path with a forward slash. A changed file
            // fails with an empty comment, an absent one fails with File missing, and the matching
            // file's actual hash is 64 characters long.
            Assert.Equal(3, results.Count);
            Assert.True(results["same.exe"].ValidatedOK);
            Assert.Equal(64, results["same.exe"].ActualHash.Length);
            Assert.False(results["sub/changed.txt"].ValidatedOK);
            Assert.Equal("", results["sub/changed.txt"].Comment);
            Assert.False(results["missing.dll"].ValidatedOK);
            Assert.Equal("File missing", results["missing.dll"].Comment);
        }

        [Fact]
        public void VerifySaysWhenThereIsNothingToCompare()
        {
            // Order matters: the first call finds no LocalVersionInfo.json, the second finds one
            // but no matching archive, and each must fail with its own message. Version 9.9 with
            // Imager is expected to name xw_imager99.zip, without the dot.
            var noInfo = Assert.Throws<FileNotFoundException>(() => Verify.Validate(_folder));
            var info = new LocalVersionInfo { LastVersionInstalled = 9.9f, InstallType = InstallType.Imager };
            File.WriteAllText(Path.Combine(_folder, "LocalVersionInfo.json"), info.ToJson());

            var noArchive = Assert.Throws<FileNotFoundException>(() => Verify.Validate(_folder));

            Assert.Contains("no installation information", noInfo.Message);
            Assert.Contains("xw_imager99.zip", noArchive.Message);
        }

        [Fact]
        public void ProxyTestPassesOnlyWithTheProxyCredentials()
        {
            // An empty credentials map plus a user:password string gives this Site proxy
            // credentials. A wrong password surfaces as a WebException whose message contains 407.
            var proxy = new Site(_folder, 18182, new Dictionary<string, string>(), "puser:ppass");
            proxy.Start();
            try
            {
                Assert.True(new ProxyInfo("127.0.0.1", 18182, "puser", "ppass").Test());
                var ex = Assert.Throws<WebException>(() => new ProxyInfo("127.0.0.1", 18182, "puser", "wrong").Test());
                Assert.Contains("407", ex.Message);
            }
            finally
            {
                proxy.Stop();
            }
        }
    }
}
