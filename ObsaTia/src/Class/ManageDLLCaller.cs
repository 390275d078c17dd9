using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using APSTEnv;

namespace ObsaTia.Class
{
	/// <summary>
	/// The bridge to the managed driver host (DriverManager of Protocol/EditDriver.dll): it creates
	/// the host, creates a driver per protocol driver DLL name, exchanges the settings of a port and
	/// a machine with the driver (as the text stored in ConnectDriver.ConnectInfo and
	/// ConnectPLC.MachineInfo), shows the driver's settings and device pages, and asks a driver about
	/// the tags of a tag PLC.
	/// </summary>
	/// <remarks>
	/// Settings text: one "key=value" line per property, under "[section]" lines; the driver's
	/// property "[sio],speed" is the line "speed=..." under "[sio]". A line before any section
	/// belongs to the section of the page it is read for. The lines end in the two characters
	/// "\r\n" (the project keeps the text on one line, as its copy and export rows are lines); a
	/// text with line breaks is read too.
	/// Tags: a driver whose PLCs address tags answers the property "@bool@istagplctype" true (for
	/// the model in "dev,model"). Given the node's tag file under the key it names in
	/// "tagfileentry" and a tag in "dev,address", it answers the tag's data type in "tag,datatype"
	/// (empty when there is no such tag), its element count in "tag,count", and
	/// "@bool@tag,arrayelement" and "@bool@tag,symbolsheet".
	/// </remarks>
	public class ManageDLLCaller
	{
		private static APSTLw.Lw lw = new APSTLw.Lw("ManageDLLCaller");

		private const uint DD_ERROR = 0xffffffff;

		/// <summary>
		/// 対象タグの情報
		/// </summary>
		public class TagInfo
		{
			private DataTypeNumber m_dataType = DataTypeNumber.UNKNOWN;
			private uint m_continuousCount = 0;
			private bool m_isArrayElement = false;
			private bool m_canUseSymbolSheet = true;

			public TagInfo()
			{
			}

			public TagInfo(DataTypeNumber data_type, uint continuous_count, bool is_array_element, bool can_use_symbol_sheet)
			{
				m_dataType = data_type;
				m_continuousCount = continuous_count;
				m_isArrayElement = is_array_element;
				m_canUseSymbolSheet = can_use_symbol_sheet;
			}

			/// <summary>タグのデータ型</summary>
			public DataTypeNumber GetDataType()
			{
				return m_dataType;
			}

			/// <summary>タグの連続する要素数</summary>
			public uint GetContinuousCount()
			{
				return m_continuousCount;
			}

			/// <summary>配列の要素か</summary>
			public bool IsArrayElement
			{
				get { return m_isArrayElement; }
			}

			/// <summary>シンボルシートで使えるか</summary>
			public bool CanUseSymbolSheet
			{
				get { return m_canUseSymbolSheet; }
			}

			/// <summary>DT型のタグか</summary>
			public bool IsDT
			{
				get { return m_dataType == DataTypeNumber.DT; }
			}
		}

		/// <summary>
		/// The ID is the list index at the time of adding, and it is also the number given to
		/// CreateDriver.
		/// </summary>
		private class DriverList
		{
			public int ID = 0;
			public string Name = "";

			public DriverList(int index, string name)
			{
				ID = index;
				Name = name;
			}
		}

		private IDriverManager m_dm = null;
		private ArrayList m_aList = new ArrayList();
		private int m_iNextID = 0;

		public ManageDLLCaller()
		{
		}

		/// <summary>
		/// ドライバマネージャ（初めて使うときに作る）
		/// </summary>
		public IDriverManager Manager
		{
			get
			{
				if (m_dm == null)
				{
					InitializeManager();
				}
				return m_dm;
			}
		}

		#region ドライバの管理
		/// <summary>
		/// マネージャの初期化：Protocol/EditDriver.dll の DriverManager を作り、Protocol フォルダで初期化する
		/// </summary>
		private void InitializeManager()
		{
			string strManagerPath = Path.Combine(APSTApplicationInfo.GetStartUpPath(), "Protocol");
			string strEditDriverFileName = Path.Combine(strManagerPath, "EditDriver.dll");

			string strDir = Directory.GetCurrentDirectory();
			Directory.SetCurrentDirectory(strManagerPath);
			try
			{
				Assembly edit_driver = Assembly.LoadFrom(strEditDriverFileName);
				Type type = edit_driver.GetType("BradeVel.BaseClasses.EditDriver.DriverManager");
				IDriverManager dm = (IDriverManager)Activator.CreateInstance(type);
				dm.Initialize(strManagerPath);
				m_dm = dm;
			}
			finally
			{
				Directory.SetCurrentDirectory(strDir);
			}
		}

