// Stand-in for ole32.dll's structured storage, which Linux lacks: StgOpenStorageEx handing out an
// IPropertySetStorage whose Create/Open give an IPropertyStorage with WriteMultiple, PropVariantClear,
// and the CLSID type the caller names. The objects handed out are COM objects with real vtables, so the
// caller's ComImport interfaces and Marshal.ReleaseComObject work on them as on Windows; the property
// sets are read from and written into the OLE2 compound file itself through NPOI (POIFS + HPSF).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;

/// <summary>ole32's CLSID as the caller names it: a reference type, passed by reference, null for none.</summary>
public class CLSID
{
}

namespace Ole32
{
	/// <summary>The ole32 entry points the caller uses, in their ole32 form (HRESULT results).</summary>
	public static class Storage
	{
		internal const int S_OK = 0;
		internal const int E_NOTIMPL = unchecked((int)0x80004001);
		internal const int E_NOINTERFACE = unchecked((int)0x80004002);
		internal const int STG_E_FILENOTFOUND = unchecked((int)0x80030002);
		internal const int STG_E_ACCESSDENIED = unchecked((int)0x80030005);
		internal const int STG_E_SHAREVIOLATION = unchecked((int)0x80030020);
		internal const int STG_E_FILEALREADYEXISTS = unchecked((int)0x80030050);
		internal const int STG_E_INVALIDPARAMETER = unchecked((int)0x80030057);
		internal const short VT_LPSTR = 30;
		internal const short VT_LPWSTR = 31;

		/// <summary>
		/// Opens the compound file <paramref name="name"/> and hands out its IPropertySetStorage
		/// (the only interface asked for). STGM access and share bits map onto the file's
		/// FileAccess/FileShare; a file that is not an OLE2 compound file gives STG_E_FILEALREADYEXISTS.
		/// </summary>
		public static int StgOpenStorageEx<T>(string name, int mode, int format, int attributes, IntPtr options,
			IntPtr reserved, ref Guid iid, out T opened) where T : class
		{
			opened = null;
			if (iid != PropertySetStorage.IID)
				return E_NOINTERFACE;
			FileStream file;
			try
			{
				file = new FileStream(name, FileMode.Open, Access(mode), Share(mode));
			}
			catch (FileNotFoundException) { return STG_E_FILENOTFOUND; }
			catch (DirectoryNotFoundException) { return STG_E_FILENOTFOUND; }
			catch (UnauthorizedAccessException) { return STG_E_ACCESSDENIED; }
			catch (IOException) { return STG_E_SHAREVIOLATION; }
			// NPOI's file-backed mode misreads files here, so the file system is read into memory
			// and written back whole (PropertyStorage.Flush) while the file stays open.
			NPOIFSFileSystem fs;
			try
			{
				MemoryStream image = new MemoryStream();
				file.CopyTo(image);
				image.Position = 0;
				fs = new NPOIFSFileSystem(image);
			}
			catch (Exception)
			{
				file.Dispose();
				return STG_E_FILEALREADYEXISTS;
			}
			IntPtr unknown = new PropertySetStorage(file, fs).Pointer;
			opened = (T)Marshal.GetObjectForIUnknown(unknown);
			Marshal.Release(unknown);
			return S_OK;
		}

		/// <summary>Frees what the PROPVARIANT holds (string types: CoTaskMem) and zeroes it.</summary>
		public static unsafe int PropVariantClear<T>(ref T variant) where T : unmanaged
		{
			fixed (T* p = &variant)
			{
				short vt = *(short*)p;
				if (vt == VT_LPSTR || vt == VT_LPWSTR)
					Marshal.FreeCoTaskMem(*(IntPtr*)((byte*)p + 8));
			}
			variant = default(T);
			return S_OK;
		}

		static FileAccess Access(int mode)
		{
			switch (mode & 3)
			{
				case 0: return FileAccess.Read;             // STGM_READ
				case 1: return FileAccess.Write;            // STGM_WRITE
				default: return FileAccess.ReadWrite;       // STGM_READWRITE
			}
		}

		static FileShare Share(int mode)
		{
			switch (mode & 0x70)
			{
				case 0x10: return FileShare.None;           // STGM_SHARE_EXCLUSIVE
				case 0x20: return FileShare.Read;           // STGM_SHARE_DENY_WRITE
				case 0x30: return FileShare.Write;          // STGM_SHARE_DENY_READ
				default: return FileShare.ReadWrite;        // STGM_SHARE_DENY_NONE
			}
		}
	}

	/// <summary>
	/// A COM object made in managed code: a block holding a pointer to a vtable of delegates. Its
	/// reference count decides its life; at zero it is disposed and its block freed.
	/// </summary>
	abstract class ComObject
	{
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		delegate int QueryInterfaceFn(IntPtr self, ref Guid iid, out IntPtr ppv);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		protected delegate int SelfFn(IntPtr self);

		static readonly Dictionary<IntPtr, ComObject> live = new Dictionary<IntPtr, ComObject>();
		static readonly List<Delegate> keep = new List<Delegate>();
		static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
		protected static readonly SelfFn NotImplemented = self => Storage.E_NOTIMPL;

