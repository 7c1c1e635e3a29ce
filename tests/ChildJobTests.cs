// The jobs of one dictionary window, driven as the main window drives them.
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Dictionary.Tests
{
    /// <summary>
    /// The tests share one pattern: each points the settings at a fresh folder, starts the main
    /// window, works on the active dictionary window through PerformAction and
    /// PerformEntryNavigation, and closes the main window in a finally block. Where the dictionary
    /// is left modified, closing raises a FrmMessageBox that the test answers with BtnNo.
    /// </summary>
    public class ChildJobTests
    {
        /// <summary>
        /// The fields are looked up by control name through TestHelpers.Get, so renaming CbbTerm,
        /// EdtExplanation or CbbCategory breaks every test that fills an entry.
        /// </summary>
        private static void Fill(FrmChild tChild, string sTerm, string sExplanation, string sCategory)
        {
            TestHelpers.Get<ComboBox>(tChild, "CbbTerm").Text = sTerm;
            TestHelpers.Get<RichTextBox>(tChild, "EdtExplanation").Text = sExplanation;
            TestHelpers.Get<ComboBox>(tChild, "CbbCategory").Text = sCategory;
        }

        /// <summary>
        /// The RichTextBox text is normalised to bare "\n" line breaks, so the expected strings
        /// below can be written as "[term]\nexplanation" whichever line-break form the box returns.
        /// </summary>
        private static string Explanation(FrmChild tChild)
        {
            return TestHelpers.Get<RichTextBox>(tChild, "EdtExplanation").Text.Replace("\r\n", "\n");
        }

        private static string Term(FrmChild tChild)
        {
            return TestHelpers.Get<ComboBox>(tChild, "CbbTerm").Text;
        }

        /// <summary>
        /// Relies on the main window having opened an active empty child. The entries land as rows
        /// 0 house, 1 horse and 2 mouse, and later index checks depend on that order; only the
        /// first add's return value is checked.
        /// </summary>
        private static FrmChild NewChildWithThreeEntries(FrmDictionary tMain)
        {
            FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
            Fill(tChild, "house", "Haus", "building");
            Assert.True(tChild.PerformAction(FrmChild.ActionType.AddEntry));
            Fill(tChild, "horse", "Pferd", "animal");
            tChild.PerformAction(FrmChild.ActionType.AddEntry);
            Fill(tChild, "mouse", "small animal in the house", "animal");
            tChild.PerformAction(FrmChild.ActionType.AddEntry);
            return tChild;
        }

        [Fact]
        public void AddSearchNavigateModifyDeleteUndo()
        {
            TestHelpers.UseNewSettingsFolder();
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            try
            {
                FrmChild tChild = NewChildWithThreeEntries(tMain);
                // The title ending in "*" marks the dictionary as changed since its last save.
                Assert.Equal(3, tChild.m_tDictionary.GetRows());
                Assert.Equal("animal", tChild.m_tDictionary.GetCategory(1));
                Assert.EndsWith("*", tChild.Text);

                // Adding with an empty term changes nothing
                Fill(tChild, "", "nothing", "");
                // AddEntry returns false for an empty term and adds no row.
                Assert.False(tChild.PerformAction(FrmChild.ActionType.AddEntry));
                Assert.Equal(3, tChild.m_tDictionary.GetRows());

                // A search lists blocks of "[match]\nother side". The exact term comes first, then
                // entries whose explanation contains the word, shown reversed: explanation in
                // brackets, term below.
                tChild.PerformAction(FrmChild.ActionType.SearchEntry, "house");
                Assert.StartsWith("[house]\nHaus", Explanation(tChild));
                Assert.Contains("[small animal in the house]\nmouse", Explanation(tChild));
                // "*" works at either end or in the middle: "ho*" matches house and horse but not
                // mouse, "*se" matches mouse, and "h*e" matches horse but not mouse.
                tChild.PerformAction(FrmChild.ActionType.SearchEntry, "ho*");
                Assert.Contains("[horse]", Explanation(tChild));
                Assert.DoesNotContain("[mouse]", Explanation(tChild));
                tChild.PerformAction(FrmChild.ActionType.SearchEntry, "*se");
                Assert.Contains("[mouse]", Explanation(tChild));
                tChild.PerformAction(FrmChild.ActionType.SearchEntry, "h*e");
                Assert.Contains("[horse]", Explanation(tChild));
                Assert.DoesNotContain("[mouse]", Explanation(tChild));
                // Searching text that only occurs as an explanation gives the reversed block,
                // "[Pferd]" over "horse".
                tChild.PerformAction(FrmChild.ActionType.SearchEntry, "Pferd");
                Assert.StartsWith("[Pferd]\nhorse", Explanation(tChild));
                // With the term empty and only the category set, a search without an argument
                // filters by category. It finds horse and mouse (animal) and leaves out house
                // (building).
                Fill(tChild, "", "", "animal");
                tChild.PerformAction(FrmChild.ActionType.SearchEntry);
                Assert.Contains("[horse]", Explanation(tChild));
                Assert.DoesNotContain("[house]", Explanation(tChild));

                // Navigation follows row order: First gives house, Next horse, Last mouse,
                // Previous horse. This leaves row 1 as the shown entry that ModifyEntry changes
                // next.
                tChild.PerformEntryNavigation(FrmChild.EntryNavigation.First);
                Assert.Equal("house", Term(tChild));
                tChild.PerformEntryNavigation(FrmChild.EntryNavigation.Next);
                Assert.Equal("horse", Term(tChild));
                tChild.PerformEntryNavigation(FrmChild.EntryNavigation.Last);
                Assert.Equal("mouse", Term(tChild));
                tChild.PerformEntryNavigation(FrmChild.EntryNavigation.Previous);
                Assert.Equal("horse", Term(tChild));

                // ModifyEntry writes the field contents into the shown entry (row 1), and Undo
                // puts back "Pferd".
                TestHelpers.Get<RichTextBox>(tChild, "EdtExplanation").Text = "Ross";
                Assert.True(tChild.PerformAction(FrmChild.ActionType.ModifyEntry));
                Assert.Equal("Ross", tChild.m_tDictionary.GetExplanation(1));
                tChild.PerformAction(FrmChild.ActionType.Undo);
                Assert.Equal("Pferd", tChild.m_tDictionary.GetExplanation(1));

                // DeleteEntry with a term argument removes that term's row. After Undo, house is
                // back at row 0 with its category, so Undo restores both position and category.
                tChild.PerformAction(FrmChild.ActionType.DeleteEntry, "house");
                Assert.Equal(2, tChild.m_tDictionary.GetRows());
                tChild.PerformAction(FrmChild.ActionType.Undo);
                Assert.Equal("house", tChild.m_tDictionary.GetTerm(0));
                Assert.Equal("building", tChild.m_tDictionary.GetCategory(0));

                // Preset, then fast editing disables all but Add
                Fill(tChild, "tree", "Baum", "");
                // SetPreset stores the field contents, ClearAll empties the fields, and GetPreset
                // fills them again from the stored values.
                tChild.PerformAction(FrmChild.ActionType.SetPreset);
                tChild.PerformAction(FrmChild.ActionType.ClearAll);
                tChild.PerformAction(FrmChild.ActionType.GetPreset);
                Assert.Equal("tree", Term(tChild));
                Assert.Equal("Baum", Explanation(tChild));
                // The menu handler is called by name with null sender and arguments. In fast
                // editing mode the child turns off the search button but keeps the add button
                // enabled.
                TestHelpers.Call(tMain, "MenFastEditing_Click", null, null);
                Assert.True(tChild.GetFastEditMode());
                Assert.False(TestHelpers.Get<Button>(tChild, "BtnSearchEntry").Enabled);
                Assert.True(TestHelpers.Get<Button>(tChild, "BtnAddEntry").Enabled);
            }
            finally
            {
                // Closing the main window with the modified dictionary raises a question box,
                // which is answered with No.
                TestHelpers.WithDialog<FrmMessageBox>(tMain.Close, tBox => TestHelpers.Click(tBox, "BtnNo"));
            }
        }

        [Fact]
        public void DeleteTheShownEntryUndoOnceAndKeepAnAddedEntryInTheFields()
        {
            TestHelpers.UseNewSettingsFolder();
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            try
            {
                FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
                Fill(tChild, "bank", "Ufer", "");
                tChild.PerformAction(FrmChild.ActionType.AddEntry);
                // In a new settings folder the fields are cleared after a successful add, so the
                // term field is empty here.
                Assert.Equal("", Term(tChild));
                Fill(tChild, "bank", "Sitzbank", "");
                // The same term can be added twice; it becomes a second, separate row.
                tChild.PerformAction(FrmChild.ActionType.AddEntry);

                // Delete the second bank, the one shown: the first stays
                tChild.PerformEntryNavigation(FrmChild.EntryNavigation.Last);
                Assert.Equal("Sitzbank", Explanation(tChild));
                tChild.PerformAction(FrmChild.ActionType.DeleteEntry);
                Assert.Equal(1, tChild.m_tDictionary.GetRows());
                Assert.Equal("Ufer", tChild.m_tDictionary.GetExplanation(0));

                // Undo restores it once; a second Undo does nothing
                tChild.PerformAction(FrmChild.ActionType.Undo);
                Assert.Equal(2, tChild.m_tDictionary.GetRows());
                tChild.PerformAction(FrmChild.ActionType.Undo);
                Assert.Equal(2, tChild.m_tDictionary.GetRows());

                // Clear after adding off: the added entry stays in the fields; Undo removes it once
                tMain.m_tOptions.m_bClearAfterAdding = false;
                Fill(tChild, "kiwi", "Kiwi", "");
                tChild.PerformAction(FrmChild.ActionType.AddEntry);
                // With clearing turned off, the fields still show the added entry.
                Assert.Equal("kiwi", Term(tChild));
                Assert.Equal("Kiwi", Explanation(tChild));
                // The count of 2 shows the first Undo removed kiwi and the second changed nothing.
                tChild.PerformAction(FrmChild.ActionType.Undo);
                tChild.PerformAction(FrmChild.ActionType.Undo);
                Assert.Equal(2, tChild.m_tDictionary.GetRows());

                // Delete all entries of a term removes both banks
                tMain.m_tOptions.m_bUniqueTermsDeleteAll = true;
                tChild.PerformEntryNavigation(FrmChild.EntryNavigation.Last);
                tChild.PerformAction(FrmChild.ActionType.DeleteEntry);
                Assert.Equal(0, tChild.m_tDictionary.GetRows());
            }
            finally
            {
                TestHelpers.WithDialog<FrmMessageBox>(tMain.Close, tBox => TestHelpers.Click(tBox, "BtnNo"));
            }
        }

        [Fact]
        public void CutCopyAndPasteAnEntry()
        {
            TestHelpers.UseNewSettingsFolder();
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            try
            {
                FrmChild tChild = NewChildWithThreeEntries(tMain);
                tChild.PerformEntryNavigation(FrmChild.EntryNavigation.First);
                // Cutting the first entry (house) leaves horse at row 0 and mouse at row 1.
                Assert.True(tChild.PerformAction(FrmChild.ActionType.CutEntry));
                Assert.Equal(2, tChild.m_tDictionary.GetRows());
                Fill(tChild, "", "", "");
                // Pasting into empty fields appends the cut entry with its category at the end
                // (row 2). Copy and a second paste then add a fourth row.
                Assert.True(tChild.PerformAction(FrmChild.ActionType.PasteEntry));
                Assert.Equal("house", tChild.m_tDictionary.GetTerm(2));
                Assert.Equal("building", tChild.m_tDictionary.GetCategory(2));
                tChild.PerformAction(FrmChild.ActionType.CopyEntry);
                Fill(tChild, "", "", "");
                tChild.PerformAction(FrmChild.ActionType.PasteEntry);
                Assert.Equal(4, tChild.m_tDictionary.GetRows());

                // A term without explanation is overwritten by the paste; Undo brings it back
                tChild.m_tDictionary.SetCategory("", 1);
                tChild.PerformEntryNavigation(FrmChild.EntryNavigation.First);
                tChild.PerformEntryNavigation(FrmChild.EntryNavigation.Next);
                tChild.PerformAction(FrmChild.ActionType.CopyEntry);
                tChild.PerformEntryNavigation(FrmChild.EntryNavigation.First);
                // The shown entry is horse at row 0, with its explanation field emptied. Pasting
                // the copied mouse replaces that entry instead of adding a row, so row 0 becomes
                // mouse.
                Fill(tChild, "horse", "", "");
                tChild.PerformAction(FrmChild.ActionType.PasteEntry);
                Assert.Equal("mouse", tChild.m_tDictionary.GetTerm(0));
                tChild.PerformAction(FrmChild.ActionType.Undo);
                Assert.Equal("horse animal", tChild.m_tDictionary.GetTerm(0) + " " + tChild.m_tDictionary.GetCategory(0));
            }
            finally
            {
                TestHelpers.WithDialog<FrmMessageBox>(tMain.Close, tBox => TestHelpers.Click(tBox, "BtnNo"));
            }
        }

        [Fact]
        public void SaveReopenCsvBackupAndProperties()
        {
            TestHelpers.UseNewSettingsFolder();
            string sFolder = TestHelpers.NewTempFolder();
            string sFile = Path.Combine(sFolder, "words.adc");
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            try
            {
                FrmChild tChild = NewChildWithThreeEntries(tMain);
                // The explanation holds a CR LF and a tab so both the .adc round trip and the CSV
                // quoting are exercised.
                tChild.m_tDictionary.SetExplanation("line one\r\nline\ttwo", 2);
                Assert.True(tChild.SaveDictionaryFile(sFile));
                // After saving, the title is the bare file name, without the "*" change mark.
                Assert.Equal("words.adc", tChild.Text);
                // Saving under a .csv name returns false, yet it writes a semicolon-separated
                // file. The field with the line break and tab is wrapped in double quotes.
                Assert.False(tChild.SaveDictionaryFile(Path.Combine(sFolder, "words.csv")));
                Assert.Contains("mouse;\"line one\r\nline\ttwo\";", File.ReadAllText(Path.Combine(sFolder, "words.csv")));
                // The date of row 0 is kept to check that saving and reopening do not alter it.
                string sDate = tChild.m_tDictionary.GetDate(0);
                // The backup is a second file beside the original whose name also matches
                // words*.adc.
                Assert.True(tChild.BackupDictionaryFile());
                Assert.Equal(2, Directory.GetFiles(sFolder, "words*.adc").Length);
                tChild.Close();

                // LoadDictionaries is called by name with a list of paths. It opens a new child
                // window and makes it the active one.
                TestHelpers.Call(tMain, "LoadDictionaries", new System.Collections.Generic.List<string> { sFile });
                FrmChild tReopened = (FrmChild)tMain.ActiveMdiChild;
                Assert.NotSame(tChild, tReopened);
                Assert.Equal(3, tReopened.m_tDictionary.GetRows());
                // The line break and the tab inside the explanation survive the save and the
                // reload unchanged.
                Assert.Equal("line one\r\nline\ttwo", tReopened.m_tDictionary.GetExplanation(2));
                Assert.Equal("animal", tReopened.m_tDictionary.GetCategory(2));
                Assert.Equal(sDate, tReopened.m_tDictionary.GetDate(0));

                string sHash = "";
                // The properties dialog shows the file hash for the type chosen in CbbHash.
                // Choosing MD5 must match ClassHash's result for the file; its 32 characters are
                // the 16 MD5 bytes written as hex.
                TestHelpers.WithDialog<FrmProperties>(() => tReopened.PerformAction(FrmChild.ActionType.Properties), tProperties =>
                {
                    TestHelpers.Get<ComboBox>(tProperties, "CbbHash").Text = "MD5";
                    sHash = TestHelpers.Get<TextBox>(tProperties, "EdtHash").Text;
                    tProperties.Close();
                });
                Assert.Equal(new ClassHash().GetHashStringFromFile(sFile, ClassHash.HASH_TYPE.HTP_MD5), sHash);
                Assert.Equal(32, sHash.Length);
            }
            finally
            {
                // The reopened dictionary was not changed, so the main window closes without a
                // question box.
                tMain.Close();
            }
        }

        [Fact]
        public void ClosingAModifiedDictionaryAsksAndCancelKeepsIt()
        {
            TestHelpers.UseNewSettingsFolder();
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            FrmChild tChild = NewChildWithThreeEntries(tMain);
            // WithDialog returns how many question boxes appeared. Closing one window asks exactly
            // once and hides Yes to all; Cancel keeps the window open.
            int iAsked = TestHelpers.WithDialog<FrmMessageBox>(tChild.Close, tBox =>
            {
                Assert.False(TestHelpers.Get<Button>(tBox, "BtnYesToAll").Visible);
                TestHelpers.Click(tBox, "BtnCancel");
            });
            Assert.Equal(1, iAsked);
            Assert.False(tChild.IsDisposed);

            // Closing all offers Yes to all / No to all; No to all closes without asking again
            TestHelpers.Call(tMain, "MenNew_Click", null, null);
            NewChildWithThreeEntries(tMain);
            // Closing all asks with Yes to all and No to all offered. No to all answers for both
            // windows, so only one box appears and every child closes.
            iAsked = TestHelpers.WithDialog<FrmMessageBox>(() => TestHelpers.Call(tMain, "MenCloseAll_Click", null, null), tBox =>
            {
                Assert.True(TestHelpers.Get<Button>(tBox, "BtnYesToAll").Visible);
                TestHelpers.Click(tBox, "BtnNoToAll");
            });
            Assert.Equal(1, iAsked);
            Assert.Empty(tMain.MdiChildren);
            // With no child left, the main window closes without asking.
            tMain.Close();
        }

        [Fact]
        public void QuitWritesSettingsThatTheNextStartRestores()
        {
            TestHelpers.UseNewSettingsFolder();
            string sFile = Path.Combine(TestHelpers.NewTempFolder(), "a.adc");
            // The file holds one entry as a tab-separated line of term, explanation and two empty
            // fields, ended by CR LF.
            File.WriteAllText(sFile, "house\tHaus\t\t\r\n");
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            TestHelpers.Call(tMain, "LoadDictionaries", new System.Collections.Generic.List<string> { sFile });
            // Each menu handler toggles its item: the date column is off by default and gets
            // turned on, while show buttons is on by default and gets turned off.
            TestHelpers.Call(tMain, "MenDate_Click", null, null);
            TestHelpers.Call(tMain, "MenShowButtons_Click", null, null);
            tMain.Bounds = new System.Drawing.Rectangle(40, 50, 700, 500);
            // Quitting writes the settings into the test's folder, and the next StartMainWindow
            // reads them back. The checks cover the recent-file list, both menu marks and the
            // window size, not its position.
            tMain.Close();

            tMain = TestHelpers.StartMainWindow();
            try
            {
                ToolStripMenuItem tRecent = TestHelpers.Get<ToolStripMenuItem>(tMain, "MenRecent");
                // The first recent-file item keeps the full path in its Tag.
                Assert.Equal(sFile, tRecent.DropDownItems[0].Tag);
                Assert.True(TestHelpers.Get<ToolStripMenuItem>(tMain, "MenDate").Checked);
                Assert.False(TestHelpers.Get<ToolStripMenuItem>(tMain, "MenShowButtons").Checked);
                Assert.Equal(new System.Drawing.Size(700, 500), tMain.Size);
            }
            finally
            {
                tMain.Close();
            }
        }

        [Fact]
        public void StartArgumentsOpenAFileAndSearchAWord()
        {
            TestHelpers.UseNewSettingsFolder();
            string sFile = Path.Combine(TestHelpers.NewTempFolder(), "a.adc");
            File.WriteAllText(sFile, "house\tHaus\t\t\r\nmouse\tMaus\t\t\r\n");
            // The main window is built directly so the arguments can be set before Show. Element 0
            // is the program name, then the file to open, then the word to search.
            FrmDictionary tMain = new FrmDictionary(new ClassMutex());
            tMain.m_tOptions.m_saArgs = new string[] { "Dictionary.exe", sFile, "mouse" };
            tMain.Show();
            // DoEvents processes the start-up work before the checks run.
            Application.DoEvents();
            try
            {
                FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
                Assert.Equal(sFile, tChild.m_sFileName);
                // Only mouse matches, so the explanation box shows a single block.
                Assert.Equal("[mouse]\nMaus", Explanation(tChild));
            }
            finally
            {
                tMain.Close();
            }
        }

        [Fact]
        public void WatchAndCollectTheClipboard()
        {
            TestHelpers.UseNewSettingsFolder();
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            try
            {
                FrmChild tChild = NewChildWithThreeEntries(tMain);
                // Watching is turned on, and the timer tick is called directly instead of waited
                // for. The tick searches for the clipboard text in the active dictionary.
                TestHelpers.Call(tMain, "MenEntryWatchClipboard_Click", null, null);
                Clipboard.SetText("horse");
                TestHelpers.Call(tMain, "TimClipboard_Tick", null, null);
                Assert.StartsWith("[horse]\nPferd", Explanation(tChild));

                // In collect mode a tick adds the clipboard text as a new entry. donkey becomes
                // row 3, after the three entries.
                TestHelpers.Call(tMain, "MenEntryCollectFromClipboard_Click", null, null);
                Clipboard.SetText("donkey");
                TestHelpers.Call(tMain, "TimClipboard_Tick", null, null);
                Assert.Equal("donkey", tChild.m_tDictionary.GetTerm(3));
            }
            finally
            {
                TestHelpers.WithDialog<FrmMessageBox>(tMain.Close, tBox => TestHelpers.Click(tBox, "BtnNo"));
            }
        }
    }
}
