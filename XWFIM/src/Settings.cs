/*
 * Plain property bag of install options, shortcut choices, per-product sign-in names and
 * passwords, the last install's type and version, and proxy details. It has no logic, so whatever
 * saves and loads it decides what persists. Properties with no initializer start at false, null,
 * zero or the zero value of InstallType.
 */
namespace XWFIM
{
    /// <summary>
    /// What Main keeps between runs, saved as AES-encrypted JSON. The defaults are the designer's
    /// initial values.
    /// </summary>
    public class Settings
    {
        public bool AppendVersionToFolder { get; set; }
        public bool BackupExisting { get; set; } = true;
        public bool CleanInstall { get; set; }
        public bool CopyExistingWinHexCfg { get; set; } = true;
        public bool ClearTempDirAfterInstall { get; set; }
        public bool IncludeWinHexExe { get; set; }
        public bool Create32BitShortcut { get; set; } = true;
        public bool Create64BitShortcut { get; set; } = true;
        public bool CreateManualShortcut { get; set; } = true;
        public bool CreateWinHexShortcut { get; set; }
        public bool InstallMPlayer { get; set; } = true;
        public bool InstallTesseract { get; set; } = true;
        public bool MPlayer32Bit { get; set; }
        /// <summary>
        /// The escaped backslash makes the stored default the drive root c:\.
        /// </summary>
        public string InstallToBaseDirectory { get; set; } = "c:\\";
        public string XWaysFolderName { get; set; } = "xwf";
        public string DongleUsername { get; set; }
        public string DonglePassword { get; set; }
        public string ByodUsername { get; set; }
        public string ByodPassword { get; set; }
        public string InvestigatorUsername { get; set; }
        public string InvestigatorPassword { get; set; }
        public string ImagerUsername { get; set; }
        public string ImagerPassword { get; set; }
        public InstallType LastInstallType { get; set; }
        public float LastVersionInstalled { get; set; }
        public bool ProxyAutoDetect { get; set; } = true;
        public string ProxyAddress { get; set; }
        /// <summary>
        /// Zero when no port was set; since ProxyAutoDetect starts true, the address and port are
        /// unset by default.
        /// </summary>
        public int ProxyPort { get; set; }
        public bool ProxyRequiresAuth { get; set; }
        public string ProxyUsername { get; set; }
        public string ProxyPassword { get; set; }
    }
}
