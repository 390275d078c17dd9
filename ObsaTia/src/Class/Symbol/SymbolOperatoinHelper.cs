/*
 * Static helpers that act on one T_Symbol row: they clear its data type and decide whether the row
 * counts as blank. Both blank checks ignore group edge rows.
 */
using System;
using ObsaTia;
using ObsaTia.Class;

namespace ObsaTia.Class.Symbol {
	/// <summary>
	/// シンボルレコードに対する操作を提供するヘルパークラスです。
	/// </summary>
	public class SymbolOperatoinHelper {
		public SymbolOperatoinHelper() {
		}


		/// <summary>
		/// データ型をクリアします。
		/// </summary>
		/// <param name="tsymbol"></param>
		public static void DataTypeClear(T_Symbol tsymbol){
			tsymbol.Property = (int)SymbolConst.DataTypeProperyEnum.None;			
		}

		/// <summary>
		/// T_SYMBOLが空白コメント行に相当するか調べ、Attribute属性を修正します
		/// </summary>
		/// <param name="tsymbol"></param>
		public static void CheckBlankAttribute(T_Symbol tsymbol) {
			if (tsymbol.IsGroupEdge) {
				return;
			}
			
			// The row becomes Notation only when all four hold: no name, data type None, Straight
			// off, no user definition; any one of them set makes it Symbol.
			if(tsymbol.SymbolName == "" 
					&& tsymbol.IsDataTypeNone 
					&& !tsymbol.IsStraight
					&& tsymbol.UserDefinition == ""
					
			){
				tsymbol.Attribute = (int)SymbolConst.SymbolAttributeEnum.Notation;
			}else{
				tsymbol.Attribute = (int)SymbolConst.SymbolAttributeEnum.Symbol;
			}
		}

		/// <summary>
		/// シンボル名・データ型・直付けが空であるならば空白行扱いとしてtrueを返します。
		/// </summary>
		/// <param name="tsymbol"></param>
		/// <returns></returns>
		public static bool IfUserDefEmptyChangeBlankAttribute(T_Symbol tsymbol){
			// Group edge rows are never treated as blank.
			if (tsymbol.IsGroupEdge) {
				return false;
			}
			// This is the same test as CheckBlankAttribute without the user definition check, and
			// it only returns the result; Attribute is never written.
			if(tsymbol.SymbolName == "" && tsymbol.IsDataTypeNone && !tsymbol.IsStraight){
				return true;
			}
			return false;
		}
	}
}
