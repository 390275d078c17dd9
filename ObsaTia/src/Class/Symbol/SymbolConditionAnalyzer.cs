/*
 * Works out, for one symbol in a display list, where it sits inside nested one- and two-level bit
 * or word arrays and whether it heads a group. The list comes from SymbolSheetDataManager or from
 * the caller. GetCursorState walks the list from the start and drives a small state machine (FLAT,
 * LEVEL1, LEVEL2, LEVEL2_1) from the start and end marker attributes. It stops at the entry whose
 * Row equals the requested symbol's Row. Results for non-zero symbol IDs are cached in a Hashtable
 * that can be shared with the caller and emptied with CashClear.
 */
using System;
using System.Collections;
using APSTLw;

namespace ObsaTia.Class.Symbol
{
	/// <summary>
	/// SymbolConditionAnalyzer の概要の説明です。
	/// </summary>
	public class SymbolConditionAnalyzer
	{
		/// <summary>
		/// The list is scanned in index order, and that order alone defines nesting, so start
		/// markers must come before their matching end markers.
		/// </summary>
		protected ArrayList m_display_symbols;
		/// <summary>
		/// Maps a symbol ID to the CursorStateInfo found for it. Entries are only added, never
		/// updated, so they go stale if the list changes, until CashClear is called.
		/// </summary>
		private Hashtable cursor_state_hash;
		Lw lw = new Lw("SymbolCondtionAnalyzer");

		public SymbolConditionAnalyzer(int symbol_sheet_id)
		{
			m_display_symbols = SymbolSheetDataManager.GetDisplay_T_SymbolArray(symbol_sheet_id);
			this.cursor_state_hash = new Hashtable(128);
		}

		public SymbolConditionAnalyzer(ArrayList display_symbols)
		{
			m_display_symbols = display_symbols;
			this.cursor_state_hash = new Hashtable(128);
		}

		//コンストラクタを用意
		public SymbolConditionAnalyzer(ArrayList display_symbols, Hashtable cursor_state_info_cash)
		{
			// The table passed in is used as is, so every analyzer given the same table reads and
			// fills the same cache.
			m_display_symbols = display_symbols;
			//スタックをＨＰからもらう
			cursor_state_hash = cursor_state_info_cash;
		}

		//公開メソッドにＨＰからの要請で、ハッシュスタックをクリアするメソッドを
		public void CashClear()
		{
			cursor_state_hash.Clear();
		}

		/// <summary>
		/// スペースはサポートしません。
		/// </summary>
		/// <param name="t_symbol"></param>
		/// <returns></returns>
		public CursorStateInfo GetCursorState(T_Symbol t_symbol)
		{
			// Passes false, so malformed nesting is tolerated: the state is left as it was and the
			// scan goes on.
			return this.GetCursorState( t_symbol, false );
		}

