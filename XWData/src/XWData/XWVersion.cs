using System;

namespace XWData
{
    /// <summary>
    /// One archive listed in an edition's download area.
    /// </summary>
    public class XWVersion
    {
        public float Version { get; set; }
        /// <summary>
        /// The version as text, with "*" at its end for the current release.
        /// </summary>
        public string VersionLabel { get; set; }
        public string URL { get; set; }
        /// <summary>
        /// Bytes.
        /// </summary>
        public long Size { get; set; }
        /// <summary>
        /// UTC.
        /// </summary>
        public DateTime LastModified { get; set; }
    }
}
