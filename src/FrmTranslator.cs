/*
 * Translates source text word by word against a shared dictionary. The source box's text, typed or
 * loaded from a file, goes into a ClassTranslator. The form pushes the checkbox and combo settings
 * into the translator, then calls TranslateWord until it returns false and shows the joined
 * result. The options object supplies colors, charset, DPI scaling and clipboard helpers, and
 * receives the window position on closing. SetLanguage fills captions and error messages from the
 * language object.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.IO;

namespace Dictionary
{
    public partial class FrmTranslator : Form
    {
        public FrmTranslator( Font tFont, ClassInit tLanguage, ref ClassOptions tOptions, ClassDictionary tDictionary )
        {
            // InitializeComponent must run first so the controls exist before colors, fonts and
            // the default level are applied to them.
            InitializeComponent();
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
            m_tDictionary = tDictionary;
            Font = tFont;
            MenMain.Font = SystemFonts.MenuFont;
            // Index 1 selects the second level as the default, which is case-insensitive matching.
            CbbTranslationLevel.SelectedIndex = 1;
            EdtSourceText.Font = Font;
            // SetLanguage runs last because it reads m_tDictionary.GetRows for the caption, so the
            // dictionary must already be assigned.
            SetLanguage();
        }
        
        private void FrmTranslator_FormClosing(object sender, FormClosingEventArgs e)
        {
                m_tOptions.m_tTranslatorPos.GetFromForm( this, false );
        }
        
        private void FrmTranslator_Resize(object sender, EventArgs e)
        {
            // Splits the panel height below the source box's top into two equal boxes, leaving
            // room for the label and two scaled gaps. With a panel height of 281, a top of 81, a
            // label height of 15 and CalcDPIValue(8) returning 8, the height is (281 - 112) / 2 =
            // 84 with integer division.
            EdtSourceText.Height = ((PnlBackground.Height) - (EdtSourceText.Top + m_tOptions.CalcDPIValue(8) + LblTranslatedText.Height + m_tOptions.CalcDPIValue(8))) / 2;
            // The label and the second box are stacked 5 scaled pixels apart under the source box.
            // In the example the label top is 81 + 84 + 5 = 170 and the translated box top is 190.
            LblTranslatedText.Top = EdtSourceText.Bottom + m_tOptions.CalcDPIValue(5);
            EdtTranslatedText.Top = LblTranslatedText.Top + LblTranslatedText.Height + m_tOptions.CalcDPIValue(5);
            EdtTranslatedText.Height = EdtSourceText.Height;
        }
        
        private void MenOpenSourceFile_Click(object sender, EventArgs e)
        {
            // The message box is created before the try block so the catch can report errors.
            FrmMessageBox tMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this);
            
            try
            {
                if (OpdFile.ShowDialog() == DialogResult.OK)
                {
                    EdtSourceText.Clear();
                    // Both the dialog and the read sit in the try block. An unknown charset name
                    // from Encoding.GetEncoding and an unreadable file both end in the same error
                    // message. A cancelled dialog leaves the source text untouched.
                    EdtSourceText.Text = File.ReadAllText(OpdFile.FileName,Encoding.GetEncoding(m_tOptions.m_sCharset));
                }
            }
            catch (Exception)
            {
                tMessageBox.DoMessageBox(m_sMFailedToOpen + ": " + OpdFile.FileName, FrmMessageBox.MessageBoxType.MBT_ERROR);
            }
        }
        
        private void MenSaveTranslationFile_Click(object sender, EventArgs e)
        {
            FrmMessageBox tMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this);
            
            try
            {
                if (SvdFile.ShowDialog() == DialogResult.OK)
                    {
                        // Writes the whole translation box in the configured charset, replacing
                        // any existing file.
                        File.WriteAllText(SvdFile.FileName, EdtTranslatedText.Text, Encoding.GetEncoding(m_tOptions.m_sCharset));
                    }
            }
            catch (Exception)
            {
                tMessageBox.DoMessageBox(m_sMFailedToSave + ": " + SvdFile.FileName, FrmMessageBox.MessageBoxType.MBT_ERROR);
            }
        }
        
        private void BtnTranslate_Click(object sender, EventArgs e)
        {
            bool bStatus;
            string sOriginText;
            
            int iWordsSinceUpdate = 0;
            int iWordsDone = 0;
            
            ClassTranslator tTranslator = new ClassTranslator(m_tDictionary);
            
            sOriginText = EdtSourceText.Text;
            tTranslator.SetText(sOriginText);
            
            // The progress bar is refreshed about 20 times per run. With 100 words the step is 5,
            // so the bar is updated whenever the counter exceeds 5, which is every 6 words. Below
            // 20 words the step is 0, so the bar updates with every word after the first.
            int iWordsStep = tTranslator.GetWordCount() / 20;
            if (ChkShowOriginWords.Checked == true)
            {
                tTranslator.EnableOriginWords(true);
            }
            
            if (ChkLineFeed.Checked == true)
            {
                tTranslator.EnableLineFeed( true );
            }
            
            if ( ChkShowPossibilities.Checked == true )
            {
                tTranslator.EnableMultipleTranslations( true );
            }
            
            // The combo index is cast directly to the search mode, so the item order must match
            // the enum order.
            tTranslator.SetSearchMode( (ClassTable.TAB_SEARCHMODE)CbbTranslationLevel.SelectedIndex);
            
            if ( ChkSwapColumns.Checked == true )
            {
                // The explanation column becomes the lookup side and the term column the output side.
                tTranslator.SetColumns(ClassDictionary.ciColumnExplanation, ClassDictionary.ciColumnTerm);
            }
            
            PrbTranslating.Minimum = 0;
            PrbTranslating.Maximum = tTranslator.GetWordCount();
            PrbTranslating.Visible = true;
            // All options are set before the first TranslateWord call, so they apply to every
            // word.
            bStatus = tTranslator.TranslateWord();
            
            while (bStatus == true)
            {
                if (iWordsSinceUpdate > iWordsStep)
                {
                    iWordsSinceUpdate = 0;
                    PrbTranslating.Value = iWordsDone;
                    // DoEvents lets the bar repaint and the window stay responsive during the loop
                    // on the UI thread.
                    Application.DoEvents();
                }
                iWordsSinceUpdate++;
                iWordsDone++;
                
                bStatus = tTranslator.TranslateWord();
            }
            
            EdtTranslatedText.Text = tTranslator.GetTranslatedText();
            
            PrbTranslating.Visible = false;
        }
        
        private void EdtSourceText_KeyDown(object sender, KeyEventArgs e)
        {
            RichTextBox tEdit = (RichTextBox)sender;
            
            // Ctrl+C, Ctrl+X and Ctrl+V without Shift go through the options helpers. Setting
            // Handled keeps the rich text box from also running its own handling, and Ctrl+Shift
            // combinations fall through unchanged.
            if (e.Control == true && e.Shift == false && e.KeyCode == Keys.C)
            {
                m_tOptions.RichEditCopy( ref tEdit );
                e.Handled = true;
            }

            if (e.Control == true && e.Shift == false && e.KeyCode == Keys.X)
            {
                m_tOptions.RichEditCut( ref tEdit );
                e.Handled = true;
            }
            
            if (e.Control == true && e.Shift == false && e.KeyCode == Keys.V)
            {
                m_tOptions.RichEditPaste( ref tEdit );
                e.Handled = true;
            }
        }
        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        private ClassDictionary m_tDictionary;
        /// <summary>
        /// Each text comes from EntryGetString with a key and an English fallback. The combo items
        /// are replaced in place so their indexes stay aligned with the search modes.
        /// </summary>
        private void SetLanguage()
        {
            Text = m_tLanguage.EntryGetString("FrmTranslator.Caption", "Translator") + " [" + m_tDictionary.GetRows().ToString() + "]";
            MenFile.Text = m_tLanguage.EntryGetString("FrmTranslator.MenFile", "File");
            MenOpenSourceFile.Text = m_tLanguage.EntryGetString("FrmTranslator.MenOpenSourceFile", "Open source file");
            MenSaveTranslationFile.Text = m_tLanguage.EntryGetString("FrmTranslator.MenSaveTranslationFile", "Save translation file");
            ChkSwapColumns.Text = m_tLanguage.EntryGetString("FrmTranslator.ChkSwapColumns", "Swap columns");
            ChkLineFeed.Text = m_tLanguage.EntryGetString("FrmTranslator.ChkLineFeed", "Add linefeeds");
            ChkShowOriginWords.Text = m_tLanguage.EntryGetString("FrmTranslator.ChkShowOriginWords", "Show origin words");
            ChkShowPossibilities.Text = m_tLanguage.EntryGetString("FrmTranslator.ChkShowPossibilities", "Show possible translations");
            LblTranslationLevel.Text = m_tLanguage.EntryGetString("FrmTranslator.LblTranslationLevel", "Translation level");
            CbbTranslationLevel.Items[0] = m_tLanguage.EntryGetString("FrmTranslator.CbbTranslationLevel0", "Case sensitive");
            CbbTranslationLevel.Items[1] = m_tLanguage.EntryGetString("FrmTranslator.CbbTranslationLevel1", "Not case sensitive");
            CbbTranslationLevel.Items[2] = m_tLanguage.EntryGetString("FrmTranslator.CbbTranslationLevel2", "Sub-string word");
            CbbTranslationLevel.Items[3] = m_tLanguage.EntryGetString("FrmTranslator.CbbTranslationLevel3", "Sub-word");
            CbbTranslationLevel.Items[4] = m_tLanguage.EntryGetString("FrmTranslator.CbbTranslationLevel4", "Sub-string");
            LblSourceText.Text = m_tLanguage.EntryGetString("FrmTranslator.LblSourceText", "Source text");
            LblTranslatedText.Text = m_tLanguage.EntryGetString("FrmTranslator.LblTranslatedText", "Translated text");
            BtnTranslate.Text = m_tLanguage.EntryGetString("FrmTranslator.BtnTranslate", "Translate");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmTranslator.BtnCancel", "Cancel");
            m_sMFailedToOpen = m_tLanguage.EntryGetString("FrmTranslator.m_sMFailedToOpen", "Failed to load file");
            m_sMFailedToSave = m_tLanguage.EntryGetString("FrmTranslator.m_sMFailedToSave", "Failed to save file");
        }
        /// <summary>
        /// These messages are shown with a colon and the file name appended when opening or saving
        /// fails.
        /// </summary>
        private string m_sMFailedToOpen;
        private string m_sMFailedToSave;
    }
}
