/*
 * Drives the Main and Portable forms through their private fields and methods, which the Field and
 * Call helpers reach by reflection. SavedMain writes a settings file into the test folder and
 * makes that folder the working directory, so each later new Main in the same test reads those
 * settings. The portable tests bind-mount a folder onto itself, select it in the dialog, click
 * Create and check the copied and patched files. The mount is removed in a finally block even when
 * the build throws.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Microsoft.Win32;
using MiniExcelLibs;
using Xunit;

namespace XWFIM.Tests
{
    /// <summary>
    /// Main and Portable driven through their own code. They need a display (xvfb-run).
    /// </summary>
    public class FormTests
    {
        private readonly string _folder = TestSite.NewFolder();

        /// <summary>
        /// A misspelled name makes GetField return null, so the call throws NullReferenceException.
        /// A wrong T throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Call(object form, string name, params object[] args)
        {
            // Anything the invoked method throws comes back wrapped in TargetInvocationException.
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// A Main whose settings file, in the working folder, holds a dongle username and the given
        /// folder name, so that it starts without asking for credentials.
        /// </summary>
        private Main SavedMain(string folderName)
        {
            // The settings file is read and written relative to the working directory, so this
            // keeps xwfim_settings.bin inside the per-test folder.
            Environment.CurrentDirectory = _folder;
            var main = new Main();
            // Dongle credentials go straight into the private _settings object. The checkbox and
            // folder name are set through the controls, so SaveSettings takes them from the form.
            main.GetType().GetField("_settings", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(main, new Settings { DongleUsername = "user", DonglePassword = "secret" });
            Field<CheckEdit>(main, "ckCleanInstall").Checked = true;
            Field<TextEdit>(main, "txtXWFolder").Text = folderName;
            Call(main, "SaveSettings");
            return main;
        }

        [Fact]
        public void SettingsAreSavedEncryptedAndReadBack()
        {
            // The file text must not contain the password, but after LoadSettings the password is
            // readable again. ckBackupExisting comes back checked even though SavedMain never set
            // it. Only the first install type is enabled, and none is selected.
            SavedMain("xw2");
            var saved = File.ReadAllText(Path.Combine(_folder, "xwfim_settings.bin"));
            var main = new Main();

            Call(main, "LoadSettings");

            Assert.DoesNotContain("secret", saved);
            Assert.True(Field<CheckEdit>(main, "ckCleanInstall").Checked);
            Assert.True(Field<CheckEdit>(main, "ckBackupExisting").Checked);
            Assert.False(Field<CheckEdit>(main, "ckAppendVersion").Checked);
            Assert.Equal("xw2", Field<TextEdit>(main, "txtXWFolder").Text);
            Assert.Equal("secret", Field<Settings>(main, "_settings").DonglePassword);
            var types = Field<RadioGroup>(main, "rgInstallType");
            Assert.True(types.Properties.Items[0].Enabled);
            Assert.False(types.Properties.Items[1].Enabled);
            Assert.Equal(-1, types.SelectedIndex);
        }

        [Fact]
        public void StatusGridShowsNewestFirstAndExportsAsShown()
        {
            // What the .NET Framework installer records on Windows; Main_Load checks it. Mono reads
            // the key back from its file, so the value is flushed there at once.
            using (var ndp = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
            {
                ndp.SetValue("Release", 528040);
                ndp.Flush();
            }
            // The form is never shown, so its Load event never fires. Main_Load is therefore
            // called by reflection with the form as sender.
            SavedMain("xwf");
            var main = new Main();
            Call(main, "Main_Load", main, EventArgs.Empty);

            // Messages are added oldest first. The grid must show the latest on top, and the row
            // holding the WARNING: message is the one expected to be light yellow.
            Call(main, "AddStatusMessage", "first");
            Call(main, "AddStatusMessage", "WARNING: second");
            Call(main, "AddStatusMessage", "third");
            var file = Path.Combine(_folder, "status.xlsx");
            Field<DevExpress.XtraGrid.Views.Grid.GridView>(main, "gvStatus")
                .ExportToXlsx(file, new DevExpress.XtraPrinting.XlsxExportOptions { SheetName = "XWFIM Status messages" });

            // MiniExcel treats the first sheet row as headers, so each row is a dictionary keyed
            // by column name. The sheet has four rows, one more than the messages added here, so
            // only the top three are compared, and no Ticks column may be exported.
            var rows = MiniExcel.Query(file, true, "XWFIM Status messages").Cast<System.Collections.Generic.IDictionary<string, object>>().ToList();
            Assert.Equal(new[] { "third", "WARNING: second", "first" }, rows.Take(3).Select(r => (string)r["Message"]));
            Assert.False(rows[0].ContainsKey("Ticks"));
            Assert.Equal(4, rows.Count);
            var grid = Field<GridControl>(main, "gcStatus");
            Assert.Equal("third", grid.Rows[0].Cells["Message"].Value);
            Assert.Equal(System.Drawing.Color.LightYellow, grid.Rows[1].Cells["Message"].Style.BackColor);
            Assert.True(grid.Rows[0].Selected);
        }

        [Fact]
        public void PortableBuildsOnAMountedFolder()
        {
            var source = Path.Combine(_folder, "xwf");
            var drive = Path.Combine(_folder, "drive");
            Directory.CreateDirectory(source);
            // The all-zero configuration is 12000 bytes, which reaches past every offset checked
            // below. The source copy must still be all zeros at the end, which shows the build
            // changes only its own copy.
            File.WriteAllBytes(Path.Combine(source, "WinHex.cfg"), new byte[12000]);
            File.WriteAllText(Path.Combine(source, "xwforensics.exe"), "32");
            File.WriteAllText(Path.Combine(source, "xwforensics64.exe"), "64");

            BuildPortable(source, drive).Close();

            var target = Path.Combine(drive, "xwfportable");
            // winhex64.exe holding 64 shows it came from xwforensics64.exe. The notepad++ and
            // XWHashes2 checks look at the drive root, outside xwfportable.
            Assert.Equal("64", File.ReadAllText(Path.Combine(target, "winhex64.exe")));
            Assert.True(File.Exists(Path.Combine(drive, "npp", "notepad++.exe")));
            Assert.True(Directory.Exists(Path.Combine(drive, "XWHashes2")));
            var cfg = File.ReadAllBytes(Path.Combine(target, "WinHex.cfg"));
            Assert.Equal(12000, cfg.Length);
            // Each path is compared with its terminating NUL. ..\XWCases is 10 characters plus
            // NUL, and at two bytes each that makes 22 bytes. The ASCII MPlayer path is 21
            // characters plus NUL, 22 bytes. The notepad++ path is 20 characters plus NUL, 42
            // bytes.
            Assert.Equal(Encoding.Unicode.GetBytes(@"..\XWCases" + '\0'), cfg.Skip(7878).Take(22));
            Assert.Equal(Encoding.ASCII.GetBytes(@".\MPlayer\mplayer.exe" + '\0'), cfg.Skip(10566).Take(22));
            Assert.Equal(Encoding.Unicode.GetBytes(@"..\npp\notepad++.exe" + '\0'), cfg.Skip(11718).Take(42));
            Assert.All(File.ReadAllBytes(Path.Combine(source, "WinHex.cfg")), b => Assert.Equal(0, b));
        }

        [Fact]
        public void PortableBuildGivesBackItsControlsWhenItFails()
        {
            var source = Path.Combine(_folder, "xwf");
            Directory.CreateDirectory(source);
            // Unlike the successful build, this configuration is only 100 bytes and the
            // executables are absent. The build is expected to fail inside the dialog, re-enable
            // Create and the drive list, and log an error message.
            File.WriteAllBytes(Path.Combine(source, "WinHex.cfg"), new byte[100]);

            var portable = BuildPortable(source, Path.Combine(_folder, "drive"));

            Assert.True(Field<SimpleButton>(portable, "btnCreate").Enabled);
            Assert.True(Field<ListBoxControl>(portable, "lstDrives").Enabled);
            Assert.Contains(Field<System.ComponentModel.BindingList<StatusMsg>>(portable, "_statusMessages"),
                m => m.Message.StartsWith("There was an error creating the portable installation"));
            portable.Close();
        }

        [Fact]
        public void EachInstallTypeButtonSelectsItsOwnType()
        {
            // Each item is enabled first, since items can start disabled. Clicking the radio
            // control at position i must select index i, so a mismatch between control order and
            // item order fails here.
            var types = Field<RadioGroup>(new Main(), "rgInstallType");
            for (var i = 0; i < 4; i++)
            {
                types.Properties.Items[i].Enabled = true;
                ((RadioButton)types.Controls[i]).PerformClick();
                Assert.Equal(i, types.SelectedIndex);
            }
        }

        /// <summary>
        /// Builds a portable installation of source, without a drive label, on the folder drive,
        /// bind-mounted so that Portable lists it as a fixed disk. The dialog stays open.
        /// </summary>
        private static Portable BuildPortable(string source, string drive)
        {
            Directory.CreateDirectory(drive);
            // mount must exit with 0, otherwise the test stops before any form is built.
            Assert.Equal(0, Run("mount", $"--bind \"{drive}\" \"{drive}\""));
            try
            {
                var portable = new Portable(source);
                portable.Show();
                Field<CheckEdit>(portable, "ckShowFixed").Checked = true;
                var drives = Field<ListBoxControl>(portable, "lstDrives");
                // Drive entries are expected with a trailing asterisk, so the item to select is
                // the mount path plus *.
                drives.SelectedItem = drive + "*";
                Field<CheckEdit>(portable, "ckSetLabel").Checked = false;

                Field<SimpleButton>(portable, "btnCreate").PerformClick();
                return portable;
            }
            finally
            {
                // The folder's files stay in place after unmounting, because the bind mount only
                // mirrored the same folder.
                Run("umount", $"\"{drive}\"");
            }
        }

        private static int Run(string command, string arguments)
        {
            // UseShellExecute false starts the command directly. The exit code is read only after
            // WaitForExit.
            using (var p = Process.Start(new ProcessStartInfo(command, arguments) { UseShellExecute = false }))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }
    }
}
