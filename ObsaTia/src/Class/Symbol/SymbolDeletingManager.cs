/*
 * Works out which display symbols a delete removes, starting from the selection in
 * m_display_symbols (the list the base class holds). The first and last selected items are turned
 * into cursor states and a SectionInfo. DeleteSection then widens that section over trailing
 * offset items and promotes it to whole level-1 or level-2 groups through GetGrSectionInfo.
 * DeleteOperationTargetArray and GetDeletingMessage walk the widened section and take each group
 * from its start marker to its matching end marker. BottomDownLevel2GroupArray and
 * AfterDeleteInDimentionHead handle the groups and data types around a delete.
 */
using System;
using System.Collections;

using NPJDb;
using ObsaTia.Class;
using APSTLw;

namespace ObsaTia.Class.Symbol
{
	/// <summary>
	/// シンボル削除管理クラス
	/// </summary>
	public class SymbolDeletingManager : SymbolSectionInfoAnalyzer
	{
		#region メンバー変数・定数
		private APSTLw.Lw lw = new APSTLw.Lw("SymbolDeletingManager");
		/// <summary>
		/// Read by DeleteMessageCreator: it shows 15 names, then one "etc." line.
		/// </summary>
		public const int DeleteMessageMaxLine = 15;		// 最大表示行数

		/// <summary>
		/// Passed to SymbolFieldChangeManager when data types are recomputed after a delete.
		/// </summary>
		protected T_SymbolSheet m_symbol_sheet;			// シンボルシートのTable
		#endregion

		#region コンストラクタ
		public SymbolDeletingManager(T_SymbolSheet symbol_sheet,ArrayList display_symbols)
			:base(display_symbols)
		{
			this.m_symbol_sheet = symbol_sheet;
		}
		#endregion

		#region 範囲取得系

		/// <summary>
		///  範囲選択の開始シンボルを取得
		/// </summary>
		/// <returns>T_Symbol</returns>
		public T_Symbol GetSelectStartT_Symbol()
		{
			// Forward scan, so it returns the first selected item in display order, or null when
			// nothing is selected.
			for(int i=0;i<this.m_display_symbols.Count;i++)
			{
				DisplaySymbol d_s = (DisplaySymbol)this.m_display_symbols[i];
				if(d_s.IsSelected)
				{
					return d_s;
				}
			}
			return null;
		}

		/// <summary>
		/// 範囲選択の終了シンボルを取得
		/// </summary>
		/// <returns>T_Symbol</returns>
		public T_Symbol GetSelectEndT_Symbol()
		{
			// Backward scan returns the last selected item; with a single selected item it is the
			// same object as the start.
			for(int i=this.m_display_symbols.Count-1;i>=0;i--)
			{
				DisplaySymbol d_s = (DisplaySymbol)this.m_display_symbols[i];
				if(d_s.IsSelected)
				{
					return d_s;
				}
			}
			return null;
		}