		/// <summary>
		/// The driver number of a protocol driver DLL name, or -1 when it was never created.
		/// </summary>
		private int GetDriverID(string dllname)
		{
			foreach (DriverList list in m_aList)
			{
				if (list.Name == dllname)
				{
					return list.ID;
				}
			}
			return -1;
		}

		/// <summary>
		/// ドライバの作成：Protocol/&lt;dll&gt;/&lt;dll&gt;GUI.dll があるドライバを一度だけ作る。
		/// 失敗したときは -1
		/// </summary>
		private int CreateDriver(string dllname)
		{
			if (dllname == null || dllname == "")
			{
				return -1;
			}
			int index = GetDriverID(dllname);
			if (index >= 0)
			{
				return index;
			}
			string strProtocolFile = Path.Combine(Path.Combine(Path.Combine(APSTApplicationInfo.GetStartUpPath(), "Protocol"), dllname), dllname + "GUI.dll");
			if (!File.Exists(strProtocolFile))
			{
				return -1;
			}
			try
			{
				if (Manager.CreateDriver((uint)m_iNextID, dllname) != 0)
				{
					return -1;
				}
			}
			catch (Exception ex)
			{
				APSTLw.Lw.Dummy(ex);
				return -1;
			}
			m_aList.Add(new DriverList(m_iNextID, dllname));
			return m_iNextID++;
		}

		/// <summary>
		/// A driver with no settings left from an earlier use: the one of this name is released
		/// and made again.
		/// </summary>
		private int CreateNewDriver(string dllname)
		{
			int index = GetDriverID(dllname);
			if (index >= 0)
			{
				Manager.ReleaseDriver((uint)index);
				for (int i = 0; i < m_aList.Count; i++)
				{
					if (((DriverList)m_aList[i]).ID == index)
					{
						m_aList.RemoveAt(i);
						break;
					}
				}
			}
			return CreateDriver(dllname);
		}

		/// <summary>
		/// ドライバのリリース
		/// </summary>
		public void DriverAllRelease()
		{
			if (m_dm != null)
			{
				foreach (DriverList list in m_aList)
				{
					m_dm.ReleaseDriver((uint)list.ID);
				}
			}
			m_aList.Clear();
		}

		/// <summary>
		/// Gives the driver the model, and the extension file and tag file of the connect point.
		/// </summary>
		private void SetConnectPoint(int DriverNo, PDrvConPoint driver_connect_point)
		{
			Manager[(uint)DriverNo, "dev,model"] = driver_connect_point.m_wModel.ToString();
			SetExtFile(DriverNo, driver_connect_point.m_iExtFileID);
			SetTagFile(DriverNo, driver_connect_point.m_iTagFileID);
		}

		/// <summary>
		/// 拡張ファイル指定がある時イメージを渡す（ドライバが示すキーに）
		/// </summary>
		private void SetExtFile(int DriverNo, int ext_file_id)
		{
			if (ext_file_id == 0)
			{
				return;
			}
			object entry = Manager[(uint)DriverNo, "extfileentry"];
			byte[] image;
			if (entry != null && UnManageDLLCaller.GetConnectDriverExtFileImage(ext_file_id, out image) == 0)
			{
				Manager[(uint)DriverNo, entry.ToString()] = image;
			}
		}

		/// <summary>
		/// タグファイル指定がある時イメージを渡す（ドライバが示すキーに）
		/// </summary>
		private void SetTagFile(int DriverNo, int tag_file_id)
		{
			if (tag_file_id == 0)
			{
				return;
			}
			object entry = Manager[(uint)DriverNo, "tagfileentry"];
			byte[] image;
			if (entry != null && UnManageDLLCaller.GetNodePropertyTagFileImage(tag_file_id, out image) == 0)
			{
				Manager[(uint)DriverNo, entry.ToString()] = image;
			}
		}
		#endregion

