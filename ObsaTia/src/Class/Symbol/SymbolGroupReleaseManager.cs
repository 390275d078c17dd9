/*
 * Works out how the display list changes when a group is released. The group's start symbol and
 * its end symbol are queued for deletion, and the symbols between them are made visible again. For
 * a LEVEL2_1 group, the bounds of the enclosing section may also be queued. Cursor and section
 * lookups come from the base analyzer over the inherited m_display_symbols list.
 */
using System;
using System.Collections;
using APSTLw;

namespace ObsaTia.Class.Symbol
{
	/// <summary>
	/// SymbolGroupReleaseManager の概要の説明です。
	/// </summary>
	public class SymbolGroupReleaseManager : SymbolSectionInfoAnalyzer
	{
		private Lw lw=new Lw("SymbolGroupReleaseManager");

		protected T_SymbolSheet m_symbol_sheet;
		public SymbolGroupReleaseManager(T_SymbolSheet symbol_sheet,ArrayList display_symbols) : base(display_symbols)
		{
			m_symbol_sheet=symbol_sheet;
		}

		/// <summary>
		///		グループリリースを表示させるためのac-ts配列を返す
		/// </summary>
		/// <param name="target_gr_start"></param>
		/// <param name="del_array"></param>
		/// <param name="bottom_down_array"></param>
		/// <returns></returns>
		public bool GetGroupReleaseArray(DisplaySymbol target_gr_start,ref ArrayList del_array,ref ArrayList bottom_down_array)
		{
			// 現情報の取得
			CursorStateInfo target_cursor_state=GetCursorState(target_gr_start);

			CursorStateInfo end_info=GetInnerEndEdge(target_cursor_state);
			
			// 常に削除
			del_array.Add(target_gr_start);
			del_array.Add(m_display_symbols[end_info.Index]);

			if(target_cursor_state.State == CursorState.LEVEL2 && target_gr_start.IsExpand==false)
			{
				// The inner loop below reuses i, so a level-one group's contents are handled once
				// and skipped here. The i-- undoes the outer increment so that the next pass lands
				// on the group's end edge. Example: a level-one start at 5 with its end at 9: the
				// inner loop sets 6 to 8, i ends at 9, i-- gives 8, and the outer step returns to
				// 9.
				for(int i=target_cursor_state.Index+1;i<=end_info.Index-1;i++)
				{
					DisplaySymbol ds=(DisplaySymbol)m_display_symbols[i];
					
					if(ds.IsLevel1Start)
					{
						ds.IsVisible=true;

						CursorStateInfo level1_end=GetInnerEndEdge(GetCursorState(ds));
						
						for(i=ds.GetDisplayIndex()+1; i<level1_end.Index; i++)
						{
							DisplaySymbol inner_ds=(DisplaySymbol)m_display_symbols[i];
							// Contents follow their own level-one start's expanded state, while
							// that start is always shown.
							inner_ds.IsVisible=ds.IsExpand;
						}
						i--;
					}
					else
					{
						ds.IsVisible=true;
					}
				}
			}
			else if(target_gr_start.IsExpand==false)
			{
				for(int i=target_cursor_state.Index+1;i<=end_info.Index-1;i++)
				{
					DisplaySymbol ds=(DisplaySymbol)m_display_symbols[i];
					ds.IsVisible=true;
				}
			}
			if(target_cursor_state.State == CursorState.LEVEL2_1)
			{
				SectionInfo si=GetOuterSectionInfo(GetSectionInfo(target_cursor_state,end_info));
				// The section's bounds are queued only when every level-one start in it is already
				// in del_array, which includes a section with none.
				if(!IsExistOneGroup(si,del_array))
				{
					bottom_down_array.Add(m_display_symbols[si.start_info.Index]);
					bottom_down_array.Add(m_display_symbols[si.end_info.Index]);
				}
			}

			return true;
		}

		private bool IsExistOneGroup(SectionInfo sec_info,ArrayList delete_array)
		{
			foreach(DisplaySymbol ds in sec_info.LevelOneStartArray)
			{
				if(delete_array.Contains(ds)==false)
				{
					return true;
				}
			}
			return false;
		}
	}
}
