/*
 * Copies and pastes symbol rows of a symbol sheet through the system clipboard. On the copy side,
 * the selected display symbols are located, analyzed into a section and gathered together with
 * their whole groups. SymbolPaste reads the clipboard text and imports each symbol line into a
 * temporary DataTable shaped like the project's Symbol table. It then normalizes the rows,
 * validates group pairing, sequence, relevance and nesting height against the cursor state at the
 * paste anchor, and inserts the rows into the sheet. The clipboard tables are fields filled by
 * SymbolPaste, so ChangeUnknownDataType, ChangeDataNumberZeroToOne and GetClipBoardShowLine need a
 * prior SymbolPaste call that got past table creation.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;

using ObsaTia.Data;
using ObsaTia.Class.Import;
using APSTEnv;
using APSTLw;

namespace ObsaTia.Class.Symbol {
	/// <summary>
	/// T_SymbolのCopy/Paste管理クラス
	/// </summary>
	public class SymbolCopyManager : SymbolSectionInfoAnalyzer {
		private Lw lw = new Lw("SymbolCopyManager");
		private DataTable symbol_data_in_clipboard;
		private DataTable used_id_table_in_clipboard;

		public SymbolCopyManager(ArrayList display_symbols) : base(display_symbols) {
			m_display_symbols = display_symbols;
		}

		/// <summary>
		/// 連続帯開始位置の解析[GetBeginCursorStateを使うべき]
		/// </summary>
		/// <returns></returns>
		public T_Symbol GetSelectStartT_Symbol() {
			// Returns the first selected entry in display order, or null when none is selected;
			// every entry must be a DisplaySymbol, or the cast throws.
			for(int i=0; i<m_display_symbols.Count; i++) {
				DisplaySymbol ds = (DisplaySymbol)m_display_symbols[i];
				if(ds.IsSelected) {
					return ds;
				}
			}
			return null;
		}

		/// <summary>
		/// 連続帯終了位置の解析[GetEndCursorStateを使うべき]
		/// </summary>
		/// <returns></returns>
		public T_Symbol GetSelectEndT_Symbol() {
			// Same search from the end of the list, giving the last selected entry.
			for(int i=m_display_symbols.Count-1; i>=0; i--) {
				DisplaySymbol ds = (DisplaySymbol)m_display_symbols[i];
				if(ds.IsSelected) {
					return ds;
				}
			}
			return null;
		}

		/// <summary>
		/// 連続帯開始位置の解析
		/// </summary>
		/// <returns></returns>
		private CursorStateInfo GetBeginCursorState() {
			CursorStateInfo csi;
			T_Symbol t = GetSelectStartT_Symbol();

			if(t != null) {
				csi = GetCursorState(t);
				return csi;
			} else {
				return null;
			}
		}

		/// <summary>
		/// 連続帯終了位置の解析
		/// </summary>
		/// <returns></returns>
		private CursorStateInfo GetEndCursorState() {
			CursorStateInfo csi;
			T_Symbol t = GetSelectEndT_Symbol();

			if(t != null) {
				csi = GetCursorState(t);
				return csi;
			} else {
				return null;
			}
		}

		/// <summary>
		/// 選択されている連続帯領域を解析する
		/// </summary>
		/// <returns></returns>
		public SectionInfo GetSectionInfo() {
			// Both states are null when nothing is selected, and they are passed on unchanged.
			CursorStateInfo begin = GetBeginCursorState();
			CursorStateInfo end = GetEndCursorState();

			return GetSectionInfo(begin, end);
		}
		
		/// <summary>
		/// Collects the entries from the section's start index to its end index inclusive. A
		/// level-1 or level-2 start pulls in every following entry up to the first matching end
		/// edge, even past the section end, and the outer loop resumes after that edge. Standalone
		/// symbols and blanks are added, and other entries are dropped. Each start needs an end
		/// later in the list, or the indexing runs past the ArrayList and throws.
		/// </summary>
		public ArrayList ClipBoardInSymbolArray(SectionInfo current_sec) {
			ArrayList all_clipboard_symbols = new ArrayList();

			for(int i=current_sec.start_info.Index; i<=current_sec.end_info.Index; i++) {
				DisplaySymbol ds = (DisplaySymbol)m_display_symbols[i];

				if(ds.IsLevel1Start) {
					all_clipboard_symbols.Add(ds);
					while(true) {
						i++;
						ds = (DisplaySymbol)m_display_symbols[i];
						all_clipboard_symbols.Add(ds);
						if(ds.IsLevel1End) {
							break;
						}
					}
				} else if(ds.IsLevel2Start) {
					all_clipboard_symbols.Add(ds);
					while(true) {
						i++;
						ds = (DisplaySymbol)m_display_symbols[i];
						all_clipboard_symbols.Add(ds);

						if(ds.IsLevel2End) {
							break;
						}
					}
				} else if(ds.IsSymbol || ds.IsBlank) {
					all_clipboard_symbols.Add(ds);
				}
			}

			return all_clipboard_symbols;
		}
		#region クリップボードチェック

		/// <summary>
		/// Imports each non-Other clipboard line as one symbol. The line is parsed into a 15-slot
		/// field array, which is then imported into clipboard_table along with used_id_tmp_table.
		/// The 1-based line number i+1 is passed to both steps, and device_order carries across
		/// lines by ref. The first failure returns false and leaves the rows already imported in
		/// the tables.
		/// </summary>
		protected bool InsertClipBoardTable(string[] lines, int SymbolSheetID, DataTable clipboard_table, DataTable used_id_tmp_table) {
			int device_order = 0;
			for(int i=0; i<lines.Length; i++) {
				ClipDataType type = CopyManager.CheckStringType(lines[i]);
				if(type == ClipDataType.Other) {
					continue;
				}
				object[] reproduction_data = new object[15];

				T_Symbol t_sy = new T_Symbol();
				T_UsedIDTable t_uit = new T_UsedIDTable();
				t_uit.SetRow(used_id_tmp_table);

				SymbolDataReproduction reprodution = 
					new SymbolDataReproduction(lines[i], false);
				if(reprodution.Reproduction(SymbolSheetID, i+1, ref device_order, ref reproduction_data) == false) {
					return false;
				}
				if(t_sy.Import(reproduction_data, SymbolSheetID, false, i+1, clipboard_table, used_id_tmp_table) == false) {
					return false;
				}
			}

			return true;
		}


		/// <summary>
		/// Only the counts are compared: equal numbers of starts and ends on each level pass,
		/// whatever their order.
		/// </summary>
		private bool CompPairGroupEdge(SectionInfo section_info) {
			if(section_info.LevelOneStartArray.Count != section_info.LevelOneEndArray.Count) {
				return false;
			}
			if(section_info.LevelTwoStartArray.Count != section_info.LevelTwoEndArray.Count) {
				return false;
			}
			return true;
		}

		#endregion

		#region クリップボード取込み
		/// <summary>
		/// Builds an empty table with the same column names and types as the project's Symbol
		/// table; only names and types are copied.
		/// </summary>
		private DataTable CreateSymbolDataTable() {
			DataTable dt = new DataTableEX("SymbolDataInClipBoard");
			for(int i=0; i<TableManager.NPJTables.Symbol.Columns.Count; i++) {
				dt.Columns.Add(
					TableManager.NPJTables.Symbol.Columns[i].ColumnName,
					TableManager.NPJTables.Symbol.Columns[i].DataType
					);
			}
			return dt;
		}

		/// <summary>
		/// Rows are inserted one by one at the anchor. SymbolInsert is called on the entry at the
		/// anchor, the entry now at that index is taken as the new one, the clipboard row is copied
		/// into it, and the anchor moves on by one. For example, three rows pasted at anchor 5 land
		/// at indices 5, 6 and 7. The first pasted entry that is not a group edge is then passed to
		/// DataTypeChange; if every row is a group edge, no type change is made.
		/// </summary>
		private void ClipBoardToSymbolSheet(DataTable symbol_data_in_clipboard,int PasteAnchorDisplayIndex) {
			DisplaySymbol ds_type_change = null;
			// クリップボードテストテーブルからシンボルシートテーブルに貼付け
			for(int i=0; i<symbol_data_in_clipboard.Rows.Count; i++) {
				DisplaySymbol target = (DisplaySymbol)m_display_symbols[PasteAnchorDisplayIndex];
				target.SymbolInsert();
				DisplaySymbol insert = (DisplaySymbol)m_display_symbols[PasteAnchorDisplayIndex];

				T_Symbol from = new T_Symbol();
				from.Row = symbol_data_in_clipboard.Rows[i];
				from.CopyToEx(insert.Row);

				if(ds_type_change == null && !insert.IsGroupEdge) {
					ds_type_change = insert;
				}
				PasteAnchorDisplayIndex++;
			}

			if(ds_type_change!=null) {
				T_SymbolSheet sy_sheet = new T_SymbolSheet();
				sy_sheet.SetRow(ds_type_change.SymbolSheetID);
				SymbolFieldChangeManager changer = new SymbolFieldChangeManager(sy_sheet, m_display_symbols);
				changer.DataTypeChange(ds_type_change);
			}

		}
		/// <summary>
		/// The clipboard height is 2 if it holds any level-2 start, 1 if it holds only level-1
		/// starts, and 0 otherwise. LEVEL1 and LEVEL2_1 refuse any grouped clipboard, LEVEL2
		/// refuses only height 2, and every other state accepts all. Each refusal shows the paste
		/// format error.
		/// </summary>
		public bool ClipBoardGroupHeightCheck(SectionInfo clipboard_secinfo, CursorStateInfo csi) {
			int clip_height = 0;
			if(clipboard_secinfo.LevelTwoStartArray.Count > 0) {
				clip_height = 2;
			} else if(clipboard_secinfo.LevelOneStartArray.Count > 0) {
				clip_height = 1;
			} else {
				clip_height = 0;
			}

			//LEVEL0の場合は何も処理することが無い
			if(csi.State != CursorState.LEVEL0) {
				if(csi.State == CursorState.LEVEL1) {
					if(clip_height == 2 || clip_height == 1) {
						MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);
						return false;
					}
				} else if(csi.State == CursorState.LEVEL2_1) {
					if(clip_height == 1 || clip_height == 2) {
						MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);
						return false;
					}
				} else if(csi.State == CursorState.LEVEL2) {
					if(clip_height == 2) {
						MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Any row whose data type is UNKNOWN becomes WORD_SIGNED, through a T_Symbol bound to that
		/// row.
		/// </summary>
		protected void ChangeUnknownDataType() {
			foreach(DataRow row in symbol_data_in_clipboard.Rows) {
				T_Symbol symbol = new T_Symbol();
				symbol.Row = row;
				if(symbol.DataType == DataTypeNumber.UNKNOWN) {
					symbol.DataType = DataTypeNumber.WORD_SIGNED;
				}
			}
		}

		/// <summary>
		/// For symbols and blanks, a DeviceCountEnd of exactly the string "0" becomes "1"; any
		/// other value, such as "00", is left alone.
		/// </summary>
		protected void ChangeDataNumberZeroToOne() {
			foreach(DataRow row in symbol_data_in_clipboard.Rows) {
				T_Symbol symbol = new T_Symbol();
				symbol.Row = row;
				if(symbol.IsSymbol || symbol.IsBlank) {
					if(symbol.DeviceCountEnd == "0") {
						symbol.DeviceCountEnd = "1";
					}
				}
			}

		}

		private bool ClipBoardDataCheck() {

			return true;
		}

		/// <summary>
		/// クリップボードからシンボルシートへの貼り付け
		/// </summary>
		/// <param name="SymbolSheetID"></param>
		/// <param name="PasteAnchorDisplayIndex"></param>
		/// <returns></returns>
		public bool SymbolPaste(int SymbolSheetID, int PasteAnchorDisplayIndex) {
			ClipDataType result = CopyManager.CheckClipboard();
			if(result != ClipDataType.Symbol) {
				return false;
			}
			IDataObject cb_data_obj = Clipboard.GetDataObject();
			string string_sheet = (string)cb_data_obj.GetData(DataFormats.Text);
			// Splits on '\n' only, so with CR-LF text each line keeps its trailing '\r'.
			string [] lines = string_sheet.Split('\n');

			// 事前解析ループ １回目
			for(int i=0; i<lines.Length; i++) {
				// Every line must be a symbol line or Other; any other kind rejects the whole
				// paste before anything is imported.
				ClipDataType type = CopyManager.CheckStringType(lines[i]);
				if(type!=ClipDataType.Symbol && type != ClipDataType.Other) {
					MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);
					return false;
				}
			}

			/* SymbolData取得 */
			symbol_data_in_clipboard = CreateSymbolDataTable();
			
			used_id_table_in_clipboard = new DataTableEX();
			T_UsedIDTable.CreateTmpTable(used_id_table_in_clipboard);
			
			if(InsertClipBoardTable(lines, SymbolSheetID, symbol_data_in_clipboard, used_id_table_in_clipboard) == false) {
				return false;
			}

			// Runs after the import and before the analysis, so every check below sees the
			// normalized values.
			ChangeUnknownDataType();
			ChangeDataNumberZeroToOne();

			//クリップボード内容の解析 解析結果のテーブルからセクション情報を取り出す
			//まずは、selecteitem_array に対して連続帯解析を行う。
			ArrayList display_symbols = SymbolSheetDataManager.GetDisplay_T_SymbolArray(symbol_data_in_clipboard);
			SymbolSectionInfoAnalyzer clipboard_analyzer = new SymbolSectionInfoAnalyzer(display_symbols);
			// Section analysis spans the whole clipboard, from its first entry to its last; this
			// needs at least one imported row, or reading element 0 throws.
			T_Symbol start = (T_Symbol)display_symbols[0];
			T_Symbol end = (T_Symbol)display_symbols[display_symbols.Count-1];
			SectionInfo clipboard_secinfo = clipboard_analyzer.GetSectionInfo(clipboard_analyzer.GetCursorState(start),
				clipboard_analyzer.GetCursorState(end));

			if(CompPairGroupEdge(clipboard_secinfo)==false) {
				MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);
				return false;
			}

			//---------　事前解析ループ　２回目開始
			Checker.SymbolSequenceChecker sequence_checker = new Checker.SymbolSequenceChecker(display_symbols);
			if(sequence_checker.Check() == false) {
				MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);
				return false;
			}

			Checker.SymbolRelevantChecker relevant_checker = new Checker.SymbolRelevantChecker(display_symbols);
			if(relevant_checker.Check() == false) {
				MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);
				return false;
			}

			// PasteAnchorDisplayIndex must be a valid index into the sheet's display list.
			DisplaySymbol current_pos = (DisplaySymbol)m_display_symbols[PasteAnchorDisplayIndex];
			//---------　事前解析ループ　２回目終了

			SymbolSectionInfoAnalyzer current_analyzer = new SymbolSectionInfoAnalyzer(m_display_symbols);

			CursorStateInfo current_csi = null;

			// A group start at the anchor is judged by the entry just before it, so pasting there
			// is treated as pasting ahead of the group; at index 0 the state is FLAT at index 0.
			// From here on, current_pos refers to that previous entry, and the head operations
			// below scan from it.
			if(current_pos.IsLevel1Start || current_pos.IsLevel2Start) {
				if(current_pos.GetDisplayIndex() != 0) {
					current_pos = (DisplaySymbol)m_display_symbols[current_pos.GetDisplayIndex()-1];
					current_csi = current_analyzer.GetCursorState(current_pos);
				} else {
					current_csi = new CursorStateInfo();
					current_csi.Index = 0;
					current_csi.State = CursorState.FLAT;
				}
			} else {
				current_csi = current_analyzer.GetCursorState(current_pos);
			}
			
			//クリップボードの高さチェック 
			if(ClipBoardGroupHeightCheck(clipboard_secinfo, current_csi) == false) {
				return false;
			}

			//クリップボードの中身のチェック
			//チェック内容 psr_pack処理 番地作成処理
			//データをインポートしたテーブルでチェック
			SymbolClipboardAna scAna = new SymbolClipboardAna(symbol_data_in_clipboard);
			ClipBoardSymbolsState csState = scAna.Analyze();
			if( csState == ClipBoardSymbolsState.ErrorConstruction ) {
				MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);
				return false;
			}

			//挿入先の高さに応じた貼り付け時の処理
			if(current_csi.IsInBitTypeArray) {
				if(current_csi.IsBitTypeGroupComboHead) {
					if(clipboard_secinfo.IsBitSeriesCondition) {
						if(csState == ClipBoardSymbolsState.InsertBitArrayHeadAndMember || csState == ClipBoardSymbolsState.InsertBitArrayHead) {
							BitArrayHeadAltOperation(current_csi, current_pos, current_analyzer, scAna);
						}
						ClipBoardToSymbolSheet(symbol_data_in_clipboard, PasteAnchorDisplayIndex);
					} else {
						MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);
						return false;
					}
				} else if(clipboard_secinfo.IsBitSeriesCondition && csState == ClipBoardSymbolsState.InsertBitArrayHeadAndMember) {
					ClipBoardToSymbolSheet(symbol_data_in_clipboard, PasteAnchorDisplayIndex);
				} else {
					MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);
					return false;
				}
			} else if(current_csi.IsInWordTypeArray) {
				// 挿入先がWORD系待機列であるとき
				if(current_csi.IsWordTypeGroupComboHead) {
					// 挿入先連続帯の先頭操作ボタンであるとき
					if(csState == ClipBoardSymbolsState.InsertWordArrayHead) {
						// クリップボードの先頭が待機列頭になっているとき
						WordArrayHeadAltOperation(current_csi, current_pos, current_analyzer, scAna);
						ClipBoardToSymbolSheet(symbol_data_in_clipboard, PasteAnchorDisplayIndex);
					} else if(csState == ClipBoardSymbolsState.InsertWordArrayHeadAndMember) {
						// クリップボードの先頭が待機列頭でないとき
						WordArrayHeadAltOperation(current_csi, current_pos, current_analyzer, scAna);
						ClipBoardToSymbolSheet(symbol_data_in_clipboard, PasteAnchorDisplayIndex);
					} else if(csState == ClipBoardSymbolsState.InsertWordArrayMember) {
						// クリップボードが末端部だけのとき
						MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);
						return false;
					} else {
						MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);  //末端部待機列のとき（終端部待機列から備考欄を除いたもの）
						return false;
					}
				} else if(current_csi.IsLevel1WordTypeGroupHead) {
					// 選択位置が番地付け済み待機列の単独ボタンのとき
					if(csState == ClipBoardSymbolsState.InsertWordArrayHead) {
						// クリップボードの先頭が待機列単独の先端部であるとき（あるいは単独の先端備考欄も含む）
						MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);
						return false;
					} else if(csState == ClipBoardSymbolsState.InsertWordArrayHeadAndMember) {
						// クリップボードの先頭が何か1-Flatデバイスであるとき
						ClipBoardToSymbolSheet(symbol_data_in_clipboard, PasteAnchorDisplayIndex);
					} else if(csState == ClipBoardSymbolsState.InsertWordArrayMember) {
						// クリップボードが末端部だけのとき
						MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);
						return false;
					} else {
						MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);//クリップボードが単独の待機列のとき
						return false;
					}
				} else {
					// その他の場所。つまり通常の待機列挿入先であるとき
					if(csState == ClipBoardSymbolsState.InsertWordArrayHead) {
						// クリップボードの先頭が待機列頭であるとき
						MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);
						return false;
					} else if(csState == ClipBoardSymbolsState.InsertWordArrayHeadAndMember) {
						// クリップボードの先頭が待機列頭でないとき
						ClipBoardToSymbolSheet(symbol_data_in_clipboard, PasteAnchorDisplayIndex);
					} else if(csState == ClipBoardSymbolsState.InsertWordArrayMember) {
						// クリップボードが末端部だけのとき
						ClipBoardToSymbolSheet(symbol_data_in_clipboard, PasteAnchorDisplayIndex);
					} else {
						MessageManager.ErrorMessage(MMK.SYMBOLSHEET_PASTE, MMK.PASTE_FORMAT_ERROR_MESSAGE);//末端部待機列のとき（終端部待機列から備考欄を除いたもの）
						return false;
					}
				}
			} else {
				// Outside any typed array both branches paste the same way, so the paste always
				// goes ahead here.
				if(current_csi.State != CursorState.LEVEL0) {
					ClipBoardToSymbolSheet(symbol_data_in_clipboard, PasteAnchorDisplayIndex);
				} else {
					ClipBoardToSymbolSheet(symbol_data_in_clipboard, PasteAnchorDisplayIndex);
				}
			}

			return true;
		}

		/// <summary>
		/// Scans forward from insert_ds while each entry's cursor state is a word combo head, and
		/// keeps the last such entry. If that entry is a word symbol not marked plus, the clipboard
		/// head takes its Straight and the entry is set to 1: with Straight 3, the clipboard head
		/// gets 3 and the sheet entry gets 1. This runs before the rows are copied into the sheet.
		/// If insert_ds itself is not a combo head, nothing changes.
		/// </summary>
		private void WordArrayHeadAltOperation(CursorStateInfo csi, DisplaySymbol insert_ds, SymbolSectionInfoAnalyzer ssia, SymbolClipboardAna sca) {
			if(csi.IsWordTypeGroupComboHead) {
				T_Symbol after_head = null;

				for(int i=insert_ds.GetDisplayIndex(); i<m_display_symbols.Count; i++) {
					T_Symbol after_head_candidate = (T_Symbol)m_display_symbols[i];
					if(ssia.GetCursorState(after_head_candidate).IsWordTypeGroupComboHead) {
						after_head = after_head_candidate;
					} else {
						break;
					}
				}

				if(after_head != null && after_head.IsWordSymbol && !after_head.IsPlus) {
					T_Symbol clip_head = sca.GetHeadSymbol();

				    // Straightの入れ替えを行う
					clip_head.Straight = after_head.Straight;
					after_head.Straight = 1;
				}
			}
		}

		/// <summary>
		/// Same scan and Straight swap as WordArrayHeadAltOperation, applied to bit combo heads and
		/// bit symbols.
		/// </summary>
		private void BitArrayHeadAltOperation(CursorStateInfo csi, DisplaySymbol insert_ds, SymbolSectionInfoAnalyzer ssia, SymbolClipboardAna sca) {
			if(csi.IsBitTypeGroupComboHead) {
				T_Symbol after_head = null;

				for(int i=insert_ds.GetDisplayIndex(); i<m_display_symbols.Count; i++) {
					T_Symbol after_head_candidate = (T_Symbol)m_display_symbols[i];
					if(ssia.GetCursorState(after_head_candidate).IsBitTypeGroupComboHead) {
						after_head = after_head_candidate;
					} else {
						break;
					}
				}

				if(after_head != null && after_head.IsBitSymbol && !after_head.IsPlus) {
					T_Symbol clip_head = sca.GetHeadSymbol();

					// Straightの入れ替えを行う
					clip_head.Straight = after_head.Straight;
					after_head.Straight = 1;
				}
			}
		}

		/// <summary>
		/// クリップボード上のシンボルデータのうち行数( 備考欄終端は含まない）
		/// </summary>
		/// <returns></returns>
		public int GetClipBoardShowLine() {
			// Counts the clipboard rows that are not level-1 or level-2 end edges, reusing one
			// T_Symbol for every row.
			int counter = 0;
			T_Symbol symbol = new T_Symbol();
			foreach(DataRow row in symbol_data_in_clipboard.Rows) {
				symbol.Row = row;
				if(symbol.IsLevel1End) {
					continue;
				}
				if(symbol.IsLevel2End) {
					continue;
				}
				counter++;
			}
			return counter;
		}
		#endregion
	}
	
}
