/*
 * Wraps one row of the ConnectDriver table, which holds a node's connection driver settings, and
 * exposes its columns as typed properties. It creates rows with a generated ID and connect number,
 * cascades deletes into ConnectPLC rows, and converts rows to and from CSV lines. Column accessors
 * read or write only when the base class reports that the row belongs to a table. Static helpers
 * query TableManager.NPJTables or a table given by the caller, and return empty results until
 * TableManager is initialized. Export writes extension data as its length, split count, CRC and
 * 31735-character parts. Import reads that layout back, checks length and CRC, then registers the
 * data with the SoftPLC library.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using ObsaTia.Interface;
using APSTLw;
using ObsaTia.Data;
using NPJDb;
using NPJDb.UnManaged;
using APSTEnv;

namespace ObsaTia.Class
{
    public class T_ConnectDriver : T_BaseTable, IRowAccess
    {
        /// <summary>
        /// The stored PortType value is an index into this array, and the two ConvertPortType
        /// overloads map in both directions. For example, PortType 1 exports as "TCP", and "usb"
        /// imports as 3. GetPortTypeName also indexes it by PortTypeNumber value for the two
        /// USB/SIO kinds.
        /// </summary>
        static readonly string[] m_szPortType = new string[]{
            "COM",
            "TCP",
            "UDP",
            "USB",
            "GMU",
            "USB/SIO(RS232C)",
            "USB/SIO(RS422/485)"
        };
        static Lw lw = new Lw("T_ConnectDriver");

        //----------------------------------------------------------------------
        /// <summary>
        /// 比較用文字列
        /// </summary>
        //----------------------------------------------------------------------
        char[] comp_string = { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0' };


        /// <summary>
        /// Attach a row through Row, SetRow or AddNew before reading or writing column data.
        /// </summary>
        public T_ConnectDriver()
        {
        }
        public T_ConnectDriver(DataRow row)
        {
            Row = row;
        }

        /// <summary>
        /// The setter only swaps the wrapped row. One instance can therefore be reused over many
        /// rows, as SelectConnectMTOMDriver does.
        /// </summary>
        public DataRow Row
        {
            get { return m_dr; }
            set { m_dr = value; }
        }
        /// <summary>
        /// Every column property below follows the same pattern. When IsRowBelongsToTable fails,
        /// the getter returns a default and the setter does nothing.
        /// </summary>
        public int ID
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetIntValue(m_dr[0]);
                }
                return 0;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    m_dr[0] = value;
                }
            }
        }

        public int NodeID
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetIntValue(m_dr[(int)ConnectDriverColumn.NodeID]);
                }
                return 0;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    m_dr[(int)ConnectDriverColumn.NodeID] = value;
                }
            }
        }

        /// <summary>
        /// Together with NodeID this identifies a driver row in GetRow. It is also the key Delete
        /// uses to find the dependent ConnectPLC rows.
        /// </summary>
        public byte ConnectNumber
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetByteValue(m_dr[(int)ConnectDriverColumn.ConnectNumber]);
                }
                return 0;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    m_dr[(int)ConnectDriverColumn.ConnectNumber] = value;
                }
            }
        }

        public byte ConnectDriverID
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetByteValue(m_dr[(int)ConnectDriverColumn.ConnectDriverID]);
                }
                return 0;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    m_dr[(int)ConnectDriverColumn.ConnectDriverID] = value;
                }
            }
        }

        /// <summary>
        /// Setting "" stores DBNull rather than an empty string; ConnectInfo and ExtFile behave the
        /// same way.
        /// </summary>
        public string ProtoclDriverDLLName
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetStringValue(m_dr[(int)ConnectDriverColumn.ProtoclDriverDLLName]);
                }
                return "";
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    if (value == "")
                    {
                        m_dr[(int)ConnectDriverColumn.ProtoclDriverDLLName] = DBNull.Value;
                        return;
                    }
                    m_dr[(int)ConnectDriverColumn.ProtoclDriverDLLName] = value;
                }
            }
        }

        /// <summary>
        /// The value is an index into m_szPortType.
        /// </summary>
        public short PortType
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetShortValue(m_dr[(int)ConnectDriverColumn.PortType]);
                }
                return 0;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    m_dr[(int)ConnectDriverColumn.PortType] = value;
                }
            }
        }

        public short ComNo
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetShortValue(m_dr[(int)ConnectDriverColumn.ComNo]);
                }
                return 0;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    m_dr[(int)ConnectDriverColumn.ComNo] = value;
                }
            }
        }

        /// <summary>
        /// Without a table row the getter yields 1, the same default AddNew writes. Import accepts
        /// only 1 to 8 here.
        /// </summary>
        public byte EXTENDED_CHG_ASCI
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetByteValue(m_dr[(int)ConnectDriverColumn.EXTENDED_CHG_ASCI]);
                }
                return 1;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    m_dr[(int)ConnectDriverColumn.EXTENDED_CHG_ASCI] = value;
                }
            }
        }

        /// <summary>
        /// AddNew stores -1. Import reads a value from CSV only for PLC nodes and accepts -1 to
        /// 255.
        /// </summary>
        public int SeparateLimit
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetIntValue(m_dr[(int)ConnectDriverColumn.SeparateLimit]);
                }
                return 0;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    m_dr[(int)ConnectDriverColumn.SeparateLimit] = value;
                }
            }
        }

        public string ConnectInfo
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetStringValue(m_dr[(int)ConnectDriverColumn.ConnectInfo]);
                }
                return "";
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    if (value == "")
                    {
                        m_dr[(int)ConnectDriverColumn.ConnectInfo] = DBNull.Value;
                        return;
                    }
                    m_dr[(int)ConnectDriverColumn.ConnectInfo] = value;
                }
            }
        }

        /// <summary>
        /// 拡張データ
        /// </summary>
        public string ExtFile
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetStringValue(m_dr[(int)ConnectDriverColumn.ExtFile]);
                }
                return "";
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    if (value == "")
                    {
                        m_dr[(int)ConnectDriverColumn.ExtFile] = DBNull.Value;
                        return;
                    }
                    m_dr[(int)ConnectDriverColumn.ExtFile] = value;
                }
            }
        }

        /// <summary>
        /// 拡張データのライブラリ登録番号
        /// </summary>
        /// <remarks>
        /// プロトコルドライバからライブラリへ登録される番号。
        /// プロトコルドライバの１回の起動で、何度も同じ拡張データを登録しないために使用される。
        /// </remarks>
        public int ExtFileID
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetIntValue(m_dr[(int)ConnectDriverColumn.ExtFileID]);
                }
                return 0;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    m_dr[(int)ConnectDriverColumn.ExtFileID] = value;
                }
            }
        }

        public string MakerName
        {
            get
            {
                // Looks the maker up in T_PLCList by the DLL name. It becomes the first exported
                // value.
                return T_PLCList.GetMakerName(ProtoclDriverDLLName);
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// 混合通信ドライバ
        /// </summary>
        //----------------------------------------------------------------------
        public bool IsMtoM
        {
            get
            {
                // The unmanaged DLL is only asked when a row is attached and a DLL name is set;
                // otherwise the result is false.
                if (m_dr != null && this.ProtoclDriverDLLName != "")
                {
                    return UnManageDLLCaller.IsMtoMDriver(ProtoclDriverDLLName);
                }
                else
                {
                    return false;
                }
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// PLCエディタ可能ドライバ
        /// </summary>
        //----------------------------------------------------------------------
        public bool CanPLCEdit
        {
            get
            {
                // Requires an attached row and a DLL name, and the driver must not be a
                // mixed-communication one.
                return (m_dr != null) && (this.ProtoclDriverDLLName != "") && (IsMtoM == false);
            }
        }


        public void SetRow(object NodeID, object ConnectNumber)
        {
            SetRow(NodeID, ConnectNumber, TableManager.NPJTables.ConnectDriver);
        }
        public void SetRow(object NodeID, object ConnectNumber, DataTable table)
        {
            // Attaches the first row matching node and connect number. When no row matches, or
            // TableManager is not initialized, it attaches null.
            Row = GetRow(NodeID, ConnectNumber, table);
        }


        //----------------------------------------------------------------------
        /// <summary>
        /// テーブルの新規行を追加
        /// </summary>
        /// <param name="NodeID"></param>
        //----------------------------------------------------------------------
        public void AddNew(int NodeID)
        {
            AddNew(NodeID, TableManager.NPJTables.ConnectDriver);
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// テーブルの新規行を追加
        /// </summary>
        /// <param name="NodeID"></param>
        /// <param name="table"></param>
        //----------------------------------------------------------------------
        public void AddNew(int NodeID, DataTable table)
        {
            // The array is sized by the shared ConnectDriver table's column count, so a table
            // passed here must have the same column layout.
            object[] objArray = new object[TableManager.NPJTables.ConnectDriver.Columns.Count];

            // The new ID is the largest ID across the shared table and the given table, plus 1.
            // For example, shared maximum 5 and a given table holding 7 gives 8.
            objArray[(int)ConnectDriverColumn.ID] = GetMaxID(table) + 1;
            objArray[(int)ConnectDriverColumn.NodeID] = NodeID;
            // This is the node's next connect number: a node with numbers 0 and 1 gets 2, and a
            // node's first connection gets 0. ConnectDriverID receives the same value.
            objArray[(int)ConnectDriverColumn.ConnectNumber] = GetNextConnectNumber(NodeID,table);
            objArray[(int)ConnectDriverColumn.ConnectDriverID] = GetNextConnectNumber(NodeID,table);
            objArray[(int)ConnectDriverColumn.ProtoclDriverDLLName] = DBNull.Value;
            objArray[(int)ConnectDriverColumn.PortType] = 0;
            objArray[(int)ConnectDriverColumn.ComNo] = 1;
            objArray[(int)ConnectDriverColumn.EXTENDED_CHG_ASCI] = 1;
            objArray[(int)ConnectDriverColumn.SeparateLimit] = -1;
            objArray[(int)ConnectDriverColumn.ConnectInfo] = DBNull.Value;
            objArray[(int)ConnectDriverColumn.ExtFile] = "";
            objArray[(int)ConnectDriverColumn.ExtFileID] = 0;

            // Rows.Add returns the added row, and this instance wraps it from here on, so later
            // property sets write into it.
            m_dr = table.Rows.Add(objArray);
        }
        /// <summary>
        /// 指定した行にコピー
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool CopyTo(DataRow target)
        {
            // Copies every column except ID, over the indices both rows have. If either row is
            // null, nothing is copied.
            if ((Row != null) && (target != null))
            {
                for (int i = 0; (i < Row.ItemArray.Length) && (i < target.ItemArray.Length); i++)
                {
                    if (i != (int)ConnectDriverColumn.ID)
                    {
                        target[i] = Row[i];
                    }
                }
            }
            return false;
        }
        public void Delete()
        {
            // Runs the cascading delete against the shared ConnectPLC, SymbolSheet and Symbol
            // tables.
            Delete(TableManager.NPJTables.ConnectPLC,TableManager.NPJTables.SymbolSheet,TableManager.NPJTables.Symbol);
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// データの削除
        /// </summary>
        //----------------------------------------------------------------------
        public void Delete(DataTable connectplc, DataTable symbolsheet, DataTable symbol)
        {
            // Does nothing when no row is attached. The ConnectPLC filter reads NodeID and
            // ConnectNumber from this row, so it must run before m_dr.Delete(), since a deleted
            // row's values can no longer be read.
            if (m_dr != null)
            {
                T_ConnectPLC p = new T_ConnectPLC();
                DataRow[] drs = connectplc.Select(ConnectPLCColumn.NodeID.ToString() + " = " +
                    NodeID.ToString() + " AND " +
                    ConnectPLCColumn.ConnectNumber.ToString() + " = " +
                    ConnectNumber.ToString());
                for (int i = 0; i < drs.Length; ++i)
                {
                    p.Row = drs[i];
                    p.Delete(symbolsheet, symbol);
                    // Each ConnectPLC row's change is committed as soon as its own cascade
                    // finishes. The driver row, by contrast, is left with a pending delete.
                    drs[i].AcceptChanges();
                }
                m_dr.Delete();
            }
        }
        public void DeleteDriver()
        {
            // Deletes only this row, without touching ConnectPLC or symbol data. A row must be
            // attached.
            m_dr.Delete();
        }

        public string[] GetExportTitle(bool bPrintMode)
        {
            // Header layout: "<table name>", then seven fixed headers, then either one print
            // column or the extension columns. The extension headers depend on the attached row's
            // ExtFileID, so they match that row's values.
            ArrayList al = new ArrayList(16);

            al.Add("<" + TableManager.NPJTables.ConnectDriver.TableName + ">");

            al.Add(StringManager.GetString(SMK.Exp_ConnectDriver_Maker));
            al.Add(StringManager.GetString(SMK.Exp_ConnectDriver_DLLName));
            al.Add(StringManager.GetString(SMK.Exp_ConnectDriver_PortType));
            al.Add(StringManager.GetString(SMK.Exp_ConnectDriver_ComNo));
            al.Add(StringManager.GetString(SMK.Exp_ConnectDriver_EXTENDED_CHG_ASCI));
            al.Add(StringManager.GetString(SMK.Exp_ConnectDriver_SeparateLimit));
            al.Add(StringManager.GetString(SMK.Exp_ConnectDriver_ConnectInfo));
            if (bPrintMode)
            {
                al.Add(StringManager.GetString(SMK.Exp_ConnectDriver_ExistData));
            }
            else
            {
                //------------------------------------------------------------------
                // 拡張されたファイル名に応じたタイトルを追加
                //------------------------------------------------------------------
                if (this.ExtFileID != 0)
                {
                    al.Add(StringManager.GetString(SMK.Exp_ConnectDriver_StrLen));
                    al.Add(StringManager.GetString(SMK.Exp_ConnectDriver_SplitLen));
                    al.Add(StringManager.GetString(SMK.Exp_ConnectDriver_VerificationKey));

                    int iSplitNumber = DEF_MAXIMIZE_NUMBER.GetExtFileSplitNumber(ExtFile.Length);
                    for (int i = 1; i <= iSplitNumber; i++)
                    {
                        // Formatting with "0#" turns i=1 into "01" and 12 into "12". The count
                        // comes from the same split helper GetExportValue uses, so headers and
                        // data parts line up.
                        al.Add(StringManager.GetString(SMK.Exp_ConnectDriver_DataPrefix) + i.ToString("0#"));
                    }
                }
                else
                {
                    al.Add(StringManager.GetString(SMK.Exp_ConnectDriver_StrLen));
                }
            }

            return (string[])al.ToArray(typeof(string));
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// CSV出力文字列を作成
        /// </summary>
        /// <param name="np"></param>
        /// <returns></returns>
        //----------------------------------------------------------------------
        public object[] GetExportValue(T_NodeProperty np, bool bPrint)
        {
            // Values follow the header order after its first "<table name>" column.
            ArrayList al = new ArrayList(16);
            al.Add(this.MakerName);
            al.Add(DriverName(np));
            al.Add(ConvertPortType(PortType));
            al.Add(ComNo.ToString());
            al.Add(EXTENDED_CHG_ASCI.ToString());

            // SeparateLimit is written only for PLC nodes and left blank otherwise, matching
            // Import, which reads field 6 only for PLC nodes.
            if (np.NodeType == NodeType.PLC)
            {
                al.Add(SeparateLimit.ToString());
            }
            else
            {
                //------------------------------------------------------------------
                // MELDAS("90")とNXCNCMEMの場合は、空白文字
                //------------------------------------------------------------------
                al.Add("");
            }

            // 初期接続情報
            al.Add(ConnectInfo);

            //------------------------------------------------------------------
            // 拡張分割データを追加
            //------------------------------------------------------------------
            // 印刷用CSV出力の場合
            if (bPrint)
            {
                // In print mode, a single localized text reports only whether extension data
                // exists.
                if (ExtFileID == 0)
                {
                    al.Add(StringManager.GetString(SMK.Exp_ConnectDriver_ExtFileData_NotExist));
                }
                else
                {
                    al.Add(StringManager.GetString(SMK.Exp_ConnectDriver_ExtFileData_Exists));
                }
            }
            // 印刷用でない場合
            else
            {
                // 拡張データが存在しない
                if (ExtFileID == 0)
                {
                    // A length of "0" is how Import recognizes that there is no extension data.
                    al.Add("0");
                }
                else
                {
                    // 拡張文字数を追加
                    al.Add(ExtFile.Length.ToString());

                    // 分割数を計算して追加
                    int iSplitNumber = DEF_MAXIMIZE_NUMBER.GetExtFileSplitNumber(ExtFile.Length);
                    al.Add(iSplitNumber.ToString());

                    // ForCSVに追加
                    int iCRC32 = Base64CRCUtilcs.GetCRC32(ExtFile);
                    // This CRC32 of the ExtFile string is the verification key that Import checks
                    // with VerifyBase64StrByCRCCode.
                    al.Add(iCRC32.ToString());

                    string szSplitedBase64 = ExtFile;

                    // 分割して追加
                    for (int i = 0; i < iSplitNumber; ++i)
                    {
                        //--------------------------------------------------
                        // 最後のループ時は、残りそのまま
                        //--------------------------------------------------
                        if (i == (iSplitNumber - 1))
                        {
                            // The last part takes everything from i*31735 to the end. With 3 parts
                            // and a 70000-character ExtFile, the parts are 31735, 31735 and 6530
                            // characters long.
                            al.Add(szSplitedBase64.Substring(i * 31735, szSplitedBase64.Length - i * 31735));
                        }
                        else
                        {
                            al.Add(szSplitedBase64.Substring(31735 * i, 31735));
                        }
                    }
                }
            }


            // ToArray(typeof(string)) needs every added item to be a string; each branch above
            // adds only strings.
            return (string[])al.ToArray(typeof(string));
        }

        /// <summary>
        /// 値映し込み実行
        /// </summary>
        /// <param name="strLine">１行データ</param>
        /// <param name="np">映し込み先ノード</param>
        /// <param name="line">ＣＳＶの論理行</param>
        /// <returns>
        /// 失敗した時は、その時点で返る
        /// </returns>
        public bool Import(string strLine, T_NodeProperty np, int line)
        {
            // The previous row is dropped before parsing, so this instance wraps nothing until
            // AddNew succeeds.
            Row = null;

            // Field layout: 0 is the "<table name>" column, 1 maker, 2 driver, 3 port type, 4 COM
            // number, 5 EXTENDED_CHG_ASCI, 6 separate limit, 7 connect info, 8 extension length, 9
            // split count, 10 CRC, and 11 onward the parts. A short line throws on indexing, which
            // ends as a failed import.
            string[] aryData = CsvOperator.LineSplit(strLine);
            try
            {
                CopyManager cm = new CopyManager();

                string szMaker = aryData[1];
                string szDriver = aryData[2];
                string szDLLName = T_PLCList.GetDLLName(szMaker, szDriver, np.NodeType);
                // An unknown maker/driver pair for this node type fails before AddNew, so no row
                // is added.
                if (szDLLName == "")
                {
                    throw new ArgumentException();
                }

                //------------------------------------------
                // SoftPLCの場合のみチェック
                //------------------------------------------
                bool bSoftPLC = false;
                // Only PC nodes can be SoftPLC, and only for SoftPLC is extension data read.
                if (np.NodeType == NodeType.PC)
                    bSoftPLC = T_PLCList.IsSoftPLC(szMaker, szDriver);

                short nPortType = ConvertPortType(aryData[3]);
                // The port name is matched case-insensitively. The exception types thrown in this
                // method only serve to reach the catch; any exception gives the same failed
                // result.
                if (nPortType == -1)
                {
                    throw new NullReferenceException();
                }
                short nComNo = Convert.ToInt16(aryData[4]);
                byte nEXTENDED_CHG_ASCI = 1;
                // When given, the value must be 1 to 8, so "9" fails. A blank or non-digit value
                // fails for PLC and PC nodes, while other node types get 1. A value over 255 makes
                // Convert.ToByte throw, which also fails.
                if ((aryData[5] != "") && CheckNumberString(aryData[5]))
                {
                    nEXTENDED_CHG_ASCI = Convert.ToByte(aryData[5]);
                    if ((nEXTENDED_CHG_ASCI < 1) ||
                        (nEXTENDED_CHG_ASCI > 8))
                    {
                        throw new NullReferenceException();
                    }

                }
                else
                {
                    if ((np.NodeType == NodeType.PLC) ||
                        (np.NodeType == NodeType.PC))
                    {
                        throw new ArgumentException();
                    }
                    else
                    {
                        nEXTENDED_CHG_ASCI = Convert.ToByte(1);
                    }
                }

                int nSeparateLimit = -1;
                // PLC nodes must supply digits; other node types use -1. The range -1 to 255 is
                // then enforced, so "300" fails.
                if (np.NodeType == NodeType.PLC)
                {
                    if (aryData[6] == "")
                    {
                        throw new NullReferenceException();
                    }
                    if (!CheckNumberString(aryData[6]))
                    {
                        throw new NullReferenceException();
                    }
                    nSeparateLimit = Convert.ToInt32(aryData[6]);
                }
                else
                {
                    nSeparateLimit = -1;//"90"の場合
                }
                if (nSeparateLimit < -1 || nSeparateLimit > 255)
                {
                    throw new NullReferenceException();
                }

                //----------------------------------------------------------
                // 初期接続情報の読み込み
                //----------------------------------------------------------
                string szConnectInfo = aryData[7];

                //----------------------------------------------------------
                // 拡張分割データ文字
                //----------------------------------------------------------
                string szReadExtFile = "";

                //----------------------------------------------------------
                // 拡張文字数の読み込み
                //----------------------------------------------------------
                int iStringLen = int.Parse(aryData[8].Trim());

                // SoftPLC with a positive length reads and verifies the parts. A length of 0 means
                // no data. A positive length on a non-SoftPLC driver drops the data. Any other
                // length, meaning a negative one, fails.
                if (bSoftPLC && iStringLen > 0)
                {
                    //------------------------------------------------------
                    // 検証キーを読み込み
                    //------------------------------------------------------
                    int iCRC32 = int.Parse(aryData[10]);

                    //------------------------------------------------------
                    // 分割数を読み込み
                    //------------------------------------------------------
                    string szSplitNumber = aryData[9].Trim();
                    UInt32 iSplitNumber = uint.Parse(szSplitNumber);

                    //------------------------------------------------------
                    // 分割データを読み込み
                    //------------------------------------------------------
                    for (int i = 0; i < iSplitNumber; ++i)
                    {
                        // Parts are concatenated in order from field 11; for example, a split
                        // count of 3 reads fields 11, 12 and 13.
                        szReadExtFile += aryData[11 + i].Trim();
                    }

                    //------------------------------------------------------
                    // 分割数と、文字数が一致しているか判定
                    //------------------------------------------------------
                    if (szReadExtFile.Length != iStringLen)
                    {
                        // The joined length is compared with field 8 before the CRC is checked.
                        throw new ArgumentException("拡張データの長さが合いません");
                    }


                    //------------------------------------------------------
                    // 検証キーの判定
                    //------------------------------------------------------
                    if (Base64CRCUtilcs.VerifyBase64StrByCRCCode(szReadExtFile, iCRC32) == false)
                    {
                        throw new ArgumentException("拡張データのCRC値が合いません");
                    }
                }
                else if (iStringLen == 0)
                {
                    szReadExtFile = "";
                }
                else if ((!bSoftPLC) && iStringLen > 0)
                {
                    szReadExtFile = "";
                }
                else
                {
                    throw new ArgumentException("拡張データ文字数が不正です");
                }

                // The row is added only after every field has parsed. The property setters that
                // follow then write into the new row.
                AddNew(np.NodeID);

                ProtoclDriverDLLName = T_PLCList.GetDLLName(szMaker, szDriver, np.NodeType);
                if (ProtoclDriverDLLName == "")
                {
                    throw new NullReferenceException();
                }
                PortType = nPortType;

                ComNo = nComNo;
                EXTENDED_CHG_ASCI = nEXTENDED_CHG_ASCI;

                SeparateLimit = nSeparateLimit;

                ConnectInfo = szConnectInfo;

                ExtFile = szReadExtFile;
                // Empty data is stored as DBNull and leaves ExtFileID at AddNew's 0, so it exports
                // with length "0". Non-empty data is registered with the library, and the returned
                // number is kept in ExtFileID.
                if (ExtFile != "")
                {
                    // 拡張ファイルをライブラリへ登録
                    ExtFileID = LibSoftPLCAPIWrapper.RegistConnectDriverExtFileW(
                        0,
                        ExtFile);
                }
            }
            catch
            {
                // Any exception shows a warning naming the CSV line, clears the NodeProperty table
                // and returns false.
                MessageManager.WarningMessage(MMK.IMPORT,MMK.IMPORT_ERROR,StringManager.GetString(SMK.CONNECTDRIVER),StringManager.GetString(SMK.ERROR_LINE,line.ToString()));
                TableManager.NPJTables.NodeProperty.Clear();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 0～9,またはブランクで無ければfalse
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool CheckNumberString(string str)
        {
            // An empty string returns false, since the loop never runs.
            bool bRet = false;

            char[] chr = str.ToCharArray(0, str.Length);

            foreach (char c in chr)
            {
                bRet = false;

                for (int j = 0; j < comp_string.Length; j++)
                {
                    if (c == comp_string[j])
                    {
                        bRet = true;
                    }
                }
            }

            return bRet;
        }

        private string ConvertPortType(short sPortType)
        {
            // Any value outside the array's index range maps to "".
            if (sPortType >= 0 && sPortType < m_szPortType.Length)
                return m_szPortType[sPortType];
            return "";
        }

        private short ConvertPortType(string PortTypeString)
        {
            for (int i = 0; i < m_szPortType.Length; i++)
            {
                // Both sides are upper-cased, so matching ignores case. No match returns -1, which
                // Import treats as a failure.
                if (PortTypeString.ToUpper() == m_szPortType[i].ToUpper())
                {
                    return (short)i;
                }
            }
            return -1;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// 指定したノード、接続の行を取得
        /// </summary>
        /// <param name="NodeID"></param>
        /// <param name="ConnectNumber"></param>
        /// <returns></returns>
        //----------------------------------------------------------------------
        public static DataRow GetRow(object NodeID, object ConnectNumber)
        {
            return GetRow(NodeID, ConnectNumber, TableManager.NPJTables.ConnectDriver);
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// 指定したノード、接続の行を取得
        /// </summary>
        /// <param name="NodeID"></param>
        /// <param name="ConnectNumber"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        //----------------------------------------------------------------------
        public static DataRow GetRow(object NodeID, object ConnectNumber, DataTable table)
        {
            if (TableManager.IsInitialized)
            {
                // The filter is built from the arguments' ToString text. Empty text, or an
                // uninitialized TableManager, returns null; otherwise the first match is returned.
                if ((NodeID.ToString() != "") && (ConnectNumber.ToString() != ""))
                {
                    DataRow[] rows =
                        table.Select(ConnectDriverColumn.NodeID.ToString() + " = " + NodeID.ToString()
                        + " AND "
                        + ConnectDriverColumn.ConnectNumber.ToString() + " = " + ConnectNumber.ToString());
                    if (rows.Length > 0)
                    {
                        return rows[0];
                    }
                }
            }
            return null;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// 指定したノードのドライバ名を取得
        /// </summary>
        /// <param name="NodeID"></param>
        /// <returns></returns>
        //----------------------------------------------------------------------
        public static string GetDLLName(object NodeID)
        {
            if (TableManager.IsInitialized)
            {
                if (NodeID.ToString() != "")
                {
                    DataRow[] rows =
                        TableManager.NPJTables.ConnectDriver.Select(
                        ConnectDriverColumn.NodeID.ToString() + " = " + NodeID.ToString());
                    if (rows.Length > 0)
                    {
                        // Returns the node's first driver row regardless of connect number. A
                        // DBNull DLL name gives "" through ToString.
                        return rows[0][(int)ConnectDriverColumn.ProtoclDriverDLLName].ToString();
                    }
                }
            }
            return "";
        }

        public static string GetDLLName(object NodeID, object ConnectNumber)
        {
            if (TableManager.IsInitialized)
            {
                if ((NodeID.ToString() != "") && (ConnectNumber.ToString() != ""))
                {
                    DataRow[] rows =
                        TableManager.NPJTables.ConnectDriver.Select(
                        ConnectDriverColumn.NodeID.ToString() + " = " + NodeID.ToString()
                        + " AND "
                        + ConnectDriverColumn.ConnectNumber.ToString() + " = " + ConnectNumber.ToString());
                    if (rows.Length > 0)
                    {
                        return rows[0][(int)ConnectDriverColumn.ProtoclDriverDLLName].ToString();
                    }
                }
            }
            return "";
        }

        public static string GetPortTypeName(object porttype, object comno)
        {
            if ((TableManager.IsInitialized) && (porttype != DBNull.Value) && (porttype != null))
            {
                short pt = TableManager.GetShortValue(porttype);
                // SIO is shown as "COM". The two USB/SIO kinds take their text from m_szPortType
                // by enum value, and every other kind uses its enum member name.
                if (pt == (short)PortTypeNumber.SIO)
                {
                    return "COM";
                }
                else
                {
                    return GetPortTypeName((PortTypeNumber)pt);
                }
            }
            return "";
        }

        public static string GetPortTypeName(PortTypeNumber typenum)
        {
            switch (typenum)
            {
                case PortTypeNumber.USB_SIO232C:
                case PortTypeNumber.USB_SIO422:
                    return m_szPortType[(int)typenum];
                default:
                    return typenum.ToString();
            }
        }

        public static int GetMaxID()
        {
            if (TableManager.IsInitialized)
            {
                // An empty filter with ID DESC ordering puts the largest ID first. An empty table
                // gives 0.
                DataRow[] rows = TableManager.NPJTables.ConnectDriver.Select("", ConnectDriverColumn.ID.ToString() + " DESC");
                if (rows.Length > 0)
                {
                    return TableManager.GetIntValue(rows[0][(int)ConnectDriverColumn.ID]);
                }
            }
            return 0;
        }

        public static int GetMaxID(DataTable table)
        {
            if (TableManager.IsInitialized)
            {
                int MaxID = GetMaxID();
                //--------------------------------------------------------------------------
                // テーブルが引数で指定されている時に、NPJに存在するIDより大きいOperato
                //--------------------------------------------------------------------------
                if ((table != null) &&
                    (TableManager.NPJTables.ConnectDriver.Equals(table) == false))
                {
                    // Only rows above the shared maximum are considered, so the result is the
                    // larger of both tables' maxima. For example, shared maximum 5 with another
                    // table holding 3 and 7 gives 7.
                    DataRow[] rows = table.Select(ConnectDriverColumn.ID.ToString() + " > " + MaxID.ToString(), ConnectDriverColumn.ID.ToString() + " DESC");
                    if (rows.Length > 0)
                    {
                        return TableManager.GetIntValue(rows[0][(int)ConnectDriverColumn.ID]);
                    }
                }
                return MaxID;
            }
            return 0;
        }

        public static byte GetNextConnectNumber(object NodeID)
        {
            return GetNextConnectNumber(NodeID, TableManager.NPJTables.ConnectDriver);
        }
        public static byte GetNextConnectNumber(object NodeID, DataTable table)
        {
            byte value = 0;
            if (TableManager.IsInitialized)
            {
                if (NodeID.ToString() != "")
                {
                    DataRow[] rows = table.Select(
                        ConnectDriverColumn.NodeID.ToString() + " = " + NodeID.ToString()
                        , ConnectDriverColumn.ConnectNumber.ToString() + " DESC");
                    if (rows.Length > 0)
                    {
                        // The node's highest connect number plus 1; a node with no rows gets 0.
                        value = TableManager.GetByteValue(rows[0][(int)ConnectDriverColumn.ConnectNumber]);
                        ++value;
                    }
                }
            }
            return value;
        }

        public string DriverName(T_NodeProperty np)
        {
            // This name is the second export column. Import maps it back to a DLL through
            // T_PLCList.GetDLLName with the maker and node type.
            return T_PLCList.GetPLCTypeName(ProtoclDriverDLLName, np.NodeType);
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// 指定したテーブルから混合通信ドライバのみ抽出
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        //----------------------------------------------------------------------
        public static DataRow[] SelectConnectMTOMDriver(DataTable table)
        {
            // A first pass counts the mixed-communication rows so that a second pass can fill an
            // exactly sized array. One wrapper instance is reused across all rows.
            int cnt = 0;
            T_ConnectDriver t_connect = new T_ConnectDriver();
            foreach (DataRow row in table.Rows)
            {
                t_connect.Row = row;

                if (t_connect.IsMtoM)
                {
                    cnt++;
                }
            }
            DataRow[] ret = new DataRow[cnt];

            int i = 0;
            foreach (DataRow row in table.Rows)
            {
                t_connect.Row = row;

                if (t_connect.IsMtoM)
                {
                    ret[i++] = row;
                }
            }
            return ret;
        }


        //DumpRow、DumpTableは開発時の表示デバッグ機能。
        [System.Diagnostics.Conditional("DEBUG")]
        public static void DumpRow(DataRow row)
        {
        }
        /// <summary>
        /// With the Conditional attribute, calls to these methods are removed from builds where
        /// DEBUG is not defined.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        public static void DumpTable(DataTable table, string msg)
        {
        }
    }
}
