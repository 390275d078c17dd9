using System;
using System.Runtime.InteropServices;

namespace NPJDb.UnManaged
{
	/// <summary>
	/// 拡張ファイルイメージ: the block ProEasy.dll hands out for a cached extension or tag file, a
	/// 32-byte header followed by the data.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct ExtFileImage
	{
		public GAOS_CfgHeader m_CfgHeader;
		public IntPtr m_pData;
	}

	/// <summary>
	/// NPXのCFGファイルヘッダー (32 bytes). ul_FileSize counts the header too.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct GAOS_CfgHeader
	{
		public uint ul_SystemID;
		public uint ul_HeadCRCcode;
		public uint ul_DataCRCcode;
		public uint ul_FileSize;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public uint[] aul_Reserve;
	}
}
