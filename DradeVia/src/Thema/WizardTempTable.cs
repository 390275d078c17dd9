using System.Data;

using ObsaTia.Class;
using ObsaTia.Data;
using DradeVia.Station;

namespace DradeVia.Thema
{
    /// <summary> 
    /// class WizardTempTable
    /// </summary>
    public class WizardTempTable
    {
        /// <summary>展開ノードID</summary>
        int m_iNodeID = -1;

        /// <summary>DataBase再登録フラグ</summary>
        bool m_fStoringDataBase = false;

        bool m_fTmpIniting = false;

        /// <summary>
        /// 一時テーブルＩＤデータクラス
        /// </summary>
        public TmpIDManager m_TmpMan = new TmpIDManager();

        /// <summary>
        /// ノードプロパティ
        /// </summary>
        public DataTableEX m_tNodeProperty = new DataTableEX("NodeProperty");

        /// <summary>
        /// 接続機器情報
        /// </summary>
        public DataTableEX m_tConnectDriver = new DataTableEX("ConnectDriver");

        /// <summary>
        /// 機器間接続デバイス情報
        /// </summary>
        public DataTableEX m_tConnectPLC = new DataTableEX("ConnectPLC");

        /// <summary>
        /// シンボルシート定義
        /// </summary>
        public DataTableEX m_tSymbolSheet = new DataTableEX("SymbolSheet");

        /// <summary>
        /// シンボル定義
        /// </summary>
        public DataTableEX m_tSymbol = new DataTableEX("Symbol");

        /// <summary>
        /// 接続機器情報
        /// </summary>
        T_ConnectDriver m_cd = new T_ConnectDriver();

        /// <summary>
        /// ノードプロパティ
        /// </summary>
        public T_NodeProperty m_db = new T_NodeProperty();

        /// <summary>
        /// コンストラクッタ
        /// </summary>
        public WizardTempTable()
        {
            this.m_iNodeID = -1;
        }

        /// <summary>
        /// DataBase再登録フラグ
        /// </summary>
        public bool StoringDataBase
        {
            get { return this.m_fStoringDataBase; }
            set { this.m_fStoringDataBase = value; }
        }

        /// <summary>
        /// 参照ノードID
        /// </summary>
        public int NodeID
        {
            get { return m_iNodeID; }
            set { this.m_iNodeID = value; }
        }

        /// <summary>
        /// 接続機器情報の行
        /// </summary>
        public DataRow ConnectDriverRow
        {
            get { return m_cd.Row; }
        }

        /// <summary>
        /// 初期化中？
        /// </summary>
        public bool IsTmpIniting
        {
            get { return m_fTmpIniting; }
        }

        /// <summary>
        /// システムエリアの装置名称 
        /// </summary>
        public string SystemAreaDevice
        {
            get { return m_db.SystemAreaDevice; }
        }

        /// <summary>
        /// システムエリアのID 
        /// </summary>
        public int SystemAreaMachineID
        {
            get { return m_db.SystemAreaMachineID; }
        }

        public bool IsMtoM
        {
            get { return m_cd.IsMtoM; }
        }

        /// <summary>
        /// 臨時テーブルを初期化し、各定義テーブルとその定義を同一にする。
        /// </summary>
        public void InitTempTable()
        {
            // Temporary IDs are reset before the table definitions are copied, so IDs handed out
            // in a previous wizard run are not reused.
            this.m_TmpMan.ResetTmpIDs();

            // Each temporary table takes the column definitions of its matching project table.
            // This has to happen before any copy, because the AddCopy helpers fill rows into these
            // tables.
            TableManager.CopyTableDef(TableManager.NPJTables.NodeProperty, m_tNodeProperty);
            TableManager.CopyTableDef(TableManager.NPJTables.ConnectDriver, m_tConnectDriver);
            TableManager.CopyTableDef(TableManager.NPJTables.ConnectPLC, m_tConnectPLC);
            TableManager.CopyTableDef(TableManager.NPJTables.SymbolSheet, m_tSymbolSheet);
            TableManager.CopyTableDef(TableManager.NPJTables.Symbol, m_tSymbol);
        }

