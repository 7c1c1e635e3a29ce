// The training: a run through View > Training on a five-entry dictionary, the filter and auto play
// of the dialog, and the rules of ClassTraining the run rests on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Dictionary.Tests
{
    public class TrainingTests
    {
        /// <summary>
        /// Writes five tab-separated rows (term, translation, date, category) to a new temp folder
        /// on each call. Apple carries add_exp markup whose positive and negative parts are
        /// expected in EdtPositive and EdtNegative. Fruit covers apple, banana and elm, and animal
        /// covers cat and dog. The dates rise one month per row, so the date filters can cut
        /// between rows.
        /// </summary>
        private static string WriteDictionary()
        {
            string sFile = Path.Combine(TestHelpers.NewTempFolder(), "five.adc");
            File.WriteAllText(sFile,
                "apple\tApfel<add_exp><exp_pos>good</exp_pos><exp_neg>bad</exp_neg></add_exp>\t2024-01-10 10:00:00\tfruit\n" +
                "banana\tBanane\t2024-02-10 10:00:00\tfruit\n" +
                "cat\tKatze\t2024-03-10 10:00:00\tanimal\n" +
                "dog\tHund\t2024-04-10 10:00:00\tanimal\n" +
                "elm\tUlme\t2024-05-10 10:00:00\tfruit\n");
            return sFile;
        }

        /// <summary>
        /// Returns the Text of the control with the given name, found through TestHelpers.Get.
        /// </summary>
        private static string Text(Form tForm, string sControl)
        {
            return TestHelpers.Get<Control>(tForm, sControl).Text;
        }

        [Fact]
        public void MenuRunAsksInOrderCountsAndRepeatsTheWrongOnes()
        {
            TestHelpers.UseNewSettingsFolder();
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            List<string> tlSeen = new List<string>();
            bool bMainHidden = false;
            try
            {
                FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
                Assert.True(tChild.LoadDictionaryFile(WriteDictionary()));
                // WithDialog runs the first action, which opens the dialog, and then runs the
                // handler against the opened dialog.
                TestHelpers.WithDialog<FrmTrainingOptions>(() => TestHelpers.Call(tMain, "MenTraining_Click", null, EventArgs.Empty), tDialog =>
                {
                    // This must be read inside the handler, because the main window is visible
                    // again once the dialog closes, as checked below.
                    bMainHidden = !tMain.Visible;
                    TestHelpers.Click(tDialog, "BtnStart");
                    for (int i = 0; i < 5; i++)
                    {
                        TestHelpers.Click(tDialog, "BtnShowAnswer");
                        tlSeen.Add(Text(tDialog, "EdtQuestion") + "=" + Text(tDialog, "EdtAnswer") + Text(tDialog, "EdtPositive") + Text(tDialog, "EdtNegative"));
                        TestHelpers.Click(tDialog, (i == 0 || i == 3) ? "BtnWrong" : "BtnRight");
                    }
                    // The counter label is read after the fifth answer and before repeating.
                    tlSeen.Add(Text(tDialog, "LblCounters"));
                    TestHelpers.Click(tDialog, "BtnRepeatWrongs");
                    for (int i = 0; i < 2; i++)
                    {
                        tlSeen.Add(Text(tDialog, "EdtQuestion"));
                        TestHelpers.Click(tDialog, "BtnRight");
                    }
                    // After the last repeated answer is right, the question box holds the finish
                    // message instead of a term.
                    tlSeen.Add(Text(tDialog, "EdtQuestion"));
                    TestHelpers.Click(tDialog, "BtnClose");
                });
                Assert.Equal(new string[] { "apple=Apfelgoodbad", "banana=Banane", "cat=Katze", "dog=Hund", "elm=Ulme",
                    "Done 5 of 5, right 3, wrong 2", "apple", "dog", "Training finished: all answers were right." }, tlSeen);
                Assert.True(bMainHidden);
                Assert.True(tMain.Visible);
                ClassOptions tOptions = TestHelpers.Get<ClassOptions>(tMain, "m_tOptions");
                // Closing the dialog leaves its window position stored in the options, which
                // m_bStored shows.
                Assert.True(TestHelpers.Get<bool>(tOptions.m_tTrainingOptionsPos, "m_bStored"));
            }
            finally
            {
                tMain.Close();
            }
        }

        [Fact]
        public void FilterMatchingNothingStartsNothingAndAutoPlayAsksViceVersaWithoutMarking()
        {
            TestHelpers.UseNewSettingsFolder();
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            try
            {
                FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
                tChild.LoadDictionaryFile(WriteDictionary());
                ClassOptions tOptions = TestHelpers.Get<ClassOptions>(tMain, "m_tOptions");
                // The dialog is built and shown without blocking, so the test can keep driving it
                // step by step instead of inside WithDialog.
                FrmTrainingOptions tDialog = new FrmTrainingOptions(tMain.Font, TestHelpers.Get<ClassInit>(tMain, "m_tLanguage"), ref tOptions, ref tChild);
                tDialog.Show();

                TestHelpers.WithDialog<FrmInput>(() => TestHelpers.Click(tDialog, "BtnFilter"), tInput =>
                {
                    tInput.SetInputText("Category");
                    tInput.SetValueText("plant");
                    TestHelpers.Click(tInput, "BtnOK");
                });
                // WithDialog returns how many message boxes it answered, here exactly one.
                Assert.Equal(1, TestHelpers.WithDialog<FrmMessageBox>(() => TestHelpers.Click(tDialog, "BtnStart"), tBox => TestHelpers.Click(tBox, "BtnOK")));
                Assert.Equal(0, tChild.m_tTraining.GetTermCount());
                Assert.False(TestHelpers.Get<Button>(tDialog, "BtnRight").Enabled);

                TestHelpers.WithDialog<FrmInput>(() => TestHelpers.Click(tDialog, "BtnFilter"), tInput =>
                {
                    tInput.SetInputText("None");
                    TestHelpers.Click(tInput, "BtnOK");
                });
                TestHelpers.Get<CheckBox>(tDialog, "ChkAutoPlay").Checked = true;
                TestHelpers.Get<RadioButton>(tDialog, "RbtViceVersa").Checked = true;
                Timer tTimer = TestHelpers.Get<Timer>(tDialog, "TimAutoPlay");
                // A short interval lets four auto play states appear within the polling loop
                // below.
                tTimer.Interval = 100;
                TestHelpers.Click(tDialog, "BtnStart");
                List<string> tlSeen = new List<string>();
                // The loop stops after four distinct states or 400 polls of about 5 ms each. Each
                // state is read many times between timer ticks, so only new ones are recorded.
                for (int i = 0; i < 400 && tlSeen.Count < 4; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                    string sSeen = Text(tDialog, "EdtQuestion") + "=" + Text(tDialog, "EdtAnswer");
                    if (!tlSeen.Contains(sSeen))
                        tlSeen.Add(sSeen);
                }
                TestHelpers.Click(tDialog, "BtnAutoPlay");
                Assert.Equal(new string[] { "Apfel=", "Apfel=apple", "Banane=", "Banane=banana" }, tlSeen);
                Assert.False(tTimer.Enabled);
                // Auto play moved through two terms but marked neither as done.
                Assert.Equal(0, tChild.m_tTraining.GetDoneCount());
                tDialog.Close();
            }
            finally
            {
                tMain.Close();
            }
        }

        /// <summary>
        /// Lists GetEntryRow for each term in training order. In the data below, forward entries
        /// give rows 1 to 5 and reverse entries give -1 to -5.
        /// </summary>
        private static int[] Entries(ClassTraining tTraining)
        {
            return Enumerable.Range(0, tTraining.GetTermCount()).Select(tTraining.GetEntryRow).ToArray();
        }

        /// <summary>
        /// Worked cases: "ANIMAL" matches the lowercase animal rows 3 and 4. A date after
        /// 2024-03-15 keeps dog (04-10) and elm (05-10). A date before "2024-02" keeps only apple,
        /// because banana is dated 02-10. With both directions, the filtered rows come in pairs (3,
        /// -3, 4, -4), but with no filter all forward rows come before all reverse rows.
        /// </summary>
        [Theory]
        [InlineData(ClassTraining.m_ciTrainingFilter_Category, "ANIMAL", false, false, new int[] { 3, 4 })]
        [InlineData(ClassTraining.m_ciTrainingFilter_StartsWith, "b", false, false, new int[] { 2 })]
        [InlineData(ClassTraining.m_ciTrainingFilter_Contains, "l", false, false, new int[] { 1, 5 })]
        [InlineData(ClassTraining.m_ciTrainingFilter_DateGreaterThan, "2024-03-15", false, false, new int[] { 4, 5 })]
        [InlineData(ClassTraining.m_ciTrainingFilter_DateLessThan, "2024-02", false, false, new int[] { 1 })]
        [InlineData(ClassTraining.m_ciTrainingFilter_Category, "animal", true, false, new int[] { 3, -3, 4, -4 })]
        [InlineData(ClassTraining.m_ciTrainingFilter_None, "", false, true, new int[] { -1, -2, -3, -4, -5 })]
        [InlineData(ClassTraining.m_ciTrainingFilter_None, "", true, false, new int[] { 1, 2, 3, 4, 5, -1, -2, -3, -4, -5 })]
        public void FiltersAndDirectionsChooseTheEntries(int iFilter, string sValue, bool bBoth, bool bViceVersa, int[] iaExpected)
        {
            ClassDictionary tDictionary = new ClassDictionary("utf-8");
            tDictionary.LoadDictionary(WriteDictionary());
            ClassTraining tTraining = new ClassTraining("utf-8");
            Assert.True(tTraining.AddAllEntriesFromDictionaryEx(tDictionary, bBoth, bViceVersa, iFilter, sValue));
            Assert.Equal(iaExpected, Entries(tTraining));
        }

        [Fact]
        public void ResetWrongsCountsBackAndRandomOrderAsksEachOnce()
        {
            ClassDictionary tDictionary = new ClassDictionary("utf-8");
            tDictionary.LoadDictionary(WriteDictionary());
            ClassTraining tTraining = new ClassTraining("utf-8");
            tTraining.AddAllEntriesFromDictionaryEx(tDictionary, false, false, ClassTraining.m_ciTrainingFilter_None, "");
            for (int i = 0; i < 5; i++)
            {
                tTraining.GetNextTerm(true);
                tTraining.SetCurrentEntryDone(i != 1 && i != 3);
            }
            Assert.True(tTraining.IsTrainingFinished());
            Assert.False(tTraining.IsTrainingTotallyCorrect());
            Assert.True(tTraining.ResetWrongs());
            Assert.Equal(new int[] { 3, 3, 0, 0 }, new int[] { tTraining.GetDoneCount(), tTraining.GetCorrectCount(), tTraining.GetFalseCount(), tTraining.GetCurrentTerm() });
            Assert.False(tTraining.IsTrainingFinished());
            Assert.False(tTraining.IsEntryDone(1));
            Assert.False(tTraining.ResetWrongs());

            // Resetting a right and a wrong answer counts each back once
            tTraining.SetEntryDone(1, false);
            // Before these resets, done is 4, right 3 and wrong 1. Resetting entry 0, a right
            // answer, gives 3, 2 and 1. Resetting entry 1, a wrong answer, gives 2, 2 and 0.
            tTraining.ResetEntry(0);
            tTraining.ResetEntry(1);
            // A second reset of an entry already reset leaves the counts unchanged, as the totals
            // below show.
            tTraining.ResetEntry(1);
            Assert.Equal(new int[] { 2, 2, 0 }, new int[] { tTraining.GetDoneCount(), tTraining.GetCorrectCount(), tTraining.GetFalseCount() });

            tTraining.ResetAllEntries();
            tTraining.SetRandomOrder(true);
            HashSet<int> tsAsked = new HashSet<int>();
            for (int i = 0; i < 5; i++)
            {
                // The set keeps only distinct indices, so a count of five means random order asked
                // no entry twice.
                tsAsked.Add(tTraining.GetNextTerm(true));
                tTraining.SetCurrentEntryDone(true);
            }
            Assert.Equal(5, tsAsked.Count);
            Assert.True(tTraining.IsTrainingTotallyCorrect());
        }
    }
}
