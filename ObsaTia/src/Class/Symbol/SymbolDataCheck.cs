/*
 * Checks that the symbols of one symbol sheet are well formed. The constructor loads the sheet's
 * display symbols once. Check then runs three stages in order: the section nesting check,
 * SymbolRelevantChecker, and SymbolSequenceChecker. It stops at the first stage that fails and
 * stores that stage's localized message for GetLastErrorMessage. The static CheckSymbolConstruct
 * runs the same nesting check for a sheet ID without needing an instance.
 */
using System;
using System.Collections;
using System.Windows;
using System.Data;
using System.Windows.Forms;
using ObsaTia.Class.Symbol.Checker;
using APSTLw;
using APSTEnv;

namespace ObsaTia.Class.Symbol
{
    public class SymbolDataCheck
    {
        /// <summary>
        /// Every element is cast to T_Symbol when read. The constructor replaces the initial empty
        /// list with the sheet's array.
        /// </summary>
        private ArrayList m_symbol_array = new ArrayList();
        private Lw lw = new Lw("SymbolDataCheck");

        /// <summary>
        /// Only Check writes this, and only when a stage fails. A later passing call does not reset
        /// it.
        /// </summary>
        private string m_last_error_message = "";

        public SymbolDataCheck(int iSymbolSheetID)
        {
            m_symbol_array = SymbolSheetDataManager.GetDisplay_T_SymbolArray(iSymbolSheetID);
        }

        /// <summary>
        /// The cursor state at the last symbol must not be LEVEL2_1. It also must not be an open
        /// LEVEL1 or LEVEL2, unless the last symbol itself ends that level. Level 1 and level 2
        /// start and end counts between the first and last symbol must also be equal; for example,
        /// two level-1 starts with one end gives false. Any exception, including indexing an empty
        /// array, also gives false.
        /// </summary>
        private bool CheckSymbolConstruct()
        {
            SymbolSectionInfoAnalyzer sectionAnalyze = new SymbolSectionInfoAnalyzer(m_symbol_array);

            try
            {
                CursorStateInfo cursorStateInfoEnd = sectionAnalyze.GetCursorState((T_Symbol)(m_symbol_array[m_symbol_array.Count - 1]), true);
                //-------------------------------------------------------
                // 閉じていないLEVEL1、LEVEL2、及びLEVEL2_1状態はＮＧ
                //-------------------------------------------------------
                if ((cursorStateInfoEnd.State == CursorState.LEVEL1 &&
                     !(((T_Symbol)m_symbol_array[m_symbol_array.Count - 1]).IsLevel1End)) ||
                    (cursorStateInfoEnd.State == CursorState.LEVEL2 &&
                     !(((T_Symbol)m_symbol_array[m_symbol_array.Count - 1]).IsLevel2End)) ||
                    (cursorStateInfoEnd.State == CursorState.LEVEL2_1))
                {
                    return false;
                }

                CursorStateInfo cursorStateInfoHighBelongBeginRow = sectionAnalyze.GetCursorState((T_Symbol)(m_symbol_array[0]), true);

                SectionInfo sectionInfo = sectionAnalyze.GetSectionInfo(cursorStateInfoHighBelongBeginRow, cursorStateInfoEnd);

                if (sectionInfo.Level1StartCount != sectionInfo.Level1EndCount)
                {
                    return false;
                }

                if (sectionInfo.Level2StartCount != sectionInfo.Level2EndCount)
                {
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {
                Lw.Dummy(ex);
                return false;
            }
        }

        public string GetLastErrorMessage()
        {
            return m_last_error_message;
        }

        /// <summary>
        /// An empty sheet passes at once, which also keeps CheckSymbolConstruct from indexing item
        /// Count-1 of an empty list. The relevant and sequence checkers only see arrays that passed
        /// the nesting check.
        /// </summary>
        public bool Check()
        {
            // Sheetの枚数が 0枚のとき
            if (m_symbol_array.Count == 0)
            {
                return true;
            }

            if (!CheckSymbolConstruct())
            {
                m_last_error_message = StringManager.GetString(SMK.ObsaTia_Class_Symbol_SymbolConstructError);
                return false;
            }

            SymbolRelevantChecker rel_checker = new SymbolRelevantChecker(m_symbol_array);
            if (!rel_checker.Check())
            {
                m_last_error_message = StringManager.GetString(SMK.ObsaTia_Class_Symbol_RelevantCheckerError);
                return false;
            }

            SymbolSequenceChecker seq_checker = new SymbolSequenceChecker(m_symbol_array);
            if (!seq_checker.Check())
            {
                m_last_error_message = StringManager.GetString(SMK.ObsaTia_Class_Symbol_SequenceCheckerError);
                return false;
            }

            // 各チェックを通過したならOK
            return true;
        }

        /// <summary>
        /// Loads the sheet itself and repeats the instance nesting check. Unlike Check, an empty
        /// sheet is not passed here: indexing item -1 throws, and the catch turns that into false.
        /// </summary>
        public static bool CheckSymbolConstruct(int iSymbolSheetID)
        {
            ArrayList symbol_array =
                SymbolSheetDataManager.GetDisplay_T_SymbolArray(iSymbolSheetID);

            SymbolSectionInfoAnalyzer sectionAnalyze = new SymbolSectionInfoAnalyzer(symbol_array);

            try
            {
                CursorStateInfo cursorStateInfoEnd =
                    sectionAnalyze.GetCursorState((T_Symbol)(symbol_array[symbol_array.Count - 1]), true);
                //-------------------------------------------------------
                // 閉じていないLEVEL1、LEVEL2、及びLEVEL2_1状態はＮＧ
                //-------------------------------------------------------
                if (
                    ((cursorStateInfoEnd.State == CursorState.LEVEL1) &&
                     !(((T_Symbol)symbol_array[symbol_array.Count - 1]).IsLevel1End)) ||
                     ((cursorStateInfoEnd.State == CursorState.LEVEL2) &&
                     !(((T_Symbol)symbol_array[symbol_array.Count - 1]).IsLevel2End)) ||
                     (cursorStateInfoEnd.State == CursorState.LEVEL2_1)
                   )
                {
                    return false;
                }

                // The section counts run from the first symbol to the last.
                CursorStateInfo cursorStateInfoHighBelongBeginRow =
                    sectionAnalyze.GetCursorState((T_Symbol)(symbol_array[0]), true);

                SectionInfo sectionInfo =
                    sectionAnalyze.GetSectionInfo(cursorStateInfoHighBelongBeginRow, cursorStateInfoEnd);

                if (sectionInfo.Level1StartCount != sectionInfo.Level1EndCount)
                {
                    return false;
                }

                if (sectionInfo.Level2StartCount != sectionInfo.Level2EndCount)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
