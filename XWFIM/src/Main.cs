/*
 * Runs a Windows Forms front end that lists the published versions of a program for one install
 * type, downloads and installs the chosen one through XWProgram, and keeps its options in an
 * encrypted settings file. Main_Load checks the executable name and the runtime, attaches the
 * handlers and then calls LoadSettings, whose radio selection raises SelectedIndexChanged and so
 * GetAvailableVersions. That method builds a new XWProgram for the chosen type, routes its
 * Downloading and Message events to the status bar and status grid, and fills the version lookup.
 * The Install button reads the lookup's float value, finds the matching XWVersion and calls
 * XWProgram.Install while _isInstalling holds off closing. _settings is the shared state: handlers
 * write credentials, proxy, install type and last version into it directly, and SaveSettings
 * copies the controls into it and writes it to disk on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Taskbar.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Microsoft.VisualBasic.Devices;
using Microsoft.Win32;
using nsoftware.IPWorksEncrypt;
using ServiceStack;
using XWData;
using XWFIM.Properties;

namespace XWFIM
{
    /// <summary>
    /// Main form. It holds the decrypted settings and the current XWProgram, lists the versions for
    /// the chosen install type and runs the install on the UI thread.
    /// </summary>
    public class Main : XtraForm
    {

        #region Constructors

        /// <summary>
        /// Only the status list and the controls are built here; settings, handlers and the first
        /// version fetch all wait for Main_Load.
        /// </summary>
        public Main()
        {
            // Created before the designer code runs so that Main_Load can bind it as the status
            // grid's data source.
            _statusMessages = new BindingList<StatusMsg>();

            // Besides creating the controls, this attaches Main_Load to the Load event, which is
            // where the rest of the startup begins.
            InitializeComponent();
        }

        #endregion

        #region methods

        /// <summary>
        /// Every status line passes through here, including those from XWProgram's Message event,
        /// so all of them end up as rows in the grid bound in Main_Load.
        /// </summary>
        private void AddStatusMessage(string msg)
        {
            // The grid sorts newest first (see Main_Load), so MoveFirst keeps the message just
            // added in focus.
            _statusMessages.Add(new StatusMsg(msg));
            gvStatus.MoveFirst();
        }

        /// <summary>
        /// Returns true only when the NDP v4 Full subkey opens and its Release value reaches the
        /// threshold below; Main_Load stops the startup when it returns false.
        /// </summary>
        private static bool CheckForDotnet46()
        {
            // Reads the 32-bit registry view. A missing key gives false.
            using (var ndpKey = RegistryKey
                .OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32)
                .OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
            {
                if (ndpKey != null)
                {
                    // A missing Release value reads as 0 and so fails the check below.
                    var releaseKey = Convert.ToInt32(ndpKey.GetValue("Release", 0));

                    // Any Release value at or above this threshold counts as installed.
                    return releaseKey >= 393295;
                }

                // Reached only when the subkey cannot be opened in the 32-bit view.
                return false;
            }
        }

        /// <summary>
        /// Runs once as the form loads, in a fixed order: name check, runtime check, culture, grid
        /// setup, handlers and finally LoadSettings.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            // The comparison ignores case because the path is lowered first. Kill ends the process
            // at once, so the Closing handler never runs and settings are not saved.
            if (Path.GetFileName(Assembly.GetExecutingAssembly().Location.ToLower()) != "xwfim.exe")
            {
                XtraMessageBox.Show(
                    "You cannot rename XWFIM.exe as it breaks licensing.\r\n\r\nPlease rename back to XWFIM.exe and try again.",
                    "XWFIM executable has been renamed!", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                Process.GetCurrentProcess().Kill();
            }

            // Both failure paths below end the startup before any handler or setting exists.
            if (CheckForDotnet46() == false)
            {
                XtraMessageBox.Show(".net 4.6 not detected. Please install .net 4.6 and try again.",
                    "Requirements not met", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Process.Start("https://www.microsoft.com/en-us/download/details.aspx?id=48130");
                // SetupHandlers has not run yet, so no Closing handler is attached; this exit
                // neither asks for confirmation nor writes the settings file.
                Application.Exit();
                return;
            }

            // From here on, this thread formats versions and dates with the invariant culture. For
            // example a version prints as 20.5 and not 20,5, and install folder names depend on
            // that.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

            Text = "XWFIM - X-Ways Forensics Installation Manager v" + Application.ProductVersion;

            // The grid has no columns of its own, so the Ticks, Message and MessageDate columns
            // looked up below come from StatusMsg through this binding.
            gcStatus.DataSource = _statusMessages;
            // These names must match StatusMsg properties. Ticks stays hidden but is the first
            // sort key, so rows run newest first even when two share the same displayed second.
            gvStatus.Columns["Ticks"].Visible = false;
            gvStatus.Columns["Message"].Width = 250;
            gvStatus.Columns["Ticks"].SortOrder = ColumnSortOrder.Descending;
            gvStatus.Columns["MessageDate"].SortOrder = ColumnSortOrder.Descending;
            gvStatus.Columns["MessageDate"].DisplayFormat.FormatType = FormatType.DateTime;
            // "G" is the general date with long time pattern, rendered in the invariant culture
            // set above.
            gvStatus.Columns["MessageDate"].DisplayFormat.FormatString = "G";
            AddStatusMessage("XWFIM - X-Ways Forensics Installation Manager v" + Application.ProductVersion +
                             " initializing");

            // Handlers must be attached before LoadSettings. Setting rgInstallType.SelectedIndex
            // there raises SelectedIndexChanged, and that handler loads the version list.
            SetupHandlers();

            // LoadSettings may open the credentials dialog and run a synchronous fetch, so the
            // form appears only after those finish.
            LoadSettings();
        }

        /// <summary>
        /// Fills _settings from the encrypted file or from defaults, pushes the values into the
        /// controls, enables each install type that has a username and finally selects the saved
        /// type, which starts the first version fetch.
        /// </summary>
        private void LoadSettings()
        {
            // Relative path, so it resolves against the current working directory. A missing file
            // gives default Settings.
            if (File.Exists(SettingsFile))
            {
                // The whole file is read as one string of cipher text, so it must have been
                // written by SaveSettings with the same component settings and key password.
                var enc = File.ReadAllText(SettingsFile);

                var aes = new Aes
                {
                    InputMessage = enc,
                    KeyPassword = "<settings-key-password>"
                };

                // Nothing in this method catches an exception from Decrypt or FromJson, so any
                // such failure leaves through Main_Load.
                aes.Decrypt();

                // The file holds AES-encrypted JSON, including the stored passwords. The same key
                // password must be used in SaveSettings.
                _settings = aes.OutputMessage.FromJson<Settings>();
            }
            else
            {
                // A new Settings supplies every value shown on a first run, including the
                // LastInstallType that the switch below reads.
                _settings = new Settings();
            }

            // These overwrite the designer's initial check states, so a first run shows the
            // defaults of a new Settings object.
            ckAppendVersion.Checked = _settings.AppendVersionToFolder;
            ckBackupExisting.Checked = _settings.BackupExisting;
            ckCleanInstall.Checked = _settings.CleanInstall;
            ckCopyWinHexCfg.Checked = _settings.CopyExistingWinHexCfg;
            ckDeleteTempAfterInstall.Checked = _settings.ClearTempDirAfterInstall;
            ckIncludeWinHexExe.Checked = _settings.IncludeWinHexExe;
            ck32Shortcut.Checked = _settings.Create32BitShortcut;
            ck64Shortcut.Checked = _settings.Create64BitShortcut;
            ckManualShortcut.Checked = _settings.CreateManualShortcut;
            ckWinHexShortcut.Checked = _settings.CreateWinHexShortcut;
            ckInstallMPlayer.Checked = _settings.InstallMPlayer;
            ckInstallTesseract.Checked = _settings.InstallTesseract;
            ckUse32BitMPlayer.Checked = _settings.MPlayer32Bit;
            // txtDirectoryBase is read-only, so after this the stored base changes only through
            // the folder dialog.
            txtDirectoryBase.Text = _settings.InstallToBaseDirectory;
            // txtXWFolder stays editable; its text is read directly at install time and saved back
            // on close.
            txtXWFolder.Text = _settings.XWaysFolderName;

            // The credentials prompt appears only when the dongle, BYOD and investigator usernames
            // are all empty.
            if (_settings.DongleUsername.IsNullOrEmpty() && _settings.ByodUsername.IsNullOrEmpty() &&
                _settings.InvestigatorUsername.IsNullOrEmpty())
            {
                XtraMessageBox.Show(
                    "In order to find available versions to install, X-Ways website credentials are needed. Click 'OK' to enter credentials",
                    "Credentials missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // A selection made inside ShowCredForm goes through SelectedIndexChanged and
                // updates LastInstallType, so the switch below then picks the same index and
                // starts no second fetch.
                ShowCredForm();
            }

            // Radio indexes 0 to 3 map to dongle, BYOD, investigator and imager. The same mapping
            // appears in the switch below, in SelectedIndexChanged and in ShowCredForm, so all
            // must stay in the same order.
            rgInstallType.Properties.Items[0].Enabled = _settings.DongleUsername.IsNullOrEmpty() == false;
            rgInstallType.Properties.Items[1].Enabled = _settings.ByodUsername.IsNullOrEmpty() == false;
            rgInstallType.Properties.Items[2].Enabled = _settings.InvestigatorUsername.IsNullOrEmpty() == false;
            rgInstallType.Properties.Items[3].Enabled = _settings.ImagerUsername.IsNullOrEmpty() == false;

            // Choosing an index here raises SelectedIndexChanged, and that handler both stores the
            // type again and calls GetAvailableVersions.
            switch (_settings.LastInstallType)
            {
                case InstallType.XWaysDongle:
                    rgInstallType.SelectedIndex = 0;
                    break;
                case InstallType.XWaysByod:
                    rgInstallType.SelectedIndex = 1;
                    break;
                case InstallType.Investigator:
                    rgInstallType.SelectedIndex = 2;
                    break;
                case InstallType.Imager:
                    rgInstallType.SelectedIndex = 3;
                    break;
                default:
                    // -1 clears the selection, so no version fetch starts until the user picks a
                    // type.
                    rgInstallType.SelectedIndex = -1;
                    break;
            }
        }

        /// <summary>
        /// Called only from the Closing handler, so every field set elsewhere, such as
        /// LastVersionInstalled after an install, reaches the disk only when the form closes.
        /// </summary>
        private void SaveSettings()
        {
            // Copies the control states back into _settings before the whole object is serialized.
            // Fields not bound to controls, such as credentials and proxy, keep their current
            // values.
            _settings.AppendVersionToFolder = ckAppendVersion.Checked;
            _settings.BackupExisting = ckBackupExisting.Checked;
            _settings.CleanInstall = ckCleanInstall.Checked;
            _settings.CopyExistingWinHexCfg = ckCopyWinHexCfg.Checked;
            _settings.IncludeWinHexExe = ckIncludeWinHexExe.Checked;
            _settings.ClearTempDirAfterInstall = ckDeleteTempAfterInstall.Checked;
            _settings.Create32BitShortcut = ck32Shortcut.Checked;
            _settings.Create64BitShortcut = ck64Shortcut.Checked;
            _settings.CreateManualShortcut = ckManualShortcut.Checked;
            _settings.CreateWinHexShortcut = ckWinHexShortcut.Checked;
            _settings.InstallMPlayer = ckInstallMPlayer.Checked;
            _settings.InstallTesseract = ckInstallTesseract.Checked;
            _settings.MPlayer32Bit = ckUse32BitMPlayer.Checked;
            _settings.InstallToBaseDirectory = txtDirectoryBase.Text;
            _settings.XWaysFolderName = txtXWFolder.Text;


            // ServiceStack's ToJson pairs with the FromJson used in LoadSettings, so both sides
            // see the same property names.
            var json = _settings.ToJson();

            var aes = new Aes
            {
                InputMessage = json,
                KeyPassword = "<settings-key-password>"
            };

            // Encrypt fills OutputMessage with the string that LoadSettings later passes back in
            // as InputMessage.
            aes.Encrypt();

            // A write failure is reported and not rethrown, so closing still goes ahead.
            try
            {
                // WriteAllText replaces the whole file on each save, so the last close always
                // wins.
                File.WriteAllText(SettingsFile, aes.OutputMessage);
            }
            catch (Exception ee)
            {
                XtraMessageBox.Show("There was an error saving your settings:\r\n\r\n" + ee.Message,
                    "Error saving settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds _xwp for the current install type and fills the version lookup. It runs
        /// synchronously. The radio group is disabled during the run so that a second fetch cannot
        /// start while this one is in progress.
        /// </summary>
        private void GetAvailableVersions()
        {
            rgInstallType.Enabled = false;
            Cursor = Cursors.WaitCursor;
            // Stays null only if the default branch below is taken.
            IWebData webData = null;

            // SelectedIndexChanged sets LastInstallType just before calling here; each case pairs
            // one IWebData type with that type's own username and password.
            switch (_settings.LastInstallType)
            {
                case InstallType.XWaysDongle:
                    webData = new Forensics
                    {
                        Username = _settings.DongleUsername,
                        Password = _settings.DonglePassword
                    };
                    break;
                case InstallType.XWaysByod:
                    webData = new Byod
                    {
                        Username = _settings.ByodUsername,
                        Password = _settings.ByodPassword
                    };
                    break;
                case InstallType.Investigator:
                    webData = new Investigator
                    {
                        Username = _settings.InvestigatorUsername,
                        Password = _settings.InvestigatorPassword
                    };
                    break;
                case InstallType.Imager:
                    webData = new Imager
                    {
                        Username = _settings.ImagerUsername,
                        Password = _settings.ImagerPassword
                    };
                    break;
                default:
                    // Any value not named above, NotSet included, ends up here, for example a
                    // refetch from the proxy or update menu with no type selected.
                    XtraMessageBox.Show(
                        "Could not determine install type! Please exit, delete 'xwfim_settings.bin' and try again",
                        "XWFIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    break;
            }

            // Clearing the data source before the fetch means a failure leaves an empty lookup
            // instead of the previous type's versions.
            leVersions.Properties.DataSource = null;

            ProxyInfo pi = null;

            // A null ProxyInfo means the proxy is detected automatically.
            if (_settings.ProxyAutoDetect == false)
            {
                // The same four proxy values are combined the same way in ShowCredForm.
                pi = new ProxyInfo(_settings.ProxyAddress, _settings.ProxyPort, _settings.ProxyUsername,
                    _settings.ProxyPassword);
            }

            // Each call replaces _xwp, and the event handlers below attach to the new instance
            // only.
            _xwp = new XWProgram(webData, pi, GetInstallPath());

            _xwp.Downloading +=
                (ss, ee) =>
                {
                    // The stopwatch runs only during an install, so progress events raised at any
                    // other time are ignored.
                    if (_sw.IsRunning == false)
                    {
                        return;
                    }

                    // This skips the first few milliseconds so the speed is not divided by a
                    // near-zero time.
                    if (Math.Abs(_sw.Elapsed.TotalSeconds) < 0.01)
                    {
                        return;
                    }

                    // This is the average since the stopwatch started. For example, 5,242,880
                    // bytes after 10 s is 5,120 KB / 10 = 512.00 KB/sec.
                    var kb = ee.BytesDownloaded / 1024d;
                    txtDownloadSpeed.Caption = $"{kb / _sw.Elapsed.TotalSeconds:N2} KB/sec (average)";
                    // PercentDone drives both the status bar progress bar and the taskbar button;
                    // the Install handler resets both to 0 afterwards.
                    pbDownloading.EditValue = ee.PercentDone;
                    taskbarAssistant1.ProgressCurrentValue = ee.PercentDone;
                };

            // Every Message event raised by this XWProgram becomes one row in the status grid.
            _xwp.Message +=
                (ss, ee) => { AddStatusMessage(ee.Message); };

            try
            {
                // GetVersions gets base plus folder without any version suffix, unlike the
                // GetInstallPath value passed to the constructor above.
                var versions = _xwp.GetVersions(Path.Combine(txtDirectoryBase.Text, txtXWFolder.Text));

                // N0 prints the count with no decimals and grouped thousands, for example 1,234.
                AddStatusMessage($"Found {versions.Count:N0} versions of {webData.Program}");

                AddStatusMessage(
                    $"Current release version is {_xwp.CurrentReleaseVersion.Version} which was last modified on {_xwp.CurrentReleaseVersion.LastModified}");

                // Newest version first in the drop-down list.
                versions = new List<XWVersion>(versions.OrderByDescending(t => t.Version));

                // Sorting made a new list, so only the lookup sees newest first; _xwp.XWVersions
                // keeps its own order, which the Install handler's Last match searches.
                leVersions.Properties.DataSource = versions;
                // The lookup's EditValue is the float Version. The Install handler casts it back
                // to float.
                leVersions.Properties.ValueMember = "Version";
                leVersions.Properties.DisplayMember = "VersionLabel";

                // PopulateColumns creates one column per public XWVersion property, which the name
                // lookups below depend on.
                leVersions.Properties.PopulateColumns();
                // These column names must match XWVersion properties.
                leVersions.Properties.Columns["Version"].Visible = false;
                leVersions.Properties.Columns["VersionLabel"].Caption = "Version";
                leVersions.Properties.Columns["URL"].Visible = false;
                leVersions.Properties.Columns["Size"].Visible = false;
                leVersions.Properties.Columns["LastModified"].Visible = true;
                leVersions.Properties.Columns["LastModified"].FormatType = FormatType.DateTime;
                leVersions.Properties.Columns["LastModified"].FormatString = "yyyy-MM-dd HH:mm:ss";
                // Setting full and then 0 leaves the taskbar button empty after every successful
                // fetch.
                taskbarAssistant1.ProgressCurrentValue = 100L;
                taskbarAssistant1.ProgressCurrentValue = 0L;
                // The last installed version is preselected only when the folder on disk holds the
                // same install type. Otherwise the current release is selected.
                if (_xwp.LastVersionInstalled > 0 && _settings.LastInstallType == _xwp.LastVersionType)
                {
                    // The local timestamp is held as ticks; wrapping it with a zero offset gives a
                    // printable value.
                    AddStatusMessage(
                        $"Last installed version of {_xwp.WebData.Program} was {_xwp.LastVersionInstalled} and was last modified on {new DateTimeOffset(_xwp.LocalXWaysLastModified, TimeSpan.FromSeconds(0))}");

                    // This becomes the boxed float that the Install handler casts back.
                    leVersions.EditValue = _xwp.LastVersionInstalled;
                }
                else
                {
                    AddStatusMessage("Local install version missing. Selecting current release version");
                    // The current release is the fallback, so a successful fetch always ends with
                    // some value set in the lookup.
                    leVersions.EditValue = _xwp.CurrentReleaseVersion.Version;
                }

                // The comparison is nullable. With no LastInstalledVersion it is false and no
                // update is announced.
                if (_xwp.LastInstalledVersion?.LastModified.Ticks > _xwp.LocalXWaysLastModified)
                {
                    AddStatusMessage(
                        $"A new version of {_xwp.WebData.Program} version {_xwp.LastVersionInstalled} is available. New version modified on {_xwp.LastInstalledVersion.LastModified}");
                    XtraMessageBox.Show(
                        $"A new version of {_xwp.WebData.Program} version {_xwp.LastVersionInstalled} is available\r\n\r\nNew version modified on {_xwp.LastInstalledVersion.LastModified}",
                        "Update available!", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Bad credentials are detected only by "401" appearing in the exception message.
                if (ex.Message.Contains("401"))
                {
                    AddStatusMessage($"There was an error getting available versions: {ex.Message}");
                    XtraMessageBox.Show(
                        $"Invalid username or password. This can happen when X-Ways changes the password for downloads.\r\n\r\nClick OK for more information on how to resolve this."
                        ,
                        "Error getting available versions", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Process.Start with a web address opens it with the system's default handler;
                    // new credentials are then entered through the Tools menu.
                    Process.Start("http://www.x-ways.net/error401.html");
                }
                else
                {
                    // Any other failure is only reported; the form stays usable and the user can
                    // retry through Check for updates.
                    AddStatusMessage($"There was an error getting available versions: {ex.Message}");
                    XtraMessageBox.Show($"An error happened!\r\n\r\nError message: {ex.Message}",
                        "Error getting available versions", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }


            // After a failed fetch the lookup has no data source, so its text is empty and Install
            // stays disabled.
            CheckEnableInstallButton();
            // These two run whatever the outcome, since the catch above takes every exception.
            rgInstallType.Enabled = true;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Called only at the end of GetAvailableVersions, so the button state is decided once per
        /// fetch.
        /// </summary>
        private void CheckEnableInstallButton()
        {
            // Install is enabled only while the lookup shows a version.
            btnInstall.Enabled = leVersions.Text.Length > 0;
        }

        /// <summary>
        /// Attaches every runtime handler exactly once; the form's controls have no other handlers
        /// apart from Load.
        /// </summary>
        private void SetupHandlers()
        {
            // Clears the placeholder caption so the speed field stays blank until a download
            // reports progress.
            txtDownloadSpeed.Caption = "";
            // Runs the whole install in one pass: process check, lock of the options, version
            // lookup, path build, Install, tooltips file, then a reset that runs after success and
            // failure alike.
            btnInstall.Click += (ss, ee) =>
            {
                // Any running process whose name contains one of these strings, in any case,
                // blocks the install.
                var processes =
                    from p in Process.GetProcesses()
                    where p.ProcessName.ToLowerInvariant().Contains("winhex") ||
                          p.ProcessName.ToLowerInvariant().Contains("xwinvestigator") ||
                          p.ProcessName.ToLowerInvariant().Contains("xwimager") ||
                          p.ProcessName.ToLowerInvariant().Contains("xwforensics")
                    select p;

                // The query is not a list, so it is read into a list once. Any() and the loop then
                // see the same snapshot and do not call GetProcesses twice.
                var processList = processes as IList<Process> ?? processes.ToList();

                if (processList.Any())
                {
                    var sb = new StringBuilder();

                    foreach (var process in processList)
                    {
                        sb.AppendLine($"{process.ProcessName}, PID: {process.Id}");
                    }

                    XtraMessageBox.Show(
                        "One or more X-Ways related processes are running:\r\n\r\n" + sb +
                        "\r\n\r\nExit all listed processes and try again", "Running processes found!",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // Nothing has changed yet, so returning here leaves the form exactly as it
                    // was.
                    return;
                }

                // Disabling the group locks every option, the version lookup and the Install
                // button for the whole run.
                grpDownload.Enabled = false;
                Cursor = Cursors.WaitCursor;
                // This flag makes the Closing handler refuse to exit until the cleanup below
                // clears it.
                _isInstalling = true;

                txtBarStatus.Caption = "Installing...";

                // Restart zeroes and starts the stopwatch, so each install's average speed counts
                // from this moment.
                _sw.Restart();
                var installPath = Path.Combine(txtDirectoryBase.Text, txtXWFolder.Text);

                // The cast needs EditValue to be a boxed float, which the ValueMember set in
                // GetAvailableVersions provides.
                var selectedVer = (float)leVersions.EditValue;

                // Versions are floats, so they are matched within 0.01. For example, 20.5 matches
                // 20.4999. If several versions match, the last one wins.
                var ver = _xwp.XWVersions.Last(t => Math.Abs(t.Version - selectedVer) < 0.01);

                // This reads the check box as it is now, while tempPath below is built from the
                // saved AppendVersionToFolder.
                if (ckAppendVersion.Checked)
                {
                    // The version is appended with no separator. For example, C:\xwf plus 20.5
                    // gives C:\xwf20.5.
                    installPath = $"{installPath}{ver.Version}";
                }

                // Everything up to the completion message sits inside the try, so a failure in
                // Install or in writing tooltips.txt skips recording the new version.
                try
                {
                    // This is the folder of the previous install. It is built from saved settings
                    // and the last installed version, not from the current controls. For example,
                    // base C:\, folder xwf and last version 20.4 give C:\xwf20.4.
                    var tempPath =
                        Path.Combine(_settings.InstallToBaseDirectory,
                            _settings.XWaysFolderName +
                            _settings.LastVersionInstalled.ToString(CultureInfo.InvariantCulture));

                    if (_settings.AppendVersionToFolder == false)
                    {
                        // Without version suffixes, the previous install and the new one share the
                        // plain folder, for example C:\xwf.
                        tempPath = Path.Combine(_settings.InstallToBaseDirectory, _settings.XWaysFolderName ?? "");
                    }


                    // Twelve of these arguments are booleans passed by position, so swapping two
                    // check boxes here would still compile but change what Install does.
                    _xwp.Install(ver.URL, installPath, ckBackupExisting.Checked, ckCopyWinHexCfg.Checked,
                        ckCleanInstall.Checked, ckIncludeWinHexExe.Checked, ckInstallMPlayer.Checked,
                        ckUse32BitMPlayer.Checked, ck32Shortcut.Checked, ck64Shortcut.Checked,
                        ckManualShortcut.Checked, ckWinHexShortcut.Checked, ckDeleteTempAfterInstall.Checked, tempPath,
                        ckInstallTesseract.Checked);

                    // An existing tooltips.txt is never overwritten. A new one is written as
                    // UTF-16.
                    if (File.Exists(Path.Combine(installPath, "tooltips.txt")) == false)
                    {
                        AddStatusMessage("Creating 'tooltips.txt' in '" + installPath + "'");
                        // Encoding.Unicode writes a UTF-16 byte order mark before the resource
                        // text.
                        File.WriteAllText(Path.Combine(installPath, "tooltips.txt"), Resources.tooltips,
                            Encoding.Unicode);
                    }

                    // This is recorded only after Install returns without throwing. GetInstallPath
                    // and the next tempPath depend on it.
                    _settings.LastVersionInstalled = ver.Version;

                    AddStatusMessage(
                        "Installation complete. Be sure to configure/verify the appropriate settings in Options | General and Options | Viewer Programs");

                    XtraMessageBox.Show(
                        "Installation complete. Be sure to configure/verify the appropriate settings in Options | General and Options | Viewer Programs",
                        "Install complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception exception)
                {
                    // On this path LastVersionInstalled keeps its old value, so GetInstallPath and
                    // the next tempPath still point at the previous version.
                    AddStatusMessage("An error happened during installation: Error message: " + exception.Message +
                                     ". Please restart and try again");
                    XtraMessageBox.Show("An error happened during installation: Error message: " + exception.Message +
                                        ". Please restart and try again", "Installation error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }


                // This reset runs after both success and failure, and it re-enables the form.
                txtDownloadSpeed.Caption = "";
                pbDownloading.EditValue = 0;
                taskbarAssistant1.ProgressCurrentValue = 0L;
                // Once stopped, the stopwatch makes the Downloading handler ignore any later
                // progress events until the next install.
                _sw.Stop();
                txtBarStatus.Caption = "Ready";

                // Cleared before the form is re-enabled, so closing is allowed again.
                _isInstalling = false;

                Cursor = Cursors.Default;
                grpDownload.Enabled = true;
            };

            btnProxySettings.ItemClick += (ss, ee) =>
            {
                // The dialog opens with the saved proxy values and edits its own copies.
                var proxy = new Proxy
                {
                    Username = _settings.ProxyUsername,
                    Password = _settings.ProxyPassword,
                    RequiresAuth = _settings.ProxyRequiresAuth,
                    Port = _settings.ProxyPort,
                    ProxyAddress = _settings.ProxyAddress,
                    AutoDetect = _settings.ProxyAutoDetect
                };
                // The values are copied back whatever way the dialog closes. The version list is
                // then fetched again through the new proxy settings.
                proxy.ShowDialog();

                _settings.ProxyUsername = proxy.Username;
                _settings.ProxyPassword = proxy.Password;
                _settings.ProxyRequiresAuth = proxy.RequiresAuth;
                _settings.ProxyPort = proxy.Port;
                _settings.ProxyAddress = proxy.ProxyAddress;
                _settings.ProxyAutoDetect = proxy.AutoDetect;
                // Refetches with the current LastInstallType, so the new proxy is tried at once.
                GetAvailableVersions();
            };

            btnVerifyInstall.ItemClick += (ss, ee) =>
            {
                // Verify and Portable get the path of the last installed version, not the version
                // selected in the lookup.
                new Verify(GetInstallPath()).ShowDialog();
            };

            btnCreatePortable.ItemClick += (ss, ee) =>
            {
                new Portable(GetInstallPath()).ShowDialog();
            };

            // Raised when LoadSettings or ShowCredForm set SelectedIndex in code as well as on a
            // user click.
            rgInstallType.SelectedIndexChanged += (ss, ee) =>
            {
                switch (rgInstallType.SelectedIndex)
                {
                    case 0:
                        _settings.LastInstallType = InstallType.XWaysDongle;
                        break;
                    case 1:
                        _settings.LastInstallType = InstallType.XWaysByod;
                        break;
                    case 2:
                        _settings.LastInstallType = InstallType.Investigator;
                        break;
                    case 3:
                        _settings.LastInstallType = InstallType.Imager;
                        break;
                    default:
                        // An index of -1, from a cleared selection, becomes NotSet.
                        _settings.LastInstallType = InstallType.NotSet;
                        break;
                }

                // Changing the type always fetches that type's versions before the on-disk type is
                // compared.
                GetAvailableVersions();

                // NotSet on the XWProgram side means no install was found in the folder, so no
                // warning is added.
                if (_settings.LastInstallType != _xwp.LastVersionType && _xwp.LastVersionType != InstallType.NotSet)
                {
                    // The text contains "WARNING", which the RowCellStyle handler highlights.
                    AddStatusMessage("WARNING: '" + Path.Combine(txtDirectoryBase.Text, txtXWFolder.Text) + "' contains an installation of '" + LocalVersionInfo.GetEnumDescription(_xwp.LastVersionType) + "' but '" + LocalVersionInfo.GetEnumDescription(_settings.LastInstallType) + "' is the current Install type!");
                }
            };
            // Raised for each cell as the grid paints it; returning early keeps the normal odd and
            // even row colours.
            gvStatus.RowCellStyle += (ss, ee) =>
            {
                // Only Message cells that contain "WARNING" are highlighted. The match is
                // case-sensitive.
                if (ee.Column.FieldName != "Message" || ee.CellValue.ToString().Contains("WARNING") == false)
                {
                    return;
                }

                // LightYellow overrides the LightBlue odd-row colour for the matching cells only.
                ee.Appearance.BackColor = Color.LightYellow;
            };

            // Runs for the Exit menu item and for the window's own close button alike.
            Closing += (ss, ee) =>
            {
                if (_isInstalling)
                {
                    XtraMessageBox.Show("Please wait until the current installation is complete before exiting.",
                        "Installation in progress",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    ee.Cancel = true;
                    return;
                }

                if (XtraMessageBox.Show("Are you sure you want to exit?", "XWFIM", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                {
                    ee.Cancel = true;
                }

                // Settings are saved on every close attempt that gets past the install check.
                SaveSettings();
            };

            // Exit goes through Close, so the install check and confirmation above still apply.
            btnExit.ItemClick += (ss, ee) => { Close(); };

            btnExportStatus.ItemClick += (ss, ee) =>
            {
                // With RootFolder set to Desktop, the dialog's tree starts at the desktop.
                var fbd = new FolderBrowserDialog
                {
                    ShowNewFolderButton = true,
                    Description = "Select export directory",
                    RootFolder = Environment.SpecialFolder.Desktop
                };

                if (fbd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The timestamp goes down to the second, so exports at least a second apart never
                // overwrite each other.
                var outFile =
                    Path.Combine(fbd.SelectedPath,
                        "XWFIM Status message export_" + DateTime.Now.ToString("yyyyMMddHHmmss") +
                        ".xlsx");

                // SingleFile puts every row on one sheet with the name below.
                var xOpts = new XlsxExportOptions
                {
                    ExportMode = XlsxExportMode.SingleFile,
                    SheetName = "XWFIM Status messages"
                };

                // The export takes the rows as the grid shows them, newest first.
                gvStatus.ExportToXlsx(outFile, xOpts);

                // The message shows the full path, so the user can find the new file.
                XtraMessageBox.Show($"Status messages exported to '{outFile}'", "Export successful",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            };

            // Opens the same dialog that LoadSettings shows when no usernames are stored.
            btnEnterCredentials.ItemClick += (ss, ee) => { ShowCredForm(); };

            btnQuickHelp.ItemClick += (ss, ee) =>
            {
                // Show is modeless, so each click opens another QuickHelp window; About below
                // works the same way.
                new QuickHelp().Show();
            };

            // This reruns the version fetch for the selected type, which also shows the update box
            // when the remote copy is newer than the local one.
            btnCheckUpdate.ItemClick += (ss, ee) => { GetAvailableVersions(); };

            btnAbout.ItemClick += (ss, ee) =>
            {
                new About().Show();
            };

            // This handler and the similar ones below each open a fixed web page through
            // Process.Start and change no state.
            peBook.Click += (ss, ee) =>
            {
                Process.Start(
                    "http://www.amazon.com/X-Ways-Forensics-Practitioners-Guide/dp/0124116051/ref=sr_1_1?ie=UTF8&qid=1370960558&sr=8-1&keywords=x-ways+forensics+practitioner's+guide");
            };
            peXW.Click += (ss, ee) => { Process.Start("http://www.x-ways.net/forensics/index-m.html"); };
            btnViewHistory.ItemClick +=
                (ss, ee) => { Process.Start("http://www.x-ways.net/winhex/mailings/"); };

            btnAdditionalTemplates.ItemClick += (ss, ee) =>
            {
                Process.Start("https://www.x-ways.net/winhex/templates/");
            };

            btnForums.ItemClick += (ss, ee) =>
            {
                Process.Start("http://www.x-ways.net/winhex/forum/messages/board-topics.html");
            };

            btnPublicAnnouncements.ItemClick += (ss, ee) =>
            {

                Process.Start("http://www.x-ways.net/winhex/forum/messages/1/1.html");
            
            };

            btnXTensions.ItemClick += (ss, ee) =>
            {
                Process.Start("https://www.x-ways.net/forensics/x-tensions/index.html");
            };

            btnCustomTypes.ItemClick += (ss, ee) =>
            {
                Process.Start("https://github.com/example-user/xways-forensics");
            };

            // A cancelled dialog leaves the base unchanged; the new base is saved only on close.
            btnSelectInstallBase.Click += (ss, ee) =>
            {
                var fbd = new FolderBrowserDialog
                {
                    ShowNewFolderButton = true,
                    Description = "Select a base folder for X-Ways to be installed to",
                    RootFolder = Environment.SpecialFolder.MyComputer,
                    SelectedPath = @"C:\"
                };

                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    // txtDirectoryBase is read-only, so this dialog is the only way to change the
                    // base in the UI.
                    txtDirectoryBase.Text = fbd.SelectedPath;
                }
            };
        }

        /// <summary>
        /// Builds base plus folder, with the version suffix added when the box is checked. It uses
        /// the last installed version, or the current release when that version is not in the list.
        /// </summary>
        private string GetInstallPath()
        {
            // Base and folder come from the controls as they are now, not from _settings.
            var installPath = Path.Combine(txtDirectoryBase.Text, txtXWFolder.Text);
            // The match below uses the same 0.01 tolerance as the Install handler.
            var selectedVer = _settings.LastVersionInstalled;

            // LastOrDefault gives null when no version matches and ?? then falls back to the
            // current release; the ?. operators make both sides null while _xwp has not been
            // built.
            var ver = _xwp?.XWVersions.LastOrDefault(t => Math.Abs(t.Version - selectedVer) < 0.01) ??
                      _xwp?.CurrentReleaseVersion;
            if (ver == null)
            {
                // With no versions fetched (_xwp is null) the path has no version suffix.
                return installPath;
            }

            selectedVer = ver.Version;
            // A version of 0 or below never adds a suffix.
            if (ckAppendVersion.Checked && selectedVer > 0)
            {
                // For example, base C:\, folder xwf, version 19.9 and the box checked give
                // C:\xwf19.9.
                installPath += selectedVer.ToString(CultureInfo.InvariantCulture);
            }

            return installPath;
        }

        /// <summary>
        /// Edits the four username and password pairs through the Credentials dialog, copies them
        /// back and refreshes which install types can be chosen.
        /// </summary>
        private void ShowCredForm()
        {
            // The dialog works on copies. The results are written back to _settings after it
            // closes.
            var cred = new Credentials
            {
                DongleUsername = _settings.DongleUsername,
                DonglePassword = _settings.DonglePassword,
                ByodUsername = _settings.ByodUsername,
                ByodPassword = _settings.ByodPassword,
                InvestigatorUsername = _settings.InvestigatorUsername,
                InvestigatorPassword = _settings.InvestigatorPassword,
                ImagerUsername = _settings.ImagerUsername,
                ImagerPassword = _settings.ImagerPassword
            };

            ProxyInfo pi = null;

            if (_settings.ProxyAutoDetect == false)
            {
                pi = new ProxyInfo(_settings.ProxyAddress, _settings.ProxyPort, _settings.ProxyUsername,
                    _settings.ProxyPassword);
            }

            // Proxy stays null when auto-detect is on, the same rule GetAvailableVersions uses.
            cred.Proxy = pi;
            // Values are copied back whatever way the dialog closes, as with the proxy dialog.
            cred.ShowDialog();

            _settings.DongleUsername = cred.DongleUsername;
            _settings.DonglePassword = cred.DonglePassword;

            _settings.ByodUsername = cred.ByodUsername;
            _settings.ByodPassword = cred.ByodPassword;

            _settings.InvestigatorUsername = cred.InvestigatorUsername;
            _settings.InvestigatorPassword = cred.InvestigatorPassword;

            _settings.ImagerUsername = cred.ImagerUsername;
            _settings.ImagerPassword = cred.ImagerPassword;

            // This is the same enable rule as LoadSettings: a type can be chosen only when its
            // username is not empty.
            rgInstallType.Properties.Items[0].Enabled = _settings.DongleUsername.IsNullOrEmpty() == false;
            rgInstallType.Properties.Items[1].Enabled = _settings.ByodUsername.IsNullOrEmpty() == false;
            rgInstallType.Properties.Items[2].Enabled = _settings.InvestigatorUsername.IsNullOrEmpty() == false;
            rgInstallType.Properties.Items[3].Enabled = _settings.ImagerUsername.IsNullOrEmpty() == false;

            // Selects the first type that has a username, in the order dongle, BYOD, investigator,
            // imager. This raises SelectedIndexChanged, and so a fetch, only when the index
            // actually changes.
            if (cred.DongleUsername.Length > 0)
            {
                rgInstallType.Properties.Items[0].Enabled = true;
                rgInstallType.SelectedIndex = 0;
                return;
            }

            if (cred.ByodUsername.Length > 0)
            {
                rgInstallType.Properties.Items[1].Enabled = true;
                rgInstallType.SelectedIndex = 1;
                return;
            }

            if (cred.InvestigatorUsername.Length > 0)
            {
                rgInstallType.Properties.Items[2].Enabled = true;
                rgInstallType.SelectedIndex = 2;
                return;
            }

            // When all four usernames are empty, none of these branches runs and the current
            // selection stays.
            if (cred.ImagerUsername.Length > 0)
            {
                rgInstallType.Properties.Items[3].Enabled = true;
                rgInstallType.SelectedIndex = 3;
            }
        }

        /// <summary>
        /// The components container owns the bar manager, image collection, look-and-feel and aes1
        /// objects created with it, so disposing it releases them all.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the menus, status bar, option group, radio group and status grid, sets each check
        /// box's starting state and tooltip, and attaches Main_Load; LoadSettings later overwrites
        /// the starting check states and texts.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem5 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem6 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem24 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar2 = new DevExpress.XtraBars.Bar();
            barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            btnExportStatus = new DevExpress.XtraBars.BarButtonItem();
            btnExit = new DevExpress.XtraBars.BarButtonItem();
            barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            btnEnterCredentials = new DevExpress.XtraBars.BarButtonItem();
            btnCreatePortable = new DevExpress.XtraBars.BarButtonItem();
            btnVerifyInstall = new DevExpress.XtraBars.BarButtonItem();
            btnProxySettings = new DevExpress.XtraBars.BarButtonItem();
            barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            btnViewHistory = new DevExpress.XtraBars.BarButtonItem();
            btnPublicAnnouncements = new DevExpress.XtraBars.BarButtonItem();
            btnForums = new DevExpress.XtraBars.BarButtonItem();
            btnAdditionalTemplates = new DevExpress.XtraBars.BarButtonItem();
            btnXTensions = new DevExpress.XtraBars.BarButtonItem();
            btnCustomTypes = new DevExpress.XtraBars.BarButtonItem();
            barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            btnQuickHelp = new DevExpress.XtraBars.BarButtonItem();
            btnCheckUpdate = new DevExpress.XtraBars.BarButtonItem();
            btnAbout = new DevExpress.XtraBars.BarButtonItem();
            bar3 = new DevExpress.XtraBars.Bar();
            txtBarStatus = new DevExpress.XtraBars.BarStaticItem();
            pbDownloading = new DevExpress.XtraBars.BarEditItem();
            repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            txtDownloadSpeed = new DevExpress.XtraBars.BarStaticItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            imageCollection1 = new DevExpress.Utils.ImageCollection(components);
            txtBarStatus2 = new DevExpress.XtraBars.BarStaticItem();
            defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(components);
            taskbarAssistant1 = new DevExpress.Utils.Taskbar.TaskbarAssistant();
            grpDownload = new DevExpress.XtraEditors.GroupControl();
            ckDeleteTempAfterInstall = new DevExpress.XtraEditors.CheckEdit();
            grpInstallType = new DevExpress.XtraEditors.GroupControl();
            rgInstallType = new DevExpress.XtraEditors.RadioGroup();
            ckInstallMPlayer = new DevExpress.XtraEditors.CheckEdit();
            ckUse32BitMPlayer = new DevExpress.XtraEditors.CheckEdit();
            leVersions = new DevExpress.XtraEditors.LookUpEdit();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ckIncludeWinHexExe = new DevExpress.XtraEditors.CheckEdit();
            ckCleanInstall = new DevExpress.XtraEditors.CheckEdit();
            ckAppendVersion = new DevExpress.XtraEditors.CheckEdit();
            ckCopyWinHexCfg = new DevExpress.XtraEditors.CheckEdit();
            ckBackupExisting = new DevExpress.XtraEditors.CheckEdit();
            btnInstall = new DevExpress.XtraEditors.SimpleButton();
            txtXWFolder = new DevExpress.XtraEditors.TextEdit();
            btnSelectInstallBase = new DevExpress.XtraEditors.SimpleButton();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            txtDirectoryBase = new DevExpress.XtraEditors.TextEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            grpShortcuts = new DevExpress.XtraEditors.GroupControl();
            ckWinHexShortcut = new DevExpress.XtraEditors.CheckEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ckManualShortcut = new DevExpress.XtraEditors.CheckEdit();
            ck64Shortcut = new DevExpress.XtraEditors.CheckEdit();
            ck32Shortcut = new DevExpress.XtraEditors.CheckEdit();
            grpStatus = new DevExpress.XtraEditors.GroupControl();
            gcStatus = new DevExpress.XtraGrid.GridControl();
            gvStatus = new DevExpress.XtraGrid.Views.Grid.GridView();
            peBook = new DevExpress.XtraEditors.PictureEdit();
            peXW = new DevExpress.XtraEditors.PictureEdit();
            aes1 = new nsoftware.IPWorksEncrypt.Aes(components);
            ckInstallTesseract = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemProgressBar1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)imageCollection1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpDownload).BeginInit();
            grpDownload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ckDeleteTempAfterInstall.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpInstallType).BeginInit();
            grpInstallType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)rgInstallType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ckInstallMPlayer.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ckUse32BitMPlayer.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)leVersions.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ckIncludeWinHexExe.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ckCleanInstall.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ckAppendVersion.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ckCopyWinHexCfg.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ckBackupExisting.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtXWFolder.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDirectoryBase.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpShortcuts).BeginInit();
            grpShortcuts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ckWinHexShortcut.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ckManualShortcut.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ck64Shortcut.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ck32Shortcut.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpStatus).BeginInit();
            grpStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcStatus).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvStatus).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peBook.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peXW.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ckInstallTesseract.Properties).BeginInit();
            SuspendLayout();
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2, bar3 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Images = imageCollection1;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[]
            {
                barSubItem1, barSubItem2, barSubItem3, btnExportStatus, btnExit, btnQuickHelp, btnAbout,
                btnEnterCredentials, btnCreatePortable, btnViewHistory, btnProxySettings, txtBarStatus, txtBarStatus2,
                btnVerifyInstall, barSubItem4, btnPublicAnnouncements, btnForums, btnAdditionalTemplates, btnXTensions,
                pbDownloading, txtDownloadSpeed, btnCheckUpdate, btnCustomTypes
            });
            barManager1.MainMenu = bar2;
            barManager1.MaxItemId = 24;
            barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemProgressBar1 });
            barManager1.StatusBar = bar3;
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(barSubItem1),
                new DevExpress.XtraBars.LinkPersistInfo(barSubItem2),
                new DevExpress.XtraBars.LinkPersistInfo(barSubItem4),
                new DevExpress.XtraBars.LinkPersistInfo(barSubItem3)
            });
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DisableClose = true;
            bar2.OptionsBar.DisableCustomization = true;
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Main menu";
            // 
            // barSubItem1
            // 
            barSubItem1.Caption = "File";
            barSubItem1.Id = 0;
            barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(btnExportStatus),
                new DevExpress.XtraBars.LinkPersistInfo(btnExit, true)
            });
            barSubItem1.Name = "barSubItem1";
            // 
            // btnExportStatus
            // 
            btnExportStatus.Caption = "Export Status messages";
            btnExportStatus.Id = 3;
            btnExportStatus.ImageOptions.ImageIndex = 1;
            btnExportStatus.Name = "btnExportStatus";
            // 
            // btnExit
            // 
            btnExit.Caption = "Exit";
            btnExit.Id = 4;
            btnExit.ImageOptions.ImageIndex = 0;
            btnExit.Name = "btnExit";
            // 
            // barSubItem2
            // 
            barSubItem2.Caption = "Tools";
            barSubItem2.Id = 1;
            barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(btnEnterCredentials),
                new DevExpress.XtraBars.LinkPersistInfo(btnCreatePortable, true),
                new DevExpress.XtraBars.LinkPersistInfo(btnVerifyInstall),
                new DevExpress.XtraBars.LinkPersistInfo(btnProxySettings, true)
            });
            barSubItem2.Name = "barSubItem2";
            // 
            // btnEnterCredentials
            // 
            btnEnterCredentials.Caption = "Enter X-Ways website credentials";
            btnEnterCredentials.Id = 7;
            btnEnterCredentials.ImageOptions.ImageIndex = 6;
            btnEnterCredentials.Name = "btnEnterCredentials";
            // 
            // btnCreatePortable
            // 
            btnCreatePortable.Caption = "Create portable installation";
            btnCreatePortable.Id = 8;
            btnCreatePortable.ImageOptions.ImageIndex = 7;
            btnCreatePortable.Name = "btnCreatePortable";
            // 
            // btnVerifyInstall
            // 
            btnVerifyInstall.Caption = "Verify installation";
            btnVerifyInstall.Id = 14;
            btnVerifyInstall.ImageOptions.ImageIndex = 8;
            btnVerifyInstall.Name = "btnVerifyInstall";
            // 
            // btnProxySettings
            // 
            btnProxySettings.Caption = "Proxy settings";
            btnProxySettings.Id = 10;
            btnProxySettings.ImageOptions.ImageIndex = 4;
            btnProxySettings.Name = "btnProxySettings";
            // 
            // barSubItem4
            // 
            barSubItem4.Caption = "Bookmarks";
            barSubItem4.Id = 15;
            barSubItem4.ImageOptions.ImageIndex = 9;
            barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(btnViewHistory),
                new DevExpress.XtraBars.LinkPersistInfo(btnPublicAnnouncements),
                new DevExpress.XtraBars.LinkPersistInfo(btnForums),
                new DevExpress.XtraBars.LinkPersistInfo(btnAdditionalTemplates),
                new DevExpress.XtraBars.LinkPersistInfo(btnXTensions),
                new DevExpress.XtraBars.LinkPersistInfo(btnCustomTypes)
            });
            barSubItem4.Name = "barSubItem4";
            // 
            // btnViewHistory
            // 
            btnViewHistory.Caption = "View version history";
            btnViewHistory.Id = 9;
            btnViewHistory.ImageOptions.ImageIndex = 5;
            btnViewHistory.Name = "btnViewHistory";
            // 
            // btnPublicAnnouncements
            // 
            btnPublicAnnouncements.Caption = "Public announcements";
            btnPublicAnnouncements.Id = 16;
            btnPublicAnnouncements.ImageOptions.ImageIndex = 10;
            btnPublicAnnouncements.Name = "btnPublicAnnouncements";
            // 
            // btnForums
            // 
            btnForums.Caption = "Forums";
            btnForums.Id = 17;
            btnForums.ImageOptions.ImageIndex = 11;
            btnForums.Name = "btnForums";
            // 
            // btnAdditionalTemplates
            // 
            btnAdditionalTemplates.Caption = "Additional templates";
            btnAdditionalTemplates.Id = 18;
            btnAdditionalTemplates.ImageOptions.ImageIndex = 12;
            btnAdditionalTemplates.Name = "btnAdditionalTemplates";
            // 
            // btnXTensions
            // 
            btnXTensions.Caption = "X-Tensions";
            btnXTensions.Id = 19;
            btnXTensions.ImageOptions.ImageIndex = 13;
            btnXTensions.Name = "btnXTensions";
            // 
            // btnCustomTypes
            // 
            btnCustomTypes.Caption = "Custom filter types";
            btnCustomTypes.Id = 23;
            btnCustomTypes.ImageOptions.ImageIndex = 15;
            btnCustomTypes.Name = "btnCustomTypes";
            // 
            // barSubItem3
            // 
            barSubItem3.Caption = "Help";
            barSubItem3.Id = 2;
            barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(btnQuickHelp),
                new DevExpress.XtraBars.LinkPersistInfo(btnCheckUpdate, true),
                new DevExpress.XtraBars.LinkPersistInfo(btnAbout, true)
            });
            barSubItem3.Name = "barSubItem3";
            // 
            // btnQuickHelp
            // 
            btnQuickHelp.Caption = "Quick help";
            btnQuickHelp.Id = 5;
            btnQuickHelp.ImageOptions.ImageIndex = 2;
            btnQuickHelp.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            btnQuickHelp.Name = "btnQuickHelp";
            // 
            // btnCheckUpdate
            // 
            btnCheckUpdate.Caption = "Check for updates";
            btnCheckUpdate.Id = 22;
            btnCheckUpdate.ImageOptions.ImageIndex = 14;
            btnCheckUpdate.Name = "btnCheckUpdate";
            // 
            // btnAbout
            // 
            btnAbout.Caption = "About";
            btnAbout.Id = 6;
            btnAbout.ImageOptions.ImageIndex = 3;
            btnAbout.Name = "btnAbout";
            // 
            // bar3
            // 
            bar3.BarName = "Status bar";
            bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
            {
                new DevExpress.XtraBars.LinkPersistInfo(txtBarStatus),
                new DevExpress.XtraBars.LinkPersistInfo(pbDownloading),
                new DevExpress.XtraBars.LinkPersistInfo(txtDownloadSpeed)
            });
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.DrawDragBorder = false;
            bar3.OptionsBar.UseWholeRow = true;
            bar3.Text = "Status bar";
            // 
            // txtBarStatus
            // 
            txtBarStatus.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            txtBarStatus.Caption = "Ready";
            txtBarStatus.Id = 11;
            txtBarStatus.Name = "txtBarStatus";
            txtBarStatus.Size = new System.Drawing.Size(300, 0);
            txtBarStatus.Width = 300;
            // 
            // pbDownloading
            // 
            pbDownloading.Caption = "Downloading";
            pbDownloading.Edit = repositoryItemProgressBar1;
            pbDownloading.EditValue = "0";
            pbDownloading.Id = 20;
            pbDownloading.Name = "pbDownloading";
            pbDownloading.Size = new System.Drawing.Size(150, 0);
            // 
            // repositoryItemProgressBar1
            // 
            repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            repositoryItemProgressBar1.ShowTitle = true;
            repositoryItemProgressBar1.Step = 1;
            // 
            // txtDownloadSpeed
            // 
            txtDownloadSpeed.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            txtDownloadSpeed.Caption = "DL Speed";
            txtDownloadSpeed.Id = 21;
            txtDownloadSpeed.Name = "txtDownloadSpeed";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new System.Drawing.Size(864, 20);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 632);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new System.Drawing.Size(864, 29);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new System.Drawing.Size(0, 612);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(864, 20);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new System.Drawing.Size(0, 612);
            // 
            // imageCollection1
            // 
            imageCollection1.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("imageCollection1.ImageStream");
            imageCollection1.InsertGalleryImage("close_16x16.png", "images/actions/close_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/close_16x16.png"), 0);
            imageCollection1.Images.SetKeyName(0, "close_16x16.png");
            imageCollection1.InsertGalleryImage("exporttoxlsx_16x16.png", "images/export/exporttoxlsx_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/export/exporttoxlsx_16x16.png"), 1);
            imageCollection1.Images.SetKeyName(1, "exporttoxlsx_16x16.png");
            imageCollection1.InsertGalleryImage("index_16x16.png", "images/support/index_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/support/index_16x16.png"), 2);
            imageCollection1.Images.SetKeyName(2, "index_16x16.png");
            imageCollection1.InsertGalleryImage("info_16x16.png", "images/support/info_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/support/info_16x16.png"), 3);
            imageCollection1.Images.SetKeyName(3, "info_16x16.png");
            imageCollection1.InsertGalleryImage("servermode_16x16.png", "images/data/servermode_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/data/servermode_16x16.png"), 4);
            imageCollection1.Images.SetKeyName(4, "servermode_16x16.png");
            imageCollection1.InsertGalleryImage("bonote_16x16.png", "images/business%20objects/bonote_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/business%20objects/bonote_16x16.png"), 5);
            imageCollection1.Images.SetKeyName(5, "bonote_16x16.png");
            imageCollection1.InsertGalleryImage("technology_16x16.png", "images/programming/technology_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/programming/technology_16x16.png"), 6);
            imageCollection1.Images.SetKeyName(6, "technology_16x16.png");
            imageCollection1.InsertGalleryImage("build_16x16.png", "images/programming/build_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/programming/build_16x16.png"), 7);
            imageCollection1.Images.SetKeyName(7, "build_16x16.png");
            imageCollection1.InsertGalleryImage("show_16x16.png", "images/actions/show_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/show_16x16.png"), 8);
            imageCollection1.Images.SetKeyName(8, "show_16x16.png");
            imageCollection1.InsertGalleryImage("reading_16x16.png", "images/actions/reading_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/reading_16x16.png"), 9);
            imageCollection1.Images.SetKeyName(9, "reading_16x16.png");
            imageCollection1.InsertGalleryImage("announcement_16x16.png", "images/mail/announcement_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/mail/announcement_16x16.png"), 10);
            imageCollection1.Images.SetKeyName(10, "announcement_16x16.png");
            imageCollection1.InsertGalleryImage("notes_16x16.png", "images/content/notes_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/content/notes_16x16.png"), 11);
            imageCollection1.Images.SetKeyName(11, "notes_16x16.png");
            imageCollection1.InsertGalleryImage("template_16x16.png", "images/support/template_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/support/template_16x16.png"), 12);
            imageCollection1.Images.SetKeyName(12, "template_16x16.png");
            imageCollection1.InsertGalleryImage("technology_16x16.png", "images/programming/technology_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/programming/technology_16x16.png"), 13);
            imageCollection1.Images.SetKeyName(13, "technology_16x16.png");
            imageCollection1.InsertGalleryImage("publish_16x16.png", "images/miscellaneous/publish_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/miscellaneous/publish_16x16.png"), 14);
            imageCollection1.Images.SetKeyName(14, "publish_16x16.png");
            imageCollection1.InsertGalleryImage("masterfilter_16x16.png", "images/filter/masterfilter_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/filter/masterfilter_16x16.png"), 15);
            imageCollection1.Images.SetKeyName(15, "masterfilter_16x16.png");
            // 
            // txtBarStatus2
            // 
            txtBarStatus2.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            txtBarStatus2.Id = 12;
            txtBarStatus2.Name = "txtBarStatus2";
            // 
            // defaultLookAndFeel1
            // 
            defaultLookAndFeel1.EnableBonusSkins = true;
            defaultLookAndFeel1.LookAndFeel.SkinName = "Seven Classic";
            // 
            // taskbarAssistant1
            // 
            taskbarAssistant1.ParentControl = this;
            taskbarAssistant1.ProgressMode = DevExpress.Utils.Taskbar.Core.TaskbarButtonProgressMode.Normal;
            // 
            // grpDownload
            // 
            grpDownload.Controls.Add(ckInstallTesseract);
            grpDownload.Controls.Add(ckDeleteTempAfterInstall);
            grpDownload.Controls.Add(grpInstallType);
            grpDownload.Controls.Add(ckInstallMPlayer);
            grpDownload.Controls.Add(ckUse32BitMPlayer);
            grpDownload.Controls.Add(leVersions);
            grpDownload.Controls.Add(labelControl6);
            grpDownload.Controls.Add(labelControl4);
            grpDownload.Controls.Add(ckIncludeWinHexExe);
            grpDownload.Controls.Add(ckCleanInstall);
            grpDownload.Controls.Add(ckAppendVersion);
            grpDownload.Controls.Add(ckCopyWinHexCfg);
            grpDownload.Controls.Add(ckBackupExisting);
            grpDownload.Controls.Add(btnInstall);
            grpDownload.Controls.Add(txtXWFolder);
            grpDownload.Controls.Add(btnSelectInstallBase);
            grpDownload.Controls.Add(labelControl2);
            grpDownload.Controls.Add(txtDirectoryBase);
            grpDownload.Controls.Add(labelControl1);
            grpDownload.Controls.Add(grpShortcuts);
            grpDownload.Location = new System.Drawing.Point(12, 28);
            grpDownload.Name = "grpDownload";
            grpDownload.Size = new System.Drawing.Size(629, 377);
            grpDownload.TabIndex = 0;
            grpDownload.Text = "Download";
            // 
            // ckDeleteTempAfterInstall
            // 
            ckDeleteTempAfterInstall.Location = new System.Drawing.Point(298, 351);
            ckDeleteTempAfterInstall.MenuManager = barManager1;
            ckDeleteTempAfterInstall.Name = "ckDeleteTempAfterInstall";
            ckDeleteTempAfterInstall.Properties.Caption = "Delete installation files from Temp after install";
            ckDeleteTempAfterInstall.Size = new System.Drawing.Size(245, 19);
            toolTipTitleItem1.Text = "Delete installation files from Temp after install";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "When checked, installation files will be deleted after being installed.";
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "A Temp directory will be created in the same directory that XWFIM is executed from. This directory is where the program, viewer, manual, etc. are downloaded to before installation.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            ckDeleteTempAfterInstall.SuperTip = superToolTip1;
            ckDeleteTempAfterInstall.TabIndex = 13;
            // 
            // grpInstallType
            // 
            grpInstallType.Controls.Add(rgInstallType);
            grpInstallType.Location = new System.Drawing.Point(5, 282);
            grpInstallType.Name = "grpInstallType";
            grpInstallType.Size = new System.Drawing.Size(522, 56);
            grpInstallType.TabIndex = 12;
            grpInstallType.Text = "Install type";
            // 
            // rgInstallType
            // 
            rgInstallType.Dock = System.Windows.Forms.DockStyle.Fill;
            rgInstallType.Location = new System.Drawing.Point(2, 26);
            rgInstallType.MenuManager = barManager1;
            rgInstallType.Name = "rgInstallType";
            rgInstallType.Properties.Columns = 4;
            rgInstallType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]
            {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Forensics (dongle)", false),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Forensics (BYOD)", false),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Investigator", false),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Imager", false)
            });
            rgInstallType.Size = new System.Drawing.Size(518, 28);
            rgInstallType.TabIndex = 0;
            // 
            // ckInstallMPlayer
            // 
            ckInstallMPlayer.EditValue = true;
            ckInstallMPlayer.Location = new System.Drawing.Point(333, 234);
            ckInstallMPlayer.MenuManager = barManager1;
            ckInstallMPlayer.Name = "ckInstallMPlayer";
            ckInstallMPlayer.Properties.Caption = "Install MPlayer";
            ckInstallMPlayer.Size = new System.Drawing.Size(100, 19);
            toolTipTitleItem3.Text = "Install MPlayer";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "If checked, MPlayer will be downloaded and installed";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            ckInstallMPlayer.SuperTip = superToolTip2;
            ckInstallMPlayer.TabIndex = 9;
            // 
            // ckUse32BitMPlayer
            // 
            ckUse32BitMPlayer.Location = new System.Drawing.Point(356, 257);
            ckUse32BitMPlayer.MenuManager = barManager1;
            ckUse32BitMPlayer.Name = "ckUse32BitMPlayer";
            ckUse32BitMPlayer.Properties.Caption = "Use 32-bit MPlayer";
            ckUse32BitMPlayer.Size = new System.Drawing.Size(119, 19);
            toolTipTitleItem4.Text = "Use 32-bit MPlayer";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "When checked, use the 32-bit version of MPlayer";
            toolTipTitleItem5.LeftIndent = 6;
            toolTipTitleItem5.Text = "By default, the 64-bit version wiill be downloaded. The 64-bit version is recommended unless X-Ways is being used on an x86 based machine";
            superToolTip3.Items.Add(toolTipTitleItem4);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipTitleItem5);
            ckUse32BitMPlayer.SuperTip = superToolTip3;
            ckUse32BitMPlayer.TabIndex = 11;
            // 
            // leVersions
            // 
            leVersions.Location = new System.Drawing.Point(104, 234);
            leVersions.Name = "leVersions";
            leVersions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            leVersions.Properties.NullText = "";
            leVersions.Size = new System.Drawing.Size(180, 20);
            toolTipTitleItem6.Text = "Version to install";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Select a version to install from the drop down list";
            toolTipTitleItem7.LeftIndent = 6;
            toolTipTitleItem7.Text = "An asterisk at the end of the version number denotes the current release version";
            superToolTip4.Items.Add(toolTipTitleItem6);
            superToolTip4.Items.Add(toolTipItem4);
            superToolTip4.Items.Add(toolTipTitleItem7);
            leVersions.SuperTip = superToolTip4;
            leVersions.TabIndex = 8;
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(104, 260);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(162, 13);
            labelControl6.TabIndex = 28;
            labelControl6.Text = "* denotes current release version";
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(20, 237);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(78, 13);
            labelControl4.TabIndex = 26;
            labelControl4.Text = "Version to install";
            // 
            // ckIncludeWinHexExe
            // 
            ckIncludeWinHexExe.Location = new System.Drawing.Point(20, 193);
            ckIncludeWinHexExe.MenuManager = barManager1;
            ckIncludeWinHexExe.Name = "ckIncludeWinHexExe";
            ckIncludeWinHexExe.Properties.Caption = "Include WinHex executables";
            ckIncludeWinHexExe.Size = new System.Drawing.Size(180, 19);
            toolTipTitleItem8.Text = "Include WinHex executables";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "If checked, XWFIM will create WinHex executables in the installation directory";
            superToolTip5.Items.Add(toolTipTitleItem8);
            superToolTip5.Items.Add(toolTipItem5);
            ckIncludeWinHexExe.SuperTip = superToolTip5;
            ckIncludeWinHexExe.TabIndex = 7;
            // 
            // ckCleanInstall
            // 
            ckCleanInstall.Location = new System.Drawing.Point(20, 168);
            ckCleanInstall.MenuManager = barManager1;
            ckCleanInstall.Name = "ckCleanInstall";
            ckCleanInstall.Properties.Caption = "Clean install";
            ckCleanInstall.Size = new System.Drawing.Size(180, 19);
            toolTipTitleItem9.Text = "Clean install";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "If checked, XWFIM will delete any existing copy of X-Ways Forensics in the destination folder. ";
            toolTipTitleItem10.LeftIndent = 6;
            toolTipTitleItem10.Text = "If unchecked, an in-place upgrade will be performed";
            superToolTip6.Items.Add(toolTipTitleItem9);
            superToolTip6.Items.Add(toolTipItem6);
            superToolTip6.Items.Add(toolTipSeparatorItem1);
            superToolTip6.Items.Add(toolTipTitleItem10);
            ckCleanInstall.SuperTip = superToolTip6;
            ckCleanInstall.TabIndex = 6;
            // 
            // ckAppendVersion
            // 
            ckAppendVersion.Location = new System.Drawing.Point(20, 143);
            ckAppendVersion.MenuManager = barManager1;
            ckAppendVersion.Name = "ckAppendVersion";
            ckAppendVersion.Properties.Caption = "Append version # to X-Ways folder name";
            ckAppendVersion.Size = new System.Drawing.Size(228, 19);
            toolTipTitleItem11.Text = "Append version # to X-Ways folder name";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "If checked, the version number of X-Ways will be included after the value of 'X-Ways folder name'";
            superToolTip7.Items.Add(toolTipTitleItem11);
            superToolTip7.Items.Add(toolTipItem7);
            ckAppendVersion.SuperTip = superToolTip7;
            ckAppendVersion.TabIndex = 5;
            // 
            // ckCopyWinHexCfg
            // 
            ckCopyWinHexCfg.EditValue = true;
            ckCopyWinHexCfg.Location = new System.Drawing.Point(20, 118);
            ckCopyWinHexCfg.MenuManager = barManager1;
            ckCopyWinHexCfg.Name = "ckCopyWinHexCfg";
            ckCopyWinHexCfg.Properties.Caption = "Copy existing WinHex.cfg to new install";
            ckCopyWinHexCfg.Size = new System.Drawing.Size(219, 19);
            toolTipTitleItem12.Text = "Copy existing WinHex.cfg to new install";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "When checked, WinHex.cfg will be copied from the previous installation in order to preserve existing settings";
            superToolTip8.Items.Add(toolTipTitleItem12);
            superToolTip8.Items.Add(toolTipItem8);
            ckCopyWinHexCfg.SuperTip = superToolTip8;
            ckCopyWinHexCfg.TabIndex = 4;
            // 
            // ckBackupExisting
            // 
            ckBackupExisting.EditValue = true;
            ckBackupExisting.Location = new System.Drawing.Point(20, 93);
            ckBackupExisting.MenuManager = barManager1;
            ckBackupExisting.Name = "ckBackupExisting";
            ckBackupExisting.Properties.Caption = "Back up existing installation";
            ckBackupExisting.Size = new System.Drawing.Size(180, 19);
            toolTipTitleItem13.Text = "Back up existing installataion";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "When checked, a backup of the currently installed X-Ways version will be made in the directory selected for 'Install to directory base'";
            toolTipTitleItem14.LeftIndent = 6;
            toolTipTitleItem14.Text = "The backup directory will be prepended with a 'YYYYMMddHHmmss' timestamp and suffixed with 'Backup'";
            superToolTip9.Items.Add(toolTipTitleItem13);
            superToolTip9.Items.Add(toolTipItem9);
            superToolTip9.Items.Add(toolTipSeparatorItem2);
            superToolTip9.Items.Add(toolTipTitleItem14);
            ckBackupExisting.SuperTip = superToolTip9;
            ckBackupExisting.TabIndex = 3;
            // 
            // btnInstall
            // 
            btnInstall.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnInstall.Enabled = false;
            btnInstall.Location = new System.Drawing.Point(549, 349);
            btnInstall.Name = "btnInstall";
            btnInstall.Size = new System.Drawing.Size(75, 23);
            toolTipTitleItem15.Text = "Install";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Click to install X-Ways";
            superToolTip10.Items.Add(toolTipTitleItem15);
            superToolTip10.Items.Add(toolTipItem10);
            btnInstall.SuperTip = superToolTip10;
            btnInstall.TabIndex = 15;
            btnInstall.Text = "Install";
            // 
            // txtXWFolder
            // 
            txtXWFolder.EditValue = "xwf";
            txtXWFolder.Location = new System.Drawing.Point(137, 52);
            txtXWFolder.MenuManager = barManager1;
            txtXWFolder.Name = "txtXWFolder";
            txtXWFolder.Size = new System.Drawing.Size(327, 20);
            toolTipTitleItem16.Text = "X-Ways folder name";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "The directory X-Ways will be installed to";
            toolTipTitleItem17.LeftIndent = 6;
            toolTipTitleItem17.Text = "This value will be combined with 'Install to directory name' when installing X-Ways";
            superToolTip11.Items.Add(toolTipTitleItem16);
            superToolTip11.Items.Add(toolTipItem11);
            superToolTip11.Items.Add(toolTipSeparatorItem3);
            superToolTip11.Items.Add(toolTipTitleItem17);
            txtXWFolder.SuperTip = superToolTip11;
            txtXWFolder.TabIndex = 2;
            // 
            // btnSelectInstallBase
            // 
            btnSelectInstallBase.Location = new System.Drawing.Point(470, 26);
            btnSelectInstallBase.Name = "btnSelectInstallBase";
            btnSelectInstallBase.Size = new System.Drawing.Size(20, 20);
            toolTipTitleItem18.Text = "Install to directory base";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Allows selection of a directory to use as the base directory for installation. ";
            toolTipTitleItem19.LeftIndent = 6;
            toolTipTitleItem19.Text = "This value will be combined with 'X-Ways folder name' when installing X-Ways";
            superToolTip12.Items.Add(toolTipTitleItem18);
            superToolTip12.Items.Add(toolTipItem12);
            superToolTip12.Items.Add(toolTipSeparatorItem4);
            superToolTip12.Items.Add(toolTipTitleItem19);
            btnSelectInstallBase.SuperTip = superToolTip12;
            btnSelectInstallBase.TabIndex = 1;
            btnSelectInstallBase.Text = "...";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(5, 55);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(97, 13);
            labelControl2.TabIndex = 17;
            labelControl2.Text = "X-Ways folder name";
            // 
            // txtDirectoryBase
            // 
            txtDirectoryBase.EditValue = "c:\\";
            txtDirectoryBase.Location = new System.Drawing.Point(137, 26);
            txtDirectoryBase.MenuManager = barManager1;
            txtDirectoryBase.Name = "txtDirectoryBase";
            txtDirectoryBase.Properties.ReadOnly = true;
            txtDirectoryBase.Size = new System.Drawing.Size(327, 20);
            toolTipTitleItem20.Text = "Install to directory base";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "The base directory where X-Ways will be installed";
            toolTipTitleItem21.LeftIndent = 6;
            toolTipTitleItem21.Text = "This value will be combined with 'X-Ways folder name' when installing X-Ways";
            superToolTip13.Items.Add(toolTipTitleItem20);
            superToolTip13.Items.Add(toolTipItem13);
            superToolTip13.Items.Add(toolTipSeparatorItem5);
            superToolTip13.Items.Add(toolTipTitleItem21);
            txtDirectoryBase.SuperTip = superToolTip13;
            txtDirectoryBase.TabIndex = 0;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(5, 29);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(114, 13);
            labelControl1.TabIndex = 15;
            labelControl1.Text = "Install to directory base";
            // 
            // grpShortcuts
            // 
            grpShortcuts.Controls.Add(ckWinHexShortcut);
            grpShortcuts.Controls.Add(labelControl3);
            grpShortcuts.Controls.Add(ckManualShortcut);
            grpShortcuts.Controls.Add(ck64Shortcut);
            grpShortcuts.Controls.Add(ck32Shortcut);
            grpShortcuts.Location = new System.Drawing.Point(328, 91);
            grpShortcuts.Name = "grpShortcuts";
            grpShortcuts.Size = new System.Drawing.Size(230, 114);
            grpShortcuts.TabIndex = 14;
            grpShortcuts.Text = "Shortcuts";
            // 
            // ckWinHexShortcut
            // 
            ckWinHexShortcut.Location = new System.Drawing.Point(5, 61);
            ckWinHexShortcut.MenuManager = barManager1;
            ckWinHexShortcut.Name = "ckWinHexShortcut";
            ckWinHexShortcut.Properties.Caption = "WinHex (if included)";
            ckWinHexShortcut.Size = new System.Drawing.Size(129, 19);
            toolTipTitleItem22.Text = "WinHex (if included)";
            toolTipItem14.LeftIndent = 6;
            toolTipItem14.Text = "If checked, shortcuts to WinHex executables will be created";
            toolTipTitleItem23.LeftIndent = 6;
            toolTipTitleItem23.Text = "This option requires 'Include WinHex executables' to be checked";
            superToolTip14.Items.Add(toolTipTitleItem22);
            superToolTip14.Items.Add(toolTipItem14);
            superToolTip14.Items.Add(toolTipSeparatorItem6);
            superToolTip14.Items.Add(toolTipTitleItem23);
            ckWinHexShortcut.SuperTip = superToolTip14;
            ckWinHexShortcut.TabIndex = 3;
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(5, 96);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(194, 13);
            labelControl3.TabIndex = 4;
            labelControl3.Text = "Shortcuts will be created on the Desktop";
            // 
            // ckManualShortcut
            // 
            ckManualShortcut.EditValue = true;
            ckManualShortcut.Location = new System.Drawing.Point(140, 29);
            ckManualShortcut.MenuManager = barManager1;
            ckManualShortcut.Name = "ckManualShortcut";
            ckManualShortcut.Properties.Caption = "Manual";
            ckManualShortcut.Size = new System.Drawing.Size(75, 19);
            ckManualShortcut.TabIndex = 2;
            // 
            // ck64Shortcut
            // 
            ck64Shortcut.EditValue = true;
            ck64Shortcut.Location = new System.Drawing.Point(69, 29);
            ck64Shortcut.MenuManager = barManager1;
            ck64Shortcut.Name = "ck64Shortcut";
            ck64Shortcut.Properties.Caption = "64-bit";
            ck64Shortcut.Size = new System.Drawing.Size(65, 19);
            ck64Shortcut.TabIndex = 1;
            // 
            // ck32Shortcut
            // 
            ck32Shortcut.EditValue = true;
            ck32Shortcut.Location = new System.Drawing.Point(5, 29);
            ck32Shortcut.MenuManager = barManager1;
            ck32Shortcut.Name = "ck32Shortcut";
            ck32Shortcut.Properties.Caption = "32-bit";
            ck32Shortcut.Size = new System.Drawing.Size(75, 19);
            ck32Shortcut.TabIndex = 0;
            // 
            // grpStatus
            // 
            grpStatus.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grpStatus.Controls.Add(gcStatus);
            grpStatus.Location = new System.Drawing.Point(12, 413);
            grpStatus.Name = "grpStatus";
            grpStatus.Size = new System.Drawing.Size(840, 209);
            grpStatus.TabIndex = 1;
            grpStatus.Text = "Status messages";
            // 
            // gcStatus
            // 
            gcStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            gcStatus.Location = new System.Drawing.Point(2, 26);
            gcStatus.MainView = gvStatus;
            gcStatus.MenuManager = barManager1;
            gcStatus.Name = "gcStatus";
            gcStatus.Size = new System.Drawing.Size(836, 181);
            gcStatus.TabIndex = 14;
            gcStatus.TabStop = false;
            gcStatus.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvStatus });
            // 
            // gvStatus
            // 
            gvStatus.Appearance.OddRow.BackColor = System.Drawing.Color.LightBlue;
            gvStatus.Appearance.OddRow.Options.UseBackColor = true;
            gvStatus.GridControl = gcStatus;
            gvStatus.Name = "gvStatus";
            gvStatus.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gvStatus.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            gvStatus.OptionsBehavior.Editable = false;
            gvStatus.OptionsBehavior.ReadOnly = true;
            gvStatus.OptionsCustomization.AllowColumnMoving = false;
            gvStatus.OptionsView.EnableAppearanceOddRow = true;
            gvStatus.OptionsView.ShowGroupPanel = false;
            // 
            // peBook
            // 
            peBook.Cursor = System.Windows.Forms.Cursors.Hand;
            peBook.EditValue = resources.GetObject("peBook.EditValue");
            peBook.Location = new System.Drawing.Point(684, 28);
            peBook.MenuManager = barManager1;
            peBook.Name = "peBook";
            peBook.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            peBook.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            peBook.Size = new System.Drawing.Size(168, 205);
            peBook.TabIndex = 21;
            // 
            // peXW
            // 
            peXW.Cursor = System.Windows.Forms.Cursors.Hand;
            peXW.EditValue = resources.GetObject("peXW.EditValue");
            peXW.Location = new System.Drawing.Point(686, 239);
            peXW.MenuManager = barManager1;
            peXW.Name = "peXW";
            peXW.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            peXW.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            peXW.Size = new System.Drawing.Size(166, 166);
            peXW.TabIndex = 20;
            // 
            // aes1
            // 
            aes1.About = "IPWorks Encrypt 2020 [Build 7721]";
            // 
            // ckInstallTesseract
            // 
            ckInstallTesseract.EditValue = true;
            ckInstallTesseract.Location = new System.Drawing.Point(470, 234);
            ckInstallTesseract.MenuManager = barManager1;
            ckInstallTesseract.Name = "ckInstallTesseract";
            ckInstallTesseract.Properties.Caption = "Install Tesseract";
            ckInstallTesseract.Size = new System.Drawing.Size(100, 19);
            toolTipTitleItem24.Text = "Install Tesseract";
            toolTipItem15.LeftIndent = 6;
            toolTipItem15.Text = "If checked, Tesseract will be downloaded and installed";
            superToolTip15.Items.Add(toolTipTitleItem24);
            superToolTip15.Items.Add(toolTipItem15);
            ckInstallTesseract.SuperTip = superToolTip15;
            ckInstallTesseract.TabIndex = 10;
            // 
            // Main
            // 
            AcceptButton = btnInstall;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(864, 661);
            Controls.Add(peBook);
            Controls.Add(peXW);
            Controls.Add(grpStatus);
            Controls.Add(grpDownload);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("Main.IconOptions.Icon");
            MaximizeBox = false;
            MinimumSize = new System.Drawing.Size(880, 699);
            Name = "Main";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "{";
            Load += Main_Load;
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemProgressBar1).EndInit();
            ((System.ComponentModel.ISupportInitialize)imageCollection1).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpDownload).EndInit();
            grpDownload.ResumeLayout(false);
            grpDownload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ckDeleteTempAfterInstall.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpInstallType).EndInit();
            grpInstallType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)rgInstallType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ckInstallMPlayer.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ckUse32BitMPlayer.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)leVersions.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ckIncludeWinHexExe.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ckCleanInstall.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ckAppendVersion.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ckCopyWinHexCfg.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ckBackupExisting.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtXWFolder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDirectoryBase.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpShortcuts).EndInit();
            grpShortcuts.ResumeLayout(false);
            grpShortcuts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ckWinHexShortcut.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ckManualShortcut.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ck64Shortcut.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ck32Shortcut.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpStatus).EndInit();
            grpStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gcStatus).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvStatus).EndInit();
            ((System.ComponentModel.ISupportInitialize)peBook.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)peXW.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ckInstallTesseract.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region fields

        /// <summary>
        /// A relative name, read and written in the current working directory.
        /// </summary>
        private const string SettingsFile = "xwfim_settings.bin";
        /// <summary>
        /// Created in the constructor before the controls; each entry is one StatusMsg row shown in
        /// gvStatus.
        /// </summary>
        private readonly BindingList<StatusMsg> _statusMessages;
        /// <summary>
        /// True only from the start of an install until its reset; the Closing handler reads it to
        /// refuse exit.
        /// </summary>
        private bool _isInstalling;
        /// <summary>
        /// Assigned only in LoadSettings, then changed in place by the handlers and written to disk
        /// by SaveSettings.
        /// </summary>
        private Settings _settings;
        /// <summary>
        /// This is started and stopped by the Install handler. The Downloading handler reads it for
        /// the average speed.
        /// </summary>
        private readonly Stopwatch _sw = new Stopwatch();
        /// <summary>
        /// Null until the first GetAvailableVersions and replaced by each later fetch;
        /// GetInstallPath copes with the null case.
        /// </summary>
        private XWProgram _xwp;

        /// <summary>
        /// Container disposed in Dispose, together with everything created with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosts both bars: bar2 is the main menu and bar3 the status bar.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem btnExportStatus;
        private DevExpress.XtraBars.BarButtonItem btnExit;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem btnEnterCredentials;
        private DevExpress.XtraBars.BarButtonItem btnCreatePortable;
        private DevExpress.XtraBars.BarButtonItem btnProxySettings;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem btnQuickHelp;
        private DevExpress.XtraBars.BarButtonItem btnViewHistory;
        private DevExpress.XtraBars.BarButtonItem btnAbout;
        /// <summary>
        /// Status bar holding txtBarStatus, pbDownloading and txtDownloadSpeed, in that order.
        /// </summary>
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        /// <summary>
        /// Mirrors download progress on the taskbar button; it is set from the Downloading handler
        /// and reset after each fetch and install.
        /// </summary>
        private DevExpress.Utils.Taskbar.TaskbarAssistant taskbarAssistant1;
        private DevExpress.XtraBars.BarButtonItem btnVerifyInstall;
        /// <summary>
        /// Shows Ready, or Installing... while an install runs.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem txtBarStatus;
        private DevExpress.XtraBars.BarStaticItem txtBarStatus2;
        private DevExpress.XtraEditors.GroupControl grpStatus;
        private DevExpress.XtraGrid.GridControl gcStatus;
        /// <summary>
        /// Read-only view with no group panel; sorted in Main_Load and coloured by RowCellStyle.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvStatus;
        /// <summary>
        /// Holds every install option and is disabled while an install runs.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpDownload;
        private DevExpress.XtraEditors.GroupControl grpShortcuts;
        /// <summary>
        /// Starts as xwf before LoadSettings replaces it with the saved folder name.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtXWFolder;
        private DevExpress.XtraEditors.SimpleButton btnSelectInstallBase;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Read-only, starting at c:\; only the folder dialog changes it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtDirectoryBase;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit ckManualShortcut;
        private DevExpress.XtraEditors.CheckEdit ck64Shortcut;
        private DevExpress.XtraEditors.CheckEdit ck32Shortcut;
        /// <summary>
        /// Starts disabled and is the form's AcceptButton, so Enter starts an install once a
        /// version is shown.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnInstall;
        private DevExpress.XtraEditors.CheckEdit ckIncludeWinHexExe;
        private DevExpress.XtraEditors.CheckEdit ckCleanInstall;
        /// <summary>
        /// Decides whether the version is added to the folder name, both in GetInstallPath and in
        /// the Install handler.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit ckAppendVersion;
        private DevExpress.XtraEditors.CheckEdit ckCopyWinHexCfg;
        private DevExpress.XtraEditors.CheckEdit ckBackupExisting;
        /// <summary>
        /// NullText is empty, so with no selection its Text is empty and CheckEnableInstallButton
        /// keeps Install disabled.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit leVersions;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit ckWinHexShortcut;
        private DevExpress.XtraEditors.PictureEdit peXW;
        private DevExpress.XtraEditors.PictureEdit peBook;
        private DevExpress.XtraEditors.CheckEdit ckUse32BitMPlayer;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarButtonItem btnPublicAnnouncements;
        private DevExpress.XtraBars.BarButtonItem btnForums;
        private DevExpress.XtraBars.BarButtonItem btnAdditionalTemplates;
        private DevExpress.XtraBars.BarButtonItem btnXTensions;
        private DevExpress.XtraEditors.CheckEdit ckInstallMPlayer;
        private DevExpress.XtraEditors.GroupControl grpInstallType;
        /// <summary>
        /// Four items in the order dongle, BYOD, investigator, imager, all created disabled until a
        /// username enables them.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgInstallType;
        /// <summary>
        /// Status bar progress bar that shows PercentDone during a download.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem pbDownloading;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        /// <summary>
        /// Springs to fill the rest of the status bar and shows the average download speed.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem txtDownloadSpeed;
        private nsoftware.IPWorksEncrypt.Aes aes1;
        private DevExpress.XtraEditors.CheckEdit ckDeleteTempAfterInstall;
        private DevExpress.XtraBars.BarButtonItem btnCheckUpdate;
        private DevExpress.XtraBars.BarButtonItem btnCustomTypes;
        /// <summary>
        /// Starts checked; its state is passed as the last argument to Install.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit ckInstallTesseract;

        #endregion
    }
}
