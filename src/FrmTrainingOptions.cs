/*
 * The training: the options (direction, random order, auto play, a filter asked with FrmInput) and,
 * after Start, the run on the child's ClassTraining in the same window. The question is the term,
 * or the explanation for a vice-versa entry; Show answer reveals the other side with the entry's
 * additional explanations. Right and Wrong mark the entry and go on, Previous and Next move without
 * marking, auto play shows answer and next question by a timer. When all entries are done the
 * result is shown and the wrong ones can be repeated or the training started again. Closing stores
 * the window position and returns to the main window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Dictionary
{
    /// <summary>
    /// The run state (entries, current position, done/right/wrong marks, random order, auto play)
    /// lives in the child's ClassTraining. This form holds only the chosen filter, whether the
    /// answer is visible, and its texts.
    /// </summary>
    public class FrmTrainingOptions : Form
    {
        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        private FrmChild m_tChild;
        /// <summary>
        /// Index into m_saFilterNames that is also passed unchanged to ClassTraining as the filter
        /// code. The order of the names therefore has to match the ClassTraining filter constants.
        /// </summary>
        private int m_iFilter;
        /// <summary>
        /// Filter argument typed into FrmInput; it is kept as "" whenever the filter is None.
        /// </summary>
        private string m_sFilterValue;
        /// <summary>
        /// Set to false by NextQuestion and to true by ShowAnswer; TimAutoPlay_Tick uses it to
        /// alternate between revealing the answer and moving on.
        /// </summary>
        private bool m_bAnswerShown;
        private string[] m_saFilterNames;
        private string m_sMNoEntries;
        /// <summary>
        /// Format string with four placeholders that UpdateCounters fills with done, total, right
        /// and wrong.
        /// </summary>
        private string m_sMCounters;
        private string m_sMAllRight;
        private string m_sMNotAllRight;
        private string m_sMFilterMessage;
        /// <summary>
        /// m_sMAutoPlay and m_sMStop are the two captions of BtnAutoPlay: Stop while the timer
        /// runs, the auto play text otherwise.
        /// </summary>
        private string m_sMAutoPlay;
        private string m_sMStop;

        /// <summary>
        /// The options and the child are passed by ref, but only their references are stored; the
        /// child's dictionary and training are used directly.
        /// </summary>
        public FrmTrainingOptions(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions, ref FrmChild tChild)
        {
            InitializeComponent();
            Font = tFont;
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            m_tChild = tChild;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
            m_iFilter = ClassTraining.m_ciTrainingFilter_None;
            m_sFilterValue = "";
            // SetLanguage must run before the next line, because it builds m_saFilterNames, which
            // that line indexes.
            SetLanguage();
            EdtFilter.Text = m_saFilterNames[m_iFilter];
            // Leaves all run buttons disabled until Start has loaded entries.
            EnableRun(false);
        }

        #region EventHandler

        private void BtnFilter_Click(object sender, EventArgs e)
        {
            FrmInput tInput = new FrmInput(Font, m_tLanguage, m_tOptions);

            // The prompt lists every category of the dictionary, comma-separated, after the filter
            // message.
            tInput.SetInputMessage(m_sMFilterMessage + " " + String.Join(", ", m_tChild.m_tDictionary.GetAllCategories().ToArray()));
            tInput.SetInputItems(m_saFilterNames);
            tInput.SetInputText(m_saFilterNames[m_iFilter]);
            tInput.EnableValue();
            tInput.SetValueText(m_sFilterValue);
            // The dialog is modal to this window; cancelling it leaves the filter and its value as
            // they were.
            if (tInput.ShowDialog(this) == DialogResult.OK)
            {
                // A name that is not in the list counts as no filter
                m_iFilter = Math.Max(ClassTraining.m_ciTrainingFilter_None, Array.IndexOf(m_saFilterNames, tInput.GetInputText()));
                // The value is dropped for None, so a stale value cannot pass to the training
                // along with no filter.
                m_sFilterValue = (m_iFilter == ClassTraining.m_ciTrainingFilter_None) ? "" : tInput.GetValueText();
                // The read-only box shows the name, plus ": value" when a value is set, for
                // example "Contains: house", or just "None".
                EdtFilter.Text = m_saFilterNames[m_iFilter] + (m_sFilterValue != "" ? ": " + m_sFilterValue : "");
            }
            // ShowDialog does not dispose the form it shows, so the input dialog is disposed here
            // once its texts have been read.
            tInput.Dispose();
        }

        private void BtnStart_Click(object sender, EventArgs e)
        {
            ClassTraining tTraining = m_tChild.m_tTraining;

            // The timer stops first, so no tick acts on the training while its entries are deleted
            // and rebuilt.
            TimAutoPlay.Enabled = false;
            tTraining.DeleteAllEntries();
            tTraining.SetRandomOrder(ChkRandomOrder.Checked);
            tTraining.SetAutoPlay(ChkAutoPlay.Checked);
            // The direction goes in as two flags: both directions, or explanation to term. Term to
            // explanation is the case where both are false. A false result means no entry passed
            // the filter.
            if (!tTraining.AddAllEntriesFromDictionaryEx(m_tChild.m_tDictionary, RbtBoth.Checked, RbtViceVersa.Checked, m_iFilter, m_sFilterValue))
            {
                new FrmMessageBox(Font, m_tLanguage, m_tOptions, this).DoMessageBox(m_sMNoEntries, FrmMessageBox.MessageBoxType.MBT_INFORMATION);
                // With nothing to train, the run buttons go disabled and the question, answer,
                // counter and explanation boxes are emptied, so nothing from an earlier run
                // remains.
                EnableRun(false);
                EdtQuestion.Text = EdtAnswer.Text = EdtPositive.Text = EdtNegative.Text = LblCounters.Text = "";
                return;
            }
            StartRun();
        }

        private void BtnShowAnswer_Click(object sender, EventArgs e)
        {
            ShowAnswer();
        }

        private void BtnRight_Click(object sender, EventArgs e)
        {
            MarkCurrentEntry(true);
        }

        private void BtnWrong_Click(object sender, EventArgs e)
        {
            MarkCurrentEntry(false);
        }

        private void BtnPrevious_Click(object sender, EventArgs e)
        {
            NextQuestion(false);
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            NextQuestion(true);
        }

        private void BtnAutoPlay_Click(object sender, EventArgs e)
        {
            // Toggles the timer and swaps the caption. For example, a running timer is stopped and
            // the button then shows the auto play text again.
            TimAutoPlay.Enabled = !TimAutoPlay.Enabled;
            BtnAutoPlay.Text = TimAutoPlay.Enabled ? m_sMStop : m_sMAutoPlay;
        }

        private void BtnRepeatWrongs_Click(object sender, EventArgs e)
        {
            // ResetWrongs decides whether anything is left to repeat; the run restarts only when
            // it returns true.
            if (m_tChild.m_tTraining.ResetWrongs())
                StartRun();
        }

        private void BtnRestart_Click(object sender, EventArgs e)
        {
            // All marks are cleared and the same entries run again, keeping the order and auto
            // play settings from the last Start.
            m_tChild.m_tTraining.ResetAllEntries();
            StartRun();
        }

        private void TimAutoPlay_Tick(object sender, EventArgs e)
        {
            ClassTraining tTraining = m_tChild.m_tTraining;

            // Ticks alternate. With the 2000 ms interval, the answer appears 2 s after the
            // question, and the next question 2 s after that.
            if (!m_bAnswerShown)
            {
                ShowAnswer();
                return;
            }
            // Nothing is marked, so in standard order the run turns to the first entry after the last
            if (!tTraining.GetRandomOrder() && tTraining.GetCurrentTerm() == tTraining.GetTermCount() - 1)
                tTraining.SetCurrentTerm(-1);
            // Moves without marking anything, so auto play never finishes a training by itself.
            NextQuestion(true);
        }

        private void FrmTrainingOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer keeps it from ticking on a form that is closing.
            TimAutoPlay.Enabled = false;
            // The second argument records whether the window is maximized when the position is
            // stored.
            m_tOptions.m_tTrainingOptionsPos.GetFromForm(this, WindowState == FormWindowState.Maximized);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Begins (or repeats) a run at the first undone entry
        /// </summary>
        private void StartRun()
        {
            // Enabling the run buttons also disables Repeat wrong and Start again, which stay off
            // until the training finishes.
            EnableRun(true);
            // -1 puts the position before the first entry, so the forward step in NextQuestion
            // starts from the beginning.
            m_tChild.m_tTraining.SetCurrentTerm(-1);
            NextQuestion(true);
            // Auto play follows the option given to the training at Start, so the timer starts
            // again after repeat or restart when that option was checked.
            TimAutoPlay.Enabled = m_tChild.m_tTraining.GetAutoPlay();
            BtnAutoPlay.Text = TimAutoPlay.Enabled ? m_sMStop : m_sMAutoPlay;
        }

        private void MarkCurrentEntry(bool bCorrect)
        {
            ClassTraining tTraining = m_tChild.m_tTraining;

            // Marks the entry before the finish check, so the last mark is counted in
            // IsTrainingFinished and in the counters.
            tTraining.SetCurrentEntryDone(bCorrect);
            if (!tTraining.IsTrainingFinished())
            {
                NextQuestion(true);
                return;
            }

            // Finished: the result, then only repeating, starting again or closing
            TimAutoPlay.Enabled = false;
            // EnableRun(false) turns Repeat wrong and Start again off, so they are set after it;
            // in the other order they would stay disabled.
            EnableRun(false);
            UpdateCounters();
            EdtQuestion.Text = tTraining.IsTrainingTotallyCorrect() ? m_sMAllRight : m_sMNotAllRight;
            EdtAnswer.Text = EdtPositive.Text = EdtNegative.Text = "";
            // Repeat wrong is offered only when at least one answer was marked wrong.
            BtnRepeatWrongs.Enabled = tTraining.GetFalseCount() > 0;
            BtnRestart.Enabled = true;
        }

        /// <summary>
        /// Goes to the next (or previous) question; in standard order entries already done are
        /// skipped, turning round at either end
        /// </summary>
        private void NextQuestion(bool bForward)
        {
            ClassTraining tTraining = m_tChild.m_tTraining;
            // The first step is taken before any done entries are skipped; in random order that
            // step is used as it is.
            int iTerm = tTraining.GetNextTerm(bForward);

            // At most one step per entry, so when every entry is done the loop stops instead of
            // circling forever.
            for (int i = 0; !tTraining.GetRandomOrder() && i < tTraining.GetTermCount() && tTraining.IsEntryDone(iTerm); i++)
            {
                // At the end in the direction of travel, the position is set just past the other
                // end (-1 going forward, the entry count going back), so the next step continues
                // from the far side. For example, with 5 entries going forward, index 4 leads to
                // -1.
                if (iTerm == (bForward ? tTraining.GetTermCount() - 1 : 0))
                    tTraining.SetCurrentTerm(bForward ? -1 : tTraining.GetTermCount());
                iTerm = tTraining.GetNextTerm(bForward);
            }

            // The question shows the explanation for a vice-versa entry and the term otherwise;
            // ShowAnswer shows the opposite column.
            EdtQuestion.Text = m_tChild.m_tDictionary.GetPlainValue(IsViceVersa() ? ClassDictionary.ciColumnExplanation : ClassDictionary.ciColumnTerm, GetDictionaryRow());
            // Clears the previous answer and explanations so that nothing of the last entry shows
            // before Show answer.
            EdtAnswer.Text = EdtPositive.Text = EdtNegative.Text = "";
            m_bAnswerShown = false;
            UpdateCounters();
        }

        private void ShowAnswer()
        {
            ClassDictionary tDictionary = m_tChild.m_tDictionary;
            // A new table for each answer, created with the options' charset and filled by
            // GetAdditionalExplanations.
            ClassTable tAddExpls = new ClassTable(m_tOptions.m_sCharset);
            // The additional explanations are taken from the explanation text of the current
            // entry's row, whichever direction is asked.
            string sExplanation = tDictionary.GetExplanation(GetDictionaryRow());

            EdtAnswer.Text = tDictionary.GetPlainValue(IsViceVersa() ? ClassDictionary.ciColumnTerm : ClassDictionary.ciColumnExplanation, GetDictionaryRow());
            if (tDictionary.HasAdditionalExplanations(sExplanation))
            {
                // The same table is filled twice, first with true and then with false. JoinTable
                // reads it in between, so the first result is shown before the second call fills
                // the table again.
                tDictionary.GetAdditionalExplanations(sExplanation, true, ref tAddExpls);
                EdtPositive.Text = JoinTable(tAddExpls);
                tDictionary.GetAdditionalExplanations(sExplanation, false, ref tAddExpls);
                EdtNegative.Text = JoinTable(tAddExpls);
            }
            m_bAnswerShown = true;
        }

        /// <summary>
        /// Joins column 0 of each row with line breaks; an empty table gives "".
        /// </summary>
        private string JoinTable(ClassTable tTable)
        {
            List<string> tlLines = new List<string>();

            for (int i = 0; i < tTable.GetRows(); i++)
                tlLines.Add(tTable.GetValue(0, i));
            return String.Join(Environment.NewLine, tlLines.ToArray());
        }

        /// <summary>
        /// The training stores dictionary row + 1, negative for vice versa
        /// </summary>
        private int GetDictionaryRow()
        {
            // The +1 offset lets the sign carry the direction even for row 0. For example, stored
            // -4 gives row 3 asked vice versa, and stored 4 gives row 3 asked term to explanation.
            return Math.Abs(m_tChild.m_tTraining.GetEntryRow(m_tChild.m_tTraining.GetCurrentTerm())) - 1;
        }

        private bool IsViceVersa()
        {
            // A negative stored value marks a vice-versa entry; see GetDictionaryRow for the
            // encoding.
            return m_tChild.m_tTraining.GetEntryRow(m_tChild.m_tTraining.GetCurrentTerm()) < 0;
        }

        private void UpdateCounters()
        {
            ClassTraining tTraining = m_tChild.m_tTraining;

            // For example, "Done 3 of 10, right 2, wrong 1" with the default text.
            LblCounters.Text = String.Format(m_sMCounters, tTraining.GetDoneCount(), tTraining.GetTermCount(), tTraining.GetCorrectCount(), tTraining.GetFalseCount());
        }

        private void EnableRun(bool bEnable)
        {
            // Only these six buttons follow bEnable. Start, Filter and Close always stay usable.
            foreach (Button tButton in new Button[] { BtnShowAnswer, BtnRight, BtnWrong, BtnPrevious, BtnNext, BtnAutoPlay })
                tButton.Enabled = bEnable;
            // The finish buttons are always switched off here; MarkCurrentEntry enables them once
            // the training is finished.
            BtnRepeatWrongs.Enabled = BtnRestart.Enabled = false;
        }

        #endregion

        #region Language

        private void SetLanguage()
        {
            Text = m_tLanguage.EntryGetString("FrmTrainingOptions.Caption", "Training");
            LblDirection.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.LblDirection", "Direction");
            RbtTermToExplanation.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.RbtTermToExplanation", "Term to explanation");
            RbtViceVersa.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.RbtViceVersa", "Explanation to term");
            RbtBoth.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.RbtBoth", "Both directions");
            ChkRandomOrder.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.ChkRandomOrder", "Random order");
            ChkAutoPlay.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.ChkAutoPlay", "Auto play");
            LblFilter.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.LblFilter", "Filter");
            BtnFilter.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.BtnFilter", "Filter...");
            BtnStart.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.BtnStart", "Start");
            LblQuestion.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.LblQuestion", "Question");
            LblAnswer.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.LblAnswer", "Answer");
            LblPositive.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.LblPositive", "Positive");
            LblNegative.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.LblNegative", "Negative");
            BtnPrevious.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.BtnPrevious", "Previous");
            BtnShowAnswer.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.BtnShowAnswer", "Show answer");
            BtnNext.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.BtnNext", "Next");
            BtnRight.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.BtnRight", "Right");
            BtnWrong.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.BtnWrong", "Wrong");
            BtnRepeatWrongs.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.BtnRepeatWrongs", "Repeat wrong");
            BtnRestart.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.BtnRestart", "Start again");
            BtnClose.Text = m_tLanguage.EntryGetString("FrmTrainingOptions.BtnClose", "Close");
            // The auto play button reuses the checkbox caption.
            m_sMAutoPlay = ChkAutoPlay.Text;
            m_sMStop = m_tLanguage.EntryGetString("FrmTrainingOptions.MStop", "Stop");
            BtnAutoPlay.Text = m_sMAutoPlay;
            // The position of each name is its filter code (see m_iFilter), so entries must not be
            // reordered, added or removed here without matching ClassTraining.
            m_saFilterNames = new string[] {
                m_tLanguage.EntryGetString("FrmTrainingOptions.MFilterNone", "None"),
                m_tLanguage.EntryGetString("FrmTrainingOptions.MFilterStartsWith", "Starts with"),
                m_tLanguage.EntryGetString("FrmTrainingOptions.MFilterContains", "Contains"),
                m_tLanguage.EntryGetString("FrmTrainingOptions.MFilterDateGreaterThan", "Date greater than"),
                m_tLanguage.EntryGetString("FrmTrainingOptions.MFilterDateLessThan", "Date less than"),
                m_tLanguage.EntryGetString("FrmTrainingOptions.MFilterCategory", "Category") };
            // BtnFilter_Click appends the dictionary's category list to this message.
            m_sMFilterMessage = m_tLanguage.EntryGetString("FrmTrainingOptions.MFilterMessage", "Filter and value (dates as yyyy-MM-dd). Categories:");
            m_sMNoEntries = m_tLanguage.EntryGetString("FrmTrainingOptions.MNoEntries", "No entry passes the filter.");
            m_sMCounters = m_tLanguage.EntryGetString("FrmTrainingOptions.MCounters", "Done {0} of {1}, right {2}, wrong {3}");
            m_sMAllRight = m_tLanguage.EntryGetString("FrmTrainingOptions.MAllRight", "Training finished: all answers were right.");
            m_sMNotAllRight = m_tLanguage.EntryGetString("FrmTrainingOptions.MNotAllRight", "Training finished: not all answers were right.");
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// InitializeComponent creates this container and puts TimAutoPlay in it, so Dispose stops
        /// and releases the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel PnlBackground;
        private Label LblDirection;
        private RadioButton RbtTermToExplanation;
        private RadioButton RbtViceVersa;
        private RadioButton RbtBoth;
        private CheckBox ChkRandomOrder;
        private CheckBox ChkAutoPlay;
        private Label LblFilter;
        private TextBox EdtFilter;
        private Button BtnFilter;
        private Button BtnStart;
        private Label LblQuestion;
        private TextBox EdtQuestion;
        private Label LblAnswer;
        private TextBox EdtAnswer;
        private Label LblPositive;
        private TextBox EdtPositive;
        private Label LblNegative;
        private TextBox EdtNegative;
        private Label LblCounters;
        private Button BtnPrevious;
        private Button BtnShowAnswer;
        private Button BtnNext;
        private Button BtnRight;
        private Button BtnWrong;
        private Button BtnAutoPlay;
        private Button BtnRepeatWrongs;
        private Button BtnRestart;
        private Button BtnClose;
        private Timer TimAutoPlay;

        /// <summary>
        /// Disposes the container (and with it the timer) before the form's own controls are
        /// disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PnlBackground = new Panel();
            this.LblDirection = new Label();
            this.RbtTermToExplanation = new RadioButton();
            this.RbtViceVersa = new RadioButton();
            this.RbtBoth = new RadioButton();
            this.ChkRandomOrder = new CheckBox();
            this.ChkAutoPlay = new CheckBox();
            this.LblFilter = new Label();
            this.EdtFilter = new TextBox();
            this.BtnFilter = new Button();
            this.BtnStart = new Button();
            this.LblQuestion = new Label();
            this.EdtQuestion = new TextBox();
            this.LblAnswer = new Label();
            this.EdtAnswer = new TextBox();
            this.LblPositive = new Label();
            this.EdtPositive = new TextBox();
            this.LblNegative = new Label();
            this.EdtNegative = new TextBox();
            this.LblCounters = new Label();
            this.BtnPrevious = new Button();
            this.BtnShowAnswer = new Button();
            this.BtnNext = new Button();
            this.BtnRight = new Button();
            this.BtnWrong = new Button();
            this.BtnAutoPlay = new Button();
            this.BtnRepeatWrongs = new Button();
            this.BtnRestart = new Button();
            this.BtnClose = new Button();
            this.TimAutoPlay = new Timer(this.components);
            this.PnlBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.PnlBackground.BackColor = Color.White;
            this.PnlBackground.Controls.Add(this.LblDirection);
            this.PnlBackground.Controls.Add(this.RbtTermToExplanation);
            this.PnlBackground.Controls.Add(this.RbtViceVersa);
            this.PnlBackground.Controls.Add(this.RbtBoth);
            this.PnlBackground.Controls.Add(this.ChkRandomOrder);
            this.PnlBackground.Controls.Add(this.ChkAutoPlay);
            this.PnlBackground.Controls.Add(this.LblFilter);
            this.PnlBackground.Controls.Add(this.EdtFilter);
            this.PnlBackground.Controls.Add(this.BtnFilter);
            this.PnlBackground.Controls.Add(this.BtnStart);
            this.PnlBackground.Controls.Add(this.LblQuestion);
            this.PnlBackground.Controls.Add(this.EdtQuestion);
            this.PnlBackground.Controls.Add(this.LblAnswer);
            this.PnlBackground.Controls.Add(this.EdtAnswer);
            this.PnlBackground.Controls.Add(this.LblPositive);
            this.PnlBackground.Controls.Add(this.EdtPositive);
            this.PnlBackground.Controls.Add(this.LblNegative);
            this.PnlBackground.Controls.Add(this.EdtNegative);
            this.PnlBackground.Controls.Add(this.LblCounters);
            this.PnlBackground.Controls.Add(this.BtnPrevious);
            this.PnlBackground.Controls.Add(this.BtnShowAnswer);
            this.PnlBackground.Controls.Add(this.BtnNext);
            this.PnlBackground.Controls.Add(this.BtnRight);
            this.PnlBackground.Controls.Add(this.BtnWrong);
            this.PnlBackground.Controls.Add(this.BtnAutoPlay);
            this.PnlBackground.Controls.Add(this.BtnRepeatWrongs);
            this.PnlBackground.Controls.Add(this.BtnRestart);
            this.PnlBackground.Location = new Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new Size(560, 436);
            this.PnlBackground.TabIndex = 0;
            // 
            // LblDirection
            // 
            this.LblDirection.AutoSize = true;
            this.LblDirection.Location = new Point(12, 16);
            this.LblDirection.Name = "LblDirection";
            this.LblDirection.Size = new Size(56, 15);
            this.LblDirection.TabIndex = 0;
            this.LblDirection.Text = "Direction";
            // 
            // RbtTermToExplanation
            // 
            this.RbtTermToExplanation.AutoSize = true;
            this.RbtTermToExplanation.Checked = true;
            this.RbtTermToExplanation.Location = new Point(120, 14);
            this.RbtTermToExplanation.Name = "RbtTermToExplanation";
            this.RbtTermToExplanation.Size = new Size(200, 19);
            this.RbtTermToExplanation.TabIndex = 1;
            this.RbtTermToExplanation.TabStop = true;
            this.RbtTermToExplanation.Text = "Term to explanation";
            // 
            // RbtViceVersa
            // 
            this.RbtViceVersa.AutoSize = true;
            this.RbtViceVersa.Location = new Point(120, 38);
            this.RbtViceVersa.Name = "RbtViceVersa";
            this.RbtViceVersa.Size = new Size(200, 19);
            this.RbtViceVersa.TabIndex = 2;
            this.RbtViceVersa.Text = "Explanation to term";
            // 
            // RbtBoth
            // 
            this.RbtBoth.AutoSize = true;
            this.RbtBoth.Location = new Point(120, 62);
            this.RbtBoth.Name = "RbtBoth";
            this.RbtBoth.Size = new Size(200, 19);
            this.RbtBoth.TabIndex = 3;
            this.RbtBoth.Text = "Both directions";
            // 
            // ChkRandomOrder
            // 
            this.ChkRandomOrder.AutoSize = true;
            this.ChkRandomOrder.Location = new Point(340, 14);
            this.ChkRandomOrder.Name = "ChkRandomOrder";
            this.ChkRandomOrder.Size = new Size(200, 19);
            this.ChkRandomOrder.TabIndex = 4;
            this.ChkRandomOrder.Text = "Random order";
            // 
            // ChkAutoPlay
            // 
            this.ChkAutoPlay.AutoSize = true;
            this.ChkAutoPlay.Location = new Point(340, 38);
            this.ChkAutoPlay.Name = "ChkAutoPlay";
            this.ChkAutoPlay.Size = new Size(200, 19);
            this.ChkAutoPlay.TabIndex = 5;
            this.ChkAutoPlay.Text = "Auto play";
            // 
            // LblFilter
            // 
            this.LblFilter.AutoSize = true;
            this.LblFilter.Location = new Point(12, 97);
            this.LblFilter.Name = "LblFilter";
            this.LblFilter.Size = new Size(34, 15);
            this.LblFilter.TabIndex = 6;
            this.LblFilter.Text = "Filter";
            // 
            // EdtFilter
            // 
            this.EdtFilter.Location = new Point(120, 94);
            this.EdtFilter.Name = "EdtFilter";
            this.EdtFilter.ReadOnly = true;
            this.EdtFilter.Size = new Size(312, 21);
            this.EdtFilter.TabIndex = 7;
            // 
            // BtnFilter
            // 
            this.BtnFilter.Location = new Point(444, 91);
            this.BtnFilter.Name = "BtnFilter";
            this.BtnFilter.Size = new Size(100, 26);
            this.BtnFilter.TabIndex = 8;
            this.BtnFilter.Text = "Filter...";
            this.BtnFilter.UseVisualStyleBackColor = true;
            this.BtnFilter.Click += new EventHandler(this.BtnFilter_Click);
            // 
            // BtnStart
            // 
            this.BtnStart.Location = new Point(444, 124);
            this.BtnStart.Name = "BtnStart";
            this.BtnStart.Size = new Size(100, 26);
            this.BtnStart.TabIndex = 9;
            this.BtnStart.Text = "Start";
            this.BtnStart.UseVisualStyleBackColor = true;
            this.BtnStart.Click += new EventHandler(this.BtnStart_Click);
            // 
            // LblQuestion
            // 
            this.LblQuestion.AutoSize = true;
            this.LblQuestion.Location = new Point(12, 167);
            this.LblQuestion.Name = "LblQuestion";
            this.LblQuestion.Size = new Size(56, 15);
            this.LblQuestion.TabIndex = 10;
            this.LblQuestion.Text = "Question";
            // 
            // EdtQuestion
            // 
            this.EdtQuestion.Location = new Point(120, 164);
            this.EdtQuestion.Multiline = true;
            this.EdtQuestion.Name = "EdtQuestion";
            this.EdtQuestion.ReadOnly = true;
            this.EdtQuestion.ScrollBars = ScrollBars.Vertical;
            this.EdtQuestion.Size = new Size(424, 48);
            this.EdtQuestion.TabIndex = 11;
            // 
            // LblAnswer
            // 
            this.LblAnswer.AutoSize = true;
            this.LblAnswer.Location = new Point(12, 223);
            this.LblAnswer.Name = "LblAnswer";
            this.LblAnswer.Size = new Size(48, 15);
            this.LblAnswer.TabIndex = 12;
            this.LblAnswer.Text = "Answer";
            // 
            // EdtAnswer
            // 
            this.EdtAnswer.Location = new Point(120, 220);
            this.EdtAnswer.Multiline = true;
            this.EdtAnswer.Name = "EdtAnswer";
            this.EdtAnswer.ReadOnly = true;
            this.EdtAnswer.ScrollBars = ScrollBars.Vertical;
            this.EdtAnswer.Size = new Size(424, 48);
            this.EdtAnswer.TabIndex = 13;
            // 
            // LblPositive
            // 
            this.LblPositive.AutoSize = true;
            this.LblPositive.Location = new Point(12, 279);
            this.LblPositive.Name = "LblPositive";
            this.LblPositive.Size = new Size(50, 15);
            this.LblPositive.TabIndex = 14;
            this.LblPositive.Text = "Positive";
            // 
            // EdtPositive
            // 
            this.EdtPositive.Location = new Point(120, 276);
            this.EdtPositive.Multiline = true;
            this.EdtPositive.Name = "EdtPositive";
            this.EdtPositive.ReadOnly = true;
            this.EdtPositive.ScrollBars = ScrollBars.Vertical;
            this.EdtPositive.Size = new Size(424, 36);
            this.EdtPositive.TabIndex = 15;
            // 
            // LblNegative
            // 
            this.LblNegative.AutoSize = true;
            this.LblNegative.Location = new Point(12, 323);
            this.LblNegative.Name = "LblNegative";
            this.LblNegative.Size = new Size(54, 15);
            this.LblNegative.TabIndex = 16;
            this.LblNegative.Text = "Negative";
            // 
            // EdtNegative
            // 
            this.EdtNegative.Location = new Point(120, 320);
            this.EdtNegative.Multiline = true;
            this.EdtNegative.Name = "EdtNegative";
            this.EdtNegative.ReadOnly = true;
            this.EdtNegative.ScrollBars = ScrollBars.Vertical;
            this.EdtNegative.Size = new Size(424, 36);
            this.EdtNegative.TabIndex = 17;
            // 
            // BtnPrevious
            // 
            this.BtnPrevious.Location = new Point(12, 366);
            this.BtnPrevious.Name = "BtnPrevious";
            this.BtnPrevious.Size = new Size(100, 26);
            this.BtnPrevious.TabIndex = 18;
            this.BtnPrevious.Text = "Previous";
            this.BtnPrevious.UseVisualStyleBackColor = true;
            this.BtnPrevious.Click += new EventHandler(this.BtnPrevious_Click);
            // 
            // BtnShowAnswer
            // 
            this.BtnShowAnswer.Location = new Point(120, 366);
            this.BtnShowAnswer.Name = "BtnShowAnswer";
            this.BtnShowAnswer.Size = new Size(100, 26);
            this.BtnShowAnswer.TabIndex = 19;
            this.BtnShowAnswer.Text = "Show answer";
            this.BtnShowAnswer.UseVisualStyleBackColor = true;
            this.BtnShowAnswer.Click += new EventHandler(this.BtnShowAnswer_Click);
            // 
            // BtnNext
            // 
            this.BtnNext.Location = new Point(228, 366);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new Size(100, 26);
            this.BtnNext.TabIndex = 20;
            this.BtnNext.Text = "Next";
            this.BtnNext.UseVisualStyleBackColor = true;
            this.BtnNext.Click += new EventHandler(this.BtnNext_Click);
            // 
            // BtnRight
            // 
            this.BtnRight.Location = new Point(336, 366);
            this.BtnRight.Name = "BtnRight";
            this.BtnRight.Size = new Size(100, 26);
            this.BtnRight.TabIndex = 21;
            this.BtnRight.Text = "Right";
            this.BtnRight.UseVisualStyleBackColor = true;
            this.BtnRight.Click += new EventHandler(this.BtnRight_Click);
            // 
            // BtnWrong
            // 
            this.BtnWrong.Location = new Point(444, 366);
            this.BtnWrong.Name = "BtnWrong";
            this.BtnWrong.Size = new Size(100, 26);
            this.BtnWrong.TabIndex = 22;
            this.BtnWrong.Text = "Wrong";
            this.BtnWrong.UseVisualStyleBackColor = true;
            this.BtnWrong.Click += new EventHandler(this.BtnWrong_Click);
            // 
            // BtnAutoPlay
            // 
            this.BtnAutoPlay.Location = new Point(12, 400);
            this.BtnAutoPlay.Name = "BtnAutoPlay";
            this.BtnAutoPlay.Size = new Size(100, 26);
            this.BtnAutoPlay.TabIndex = 23;
            this.BtnAutoPlay.Text = "Auto play";
            this.BtnAutoPlay.UseVisualStyleBackColor = true;
            this.BtnAutoPlay.Click += new EventHandler(this.BtnAutoPlay_Click);
            // 
            // BtnRepeatWrongs
            // 
            this.BtnRepeatWrongs.Location = new Point(120, 400);
            this.BtnRepeatWrongs.Name = "BtnRepeatWrongs";
            this.BtnRepeatWrongs.Size = new Size(100, 26);
            this.BtnRepeatWrongs.TabIndex = 24;
            this.BtnRepeatWrongs.Text = "Repeat wrong";
            this.BtnRepeatWrongs.UseVisualStyleBackColor = true;
            this.BtnRepeatWrongs.Click += new EventHandler(this.BtnRepeatWrongs_Click);
            // 
            // BtnRestart
            // 
            this.BtnRestart.Location = new Point(228, 400);
            this.BtnRestart.Name = "BtnRestart";
            this.BtnRestart.Size = new Size(100, 26);
            this.BtnRestart.TabIndex = 25;
            this.BtnRestart.Text = "Start again";
            this.BtnRestart.UseVisualStyleBackColor = true;
            this.BtnRestart.Click += new EventHandler(this.BtnRestart_Click);
            // 
            // LblCounters
            // 
            this.LblCounters.AutoSize = true;
            this.LblCounters.Location = new Point(336, 405);
            this.LblCounters.Name = "LblCounters";
            this.LblCounters.Size = new Size(0, 15);
            this.LblCounters.TabIndex = 26;
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnClose.DialogResult = DialogResult.Cancel;
            this.BtnClose.Location = new Point(444, 443);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new Size(100, 26);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "Close";
            this.BtnClose.UseVisualStyleBackColor = true;
            // 
            // TimAutoPlay
            // 
            this.TimAutoPlay.Interval = 2000;
            this.TimAutoPlay.Tick += new EventHandler(this.TimAutoPlay_Tick);
            // 
            // FrmTrainingOptions
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.BtnClose;
            this.ClientSize = new Size(560, 476);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.PnlBackground);
            this.DoubleBuffered = true;
            this.Font = new Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTrainingOptions";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Training";
            this.FormClosing += new FormClosingEventHandler(this.FrmTrainingOptions_FormClosing);
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
