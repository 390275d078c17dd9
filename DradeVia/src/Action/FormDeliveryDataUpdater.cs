using System;
using System.Data;
using System.Collections;
using APSTEnv;
using ObsaTia.Class;
using ObsaTia.Data;
using APSTLw;

namespace DradeVia.Action
{
    /// <summary>
    /// IO(Excel)アクション実行用コマンド配送作成
    /// </summary>
    public class FormDeliveryDataUpdater
    {
        public enum ExcelFormParam
        {
            /// <summary>出力テンプレートファイル名</summary>
            templateFileName = 0,
            /// <summary>出力フォルダ名</summary>
            outputFolderName = 1,
            /// <summary>出力ファイル名</summary>
            outputFileName = 2,
            /// <summary>ファイル起動（True/False）</summary>
            isShowOutputFile = 3,
            execNodeName = 4,
            tag_EnumLen = 5
        }
        /// <summary>
        /// Define String constants
        /// </summary>
        public const string equalExpression = " = ";
        private const string singleQuate = "'";
        private const string EXCEL_SHEET_NAME = "#PROCESS";
        private const string EXCEL_CELL_COUNT = "A2";
        private const string EXCEL_CELL_DATA = "A7";
        /// <summary>
        /// Application log record
        /// </summary>
        APSTLw.Lw lw = new Lw("DradeVia.Action.FormDeliveryDataControler");
        /// <summary>
        /// The action node
        /// </summary>
        private T_ActionList dbActionList;
        /// <summary>
        /// The name list of trigger which from run order file
        /// </summary>
        private ArrayList triggerNames = new ArrayList();
        /// <summary>
        /// The node which execute the action
        /// </summary>
        private int nodeID;
        /// <summary>
        /// Record the triggerName-Sequence information
        /// </summary>
        private Hashtable orderSequece = new Hashtable();

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="db">The action list</param>
        public FormDeliveryDataUpdater(T_ActionList db)
        {
            dbActionList = db;
        }

        /// <summary>
        /// Update the delivery data of the action
        /// </summary>
        /// <param name="exceNodeName">The node which execute the action</param>
        /// <returns>Update result</returns>
        public bool UpdateDeliverydata(string exceNodeName)
        {
            DeleteDeliveryData();

            if (IsTriggerListAvailable())
            {
                GetNodeIDFromNodeName(exceNodeName);
                AddDeliveryData();
            }
            return CheckCommandListLimit();
        }

