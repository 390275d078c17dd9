/*
 * Checks one symbol sheet's node and machine for symbol names that repeat and for bit or word
 * device ranges that overlap, then writes both findings to a CSV file the user picks. Check first
 * clears every name error flag, loads name rows from a local and a global set of sheets into two
 * name tables, sorts each by full name and groups equal neighbours into reports, setting the error
 * flag on those symbols. It then builds a bit and a word address table, one row per symbol or
 * array group, with hex address forms used as the view sort. OutPut asks for a file, marks each
 * sorted address row whose start falls in the range of the row before it, and writes a header, the
 * name sections and both address sections. The report lists, key tables and four data tables are
 * instance state shared by the two phases, so Check must run before OutPut on the same object.
 */
#region Using Directives

using System;
using System.Data;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;



using APSTEnv;
using APSTLw;

#endregion

namespace ObsaTia.Class.Symbol
{
    /// <summary>
    /// One instance serves one check of one symbol sheet: the constructor fixes the sheet and makes
    /// the empty tables, Check fills the report lists and tables, and OutPut reads them back and
    /// writes the file.
    /// </summary>
    public class DuplicationRenamingAmountCheckWriter
    {
        static Lw lw = new Lw("DuplicationReport");

        /// <summary>
        /// One line of the name report: a full symbol name and the sheets it appears on, each sheet
        /// once, in the order found.
        /// </summary>
        class DuplicationReport
        {
            /// <summary>
            /// Set by the constructor; CreateDuplicationReport passes the full name here as well,
            /// and only FullName and the sheet list reach the written line.
            /// </summary>
            public string Name = "";
            /// <summary>
            /// Serves as the report's key in the caller's key table and as the first column of the
            /// written line.
            /// </summary>
            public string FullName = "";
            /// <summary>
            /// Sheet names in first-seen order; ToWriteLineString writes them after FullName in
            /// this order.
            /// </summary>
            public ArrayList DuplicateSheetList = new ArrayList(10);
            /// <summary>
            /// Holds the sheet names already in DuplicateSheetList, so a sheet is never listed
            /// twice.
            /// </summary>
            Hashtable htDuplicateSheetList = new Hashtable(10);

            /// <summary>
            /// The sheet of the earlier row in the sorted name table is added first, so it is
            /// always the first sheet listed in the written line.
            /// </summary>
            public DuplicationReport(string org_sheet_name, string duplicate_sheet_name, string name, string fullname)
            {
                DuplicateSheetList.Add(org_sheet_name);
                // The hashtable is still empty here, so this Add cannot meet a duplicate key and
                // throw.
                htDuplicateSheetList.Add(org_sheet_name, fullname);
                // The empty branch is taken when the second sheet equals the first; nothing is
                // added then.
                if (htDuplicateSheetList.ContainsKey(duplicate_sheet_name)) { }
                else
                {
                    DuplicateSheetList.Add(duplicate_sheet_name);
                    htDuplicateSheetList.Add(duplicate_sheet_name, fullname);
                }

                // Name and FullName are set after the sheets, from the arguments as given.
                Name = name;
                FullName = fullname;
            }

            /// <summary>
            /// Keeps first-seen order; a sheet name already held leaves both the list and the
            /// hashtable unchanged, so callers may pass any sheet again.
            /// </summary>
            public void AddDuplicateSheet(string sheet_name)
            {
                if (htDuplicateSheetList.ContainsKey(sheet_name)) { }
                else
                {
                    htDuplicateSheetList.Add(sheet_name, FullName);
                    DuplicateSheetList.Add(sheet_name);
                }
            }

            /// <summary>
            /// Makes "FullName,sheet1,sheet2,…". Nothing is quoted, so a comma inside a name or
            /// sheet shifts the columns.
            /// </summary>
            public string ToWriteLineString()
            {
                // Example: FullName "A.B" found on sheets S1 and S2 gives the line "A.B,S1,S2".
                string wline = FullName;

                foreach (string name in DuplicateSheetList)
                {
                    wline += "," + name;
                }

                return wline;
            }


        }


        /// <summary>
        /// Typed view over a row of a name-check table. Set Row before reading any property.
        /// </summary>
        class NameDataFrom
        {
            /// <summary>
            /// Null until Row is set. Each property reads this row by the numeric position of its
            /// EnumDuplicationNameField member, which matches the column order made in
            /// CreateDuplicationNameDataTable.
            /// </summary>
            DataRow m_dr;


            public NameDataFrom() { }
            /// <summary>
            /// Repointing Row lets one wrapper walk many rows, as CreateDuplicationReport does with
            /// its two wrappers.
            /// </summary>
            public DataRow Row
            {
                get { return this.m_dr; }
                set { this.m_dr = value; }
            }

            /// <summary>
            /// Column 1 of the name table, filled from GetFullName in SetDuplicationNameDataTable.
            /// </summary>
            public string FullName
            {
                get { return (string)this.m_dr[(int)EnumDuplicationNameField.FullName]; }
                set { this.m_dr[(int)EnumDuplicationNameField.FullName] = value; }

            }
            /// <summary>
            /// Column 0 of the name table, the sheet's display name.
            /// </summary>
            public string SheetName
            {
                get { return (string)this.m_dr[(int)EnumDuplicationNameField.SheetName]; }
                set { this.m_dr[(int)EnumDuplicationNameField.SheetName] = value; }
            }
            /// <summary>
            /// Column 2 holds the symbol's own row from the project table, so after sorting a flag
            /// can be set back on the symbol through a T_Symbol wrapper.
            /// </summary>
            public DataRow SymbolRow
            {
                get { return (DataRow)this.m_dr[(int)EnumDuplicationNameField.DataRow]; }
                set { this.m_dr[(int)EnumDuplicationNameField.DataRow] = value; }
            }

        }



        /// <summary>
        /// One bit or word range. ToObjects turns it into a row of an address table.
        /// </summary>
        class DuplicationAddressReport
        {
            /// <summary>
            /// False when the report is built; the overlap pass in OutPut writes the real value
            /// into the table row.
            /// </summary>
            public bool Err = false;
            public string StartAddress = "";
            public string EndAddress = "";
            /// <summary>
            /// The symbol's data type number as a short; DeviceKindName holds the name of the same
            /// value.
            /// </summary>
            public short Type = 0;
            public string Name = "";
            /// <summary>
            /// True for rows made from an array group; the check pass then swaps DeviceKindName for
            /// the array kind text.
            /// </summary>
            public bool IsDimension = false;
            public string SymbolSheetName = "";
            public string DeviceKindName = "";
            /// <summary>
            /// The symbol's machine ID written out as text.
            /// </summary>
            public string MachineNoName = "";
            /// <summary>
            /// Filled by the native conversion; these two fields, not the display addresses, set
            /// the sort order of the table views.
            /// </summary>
            public string StartAddress_HexString = "";
            public string EndAddress_HexString = "";


