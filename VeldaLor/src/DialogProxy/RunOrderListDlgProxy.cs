/*
 * Forwards run order list commands to a remote dialog. Each command is queued as a row in a
 * DataTable, the table is serialized and passed through a native call, and the serialized reply is
 * kept as a second DataTable. Every ICommandRunOrderList method records its own method name as the
 * command name, plus one string argument. Most methods send at once, but AddButtonToRunOrderList
 * and AddOCXToRunOrderList only queue a row until a later commit sends all queued rows together.
 * SetParameter has to run before any command, since it is the only place the command table is
 * created. AddParameterString reaches the same methods by name through reflection.
 */
namespace VeldaLor.DialogProxy
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.Remoting;
    using System.Windows.Forms;

    using ProExcelFormOcxLib;

    using VeldaLor;
    using VeldaLor.CommonIF;
    using VeldaLor.Interface;
    using VeldaLor.Lock;
    using VeldaLor.RemoteLw;
    using VeldaLor.Serializer;
    using VeldaLor.Util;
    using VeldaLor.W32;

    /// <summary>
    /// Proxy for the remote run order list dialog
    /// </summary>
    public class RunOrderListDlgProxy:
        ProxyWithSelectRegionDialog,
        ICommandRunOrderList
    {
        /// <summary>
        /// constructor
        /// </summary>
        public RunOrderListDlgProxy()
        {
            dialog_class_name = "VeldaLor.RunOrderList.Dialog.RunOrderListDlg";
        }

        /// <summary>
        /// Invokes the command method named by the property name with the given value
        /// </summary>
        public override void AddParameterString(string property_name, string property_value)
        {
            ArrayList arrayList = null;
            // An empty value means the method is invoked with no arguments, as for
            // ClearOcxOfRunOrderList. Any other value becomes its single string argument, so
            // ("LoadRunOrderList", "a.xml") calls LoadRunOrderList("a.xml").
            if (property_value != "")
            {
                arrayList = new ArrayList();
                arrayList.Add(property_value);
            }
            try
            {
                // Only public instance methods of the runtime type are found. An unknown name or a
                // wrong argument count throws MissingMethodException. An exception inside the
                // invoked method arrives wrapped in TargetInvocationException, so the message box
                // shows the wrapper's message.
                GetType().InvokeMember(property_name,
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
                    null, this, arrayList == null ? null : arrayList.ToArray());
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            // The base class is called even when the invoke failed and a message box was shown.
            base.AddParameterString(property_name, property_value);
        }

        public override void SetParameter(FormRangeInfoClass ocx)
        {
            // A form range info of any other function kind is rejected before any state changes.
            if (ocx.FuncKind != (int)PROEXCELFUNKIND.RemoteRunOrderListDlg)
            {
                throw new ArgumentException("RunOrderListDlgProxy::SetParameter");
            }
            // Repeated calls reuse the existing table, so rows already queued and not yet
            // committed are kept.
            InitializeCommandDataTable();
            base.SetParameter(ocx);
        }

        public override string GetParameterString(string property_name)
        {
            string displayNames = "";
            // Each display name is followed by a comma, including the last, e.g. rows "A" and "B"
            // give "A,B,". With no response yet, ResponseDataTable is null and the result is empty.
            if (ResponseDataTable == null)
            {
                return displayNames;
            }
            foreach (DataRow row in ResponseDataTable.Rows)
            {
                // The cast means a DBNull in this column throws InvalidCastException instead of
                // adding an empty name.
                displayNames += (string)row[ICBProxyStub.OCXDisplayNamesResponse] + ",";
            }

            return displayNames;
        }

        public override void Dispose()
        {
            // Both tables are nulled after disposal, so a later SetParameter builds a fresh
            // command table.
            if (CommandDataTable != null)
            {
                CommandDataTable.Dispose();
                CommandDataTable = null;

            }

            if (ResponseDataTable != null)
            {
                ResponseDataTable.Dispose();
                ResponseDataTable = null;
            }
            base.Dispose();
        }

        /// <summary>
        /// Prepares the DataTable holding the command data
        /// </summary>
        private void InitializeCommandDataTable()
        {
            // Returning early keeps both the existing columns and any queued rows.
            if (CommandDataTable != null)
            {
                return;
            }

            CommandDataTable = new DataTable("RunOrderListCommand");
            InitializeCommandDataTableColumn();
        }

        /// <summary>
        /// Sets up the columns of the DataTable holding the command data
        /// </summary>
        private void InitializeCommandDataTableColumn()
        {
            DataColumn column = CommandDataTable.Columns.Add("CommnadID", typeof(uint));
            // IDs are assigned by the table as rows are added, starting at 0 and stepping by 1.
            // The commands never set this column themselves.
            column.AutoIncrement = true;
            column.AutoIncrementSeed = 0;
            column.AutoIncrementStep = 1;
            CommandDataTable.Columns.Add("CommandName", typeof(string));
            CommandDataTable.Columns.Add("Command", typeof(string));
        }

        /// <summary>
        /// Clears the DataTable holding the command data
        /// </summary>
        private void ClearCommandDataTable()
        {
            if (CommandDataTable == null)
            {
                return;
            }
            // Clear removes only the rows; the columns stay for the next batch.
            CommandDataTable.Clear();
        }

        /// <summary>
        /// Adds a command row and sends the commands at once
        /// </summary>
        private void CallAndCommitCommandDataTable(string commandName, string command)
        {
            // The row is added first, so this commit also sends any rows queued earlier by the Add
            // methods.
            CallCommandDataTable(commandName,command);
            CommitCommandDataTable();
        }

        /// <summary>
        /// Adds a command row to the DataTable holding the command data
        /// </summary>
        private void CallCommandDataTable(string commandName, string command)
        {
            DataRow row = CommandDataTable.NewRow();
            row["CommandName"] = commandName;
            row["Command"] = command;
            CommandDataTable.Rows.Add(row);
        }

        /// <summary>
        /// Sends the queued commands and clears the DataTable
        /// </summary>
        private void CommitCommandDataTable()
        {
            CallRunOrderList();
            // If CallRunOrderList throws, this clear is skipped and the rows stay queued, to be
            // sent again with the next commit.
            ClearCommandDataTable();
        }
        #region ICommandRunOrderList members
        public void LoadRunOrderList(string fileName)
        {
            // Frame 0 is the method creating the trace, so the command name is this method's own
            // name, "LoadRunOrderList". Renaming a method changes the command sent.
            StackTrace st = new StackTrace();
            CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, fileName);
        }
        public void UpDateOCXToRunOrderList(string updattingOCX)
        {
            StackTrace st = new StackTrace();
            CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, updattingOCX);
        }
        public void AddButtonToRunOrderList(string buttonName)
        {
            StackTrace st = new StackTrace();
            // Only queues the row. It is sent by CommitButtonToRunOrderList or by any later call
            // that commits.
            CallCommandDataTable(st.GetFrame(0).GetMethod().Name, buttonName);
        }
        public void DeleteOCXOfRunOrderList(string uniqueID)
        {
            StackTrace st = new StackTrace();
            CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, uniqueID);

        }
        public void SaveRunOrderList(string fileName)
        {
            StackTrace st = new StackTrace();
            CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, fileName);
        }
        public void AddOCXToRunOrderList(string ocx_info)
        {
            StackTrace st = new StackTrace();
            // Only queues the row. It is sent by CommitOCXToRunOrderList or by any later call that
            // commits.
            CallCommandDataTable(st.GetFrame(0).GetMethod().Name, ocx_info);
        }
        public void CommitOCXToRunOrderList()
        {
            // Sends every queued row, whatever method queued it.
            CommitCommandDataTable();
        }
        public void CommitButtonToRunOrderList()
        {
            CommitCommandDataTable();
        }
        public void UpdateUniqueID(string updateOcx_Info)
        {
            StackTrace st = new StackTrace();
            CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, updateOcx_Info);
        }
        public void ClearOcxOfRunOrderList()
        {
            StackTrace st = new StackTrace();
            // Commands that take no argument send an empty string in the Command column.
            CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, "");

        }
        public void ClearButtonOfRunOrderList()
        {
            StackTrace st = new StackTrace();
            CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, "");

        }
        public void UpdateButtonName(string buttonNames) 
        {
            StackTrace st = new StackTrace();
            CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, buttonNames);
        }
        public void DisposeOCXForRunOrderList()
        {
            StackTrace st = new StackTrace();
            CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, "");
            // After this, CommandDataTable is null, so further commands fail until SetParameter
            // runs again.
            Dispose();
        }
        public void GetOCXDisplayNames(string OCXIds)
        {
            StackTrace st = new StackTrace();
            // The names come back in the response table and are read through GetParameterString.
            CallAndCommitCommandDataTable(st.GetFrame(0).GetMethod().Name, OCXIds);

        }

        #endregion
        /// <summary>
        /// RLw object
        /// </summary>
        private RLw lw = new RLw("RunOrderListDlgProxy");

        /// <summary>
        /// Sends the command data to the remote run order list dialog and stores the response
        /// </summary>
        private unsafe int CallRunOrderList()
        {
            lock (RemoteLockManager.ConnectionLock)
            {
                // The check and take happen together under ConnectionLock. If Lock fails, the
                // method throws before the try, so the finally block never releases a lock this
                // call did not take.
                if (!RemoteLockManager.Lock())
                {
                    throw new RemotingException(
                        RemoteBaseStringManager.GetString("VeldaLor.ProxyDialogControl.TwiceCall"));
                }
            }
            try
            {
                // The whole command table is serialized, including rows queued by earlier Add
                // calls.
                byte[] preSendByteBuffer = DSerializer.ToByteBuffer(this.CommandDataTable);
                uint preSendByteSize = (uint)preSendByteBuffer.Length;
                uint returnCode = 0;
                uint sendByteSize = 0;
                // The buffer is pinned so the native call gets a stable address.
                fixed (byte* pPreSend = &preSendByteBuffer[0])
                {
                    uint* pdummyResponceCode = &sendByteSize;
                    // The native call writes into sendByteSize through the pointer, and that value
                    // sizes the response buffer allocated below.
                    returnCode = DLLRunCallerW32.InvokeRemoteDialog(
                        WIN32SENDTYKIND.REMOTE_CALL_RUN_ORDER_LIST,
                        (IntPtr)pPreSend,
                        preSendByteSize,
                        pdummyResponceCode
                        );
                }
                if (returnCode != 0)
                {
                    // The exception carries the native return code, and ResponseDataTable still
                    // holds the previous reply.
                    throw new RemotingException(
                        RemoteBaseStringManager.GetString(
                        "VeldaLor.RunOrderListDlgProxy.ProEasyInitFailed", returnCode));
                }
                // With a size of 0, taking &sendByteBuffer[0] throws IndexOutOfRangeException.
                // That exception is caught below and rethrown as a RemotingException.
                byte[] sendByteBuffer = new byte[sendByteSize];

                try
                {
                    fixed (byte* pPreSend = &sendByteBuffer[0])
                    {
                        DLLRunCallerW32.InvoeRemoteDialogGetResponseData(
                            (IntPtr)pPreSend, sendByteSize);
                    }
                }
                catch (Exception ex)
                {
                    // The rethrown message carries the full text of the original exception,
                    // including its stack trace.
                    throw new RemotingException(RemoteBaseStringManager.GetString(
                        "VeldaLor.RunOrderListDlgProxy.CannotGetResponse",
                        ex.ToString()));
                }
                // The old reply is disposed only after the new bytes have been fetched
                // successfully.
                if (this.ResponseDataTable != null)
                {
                    this.ResponseDataTable.Dispose();
                    this.ResponseDataTable = null;
                }
                
                this.ResponseDataTable = DSerializer.ToObject(sendByteBuffer);
                // Success always returns 0. Every failure is reported by an exception instead.
                return 0;
            }
            finally
            {
                lock (RemoteLockManager.ConnectionLock)
                {
                    // The lock is released under the same ConnectionLock as it was taken, whether
                    // the call succeeded or threw.
                    RemoteLockManager.Release();
                }
            }
        }

        /// <summary>
        /// DataTable holding the command data
        /// </summary>
        private DataTable CommandDataTable;

        /// <summary>
        /// DataTable holding the response from the remote side
        /// </summary>
        private DataTable ResponseDataTable;
    }
}
