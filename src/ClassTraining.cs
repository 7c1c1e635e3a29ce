using System;
using System.Collections.Generic;

namespace Dictionary
{
    /// <summary>
    /// Container for the result of a training
    /// </summary>
    public class ClassTraining : ClassTable
    {
        // Class variables

        private static int m_ciTrainingWidth = 2;
        private static int m_ciTrainingColRow = 0;
        private static int m_ciTrainingColVal = 1;
        
        // Filter types
        public const int m_ciTrainingFilter_None = 0;
        public const int m_ciTrainingFilter_StartsWith = 1;
        public const int m_ciTrainingFilter_Contains = 2;
        public const int m_ciTrainingFilter_DateGreaterThan = 3;
        public const int m_ciTrainingFilter_DateLessThan = 4;
        public const int m_ciTrainingFilter_Category = 5;
        
        public static int m_ciTrainingResultUndone = 0;
        public static int m_ciTrainingResultCorrect = 1;
        public static int m_ciTrainingResultFalse = -1;

        private bool m_bRandomOrder;
        private bool m_bAutoPlay;
        private int m_iCurrentTerm;
        private int m_iTermCount;
        private int m_iDoneCount;
        private int m_iCorrectCount;
        private int m_iFalseCount;

        /// <summary>
        /// All Ctor()
        /// </summary>
        /// <param name="sCharset"></param>
        public ClassTraining(string sCharset) : base(sCharset)
        {
            m_bRandomOrder = false;
            m_bAutoPlay = false;
            InitTable(m_ciTrainingWidth, 0);
            ResetCounters(true);
       }

        /// <summary>
        /// reset all entries to undone
        /// </summary>
        public void ResetAllEntries()
        {
            for (int i = 0; i < GetRows(); i++)
            {
                SetValue(m_ciTrainingColVal, i, m_ciTrainingResultUndone);
            }
            ResetCounters(false);
        }

        /// <summary>
        /// Reset all wrong results back to undone
        /// </summary>
        public bool ResetWrongs()
        {
            bool bFoundOne = false;
            
            for (int i = 0; i < GetRows(); i++)
            {
                if (GetValueAsInt(m_ciTrainingColVal, i) == m_ciTrainingResultFalse)
                {
                    SetValue(m_ciTrainingColVal, i, m_ciTrainingResultUndone);
                    m_iDoneCount--;
                    m_iFalseCount--;
                    bFoundOne = true;
                }
            }
            m_iCurrentTerm = 0;
            return bFoundOne;
        }

        /// <summary>
        /// delete all entries
        /// </summary>
        public void DeleteAllEntries()
        {
            EraseTable();
            InitTable(m_ciTrainingWidth, 0);
            ResetCounters(true);
        }

        /// <summary>
        /// reset the counters before starting a run
        /// </summary>
        private void ResetCounters(bool bTermCountToo)
        {
            m_iCurrentTerm = -1;
            m_iDoneCount = 0;
            m_iCorrectCount = 0;
            m_iFalseCount = 0;
            if (bTermCountToo)
            {
                m_iTermCount = 0;
            }
        }
        
        /// <summary>
        /// returns the Random Order mode
        /// </summary>
        /// <returns></returns>
        public bool GetRandomOrder()
        {
            return m_bRandomOrder;
        }

        /// <summary>
        /// sets random order mode
        /// </summary>
        /// <param name="bRandomOrder"></param>
        public void SetRandomOrder(bool bRandomOrder)
        {
            m_bRandomOrder = bRandomOrder;
        }

        /// <summary>
        /// true if autoplay is enabled
        /// </summary>
        /// <returns></returns>
        public bool GetAutoPlay()
        {
            return m_bAutoPlay;
        }

        /// <summary>
        /// sets autoplay
        /// </summary>
        /// <param name="bAutoPlay"></param>
        public void SetAutoPlay(bool bAutoPlay)
        {
            m_bAutoPlay = bAutoPlay;
        }

        /// <summary>
        /// returns the current term id
        /// </summary>
        /// <returns></returns>
        public int GetCurrentTerm()
        {
            return m_iCurrentTerm;
        }

        /// <summary>
        /// sets the current term
        /// </summary>
        /// <param name="iCurrentTerm"></param>
        public void SetCurrentTerm(int iCurrentTerm)
        {
            m_iCurrentTerm = iCurrentTerm;
        }

        /// <summary>
        /// overwrites the number of terms
        /// </summary>
        /// <param name="iTermCount"></param>
        public void SetTermCount(int iTermCount)
        {
            m_iTermCount = iTermCount;
            RedefineTable(GetColumns(), iTermCount);
        }

        /// <summary>
        /// returns the number of terms in the training
        /// </summary>
        /// <returns></returns>
        public int GetTermCount()
        {
            return m_iTermCount;
        }

        /// <summary>
        /// returns the number of terms already trained
        /// </summary>
        /// <returns></returns>
        public int GetDoneCount()
        {
            return m_iDoneCount;
        }

