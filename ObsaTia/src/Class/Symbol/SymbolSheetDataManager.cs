/*
 * Reads the rows of one symbol sheet from TableManager.NPJTables.Symbol, turns them into T_Symbol
 * lists for display, and measures them against a limit of 1500 visible lines. Rows marked as a
 * level 1 or level 2 end are left out of display lists and out of line counts. Once the visible
 * count reaches 1500, GetSpareSymbolNumber and IsThereSymbolDataInOverZone ask
 * GetLastShowLineDisplaySymbolWithLastGroupEdge where the meaningful data stops, then scan from
 * that point. Those methods cast list elements to DisplaySymbol and index the list by
 * GetDisplayIndex, so the list must hold DisplaySymbol objects whose display index matches their
 * position.
 */
using System;
using System.Data;
using System.Collections;

using APSTEnv;
using APSTLw;

namespace ObsaTia.Class.Symbol
{
	/// <summary>
	/// シンボルシートのデータを扱います。
	/// </summary>
	public class SymbolSheetDataManager
	{
		private static APSTLw.Lw lw = new APSTLw.Lw("SymbolSheetDataManager");

		// オーバーゾーンを考慮しない表示行数の上限
		private const int OVER_ZONE_LINE = 1500;

		/// <summary>
		/// 表示可能な1シートのシンボルDataRowの取得を行います
		/// </summary>
		/// <param name="symbol_sheet_id">シンボルシートID</param>
		/// <returns>DataRow配列</returns>
		static public DataRow[] GetDisplaySymbolDatas( int symbol_sheet_id )
		{
			// Rows come back ordered by NumberInSheet, with both level-end attributes already
			// filtered out in the query itself.
			DataRow[] dr = 
				TableManager.NPJTables.Symbol.Select( SymbolColumn.SymbolSheetID.ToString() + " = " + symbol_sheet_id + 
				" AND " + SymbolColumn.Attribute.ToString() +" <> " + (int)T_Symbol.ATTRIBUTE.LEVEL1_END +
				" AND " + SymbolColumn.Attribute.ToString() +" <> " + (int)T_Symbol.ATTRIBUTE.LEVEL2_END,
				SymbolColumn.NumberInSheet.ToString());

			// The assertion runs only in debug builds and expects more than two rows. Release
			// builds return whatever was found, even an empty array.
			System.Diagnostics.Debug.Assert( dr.Length > 2 );
			return dr;
		}

		/// <summary>
		/// Filters in memory by the same two attributes as GetDisplaySymbolDatas, but keeps the
		/// table's own row order instead of sorting.
		/// </summary>
		static public ArrayList GetDisplay_T_SymbolArray(DataTable input_table)
		{
			ArrayList array_list = new ArrayList(input_table.Rows.Count);

			for (int i = 0; i < input_table.Rows.Count; ++i)
			{
				T_Symbol row = new T_Symbol();

				row.Row = (DataRow)input_table.Rows[i];

				// 表示不可属性のシンボルの場合は、無視するようにする。(続きを表示しない為)
				if( row.Attribute != (int)T_Symbol.ATTRIBUTE.LEVEL1_END &&
					row.Attribute != (int)T_Symbol.ATTRIBUTE.LEVEL2_END )
				{
					array_list.Add( row );
				}
			}

			return array_list;
		}

		static public ArrayList GetDisplay_T_SymbolArray( int symbol_sheet_id )
		{
			ArrayList array_list = new ArrayList();

			DataRow[] drs = SymbolSheetDataManager.GetDisplaySymbolDatas( symbol_sheet_id );
			
			foreach ( DataRow dr in drs )
			{
				T_Symbol ts = new T_Symbol();

				ts.Row = dr ;

				array_list.Add( ts );
			}

			return array_list;
		}

