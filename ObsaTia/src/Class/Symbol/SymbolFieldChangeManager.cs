/*
 * Keeps a symbol sheet's rows consistent after a user edits one row's data type or its straight
 * setting. DataTypeChange and StraightChange each record the row's display index. They then pick a
 * handler by whether the row sits in a bit-type array group, a word-type array group, or neither.
 * The handlers adjust the edited row and often the row after it, by setting Straight, Property,
 * Device or DeviceCountEnd. When they change that following row, they call DataTypeChange or
 * StraightChange again for it, so one edit can cascade down several rows. The two lookups at the
 * end use the base class's cursor and section info to decide whether the next row still belongs to
 * the same array.
 */
using System.Collections;
using ObsaTia;
using ObsaTia.Class;

namespace ObsaTia.Class.Symbol {
	/// <summary>
	/// シンボルのデータ型や追加重複、オフセット属性変更によるデータの整合性を行うようなクラス
	/// </summary>
	public class SymbolFieldChangeManager : SymbolSectionInfoAnalyzer {
		#region フィールド

		protected T_SymbolSheet m_symbol_sheet;

		/// <summary>
		/// DataType Straightプロパティの最終変更インデックス
		/// </summary>
		protected int					m_LastChangeIndex;

		private APSTLw.Lw lw = new APSTLw.Lw("SymbolFieldChangeManager");

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// The display list goes to the SymbolSectionInfoAnalyzer base, whose GetCursorState and
		/// GetSectionInfo the array lookups below call; only the sheet is stored here.
		/// </summary>
		public SymbolFieldChangeManager(T_SymbolSheet symbol_sheet,ArrayList	display_symbols):
			base(display_symbols){
			m_symbol_sheet = symbol_sheet;
		}

		/// <summary>
		/// Data type rules for a row inside a bit-type array group; returns true when a rule
		/// matched and false otherwise, but DataTypeChange ignores the result.
		/// </summary>
		private bool DataTypeChangeInBitTypeDimention(DisplaySymbol change_symbol){
			DisplaySymbol parent_symbol;
			DisplaySymbol follow_symbol;
			parent_symbol = change_symbol.GetParentDisplaySymbolWithOffSetSymbol();
			follow_symbol = change_symbol.GetChildDisplaySymbolWithOffSetSymbol();

			// The head row and the rows after it follow different rules; the head may push a
			// change onto the next row, while a middle row only changes itself.
			if(change_symbol.IsBitTypeDimentionHead()){
				//ビット型配列頭
				if(change_symbol.IsBitType && !change_symbol.IsStraight){
					//ビット型　直付け＝ＯＦＦ
					follow_symbol = GetChildDisplaySymbolInSameBitArrayGroup(change_symbol);
					// A null next row means the array has no second row within the same level, so
					// nothing is propagated and false is returned.
					if(follow_symbol == null){
						return false;
					}
					if(follow_symbol.IsBitSymbol && !follow_symbol.IsStraight){
						// A bit head with Straight off forces the next bit row of the array to
						// Straight 1 unless it already has some straight setting.
						follow_symbol.Straight = 1;
					}
					return true;
				}else if(change_symbol.IsDataTypeNone){
					if(change_symbol.IsPlus){
						//データ型「なし」　and　直付け＝ＯＮの場合直付け解除
						change_symbol.ChangeStraightNone();
						change_symbol.Device = "";
						return true;
					}else if(change_symbol.Straight == (int)SymbolConst.StraightModeEnum.StraoghtNo){
						if(follow_symbol != null){
							follow_symbol.ChangeStraightNone();
						}
						return true;
					}
				}else if(change_symbol.IsBitType && change_symbol.IsPlus){
					//直付け＝＋の場合
					//直付けを解除する
					if(parent_symbol == null){
						change_symbol.ChangeStraightNone();
					}else if(!parent_symbol.IsBitType || change_symbol.IsOffSet){
						//親がない　or  （親がビットではない　or 親がビットだけど、オフセットシンボルの場合)
						change_symbol.ChangeStraightNone();
					}
					return true;
				}

			}else{
				//ビット配列途中
				if(change_symbol.IsDataTypeNone && change_symbol.IsPlus){
					//データ型「なし」　and　直付け＝ＯＮの場合直付け解除
					change_symbol.ChangeStraightNone();
					change_symbol.Device = "";
					return true;
				}else if(change_symbol.IsBitType && !change_symbol.IsStraight){
					change_symbol.Straight = 1;
					return true;
				}
			}
			// Combinations not listed above, such as a word type inside a bit array, leave every
			// row unchanged.
			return false;
		}

