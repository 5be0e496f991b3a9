/*
 * Checks an installed folder against the zip it came from. On load the form calls Validate, which
 * reads the folder's version info and maps its install type to a product object; that object's
 * file name plus the version names the archive in the temp folder. Validate then hashes each file
 * entry, and the file at the same relative path, with SHA-256, giving one ValidationResult per
 * entry. The form lists the results under a fixed-width header and counts those not ValidatedOK. A
 * FileNotFoundException from either precondition becomes the summary text instead of a report;
 * other exceptions are not caught here.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using XWData;

namespace XWFIM {
    /// <summary>
    /// Compares the files of an install with the archive it was installed from, which Install left
    /// in its Temp folder.
    /// </summary>
    public partial class Verify : XtraForm {
        private readonly string _installPath;
        public Verify(string installPath) {
            _installPath = installPath;
            InitializeComponent();
        }
        private void Verify_Load(object sender, EventArgs e) {
            btnOK.Click += delegate { this.Close(); };
            try {
                var results = Validate(_installPath);
                // The padded widths set only the header; each row's layout comes from
                // ValidationResult.ToString.
                var header = "File".PadRight(80) + "Expected hash".PadRight(50) + "Actual hash".PadRight(50) + "Validated".PadRight(15) + "Comment";
                txtReport.Text = header + Environment.NewLine + string.Join(Environment.NewLine, results.Select(r => r.ToString()));
                lblSummary.Text = $"{results.Count(r => !r.ValidatedOK)} of {results.Count} files did not validate in '{_installPath}'";
            } catch (FileNotFoundException ex) {
                lblSummary.Text = ex.Message;
            }
        }
        /// <summary>
        /// One result per file of the archive. Throws FileNotFoundException, saying why, when the
        /// folder has no install information or the archive is no longer in Temp.
        /// </summary>
        public static List<ValidationResult> Validate(string installPath) {
            var info = XWProgram.ReadVersionInfo(installPath);
            if (info == null) {
                throw new FileNotFoundException($"'{installPath}' holds no installation information. Install with XWFIM first.");
            }
            // Any install type other than the three named ones falls to Forensics.
            IWebData web = info.InstallType == InstallType.XWaysByod ? new Byod()
                : info.InstallType == InstallType.Investigator ? new Investigator()
                : info.InstallType == InstallType.Imager ? (IWebData)new Imager() : new Forensics();
            // 20.5 was downloaded as xw_forensics205.zip.
            var archive = Path.Combine(XWProgram.TempPath, Path.GetFileNameWithoutExtension(web.CurrentVersionFilename)
                + Math.Round(info.LastVersionInstalled * 10) + ".zip");
            // The name above rounds version times ten, so a stored value just under 19.9 still
            // yields 199 rather than 198.
            if (!File.Exists(archive)) {
                throw new FileNotFoundException($"The archive '{archive}' is no longer in Temp (it is deleted after install when asked). Install again to verify.");
            }
            var results = new List<ValidationResult>();
            using (var zip = ZipFile.OpenRead(archive)) {
                // Directory entries have an empty Name and are skipped, so results cover files
                // only.
                foreach (var entry in zip.Entries.Where(t => t.Name.Length > 0)) {
                    string expected;
                    using (var s = entry.Open()) {
                        expected = HashOf(s);
                    }
                    var installed = Path.Combine(installPath, entry.FullName);
                    // A missing file is reported with an empty actual hash rather than stopping
                    // the run.
                    if (!File.Exists(installed)) {
                        results.Add(new ValidationResult(entry.FullName, expected, "", "File missing"));
                        continue;
                    }
                    using (var s = File.OpenRead(installed)) {
                        results.Add(new ValidationResult(entry.FullName, expected, HashOf(s), ""));
                    }
                }
            }
            return results;
        }
        /// <summary>
        /// SHA-256 as upper-case hex, the same on both sides of a comparison.
        /// </summary>
        private static string HashOf(Stream s) {
            // X2 gives two upper-case hex digits per byte, so each 32-byte digest becomes 64
            // characters.
            using (var sha = SHA256.Create()) {
                var sb = new StringBuilder();
                foreach (var b in sha.ComputeHash(s)) {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
