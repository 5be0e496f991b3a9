/*
 * Builds a portable copy of a program folder on a chosen drive. It copies the source directory
 * into an xwfportable folder at the drive root and creates working folders beside it. It can also
 * add winhex-named copies of the executables and extract an embedded npp archive. Last, it
 * overwrites path strings at fixed byte offsets inside the copied WinHex.cfg. Portable_Load checks
 * the source, wires the handlers and lists drives; choosing a drive enables Create, whose handler
 * runs every step on the UI thread and reports through AddStatusMessage.
 */
using System ;
using System.Collections.Generic ;
using System.ComponentModel ;
using System.Drawing ;
using System.IO ;
using System.Linq ;
using System.Text ;
using System.Windows.Forms ;
using Alphaleonis.Win32.Filesystem ;
using DevExpress.Data ;
using DevExpress.XtraEditors ;
using DevExpress.XtraGrid ;
using DevExpress.XtraGrid.Columns ;
using nsoftware.IPWorksEncrypt ;
using nsoftware.IPWorksZip ;
using Exceptionless;
using ServiceStack;
using Microsoft.VisualBasic.FileIO;
using Directory = Alphaleonis.Win32.Filesystem.Directory ;
using File = Alphaleonis.Win32.Filesystem.File ;
using Path = System.IO.Path ;
using DriveInfo = System.IO.DriveInfo ;
using DriveType = System.IO.DriveType ;

