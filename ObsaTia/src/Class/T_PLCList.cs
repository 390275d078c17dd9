/*
 * Gives typed access to PLC list rows and answers lookups about PLC drivers. Instance properties
 * read and write single columns of the row in the inherited m_dr field; the static helpers find a
 * row with GetRow, wrap it in a short-lived T_PLCList, and read names or machine limits from it.
 * The node type picks the table: CPU variants search the AGPPLCList work table and the GP variant
 * searches GPPLCList. Each machine limit has a normal value and a read-only *_EX value, and
 * GetMaxMachine chooses between them through CanDeviceCountExpand. MakePortList clears and
 * rebuilds a port table and AddExtendPort appends to it, so calling MakePortList afterwards drops
 * the USB-SIO232C row.
 */
using System;
using System.Data ;
using System.Windows.Forms;
using APSTLw;
using APSTEnv;
using ObsaTia.Class.CopyPaste;

namespace ObsaTia.Class
{
    //============================================================================
    //                T_PLCList
    //     「PLCリスト」テーブルのアクセスメソッドを提供します
    //============================================================================
    public class T_PLCList : T_BaseTable , Interface.IRowAccess
    {
        //--------------------------------------------------------------------
        //  コンストラクタ
        //--------------------------------------------------------------------
        public T_PLCList()
        {
        }

        #region Prpperty
        //--------------------------------------------------------------------
        //  DataRow
        //--------------------------------------------------------------------
        public DataRow Row
        {
            // Returns the inherited m_dr as it is. Whether it can be read is decided by each
            // column accessor, not here.
            get
            {
                return m_dr;
            }
            // Any row can be assigned here, null included. The static helpers assign GetRow's
            // result directly, so a failed lookup leaves the wrapper holding null.
            set
            {
                m_dr = value;
            }
        }
        #endregion

        #region Feild

