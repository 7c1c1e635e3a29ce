namespace Dictionary
{
    partial class FrmTranslator
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
       
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Vom Windows Form-Designer generierter Code
        
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnTranslate = new System.Windows.Forms.Button();
            this.PrbTranslating = new System.Windows.Forms.ProgressBar();
            this.MenMain = new System.Windows.Forms.MenuStrip();
            this.MenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenOpenSourceFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSaveTranslationFile = new System.Windows.Forms.ToolStripMenuItem();
            this.OpdFile = new System.Windows.Forms.OpenFileDialog();
            this.SvdFile = new System.Windows.Forms.SaveFileDialog();
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.EdtSourceText = new System.Windows.Forms.RichTextBox();
            this.EdtTranslatedText = new System.Windows.Forms.TextBox();
            this.CbbTranslationLevel = new System.Windows.Forms.ComboBox();
            this.LblTranslationLevel = new System.Windows.Forms.Label();
            this.ChkShowPossibilities = new System.Windows.Forms.CheckBox();
            this.ChkShowOriginWords = new System.Windows.Forms.CheckBox();
            this.ChkLineFeed = new System.Windows.Forms.CheckBox();
            this.ChkSwapColumns = new System.Windows.Forms.CheckBox();
            this.LblSourceText = new System.Windows.Forms.Label();
            this.LblTranslatedText = new System.Windows.Forms.Label();
            this.MenMain.SuspendLayout();
            this.PnlBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(335, 314);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(110, 26);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnTranslate
            // 
            this.BtnTranslate.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnTranslate.Location = new System.Drawing.Point(219, 314);
            this.BtnTranslate.Name = "BtnTranslate";
            this.BtnTranslate.Size = new System.Drawing.Size(110, 26);
            this.BtnTranslate.TabIndex = 4;
            this.BtnTranslate.Text = "Translate";
            this.BtnTranslate.UseVisualStyleBackColor = true;
            this.BtnTranslate.Click += new System.EventHandler(this.BtnTranslate_Click);
            // 
            // PrbTranslating
            // 
            this.PrbTranslating.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PrbTranslating.Location = new System.Drawing.Point(0, 316);
            this.PrbTranslating.Name = "PrbTranslating";
            this.PrbTranslating.Size = new System.Drawing.Size(122, 23);
            this.PrbTranslating.TabIndex = 14;
            this.PrbTranslating.Visible = false;
            // 
            // MenMain
            // 
            this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFile});
            this.MenMain.Location = new System.Drawing.Point(0, 0);
            this.MenMain.Name = "MenMain";
            this.MenMain.Size = new System.Drawing.Size(664, 25);
            this.MenMain.TabIndex = 17;
            this.MenMain.Text = "menuStrip1";
            // 
            // MenFile
            // 
            this.MenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenOpenSourceFile,
            this.MenSaveTranslationFile});
            this.MenFile.Name = "MenFile";
            this.MenFile.Size = new System.Drawing.Size(39, 21);
            this.MenFile.Text = "File";
            // 
            // MenOpenSourceFile
            // 
            this.MenOpenSourceFile.Name = "MenOpenSourceFile";
            this.MenOpenSourceFile.Size = new System.Drawing.Size(189, 22);
            this.MenOpenSourceFile.Text = "Open source file";
            this.MenOpenSourceFile.Click += new System.EventHandler(this.MenOpenSourceFile_Click);
            // 
            // MenSaveTranslationFile
            // 
            this.MenSaveTranslationFile.Name = "MenSaveTranslationFile";
            this.MenSaveTranslationFile.Size = new System.Drawing.Size(189, 22);
            this.MenSaveTranslationFile.Text = "Save translation file";
            this.MenSaveTranslationFile.Click += new System.EventHandler(this.MenSaveTranslationFile_Click);
            // 
            // OpdFile
            // 
            this.OpdFile.Filter = "(*.txt)|*.txt|(*.*)|*.*";
            // 
            // SvdFile
            // 
            this.SvdFile.Filter = "(*.txt)|*.txt|(*.*)|*.*";
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.EdtSourceText);
            this.PnlBackground.Controls.Add(this.EdtTranslatedText);
            this.PnlBackground.Controls.Add(this.CbbTranslationLevel);
            this.PnlBackground.Controls.Add(this.LblTranslationLevel);
            this.PnlBackground.Controls.Add(this.ChkShowPossibilities);
            this.PnlBackground.Controls.Add(this.ChkShowOriginWords);
            this.PnlBackground.Controls.Add(this.ChkLineFeed);
            this.PnlBackground.Controls.Add(this.ChkSwapColumns);
            this.PnlBackground.Controls.Add(this.LblSourceText);
            this.PnlBackground.Controls.Add(this.LblTranslatedText);
            this.PnlBackground.Location = new System.Drawing.Point(0, 25);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(666, 281);
            this.PnlBackground.TabIndex = 18;
            // 
            // EdtSourceText
            // 
            this.EdtSourceText.AcceptsTab = true;
            this.EdtSourceText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EdtSourceText.HideSelection = false;
            this.EdtSourceText.Location = new System.Drawing.Point(0, 81);
            this.EdtSourceText.Name = "EdtSourceText";
            this.EdtSourceText.Size = new System.Drawing.Size(664, 86);
            this.EdtSourceText.TabIndex = 27;
            this.EdtSourceText.Text = "";
            this.EdtSourceText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EdtSourceText_KeyDown);
            // 
            // EdtTranslatedText
            // 
            this.EdtTranslatedText.AcceptsTab = true;
            this.EdtTranslatedText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EdtTranslatedText.HideSelection = false;
            this.EdtTranslatedText.Location = new System.Drawing.Point(0, 192);
            this.EdtTranslatedText.MaxLength = 8388608;
            this.EdtTranslatedText.Multiline = true;
            this.EdtTranslatedText.Name = "EdtTranslatedText";
            this.EdtTranslatedText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.EdtTranslatedText.Size = new System.Drawing.Size(664, 77);
            this.EdtTranslatedText.TabIndex = 26;
            // 
            // CbbTranslationLevel
            // 
            this.CbbTranslationLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbTranslationLevel.FormattingEnabled = true;
            this.CbbTranslationLevel.Items.AddRange(new object[] {
            "Case sensitive",
            "Not case sensitive",
            "Substring word",
            "Subword",
            "Substring"});
            this.CbbTranslationLevel.Location = new System.Drawing.Point(461, 30);
            this.CbbTranslationLevel.Name = "CbbTranslationLevel";
            this.CbbTranslationLevel.Size = new System.Drawing.Size(203, 23);
            this.CbbTranslationLevel.TabIndex = 24;
            // 
            // LblTranslationLevel
            // 
            this.LblTranslationLevel.AutoSize = true;
            this.LblTranslationLevel.Location = new System.Drawing.Point(458, 8);
            this.LblTranslationLevel.Name = "LblTranslationLevel";
            this.LblTranslationLevel.Size = new System.Drawing.Size(96, 15);
            this.LblTranslationLevel.TabIndex = 23;
            this.LblTranslationLevel.Text = "Translation level";
            // 
            // ChkShowPossibilities
            // 
            this.ChkShowPossibilities.AutoSize = true;
            this.ChkShowPossibilities.Location = new System.Drawing.Point(238, 32);
            this.ChkShowPossibilities.Name = "ChkShowPossibilities";
            this.ChkShowPossibilities.Size = new System.Drawing.Size(140, 19);
            this.ChkShowPossibilities.TabIndex = 22;
            this.ChkShowPossibilities.Text = "Show all possibilities";
            this.ChkShowPossibilities.UseVisualStyleBackColor = true;
            // 
            // ChkShowOriginWords
            // 
            this.ChkShowOriginWords.AutoSize = true;
            this.ChkShowOriginWords.Location = new System.Drawing.Point(238, 7);
            this.ChkShowOriginWords.Name = "ChkShowOriginWords";
            this.ChkShowOriginWords.Size = new System.Drawing.Size(127, 19);
            this.ChkShowOriginWords.TabIndex = 21;
            this.ChkShowOriginWords.Text = "Show origin words";
            this.ChkShowOriginWords.UseVisualStyleBackColor = true;
            // 
            // ChkLineFeed
            // 
            this.ChkLineFeed.AutoSize = true;
            this.ChkLineFeed.Location = new System.Drawing.Point(14, 32);
            this.ChkLineFeed.Name = "ChkLineFeed";
            this.ChkLineFeed.Size = new System.Drawing.Size(161, 19);
            this.ChkLineFeed.TabIndex = 20;
            this.ChkLineFeed.Text = "Linefeed after each word";
            this.ChkLineFeed.UseVisualStyleBackColor = true;
            // 
            // ChkSwapColumns
            // 
            this.ChkSwapColumns.AutoSize = true;
            this.ChkSwapColumns.Location = new System.Drawing.Point(14, 7);
            this.ChkSwapColumns.Name = "ChkSwapColumns";
            this.ChkSwapColumns.Size = new System.Drawing.Size(107, 19);
            this.ChkSwapColumns.TabIndex = 19;
            this.ChkSwapColumns.Text = "Swap columns";
            this.ChkSwapColumns.UseVisualStyleBackColor = true;
            // 
            // LblSourceText
            // 
            this.LblSourceText.AutoSize = true;
            this.LblSourceText.Location = new System.Drawing.Point(11, 63);
            this.LblSourceText.Name = "LblSourceText";
            this.LblSourceText.Size = new System.Drawing.Size(46, 15);
            this.LblSourceText.TabIndex = 18;
            this.LblSourceText.Text = "Source";
            // 
            // LblTranslatedText
            // 
            this.LblTranslatedText.AutoSize = true;
            this.LblTranslatedText.Location = new System.Drawing.Point(11, 170);
            this.LblTranslatedText.Name = "LblTranslatedText";
            this.LblTranslatedText.Size = new System.Drawing.Size(68, 15);
            this.LblTranslatedText.TabIndex = 17;
            this.LblTranslatedText.Text = "Translation";
            // 
            // FrmTranslator
            // 
            this.AcceptButton = this.BtnTranslate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(664, 345);
            this.Controls.Add(this.PnlBackground);
            this.Controls.Add(this.PrbTranslating);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnTranslate);
            this.Controls.Add(this.MenMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MainMenuStrip = this.MenMain;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(680, 356);
            this.Name = "FrmTranslator";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Translator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTranslator_FormClosing);
            this.Resize += new System.EventHandler(this.FrmTranslator_Resize);
            this.MenMain.ResumeLayout(false);
            this.MenMain.PerformLayout();
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion

        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnTranslate;
        private System.Windows.Forms.ProgressBar PrbTranslating;
        private System.Windows.Forms.MenuStrip MenMain;
        private System.Windows.Forms.ToolStripMenuItem MenFile;
        private System.Windows.Forms.ToolStripMenuItem MenOpenSourceFile;
        private System.Windows.Forms.ToolStripMenuItem MenSaveTranslationFile;
        private System.Windows.Forms.OpenFileDialog OpdFile;
        private System.Windows.Forms.SaveFileDialog SvdFile;
        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.TextBox EdtTranslatedText;
        private System.Windows.Forms.ComboBox CbbTranslationLevel;
        private System.Windows.Forms.Label LblTranslationLevel;
        private System.Windows.Forms.CheckBox ChkShowPossibilities;
        private System.Windows.Forms.CheckBox ChkShowOriginWords;
        private System.Windows.Forms.CheckBox ChkLineFeed;
        private System.Windows.Forms.CheckBox ChkSwapColumns;
        private System.Windows.Forms.Label LblSourceText;
        private System.Windows.Forms.Label LblTranslatedText;
        private System.Windows.Forms.RichTextBox EdtSourceText;
    }
}
