/*
 * Stores what is known about the local install: last-modified values for several components, the
 * last installed version, and the install type, which starts as NotSet.
 */
using System;

namespace XWFIM
{
  public class LocalVersionInfo
  {
    public static string GetEnumDescription(Enum value)
    {
      var fieldInfo = value.GetType().GetField(value.ToString());
      var attributes = (System.ComponentModel.DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
      // Falls back to the enum member's name when it has no Description attribute, and uses only
      // the first attribute found.
      return attributes.Length > 0 ? attributes[0].Description : value.ToString();
    }
    public LocalVersionInfo()
    {
      InstallType = InstallType.NotSet;
    }
    public long XWaysLocalLastModified { get; set; }
    public long ViewerLocalLastModified { get; set; }
    public long MPlayerLocalLastModified { get; set; }
    public long TesseractLocalLastModified { get; set; }
    public long ManualLocalLastModified { get; set; }
    public float LastVersionInstalled { get; set; }
    public InstallType InstallType { get; set; }
  }
}
