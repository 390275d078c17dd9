/*
 * Wraps one DataRow of the device cache table, by default TableManager.NPJTables.DeviceCashe, and
 * exposes its eight columns as typed properties. Each property is guarded so that a missing,
 * detached or deleted row returns a fixed default and ignores writes. A row is bound by SetRow
 * (lookup by CasheID), AddNew (which generates ID, CasheID and an unused default name) or Import,
 * and that bound row is the shared state every instance member works on. Delete, SetCacheRecords
 * and Marge move the T_DeviceCasheRecord rows that share this CasheID between the project table
 * and a working table, so CasheID must be readable before they run. Export and Import use the same
 * six-field order and the same text tables for the coded columns.
 */
using System;
using System.Data;
using System.Text;
using APSTEnv;
using ObsaTia.Data;
using ObsaTia.Interface;

namespace ObsaTia.Class
{
    /// <summary>
    /// デバイスキャッシュを管理するクラスです。
    /// </summary>
    public class T_DeviceCashe : IRowAccess
    {
        private DataRow m_dr;
        /// <summary>
        /// Text for StartTimming, where the array index equals the stored byte: 0 is Start
        /// (IsProServer), 1 is Auto (IsDeviceRead) and 2 is Self (IsNotStart). Both import and
        /// export depend on this order.
        /// </summary>
        private readonly string[] m_szTiming = { "Start", "Auto", "Self" };
        /// <summary>
        /// Text for EndControl: index 0, Self, stands for false and index 1, Auto, for true.
        /// </summary>
        private readonly string[] m_szEndControl = { "Self", "Auto" };
        /// <summary>
        /// Text for QuickestCheck: index 0, Polling, stands for false and index 1, Quickest, for
        /// true.
        /// </summary>
        private readonly string[] m_szCheck = { "Polling", "Quickest" };

        /// <summary>
        /// T_DeviceCashe コンストラクタ
        /// DataRow を自身で取得する場合に使用
        /// </summary>
        public T_DeviceCashe()
        {
            ;
        }
        /// <summary>
        /// T_DeviceCashe へ DataRow をセット or DataRow 取得
        /// </summary>
        public DataRow Row
        {
            get
            {
                return m_dr;
            }
            set
            {
                m_dr = value;
            }
        }