        /// <summary>
        /// Get the trigger name list and cheack weather it available.
        /// </summary>
        public bool IsTriggerListAvailable()
        {
            if (GetTriggerNameListFormRunOrderList() == false || triggerNames.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Make new delivery data.
        /// </summary>
        private void AddDeliveryData()
        {
            T_Trigger db = new T_Trigger();
            ArrayList rowArray = GetTriggerRowArray();


            foreach (DataRow row in rowArray)
            {
                db.Row = row;

                T_OrderList orderManage = new T_OrderList();
                orderManage.AddNew();
                orderManage.TriggerID = (int)db.TriggerID;
                orderManage.OrderType = (byte)OrderType.Push;
                orderManage.OrderName = dbActionList.ActionName;

                int preOrderSequence = GetPreviousOrderSequence(db.TriggerName);
                orderManage.Sequence = preOrderSequence == -1 ? GetLastSequenceOfCurrentOrder(db.TriggerID) + 1 : preOrderSequence;

                T_CommandList commandList = new T_CommandList();
                commandList.AddNew();

                commandList.OrderID = orderManage.OrderID;
                commandList.Sequence = 0;
                commandList.SrcDeviceType = 12;
                commandList.SrcSizeType = (byte)0;
                commandList.SrcDataCount = (short)StringOperator.ConstStringLength(db.TriggerName);
                commandList.SrcDeviceMachineID = -1;
                commandList.ConstFlag = true;
                commandList.ConstData = db.TriggerName;
                commandList.DestNodeID = nodeID;
                commandList.DestMachineID = -1;
                commandList.DestActionID = dbActionList.ActionID;
                commandList.DestDeviceType = (short)ObsaTia.Data.UsableDataType.Work;
                commandList.ConsumerFinMachineID = -1;
                commandList.ConsumerFinDevType = 1;
            }
        }

        /// <summary>
        /// Delete the old delivery data.
        /// </summary>
        private void DeleteDeliveryData() 
        {
            //Get the command data which deliver to the action.
            T_CommandList actionCommand = new T_CommandList();
            DataRow[] actionRows = TableManager.NPJTables.CommandList.Select(Enum.GetName(typeof(CommandListColumn), CommandListColumn.DestActionID) + equalExpression + dbActionList.ActionID.ToString());
            ClearOrderSequeceTable();

            foreach (DataRow actionRow in actionRows)
            {
                actionCommand.Row = actionRow;

                //Get the command list data of the order and delete them.
                DataRow[] commandRows = TableManager.NPJTables.CommandList.Select(Enum.GetName(typeof(CommandListColumn), CommandListColumn.OrderID) + equalExpression + actionCommand.OrderID.ToString());
                int orderID = actionCommand.OrderID;
                T_CommandList command = new T_CommandList();
                foreach (DataRow commandRow in commandRows)
                {
                    command.Row = commandRow;
                    command.Delete();
                    TableManager.NPJTables.CommandList.AcceptChanges();
                }

                //Get the order data and delete them.
                DataRow[] orders = TableManager.NPJTables.OrderList.Select(Enum.GetName(typeof(OrderListColumn), OrderListColumn.OrderID) + equalExpression + orderID.ToString());
                T_OrderList orderManage = new T_OrderList();
                foreach (DataRow row in orders)
                {
                    orderManage.Row = row;

                    //Record the sequence before delete the pre-Trigger
                    T_OrderList order = new T_OrderList();
                    order.SetRow(orderManage.OrderID);
                    if (order.TriggerID != 0)
                    {
                        T_Trigger db = new T_Trigger();
                        db.SetRow(order.TriggerID);
                        AddTriggerNameSequence(db.TriggerName, order.Sequence);
                    }
                    order.Delete();
                    TableManager.NPJTables.OrderList.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Clear the sequence Record table.
        /// </summary>
        private void ClearOrderSequeceTable()
        {
            orderSequece.Clear();
        }

        /// <summary>
        /// Get the previous order sequnece from the Record table.
        /// </summary>
        /// <param name="preTriggerName">The last Trigger</param>
        private int GetPreviousOrderSequence(string preTriggerName)
        {
            int preOrderSequence = -1;
            if (orderSequece.Contains(preTriggerName))
            {
                preOrderSequence = (int)orderSequece[preTriggerName];
            }
            return preOrderSequence;
        }

        /// <summary>
        /// Store the sequence Record into table
        /// </summary>
        /// <param name="triggerName">Trigger name</param>
        /// <param name="sequence">Trigger Sequence</param>
        private void AddTriggerNameSequence(string triggerName, int sequence)
        {
            orderSequece.Add(triggerName, sequence);
        }

        /// <summary>
        /// Get the max sequnece in the Trigger list table
        /// </summary>
        /// <param name="triggerID">Trigger id</param>
        /// <returns>Max sequence</returns>
        private int GetLastSequenceOfCurrentOrder(int triggerID)
        {
            int seq = -1;

            DataRow[] rows = TableManager.NPJTables.OrderList.Select(Enum.GetName(typeof(TriggerColumn), TriggerColumn.TriggerID) + equalExpression + triggerID.ToString());
            foreach (DataRow row in rows)
            {
                T_OrderList orderManage = new T_OrderList();
                orderManage.Row = row;

                if (seq < orderManage.Sequence)
                {
                    seq = orderManage.Sequence;
                }
            }

            return seq;
        }

        /// <summary>
        /// Get the Trigger's name list.
        /// </summary>
        /// <returns>Success or fail</returns>
        private bool GetTriggerNameListFormRunOrderList()
        {
            string strParam = dbActionList.Parameter;
            string[] arrParam = strParam.Split(',');
            string strExcelPath = arrParam[(int)ExcelFormParam.templateFileName];
            triggerNames = GetTriggerListOfRunOrderList(strExcelPath);

            return true;
        }

        /// <summary>
        /// Read the run order execle file and get the Trigger name list
        /// </summary>
        /// <param name="strExcelFilePath">The run order file path</param>
        /// <returns>Trigger name list</returns>
        private ArrayList GetTriggerListOfRunOrderList(string strExcelFilePath)
        {
            ArrayList triggerNameArrayList = new ArrayList();
            object[,] triggerObjectValues = null;
            int triggerCounter = 0;

            using (ExcelManager xlManager = new ExcelManager())
            {
                try
                {
                    if (xlManager.Open(strExcelFilePath, true))
                    {
                        object[,] excelData = xlManager.GetValue(EXCEL_SHEET_NAME, EXCEL_CELL_COUNT, 3, 2);

                        if (excelData != null)
                        {
                            triggerCounter = (int)(double)excelData[1, 2];
                            triggerObjectValues = xlManager.GetValue(EXCEL_SHEET_NAME, EXCEL_CELL_DATA, triggerCounter, 2);
                            for (int no = 1; no <= triggerCounter; no++)
                            {
                                triggerNameArrayList.Add(triggerObjectValues[no, 1]);
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            return triggerNameArrayList;
        }

        /// <summary>
        /// Get the Trigger Row list according to the Trigger name list.
        /// </summary>
        /// <returns>Trigger Row arrayList</returns>
        private ArrayList GetTriggerRowArray()
        {
            Hashtable checkSameTriggerNameTable = new Hashtable();
            ArrayList rowArray = new ArrayList();

            foreach (object triggerValue in triggerNames)
            {
                string triggerName = triggerValue == null ? null : Convert.ToString(triggerValue, System.Globalization.CultureInfo.InvariantCulture);
                DataRow[] rows = TableManager.NPJTables.Trigger.Select(Enum.GetName(typeof(TriggerColumn), TriggerColumn.TriggerName) + equalExpression + GetQuateRoundStr(triggerName));

                try
                {
                    checkSameTriggerNameTable.Add(triggerName, true);
                }
                catch (ArgumentException)
                {
                    continue;
                }
                if (rows.Length == 0)
                {
                    continue;
                }
                rowArray.Add(rows[0]);
            }
            return rowArray;
        }

        /// <summary>
        /// Add quote sign in the string
        /// </summary>
        /// <param name="str">string</param>
        /// <returns>string</returns>
        private string GetQuateRoundStr(string str)
        {
            return singleQuate + (str ?? string.Empty).Replace(singleQuate, singleQuate + singleQuate) + singleQuate;
        }

        /// <summary>
        /// Get the Node id according to the Node name
        /// </summary>
        /// <param name="nodeName">Node name</param>
        private void GetNodeIDFromNodeName(string nodeName)
        {
            T_NodeProperty nodeDB = new T_NodeProperty();
            DataRow[] rows = TableManager.NPJTables.NodeProperty.Select(Enum.GetName(typeof(NodePropertyColumn), NodePropertyColumn.My) + equalExpression + GetQuateRoundStr(nodeName));

            nodeDB.Row = rows[0];
            nodeID = nodeDB.NodeID;
        }

        /// <summary>
        /// Check out the command list data limited counter.
        /// </summary>
        /// <returns>True is ok, false is error</returns>
        private bool CheckCommandListLimit()
        {
            if (TableManager.NPJTables.CommandList.Rows.Count > 3000)
            {
                theApp.Disable();
                MessageManager.WarningMessage(SMK.DradeVia_Action_AddFunction_btnAddAction_Text,
                                              SMK.DradeVia_Action_AddFunction_btnAddAction_Text_forExcelAction);
                theApp.Enable();
                return false;
            }

            return true;
        }
    }
}
