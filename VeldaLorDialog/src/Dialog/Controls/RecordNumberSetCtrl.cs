/*
 * Lets the user pick where a record number comes from: either a device, chosen through node and
 * machine combo boxes, a device name box, a data type selector and a string count, or a cell range
 * handled by an embedded cell range selector. Two radio buttons switch between the modes, and
 * SetStateByIndicationType enables only the controls of the chosen mode. A node selection drives
 * MakeMachineList, which fills the machine table bound to the machine combo. Both selections then
 * feed UpDateSymbolTextBox, which sets up the device name box. Edits in that box flow through
 * UpdateDeviceNumberAndType, which adjusts the data type and string count. The upDating flags and
 * nonExistNode stop change handlers from running while lists are rebuilt or while an unknown node
 * name is shown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ObsaTia;
using ObsaTia.Class;
using ObsaTia.Controls;
using ObsaTia.Data;
using APSTEnv;
using VeldaLor;
using VeldaLor.Dialog;
using VeldaLor.Dialog.Controls;
using VeldaLor.Interface;
using VeldaLor.OCXDefine;
using VeldaLor.Util;
using VeldaLor.UtilStr;
using DradeVia.Symbol.Controls;

namespace VeldaLor.Dialog.Controls {
	/// <summary>
	/// Serves as a cell range selector for a parent ICellRangeCtrl. Range queries go to
	/// cellRangeSelectCtrl1, and parameter callbacks go to the parent set through
	/// SetParentRangeCtrl, with this control passed in place of the inner selector.
	/// </summary>
	public class RecordNumberSetCtrl : UserControl, IVeldaLorDialogInit, ICellRangeSelectCtrl, ICellRangeCtrl {
		/// <summary>
		/// Compared with a symbol's tag data type in UpdateDeviceNumberAndType; when the two are
		/// equal, DeviceType is left unchanged.
		/// </summary>
		private const int TagDataTypeNone = 512;

		/// <summary>
		/// Read by ChangeDataDirection to pick the label text and the arrow direction; the
		/// parameterless constructor sets it to FromCellToPLC.
		/// </summary>
		private RecNumIndicationType RecNumIndicateType;
		/// <summary>
		/// Receives the forwarded cell range parameter calls; it stays null until
		/// SetParentRangeCtrl is called, so those forwarding methods need that call first.
		/// </summary>
		private ICellRangeCtrl m_iCellRangeCtrl;
		private Label DeviceNameLabel;
		private DataTypeSelecter dataTypeSelecter1;
		private SymbolEditTextBox DeviceNameEdit;
		private Label NodeNameLabel;
		private Label IODeviceNameLabel;
		private Label DataTypeLabel;
		private AddNodeBtnCtrl addNodeBtnCtrl1;
		private RadioButton IndicateByDeviceBtn;
		private RadioButton IndicateByCellBtn;
		private CellRangeSelectCtrl cellRangeSelectCtrl1;
		private PictureBox FromCellPict;
		private PictureBox ToPLCPict;
		private Label DataDirectionExplainlabel;
		private ArrowLabel CellConectPLC;
		private Label StringNumberlabel;
		private NumericUpDown StringNumberUpDown;
		private Container components;
		private ComboBoxExForForm cbNode;
		private ComboBoxExForForm cbMachine;
		/// <summary>
		/// Copy of the node property table with an extra row from AddNodeDummy; a selected value of
		/// 0 means no node. It is created only when TableManager.IsInitialized.
		/// </summary>
		private dummyDataTableManager dummyNodeProperty;
		/// <summary>
		/// True while RefreshNodeData rebinds the node list, so cbNodeChange ignores the selection
		/// events this raises.
		/// </summary>
		private bool upDatingNodeList;
		/// <summary>
		/// True while MakeMachineList rebuilds the machine table, so the machine change and
		/// validated handlers do nothing.
		/// </summary>
		private bool upDatingMachineTable;
		/// <summary>
		/// Node ID resolved by the NodeName setter; 0 and -1 are both treated as no known node.
		/// </summary>
		private int m_NodeID;
		/// <summary>
		/// Selected values captured on Enter and compared in the matching Validated handler.
		/// </summary>
		private object objOldcbNode;
		private object objOldcbMachine;
		/// <summary>
		/// Set when NodeName names a node that is not found. cbNode then shows a copied table, and
		/// cbNodeChange and ReBidingNodeDataTable are skipped until the drop-down is opened.
		/// </summary>
		private bool nonExistNode;
		/// <summary>
		/// Set by every device edit and cleared by SetDeviceTypeAndNumber, so the sync there runs
		/// once per edit.
		/// </summary>
		private bool m_bEditDevice;
		/// <summary>
		/// Gets ID and Name columns in InitializeControls; while it has no columns, MakeMachineList
		/// and UpDateSymbolTextBox treat the machine list as unavailable.
		/// </summary>
		private DataTable m_dtTmpMachine = new DataTable();
		private int m_MachineID = -1;
		/// <summary>
		/// One-character strings from StringOperator.ProhibitionChar; any of them in the device
		/// name fails validation.
		/// </summary>
		private ArrayList UnManage = new ArrayList();
		/// <summary>
		/// Last value assigned through StringNumber; restored by StringNumberUpDown_Validated when
		/// its value cannot be parsed.
		/// </summary>
		private decimal decimalOldStringNum = 1;

		public RecordNumberSetCtrl()
			: this(RecNumIndicationType.FromCellToPLC) {
		}

		/// <summary>
		/// The order matters: RecNumIndicateType must be set before InitializeControls calls
		/// ChangeDataDirection, and InitializeComponent must create the controls before the other
		/// two steps use them.
		/// </summary>
		public RecordNumberSetCtrl(RecNumIndicationType recnum) {
			this.RecNumIndicateType = recnum;
			this.InitializeComponent();
			this.InitializeString();
			this.InitializeControls();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordNumberSetCtrl));
			this.IndicateByDeviceBtn = new RadioButton();
			this.DeviceNameLabel = new Label();
			this.dataTypeSelecter1 = new DataTypeSelecter();
			this.DeviceNameEdit = new SymbolEditTextBox();
			this.NodeNameLabel = new Label();
			this.IODeviceNameLabel = new Label();
			this.DataTypeLabel = new Label();
			this.addNodeBtnCtrl1 = new AddNodeBtnCtrl();
			this.IndicateByCellBtn = new RadioButton();
			this.cellRangeSelectCtrl1 = new CellRangeSelectCtrl();
			this.FromCellPict = new PictureBox();
			this.ToPLCPict = new PictureBox();
			this.DataDirectionExplainlabel = new Label();
			this.CellConectPLC = new ArrowLabel();
			this.StringNumberlabel = new Label();
			this.StringNumberUpDown = new NumericUpDown();
			this.cbNode = new ComboBoxExForForm();
			this.cbMachine = new ComboBoxExForForm();
			((ISupportInitialize)this.StringNumberUpDown).BeginInit();
			base.SuspendLayout();
			resources.ApplyResources(this.IndicateByDeviceBtn, "IndicateByDeviceBtn");
			this.IndicateByDeviceBtn.Name = "IndicateByDeviceBtn";
			this.IndicateByDeviceBtn.Click += IndicateBtn_Click;
			resources.ApplyResources(this.DeviceNameLabel, "DeviceNameLabel");
			this.DeviceNameLabel.Name = "DeviceNameLabel";
			resources.ApplyResources(this.dataTypeSelecter1, "dataTypeSelecter1");
			this.dataTypeSelecter1.DeviceType = OCXDefine.tagDeviceTypeEnum.DEVICE_BIT;
			this.dataTypeSelecter1.Name = "dataTypeSelecter1";
			this.dataTypeSelecter1.OnChangeDeviceType += dataTypeSelecter1_OnChangeDeviceType;
			resources.ApplyResources(this.DeviceNameEdit, "DeviceNameEdit");
			this.DeviceNameEdit.AutoRegularAddress = true;
			this.DeviceNameEdit.DataType = 2;
			this.DeviceNameEdit.InputLimitation = DeviceAndSymbolInputLimitation.Only_Direct;
			this.DeviceNameEdit.MachineID = -2;
			this.DeviceNameEdit.Name = "DeviceNameEdit";
			this.DeviceNameEdit.NodeID = -1;
			this.DeviceNameEdit.ToolTipActive = true;
			this.DeviceNameEdit.SymbolTextChanged += DeviceNameEdit_DeviceSymbolEdited;
			this.DeviceNameEdit.Validating += txtSymbolName_Validating;
			this.DeviceNameEdit.TextEdited += DeviceNameEdit_DeviceSymbolEdited;
			this.DeviceNameEdit.AddressButtonClicked += DeviceNameEdit_AddressButtonClicked;
			resources.ApplyResources(this.NodeNameLabel, "NodeNameLabel");
			this.NodeNameLabel.Name = "NodeNameLabel";
			resources.ApplyResources(this.IODeviceNameLabel, "IODeviceNameLabel");
			this.IODeviceNameLabel.Name = "IODeviceNameLabel";
			resources.ApplyResources(this.DataTypeLabel, "DataTypeLabel");
			this.DataTypeLabel.Name = "DataTypeLabel";
			resources.ApplyResources(this.addNodeBtnCtrl1, "addNodeBtnCtrl1");
			this.addNodeBtnCtrl1.Name = "addNodeBtnCtrl1";
			resources.ApplyResources(this.IndicateByCellBtn, "IndicateByCellBtn");
			this.IndicateByCellBtn.Name = "IndicateByCellBtn";
			this.IndicateByCellBtn.Click += IndicateBtn_Click;
			resources.ApplyResources(this.cellRangeSelectCtrl1, "cellRangeSelectCtrl1");
			this.cellRangeSelectCtrl1.DataKey = null;
			this.cellRangeSelectCtrl1.DialogCloseWhenCellSelecting = false;
			this.cellRangeSelectCtrl1.IsStaticTitleText = false;
			this.cellRangeSelectCtrl1.Name = "cellRangeSelectCtrl1";
			this.cellRangeSelectCtrl1.TitleBackColor = SystemColors.Control;
			this.cellRangeSelectCtrl1.TitleColor = SystemColors.ControlText;
			this.cellRangeSelectCtrl1.TitleText = "対象セル範囲";
			resources.ApplyResources(this.FromCellPict, "FromCellPict");
			this.FromCellPict.Name = "FromCellPict";
			this.FromCellPict.TabStop = false;
			resources.ApplyResources(this.ToPLCPict, "ToPLCPict");
			this.ToPLCPict.Name = "ToPLCPict";
			this.ToPLCPict.TabStop = false;
			resources.ApplyResources(this.DataDirectionExplainlabel, "DataDirectionExplainlabel");
			this.DataDirectionExplainlabel.Name = "DataDirectionExplainlabel";
			resources.ApplyResources(this.CellConectPLC, "CellConectPLC");
			this.CellConectPLC.ArrowWidth = 20;
			this.CellConectPLC.BackColor = SystemColors.ControlText;
			this.CellConectPLC.Name = "CellConectPLC";
			this.CellConectPLC.Reverse = false;
			resources.ApplyResources(this.StringNumberlabel, "StringNumberlabel");
			this.StringNumberlabel.Name = "StringNumberlabel";
			resources.ApplyResources(this.StringNumberUpDown, "StringNumberUpDown");
			this.StringNumberUpDown.Maximum = new decimal(new int[4] {
				65535, 0, 0, 0
			});
			this.StringNumberUpDown.Minimum = new decimal(new int[4] {
				1, 0, 0, 0
			});
			this.StringNumberUpDown.Name = "StringNumberUpDown";
			this.StringNumberUpDown.Value = new decimal(new int[4] {
				1, 0, 0, 0
			});
			this.StringNumberUpDown.Validated += StringNumberUpDown_Validated;
			resources.ApplyResources(this.cbNode, "cbNode");
			this.cbNode.Name = "cbNode";
			this.cbNode.Validated += cbNode_Validated;
			this.cbNode.SelectedIndexChanged += cbNode_SelectedValueChanged;
			this.cbNode.Enter += cbNode_Enter;
			resources.ApplyResources(this.cbMachine, "cbMachine");
			this.cbMachine.Name = "cbMachine";
			this.cbMachine.Validated += cbMachine_Validated;
			this.cbMachine.SelectedValueChanged += cbMachine_SelectedValueChanged;
			this.cbMachine.Enter += cbMachine_Enter;
			resources.ApplyResources(this, "$this");
			base.Controls.Add(this.cbMachine);
			base.Controls.Add(this.cbNode);
			base.Controls.Add(this.StringNumberUpDown);
			base.Controls.Add(this.DataDirectionExplainlabel);
			base.Controls.Add(this.CellConectPLC);
			base.Controls.Add(this.FromCellPict);
			base.Controls.Add(this.cellRangeSelectCtrl1);
			base.Controls.Add(this.DeviceNameLabel);
			base.Controls.Add(this.dataTypeSelecter1);
			base.Controls.Add(this.DeviceNameEdit);
			base.Controls.Add(this.NodeNameLabel);
			base.Controls.Add(this.IODeviceNameLabel);
			base.Controls.Add(this.DataTypeLabel);
			base.Controls.Add(this.addNodeBtnCtrl1);
			base.Controls.Add(this.IndicateByDeviceBtn);
			base.Controls.Add(this.IndicateByCellBtn);
			base.Controls.Add(this.ToPLCPict);
			base.Controls.Add(this.StringNumberlabel);
			base.Name = "RecordNumberSetCtrl";
			((ISupportInitialize)this.StringNumberUpDown).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Makes this control the parent of the inner selector, so the selector's callbacks arrive
		/// here and are relayed to ipCellRangeCtrl.
		/// </summary>
		public void SetParentRangeCtrl(ICellRangeCtrl ipCellRangeCtrl) {
			this.m_iCellRangeCtrl = ipCellRangeCtrl;
			this.cellRangeSelectCtrl1.SetParentRangeCtrl(this);
		}

		public int ChangeRange(int Size, RangeChangeDirection direct, RangeBaseOption option) {
			return this.cellRangeSelectCtrl1.ChangeRange(Size, direct, option);
		}

		public string GetRangeString() {
			return this.cellRangeSelectCtrl1.GetRangeString();
		}

		public int GetRangeArea(out Point start, out Point end) {
			return this.cellRangeSelectCtrl1.GetRangeArea(out start, out end);
		}

		public void SetCellSelectMode(CellSelectedMode mode) {
			this.cellRangeSelectCtrl1.SetCellSelectMode(mode);
		}

		public string DataKey {
			get { return this.cellRangeSelectCtrl1.DataKey; }
			set { this.cellRangeSelectCtrl1.DataKey = value; }
		}

		/// <summary>
		/// When IsRuntimeMode is false, the getter returns an empty string and the setter does
		/// nothing, so the inner title is touched only at run time.
		/// </summary>
		public string TitleText {
			get {
				if (!VisualStudioProperty.IsRuntimeMode()) {
					return "";
				}
				return this.cellRangeSelectCtrl1.TitleText;
			}
			set {
				if (!VisualStudioProperty.IsRuntimeMode()) {
					return;
				}
				this.cellRangeSelectCtrl1.TitleText = value;
			}
		}

		public Color TitleColor {
			get { return this.cellRangeSelectCtrl1.TitleColor; }
			set { this.cellRangeSelectCtrl1.TitleColor = value; }
		}

		public Color TitleBackColor {
			get { return this.cellRangeSelectCtrl1.TitleBackColor; }
			set { this.cellRangeSelectCtrl1.TitleBackColor = value; }
		}

		public bool IsStaticTitleText {
			get { return this.cellRangeSelectCtrl1.IsStaticTitleText; }
			set { this.cellRangeSelectCtrl1.IsStaticTitleText = value; }
		}

		/// <summary>
		/// The passed selector is ignored; this control is sent instead, so the parent always sees
		/// this wrapper.
		/// </summary>
		public void SetCellRangeParameter(string CellRange, ICellRangeSelectCtrl iCellRangeSelectCtrl) {
			this.m_iCellRangeCtrl.SetCellRangeParameter(CellRange, this);
		}

		public string GetCellRangeParameter(ICellRangeSelectCtrl iCellRangeSelectCtrl) {
			return this.m_iCellRangeCtrl.GetCellRangeParameter(this);
		}

		public void CloseDialogForCellSelect(string CellRange, ICellRangeSelectCtrl iCellRangeSelectCtrl) {
			this.m_iCellRangeCtrl.CloseDialogForCellSelect(CellRange, this);
		}

		/// <summary>
		/// Besides setting the label texts, this fills UnManage. A second call would add duplicate
		/// entries, which Contains tolerates.
		/// </summary>
		public void InitializeString() {
			this.IndicateByDeviceBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.IndicateByDevice");
			this.NodeNameLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.NodeName");
			this.IODeviceNameLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.IODeviceName");
			this.DeviceNameLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.DeviceNameOnlySingle");
			this.DataTypeLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.DataType");
			this.IndicateByCellBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.IndicateByCell");
			this.StringNumberlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.StringNumber");
			for (int i = 0; i < StringOperator.ProhibitionChar.Length; i++) {
				this.UnManage.Add(StringOperator.ProhibitionChar[i].ToString());
			}
		}

		/// <summary>
		/// If TableManager is not initialized, cbNode gets no data source, its ValueMember stays
		/// empty and the machine table gets no columns. MakeMachineList then returns early, and
		/// UpDateSymbolTextBox turns all device input off.
		/// </summary>
		public void InitializeControls() {
			this.CellConectPLC.ArrowWidth = 30;
			this.ChangeDataDirection();
			this.cellRangeSelectCtrl1.SetCellSelectMode(CellSelectedMode.OnlyMultipleCell);
			if (TableManager.IsInitialized) {
				this.dummyNodeProperty = new dummyDataTableManager(TableManager.NPJTables.NodeProperty);
				this.dummyNodeProperty.AddNodeDummy();
				this.cbNode.DataSource = this.dummyNodeProperty.DummyTable;
				this.cbNode.DisplayMember = NodePropertyColumn.My.ToString();
				this.cbNode.ValueMember = NodePropertyColumn.NodeID.ToString();
				this.m_dtTmpMachine.Columns.Add("ID", typeof(int));
				this.m_dtTmpMachine.Columns.Add("Name", typeof(string));
			}
			this.addNodeBtnCtrl1.NodeListUpdateDelegateEvent += OnNodeListUpdateEventHandler;
			this.cbNode.DropDown += cbNode_DropDown;
		}

		public void InitializeDataBindings() {
		}

		public RecNumIndicationType DataDirect {
			set {
				if (!VisualStudioProperty.IsRuntimeMode()) {
					return;
				}
				this.RecNumIndicateType = value;
				this.ChangeDataDirection();
			}
		}

		[DefaultValue("")]
		public string NodeName {
			get {
				// A selected value of 0 is the dummy no-node row, reported as an empty name.
				if ((int)this.cbNode.SelectedValue == 0) {
					return "";
				}
				return this.cbNode.Text;
			}
			set {
				if (!VisualStudioProperty.IsRuntimeMode()) {
					return;
				}
				// A known ID selects that row. An unknown name is written into row 0, column 8 of
				// a copy of the dummy table, and the copy is bound so the name is shown;
				// nonExistNode then blocks normal change handling. Either way the machine list is
				// rebuilt for m_NodeID and machine typing is turned off. An empty name selects
				// node 0 and allows free machine input.
				if (value != "") {
					this.m_NodeID = T_NodeProperty.GetNodeID(value);
					if (this.m_NodeID != 0 && this.m_NodeID != -1) {
						this.cbNode.SelectedValue = this.m_NodeID;
					}
					else {
						DataTable dummyTable = this.dummyNodeProperty.DummyTable.Copy();
						dummyTable.Rows[0][8] = value;
						this.cbNode.DataSource = dummyTable;
						this.cbNode.Text = value;
						this.nonExistNode = true;
					}
					this.MakeMachineList(this.m_NodeID);
					this.cbMachine.InputEnabled = false;
					return;
				}
				this.m_NodeID = 0;
				this.cbNode.SelectedValue = 0;
				this.cbMachine.InputEnabled = true;
			}
		}

		[DefaultValue("")]
		public string MachineName {
			get { return this.cbMachine.Text; }
			set {
				if (!VisualStudioProperty.IsRuntimeMode()) {
					return;
				}
				// The machine ID is looked up first; then the name is searched in the Name column.
				// For example, with rows (3, "A") and (5, "B"), "B" selects 5 and returns. "C" is
				// put into the text, a message is shown if a real node is selected, and control
				// falls through to select ID 3, the first row.
				if (value != null && value != "") {
					this.m_MachineID = T_ConnectPLC.GetMachineID(this.m_NodeID, value);
					int num = 0;
					while (num < this.m_dtTmpMachine.Rows.Count) {
						DataRow dataRow = this.m_dtTmpMachine.Rows[num];
						if (value != (string)dataRow["Name"]) {
							num++;
							continue;
						}
						this.cbMachine.SelectedValue = (int)dataRow["ID"];
						return;
					}
					this.cbMachine.Text = value;
					if (this.m_NodeID != 0 && this.m_NodeID != -1) {
						MessageBox.Show(string.Format(RemoteStringManager.GetString("VeldaLor.InvalidMachineInclude"),
							this.NodeName, value));
					}
				}
				if (this.m_dtTmpMachine.Rows.Count > 0) {
					DataRow dataRow = this.m_dtTmpMachine.Rows[0];
					this.cbMachine.SelectedValue = (int)dataRow["ID"];
				}
			}
		}

		[DefaultValue("")]
		public string DeviceName {
			get { return this.DeviceNameEdit.Text; }
			set {
				if (!VisualStudioProperty.IsRuntimeMode()) {
					return;
				}
				this.DeviceNameEdit.Text = value;
			}
		}

		/// <summary>
		/// Keeps the device box's DataType in step with the selector, cast to short.
		/// </summary>
		public tagDeviceTypeEnum DeviceType {
			set {
				if (!VisualStudioProperty.IsRuntimeMode()) {
					return;
				}
				this.dataTypeSelecter1.DeviceType = value;
				this.DeviceNameEdit.DataType = (short)value;
			}
			get { return this.dataTypeSelecter1.DeviceType; }
		}

		/// <summary>
		/// If neither button is checked, the getter returns BY_DEVICE. Setting any value other than
		/// the two handled ones unchecks both buttons and disables both modes.
		/// </summary>
		public tagRecordIndicationEnum RecIndication {
			get {
				if (this.IndicateByDeviceBtn.Checked) {
					return tagRecordIndicationEnum.BY_DEVICE;
				}
				if (this.IndicateByCellBtn.Checked) {
					return tagRecordIndicationEnum.BY_CELL;
				}
				return tagRecordIndicationEnum.BY_DEVICE;
			}
			set {
				this.IndicateByDeviceBtn.Checked = value == tagRecordIndicationEnum.BY_DEVICE;
				this.IndicateByCellBtn.Checked = value == tagRecordIndicationEnum.BY_CELL;
				this.SetStateByIndicationType();
			}
		}

		/// <summary>
		/// Assigning a value outside the range of 1 to 65535 makes NumericUpDown throw. The value
		/// is also stored as the restore point and passed to the device box's ContinuousCount.
		/// </summary>
		public int StringNumber {
			get { return (int)this.StringNumberUpDown.Value; }
			set {
				this.StringNumberUpDown.Value = value;
				this.decimalOldStringNum = value;
				this.DeviceNameEdit.ContinuousCount = value;
			}
		}

		private void ChangeDataDirection() {
			if (this.RecNumIndicateType == RecNumIndicationType.FromCellToPLC) {
				this.DataDirectionExplainlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.FromCellToPLC");
			}
			else {
				this.DataDirectionExplainlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.FromPLCToCell");
			}
			if (this.RecNumIndicateType == RecNumIndicationType.FromCellToPLC) {
				this.CellConectPLC.Reverse = false;
				return;
			}
			this.CellConectPLC.Reverse = true;
		}

		/// <summary>
		/// Every device-mode control follows IndicateByDeviceBtn and the cell range follows
		/// IndicateByCellBtn. UpdateDeviceNumberAndType runs after the enabling and may disable
		/// StringNumberUpDown or the type selector again, based on the current device.
		/// </summary>
		private void SetStateByIndicationType() {
			this.NodeNameLabel.Enabled = this.IndicateByDeviceBtn.Checked;
			this.cbNode.Enabled = this.IndicateByDeviceBtn.Checked;
			this.addNodeBtnCtrl1.Enabled = this.IndicateByDeviceBtn.Checked;
			this.IODeviceNameLabel.Enabled = this.IndicateByDeviceBtn.Checked;
			this.cbMachine.Enabled = this.IndicateByDeviceBtn.Checked;
			this.DeviceNameLabel.Enabled = this.IndicateByDeviceBtn.Checked;
			this.DeviceNameEdit.Enabled = this.IndicateByDeviceBtn.Checked;
			this.DeviceNameLabel.Enabled = this.IndicateByDeviceBtn.Checked;
			this.DataTypeLabel.Enabled = this.IndicateByDeviceBtn.Checked;
			this.dataTypeSelecter1.Enabled = this.IndicateByDeviceBtn.Checked;
			this.StringNumberlabel.Enabled = this.IndicateByDeviceBtn.Checked;
			this.StringNumberUpDown.Enabled = this.IndicateByDeviceBtn.Checked;
			if (this.IndicateByDeviceBtn.Checked) {
				this.UpdateDeviceNumberAndType();
			}
			this.cellRangeSelectCtrl1.Enabled = this.IndicateByCellBtn.Checked;
		}

		private void IndicateBtn_Click(object sender, EventArgs e) {
			this.SetStateByIndicationType();
		}

		/// <summary>
		/// Re-evaluates the current device first, then passes the newly chosen type to the device
		/// box.
		/// </summary>
		private void dataTypeSelecter1_OnChangeDeviceType(object sender, tagDeviceTypeEnum DeviceType) {
			this.UpdateDeviceNumberAndType();
			this.DeviceNameEdit.DataType = (short)DeviceType;
		}

		/// <summary>
		/// Node 0 just clears the machine table. For any other node, the combo is unbound while the
		/// table is refilled and then rebound. If the previous m_MachineID is not in column 0, the
		/// first item is chosen and its value becomes m_MachineID.
		/// </summary>
		private void MakeMachineList(object NodeID) {
			if (!TableManager.IsInitialized || this.cbNode.ValueMember == "" || this.m_dtTmpMachine.Columns.Count <= 0) {
				return;
			}
			this.upDatingMachineTable = true;
			if ((int)NodeID == 0) {
				this.m_dtTmpMachine.Clear();
			}
			else {
				this.BindingMachineList(null);
				T_ConnectPLC.MakeMachineRecordForSymbolSheet(this.m_dtTmpMachine, NodeID);
				if (!TableManager.IsContainValue(this.m_dtTmpMachine, 0, this.m_MachineID) &&
					this.cbMachine.Items.Count > 0) {
					this.cbMachine.SelectedIndex = 0;
					this.m_MachineID = (int)this.cbMachine.SelectedValue;
				}
				this.BindingMachineList(this.m_dtTmpMachine);
			}
			this.upDatingMachineTable = false;
		}

		private void BindingMachineList(DataTable table) {
			if (table != null) {
				this.cbMachine.DisplayMember = "Name";
				this.cbMachine.ValueMember = "ID";
			}
			this.cbMachine.DataSource = table;
		}

		/// <summary>
		/// Reloads the node table, adds the dummy row again and rebinds, with upDatingNodeList set
		/// so no node change is handled during this.
		/// </summary>
		private void RefreshNodeData() {
			this.upDatingNodeList = true;
			this.dummyNodeProperty.Copy(TableManager.NPJTables.NodeProperty);
			this.dummyNodeProperty.AddNodeDummy();
			this.ReBidingNodeDataTable();
			this.upDatingNodeList = false;
		}

		/// <summary>
		/// Setting DataSource to null first forces a rebind to the same table. This is skipped
		/// while an unknown node's copied table is shown.
		/// </summary>
		private void ReBidingNodeDataTable() {
			if (!this.nonExistNode) {
				this.cbNode.DataSource = null;
				this.cbNode.DataSource = this.dummyNodeProperty.DummyTable;
				this.cbNode.DisplayMember = NodePropertyColumn.My.ToString();
				this.cbNode.ValueMember = NodePropertyColumn.NodeID.ToString();
			}
		}

		private void cbNode_SelectedValueChanged(object sender, EventArgs e) {
			this.cbNodeChange(true);
		}

		/// <summary>
		/// A nonzero node binds the machine table, turns off machine typing and disallows 8-bit and
		/// date-time types. Node 0 unbinds the machines and allows typing and those types. Every
		/// caller passes true, so the device box is always refreshed afterwards.
		/// </summary>
		private void cbNodeChange(bool bChange) {
			if (this.upDatingNodeList) {
				return;
			}
			if (this.nonExistNode) {
				return;
			}
			if (this.cbNode.ValueMember != "" && this.cbNode.SelectedValue != null) {
				int intValue = TableManager.GetIntValue(this.cbNode.SelectedValue);
				this.MakeMachineList(intValue);
				if (intValue != 0) {
					this.cbMachine.InputEnabled = false;
					this.dataTypeSelecter1.CanSelect8BitAndDateTime = false;
					this.BindingMachineList(this.m_dtTmpMachine);
				}
				else {
					this.cbMachine.InputEnabled = true;
					this.dataTypeSelecter1.CanSelect8BitAndDateTime = true;
					this.BindingMachineList(null);
				}
			}
			if (bChange) {
				this.UpDateSymbolTextBox();
			}
		}

		private void cbMachine_SelectedValueChanged(object sender, EventArgs e) {
			if (this.upDatingMachineTable) {
				return;
			}
			this.UpDateSymbolTextBox();
		}

		/// <summary>
		/// Runs on each node or machine change and clears the device name. The node and machine IDs
		/// are passed to the box only for a nonzero node. Symbol and address input are allowed only
		/// for a known, nonzero node. Before the tables are set up, all input is turned off.
		/// </summary>
		private void UpDateSymbolTextBox() {
			if (TableManager.IsInitialized && this.cbNode.ValueMember != "" && this.cbMachine.ValueMember != "" &&
				this.m_dtTmpMachine.Columns.Count > 0) {
				if ((int)this.cbNode.SelectedValue != 0) {
					this.DeviceNameEdit.ValidatingEnabled = true;
					this.DeviceNameEdit.NodeID = (int)this.cbNode.SelectedValue;
					this.DeviceNameEdit.MachineID = (int)this.cbMachine.SelectedValue;
				}
				else {
					this.DeviceNameEdit.ValidatingEnabled = false;
				}
				this.DeviceNameEdit.Text = "";
				this.ClearDeviceNumberAndType();
				if (this.nonExistNode) {
					this.DeviceNameEdit.SymbolInputEnabled = false;
					this.DeviceNameEdit.AddressInputEnabled = false;
				}
				else {
					this.DeviceNameEdit.SymbolInputEnabled = (int)this.cbNode.SelectedValue != 0;
					this.DeviceNameEdit.AddressInputEnabled = (int)this.cbNode.SelectedValue != 0;
				}
			}
			else {
				this.DeviceNameEdit.ValidatingEnabled = false;
				this.DeviceNameEdit.SymbolInputEnabled = false;
				this.DeviceNameEdit.AddressInputEnabled = false;
			}
			this.dataTypeSelecter1.SetCharColor(this.DeviceNameEdit.DirectDeviceString, this.cbMachine.SelectedValue);
		}

		/// <summary>
		/// Runs after the add-node button updates the node list; the current selection is
		/// re-evaluated only while the parent form is visible.
		/// </summary>
		private void OnNodeListUpdateEventHandler() {
			this.RefreshNodeData();
			if (this.ParentForm.Visible) {
				this.cbNodeChange(true);
			}
		}

		/// <summary>
		/// Resets to the neutral state after the device name is cleared: the count is enabled only
		/// for the string type, the type selector is enabled and the text colour is restored.
		/// </summary>
		private void ClearDeviceNumberAndType() {
			if (this.dataTypeSelecter1.DeviceType == OCXDefine.tagDeviceTypeEnum.DEVICE_WORD_WITHSTRING) {
				this.StringNumberUpDown.Enabled = true;
			}
			else {
				this.StringNumberUpDown.Enabled = false;
			}
			this.dataTypeSelecter1.Enabled = true;
			this.DeviceNameEdit.EditBox.ForeColor = SystemColors.WindowText;
		}

		/// <summary>
		/// Sets the type selector and string count from what the device box holds. A Symbol whose
		/// tag data type is not the none constant sets DeviceType. For Invalid, Symbol or Tag, the
		/// selector is locked for tag devices; the string type keeps the count editable unless the
		/// device is a non-array tag, and other types force the count to 1. For Direct and StEx,
		/// the type comes from the symbol, or BIT when it is ANY, and the selector is locked.
		/// Direct takes the count from DeviceCount for the string type, while StEx leaves it
		/// editable.
		/// </summary>
		private void UpdateDeviceNumberAndType() {
			bool tagDevice = false;
			bool arrayElement = false;
			T_Symbol t_Symbol = new T_Symbol();
			ManageDLLCaller.TagInfo tagInfo = null;
			eDeviceSymbolState deviceSymbolState = this.DeviceNameEdit.GetDeviceSymbolState(ref t_Symbol, out tagInfo);
			if (deviceSymbolState == eDeviceSymbolState.Symbol) {
				DataTypeNumber dataType = t_Symbol.TagDataType;
				if ((int)dataType != TagDataTypeNone) {
					this.DeviceType = (OCXDefine.tagDeviceTypeEnum)dataType;
				}
			}
			switch (deviceSymbolState) {
				case eDeviceSymbolState.Invalid:
				case eDeviceSymbolState.Symbol:
				case eDeviceSymbolState.Tag:
					tagDevice = (deviceSymbolState == eDeviceSymbolState.Tag && tagInfo != null) ||
						(deviceSymbolState == eDeviceSymbolState.Symbol && t_Symbol.IsTagDevice);
					this.dataTypeSelecter1.Enabled = !tagDevice;
					if (OCXDefine.tagDeviceTypeEnum.DEVICE_WORD_WITHSTRING == this.dataTypeSelecter1.DeviceType) {
						arrayElement = (deviceSymbolState == eDeviceSymbolState.Tag && tagInfo != null &&
										   !tagInfo.IsArrayElement) ||
										  (deviceSymbolState == eDeviceSymbolState.Symbol &&
										   t_Symbol.IsTagDeviceExceptArray);
						this.StringNumberUpDown.ReadOnly = arrayElement;
						this.StringNumberUpDown.Enabled = !arrayElement;
					}
					else {
						this.StringNumberUpDown.ReadOnly = true;
						this.StringNumber = 1;
						this.StringNumberUpDown.Enabled = false;
					}
					break;
				case eDeviceSymbolState.Direct: {
					DeviceType = (OCXDefine.tagDeviceTypeEnum)((t_Symbol.DataType != DataTypeNumber.ANY)
						? t_Symbol.DataType
						: DataTypeNumber.BIT);
					this.dataTypeSelecter1.Enabled = false;
					this.StringNumberUpDown.ReadOnly = true;
					this.StringNumberUpDown.Enabled = false;
					if (OCXDefine.tagDeviceTypeEnum.DEVICE_WORD_WITHSTRING == this.dataTypeSelecter1.DeviceType) {
						this.StringNumber = t_Symbol.DeviceCount;
					}
					else {
						this.StringNumber = 1;
					}
					break;
				}
				case eDeviceSymbolState.StEx: {
					DeviceType = (OCXDefine.tagDeviceTypeEnum)((t_Symbol.DataType != DataTypeNumber.ANY)
						? t_Symbol.DataType
						: DataTypeNumber.BIT);
					this.dataTypeSelecter1.Enabled = false;
					if (OCXDefine.tagDeviceTypeEnum.DEVICE_WORD_WITHSTRING == this.dataTypeSelecter1.DeviceType) {
						this.StringNumberUpDown.ReadOnly = false;
						this.StringNumberUpDown.Enabled = true;
					}
					else {
						this.StringNumber = 1;
						this.StringNumberUpDown.ReadOnly = true;
						this.StringNumberUpDown.Enabled = false;
					}
					break;
				}
			}
			this.dataTypeSelecter1.SetCharColor(this.DeviceNameEdit.DirectDeviceString,
				this.cbMachine.SelectedValue);
		}

		/// <summary>
		/// Handles both SymbolTextChanged and TextEdited.
		/// </summary>
		private void DeviceNameEdit_DeviceSymbolEdited(object sender, EventArgs e) {
			this.m_bEditDevice = true;
			this.UpdateDeviceNumberAndType();
		}

		/// <summary>
		/// Copies the type and count chosen through the address button before re-evaluating the
		/// device state.
		/// </summary>
		private void DeviceNameEdit_AddressButtonClicked(object sender, EventArgs e) {
			this.m_bEditDevice = true;
			this.SetDeviceTypeAndNumber();
			this.UpdateDeviceNumberAndType();
		}

		/// <summary>
		/// Runs only once per edit and only for a machine that passes both checks. It copies the
		/// device box's DataType and ContinuousCount into DeviceType and StringNumber; the count is
		/// copied only for the string type. For example, BIT with count 1 against a box holding the
		/// string type with count 4 updates both values and returns true.
		/// </summary>
		private bool SetDeviceTypeAndNumber() {
			bool result = false;
			if (this.m_bEditDevice) {
				this.m_bEditDevice = false;
				T_ConnectPLC t_ConnectPLC = new T_ConnectPLC();
				t_ConnectPLC.SetRow(this.DeviceNameEdit.MachineID);
				if (T_ConnectPLC.IsPlcDeviceForAGP(t_ConnectPLC)) {
					T_NodeProperty t_NodeProperty = new T_NodeProperty();
					t_NodeProperty.SetRow(t_ConnectPLC.NodeID);
					if (APSTManager.MDC.IsTagPLCType(t_ConnectPLC.DLLName, (ushort)t_ConnectPLC.MODEL,
						t_NodeProperty.NodeTypeEx, t_NodeProperty.TagDataID)) {
						OCXDefine.tagDeviceTypeEnum tagDeviceTypeEnum =
							(OCXDefine.tagDeviceTypeEnum)this.DeviceNameEdit.DataType;
						int continuousCount = this.DeviceNameEdit.ContinuousCount;
						if (this.DeviceType != tagDeviceTypeEnum) {
							this.DeviceType = tagDeviceTypeEnum;
							result = true;
						}
						if (this.StringNumber != continuousCount &&
							tagDeviceTypeEnum == OCXDefine.tagDeviceTypeEnum.DEVICE_WORD_WITHSTRING) {
							this.StringNumber = continuousCount;
							result = true;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// An empty name passes. When validation is enabled and IsCollect is false, any prohibited
		/// character or a failed NameCheck shows a message and cancels, which keeps focus in the
		/// box. A valid name then syncs the type and count, and re-evaluates the device if either
		/// changed.
		/// </summary>
		private void txtSymbolName_Validating(object sender, CancelEventArgs e) {
			if (this.DeviceNameEdit.Text == "") {
				return;
			}
			if (this.DeviceNameEdit.ValidatingEnabled && !this.DeviceNameEdit.IsCollect) {
				for (int i = 0; i < this.DeviceNameEdit.Text.Length; i++) {
					string value = this.DeviceNameEdit.Text.Substring(i, 1);
					if (this.UnManage.Contains(value)) {
						MessageManager.InformationMessage(MMK.INPUT_VALUE_CHECK,
							MMK.TEXTVALUE_ERROR, StringManager.GetString(SMK.SYMBOLNAME));
						e.Cancel = true;
						return;
					}
				}
				if (!UnManageDLLCaller.NameCheck(this.DeviceNameEdit.Text)) {
					MessageManager.InformationMessage(MMK.INPUT_VALUE_CHECK,
						MMK.TEXTVALUE_ERROR, StringManager.GetString(SMK.SYMBOLNAME));
					e.Cancel = true;
				}
			}
			if (!e.Cancel && this.SetDeviceTypeAndNumber()) {
				this.UpdateDeviceNumberAndType();
			}
		}

		/// <summary>
		/// UpDateSymbolTextBox runs first because it clears the device name; setting the name
		/// before it would lose the name.
		/// </summary>
		public void SetInitParameter(string deviceName, OCXDefine.tagDeviceTypeEnum dataType) {
			this.UpDateSymbolTextBox();
			this.DeviceNameEdit.TagLimitation =
				SymbolEditTextBox.TagDeviceAndSymbolInputLimitation.Only_DirectDevice;
			this.DeviceName = deviceName;
			this.DeviceType = dataType;
		}

		/// <summary>
		/// Only reports an unknown or empty-ID node name; it changes no state.
		/// </summary>
		public void CheckNodeName(string strValue) {
			if (strValue == "") {
				return;
			}
			int num = T_NodeProperty.GetNodeID(strValue);
			if (num == 0 || num == -1) {
				MessageBox.Show(string.Format(RemoteStringManager.GetString("VeldaLor.InvalidNodeInclude"), strValue));
			}
		}

		/// <summary>
		/// Skipped unless Enter captured a non-null value; the Copy_Mouse result decides whether
		/// the node change is re-applied.
		/// </summary>
		private void cbNode_Validated(object sender, EventArgs e) {
			if (this.objOldcbNode == null) {
				return;
			}
			bool updProperty = false;
			DataTable tblCmbBox = this.dummyNodeProperty.DummyTable;
			updProperty = CopyMouseUtils.Copy_Mouse(this.cbNode, this.objOldcbNode, tblCmbBox);
			if (updProperty) {
				this.cbNodeChange(updProperty);
			}
		}

		/// <summary>
		/// Also skipped while the machine table is rebuilt; a true result from Copy_Mouse refreshes
		/// the device box.
		/// </summary>
		private void cbMachine_Validated(object sender, EventArgs e) {
			if (this.objOldcbMachine == null) {
				return;
			}
			if (this.upDatingMachineTable) {
				return;
			}
			bool updProperty = false;
			DataTable tblCmbBox = this.m_dtTmpMachine;
			updProperty = CopyMouseUtils.Copy_Mouse(this.cbMachine, this.objOldcbMachine, tblCmbBox);
			if (updProperty) {
				this.UpDateSymbolTextBox();
			}
		}

		private void cbNode_Enter(object sender, EventArgs e) {
			this.objOldcbNode = this.cbNode.SelectedValue;
		}

		private void cbMachine_Enter(object sender, EventArgs e) {
			this.objOldcbMachine = this.cbMachine.SelectedValue;
		}

		/// <summary>
		/// Leaves the unknown-node display by rebinding the real node table, so the list shows
		/// known nodes and change handling resumes.
		/// </summary>
		private void cbNode_DropDown(object sender, EventArgs e) {
			this.nonExistNode = false;
			this.cbNode.DataSource = this.dummyNodeProperty.DummyTable;
		}

		/// <summary>
		/// Parses the value's text with the current culture; if parsing fails, the last assigned
		/// value is restored. For example, a value of 12 becomes a ContinuousCount of 12.
		/// decimalOldStringNum is not updated here.
		/// </summary>
		private void StringNumberUpDown_Validated(object sender, EventArgs e) {
			double num;
			if (!double.TryParse(this.StringNumberUpDown.Value.ToString(), NumberStyles.Number,
				CultureInfo.CurrentCulture.NumberFormat, out num)) {
				this.StringNumberUpDown.Value = this.decimalOldStringNum;
				return;
			}
			this.DeviceNameEdit.ContinuousCount = (int)num;
		}
	}
}
