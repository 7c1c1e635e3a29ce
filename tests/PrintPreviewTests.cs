// File > Print: the preview window gets the table from FrmChild.PerformPrint, and its own page
// drawing lays the table out (column widths, wrapping, rows per page, header-only page).
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Xunit;

namespace Dictionary.Tests
{
    /// <summary>
    /// Covers the data that File &gt; Print hands to the preview window, and how the preview's own
    /// drawing splits a table into pages.
    /// </summary>
    public class PrintPreviewTests
    {
        [Fact]
        public void PrintShowsThePreviewOfTheDictionaryTable()
        {
            TestHelpers.UseNewSettingsFolder();
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            try
            {
                FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
                // Turns on the date column, so the printed table has three columns: term,
                // explanation and date.
                TestHelpers.Get<ClassOptions>(tChild, "m_tOptions").m_bShowDate = true;
                tChild.m_tDictionary.AddRows(3);
                for (int i = 0; i < 3; i++)
                {
                    tChild.m_tDictionary.SetTerm("Term" + i, i);
                    tChild.m_tDictionary.SetExplanation("Explanation " + i, i);
                    tChild.m_tDictionary.SetDate("2026-01-0" + (i + 1), i);
                }
                // Cleared so that filling in the rows leaves no unsaved change behind.
                tChild.m_tDictionary.UnsetModified();
                // Whether a printer is installed decides how many message boxes the preview shows.
                bool bPrinter = PrinterSettings.InstalledPrinters.Count > 0;
                ClassTable tContent = null, tWidths = null;

                // Without a printer the window says so when it opens and when Print is clicked
                int iMessages = TestHelpers.WithDialog<FrmMessageBox>(() =>
                    Assert.Equal(1, TestHelpers.WithDialog<FrmPrintPreview>(() => tChild.PerformAction(FrmChild.ActionType.Print), tPreview =>
                    {
                        tContent = TestHelpers.Get<ClassTable>(tPreview, "m_tContent");
                        tWidths = TestHelpers.Get<ClassTable>(tPreview, "m_tColumnWidth");
                        // Print is only clicked when no printer is installed, to bring up the
                        // second message.
                        if (!bPrinter)
                            TestHelpers.Click(tPreview, "BtnPrint");
                        TestHelpers.Click(tPreview, "BtnClose");
                    })),
                    tMessage => TestHelpers.Click(tMessage, "BtnOK"));

                // With a printer no message appears; without one there are two, one on opening and
                // one on Print.
                Assert.Equal(bPrinter ? 0 : 2, iMessages);
                // Four rows: row 0 holds the headers and rows 1 to 3 the entries; GetValue takes
                // the column first, so (0, 3) is the term of the third entry.
                Assert.Equal(4, tContent.GetRows());
                Assert.Equal(3, tContent.GetColumns());
                Assert.Equal("Term2", tContent.GetValue(0, 3));
                Assert.Equal("Explanation 2", tContent.GetValue(1, 3));
                Assert.Equal("2026-01-03", tContent.GetValue(2, 3));
                // One width per column in row 0, given as percentages that add up to 100.
                Assert.Equal(new[] { 35, 45, 20 }, new[] { tWidths.GetValueAsInt(0, 0), tWidths.GetValueAsInt(1, 0), tWidths.GetValueAsInt(2, 0) });
            }
            finally
            {
                tMain.Close();
            }
        }

