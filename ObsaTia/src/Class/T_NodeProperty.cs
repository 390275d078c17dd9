/*
 * Wraps one row of the node property table and reads and writes its columns by position. The
 * wrapper also creates new node rows, copies them, and moves them to and from CSV-style export and
 * import lines. Every instance property first checks the wrapped row: it must be set and not
 * detached or deleted. If it is not, setters do nothing and getters return 0, false or "". New
 * rows take their node ID from the used-ID table, their IP address from a counter that all
 * instances share, and a name from a numbered base name. Import checks a whole line before it adds
 * the row through AddNewEx and then overwrites the defaults through the setters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using ObsaTia.Data;
using ObsaTia.Interface;
using APSTEnv;

namespace ObsaTia.Class {
	/// <summary>
	/// NodeProperty行操作
	/// </summary>
	public class T_NodeProperty:IRowAccess
	{
		#region private member

		/// <summary>
		/// The row every instance property reads and writes; it may be null, detached or deleted,
		/// and the accessors then fall back to defaults.
		/// </summary>
		DataRow m_dr = null;
		/// <summary>
		/// Shared by all instances: the last IP address handed out by GetNextIPAddress. Zero means
		/// it has not been seeded yet, and Reset puts it back to zero.
		/// </summary>
		static uint uLastIPAddress;
		/// <summary>
		/// The order is significant: ConvertDataLink maps index 0 to no link, 1 to an online link
		/// and 2 to a file link, in both directions.
		/// </summary>
		readonly string[] m_szDataLink = {
									"Non",
									"Online",
									"File"
		};

		#endregion

		#region node types (NodeType column)
		public const byte NT_VIRTUAL = (byte)NodeTypeNumber.PC;	// ProServer (">PS")
		public const byte NT_PLCNODE = (byte)NodeTypeNumber.AGP;	// PLCs inside (">AGP")
		public const byte NT_ETHER = (byte)NodeTypeNumber.GP;		// PLC through a driver
		#endregion

		#region コンストラクタ

		public T_NodeProperty() {}

		/// <summary>
		/// Only stores the row; no columns are read or checked here.
		/// </summary>
		public T_NodeProperty(DataRow row) : this()
		{
			Row = row;
		}

		#endregion

		#region property

		public DataRow Row{
			set{m_dr = value;}
			get{return m_dr;}
		}

		/// <summary>
		/// Column 0. The same guard appears in every accessor below, so a setter on a detached row
		/// silently drops the value. A row from NewRow stays detached until it is added to a table.
		/// </summary>
		public int ID{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[0] =value;
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetIntValue(m_dr[0]);
				}
				else
				{
					return 0;
				}
			}
		}

		public int NodeID{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[1] =value;
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetIntValue(m_dr[1]);
				}
				else
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// Column 2, holding the address as a signed int. A uint address such as 0xF0000001 is
		/// stored as a negative number.
		/// </summary>
		public int IPAdr{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					// Writes only when the value really changes, so the row is not touched and no
					// column-change work runs for an equal assignment.
					if(TableManager.GetIntValue(m_dr[2])!=value)
					{
						m_dr[2] =value;
					}
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetIntValue(m_dr[2]);
				}
				else
				{
					return 0;
				}
			}
		}

		public int SubnetMask{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[3] =value;
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetIntValue(m_dr[3]);
				}
				else
				{
					return 0;
				}
			}
		}

		public int DefaultRoute{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[4] =value;
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetIntValue(m_dr[4]);
				}
				else
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// Column 5. NodeTypeEx and AddNewEx set it to 5 for the EX_PC_HMI type and to 4 for any
		/// other type.
		/// </summary>
		public short LocalNumber{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[5] =value;
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetShortValue(m_dr[5]);
				}
				else
				{
					return 0;
				}
			}
		}

		public bool Participation{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[6] =value;
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetBoolValue(m_dr[6]);
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Column 7, the short node type. The NodeTypeEx setter derives it from the low four bits
		/// of the extended type, so writing it directly can leave the two columns out of step.
		/// </summary>
		public byte NodeType{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[7] =value;
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetByteValue(m_dr[7]);
				}
				else
				{
					return 0;
				}
			}
		}

		public string My{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					// An empty string is stored as DBNull, not "", so an empty name and a missing
					// name look the same in the table. The getter turns DBNull back through
					// GetStringValue.
					if(value=="")
					{
						m_dr[8] =System.DBNull.Value;
					}
					else
					{
						m_dr[8] =value;
					}
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetStringValue(m_dr[8]);
				}
				else
				{
					return "";
				}
			}
		}

		public string ScreenData{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value=="")
					{
						m_dr[9] =System.DBNull.Value;
					}
					else
					{
						m_dr[9] =value;
					}
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetStringValue(m_dr[9]);
				}
				else
				{
					return "";
				}
			}
		}

		public int S100Date{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[10] =value;
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetIntValue(m_dr[10]);
				}
				else
				{
					return 0;
				}
			}
		}

		public int ScreenDataBuildNo{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[11] =value;
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetIntValue(m_dr[11]);
				}
				else
				{
					return 0;
				}
			}
		}

		public int S1Date{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[12] =value;
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetIntValue(m_dr[12]);
				}
				else
				{
					return 0;
				}
			}
		}

		public int S10002Date{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[13] =value;
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetIntValue(m_dr[13]);
				}
				else
				{
					return 0;
				}
			}
		}
		public bool ScreenDataUpdate{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[14] =value;
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetBoolValue(m_dr[14]);
				}
				else
				{
					return false;
				}
			}
		}

		public bool OnlineUpdate{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[15] =value;
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetBoolValue(m_dr[15]);
				}
				else
				{
					return false;
				}
			}
		}

		public bool ScreenDataLink{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[16] =value;
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetBoolValue(m_dr[16]);
				}
				else
				{
					return false;
				}
			}
		}

		public int SystemAreaMachineID{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					// -2 is a sentinel: it is stored as DBNull, while every other value, 0
					// included, is stored as given.
					if(value==-2)
					{
						m_dr[17] =System.DBNull.Value;
					}
					else
					{
						m_dr[17] =value;
					}
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetIntValue(m_dr[17]);
				}
				else
				{
					return 0;
				}
			}
		}

		public string SystemAreaDevice{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value=="")
					{
						m_dr[18] =System.DBNull.Value;
					}
					else
					{
						m_dr[18] =value;
					}
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetStringValue(m_dr[18]);
				}
				else
				{
					return "";
				}
			}
		}

		public string ImportDate{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value=="")
					{
						m_dr[19] =System.DBNull.Value;
					}
					else
					{
						m_dr[19] =value;
					}
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetStringValue(m_dr[19]);
				}
				else
				{
					return "";
				}
			}
		}

		public short InternalModel{
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[20] =value;
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetShortValue(m_dr[20]);
				}
				else
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// Column 21, the extended node type. The setter also keeps NodeType and LocalNumber in
		/// step. The getter does not return the raw byte: it returns it after
		/// RegularNodeTypeNumberEx has normalised it.
		/// </summary>
		public byte NodeTypeEx
		{
			set
			{
				if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
				{
					m_dr[21] = value;
					// EX_PC_HMI is the one case whose short type is not its own low nibble. It
					// takes the low nibble of EX_GP3000 and local number 5, the same as AddNewEx.
					if (value == (byte)NodeTypeNumberEx.EX_PC_HMI)
					{
						NodeType = (byte)((byte)NodeTypeNumberEx.EX_GP3000 & 0x0F);
						LocalNumber = 5;
					}
					else
					{
						// Every other type uses its own low four bits as NodeType. For example, a
						// value with low nibble 3 gives NodeType 3 and LocalNumber 4.
						NodeType = (byte)(value & 0x0F);
						LocalNumber = 4;
					}
				}
			}
			get
			{
				if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
				{
					byte nodeTypeEx = TableManager.GetByteValue(m_dr[21]);
					return (byte)NodeTypeExUtl.RegularNodeTypeNumberEx((NodeTypeNumberEx)nodeTypeEx);
				}
				else
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// Converts between the stored extended type and a display index. Reading goes through the
		/// NodeTypeEx getter, and writing goes through its setter, so NodeType and LocalNumber
		/// update too.
		/// </summary>
		public NodeTypeShowIndex NodeTypeExShowIndex
		{
			set
			{
				NodeTypeEx = (byte)GetNodeTypeExFromShowIndex(value);
			}
			get
			{
				return GetNodeTypeExShowIndex((NodeTypeNumberEx)NodeTypeEx);
			}
		}

		/// <summary>
		/// Column 22, the raw tag bytes. A null or empty array is stored as null, and the getter
		/// returns null when the cell does not hold a byte array.
		/// </summary>
		public byte[] TagData {
			set {
				if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
				{
					if (value == null || value.Length == 0)
					{
						m_dr[22] = null;
					}
					else
					{
						m_dr[22] = value;
					}
				}
			}
			get {
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return m_dr[22] as byte[];
				}
				return null;
			}
		}

		/// <summary>
		/// Column 23. Export and the transfer info treat a non-zero value as meaning TagData is
		/// present.
		/// </summary>
		public int TagDataID {
			set {
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[23] =value;
				}
			}
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetIntValue(m_dr[23]);
				}
				else
				{
					return 0;
				}
			}
		}

		#endregion

		#region methods
		/// <summary>
		/// Looks up the row in the project's node property table.
		/// </summary>
		public void SetRow(object NodeID)
		{
			SetRow(NodeID, TableManager.NPJTables.NodeProperty);
		}

		/// <summary>
		/// NodeIDにより行をセットする
		/// </summary>
		/// <param name="NodeID">NodeID</param>
		public void SetRow(object NodeID, DataTable table)
		{
			// When no row has this NodeID, or the tables are not initialised, Row becomes null and
			// the accessors return defaults.
			Row = GetRow(NodeID, table);
		}

		/// <summary>
		/// Finds the row by node name. Unlike SetRow(object), it leaves the current Row unchanged
		/// when no row matches.
		/// </summary>
		public void SetRow(string NodeName)
		{
			DataRow[] rowList;

			// The name goes through EscapeFilterValue so a quote inside it cannot end the filter's
			// string literal.
			rowList = TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.My+" = '"+EscapeFilterValue(NodeName)+"'");
			if(rowList.Length>0)
			{
				Row = rowList[0];
			}
		}


		/// <summary>
		/// NodeTypeによりレコード追加 拡張拡張拡張
		/// </summary>
		/// <param name="NodeTypeEx">NodeType</param>
		public void AddNewEx(NodeTypeNumberEx NodeTypeEx)
		{
			// Adds the row to the project's node property table and takes the node ID from the
			// project's used-ID table.
			AddNewEx(NodeTypeEx, TableManager.NPJTables.NodeProperty, TableManager.NPJTables.UsedIDTable);
		}

		/// <summary>
		/// NodeTypeによりレコード追加 拡張拡張拡張
		/// </summary>
		/// <param name="NodeTypeEx">NodeType</param>
		public void AddNewEx(NodeTypeNumberEx NodeTypeEx, DataTable table, DataTable used_id_table)
		{
			// The array is sized from the project table's column count, and each slot is filled by
			// column position through NodePropertyColumn.
			object[] param =new object[TableManager.NPJTables.NodeProperty.Columns.Count];

			T_UsedIDTable used_id = new T_UsedIDTable();

			// ID is left null rather than chosen here.
			param[(int)NodePropertyColumn.ID]					= null;
			used_id.SetRow(used_id_table);
			// Calling PlusNodeId on the used-ID row gives the new node its NodeID from that table.
			param[(int)NodePropertyColumn.NodeID]				= used_id.PlusNodeId();
			// Advances the shared IP counter until it finds an address no existing row uses.
			param[(int)NodePropertyColumn.IPAdr]				= GetNextIPAddress();
			param[(int)NodePropertyColumn.SubnetMask]			= 0;
			param[(int)NodePropertyColumn.DefaultRoute]			= 0;
			param[(int)NodePropertyColumn.Participation]		= true;
	
			// Mirrors the NodeTypeEx setter: EX_PC_HMI stores the EX_GP3000 short type with local
			// number 5, and every other type stores its low nibble with local number 4.
			if (NodeTypeEx == NodeTypeNumberEx.EX_PC_HMI)
			{
				param[(int)NodePropertyColumn.LocalNumber]		= (short)5;
				param[(int)NodePropertyColumn.NodeType]			= NodeTypeNumberEx.EX_GP3000;
			}
			else
			{
				param[(int)NodePropertyColumn.LocalNumber]		= (short)4;
				param[(int)NodePropertyColumn.NodeType]			= (NodeTypeNumberEx)(byte)((byte)NodeTypeEx & 0x0F);
			}
			// The default name is the type's base name plus the first free number, such as GP1 or
			// AGP2.
			param[(int)NodePropertyColumn.My]					= GetDefaultName(NodeTypeEx);
			param[(int)NodePropertyColumn.ScreenData]			= System.DBNull.Value;
			param[(int)NodePropertyColumn.S100Date]		= 0;
			param[(int)NodePropertyColumn.ScreenDataBuildNo]	= 0;
			param[(int)NodePropertyColumn.S1Date]			= 0;
			param[(int)NodePropertyColumn.S10002Date]		= 0;
			param[(int)NodePropertyColumn.ScreenDataUpdate]		= false;
			param[(int)NodePropertyColumn.OnlineUpdate]			= false;
			param[(int)NodePropertyColumn.ScreenDataLink]		= false;
			param[(int)NodePropertyColumn.SystemAreaMachineID]	= 0;
			param[(int)NodePropertyColumn.SystemAreaDevice]		= System.DBNull.Value;
			param[(int)NodePropertyColumn.InternalModel]		= 0;

			param[(int)NodePropertyColumn.NodeTypeEx]			= NodeTypeEx;
			param[(int)NodePropertyColumn.TagData]				= null;
			param[(int)NodePropertyColumn.TagDataID]			= 0;

			// Rows.Add returns the added row, so this instance wraps the new record from here on.
			Row = table.Rows.Add(param);
		}

		/// <summary>
		/// Creates a row in the given table with every column except column 0 copied from drOrg,
		/// and this instance then wraps the new row.
		/// </summary>
		public void AddCopy(DataRow drOrg, DataTable table)
		{
			// NewRow gives a detached row. The property setters would ignore it, which is why
			// CopyTo writes through the row indexer instead.
			Row = table.NewRow();

			// A temporary wrapper around the source row so CopyTo can copy from it.
			T_NodeProperty nodeprop =new T_NodeProperty(drOrg);
			nodeprop.CopyTo(Row);


			// Only after this call is the row attached, so that from here on the instance's
			// accessors read and write it.
			table.Rows.Add(Row);

		}


		/// <summary>
		/// 現在の値を対象行にコピーする
		/// </summary>
		/// <returns>コピー成功失敗</returns>
		public bool CopyTo(DataRow target)
		{
			if(Row!=null && target!=null)
			{
				// Copies up to the shorter of the two column counts and skips column 0, so the
				// target keeps its own ID.
				for(int i=0;i<Row.ItemArray.Length && i<target.ItemArray.Length ;i++)
				{
					if(i!=0)
					{
						target[i]=Row[i];
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Marks the row deleted. After that the accessors see DataRowState.Deleted and return
		/// defaults.
		/// </summary>
		public void Delete()
		{
			if(m_dr!=null)
			{
				m_dr.Delete();
			}
		}

		/// <summary>
		/// エクスポート時のタイトル
		/// </summary>
		public string[] GetExportTitle(bool IsPrint)
		{
			// The title row starts with the table name in angle brackets, then one heading for
			// each exported column, in the same order that GetExportValue writes the values.
			List<string> list =new List<string>();
			list.Add("<"+TableManager.NPJTables.NodeProperty.TableName+">");
			list.Add(StringManager.GetString(SMK.Exp_NodeProperty_My));
			list.Add(StringManager.GetString(SMK.Exp_NodeProperty_IPAdr));
			list.Add(StringManager.GetString(SMK.Exp_NodeProperty_SubnetMask));
			list.Add(StringManager.GetString(SMK.Exp_NodeProperty_DefaultRoute));
			list.Add(StringManager.GetString(SMK.Exp_NodeProperty_NodeType));
			list.Add(StringManager.GetString(SMK.Exp_NodeProperty_DataLink));
			list.Add(StringManager.GetString(SMK.Exp_NodeProperty_ScreenData));
			list.Add(StringManager.GetString(SMK.Exp_NodeProperty_ScreenDataUpdate));
			list.Add(StringManager.GetString(SMK.Exp_NodeProperty_SystemMachine));
			list.Add(StringManager.GetString(SMK.Exp_NodeProperty_SystemDevice));

			// The print layout has one column saying whether extension data exists. The file
			// layout has the internal model, then the tag columns.
			if(IsPrint) {
				list.Add(StringManager.GetString(SMK.Exp_ConnectDriver_ExistData));
			} else {
				list.Add(StringManager.GetString(SMK.Exp_NodeProperty_InnerModel));
				// Reads TagDataID from the wrapped row, so the row must be set before the titles
				// are built. The number of chunk headings depends on this node's own tag data.
				if(TagDataID != 0)
				{
					list.Add(StringManager.GetString(SMK.Exp_ConnectDriver_StrLen));
					list.Add(StringManager.GetString(SMK.Exp_ConnectDriver_SplitLen));
					list.Add(StringManager.GetString(SMK.Exp_ConnectDriver_VerificationKey));

					// 分割数の計算
					int length = Convert.ToBase64String(TagData).Length;
					// The chunk count comes from the Base64 length, the same figure GetExportValue
					// uses, so the headings and value columns line up.
					int number = APSTEnv.DEF_MAXIMIZE_NUMBER.GetExtFileSplitNumber(length);

					for(int i = 1; i <= number; i++) {
						// The "0#" format pads to two digits, so the headings end in 01, 02 and so
						// on.
						list.Add(StringManager.GetString(SMK.Exp_ConnectDriver_DataPrefix) + i.ToString("0#"));
					}
				} else {
					list.Add(StringManager.GetString(SMK.Exp_ConnectDriver_StrLen));
				}
			}

			return list.ToArray();
		}

		/// <summary>
		/// エクスポート時のタイトルの列幅情報
		/// </summary>
		public string[] GetExportTitleColumnWidth()
		{
			// Each width is looked up under the heading's string key with this suffix added.
			string szColumnWidth = ".ColumnWidth";
			string[] szColumnName = new string[]{
													StringManager.GetString(SMK.Exp_NodeProperty_My+szColumnWidth),
													StringManager.GetString(SMK.Exp_NodeProperty_IPAdr+szColumnWidth),
													StringManager.GetString(SMK.Exp_NodeProperty_SubnetMask+szColumnWidth),
													StringManager.GetString(SMK.Exp_NodeProperty_DefaultRoute+szColumnWidth),
													StringManager.GetString(SMK.Exp_NodeProperty_NodeType+szColumnWidth),
													StringManager.GetString(SMK.Exp_NodeProperty_DataLink+szColumnWidth),
													StringManager.GetString(SMK.Exp_NodeProperty_ScreenData+szColumnWidth),
													StringManager.GetString(SMK.Exp_NodeProperty_ScreenDataUpdate+szColumnWidth),
													StringManager.GetString(SMK.Exp_NodeProperty_SystemMachine+szColumnWidth),
													StringManager.GetString(SMK.Exp_NodeProperty_SystemDevice+szColumnWidth),
													StringManager.GetString(SMK.Exp_NodeProperty_InnerModel+szColumnWidth),
			};

			return szColumnName;
		}

		/// <summary>
		/// Builds one export line for the wrapped row, in the column order of GetExportTitle.
		/// Import reads the file layout of this line back.
		/// </summary>
		public object[] GetExportValue(bool IsPrint)
		{
			List<string> list =new List<string>();
			list.Add(My);

			// The address columns are turned from their stored int form into text through
			// AddressConvert.
			list.Add(StringOperator.AddressConvert(IPAdr).ToString()) ;
			list.Add(StringOperator.AddressConvert(SubnetMask).ToString());
			list.Add(StringOperator.AddressConvert(DefaultRoute).ToString());
			if(IsPrint)
			{
				list.Add(NodeTypeExUtl.RegularNodeTypeStringEx((NodeTypeNumberEx)NodeTypeEx));
			}
			else
			{
				list.Add(NodeTypeExUtl.ExportNodeTypeStringEx((NodeTypeNumberEx)NodeTypeEx));
			}
			// The two flags are collapsed into one of the m_szDataLink words: Non when there is no
			// link, otherwise Online or File depending on OnlineUpdate.
			list.Add(ConvertDataLink(ScreenDataLink,OnlineUpdate));
			list.Add(ScreenData);
			list.Add(ScreenDataUpdate.ToString());

			list.Add(T_ConnectPLC.GetMachineName(SystemAreaMachineID));
			list.Add(SystemAreaDevice);

			if(IsPrint)
			{
				if(TagDataID == 0) {
					list.Add(StringManager.GetString(SMK.Exp_ConnectDriver_ExtFileData_NotExist));
				} else {
					list.Add(StringManager.GetString(SMK.Exp_ConnectDriver_ExtFileData_Exists));
				}
			} else {
				list.Add(InternalModel.ToString());
				// Without tag data the file layout writes a single "0", and Import reads that zero
				// back as the extension length.
				if(TagDataID == 0) {
					list.Add("0");
				} else {
					// Base64で文字列化
					string str = Convert.ToBase64String(TagData);
					// 文字列数
					list.Add(str.Length.ToString());

					// 分割数の計算
					int number = APSTEnv.DEF_MAXIMIZE_NUMBER.GetExtFileSplitNumber(str.Length);
					list.Add(number.ToString());

					// CRC生成
					int crc = (int)ObsaTia.Data.Base64CRCUtilcs.GetCRC32(str);
					list.Add(crc.ToString());

					// データ書き込み
					for(int i = 0; i < number; i++) {
						// Each chunk is 31735 characters, and the last one takes whatever remains.
						// For example, with 70000 characters in three chunks the chunks are 31735,
						// 31735 and 6530.
						if(i == number - 1) {
							list.Add(str.Substring(i * 31735, str.Length - i * 31735));
						} else {
							list.Add(str.Substring(31735 * i, 31735));
						}
					}
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Parses one CSV line and adds a node row from it. It returns false after showing a
		/// warning; on success it returns true, fills sm with the PLC name and the new NodeID, and
		/// Row wraps the new record.
		/// </summary>
		public bool Import(string sz2, ref ImportSystemMachine sm, int line)
		{
			// Clears Row first, so after a failure the instance does not still point at an earlier
			// row.
			Row = null;
			object[] param=new object[11];
			bool bLink = false;
			bool bOnline = false;
			bool isTypeforGP = false;

			string[] data = CsvOperator.LineSplit(sz2);

			try
			{
				// The exceptions thrown in this block only act as a failure signal: the catch at
				// the end turns any of them into the generic import warning and false.
				if( data[1].ToString().Length == 0 || data[1].ToString().Length > 32 ) throw new NullReferenceException();
				if( !UnManageDLLCaller.NameCheck(data[1]) ) throw new NullReferenceException();
				// param holds the checked values by slot: 0 name, 1 to 3 addresses, 4 extended
				// type, 6 screen data, 7 update flag, 9 device and 10 internal model.
				param[0] = data[1];

				// Node names must be unique, so a name that is already used fails the whole line.
				if(TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.My+"= '"+EscapeFilterValue(data[1])+"'").Length>0)
					throw new NullReferenceException();

				NodeTypeNumberEx nte = NodeTypeExUtl.ConvertNodeTypeEX(data[5]);
				param[4] = (byte)nte;

				if(param[4].ToString() == "") throw new NullReferenceException();
				if ((byte)param[4] == (byte)NodeTypeNumberEx.EX_GP) isTypeforGP = true;

				int extData;
				// A type that cannot use tags but has a positive extension length in column 12
				// gets its own warning and returns here, without reaching the generic catch.
				if (!(NodeTypeExUtl.CanUseTag(nte)) && data.Length > 12 &&
					int.TryParse(data[12].Trim(), out extData) && extData > 0)
				{
					MessageManager.WarningMessage(MMK.IMPORT, MMK.CANNOT_CSV_IMPORT_NOT_SUPPORT_TAG, StringManager.GetString(SMK.ERROR_LINE, line.ToString()));
					return false;
				}
				
				// AddressConvertThrowExp throws on text it cannot parse, so a bad address also
				// ends in the catch.
				param[1] = StringOperator.AddressConvertThrowExp(data[2]);
				param[2] = StringOperator.AddressConvertThrowExp(data[3]);
				param[3] = StringOperator.AddressConvertThrowExp(data[4]);

				if((byte)param[4] == 255) throw new NullReferenceException();
				ConvertDataLink(data[6], out bLink, out bOnline);
				param[6]=data[7];
				param[7]=Convert.ToBoolean(data[8]);
				// EX_ProServerEX takes no PLC name, so column 9 is ignored for it. For other types
				// the name must be empty, or pass NameCheck and be at most 32 characters.
				if((byte)param[4] != (byte)NodeTypeNumberEx.EX_ProServerEX) {
					if(!(data[9] == "" || UnManageDLLCaller.NameCheck(data[9]) && data[9].Length <= 32)) throw new NullReferenceException();
					sm.PLCName = data[9];
				} else {
					sm.PLCName = "";
				}
				param[9]=data[10];
				param[10] = short.Parse(data[11]);

				//IPアドレスの重複を避ける
				int nAvoidDupNo = TableManager.NPJTables.NodeProperty.Rows.Count;
				int nIPAdr = (int)param[1];
				for(int idx = 0; idx < nAvoidDupNo; idx++ )
				{
					string nodeTypeExFilter = "";
					// EX_PC_HMI and EX_ProServerEX nodes may share an address with each other, so
					// each filter leaves the other type out of the clash check.
					if( (NodeTypeNumberEx)param[4] == NodeTypeNumberEx.EX_PC_HMI ) {
						nodeTypeExFilter = NodePropertyColumn.IPAdr+"="+nIPAdr+
							" AND "+NodePropertyColumn.NodeTypeEx+"<>"+((byte)NodeTypeNumberEx.EX_ProServerEX)+"";
					} else if( (byte)(NodeTypeNumberEx)param[4] == (byte)NodeTypeNumberEx.EX_ProServerEX ) {
						nodeTypeExFilter = NodePropertyColumn.IPAdr+"="+nIPAdr+
							" AND "+NodePropertyColumn.NodeTypeEx+"<>"+((byte)NodeTypeNumberEx.EX_PC_HMI)+"";
					} else {
						nodeTypeExFilter = NodePropertyColumn.IPAdr+"="+nIPAdr;
					}
					DataRow[] rows = TableManager.NPJTables.NodeProperty.Select(nodeTypeExFilter);
					if(rows.Length == 0) {
						break;
					}
					nIPAdr++;
				}
				
				//IPアドレスチェック
				if(! AddressChecker(StringOperator.AddressConvert(nIPAdr), data[3], data[4], isTypeforGP ))
					throw new NullReferenceException();
				// The address is checked and stored only after the shift, so the check is made
				// against the address the row will actually get.
				param[1]=nIPAdr;



				//拡張データ
				string strTagData = "";

				int extDataLength;
				// A missing or non-numeric column 12 counts as no extension data, not as an error.
				if(data.Length < 13 || !int.TryParse(data[12].Trim(), out extDataLength)) {
					extDataLength = 0;
				}

				if(extDataLength > 0) {
					// Column 13 holds the chunk count, column 14 the CRC, and the chunks start at
					// column 15, the same layout GetExportValue writes.
					int crc = int.Parse(data[14]);
					string str = data[13].Trim();
					UInt32 number = UInt32.Parse(str);

					for(UInt32 i = 0; i < (UInt32)number; i++ ) {
						strTagData += data[15 + i].Trim();
					}

					// 文字数チェック
					if(strTagData.Length != extDataLength) {
						throw new ArgumentException("拡張データの長さが合いません");
					}

					// CRCチェック
					if(!ObsaTia.Data.Base64CRCUtilcs.VerifyBase64StrByCRCCode(strTagData, crc)) {
						throw new ArgumentException("拡張データのCRC値が合いません");
					}
				} else if(extDataLength == 0) {
					strTagData = "";
				} else {
					throw new ArgumentException("拡張データ文字数が不正です");
				}

				// Adds the row only after every check has passed, with type-based defaults
				// (NodeID, name, LocalNumber). The setters below then overwrite the imported
				// columns.
				AddNewEx((NodeTypeNumberEx)param[4]);
				My								= (string)param[0];
				IPAdr							= (int)param[1];
				SubnetMask						= (int)param[2];
				DefaultRoute					= (int)param[3];
				ScreenDataLink					= bLink;
				OnlineUpdate					= bOnline;
				ScreenData						= (string)param[6];
				ScreenDataUpdate				= (bool)param[7];
				SystemAreaDevice				= (string)param[9];
				InternalModel					= (short)param[10];

				sm.NodeID = NodeID;

				// An empty string decodes to an empty array, so a node without extension data
				// keeps null tag data and TagDataID 0.
				byte[] tmpData = Convert.FromBase64String(strTagData);
				if(tmpData != null && tmpData.Length > 0) {
					TagData = tmpData;
					// Registers the bytes and keeps the returned ID. Export and GetTagFileInfo
					// read tag data only when this ID is non-zero.
					TagDataID = NPJDb.UnManaged.TagPLCCache.RegistNodePropertyTagData(tmpData);
				}
			}
			catch (System.Exception)
			{
				MessageManager.WarningMessage(MMK.IMPORT, MMK.IMPORT_ERROR, StringManager.GetString(SMK.STATION), StringManager.GetString(SMK.ERROR_LINE, line.ToString()));
				return false;
			}

			return true;
		}

		/// <summary>
		/// Checks address text. The IP must be numeric once the dots are removed, non-zero, and
		/// pass CheckIPAddress. The subnet mask and gateway are checked only when isTypeforGP is
		/// true.
		/// </summary>
		public static bool AddressChecker(object ipaddress,object subnetmusk,object gateway, bool isTypeforGP)
		{
			if( !StringOperator.IsNumeric(ipaddress.ToString().Replace(".", ""))
				|| StringOperator.AddressConvert(ipaddress.ToString())==0
				|| T_NodeProperty.CheckIPAddress(StringOperator.AddressConvert(ipaddress.ToString()))==false
				|| ipaddress.ToString()==""){
				return false;
			}

			if(isTypeforGP) {
				if( !StringOperator.IsNumeric(subnetmusk.ToString().Replace(".", ""))
					|| subnetmusk.ToString()==""
					|| T_NodeProperty.CheckSubnetMask(StringOperator.AddressConvert(subnetmusk.ToString()))==false
					){
					return false;
				}
				if( !StringOperator.IsNumeric(gateway.ToString().Replace(".", ""))
					|| gateway.ToString()==""
					|| T_NodeProperty.CheckIPAddress(StringOperator.AddressConvert(gateway.ToString()))==false
					){
					return false;
				}
			}
			return true;
		}

		string ConvertDataLink(bool bLink,bool bOnline)
		{
			if(bLink==false)
			{
				return m_szDataLink[0];
			}
			else
			{
				if(bOnline==true)
				{
					return m_szDataLink[1];
				}
				else
				{
					return m_szDataLink[2];
				}
			}
		}

		/// <summary>
		/// Case-insensitive match against m_szDataLink, so "online" and "ONLINE" both set both
		/// flags. Text that matches nothing leaves both flags false, the same as Non.
		/// </summary>
		void ConvertDataLink(string DataLink,out bool bLink,out bool bOnline)
		{
			bLink = false;
			bOnline = false;

			for(int i=0;i< m_szDataLink.Length ;i++)
			{
				if(m_szDataLink[i].ToUpper()==DataLink.ToUpper())
				{
					switch(i)
					{
							//Non
						case 0:
							bLink = false;
							break;
							//Online
						case 1:
							bLink = true;
							bOnline = true;
							break;
							//File
						case 2:
							bLink = true;
							bOnline = false;
							break;
						default:
							break;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Doubles single quotes for DataTable filter literals, so A'B becomes A''B. A null value
		/// becomes an empty string.
		/// </summary>
		static string EscapeFilterValue(string value)
		{
			if(value == null)
			{
				return "";
			}
			return value.Replace("'", "''");
		}
		#endregion

		#region static method

		/// <summary>
		/// NodeIDにより行オブジェクトを取得する。各テーブルを引数として指定したりなど拡張
		/// </summary>
		/// <param name="NodeID">NodeID</param>
		/// <returns>行オブジェクト</returns>
		public static DataRow GetRow(object NodeID)
		{
			return GetRow(NodeID, TableManager.NPJTables.NodeProperty);
		}

		/// <summary>
		/// Formats NodeID straight into the filter as a number. It returns the first match, or null
		/// when nothing matches, the tables are not initialised, or the ID text is empty.
		/// </summary>
		public static DataRow GetRow(object NodeID, DataTable table)
		{
			if(TableManager.IsInitialized && NodeID.ToString()!="")
			{
				DataRow[] rowList;
				rowList = table.Select(NodePropertyColumn.NodeID + " = " + NodeID.ToString());

				if(rowList.Length>0)
				{
					return rowList[0];
				}
				else
				{
					return null;
				}
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// NodeIDの最大値を取得する
		/// </summary>
		public static int GetMaxNodeID()
		{
			return GetMaxNodeID(TableManager.NPJTables.UsedIDTable);
		}

		/// <summary>
		/// The value comes from column 1 of the first row of the used-ID table. An empty table, or
		/// tables that are not initialised, give 0.
		/// </summary>
		public static int GetMaxNodeID(DataTable used_id_table)
		{
			if(TableManager.IsInitialized && used_id_table.Rows.Count>0)
			{
				DataRow row =used_id_table.Rows[0];

				return TableManager.GetIntValue(row[1]);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		///  新規追加レコードで用いるIPアドレスを返す
		/// </summary>
		/// <returns>新規追加レコードのIPアドレス</returns>
		public static int GetNextIPAddress()
		{
			// The counter is seeded once from the local machine's address, with a fixed constant
			// used when that returns 0. If the native entry point is missing, the counter stays 0
			// and is tried again on the next call.
			if(uLastIPAddress==0)
			{
				try
				{
					uLastIPAddress = LibWrap.EasyGetMyIPAddress();
					if(uLastIPAddress==0)uLastIPAddress=0xc0a80101;
				}
				catch(System.EntryPointNotFoundException)
				{
				}
			}

			if(TableManager.IsInitialized)
			{
				bool bFind;

				T_NodeProperty nodeprop =new T_NodeProperty();
				// Takes one snapshot of all rows and reuses a single wrapper to read each row's
				// IPAdr.
				DataRow[] nodelist =TableManager.NPJTables.NodeProperty.Select();

				while(true)
				{
					bFind = false;
					for(int i=0;i<nodelist.Length;i++)
					{
						nodeprop.Row =nodelist[i];
						if(nodeprop.IPAdr==(int)uLastIPAddress)
						{
							bFind=true;
							break;
						}
					}

					// A clash increments the counter and rescans the whole list. For example, if
					// rows use X and X+1, the call returns X+2 and the counter stays at X+2, so
					// the next search begins there.
					if(bFind)
					{
						uLastIPAddress++;
						continue;
					}
					else
					{
						return (int)uLastIPAddress;
					}
				}
			}

			// Reached only when the tables are not initialised, and then the counter is returned
			// with no duplicate check.
			return (int)uLastIPAddress;
		}

		/// <summary>
		///  新規ノードで用いるノード名を返す
		/// </summary>
		/// <returns>新規ノードのノード名</returns>
		public static string GetDefaultName(object NodeTypeEx)
		{
			string defaultName = "GP";
			// Picks a base name from the extended type, with GP for unknown values. The numbered
			// suffix is added by GetDefaultName(string).
			switch (TableManager.GetByteValue(NodeTypeEx)) {
				case (byte)NodeTypeNumberEx.EX_ProServerEX:
					defaultName = "PC";
					break;
				case (byte)NodeTypeNumberEx.EX_ST6000:
					defaultName = "ST6000_";
					break;
				case (byte)NodeTypeNumberEx.EX_SP5000:
					defaultName = "SP5B10_";
					break;
				case (byte)NodeTypeNumberEx.EX_GP4000:
					defaultName = "GP4000_";
					break;
				case (byte)NodeTypeNumberEx.EX_GP3000:
					defaultName = "AGP";
					break;
				case (byte)NodeTypeNumberEx.EX_GP:
					defaultName = "GP";
					break;
				case (byte)NodeTypeNumberEx.EX_PC_HMI:
					defaultName = "WGP";
					break;
				case (byte)NodeTypeNumberEx.EX_LT:
					defaultName = "LT";
					break;
				default:
					defaultName = "GP";
					break;
			}

			return GetDefaultName(defaultName);
		}

		/// <summary>
		///  新規ノードで用いるノード名を返す
		/// </summary>
		/// <returns>新規ノードのノード名</returns>
		public static string GetDefaultName(string basename)
		{
			int nNo=0;
			bool bRepeat=true;

			// Tries basename1, basename2 and so on until no row has that name. For example, if GP1
			// and GP2 exist, the result is GP3. When the tables are not initialised, the loop is
			// skipped and the suffix stays 0.
			if(TableManager.IsInitialized)
			{
				while(bRepeat)
				{
					nNo++;
					if(TableManager.NPJTables.NodeProperty.Select("My = '"+basename+nNo+"'").Length==0)
					{
						bRepeat=false;
					}
				}
			}
			return basename+nNo;
		}


		/// <summary>
		/// Returns the name (column 8) of the first row with this NodeID, or "" when the ID is
		/// null, DBNull or unknown, or the tables are not initialised.
		/// </summary>
		public static string GetNodeName(object NodeID)
		{
			if(TableManager.IsInitialized)
			{
				if(NodeID!=System.DBNull.Value && NodeID!=null)
				{
					DataRow[] rowList;
					rowList = TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.NodeID+" = "+NodeID);

					if(rowList.Length>0)
					{
						return rowList[0][8].ToString();
					}
					else
					{
						return "";
					}
				}
				else
				{
					return "";
				}
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Returns the NodeID (column 1) of the named node, or -1 when the name is empty, not
		/// found, or the tables are not initialised.
		/// </summary>
		public static int GetNodeID(string szNodeName)
		{
			if(!TableManager.IsInitialized) return -1;
			if(szNodeName=="") return (-1);

			DataRow[] rowList;

			rowList = TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.My+" = '"+EscapeFilterValue(szNodeName)+"'");
			if(rowList.Length>0)
			{
				return TableManager.GetIntValue(rowList[0][1],(-1));
			}
			else
			{
				return (-1);
			}
		}

		/// <summary>
		/// Returns the short type (column 7), with 0xff as the "not available" result for every
		/// failure path.
		/// </summary>
		public static byte GetNodeType(object NodeID)
		{
			if(TableManager.IsInitialized)
			{
				if(NodeID!=System.DBNull.Value && NodeID!=null)
				{
					DataRow[] rowList;
					rowList = TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.NodeID+" = "+NodeID);

					if(rowList.Length>0)
					{
						return TableManager.GetByteValue(rowList[0][7],0xff);
					}
					else
					{
						return 0xff;
					}
				}
				else
				{
					return 0xff;
				}
			}
			else
			{
				return 0xff;
			}
		}

		/// <summary>
		/// Returns the raw stored extended type (column 21), without the normalising the NodeTypeEx
		/// getter applies. It returns 0xff when nothing is found.
		/// </summary>
		public static byte GetNodeTypeEx(object NodeID)
		{
			if (TableManager.IsInitialized)
			{
				if (NodeID != System.DBNull.Value && NodeID != null)
				{
					DataRow[] rowList;
					rowList = TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.NodeID + " = " + NodeID);

					if (rowList.Length > 0)
					{
						return TableManager.GetByteValue(rowList[0][21], 0xff);
					}
					else
					{
						return 0xff;
					}
				}
				else
				{
					return 0xff;
				}
			}
			else
			{
				return 0xff;
			}
		}

		public static byte GetNodeTypeExShowIndex(object NodeID)
		{
			if (TableManager.IsInitialized)
			{
				if (NodeID != System.DBNull.Value && NodeID != null)
				{
					DataRow[] rowList;
					rowList = TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.NodeID + " = " + NodeID);

					if (rowList.Length > 0)
					{
						// Wraps the found row in a temporary instance so the normalised NodeTypeEx
						// and the show-index mapping are reused.
						return (byte)(new T_NodeProperty(rowList[0])).NodeTypeExShowIndex;
					}
					else
					{
						return 0xff;
					}
				}
				else
				{
					return 0xff;
				}
			}
			else
			{
				return 0xff;
			}
		}

		public static NodeTypeShowIndex GetNodeTypeExShowIndex(NodeTypeNumberEx node_type_ex)
		{
			// Maps the normalised extended type to its display index. Any type not listed falls
			// back to the ProServerEX index.
			switch (NodeTypeExUtl.RegularNodeTypeNumberEx(node_type_ex)) {
				case NodeTypeNumberEx.EX_ProServerEX:
					return NodeTypeShowIndex.EX_ProServerEX;
				case NodeTypeNumberEx.EX_ST6000:
					return NodeTypeShowIndex.EX_ST6000;
				case NodeTypeNumberEx.EX_SP5000:
					return NodeTypeShowIndex.EX_SP5000;
				case NodeTypeNumberEx.EX_GP4000:
					return NodeTypeShowIndex.EX_GP4000;
				case NodeTypeNumberEx.EX_GP3000:
					return NodeTypeShowIndex.EX_GP3000;
				case NodeTypeNumberEx.EX_GP:
					return NodeTypeShowIndex.EX_GP;
				case NodeTypeNumberEx.EX_PC_HMI:
					return NodeTypeShowIndex.EX_PC_HMI;
				case NodeTypeNumberEx.EX_LT:
					return NodeTypeShowIndex.EX_LT;
				default:
					return NodeTypeShowIndex.EX_ProServerEX;
			}
		}

		/// <summary>
		/// The inverse of the mapping above. An unknown index gives EX_ProServerEX, so a round trip
		/// of an unlisted value ends at ProServerEX.
		/// </summary>
		public static NodeTypeNumberEx GetNodeTypeExFromShowIndex(NodeTypeShowIndex node_type_show_index)
		{
			switch (node_type_show_index) {
				case NodeTypeShowIndex.EX_ProServerEX:
					return NodeTypeNumberEx.EX_ProServerEX;
				case NodeTypeShowIndex.EX_ST6000:
					return NodeTypeNumberEx.EX_ST6000;
				case NodeTypeShowIndex.EX_SP5000:
					return NodeTypeNumberEx.EX_SP5000;
				case NodeTypeShowIndex.EX_GP4000:
					return NodeTypeNumberEx.EX_GP4000;
				case NodeTypeShowIndex.EX_GP3000:
					return NodeTypeNumberEx.EX_GP3000;
				case NodeTypeShowIndex.EX_GP:
					return NodeTypeNumberEx.EX_GP;
				case NodeTypeShowIndex.EX_PC_HMI:
					return NodeTypeNumberEx.EX_PC_HMI;
				case NodeTypeShowIndex.EX_LT:
					return NodeTypeNumberEx.EX_LT;
				default:
					return NodeTypeNumberEx.EX_ProServerEX;
			}
		}

		/// <summary>
		/// Returns the NodeID of the table's first row in storage order, or -1 when the table is
		/// empty or not initialised.
		/// </summary>
		public static int GetDefaultNodeID()
		{
			if(TableManager.IsInitialized)
			{
				if( TableManager.NPJTables.NodeProperty.Rows.Count > 0)
				{
					return TableManager.GetIntValue(TableManager.NPJTables.NodeProperty.Rows[0][1],(-1));
				}
			}
			return (-1);
		}

		public static int GetDefaultNodeID(string filter)
		{
			// Any error from the filter, such as a syntax error, is swallowed and reported as -1,
			// the same result as no match.
			try {
				if(TableManager.IsInitialized) {
					DataRow[] rowList = TableManager.NPJTables.NodeProperty.Select(filter);
					if(rowList.Length>0) {
						return TableManager.GetIntValue(rowList[0][1],(-1));
					} 
				}
			}
			catch { }
			return (-1);
		}

		/// <summary>
		/// Returns the first row with exactly this stored address, or null.
		/// </summary>
		public static DataRow GetIPNode( int iIPAdr )
		{
			DataRow[] rowList;
			rowList = TableManager.NPJTables.NodeProperty.Select( NodePropertyColumn.IPAdr+" = "+iIPAdr );
			if(rowList.Length>0)
			{
				return rowList[0];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Returns null instead of an empty array when no row has the address.
		/// </summary>
		public static DataRow[] GetIPNodes( int iIPAdr )
		{
			DataRow[] rowList;
			rowList = TableManager.NPJTables.NodeProperty.Select( NodePropertyColumn.IPAdr+" = "+iIPAdr );
			if(rowList.Length>0)
			{
				return rowList;
			}
			else
			{
				return null;
			}
		}


		public static void Reset()
		{
			uLastIPAddress=0;
		}

		/// <summary>
		/// Rejects non-zero addresses whose top byte is zero (up to 0x00FFFFFF) and any address of
		/// 0xF0000000 or above. Zero itself passes. For example, 0x00000005 and 0xF0000001 fail.
		/// </summary>
		public static bool CheckIPAddress(int iIPAddress)
		{
			uint uiIP =(uint)iIPAddress;

			if(uiIP != 0 && (( 0x00000000 <= uiIP ) && ( uiIP <= 0x00FFFFFF ) || ( 0xF0000000 <= uiIP )))
				return false;	// ｸﾗｽA/ｸﾗｽﾄﾞ/予約アドレスは使用できない
			return true;
		}

		public static bool CheckSubnetMask(int iSubnetMask)
		{
			uint uiSnmsk =(uint)iSubnetMask;

			// Only the all-ones mask is rejected. Other patterns, even ones with gaps in the bits,
			// pass.
			if(uiSnmsk == 0xffffffff)
				return false;	// 0が連続している部分がない。
			return true;
		}

		/// <summary>
		/// Counts the connect-driver rows that belong to this node's NodeID.
		/// </summary>
		public int GetDriverNumber()
		{
			DataRow[] drs = TableManager.NPJTables.ConnectDriver.Select(ConnectDriverColumn.NodeID+" = "+this.NodeID);
			if (drs == null) {
				return (0);
			} else {
				return (drs.Length);
			}
		}

		/// <summary>
		/// ノード名ソート
		/// </summary>
		public static DataRow[] SortNodeName(DataTable table)
		{
			// Leaves out the row with NodeID 0 and sorts the rest by node name, ascending.
			return table.Select("NOT NodeID = 0",NodePropertyColumn.My+" ASC");
		}


		/// <summary>
		/// ShortPLCInfoを返します。
		/// </summary>
		/// <returns>ShortPLCInfo</returns>
		public ShortPLCInfo[] GetShortPLCInfoes()
		{
			// Builds one info entry for each ConnectPLC row of this node. With no rows it returns
			// a one-element array holding the default value, not an empty array.
			DataRow[] rows = TableManager.NPJTables.ConnectPLC.Select("NodeID = " + NodeID);
			if (rows.Length > 0) {
				ShortPLCInfo[] shortPLCInfoes = new ShortPLCInfo[rows.Length];
				for (int i = 0; i < rows.Length; i++) {
					T_ConnectPLC connectPLC = new T_ConnectPLC();
					connectPLC.Row = rows[i];
					shortPLCInfoes[i] = connectPLC.GetShortPLCInfo();
				}
				return (shortPLCInfoes);
			} else {
				return (new ShortPLCInfo[1]);
			}
		}

		/// <summary>
		/// トランスファに転送するIFPセットアップ情報を返します。
		/// </summary>
		/// <returns>TransferNodeList</returns>
		public TransferNodeList GetTransferNodeList()
		{
			TransferNodeList nodeList = new TransferNodeList();
			nodeList.m_wsNodeNme = My;
			// Copies the name, the address reinterpreted as unsigned, and the normalised extended
			// type into the transfer structure.
			nodeList.m_dwNodeIPAdr = (uint)Convert.ToInt32(IPAdr);
			nodeList.m_bNodeTypeEx = NodeTypeEx;

			byte[] dummy = new byte[3];
			nodeList.m_bDummy = dummy;//パディング

			T_ProjectCommon projectCommon = new T_ProjectCommon();
			projectCommon.SetRow();

			// The port is chosen by type. AGP without PC and GP use the project port. For
			// EX_PC_HMI with a non-zero main offset the port is PortNo + offset - 1, so port 8000
			// with offset 3 gives 8002. Any other type leaves this port unset.
			if (NodeTypeExUtl.IsAGPWithoutPC(nodeList.m_bNodeTypeEx)) {
				nodeList.m_wMtomPortNo = projectCommon.PortNo;
			} else if(nodeList.m_bNodeTypeEx == (byte)NodeTypeNumberEx.EX_GP) {
				nodeList.m_wMtomPortNo = projectCommon.PortNo;
			} else if(nodeList.m_bNodeTypeEx == (byte)NodeTypeNumberEx.EX_PC_HMI) {
				if (projectCommon.ProNetPort_PC_HMI_MAIN == 0) {
					nodeList.m_wMtomPortNo = projectCommon.PortNo;
				} else {
					nodeList.m_wMtomPortNo = projectCommon.PortNo;
					nodeList.m_wMtomPortNo += projectCommon.ProNetPort_PC_HMI_MAIN;
					nodeList.m_wMtomPortNo -= 1;
				}
			}

			nodeList.m_wBasePortNo = projectCommon.PortNo;

			nodeList.m_fActionPlan = 1;
			nodeList.m_dwProjectNo = 0;

			// Fills in the tag file length and CRC last, from the header at the start of TagData.
			GetTagFileInfo(ref nodeList);
			return (nodeList);
		}
		
		/// <summary>
		/// タグ情報を構造体にセットする
		/// </summary>
		/// <param name="data">構造体</param>
		private void GetTagFileInfo(ref TransferNodeList data)
		{
			// Both fields are zeroed first, so a node without tag data, or with data shorter than
			// the header, sends zeros.
			data.m_ulTagDataCRCcode = 0;
			data.m_ulTagFileLength = 0;
			if(TagDataID != 0) {
				int size = Marshal.SizeOf(typeof(GAOS_CfgHeader));

				if(TagData.Length >= size) {
					// Reads the header from the leading bytes of TagData once the length check has
					// shown enough bytes for the structure.
					GAOS_CfgHeader header = ByteArrayConverter<GAOS_CfgHeader>.BytesToStructure(TagData);
					data.m_ulTagFileLength = header.ul_FileSize;
					data.m_ulTagDataCRCcode = header.ul_DataCRCcode;
				}
			}
		}

		#endregion

	}
}
