/*
 * Keeps one registry of editing drivers for the whole process, keyed by a numeric driver ID, and
 * binds each driver to a native library by emitting P/Invoke entry points into a dynamic module.
 * CreateDriver derives a .w32 file path from the given driver name and builds one module per
 * distinct name, ignoring case, through Build. It then hands that module to an IDriverAPIs object
 * chosen by NewDriverAPIsHelper, and registers the object only if its own CreateDriver returns 0.
 * The indexer, InQuiry, NewGUI and ReleaseDriver find drivers by ID in the shared static tables,
 * so every DriverProperty instance sees the same drivers and modules. Property values are stored
 * as strings and converted back to typed numbers or booleans for a fixed set of keys.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Collections;
using System.Globalization;
using System.Text;
using BradeVel.BaseClasses.EditDriver.Interface;

namespace BradeVel.BaseClasses.EditDriver
{

	/// <summary>
	/// 驅動程式編輯驅動
	/// </summary>
	public class DriverProperty : IDriverProperty
	{
		/// <summary>
		/// 模組佇列
		/// </summary>
		protected static Hashtable	m_htModule;

		/// <summary>
		/// 驅動佇列
		/// </summary>
		protected static Hashtable	m_htDriverAPIs;

		/// <summary>
		/// The native driver file of each module (lower-cased GUI path -> <name>.w32)
		/// </summary>
		protected static Hashtable	m_htDriverFile;

		/// <summary>
		/// The native driver file of the driver being created, for NewDriverAPIsHelper
		/// </summary>
		protected string	m_strDriverFile;


		/// <summary>
		/// Creates the three shared tables only on first construction; later instances reuse them,
		/// so drivers and modules registered through one instance are visible through all of them.
		/// </summary>
		public DriverProperty()
		{
			if (m_htModule == null)
				m_htModule = new Hashtable();

			if (m_htDriverAPIs == null)
				m_htDriverAPIs = new Hashtable();

			if (m_htDriverFile == null)
				m_htDriverFile = new Hashtable();
		}

		#region IDriverProperty 成員
		/// <summary>
		/// 取得或設定驅動程式的屬性值
		/// </summary>
		public virtual object this[uint DriverID, string strKey]
		{
			// An unknown driver ID gives null. Summary, name and maker-name keys are matched after
			// lowercasing, so "Name" and "NAME" both reach GetPropertyName.
			get
			{
				// 檢查驅動是否存在
				if (!IsDriverAPIs(DriverID))
					return null;

				object result = null;
				string key = strKey.ToLower(CultureInfo.InvariantCulture);

				// 設定驅動屬性摘要
				switch (key)
				{
					// Summary keys return whatever GetPropertySummary gives, null included, and
					// never fall back to the driver's own table; the lowercased key is passed,
					// e.g. "[SIO,Summary]" arrives as "[sio,summary]".
					case "[driver,summary]":
					case "[node,summary]":
					case "[sio,summary]":
					case "[lan,summary]":
					case "[gmu,summary]":
					case "[usb,summary]":
					case "[adp,summary]":
						return this.GetPropertySummary(DriverID, key);
					case "name":
						result = this.GetPropertyName(DriverID);
						break;
					case "makername":
						result = this.GetPropertyMakerName(DriverID);
						break;
				}

				// A null from GetPropertyName or GetPropertyMakerName, as in this base class,
				// falls through to the driver lookup; a non-null one is returned without
				// conversion.
				if (result != null)
					return result;

				// This lookup and the conversion below use strKey as given, not the lowercased
				// key, and PropertyConvert matches exact lower-case strings, so "ID" comes back as
				// stored while "id" is parsed to a uint.
				result = DriverAPIs(DriverID)[strKey];

				return (result == null) ? null : this.PropertyConvert(true, strKey, result);
			}

			set
			{
				// 檢查驅動是否存在
				if (!IsDriverAPIs(DriverID))
					return;

				// Writes for an unknown driver are dropped without notice; values are stored in
				// their string form, with null stored as an empty string.
				DriverAPIs(DriverID)[strKey] = PropertyConvert(false, strKey, value);
			}
		}

		/// <summary>
		/// 取得某屬性摘要
		/// </summary>
		public virtual object GetPropertySummary(uint DriverID, string strKey) { return null; }

		/// <summary>
		/// 取得驅動程式名稱
		/// </summary>
		public virtual object GetPropertyName(uint DriverID) { return null; }

		/// <summary>
		/// 取得設備廠商名稱
		/// </summary>
		public virtual object GetPropertyMakerName(uint DriverID) { return null; }

		/// <summary>
		/// 屬性轉換 
		/// </summary>
		public virtual object PropertyConvert(bool bGet, string strKey, object o)
		{
			// With bGet true a stored value is turned into a typed one; with bGet false any value
			// is turned into the string the driver stores.
			object result = null;

			// Keys outside the list below, and without "@bool@" in them, return the stored object
			// unchanged; a key containing "@bool@" goes through Convert.ToBoolean, which accepts
			// "True" or "False" in any case and throws on other text.
			if (bGet)
			{
				// The indexer never passes null here, but a null from any other caller is returned
				// before any parse is tried.
				if (o == null)
					return null;

				// Each listed key is parsed as base-10 text into a fixed width. For example, "id"
				// with "42" gives 42u, "stringmode" with "7" gives (byte)7, and "[node],model"
				// gives a short. Text that is not decimal digits, or a number too large for the
				// type such as "300" for a byte key, makes Convert throw instead of returning
				// null.
				if (strKey == "id")
					result = Convert.ToUInt32(o.ToString(), 10);

				else if (strKey == "stringmode")
					result = Convert.ToByte(o.ToString(), 10);

				else if (strKey == "deviceitemsize")
					result = Convert.ToByte(o.ToString(), 10);

				else if (strKey == "systemdeviceinfo")
					result = Convert.ToByte(o.ToString(), 10);

				else if (strKey == string.Format("[node],{0}", "model"))
					result = Convert.ToInt16(o.ToString(), 10);

				else if (strKey == string.Format("[node],{0}", "futureexpansion"))
					result = Convert.ToUInt32(o.ToString(), 10);

				else if (strKey == string.Format("platform"))
					result = Convert.ToUInt16(o.ToString(), 10);

				else if (strKey == string.Format("selectedplatform"))
					result = Convert.ToUInt16(o.ToString(), 10);

				else if (strKey == string.Format("supportexpansion"))
					result = Convert.ToUInt32(o.ToString(), 10);

				else if (strKey.IndexOf("@bool@") >= 0)
					result = Convert.ToBoolean(o.ToString());

				else
					return o;
			}
			else
			{
				// Setting always yields a string: null becomes "" and other values use ToString,
				// e.g. true becomes "True", which the "@bool@" branch reads back.
				if (o == null)
					return "";
				else
					return o.ToString();
			}

			// Reached only by the typed branches above; the other get cases have already returned.
			return result;
		}

		/// <summary>
		/// 新增一驅動程式
		/// </summary>
		public virtual uint CreateDriver(uint DriverID, string DriverName)
		{
			// 檢查驅動是否已存在
			if (m_htDriverAPIs.Contains(DriverID))
				return uint.MaxValue;

			// The lowercased name keys both the module table and the file table, so names that
			// differ only in case share one dynamic module and one .w32 path.
			string fullname = DriverName.ToLower(CultureInfo.InvariantCulture);

			if (!m_htModule.Contains(fullname))
			{
				// The file path drops the extension and the three characters before it, keeps the
				// original casing and gains ".w32": "C:\Drv\AbcGUI.dll" gives "C:\Drv\Abc.w32" and
				// module name "Abc". A name without a dot keeps its whole text; fewer than three
				// characters before the last dot make the Substring length negative and throw.
				int index = fullname.LastIndexOf(".");
				string filename = (index != -1) ? DriverName.Substring(0, index - 3) : DriverName;

				index = filename.LastIndexOfAny(new char[] { '\\', '/' });
				string modname = (index != -1) ? filename.Substring(index + 1) : filename;
				filename += ".w32";
				m_htDriverFile[fullname] = filename;

				// Each distinct name gets its own run-only dynamic assembly named from the module
				// name plus "_ASM", holding a single module named with "_MOD"; a run-only assembly
				// cannot be saved to disk.
				AssemblyName asmname = new AssemblyName();
				asmname.Name = modname + "_ASM";
				AssemblyBuilder asm = AppDomain.CurrentDomain.DefineDynamicAssembly(asmname, AssemblyBuilderAccess.Run);
				m_htModule[fullname] = asm.DefineDynamicModule(modname + "_MOD");

				// If Build reports failure, the module entry is removed so a later call with the
				// same name builds again, while the file-path entry stays; the base Build always
				// reports success.
				if (!this.Build((ModuleBuilder)m_htModule[fullname], filename))
				{
					m_htModule.Remove(fullname);
					return uint.MaxValue;
				}
			}

			// m_strDriverFile must be set before NewDriverAPIsHelper runs, because the helper
			// reads it to choose the implementation; it is read from the table so that drivers
			// reusing a cached module get the same path.
			m_strDriverFile = (string)m_htDriverFile[fullname];
			IDriverAPIs drvapis = NewDriverAPIsHelper();
			// A result of 0 means success; only then is the object registered under DriverID and
			// given the device string size. Any other result is returned as is, the object is left
			// unregistered, and the built module stays cached.
			uint result = drvapis.CreateDriver((ModuleBuilder)m_htModule[fullname]);

			if (result == 0)
			{
				m_htDriverAPIs[DriverID] = drvapis;
				drvapis.SetDeviceStringSize(DeviceStringSize());
			}

			return result;
		}

		/// <summary>
		/// The choice rests on whether the derived .w32 path exists, with a relative path resolved
		/// against the current directory. GetType() gives the runtime type, so a derived class
		/// passes its own assembly to ManagedDriverAPIs.
		/// </summary>
		protected virtual IDriverAPIs NewDriverAPIsHelper()
		{
			// Where the native driver file can't be had, the managed stand-in serves the driver.
			if (!System.IO.File.Exists(m_strDriverFile))
				return new DriverStub.ManagedDriverAPIs(GetType().Assembly);
			return new DriverAPIs();
		}

		/// <summary>
		/// 刪除一驅動
		/// </summary>
		public virtual uint ReleaseDriver(uint DriverID)
		{
			// 檢查驅動是否存在
			if (!m_htDriverAPIs.Contains(DriverID))
				return uint.MaxValue;

			// 釋除驅動
			((IDriverAPIs)m_htDriverAPIs[DriverID]).ReleaseDriver();

			// 刪除驅動
			m_htDriverAPIs[DriverID] = null;
			// The result of the driver's own ReleaseDriver is not checked, so a found ID always
			// yields 0.
			m_htDriverAPIs.Remove(DriverID);

			// The module built for the driver's name stays cached, so creating a driver with that
			// name again skips Build.
			return 0;
		}

		/// <summary>
		/// 取得某驅動
		/// </summary>
		public virtual IDriverAPIs DriverAPIs(uint DriverID)
		{
			// 檢查驅動是否存在
			if (!m_htDriverAPIs.Contains(DriverID))
				return null;

			// Unknown IDs yield null; the indexer checks IsDriverAPIs first, but other callers
			// must check the result themselves.
			return (IDriverAPIs)m_htDriverAPIs[DriverID];
		}

		/// <summary>
		/// 檢查驅動程式是否存在
		/// </summary>
		public virtual bool IsDriverAPIs(uint DriverID)
		{
			return m_htDriverAPIs.Contains(DriverID);
		}

		/// <summary>
		/// 取得控制項
		/// </summary>
		public virtual IDriverControl NewGUI(uint DriverID, string Group)
		{
			DriverControl newgui = null;

			// Group is matched case-sensitively, unlike the indexer's keys; an unmatched group
			// returns null and no driver is attached.
			switch (Group)
			{
				case "guiportsio":
					newgui = new PortSIOControl();
					break;
				case "guiportlan":
					newgui = new PortLANControl();
					break;
				case "guiportusb":
					newgui = new PortUSBControl();
					break;
				case "guiportgmu":
					newgui = new PortGMUControl();
					break;
				case "guimachinesio":
					newgui = new MachineSIOControl();
					break;
				case "guimachinelan":
					newgui = new MachineLANControl();
					break;
				case "guimachineusb":
					newgui = new MachineUSBControl();
					break;
				case "guimachinegmu":
					newgui = new MachineGMUControl();
					break;
				// The three device groups share DeviceControl and differ only by the Group value
				// set below.
				case "guidsystemdevice":
				case "guibitdevice":
				case "guiworddevice":
					newgui = new DeviceControl();
					break;
			}

			if (newgui != null)
			{
				// The control gets the driver even when DriverID is unknown, in which case the
				// value assigned is null.
				newgui.DriverAPIs = this.DriverAPIs(DriverID);
				newgui.Group = Group;
			}

			return newgui;
		}

		/// <summary>
		/// 節點被刪除通知驅動程式
		/// </summary>
		public virtual uint NodeDeleted(uint DriverID, ushort Model)
		{
			// The base class ignores deletions and reports 0, the success value also used by
			// CreateDriver and ReleaseDriver.
			return 0;
		}

		/// <summary>
		/// Notifies the driver that a node using the given model was added.
		/// </summary>
		public virtual uint NodeAdded(uint DriverID, ushort Model)
		{
			// The base class accepts every addition and reports success.
			return 0;
		}

		/// <summary>
		/// 詢問驅動程式
		/// </summary>
		public virtual uint InQuiry(uint DriverID, string Key)
		{
			// Unknown IDs give uint.MaxValue, the failure value also used by CreateDriver and
			// ReleaseDriver; otherwise the driver's own answer is returned.
			if (!m_htDriverAPIs.Contains(DriverID))
				return uint.MaxValue;

			return ((IDriverAPIs)m_htDriverAPIs[DriverID]).InQuiry(Key);
		}
		/// <summary>
		/// The size given to each new driver through SetDeviceStringSize right after a successful
		/// CreateDriver; an override affects only drivers created after it takes effect.
		/// </summary>
		public virtual ushort DeviceStringSize()
		{
			return 32;
		}
		#endregion

		#region 產生DLL
		/// <summary>
		/// 編驅動程式對照表
		/// </summary>
		protected virtual bool Build(ModuleBuilder mod, string DllFileName)
		{
			// Every exported driver function is declared as a static global P/Invoke method of
			// mod, bound by entry-point name to DllFileName with cdecl and Unicode marshaling, so
			// strings and StringBuilder buffers cross as UTF-16. Defining them does not load the
			// library, so a path that does not exist still lets Build succeed; the library is
			// resolved only when a bound function is first called.
			MethodBuilder dllmethodbuilder = null;

			// The first argument of every entry is the driver handle, shown as PDRV in the C
			// signatures and carried as a 32-bit uint; CreateDriver and ReleaseDriver take only
			// that single uint.
			dllmethodbuilder = mod.DefinePInvokeMethod
				(
				"CreateDriver",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] { typeof(uint) },
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			// PreserveSig makes each function return the native uint as it is, with no
			// HRESULT-to-exception translation; it is OR-ed with the current flags so the flags
			// already set are kept.
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			dllmethodbuilder = mod.DefinePInvokeMethod(
				"ReleaseDriver",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] { typeof(uint) },
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C uint EnumPropertyCount(PDRV pDrv, LPTSTR Key, uint Size, uint Reserved);
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"EnumPropertyCount",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(string),
			typeof(uint),
			typeof(uint)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C UINT EnumProperty(PDRV pDrv, LPTSTR Key, UINT Size, PTCHAR pResult, USHORT SrcZipStringSize);
			dllmethodbuilder = mod.DefinePInvokeMethod
				(
				"EnumProperty",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(string),
			typeof(uint),
			typeof(StringBuilder),
			typeof(ushort)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			// StringBuilder parameters are marshaled as writable wide-character buffers, so text
			// written by the native side comes back in the caller's StringBuilder.
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// Declared with the handle, a key string, a StringBuilder buffer and a ushort, like
			// EnumProperty without its uint size argument.
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"GetDefaultProperty",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(string),
			typeof(StringBuilder),
			typeof(ushort)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C uint EnumConnectTypeCount(PDRV pDrv, uint Reserved, uint nNameLen);
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"EnumConnectTypeCount",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(uint),
			typeof(uint)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C uint EnumConnectType(PDRV pDrv, uint Index, LPTSTR pszResult, uint InMaxBufferSize, uint nNameLen);
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"EnumConnectType",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(uint),
			typeof(StringBuilder),
			typeof(ushort),
			typeof(uint)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C uint StringToDeviceItem(PDRV pDrv, USHORT SrcZipStringSize, LPTSTR szString, uint lDestStringSize, USHORT DestZipStringSize, BOOL bAddrVec);
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"StringToDeviceItem",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(string),
			typeof(uint),
			typeof(ushort),
			typeof(bool)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C uint DeviceItemToString(PDRV pDrv, USHORT SrcZipStringSize, uint dwSrcItemValue, LPTSTR szString, USHORT DestZipStringSize, BOOL bAddrVec)
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"DeviceItemToString",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(StringBuilder),
			typeof(ushort),
			typeof(bool)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C UINT IsSystemDeviceItem(PDRV pDrv, USHORT SrcZipStringSize, uint dwSrcItemValue);
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"IsSystemDeviceItem_UINT32",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			// The entry just defined is looked up under the string given,
			// IsSystemDeviceItem_UINT32, not under the name in the C signature;
			// IsSameDeviceType_UINT32 below works the same way.
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C UINT GetDeviceItemFromOffset(PDRV pDrv, USHORT SrcZipStringSize, uint Item, int Offset, uint Step, uint Count, BYTE Flag)
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"GetDeviceItemFromOffset",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(int),
			typeof(uint),
			typeof(uint),
			typeof(byte)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C uint GetFirstAddress(PDRV pDrv, USHORT SrcZipStringSize, uint Value, uint defIndex, byte Flag)
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"GetFirstAddress",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(uint),
			typeof(byte)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C uint GetLastAddress(PDRV pDrv, USHORT SrcZipStringSize, uint Value, uint defIndex, byte Flag)
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"GetLastAddress",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(uint),
			typeof(byte)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C UINT IsSameDeviceType(PDRV pDrv, USHORT SrcZipStringSize, uint dwValue1, uint dwValue2);
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"IsSameDeviceType_UINT32",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(uint)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// Declared as the handle, a ushort, three uints and a byte, returning uint like every
			// other entry.
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"CompareDeviceItem",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(uint),
			typeof(uint),
			typeof(byte)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C UINT GetDeviceItemArray(PDRV pDrv, USHORT SrcZipStringSize, uint dwSrcItemValue, uint dwItemIndex, uint dwBufferSize, uint pBuffer, USHORT DestZipStringSize, BYTE ucFlag)
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"GetDeviceItemArray",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(uint),
			typeof(uint),
			typeof(uint),
			typeof(ushort),
			typeof(byte)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			// GetDeviceItemArray, just defined, takes its buffer argument as a plain uint value
			// rather than a marshaled array, so the caller passes that value as a number.
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C UINT GetDeviceItemArraySize(PDRV pDrv, USHORT SrcZipStringSize, uint dwSrcItemValue, uint dwItemIndex, uint dwBufferSize, USHORT DestZipStringSize, BYTE ucFlag)
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"GetDeviceItemArraySize",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(uint),
			typeof(uint),
			typeof(ushort),
			typeof(byte)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C UINT GetDeviceMapHeader(PDRV pDrv, USHORT SrcZipStringSize, uint StartAddress, LPTSTR pMasterAddress, USHORT MasterAddrSize, LPTSTR pSlaveAddress, USHORT SlaveAddrSize, uint SubDevNo, BYTE SubDevFlag, BYTE AddrFlag)
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"GetDeviceMapHeader",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(StringBuilder),
			typeof(ushort),
			typeof(StringBuilder),
			typeof(ushort),
			typeof(uint),
			typeof(byte),
			typeof(byte)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C UINT GetDeviceBitMap(PDRV pDrv, USHORT SrcZipStringSize, uint MasterAddress, uint SlaveAddress, uint SubDevNo, uint Length, LPTSTR pResult, USHORT DestZipStringSize, BYTE SubDevFlag, BYTE AddrFlag)
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"GetDeviceBitMap",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(uint),
			typeof(uint),
			typeof(uint),
			typeof(StringBuilder),
			typeof(ushort),
			typeof(byte),
			typeof(byte)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C UINT DeviceMapToDeviceItem(PDRV pDrv, USHORT SrcZipStringSize, uint StartAddress, uint MasterAddress, uint SlaveAddress, uint SubDevNo, USHORT DestZipStringSize, BYTE SubDevFlag, BYTE AddrFlag)
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"DeviceMapToDeviceItem",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(uint),
			typeof(uint),
			typeof(uint),
			typeof(ushort),
			typeof(byte),
			typeof(byte)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// DeviceItemToDeviceMap and GetDeviceMapHeaderSize below share one shape: the handle,
			// a ushort, three uints and two bytes.
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"DeviceItemToDeviceMap",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(uint),
			typeof(uint),
			typeof(byte),
			typeof(byte)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			dllmethodbuilder = mod.DefinePInvokeMethod(
				"GetDeviceMapHeaderSize",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(uint),
			typeof(uint),
			typeof(byte),
			typeof(byte)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C UINT GetProperty(PDRV pDrv, LPTSTR Key, PTCHAR pResult, uint nBufferSize)
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"GetProperty",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(string),
			typeof(StringBuilder),
			typeof(uint)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C UINT SetProperty(PDRV pDrv, LPTSTR Key, LPTSTR pResult)
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"SetProperty",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(string),
			typeof(string)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C UINT GetPropertySize(PDRV pDrv, LPTSTR Key, uint Size)
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"GetPropertySize",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(string),
			typeof(uint)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C UINT GetDefaultAddress(PDRV pDrv, USHORT SrcZipStringSize, BYTE ValueType, uint issuedDeviceIndex, USHORT SrcZipListIndex)
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"GetDefaultAddress",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(byte),
			typeof(uint),
			typeof(ushort)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C uint InQuiry(PDRV pDrv, LPTSTR Key)
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"InQuiry",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(string)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());


			// C UINT SetExtFileData(PDRV pDrv, USHORT SrcZipStringSize, uint FileNameString_ID, uint nBufferSize);
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"SetExtFileData",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(uint)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C UINT GetExtFileData(PDRV pDrv, USHORT SrcZipStringSize, uint FileNameString_ID, uint nBufferSize);
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"GetExtFileData",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(uint)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());


			// C UINT BrowsExtFileData(PDRV pDrv, USHORT SrcZipStringSize, uint FileNameString_ID, uint nBufferSize);
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"BrowsExtFileData",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(uint)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// C UINT ArchiveExtFile(PDRV pDrv, USHORT SrcZipStringSize, uint FileNameString_ID, uint nBufferSize);
			dllmethodbuilder = mod.DefinePInvokeMethod(
				"ArchiveExtFile",
				DllFileName,
				MethodAttributes.Public |
				MethodAttributes.Static |
				MethodAttributes.HideBySig |
				MethodAttributes.PinvokeImpl,
				CallingConventions.Standard,
				typeof(uint),
				new Type[] 
		{
			typeof(uint),
			typeof(ushort),
			typeof(uint),
			typeof(uint)
		},
				CallingConvention.Cdecl,
				CharSet.Unicode
				);
			dllmethodbuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | dllmethodbuilder.GetMethodImplementationFlags());

			// Completes the module's global functions. It has to come after every
			// DefinePInvokeMethod, because no global method can be added to this module
			// afterwards; CreateDriver caches the module, so this runs once per driver name.
			mod.CreateGlobalFunctions();

			// Always true in this class, so only an override can make CreateDriver discard the
			// module and return uint.MaxValue.
			return true;
		}
		#endregion // 產生DLL
	}
}