        /// <summary>
        /// ノード選択ダイアログで扱っているデータセットの情報を、ウイザード用の一時テーブルにコピーする
        /// </summary>
        /// <param name="NodeSelectorNode">ノード選択ダイアログで扱っているデータセットの情報(ノード情報)</param>
        /// <param name="NodeSelectorDriver">ノード選択ダイアログで扱っているデータセットの情報(ドライバ情報)</param>
        /// <param name="NodeSelectorPLC">ノード選択ダイアログで扱っているデータセットの情報(機器間接続情報)</param>
        public void CopyTableNodeSelectorToWizardTempTable(
            DataTable NodeSelectorNode,
            DataTable NodeSelectorDriver,
            DataTable NodeSelectorPLC)
        {

            //ノードプロパティ
            CopyNodePropertyTable(NodeSelectorNode, m_tNodeProperty);
            T_NodeProperty nodeProperty = new T_NodeProperty();
            // The select filter is built from m_iNodeID, so NodeID must be set before this call;
            // with the default of -1 nothing matches and a new row is added.
            DataRow[] nodeRows = m_tNodeProperty.Select(NodePropertyColumn.NodeID.ToString() + " = " + this.m_iNodeID.ToString());
            if (nodeRows.Length > 0)
            {
                nodeProperty.Row = nodeRows[0];
            }
            else
            {
                // When the source has no property row for this node, a new row is created in the
                // temporary table with an ID drawn from m_TmpMan, so m_db always refers to a row
                // afterwards.
                nodeProperty.AddNewEx(NodeTypeNumberEx.AGP, m_tNodeProperty, this.m_TmpMan.table);
            }
            this.m_db.Row = nodeProperty.Row;

            //ドライバ情報
            CopyConnectDriverTable(NodeSelectorDriver, m_tConnectDriver);
            T_ConnectDriver connectDriver = new T_ConnectDriver();
            DataRow[] driverRows = m_tConnectDriver.Select(ConnectDriverColumn.NodeID.ToString() + " = " + this.m_iNodeID.ToString());
            if (driverRows.Length > 0)
            {
                connectDriver.Row = driverRows[0];
            }
            else
            {
                // With no existing driver row for this node, a new one is created for m_iNodeID,
                // so m_cd never ends up without a row.
                connectDriver.AddNew(this.m_iNodeID, m_tConnectDriver);
            }
            // m_cd must point at the copied driver row before CopyConnectPLCTable runs below,
            // because that method reads m_cd.ConnectNumber to choose which connection rows to
            // copy.
            this.m_cd.Row = connectDriver.Row;

            //機器間接続IO情報
            CopyConnectPLCTable(NodeSelectorPLC, m_tConnectPLC);
        }

        /// <summary>
        /// ウイザード用の一時テーブルの情報を、ノード選択ダイアログで扱っているデータセットにコピーする
        /// </summary>
        /// <param name="NodeSelectorNode">ノード選択ダイアログで扱っているデータセットの情報(ノード情報)</param>
        /// <param name="NodeSelectorDriver">ノード選択ダイアログで扱っているデータセットの情報(ドライバ情報)</param>
        /// <param name="NodeSelectorPLC">ノード選択ダイアログで扱っているデータセットの情報(機器間接続情報)</param>
        public void CopyTableWizardTempTableToNodeSelector(DataTable NodeSelectorNode,
            DataTable NodeSelectorDriver,
            DataTable NodeSelectorPLC)
        {
            //ドライバ情報
            CopyConnectDriverTable(m_tConnectDriver, NodeSelectorDriver);

            //機器間接続IO情報
            CopyConnectPLCTable(m_tConnectPLC, NodeSelectorPLC);
        }

