/*
 * Decides whether the symbols selected on a symbol sheet may be grouped, nested, combined or
 * lifted, and at which group level. The selection is the span from the first to the last entry of
 * m_display_symbols whose IsSelected is set. Their cursor states become a SectionInfo through the
 * inherited GetSectionInfo. Most checks then widen that section with GetOuterSectionInfo or narrow
 * it with GetInnerSectionInfo before they count groups or read the first symbol of the enclosing
 * group. CanNest and CanSelectCombine both call CanGroup without messages, and they share the
 * MadeFrom block with CanGroup(bool).
 */
using System;
using System.Collections;
using System.Windows.Forms;

using APSTLw;
using APSTEnv;

namespace ObsaTia.Class.Symbol
{
	public class SymbolGroupingManager : SymbolSectionInfoAnalyzer
	{
		/// <summary>
		/// Only MadeFrom is read from this sheet, in IsMadeFormProPB.
		/// </summary>
		protected T_SymbolSheet m_symbol_sheet;
		Lw lw = new Lw("SymbolGroupingManager");

		public SymbolGroupingManager( T_SymbolSheet symbol_sheet, ArrayList display_symbols ) : base( display_symbols )
		{
			m_symbol_sheet = symbol_sheet;
		}


		//=====================================
		// 選択されている条件を取得
		//=====================================
		public T_Symbol GetSelectStartT_Symbol()
		{

			// Scans forward, so the first selected entry in display order is returned, or null
			// when nothing is selected.
			for( int i = 0; i < m_display_symbols.Count; ++i )
			{
				DisplaySymbol display_symbol = (DisplaySymbol)m_display_symbols[ i ];

				if( display_symbol.IsSelected )
					return display_symbol;
			}

			return null;
		}

		//=====================================
		// 選択されている条件を取得
		//=====================================
		public T_Symbol GetSelectEndT_Symbol()
		{


			// Scans backward, so a single selected entry is both start and end and gives a
			// one-entry section.
			for( int i = m_display_symbols.Count - 1; i >= 0; --i )
			{
				DisplaySymbol display_symbol = (DisplaySymbol)m_display_symbols[ i ];

				if( display_symbol.IsSelected )
					return display_symbol;
			}

			return null;
		}


		// 開始先頭のカーソルステート情報取得
		private CursorStateInfo GetBeginCursorState()
		{

			T_Symbol start = this.GetSelectStartT_Symbol();

			if( start != null )
				return this.GetCursorState( start );


			return null;

		}

		// 開始の終端カーソルステート取得
		private CursorStateInfo GetEndCursorState()
		{

			T_Symbol end = this.GetSelectEndT_Symbol();

			if( end != null )
				return this.GetCursorState( end );


			return null;
		}


		// カーソルで選択された開始、終了のSectionInfoを取得
		public SectionInfo GetSectionInfo()
		{


			// Any unselected entries between the first and last selected ones are still inside the
			// section. With no selection the start is null, so the result is null; CanGroup,
			// CanNest and CanSelectCombine test for that.
			CursorStateInfo start = this.GetBeginCursorState();
			CursorStateInfo end = this.GetEndCursorState();

			return GetSectionInfo( start, end );


		}

		// もっとも内側のグループ状態に合わせて、全選択してSectionInfoを取得（擬似グループ化含む）
		public SectionInfo GetInGroupSectionInfo( T_Symbol group_start )
		{

			// The selection is narrowed to its innermost group markers. Index + 1 and Index - 1
			// then step inside those markers, so the result covers the group's contents without
			// its start and end symbols. For example, markers at 4 and 9 give a section over 5 to
			// 8.
			SectionInfo all_info = this.GetInnerSectionInfo( this.GetSectionInfo() );

			T_Symbol start_sym = (T_Symbol)m_display_symbols[ all_info.start_info.Index + 1 ];
			T_Symbol end_sym = (T_Symbol)m_display_symbols[ all_info.end_info.Index - 1 ];



			return GetSectionInfo( this.GetCursorState( start_sym ), this.GetCursorState( end_sym ) );


		}


