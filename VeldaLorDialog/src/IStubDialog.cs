/*
 * Dual COM interface that shows a dialog from a native buffer pointer and size, then exposes the
 * response's length and data.
 */
namespace VeldaLor
{
	using System;
	using System.Runtime.InteropServices;

	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IStubDialog
	{
		void PShowDialog(IntPtr recv_buf, uint buffer_size);
		uint GetResponseDataLen();
		void GetResponseData(IntPtr recv_buf);
	}
}