            /// <summary>
            /// Native conversion of a device string, for the data kind wAppKind, into a hex address
            /// written to owsATdrHEX, using the handle and connect point that GetHandle picks.
            /// </summary>
            [DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
            static extern UInt32 StringToATAdrsHEXW(UInt32 handle, ref PDrvConPoint driver_connect_point, UInt16 wAppKind, string wsDevStr, StringBuilder owsATdrHEX);


            /// <summary>
            /// Looks up the handle and connect point again on each call, so setting both the start
            /// and the end form does two lookups and two native conversions.
            /// </summary>
            string Get_HexString(string DLLName, byte NodeType, int MachineID, UInt16 wAppKind, int InnerModel, string wsDevStr)
            {
                UInt32 handle = 0;
                PDrvConPoint driver_connect_point = new PDrvConPoint(0,0,0);
                // The out arguments replace the defaults set just above.
                GetHandle(DLLName, NodeType, MachineID, InnerModel, out handle, out driver_connect_point);

                // Buffer sized for the hex address that the native call writes back.
                StringBuilder hexString = new StringBuilder(257);
                // A return of 0 means the conversion worked. Any other result gives an empty
                // string, which then sorts first in the device views.
                if (StringToATAdrsHEXW(handle, ref driver_connect_point, wAppKind, wsDevStr, hexString) == 0)
                {
                    return hexString.ToString();
                }
                return "";
            }
            /// <summary>
            /// Example: MachineID -1 with node type 0 uses the handle for "&gt;PS" and a connect
            /// point carrying only the model; MachineID 5 with node type 1 uses the PLC list handle
            /// and that machine's connect point; node type 0 with a real machine keeps an all-zero
            /// connect point.
            /// </summary>
            static void GetHandle(string DLLName, byte NodeType, int MachineID, int InnerModel, out UInt32 handle, out PDrvConPoint driver_connect_point)
            {
                // Defaults that stay in place on any path that does not set them; for example
                // MachineID -1 with node type 3 leaves the handle at 0.
                handle = 0;
                driver_connect_point = new PDrvConPoint(0, 0, 0);

                // A MachineID of -1 with a node type other than 2 uses a handle chosen by node
                // type and the inner model. Otherwise the handle comes from the PLC list. Only
                // node type 1 also gets the drive connection point for the machine.
                if ((MachineID == -1) && (NodeType != 2))
                {
                    switch(NodeType)
                    {
                        case 0:
                            handle = LibWrap.DllNameToPLCHandleExW(">PS");
                            break;
                        case 1:
                            handle = LibWrap.DllNameToPLCHandleExW(">AGP");
                            break;
                    }

                    // Only the model is put in the connect point here; the extension and tag file
                    // IDs stay 0.
                    driver_connect_point.m_wModel = (ushort)InnerModel;
                    return;
                }


                // Node type 2, or any machine ID other than -1, takes the handle from the PLC list
                // by DLL name and node type.
                handle = T_PLCList.GetHandle(DLLName, NodeType);

                if (NodeType == 1)
                {
                    driver_connect_point = T_ConnectPLC.GetDrvConnectPoint(MachineID);
                }
            }

            /// <summary>
            /// Converts StartAddress, so StartAddress must be set before this call; the callers set
            /// both addresses first.
            /// </summary>
            public void SetStartAddress_HexString(T_Symbol target_symbol)
            {
                this.StartAddress_HexString = Get_HexString(target_symbol.GetDLLName(), target_symbol.NodeType, target_symbol.MachineID, (ushort)target_symbol.Property, target_symbol.GetInternalModel(), StartAddress);
            }

            /// <summary>
            /// Converts EndAddress, so EndAddress must be set before this call.
            /// </summary>
            public void SetEndAddress_HexString(T_Symbol target_symbol)
            {
                this.EndAddress_HexString = Get_HexString(target_symbol.GetDLLName(), target_symbol.NodeType, target_symbol.MachineID, (ushort)target_symbol.Property, target_symbol.GetInternalModel(), EndAddress);
            }




            public DuplicationAddressReport() { }


            /// <summary>
            /// Returns the values in column order, as DataRowCollection.Add(object[]) expects.
            /// </summary>
            public object[] ToObjects()
            {
                // Sized by the last field of the enum, so the array indexes line up with the
                // columns made in CreateDuplicationAddressDataTable. A new field must be added at
                // the end of the enum.
                object[] objs = new object[(int)EnumDuplicationAddField.EndAddress_HexString + 1];
                objs[(int)EnumDuplicationAddField.Err] = this.Err;
                objs[(int)EnumDuplicationAddField.StartAddress] = this.StartAddress;
                objs[(int)EnumDuplicationAddField.EndAddress] = this.EndAddress;
                objs[(int)EnumDuplicationAddField.Type] = this.Type;
                objs[(int)EnumDuplicationAddField.Name] = this.Name;
                objs[(int)EnumDuplicationAddField.IsDimension] = this.IsDimension;
                objs[(int)EnumDuplicationAddField.SymbolSheetName] = this.SymbolSheetName;
                objs[(int)EnumDuplicationAddField.DeviceKindName] = this.DeviceKindName;
                objs[(int)EnumDuplicationAddField.MachineNoName] = this.MachineNoName;
                objs[(int)EnumDuplicationAddField.StartAddress_HexString] = this.StartAddress_HexString;
                objs[(int)EnumDuplicationAddField.EndAddress_HexString] = this.EndAddress_HexString;

                return objs;
            }
        }

        /// <summary>
        /// Name rows for the local check: every displayed symbol on the sheets of this node and
        /// machine.
        /// </summary>
        DataTable dt_local;
        /// <summary>
        /// Name rows for the global check, built from the global sheet list plus this machine's
        /// sheets of kind 1.
        /// </summary>
        DataTable dt_global;

