/*
 * Checks whether two symbol groups have the same makeup. CheckGroup first runs CompareGroupType on
 * the two head symbols and their input names. It then uses GetGroupDataRows to collect, for each
 * head, the symbols that follow it in its sheet up to the next end-marker row. The two collections
 * must be the same non-zero length and agree position by position on Property and SymbolCount. The
 * class keeps no state between calls; all rows come from the shared Symbol table.
 */
using System;
using System.Data;

namespace ObsaTia.Class.Symbol.Compare
{
	/// <summary>
	/// シンボルグループの構成が一致するかを判定します。
	/// </summary>
	public class GroupEq
	{
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public GroupEq()
		{
		}

		/// <summary>
		/// Returns false at the first mismatch. A null from GetGroupDataRows, or an empty group on
		/// either side, also gives false.
		/// </summary>
		public bool CheckGroup(ObsaTia.Class.T_Symbol src, ObsaTia.Class.T_Symbol dest, string sInputSrcName, string sInputDestName)
		{
			//シンボルグループのタイプの確認
			if(!this.CompareGroupType(src, dest, sInputSrcName, sInputDestName))
			{
				return false;
			}

			//グループ配下にある全シンボルのデータを取得
			DataRow[] SrcRowROM = GetGroupDataRows(src);
			DataRow[] DestRowROM = GetGroupDataRows(dest);

			//そもそもどちらかの変数がNULLを返す場合 Row参照時にGetGroupDataRowsでエラーが出力される可能性あり
			if (SrcRowROM == null || DestRowROM == null)
			{
				return false;
			}

			// 数の確認 and 0チェック
			if ((SrcRowROM.Length != DestRowROM.Length) || SrcRowROM.Length == 0)
			{
				return false;
			}

			// Two wrapper objects are reused for every pair by reassigning Row, so no wrapper is
			// created per row; rows are compared by index in NumberInSheet order.
			T_Symbol SrcSB = new T_Symbol();
			T_Symbol DestSB = new T_Symbol();
			//全てのシンボルが属性においてグループであるかを確認
			for(int i = 0; i < SrcRowROM.Length; i++)
			{
				SrcSB.Row = SrcRowROM[i];
				DestSB.Row = DestRowROM[i];
				if(SrcSB.Property != DestSB.Property || SrcSB.SymbolCount != DestSB.SymbolCount)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// When exactly one Property is 0, the other side's input name must contain '['. When both
		/// are non-zero, Property 1 on one side requires 1 on the other. For example, src 0 and
		/// dest 2 with dest name "A[3]" gives true.
		/// </summary>
		private bool CompareGroupType(ObsaTia.Class.T_Symbol src, ObsaTia.Class.T_Symbol dest, string sInputSrcName, string sInputDestName)
		{
			if(src.Property == 0 || dest.Property == 0)
			{
				if(src.Property == 0 && dest.Property == 0)
				{
					return true;
				}

				if(src.Property == 0 && dest.Property != 0)
				{
					int iLoc = sInputDestName.IndexOf('[');
					if(iLoc == -1)
					{
						return false;
					}
				}
				else
				{
					int iLoc = sInputSrcName.IndexOf('[');
					if(iLoc == -1)
					{
						return false;
					}
				}
			}
			else
			{
				if(src.Property == 1)
				{
					if(dest.Property != 1)
					{
						return false;
					}
				}
				else if(dest.Property == 1)
				{
					return false;
				}

				if(src.Property != 0)
				{
					int srcLoc = sInputSrcName.IndexOf('[');
					int destLoc = sInputDestName.IndexOf('[');

					// '[' must be in both names or in neither; only in the neither case must
					// SymbolCount also match.
					if(srcLoc != -1 || destLoc != -1)
					{
						if(srcLoc == -1 || destLoc == -1)
						{
							return false;
						}
					}

					if(srcLoc == -1)
					{
						if(src.SymbolCount != dest.SymbolCount)
						{
							return false;
						}
					}
				}

			}
			return true;
		}

		#region - static メソッド -

		/// <summary>
		/// 指定されたシンボルが属するグループ配下のシンボルを取得します
		/// </summary>
		/// <param name="sb">シンボル</param>
		/// <returns>グループ配下のシンボルの DataRow 配列。属性が合わない場合や終端が見つからない場合は null</returns>
		public static DataRow[] GetGroupDataRows(ObsaTia.Class.T_Symbol sb)
		{
			ObsaTia.Class.T_Symbol _sb = new T_Symbol();

			//属性
			int pattern = 6;
			// Attribute 5 looks for end rows with attribute 6, and 7 looks for 8; any other
			// attribute yields null.
			if(sb.Attribute == 5)
			{
				pattern = 6;
			}
			else if(sb.Attribute == 7)
			{
				pattern = 8;
			}
			else{
				return null;
			}

			DataRow[] rs = ObsaTia.Class.TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID + " = " + sb.SymbolSheetID.ToString() +
				" AND " + SymbolColumn.NumberInSheet + " > " + sb.NumberInSheet.ToString() + " AND " +
				SymbolColumn.Attribute + " = " + pattern,
				SymbolColumn.NumberInSheet.ToString());

			if(rs.Length == 0)
			{
				return null;
			}

			_sb.Row = rs[0];
			// The first match in ascending NumberInSheet order is the nearest end row. For
			// example, a head at 10 with its end at 14 returns rows 11 to 13. An end at 11 returns
			// an empty array.
			int _iNumberInSheetLimit = _sb.NumberInSheet;
			rs = ObsaTia.Class.TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID + " = " + sb.SymbolSheetID.ToString() +
				" AND " + SymbolColumn.NumberInSheet + " > " + sb.NumberInSheet.ToString() + " AND " +
				SymbolColumn.NumberInSheet + " < " + _iNumberInSheetLimit.ToString(), SymbolColumn.NumberInSheet.ToString());

			return(rs);
		}

		#endregion
	}
}