        /// <summary>
        /// Read through GetUIntValue as unsigned. It is 0 when the row check fails, which also
        /// matches a stored 0.
        /// </summary>
        public uint Handle
        {
            get
            {
                // Every column accessor in this class is gated by the inherited
                // IsRowBelongsToTable. When that check fails, getters return a fixed default and
                // setters do nothing.
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetUIntValue(m_dr[(int)PLCListColumn.Handle]);
                }
                return 0;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    // The uint is stored as it is. The column type decides whether the assignment
                    // is accepted.
                    m_dr[(int)PLCListColumn.Handle] = value;
                }
            }
        }
        /// <summary>
        /// GetMakerName reads this column, and GetDLLName and IsSoftPLC match against it together
        /// with DriverName.
        /// </summary>
        public string MakerName
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetStringValue(m_dr[(int)PLCListColumn.MakerName]);
                }
                return "";
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    // An empty string becomes DBNull, so the column never stores "".
                    // GetStringValue turns that DBNull back into "" on read.
                    if (value == "")
                        m_dr[(int)PLCListColumn.MakerName] = System.DBNull.Value;
                    else
                        m_dr[(int)PLCListColumn.MakerName] = value;
                }
            }
        }
        /// <summary>
        /// GetPLCTypeName returns this column. For GP rows, GetDLLName matches on it alone.
        /// </summary>
        public string DriverName
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetStringValue(m_dr[(int)PLCListColumn.DriverName]);
                }
                return "";
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    if (value == "")
                        m_dr[(int)PLCListColumn.DriverName] = System.DBNull.Value;
                    else
                        m_dr[(int)PLCListColumn.DriverName] = value;
                }
            }
        }
        /// <summary>
        /// GetRow, IsSoftPLC(string) and IsExistDll use this column as the lookup key.
        /// </summary>
        public string DllName
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetStringValue(m_dr[(int)PLCListColumn.DllName]);
                }
                return "";
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    if (value == "")
                        m_dr[(int)PLCListColumn.DllName] = System.DBNull.Value;
                    else
                        m_dr[(int)PLCListColumn.DllName] = value;
                }
            }
        }
        /// <summary>
        /// Returns 1 when there is no row, which the inline note labels UTF_8.
        /// </summary>
        public ushort StringMode
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetUShortValue(m_dr[(int)PLCListColumn.StringMode]);
                }
                return 1;//UTF_8
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    // Any ushort is stored here, but GetStringMode narrows the value to a byte on
                    // the way out.
                    m_dr[(int)PLCListColumn.StringMode] = value;
                }
            }
        }
        /// <summary>
        /// Serial machine limit. USB_SIO232C reads and writes this same column, and USB_SIO422
        /// returns it when its flag is set.
        /// </summary>
        public ushort SIO
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetUShortValue(m_dr[(int)PLCListColumn.SIO]);
                }
                return 0;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    m_dr[(int)PLCListColumn.SIO] = value;
                }
            }
        }
        /// <summary>
        /// The *_EX properties are read-only limits used when device count expansion is enabled;
        /// see GetMaxMachine.
        /// </summary>
        public ushort SIO_EX
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetUShortValue(m_dr[(int)PLCListColumn.SIO_EX]);
                }
                return 0;
            }
        }
        /// <summary>
        /// Each port limit above 0 makes the port appear in MakePortList and count toward
        /// GetDefultPort.
        /// </summary>
        public ushort TCP
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetUShortValue(m_dr[(int)PLCListColumn.TCP ]);
                }
                return 0;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    m_dr[(int)PLCListColumn.TCP ] = value;
                }
            }
        }
        /// <summary>
        /// Read-only. No setter exists, so the expanded TCP limit can only come from the table
        /// data.
        /// </summary>
        public ushort TCP_EX
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetUShortValue(m_dr[(int)PLCListColumn.TCP_EX]);
                }
                return 0;
            }
        }
        /// <summary>
        /// Same pattern as TCP: a settable normal limit and a read-only UDP_EX counterpart.
        /// </summary>
        public ushort UDP
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetUShortValue(m_dr[(int)PLCListColumn.UDP]);
                }
                return 0;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    m_dr[(int)PLCListColumn.UDP] = value;
                }
            }
        }
        public ushort UDP_EX
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetUShortValue(m_dr[(int)PLCListColumn.UDP_EX]);
                }
                return 0;
            }
        }
        /// <summary>
        /// A GMU limit above 0 lists GMU in MakePortList and counts it in GetDefultPort.
        /// </summary>
        public ushort GMU
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetUShortValue(m_dr[(int)PLCListColumn.GMU]);
                }
                return 0;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    m_dr[(int)PLCListColumn.GMU] = value;
                }
            }
        }
        public ushort GMU_EX
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetUShortValue(m_dr[(int)PLCListColumn.GMU_EX]);
                }
                return 0;
            }
        }
        /// <summary>
        /// The USB limit is separate from the USB-SIO variants. Those two are derived from SIO
        /// instead.
        /// </summary>
        public ushort USB
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetUShortValue(m_dr[(int)PLCListColumn.USB]);
                }
                return 0;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    m_dr[(int)PLCListColumn.USB] = value;
                }
            }
        }
        public ushort USB_EX
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetUShortValue(m_dr[(int)PLCListColumn.USB_EX]);
                }
                return 0;
            }
        }
        //--------------------------------------------------------------------
        //  USB-SIO232C
        //--------------------------------------------------------------------
        public ushort USB_SIO232C
        {
            // Pure alias: no column of its own, so it always equals SIO.
            get
            {
                return SIO;
            }
            // Writing this changes SIO as well, because both write the same column.
            set
            {
                SIO = value;
            }
        }
        /// <summary>
        /// Mirrors SIO_EX in the same way that USB_SIO232C mirrors SIO.
        /// </summary>
        public ushort USB_SIO232C_EX
        {
            get
            {
                return SIO_EX;
            }
        }

        //--------------------------------------------------------------------
        //  USB-SIO422
        //--------------------------------------------------------------------
        public ushort USB_SIO422
        {
            // The USB_SIO422 column is only a flag, and the limit itself comes from SIO. For
            // example, a set flag with SIO 4 returns 4, and a cleared flag returns 0 whatever SIO
            // holds.
            get
            {
                if (IsRowBelongsToTable())
                {
                    if (TableManager.GetBoolValue(m_dr[(int)PLCListColumn.USB_SIO422]))
                        return SIO;
                    else
                        return 0;
                }
                return 0;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    // Only whether the value is above 0 is kept. Setting 8 and reading back
                    // returns the current SIO, not 8.
                    if (value > 0)
                        m_dr[(int)PLCListColumn.USB_SIO422] = true;
                    else
                        m_dr[(int)PLCListColumn.USB_SIO422] = false;
                }
            }
        }
        public ushort USB_SIO422_EX
        {
            // The same flag gates the expanded limit, giving SIO_EX when it is set and 0 when it
            // is cleared.
            get
            {
                if (IsRowBelongsToTable())
                {
                    if (TableManager.GetBoolValue(m_dr[(int)PLCListColumn.USB_SIO422]))
                        return SIO_EX;
                    else
                        return 0;
                }
                return 0;
            }
        }
        
        #endregion

        //--------------------------------------------------------------------
        //  機器数拡張判断
        //--------------------------------------------------------------------
        public bool CanDeviceCountExpand(byte nodetype_ex)
        {

            // Only the listed CPU type variants can expand, and for them the answer is the row's
            // CanDeviceCountExpand column. Any other type, GP included, returns false without
            // reading the row.
            switch (nodetype_ex)
            {

                // The cases cast to int while GetRow casts to byte; both compare against the byte
                // argument.
                case (int)PLC_TYPE_EX.PLC_TYPE_EX_A:
                case (int)PLC_TYPE_EX.PLC_TYPE_EX_QNU:
                case (int)PLC_TYPE_EX.PLC_TYPE_EX_Q:
                case (int)PLC_TYPE_EX.PLC_TYPE_EX_A_SOFT:
                case (int)PLC_TYPE_EX.PLC_TYPE_EX_Q_SOFT:
                case (int)PLC_TYPE_EX.PLC_TYPE_EX_QNU_SOFT:
                    if (IsRowBelongsToTable())
                    {
                        return TableManager.GetBoolValue(m_dr[(int)PLCListColumn.CanDeviceCountExpand]);

                    }
                    // Reached when the row check fails for an accepted type, which also ends in
                    // false.
                    break;
                default:
                    break;
            }
            return false;
        }

        //====================================================================
        //                スタティックメソッド
        //====================================================================

        //--------------------------------------------------------------------
        //  行を返す
        //  「PLCリスト」の行を返す
        //--------------------------------------------------------------------
        public static DataRow GetRow(string dllname, byte nodetype_ex)
        {
            //初期化チェック
            if (!TableManager.IsInitialized)
                return null;
            // Null and empty DLL names both return null before any table is touched.
            if (dllname == null)
                return null;
            if (dllname == "")
                return null;

            DataRow[] drc;
            // The node type picks the table. Any value that is not a listed CPU variant or the GP
            // variant returns null. When several rows share a DLL name, only the first match is
            // returned.
            switch (nodetype_ex)
            {
                case (byte)PLC_TYPE_EX.PLC_TYPE_EX_A:
                case (byte)PLC_TYPE_EX.PLC_TYPE_EX_QNU:
                case (byte)PLC_TYPE_EX.PLC_TYPE_EX_Q:
                case (byte)PLC_TYPE_EX.PLC_TYPE_EX_A_SOFT:
                case (byte)PLC_TYPE_EX.PLC_TYPE_EX_Q_SOFT:
                case (byte)PLC_TYPE_EX.PLC_TYPE_EX_QNU_SOFT:
                    // The DLL name is quoted directly into the filter, so a name containing a
                    // quote breaks the expression.
                    drc = TableManager.WorkTables.AGPPLCList.Select(PLCListColumn.DllName.ToString() + " = '" + dllname + "'");
                    if (drc.Length > 0)
                        return drc[0];
                    break;
                // The GP variant searches the panel list instead of the CPU list, using the same
                // DLL-name filter.
                case (byte)PLC_TYPE_EX.PLC_TYPE_EX_GP:
                    drc = TableManager.WorkTables.GPPLCList.Select(PLCListColumn.DllName.ToString() + " = '" + dllname + "'");
                    if (drc.Length > 0)
                        return drc[0];
                    break;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Without a matching row, every Get* helper here falls back to the property defaults (0,
        /// "" or 1).
        /// </summary>
        public static uint GetHandle ( string dllname, byte nodetype )
        {
            // A new wrapper is made on every call, so no state is kept between lookups.
            T_PLCList t_plc = new T_PLCList();
            t_plc.Row = GetRow(dllname , nodetype);

            return t_plc.Handle;
        }

        /// <summary>
        /// The CPU bit value is passed as the node-type argument of GetRow, so it must equal one of
        /// the CPU type variants accepted there for a row to be found.
        /// </summary>
        public static string GetMakerName(string dllname)
        {
            T_PLCList t_plc = new T_PLCList();
            t_plc.Row = GetRow(dllname,(byte)PLC_TYPE_BIT.PLC_TYPE_BIT_CPU);

            return t_plc.MakerName;
        }

        public static string GetPLCTypeName(string dllname , byte nodetype )
        {
            T_PLCList t_plc = new T_PLCList();
            // The name returned is the DriverName column, so it is "" when no row matches.
            t_plc.Row = GetRow(dllname, nodetype);

            return t_plc.DriverName;
        }

        public static byte GetStringMode(string dllname, byte nodetype)
        {
            T_PLCList t_plc = new T_PLCList();
            t_plc.Row = GetRow(dllname, nodetype);

            // StringMode is a ushort, and the cast keeps only the low byte. In the default
            // unchecked context, 256 becomes 0. With no row, the result is 1.
            return (byte)t_plc.StringMode;
        }

        public static ushort GetMaxMachine( string dllname ,  byte nodetype , Int16 porttype)
        {
            // This overload asks for expansion, so the *_EX limits are used whenever the node type
            // and row allow them.
            return GetMaxMachine(dllname , nodetype , porttype, true);
        }

        /// <summary>
        /// When expansion applies, the *_EX column is returned instead of the normal limit. An
        /// unknown port type yields 0 in both branches.
        /// </summary>
        public static ushort GetMaxMachine(string dllname, byte nodetype, Int16 porttype, bool isDeviceCountExpand)
        {
            T_PLCList t_plc = new T_PLCList();
            t_plc.Row = GetRow(dllname, nodetype);

            // Both the caller's flag and CanDeviceCountExpand must be true. For example, a
            // Q-variant row whose expansion column is true, with port TCP, returns TCP_EX. The
            // same row with the flag false returns TCP.
            if (isDeviceCountExpand && t_plc.CanDeviceCountExpand(nodetype) == true)
            {
                switch (porttype)
                {
                    // porttype is an Int16 compared against int constants. It is widened to int,
                    // so the values only need to be equal numerically.
                    case (int)PortType.SIO:
                        return t_plc.SIO_EX;
                    case (int)PortType.TCP:
                        return t_plc.TCP_EX;
                    case (int)PortType.UDP:
                        return t_plc.UDP_EX;
                    case (int)PortType.USB:
                        return t_plc.USB_EX;
                    case (int)PortType.GMU:
                        return t_plc.GMU_EX;
                    case (int)PortType.USB_SIO232C:
                        return t_plc.USB_SIO232C_EX;
                    case (int)PortType.USB_SIO422:
                        return t_plc.USB_SIO422_EX;
                    default:
                        return 0;
                }
            }
            // This branch is reached when expansion is off or not allowed. It returns the settable
            // normal limits.
            switch (porttype)
            {
                case (int)PortType.SIO:
                    return t_plc.SIO;
                case (int)PortType.TCP:
                    return t_plc.TCP;
                case (int)PortType.UDP:
                    return t_plc.UDP;
                case (int)PortType.USB:
                    return t_plc.USB;
                case (int)PortType.GMU:
                    return t_plc.GMU;
                case (int)PortType.USB_SIO232C:
                    return t_plc.USB_SIO232C;
                case (int)PortType.USB_SIO422:
                    // Like the expanded branch, this gives SIO only while the USB_SIO422 flag is
                    // set, and 0 otherwise.
                    return t_plc.USB_SIO422;
                default:
                    break;
            }

            return 0;
        }



        /// <summary>
        /// Rebuilds the port list from scratch, one row per port type whose machine limit is above
        /// 0. USB-SIO232C is left out here and added separately by AddExtendPort.
        /// </summary>
        public static void MakePortList(DataTable table, string dllname)
        {
            //Table
            table.Rows.Clear();
            //Data
            T_PLCList t_plc = new T_PLCList();
            // The CPU bit value is used as the node type, as in GetMakerName. Only AGPPLCList rows
            // can be found, and only if that value matches one of GetRow's CPU variants.
            t_plc.Row = GetRow(dllname, (byte)PLC_TYPE_BIT.PLC_TYPE_BIT_CPU);

            // With no row, the table is left empty but still accepted.
            if (t_plc.Row != null)
            {
                // The row arrays assume the table's first column takes the port type as Int16 and
                // the second column takes its label.
                if (t_plc.SIO > 0)
                    table.Rows.Add(new object[] { (Int16)PortType.SIO, "COM" });
                if (t_plc.TCP > 0)
                    table.Rows.Add(new object[] { (Int16)PortType.TCP, "TCP" });
                if (t_plc.UDP > 0)
                    table.Rows.Add(new object[] { (Int16)PortType.UDP, "UDP" });
                if (t_plc.GMU > 0)
                    table.Rows.Add(new object[] { (Int16)PortType.GMU, "GMU" });
                if (t_plc.USB > 0)
                    table.Rows.Add(new object[] { (Int16)PortType.USB, "USB" });
                // This row needs both the USB_SIO422 flag set and SIO above 0.
                if (t_plc.USB_SIO422 > 0)
                    table.Rows.Add(new object[] { (Int16)PortType.USB_SIO422, T_ConnectDriver.GetPortTypeName(PortTypeNumber.USB_SIO422) });
            }
            // AcceptChanges leaves the rebuilt rows Unchanged, so the list does not appear edited.
            table.AcceptChanges();
        }

        /// <summary>
        /// 指定したポート番号がテーブルに含まれているか調べます
        /// </summary>
        /// <param name="table"></param>
        /// <param name="porttype"></param>
        /// <returns></returns>
        public static bool PortListIsContains(DataTable table, PortTypeNumber porttype)
        {
            bool result = false;
            // The filter compares the ID column with the number from PortTypeNumber. Rows added
            // elsewhere store PortType values, so a match needs the two enums to give the port the
            // same number.
            DataRow[] drc = table.Select( PortListColumn.ID.ToString()  +"=" +  (Int16)porttype );
            if (drc != null && drc.Length > 0)
            {
                result = true;
            }
            return result;
        }


        /// <summary>
        /// テーブルに拡張ポートを追加する
        /// </summary>
        /// <param name="table"></param>
        /// <param name="dllname"></param>
        public static void AddExtendPort(DataTable table, string dllname)
        {
            // Only adds USB-SIO232C if it is not already listed, so repeated calls do not
            // duplicate it.
            if (!PortListIsContains(table, PortTypeNumber.USB_SIO232C))
            {
                //Data
                T_PLCList t_plc = new T_PLCList();
                // The row is looked up with the CPU bit, as in MakePortList, so the same table
                // rules apply.
                t_plc.Row = GetRow(dllname, (byte)PLC_TYPE_BIT.PLC_TYPE_BIT_CPU);
                if (t_plc.Row != null)
                {
                    // Because this alias reads SIO, the port is added whenever SIO is above 0.
                    if (t_plc.USB_SIO232C > 0)
                        table.Rows.Add(new object[] { (Int16)PortType.USB_SIO232C, T_ConnectDriver.GetPortTypeName(PortTypeNumber.USB_SIO232C) });
                }
                // Changes are accepted only when the port was missing. When it is already listed,
                // the table is not touched.
                table.AcceptChanges();
            }

        }


        /// <summary>
        /// Returns a port only when exactly one port type is available. For example, SIO &gt; 0 and
        /// TCP &gt; 0 gives NONE; only TCP &gt; 0 gives TCP. USB-SIO variants are not counted.
        /// </summary>
        public static PortTypeNumber GetDefultPort(string dllname)
        {
            // cnt counts available ports, and port keeps the last one found. For example, with
            // only GMU above 0, cnt ends at 1 and GMU is returned.
            int cnt = 0;

            T_PLCList t_plc = new T_PLCList();
            t_plc.Row = GetRow(dllname, (byte)PLC_TYPE_BIT.PLC_TYPE_BIT_CPU);
            PortTypeNumber port = PortTypeNumber.NONE;
            if (t_plc.Row != null)
            {
                if (t_plc.SIO > 0)
                {
                    port = PortTypeNumber.SIO;
                    cnt++;
                }
                if (t_plc.TCP > 0)
                {
                    port = PortTypeNumber.TCP;
                    cnt++;
                }
                if (t_plc.UDP > 0)
                {
                    port = PortTypeNumber.UDP;
                    cnt++;
                }
                if (t_plc.GMU > 0)
                {
                    port = PortTypeNumber.GMU;
                    cnt++;
                }
                if (t_plc.USB > 0)
                {
                    port = PortTypeNumber.USB;
                    cnt++;
                }
                // Two or more available ports, or none, fall through to NONE.
                if (cnt == 1)
                {
                    return port;
                }
            }
            return PortTypeNumber.NONE;

        }

        /// <summary>
        /// PLC情報のDll名を取得する
        /// </summary>
        /// <param name="szMakerName"></param>
        /// <param name="szDriverName"></param>
        /// <param name="bNodeType"></param>
        /// <returns></returns>
        public static string GetDLLName(string szMakerName, string szDriverName, byte bNodeType)
        {
            DataRow[] drc;
            // This switches on PLC_TYPE_BIT values, unlike GetRow, which switches on PLC_TYPE_EX
            // variants.
            switch (bNodeType)
            {
                // For panels (GP) only the driver name is matched; the maker name is ignored.
                case (byte)PLC_TYPE_BIT.PLC_TYPE_BIT_GP:
            	{	
            		//GP
            		drc = TableManager.WorkTables.GPPLCList.Select(
                        PLCListColumn.DriverName.ToString() + " = '" + szDriverName + "'");
            		if( drc.Length > 0 )
            		{
                		// Returns the first match's DllName as text. DBNull.ToString gives "", so
                		// a blank cell also yields "".
                		return drc[0][(int)PLCListColumn.DllName].ToString();
            		}
                    break;
                }
            	// CPU rows must match both the maker and the driver name. Both names are quoted
            	// straight into the filter.
            	case (byte)PLC_TYPE_BIT.PLC_TYPE_BIT_CPU:
            	{	
	                //CPU
            		drc = TableManager.WorkTables.AGPPLCList.Select(
                        PLCListColumn.MakerName.ToString() + " = '" + szMakerName + "' AND " +
                        PLCListColumn.DriverName.ToString() + " = '" + szDriverName + "'");
            		if( drc.Length > 0 )
            		{
                		return drc[0][(int)PLCListColumn.DllName].ToString();
            		}
                    break;
                }
                default:
                    break;
            }
            // Returns "" when the node type is unknown or no row matches.
            return "";
        }

        //--------------------------------------------------------------------
        //  ソフトCPUかの判定
        //--------------------------------------------------------------------
        public static bool IsSoftPLC(string szMakerName, string szDriverName)
        {
            // Only the first matching row's flag decides the result. No match returns false.
            DataRow[] drc = TableManager.WorkTables.AGPPLCList.Select(
                        PLCListColumn.MakerName.ToString() + " = '" + szMakerName + "' AND " +
                        PLCListColumn.DriverName.ToString() + " = '" + szDriverName + "'");
            // The Sample column marks a soft CPU. The direct bool cast throws if that column is
            // DBNull.
            if (drc.Length > 0 && (bool)drc[0][(int)PLCListColumn.IsSoftPLC])
                return true;
            return false;
        }

        //--------------------------------------------------------------------
        //  ソフトCPU入力欄の表示判定
        //--------------------------------------------------------------------
        public static bool IsSoftPLC(string DllName)
        {
            // Looks up by DLL name alone and applies the same first-row flag test as the maker and
            // driver overload.
            DataRow[] drc = TableManager.WorkTables.AGPPLCList.Select(
                        PLCListColumn.DllName.ToString() + " = '" + DllName + "'");
            if (drc.Length > 0 && (bool)drc[0][(int)PLCListColumn.IsSoftPLC])
                return true;
            return false;
        }

        //--------------------------------------------------------------------
        //  DllCheck
        //--------------------------------------------------------------------
        public static bool IsExistDll(string dll_name , byte bNodeType)
        {
            DataRow[] drc = null;

            // The tables are chosen as in GetDLLName. Any other node type returns false without a
            // lookup.
            switch (bNodeType)
            {
                case (byte)PLC_TYPE_BIT.PLC_TYPE_BIT_GP:
                    //GP
                    drc = TableManager.WorkTables.GPPLCList.Select(
                        PLCListColumn.DllName.ToString() + " = '" + dll_name + "'");
                    if (drc.Length > 0)
                    {
                        return true;
                    }
                    break;
                case (byte)PLC_TYPE_BIT.PLC_TYPE_BIT_CPU:
                    //CPU
                    drc = TableManager.WorkTables.AGPPLCList.Select(
                        PLCListColumn.DllName.ToString() + " = '" + dll_name + "'");
                    if (drc.Length > 0)
                    {
                        return true;
                    }
                    break;
                default:
                    break;
            }
            return false;
        }

        
        

        #region Variable

        //--------------------------------------------------------------------
        //  ログ設定用
        //--------------------------------------------------------------------
        static Lw lw = new Lw("T_PLCList");

        #endregion
    }
}