        /// <summary>
        /// Drives the page drawing directly on a bitmap, page by page, and checks the column
        /// widths, the wrapping of a long cell, the page breaks and the empty table.
        /// </summary>
        [Fact]
        public void PagesSplitTheColumnsByPercentWrapLongCellsAndFlowRowsOn()
        {
            TestHelpers.UseNewSettingsFolder();
            // 40 rows with a long explanation in row 5.
            FrmPrintPreview tPreview = NewPreview(40, 5);
            // The printable area is 500 by 700 pixels, set 50 pixels in from the corner.
            Rectangle tBounds = new Rectangle(50, 50, 500, 700);
            List<List<int>> tlPages = new List<List<int>>();
            List<float> tlHeights = new List<float>();

            using (Bitmap tBitmap = new Bitmap(600, 800))
            using (Graphics tGraphics = Graphics.FromImage(tBitmap))
            {
                bool bMore = true;
                // The begin-print handler is called first, as a print job would, before the first
                // DrawPage.
                TestHelpers.Call(tPreview, "Document_BeginPrint", null, new PrintEventArgs());
                // The cap of 40 pages stops the loop if DrawPage never reports the last page.
                for (int i = 0; bMore && i < 40; i++)
                {
                    // DrawPage returns whether more pages follow; after each call m_tlRows lists
                    // the table rows placed on that page and m_tlRowHeights gives their heights.
                    bMore = (bool)TestHelpers.Call(tPreview, "DrawPage", tGraphics, tBounds);
                    tlPages.Add(TestHelpers.Get<List<int>>(tPreview, "m_tlRows"));
                    tlHeights.AddRange(TestHelpers.Get<List<float>>(tPreview, "m_tlRowHeights"));
                    // The percentages are applied to the 500-pixel width: 35 % is 175, 45 % is 225
                    // and 20 % is 100.
                    Assert.Equal(new float[] { 175, 225, 100 }, TestHelpers.Get<float[]>(tPreview, "m_faColumnWidths"));
                }
                Assert.False(bMore);
            }

            // Rows 1..40 each on exactly one page, in order, over several pages
            List<int> tlAll = new List<int>();
            // Joins the pages' rows in page order.
            tlPages.ForEach(tlAll.AddRange);
            Assert.Equal(System.Linq.Enumerable.Range(1, 40), tlAll);
            Assert.InRange(tlPages.Count, 2, 10);
            // m_iPage counts the pages drawn since the begin-print handler ran.
            Assert.Equal(tlPages.Count, TestHelpers.Get<int>(tPreview, "m_iPage"));

            // The long explanation (row 5) wraps to several lines of its 45 % column
            float fLine = tlHeights[0];
            // tlHeights collects the heights in row order starting at row 1, so index 4 is row 5.
            Assert.True(tlHeights[4] >= 3 * fLine, "long cell not wrapped: " + tlHeights[4] + " vs " + fLine);

            // Each full page is filled: its rows fit, and the next row would not fit beside the
            // title, header and page number (about four lines)
            for (int iPage = 0, iRow = 0; iPage < tlPages.Count - 1; iPage++)
            {
                // iRow runs across all the pages, so it stays lined up with tlHeights.
                float fSum = 0;
                foreach (int i in tlPages[iPage])
                    fSum += tlHeights[iRow++];
                Assert.True(fSum <= tBounds.Height, "page " + iPage + " overfilled");
                // After the loop over a page, tlHeights[iRow] is the first row of the next page.
                Assert.True(fSum + tlHeights[iRow] > tBounds.Height - 4 * fLine, "page " + iPage + " broken too early");
            }

            // An empty table gives one page with the header alone
            tPreview = NewPreview(0, -1);
            using (Bitmap tBitmap = new Bitmap(600, 800))
            using (Graphics tGraphics = Graphics.FromImage(tBitmap))
            {
                TestHelpers.Call(tPreview, "Document_BeginPrint", null, new PrintEventArgs());
                // A single page is drawn and false is returned at once.
                Assert.False((bool)TestHelpers.Call(tPreview, "DrawPage", tGraphics, tBounds));
                Assert.Empty(TestHelpers.Get<List<int>>(tPreview, "m_tlRows"));
            }
        }

        /// <summary>
        /// A preview of a 3-column table (35/45/20 %) with iRows rows, row iLongRow with a long
        /// explanation; the no-printer message, if any, is answered.
        /// </summary>
        private static FrmPrintPreview NewPreview(int iRows, int iLongRow)
        {
            ClassTable tContent = new ClassTable("utf-8");
            ClassTable tWidths = new ClassTable("utf-8");
            FrmPrintPreview tPreview = null;

            // InitTable takes columns first and then rows: 3 columns and iRows + 1 rows, with the
            // headers in row 0.
            tContent.InitTable(3, iRows + 1);
            tContent.SetValue(0, 0, "Term");
            tContent.SetValue(1, 0, "Explanation");
            tContent.SetValue(2, 0, "Date");
            for (int i = 1; i <= iRows; i++)
            {
                tContent.SetValue(0, i, "Term" + i);
                // Thirty repeats of the phrase make a cell far wider than its 225-pixel column.
                tContent.SetValue(1, i, i == iLongRow ? string.Join(" ", System.Linq.Enumerable.Repeat("a long explanation", 30)) : "short");
                tContent.SetValue(2, i, "2026");
            }
            tWidths.InitTable(3, 1);
            tWidths.SetValue(0, 0, 35);
            tWidths.SetValue(1, 0, 45);
            tWidths.SetValue(2, 0, 20);
            // The constructor may show the no-printer message; WithDialog answers it so that
            // construction does not block.
            TestHelpers.WithDialog<FrmMessageBox>(() =>
                tPreview = new FrmPrintPreview(new Font("Microsoft Sans Serif", 9F), new ClassInit(false, "utf-8"), new ClassOptions(), tContent, tWidths, "Title"),
                tMessage => TestHelpers.Click(tMessage, "BtnOK"));
            return tPreview;
        }
    }
}
