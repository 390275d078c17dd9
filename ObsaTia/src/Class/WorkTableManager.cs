using System;
using System.Data;

namespace ObsaTia.Class
{
	/// <summary>
	/// Working tables that belong to no project: the PLC catalogue of the drivers (AGP and GP), the
	/// makers and ports made from it, the action contents (attachments), and the scratch copy of
	/// the global definitions an edit dialog works on. The catalogue and the attachments are read
	/// through UnManageDLLCaller when the manager is made.
	/// </summary>
	public class WorkTableManager
	{
		private DataTable m_agpPLCList;
		private DataTable m_gpPLCList;
		private DataTable m_allPLCList;
		private DataTable m_maker;
		private DataTable m_portList;
		private DataTable m_actionContents;
		private DataTable m_globalDefinitionTmp;

		public WorkTableManager()
		{
			m_agpPLCList = NewPLCListTable("AGPPLCList");
			m_gpPLCList = NewPLCListTable("GPPLCList");
			m_allPLCList = new DataTable("AllPLCList");
			m_allPLCList.Columns.Add(AllPLCListColumn.MachineID.ToString(), typeof(int));
			m_allPLCList.Columns.Add(AllPLCListColumn.MachineName.ToString(), typeof(string));

			m_maker = new DataTable("Maker");
			m_maker.Columns.Add(MakerColumn.Name.ToString(), typeof(string));

			m_portList = new DataTable("PortList");
			m_portList.Columns.Add(PortListColumn.ID.ToString(), typeof(short));
			m_portList.Columns.Add(PortListColumn.Name.ToString(), typeof(string));

			m_actionContents = new DataTable("ActionContents");
			m_actionContents.Columns.Add(ActionContentsColumn.ID.ToString(), typeof(int));
			m_actionContents.Columns.Add(ActionContentsColumn.Name.ToString(), typeof(string));
			m_actionContents.Columns.Add(ActionContentsColumn.ContentsName.ToString(), typeof(string));
			m_actionContents.Columns.Add(ActionContentsColumn.Flags.ToString(), typeof(uint));

			m_globalDefinitionTmp = new DataTable("GlobalDefinition");
			// Rows typed into the dialog's grid take the next ID, as in the project's table.
			m_globalDefinitionTmp.Columns.Add(GlobalDefinitionColumn.ID.ToString(), typeof(int)).AutoIncrement = true;
			m_globalDefinitionTmp.Columns.Add(GlobalDefinitionColumn.Definition.ToString(), typeof(string));
			m_globalDefinitionTmp.Columns.Add(GlobalDefinitionColumn.ConstValue.ToString(), typeof(int));
			m_globalDefinitionTmp.Columns.Add(GlobalDefinitionColumn.Comment.ToString(), typeof(string));

			FillPLCLists();
			FillActionContents();
		}

		#region テーブル
		/// <summary>AGP（PLCを内蔵するノード）のPLCリスト</summary>
		public DataTable AGPPLCList
		{
			get { return m_agpPLCList; }
		}

		/// <summary>GPのPLCリスト</summary>
		public DataTable GPPLCList
		{
			get { return m_gpPLCList; }
		}

		/// <summary>
		/// The schema of a list of the project's PLCs (MachineID, MachineName): the pages clone it
		/// and fill the copy with the PLCs they offer; it holds no rows itself.
		/// </summary>
		public DataTable AllPLCList
		{
			get { return m_allPLCList; }
		}

		/// <summary>製造元の一覧（空の行と、AGPのPLCリストの製造元）</summary>
		public DataTable Maker
		{
			get { return m_maker; }
		}

		/// <summary>ポートの一覧の型（T_PLCList.MakePortList が埋める）</summary>
		public DataTable PortList
		{
			get { return m_portList; }
		}

		/// <summary>アクション内容（アタッチメント）</summary>
		public DataTable ActionContents
		{
			get { return m_actionContents; }
		}

		/// <summary>編集中のグローバル定義</summary>
		public DataTable GlobalDefinition_Tmp
		{
			get { return m_globalDefinitionTmp; }
		}
		#endregion