        /// <summary>
        /// returns the number of trained terms already marked as right
        /// </summary>
        /// <returns></returns>
        public int GetCorrectCount()
        {
            return m_iCorrectCount;
        }

        /// <summary>
        /// returns the number of trained terms already marked as false
        /// </summary>
        /// <returns></returns>
        public int GetFalseCount()
        {
            return m_iFalseCount;
        }

        /// <summary>
        /// adds a term entry to the training
        /// </summary>
        /// <param name="iRowValue"></param>
        /// <param name="bViceVersa"></param>
        public void AddEntry(int iRowValue, bool bViceVersa)
        {
            AddRows(1);
            if (!bViceVersa)
                SetValue(m_ciTrainingColRow, GetRows()-1, iRowValue);
            else
                SetValue(m_ciTrainingColRow, GetRows() - 1, -iRowValue);
            SetValue(m_ciTrainingColVal, GetRows() - 1, m_ciTrainingResultUndone);
            m_iTermCount++;
        }

        /// <summary>
        /// sets a term entry in the training
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iRowValue"></param>
        /// <param name="bViceVersa"></param>
        public void SetEntry(int iRow, int iRowValue, bool bViceVersa)
        {
            if (!bViceVersa)
                SetValue(m_ciTrainingColRow, iRow, iRowValue);
            else
                SetValue(m_ciTrainingColRow, iRow, -iRowValue);
            SetValue(m_ciTrainingColVal, iRow, m_ciTrainingResultUndone);
        }

        /// <summary>
        /// reset an entry to undone
        /// </summary>
        /// <param name="iRow"></param>
       public void ResetEntry(int iRow)
        {
            if (IsEntryDone(iRow))
            {
                m_iDoneCount--;
                if (IsEntryDoneCorrect(iRow))
                    m_iCorrectCount--;
                else
                    m_iFalseCount--;
            }
            SetValue(m_ciTrainingColVal, iRow, m_ciTrainingResultUndone);
        }

