using System;
using System.Runtime.InteropServices;

/// <summary>
/// The OLE VARIANT that Module's native calls take and fill (oleaut32 layout: the VARTYPE, three
/// reserved words, then the value, as wide as two pointers).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct tagVARIANT
{
    public ushort vt;
    public ushort wReserved1;
    public ushort wReserved2;
    public ushort wReserved3;
    public IntPtr data1;
    public IntPtr data2;
}
