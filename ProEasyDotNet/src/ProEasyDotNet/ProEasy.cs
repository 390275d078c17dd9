using System;
using System.Runtime.InteropServices;

namespace ProEasyDotNet
{
	public partial class ProEasy
	{

		#region 構造体
		//シンボル情報取得構造体
		public struct SymbolInformation
		{
			/// <summary>
			/// Plain managed struct with no layout attributes; the strings are filled field by
			/// field rather than marshalled as one block.
			/// </summary>
			public short m_wAppKind;			//アプリケーションの種類
			public short m_wDataCount;			//データ件数
			public Int32 m_dwSizeOf;			//バイト数
			public string m_sSymbolName;		//シンボル名
			public string m_sDeviceAddress;		//デバイスアドレス
		}

		//補足情報取得
		//中味は、WinGPコモン第４版 IV-134~IV-135と同じ
		public struct EasyDirInfo
		{
			/// <summary>
			/// Sizes here must match the unmanaged record byte for byte: 9+4+3 bytes, a 4-byte
			/// length, then 9+3 bytes, so each array must hold exactly its SizeConst bytes before
			/// marshalling.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]//文字配列
			public byte[] bFileName;//ファイル名						8+'0'
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]//文字配列
			public byte[] bExt;		//拡張子						3+'0'
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]//文字配列
			public byte[] bDummy;	//Dummy1							+1(5Byte境界)
			public UInt32 dwFileSize;	//ファイル長
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]//文字配列
			public byte[] bFileTimeStamp;					//16.9Byte境界
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]//文字配列
			public byte[] bDummy2;	//Dummy2							+3(16End)
		}
		#endregion
	}
}
