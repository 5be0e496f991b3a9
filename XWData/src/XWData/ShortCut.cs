/*
 * Creates a desktop shortcut through the Windows Script Host shell object, then, if asked, patches
 * the saved .lnk file's bytes to mark it as run-as-admin.
 */
using System;
using IWshRuntimeLibrary;

namespace XWData
{
  class ShortCut
  {
    public static void CreateShortCut(string targetExe, string description, string lnkName, bool asAdmin)
    {
      object desktop = "Desktop";
      WshShell shell = (WshShell)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8"))); //Windows Script Host Shell Object
      var lnkPath = (string)shell.SpecialFolders.Item(ref desktop) + @"\" + lnkName + ".lnk";
      var shortcut = (IWshShortcut)shell.CreateShortcut(lnkPath);
      shortcut.Description = description;
      shortcut.TargetPath = targetExe;
      shortcut.Save();
      // The byte patch needs the shortcut already saved to disk, so it runs after Save and only
      // when asAdmin is true.
      if (!asAdmin) return;
      byte[] bytes = System.IO.File.ReadAllBytes(lnkPath);
      bytes[21] = 32;//Change as admin
      System.IO.File.WriteAllBytes(lnkPath, bytes);
    }
  }
}