		#region デバイス
		/// <summary>
		/// 対象デバイスのアドレスを返す
		/// </summary>
		public string GetDeviceAddress(int DriverNo)
		{
			object address = Manager[(uint)DriverNo, "dev,address"];
			if (address == null)
			{
				return "";
			}
			string strRetString = address.ToString();
			if (strRetString.Length > DEF_MAXIMIZE_NUMBER.MAX_DEVADR_LENGTH)
			{
				strRetString = strRetString.Substring(0, DEF_MAXIMIZE_NUMBER.MAX_DEVADR_LENGTH);
			}
			return strRetString;
		}

		/// <summary>
		/// デバイス設定画面のインスタンスを取得する（失敗したときは null）
		/// </summary>
		public IDriverControl GetDeviceControl(string dllname, DeviceTypeNumber type, string address, out int DriverNo,
			PDrvConPoint driver_connect_point, byte node_type_ex)
		{
			DriverNo = CreateDriver(dllname);
			if (DriverNo < 0)
			{
				return null;
			}
			SetConnectPoint(DriverNo, driver_connect_point);

			IDriverControl control = null;
			switch (type)
			{
				case DeviceTypeNumber.BIT:
					control = Manager.NewGUI((uint)DriverNo, "guibitdevice");
					break;
				case DeviceTypeNumber.BIT_8:
				case DeviceTypeNumber.BIT_16:
				case DeviceTypeNumber.BIT_32:
				case DeviceTypeNumber.BIT_64:
				case DeviceTypeNumber.OTHER:
					control = Manager.NewGUI((uint)DriverNo, "guiworddevice");
					break;
				case DeviceTypeNumber.SYSTEM:
					control = Manager.NewGUI((uint)DriverNo, "guidsystemdevice");
					break;
			}
			if (control != null)
			{
				Manager[(uint)DriverNo, "dev,address"] = address;
				control.UpdateData(false);
			}
			return control;
		}

		/// <summary>
		/// ドライバのデバイス設定画面をダイアログで表示する。OKのとき address に選んだデバイス、
		/// tagInfo にそのタグの情報（タグでないときは null）を返す
		/// </summary>
		public bool ShowDeviceControl(string dllname, DeviceTypeNumber type, Control parent, ref string address,
			PDrvConPoint driver_connect_point, byte node_type_ex, ref TagInfo tagInfo)
		{
			int DriverNo;
			IDriverControl control = GetDeviceControl(dllname, type, address, out DriverNo, driver_connect_point, node_type_ex);
			if (control == null)
			{
				return false;
			}
			if (!ShowGUI(parent, control, dllname))
			{
				return false;
			}
			address = GetDeviceAddress(DriverNo);
			tagInfo = GetTagInfo(dllname, driver_connect_point, address, type == DeviceTypeNumber.BIT, node_type_ex);
			return true;
		}

		/// <summary>
		/// ドライバの既定のデバイスアドレス（Type 0:システムデバイス 1:ビット 2:ワード）。0 で成功
		/// </summary>
		public uint GetDefaultAddress(string dllname, PDrvConPoint driver_connect_point, byte Type, ref string address)
		{
			int DriverNo = CreateDriver(dllname);
			if (DriverNo < 0)
			{
				return DD_ERROR;
			}
			SetConnectPoint(DriverNo, driver_connect_point);
			byte[] item;
			uint ret = Manager.GetDefaultAddress((uint)DriverNo, driver_connect_point.m_wModel, Type, out item);
			if (ret != 0)
			{
				return ret;
			}
			string device;
			ret = Manager.DeviceItemToString((uint)DriverNo, driver_connect_point.m_wModel, item, out device, Type == 1);
			if (ret == 0)
			{
				address = device;
			}
			return ret;
		}
		#endregion

		#region タグ
		/// <summary>
		/// タグを扱うドライバか
		/// </summary>
		public bool IsTagDriver(string dllname)
		{
			int DriverNo = CreateDriver(dllname);
			if (DriverNo < 0)
			{
				return false;
			}
			object answer = Manager[(uint)DriverNo, "@bool@istagplctype"];
			return answer != null && answer.ToString() == "True";
		}

