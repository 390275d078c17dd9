/*
 * Generates symbol names that are unique within a symbol DataTable, maps data-type indices to
 * names and name suffixes, and copies symbol or global-definition rows to the clipboard as tab-led
 * text between <npj> lines. Name generation builds a candidate from the device address and the
 * data-type suffix. It then queries the table with a filter that skips the row carrying the
 * symbol's own ID, appending an increasing counter until no other row uses the name.
 * GetNextSymbolName switches to the address-based default form when some results pass 32
 * characters. The type helpers read static arrays on T_Symbol, and the copy methods leave row
 * formatting to CopyManager.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using ObsaTia;
using ObsaTia.Class;
using ObsaTia.Data;
using APSTEnv;
using APSTLw;

namespace DradeVia.Symbol
{
	public class SymbolManager
	{
		#region ロガー
		private static Lw lw = 
			new Lw("SymbolManager");
		#endregion

		#region コンストラクタ
		public SymbolManager()
		{
		}
		#endregion

		#region Symbol DefaultName Getter
		/// <summary>
		/// Nameにデフォルトオブジェクト名を表示する
		/// </summary>
		/// <param name="target"></param>
		/// <returns></returns>
		public static string GetDefaultSymbolName(T_Symbol target)
		{
			// The symbol's own SymbolSheetID is the ID excluded from the clash search, so a symbol
			// never clashes with its current name.
			return SymbolManager.GetDefaultSymbolName(
				(int)target.Property,
				target.Device,
				TableManager.NPJTables.Symbol,
				target.SymbolSheetID);
		}
		/// <summary>
		/// Nameにデフォルトオブジェクト名を表示する
		/// </summary>
		/// <param name="datatype"></param>
		/// <param name="deviceaddress"></param>
		/// <param name="table"></param>
		/// <param name="symbol_id"></param>
		/// <returns></returns>
		public static string GetDefaultSymbolName(int datatype,string deviceaddress,
			DataTable table,		 
			int symbol_id)
		{
			UnManageDLLCaller.GetProhibitionCharactersMessage();

			// An unknown-address mark becomes the localized unknown text; any other address has
			// each prohibited character replaced by an underscore.
			if(deviceaddress == StringManager.GetString(SMK.UnknownAddressMark)) 
				deviceaddress = StringManager.GetString(SMK.COM_UNKOWN);
			else if(deviceaddress.IndexOfAny(StringOperator.ProhibitionCharStrict) != -1)
				foreach(char p in StringOperator.ProhibitionCharStrict)
					deviceaddress = deviceaddress.Replace(p.ToString(),"_");

			string symbolname = "";
			// With an empty address the name is only the underscore and data-type suffix.
			if(deviceaddress != "")
			{
				// The address is cut to 18 characters, so an address of 20 characters keeps its
				// first 18.
				if(deviceaddress.Length > 18)
					deviceaddress = deviceaddress.Substring(0,18);
				// With address D100 and suffix W this gives _D100_W.
				symbolname = "_" + deviceaddress + "_" + DataTypeSymbolPostStr(datatype);
			}
			else
				symbolname = "_" + DataTypeSymbolPostStr(datatype);
			
			// Quotes are doubled by EscapeFilterValue so the name stays one literal in the filter
			// expression.
			DataRow[] r = table.Select("Symbol = '" + EscapeFilterValue(symbolname) + "' AND SymbolID <> " + symbol_id.ToString());
			if(r.Length == 0)
				return symbolname;
			// Tries counters 1 to 1000: if _D100_W and _D100_W1 are taken, _D100_W2 is returned.
			for(int i = 1; i <= 1000; i++)
			{
				r = table.Select("Symbol = '" + EscapeFilterValue(symbolname + i.ToString()) + "' AND SymbolID <> " + symbol_id.ToString());
				if(r.Length == 0)
					return symbolname + i.ToString();
			}
			// Reached only when all 1000 numbered names are taken; the base name is returned
			// although another row uses it.
			return symbolname;
		}
		/// <summary>
		/// 一個次の規約シンボル名を返す。
		/// </summary>
		/// <param name="symbol_name"></param>
		/// <param name="datatype"></param>
		/// <param name="deviceaddress"></param>
		/// <param name="table"></param>
		/// <param name="symbol_id"></param>
		/// <returns></returns>
		public static string GetNextSymbolName(string symbol_name,int datatype,string deviceaddress,
			DataTable table,		 
			int symbol_id)
		{
			// Unlike GetDefaultSymbolName, the address is neither cleaned of prohibited characters
			// nor shortened here.
			if(deviceaddress == StringManager.GetString(SMK.UnknownAddressMark)) 
				deviceaddress = "UnKnown";

			string s = symbol_name;
			// An empty name means no previous name exists, so the address-based default form is
			// built and numbered until free.
			if(s == "")
			{
				s = "_" + deviceaddress + "_" + DataTypeSymbolPostStr(datatype);
				
				DataRow[] r = table.Select("Symbol = '" + EscapeFilterValue(s) + "' AND SymbolID <> " + symbol_id.ToString());
				if(r.Length == 0)
					return s;
				int i = 0;
				while(i < Int32.MaxValue)
				{
					i++;
					r = table.Select("Symbol = '" + EscapeFilterValue(s + i.ToString()) + "' AND SymbolID <> " + symbol_id.ToString());
					if(r.Length == 0)
						return s + i.ToString();
				}
			}
			else if(new System.Text.RegularExpressions.Regex("[0-9]+\\z").IsMatch(s))
			{
				// A name ending in digits has that number raised by one, so Tank09 becomes Tank10,
				// losing the leading zero.
				System.Text.RegularExpressions.Regex rep = new System.Text.RegularExpressions.Regex("[0-9]+\\z");
				System.Text.RegularExpressions.Match m = rep.Match(s);
				string sc = m.ToString();
				long li = 0;
				try
				{
					// A digit run too long for Int64 fails to parse and the trailing number
					// becomes 0.
					li = Int64.Parse(sc);
					li++;
				}
				catch(Exception)
				{
					li = 0;
				}
				s = rep.Replace(s,li.ToString());
				DataRow[] r = table.Select("Symbol = '" + EscapeFilterValue(s) + "' AND SymbolID <> " + symbol_id.ToString());
				if(r.Length == 0)
				{
					// A free name over 32 characters is dropped in favour of the default form,
					// built through the empty-name branch.
					if(s.Length > 32)
						return GetNextSymbolName("",datatype,deviceaddress,table,symbol_id);
					return s;
				}
				// If the raised name is taken a counter is appended, so Tank10 then tries Tank101,
				// Tank102 and onward.
				int i = 0;
				while(i < Int32.MaxValue)
				{
					i++;
					r = table.Select("Symbol = '" + EscapeFilterValue(s + i.ToString()) + "' AND SymbolID <> " + symbol_id.ToString());
					if(r.Length == 0)
						return s + i.ToString();
				}
			}
			else
			{
				// A name without trailing digits is kept if free, otherwise it gets a counter
				// starting at 1.
				DataRow[] r = table.Select("Symbol = '" + EscapeFilterValue(s) + "' AND SymbolID <> " + symbol_id.ToString());
				if(r.Length == 0)
				{
					if(s.Length > 32)
						return GetNextSymbolName("",datatype,deviceaddress,table,symbol_id);
					return s;
				}
				int i = 0;
				while(i < Int32.MaxValue)
				{
					i++;
					r = table.Select("Symbol = '" + EscapeFilterValue(s + i.ToString()) + "' AND SymbolID <> " + symbol_id.ToString());
					if(r.Length == 0)
					{
						string sr = s + i.ToString();
						// A numbered result over 32 characters switches to the default form
						// instead.
						if(sr.Length > 32)
							return GetNextSymbolName("",datatype,deviceaddress,table,symbol_id);
						return s + i.ToString();
					}
				}
			}
			// Reached only if a counter loop runs to Int32.MaxValue without finding a free name.
			return s;
		}

		/// <summary>
		/// フィルタ式に埋め込む文字列のシングルクォートをエスケープする
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string EscapeFilterValue(string value)
		{
			if(value == null)
				return value;
			// A value such as A'B becomes A''B, which a DataTable filter reads as one quoted
			// string.
			return value.Replace("'", "''");
		}
		#endregion

		#region GetDataTypeName		
		/// <summary>
		/// 選択データ型のインデックスに対応している型名称を返す
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public static string GetDataTypeName(int index)
		{
			// For a name array of length 10, indices 0 to 9 give a name, 11 or more give the first
			// label type name, and 10 or a negative index give an empty string.
			if(index >= 0 && index < T_Symbol.DataTypeName.Length)  
				return T_Symbol.DataTypeName[index];
			else if(index > T_Symbol.DataTypeName.Length)
				return T_Symbol.LabelDataTypeName[0];
			return "";
		}
		#endregion
		#region DataTypeSymbolPostStr
		/// <summary>
		/// 選択データ型のインデックスに対応しているシンボル名部分の文字列を返す
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public static string DataTypeSymbolPostStr(int index)
		{
			// The range is checked against DataTypeName, so DataTypeSymbolPostStr needs at least
			// as many entries.
			if(index >= 0 && index < T_Symbol.DataTypeName.Length)  
				return T_Symbol.DataTypeSymbolPostStr[index];
			return "";
		}
		#endregion
		#region GetDataTypeNameList
		/// <summary>
		/// データ名称リストを返す
		/// </summary>
		/// <returns></returns>
		public static string[] GetDataTypeNameList()
		{
			return T_Symbol.DataTypeName;
		}
		#endregion
		#region SymbolCopy
		/// <summary>
		/// シンボル定義のコピー
		/// </summary>
		/// <param name="row"></param>
		public static void SymbolCopy(DataRow[] row,string[] userdef)
		{
			CopyManager cm = new CopyManager();
			// An empty row array yields only the opening and closing <npj> lines.
			string s = "<npj>\r\n";

			for(int i = 0; i < row.Length; i++)
			{
				// The column header comes from the first row's table and is written once, even if
				// that row is detached.
				if(i == 0)
                    s = s + "\t" + cm.MakeSymbolColumnHeader(row[i].Table);
                // Detached rows are skipped; each copied row line starts with a tab.
                if (row[i].RowState != DataRowState.Detached)
                    s = s + "\t" + cm.MakeSymbolCopyString(row[i], cm.GetEditStrings(row[i].Table), userdef);
			}
			s = s + "</npj>\r\n";
			cm.SetClipboard(s);
		}
		#endregion

		#region GlobalDefinitionCopy
		/// <summary>
		/// 共通定義情報行のコピー
		/// </summary>
		/// <param name="row"></param>
		public static void GlobalDefinitionCopy(DataRow row)
		{
			CopyManager cm = new CopyManager();
			string s = "<npj>\r\n";
			// A null row yields only the opening and closing lines; otherwise the header is
			// written and the row data follows unless the row is detached.
			if(row != null)
			{
				s = s + "\t" + cm.MakeColumnHeader(row.Table);
				if(row.RowState != DataRowState.Detached)
					s = s + "\t" + cm.MakeCopyString(row,cm.GetEditStrings(row.Table));
			}
			s = s + "</npj>\r\n";
			cm.SetClipboard(s);
		}
		#endregion
	}
}
