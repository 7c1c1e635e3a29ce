/*
 * Splits a source text into runs of letters and single non-letter characters, then translates it
 * one token at a time by looking each token up in a ClassDictionary and appending the result to an
 * output buffer. Callers set options and columns, call SetText to tokenize the text and clear
 * per-text state, call TranslateWord repeatedly until it returns false, then read
 * GetTranslatedText. Each lookup first checks a per-text cache of earlier results, then searches
 * the dictionary with progressively looser search modes up to the configured one. Words never
 * found pass through unchanged, and the three enable flags shape the output layout.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Dictionary
{
    /// <summary>
    /// container/class to perform a translation
    /// </summary>
    public class ClassTranslator
    {
        /// <summary>
        /// the dictionary used to translate
        /// </summary>
        private ClassDictionary m_tDictionary;
        /// <summary>
        /// table containing the words to translate
        /// </summary>
        private ClassTable m_tWords;
        /// <summary>
        /// words already translated
        /// </summary>
        private ClassTable m_tTranslatedWords;
        /// <summary>
        /// search mode for entries in dictionary
        /// </summary>
        private ClassTable.TAB_SEARCHMODE m_tSearchMode;
        private StringBuilder m_sbTranslatedText;
        private string m_sText;
        private int m_iSearchColumn;
        private int m_iTranslationColumn;
        /// <summary>
        /// Index into m_tWords of the next token TranslateWord will handle; SetText sets it back to
        /// 0.
        /// </summary>
        private int m_iCurrentWord;
        private bool m_bShowOriginWords;
        private bool m_bUseMultipleTranslations;
        private bool m_bLineFeed;
        public static int CTRANS_WORDCOLS = 1;
        public static int CTRANS_WORDTRANSCOLS = 2;
        /// <summary>
        /// Caps the loop iterations that gather extra translations in TranslateWord.
        /// </summary>
        public static int CTRANS_MAXSEARCH = 10;
        /// <summary>
        /// Marker inserted around every non-letter character in BuildWordList and then used as the
        /// split string.
        /// </summary>
        public static string CTRANS_WORDSPLIT = "<|->";


        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="tDictionary"></param>
        public ClassTranslator(ClassDictionary tDictionary)
        {
            // Only the word table gets its columns here; the cache table is shaped in SetText, and
            // until then TranslateWord returns false because m_sText is empty.
            m_tDictionary = tDictionary;
            m_tWords = new ClassTable(m_tDictionary.GetCharset());
            m_tTranslatedWords = new ClassTable(m_tDictionary.GetCharset());
            m_tWords.InitTable(CTRANS_WORDCOLS, 0);
            m_bShowOriginWords = false;
            m_bUseMultipleTranslations = false;
            m_bLineFeed = false;

            m_sText = "";
            m_sbTranslatedText = new System.Text.StringBuilder("");
            // Defaults: match against the term column, output the explanation column, and escalate
            // lookups only as far as the case-insensitive stage.
            m_iSearchColumn = ClassDictionary.ciColumnTerm;
            m_iTranslationColumn = ClassDictionary.ciColumnExplanation;
            m_tSearchMode = ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_NOCASE;
        }

        /// <summary>
        /// enables show original words next to translated words
        /// </summary>
        /// <param name="bEnable"></param>
        public void EnableOriginWords(bool bEnable)
        {
            m_bShowOriginWords = bEnable;
        }

        /// <summary>
        /// enables show multiple translations if found
        /// </summary>
        /// <param name="bEnable"></param>
        public void EnableMultipleTranslations(bool bEnable)
        {
            m_bUseMultipleTranslations = bEnable;
        }

        /// <summary>
        /// enables line feeds after translated sentences/ words
        /// </summary>
        /// <param name="bEnable"></param>
        public void EnableLineFeed(bool bEnable)
        {
            m_bLineFeed = bEnable;
        }
                
        /// <summary>
        /// set the source text
        /// </summary>
        /// <param name="sText"></param>
        public void SetText(string sText)
        {
            m_sText = sText;
            m_sbTranslatedText = new System.Text.StringBuilder("");
            m_iCurrentWord = 0;
            BuildWordList(m_sText);
            // The cache is cleared only here, so changing columns, search mode or the
            // multiple-translation flag in the middle of a text leaves earlier cached results in
            // use for repeated words.
            m_tTranslatedWords.InitTable(CTRANS_WORDTRANSCOLS, 0);
        }

        /// <summary>
        /// set the columns to work with
        /// </summary>
        /// <param name="iSearchColumn"></param>
        /// <param name="iTranslationColumn"></param>
        public void SetColumns(int iSearchColumn, int iTranslationColumn)
        {
            // Takes effect from the next TranslateWord call: the search column is matched against
            // each token, the translation column is what gets written out.
            m_iSearchColumn = iSearchColumn;
            m_iTranslationColumn = iTranslationColumn;
        }

        /// <summary>
        /// sets searchmode used in search
        /// </summary>
        /// <param name="tMode"></param>
        public void SetSearchMode(ClassTable.TAB_SEARCHMODE tMode)
        {
            m_tSearchMode = tMode;
        }

        /// <summary>
        /// returns complete translated text
        /// </summary>
        /// <returns></returns>
        public string GetTranslatedText()
        {
            return m_sbTranslatedText.ToString();
        }

        /// <summary>
        /// returns count of words in original text
        /// </summary>
        /// <returns></returns>
        public int GetWordCount()
        {
            // Punctuation, digits and whitespace are tokens too, so this equals the number of
            // TranslateWord calls that return true for one text.
            return m_tWords.GetRows();
        }

        /// <summary>
        /// translate one word
        /// </summary>
        /// <returns></returns>
        public bool TranslateWord()
        {
            string sLine = "";
            string sOrigString = "";
            string sTranslation = "";
            int iPos = -1;
            bool bFound;
            bool bTranslated;
                        
            if (m_sText == null | m_sText.Length <= 0)
                return false;

            // All tokens consumed; each true return advances by exactly one token.
            if (m_iCurrentWord >= m_tWords.GetRows())
                return false;

            sOrigString = m_tWords.GetValue(ClassDictionary.ciColumnTerm, m_iCurrentWord);

            bFound = false;
            // A single non-letter token (space, comma, digit) or an empty one is flagged found
            // with iPos -1: it skips every lookup, takes the pass-through branch below and,
            // because bFound is true, is never cached.
            if (sOrigString.Length <= 1)
            {
                if (sOrigString.Length == 1)
                {
                    if (!Char.IsLetter(sOrigString[0]))
                    {
                        iPos = -1;
                        bFound = true;
                    }
                }
                else
                {
                    if (sOrigString.Length <= 0)
                    {
                        iPos = -1;
                        bFound = true;
                    }
                }
            }

            if (!bFound)
            {
                bFound = false;
                // The cache is always searched with exact case, whatever the configured mode, so
                // "Haus" and "haus" are cached as separate entries.
                iPos = this.m_tTranslatedWords.FindValueInColumn(ClassDictionary.ciColumnTerm, sOrigString, ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_EXACTCASE);
                if (iPos != -1)
                {
                    bFound = true;
                }
                else
                {
                    // Searches run from strictest to loosest, and each looser stage runs only
                    // while the previous one missed and m_tSearchMode lies beyond it; with
                    // SUBSTRINGWORD configured, a word is tried exact, then case-insensitive, then
                    // with SUBSTRINGWORD, and nothing further.
                    iPos = m_tDictionary.FindValueInColumn(m_iSearchColumn, sOrigString, ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_EXACTCASE);
                    if (iPos == -1 && m_tSearchMode > ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_EXACTCASE)
                    {
                        iPos = m_tDictionary.FindValueInColumn(m_iSearchColumn, sOrigString, ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_NOCASE);
                        if (iPos == -1 && m_tSearchMode > ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_NOCASE)
                        {
                            iPos = m_tDictionary.FindValueInColumn(m_iSearchColumn, sOrigString, ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRINGWORD);
                            if (iPos == -1 && m_tSearchMode > ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRINGWORD)
                            {
                                iPos = m_tDictionary.FindValueInColumn(m_iSearchColumn, sOrigString, ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SUBWORD);
                                if (iPos == -1 && m_tSearchMode > ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SUBWORD)
                                {
                                    iPos = m_tDictionary.FindValueInColumn(m_iSearchColumn, sOrigString, ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING);
                                }
                            }
                        }
                    }
                }
            }

            if (iPos != -1)
	        {
                bTranslated = true;
                // bFound tells which table iPos points into: false means a dictionary row, true
                // means a cache row.
                if (!bFound)
                {
                    // found in dictionary
                    sTranslation = m_tDictionary.GetValue(m_iTranslationColumn, iPos);
                }
                else
                {
                    // found in translation table
                    sTranslation = m_tTranslatedWords.GetValue(ClassDictionary.ciColumnExplanation, iPos);
                }

                // Only fresh dictionary hits collect alternatives; a cached entry already holds
                // its full braced string, so adding to it again would duplicate them.
                if (m_bUseMultipleTranslations && !bFound)
                {
                    int iPosNew = iPos + 1;
                    int i = 0;
                    while (iPos != -1)
                    {
                        // Each further search starts at the row after the previous hit and repeats
                        // the whole escalation from exact case, so later alternatives may come
                        // from looser modes than the first hit.
                        iPos = m_tDictionary.FindNextValueInColumn(m_iSearchColumn, iPosNew, sOrigString, ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_EXACTCASE);
                        if (iPos == -1 && m_tSearchMode > ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_EXACTCASE)
                        {
                            iPos = m_tDictionary.FindNextValueInColumn(m_iSearchColumn, iPosNew, sOrigString, ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_NOCASE);
                            if (iPos == -1 && m_tSearchMode > ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_NOCASE)
                            {
                                iPos = m_tDictionary.FindNextValueInColumn(m_iSearchColumn, iPosNew, sOrigString, ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRINGWORD);
                                if (iPos == -1 && m_tSearchMode > ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRINGWORD)
                                {
                                    iPos = m_tDictionary.FindNextValueInColumn(m_iSearchColumn, iPosNew, sOrigString, ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SUBWORD);
                                    if (iPos == -1 && m_tSearchMode > ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SUBWORD)
                                    {
                                        iPos = m_tDictionary.FindNextValueInColumn(m_iSearchColumn, iPosNew, sOrigString, ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING);
                                    }
                                }
                            }
                        }
                        // Example: extra hits B and C after first hit A give "A { B | C }"; i
                        // counts every loop pass, including the final miss.
                        if (iPos != -1)
                        {
                            iPosNew = iPos + 1;
                            if (i == 0)
                                sTranslation += " { ";
                            else
                                sTranslation += " | ";
                            sTranslation += m_tDictionary.GetValue(m_iTranslationColumn, iPos);
                        }
                        i++;
                        // Stops after at most eleven passes, so a word matching many rows cannot
                        // run the loop over the whole dictionary.
                        if (i > CTRANS_MAXSEARCH)
                            break;                        
                    }
                    // i is 1 when the first further search missed, so no braces are added; any
                    // value above 1 means either a hit was appended, which opened a brace, or the
                    // loop stopped at the cap.
                    if (i > 1)
                        sTranslation += " }";
                }
            }
            else
            {
	            // not found, so just store the origin
	            sTranslation = sOrigString;
                // Unknown words are output as they are and, since bFound is false, cached with
                // themselves as translation so repeats skip the dictionary search.
                bTranslated = false;
	        }

            AddToString(ref sLine, sTranslation, sOrigString, bTranslated);
            if (!bFound)
            {
                // now store this for later use
                this.m_tTranslatedWords.AddRows(1);
                // The cache keeps the complete output string, including any braced alternatives,
                // keyed by the exact original token.
                m_tTranslatedWords.SetValue(ClassDictionary.ciColumnTerm, m_tTranslatedWords.GetRows() - 1, sOrigString);
                m_tTranslatedWords.SetValue(ClassDictionary.ciColumnExplanation, m_tTranslatedWords.GetRows() - 1, sTranslation);
            }
            m_sbTranslatedText.Append(sLine);

            m_iCurrentWord++;            

            return true;
        }

        // helper to do all the necessary string work to build our result string
        private void AddToString(ref string sText, string sTranslation, string sOrigString, bool bTranslated)
        {
            // With line feeds on, single non-letter tokens such as spaces and punctuation are
            // dropped entirely, so each word ends up on its own line.
            if (m_bLineFeed && sTranslation.Length == 1 && !Char.IsLetter(sTranslation[0]))
            {
                ;
            }
            else
            {
                sText += sTranslation;
                if (m_bShowOriginWords)
                {
                    if (bTranslated)
                    {
                        // Example: "Haus" translated as "house" with original words and line feeds
                        // on yields "house [Haus] " followed by CRLF.
                        sText += " [";
                        sText += sOrigString;
                        sText += "] ";
                    }
                }
                if (m_bLineFeed)
                {
                    if (sTranslation.Length > 0)
                    sText += "\r\n";
                }
            }
        }

        // helper to build a table from a raw string
       private void BuildWordList(string sOrigString)
        {
            StringBuilder sbSplitText = new StringBuilder("");
                        
            // Every non-letter character becomes its own token: "Hi, you" becomes "Hi", ",", " ",
            // "you", and "12" becomes "1" and "2".
            for (int i = 0; i < sOrigString.Length; i++)
            {
                if (!Char.IsLetter(sOrigString[i]))
                {
                    sbSplitText.Append(CTRANS_WORDSPLIT + sOrigString[i].ToString() + CTRANS_WORDSPLIT);
                }
                else
                {
                    sbSplitText.Append(sOrigString[i]);
                }
            }
            
            sbSplitText.Append(CTRANS_WORDSPLIT);

            m_tWords.EraseTable();
            // Erasing and redefining leaves a one-column table with no rows before the new tokens
            // are added.
            m_tWords.RedefineTable(CTRANS_WORDCOLS, 0);
            string[] saWords = sbSplitText.ToString().Split(new string[] {CTRANS_WORDSPLIT}, StringSplitOptions.None);
            for (int i = 0; i < saWords.Length; i++)
            {
                // Adjacent markers, for example between two consecutive non-letters or at the end,
                // split into empty pieces, which are skipped here.
                if (saWords[i] != "")
                {
                    m_tWords.AddRows(1);
                    m_tWords.SetValue(ClassDictionary.ciColumnTerm, m_tWords.GetRows()-1, saWords[i]);
                }
            }

        }

   }
}