namespace XWFIM
	{
	/// <summary>
	/// The handlers for Create, the drive list and the fixed-disk option are attached in
	/// Portable_Load, not in the constructor, so none of them respond before the form has loaded.
	/// </summary>
	public class Portable : XtraForm
		{
		/// <summary>
		/// Bound to gcStatus in Portable_Load. Each AddStatusMessage call appends a row here, and
		/// the grid picks it up through the BindingList change notification without any manual
		/// refresh.
		/// </summary>
		private readonly BindingList<StatusMsg> _statusMessages ;
		/// <summary>
		/// Set by the constructor and replaced by the folder picker in Portable_Load when the given
		/// path does not exist. The Create handler checks WinHex.cfg in it and copies its whole
		/// tree.
		/// </summary>
		public string DirectoryToCopyFrom { get ; private set ; }
		/// <summary>
		/// Folder names created at the root of the target drive, beside xwfportable rather than
		/// inside it. That is why the paths patched into WinHex.cfg begin with ..\, which steps up
		/// from xwfportable to the drive root. Folders that already exist are left in place with
		/// their contents.
		/// </summary>
		private readonly List<string> _dirsToCreate = new List<string> ( )
			                                              {
				                                              "XWHashes1" ,
				                                              "XWHashes2" ,
				                                              "XWImages" ,
				                                              "XWTemp" ,
				                                              "XWCases"
			                                              } ;

		/// <summary>
		/// Byte offsets into WinHex.cfg where path strings are overwritten. The new bytes are
		/// written starting exactly at each offset, so each offset must be the first byte of its
		/// field. A file too short to hold offset plus 255 bytes makes the read-back Array.Copy
		/// throw, and the Create handler's outer catch then reports it.
		/// </summary>
		private const int CaseLocation = 7878 ;
		private const int HashLocation = 8646 ;
		private const int HashLocation2 = 8390 ;
		private const int TempLocation = 9414 ;
		private const int ImagesLocation = 9670 ;
		private const int ViewerLocation = 10310 ;
		private const int Viewerx64Location = 10438 ;
		private const int MplayerLocation = 11462 ;
		/// <summary>
		/// The field at this offset is written as single-byte ASCII further down, while every other
		/// offset gets UTF-16 text.
		/// </summary>
		private const int PreferredPlayerLocation = 10566 ;
		private const int TextEditorLocation = 11718 ;


		/// <summary>
		/// Stores the path without checking it; the existence check and the fallback folder picker
		/// run later, in Portable_Load.
		/// </summary>
		public Portable ( string dir )
			{
			_statusMessages = new BindingList<StatusMsg> ( ) ;
			InitializeComponent ( ) ;
			DirectoryToCopyFrom = dir ;
			}

		/// <summary>
		/// Appends a row, then moves grid focus to the first row, which is the newest because
		/// Portable_Load sorts descending. DoEvents lets the grid repaint between steps, since the
		/// Create handler keeps the UI thread busy for the whole build.
		/// </summary>
		private void AddStatusMessage ( string msg )
			{
			_statusMessages.Add ( new StatusMsg ( msg ) ) ;
			gvStatus.MoveFirst ( ) ;
			Application.DoEvents ( ) ;
			}

		private void Portable_Load ( object sender ,
		                             EventArgs e )
			{
			// The grid is bound before the column lookups below, and those names must match the
			// names the grid exposes for StatusMsg's members.
			gcStatus.DataSource = _statusMessages ;

			gvStatus.Columns [ "Ticks" ].Visible = false ;
			gvStatus.Columns [ "Message" ].Width = 250 ;

			// Ticks stays hidden but is still the primary sort key, descending, so the newest
			// message sits on top; MessageDate is the secondary key.
			gvStatus.Columns [ "Ticks" ].SortOrder = ColumnSortOrder.Descending ;
			gvStatus.Columns [ "MessageDate" ].SortOrder = ColumnSortOrder.Descending ;

			// When the source folder is missing, the user is asked to pick another. Cancelling the
			// picker calls Close.
			if ( System.IO.Directory.Exists ( DirectoryToCopyFrom ) == false )
				{
				XtraMessageBox.Show (
				                     $"Could not find '{DirectoryToCopyFrom}'.\r\n\r\nAfter clicking OK, please select a directory where X-Ways can be found" ,
				                     "Directory not found" ,
				                     MessageBoxButtons.OK ,
				                     MessageBoxIcon.Warning ) ;

				// Browsing starts at MyComputer, so the user sees the list of drives first.
				var fbd = new FolderBrowserDialog
					          {
						          ShowNewFolderButton = true ,
						          Description = @"Select X-Ways directory" ,
						          RootFolder = Environment.SpecialFolder.MyComputer
					          } ;

				if ( fbd.ShowDialog ( ) == DialogResult.OK )
					{
					DirectoryToCopyFrom = fbd.SelectedPath ;
					}
				else
					{
					XtraMessageBox.Show (
					                     "Portable installation canceled" ,
					                     "Exiting" ,
					                     MessageBoxButtons.OK ,
					                     MessageBoxIcon.Information ) ;
					Close ( ) ;
					}
				}

			// Handlers are attached only once, here, so the Create logic and the drive-detail
			// logic exist from this point on.
			AddHandlers ( ) ;

			AddStatusMessage ( $"Source directory set to '{DirectoryToCopyFrom}'" ) ;
			// When exactly one drive is listed it is selected automatically. That fires the
			// SelectedIndexChanged handler, which fills the detail labels and enables Create.
			GetDisks ( ) ;
			if ( lstDrives.Items.Count == 1 )
				{
				lstDrives.SelectedIndex = 0 ;
				}
			}

		private void AddHandlers ( )
			{
			// Runs the whole build synchronously on the UI thread in this order: check the config,
			// lock the controls, replace and copy the tree, add executables, create folders,
			// extract the editor, patch WinHex.cfg in the copy, set the label, then unlock. Each
			// phase reports through AddStatusMessage.
			btnCreate.Click += ( ss ,
			                     ee ) =>
				                 {
					                 var portable = "xwfportable" ;
					                 var configFile = @"WinHex.cfg" ;

					                 // The listed name, with its * marker removed, is matched
					                 // against DriveInfo names such as E:\. Single needs exactly
					                 // one drive with that name.
					                 var selectedDrive = DriveInfo.GetDrives ( ).Single ( t => t.Name == GetSelectedDriveLetter ( ) ) ;

					                 // Combines the drive root with xwfportable, for example E:\
					                 // and xwfportable give E:\xwfportable.
					                 var fullTargetPath = Path.Combine ( selectedDrive.RootDirectory.ToString ( ) ,
					                                                     portable ) ;

					                 var fullConfigFile = Path.Combine ( DirectoryToCopyFrom ,
					                                                     configFile ) ;

					                 // The check looks at the source folder before anything on the
					                 // target drive is touched. A missing config therefore aborts
					                 // with the drive unchanged and the controls never disabled.
					                 if ( File.Exists ( fullConfigFile ) == false )
						                 {
						                 AddStatusMessage (
						                                   $"WinHex.cfg is missing from '{DirectoryToCopyFrom}'. Open X-Ways at least once to create it and try again. Aborting..." ) ;
						                 return ;
						                 }

					                 // The controls are locked because DoEvents keeps pumping
					                 // messages during the build. Without the lock, a second click
					                 // or a drive change could start another run in the middle of
					                 // this one.
					                 btnCreate.Enabled = false ;
					                 Cursor = Cursors.WaitCursor ;
					                 lstDrives.Enabled = false ;
					                 ckShowFixed.Enabled = false ;
					                 ckIncludeNotepad.Enabled = false ;
					                 ckIncludeWinHex.Enabled = false ;
									 ckSetLabel.Enabled = false;

					                 // A failed step or a cancelled copy ends the build with a
					                 // message, and the controls are restored below.
					                 try
						                 {
					                 // IsReady is read again here because the drive may have been
					                 // removed or ejected since it was listed.
					                 if ( selectedDrive.IsReady )
						                 {
						                 // An earlier xwfportable is deleted as a whole tree
						                 // first, so files from a previous source cannot linger
						                 // beside the new copy.
						                 if ( Directory.Exists ( fullTargetPath ) )
							                 {
							                 AddStatusMessage (
							                                   $"Removing previous portable installation from '{fullTargetPath}'" ) ;

							                 Directory.Delete ( fullTargetPath ,
							                                    true ,
							                                    true ) ;
							                 }

						                 Directory.CreateDirectory ( fullTargetPath ) ;

						                 AddStatusMessage ( $"Copying files to '{fullTargetPath}'" ) ;

						                 // UIOption.AllDialogs shows the shell's progress and
						                 // error dialogs while the entire source tree is copied
						                 // into the target.
						                 FileSystem.CopyDirectory (
						                                           DirectoryToCopyFrom ,
						                                           fullTargetPath ,
						                                           UIOption.AllDialogs ) ;

						                 // The winhex copies are taken from the files already
						                 // copied into the target, not from the source folder, so
						                 // they match the new copy.
						                 if ( ckIncludeWinHex.Checked )
							                 {
							                 //copy executables

							                 var executableSourceFullPath = Path.Combine ( fullTargetPath ,
							                                                               "xwforensics.exe" ) ;

							                 var executableSourceFullPath64 = Path.Combine ( fullTargetPath ,
							                                                                 "xwforensics64.exe" ) ;

							                 var executableTargetFullPath = Path.Combine ( fullTargetPath ,
							                                                               "winhex.exe" ) ;

							                 var executableTargetFullPath64 = Path.Combine ( fullTargetPath ,
							                                                                 "winhex64.exe" ) ;

							                 AddStatusMessage ( "Creating WinHex executables" ) ;
							                 // Errors here are only logged and the build
							                 // continues. Both copies share one try, so if the
							                 // first copy fails the second is skipped.
							                 try
								                 {
								                 File.Copy (
								                            executableSourceFullPath ,
								                            executableTargetFullPath ,
								                            true ) ;
								                 File.Copy (
								                            executableSourceFullPath64 ,
								                            executableTargetFullPath64 ,
								                            true ) ;
								                 }
							                 catch ( Exception ex )
								                 {
								                 AddStatusMessage ( $"There was an error creating WinHex executables: {ex.Message}" ) ;
								                 }
							                 }

						                 //create case and hash dirs
						                 foreach ( var s in _dirsToCreate )
							                 {
							                 // selectedDrive.Name is the drive root, such as E:\,
							                 // so each folder lands beside xwfportable, for
							                 // example E:\XWCases.
							                 var fullDirPathToCreate = Path.Combine ( selectedDrive.Name ,
							                                                          s ) ;

							                 // Existing folders keep their contents; only
							                 // xwfportable itself was deleted above.
							                 if ( Directory.Exists ( fullDirPathToCreate ) == false )
								                 {
								                 Directory.CreateDirectory ( fullDirPathToCreate ) ;
								                 }
							                 }

						                 // The editor is placed in npp at the drive root, outside
						                 // xwfportable, which is why the text editor path patched
						                 // below starts with ..\.
						                 if ( ckIncludeNotepad.Checked )
							                 {
							                 //create npp dir
							                 var fullNppPath = Path.Combine ( selectedDrive.Name ,
							                                                  "npp" ) ;

							                 if ( Directory.Exists ( fullNppPath ) == false )
								                 {
								                 Directory.CreateDirectory ( fullNppPath ) ;
								                 }

							                 AddStatusMessage ( "Extracting Notepad++" ) ;

							                 // The archive bytes come from the embedded npp
							                 // resource. Scan reads them first, then ExtractToPath
							                 // is set and ExtractAll writes every entry into
							                 // E:\npp or the equivalent on the chosen drive.
							                 var zip = new Zip
								                           {
									                           ZipDataB = Properties.Resources.npp
								                           } ;

							                 zip.Scan ( ) ;

							                 zip.ExtractToPath = Path.Combine ( selectedDrive.Name ,
							                                                    "npp" ) ;

							                 zip.ExtractAll ( ) ;
							                 }

						                 //configfile now
						                 var winhexCfg = System.IO.File.ReadAllBytes ( Path.Combine ( selectedDrive.Name ,
						                                                            portable ,
						                                                            configFile ) ) ;

						                 // WinHex.cfg was just read in full from the copy inside
						                 // xwfportable. It is patched in memory and written back
						                 // once at the end, so the file in the source folder is
						                 // never modified.
						                 var valueBytes = new byte [ 255 ] ;

						                 AddStatusMessage ( "Found WinHex.cfg. Updating..." ) ;

						                 //case dir
						                 Array.Copy (
						                             winhexCfg ,
						                             CaseLocation ,
						                             valueBytes ,
						                             0 ,
						                             255 ) ;

						                 // Worked size: ..\XWCases is 10 characters plus the
						                 // terminator. UTF-16 encodes that as 22 bytes, so only
						                 // bytes 7878 through 7899 of the file change.
						                 var newValue = @"..\XWCases" + '\0' ;
						                 valueBytes = Encoding.Unicode.GetBytes ( newValue ) ;

						                 // Only valueBytes.Length bytes are overwritten, and
						                 // whatever the old value held beyond them stays in the
						                 // file. The terminator is what ends the new value, so it
						                 // must not be dropped.
						                 Array.Copy (
						                             valueBytes ,
						                             0 ,
						                             winhexCfg ,
						                             CaseLocation ,
						                             valueBytes.Length ) ;

						                 //hash directory 1
						                 valueBytes = new byte [ 255 ] ;

						                 // Every block from here on repeats one pattern: read the
						                 // old bytes at the offset, encode the new null-terminated
						                 // path, and write back exactly the encoded length at the
						                 // same offset.
						                 Array.Copy (
						                             winhexCfg ,
						                             HashLocation ,
						                             valueBytes ,
						                             0 ,
						                             255 ) ;

						                 // ..\XWHashes1 is 12 characters plus the terminator, so
						                 // it is written as 26 bytes of UTF-16.
						                 newValue = @"..\XWHashes1" + '\0' ;
						                 valueBytes = Encoding.Unicode.GetBytes ( newValue ) ;

						                 Array.Copy (
						                             valueBytes ,
						                             0 ,
						                             winhexCfg ,
						                             HashLocation ,
						                             valueBytes.Length ) ;

						                 //hash directory 2

						                 valueBytes = new byte [ 255 ] ;

						                 Array.Copy (
						                             winhexCfg ,
						                             HashLocation2 ,
						                             valueBytes ,
						                             0 ,
						                             255 ) ;

						                 // Same shape as the first hash folder: 26 bytes at
						                 // HashLocation2, pointing at XWHashes2 at the drive root.
						                 newValue = @"..\XWHashes2" + '\0' ;
						                 valueBytes = Encoding.Unicode.GetBytes ( newValue ) ;

						                 Array.Copy (
						                             valueBytes ,
						                             0 ,
						                             winhexCfg ,
						                             HashLocation2 ,
						                             valueBytes.Length ) ;

						                 //temp directory
						                 valueBytes = new byte [ 255 ] ;

						                 Array.Copy (
						                             winhexCfg ,
						                             TempLocation ,
						                             valueBytes ,
						                             0 ,
						                             255 ) ;

						                 // ..\XWTemp is 9 characters plus the terminator, so it is
						                 // written as 20 bytes.
						                 newValue = @"..\XWTemp" + '\0' ;
						                 valueBytes = Encoding.Unicode.GetBytes ( newValue ) ;

						                 Array.Copy (
						                             valueBytes ,
						                             0 ,
						                             winhexCfg ,
						                             TempLocation ,
						                             valueBytes.Length ) ;

						                 //image directory
						                 valueBytes = new byte [ 255 ] ;

						                 Array.Copy (
						                             winhexCfg ,
						                             ImagesLocation ,
						                             valueBytes ,
						                             0 ,
						                             255 ) ;

						                 // ..\XWImages is 11 characters plus the terminator, so it
						                 // is written as 24 bytes.
						                 newValue = @"..\XWImages" + '\0' ;
						                 valueBytes = Encoding.Unicode.GetBytes ( newValue ) ;

						                 Array.Copy (
						                             valueBytes ,
						                             0 ,
						                             winhexCfg ,
						                             ImagesLocation ,
						                             valueBytes.Length ) ;

						                 //viewer 32
						                 valueBytes = new byte [ 128 ] ;

						                 // This field and the next few are read 128 bytes at a
						                 // time instead of 255. The number of bytes written still
						                 // comes only from the length of the encoded new value.
						                 Array.Copy (
						                             winhexCfg ,
						                             ViewerLocation ,
						                             valueBytes ,
						                             0 ,
						                             128 ) ;
						                 // A single dot refers to a folder inside xwfportable
						                 // rather than at the drive root. The path is 8 characters
						                 // plus the terminator, so 18 bytes are written.
						                 newValue = @".\viewer" + '\0' ;
						                 valueBytes = Encoding.Unicode.GetBytes ( newValue ) ;

						                 Array.Copy (
						                             valueBytes ,
						                             0 ,
						                             winhexCfg ,
						                             ViewerLocation ,
						                             valueBytes.Length ) ;

						                 //viewer 64
						                 valueBytes = new byte [ 128 ] ;

						                 Array.Copy (
						                             winhexCfg ,
						                             Viewerx64Location ,
						                             valueBytes ,
						                             0 ,
						                             128 ) ;
						                 // .\x64\viewer is 12 characters plus the terminator, so
						                 // 26 bytes are written.
						                 newValue = @".\x64\viewer" + '\0' ;
						                 valueBytes = Encoding.Unicode.GetBytes ( newValue ) ;

						                 Array.Copy (
						                             valueBytes ,
						                             0 ,
						                             winhexCfg ,
						                             Viewerx64Location ,
						                             valueBytes.Length ) ;


						                 //mplayer
						                 valueBytes = new byte [ 255 ] ;
						                 Array.Copy (
						                             winhexCfg ,
						                             MplayerLocation ,
						                             valueBytes ,
						                             0 ,
						                             255 ) ;

						                 // .\MPlayer\mplayer.exe is 21 characters plus the
						                 // terminator, so UTF-16 encodes it as 44 bytes.
						                 newValue = @".\MPlayer\mplayer.exe" + '\0' ;
						                 valueBytes = Encoding.Unicode.GetBytes ( newValue ) ;

						                 Array.Copy (
						                             valueBytes ,
						                             0 ,
						                             winhexCfg ,
						                             MplayerLocation ,
						                             valueBytes.Length ) ;

						                 //mplayer preferred
						                 valueBytes = new byte [ 128 ] ;
						                 Array.Copy (
						                             winhexCfg ,
						                             PreferredPlayerLocation ,
						                             valueBytes ,
						                             0 ,
						                             128 ) ;

						                 newValue = @".\MPlayer\mplayer.exe" + '\0' ;
						                 // The same path is ASCII-encoded here and comes to 22
						                 // bytes, one per character. The field at this offset
						                 // therefore holds a single-byte string; UTF-16 would
						                 // write 44 bytes with a zero between letters.
						                 valueBytes = Encoding.ASCII.GetBytes ( newValue ) ;

						                 Array.Copy (
						                             valueBytes ,
						                             0 ,
						                             winhexCfg ,
						                             PreferredPlayerLocation ,
						                             valueBytes.Length ) ;

						                 //notepad++

						                 valueBytes = new byte [ 128 ] ;
						                 Array.Copy (
						                             winhexCfg ,
						                             TextEditorLocation ,
						                             valueBytes ,
						                             0 ,
						                             128 ) ;

						                 // Without the editor, only a terminator is written: two
						                 // zero bytes at the start of the field, which makes the
						                 // stored string empty.
						                 if ( ckIncludeNotepad.Checked )
							                 {
							                 // ..\npp\notepad++.exe steps from xwfportable up to
							                 // the npp folder extracted at the drive root.
							                 newValue = @"..\npp\notepad++.exe" + '\0' ;
							                 }
						                 else
							                 {
							                 newValue = "\0" ;
							                 }

						                 valueBytes = Encoding.Unicode.GetBytes ( newValue ) ;

						                 Array.Copy (
						                             valueBytes ,
						                             0 ,
						                             winhexCfg ,
						                             TextEditorLocation ,
						                             valueBytes.Length ) ;

						                 AddStatusMessage ( "WinHex.cfg updated! Saving changes..." ) ;
						                 // The file is written once, after every field is patched.
						                 // An exception before this point leaves the copied cfg on
						                 // disk as it was copied.
						                 File.WriteAllBytes ( Path.Combine ( selectedDrive.Name ,
						                                                       portable ,
						                                                       configFile ) ,
						                                        winhexCfg ) ;

										 // The label is set only after the config is saved, so a
										 // label failure cannot affect the installed files.
										 if (ckSetLabel.Checked)
											 {
											 AddStatusMessage(
												 $"Updating drive label...");

											 try
												 {
												 // The first label is 15 characters. If it is refused
												 // (FAT volumes, for example, allow at most 11), the
												 // 8-character fallback is tried. A second failure is
												 // only logged.
												 selectedDrive.VolumeLabel = "X-Ways Portable";
												 }
											 catch (Exception)
												 {
												 try
													 {
													 selectedDrive.VolumeLabel = "XWF Port";
													 }
												 catch (Exception ex)
													 {
													 AddStatusMessage($"There was an error updating the drive label: {ex.Message}");
													 }
												 }
											 }
										 AddStatusMessage ( "Portable installation created!" ) ;
						                 AddStatusMessage (
						                                   $"Start X-Ways Forensics in '{fullTargetPath}' and verify everything works" ) ;
						                 }
					                 else
						                 {
						                 // Reached when the drive is no longer ready. Nothing has
						                 // been deleted or written on it at this point.
						                 AddStatusMessage ( $"Target drive '{selectedDrive.Name}' doesn't exist anymore! Aborting..." ) ;
						                 }
						                 }
					                 catch ( Exception ex )
						                 {
						                 // A failure in any step above ends up here. Whatever was
						                 // already deleted, copied or created stays as it is.
						                 AddStatusMessage ( $"There was an error creating the portable installation: {ex.Message}. Aborting..." ) ;
						                 }

					                 // Reached after the success path, the not-ready path and a failed
					                 // build, restoring the controls disabled above.
					                 ckShowFixed.Enabled = true ;
					                 ckIncludeNotepad.Enabled = true ;
					                 ckIncludeWinHex.Enabled = true ;
					                 ckSetLabel.Enabled = true ;

					                 lstDrives.Enabled = true ;
					                 btnCreate.Enabled = true ;
					                 Cursor = Cursors.Default ;
				                 } ;

			// Toggling the option rebuilds the whole list, and clearing the items drops the
			// current selection.
			ckShowFixed.CheckedChanged += ( ss ,
			                                ee ) =>
				                            {
					                            GetDisks ( ) ;
				                            } ;

			lstDrives.SelectedIndexChanged += ( ss ,
			                                    ee ) =>
				                                {
					                                // The labels are reset to NA first, so an empty
					                                // selection never shows the previous drive's
					                                // details. Create is enabled exactly when an item is
					                                // selected.
					                                lblFileSystem.Text = "NA" ;
					                                lblSize.Text = "NA" ;
					                                lblLabel.Text = "NA" ;
					                                btnCreate.Enabled = lstDrives.SelectedIndex > -1 ;

					                                if ( lstDrives.SelectedIndex == -1 )
						                                {
						                                return ;
						                                }

					                                // Drive details are fetched fresh from the system on
					                                // each selection, not cached from when the list was
					                                // built.
					                                var drive = DriveInfo.GetDrives ( ).Single ( t => t.Name == GetSelectedDriveLetter ( ) ) ;

					                                lblFileSystem.Text = drive.DriveFormat ;
					                                var lbl = drive.VolumeLabel ;

					                                if ( lbl.IsNullOrEmpty ( ) )
						                                {
						                                lbl = "(No label)" ;
						                                }

					                                lblLabel.Text = lbl ;
					                                // Example: a TotalSize of 16,000,000,000 bytes lands
					                                // in the GB branch and shows as 14.9 GB.
					                                lblSize.Text = $"{GetSizeReadable ( drive.TotalSize )} ({GetSizeReadable ( drive.AvailableFreeSpace )} free)" ;
				                                } ;
			}

		/// <summary>
		/// Scans to the first zero byte and decodes through it, so the result keeps the terminator.
		/// For bytes 41 42 00, j stops at 2 and three bytes are decoded, giving AB followed by a
		/// null character. An array with no zero byte runs the index past its end and throws.
		/// </summary>
		private string GetTrimmedASCIIString ( byte[] b )
			{
			var j = 0 ;
			while ( b [ j ] != 0 )
				{
				j += 1 ;
				}

			return Encoding.ASCII.GetString ( b ,
			                                  0 ,
			                                  j + 1 ) ;
			}

		/// <summary>
		/// Advances one byte at a time until two adjacent bytes are both zero, then decodes j + 1
		/// bytes. For A stored as 41 00 00 00, j stops at 1 because bytes 1 and 2 are zero, and the
		/// two decoded bytes give A.
		/// </summary>
		private string GetTrimmedUnicodeString ( byte[] b )
			{
			var j = 0 ;
			while ( b [ j ] != 0 || b [ j + 1 ] != 0 )
				{
				j += 1 ;
				}

			return Encoding.Unicode.GetString ( b ,
			                                    0 ,
			                                    j + 1 ) ;
			}

		/// <summary>
		/// GetDisks adds a * suffix to fixed drives; removing it restores the DriveInfo name. It is
		/// called only with a selection: Create is disabled otherwise, and the selection handler
		/// returns early at -1.
		/// </summary>
		private string GetSelectedDriveLetter ( )
			{
			return lstDrives.SelectedValue.ToString ( ).Replace ( "*" ,
			                                                      "" ) ;
			}

		/// <summary>
		/// Picks the largest binary unit the size reaches and shifts the value to that unit times
		/// 1024. The final division by 1024 then leaves up to three decimals. Example: 3,145,728 is
		/// at least 0x100000, so the unit is MB; 3145728 &gt;&gt; 10 = 3072, and 3072 / 1024 = 3,
		/// giving 3 MB.
		/// </summary>
		private static string GetSizeReadable ( long i )
			{
			var sign = i < 0 ? "-" : "" ;
			double readable = i < 0 ? -i : i ;
			string suffix ;
			// 0x1000000000000000 is 2^60. Shifting by 50 and then dividing by 1024 gives i / 2^60
			// in total.
			if ( i >= 0x1000000000000000 ) // Exabyte
				{
				suffix = "EB" ;
				readable = i >> 50 ;
				}
			else if ( i >= 0x4000000000000 ) // Petabyte
				{
				suffix = "PB" ;
				readable = i >> 40 ;
				}
			else if ( i >= 0x10000000000 ) // Terabyte
				{
				suffix = "TB" ;
				readable = i >> 30 ;
				}
			else if ( i >= 0x40000000 ) // Gigabyte
				{
				suffix = "GB" ;
				readable = i >> 20 ;
				}
			else if ( i >= 0x100000 ) // Megabyte
				{
				suffix = "MB" ;
				readable = i >> 10 ;
				}
			else if ( i >= 0x400 ) // Kilobyte
				{
				suffix = "KB" ;
				// KB needs no shift, because the single division below already turns bytes into
				// kilobytes: 1536 becomes 1.5 KB.
				readable = i ;
				}
			else
				{
				// Sizes under 1024 skip the division and print the whole byte count followed by B.
				return i.ToString ( sign + "0 B" ) ; // Byte
				}

			// The shifts above discard the low bits, so the decimals come only from the last 10
			// bits kept. For example, 16,000,000,000 shifts to 15258, which gives 14.9.
			readable /= 1024 ;

			return sign + readable.ToString ( "0.### " ) + suffix ;
			}

		/// <summary>
		/// Rebuilds the list from drives whose type is Fixed or Removable and that report IsReady.
		/// Fixed drives appear only while ckShowFixed is checked and carry a * suffix, which
		/// GetSelectedDriveLetter strips again.
		/// </summary>
		private void GetDisks ( )
			{
			lstDrives.Items.Clear ( ) ;

			foreach ( var driveInfo in DriveInfo.GetDrives ( )
			                                    .Where (
			                                            t => t.DriveType ==
			                                                 DriveType.Fixed ||
			                                                 t.DriveType ==
			                                                 DriveType.Removable ) )
				{
				if ( driveInfo.IsReady )
					{
					if ( driveInfo.DriveType !=
					     DriveType.Fixed ||
					     ckShowFixed.Checked )
						{
						var driveName = driveInfo.Name ;

						if ( driveInfo.DriveType ==
						     DriveType.Fixed )
							{
							driveName += "*" ;
							}

						lstDrives.Items.Add ( driveName ) ;

						}
					}
				}
			}

		/// <summary>
		/// Disposes the designer's component container, which holds hash1, before the base form
		/// disposes its controls.
		/// </summary>
		protected override void Dispose ( bool disposing )
			{
			if ( disposing && components != null )
				{
				components.Dispose ( ) ;
				}

			base.Dispose ( disposing ) ;
			}

		/// <summary>
		/// Creates every control, sets its position and options, adds it to the form and wires
		/// Portable_Load. The BeginInit/EndInit and Suspend/ResumeLayout pairs bracket the setup so
		/// each control applies its settings once, at the end.
		/// </summary>
		private void InitializeComponent ( )
			{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Portable));
			// Created inside components, so Dispose releases it along with the container.
			this.hash1 = new nsoftware.IPWorksEncrypt.Hash(this.components);
			this.grpStatus = new DevExpress.XtraEditors.GroupControl();
			this.gcStatus = new DevExpress.XtraGrid.GridControl();
			this.gvStatus = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.ckSetLabel = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.lstDrives = new DevExpress.XtraEditors.ListBoxControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.ckIncludeNotepad = new DevExpress.XtraEditors.CheckEdit();
			this.ckIncludeWinHex = new DevExpress.XtraEditors.CheckEdit();
			this.btnCreate = new DevExpress.XtraEditors.SimpleButton();
			this.lblLabel = new DevExpress.XtraEditors.LabelControl();
			this.lblSize = new DevExpress.XtraEditors.LabelControl();
			this.lblFileSystem = new DevExpress.XtraEditors.LabelControl();
			this.ckShowFixed = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.grpStatus)).BeginInit();
			this.grpStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ckSetLabel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDrives)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ckIncludeNotepad.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ckIncludeWinHex.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ckShowFixed.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// hash1
			// 
			this.hash1.About = "IP*Works! Encrypt V9 [Build 6160]";
			// 
			// grpStatus
			// 
			this.grpStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpStatus.Controls.Add(this.gcStatus);
			// Anchored bottom, left and right, the status group stretches with the form's width.
			this.grpStatus.Location = new System.Drawing.Point(12, 324);
			this.grpStatus.Name = "grpStatus";
			this.grpStatus.Size = new System.Drawing.Size(731, 209);
			this.grpStatus.TabIndex = 6;
			this.grpStatus.Text = "Status messages";
			// 
			// gcStatus
			// 
			this.gcStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gcStatus.Location = new System.Drawing.Point(2, 20);
			// The grid displays gvStatus, whose rows come from the BindingList assigned in
			// Portable_Load.
			this.gcStatus.MainView = this.gvStatus;
			this.gcStatus.Name = "gcStatus";
			this.gcStatus.Size = new System.Drawing.Size(727, 187);
			this.gcStatus.TabIndex = 14;
			this.gcStatus.TabStop = false;
			this.gcStatus.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStatus});
			// 
			// gvStatus
			// 
			this.gvStatus.Appearance.OddRow.BackColor = System.Drawing.Color.LightBlue;
			this.gvStatus.Appearance.OddRow.Options.UseBackColor = true;
			this.gvStatus.GridControl = this.gcStatus;
			this.gvStatus.Name = "gvStatus";
			this.gvStatus.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.gvStatus.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			// The view is read-only with no adding or deleting of rows, so only AddStatusMessage
			// changes what it shows.
			this.gvStatus.OptionsBehavior.Editable = false;
			this.gvStatus.OptionsBehavior.ReadOnly = true;
			this.gvStatus.OptionsCustomization.AllowColumnMoving = false;
			this.gvStatus.OptionsView.EnableAppearanceOddRow = true;
			this.gvStatus.OptionsView.ShowGroupPanel = false;
			// 
			// ckSetLabel
			// 
			this.ckSetLabel.EditValue = true;
			// EditValue true makes this option checked by default; ckIncludeNotepad and
			// ckIncludeWinHex are set the same way.
			this.ckSetLabel.Location = new System.Drawing.Point(12, 227);
			this.ckSetLabel.Name = "ckSetLabel";
			this.ckSetLabel.Properties.Caption = "Set drive label to \'X-Ways portable\'";
			this.ckSetLabel.Size = new System.Drawing.Size(226, 19);
			this.ckSetLabel.TabIndex = 2;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(12, 12);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(75, 13);
			this.labelControl1.TabIndex = 5;
			this.labelControl1.Text = "Available drives";
			// 
			// lstDrives
			// 
			this.lstDrives.Location = new System.Drawing.Point(12, 31);
			this.lstDrives.Name = "lstDrives";
			this.lstDrives.Size = new System.Drawing.Size(228, 95);
			this.lstDrives.TabIndex = 0;
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(12, 132);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(96, 13);
			this.labelControl2.TabIndex = 7;
			// Explains the * suffix that GetDisks adds to fixed drives in the list.
			this.labelControl2.Text = "* denotes fixed disk";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(246, 33);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(25, 13);
			this.labelControl3.TabIndex = 8;
			this.labelControl3.Text = "Label";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(246, 71);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(19, 13);
			this.labelControl4.TabIndex = 9;
			this.labelControl4.Text = "Size";
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(246, 113);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(53, 13);
			this.labelControl5.TabIndex = 10;
			this.labelControl5.Text = "File system";
			// 
			// ckIncludeNotepad
			// 
			this.ckIncludeNotepad.EditValue = true;
			this.ckIncludeNotepad.Location = new System.Drawing.Point(12, 252);
			this.ckIncludeNotepad.Name = "ckIncludeNotepad";
			this.ckIncludeNotepad.Properties.Caption = "Include Notepad++ and use as default text editor";
			this.ckIncludeNotepad.Size = new System.Drawing.Size(273, 19);
			this.ckIncludeNotepad.TabIndex = 3;
			// 
			// ckIncludeWinHex
			// 
			this.ckIncludeWinHex.EditValue = true;
			this.ckIncludeWinHex.Location = new System.Drawing.Point(12, 277);
			this.ckIncludeWinHex.Name = "ckIncludeWinHex";
			this.ckIncludeWinHex.Properties.Caption = "Include WinHex executables";
			this.ckIncludeWinHex.Size = new System.Drawing.Size(226, 19);
			this.ckIncludeWinHex.TabIndex = 4;
			// 
			// btnCreate
			// 
			this.btnCreate.Enabled = false;
			// btnCreate starts disabled; only the drive selection handler enables it.
			this.btnCreate.Location = new System.Drawing.Point(666, 280);
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.Size = new System.Drawing.Size(75, 23);
			this.btnCreate.TabIndex = 5;
			this.btnCreate.Text = "Create";
			// 
			// lblLabel
			// 
			this.lblLabel.Location = new System.Drawing.Point(331, 33);
			this.lblLabel.Name = "lblLabel";
			this.lblLabel.Size = new System.Drawing.Size(14, 13);
			this.lblLabel.TabIndex = 14;
			this.lblLabel.Text = "NA";
			// 
			// lblSize
			// 
			this.lblSize.Location = new System.Drawing.Point(331, 71);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(14, 13);
			this.lblSize.TabIndex = 15;
			this.lblSize.Text = "NA";
			// 
			// lblFileSystem
			// 
			this.lblFileSystem.Location = new System.Drawing.Point(331, 113);
			this.lblFileSystem.Name = "lblFileSystem";
			this.lblFileSystem.Size = new System.Drawing.Size(14, 13);
			this.lblFileSystem.TabIndex = 16;
			this.lblFileSystem.Text = "NA";
			// 
			// ckShowFixed
			// 
			this.ckShowFixed.Location = new System.Drawing.Point(12, 162);
			// Unlike the other options, this one sets no EditValue.
			this.ckShowFixed.Name = "ckShowFixed";
			this.ckShowFixed.Properties.Caption = "Show fixed disks";
			this.ckShowFixed.Size = new System.Drawing.Size(226, 19);
			this.ckShowFixed.TabIndex = 1;
			// 
			// Portable
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(755, 545);
			this.Controls.Add(this.ckShowFixed);
			this.Controls.Add(this.lblFileSystem);
			this.Controls.Add(this.lblSize);
			this.Controls.Add(this.lblLabel);
			this.Controls.Add(this.btnCreate);
			this.Controls.Add(this.ckIncludeWinHex);
			this.Controls.Add(this.ckIncludeNotepad);
			this.Controls.Add(this.labelControl5);
			this.Controls.Add(this.labelControl4);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.lstDrives);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.ckSetLabel);
			this.Controls.Add(this.grpStatus);
			// The fixed border and missing maximize and minimize buttons keep the form at its
			// designed size.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Portable";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create portable installation";
			// Portable_Load handles the grid binding, the source check and the first drive
			// listing.
			this.Load += new System.EventHandler(this.Portable_Load);
			((System.ComponentModel.ISupportInitialize)(this.grpStatus)).EndInit();
			this.grpStatus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ckSetLabel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDrives)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ckIncludeNotepad.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ckIncludeWinHex.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ckShowFixed.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			}
		/// <summary>
		/// Designer-managed fields; components holds hash1 so that Dispose can release it.
		/// </summary>
		private IContainer components ;
		private Hash hash1 ;
		private GroupControl grpStatus ;
		private GridControl gcStatus ;
		private DevExpress.XtraGrid.Views.Grid.GridView gvStatus ;
		private CheckEdit ckSetLabel ;
		private LabelControl labelControl1 ;
		/// <summary>
		/// Its items are plain drive-name strings added by GetDisks.
		/// </summary>
		private ListBoxControl lstDrives ;
		private LabelControl labelControl2 ;
		private LabelControl labelControl3 ;
		private LabelControl labelControl4 ;
		private LabelControl labelControl5 ;
		private CheckEdit ckIncludeNotepad ;
		private CheckEdit ckIncludeWinHex ;
		private SimpleButton btnCreate ;
		private LabelControl lblLabel ;
		private LabelControl lblSize ;
		private LabelControl lblFileSystem ;
		private CheckEdit ckShowFixed ;
		}
	}
