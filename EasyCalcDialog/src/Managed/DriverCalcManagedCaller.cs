/*
 * Loads the edit-driver assembly on construction, keeps one IDriverManager and tracks the protocol
 * drivers created through it by DLL name. GetDeviceControl is the main path. It creates or reuses
 * the driver for a DLL and passes it the model number and any extension-file image. It then picks
 * a bit, word or system GUI from the data type and stores the initial address under the
 * dev,address key. GetDeviceAddress reads that key back by driver number, and DriverAllRelease
 * releases every tracked driver and empties the list.
 */
using System;
using BradeVel.BaseClasses.EditDriver;
using System.Collections;
using System.IO;
using System.Reflection;
using EasyCalcDialog.Data;
using EasyCalcDialog.Define;
using EasyCalcDialog.UnManaged;

namespace EasyCalcDialog.Managed
{
	/// <summary>
	/// Driverを呼ぶクラス（マネージ型をアンマネージ型から呼び出すインターフェース）
	/// </summary>
	public class DriverCalcManagedCaller
	{
		/// <summary>
		/// Created by reflection in InitializeManager. The other methods use it without a null
		/// check, so the constructor must have completed.
		/// </summary>
		protected IDriverManager m_dm = null;
		private EasyCalcDialog.BraleRix.Lw lw = new EasyCalcDialog.BraleRix.Lw("ManageDLLCaller");
        /// <summary>
        /// マネージャオブジェクト
        /// </summary>
        public IDriverManager Manager
        {
            get { return this.m_dm; }
        }

		/// <summary>
		/// Pairs a manager driver number with the DLL name it was created from.
		/// </summary>
		private class DriverList
		{
			public int ID=0;
			public string Name="";

			public DriverList(int index , string name)
			{
				ID = index;
				Name = name;
			}
		}

		/// <summary>
		/// Entry i has ID i, because each new entry is added with the current count as its ID.
		/// </summary>
		private ArrayList m_aList = new ArrayList();
		protected string m_szDriverDir = "";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DriverCalcManagedCaller()
		{
			//デバイスマネージャを初期化する
			InitializeManager();
		}

		/// <summary>
		/// 対象デバイスのアドレスを返す
		/// </summary>
		/// <param name="DriverNo">ドライバーNo</param>
		/// <returns></returns>
		public string GetDeviceAddress(int DriverNo)
		{
			//文字列にしてから表示する
			string strRetString = "";
            // Reads the driver's address value and casts it to string. It uses the same key that
            // GetDeviceControl writes.
            strRetString = (string)this.m_dm[(uint)DriverNo, "dev,address"];
			return strRetString;
		}

		/// <summary>
		/// ドライバを追加する
		/// </summary>
		/// <param name="dllname"></param>
		/// <returns></returns>
		protected int AddDriver(string dllname)
		{
			// A DLL already in the list returns its existing number, so each DLL name is created
			// in the manager at most once.
			int index = GetDriverID(dllname);
			if (index < 0)
			{
				//ドライバを生成する
				try
				{
					// The new driver number is the current list count. With two drivers listed,
					// the manager is asked for driver 2, and ArrayList.Add then returns index 2,
					// the same number.
					if(this.m_dm.CreateDriver((uint)m_aList.Count,dllname) != 0){
						return -1;
					}
				}
				catch (Exception)
				{
					// A non-zero result or any exception gives -1, and nothing is added to the
					// list.
					return -1;
				}
				return m_aList.Add(new DriverList(m_aList.Count,dllname));
			}
			return index;
		}

		private int GetDriverID(string dllname)
		{
			// Linear search by exact, case-sensitive name, giving -1 when the name is not listed.
			for(int i = 0;i<this.m_aList.Count;i++)
			{
				if(((DriverList)m_aList[i]).Name == dllname)
				{
					return i ;
				}
			}
			return -1;
		}

		/// <summary>
		/// ドライバのリリース
		/// </summary>
		public void DriverAllRelease()
		{
			foreach(DriverList list in m_aList)
			{
				// Each tracked number is released and then the list is cleared, so a second call
				// does nothing.
				m_dm.ReleaseDriver((uint)list.ID);
			}
			m_aList.Clear();
		}