        /// <summary>
        /// Address rows for word symbols and word array groups; the writer reads them through
        /// DefaultView, whose sort is set after each sheet is added.
        /// </summary>
        DataTable dt_word_device;
        /// <summary>
        /// Address rows for bit symbols and bit array groups, read through DefaultView in the same
        /// way as the word table.
        /// </summary>
        DataTable dt_bit_device;

        /// <summary>
        /// Member order must match the column order in CreateDuplicationNameDataTable, because
        /// NameDataFrom and SetDuplicationNameDataTable index cells by number.
        /// </summary>
        enum EnumDuplicationNameField
        {
            SheetName,
            FullName,
            DataRow
        }
        /// <summary>
        /// Set in the constructor by sheet ID; supplies the node, machine, DLL name and connect
        /// point that every later step reads.
        /// </summary>
        T_SymbolSheet m_symbol_sheet = new T_SymbolSheet();


        /// <summary>
        /// The member names double as column names and their order as column indexes, both in the
        /// table and in ToObjects.
        /// </summary>
        enum EnumDuplicationAddField
        {
            Err,
            StartAddress,
            EndAddress,
            Type,
            Name,
            IsDimension,
            SymbolSheetName,
            DeviceKindName,
            MachineNoName,
            StartAddress_HexString,
            EndAddress_HexString
        }


        /// <summary>
        /// Local reports in the order found, written out by SymbolNameDuplicationWriteLines.
        /// </summary>
        ArrayList m_duplicate_local_symbol_name_list = new ArrayList(1500);
        /// <summary>
        /// Maps a full name to its local report, so later equal names join the same report instead
        /// of making a new one.
        /// </summary>
        Hashtable m_duplicate_local_symbol_name_key = new Hashtable(1500);
        /// <summary>
        /// Global reports in the order found, written after the local section.
        /// </summary>
        ArrayList m_duplicate_global_symbol_name_list = new ArrayList(1500);
        /// <summary>
        /// Maps a full name to its global report; kept apart from the local keys, so one name can
        /// be reported in both sections.
        /// </summary>
        Hashtable m_duplicate_global_symbol_name_key = new Hashtable(1500);

        Hashtable m_symbol_fullpath_table = new Hashtable(1500);




        /// <summary>
        /// The sheet ID must name a row that SetRow can find; all four tables start with their
        /// columns and no rows.
        /// </summary>
        public DuplicationRenamingAmountCheckWriter(int i_symbolsheet_id)
        {
            this.m_symbol_sheet.SetRow(i_symbolsheet_id);
            this.dt_local = CreateDuplicationNameDataTable("dt_local_name_check");
            this.dt_global = CreateDuplicationNameDataTable("dt_global_name_check");
            this.dt_word_device = CreateDuplicationAddressDataTable("dt_word_device");
            this.dt_bit_device = CreateDuplicationAddressDataTable("dt_bit_device");
        }

        /// <summary>
        /// Column names come from the enum, so the Select call in CreateDuplicationCheckArray can
        /// sort by the FullName name.
        /// </summary>
        DataTable CreateDuplicationNameDataTable(string data_table_name)
        {
            DataTable dt = new DataTable(data_table_name);
            dt.Columns.Add(((EnumDuplicationNameField)EnumDuplicationNameField.SheetName).ToString(), typeof(String));
            dt.Columns.Add(((EnumDuplicationNameField)EnumDuplicationNameField.FullName).ToString(), typeof(String));
            // A column of type DataRow holds a reference to the symbol's project row, not a copy
            // of its values.
            dt.Columns.Add(((EnumDuplicationNameField)EnumDuplicationNameField.DataRow).ToString(), typeof(DataRow));

            // Turns on case-sensitive string compare, so names that differ only in case are not
            // reported as duplicates.
            dt.CaseSensitive = true;

            return dt;
        }

        /// <summary>
        /// Column types follow the fields of DuplicationAddressReport, so a ToObjects array fits
        /// one row.
        /// </summary>
        DataTable CreateDuplicationAddressDataTable(string data_table_name)
        {
            DataTable dt = new DataTable(data_table_name);
            dt.Columns.Add(((EnumDuplicationAddField)EnumDuplicationAddField.Err).ToString(), typeof(bool));
            dt.Columns.Add(((EnumDuplicationAddField)EnumDuplicationAddField.StartAddress).ToString(), typeof(string));
            dt.Columns.Add(((EnumDuplicationAddField)EnumDuplicationAddField.EndAddress).ToString(), typeof(string));
            dt.Columns.Add(((EnumDuplicationAddField)EnumDuplicationAddField.Type).ToString(), typeof(short));
            dt.Columns.Add(((EnumDuplicationAddField)EnumDuplicationAddField.Name).ToString(), typeof(string));
            dt.Columns.Add(((EnumDuplicationAddField)EnumDuplicationAddField.IsDimension).ToString(), typeof(bool));
            dt.Columns.Add(((EnumDuplicationAddField)EnumDuplicationAddField.SymbolSheetName).ToString(), typeof(string));
            dt.Columns.Add(((EnumDuplicationAddField)EnumDuplicationAddField.DeviceKindName).ToString(), typeof(string));
            dt.Columns.Add(((EnumDuplicationAddField)EnumDuplicationAddField.MachineNoName).ToString(), typeof(string));
            dt.Columns.Add(((EnumDuplicationAddField)EnumDuplicationAddField.StartAddress_HexString).ToString(), typeof(string));
            dt.Columns.Add(((EnumDuplicationAddField)EnumDuplicationAddField.EndAddress_HexString).ToString(), typeof(string));

            dt.AcceptChanges();

            return dt;
        }

        /// <summary>
        /// Clears the name error flag on every symbol in the project, not only those of this
        /// machine.
        /// </summary>
        void ClearDuplicationInfo(int start_p, int end_p)
        {
            // Only the start and end progress values are reported; there are no steps in between.
            ProgressReporter.StateProgress(start_p);
            // One T_Symbol wrapper is reused by repointing Row at each project row in turn.
            T_Symbol s = new T_Symbol();
            foreach (DataRow dr in TableManager.NPJTables.Symbol.Rows)
            {
                s.Row = dr;
                s.IsNameDuplicationError = false;
            }
            ProgressReporter.StateProgress(end_p);
        }

