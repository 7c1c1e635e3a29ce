// The rules the jobs rest on: the table's search modes and files, the text table, the settings
// file, and the translator window.
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Dictionary.Tests
{
    /// <summary>
    /// Checks ClassTable, ClassInit, ClassOptions and FrmTranslator directly, mostly without
    /// opening any window.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Builds a one-column table with one row for each given cell, in the order given.
        /// </summary>
        private static ClassTable TableOf(params string[] saCells)
        {
            ClassTable tTable = new ClassTable("utf-8");
            tTable.InitTable(1, saCells.Length);
            for (int i = 0; i < saCells.Length; i++)
                tTable.SetValue(0, i, saCells[i]);
            return tTable;
        }

        [Fact]
        public void SearchModesFindWhatTheirNamesSay()
        {
            // Rows 0 to 5; row 5 ("x") never matches.
            ClassTable tTable = TableOf("Haus", "haus", "das Haus-Tor", "Hausboot", "Rathaus", "x");
            // The modes are taken in declaration order, and saExpected is paired with them by
            // position.
            ClassTable.TAB_SEARCHMODE[] taModes = (ClassTable.TAB_SEARCHMODE[])System.Enum.GetValues(typeof(ClassTable.TAB_SEARCHMODE));
            // Read from the rows: the first mode finds only the exact "Haus", the second ignores
            // case, the sixth finds the cells that start with "haus" and the seventh those that
            // end with it, while the fifth finds every cell that contains it.
            string[] saExpected = { "0", "0 1", "0 1 2", "0 1 2 3", "0 1 2 3 4", "0 1 3", "0 1 4" };
            for (int m = 0; m < taModes.Length; m++)
            {
                StringBuilder sbRows = new StringBuilder();
                // FindValueInColumn gives the first matching row or -1, and FindNextValueInColumn
                // continues from i + 1, so the loop visits each match once, in row order.
                for (int i = tTable.FindValueInColumn(0, "Haus", taModes[m]); i != -1; i = tTable.FindNextValueInColumn(0, i + 1, "Haus", taModes[m]))
                    sbRows.Append(sbRows.Length > 0 ? " " : "").Append(i);
                Assert.Equal(saExpected[m], sbRows.ToString());
            }
            // Starting from row 1, the lower-case pair "hau" and "boot" matches "Hausboot" in row
            // 3 when the flag is true; with false and "BOOT" below, no row matches.
            Assert.Equal(3, tTable.FindNextValueInColumn2(0, 1, "hau", "boot", true));
            Assert.Equal(-1, tTable.FindValueInColumn2(0, "hau", "BOOT", false));
            // A row past the end gives an empty string.
            Assert.Equal("", tTable.GetValue(0, 99));
        }

        [Fact]
        public void SortIsStableCaseInsensitiveAndMarksModified()
        {
            ClassTable tTable = new ClassTable("utf-8");
            tTable.InitTable(2, 4);
            string[] saTerms = { "pear", "Apple", "fig", "apple" };
            // Column 1 holds each row's original index, to check that rows move as a whole and
            // equal keys keep their order.
            for (int i = 0; i < 4; i++) { tTable.SetValue(0, i, saTerms[i]); tTable.SetValue(1, i, i); }
            tTable.UnsetModified();
            tTable.TableSort(0, true, false, false);
            // "Apple" and "apple" are equal when case is ignored, and "Apple" (original row 1)
            // stays ahead of "apple" (original row 3).
            Assert.Equal("Apple apple fig pear", tTable.GetValue(0, 0) + " " + tTable.GetValue(0, 1) + " " + tTable.GetValue(0, 2) + " " + tTable.GetValue(0, 3));
            Assert.Equal(1, tTable.GetValueAsInt(1, 0));
            Assert.True(tTable.IsModified());
            // With false the order is reversed, so "pear" comes first.
            tTable.TableSort(0, false, false, false);
            Assert.Equal("pear", tTable.GetValue(0, 0));
        }

        [Fact]
        public void AdcFilesKeepEscapesAndTheWidestLine()
        {
            string sFolder = TestHelpers.NewTempFolder();
            // The first cell holds a backslash, a tab and CR LF; the second cell is empty.
            ClassTable tTable = TableOf("a\\b\tc\r\nd", "");
            // Grows the table to 3 columns and 2 rows, keeping the existing cell.
            tTable.RedefineTable(3, 2);
            Assert.Equal("a\\b\tc\r\nd", tTable.GetValue(0, 0));
            tTable.SetValue(2, 1, "z");
            Assert.True(tTable.SaveToFile2(Path.Combine(sFolder, "t.adc"), false));
            Assert.False(tTable.IsModified());
            // In the file a backslash is doubled and tab, CR and LF become \t, \r and \n; cells
            // are joined by tabs (empty ones included) and each row ends with CR LF.
            Assert.Equal("a\\\\b\\tc\\r\\nd\t\t\r\n\t\tz\r\n", File.ReadAllText(Path.Combine(sFolder, "t.adc")));

            // UTF8Encoding(true) writes a byte order mark; the first line has one cell and the
            // second has three.
            File.WriteAllText(Path.Combine(sFolder, "u.adc"), "one\r\ntwo\tthree\tfour\r\n", new UTF8Encoding(true));
            ClassTable tLoaded = new ClassTable("iso-8859-1");
            Assert.True(tLoaded.LoadFromFile2(Path.Combine(sFolder, "u.adc"), false));
            // The column count comes from the widest line, and missing cells read as "".
            Assert.Equal(3, tLoaded.GetColumns());
            Assert.Equal("", tLoaded.GetValue(1, 0));
            // Reports utf-8 although the table was created with iso-8859-1.
            Assert.Equal("utf-8", tLoaded.GetCharsetLoaded());
            Assert.False(tLoaded.IsModified());
            // A missing file or folder gives false rather than an exception.
            Assert.False(tLoaded.LoadFromFile2(Path.Combine(sFolder, "missing.adc"), false));
            Assert.False(tLoaded.SaveToFile2(Path.Combine(sFolder, "no/such/folder.adc"), false));
        }

        [Fact]
        public void CsvQuotesOnlyWhatNeedsIt()
        {
            string sFile = Path.Combine(TestHelpers.NewTempFolder(), "t.csv");
            ClassTable tTable = new ClassTable("utf-8");
            tTable.InitTable(4, 1);
            tTable.SetValue(0, 0, "plain");
            tTable.SetValue(1, 0, "a,b");
            tTable.SetValue(2, 0, "say \"hi\"");
            tTable.SetValue(3, 0, "two\nlines");
            tTable.SetCSVSeparator(",");
            Assert.True(tTable.SaveToCSVFile(sFile, false));
            // Only the cells holding the separator, a quote or a line break are quoted; inner
            // quotes are doubled, the LF is kept as it is, and the row ends with CR LF.
            Assert.Equal("plain,\"a,b\",\"say \"\"hi\"\"\",\"two\nlines\"\r\n", File.ReadAllText(sFile));
        }

        [Fact]
        public void TextTableWalksRepeatedKeys()
        {
            string sFile = Path.Combine(TestHelpers.NewTempFolder(), "list.ini");
            // The file has repeated keys in different cases and a value that itself contains "=".
            File.WriteAllText(sFile, "# comment\r\nName=English\r\nFile=en.lng\r\nname=Deutsch\r\nFile=de.lng\r\nText=a=b\r\n");
            ClassInit tInit = new ClassInit(false, "utf-8");
            Assert.True(tInit.LoadFromFile(sFile, true));
            Assert.Equal("English", tInit.EntryGetString("Name", ""));
            // "Name" also finds "name=Deutsch", so keys match whatever their case, and
            // EntryGetNextString moves to the next entry with that key.
            Assert.Equal("Deutsch", tInit.EntryGetNextString("Name"));
            // After the last match it returns "", not the first entry again.
            Assert.Equal("", tInit.EntryGetNextString("Name"));
            Assert.Equal("en.lng", tInit.EntryGetString("File", ""));
            Assert.Equal("de.lng", tInit.EntryGetNextString("File"));
            // Only the first "=" splits the key from the value.
            Assert.Equal("a=b", tInit.EntryGetString("Text", ""));
            Assert.Equal("fallback", tInit.EntryGetString("Missing", "fallback"));
            // A failed load returns false and keeps the entries already loaded.
            Assert.False(tInit.LoadFromFile(sFile + ".missing", true));
            Assert.Equal("English", tInit.EntryGetString("Name", ""));
        }

        [Fact]
        public void SettingsRoundTripThroughTheSettingsFile()
        {
            string sFile = Path.Combine(TestHelpers.NewTempFolder(), "Dictionary.ini");
            ClassOptions tOptions = new ClassOptions();
            tOptions.m_saRecentFiles[1] = "/tmp/b.adc";
            tOptions.m_sLanguageName = "Deutsch";
            tOptions.m_sCategoryPresets = "noun;verb";
            // Saved with CR LF and read back with LF alone.
            tOptions.m_sPresetExplanation = "two\r\nlines";
            tOptions.m_iMaxSearchResults = 7;
            tOptions.m_fFontSize = 11.5F;
            tOptions.m_bShowDate = true;
            tOptions.m_bShowTabfolders = false;
            tOptions.m_tFormColors.m_tPanelBackColor = System.Drawing.Color.FromArgb(255, 1, 2, 3);
            Form tForm = new Form();
            tForm.Bounds = new System.Drawing.Rectangle(10, 20, 300, 200);
            tOptions.m_tTranslatorPos.GetFromForm(tForm, true);
            Assert.True(tOptions.SaveIniFile(sFile));

            ClassOptions tLoaded = new ClassOptions();
            Assert.True(tLoaded.LoadIniFile(sFile));
            Assert.Equal("/tmp/b.adc", tLoaded.m_saRecentFiles[1]);
            Assert.Equal("Deutsch", tLoaded.m_sLanguageName);
            Assert.Equal("noun;verb", tLoaded.m_sCategoryPresets);
            Assert.Equal("two\nlines", tLoaded.m_sPresetExplanation);
            Assert.Equal(7, tLoaded.m_iMaxSearchResults);
            Assert.Equal(11.5F, tLoaded.m_fFontSize);
            Assert.True(tLoaded.m_bShowDate);
            Assert.False(tLoaded.m_bShowTabfolders);
            Assert.Equal(System.Drawing.Color.FromArgb(255, 1, 2, 3).ToArgb(), tLoaded.m_tFormColors.m_tPanelBackColor.ToArgb());
            Form tOther = new Form();
            tLoaded.m_tTranslatorPos.SetToForm(tOther);
            Assert.Equal(new System.Drawing.Rectangle(10, 20, 300, 200), tOther.Bounds);
            // The form was never maximized, so the maximized state comes from the true passed to
            // GetFromForm above.
            Assert.Equal(FormWindowState.Maximized, tOther.WindowState);
            Assert.False(new ClassOptions().LoadIniFile(sFile + ".missing"));
        }

        [Fact]
        public void TranslatorTranslatesAtEachLevel()
        {
            // "House" is capitalized, "the big dog" is a phrase, and "cat" has two entries.
            ClassDictionary tDictionary = new ClassDictionary("utf-8");
            tDictionary.AddEntry("House", "Haus");
            tDictionary.AddEntry("the big dog", "der grosse Hund");
            tDictionary.AddEntry("cat", "Katze");
            tDictionary.AddEntry("cat", "Kater");
            ClassOptions tOptions = new ClassOptions();
            FrmTranslator tTranslator = new FrmTranslator(tOptions.m_tFont, new ClassInit(false, "utf-8"), ref tOptions, tDictionary);
            // Level 0 changes only "cat", level 1 also gives "Haus" for "house" despite the term
            // being "House", and level 2 also gives "der grosse Hund" for "dog"; the comma and
            // spaces are kept, and "cat" takes its first explanation, "Katze".
            string[] saExpected = { "house, dog Katze", "Haus, dog Katze", "Haus, der grosse Hund Katze" };
            int[] iaLevels = { 0, 1, 2 };
            for (int i = 0; i < iaLevels.Length; i++)
            {
                TestHelpers.Get<ComboBox>(tTranslator, "CbbTranslationLevel").SelectedIndex = iaLevels[i];
                TestHelpers.Get<RichTextBox>(tTranslator, "EdtSourceText").Text = "house, dog cat";
                TestHelpers.Call(tTranslator, "BtnTranslate_Click", null, null);
                Assert.Equal(saExpected[i], TestHelpers.Get<TextBox>(tTranslator, "EdtTranslatedText").Text);
            }

            TestHelpers.Get<CheckBox>(tTranslator, "ChkShowOriginWords").Checked = true;
            TestHelpers.Get<CheckBox>(tTranslator, "ChkShowPossibilities").Checked = true;
            TestHelpers.Get<RichTextBox>(tTranslator, "EdtSourceText").Text = "cat";
            TestHelpers.Call(tTranslator, "BtnTranslate_Click", null, null);
            // The first translation comes first, other possibilities follow in braces and the
            // source word in brackets, with a trailing space.
            Assert.Equal("Katze { Kater } [cat] ", TestHelpers.Get<TextBox>(tTranslator, "EdtTranslatedText").Text);

            TestHelpers.Get<CheckBox>(tTranslator, "ChkShowOriginWords").Checked = false;
            TestHelpers.Get<CheckBox>(tTranslator, "ChkShowPossibilities").Checked = false;
            // With columns swapped, explanations are translated back to terms; the line-feed
            // option puts each word on its own line.
            TestHelpers.Get<CheckBox>(tTranslator, "ChkSwapColumns").Checked = true;
            TestHelpers.Get<CheckBox>(tTranslator, "ChkLineFeed").Checked = true;
            TestHelpers.Get<RichTextBox>(tTranslator, "EdtSourceText").Text = "Haus Katze";
            TestHelpers.Call(tTranslator, "BtnTranslate_Click", null, null);
            // CR LF is reduced to LF, so the check does not depend on which line ending the text
            // box uses.
            Assert.Equal("House\ncat\n", TestHelpers.Get<TextBox>(tTranslator, "EdtTranslatedText").Text.Replace("\r\n", "\n"));
            tTranslator.Dispose();
        }
    }
}