		public readonly IntPtr Pointer;
		int refs = 1;

		protected ComObject(IntPtr vtable)
		{
			Pointer = Marshal.AllocHGlobal(IntPtr.Size);
			Marshal.WriteIntPtr(Pointer, vtable);
			lock (live)
				live.Add(Pointer, this);
		}

		protected abstract Guid Iid { get; }

		protected virtual void Dispose()
		{
		}

		protected static T Of<T>(IntPtr self) where T : ComObject
		{
			lock (live)
				return (T)live[self];
		}

		/// <summary>A vtable: IUnknown's three slots, then <paramref name="methods"/>.</summary>
		protected static IntPtr MakeVtable(params Delegate[] methods)
		{
			Delegate[] slots = new Delegate[3 + methods.Length];
			slots[0] = (QueryInterfaceFn)QueryInterface;
			slots[1] = (SelfFn)AddRef;
			slots[2] = (SelfFn)Release;
			methods.CopyTo(slots, 3);
			IntPtr vtable = Marshal.AllocHGlobal(IntPtr.Size * slots.Length);
			for (int i = 0; i < slots.Length; i++)
			{
				keep.Add(slots[i]);
				Marshal.WriteIntPtr(vtable, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(slots[i]));
			}
			return vtable;
		}

		static int QueryInterface(IntPtr self, ref Guid iid, out IntPtr ppv)
		{
			ComObject o = Of<ComObject>(self);
			if (iid != IID_IUnknown && iid != o.Iid)
			{
				ppv = IntPtr.Zero;
				return Storage.E_NOINTERFACE;
			}
			AddRef(self);
			ppv = self;
			return Storage.S_OK;
		}

		internal static int AddRef(IntPtr self)
		{
			ComObject o = Of<ComObject>(self);
			lock (o)
				return ++o.refs;
		}

		internal static int Release(IntPtr self)
		{
			ComObject o = Of<ComObject>(self);
			int left;
			lock (o)
				left = --o.refs;
			if (left == 0)
			{
				lock (live)
					live.Remove(self);
				o.Dispose();
				Marshal.FreeHGlobal(self);
			}
			return left;
		}
	}

	/// <summary>IPropertySetStorage over one open compound file: Create and Open of property sets.</summary>
	sealed class PropertySetStorage : ComObject
	{
		internal static readonly Guid IID = new Guid("0000013A-0000-0000-C000-000000000046");
		const int PROPSETFLAG_ANSI = 2;
		const int CP_WINUNICODE = 1200;

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		delegate int CreateFn(IntPtr self, ref Guid fmtid, IntPtr clsid, int flags, int mode, out IntPtr storage);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		delegate int OpenFn(IntPtr self, ref Guid fmtid, int mode, out IntPtr storage);

		static readonly IntPtr vtable = MakeVtable((CreateFn)Create, (OpenFn)Open, NotImplemented, NotImplemented);

		internal readonly FileStream File;
		internal readonly NPOIFSFileSystem FileSystem;

		internal PropertySetStorage(FileStream file, NPOIFSFileSystem fs) : base(vtable)
		{
			File = file;
			FileSystem = fs;
		}

		protected override Guid Iid => IID;

		protected override void Dispose()
		{
			FileSystem.Close();
			File.Dispose();
		}

		/// <summary>
		/// A new set: one section with the format ID and the code page the flags ask for (ANSI: the
		/// system's ANSI code page, as the caller's ANSI strings are in it; else Unicode), written at once.
		/// The set's class ID stays CLSID_NULL.
		/// </summary>
		static int Create(IntPtr self, ref Guid fmtid, IntPtr clsid, int flags, int mode, out IntPtr storage)
		{
			PropertySetStorage o = Of<PropertySetStorage>(self);
			storage = IntPtr.Zero;
			MutablePropertySet set = new MutablePropertySet();
			MutableSection section = (MutableSection)set.FirstSection;
			// NPOI takes a class ID's bytes in the order they are written out ("f29f85e0-..." as F2 9F 85 E0 ...).
			string hex = fmtid.ToString("N");
			byte[] id = new byte[16];
			for (int i = 0; i < 16; i++)
				id[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
			section.SetFormatID(id);
			section.Codepage = (flags & PROPSETFLAG_ANSI) != 0 ? Encoding.Default.CodePage : CP_WINUNICODE;
			PropertyStorage ps = new PropertyStorage(o, fmtid, set);
			try
			{
				ps.Flush();
			}
			catch (Exception e)
			{
				Release(ps.Pointer);
				return Marshal.GetHRForException(e);
			}
			storage = ps.Pointer;
			return Storage.S_OK;
		}

		/// <summary>An existing set, read from its stream; STG_E_FILENOTFOUND when the file has none.</summary>
		static int Open(IntPtr self, ref Guid fmtid, int mode, out IntPtr storage)
		{
			PropertySetStorage o = Of<PropertySetStorage>(self);
			storage = IntPtr.Zero;
			string name = PropertyStorage.StreamName(fmtid);
			if (!o.FileSystem.Root.HasEntry(name))
				return Storage.STG_E_FILENOTFOUND;
			try
			{
				PropertySet read = PropertySetFactory.Create(o.FileSystem.Root, name);
				storage = new PropertyStorage(o, fmtid, new MutablePropertySet(read)).Pointer;
			}
			catch (Exception e)
			{
				return Marshal.GetHRForException(e);
			}
			return Storage.S_OK;
		}
	}

