// View > All entries (FrmOverview) driven through FrmChild: edits come back on OK only, an
// untouched grid leaves the dictionary unmodified, and a double-clicked row becomes the shown entry.
using System.Windows.Forms;
using Xunit;

namespace Dictionary.Tests
{
    /// <summary>
    /// Each test gets its own settings folder and main window, and the modified flag is cleared
    /// after the entries are filled in, so IsModified afterwards shows the effect of the overview
    /// alone.
    /// </summary>
    public class OverviewTests
    {
        /// <summary>
        /// Each explanation is its term in upper case (for example "pear" gets "PEAR"), so the rows
        /// can be told apart; rows keep the order of saTerms, so "pear", "apple", "fig" are rows 0,
        /// 1, 2.
        /// </summary>
        private static FrmChild StartWithEntries(out FrmDictionary tMain, params string[] saTerms)
        {
            TestHelpers.UseNewSettingsFolder();
            tMain = TestHelpers.StartMainWindow();
            FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
            foreach (string sTerm in saTerms)
                tChild.m_tDictionary.AddEntry(sTerm, sTerm.ToUpper());
            tChild.m_tDictionary.UnsetModified();
            return tChild;
        }

        /// <summary>
        /// Opens the overview through PerformAction, asserts that exactly one overview dialog was
        /// shown and answered, and returns PerformAction's result, which these tests expect to be
        /// true after OK and false after Cancel.
        /// </summary>
        private static bool Overview(FrmChild tChild, System.Action<FrmOverview> tAnswer)
        {
            bool bResult = false;
            Assert.Equal(1, TestHelpers.WithDialog<FrmOverview>(() => bResult = tChild.PerformAction(FrmChild.ActionType.OverviewData), tAnswer));
            return bResult;
        }

        [Fact]
        public void EditedCellIsInTheDictionaryAfterOk()
        {
            FrmDictionary tMain;
            FrmChild tChild = StartWithEntries(out tMain, "pear", "apple", "fig");
            try
            {
                string sCaption = null;
                Assert.True(Overview(tChild, tDialog =>
                {
                    sCaption = tDialog.Text;
                    // Row 1 is "apple" in insertion order, and cell 1 holds its explanation.
                    TestHelpers.Get<DataGridView>(tDialog, "GrdOverview").Rows[1].Cells[1].Value = "Apfel";
                    TestHelpers.Click(tDialog, "BtnOK");
                }));
                // The caption ends with the number of entries in brackets, "[3]" for three terms.
                Assert.EndsWith("[3]", sCaption);
                Assert.Equal("Apfel", tChild.m_tDictionary.GetExplanation(1));
                // The rows that were not edited keep their explanation.
                Assert.Equal("PEAR", tChild.m_tDictionary.GetExplanation(0));
                Assert.True(tChild.m_tDictionary.IsModified());
                // A trailing "*" in the window title marks the dictionary as modified.
                Assert.EndsWith("*", tChild.Text);
            }
            finally
            {
                // Cleared before the main window closes, so no change is left pending.
                tChild.m_tDictionary.UnsetModified();
                tMain.Close();
            }
        }

        [Fact]
        public void CancelAfterEditOrUntouchedOkLeavesDictionaryUnmodified()
        {
            FrmDictionary tMain;
            FrmChild tChild = StartWithEntries(out tMain, "pear", "apple", "fig");
            try
            {
                Assert.False(Overview(tChild, tDialog =>
                {
                    // The edit is made in the grid, but Cancel must not copy it back to the
                    // dictionary.
                    TestHelpers.Get<DataGridView>(tDialog, "GrdOverview").Rows[0].Cells[0].Value = "changed";
                    TestHelpers.Click(tDialog, "BtnCancel");
                }));
                Assert.Equal("pear", tChild.m_tDictionary.GetTerm(0));
                Assert.False(tChild.m_tDictionary.IsModified());
                // Closing stored the window position, so the next overview opens there.
                Assert.True(TestHelpers.Get<bool>(TestHelpers.Get<ClassOptions>(tChild, "m_tOptions").m_tOverviewDataPos, "m_bStored"));

                // An OK with no edit still returns true, yet it neither marks the dictionary
                // modified nor adds the "*" to the title.
                Assert.True(Overview(tChild, tDialog => TestHelpers.Click(tDialog, "BtnOK")));
                Assert.False(tChild.m_tDictionary.IsModified());
                Assert.False(tChild.Text.EndsWith("*"));
            }
            finally
            {
                tChild.m_tDictionary.UnsetModified();
                tMain.Close();
            }
        }

        [Fact]
        public void DoubleClickedRowBecomesTheShownEntryEvenWhenTheGridIsSorted()
        {
            FrmDictionary tMain;
            FrmChild tChild = StartWithEntries(out tMain, "pear", "apple", "fig");
            try
            {
                Assert.True(Overview(tChild, tDialog =>
                {
                    DataGridView tGrid = TestHelpers.Get<DataGridView>(tDialog, "GrdOverview");
                    // Sorted by term the grid reads apple, fig, pear: grid row 1 is dictionary row 2.
                    tGrid.Sort(tGrid.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
                    // Calls the handler directly with column 0 and row 1 of the sorted grid.
                    TestHelpers.Call(tDialog, "GrdOverview_CellDoubleClick", tGrid, new DataGridViewCellEventArgs(0, 1));
                }));
                // Taken as it stands, row 1 would be "apple"; index 2 and "fig" in the term box
                // show that the handler maps the sorted row back to its dictionary row.
                Assert.Equal(2, tChild.m_tDictionary.GetCurrentIndex());
                Assert.Equal("fig", TestHelpers.Get<ComboBox>(tChild, "CbbTerm").Text);
            }
            finally
            {
                tChild.m_tDictionary.UnsetModified();
                tMain.Close();
            }
        }

        [Fact]
        public void EmptyDictionaryOpensWithNoRowsAndNoSelection()
        {
            FrmDictionary tMain;
            FrmChild tChild = StartWithEntries(out tMain);
            try
            {
                // Starts at -1, so the assertion below fails if the answer never ran.
                int iRows = -1;
                Assert.True(Overview(tChild, tDialog =>
                {
                    iRows = TestHelpers.Get<DataGridView>(tDialog, "GrdOverview").Rows.Count;
                    TestHelpers.Click(tDialog, "BtnOK");
                }));
                Assert.Equal(0, iRows);
                // An OK on an empty grid adds no rows.
                Assert.Equal(0, tChild.m_tDictionary.GetRows());
            }
            finally
            {
                tChild.m_tDictionary.UnsetModified();
                tMain.Close();
            }
        }
    }
}