        /// <summary>
        /// Adds one row per shown symbol that is not blank and not a structure end. dup_dt is
        /// changed in place, so the ref is not needed to reach the rows.
        /// </summary>
        void SetDuplicationNameDataTable(DataRow[] ss_rows, ref DataTable dup_dt, bool clear_dupli_flag, int start_p , int end_p)
        {
            // Example of progress: start 5, end 20 and three sheets give pstep 5, so 5, 10 and 15
            // are reported after each sheet; the caller then reports 20.
            T_SymbolSheet t_ss = new T_SymbolSheet();
            // With no sheets this divides by zero and gives Infinity, but the loop then does not
            // run.
            double pstep = (double)(end_p - start_p) / (double)ss_rows.Length;
            for (int i = 0; i < ss_rows.Length; i++)
            {
                t_ss.Row = ss_rows[i];
                // Only the symbols shown on each sheet are read, in display order.
                ArrayList display_symbol_array = SymbolSheetDataManager.GetDisplay_T_SymbolArray(t_ss.SymbolSheetID);
                foreach (T_Symbol s in display_symbol_array)
                {
                    if ((s.IsBlank == false) && ((s.IsLevel1End == false) && (s.IsLevel2End == false)))
                    {
                        DataRow dr = dup_dt.NewRow();
                        // Clears the error flag before the check, so only the duplicates found in
                        // this run are flagged.
                        if (clear_dupli_flag)
                        {
                            if (s.IsNameDuplicationError)
                            {
                                s.IsNameDuplicationError = false;
                            }
                            if (s.IsNameDuplicationWarning)
                            {
                                s.IsNameDuplicationWarning = false;
                            }
                        }
                        // Cells are set by index 1, 0 and 2, which are FullName, SheetName and
                        // DataRow in the enum.
                        dr[1] = s.GetFullName();
                        dr[0] = t_ss.SymbolSheetName;
                        dr[2] = s.Row;
                        dup_dt.Rows.Add(dr);
                        dup_dt.AcceptChanges();
                    }
                }

                // Reports the value for the step just done, so the last report stays below end_p.
                ProgressReporter.StateProgress((int)(start_p+(pstep * i)));
            }

        }

        void TankLocalSymbolSheet(int start_p,int end_p)
        {
            DataTable dt_symbolsheet = TableManager.NPJTables.SymbolSheet;
            // Local check: every sheet of this sheet's node and machine.
            DataRow[] ss_rows = dt_symbolsheet.Select(SymbolSheetColumn.NodeID.ToString() + " = " + m_symbol_sheet.NodeID.ToString() + " And " + SymbolSheetColumn.MachineID.ToString() + " = " + m_symbol_sheet.MachineID.ToString());
            // Both tank steps pass true, so flags are cleared for both sets before any report step
            // sets them again.
            SetDuplicationNameDataTable(ss_rows, ref dt_local, true, start_p, end_p);
        }

        void TankGlobalSymbolSheet(int start_p,int end_p)
        {
            T_NodeProperty c_t_node_p = new T_NodeProperty();
            T_ConnectPLC c_t_cp = new T_ConnectPLC();

            c_t_node_p.SetRow(m_symbol_sheet.NodeID);
            c_t_cp.SetRow(m_symbol_sheet.MachineID);

            // Global check: the global sheets for this node and machine, plus this machine's own
            // sheets of kind 1.
            ArrayList gss_row_array = T_SymbolSheet.GetGlobalSymbolRowArray(m_symbol_sheet.NodeID ,m_symbol_sheet.MachineID );

            DataTable dt_symbolsheet = TableManager.NPJTables.SymbolSheet;
            DataRow[] ss_rows = dt_symbolsheet.Select(SymbolSheetColumn.NodeID.ToString() + " = " + m_symbol_sheet.NodeID.ToString() + " And " + SymbolSheetColumn.MachineID.ToString() + " = " + m_symbol_sheet.MachineID.ToString() + " And " + SymbolSheetColumn.SheetKind.ToString() + " = " + 1.ToString());
            for (int i = 0; i < ss_rows.Length; i++)
            {
                gss_row_array.Add(ss_rows[i]);
            }


            // Copied into an array because SetDuplicationNameDataTable takes DataRow[].
            DataRow[] drs = new DataRow[gss_row_array.Count];

            for (int i = 0; i < drs.Length; i++)
            {
                drs[i] = (DataRow)gss_row_array[i];
            }

            SetDuplicationNameDataTable(drs, ref dt_global, true, start_p, end_p);
        }

        void CreateDuplicationReport(DataRow[] drs, ArrayList same_symbol_name_list, Hashtable key_list)
        {

            // Two wrappers over the sorted rows: pair_row is the previous row and from_row the
            // current one.
            NameDataFrom from_row = new NameDataFrom();
            NameDataFrom pair_row = new NameDataFrom();

            T_Symbol t_symbol = new T_Symbol();


            // An empty table gives no reports and changes no flags.
            if (drs.Length > 0)
            {
                pair_row.Row = drs[0];
                // Starts at 1 because row 0 is the first pair. After each step the pair moves on
                // to the current row, so a run of three equal names gives one report that holds
                // all three sheets.
                for (int i = 1; i < drs.Length; i++)
                {
                    from_row.Row = drs[i];
                    // 名称が重複している
                    if (pair_row.FullName == from_row.FullName)
                    {

                        // テーブルに未登録だったら、レポートクラスを新規に
                        // できていたらレポート追加
                        if (key_list.ContainsKey(pair_row.FullName) == false)
                        {
                            // The name is passed twice, so the report's Name and FullName are
                            // equal. If both rows come from the same sheet, the constructor
                            // records that sheet only once.
                            DuplicationReport duplicate_report = new DuplicationReport(pair_row.SheetName, from_row.SheetName, from_row.FullName, from_row.FullName);
                            key_list.Add(duplicate_report.FullName, duplicate_report);
                            same_symbol_name_list.Add(duplicate_report);
                            t_symbol.Row = pair_row.SymbolRow;

                            t_symbol.IsNameDuplicationError = true;

                            t_symbol.Row = from_row.SymbolRow;
                            t_symbol.IsNameDuplicationError = true;
                        }
                        else
                        {
                            // Only the current row is flagged here; the pair row was already
                            // flagged when the name was first reported or in the step before.
                            DuplicationReport report =
                                (DuplicationReport)key_list[pair_row.FullName];
                            // AddDuplicateSheet ignores sheet names already held, so adding both
                            // sheets again is harmless.
                            report.AddDuplicateSheet(pair_row.SheetName);
                            report.AddDuplicateSheet(from_row.SheetName);
                            t_symbol.Row = from_row.SymbolRow;
                            t_symbol.IsNameDuplicationError = true;
                        }
                        // Moving the pair forward keeps the chain going, so the next row is
                        // compared with this one.
                        pair_row.Row = from_row.Row;
                    }
                    else
                    {
                        // A different name starts here; comparison restarts from this row and no
                        // flag is set.
                        pair_row.Row = from_row.Row;
                        t_symbol.Row = pair_row.SymbolRow;
                    }
                }
            }
        }