		/// <summary>
		/// マネージャの初期化
		/// </summary>
		protected void InitializeManager()
		{
			//ドライバファイルパス
			m_szDriverDir = APSTApplicationInfo.GetStartUpPath();

			//Temporary path
			string strAppPath = m_szDriverDir;
			// Drivers live in the Protocol folder under the startup path. The current directory is
			// switched there while EditDriver.dll is loaded, DriverManager is created by
			// reflection and Initialize runs, then it is put back.
			string strManagerPath = Path.Combine(strAppPath, "Protocol");
			//Editドライバファイルパス
			string strEditDriverFileName = Path.Combine(strManagerPath, "EditDriver.dll");

			//カレントディレクトリを保存する
			string strDir = Directory.GetCurrentDirectory();

			//ドライバのカレントディレクトリを入れる
			Directory.SetCurrentDirectory(strManagerPath);

			//Editドライバのロード
			Assembly edit_driver = Assembly.LoadFrom(strEditDriverFileName);
			//ドライバマネージャのロード
			Type type = edit_driver.GetType("BradeVel.BaseClasses.EditDriver.DriverManager");

			//デバイスマネージャオブジェクトの作成
			m_dm = (IDriverManager)Activator.CreateInstance(type);

			//マネージャの初期化（必ず一度呼ぶこと）
			m_dm.Initialize(strManagerPath);

			//保存してあったカレントディレクトリを戻す
			Directory.SetCurrentDirectory(strDir);

		}

		/// <summary>
		/// ドライバクラスのオブジェクト作成とライブラリの読み込み
		/// </summary>
		/// <param name="dllname">プロトコルドライバのDLL名</param>
		/// <returns>ドライバ番号</returns>
		protected int CreateDriver(string dllname)
		{
			//プロトコルドライバライブラリの読み込み
			string strAppPath = APSTApplicationInfo.GetStartUpPath();

			// For a DLL name such as ABC the file checked is <startup>\Protocol\ABC\ABCGUI.dll.
			// The driver is added only when that file exists.
			string strProtocolFile = Path.Combine(strAppPath, "Protocol", dllname, dllname + "GUI.dll");
			//読み込むドライバファイル名
			FileInfo finfo = new FileInfo(strProtocolFile);
			if(finfo.Exists)
			{
				//ファイルが存在している
				//ドライバの追加
				return AddDriver(dllname);
			}
			return -1;
		}

		/// <summary>
		/// デバイス設定画面のインスタンスを取得する
		/// </summary>
		/// <param name="node_machine_info">ノード・マシン情報</param>
		/// <param name="address">アドレス情報</param>
		/// <param name="DriverNo">ドライバー番号</param>
		/// <returns>デバイスコントロール</returns>
		public IDriverControl GetDeviceControl(NodeMachineInfo node_machine_info , string address , out int DriverNo)
		{
			DriverNo = 0;
			// The GUI is chosen from the DLL name, the data type as mapped by GetDeviceType, and
			// the connection point.
			IDriverControl control = GetDeviceGUIControl(node_machine_info.DllName,GetDeviceType(node_machine_info.DataType), out DriverNo ,node_machine_info.DriverConnectPoint);
			// The initial address is stored in the driver before UpdateData(false). The dialog
			// later calls UpdateData(true) before reading the same key back.
			if(control != null){
				//アドレス情報を渡す
				this.m_dm[(uint)DriverNo,"dev,address"] = (object)address;
				//データを反映させる
				control.UpdateData(false);

				return control;
			}
			// On a null return DriverNo keeps the value set by GetDeviceGUIControl, which is -1
			// when the GUI file is missing or creation failed.
			return null;
		}

