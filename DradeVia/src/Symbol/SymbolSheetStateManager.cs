using System;
using System.Collections;
using ObsaTia.Class;

namespace DradeVia.Symbol
{
	/// <summary>
	/// The fold state of one symbol sheet: the IDs of the rows that were folded (not expanded)
	/// and of the rows that were hidden. A row that is in neither table is shown expanded.
	/// </summary>
	public class SymbolItemStateDisplay
	{
		public Hashtable un_expand_display = new Hashtable();
		public Hashtable un_visible_display = new Hashtable();

		public SymbolItemStateDisplay(ArrayList display_symbols)
		{
			UpDate(display_symbols);
		}

		/// <summary>
		/// Takes the state from the sheet's rows (DisplaySymbol), replacing what was stored.
		/// </summary>
		public void UpDate(ArrayList display_symbols)
		{
			un_expand_display.Clear();
			un_visible_display.Clear();
			foreach (DisplaySymbol ds in display_symbols)
			{
				if (!ds.IsExpand)
				{
					un_expand_display[ds.ID] = ds.ID;
				}
				if (!ds.IsVisible)
				{
					un_visible_display[ds.ID] = ds.ID;
				}
			}
		}
	}

	/// <summary>
	/// Keeps each sheet's fold state by SymbolSheetID while the sheet is unloaded (save, sheet
	/// change), for as long as one project is open.
	/// </summary>
	public class SymbolSheetStateManager
	{
		private static Hashtable m_states = new Hashtable();

		public static void Add(SymbolItemStateDisplay state, int symbol_sheet_id)
		{
			m_states[symbol_sheet_id] = state;
		}

		/// <summary>
		/// The stored state of the sheet, or null.
		/// </summary>
		public static SymbolItemStateDisplay GetDisplaySymbolItem(int symbol_sheet_id)
		{
			return (SymbolItemStateDisplay)m_states[symbol_sheet_id];
		}

		/// <summary>
		/// A project is being opened: the states of the previous one no longer apply.
		/// </summary>
		public static void NPJ_OpenProcess()
		{
			m_states.Clear();
		}

		/// <summary>
		/// The IDs of the sheets opened in the editor since the project was opened.
		/// </summary>
		public static ArrayList GetAccessSymbolSheetIntArray()
		{
			return new ArrayList(m_states.Keys);
		}
	}

	/// <summary>
	/// Display bookkeeping of a symbol sheet: row positions, selection and redrawing.
	/// </summary>
	public class SymbolSheetDisplayUpdateManager
	{
		private ArrayList m_symbol_items;
		private ArrayList m_display_symbols;

		public SymbolSheetDisplayUpdateManager(ArrayList symbol_items, ArrayList display_symbols)
		{
			m_symbol_items = symbol_items;
			m_display_symbols = display_symbols;
		}

		/// <summary>
		/// Redraws the given item and every item after it.
		/// </summary>
		public void FromResumeDataBind(SymbolItem from_item)
		{
			bool found = false;
			for (int i = 0; i < m_symbol_items.Count; i++)
			{
				if (m_symbol_items[i].Equals(from_item))
				{
					found = true;
				}
				if (found)
				{
					((SymbolItem)m_symbol_items[i]).ResumeBinding();
				}
			}
		}

		/// <summary>
		/// Clears the current and selected marks of every row.
		/// </summary>
		public static void DisplaySymbolSelectStateClear(ArrayList display_symbols)
		{
			foreach (DisplaySymbol ds in display_symbols)
			{
				ds.IsCurrent = false;
				ds.IsSelected = false;
			}
		}

		/// <summary>
		/// Gives every row its Top: visible rows that take a line (blank, symbol, group start) one
		/// SymbolItem.DefaultHeight each, in order; the others the position they are at. Returns the
		/// height of the content.
		/// </summary>
		public static int SetSymbolHeight(ArrayList display_symbols)
		{
			int pos = 0;
			foreach (DisplaySymbol ds in display_symbols)
			{
				ds.Top = pos;
				if (ds.IsVisible && (ds.IsBlank || ds.IsSymbol || ds.IsLevel1Start || ds.IsLevel2Start))
				{
					pos += SymbolItem.DefaultHeight;
				}
			}
			return pos;
		}
	}
}