        /// <summary>
        /// Steps run in order: clear flags, collect names, sort, report. It fills progress from 0
        /// to 50, and Check uses the rest for the address tables.
        /// </summary>
        bool CreateDuplicationCheckArray()
        {
            ClearDuplicationInfo(0, 5);
            ProgressReporter.StateProgress(5);

            // Both tank steps must finish before sorting, since every row has to be in its table
            // before adjacent rows are compared.
            TankLocalSymbolSheet(5, 20);
            ProgressReporter.StateProgress(20);
            TankGlobalSymbolSheet(20, 30);
            ProgressReporter.StateProgress(30);

            // An empty filter with FullName as the sort brings equal names next to each other.
            // CreateDuplicationReport relies on this order, because it compares only adjacent
            // rows.
            DataRow[] drs = dt_local.Select("", ((EnumDuplicationNameField)EnumDuplicationNameField.FullName).ToString());
            ProgressReporter.StateProgress(35);
            // Local reports and keys go to their own list and table, so the global pass below
            // starts without them.
            CreateDuplicationReport(drs, m_duplicate_local_symbol_name_list, m_duplicate_local_symbol_name_key);
            ProgressReporter.StateProgress(40);

            DataRow[] drs_global = dt_global.Select("", ((EnumDuplicationNameField)EnumDuplicationNameField.FullName).ToString());
            ProgressReporter.StateProgress(45);
            CreateDuplicationReport(drs_global, m_duplicate_global_symbol_name_list, m_duplicate_global_symbol_name_key);

            ProgressReporter.StateProgress(50);

            return true;
        }

        /// <summary>
        /// Each report becomes one line under its section heading; an empty list leaves just the
        /// heading line.
        /// </summary>
        void SymbolNameDuplicationWriteLines(StreamWriter sw)
        {
            // 名称重複 
            sw.WriteLine(StringManager.GetString(SMK.DradeVia_Symbol_MenuBox_btnCheck_DUPLICATION));
            // ローカルシンボル
            sw.WriteLine(StringManager.GetString(SMK.DradeVia_Symbol_MenuBox_btnCheck_LOCALSYMBOL));
            for (int i = 0; i < m_duplicate_local_symbol_name_list.Count; i++)
            {
                DuplicationReport report = (DuplicationReport)m_duplicate_local_symbol_name_list[i];
                // Write followed by WriteLine("") ends the line with the writer's newline.
                sw.Write(report.ToWriteLineString());
                sw.WriteLine("");
            }
            // グローバルシンボル
            sw.WriteLine(StringManager.GetString(SMK.DradeVia_Symbol_MenuBox_btnCheck_GLOBALSYMBOL));
            for (int i = 0; i < m_duplicate_global_symbol_name_list.Count; i++)
            {
                DuplicationReport report = (DuplicationReport)m_duplicate_global_symbol_name_list[i];
                sw.Write(report.ToWriteLineString());
                sw.WriteLine("");
            }

        }

        /// <summary>
        /// Rows are added to the shared bit table one sheet at a time; Check calls this once for
        /// each sheet in its list.
        /// </summary>
        void CreateBitDeviceTable(int symbol_sheet)
        {
            ArrayList display_symbol_array = new ArrayList();
            display_symbol_array = SymbolSheetDataManager.GetDisplay_T_SymbolArray(symbol_sheet);
            T_SymbolSheet ss_t_ss = new T_SymbolSheet();
            ss_t_ss.SetRow(symbol_sheet);

            for (int i = 0; i < display_symbol_array.Count; i++)
            {
                T_Symbol t_s = (T_Symbol)display_symbol_array[i];

                // Blank, untyped and word-type symbols add nothing here; word types are handled by
                // CreateWordDeviceTable.
                if ((t_s.IsBlank == false) && (t_s.IsDataTypeNone == false) && (t_s.IsWordType == false))
                {
                    // 文字列及びビット素子のオフセット使用は除く
                    if ((t_s.IsBitSymbol == true) && (t_s.IsOffSet == true)) { continue; }

                    // Only a level start that is also an array start becomes one range row; other
                    // level starts that are bit symbols reach the last branch and get a row of
                    // their own.
                    if ((t_s.IsLevel1Start == true) && (t_s.IsLevel1DimentionArrayStart == true))
                    {
                        // SymbolCalcOperation is given the whole display array, so it can walk
                        // forward to the end of the group.
                        SymbolCalcOperation symbol_calc_operation = new SymbolCalcOperation(display_symbol_array);
                        int count = 0;
                        string start_address = symbol_calc_operation.GetBitTypeArrayGroupStartAddress(t_s);
                        string end_address = symbol_calc_operation.GetBitTypeArrayGroupEndAddress(t_s, out count);
                        // Jumps the loop to the index returned by the group end, so the array
                        // members are not reported one by one. The loop's i++ then moves past that
                        // index.
                        i = count;
                        DuplicationAddressReport dar = new DuplicationAddressReport();
                        dar.IsDimension = true;
                        dar.StartAddress = start_address;
                        dar.EndAddress = end_address;
                        dar.MachineNoName = t_s.MachineID.ToString();
                        dar.SymbolSheetName = ss_t_ss.SymbolSheetName;
                        dar.Name = t_s.GetFullName();
                        // The data type's enum name; BitSymbolDuplicationCheck later replaces it
                        // for array rows.
                        dar.DeviceKindName = ((DataTypeNumber)t_s.Property).ToString();
                        dar.Type = (short)t_s.Property;
                        dar.SetStartAddress_HexString(t_s);
                        dar.SetEndAddress_HexString(t_s);

                        this.dt_bit_device.Rows.Add(dar.ToObjects());
                        continue;
                    }
                    else if ((t_s.IsLevel2Start == true) && (t_s.IsLevel2DimentionArrayStart == true))
                    {
                        SymbolCalcOperation symbol_calc_operation = new SymbolCalcOperation(display_symbol_array);
                        int count = 0;
                        string start_address = symbol_calc_operation.GetBitTypeArrayGroupStartAddress(t_s);
                        string end_address = symbol_calc_operation.GetBitTypeArrayGroupEndAddress(t_s, out count);
                        i = count;
                        DuplicationAddressReport dar = new DuplicationAddressReport();
                        dar.IsDimension = true;
                        dar.StartAddress = start_address;
                        dar.EndAddress = end_address;
                        dar.MachineNoName = t_s.MachineID.ToString();
                        dar.Name = t_s.GetFullName();
                        dar.SymbolSheetName = ss_t_ss.SymbolSheetName;
                        dar.DeviceKindName = ((DataTypeNumber)t_s.Property).ToString();
                        dar.Type = (short)t_s.Property;
                        dar.SetStartAddress_HexString(t_s);
                        dar.SetEndAddress_HexString(t_s);

                        this.dt_bit_device.Rows.Add(dar.ToObjects());
                        continue;
                    }
                    else if (t_s.IsBitSymbol)
                    {
                        DuplicationAddressReport dar = new DuplicationAddressReport();
                        dar.Name = t_s.GetFullName();
                        // The start comes from the native device string call and the end from the
                        // symbol's own EndDevice.
                        dar.StartAddress = UnManageDLLCaller.GetFairDeviceString(t_s);
                        dar.EndAddress = t_s.EndDevice();
                        dar.IsDimension = false;
                        dar.SymbolSheetName = ss_t_ss.SymbolSheetName;
                        dar.MachineNoName = t_s.MachineID.ToString();
                        dar.DeviceKindName = ((DataTypeNumber)t_s.Property).ToString();
                        dar.Type = (short)t_s.Property;
                        dar.SetStartAddress_HexString(t_s);
                        dar.SetEndAddress_HexString(t_s);
                        this.dt_bit_device.Rows.Add(dar.ToObjects());
                    }

                }

            }
            dt_bit_device.AcceptChanges();

            // Sorts by the hex forms, not the display strings, so neighbours in the view are in
            // device order. A conversion that fails leaves an empty hex string, and that row sorts
            // first.
            string order = ((EnumDuplicationAddField)EnumDuplicationAddField.StartAddress_HexString) + ", " + ((EnumDuplicationAddField)EnumDuplicationAddField.EndAddress_HexString);

            // Setting Sort re-sorts the view over every row added so far, including rows from
            // earlier sheets.
            dt_bit_device.DefaultView.Sort = order;

        }

