/*
 * Decides whether a buffer of cut or copied symbol rows can go into an array, and as which part.
 * The constructor wraps each DataRow of the given table, in order, in a T_Symbol, and every method
 * then walks that list by index. Analyze is the entry point. ConstructionCheck first verifies that
 * the array markers nest properly. The word evaluation is tried next, and only if it returns false
 * the bit evaluation; each fixes a starting state from the first usable symbol and folds in the
 * rest through the level-one group checks and WordStatusPlus or BitStatusPlus.
 */
using System;
using System.Collections;

namespace ObsaTia.Class.Symbol
{
    /// <summary>
    /// 切り貼りされたシンボルリストのバッファにある切り貼りシンボル検査クラス
    /// </summary>
    public class SymbolClipboardAna
    {
        /// <summary>
        /// Holds one T_Symbol per table row in the table's row order, so an index here is also a
        /// row index. It is filled only by the constructor; the only later write to an entry is the
        /// Property copy in LevelOneWordArrayConstructionCheck.
        /// </summary>
        private ArrayList m_T_Symbol_Array;
        private APSTLw.Lw lw = new APSTLw.Lw("SymbolClipboardAna");

        /// <summary>
        /// Reads table_data.Rows at once, so a null table throws here; the rows are taken in their
        /// table order.
        /// </summary>
        public SymbolClipboardAna(System.Data.DataTable table_data)
        {
            // Capacity is preset to the row count because exactly one entry is added per row. An
            // empty table gives an empty list, which ConstructionCheck accepts and for which
            // Analyze returns NotContinuous and GetHeadSymbol returns null.
            m_T_Symbol_Array = new ArrayList(table_data.Rows.Count);
            T_Symbol symbol;
            foreach (System.Data.DataRow row in table_data.Rows)
            {
                symbol = new T_Symbol();
                // Each wrapper is given its row before it is stored; nothing else is set on it
                // here.
                symbol.Row = row;
                m_T_Symbol_Array.Add(symbol);
            }
        }

