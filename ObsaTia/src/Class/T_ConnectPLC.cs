/*
 * Wraps one DataRow of the ConnectPLC table and maps column indexes 0 to 8 to typed properties.
 * The guarded properties return 0 or an empty string, and ignore writes, when the row is null,
 * detached or deleted; the Tmp properties skip that guard. The instance SetRow overloads pick the
 * row, AddNew and Import create one, and Delete removes it together with its symbol sheets. Static
 * helpers find PLC rows by MachineID, or by NodeID and name, in the shared TableManager.NPJTables
 * tables. They join these rows with ConnectDriver and NodeProperty rows to produce driver names
 * and PDrvConPoint values.
 */
using System;
using System.Data;
using APSTEnv;
using static ObsaTia.Class.APSTManager;
using ObsaTia.Interface;

namespace ObsaTia.Class {
    /// <summary>
    /// T_ConnectPLC テーブルのアクセス機能をもつクラス
    /// </summary>
    public class T_ConnectPLC : IRowAccess {
    	#region -- メンバ変数の宣言

        /// <summary>
        /// DataTable の DataRow オブジェクト
        /// </summary>
        private DataRow							m_dr;

        #endregion

        #region -- コンストラクタ

        /// <summary>
        /// T_ConnectPLC クラスのインスタンスを初期化します
        /// </summary>
        public T_ConnectPLC() {
        }

        /// <summary>
        /// DataRow オブジェクトを指定して T_ConnectPLC クラスの
        /// インスタンスを初期化します
        /// </summary>
        /// <param name="row">DataRow オブジェクト</param>
        public T_ConnectPLC(DataRow row) {
            // The row is stored as given, with no check on its table or state; the guarded
            // properties cope with a null or deleted row later.
            Row = row;
        }

        #endregion

        #region -- プロパティ

        /// <summary>
        /// DataRow オブジェクトを取得/設定します
        /// </summary>
        public DataRow Row {
            get { return(m_dr); }
            set { m_dr = value; }
        }