		// Pro-PBからの作成かチェック
		private bool IsMadeFormProPB()
		{

			// Pro-PBから作成されていたら
			if( m_symbol_sheet.MadeFrom == 1
				|| m_symbol_sheet.MadeFrom == 2 )
				return true;
			else
				return false;

		}

		/// <summary>
		/// CanSelectCombine runs before sec_info is used because it also rejects a null section, so
		/// no selection yields 0. Otherwise level 2 wins over level 1 when edges of both levels are
		/// present.
		/// </summary>
		public int SelectCombineLevel()
		{

			SectionInfo sec_info = this.GetSectionInfo();

			if( !this.CanSelectCombine() )
				return 0;

			if( sec_info.HaveLevel2GroupEdge() )
				return 2;
			else if( sec_info.HaveLevel1GroupEdge() )
				return 1;

			return 0;
		}

		//=====================================
		// SectionInfoからのグループレベルの取得
		//=====================================
		public int GetCombineLevel( SectionInfo sec_info )
		{

			if( sec_info.HaveLevel2GroupEdge() )
				return 2;
			else if( sec_info.HaveLevel1GroupEdge() )
				return 1;

			return 0;
		}




		public bool CanSelectCombine()
		{

			SectionInfo sec_info = this.GetSectionInfo();

			if( sec_info == null )
				return false;

			return this.CanSelectCombine( sec_info );
			
		}

		/// <summary>
		/// When the section has level-2 edges, only the level-2 path is tried, and at least two
		/// level-2 groups are required. Otherwise, with level-1 edges, at least two level-1 groups
		/// are required. A section with no edges is refused.
		/// </summary>
		public bool CanSelectCombine( SectionInfo in_sec_info )
		{

			// Pro-PBから作成するとできない
			if( this.IsMadeFormProPB() )
				return false;


			SectionInfo sec_info = in_sec_info;

			// グループ化できない場合はできない
			if( !this.CanGroup( sec_info, false ) )
				return false;


			// 取消のグールプ内の状態のSectionInfoを取得
			if( sec_info.HaveLevel2GroupEdge() )
			{

				// LEVEL2 and LEVEL2_1 ends widen to the enclosing level-2 markers here, and LEVEL1
				// ends to level-1 markers.
				SectionInfo out_info = this.GetOuterSectionInfo( sec_info );

				if( out_info.GetLevel2GroupNumber() >= 2 )
					return true;
				else
					return false;


			}
			else if( sec_info.HaveLevel1GroupEdge() )
			{

				SectionInfo inner_sec_info = null;


				// 選択時の開始、終端がLEVEL1の場合は、GetInnerSectionInfo関数では正しく検索できないので直接取得する
				// Level2-1がグループの場合は修正
				if( ( in_sec_info.start_info.State != CursorState.LEVEL1 ) || ( in_sec_info.end_info.State != CursorState.LEVEL1 ) )
				{
					// Only LEVEL2_1 ends are moved inward to level-1 markers, and ends in other
					// states stay put. GetInnerSectionInfo would instead move a LEVEL2 end to its
					// level-2 marker.
					CursorStateInfo new_start_info = in_sec_info.start_info;
					CursorStateInfo new_end_info = in_sec_info.end_info;

					if( new_start_info.State == CursorState.LEVEL2_1 )
						new_start_info = this.GetInnerStartEdge( new_start_info );

					if( new_end_info.State == CursorState.LEVEL2_1 )
						new_end_info = this.GetInnerEndEdge( new_end_info );

					inner_sec_info = this.GetSectionInfo( new_start_info, new_end_info );

				}
				else
				{
					inner_sec_info = this.GetInnerSectionInfo( sec_info );
				}


				// レベル１が２個以上ならOK
				if( inner_sec_info.GetLevel1GroupNumber() >= 2 )
					return true;
				else
					return false;
			}


			return false;
		}