		/// <summary>
		/// Data type rules for a row inside a word-type array group; the first branch covers rows
		/// after the head, the else branch the head itself.
		/// </summary>
		private bool DataTypeChangeInWordTypeDimention(DisplaySymbol change_symbol){
			DisplaySymbol parent_symbol;
			DisplaySymbol follow_symbol;
			parent_symbol = change_symbol.GetParentDisplaySymbolWithOffSetSymbol();
			follow_symbol = change_symbol.GetChildDisplaySymbolWithOffSetSymbol();
			
			if(!change_symbol.IsWordTypeDimentionHead()){
				if(change_symbol.IsDataTypeNone){
					//データ型→「なし」
					if(change_symbol.IsOffSet){
						// Example: an offset row set to data type None gets Straight 0 and an
						// empty Device; only if it heads a level-1 word group and the next row is
						// an offset bit row, that row's Property becomes None too.
						change_symbol.Straight = 0;
						change_symbol.Device = "";
						CursorStateInfo offset_info = change_symbol.GetCursorStateInfo();
						if(offset_info.IsLevel1WordTypeGroupHead){
							if(follow_symbol == null){
								return true;
							}
							if(follow_symbol.IsBitSymbol && follow_symbol.IsOffSet){
								follow_symbol.Property = (int)SymbolConst.DataTypeProperyEnum.None;
								// This re-enters DataTypeChange for the following row, which
								// overwrites m_LastChangeIndex with that row's index and may
								// change further rows.
								DataTypeChange(follow_symbol);
							}
						}
						return true;
					}else if(change_symbol.IsPlus){
						//データ型→「なし」
						//直付け→「＋」
						change_symbol.ChangeStraightNone();
						change_symbol.Device = "";
						CursorStateInfo plus_info = change_symbol.GetCursorStateInfo();
						if(plus_info.IsLevel1WordTypeGroupHead){
							if(follow_symbol == null){
								return true;
							}
							if(follow_symbol.IsBitSymbol && follow_symbol.IsOffSet){
								follow_symbol.Property = (int)SymbolConst.DataTypeProperyEnum.None;
								DataTypeChange(follow_symbol);
							}
						}
						return true;
					}
				}else if(change_symbol.IsBitType){
					//データ型→「ビット」
					if(!change_symbol.IsOffSet){
						//直付け→「＋」
						//オフセット→「ＯＦＦ」
						change_symbol.Straight = 100;
						change_symbol.DeviceCountEnd = "1";
						return true;
					}
				}else if(change_symbol.IsWordType && !change_symbol.IsPlus){
					//直付け→「＋」以外
					//直付け＝ＯＮへ
					change_symbol.Straight = 1;
					return true;
				}				
			}else{
				if(change_symbol.IsDataTypeNone){
					//（ワード型　外部、ダブルワード型　外部梱包）
					//データ型→「なし」
					
					if(!change_symbol.IsStraight){
						//直付け＝ＯＦＦ
						change_symbol.Device = "";
						// This uses GetChildDisplaySymbol, not the offset-aware lookup held in
						// follow_symbol, so the word row reset here and the offset bit row reset
						// below are looked up separately.
						DisplaySymbol ds = change_symbol.GetChildDisplaySymbol();
						if(ds != null && ds.IsWordSymbol 
							&& ds.IsPlus){
							ds.Straight = 0;
						}
						if(follow_symbol != null && follow_symbol.IsBitSymbol && follow_symbol.IsOffSet){
							follow_symbol.Straight = 0;
							follow_symbol.Property = (int)SymbolConst.DataTypeProperyEnum.None;
							DataTypeChange(follow_symbol);
						}
						return true;
					}else if(change_symbol.IsPlus){
						//データ型→「なし」
						//直付け→「＋」
						change_symbol.ChangeStraightNone();
						change_symbol.Device = "";
						if(follow_symbol == null){
							return true;
						}
						if(follow_symbol.IsBitSymbol && follow_symbol.IsOffSet){
							follow_symbol.Straight = 0;
							follow_symbol.Property = (int)SymbolConst.DataTypeProperyEnum.None;
							DataTypeChange(follow_symbol);
						}
						return true;
					}
				}else if(change_symbol.IsWordSymbol){
					if(!change_symbol.IsStraight){
						//直付け＝ＯＦＦにしたときワード型外部の時に  次のシンボルに直付け＝ＯＮに
						change_symbol.GetParentDisplaySymbol();
						// When a word head is switched off, the next row in the same word array is
						// switched on. The follow-up StraightChange is passed sec.
						DisplaySymbol sec = GetChildDisplaySymbolInSameWordArrayGroup(change_symbol);
						// sec is null when the next row lies past a level end or outside the word
						// array, and then nothing further changes.
						if(sec != null){
							if(sec.IsWordType && !sec.IsPlus){
								sec.Straight = 1;
								StraightChange(sec);
							}
						}
						return true;
					}else if(change_symbol.IsPlus){
						//直付け＝＋
						//親シンボルがいない、または
						//親シンボルがビットで【直付け＝＋】か【直付け＝OFF】の場合
						if(parent_symbol == null){
							change_symbol.Straight = 0;
							return true;
						}else if(parent_symbol.IsBitSymbol && (parent_symbol.IsPlus || !parent_symbol.IsStraight)){
							//直付け＝「OFF」
							change_symbol.Straight = 0;
							return true;
						}
					}
				}else if(change_symbol.IsBitType){
					return false; //ジャンプステップ1世代	
				}
				
			}
			return false;
		}

		
		/// <summary>
		/// 外部梱包・ビット配列グループ外のデータ型変更時処理
		/// </summary>
		/// <returns></returns>
		private bool DataTypeChangeOnFlatOrInGroup(DisplaySymbol change_symbol){
			DisplaySymbol parent_symbol;
			DisplaySymbol follow_symbol;
			// Either neighbour may be null; every branch below checks before using them.
			parent_symbol = change_symbol.GetParentDisplaySymbolWithOffSetSymbol();
			follow_symbol = change_symbol.GetChildDisplaySymbolWithOffSetSymbol();
			
			// For data type None the follow-row rule depends on the parent. With no parent, any
			// straight follow row is cleared. With a non-offset bit parent, a plus word or offset
			// bit follow row is cleared. With a word or offset bit parent, a plus bit follow row
			// is cleared. Each cleared row is then run through StraightChange.
			if(change_symbol.IsDataTypeNone){
				if(!change_symbol.IsStraight){
					//直付けOFF
					if(parent_symbol == null){
						//親がいないならば
						if(follow_symbol == null){
							return true;
						}
						if(follow_symbol.IsStraight){
							follow_symbol.ChangeStraightNone();
							StraightChange(follow_symbol);
							return true;
						}
					}else if(parent_symbol.IsBitType && !parent_symbol.IsOffSet){
						//親シンボルあり、親がBit（オフセットシンボルでない）
						if(follow_symbol == null){
							return true;
						}
						if(follow_symbol.IsWordSymbol && follow_symbol.IsPlus){
							//て直付けしない解除
							follow_symbol.ChangeStraightNone();
							StraightChange(follow_symbol);
							return true;
						}else if(follow_symbol.IsBitSymbol && follow_symbol.IsOffSet){
							//直付け解除
							follow_symbol.ChangeStraightNone();
							StraightChange(follow_symbol);
							return true;
						}
					}else if(parent_symbol.IsWordType 
							|| (parent_symbol.IsBitType && parent_symbol.IsOffSet) ){
						//親がワードかオフセットビット
						if(follow_symbol == null){
							return true;
						}
						if(follow_symbol.IsBitSymbol && follow_symbol.IsPlus){
							//直付け解除
							follow_symbol.ChangeStraightNone();
							StraightChange(follow_symbol);
							return true;
						}
					}
				}else if(change_symbol.IsPlus){
					//直付けが＋
					//直付け⇒「なし」
					change_symbol.ChangeStraightNone();
					if(parent_symbol == null){
						//親がいないならば
						return true;
					}else if(parent_symbol.IsBitType && !parent_symbol.IsOffSet){
						//親シンボルあり、親がBit（オフセットシンボルでない）
						if(follow_symbol == null){
							return true;
						}
						if(follow_symbol.IsWordSymbol && follow_symbol.IsPlus){						
							//直付けしない解除
							follow_symbol.ChangeStraightNone();
							StraightChange(follow_symbol);
							return true;
						}else if(follow_symbol.IsBitSymbol && follow_symbol.IsOffSet){							
							//直付け解除
							follow_symbol.ChangeStraightNone();
							StraightChange(follow_symbol);
							return true;
						}
					}else if(parent_symbol.IsWordType
							|| (parent_symbol.IsBitType && parent_symbol.IsOffSet) ){
						//親がワードかオフセットビット
						if(follow_symbol == null){
							return true;
						}
						if(follow_symbol.IsBitSymbol && follow_symbol.IsPlus){
							//直付け解除
							follow_symbol.ChangeStraightNone();
							StraightChange(follow_symbol);
							return true;
						}
					}
				}
			}else if(change_symbol.IsWordSymbol){
				if(change_symbol.IsStraight){
					//直付けＯＮ
					if(change_symbol.IsPlus){
						//直付けが＋
						//親がワードならば直付けOFFのまま
						//ビットならば付け変更
						DisplaySymbol parent = change_symbol.GetParentDisplaySymbol();
						// A plus word row keeps plus only under a word-type parent; with no parent
						// or a non-word parent its straight setting is cleared.
						if(parent == null || !parent.IsWordType){
							change_symbol.ChangeStraightNone();
						}
					}else if(change_symbol.IsOffSet){
						//オフセット　⇒　ＯＦＦ
						change_symbol.Straight = 1;
					}
				}
				// Whatever happened to the word row above, a following plus bit row is then set to
				// Straight 0 and run through StraightChange.
				if(follow_symbol == null){
					return true;
				}
				if(follow_symbol.IsBitSymbol && follow_symbol.IsPlus){
					follow_symbol.Straight = 0;
					StraightChange(follow_symbol);
					return true;
				}
			}else if(change_symbol.IsBitSymbol){
				if(!change_symbol.IsStraight){
					//直付け＝ＯＦＦ
					if(parent_symbol != null){
						if(parent_symbol.IsWordType || (parent_symbol.IsBitType && parent_symbol.IsOffSet)) {
							if(follow_symbol == null){
								return true;
							}
							// Under a word or offset bit parent, a bit row followed by an offset
							// bit row is itself set to Straight 100 with DeviceCountEnd "1" and
							// run through StraightChange, returning before the general follow-row
							// rules below.
							if(follow_symbol.IsBitSymbol && follow_symbol.IsOffSet){
								//オフセット手前
								change_symbol.Straight = 100;
								change_symbol.DeviceCountEnd = "1";
								StraightChange(change_symbol);
								return true;
							}else if(follow_symbol.IsWordSymbol && follow_symbol.IsPlus){
								//直付け解除
								follow_symbol.Straight = 0;
								StraightChange(follow_symbol);
								return true;
							}
						}
					}
					// Reached with no parent, with another kind of parent, or when neither inner
					// pattern matched; the same two follow-row patterns are then reset to Straight
					// 0.
					if(follow_symbol == null){
						return true;
					}
					if(follow_symbol.IsWordSymbol && follow_symbol.IsPlus){
						//直付け解除
						follow_symbol.Straight = 0;
						StraightChange(follow_symbol);
						return true;
					}else if(follow_symbol.IsBitSymbol && follow_symbol.IsOffSet){
						//直付け解除
						follow_symbol.Straight = 0;
						StraightChange(follow_symbol);
						return true;
					}
				}else{
					//直付け＝ＯＮ
					if(change_symbol.IsPlus){
						//直付け＝＋
						DisplaySymbol parent = change_symbol.GetParentDisplaySymbol();
						// A plus bit row drops to Straight 0 with no parent, becomes Straight 100
						// with DeviceCountEnd "1" under a word-type parent and is then re-run
						// through StraightChange itself, and stays unchanged under any other
						// parent.
						if(parent == null){
							change_symbol.Straight = 0;
						}else if(parent.IsWordType){
							//親がワード型
							//直付け＝＋にするとDATAなし外部は自動的に直付け＝ＯＦＦなる
							change_symbol.Straight = 100;
							change_symbol.DeviceCountEnd = "1";
							StraightChange(change_symbol);
						}
						return true;
					}else if(change_symbol.IsOffSet 
							&& (parent_symbol == null || (parent_symbol.IsBitType && !parent_symbol.IsOffSet))){
						//オフセット＝ある
						//親シンボルがいない　または　親がビット（オフセットシンボルでない）
						change_symbol.ChangeStraightNone();
						StraightChange(change_symbol);
					}
				}
			}
			return false;
		}

