/*
 * Shows a properties dialog for the dictionary file open in a child window: file facts, an
 * optional checksum picked from a drop-down, and statistics on its entries. The constructor fills
 * the labels and file facts at once, then starts a worker thread that scans every entry for the
 * longest and shortest term and explanation. The worker only writes fields. A timer on the UI
 * thread polls until the thread has ended and then copies those fields into the text boxes.
 * Closing the form aborts a worker that is still running.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace Dictionary
{
    public class FrmProperties : Form
    {
        ClassInit m_tLanguage;
        ClassOptions m_tOptions;
        /// <summary>
        /// Source of both the file name and the dictionary whose entries are scanned.
        /// </summary>
        FrmChild m_tChild;
        string m_sMCaption;
        /// <summary>
        /// These counters and strings are written only by the worker thread and read by
        /// FillTextStatistics once that thread is no longer alive.
        /// </summary>
        int m_iEntryCount;
        int m_iMaxTermLength;
        int m_iMinTermLength;
        int m_iMaxExplanationLength;
        int m_iMinExplanationLength;
        string m_sMaxTerm;
        string m_sMinTerm;
        string m_sMaxExplanation;
        string m_sMinExplanation;
        /// <summary>
        /// Null when no scan is running or the thread could not be started; the timer and
        /// FormClosing both test it.
        /// </summary>
        Thread m_tThread;

        #region Constructor

        public FrmProperties(
            System.Drawing.Font tFont,
            ClassInit tLanguage,
            ClassOptions tOptions,
            FrmChild tChild
            )
        {
            InitializeComponent();
            this.Font = tFont;
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
            m_tChild = tChild;
            // Index 0 is "-", so the change handler only clears EdtHash and no file is hashed on
            // opening.
            CbbHash.SelectedIndex = 0;
            m_iEntryCount = 0;
            m_tThread = null;
            SetLanguage();
            DisplayData();
            // Runs last so the labels and file facts are already shown while the scan goes on.
            StartTextStatistics();
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// Aborts a scan still in progress so it stops reading the dictionary after the form is
        /// gone; any exception from the abort is swallowed.
        /// </summary>
        private void FrmProperties_FormClosing(object sender, FormClosingEventArgs e)
        {
            try {
                if (m_tThread != null && m_tThread.IsAlive)
                    m_tThread.Abort();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Opens the folder that holds the file; errors, such as a missing directory, are ignored.
        /// </summary>
        private void BtnPathOpen_Click(object sender, EventArgs e)
        {
            try {
                m_tOptions.StartProcess(Path.GetDirectoryName(m_tChild.m_sFileName));
            } catch (Exception) { }
        }

        /// <summary>
        /// Builds one "Label: value" line per field, CRLF-separated, from whatever the boxes
        /// currently show. The hash line is left out while "-" is selected.
        /// </summary>
        private void BtnCopy_Click(object sender, EventArgs e)
        {
            string sText;

            sText = LblFileName.Text + ": " + EdtFileName.Text + "\r\n";
            sText += LblPath.Text + ": " + EdtPath.Text + "\r\n";
            sText += LblType.Text + ": " + EdtType.Text + "\r\n";
            sText += LblSize.Text + ": " + EdtSize.Text + "\r\n";
            sText += LblDate.Text + ": " + EdtDate.Text + "\r\n";
            if (CbbHash.Text != "-") sText += CbbHash.Text + ": " + EdtHash.Text + "\r\n";
            sText += LblCharset.Text + ": " + EdtCharset.Text + "\r\n";
            sText += LblEntryCount.Text + ": " + EdtEntryCount.Text + "\r\n";
            sText += LblMaxTerm.Text + ": " + EdtMaxTerm.Text + "\r\n";
            sText += LblMinTerm.Text + ": " + EdtMinTerm.Text + "\r\n";
            sText += LblMaxExplanation.Text + ": " + EdtMaxExplanation.Text + "\r\n";
            sText += LblMinExplanation.Text + ": " + EdtMinExplanation.Text + "\r\n";
            Clipboard.SetText(sText);
        }
        
        /// <summary>
        /// Hashes the whole file again on every selection change, on the UI thread. Any text not in
        /// the list, including "-", leaves EdtHash empty.
        /// </summary>
        private void CbbHash_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sType;
            ClassHash tHash = new ClassHash();

            sType = CbbHash.Text;
            EdtHash.Text = "";

            if (sType == "MD5") EdtHash.Text = tHash.GetHashStringFromFile(m_tChild.m_sFileName, ClassHash.HASH_TYPE.HTP_MD5);
            else if (sType == "SHA-1") EdtHash.Text = tHash.GetHashStringFromFile(m_tChild.m_sFileName, ClassHash.HASH_TYPE.HTP_SHA1);
            else if (sType == "SHA-2 (256)") EdtHash.Text = tHash.GetHashStringFromFile(m_tChild.m_sFileName, ClassHash.HASH_TYPE.HTP_SHA2_256);
            else if (sType == "SHA-2 (384)") EdtHash.Text = tHash.GetHashStringFromFile(m_tChild.m_sFileName, ClassHash.HASH_TYPE.HTP_SHA2_384);
            else if (sType == "SHA-2 (512)") EdtHash.Text = tHash.GetHashStringFromFile(m_tChild.m_sFileName, ClassHash.HASH_TYPE.HTP_SHA2_512);
        }

        /// <summary>
        /// Polls until the worker has ended, then stops itself so the text boxes are filled exactly
        /// once per scan.
        /// </summary>
        private void TimStatistics_Tick(object sender, EventArgs e)
        {
            if (m_tThread == null || !m_tThread.IsAlive)
            {
                TimStatistics.Enabled = false;
                m_tThread = null;
                FillTextStatistics();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Leaves every file box empty when the name is empty or the file no longer exists. Size
        /// uses integer division, so 5000 bytes shows as "4 KB (5000 bytes)".
        /// </summary>
        private void DisplayData()
        {
            long iBytes = 0, iKB = 0;

            if (m_tChild.m_sFileName != "" && File.Exists(m_tChild.m_sFileName))
            {
                EdtFileName.Text = Path.GetFileName(m_tChild.m_sFileName);
                EdtPath.Text = m_tChild.m_sFileName;
                EdtType.Text = Path.GetExtension(m_tChild.m_sFileName);
                if (File.Exists(m_tChild.m_sFileName))
                {
                    iBytes = new FileInfo(m_tChild.m_sFileName).Length;
                    iKB = iBytes / 1024;
                    EdtSize.Text = iKB.ToString() + " KB" + " (" + iBytes.ToString() + " bytes)" ;
                    EdtDate.Text = File.GetLastWriteTime(m_tChild.m_sFileName).ToString(ClassOptions.DICTIONARY_DATETIME_FORMAT);
                    // Fills the hash box for whatever algorithm is selected at this point.
                    CbbHash_SelectedIndexChanged(null, null);
                }
            }
        }

        /// <summary>
        /// If the thread cannot be created or started, the boxes are filled right away from the
        /// current field values. On a first call these are zero lengths, and empty text, because
        /// null strings concatenate as "".
        /// </summary>
        public void StartTextStatistics()
        {
            try {
                m_tThread = new Thread(new ThreadStart(GetTextStatistics));
                m_tThread.Start();
                TimStatistics.Enabled = true;
            } catch (Exception) {
                m_tThread = null;
                FillTextStatistics();
            }
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls. Comparisons are strict, so on ties
        /// the first entry in row order is kept.
        /// </summary>
        public void GetTextStatistics()
        {
            string sTerm = "";
            string sExplanation = "";
            int iCounter = 0;

            m_iMaxTermLength = 0;
            m_iMaxExplanationLength = 0;
            // Seeded high so the first entry always becomes the minimum.
            m_iMinTermLength = Int32.MaxValue;
            m_iMinExplanationLength = Int32.MaxValue;
            m_iEntryCount = m_tChild.m_tDictionary.GetRows();
            m_sMaxTerm = "";
            m_sMinTerm = "";
            m_sMaxExplanation = "";
            m_sMinExplanation = "";
            for (int i = 0; i < m_iEntryCount; i++)
            {
                sTerm = m_tChild.m_tDictionary.GetTerm(i);
                sExplanation = m_tChild.m_tDictionary.GetExplanationPlain(i);

                if (sTerm.Length > m_iMaxTermLength) { m_iMaxTermLength = sTerm.Length; m_sMaxTerm = sTerm; }
                if (sTerm.Length < m_iMinTermLength) { m_iMinTermLength = sTerm.Length; m_sMinTerm = sTerm; }

                if (sExplanation.Length > m_iMaxExplanationLength) { m_iMaxExplanationLength = sExplanation.Length; m_sMaxExplanation = sExplanation; }
                if (sExplanation.Length < m_iMinExplanationLength) { m_iMinExplanationLength = sExplanation.Length; m_sMinExplanation = sExplanation; }

                iCounter++;
                // The counter exceeds 1000 after 1001 entries, so the thread sleeps 10 ms about
                // once per 1001 entries and the UI stays responsive during large scans.
                if (iCounter > 1000)
                {
                    Thread.Sleep(10);
                    iCounter = 0;
                }
            }

            // With zero entries the seeds are never replaced, so they are reset to show 0 instead
            // of Int32.MaxValue.
            if (m_iMinTermLength == Int32.MaxValue) m_iMinTermLength = 0;
            if (m_iMinExplanationLength == Int32.MaxValue) m_iMinExplanationLength = 0;
        }

        /// <summary>
        /// Must run on the UI thread. The entry count is read again from the dictionary rather than
        /// taken from m_iEntryCount.
        /// </summary>
        private void FillTextStatistics()
        {
            EdtCharset.Text = m_tChild.m_tDictionary.GetCharsetLoaded();
            EdtEntryCount.Text = m_tChild.m_tDictionary.GetRows().ToString();
            EdtMaxTerm.Text = m_iMaxTermLength.ToString() + " ('" + m_sMaxTerm + "')";
            EdtMinTerm.Text = m_iMinTermLength.ToString() + " ('" + m_sMinTerm + "')";
            EdtMaxExplanation.Text = m_iMaxExplanationLength.ToString() + " ('" + m_sMaxExplanation + "')";
            EdtMinExplanation.Text = m_iMinExplanationLength.ToString() + " ('" + m_sMinExplanation + "')";
        }

        #endregion

        #region Language & DPI

        /// <summary>
        /// Each lookup supplies an English default that is used when the language data has no entry
        /// for that key.
        /// </summary>
        private void SetLanguage()
        {
            this.Text = m_tLanguage.EntryGetString("FrmProperties.Caption", "Properties");
            m_sMCaption = this.Text;
            LblFileName.Text = m_tLanguage.EntryGetString("FrmProperties.LblFileName", "Filename");
            LblPath.Text = m_tLanguage.EntryGetString("FrmProperties.LblPath", "Path");
            LblType.Text = m_tLanguage.EntryGetString("FrmProperties.LblType", "Type");
            LblSize.Text = m_tLanguage.EntryGetString("FrmProperties.LblSize", "Size");
            LblDate.Text = m_tLanguage.EntryGetString("FrmProperties.LblDate", "Date");
            LblCharset.Text = m_tLanguage.EntryGetString("FrmProperties.LblCharset", "Charset");
            LblEntryCount.Text = m_tLanguage.EntryGetString("FrmProperties.LblEntryCount", "Number of entries");
            LblMaxTerm.Text = m_tLanguage.EntryGetString("FrmProperties.LblMaxTerm", "Longest term");
            LblMinTerm.Text = m_tLanguage.EntryGetString("FrmProperties.LblMinTerm", "Shortest term");
            LblMaxExplanation.Text = m_tLanguage.EntryGetString("FrmProperties.LblMaxExplanation", "Longest explanation");
            LblMinExplanation.Text = m_tLanguage.EntryGetString("FrmProperties.LblMinExplanation", "Shortest explanation");
            BtnCopy.Text = m_tLanguage.EntryGetString("FrmProperties.BtnCopy", "Copy");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmProperties.BtnOK", "OK");
        }

        #endregion

        #region Designer generated code

        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Label LblFileName;
        private System.Windows.Forms.TextBox EdtFileName;
        private System.Windows.Forms.TextBox EdtSize;
        private System.Windows.Forms.Label LblSize;
        private System.Windows.Forms.TextBox EdtType;
        private System.Windows.Forms.Label LblType;
        private System.Windows.Forms.TextBox EdtPath;
        private System.Windows.Forms.Label LblPath;
        private System.Windows.Forms.TextBox EdtDate;
        private System.Windows.Forms.Label LblDate;
        private System.Windows.Forms.Button BtnCopy;
        private System.Windows.Forms.TextBox EdtHash;
        private System.Windows.Forms.ComboBox CbbHash;
        private System.Windows.Forms.Button BtnPathOpen;
        private System.Windows.Forms.TextBox EdtEntryCount;
        private System.Windows.Forms.Label LblEntryCount;
        private System.Windows.Forms.TextBox EdtMaxTerm;
        private System.Windows.Forms.Label LblMaxTerm;
        private System.Windows.Forms.TextBox EdtMinTerm;
        private System.Windows.Forms.Label LblMinTerm;
        private System.Windows.Forms.TextBox EdtMaxExplanation;
        private System.Windows.Forms.Label LblMaxExplanation;
        /// <summary>
        /// Enabled only between starting the worker and the first tick that finds it finished.
        /// </summary>
        private System.Windows.Forms.Timer TimStatistics;
        private System.Windows.Forms.TextBox EdtCharset;
        private System.Windows.Forms.Label LblCharset;
        private System.Windows.Forms.TextBox EdtMinExplanation;
        private System.Windows.Forms.Label LblMinExplanation;
        /// <summary>
        /// Owns the timer, so disposing it also disposes TimStatistics.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of CbbHash items matters: index 0 must stay "-", because the constructor
        /// selects it. BtnOK carries DialogResult.OK and is the AcceptButton, so Enter or a click
        /// closes a modally shown form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.EdtMinExplanation = new System.Windows.Forms.TextBox();
            this.LblMinExplanation = new System.Windows.Forms.Label();
            this.EdtCharset = new System.Windows.Forms.TextBox();
            this.LblCharset = new System.Windows.Forms.Label();
            this.EdtMaxExplanation = new System.Windows.Forms.TextBox();
            this.LblMaxExplanation = new System.Windows.Forms.Label();
            this.BtnCopy = new System.Windows.Forms.Button();
            this.EdtMinTerm = new System.Windows.Forms.TextBox();
            this.LblMinTerm = new System.Windows.Forms.Label();
            this.EdtMaxTerm = new System.Windows.Forms.TextBox();
            this.LblMaxTerm = new System.Windows.Forms.Label();
            this.EdtEntryCount = new System.Windows.Forms.TextBox();
            this.LblEntryCount = new System.Windows.Forms.Label();
            this.BtnPathOpen = new System.Windows.Forms.Button();
            this.EdtHash = new System.Windows.Forms.TextBox();
            this.CbbHash = new System.Windows.Forms.ComboBox();
            this.EdtDate = new System.Windows.Forms.TextBox();
            this.LblDate = new System.Windows.Forms.Label();
            this.EdtSize = new System.Windows.Forms.TextBox();
            this.LblSize = new System.Windows.Forms.Label();
            this.EdtType = new System.Windows.Forms.TextBox();
            this.LblType = new System.Windows.Forms.Label();
            this.EdtPath = new System.Windows.Forms.TextBox();
            this.LblPath = new System.Windows.Forms.Label();
            this.EdtFileName = new System.Windows.Forms.TextBox();
            this.LblFileName = new System.Windows.Forms.Label();
            this.BtnOK = new System.Windows.Forms.Button();
            this.TimStatistics = new System.Windows.Forms.Timer(this.components);
            this.PnlBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.EdtMinExplanation);
            this.PnlBackground.Controls.Add(this.LblMinExplanation);
            this.PnlBackground.Controls.Add(this.EdtCharset);
            this.PnlBackground.Controls.Add(this.LblCharset);
            this.PnlBackground.Controls.Add(this.EdtMaxExplanation);
            this.PnlBackground.Controls.Add(this.LblMaxExplanation);
            this.PnlBackground.Controls.Add(this.BtnCopy);
            this.PnlBackground.Controls.Add(this.EdtMinTerm);
            this.PnlBackground.Controls.Add(this.LblMinTerm);
            this.PnlBackground.Controls.Add(this.EdtMaxTerm);
            this.PnlBackground.Controls.Add(this.LblMaxTerm);
            this.PnlBackground.Controls.Add(this.EdtEntryCount);
            this.PnlBackground.Controls.Add(this.LblEntryCount);
            this.PnlBackground.Controls.Add(this.BtnPathOpen);
            this.PnlBackground.Controls.Add(this.EdtHash);
            this.PnlBackground.Controls.Add(this.CbbHash);
            this.PnlBackground.Controls.Add(this.EdtDate);
            this.PnlBackground.Controls.Add(this.LblDate);
            this.PnlBackground.Controls.Add(this.EdtSize);
            this.PnlBackground.Controls.Add(this.LblSize);
            this.PnlBackground.Controls.Add(this.EdtType);
            this.PnlBackground.Controls.Add(this.LblType);
            this.PnlBackground.Controls.Add(this.EdtPath);
            this.PnlBackground.Controls.Add(this.LblPath);
            this.PnlBackground.Controls.Add(this.EdtFileName);
            this.PnlBackground.Controls.Add(this.LblFileName);
            this.PnlBackground.Location = new System.Drawing.Point(1, 1);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(653, 435);
            this.PnlBackground.TabIndex = 1;
            // 
            // EdtMinExplanation
            // 
            this.EdtMinExplanation.Location = new System.Drawing.Point(192, 366);
            this.EdtMinExplanation.Name = "EdtMinExplanation";
            this.EdtMinExplanation.Size = new System.Drawing.Size(448, 21);
            this.EdtMinExplanation.TabIndex = 22;
            // 
            // LblMinExplanation
            // 
            this.LblMinExplanation.AutoSize = true;
            this.LblMinExplanation.Location = new System.Drawing.Point(14, 369);
            this.LblMinExplanation.Name = "LblMinExplanation";
            this.LblMinExplanation.Size = new System.Drawing.Size(119, 15);
            this.LblMinExplanation.TabIndex = 21;
            this.LblMinExplanation.Text = "Shortest explanation";
            // 
            // EdtCharset
            // 
            this.EdtCharset.Location = new System.Drawing.Point(192, 222);
            this.EdtCharset.Name = "EdtCharset";
            this.EdtCharset.Size = new System.Drawing.Size(212, 21);
            this.EdtCharset.TabIndex = 14;
            // 
            // LblCharset
            // 
            this.LblCharset.AutoSize = true;
            this.LblCharset.Location = new System.Drawing.Point(14, 225);
            this.LblCharset.Name = "LblCharset";
            this.LblCharset.Size = new System.Drawing.Size(49, 15);
            this.LblCharset.TabIndex = 13;
            this.LblCharset.Text = "Charset";
            // 
            // EdtMaxExplanation
            // 
            this.EdtMaxExplanation.Location = new System.Drawing.Point(192, 331);
            this.EdtMaxExplanation.Name = "EdtMaxExplanation";
            this.EdtMaxExplanation.Size = new System.Drawing.Size(448, 21);
            this.EdtMaxExplanation.TabIndex = 20;
            // 
            // LblMaxExplanation
            // 
            this.LblMaxExplanation.AutoSize = true;
            this.LblMaxExplanation.Location = new System.Drawing.Point(14, 334);
            this.LblMaxExplanation.Name = "LblMaxExplanation";
            this.LblMaxExplanation.Size = new System.Drawing.Size(118, 15);
            this.LblMaxExplanation.TabIndex = 19;
            this.LblMaxExplanation.Text = "Longest explanation";
            // 
            // BtnCopy
            // 
            this.BtnCopy.Location = new System.Drawing.Point(530, 395);
            this.BtnCopy.Name = "BtnCopy";
            this.BtnCopy.Size = new System.Drawing.Size(110, 26);
            this.BtnCopy.TabIndex = 25;
            this.BtnCopy.Text = "Copy";
            this.BtnCopy.UseVisualStyleBackColor = true;
            this.BtnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // EdtMinTerm
            // 
            this.EdtMinTerm.Location = new System.Drawing.Point(192, 295);
            this.EdtMinTerm.Name = "EdtMinTerm";
            this.EdtMinTerm.Size = new System.Drawing.Size(448, 21);
            this.EdtMinTerm.TabIndex = 18;
            // 
            // LblMinTerm
            // 
            this.LblMinTerm.AutoSize = true;
            this.LblMinTerm.Location = new System.Drawing.Point(14, 298);
            this.LblMinTerm.Name = "LblMinTerm";
            this.LblMinTerm.Size = new System.Drawing.Size(80, 15);
            this.LblMinTerm.TabIndex = 17;
            this.LblMinTerm.Text = "Shortest term";
            // 
            // EdtMaxTerm
            // 
            this.EdtMaxTerm.Location = new System.Drawing.Point(192, 259);
            this.EdtMaxTerm.Name = "EdtMaxTerm";
            this.EdtMaxTerm.Size = new System.Drawing.Size(448, 21);
            this.EdtMaxTerm.TabIndex = 16;
            // 
            // LblMaxTerm
            // 
            this.LblMaxTerm.AutoSize = true;
            this.LblMaxTerm.Location = new System.Drawing.Point(14, 262);
            this.LblMaxTerm.Name = "LblMaxTerm";
            this.LblMaxTerm.Size = new System.Drawing.Size(79, 15);
            this.LblMaxTerm.TabIndex = 15;
            this.LblMaxTerm.Text = "Longest term";
            // 
            // EdtEntryCount
            // 
            this.EdtEntryCount.Location = new System.Drawing.Point(192, 402);
            this.EdtEntryCount.Name = "EdtEntryCount";
            this.EdtEntryCount.Size = new System.Drawing.Size(67, 21);
            this.EdtEntryCount.TabIndex = 24;
            // 
            // LblEntryCount
            // 
            this.LblEntryCount.AutoSize = true;
            this.LblEntryCount.Location = new System.Drawing.Point(14, 405);
            this.LblEntryCount.Name = "LblEntryCount";
            this.LblEntryCount.Size = new System.Drawing.Size(105, 15);
            this.LblEntryCount.TabIndex = 23;
            this.LblEntryCount.Text = "Number of entries";
            // 
            // BtnPathOpen
            // 
            this.BtnPathOpen.Location = new System.Drawing.Point(609, 47);
            this.BtnPathOpen.Name = "BtnPathOpen";
            this.BtnPathOpen.Size = new System.Drawing.Size(32, 26);
            this.BtnPathOpen.TabIndex = 4;
            this.BtnPathOpen.Text = "...";
            this.BtnPathOpen.UseVisualStyleBackColor = true;
            this.BtnPathOpen.Click += new System.EventHandler(this.BtnPathOpen_Click);
            // 
            // EdtHash
            // 
            this.EdtHash.Location = new System.Drawing.Point(192, 186);
            this.EdtHash.Name = "EdtHash";
            this.EdtHash.Size = new System.Drawing.Size(448, 21);
            this.EdtHash.TabIndex = 12;
            // 
            // CbbHash
            // 
            this.CbbHash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbHash.FormattingEnabled = true;
            this.CbbHash.Items.AddRange(new object[] {
            "-",
            "MD5",
            "SHA-1",
            "SHA-2 (256)",
            "SHA-2 (384)",
            "SHA-2 (512)"});
            this.CbbHash.Location = new System.Drawing.Point(17, 186);
            this.CbbHash.Name = "CbbHash";
            this.CbbHash.Size = new System.Drawing.Size(121, 23);
            this.CbbHash.TabIndex = 11;
            this.CbbHash.SelectedIndexChanged += new System.EventHandler(this.CbbHash_SelectedIndexChanged);
            // 
            // EdtDate
            // 
            this.EdtDate.Location = new System.Drawing.Point(192, 152);
            this.EdtDate.Name = "EdtDate";
            this.EdtDate.Size = new System.Drawing.Size(212, 21);
            this.EdtDate.TabIndex = 10;
            // 
            // LblDate
            // 
            this.LblDate.AutoSize = true;
            this.LblDate.Location = new System.Drawing.Point(14, 155);
            this.LblDate.Name = "LblDate";
            this.LblDate.Size = new System.Drawing.Size(33, 15);
            this.LblDate.TabIndex = 9;
            this.LblDate.Text = "Date";
            // 
            // EdtSize
            // 
            this.EdtSize.Location = new System.Drawing.Point(192, 116);
            this.EdtSize.Name = "EdtSize";
            this.EdtSize.Size = new System.Drawing.Size(212, 21);
            this.EdtSize.TabIndex = 8;
            // 
            // LblSize
            // 
            this.LblSize.AutoSize = true;
            this.LblSize.Location = new System.Drawing.Point(14, 119);
            this.LblSize.Name = "LblSize";
            this.LblSize.Size = new System.Drawing.Size(31, 15);
            this.LblSize.TabIndex = 7;
            this.LblSize.Text = "Size";
            // 
            // EdtType
            // 
            this.EdtType.Location = new System.Drawing.Point(192, 81);
            this.EdtType.Name = "EdtType";
            this.EdtType.Size = new System.Drawing.Size(111, 21);
            this.EdtType.TabIndex = 6;
            // 
            // LblType
            // 
            this.LblType.AutoSize = true;
            this.LblType.Location = new System.Drawing.Point(14, 84);
            this.LblType.Name = "LblType";
            this.LblType.Size = new System.Drawing.Size(33, 15);
            this.LblType.TabIndex = 5;
            this.LblType.Text = "Type";
            // 
            // EdtPath
            // 
            this.EdtPath.Location = new System.Drawing.Point(192, 47);
            this.EdtPath.Name = "EdtPath";
            this.EdtPath.Size = new System.Drawing.Size(411, 21);
            this.EdtPath.TabIndex = 3;
            // 
            // LblPath
            // 
            this.LblPath.AutoSize = true;
            this.LblPath.Location = new System.Drawing.Point(14, 50);
            this.LblPath.Name = "LblPath";
            this.LblPath.Size = new System.Drawing.Size(32, 15);
            this.LblPath.TabIndex = 2;
            this.LblPath.Text = "Path";
            // 
            // EdtFileName
            // 
            this.EdtFileName.Location = new System.Drawing.Point(192, 14);
            this.EdtFileName.Name = "EdtFileName";
            this.EdtFileName.Size = new System.Drawing.Size(315, 21);
            this.EdtFileName.TabIndex = 1;
            // 
            // LblFileName
            // 
            this.LblFileName.AutoSize = true;
            this.LblFileName.Location = new System.Drawing.Point(14, 17);
            this.LblFileName.Name = "LblFileName";
            this.LblFileName.Size = new System.Drawing.Size(59, 15);
            this.LblFileName.TabIndex = 0;
            this.LblFileName.Text = "Filename";
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(271, 443);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 0;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // TimStatistics
            // 
            this.TimStatistics.Tick += new System.EventHandler(this.TimStatistics_Tick);
            // 
            // FrmProperties
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(653, 475);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProperties";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Properties";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmProperties_FormClosing);
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