		/// <summary>
		/// スペースはサポートしません。
		/// </summary>
		/// <param name="t_symbol"></param>
		/// <returns></returns>
		public CursorStateInfo GetCursorState(T_Symbol t_symbol, bool b_throw_exception)
		{
			// ID 0 is never looked up in or stored to the cache, so such symbols are rescanned on
			// every call.
			int t_symbol_id = t_symbol.ID;

			//スタック検査、
			if( t_symbol_id != 0 && cursor_state_hash.ContainsKey( t_symbol_id ) )
				return (CursorStateInfo)cursor_state_hash[t_symbol_id];

			//リストビットフラグ
			bool bFlagList = false;
			//リストワードフラグ
			bool bFlagWord = false;
			//リストワードヘッダーフラグ
			bool bFlagWordHeader = true;
			//現在の状態
			CursorState cursorState = CursorState.FLAT;
			//カーソルステイト情報
			CursorStateInfo cursorStateInfo = new CursorStateInfo();


			// One CursorStateInfo is changed along the way, so the returned object carries the
			// flags built up to the matching entry. Example: from FLAT, a bit-type level-1 start
			// sets bFlagList and IsBitTypeGroupComboHead and moves to LEVEL1. Skip-line entries
			// after it keep the head flag. The first normal symbol keeps the flag and clears
			// bFlagList. The next normal symbol gets both combo-head flags false.
			for(int i=0;i<this.m_display_symbols.Count;++i)//シンボルを走査
			{
				//現在比較中のシンボル
				T_Symbol targetSymbol = (T_Symbol)m_display_symbols[i];

				//配列の始まりか否か
				switch(targetSymbol.Attribute)
				{
					case SymbolAttribute.LEVEL1_DIMENTION_ARRAY_ATTAR://単.２次元スタート
						//１次元配列スタート
						if(targetSymbol.IsLevel1DimentionArrayStart)
						{
							if(targetSymbol.IsBitType)//ビット
							{
								cursorStateInfo.IsInLevelOneBitTypeArray = true;
								//デフォルトか、レベル２配列内にてビット型の配列がまだ見つかってないだけだったら
								if(cursorState==CursorState.FLAT || (cursorState==CursorState.LEVEL2 && !cursorStateInfo.IsInLevelTwoBitTypeArray))
								{
									//これ以後以降リストビットフラグ
									bFlagList = true;
									// At FLAT, or inside a level-2 array that is not bit type,
									// this start opens its own bit group, so a following symbol
									// can become the combo head.
									cursorStateInfo.IsBitTypeGroupComboHead = true;
								}
								else if( cursorState==CursorState.LEVEL2 && cursorStateInfo.IsInLevelTwoBitTypeArray && !bFlagList )
								{//レベル２の配列内で、ビット型で、このフラグの位置まだきてないんだったら、立てない
									// Inside a bit-type level-2 array whose pending bit head has
									// already been taken, an inner level-1 start does not begin a
									// new combo head.
									cursorStateInfo.IsBitTypeGroupComboHead = false;
								}
							}
							else//ワード型配列
							{
								cursorStateInfo.IsInLevelOneWordTypeArray = true;
								//１次元配列のヘッダ
								cursorStateInfo.IsLevel1WordTypeGroupHead = true;
								// Resets header tracking so that the leading skip-line entries of
								// this word array count as its header; see the default branch.
								bFlagWordHeader=true;

								//デフォルトか、レベル２配列内にてワード型の配列がまだ見つかってないだけだったら
								if(cursorState==CursorState.FLAT || (cursorState==CursorState.LEVEL2 && !cursorStateInfo.IsInLevelTwoWordTypeArray))
								{
									//これ以後以降リストワードフラグ
									bFlagWord = true;
									cursorStateInfo.IsWordTypeGroupComboHead = true;
								}
								else if(cursorState==CursorState.LEVEL2 && cursorStateInfo.IsInLevelTwoWordTypeArray && !bFlagWord)
								{//レベル２の配列内で、ワード型で、このフラグの位置まだきてないんだったら、立てない
									cursorStateInfo.IsWordTypeGroupComboHead = false;
								}
							}
						}

						// The level change runs whether or not IsLevel1DimentionArrayStart held
						// above. A level-1 start inside LEVEL1 or LEVEL2_1 is malformed nesting.
						if( cursorState==CursorState.LEVEL2 )//レベル２の１次元配列スタートだったら
							cursorState = CursorState.LEVEL2_1;
						else if(cursorState==CursorState.FLAT)//ｆｌａｔだったらレベル１に上げる
							cursorState = CursorState.LEVEL1;
						else//ｆｌａｔじゃなくてレベル２でもなかったら
						{
							if(b_throw_exception)
								throw new ObsaTia.Class.Exceptions.SymbolConstructionException();
						}
						break;

					case SymbolAttribute.LEVEL1_DIMENTION_ARRAY_END_ATTR://単.２次元エンド
						//検出したシンボルこれだったら
						if( t_symbol.Row.Equals(targetSymbol.Row) )
						{//戻り値に反映
							// An end marker that is itself requested returns the state from before
							// it closes, and is not cached.
							cursorStateInfo.State = cursorState;
							cursorStateInfo.Index = i;
							return cursorStateInfo;
						}

						//レベルによってステートを変える
						if(cursorState==CursorState.LEVEL1)//レベル１だったらフラットに戻す
						{
							cursorStateInfo.IsWordTypeGroupComboHead = false;
							cursorStateInfo.IsBitTypeGroupComboHead = false;
							bFlagList = false;
							bFlagWord = false;
							cursorState = CursorState.FLAT;
						}
						else if(cursorState==CursorState.LEVEL2_1)//レベル２の１次元配列
						{
							//レベル２BIT型配列じゃなかったら
							if( !cursorStateInfo.IsInLevelTwoWordTypeArray  )
							{
								// Inside level 2, combo flags are cleared only for the type the
								// enclosing level-2 array does not own. This lets a level-2
								// array's pending head survive its inner level-1 arrays.
								cursorStateInfo.IsWordTypeGroupComboHead = false;
								bFlagWord = false;
							}
							if( !cursorStateInfo.IsInLevelTwoBitTypeArray )
							{
								cursorStateInfo.IsBitTypeGroupComboHead = false;
								bFlagList = false;
							}
							cursorState = CursorState.LEVEL2;
						}
						else
						{
							if(b_throw_exception)
								throw new ObsaTia.Class.Exceptions.SymbolConstructionException();
						}

						//これ以後以降ワードヘッダーはない
						bFlagWordHeader=false;
						// Level-1 flags are cleared whichever branch ran, even after an unexpected
						// end marker.
						cursorStateInfo.IsLevel1WordTypeGroupHead = false;
						cursorStateInfo.IsInLevelOneBitTypeArray = false;
						cursorStateInfo.IsInLevelOneWordTypeArray = false;
						break;

					case SymbolAttribute.LEVEL2_DIMENTION_ARRAY_ATTAR://２次元スタート
						//２次元配列スタート
						if( targetSymbol.IsLevel2DimentionArrayStart )
						{
							if(targetSymbol.IsBitType)//ビット
							{
								cursorStateInfo.IsInLevelTwoBitTypeArray = true;
								// bFlagList or bFlagWord is set before the state check so the FLAT
								// branch below can raise the head flag of the matching type.
								bFlagList = true;
							}
							else//ワード型配列
							{
								cursorStateInfo.IsInLevelTwoWordTypeArray = true;
								bFlagWord = true;
							}
						}

						//ステートフラットだったら
						if(cursorState==CursorState.FLAT)
						{
							//レベル２にする
							cursorState = CursorState.LEVEL2;

							if( bFlagList )
								cursorStateInfo.IsBitTypeGroupComboHead = true;
							else if( bFlagWord )
								cursorStateInfo.IsWordTypeGroupComboHead = true;
						}
						else//フラットじゃなかったら
						{
							// A level-2 start is accepted only at FLAT, so level-2 arrays do not
							// nest.
							if(b_throw_exception)
								throw new ObsaTia.Class.Exceptions.SymbolConstructionException();
						}

						break;

					case SymbolAttribute.LEVEL2_DIMENTION_ARRAY_END_ATTR://２次元エンド
						//検出したシンボルこれだったら
						if( t_symbol.Row.Equals(targetSymbol.Row) )
						{//戻り値に反映
							cursorStateInfo.State = cursorState;
							cursorStateInfo.Index = i;
							return cursorStateInfo;
						}

						//ステートレベル２だったらフラットに
						if(cursorState==CursorState.LEVEL2)
							cursorState=CursorState.FLAT;
						else
						{
							if(b_throw_exception)
								throw new ObsaTia.Class.Exceptions.SymbolConstructionException();
						}

						// Closing level 2 clears all level-2 and combo-head flags, so the next
						// array starts from a clean state.
						cursorStateInfo.IsInLevelTwoBitTypeArray = false;
						cursorStateInfo.IsInLevelTwoWordTypeArray = false;
						cursorStateInfo.IsBitTypeGroupComboHead = false;
						cursorStateInfo.IsWordTypeGroupComboHead = false;

						//２次元終わり
						bFlagList = false;
						bFlagWord = false;
						break;

					// For ordinary entries while a group is pending, skip-line entries keep the
					// combo-head flag, and the first real symbol takes the flag and ends the
					// pending state. In the word case, a word-type level-1 start also keeps the
					// flag. Any other entry, or an entry seen with no group pending, clears both
					// head flags.
					default:
						//ビット型配列だったら
						if(bFlagList)
						{
							//行送りコードだったら
							if( targetSymbol.IsSkipLine )
								cursorStateInfo.IsBitTypeGroupComboHead = true;
							else if( targetSymbol.IsSymbol )
							{//通常コードだったら
								cursorStateInfo.IsBitTypeGroupComboHead = true;
								bFlagList = false;
							}
							else
							{
								cursorStateInfo.IsBitTypeGroupComboHead = false;
								cursorStateInfo.IsWordTypeGroupComboHead = false;
							}
						}
						else if(bFlagWord)//ワード型配列だったら
						{
							//行送りコードだったら
							if( targetSymbol.IsLevel1DimentionArrayStart && targetSymbol.IsWordType )
								cursorStateInfo.IsWordTypeGroupComboHead = true;
							else if( targetSymbol.IsSkipLine )
								cursorStateInfo.IsWordTypeGroupComboHead = true;
							else if( targetSymbol.IsSymbol )
							{//通常コードだったら
								cursorStateInfo.IsWordTypeGroupComboHead = true;
								bFlagWord = false;
							}
							else
							{
								cursorStateInfo.IsBitTypeGroupComboHead = false;
								cursorStateInfo.IsWordTypeGroupComboHead = false;
							}
						}
						else
						{
							cursorStateInfo.IsBitTypeGroupComboHead = false;
							cursorStateInfo.IsWordTypeGroupComboHead = false;
						}

						//ワード型の１次元配列の見出しフラグが立っているあいだは
						if(cursorStateInfo.IsLevel1WordTypeGroupHead)
						{
							//このフラグがたってるあいだは、行送りのみはＸ
							if(bFlagWordHeader)
							{
								// IsLevel1WordTypeGroupHead stays true through the leading
								// skip-line entries and the first other entry. That entry clears
								// bFlagWordHeader, and the next default entry clears the head
								// flag.
								if( !targetSymbol.IsSkipLine )
									bFlagWordHeader = false;
							}
							else
							{
								cursorStateInfo.IsLevel1WordTypeGroupHead = false;
							}
						}

						break;
				}

				//検出したシンボルだったら
				if( t_symbol.Row.Equals(targetSymbol.Row) )
				{//戻り値に反映
					cursorStateInfo.State = cursorState;
					cursorStateInfo.Index = i;
					//内部スタックに保存
					if( t_symbol_id != 0 )
						cursor_state_hash.Add( t_symbol_id, cursorStateInfo );//サマリを保存
					return cursorStateInfo;
				}
			}

			// Returned when no entry has an equal Row, including when the list is empty.
			return null;
		}
	}
}