		/// <summary>
		/// The sheet must have a LEVEL2_END row: with none, reading dr[0] throws, and with several,
		/// only the first one found is returned.
		/// </summary>
		static public DataRow GetSymbolSheetEnd( int symbol_sheet_id )
		{
			DataRow [] dr = 
				TableManager.NPJTables.Symbol.Select( SymbolColumn.SymbolSheetID.ToString() + " = " + symbol_sheet_id + 
				" AND " + SymbolColumn.Attribute.ToString() +" = " + (int)T_Symbol.ATTRIBUTE.LEVEL2_END );


			return dr[0];

		}

		/// <summary>
		/// オーバーゾーンを考慮しない表示行数を返す
		/// </summary>
		/// <param name="symbol_sheet_id">シンボルシートID</param>
		/// <returns>オーバーゾーンを考慮しない表示行数</returns>
		static public int GetShowDisplayLine( int symbol_sheet_id )
		{
			// This query excludes LEVEL1END3 and LEVEL2END3, not the LEVEL1_END and LEVEL2_END
			// used above, and then takes two rows off the count; for example, 1502 matching rows
			// give 1500.
			DataRow[] dr = 
				TableManager.NPJTables.Symbol.Select( SymbolColumn.SymbolSheetID.ToString() + " = " + symbol_sheet_id + 
				" AND " + SymbolColumn.Attribute.ToString() +" <> " + (int)T_Symbol.ATTRIBUTE.LEVEL1END3 +
				" AND " + SymbolColumn.Attribute.ToString() +" <> " + (int)T_Symbol.ATTRIBUTE.LEVEL2END3);

			return dr.Length - 2;
		}

		/// <summary>
		/// displaySymbolの中から、レベル1,2終了ではないシンボル数を取得する
		/// </summary>
		/// <param name="display_symbol">表示シンボル用配列</param>
		/// <returns>レベル1,2終了ではないシンボル数</returns>
		static public int GetShowDisplayLine( ArrayList display_symbol )
		{
			int symbol_line = 0;

			foreach ( T_Symbol ts in display_symbol ) 
			{
				if ( !ts.IsLevel1End && !ts.IsLevel2End )
				{
					symbol_line ++;
				}
			}

			return symbol_line;
		}

		/// <summary>
		/// すべての行にオーバーゾーンを考慮させた場合の
		/// 意味ある最後のデータを取得します
		/// </summary>
		/// <param name="display_symbol">表示シンボル用配列</param>
		/// <returns>意味ある最後のデータ</returns>
		static private T_Symbol GetLastShowLineDisplaySymbolWithLastGroupEdge( ArrayList display_symbol )
		{
			T_Symbol top_symbol = null;

			int show_array_list_count = 0;

			for ( int i = 0 ; i < display_symbol.Count ; i++ )
			{
				DisplaySymbol ts = (DisplaySymbol)display_symbol[i];

				// レベル1,2終了ではないものをカウントする	
				if ( !ts.IsLevel1End && !ts.IsLevel2End )
				{
					top_symbol = ts;
					show_array_list_count++;
				}

				// オーバーゾーンを考慮しない表示行数が上限の場合は
				// 次の行を調べて見やすく終わらせる
				if ( OVER_ZONE_LINE == show_array_list_count )
				{
					// 配列の最後であれば終了
					if ( i + 1 == display_symbol.Count )
					{
						break;
					}
					else
					{
						// 次がレベル終了でなければそのまま終了する
						DisplaySymbol ts1 = (DisplaySymbol)display_symbol[i + 1];
						if ( !ts1.IsLevel1End && !ts1.IsLevel2End )
						{
							break;
						}
						else
						{
							top_symbol = ts1;
							break;
						}
					}
				}
			}
			return top_symbol;
		}

