// Stand-in for nsoftware IPWorks Zip: the members XWProgram and Portable call, done with
// System.IO.Compression.
using System.IO;
using System.IO.Compression;

namespace nsoftware.IPWorksZip
{
    public class Zip
    {
        private bool _scanned;

        /// <summary>
        /// The archive's bytes.
        /// </summary>
        public byte[] ZipDataB { get; set; }
        public string ExtractToPath { get; set; }

        /// <summary>
        /// Reads the archive's entries; data that is no archive throws here.
        /// </summary>
        public void Scan()
        {
            using (var archive = new ZipArchive(new MemoryStream(ZipDataB)))
            {
                _ = archive.Entries.Count;
            }

            _scanned = true;
        }

        /// <summary>
        /// Writes every scanned entry below ExtractToPath, over any file already there.
        /// </summary>
        public void ExtractAll()
        {
            if (_scanned == false)
            {
                throw new InvalidDataException("Scan the archive before extracting it.");
            }

            using (var archive = new ZipArchive(new MemoryStream(ZipDataB)))
            {
                foreach (var entry in archive.Entries)
                {
                    var target = Path.Combine(ExtractToPath, entry.FullName.Replace('\\', '/'));
                    if (entry.FullName.EndsWith("/") || entry.FullName.EndsWith("\\"))
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }

                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }
        }
    }
}
