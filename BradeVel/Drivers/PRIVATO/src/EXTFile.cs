/*
 * Caches each model's EXT data block and its indexer property from the driver API. Callers read
 * and change counters, names and raw blocks in memory, and SaveEXTFile writes back only the
 * entries flagged as changed. LoadEXTFile must run first; it fills entries 0 through the maximum
 * from GetExtFileData and the "extfile@model<N>" properties. Each block starts with a 72-byte
 * header: a UInt16 model at 0, a UInt16 counter at 2, the file name as two-byte chars from 4 up to
 * 68, and a UInt32 data length at 68. Saving happens only when the host reports editing allowed.
 * The device address methods pass straight through to the API.
 */
using System;
using System.Security;
using System.Resources;
using System.Reflection;

namespace BradeVel.Drivers.PRIVATO
{
	using BradeVel.BaseClasses.EditDriver;

	public class EXTFile
	{
		public const string EDIT_PROP_EXTFILEMODEL = "extfile@model";
		public const int EDIT_EXT_MODEL_OFFSET = 0;		/// <summary>ｵﾌﾞｼﾞｪｸﾄﾓﾃﾞﾙﾌｧｲﾙ.EXT情報ﾌﾞﾛｯｸ先頭からﾓﾃﾞﾙ情報へのｵﾌｾｯﾄ</summary>
		public const int EDIT_EXT_COUNTER_OFFSET = 2;	/// <summary>ｵﾌﾞｼﾞｪｸﾄﾓﾃﾞﾙﾌｧｲﾙ.EXT情報ﾌﾞﾛｯｸ先頭から参照ｶｳﾝﾄ情報へのｵﾌｾｯﾄ</summary>
		public const int EDIT_EXT_NAME_OFFSET = 4;		/// <summary>ｵﾌﾞｼﾞｪｸﾄﾓﾃﾞﾙﾌｧｲﾙ.EXT情報ﾌﾞﾛｯｸ先頭からﾌｧｲﾙ名情報へのｵﾌｾｯﾄ</summary>
		public const int EDIT_EXT_SIZE_OFFSET = 68;		/// <summary>ｵﾌﾞｼﾞｪｸﾄﾓﾃﾞﾙﾌｧｲﾙ.EXT情報ﾌﾞﾛｯｸ先頭からﾃﾞｰﾀ長情報へのｵﾌｾｯﾄ</summary>
		public const int EDIT_EXT_DATA_OFFSET = 72;		/// <summary>ｵﾌﾞｼﾞｪｸﾄﾓﾃﾞﾙﾌｧｲﾙ.EXT情報ﾌﾞﾛｯｸ先頭からﾃﾞｰﾀ情報へのｵﾌｾｯﾄ</summary>
		public const int EDIT_EXT_HEADER_SIZE = 72;		/// <summary>ｵﾌﾞｼﾞｪｸﾄﾓﾃﾞﾙﾌｧｲﾙ.EXT情報ﾌﾞﾛｯｸ先頭からﾃﾞｰﾀ情報へのｵﾌｾｯﾄ</summary>
		/// <summary>
		/// At two bytes per char, 32 chars exactly fill the name area from offset 4 to 68.
		/// </summary>
		public const int EDIT_EXT_FILE_NAME_MAX = 32;	/// <summary>拡張ﾌｧｲﾙ名最大長</summary>
		public const int EDIT_EXT_ARCHIVE_HEADER_SIZE = 8;	/// <summary>EXTﾌｧｲﾙのｱｰｶｲﾌﾞ情報のﾍｯﾀﾞｰﾌｨｰﾙﾄﾞｻｲｽﾞ</summary>
		/// <summary>
		/// Multiplied by 1024 in the constructor, giving the 524288-byte total that
		/// CheckEXTFileSize enforces.
		/// </summary>
		public const int EXT_FILE_SIZE_DEFAULT = 512;	/// <summary>拡張ﾌｧｲﾙ1つのデフォルトサイズ</summary>
		public const int EXT_FILE_SIZE_MIN = 5;	/// <summary>拡張ﾌｧｲﾙ1つの最小サイズ</summary>
		public const int EXT_FILE_SIZE_MAX = 1024;	/// <summary>拡張ﾌｧｲﾙ1つの最大サイズ</summary>

