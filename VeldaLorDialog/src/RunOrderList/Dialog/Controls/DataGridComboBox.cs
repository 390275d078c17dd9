/*
 * Wraps a DataView of combo items for a grid column and translates between stored values and the
 * text to show. When the table has a column named "flg", two more views over the same table split
 * it into 'base' rows and 'detail' rows. Values not found in the list are rendered: a leading "#"
 * marks an Excel function built from resource strings, and other values are split at the last
 * value separator. RefreshSelection rebuilds the detail rows so that a value missing from the base
 * rows still has a row to display.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VeldaLor.UtilStr;

namespace VeldaLor.RunOrderList.Dialog.Controls
{
	/// <summary>
	/// データグリッドのカラム上に表示する列を作るクラス
	/// DataGridComboBoxColumnStyleから、一部を拝借
	/// 
	/// DataGridComboBoxColumnStyleではgridスコープで
	/// ﾊﾝﾄﾞﾗを持っていたのでTextBoxColumnStylePtoxyからでは出来ず、
	/// ほぼ自分で移植(^-^;
	/// 　　　　　　　　　　　→ 操作関数だけ
	/// </summary>
	public class DataGridComboBox
	{
		/// <summary>Excelアクションデータソース(デフォルト)</summary>
		private DataView m_dvDataSourceDef		= null;
		/// <summary>Excelアクションデータソース(全体)</summary>
		private DataView m_dvDataSourceAll		= null;
		/// <summary>Excelアクションデータソース(設定分のみ)</summary>
		private DataView m_dvDataSourceCus		= null;
		/// <summary>表示メンバー</summary>
		private string m_strDisplayMember		= string.Empty;
		/// <summary>値メンバー</summary>
		private string m_strValueMember		= string.Empty;
		///  <summary>選択された値</summary>
		private object  m_objSelectedValue	= null;
		/// <summary>判定フラグ</summary>
		private bool m_bIsJudge				= false;

		#region コンストラクタ
		/// <summary>
		///  コンストラクタ(登録カラムに対応させる)
		/// </summary>
		/// <param name="dvSource">データソース</param>
		/// <param name="strDisplayMember">表示メンバー</param>
		/// <param name="strValueMember">Valueメンバー</param>
		public DataGridComboBox(DataView dvSource, 
								string strDisplayMember, 
								string strValueMember)
		{
			// The column name is compared case-sensitively against "flg". Without that column, the
			// base and detail filters are never applied.
			int cnt = dvSource.Table.Columns.Count;
			for(int i=0; i<cnt; i++)
			{
				if (dvSource.Table.Columns[i].ColumnName == "flg")
				{
					m_bIsJudge = true;
					break;
				}
			}
			// The view passed in is kept as it is. The other two are new views over its table, so
			// all three share rows: a delete through the detail view removes that row from the
			// table.
			m_dvDataSourceAll		= dvSource;
			m_dvDataSourceDef		= new DataView(dvSource.Table);
			m_dvDataSourceCus		= new DataView(dvSource.Table);
			if (m_bIsJudge == true)
			{
				// Row filter expressions. The flg column is compared as text against 'base' and
				// 'detail'.
				m_dvDataSourceDef.RowFilter = "flg = 'base'";
				m_dvDataSourceCus.RowFilter = "flg = 'detail'";
			}
			m_strDisplayMember	= strDisplayMember;
			m_strValueMember	= strValueMember;
		}
		#endregion
		#region プロパティ

		/// <summary>
		/// アイテム一覧を取得
		/// </summary>
		public DataView DataSource
		{
			get{ return m_dvDataSourceAll; }
		}
		/// <summary>
		/// 表示メンバー
		/// </summary>
		public string DisplayMember
		{
			get{ return m_strDisplayMember; }
		}
		/// <summary>
		/// 値メンバー
		/// </summary>
		public string ValueMember
		{
			get{ return m_strValueMember; }
		}
		/// <summary>
		/// コンボボックスに割り当てることのできるセルの最小高さ
		/// </summary>
		public int PreferredHeight
		{
			// A fixed height of 20, whatever the font or data.
			get{ return 20; }
		}
		/// <summary>
		/// 現在選択されている値 
		/// </summary>
		public object SelectedValue
		{
			get{ return m_objSelectedValue; }
			set{ m_objSelectedValue = value; }
		}

		#endregion // プロパティ
		
		#region Protectedメソッド
		/// <summary>
		/// ｺﾝﾎﾞﾎﾞｯｸｽの表示メンバーから値ﾒﾝﾊﾞを検索する
		/// </summary>
		/// <param name="objDisplayMember">ｺﾝﾎﾞﾎﾞｯｸｽの表示メンバー</param>
		/// <returns>見つかった値メンバ</returns>
		public object FindValueMember(object objDisplayMember)
		{
			// Linear scan of the full view, where the first match wins and no match returns
			// DBNull.Value. Equals compares type as well as value, so a display value of 5 as an
			// int does not match "5".
			DataView data = this.DataSource;
			for (int i=0; i<data.Count; i++)
			{
				object val = data[i][this.DisplayMember];
				if (objDisplayMember.Equals(val))
				{
					return data[i][this.ValueMember];
				}
			}
			return DBNull.Value;
		}

		/// <summary>
		/// 値メンバから表示メンバーを検索する
		/// </summary>
		/// <param name="objValueMember">値メンバー</param>
		/// <param name="bFindCustomMember">ユーザー設定分から検索するかどうかを指定するフラグ</param>
		/// <returns></returns>
		public object FindDisplayMember(object objValueMember, bool bFindCustomMember)
		{
			DataView data = null;
			// Base rows only when the table has flg and custom values are not wanted; otherwise
			// every row in the full view is searched.
			if ((m_bIsJudge == true)&&(bFindCustomMember == false))
				data = m_dvDataSourceDef;
			else
				data = m_dvDataSourceAll;

			int len = data.Count;
			for (int i=0; i<len; i++)
			{
				object val = data[i][this.ValueMember];
				if (objValueMember.Equals(val))
				{
					return data[i][this.DisplayMember];
				}
			}

			// VALUEがシステムリストに存在しなかった場合には、以下へ
			if (bFindCustomMember == false) return DBNull.Value;

			// 存在せず＆まだ値が入っていれば
			string strValueMember = objValueMember.ToString();
			// An empty value string skips rendering and returns DBNull.Value.
			if(strValueMember != string.Empty)
			{
				// エクセルファンクション文字列かどうかチェック
				if (strValueMember.Substring(0,1) == "#")
				{
					// エクセルファンクション文字列の場合
					return FindExcelDisplayMember(objValueMember);
				}
				// ファンクション文字列の場合
				int index = strValueMember.LastIndexOf(RunOrderListCommon.ROL_VALUE_SEPARATOR);
				// Needs a separator past position 0. For a value "A<sep>B", "A" is looked up again
				// with custom values allowed, and "B" through FindSubDisplayMember. The result
				// joins them with the display separator. If "A" is not found, DBNull.Value
				// converts to an empty string, so the result starts with the separator.
				if (index > 0)
				{
					string strFuncValue	= strValueMember.Substring(0,index);
					object objFuncDisp	= FindDisplayMember(strFuncValue,true);
					string strFuncMember= FindSubDisplayMember(strValueMember.Substring(index + 1));
					return objFuncDisp + RunOrderListCommon.ROL_DISP_SEPARATOR + strFuncMember;
				}
			}
			// ここまで来ていたら見つからなかったということ
			return DBNull.Value;
		}
		/// <summary>
		/// 値メンバから表示メンバーを検索する
		/// </summary>
		/// <param name="bFindCustomMember">ユーザー設定分から検索するかどうかを指定するフラグ</param>
		/// <returns></returns>
		public object FindDisplayMember(bool bFindCustomMember)
		{
			// Looks up the current SelectedValue, so that value must be set first.
			return FindDisplayMember(m_objSelectedValue,bFindCustomMember);
		}
		#endregion //プロテクトメソッド

		#region パブリックメソッド
		/// <summary>
		/// ユーザー設定分からの値を更新する
		/// </summary>
		public void RefreshSelection()
		{
			// Without a flg column there are no detail rows to rebuild, so the method returns at
			// once.
			if(m_bIsJudge != true)
				return;

			// ユーザー設定分を全て削除
			int count = m_dvDataSourceCus.Count;
			// Deletes from the end, because each delete drops a row from the filtered view and
			// would shift the indexes still to be visited.
			for(int i=count-1; i>=0; i--)
			{
				this.m_dvDataSourceCus.Delete(i);
			}
			// SelectedValue⇒ユーザー設定分から表示する文字列を検索(equal)
			if(this.SelectedValue != DBNull.Value &&
				this.FindDisplayMember(false) == DBNull.Value)
			{
				// The values must follow the table's column order: value, display text, flg. A row
				// tagged "detail" reappears in the detail view and is removed by the next refresh.
				object[] itemArray = {this.SelectedValue,
									this.FindDisplayMember(true),
									"detail"};
				//ｺﾝﾎﾞﾎﾞｯｸｽのValueに選択ﾒﾝﾊﾞを設定
				this.m_dvDataSourceAll.Table.Rows.Add(itemArray);
			}
		}
		#endregion

		#region プライベートメソッド
		/// <summary> 値の文字列から操作関数名の文字列 </summary>
		/// <param name="strSubValue">値の文字列</param>
		private string FindSubDisplayMember(string strSubValue)
		{
			// Missing text in the resource, read here as an empty string, falls back to the raw
			// value.
			string strGetSubDisp = RemoteStringManager.GetString("VeldaLor.Data.Detail." + strSubValue);
			if (strGetSubDisp.Equals(string.Empty)) return strSubValue;
			return strGetSubDisp;
		}

		/// <summary> Excelアクション文字列へ変更 </summary>
		/// <param name="value">コンボボックスのValue</param>
		private string FindExcelDisplayMember(object value)
		{
			// エクセルシートファンクションを抽出
			string strValue = value.ToString();
			// The name runs up to the first separator, unlike the last-separator split in
			// FindDisplayMember. With no separator, or one at position 0, the whole string is the
			// name.
			string strFuncName = strValue;
			int index = strValue.IndexOf(RunOrderListCommon.ROL_VALUE_SEPARATOR);
			if (index > 0) 
			{
				strFuncName = strValue.Substring(0,index);
			}
			// プレースホルタを取得
			string strFuncPlacehda = string.Empty;
			// Names outside this list get an empty placeholder, so the Replace below removes the
			// name from the text. Replace changes every occurrence of the name, not only the
			// leading one.
			switch(strFuncName)
			{
				case "#CopySheet":	// シートコピー関数
				case "#PrintSheet":	// シートプリント関数
				case "#NewBook":	// ブック作成(テンプレートオープン)関数
				case "#DispBook":	// ブック表示(メニューにてファイルオープン)関数
				case "#HideBook":	// ブック非表示関数
				case "#PrintBook":	// ブック印刷関数
				case "#QuitExcel":	// ブック終了関数
				case "#RunMacro":	// Excelマクロ実行関数
				case "#Export":		// エクスポート（別ファイル名で保存する）関数
				// The leading "#" is dropped for the resource key: "#CopySheet" becomes
				// "VeldaLor.Data.Excel.CopySheet".
				strFuncPlacehda = RemoteStringManager.GetString("VeldaLor.Data.Excel." + strFuncName.Substring(1,strFuncName.Length-1));
				break;
			}
			// プレースホルタ部を、置換
			string strExcel = strValue.Replace(strFuncName,strFuncPlacehda);
			// その後区切り文字をカッコ表示に変更
			switch(strFuncName)
			{
				case "#CopySheet":	// シートコピー関数
				case "#PrintSheet":	// シートプリント関数
					// Split uses each character of the separator, and index 1 needs at least one
					// separator in the string. An empty second field appends the all-sheets text.
					string[] strFuncExistArr = strExcel.Split(RunOrderListCommon.ROL_VALUE_SEPARATOR.ToCharArray());
					strExcel = strExcel.Replace(RunOrderListCommon.ROL_VALUE_SEPARATOR,RunOrderListCommon.ROL_DISP_SEPARATOR);
					if (strFuncExistArr[1] == "")	//空の場合は、選択なし
					{
						strExcel = strExcel + RemoteStringManager.GetString("VeldaLor.Data.Excel.ALLSheet");
					}
					break;
				case "#Export":	// エクスポート（別ファイル名で保存する）関数
					// Needs at least four fields. A backslash is added to the end of the third
					// field if missing. With fields P, a, dir and f, the result is P, the display
					// separator, "[a]", the display separator, then "dir\f".
					string[] strArrExcel = strExcel.Split(RunOrderListCommon.ROL_VALUE_SEPARATOR.ToCharArray());
					// ケツにバックスラッシュが入っているかチェック
					string strExport = strArrExcel[2];
					if(strExport.Length > 0)
					{
						if(strExport.Substring(strExport.Length-1,1) != ("\\"))
						{
							strArrExcel[2] = strExport + "\\";
						}
					}
					strExcel = strArrExcel[0] + RunOrderListCommon.ROL_DISP_SEPARATOR + "[" + strArrExcel[1] + "]" + RunOrderListCommon.ROL_DISP_SEPARATOR + strArrExcel[2] + strArrExcel[3];
					break;
				default:
					// Every value separator is shown as the display separator.
					strExcel = strExcel.Replace(RunOrderListCommon.ROL_VALUE_SEPARATOR,RunOrderListCommon.ROL_DISP_SEPARATOR);
					break;
			}
			return strExcel;
		}
		#endregion //プライベートメソッド
		
	}
}