		//------------
		// ネスト
		//------------
		public bool CanNest()
		{


			// Pro-PBから作成するとできない
			if( this.IsMadeFormProPB() )
				return false;

			SectionInfo sec_info = this.GetSectionInfo();

			if( sec_info == null )
				return false;

			// グループ化できない場合は許可されない
			if( !this.CanGroup( sec_info, false ) )
				return false;


			// Called without messages, like the CanGroup call above, so every refusal from CanNest
			// is silent.
			if( !SymbolSheetDataManager.CheckMaxSymbolLine( m_display_symbols, false, SMK.Grouping ) )
				return false;


			// CanGroup refuses a show line of exactly 1500 only for flat sections, while this
			// refuses it for every section.
			DisplaySymbol end_sym = (DisplaySymbol)m_display_symbols[ sec_info.end_info.Index ];
			// T_SymbolPageの終端（ホーム表示行+ローカル表示行+シンボル表示行 = 1500）外の段に
			// あるシンボルにはネスト不可
			if ( end_sym.GetShowLine() >= 1500 )
				return false;

			// ネストの場合は、選択時の段数は、0段でない事
			if( ( sec_info.start_info.State == CursorState.LEVEL2 )
				|| ( sec_info.start_info.State == CursorState.LEVEL2_1 )
				|| ( sec_info.end_info.State == CursorState.LEVEL2 )
				|| ( sec_info.end_info.State == CursorState.LEVEL2_1 )
				|| ( sec_info.HaveLevel2GroupEdge() )
				)
				return false;


			return true;
		}

		// 7. No2グループを先頭から@1グループの先頭までの中にシンボルが無い
		private bool IsSG_1( SectionInfo sec_info )
		{

			// 選択範囲の処理で一番重要なのは、グループの構造全体が自由度２（連続条件でシンボルなし）かどうかである。
			// 例えば｜→＜と｜→＜→＜と｜→＜→＞→＜はそれぞれ自由度２だが、
			// 内側☆を選択して＞で開始と終了のグループが一つになると自由度１。
			// ～→＜
			// 　｜→＜
			// 　　☆
			// 　｜→＞
			// ～→＞
			// ここでいうグループの構造全体とは、外側を＜で選択した場合だよ。だから外側の構造を最初に調べなければならない。
			if( ( ( sec_info.start_info.State == CursorState.LEVEL1 ) && ( sec_info.end_info.State == CursorState.LEVEL1 ) )
				&& ( !sec_info.HaveGroupEdge() ) )
			{

				// Both ends must be LEVEL1 with no edge between them. The section is then widened
				// to the enclosing level-1 group, and its start marker must have DeviceCount 0.
				// IsSG_2 differs only by requiring IsContinuation, so at most one of the two
				// holds.
				SectionInfo out_sec_info = GetOuterSectionInfo( sec_info );
				T_Symbol start = (T_Symbol)m_display_symbols[ out_sec_info.start_info.Index ];
				if( start.DeviceCount == 0 && !sec_info.IsContinuation )
					return true;



			}

			return false;

		}

		// 8. No3グループを先頭から@1グループの先頭までの中に該当シンボルが無い
		private bool IsSG_2( SectionInfo sec_info )
		{

			// グループの変化は、IsSG_Level1参照
			if( ( ( sec_info.start_info.State == CursorState.LEVEL1 ) && ( sec_info.end_info.State == CursorState.LEVEL1 ) )
				&& ( !sec_info.HaveGroupEdge() ) )
			{

				SectionInfo out_sec_info = GetOuterSectionInfo( sec_info );

				T_Symbol start = (T_Symbol)m_display_symbols[ out_sec_info.start_info.Index ];

				if( start.DeviceCount == 0 && sec_info.IsContinuation )
					return true;

			}

			return false;

		}