		/// <summary>
		/// Highest model index; the entry array holds one more slot because model 0 is included.
		/// </summary>
		private Int32 m_ModelNo_Max;
		public EXTFileInfo[] m_ExtFileInfo;
		private IDriverAPIs m_api;
		public bool m_bEXTFileLoaded;
		/// <summary>
		/// Stays true until LoadEXTFile reads the host flag. It gates counter updates in
		/// SetEXTModelInfo and all writing in SaveEXTFile.
		/// </summary>
		private bool m_bEnableEdit = true;
		private System.Resources.ResourceManager m_rmString;
		public uint m_ulMaxEXTFileSize;

		public EXTFile()
		{
			m_ModelNo_Max = 0;
			m_api = null;
			m_ExtFileInfo = null;
			m_bEXTFileLoaded = false;
			//  リソース情報
			String strResNameSpace = System.String.Format("{0}.String", this.GetType().Namespace);
			m_rmString = new System.Resources.ResourceManager(strResNameSpace,System.Reflection.Assembly.GetExecutingAssembly());

			m_ulMaxEXTFileSize = EXT_FILE_SIZE_DEFAULT * 1024;

		}

		public bool LoadEXTFile(IDriverAPIs api, int MaxModelNumber)
		{
			// A maximum below 1 or a null API rejects the load and leaves the instance unloaded.
			if (null == api || MaxModelNumber < DriverProperty.PRIVATO_MAX_PLC_MODEL_MIN_VAR)
			{
				return false;
			}
			// Later loads on the same instance keep the cached entries and pending changes, even
			// when a different API or maximum is passed.
			if (m_bEXTFileLoaded)
			{
				return true ;
			}
			m_ModelNo_Max = MaxModelNumber;
			m_api = api;
			m_ExtFileInfo = new EXTFileInfo[m_ModelNo_Max + 1];

			Int32 iModel ;
			ulong hFile = 0 ;
			for (iModel = 0 ; iModel <= m_ModelNo_Max ; iModel++)
			{
				m_api.GetExtFileData((System.UInt16)iModel, ref hFile, ref m_ExtFileInfo[iModel].m_FileData);
				// The counter and name come from the indexer property, not from the block header.
				GetEXTModelIndexerInfo(iModel, out m_ExtFileInfo[iModel].m_strFileName, out m_ExtFileInfo[iModel].m_Counter );
				m_ExtFileInfo[iModel].m_bChanged = false;
			}

			// オブジェクト独自設定ファイルが編集可能か？
			m_bEnableEdit = DriverProperty.IsEditableExtFile(m_api);

			m_bEXTFileLoaded = true;
			return true;
		}

		public void SaveEXTFile()
		{
			if (!(m_bEXTFileLoaded))
			{
				return;
			}

			if (!m_bEnableEdit)
			{	//	編集不可能なら保存しない。
				return;
			}

			Int32 iModel;

			for (iModel = 0; iModel <= m_ModelNo_Max; iModel++)
			{
				if (m_ExtFileInfo[iModel].m_bChanged)
				{
					// The "counter,name" property is written before the block itself.
					SetEXTModelIndexerInfo(iModel, m_ExtFileInfo[iModel].m_strFileName, m_ExtFileInfo[iModel].m_Counter);
					Int32 iSize = m_ExtFileInfo[iModel].m_FileData.Length;
					ulong hFile = 0;
					m_api.SetExtFileData((ushort)iModel, ref hFile, m_ExtFileInfo[iModel].m_FileData);
				}
			}
		}

		//  オブジェクトﾓﾃﾞﾙﾌｧｲﾙ(EXT)を取得
		public void GetExtFileData(Int32 Model, out byte[] ExtFileData)
		{
			// Hands out the cached array itself, so edits to it change the cache without setting
			// m_bChanged.
			ExtFileData = m_ExtFileInfo[Model].m_FileData;
		}

		//  オブジェクトﾓﾃﾞﾙﾌｧｲﾙ(EXT)を設定
		public void SetExtFileData(Int32 Model, byte[] ExtFileData)
		{
			// Keeps the caller's array and flags the entry so the next save writes it.
			m_ExtFileInfo[Model].m_FileData = ExtFileData;
			m_ExtFileInfo[Model].m_bChanged = true;
		}
		
