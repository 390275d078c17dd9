/*
 * Holds one driver's descriptive values as plain strings, plus a numeric PLCID from which the
 * maker and type ids are derived. PlcInfos writes these values into Driver attributes and Property
 * elements and compares them as strings on update.
 */
using System;

namespace UpdatePlcInfo
{
	/// <summary>
	/// プロパティデータの定義
	/// </summary>
	public class Property
	{
		private string _name;
		private string _dllName;
		/// <summary>
		/// Packed id: the upper 16 bits are the maker id and the lower 16 bits the type id.
		/// </summary>
		private uint _plcId;
		private string _makerName;
		private string _venderName;
		private string _version;
		private string _runTimeVersion;
		/// <summary>
		/// Stored as given; PlcInfos passes it through Certifier.Encode before writing or comparing
		/// it.
		/// </summary>
		private string _attestationKey;
		private string _stringMode;
		private string _deviceItemSize;
		private string _systemDeviceInfo;
		private string _portSio;
		private string _portUdp;
		private string _portTcp;
		private string _portGmu;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Property()
		{
			// Every string starts empty rather than null, and PLCID starts at zero, which gives
			// maker 0 and type 0.
			_name = string.Empty;
			_dllName = string.Empty;
			_plcId = 0;
			_makerName = string.Empty;
			_venderName = string.Empty;
			_version = string.Empty;
			_runTimeVersion = string.Empty;
			_attestationKey = string.Empty;
			_stringMode = string.Empty;
			_deviceItemSize = string.Empty;
			_systemDeviceInfo = string.Empty;
			_portSio = string.Empty;
			_portUdp = string.Empty;
			_portTcp = string.Empty;
			_portGmu = string.Empty;
		}

		/// <summary>
		/// プロトコルドライバ名
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		/// <summary>
		/// DLL名
		/// </summary>
		public string DllName
		{
			get
			{
				return _dllName;
			}
			set
			{
				_dllName = value;
			}
		}

		/// <summary>
		/// PLCID
		/// </summary>
		public uint PLCID
		{
			get
			{
				return _plcId;
			}
			set
			{
				_plcId = value;
			}
		}

		/// <summary>
		/// メーカーID
		/// </summary>
		public uint MakerID
		{
			get
			{
				// Example: PLCID 0x00030001 gives 3. There is no setter, so the maker id changes
				// only through PLCID.
				return _plcId >> 16;
			}
		}

		/// <summary>
		/// ドライバID
		/// </summary>
		public uint TypeID
		{
			get
			{
				// Example: PLCID 0x00030001 gives 1.
				return _plcId & 0x0000ffff;
			}
		}

		/// <summary>
		/// メーカー名
		/// </summary>
		public string MakerName
		{
			get
			{
				return _makerName;
			}
			set
			{
				_makerName = value;
			}
		}

		/// <summary>
		/// ベンダー名
		/// </summary>
		public string VenderName
		{
			get
			{
				return _venderName;
			}
			set
			{
				_venderName = value;
			}
		}

		/// <summary>
		/// ドライババージョン
		/// </summary>
		public string Version
		{
			get
			{
				return _version;
			}
			set
			{
				_version = value;
			}
		}

		/// <summary>
		/// ランタイムバージョン
		/// </summary>
		public string RunTimeVersion
		{
			get
			{
				return _runTimeVersion;
			}
			set
			{
				_runTimeVersion = value;
			}
		}

		/// <summary>
		/// 認証キー
		/// </summary>
		public string AttestationKey
		{
			get
			{
				return _attestationKey;
			}
			set
			{
				_attestationKey = value;
			}
		}

		/// <summary>
		/// システムデバイスのアドレス指定を文字列で行うかどうかのフラグ
		/// </summary>
		public string StringMode
		{
			// Kept as a string even though it is described as a flag, and written and compared as
			// text.
			get
			{
				return _stringMode;
			}
			set
			{
				_stringMode = value;
			}
		}

		/// <summary>
		/// デバイスの1アドレスあたりのサイズ
		/// </summary>
		public string DeviceItemSize
		{
			get
			{
				return _deviceItemSize;
			}
			set
			{
				_deviceItemSize = value;
			}
		}

		/// <summary>
		/// システムデバイスを表す表示文字列
		/// </summary>
		public string SystemDeviceInfo
		{
			get
			{
				return _systemDeviceInfo;
			}
			set
			{
				_systemDeviceInfo = value;
			}
		}

		/// <summary>
		/// 通信ポート対応状況
		/// </summary>
		public string PortSIO
		{
			// Port values are compared as text, so 1 and 01 count as different and trigger an
			// update.
			get
			{
				return _portSio;
			}
			set
			{
				_portSio = value;
			}
		}

		/// <summary>
		/// 通信ポート対応状況
		/// </summary>
		public string PortUDP
		{
			get
			{
				return _portUdp;
			}
			set
			{
				_portUdp = value;
			}
		}

		/// <summary>
		/// 通信ポート対応状況
		/// </summary>
		public string PortTCP
		{
			get
			{
				return _portTcp;
			}
			set
			{
				_portTcp = value;
			}
		}

		/// <summary>
		/// 通信ポート対応状況
		/// </summary>
		public string PortGMU
		{
			get
			{
				return _portGmu;
			}
			set
			{
				_portGmu = value;
			}
		}
	}
}
