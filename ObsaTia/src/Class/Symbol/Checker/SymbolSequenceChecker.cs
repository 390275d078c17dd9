/*
 * Decides whether the word- and bit-type array groups in a display symbol list are laid out in a
 * valid order, and returns the result as one bool. Check walks the list, and at each level-1 or
 * level-2 array start it calls the matching series check from the next entry, then jumps to the
 * group's paired end edge. The level-2 checks call the level-1 checks for nested groups and pass
 * their b_first flag by ref, so symbols inside a nested group count as the level-2 group's leading
 * symbol. Skip lines are ignored throughout.
 */
using System.Collections;

using ObsaTia.Data;
using ObsaTia.Class.Symbol;
using APSTEnv;
using APSTLw;

namespace ObsaTia.Class.Symbol.Checker {
	/// <summary>
	/// 使用帯列のシーケンスチェックを行う使い捨てクラス
	/// </summary>
	public class SymbolSequenceChecker : SymbolSectionInfoAnalyzer {
		private Lw lw = new Lw("SymbolSequenceChecker");
		
		public SymbolSequenceChecker(ArrayList display_symbols) : base(display_symbols) {
			
		}

		/// <summary>
		/// Returns true only when a level-1 end edge is reached and every symbol before it fits the
		/// pattern: the first symbol must be a word symbol, later bit symbols must be offset, and
		/// later non-bit symbols must be plus. Other group edges are passed over, and running off
		/// the list gives false.
		/// </summary>
		private bool Level1WordSeriesCheck(T_Symbol gr_start, int start_index, ref bool parent_b_first) {
			T_Symbol ds = new T_Symbol();
			bool b_first = true; // 自己申告子供持ち要素のみ使用可能

			for(int i=start_index; i<m_display_symbols.Count; i++) {
				ds = (T_Symbol)m_display_symbols[i];
				if(ds.IsSkipLine == true) continue;

				if(ds.IsGroupEdge) {
					if(ds.IsLevel1End) {
						// ケースFB3
						return true;
					}
				} else if(ds.IsSymbol) {
					// Tells an enclosing level-2 check that its leading symbol was supplied by
					// this nested group, so that group's later direct symbols are judged as
					// followers.
					parent_b_first = false;

					if(b_first) {
						if(ds.IsWordSymbol) {
							b_first = false;
						} else {
							// ケースB2-1,B2-2
							return false;
						}
					} else {
						if(ds.IsBitSymbol) {
							if(ds.IsOffSet) {
								continue;
							} else {
								// ケースB9-2
								return false;
							}
						} else if(ds.IsPlus) {
							// ケースB5
						} else {
							// ケースB7-2
							return false;
						}
					}
				}
			}
			// ケースB1-1,B9-1
			return false;
		}

		/// <summary>
		/// Succeeds at the level-2 end edge. Nested level-1 groups must be word type and pass
		/// Level1WordSeriesCheck, after which the loop's i++ resumes just past their end edge.
		/// Direct symbols must be a word symbol first, then bit symbols that are straight or plus,
		/// or other symbols that are plus.
		/// </summary>
		private bool Level2WordSeriesCheck(T_Symbol gr_start, int start_index) {
			T_Symbol ds = new T_Symbol();
			bool b_first = true;  // 自己申告子供持ち要素のみ使用可能

			for(int i=start_index; i<m_display_symbols.Count; i++) {
				ds = (T_Symbol)m_display_symbols[i];
				if(ds.IsSkipLine == true) continue;

				if(ds.IsGroupEdge) {
					if(ds.IsLevel2End) {
						// ケース2B4
						if(ds.Property!=gr_start.Property) {
							// The end edge takes the start edge's Property, so a passing check can
							// change the list it inspects.
							ds.Property = gr_start.Property;
						}
						return true;
					} else if(ds.IsLevel1Start) {
						if(ds.IsWordType) {
							if(Level1WordSeriesCheck(ds, i+1, ref b_first)) {
								i = GetPairGroupEnd(ds).GetDisplayIndex();
							} else {
								// 概略 B2-W2 の条件に反するサブ因子
								// ケース2B2-1,2B2-2
								return false;
							}
						} else {
							// ケース2BX
							return false;
						}
					}
				} else if(ds.IsSymbol) {
					if(b_first) {
						if(ds.IsWordSymbol) {
							b_first = false;
						} else {
							// ケース2B2-1, 2B2-1
							return false;
						}
					} else {
						if(ds.IsBitSymbol) {
							if(ds.IsStraight || ds.IsPlus){
							} else {
								// ケースB8-2, 2B8-3
								return false;
							}
						} else if(ds.IsPlus){
						} else {
							return false;
						}
					}
				}
			}
			return false;
			// ケースB1-1,B8-1
		}