        /// <summary>
        /// Mirrors CreateBitDeviceTable for word data: bit-type symbols are left out, and level
        /// starts that are not array starts are skipped instead of listed.
        /// </summary>
        void CreateWordDeviceTable(int symbol_sheet)
        {
            ArrayList display_symbol_array = new ArrayList();
            display_symbol_array = SymbolSheetDataManager.GetDisplay_T_SymbolArray(symbol_sheet);
            T_SymbolSheet ss_t_ss = new T_SymbolSheet();
            ss_t_ss.SetRow(symbol_sheet);

            for (int i = 0; i < display_symbol_array.Count; i++)
            {
                T_Symbol t_s = (T_Symbol)display_symbol_array[i];
                if ((t_s.IsBlank == false) && (t_s.IsDataTypeNone == false) && (t_s.IsBitType == false))
                {
                    // ビット型の素子先頭シンボル、ビット型のビット素子メンバー素子、ビット素子単独はスキップ
                    bool is_pass_kind_of_bit_device = ((t_s.IsLevel1Start == true) && (t_s.IsLevel1DimentionArrayStart == false)) || ((t_s.IsLevel2Start == true) && (t_s.IsLevel2DimentionArrayStart == false));

                    if (is_pass_kind_of_bit_device == true) { continue; }

                    if ((t_s.IsLevel1Start == true) && (t_s.IsLevel1DimentionArrayStart == true))
                    {
                        // The word group helpers are used here in place of the bit ones; the loop
                        // skip works the same way.
                        SymbolCalcOperation symbol_calc_operation = new SymbolCalcOperation(display_symbol_array);
                        int count = 0;
                        string start_address = symbol_calc_operation.GetWordTypeArrayGroupStartAddress(t_s);
                        string end_address = symbol_calc_operation.GetWordTypeArrayGroupEndAddress(t_s, out count);
                        // Moves the loop past the array group, as in the bit table, so only one
                        // range row is added for the whole group.
                        i = count;
                        DuplicationAddressReport dar = new DuplicationAddressReport();
                        dar.IsDimension = true;
                        dar.StartAddress = start_address;
                        dar.EndAddress = end_address;
                        dar.IsDimension = true;
                        dar.SymbolSheetName = ss_t_ss.SymbolSheetName;
                        dar.MachineNoName = t_s.MachineID.ToString();
                        dar.Name = t_s.GetFullName();
                        dar.DeviceKindName = ((DataTypeNumber)t_s.Property).ToString();
                        dar.Type = (short)t_s.Property;
                        dar.SetStartAddress_HexString(t_s);
                        dar.SetEndAddress_HexString(t_s);

                        this.dt_word_device.Rows.Add(dar.ToObjects());
                        continue;
                    }
                    else if ((t_s.IsLevel2Start == true) && (t_s.IsLevel2DimentionArrayStart == true))
                    {
                        SymbolCalcOperation symbol_calc_operation = new SymbolCalcOperation(display_symbol_array);
                        int count = 0;
                        string start_address = symbol_calc_operation.GetWordTypeArrayGroupStartAddress(t_s);
                        string end_address = symbol_calc_operation.GetWordTypeArrayGroupEndAddress(t_s, out count);
                        i = count;
                        DuplicationAddressReport dar = new DuplicationAddressReport();
                        dar.IsDimension = true;
                        dar.StartAddress = start_address;
                        dar.EndAddress = end_address;
                        dar.IsDimension = true;
                        dar.SymbolSheetName = ss_t_ss.SymbolSheetName;
                        dar.MachineNoName = t_s.MachineID.ToString();
                        dar.Name = t_s.GetFullName();
                        dar.DeviceKindName = ((DataTypeNumber)t_s.Property).ToString();
                        dar.Type = (short)t_s.Property;
                        dar.SetStartAddress_HexString(t_s);
                        dar.SetEndAddress_HexString(t_s);

                        this.dt_word_device.Rows.Add(dar.ToObjects());
                        continue;
                    }
                    else if (t_s.IsWordSymbol)
                    {

                        DuplicationAddressReport dar = new DuplicationAddressReport();
                        dar.Name = t_s.GetFullName();
                        dar.IsDimension = false;
                        dar.StartAddress = UnManageDLLCaller.GetFairDeviceString(t_s);
                        dar.EndAddress = t_s.EndDevice();
                        dar.IsDimension = false;
                        dar.SymbolSheetName = ss_t_ss.SymbolSheetName;
                        dar.MachineNoName = t_s.MachineID.ToString();
                        dar.DeviceKindName = ((DataTypeNumber)t_s.Property).ToString();
                        dar.Type = (short)t_s.Property;
                        dar.SetStartAddress_HexString(t_s);
                        dar.SetEndAddress_HexString(t_s);

                        this.dt_word_device.Rows.Add(dar.ToObjects());
                    }
                }

            }
            dt_word_device.AcceptChanges();

            string order = ((EnumDuplicationAddField)EnumDuplicationAddField.StartAddress_HexString) + ", " + ((EnumDuplicationAddField)EnumDuplicationAddField.EndAddress_HexString);

            // Same hex sort as the bit table, reapplied after each sheet.
            dt_word_device.DefaultView.Sort = order;
        }

