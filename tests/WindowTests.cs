// Closing and switching dictionary windows, driven through the main window as the menus drive it.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Dictionary.Tests
{
    public class WindowTests
    {
        private static List<string> NewFiles(params string[] aNames)
        {
            string sFolder = TestHelpers.NewTempFolder();
            List<string> slFiles = new List<string>();
            foreach (string sName in aNames)
            {
                slFiles.Add(Path.Combine(sFolder, sName + ".adc"));
                File.WriteAllText(slFiles[slFiles.Count - 1], sName + "\t" + sName.ToUpper() + "\t\t\r\n");
            }
            return slFiles;
        }

        private static FrmChild Child(FrmDictionary tMain, string sFile)
        {
            foreach (Form tForm in tMain.MdiChildren)
                if (((FrmChild)tForm).m_sFileName == sFile)
                    return (FrmChild)tForm;
            return null;
        }

        private static void Change(FrmDictionary tMain, string sFile)
        {
            Child(tMain, sFile).m_tDictionary.AddEntry("new", "NEW", "");
        }

        /// <summary>Runs tAction and answers its save prompts with the given buttons in turn.</summary>
        private static int Answer(System.Action tAction, params string[] aButtons)
        {
            Queue<string> tButtons = new Queue<string>(aButtons);
            return TestHelpers.WithDialog<FrmMessageBox>(tAction, tBox => TestHelpers.Click(tBox, tButtons.Dequeue()));
        }

        [Fact]
        public void EachYesSavesTheClosingDictionaryAndACancelledQuitKeepsEveryWindow()
        {
            TestHelpers.UseNewSettingsFolder();
            List<string> slFiles = NewFiles("a", "b");
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            TestHelpers.Call(tMain, "LoadDictionaries", slFiles);
            TabControl tTabs = TestHelpers.Get<TabControl>(tMain, "TabFolders");

            // Quit answered No for a, then Cancel for b: nothing saved, every tab and entry kept
            Change(tMain, slFiles[0]);
            Change(tMain, slFiles[1]);
            Assert.Equal(2, Answer(tMain.Close, "BtnNo", "BtnCancel"));
            Assert.Equal(3, tTabs.TabPages.Count);
            Assert.Single(File.ReadAllLines(slFiles[0]));
            Assert.Equal(2, Child(tMain, slFiles[0]).m_tDictionary.GetRows());
            TestHelpers.Call(tMain, "MenSave_Click", Child(tMain, slFiles[0]), null);
            Assert.Equal(2, File.ReadAllLines(slFiles[0]).Length);

            // Close all but this with a active: Yes saves b, the closing one
            TestHelpers.Call(tMain, "ShowMDIChild", Child(tMain, slFiles[0]));
            Change(tMain, slFiles[0]);
            Assert.Equal(1, Answer(() => TestHelpers.Call(tMain, "MenCloseAllOthers_Click", null, null), "BtnYes"));
            Assert.Equal(2, File.ReadAllLines(slFiles[0]).Length);
            Assert.Equal(2, File.ReadAllLines(slFiles[1]).Length);

            // Close all with b active, Yes and Yes: each file gets its own change
            TestHelpers.Call(tMain, "LoadDictionaries", new List<string> { slFiles[1] });
            Change(tMain, slFiles[1]);
            Assert.Equal(2, Answer(() => TestHelpers.Call(tMain, "MenCloseAll_Click", null, null), "BtnYes", "BtnYes"));
            Assert.Equal(3, File.ReadAllLines(slFiles[0]).Length);
            Assert.Equal(3, File.ReadAllLines(slFiles[1]).Length);

            // No to all saves nothing; Quit with Yes to all saves both
            TestHelpers.Call(tMain, "LoadDictionaries", slFiles);
            Change(tMain, slFiles[0]);
            Change(tMain, slFiles[1]);
            Assert.Equal(1, Answer(() => TestHelpers.Call(tMain, "MenCloseAll_Click", null, null), "BtnNoToAll"));
            Assert.Equal(3, File.ReadAllLines(slFiles[0]).Length);
            TestHelpers.Call(tMain, "LoadDictionaries", slFiles);
            Change(tMain, slFiles[0]);
            Change(tMain, slFiles[1]);
            Assert.Equal(1, Answer(tMain.Close, "BtnYesToAll"));
            Assert.Equal(4, File.ReadAllLines(slFiles[0]).Length);
            Assert.Equal(4, File.ReadAllLines(slFiles[1]).Length);
        }

        [Fact]
        public void NextPreviousOpeningAnOpenFileAndClosingATabKeepWindowAndTabInStep()
        {
            TestHelpers.UseNewSettingsFolder();
            List<string> slFiles = NewFiles("a", "b", "c");
            FrmDictionary tMain = new FrmDictionary(new ClassMutex());
            TestHelpers.Call(tMain, "MenTabfolders_Click", null, null);
            tMain.m_tOptions.m_saArgs = new string[] { "Dictionary.exe", slFiles[0], slFiles[1], slFiles[2] };
            tMain.Show();
            Application.DoEvents();
            try
            {
                // Tabfolders off: Next and Previous make the window active, title too (c, a, b, c, b)
                Assert.EndsWith("[c.adc]", tMain.Text);
                TestHelpers.Call(tMain, "MenNext_Click", null, null);
                Assert.EndsWith("[a.adc]", tMain.Text);
                TestHelpers.Call(tMain, "MenNext_Click", null, null);
                TestHelpers.Call(tMain, "MenNext_Click", null, null);
                Assert.EndsWith("[c.adc]", tMain.Text);
                TestHelpers.Call(tMain, "MenPrevious_Click", null, null);
                Assert.EndsWith("[b.adc]", tMain.Text);
                Assert.Same(Child(tMain, slFiles[1]), tMain.ActiveMdiChild);
                TestHelpers.Call(tMain, "MenTabfolders_Click", null, null);
                TabControl tTabs = TestHelpers.Get<TabControl>(tMain, "TabFolders");

                // Allow multiple off, a active: opening b again shows b and closes nothing
                TestHelpers.Call(tMain, "MenAllowMultiple_Click", null, null);
                TestHelpers.Call(tMain, "ShowMDIChild", Child(tMain, slFiles[0]));
                TestHelpers.Call(tMain, "LoadDictionaries", new List<string> { slFiles[1] });
                Assert.Equal(3, tMain.MdiChildren.Length);
                Assert.Same(Child(tMain, slFiles[1]), tMain.ActiveMdiChild);

                // Tab a, tab b, Close: the highlighted tab is the dictionary shown
                tTabs.SelectedIndex = 0;
                tTabs.SelectedIndex = 1;
                TestHelpers.Call(tMain, "MenClose_Click", null, null);
                Application.DoEvents();
                Assert.Equal(2, tTabs.TabPages.Count);
                Assert.Same(tTabs.SelectedTab.Tag, tMain.ActiveMdiChild);
                tTabs.SelectedIndex = 1 - tTabs.SelectedIndex;
                Assert.Same(tTabs.SelectedTab.Tag, tMain.ActiveMdiChild);
            }
            finally
            {
                tMain.Close();
            }
        }
    }
}
