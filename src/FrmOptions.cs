/*
 * The options dialog (View > Options): four tab pages show the settings of ClassOptions that no menu
 * item toggles (general, search, entries, display with font and colours). The dialog works on its
 * own controls only; StoreOptions writes them into the options and sets the dialog's Font to the
 * font the program is to use, so Cancel changes nothing.
 */
namespace Dictionary
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmOptions : Form
    {
        /// <summary>
        /// The options the dialog reads in ShowOptions and writes in StoreOptions. Nothing is
        /// written until StoreOptions is called.
        /// </summary>
        private ClassOptions m_tOptions;
        private ClassInit m_tLanguage;
        // The font of the own font settings, chosen with the font dialog
        private Font m_tFontSettings;

        /// <summary>
        /// The order matters. Font must be set before ShowOptions, because ShowOptions passes
        /// this.Font to CreateFont as the program font. SetLanguage and ShowOptions need the
        /// controls created by InitializeComponent.
        /// </summary>
        public FrmOptions(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions)
        {
            this.InitializeComponent();

            this.Font = tFont;

            this.m_tLanguage = tLanguage;
            this.m_tOptions = tOptions;
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            this.SetLanguage();
            this.ShowOptions();
        }

        /// <summary>
        /// Fills the controls from the options.
        /// </summary>
        private void ShowOptions()
        {
            // General
            this.EdtStartupDictionary.Text = this.m_tOptions.m_sStartupDictionary;
            // The combo box keeps its default drop-down style, so a charset name not in the list
            // is shown and stored as typed.
            this.CbbCharset.Text = this.m_tOptions.m_sCharset;
            this.EdtCSVSeparator.Text = this.m_tOptions.m_sCSVSeparator;
            this.EdtCategoryPresets.Text = this.m_tOptions.m_sCategoryPresets;
            this.ChkCategoriesFromDictionary.Checked = this.m_tOptions.m_bCategoriesFromDictionary;

            // Search
            this.NudMaxSearchResults.Value = this.m_tOptions.m_iMaxSearchResults;
            this.EdtSearchWildcard.Text = this.m_tOptions.m_sSearchWildcard;
            this.ChkNoSubstringSearch.Checked = this.m_tOptions.m_bNoSubstringSearch;
            this.ChkNoViceVersaSearch.Checked = this.m_tOptions.m_bNoViceVersaSearch;
            this.ChkUpdateIndexOnSearch.Checked = this.m_tOptions.m_bUpdateIndexOnSearch;
            this.ChkUpdateIndexFirstRowFound.Checked = this.m_tOptions.m_bUpdateIndexFirstRowFound;
            this.ChkShowDateCategoryInSearchResult.Checked = this.m_tOptions.m_bShowDateCategoryInSearchResult;

            // Entries and clipboard
            this.ChkUniqueTerms.Checked = this.m_tOptions.m_bUniqueTerms;
            this.ChkUniqueTermsAppend.Checked = this.m_tOptions.m_bUniqueTermsAppend;
            this.EdtUniqueTermAppendText.Text = this.m_tOptions.m_sUniqueTermAppendText;
            this.ChkUniqueTermsDeleteAll.Checked = this.m_tOptions.m_bUniqueTermsDeleteAll;
            this.EdtClipboardCollectExplanation.Text = this.m_tOptions.m_sClipboardCollectExplanation;
            this.NudClipboardMinTermLength.Value = this.m_tOptions.m_iClipboardMinTermLength;
            // The minimum of this control is 1 (see InitializeComponent), so a stored interval of
            // 0 cannot be loaded or saved.
            this.NudClipboardTimerInterval.Value = this.m_tOptions.m_iClipboardTimerInterval;
            this.ChkClipboardShowWindowOnWatch.Checked = this.m_tOptions.m_bClipboardShowWindowOnWatch;

            // Font; without own settings the font dialog starts with the program font
            this.ChkUseBuildInFont.Checked = this.m_tOptions.m_bUseBuildInFont;
            this.ChkUseFontSettings.Checked = this.m_tOptions.m_bUseFontSettings;
            // m_tFontSettings is filled from the stored name and size even when the check boxes
            // select another font. This lets the font dialog start from the saved choice.
            this.SetFontSettings(this.m_tOptions.CreateFont(this.m_tOptions.m_sFontName, this.m_tOptions.m_fFontSize, this.Font));

            // Colours are kept as the back colours of their buttons
            this.BtnColorFormBack.BackColor = this.m_tOptions.m_tFormColors.m_tFormBackColor;
            this.BtnColorPanelBack.BackColor = this.m_tOptions.m_tFormColors.m_tPanelBackColor;
            this.BtnColorEditBack.BackColor = this.m_tOptions.m_tFormColors.m_tEditBackColor;
            this.BtnColorEditFore.BackColor = this.m_tOptions.m_tFormColors.m_tEditForeColor;
            this.BtnColorText.BackColor = this.m_tOptions.m_tFormColors.m_tTextColor;
        }

        /// <summary>
        /// Writes the controls into the options (called by the caller after OK). Afterwards the
        /// dialog's Font is the font the program is to use, chosen as at program start, and
        /// m_tFont is that font too.
        /// </summary>
        public void StoreOptions()
        {
            // General
            this.m_tOptions.m_sStartupDictionary = this.EdtStartupDictionary.Text;
            this.m_tOptions.m_sCharset = this.CbbCharset.Text;
            this.m_tOptions.m_sCSVSeparator = this.EdtCSVSeparator.Text;
            this.m_tOptions.m_sCategoryPresets = this.EdtCategoryPresets.Text;
            this.m_tOptions.m_bCategoriesFromDictionary = this.ChkCategoriesFromDictionary.Checked;

            // Search
            this.m_tOptions.m_iMaxSearchResults = (int)this.NudMaxSearchResults.Value;
            this.m_tOptions.m_sSearchWildcard = this.EdtSearchWildcard.Text;
            this.m_tOptions.m_bNoSubstringSearch = this.ChkNoSubstringSearch.Checked;
            this.m_tOptions.m_bNoViceVersaSearch = this.ChkNoViceVersaSearch.Checked;
            this.m_tOptions.m_bUpdateIndexOnSearch = this.ChkUpdateIndexOnSearch.Checked;
            this.m_tOptions.m_bUpdateIndexFirstRowFound = this.ChkUpdateIndexFirstRowFound.Checked;
            this.m_tOptions.m_bShowDateCategoryInSearchResult = this.ChkShowDateCategoryInSearchResult.Checked;

            // Entries and clipboard
            this.m_tOptions.m_bUniqueTerms = this.ChkUniqueTerms.Checked;
            this.m_tOptions.m_bUniqueTermsAppend = this.ChkUniqueTermsAppend.Checked;
            this.m_tOptions.m_sUniqueTermAppendText = this.EdtUniqueTermAppendText.Text;
            this.m_tOptions.m_bUniqueTermsDeleteAll = this.ChkUniqueTermsDeleteAll.Checked;
            this.m_tOptions.m_sClipboardCollectExplanation = this.EdtClipboardCollectExplanation.Text;
            this.m_tOptions.m_iClipboardMinTermLength = (int)this.NudClipboardMinTermLength.Value;
            this.m_tOptions.m_iClipboardTimerInterval = (int)this.NudClipboardTimerInterval.Value;
            this.m_tOptions.m_bClipboardShowWindowOnWatch = this.ChkClipboardShowWindowOnWatch.Checked;

            // Font, the same choice as FrmDictionary makes at program start
            this.m_tOptions.m_bUseBuildInFont = this.ChkUseBuildInFont.Checked;
            this.m_tOptions.m_bUseFontSettings = this.ChkUseFontSettings.Checked;
            // The chosen name and size are stored whether or not they are used, so switching own
            // settings back on later restores them.
            this.m_tOptions.m_sFontName = this.m_tFontSettings.Name;
            this.m_tOptions.m_fFontSize = this.m_tFontSettings.Size;
            // Built-in wins over own settings: with both boxes checked, the built-in 9 pt font is
            // used. Own settings apply only when built-in is off and own settings are on;
            // otherwise the icon title font is used.
            if (this.m_tOptions.m_bUseBuildInFont)
                this.Font = new Font("Microsoft Sans Serif", 9F);
            else if (!this.m_tOptions.m_bUseFontSettings)
                this.Font = SystemFonts.IconTitleFont;
            else
                this.Font = this.m_tOptions.CreateFont(this.m_tOptions.m_sFontName, this.m_tOptions.m_fFontSize, SystemFonts.IconTitleFont);
            // The options refer to the same Font object as this dialog's Font property, so the
            // caller can read either.
            this.m_tOptions.m_tFont = this.Font;

            // Colours
            this.m_tOptions.m_tFormColors.m_tFormBackColor = this.BtnColorFormBack.BackColor;
            this.m_tOptions.m_tFormColors.m_tPanelBackColor = this.BtnColorPanelBack.BackColor;
            this.m_tOptions.m_tFormColors.m_tEditBackColor = this.BtnColorEditBack.BackColor;
            this.m_tOptions.m_tFormColors.m_tEditForeColor = this.BtnColorEditFore.BackColor;
            this.m_tOptions.m_tFormColors.m_tTextColor = this.BtnColorText.BackColor;
        }

        /// <summary>
        /// Shows SizeInPoints while StoreOptions saves Size. The two agree for fonts measured in
        /// points, as the font dialog returns them.
        /// </summary>
        private void SetFontSettings(Font tFont)
        {
            this.m_tFontSettings = tFont;
            this.EdtFont.Text = tFont.Name + ", " + tFont.SizeInPoints.ToString() + " pt";
        }

        /// <summary>
        /// The file dialog opens on the current text. Cancel leaves the text unchanged.
        /// </summary>
        private void BtnStartupDictionary_Click(object sender, EventArgs e)
        {
            this.OpdStartupDictionary.FileName = this.EdtStartupDictionary.Text;
            if (this.OpdStartupDictionary.ShowDialog() == DialogResult.OK)
                this.EdtStartupDictionary.Text = this.OpdStartupDictionary.FileName;
        }

        /// <summary>
        /// FndFont starts on the current own font, so Cancel in the font dialog leaves everything
        /// unchanged.
        /// </summary>
        private void BtnFont_Click(object sender, EventArgs e)
        {
            // A chosen font is meant to be used, so the own font settings are switched on
            this.FndFont.Font = this.m_tFontSettings;
            if (this.FndFont.ShowDialog() == DialogResult.OK)
            {
                this.SetFontSettings(this.FndFont.Font);
                this.ChkUseBuildInFont.Checked = false;
                this.ChkUseFontSettings.Checked = true;
            }
        }

        /// <summary>
        /// Shared by the five colour buttons. The sender's own back colour is both the start colour
        /// of the dialog and where the result is kept.
        /// </summary>
        private void BtnColor_Click(object sender, EventArgs e)
        {
            Button tButton = (Button)sender;

            this.ClrColor.Color = tButton.BackColor;
            if (this.ClrColor.ShowDialog() == DialogResult.OK)
                tButton.BackColor = this.ClrColor.Color;
        }

        // Language routines
        private void SetLanguage()
        {
            // The form itself
            this.Text = this.m_tLanguage.EntryGetString("FrmOptions.Caption", "Options");

            // Pages, labels and check boxes
            this.TabGeneral.Text = this.m_tLanguage.EntryGetString("FrmOptions.TabGeneral", "General");
            this.LblStartupDictionary.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblStartupDictionary", "Startup dictionary");
            this.LblCharset.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblCharset", "Charset");
            this.LblCSVSeparator.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblCSVSeparator", "CSV separator");
            this.LblCategoryPresets.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblCategoryPresets", "Category presets (separated by ;)");
            this.ChkCategoriesFromDictionary.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkCategoriesFromDictionary", "Take the categories from the dictionary");
            this.TabSearch.Text = this.m_tLanguage.EntryGetString("FrmOptions.TabSearch", "Search");
            this.LblMaxSearchResults.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblMaxSearchResults", "Maximum search results (0 = no limit)");
            this.LblSearchWildcard.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblSearchWildcard", "Search wildcard");
            this.ChkNoSubstringSearch.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkNoSubstringSearch", "No substring search");
            this.ChkNoViceVersaSearch.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkNoViceVersaSearch", "No vice versa search (not in the explanations)");
            this.ChkUpdateIndexOnSearch.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkUpdateIndexOnSearch", "Show the found entry on search");
            this.ChkUpdateIndexFirstRowFound.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkUpdateIndexFirstRowFound", "Show the first entry found instead of the last");
            this.ChkShowDateCategoryInSearchResult.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkShowDateCategoryInSearchResult", "Dates and categories in search results");
            this.TabEntries.Text = this.m_tLanguage.EntryGetString("FrmOptions.TabEntries", "Entries");
            this.ChkUniqueTerms.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkUniqueTerms", "Unique terms");
            this.ChkUniqueTermsAppend.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkUniqueTermsAppend", "Append to the explanation of an existing term");
            this.LblUniqueTermAppendText.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblUniqueTermAppendText", "Joining text");
            this.ChkUniqueTermsDeleteAll.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkUniqueTermsDeleteAll", "Delete all entries of a term");
            this.LblClipboardCollectExplanation.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblClipboardCollectExplanation", "Explanation of collected clipboard terms");
            this.LblClipboardMinTermLength.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblClipboardMinTermLength", "Minimum clipboard term length");
            this.LblClipboardTimerInterval.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblClipboardTimerInterval", "Clipboard timer interval (ms)");
            this.ChkClipboardShowWindowOnWatch.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkClipboardShowWindowOnWatch", "Show the window when a watched term is found");
            this.TabDisplay.Text = this.m_tLanguage.EntryGetString("FrmOptions.TabDisplay", "Display");
            this.ChkUseBuildInFont.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkUseBuildInFont", "Use the built-in font");
            this.ChkUseFontSettings.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkUseFontSettings", "Use the own font settings (else the system font)");
            this.BtnFont.Text = this.m_tLanguage.EntryGetString("FrmOptions.BtnFont", "Font...");
            this.LblColorFormBack.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblColorFormBack", "Window background");
            this.LblColorPanelBack.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblColorPanelBack", "Panel background");
            this.LblColorEditBack.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblColorEditBack", "Edit box background");
            this.LblColorEditFore.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblColorEditFore", "Edit box text");
            this.LblColorText.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblColorText", "Text");

            // Buttons and dialogs
            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmOptions.BtnOK", "OK");
            this.BtnCancel.Text = this.m_tLanguage.EntryGetString("FrmOptions.BtnCancel", "Cancel");
            // A filter is a description and a pattern separated by '|'. A translation must keep
            // that form, or assigning Filter throws ArgumentException.
            this.OpdStartupDictionary.Filter = this.m_tLanguage.EntryGetString("FrmOptions.OpdStartupDictionary", "Dictionaries(*.adc)|*.adc");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// BtnOK and BtnCancel have no Click handlers: their DialogResult closes the dialog, and
        /// AcceptButton and CancelButton bind them to Enter and Escape. The caller decides from the
        /// returned result whether to call StoreOptions.
        /// </summary>
        private void InitializeComponent()
        {
            this.PnlBackground = new Panel();
            this.TabOptions = new TabControl();
            this.TabGeneral = new TabPage();
            this.TabSearch = new TabPage();
            this.TabEntries = new TabPage();
            this.TabDisplay = new TabPage();
            this.LblStartupDictionary = new Label();
            this.EdtStartupDictionary = new TextBox();
            this.BtnStartupDictionary = new Button();
            this.LblCharset = new Label();
            this.CbbCharset = new ComboBox();
            this.LblCSVSeparator = new Label();
            this.EdtCSVSeparator = new TextBox();
            this.LblCategoryPresets = new Label();
            this.EdtCategoryPresets = new TextBox();
            this.ChkCategoriesFromDictionary = new CheckBox();
            this.LblMaxSearchResults = new Label();
            this.NudMaxSearchResults = new NumericUpDown();
            this.LblSearchWildcard = new Label();
            this.EdtSearchWildcard = new TextBox();
            this.ChkNoSubstringSearch = new CheckBox();
            this.ChkNoViceVersaSearch = new CheckBox();
            this.ChkUpdateIndexOnSearch = new CheckBox();
            this.ChkUpdateIndexFirstRowFound = new CheckBox();
            this.ChkShowDateCategoryInSearchResult = new CheckBox();
            this.ChkUniqueTerms = new CheckBox();
            this.ChkUniqueTermsAppend = new CheckBox();
            this.LblUniqueTermAppendText = new Label();
            this.EdtUniqueTermAppendText = new TextBox();
            this.ChkUniqueTermsDeleteAll = new CheckBox();
            this.LblClipboardCollectExplanation = new Label();
            this.EdtClipboardCollectExplanation = new TextBox();
            this.LblClipboardMinTermLength = new Label();
            this.NudClipboardMinTermLength = new NumericUpDown();
            this.LblClipboardTimerInterval = new Label();
            this.NudClipboardTimerInterval = new NumericUpDown();
            this.ChkClipboardShowWindowOnWatch = new CheckBox();
            this.ChkUseBuildInFont = new CheckBox();
            this.ChkUseFontSettings = new CheckBox();
            this.EdtFont = new TextBox();
            this.BtnFont = new Button();
            this.LblColorFormBack = new Label();
            this.BtnColorFormBack = new Button();
            this.LblColorPanelBack = new Label();
            this.BtnColorPanelBack = new Button();
            this.LblColorEditBack = new Label();
            this.BtnColorEditBack = new Button();
            this.LblColorEditFore = new Label();
            this.BtnColorEditFore = new Button();
            this.LblColorText = new Label();
            this.BtnColorText = new Button();
            this.BtnCancel = new Button();
            this.BtnOK = new Button();
            this.OpdStartupDictionary = new OpenFileDialog();
            this.FndFont = new FontDialog();
            this.ClrColor = new ColorDialog();
            this.PnlBackground.SuspendLayout();
            this.TabOptions.SuspendLayout();
            this.SuspendLayout();

            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.PnlBackground.BackColor = Color.White;
            this.PnlBackground.Controls.Add(this.TabOptions);
            this.PnlBackground.Location = new Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new Size(540, 380);
            this.PnlBackground.TabIndex = 0;

            // 
            // TabOptions
            // 
            this.TabOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.TabOptions.Controls.Add(this.TabGeneral);
            this.TabOptions.Controls.Add(this.TabSearch);
            this.TabOptions.Controls.Add(this.TabEntries);
            this.TabOptions.Controls.Add(this.TabDisplay);
            this.TabOptions.Location = new Point(10, 10);
            this.TabOptions.Name = "TabOptions";
            this.TabOptions.SelectedIndex = 0;
            this.TabOptions.Size = new Size(520, 360);
            this.TabOptions.TabIndex = 0;

            // 
            // TabGeneral
            // 
            this.TabGeneral.Controls.Add(this.LblStartupDictionary);
            this.TabGeneral.Controls.Add(this.EdtStartupDictionary);
            this.TabGeneral.Controls.Add(this.BtnStartupDictionary);
            this.TabGeneral.Controls.Add(this.LblCharset);
            this.TabGeneral.Controls.Add(this.CbbCharset);
            this.TabGeneral.Controls.Add(this.LblCSVSeparator);
            this.TabGeneral.Controls.Add(this.EdtCSVSeparator);
            this.TabGeneral.Controls.Add(this.LblCategoryPresets);
            this.TabGeneral.Controls.Add(this.EdtCategoryPresets);
            this.TabGeneral.Controls.Add(this.ChkCategoriesFromDictionary);
            this.TabGeneral.Location = new Point(4, 24);
            this.TabGeneral.Name = "TabGeneral";
            this.TabGeneral.Size = new Size(512, 332);
            this.TabGeneral.TabIndex = 0;
            this.TabGeneral.Text = "General";

            // 
            // TabSearch
            // 
            this.TabSearch.Controls.Add(this.LblMaxSearchResults);
            this.TabSearch.Controls.Add(this.NudMaxSearchResults);
            this.TabSearch.Controls.Add(this.LblSearchWildcard);
            this.TabSearch.Controls.Add(this.EdtSearchWildcard);
            this.TabSearch.Controls.Add(this.ChkNoSubstringSearch);
            this.TabSearch.Controls.Add(this.ChkNoViceVersaSearch);
            this.TabSearch.Controls.Add(this.ChkUpdateIndexOnSearch);
            this.TabSearch.Controls.Add(this.ChkUpdateIndexFirstRowFound);
            this.TabSearch.Controls.Add(this.ChkShowDateCategoryInSearchResult);
            this.TabSearch.Location = new Point(4, 24);
            this.TabSearch.Name = "TabSearch";
            this.TabSearch.Size = new Size(512, 332);
            this.TabSearch.TabIndex = 1;
            this.TabSearch.Text = "Search";

            // 
            // TabEntries
            // 
            this.TabEntries.Controls.Add(this.ChkUniqueTerms);
            this.TabEntries.Controls.Add(this.ChkUniqueTermsAppend);
            this.TabEntries.Controls.Add(this.LblUniqueTermAppendText);
            this.TabEntries.Controls.Add(this.EdtUniqueTermAppendText);
            this.TabEntries.Controls.Add(this.ChkUniqueTermsDeleteAll);
            this.TabEntries.Controls.Add(this.LblClipboardCollectExplanation);
            this.TabEntries.Controls.Add(this.EdtClipboardCollectExplanation);
            this.TabEntries.Controls.Add(this.LblClipboardMinTermLength);
            this.TabEntries.Controls.Add(this.NudClipboardMinTermLength);
            this.TabEntries.Controls.Add(this.LblClipboardTimerInterval);
            this.TabEntries.Controls.Add(this.NudClipboardTimerInterval);
            this.TabEntries.Controls.Add(this.ChkClipboardShowWindowOnWatch);
            this.TabEntries.Location = new Point(4, 24);
            this.TabEntries.Name = "TabEntries";
            this.TabEntries.Size = new Size(512, 332);
            this.TabEntries.TabIndex = 2;
            this.TabEntries.Text = "Entries";

            // 
            // TabDisplay
            // 
            this.TabDisplay.Controls.Add(this.ChkUseBuildInFont);
            this.TabDisplay.Controls.Add(this.ChkUseFontSettings);
            this.TabDisplay.Controls.Add(this.EdtFont);
            this.TabDisplay.Controls.Add(this.BtnFont);
            this.TabDisplay.Controls.Add(this.LblColorFormBack);
            this.TabDisplay.Controls.Add(this.BtnColorFormBack);
            this.TabDisplay.Controls.Add(this.LblColorPanelBack);
            this.TabDisplay.Controls.Add(this.BtnColorPanelBack);
            this.TabDisplay.Controls.Add(this.LblColorEditBack);
            this.TabDisplay.Controls.Add(this.BtnColorEditBack);
            this.TabDisplay.Controls.Add(this.LblColorEditFore);
            this.TabDisplay.Controls.Add(this.BtnColorEditFore);
            this.TabDisplay.Controls.Add(this.LblColorText);
            this.TabDisplay.Controls.Add(this.BtnColorText);
            this.TabDisplay.Location = new Point(4, 24);
            this.TabDisplay.Name = "TabDisplay";
            this.TabDisplay.Size = new Size(512, 332);
            this.TabDisplay.TabIndex = 3;
            this.TabDisplay.Text = "Display";

            // 
            // LblStartupDictionary
            // 
            this.LblStartupDictionary.AutoSize = true;
            this.LblStartupDictionary.Location = new Point(14, 14);
            this.LblStartupDictionary.Name = "LblStartupDictionary";
            this.LblStartupDictionary.TabIndex = 0;
            this.LblStartupDictionary.Text = "Startup dictionary";

            // 
            // EdtStartupDictionary
            // 
            this.EdtStartupDictionary.Location = new Point(14, 36);
            this.EdtStartupDictionary.Name = "EdtStartupDictionary";
            this.EdtStartupDictionary.Size = new Size(440, 21);
            this.EdtStartupDictionary.TabIndex = 1;

            // 
            // BtnStartupDictionary
            // 
            this.BtnStartupDictionary.Location = new Point(460, 34);
            this.BtnStartupDictionary.Name = "BtnStartupDictionary";
            this.BtnStartupDictionary.Size = new Size(32, 26);
            this.BtnStartupDictionary.TabIndex = 2;
            this.BtnStartupDictionary.Text = "...";
            this.BtnStartupDictionary.UseVisualStyleBackColor = true;
            this.BtnStartupDictionary.Click += new System.EventHandler(this.BtnStartupDictionary_Click);

            // 
            // LblCharset
            // 
            this.LblCharset.AutoSize = true;
            this.LblCharset.Location = new Point(14, 77);
            this.LblCharset.Name = "LblCharset";
            this.LblCharset.TabIndex = 3;
            this.LblCharset.Text = "Charset";

            // 
            // CbbCharset
            // 
            this.CbbCharset.Items.AddRange(new object[] { "utf-8", "utf-16", "iso-8859-1", "iso-8859-15", "windows-1252", "us-ascii" });
            this.CbbCharset.Location = new Point(300, 74);
            this.CbbCharset.Name = "CbbCharset";
            this.CbbCharset.Size = new Size(150, 23);
            this.CbbCharset.TabIndex = 4;

            // 
            // LblCSVSeparator
            // 
            this.LblCSVSeparator.AutoSize = true;
            this.LblCSVSeparator.Location = new Point(14, 112);
            this.LblCSVSeparator.Name = "LblCSVSeparator";
            this.LblCSVSeparator.TabIndex = 5;
            this.LblCSVSeparator.Text = "CSV separator";

            // 
            // EdtCSVSeparator
            // 
            this.EdtCSVSeparator.Location = new Point(300, 109);
            this.EdtCSVSeparator.Name = "EdtCSVSeparator";
            this.EdtCSVSeparator.Size = new Size(60, 21);
            this.EdtCSVSeparator.TabIndex = 6;

            // 
            // LblCategoryPresets
            // 
            this.LblCategoryPresets.AutoSize = true;
            this.LblCategoryPresets.Location = new Point(14, 147);
            this.LblCategoryPresets.Name = "LblCategoryPresets";
            this.LblCategoryPresets.TabIndex = 7;
            this.LblCategoryPresets.Text = "Category presets (separated by ;)";

            // 
            // EdtCategoryPresets
            // 
            this.EdtCategoryPresets.Location = new Point(300, 144);
            this.EdtCategoryPresets.Name = "EdtCategoryPresets";
            this.EdtCategoryPresets.Size = new Size(192, 21);
            this.EdtCategoryPresets.TabIndex = 8;

            // 
            // ChkCategoriesFromDictionary
            // 
            this.ChkCategoriesFromDictionary.AutoSize = true;
            this.ChkCategoriesFromDictionary.Location = new Point(14, 182);
            this.ChkCategoriesFromDictionary.Name = "ChkCategoriesFromDictionary";
            this.ChkCategoriesFromDictionary.TabIndex = 9;
            this.ChkCategoriesFromDictionary.Text = "Take the categories from the dictionary";

            // 
            // LblMaxSearchResults
            // 
            this.LblMaxSearchResults.AutoSize = true;
            this.LblMaxSearchResults.Location = new Point(14, 17);
            this.LblMaxSearchResults.Name = "LblMaxSearchResults";
            this.LblMaxSearchResults.TabIndex = 0;
            this.LblMaxSearchResults.Text = "Maximum search results (0 = no limit)";

            // 
            // NudMaxSearchResults
            // 
            this.NudMaxSearchResults.Maximum = new decimal(int.MaxValue);
            this.NudMaxSearchResults.Location = new Point(330, 14);
            this.NudMaxSearchResults.Name = "NudMaxSearchResults";
            this.NudMaxSearchResults.Size = new Size(80, 21);
            this.NudMaxSearchResults.TabIndex = 1;

            // 
            // LblSearchWildcard
            // 
            this.LblSearchWildcard.AutoSize = true;
            this.LblSearchWildcard.Location = new Point(14, 52);
            this.LblSearchWildcard.Name = "LblSearchWildcard";
            this.LblSearchWildcard.TabIndex = 2;
            this.LblSearchWildcard.Text = "Search wildcard";

            // 
            // EdtSearchWildcard
            // 
            this.EdtSearchWildcard.Location = new Point(330, 49);
            this.EdtSearchWildcard.Name = "EdtSearchWildcard";
            this.EdtSearchWildcard.Size = new Size(80, 21);
            this.EdtSearchWildcard.TabIndex = 3;

            // 
            // ChkNoSubstringSearch
            // 
            this.ChkNoSubstringSearch.AutoSize = true;
            this.ChkNoSubstringSearch.Location = new Point(14, 87);
            this.ChkNoSubstringSearch.Name = "ChkNoSubstringSearch";
            this.ChkNoSubstringSearch.TabIndex = 4;
            this.ChkNoSubstringSearch.Text = "No substring search";

            // 
            // ChkNoViceVersaSearch
            // 
            this.ChkNoViceVersaSearch.AutoSize = true;
            this.ChkNoViceVersaSearch.Location = new Point(14, 117);
            this.ChkNoViceVersaSearch.Name = "ChkNoViceVersaSearch";
            this.ChkNoViceVersaSearch.TabIndex = 5;
            this.ChkNoViceVersaSearch.Text = "No vice versa search (not in the explanations)";

            // 
            // ChkUpdateIndexOnSearch
            // 
            this.ChkUpdateIndexOnSearch.AutoSize = true;
            this.ChkUpdateIndexOnSearch.Location = new Point(14, 147);
            this.ChkUpdateIndexOnSearch.Name = "ChkUpdateIndexOnSearch";
            this.ChkUpdateIndexOnSearch.TabIndex = 6;
            this.ChkUpdateIndexOnSearch.Text = "Show the found entry on search";

            // 
            // ChkUpdateIndexFirstRowFound
            // 
            this.ChkUpdateIndexFirstRowFound.AutoSize = true;
            this.ChkUpdateIndexFirstRowFound.Location = new Point(34, 177);
            this.ChkUpdateIndexFirstRowFound.Name = "ChkUpdateIndexFirstRowFound";
            this.ChkUpdateIndexFirstRowFound.TabIndex = 7;
            this.ChkUpdateIndexFirstRowFound.Text = "Show the first entry found instead of the last";

            // 
            // ChkShowDateCategoryInSearchResult
            // 
            this.ChkShowDateCategoryInSearchResult.AutoSize = true;
            this.ChkShowDateCategoryInSearchResult.Location = new Point(14, 207);
            this.ChkShowDateCategoryInSearchResult.Name = "ChkShowDateCategoryInSearchResult";
            this.ChkShowDateCategoryInSearchResult.TabIndex = 8;
            this.ChkShowDateCategoryInSearchResult.Text = "Dates and categories in search results";

            // 
            // ChkUniqueTerms
            // 
            this.ChkUniqueTerms.AutoSize = true;
            this.ChkUniqueTerms.Location = new Point(14, 14);
            this.ChkUniqueTerms.Name = "ChkUniqueTerms";
            this.ChkUniqueTerms.TabIndex = 0;
            this.ChkUniqueTerms.Text = "Unique terms";

            // 
            // ChkUniqueTermsAppend
            // 
            this.ChkUniqueTermsAppend.AutoSize = true;
            this.ChkUniqueTermsAppend.Location = new Point(34, 44);
            this.ChkUniqueTermsAppend.Name = "ChkUniqueTermsAppend";
            this.ChkUniqueTermsAppend.TabIndex = 1;
            this.ChkUniqueTermsAppend.Text = "Append to the explanation of an existing term";

            // 
            // LblUniqueTermAppendText
            // 
            this.LblUniqueTermAppendText.AutoSize = true;
            this.LblUniqueTermAppendText.Location = new Point(54, 77);
            this.LblUniqueTermAppendText.Name = "LblUniqueTermAppendText";
            this.LblUniqueTermAppendText.TabIndex = 2;
            this.LblUniqueTermAppendText.Text = "Joining text";

            // 
            // EdtUniqueTermAppendText
            // 
            this.EdtUniqueTermAppendText.Location = new Point(330, 74);
            this.EdtUniqueTermAppendText.Name = "EdtUniqueTermAppendText";
            this.EdtUniqueTermAppendText.Size = new Size(80, 21);
            this.EdtUniqueTermAppendText.TabIndex = 3;

            // 
            // ChkUniqueTermsDeleteAll
            // 
            this.ChkUniqueTermsDeleteAll.AutoSize = true;
            this.ChkUniqueTermsDeleteAll.Location = new Point(14, 104);
            this.ChkUniqueTermsDeleteAll.Name = "ChkUniqueTermsDeleteAll";
            this.ChkUniqueTermsDeleteAll.TabIndex = 4;
            this.ChkUniqueTermsDeleteAll.Text = "Delete all entries of a term";

            // 
            // LblClipboardCollectExplanation
            // 
            this.LblClipboardCollectExplanation.AutoSize = true;
            this.LblClipboardCollectExplanation.Location = new Point(14, 147);
            this.LblClipboardCollectExplanation.Name = "LblClipboardCollectExplanation";
            this.LblClipboardCollectExplanation.TabIndex = 5;
            this.LblClipboardCollectExplanation.Text = "Explanation of collected clipboard terms";

            // 
            // EdtClipboardCollectExplanation
            // 
            this.EdtClipboardCollectExplanation.Location = new Point(330, 144);
            this.EdtClipboardCollectExplanation.Name = "EdtClipboardCollectExplanation";
            this.EdtClipboardCollectExplanation.Size = new Size(162, 21);
            this.EdtClipboardCollectExplanation.TabIndex = 6;

            // 
            // LblClipboardMinTermLength
            // 
            this.LblClipboardMinTermLength.AutoSize = true;
            this.LblClipboardMinTermLength.Location = new Point(14, 182);
            this.LblClipboardMinTermLength.Name = "LblClipboardMinTermLength";
            this.LblClipboardMinTermLength.TabIndex = 7;
            this.LblClipboardMinTermLength.Text = "Minimum clipboard term length";

            // 
            // NudClipboardMinTermLength
            // 
            this.NudClipboardMinTermLength.Maximum = new decimal(int.MaxValue);
            this.NudClipboardMinTermLength.Location = new Point(330, 179);
            this.NudClipboardMinTermLength.Name = "NudClipboardMinTermLength";
            this.NudClipboardMinTermLength.Size = new Size(80, 21);
            this.NudClipboardMinTermLength.TabIndex = 8;

            // 
            // LblClipboardTimerInterval
            // 
            this.LblClipboardTimerInterval.AutoSize = true;
            this.LblClipboardTimerInterval.Location = new Point(14, 217);
            this.LblClipboardTimerInterval.Name = "LblClipboardTimerInterval";
            this.LblClipboardTimerInterval.TabIndex = 9;
            this.LblClipboardTimerInterval.Text = "Clipboard timer interval (ms)";

            // 
            // NudClipboardTimerInterval
            // 
            this.NudClipboardTimerInterval.Maximum = new decimal(int.MaxValue);
            this.NudClipboardTimerInterval.Minimum = new decimal(1);
            this.NudClipboardTimerInterval.Location = new Point(330, 214);
            this.NudClipboardTimerInterval.Name = "NudClipboardTimerInterval";
            this.NudClipboardTimerInterval.Size = new Size(80, 21);
            this.NudClipboardTimerInterval.TabIndex = 10;

            // 
            // ChkClipboardShowWindowOnWatch
            // 
            this.ChkClipboardShowWindowOnWatch.AutoSize = true;
            this.ChkClipboardShowWindowOnWatch.Location = new Point(14, 250);
            this.ChkClipboardShowWindowOnWatch.Name = "ChkClipboardShowWindowOnWatch";
            this.ChkClipboardShowWindowOnWatch.TabIndex = 11;
            this.ChkClipboardShowWindowOnWatch.Text = "Show the window when a watched term is found";

            // 
            // ChkUseBuildInFont
            // 
            this.ChkUseBuildInFont.AutoSize = true;
            this.ChkUseBuildInFont.Location = new Point(14, 14);
            this.ChkUseBuildInFont.Name = "ChkUseBuildInFont";
            this.ChkUseBuildInFont.TabIndex = 0;
            this.ChkUseBuildInFont.Text = "Use the built-in font";

            // 
            // ChkUseFontSettings
            // 
            this.ChkUseFontSettings.AutoSize = true;
            this.ChkUseFontSettings.Location = new Point(14, 44);
            this.ChkUseFontSettings.Name = "ChkUseFontSettings";
            this.ChkUseFontSettings.TabIndex = 1;
            this.ChkUseFontSettings.Text = "Use the own font settings (else the system font)";

            // 
            // EdtFont
            // 
            this.EdtFont.ReadOnly = true;
            this.EdtFont.Location = new Point(34, 76);
            this.EdtFont.Name = "EdtFont";
            this.EdtFont.Size = new Size(340, 21);
            this.EdtFont.TabIndex = 2;

            // 
            // BtnFont
            // 
            this.BtnFont.Location = new Point(380, 74);
            this.BtnFont.Name = "BtnFont";
            this.BtnFont.Size = new Size(112, 26);
            this.BtnFont.TabIndex = 3;
            this.BtnFont.Text = "Font...";
            this.BtnFont.UseVisualStyleBackColor = true;
            this.BtnFont.Click += new System.EventHandler(this.BtnFont_Click);

            // 
            // LblColorFormBack
            // 
            this.LblColorFormBack.AutoSize = true;
            this.LblColorFormBack.Location = new Point(14, 122);
            this.LblColorFormBack.Name = "LblColorFormBack";
            this.LblColorFormBack.TabIndex = 4;
            this.LblColorFormBack.Text = "Window background";

            // 
            // BtnColorFormBack
            // 
            this.BtnColorFormBack.FlatStyle = FlatStyle.Flat;
            this.BtnColorFormBack.Location = new Point(330, 117);
            this.BtnColorFormBack.Name = "BtnColorFormBack";
            this.BtnColorFormBack.Size = new Size(80, 26);
            this.BtnColorFormBack.TabIndex = 5;
            this.BtnColorFormBack.UseVisualStyleBackColor = false;
            this.BtnColorFormBack.Click += new System.EventHandler(this.BtnColor_Click);

            // 
            // LblColorPanelBack
            // 
            this.LblColorPanelBack.AutoSize = true;
            this.LblColorPanelBack.Location = new Point(14, 157);
            this.LblColorPanelBack.Name = "LblColorPanelBack";
            this.LblColorPanelBack.TabIndex = 6;
            this.LblColorPanelBack.Text = "Panel background";

            // 
            // BtnColorPanelBack
            // 
            this.BtnColorPanelBack.FlatStyle = FlatStyle.Flat;
            this.BtnColorPanelBack.Location = new Point(330, 152);
            this.BtnColorPanelBack.Name = "BtnColorPanelBack";
            this.BtnColorPanelBack.Size = new Size(80, 26);
            this.BtnColorPanelBack.TabIndex = 7;
            this.BtnColorPanelBack.UseVisualStyleBackColor = false;
            this.BtnColorPanelBack.Click += new System.EventHandler(this.BtnColor_Click);

            // 
            // LblColorEditBack
            // 
            this.LblColorEditBack.AutoSize = true;
            this.LblColorEditBack.Location = new Point(14, 192);
            this.LblColorEditBack.Name = "LblColorEditBack";
            this.LblColorEditBack.TabIndex = 8;
            this.LblColorEditBack.Text = "Edit box background";

            // 
            // BtnColorEditBack
            // 
            this.BtnColorEditBack.FlatStyle = FlatStyle.Flat;
            this.BtnColorEditBack.Location = new Point(330, 187);
            this.BtnColorEditBack.Name = "BtnColorEditBack";
            this.BtnColorEditBack.Size = new Size(80, 26);
            this.BtnColorEditBack.TabIndex = 9;
            this.BtnColorEditBack.UseVisualStyleBackColor = false;
            this.BtnColorEditBack.Click += new System.EventHandler(this.BtnColor_Click);

            // 
            // LblColorEditFore
            // 
            this.LblColorEditFore.AutoSize = true;
            this.LblColorEditFore.Location = new Point(14, 227);
            this.LblColorEditFore.Name = "LblColorEditFore";
            this.LblColorEditFore.TabIndex = 10;
            this.LblColorEditFore.Text = "Edit box text";

            // 
            // BtnColorEditFore
            // 
            this.BtnColorEditFore.FlatStyle = FlatStyle.Flat;
            this.BtnColorEditFore.Location = new Point(330, 222);
            this.BtnColorEditFore.Name = "BtnColorEditFore";
            this.BtnColorEditFore.Size = new Size(80, 26);
            this.BtnColorEditFore.TabIndex = 11;
            this.BtnColorEditFore.UseVisualStyleBackColor = false;
            this.BtnColorEditFore.Click += new System.EventHandler(this.BtnColor_Click);

            // 
            // LblColorText
            // 
            this.LblColorText.AutoSize = true;
            this.LblColorText.Location = new Point(14, 262);
            this.LblColorText.Name = "LblColorText";
            this.LblColorText.TabIndex = 12;
            this.LblColorText.Text = "Text";

            // 
            // BtnColorText
            // 
            this.BtnColorText.FlatStyle = FlatStyle.Flat;
            this.BtnColorText.Location = new Point(330, 257);
            this.BtnColorText.Name = "BtnColorText";
            this.BtnColorText.Size = new Size(80, 26);
            this.BtnColorText.TabIndex = 13;
            this.BtnColorText.UseVisualStyleBackColor = false;
            this.BtnColorText.Click += new System.EventHandler(this.BtnColor_Click);

            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Location = new Point(275, 386);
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
            this.BtnOK.Location = new Point(155, 386);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;

            // 
            // FrmOptions
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new Size(540, 420);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Font = new Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Options";
            this.PnlBackground.ResumeLayout(false);
            this.TabOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private Panel PnlBackground;
        private TabControl TabOptions;
        private TabPage TabGeneral;
        private TabPage TabSearch;
        private TabPage TabEntries;
        private TabPage TabDisplay;
        private Label LblStartupDictionary;
        private TextBox EdtStartupDictionary;
        private Button BtnStartupDictionary;
        private Label LblCharset;
        private ComboBox CbbCharset;
        private Label LblCSVSeparator;
        private TextBox EdtCSVSeparator;
        private Label LblCategoryPresets;
        private TextBox EdtCategoryPresets;
        private CheckBox ChkCategoriesFromDictionary;
        private Label LblMaxSearchResults;
        private NumericUpDown NudMaxSearchResults;
        private Label LblSearchWildcard;
        private TextBox EdtSearchWildcard;
        private CheckBox ChkNoSubstringSearch;
        private CheckBox ChkNoViceVersaSearch;
        private CheckBox ChkUpdateIndexOnSearch;
        private CheckBox ChkUpdateIndexFirstRowFound;
        private CheckBox ChkShowDateCategoryInSearchResult;
        private CheckBox ChkUniqueTerms;
        private CheckBox ChkUniqueTermsAppend;
        private Label LblUniqueTermAppendText;
        private TextBox EdtUniqueTermAppendText;
        private CheckBox ChkUniqueTermsDeleteAll;
        private Label LblClipboardCollectExplanation;
        private TextBox EdtClipboardCollectExplanation;
        private Label LblClipboardMinTermLength;
        private NumericUpDown NudClipboardMinTermLength;
        private Label LblClipboardTimerInterval;
        private NumericUpDown NudClipboardTimerInterval;
        private CheckBox ChkClipboardShowWindowOnWatch;
        private CheckBox ChkUseBuildInFont;
        private CheckBox ChkUseFontSettings;
        private TextBox EdtFont;
        private Button BtnFont;
        private Label LblColorFormBack;
        private Button BtnColorFormBack;
        private Label LblColorPanelBack;
        private Button BtnColorPanelBack;
        private Label LblColorEditBack;
        private Button BtnColorEditBack;
        private Label LblColorEditFore;
        private Button BtnColorEditFore;
        private Label LblColorText;
        private Button BtnColorText;
        private Button BtnCancel;
        private Button BtnOK;
        /// <summary>
        /// These three common dialogs are reused by the button handlers and keep their last file,
        /// font and colour between uses while this form exists.
        /// </summary>
        private OpenFileDialog OpdStartupDictionary;
        private FontDialog FndFont;
        private ColorDialog ClrColor;
    }
}