		/// <summary>オブジェクト独自ポート設定ファイルの更新部分（Model未使用）を削除、空にする。</summary>
		///
		/// <param name="Model">モデル</param>
		///
		/// <returns>なし</returns>
		public void DeleteExtFileData(Int32 Model)
		{
			UInt16 iModel = (UInt16)Model;
			UInt16 iCounter = 0;
			UInt32 iFileDataSize = 0;

			// Builds a header-only block: model number, counter 0, zeroed name and a data length
			// of 0, with no data after offset 72.
			byte[] FixData = new byte[EDIT_EXT_DATA_OFFSET];
			byte[] bModel = System.BitConverter.GetBytes(iModel);
			bModel.CopyTo(FixData, 0);
			byte[] bCounter = System.BitConverter.GetBytes(iCounter);
			bCounter.CopyTo(FixData, 2);
			for (int i = EDIT_EXT_NAME_OFFSET; i < EDIT_EXT_SIZE_OFFSET; i++)
			{
				FixData[i] = 0x00;
			}
			byte[] bFileSize = System.BitConverter.GetBytes(iFileDataSize);
			bFileSize.CopyTo(FixData, EDIT_EXT_SIZE_OFFSET);
			// Replacing the block and resetting counter and name means the next save writes "0,"
			// to the indexer property.
			m_ExtFileInfo[Model].m_FileData = FixData;
			m_ExtFileInfo[Model].m_Counter = 0;
			m_ExtFileInfo[Model].m_strFileName = "";
			m_ExtFileInfo[Model].m_bChanged = true;
		}

		//  オブジェクトごとの情報を取得
		private void GetEXTModelIndexerInfo(Int32 Model, out String FileName, out Int32 Counter)
		{
			FileName = null;
			Counter = 0;

			// For example, model 3 reads "extfile@model3", whose value has the form
			// "counter,name".
			String strPropName = EXTFile.EDIT_PROP_EXTFILEMODEL + Model.ToString();
			//   DriverAPI がセットされているか
			if (null == m_api || null == m_api[strPropName])
			{
					return;
			}
			// The value is uppercased, so "2,port.ext" gives counter 2 and name "PORT.EXT". A
			// non-numeric counter makes Int32.Parse throw out of LoadEXTFile.
			String strExtInfo = m_api[strPropName].ToString().ToUpper();
			int nSep = strExtInfo.IndexOf(',');
			if (-1 == nSep)
			{	//	セパレータが見つからないので終了
				return;
			}
			String strCounter = strExtInfo.Substring(0, nSep);
			Counter = Int32.Parse(strCounter);
			// An unused model keeps a null FileName.
			if (Counter <= 0)
			{	//	未使用なので終了
				return;
			}
			FileName = strExtInfo.Substring(nSep + 1);
			return;
		}
	
		private void SetEXTModelIndexerInfo(Int32 Model, String FileName, Int32 Counter)
		{
			String strPropName = EXTFile.EDIT_PROP_EXTFILEMODEL + Model.ToString();
			//   DriverAPI がセットされているか
			if (null == m_api)
			{
				return;
			}
			// For example, counter 0 with an empty name gives "0,".
			String strExtInfo = Counter.ToString() + ',' + FileName;
			m_api[strPropName] = strExtInfo;
			return;
		}

		public bool GetEXTModelInfo(Int32 Model, out String FileName, out Int32 Counter)
		{
			FileName = null;
			Counter = 0;
			if (!(m_bEXTFileLoaded))
			{
				return false;
			}
			// Model must lie within 0 through the maximum given at load.
			Counter  = m_ExtFileInfo[Model].m_Counter ;
			if (Counter <= 0)
			{
				return false;
			}
			FileName = m_ExtFileInfo[Model].m_strFileName.ToUpper();
			return true;
		}