		/// <summary>
		/// 余裕行数を取得します
		/// </summary>
		/// <param name="display_symbol">表示シンボル用配列</param>
		/// <returns>余裕行数</returns>
		static public int GetSpareSymbolNumber( ArrayList display_symbol )
		{
			// オーバーゾーンを考慮しない行数をカウント
			int count = 0;

			// 余り行数をカウントするためにシンボルが入力されている行数を求める
			int symbol_line = GetShowDisplayLine( display_symbol );

			// Under the limit, the spare count is the room left plus any blank lines at the end;
			// for example, 1200 visible lines with the last 5 blank give 300 + 5 = 305. At or over
			// the limit, only the blank lines running back from the last meaningful line count as
			// spare.
			if ( OVER_ZONE_LINE <= symbol_line )
			{
				// ゾーン上限行数以上の場合は
				// オーバーゾーンを考慮し、意味のあるデータの最後の場所
				// を取得
				T_Symbol oz_top_line_symbol = GetLastShowLineDisplaySymbolWithLastGroupEdge( display_symbol );

				// 求めた位置から前へ続く空白行を余裕行数としてカウント
				for ( int i = oz_top_line_symbol.GetDisplayIndex() ; i >= 0 ; i-- )
				{
					T_Symbol ts = (T_Symbol)display_symbol[i] ;
					if ( !ts.IsBlank )
					{
						break;
					}
					count ++ ;
				}
			}
			else
			{
				// ゾーン上限行数に達していない場合は
				// 余裕行数を 上限行数 - 使っているシンボル数　で求める
				count = OVER_ZONE_LINE - symbol_line;

				// 配列の終わりから続く空白行を余裕行数としてカウント
				for ( int i = display_symbol.Count-1 ; i >= 0 ; i-- )
				{
					DisplaySymbol ts = (DisplaySymbol)display_symbol[i] ;
					if ( !ts.IsBlank )
					{
						break;
					}
					count ++ ;
				}
			}
			return count;
		}

		/// <summary>
		/// オーバーゾーンにシンボルデータが存在するか
		/// </summary>
		/// <param name="display_symbol">表示シンボル用配列</param>
		/// <returns>存在する場合はTrue</returns>
		static public bool IsThereSymbolDataInOverZone( ArrayList display_symbol )
		{
			// 表示シンボルに存在する行数をカウントする
			int symbol_line = GetShowDisplayLine( display_symbol );

			// オーバーゾーン行数以上存在する場合は
			if ( OVER_ZONE_LINE <= symbol_line )
			{
				// オーバーゾーンを考慮し、意味のあるデータの最後の場所
				// を取得
				T_Symbol oz_top_line_symbol = GetLastShowLineDisplaySymbolWithLastGroupEdge( display_symbol );

				// 求めた次の位置から配列の終わりまでにシンボルデータがあるか調べる
				for ( int i = oz_top_line_symbol.GetDisplayIndex()+1 ; i < display_symbol.Count ; i++ )
				{
					T_Symbol ts = (DisplaySymbol)display_symbol[i] ;
					if ( !ts.IsBlank && !ts.IsLevel1End && !ts.IsLevel2End )
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				// オーバーゾーン行数に達していないので、当然ないです
				return false;
			}
		}

		/// <summary>
		/// 全零件シート最大行数を超えているかをチェックする
		/// </summary>
		/// <param name="display_symbol">表示シンボル用配列</param>
		/// <param name="show_msg_dialog">メッセージを表示するか</param>
		/// <param name="dialog_caption_key">メッセージ表示用のダイアログキャプションキー</param>
		/// <returns>余裕行数がある場合はTrue</returns>
		static public bool CheckMaxSymbolLine( ArrayList display_symbol , bool show_msg_dialog , KeyString dialog_caption_key )
		{
			// 余裕行数を求める
			int count = GetSpareSymbolNumber( display_symbol );

			// 余裕行数がないかをチェック
			if ( count <= 0 )
			{
				if ( show_msg_dialog )
				{
					MessageManager.InformationMessage( dialog_caption_key , MMK.EXCEEDED_NUMBER_OF_SYMBOL_SHEET );
				}
				return false;
			}
			return true;
		}

	}
}
