/*
 * Recomputes the IsVisible flag of every display symbol, in list order, from the cursor state that
 * the inherited analyzer reports for it. A symbol with no state is shown. Deeper states look up
 * neighbouring symbols by the index that GetInnerStartEdge or GetStartEdge returns, and copy or
 * combine their IsExpand flags.
 */
using System;
using System.Collections;
using APSTLw;
namespace ObsaTia.Class.Symbol
{
	/// <summary>
	/// ExpandVisibleManager の概要の説明です。
	/// </summary>
	public class SymbolExpandVisibleManager : SymbolSectionInfoAnalyzer
	{
		private static APSTLw.Lw lw = new Lw("SymbolExpandVisibleManager");
		public SymbolExpandVisibleManager(ArrayList dipslay_symbol_array)
			: base(dipslay_symbol_array)
		{
		}
		public void ExpandVerify()
		{
			for(int i = 0; i< m_display_symbols.Count;i++)
			{
				DisplaySymbol t_symbol = (DisplaySymbol)m_display_symbols[i];
		
				CursorStateInfo	info = this.GetCursorState(t_symbol);
				if(info.State == CursorState.NONE)	// 設定されていない場合は表示
	{
		if(t_symbol.IsVisible == false)	
		{
			t_symbol.IsVisible = true;
		}
	}
	else if(info.State == CursorState.LEVEL1)		// １行下を確認 ＆ 設定されていない場合は表示
	{
		CursorStateInfo	leve1_info = this.GetInnerStartEdge(info);	// 座標を取得
		DisplaySymbol	next_symbol = (DisplaySymbol)m_display_symbols[leve1_info.Index];
		// If the inner start edge points back at this same symbol, it is shown. Otherwise it is
		// shown only while the symbol at that index is expanded.
		if(next_symbol.Equals(t_symbol) == false)
		{
			t_symbol.IsVisible = next_symbol.IsExpand;
		}
		else
		{
			t_symbol.IsVisible = true;
		}
	}
	else if(info.State == CursorState.LEVEL2)		// １行下を確認 → 次にアイテム
	{
		CursorStateInfo	leve2_info = this.GetInnerStartEdge(info);		// 座標を取得
		DisplaySymbol	next_symbol = (DisplaySymbol)m_display_symbols[leve2_info.Index];
		if(next_symbol.Equals(t_symbol) == false)
		{
			t_symbol.IsVisible = next_symbol.IsExpand;
		}
		else
		{
			t_symbol.IsVisible = true;
		}
	}
	else if(info.State == CursorState.LEVEL2_1)	// １行上、１行下を確認
	{
		CursorStateInfo	leve0_info = this.GetStartEdge(info);	// ２つ手前のアウター座標を取得
		CursorStateInfo	leve1_info = this.GetInnerStartEdge(info);	// インナー座標を取得
		DisplaySymbol	symbol_upper = (DisplaySymbol)m_display_symbols[leve0_info.Index];
		DisplaySymbol	symbol_down = (DisplaySymbol)m_display_symbols[leve1_info.Index];
		// A collapsed outer symbol hides this one, whatever the inner symbol's state.
		if(symbol_upper.IsExpand == false)
		{
			t_symbol.IsVisible = false;
		}
		else
		{
			// The symbol is hidden only when it and a different inner symbol are both collapsed.
			// For example, IsExpand false here and on a distinct down symbol gives false, while a
			// down symbol that is this same one gives true.
			if((t_symbol.IsExpand == false) && (symbol_down.IsExpand == false) && (symbol_down.Equals(t_symbol) == false))
			{
				t_symbol.IsVisible = false;
			}
			else
			{
				t_symbol.IsVisible = true;
			}
		}
	}

			}
		}
	}
}
