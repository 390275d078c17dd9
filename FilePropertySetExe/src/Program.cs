/*
 * Writes a version string into one numeric property of a file's property set. Main builds the text
 * from APSTEnv.APSTDefine.ProStudioVer and passes it, with the single command-line path, to
 * WritingProStudioVer. That method opens the file's property set storage, then opens the set
 * identified by FMTID_SummaryInformation, or creates it when Open reports it missing, and writes
 * the text as an ANSI string property. The structs and COM interfaces describe the native layouts
 * and vtables these calls pass through, and each COM object obtained is released in nested finally
 * blocks, innermost first.
 */
using System;
using System.Runtime.InteropServices;

namespace FilePropertySetExe
{
    /// <summary>
    /// Kind selects how Id is read; with Kind 1 (PRSPEC_PROPID, as used below) Id is a numeric
    /// property identifier.
    /// </summary>
    public struct PropSpec
    {
        public int Kind;
        public int Id;
    }

    /// <summary>
    /// Eight bytes of type tag and reserved fields come before an eight-byte Value; for an ANSI
    /// string type, Value carries the string's address, and a 64-bit field holds that on either
    /// pointer size.
    /// </summary>
    public struct PropVariant
    {
        public short Type;
        public short Reserved1;
        public short Reserved2;
        public short Reserved3;
        public long Value;
    }

    public class Entry
    {
        // ole32.dll: its stand-in in stubs/ole32 (no structured storage on Linux).
        public static int StgOpenStorageEx(
            [In] string name,
            [In] int mode,
            [In] int format,
            [In] int attributes,
            [In] IntPtr options,
            [In] IntPtr reserved,
            [In] ref Guid iid,
            [Out] out IPropertySetStorage opened)
            => Ole32.Storage.StgOpenStorageEx(name, mode, format, attributes, options, reserved, ref iid, out opened);

        // ole32.dll: its stand-in in stubs/ole32.
        private static int PropVariantClear([In] ref PropVariant variant)
            => Ole32.Storage.PropVariantClear(ref variant);

        /// <summary>
        /// The method opens the storage, then the property set, then writes; each step's HRESULT is
        /// turned into an exception, so a failure skips the later steps while the finally blocks
        /// still release whatever was obtained.
        /// </summary>
        public static void WritingProStudioVer(String sTgargetFilePath, String sWriteData)
        {
            // Open the property set storage of the file.
            String wszFileName = sTgargetFilePath;
            Guid IID_IPropertySetStorage = new Guid("0000013A-0000-0000-C000-000000000046");
            IPropertySetStorage iProStorage = null;
            int iResult = StgOpenStorageEx(
                               wszFileName,
                               18 /* STGM_READWRITE | STGM_SHARE_EXCLUSIVE */,
                               3 /* STGFMT_FILE */,
                               0,
                               IntPtr.Zero,
                               IntPtr.Zero,
                               ref IID_IPropertySetStorage,
                               out iProStorage);
            // StgOpenStorageEx returns an HRESULT rather than throwing; a failure code throws
            // here, before the try, so the outer finally never runs for a storage that was not
            // opened.
            Marshal.ThrowExceptionForHR(iResult);

            try
            {
                const int iPID = 6;
                IPropertyStorage iProStorage_Object = null;
                Guid FMTID_SummaryInformation = new Guid("f29f85e0-4ff9-1068-ab91-08002b27b3d9");
                iResult = iProStorage.Open(ref FMTID_SummaryInformation,
                                           18 /* STGM_READWRITE | STGM_SHARE_EXCLUSIVE */,
                                           out iProStorage_Object);
                // Only the file-not-found code leads to Create; any other failure from Open falls
                // through to the throw below. The set is created with the ANSI flag, which matches
                // the ANSI string written later.
                if (-2147287038 /* STG_E_FILENOTFOUND */ == iResult)
                {
                    CLSID clsid = null;
                    iResult = iProStorage.Create(ref FMTID_SummaryInformation, ref clsid,
                                                 2 /* PROPSETFLAG_ANSI */,
                                                 18 /* STGM_READWRITE | STGM_SHARE_EXCLUSIVE */,
                                                 out iProStorage_Object);
                }
                Marshal.ThrowExceptionForHR(iResult);

                try
                {
                    //Writing Data
                    PropSpec[] PropSpec = {
                        new PropSpec {
                            Kind = 1 /* PRSPEC_PROPID */,
                            Id = (int)iPID
                        }
                    };
                    PropVariant[] PropVariant_Data =
                        { new PropVariant { Type = 30 /* VT_LPSTR */ } };
                    // The ANSI copy lives in COM task memory and its address goes into the
                    // variant; the finally below clears the variant, not the raw pointer, whether
                    // or not the write succeeded.
                    IntPtr valuePropPidPtr = Marshal.StringToCoTaskMemAnsi(sWriteData);
                    try
                    {
                        PropVariant_Data[0].Value = valuePropPidPtr.ToInt64();
                        // Count 1 matches the single-element spec and value arrays.
                        iResult = iProStorage_Object.WriteMultiple(1, PropSpec, PropVariant_Data, 0);
                        Console.WriteLine(sWriteData);
                        Marshal.ThrowExceptionForHR(iResult);
                    }
                    finally
                    {
                        for (int i = 0; i < PropVariant_Data.Length; i++)
                        {
                            PropVariantClear(ref PropVariant_Data[i]);
                        }
                    }
                }
                finally
                {
                    // This is null when Open and Create both failed before assigning it; it is
                    // released before the outer storage because it was obtained from that storage.
                    if (iProStorage_Object != null)
                        Marshal.ReleaseComObject(iProStorage_Object);
                }
            }
            finally
            {
                if (iProStorage != null)
                    Marshal.ReleaseComObject(iProStorage);
            }
        }