		/// <summary>
		/// デバイス入力ダイアログを得る
		/// </summary>
		/// <param name="dllname"></param>
		/// <param name="type"></param>
		/// <param name="DriverNo"></param>
		/// <param name="driver_connect_point"></param>
		/// <returns></returns>
		protected IDriverControl GetDeviceGUIControl(string dllname,DeviceTypeNumber type, out int DriverNo , PDrvConPoint driver_connect_point)
		{
			DriverNo = CreateDriver(dllname);
            IDriverControl control = null;
            if (DriverNo >= 0)
            {
                //Driverに対して機種情報を渡す
                String szKey1, szKey2;
                szKey1 = "dev,model";
                // The model number is passed as its decimal string under dev,model.
                szKey2 = driver_connect_point.m_wModel.ToString();
                this.m_dm[(uint)DriverNo , szKey1] = szKey2;

                //拡張ファイル指定がある時イメージを渡す。
                if (driver_connect_point.m_iExtFileID != 0)
                {
                    // The manager supplies the key name under which the extension-file image is
                    // then stored.
                    object objExtFileEntry = m_dm[(uint)DriverNo , "extfileentry"];
                    byte[] btExtFileImgae = null;
                    ProEasyLib.GetConnectDriverExtFileImage(driver_connect_point.m_bCalledByXXX ,
                        driver_connect_point.m_iExtFileID , out btExtFileImgae);
                    m_dm[(uint)DriverNo , objExtFileEntry.ToString()] =	(object)btExtFileImgae;
                }

                // BIT gets the bit GUI, every multi-bit width gets the word GUI and SYSTEM gets
                // the system GUI. Any other value leaves control null.
                switch (type)
				{
					case DeviceTypeNumber.BIT:
						control = this.m_dm.NewGUI((uint)DriverNo , "guibitdevice");
						break;
					case DeviceTypeNumber.BIT_16:
					case DeviceTypeNumber.BIT_32:
					case DeviceTypeNumber.BIT_64:
					case DeviceTypeNumber.BIT_8:
						control = this.m_dm.NewGUI((uint)DriverNo ,"guiworddevice");
						break;
					case DeviceTypeNumber.SYSTEM:
                        control = this.m_dm.NewGUI((uint)DriverNo, "guidsystemdevice");
						break;
				}
			}
			return control;
		}

		/// <summary>
		/// デバイス文字列（ドライバ名）
		/// </summary>
		/// <param name="dllname"></param>
		/// <returns></returns>
		public string GetDeviceString(string dllname)
		{
			int timingsetting = GetDriverID(dllname);
			String strRetString = "";
			// GetDriverID gives the number tracked for this DLL name, and a null value yields an
			// empty string.
			if(this.m_dm[(uint)timingsetting , "dev,address"] == null)
			{
				strRetString = "";
			}
			else
			{
				strRetString = ((object)this.m_dm[(uint)timingsetting , "dev,address"]).ToString();	//GE-04
			}
			//最大長を超えるデバイス文字列の場合には、最大長で切り詰める
			if(strRetString.Length > DEF_MAXIMIZE_NUMBER.MAX_DEVADR_LENGTH)
			{
				// Longer strings are cut to MAX_DEVADR_LENGTH characters.
				strRetString = strRetString.Substring(0 , (int)(DEF_MAXIMIZE_NUMBER.MAX_DEVADR_LENGTH));
			}
			return strRetString;
		}

		/// <summary>
		/// デバイスタイプ番号をDeviceTypeNumberに変換する
		/// </summary>
		/// <param name="DataType">データタイプ</param>
		/// <returns>変更後のデバイスタイプ番号</returns>
		public static DeviceTypeNumber GetDeviceType(ushort DataType)
		{
			// Maps 1 to BIT, 12 to BIT_8, 11 to BIT_64, 6 through 10 to BIT_32, and every other
			// value, such as 0 or 2, to BIT_16.
			if(DataType == 1)
			{
				return DeviceTypeNumber.BIT;
			}
			else if(DataType == 12)
			{
				return DeviceTypeNumber.BIT_8;
			}
			else if(DataType == 11)
			{
				return DeviceTypeNumber.BIT_64;
			}
			else if(DataType == 6 || DataType == 7 || DataType == 8 || DataType == 9 || DataType == 10)
			{
				return DeviceTypeNumber.BIT_32;
			}
			else
			{
				return DeviceTypeNumber.BIT_16;
			}
		}
	}
}