		/// <summary>オブジェクト独自ポート設定ファイルの更新部を行う。</summary>
		///
		/// <param name="Model">モデル</param>
		/// <param name="FileName">ファイル名</param>
		/// <param name="Counter">カウンタ</param>
		///
		/// <returns>ロード済みなら true が返る</returns>
		public bool SetEXTModelInfo(Int32 Model, String FileName, Int32 Counter)
		{
			if (!(m_bEXTFileLoaded))
			{
				return false;
			}
			// When editing is disabled the cached counter is left alone, but the header and name
			// are still rewritten and flagged.
			if (m_bEnableEdit)
			{	//	編集可能ならカウンタ設定する
				m_ExtFileInfo[Model].m_Counter = Counter;
			}
			m_ExtFileInfo[Model].m_strFileName = FileName;
			UInt16 iModel = (UInt16)Model;
			// The cast keeps only the low 16 bits; NodeAdded keeps counters at 65535 or below.
			UInt16 iCounter = (UInt16)Counter;
			byte[] bCounter = System.BitConverter.GetBytes(iCounter);
			bCounter.CopyTo(m_ExtFileInfo[Model].m_FileData, EDIT_EXT_COUNTER_OFFSET);
			byte[] bModel = System.BitConverter.GetBytes(iModel);
			bModel.CopyTo(m_ExtFileInfo[Model].m_FileData, 0);
			char[] strFileName;
			UInt16 iFileName;
			if (null == FileName)
			{
				strFileName = (String.Empty).ToCharArray();
			}
			else
			{
				strFileName = FileName.ToCharArray();
			}
			// The whole name area is cleared first, so a shorter new name leaves none of the old
			// name's trailing chars.
			for (int i = EDIT_EXT_NAME_OFFSET; i < EDIT_EXT_SIZE_OFFSET; i++)
			{
				m_ExtFileInfo[Model].m_FileData[i] = 0x00;
			}
			for (int i = 0; i < strFileName.Length; i++)
			{
				// Each char becomes two bytes at offset 4 + 2i in machine byte order; for example,
				// "AB" fills bytes 4 to 7.
				iFileName = System.Convert.ToUInt16(strFileName[i]);
				byte[] bFileName = System.BitConverter.GetBytes(iFileName);
				bFileName.CopyTo(m_ExtFileInfo[Model].m_FileData, EDIT_EXT_NAME_OFFSET + i * 2);
			}
			m_ExtFileInfo[Model].m_bChanged = true;
			return true;
		}

		public bool CheckEXTFileSize(int Model, UInt32 NewSize)
		{
			// The total starts at the 8-byte archive header and adds every other model's block,
			// skipping the one being replaced. For example, other blocks of 100 and 200 bytes give
			// 308, so with the default limit a NewSize up to 523980 passes.
			uint TotalSize = (uint)EXTFile.EDIT_EXT_ARCHIVE_HEADER_SIZE; // Archiveｲﾒｰｼﾞﾌｧｲﾙﾍｯﾀﾞｰ
			for (int i = 0; i <= m_ModelNo_Max; i++)
			{
				if ((null != m_ExtFileInfo[i].m_FileData) && (i != Model))
				{
					TotalSize += (uint)m_ExtFileInfo[i].m_FileData.Length;
				}
			}
			if ((TotalSize + NewSize) > m_ulMaxEXTFileSize)
			{
				return false;
			}
			return true;
		}

		public UInt32 StringToDeviceItem(UInt16 Model, string strAddress, out byte[] DeviceItem, bool bBit)
		{
			DeviceItem = null;
			// m_api is set only by LoadEXTFile, so these pass-throughs need a prior load.
			return m_api.StringToDeviceItem(Model, strAddress, ref DeviceItem, bBit);
		}

		public UInt32 DeviceItemToString(UInt16 Model, byte[] DeviceItem, out string strAddress, bool bBit)
		{
			strAddress = null;
			return m_api.DeviceItemToString(Model, DeviceItem, ref strAddress, bBit);
		}

		public UInt32 GetDefaultAddress(UInt16 Model, byte Type, out byte[] DeviceItem)
		{
			DeviceItem = null;
			return m_api.GetDefaultAddress(Model, Type, ref DeviceItem);
		}

		/// <summary>
		/// One entry per model number, indexed directly by that number.
		/// </summary>
		public struct EXTFileInfo
		{
			public String m_strFileName;
			public Int32 m_Counter ;
			public bool m_bChanged ;
			public byte[] m_FileData ;
		}
	}
}