        /// <summary>
        /// Must run before OutPut, because OutPut reads the reports and tables filled here. Running
        /// it twice on the same object adds rows twice. PackEnd is always called, even if something
        /// throws.
        /// </summary>
        public bool Check()
        {
            try
            {
                // Everything up to the finally runs between PackStart and PackEnd of the project
                // tables.
                TableManager.NPJTables.PackStart();

                ProgressReporter.OpenProgressBar(StringManager.GetString(SMK.COM_PROGRESS_BAR_CHECKING));
                // 重複名称を検出
                ProgressReporter.StateProgress(0);
                // Fills progress from 0 to 50 with the name check before the address tables are
                // built.
                CreateDuplicationCheckArray();
                T_SymbolSheet t_ss = new T_SymbolSheet();
                // The address tables cover the sheets in this array, which comes from a different
                // call than the sheet sets used by the name check.
                DataRow[] machine_symbolsheet_array = m_symbol_sheet.GetMachineSheetAndGlobalSheet();

                // 25 points of progress are split over the sheets, from 50 to 75. With no sheets
                // the loop is skipped.
                double step = 25.0d / (double)machine_symbolsheet_array.Length;
                for (int i = 0; i < machine_symbolsheet_array.Length; i++)
                {
                    t_ss.Row = machine_symbolsheet_array[i];
                    CreateBitDeviceTable(t_ss.SymbolSheetID);
                    // Example: four sheets give a step of 6.25, so progress reads 56, 62, 68 and
                    // 75 after each bit table.
                    ProgressReporter.StateProgress((int)(50 + (step *(i+1))));
                }

                // Same step for the word loop, which fills 75 to 100; with four sheets it reads
                // 81, 87, 93 and 100.
                step = 25.0d / (double)machine_symbolsheet_array.Length;
                for (int i = 0; i < machine_symbolsheet_array.Length; i++)
                {
                    t_ss.Row = machine_symbolsheet_array[i];
                    CreateWordDeviceTable(t_ss.SymbolSheetID);
                    ProgressReporter.StateProgress((int)(75 + (step * (i + 1))));
                }

                ProgressReporter.StateProgress(100);
                ProgressReporter.CloseProgressBar();
                return true;
            }
            finally
            {
                TableManager.NPJTables.PackEnd();
            }
        }

        /// <summary>
        /// Writes the report only if a file name was chosen. A write error is shown as a message
        /// and is not thrown. The main form is enabled again in every case.
        /// </summary>
        public void OutPut()
        {
            SaveFileDialog sfd = null;
            try
            {
                // The main form takes no input while the dialog and the write run.
                APSTEnv.theApp.MainForm.Enabled = false;
                sfd = new SaveFileDialog();

                sfd.Title = StringManager.GetString(SMK.DradeVia_Symbol_MenuBox_btnCheck_Text);
                sfd.Filter = StringManager.GetString(SMK.CSV_FILE_FILTER);
                // The dialog result is not read; on cancel a new dialog leaves FileName empty, and
                // the next test then skips the write.
                sfd.ShowDialog();
                if (sfd.FileName != "")
                {
                    try
                    {
                        ProgressReporter.OpenProgressBar(StringManager.GetString(SMK.COM_PROGRESS_BAR_OUTPUTTING));
                        FileInfo fi = new FileInfo(sfd.FileName);

                        // The writer opens with append false, so an existing file is replaced.
                        System.Text.Encoding enc = EncodeManager.GetEncoding();

                        using (StreamWriter sw = new StreamWriter(fi.FullName, false, enc))
                        {
                            ProgressReporter.StateProgress(0);
                            // 故意重複をチェックし出力
                            sw.WriteLine(StringManager.GetString(SMK.DradeVia_Symbol_MenuBox_btnCheck_NODE) + "," + StringManager.GetString(SMK.DradeVia_Symbol_MenuBox_btnCheck_MACHINE));
                            // Second header line: the node and machine names of the checked sheet.
                            sw.WriteLine(m_symbol_sheet.NodeName + "," + m_symbol_sheet.MachineName);
                            sw.WriteLine();
                            ProgressReporter.StateProgress(5);


                            // Writes the local and global name sections that Check filled.
                            SymbolNameDuplicationWriteLines(sw);

                            sw.WriteLine();
                            ProgressReporter.StateProgress(35);


                            // ビットデバイスから書き込み
                            sw.WriteLine(StringManager.GetString(SMK.DradeVia_Symbol_MenuBox_btnCheck_CHECK) + "," + StringManager.GetString(SMK.DradeVia_Symbol_MenuBox_btnCheck_STARTADDRESS) + "," + StringManager.GetString(SMK.DradeVia_Symbol_MenuBox_btnCheck_ENDADDRESS) + "," + StringManager.GetString(SMK.DradeVia_Symbol_MenuBox_btnCheck_SYMBOLSHEETNAME) + "," + StringManager.GetString(SMK.DradeVia_Symbol_MenuBox_btnCheck_DATATYPE) + "," + StringManager.GetString(SMK.DradeVia_Symbol_MenuBox_btnCheck_SYMBOLNAME));

                            // The check has to run before the write, because it sets Err and the
                            // array kind name in the views.
                            BitSymbolDuplicationCheck();
                            // Bit rows follow the column header directly; the word rows follow the
                            // bit rows with no header of their own.
                            BitDeviceDuplicationWriteLines(sw);

                            ProgressReporter.StateProgress(55);

                            // ワードデバイス
                            WordSymbolDuplicationCheck();
                            // The word check also runs before its write, for the same reason as
                            // the bit check.
                            WordSymbolDuplicationWriteLines(sw);

                            ProgressReporter.StateProgress(100);
                        }

                        // Notepad opens only after the writer is closed, so the file is complete.
                        System.Diagnostics.Process.Start("notepad", "\"" + fi.FullName + "\"");
                    }
                    catch (Exception)
                    {
                        // Any exception from opening, checking or writing ends up here, and
                        // Notepad is then not started.
                        MessageManager.ErrorMessage(MMK.SYMBOL_CHECK, MMK.FILE_WRITE_ERROR);
                    }
                    finally
                    {
                        // Closes the bar whether the write worked or not.
                        ProgressReporter.CloseProgressBar();
                    }
                }
            }
            finally
            {
                APSTEnv.theApp.MainForm.Enabled = true;
                sfd.Dispose();
            }
        }