		// 10. No5グループを先頭から@1グループの先頭の中にオフセットがあるか
		public bool IsWG_2_XW_Error( SectionInfo sec_info )
		{

			// グループの変化は、IsSG_Level1参照
			if( ( ( sec_info.start_info.State == CursorState.LEVEL2 ) && ( sec_info.end_info.State == CursorState.LEVEL2 ) )
				&& ( !sec_info.HaveGroupEdge() ) )
			{

				// The level-2 counterpart of IsWG_1_XW_Error: both ends are LEVEL2, and the
				// enclosing level-2 start must be a word-type array start.
				SectionInfo out_sec_info = GetOuterSectionInfo( sec_info );
				T_Symbol start = (T_Symbol)m_display_symbols[ out_sec_info.start_info.Index ];

				if( start.IsLevel2DimentionArrayStart )
				{

					if( start.IsWordType )
					{
						// Only the first entry that is not a skip line decides. A bit symbol with
						// an offset gives true and anything else gives false. A range of only skip
						// lines falls through to false.
						for( int i = sec_info.start_info.Index; i <= sec_info.end_info.Index; ++i )
						{

							T_Symbol symbol = (T_Symbol)m_display_symbols[ i ];

							// 改行、コメント情報はスキップ
							if( symbol.IsSkipLine )
								continue;

							if( symbol.IsBitSymbol && symbol.IsOffSet )
							{
								return true;
							}
							else
							{
								return false;
							}
						}
					}
					else
					{
						return false;
					}



				}


			}

			return false;

		}


		// 11. No2グループを先頭から@1グループの先頭の中にオフセットがあるか
		public bool IsWG_1_XW_Error( SectionInfo sec_info )
		{

			// グループの変化は、IsSG_Level1参照
			if( ( ( sec_info.start_info.State == CursorState.LEVEL1 ) && ( sec_info.end_info.State == CursorState.LEVEL1 ) )
				&& ( !sec_info.HaveGroupEdge() ) )
			{

				// Widens to the enclosing level-1 group; an error is possible only when its start
				// marker is a word-type level-1 array start.
				SectionInfo out_sec_info = GetOuterSectionInfo( sec_info );
				T_Symbol start = (T_Symbol)m_display_symbols[ out_sec_info.start_info.Index ];

				if( start.IsLevel1DimentionArrayStart )
				{


					if( start.IsWordType )
					{
						for( int i = sec_info.start_info.Index; i <= sec_info.end_info.Index; ++i )
						{

							T_Symbol symbol = (T_Symbol)m_display_symbols[ i ];

							// 改行、コメント情報はスキップ
							if( symbol.IsSkipLine )
								continue;

							if( symbol.IsBitSymbol && symbol.IsOffSet )
							{
								return true;
							}
							else
							{
								return false;
							}
						}
					}
					else
					{
						return false;
					}

				}


			}
			return false;
		}


		// 12. グループ条件3
		public bool IsSG_3( SectionInfo sec_info )
		{

			// グループの変化は、IsSG_Level1参照
			if( ( ( sec_info.start_info.State == CursorState.LEVEL1 ) && ( sec_info.end_info.State == CursorState.LEVEL1 ) )
				&& ( !sec_info.HaveGroupEdge() ) )
			{

				// Uses the same precondition as IsWG_1_XW_Error with an inverted outcome. A
				// non-word array start gives true. A word start gives false when the first
				// non-skip entry is a bit symbol with an offset, and true otherwise. A section
				// that is not flat level-1, a start that is not an array start, or a range of only
				// skip lines gives false.
				SectionInfo out_sec_info = GetOuterSectionInfo( sec_info );
				T_Symbol start = (T_Symbol)m_display_symbols[ out_sec_info.start_info.Index ];

				if( start.IsLevel1DimentionArrayStart )
				{


					if( start.IsWordType )
					{
						for( int i = sec_info.start_info.Index; i <= sec_info.end_info.Index; ++i )
						{

							T_Symbol symbol = (T_Symbol)m_display_symbols[ i ];

							// 改行、コメント情報はスキップ
							if( symbol.IsSkipLine )
								continue;

							if( symbol.IsBitSymbol && symbol.IsOffSet )
							{
								return false;
							}
							else
							{
								return true;
							}
						}
					}
					else
					{
						return true;
					}

				}


			}

			return false;

		}



