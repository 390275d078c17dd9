/*
 * Keeps a queuing status for each server handle in a shared static Hashtable and holds a few
 * deprecated overloads that only forward to other overloads. QueuingStart first clears any
 * existing entry for the handle by calling QueuingEnd until QueuingCheck reports InitialStatus. It
 * then adds a new status card in the ReadQuing state. QueingDelete ends the local state only after
 * the native cancel call returns zero. Handle zero is the common handle used by every
 * parameterless overload.
 */
using System;

namespace ProEasyDotNet
{
	public partial class ProEasy
	{
		#region ステータス管理用
		private enum eD_KIND
		{
			D_BIT,
			D_INT16,
			D_INT32,
			D_FLOAT,
			D_DOUBLE,
			D_STR,
			D_VARIANT,
			D_SYMBOL
		}

		private enum eQueingStatus : byte
		{
			InitialStatus = 0,
			ReadQuing = 1,	//準備中
			AfterExecuted = 2	//実行済み
		}
		#endregion

		/// <summary>
		/// The zero handle is the table key for the common handle, so the parameterless overloads
		/// and calls passing a zero handle share one entry.
		/// </summary>
		private static readonly IntPtr COMMON_HANDLE_NO = new IntPtr(0);//共通ハンドルの番号
		/// <summary>
		/// Keys are server handles and values are QueuingStatusCard objects; the reads and the add
		/// in this file lock the table itself with Monitor.
		/// </summary>
		private static System.Collections.Hashtable m_pQueuingTable = new System.Collections.Hashtable();//ステータスを管理するテーブル

		#region 非推奨
		/// <summary>
		/// データ書の込み（設計シンボル　メンバー変数型）
		/// </summary>
		/// <param name="sNodeName">ノード名（"Local"/ノード名）<--指定</param>
		/// <param name="sDeviceName">アドレス名<--指定</param>
		/// <param name="pwData">データ書込み・バッファへのポインタ<--指定</param>
		/// <param name="wCount">データ件数<--指定(0の場合は、設定されている件数を読み込む)</param>
		/// <param name="wAppKind">アプリケーションの種類<--指定</param>
		/// <returns></returns>
		public static int WriteDeviceVariant(string sNodeName, string sDeviceName, EasyObject pwData, Int16 wCount, Int16 wAppKind)
		{
			// Unwraps the EasyObject and passes its stored object to the overload that takes an
			// object.
			return WriteDeviceVariant(sNodeName, sDeviceName, pwData.GetObjectA(), wCount, wAppKind);
		}
		#endregion
		#region 非推奨
		/// <summary>
		/// バックアップデータを読み込み、指定したファイルに保存します。
		/// </summary>
		/// <param name="sSaveFileName">ファイル名（フルパス）<--指定</param>
		/// <param name="sNodeName">ノード名（"Local"/ノード名）<--指定</param>
		/// <param name="iBackupDataType">バックアップデータの種類<--指定</param>
		/// <param name="iSaveMode">保存モード<--指定</param>
		/// <returns>成功：ERR_OK（０）　失敗：エラー番号</returns>
		public static int EasyBackupDataReadEx(string sSaveFileName, string sNodeName, Int16 iBackupDataType, Int16 iSaveMode)
		{
			// Passes zero for both trailing arguments.
			return EasyBackupDataReadEx(sSaveFileName, sNodeName, iBackupDataType, iSaveMode, 0, 0);
		}
		#endregion
		#region 非推奨
		/// <summary>
		/// バックアップデータを読み込み、指定したファイルに保存します。
		/// </summary>
		/// <param name="sSaveFileName">ファイル名（フルパス）<--指定</param>
		/// <param name="sNodeName">ノード名（"Local"/ノード名）<--指定</param>
		/// <param name="iBackupDataType">バックアップデータの種類<--指定</param>
		/// <param name="iSaveMode">保存モード<--指定</param>
		/// <param name="iNumber">表示順序番号</param>
		/// <returns>成功：ERR_OK（０）　失敗：エラー番号</returns>
		public static int EasyBackupDataReadEx(string sSaveFileName, string sNodeName, Int16 iBackupDataType, Int16 iSaveMode, Int32 iNumber)
		{
			// Passes zero for the last argument.
			return EasyBackupDataReadEx(sSaveFileName, sNodeName, iBackupDataType, iSaveMode, iNumber, 0);
		}
		#endregion
		#region 非推奨
		/// <summary>
		/// シンボルシートに格納してあるデータを、指定したシンボル名に書き出します。<BR>（指定色違い版）
		/// 4/8バイト専用</BR>
		/// 旧名：EasyWriteSymbolEx
		/// </summary>
		public static int WriteSymbolVariant(string sNodeName, string sSymbolName, EasyObject poData)
		{
			return WriteSymbolVariant(sNodeName, sSymbolName, poData.GetObjectA());
		}
		#endregion

