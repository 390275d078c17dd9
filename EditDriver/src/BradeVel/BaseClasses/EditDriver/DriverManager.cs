/*
 * Maps numeric driver IDs to driver objects implementing IDriverProperty, which are created by
 * reflection from per-driver GUI assemblies kept under one common folder. Initialize must run
 * first: it records that folder and loads a native module whose handle is kept for Terminate.
 * CreateDriver builds or reuses one object per lowercased assembly path and registers it under the
 * ID, so several IDs using the same driver name share one object. Almost every other member checks
 * that the ID is registered and forwards to that object or its DriverAPIs(DriverID), returning
 * 0xffffffff, false or null for unknown IDs. Terminate, also run by the finalizer, releases every
 * registered ID and frees the stored native handles.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Globalization;
using BradeVel.BaseClasses.EditDriver.Interface;

namespace BradeVel.BaseClasses.EditDriver 
{
	/// <summary>
	/// DriverManager の概要の説明です。
	/// </summary>
	public class DriverManager : IDriverManager
	{
		/// <summary>
		/// Keyed by the lowercased full path of a driver's GUI assembly; the value is the
		/// IDriverProperty object created from it. No member here removes entries, so one object
		/// serves every DriverID that later uses the same DriverName, even after those IDs are
		/// released.
		/// </summary>
		protected System.Collections.Hashtable		m_htDllName;		//mixed-in-value デバイスドライバ情報

		/// <summary>
		/// Keyed by the boxed uint DriverID, valued with the shared object from m_htDllName; the
		/// Contains check on this table is the gate every forwarding member uses.
		/// </summary>
		protected System.Collections.Hashtable		m_htDriverID;		//mixed-in-value デバイスドライバ情報

		//パータ交換で使います :2001/9/20
		protected System.Collections.Hashtable      m_htCommonDllModule;

		/// <summary>
		/// Set by Initialize and combined with DriverName in CreateDriver, so Initialize has to be
		/// called before any driver can be created.
		/// </summary>
		private string m_strCommonDir;
		#region PInvoke
		/// <summary>
		/// The module handle comes back as a uint and is stored boxed in m_htCommonDllModule;
		/// Terminate passes the same value back to FreeLibrary.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Ansi)]
		public static extern uint LoadLibraryExA(string c, uint h, uint f);

		[DllImport("kernel32.dll", CharSet=CharSet.Ansi)]
		public static extern int FreeLibrary(uint hModule);
		#endregion
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public DriverManager()
		{
			// Each table is created empty here, before any indexer, lookup or Terminate call can
			// use it.
			if(null == m_htDllName)
			{
				m_htDllName = new Hashtable();	//デバイスドライバ情報
			}

			if(null == m_htDriverID)
			{
				m_htDriverID = new Hashtable();			//デバイスドライバ情報
			}

			//パータ交換で使います :2001/9/20
			if(null == m_htCommonDllModule)
			{
				m_htCommonDllModule = new Hashtable();
			}

		}

		/// <summary>
		/// Runs Terminate if the caller did not; a second Terminate finds both the driver table and
		/// the handle table empty and does nothing.
		/// </summary>
		~DriverManager()
		{
			Terminate();
		}
		/// <summary>
		/// 機器情報ドライバ属性インデクサです
		/// </summary>
		public virtual object this[uint DriverID, string strKey]
		{
			set
			{
				// Writes to an unregistered ID are dropped without any error.
				if(false == m_htDriverID.Contains (DriverID))
				{
					return;
				}

				IDriverProperty wk=(IDriverProperty)m_htDriverID[DriverID];

				// The driver's flag is compared through ToString with "True", which is what a
				// boxed bool true yields; any other value skips the special path.
				object wkobj=wk[DriverID,"@bool@issoftplctype"];
				if(wkobj.ToString() == "True")
				{
					wkobj = wk[DriverID, "extfileentry"];
					// When the key equals the driver's own "extfileentry" name, value must be a
					// byte[]; it goes to ArchiveExtFile with command 0 first and is then still
					// stored through the normal property write below.
					if(strKey == wkobj.ToString())
					{
						ulong ulSize;
						byte[] wkboj = (byte[])value;
						ArchiveExtFile(DriverID,0,out ulSize,wkboj);
					}
				}
				wk[DriverID,strKey]=value;
			}
			get
			{
				if(false == m_htDriverID.Contains (DriverID))
				{
					return null;
				}

				IDriverProperty wk=(IDriverProperty)m_htDriverID[DriverID];

				//SoftPlc用データは特殊なので取り込み方法を変えます
				object wkobj=wk[DriverID,"@bool@issoftplctype"];
				// Same soft-PLC test as the setter, so reads and writes of that key stay
				// symmetric.
				if(wkobj.ToString() == "True")
				{
					wkobj = wk[DriverID, "extfileentry"];
					if(strKey == wkobj.ToString())
					{
						ulong ulSize;
						byte[] extdata;
						// For that key the bytes come from ArchiveExtFile with command 1 instead
						// of the stored property; if extfileentry is "X", this[5, "X"] returns
						// what ArchiveExtFile(5, 1, ...) yields.
						ArchiveExtFile(DriverID,1,out ulSize, out extdata);
						return extdata;
					}
				}
				return wk[DriverID,strKey]; 
			}
		}

		public uint Initialize(string CommonDllFolder)
		{
			// An empty folder skips the directory check and the native load but is still recorded
			// and reported as success.
			if(CommonDllFolder != "")
			{
				//2003.7.15
				if(!System.IO.Directory.Exists(CommonDllFolder))
				{
					// A folder that does not exist fails before m_strCommonDir changes, so an
					// earlier folder stays in effect.
					return (0xffffffff);
				}

				// The process-wide current directory is switched to the common folder for the load
				// and restored afterwards.
				string strCurrent = System.IO.Directory.GetCurrentDirectory();
				System.IO.Directory.SetCurrentDirectory(CommonDllFolder);//環境に依存しない
				
				string tmp = CommonDllFolder;
				tmp=System.IO.Path.Combine(tmp, "EditDriver.w32");

				//パータ交換で使います :2001/9/20
				try
				{
					// The handle is stored under key 0, and a failed load stores 0; Terminate
					// frees whatever value sits in the table.
					m_htCommonDllModule[0] = LoadLibraryExA( tmp , 0 , 0x00000008 );
				}
				catch(TypeLoadException)
				{
					// No Windows module loader here (DllNotFound/EntryPointNotFound): no handle is
					// kept, so Terminate frees nothing.
				}
				
				System.IO.Directory.SetCurrentDirectory(strCurrent);//環境に依存しない
			}
			m_strCommonDir=CommonDllFolder;

			// Returned whether or not the native load produced a handle.
			return ComDefine.DD_NOERROR;//有無に関わらず　　　'0	（エラーコード定義参照）
		}

		public uint Terminate()
		{
			IDictionaryEnumerator wkOriginalDataEnum;
			
			//ドライバID Hashtableを巡回して、すべて解放
			wkOriginalDataEnum = m_htDriverID.GetEnumerator();
			((IEnumerator)wkOriginalDataEnum).Reset();

			// ReleaseDriver removes the current entry, which invalidates a Hashtable enumerator,
			// so after each release a fresh enumerator is taken and the walk starts over until the
			// table is empty. Results of ReleaseDriver are ignored.
			while(((IEnumerator)wkOriginalDataEnum).MoveNext())
			{
				if(null != wkOriginalDataEnum.Value)
				{
					//Hashtableを-1すると、Enumの中身が狂うので、再度作成
					ReleaseDriver((uint)wkOriginalDataEnum.Key);
					wkOriginalDataEnum=m_htDriverID.GetEnumerator();
					((IEnumerator)wkOriginalDataEnum).Reset();
				}
			}
			//パータ交換で使います :2001/9/20
			wkOriginalDataEnum = m_htCommonDllModule.GetEnumerator();
			((IEnumerator)wkOriginalDataEnum).Reset();

			while(((IEnumerator)wkOriginalDataEnum).MoveNext())
			{
				// Each stored handle is freed once, cast back from its boxed uint.
				FreeLibrary ((uint) wkOriginalDataEnum.Value );
			}

			// Emptying the table keeps a later Terminate from freeing the same handles again.
			m_htCommonDllModule.Clear();

			return ComDefine.DD_NOERROR;//エラーコード定義参照)
		}

		public virtual uint CreateDriver(uint DriverID , string DriverName)
		{
			// With common folder "C:\Common" and DriverName "ABC", the driver folder is
			// "C:\Common\ABC", the assembly "C:\Common\ABC\ABCGUI.dll" and the type
			// "BradeVel.Drivers.ABC.DriverProperty".
			string strDriver=System.IO.Path.Combine(m_strCommonDir, DriverName);//モデルの数だけディレクトリを用意しているのでここを指定してやればいい

			//まず存在チェック『存在しない場合は、新規機器、ダウンロードなどでそのままモデルの番号を使ってきて作りに来る可能性が在るので
			//検索/置換で 2AAA　⇒　000xをやった後なら存在場所は保証されるので問題ない。』
			//　古いのはきちんと検索/置換してやること
			if(!System.IO.Directory.Exists(strDriver))
			{
				// A missing driver folder fails before the current directory is touched.
				return(0xffffffff);
			}

			string strInternational=System.IO.Directory.GetCurrentDirectory();
			// The current directory points at the driver folder for the load and the driver's
			// CreateDriver call; both normal return paths below restore it.
			System.IO.Directory.SetCurrentDirectory(strDriver);//環境に依存しないこのために、このDLLはローカルになっていなければならない

			/////////////////////////////////////////////////アセンブリを取得するのでここへ修正
			string DGui = System.IO.Path.Combine(strDriver, DriverName + "GUI.dll");

			//こうしてやればパータ交換はほぼ可能？？？かも
			string strchkDGui = DGui.ToLower(System.Globalization.CultureInfo.InvariantCulture);//アプリを交換しても大丈夫なように小さくしておく
			// An ID that is already registered returns success at once, without calling the driver
			// again, even if DriverName differs from the one first used.
			if (true == m_htDriverID.Contains (DriverID))
			{
				System.IO.Directory.SetCurrentDirectory(strInternational);
				return (ComDefine.DD_NOERROR);
			}
			/////////////////////////////////////////////

			IDriverProperty com;

			// Using the lowercased path as the key means differently cased spellings of one path
			// share a single object.
			if(false == m_htDllName.Contains( strchkDGui ))
			{
				Assembly instDGui = System.Reflection.Assembly.LoadFrom(DGui);

				Module mod = instDGui.GetModule(DriverName + "GUI.dll");
				mod.GetType (DriverName + "GUI.dll");
				// The driver type must be named BradeVel.Drivers.<DriverName>.DriverProperty. If
				// GetType returns null, CreateInstance throws before the working directory is
				// restored.
				Type typ = instDGui.GetType ("BradeVel.Drivers."+DriverName + ".DriverProperty");
				m_htDllName[strchkDGui]=Activator.CreateInstance(typ);//...起動
			}
			com=(IDriverProperty)m_htDllName[strchkDGui];
			// The shared object gets the ID and the full assembly path; only a DD_NOERROR result
			// registers the ID, so on failure the ID stays unknown while the object remains
			// cached.
			uint res=com.CreateDriver(DriverID,DGui);

			if(ComDefine.DD_NOERROR == res)
			{
				m_htDriverID[DriverID]=com;
			}

			System.IO.Directory.SetCurrentDirectory(strInternational);//環境に依存しないはずだが・・・・・

			return res;//、エラーコード定義参照)
		}


		public virtual uint ReleaseDriver(uint DriverID)
		{
			if(false == m_htDriverID.Contains(DriverID))
			{
				return (0xffffffff);
			}
			IDriverProperty wk=(IDriverProperty)m_htDriverID[DriverID];
			// The ID is unregistered before the driver's ReleaseDriver runs, so it counts as gone
			// even if the driver reports an error.
			m_htDriverID[DriverID]=null;
			m_htDriverID.Remove(DriverID);

			
			return wk.ReleaseDriver(DriverID);
		}

		public virtual uint EnumPropertyCount (uint DriverID , string Group , out uint EnumCount)
		{
			// Out values are set before the ID check so an unknown ID still leaves callers with
			// defined results (0 here, null for the strings and arrays below).
			EnumCount=0;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			// Per-ID calls go through the object returned by DriverAPIs(DriverID), not the shared
			// property object itself.
			return idrv.DriverAPIs (DriverID).EnumPropertyCount (Group , out EnumCount);
		}

		public virtual uint EnumProperty (uint DriverID , string Group , uint Index , out string Key)
		{
			Key=null;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).EnumProperty (Group , Index , out Key );
		}

		public virtual uint GetDefaultProperty(uint DriverID , string Key , out string Val)
		{
			Val=null;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).GetDefaultProperty (Key , out Val );
		}

		public virtual uint GetDefaultAddress(uint DriverID , ushort Model , byte Type , out  byte[] DeviceItem)
		{
			DeviceItem=null;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).GetDefaultAddress (Model , Type , out DeviceItem );
		}

		public virtual uint EnumConnectTypeCount (uint DriverID , out uint EnumCount)
		{
			EnumCount=0;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).EnumConnectTypeCount (out EnumCount );
		}


		public virtual uint EnumConnectType (uint DriverID, uint Index, out string Key , out uint ConnectMax)
		{
			Key=null;
			ConnectMax=0;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).EnumConnectType (Index , out Key , out ConnectMax);
		}
	
		public virtual uint StringToDeviceItem (uint DriverID , ushort Model , string DeviceAddr , out byte[] DeviceItem , bool IsBit )
		{
			DeviceItem=null;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).StringToDeviceItem (Model , DeviceAddr , out DeviceItem , IsBit);
		}

		public virtual bool IsSystemDeviceItem(uint DriverID, ushort Model, byte[] DrviceItem)
		{
			if(false == m_htDriverID.Contains (DriverID))
			{
				// For the bool queries an unknown ID yields false, the same value a driver can
				// return as a real answer.
				return (false);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).IsSystemDeviceItem (Model , DrviceItem );
		}

		public virtual uint DeviceItemToString (uint DriverID , ushort Model , byte[] DeviceItem , out string DeviceAddr , bool IsBit )
		{
			DeviceAddr=null;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).DeviceItemToString (Model , DeviceItem , out DeviceAddr , IsBit);
		}

		public virtual uint GetDeviceItemFromOffset (uint DriverID , ushort Model , byte[] DeviceItemSrc , int lOffset , out byte[] DeviceItemDst , byte AccessSize)
		{
			DeviceItemDst=null;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).GetDeviceItemFromOffset (Model , DeviceItemSrc , lOffset , out DeviceItemDst , AccessSize);
		}

		public virtual uint GetFirstAddress (uint DriverID , ushort Model , byte[] DeviceItem1 , out byte[] DeviceItem2 , byte AccessSize)
		{
			DeviceItem2=null;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).GetFirstAddress (Model , DeviceItem1 , out DeviceItem2 , AccessSize);
		}

		public virtual uint GetLastAddress (uint DriverID , ushort Model , byte[] DeviceItem1 , out byte[] DeviceItem2 , byte AccessSize)
		{
			DeviceItem2=null;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).GetLastAddress (Model , DeviceItem1 , out DeviceItem2 , AccessSize);
		}

		public virtual bool IsSameDeviceType (uint DriverID , ushort Model , byte[] DeviceItem1 , byte[] DeviceItem2)
		{
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (false);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).IsSameDeviceType (Model , DeviceItem1 , DeviceItem2);
		}

		public virtual uint CompareDeviceItem ( uint DriverID , ushort Model , byte[] DeviceItem1 , byte[] DeviceItem2 ,out long Offset , byte AccessSize  )
		{
			Offset=0;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).CompareDeviceItem (Model , DeviceItem1 , DeviceItem2 ,out Offset , AccessSize);
		}

		public virtual uint GetDeviceItemArray ( uint DriverID , ushort Model , byte[] DeviceItem , uint ItemCount , out byte[] DeviceItems , ushort Interval , byte AccessSize )
		{
			DeviceItems=null;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).GetDeviceItemArray (Model , DeviceItem , ItemCount , out DeviceItems , Interval , AccessSize );
		}

		public virtual uint GetDeviceMapHeader ( uint DriverID , ushort Model , byte[] DeviceItemType , out string DeviceAddress , out string[] Column , out uint Row , byte AccessSize )
		{
			Row=0;
			Column=null;
			DeviceAddress=null;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).GetDeviceMapHeader (Model , DeviceItemType ,out DeviceAddress , out Column , out Row , AccessSize );
		}

		public virtual uint GetDeviceBitMap ( uint DriverID , ushort Model , byte[] DeviceItemType , uint StartLen , uint LineLen , out ulong[] LineBitMap , out string[] Row , byte AccessSize )
		{
			Row=null;
			LineBitMap=null;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).GetDeviceBitMap(Model , DeviceItemType , StartLen , LineLen , out LineBitMap , out Row , AccessSize );
		}

		public virtual uint DeviceMapToDeviceItem (uint DriverID , ushort Model , byte[] DeviceItemType, uint Column, uint Row , out byte[] DeviceItem , byte AccessSize )
		{
			DeviceItem=null;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).DeviceMapToDeviceItem (Model , DeviceItemType , Column , Row , out DeviceItem , AccessSize );
		}

		public virtual uint DeviceItemToDeviceMap ( uint DriverID , ushort Model , byte[] DeviceItem , out uint Column , out uint Row , byte AccessSize )
		{
			Column= 0;
			Row= 0;
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs (DriverID).DeviceItemToDeviceMap (Model , DeviceItem , out Column , out Row , AccessSize );
		}

		public virtual IDriverControl NewGUI(uint DriverID , string Group )
		{
			// An unknown ID yields null instead of a control.
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (null);
			}
			
			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];

			return idrv.NewGUI(DriverID,Group);//起動)//生成のときに親を指定する
			
		}
		//こちらの機器情報通知はエディタが機種の削除、その他を行った場合に起動されるもので、
		//ドライバが操作を受けて起動するものではありません。
		public virtual uint NodeDeleted(uint DriverID , ushort Model)
		{
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}
			
			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			// Unlike the address helpers, this goes straight to the shared property object with
			// the ID as an argument.
			return idrv.NodeDeleted(DriverID,Model);
		}

		public virtual uint InQuiry(uint DriverID , string Key )
		{
			if(false == m_htDriverID.Contains (DriverID))
			{
				return (0xffffffff);
			}
			
			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			// Forwarded the same way as NodeDeleted; an unknown ID gives 0xffffffff.
			return idrv.InQuiry(DriverID,Key);
		}

		public virtual uint SetExtFileData(uint DriverID, ushort usModel , out ulong ulSize , byte[] ExtFileData)
		{
			// ulSize is zeroed first so it is defined even when the ID is unknown.
			ulSize=0;
			if(false==m_htDriverID.Contains(DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs(DriverID).SetExtFileData(usModel , out ulSize , ExtFileData);
		}

		public virtual uint GetExtFileData(uint DriverID, ushort usModel , out ulong ulSize , out byte[] ExtFileData)
		{
			ExtFileData=null;
			ulSize=0;
			if(false==m_htDriverID.Contains(DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs(DriverID).GetExtFileData(usModel , out ulSize , out ExtFileData);
		}

		public virtual uint BrowsExtFileData(uint DriverID, ushort usModel , out ulong ulSize , out byte[] ExtFileData)
		{
			ExtFileData=null;
			ulSize=0;
			if(false==m_htDriverID.Contains(DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs(DriverID).BrowsExtFileData(usModel , out ulSize , out ExtFileData);
		}

		/// <summary>
		/// The byte[] input overload is what the indexer setter calls with command 0; the out
		/// overload below is picked by the out keyword and used by the getter with command 1.
		/// </summary>
		public virtual uint ArchiveExtFile(uint DriverID, ushort usComm , out ulong ulSize , byte[] ExtFileData)
		{
			ulSize=0;
			if(false==m_htDriverID.Contains(DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs(DriverID).ArchiveExtFile(usComm , out ulSize , ExtFileData);
		}

		public virtual uint ArchiveExtFile(uint DriverID, ushort usComm , out ulong ulSize , out byte[] ExtFileData)
		{
			// Both outs are cleared before the ID check, as in the other out-returning forwarders.
			ExtFileData=null;
			ulSize=0;
			if(false==m_htDriverID.Contains(DriverID))
			{
				return (0xffffffff);
			}

			IDriverProperty idrv=(IDriverProperty)m_htDriverID[DriverID];
			return idrv.DriverAPIs(DriverID).ArchiveExtFile(usComm , out ulSize , out ExtFileData);
		}
	}
}