		/// <summary>
		/// シンボルのデータ型変更時処理を行います。
		/// </summary>
		/// <param name="change_symbol"></param>
		public void DataTypeChange(DisplaySymbol change_symbol){
			// The index is stored before dispatch, and nested calls for following rows overwrite
			// it, so after a cascade LastChangeIndex holds the row of the most recent nested call.
			m_LastChangeIndex = change_symbol.GetDisplayIndex();	
			
			// Bit-array membership is tested before word-array membership here, while
			// StraightChange tests them in the opposite order.
			if(change_symbol.IsInBitTypeDimentionGroup()){
				//ビット配列
				DataTypeChangeInBitTypeDimention(change_symbol);
			}else if(change_symbol.IsInWordTypeDimentionGroup()){
				//ワード型配列
				DataTypeChangeInWordTypeDimention(change_symbol);
			}else{
				DataTypeChangeOnFlatOrInGroup(change_symbol);
			}
		}

		
		/// <summary>
		/// Straight rules inside a bit-type array; unlike the other handlers this one makes no
		/// recursive call, so changes stop at the next row.
		/// </summary>
		private bool StraightChangeInBitTypeDimention(DisplaySymbol change_symbol){
			DisplaySymbol parent_symbol;
			parent_symbol = change_symbol.GetParentDisplaySymbolWithOffSetSymbol();
			change_symbol.GetChildDisplaySymbolWithOffSetSymbol();
			
			if(change_symbol.IsBitTypeDimentionHead()){
				//ビット配列頭
				if(change_symbol.IsDataTypeNone && change_symbol.IsPlus && parent_symbol != null && parent_symbol.IsBitType){
					//データ型なし　直付けが＋　親がビット
					change_symbol.Property = (int)SymbolConst.DataTypeProperyEnum.Bitsymbol;
					DisplaySymbol next_symbol = GetChildDisplaySymbolInSameBitArrayGroup(change_symbol);
					if(next_symbol == null){
						return true;
					}
					if(!next_symbol.IsPlus){
						next_symbol.Straight = 1;
					}
					return true;
				}
			}else{
				//ビット配列途中
				if(change_symbol.IsDataTypeNone){
					//データ型〜直付け
					if(change_symbol.IsPlus){
						change_symbol.Property = (int)SymbolConst.DataTypeProperyEnum.Bitsymbol;
					}
				}else if(change_symbol.IsBitType && change_symbol.Straight == (int)SymbolConst.StraightModeEnum.StraoghtNo){
					//データ型ビット
					//直付けＯＦＦ
					change_symbol.Straight = 1;
				}
			}
			return false;
		}