		#region ステータス管理用関数
		/// <summary>
		/// キューイング状態を取得します
		/// </summary>
		/// <param name="hProServer">サーバーハンドル</param>
		/// <returns>キューイング状態</returns>
		static private byte QueuingCheck(IntPtr hProServer)
		{
			System.Threading.Monitor.Enter(m_pQueuingTable);
			byte ret;
			// A handle with no entry reports InitialStatus (0), so callers cannot tell a missing
			// entry from an idle one.
			if (m_pQueuingTable.ContainsKey(hProServer))
				ret = (byte)((QueuingStatusCard)m_pQueuingTable[hProServer]).STATUS;
			else
				ret = (byte)eQueingStatus.InitialStatus;
			System.Threading.Monitor.Exit(m_pQueuingTable);
			return ret;
		}
		/// <summary>
		/// 共通ハンドルのキューイング状態を取得します
		/// </summary>
		/// <returns>キューイング状態</returns>
		static private byte QueuingCheck()
		{
			return QueuingCheck(COMMON_HANDLE_NO);
		}

		static private void QueuingStart(IntPtr hProServer)
		{
			byte check = QueuingCheck(hProServer);
			// Any existing entry must be cleared first, because Hashtable.Add below throws
			// ArgumentException on a duplicate key.
			if (check != (byte)eQueingStatus.InitialStatus)
			{
				do
				{
					//対象データをクリアー
					if (check == (byte)eQueingStatus.ReadQuing)
					{
						QueuingEnd(hProServer);
					}
					else
					{
						QueuingEnd(hProServer);
					}
					// Reads the status again after each QueuingEnd; the loop ends only once this
					// handle reports InitialStatus.
					check = QueuingCheck(hProServer);
				} while (check != (byte)eQueingStatus.InitialStatus);
			}

			//ステータス登録
			QueuingStatusCard status = new QueuingStatusCard();
			status.CellArray = new System.Collections.ArrayList();
			// Each new card starts in ReadQuing with an empty cell list.
			status.STATUS = eQueingStatus.ReadQuing;//資格獲得開始
			System.Threading.Monitor.Enter(m_pQueuingTable);
			m_pQueuingTable.Add(hProServer, status);
			System.Threading.Monitor.Exit(m_pQueuingTable);
		}
		static private void QueuingStart()
		{
			QueuingStart(COMMON_HANDLE_NO);
		}


		static private void QueuingEnd()
		{
			QueuingEnd(COMMON_HANDLE_NO);
		}


		static private void QueingDelete(IntPtr hProServer)
		{
			int ret;

			// The zero handle goes to the common cancel call, while other handles pass their raw
			// pointer to the per-handle variant, which needs an unsafe block.
			if (hProServer == COMMON_HANDLE_NO)
			{
				ret = Module.CancelQueuingAccess();
			}
			else
			{
				unsafe
				{
				    ret = Module.CancelQueuingAccessM(hProServer.ToPointer());
				}
			}

			// Local state is ended only when the native cancel returns 0; on any other code the
			// table entry stays.
			if (ret == 0)
				QueuingEnd(hProServer);
		}
		static private void QueingDelete()
		{
			// Does the same as the zero-handle path above: the common cancel, then QueuingEnd only
			// on a zero result.
			if (Module.CancelQueuingAccess() == 0)
				QueuingEnd(COMMON_HANDLE_NO);
		}

		#endregion
	}
}
