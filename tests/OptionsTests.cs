// View > Options: the dialog's settings reach the open dictionary window and the settings file,
// Cancel keeps the old values, and the vice versa rule of ClassDictionary.SearchEntry.
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Dictionary.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// Opens the main window and adds three terms that all start with "ho" to its active
        /// dictionary window, so the wildcard, substring and result-limit settings give different
        /// results; "house" is also a part of "household".
        /// </summary>
        private static FrmChild StartWithEntries(out FrmDictionary tMain)
        {
            tMain = TestHelpers.StartMainWindow();
            FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
            tChild.m_tDictionary.AddEntry("house", "building to live in");
            tChild.m_tDictionary.AddEntry("household", "all people of a house");
            tChild.m_tDictionary.AddEntry("hotel", "inn");
            return tChild;
        }

        /// <summary>
        /// Runs a search through the dictionary window as a user would and returns what the
        /// explanation box shows afterwards; an empty string means nothing was found.
        /// </summary>
        private static string Search(FrmChild tChild, string sTerm)
        {
            tChild.PerformAction(FrmChild.ActionType.SearchEntry, sTerm);
            return TestHelpers.Get<RichTextBox>(tChild, "EdtExplanation").Text;
        }

        /// <summary>
        /// Opens the options dialog through the main menu's click handler; WithDialog answers the
        /// modal dialog by running tSet on it and then clicking sButton, so the handler only
        /// returns once the dialog has closed.
        /// </summary>
        private static void RunOptions(FrmDictionary tMain, System.Action<FrmOptions> tSet, string sButton)
        {
            TestHelpers.WithDialog<FrmOptions>(() => TestHelpers.Call(tMain, "MenOptions_Click", null, System.EventArgs.Empty),
                tDialog => { tSet(tDialog); TestHelpers.Click(tDialog, sButton); });
        }

        /// <summary>
        /// Close opens a modal message box, which WithDialog answers so that Close does not block
        /// the test.
        /// </summary>
        private static void Quit(FrmDictionary tMain)
        {
            // Quitting writes the settings file; changed dictionaries are not saved
            TestHelpers.WithDialog<FrmMessageBox>(() => tMain.Close(), tBox => TestHelpers.Click(tBox, "BtnNo"));
        }

        /// <summary>
        /// Sets every kind of option once and checks that each one acts on the open window after
        /// OK, and that the font, panel colour and search rule come back from the settings file on
        /// a second start.
        /// </summary>
        [Fact]
        public void OkAppliesTheSettingsToTheWindowAndKeepsThemAfterARestart()
        {
            // Set before the main window starts, so the options it reads and the file it writes on
            // quitting belong to this test alone; the second start below reads that file back.
            TestHelpers.UseNewSettingsFolder();
            FrmDictionary tMain;
            FrmChild tChild = StartWithEntries(out tMain);
            try
            {
                RunOptions(tMain, tDialog =>
                {
                    // A limit of one result: "ho%" matches house, household and hotel, yet only
                    // the first is shown.
                    TestHelpers.Get<NumericUpDown>(tDialog, "NudMaxSearchResults").Value = 1;
                    // "%" becomes the wildcard that the search for "ho%" below relies on.
                    TestHelpers.Get<TextBox>(tDialog, "EdtSearchWildcard").Text = "%";
                    // With substring search off, "hous" below finds nothing.
                    TestHelpers.Get<CheckBox>(tDialog, "ChkNoSubstringSearch").Checked = true;
                    // With vice versa search off, searching for an explanation text finds nothing.
                    TestHelpers.Get<CheckBox>(tDialog, "ChkNoViceVersaSearch").Checked = true;
                    // Unique terms with append: adding an existing term joins the new explanation
                    // to the old one instead of adding a second row.
                    TestHelpers.Get<CheckBox>(tDialog, "ChkUniqueTerms").Checked = true;
                    TestHelpers.Get<CheckBox>(tDialog, "ChkUniqueTermsAppend").Checked = true;
                    // The presets are split at ";", so "alpha" shows up as a choice in the
                    // window's category box.
                    TestHelpers.Get<TextBox>(tDialog, "EdtCategoryPresets").Text = "alpha;beta";
                    TestHelpers.Get<Button>(tDialog, "BtnColorPanelBack").BackColor = Color.Yellow;
                    // The font dialog's choice
                    typeof(FrmOptions).GetField("m_tFontSettings", BindingFlags.Instance | BindingFlags.NonPublic)
                        .SetValue(tDialog, new Font("DejaVu Serif", 13F));
                    // The built-in font is turned off and the font settings turned on, so the
                    // 13-point font set above is the one applied.
                    TestHelpers.Get<CheckBox>(tDialog, "ChkUseBuildInFont").Checked = false;
                    TestHelpers.Get<CheckBox>(tDialog, "ChkUseFontSettings").Checked = true;
                }, "BtnOK");

                // "hotel" already exists, so its explanation becomes "inn; guest house" rather
                // than a second "hotel" row being added.
                tChild.PerformAction(FrmChild.ActionType.AddEntry, "hotel", "guest house");
                Assert.Equal("inn; guest house", tChild.m_tDictionary.GetExplanationPlain(tChild.m_tDictionary.FindEntryIndex("hotel", 0)));
                // The result has the form "[term]\r\nexplanation", and it holds house only because
                // of the limit of one.
                Assert.Equal("[house]\r\nbuilding to live in", Search(tChild, "ho%"));
                // "hous" is a part of both "house" and "household", but no result is found.
                Assert.Equal("", Search(tChild, "hous"));
                // This is exactly the explanation of "house", but it is not searched.
                Assert.Equal("", Search(tChild, "building to live in"));
                Assert.Contains("alpha", TestHelpers.Get<ComboBox>(tChild, "CbbCategory").Items.Cast<object>());
                Assert.Equal(Color.Yellow.ToArgb(), TestHelpers.Get<Panel>(tChild, "PnlTop").BackColor.ToArgb());
                // The size of 13 reaches both the main window and the dictionary window.
                Assert.Equal(13F, tMain.Font.Size);
                Assert.Equal(13F, tChild.Font.Size);
            }
            finally
            {
                // In finally, so a failing assertion still closes the main window before the next
                // test runs.
                Quit(tMain);
            }

            // The settings file written on quitting gives the same font and search at the next start
            tChild = StartWithEntries(out tMain);
            try
            {
                // Nothing was set on this second start, so the size, the colour and the search
                // rule can only come from the file written by the first Quit.
                Assert.Equal(13F, tMain.Font.Size);
                Assert.Equal(13F, tChild.Font.Size);
                Assert.Equal(Color.Yellow.ToArgb(), TestHelpers.Get<Panel>(tChild, "PnlTop").BackColor.ToArgb());
                Assert.Equal("[house]\r\nbuilding to live in", Search(tChild, "ho%"));
            }
            finally
            {
                Quit(tMain);
            }
        }

        /// <summary>
        /// Changes several options in the dialog, then cancels, and checks that the stored options
        /// and the window are untouched.
        /// </summary>
        [Fact]
        public void CancelKeepsTheOldValues()
        {
            TestHelpers.UseNewSettingsFolder();
            FrmDictionary tMain;
            FrmChild tChild = StartWithEntries(out tMain);
            try
            {
                // The main window's options object; the checks after Cancel read it directly.
                ClassOptions tOptions = TestHelpers.Get<ClassOptions>(tMain, "m_tOptions");
                // Kept so that Assert.Same can prove the Font object was not even replaced.
                Font tFont = tMain.Font;
                RunOptions(tMain, tDialog =>
                {
                    TestHelpers.Get<NumericUpDown>(tDialog, "NudMaxSearchResults").Value = 1;
                    TestHelpers.Get<TextBox>(tDialog, "EdtStartupDictionary").Text = "/tmp/x.adc";
                    TestHelpers.Get<CheckBox>(tDialog, "ChkUseBuildInFont").Checked = false;
                    TestHelpers.Get<Button>(tDialog, "BtnColorPanelBack").BackColor = Color.Yellow;
                }, "BtnCancel");

                // 50, "", true and white are the values a fresh settings folder starts with; each
                // one stays as it was despite the edits made in the dialog.
                Assert.Equal(50, tOptions.m_iMaxSearchResults);
                Assert.Equal("", tOptions.m_sStartupDictionary);
                Assert.True(tOptions.m_bUseBuildInFont);
                Assert.Equal(Color.White.ToArgb(), tOptions.m_tFormColors.m_tPanelBackColor.ToArgb());
                Assert.Same(tFont, tMain.Font);
                // The default limit and substring search are still in force, so "house" also finds
                // "household".
                Assert.Contains("household", Search(tChild, "house"));
            }
            finally
            {
                Quit(tMain);
            }
        }

        /// <summary>
        /// Works on a ClassDictionary directly, with no window and no settings file.
        /// </summary>
        [Fact]
        public void NoViceVersaSearchSkipsTheExplanationColumn()
        {
            ClassDictionary tDictionary = new ClassDictionary("utf-8");
            tDictionary.AddEntry("inn", "pub");
            tDictionary.AddEntry("hotel", "inn");
            tDictionary.AddEntry("motel", "an inn by the road");

            // By default the explanations are searched too: "inn" finds hotel, whose explanation
            // is "inn", and motel, whose explanation contains "inn".
            string sResult = tDictionary.SearchEntry("inn", false, false, false, false);
            Assert.Contains("hotel", sResult);
            Assert.Contains("motel", sResult);

            // From here on only the term column is searched, so "inn" gives its own entry alone.
            tDictionary.SetNoViceVersaSearch(true);
            Assert.Equal("[inn]\r\npub", tDictionary.SearchEntry("inn", false, false, false, false));
            // Not found as a term: the explanations are not searched either
            Assert.Equal("", tDictionary.SearchEntry("road", false, false, false, false));
            // "pub" appears only as the explanation of "inn", so it is not found either.
            Assert.Equal("", tDictionary.SearchEntry("pub", false, false, false, false));
        }
    }
}
