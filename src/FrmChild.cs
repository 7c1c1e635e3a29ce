/*
 * Drives one glossary window: the term box, the rich explanation box, the category box and the
 * date label show entries of the window's own ClassDictionary. Buttons, keys, link clicks and
 * commands the parent sends through PerformAction all edit that dictionary. Most edit paths take
 * their values from parameters or, when those are empty, from the fields. They then change the
 * dictionary and refresh the fields through UpdateEntryValues or ClearEntryValues, and the caption
 * and counter through PerformUpdateTitles and PerformUpdateInfo. The m_bIsSearchResult flag is set
 * while the explanation box holds search output rather than one entry; add and modify ask for
 * confirmation while it is set. Closing asks to save through flags shared with the parent, so Yes
 * to all and No to all carry across windows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Dictionary
{
    /// <summary>
    /// Window for each opened file.
    /// </summary>
    public partial class FrmChild : Form
    {
        /// <summary>
        /// Commands the parent can run on this window; PerformAction maps each value to its
        /// handler.
        /// </summary>
        public enum ActionType
        { 
            SelectAll,
            Copy,
            ClearTerm,
            ClearExplanation,
            ClearAll,
            FastEditMode,
            EditData,
            SetPreset,
            GetPreset,
            OverviewData,
            Translator,
            SearchEntry,
            AddEntry,
            ModifyEntry,
            DeleteEntry,
            CutEntry,
            CopyEntry,
            PasteEntry,
            Undo,
            SaveChanges,
            Properties,
            Print,
            UpdateTitles,
            UpdateInfo,
            UpdateSettings,
            SetLanguage            
        }

        /// <summary>
        /// Target positions for PerformEntryNavigation; None makes that method return false without
        /// touching the fields.
        /// </summary>
        public enum EntryNavigation
        { 
            None,
            First,
            Last,
            Current,
            Next,
            Previous
        }

        private ClassInit           m_tLanguage;
        private ClassOptions        m_tOptions;
        /// <summary>
        /// The window's own copy of the colour set, created in the constructor and refreshed from
        /// the options in PerformUpdateSettings, so recolouring one window does not share a colour
        /// object with the options.
        /// </summary>
        private ClassFormColors     m_tFormColors;


        public ClassDictionary      m_tDictionary;
        public ClassTraining        m_tTraining;

        private FrmDictionary       m_tFormParent;
        /// <summary>
        /// Tab that mirrors this window's caption; it stays null until the parent assigns it, and
        /// PerformUpdateTitles checks for null before writing to it.
        /// </summary>
        public TabPage              m_tTabPage;

        public string               m_sFileName;
        public string               m_sTrainingFileName;
        /// <summary>
        /// Display name without the modified marker "*". It is used in message box titles and the
        /// print title, while the form caption may carry the marker.
        /// </summary>
        public string               m_sTitle;
        public string               m_sMFailedToOpen;
        public string               m_sMFailedToSave;
        public string               m_sMUnnamed;
        public string               m_sMQuitProgram;
        public string               m_sMSaveChanges;
        public string               m_sMDate;
        public string               m_sMConfirmSearchResult;   
 
        /// <summary>
        /// While m_bTerminate is set and m_bTerminateResponse is not, FrmChild_FormClosing cancels
        /// the close and tells the parent that closing is not allowed.
        /// </summary>
        private bool                m_bTerminate;
        private bool                m_bTerminateResponse;
        /// <summary>
        /// Re-entrancy guard for AddRecentSearchTerm. Changing CbbTerm items or text can raise
        /// SelectedIndexChanged, which is wired to BtnSearchEntry_Click and would call
        /// AddRecentSearchTerm again while the list is being changed.
        /// </summary>
        private bool                m_bRecentUpdate;
        /// <summary>
        /// Toggled by PerformFastEditMode; while it is set, every entry button except Add is
        /// disabled.
        /// </summary>
        private bool                m_bFastEditing;
        /// <summary>
        /// True while the explanation box shows search output instead of a single entry. Add and
        /// modify then ask before storing that text, and navigation, cut, paste and any key in the
        /// explanation box clear it.
        /// </summary>
        private bool                m_bIsSearchResult;

        /// <summary>
        /// Constructor.
        /// </summary>
        public FrmChild(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions, FrmDictionary tParent)
        {           
            InitializeComponent();

            Font = tFont;
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            // Copied so that later colour changes go through CopyColorsTo in PerformUpdateSettings
            // instead of sharing the options object.
            m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();

            // The dictionary gets the charset and CSV separator from the options at creation; load
            // and save set the charset again before every file operation.
            m_tDictionary = new ClassDictionary(m_tOptions.m_sCharset);
            m_tDictionary.SetCSVSeparator(m_tOptions.m_sCSVSeparator);
            m_tTraining = new ClassTraining(m_tOptions.m_sCharset);
            
            m_tFormParent = tParent;
            m_tTabPage = null;
            m_bTerminate = false;
            m_bTerminateResponse = false;
            m_bRecentUpdate = false;
            m_bFastEditing = false;
            m_bIsSearchResult = false;

            PopExplanation.Font = SystemFonts.MenuFont;

            // Drops onto the rich explanation box go to the same handlers as drops on the form
            // itself, so a drop anywhere in the window reaches the parent's drop handler.
            EdtExplanation.AllowDrop = true;
            EdtExplanation.DragEnter += new DragEventHandler(FrmChild_DragEnter);
            EdtExplanation.DragDrop += new DragEventHandler(FrmChild_DragDrop);
            
            // Runs last because it needs both the controls and the dictionary. It also loads the
            // localized texts, including the "Unnamed" caption.
            PerformUpdateSettings(true);
        }

        /// <summary>
        /// Form closing call.
        /// </summary>
        private void FrmChild_FormClosing(object sender, FormClosingEventArgs e)
        {
            FrmMessageBox tMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this);
            FrmMessageBox.MessageBoxResult tResult;
            string sMessage, sTitle;
            bool bYesToAll;

            // Offering Yes to all and No to all only makes sense when several windows close
            // together, either because the MDI parent is closing or because the parent has set its
            // temporary close-all flag.
            bYesToAll = ((e.CloseReason == CloseReason.MdiFormClosing) || m_tFormParent.m_bTerminateAllTemp);

            // Closing is allowed by default; each branch that cancels the close resets this flag
            // so the parent can stop closing the other windows too.
            m_tFormParent.m_bTerminateAllowed = true;

            if (m_bTerminate && (m_bTerminateResponse == false))
            {
                m_bTerminate = true;
                m_tFormParent.m_bTerminateAllowed = false;
                e.Cancel = true;
            }
            else
            {
                // Once a previous window answered No to all, m_bTerminateAll is set and later
                // windows close without asking or saving.
                if (m_tDictionary.IsModified() && (m_tFormParent.m_bTerminateAll == false))
                {
                    // After a previous Yes to all, m_bSaveAll is set, so this window saves through
                    // the parent without asking.
                    if (m_tFormParent.m_bSaveAll == false)
                    {
                        sMessage = m_sMSaveChanges;
                        sTitle = ClassOptions.DICTIONARY_TITLE + " - " + m_sTitle;
                        if (bYesToAll == true)
                        {
                            tResult = tMessageBox.DoMessageBox(sMessage, sTitle, FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_NOTOALL_CANCEL);
                        }
                        else
                        {
                            tResult = tMessageBox.DoMessageBox(sMessage, sTitle, FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_NO_CANCEL);
                        }
                        switch (tResult)
                        { 
                            // Cancel keeps the window open and stops the parent's close-all run,
                            // and it drops any earlier Yes to all so that the next close asks
                            // again.
                            case FrmMessageBox.MessageBoxResult.MBR_CANCEL:
                                e.Cancel = true;
                                m_tFormParent.m_bTerminateAllowed = false;
                                m_tFormParent.m_bSaveAll = false;
                                return;

                            // The parent's save handler is called with this window as sender,
                            // so it saves this window's dictionary, not the active one.
                            case FrmMessageBox.MessageBoxResult.MBR_YES:
                                m_tFormParent.MenSave_Click(sender, e);
                                m_tFormParent.m_bSaveAll = false;
                                break;

                            // Only the shared flag is set here; this window closes without saving,
                            // and the flag also stops the prompt in later windows.
                            case FrmMessageBox.MessageBoxResult.MBR_NOTOALL:
                                m_tFormParent.m_bTerminateAll = true;
                                break;

                            // Saves this window and sets m_bSaveAll, so the later windows in the
                            // same close run take the else branch and save without a prompt.
                            case FrmMessageBox.MessageBoxResult.MBR_YESTOALL:
                                m_tFormParent.MenSave_Click(sender, e);
                                m_tFormParent.m_bSaveAll = true;
                                break;

                            default:
                                break;
                        }                       
                    }
                    else
                    {
                        m_tFormParent.MenSave_Click(sender, e);
                    }
                }

                e.Cancel = false;
            }

            e.Cancel = false;
        }

        /// <summary>
        /// Form closed call: the tab and the dictionary contents go only when the window has
        /// really closed, not when a later window cancels the close.
        /// </summary>
        private void FrmChild_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_tFormParent.RemoveMDIChildTab(this);
            m_tDictionary.ClearDictionary();
        }

        /// <summary>
        /// Drag and drop.
        /// </summary>
        private void FrmChild_DragEnter(object sender, DragEventArgs e)
        {
            // Always offers a copy effect, whatever data is dragged; the parent's drop handler
            // decides what to do with it.
            e.Effect = DragDropEffects.Copy;   
        }

        /// <summary>
        /// Drag and drop.
        /// </summary>
        private void FrmChild_DragDrop(object sender, DragEventArgs e)
        {
            // The window has no drop logic of its own; all drops go to the parent's handler with
            // the original sender and arguments.
            m_tFormParent.FrmDictionary_DragDrop(sender, e);     
        }

        /// <summary>
        /// Handle SearchEntry on Enter key.
        /// </summary>
        private void CbbTerm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a plain Enter starts a search; Enter combined with Ctrl or Shift passes through
            // to the combo box unchanged.
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter))
            {
                if ((e.Control == false) && (e.Shift == false))
                {
                    PerformAction(ActionType.SearchEntry);

                    e.Handled = true;
                    // Suppressing the key press keeps the combo box from processing Enter itself
                    // after the search has already run.
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Search button clicked.
        /// </summary>
        private void BtnSearchEntry_Click(object sender, EventArgs e)
        {
            PerformAction(ActionType.SearchEntry);
        }

        /// <summary>
        /// Add button clicked.
        /// </summary>
        private void BtnAddEntry_Click(object sender, EventArgs e)
        {
            PerformAddEntry();
        }

        /// <summary>
        /// Modify button clicked.
        /// </summary>
        private void BtnModifyEntry_Click(object sender, EventArgs e)
        {
            PerformModifyEntry();
        }

        /// <summary>
        /// Delete button clicked.
        /// </summary>
        private void BtnDeleteEntry_Click(object sender, EventArgs e)
        {
            PerformDeleteEntry("");
        }

        /// <summary>
        /// Last button clicked.
        /// </summary>
        private void BtnLastEntry_Click(object sender, EventArgs e)
        {
            PerformEntryNavigation(EntryNavigation.Previous);
        }

        /// <summary>
        /// Current button clicked.
        /// </summary>
        private void BtnCurrentEntry_Click(object sender, EventArgs e)
        {
            PerformEntryNavigation(EntryNavigation.Current);
        }

        /// <summary>
        /// Next button clicked.
        /// </summary>
        private void BtnNextEntry_Click(object sender, EventArgs e)
        {
            PerformEntryNavigation(EntryNavigation.Next);
        }

        /// <summary>
        /// Clicked on link.
        /// </summary>
        private void EdtExplanation_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            string sText = e.LinkText;
            string sLabel = "";

            // Links that contain the internal-link marker jump to another entry. All other link
            // text is treated as a web address.
            if (sText.Contains(ClassOptions.DICTIONARY_INTERNAL_LINK) == false)
            {
                Uri tUri;

                // If the text is not already an absolute URI, it is tried again with the http
                // scheme in front, so a bare host name still opens. Text that fails both attempts
                // is ignored.
                if ((Uri.TryCreate(sText, UriKind.Absolute, out tUri) == false) &&
                    (Uri.TryCreate(Uri.UriSchemeHttp + Uri.SchemeDelimiter + sText, UriKind.Absolute, out tUri) == false))
                {
                    return;
                }

                // File and UNC URIs are refused, so links in an explanation only open web-style
                // addresses and never local or network paths.
                if (tUri.IsFile || tUri.IsUnc)
                {
                    return;
                }

                m_tOptions.StartProcess(tUri.AbsoluteUri);
                return;
            }

            // The label is everything after the marker. For a link consisting of the marker
            // followed by a term, the term is searched as if it had been typed, and a marker with
            // nothing after it does nothing.
            sLabel = sText.Substring(ClassOptions.DICTIONARY_INTERNAL_LINK.Length, sText.Length - ClassOptions.DICTIONARY_INTERNAL_LINK.Length);
            if (sLabel != "")
            {
                PerformAction(ActionType.SearchEntry, sLabel);
            }
        }

        /// <summary>
        /// Handles some key events for the edit field.
        /// </summary>
        private void EdtExplanation_KeyDown(object sender, KeyEventArgs e)
        {
            RichTextBox tEdit = (RichTextBox)sender;

            // Ctrl+C, Ctrl+X and Ctrl+V go through the options' rich-edit helpers instead of the
            // box's default handling. The Shift test leaves Ctrl+Shift+C to the context menu's
            // plain-copy shortcut.
            if ((e.Control == true) && (e.Shift == false) && (e.KeyCode == Keys.C))
            { 
                m_tOptions.RichEditCopy(ref tEdit);
                e.Handled = true;
            }

            if ((e.Control == true) && (e.Shift == false) && (e.KeyCode == Keys.X))
            {
                m_tOptions.RichEditCut(ref tEdit);
                e.Handled = true;
            }

            if ((e.Control == true) && (e.Shift == false) && (e.KeyCode == Keys.V))
            {
                m_tOptions.RichEditPaste(ref tEdit);
                e.Handled = true;
            }

            // Any key, not only an editing one, clears the search-result flag, so text typed over
            // a search result can then be added or modified without a confirmation prompt.
            m_bIsSearchResult = false;
        }

        /// <summary>
        /// Selected context menu item.
        /// </summary>
        private void PopExplanationCut_Click(object sender, EventArgs e)
        {
            EdtExplanation.Cut();
        }

        /// <summary>
        /// Selected context menu item.
        /// </summary>
        private void PopExplanationCopy_Click(object sender, EventArgs e)
        {
            EdtExplanation.Copy();
        }

        /// <summary>
        /// Selected context menu item.
        /// </summary>
        private void PopExplanationCopyPlain_Click(object sender, EventArgs e)
        {
            // Copies only the unformatted selection; with nothing selected the clipboard is left
            // untouched.
            string sClip = EdtExplanation.SelectedText;

            if (sClip != "")
            {
                Clipboard.SetText(sClip);
            }
        }

        /// <summary>
        /// Selected context menu item.
        /// </summary>
        private void PopExplanationPaste_Click(object sender, EventArgs e)
        {
            EdtExplanation.Paste();
        }

        /// <summary>
        /// Selected context menu item.
        /// </summary>
        private void PopExplanationSelectAll_Click(object sender, EventArgs e)
        {
            EdtExplanation.SelectAll();
        }

        /// <summary>
        /// Adds the term to the list of recent terms.
        /// </summary>
        /// <param name="sTerm">Term.</param>
        /// <param name="bOnTop">Put the term to the first position?</param>
        public void AddRecentSearchTerm(string sTerm, bool bOnTop)
        {
            int i;

            // A nested call raised by the combo box events below returns at once, so the list is
            // only changed by the outer call.
            if (m_bRecentUpdate == true)
            {
                return;
            }

            m_bRecentUpdate = true;

            // Removes an existing copy first so the term appears only once. For example, adding
            // "b" on top to a, b, c gives b, a, c.
            for (i = 0; i < CbbTerm.Items.Count; i++)
            {
                if (CbbTerm.Items[i].ToString() == sTerm)
                {
                    CbbTerm.Items.RemoveAt(i);
                    break;
                }
            }

            if (bOnTop == true)
            {
                CbbTerm.Items.Insert(0, sTerm);
            }
            else
            {
                CbbTerm.Items.Add(sTerm);
            }

            // At most one item can be over the limit after a single insert, so removing the last
            // item once keeps the list at DICTIONARY_MAX_RECENT. When the term was appended at the
            // end, that removal takes out the term that was just added.
            if (CbbTerm.Items.Count > ClassOptions.DICTIONARY_MAX_RECENT)
            {
                CbbTerm.Items.RemoveAt(CbbTerm.Items.Count - 1);
            }

            // Only a term placed on top becomes the visible text, and the caret goes to its end
            // with no selection.
            if (bOnTop == true)
            {
                CbbTerm.Text = sTerm;
                CbbTerm.SelectionStart = CbbTerm.Text.Length;
                CbbTerm.SelectionLength = 0;
            }

            m_bRecentUpdate = false;
        }

        /// <summary>
        /// Start new dictionary.
        /// </summary>
        public void NewDictionaryFile()
        {
            // An empty file name marks the window as unnamed; PerformUpdateTitles shows the
            // localized "Unnamed" caption for it.
            m_sFileName = "";
            m_tDictionary.SetCharset(m_tOptions.m_sCharset);
            m_tDictionary.NewDictionary();
            PerformUpdateTitles(true);
        }

        /// <summary>
        /// Import given dictionary file.
        /// </summary>
        public bool LoadDictionaryFile(string sFileName)
        {
            FrmMessageBox tMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this);

            try
            {
                // The charset from the options is applied before every load, so a charset changed
                // in the settings applies to the next file opened.
                m_tDictionary.SetCharset(m_tOptions.m_sCharset);

                // Both a false result and an exception show the same error and clear m_sFileName,
                // so the caller only needs the returned bool.
                if (m_tDictionary.LoadDictionary(sFileName) == false)
                {
                    tMessageBox.DoMessageBox(m_sMFailedToOpen + " " + sFileName, FrmMessageBox.MessageBoxType.MBT_ERROR);
                    m_sFileName = "";
                    return false;
                }

                m_sFileName = sFileName;
                PerformUpdateTitles(true);
                // Categories are rebuilt after loading so that, when they are taken from the
                // dictionary, the loaded file's categories appear in the list.
                FillCategories();
            }
            catch (Exception)
            {
                tMessageBox.DoMessageBox(m_sMFailedToOpen + " " + sFileName, FrmMessageBox.MessageBoxType.MBT_ERROR);
                m_sFileName = "";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Save dictionary file.
        /// </summary>
        public bool SaveDictionaryFile(string sFileName)
        {
            FrmMessageBox tMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this);
            string sExtension;
            bool bCSV = false;

            try
            {
                m_tDictionary.SetCharset(m_tOptions.m_sCharset);

                // The format is chosen only from the lower-cased extension, so a name ending in
                // the CSV extension in any letter case is written as CSV.
                sExtension = Path.GetExtension(sFileName).ToLower();
                bCSV = (sExtension == ClassOptions.DICTIONARY_EXTENSION_CSV);

                if (m_tDictionary.SaveDictionary(sFileName, bCSV) == false)
                {
                    tMessageBox.DoMessageBox(m_sMFailedToSave + " " + sFileName, FrmMessageBox.MessageBoxType.MBT_ERROR);
                    m_sFileName = "";
                    return false;
                }

                // After a CSV write the method returns false and leaves m_sFileName and the
                // caption unchanged, so the window stays tied to its previous file name.
                if (bCSV == true)
                {
                    return false;
                }

                m_sFileName = sFileName;
                PerformUpdateTitles(true);
            }
            catch (Exception)
            {
                tMessageBox.DoMessageBox(m_sMFailedToSave + " " + sFileName, FrmMessageBox.MessageBoxType.MBT_ERROR);
                m_sFileName = "";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Make backup file.
        /// </summary>
        public bool BackupDictionaryFile()
        {
            string sNewName;
            string sFileName;
            string sPath;
            string sExtension;

            // An unnamed dictionary or a file that no longer exists on disk has nothing to back
            // up.
            if ((m_sFileName == "") || (System.IO.File.Exists(m_sFileName) == false))
            {
                return false;
            }

            try
            {
                sFileName = Path.GetFileNameWithoutExtension(m_sFileName);
                sPath = Path.GetDirectoryName(m_sFileName);
                sPath = m_tOptions.AddPathSeparator(sPath);
                sExtension = Path.GetExtension(m_sFileName);
                // The backup goes next to the original as name plus a timestamp in the
                // DICTIONARY_DATETIME_BACKUP format plus the original extension. For example,
                // "words.dic" becomes "words" followed by the timestamp and ".dic".
                sNewName = sPath + sFileName + DateTime.Now.ToString(ClassOptions.DICTIONARY_DATETIME_BACKUP) + sExtension;
                // Overwrite is allowed, so a second backup with the same timestamp replaces the
                // first instead of throwing.
                File.Copy(m_sFileName, sNewName, true);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true if in fast editing mode.
        /// </summary>
        public bool GetFastEditMode()
        {
            return m_bFastEditing;
        }

        /// <summary>
        /// Searches the given text as search word and shows the result.
        /// </summary>
        public bool SearchClipboardText(string sText)
        {
            string sResults;
            bool bDates;
            bool bCategories;

            // Dates and categories appear in search output only when they are shown in the window
            // and the option to include them in search results is also on.
            bDates = m_tOptions.m_bShowDate && m_tOptions.m_bShowDateCategoryInSearchResult;
            bCategories = m_tOptions.m_bShowCategory && m_tOptions.m_bShowDateCategoryInSearchResult;

            // Clipboard text shorter than the configured minimum is ignored. For example, with a
            // minimum of 3, "ab" returns false without searching.
            if ((sText == "") || (sText.Length < m_tOptions.m_iClipboardMinTermLength))
            {
                return false;
            }

            sResults = m_tDictionary.SearchEntry(sText, 
                m_tOptions.m_bUpdateIndexOnSearch, m_tOptions.m_bUpdateIndexFirstRowFound, bDates, bCategories);
            // The fields change only on a hit. This path neither marks the text as a search result
            // nor adds the term to the recent list.
            if (sResults != "")
            {
                CbbTerm.Text = sText;
                m_tOptions.RichEditSetText(ref EdtExplanation, sResults, Font);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Put the given clipboardtext into the dictionary.
        /// </summary>
        public bool CollectClipboardText(string sText)
        {
            if ((sText == "") || (sText.Length < m_tOptions.m_iClipboardMinTermLength))
            {
                return false;
            }

            // With unique terms on, text that already exists as a term is skipped. Without that
            // option duplicates are collected.
            if ((m_tDictionary.FindEntryIndex(sText, 0) != -1) && (m_tOptions.m_bUniqueTerms == true))
            {
                return false;
            }

            // Collected terms get the fixed explanation text from the options, because the
            // clipboard only supplies the term.
            m_tDictionary.AddEntry(sText, m_tOptions.m_sClipboardCollectExplanation);
            PerformUpdateTitles(true);

            return true;
        }

        /// <summary>
        /// Perform action from menu/keyboard.
        /// </summary>
        public bool PerformAction(ActionType tActionType, string sValue1 = "", string sValue2 = "")
        {
            // Handlers that report success return their own result; every other command falls
            // through and returns true. The two optional values are used only by search, add,
            // modify and delete.
            switch (tActionType)
            {
                case ActionType.SelectAll:
                    EdtExplanation.SelectAll();
                    break;

                case ActionType.Copy:
                    m_tOptions.RichEditCopy(ref EdtExplanation);
                    break;

                case ActionType.ClearExplanation:
                    m_tOptions.RichEditSetText(ref EdtExplanation, "", Font);
                    break;

                // Clearing the term also empties the recent-search list held in the combo box
                // items.
                case ActionType.ClearTerm:
                    CbbTerm.Text = "";
                    CbbTerm.Items.Clear();
                    break;

                // Empties the recent list and then all entry fields, including category and date,
                // while leaving the dictionary untouched.
                case ActionType.ClearAll:
                    CbbTerm.Items.Clear();
                    ClearEntryValues();
                    break;

                case ActionType.FastEditMode:
                    PerformFastEditMode();
                    break;

                case ActionType.EditData:
                    return PerformEditData();

                case ActionType.SetPreset:
                    // The preset stores the explanation as plain text, so formatting in the box is
                    // not kept when the preset is restored.
                    m_tOptions.m_sPresetTerm = CbbTerm.Text;
                    m_tOptions.m_sPresetExplanation = EdtExplanation.Text;
                    break;

                case ActionType.GetPreset:
                    CbbTerm.Text = m_tOptions.m_sPresetTerm;
                    m_tOptions.RichEditSetText(ref EdtExplanation, m_tOptions.m_sPresetExplanation, Font);
                    break;

                case ActionType.OverviewData:
                    return PerformOverviewData();

                case ActionType.Translator:
                    return PerformTranslator();

                case ActionType.SearchEntry:
                    return PerformSearchEntry(sValue1);

                case ActionType.AddEntry:
                    return PerformAddEntry(sValue1, sValue2);

                case ActionType.ModifyEntry:
                    return PerformModifyEntry(sValue1, sValue2);

                case ActionType.DeleteEntry:
                    return PerformDeleteEntry(sValue1);

                case ActionType.CutEntry:
                    return PerformCut(false);

                case ActionType.CopyEntry:
                    return PerformCut(true);

                case ActionType.PasteEntry:
                    return PerformPaste();

                case ActionType.Undo:
                    PerformUndo();
                    break;

                case ActionType.SaveChanges:
                    return PerformSaveChanges();

                case ActionType.Print:
                    PerformPrint();
                    break;

                case ActionType.Properties:
                    PerformProperties();
                    return true;

                case ActionType.UpdateTitles:
                    PerformUpdateTitles(true);
                    break;

                case ActionType.UpdateInfo:
                    PerformUpdateInfo();
                    break;

                case ActionType.UpdateSettings:
                    PerformUpdateSettings(true);
                    break;

                case ActionType.SetLanguage:
                    SetLanguage();
                    break;

                default:
                    break;
            }
            
            return true;
        }

        /// <summary>
        /// Search entry in dictionary.
        /// </summary>
        private bool PerformSearchEntry(string sEntry="")
        {
            string sResultEntries;
            bool bDates;
            bool bCategories;

            sResultEntries = "";
            bDates = m_tOptions.m_bShowDate && m_tOptions.m_bShowDateCategoryInSearchResult;
            bCategories = m_tOptions.m_bShowCategory && m_tOptions.m_bShowDateCategoryInSearchResult;

            // An empty argument means "use the term box". When both are empty, the category box is
            // searched instead.
            if (sEntry == "")
            {
                sEntry = CbbTerm.Text;
            } 

            if (sEntry != "")
            {
                sResultEntries = m_tDictionary.SearchEntry(sEntry, 
                    m_tOptions.m_bUpdateIndexOnSearch, m_tOptions.m_bUpdateIndexFirstRowFound, bDates, bCategories);
            }
            else
            {
                // With neither a term nor a category, sResultEntries stays empty and the
                // explanation box below is cleared.
                if (CbbCategory.Text != "")
                {
                    sResultEntries = m_tDictionary.SearchEntryByCategory(CbbCategory.Text, 
                        m_tOptions.m_bUpdateIndexOnSearch, m_tOptions.m_bUpdateIndexFirstRowFound, bDates, bCategories);
                }
            }

            // The result is always written, so a search without hits also empties the explanation
            // box.
            m_tOptions.RichEditSetText(ref EdtExplanation, sResultEntries, Font);
            // Only searches with hits enter the recent list and set the search-result flag.
            if (sResultEntries != "")
            {
                AddRecentSearchTerm(sEntry, true);
                m_bIsSearchResult = true;
            }

            // Category and date are cleared because the box now shows a result list instead of one
            // entry with its own metadata.
            CbbCategory.Text = "";
            LblDateValue.Text = "";
            PerformUpdateInfo();

            return (sResultEntries != "");
        }

        /// <summary>
        /// Adds entry to dictionary.
        /// </summary>
        private bool PerformAddEntry(string sTerm="", string sExplanation="", string sCategory="")
        {
            int iIndex = -1;
            int iModifyIndex = -1;

            // Empty strings mean "not given", so each missing value is taken from its field; a
            // caller cannot pass an intentionally empty value.
            if (sTerm == "")
            {
                sTerm = CbbTerm.Text;
            }

            if (sExplanation == "")
            {
                sExplanation = m_tOptions.RichEditCorrectLineFeed(EdtExplanation.Text);
            }

            if (sCategory == "")
            {
                sCategory = CbbCategory.Text;
            }

            // Without both term and explanation nothing is stored. The index moves to the last
            // row, which is -1 for an empty dictionary, and the fields are cleared.
            if ((sTerm == null) || (sTerm.Length == 0) || (sExplanation == null) || (sExplanation.Length == 0))
            {
                // GetRows() - 1 is -1 on an empty dictionary, so the current index is set to -1 in
                // that case.
                m_tDictionary.SetCurrentIndex(m_tDictionary.GetRows() - 1);                
                ClearEntryValues();
                PerformUpdateInfo();
                return false;
            }

            // When the box holds a search result, the user must confirm with Yes; No or Cancel
            // stop the add before the dictionary changes.
            if (CheckForSearchResult() == true)
            {
                return false;
            }

            // Without unique terms, every add appends a new entry even if the term already exists.
            if (m_tOptions.m_bUniqueTerms == false)
            {
                m_tDictionary.AddEntry(sTerm, sExplanation, sCategory);
            }
            else
            {
                // The search for an existing term starts at index 0. A hit turns the add into an
                // overwrite of that entry.
                iIndex = m_tDictionary.FindEntryIndex(sTerm, 0);
                if (iIndex == -1)
                {
                    m_tDictionary.AddEntry(sTerm, sExplanation, sCategory);
                }
                else
                { 
                    // With append mode, the old plain explanation, the configured joining text and
                    // the new text are joined. For example, "A" with joining text "; " and new
                    // text "B" becomes "A; B". Without append mode, the new text replaces the old.
                    if (m_tOptions.m_bUniqueTermsAppend == true)
                    {
                        sExplanation = m_tDictionary.GetExplanationPlain(iIndex) + m_tOptions.m_sUniqueTermAppendText + sExplanation;
                    }
                    iModifyIndex = iIndex;
                }
            }

            // iModifyIndex is only set when a unique term already existed, so an overwrite happens
            // only in that case.
            if (iModifyIndex >= 0)
            {
                m_tDictionary.SetEntry(sTerm, sExplanation, sCategory, iModifyIndex);
            }

            // The fields are cleared after storing when the option is on; otherwise they show the
            // stored entry.
            if (m_tOptions.m_bClearAfterAdding)
            {
                ClearEntryValues();
                CbbTerm.Text = "";
                m_tOptions.RichEditSetText(ref EdtExplanation, "", Font);
            }
            else
            {
                // The current index is the appended, merged or overwritten entry.
                UpdateEntryValues(m_tDictionary.GetCurrentIndex());
            }

            PerformUpdateTitles(false);
            PerformUpdateInfo();
            return true;
        }

        /// <summary>
        /// Modifies the selected entry with selected entry.
        /// </summary>
        private bool PerformModifyEntry(string sTerm="", string sExplanation="", string sCategory="")
        {
            int iIndex = -1;
            int iModifyIndex = -1;

            if (sTerm == "")
            {
                sTerm = CbbTerm.Text;
            }

            if (sExplanation == "")
            {
                sExplanation = m_tOptions.RichEditCorrectLineFeed(EdtExplanation.Text);
            }

            if (sCategory == "")
            {
                sCategory = CbbCategory.Text;
            }

            if ((sTerm == null) || (sTerm.Length == 0) || (sExplanation == null) || (sExplanation.Length == 0))
            {
                return false;
            }

            if (CheckForSearchResult() == true)
            {
                return false;
            }
     
            // Modify works on the current entry, not on the entry whose term matches, so changing
            // the term box renames the current entry.
            iIndex = m_tDictionary.GetCurrentIndex();

            // If the current index is outside the table, the entry is looked up by its term
            // instead.
            if ((iIndex < 0) || (iIndex >= m_tDictionary.GetRows()))
            {
                iIndex = m_tDictionary.FindEntryIndex(sTerm, 0);
            }

            // If no entry is found either way, a row is appended and filled, so modify then
            // behaves like add.
            if (iIndex == -1)
            {
                m_tDictionary.AddRows(1);
                iModifyIndex = m_tDictionary.GetRows() - 1;
            }
            else
            { 
                iModifyIndex = iIndex;
            }

            // Writes term, explanation and category into the chosen row, overwriting all three
            // values.
            m_tDictionary.SetEntry(sTerm, sExplanation, sCategory, iModifyIndex);

            if (m_tOptions.m_bClearAfterAdding)
            {
                ClearEntryValues();
            }
            else
            {
                UpdateEntryValues(iModifyIndex);
            }

            PerformUpdateTitles(false);
            PerformUpdateInfo();
            return true;
        }

        /// <summary>
        /// Deletes the selected entry from dictionary.
        /// </summary>
        private bool PerformDeleteEntry(string sTerm="")
        {
            bool bOk;

            // An empty argument falls back to the term box, as in add and modify.
            if (sTerm == "")
            {
                sTerm = CbbTerm.Text;
            }

            // With no term, the index goes back to the first row and the fields are cleared; the
            // dictionary is not changed.
            if ((sTerm == null) || (sTerm.Length == 0))
            {
                m_tDictionary.SetCurrentIndex(0);
                ClearEntryValues();
                PerformUpdateInfo();
                return false;
            }

            // DeleteEntry is first called once for the term.
            bOk = m_tDictionary.DeleteEntry(sTerm);
            // With delete-all, DeleteEntry is called again until it returns false, so every entry
            // with that term is removed. Otherwise only the one removed by the first call goes.
            if (m_tOptions.m_bUniqueTermsDeleteAll == true)
            {
                while (bOk == true)
                {
                    bOk = m_tDictionary.DeleteEntry(sTerm);
                }
            }

            // The result only says that a term was given, not whether an entry matched; the fields
            // are cleared in both cases.
            ClearEntryValues();
            PerformUpdateTitles(false);
            PerformUpdateInfo();
            return true;
        }

        /// <summary>
        /// Shows a warning when trying to edit search result.
        /// </summary>
        private bool CheckForSearchResult()
        {
            // Outside search-result mode nothing is asked, and false lets the caller go on.
            if (m_bIsSearchResult == false)
            {
                return false;
            }

            FrmMessageBox tMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this);
            FrmMessageBox.MessageBoxResult tResult;
            string sMessage;
            string sTitle;

            sMessage = m_sMConfirmSearchResult;
            sTitle = ClassOptions.DICTIONARY_TITLE + " - " + m_sTitle;
            // The prompt uses the window's title without the modified marker.
            tResult = tMessageBox.DoMessageBox(sMessage, sTitle, FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_NO_CANCEL);
            // True means "stop": both No and Cancel return true. Only Yes, or any other answer,
            // lets the edit go on.
            if (tResult == FrmMessageBox.MessageBoxResult.MBR_NO)
            {
                return true;
            }

            if (tResult == FrmMessageBox.MessageBoxResult.MBR_CANCEL)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Performs an entry navigation.
        /// </summary>
        public bool PerformEntryNavigation(EntryNavigation tPosition)
        {
            int iIndex = 0;

            // None changes nothing and reports false; every other value leads to a repaint of the
            // fields.
            if (tPosition == EntryNavigation.None)
            {
                return false;
            }

            switch (tPosition)
            { 
                case EntryNavigation.First:
                    iIndex = 0;
                    break;

                // On an empty dictionary, GetRows() - 1 is -1, so it is clamped to 0.
                // UpdateEntryValues then clears the fields because index 0 is out of range.
                case EntryNavigation.Last:
                    iIndex = m_tDictionary.GetRows() - 1;
                    if (iIndex < 0)
                    {
                        iIndex = 0;
                    }
                    break;

                case EntryNavigation.Current:
                    iIndex = m_tDictionary.GetCurrentIndex();
                    break;

                // The next and previous indexes come from the dictionary, so the behaviour at
                // either end depends on ClassDictionary.
                case EntryNavigation.Next:
                    iIndex = m_tDictionary.GetNextEntry();
                    break;

                case EntryNavigation.Previous:
                    iIndex = m_tDictionary.GetPreviousEntry();
                    break;

                default:
                    break;
            }

            // The index is stored before the fields are filled, so later modify and cut calls act
            // on the entry being shown.
            m_tDictionary.SetCurrentIndex(iIndex);
            UpdateEntryValues(iIndex);
            // The fields now hold one real entry, so add and modify no longer need confirmation.
            m_bIsSearchResult = false;
            PerformUpdateInfo();

            return true;
        }

        /// <summary>
        /// Cuts or copies the entry to clipboard.
        /// </summary>
        private bool PerformCut(bool bCopyOnly)
        {
            string sCopyText;

            // An empty text means there is no entry at the current index. In that case nothing is
            // copied and nothing is deleted.
            sCopyText = m_tDictionary.GetAsClipboardText(m_tDictionary.GetCurrentIndex());
            if (sCopyText == "")
            {
                return false;
            }

            Clipboard.SetText(sCopyText);

            // Cut and copy share this method. Cut only goes on to delete the row after the
            // clipboard has been filled successfully.
            if (bCopyOnly == false)
            {
                // The undo buffer is filled before the row is deleted, so the row's data can still
                // be read and DoUndo can restore it.
                m_tDictionary.FillUndoBuffer(ClassDictionary.UndoType.Deleted, m_tDictionary.GetCurrentIndex());
                m_tDictionary.DeleteRow(m_tDictionary.GetCurrentIndex());
                ClearEntryValues();
                PerformUpdateTitles(true);
            }

            m_bIsSearchResult = false;
            return true;
        }

        /// <summary>
        /// Pastes from clipboard to dictionary.
        /// </summary>
        public bool PerformPaste()
        {
            int iIndex;
            string sClipboard;

            sClipboard = Clipboard.GetText();
            // Clipboard text without the entry break marker is ignored, so plain text on the
            // clipboard never creates an entry.
            if ((sClipboard == "") || (sClipboard.Contains(ClassDictionary.csClipboardBreak) == false))
            {
                return false;
            }

            // Where the pasted entry goes depends on the fields. An empty term appends a new row
            // at the end.
            if (CbbTerm.Text != "")
            {
                if (EdtExplanation.Text != "")
                {
                    // When both term and explanation are filled, a new row is inserted at the
                    // current index instead of overwriting the entry shown.
                    iIndex = m_tDictionary.GetCurrentIndex();
                    m_tDictionary.InsertRow(iIndex);
                }
                else
                {
                    // When there is a term but no explanation, the current row is overwritten by
                    // the pasted entry.
                    iIndex = m_tDictionary.GetCurrentIndex();
                }
            }
            else
            {
                // The new last row is the paste target, at index GetRows() - 1 after the row is
                // added.
                m_tDictionary.AddRows(1);
                iIndex = m_tDictionary.GetRows() - 1;
            }

            // The clipboard text is split into entry values in the chosen row, and the fields then
            // show that row.
            m_tDictionary.SetFromClipboardText(sClipboard, iIndex);
            UpdateEntryValues(iIndex);
            PerformUpdateTitles(true);
            m_bIsSearchResult = false;
            return true;
        }

        /// <summary>
        /// Last action is undone.
        /// </summary>
        private bool PerformUndo()
        {
            bool bOk;

            // The caption is refreshed only when an undo step was actually applied.
            bOk = m_tDictionary.DoUndo();
            if (bOk == true)
            {
                PerformUpdateTitles(true);
            }

            return bOk;
        }

        /// <summary>
        /// Saves the changed file to a new file name.
        /// </summary>
        private bool PerformSaveChanges()
        { 
            FrmMessageBox tMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this);
            FrmMessageBox.MessageBoxResult tResult;
            string sMessage;
            string sTitle;

            // With no changes there is nothing to ask about; true lets the caller go on.
            if (m_tDictionary.IsModified() == false)
            {
                return true;
            }

            sMessage = m_sMSaveChanges + m_sTitle;
            sTitle = ClassOptions.DICTIONARY_TITLE + " - " + m_sTitle;
            tResult = tMessageBox.DoMessageBox(sMessage, sTitle, FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_NO_CANCEL);
            // Only Cancel returns false. No goes on without saving, and Yes runs the parent's Save
            // As before returning true.
            if (tResult == FrmMessageBox.MessageBoxResult.MBR_CANCEL)
            {
                return false;
            }

            if (tResult == FrmMessageBox.MessageBoxResult.MBR_YES)
            {
                m_tFormParent.MenSaveAs_Click(null, null);
            }

            return true;
        }

        /// <summary>
        /// Shows the properties window.
        /// </summary>
        private void PerformProperties()
        {
            FrmProperties tProperties = new FrmProperties(Font, m_tLanguage, m_tOptions, this);

            tProperties.ShowDialog();
            tProperties.Dispose();
        }

        /// <summary>
        /// Prints the active table.
        /// </summary>
        public void PerformPrint()
        {
            ClassTable tContent = new ClassTable(m_tOptions.m_sCharset);
            ClassTable tColumnWidth = new ClassTable(m_tOptions.m_sCharset);
            string sTitle;

            // The print title is the window name plus the current local time.
            sTitle = m_sTitle + " - " + DateTime.Now.ToString(ClassOptions.DICTIONARY_DATETIME_FORMAT);

            // There are four layouts, each with column widths that add up to 100: term and
            // explanation, then date, category or both. Row 0 holds the header texts.
            if (m_tOptions.m_bShowDate && (m_tOptions.m_bShowCategory == false))
            {
                tColumnWidth.RedefineTable(3, 1);
                tContent.RedefineTable(3, m_tDictionary.GetRows() + 1);
                tColumnWidth.SetValue(0, 0, 35);
                tColumnWidth.SetValue(1, 0, 45);
                tColumnWidth.SetValue(2, 0, 20);
                tContent.SetValue(2, 0, m_sMDate);
            }
            else if ((m_tOptions.m_bShowDate == false) && m_tOptions.m_bShowCategory)
            {
                tColumnWidth.RedefineTable(3, 1);
                tContent.RedefineTable(3, m_tDictionary.GetRows() + 1);
                tColumnWidth.SetValue(0, 0, 35);
                tColumnWidth.SetValue(1, 0, 45);
                tColumnWidth.SetValue(2, 0, 20);
                tContent.SetValue(2, 0, LblCategory.Text);
            }
            else if ((m_tOptions.m_bShowDate == false) && (m_tOptions.m_bShowCategory == false))
            {
                tColumnWidth.RedefineTable(2, 1);
                tContent.RedefineTable(2, m_tDictionary.GetRows() + 1);
                tColumnWidth.SetValue(0, 0, 40);
                tColumnWidth.SetValue(1, 0, 60);
            }
            else
            {
                // Both date and category are shown, so four columns are used, with the date in
                // column 2 and the category in column 3.
                tColumnWidth.RedefineTable(4, 1);
                tContent.RedefineTable(4, m_tDictionary.GetRows() + 1);
                tColumnWidth.SetValue(0, 0, 30);
                tColumnWidth.SetValue(1, 0, 40);
                tColumnWidth.SetValue(2, 0, 20);
                tColumnWidth.SetValue(3, 0, 10);
                tContent.SetValue(2, 0, m_sMDate);
                tContent.SetValue(3, 0, LblCategory.Text);
            }

            // Term and explanation headers are always columns 0 and 1, and use the current
            // localized label texts.
            tContent.SetValue(0, 0, LblTerm.Text);
            tContent.SetValue(1, 0, LblExplanation.Text);

            // Entry i goes to table row i + 1 below the header. For example, three entries with
            // only dates shown give a 3 by 4 table.
            for (int i = 0; i < m_tDictionary.GetRows(); i++)
            {
                tContent.SetValue(0, i + 1, m_tDictionary.GetTerm(i));
                tContent.SetValue(1, i + 1, m_tDictionary.GetExplanationPlain(i));
                if (m_tOptions.m_bShowDate)
                {
                    tContent.SetValue(2, i + 1, m_tDictionary.GetDate(i));
                }
                // The category is in column 3 when dates are shown and moves to column 2 when they
                // are not.
                if (m_tOptions.m_bShowCategory && (m_tOptions.m_bShowDate == true))
                {
                    tContent.SetValue(3, i + 1, m_tDictionary.GetCategory(i));
                }
                if (m_tOptions.m_bShowCategory && (m_tOptions.m_bShowDate == false))
                {
                    tContent.SetValue(2, i + 1, m_tDictionary.GetCategory(i));
                }
            }

            FrmPrintPreview tPreview = new FrmPrintPreview(Font, m_tLanguage, m_tOptions, tContent, tColumnWidth, sTitle);
            tPreview.ShowDialog();
            tPreview.Dispose();
        }

        /// <summary>
        /// Fast editing functions.
        /// </summary>
        private void PerformFastEditMode()
        {
            // Search, modify, delete and all navigation buttons are disabled in fast edit mode;
            // only Add stays available.
            m_bFastEditing = !m_bFastEditing;

            BtnSearchEntry.Enabled = !m_bFastEditing;
            BtnModifyEntry.Enabled = !m_bFastEditing;
            BtnDeleteEntry.Enabled = !m_bFastEditing;
            BtnCurrentEntry.Enabled = !m_bFastEditing;
            BtnNextEntry.Enabled = !m_bFastEditing;
            BtnLastEntry.Enabled = !m_bFastEditing;
        }

        /// <summary>
        /// Edits dictionary data.
        /// </summary>
        private bool PerformEditData()
        {
            FrmEditData tEditData = new FrmEditData(this.Font, m_tLanguage, ref m_tOptions, ref m_tDictionary);

            // The shown entry and the caption are refreshed only on OK, since the dialog works on
            // the dictionary passed by reference; the fields then show the entry now at the
            // current index, so a later modify does not write the old fields over another entry.
            bool bOk = (tEditData.ShowDialog() == DialogResult.OK);

            tEditData.Dispose();
            if (bOk)
            {
                BtnCurrentEntry_Click(null, null);
                PerformUpdateTitles(true);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Calls editing overview.
        /// </summary>
        private bool PerformOverviewData()
        {
            FrmOverview tOverview = new FrmOverview(this.Font, m_tLanguage, ref m_tOptions, m_tDictionary);
            bool bChanged = false;

            // The dialog is placed at the position stored in the options before it is shown.
            m_tOptions.m_tOverviewDataPos.SetToForm(tOverview);
            
            if (tOverview.ShowDialog() == DialogResult.OK)
            {
                // On OK, the dialog's data is copied back into the window's dictionary before the
                // selection is applied.
                tOverview.GetAllData(ref m_tDictionary);
                // When an entry is selected, it becomes current and the current-entry button
                // handler shows it in the fields.
                if (tOverview.GetSelectedEntry() != -1)
                {
                    m_tDictionary.SetCurrentIndex(tOverview.GetSelectedEntry());
                    BtnCurrentEntry_Click(null, null);
                }
                
                PerformUpdateTitles(true);
                bChanged = true;
            }

            // The dialog's data and the dialog are released whether the user pressed OK or not.
            tOverview.ClearAllData();
            tOverview.Dispose();

            return bChanged;
        }

        /// <summary>
        /// Calls window for translation.
        /// </summary>
        private bool PerformTranslator()
        {
            FrmTranslator tTranslator = new FrmTranslator(this.Font, m_tLanguage, ref m_tOptions, m_tDictionary);
            
            // As with the overview, the stored position is applied first; the result only reports
            // whether OK was pressed.
            m_tOptions.m_tTranslatorPos.SetToForm(tTranslator);
            
            bool bOk = (tTranslator.ShowDialog() == DialogResult.OK);

            tTranslator.Dispose();
            return bOk;
        }

        /// <summary>
        /// Update titles.
        /// </summary>
        private void PerformUpdateTitles(bool bUpdateInfoToo)
        {
            // A named file that no longer exists on disk is shown as unnamed.
            if ((m_sFileName != "") && (File.Exists(m_sFileName) == true))
            {
                this.Text = Path.GetFileName(m_sFileName);
                // m_sTitle is taken before the "*" is added, so it never carries the modified
                // marker.
                m_sTitle = this.Text;
                if (m_tDictionary.IsModified())
                {
                    this.Text = this.Text + "*";
                }

                // The tab mirrors the caption including the marker.
                if (m_tTabPage != null)
                {
                    m_tTabPage.Text = this.Text;
                }
            }
            else
            {
                // m_sMUnnamed is only filled by SetLanguage, which is why PerformUpdateSettings
                // calls this again after loading the texts.
                this.Text = m_sMUnnamed;
                m_sTitle = this.Text;
                if (m_tDictionary.IsModified())
                {
                    this.Text = this.Text + "*";
                }

                if (m_tTabPage != null)
                {
                    m_tTabPage.Text = this.Text;
                }
            }

            // Callers that refresh the info line themselves pass false to avoid doing it twice.
            if (bUpdateInfoToo)
            {
                PerformUpdateInfo();
            }
        }

        /// <summary>
        /// Update info display.
        /// </summary>
        private void PerformUpdateInfo()
        {
            // An empty dictionary always shows "0 [0]", whatever the current index is.
            if (m_tDictionary.GetRows() == 0)
            {
                LblInformation.Text = "0 [0]";
                return;
            }

            // Shows "total [current]" with a 1-based position. For example, 12 entries with
            // current index 4 give "12 [5]".
            LblInformation.Text = m_tDictionary.GetRows().ToString() + " [" + (m_tDictionary.GetCurrentIndex() + 1).ToString() + "]";
        }

        /// <summary>
        /// Update settings given from property form.
        /// </summary>
        private void PerformUpdateSettings(bool bSetLanguage)
        {
            PnlCategory.Visible = m_tOptions.m_bShowCategory;
            PnlDate.Visible = m_tOptions.m_bShowDate;
            // This runs before SetLanguage, so on the first call the unnamed caption is still
            // empty. It is set correctly by the second call further down.
            PerformUpdateTitles(true);

            // The window font and the explanation box font both follow the options font, so a font
            // change applies to the labels and the rich text box.
            Font = m_tOptions.m_tFont;
            m_tDictionary.SetCSVSeparator(m_tOptions.m_sCSVSeparator);
            m_tDictionary.SetNoSubStringSearch(m_tOptions.m_bNoSubstringSearch);
            m_tDictionary.SetNoViceVersaSearch(m_tOptions.m_bNoViceVersaSearch);
            m_tDictionary.SetMaxResults(m_tOptions.m_iMaxSearchResults);
            m_tDictionary.SetWildcard(m_tOptions.m_sSearchWildcard);

            // Colours are copied into the window's own set and then applied to all controls of the
            // form.
            m_tOptions.m_tFormColors.CopyColorsTo(ref m_tFormColors);
            m_tFormColors.AssignColorsToForm(this);

            EdtExplanation.Font = m_tOptions.m_tFont;

            // Categories are reloaded because the presets or the option to take categories from
            // the dictionary may have changed.
            FillCategories();

            // Texts, counter and caption are refreshed in this order, so the caption gets the
            // newly loaded "Unnamed" string.
            if (bSetLanguage)
            {
                SetLanguage();
                PerformUpdateInfo();
                PerformUpdateTitles(false);
            }
        }

        /// <summary>
        /// Fills the category presets.
        /// </summary>
        private void FillCategories()
        {
            List<string> tCategories;

            // The presets come first, split at ";", followed by the dictionary's categories in
            // sorted order when that option is on.
            CbbCategory.Items.Clear();
            CbbCategory.Items.AddRange(m_tOptions.GetArrayFromString(m_tOptions.m_sCategoryPresets, ";"));
            if (m_tOptions.m_bCategoriesFromDictionary == true)
            {
                tCategories = m_tDictionary.GetAllCategories();
                tCategories.Sort();
                CbbCategory.Items.AddRange(tCategories.ToArray());
            }
        }

        /// <summary>
        /// Clears the edit box for entries.
        /// </summary>
        private void ClearEntryValues()
        {
            CbbTerm.Text = "";
            m_tOptions.RichEditSetText(ref EdtExplanation, "", Font);
            CbbCategory.Text = "";
            LblDateValue.Text = "";
        }

        /// <summary>
        /// Updates the fields.
        /// </summary>
        public void UpdateEntryValues(int iIndex)
        {
            // Any index outside the table, including -1, clears all fields instead of throwing.
            if ((iIndex < 0) || (iIndex >= m_tDictionary.GetRows()))
            {
                ClearEntryValues();
                return;
            }

            // Fills term, formatted explanation, category and date from the one row.
            CbbTerm.Text = m_tDictionary.GetTerm(iIndex);
            m_tOptions.RichEditSetText(ref EdtExplanation, m_tDictionary.GetExplanation(iIndex), Font);
            CbbCategory.Text = m_tDictionary.GetCategory(iIndex);
            LblDateValue.Text = m_tDictionary.GetDate(iIndex);
        }

        /// <summary>
        /// Set the labels and hints.
        /// </summary>
        private void SetLanguage()
        {
            // Each text is looked up by a key of the form "FrmChild.<control>", with the English
            // text as the fallback when the key is missing.
            LblTerm.Text = m_tLanguage.EntryGetString("FrmChild.LblTerm", "Term");
            BtnSearchEntry.Text = m_tLanguage.EntryGetString("FrmChild.BtnSearchEntry", "Search");
            LblExplanation.Text = m_tLanguage.EntryGetString("FrmChild.LblExplanation", "Explanation");
            LblCategory.Text = m_tLanguage.EntryGetString("FrmChild.LblCategory", "Category");
            LblDate.Text = m_tLanguage.EntryGetString("FrmChild.LblDate", "Date");

            PopExplanationCut.Text = m_tLanguage.EntryGetString("FrmChild.PopExplanationCut", "Cut");
            PopExplanationCopy.Text = m_tLanguage.EntryGetString("FrmChild.PopExplanationCopy", "Copy");
            PopExplanationCopyPlain.Text = m_tLanguage.EntryGetString("FrmChild.PopExplanationCopyPlain", "Copy (plain text)");
            PopExplanationPaste.Text = m_tLanguage.EntryGetString("FrmChild.PopExplanationPaste", "Paste");
            PopExplanationSelectAll.Text = m_tLanguage.EntryGetString("FrmChild.PopExplanationSelectAll", "Select all");

            TolTip.SetToolTip(BtnAddEntry, m_tLanguage.EntryGetString("FrmChild.BtnAddEntry", "Add/modify entry"));
            TolTip.SetToolTip(BtnModifyEntry, m_tLanguage.EntryGetString("FrmChild.BtnModifyEntry", "Modify entry"));
            TolTip.SetToolTip(BtnDeleteEntry, m_tLanguage.EntryGetString("FrmChild.BtnDeleteEntry", "Delete entry"));
            TolTip.SetToolTip(BtnLastEntry, m_tLanguage.EntryGetString("FrmChild.BtnLastEntry", "Last entry"));
            TolTip.SetToolTip(BtnCurrentEntry, m_tLanguage.EntryGetString("FrmChild.BtnCurrentEntry", "Current entry"));
            TolTip.SetToolTip(BtnNextEntry, m_tLanguage.EntryGetString("FrmChild.BtnNextEntry", "Next entry"));

            // Message texts are stored in fields because the closing, loading, saving,
            // confirmation and printing code reads them later.
            m_sMFailedToOpen = m_tLanguage.EntryGetString("FrmChild.m_sMFailedToOpen", "Failed to open file:");
            m_sMFailedToSave = m_tLanguage.EntryGetString("FrmChild.m_sMFailedToSave", "Failed to save file:");
            m_sMUnnamed = m_tLanguage.EntryGetString("FrmChild.m_sMUnnamed", "Unnamed");
            m_sMQuitProgram = m_tLanguage.EntryGetString("FrmChild.m_sMQuitProgram", "Quit program");
            m_sMSaveChanges = m_tLanguage.EntryGetString("FrmChild.m_sMSaveChanges", "You made changes. Do you want to save them?");
            m_sMDate = m_tLanguage.EntryGetString("FrmChild.m_sMDate", "Date");
            m_sMConfirmSearchResult = m_tLanguage.EntryGetString("FrmChild.m_sMConfirmSearchResult", "This is a search result. Are you sure to proceed?");
        }
    }
}