	/// <summary>IPropertyStorage of one property set; WriteMultiple writes through to the file.</summary>
	sealed class PropertyStorage : ComObject
	{
		static readonly Guid IID = new Guid("00000138-0000-0000-C000-000000000046");
		static readonly Guid FMTID_SummaryInformation = new Guid("f29f85e0-4ff9-1068-ab91-08002b27b3d9");
		static readonly Guid FMTID_DocSummaryInformation = new Guid("d5cdd502-2e9c-101b-9397-08002b2cf9ae");
		const int PRSPEC_PROPID = 1;

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		delegate int WriteMultipleFn(IntPtr self, int count, IntPtr specs, IntPtr variants, int nameFirstId);

		// ReadMultiple, WriteMultiple, DeleteMultiple, Read/Write/DeletePropertyNames, Commit, Revert,
		// Enum, SetTimes, SetClass, Stat.
		static readonly IntPtr vtable = MakeVtable(NotImplemented, (WriteMultipleFn)WriteMultiple,
			NotImplemented, NotImplemented, NotImplemented, NotImplemented, NotImplemented, NotImplemented,
			NotImplemented, NotImplemented, NotImplemented, NotImplemented);

		readonly PropertySetStorage parent;
		readonly string name;
		readonly MutablePropertySet set;

		internal PropertyStorage(PropertySetStorage parent, Guid fmtid, MutablePropertySet set) : base(vtable)
		{
			this.parent = parent;
			name = StreamName(fmtid);
			this.set = set;
			AddRef(parent.Pointer);
		}

		protected override Guid Iid => IID;

		protected override void Dispose()
		{
			Release(parent.Pointer);
		}

		/// <summary>The stream a set lives in: the two well-known names, else "\u0005" and the FMTID in base 32.</summary>
		internal static string StreamName(Guid fmtid)
		{
			if (fmtid == FMTID_SummaryInformation)
				return "\u0005SummaryInformation";
			if (fmtid == FMTID_DocSummaryInformation)
				return "\u0005DocumentSummaryInformation";
			const string digits = "abcdefghijklmnopqrstuvwxyz012345";
			byte[] b = fmtid.ToByteArray();
			StringBuilder s = new StringBuilder("\u0005");
			for (int bit = 0; bit < 128; bit += 5)
			{
				int v = 0;
				for (int k = 0; k < 5 && bit + k < 128; k++)
					v |= ((b[(bit + k) / 8] >> ((bit + k) % 8)) & 1) << k;
				s.Append(digits[v]);
			}
			return s.ToString();
		}

		/// <summary>The set into its stream, and the file system back into the file (direct mode).</summary>
		internal void Flush()
		{
			set.Write(parent.FileSystem.Root, name);
			MemoryStream image = new MemoryStream();
			parent.FileSystem.WriteFileSystem(image);
			parent.File.SetLength(0);
			image.WriteTo(parent.File);
			parent.File.Flush();
		}

		/// <summary>
		/// Properties by ID (PROPSPEC {kind, propid}); values are PROPVARIANTs {vt, 3 reserved, value},
		/// of which string types are taken. Anything else is STG_E_INVALIDPARAMETER, and nothing is written
		/// to the file; a failed write gives its HRESULT.
		/// </summary>
		static int WriteMultiple(IntPtr self, int count, IntPtr specs, IntPtr variants, int nameFirstId)
		{
			PropertyStorage o = Of<PropertyStorage>(self);
			int propVariantSize = 8 + 2 * IntPtr.Size;
			MutableSection section = (MutableSection)o.set.FirstSection;
			for (int i = 0; i < count; i++)
			{
				if (Marshal.ReadInt32(specs, i * 8) != PRSPEC_PROPID)
					return Storage.STG_E_INVALIDPARAMETER;
				IntPtr variant = variants + i * propVariantSize;
				short vt = Marshal.ReadInt16(variant);
				IntPtr text = Marshal.ReadIntPtr(variant, 8);
				if (vt == Storage.VT_LPSTR)
					section.SetProperty(Marshal.ReadInt32(specs, i * 8 + 4), vt, Marshal.PtrToStringAnsi(text));
				else if (vt == Storage.VT_LPWSTR)
					section.SetProperty(Marshal.ReadInt32(specs, i * 8 + 4), vt, Marshal.PtrToStringUni(text));
				else
					return Storage.STG_E_INVALIDPARAMETER;
			}
			try
			{
				o.Flush();
			}
			catch (Exception e)
			{
				return Marshal.GetHRForException(e);
			}
			return Storage.S_OK;
		}
	}
}
