/*
 * Runs four six-page wizards: report, recipe, logging and mail. Each one loads a scenario XML file
 * into an XmlScenario and takes the user through node, symbol, trigger and action pages. On finish
 * it writes node, driver, PLC, symbol sheet, symbol, trigger, action, order and command rows into
 * TableManager.NPJTables between PackStart and PackEnd. XmlScenario owns the loaded XmlDocument
 * and the symbol, trigger-message and trigger-name lists parsed from it. The wizard loop rebuilds
 * those lists as pages change. After the rows are written, XmlScenario copies material files into
 * the output folder and fills an HTML report template from the same data.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using NPJDb.Util;

using APSTEnv;
using ObsaTia.Class;
using ObsaTia.Data;
using DradeVia.Station;
using NPJDb;
using DradeVia.Symbol;

using APSTLw;
using System.Diagnostics;

namespace DradeVia.Thema
{
    /// <summary>
    /// Scenario Manager for Thema Wizard.
    /// </summary>
    public class ThemaManager
    {
                //Lw Class
        private Lw lw = new Lw("ThemaManager");

        /// <summary>
        /// Constructor.
        /// </summary>
        public ThemaManager()
        {
        }

        //**********************************************************
        //Dialog Entry Method
        //**********************************************************
        /// <summary>
        /// Report Wizard.
        /// </summary>
        /// <param name="ParentControl">Parent Control Object.</param>
        /// <returns>Entry data result.(false:Cancel, true:Registration)</returns>
        public bool ReportWizard(Control ParentControl)
        {
            // Index into aryDlg of the page on screen. The loop adds one on Yes and subtracts one
            // on No. Back on the first page (Step becomes -1) or Next on the finish page (Step
            // becomes 6) ends the loop with ret still holding that result.
            int Step = 0;                 //current step
            // Becomes true only at the very end of the registration branch, after the tables have
            // been written, so every cancelled or abandoned run returns false.
            bool bRegist = false; //Ret_Result

            //data object
            ThemaManager.XmlScenario objScenario = new ThemaManager.XmlScenario();
            //Parent Location
            Point PLocate = ParentControl.FindForm().Location;
            
            // Passed by ref into SetTriggerNode. Only its IsMtoMDriver path changes it, setting it
            // to the connect number of the existing driver it found.
            byte byConnectNumber = 0;

            //forms
            DradeVia.Thema.ReportTypeSelectDialog aDlg = new DradeVia.Thema.ReportTypeSelectDialog();
            // The node page is the only page built with a reference to this manager. It is also
            // the only page that gets Initialize called inside the loop.
            DradeVia.Thema.WizardNodeSelectDialog xDlg = new DradeVia.Thema.WizardNodeSelectDialog(this);
            DradeVia.Thema.WizardSymbolSelectDialog cDlg = new DradeVia.Thema.WizardSymbolSelectDialog();
            DradeVia.Thema.WizardTriggerSelectDialog dDlg = new DradeVia.Thema.WizardTriggerSelectDialog();
            DradeVia.Thema.WizardActionSetDialog eDlg = new DradeVia.Thema.WizardActionSetDialog();
            DradeVia.Thema.WizardFinishDialog fDlg = new DradeVia.Thema.WizardFinishDialog();

            // Every later page shows the type-selection page's caption; their body titles are set
            // separately once a scenario file has loaded.
            xDlg.Text = aDlg.Text;
            cDlg.Text = aDlg.Text;
            dDlg.Text = aDlg.Text;
            eDlg.Text = aDlg.Text;
            // SetCautionString, SetInfoString and SetEntryString hand a per-wizard key to the
            // shared pages and controls; this wizard passes "Report" where the others pass their
            // own kind.
            eDlg.SetCautionString("Report");
            fDlg.Text = aDlg.Text;

            //controls
            DradeVia.Thema.Controls.NodeSelector ndsel = new DradeVia.Thema.Controls.NodeSelector();
            // The four controls live for the whole run and are handed to their pages with
            // SetControl, so whatever the user entered stays readable from ndsel, symsel, trisel
            // and rpsel after each page closes.
            DradeVia.Thema.Controls.SymbolInfo symsel = new DradeVia.Thema.Controls.SymbolInfo();
            DradeVia.Thema.Controls.TriggerSelector trisel = new DradeVia.Thema.Controls.TriggerSelector();
            DradeVia.Thema.Controls.ReportActionSetting rpsel = new DradeVia.Thema.Controls.ReportActionSetting();

            ndsel.SetInfoString("Report");
            symsel.SetInfoString("Report");
            symsel.SetEntryString("Common");
            trisel.SetInfoString("Common");

            //Set Node Name
            bool bUseMyNode = false;
            int MyIP = 0;
            int maxIP = 0;
            //最大IP割りだし
            maxIP = GetMaxNodeIPAdrPlusOne();

            // GetDispExecNodeName returns the name of the registered PC node at this machine's IP,
            // or a default name. bUseMyNode says which, and MyIP receives that node's stored IP or
            // this machine's IP.
            ndsel.ExecNodeName = this.GetDispExecNodeName(out bUseMyNode, out MyIP);
            // Picks the IP suggested for a new source node. Example: registered IPs topping out at
            // 20 give maxIP 21; if MyIP is also 21 the suggestion becomes 22, so it does not clash
            // with this node. With no registered node maxIP is 0 and the suggestion is MyIP + 1;
            // otherwise it is maxIP.
            if (MyIP == maxIP)
            {
                ndsel.SrcNodeIPAdr = maxIP + 1;
            }
            else if (maxIP == 0)
            {
                ndsel.SrcNodeIPAdr = MyIP + 1;
            }
            else
            {
                ndsel.SrcNodeIPAdr = maxIP;
            }
            // When this machine's PC node is already registered, the selector is told the
            // execution node is fixed.
            ndsel.IsExecNodeFixed = bUseMyNode;
            // Placeholder source node name. SetDialogSetting assigns the same text again when the
            // scenario declares a fixed trigger node.
            ndsel.SrcNodeName = "Sample_Node";

            //Set Action Name
            rpsel.ActionName = T_ActionList.GetDefaultName();

            //Trigger Name is Fixed
            trisel.TriggerNameFixed = true;

            //Set Controls to Forms
            xDlg.SetControl(ndsel);
            cDlg.SetControl(symsel);
            dDlg.SetControl(trisel);
            eDlg.SetControl(rpsel);

            //create forms array
            ArrayList aryDlg = new ArrayList();
            // Step indexes this list directly, and the loop recognises pages by their runtime
            // type. The insertion order is therefore the page order, and each page type must
            // appear only once for those type checks to pick the right page.
            aryDlg.Add(aDlg);
            aryDlg.Add(xDlg);
            aryDlg.Add(cDlg);
            aryDlg.Add(dDlg);
            aryDlg.Add(eDlg);
            aryDlg.Add(fDlg);

            // ret starts as None so the symbol-page rebuild, which needs ret == Yes, cannot fire
            // before a page has been confirmed.
            Step = 0;
            DialogResult ret = DialogResult.None;

            int iCurrentNodeID = objScenario.SourceNode.NodeID;

            //dialog open
            while (Step >= 0 && Step < aryDlg.Count)
            {
                //work sheet
                if (aryDlg[Step].GetType().Equals(typeof(WizardSymbolSelectDialog))
                    && (ret == DialogResult.Yes))
                {
                    // The symbol list is rebuilt only when the symbol page is reached by Yes from
                    // the node page, so it follows the current node choice. Arriving with No from
                    // the trigger page keeps the list the user already saw.
                    SetSymbolInfoParameter(objScenario, ndsel, ref symsel);
                }

                
                //Location
                ((Form)aryDlg[Step]).Location = PLocate;

                //Set Initialize
                if (aryDlg[Step].GetType().Equals(typeof(WizardNodeSelectDialog)))
                {
                    ((WizardNodeSelectDialog)aryDlg[Step]).Initialize(ndsel, objScenario, MyIP);
                }

                ((Form)aryDlg[Step]).ShowDialog(ParentControl);

                //Location
                PLocate = ((Form)aryDlg[Step]).Location;

                // ShowDialog has returned, so DialogResult holds the button that closed this page;
                // Yes, No and Cancel drive the step change at the bottom of the loop.
                ret = ((Form)aryDlg[Step]).DialogResult;

                //source selection
                if (aryDlg[Step].GetType().Equals(typeof(ReportTypeSelectDialog)))
                {
                    // The scenario file is loaded again on every Yes from the first page. Going
                    // back and choosing another type therefore replaces the loaded document and
                    // its parsed lists before the later pages are shown again.
                    if (ret == DialogResult.Yes)
                    {
                        //Select Data Type
                        if (aDlg.SelectedItem == null)
                        {
                            // With no selection the wizard stops at once. Breaking with ret set to
                            // Cancel skips the registration branch and goes straight to disposing
                            // the forms.
                            MessageManager.InformationMessage("THEMA_WIZARD", "FILE_NOT_EXIST", StringManager.GetString("SCENARIO"));
                            ret = DialogResult.Cancel;
                            break;
                        }

                        // Set Base Directory
                        string sFull = Path.Combine(APSTApplicationInfo.GetStartUpPath(),
                            aDlg.SelectedItem.ScenarioFileName);
                        // The scenario file name is resolved against the application start-up
                        // path; a missing file ends the wizard the same way as an empty selection,
                        // after naming the full path.
                        if (!File.Exists(sFull))
                        {
                            MessageManager.InformationMessage("THEMA_WIZARD", "FILE_OPEN_ERROR", sFull);
                            ret = DialogResult.Cancel;
                            break;
                        }
                        // Read XML File
                        if (this.SetDialogSetting(ref objScenario, ref ndsel, ref trisel, ref symsel, sFull) == false)
                        {
                            // SetDialogSetting shows its own file-open message when loading fails,
                            // so only the cancel result is set here.
                            ret = DialogResult.Cancel;
                            break;
                        }

                        // All later pages get the same body title, built from the first page's
                        // caption and the selected scenario's title through the shared "Title"
                        // local string.
                        xDlg.SetTitle(GetLocalString("Title", aDlg.Text + " " + aDlg.SelectedItem.Title));
                        cDlg.SetTitle(GetLocalString("Title", aDlg.Text + " " + aDlg.SelectedItem.Title));
                        dDlg.SetTitle(GetLocalString("Title", aDlg.Text + " " + aDlg.SelectedItem.Title));
                        eDlg.SetTitle(GetLocalString("Title", aDlg.Text + " " + aDlg.SelectedItem.Title));
                        // CanUNC reads the freshly loaded XML, so it has to come after
                        // SetDialogSetting. It is true unless the scenario's Action/Parameter
                        // element carries UNC="NG".
                        rpsel.CanUNC = objScenario.CanUNC;
                        fDlg.SetTitle(GetLocalString("Title", aDlg.Text + " " + aDlg.SelectedItem.Title));
                    }
                }

                //node change
                if (aryDlg[Step].GetType().Equals(typeof(WizardNodeSelectDialog)))
                {
                    if (ret == DialogResult.Yes)
                    {
                        // Binds SourceNode to a typed name that is already registered, or to the
                        // node and PLC chosen from the list, before the symbol page is built. The
                        // bool result is not used, and a new, unregistered name leaves SourceNode
                        // as it was.
                        CheckTriggerNode(ref objScenario, ndsel);
                    }
                }

                //exit
                if (ret == DialogResult.Cancel)
                {
                    // A result other than Yes, No or Cancel leaves Step unchanged, so the same
                    // page is shown again.
                    break;
                }
                else if (ret == DialogResult.Yes)
                    Step++;
                else if (ret == DialogResult.No)
                    Step--;
            }

            //ok
            if (ret == DialogResult.Yes)
            {
                // Everything from here to PackEnd changes the project tables as one batch
                // bracketed by PackStart and PackEnd; the cursor is restored after PackEnd.
                Cursor.Current = Cursors.WaitCursor;

                ((INPJ)TableManager.NPJTables).PackStart();

                // The loop can only end with Yes after passing the first page's null check, so
                // SelectedItem is set when this line runs.
                objScenario.Title = aDlg.SelectedItem.Title;
                // ReplaceHTML later uses SelectedTriggerIndex to pick the condition message from
                // the trigger list, and uses it plus one as the trigger part of the sequence key.
                objScenario.SelectedTriggerIndex = trisel.SelectedIndex;
                // Trigger sections in the XML are numbered from 1, hence the +1. Passing false
                // fills the real trigger symbol list that is registered and reported, not the work
                // list used by the symbol page.
                objScenario.SetTriggerSymbols(trisel.SelectedIndex + 1, false);
                // OutputFolder feeds Replace, CopyFiles and MakeHTML, so it must be set before any
                // of them runs; only the report wizard also sets OutputFile here.
                objScenario.OutputFolder = rpsel.Folder;
                objScenario.OutputFile = rpsel.FileName;

                //Get Trigger Node
                int triggerMachineID = 0;
                // Resolves or creates the source node with its driver and PLC rows.
                // triggerMachineID comes back as the machine ID that the trigger, symbol sheet and
                // commands are tied to, and stays 0 when none is found.
                SetTriggerNode(ref objScenario, ref byConnectNumber, ndsel, ref triggerMachineID);

                //Get Operation Node
                SetOperationNode(ref objScenario, ndsel, MyIP);

                //Symbol Replace
                int i;
                ThemaSymbol ts;
                // Address replacement runs after both nodes are resolved and before RegistSymbol.
                // Each symbol is read out, passed by ref to the symbol control, and the result is
                // stored back at the same index.
                for (i = 0; i < objScenario.ForwardSymbolCount; i++)
                {
                    ts = objScenario.ForwardSymbol(i);
                    symsel.ReplaceSymbolAddress(ref ts);
                    objScenario.ReplaceForwardSymbol(i, ts);
                }
                for (i = 0; i < objScenario.TriggerSymbolCount; i++)
                {
                    ts = objScenario.TriggerSymbol(i);
                    symsel.ReplaceSymbolAddress(ref ts);
                    objScenario.ReplaceTriggerSymbol(i, ts);
                }

                //regist sheet and symbol
                RegistSymbol(ref objScenario, ndsel, symsel, triggerMachineID);


                //source symbol regist
                for (i = 0; i < objScenario.TriggerSymbolCount; i++)
                {
                    // Trigger symbols are added after RegistSymbol has chosen the source sheet.
                    // Unlike forward symbols, they are added whether or not the user ticked symbol
                    // entry.
                    ts = objScenario.TriggerSymbol(i);
                    if (ts.PlaceIsExecNode)
                        this.AddSymbol(ts, objScenario.ExecSymbolSheet);
                    else
                        this.AddSymbol(ts, objScenario.SourceSymbolSheet);
                }

                //write trigger
                bool bActionAdded = false;
                // NumOfUseTrigger comes from the scenario's Trigger/Use element, or 1 when that
                // element is absent.
                for (i = 0; i < objScenario.NumOfUseTrigger; i++)
                {
                    Thema.ThemaManager.ThemaTrigger trg;
                    // With one used trigger, the user's choice decides which TriggerN section is
                    // read. With several, each pass reads its own section in order: Trigger1,
                    // Trigger2 and so on.
                    if (objScenario.NumOfUseTrigger == 1)
                        trg = objScenario.GetTrigger(trisel.SelectedIndex + 1);
                    else
                        trg = objScenario.GetTrigger(i + 1);
                    
                    // GetTrigger returns condition type 0 when the section is missing or its
                    // condition text did not parse; such a trigger writes no rows at all.
                    if (trg.n1_ConditionType == 0)
                        continue;

                    // The action row is created once, at the first trigger that passes the check,
                    // and every order below points at it. If no trigger passes, no action, order
                    // or command is written.
                    if (bActionAdded == false)
                    {
                        objScenario.Action.AddNew();
                        objScenario.Action.ActionName = rpsel.ActionName;

                        // Parameter is expanded through Replace, so its placeholders pick up the
                        // output folder and the other values already set on the scenario.
                        objScenario.Action.AttachmentObject = objScenario.Attachment;
                        objScenario.Action.Parameter = objScenario.Parameter;

                        bActionAdded = true;
                    }

                    //check trigger
                    DataRow[] adr = TableManager.NPJTables.Trigger.Select(TriggerColumn.TriggerName + " = '" + EscapeFilterValue(trisel.GetTriggerNames(i)) + "'");
                    // The report wizard looks up the name of trigger i. A trigger row already
                    // carrying that name is reused as it is, and none of its condition fields are
                    // rewritten.
                    if (adr.Length > 0)
                    {
                        //exist
                        objScenario.Trigger.Row = adr[0];
                    }
                    else
                    {
                        //not found
                        objScenario.Trigger.AddNew();
                        objScenario.Trigger.TriggerName = trisel.GetTriggerNames(i);
                        // New triggers belong to the source node resolved by SetTriggerNode.
                        objScenario.Trigger.TriggerNodeID = objScenario.SourceNode.NodeID;
                        objScenario.Trigger.n1_ConditionType = trg.n1_ConditionType;
                        objScenario.Trigger.n1_StartTime_Hour = trg.n1_StartTime_Hour;
                        objScenario.Trigger.n1_StartTime_Minute = trg.n1_StartTime_Minute;
                        // The parsed cycle value becomes the cyclic time; a "Cycle\t60000"
                        // condition stores 60000 here.
                        objScenario.Trigger.n1_CyclicTime = trg.n1_SycleTime;
                        objScenario.Trigger.n1_Dev1 = trg.n1_Dev1;
                        objScenario.Trigger.n1_Dev1AutoOnOff = trg.n1_Dev1AutoOnOff;
                        // Device 1 of the trigger is tied to the machine ID from SetTriggerNode,
                        // which is 0 when no PLC row was found.
                        objScenario.Trigger.n1_Dev1MachineID = triggerMachineID;
                    }
                    // SetDialogSetting cleared the name list after loading, so the list now
                    // collects the names of the triggers actually written, in order.
                    // SetTriggerHtml later pairs these names by index with the condition messages.
                    objScenario.SetArrayTriggerName(objScenario.Trigger.TriggerName);

                    //order
                    objScenario.Order.AddNew();
                    // Each trigger gets its own order, named after the shared action, which links
                    // that trigger to the action.
                    objScenario.Order.OrderName = objScenario.Action.ActionName;
                    objScenario.Order.TriggerID = objScenario.Trigger.TriggerID;
                    objScenario.Order.OrderType = (byte)OrderTypeNumber.Action; //normal

                    // command
                    ThemaManager.ThemaCommand cmd = objScenario.GetCommand(i + 1);
                    // The report wizard reads Command_1, Command_2 and so on, one per pass,
                    // matching the trigger number.
                    objScenario.Command.AddNew();
                    objScenario.Command.OrderID = objScenario.Order.OrderID;
                    // Commands are addressed to the execution node resolved by SetOperationNode.
                    objScenario.Command.DestNodeID = objScenario.ExecNode.NodeID;
                    objScenario.Command.ConstFlag = cmd.ConstFlag;
                    {
                        // Only a PLC source names a source machine; other node types use -1, as
                        // the destination machine always does here.
                        if (ndsel.SelectedSrcNodeType == (int)DradeVia.Thema.Controls.NodeSelector.NodeType.plc)
                            objScenario.Command.SrcDeviceMachineID = triggerMachineID;
                        else
                            objScenario.Command.SrcDeviceMachineID = -1;
                        objScenario.Command.DestMachineID = -1;
                        // A constant command carries its data text. The "$TriggerName$" marker is
                        // swapped for the name of the trigger row bound above, which may be a
                        // reused row.
                        if (Convert.ToBoolean(objScenario.Command.ConstFlag))
                        {
                            if (cmd.Data == "$TriggerName$")
                            {
                                objScenario.Command.ConstData = objScenario.Trigger.TriggerName;
                            }
                            else
                            {
                                objScenario.Command.ConstData = cmd.Data;
                            }
                            objScenario.Command.SrcDeviceType = cmd.Type;

                            // For source device type 12 the count is the length of the constant
                            // text, so a trigger named "Trigger1" gives a count of 8; for any
                            // other type the count comes from the command line in the XML.
                            if (objScenario.Command.SrcDeviceType == 12)
                            {
                                objScenario.Command.SrcDataCount = (short)objScenario.Command.ConstData.Length;
                            }
                            else
                            {
                                objScenario.Command.SrcDataCount = cmd.Count;
                            }
                        }
                        else
                        {
                            // A non-constant command names a source device instead of carrying
                            // text, and takes its type and count straight from the XML.
                            objScenario.Command.SrcDeviceName = cmd.Data;
                            objScenario.Command.SrcDeviceType = cmd.Type;
                            objScenario.Command.SrcDataCount = cmd.Count;
                        }
                        // Every command written in this run points at the single action created
                        // above.
                        objScenario.Command.DestActionID = objScenario.Action.ActionID;
                    }
                }

                //Copy Files
                objScenario.CopyFiles(symsel.IsRegistMtoMSymbol, ndsel.SrcMachineName);

                // Material files are copied before the report is written. Both read OutputFolder,
                // and MakeHTML also uses the action name for the HTML file name.
                objScenario.MakeHTML();

                // データベース内容表示
                ((INPJ)TableManager.NPJTables).PackEnd();

                Cursor.Current = Cursors.Default;

                //work data change
                APSTManager.IsChanged = true;

                // Reached only after PackEnd and the change flag, so true means the rows were
                // written.
                bRegist = true;
            }

            //close forms
            for (int r = 0; r < aryDlg.Count; r++)
            {
                ((Form)aryDlg[r]).Dispose();
            }

            // All six forms were disposed just above, whichever way the loop ended.
            return bRegist;
        }

        /// <summary>
        /// Recipe Wizard.
        /// </summary>
        /// <param name="ParentControl">Parent Control Object.</param>
        /// <returns>Entry data result.(false:Cancel, true:Registration)</returns>
        public bool RecipeWizard(Control ParentControl)
        {
            // The three scenario file names are indexed by the type page's SelectedIndex: 0
            // Access, 1 CSV, 2 Excel, going by the resource keys. The logging wizard lists its
            // files in a different order.
            string[] Array_DataFile = new string[3] { StringManager.GetString("RECIPE_SCENARIO_ACCESS" )
				, StringManager.GetString("RECIPE_SCENARIO_CSV" )
				, StringManager.GetString("RECIPE_SCENARIO_EXCEL") };


            //Define values for Wizard Operations
            int Step = 0;                 //current step
            bool bRegist = false; //Ret_Result

            //data object
            ThemaManager.XmlScenario objScenario = new ThemaManager.XmlScenario();
            //Parent Location
            Point PLocate = ParentControl.FindForm().Location;
            
            byte byConnectNumber = 0;

            //forms
            DradeVia.Thema.RecipeTypeSelectDialog aDlg = new DradeVia.Thema.RecipeTypeSelectDialog();
            DradeVia.Thema.WizardNodeSelectDialog xDlg = new DradeVia.Thema.WizardNodeSelectDialog(this);
            DradeVia.Thema.WizardSymbolSelectDialog cDlg = new DradeVia.Thema.WizardSymbolSelectDialog();
            DradeVia.Thema.WizardTriggerSelectDialog dDlg = new DradeVia.Thema.WizardTriggerSelectDialog();
            DradeVia.Thema.WizardActionSetDialog eDlg = new DradeVia.Thema.WizardActionSetDialog();
            DradeVia.Thema.WizardFinishDialog fDlg = new DradeVia.Thema.WizardFinishDialog();

            xDlg.Text = aDlg.Text;
            cDlg.Text = aDlg.Text;
            dDlg.Text = aDlg.Text;
            eDlg.Text = aDlg.Text;
            // The captions, pages and controls mirror the report wizard, using "Recipe" keys and a
            // RecipeActionSetting in place of the report settings control.
            eDlg.SetCautionString("Recipe");
            fDlg.Text = aDlg.Text;

            //controls
            DradeVia.Thema.Controls.NodeSelector ndsel = new DradeVia.Thema.Controls.NodeSelector();
            DradeVia.Thema.Controls.SymbolInfo symsel = new DradeVia.Thema.Controls.SymbolInfo();
            DradeVia.Thema.Controls.TriggerSelector trisel = new DradeVia.Thema.Controls.TriggerSelector();
            DradeVia.Thema.Controls.RecipeActionSetting rpsel = new DradeVia.Thema.Controls.RecipeActionSetting();

            ndsel.SetInfoString("Recipe");
            symsel.SetInfoString("Recipe");
            symsel.SetEntryString("Common");
            trisel.SetInfoString("Common");

            //Set Node Name
            bool bUseMyNode = false;
            int MyIP = 0;
            int maxIP = 0;
            //最大IP割りだし
            maxIP = GetMaxNodeIPAdrPlusOne();

            ndsel.ExecNodeName = this.GetDispExecNodeName(out bUseMyNode, out MyIP);
            if (MyIP == maxIP)
            {
                ndsel.SrcNodeIPAdr = maxIP + 1;
            }
            else if (maxIP == 0)
            {
                ndsel.SrcNodeIPAdr = MyIP + 1;
            }
            else
            {
                ndsel.SrcNodeIPAdr = maxIP;
            }
            ndsel.IsExecNodeFixed = bUseMyNode;
            ndsel.SrcNodeName = "Sample_Node";

            //Set Action Name
            rpsel.ActionName = T_ActionList.GetDefaultName();

            //Trigger Name is not Fixed
            trisel.TriggerNameFixed = false;

            //Set Controls to Forms
            xDlg.SetControl(ndsel);
            cDlg.SetControl(symsel);
            dDlg.SetControl(trisel);
            eDlg.SetControl(rpsel);

            //create forms array
            ArrayList aryDlg = new ArrayList();
            aryDlg.Add(aDlg);
            aryDlg.Add(xDlg);
            aryDlg.Add(cDlg);
            aryDlg.Add(dDlg);
            aryDlg.Add(eDlg);
            aryDlg.Add(fDlg);

            Step = 0;
            DialogResult ret = DialogResult.None;

            //dialog open
            while (Step >= 0 && Step < aryDlg.Count)
            {
                //work sheet					
                if (aryDlg[Step].GetType().Equals(typeof(WizardSymbolSelectDialog))
                    && (ret == DialogResult.Yes))
                {
                    SetSymbolInfoParameter(objScenario, ndsel, ref symsel);
                }

                
                //Location
                ((Form)aryDlg[Step]).Location = PLocate;


                //Set Initialize
                if (aryDlg[Step].GetType().Equals(typeof(WizardNodeSelectDialog)))
                {
                    ((WizardNodeSelectDialog)aryDlg[Step]).Initialize(ndsel, objScenario, MyIP);
                }

                ((Form)aryDlg[Step]).ShowDialog(ParentControl);

                //Location
                PLocate = ((Form)aryDlg[Step]).Location;

                ret = ((Form)aryDlg[Step]).DialogResult;

                //source selection
                if (aryDlg[Step].GetType().Equals(typeof(RecipeTypeSelectDialog)))
                {
                    if (ret == DialogResult.Yes)
                    {
                        //Select Data Type
                        if (aDlg.SelectedIndex < 0)
                        {
                            // A SelectedIndex below 0 means no recipe type was chosen; the wizard
                            // then ends through the same Cancel path as a missing file.
                            MessageManager.InformationMessage(
                                "THEMA_WIZARD",
                                "FILE_NOT_EXIST",
                                StringManager.GetString("SCENARIO"));
                            ret = DialogResult.Cancel;
                            break;
                        }

                        // Set Base Directory
                        string szFull = Array_DataFile[aDlg.SelectedIndex];
                        // Path.Combine returns the resource value unchanged when it is already
                        // rooted; otherwise the value is taken relative to the start-up folder.
                        szFull = Path.Combine(APSTApplicationInfo.GetStartUpPath(),szFull);
                        if (!File.Exists(szFull))
                        {
                            MessageManager.InformationMessage("THEMA_WIZARD", "FILE_OPEN_ERROR", szFull);
                            ret = DialogResult.Cancel;
                            break;
                        }
                        // Read XML File
                        if (this.SetDialogSetting(ref objScenario, ref ndsel, ref trisel, ref symsel, szFull) == false)
                        {
                            ret = DialogResult.Cancel;
                            break;
                        }

                        // Page titles come from the localized "Recipe.Title.<index>" string, for
                        // example "Recipe.Title.1" for the second type, wrapped in the shared
                        // "Title" string.
                        xDlg.SetTitle(GetLocalString("Title", GetLocalString("Recipe.Title." + aDlg.SelectedIndex.ToString())));
                        cDlg.SetTitle(GetLocalString("Title", GetLocalString("Recipe.Title." + aDlg.SelectedIndex.ToString())));
                        dDlg.SetTitle(GetLocalString("Title", GetLocalString("Recipe.Title." + aDlg.SelectedIndex.ToString())));
                        eDlg.SetTitle(GetLocalString("Title", GetLocalString("Recipe.Title." + aDlg.SelectedIndex.ToString())));
                        // The include and info strings on the action control describe the chosen
                        // recipe kind and the scenario's attachment; both lookups need the file
                        // loaded first.
                        rpsel.SetIncludeString(GetLocalString("Recipe.Kind." + aDlg.SelectedIndex.ToString()));
                        rpsel.SetInfoString(T_ActionContents.GetContentsName(objScenario.Attachment));

                        rpsel.CanUNC = objScenario.CanUNC;

                        fDlg.SetTitle(GetLocalString("Title", GetLocalString("Recipe.Title." + aDlg.SelectedIndex.ToString())));
                    }
                }

                //node change
                if (aryDlg[Step].GetType().Equals(typeof(WizardNodeSelectDialog)))
                {
                    if (ret == DialogResult.Yes)
                    {
                        CheckTriggerNode(ref objScenario, ndsel);
                    }
                }

                //exit
                if (ret == DialogResult.Cancel)
                {
                    break;
                }
                else if (ret == DialogResult.Yes)
                    Step++;
                else if (ret == DialogResult.No)
                    Step--;
            }

            //ok
            if (ret == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;

                ((INPJ)TableManager.NPJTables).PackStart();

                // The theme title reuses the localized string that titled the pages.
                objScenario.Title = GetLocalString("Recipe.Title." + aDlg.SelectedIndex.ToString());
                objScenario.SelectedTriggerIndex = trisel.SelectedIndex;
                objScenario.SetTriggerSymbols(trisel.SelectedIndex + 1, false);
                // The recipe wizard sets no OutputFile, so the OutputFile getter falls back to
                // Action/OutputFileName in the XML.
                objScenario.OutputFolder = rpsel.Folder;

                //Get Trigger Node
                int triggerMachineID = 0;
                // Only this wizard tests SetTriggerNode's result; on false it returns before
                // PackEnd and before the forms are disposed.
                if(SetTriggerNode(ref objScenario, ref byConnectNumber, ndsel, ref triggerMachineID))
                {
                    
                }
                else
                {
                    return false;
                }

                //Get Operation Node
                SetOperationNode(ref objScenario, ndsel, MyIP);

                //Symbol Replace
                int i;
                ThemaSymbol ts;
                for (i = 0; i < objScenario.ForwardSymbolCount; i++)
                {
                    ts = objScenario.ForwardSymbol(i);
                    symsel.ReplaceSymbolAddress(ref ts);
                    objScenario.ReplaceForwardSymbol(i, ts);
                }
                for (i = 0; i < objScenario.TriggerSymbolCount; i++)
                {
                    ts = objScenario.TriggerSymbol(i);
                    symsel.ReplaceSymbolAddress(ref ts);
                    objScenario.ReplaceTriggerSymbol(i, ts);
                }

                //regist sheet and symbol
                RegistSymbol(ref objScenario, ndsel, symsel, triggerMachineID);


                //source symbol regist
                for (i = 0; i < objScenario.TriggerSymbolCount; i++)
                {
                    ts = objScenario.TriggerSymbol(i);
                    if (ts.PlaceIsExecNode)
                        this.AddSymbol(ts, objScenario.ExecSymbolSheet);
                    else
                        this.AddSymbol(ts, objScenario.SourceSymbolSheet);
                }

                //write trigger
                bool bActionAdded = false;
                for (i = 0; i < objScenario.NumOfUseTrigger; i++)
                {
                    Thema.ThemaManager.ThemaTrigger trg;
                    if (objScenario.NumOfUseTrigger == 1)
                        trg = objScenario.GetTrigger(trisel.SelectedIndex + 1);
                    else
                        trg = objScenario.GetTrigger(i + 1);

                    if (trg.n1_ConditionType == 0)
                        continue;

                    if (bActionAdded == false)
                    {
                        objScenario.Action.AddNew();
                        objScenario.Action.ActionName = rpsel.ActionName;

                        objScenario.Action.AttachmentObject = objScenario.Attachment;
                        objScenario.Action.Parameter = objScenario.Parameter;

                            bActionAdded = true;
                    }

                    //check trigger
                    DataRow[] adr = TableManager.NPJTables.Trigger.Select(TriggerColumn.TriggerName + " = '" + EscapeFilterValue(trisel.GetTriggerNames(0)) + "'");
                    // The lookup uses the first name from the trigger control on every pass. When
                    // several triggers are used, the passes after the first find the row the first
                    // pass created and reuse it.
                    if (adr.Length > 0)
                    {
                        //exist
                        objScenario.Trigger.Row = adr[0];
                    }
                    else
                    {
                        //not found
                        objScenario.Trigger.AddNew();
                        objScenario.Trigger.TriggerName = trisel.GetTriggerNames(0);
                        objScenario.Trigger.TriggerNodeID = objScenario.SourceNode.NodeID;
                        objScenario.Trigger.n1_ConditionType = trg.n1_ConditionType;
                        objScenario.Trigger.n1_StartTime_Hour = trg.n1_StartTime_Hour;
                        objScenario.Trigger.n1_StartTime_Minute = trg.n1_StartTime_Minute;
                        objScenario.Trigger.n1_CyclicTime = trg.n1_SycleTime;
                        objScenario.Trigger.n1_Dev1 = trg.n1_Dev1;
                        objScenario.Trigger.n1_Dev1AutoOnOff = trg.n1_Dev1AutoOnOff;
                        objScenario.Trigger.n1_Dev1MachineID = triggerMachineID;
                    }

                    //order
                    objScenario.Order.AddNew();
                    objScenario.Order.OrderName = objScenario.Action.ActionName;
                    objScenario.Order.TriggerID = objScenario.Trigger.TriggerID;
                    objScenario.Order.OrderType = (byte)OrderTypeNumber.Action; //normal

                    //command
                    ThemaManager.ThemaCommand cmd = objScenario.GetCommand(1);

                    // Every pass reads Command_1, whatever trigger is being written.
                    objScenario.Command.AddNew();
                    objScenario.Command.OrderID = objScenario.Order.OrderID;
                    objScenario.Command.DestNodeID = objScenario.ExecNode.NodeID;
                    objScenario.Command.ConstFlag = cmd.ConstFlag;
                    {
                        if (ndsel.SelectedSrcNodeType == (int)DradeVia.Thema.Controls.NodeSelector.NodeType.plc)
                            objScenario.Command.SrcDeviceMachineID = triggerMachineID;
                        else
                            objScenario.Command.SrcDeviceMachineID = -1;
                        objScenario.Command.DestMachineID = -1;
                        if (Convert.ToBoolean(objScenario.Command.ConstFlag))
                        {
                            if (cmd.Data == "$TriggerName$")
                            {
                                objScenario.Command.ConstData = objScenario.Trigger.TriggerName;
                            }
                            else
                            {
                                objScenario.Command.ConstData = cmd.Data;
                            }
                            objScenario.Command.SrcDeviceType = cmd.Type;
                            // Same length rule for type 12 as in the report wizard.
                            if (objScenario.Command.SrcDeviceType == 12)
                            {
                                objScenario.Command.SrcDataCount = (short)objScenario.Command.ConstData.Length;
                            }
                            else
                            {
                                objScenario.Command.SrcDataCount = cmd.Count;
                            }
                        }
                        else
                        {
                            objScenario.Command.SrcDeviceName = cmd.Data;
                            objScenario.Command.SrcDeviceType = cmd.Type;
                            objScenario.Command.SrcDataCount = cmd.Count;
                        }
                        objScenario.Command.DestActionID = objScenario.Action.ActionID;
                    }
                }

                //Copy Files
                objScenario.CopyFiles(symsel.IsRegistMtoMSymbol, ndsel.SrcMachineName);

                objScenario.MakeHTML();

                // データベース内容表示
                ((INPJ)TableManager.NPJTables).PackEnd();

                Cursor.Current = Cursors.Default;

                //work data change
                APSTManager.IsChanged = true;

                bRegist = true;
            }

            //close forms
            for (int r = 0; r < aryDlg.Count; r++)
            {
                ((Form)aryDlg[r]).Dispose();
            }

            return bRegist;
        }

        /// <summary>
        /// Logging Wizard.
        /// </summary>
        /// <param name="ParentControl">Parent Control Object.</param>
        /// <returns>Entry data result.(false:Cancel, true:Registration)</returns>
        public bool LoggingWizard(Control ParentControl)
        {
            // The index order here is 0 CSV, 1 Access, 2 Excel, unlike the recipe wizard, so each
            // list must match its own type page.
            string[] Array_DataFile = new string[3] { StringManager.GetString("LOGGING_SCENARIO_CSV" )
				, StringManager.GetString("LOGGING_SCENARIO_ACCESS" )
				, StringManager.GetString("LOGGING_SCENARIO_EXCEL") };


            //Define values for Wizard Operations
            int Step = 0;                 //current step
            bool bRegist = false; //Ret_Result

            //data object
            ThemaManager.XmlScenario objScenario = new ThemaManager.XmlScenario();
            //Parent Location
            Point PLocate = ParentControl.FindForm().Location;
           
            byte byConnectNumber = 0;

            //forms
            DradeVia.Thema.LoggingTypeSelectDialog aDlg = new DradeVia.Thema.LoggingTypeSelectDialog();
            DradeVia.Thema.WizardNodeSelectDialog xDlg = new DradeVia.Thema.WizardNodeSelectDialog(this);
            DradeVia.Thema.WizardSymbolSelectDialog cDlg = new DradeVia.Thema.WizardSymbolSelectDialog();
            DradeVia.Thema.WizardTriggerSelectDialog dDlg = new DradeVia.Thema.WizardTriggerSelectDialog();
            DradeVia.Thema.WizardActionSetDialog eDlg = new DradeVia.Thema.WizardActionSetDialog();
            DradeVia.Thema.WizardFinishDialog fDlg = new DradeVia.Thema.WizardFinishDialog();

            xDlg.Text = aDlg.Text;
            cDlg.Text = aDlg.Text;
            dDlg.Text = aDlg.Text;
            eDlg.Text = aDlg.Text;
            // Same page setup as the other wizards, keyed "Logging" and using a
            // LoggingActionSetting for the action page.
            eDlg.SetCautionString("Logging");
            fDlg.Text = aDlg.Text;

            //controls
            DradeVia.Thema.Controls.NodeSelector ndsel = new DradeVia.Thema.Controls.NodeSelector();
            DradeVia.Thema.Controls.SymbolInfo symsel = new DradeVia.Thema.Controls.SymbolInfo();
            DradeVia.Thema.Controls.TriggerSelector trisel = new DradeVia.Thema.Controls.TriggerSelector();
            DradeVia.Thema.Controls.LoggingActionSetting rpsel = new DradeVia.Thema.Controls.LoggingActionSetting();

            ndsel.SetInfoString("Logging");
            symsel.SetInfoString("Logging");
            symsel.SetEntryString("Common");
            trisel.SetInfoString("Common");

            //Set Node Name
            bool bUseMyNode = false;
            int MyIP = 0;
            int maxIP = 0;
            //最大IP割りだし
            maxIP = GetMaxNodeIPAdrPlusOne();

            ndsel.ExecNodeName = this.GetDispExecNodeName(out bUseMyNode, out MyIP);
            if (MyIP == maxIP)
            {
                ndsel.SrcNodeIPAdr = maxIP + 1;
            }
            else if (maxIP == 0)
            {
                ndsel.SrcNodeIPAdr = MyIP + 1;
            }
            else
            {
                ndsel.SrcNodeIPAdr = maxIP;
            }
            ndsel.IsExecNodeFixed = bUseMyNode;
            ndsel.SrcNodeName = "Sample_Node";

            //Set Action Name
            rpsel.ActionName = T_ActionList.GetDefaultName();

            //Trigger Name is not Fixed
            trisel.TriggerNameFixed = false;

            //Set Controls to Forms
            xDlg.SetControl(ndsel);
            cDlg.SetControl(symsel);
            dDlg.SetControl(trisel);
            eDlg.SetControl(rpsel);

            //create forms array
            ArrayList aryDlg = new ArrayList();
            aryDlg.Add(aDlg);
            aryDlg.Add(xDlg);
            aryDlg.Add(cDlg);
            aryDlg.Add(dDlg);
            aryDlg.Add(eDlg);
            aryDlg.Add(fDlg);

            Step = 0;
            DialogResult ret = DialogResult.None;

            //dialog open
            while (Step >= 0 && Step < aryDlg.Count)
            {
                //work sheet					
                if (aryDlg[Step].GetType().Equals(typeof(WizardSymbolSelectDialog))
                    && (ret == DialogResult.Yes))
                {
                    SetSymbolInfoParameter(objScenario, ndsel, ref symsel);
                }

                
                //Location
                ((Form)aryDlg[Step]).Location = PLocate;

                //Set Initialize
                if (aryDlg[Step].GetType().Equals(typeof(WizardNodeSelectDialog)))
                {
                    ((WizardNodeSelectDialog)aryDlg[Step]).Initialize(ndsel, objScenario, MyIP);
                }

                ((Form)aryDlg[Step]).ShowDialog(ParentControl);

                //Location
                PLocate = ((Form)aryDlg[Step]).Location;

                ret = ((Form)aryDlg[Step]).DialogResult;

                //source selection
                if (aryDlg[Step].GetType().Equals(typeof(LoggingTypeSelectDialog)))
                {
                    //Select Data Type
                    if (aDlg.SelectedIndex < 0)
                    {
                        // A SelectedIndex below 0 ends the wizard before any file is read.
                        MessageManager.InformationMessage("THEMA_WIZARD", "FILE_NOT_EXIST",
                            StringManager.GetString("SCENARIO"));
                        ret = DialogResult.Cancel;
                        break;
                    }
                    // Set Base Directory
                    string szFull = Array_DataFile[aDlg.SelectedIndex];
                    szFull = Path.Combine(APSTApplicationInfo.GetStartUpPath(), szFull);
                    if (!File.Exists(szFull))
                    {
                        MessageManager.InformationMessage("THEMA_WIZARD", "FILE_OPEN_ERROR", szFull);
                        ret = DialogResult.Cancel;
                        break;
                    }
                    // Read XML File
                    if (this.SetDialogSetting(ref objScenario, ref ndsel, ref trisel, ref symsel, szFull) == false)
                    {
                        ret = DialogResult.Cancel;
                        break;
                    }

                    // Page titles come from "Logging.Title.<index>" wrapped in the shared "Title"
                    // string.
                    xDlg.SetTitle(GetLocalString("Title", GetLocalString("Logging.Title." + aDlg.SelectedIndex.ToString())));
                    cDlg.SetTitle(GetLocalString("Title", GetLocalString("Logging.Title." + aDlg.SelectedIndex.ToString())));
                    dDlg.SetTitle(GetLocalString("Title", GetLocalString("Logging.Title." + aDlg.SelectedIndex.ToString())));
                    eDlg.SetTitle(GetLocalString("Title", GetLocalString("Logging.Title." + aDlg.SelectedIndex.ToString())));
                    // The action control shows the contents name of the scenario's attachment; the
                    // logging wizard sets no include string.
                    rpsel.SetInfoString(T_ActionContents.GetContentsName(objScenario.Attachment));
                    rpsel.CanUNC = objScenario.CanUNC;
                    fDlg.SetTitle(GetLocalString("Title", GetLocalString("Logging.Title." + aDlg.SelectedIndex.ToString())));
                }

                //node change
                if (aryDlg[Step].GetType().Equals(typeof(WizardNodeSelectDialog)))
                {
                    if (ret == DialogResult.Yes)
                    {
                        CheckTriggerNode(ref objScenario, ndsel);
                    }
                }

                //exit
                if (ret == DialogResult.Cancel)
                {
                    break;
                }
                else if (ret == DialogResult.Yes)
                    Step++;
                else if (ret == DialogResult.No)
                    Step--;
            }

            //ok
            if (ret == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;

                ((INPJ)TableManager.NPJTables).PackStart();

                // The theme title uses the same localized string as the page titles.
                objScenario.Title = GetLocalString("Logging.Title." + aDlg.SelectedIndex.ToString());
                objScenario.SelectedTriggerIndex = trisel.SelectedIndex;
                objScenario.SetTriggerSymbols(trisel.SelectedIndex + 1, false);
                // As in the recipe wizard, OutputFile is left to the XML's Action/OutputFileName.
                objScenario.OutputFolder = rpsel.Folder;

                //Get Trigger Node
                int triggerMachineID = 0;
                // The result of SetTriggerNode is not checked here.
                SetTriggerNode(ref objScenario, ref byConnectNumber, ndsel, ref triggerMachineID);

                //Get Operation Node
                SetOperationNode(ref objScenario, ndsel, MyIP);

                //Symbol Replace
                int i;
                ThemaSymbol ts;
                for (i = 0; i < objScenario.ForwardSymbolCount; i++)
                {
                    ts = objScenario.ForwardSymbol(i);
                    symsel.ReplaceSymbolAddress(ref ts);
                    objScenario.ReplaceForwardSymbol(i, ts);
                }
                for (i = 0; i < objScenario.TriggerSymbolCount; i++)
                {
                    ts = objScenario.TriggerSymbol(i);
                    symsel.ReplaceSymbolAddress(ref ts);
                    objScenario.ReplaceTriggerSymbol(i, ts);
                }

                //regist sheet and symbol
                RegistSymbol(ref objScenario, ndsel, symsel, triggerMachineID);

                //source symbol regist
                for (i = 0; i < objScenario.TriggerSymbolCount; i++)
                {
                    ts = objScenario.TriggerSymbol(i);
                    if (ts.PlaceIsExecNode)
                        this.AddSymbol(ts, objScenario.ExecSymbolSheet);
                    else
                        this.AddSymbol(ts, objScenario.SourceSymbolSheet);
                }

                //write trigger
                bool bActionAdded = false;
                for (i = 0; i < objScenario.NumOfUseTrigger; i++)
                {
                    Thema.ThemaManager.ThemaTrigger trg;
                    if (objScenario.NumOfUseTrigger == 1)
                        trg = objScenario.GetTrigger(trisel.SelectedIndex + 1);
                    else
                        trg = objScenario.GetTrigger(i + 1);
                    
                    if (trg.n1_ConditionType == 0)
                        continue;

                    if (bActionAdded == false)
                    {
                        objScenario.Action.AddNew();
                        objScenario.Action.ActionName = rpsel.ActionName;

                        objScenario.Action.AttachmentObject = objScenario.Attachment;
                        objScenario.Action.Parameter = objScenario.Parameter;

                        bActionAdded = true;
                    }

                    //check trigger
                    DataRow[] adr = TableManager.NPJTables.Trigger.Select(TriggerColumn.TriggerName + " = '" + EscapeFilterValue(trisel.GetTriggerNames(0)) + "'");
                    // As in the recipe wizard, the first trigger name is looked up on every pass.
                    if (adr.Length > 0)
                    {
                        //exist
                        objScenario.Trigger.Row = adr[0];
                    }
                    else
                    {
                        //not found
                        objScenario.Trigger.AddNew();
                        objScenario.Trigger.TriggerName = trisel.GetTriggerNames(0);
                        objScenario.Trigger.TriggerNodeID = objScenario.SourceNode.NodeID;
                        objScenario.Trigger.n1_ConditionType = trg.n1_ConditionType;
                        objScenario.Trigger.n1_StartTime_Hour = trg.n1_StartTime_Hour;
                        objScenario.Trigger.n1_StartTime_Minute = trg.n1_StartTime_Minute;
                        objScenario.Trigger.n1_CyclicTime = trg.n1_SycleTime;
                        objScenario.Trigger.n1_Dev1 = trg.n1_Dev1;
                        objScenario.Trigger.n1_Dev1AutoOnOff = trg.n1_Dev1AutoOnOff;
                        objScenario.Trigger.n1_Dev1MachineID = triggerMachineID;
                    }

                    //order
                    objScenario.Order.AddNew();
                    objScenario.Order.OrderName = objScenario.Action.ActionName;
                    objScenario.Order.TriggerID = objScenario.Trigger.TriggerID;
                    objScenario.Order.OrderType = (byte)OrderTypeNumber.Action; //normal

                    //command
                    ThemaManager.ThemaCommand cmd = objScenario.GetCommand(1);

                    // Each pass reads Command_1 from the scenario.
                    objScenario.Command.AddNew();
                    objScenario.Command.OrderID = objScenario.Order.OrderID;
                    objScenario.Command.DestNodeID = objScenario.ExecNode.NodeID;
                    objScenario.Command.ConstFlag = cmd.ConstFlag;

                    {
                        if (ndsel.SelectedSrcNodeType == (int)DradeVia.Thema.Controls.NodeSelector.NodeType.plc)
                            objScenario.Command.SrcDeviceMachineID = triggerMachineID;
                        else
                            objScenario.Command.SrcDeviceMachineID = -1;
                        objScenario.Command.DestMachineID = -1;
                        if (Convert.ToBoolean(objScenario.Command.ConstFlag))
                        {
                            if (cmd.Data == "$TriggerName$")
                            {
                                objScenario.Command.ConstData = objScenario.Trigger.TriggerName;
                            }
                            else
                            {
                                objScenario.Command.ConstData = cmd.Data;
                            }
                            objScenario.Command.SrcDeviceType = cmd.Type;
                            if (objScenario.Command.SrcDeviceType == 12)
                            {
                                objScenario.Command.SrcDataCount = (short)objScenario.Command.ConstData.Length;
                            }
                            else
                            {
                                objScenario.Command.SrcDataCount = cmd.Count;
                            }
                        }
                        else
                        {
                            objScenario.Command.SrcDeviceName = cmd.Data;
                            objScenario.Command.SrcDeviceType = cmd.Type;
                            objScenario.Command.SrcDataCount = cmd.Count;
                        }
                        objScenario.Command.DestActionID = objScenario.Action.ActionID;
                    }
                }

                //Copy Files
                objScenario.CopyFiles(symsel.IsRegistMtoMSymbol, ndsel.SrcMachineName);

                objScenario.MakeHTML();

                // データベース内容表示
                ((INPJ)TableManager.NPJTables).PackEnd();

                Cursor.Current = Cursors.Default;

                //work data change
                APSTManager.IsChanged = true;

                bRegist = true;
            }

            //close forms
            for (int r = 0; r < aryDlg.Count; r++)
            {
                ((Form)aryDlg[r]).Dispose();
            }

            return bRegist;
        }

        /// <summary>
        /// Mail Wizard.
        /// </summary>
        /// <param name="ParentControl">Parent Control Object.</param>
        /// <returns>Entry data result.(false:Cancel, true:Registration)</returns>
        public bool MailWizard(Control ParentControl)
        {
            // The mail wizard has a single scenario file named by a resource string. After the
            // first Yes on the start page szFull is rooted, so Path.Combine returns it unchanged
            // on any later pass.
            string szFull = StringManager.GetString("MAIL_SCENARIO_XML");

            //Define values for Wizard Operations
            int Step = 0;        //current step
            bool bRegist = false; //Ret_Result

            //data object
            ThemaManager.XmlScenario objScenario = new ThemaManager.XmlScenario();
            //Parent Location
            Point PLocate = ParentControl.FindForm().Location;

            byte byConnectNumber = 0;

            //forms
            DradeVia.Thema.MailStartDialog aDlg = new DradeVia.Thema.MailStartDialog();
            DradeVia.Thema.WizardNodeSelectDialog xDlg = new DradeVia.Thema.WizardNodeSelectDialog(this);
            DradeVia.Thema.WizardSymbolSelectDialog cDlg = new DradeVia.Thema.WizardSymbolSelectDialog();
            DradeVia.Thema.WizardTriggerSelectDialog dDlg = new DradeVia.Thema.WizardTriggerSelectDialog();
            DradeVia.Thema.WizardActionSetDialog eDlg = new DradeVia.Thema.WizardActionSetDialog();
            DradeVia.Thema.WizardFinishDialog fDlg = new DradeVia.Thema.WizardFinishDialog();

            xDlg.Text = aDlg.Text;
            cDlg.Text = aDlg.Text;
            dDlg.Text = aDlg.Text;
            eDlg.Text = aDlg.Text;
            eDlg.SetCautionString("Mail");
            fDlg.Text = aDlg.Text;

            //controls
            DradeVia.Thema.Controls.NodeSelector ndsel = new DradeVia.Thema.Controls.NodeSelector();
            DradeVia.Thema.Controls.SymbolInfo symsel = new DradeVia.Thema.Controls.SymbolInfo();
            DradeVia.Thema.Controls.TriggerSelector trisel = new DradeVia.Thema.Controls.TriggerSelector();
            // The action control is a MailActionSetting, whose server, addresses, message and kind
            // feed the scenario fields set at finish.
            DradeVia.Thema.Controls.MailActionSetting rpsel = new DradeVia.Thema.Controls.MailActionSetting();

            ndsel.SetInfoString("Mail");
            symsel.SetInfoString("Mail");
            // Only the mail wizard passes "Mail" as the symbol entry string; the others pass
            // "Common".
            symsel.SetEntryString("Mail");
            trisel.SetInfoString("Common");

            //Set Node Name
            bool bUseMyNode = false;
            int MyIP = 0;
            int maxIP = 0;
            //最大IP割りだし
            maxIP = GetMaxNodeIPAdrPlusOne();

            ndsel.ExecNodeName = this.GetDispExecNodeName(out bUseMyNode, out MyIP);
            if (MyIP == maxIP)
            {
                ndsel.SrcNodeIPAdr = maxIP + 1;
            }
            else if (maxIP == 0)
            {
                ndsel.SrcNodeIPAdr = MyIP + 1;
            }
            else
            {
                ndsel.SrcNodeIPAdr = maxIP;
            }
            ndsel.IsExecNodeFixed = bUseMyNode;
            ndsel.SrcNodeName = "Sample_Node";

            //Set Action Name
            rpsel.ActionName = T_ActionList.GetDefaultName();

            //Trigger Name is not Fixed
            trisel.TriggerNameFixed = false;

            //Set Controls to Forms
            xDlg.SetControl(ndsel);
            cDlg.SetControl(symsel);
            dDlg.SetControl(trisel);
            eDlg.SetControl(rpsel);

            //create forms array
            ArrayList aryDlg = new ArrayList();
            aryDlg.Add(aDlg);
            aryDlg.Add(xDlg);
            aryDlg.Add(cDlg);
            aryDlg.Add(dDlg);
            aryDlg.Add(eDlg);
            aryDlg.Add(fDlg);

            Step = 0;
            DialogResult ret = DialogResult.None;

            //dialog open
            while (Step >= 0 && Step < aryDlg.Count)
            {
                //work sheet					
                if (aryDlg[Step].GetType().Equals(typeof(WizardSymbolSelectDialog)) &&
                    ret == DialogResult.Yes)
                {
                    SetSymbolInfoParameter(objScenario, ndsel, ref symsel);
                }

                
                //Location
                ((Form)aryDlg[Step]).Location = PLocate;

                //Set Initialize
                if (aryDlg[Step].GetType().Equals(typeof(WizardNodeSelectDialog)))
                {
                    ((WizardNodeSelectDialog)aryDlg[Step]).Initialize(ndsel, objScenario, MyIP);
                }

                ((Form)aryDlg[Step]).ShowDialog(ParentControl);

                //Location
                PLocate = ((Form)aryDlg[Step]).Location;

                ret = ((Form)aryDlg[Step]).DialogResult;

                //source selection
                if (aryDlg[Step].GetType().Equals(typeof(MailStartDialog)))
                {
                    if (ret == DialogResult.Yes)
                    {
                        // Set Base Directory
                        szFull = Path.Combine(APSTApplicationInfo.GetStartUpPath(), szFull);
                        if (!File.Exists(szFull))
                        {
                            MessageManager.InformationMessage("THEMA_WIZARD", "FILE_OPEN_ERROR", szFull);
                            ret = DialogResult.Cancel;
                            break;
                        }
                        // Read XML File
                        if (this.SetDialogSetting(ref objScenario, ref ndsel, ref trisel, ref symsel, szFull) == false)
                        {
                            ret = DialogResult.Cancel;
                            break;
                        }

                        // All pages share the single localized "Mail.Title" string.
                        xDlg.SetTitle(GetLocalString("Title", GetLocalString("Mail.Title")));
                        cDlg.SetTitle(GetLocalString("Title", GetLocalString("Mail.Title")));
                        dDlg.SetTitle(GetLocalString("Title", GetLocalString("Mail.Title")));
                        eDlg.SetTitle(GetLocalString("Title", GetLocalString("Mail.Title")));
                        // The three localized kinds fill the action control's choice. Its
                        // SelectedIndex later drives ActionNumber, ActionType, the two flags and
                        // the command number.
                        rpsel.SetKindString(
                            GetLocalString("Mail.Kind.0"),
                            GetLocalString("Mail.Kind.1"),
                            GetLocalString("Mail.Kind.2"));
                        rpsel.CanUNC = objScenario.CanUNC;
                        fDlg.SetTitle(GetLocalString("Title", GetLocalString("Mail.Title")));
                    }
                }

                //node change
                if (aryDlg[Step].GetType().Equals(typeof(WizardNodeSelectDialog)))
                {
                    if (ret == DialogResult.Yes)
                    {
                        CheckTriggerNode(ref objScenario, ndsel);
                    }
                }

                //exit
                if (ret == DialogResult.Cancel)
                {
                    break;
                }
                else if (ret == DialogResult.Yes)
                    Step++;
                else if (ret == DialogResult.No)
                    Step--;
            }

            //ok
            if (ret == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;

                ((INPJ)TableManager.NPJTables).PackStart();

                objScenario.Title = GetLocalString("Mail.Title");
                objScenario.SelectedTriggerIndex = trisel.SelectedIndex;
                objScenario.SetTriggerSymbols(trisel.SelectedIndex + 1, false);
                // The mail fields are set before the action row reads Parameter and before
                // CopyFiles, because Replace fills $SMTP$, $Sender's_Address$, $Send_Address$ and
                // $SendMessage$ from them.
                objScenario.SMTP = rpsel.ServerName;
                objScenario.SenderAddress = rpsel.SenderAddress;
                // SendAddress and SendMessage turn an empty entry into "#".
                objScenario.SendAddress = rpsel.MailAddress;
                objScenario.SendMessage = rpsel.MailMessage;
                // ActionNumber is 1-based, so the first kind gives 1. ReplaceHTML passes it as the
                // middle part of the Sequence key.
                objScenario.ActionNumber = (rpsel.SelectedIndex + 1);
                objScenario.ActionType = GetLocalString("Mail.Kind." + rpsel.SelectedIndex.ToString());
                // Kind 0 sets the title flag, kind 2 the table flag, and kind 1 neither. For
                // example, SelectedIndex 2 gives TitleFlag "0" and TableFlag "1".
                objScenario.TitleFlag = (rpsel.SelectedIndex == 0) ? "1" : "0";
                objScenario.TableFlag = (rpsel.SelectedIndex == 2) ? "1" : "0";
                objScenario.OutputFolder = rpsel.Folder;

                //Get Trigger Node
                int triggerMachineID = 0;
                SetTriggerNode(ref objScenario, ref byConnectNumber, ndsel, ref triggerMachineID);

                //Get Operation Node
                SetOperationNode(ref objScenario, ndsel, MyIP);

                //Symbol Replace
                int i;
                ThemaSymbol ts;
                for (i = 0; i < objScenario.ForwardSymbolCount; i++)
                {
                    ts = objScenario.ForwardSymbol(i);
                    symsel.ReplaceSymbolAddress(ref ts);
                    objScenario.ReplaceForwardSymbol(i, ts);
                }
                for (i = 0; i < objScenario.TriggerSymbolCount; i++)
                {
                    ts = objScenario.TriggerSymbol(i);
                    symsel.ReplaceSymbolAddress(ref ts);
                    objScenario.ReplaceTriggerSymbol(i, ts);
                }

                //regist sheet and symbol
                RegistSymbol(ref objScenario, ndsel, symsel, triggerMachineID);


                //source symbol regist
                for (i = 0; i < objScenario.TriggerSymbolCount; i++)
                {
                    ts = objScenario.TriggerSymbol(i);
                    if (ts.PlaceIsExecNode)
                        this.AddSymbol(ts, objScenario.ExecSymbolSheet);
                    else
                        this.AddSymbol(ts, objScenario.SourceSymbolSheet);
                }


                //write trigger
                bool bActionAdded = false;
                for (i = 0; i < objScenario.NumOfUseTrigger; i++)
                {
                    Thema.ThemaManager.ThemaTrigger trg;
                    if(objScenario.NumOfUseTrigger==1)
                        trg = objScenario.GetTrigger(trisel.SelectedIndex + 1);
                    else
                        trg = objScenario.GetTrigger(i + 1);
                    
                    if (trg.n1_ConditionType == 0)
                        continue;

                    if (bActionAdded == false)
                    {
                        objScenario.Action.AddNew();
                        objScenario.Action.ActionName = rpsel.ActionName;

                        objScenario.Action.AttachmentObject = objScenario.Attachment;
                        objScenario.Action.Parameter = objScenario.Parameter;

                        bActionAdded = true;
                    }

                    //check trigger
                    DataRow[] adr = TableManager.NPJTables.Trigger.Select(TriggerColumn.TriggerName + " = '" + EscapeFilterValue(trisel.GetTriggerNames(0)) + "'");
                    if (adr.Length > 0)
                    {
                        //exist
                        objScenario.Trigger.Row = adr[0];
                    }
                    else
                    {
                        //not found
                        objScenario.Trigger.AddNew();
                        objScenario.Trigger.TriggerName = trisel.GetTriggerNames(0);
                        objScenario.Trigger.TriggerNodeID = objScenario.SourceNode.NodeID;
                        objScenario.Trigger.n1_ConditionType = trg.n1_ConditionType;
                        objScenario.Trigger.n1_StartTime_Hour = trg.n1_StartTime_Hour;
                        objScenario.Trigger.n1_StartTime_Minute = trg.n1_StartTime_Minute;
                        objScenario.Trigger.n1_CyclicTime = trg.n1_SycleTime;
                        objScenario.Trigger.n1_Dev1 = trg.n1_Dev1;
                        objScenario.Trigger.n1_Dev1AutoOnOff = trg.n1_Dev1AutoOnOff;
                        objScenario.Trigger.n1_Dev1MachineID = triggerMachineID;
                    }

                    //order
                    objScenario.Order.AddNew();
                    objScenario.Order.OrderName = objScenario.Action.ActionName;
                    objScenario.Order.TriggerID = objScenario.Trigger.TriggerID;
                    objScenario.Order.OrderType = (byte)OrderTypeNumber.Action; //normal

                    //command
                    ThemaManager.ThemaCommand cmd = objScenario.GetCommand(rpsel.SelectedIndex + 1);

                    // The command read here is Command_<kind + 1>, so the chosen mail kind, not
                    // the trigger, selects the command line.
                    objScenario.Command.AddNew();
                    objScenario.Command.OrderID = objScenario.Order.OrderID;
                    objScenario.Command.DestNodeID = objScenario.ExecNode.NodeID;
                    objScenario.Command.ConstFlag = cmd.ConstFlag;

                    {
                        if (ndsel.SelectedSrcNodeType == (int)DradeVia.Thema.Controls.NodeSelector.NodeType.plc)
                            objScenario.Command.SrcDeviceMachineID = triggerMachineID;
                        else
                            objScenario.Command.SrcDeviceMachineID = -1; 
                        objScenario.Command.DestMachineID = -1;
                        // Mail commands skip the "$TriggerName$" substitution and the type-12
                        // length rule; data, type and count come straight from the XML.
                        if (Convert.ToBoolean(objScenario.Command.ConstFlag))
                            objScenario.Command.ConstData = cmd.Data;
                        else
                            objScenario.Command.SrcDeviceName = cmd.Data;
                        objScenario.Command.SrcDeviceType = cmd.Type;
                        objScenario.Command.SrcDataCount = cmd.Count;
                        objScenario.Command.DestActionID = objScenario.Action.ActionID;
                    }
                }

                //Copy Files
                objScenario.CopyFiles(symsel.IsRegistMtoMSymbol, ndsel.SrcMachineName);

                objScenario.MakeHTML();

                // データベース内容表示
                ((INPJ)TableManager.NPJTables).PackEnd();

                Cursor.Current = Cursors.Default;

                //work data change
                APSTManager.IsChanged = true;

                bRegist = true;
            }

            //close forms
            for (int r = 0; r < aryDlg.Count; r++)
            {
                ((Form)aryDlg[r]).Dispose();
            }

            return bRegist;
        }

        // シンボル設定から登録するシンボルリストを構成する
        private void SetSymbolInfoParameter(
            ThemaManager.XmlScenario scn, // シナリオ情報
            DradeVia.Thema.Controls.NodeSelector ns, // ノード設定
            ref DradeVia.Thema.Controls.SymbolInfo si // シンボル設定
            )
        {
            // Rebuilds the symbol control's list from scratch. Forward symbols go in first with
            // flag false, then trigger work symbols with flag true, then the node, driver and PLC
            // rows the control needs, and finally SetSymbolList.
            si.Clear();

            // 前シーケンス
            int i = 0;
            for (i = 0; i < scn.ForwardSymbolCount; i++)
            {
                si.Add(scn.ForwardSymbol(i), false);
            }

            // トリガー
            // 選択中トリガーの前提条件
            for (int j = 0; j < scn.TriggerCount; j++)
            {
                // Each SetTriggerSymbols call with true clears the work list before filling it, so
                // after this loop the list holds only what the last call loaded. That is every
                // used trigger when more than one is used, otherwise the symbols of
                // Trigger<TriggerCount>.
                scn.SetTriggerSymbols(j + 1, true);
            }
            for (i = 0; i < scn.TmpTriggerSymbolCount; i++)
            {
                // These symbols are added with flag true, marking them as trigger symbols in the
                // control.
                si.Add(scn.TmpTriggerSymbol(i), true);
            }

            // M to M シンボル
            if (ns.IsMtoMOnly == false)
            {
                if (ns.IsSrcNodeEntry == true)
                {
                    // A typed source node's rows come from the node selector's own working
                    // objects, which are not in the project tables yet.
                    si.NodePropertyRow = ns.m_db.Row;
                    si.ConnectDriverRow = ns.m_cd.Row;
                    si.ConnectPLCRow = ns.m_cp.Row;
                    si.IsSrcNodeEntry = true;
                }
                else
                {
                    // For a node chosen from the list, the rows are looked up in the project
                    // tables by the selected node ID and machine ID.
                    T_NodeProperty tnp = new T_NodeProperty();
                    tnp.SetRow(ns.SrcNodeID);
                    si.NodePropertyRow = tnp.Row;

                    T_ConnectPLC tmpprop = new T_ConnectPLC();
                    tmpprop.SetRow(ns.SrcMachineID);
                    si.ConnectPLCRow = tmpprop.Row;

                    T_ConnectDriver tmpdrvr = new T_ConnectDriver();
                    // The driver row is keyed by the node ID and the PLC's connect number, so it
                    // is read only after the PLC row has been bound.
                    tmpdrvr.SetRow(tnp.NodeID, tmpprop.ConnectNumber);
                    si.ConnectDriverRow = tmpdrvr.Row;

                    si.IsSrcNodeEntry = false;
                }

                // The working driver and PLC tables are handed over in both branches.
                si.WorkConnectDriver = ns.m_tConnectDriver;
                si.WorkConnectPLC = ns.m_tConnectPLC;

                si.IsRegistMtoMSymbol = false;
            }
            else
            {
                // When the selector reports IsMtoMOnly, no node rows are passed and the control is
                // marked to register MtoM symbols instead.
                si.IsRegistMtoMSymbol = true;
            }

            si.NodeType = ns.SelectedSrcNodeType;

            // SetSymbolList runs last, after every property it may read has been set.
            si.SetSymbolList();
        }
        // IP Address Check Method
        private bool CheckInputIPAddress(DradeVia.Thema.Controls.NodeSelector ns, int iMyIPAdr)
        {
            // IPアドレス
            if (ns.SrcNodeIPAdr == 0)
            {
                // Zero means no source IP was entered.
                MessageManager.InformationMessage(MMK.THEMA_WIZARD, MMK.NOTHING_IPADDRESS);
                return false;
            }
            // The source IP may not equal the execution node IP passed in by the caller; the
            // message shows it formatted by AddressConvert.
            if (ns.SrcNodeIPAdr == iMyIPAdr)
            {
                MessageManager.InformationMessage( MMK.THEMA_WIZARD, SMK.APSTTolls_Thema_DuplicationErrorOnly,
                    StringManager.GetString(SMK.IPADDRESS),
                    StringOperator.AddressConvert(ns.SrcNodeIPAdr));
                
                return false;
            }
            // 登録済みをチェック
            if (TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.IPAdr + " = " + ns.SrcNodeIPAdr.ToString()).Length > 0)
            {
                // Any registered node with the same IP, whatever its type, counts as a duplicate.
                MessageManager.InformationMessage( MMK.THEMA_WIZARD, SMK.APSTTolls_Thema_DuplicationErrorOnly,
                    StringManager.GetString(SMK.IPADDRESS),
                    StringOperator.AddressConvert(ns.SrcNodeIPAdr));
                return false;
            }
            if (!T_NodeProperty.CheckIPAddress(ns.SrcNodeIPAdr))
            {
                // The last test is T_NodeProperty.CheckIPAddress, and its failure is shown as a
                // warning rather than as information.
                MessageManager.WarningMessage( MMK.THEMA_WIZARD, MMK.NOTHING_IPADDRESS );
                return false;
            }

            return true;
        }

        // Node Name Check Method
        private bool CheckInputNodeName(string sNodeName, bool bMakeOnThisNode)
        {
            bool retFlg = false;
            // Overload for callers that do not need to know whether the name is already
            // registered.
            return CheckInputNodeName(sNodeName, out  retFlg, bMakeOnThisNode);
        }
        private bool CheckInputNodeName(string sNodeName, out bool bRegist, bool bMakeOnThisNode)
        {
            // As an out parameter, bRegist must be assigned on every path; it becomes true only
            // for an already registered name.
            bRegist = false;

            // 名前なし
            if (sNodeName == "")
            {
                // An empty name is reported as not entered.
                MessageManager.InformationMessage(
                    MMK.THEMA_WIZARD,
                    MMK.NOT_INPUT,
                    StringManager.GetString(SMK.NODE_NAME));
                return false;
            }

            // 名前の文法チェック
            if (!UnManageDLLCaller.NameCheck(sNodeName))
            {
                // NameCheck validates the name's form in an unmanaged helper; a rejected name
                // stops here.
                MessageManager.InformationMessage(
                        MMK.THEMA_WIZARD,
                        MMK.TEXTVALUE_ERROR,
                        StringManager.GetString(SMK.NODE_NAME));
                return false;
            }
            
            // 登録済みの名前
            if (bMakeOnThisNode == true &&
                (TableManager.NPJTables.NodeProperty.Select(
                                NodePropertyColumn.My + " = '" + EscapeFilterValue(sNodeName) + "'").Length > 0))
            {
                // A registered name, looked up only when bMakeOnThisNode is true, is reported but
                // still accepted. The method returns true with bRegist set, and CheckSrcNode then
                // skips the IP checks because SetTriggerNode reuses the registered row by name.
                MessageManager.InformationMessage(
                        MMK.THEMA_WIZARD,
                        SMK.APSTTolls_Thema_DuplicationError,
                        StringManager.GetString(SMK.NODE_NAME),
                        sNodeName);
                bRegist = true;
                return true;
            }
            
            return true;
        }

        // Table No.0, IPAddress = My com IP Address の My station 名称を取得する
        // データが登録されていなかったら、デフォルト名称を返す(bfixed == false)
        private string GetDispExecNodeName(out bool bfixed, out int iMyIPAdr)
        {
            bfixed = false;
            iMyIPAdr = 0;
            string retStr;
            T_NodeProperty np = new T_NodeProperty();
            // This machine's IP as an int, the same form the IPAdr column holds.
            int iThisModuleIPAdr = (int)LibWrap.EasyGetMyIPAddress();

            // 登録データより取得
            string sql = NodePropertyColumn.IPAdr + " = " + iThisModuleIPAdr.ToString() +
                " AND " + NodePropertyColumn.NodeType +
                " = " + ((byte)NodeTypeNumber.PC).ToString();
            // Only a PC-type node at this machine's IP counts as this node.
            DataRow[] ary = TableManager.NPJTables.NodeProperty.Select(sql);
            if (ary.Length > 0)
            {
                np.Row = ary[0];
                retStr = np.My;
                // The stored IPAdr of the matched row is reported, which equals the IP that was
                // searched for.
                bfixed = true;
                iMyIPAdr = np.IPAdr;
            }
            // デフォルト名称を使用
            else
            {
                // No match: the default PC name is used, bfixed stays false, and this machine's IP
                // is reported.
                retStr = T_NodeProperty.GetDefaultName((byte)NodeTypeNumber.PC);
                iMyIPAdr = iThisModuleIPAdr;
            }
            return retStr;
        }
        // ソースノードチェック
        private bool CheckSrcNode(DradeVia.Thema.Controls.NodeSelector ns, int iMyIPAdr)
        {
            // ステーションアップが発生した場合、IPアドレスが変わることが起こるので...
            bool bRegistedStation = false;

            // ステーション
            if (!CheckInputNodeName(ns.SrcNodeName, out bRegistedStation, true))
            {
                // An invalid source name fails before any IP test.
                return false;
            }

            //Nodeが未登録の場合、IPチェック
            if (bRegistedStation == false && !CheckInputIPAddress(ns, iMyIPAdr))
            {
                // For a name that is already registered, the IP checks are skipped because the
                // stored node's IP is kept.
                return false;
            }

            return true;
        }

        // Trigger Node
        private bool SetTriggerNode(ref ThemaManager.XmlScenario scn, ref byte byConnectNumber, DradeVia.Thema.Controls.NodeSelector ns, ref int iMachineID)
        {
            // New Node
            if (ns.IsSrcNodeEntry)
            {
                // A source node typed in by the user is matched by name against the registered
                // nodes.
                DataRow[] ary = TableManager.NPJTables.NodeProperty.Select(
                    NodePropertyColumn.My + " = '" + EscapeFilterValue(ns.SrcNodeName) + "'");

                // すでに存在している
                if (ary.Length > 0)
                {
                    // The registered node is reused with its own IP; the typed IP is ignored.
                    scn.SourceNode.Row = ary[0];

                    if (ns.IsMtoMOnly == false)
                    {
                        // When not IsMtoMOnly, a copy of the working driver and PLC is added under
                        // the existing node.
                        this.AddDriverAndPLC(scn, ns, ref iMachineID);
                    }
                    else
                    {
                        // If the node has no MtoM driver yet, one is copied in from the working
                        // rows. Otherwise the PLC row on that driver's connect number supplies the
                        // machine ID.
                        if (IsMtoMDriver(scn, ns, ref byConnectNumber) == false)
                        {
                            this.AddDriverAndPLC(scn, ns, ref iMachineID);
                        }
                        else
                        {
                            T_ConnectPLC tmp = new T_ConnectPLC();
                            DataRow[] ary2 = TableManager.NPJTables.ConnectPLC.Select(
                                ConnectPLCColumn.NodeID + " = " + scn.SourceNode.NodeID.ToString()
                                + " AND " + ConnectPLCColumn.ConnectNumber + " = " + byConnectNumber.ToString());
                            if (ary2.Length > 0)
                            {
                                tmp.Row = ary2[0];
                                // If no PLC row matches, iMachineID keeps the caller's value.
                                iMachineID = tmp.MachineID;
                            }
                        }
                    }
                }
                else
                {
                    // A new node row of the selected type; the rest of this branch runs only if a
                    // row was created.
                    scn.SourceNode.AddNewEx((NodeTypeNumberEx)ns.SelectedSrcNodeType);
                    if (scn.SourceNode.Row != null)
                    {
                        scn.SourceNode.My = ns.SrcNodeName;
                        scn.SourceNode.IPAdr = ns.SrcNodeIPAdr;

                        // Driver and PLC copies are added before the system area is set, because
                        // the machine ID they produce is stored there.
                        this.AddDriverAndPLC(scn, ns, ref iMachineID);

                        if (ns.IsMtoMOnly == true)
                        {
                            // IsMtoMOnly nodes get an empty system area device and machine ID 0.
                            scn.SourceNode.SystemAreaDevice = "";
                            scn.SourceNode.SystemAreaMachineID = 0;
                        }
                        else
                        {
                            scn.SourceNode.SystemAreaDevice = ns.m_db.SystemAreaDevice;
                            scn.SourceNode.SystemAreaMachineID = iMachineID;
                        }
                    }
                }
            }
            // Existed IP Address
            else
            {
                // A node chosen from the list is bound by ID, and the selector's machine ID is
                // used as it is.
                scn.SourceNode.SetRow(ns.SrcNodeID);
                iMachineID = ns.SrcMachineID;
            }

            return true;
        }

        /// <summary>
        /// Copies the selector's working driver and PLC into the project tables under the source
        /// node. The driver copy gets ID max+1 and the node's next connect number. The PLC copy on
        /// that connect number gets ID max+1 and a fresh machine ID, which is returned through
        /// iMachineID. With no working PLC row, iMachineID is left unchanged.
        /// </summary>
        private void AddDriverAndPLC(ThemaManager.XmlScenario scn, DradeVia.Thema.Controls.NodeSelector ns, ref int iMachineID)
        {

            // Add Driver
            T_ConnectDriver orgCD = new T_ConnectDriver();
            T_ConnectDriver tmpCD = new T_ConnectDriver();

            DataTableEX dt = ns.m_tConnectDriver;
            // Only the first driver row of the working node is copied.
            DataRow[] aryDrv = ((DataTable)dt).Select(ConnectDriverColumn.NodeID + " = " + ns.m_db.NodeID.ToString());
            if (aryDrv.Length > 0)
            {
                // IDs are taken just before the copy; for example, a highest ConnectDriver ID of 7
                // gives 8.
                int newID = T_ConnectDriver.GetMaxID() + 1;
                byte newCN = T_ConnectDriver.GetNextConnectNumber(scn.SourceNode.NodeID);
                orgCD.Row = aryDrv[0];
                // The working row's NodeID is switched to the source node's ID as well.
                orgCD.NodeID = scn.SourceNode.NodeID;
                // AddCopy returns the new row in the project table, which tmpCD then edits.
                tmpCD.Row = StationProperty.T_ConnectDriver_AddCopy(aryDrv[0], TableManager.NPJTables.ConnectDriver);
                tmpCD.ID = newID;
                tmpCD.ConnectNumber = newCN;
                // The driver ID is set to the same value as the new connect number.
                tmpCD.ConnectDriverID = newCN;
            }

            // Add PLC
            T_ConnectPLC orgPLC = new T_ConnectPLC();
            T_ConnectPLC tmpPLC = new T_ConnectPLC();

            DataTableEX dt2 = ns.m_tConnectPLC;
            // The PLC is matched on the working node ID and on the working driver's connect
            // number, which has not been renumbered, so it is the PLC that belonged to the copied
            // driver.
            DataRow[] aryPLC = ((DataTable)dt2).Select(ConnectPLCColumn.NodeID + " = " + ns.m_db.NodeID.ToString()
                + " AND " + ConnectPLCColumn.ConnectNumber + " = " + orgCD.ConnectNumber.ToString());
            if (aryPLC.Length > 0)
            {
                int newID = T_ConnectPLC.GetMaxID() + 1;
                T_UsedIDTable usedIDTable = new T_UsedIDTable();
                // PlusMachineID hands out the next machine ID from the used-ID table row.
                usedIDTable.SetRow(TableManager.NPJTables.UsedIDTable);
                int newMachineID = usedIDTable.PlusMachineID();
                orgPLC.Row = aryPLC[0];
                // The working PLC row is pointed at the new driver's node and connect number.
                orgPLC.NodeID = tmpCD.NodeID;
                orgPLC.ConnectNumber = tmpCD.ConnectNumber;
                tmpPLC.Row = StationProperty.T_ConnectPLC_AddCopy(aryPLC[0], TableManager.NPJTables.ConnectPLC);
                tmpPLC.ID = newID;
                tmpPLC.MachineID = newMachineID;
                // This new machine ID is what the trigger, symbol sheet and commands use later.
                iMachineID = tmpPLC.MachineID;
            }
        }

        // Trigger Node
        private bool CheckTriggerNode(ref ThemaManager.XmlScenario scn, DradeVia.Thema.Controls.NodeSelector ns)
        {
            // Returns true when SourceNode was bound, either to a typed name that is already
            // registered or to any node chosen from the list.
            bool bRet = false;
            // New Station
            if (ns.IsSrcNodeEntry)
            {
                DataRow[] ary = TableManager.NPJTables.NodeProperty.Select(
                    NodePropertyColumn.My + " = '" + EscapeFilterValue(ns.SrcNodeName) + "'");

                if (ary.Length > 0)
                {
                    scn.SourceNode.Row = ary[0];
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }

            }
            // Existed Station
            else
            {
                scn.SourceNode.SetRow(ns.SrcNodeID);
                // For a listed node, the PLC row is bound by the selector's machine ID as well.
                scn.SourcePLC.SetRow(ns.SrcMachineID);
                bRet = true;
            }
            return bRet;
        }

        // Operation Node
        private bool SetOperationNode(ref ThemaManager.XmlScenario scn, DradeVia.Thema.Controls.NodeSelector ns, int iMyIPAdr)
        {
            // make here
            if (ns.MakeOnThisNode)
            {
                // already exist
                DataRow[] ary = TableManager.NPJTables.NodeProperty.Select(
                    NodePropertyColumn.My + " = '" + EscapeFilterValue(ns.ExecNodeName) + "'");
                // The execution node is matched by name, and an existing row is reused whatever
                // its IP.
                if (ary.Length > 0)
                {
                    scn.ExecNode.Row = ary[0];
                }
                // not exist
                else
                {
                    // A new execution node is always a PC node at the IP passed in.
                    scn.ExecNode.AddNewEx(NodeTypeNumberEx.PC);
                    scn.ExecNode.My = ns.ExecNodeName;
                    scn.ExecNode.IPAdr = iMyIPAdr;
                }
            }
            else
            {
                scn.ExecNode.SetRow(ns.ExecNodeID);
            }

            // The execution node's sheet is keyed by its node ID and the PC machine number.
            DataRow[] secSym = TableManager.NPJTables.SymbolSheet.Select(
                SymbolSheetColumn.NodeID + " = " + scn.ExecNode.NodeID.ToString()
                + " AND " + SymbolSheetColumn.MachineID + " = " + ((int)TriggerMachineNumber.PC).ToString());

            if (secSym.Length > 0)
            {
                scn.ExecSymbolSheet.Row = secSym[0];
            }
            else
            {
                // When no matching sheet exists, one is added for the execution node with the PC
                // machine number.
                scn.ExecSymbolSheet.AddNew(scn.ExecNode.NodeID, (int)TriggerMachineNumber.PC);
            }
            // Returns true on every path.
            return true;
        }
        /// <summary>
        /// Looks for an IsMtoM driver on the source node and writes its connect number to
        /// byConnectNumber.
        /// </summary>
        private bool IsMtoMDriver(ThemaManager.XmlScenario scn, DradeVia.Thema.Controls.NodeSelector ns, ref byte byConnectNumber)
        {
            T_ConnectDriver tmpdrvr = new T_ConnectDriver();

            // plc
            if (ns.SelectedSrcNodeType == (int)DradeVia.Thema.Controls.NodeSelector.NodeType.plc)
            {
                // PLC nodes are checked on connect numbers 0 through 3, and the first MtoM driver
                // wins; with such drivers on 1 and 3, the result is true with 1.
                for (int i = 0; i < 4; i++)
                {
                    tmpdrvr.SetRow(scn.SourceNode.NodeID, i);
                    if (tmpdrvr.IsMtoM == true)
                    {
                        byConnectNumber = (byte)i;
                        return true;
                    }
                }
            }
            else
            {
                // Other node types are checked only on connect number 0, by comparing the driver
                // DLL name with a fixed string.
                tmpdrvr.SetRow(scn.SourceNode.NodeID, 0);

                if (tmpdrvr.ProtoclDriverDLLName == "<77")
                {
                    byConnectNumber = 0;
                    return true;
                }
            }
            // Nothing found: returns false and byConnectNumber keeps its value.
            return false;
        }
        /// <summary>
        /// Finds the PLC row on byConnectNumber of the source node and returns its machine ID.
        /// Non-PLC sources return true with 0.
        /// </summary>
        private bool GetMtoMMachineID(ThemaManager.XmlScenario scn, DradeVia.Thema.Controls.NodeSelector ns, ref byte byConnectNumber, out int iMachineID)
        {
            iMachineID = 0;

            // plc
            if (ns.SelectedSrcNodeType == (int)DradeVia.Thema.Controls.NodeSelector.NodeType.plc)
            {
                DataRow[] ary = TableManager.NPJTables.ConnectPLC.Select(
                    ConnectPLCColumn.NodeID + " = " + scn.SourceNode.NodeID.ToString()
                    + " AND " + ConnectPLCColumn.ConnectNumber + " = " + byConnectNumber.ToString());

                T_ConnectPLC tmp = new T_ConnectPLC();
                if (ary.Length > 0)
                {
                    tmp.Row = ary[0];
                }
                else
                {
                    if (ns.IsSrcNodeEntry)
                    {
                        // A missing row is created only for a typed source node, under a fixed
                        // machine name; for a listed node the method returns false.
                        tmp.AddNew(scn.SourceNode.NodeID, byConnectNumber);
                        tmp.MachineName = "#MEMLINK";
                    }
                    else
                    {
                        return false;
                    }
                }
                // The machine ID of the found or created row is returned.
                iMachineID = tmp.MachineID;
            }

            return true;
        }

        // resister sheet and symbol
        private bool RegistSymbol(ref ThemaManager.XmlScenario scn, DradeVia.Thema.Controls.NodeSelector ns, DradeVia.Thema.Controls.SymbolInfo si, int iMachineID)
        {
            // plc
            if (ns.SelectedSrcNodeType == (int)DradeVia.Thema.Controls.NodeSelector.NodeType.plc)
            {
                // A PLC source's sheet is keyed by the machine ID from SetTriggerNode.
                DataRow[] ary = TableManager.NPJTables.SymbolSheet.Select(
                    SymbolSheetColumn.NodeID + " = " + scn.SourceNode.NodeID.ToString()
                    + " AND " + SymbolSheetColumn.MachineID + " = " + iMachineID.ToString());
                // already exist
                if (ary.Length > 0)
                {
                    scn.SourceSymbolSheet.Row = ary[0];
                }
                // not exist
                else
                {
                    scn.SourceSymbolSheet.AddNew(scn.SourceNode.NodeID, iMachineID);
                }

            }
            else
            {
                // Other source types use the PC machine number, the same key SetOperationNode uses
                // for the execution sheet.
                DataRow[] ary = TableManager.NPJTables.SymbolSheet.Select(
                    SymbolSheetColumn.NodeID + " = " + scn.SourceNode.NodeID.ToString()
                    + " AND " + SymbolSheetColumn.MachineID + " = " + ((int)TriggerMachineNumber.PC).ToString());
                // already exist
                if (ary.Length > 0)
                {
                    scn.SourceSymbolSheet.Row = ary[0];
                }
                // not exist
                else
                {
                    scn.SourceSymbolSheet.AddNew(scn.SourceNode.NodeID,(int)TriggerMachineNumber.PC);
                }
            }

            // Symbol
            if (si.IsSymbolEntry)
            {
                // source
                for (int i = 0; i < scn.ForwardSymbolCount; i++)
                {
                    // Forward symbols go to the sheet of the node they belong to, and only when
                    // the user chose symbol entry.
                    ThemaSymbol ts = scn.ForwardSymbol(i);
                    if (ts.PlaceIsExecNode)
                    {
                        this.AddSymbol(ts, scn.ExecSymbolSheet);
                    }
                    else
                    {
                        this.AddSymbol(ts, scn.SourceSymbolSheet);
                    }
                }
            }

            // Use Flag
            scn.UseSymbol = si.IsSymbolEntry;

            return true;
        }
        #region locals
        private string GetLocalString(string keyword)
        {
            // Keys are prefixed with the class's full name, so "Title" reads
            // "DradeVia.Thema.ThemaManager.Title".
            return StringManager.GetString("DradeVia.Thema.ThemaManager." + keyword);
        }
        private string GetLocalString(string keyword, string args0)
        {
            // Same prefix, with args0 passed along to StringManager as the extra argument.
            return StringManager.GetString("DradeVia.Thema.ThemaManager." + keyword, args0);
        }

        // Escapes a value placed inside a quoted DataTable filter literal
        private static string EscapeFilterValue(string value)
        {
            // Doubles each single quote so the value stays inside its quoted filter literal, for
            // example A'B becomes A''B. A null value gives an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        #endregion

        #region file

        /// <summary>
        /// Add Symbol Method.
        /// </summary>
        /// <param name="ts">ThemaSymbol object.</param>
        /// <param name="ss">T_SymbolSheet object.</param>
        private void AddSymbol(ThemaSymbol ts, T_SymbolSheet ss)
        {
            // A sheet with no row gets nothing.
            if (ss.Row != null)
            {
                int iBlockOfNumber = 0;
                int iMaxLevel3StartNumber = 0;
                bool bCommnetRow = false;

                // ns here is the new symbol row, not a node selector. The symbol is added only
                // when its full name is not on the sheet yet.
                T_Symbol ns = new T_Symbol();
                //exist check
                if (T_SymbolSheet.ExistSymbol(ss.NodeID, ss.MachineID, ts.FullName) == false)
                {
                    //max number
                    string sql = SymbolColumn.SymbolSheetID + " = " + ss.SymbolSheetID.ToString() + " AND "
                        + SymbolColumn.NumberInSheet + " <= " + 1500.ToString();
                    // Only rows numbered 1500 or below are considered.
                    System.Data.DataRow[] ary = TableManager.NPJTables.Symbol.Select(sql);
                    // Walks the selected rows from the last one backwards.
                    for (int i = ary.Length; i > 0; --i)
                    {
                        T_Symbol oldsym = new T_Symbol();
                        oldsym.Row = ary[i - 1];
                        if (oldsym.IsBlank == false)
                        {
                            // iBlockOfNumber holds one past the highest number seen among
                            // non-blank rows; seeing rows 8 and 3 gives 9.
                            if ((iBlockOfNumber - 1) < oldsym.NumberInSheet)
                            {
                                iBlockOfNumber = oldsym.NumberInSheet + 1;
                            }
                            // Counts the level-1 and level-2 start rows met before the walk stops.
                            if ((oldsym.IsLevel1Start == true) || (oldsym.IsLevel2Start == true))
                            {
                                iMaxLevel3StartNumber++;
                            }
                            if (oldsym.Attribute == (int)SymbolAttributeNumber.BlankComment)
                            {
                                // The first blank-comment row met ends the walk, and the symbol is
                                // inserted at one past the highest number seen so far.
                                ns.Row = T_Symbol.Insert(ss.SymbolSheetID, iBlockOfNumber);
                                bCommnetRow = true;
                                break;
                            }
                        }
                    }
                    if (bCommnetRow == false)
                    {
                        // Without a blank-comment row, the symbol goes to position 2 plus the
                        // number of level starts; three starts place it at 5.
                        iBlockOfNumber = 2 + iMaxLevel3StartNumber;
                        ns.Row = T_Symbol.Insert(ss.SymbolSheetID, iBlockOfNumber);
                    }
                    ns.Attribute = ts.Attribute;
                    ns.SymbolName = ts.SymbolName;
                    // The device address is chosen by the sheet's node type; any other type leaves
                    // Device unset.
                    switch (ss.NodeType)
                    {
                        case (byte)NodeTypeNumber.PC:
                            ns.Device = ts.PCAddress;//PCAddress
                            break;
                        case (byte)NodeTypeNumber.AGP:
                            ns.Device = ts.AGPAddress;//AGPAddress
                            break;
                        case (byte)NodeTypeNumber.GP:
                            ns.Device = ts.GPAddress;//GPAddress
                            break;

                    }
                    ns.Property = ts.Property;
                    // The symbol count is stored as text.
                    ns.DeviceCountEnd = ts.SymbolCount.ToString();

                    if (ns.UserDefCount == 0)
                    {
                        // A user definition count of zero is raised to one.
                        ns.UserDefCount = 1;
                    }
                    ns.UserDefinition = ts.Comment;
                    if (ns.IsLevel2Start == true) //Attribute == 7
                    {
                        // Level-2 starts get their colour and return at once, so the level-1 test
                        // below is skipped for them.
                        ns.DisplayColor = Color.FromArgb(unchecked((int)0xFFFFE0C0));
                        return;
                    }
                    if (ns.IsLevel1Start == true) //Attribute == 5
                    {
                        ns.DisplayColor = Color.FromArgb(unchecked((int)0xFFC0FFFF));
                    }
                }
            }
        }

        // 設定データをダイアログに反映させる
        private bool SetDialogSetting(ref ThemaManager.XmlScenario scn
            , ref DradeVia.Thema.Controls.NodeSelector ns
            , ref DradeVia.Thema.Controls.TriggerSelector ts
            , ref DradeVia.Thema.Controls.SymbolInfo si, string path)
        {
            // Loads into the scenario object passed in. On failure, the file-open message names
            // the path and the controls are left untouched.
            if (scn.Load(path) == false)
            {
                MessageManager.InformationMessage("THEMA_WIZARD", "FILE_OPEN_ERROR", path);
                return false;
            }

            ts.NumOfUseTrigger = scn.NumOfUseTrigger;
            // NumOfUseTrigger has to reach the trigger control before SetDispControl.
            ts.SetDispControl();

            for (int i = 0; i < scn.GetTriggerNameCount(); ++i)
            {
                // Trigger names come from the file; an empty one gets a default name from
                // T_Trigger.
                if (scn.GetArrayTriggerName(i) != "")
                    ts.SetTriggerNames(i, scn.GetArrayTriggerName(i));
                else
                    ts.SetTriggerNames(i, T_Trigger.GetDefaultName("Trigger"));
            }
            // The list is emptied once copied into the control, so the wizards'
            // SetArrayTriggerName calls at finish start from an empty list.
            scn.ClearTriggerName();

            //ノードを新たに登録するのではなく、すでに固定ノードがあれば、
            //それを使うのをデフォルトにする
            if (scn.IsScnNodeFixed)
            {
                // A scenario with a fixed trigger node tells the selector so and puts back the
                // placeholder source name.
                ns.IsScnNodeFixed = true;
                ns.SrcNodeName = "Sample_Node";
            }
            else
            {
                ns.IsScnNodeFixed = false;
            }

            // Condition messages are added again from scratch. With one used trigger every message
            // goes into slot 0; otherwise message i goes into slot i.
            ts.Clear();
            for (int i = 0; i < scn.TriggerCount; ++i)
            {
                if (scn.NumOfUseTrigger == 1)
                    ts.Add(scn.TriggerMessage(i),0);
                else
                    ts.Add(scn.TriggerMessage(i),i);
            }

            return true;
        }
        #endregion

        // 登録済みノードの最大IPアドレス + 1 (未登録なら0)
        private int GetMaxNodeIPAdrPlusOne()
        {
            // Scans every registered node regardless of type.
            DataRow[] ary = TableManager.NPJTables.NodeProperty.Select();
            int iMaxIPAdr = 0;
            T_NodeProperty np = new T_NodeProperty();
            for (int i = 0; i < ary.Length; i++)
            {
                np.Row = ary[i];
                if (iMaxIPAdr < np.IPAdr)
                {
                    iMaxIPAdr = np.IPAdr;
                }
            }
            // Zero stays zero so callers can tell that no IP is registered; a highest IP of 20
            // returns 21.
            if (iMaxIPAdr != 0)
            {
                iMaxIPAdr++;
            }
            return iMaxIPAdr;
        }

        /// <summary>
        /// Input Node Check.
        /// </summary>
        /// <param name="ns">Node Selector.</param>
        /// <param name="scn">Scenario Object.</param>
        /// <param name="iMyIPAdr">IP Address of this node.</param>
        /// <returns>Result.(false:Error, true:OK)</returns>
        public bool ImputNodeCheck(DradeVia.Thema.Controls.NodeSelector ns, ThemaManager.XmlScenario scn, int iMyIPAdr)
        {
            // 同じノード名
            if (ns.SrcNodeName == ns.ExecNodeName)
            {
                // A source node may not share the execution node's name.
                MessageManager.InformationMessage(MMK.THEMA_WIZARD, SMK.DradeVia_Theme_SameNodeNameError);
                return false;
            }

            // ソースノード
            if (ns.IsSrcNodeEntry)
            {
                int iExecIPAdr;
                // While the execution node row holds IP 0, this machine's IP is compared instead.
                if (scn.ExecNode.IPAdr == 0)
                {
                    iExecIPAdr = iMyIPAdr;
                }
                else
                {
                    iExecIPAdr = scn.ExecNode.IPAdr;
                }
                // A typed source node goes through the name check and, if its name is new, the IP
                // checks.
                if (!CheckSrcNode(ns, iExecIPAdr))
                {
                    return false;
                }
            }

            // 操作ノード
            if (!CheckInputNodeName(ns.ExecNodeName, ns.MakeOnThisNode))
            {
                // The execution name is checked for duplicates only when the node is to be made on
                // this machine.
                return false;
            }

            // 機器名
            if (ns.IsNodeWithPLC && ns.SrcMachineName == "")
            {
                // A node with a PLC needs a machine name.
                MessageManager.InformationMessage(MMK.THEMA_WIZARD, SMK.DradeVia_Thema_NotInputMachineName);
                return false;
            }

            // 操作ノードの種類
            if (ns.MakeOnThisNode)
            {
                T_NodeProperty np = new T_NodeProperty();
                // Finds a node at this machine's IP, skipping rows whose NodeTypeEx is 3. If that
                // node is not a PC node, the execution node cannot be made here.
                string sql = NodePropertyColumn.IPAdr + " = " + iMyIPAdr.ToString() +
                    " AND " + NodePropertyColumn.NodeTypeEx +
                    " <> " + ((byte)3).ToString();
                DataRow[] ary = TableManager.NPJTables.NodeProperty.Select(sql);
                if (ary.Length > 0)
                {
                    np.Row = ary[0];
                    if (np.NodeType != (byte)NodeTypeNumber.PC)
                    {
                        MessageManager.InformationMessage(MMK.THEMA_WIZARD, SMK.DradeVia_Thema_NodeTypeError, np.My);
                        return false;
                    }
                }
            }
            else
            {
                T_NodeProperty np = new T_NodeProperty();
                np.SetRow(ns.ExecNodeID);
                // A listed execution node must be a PC node; an ID that binds no row passes.
                if (np.Row != null && np.NodeType != (byte)NodeTypeNumber.PC)
                {
                    MessageManager.InformationMessage(MMK.THEMA_WIZARD, SMK.DradeVia_Thema_NodeTypeError, np.My);
                    return false;
                }
            }

            // 登録済みの機器名
            if (ns.IsNodeWithPLC)
            {
                T_NodeProperty np = new T_NodeProperty();
                // The machine name may not already exist on a registered node carrying the source
                // name. Such a duplicate is shown as a warning and fails the check.
                DataRow[] ary = TableManager.NPJTables.NodeProperty.Select(
                    NodePropertyColumn.My + " = '" + EscapeFilterValue(ns.SrcNodeName) + "'");
                if (ary.Length > 0)
                {
                    np.Row = ary[0];
                    T_ConnectPLC cp = new T_ConnectPLC();
                    DataRow[] ary2 = TableManager.NPJTables.ConnectPLC.Select(
                        ConnectPLCColumn.NodeID + " = " + np.NodeID.ToString()
                        + " AND " + ConnectPLCColumn.MachineName + " = '" + EscapeFilterValue(ns.SrcMachineName) + "'");
                    if (ary2.Length > 0)
                    {
                        cp.Row = ary2[0];
                        MessageManager.WarningMessage(MMK.THEMA_WIZARD, SMK.DradeVia_Thema_MachineAllreadyRegist, cp.MachineName);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// XML Scenario Class.
        /// </summary>
        public class XmlScenario
        {
            /// <summary>
            /// Template lines containing these markers are repeated: the text after the marker is
            /// written once per symbol or per trigger.
            /// </summary>
            private const string SymbolLoopMark = "<!-- SymbolLoop -->";
            private const string TriggerLoopMark = "<!-- TriggerLoop -->";
            //ファイルからの読み込みと書き込み時のエンコードを揃えるため
            //以下を使用
            //それぞれファイルからのCharSet取得と、ファイル出力時に
            //charsetを書き換える時に使用する
            private const string CHARSET_CONST_HEADSTR = "charset";
            private const string CHARSET_CONST_STR = "charset=utf-8";
            private const string CHAESET_CONST_SEPERTOR = ";";

            //Lw Class
            private Lw lw = new Lw("XmlScenario");

            /// <summary>
            /// Backing field of NumOfUseTrigger, set from Trigger/Use during Load.
            /// </summary>
            private int m_iNumOfUseTrigger;
            /// <summary>
            /// Set by RegistSymbol; decides whether forward symbols appear in the HTML report.
            /// </summary>
            private bool m_bUseSymbol;

            /// <summary>
            /// Row objects the manager binds while registering. Replace and ReplaceHTML read node
            /// names, IPs and types from them.
            /// </summary>
            private T_NodeProperty exec_np = new T_NodeProperty();
            private T_NodeProperty src_np = new T_NodeProperty();
            private T_SymbolSheet exec_ss = new T_SymbolSheet();
            private T_SymbolSheet src_ss = new T_SymbolSheet();
            private T_ConnectPLC src_cp = new T_ConnectPLC();

            /// <summary>
            /// Trigger, action, order and command rows written by the wizards; ReplaceHTML and
            /// Replace read the trigger and action names back.
            /// </summary>
            private T_Trigger tr = new T_Trigger();
            private T_ActionList al = new T_ActionList();
            private T_OrderList ol = new T_OrderList();
            private T_CommandList cl = new T_CommandList();

            /// <summary>
            /// Holds the loaded scenario; every XML-backed property queries it again on each read.
            /// </summary>
            private XmlDocument m_xDoc = new XmlDocument();
            /// <summary>
            /// Forward symbols parsed from root/Common/Symbol.
            /// </summary>
            private ArrayList m_alSymbol = new ArrayList();
            /// <summary>
            /// Condition messages from root/Trigger/Message, indexed by SelectedTriggerIndex in
            /// ReplaceHTML.
            /// </summary>
            private ArrayList m_alTrigger = new ArrayList();
            /// <summary>
            /// Filled from root/TriggerName by Load, emptied by SetDialogSetting, then refilled at
            /// finish with the names actually written.
            /// </summary>
            private ArrayList m_alTriggerName = new ArrayList();

            /// <summary>
            /// Stays -1 until a wizard sets SelectedTriggerIndex.
            /// </summary>
            private int m_iTrigger = -1;
            /// <summary>
            /// Real trigger symbols that are registered and reported, filled by SetTriggerSymbols
            /// with bWork false.
            /// </summary>
            private ArrayList m_alTrSym = new ArrayList();
            /// <summary>
            /// Work trigger symbols for the symbol page, filled by SetTriggerSymbols with bWork
            /// true.
            /// </summary>
            private ArrayList m_alTmpTrSym = new ArrayList();


            private string m_szFolder = "";
            private string m_szFile = "";
            private string m_szSMTP = "";
            private string m_szSender = "";
            /// <summary>
            /// "#" matches what the setters store for an empty value.
            /// </summary>
            private string m_szSendAdr = "#";
            private string m_szSendMsg = "#";
            private string m_szTitle = "";
            private string m_szTitleFlag = "";
            private string m_szTable = "";
            private string m_szWizard = "";
            private string m_szType = "";
            /// <summary>
            /// Mail kind number; starts at 1, the value of the first kind.
            /// </summary>
            private int m_iNumber = 1;

            /// <summary>
            /// Constructor.
            /// </summary>
            public XmlScenario()
            {
            }

            // CanUNC
            public bool CanUNC
            {
                get
                {
                    // True unless the first Action/Parameter element has a UNC attribute equal to
                    // "NG"; a missing element or attribute gives true.
                    bool retBool = true;
                    XmlNodeList xnl = m_xDoc.SelectNodes("root/Action/Parameter");
                    if (xnl.Count > 0)
                    {
                        if (xnl.Item(0).Attributes["UNC"] == null)
                            retBool = true;
                        else if (xnl.Item(0).Attributes["UNC"].Value == "NG")
                            retBool = false;
                    }
                    return retBool;
                }
            }

            public bool IsScnNodeFixed
            {
                get
                {
                    // Fixed only when the first root/TriggerNode element's text is exactly
                    // "Fixed".
                    XmlNodeList xnl = m_xDoc.SelectNodes("root/TriggerNode");
                    if (xnl.Count > 0)
                    {
                        if (xnl.Item(0).InnerText == "Fixed")
                            return true;
                    }
                    return false;
                }
            }

            // Operation Node
            public T_NodeProperty ExecNode { get { return this.exec_np; } }
            // Trigger Node
            public T_NodeProperty SourceNode { get { return this.src_np; } }
            /// <summary>
            /// Bound by CheckTriggerNode when a node is chosen from the list.
            /// </summary>
            public T_ConnectPLC SourcePLC { get { return this.src_cp; } }
            // Operation Sheet
            public T_SymbolSheet ExecSymbolSheet { get { return this.exec_ss; } }
            // Trigger Sheet
            public T_SymbolSheet SourceSymbolSheet { get { return this.src_ss; } }

            // Database Access Object
            public T_Trigger Trigger { get { return this.tr; } }
            public T_ActionList Action { get { return this.al; } }
            public T_OrderList Order { get { return this.ol; } }
            public T_CommandList Command { get { return this.cl; } }

            /// <summary>
            /// Attachment Data Object(Name).
            /// </summary>
            public string Attachment
            {
                get
                {
                    string retStr = "";
                    XmlNodeList xnl = m_xDoc.SelectNodes("root/Attachment");
                    if (xnl.Count > 0)
                    {
                        // Text of the first root/Attachment element, or empty when there is none.
                        retStr = xnl.Item(0).InnerText;
                    }
                    return retStr;
                }
            }

            /// <summary>
            /// Forward Symbol Count. 前提条件 シンボル個数
            /// </summary>
            public int ForwardSymbolCount
            {
                get
                {
                    return m_alSymbol.Count;
                }
            }

            /// <summary>
            /// Current Trigger Count.トリガー数
            /// </summary>
            public int TriggerCount
            {
                get
                {
                    return m_alTrigger.Count;
                }
            }

            /// <summary>
            /// Current Selected Trigger Index. 選択中のトリガーインデックス
            /// </summary>
            public int SelectedTriggerIndex
            {
                get
                {
                    return m_iTrigger;
                }
                set
                {
                    m_iTrigger = value;
                }
            }

            /// <summary>
            /// Work Trigger Symbol Count.選択中のトリガーのシンボル個数(個数を増やすとソースデバイス登録数増える)
            /// </summary>
            public int TriggerSymbolCount
            {
                get
                {
                    return m_alTrSym.Count;
                }
            }

            /// <summary>
            /// Work Trigger Symbol Count.選択中のトリガーのシンボル個数(個数を増やしてもソースデバイス登録数増えない)
            /// </summary>
            public int TmpTriggerSymbolCount
            {
                get
                {
                    return m_alTmpTrSym.Count;
                }
            }

            /// <summary>
            /// Output Folder Name.　マージ先（操作）ノードフォルダ
            /// </summary>
            public string OutputFolder
            {
                get
                {
                    return m_szFolder;
                }
                set
                {
                    m_szFolder = value;
                }
            }

            /// <summary>
            /// Output File Name.　マージ後ファイル名
            /// </summary>
            public string OutputFile
            {
                get
                {
                    // An empty field is filled from Action/OutputFileName on first read and
                    // cached.
                    if (m_szFile.Length == 0)
                    {
                        XmlNodeList xnl = m_xDoc.SelectNodes("root/Action/OutputFileName");
                        if (xnl.Count > 0)
                        {
                            m_szFile = xnl.Item(0).InnerText;
                        }
                        else
                        {
                            // A missing element gives "" with nothing cached, so a later read
                            // tries the XML again.
                            return ""; // error
                        }
                    }
                    // A name without an accepted extension gets ".xls" appended to the field
                    // itself: "data.csv" becomes "data.csv.xls" and "Book" becomes "Book.xls".
                    // Later reads then return the same name.
                    if (ValidateOutputFileExtention(m_szFile) == false || m_szFile.Length < 4)
                        m_szFile += ".xls";
                    return m_szFile;
                }
                set
                {
                    m_szFile = value;
                }
            }

            /// <summary>
            /// Template File Name.　対象ファイル
            /// </summary>
            public string Template
            {
                get
                {
                    string retStr = "";
                    XmlNodeList xnl = m_xDoc.SelectNodes("root/Action/TemplateFileName");
                    if (xnl.Count > 0)
                    {
                        retStr = xnl.Item(0).InnerText;
                    }
                    return retStr;
                }
            }

            /// <summary>
            /// SMTP Address.　SMTPアドレス
            /// </summary>
            public string SMTP
            {
                get
                {
                    return m_szSMTP;
                }
                set
                {
                    m_szSMTP = value;
                }
            }

            /// <summary>
            /// Sender's Address.送信者アドレス
            /// </summary>
            public string SenderAddress
            {
                get
                {
                    return m_szSender;
                }
                set
                {
                    m_szSender = value;
                }
            }

            /// <summary>
            /// Send Address.　送信先アドレス
            /// </summary>
            public string SendAddress
            {
                get
                {
                    return m_szSendAdr;
                }
                set
                {
                    m_szSendAdr = value;
                    // An empty address is stored as "#".
                    if (m_szSendAdr == "")
                        m_szSendAdr = "#";
                }
            }

            /// <summary>
            /// Send Mail Message. メッセージ
            /// </summary>
            public string SendMessage
            {
                get
                {
                    return m_szSendMsg;
                }
                set
                {
                    m_szSendMsg = value;
                    // An empty message is stored as "#".
                    if (m_szSendMsg == "")
                        m_szSendMsg = "#";
                }
            }

            /// <summary>
            /// Mail Title. タイトル
            /// </summary>
            public string TitleFlag
            {
                get
                {
                    return m_szTitleFlag;
                }
                set
                {
                    m_szTitleFlag = value;
                }
            }

            /// <summary>
            /// Theme Title. テーマのタイトル
            /// </summary>
            public string Title
            {
                get
                {
                    return m_szTitle;
                }
                set
                {
                    m_szTitle = value;
                }
            }

            /// <summary>
            /// Mail Table Flag. テーブルフラグ
            /// </summary>
            public string TableFlag
            {
                get
                {
                    return m_szTable;
                }
                set
                {
                    m_szTable = value;
                }
            }

            /// <summary>
            /// Wizard Title. ウィザードタイトル
            /// </summary>
            public string WizardTitle
            {
                get
                {
                    return m_szWizard;
                }
                set
                {
                    m_szWizard = value;
                }
            }

            /// <summary>
            /// Number Of Use Trigger. 有効トリガー数
            /// </summary>
            public int NumOfUseTrigger
            {
                get
                {
                    return m_iNumOfUseTrigger;
                }
                set
                {
                    m_iNumOfUseTrigger = value;
                }
            }

            /// <summary>
            /// Mail Type Name. 送信方法
            /// </summary>
            public string ActionType
            {
                get
                {
                    return m_szType;
                }
                set
                {
                    m_szType = value;
                }
            }

            /// <summary>
            /// Mail Number.
            /// </summary>
            public int ActionNumber
            {
                get
                {
                    return m_iNumber;
                }
                set
                {
                    m_iNumber = value;
                }
            }

            /// <summary>
            /// Parameter.属性
            /// </summary>
            public string Parameter
            {
                get
                {
                    string retStr = "";
                    XmlNodeList xnl = m_xDoc.SelectNodes("root/Action/Parameter");
                    if (xnl.Count > 0)
                    {
                        // The Parameter text goes through Replace, so folder, mail fields and
                        // action name are the values current at the moment of reading.
                        retStr = Replace(xnl.Item(0).InnerText);
                    }
                    return retStr;
                }
            }

            /// <summary>
            /// Use Symbol Flag.　シンボルを使用するか
            /// </summary>
            public bool UseSymbol
            {
                get
                {
                    return m_bUseSymbol;
                }
                set
                {
                    m_bUseSymbol = value;
                }
            }

            /// <summary>
            /// Load XML File.
            /// </summary>
            /// <param name="filename">Full Path Filename.</param>
            /// <returns>Result.</returns>
            public bool Load(string filename)
            {
                try
                {
                    // Load reads the document, then the forward symbols, the trigger messages with
                    // the Use count, and the trigger names. Any exception, including a non-numeric
                    // Use value, makes Load return false, and the lists keep whatever was filled
                    // before the failure.
                    m_xDoc.Load(filename);
                    GetForwardSymbols();
                    GetTriggerList();
                    GetTriggerName();
                }
                catch
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Get Trigger.
            /// </summary>
            /// <param name="index">Index.</param>
            /// <returns>Trigger Object.</returns>
            public ThemaManager.ThemaTrigger GetTrigger(int index)
            {
                // Builds the trigger for root/Trigger<index>/Condition, numbered from 1; condition
                // type stays 0 when the element is missing or does not parse.
                ThemaTrigger retTrigger = new ThemaTrigger();

                XmlNodeList xnl = m_xDoc.SelectNodes("root/Trigger" + index.ToString() + "/Condition");
                if (xnl.Count > 0)
                {
                    string sz = xnl.Item(0).InnerText;
                    char[] c = { '\t' };
                    string[] val = sz.Split(c);
                    // The condition text is tab-separated. "Cycle\t60000" gives condition type 3 with
                    // cycle 60000 ms. "Time\t8\t30" gives type 2 at 08:30.
                    if (val[0] == "Cycle" && val.Length > 1)
                    {
                        try
                        {
                            retTrigger.n1_ConditionType = 3;
                            retTrigger.n1_SycleTime = Convert.ToInt32(val[1]);
                        }
                        catch
                        {
                            retTrigger.n1_ConditionType = 0;
                        }
                    }
                    else if (val[0] == "Time" && val.Length > 2)
                    {
                        try
                        {
                            retTrigger.n1_ConditionType = 2;
                            retTrigger.n1_StartTime_Hour = Convert.ToByte(val[1]);
                            retTrigger.n1_StartTime_Minute = Convert.ToByte(val[2]);
                        }
                        catch
                        {
                            retTrigger.n1_ConditionType = 0;
                        }
                    }
                    // on trigger target
                    else if (val[0] == "On" && val.Length > 2)
                    {
                        try
                        {
                            retTrigger.n1_ConditionType = 7;
                            // "On" conditions give type 7: field two is the cyclic time, field
                            // three the device, and a fourth field of 1 turns auto on/off on.
                            // "On\t500\tX\t1" gives cycle 500, device X, auto true.
                            retTrigger.n1_SycleTime = Convert.ToInt32(val[1]);
                            retTrigger.n1_Dev1 = val[2];
                            if (Convert.ToInt16(val[3]) == 1)
                                retTrigger.n1_Dev1AutoOnOff = true;
                            else retTrigger.n1_Dev1AutoOnOff = false;
                        }
                        catch
                        {
                            retTrigger.n1_ConditionType = 0;
                        }
                    }
                }
                return retTrigger;
            }

            /// <summary>
            /// Get Forward Symbol.　前シーケンス取得
            /// </summary>
            /// <param name="index">Index.</param>
            /// <returns>ThemaSymbol Object.</returns>
            public ThemaSymbol ForwardSymbol(int index)
            {
                // An out-of-range index returns a new empty ThemaSymbol instead of throwing;
                // TriggerSymbol and TmpTriggerSymbol do the same.
                if (index >= 0 && index < m_alSymbol.Count)
                {
                    return (ThemaSymbol)m_alSymbol[index];
                }
                return new ThemaSymbol();
            }

            /// <summary>
            /// Replace Forward Symbol.　前シーケンス置き換え
            /// </summary>
            /// <param name="index">Index.</param>
            /// <param name="t_s">ThemaSymbol Object.</param>
            public void ReplaceForwardSymbol(int index, ThemaSymbol t_s)
            {
                // An out-of-range index is ignored.
                if (index >= 0 && index < m_alSymbol.Count)
                {
                    m_alSymbol[index] = t_s;
                }
            }

            /// <summary>
            /// Get Trigger Message.　トリガの動作を取得（メッセージで）
            /// </summary>
            /// <param name="index">Index.</param>
            /// <returns>Result String.</returns>
            public string TriggerMessage(int index)
            {
                if (index >= 0 && index < m_alTrigger.Count)
                {
                    return m_alTrigger[index].ToString();
                }
                // An out-of-range index gives an empty string.
                return "";
            }

            /// <summary>
            /// Get Trigger Result.　シンボル取得
            /// </summary>
            /// <param name="index">Index.トリガインデックス</param>
            /// <param name="bWork">Work Flag.</param>
            public void SetTriggerSymbols(int index, bool bWork)
            {
                // The target list is cleared first, so each call replaces its previous content.
                if (bWork == true)
                {
                    m_alTmpTrSym.Clear();
                }
                else
                {
                    m_alTrSym.Clear();
                }

                // With more than one used trigger, index is ignored and the symbols of Trigger1
                // through TriggerN are appended in order.
                if (m_iNumOfUseTrigger > 1)
                {
                    for (int i = 0; i < m_iNumOfUseTrigger; i++)
                    {
                        XmlNodeList xnl = m_xDoc.SelectNodes("root/Trigger" + (i + 1).ToString() + "/Symbol");
                        if (bWork == true)
                        {
                            GetSymbol(xnl, m_alTmpTrSym);
                        }
                        else
                        {
                            GetSymbol(xnl, m_alTrSym);
                        }
                    }
                }
                else
                {
                    // With one used trigger, only the Trigger<index> section is read.
                    XmlNodeList xnl = m_xDoc.SelectNodes("root/Trigger" + index.ToString() + "/Symbol");
                    if (bWork == true)
                    {
                        GetSymbol(xnl, m_alTmpTrSym);
                    }
                    else
                    {
                        GetSymbol(xnl, m_alTrSym);
                    }
                }
            }

            /// <summary>
            /// Get Trigger Symbol. 
            /// </summary>
            /// <param name="index">Index.</param>
            /// <returns>ThemaSymbol Object.</returns>
            public ThemaSymbol TriggerSymbol(int index)
            {
                if (index >= 0 && index < m_alTrSym.Count)
                {
                    return (ThemaSymbol)m_alTrSym[index];
                }
                return new ThemaSymbol();
            }

            /// <summary>
            /// Get Trigger Symbol.シンボルを取得
            /// </summary>
            /// <param name="index">Index.</param>
            /// <returns>ThemaSymbol Object.</returns>
            public ThemaSymbol TmpTriggerSymbol(int index)
            {
                if (index >= 0 && index < m_alTmpTrSym.Count)
                {
                    return (ThemaSymbol)m_alTmpTrSym[index];
                }
                return new ThemaSymbol();
            }

            /// <summary>
            /// Replace Trigger Symbol.
            /// </summary>
            /// <param name="index">Index.</param>
            /// <param name="t_s">ThemaSymbol Object.</param>
            public void ReplaceTriggerSymbol(int index, ThemaSymbol t_s)
            {
                if (index >= 0 && index < m_alTrSym.Count)
                {
                    m_alTrSym[index] = t_s;
                }
            }

            /// <summary>
            ///  コマンドの取得
            /// </summary>
            /// <param name="index">Number Index.</param>
            /// <returns>ThemaCommand Object.</returns>
            public ThemaManager.ThemaCommand GetCommand(int index)
            {
                ThemaCommand retCommand = new ThemaCommand();

                // Reads root/Command_<index>, which must split into exactly four tab fields:
                // "1\tABC\t5\t2" gives constant true, data ABC, type 5, count 2. Anything else
                // returns the default struct with false, null data, 0 and 0.
                XmlNodeList xnl = m_xDoc.SelectNodes("root/Command_" + index.ToString());
                if (xnl.Count > 0)
                {
                    string sz = xnl.Item(0).InnerText;
                    char[] c = { '\t' };
                    string[] val = sz.Split(c);
                    if (val.Length == 4)
                    {
                        try
                        {
                            // Only "1" marks a constant command.
                            retCommand.ConstFlag = val[0] == "1" ? true : false;
                            retCommand.Data = val[1];
                            retCommand.Type = Convert.ToInt16(val[2]);
                            // A failed conversion stops parsing and leaves the earlier fields set.
                            retCommand.Count = Convert.ToInt16(val[3]);
                        }
                        catch
                        {
                        }
                    }
                }
                return retCommand;
            }

            /// <summary>
            /// Copy File.
            /// </summary>
            /// <param name="IsMtoMSymbol">Use MM Symbol.</param>
            /// <param name="sMachineName">MachineName(for Macro Function Setting)</param>
            public void CopyFiles(bool IsMtoMSymbol, string sMachineName)
            {
                // Each non-empty root/Action/Material element names a source file after Replace
                // has expanded it.
                XmlNodeList xnl = m_xDoc.SelectNodes("root/Action/Material");

                for (int i = 0; i < xnl.Count; i++)
                {
                    if (xnl.Item(i).InnerText != "")
                    {
                        //Source File
                        string szFile = Replace(xnl.Item(i).InnerText);

                        //Destination File Full Path
                        string szOutput = Path.GetFullPath(m_szFolder);
                        szOutput = Path.Combine(szOutput, Path.GetFileName(szFile));

                        //Copy
                        try
                        {
                            NPJDb.Util.FileIO.Copy(szFile, szOutput);
                        }
                        catch
                        {
                            // A failed copy shows an error and moves on to the next file, skipping
                            // its macro step.
                            MessageManager.ErrorMessage( MMK.THEMA_WIZARD, MMK.NPJDBSourceFileNameException );
                            continue;
                        }

                        //Macro Function Replace
                        if (IsMtoMSymbol == false)
                        {
                            // Any ".xlt" past the first character triggers the machine-name step,
                            // which ".xltx" and ".xltm" names also match. The step is skipped when
                            // IsMtoMSymbol is true.
                            int intPos = szOutput.IndexOf(".xlt");
                            if (intPos != 0 && intPos != -1)
                            {
                                DradeVia.Action.ExcelManager em = new DradeVia.Action.ExcelManager();
                                try
                                {
                                    // The workbook is saved only if SetMachineName succeeded, and
                                    // is closed in either case, including after an exception.
                                    if (em.Open(szOutput, false))
                                    {
                                        if (em.SetMachineName(sMachineName))
                                        {
                                            em.Save(szOutput);
                                        }
                                        em.Close();
                                    }
                                }
                                catch
                                {
                                    em.Close();
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Make HTML Report.
            /// </summary>
            public void MakeHTML()
            {
                XmlNodeList xnl = m_xDoc.SelectNodes("root/Report");
                if (xnl.Count > 0)
                {
                    // Template path: the start-up folder with a trailing backslash, then the
                    // base-folder resource, then the root/Report text.
                    string szTmp = APSTApplicationInfo.GetStartUpPath();
                    if (szTmp.EndsWith("\\") == false)
                        szTmp += "\\";
                    szTmp += StringManager.GetString("THEME_HTML_BASE_DIR");
                    szTmp += xnl.Item(0).InnerText;

                    // Tracks whether the current line is inside <head>; ReplaceHTML updates it by
                    // ref.
                    bool header = false;

                    // Without a template file no report is written and no message is shown.
                    if (File.Exists(szTmp))
                    {
                        try
                        {
                            string szNew = Path.GetFullPath(m_szFolder);
                            if (szNew.EndsWith("\\") == false)
                                szNew += "\\";
                            // The report file is named after the action, inside the output folder.
                            szNew += al.ActionName + ".html";

                            FileInfo fiNew = new FileInfo(szNew);
                            FileInfo fiTmp = new FileInfo(szTmp);

                            // Sequence block counter shared by every line of the file, loop lines
                            // included.
                            int iSeqBlock = 0;

                            // The template is read and the report written with the same encoding,
                            // and ReplaceHTML rewrites the charset in the head to that encoding's
                            // name.
                            System.Text.Encoding enc = EncodeManager.GetEncoding();

                            using (StreamWriter sw = new StreamWriter(fiNew.FullName, false, enc ))
                            {
                                using (StreamReader sr = new StreamReader(fiTmp.FullName, enc ))
                                {
                                    String line = "";
                                    while ((line = sr.ReadLine()) != null)
                                    {
                                        //Symbol Loop
                                        if (line.IndexOf(SymbolLoopMark) > -1)
                                        {
                                            // Only the text after the marker is used as the
                                            // per-symbol row template.
                                            line = line.Substring(line.IndexOf(SymbolLoopMark) + SymbolLoopMark.Length);

                                            //Trigger
                                            SetSymbolHtml(m_alTrSym, line, ref iSeqBlock, sw);

                                            //Forward Symbol
                                            if (m_bUseSymbol)
                                            {
                                                // Forward symbols follow the trigger symbols only
                                                // when UseSymbol was set by RegistSymbol.
                                                SetSymbolHtml(m_alSymbol, line, ref iSeqBlock, sw);
                                            }
                                        }
                                        //Trigger Loop
                                        else if (line.IndexOf(TriggerLoopMark) > -1)
                                        {
                                            line = line.Substring(line.IndexOf(TriggerLoopMark) + TriggerLoopMark.Length);

                                            // With several used triggers the row is repeated once
                                            // per written trigger name; otherwise it is written
                                            // once for the selected trigger.
                                            if (this.NumOfUseTrigger != 1)
                                            {
                                                this.SetTriggerHtml(m_alTriggerName, m_alTrigger, line, ref iSeqBlock, sw);
                                            }
                                            else
                                            {
                                                sw.WriteLine(ReplaceHTML(line, ref iSeqBlock, ActionNumber, SelectedTriggerIndex, ref header));
                                            }
                                        }
                                        else
                                        {
                                            sw.WriteLine(ReplaceHTML(line, ref iSeqBlock, ActionNumber, SelectedTriggerIndex, ref header));
                                        }
                                    }
                                }
                                sw.Flush();
                            }
                            try
                            {
                                Process p = new Process();
                                p.StartInfo.FileName = szNew;
                                // Starts a process with the written file's path; if that fails, an
                                // open-error message names the file, which stays on disk.
                                p.Start();
                            }
                            catch (Exception)
                            {
                                MessageManager.ErrorMessage("THEMA_WIZARD", "FILE_OPEN_ERROR",szNew);
                            }
                        }
                        catch
                        {
                            // Any failure while writing the report shows a write-error message.
                            MessageManager.ErrorMessage("THEMA_WIZARD", "FILE_WRITE_ERROR");
                        }
                    }
                }
            }

            /// <summary>
            /// Set Trigger Name Array.
            /// </summary>
            /// <param name="sTriggerName">Trigger Name String.</param>
            public void SetArrayTriggerName(string sTriggerName)
            {
                // Appends without a duplicate check.
                m_alTriggerName.Add(sTriggerName);
            }

            /// <summary>
            /// Get Trigger Name Array.
            /// </summary>
            /// <param name="iCount">Array Item Index.</param>
            /// <returns>Trigger Name String.</returns>
            public string GetArrayTriggerName(int iCount)
            {
                // An index outside the list throws ArgumentOutOfRangeException from ArrayList.
                return m_alTriggerName[iCount].ToString();
            }

            /// <summary>
            /// Get Trigger Name Count.
            /// </summary>
            /// <returns>Count.</returns>
            public int GetTriggerNameCount()
            {
                return m_alTriggerName.Count;
            }

            /// <summary>
            /// Clear Trigger Name List
            /// </summary>
            public void ClearTriggerName()
            {
                m_alTriggerName.Clear();
            }
            #region
            /// <summary>
            /// Writes one line per symbol, skipping level-end markers. Its own header flag starts
            /// false, so the charset rewrite does not touch these lines.
            /// </summary>
            private void SetSymbolHtml(ArrayList symList, string sz, ref int iSeqBlock, StreamWriter sw)
            {
                bool header = false;
                for (int i = 0; i < symList.Count; i++)
                {
                    if (((ThemaSymbol)symList[i]).Attribute == (int)SymbolAttributeNumber.Level1End ||
                        ((ThemaSymbol)symList[i]).Attribute == (int)SymbolAttributeNumber.Level2End)
                    {
                        continue;
                    }

                    string line = sz;
                    line = line.Replace("$SymbolName$", ((ThemaSymbol)symList[i]).SymbolName);
                    line = line.Replace("$DeviceType$", SymbolManager.GetDataTypeName(((ThemaSymbol)symList[i]).Property));
                    //Comment Check 
                    string sComment = string.Empty;
                    // A comment rejected by CommentCheck is written as empty.
                    if (UnManageDLLCaller.CommentCheck(((ThemaSymbol)symList[i]).Comment) == false)
                        sComment = "";
                    else
                        sComment = ((ThemaSymbol)symList[i]).Comment;

                    line = line.Replace("$Comment$", sComment);

                    // Execution-node symbols use the execution node's name and PC address. Others
                    // use the source node's name and the address matching its node type, and any
                    // other type leaves $DeviceAdr$ in place.
                    if (((ThemaSymbol)symList[i]).PlaceIsExecNode)
                    {
                        line = line.Replace("$NodeName$", exec_np.My);
                        line = line.Replace("$DeviceAdr$", ((ThemaSymbol)symList[i]).PCAddress);
                    }
                    else
                    {
                        line = line.Replace("$NodeName$", src_np.My);
                        switch (src_np.NodeType)
                        {
                            case (byte)NodeTypeNumberEx.PC:
                                line = line.Replace("$DeviceAdr$", ((ThemaSymbol)symList[i]).PCAddress);
                                break;
                            case (byte)NodeTypeNumberEx.AGP:
                                line = line.Replace("$DeviceAdr$", ((ThemaSymbol)symList[i]).AGPAddress);
                                break;
                            case (byte)NodeTypeNumberEx.GP:
                                line = line.Replace("$DeviceAdr$", ((ThemaSymbol)symList[i]).GPAddress);
                                break;
                        }
                    }
                    sw.WriteLine(ReplaceHTML(line, ref iSeqBlock, ActionNumber, SelectedTriggerIndex, ref header));
                }
            }
            /// <summary>
            /// Writes one line per trigger name and pairs message i with name i, so messageList
            /// needs at least as many entries as triggerList.
            /// </summary>
            private void SetTriggerHtml(ArrayList triggerList, ArrayList messageList, string sz, ref int iSeqBlock, StreamWriter sw)
            {
                bool header = false;

                for (int i = 0; i < triggerList.Count; ++i)
                {
                    string line = sz;
                    line = line.Replace("$ConditionName$", triggerList[i].ToString());
                    line = line.Replace("$Condition$", messageList[i].ToString());
                    sw.WriteLine(
                        this.ReplaceHTML(
                        line, ref iSeqBlock, ActionNumber, SelectedTriggerIndex, ref header));
                }
            }

            // forward sequence 
            private void GetForwardSymbols()
            {
                // Clears the list before refilling it, so a second Load does not add to the first.
                m_alSymbol.Clear();
                XmlNodeList xnl = m_xDoc.SelectNodes("root/Common/Symbol");
                GetSymbol(xnl, m_alSymbol);
            }

            // 選択トリガーの前提条件
            private void GetTriggerList()
            {
                m_alTrigger.Clear();
                // One message per root/Trigger/Message element, in document order.
                XmlNodeList xnl = m_xDoc.SelectNodes("root/Trigger/Message");

                Int32 i;
                for (i = 0; i < xnl.Count; i++)
                {
                    m_alTrigger.Add(xnl.Item(i).InnerText);
                }

                xnl = m_xDoc.SelectNodes("root/Trigger/Use");
                if (xnl.Count > 0)
                {
                    // A non-numeric Use value throws, which makes Load return false.
                    this.NumOfUseTrigger = Convert.ToInt32(xnl.Item(0).InnerText);
                }
                else
                {
                    this.NumOfUseTrigger = 1;
                }
            }

            private void SetUseTriggerCount()
            {
                // Same Use lookup as the end of GetTriggerList.
                XmlNodeList xnl = m_xDoc.SelectNodes("root/Trigger/Use");
                if (xnl.Count > 0)
                {
                    this.NumOfUseTrigger = Convert.ToInt32(xnl.Item(0).InnerText);
                }
                else
                {
                    this.NumOfUseTrigger = 1;
                }
            }

            private void GetTriggerName()
            {
                // Trigger names are read in document order; with no TriggerName elements the list
                // stays empty.
                XmlNodeList xnl = m_xDoc.SelectNodes("root/TriggerName");
                m_alTriggerName.Clear();
                if (xnl.Count > 0)
                {
                    for (int i = 0; i < xnl.Count; ++i)
                        this.SetArrayTriggerName(xnl.Item(i).InnerText);
                }
            }

            //get symbol
            /// <summary>
            /// Get XML Data.
            /// </summary>
            /// <param name="xnode">XML Node.</param>
            /// <param name="arrlst">ArrayList.</param>
            private void GetSymbol(XmlNodeList xnode, ArrayList arrlst)
            {
                // szTmp holds the dotted prefix of the enclosing level symbols and carries across
                // every node in xnode.
                string szTmp = "";
                for (int i = 0; i < xnode.Count; i++)
                {
                    for (int j = 0; j < xnode.Item(i).ChildNodes.Count; j++)
                    {
                        string sz = xnode.Item(i).ChildNodes[j].InnerText;
                        char[] c = { '\t' };
                        string[] val = sz.Split(c);
                        // Each child element must hold eight tab-separated fields: attribute,
                        // name, PC, AGP and GP addresses, property, count and comment. Other
                        // elements are skipped.
                        if (val.Length == 8)
                        {
                            try
                            {
                                ThemaSymbol t_s = new ThemaSymbol();
                                // A child element named "PC" marks a symbol placed on the
                                // execution node.
                                t_s.PlaceIsExecNode = xnode.Item(i).ChildNodes[j].Name == "PC";
                                t_s.Attribute = Convert.ToByte(val[0]);
                                t_s.SymbolName = val[1];
                                t_s.PCAddress = val[2];
                                t_s.AGPAddress = val[3];
                                t_s.GPAddress = val[4];
                                t_s.Property = Convert.ToInt16(val[5]);
                                t_s.SymbolCount = Convert.ToInt32(val[6]);
                                t_s.Comment = val[7];
                                //full name edit
                                if (szTmp == "")
                                {
                                    // Example: Level1 "A" gets full name "A" and prefix "A";
                                    // Level2 "C" gets "A.C" and prefix "A.C"; symbol "D" gets
                                    // "A.C.D"; a Level2End then cuts the prefix back to "A".
                                    t_s.FullName = t_s.SymbolName;
                                }
                                else
                                {
                                    t_s.FullName = szTmp + '.' + t_s.SymbolName;
                                }
                                //full name folder add
                                if (t_s.Attribute == (byte)SymbolAttributeNumber.Level1 ||
                                    t_s.Attribute == (byte)SymbolAttributeNumber.Level2)
                                {
                                    if (szTmp != "")
                                    {
                                        szTmp += '.';
                                    }
                                    szTmp += t_s.SymbolName;
                                }
                                else if (t_s.Attribute == (byte)SymbolAttributeNumber.Level1End ||
                                    t_s.Attribute == (byte)SymbolAttributeNumber.Level2End)
                                {
                                    if (szTmp.LastIndexOf('.') >= 0)
                                        szTmp = szTmp.Substring(0, szTmp.LastIndexOf('.'));
                                }
                                // Only symbols whose numeric fields convert are added. All
                                // conversions happen before the prefix changes, so a failed one
                                // leaves the prefix as it was.
                                arrlst.Add(t_s);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Path Check.
            /// </summary>
            /// <param name="line">Path String.</param>
            /// <returns>CheckedString.</returns>
            private string Replace(string line)
            {
                // Expands the placeholders in a path or parameter text. With m_szFolder "C:\Out",
                // sz is "C:\Out\", $Drive$ becomes "C:" and $Folder$ becomes "\Out\"; a relative
                // folder is resolved against the current directory.
                string sz;
                sz = Path.GetFullPath(m_szFolder);
                if (sz.EndsWith("\\") == false)
                    sz += "\\";
                string szDriver;
                szDriver = Directory.GetDirectoryRoot(sz);
                if (szDriver.EndsWith("\\"))
                    szDriver = szDriver.Substring(0, szDriver.Length - 1);

                // The form with a trailing backslash is replaced first, so
                // "$OutputFolderName$\a.xls" does not end up with a doubled backslash.
                line = line.Replace("$OutputFolderName$\\", sz);
                line = line.Replace("$OutputFolderName$", sz);
                line = line.Replace("$TriggerNode$", src_np.My);
                line = line.Replace("$ProStudioEXDir$", APSTApplicationInfo.GetStartUpPath());

                line = line.Replace("$Drive$", szDriver);
                
                line = line.Replace("$Folder$", sz.Substring(szDriver.Length));

                line = line.Replace("$SMTP$", m_szSMTP);
                line = line.Replace("$Sender's_Address$", m_szSender);
                line = line.Replace("$Send_Address$", m_szSendAdr);
                line = line.Replace("$SendMessage$", m_szSendMsg);
                line = line.Replace("$TitleFlag$", m_szTitleFlag);
                line = line.Replace("$TableFlag$", m_szTable);

                line = line.Replace("$ActionName$", al.ActionName);
                // Reading OutputFile may fetch the name from the XML and append ".xls".
                line = line.Replace("$OutputFileName$", this.OutputFile);

                return line;
            }

            /// <summary>
            /// HTML Replace.
            /// </summary>
            /// <param name="line">HTML Tag.</param>
            /// <param name="SeqBlock">Sequence Block Count.</param>
            /// <param name="SeqNo">Sequence No.</param>
            /// <param name="SeqTrg">Sequence Trigger No.</param>
            /// <returns>Replace String.</returns>
            private string ReplaceHTML(string line, ref int SeqBlock, int SeqNo, int SeqTrg, ref bool header)
            {
                // Exact whole-line matches, including the leading tab, switch the head flag.
                if (line == "\t<head>")
                {
                    header = true;
                }
                if (line == "\t</head>")
                {
                    header = false;
                }

                //charset置き換え処理
                if (header)
                {
                    // Inside the head, a line whose text after the last ";" starts with "charset"
                    // is cut after its last "=" and ends with the encoding's WebName and a closing
                    // quote and bracket. content="text/html; charset=X"> becomes
                    // charset=<WebName>">.
                    int intCharPos = line.LastIndexOf(CHAESET_CONST_SEPERTOR);
                    if (intCharPos > 0)
                    {
                        string strTmp = line.Substring(intCharPos + 1, CHARSET_CONST_HEADSTR.Length + 1);
                        strTmp = strTmp.Trim();
                        if (strTmp == CHARSET_CONST_HEADSTR)
                        {
                            int intEqPos = line.LastIndexOf("=");
                            string strLine = line.Substring(0, intEqPos + 1);
                            line = strLine + EncodeManager.GetEncoding().WebName + "\">";
                        }
                    }
                }

                // Local date and time in long format.
                line = line.Replace("$CreateTime$", (DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString()));

                line = line.Replace("$OperationNode$", exec_np.My);
                // Node type names are looked up as "NodeType.<enum name>".
                line = line.Replace("$OperationNodeType$", StringManager.GetString("NodeType." + ((NodeTypeNumber)exec_np.NodeType).ToString()));
                line = line.Replace("$OperationNodeIPAdr$", StringOperator.AddressConvert(exec_np.IPAdr));

                line = line.Replace("$TriggerNode$", src_np.My);
                line = line.Replace("$TriggerNodeType$", StringManager.GetString("NodeType." + ((NodeTypeNumber)src_np.NodeType).ToString()));
                line = line.Replace("$TriggerNodeIPAdr$", StringOperator.AddressConvert(src_np.IPAdr));

                line = line.Replace("$ConditionName$", this.tr.TriggerName);
                // The condition shown is the message of the selected trigger.
                line = line.Replace("$Condition$", m_alTrigger[m_iTrigger].ToString());
                line = line.Replace("$ActionName$", this.al.ActionName);

                // A trailing backslash is added to the field itself, so "C:\Out" is stored as
                // "C:\Out\" for every later use.
                int intPos = (m_szFolder.LastIndexOf("\\"));
                if (m_szFolder.Length - 1 != intPos)
                {
                    m_szFolder += "\\";
                }
                line = line.Replace("$OutputFolderName$", m_szFolder);

                // Each line with $Sequence$ bumps the shared block counter first. The second such
                // line, with ActionNumber 1 and trigger index 0, reads Sequence2_1_1.
                if (line.IndexOf("$Sequence$") > -1)
                {
                    SeqBlock++;
                    line = line.Replace("$Sequence$", GetSequence(SeqBlock, SeqNo, SeqTrg + 1));
                }

                line = line.Replace("$WizardTitle$", m_szWizard);
                line = line.Replace("$ThemeTitle$", m_szTitle);
                line = line.Replace("$TemplateFileName$", this.Template);
                line = line.Replace("$OutputFileName$", OutputFile);

                line = line.Replace("$SMTP$", m_szSMTP);
                line = line.Replace("$MailMethod$", m_szType);
                line = line.Replace("$SendAddress$", m_szSendAdr);
                line = line.Replace("$SendMessage$", m_szSendMsg);

                return line;
            }

            /// <summary>
            /// Get Sequence XML Data.
            /// </summary>
            /// <param name="SeqBlock">Sequence Block Count.</param>
            /// <param name="SeqNo">Sequence No.</param>
            /// <param name="SeqTrg">Sequence Trigger No.</param>
            /// <returns></returns>
            private string GetSequence(int SeqBlock, int SeqNo, int SeqTrg)
            {
                // Returns the element's inner XML with its markup, or an empty string when the
                // element is missing.
                XmlNodeList xnl = m_xDoc.SelectNodes("root/Sequence/Sequence" + SeqBlock.ToString() + "_" + SeqNo.ToString() + "_" + SeqTrg.ToString());
                if (xnl.Count > 0)
                {
                    return xnl.Item(0).InnerXml;
                }
                return "";
            }

            /// <summary>
            /// Validate File Extention.
            /// </summary>
            /// <param name="filename">Filename.</param>
            /// <returns>result.</returns>
            private bool ValidateOutputFileExtention(string filename)
            {

                // The extension is taken from the last dot and compared case-sensitively, so
                // ".XLS" fails and gets ".xls" appended.
                int intPos = filename.LastIndexOf('.');
                string fileExtention;
                bool retValue;

                if (intPos == -1)
                {
                    return false;
                }
                fileExtention = filename.Substring(intPos, filename.Length - intPos);

                retValue = false;

                switch (fileExtention)
                {
                    case ".xls":
                    case ".xlt":
                    case ".xlsx":
                    case ".xlsm":
                    case ".xltx":
                    case ".xltm":
                        retValue = true;
                        break;
                    default:
                        retValue = false;
                        break;
                }
                return retValue;
            }
            #endregion
        }

        //Thema Command
        /// <summary>
        /// Thema Command Struct.
        /// </summary>
        public struct ThemaCommand
        {
            /// <summary>
            /// Parsed from one Command_N line: constant flag, data text, source device type and
            /// data count.
            /// </summary>
            public bool ConstFlag;
            public string Data;
            public short Type;
            public short Count;

        }

        /// <summary>
        /// Thema Trigger Struct.
        /// </summary>
        public struct ThemaTrigger
        {
            /// <summary>
            /// Condition type as GetTrigger sets it: 0 for none or unparsed, 2 for Time, 3 for
            /// Cycle, 7 for On.
            /// </summary>
            public byte n1_ConditionType;
            public byte n1_StartTime_Hour;
            public byte n1_StartTime_Minute;
            /// <summary>
            /// Cycle value for Cycle and On conditions, written to the trigger's cyclic time.
            /// </summary>
            public int n1_SycleTime;
            public string n1_Dev1;
            public bool n1_Dev1AutoOnOff;
        }


    }


}