		/// <summary>
		/// This is the same precondition that opens IsSG_1, IsSG_2, IsSG_3 and IsWG_1_XW_Error.
		/// </summary>
		private bool IsSG_Level1( SectionInfo sec_info )
		{
			// グループの変化がない場合
			if( ( ( sec_info.start_info.State == CursorState.LEVEL1 ) && ( sec_info.end_info.State == CursorState.LEVEL1 ) )
				&& ( !sec_info.HaveGroupEdge() ) )
			{
				return true;
			}

			return false;
		}


		//=================================================
		// 番号繰り上げグループ化
		//=================================================
		public bool CanNumberLift( SectionInfo sec_info )
		{

			if( this.IsSG_2( sec_info ) )
				return true;

			return false;
		}


		/// <summary>
		/// True when the symbol-line limit holds and the flat level-1 selection's enclosing group
		/// start has DeviceCount 0, whether or not the section is continuous.
		/// </summary>
		public bool CanLift( SectionInfo sec_info )
		{

			//-------------------------------
			// グループ化可能な最大点数
			//-------------------------------
			if( !SymbolSheetDataManager.CheckMaxSymbolLine( m_display_symbols, false, SMK.Grouping ) )
				return false;


			if( this.IsSG_1( sec_info ) || IsSG_2( sec_info ) )
				return true;

			return false;

		}


		// シンボルグループ化が可能か？（シンボルシート表示行と画面を想定）
		public bool CanGroup( SectionInfo sec_info, bool b_show_message )
		{


			//-------------------------------
			// 終端をチェックしてみる
			//-------------------------------
			DisplaySymbol end = (DisplaySymbol)m_display_symbols[ sec_info.end_info.Index ];

			// This first check applies to every section. The checks below run in order, and the
			// first failure returns.
			if( end.GetShowLine() > 1500 )
			{

				if( b_show_message ) MessageManager.InformationMessage( SMK.Grouping, MMK.CANNOT_SYMBOL_GROUPING, MMK.EXCEEDED_NUMBER_OF_SYMBOL_SHEET );
				return false;
			}



			// 段を追加する場合はチェック
			if( sec_info.IsFlatSection() )
			{
				//-------------------------------
				// グループ化可能な最大点数
				//-------------------------------
				if( !SymbolSheetDataManager.CheckMaxSymbolLine( m_display_symbols, b_show_message, SMK.Grouping ) )
				{
					return false;
				}


				// SymbolSheetDB.MAX_DISPLAY_LINEではSymbolSheet側とSymbolEditor側で不一致がおこるので、
				// どちらともに一致する1500をリテラルで設定する修正
				// T_SymbolPageの終端（ホーム表示行+ローカル表示行+シンボル表示行 = 1500）外の段にある
				// シンボルと後ろの一覧表が選択されている場合はグループ化不可とする

				if( end.GetShowLine() >= 1500 )
				{
					if( b_show_message ) MessageManager.InformationMessage( SMK.Grouping, MMK.CANNOT_SYMBOL_GROUPING, MMK.EXCEEDED_NUMBER_OF_SYMBOL_SHEET );
					return false;
				}
			}



			//-------------------------------
			// デバイス数 / シンボル単位のグループは除く
			//-------------------------------
			if( this.IsSG_Level1( sec_info ) )
			{
				// デバイス点数がシンボルシートへ書けない場合も不可
				if( !SymbolSheetDataManager.CheckMaxSymbolLine( m_display_symbols, b_show_message, SMK.Grouping ) )
				{
					if( b_show_message ) MessageManager.InformationMessage( SMK.Grouping, MMK.CANNOT_SYMBOL_GROUPING, MMK.EXCEEDED_NUMBER_OF_SYMBOL_SHEET );
					return false;
				}
			}


			//-------------------------------
			// デバイス数 / シンボル単位のグループは除く
			//-------------------------------
			if( sec_info.IsLevel2Section() )
			{
				// デバイス点数がシンボルシートへ書けない場合も不可
				if( !SymbolSheetDataManager.CheckMaxSymbolLine( m_display_symbols, false, SMK.Grouping ) )
				{
					// Unlike the branches above, CheckMaxSymbolLine is asked not to show a message
					// here, so only this method's own message can appear.
					if( b_show_message ) MessageManager.InformationMessage( SMK.Grouping, MMK.CANNOT_SYMBOL_GROUPING, MMK.EXCEEDED_NUMBER_OF_SYMBOL_SHEET );
					return false;
				}
			}




			//-------------------------------
			//　配列添え字トップでグループ化することは出来ない
			//-------------------------------（オフセットがあるとエラー）
			//- No4グループを先頭から@1グループの先頭の中にオフセットがあるか
			//<--@1
			// ｜　　X00F
			// ｜<--@2
			// ｜＋　＃M200
			// ｜＋　＃M500
			// ｜＋　＃M300
			// ｜>--@2
			// >--@1
			if( this.IsWG_1_XW_Error( sec_info ) || this.IsWG_2_XW_Error( sec_info ) )
			{
				// Refuses when, in a flat selection inside a word-type array-start group, the
				// first non-skip entry is a bit symbol with an offset.
				if( b_show_message ) MessageManager.InformationMessage( MMK.SYMBOL_GROUPING, MMK.CANNOT_SYMBOL_GROUPING, MMK.CANNOT_GROUP_IN_ARRAY_TOPSYMBOL_OF_GROUP_OFFSET );
				return false;
			}



			//-------------------------------
			// 連続構造の原則
			//--------------------------------
			if( ( sec_info.start_info.State == CursorState.LEVEL2_1 ) && ( sec_info.end_info.State == CursorState.LEVEL2_1 ) && ( !sec_info.HaveGroupEdge() ) )
			{
				if( b_show_message ) MessageManager.InformationMessage( MMK.SYMBOL_GROUPING, MMK.CANNOT_SYMBOL_GROUPING, MMK.CANNOT_GROUP_OVER_NEST );
				return false;
			}



			//-------------------------------
			// デバイスの数なしは作成できない
			//-------------------------------
			for( int i = sec_info.start_info.Index; i <= sec_info.end_info.Index; ++i )
			{


				// Every entry from start to end is checked, with skip lines included, unlike the
				// scans above. Any entry that is not a group edge and has DeviceCount 0 refuses
				// the grouping.
				DisplaySymbol display_symbol = (DisplaySymbol)m_display_symbols[ i ];

				// もしグループ記号で開始か終了で無く、デバイスの数が０だったら
				if( !display_symbol.IsGroupEdge && display_symbol.DeviceCount == 0 )
				{
					if( b_show_message ) MessageManager.InformationMessage( MMK.SYMBOL_GROUPING, MMK.CANNOT_SYMBOL_GROUPING, MMK.CANNOT_GROUP_IN_DATA_COUNT_IS_ZERO );
					return false;
				}
			}



			return true;

		}



