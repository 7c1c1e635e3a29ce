using System;
using System.Windows.Forms;

namespace Dictionary
{
	// Main window
    partial class FrmDictionary
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDictionary));
			this.MenMain = new System.Windows.Forms.MenuStrip();
			this.MenFile = new System.Windows.Forms.ToolStripMenuItem();
			this.MenNew = new System.Windows.Forms.ToolStripMenuItem();
			this.MenOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.MenSave = new System.Windows.Forms.ToolStripMenuItem();
			this.MenSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.MenPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.MenCreateBackup = new System.Windows.Forms.ToolStripMenuItem();
			this.MenClose = new System.Windows.Forms.ToolStripMenuItem();
			this.MenCloseAll = new System.Windows.Forms.ToolStripMenuItem();
			this.MenCloseAllOthers = new System.Windows.Forms.ToolStripMenuItem();
			this.MenFileLine01 = new System.Windows.Forms.ToolStripSeparator();
			this.MenRecent = new System.Windows.Forms.ToolStripMenuItem();
			this.MenRecentLine = new System.Windows.Forms.ToolStripSeparator();
			this.MenClear = new System.Windows.Forms.ToolStripMenuItem();
			this.MenDeactivate = new System.Windows.Forms.ToolStripMenuItem();
			this.MenFileLine02 = new System.Windows.Forms.ToolStripSeparator();
			this.MenProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.MenQuit = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.MenSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.MenCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.MenClearExplanation = new System.Windows.Forms.ToolStripMenuItem();
			this.MenClearTerm = new System.Windows.Forms.ToolStripMenuItem();
			this.MenClearAll = new System.Windows.Forms.ToolStripMenuItem();
			this.MenSetPreset = new System.Windows.Forms.ToolStripMenuItem();
			this.MenGetPreset = new System.Windows.Forms.ToolStripMenuItem();
			this.MenUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.MenFastEditing = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEditAllEntries = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEntry = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEntryAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEntryModify = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEntryDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEntryFirst = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEntryNext = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEntryPrevious = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEntryLast = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEntryCurrent = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEntryLine01 = new System.Windows.Forms.ToolStripSeparator();
			this.MenEntryClearAfterAdding = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEntryLine02 = new System.Windows.Forms.ToolStripSeparator();
			this.MenEntryCut = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEntryCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEntryPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEntryLine03 = new System.Windows.Forms.ToolStripSeparator();
			this.MenEntryWatchClipboard = new System.Windows.Forms.ToolStripMenuItem();
			this.MenEntryCollectFromClipboard = new System.Windows.Forms.ToolStripMenuItem();
			this.MenView = new System.Windows.Forms.ToolStripMenuItem();
			this.MenTabfolders = new System.Windows.Forms.ToolStripMenuItem();
			this.MenShowButtons = new System.Windows.Forms.ToolStripMenuItem();
			this.MenTrayIcon = new System.Windows.Forms.ToolStripMenuItem();
			this.MenDate = new System.Windows.Forms.ToolStripMenuItem();
			this.MenCategory = new System.Windows.Forms.ToolStripMenuItem();
			this.MenViewLine01 = new System.Windows.Forms.ToolStripSeparator();
			this.MenAllEntries = new System.Windows.Forms.ToolStripMenuItem();
			this.MenTraining = new System.Windows.Forms.ToolStripMenuItem();
			this.MenTranslator = new System.Windows.Forms.ToolStripMenuItem();
			this.MenViewLine02 = new System.Windows.Forms.ToolStripSeparator();
			this.MenOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.MenLanguage = new System.Windows.Forms.ToolStripMenuItem();
			this.MenWindow = new System.Windows.Forms.ToolStripMenuItem();
			this.MenTile = new System.Windows.Forms.ToolStripMenuItem();
			this.MenTileVertical = new System.Windows.Forms.ToolStripMenuItem();
			this.MenCascade = new System.Windows.Forms.ToolStripMenuItem();
			this.MenArrangeIcons = new System.Windows.Forms.ToolStripMenuItem();
			this.MenWindowLine01 = new System.Windows.Forms.ToolStripSeparator();
			this.MenNext = new System.Windows.Forms.ToolStripMenuItem();
			this.MenPrevious = new System.Windows.Forms.ToolStripMenuItem();
			this.MenWindowLine02 = new System.Windows.Forms.ToolStripSeparator();
			this.MenAllowMultiple = new System.Windows.Forms.ToolStripMenuItem();
			this.MenOneInstance = new System.Windows.Forms.ToolStripMenuItem();
			this.MenAlwaysOnTop = new System.Windows.Forms.ToolStripMenuItem();
			this.MenHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.MenUsage = new System.Windows.Forms.ToolStripMenuItem();
			this.MenLicense = new System.Windows.Forms.ToolStripMenuItem();
			this.MenReadMe = new System.Windows.Forms.ToolStripMenuItem();
			this.MenCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.MenHelpLine01 = new System.Windows.Forms.ToolStripSeparator();
			this.MenInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.OpdFile = new System.Windows.Forms.OpenFileDialog();
			this.SvdFile = new System.Windows.Forms.SaveFileDialog();
			this.PopTabfolder = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.PopClose = new System.Windows.Forms.ToolStripMenuItem();
			this.PopCloseAllOthers = new System.Windows.Forms.ToolStripMenuItem();
			this.PopCopyName = new System.Windows.Forms.ToolStripMenuItem();
			this.TryTray = new System.Windows.Forms.NotifyIcon(this.components);
			this.PopTray = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.PopShowDictionary = new System.Windows.Forms.ToolStripMenuItem();
			this.PopExit = new System.Windows.Forms.ToolStripMenuItem();
			this.TimClipboard = new System.Windows.Forms.Timer(this.components);
			this.TimMutex = new System.Windows.Forms.Timer(this.components);
			this.TabFolders = new System.Windows.Forms.TabControl();
			this.TlbMain = new System.Windows.Forms.ToolStrip();
			this.BtnNew = new System.Windows.Forms.ToolStripButton();
			this.BtnOpen = new System.Windows.Forms.ToolStripButton();
			this.BtnSave = new System.Windows.Forms.ToolStripButton();
			this.BtnPrint = new System.Windows.Forms.ToolStripButton();
			this.BtnProperties = new System.Windows.Forms.ToolStripButton();
			this.BtnSeparator01 = new System.Windows.Forms.ToolStripSeparator();
			this.BtnAllEntries = new System.Windows.Forms.ToolStripButton();
			this.BtnEditAllEntries = new System.Windows.Forms.ToolStripButton();
			this.BtnTraining = new System.Windows.Forms.ToolStripButton();
			this.BtnOptions = new System.Windows.Forms.ToolStripButton();
			this.BtnSeparator02 = new System.Windows.Forms.ToolStripSeparator();
			this.BtnEntryWatchClipboard = new System.Windows.Forms.ToolStripButton();
			this.BtnEntryCollectFromClipboard = new System.Windows.Forms.ToolStripButton();
			this.MenMain.SuspendLayout();
			this.PopTabfolder.SuspendLayout();
			this.PopTray.SuspendLayout();
			this.TlbMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// MenMain
			// 
			this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFile,
            this.MenEdit,
            this.MenEntry,
            this.MenView,
            this.MenWindow,
            this.MenHelp});
			this.MenMain.Location = new System.Drawing.Point(0, 0);
			this.MenMain.Name = "MenMain";
			this.MenMain.Size = new System.Drawing.Size(509, 25);
			this.MenMain.TabIndex = 0;
			this.MenMain.Text = "menuStrip1";
			// 
			// MenFile
			// 
			this.MenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenNew,
            this.MenOpen,
            this.MenSave,
            this.MenSaveAs,
            this.MenPrint,
            this.MenCreateBackup,
            this.MenClose,
            this.MenCloseAll,
            this.MenCloseAllOthers,
            this.MenFileLine01,
            this.MenRecent,
            this.MenFileLine02,
            this.MenProperties,
            this.MenQuit});
			this.MenFile.Name = "MenFile";
			this.MenFile.Size = new System.Drawing.Size(39, 21);
			this.MenFile.Text = "File";
			// 
			// MenNew
			// 
			this.MenNew.Name = "MenNew";
			this.MenNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
			this.MenNew.Size = new System.Drawing.Size(216, 22);
			this.MenNew.Text = "New dictionary";
			this.MenNew.Click += new System.EventHandler(this.MenNew_Click);
			// 
			// MenOpen
			// 
			this.MenOpen.Name = "MenOpen";
			this.MenOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
			this.MenOpen.Size = new System.Drawing.Size(216, 22);
			this.MenOpen.Text = "Open dictionary";
			this.MenOpen.Click += new System.EventHandler(this.MenOpen_Click);
			// 
			// MenSave
			// 
			this.MenSave.Name = "MenSave";
			this.MenSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
			this.MenSave.Size = new System.Drawing.Size(216, 22);
			this.MenSave.Text = "Save dictionary";
			this.MenSave.Click += new System.EventHandler(this.MenSave_Click);
			// 
			// MenSaveAs
			// 
			this.MenSaveAs.Name = "MenSaveAs";
			this.MenSaveAs.Size = new System.Drawing.Size(216, 22);
			this.MenSaveAs.Text = "Save disctionary as...";
			this.MenSaveAs.Click += new System.EventHandler(this.MenSaveAs_Click);
			// 
			// MenPrint
			// 
			this.MenPrint.Name = "MenPrint";
			this.MenPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
			this.MenPrint.Size = new System.Drawing.Size(216, 22);
			this.MenPrint.Text = "Print";
			this.MenPrint.Click += new System.EventHandler(this.MenPrint_Click);
			// 
			// MenCreateBackup
			// 
			this.MenCreateBackup.Name = "MenCreateBackup";
			this.MenCreateBackup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.K | System.Windows.Forms.Keys.Control)));
			this.MenCreateBackup.Size = new System.Drawing.Size(216, 22);
			this.MenCreateBackup.Text = "Create backup";
			this.MenCreateBackup.Click += new System.EventHandler(this.MenCreateBackup_Click);
			// 
			// MenClose
			// 
			this.MenClose.Name = "MenClose";
			this.MenClose.Size = new System.Drawing.Size(216, 22);
			this.MenClose.Text = "Close";
			this.MenClose.Click += new System.EventHandler(this.MenClose_Click);
			// 
			// MenCloseAll
			// 
			this.MenCloseAll.Name = "MenCloseAll";
			this.MenCloseAll.Size = new System.Drawing.Size(216, 22);
			this.MenCloseAll.Text = "Close all";
			this.MenCloseAll.Click += new System.EventHandler(this.MenCloseAll_Click);
			// 
			// MenCloseAllOthers
			// 
			this.MenCloseAllOthers.Name = "MenCloseAllOthers";
			this.MenCloseAllOthers.Size = new System.Drawing.Size(216, 22);
			this.MenCloseAllOthers.Text = "Close all but this";
			this.MenCloseAllOthers.Click += new System.EventHandler(this.MenCloseAllOthers_Click);
			// 
			// MenFileLine01
			// 
			this.MenFileLine01.Name = "MenFileLine01";
			this.MenFileLine01.Size = new System.Drawing.Size(213, 6);
			// 
			// MenRecent
			// 
			this.MenRecent.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenRecentLine,
            this.MenClear,
            this.MenDeactivate});
			this.MenRecent.Name = "MenRecent";
			this.MenRecent.Size = new System.Drawing.Size(216, 22);
			this.MenRecent.Text = "Recent";
			// 
			// MenRecentLine
			// 
			this.MenRecentLine.Name = "MenRecentLine";
			this.MenRecentLine.Size = new System.Drawing.Size(133, 6);
			// 
			// MenClear
			// 
			this.MenClear.Name = "MenClear";
			this.MenClear.Size = new System.Drawing.Size(136, 22);
			this.MenClear.Text = "Clear";
			this.MenClear.Click += new System.EventHandler(this.MenClear_Click);
			// 
			// MenDeactivate
			// 
			this.MenDeactivate.Name = "MenDeactivate";
			this.MenDeactivate.Size = new System.Drawing.Size(136, 22);
			this.MenDeactivate.Text = "Deactivate";
			this.MenDeactivate.Click += new System.EventHandler(this.MenDeactivate_Click);
			// 
			// MenFileLine02
			// 
			this.MenFileLine02.Name = "MenFileLine02";
			this.MenFileLine02.Size = new System.Drawing.Size(213, 6);
			// 
			// MenProperties
			// 
			this.MenProperties.Name = "MenProperties";
			this.MenProperties.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
						| System.Windows.Forms.Keys.I)));
			this.MenProperties.Size = new System.Drawing.Size(216, 22);
			this.MenProperties.Text = "Properties";
			this.MenProperties.Click += new System.EventHandler(this.MenProperties_Click);
			// 
			// MenQuit
			// 
			this.MenQuit.Name = "MenQuit";
			this.MenQuit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
			this.MenQuit.Size = new System.Drawing.Size(216, 22);
			this.MenQuit.Text = "Quit";
			this.MenQuit.Click += new System.EventHandler(this.MenQuit_Click);
			// 
			// MenEdit
			// 
			this.MenEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenSelectAll,
            this.MenCopy,
            this.MenClearExplanation,
            this.MenClearTerm,
            this.MenClearAll,
            this.MenSetPreset,
            this.MenGetPreset,
            this.MenUndo,
            this.toolStripMenuItem1,
            this.MenFastEditing,
            this.MenEditAllEntries});
			this.MenEdit.Name = "MenEdit";
			this.MenEdit.Size = new System.Drawing.Size(42, 21);
			this.MenEdit.Text = "Edit";
			// 
			// MenSelectAll
			// 
			this.MenSelectAll.Name = "MenSelectAll";
			this.MenSelectAll.Size = new System.Drawing.Size(239, 22);
			this.MenSelectAll.Text = "Select all";
			this.MenSelectAll.Click += new System.EventHandler(this.MenSelectAll_Click);
			// 
			// MenCopy
			// 
			this.MenCopy.Name = "MenCopy";
			this.MenCopy.Size = new System.Drawing.Size(239, 22);
			this.MenCopy.Text = "Copy";
			this.MenCopy.Click += new System.EventHandler(this.MenCopy_Click);
			// 
			// MenClearExplanation
			// 
			this.MenClearExplanation.Name = "MenClearExplanation";
			this.MenClearExplanation.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
						| System.Windows.Forms.Keys.Back)
						| System.Windows.Forms.Keys.Space)
						| System.Windows.Forms.Keys.Control)));
			this.MenClearExplanation.Size = new System.Drawing.Size(239, 22);
			this.MenClearExplanation.Text = "Clear explanation";
			this.MenClearExplanation.Click += new System.EventHandler(this.MenClearExplanation_Click);
			// 
			// MenClearTerm
			// 
			this.MenClearTerm.Name = "MenClearTerm";
			this.MenClearTerm.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
						| System.Windows.Forms.Keys.Back)
						| System.Windows.Forms.Keys.Space)
						| System.Windows.Forms.Keys.Shift)));
			this.MenClearTerm.Size = new System.Drawing.Size(239, 22);
			this.MenClearTerm.Text = "Clear term";
			this.MenClearTerm.Click += new System.EventHandler(this.MenClearTerm_Click);
			// 
			// MenClearAll
			// 
			this.MenClearAll.Name = "MenClearAll";
			this.MenClearAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Control)));
			this.MenClearAll.Size = new System.Drawing.Size(239, 22);
			this.MenClearAll.Text = "Clear all";
			this.MenClearAll.Click += new System.EventHandler(this.MenClearAll_Click);
			// 
			// MenSetPreset
			// 
			this.MenSetPreset.Name = "MenSetPreset";
			this.MenSetPreset.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
						| System.Windows.Forms.Keys.B)));
			this.MenSetPreset.Size = new System.Drawing.Size(239, 22);
			this.MenSetPreset.Text = "Save as preset";
			this.MenSetPreset.Click += new System.EventHandler(this.MenSetPreset_Click);
			// 
			// MenGetPreset
			// 
			this.MenGetPreset.Name = "MenGetPreset";
			this.MenGetPreset.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control)));
			this.MenGetPreset.Size = new System.Drawing.Size(239, 22);
			this.MenGetPreset.Text = "Insert preset";
			this.MenGetPreset.Click += new System.EventHandler(this.MenGetPreset_Click);
			// 
			// MenUndo
			// 
			this.MenUndo.Name = "MenUndo";
			this.MenUndo.Size = new System.Drawing.Size(239, 22);
			this.MenUndo.Text = "Undo";
			this.MenUndo.Click += new System.EventHandler(this.MenUndo_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(236, 6);
			// 
			// MenFastEditing
			// 
			this.MenFastEditing.Name = "MenFastEditing";
			this.MenFastEditing.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control)));
			this.MenFastEditing.Size = new System.Drawing.Size(239, 22);
			this.MenFastEditing.Text = "Fast editing mode";
			this.MenFastEditing.Click += new System.EventHandler(this.MenFastEditing_Click);
			// 
			// MenEditAllEntries
			// 
			this.MenEditAllEntries.Name = "MenEditAllEntries";
			this.MenEditAllEntries.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)));
			this.MenEditAllEntries.Size = new System.Drawing.Size(239, 22);
			this.MenEditAllEntries.Text = "Edit all entries";
			this.MenEditAllEntries.Click += new System.EventHandler(this.MenEditAllEntries_Click);
			// 
			// MenEntry
			// 
			this.MenEntry.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenEntryAdd,
            this.MenEntryModify,
            this.MenEntryDelete,
            this.MenEntryFirst,
            this.MenEntryNext,
            this.MenEntryPrevious,
            this.MenEntryLast,
            this.MenEntryCurrent,
            this.MenEntryLine01,
            this.MenEntryClearAfterAdding,
            this.MenEntryLine02,
            this.MenEntryCut,
            this.MenEntryCopy,
            this.MenEntryPaste,
            this.MenEntryLine03,
            this.MenEntryWatchClipboard,
            this.MenEntryCollectFromClipboard});
			this.MenEntry.Name = "MenEntry";
			this.MenEntry.Size = new System.Drawing.Size(49, 21);
			this.MenEntry.Text = "Entry";
			// 
			// MenEntryAdd
			// 
			this.MenEntryAdd.Name = "MenEntryAdd";
			this.MenEntryAdd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)));
			this.MenEntryAdd.Size = new System.Drawing.Size(225, 22);
			this.MenEntryAdd.Text = "Add";
			this.MenEntryAdd.Click += new System.EventHandler(this.MenEntryAdd_Click);
			// 
			// MenEntryModify
			// 
			this.MenEntryModify.Name = "MenEntryModify";
			this.MenEntryModify.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
			this.MenEntryModify.Size = new System.Drawing.Size(225, 22);
			this.MenEntryModify.Text = "Modify";
			this.MenEntryModify.Click += new System.EventHandler(this.MenEntryModify_Click);
			// 
			// MenEntryDelete
			// 
			this.MenEntryDelete.Name = "MenEntryDelete";
			this.MenEntryDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
			this.MenEntryDelete.Size = new System.Drawing.Size(225, 22);
			this.MenEntryDelete.Text = "Delete";
			this.MenEntryDelete.Click += new System.EventHandler(this.MenEntryDelete_Click);
			// 
			// MenEntryFirst
			// 
			this.MenEntryFirst.Name = "MenEntryFirst";
			this.MenEntryFirst.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
						| System.Windows.Forms.Keys.Space)
						| System.Windows.Forms.Keys.Control)));
			this.MenEntryFirst.Size = new System.Drawing.Size(225, 22);
			this.MenEntryFirst.Text = "First";
			this.MenEntryFirst.Click += new System.EventHandler(this.MenEntryFirst_Click);
			// 
			// MenEntryNext
			// 
			this.MenEntryNext.Name = "MenEntryNext";
			this.MenEntryNext.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton)
						| System.Windows.Forms.Keys.MButton)
						| System.Windows.Forms.Keys.Space)
						| System.Windows.Forms.Keys.Control)));
			this.MenEntryNext.Size = new System.Drawing.Size(225, 22);
			this.MenEntryNext.Text = "Next";
			this.MenEntryNext.Click += new System.EventHandler(this.MenEntryFirst_Click);
			// 
			// MenEntryPrevious
			// 
			this.MenEntryPrevious.Name = "MenEntryPrevious";
			this.MenEntryPrevious.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
						| System.Windows.Forms.Keys.Space)
						| System.Windows.Forms.Keys.Control)));
			this.MenEntryPrevious.Size = new System.Drawing.Size(225, 22);
			this.MenEntryPrevious.Text = "Previous";
			this.MenEntryPrevious.Click += new System.EventHandler(this.MenEntryFirst_Click);
			// 
			// MenEntryLast
			// 
			this.MenEntryLast.Name = "MenEntryLast";
			this.MenEntryLast.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space)
						| System.Windows.Forms.Keys.Control)));
			this.MenEntryLast.Size = new System.Drawing.Size(225, 22);
			this.MenEntryLast.Text = "Last";
			this.MenEntryLast.Click += new System.EventHandler(this.MenEntryFirst_Click);
			// 
			// MenEntryCurrent
			// 
			this.MenEntryCurrent.Name = "MenEntryCurrent";
			this.MenEntryCurrent.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
						| System.Windows.Forms.Keys.Space)));
			this.MenEntryCurrent.Size = new System.Drawing.Size(225, 22);
			this.MenEntryCurrent.Text = "Current";
			this.MenEntryCurrent.Click += new System.EventHandler(this.MenEntryFirst_Click);
			// 
			// MenEntryLine01
			// 
			this.MenEntryLine01.Name = "MenEntryLine01";
			this.MenEntryLine01.Size = new System.Drawing.Size(222, 6);
			// 
			// MenEntryClearAfterAdding
			// 
			this.MenEntryClearAfterAdding.Checked = true;
			this.MenEntryClearAfterAdding.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MenEntryClearAfterAdding.Name = "MenEntryClearAfterAdding";
			this.MenEntryClearAfterAdding.Size = new System.Drawing.Size(225, 22);
			this.MenEntryClearAfterAdding.Text = "Clear after adding";
			this.MenEntryClearAfterAdding.Click += new System.EventHandler(this.MenEntryClearAfterAdding_Click);
			// 
			// MenEntryLine02
			// 
			this.MenEntryLine02.Name = "MenEntryLine02";
			this.MenEntryLine02.Size = new System.Drawing.Size(222, 6);
			// 
			// MenEntryCut
			// 
			this.MenEntryCut.Name = "MenEntryCut";
			this.MenEntryCut.Size = new System.Drawing.Size(225, 22);
			this.MenEntryCut.Text = "Cut";
			this.MenEntryCut.Click += new System.EventHandler(this.MenEntryCut_Click);
			// 
			// MenEntryCopy
			// 
			this.MenEntryCopy.Name = "MenEntryCopy";
			this.MenEntryCopy.Size = new System.Drawing.Size(225, 22);
			this.MenEntryCopy.Text = "Copy";
			this.MenEntryCopy.Click += new System.EventHandler(this.MenEntryCopy_Click);
			// 
			// MenEntryPaste
			// 
			this.MenEntryPaste.Name = "MenEntryPaste";
			this.MenEntryPaste.Size = new System.Drawing.Size(225, 22);
			this.MenEntryPaste.Text = "Paste";
			this.MenEntryPaste.Click += new System.EventHandler(this.MenEntryPaste_Click);
			// 
			// MenEntryLine03
			// 
			this.MenEntryLine03.Name = "MenEntryLine03";
			this.MenEntryLine03.Size = new System.Drawing.Size(222, 6);
			// 
			// MenEntryWatchClipboard
			// 
			this.MenEntryWatchClipboard.Name = "MenEntryWatchClipboard";
			this.MenEntryWatchClipboard.Size = new System.Drawing.Size(225, 22);
			this.MenEntryWatchClipboard.Text = "Watch clibpard";
			this.MenEntryWatchClipboard.Click += new System.EventHandler(this.MenEntryWatchClipboard_Click);
			// 
			// MenEntryCollectFromClipboard
			// 
			this.MenEntryCollectFromClipboard.Name = "MenEntryCollectFromClipboard";
			this.MenEntryCollectFromClipboard.Size = new System.Drawing.Size(225, 22);
			this.MenEntryCollectFromClipboard.Text = "Collect from clipboard";
			this.MenEntryCollectFromClipboard.Click += new System.EventHandler(this.MenEntryCollectFromClipboard_Click);
			// 
			// MenView
			// 
			this.MenView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenTabfolders,
            this.MenShowButtons,
            this.MenTrayIcon,
            this.MenDate,
            this.MenCategory,
            this.MenViewLine01,
            this.MenAllEntries,
            this.MenTraining,
            this.MenTranslator,
            this.MenViewLine02,
            this.MenOptions,
            this.MenLanguage});
			this.MenView.Name = "MenView";
			this.MenView.Size = new System.Drawing.Size(47, 21);
			this.MenView.Text = "View";
			// 
			// MenTabfolders
			// 
			this.MenTabfolders.Checked = true;
			this.MenTabfolders.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MenTabfolders.Name = "MenTabfolders";
			this.MenTabfolders.Size = new System.Drawing.Size(179, 22);
			this.MenTabfolders.Text = "Tabfolders";
			this.MenTabfolders.Click += new System.EventHandler(this.MenTabfolders_Click);
			// 
			// MenShowButtons
			// 
			this.MenShowButtons.Checked = true;
			this.MenShowButtons.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MenShowButtons.Name = "MenShowButtons";
			this.MenShowButtons.Size = new System.Drawing.Size(179, 22);
			this.MenShowButtons.Text = "Show buttons";
			this.MenShowButtons.Click += new System.EventHandler(this.MenShowButtons_Click);
			// 
			// MenTrayIcon
			// 
			this.MenTrayIcon.Name = "MenTrayIcon";
			this.MenTrayIcon.Size = new System.Drawing.Size(179, 22);
			this.MenTrayIcon.Text = "Tray icon";
			this.MenTrayIcon.Click += new System.EventHandler(this.MenTrayIcon_Click);
			// 
			// MenDate
			// 
			this.MenDate.Name = "MenDate";
			this.MenDate.Size = new System.Drawing.Size(179, 22);
			this.MenDate.Text = "Date";
			this.MenDate.Click += new System.EventHandler(this.MenDate_Click);
			// 
			// MenCategory
			// 
			this.MenCategory.Name = "MenCategory";
			this.MenCategory.Size = new System.Drawing.Size(179, 22);
			this.MenCategory.Text = "Category";
			this.MenCategory.Click += new System.EventHandler(this.MenCategory_Click);
			// 
			// MenViewLine01
			// 
			this.MenViewLine01.Name = "MenViewLine01";
			this.MenViewLine01.Size = new System.Drawing.Size(176, 6);
			// 
			// MenAllEntries
			// 
			this.MenAllEntries.Name = "MenAllEntries";
			this.MenAllEntries.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.MenAllEntries.Size = new System.Drawing.Size(179, 22);
			this.MenAllEntries.Text = "All entries";
			this.MenAllEntries.Click += new System.EventHandler(this.MenAllEntries_Click);
			// 
			// MenTraining
			// 
			this.MenTraining.Name = "MenTraining";
			this.MenTraining.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control)));
			this.MenTraining.Size = new System.Drawing.Size(179, 22);
			this.MenTraining.Text = "Training";
			this.MenTraining.Click += new System.EventHandler(this.MenTraining_Click);
			// 
			// MenTranslator
			// 
			this.MenTranslator.Name = "MenTranslator";
			this.MenTranslator.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
			this.MenTranslator.Size = new System.Drawing.Size(179, 22);
			this.MenTranslator.Text = "Translator";
			this.MenTranslator.Click += new System.EventHandler(this.MenTranslator_Click);
			// 
			// MenViewLine02
			// 
			this.MenViewLine02.Name = "MenViewLine02";
			this.MenViewLine02.Size = new System.Drawing.Size(176, 6);
			// 
			// MenOptions
			// 
			this.MenOptions.Name = "MenOptions";
			this.MenOptions.Size = new System.Drawing.Size(179, 22);
			this.MenOptions.Text = "Options";
			this.MenOptions.Click += new System.EventHandler(this.MenOptions_Click);
			// 
			// MenLanguage
			// 
			this.MenLanguage.Name = "MenLanguage";
			this.MenLanguage.Size = new System.Drawing.Size(179, 22);
			this.MenLanguage.Text = "Language";
			this.MenLanguage.Click += new System.EventHandler(this.MenLanguage_Click);
			// 
			// MenWindow
			// 
			this.MenWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenTile,
            this.MenTileVertical,
            this.MenCascade,
            this.MenArrangeIcons,
            this.MenWindowLine01,
            this.MenNext,
            this.MenPrevious,
            this.MenWindowLine02,
            this.MenAllowMultiple,
            this.MenOneInstance,
            this.MenAlwaysOnTop});
			this.MenWindow.Name = "MenWindow";
			this.MenWindow.Size = new System.Drawing.Size(67, 21);
			this.MenWindow.Text = "Window";
			// 
			// MenTile
			// 
			this.MenTile.Name = "MenTile";
			this.MenTile.Size = new System.Drawing.Size(232, 22);
			this.MenTile.Text = "Tile horizontally";
			this.MenTile.Click += new System.EventHandler(this.MenTile_Click);
			// 
			// MenTileVertical
			// 
			this.MenTileVertical.Name = "MenTileVertical";
			this.MenTileVertical.Size = new System.Drawing.Size(232, 22);
			this.MenTileVertical.Text = "Tile vertically";
			this.MenTileVertical.Click += new System.EventHandler(this.MenTileVertical_Click);
			// 
			// MenCascade
			// 
			this.MenCascade.Name = "MenCascade";
			this.MenCascade.Size = new System.Drawing.Size(232, 22);
			this.MenCascade.Text = "Cascade";
			this.MenCascade.Click += new System.EventHandler(this.MenCascade_Click);
			// 
			// MenArrangeIcons
			// 
			this.MenArrangeIcons.Name = "MenArrangeIcons";
			this.MenArrangeIcons.Size = new System.Drawing.Size(232, 22);
			this.MenArrangeIcons.Text = "Arrange icon";
			this.MenArrangeIcons.Click += new System.EventHandler(this.MenArrangeIcons_Click);
			// 
			// MenWindowLine01
			// 
			this.MenWindowLine01.Name = "MenWindowLine01";
			this.MenWindowLine01.Size = new System.Drawing.Size(229, 6);
			// 
			// MenNext
			// 
			this.MenNext.Name = "MenNext";
			this.MenNext.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.MenNext.Size = new System.Drawing.Size(232, 22);
			this.MenNext.Text = "Next";
			this.MenNext.Click += new System.EventHandler(this.MenNext_Click);
			// 
			// MenPrevious
			// 
			this.MenPrevious.Name = "MenPrevious";
			this.MenPrevious.ShortcutKeys = System.Windows.Forms.Keys.F4;
			this.MenPrevious.Size = new System.Drawing.Size(232, 22);
			this.MenPrevious.Text = "Previous";
			this.MenPrevious.Click += new System.EventHandler(this.MenPrevious_Click);
			// 
			// MenWindowLine02
			// 
			this.MenWindowLine02.Name = "MenWindowLine02";
			this.MenWindowLine02.Size = new System.Drawing.Size(229, 6);
			// 
			// MenAllowMultiple
			// 
			this.MenAllowMultiple.Name = "MenAllowMultiple";
			this.MenAllowMultiple.Size = new System.Drawing.Size(232, 22);
			this.MenAllowMultiple.Text = "Allow multiple";
			this.MenAllowMultiple.Click += new System.EventHandler(this.MenAllowMultiple_Click);
			// 
			// MenOneInstance
			// 
			this.MenOneInstance.Name = "MenOneInstance";
			this.MenOneInstance.Size = new System.Drawing.Size(232, 22);
			this.MenOneInstance.Text = "Only one program window";
			this.MenOneInstance.Click += new System.EventHandler(this.MenOneInstance_Click);
			// 
			// MenAlwaysOnTop
			// 
			this.MenAlwaysOnTop.Name = "MenAlwaysOnTop";
			this.MenAlwaysOnTop.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.MenAlwaysOnTop.Size = new System.Drawing.Size(232, 22);
			this.MenAlwaysOnTop.Text = "Always on top";
			this.MenAlwaysOnTop.Click += new System.EventHandler(this.MenAlwaysOnTop_Click);
			// 
			// MenHelp
			// 
			this.MenHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenUsage,
            this.MenLicense,
            this.MenReadMe,
            this.MenCheckUpdate,
            this.MenHelpLine01,
            this.MenInfo});
			this.MenHelp.Name = "MenHelp";
			this.MenHelp.Size = new System.Drawing.Size(26, 21);
			this.MenHelp.Text = "?";
			// 
			// MenUsage
			// 
			this.MenUsage.Name = "MenUsage";
			this.MenUsage.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.MenUsage.Size = new System.Drawing.Size(176, 22);
			this.MenUsage.Text = "Usage";
			this.MenUsage.Click += new System.EventHandler(this.MenUsage_Click);
			// 
			// MenLicense
			// 
			this.MenLicense.Name = "MenLicense";
			this.MenLicense.Size = new System.Drawing.Size(176, 22);
			this.MenLicense.Text = "License";
			this.MenLicense.Click += new System.EventHandler(this.MenLicense_Click);
			// 
			// MenReadMe
			// 
			this.MenReadMe.Name = "MenReadMe";
			this.MenReadMe.Size = new System.Drawing.Size(176, 22);
			this.MenReadMe.Text = "Changes";
			this.MenReadMe.Click += new System.EventHandler(this.MenReadMe_Click);
			// 
			// MenCheckUpdate
			// 
			this.MenCheckUpdate.Name = "MenCheckUpdate";
			this.MenCheckUpdate.Size = new System.Drawing.Size(176, 22);
			this.MenCheckUpdate.Text = "Check for update";
			this.MenCheckUpdate.Click += new System.EventHandler(this.MenCheckUpdate_Click);
			// 
			// MenHelpLine01
			// 
			this.MenHelpLine01.Name = "MenHelpLine01";
			this.MenHelpLine01.Size = new System.Drawing.Size(173, 6);
			// 
			// MenInfo
			// 
			this.MenInfo.Name = "MenInfo";
			this.MenInfo.Size = new System.Drawing.Size(176, 22);
			this.MenInfo.Text = "Info";
			this.MenInfo.Click += new System.EventHandler(this.MenInfo_Click);
			// 
			// OpdFile
			// 
			this.OpdFile.Filter = "Dictionaries(*.adc)|*.adc";
			this.OpdFile.Multiselect = true;
			// 
			// SvdFile
			// 
			this.SvdFile.Filter = "Dictionaries(*.adc)|*.adc|CSV export(*.csv)|*.csv";
			// 
			// PopTabfolder
			// 
			this.PopTabfolder.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.PopTabfolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopClose,
            this.PopCloseAllOthers,
            this.PopCopyName});
			this.PopTabfolder.Name = "PopTabfolder";
			this.PopTabfolder.Size = new System.Drawing.Size(173, 70);
			// 
			// PopClose
			// 
			this.PopClose.Name = "PopClose";
			this.PopClose.Size = new System.Drawing.Size(172, 22);
			this.PopClose.Text = "Close";
			this.PopClose.Click += new System.EventHandler(this.MenClose_Click);
			// 
			// PopCloseAllOthers
			// 
			this.PopCloseAllOthers.Name = "PopCloseAllOthers";
			this.PopCloseAllOthers.Size = new System.Drawing.Size(172, 22);
			this.PopCloseAllOthers.Text = "Close all but this";
			this.PopCloseAllOthers.Click += new System.EventHandler(this.MenCloseAllOthers_Click);
			// 
			// PopCopyName
			// 
			this.PopCopyName.Name = "PopCopyName";
			this.PopCopyName.Size = new System.Drawing.Size(172, 22);
			this.PopCopyName.Text = "Copy name";
			this.PopCopyName.Click += new System.EventHandler(this.PopCopyName_Click);
			// 
			// TryTray
			// 
			this.TryTray.ContextMenuStrip = this.PopTray;
			this.TryTray.Icon = ((System.Drawing.Icon)(resources.GetObject("TryTray.Icon")));
			this.TryTray.Text = "Alternate Dictionary";
			this.TryTray.DoubleClick += new System.EventHandler(this.TryTray_DoubleClick);
			// 
			// PopTray
			// 
			this.PopTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopShowDictionary,
            this.PopExit});
			this.PopTray.Name = "PopTray";
			this.PopTray.Size = new System.Drawing.Size(169, 48);
			// 
			// PopShowDictionary
			// 
			this.PopShowDictionary.Name = "PopShowDictionary";
			this.PopShowDictionary.Size = new System.Drawing.Size(168, 22);
			this.PopShowDictionary.Text = "Show dictionary";
			this.PopShowDictionary.Click += new System.EventHandler(this.TryTray_DoubleClick);
			// 
			// PopExit
			// 
			this.PopExit.Name = "PopExit";
			this.PopExit.Size = new System.Drawing.Size(168, 22);
			this.PopExit.Text = "Exit";
			this.PopExit.Click += new System.EventHandler(this.MenQuit_Click);
			// 
			// TimClipboard
			// 
			this.TimClipboard.Interval = 50;
			this.TimClipboard.Tick += new System.EventHandler(this.TimClipboard_Tick);
			// 
			// TimMutex
			// 
			this.TimMutex.Interval = 1000;
			this.TimMutex.Tick += new System.EventHandler(this.TimMutex_Tick);
			// 
			// TabFolders
			// 
			this.TabFolders.AllowDrop = true;
			this.TabFolders.ContextMenuStrip = this.PopTabfolder;
			this.TabFolders.Dock = System.Windows.Forms.DockStyle.Top;
			this.TabFolders.Location = new System.Drawing.Point(0, 64);
			this.TabFolders.Name = "TabFolders";
			this.TabFolders.SelectedIndex = 0;
			this.TabFolders.Size = new System.Drawing.Size(509, 30);
			this.TabFolders.TabIndex = 7;
			this.TabFolders.SelectedIndexChanged += new System.EventHandler(this.TabFolders_SelectedIndexChanged);
			this.TabFolders.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabFolders_MouseDown);
			this.TabFolders.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TabFolders_MouseMove);
			this.TabFolders.DragOver += new System.Windows.Forms.DragEventHandler(this.TabFolders_DragOver);
			this.TabFolders.DragDrop += new System.Windows.Forms.DragEventHandler(this.TabFolders_DragDrop);
			// 
			// TlbMain
			// 
			this.TlbMain.BackgroundImage = global::Dictionary.Properties.Resources.img_background;
			this.TlbMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TlbMain.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.TlbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnNew,
            this.BtnOpen,
            this.BtnSave,
            this.BtnPrint,
            this.BtnProperties,
            this.BtnSeparator01,
            this.BtnAllEntries,
            this.BtnEditAllEntries,
            this.BtnTraining,
            this.BtnOptions,
            this.BtnSeparator02,
            this.BtnEntryWatchClipboard,
            this.BtnEntryCollectFromClipboard});
			this.TlbMain.Location = new System.Drawing.Point(0, 25);
			this.TlbMain.Name = "TlbMain";
			this.TlbMain.Size = new System.Drawing.Size(509, 39);
			this.TlbMain.TabIndex = 6;
			// 
			// BtnNew
			// 
			this.BtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BtnNew.Image = global::Dictionary.Properties.Resources.btn_new;
			this.BtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnNew.Name = "BtnNew";
			this.BtnNew.Size = new System.Drawing.Size(36, 36);
			this.BtnNew.Text = "New dictionary";
			this.BtnNew.Click += new System.EventHandler(this.MenNew_Click);
			// 
			// BtnOpen
			// 
			this.BtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BtnOpen.Image = global::Dictionary.Properties.Resources.btn_open;
			this.BtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnOpen.Name = "BtnOpen";
			this.BtnOpen.Size = new System.Drawing.Size(36, 36);
			this.BtnOpen.Text = "Open dictionary";
			this.BtnOpen.Click += new System.EventHandler(this.MenOpen_Click);
			// 
			// BtnSave
			// 
			this.BtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BtnSave.Image = global::Dictionary.Properties.Resources.btn_save;
			this.BtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnSave.Name = "BtnSave";
			this.BtnSave.Size = new System.Drawing.Size(36, 36);
			this.BtnSave.Text = "Save dictionary";
			this.BtnSave.Click += new System.EventHandler(this.MenSave_Click);
			// 
			// BtnPrint
			// 
			this.BtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BtnPrint.Image = global::Dictionary.Properties.Resources.btn_print;
			this.BtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnPrint.Name = "BtnPrint";
			this.BtnPrint.Size = new System.Drawing.Size(36, 36);
			this.BtnPrint.Text = "Print";
			this.BtnPrint.Click += new System.EventHandler(this.MenPrint_Click);
			// 
			// BtnProperties
			// 
			this.BtnProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BtnProperties.Image = global::Dictionary.Properties.Resources.btm_properties;
			this.BtnProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnProperties.Name = "BtnProperties";
			this.BtnProperties.Size = new System.Drawing.Size(36, 36);
			this.BtnProperties.Text = "Properties";
			this.BtnProperties.Click += new System.EventHandler(this.MenProperties_Click);
			// 
			// BtnSeparator01
			// 
			this.BtnSeparator01.Name = "BtnSeparator01";
			this.BtnSeparator01.Size = new System.Drawing.Size(6, 39);
			// 
			// BtnAllEntries
			// 
			this.BtnAllEntries.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BtnAllEntries.Image = global::Dictionary.Properties.Resources.btn_all_entries;
			this.BtnAllEntries.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnAllEntries.Name = "BtnAllEntries";
			this.BtnAllEntries.Size = new System.Drawing.Size(36, 36);
			this.BtnAllEntries.Text = "All entries";
			this.BtnAllEntries.Click += new System.EventHandler(this.MenAllEntries_Click);
			// 
			// BtnEditAllEntries
			// 
			this.BtnEditAllEntries.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BtnEditAllEntries.Image = global::Dictionary.Properties.Resources.btn_edit_all_entries;
			this.BtnEditAllEntries.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnEditAllEntries.Name = "BtnEditAllEntries";
			this.BtnEditAllEntries.Size = new System.Drawing.Size(36, 36);
			this.BtnEditAllEntries.Text = "Edit all entries";
			this.BtnEditAllEntries.Click += new System.EventHandler(this.MenEditAllEntries_Click);
			// 
			// BtnTraining
			// 
			this.BtnTraining.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BtnTraining.Image = global::Dictionary.Properties.Resources.btn_training;
			this.BtnTraining.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnTraining.Name = "BtnTraining";
			this.BtnTraining.Size = new System.Drawing.Size(36, 36);
			this.BtnTraining.Text = "Training";
			this.BtnTraining.Click += new System.EventHandler(this.MenTraining_Click);
			// 
			// BtnOptions
			// 
			this.BtnOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BtnOptions.Image = global::Dictionary.Properties.Resources.btn_options;
			this.BtnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnOptions.Name = "BtnOptions";
			this.BtnOptions.Size = new System.Drawing.Size(36, 36);
			this.BtnOptions.Text = "Options";
			this.BtnOptions.Click += new System.EventHandler(this.MenOptions_Click);
			// 
			// BtnSeparator02
			// 
			this.BtnSeparator02.Name = "BtnSeparator02";
			this.BtnSeparator02.Size = new System.Drawing.Size(6, 39);
			// 
			// BtnEntryWatchClipboard
			// 
			this.BtnEntryWatchClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BtnEntryWatchClipboard.Image = global::Dictionary.Properties.Resources.btn_watch_clipboard;
			this.BtnEntryWatchClipboard.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnEntryWatchClipboard.Name = "BtnEntryWatchClipboard";
			this.BtnEntryWatchClipboard.Size = new System.Drawing.Size(36, 36);
			this.BtnEntryWatchClipboard.Text = "Watch clipboard";
			this.BtnEntryWatchClipboard.Click += new System.EventHandler(this.MenEntryWatchClipboard_Click);
			// 
			// BtnEntryCollectFromClipboard
			// 
			this.BtnEntryCollectFromClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BtnEntryCollectFromClipboard.Image = global::Dictionary.Properties.Resources.btn_collect_clipboard;
			this.BtnEntryCollectFromClipboard.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnEntryCollectFromClipboard.Name = "BtnEntryCollectFromClipboard";
			this.BtnEntryCollectFromClipboard.Size = new System.Drawing.Size(36, 36);
			this.BtnEntryCollectFromClipboard.Text = "Collect from clipboard";
			this.BtnEntryCollectFromClipboard.Click += new System.EventHandler(this.MenEntryCollectFromClipboard_Click);
			// 
			// FrmDictionary
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(509, 281);
			this.Controls.Add(this.TabFolders);
			this.Controls.Add(this.TlbMain);
			this.Controls.Add(this.MenMain);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.MenMain;
			this.Name = "FrmDictionary";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Dictionary";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDictionary_FormClosing);
			this.Shown += new System.EventHandler(this.FrmDictionary_Shown);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FrmDictionary_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FrmDictionary_DragEnter);
			this.Resize += new System.EventHandler(this.FrmDictionary_Resize);
			this.MenMain.ResumeLayout(false);
			this.MenMain.PerformLayout();
			this.PopTabfolder.ResumeLayout(false);
			this.PopTray.ResumeLayout(false);
			this.TlbMain.ResumeLayout(false);
			this.TlbMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip MenMain;
		private System.Windows.Forms.ToolStripMenuItem MenFile;
		private System.Windows.Forms.ToolStripMenuItem MenNew;
		private System.Windows.Forms.ToolStripMenuItem MenOpen;
		private System.Windows.Forms.ToolStripMenuItem MenSave;
		private System.Windows.Forms.ToolStripMenuItem MenSaveAs;
		private System.Windows.Forms.ToolStripMenuItem MenCreateBackup;
		private System.Windows.Forms.ToolStripSeparator MenFileLine01;
		private System.Windows.Forms.ToolStripMenuItem MenRecent;
		private System.Windows.Forms.ToolStripSeparator MenRecentLine;
		private System.Windows.Forms.ToolStripMenuItem MenClear;
		private System.Windows.Forms.ToolStripMenuItem MenDeactivate;
		private System.Windows.Forms.ToolStripSeparator MenFileLine02;
		private System.Windows.Forms.ToolStripMenuItem MenProperties;
		private System.Windows.Forms.ToolStripMenuItem MenQuit;
		private System.Windows.Forms.ToolStripMenuItem MenView;
		private System.Windows.Forms.ToolStripMenuItem MenEntry;
		private System.Windows.Forms.ToolStripMenuItem MenHelp;
		private System.Windows.Forms.ToolStripMenuItem MenUsage;
		private System.Windows.Forms.ToolStripMenuItem MenLicense;
		private System.Windows.Forms.ToolStripMenuItem MenReadMe;
        private System.Windows.Forms.ToolStripMenuItem MenCheckUpdate;
		private System.Windows.Forms.ToolStripSeparator MenHelpLine01;
		private System.Windows.Forms.ToolStripMenuItem MenInfo;
		private System.Windows.Forms.OpenFileDialog OpdFile;
		private System.Windows.Forms.SaveFileDialog SvdFile;
		private System.Windows.Forms.ToolStripMenuItem MenClose;
		private System.Windows.Forms.ToolStripMenuItem MenCloseAll;
		private System.Windows.Forms.ContextMenuStrip PopTabfolder;
		private System.Windows.Forms.ToolStripMenuItem PopClose;
		private System.Windows.Forms.ToolStripMenuItem PopCopyName;
		private System.Windows.Forms.ToolStripMenuItem MenPrint;
		private System.Windows.Forms.ToolStripMenuItem MenTabfolders;
		private System.Windows.Forms.ToolStripMenuItem MenOptions;
		private System.Windows.Forms.ToolStripMenuItem MenLanguage;
		private System.Windows.Forms.ToolStripMenuItem MenWindow;
		private System.Windows.Forms.ToolStripMenuItem MenTile;
		private System.Windows.Forms.ToolStripMenuItem MenTileVertical;
		private System.Windows.Forms.ToolStripMenuItem MenCascade;
		private System.Windows.Forms.ToolStripMenuItem MenArrangeIcons;
		private System.Windows.Forms.ToolStripSeparator MenWindowLine01;
		private System.Windows.Forms.ToolStripMenuItem MenNext;
		private System.Windows.Forms.ToolStripMenuItem MenPrevious;
		private System.Windows.Forms.ToolStripSeparator MenWindowLine02;
		private System.Windows.Forms.ToolStripMenuItem MenAllowMultiple;
		private System.Windows.Forms.ToolStripMenuItem MenEntryAdd;
		private System.Windows.Forms.ToolStripMenuItem MenEntryDelete;
		private System.Windows.Forms.ToolStripSeparator MenEntryLine01;
		private System.Windows.Forms.ToolStripMenuItem MenDate;
		private System.Windows.Forms.ToolStripMenuItem MenEntryClearAfterAdding;
		private System.Windows.Forms.ToolStripMenuItem MenEntryCut;
		private System.Windows.Forms.ToolStripMenuItem MenEntryCopy;
		private System.Windows.Forms.ToolStripMenuItem MenEntryPaste;
		private System.Windows.Forms.ToolStripSeparator MenEntryLine02;
		private System.Windows.Forms.ToolStripMenuItem MenSelectAll;
		private System.Windows.Forms.ToolStripMenuItem MenCopy;
		private System.Windows.Forms.ToolStripMenuItem MenClearExplanation;
		private System.Windows.Forms.ToolStripMenuItem MenClearTerm;
		private System.Windows.Forms.ToolStripMenuItem MenClearAll;
		private System.Windows.Forms.ToolStripMenuItem MenEdit;
		private System.Windows.Forms.ToolStripMenuItem MenSetPreset;
		private System.Windows.Forms.ToolStripMenuItem MenGetPreset;
		private System.Windows.Forms.ToolStripMenuItem MenUndo;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem MenFastEditing;
		private System.Windows.Forms.ToolStripMenuItem MenEditAllEntries;
		private System.Windows.Forms.ToolStripSeparator MenViewLine01;
		private System.Windows.Forms.ToolStripMenuItem MenAllEntries;
		private System.Windows.Forms.ToolStripMenuItem MenTranslator;
		private System.Windows.Forms.ToolStripSeparator MenViewLine02;
		private System.Windows.Forms.ToolStripMenuItem MenTrayIcon;
		private System.Windows.Forms.NotifyIcon TryTray;
		private System.Windows.Forms.ContextMenuStrip PopTray;
		private System.Windows.Forms.ToolStripMenuItem PopShowDictionary;
		private System.Windows.Forms.ToolStripMenuItem PopExit;
		private System.Windows.Forms.ToolStripMenuItem MenEntryModify;
		private System.Windows.Forms.ToolStripMenuItem MenAlwaysOnTop;
		private System.Windows.Forms.Timer TimClipboard;
		private System.Windows.Forms.ToolStripSeparator MenEntryLine03;
		private System.Windows.Forms.ToolStripMenuItem MenEntryWatchClipboard;
		private System.Windows.Forms.ToolStripMenuItem MenEntryCollectFromClipboard;
		private System.Windows.Forms.ToolStripMenuItem MenTraining;
		private System.Windows.Forms.ToolStripMenuItem MenCloseAllOthers;
		private System.Windows.Forms.ToolStripMenuItem PopCloseAllOthers;
        private System.Windows.Forms.ToolStripMenuItem MenOneInstance;
        private System.Windows.Forms.Timer TimMutex;
		private System.Windows.Forms.ToolStripMenuItem MenCategory;
		private System.Windows.Forms.ToolStripMenuItem MenEntryFirst;
		private ToolStripMenuItem MenEntryNext;
		private ToolStripMenuItem MenEntryPrevious;
		private ToolStripMenuItem MenEntryLast;
		private ToolStripMenuItem MenEntryCurrent;

		// Tool bar
		private System.Windows.Forms.ToolStrip TlbMain;
        private System.Windows.Forms.TabControl TabFolders;
		private System.Windows.Forms.ToolStripButton BtnNew;
		private System.Windows.Forms.ToolStripButton BtnOpen;
		private System.Windows.Forms.ToolStripButton BtnSave;
		private System.Windows.Forms.ToolStripButton BtnPrint;
		private System.Windows.Forms.ToolStripButton BtnProperties;
		private System.Windows.Forms.ToolStripSeparator BtnSeparator01;
		private System.Windows.Forms.ToolStripButton BtnAllEntries;
		private System.Windows.Forms.ToolStripButton BtnEditAllEntries;
		private System.Windows.Forms.ToolStripButton BtnEntryWatchClipboard;
		private System.Windows.Forms.ToolStripButton BtnTraining;
		private System.Windows.Forms.ToolStripSeparator BtnSeparator02;
		private System.Windows.Forms.ToolStripButton BtnEntryCollectFromClipboard;
		private System.Windows.Forms.ToolStripButton BtnOptions;
		private System.Windows.Forms.ToolStripMenuItem MenShowButtons;
    }
}
