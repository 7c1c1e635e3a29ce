/*
 * Builds and runs the main MDI window. The constructor and DialogInit load the shared options and
 * language table, rebuild the recent-files menu and replay each saved menu toggle through its own
 * click handler; FrmDictionary_Shown then opens the startup dictionary or the command-line files.
 * Menu, toolbar and tab events forward to the active FrmChild through PerformAction, and each tab
 * page's Tag points to its child form, so tab lookups depend on that link. Modal actions sit
 * between StopClipboardTimer/StopTopMost and RestartClipboardTimer/RestoreTopMost, which share one
 * saved value each. FormClosing writes the recent list and options back to the ini file and frees
 * the mutex.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Dictionary
{
	// Main window
	public partial class FrmDictionary : Form
	{
		// Shared programm flags
		public ClassMutex	m_tMutex;
		/// <summary>
		/// One options object serves the whole program: children and dialogs receive it by ref,
		/// DialogInit fills it from the ini file, the menu handlers write toggles into it, and
		/// FormClosing saves it.
		/// </summary>
		public ClassOptions	m_tOptions;
		/// <summary>
		/// Text table that supplies every caption; SetLanguage loads a file into it, and children
		/// and dialogs receive it in their constructors.
		/// </summary>
		public ClassInit	m_tLanguage;

		/// <summary>
		/// Tab drag state: MouseDown records the selected tab as the source and the start point,
		/// DragOver records the hovered tab as the destination, and DragDrop rearranges the tabs
		/// using both.
		/// </summary>
		private TabPage m_tTabDragSource;
		private TabPage m_tTabDragDest;
		/// <summary>
		/// Start point of a possible tab drag; MouseMove compares the pointer with a drag box
		/// around it and then resets it to Point.Empty.
		/// </summary>
		private Point	m_tTabDragStartPosition = Point.Empty;

		/// <summary>
		/// Last window state that was not Minimized, kept by the Resize handler so
		/// ShowProgramWindow can bring the window back from the tray in the state it had before.
		/// </summary>
		private FormWindowState m_tWindowState;
		/// <summary>
		/// Child that was active when the window went to the tray; TimClipboard_Tick falls back to
		/// it when ActiveMdiChild is null while the form is hidden.
		/// </summary>
		private FrmChild		m_tLastActiveChild;

		/// <summary>
		/// Clipboard text already handled by TimClipboard_Tick; a tick acts only when the clipboard
		/// text differs from this value, so the same copy is never searched or collected twice.
		/// </summary>
		private String	m_sLastClipboardText;
		// Language settings
		private String	m_sMStartupDictionaryChanged;
		// Internal flags
		private bool	m_bWasMaximized;
		/// <summary>
		/// Set by TabFolders_DragDrop while it changes the selected tab, so
		/// TabFolders_SelectedIndexChanged does not activate a child in the middle of the
		/// rearrangement.
		/// </summary>
		private bool	m_bNoTabIndexUpdate;
		/// <summary>
		/// Saved states for the Stop/Restore pairs below; each pair must finish before another Stop
		/// call, because a single field holds only one saved value.
		/// </summary>
		private bool    m_bWasTimerEnabledBefore;
		private bool    m_bWasTopMostBefore;

		// Stop all actions and terminate the program?
		public bool		m_bTerminateAll;
		// Stop all actions? The program can continue if no.
		public bool		m_bTerminateAllTemp;
		// The application can be closed? (There cannot be crossings of close dialogs.)
		public bool		m_bTerminateAllowed;
		// All windows close
		public bool		m_bSaveAll;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public FrmDictionary(ClassMutex tMutex)
		{
			// Must run first: DialogInit and everything after it use the menu items, timers and
			// tab control that it creates.
			InitializeComponent();

			// Set some defaults
			m_tOptions			= new ClassOptions();
			// Runs before DialogInit reads the ini file, so the colors taken from the form are in
			// place before any stored values are loaded.
			m_tOptions.m_tFormColors.SetDefaultColorsFromForm(this);
			// Uses the charset the options hold before the ini file is read; DialogInit sets the
			// charset again once the stored value is known.
			m_tLanguage			= new ClassInit(false, m_tOptions.m_sCharsetInternal);
			m_tMutex			= tMutex;
			m_tLastActiveChild	= null;
			m_bWasMaximized		= false;
			m_bTerminateAll		= false;
			m_bTerminateAllTemp	= false;
			// Starts true so the window can close; while it is false, FrmDictionary_FormClosing
			// cancels every close request.
			m_bTerminateAllowed	= true;
			m_bWasTimerEnabledBefore= false;
			m_bSaveAll			= false;
			m_sLastClipboardText= "";

			// Everything that depends on the ini file happens in DialogInit, so the constructor
			// only sets the defaults it relies on.
			DialogInit();
		}

		///<summary>Initializes the main form from the options</summary>
		private void DialogInit()
		{
			// Must come before the paths below, because the license, readme and language list
			// paths are all built from m_sHomeBase.
			m_tOptions.InitHomeFolders(true);

			// Set default filenames
			m_tOptions.m_sLicenseFile	= m_tOptions.m_sHomeBase + ClassOptions.DICTIONARY_LICENSE_FILE;
			// The help menu entries for these files are hidden when the files are missing, so
			// MenLicense_Click and MenReadMe_Click are only reachable for files that existed at
			// startup.
			m_tOptions.m_sReadMeFile	= m_tOptions.m_sHomeBase + ClassOptions.DICTIONARY_README_FILE;

			// Check for existence of Info files
			if (!File.Exists(m_tOptions.m_sLicenseFile))
				MenLicense.Visible	= false;

			// The readme check works the same way as the license check above.
			if (!File.Exists(m_tOptions.m_sReadMeFile))
				MenReadMe.Visible	= false;

			// Get options file
			m_tOptions.m_sIniFile		= m_tOptions.m_sAppDir + ClassOptions.DICTIONARY_FILE;
			// Same path FormClosing and MenOneInstance_Click later write to, so the settings
			// round-trip through one file in the application folder.
			m_tOptions.LoadIniFile(m_tOptions.m_sIniFile);

			// The ini file may have changed m_sCharsetInternal, so the language table is switched
			// to the loaded value before SetLanguageMenu reads any language file.
			m_tLanguage.SetCharset(m_tOptions.m_sCharsetInternal);
			// Set language
			SetLanguageMenu(m_tOptions.m_sLanguageName);
			// Set window position and size
			m_tOptions.m_tWindowPos.SetToForm(this);

			// Set recent options
			for (int i=0; i<ClassOptions.DICTIONARY_MAX_RECENT; i++)
				AddRecent(m_tOptions.m_saRecentFiles[i], false);

			// Set only after the saved recent entries were added: AddRecent returns early while
			// MenDeactivate is checked, so setting it first would drop the stored list at startup.
			MenDeactivate.Checked = m_tOptions.m_bDeactivateRecent;

			// Set fonts
			if (!m_tOptions.m_bUseBuildInFont)
			{
				// Set form font
				if (m_tOptions.m_bUseFontSettings == false)
					Font = SystemFonts.IconTitleFont;
				else
					Font = m_tOptions.CreateFont(m_tOptions.m_sFontName, m_tOptions.m_fFontSize, SystemFonts.IconTitleFont);
				// Kept in the options so children and dialogs created later use the same font;
				// with the built-in font option the designer font stays and m_tFont is not set
				// here.
				m_tOptions.m_tFont = Font;
			}

			// Set default editor font
			m_tOptions.m_tEditorFont = m_tOptions.CreateFont(m_tOptions.m_sEditorFontName, m_tOptions.m_fEditorFontSize, SystemFonts.IconTitleFont);

			// Set memu fonts
			MenMain.Font			= SystemFonts.MenuFont;
			// Menus and popups always use the system menu font, whatever form font the options
			// choose.
			PopTabfolder.Font		= SystemFonts.MenuFont;
			PopTray.Font			= SystemFonts.MenuFont;
			// Set toolbar settings
			TlbMain.AutoSize = false;
			// AutoSize is off while the DPI-scaled height and image size are set, so the explicit
			// values take effect, and turned back on afterwards.
			TlbMain.Height = m_tOptions.CalcDPIValue(39);
			TlbMain.ImageScalingSize = new Size(m_tOptions.CalcDPIValue(32), m_tOptions.CalcDPIValue(32));
			TlbMain.AutoSize = true;
			// Set default tabfolder size (MONO failure)
            if (m_tOptions.IsNonWindowsSystem())
                TabFolders.Height = m_tOptions.CalcDPIValue(36);
            else
                TabFolders.Height = m_tOptions.CalcDPIValue(30);

			// Set menu settings

			if (m_tOptions.m_bAllowMultipleWindows)
				MenAllowMultiple_Click(null, null);

			// MenOneInstance_Click recreates the mutex, starts TimMutex and writes the ini file,
			// so this call does all of that during startup when the option is on.
			if (m_tOptions.m_bOneInstance)
				MenOneInstance_Click(null, null);

			if (m_tOptions.m_bAlwaysOnTop)
				MenAlwaysOnTop_Click(null, null);

			// Each handler flips its item and writes the option back, so it is called only when
			// the saved value differs from the designer's starting check; the tab folder and
			// button items start checked, hence the negated test.
			if (!m_tOptions.m_bShowTabfolders)
				MenTabfolders_Click(null, null);

			if (!m_tOptions.m_bShowButtons)
				MenShowButtons_Click(null, null);

			// Date and category items start unchecked, so they are toggled when the option is
			// true; their handlers call ApplySettings, which has no children to update yet.
			if (m_tOptions.m_bShowDate)
				MenDate_Click(null, null);

			if (m_tOptions.m_bShowCategory)
				MenCategory_Click(null, null);

			// The clear-after-adding item starts checked in the designer, so the handler runs only
			// when the saved option is false.
			if (!m_tOptions.m_bClearAfterAdding)
				MenEntryClearAfterAdding_Click(null, null);

			// The tray icon is never turned on for non-Windows systems; MenTrayIcon_Click also
			// returns early there.
			if (!m_tOptions.IsNonWindowsSystem() && m_tOptions.m_bShowTrayIcon)
				MenTrayIcon_Click(null, null);

			// Sets TimClipboard.Interval and the colors before the clipboard handlers below can
			// enable the timer.
			ApplySettings();

			// The watch and collect handlers exclude each other: enabling watch writes
			// m_bClipboardCollect = false into the options.
			if (m_tOptions.m_bClipboardWatch)
				MenEntryWatchClipboard_Click(null, null);

			// Runs after the watch handler: if the ini file had both flags true, the watch handler
			// has already cleared m_bClipboardCollect, so this test fails and watching wins.
			if (m_tOptions.m_bClipboardCollect)
				MenEntryCollectFromClipboard_Click(null, null);
		}

		/// <summary>
		/// Apply some option settings to this form and the childs
		/// </summary>
		private void ApplySettings()
		{
			// Every MDI child is cast to FrmChild, so only FrmChild forms may be opened as
			// children; each one reloads its settings from the shared options.
			for (int i=0; i<MdiChildren.Length; i++)
			{
				((FrmChild) MdiChildren[i]).PerformAction(FrmChild.ActionType.UpdateSettings, "", "");
			}

			// Replaces the designer's 50 ms interval with the value from the options.
			TimClipboard.Interval = m_tOptions.m_iClipboardTimerInterval;

			// Change Colors
			m_tOptions.m_tFormColors.AssignColorsToForm(this);
		}

		/// <summary>
		/// Runs once the window is on screen, opens the startup dictionary and the command-line
		/// files, and falls back to one empty dictionary when nothing was opened.
		/// </summary>
		private void FrmDictionary_Shown(System.Object sender, System.EventArgs e)
		{
			List<String> slFileList;
			bool         bHasChild = false;

			// Is the startup dictionary found
			if ((m_tOptions.m_sStartupDictionary != "") && File.Exists(m_tOptions.m_sStartupDictionary))
			{
				// In single-window mode the startup dictionary is skipped when there are
				// command-line files, since each file would reuse the one child; with args of
				// length 2 and multiple windows off, only the command-line file is opened.
				if ((m_tOptions.m_bAllowMultipleWindows) || (m_tOptions.m_saArgs.Length <= 1))
				{
					CreateMDIChild(m_tOptions.m_sStartupDictionary);
					bHasChild = true;
				}
			}
			// Are dictionary files in command line found
			if (m_tOptions.m_saArgs.Length > 1)
			{
				// The first element of the argument array is removed, so only the later ones are
				// treated as files or search terms.
				slFileList = new List<String>(m_tOptions.m_saArgs);
				if (slFileList.Count>1)
				{
					slFileList.RemoveAt(0);
					// LoadDictionaries returns true only when at least one child was created, so
					// search terms alone still lead to the empty dictionary below.
					if (LoadDictionaries(slFileList))
						bHasChild = true;
				}
			}
			// If no files to load from startup information is given create a new window
			if (!bHasChild)
			{
				// CreateMDIChild("") calls NewDictionaryFile; the extra UpdateTitles refreshes the
				// captions of this first window.
				FrmChild tChild = CreateMDIChild("");
				tChild.PerformAction(FrmChild.ActionType.UpdateTitles, "", "");
			}
		}

		/// <summary>
		/// Tracks whether the window was maximized, so FormClosing can store it even when the
		/// window is closed while minimized: maximize sets the flag, minimize leaves it, and a
		/// restore to Normal clears it.
		/// </summary>
		private void FrmDictionary_Resize(object sender, EventArgs e)
		{
			// The _Shown event must be used but "this.WindowState" is then "normal"
			if (this.WindowState == FormWindowState.Maximized)
				m_bWasMaximized = true;
			else if ((this.WindowState != FormWindowState.Minimized) && m_bWasMaximized)
				m_bWasMaximized = false;

			// Minimized is never stored, so restoring from the tray returns to Normal or
			// Maximized.
			if (this.WindowState != FormWindowState.Minimized)
				m_tWindowState = this.WindowState;

			// The null check covers Resize events raised before the constructor assigns
			// m_tOptions, since InitializeComponent runs first.
			if (m_tOptions != null && m_tOptions.m_bShowTrayIcon)
			{
				if (this.WindowState == FormWindowState.Minimized)
				{
					// The active child is saved before hiding, because ActiveMdiChild can be null
					// while the form is hidden and the clipboard timer still needs a target.
					m_tLastActiveChild = (FrmChild) this.ActiveMdiChild;
					this.Hide();
					TryTray.Visible = true;
				}
			}
		}

		private void FrmDictionary_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A cancelled close returns before the options are saved or the mutex is freed, so
			// nothing is written for a close that does not happen.
			if (!m_bTerminateAllowed)
			{
				e.Cancel = true;
				return;
			}

			// With m_bNoIniLanguageName set, the language file path is blanked so the value
			// written by SaveIniFile below is empty.
			if (m_tOptions.m_bNoIniLanguageName == true)
				m_tOptions.m_sLanguageFile = "";

			// Save window position
			m_tOptions.m_tWindowPos.GetFromForm(this, m_bWasMaximized);
			// Save some general options
			m_tOptions.m_bDeactivateRecent = MenDeactivate.Checked;

			// Save recent options
			for (int i=0; i<ClassOptions.DICTIONARY_MAX_RECENT; i++)
				m_tOptions.m_saRecentFiles[i] = "";
			// File items sit above MenRecentLine; the loop stops at that separator, at an item
			// without a Tag, or at the limit. With items [a, b, Line, Clear, Deactivate] it stores
			// a and b, and the slots were blanked first so removed files are not kept.
			for (int i=0; i<MenRecent.DropDownItems.Count; i++)
			{
				if (MenRecent.DropDownItems[i] == MenRecentLine || MenRecent.DropDownItems[i].Tag == null || i>=ClassOptions.DICTIONARY_MAX_RECENT)
					break;
				m_tOptions.m_saRecentFiles[i] = MenRecent.DropDownItems[i].Tag.ToString();
			}

			// Save ini file
			m_tOptions.SaveIniFile(m_tOptions.m_sIniFile);

			// Free mutex
			m_tMutex.FreeMutex();

			// Stops clipboard polling during shutdown, after the settings have already been saved.
			StopClipboardTimer();
		}

		private void FrmDictionary_DragEnter(object sender, DragEventArgs e)
		{
			// Any drag over the form is accepted as a copy; FrmDictionary_DragDrop filters out
			// data that is not a file list.
			e.Effect = DragDropEffects.Copy;
		}

		public void FrmDictionary_DragDrop(object sender, DragEventArgs e)
		{
			String[]	saFiles;

			// Get the array of file names.
			saFiles = (String[]) e.Data.GetData(DataFormats.FileDrop);
			// Drags that carry no file list (for example plain text) give null and are ignored.
			if (saFiles == null)
				return;

			LoadDictionaries(new List<String>(saFiles));
		}

		/// <summary>
		/// Each name is either opened as a dictionary or, when it is not an existing dictionary
		/// file, passed as search text to the active child. For ["a.adc", "house"], a.adc is opened
		/// and becomes active, then "house" is searched in it. Returns true if any child was
		/// created.
		/// </summary>
		private bool LoadDictionaries(List<String> slFileNames)
		{
			FrmChild tChild;
			bool     bRes           = false;
			bool     bFileIsChecked;
			String   sFileName;

			if (slFileNames == null || slFileNames.Count <= 0)
				return false;

			for (int i=0; i<slFileNames.Count; i++)
			{
				bFileIsChecked = true;
				sFileName      = slFileNames[i];
				// A dictionary file whose CreateMDIChild call fails is not searched either,
				// because bFileIsChecked is already false.
				if (File.Exists(sFileName) && m_tOptions.IsDictionaryFile(sFileName))
				{
					bFileIsChecked = false;
					if (CreateMDIChild(sFileName) != null)
						bRes = true;
				}
				// File is hot dictionary then maybe an entry string?
				if (bFileIsChecked)
				{
					// The active child may be one opened by an earlier name in this same list.
					tChild = (FrmChild) this.ActiveMdiChild;
					if (tChild != null)
					{
						tChild.PerformAction(FrmChild.ActionType.SearchEntry, sFileName, "");
					}
				}
			}
			return bRes;
		}


		//==============================================================================
		// Eventhandler File menu
		//==============================================================================

		private void MenNew_Click(object sender, EventArgs e)
		{
			// With multiple windows off and a child open, CreateMDIChild reuses that child after
			// asking it to save its changes.
			CreateMDIChild("");
		}

		private void MenOpen_Click(object sender, EventArgs e)
		{
			// The open dialog is bracketed like every modal action: clipboard polling pauses and
			// TopMost is dropped so the dialog is not covered by the window, then both are
			// restored.
			StopClipboardTimer();

			StopTopMost();
			// OpdFile allows several selections, so every chosen file goes through
			// LoadDictionaries.
			if (OpdFile.ShowDialog() == DialogResult.OK)
			{
				LoadDictionaries(new List<String>(OpdFile.FileNames));
			}
			RestoreTopMost();

			RestartClipboardTimer();
		}

		/// <summary>
		/// Saves the sending dictionary window (a closing child passes itself), else the active
		/// one, to its own file when that file exists, otherwise asks for a name; a new dictionary
		/// with an empty file name therefore always goes through Save As.
		/// </summary>
		public void MenSave_Click(object sender, EventArgs e)
		{
			FrmChild tChild;

			tChild = (sender is FrmChild) ? (FrmChild) sender : (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
			{
				// A successful save also moves the file to the top of the recent list.
				if (File.Exists(tChild.m_sFileName))
				{
   		    		if (tChild.SaveDictionaryFile(tChild.m_sFileName))
						AddRecent(tChild.m_sFileName, true);
				}
				else
				{
      				// The same sender is passed on, so Save As names the same window.
      				MenSaveAs_Click(sender, e);
				}
			}
		}

		public void MenSaveAs_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (sender is FrmChild) ? (FrmChild) sender : (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
			{
				// Same pause/restore bracket as MenOpen_Click around the save dialog.
				StopClipboardTimer();

				StopTopMost();
				// Try to saves target file
				if (SvdFile.ShowDialog() == DialogResult.OK)
				{
					if (tChild.SaveDictionaryFile(SvdFile.FileName))
						AddRecent(SvdFile.FileName, true);
				}
				RestoreTopMost();

				RestartClipboardTimer();
			}
		}

		private void MenCreateBackup_Click(object sender, EventArgs e)
		{
			FrmChild tChild;

			tChild = (FrmChild) this.ActiveMdiChild;
			// Backup runs without the dialog bracket, so the clipboard timer and TopMost stay as
			// they are.
			if (tChild != null)
				tChild.BackupDictionaryFile();
		}

		private void MenPrint_Click(object sender, EventArgs e)
		{
			FrmChild tChild;

			tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
			{
				StopClipboardTimer();

				StopTopMost();
				tChild.PerformAction(FrmChild.ActionType.Print, "", "");
				RestoreTopMost();

				RestartClipboardTimer();
			}
		}

		private void MenClose_Click(object sender, EventArgs e)
		{
			FrmChild tChild;

			tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
			{
				tChild.Close();
			}
		}

		private void MenCloseAll_Click(object sender, EventArgs e)
		{
			// m_bTerminateAllTemp tells each child that the close is part of a batch; it and the
			// other batch flags are cleared after the loop.
			m_bTerminateAllTemp = true;
			for (int i=0; i<MdiChildren.Length; i++)
			{
				((FrmChild) MdiChildren[i]).Close();
				// Each pass closes the child at index 0: after Close removes it from MdiChildren,
				// i-- and the loop's i++ bring i back to 0. The loop ends when no children are
				// left or a child clears m_bTerminateAllowed.
				i--;
				if (!m_bTerminateAllowed)
					break;
			}
			// The flags are reset so a later single close is not treated as part of this batch.
			m_bTerminateAllTemp		= false;
			m_bTerminateAll			= false;
            m_bSaveAll              = false;
		}

		private void MenCloseAllOthers_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			FrmChild tOther;
			m_bTerminateAllTemp = true;
			// With children [A (active), B, C]: i=0 skips A; i=1 closes B and stays at 1, now C;
			// closing C leaves [A] and the loop ends.
			for (int i=0; i<MdiChildren.Length; i++)
			{
				tOther = (FrmChild) MdiChildren[i];
				if (tOther != tChild)
				{
					tOther.Close();
					// Closing shifts the later children down one place, so the index steps back to
					// re-read the same position.
					i--;
					if (!m_bTerminateAllowed)
						break;
				}
			}
			m_bTerminateAllTemp		= false;
			m_bTerminateAll			= false;
            m_bSaveAll              = false;
		}

		private void MenClear_Click(object sender, EventArgs e)
		{
			// The count is taken once as an upper bound; each pass removes the first item until
			// MenRecentLine is at the top, so only file items are removed.
			int iMax = MenRecent.DropDownItems.Count;
			for (int i=0; i<iMax; i++)
			{
				// MenRecentLine marks the end of the file items; the separator, Clear and
				// Deactivate are never removed.
				if (MenRecent.DropDownItems[0] == MenRecentLine)
					break;
				MenRecent.DropDownItems.RemoveAt(0);
			}
		}

		private void MenDeactivate_Click(object sender, EventArgs e)
		{
			MenDeactivate.Checked = !MenDeactivate.Checked;
		}

		/// <summary>
		/// Shared click handler for every recent item created by AddRecent; the item's Tag holds
		/// the full path, and any exception is discarded.
		/// </summary>
		private void MenRecent_Click(object sender, EventArgs e)
		{
			try
			{
				// The text shows only the file name, so the Tag is used to open the file.
				String sText = ((ToolStripMenuItem) sender).Tag.ToString();
				if ((sText != "") && File.Exists(sText))
					CreateMDIChild(sText);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// The Recent drop-down holds file items followed by three fixed items (MenRecentLine,
		/// MenClear, MenDeactivate). A file already listed is removed first, then added at the top
		/// or just above the separator, and the list is trimmed to DICTIONARY_MAX_RECENT files.
		/// </summary>
		private void AddRecent(String sFileName, bool bOnTop)
		{
			// While deactivated, nothing is added; the files already listed stay until Clear is
			// used.
			if (MenDeactivate.Checked)
				return;

			if (sFileName == null || sFileName == "")
				return;

			// Each item shows the file name and keeps the full path in Tag for MenRecent_Click and
			// FormClosing.
			ToolStripMenuItem tMenu = new ToolStripMenuItem();
			tMenu.Text  = Path.GetFileName(sFileName);
			tMenu.Tag   = sFileName;
			tMenu.Click += new System.EventHandler(MenRecent_Click);

			// Paths are compared as exact strings, so the same file written with different case
			// gets a second entry.
			for (int i=0; i<MenRecent.DropDownItems.Count; i++)
			{
				if (MenRecent.DropDownItems[i].Tag != null && MenRecent.DropDownItems[i].Tag.ToString() == sFileName)
				{
					MenRecent.DropDownItems.RemoveAt(i);
					break;
				}
			}

			// Count-3 is the position just above MenRecentLine; bOnTop false appends, which
			// DialogInit uses to keep the saved order.
			if ((bOnTop) || (MenRecent.DropDownItems.Count == 3))
				MenRecent.DropDownItems.Insert(0, tMenu);
			else
				MenRecent.DropDownItems.Insert(MenRecent.DropDownItems.Count-3, tMenu);

			// With the limit N already reached, adding one more makes Count N+4, so the item at
			// Count-4, the last file above the separator, is removed.
			if (MenRecent.DropDownItems.Count > (ClassOptions.DICTIONARY_MAX_RECENT + 3))
			{  // + 3 because of the three conditional lines and the clear menu
               MenRecent.DropDownItems.RemoveAt(MenRecent.DropDownItems.Count-4);
			}
		}

		private void MenProperties_Click(object sender, EventArgs e)
		{
			FrmChild tChild;

			tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
			{
				StopClipboardTimer();

				StopTopMost();
				tChild.PerformAction(FrmChild.ActionType.Properties, "", "");
				RestoreTopMost();

				RestartClipboardTimer();
			}
		}

		/// <summary>
		/// Goes through FrmDictionary_FormClosing, so Quit is subject to the same
		/// m_bTerminateAllowed check and saving.
		/// </summary>
		private void MenQuit_Click(object sender, EventArgs e)
		{
			this.Close();
		}


		//==============================================================================
		// Eventhandler Edit menu
		//==============================================================================

		private void MenSelectAll_Click(object sender, EventArgs e)
		{
			// The Edit and Entry handlers forward one action to the active child with empty
			// arguments; with no child open they do nothing.
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
				tChild.PerformAction(FrmChild.ActionType.SelectAll, "", "");
		}

		private void MenCopy_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
				tChild.PerformAction(FrmChild.ActionType.Copy, "", "");
		}

		private void MenClearExplanation_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
				tChild.PerformAction(FrmChild.ActionType.ClearExplanation, "", "");
		}

		private void MenClearTerm_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
				tChild.PerformAction(FrmChild.ActionType.ClearTerm, "", "");
		}

		private void MenClearAll_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
				tChild.PerformAction(FrmChild.ActionType.ClearAll, "", "");
		}

		private void MenSetPreset_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
				tChild.PerformAction(FrmChild.ActionType.SetPreset, "", "");
		}

		private void MenGetPreset_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
				tChild.PerformAction(FrmChild.ActionType.GetPreset, "", "");
		}

		private void MenUndo_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
				tChild.PerformAction(FrmChild.ActionType.Undo, "", "");
		}

		private void MenFastEditing_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
			{
				// The child toggles its own fast edit mode, and the menu check is then read back
				// from the child, so the menu always shows the child's state.
				tChild.PerformAction(FrmChild.ActionType.FastEditMode, "", "");
				UpdateMDIChildSettings(tChild);
			}
		}

		private void MenEditAllEntries_Click(object sender, EventArgs e)
		{
			FrmChild tChild;

			tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
			{
				StopClipboardTimer();

				StopTopMost();
				tChild.PerformAction(FrmChild.ActionType.EditData, "", "");
				RestoreTopMost();

				RestartClipboardTimer();
			}
		}


		//==============================================================================
		// Eventhandler Entry menu
		//==============================================================================

		private void MenEntryAdd_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
				tChild.PerformAction(FrmChild.ActionType.AddEntry, "", "");
		}

		private void MenEntryModify_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
				tChild.PerformAction(FrmChild.ActionType.ModifyEntry, "", "");
		}

		private void MenEntryDelete_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
				tChild.PerformAction(FrmChild.ActionType.DeleteEntry, "", "");
		}

		private void MenEntryFirst_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
			{
				// Next, Previous, Last and Current items are wired to this same handler in the
				// designer; the sender selects the direction.
				if (sender == MenEntryFirst)
					tChild.PerformEntryNavigation(FrmChild.EntryNavigation.First);
				else if (sender == MenEntryLast)
					tChild.PerformEntryNavigation(FrmChild.EntryNavigation.Last);
				else if (sender == MenEntryCurrent)
					tChild.PerformEntryNavigation(FrmChild.EntryNavigation.Current);
				else if (sender == MenEntryNext)
					tChild.PerformEntryNavigation(FrmChild.EntryNavigation.Next);
				else if (sender == MenEntryPrevious)
					tChild.PerformEntryNavigation(FrmChild.EntryNavigation.Previous);
			}
		}

		private void MenEntryClearAfterAdding_Click(object sender, EventArgs e)
		{
			// Only the option is changed here; the children read m_bClearAfterAdding from the
			// shared options.
			MenEntryClearAfterAdding.Checked = !MenEntryClearAfterAdding.Checked;
			m_tOptions.m_bClearAfterAdding   = MenEntryClearAfterAdding.Checked;
		}

		private void MenEntryCut_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
				tChild.PerformAction(FrmChild.ActionType.CutEntry, "", "");
		}

		private void MenEntryCopy_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
				tChild.PerformAction(FrmChild.ActionType.CopyEntry, "", "");
		}

		private void MenEntryPaste_Click(object sender, EventArgs e)
		{
			FrmChild tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
				tChild.PerformAction(FrmChild.ActionType.PasteEntry, "", "");
		}

		private void MenEntryWatchClipboard_Click(object sender, EventArgs e)
		{
			// The timer is stopped while the two modes change, so no tick runs with half-updated
			// flags.
			TimClipboard.Enabled			= false;
			MenEntryWatchClipboard.Checked	= ! MenEntryWatchClipboard.Checked;
			// Watch and collect exclude each other: with collect on, clicking watch gives watch
			// checked, collect unchecked, the options watch=true and collect=false, and the timer
			// on.
			if (MenEntryCollectFromClipboard.Checked)
				MenEntryCollectFromClipboard.Checked = false;
			m_tOptions.m_bClipboardWatch	= MenEntryWatchClipboard.Checked;
			m_tOptions.m_bClipboardCollect	= false;
			BtnEntryWatchClipboard.Checked	 = MenEntryWatchClipboard.Checked;
			BtnEntryCollectFromClipboard.Checked  = MenEntryCollectFromClipboard.Checked;
			// The timer runs exactly when watch is on; the toolbar buttons above mirror the menu
			// checks.
			TimClipboard.Enabled			= MenEntryWatchClipboard.Checked;
		}

		private void MenEntryCollectFromClipboard_Click(object sender, EventArgs e)
		{
			TimClipboard.Enabled			= false;
			// Mirror image of MenEntryWatchClipboard_Click: turning collect on clears watch in
			// both the menu and the options.
			MenEntryCollectFromClipboard.Checked	= ! MenEntryCollectFromClipboard.Checked;
			if (MenEntryWatchClipboard.Checked)
				MenEntryWatchClipboard.Checked = false;
			m_tOptions.m_bClipboardWatch	= false;
			m_tOptions.m_bClipboardCollect	= MenEntryCollectFromClipboard.Checked;
			BtnEntryWatchClipboard.Checked	 = MenEntryWatchClipboard.Checked;
			BtnEntryCollectFromClipboard.Checked  = MenEntryCollectFromClipboard.Checked;
			TimClipboard.Enabled			= MenEntryCollectFromClipboard.Checked;
		}


		//==============================================================================
		// Eventhandler View
		//==============================================================================

		private void MenTabfolders_Click(object sender, EventArgs e)
		{
			// The menu check, the option and the control visibility are kept equal; DialogInit
			// relies on this by calling the handler.
			MenTabfolders.Checked   = !MenTabfolders.Checked;
			m_tOptions.m_bShowTabfolders = MenTabfolders.Checked;
			TabFolders.Visible		= m_tOptions.m_bShowTabfolders;
		}

		private void MenShowButtons_Click(object sender, EventArgs e)
		{
			MenShowButtons.Checked   = !MenShowButtons.Checked;
			m_tOptions.m_bShowButtons = MenShowButtons.Checked;
			TlbMain.Visible		    = m_tOptions.m_bShowButtons;
		}

		/// <summary>
		/// On non-Windows systems the handler returns before flipping anything, so the item and the
		/// option stay unchanged there.
		/// </summary>
		private void MenTrayIcon_Click(object sender, EventArgs e)
		{
			// Do not show tray icon on mono system
            if (m_tOptions.IsNonWindowsSystem())
                return;

			MenTrayIcon.Checked = !MenTrayIcon.Checked;
			m_tOptions.m_bShowTrayIcon = MenTrayIcon.Checked;
			TryTray.Visible = m_tOptions.m_bShowTrayIcon;
		}

		private void MenDate_Click(object sender, EventArgs e)
		{
			MenDate.Checked   = !MenDate.Checked;
			m_tOptions.m_bShowDate = MenDate.Checked;
			// The date and category options are shown by the children, so ApplySettings pushes the
			// change to every open child.
			ApplySettings();
		}

		private void MenCategory_Click(object sender, EventArgs e)
		{
			MenCategory.Checked   = !MenCategory.Checked;
			m_tOptions.m_bShowCategory = MenCategory.Checked;
			ApplySettings();
		}

		private void MenAllEntries_Click(object sender, EventArgs e)
		{
			FrmChild tChild;

			tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
			{
				StopClipboardTimer();

				StopTopMost();
				tChild.PerformAction(FrmChild.ActionType.OverviewData, "", "");
				RestoreTopMost();

				RestartClipboardTimer();
			}
		}

		/// <summary>
		/// Training runs with the main window hidden; if the tray icon was on, it is switched off
		/// for the time of the dialog and switched back on afterwards, both through
		/// MenTrayIcon_Click, so the option also changes and then returns to true.
		/// </summary>
		private void MenTraining_Click(object sender, EventArgs e)
		{
			FrmTrainingOptions	tTrainingOptions;
			FrmChild			tChild;
			bool				bTrayWasVisible;

			tChild              = (FrmChild) this.ActiveMdiChild;
			// Read from the menu check before anything changes, because the first
			// MenTrayIcon_Click call flips it.
			bTrayWasVisible     = MenTrayIcon.Checked;

			if (tChild != null)
			{
				StopClipboardTimer();


				tTrainingOptions = new FrmTrainingOptions(this.Font, m_tLanguage, ref m_tOptions, ref tChild);
				m_tOptions.m_tTrainingOptionsPos.SetToForm(tTrainingOptions);

				// The form is hidden instead of using the TopMost bracket, so no StopTopMost call
				// is needed here.
				this.Hide();
				if (bTrayWasVisible)
					MenTrayIcon_Click(sender, e);
				// Blocks until training ends; Show then brings the main window back.
				tTrainingOptions.ShowDialog();
				Show();
				if (bTrayWasVisible)
					MenTrayIcon_Click(sender, e);

				RestartClipboardTimer();
			}
		}

		private void MenTranslator_Click(object sender, EventArgs e)
		{
			FrmChild tChild;

			tChild = (FrmChild) this.ActiveMdiChild;
			if (tChild != null)
			{
				StopClipboardTimer();

				StopTopMost();
				tChild.PerformAction(FrmChild.ActionType.Translator, "", "");
				RestoreTopMost();

				RestartClipboardTimer();
			}
		}

		private void MenOptions_Click(object sender, EventArgs e)
		{
			// The message box is created before the dialog, and the old startup dictionary is kept
			// so a change made in the dialog can be detected afterwards.
			FrmOptions	tOptionsForm = new FrmOptions(this.Font, m_tLanguage, ref m_tOptions);
			FrmMessageBox	tMessageBox = new FrmMessageBox(this.Font, m_tLanguage, m_tOptions, this);
			String sLastStartupDictionary = m_tOptions.m_sStartupDictionary;

			StopClipboardTimer();

			StopTopMost();

			// Show options form
			if (tOptionsForm.ShowDialog() == DialogResult.OK)
			{
				// Save changed entries
				tOptionsForm.StoreOptions();

				// Apply changes
				Font = tOptionsForm.Font;

				// Pushes the stored options to every child and reapplies the colors and the timer
				// interval after StoreOptions has written the dialog values.
				ApplySettings();

				// The user is asked only when the startup dictionary changed and the new file
				// exists; a yes answer opens it through CreateMDIChild, which shows an existing
				// window instead if it is already open.
				if ((sLastStartupDictionary != m_tOptions.m_sStartupDictionary) &&
                    File.Exists(m_tOptions.m_sStartupDictionary)            &&
                    tMessageBox.DoMessageBox(m_sMStartupDictionaryChanged, FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_NO) == FrmMessageBox.MessageBoxResult.MBR_YES)
				{
					CreateMDIChild(m_tOptions.m_sStartupDictionary);
				}
			}
			RestoreTopMost();

			RestartClipboardTimer();
		}

		private void MenLanguage_Click(object sender, EventArgs e)
		{
			// The language dialog receives the options by ref and reports the chosen file through
			// m_sCurrentLanguageFile.
			FrmLanguage	tLanguageForm = new FrmLanguage(this.Font, ref m_tOptions);

			StopClipboardTimer();

			StopTopMost();
			TopMost = false;

			if (tLanguageForm.ShowDialog() == DialogResult.OK)
			{
				// The chosen file is stored in the options before SetLanguage, so FormClosing
				// saves the new language.
				m_tOptions.m_sLanguageFile = tLanguageForm.m_sCurrentLanguageFile;
				SetLanguage(m_tOptions.m_sLanguageFile);
				// Children refresh their own texts and settings after the main captions have
				// changed.
				for (int i=0; i<MdiChildren.Length; i++)
					((FrmChild) MdiChildren[i]).PerformAction(FrmChild.ActionType.UpdateSettings, "", "");
			}

			RestoreTopMost();

		    RestartClipboardTimer();
		}

		private void MenTile_Click(object sender, EventArgs e)
		{
			// The four layout handlers pass the matching MdiLayout value to LayoutMdi.
			this.LayoutMdi(MdiLayout.TileHorizontal);
		}

		private void MenTileVertical_Click(object sender, EventArgs e)
		{
			this.LayoutMdi(MdiLayout.TileVertical);
		}

		private void MenCascade_Click(object sender, EventArgs e)
		{
			this.LayoutMdi(MdiLayout.Cascade);
		}

		private void MenArrangeIcons_Click(object sender, EventArgs e)
		{
			this.LayoutMdi(MdiLayout.ArrangeIcons);
		}

		private void MenNext_Click(object sender, EventArgs e)
		{
			// Cycles through the MdiChildren array, not through the tab order, which a tab drag
			// can change.
			int iIndex = -1;
			FrmChild tActive = (FrmChild) ActiveMdiChild;

			if (tActive == null)
				return;

			if (MdiChildren.Length <= 1)
				return;

			for(int i = 0; i < MdiChildren.Length; i++)
			{
				FrmChild tChild = (FrmChild) MdiChildren[i];
				if (tChild == tActive)
				{
					iIndex = i;
					break;
				}
			}
			if (iIndex >= 0)
			{
				// Wraps around: with three children and the active one at index 2, the next index
				// is 0.
				if (iIndex+1 >= MdiChildren.Length)
					iIndex = 0;
				else
					iIndex++;
				// ShowMDIChild selects the matching tab and activates the child.
				tActive = (FrmChild) MdiChildren[iIndex];
				this.ShowMDIChild(tActive);
			}
		}

		private void MenPrevious_Click(object sender, EventArgs e)
		{
			int iIndex = -1;
			FrmChild tActive = (FrmChild) ActiveMdiChild;

			if (tActive == null)
				return;

			if (MdiChildren.Length <= 1)
				return;

			for(int i = 0; i < MdiChildren.Length; i++)
			{
				FrmChild tChild = (FrmChild) MdiChildren[i];
				if (tChild == tActive)
				{
					iIndex = i;
					break;
				}
			}
			if (iIndex >= 0)
			{
				// Wraps backwards: from index 0 the previous index is Length-1.
				if (iIndex-1 < 0)
					iIndex = MdiChildren.Length-1;
				else
					iIndex--;
				tActive = (FrmChild) MdiChildren[iIndex];
				this.ShowMDIChild(tActive);
			}
		}

		private void MenAllowMultiple_Click(object sender, EventArgs e)
		{
			// Read by CreateMDIChild and FrmDictionary_Shown to decide between a new child and
			// reusing the active one.
			MenAllowMultiple.Checked = !MenAllowMultiple.Checked;
			m_tOptions.m_bAllowMultipleWindows = MenAllowMultiple.Checked;
		}

		private void MenOneInstance_Click(object sender, EventArgs e)
		{
			// The mutex is always freed first and recreated only when the option is now on;
			// TimMutex polls it once a second, and the ini file is written at once rather than
			// only at close.
			m_tMutex.FreeMutex();

			MenOneInstance.Checked = !MenOneInstance.Checked;
			m_tOptions.m_bOneInstance = MenOneInstance.Checked;
			TimMutex.Enabled = m_tOptions.m_bOneInstance;

			if (m_tOptions.m_bOneInstance)
			{

				m_tMutex.CreateMutex(Application.ExecutablePath, m_tOptions.m_sAppDir);
				m_tMutex.EnableMutex(true);
			}
			// Save ini file
			m_tOptions.SaveIniFile(m_tOptions.m_sIniFile);
		}

		private void MenAlwaysOnTop_Click(object sender, EventArgs e)
		{
			// The menu check, the option and the form's TopMost are kept in step; RestoreTopMost
			// returns to whatever TopMost held before a dialog.
			MenAlwaysOnTop.Checked = !MenAlwaysOnTop.Checked;
			m_tOptions.m_bAlwaysOnTop = MenAlwaysOnTop.Checked;
			if (MenAlwaysOnTop.Checked)
				this.TopMost = true;
			else
				this.TopMost = false;
		}

		private void MenUsage_Click(object sender, EventArgs e)
		{
			FrmHelp	tHelp = new FrmHelp(this.Font, m_tLanguage, m_tOptions);

			StopClipboardTimer();

			StopTopMost();
			tHelp.ShowDialog();
			RestoreTopMost();

			RestartClipboardTimer();
		}

		private void MenLicense_Click(object sender, EventArgs e)
		{
			// The license and readme paths were fixed in DialogInit and their menu items hidden
			// when the files were missing.
			m_tOptions.StartProcess(m_tOptions.m_sLicenseFile);
		}

		private void MenReadMe_Click(object sender, EventArgs e)
		{
			m_tOptions.StartProcess(m_tOptions.m_sReadMeFile);
		}

		private void MenCheckUpdate_Click(object sender, EventArgs e)
		{
			// The target is built from two ClassOptions constants and handed to StartProcess.
			m_tOptions.StartProcess(ClassOptions.DICTIONARY_VERSION_CHECK_WEBLINK + ClassOptions.DICTIONARY_VERSION_CHECK);
		}

		private void MenInfo_Click(object sender, EventArgs e)
		{
			FrmInfo tInfo = new FrmInfo(this.Font, m_tLanguage, m_tOptions);

			StopClipboardTimer();

			StopTopMost();
			tInfo.ShowDialog();

			RestoreTopMost();

			RestartClipboardTimer();
		}


		//==============================================================================
		// Eventhandler context menu
		//==============================================================================

		private void PopCopyName_Click(object sender, EventArgs e)
		{
			FrmChild tChild;

			tChild = (FrmChild) this.ActiveMdiChild;
			// Acts on the active child; a dictionary that was never saved has an empty file name
			// and nothing is copied.
			if (tChild != null && tChild.m_sFileName != "")
				Clipboard.SetText(tChild.m_sFileName);
		}


		//==============================================================================
		// Eventhandler for the timers
		//==============================================================================

		private void TimClipboard_Tick(object sender, EventArgs e)
		{
			FrmChild tChild;

			// Polled at the interval from the options while watch or collect is on, and it keeps
			// running while the window is in the tray.
			tChild = (FrmChild) this.ActiveMdiChild;
			// Check is active form is null (this can happen)
			if (tChild == null)
			{
				// When hidden, ActiveMdiChild can be null; the child saved when minimizing is
				// used, and a closed one is skipped.
				tChild = m_tLastActiveChild;
				if ((tChild == null) || tChild.IsDisposed)
					return;
			}

			// Checks clipboard
			if (Clipboard.ContainsText())
				if (Clipboard.GetText() != m_sLastClipboardText)
				{
					// Stored before acting, so the same text is handled once even when the search
					// finds nothing.
					m_sLastClipboardText = Clipboard.GetText();
					if (m_tOptions.m_bClipboardWatch)
					{
						// In watch mode the window is brought up only when the child reports a
						// match and the option to show on watch is on.
						if (tChild.SearchClipboardText(m_sLastClipboardText) && m_tOptions.m_bClipboardShowWindowOnWatch)
							ShowProgramWindow(true);
					}
					// Collect mode hands every new clipboard text to the child.
					if (m_tOptions.m_bClipboardCollect)
						tChild.CollectClipboardText(m_sLastClipboardText);
				}
		}

		private void TimMutex_Tick(object sender, EventArgs e)
		{
			String sFile;

			// The mutex work is done only while it is enabled, which MenOneInstance_Click
			// controls.
			if (m_tMutex.IsMutexEnabled())
			{
				m_tMutex.RefreshMutex(false);
				// When the mutex reports that the window must be shown, the window is raised and
				// every listed file that exists gets opened; missing files are skipped.
				if (m_tMutex.GetWindowMustBeShown(true))
				{
					ShowProgramWindow(true);

					List<String> sl = m_tMutex.GetFilesToLoad(true);
					for (int i=0; i<sl.Count; i++)
					{
						sFile = sl[i];
						if (File.Exists(sFile))
							CreateMDIChild(sFile);
					}
				}
			}
		}

		private void TabFolders_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skipped while TabFolders_DragDrop moves tabs, and when no tab is selected.
			if (m_bNoTabIndexUpdate)
				return;
			if (TabFolders.SelectedIndex < 0 || TabFolders.TabPages.Count <= 0)
				return;

            try
            {
				// The tab's Tag links to its child; activation, bring-to-front and the fast-edit
				// menu sync all use it, and any exception is discarded.
				FrmChild tChild   = (FrmChild) TabFolders.TabPages[TabFolders.SelectedIndex].Tag;
				ActivateMdiChild(tChild);
				tChild.BringToFront();
				UpdateMDIChildSettings(tChild);
            }
            catch (Exception) { }
		}

		private void TryTray_DoubleClick(object sender, EventArgs e)
		{
			// Also wired to PopShowDictionary; the window is shown without the TopMost flash, and
			// the tray icon hides until the next minimize.
			ShowProgramWindow(false);
			TryTray.Visible = false;
		}

		/// <summary>
		/// Check if we are able to start drag our tabpage
		/// </summary>
		private void TabFolders_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The selected tab at mouse-down becomes the drag source, whichever tab is later
			// dragged.
			m_tTabDragStartPosition = new Point(e.X, e.Y);
			m_tTabDragSource        = TabFolders.SelectedTab;
		}

		private void TabFolders_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a left-button move can start a tab drag.
			if (e.Button != MouseButtons.Left)
				return;

			// A box of SystemInformation.DragSize on each side of the start point: from (100,10)
			// with size 4×4 it covers x 96–103, so moving to x=104 starts the drag.
			Rectangle dragRect = new Rectangle(m_tTabDragStartPosition, Size.Empty);
			dragRect.Inflate(SystemInformation.DragSize);

			TabPage hoverTab = HoverTab();

			// A drag starts only while the pointer is over a tab and outside the box; the hovered
			// tab is the drag data.
			if (hoverTab != null && !dragRect.Contains(e.X, e.Y))
			{
				// If the mouse moves outside the rectangle, start the drag
				TabFolders.DoDragDrop(hoverTab, DragDropEffects.All);
			}
			m_tTabDragStartPosition  = Point.Empty;
		}

		private void TabFolders_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// The drop is allowed only over a tab and only for TabPage data; other data over a tab
			// is left at the default effect.
			TabPage hoverTab = HoverTab();

			if (hoverTab == null)
				e.Effect = DragDropEffects.None;
			else if (e.Data.GetDataPresent(typeof(TabPage)))
			{
				// Hovering over the dragged tab itself returns without changing the destination.
				e.Effect  = DragDropEffects.Move;
				TabPage d = (TabPage) e.Data.GetData(typeof(TabPage));

				if (hoverTab == d)
					return;

				Rectangle r = TabFolders.GetTabRect(TabFolders.TabPages.IndexOf(hoverTab));
				r.Inflate(-3,-3);        // less drag layout jitter
			}
			// The last tab hovered becomes the drop destination used by TabFolders_DragDrop.
			m_tTabDragDest = hoverTab;
		}

		private void TabFolders_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Nothing changes when the source or the destination is missing, or when they are the
			// same tab.
			if (m_tTabDragDest != null && m_tTabDragSource != null)
				if (m_tTabDragDest != m_tTabDragSource)
				{
					// m_bNoTabIndexUpdate stays set while the tabs are rearranged and the
					// destination selected, so SelectedIndexChanged does not react to the
					// intermediate states.
					m_bNoTabIndexUpdate = true;
					SwapTabPages(m_tTabDragSource, m_tTabDragDest);
					TabFolders.SelectedTab = m_tTabDragDest;
					m_bNoTabIndexUpdate = false;

					m_tTabDragSource    = null;
					m_tTabDragDest      = null;
				}
		}

		/// <summary>
		/// Converts the screen cursor position to tab control coordinates and returns the tab whose
		/// header contains it, or null.
		/// </summary>
		private TabPage HoverTab()
		{
			// Return the tab the mouse cursor is over
			for (int i = 0; i <= TabFolders.TabCount -1; i++)
		    {
				if (TabFolders.GetTabRect(i).Contains(TabFolders.PointToClient(Cursor.Position)))
					return TabFolders.TabPages[i];
			}
			return null;
		}

		private void SwapTabPages(TabPage tPage1, TabPage tPage2)
		{
			String sText;
			Object tCurTag;
			// The TabPage objects stay in place; only their Text and Tag move, so the child lookup
			// by Tag follows the new order.
			int    iIndex1  = TabFolders.TabPages.IndexOf(tPage1);
			int    iIndex2  = TabFolders.TabPages.IndexOf(tPage2);

			// Moves the source's text and tag to the destination and shifts the pages between them
			// by one. Tags A,B,C,D moving 0→2 give B,C,A,D; moving 3→1 gives A,D,B,C.
			if (iIndex1 < iIndex2)
			{
				sText  = tPage1.Text;
				tCurTag= tPage1.Tag;
				for (int i=iIndex1; i<iIndex2; i++)
				{
					TabFolders.TabPages[i].Text = TabFolders.TabPages[i+1].Text;
					TabFolders.TabPages[i].Tag  = TabFolders.TabPages[i+1].Tag;
				}
				tPage2.Text = sText;
				tPage2.Tag  = tCurTag;
			}
			else
			{
				sText  = tPage1.Text;
				tCurTag= tPage1.Tag;
				// Backward case: each page takes its left neighbour's values, then the destination
				// receives the source's saved values.
				for (int i=iIndex1; i>iIndex2; i--)
				{
					TabFolders.TabPages[i].Text = TabFolders.TabPages[i-1].Text;
					TabFolders.TabPages[i].Tag  = TabFolders.TabPages[i-1].Tag;
				}
				tPage2.Text = sText;
				tPage2.Tag  = tCurTag;
			}
		}


		//==============================================================================
		// MDI-Child-Functions
		//==============================================================================

		private FrmChild CreateMDIChild(String sFileName)
		{
			// Returns the child that now shows the file, or null when nothing was opened: the user
			// cancelled saving, the file is already open, loading left an empty dictionary, or an
			// exception occurred.
			FrmChild tChild = null;
			FrmChild tActiveChild;
			bool     bCreateTabpage = false;

			try
			{
				tActiveChild = (FrmChild) this.ActiveMdiChild;
				// A new child is made when multiple windows are allowed or none exists; otherwise
				// the active child is reused and no new tab is created.
				if (m_tOptions.m_bAllowMultipleWindows || tActiveChild == null)
				{
					tChild = new FrmChild(this.Font, m_tLanguage, ref m_tOptions, this);
					tChild.MdiParent	= this;
					bCreateTabpage      = true;
				}
				else
				{
					// If the new window is the only open window
                    // it is then overwritten by the new dictionary
					tChild = (FrmChild) this.ActiveMdiChild;
					// The reused child first asks to save its changes; a false result aborts,
					// leaving the old dictionary untouched.
					if (!tChild.PerformAction(FrmChild.ActionType.SaveChanges, "", ""))
						return null;
				}

				// Load dictionary if file is given. Otherwise load an empty dictionary.
				if (sFileName != "" && File.Exists(sFileName))
				{
					// FindMDIChild with true already shows an existing window for this path.
					tActiveChild = FindMDIChild(sFileName, true);
					if (tActiveChild == null)
					{
						tChild.WindowState = FormWindowState.Maximized;
						if (!LoadMDIChild(sFileName, tChild))
						{
							// After a failed load, the child is closed only when its dictionary
							// has no rows; with rows it stays open with that content.
							if (tChild.m_tDictionary.GetRows() == 0)
							{
								// Set unmodified to prevent msgbox for saving, then close
								tChild.m_tDictionary.UnsetModified();
								tChild.Close();
								return null;
							}
						}
					}
					else
					{
						// A newly prepared child is marked unmodified so closing it brings no save
						// prompt; a reused child stays open. Then the existing window is shown.
						if (bCreateTabpage)
						{
							tChild.m_tDictionary.UnsetModified();
							tChild.Close();
						}
						ShowMDIChild(tActiveChild);
						return null;
					}
				}
				else
				{
					// No file or a missing file gives an empty dictionary.
					tChild.NewDictionaryFile();
				}


				// The tab and the child link both ways: the tab's Tag points to the child, and the
				// child keeps its tab in m_tTabPage; selecting the new last tab makes it current.
				if (bCreateTabpage)
				{
					TabPage tNewTab    = new TabPage();
					tNewTab.Tag        = tChild;
					tChild.m_tTabPage  = tNewTab;

					TabFolders.TabPages.Add(tNewTab);
					TabFolders.SelectedIndex = TabFolders.TabPages.Count-1;

					tChild.WindowState = FormWindowState.Maximized;
				}
				tChild.PerformAction(FrmChild.ActionType.UpdateTitles, "", "");

				tChild.Show();
				MenMain.Refresh();

				// Update childs settings in for fast editing mode, control key... etc.
				UpdateMDIChildSettings(tChild);
			}
			catch (Exception)
			{
				return null;
			}
			return tChild;
		}

		/// <summary>
		/// Removes a tab from this window. The form is NOT closed, only the tab is removed
		/// </summary>
		public void RemoveMDIChildTab(FrmChild tChild)
		{
			// The tab is found through its Tag; a child without a tab gives -1 and nothing is
			// removed.
			int iIndex = GetMDIChildTabIndex(tChild);

			if (iIndex >=0 && iIndex < TabFolders.TabPages.Count)
			{
				TabFolders.TabPages.RemoveAt(iIndex);
				// The child of the tab selected now is shown, so tab and dictionary stay in step.
				if (TabFolders.SelectedTab != null)
					ShowMDIChild((FrmChild) TabFolders.SelectedTab.Tag);
			}
		}

		private void ShowMDIChild(FrmChild tChild)
		{
			// Only children that have a tab are shown; otherwise nothing happens.
			int iIndex = GetMDIChildTabIndex(tChild);

			if (iIndex >=0 && iIndex < TabFolders.TabPages.Count)
			{
				// Selecting a tab raises SelectedIndexChanged only while the tab strip is shown and
				// the tab was not selected yet, so the child is activated and the menu synced here
				// as well.
				TabFolders.SelectedIndex = iIndex;
				ActivateMdiChild(tChild);
				tChild.BringToFront();
				// Update childs settings in for fast editing mode, control key... etc.
				UpdateMDIChildSettings(tChild);
			}
		}

		private FrmChild FindMDIChild(String sFileName, bool bShowChild)
		{
			FrmChild tChild = null;

			for (int i=0; i<MdiChildren.Length; i++)
			{
				tChild = (FrmChild) MdiChildren[i];
				// Exact, case-sensitive path match; empty names never match, so unsaved
				// dictionaries are never found.
				if (tChild.m_sFileName == sFileName && sFileName != "")
				{
					if (bShowChild)
						ShowMDIChild(tChild);
					return tChild;
				}
			}
			return null;
		}

		private bool LoadMDIChild(String sFileName, FrmChild tChild)
		{
			// On success the file moves to the top of the recent list and the titles are
			// refreshed; on failure neither happens.
			if (tChild.LoadDictionaryFile(sFileName))
			{
				AddRecent(sFileName, true);
				tChild.PerformAction(FrmChild.ActionType.UpdateTitles, "", "");

				return true;
			}
			return false;
		}

		// Searches for the tabpage belonging to the child form
		private int GetMDIChildTabIndex(FrmChild tChild)
		{
			// Returns the tab index whose Tag is this child, or -1 for null, no match or an
			// exception.
			try
			{
				if (tChild != null)
				{
					for (int i=0; i<TabFolders.TabPages.Count; i++)
						if (TabFolders.TabPages[i].Tag == tChild)
							return i;
				}
			}
			catch (Exception) { return -1; }
			return -1;
		}

		/// <summary>
		/// Update all settings for this child
		/// </summary>
		public void UpdateMDIChildSettings(FrmChild tChild)
		{
			// Check fast edit option
			MenFastEditing.Checked = tChild.GetFastEditMode();
		}


		//==============================================================================
		// Other functions
		//==============================================================================

		/// <summary>
		/// Stops the timer that controles the clipboard data
		/// </summary>
		private void StopClipboardTimer()
		{
			// Records whether the timer was running before stopping it, so RestartClipboardTimer
			// only restarts polling that was on.
			m_bWasTimerEnabledBefore = TimClipboard.Enabled;
			TimClipboard.Enabled     = false;
		}

		/// <summary>
		/// Restarts the timer that controles the clipboard data
		/// </summary>
		private void RestartClipboardTimer()
		{
			// Restores the value saved by the last StopClipboardTimer call.
			TimClipboard.Enabled = m_bWasTimerEnabledBefore;
		}

		/// <summary>
		/// Saves topmost state and set TopMost to false
		/// </summary>
		private void StopTopMost()
		{
			// Records TopMost before clearing it, so modal dialogs are not hidden behind an
			// always-on-top window.
			m_bWasTopMostBefore = TopMost;
			TopMost = false;
		}

		/// <summary>
		/// Restores topmost state
		/// </summary>
		private void RestoreTopMost()
		{
			// Restores the value saved by the last StopTopMost call.
			TopMost = m_bWasTopMostBefore;
		}

		/// <summary>
		/// Shows the program window if hidden or moved outside the visible screen area.
		/// </summary>
		public void ShowProgramWindow(bool bForce)
		{
			// Show the window if it is hidden
			Show();

			// Returns to the last non-minimized state recorded by the Resize handler, Normal or
			// Maximized.
			if (m_tWindowState != FormWindowState.Minimized)
				WindowState = m_tWindowState;
			else
				WindowState = FormWindowState.Normal;

			// With bForce the window is made TopMost for a moment to bring it in front of other
			// windows.
			if (bForce)
			{
				// Workaround which forces the mono window to the foreground.
				TopMost = true;
				// Blocks the UI thread for 50 ms while the window is on top.
				System.Threading.Thread.Sleep(50);
				TopMost = false;
			}
		}

		private void SetLanguageMenu(String sDefLanguage)
		{
			// sLanguageName is the wanted language name: the parameter when given, else the default entry
			// of the language list.
			String sName = "";
			String sFile = "";
			String sLanguageName = "";
			ClassInit	tInit = new ClassInit(false, m_tOptions.m_sCharsetInternal);

			tInit.SetCharset(m_tOptions.m_sCharset);

			// The list of available languages is read from the home folder, next to the language
			// files it names.
			m_tOptions.m_sLanguagesFile = m_tOptions.m_sHomeBase + ClassOptions.LANGUAGE_FILE;

			// First try set language from parameter
			if (sDefLanguage != "")
				sLanguageName = sDefLanguage;

			// SetLanguage with an empty path loads no file, so every caption first gets its
			// built-in English text even if the list cannot be read.
			m_tOptions.m_sLanguageFile  = "";
			SetLanguage("");
			if (tInit.LoadFromFile(m_tOptions.m_sLanguagesFile, true))
			{
				// An empty parameter falls back to the list's default entry.
				if (sLanguageName == "")
					sLanguageName = tInit.EntryGetString(ClassOptions.LANGUAGE_DEFAULT, "");

				// If this failed try to load language from file
				if (m_tOptions.m_sLanguageFile == "")
				{
					sName = tInit.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
					sFile = tInit.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");
					// Walks the name and file entries in step until either runs out. With pairs
					// (A, a.lng) and (B, b.lng) and sLanguageName B, the second pair matches and the file
					// becomes m_sHomeBase + b.lng.
					while (sName != "" && sFile != "")
					{
						if (sName == sLanguageName)
						{
							// The matched name is also stored, so FormClosing saves the language
							// chosen here.
							m_tOptions.m_sLanguageFile   = m_tOptions.m_sHomeBase + sFile;
							m_tOptions.m_sLanguageName = sLanguageName;
							break;
						}
						sName = tInit.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
						sFile = tInit.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
					}
				}
				// And finaly set language
				SetLanguage(m_tOptions.m_sLanguageFile);
			}
		}

		/// <summary>
		/// Load language from file and set text of the form elements
		/// </summary>
		private void SetLanguage(String sLanguageFile)
		{
			// A missing file leaves the table as it is; each caption below then takes the English
			// text passed with its key when the table has no entry.
			if (File.Exists(sLanguageFile))
				m_tLanguage.LoadFromFile(sLanguageFile, true);

			MenFile.Text							= m_tLanguage.EntryGetString("FrmMain.MenFile",							"File");
			MenNew.Text								= m_tLanguage.EntryGetString("FrmMain.MenNew",							"New dictionary");
			MenOpen.Text							= m_tLanguage.EntryGetString("FrmMain.MenOpen",							"Open dictionary");
			MenSave.Text							= m_tLanguage.EntryGetString("FrmMain.MenSave",							"Save dictionary");
			MenSaveAs.Text							= m_tLanguage.EntryGetString("FrmMain.MenSaveAs",						"Save dictionary as ...");
			MenCreateBackup.Text					= m_tLanguage.EntryGetString("FrmMain.MenCreateBackup",					"Create backup");
			MenPrint.Text							= m_tLanguage.EntryGetString("FrmMain.MenPrint",						"Print");
			MenClose.Text							= m_tLanguage.EntryGetString("FrmMain.MenClose",						"Close");
			MenCloseAll.Text						= m_tLanguage.EntryGetString("FrmMain.MenCloseAll",						"Close all");
			MenCloseAllOthers.Text					= m_tLanguage.EntryGetString("FrmMain.MenCloseAllOthers",				"Close all but this");
			MenRecent.Text							= m_tLanguage.EntryGetString("FrmMain.MenRecent",						"Recent");
			MenClear.Text							= m_tLanguage.EntryGetString("FrmMain.MenClear",						"Clear");
			MenDeactivate.Text						= m_tLanguage.EntryGetString("FrmMain.MenDeactivate",					"Deactivate");
			MenProperties.Text						= m_tLanguage.EntryGetString("FrmMain.MenProperties",					"Properties");
			MenQuit.Text							= m_tLanguage.EntryGetString("FrmMain.MenQuit",							"Quit");

			MenEdit.Text							= m_tLanguage.EntryGetString("FrmMain.MenEdit",							"Edit");
			MenSelectAll.Text						= m_tLanguage.EntryGetString("FrmMain.MenSelectAll",					"Select all");
			MenCopy.Text							= m_tLanguage.EntryGetString("FrmMain.MenCopy",							"Copy");
			MenClearExplanation.Text				= m_tLanguage.EntryGetString("FrmMain.MenClearExplanation",				"Clear explanation");
			MenClearTerm.Text						= m_tLanguage.EntryGetString("FrmMain.MenClearTerm",					"Clear term");
			MenClearAll.Text						= m_tLanguage.EntryGetString("FrmMain.MenClearAll",						"Clear all");
			MenSetPreset.Text						= m_tLanguage.EntryGetString("FrmMain.MenSetPreset",					"Save as preset");
			MenGetPreset.Text						= m_tLanguage.EntryGetString("FrmMain.MenGetPreset",					"Insert preset");
			MenUndo.Text							= m_tLanguage.EntryGetString("FrmMain.MenUndo",							"Undo");
			MenFastEditing.Text						= m_tLanguage.EntryGetString("FrmMain.MenFastEditing",					"Fast editing mode");
			MenEditAllEntries.Text					= m_tLanguage.EntryGetString("FrmMain.MenEditAllEntries",				"Edit all entries");

			MenEntry.Text							= m_tLanguage.EntryGetString("FrmMain.MenEntry",						"Entry");
			MenEntryAdd.Text   						= m_tLanguage.EntryGetString("FrmMain.MenEntryAdd",						"Add entry");
			MenEntryModify.Text						= m_tLanguage.EntryGetString("FrmMain.MenEntryModify",					"Modify entry");
			MenEntryDelete.Text						= m_tLanguage.EntryGetString("FrmMain.MenEntryDelete",					"Delete entry");
			MenEntryFirst.Text						= m_tLanguage.EntryGetString("FrmMain.MenEntryFirst",					"First entry");
			MenEntryNext.Text						= m_tLanguage.EntryGetString("FrmMain.MenEntryNext",					"Next entry");
			MenEntryPrevious.Text					= m_tLanguage.EntryGetString("FrmMain.MenEntryPrevious",				"Previous entry");
			MenEntryLast.Text						= m_tLanguage.EntryGetString("FrmMain.MenEntryLast",					"Last entry");
			MenEntryCurrent.Text					= m_tLanguage.EntryGetString("FrmMain.MenEntryCurrent",					"Current entry");
			MenEntryClearAfterAdding.Text			= m_tLanguage.EntryGetString("FrmMain.MenEntryClearAfterAdding",		"Clear fields after adding");
			MenEntryCut.Text  						= m_tLanguage.EntryGetString("FrmMain.MenEntryCut",						"Cut entry");
			MenEntryCopy.Text						= m_tLanguage.EntryGetString("FrmMain.MenEntryCopy",					"Copy entry");
			MenEntryPaste.Text						= m_tLanguage.EntryGetString("FrmMain.MenEntryPaste",					"Paste entry");
			MenEntryWatchClipboard.Text				= m_tLanguage.EntryGetString("FrmMain.MenEntryWatchClipboard",			"Watch clipboard");
			MenEntryCollectFromClipboard.Text		= m_tLanguage.EntryGetString("FrmMain.MenEntryCollectFromClipboard",	"Collect from clipboard");

			MenView.Text							= m_tLanguage.EntryGetString("FrmMain.MenView",							"View");
			MenTabfolders.Text						= m_tLanguage.EntryGetString("FrmMain.MenTabfolders",					"Tabfolders");
			MenShowButtons.Text						= m_tLanguage.EntryGetString("FrmMain.MenShowButtons",					"Show buttons");
			MenTrayIcon.Text						= m_tLanguage.EntryGetString("FrmMain.MenTrayIcon",						"Tray icon");
			MenDate.Text							= m_tLanguage.EntryGetString("FrmMain.MenDate",							"Date");
			MenCategory.Text						= m_tLanguage.EntryGetString("FrmMain.MenCategory",						"Category");
			MenAllEntries.Text						= m_tLanguage.EntryGetString("FrmMain.MenAllEntries",					"All entries");
			MenTraining.Text						= m_tLanguage.EntryGetString("FrmMain.MenTraining",						"Training");
			MenTranslator.Text						= m_tLanguage.EntryGetString("FrmMain.MenTranslator",					"Translator");
			MenOptions.Text							= m_tLanguage.EntryGetString("FrmMain.MenOptions",						"Options");
			MenLanguage.Text						= m_tLanguage.EntryGetString("FrmMain.MenLanguage",						"Language");

			MenWindow.Text							= m_tLanguage.EntryGetString("FrmMain.MenWindow",						"Window");
			MenTile.Text							= m_tLanguage.EntryGetString("FrmMain.MenTile",							"Tile horizontal");
			MenTileVertical.Text					= m_tLanguage.EntryGetString("FrmMain.MenTileVertical",					"Tile vertical");
			MenCascade.Text							= m_tLanguage.EntryGetString("FrmMain.MenCascade",						"Cascade");
			MenArrangeIcons.Text					= m_tLanguage.EntryGetString("FrmMain.MenArrangeIcons",					"Arrange icons");
			MenNext.Text							= m_tLanguage.EntryGetString("FrmMain.MenNext",							"Next window");
			MenPrevious.Text						= m_tLanguage.EntryGetString("FrmMain.MenPrevious",						"Previous window");
			MenAllowMultiple.Text					= m_tLanguage.EntryGetString("FrmMain.MenAllowMultiple",				"Allow multiple");
			MenOneInstance.Text						= m_tLanguage.EntryGetString("FrmMain.MenOneInstance",					"Only one program window");
			MenAlwaysOnTop.Text						= m_tLanguage.EntryGetString("FrmMain.MenAlwaysOnTop",					"Always on top");

			MenHelp.Text							= m_tLanguage.EntryGetString("FrmMain.MenHelp",							"?");
			MenUsage.Text							= m_tLanguage.EntryGetString("FrmMain.MenUsage",						"Help");
			MenLicense.Text							= m_tLanguage.EntryGetString("FrmMain.MenLicense",						"License");
			MenReadMe.Text							= m_tLanguage.EntryGetString("FrmMain.MenReadMe",						"Changes");
			MenCheckUpdate.Text                     = m_tLanguage.EntryGetString("FrmMain.MenCheckUpdate",                  "Check for update");
			MenInfo.Text							= m_tLanguage.EntryGetString("FrmMain.MenInfo",							"Info");

			// The file dialog filters come from the language table too and must keep the
			// text|pattern format.
			OpdFile.Filter							= m_tLanguage.EntryGetString("FrmMain.OpdFile",							"Dictionaries(*.adc)|*.adc");
			SvdFile.Filter							= m_tLanguage.EntryGetString("FrmMain.SvdFile",							"Dictionaries(*.adc)|*.adc|CSV export(*.csv)|*.csv");

			PopCopyName.Text						= m_tLanguage.EntryGetString("FrmMain.PopCopyName",						"Copy name");

			PopShowDictionary.Text					= m_tLanguage.EntryGetString("FrmMain.PopShowDictionary",				"Show Dictionary");

			// Toolbar button and popup texts copy the menu captions, so these lines must stay
			// after the menu texts are set.
			BtnNew.Text								= MenNew.Text;
			BtnOpen.Text							= MenOpen.Text;
			BtnSave.Text							= MenSave.Text;
			BtnPrint.Text							= MenPrint.Text;
			BtnProperties.Text						= MenProperties.Text;
			BtnAllEntries.Text						= MenAllEntries.Text;
			BtnEditAllEntries.Text					= MenEditAllEntries.Text;
			BtnTraining.Text						= MenTraining.Text;
			BtnOptions.Text							= MenOptions.Text;
			BtnEntryWatchClipboard.Text				= MenEntryWatchClipboard.Text;
			BtnEntryCollectFromClipboard.Text		= MenEntryCollectFromClipboard.Text;

			PopClose.Text							= MenClose.Text;
			PopCloseAllOthers.Text					= MenCloseAllOthers.Text;
			PopExit.Text							= MenQuit.Text;

			// Question asked by MenOptions_Click when the startup dictionary was changed in the
			// options dialog.
			m_sMStartupDictionaryChanged			= m_tLanguage.EntryGetString("FrmMain.m_sMStartupDictionaryChanged", "Startup dictionary has changed. Load this file now?");
		}
	}
}