        /// <summary>
        /// 切り貼りバッファにあるシンボルの構成が正しいかどうか調べる。
        /// </summary>
        public bool ConstructionCheck()
        {
            // FLAT means no group is open, LEVEL1 follows an ARRAY_HEAD_END opened at FLAT, LEVEL2
            // follows an ARRAY_MEMBER_END, and LEVEL2_1 follows an ARRAY_HEAD_END opened inside
            // LEVEL2. Any transition not listed in the cases returns false at once.
            CursorState state = CursorState.FLAT;
            for (int i = 0; i < m_T_Symbol_Array.Count; i++)
            {
                // The cast holds because the constructor stores nothing but T_Symbol entries.
                T_Symbol symbol = (T_Symbol)m_T_Symbol_Array[i];

                // Attributes other than the four array markers match no case and leave the state
                // as it is, so ordinary symbols never fail this check.
                switch (symbol.Attribute)
                {
                    case (int)Symbol.SymbolAttribute.ARRAY_HEAD_END:
                        // An ARRAY_HEAD_END may open at FLAT or inside LEVEL2, but not inside
                        // another head level: ARRAY_HEAD_END followed by ARRAY_HEAD_END fails on
                        // the second marker because the state is already LEVEL1.
                        if (state == CursorState.LEVEL2)
                        {
                            state = CursorState.LEVEL2_1;
                        }
                        else if (state == CursorState.FLAT)
                        {
                            state = CursorState.LEVEL1;
                        }
                        else
                        {
                            return false;
                        }
                        break;

                    case (int) Symbol.SymbolAttribute.ARRAY_HEAD_TAIL:
                        // ARRAY_HEAD_TAIL returns to the level the head was opened from, LEVEL1 to
                        // FLAT and LEVEL2_1 to LEVEL2; at FLAT or LEVEL2 it has nothing to close
                        // and fails.
                        if (state == CursorState.LEVEL1)
                        {
                            state = CursorState.FLAT;
                        }
                        else if (state == CursorState.LEVEL2_1)
                        {
                            state = CursorState.LEVEL2;
                        }
                        else
                        {
                            return false;
                        }
                        break;

                    case (int)Symbol.SymbolAttribute.ARRAY_MEMBER_END:
                        // ARRAY_MEMBER_END is accepted only at FLAT, so member levels never nest
                        // in each other nor inside a head level.
                        if (state == CursorState.FLAT)
                        {
                            state = CursorState.LEVEL2;
                        }
                        else
                        {
                            return false;
                        }
                        break;

                    case (int)Symbol.SymbolAttribute.ARRAY_MEMBER_TAIL:
                        // ARRAY_MEMBER_TAIL is accepted only at LEVEL2, so a member level cannot
                        // close while a head level inside it is still open: ARRAY_MEMBER_END,
                        // ARRAY_HEAD_END, ARRAY_MEMBER_TAIL fails at the last marker in LEVEL2_1.
                        if (state == CursorState.LEVEL2)
                        {
                            state = CursorState.FLAT;
                        }
                        else
                        {
                            return false;
                        }
                        break;
                }
            }

            // A level left open at the end is rejected, so a buffer holding only ARRAY_MEMBER_END
            // fails here even though that step alone was allowed.
            if (state != CursorState.FLAT)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ワード配列の要素数が１次元配列７個時の場合の構成をチェック。
        /// 戻り値は配列に挿入できるワードシンボルが何か
        /// IW0x BOOL型配列,x数値型 インターロック配列用
        /// </summary>
        public ClipBoardSymbolsState LevelOneWordArrayConstructionCheck(ref int target_index)
        {
            // Stays NotContinuous unless the first member found is a word symbol; a group with no
            // member symbol at all, or whose first member is neither bit nor word, is reported as
            // NotContinuous.
            ClipBoardSymbolsState return_state = ClipBoardSymbolsState.NotContinuous;
            T_Symbol symbol = (T_Symbol)m_T_Symbol_Array[target_index];
            // target_index must point at a level-1 start edge; otherwise nothing is scanned and
            // target_index is returned unchanged.
            if (!symbol.IsLevel1DimentionArrayStart)
            {
                return ClipBoardSymbolsState.NotContinuous;
            }

            // The flag is cleared by the first member that is not a bit symbol. Every later member
            // is judged by the rules for following members.
            bool top_member_flag = true;
            int i;
            // Scans the entries after the start edge up to the first group edge; entries that are
            // neither skip lines, edges nor symbols are passed over without effect.
            for (i = target_index + 1; i < m_T_Symbol_Array.Count; i++)
            {
                T_Symbol symbol_member = (T_Symbol)m_T_Symbol_Array[i];
                if (symbol_member.IsSkipLine)
                {
                    continue;
                }
                else if (symbol_member.IsGroupEdge)
                {
                    // The first group edge met always ends the scan, whatever its type, and
                    // target_index will be set to its index.
                    if (symbol_member.IsWordType)
                    {
                        break;
                    }
                    else
                    {
                        // A closing edge that is not word type takes over the start symbol's
                        // Property before the scan ends; this is the only place where the class
                        // changes a list entry after construction.
                        symbol_member.Property = symbol.Property;
                        break;
                    }
                }
                else if (symbol_member.IsSymbol)
                {
                    if (top_member_flag)
                    {
                        // A bit symbol can never be the first member of a word group and fails the
                        // whole check; a word first member chooses between head alone and head and
                        // member by its IsPlus flag.
                        if (symbol_member.IsBitSymbol)
                        {
                            return ClipBoardSymbolsState.ErrorConstruction;
                        }
                        else if(symbol_member.IsWordSymbol)
                        {
                            if (symbol_member.IsPlus)
                            {
                                return_state = ClipBoardSymbolsState.InsertWordArrayHeadAndMember;
                            }
                            else
                            {
                                return_state = ClipBoardSymbolsState.InsertWordArrayHead;
                            }
                            top_member_flag = false;
                        }
                        else
                        {
                            // A first member that is neither bit nor word ends the first-member
                            // rule without setting a state, so the group can still pass as
                            // NotContinuous.
                            top_member_flag = false;
                        }
                    }
                    else
                    {
                        // Every later member must be a bit symbol with offset or a plus word
                        // symbol; for example a plus word first member followed by a non-plus word
                        // member gives ErrorConstruction.
                        if (symbol_member.IsBitSymbol && symbol_member.IsOffSet)
                        {
                            continue;
                        }
                        else if (symbol_member.IsWordSymbol && symbol_member.IsPlus)
                        {
                            continue;
                        }
                        else
                        {
                            return ClipBoardSymbolsState.ErrorConstruction;
                        }
                    }
                }
            }

            // Reached only when no member failed: i is the index of the closing edge, or the list
            // count when the list ended without one, so the caller's loop resumes just after the
            // group. On the early returns target_index keeps the start edge's index.
            target_index = i;
            return return_state;
        }

        /// <summary>
        /// The bit counterpart of LevelOneWordArrayConstructionCheck, with the member rules of a
        /// level-1 bit series (SymbolSequenceChecker): the first member is a bit symbol without
        /// offset, a head, or a head and member when it is a plus; every later one is a plus bit.
        /// target_index is left on the closing edge as there.
        /// </summary>
        public ClipBoardSymbolsState LevelOneBitArrayConstructionCheck(ref int target_index)
        {
            // As in the word version, a group without any member symbol gives NotContinuous, and
            // every early return leaves target_index unchanged.
            ClipBoardSymbolsState return_state = ClipBoardSymbolsState.NotContinuous;
            T_Symbol symbol = (T_Symbol)m_T_Symbol_Array[target_index];
            if (!symbol.IsLevel1DimentionArrayStart)
            {
                return ClipBoardSymbolsState.NotContinuous;
            }

            bool top_member_flag = true;
            int i;
            for (i = target_index + 1; i < m_T_Symbol_Array.Count; i++)
            {
                T_Symbol symbol_member = (T_Symbol)m_T_Symbol_Array[i];
                if (symbol_member.IsSkipLine)
                {
                    continue;
                }
                else if (symbol_member.IsGroupEdge)
                {
                    // Unlike the word version, the closing edge is left untouched whatever its
                    // type; it only ends the scan.
                    break;
                }
                else if (symbol_member.IsSymbol)
                {
                    if (top_member_flag)
                    {
                        // A first member that is not a bit symbol, or is a bit symbol with offset,
                        // fails at once, whereas the word version lets a first member that is
                        // neither bit nor word pass.
                        if (!symbol_member.IsBitSymbol || symbol_member.IsOffSet)
                        {
                            return ClipBoardSymbolsState.ErrorConstruction;
                        }
                        else if (symbol_member.IsPlus)
                        {
                            return_state = ClipBoardSymbolsState.InsertBitArrayHeadAndMember;
                        }
                        else
                        {
                            return_state = ClipBoardSymbolsState.InsertBitArrayHead;
                        }
                        top_member_flag = false;
                    }
                    else if (!(symbol_member.IsBitSymbol && symbol_member.IsPlus))
                    {
                        return ClipBoardSymbolsState.ErrorConstruction;
                    }
                }
            }

            // i is the closing edge index, or the list count when no edge was found before the
            // end.
            target_index = i;
            return return_state;
        }

        /// <summary>
        /// 配列ワードメンバーが添加できるかどうかの状態を足す。
        /// </summary>
        public void WordStatusPlus(ref ClipBoardSymbolsState current, ClipBoardSymbolsState plus)
        {
            // Folds the state of one more piece into the running word state. From NotContinuous,
            // an InsertWordArrayMember or InsertWordArrayHeadAndMember piece yields
            // InsertWordArrayHead. Any current or plus value not matched by these branches, such
            // as InsertWordArrayHead, ErrorConstruction or a bit state, leaves current as it is,
            // so a running InsertWordArrayHead never changes.
            if (current == ClipBoardSymbolsState.NotContinuous)
            {
                if (plus == ClipBoardSymbolsState.NotContinuous)
                {
                    current = ClipBoardSymbolsState.NotContinuous;
                }
                else if(plus == ClipBoardSymbolsState.InsertWordArrayMember)
                {
                    current = ClipBoardSymbolsState.InsertWordArrayHead;
                }
                else if (plus == ClipBoardSymbolsState.InsertWordArrayHeadAndMember)
                {
                    current = ClipBoardSymbolsState.InsertWordArrayHead;
                }
            }
            else if (current == ClipBoardSymbolsState.InsertWordArrayMember)
            {
                // From InsertWordArrayMember, any member-type piece keeps InsertWordArrayMember,
                // while a NotContinuous piece drops the whole result to NotContinuous.
                if (plus == ClipBoardSymbolsState.NotContinuous)
                {
                    current = ClipBoardSymbolsState.NotContinuous;
                }
                else if (plus == ClipBoardSymbolsState.InsertWordArrayMember)
                {
                    current = ClipBoardSymbolsState.InsertWordArrayMember;
                }
                else if (plus == ClipBoardSymbolsState.InsertWordArrayHeadAndMember)
                {
                    current = ClipBoardSymbolsState.InsertWordArrayMember;
                }
            }
            else if(current == ClipBoardSymbolsState.InsertWordArrayHeadAndMember)
            {
                // A running InsertWordArrayHeadAndMember survives any member-type piece:
                // HeadAndMember plus Member gives HeadAndMember, but HeadAndMember plus
                // NotContinuous gives NotContinuous.
                if (plus == ClipBoardSymbolsState.NotContinuous)
                {
                    current = ClipBoardSymbolsState.NotContinuous;
                }
                else if (plus == ClipBoardSymbolsState.InsertWordArrayMember)
                {
                    current = ClipBoardSymbolsState.InsertWordArrayHeadAndMember;
                }
                else if (plus == ClipBoardSymbolsState.InsertWordArrayHeadAndMember)
                {
                    current = ClipBoardSymbolsState.InsertWordArrayHeadAndMember;
                }
            }

        }

        /// <summary>
        /// BIT型配列メンバー要素が添加できるかどうかの状態を足す。
        /// </summary>
        public void BitStatusPlus(ref ClipBoardSymbolsState current, ClipBoardSymbolsState plus)
        {
            // Folds one more piece into the running bit state: adding an InsertBitArrayHead piece
            // to either insertable state gives NotContinuous, and adding an
            // InsertBitArrayHeadAndMember piece gives InsertBitArrayHeadAndMember. Every other
            // pairing, including a running NotContinuous or a NotContinuous or ErrorConstruction
            // piece, leaves current unchanged.
            if (current == ClipBoardSymbolsState.InsertBitArrayHead)
            {
                if (plus == ClipBoardSymbolsState.InsertBitArrayHead)
                {
                    current = ClipBoardSymbolsState.NotContinuous;
                }
                else if (plus == ClipBoardSymbolsState.InsertBitArrayHeadAndMember)
                {
                    current = ClipBoardSymbolsState.InsertBitArrayHeadAndMember;
                }
            }
            else if (current == ClipBoardSymbolsState.InsertBitArrayHeadAndMember)
            {
                // For example a running InsertBitArrayHeadAndMember plus an InsertBitArrayHead
                // group gives NotContinuous, and since no branch starts from NotContinuous, later
                // pieces folded in here cannot raise it again.
                if (plus == ClipBoardSymbolsState.InsertBitArrayHead)
                {
                    current = ClipBoardSymbolsState.NotContinuous;
                }
                else if (plus == ClipBoardSymbolsState.InsertBitArrayHeadAndMember)
                {
                    current = ClipBoardSymbolsState.InsertBitArrayHeadAndMember;
                }
            }
        }

        /// <summary>
        /// 語型シンボルの切り貼りバッファのデータを評価する。
        /// </summary>
        private bool AnaWordTypeClipBoardData(ref ClipBoardSymbolsState return_state)
        {
            // position is shared by both loops: the first leaves it on the entry that fixed the
            // starting state, and the second resumes right after it.
            int position;
            for (position = 0; position < m_T_Symbol_Array.Count; position++)
            {
                T_Symbol symbol = (T_Symbol)m_T_Symbol_Array[position];
                if (symbol.IsSkipLine)
                {
                    continue;
                }
                else if (symbol.IsSymbol)
                {
                    // The first usable symbol decides the starting state: a bit symbol with offset
                    // gives InsertWordArrayMember, a plus word symbol
                    // InsertWordArrayHeadAndMember, a non-plus word symbol InsertWordArrayHead.
                    // Any other symbol means the buffer is not read as word data, and false is
                    // returned with return_state as it was.
                    if (symbol.IsBitSymbol && symbol.IsOffSet)
                    {
                        return_state = ClipBoardSymbolsState.InsertWordArrayMember;
                        break;
                    }
                    else if (symbol.IsWordSymbol)
                    {
                        if (symbol.IsPlus)
                        {
                            return_state = ClipBoardSymbolsState.InsertWordArrayHeadAndMember;
                        }
                        else
                        {
                            return_state = ClipBoardSymbolsState.InsertWordArrayHead;
                        }
                        break;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (symbol.IsGroupEdge)
                {
                    // A level-1 word-type start edge hands its group to
                    // LevelOneWordArrayConstructionCheck, which moves position to the closing
                    // edge; with no break, the loop continues after the group and a later symbol
                    // still replaces the state. Any other edge met before the first symbol ends
                    // with NotContinuous and false.
                    if (symbol.IsLevel1DimentionArrayStart && symbol.IsWordType)
                    {
                        return_state = LevelOneWordArrayConstructionCheck(ref position);
                    }
                    else
                    {
                        return_state 
                            = ClipBoardSymbolsState.NotContinuous;
                        return false;
                    }
                }
            }

            // When the first loop ran to the end without a break, position equals the count, this
            // loop does not run, and the state from the first loop is returned with true.
            for (position = position+1; position < m_T_Symbol_Array.Count; position++)
            {
                T_Symbol symbol = (T_Symbol)m_T_Symbol_Array[position];
                if (symbol.IsSkipLine)
                {
                    continue;
                }
                else if (symbol.IsSymbol)
                {
                    // Later single symbols count only as member pieces: bit symbols with offset
                    // and plus word symbols are folded in as InsertWordArrayMember, so for example
                    // a starting InsertWordArrayHeadAndMember stays so.
                    if (symbol.IsBitSymbol && symbol.IsOffSet)
                    {
                        WordStatusPlus(
                            ref return_state
                        ,   ClipBoardSymbolsState.InsertWordArrayMember
                        );
                    }
                    else if (symbol.IsWordSymbol)
                    {
                        if (symbol.IsPlus)
                        {
                            WordStatusPlus(
                                ref return_state
                            ,   ClipBoardSymbolsState.InsertWordArrayMember
                            );
                        }
                        else
                        {
                            // A non-plus word symbol after the start stops the word evaluation
                            // with NotContinuous and false, which sends Analyze on to the bit
                            // evaluation.
                            return_state
                                = ClipBoardSymbolsState.NotContinuous;
                            return false;
                        }
                    }
                    else
                    {
                        // A later symbol that is neither a bit symbol with offset nor a word
                        // symbol ends the word evaluation the same way.
                        return_state
                            = ClipBoardSymbolsState.NotContinuous;
                        return false;
                    }
                }
                else if (symbol.IsGroupEdge)
                {
                    // A level-1 start edge is checked as a group whatever its type, and the group
                    // result is folded in; a level-2 start edge is passed over so its members meet
                    // the single-symbol rules above; any other edge fails.
                    if (symbol.IsLevel1DimentionArrayStart)
                    {
                        ClipBoardSymbolsState state 
                            = LevelOneWordArrayConstructionCheck(ref position);
                        WordStatusPlus(ref return_state, state);
                    }
                    else if(!(symbol.IsLevel2DimentionArrayStart))
                    {
                        return_state = ClipBoardSymbolsState.NotContinuous;
                        return false;
                    }
                }
            }

            // True means the buffer was read as word data, and return_state holds the folded
            // result, which Analyze returns as is.
            return true;
        }

        /// <summary>
        /// BIT型シンボルの切り貼りバッファのデータを評価する。
        /// </summary>
        private bool AnaBitTypeClipBoardData(ref ClipBoardSymbolsState return_state)
        {
            int position;
            for (position = 0; position < m_T_Symbol_Array.Count; position++)
            {
                T_Symbol symbol = (T_Symbol)m_T_Symbol_Array[position];
                // This loop looks only for the first bit symbol: word symbols and other rows are
                // passed over, so a leading word symbol does not stop the bit evaluation.
                if (symbol.IsSkipLine)
                {
                    continue;
                }
                else if (symbol.IsBitSymbol)
                {
                    // The first bit symbol fixes the starting state: with offset it ends with
                    // NotContinuous and false, a plus gives InsertBitArrayHeadAndMember, otherwise
                    // InsertBitArrayHead.
                    if (symbol.IsOffSet)
                    {
                        return_state = ClipBoardSymbolsState.NotContinuous;
                        return false;
                    }
                    else if (symbol.IsPlus)
                    {
                            return_state = ClipBoardSymbolsState.InsertBitArrayHeadAndMember;
                    }
                    else
                    {
                        return_state
                            = ClipBoardSymbolsState.InsertBitArrayHead;
                    }
                    break;
                }
                else if (symbol.IsGroupEdge)
                {
                    // A level-1 bit-type start edge is simply passed over, so its first member is
                    // then taken as the first bit symbol; any other edge sets NotContinuous, but
                    // scanning goes on and a later bit symbol overwrites it.
                    if (!(symbol.IsLevel1DimentionArrayStart
                    &&  symbol.IsBitType
                    ))
                    {
                        return_state = ClipBoardSymbolsState.NotContinuous;
                    }
                }
            }

            // As in the word evaluation, this loop does not run when no bit symbol was found; then
            // true is returned with return_state as the first loop left it.
            for (position = position + 1; position < m_T_Symbol_Array.Count; position++)
            {
                T_Symbol symbol = (T_Symbol)m_T_Symbol_Array[position];
                if (symbol.IsSkipLine)
                {
                    continue;
                }
                else if (symbol.IsSymbol)
                {
                    // After the first bit symbol, only plus bit symbols are accepted one by one;
                    // any other symbol ends with NotContinuous and false.
                    if (symbol.IsBitSymbol && symbol.IsPlus)
                    {
                        BitStatusPlus(
                            ref return_state
                        ,   ClipBoardSymbolsState.InsertWordArrayMember
                        );
                    }
                    else
                    {
                        return_state
                            = ClipBoardSymbolsState.NotContinuous;
                        return false;
                    }
                }
                else if (symbol.IsGroupEdge)
                {
                    // Only bit-type group edges are allowed here: a level-1 bit group is checked
                    // and folded in by BitStatusPlus, a level-2 bit-type start is passed over so
                    // its members meet the single-symbol rule, and every other edge fails.
                    if (symbol.IsLevel1DimentionArrayStart && symbol.IsBitType)
                    {
                        ClipBoardSymbolsState state 
                            = LevelOneBitArrayConstructionCheck(ref position);
                        BitStatusPlus(ref return_state, state);
                    }
                    else if(!(symbol.IsLevel2DimentionArrayStart && symbol.IsBitType))
                    {
                        return_state = ClipBoardSymbolsState.NotContinuous;
                        return false;
                    }

                }
            }
            return true;
        }

        /// <summary>
        /// 現在の切り貼りバッファにある先頭のシンボルを取得する。
        /// </summary>
        public T_Symbol GetHeadSymbol()
        {
            //添え字は７個分存在していることもあるので、
            //そいつを除外する。

            for (int i=0; i<this.m_T_Symbol_Array.Count; i++)
            {
                T_Symbol symbol = (T_Symbol)m_T_Symbol_Array[i];
                // Leading group edges and skip lines are stepped over and the first remaining
                // symbol is returned; null comes back when there is none, including for an empty
                // buffer.
                if (!symbol.IsGroupEdge && !symbol.IsSkipLine && symbol.IsSymbol)
                {
                    return symbol;
                }
            }
            return null;
        }

        /// <summary>
        /// 現在の切り貼りバッファにあるシンボルを評価する。
        /// 切り貼りバッファには配列構成を示すシンボルも含まれます。
        /// 
        /// PC0
        /// IW0
        /// [========01234]
        /// IW10
        /// RS1
        /// QW2
        /// DUMMYXX0
        /// [
        /// INTERLOCK_00000
        /// INTERLOCK_00001
        /// INTERLOCK_00002
        /// ]
        /// IW1
        /// [========012345678]
        /// IW30
        /// IW40
        /// IW50
        /// QB6000
        /// QB6001
        /// QB6002
        /// QB6003
        /// QB6004
        /// QB6005
        /// QB6006
        /// QB6007
        /// IW1.0
        /// QB6008
        /// QB6009
        /// QB600A
        /// QB600B
        /// QB600C
        /// QB600D
        /// QB600E
        /// QB600F
        /// QB6010
        /// QB6011
        /// QB6012
        /// QB6013
        /// QB6014
        /// QB6015
        /// QB6016
        /// QB6017
        /// QB6018
        /// QB6019
        /// QB601A
        /// QB601B
        /// QB601C
        /// QB601D
        /// QB601E
        /// QB601F
        /// QB6020
        /// QB6021
        /// QB6022
        /// QB6023
        /// QB6024
        /// QB6025
        /// QB6026
        /// QB6027
        /// QB6028
        /// QB6029
        /// QB602A
        /// QB602B
        /// QB602C
        /// QB602D
        /// QB602E
        /// QB602F
        /// QB6030
        /// QB6031
        /// QB6032
        /// QB6033
        /// QB6034
        /// QB6035
        /// QB6036
        /// QB6037
        /// QB6038
        /// QB6039
        /// QB603A
        /// QB603B
        /// QB603C
        /// QB603D
        /// QB603E
        /// QB603F
        /// QB6040
        /// QB6041
        /// QB6042
        /// QB6043
        /// QB6044
        /// QB6045
        /// QB6046
        /// QB6047
        /// QB6048
        /// QB6049
        /// QB604A
        /// QB604B
        /// QB604C
        /// QB604D
        /// QB604E
        /// QB604F
        /// QB6050
        /// QB6051
        /// QB6052
        /// QB6053
        /// QB6054
        /// QB6055
        /// QB6056
        /// QB6057
        /// QB6058
        /// QB6059
        /// QB605A
        /// QB605B
        /// QB605C
        /// QB605D
        /// QB605E
        /// QB605F
        /// QB6060
        /// QB6061
        /// QB6062
        /// QB6063
        /// QB6064
        /// QB6065
        /// QB6066
        /// QB6067
        /// QB6068
        /// QB6069
        /// QB606A
        /// QB606B
        /// QB606C
        /// QB606D
        /// QB606E
        /// QB606F
        /// QB6070
        /// QB6071
        /// QB6072
        /// QB6073
        /// QB6074
        /// QB6075
        /// QB6076
        /// QB6077
        /// QB6078
        /// QB6079
        /// QB607A
        /// QB607B
        /// QB607C
        /// QB607D
        /// QB607E
        /// QB607F
        /// QB6080
        /// QB6081
        /// QB6082
        /// QB6083
        /// QB6084
        /// QB6085
        /// QB6086
        /// QB6087
        /// [
        /// BOOL_A000_00000
        /// BOOL_A000_00001
        /// BOOL_A000_00002
        /// BOOL_A000_00003
        /// BOOL_A000_00004
        /// BOOL_A000_00005
        /// BOOL_A000_00006
        /// BOOL_A000_00007
        /// BOOL_A000_00008
        /// BOOL_A000_00009
        /// BOOL_A000_00010
        /// BOOL_A000_00011
        /// BOOL_A000_00012
        /// BOOL_A000_00013
        /// BOOL_A000_00014
        /// BOOL_A000_00015
        /// BOOL_A000_00016
        /// BOOL_A000_00017
        /// BOOL_A000_00018
        /// BOOL_A000_00019
        /// BOOL_A000_00020
        /// BOOL_A000_00021
        /// BOOL_A000_00022
        /// BOOL_A000_00023
        /// BOOL_A000_00024
        /// BOOL_A000_00025
        /// BOOL_A000_00026
        /// BOOL_A000_00027
        /// BOOL_A000_00028
        /// BOOL_A000_00029
        /// BOOL_A000_00030
        /// BOOL_A000_00031
        /// BOOL_A000_00032
        /// BOOL_A000_00033
        /// BOOL_A000_00034
        /// BOOL_A000_00035
        /// BOOL_A000_00036
        /// BOOL_A000_00037
        /// BOOL_A000_00038
        /// BOOL_A000_00039
        /// BOOL_A000_00040
        /// BOOL_A000_00041
        /// BOOL_A000_00042
        /// BOOL_A000_00043
        /// BOOL_A000_00044
        /// BOOL_A000_00045
        /// BOOL_A000_00046
        /// BOOL_A000_00047
        /// BOOL_A000_00048
        /// BOOL_A000_00049
        /// BOOL_A000_00050
        /// BOOL_A000_00051
        /// BOOL_A000_00052
        /// BOOL_A000_00053
        /// BOOL_A000_00054
        /// BOOL_A000_00055
        /// BOOL_A000_00056
        /// BOOL_A000_00057
        /// BOOL_A000_00058
        /// BOOL_A000_00059
        /// BOOL_A000_00060
        /// BOOL_A000_00061
        /// BOOL_A000_00062
        /// BOOL_A000_00063
        /// BOOL_A000_00064
        /// BOOL_A000_00065
        /// BOOL_A000_00066
        /// BOOL_A000_00067
        /// BOOL_A000_00068
        /// BOOL_A000_00069
        /// BOOL_A000_00070
        /// BOOL_A000_00071
        /// BOOL_A000_00072
        /// BOOL_A000_00073
        /// BOOL_A000_00074
        /// BOOL_A000_00075
        /// BOOL_A000_00076
        /// BOOL_A000_00077
        /// BOOL_A000_00078
        /// BOOL_A000_00079
        /// BOOL_A000_00080
        /// BOOL_A000_00081
        /// BOOL_A000_00082
        /// BOOL_A000_00083
        /// BOOL_A000_00084
        /// BOOL_A000_00085
        /// BOOL_A000_00086
        /// BOOL_A000_00087
        /// BOOL_A000_00088
        /// BOOL_A000_00089
        /// BOOL_A000_00090
        /// BOOL_A000_00091
        /// BOOL_A000_00092
        /// BOOL_A000_00093
        /// BOOL_A000_00094
        /// BOOL_A000_00095
        /// BOOL_A000_00096
        /// BOOL_A000_00097
        /// BOOL_A000_00098
        /// BOOL_A000_00099
        /// BOOL_A000_00100
        /// BOOL_A000_00101
        /// BOOL_A000_00102
        /// BOOL_A000_00103
        /// BOOL_A000_00104
        /// BOOL_A000_00105
        /// BOOL_A000_00106
        /// BOOL_A000_00107
        /// BOOL_A000_00108
        /// BOOL_A000_00109
        /// BOOL_A000_00110
        /// BOOL_A000_00111
        /// BOOL_A000_00112
        /// BOOL_A000_00113
        /// BOOL_A000_00114
        /// BOOL_A000_00115
        /// BOOL_A000_00116
        /// BOOL_A000_00117
        /// BOOL_A000_00118
        /// BOOL_A000_00119
        /// BOOL_A000_00120
        /// BOOL_A000_00121
        /// BOOL_A000_00122
        /// BOOL_A000_00123
        /// BOOL_A000_00124
        /// BOOL_A000_00125
        /// BOOL_A000_00126
        /// BOOL_A000_00127
        /// ]
        /// [
        /// BOOL_A100_00000,CONTINUE
        /// BOOL_A100_00001,CONTINUE
        /// BOOL_A100_00002,CONTINUE
        /// BOOL_A100_00003,CONTINUE
        /// BOOL_A100_00004,CONTINUE
        /// BOOL_A100_00005,CONTINUE
        /// BOOL_A100_00006,CONTINUE
        /// BOOL_A100_00007,CONTINUE
        /// BOOL_A100_00008,CONTINUE
        /// BOOL_A100_00009,CONTINUE
        /// BOOL_A100_00010,CONTINUE
        /// BOOL_A100_00011,CONTINUE
        /// BOOL_A100_00012,CONTINUE
        /// BOOL_A100_00013,CONTINUE
        /// BOOL_A100_00014,CONTINUE
        /// BOOL_A100_00015,CONTINUE
        /// BOOL_A100_00016,CONTINUE
        /// BOOL_A100_00017,CONTINUE
        /// BOOL_A100_00018,CONTINUE
        /// BOOL_A100_00019,CONTINUE
        /// BOOL_A100_00020,CONTINUE
        /// BOOL_A100_00021,CONTINUE
        /// BOOL_A100_00022,CONTINUE
        /// BOOL_A100_00023,CONTINUE
        /// BOOL_A100_00024,CONTINUE
        /// BOOL_A100_00025,CONTINUE
        /// BOOL_A100_00026,CONTINUE
        /// BOOL_A100_00027,CONTINUE
        /// BOOL_A100_00028,CONTINUE
        /// BOOL_A100_00029,CONTINUE
        /// BOOL_A100_00030,CONTINUE
        /// BOOL_A100_00031,CONTINUE
        /// BOOL_A100_00032,CONTINUE
        /// BOOL_A100_00033,CONTINUE
        /// BOOL_A100_00034,CONTINUE
        /// BOOL_A100_00035,CONTINUE
        /// BOOL_A100_00036,CONTINUE
        /// BOOL_A100_00037,CONTINUE
        /// BOOL_A100_00038,CONTINUE
        /// BOOL_A100_00039,CONTINUE
        /// BOOL_A100_00040,CONTINUE
        /// BOOL_A100_00041,CONTINUE
        /// BOOL_A100_00042,CONTINUE
        /// BOOL_A100_00043,CONTINUE
        /// BOOL_A100_00044,CONTINUE
        /// BOOL_A100_00045,CONTINUE
        /// BOOL_A100_00046,CONTINUE
        /// BOOL_A100_00047,CONTINUE
        /// BOOL_A100_00048,CONTINUE
        /// BOOL_A100_00049,CONTINUE
        /// BOOL_A100_00050,CONTINUE
        /// BOOL_A100_00051,CONTINUE
        /// BOOL_A100_00052,CONTINUE
        /// BOOL_A100_00053,CONTINUE
        /// BOOL_A100_00054,CONTINUE
        /// BOOL_A100_00055,CONTINUE
        /// BOOL_A100_00056,CONTINUE
        /// BOOL_A100_00057,CONTINUE
        /// BOOL_A100_00058,CONTINUE
        /// BOOL_A100_00059,CONTINUE
        /// BOOL_A100_00060,CONTINUE
        /// BOOL_A100_00061,CONTINUE
        /// BOOL_A100_00062,CONTINUE
        /// BOOL_A100_00063,CONTINUE
        /// BOOL_A100_00064,CONTINUE
        /// BOOL_A100_00065,CONTINUE
        /// BOOL_A100_00066,CONTINUE
        /// BOOL_A100_00067,CONTINUE
        /// BOOL_A100_00068,CONTINUE
        /// BOOL_A100_00069,CONTINUE
        /// BOOL_A100_00070,CONTINUE
        /// BOOL_A100_00071,CONTINUE
        /// BOOL_A100_00072,CONTINUE
        /// BOOL_A100_00073,CONTINUE
        /// BOOL_A100_00074,CONTINUE
        /// BOOL_A100_00075,CONTINUE
        /// BOOL_A100_00076,CONTINUE
        /// BOOL_A100_00077,CONTINUE
        /// BOOL_A100_00078,CONTINUE
        /// BOOL_A100_00079,CONTINUE
        /// BOOL_A100_00080,CONTINUE
        /// BOOL_A100_00081,CONTINUE
        /// BOOL_A100_00082,CONTINUE
        /// BOOL_A100_00083,CONTINUE
        /// BOOL_A100_00084,CONTINUE
        /// BOOL_A100_00085,CONTINUE
        /// BOOL_A100_00086,CONTINUE
        /// BOOL_A100_00087,CONTINUE
        /// BOOL_A100_00088,CONTINUE
        /// BOOL_A100_00089,CONTINUE
        /// BOOL_A100_00090,CONTINUE
        /// BOOL_A100_00091,CONTINUE
        /// BOOL_A100_00092,CONTINUE
        /// BOOL_A100_00093,CONTINUE
        /// BOOL_A100_00094,CONTINUE
        /// BOOL_A100_00095,CONTINUE
        /// BOOL_A100_00096,CONTINUE
        /// BOOL_A100_00097,CONTINUE
        /// BOOL_A100_00098,CONTINUE
        /// BOOL_A100_00099,CONTINUE
        /// BOOL_A100_00100,CONTINUE
        /// BOOL_A100_00101,CONTINUE
        /// BOOL_A100_00102,CONTINUE
        /// BOOL_A100_00103,CONTINUE
        /// BOOL_A100_00104,CONTINUE
        /// BOOL_A100_00105,CONTINUE
        /// BOOL_A100_00106,CONTINUE
        /// BOOL_A100_00107,CONTINUE
        /// BOOL_A100_00108,CONTINUE
        /// BOOL_A100_00109,CONTINUE
        /// BOOL_A100_00110,CONTINUE
        /// BOOL_A100_00111,CONTINUE
        /// BOOL_A100_00112,CONTINUE
        /// BOOL_A100_00113,CONTINUE
        /// BOOL_A100_00114,CONTINUE
        /// BOOL_A100_00115,CONTINUE
        /// BOOL_A100_00116,CONTINUE
        /// BOOL_A100_00117,CONTINUE
        /// BOOL_A100_00118,CONTINUE
        /// BOOL_A100_00119,CONTINUE
        /// BOOL_A100_00120,CONTINUE
        /// BOOL_A100_00121,CONTINUE
        /// BOOL_A100_00122,CONTINUE
        /// BOOL_A100_00123,CONTINUE
        /// BOOL_A100_00124,CONTINUE
        /// BOOL_A100_00125,CONTINUE
        /// BOOL_A100_00126,CONTINUE
        /// BOOL_A100_00127,CONTINUE
        /// ]
        /// </summary>
        public ClipBoardSymbolsState Analyze()
        {
            // The same variable is passed to both evaluations, so the bit evaluation starts from
            // whatever the word evaluation left in it.
            ClipBoardSymbolsState return_state 
                = ClipBoardSymbolsState.NotContinuous;

            // Nesting is checked first so that the evaluations below run only on buffers whose
            // array markers pass ConstructionCheck; a failure here returns ErrorConstruction
            // without reading any symbol flags.
            if (!this.ConstructionCheck())
            {
                return ClipBoardSymbolsState.ErrorConstruction;
            }

            // Word data is tried first and bit data only when word data is rejected. For example a
            // buffer whose first symbol is a non-plus bit symbol that is not a word symbol fails
            // the word evaluation at once and, if only plus bit symbols follow, is reported as
            // InsertBitArrayHead.
            if (this.AnaWordTypeClipBoardData(ref return_state))
            {
                return return_state;
            }
            else if(this.AnaBitTypeClipBoardData(ref return_state))
            {
                return return_state;
            }
            else
            {
                // Reached when both evaluations returned false; whatever state they set is
                // discarded.
                return ClipBoardSymbolsState.NotContinuous;
            }
        }
    }

}