		/// <summary>
		/// タグを扱うPLC（機種）か
		/// </summary>
		public bool IsTagPLCType(string dllname, ushort model, byte node_type_ex, int tag_data_id)
		{
			int DriverNo = CreateDriver(dllname);
			if (DriverNo < 0)
			{
				return false;
			}
			Manager[(uint)DriverNo, "dev,model"] = model.ToString();
			object answer = Manager[(uint)DriverNo, "@bool@istagplctype"];
			return answer != null && answer.ToString() == "True";
		}

		/// <summary>
		/// シンボルのデバイスのタグ情報（タグでないときは null）
		/// </summary>
		public TagInfo GetTagInfo(T_Symbol symbol, string device)
		{
			return GetTagInfo(symbol, device, symbol.DataType == DataTypeNumber.BIT);
		}

		/// <summary>
		/// シンボルのデバイスのタグ情報（タグでないときは null）
		/// </summary>
		public TagInfo GetTagInfo(T_Symbol symbol, string device, bool isBit)
		{
			return GetTagInfo(symbol.GetDLLName(), symbol.DriverConnectPoint, device, isBit, symbol.NodeTypeEx);
		}

		/// <summary>
		/// デバイスのタグ情報（タグを扱うドライバのタグでないときは null）
		/// </summary>
		public TagInfo GetTagInfo(string dllname, PDrvConPoint driver_connect_point, string device, bool isBit, byte node_type_ex)
		{
			if (device == null || device == "" || !IsTagPLCType(dllname, driver_connect_point.m_wModel, node_type_ex, driver_connect_point.m_iTagFileID))
			{
				return null;
			}
			int DriverNo = CreateDriver(dllname);
			SetConnectPoint(DriverNo, driver_connect_point);
			Manager[(uint)DriverNo, "dev,address"] = device;
			object data_type = Manager[(uint)DriverNo, "tag,datatype"];
			if (data_type == null || data_type.ToString() == "")
			{
				return null;
			}
			object count = Manager[(uint)DriverNo, "tag,count"];
			object array_element = Manager[(uint)DriverNo, "@bool@tag,arrayelement"];
			object symbol_sheet = Manager[(uint)DriverNo, "@bool@tag,symbolsheet"];
			return new TagInfo(
				isBit ? DataTypeNumber.BIT : (DataTypeNumber)Convert.ToInt16(data_type.ToString()),
				count == null ? 1 : Convert.ToUInt32(count.ToString()),
				array_element != null && array_element.ToString() == "True",
				symbol_sheet == null || symbol_sheet.ToString() == "True");
		}

		/// <summary>
		/// タグのアドレスか
		/// </summary>
		public bool IsTagAddress(string dllname, PDrvConPoint driver_connect_point, string device, bool isBit, byte node_type_ex)
		{
			return GetTagInfo(dllname, driver_connect_point, device, isBit, node_type_ex) != null;
		}
		#endregion

		#region ポートと機器
		/// <summary>
		/// The settings section of a port type: [sio] for serial ports, [lan] for TCP and UDP.
		/// </summary>
		private static string PortSection(short port_type)
		{
			switch (port_type)
			{
				case (short)PortTypeNumber.TCP:
				case (short)PortTypeNumber.UDP:
					return "lan";
				case (short)PortTypeNumber.USB:
					return "usb";
				case (short)PortTypeNumber.GMU:
					return "gmu";
				default:
					return "sio";
			}
		}

		/// <summary>
		/// Stores the settings text in the driver's properties.
		/// </summary>
		private void InfoToProperties(int DriverNo, string info, string section)
		{
			if (info == null)
			{
				return;
			}
			string[] lines = info.Replace("\\r\\n", "\n").Replace("\r\n", "\n").Split('\n');
			foreach (string line in lines)
			{
				string text = line.Trim();
				if (text.StartsWith("[") && text.EndsWith("]"))
				{
					section = text.Substring(1, text.Length - 2);
					continue;
				}
				int pos = text.IndexOf('=');
				if (pos > 0)
				{
					Manager[(uint)DriverNo, "[" + section + "]," + text.Substring(0, pos)] = text.Substring(pos + 1);
				}
			}
		}

