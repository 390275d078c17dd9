using System;
using System.Runtime.InteropServices;

namespace ProEasyDotNet
{
	/// <summary>
	/// The calls the other pieces of ProEasy hand on to (ProEasy.Queuing.cs): the device and symbol
	/// writes and the backup-data read over the runtime (Module), and the end of a queuing card.
	/// Names go to the runtime as Ansi strings, the data as a VARIANT.
	/// </summary>
	public partial class ProEasy
	{
		/// <summary>
		/// データ書込み（VARIANT型）
		/// </summary>
		/// <param name="sNodeName">ノード名（"Local"/ノード名）<--指定</param>
		/// <param name="sDeviceName">アドレス名<--指定</param>
		/// <param name="poData">書込みデータ<--指定</param>
		/// <param name="wCount">データ件数<--指定</param>
		/// <param name="wAppKind">アプリケーションの種類<--指定</param>
		/// <returns>成功：ERR_OK（０）　失敗：エラー番号</returns>
		public static int WriteDeviceVariant(string sNodeName, string sDeviceName, object poData, Int16 wCount, Int16 wAppKind)
		{
			IntPtr node = Marshal.StringToHGlobalAnsi(sNodeName);
			IntPtr dev = Marshal.StringToHGlobalAnsi(sDeviceName);
			unsafe
			{
				tagVARIANT data;
				Module.VariantInit(&data);
				try
				{
					Marshal.GetNativeVariantForObject(poData, (IntPtr)(&data));
					return Module.WriteDeviceVariant((sbyte*)node, (sbyte*)dev, &data, (ushort)wCount, (ushort)wAppKind);
				}
				finally
				{
					Module.VariantClear(&data);
					Marshal.FreeHGlobal(node);
					Marshal.FreeHGlobal(dev);
				}
			}
		}

		/// <summary>
		/// 指定したシンボル名にデータを書き出します。
		/// </summary>
		/// <param name="sNodeName">ノード名（"Local"/ノード名）<--指定</param>
		/// <param name="sSymbolName">シンボル名<--指定</param>
		/// <param name="poData">書込みデータ<--指定</param>
		/// <returns>成功：ERR_OK（０）　失敗：エラー番号</returns>
		public static int WriteSymbolVariant(string sNodeName, string sSymbolName, object poData)
		{
			IntPtr node = Marshal.StringToHGlobalAnsi(sNodeName);
			IntPtr symbol = Marshal.StringToHGlobalAnsi(sSymbolName);
			unsafe
			{
				tagVARIANT data;
				Module.VariantInit(&data);
				try
				{
					Marshal.GetNativeVariantForObject(poData, (IntPtr)(&data));
					return Module.WriteSymbolVariant((sbyte*)node, (sbyte*)symbol, &data);
				}
				finally
				{
					Module.VariantClear(&data);
					Marshal.FreeHGlobal(node);
					Marshal.FreeHGlobal(symbol);
				}
			}
		}

		/// <summary>
		/// バックアップデータを読み込み、指定したファイルに保存します。
		/// </summary>
		/// <param name="sSaveFileName">ファイル名（フルパス）<--指定</param>
		/// <param name="sNodeName">ノード名（"Local"/ノード名）<--指定</param>
		/// <param name="iBackupDataType">バックアップデータの種類<--指定</param>
		/// <param name="iSaveMode">保存モード<--指定</param>
		/// <param name="iNumber">表示順序番号</param>
		/// <param name="iReserve">the runtime call's last value; the shorter forms pass 0</param>
		/// <returns>成功：ERR_OK（０）　失敗：エラー番号</returns>
		public static int EasyBackupDataReadEx(string sSaveFileName, string sNodeName, Int16 iBackupDataType, Int16 iSaveMode, Int32 iNumber, Int32 iReserve)
		{
			IntPtr file = Marshal.StringToHGlobalAnsi(sSaveFileName);
			IntPtr node = Marshal.StringToHGlobalAnsi(sNodeName);
			try
			{
				unsafe
				{
					return Module.EasyBackupDataReadEx((sbyte*)file, (sbyte*)node, iBackupDataType, iSaveMode, iNumber, iReserve);
				}
			}
			finally
			{
				Marshal.FreeHGlobal(file);
				Marshal.FreeHGlobal(node);
			}
		}

		/// <summary>
		/// Removes the handle's card, releasing the handles its cells hold, so that QueuingCheck
		/// reads InitialStatus again.
		/// </summary>
		static private void QueuingEnd(IntPtr hProServer)
		{
			System.Threading.Monitor.Enter(m_pQueuingTable);
			QueuingStatusCard card = (QueuingStatusCard)m_pQueuingTable[hProServer];
			if (card != null)
			{
				foreach (QueuingTblCell cell in card.CellArray)
					if (cell.GcHndl != IntPtr.Zero)
						GCHandle.FromIntPtr(cell.GcHndl).Free();
				m_pQueuingTable.Remove(hProServer);
			}
			System.Threading.Monitor.Exit(m_pQueuingTable);
		}
	}
}
