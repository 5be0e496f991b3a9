using System.ComponentModel;

namespace XWFIM
{
    /// <summary>
    /// The edition an install folder holds, or the one chosen in Main.
    /// </summary>
    public enum InstallType
    {
        [Description("Not set")]
        NotSet,
        [Description("X-Ways Forensics (dongle)")]
        XWaysDongle,
        [Description("X-Ways Forensics (BYOD)")]
        XWaysByod,
        [Description("X-Ways Investigator")]
        Investigator,
        [Description("X-Ways Imager")]
        Imager
    }
}