		/// <summary>
		/// The settings text of a settings page (group) from the driver's properties.
		/// </summary>
		private string PropertiesToInfo(int DriverNo, string group)
		{
			uint count;
			if (Manager.EnumPropertyCount((uint)DriverNo, group, out count) != 0)
			{
				return "";
			}
			StringBuilder sb = new StringBuilder();
			string current = null;
			for (uint i = 0; i < count; i++)
			{
				string key;
				if (Manager.EnumProperty((uint)DriverNo, group, i, out key) != 0 || key == null)
				{
					continue;
				}
				int pos = key.IndexOf("],");
				if (!key.StartsWith("[") || pos < 0)
				{
					continue;
				}
				string section = key.Substring(1, pos - 1);
				if (section != current)
				{
					sb.Append("[" + section + "]\\r\\n");
					current = section;
				}
				object value = Manager[(uint)DriverNo, key];
				sb.Append(key.Substring(pos + 2) + "=" + (value == null ? "" : value.ToString()) + "\\r\\n");
			}
			return sb.ToString();
		}

		/// <summary>
		/// Sets the driver's defaults for every property of a settings page.
		/// </summary>
		private void SetDefaultProperties(int DriverNo, string group)
		{
			uint count;
			if (Manager.EnumPropertyCount((uint)DriverNo, group, out count) != 0)
			{
				return;
			}
			for (uint i = 0; i < count; i++)
			{
				string key, value;
				if (Manager.EnumProperty((uint)DriverNo, group, i, out key) == 0 && key != null
					&& Manager.GetDefaultProperty((uint)DriverNo, key, out value) == 0)
				{
					Manager[(uint)DriverNo, key] = value;
				}
			}
		}

		/// <summary>
		/// A driver for a machine: its port settings, machine settings, model and files.
		/// </summary>
		private int CreateMachineDriver(string dllname, short port_type, string connect_info, string machine_info,
			int model, int ext_file_id, int tag_data_id)
		{
			int DriverNo = CreateNewDriver(dllname);
			if (DriverNo < 0)
			{
				return -1;
			}
			InfoToProperties(DriverNo, connect_info, PortSection(port_type));
			InfoToProperties(DriverNo, machine_info, "node");
			Manager[(uint)DriverNo, "[node],model"] = model.ToString();
			Manager[(uint)DriverNo, "dev,model"] = model.ToString();
			SetExtFile(DriverNo, ext_file_id);
			SetTagFile(DriverNo, tag_data_id);
			return DriverNo;
		}

		/// <summary>
		/// The machine's model, settings text and summary from the driver.
		/// </summary>
		private void GetMachine(int DriverNo, short port_type, ref int model, ref string machine_info, ref string summary)
		{
			object node_model = Manager[(uint)DriverNo, "[node],model"];
			if (node_model != null)
			{
				// A negative model marks the machine's own model as changed (-1 download, -2
				// renamed, ROC_ETIP): it keeps that model.
				int answered = Convert.ToInt32(node_model.ToString());
				if (answered >= 0)
					model = answered;
				else
					Manager[(uint)DriverNo, "[node],model"] = model.ToString();
			}
			machine_info = PropertiesToInfo(DriverNo, "guimachine" + PortSection(port_type));
			object node_summary = Manager[(uint)DriverNo, "[node,summary]"];
			summary = node_summary == null ? "" : node_summary.ToString();
		}

		/// <summary>
		/// ポートの既定の設定
		/// </summary>
		public void GetDefaultPortInfo(string dllname, short port_type, ref string info)
		{
			int DriverNo = CreateNewDriver(dllname);
			if (DriverNo < 0)
			{
				return;
			}
			string group = "guiport" + PortSection(port_type);
			SetDefaultProperties(DriverNo, group);
			info = PropertiesToInfo(DriverNo, group);
		}

		/// <summary>
		/// ポートの設定画面を表示する。OKのとき info に設定を返す
		/// </summary>
		public bool ShowPortGUIControl(Control parent, string dllname, short port_type, ref string info)
		{
			int DriverNo = CreateNewDriver(dllname);
			if (DriverNo < 0)
			{
				return false;
			}
			string group = "guiport" + PortSection(port_type);
			InfoToProperties(DriverNo, info, PortSection(port_type));
			IDriverControl control = Manager.NewGUI((uint)DriverNo, group);
			if (control == null || !ShowGUI(parent, control, dllname))
			{
				return false;
			}
			info = PropertiesToInfo(DriverNo, group);
			return true;
		}

