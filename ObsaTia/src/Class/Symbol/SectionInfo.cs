/*
 * Gathers what is known about one section of symbols: the cursor state at its start and end, and
 * lists of level-one and level-two group start and end entries. It also holds a symbol count and
 * whether the section continues a word or bit series. The count properties return the list sizes,
 * and the predicates use those counts and cursor states to find group edges, group numbers and the
 * section kind. Nothing here fills the lists; callers add to them directly.
 */
using System.Collections;

namespace ObsaTia.Class.Symbol
{
    public class SectionInfo
    {
        public bool IsExistLinkSymbol = false;
        public CursorStateInfo start_info = new CursorStateInfo();
        public CursorStateInfo end_info = new CursorStateInfo();
        
        /// <summary>
        /// Only the Count of these four lists is read in this class; the element type is not used.
        /// </summary>
        public ArrayList LevelOneStartArray = new ArrayList();
        public ArrayList LevelOneEndArray = new ArrayList();
        public ArrayList LevelTwoStartArray = new ArrayList();
        public ArrayList LevelTwoEndArray = new ArrayList();

        public int Level1StartCount
        {
            get
            {
                return LevelOneStartArray.Count;
            }
        }
        public int Level1EndCount
        {
            get
            {
                return LevelOneEndArray.Count;
            }
        }
        public int Level2StartCount
        {
            get
            {
                return LevelTwoStartArray.Count;
            }
        }
        public int Level2EndCount
        {
            get
            {
                return LevelTwoEndArray.Count;
            }
        }

        public int SymbolCount = 0;

        public bool IsWordSeriesCondtion = false;
        public bool IsBitSeriesCondition = false;

        /// <summary>
        /// The getter is true if either flag is set. The setter writes the same value to both, so
        /// setting false clears both.
        /// </summary>
        public bool IsContinuation
        {
            get
            {
                return IsWordSeriesCondtion || IsBitSeriesCondition ;
            }
            set
            {
                IsWordSeriesCondtion = value;
                IsBitSeriesCondition = value;
                
            }
        }

        /// <summary>
        /// True when any of the four edge lists has at least one entry.
        /// </summary>
        public bool HaveGroupEdge()
        {
            if (Level1StartCount == 0 && Level1EndCount == 0 &&
                Level2StartCount == 0 && Level2EndCount == 0)
                return false;
            return true;
        }
        public bool HaveLevel2GroupEdge()
        {
            if (Level2StartCount == 0 && Level2EndCount == 0)
                return false;
            return true;
        }
        public bool HaveLevel1GroupEdge()
        {
            if (Level1StartCount == 0 && Level1EndCount == 0) 
                return false;
            return true;
        }

        /// <summary>
        /// Returns the larger of the start and end counts, so an unmatched edge still counts as a
        /// group. For example, 3 starts and 2 ends give 3.
        /// </summary>
        public int GetLevel1GroupNumber()
        {
            if (Level1StartCount == Level1EndCount)
            {
                return Level1StartCount;
            }
            else if (Level1StartCount < Level1EndCount)
            {
                return Level1EndCount;
            }
            else
            {
                return Level1StartCount;
            }
        }
        /// <summary>
        /// Same rule as GetLevel1GroupNumber, applied to the level-two lists.
        /// </summary>
        public int GetLevel2GroupNumber()
        {
            if (Level2StartCount == Level2EndCount)
            {
                return Level2StartCount;
            }
            else if (Level2StartCount < Level2EndCount)
            {
                return Level2EndCount;
            }
            else
            {
                return Level2StartCount;
            }
        }



        /// <summary>
        /// Both ends must be at LEVEL2, and there must be no group edge at either level.
        /// </summary>
        public bool IsLevel2Section()
        {
            if (start_info.State == CursorState.LEVEL2 && end_info.State == CursorState.LEVEL2 && !HaveGroupEdge())
                return true;
            return false;
        }


        /// <summary>
        /// Both ends must be FLAT, and there must be no group edge at either level.
        /// </summary>
        public bool IsFlatSection()
        {
            if (start_info.State == CursorState.FLAT && end_info.State == CursorState.FLAT && !HaveGroupEdge())
                return true;
            return false;
        }


        /// <summary>
        /// Puts the set series flags on the first line, then the start and end cursor info on one
        /// line each.
        /// </summary>
        public override string ToString()
        {
            string str = "";
            if (IsWordSeriesCondtion)
                str += "IsWordSeriesCondtion ";
            if (IsBitSeriesCondition)
                str += "IsBitSeriesCondition";
            str += "\n" + start_info.ToString();
            str += "\n" + end_info.ToString();

            return str;
        }

    }
}
