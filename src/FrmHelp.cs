/*
 * Shows a read-only text that explains how to use the program, and an OK button. The text is
 * taken from the language file (key "FrmHelp.EdtHelp", "\n" marks a new line there) with the
 * English text below as the fallback.
 */
namespace Dictionary
{
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmHelp : Form
    {
        /// <summary>
        /// Read only by SetLanguage, for the caption, the help text and the button.
        /// </summary>
        private ClassInit m_tLanguage;
        /// <summary>
        /// Used only to colour the form in the constructor.
        /// </summary>
        private ClassOptions m_tOptions;

        /// <summary>
        /// Built by concatenation so the internal link marker appears exactly as ClassOptions
        /// defines it. Because this is a const, that member must be a compile-time constant as
        /// well. Lines are split with "\n", and the text is shown unchanged when the language file
        /// has no FrmHelp.EdtHelp entry.
        /// </summary>
        private const string csHelpText =
            "Searching\n" +
            "Type a term into the term box and press Enter (or click Search). Entries whose term matches come first, " +
            "then entries whose explanation contains the text. The wildcard (* unless changed in the options) may " +
            "stand at the beginning or the end of the term, or once in the middle: house* finds house and houses, " +
            "*house finds greenhouse, h*e finds house and horse.\n" +
            "With the term box empty, the text of the category box is searched in the categories (category search).\n" +
            "\n" +
            "Entries\n" +
            "+  adds the term, explanation and category as a new entry (with unique terms set in the options, an existing entry of that term is changed).\n" +
            "=  modifies the current entry.\n" +
            "-  deletes the current entry.\n" +
            "<  shows the previous entry, !  the current entry and >  the next entry.\n" +
            "The Entry menu holds the same commands, and cut, copy and paste of whole entries.\n" +
            "\n" +
            "Links\n" +
            "A web address (http://..., https://..., www....) in an explanation opens in the browser when clicked. " +
            "An internal link is " + ClassOptions.DICTIONARY_INTERNAL_LINK + " followed by a term, e.g. " +
            ClassOptions.DICTIONARY_INTERNAL_LINK + "house: clicking it searches for that term.\n" +
            "\n" +
            "Additional explanations\n" +
            "At the end of an explanation, additional explanations can be given: positive ones (what the term also " +
            "means) and negative ones (what it does not mean), e.g. " +
            "<add_exp><exp_pos>also right</exp_pos><exp_neg>not meant</exp_neg></add_exp>. " +
            "Each may be given more than once. Search results show only the text before <add_exp>.\n" +
            "\n" +
            "Clipboard\n" +
            "Watch clipboard: each text copied to the clipboard in any program is searched in the active dictionary " +
            "and the result is shown. Collect from clipboard: each copied text is added as a new term to the active " +
            "dictionary, with the explanation set in the options.\n" +
            "\n" +
            "Fast editing\n" +
            "Edit > Fast editing mode (Ctrl+E) leaves only the + button active, so many entries can be typed in " +
            "one after another. Edit > Edit all entries sorts all entries, swaps term and explanation or removes " +
            "dates and categories; View > All entries shows the whole dictionary as a table.\n" +
            "\n" +
            "Training\n" +
            "View > Training asks the entries of the dictionary one by one and counts the right and wrong answers; " +
            "its options choose the entries (e.g. by start of the term, category or date), the order and the direction.\n" +
            "\n" +
            "Translator\n" +
            "View > Translator translates a text word by word with the terms and explanations of the dictionary.";

        /// <summary>
        /// Unlike the other dialogs, the options are not taken by ref, since this form only reads
        /// them.
        /// </summary>
        public FrmHelp(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            this.InitializeComponent();

            // Set after InitializeComponent so the caller's font replaces the designer's font.
            this.Font = tFont;

            this.m_tLanguage = tLanguage;
            this.m_tOptions = tOptions;
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            // EdtHelp and BtnOK exist only after InitializeComponent, so this call must come after
            // it.
            this.SetLanguage();
        }

        // Language routines
        private void SetLanguage()
        {
            // The form itself
            this.Text = this.m_tLanguage.EntryGetString("FrmHelp.Caption", "Usage");

            // Help text
            this.EdtHelp.Text = this.m_tLanguage.EntryGetString("FrmHelp.EdtHelp", csHelpText);

            // Buttons
            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmHelp.BtnOK", "OK");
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
            this.EdtHelp = new RichTextBox();
            this.BtnOK = new Button();
            this.PnlBackground.SuspendLayout();
            this.SuspendLayout();

            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.PnlBackground.BackColor = Color.White;
            this.PnlBackground.Controls.Add(this.EdtHelp);
            this.PnlBackground.Location = new Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new Size(560, 420);
            this.PnlBackground.TabIndex = 0;

            // 
            // EdtHelp
            // 
            this.EdtHelp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.EdtHelp.BackColor = Color.White;
            this.EdtHelp.BorderStyle = BorderStyle.None;
            this.EdtHelp.DetectUrls = false;
            this.EdtHelp.Location = new Point(12, 12);
            this.EdtHelp.Name = "EdtHelp";
            this.EdtHelp.ReadOnly = true;
            this.EdtHelp.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.EdtHelp.Size = new Size(536, 396);
            this.EdtHelp.TabIndex = 0;
            this.EdtHelp.Text = "";

            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = AnchorStyles.Bottom;
            this.BtnOK.DialogResult = DialogResult.OK;
            this.BtnOK.Location = new Point(225, 427);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;

            // 
            // FrmHelp
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.BtnOK;
            this.ClientSize = new Size(560, 460);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.DoubleBuffered = true;
            this.Font = new Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(400, 300);
            this.Name = "FrmHelp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Usage";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private Panel PnlBackground;
        /// <summary>
        /// Read-only and borderless, with only a vertical scroll bar, so long lines wrap instead of
        /// scrolling sideways.
        /// </summary>
        private RichTextBox EdtHelp;
        private Button BtnOK;
    }
}