        /// <summary>
        /// { フィールド名 } が ID のデータを取得/設定します。</br>
        /// { 型 } 整数
        /// </summary>
        public int ID {
            get {
                // The guard keeps reads off deleted rows, because DataRow throws when the current
                // values of a deleted row are read. Every guarded property repeats this check with
                // its own column index and a fallback of 0 or "".
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    return(TableManager.GetIntValue(m_dr[0]));
                }
                else {
                    return(0);
                }
            }
            set {
                // When the guard fails, the write is dropped silently and no exception reaches the
                // caller.
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    m_dr[0] = value;
                }
            }
        }

        /// <summary>
        /// { フィールド名 } が MachineID のデータを取得/設定します。</br>
        /// { 型 } 整数
        /// </summary>
        public int MachineID {
            get {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    return(TableManager.GetIntValue(m_dr[1]));
                }
                else {
                    return(0);
                }
            }
            set {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    m_dr[1] = value;
                }
            }
        }

        /// <summary>
        /// { フィールド名 } が NodeID のデータを取得/設定します。</br>
        /// { 型 } 整数
        /// </summary>
        public int NodeID {
            get {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    return(TableManager.GetIntValue(m_dr[2]));
                }
                else {
                    return(0);
                }
            }
            set {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    m_dr[2] = value;
                }
            }
        }

        /// <summary>
        /// { フィールド名 } が ConnectNumber のデータを取得/設定します。</br>
        /// { 型 } バイト
        /// </summary>
        public byte ConnectNumber {
            get {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    return(TableManager.GetByteValue(m_dr[3]));
                }
                else {
                    return(0);
                }
            }
            set {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    m_dr[3] = value;
                }
            }
        }

        /// <summary>
        /// { フィールド名 } が PLCID のデータを取得/設定します。</br>
        /// { 型 } バイト
        /// </summary>
        public byte PLCID {
            get {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    return(TableManager.GetByteValue(m_dr[4]));
                }
                else {
                    return(0);
                }
            }
            set {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    m_dr[4] = value;
                }
            }
        }

        /// <summary>
        /// { フィールド名 } が MachineName のデータを取得/設定します。</br>
        /// { 型 } ストリング
        /// </summary>
        public string MachineName {
            get {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    return(TableManager.GetStringValue(m_dr[5]));
                }
                else {
                    return("");
                }
            }
            set {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    // An empty string is stored as DBNull rather than "", so empty text and a
                    // missing value share one stored form in the column.
                    if (value == "")
                        m_dr[5] = System.DBNull.Value;
                    else
                        m_dr[5] = value;
                }
            }
        }

        /// <summary>
        /// { フィールド名 } が MODEL のデータを取得/設定します。</br>
        /// { 型 } 整数
        /// </summary>
        public int MODEL {
            get {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    return(TableManager.GetIntValue(m_dr[6]));
                }
                else {
                    return(0);
                }
            }
            set {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    m_dr[6] = value;
                }
            }
        }

        /// <summary>
        /// ドライバ接続情報を取得します。</br>
        /// { 型 } PDrvConPoint
        /// </summary>
        public PDrvConPoint DriverConnectPoint {
            get {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    // Looks up the ConnectDriver row matching this PLC's NodeID and ConnectNumber,
                    // which supplies ExtFileID, and the NodeProperty row for NodeID, which
                    // supplies TagDataID. MODEL is narrowed to ushort.
                    T_ConnectDriver cd = new T_ConnectDriver();
                    cd.SetRow(NodeID, ConnectNumber);
                    T_NodeProperty np = new T_NodeProperty();
                    np.SetRow(NodeID);
                    return new PDrvConPoint(cd.ExtFileID, (ushort)MODEL, np.TagDataID);
                }
                else {
                    // Without a usable row, MODEL also reads 0, so the result is all zeros.
                    return new PDrvConPoint(0, (ushort)MODEL, 0);
                }
            }
        }

        /// <summary>
        /// { フィールド名 } が MachineInfo のデータを取得/設定します。</br>
        /// { 型 } ストリング
        /// </summary>
        public string MachineInfo {
            get {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    return(TableManager.GetStringValue(m_dr[7]));
                }
                else {
                    return("");
                }
            }
            set {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    if (value == "")
                        m_dr[7] = System.DBNull.Value;
                    else
                        m_dr[7] = value;
                }
            }
        }

        /// <summary>
        /// { フィールド名 } が MachineSummary のデータを取得/設定します。</br>
        /// { 型 } ストリング
        /// </summary>
        public string MachineSummary {
            get {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    return(TableManager.GetStringValue(m_dr[8]));
                }
                else {
                    return("");
                }
            }
            set {
                if (!((m_dr == null) ||
                    (m_dr.RowState == System.Data.DataRowState.Detached) ||
                    (m_dr.RowState == System.Data.DataRowState.Deleted)) ) {
                    if (value == "")
                        m_dr[8] = System.DBNull.Value;
                    else
                        m_dr[8] = value;
                }
            }
        }

        /// <summary>
        /// ノードタイプを取得します。(0x00-PS, 0x01-AGP, 0x02-PLC)
        /// </summary>
        public byte NodeType {
            get {
                // 0xff marks the case where no row is held. Note that the test here is only for
                // null, so a deleted row reaches T_NodeProperty with NodeID 0, because the guarded
                // getter returns 0.
                if (m_dr != null) {
                    return(T_NodeProperty.GetNodeType(NodeID));
                }
                return(0xff);
            }
        }

        /// <summary>
        /// ドライバ名を取得します。
        /// </summary>
        public string DLLName {
            get {
                if (m_dr != null) {
                    // Node type 0x02 selects the driver name by NodeID alone, and 0x01 selects it
                    // by NodeID plus ConnectNumber; every other type, including 0xff, gives "".
                    switch(NodeType) {
                    case 0x02://PLC
                        return(T_ConnectDriver.GetDLLName(NodeID));
                    case 0x01://AGP
                        return(T_ConnectDriver.GetDLLName(NodeID, ConnectNumber));
                    }
                }
                return("");
            }
        }

        #endregion

        #region -- データアクセスメソッド

        /// <summary>
        /// MachineID を指定して DataRow オブジェクトを設定します。
        /// </summary>
        /// <param name="MachineID">MachineID を指定</param>
        public void SetRow(object MachineID) {
            SetRow(MachineID, TableManager.NPJTables.ConnectPLC);
        }

        /// <summary>
        /// MachineID と DataTable オブジェクトを指定して</br>
        /// DataRow オブジェクトを設定します。
        /// </summary>
        /// <param name="MachineID">MachineID を指定</param>
        /// <param name="table">最新情報を含む DataTable オブジェクト</param>
        public void SetRow(object MachineID, DataTable table) {
            // Row becomes null when GetRow finds nothing, discarding any previously held row.
            Row = GetRow(MachineID, table);
        }

        /// <summary>
        /// 機種名とNodeIDを指定してDataRowオブジェクトを設定します。
        /// </summary>
        /// <param name="machine_name">character of PLC</param>
        /// <param name="iNodeID">NodeID</param>
        public void SetRow(String machine_name, int iNodeID) {
            DataTable dt = TableManager.NPJTables.ConnectPLC;
            // The name is placed inside a quoted filter literal, so quotes are doubled first; for
            // example, A'B is matched as 'A''B'.
            DataRow[] findRows = dt.Select(ConnectPLCColumn.NodeID + " = " + iNodeID.ToString() +
                " AND " + ConnectPLCColumn.MachineName + " = '" + EscapeFilterValue(machine_name) + "'");
            // When no row matches, Row keeps whatever it held before the call.
            if(findRows.Length > 0)
                Row = findRows[0];
        }

        /// <summary>
        /// NodeID, ConnectNumberを指定して新規のPLCを登録します。
        /// </summary>
        /// <param name="NodeID">NodeID</param>
        /// <param name="ConnectNumber">接続番号</param>
        public void AddNew(int NodeID, byte ConnectNumber) {
            AddNew(NodeID, ConnectNumber, TableManager.NPJTables.ConnectPLC, TableManager.NPJTables.UsedIDTable);
        }


        /// <summary>
        /// NodeID, ConnectNumberを指定して新規のPLCを登録します。
        /// </summary>
        /// <param name="NodeID">NodeID</param>
        /// <param name="ConnectNumber">接続番号</param>
        /// <param name="table">ConnectPLCテーブル</param>
        /// <param name="used_id_table">使用されている各テーブルの最大IDが格納されているテーブル</param>
        public void AddNew(int NodeID, byte ConnectNumber, DataTable table, DataTable used_id_table) {
            // The array is sized from the shared ConnectPLC table's column count, and indexes 0 to
            // 8 are filled in column order. ID is left null, PLCID and MODEL start at 0, and the
            // text columns start as DBNull.
            object[] data = new object[TableManager.NPJTables.ConnectPLC.Columns.Count];
            data[0] = null;

            T_UsedIDTable uid = new T_UsedIDTable();
            uid.SetRow(used_id_table);
            // MachineID comes from PlusMachineID on the used-ID row of used_id_table.
            data[1] = uid.PlusMachineID();

            data[2] = NodeID;
            data[3] = ConnectNumber;
            data[4] = (byte)0;
            data[5] = System.DBNull.Value;
            data[6] = (int)0;
            data[7] = System.DBNull.Value;
            data[8] = System.DBNull.Value;
            // Rows.Add returns the added row, so the instance holds the new record right after the
            // call.
            m_dr = table.Rows.Add(data);
        }

        /// <summary>
        /// 保持されているレコードを指定したレコードにコピーします。
        /// </summary>
        /// <param name="target">コピー先のレコード</param>
        /// <returns>常に false</returns>
        public bool CopyTo(DataRow target) {
            if (Row != null && target != null) {
                // Column 0 (ID) is skipped so the target keeps its own ID, and the copy stops at
                // the shorter of the two column counts.
                for (int i = 0; i < Row.ItemArray.Length && i < target.ItemArray.Length; i++) {
                    if (i != 0)
                        target[i] = Row[i];
                }
            }
            return(false);
        }

        /// <summary>
        /// インスタンスが保持するレコードを削除します。<br />
        /// 削除するPLCに属するシンボルはdefault.npjのSymbolSheetテーブルとSymbolテーブルから同時に削除されます。
        /// </summary>
        public void Delete() {
            Delete(TableManager.NPJTables.SymbolSheet, TableManager.NPJTables.Symbol);
        }

        /// <summary>
        /// インスタンスが保持するレコードを削除します。<br />
        /// 削除するPLCに属するシンボルはdefault.npjのSymbolSheetテーブルとSymbolテーブルから同時に削除されます。
        /// </summary>
        /// <param name="symbolsheet">default.npjのSymbolSheetテーブル</param>
        /// <param name="symbol">default.npjのSymbolテーブル</param>
        public void Delete(DataTable symbolsheet, DataTable symbol) {
            if(m_dr != null) {

                //PLC削除に伴ってシンボルも削除を行います。
                T_SymbolSheet SymbolSheet = new T_SymbolSheet();
                // MachineID is read while the row is still live; after m_dr.Delete the guarded
                // getter would return 0 and match no sheets. Each sheet deletes its own symbols
                // through T_SymbolSheet.Delete(symbol).
                DataRow[] drSymbolSheets = symbolsheet.Select(SymbolSheetColumn.MachineID + " = " + this.MachineID.ToString());
                for(int i = 0; i < drSymbolSheets.Length; i++) {
                    SymbolSheet.Row = drSymbolSheets[i];
                    SymbolSheet.Delete(symbol);
                }

                m_dr.Delete();
            }
        }

        /// <summary>
        /// PLCの削除を行います。
        /// </summary>
        public void DeletePLC() {
            // Deletes only this row, leaving symbol sheets untouched, and dereferences m_dr
            // without a null check.
            m_dr.Delete();
        }

        /// <summary>
        /// エクスポート時のタイトルを取得します。
        /// </summary>
        /// <returns>エクスポート時のタイトル</returns>
        public string[] GetExportTitle() {
            // Element 0 is the table tag such as "<ConnectPLC>", and elements 1 to 4 are the
            // headings. These headings line up with GetExportValue's elements 0 to 3: name, model,
            // summary, info.
            string[] exp = new string[5];
            exp[0] = "<" + TableManager.NPJTables.ConnectPLC.TableName + ">";
            exp[1] = StringManager.GetString(SMK.Exp_ConnectPLC_MachineName);
            exp[2] = StringManager.GetString(SMK.Exp_ConnectPLC_MODEL);
            exp[3] = StringManager.GetString(SMK.Exp_ConnectPLC_MachineSummary);
            exp[4] = StringManager.GetString(SMK.Exp_ConnectPLC_MachineInfo);
            return(exp);
        }

        /// <summary>
        /// エクスポート時の値を取得します。
        /// </summary>
        /// <returns>エクスポート時の値</returns>
        public object[] GetExportValue() {
            object[] o = new object[4];
            o[0] = MachineName;
            o[1] = MODEL;
            o[2] = MachineSummary;
            o[3] = MachineInfo;
            return(o);
        }

        /// <summary>
        /// PLC の CSV データよりインスタンスの値を新規に更新 (レコードの追加) を行います。<br />
        /// 正常終了時、DataRow オブジェクトを保持します。
        /// </summary>
        /// <param name="sz2">CSV データ</param>
        /// <param name="cd">PLCを接続させるドライバ</param>
        public bool Import(string sz2, T_ConnectDriver cd) {
            // Row is cleared first, so a parse failure before AddNew leaves the instance holding
            // no row.
            Row = null;							//DataRow オブジェクトをクリア
            //機種名、機種コード、備考情報、機種情報を追加
            string[] arrSz2 = ObsaTia.Data.CsvOperator.LineSplit(sz2);

            string strtmp	= String.Empty;
            object[] sarr	= new object[2];

            try{
                // cnt counts the fields after the leading one. The copy below starts at index 1,
                // skipping the leading field. For example, ",PLC1,12,a,b,info" gives cnt 5 and
                // arrSet {PLC1, 12, a, b, info}.
                int cnt = arrSz2.Length - 1;

                string[] arrSet = new string[cnt];
                for(int i = 0; i < cnt; i++){
                    arrSet[i] = arrSz2[i + 1];
                }

                //機種名、機種コード
                sarr[0] = arrSet[0];
                // A non-numeric model field makes Convert.ToInt32 throw, and the catch below turns
                // that into a warning and false. The same happens to a line with fewer than two
                // fields after the leading one, through the index error.
                sarr[1] = System.Convert.ToInt32(arrSet[1]);

                //機種定義の追加
                AddNew(cd.NodeID, cd.ConnectNumber);
                MachineName = sarr[0].ToString();
                MODEL = (int)sarr[1];

                //備考情報、機種情報
                for (int i = 2; i < arrSet.Length - 1; i++) {
                    if (i > 2)
                        strtmp += ",";
                    strtmp += arrSet[i];
                }

                MachineSummary = strtmp;
                MachineInfo = arrSet[arrSet.Length - 1];
            }
            catch{
                MessageManager.WarningMessage(MMK.IMPORT, MMK.IMPORT_ERROR, StringManager.GetString(SMK.MACHINE), sz2);
                return(false);
            }
            return(true);
        }

        /// <summary>
        /// ダイナミック渡し用データ取得(接続機種を使っているシンボルシートを渡すのに使う)
        /// </summary>
        public ShortPLCInfo GetShortPLCInfo() {
            ShortPLCInfo retval = new ShortPLCInfo();
            retval.m_wsPlcName = this.MachineName;
            retval.m_wsDllName = this.DLLName;
            retval.m_wModel = (short)this.MODEL;
            PDrvConPoint drvPnt = this.DriverConnectPoint;
            // Soft-PLC status is decided from the driver name through T_PLCList.IsSoftPLC and
            // stored as 1 or 0.
            if(T_PLCList.IsSoftPLC(this.DLLName)) retval.m_bIsSoftPLC = 1;
            else retval.m_bIsSoftPLC = 0;
            // An ExtFileID of 0 skips reading the extension file image; length is then 0 and the
            // CRC field keeps its default.
            if(drvPnt.m_iExtFileID == 0) retval.m_dwExtFileLength = 0;
            else {
                ExtFileImage extfile = UnManageDLLCaller.GetConnectDriverExtFileImage(drvPnt.m_iExtFileID);
                retval.m_dwCRC32Code = extfile.m_CfgHeader.ul_DataCRCcode;
                retval.m_dwExtFileLength = extfile.m_CfgHeader.ul_FileSize;
            }
            return(retval);
        }

        #endregion

        #region -- 静的メソッド

        /// <summary>
        /// 設定されていない DataRow オブジェクトを返します。
        /// </summary>
        /// <param name="NodeID">NodeID を指定</param>
        /// <param name="ConnectNumber">ConnectNumber を指定</param>
        /// <param name="table">最新情報を含む DataTable オブジェクト</param>
        /// <returns>新規作成された DataRow オブジェクト</returns>
        public static DataRow GetAddNew(int NodeID, byte ConnectNumber, DataTable table) {
            object[] data = new object[TableManager.NPJTables.ConnectPLC.Columns.Count];
            data[0] = null;
            
            // The new MachineID is the used-ID table's MachineID plus 1, read from the shared
            // UsedIDTable and not from the table argument.
            data[1] = GetMaxMachineID() + 1;

            data[2] = NodeID;
            data[3] = ConnectNumber;
            data[4] = (byte)0;
            data[5] = System.DBNull.Value;
            data[6] = (int)0;
            data[7] = System.DBNull.Value;
            data[8] = System.DBNull.Value;
            return(table.Rows.Add(data));
        }

        /// <summary>
        /// MachineID を指定して設定 DataRow オブジェクトを返します。
        /// </summary>
        /// <param name="MachineID">MachineID を指定</param>
        /// <returns>設定された DataRow オブジェクト</returns>
        public static System.Data.DataRow GetRow(object MachineID) {
            return(GetRow(MachineID, TableManager.NPJTables.ConnectPLC));
        }

        /// <summary>
        /// MachineID と DataTable オブジェクトを指定して</br>
        /// 設定 DataRow オブジェクトを返します。
        /// </summary>
        /// <param name="MachineID">MachineID を指定</param>
        /// <param name="table">最新情報を含む DataTable オブジェクト</param>
        /// <returns>設定された DataRow オブジェクト</returns>
        public static System.Data.DataRow GetRow(object MachineID, System.Data.DataTable table) {
            // Returns null when the tables are not initialized or MachineID prints as empty;
            // otherwise it returns the first row with that MachineID.
            if(TableManager.IsInitialized && MachineID.ToString() != "") {
                DataRow[] rs = table.Select(ConnectPLCColumn.MachineID + " = " + MachineID.ToString());
                if(rs.Length > 0)
                    return(rs[0]);
            }
            return(null);
        }

        /// <summary>
        /// MachineIDで示されるPLCが存在することを確認します。<br />
        /// 存在する場合はtrue, 存在しない場合はfalseを返します。
        /// </summary>
        /// <param name="NodeID">NodeID</param>
        /// <param name="MachineID">MachineID</param>
        /// <returns>true:MachineIDで示されるPLCが存在する false:存在しない</returns>
        public static bool ContainMachine(object NodeID, object MachineID) {
            if(GetRow(MachineID) != null)
                return(true);
            else
                return(false);
        }

        /// <summary>
        /// MachineID を指定して機種名を取得します。
        /// </summary>
        /// <param name="MachineID">MachineID を指定</param>
        /// <returns>機種名</returns>
        public static string GetMachineName(object MachineID) {
            T_ConnectPLC obj = new T_ConnectPLC();
            // When no row matches, SetRow leaves Row null, so the guarded getter returns "".
            obj.SetRow(MachineID);
            return(obj.MachineName);
        }

        /// <summary>
        /// NodeIDとPLC名を指定してMachineIDを取得します。
        /// </summary>
        /// <param name="nodeID">NodeID</param>
        /// <param name="plcname">plcname</param>
        /// <returns>見つからなかった時は-2,PLC名が空の場合は-1</returns>
        public static int GetMachineID(int nodeID, string plcname) {
            if(!TableManager.IsInitialized)
                return(-2);
            // -2 covers both uninitialized tables and no matching row; only an empty name gives
            // -1.
            if(plcname == "")
                return(-1);
            DataTable dt = TableManager.NPJTables.ConnectPLC;
            DataRow[] findRows = dt.Select(ConnectPLCColumn.NodeID + " = " + nodeID.ToString() +
                " AND " + ConnectPLCColumn.MachineName + " = '" + EscapeFilterValue(plcname) + "'");
            if(findRows.Length > 0)
                return(TableManager.GetIntValue(findRows[0][(int)ConnectPLCColumn.MachineID], -1));
            return(-2);
        }

        /// <summary>
        /// 指定NodeIDの最若番号のPLC(機種)のMachineIDを取得します。PLCが1コもない場合は-1を返します
        /// </summary>
        /// <param name="NodeID">NodeID</param>
        /// <returns>最若番号のPLCのMachineID。PLCが見つからない時は-1, テーブルが初期化されていない場合は-2</returns>
        public static int GetDefaultMachineID(int NodeID) {
            if(!TableManager.IsInitialized)
                return(-2);
            // Takes the first row that Select returns for the node, with no sort order given.
            DataRow[] a = TableManager.NPJTables.ConnectPLC.Select(ConnectPLCColumn.NodeID + " = " + NodeID.ToString());
            if(a.Length > 0) {
                return(TableManager.GetIntValue(a[0][(int)ConnectPLCColumn.MachineID], -1));
            }
            return(-1);
        }

        /// <summary>
        /// ConnectPLC に保存されているデフォルト名 ( PLC ) を取得します。
        /// </summary>
        /// <param name="table">ConnectPLC テーブル</param>
        /// <returns>デフォルト名 ( PLC )</returns>
        public static string GetDefaultName(System.Data.DataTable table) {
            // Every row in the table counts as taken, whatever its NodeID.
            return(GetDefaultName("PLC", table.Select()));
        }

        /// <summary>
        /// 指定された既存のレコード配列に対して残りの使われていない</br>
        /// 最小の番号を追加したデフォルト名を返します。
        /// </summary>
        /// <param name="basename">基本名</param>
        /// <param name="rowPLCs">既存のレコード配列</param>
        /// <returns>デフォルト名 ( PLC[1-N] )</returns>
        public static string GetDefaultName(string basename, DataRow[] rowPLCs) {
            string candname;
            T_ConnectPLC connectPLC = new T_ConnectPLC();
            int numbering = 1;
            // Tries basename1, basename2 and so on until no row's MachineName matches. The
            // comparison ignores case. For example, rows "PLC1" and "plc2" make the result "PLC3".
            // The loop ends because a finite number of rows can block only that many candidates.
            while(true) {
                candname = basename + numbering.ToString();
                bool used = false;
                for(int i = 0; i < rowPLCs.Length; i++) {
                    connectPLC.Row = rowPLCs[i];
                    if(String.Compare(connectPLC.MachineName, candname, true) == 0) {
                        used = true;
                        break;
                    }
                }
                if(!used)
                    return(candname);
                numbering++;
            }
        }

        /// <summary>
        /// ConnectPLC テーブルの最大の ID を返します。<br />
        /// 初期化していない場合は 0 を返します。
        /// </summary>
        /// <returns>最大の ID</returns>
        public static int GetMaxID() {
            if (TableManager.IsInitialized) {
                // Sorting by ID descending puts the largest ID first; an empty table gives 0.
                DataRow[] a = (TableManager.NPJTables.ConnectPLC).Select("", ConnectPLCColumn.ID + " DESC");
                if (a.Length > 0) {
                    return(TableManager.GetIntValue(a[0][0]));
                }
            }
            return(0);
        }

        /// <summary>
        /// DataTable オブジェクトの最大の ID を返します。<br />
        /// 初期化していない場合は 0 を返します。
        /// </summary>
        /// <param name="table">最大の ID を取得する DataTable オブジェクト</param>
        /// <returns>最大の ID</returns>
        public static int GetMaxID(System.Data.DataTable table) {
            int ret = GetMaxID();

            if (table != null && !(TableManager.NPJTables.ConnectPLC).Equals(table)) {
                // Only rows whose ID exceeds the shared table's maximum can win. For example, a
                // shared maximum of 5 with table IDs 3, 7 and 9 returns 9, and table IDs 2 and 4
                // return 5.
                System.Data.DataRow[] a = table.Select(ConnectPLCColumn.ID + " > " + ret.ToString(), ConnectPLCColumn.ID + " DESC");
                if (a.Length > 0) {
                    return(TableManager.GetIntValue(a[0][0]));
                }
            }
            return(ret);
        }

        /// <summary>
        /// 使用されているMachineIDの最大値を返します。
        /// </summary>
        /// <returns>MachineIDの最大値</returns>
        public static int GetMaxMachineID() {
            return GetMaxMachineID(TableManager.NPJTables.UsedIDTable);
        }

        /// <summary>
        /// 使用されているMachineIDの最大値を返します。
        /// </summary>
        /// <param name="used_id_table">使用されている各テーブルの最大IDが格納されているテーブル</param>
        /// <returns>MachineIDの最大値</returns>
        public static int GetMaxMachineID(DataTable used_id_table) {
            // Reads the MachineID column of the used-ID row without changing it.
            T_UsedIDTable uid = new T_UsedIDTable();
            uid.SetRow(used_id_table);
            return uid.MachineID;
        }

        /// <summary>
        /// MachineID を指定して ProtocoIL プロトコルドライバ MODEL を返します。
        /// </summary>
        /// <param name="MachineID">MachineID を指定</param>
        /// <returns>見つからない場合は 0</returns>
        public static int GetModel(object MachineID) {
            return(GetModel(MachineID, TableManager.NPJTables.ConnectPLC));
        }

        /// <summary>
        /// MachineID と DataTable オブジェクトを指定して ProtocoIL プロトコルドライバ MODEL を返します。
        /// </summary>
        /// <param name="MachineID">MachineID を指定</param>
        /// <param name="table">最新情報を含む DataTable オブジェクト</param>
        /// <returns>見つからない場合は 0</returns>
        public static int GetModel(object MachineID, System.Data.DataTable table) {
            T_ConnectPLC cp = new T_ConnectPLC();
            // A missing row leaves Row null, and the guarded MODEL getter then yields 0.
            cp.Row = GetRow(MachineID, table);
            return(cp.MODEL);
        }

        /// <summary>
        /// MachineID を指定して参照できる ConnectDriver テーブルの DataRow オブジェクトを返します
        /// </summary>
        /// <param name="MachineID">MachineID を指定</param>
        /// <returns>見つからない場合はヌル</returns>
        public static DataRow GetDriverRow(object MachineID) {
            return(GetDriverRow(MachineID, TableManager.NPJTables.ConnectPLC));
        }

        /// <summary>
        /// MachineID と DataTable オブジェクトを指定して参照できる ConnectDriver テーブルの DataRow オブジェクトを返します
        /// </summary>
        /// <param name="MachineID">MachineID を指定</param>
        /// <param name="table">最新情報を含む DataTable オブジェクト</param>
        /// <returns>見つからない場合はヌル</returns>
        public static System.Data.DataRow GetDriverRow(object MachineID, System.Data.DataTable table) {
            System.Data.DataRow dr = GetRow(MachineID, table);
            if (dr != null) {
                T_ConnectPLC cp = new T_ConnectPLC(dr);
                // The driver row is keyed by this PLC's NodeID and ConnectNumber in the shared
                // ConnectDriver table.
                return(T_ConnectDriver.GetRow(cp.NodeID, cp.ConnectNumber, TableManager.NPJTables.ConnectDriver));
            }
            return(null);
        }

        /// <summary>
        /// ダイアログ上のmachine選択のief_lookup_tableに同テーブルの内容から更新をします。
        /// </summary>
        /// <param name="table">書き換えたい対象のテーブル</param>
        /// <param name="NodeID">該当するPLCのノードID</param>
        public static void MakeMachineRecordForSymbolSheet(DataTable table, object NodeID) {
            // Row 0 of the table is a fixed (-1, inner device) entry. The rows after it mirror
            // this node's ConnectPLC rows as (MachineID, MachineName), in Select order. The table
            // is rebuilt only when that mirror is out of date.
            if (TableManager.IsInitialized && NodeID != System.DBNull.Value && NodeID != null) {
                T_ConnectPLC cp = new T_ConnectPLC();
                DataRow[] rows = TableManager.NPJTables.ConnectPLC.Select(ConnectPLCColumn.NodeID + " = " + NodeID.ToString());
                bool modify = true;
                if(table.Rows.Count > 0) {		//ないことはないと思うが・・・一応
                    // The table is left unchanged only when it has two columns, its row count
                    // minus one equals the node's PLC count, and every row matches on MachineID
                    // and name. For example, rows [-1, inner] and [3, PLC1] against one PLC with
                    // ID 3 named PLC1 need no change.
                    if(table.Rows.Count - 1 == rows.Length && table.Columns.Count == 2) {	//１引くのは0(Empty)の分を埋めているからです
                        modify = false;
                        for(int i = 0; i < rows.Length; i++) {
                            cp.Row = rows[i];
                            if(!table.Rows[i + 1][0].ToString().Equals(cp.MachineID.ToString()) || !table.Rows[i + 1][1].ToString().Equals(cp.MachineName)) {
                                modify = true;
                                break;
                            }
                        }
                    }
                    if(modify) {
                        // Rows are deleted from the end down to index 1, which keeps row 0 and the
                        // indexes still to be visited valid as rows go.
                        for(int i = table.Rows.Count - 1; i >= 1; i--) {
                            table.Rows[i].Delete();
                        }
                        // AcceptChanges removes the rows marked deleted, so the fresh rows are
                        // appended straight after row 0.
                        table.AcceptChanges();
                    }
                } else {
                    // An empty table gets the fixed row first; modify stays true, so every PLC row
                    // is then appended.
                    table.Rows.Clear();
                    table.Rows.Add(-1,		StringManager.GetString(SMK.InnerDevice));
                }
                if(modify) {
                    for(int i = 0; i < rows.Length; i++) {
                        cp.Row = rows[i];
                        table.Rows.Add(cp.MachineID,	cp.MachineName);
                    }
                }
            }
        }

        /// <summary>
        /// MachineID を指定してドライバ名を取得します。
        /// </summary>
        /// <param name="MachineID">MachineID を指定</param>
        /// <returns>ドライバ名</returns>
        public static string GetDriverName(object MachineID) {
            return(GetDriverName(MachineID, TableManager.NPJTables.ConnectPLC, TableManager.NPJTables.ConnectDriver));
        }

        /// <summary>
        /// MachineID と DataTable オブジェクトを指定してドライバ名を取得します。
        /// </summary>
        /// <param name="MachineID">MachineID を指定</param>
        /// <param name="table">ConnectPLCテーブル</param>
        /// <param name="drivertable">ConnectDriverテーブル</param>
        /// <returns>ドライバ名。見つからない場合は空文字</returns>
        public static string GetDriverName(object MachineID, DataTable table, DataTable drivertable) {
            T_ConnectPLC cp = new T_ConnectPLC();
            // The ConnectDriver lookup uses the PLC's NodeID and ConnectNumber against
            // drivertable; a missing PLC gives "".
            cp.SetRow(MachineID, table);
            if (cp.Row != null) {
                T_ConnectDriver cd = new T_ConnectDriver();
                cd.SetRow(cp.NodeID, cp.ConnectNumber, drivertable);
                return(cd.ProtoclDriverDLLName);
            }
            return("");
        }

        /// <summary>
        /// MachineID を指定して ConnectPLC テーブルが保持するドライバ DLL ハンドル及び RPCDrvConInfo 構造体のポインタを返します
        /// </summary>
        /// <param name="MachineID">MachineID を指定</param>
        /// <param name="t_node">このPLCを接続したNodeのT_NodeProperty</param>
        /// <param name="connect_plc_table">ConnectPLCテーブル</param>
        /// <param name="drivertable">ConnectDriverテーブル</param>
        /// <returns>ドライバ DLL ハンドル及び RPCDrvConInfo 構造体のポインタ</returns>
        public static PDrvConPoint GetDrvConnectPoint(
            object MachineID, T_NodeProperty t_node, System.Data.DataTable connect_plc_table, System.Data.DataTable drivertable) {
            // Starts from all zeros, so a missing PLC returns zeros. The tag ID comes from the
            // given node object, not from a table lookup.
            PDrvConPoint dp = new PDrvConPoint(0, 0, 0);
            T_ConnectPLC c = new T_ConnectPLC();
            c.SetRow(MachineID, connect_plc_table);
            if (c.Row != null) {
                T_ConnectDriver d = new T_ConnectDriver();
                d.SetRow(c.NodeID, c.ConnectNumber, drivertable);
                dp.m_iExtFileID = d.ExtFileID;
                dp.m_wModel = (ushort)c.MODEL;
                dp.m_iTagFileID = t_node.TagDataID;
            }
            return dp;
        }

        /// <summary>
        /// MachineID を指定して ConnectPLC テーブルが保持するドライバ DLL ハンドル及び RPCDrvConInfo 構造体のポインタを返します
        /// </summary>
        /// <param name="MachineID">MachineID</param>
        /// <returns>ドライバ接続情報</returns>
        public static PDrvConPoint GetDrvConnectPoint(int MachineID) {
            System.Data.DataTable 
                np_table = TableManager.NPJTables.NodeProperty, 
                d_table = TableManager.NPJTables.ConnectDriver, 
                cp_table = TableManager.NPJTables.ConnectPLC;
            T_ConnectPLC cp = new T_ConnectPLC();
            cp.SetRow(MachineID, cp_table);
            // If the MachineID has no row, cp.NodeID reads 0 and that is what the overload
            // receives.
            return GetDrvConnectPoint(cp.NodeID, MachineID, np_table, cp_table, d_table);
        }

        /// <summary>
        /// NodeID、PLC_ID、node_property、connect_plc_table、drivertableを指定してPLCに対応する
        /// ドライバDLLハンドル、DriverConnectPointを取得する。
        /// </summary>
        /// <param name="NodeID">NodeID</param>
        /// <param name="MachineID">MachineID</param>
        /// <param name="node_property">NodePropertyテーブル</param>
        /// <param name="connect_plc_table">ConnectPLCテーブル</param>
        /// <param name="drivertable">ConnectDriverテーブル</param>
        /// <returns>ドライバ接続情報</returns>
        public static PDrvConPoint GetDrvConnectPoint(
            int NodeID, int MachineID, System.Data.DataTable node_property, System.Data.DataTable connect_plc_table, System.Data.DataTable drivertable) {
            PDrvConPoint dp = new PDrvConPoint(0, 0, 0);

            T_NodeProperty np = new T_NodeProperty();
            np.SetRow(NodeID, node_property);
            // An AG_DRIVER node with MachineID -1 returns the node's InternalModel with zero file
            // IDs, without touching ConnectPLC.
            if(np.NodeType == (byte)NODE_TYPE.AG_DRIVER && MachineID == -1) return new PDrvConPoint(0, (ushort)np.InternalModel, 0);

            T_ConnectPLC c = new T_ConnectPLC();
            c.SetRow(MachineID, connect_plc_table);
            if (c.Row != null) {
                T_ConnectDriver d = new T_ConnectDriver();
                d.SetRow(c.NodeID, c.ConnectNumber, drivertable);
                dp.m_iExtFileID = d.ExtFileID;
                dp.m_wModel = (ushort)c.MODEL;
                // The tag ID comes from the node looked up by the NodeID argument, which can
                // differ from the PLC row's own NodeID.
                dp.m_iTagFileID = np.TagDataID;
            }
            return dp;
        }

        /// <summary>
        /// NodeID と MachineID を指定してPLCに対応するDriverConnectPointを取得する。
        /// </summary>
        /// <param name="NodeID">NodeID</param>
        /// <param name="MachineID">MachineID</param>
        /// <returns>ドライバ接続情報</returns>
        public static PDrvConPoint GetDrvConnectPoint(int NodeID, int MachineID) {
            return GetDrvConnectPoint(NodeID, MachineID, TableManager.NPJTables.NodeProperty,
                TableManager.NPJTables.ConnectPLC, TableManager.NPJTables.ConnectDriver);
        }

        /// <summary>
        /// 指定した名称のデバイスの重複チェック
        /// </summary>
        /// <param name="NodeID">該当するPLCのネットワークID</param>
        /// <param name="MachineID">該当するPLCの識別ID</param>
        /// <param name="DataType">該当するPLCのデータタイプ</param>
        /// <param name="DeviceString">該当するPLCのデバイス名称</param>
        public static bool IsDeviceString(object NodeID, object MachineID, short DataType, string DeviceString) { 
            ManageDLLCaller.TagInfo tagInfo;
            return IsDeviceString(NodeID, MachineID, DataType, DeviceString, out tagInfo);
        }

        /// <summary>
        /// 指定した名称のデバイスの重複チェック
        /// </summary>
        /// <param name="NodeID">該当するPLCのネットワークID</param>
        /// <param name="MachineID">該当するPLCの識別ID</param>
        /// <param name="DataType">該当するPLCのデータタイプ</param>
        /// <param name="DeviceString">該当するPLCのデバイス名称</param>
        /// <param name="tagInfo">該当タグ情報</param>
        public static bool IsDeviceString(
            object NodeID, object MachineID, short DataType, string DeviceString, out ManageDLLCaller.TagInfo tagInfo) {
            tagInfo = null;
            // Both IDs must be non-null and print as non-empty, and the node must exist; otherwise
            // the result is false and tagInfo stays null.
            if(NodeID != null && MachineID != null && NodeID.ToString() != "" && MachineID.ToString() != "") {
                PDrvConPoint dp = new PDrvConPoint(0, 0, 0);

                T_NodeProperty t_node = new T_NodeProperty();
                t_node.SetRow(NodeID);
                if (t_node.Row != null) {
                    string sDLLName = "";
                    bool bSeachTagPool = false; // TagPool検索フラグ
                    // The node type chooses the driver name passed on. Node types not listed leave
                    // it "" and dp at zeros.
                    switch (t_node.NodeType) {
                    case (byte)NODE_TYPE.GPS_DRIVER:      //PS
                        sDLLName = ">PS";
                        break;
                    case (byte)NODE_TYPE.SIO_DRIVER:      //PLC
                        sDLLName = T_ConnectDriver.GetDLLName(NodeID);
                        break;
                    case (byte)NODE_TYPE.AG_DRIVER:       //AGP
                        // MachineID must be a boxed int. Equals(-1) only matches a boxed int, and
                        // the (int) cast below throws for any other boxed type.
                        if(MachineID.Equals(-1)) {              // AGPの内蔵デバイス
                            sDLLName = ">AGP";
                            dp.m_wModel = (ushort)t_node.InternalModel;
                            dp.m_iExtFileID = 0;
                        } else {                                // PLC用デバイス
                            // If the PLC row is missing, the DLL name stays "" while dp still
                            // comes from DriverConnectPoint's fallback.
                            T_ConnectPLC t_plc = new T_ConnectPLC();
                            t_plc.SetRow(MachineID);
                            if(t_plc.Row != null) {
                                sDLLName = T_ConnectDriver.GetDLLName(t_plc.NodeID, t_plc.ConnectNumber);
                            }
                            // タグプールからタグ取得のため並びを変更
                            dp = t_plc.DriverConnectPoint;
                            bSeachTagPool = true; // タグプールを検索
                        }
                        break;
                    }

                    // The existence check runs for every node type; only the AGP-with-PLC branch
                    // has set bSeachTagPool.
                    bool bRet = UnManageDLLCaller.IsDeviceString(sDLLName, t_node.NodeType, (int)MachineID, DataType, DeviceString, dp);
                    // Tag info is looked up only after a positive check with a non-empty device
                    // string, and only in the AGP-with-PLC branch.
                    if (bRet && DeviceString.Length > 0) {
                        if (bSeachTagPool) {
                            tagInfo = APSTManager.MDC.GetTagInfo(sDLLName, dp, DeviceString, (DataType == 1), t_node.NodeTypeEx);
                        }
                    }
                    return bRet;
                }
            }
            return false;
        }

        /// <summary>
        /// 指定したPLC情報がAGP内蔵デバイスもしくは汎用PLC(CPU配下)か判別
        /// </summary>
        /// <param name="t_plc">PLC情報</param>
        /// <returns>判別結果。true=AGP内蔵 / 汎用PLC(CPU配下)、false=その他</returns>
        public static bool IsPlcDeviceForAGP(ObsaTia.Class.T_ConnectPLC t_plc) {
            return (t_plc != null && t_plc.Row != null && IsPlcDeviceForAGP(
                t_plc.NodeType, t_plc.MachineID));
        }

        /// <summary>
        /// 指定したノードタイプがAGP内蔵デバイスもしくは汎用PLC(CPU配下)か判別
        /// </summary>
        /// <param name="nodeType">ノードタイプ</param>
        /// <param name="plcId">PLC ID</param>
        /// <returns>判別結果。true=AGP内蔵 / 汎用PLC(CPU配下)、false=その他</returns>
        public static bool IsPlcDeviceForAGP(byte nodeType, int plcId) {
            // True only for an AG_DRIVER node whose PLC ID is neither of the two reserved
            // ConnectPLCID values.
            return (nodeType == (byte)NODE_TYPE.AG_DRIVER &&
                        plcId != (int)ConnectPLCID.ACP_PLCID_BLANK &&
                        plcId != (int)ConnectPLCID.ACP_PLCID_ATALKPC);
        }

        /// <summary>
        /// 行フィルタ式の文字列リテラルに埋め込む値の引用符をエスケープします。
        /// </summary>
        /// <param name="value">埋め込む値</param>
        /// <returns>エスケープされた値</returns>
        private static string EscapeFilterValue(string value) {
            if (value == null)
                return(value);
            // Doubling single quotes is the escape for quoted literals in DataTable filter
            // expressions.
            return(value.Replace("'", "''"));
        }

        #endregion

        #region -- テンポラリ用メソッド

        /// <summary>
        /// { フィールド名 } の Id に 相当する値をテンポラリに保持します
        /// </summary>
        public int TmpID {
            get {
                // The Tmp properties index m_dr directly, with no row-state guard; they need a
                // live, non-null row and throw otherwise.
                return(TableManager.GetIntValue(m_dr[0]));
            }
            set {
                m_dr[0] = value;
            }
        }

        /// <summary>
        /// { フィールド名 } の NodeID に 相当する値をテンポラリに保持します
        /// </summary>
        public int TmpNodeID {
            get {
                return(TableManager.GetIntValue(m_dr[2]));
            }
            set {
                m_dr[2] = value;
            }
        }

        /// <summary>
        /// { フィールド名 } の MachineID に 相当する値をテンポラリに保持します
        /// </summary>
        public int TmpMachineID {
            get {
                return(TableManager.GetIntValue(m_dr[1]));
            }
            set {
                m_dr[1] = value;
            }
        }

        /// <summary>
        /// { フィールド名 } の ConnectNumber に 相当する値をテンポラリに保持します
        /// </summary>
        public byte TmpConnectNumber {
            get {
                return(TableManager.GetByteValue(m_dr[3]));
            }
            set {
                m_dr[3] = value;
            }
        }

        /// <summary>
        /// { フィールド名 } の PLCID に 相当する値をテンポラリに保持します
        /// </summary>
        public byte TmpPLCID {
            get {
                return(TableManager.GetByteValue(m_dr[4]));
            }
            set {
                m_dr[4] = value;
            }
        }

        /// <summary>
        /// { フィールド名 } の MachineName に 相当する値をテンポラリに保持します
        /// </summary>
        public string TmpMachineName {
            get {
                return(TableManager.GetStringValue(m_dr[5]));
            }
            set {
                // As with MachineName, "" is written as DBNull.
                if (value == "")
                    m_dr[5] = System.DBNull.Value;
                else
                    m_dr[5] = value;
            }
        }

        /// <summary>
        /// { フィールド名 } の MODEL に 相当する値をテンポラリに保持します
        /// </summary>
        public int TmpMODEL {
            get {
                return(TableManager.GetIntValue(m_dr[6]));
            }
            set {
                m_dr[6] = value;
            }
        }

        /// <summary>
        /// { フィールド名 } の MachineInfo に 相当する値をテンポラリに保持します
        /// </summary>
        public string TmpMachineInfo {
            get {
                return(TableManager.GetStringValue(m_dr[7]));
            }
            set {
                if (value == "")
                    m_dr[7] = System.DBNull.Value;
                else
                    m_dr[7] = value;
            }
        }

        /// <summary>
        /// { フィールド名 } の MachineSummary に 相当する値をテンポラリに保持します
        /// </summary>
        public string TmpMachineSummary {
            get {
                return(TableManager.GetStringValue(m_dr[8]));
            }
            set {
                if (value == "")
                    m_dr[8] = System.DBNull.Value;
                else
                    m_dr[8] = value;
            }
        }

        #endregion

        #region -- XXX デバッグ用関数 ( 将来的に廃止 ) XXX

        /// <summary>
        /// デバッグ用です。廃止予定。wait for disuse.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        public static void DumpRow(DataRow row) {
            T_ConnectPLC r = new T_ConnectPLC(row);
        }

        /// <summary>
        /// デバッグ用です。廃止予定。wait for disuse.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        public static void DumpTable(DataTable table, string msg) {
            DataRow[] rs = table.Select();
            for(int i = 0; i < rs.Length; i++) {
            }
        }

        #endregion
    }
}
