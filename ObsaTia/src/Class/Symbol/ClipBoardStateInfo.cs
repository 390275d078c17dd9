/*
 * Holds a cursor state and index, flags for whether the position lies in a level-one or level-two
 * word-type or bit-type array, and flags for whether it heads a bit-type or word-type group combo.
 * The read-only properties combine the level flags, so callers can ask about any array without
 * knowing the level. ToCopy moves every field into a new CursorStateInfo, and ToString builds a
 * short text of the state.
 */
using System;

namespace ObsaTia.Class.Symbol
{
    public class ClipBoardStateInfo 
    {
        public CursorState State = CursorState.FLAT;
        public int Index = 0;

        #region プロパティ

        /// <summary>
        /// True when either level flag of this kind is set. IsInDimention below is true when any of
        /// the four level flags is set.
        /// </summary>
        public bool IsInWordTypeArray
        {
            get { return this.IsInLevelOneWordTypeArray || this.IsInLevelTwoWordTypeArray; }
        }

        public bool IsInBitTypeArray
        {
            get { return this.IsInLevelOneBitTypeArray || this.IsInLevelTwoBitTypeArray; }
        }

        public bool IsInDimention
        {
            get { return this.IsInWordTypeArray || this.IsInBitTypeArray; }
        }

        #endregion

        #region  内部フィールド

        public bool IsBitTypeGroupComboHead = false;
        public bool IsWordTypeGroupComboHead = false;

        protected internal bool IsInLevelOneWordTypeArray = false;
        protected internal bool IsInLevelTwoWordTypeArray = false;
        protected internal bool IsInLevelOneBitTypeArray = false;
        protected internal bool IsInLevelTwoBitTypeArray = false;


        #endregion

        #region メソッド

        /// <summary>
        /// Writes all eight fields into a new CursorStateInfo object, so later changes to this
        /// instance do not reach the result.
        /// </summary>
        public CursorStateInfo ToCopy()
        {
            CursorStateInfo cursorState = new CursorStateInfo();

            cursorState.State = this.State;
            cursorState.Index = this.Index;
            cursorState.IsInLevelOneWordTypeArray = this.IsInLevelOneWordTypeArray;
            cursorState.IsInLevelTwoWordTypeArray = this.IsInLevelTwoWordTypeArray;
            cursorState.IsInLevelOneBitTypeArray = this.IsInLevelOneBitTypeArray;
            cursorState.IsInLevelTwoBitTypeArray = this.IsInLevelTwoBitTypeArray;
            cursorState.IsBitTypeGroupComboHead = this.IsBitTypeGroupComboHead;
            cursorState.IsWordTypeGroupComboHead = this.IsWordTypeGroupComboHead;

            return cursorState;

        }

        public override string ToString()
        {
            string outputValue = "";
            // The enum prints its member name. For example, State FLAT, Index 3 and only
            // IsInLevelTwoBitTypeArray set give "FLAT 3  IsInBitTypeArray", with two spaces before
            // the flag text.
            outputValue = this.State + " ";
            outputValue += this.Index.ToString() + " ";

            if (this.IsInBitTypeArray)
            {
                outputValue += " IsInBitTypeArray";
            }

            if (this.IsInWordTypeArray)
            {
                outputValue += " IsInWordTypeArray";
            }

            if (this.IsBitTypeGroupComboHead)
            {
                outputValue += " IsBitAHead";
            }

            if (this.IsWordTypeGroupComboHead)
            {
                outputValue += " IsWordAHead";
            }

            return outputValue;
        }

        #endregion

    }
}