		private static DataTable NewPLCListTable(string name)
		{
			DataTable table = new DataTable(name);
			table.Columns.Add(PLCListColumn.Handle.ToString(), typeof(uint));
			table.Columns.Add(PLCListColumn.MakerName.ToString(), typeof(string));
			table.Columns.Add(PLCListColumn.DriverName.ToString(), typeof(string));
			table.Columns.Add(PLCListColumn.DllName.ToString(), typeof(string));
			table.Columns.Add(PLCListColumn.StringMode.ToString(), typeof(ushort));
			table.Columns.Add(PLCListColumn.SIO.ToString(), typeof(ushort));
			table.Columns.Add(PLCListColumn.TCP.ToString(), typeof(ushort));
			table.Columns.Add(PLCListColumn.UDP.ToString(), typeof(ushort));
			table.Columns.Add(PLCListColumn.GMU.ToString(), typeof(ushort));
			table.Columns.Add(PLCListColumn.USB.ToString(), typeof(ushort));
			table.Columns.Add(PLCListColumn.IsSoftPLC.ToString(), typeof(bool));
			table.Columns.Add(PLCListColumn.USB_SIO422.ToString(), typeof(bool));
			table.Columns.Add(PLCListColumn.CanDeviceCountExpand.ToString(), typeof(bool));
			table.Columns.Add(PLCListColumn.SIO_EX.ToString(), typeof(ushort));
			table.Columns.Add(PLCListColumn.TCP_EX.ToString(), typeof(ushort));
			table.Columns.Add(PLCListColumn.UDP_EX.ToString(), typeof(ushort));
			table.Columns.Add(PLCListColumn.GMU_EX.ToString(), typeof(ushort));
			table.Columns.Add(PLCListColumn.USB_EX.ToString(), typeof(ushort));
			return table;
		}

		/// <summary>
		/// The driver catalogue: ProEasy's AGP drivers into AGPPLCList and its GP (PS4) drivers into
		/// GPPLCList; the AGP makers into Maker.
		/// </summary>
		private void FillPLCLists()
		{
			m_maker.Rows.Add(new object[] { "" });

			uint count = UnManageDLLCaller.GetAGPPLCCount();
			for (uint i = 0; i < count; i++)
			{
				uint handle = 0;
				string maker = "", driver = "", dll = "";
				ushort mode = 0, sio = 0, tcp = 0, udp = 0, gmu = 0, usb = 0;
				bool soft = false, usb422 = false, expand = false;
				ushort sioEx = 0, tcpEx = 0, udpEx = 0, gmuEx = 0, usbEx = 0;
				if (UnManageDLLCaller.GetAGPPLCInfo(i, ref handle, ref maker, ref driver, ref dll, ref mode,
					ref sio, ref tcp, ref udp, ref gmu, ref usb, ref soft, ref usb422, ref expand,
					ref sioEx, ref tcpEx, ref udpEx, ref gmuEx, ref usbEx) != 0)
					continue;
				object[] row = new object[] { handle, maker, driver, dll, mode, sio, tcp, udp, gmu, usb,
					soft, usb422, expand, sioEx, tcpEx, udpEx, gmuEx, usbEx };
				m_agpPLCList.Rows.Add(row);
				if (m_maker.Select(MakerColumn.Name + " = '" + maker.Replace("'", "''") + "'").Length == 0)
					m_maker.Rows.Add(new object[] { maker });
			}

			count = UnManageDLLCaller.GetPS4PLCCount();
			for (uint i = 0; i < count; i++)
			{
				uint handle = 0;
				string maker = "", driver = "", dll = "";
				ushort mode = 0, sio = 0, tcp = 0, udp = 0, gmu = 0, usb = 0;
				if (UnManageDLLCaller.GetPS4PLCInfo(i, ref handle, ref maker, ref driver, ref dll, ref mode,
					ref sio, ref tcp, ref udp, ref gmu, ref usb) != 0)
					continue;
				object[] row = new object[] { handle, maker, driver, dll, mode, sio, tcp, udp, gmu, usb,
					false, false, false, (ushort)0, (ushort)0, (ushort)0, (ushort)0, (ushort)0 };
				m_gpPLCList.Rows.Add(row);
			}

			m_agpPLCList.AcceptChanges();
			m_gpPLCList.AcceptChanges();
			m_maker.AcceptChanges();
		}

		/// <summary>
		/// The attachments ProEasy offers as action contents.
		/// </summary>
		private void FillActionContents()
		{
			uint count = UnManageDLLCaller.GetAttachmentCount();
			for (uint i = 0; i < count; i++)
			{
				string name = "", contents = "";
				uint flags = 0;
				if (UnManageDLLCaller.GetAttachmentInfo(i, ref name, ref contents, ref flags) != 0)
					continue;
				m_actionContents.Rows.Add(new object[] { (int)i, name, contents, flags });
			}
			m_actionContents.AcceptChanges();
		}
	}
}
