// Edit > Edit all entries (FrmEditData) driven through FrmChild: OK applies the ticked operations
// to the window's dictionary and shows the entry now at the current index; Cancel changes nothing.
using System.Windows.Forms;
using Xunit;

namespace Dictionary.Tests
{
    public class EditDataTests
    {
        private static FrmChild StartWithFruit(out FrmDictionary tMain)
        {
            TestHelpers.UseNewSettingsFolder();
            tMain = TestHelpers.StartMainWindow();
            FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
            ClassDictionary tDictionary = tChild.m_tDictionary;
            tDictionary.AddEntry("pear", "Birne", "tree");
            tDictionary.AddEntry("apple", "Apfel", "fruit");
            tDictionary.AddEntry("fig", "Feige", "");
            tDictionary.SetDate("2020-01-01 00:00:00", 0);
            tDictionary.SetDate("", 1);
            tDictionary.SetDate("2021-02-02 00:00:00", 2);
            tDictionary.UnsetModified();
            tChild.PerformEntryNavigation(FrmChild.EntryNavigation.First);
            return tChild;
        }

        /// <summary>Opens the dialog, ticks the named check boxes, sets the sort combos and presses the button.</summary>
        private static bool EditData(FrmChild tChild, string sButton, int iSortColumn, int iSortOrder, params string[] saChecks)
        {
            bool bResult = false;
            // WithDialog must report exactly one FrmEditData shown while PerformAction runs, and
            // the callback fills the dialog while it is open. bResult keeps the action's return
            // value, which the tests expect to be true after OK and false after Cancel.
            Assert.Equal(1, TestHelpers.WithDialog<FrmEditData>(() => bResult = tChild.PerformAction(FrmChild.ActionType.EditData), tDialog =>
            {
                foreach (string sCheck in saChecks)
                    TestHelpers.Get<CheckBox>(tDialog, sCheck).Checked = true;
                // The sort combos are set on every call, even when ChkSort stays unticked. As the
                // tests below show, column 0 sorts by term and 1 by explanation, and order 0 is
                // ascending and 1 descending.
                TestHelpers.Get<ComboBox>(tDialog, "CbbSortColumn").SelectedIndex = iSortColumn;
                TestHelpers.Get<ComboBox>(tDialog, "CbbSortOrder").SelectedIndex = iSortOrder;
                TestHelpers.Click(tDialog, sButton);
            }));
            return bResult;
        }

        /// <summary>
        /// Joins the first three terms with commas, so the dictionary must hold at least three
        /// entries; one string lets a single assertion check the whole order.
        /// </summary>
        private static string Terms(ClassDictionary tDictionary)
        {
            return tDictionary.GetTerm(0) + "," + tDictionary.GetTerm(1) + "," + tDictionary.GetTerm(2);
        }

        [Fact]
        public void SortByTermBothDirectionsAndByExplanation()
        {
            FrmDictionary tMain;
            FrmChild tChild = StartWithFruit(out tMain);
            try
            {
                // Ascending by term turns pear, apple, fig into apple, fig, pear. The window title
                // gains a trailing asterisk once the dictionary is modified.
                Assert.True(EditData(tChild, "BtnOK", 0, 0, "ChkSort"));
                Assert.Equal("apple,fig,pear", Terms(tChild.m_tDictionary));
                Assert.True(tChild.m_tDictionary.IsModified());
                Assert.EndsWith("*", tChild.Text);
                // The fields follow the entry now at the current index (row 0).
                Assert.Equal("apple", TestHelpers.Get<ComboBox>(tChild, "CbbTerm").Text);

                // Sorting descending from the already sorted list reverses it to pear, fig, apple.
                Assert.True(EditData(tChild, "BtnOK", 0, 1, "ChkSort"));
                Assert.Equal("pear,fig,apple", Terms(tChild.m_tDictionary));

                // Explanations Apfel, Birne, Feige.
                Assert.True(EditData(tChild, "BtnOK", 1, 0, "ChkSort"));
                Assert.Equal("apple,pear,fig", Terms(tChild.m_tDictionary));
            }
            finally
            {
                // Clearing the flag before Close keeps closing from stopping at the
                // unsaved-changes message box that HelpTests has to answer.
                tChild.m_tDictionary.UnsetModified();
                tMain.Close();
            }
        }