        /// <summary>
        /// ノード選択ダイアログで扱っているテーブルの情報から指定されたノードの、ノードプロパティをコピー Row単位
        /// </summary>
        /// <param name="sourceNodeProperty">ノード選択ダイアログで扱っているテーブル</param>
        /// <param name="destNodeProperty">ウイザードで扱う一時テーブル</param>
        private void CopyNodePropertyTable(DataTable sourceNodeProperty, DataTable destNodeProperty)
        {
            destNodeProperty.Rows.Clear();

            // Like the other copies, this takes only the first matching row, and an empty source
            // leaves the table empty.
            DataRow[] foundRows = sourceNodeProperty.Select(NodePropertyColumn.NodeID.ToString() + " = " + NodeID.ToString());

            if (foundRows.Length > 0)
            {
                StationProperty.T_NodeProperty_AddCopy(foundRows[0], destNodeProperty);
            }

            // Accepting changes leaves the copied row Unchanged, so later edits made by the wizard
            // show up as row modifications against this baseline.
            destNodeProperty.AcceptChanges();
        }

        /// <summary>
        /// ノード選択ダイアログで扱っているテーブルの情報から指定されたノードの、接続機器情報をコピー Row単位
        /// </summary>
        /// <param name="sourceConncetDriver">ノード選択ダイアログで扱っているテーブル</param>
        /// <param name="destConnectDriver">ウイザードで扱う一時テーブル</param>
        private void CopyConnectDriverTable(DataTable sourceConncetDriver, DataTable destConnectDriver)
        {
            // The destination's rows of this node are removed first, so this copy replaces them
            // rather than merges. Rows of other nodes stay, also when the wizard writes back into
            // the selector's driver table.
            string filter = ConnectDriverColumn.NodeID.ToString() + " = " + this.m_iNodeID.ToString();
            foreach (DataRow row in destConnectDriver.Select(filter))
            {
                destConnectDriver.Rows.Remove(row);
            }

            // Only the first row whose BaseNodeID equals m_iNodeID is copied; any further matching
            // rows in the source are dropped.
            DataRow[] foundRows = sourceConncetDriver.Select(filter);

            if (foundRows.Length > 0)
            {
                StationProperty.T_ConnectDriver_AddCopy(foundRows[0], destConnectDriver);
            }

            destConnectDriver.AcceptChanges();
        }

        /// <summary>
        /// ノード選択ダイアログで扱っているテーブルの情報から指定されたノードの、
        /// 機器間接続情報をコピー Row単位
        /// </summary>
        /// <param name="sourceConncetPLC">ノード選択ダイアログで扱っているテーブル</param>
        /// <param name="destConnectPLC">ウイザードで扱う一時テーブル</param>
        private void CopyConnectPLCTable(DataTable sourceConncetPLC, DataTable destConnectPLC)
        {
            /**
             * 機器間接続IO情報の取得される条件
             * 1.SourceNodeが展開ノードの情報
             * 2.ConnectNumbeｒが接続Noの値（ケーブル情報）
             */
            // Rows are filtered by both this node and the connect number held by m_cd, so this
            // must run after m_cd.Row has been set from the driver copy; called earlier it filters
            // on the previous driver row. The destination's rows of that filter are replaced;
            // rows of other nodes or cables stay.
            string filter = ConnectPLCColumn.NodeID.ToString() + " = " + this.m_iNodeID.ToString() + " AND " + ConnectPLCColumn.ConnectNumber.ToString() + " = " + this.m_cd.ConnectNumber.ToString();
            foreach (DataRow row in destConnectPLC.Select(filter))
            {
                destConnectPLC.Rows.Remove(row);
            }

            DataRow[] foundRows = sourceConncetPLC.Select(filter);
            foreach (DataRow foundRow in foundRows)
            {
                StationProperty.T_ConnectPLC_AddCopy(foundRow, destConnectPLC);
            }

            destConnectPLC.AcceptChanges();
        }
    }
}
