/*
 * Platform invoke declarations for native functions that register, remove, check and fetch
 * connect-driver extension files and compute a CRC32. Every file call takes a caller byte first
 * and returns the native result as an int. The ref byte parameters pass the address of the first
 * buffer byte, so the length argument must not exceed the buffer. CharSet.Unicode marshals the
 * string as UTF-16.
 */
using System;
using System.Runtime.InteropServices;
using APSTLw;

namespace NPJDb.UnManaged
{
	/// <summary>
	///ProEasy.dll の関数定義
	/// </summary>
	public class LibSoftPLCAPIWrapper
	{
		[DllImport("ProEasy.dll", CharSet=CharSet.Unicode)]
		public static extern int RegistConnectDriverExtFile(byte btCalledByXXX, ref byte pExtFile, uint dwFileLen);

		[DllImport("ProEasy.dll", CharSet=CharSet.Unicode)]
		public static extern int RegistConnectDriverExtFileW(byte btCalledByXXX, string swStringData);

		[DllImport("ProEasy.dll", CharSet=CharSet.Unicode)]
		public static extern int RemoveConnectDriverExtFile(byte btCalledByXXX, Int32 lExtFileID);

		[DllImport("ProEasy.dll", CharSet=CharSet.Unicode)]
		public static extern int RemoveAllConnectDriverExtFile(byte btCalledByXXX);

		[DllImport("ProEasy.dll", CharSet=CharSet.Unicode)]
		public static extern int IsExistConnectDriverExtFile(byte btCalledByXXX, Int32 lExtFileID);

		[DllImport("ProEasy.dll", CharSet=CharSet.Unicode)]
		public static extern int GetConnectDriverExtFileImage(byte btCalledByXXX, Int32 lExtFileID, out IntPtr opExtFileImage);

		[DllImport("ProEasy.dll", CharSet=CharSet.Unicode)]
		public static extern uint CalculateCRC32(ref byte pData, uint dwLength);
	}
}