        /// <summary>
        /// adds all entries of a dictionary to the training
        /// </summary>
        /// <param name="tSourceDictionary"></param>
        /// <param name="bBothDirections"></param>
        /// <param name="bViceVersa"></param>
        public bool AddAllEntriesFromDictionary(ClassDictionary tSourceDictionary, bool bBothDirections, bool bViceVersa)
        {
            int iStartOldCount = GetRows();
            int iRow = 0;

            if (bBothDirections)
                SetTermCount(GetRows() + tSourceDictionary.GetRows() * 2);
            else
                SetTermCount(GetRows() + tSourceDictionary.GetRows());

            iRow = iStartOldCount;              
            if (!bViceVersa || bBothDirections)
            {
                for (int i = 0; i < tSourceDictionary.GetRows(); i++)
                {
                    SetEntry(iRow, i + 1, false);
                    iRow++;
                }
            }
            if (bViceVersa || bBothDirections)
            {
                for (int i = 0; i < tSourceDictionary.GetRows(); i++)
                {
                    SetEntry(iRow, i + 1, true);
                    iRow++;
                }
            }

            if (iStartOldCount == iRow)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Adds filtered entries from a source dictionary
        /// </summary>
        /// <param name="tSourceDictionary"></param>
        /// <param name="bBothDirections"></param>
        /// <param name="bViceVersa"></param>
        /// <param name="iFilter"></param>
        /// <param name="sFilterValue"></param>
        /// <returns></returns>
        public bool AddAllEntriesFromDictionaryEx(ClassDictionary tSourceDictionary, bool bBothDirections, bool bViceVersa, int iFilter, string sFilterValue)
        {
            int iStartOldCount = GetRows();
            int iRow = 0;
            string sCompare;
            bool bFilterOk;

            if (iFilter < m_ciTrainingFilter_StartsWith || iFilter > m_ciTrainingFilter_Category || sFilterValue == "")
            {
                return AddAllEntriesFromDictionary(tSourceDictionary, bBothDirections, bViceVersa);
            }
            else
            {

                sFilterValue = sFilterValue.ToLower();

                iRow = iStartOldCount;
                for (int i = 0; i < tSourceDictionary.GetRows(); i++)
                {
                    bFilterOk = false;

                    switch(iFilter)
                    {
                        case m_ciTrainingFilter_StartsWith:
                            sCompare = tSourceDictionary.GetTerm(i).ToLower();
                            if (sCompare.IndexOf(sFilterValue) == 0)
                                bFilterOk = true;
                            break;

                        case m_ciTrainingFilter_Contains:
                            sCompare = tSourceDictionary.GetTerm(i).ToLower();                            
                            if (sCompare.IndexOf(sFilterValue) != -1)
                                bFilterOk = true;
                            break;

                        case m_ciTrainingFilter_DateGreaterThan:
                            sCompare = tSourceDictionary.GetDate(i);
                            if (sCompare != "" && String.Compare(sCompare, sFilterValue) > 0)
                                bFilterOk = true;
                            break;

                        case m_ciTrainingFilter_DateLessThan:
                            sCompare = tSourceDictionary.GetDate(i);
                            if (sCompare != "" && String.Compare(sCompare, sFilterValue) < 0)
                                bFilterOk = true;
                            break;

                        case m_ciTrainingFilter_Category:
                            sCompare = tSourceDictionary.GetCategory(i).ToLower();
                            if (sCompare != "" && (String.Compare(sCompare, sFilterValue) == 0))
                                bFilterOk = true;
                            break;

                        default:
                            break;
                    }

                    if (bFilterOk)
                    {
                        if (!bViceVersa || bBothDirections)
                        {
                            SetTermCount(GetRows() + 1);
                            SetEntry(iRow, i + 1, false);
                            iRow++;
                        }
                        if (bViceVersa || bBothDirections)
                        {
                            SetTermCount(GetRows() + 1);
                            SetEntry(iRow, i + 1, true);
                            iRow++;
                        }
                    }
                }

                if (iStartOldCount == iRow)
                    return false;
                else
                    return true;
            }
        }
        
        /// <summary>
        /// returns the entry row (aka dictionary id)
        /// </summary>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public int GetEntryRow(int iRow)
        {
            return GetValueAsInt(m_ciTrainingColRow, iRow);
        }

        /// <summary>
        /// returns the entry result value (== 0,!= 0)
        /// </summary>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public int GetEntryResult(int iRow)
        {
            return GetValueAsInt(m_ciTrainingColVal, iRow);
        }

        /// <summary>
        /// returns true if the entry is already done
        /// </summary>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public bool IsEntryDone(int iRow)
        {
            if (GetValueAsInt(m_ciTrainingColVal, iRow) != m_ciTrainingResultUndone)
                return true;
            else
                return false;
        }

        /// <summary>
        /// returns true if the entry is done and correct
        /// </summary>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public bool IsEntryDoneCorrect(int iRow)
        {
            if (GetValueAsInt(m_ciTrainingColVal, iRow) == m_ciTrainingResultCorrect)
                return true;
            else
                return false;
        }

        /// <summary>
        /// returns true if the entry is done and contains a false
        /// </summary>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public bool IsEntryDoneFalse(int iRow)
        {
            if (GetValueAsInt(m_ciTrainingColVal, iRow) == m_ciTrainingResultFalse)
                return true;
            else
                return false;
        }

        /// <summary>
        /// sets the entry to done and sets the result flag to bCorrect as true or false
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="bCorrect"></param>
        public bool SetEntryDone(int iRow, bool bCorrect)
        {
            if (IsEntryDone(iRow))
                return false;

            if (bCorrect)
            {
                SetValue(m_ciTrainingColVal, iRow, m_ciTrainingResultCorrect);
                m_iCorrectCount++;
            }
            else
            {
                SetValue(m_ciTrainingColVal, iRow, m_ciTrainingResultFalse);
                m_iFalseCount++;
            }
            m_iDoneCount++;
            return true;
        }

        /// <summary>
        /// sets the current entry to done and sets the result flag to bCorrect as true or false
        /// </summary>
        /// <param name="bCorrect"></param>
        public void SetCurrentEntryDone(bool bCorrect)
        {
            SetEntryDone(m_iCurrentTerm, bCorrect);
        }

        /// <summary>
        /// returns the next entry id to treat
        /// </summary>
        /// <param name="bForward"></param>
        /// <returns></returns>
        public int GetNextTerm(bool bForward)
        {
            System.Random rand = new System.Random();

            if (m_bRandomOrder == false)
            {
                // standard order
                if (bForward == true)
                {
                    if (m_iCurrentTerm < m_iTermCount - 1)
                        m_iCurrentTerm++;
                }
                else
                {
                    if (m_iCurrentTerm > 0)
                        m_iCurrentTerm--;
                }
            }
            else
            {
                if (m_iDoneCount < m_iTermCount)
                {
                    // search for undone entries
                    do
                    {
                        m_iCurrentTerm = rand.Next(m_iTermCount);
                    } while (IsEntryDone(m_iCurrentTerm) == true);
                }
                else
                {
                    // we are done, reset to nothing
                    m_iCurrentTerm = 0;
                }
            }
            return m_iCurrentTerm;
        }

        /// <summary>
        /// returns true if the training is completely finished
        /// </summary>
        /// <returns></returns>
        public bool IsTrainingFinished()
        {
            if (m_iDoneCount < m_iTermCount)
                return false;
            else
                return true;
        }

        /// <summary>
        /// returns true if the training is 100% correct
        /// </summary>
        /// <returns></returns>
        public bool IsTrainingTotallyCorrect()
        {
            if (m_iCorrectCount == m_iDoneCount)
                return true;
            else
                return false;
        }

    }
}