		/// <summary>
		/// 機器の既定の設定
		/// </summary>
		public void GetDefaultMachineInfo(string dllname, short port_type, string connect_info, ref int model,
			ref string machine_info, ref string summary, int ext_file_id, byte node_type_ex, int tag_data_id)
		{
			int DriverNo = CreateMachineDriver(dllname, port_type, connect_info, "", model, ext_file_id, tag_data_id);
			if (DriverNo < 0)
			{
				return;
			}
			SetDefaultProperties(DriverNo, "guimachine" + PortSection(port_type));
			GetMachine(DriverNo, port_type, ref model, ref machine_info, ref summary);
		}

		/// <summary>
		/// 機器の設定画面を表示する。OKのとき機種・設定・概略を返す。A driver that keeps files (under
		/// the key it names in "extfileentry") also gives them back, as the Base64 text the node keeps
		/// (ConnectDriver.ExtFile) and its number in the library.
		/// </summary>
		public bool ShowMachineGUIControl(Control parent, string dllname, short port_type, string connect_info, ref int model,
			ref string machine_info, ref string summary, ref string ext_file, ref int ext_file_id, byte node_type_ex, int tag_data_id)
		{
			int DriverNo = CreateMachineDriver(dllname, port_type, connect_info, machine_info, model, ext_file_id, tag_data_id);
			if (DriverNo < 0)
			{
				return false;
			}
			IDriverControl control = Manager.NewGUI((uint)DriverNo, "guimachine" + PortSection(port_type));
			if (control == null || !ShowGUI(parent, control, dllname))
			{
				return false;
			}
			GetMachine(DriverNo, port_type, ref model, ref machine_info, ref summary);
			object entry = Manager[(uint)DriverNo, "extfileentry"];
			byte[] image = (entry == null) ? null : Manager[(uint)DriverNo, entry.ToString()] as byte[];
			if (image != null)
			{
				ext_file = Convert.ToBase64String(image);
				ext_file_id = UnManageDLLCaller.RegistConnectDriverExtFileW(ext_file);
			}
			return true;
		}

		/// <summary>
		/// 機種情報から機種と機種概略を読みだす
		/// </summary>
		public bool MachineInfoToSummary(string dllname, short port_type, string connect_info, out int model,
			string machine_info, out string summary, string ext_file, int ext_file_id, byte node_type_ex, int tag_data_id)
		{
			model = 0;
			summary = "";
			int DriverNo = CreateMachineDriver(dllname, port_type, connect_info, machine_info, 0, ext_file_id, tag_data_id);
			if (DriverNo < 0)
			{
				return false;
			}
			InfoToProperties(DriverNo, machine_info, "node");
			string info = machine_info;
			GetMachine(DriverNo, port_type, ref model, ref info, ref summary);
			return true;
		}
		#endregion

		/// <summary>
		/// Shows a driver page in a dialog with OK and Cancel; a page that closes itself counts as
		/// OK. On OK the page's values go to the driver.
		/// </summary>
		private static bool ShowGUI(Control parent, IDriverControl control, string title)
		{
			using (Form form = new Form())
			{
				Control page = control.Control;
				form.Text = title;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.MinimizeBox = false;
				form.MaximizeBox = false;
				form.ShowInTaskbar = false;
				form.StartPosition = FormStartPosition.CenterParent;

				page.Location = new Point(0, 0);
				form.Controls.Add(page);

				Button ok = new Button();
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				Button cancel = new Button();
				cancel.Text = "Cancel";
				cancel.DialogResult = DialogResult.Cancel;
				int width = Math.Max(page.Width, ok.Width + cancel.Width + 24);
				cancel.Location = new Point(width - cancel.Width - 8, page.Height + 8);
				ok.Location = new Point(cancel.Left - ok.Width - 8, page.Height + 8);
				form.Controls.Add(ok);
				form.Controls.Add(cancel);
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				form.ClientSize = new Size(width, ok.Bottom + 8);

				EventHandler closed = delegate(object sender, EventArgs e) { form.DialogResult = DialogResult.OK; };
				control.Closed += closed;
				try
				{
					control.UpdateData(false);
					DialogResult result = (parent == null) ? form.ShowDialog() : form.ShowDialog(parent);
					if (result != DialogResult.OK)
					{
						return false;
					}
					control.UpdateData(true);
					return true;
				}
				finally
				{
					control.Closed -= closed;
					form.Controls.Remove(page);
				}
			}
		}
	}
}
