/*
 * Starting the main window with a fresh settings folder must open one dictionary window as the
 * active MDI child and show it in TabFolders as a single tab titled Unnamed.
 */
using System.Windows.Forms;
using Xunit;

namespace Dictionary.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartOpensAnUnnamedDictionaryInATab()
        {
            TestHelpers.UseNewSettingsFolder();
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            try
            {
                FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
                Assert.NotNull(tChild);
                TabControl tTabs = TestHelpers.Get<TabControl>(tMain, "TabFolders");
                Assert.Single(tTabs.TabPages);
                Assert.Equal("Unnamed", tTabs.TabPages[0].Text);
            }
            finally
            {
                tMain.Close();
            }
        }
    }
}
