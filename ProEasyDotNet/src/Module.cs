/*
 * Declares the native entry points the assembly calls, as static extern methods with no managed
 * bodies and no shared state. Most are in ProEasy.dll and cover device reads and writes at several
 * widths (16-bit, 32-bit, BCD, float, double, bit, string, VARIANT), symbol access, card file
 * operations, queued access, backup data and error-message text. The others are kernel32 heap
 * calls, oleaut32 VARIANT lifetime calls, msvcrt free, and msvcrt C++ exception helpers. Every
 * parameter is a blittable value or raw pointer, so the marshaler converts nothing and copies
 * nothing. Callers must pin managed buffers with fixed and read every int or uint result
 * themselves.
 */
using System.Security;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// PreserveSig returns each native result as a plain number instead of turning it into an
/// exception. SuppressUnmanagedCodeSecurity skips the runtime's unmanaged-code permission stack
/// walk on each call. Attribute order differs between members and has no effect.
/// </summary>
internal class Module
{
    // Methods
    [DllImport("msvcrt.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    /// <summary>
    /// The msvcrt C++ exception helpers (register, unregister, size query, rethrow detection,
    /// filter) take untyped void* arguments, so the compiler cannot check what is passed to them.
    /// </summary>
    [DllImport("msvcrt.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    /// <summary>
    /// Returns the process's default heap handle. HeapAlloc and HeapFree need this handle, and it
    /// is never destroyed or closed by the caller.
    /// </summary>
    [DllImport("kernel32.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* GetProcessHeap();

    /// <summary>
    /// Memory passed here must have come from HeapAlloc on the same heap, not from the CRT
    /// allocator behind free. A zero result means failure.
    /// </summary>
    [DllImport("kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int HeapFree(void* p0, uint p1, void* p2);

    /// <summary>
    /// Releases whatever the VARIANT owns, such as a BSTR or an interface reference, and leaves it
    /// VT_EMPTY. The int is an HRESULT where 0 means S_OK, and failures arrive only through this
    /// value.
    /// </summary>
    [DllImport("oleaut32.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int VariantClear(tagVARIANT* p0);

    /// <summary>
    /// Takes no arguments. The int it returns is the only result.
    /// </summary>
    [DllImport("msvcrt.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();

    [DllImport("msvcrt.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int __CxxDetectRethrow(void* p0);

    [DllImport("msvcrt.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// This, the W variant and the two Ex variants all take an int plus a buffer pointer. The only
    /// signature difference is whether the buffer holds 8-bit (sbyte) or 16-bit (ushort) units.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int EasyLoadErrorMessage(int p0, sbyte* p1);

    /// <summary>
    /// With no HEAP_GENERATE_EXCEPTIONS flag, failure returns null rather than throwing, so the
    /// pointer must be checked before use. The byte count is a uint, so it tops out at 4294967295.
    /// </summary>
    [DllImport("kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern void* HeapAlloc(void* p0, uint p1, uint p2);

    /// <summary>
    /// A pinned char buffer can be passed through a ushort* cast because both types are 16 bits
    /// wide.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int EasyLoadErrorMessageW(int p0, ushort* p1);

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int EasyLoadErrorMessageEx(int p0, sbyte* p1);

    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int EasyLoadErrorMessageExW(int p0, ushort* p1);

    /// <summary>
    /// Takes no arguments, unlike CancelQueuingAccessM, which takes an untyped pointer.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int CancelQueuingAccess();

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int IsQueuingAccessSucceeded(int p0);

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int CancelQueuingAccessM(void* p0);

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int EasyGetSystemStatus();

    /// <summary>
    /// EasyInit and EasyTerm take no arguments and report only through their int result. A caller
    /// that discards it gets no other sign of failure.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int EasyInit();

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int EasyTerm();

    /// <summary>
    /// Each Read/Write device call takes two 8-bit pointers, a typed pointer whose element type
    /// sets the data width, and a ushort. A count held in an int must be range-checked before the
    /// cast. For example, unchecked (ushort)70000 becomes 4464.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int ReadDevice16(sbyte* p0, sbyte* p1, ushort* p2, ushort p3);

    /// <summary>
    /// Same signature as ReadDevice16, so calling one in place of the other compiles without
    /// complaint. Only the entry point tells them apart.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int ReadDeviceBCD16(sbyte* p0, sbyte* p1, ushort* p2, ushort p3);

    /// <summary>
    /// The buffer is uint*. An int array can be passed through a cast, but values of 2147483648 and
    /// above then read back as negative numbers.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int ReadDevice32(sbyte* p0, sbyte* p1, uint* p2, ushort p3);

    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int ReadDeviceBCD32(sbyte* p0, sbyte* p1, uint* p2, ushort p3);

    /// <summary>
    /// float* elements are 4 bytes wide, while ReadDeviceDouble's double* elements are 8 bytes
    /// wide.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int ReadDeviceFloat(sbyte* p0, sbyte* p1, float* p2, ushort p3);

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int ReadDeviceDouble(sbyte* p0, sbyte* p1, double* p2, ushort p3);

    /// <summary>
    /// Bit values use the same ushort* buffer type as the 16-bit word reads.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int ReadDeviceBit(sbyte* p0, sbyte* p1, ushort* p2, ushort p3);

    /// <summary>
    /// The string buffer is raw sbyte*, so no encoding conversion happens. Turning the bytes into a
    /// .NET string is up to the caller.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int ReadDeviceStr(sbyte* p0, sbyte* p1, sbyte* p2, ushort p3);

    /// <summary>
    /// Takes one more ushort than the typed reads. A VARIANT that will later go to VariantClear
    /// must start out through VariantInit, or VariantClear acts on whatever bytes were already
    /// there.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int ReadDeviceVariant(sbyte* p0, sbyte* p1, tagVARIANT* p2, ushort p3, ushort p4);

    /// <summary>
    /// Sets the VARIANT to VT_EMPTY without freeing anything. Calling it on a VARIANT that still
    /// holds a BSTR leaks that string, so use VariantClear when reusing one.
    /// </summary>
    [DllImport("oleaut32.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern void VariantInit(tagVARIANT* p0);

    /// <summary>
    /// For writes the typed pointer is the source data. It must stay pinned until the call returns,
    /// because the native side reads straight from that memory.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int WriteDevice16(sbyte* p0, sbyte* p1, ushort* p2, ushort p3);

    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int WriteDeviceBCD16(sbyte* p0, sbyte* p1, ushort* p2, ushort p3);

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int WriteDevice32(sbyte* p0, sbyte* p1, uint* p2, ushort p3);

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int WriteDeviceBCD32(sbyte* p0, sbyte* p1, uint* p2, ushort p3);

    /// <summary>
    /// The float and double writes mirror ReadDeviceFloat and ReadDeviceDouble. Element width again
    /// comes only from the pointer type.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int WriteDeviceFloat(sbyte* p0, sbyte* p1, float* p2, ushort p3);

    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int WriteDeviceDouble(sbyte* p0, sbyte* p1, double* p2, ushort p3);

    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int WriteDeviceBit(sbyte* p0, sbyte* p1, ushort* p2, ushort p3);

    /// <summary>
    /// The string is passed as raw bytes. Any encoding the caller applies reaches the native side
    /// unchanged.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int WriteDeviceStr(sbyte* p0, sbyte* p1, sbyte* p2, ushort p3);

    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int WriteDeviceVariant(sbyte* p0, sbyte* p1, tagVARIANT* p2, ushort p3, ushort p4);

    /// <summary>
    /// The Ex variant takes the same two pointers plus four int arguments instead of two.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int EasyBackupDataRead(sbyte* p0, sbyte* p1, int p2, int p3);

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int EasyBackupDataReadEx(sbyte* p0, sbyte* p1, int p2, int p3, int p4, int p5);

    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int EasyBackupDataWrite(sbyte* p0, sbyte* p1, int p2);

    /// <summary>
    /// The wait type is a uint in both directions, matching EasyGetWaitType's return type.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int EasySetWaitType(uint p0);

    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern uint EasyGetWaitType();

    /// <summary>
    /// Takes one 8-bit pointer, a uint, then four more 8-bit pointers.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int GetNodeProperty(sbyte* p0, uint p1, sbyte* p2, sbyte* p3, sbyte* p4, sbyte* p5);

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int EasyIsCFCard(sbyte* p0);

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int EasyGetListInCard(sbyte* p0, sbyte* p1, int* p2, sbyte* p3);

    /// <summary>
    /// Besides the three input pointers and the ushort, the native side writes a uint through the
    /// final pointer.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int EasyFileReadCard(sbyte* p0, sbyte* p1, ushort p2, sbyte* p3, uint* p4);

    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int EasyFileWriteCard(sbyte* p0, sbyte* p1, sbyte* p2, ushort p3);

    /// <summary>
    /// The result is written through an int*, so its largest possible value is 2147483647.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int EasyGetCfFreeSpace(sbyte* p0, int* p1);

    /// <summary>
    /// Unlike most calls here, the return type is uint. A native -1 arrives as 4294967295, so
    /// comparisons against negative constants need a cast.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint EasyGetGPTime(sbyte* p0, uint* p1);

    /// <summary>
    /// The two variant-returning time calls also return uint. The VARIANT they fill needs the same
    /// VariantInit/VariantClear handling as ReadDeviceVariant.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern uint EasyGetGPTimeVariant(sbyte* p0, tagVARIANT* p1);

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint EasyGetGPTimeStringVariant(sbyte* p0, sbyte* p1, tagVARIANT* p2);

    /// <summary>
    /// The Card and CfCard file calls have different signatures. For example, EasyFileDeleteCard
    /// takes a ushort where EasyFileDeleteInCfCard takes a third pointer, so the two cannot be
    /// swapped.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int EasyFileDeleteCard(sbyte* p0, sbyte* p1, ushort p2);

    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int EasyGetListInCfCard(sbyte* p0, sbyte* p1, int* p2, sbyte* p3);

    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int EasyFileDeleteInCfCard(sbyte* p0, sbyte* p1, sbyte* p2);

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int EasyFileReadInCfCard(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, uint* p4);

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int EasyFileWriteInCfCard(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3);

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int EasyFileRenameInCfCard(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3);

    /// <summary>
    /// BeginQueuingRead, BeginQueuingWrite and ExecuteQueuingAccess take no arguments. They report
    /// only through their int results.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int BeginQueuingRead();

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int BeginQueuingWrite();

    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int ExecuteQueuingAccess();

    /// <summary>
    /// The member count is written through the int* and can be used to size later
    /// GetSymbolInformation calls.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int GetCountOfSymbolMember(sbyte* p0, sbyte* p1, int* p2);

    /// <summary>
    /// A C# pointer to SymbolInformation is legal only while that struct stays an unmanaged type.
    /// Adding a reference-type field breaks compilation, and its field layout is read directly by
    /// the native side.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int GetSymbolInformation(sbyte* p0, sbyte* p1, int p2, sbyte* p3, ProEasyDotNet.ProEasy.SymbolInformation* p4, int* p5);

    /// <summary>
    /// The symbol calls take two 8-bit pointers and a VARIANT, with no width or count argument.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern int ReadSymbolVariant(sbyte* p0, sbyte* p1, tagVARIANT* p2);

    [DllImport("ProEasy.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static unsafe extern int WriteSymbolVariant(sbyte* p0, sbyte* p1, tagVARIANT* p2);

    /// <summary>
    /// Takes a single int and returns an int status.
    /// </summary>
    [DllImport("ProEasy.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int EasyFileSetPassiveMode(int p0);

    /// <summary>
    /// Only memory from msvcrt's own allocator may be passed here, never a HeapAlloc block. Passing
    /// null does nothing, per the C standard.
    /// </summary>
    [DllImport("msvcrt.dll")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static unsafe extern void free(void* p0);
}