        /// <summary>
        /// Array groups are shown with the bit-array kind name in place of their data type.
        /// </summary>
        void BitSymbolDuplicationCheck()
        {
            // Walks the view, so rows are visited in hex order; setting a cell through the view
            // changes the table row beneath it.
            for (int i = 0; i < this.dt_bit_device.DefaultView.Count; i++)
            {
                // The cast expects a bool, which every row has because ToObjects always fills
                // IsDimension.
                if ((bool)this.dt_bit_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.IsDimension).ToString()] == true)
                {
                    this.dt_bit_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.DeviceKindName).ToString()] = StringManager.GetString(SMK.ObsaTia_Class_DisplaySymbol_BitTypeArray);
                }
            }


            // Compares each row only with the row just before it in the sorted view, so an overlap
            // is caught only between neighbours by start hex address. A range that spans several
            // later rows is compared only against the next one. Err on row 0 always stays false.
            for (int i = 1; i < dt_bit_device.DefaultView.Count; i++)
            {
                string start_address_prev = (string)dt_bit_device.DefaultView[i - 1][((EnumDuplicationAddField)EnumDuplicationAddField.StartAddress).ToString()];
                string end_address_prev = (string)dt_bit_device.DefaultView[i - 1][((EnumDuplicationAddField)EnumDuplicationAddField.EndAddress).ToString()];

                string start_address_next = (string)dt_bit_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.StartAddress).ToString()];

                // Passes the sheet's DLL name, node type and machine, 1 for this bit table, the
                // sheet's connect point, then the previous range and the current start; the result
                // becomes Err.
                bool between_ckeck = UnManageDLLCaller.IsDeviceBetween(m_symbol_sheet.DLLName, m_symbol_sheet.NodeType, m_symbol_sheet.MachineID,1, m_symbol_sheet.DriverConnectPoint, start_address_prev, end_address_prev, start_address_next);

                // Err is not a sort key, so writing it leaves the row order unchanged while the
                // loop runs.
                dt_bit_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.Err).ToString()] = between_ckeck;
            }
        }

        /// <summary>
        /// Example: a flagged row gives ERR,"start","end",sheet,kind,name, and an unflagged row
        /// starts with an empty first field.
        /// </summary>
        void BitDeviceDuplicationWriteLines(StreamWriter sw)
        {
            for (int i = 0; i < dt_bit_device.DefaultView.Count; i++)
            {
                // Addresses are quoted, but the sheet, kind and name fields are not, so a comma in
                // them breaks the CSV.
                string err = (bool)dt_bit_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.Err).ToString()] ? "ERR" : "";

                sw.WriteLine(err + ",\"" + dt_bit_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.StartAddress).ToString()] + "\"" + ",\"" + dt_bit_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.EndAddress).ToString()] + "\"" + "," + dt_bit_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.SymbolSheetName).ToString()] + "," + dt_bit_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.DeviceKindName).ToString()] + "," + dt_bit_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.Name).ToString()]);

            }
        }

        /// <summary>
        /// Makes the same two passes as BitSymbolDuplicationCheck over the word view.
        /// </summary>
        void WordSymbolDuplicationCheck()
        {
            for (int i = 0; i < this.dt_word_device.DefaultView.Count; i++)
            {
                if ((bool)this.dt_word_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.IsDimension).ToString()] == true)
                {
                    // Array group rows show the word-array kind text in place of their data type
                    // name.
                    dt_word_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.DeviceKindName).ToString()] = StringManager.GetString(SMK.ObsaTia_Class_DisplaySymbol_WordTypeArray);
                }
            }

            // Compares each row only with its sorted neighbour, as in the bit check. Passing 2
            // instead of 1 to IsDeviceBetween is the only difference from the bit loop.
            for (int i = 1; i < dt_word_device.DefaultView.Count; i++)
            {
                string start_address_prev = (string)dt_word_device.DefaultView[i - 1][((EnumDuplicationAddField)EnumDuplicationAddField.StartAddress).ToString()];
                string end_address_prev = (string)dt_word_device.DefaultView[i - 1][((EnumDuplicationAddField)EnumDuplicationAddField.EndAddress).ToString()];

                string start_address_next = (string)dt_word_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.StartAddress).ToString()];

                // The result for each pair is stored on the later row only.
                bool between_ckeck = UnManageDLLCaller.IsDeviceBetween(m_symbol_sheet.DLLName, m_symbol_sheet.NodeType, m_symbol_sheet.MachineID,2, m_symbol_sheet.DriverConnectPoint, start_address_prev, end_address_prev, start_address_next);

                dt_word_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.Err).ToString()] = between_ckeck;
            }
        }

        /// <summary>
        /// Writes the same column layout as the bit lines, in the word view's hex order.
        /// </summary>
        void WordSymbolDuplicationWriteLines(StreamWriter sw)
        {
            for (int i = 0; i < dt_word_device.DefaultView.Count; i++)
            {
                string err = (bool)dt_word_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.Err).ToString()] ? "ERR" : "";

                sw.WriteLine(err + ",\"" + dt_word_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.StartAddress).ToString()] + "\"" + ",\"" + dt_word_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.EndAddress).ToString()] + "\"" + "," + dt_word_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.SymbolSheetName).ToString()] + "," + dt_word_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.DeviceKindName).ToString()] + "," + dt_word_device.DefaultView[i][((EnumDuplicationAddField)EnumDuplicationAddField.Name).ToString()]);
            }
        }




    }
}