		/// <summary>
		/// カーソル状態の開始を取得
		/// </summary>
		/// <returns></returns>
		private CursorStateInfo GetBeginCursorState()
		{
			// A null start symbol gives a null cursor state, which GetSectionInfo receives as-is.
			T_Symbol ts = GetSelectStartT_Symbol();
			if(ts != null)
			{
				return GetCursorState(ts);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// カーソル状態の終了を取得
		/// </summary>
		/// <returns></returns>
		private CursorStateInfo GetEndCursorState()
		{
			T_Symbol ts = GetSelectEndT_Symbol();
			if(ts != null)
			{
				return GetCursorState(ts);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 開始/終了シンボルの範囲を決定
		/// </summary>
		/// <returns></returns>
		public SectionInfo GetSectionInfo()
		{
			return GetSectionInfo(GetBeginCursorState(),GetEndCursorState());
		}

		/// <summary>
		/// キャレット+Offset幅の範囲を返す
		/// </summary>
		/// <returns></returns>
		public SectionInfo GetPlusOffsetSectionInfo(SectionInfo secinfo)
		{
			return GetSectionInfo(secinfo.start_info,GetPlusEndCursorState(secinfo.end_info));
		}

		/// <summary>
		/// 終了キャレット+Offsetの終了キャレットを返す
		/// </summary>
		/// <returns></returns>
		private CursorStateInfo GetPlusEndCursorState(CursorStateInfo end_cursor_state)
		{
			bool x = true;
			int i = end_cursor_state.Index + 1;
			// The end is already the last item, so there is nothing to extend.
			if(i == this.m_display_symbols.Count)
			{
				return end_cursor_state.ToCopy();
			}

			int res_index = end_cursor_state.Index;
			while(x)
			{
				if(i >= this.m_display_symbols.Count)
				{
					break;
				}
				DisplaySymbol d_s = (DisplaySymbol)this.m_display_symbols[i];
				if(d_s.IsSkipLine)
				{
					i++;
					continue;
				}
				else
				{
					if(d_s.IsGroupEdge || !d_s.IsOffSet)
					{
						break;
					}
					else
					{
						res_index = i;
						i++;
						continue;
					}
				}
			}
			return GetCursorState((T_Symbol)this.m_display_symbols[res_index]);
		}

		/// <summary>
		/// Advances at least one item and stops on the next level-2 end. A matching end marker must
		/// follow the index, or the ArrayList indexer throws.
		/// </summary>
		private void SkipLevelTwoEnd(ref int index)
		{
			DisplaySymbol d_s;
			do
			{
				index++;
				d_s = (DisplaySymbol)this.m_display_symbols[index];
			}while(!d_s.IsLevel2End);
		}
		
		private void SkipLevelOneEnd(ref int index)
		{
			DisplaySymbol d_s;
			do
			{
				index++;
				d_s = (DisplaySymbol)this.m_display_symbols[index];
			}while(!d_s.IsLevel1End);
		}
		
		/// <summary>
		/// 削除の際のグループ単位で引き上げる必要があるかを調べる
		/// </summary>
		/// <param name="current_sec">現在の範囲情報</param>
		/// <returns>引き上げた　もとの範囲情報</returns>
		public SectionInfo GetGrSectionInfo(SectionInfo current_sec)
		{
			CursorStateInfo start = current_sec.start_info.ToCopy();
			CursorStateInfo end = current_sec.end_info.ToCopy();
			
			// NORMAL starts are never promoted; a new section with the same bounds is returned.
			if(start.State == CursorState.NORMAL)
			{
				return this.GetSectionInfo(start,end);
			}
			else if(start.State == CursorState.LEVEL1)
			{
				// LEVEL1 start: promote to outer_section_info when the start sits right after its
				// start and the end reaches within one item of the inner end edge. Example: outer
				// start 10, start 11, end edge 20 and end 19 gives 20 <= 20, so the section is
				// promoted.
				SectionInfo outer_section_info = GetInnerSectionInfo(current_sec);
				if(current_sec.start_info.Index -
					outer_section_info.start_info.Index == 1 )//開始が外側かを調べる
				{
					int outer_end_edge_index = this.GetInnerEndEdge(current_sec.start_info).Index;//外側の終了エッジ
					if(outer_end_edge_index <= current_sec.end_info.Index + 1)//終了が内側で　内外の区切りに隣接か
					{
						return outer_section_info;
					}
				}
				else	//開始が内側か調べる
				{
					// Otherwise promote only when the start item itself is a level-1 start marker.
					if(((DisplaySymbol)this.m_display_symbols[current_sec.start_info.Index]).IsLevel1Start)
					{//開始がレベル１の開始
						return outer_section_info;
					}
				}
			}
			else if(start.State == CursorState.LEVEL2)
			{
				SectionInfo outer_section_info = GetInnerSectionInfo(current_sec);
				if(current_sec.start_info.Index -
					outer_section_info.start_info.Index == 1)//現在の範囲が内側を含んでいるか
				{
					int outer_end_edge_index = this.GetInnerEndEdge(current_sec.start_info).Index;
					if(current_sec.end_info.Index < outer_end_edge_index)
					{//終了がはみ出ているか?
						// The end lies inside the edge and is in a level-1 group nested in level
						// 2. Skip to that group's end, then promote only if the next item is the
						// level-2 end at the edge index.
						if(current_sec.end_info.State == CursorState.LEVEL2_1)
						{
							int index = current_sec.end_info.Index;
							this.SkipLevelOneEnd(ref index);
							DisplaySymbol temp_ds = (DisplaySymbol)this.m_display_symbols[index+1];
							if(temp_ds.IsLevel2End && 
								temp_ds.GetDisplayIndex() == outer_end_edge_index)
							{
								return outer_section_info;
							}
						}
						else
						{	//LEVEL2_1じゃない
							// The end is not nested, so the item right after it must be the
							// level-2 end.
							DisplaySymbol temp_ds = (DisplaySymbol)this.m_display_symbols[current_sec.end_info.Index+1];
							if(temp_ds.IsLevel2End)
							{
								return outer_section_info;
							}
						}
					}
					else
					{//終了がはみ出ていない
						// The end reaches the edge or beyond, so the section is promoted.
						return outer_section_info;
					}
				}
				else	//開始が内側か調べる
				{
					if(((DisplaySymbol)this.m_display_symbols[current_sec.start_info.Index]).IsLevel2Start)
					{//開始がレベル２の開始
						return outer_section_info;
					}
				}
			}
			else if(start.State == CursorState.LEVEL2_1)
			{
				SectionInfo outer_section_info = GetInnerSectionInfo(current_sec);
				// && binds tighter than ||. The condition reads as (the start is right after the
				// outer start and the end is adjacent to the edge) or (the selection's first item
				// is a level-1 start).
				if(	current_sec.start_info.Index - outer_section_info.start_info.Index  == 1
					 && this.GetInnerEndEdge(current_sec.start_info).Index <= current_sec.end_info.Index + 1 ||
					//開始の外側と（終了の内側が区切りに隣接）||
					this.GetSelectStartT_Symbol().IsLevel1Start)			//選択開始が編集対象の開始
				{
					SectionInfo lv2_1sec;
					// ① The end is inside the start's inner group, so that whole inner group
					// becomes the candidate.
					if(this.GetInnerEndEdge(current_sec.start_info).Index >= current_sec.end_info.Index)
					{//①の範囲
						lv2_1sec = this.GetSectionInfo(
							this.GetInnerStartEdge(current_sec.start_info),
							this.GetInnerEndEdge(current_sec.start_info));
					}
					else	if(current_sec.end_info.State == CursorState.LEVEL2_1)
					{//②の範囲
						lv2_1sec = this.GetSectionInfo(
							this.GetInnerStartEdge(current_sec.start_info),
							this.GetInnerEndEdge(current_sec.end_info));
					}
					else
					{//③の範囲
						lv2_1sec = this.GetSectionInfo(
							this.GetInnerStartEdge(current_sec.start_info),
							current_sec.end_info);
					}
					// The level-2 group around the start, used to test whether the offset-extended
					// candidate covers nearly all of it.
					SectionInfo lv2sec = this.GetSectionInfo(
						GetStartEdge(start),GetEndEdge(start));

					SectionInfo lv2_plus_1sec = this.GetPlusOffsetSectionInfo(lv2_1sec);
					// The candidate plus offsets starts one item after the level-2 start and ends
					// at most one item before the level-2 end, so the whole level-2 group is
					// taken. It is stretched to the candidate's end if that reaches further.
					if(lv2_plus_1sec.start_info.Index - lv2sec.start_info.Index == 1 &&
						lv2sec.end_info.Index - lv2_plus_1sec.end_info.Index <= 1)
					{//④ ⑤ ⑥の範囲　レベル２１2+1 レベル２の範囲が同じ場合含まれるシンボルすべて
						if(lv2sec.end_info.Index < lv2_plus_1sec.end_info.Index)
						{
							return this.GetSectionInfo(lv2sec.start_info,lv2_plus_1sec.end_info);
						}
						else
						{
							return lv2sec;
						}
					}
					else
					{//⑦ ⑧の範囲
						// Otherwise the candidate is returned without its offset extension.
						return lv2_1sec;
					}
				}
			}
			// No promotion applies, so the caller gets the very object it passed in.
			return current_sec;
		}//GetGrSectionInfo終了

		private bool IsAllSkipSymbol(SectionInfo sec_info)
		{
			// Inclusive bounds: both the start and end items are checked.
			for(int i=sec_info.start_info.Index;i<=sec_info.end_info.Index;i++)
			{
				DisplaySymbol ds = (DisplaySymbol)this.m_display_symbols[i];
				if(!ds.IsSkipLine)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// グループをまたかがないように範囲を広げる
		/// </summary>
		/// <returns></returns>
		public SectionInfo DeleteSection()
		{
			// An all-skip-line selection is only promoted to its group. Otherwise offsets are
			// added, the section is promoted, and offsets are added again, so offsets trailing a
			// promoted group are included too.
			SectionInfo secinfo = GetSectionInfo();
			if(IsAllSkipSymbol(secinfo))
			{
				secinfo = GetGrSectionInfo(secinfo);
				return secinfo;
			}

			secinfo = GetPlusOffsetSectionInfo(secinfo);
			secinfo = GetGrSectionInfo(secinfo);
			secinfo = GetPlusOffsetSectionInfo(secinfo);
			return secinfo;
		}

		public ArrayList DeleteOperationTargetArray(SectionInfo delete_sec)
		{
			// The range is recomputed from the current selection through DeleteSection.
			SectionInfo new_sec = DeleteSection();
			int index = new_sec.start_info.Index;
			ArrayList temp_array = new ArrayList();
			while(index <= new_sec.end_info.Index)
			{
				DisplaySymbol ds = (DisplaySymbol)this.m_display_symbols[index];
				// A group start adds itself and every item up to the first matching end marker.
				// The index is left on that end, and the index++ at the bottom moves past it.
				if(ds.IsLevel1Start)
				{
					temp_array.Add(ds);
					do
					{
						index ++;
						ds = (DisplaySymbol)this.m_display_symbols[index];
						temp_array.Add(ds);
					}while(!ds.IsLevel1End);
				}
				else if(ds.IsLevel2Start)
				{
					temp_array.Add(ds);
					do
					{
						index ++;
						ds = (DisplaySymbol)this.m_display_symbols[index];
						temp_array.Add(ds);
					}while(!ds.IsLevel2End);
				}
				else if(ds.IsSymbol||ds.IsBlank)
				{
					temp_array.Add(ds);
				}
				else if(ds.IsLevel1End)
				{
					;//nothing
				}
				else if(ds.IsLevel2End)
				{
					;//nothing
				}
				index++;
			}//end while
			return temp_array;
		}//method

		/// <summary>
		/// レベル２のグループで下から削除
		/// </summary>
		/// <param name="delete_array">範囲内</param>
		/// <returns></returns>
		public ArrayList BottomDownLevel2GroupArray(ArrayList delete_array)
		{
			// Collects pairs of a level-2 start and its closing item, for level-2 groups not
			// already in delete_array whose level-one groups are all in delete_array.
			ArrayList temp_array = new ArrayList(2);
			for(int i=0;i<this.m_display_symbols.Count;i++)
			{
				DisplaySymbol ds = (DisplaySymbol)this.m_display_symbols[i];
				if(ds.IsLevel2Start)
				{
					if(delete_array.Contains(ds))
					{
						continue;
					}
					SectionInfo sec1 = this.GetSectionInfo(GetCursorState(ds),GetCursorState(ds));
					SectionInfo sec2 = this.GetOuterSectionInfo(sec1);
					if(!this.IsContainNotDeleteLevelOneGroup(sec2,delete_array))//グループで消さない物が含まれているか
					{
						temp_array.Add(ds);
						temp_array.Add(this.m_display_symbols[sec2.end_info.Index]);
						 // Jumps to the group's end index; the loop's i++ then resumes after the
						 // group.
						 i = sec2.end_info.Index;
					}
				}
			}
			return temp_array;
		}

		private bool IsContainNotDeleteLevelOneGroup(SectionInfo sec_info,ArrayList delete_array)
		{
			// Returns true as soon as one level-one start is not being deleted. A section with no
			// level-one starts returns false, so its level-2 group qualifies.
			foreach(DisplaySymbol ds in sec_info.LevelOneStartArray)
			{
				if(!delete_array.Contains(ds))
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		/// <summary>
		/// 削除メッセージを取得
		/// </summary>
		/// <returns></returns>
		public string GetDeletingMessage()
		{
			DeleteMessageCreator creator = new DeleteMessageCreator();
			SectionInfo sec_info = this.DeleteSection();
			// Each group is counted once, through its start marker. SkipLevelOneEnd or
			// SkipLevelTwoEnd moves i onto the end marker, so the for loop continues after the
			// group.
			for(int i=sec_info.start_info.Index;i<=sec_info.end_info.Index;i++)
			{
				DisplaySymbol ds = (DisplaySymbol)this.m_display_symbols[i];
				if(ds.IsLevel1Start)
				{
					creator.Add(ds);
					this.SkipLevelOneEnd(ref i);
				}
				else if(ds.IsLevel2Start)
				{
					creator.Add(ds);
					this.SkipLevelTwoEnd(ref i);
				}
				else if(ds.IsSymbol || ds.IsBlank)
				{
					creator.Add(ds);
				}
			}
			return creator.GetMsg();
		}

		/// <summary>
		/// 連続データ構成バッファの削除でレベル１の削除のとき
		/// </summary>
		public void AfterDeleteInDimentionHead(DisplaySymbol last_delete_target)
		{
			// In a bit-type dimension group the data type is cleared and recomputed only when the
			// target is the head. Word-type groups and all other targets always get it.
			if(last_delete_target.IsInBitTypeDimentionGroup())
			{
				SymbolConditionAnalyzer analyzer = new SymbolConditionAnalyzer(last_delete_target.GetDisplaySymbolArray());
				if(last_delete_target.IsBitTypeDimentionHead())
				{
					SymbolOperatoinHelper.DataTypeClear(last_delete_target);
					SymbolFieldChangeManager field_setter = new SymbolFieldChangeManager(m_symbol_sheet,last_delete_target.GetDisplaySymbolArray());
					field_setter.DataTypeChange(last_delete_target);
				}
			}
			else if(last_delete_target.IsInWordTypeDimentionGroup())
			{
				{
					SymbolOperatoinHelper.DataTypeClear(last_delete_target);
					SymbolFieldChangeManager field_setter = new SymbolFieldChangeManager(m_symbol_sheet,last_delete_target.GetDisplaySymbolArray());
					field_setter.DataTypeChange(last_delete_target);
				}
			}
			else
			{
				SymbolOperatoinHelper.DataTypeClear(last_delete_target);
				SymbolFieldChangeManager field_setter = new SymbolFieldChangeManager(m_symbol_sheet,last_delete_target.GetDisplaySymbolArray());
				field_setter.DataTypeChange(last_delete_target);
			}
		}
	}
}