        [STAThread]
        static int Main(string[] args)
        {
            // The result stays -1 unless exactly one argument is given and the write completes.
            // For example, two arguments print the argument message and return -1, and an
            // exception returns -1 after printing its message.
            int iResult = -1;
            try
            {
                Console.WriteLine("ProStudioのVer情報をセットします");

                string strWriteData = "This file was created by " + APSTEnv.APSTDefine.ProStudioVer;

                if (args.Length == 1)
                {
                    WritingProStudioVer(args[0], strWriteData);
                    iResult = 0;
                }
                else
                {
                    Console.WriteLine("引数の指定が正しくありません");
                }

                return iResult;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return iResult;
            }
        }
    }

    /// <summary>
    /// IPropertyStorage interface
    /// </summary>
    [ComImport,
        Guid("00000138-0000-0000-C000-000000000046"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPropertyStorage
    {
        /// <summary>
        /// PreserveSig returns the HRESULT as an int instead of throwing, which is why callers
        /// compare the codes or pass them to ThrowExceptionForHR.
        /// </summary>
        [PreserveSig]
        int ReadMultiple(
            [In, MarshalAs(UnmanagedType.I4)]       int count,
            [In, MarshalAs(UnmanagedType.LPArray)]  PropSpec[] specs,
            [Out, MarshalAs(UnmanagedType.LPArray)] PropVariant[] variant);

        [PreserveSig]
        int WriteMultiple(
            [In, MarshalAs(UnmanagedType.I4)]       int count,
            [In, MarshalAs(UnmanagedType.LPArray)]  PropSpec[] specs,
            [In, MarshalAs(UnmanagedType.LPArray)]  PropVariant[] variants,
            [In, MarshalAs(UnmanagedType.I4)]   int nameFirstId);

        /// <summary>
        /// Declaration order fixes each vtable slot, so these parameterless entries hold the
        /// positions of the interface's later methods and must not be reordered or removed.
        /// </summary>
        int DeleteMultiple();

        int ReadPropertyNames();

        int WritePropertyNames();

        int DeletePropertyNames();

        int Commit();

        int Revert();

        int Enum();

        int SetTimes();

        int SetClass();

        int Stat();
    }

    [ComImport,
        Guid("0000013A-0000-0000-C000-000000000046"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPropertySetStorage
    {
        [PreserveSig]
        int Create(
            [In, MarshalAs(UnmanagedType.Struct)]       ref Guid formatId,
            [MarshalAs(UnmanagedType.Interface)]        ref CLSID clsid,
            [In, MarshalAs(UnmanagedType.I4)] /*uint*/  int flags,
            [In, MarshalAs(UnmanagedType.I4)] /*uint*/  int mode,
            [MarshalAs(UnmanagedType.Interface)] out IPropertyStorage storage);

        /// <summary>
        /// Open fails with a code rather than an exception, which lets the caller detect a missing
        /// set and create it.
        /// </summary>
        [PreserveSig]
        int Open(
            [In, MarshalAs(UnmanagedType.Struct)]       ref Guid formatId,
            [In, MarshalAs(UnmanagedType.I4)]  int mode,
            [MarshalAs(UnmanagedType.Interface)] out IPropertyStorage storage);

        /// <summary>
        /// These entries stay after Create and Open so that the vtable slots of those two methods
        /// remain in place.
        /// </summary>
        int Delete();

        int Enum();
    }
}