		/// <summary>
		/// Unlike the word form, a nested level-1 start fails, and reaching the end of the list
		/// without an end edge passes. The first symbol must be a non-offset bit symbol, and every
		/// later one must be a bit symbol marked plus.
		/// </summary>
		private bool Level1BitSeriesCheck(T_Symbol gr_start, int start_index, bool bInLevel2Group, ref bool parent_b_first) {
			T_Symbol ds = new T_Symbol();
			bool b_first = true;  // 自己申告子供持ち要素のみ使用可能

			for(int i=start_index; i<m_display_symbols.Count; i++) {
				ds = (T_Symbol)m_display_symbols[i];
				if(ds.IsSkipLine == true) continue;

				if(ds.IsGroupEdge) {
					if(ds.IsLevel1End) {
						// ケースB3
						return true;
					} else if(ds.IsLevel1Start) {
						return false;
					}
				} else if(ds.IsSymbol) {
					parent_b_first = false;

					if(b_first) {
						if(ds.IsBitSymbol) {
							if(ds.IsOffSet) {
								// ケースB9-2
								return false;
							} else {
								b_first = false;
							}
						} else {
							// ケースB2-1,B2-2
							return false;
						}
					} else {
						if(ds.IsBitSymbol) {
							if(ds.IsPlus) {
								// ケースB5
							} else {
								// ケースB7-3
								return false;
							}
						} else {
							// ケースB7-2
							return false;
						}
					}
				}
			}
			// ケースB9-1
			return true;
		}

		private bool Level2BitSeriesCheck(T_Symbol gr_start, int start_index) {
			T_Symbol ds = new T_Symbol();
			bool b_first = true;  // 自己申告子供持ち要素のみ使用可能

			for(int i=start_index; i<m_display_symbols.Count; i++) {
				ds = (T_Symbol)m_display_symbols[i];
				if(ds.IsSkipLine == true) continue;

				if(ds.IsGroupEdge) {
					if(ds.IsLevel2End) {
						// ケース2B4
						if(ds.Property!=gr_start.Property) {
							ds.Property = gr_start.Property;
						}
						return true;
					} else if(ds.IsLevel1Start) {
						if(ds.IsBitType) {
							if(Level1BitSeriesCheck(ds, i+1, true, ref b_first)) {
								i = GetPairGroupEnd(ds).GetDisplayIndex();
							} else {
								// 概略 B2-W2 の条件に反する下位因子
								// ケース2B2-1,2B2-2
								return false;
							}
						} else {
							// ケース2BX
							return false;
						}
					}
				} else if(ds.IsSymbol) {
					// Only an offset bit symbol ends the leading position; a non-offset bit symbol
					// leaves b_first set, so the next symbol is again judged as the first.
					if(b_first) {
						if(ds.IsBitSymbol) {
							if(ds.IsOffSet) {
								b_first = false;
							}
						} else {
							return false;
						}
					} else {
						if(ds.IsBitSymbol) {
							if(ds.IsStraight || ds.IsPlus) {
								//ケースB8-1, 2B7-4
							} else {
								// ケースB8-2, 2B8-3
								return false;
							}
						} else {
							return false;
						}
					}
				}
			}
			// Running out of entries without a level-2 end edge counts as success here, unlike in
			// Level2WordSeriesCheck.
			return true;
			// ケースB9-1,B8-1
		}

		/// <summary>
		/// Entries outside array groups are not inspected. A group start with neither word nor bit
		/// type fails. An empty list, or one with no groups, passes.
		/// </summary>
		public bool Check() {
			T_Symbol ds = new T_Symbol();

			for(int i=0; i<m_display_symbols.Count; i++) {
				ds = (T_Symbol)m_display_symbols[i];
				if(ds.IsSkipLine == true) continue;

				if(ds.IsLevel1DimentionArrayStart) {
					if(ds.IsWordType) {
						bool parent_b_first = true; // 子供持ち要素は使用可能の申告が意味を持たない 
						if(Level1WordSeriesCheck(ds, i+1, ref parent_b_first)) {
							i = GetPairGroupEnd(ds).GetDisplayIndex();
						} else {
							return false;
						}
					} else if(ds.IsBitType) {
						bool parent_b_first = true; // 子供持ち要素は使用可能の申告が意味を持たない
						if(Level1BitSeriesCheck(ds, i+1, false, ref parent_b_first)) {
							i = GetPairGroupEnd(ds).GetDisplayIndex();
						} else {
							return false;
						}
					} else {
						return false;
					}
				} else if(ds.IsLevel2DimentionArrayStart) {
					if(ds.IsWordType) {
						if(Level2WordSeriesCheck(ds, i+1)) {
							i = GetPairGroupEnd(ds).GetDisplayIndex();
						} else {
							return false;
						}
					} else if(ds.IsBitType) {
						if(Level2BitSeriesCheck(ds, i+1)) {
							i = GetPairGroupEnd(ds).GetDisplayIndex();
						} else {
							return false;
						}
					} else {
						return false;
					}
				}
			}
			return true;
		}
	}
}