		/// <summary>
		/// Unlike CanGroup(SectionInfo, bool), this also applies the MadeFrom 1 or 2 block. It
		/// returns false with no message when nothing is selected.
		/// </summary>
		public bool CanGroup( bool b_show_message )
		{

			// Pro-PBから作成するとできない
			if( this.IsMadeFormProPB() )
				return false;


			// カーソルの開始、終点の情報からSectionInfo取得
			SectionInfo sec_info = this.GetSectionInfo();


			if( sec_info == null )
				return false;


			return CanGroup( sec_info, b_show_message );
		}



		// 新しくできるグループを判断する
		private bool IsSA_1( SectionInfo sec_info )
		{

			if( sec_info.IsFlatSection() && sec_info.IsContinuation )
				return true;

			return false;

		}

		/// <summary>
		/// A flat section yields a level-1 group, and any other section yields level 2.
		/// </summary>
		public int GetNewGorupLevel( SectionInfo sec_info )
		{

			// 段を組む場合はグループのレベル
			if( sec_info.IsFlatSection() )
				return 1;


			// 一つ上のグループ
			return 2;

		}

		// 新しくできるグループを判断する
		public int GetNewGroupLevel()
		{
			// Callers must make sure something is selected, because the section is passed on
			// without a null test.
			return GetNewGorupLevel( GetSectionInfo() );
		}

	}
}
