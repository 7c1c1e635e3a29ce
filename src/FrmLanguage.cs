/*
 * Lets the user choose the language of the captions. The constructor reads the language list
 * (m_sHomeBase + ClassOptions.LANGUAGE_FILE, pairs of LanguageName and LanguageFile entries) and
 * lists the names with the current language (m_sLanguageName) selected. OK sets
 * m_sCurrentLanguageFile to m_sHomeBase + the chosen language's file and stores the chosen name in
 * the options, since the start finds the language by its name; Cancel changes nothing.
 */
namespace Dictionary
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmLanguage : Form
    {
        /// <summary>
        /// Stays empty unless OK is pressed with a language selected, so the caller can tell
        /// whether a language was chosen.
        /// </summary>
        public string m_sCurrentLanguageFile = "";

        private ClassOptions m_tOptions;
        /// <summary>
        /// Loaded from the options' current language file using m_sCharsetInternal, while the
        /// language list is read with m_sCharset.
        /// </summary>
        private ClassInit m_tLanguage;
        /// <summary>
        /// The files of the list, in the order of the names in LstLanguages.
        /// </summary>
        private List<string> m_slLanguageFiles;

        public FrmLanguage(Font tFont, ref ClassOptions tOptions)
        {
            this.InitializeComponent();

            this.Font = tFont;

            this.m_tOptions = tOptions;
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            // The dialog's own captions come from the language file in use.
            this.m_tLanguage = new ClassInit(false, this.m_tOptions.m_sCharsetInternal);
            this.m_tLanguage.LoadFromFile(this.m_tOptions.m_sLanguageFile, true);

            this.SetLanguage();
            // FillLanguages also selects the current language, so the list opens with that
            // language highlighted, or with nothing selected if its name is not found.
            this.FillLanguages();
        }

        /// <summary>
        /// Walks the name and file entries of the list in step, as FrmDictionary.SetLanguageMenu
        /// does.
        /// </summary>
        private void FillLanguages()
        {
            string sName;
            string sFile;
            ClassInit tInit = new ClassInit(false, this.m_tOptions.m_sCharset);

            this.m_slLanguageFiles = new List<string>();
            // If the list file does not load, both lists stay empty and any OK goes through the
            // no-selection branch.
            if (!tInit.LoadFromFile(this.m_tOptions.m_sLanguagesFile, true))
                return;

            sName = tInit.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
            sFile = tInit.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");
            // Stops at the first pair where either lookup returns an empty string, so three names
            // with only two files list two languages.
            while (sName != "" && sFile != "")
            {
                this.LstLanguages.Items.Add(sName);
                this.m_slLanguageFiles.Add(sFile);
                // Each later match overwrites the selection, so if a name appears twice, the last
                // one is selected.
                if (sName == this.m_tOptions.m_sLanguageName)
                    this.LstLanguages.SelectedIndex = this.LstLanguages.Items.Count - 1;
                sName = tInit.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
                sFile = tInit.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Valid as an index into m_slLanguageFiles because FillLanguages adds to both lists in
            // step.
            int iIndex = this.LstLanguages.SelectedIndex;

            // OK without a chosen language acts as Cancel.
            if (iIndex < 0)
            {
                // Click runs after the button has set the form's result to OK, so this assignment
                // overrides it and ShowDialog returns Cancel.
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            // No separator is inserted, so m_sHomeBase must end with one; a base of "base/" and a
            // file "de.lng" give "base/de.lng".
            this.m_sCurrentLanguageFile = this.m_tOptions.m_sHomeBase + this.m_slLanguageFiles[iIndex];
            // This writes to the options object shared with the caller, so the name changes as
            // soon as OK is pressed.
            this.m_tOptions.m_sLanguageName = (string)this.LstLanguages.Items[iIndex];
        }

        // Language routines
        private void SetLanguage()
        {
            // The form itself
            this.Text = this.m_tLanguage.EntryGetString("FrmLanguage.Caption", "Language");

            // Labels
            this.LblLanguage.Text = this.m_tLanguage.EntryGetString("FrmLanguage.LblLanguage", "Choose the language of the program:");

            // Buttons
            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmLanguage.BtnOK", "OK");
            this.BtnCancel.Text = this.m_tLanguage.EntryGetString("FrmLanguage.BtnCancel", "Cancel");
        }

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
            this.PnlBackground = new Panel();
            this.LblLanguage = new Label();
            this.LstLanguages = new ListBox();
            this.BtnCancel = new Button();
            this.BtnOK = new Button();
            this.PnlBackground.SuspendLayout();
            this.SuspendLayout();

            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.PnlBackground.BackColor = Color.White;
            this.PnlBackground.Controls.Add(this.LstLanguages);
            this.PnlBackground.Controls.Add(this.LblLanguage);
            this.PnlBackground.Location = new Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new Size(300, 220);
            this.PnlBackground.TabIndex = 0;

            // 
            // LblLanguage
            // 
            this.LblLanguage.AutoSize = true;
            this.LblLanguage.Location = new Point(12, 14);
            this.LblLanguage.Name = "LblLanguage";
            this.LblLanguage.Size = new Size(200, 15);
            this.LblLanguage.TabIndex = 0;
            this.LblLanguage.Text = "Choose the language of the program:";

            // 
            // LstLanguages
            // 
            this.LstLanguages.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.LstLanguages.FormattingEnabled = true;
            this.LstLanguages.IntegralHeight = false;
            this.LstLanguages.ItemHeight = 15;
            this.LstLanguages.Location = new Point(12, 38);
            this.LstLanguages.Name = "LstLanguages";
            this.LstLanguages.Size = new Size(276, 170);
            this.LstLanguages.TabIndex = 1;

            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Location = new Point(154, 227);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(110, 26);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;

            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = AnchorStyles.Bottom;
            this.BtnOK.DialogResult = DialogResult.OK;
            this.BtnOK.Location = new Point(36, 227);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);

            // 
            // FrmLanguage
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new Size(300, 260);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.DoubleBuffered = true;
            this.Font = new Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLanguage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Language";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private Panel PnlBackground;
        private Label LblLanguage;
        private ListBox LstLanguages;
        private Button BtnCancel;
        private Button BtnOK;
    }
}
