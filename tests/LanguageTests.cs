// The language switch: the list and language files are written by the test into its own home
// folder; SetLanguageMenu loads a language by its name, and View > Language (FrmLanguage) changes
// it in the main window and its dictionary windows.
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Dictionary.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// Writes a language list, with English as default and two named files, into a fresh folder
        /// with a trailing separator so file names can be appended directly. After start,
        /// m_sHomeBase of the window's options is pointed there, so later lookups read these files.
        /// english.lng has no entries, so English keeps the built-in texts, while deutsch.lng
        /// replaces just two of them.
        /// </summary>
        private static FrmDictionary StartWithLanguages(out FrmChild tChild)
        {
            string sHome = TestHelpers.NewTempFolder() + Path.DirectorySeparatorChar;
            File.WriteAllText(sHome + ClassOptions.LANGUAGE_FILE,
                "LanguageDefault=English\nLanguageName=English\nLanguageFile=english.lng\n" +
                "LanguageName=Deutsch\nLanguageFile=deutsch.lng\n");
            File.WriteAllText(sHome + "english.lng", "# no entries\n");
            File.WriteAllText(sHome + "deutsch.lng", "FrmMain.MenFile=Datei\nFrmChild.LblTerm=Begriff\n");

            TestHelpers.UseNewSettingsFolder();
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            TestHelpers.Get<ClassOptions>(tMain, "m_tOptions").m_sHomeBase = sHome;
            tChild = (FrmChild)tMain.ActiveMdiChild;
            return tMain;
        }

        /// <summary>
        /// Opens the language dialog through its menu handler, selects an entry by its display text
        /// and presses the given button; the shown-dialog count is not checked here.
        /// </summary>
        private static void ChooseLanguage(FrmDictionary tMain, string sName, string sButton)
        {
            TestHelpers.WithDialog<FrmLanguage>(() => TestHelpers.Call(tMain, "MenLanguage_Click", null, null), tDialog =>
            {
                ListBox tList = TestHelpers.Get<ListBox>(tDialog, "LstLanguages");
                tList.SelectedItem = sName;
                TestHelpers.Click(tDialog, sButton);
            });
        }

        [Fact]
        public void LanguageIsLoadedByNameAndSwitchedInEveryWindow()
        {
            FrmChild tChild;
            FrmDictionary tMain = StartWithLanguages(out tChild);
            try
            {
                ClassOptions tOptions = TestHelpers.Get<ClassOptions>(tMain, "m_tOptions");
                ToolStripMenuItem tMenFile = TestHelpers.Get<ToolStripMenuItem>(tMain, "MenFile");
                Label tLblTerm = TestHelpers.Get<Label>(tChild, "LblTerm");

                // At the start the stored name (here Deutsch) picks the file from the list.
                TestHelpers.Call(tMain, "SetLanguageMenu", "Deutsch");
                // SetLanguageMenu changes the main window's texts, and the dictionary window is
                // brought up to date here by its own SetLanguage action.
                tChild.PerformAction(FrmChild.ActionType.SetLanguage);
                Assert.Equal("Datei", tMenFile.Text);
                Assert.Equal("Begriff", tLblTerm.Text);

                // The dialog shows the current language selected; English again brings back
                // every English text and is kept as the name the next start looks for.
                string sSelected = null;
                // sSelected is captured inside the callback because the list exists only while the
                // dialog is open.
                TestHelpers.WithDialog<FrmLanguage>(() => TestHelpers.Call(tMain, "MenLanguage_Click", null, null), tDialog =>
                {
                    ListBox tList = TestHelpers.Get<ListBox>(tDialog, "LstLanguages");
                    sSelected = (string)tList.SelectedItem;
                    tList.SelectedItem = "English";
                    TestHelpers.Click(tDialog, "BtnOK");
                });
                Assert.Equal("Deutsch", sSelected);
                Assert.Equal("File", tMenFile.Text);
                Assert.Equal("Term", tLblTerm.Text);
                // OK stores both the name and the full file path, which is the home folder plus
                // the file name from the list.
                Assert.Equal("English", tOptions.m_sLanguageName);
                Assert.Equal(tOptions.m_sHomeBase + "english.lng", tOptions.m_sLanguageFile);

                // Cancel changes nothing.
                ChooseLanguage(tMain, "Deutsch", "BtnCancel");
                Assert.Equal("File", tMenFile.Text);
                Assert.Equal("English", tOptions.m_sLanguageName);

                // OK from the dialog also updates the dictionary window's label without a separate
                // SetLanguage call.
                ChooseLanguage(tMain, "Deutsch", "BtnOK");
                Assert.Equal("Datei", tMenFile.Text);
                Assert.Equal("Begriff", tLblTerm.Text);
                Assert.Equal("Deutsch", tOptions.m_sLanguageName);
            }
            finally
            {
                tMain.Close();
            }
        }

        [Fact]
        public void WithoutAStoredNameTheListsDefaultIsLoaded()
        {
            FrmChild tChild;
            FrmDictionary tMain = StartWithLanguages(out tChild);
            try
            {
                ClassOptions tOptions = TestHelpers.Get<ClassOptions>(tMain, "m_tOptions");
                // Rewrites the list with Deutsch as default after start; the new default is read
                // at the next SetLanguageMenu call.
                File.WriteAllText(tOptions.m_sHomeBase + ClassOptions.LANGUAGE_FILE,
                    "LanguageDefault=Deutsch\nLanguageName=English\nLanguageFile=english.lng\n" +
                    "LanguageName=Deutsch\nLanguageFile=deutsch.lng\n");

                // An empty name leaves the choice to the list's LanguageDefault, and that name is
                // then kept in m_sLanguageName.
                TestHelpers.Call(tMain, "SetLanguageMenu", "");
                Assert.Equal("Datei", TestHelpers.Get<ToolStripMenuItem>(tMain, "MenFile").Text);
                Assert.Equal("Deutsch", tOptions.m_sLanguageName);
            }
            finally
            {
                tMain.Close();
            }
        }
    }
}