		/// <summary>
		/// Straight rules inside a word-type array; when a row changes its Property here, it is run
		/// through DataTypeChange.
		/// </summary>
		private bool StraightChangeInWordTypeDimention(DisplaySymbol change_symbol){
			change_symbol.GetParentDisplaySymbolWithOffSetSymbol();
			change_symbol.GetChildDisplaySymbolWithOffSetSymbol();
			
			if(change_symbol.IsDataTypeNone){
				//データ型なし
				if(change_symbol.IsPlus){
					//直付けが＋
					//データ型〜直付け
					DisplaySymbol parent_symbol = change_symbol.GetParentDisplaySymbol();
					//新規　直付け　消えない対応
					if(parent_symbol == null){
						// With no parent there is nothing to take a data type from, so the plus is
						// cleared instead.
						change_symbol.ChangeStraightNone();
						return false;
					}

					// A middle row always takes the parent's Property and is then re-run through
					// DataTypeChange.
					if(!change_symbol.IsWordTypeDimentionHead()){
						//常にデータ型変更する
						change_symbol.Property = parent_symbol.Property;
						DataTypeChange(change_symbol);
						return true;
					}else{
						// A head under a word parent takes the parent's Property, and the next
						// word row of the same array gets Straight 1 unless it is plus; under a
						// non-word parent the head's plus is cleared.
						if(parent_symbol.IsWordType){
							change_symbol.Property = parent_symbol.Property;
							DisplaySymbol next_symbol = GetChildDisplaySymbolInSameWordArrayGroup(change_symbol);
							if(next_symbol != null && next_symbol.IsWordSymbol && !next_symbol.IsPlus){
								next_symbol.Straight = 1;
							}
							return true;
						}else{
							change_symbol.ChangeStraightNone();								
							return false;					
						}					
					}					
				}else if(change_symbol.IsOffSet ){
					//オフセットシンボル
					change_symbol.Property = (int)SymbolConst.DataTypeProperyEnum.Bitsymbol;
					change_symbol.DeviceCountEnd = "1";
					return true;
				}
			}else if(change_symbol.IsWordSymbol ){
					if(change_symbol.IsOffSet){
						change_symbol.Property = (int)SymbolConst.DataTypeProperyEnum.Bitsymbol;
						change_symbol.DeviceCountEnd = "1";
					}
			}else if(change_symbol.IsBitSymbol && change_symbol.IsPlus){
				//直付け＝＋
				DisplaySymbol parent_symbol = change_symbol.GetParentDisplaySymbol();
				// A plus bit row takes its parent's Property, or WordSymbol when there is no
				// parent, and is then run through DataTypeChange.
				if(parent_symbol == null){
					change_symbol.Property = (int)SymbolConst.DataTypeProperyEnum.WordSymbol;
				}else{
					change_symbol.Property = parent_symbol.Property;
				}
				DataTypeChange(change_symbol);
				return true;
			}
			return false;
		}
		/// <summary>
		/// 外部梱包・ビット配列グループ外の直付け変更時処理
		/// </summary>
		/// <returns></returns>
		private bool StraightChangeChangeOnFlatOrInGroup(DisplaySymbol change_symbol){
			DisplaySymbol parent_symbol;
			DisplaySymbol follow_symbol;
			parent_symbol = change_symbol.GetParentDisplaySymbolWithOffSetSymbol();
			follow_symbol = change_symbol.GetChildDisplaySymbolWithOffSetSymbol();
			
			// A plus row with data type None takes its parent's Property and is run through
			// DataTypeChange; without a parent it is left unchanged and false is returned.
			if(change_symbol.IsDataTypeNone){
				if(change_symbol.IsPlus){
					//直付けが＋
					//データ型〜直付け指定
					DisplaySymbol parent_symbol1 = change_symbol.GetParentDisplaySymbol();
					if(parent_symbol1 == null){
						return false;
					}
					change_symbol.Property = parent_symbol1.Property;
					// Only the exact string "0" is raised to "1"; any other DeviceCountEnd value
					// is kept.
					if(change_symbol.DeviceCountEnd == "0"){
						change_symbol.DeviceCountEnd = "1";
					}
					DataTypeChange(change_symbol);
					return true;
				}else if(change_symbol.IsOffSet){
					//オフセットシンボル
					change_symbol.Property = (int)SymbolConst.DataTypeProperyEnum.Bitsymbol;
					change_symbol.DeviceCountEnd= "1";
					if(follow_symbol == null){
						return true;
					}
					if(follow_symbol.IsBitType && follow_symbol.IsPlus){
						follow_symbol.Straight = 0;
						StraightChange(follow_symbol);//follow_symbol直付け変更
						return true;
					}
				}
			}else if(change_symbol.IsBitType){
				if(!change_symbol.IsStraight){
					//直付け＝ＯＦＦ
					if(follow_symbol == null){
						return true;
					}							
					if(follow_symbol.IsWordSymbol && follow_symbol.IsPlus){
						//ただのデータ型BitでもNameが入れば
						follow_symbol.Straight = 0;
						StraightChange(follow_symbol);
						return true;
					}else if(follow_symbol.IsBitType && follow_symbol.IsOffSet){
						follow_symbol.Straight = 0;
						StraightChange(follow_symbol);
						return true;
					}
				}else if(change_symbol.IsPlus){
					//直付け＝＋
					if(parent_symbol == null){
						return false;
					}
					// A plus bit row under a bit parent only has its count fixed, while under a
					// word parent it takes the parent's Property and goes through DataTypeChange.
					if(parent_symbol.IsBitType){
						//親がビット
						if(change_symbol.DeviceCountEnd == "0"){
							change_symbol.DeviceCountEnd = "1";
						}
						return true;
					}else if(parent_symbol.IsWordType){
						//親がワード
						change_symbol.Property = parent_symbol.Property;
						DataTypeChange(change_symbol);
						return true;
					}
				}else if(change_symbol.IsOffSet){
					//オフセット型
					change_symbol.DeviceCountEnd = "1";
					DisplaySymbol parent_symbol1 = change_symbol.GetParentDisplaySymbol();
					if(parent_symbol1 == null || !parent_symbol1.IsWordType){
						//親がない　または　親がワードではない
						return false;
					}
					if(follow_symbol== null){
						return true;
					}
					if(follow_symbol.IsBitType && follow_symbol.IsPlus){
						//ただのデータ型BitでもNameが入れば
						follow_symbol.Straight = 0;
						StraightChange(follow_symbol);
						return true;
					}
					// Reaching here returns true whether or not the following row matched.
					return true;
				}
			}else if(change_symbol.IsWordType){
				if(change_symbol.IsStraight){
					//直付け＝ＯＮ
					if(change_symbol.IsPlus){
						//直付け＝＋
						if(change_symbol.DeviceCountEnd == "0"){
							change_symbol.DeviceCountEnd = "1";
						}
						return true;
					}else if(change_symbol.IsOffSet){
						//オフセットシンボル
						change_symbol.Property = (int)SymbolConst.DataTypeProperyEnum.Bitsymbol;
						StraightChange(change_symbol);
						return true;
					}
				}else{
					//直付け＝ＯＦＦ
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 直付け変更処理
		/// </summary>
		/// <param name="change_symbol"></param>
		public void StraightChange(DisplaySymbol change_symbol){
			// As in DataTypeChange, this index is overwritten by any nested call made for a
			// following row.
			m_LastChangeIndex = change_symbol.GetDisplayIndex();

			if(change_symbol.IsInWordTypeDimentionGroup()){
				StraightChangeInWordTypeDimention(change_symbol);
			}else if(change_symbol.IsInBitTypeDimentionGroup()){
				StraightChangeInBitTypeDimention(change_symbol);
				return;
			}else{
				StraightChangeChangeOnFlatOrInGroup(change_symbol);
			}
		}
		#endregion
		
		#region プライベートメソッド

		/// <summary>
		/// Returns the next row only if it is in the same word array as target. Example: with no
		/// level-2 end between them, both in a level-two word array gives the child. With
		/// Level1EndCount 1 and both only in level-one word arrays, it gives null.
		/// </summary>
		private DisplaySymbol GetChildDisplaySymbolInSameWordArrayGroup(DisplaySymbol target){
			DisplaySymbol child_symbol;
			child_symbol = target.GetChildDisplaySymbol();

			if(child_symbol == null){
				return null;
			}

			CursorStateInfo targetInfo;
			CursorStateInfo followInfo;

			targetInfo = GetCursorState(target);
			followInfo = GetCursorState(child_symbol);

			SectionInfo SectionInfo;
			SectionInfo = GetSectionInfo(targetInfo,followInfo);

			// Any level-2 end between the two rows means they are in different arrays, whatever
			// their own cursor states say.
			if(SectionInfo.Level2EndCount > 0) {
				return null;
			}

			if(targetInfo.IsInLevelTwoWordTypeArray && followInfo.IsInLevelTwoWordTypeArray){
				return child_symbol;
			}else if(SectionInfo.Level1EndCount == 0 && targetInfo.IsInLevelOneWordTypeArray && followInfo.IsInLevelOneWordTypeArray){
				return child_symbol;
			}
			return null;
		}

		/// <summary>
		/// Same test as the word version, using the bit-array flags: no level-2 end, and either
		/// both rows in a level-two bit array, or no level-1 end and both in a level-one bit array.
		/// </summary>
		private DisplaySymbol GetChildDisplaySymbolInSameBitArrayGroup(DisplaySymbol target){
			DisplaySymbol child_symbol;
			child_symbol = target.GetChildDisplaySymbol();

			if(child_symbol == null){
				return null;
			}

			CursorStateInfo targetInfo;
			CursorStateInfo followInfo;

			targetInfo = GetCursorState(target);
			followInfo = GetCursorState(child_symbol);

			SectionInfo SectionInfo;
			SectionInfo = GetSectionInfo(targetInfo,followInfo);

			if(SectionInfo.Level2EndCount > 0){
				return null;
			}
			// Example: Level2EndCount 0, Level1EndCount 1, both rows in a level-one bit array but
			// not level two: the first test fails, the second fails on the end count, and null is
			// returned.
			if(targetInfo.IsInLevelTwoBitTypeArray && followInfo.IsInLevelTwoBitTypeArray){
				return child_symbol;
			}else if(SectionInfo.Level1EndCount == 0 
					&& targetInfo.IsInLevelOneBitTypeArray 
					&& followInfo.IsInLevelOneBitTypeArray
					){
				return child_symbol;
			}
			return null;
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// DataType,Straightプロパティの最終変更インデックス
		/// </summary>
		public int LastChangeIndex {
			// Read-only; only DataTypeChange and StraightChange set it.
			get { return m_LastChangeIndex; }
		}
		#endregion
		
	}
}