        public int ID           // T_DeviceCashe.ID
        {
            get
            {
                // Every column accessor repeats this guard. With no row, or with a row that is
                // Detached or Deleted, getters return a fixed default and setters do nothing. In
                // ADO.NET, reading the current values of a Deleted row throws.
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    return TableManager.GetIntValue(m_dr[0], -1);
                }
                return 0;
            }
            set
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    m_dr[0] = value;
                }
            }
        }
        /// <summary>
        /// キャッシュ ID 取得 / セット
        /// </summary>
        public int CasheID
        {
            get
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    return TableManager.GetIntValue(m_dr[1]);
                }
                return 0;
            }
            set
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    m_dr[1] = value;
                }
            }
        }
        /// <summary>
        /// キャッシュ名 取得 / セット
        /// </summary>
        public string CasheName
        {
            get
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    return TableManager.GetStringValue(m_dr[2]);
                }
                return "";
            }
            set    // 100文字以下
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    // An empty name is written as DBNull instead of an empty string.
                    if (value == "")
                        m_dr[2] = System.DBNull.Value;
                    else
                        m_dr[2] = value;
                }
            }
        }
        /// <summary>
        /// 計装開始タイミング 取得 / セット
        /// </summary>
        public byte StartTimming
        {
            get
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    // The second argument passed here is 1, which is also the value returned when
                    // no row is usable. EndTime pairs its calls the same way with 30, and
                    // PollingSpeed with 1000.
                    return TableManager.GetByteValue(m_dr[3], 1);
                }
                return 1;
            }
            set
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    m_dr[3] = value;
                }
            }
        }
        /// <summary>
        /// 計装開始時に PRO システム Start を行う / 設定する (StartTimming と同じ)
        /// </summary>
        public bool IsProServer
        {
            get
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    // IsProServer, IsDeviceRead and IsNotStart are views of column 3 for the
                    // values 0, 1 and 2, so at most one of them is true for a row. When no row is
                    // usable, only IsDeviceRead returns true, which matches StartTimming's default
                    // of 1.
                    return (TableManager.GetByteValue(m_dr[3]) == 0);
                }
                return false;
            }
            set
            {
                // Setting true writes the matching code to column 3, which turns the other two
                // views off. Setting false changes nothing, so leaving a mode means setting
                // another mode to true. IsDeviceRead and IsNotStart behave the same way.
                if (m_dr != null)
                {
                    if (value == true && m_dr.RowState != System.Data.DataRowState.Detached
                            && m_dr.RowState != System.Data.DataRowState.Deleted)
                    {
                        m_dr[3] = (byte)0;
                    }
                }
            }
        }
        /// <summary>
        /// 計装開始時にデバイスの読み込みを行う / 設定する (StartTimming と同じ)
        /// </summary>
        public bool IsDeviceRead
        {
            get
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    return (TableManager.GetByteValue(m_dr[3]) == 1);
                }
                return true;
            }
            set
            {
                if (m_dr != null)
                {
                    if (value == true && m_dr.RowState != System.Data.DataRowState.Detached
                            && m_dr.RowState != System.Data.DataRowState.Deleted)
                    {
                        m_dr[3] = (byte)1;
                    }
                }
            }
        }
        /// <summary>
        /// 計装開始時に計装を開始しない / 設定する (StartTimming と同じ)
        /// </summary>
        public bool IsNotStart
        {
            get
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    return (TableManager.GetByteValue(m_dr[3]) == 2);
                }
                return false;
            }
            set
            {
                if (m_dr != null)
                {
                    if (value == true && m_dr.RowState != System.Data.DataRowState.Detached
                            && m_dr.RowState != System.Data.DataRowState.Deleted)
                    {
                        m_dr[3] = (byte)2;
                    }
                }
            }
        }
        /// <summary>
        /// 計装の終了制御 取得 / セット（true は自動終了）
        /// </summary>
        public bool EndControl
        {
            get
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    // True means automatic end and is exported as Auto; false is exported as Self.
                    return TableManager.GetBoolValue(m_dr[4]);
                }
                return false;
            }
            set
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    m_dr[4] = value;
                }
            }
        }
        /// <summary>
        /// 計装終了までの検出時間（分） 取得 / セット
        /// </summary>
        public int EndTime
        {
            get
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    return TableManager.GetIntValue(m_dr[5], 30);
                }
                return 30;
            }
            set
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    m_dr[5] = value;
                }
            }
        }
        /// <summary>
        /// 検出速度優先モード で計装する / 設定する
        /// CycleCheck の反対のフラグなので注意
        /// </summary>
        public bool QuickestCheck
        {
            get
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    return TableManager.GetBoolValue(m_dr[6]);
                }
                return false;
            }
            set
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    m_dr[6] = value;
                }
            }
        }
        /// <summary>
        /// 常時実測モード で計装する / 設定する (QuickestCheck と同じ)
        /// </summary>
        public bool AllwaysCheck
        {
            get
            {
                // AllwaysCheck is another name for QuickestCheck, and CycleCheck is its negation,
                // so all three read column 6.
                return QuickestCheck;
            }
            set
            {
                if (m_dr != null)
                {
                    // Only true is acted on. AllwaysCheck = true sets QuickestCheck, CycleCheck =
                    // true clears it, and assigning false to either is ignored.
                    if (value == true)
                    {
                        QuickestCheck = true;
                    }
                }
            }
        }
        /// <summary>
        /// 周期検出モード で計装する / 設定する
        /// </summary>
        public bool CycleCheck
        {
            get
            {
                return !QuickestCheck;
            }
            set
            {
                if (m_dr != null)
                {
                    if (value == true)
                    {
                        QuickestCheck = false;
                    }
                }
            }
        }
        /// <summary>
        /// ポーリング基準速度（ms） 取得 / セット
        /// </summary>
        public int PollingSpeed
        {
            get
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    return TableManager.GetIntValue(m_dr[7], 1000);
                }
                return 1000;
            }
            set
            {
                if (m_dr != null && m_dr.RowState != System.Data.DataRowState.Detached
                        && m_dr.RowState != System.Data.DataRowState.Deleted)
                {
                    m_dr[7] = value;
                }
            }
        }
        /// <summary>
        /// ポーリング基準速度（秒） 取得 / セット
        /// </summary>
        public decimal PollingSpeedSecond
        {
            get
            {
                // Decimal division keeps the fraction, so 1500 ms reads as 1.5.
                return (decimal)PollingSpeed / 1000;
            }
            set
            {
                // The int cast truncates toward zero, so 1.2345 s is stored as 1234 ms. The write
                // goes through PollingSpeed and its row guard.
                PollingSpeed = (int)(value * 1000);
            }
        }

        /// <summary>
        /// メンバの DataRow を取得する (usage read only)
        /// </summary>
        /// <param name="CasheID">検索する CasheID</param>
        public void SetRow(object CasheID)
        {
            SetRow(CasheID, TableManager.NPJTables.DeviceCashe);
        }

        /// <summary>
        /// メンバの DataRow を取得する (usage read only)
        /// </summary>
        /// <param name="CasheID">検索する CasheID</param>
        /// <param name="table">対象とする DataTable</param>
        public void SetRow(object CasheID, System.Data.DataTable table)
        {
            // Replaces the bound row with the first row whose CasheID matches, or with null when
            // none does. After a null result every getter returns its default.
            Row = GetRow(CasheID, table);
        }

        /// <summary>
        /// 新規のレコードを追加しメンバの DataRow へセットする
        /// </summary>
        public void AddNew()
        {
            AddNew(TableManager.NPJTables.DeviceCashe, TableManager.NPJTables.UsedIDTable);
        }

        /// <summary>
        /// 新規のレコードを追加しメンバの DataRow へセットする
        /// </summary>
        /// <param name="table">対象とする DataTable</param>
        /// <param name="used_id_table">使用済み ID の DataTable</param>
        public void AddNew(DataTable table, DataTable used_id_table)
        {
            // The value array is sized by the column count of TableManager.NPJTables.DeviceCashe.
            // Its slots follow the column indexes the accessors use.
            object[] objs = new object[TableManager.NPJTables.DeviceCashe.Columns.Count];
            // ID is one above the largest ID found in the project table or in table (see
            // GetMaxID(table)); for example, a maximum of 7 gives 8.
            objs[0] = GetMaxID(table) + 1;
            T_UsedIDTable tUsedIDTable = new T_UsedIDTable();
            tUsedIDTable.SetRow(used_id_table);
            // CasheID comes from PlusCasheID on a T_UsedIDTable bound to used_id_table, not from
            // GetMaxCasheID.
            objs[1] = tUsedIDTable.PlusCasheID();
            // The name comes from GetDefaultName(table); for example, Cache3 when Cache1 and
            // Cache2 already exist.
            objs[2] = GetDefaultName(table);
            // A new row starts with StartTimming 0 (Start, so IsProServer is true), EndControl
            // false, EndTime 30, QuickestCheck false (Polling) and PollingSpeed 1000 ms. The
            // unbound getter default for StartTimming is 1 instead of 0.
            objs[3] = 0;
            objs[4] = false;
            objs[5] = 30;
            objs[6] = false;
            objs[7] = 1000;
            // Rows.Add returns the added row, which becomes m_dr in the Added state, so the
            // accessors can write to it right away.
            Row = table.Rows.Add(objs);         // メンバの DataRow へセットする
        }

        /// <summary>
        /// 指定した DataRow へ自身の DataRow データをコピーします。
        /// ID 列はコピーしません。
        /// </summary>
        /// <param name="target">コピー先となる DataRow</param>
        public bool CopyTo(System.Data.DataRow target)
        {
            if (Row != null && target != null)
            {
                // Copies each column except index 0 (ID), up to the shorter of the two rows. The
                // target keeps its own ID while CasheID and every setting are overwritten.
                for (int i = 0; i < Row.ItemArray.Length && i < target.ItemArray.Length; i++)
                {
                    if (i != 0)
                    {
                        target[i] = Row[i];
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// メンバの DataRow の削除
        /// </summary>
        public void Delete()
        {
            Delete(TableManager.NPJTables.DeviceCasheRecord);
        }

        /// <summary>
        /// メンバの DataRow の削除
        /// デバイスキャッシュレコードも削除できる
        /// </summary>
        /// <param name="table">対象とする DataTable</param>
        public void Delete(DataTable table)
        {
            if (m_dr != null)
            {
                T_DeviceCasheRecord record = new T_DeviceCasheRecord();
                // CasheID is read here, before m_dr.Delete below. Once the row is Deleted, the
                // guarded getter would return 0 and this lookup would match nothing.
                DataRow[] rows = table.Select(DeviceCasheRecordColumn.CasheID + " = " + this.CasheID);
                for (int i = 0; i < rows.Length; i++)
                {
                    record.Row = rows[i];
                    record.Delete();
                    // Committing after each deletion makes the deleted record rows leave table.
                    table.AcceptChanges();
                }
                // The cache row itself gets no AcceptChanges here, so its removal is committed by
                // whatever later accepts the table's changes. A row still in the Added state is
                // removed at once by Delete.
                m_dr.Delete();
            }
        }


        /// <summary>
        /// 指定された table にメンバの DataRow をレコード追加する
        /// </summary>
        /// <param name="table">対象とする DataTable</param>
        public void SetCacheRecords(DataTable table)
        {
            // table is emptied first, so it ends empty when TableManager is not initialized or no
            // row is bound.
            table.Rows.Clear();
            if (TableManager.IsInitialized && m_dr != null)
            {
                T_DeviceCasheRecord record = new T_DeviceCasheRecord();			    // 同じ変数を使用すると、参照が変わってしまう
                T_DeviceCasheRecord record_copy = new T_DeviceCasheRecord();
                DataRow[] rows = TableManager.NPJTables.DeviceCasheRecord.Select(DeviceCasheRecordColumn.CasheID + " = " + CasheID);
                for (int i = 0; i < rows.Length; i++)
                {
                    record.Row = rows[i];
                    // record walks the source rows while each AddNew(table) rebinds record_copy to
                    // a fresh row, so every pass produces one new copy.
                    record_copy.AddNew(table);
                    record.CopyTo(record_copy.Row);
                }
            }
            // AcceptChanges marks the copied rows Unchanged, so change tracking on table only sees
            // edits made after this point.
            table.AcceptChanges();
            return;
        }

        /// <summary>
        /// 指定された table 内にメンバの DataRow に関するレコードがあるかを検索し
        /// ない場合はレコード削除  ある場合は上書きコピーを行う
        /// </summary>
        /// <param name="table">対象とする DataTable</param>
        public void Marge(DataTable table)
        {
            // Merges in two passes keyed on record ID within this CasheID. For example, project
            // records 1, 2 and 3 with working records 2, 3 and 4 end with 1 deleted, 2 and 3
            // overwritten, and 4 added.
            if (TableManager.IsInitialized && m_dr != null)
            {
                T_DeviceCasheRecord record = new T_DeviceCasheRecord();
                T_DeviceCasheRecord record_set = new T_DeviceCasheRecord();
                DataRow[] rows = TableManager.NPJTables.DeviceCasheRecord.Select(DeviceCasheRecordColumn.CasheID + " = " + CasheID);
                for (int i = 0; i < rows.Length; i++)
                {
                    record.Row = rows[i];
                    // The first pass looks up each project record by ID in table. A project record
                    // with no counterpart there is deleted and committed at once.
                    record_set.SetRow(record.ID, table);
                    if (record_set.Row == null)
                    {
                        record.Delete();
                        TableManager.NPJTables.DeviceCasheRecord.AcceptChanges();
                    }
                }

                // The second pass walks the working rows of this CasheID and looks each one up
                // with the one-argument SetRow. When none is found, AddNew creates a record, and
                // CopyTo then writes the working values onto it.
                rows = table.Select(DeviceCasheRecordColumn.CasheID + " = " + CasheID);
                for (int i = 0; i < rows.Length; i++)
                {
                    record.Row = rows[i];
                    record_set.SetRow(record.ID);
                    if (record_set.Row == null)
                    {
                        record_set.AddNew();
                    }
                    record.CopyTo(record_set.Row);
                }
            }
            return;
        }

        /// <summary>
        /// エクスポート項目の見出しを取得します。
        /// </summary>
        /// <returns>エクスポート項目</returns>
        public string[] GetExportTitle()
        {
            // The six headings follow the order of GetExportValue and of the fields Import reads:
            // name, start timing, end control, end time, check mode and polling speed.
            string[] sExport = new String[6];
            sExport[0] = StringManager.GetString(SMK.Exp_DeviceCashe_CasheName);
            sExport[1] = StringManager.GetString(SMK.Exp_DeviceCashe_StartTimming);
            sExport[2] = StringManager.GetString(SMK.Exp_DeviceCashe_EndControl);
            sExport[3] = StringManager.GetString(SMK.Exp_DeviceCashe_EndTime);
            sExport[4] = StringManager.GetString(SMK.Exp_DeviceCashe_QuickestCheck);
            sExport[5] = StringManager.GetString(SMK.Exp_DeviceCashe_PollingSpeed);
            return sExport;
        }

        /// <summary>
        /// エクスポートファイルの列の幅を取得します。
        /// </summary>
        /// <returns>エクスポートファイルの列の幅</returns>
        public string[] GetExportTitleColumnWidth()
        {
            // Widths are read through the same string keys with .ColumnWidth appended, so this
            // array lines up one-to-one with GetExportTitle.
            string szSuffix = ".ColumnWidth";
            string[] sExport = new String[6];
            sExport[0] = StringManager.GetString(SMK.Exp_DeviceCashe_CasheName + szSuffix);
            sExport[1] = StringManager.GetString(SMK.Exp_DeviceCashe_StartTimming + szSuffix);
            sExport[2] = StringManager.GetString(SMK.Exp_DeviceCashe_EndControl + szSuffix);
            sExport[3] = StringManager.GetString(SMK.Exp_DeviceCashe_EndTime + szSuffix);
            sExport[4] = StringManager.GetString(SMK.Exp_DeviceCashe_QuickestCheck + szSuffix);
            sExport[5] = StringManager.GetString(SMK.Exp_DeviceCashe_PollingSpeed + szSuffix);
            return sExport;
        }
        /// <summary>
        /// エクスポートファイルの文字列列を取得します。
        /// </summary>
        /// <returns>エクスポートファイルの文字列列</returns>
        public object[] GetExportValue()
        {
            object[] objs = new object[6];
            objs[0] = CasheName;
            // Coded values are written as text: StartTimming 1 becomes Auto, EndControl false
            // becomes Self, and QuickestCheck false becomes Polling. An example row is
            // Cache1,Auto,Self,30,Polling,1000.
            objs[1] = ConvertStartTimming(StartTimming);
            objs[2] = ConvertEndControl(EndControl);
            objs[3] = EndTime;
            objs[4] = ConvertQuickestCheck(QuickestCheck);
            objs[5] = PollingSpeed;
            return objs;
        }

        /// <summary>
        /// インポートファイルの文字列列を取得します。
        /// </summary>
        /// <param name="sz">文字列列</param>
        public void Import(string sz)
        {
            // The bound row is cleared first, so a line that is skipped or fails before AddNew
            // leaves this instance with no row.
            Row = null;
            object[] objs = new object[6];
            // Fields are split on commas with no quoting. A name containing a comma makes the
            // field count differ from six, and such a line is ignored with no warning.
            string[] sValues = sz.Split(',');
            if (sValues.Length == objs.Length)
            {
                try
                {
                    // 検査する
                    objs[0] = sValues[0];
                    // All six fields are parsed before AddNew runs, so a FormatException or
                    // OverflowException from Convert.ToInt32 reaches the catch without adding a
                    // row. Text matching ignores case; unknown end-control or check text gives
                    // false.
                    objs[1] = ConvertStartTimming(sValues[1]);
                    objs[2] = ConvertEndControl(sValues[2]);
                    objs[3] = System.Convert.ToInt32(sValues[3]);
                    objs[4] = ConvertQuickestCheck(sValues[4]);
                    objs[5] = System.Convert.ToInt32(sValues[5]);

                    // AddNew writes the generated ID, CasheID, default name and defaults, and the
                    // parsed values then overwrite them. For example,
                    // Cache5,auto,AUTO,15,quickest,500 gives timing 1, EndControl true, EndTime
                    // 15, QuickestCheck true and PollingSpeed 500.
                    AddNew();
                    CasheName = (string)objs[0];
                    StartTimming = (byte)objs[1];
                    EndControl = (bool)objs[2];
                    EndTime = (int)objs[3];
                    QuickestCheck = (bool)objs[4];
                    PollingSpeed = (int)objs[5];
                }
                catch
                {
                    // 警告するのみ。
                    MessageManager.WarningMessage(MMK.IMPORT, MMK.IMPORT_ERROR, StringManager.GetString(SMK.DeviceCache), sz);
                }
            }
        }

        private byte ConvertStartTimming(string szTiming)
        {
            for (int i = 0; i < m_szTiming.Length; ++i)
            {
                if (m_szTiming[i].ToUpper() == szTiming.ToUpper())
                {
                    return (byte)i;
                }
            }
            // Text not found in m_szTiming maps to 2, the Self code.
            return 2;
        }

        private string ConvertStartTimming(byte bTiming)
        {
            // A code outside the table gives an empty string, which exports as an empty field.
            if (bTiming >= 0 && bTiming < m_szTiming.Length)
            {
                return m_szTiming[bTiming];
            }
            return "";
        }

        private string ConvertEndControl(bool bEnd)
        {
            if (bEnd == true)
            {
                return m_szEndControl[1];
            }
            else
            {
                return m_szEndControl[0];
            }
        }

        private bool ConvertEndControl(string szEnd)
        {
            for (int i = 0; i < m_szEndControl.Length; ++i)
            {
                if (m_szEndControl[i].ToUpper() == szEnd.ToUpper())
                {
                    if (i == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private string ConvertQuickestCheck(bool bCheck)
        {
            if (bCheck == true)
            {
                return m_szCheck[1];
            }
            else
            {
                return m_szCheck[0];
            }
        }

        private bool ConvertQuickestCheck(string szCheck)
        {
            for (int i = 0; i < m_szCheck.Length; ++i)
            {
                if (m_szCheck[i].ToUpper() == szCheck.ToUpper())
                {
                    if (i == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 指定された CasheID に関する DataRow を返す
        /// </summary>
        /// <param name="CasheID">検索する CasheID</param>
        /// <returns></returns>
        public static DataRow GetRow(object CasheID)
        {
            return GetRow(CasheID, TableManager.NPJTables.DeviceCashe);
        }

        /// <summary>
        /// 指定された CasheID に関する DataRow を返す
        /// </summary>
        /// <param name="CasheID">検索する CasheID</param>
        /// <param name="table">対象とする DataTable</param>
        /// <returns></returns>
        public static DataRow GetRow(object CasheID, DataTable table)
        {
            if (TableManager.IsInitialized)
            {
                // An empty key returns null without querying. The key is inserted unquoted into
                // the filter, so it has to be numeric text.
                if (CasheID.ToString() != "")
                {
                    DataRow[] rows = table.Select(DeviceCasheColumn.CasheID + " = " + CasheID);
                    if (rows.Length > 0)
                    {
                        return rows[0];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// DeviceCashe の DataTable の ID フィールドの最大値を返します。
        /// </summary>
        /// <returns>DeviceCashe の DataTable の ID フィールドの最大値</returns>
        public static int GetMaxID()
        {
            if (TableManager.IsInitialized)
            {
                // Sorts all rows by ID in descending order with an empty filter and takes the
                // first. An empty table or an uninitialized TableManager gives 0.
                DataRow[] rows = TableManager.NPJTables.DeviceCashe.Select("", DeviceCasheColumn.ID + " DESC");
                if (rows.Length > 0)
                {
                    return TableManager.GetIntValue(rows[0][0]);
                }
            }
            return 0;
        }

        /// <summary>
        /// DeviceCashe の DataTable の ID フィールドの最大値を返します。
        /// </summary>
        /// <param name="table">対象とする DataTable</param>
        /// <returns>DeviceCashe の DataTable の ID フィールドの最大値</returns>
        public static int GetMaxID(System.Data.DataTable table)
        {
            int max = GetMaxID();
            // When table is a separate working table, only its rows with an ID above the project
            // maximum are considered, so the result is the larger of the two maxima. For example,
            // a project maximum of 5 with working IDs 3 and 7 gives 7, while working IDs 3 and 4
            // give 5.
            if (table != null && TableManager.NPJTables.DeviceCashe.Equals(table) == false)
            {
                DataRow[] rows = table.Select(DeviceCasheColumn.ID + " > " + max, DeviceCasheColumn.ID + " DESC");
                if (rows.Length > 0)
                {
                    return TableManager.GetIntValue(rows[0][0]);
                }
            }
            return max;
        }

        /// <summary>
        /// DeviceCashe の DataTable の CasheID フィールドの最大値を返します。
        /// </summary>
        /// <returns>DeviceCashe の DataTable の CasheID フィールドの最大値</returns>
        public static int GetMaxCasheID()
        {
            if (TableManager.IsInitialized)
            {
                DataRow[] rows = TableManager.NPJTables.DeviceCashe.Select("", DeviceCasheColumn.CasheID + " DESC");
                if (rows.Length > 0)
                {
                    return TableManager.GetIntValue(rows[0][1]);
                }
            }
            return 0;
        }

        /// <summary>
        /// DeviceCashe の DataTable の CasheID フィールドの最大値を返します。
        /// </summary>
        /// <param name="table">対象とする DataTable</param>
        /// <returns>DeviceCashe の DataTable の CasheID フィールドの最大値</returns>
        public static int GetMaxCasheID(System.Data.DataTable table)
        {
            int max = GetMaxCasheID();
            if (table != null && TableManager.NPJTables.DeviceCashe.Equals(table) == false)
            {
                // Same pattern as GetMaxID(table), applied to CasheID in column 1.
                DataRow[] rows = table.Select(DeviceCasheColumn.CasheID + " > " + max, DeviceCasheColumn.CasheID + " DESC");
                if (rows.Length > 0)
                {
                    return TableManager.GetIntValue(rows[0][1]);
                }
            }
            return max;
        }

        /// <summary>
        /// デバイスキャッシュ名を返す
        /// Cache1から連番
        /// </summary>
        /// <returns>デバイスキャッシュ名</returns>
        public static string GetDefaultName()
        {
            return GetDefaultName(TableManager.NPJTables.DeviceCashe);
        }

        /// <summary>
        /// デバイスキャッシュ名を返す
        /// Cache1から連番
        /// </summary>
        /// <param name="table">対象とする DataTable</param>
        /// <returns>デバイスキャッシュ名</returns>
        public static string GetDefaultName(System.Data.DataTable table)
        {
            return GetDefaultName("Cache", table);
        }

        /// <summary>
        /// デバイスキャッシュ名を返す
        /// basename + 1から連番
        /// </summary>
        /// <param name="basename">ベース名称</param>
        /// <returns>デバイスキャッシュ名</returns>
        public static string GetDefaultName(string basename)
        {
            return GetDefaultName(basename, TableManager.NPJTables.DeviceCashe);
        }

        /// <summary>
        /// デバイスキャッシュ名を返す
        /// basename + 1から連番
        /// </summary>
        /// <param name="basename">ベース名称</param>
        /// <param name="table">対象とする DataTable</param>
        /// <returns>デバイスキャッシュ名</returns>
        public static string GetDefaultName(string basename, System.Data.DataTable table)
        {
            string szDefault = basename;
            int nNo = 0;
            bool bIsAlready = true;
            // If TableManager is not initialized, the loop is skipped and nNo stays 0, so the
            // result is basename followed by 0, for example Cache0.
            if (TableManager.IsInitialized)
            {
                while (bIsAlready)
                {
                    nNo++;
                    // Each candidate basename plus n, counting up from 1, must be absent from the
                    // CasheDevName column of the project table and, when table is a different
                    // table, from table too. For example, Cache1 and Cache2 in the project with
                    // Cache3 in table give Cache4.
                    if (TableManager.NPJTables.DeviceCashe.Select(DeviceCasheColumn.CasheDevName + " = '" + (szDefault + nNo) + "'").Length == 0)
                    {
                        if (table != null && TableManager.NPJTables.DeviceCashe.Equals(table) == false)
                        {
                            if (table.Select(DeviceCasheColumn.CasheDevName + " = '" + (szDefault + nNo) + "'").Length == 0)
                            {
                                bIsAlready = false;
                            }
                        }
                        else
                        {
                            bIsAlready = false;
                        }
                    }
                }
            }
            return (szDefault + nNo);
        }
    }
}