        [Fact]
        public void CancelChangesNothingAndUntickedSortDoesNotSort()
        {
            FrmDictionary tMain;
            FrmChild tChild = StartWithFruit(out tMain);
            try
            {
                // Every check box is ticked before Cancel, so any operation that leaked through
                // would show in the order, the dates, the categories or the modified flag.
                Assert.False(EditData(tChild, "BtnCancel", 0, 0, "ChkSort", "ChkSwapColumns", "ChkRemoveDates", "ChkSetDatesNow", "ChkRemoveCategories"));
                Assert.Equal("pear,apple,fig", Terms(tChild.m_tDictionary));
                Assert.Equal("2020-01-01 00:00:00", tChild.m_tDictionary.GetDate(0));
                Assert.Equal("tree", tChild.m_tDictionary.GetCategory(0));
                Assert.False(tChild.m_tDictionary.IsModified());

                // OK with nothing ticked, and the sort combos still set, leaves the order
                // untouched and the modified flag clear, even though the action returns true.
                Assert.True(EditData(tChild, "BtnOK", 0, 0));
                Assert.Equal("pear,apple,fig", Terms(tChild.m_tDictionary));
                Assert.False(tChild.m_tDictionary.IsModified());
            }
            finally
            {
                tChild.m_tDictionary.UnsetModified();
                tMain.Close();
            }
        }

        [Fact]
        public void SwapSetDatesNowRemoveDatesAndRemoveCategories()
        {
            FrmDictionary tMain;
            FrmChild tChild = StartWithFruit(out tMain);
            ClassDictionary tDictionary = tChild.m_tDictionary;
            try
            {
                // Swapping moves each explanation into the term column, so pear/Birne becomes
                // Birne/pear. The term field shows Birne because row 0 is still the current index.
                Assert.True(EditData(tChild, "BtnOK", 0, 0, "ChkSwapColumns"));
                Assert.Equal("Birne,Apfel,Feige", Terms(tDictionary));
                Assert.Equal("pear", tDictionary.GetExplanation(0));
                Assert.Equal("Birne", TestHelpers.Get<ComboBox>(tChild, "CbbTerm").Text);
                Assert.True(tDictionary.IsModified());

                // Clearing the flag between steps ties each IsModified assertion to the one
                // operation just run.
                tDictionary.UnsetModified();
                // Setting dates to now fills only empty dates. Rows 0 and 2 keep their stored
                // values, and only row 1, whose date was empty, gains one.
                Assert.True(EditData(tChild, "BtnOK", 0, 0, "ChkSetDatesNow"));
                Assert.Equal("2020-01-01 00:00:00", tDictionary.GetDate(0));
                Assert.NotEqual("", tDictionary.GetDate(1));
                Assert.Equal("2021-02-02 00:00:00", tDictionary.GetDate(2));
                Assert.True(tDictionary.IsModified());

                tDictionary.UnsetModified();
                // Both removals run in one pass, and the loop checks all three rows for an empty
                // date and an empty category.
                Assert.True(EditData(tChild, "BtnOK", 0, 0, "ChkRemoveDates", "ChkRemoveCategories"));
                for (int i = 0; i < 3; i++)
                {
                    Assert.Equal("", tDictionary.GetDate(i));
                    Assert.Equal("", tDictionary.GetCategory(i));
                }
                Assert.True(tDictionary.IsModified());
            }
            finally
            {
                tChild.m_tDictionary.UnsetModified();
                tMain.Close();
            }
        }
    }
}
