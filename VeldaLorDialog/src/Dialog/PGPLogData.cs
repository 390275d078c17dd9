/*
 * Edits one log-data read setting: the node to read from, whether it is a GP or AGP family node,
 * the data type, how the file and sampling numbers are given, the target cell range and what
 * happens when cells are full, plus a trigger tab. The constructor builds and labels the controls
 * and fills the fixed lists. SetParameter hands in the parameter table, and the Load handler
 * restores the tab, copies the table into the controls and sets which controls are shown. Node,
 * family and data-type changes all lead into SetStateByGPLofDataMain, which rebuilds the type list
 * for the family, reselects the type, rebuilds the file-number list and ends in
 * SetStateByGPLogData, the one place that shows or hides the dependent controls. OK copies the
 * controls back into response_table through SaveDataToParameterTable, and Cancel saves nothing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;

using VeldaLor.UtilStr;
using VeldaLor.Util;
using VeldaLor.Dialog.Controls;
using VeldaLor.Interface;
using VeldaLor.RemoteLw;
using VeldaLor.OCXDefine;
using VeldaLor.CommonIF;

using ObsaTia.Class;

namespace VeldaLor.Dialog
{
	/// <summary>
	/// The type combo, the radio buttons and indicateFileNumCtrl hold the dialog's state. The
	/// helper methods read them back instead of keeping separate fields.
	/// </summary>
	public class PGPLogData : RBasicForm,VeldaLor.Interface.IVeldaLorDialogInit
	{
		private System.Windows.Forms.TabPage FuncSetup;
		private System.Windows.Forms.TabPage InvokeCondSetup;
		private System.Windows.Forms.Label NodeNameLabel;
		private VeldaLor.Dialog.Controls.AddNodeBtnCtrl addNodeBtnCtrl1;
		private System.Windows.Forms.ComboBox GPLogDataTypecmbBox;
		private System.Windows.Forms.Label JpegNumberlabel;
		private System.Windows.Forms.GroupBox FileNumberIndicategrBox;
		private System.Windows.Forms.GroupBox SamplingNumberIndicategrBox;
		private System.Windows.Forms.NumericUpDown JpegNumberUpDown;
		private System.Windows.Forms.CheckBox ItemNameUsechkBox;
		private VeldaLor.Dialog.Controls.CellFullAction cellFullAction1;
		private VeldaLor.Dialog.Controls.IndicateNumberCtrl indicateFileNumCtrl;
		private VeldaLor.Dialog.Controls.CellRangeSelectCtrl cellRangeSelectCtrl;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.CheckBox CellClearChkBox;
		private VeldaLor.Dialog.Controls.AlarmKindSelector alarmKindSelector1;
		private VeldaLor.Dialog.Controls.IndicateNumberCtrl indicateSampleNumCtrl;
		private VeldaLor.Dialog.Controls.ComboBoxExForForm cbNode;
		private VeldaLor.Dialog.Controls.dummyDataTableManager dummyNodeProperty;
		private System.Windows.Forms.RadioButton rdoBtnAGPType;
		private System.Windows.Forms.RadioButton rdoBtnGPType;
		private VeldaLor.Dialog.Controls.TriggerSetupCtrl triggerSetupCtrl1;
		/// <summary>
		/// True only inside RefreshNodeData while the node combo is being rebound. cbNodeChange
		/// returns at once while it is set.
		/// </summary>
		private bool upDatingNodeList;
		/// <summary>
		/// The selected node value captured when the node combo gets focus, and compared with the
		/// current one when it is validated.
		/// </summary>
		private object objOldcbNode;
		private VeldaLor.RemoteLw.RLw lw = new VeldaLor.RemoteLw.RLw("PGPLogData");
		/// <summary>
		/// Lower and upper bounds for the sampling group number. SetStateByGPLogData pushes them
		/// into indicateSampleNumCtrl on every call, not just once at start-up.
		/// </summary>
		private int INTSAMPLENUMBERMIN = 1;
		private int INTSAMPLENUMBERMAX = 64;

		/// <summary>
		/// Designer component container. Dispose releases it only when disposing is true and it is
		/// non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The order of these three calls matters. Controls must exist before their strings are
		/// set, and the lists are filled last.
		/// </summary>
		public PGPLogData() : base()
		{
			InitializeComponent();
			InitializeString();
			InitializeControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Fills the type combo with the 13 GP-family types. DisplayMember and ValueMember are set
		/// before DataSource so that SelectedValue yields the enum's int value, which the rest of
		/// the form unboxes with an int or enum cast. Assigning DataSource replaces both the list
		/// and its selection, so a caller that needs the old type must read it first.
		/// </summary>
		protected void SetGPLogDataType()
		{
			GPLogDataTypecmbBox.DisplayMember = CmbDataWithNum.DisplayMember;
			GPLogDataTypecmbBox.ValueMember = CmbDataWithNum.ValueMember;

			ArrayList alGPLogDataType = new ArrayList();

			//GP
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.LOGGING, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_LOGGING")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.TREND, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_TREND")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.ALARMACTIVE, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMACTIVE")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.ALARMHISTORY, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMHISTORY")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.ALARMLOG, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMLOG")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.CSVDATA, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_CSVDATA")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.SAMPLING, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_SAMPLING")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.ALARMBLOCK4, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK4")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.ALARMBLOCK5, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK5")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.ALARMBLOCK6, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK6")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.ALARMBLOCK7, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK7")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.ALARMBLOCK8, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK8")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.JPEGDATA, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_JPEGDATA")) );
			GPLogDataTypecmbBox.DataSource = alGPLogDataType;
		}

		/// <summary>
		/// Fills the type combo with the 14 AGP-family types. CSVDATA comes first, so it stays
		/// selected when the previous type is not in this list. LOGGING, TREND, ALARMACTIVE,
		/// ALARMHISTORY and ALARMLOG are absent here, while ALARMBLOCK1 to 3 and the three
		/// COMPATIBLE types appear only here.
		/// </summary>
		protected void SetGPLogDataTypeAGP()
		{
			GPLogDataTypecmbBox.DisplayMember = CmbDataWithNum.DisplayMember;
			GPLogDataTypecmbBox.ValueMember = CmbDataWithNum.ValueMember;

			ArrayList alGPLogDataType = new ArrayList();

			//AGP
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.CSVDATA, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_CSVDATA")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.ALARMBLOCK1, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK1")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.ALARMBLOCK2, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK2")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.ALARMBLOCK3, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK3")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.ALARMBLOCK4, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK4")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.ALARMBLOCK5, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK5")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.ALARMBLOCK6, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK6")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.ALARMBLOCK7, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK7")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.ALARMBLOCK8, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK8")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.JPEGDATA, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_JPEGDATA")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.SAMPLING, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_SAMPLING")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.COMPATIBLELOGGING, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_COMPATIBLELOGGING")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.COMPATIBLETREND, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_COMPATIBLETREND")) );
			alGPLogDataType.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagGPLogDataTypeEnum.COMPATIBLESAMPLING, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_COMPATIBLESAMPLING")) );
			GPLogDataTypecmbBox.DataSource = alGPLogDataType;
		}

		/// <summary>
		/// Default file-number list with four modes, used for every data type other than CSV and
		/// JPEG data. Each setter in this group hands a fresh list to indicateFileNumCtrl, so the
		/// caller must restore the current mode afterwards.
		/// </summary>
		protected void SetFileNumberIndicate()
		{
			ArrayList alFileNumberAppoint = new ArrayList();
			alFileNumberAppoint.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagFileNumberAppointEnum.CURRENT_SRAM, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_CURRENT_SRAM")) );
			alFileNumberAppoint.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagFileNumberAppointEnum.NEWDATA, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_NEWDATA")) );
			alFileNumberAppoint.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagFileNumberAppointEnum.INDIRECTADDRESS, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_INDIRECTADDRESS")) );
			alFileNumberAppoint.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagFileNumberAppointEnum.CONST, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_CONST")) );
			indicateFileNumCtrl.SetNumberIndicatedData(alFileNumberAppoint);
		}

		/// <summary>
		/// The data-type handler, SetStateByGPLofDataMain and LoadDataFromParameterTable all choose
		/// this list for JPEG data.
		/// </summary>
		protected void SetFileNumberIndicateJpegData()
		{
			ArrayList alFileNumberAppoint = new ArrayList();
			// Uses the same CURRENT_SRAM value as the other lists but shows the capture label for
			// pictures.
			alFileNumberAppoint.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagFileNumberAppointEnum.CURRENT_SRAM, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_CURRENT_CAPTURE")) );
			alFileNumberAppoint.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagFileNumberAppointEnum.NEWDATA, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_NEWDATA")) );
			alFileNumberAppoint.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagFileNumberAppointEnum.INDIRECTADDRESS, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_INDIRECTADDRESS")) );
			alFileNumberAppoint.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagFileNumberAppointEnum.CONST, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_CONST")) );
			indicateFileNumCtrl.SetNumberIndicatedData(alFileNumberAppoint);
		}

		/// <summary>
		/// Used for CSV data, which has no "current" choice.
		/// </summary>
		protected void SetFileNumberIndicateWithoutCurrent()
		{
			ArrayList alFileNumberAppoint = new ArrayList();
			alFileNumberAppoint.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagFileNumberAppointEnum.NEWDATA, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_NEWDATA")) );
			alFileNumberAppoint.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagFileNumberAppointEnum.INDIRECTADDRESS, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_INDIRECTADDRESS")) );
			alFileNumberAppoint.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagFileNumberAppointEnum.CONST, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_CONST")) );
			indicateFileNumCtrl.SetNumberIndicatedData(alFileNumberAppoint);
		}

		/// <summary>
		/// Filled once from InitializeControls. Unlike the file-number list, it is never rebuilt
		/// when the data type changes.
		/// </summary>
		protected void SetSamplingNumberIndicate()
		{
			ArrayList alSamplingNumberAppoint = new ArrayList();
			// Sampling groups can only be given by indirect address or as a constant.
			alSamplingNumberAppoint.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagFileNumberAppointEnum.INDIRECTADDRESS, RemoteStringManager.GetString("VeldaLor.Dialog.SAMPLINGNUMBERAPPOINT_INDIRECTADDRESS")) );
			alSamplingNumberAppoint.Add( new CmbDataWithNum((int)VeldaLor.OCXDefine.tagFileNumberAppointEnum.CONST, RemoteStringManager.GetString("VeldaLor.Dialog.SAMPLINGNUMBERAPPOINT_CONST")) );
			indicateSampleNumCtrl.SetNumberIndicatedData(alSamplingNumberAppoint);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PGPLogData));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.FuncSetup = new System.Windows.Forms.TabPage();
			this.rdoBtnGPType = new System.Windows.Forms.RadioButton();
			this.rdoBtnAGPType = new System.Windows.Forms.RadioButton();
			this.cbNode = new VeldaLor.Dialog.Controls.ComboBoxExForForm();
			this.alarmKindSelector1 = new VeldaLor.Dialog.Controls.AlarmKindSelector();
			this.CellClearChkBox = new System.Windows.Forms.CheckBox();
			this.cellFullAction1 = new VeldaLor.Dialog.Controls.CellFullAction();
			this.ItemNameUsechkBox = new System.Windows.Forms.CheckBox();
			this.JpegNumberUpDown = new System.Windows.Forms.NumericUpDown();
			this.JpegNumberlabel = new System.Windows.Forms.Label();
			this.GPLogDataTypecmbBox = new System.Windows.Forms.ComboBox();
			this.NodeNameLabel = new System.Windows.Forms.Label();
			this.addNodeBtnCtrl1 = new VeldaLor.Dialog.Controls.AddNodeBtnCtrl();
			this.FileNumberIndicategrBox = new System.Windows.Forms.GroupBox();
			this.indicateFileNumCtrl = new VeldaLor.Dialog.Controls.IndicateNumberCtrl();
			this.cellRangeSelectCtrl = new VeldaLor.Dialog.Controls.CellRangeSelectCtrl();
			this.SamplingNumberIndicategrBox = new System.Windows.Forms.GroupBox();
			this.indicateSampleNumCtrl = new VeldaLor.Dialog.Controls.IndicateNumberCtrl();
			this.InvokeCondSetup = new System.Windows.Forms.TabPage();
			this.triggerSetupCtrl1 = new VeldaLor.Dialog.Controls.TriggerSetupCtrl();
			this.tabControl1.SuspendLayout();
			this.FuncSetup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.JpegNumberUpDown)).BeginInit();
			this.FileNumberIndicategrBox.SuspendLayout();
			this.SamplingNumberIndicategrBox.SuspendLayout();
			this.InvokeCondSetup.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_OK
			// 
			this.button_OK.Location = ((System.Drawing.Point)(resources.GetObject("button_OK.Location")));
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = ((System.Drawing.Size)(resources.GetObject("button_OK.Size")));
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("button_Cancel.Location")));
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("button_Cancel.Size")));
			// 
			// tabControl1
			// 
			this.tabControl1.AccessibleDescription = resources.GetString("tabControl1.AccessibleDescription");
			this.tabControl1.AccessibleName = resources.GetString("tabControl1.AccessibleName");
			this.tabControl1.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl1.Alignment")));
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl1.Anchor")));
			this.tabControl1.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl1.Appearance")));
			this.tabControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl1.BackgroundImage")));
			this.tabControl1.Controls.Add(this.FuncSetup);
			this.tabControl1.Controls.Add(this.InvokeCondSetup);
			this.tabControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl1.Dock")));
			this.tabControl1.Enabled = ((bool)(resources.GetObject("tabControl1.Enabled")));
			this.tabControl1.Font = ((System.Drawing.Font)(resources.GetObject("tabControl1.Font")));
			this.tabControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl1.ImeMode")));
			this.tabControl1.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl1.ItemSize")));
			this.tabControl1.Location = ((System.Drawing.Point)(resources.GetObject("tabControl1.Location")));
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl1.Padding")));
			this.tabControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl1.RightToLeft")));
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.ShowToolTips = ((bool)(resources.GetObject("tabControl1.ShowToolTips")));
			this.tabControl1.Size = ((System.Drawing.Size)(resources.GetObject("tabControl1.Size")));
			this.tabControl1.TabIndex = ((int)(resources.GetObject("tabControl1.TabIndex")));
			this.tabControl1.Text = resources.GetString("tabControl1.Text");
			this.tabControl1.Visible = ((bool)(resources.GetObject("tabControl1.Visible")));
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// FuncSetup
			// 
			this.FuncSetup.AccessibleDescription = resources.GetString("FuncSetup.AccessibleDescription");
			this.FuncSetup.AccessibleName = resources.GetString("FuncSetup.AccessibleName");
			this.FuncSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FuncSetup.Anchor")));
			this.FuncSetup.AutoScroll = ((bool)(resources.GetObject("FuncSetup.AutoScroll")));
			this.FuncSetup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("FuncSetup.AutoScrollMargin")));
			this.FuncSetup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("FuncSetup.AutoScrollMinSize")));
			this.FuncSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FuncSetup.BackgroundImage")));
			this.FuncSetup.Controls.Add(this.rdoBtnGPType);
			this.FuncSetup.Controls.Add(this.rdoBtnAGPType);
			this.FuncSetup.Controls.Add(this.cbNode);
			this.FuncSetup.Controls.Add(this.alarmKindSelector1);
			this.FuncSetup.Controls.Add(this.CellClearChkBox);
			this.FuncSetup.Controls.Add(this.cellFullAction1);
			this.FuncSetup.Controls.Add(this.ItemNameUsechkBox);
			this.FuncSetup.Controls.Add(this.JpegNumberUpDown);
			this.FuncSetup.Controls.Add(this.JpegNumberlabel);
			this.FuncSetup.Controls.Add(this.GPLogDataTypecmbBox);
			this.FuncSetup.Controls.Add(this.NodeNameLabel);
			this.FuncSetup.Controls.Add(this.addNodeBtnCtrl1);
			this.FuncSetup.Controls.Add(this.FileNumberIndicategrBox);
			this.FuncSetup.Controls.Add(this.cellRangeSelectCtrl);
			this.FuncSetup.Controls.Add(this.SamplingNumberIndicategrBox);
			this.FuncSetup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FuncSetup.Dock")));
			this.FuncSetup.Enabled = ((bool)(resources.GetObject("FuncSetup.Enabled")));
			this.FuncSetup.Font = ((System.Drawing.Font)(resources.GetObject("FuncSetup.Font")));
			this.FuncSetup.ImageIndex = ((int)(resources.GetObject("FuncSetup.ImageIndex")));
			this.FuncSetup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FuncSetup.ImeMode")));
			this.FuncSetup.Location = ((System.Drawing.Point)(resources.GetObject("FuncSetup.Location")));
			this.FuncSetup.Name = "FuncSetup";
			this.FuncSetup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FuncSetup.RightToLeft")));
			this.FuncSetup.Size = ((System.Drawing.Size)(resources.GetObject("FuncSetup.Size")));
			this.FuncSetup.TabIndex = ((int)(resources.GetObject("FuncSetup.TabIndex")));
			this.FuncSetup.Text = resources.GetString("FuncSetup.Text");
			this.FuncSetup.ToolTipText = resources.GetString("FuncSetup.ToolTipText");
			this.FuncSetup.Visible = ((bool)(resources.GetObject("FuncSetup.Visible")));
			// 
			// rdoBtnGPType
			// 
			this.rdoBtnGPType.AccessibleDescription = resources.GetString("rdoBtnGPType.AccessibleDescription");
			this.rdoBtnGPType.AccessibleName = resources.GetString("rdoBtnGPType.AccessibleName");
			this.rdoBtnGPType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoBtnGPType.Anchor")));
			this.rdoBtnGPType.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoBtnGPType.Appearance")));
			this.rdoBtnGPType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoBtnGPType.BackgroundImage")));
			this.rdoBtnGPType.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoBtnGPType.CheckAlign")));
			this.rdoBtnGPType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoBtnGPType.Dock")));
			this.rdoBtnGPType.Enabled = ((bool)(resources.GetObject("rdoBtnGPType.Enabled")));
			this.rdoBtnGPType.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoBtnGPType.FlatStyle")));
			this.rdoBtnGPType.Font = ((System.Drawing.Font)(resources.GetObject("rdoBtnGPType.Font")));
			this.rdoBtnGPType.Image = ((System.Drawing.Image)(resources.GetObject("rdoBtnGPType.Image")));
			this.rdoBtnGPType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoBtnGPType.ImageAlign")));
			this.rdoBtnGPType.ImageIndex = ((int)(resources.GetObject("rdoBtnGPType.ImageIndex")));
			this.rdoBtnGPType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoBtnGPType.ImeMode")));
			this.rdoBtnGPType.Location = ((System.Drawing.Point)(resources.GetObject("rdoBtnGPType.Location")));
			this.rdoBtnGPType.Name = "rdoBtnGPType";
			this.rdoBtnGPType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoBtnGPType.RightToLeft")));
			this.rdoBtnGPType.Size = ((System.Drawing.Size)(resources.GetObject("rdoBtnGPType.Size")));
			this.rdoBtnGPType.TabIndex = ((int)(resources.GetObject("rdoBtnGPType.TabIndex")));
			this.rdoBtnGPType.Text = resources.GetString("rdoBtnGPType.Text");
			this.rdoBtnGPType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoBtnGPType.TextAlign")));
			this.rdoBtnGPType.Visible = ((bool)(resources.GetObject("rdoBtnGPType.Visible")));
			this.rdoBtnGPType.Click += new System.EventHandler(this.rdoBtnGPType_Click);
			// 
			// rdoBtnAGPType
			// 
			this.rdoBtnAGPType.AccessibleDescription = resources.GetString("rdoBtnAGPType.AccessibleDescription");
			this.rdoBtnAGPType.AccessibleName = resources.GetString("rdoBtnAGPType.AccessibleName");
			this.rdoBtnAGPType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoBtnAGPType.Anchor")));
			this.rdoBtnAGPType.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoBtnAGPType.Appearance")));
			this.rdoBtnAGPType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoBtnAGPType.BackgroundImage")));
			this.rdoBtnAGPType.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoBtnAGPType.CheckAlign")));
			this.rdoBtnAGPType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoBtnAGPType.Dock")));
			this.rdoBtnAGPType.Enabled = ((bool)(resources.GetObject("rdoBtnAGPType.Enabled")));
			this.rdoBtnAGPType.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoBtnAGPType.FlatStyle")));
			this.rdoBtnAGPType.Font = ((System.Drawing.Font)(resources.GetObject("rdoBtnAGPType.Font")));
			this.rdoBtnAGPType.Image = ((System.Drawing.Image)(resources.GetObject("rdoBtnAGPType.Image")));
			this.rdoBtnAGPType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoBtnAGPType.ImageAlign")));
			this.rdoBtnAGPType.ImageIndex = ((int)(resources.GetObject("rdoBtnAGPType.ImageIndex")));
			this.rdoBtnAGPType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoBtnAGPType.ImeMode")));
			this.rdoBtnAGPType.Location = ((System.Drawing.Point)(resources.GetObject("rdoBtnAGPType.Location")));
			this.rdoBtnAGPType.Name = "rdoBtnAGPType";
			this.rdoBtnAGPType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoBtnAGPType.RightToLeft")));
			this.rdoBtnAGPType.Size = ((System.Drawing.Size)(resources.GetObject("rdoBtnAGPType.Size")));
			this.rdoBtnAGPType.TabIndex = ((int)(resources.GetObject("rdoBtnAGPType.TabIndex")));
			this.rdoBtnAGPType.Text = resources.GetString("rdoBtnAGPType.Text");
			this.rdoBtnAGPType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoBtnAGPType.TextAlign")));
			this.rdoBtnAGPType.Visible = ((bool)(resources.GetObject("rdoBtnAGPType.Visible")));
			this.rdoBtnAGPType.Click += new System.EventHandler(this.rdoBtnGPType_Click);
			// 
			// cbNode
			// 
			this.cbNode.AccessibleDescription = resources.GetString("cbNode.AccessibleDescription");
			this.cbNode.AccessibleName = resources.GetString("cbNode.AccessibleName");
			this.cbNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbNode.Anchor")));
			this.cbNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbNode.BackgroundImage")));
			this.cbNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbNode.Dock")));
			this.cbNode.Enabled = ((bool)(resources.GetObject("cbNode.Enabled")));
			this.cbNode.Font = ((System.Drawing.Font)(resources.GetObject("cbNode.Font")));
			this.cbNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbNode.ImeMode")));
			this.cbNode.IntegralHeight = ((bool)(resources.GetObject("cbNode.IntegralHeight")));
			this.cbNode.ItemHeight = ((int)(resources.GetObject("cbNode.ItemHeight")));
			this.cbNode.Location = ((System.Drawing.Point)(resources.GetObject("cbNode.Location")));
			this.cbNode.MaxDropDownItems = ((int)(resources.GetObject("cbNode.MaxDropDownItems")));
			this.cbNode.MaxLength = ((int)(resources.GetObject("cbNode.MaxLength")));
			this.cbNode.Name = "cbNode";
			this.cbNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbNode.RightToLeft")));
			this.cbNode.Size = ((System.Drawing.Size)(resources.GetObject("cbNode.Size")));
			this.cbNode.TabIndex = ((int)(resources.GetObject("cbNode.TabIndex")));
			this.cbNode.Text = resources.GetString("cbNode.Text");
			this.cbNode.Visible = ((bool)(resources.GetObject("cbNode.Visible")));
			this.cbNode.SelectionChangeCommitted += new System.EventHandler(this.cbNode_SelectionChangeCommitted);
			this.cbNode.Validated += new System.EventHandler(this.cbNode_Validated);
			this.cbNode.Enter += new System.EventHandler(this.cbNode_Enter);
			// 
			// alarmKindSelector1
			// 
			this.alarmKindSelector1.AccessibleDescription = resources.GetString("alarmKindSelector1.AccessibleDescription");
			this.alarmKindSelector1.AccessibleName = resources.GetString("alarmKindSelector1.AccessibleName");
			this.alarmKindSelector1.AlarmKind = VeldaLor.OCXDefine.tagAlarmTypeEnum.ACTIVE;
			this.alarmKindSelector1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("alarmKindSelector1.Anchor")));
			this.alarmKindSelector1.AutoScroll = ((bool)(resources.GetObject("alarmKindSelector1.AutoScroll")));
			this.alarmKindSelector1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("alarmKindSelector1.AutoScrollMargin")));
			this.alarmKindSelector1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("alarmKindSelector1.AutoScrollMinSize")));
			this.alarmKindSelector1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("alarmKindSelector1.BackgroundImage")));
			this.alarmKindSelector1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("alarmKindSelector1.Dock")));
			this.alarmKindSelector1.Enabled = ((bool)(resources.GetObject("alarmKindSelector1.Enabled")));
			this.alarmKindSelector1.Font = ((System.Drawing.Font)(resources.GetObject("alarmKindSelector1.Font")));
			this.alarmKindSelector1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("alarmKindSelector1.ImeMode")));
			this.alarmKindSelector1.Location = ((System.Drawing.Point)(resources.GetObject("alarmKindSelector1.Location")));
			this.alarmKindSelector1.Name = "alarmKindSelector1";
			this.alarmKindSelector1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("alarmKindSelector1.RightToLeft")));
			this.alarmKindSelector1.Size = ((System.Drawing.Size)(resources.GetObject("alarmKindSelector1.Size")));
			this.alarmKindSelector1.TabIndex = ((int)(resources.GetObject("alarmKindSelector1.TabIndex")));
			this.alarmKindSelector1.Visible = ((bool)(resources.GetObject("alarmKindSelector1.Visible")));
			// 
			// CellClearChkBox
			// 
			this.CellClearChkBox.AccessibleDescription = resources.GetString("CellClearChkBox.AccessibleDescription");
			this.CellClearChkBox.AccessibleName = resources.GetString("CellClearChkBox.AccessibleName");
			this.CellClearChkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellClearChkBox.Anchor")));
			this.CellClearChkBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CellClearChkBox.Appearance")));
			this.CellClearChkBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CellClearChkBox.BackgroundImage")));
			this.CellClearChkBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellClearChkBox.CheckAlign")));
			this.CellClearChkBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellClearChkBox.Dock")));
			this.CellClearChkBox.Enabled = ((bool)(resources.GetObject("CellClearChkBox.Enabled")));
			this.CellClearChkBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CellClearChkBox.FlatStyle")));
			this.CellClearChkBox.Font = ((System.Drawing.Font)(resources.GetObject("CellClearChkBox.Font")));
			this.CellClearChkBox.Image = ((System.Drawing.Image)(resources.GetObject("CellClearChkBox.Image")));
			this.CellClearChkBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellClearChkBox.ImageAlign")));
			this.CellClearChkBox.ImageIndex = ((int)(resources.GetObject("CellClearChkBox.ImageIndex")));
			this.CellClearChkBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellClearChkBox.ImeMode")));
			this.CellClearChkBox.Location = ((System.Drawing.Point)(resources.GetObject("CellClearChkBox.Location")));
			this.CellClearChkBox.Name = "CellClearChkBox";
			this.CellClearChkBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellClearChkBox.RightToLeft")));
			this.CellClearChkBox.Size = ((System.Drawing.Size)(resources.GetObject("CellClearChkBox.Size")));
			this.CellClearChkBox.TabIndex = ((int)(resources.GetObject("CellClearChkBox.TabIndex")));
			this.CellClearChkBox.Text = resources.GetString("CellClearChkBox.Text");
			this.CellClearChkBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellClearChkBox.TextAlign")));
			this.CellClearChkBox.Visible = ((bool)(resources.GetObject("CellClearChkBox.Visible")));
			// 
			// cellFullAction1
			// 
			this.cellFullAction1.AccessibleDescription = resources.GetString("cellFullAction1.AccessibleDescription");
			this.cellFullAction1.AccessibleName = resources.GetString("cellFullAction1.AccessibleName");
			this.cellFullAction1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cellFullAction1.Anchor")));
			this.cellFullAction1.AutoScroll = ((bool)(resources.GetObject("cellFullAction1.AutoScroll")));
			this.cellFullAction1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("cellFullAction1.AutoScrollMargin")));
			this.cellFullAction1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("cellFullAction1.AutoScrollMinSize")));
			this.cellFullAction1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cellFullAction1.BackgroundImage")));
			this.cellFullAction1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cellFullAction1.Dock")));
			this.cellFullAction1.eFullCellAction = default(VeldaLor.OCXDefine.tagCellClsBehaviorEnum);
			this.cellFullAction1.Enabled = ((bool)(resources.GetObject("cellFullAction1.Enabled")));
			this.cellFullAction1.Font = ((System.Drawing.Font)(resources.GetObject("cellFullAction1.Font")));
			this.cellFullAction1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cellFullAction1.ImeMode")));
			this.cellFullAction1.Location = ((System.Drawing.Point)(resources.GetObject("cellFullAction1.Location")));
			this.cellFullAction1.Name = "cellFullAction1";
			this.cellFullAction1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cellFullAction1.RightToLeft")));
			this.cellFullAction1.Size = ((System.Drawing.Size)(resources.GetObject("cellFullAction1.Size")));
			this.cellFullAction1.TabIndex = ((int)(resources.GetObject("cellFullAction1.TabIndex")));
			this.cellFullAction1.Visible = ((bool)(resources.GetObject("cellFullAction1.Visible")));
			// 
			// ItemNameUsechkBox
			// 
			this.ItemNameUsechkBox.AccessibleDescription = resources.GetString("ItemNameUsechkBox.AccessibleDescription");
			this.ItemNameUsechkBox.AccessibleName = resources.GetString("ItemNameUsechkBox.AccessibleName");
			this.ItemNameUsechkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ItemNameUsechkBox.Anchor")));
			this.ItemNameUsechkBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ItemNameUsechkBox.Appearance")));
			this.ItemNameUsechkBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ItemNameUsechkBox.BackgroundImage")));
			this.ItemNameUsechkBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ItemNameUsechkBox.CheckAlign")));
			this.ItemNameUsechkBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ItemNameUsechkBox.Dock")));
			this.ItemNameUsechkBox.Enabled = ((bool)(resources.GetObject("ItemNameUsechkBox.Enabled")));
			this.ItemNameUsechkBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ItemNameUsechkBox.FlatStyle")));
			this.ItemNameUsechkBox.Font = ((System.Drawing.Font)(resources.GetObject("ItemNameUsechkBox.Font")));
			this.ItemNameUsechkBox.Image = ((System.Drawing.Image)(resources.GetObject("ItemNameUsechkBox.Image")));
			this.ItemNameUsechkBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ItemNameUsechkBox.ImageAlign")));
			this.ItemNameUsechkBox.ImageIndex = ((int)(resources.GetObject("ItemNameUsechkBox.ImageIndex")));
			this.ItemNameUsechkBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ItemNameUsechkBox.ImeMode")));
			this.ItemNameUsechkBox.Location = ((System.Drawing.Point)(resources.GetObject("ItemNameUsechkBox.Location")));
			this.ItemNameUsechkBox.Name = "ItemNameUsechkBox";
			this.ItemNameUsechkBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ItemNameUsechkBox.RightToLeft")));
			this.ItemNameUsechkBox.Size = ((System.Drawing.Size)(resources.GetObject("ItemNameUsechkBox.Size")));
			this.ItemNameUsechkBox.TabIndex = ((int)(resources.GetObject("ItemNameUsechkBox.TabIndex")));
			this.ItemNameUsechkBox.Text = resources.GetString("ItemNameUsechkBox.Text");
			this.ItemNameUsechkBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ItemNameUsechkBox.TextAlign")));
			this.ItemNameUsechkBox.Visible = ((bool)(resources.GetObject("ItemNameUsechkBox.Visible")));
			// 
			// JpegNumberUpDown
			// 
			this.JpegNumberUpDown.AccessibleDescription = resources.GetString("JpegNumberUpDown.AccessibleDescription");
			this.JpegNumberUpDown.AccessibleName = resources.GetString("JpegNumberUpDown.AccessibleName");
			this.JpegNumberUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("JpegNumberUpDown.Anchor")));
			this.JpegNumberUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("JpegNumberUpDown.Dock")));
			this.JpegNumberUpDown.Enabled = ((bool)(resources.GetObject("JpegNumberUpDown.Enabled")));
			this.JpegNumberUpDown.Font = ((System.Drawing.Font)(resources.GetObject("JpegNumberUpDown.Font")));
			this.JpegNumberUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("JpegNumberUpDown.ImeMode")));
			this.JpegNumberUpDown.Location = ((System.Drawing.Point)(resources.GetObject("JpegNumberUpDown.Location")));
			this.JpegNumberUpDown.Maximum = new System.Decimal(new int[] {
																			 255,
																			 0,
																			 0,
																			 0});
			this.JpegNumberUpDown.Minimum = new System.Decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 0});
			this.JpegNumberUpDown.Name = "JpegNumberUpDown";
			this.JpegNumberUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("JpegNumberUpDown.RightToLeft")));
			this.JpegNumberUpDown.Size = ((System.Drawing.Size)(resources.GetObject("JpegNumberUpDown.Size")));
			this.JpegNumberUpDown.TabIndex = ((int)(resources.GetObject("JpegNumberUpDown.TabIndex")));
			this.JpegNumberUpDown.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("JpegNumberUpDown.TextAlign")));
			this.JpegNumberUpDown.ThousandsSeparator = ((bool)(resources.GetObject("JpegNumberUpDown.ThousandsSeparator")));
			this.JpegNumberUpDown.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("JpegNumberUpDown.UpDownAlign")));
			this.JpegNumberUpDown.Value = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   0});
			this.JpegNumberUpDown.Visible = ((bool)(resources.GetObject("JpegNumberUpDown.Visible")));
			this.JpegNumberUpDown.ValueChanged += new System.EventHandler(this.JpegNumberUpDown_ValueChanged);
			this.JpegNumberUpDown.Leave += new System.EventHandler(this.UpDown_Leave);
			// 
			// JpegNumberlabel
			// 
			this.JpegNumberlabel.AccessibleDescription = resources.GetString("JpegNumberlabel.AccessibleDescription");
			this.JpegNumberlabel.AccessibleName = resources.GetString("JpegNumberlabel.AccessibleName");
			this.JpegNumberlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("JpegNumberlabel.Anchor")));
			this.JpegNumberlabel.AutoSize = ((bool)(resources.GetObject("JpegNumberlabel.AutoSize")));
			this.JpegNumberlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("JpegNumberlabel.Dock")));
			this.JpegNumberlabel.Enabled = ((bool)(resources.GetObject("JpegNumberlabel.Enabled")));
			this.JpegNumberlabel.Font = ((System.Drawing.Font)(resources.GetObject("JpegNumberlabel.Font")));
			this.JpegNumberlabel.Image = ((System.Drawing.Image)(resources.GetObject("JpegNumberlabel.Image")));
			this.JpegNumberlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("JpegNumberlabel.ImageAlign")));
			this.JpegNumberlabel.ImageIndex = ((int)(resources.GetObject("JpegNumberlabel.ImageIndex")));
			this.JpegNumberlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("JpegNumberlabel.ImeMode")));
			this.JpegNumberlabel.Location = ((System.Drawing.Point)(resources.GetObject("JpegNumberlabel.Location")));
			this.JpegNumberlabel.Name = "JpegNumberlabel";
			this.JpegNumberlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("JpegNumberlabel.RightToLeft")));
			this.JpegNumberlabel.Size = ((System.Drawing.Size)(resources.GetObject("JpegNumberlabel.Size")));
			this.JpegNumberlabel.TabIndex = ((int)(resources.GetObject("JpegNumberlabel.TabIndex")));
			this.JpegNumberlabel.Text = resources.GetString("JpegNumberlabel.Text");
			this.JpegNumberlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("JpegNumberlabel.TextAlign")));
			this.JpegNumberlabel.Visible = ((bool)(resources.GetObject("JpegNumberlabel.Visible")));
			// 
			// GPLogDataTypecmbBox
			// 
			this.GPLogDataTypecmbBox.AccessibleDescription = resources.GetString("GPLogDataTypecmbBox.AccessibleDescription");
			this.GPLogDataTypecmbBox.AccessibleName = resources.GetString("GPLogDataTypecmbBox.AccessibleName");
			this.GPLogDataTypecmbBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GPLogDataTypecmbBox.Anchor")));
			this.GPLogDataTypecmbBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GPLogDataTypecmbBox.BackgroundImage")));
			this.GPLogDataTypecmbBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GPLogDataTypecmbBox.Dock")));
			this.GPLogDataTypecmbBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.GPLogDataTypecmbBox.Enabled = ((bool)(resources.GetObject("GPLogDataTypecmbBox.Enabled")));
			this.GPLogDataTypecmbBox.Font = ((System.Drawing.Font)(resources.GetObject("GPLogDataTypecmbBox.Font")));
			this.GPLogDataTypecmbBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GPLogDataTypecmbBox.ImeMode")));
			this.GPLogDataTypecmbBox.IntegralHeight = ((bool)(resources.GetObject("GPLogDataTypecmbBox.IntegralHeight")));
			this.GPLogDataTypecmbBox.ItemHeight = ((int)(resources.GetObject("GPLogDataTypecmbBox.ItemHeight")));
			this.GPLogDataTypecmbBox.Location = ((System.Drawing.Point)(resources.GetObject("GPLogDataTypecmbBox.Location")));
			this.GPLogDataTypecmbBox.MaxDropDownItems = ((int)(resources.GetObject("GPLogDataTypecmbBox.MaxDropDownItems")));
			this.GPLogDataTypecmbBox.MaxLength = ((int)(resources.GetObject("GPLogDataTypecmbBox.MaxLength")));
			this.GPLogDataTypecmbBox.Name = "GPLogDataTypecmbBox";
			this.GPLogDataTypecmbBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GPLogDataTypecmbBox.RightToLeft")));
			this.GPLogDataTypecmbBox.Size = ((System.Drawing.Size)(resources.GetObject("GPLogDataTypecmbBox.Size")));
			this.GPLogDataTypecmbBox.TabIndex = ((int)(resources.GetObject("GPLogDataTypecmbBox.TabIndex")));
			this.GPLogDataTypecmbBox.Text = resources.GetString("GPLogDataTypecmbBox.Text");
			this.GPLogDataTypecmbBox.Visible = ((bool)(resources.GetObject("GPLogDataTypecmbBox.Visible")));
			this.GPLogDataTypecmbBox.SelectionChangeCommitted += new System.EventHandler(this.GPLogDataTypecmbBox_SelectionChangeCommitted);
			// 
			// NodeNameLabel
			// 
			this.NodeNameLabel.AccessibleDescription = resources.GetString("NodeNameLabel.AccessibleDescription");
			this.NodeNameLabel.AccessibleName = resources.GetString("NodeNameLabel.AccessibleName");
			this.NodeNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NodeNameLabel.Anchor")));
			this.NodeNameLabel.AutoSize = ((bool)(resources.GetObject("NodeNameLabel.AutoSize")));
			this.NodeNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NodeNameLabel.Dock")));
			this.NodeNameLabel.Enabled = ((bool)(resources.GetObject("NodeNameLabel.Enabled")));
			this.NodeNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("NodeNameLabel.Font")));
			this.NodeNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("NodeNameLabel.Image")));
			this.NodeNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeNameLabel.ImageAlign")));
			this.NodeNameLabel.ImageIndex = ((int)(resources.GetObject("NodeNameLabel.ImageIndex")));
			this.NodeNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NodeNameLabel.ImeMode")));
			this.NodeNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("NodeNameLabel.Location")));
			this.NodeNameLabel.Name = "NodeNameLabel";
			this.NodeNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NodeNameLabel.RightToLeft")));
			this.NodeNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("NodeNameLabel.Size")));
			this.NodeNameLabel.TabIndex = ((int)(resources.GetObject("NodeNameLabel.TabIndex")));
			this.NodeNameLabel.Text = resources.GetString("NodeNameLabel.Text");
			this.NodeNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeNameLabel.TextAlign")));
			this.NodeNameLabel.Visible = ((bool)(resources.GetObject("NodeNameLabel.Visible")));
			// 
			// addNodeBtnCtrl1
			// 
			this.addNodeBtnCtrl1.AccessibleDescription = resources.GetString("addNodeBtnCtrl1.AccessibleDescription");
			this.addNodeBtnCtrl1.AccessibleName = resources.GetString("addNodeBtnCtrl1.AccessibleName");
			this.addNodeBtnCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("addNodeBtnCtrl1.Anchor")));
			this.addNodeBtnCtrl1.AutoScroll = ((bool)(resources.GetObject("addNodeBtnCtrl1.AutoScroll")));
			this.addNodeBtnCtrl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("addNodeBtnCtrl1.AutoScrollMargin")));
			this.addNodeBtnCtrl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("addNodeBtnCtrl1.AutoScrollMinSize")));
			this.addNodeBtnCtrl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("addNodeBtnCtrl1.BackgroundImage")));
			this.addNodeBtnCtrl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("addNodeBtnCtrl1.Dock")));
			this.addNodeBtnCtrl1.Enabled = ((bool)(resources.GetObject("addNodeBtnCtrl1.Enabled")));
			this.addNodeBtnCtrl1.Font = ((System.Drawing.Font)(resources.GetObject("addNodeBtnCtrl1.Font")));
			this.addNodeBtnCtrl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("addNodeBtnCtrl1.ImeMode")));
			this.addNodeBtnCtrl1.Location = ((System.Drawing.Point)(resources.GetObject("addNodeBtnCtrl1.Location")));
			this.addNodeBtnCtrl1.Name = "addNodeBtnCtrl1";
			this.addNodeBtnCtrl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("addNodeBtnCtrl1.RightToLeft")));
			this.addNodeBtnCtrl1.Size = ((System.Drawing.Size)(resources.GetObject("addNodeBtnCtrl1.Size")));
			this.addNodeBtnCtrl1.TabIndex = ((int)(resources.GetObject("addNodeBtnCtrl1.TabIndex")));
			this.addNodeBtnCtrl1.Visible = ((bool)(resources.GetObject("addNodeBtnCtrl1.Visible")));
			// 
			// FileNumberIndicategrBox
			// 
			this.FileNumberIndicategrBox.AccessibleDescription = resources.GetString("FileNumberIndicategrBox.AccessibleDescription");
			this.FileNumberIndicategrBox.AccessibleName = resources.GetString("FileNumberIndicategrBox.AccessibleName");
			this.FileNumberIndicategrBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FileNumberIndicategrBox.Anchor")));
			this.FileNumberIndicategrBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FileNumberIndicategrBox.BackgroundImage")));
			this.FileNumberIndicategrBox.Controls.Add(this.indicateFileNumCtrl);
			this.FileNumberIndicategrBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FileNumberIndicategrBox.Dock")));
			this.FileNumberIndicategrBox.Enabled = ((bool)(resources.GetObject("FileNumberIndicategrBox.Enabled")));
			this.FileNumberIndicategrBox.Font = ((System.Drawing.Font)(resources.GetObject("FileNumberIndicategrBox.Font")));
			this.FileNumberIndicategrBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FileNumberIndicategrBox.ImeMode")));
			this.FileNumberIndicategrBox.Location = ((System.Drawing.Point)(resources.GetObject("FileNumberIndicategrBox.Location")));
			this.FileNumberIndicategrBox.Name = "FileNumberIndicategrBox";
			this.FileNumberIndicategrBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FileNumberIndicategrBox.RightToLeft")));
			this.FileNumberIndicategrBox.Size = ((System.Drawing.Size)(resources.GetObject("FileNumberIndicategrBox.Size")));
			this.FileNumberIndicategrBox.TabIndex = ((int)(resources.GetObject("FileNumberIndicategrBox.TabIndex")));
			this.FileNumberIndicategrBox.TabStop = false;
			this.FileNumberIndicategrBox.Text = resources.GetString("FileNumberIndicategrBox.Text");
			this.FileNumberIndicategrBox.Visible = ((bool)(resources.GetObject("FileNumberIndicategrBox.Visible")));
			// 
			// indicateFileNumCtrl
			// 
			this.indicateFileNumCtrl.AccessibleDescription = resources.GetString("indicateFileNumCtrl.AccessibleDescription");
			this.indicateFileNumCtrl.AccessibleName = resources.GetString("indicateFileNumCtrl.AccessibleName");
			this.indicateFileNumCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("indicateFileNumCtrl.Anchor")));
			this.indicateFileNumCtrl.AutoScroll = ((bool)(resources.GetObject("indicateFileNumCtrl.AutoScroll")));
			this.indicateFileNumCtrl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("indicateFileNumCtrl.AutoScrollMargin")));
			this.indicateFileNumCtrl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("indicateFileNumCtrl.AutoScrollMinSize")));
			this.indicateFileNumCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("indicateFileNumCtrl.BackgroundImage")));
			this.indicateFileNumCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("indicateFileNumCtrl.Dock")));
			this.indicateFileNumCtrl.Enabled = ((bool)(resources.GetObject("indicateFileNumCtrl.Enabled")));
			this.indicateFileNumCtrl.FileNumber = 0;
			this.indicateFileNumCtrl.Font = ((System.Drawing.Font)(resources.GetObject("indicateFileNumCtrl.Font")));
			this.indicateFileNumCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("indicateFileNumCtrl.ImeMode")));
			this.indicateFileNumCtrl.Location = ((System.Drawing.Point)(resources.GetObject("indicateFileNumCtrl.Location")));
			this.indicateFileNumCtrl.Name = "indicateFileNumCtrl";
			this.indicateFileNumCtrl.NumberAppoint = VeldaLor.OCXDefine.tagFileNumberAppointEnum.CURRENT_SRAM;
			this.indicateFileNumCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("indicateFileNumCtrl.RightToLeft")));
			this.indicateFileNumCtrl.Size = ((System.Drawing.Size)(resources.GetObject("indicateFileNumCtrl.Size")));
			this.indicateFileNumCtrl.TabIndex = ((int)(resources.GetObject("indicateFileNumCtrl.TabIndex")));
			this.indicateFileNumCtrl.Visible = ((bool)(resources.GetObject("indicateFileNumCtrl.Visible")));
			this.indicateFileNumCtrl.IndicateNumberEvent += new System.EventHandler(this.IndicateNumberEvent);
			// 
			// cellRangeSelectCtrl
			// 
			this.cellRangeSelectCtrl.AccessibleDescription = resources.GetString("cellRangeSelectCtrl.AccessibleDescription");
			this.cellRangeSelectCtrl.AccessibleName = resources.GetString("cellRangeSelectCtrl.AccessibleName");
			this.cellRangeSelectCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cellRangeSelectCtrl.Anchor")));
			this.cellRangeSelectCtrl.AutoScroll = ((bool)(resources.GetObject("cellRangeSelectCtrl.AutoScroll")));
			this.cellRangeSelectCtrl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("cellRangeSelectCtrl.AutoScrollMargin")));
			this.cellRangeSelectCtrl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("cellRangeSelectCtrl.AutoScrollMinSize")));
			this.cellRangeSelectCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cellRangeSelectCtrl.BackgroundImage")));
			this.cellRangeSelectCtrl.DataKey = null;
			this.cellRangeSelectCtrl.DialogCloseWhenCellSelecting = true;
			this.cellRangeSelectCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cellRangeSelectCtrl.Dock")));
			this.cellRangeSelectCtrl.Enabled = ((bool)(resources.GetObject("cellRangeSelectCtrl.Enabled")));
			this.cellRangeSelectCtrl.Font = ((System.Drawing.Font)(resources.GetObject("cellRangeSelectCtrl.Font")));
			this.cellRangeSelectCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cellRangeSelectCtrl.ImeMode")));
			this.cellRangeSelectCtrl.IsStaticTitleText = false;
			this.cellRangeSelectCtrl.Location = ((System.Drawing.Point)(resources.GetObject("cellRangeSelectCtrl.Location")));
			this.cellRangeSelectCtrl.Name = "cellRangeSelectCtrl";
			this.cellRangeSelectCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cellRangeSelectCtrl.RightToLeft")));
			this.cellRangeSelectCtrl.Size = ((System.Drawing.Size)(resources.GetObject("cellRangeSelectCtrl.Size")));
			this.cellRangeSelectCtrl.TabIndex = ((int)(resources.GetObject("cellRangeSelectCtrl.TabIndex")));
			this.cellRangeSelectCtrl.TitleBackColor = System.Drawing.SystemColors.Control;
			this.cellRangeSelectCtrl.TitleColor = System.Drawing.SystemColors.ControlText;
			this.cellRangeSelectCtrl.TitleText = "";
			this.cellRangeSelectCtrl.Visible = ((bool)(resources.GetObject("cellRangeSelectCtrl.Visible")));
			// 
			// SamplingNumberIndicategrBox
			// 
			this.SamplingNumberIndicategrBox.AccessibleDescription = resources.GetString("SamplingNumberIndicategrBox.AccessibleDescription");
			this.SamplingNumberIndicategrBox.AccessibleName = resources.GetString("SamplingNumberIndicategrBox.AccessibleName");
			this.SamplingNumberIndicategrBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SamplingNumberIndicategrBox.Anchor")));
			this.SamplingNumberIndicategrBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SamplingNumberIndicategrBox.BackgroundImage")));
			this.SamplingNumberIndicategrBox.Controls.Add(this.indicateSampleNumCtrl);
			this.SamplingNumberIndicategrBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SamplingNumberIndicategrBox.Dock")));
			this.SamplingNumberIndicategrBox.Enabled = ((bool)(resources.GetObject("SamplingNumberIndicategrBox.Enabled")));
			this.SamplingNumberIndicategrBox.Font = ((System.Drawing.Font)(resources.GetObject("SamplingNumberIndicategrBox.Font")));
			this.SamplingNumberIndicategrBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SamplingNumberIndicategrBox.ImeMode")));
			this.SamplingNumberIndicategrBox.Location = ((System.Drawing.Point)(resources.GetObject("SamplingNumberIndicategrBox.Location")));
			this.SamplingNumberIndicategrBox.Name = "SamplingNumberIndicategrBox";
			this.SamplingNumberIndicategrBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SamplingNumberIndicategrBox.RightToLeft")));
			this.SamplingNumberIndicategrBox.Size = ((System.Drawing.Size)(resources.GetObject("SamplingNumberIndicategrBox.Size")));
			this.SamplingNumberIndicategrBox.TabIndex = ((int)(resources.GetObject("SamplingNumberIndicategrBox.TabIndex")));
			this.SamplingNumberIndicategrBox.TabStop = false;
			this.SamplingNumberIndicategrBox.Text = resources.GetString("SamplingNumberIndicategrBox.Text");
			this.SamplingNumberIndicategrBox.Visible = ((bool)(resources.GetObject("SamplingNumberIndicategrBox.Visible")));
			// 
			// indicateSampleNumCtrl
			// 
			this.indicateSampleNumCtrl.AccessibleDescription = resources.GetString("indicateSampleNumCtrl.AccessibleDescription");
			this.indicateSampleNumCtrl.AccessibleName = resources.GetString("indicateSampleNumCtrl.AccessibleName");
			this.indicateSampleNumCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("indicateSampleNumCtrl.Anchor")));
			this.indicateSampleNumCtrl.AutoScroll = ((bool)(resources.GetObject("indicateSampleNumCtrl.AutoScroll")));
			this.indicateSampleNumCtrl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("indicateSampleNumCtrl.AutoScrollMargin")));
			this.indicateSampleNumCtrl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("indicateSampleNumCtrl.AutoScrollMinSize")));
			this.indicateSampleNumCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("indicateSampleNumCtrl.BackgroundImage")));
			this.indicateSampleNumCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("indicateSampleNumCtrl.Dock")));
			this.indicateSampleNumCtrl.Enabled = ((bool)(resources.GetObject("indicateSampleNumCtrl.Enabled")));
			this.indicateSampleNumCtrl.FileNumber = 0;
			this.indicateSampleNumCtrl.Font = ((System.Drawing.Font)(resources.GetObject("indicateSampleNumCtrl.Font")));
			this.indicateSampleNumCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("indicateSampleNumCtrl.ImeMode")));
			this.indicateSampleNumCtrl.Location = ((System.Drawing.Point)(resources.GetObject("indicateSampleNumCtrl.Location")));
			this.indicateSampleNumCtrl.Name = "indicateSampleNumCtrl";
			this.indicateSampleNumCtrl.NumberAppoint = VeldaLor.OCXDefine.tagFileNumberAppointEnum.CURRENT_SRAM;
			this.indicateSampleNumCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("indicateSampleNumCtrl.RightToLeft")));
			this.indicateSampleNumCtrl.Size = ((System.Drawing.Size)(resources.GetObject("indicateSampleNumCtrl.Size")));
			this.indicateSampleNumCtrl.TabIndex = ((int)(resources.GetObject("indicateSampleNumCtrl.TabIndex")));
			this.indicateSampleNumCtrl.Visible = ((bool)(resources.GetObject("indicateSampleNumCtrl.Visible")));
			// 
			// InvokeCondSetup
			// 
			this.InvokeCondSetup.AccessibleDescription = resources.GetString("InvokeCondSetup.AccessibleDescription");
			this.InvokeCondSetup.AccessibleName = resources.GetString("InvokeCondSetup.AccessibleName");
			this.InvokeCondSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InvokeCondSetup.Anchor")));
			this.InvokeCondSetup.AutoScroll = ((bool)(resources.GetObject("InvokeCondSetup.AutoScroll")));
			this.InvokeCondSetup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("InvokeCondSetup.AutoScrollMargin")));
			this.InvokeCondSetup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("InvokeCondSetup.AutoScrollMinSize")));
			this.InvokeCondSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InvokeCondSetup.BackgroundImage")));
			this.InvokeCondSetup.Controls.Add(this.triggerSetupCtrl1);
			this.InvokeCondSetup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InvokeCondSetup.Dock")));
			this.InvokeCondSetup.Enabled = ((bool)(resources.GetObject("InvokeCondSetup.Enabled")));
			this.InvokeCondSetup.Font = ((System.Drawing.Font)(resources.GetObject("InvokeCondSetup.Font")));
			this.InvokeCondSetup.ImageIndex = ((int)(resources.GetObject("InvokeCondSetup.ImageIndex")));
			this.InvokeCondSetup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InvokeCondSetup.ImeMode")));
			this.InvokeCondSetup.Location = ((System.Drawing.Point)(resources.GetObject("InvokeCondSetup.Location")));
			this.InvokeCondSetup.Name = "InvokeCondSetup";
			this.InvokeCondSetup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InvokeCondSetup.RightToLeft")));
			this.InvokeCondSetup.Size = ((System.Drawing.Size)(resources.GetObject("InvokeCondSetup.Size")));
			this.InvokeCondSetup.TabIndex = ((int)(resources.GetObject("InvokeCondSetup.TabIndex")));
			this.InvokeCondSetup.Text = resources.GetString("InvokeCondSetup.Text");
			this.InvokeCondSetup.ToolTipText = resources.GetString("InvokeCondSetup.ToolTipText");
			this.InvokeCondSetup.Visible = ((bool)(resources.GetObject("InvokeCondSetup.Visible")));
			// 
			// triggerSetupCtrl1
			// 
			this.triggerSetupCtrl1.AccessibleDescription = resources.GetString("triggerSetupCtrl1.AccessibleDescription");
			this.triggerSetupCtrl1.AccessibleName = resources.GetString("triggerSetupCtrl1.AccessibleName");
			this.triggerSetupCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerSetupCtrl1.Anchor")));
			this.triggerSetupCtrl1.AutoScroll = ((bool)(resources.GetObject("triggerSetupCtrl1.AutoScroll")));
			this.triggerSetupCtrl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrl1.AutoScrollMargin")));
			this.triggerSetupCtrl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrl1.AutoScrollMinSize")));
			this.triggerSetupCtrl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerSetupCtrl1.BackgroundImage")));
			this.triggerSetupCtrl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerSetupCtrl1.Dock")));
			this.triggerSetupCtrl1.Enabled = ((bool)(resources.GetObject("triggerSetupCtrl1.Enabled")));
			this.triggerSetupCtrl1.Font = ((System.Drawing.Font)(resources.GetObject("triggerSetupCtrl1.Font")));
			this.triggerSetupCtrl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerSetupCtrl1.ImeMode")));
			this.triggerSetupCtrl1.Location = ((System.Drawing.Point)(resources.GetObject("triggerSetupCtrl1.Location")));
			this.triggerSetupCtrl1.Name = "triggerSetupCtrl1";
			this.triggerSetupCtrl1.PrimaryFunctionText = "";
			this.triggerSetupCtrl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerSetupCtrl1.RightToLeft")));
			this.triggerSetupCtrl1.SecondlyFunctionText = "";
			this.triggerSetupCtrl1.Size = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrl1.Size")));
			this.triggerSetupCtrl1.TabIndex = ((int)(resources.GetObject("triggerSetupCtrl1.TabIndex")));
			this.triggerSetupCtrl1.Visible = ((bool)(resources.GetObject("triggerSetupCtrl1.Visible")));
			this.triggerSetupCtrl1.NewButton_Click += new VeldaLor.Dialog.Controls.TriggerEditEventHandler(this.CloseDialogForCreateNewBtn);
			// 
			// PGPLogData
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.tabControl1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "PGPLogData";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			this.Load += new System.EventHandler(this.PDeviceMonitor_Load);
			this.Controls.SetChildIndex(this.button_OK, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.tabControl1.ResumeLayout(false);
			this.FuncSetup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.JpegNumberUpDown)).EndInit();
			this.FileNumberIndicategrBox.ResumeLayout(false);
			this.SamplingNumberIndicategrBox.ResumeLayout(false);
			this.InvokeCondSetup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Private Method Variable for Control

		/// <summary>
		/// The Load handler passes paramter_table to LoadDataFromParameterTable, so the values
		/// shown are the ones stored here before the form is shown.
		/// </summary>
		public override void SetParameter(Hashtable recv_parameter_table)
		{
			base.SetParameter(recv_parameter_table);
			paramter_table.data_table = recv_parameter_table;

			// The cell range control is told its parent form after the parameter table is stored.
			cellRangeSelectCtrl.SetParentRangeCtrl(this);
		}

		/// <summary>
		/// The final SetStateByGPLogData call is needed because LoadDataFromParameterTable sets the
		/// data type and file-number mode after its own internal visibility pass. That earlier pass
		/// may have been computed for the type that was selected before the saved values arrived.
		/// </summary>
		private void PDeviceMonitor_Load(object sender, System.EventArgs e)
		{
			//前回状態を開く
			RevertPreviousState();

			//データを代入する。
			LoadDataFromParameterTable(paramter_table);

			//現在のGPデータタイプに応じて、活性変化をする。
			//複数クリックの可能性のあるものに個別に関数を呼ばないように。
			SetStateByGPLogData();
		}

		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
		
		}

		#endregion

		/// <summary>
		/// OK writes the dialog state into the response table with result 1. Cancel below returns 2
		/// and saves nothing.
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			//response_tableへ書き込み
			ReturnParameterSetUp();
			//親フォームへ情報を返却
			SetDialogRetrun(1);
			// Writes the control values into response_table. The Cancel handler has no such call,
			// so edits are saved only through OK.
			SaveDataToParameterTable(response_table);	//response_tableに書き込む関数

			Close();
		}

		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			//response_tableへ書き込み
			ReturnParameterSetUp();
			//親フォームへ情報を返却
			SetDialogRetrun(2);

			Close();
		}

		private void deviceSetupCtrl1_DeviceNumberChanged(object sender, System.EventArgs e)
		{

		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The cast works only because tabControl1 is the sole control wired to this handler.
			TabControl tbcTemp = (TabControl)sender;

			// The shown page is recorded so that the same tab can be reopened next time.
			ActivePageCtrlName = tbcTemp.TabPages[tbcTemp.SelectedIndex].Name;
			ActivePageIndex = tbcTemp.SelectedIndex;
		}

		/// <summary>
		/// SelectionChangeCommitted fires only for a user choice, not for the DataSource and
		/// SelectedValue changes made in code elsewhere in the form. The rebuilds this handler
		/// triggers therefore do not run it again.
		/// </summary>
		private void GPLogDataTypecmbBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Read before the switch because each list setter replaces the control's items.
			tagFileNumberAppointEnum nowValue = indicateFileNumCtrl.NumberAppoint;

			//ファイル番号指定エリアの書き換え。
			tagGPLogDataTypeEnum eDataType = (tagGPLogDataTypeEnum)GPLogDataTypecmbBox.SelectedValue;
			// The same three-way choice (CSV, JPEG, everything else) appears in
			// SetStateByGPLofDataMain and LoadDataFromParameterTable, and the three must stay in
			// step.
			switch(eDataType)
			{
				case tagGPLogDataTypeEnum.CSVDATA:
				{
					SetFileNumberIndicateWithoutCurrent();
					break;
				}
				case tagGPLogDataTypeEnum.JPEGDATA:
				{
					SetFileNumberIndicateJpegData();
					break;
				}
				default:
				{
					SetFileNumberIndicate();
					break;
				}
			}

			// Rebuilding the file-number list resets its selection, so the mode chosen before the
			// data type changed is put back here. If the new list lacks that mode (CURRENT_SRAM is
			// not offered for CSV data), the control keeps whatever its own setter leaves.
			indicateFileNumCtrl.NumberAppoint = nowValue;

			// Visibility depends on both the type and the file-number mode, so it is recomputed
			// after the mode is restored.
			SetStateByGPLogData();
		}

		/// <summary>
		/// Runs only for a user pick. Focus loss goes through cbNode_Validated, which runs the same
		/// logic when the value changed.
		/// </summary>
		private void cbNode_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			cbNodeChange(true);
		}

		/// <summary>
		/// Raised by indicateFileNumCtrl. Visibility is recomputed because the alarm kind selector
		/// depends on the file-number mode as well as on the type.
		/// </summary>
		private void IndicateNumberEvent(object sender, System.EventArgs e)
		{
			SetStateByGPLogData();
		}

		private void cbNodeChange(bool bChange)
		{
			if(upDatingNodeList) return;

			// The node is looked up by the combo's text, not its selected value. Row is tested for
			// null below to decide whether a node row was found.
			int nodeid = T_NodeProperty.GetNodeID(cbNode.Text);

			T_NodeProperty nodeProperty = new T_NodeProperty();
			nodeProperty.SetRow(nodeid);
			// A known node fixes the family, so its type is applied and the buttons are locked. An
			// unknown node leaves the choice to the user.
			if(nodeProperty.Row != null)
			{
				// Setting NodeType checks the matching radio button, and the rebuild below reads
				// the family back from the buttons.
				NodeType = (NodeTypeNumber)nodeProperty.NodeType;
				EnabledGPTypesCtrl = false;
			}
			else
			{
				//該当ノードタイプがなければラジオボタンは使用可能にし、後続処置をする。
				EnabledGPTypesCtrl = true;
			}

			// Rebuilds the type list for the node family and resets the file-number control.
			SetStateByGPLofDataMain();
			indicateFileNumCtrl.SetInitParameter();
		}

		/// <summary>
		/// Called from the load path, from a node change and from a radio-button click. The next
		/// line unboxes SelectedValue, so the type combo must already have a selection or the cast
		/// throws.
		/// </summary>
		private void SetStateByGPLofDataMain()
		{
			// Read the data type before the list is rebuilt, because assigning a new DataSource
			// changes the selection. The list is then filled for the node family and this value is
			// selected again below.
			int settingNumber = (int)this.GPLogDataTypecmbBox.SelectedValue;
			// Only AGP gets the AGP list. GP and every other node type get the GP list.
			if (this.NodeType == NodeTypeNumber.AGP)
			{
				SetGPLogDataTypeAGP();
			}
			else if (this.NodeType == NodeTypeNumber.GP)
			{
				SetGPLogDataType();
			}
			else
			{
				SetGPLogDataType();
			}

			// Reselect the earlier type only if the new family's list holds it. For example,
			// LOGGING is not in the AGP list, so after switching to AGP the first entry (CSV data)
			// stays selected. The switch below uses the type that ends up selected.
			for(int i=0; i<GPLogDataTypecmbBox.Items.Count; i++)
			{
				// Entries that are not CmbDataWithNum are skipped. Every list built in this form
				// holds only that type.
				if( GPLogDataTypecmbBox.Items[i] is CmbDataWithNum)
					if((GPLogDataTypecmbBox.Items[i] as CmbDataWithNum).NumberData == settingNumber)
					{
						// Setting SelectedValue in code does not raise SelectionChangeCommitted,
						// so the data-type handler does not run here.
						GPLogDataTypecmbBox.SelectedValue = settingNumber;
						break;
					}
			}

			//ファイル番号指定エリアの書き換え。
			switch ((int)GPLogDataTypecmbBox.SelectedValue)
			{
				case (int)tagGPLogDataTypeEnum.CSVDATA:
				{
					SetFileNumberIndicateWithoutCurrent();
					break;
				}
				case (int)tagGPLogDataTypeEnum.JPEGDATA:
				{
					SetFileNumberIndicateJpegData();
					break;
				}
				default:
				{
					SetFileNumberIndicate();
					break;
				}
			}

			// Visibility is set last so it sees both the reselected type and the rebuilt
			// file-number list.
			SetStateByGPLogData();
		}

		/// <summary>
		/// Sets five local flags from the selected type, then applies them all to the controls in
		/// one block. By default every dependent control is hidden or disabled, except the
		/// item-name checkbox. Example: ALARMBLOCK3 on an AGP node with mode CURRENT_SRAM shows the
		/// alarm kind selector, and the same with NEWDATA hides it. COMPATIBLELOGGING and
		/// COMPATIBLETREND match no case, so the file-number control is disabled and
		/// cellFullAction1 keeps its previous button state. Always returns VeldaLorOK.
		/// </summary>
		private int SetStateByGPLogData()
		{
			bool bFileNumberIndirectSamplingMemoryEnable = false;
			bool bJpegNumberEnable = false;
			bool ItemNameUsechkBoxEnabled = true;
			bool Spreadenabled = false;
			bool bSamplingNumerIndicate = false;

			// With no selection none of the cases run, so the dependent controls end up hidden or
			// disabled and the item-name checkbox stays shown.
			if (this.GPLogDataTypecmbBox.SelectedValue != null)
			{
				tagGPLogDataTypeEnum eDataType = (tagGPLogDataTypeEnum)GPLogDataTypecmbBox.SelectedValue;

				switch(eDataType)
				{
					case tagGPLogDataTypeEnum.LOGGING:
					case tagGPLogDataTypeEnum.TREND:
					case tagGPLogDataTypeEnum.ALARMACTIVE:
					case tagGPLogDataTypeEnum.ALARMHISTORY:
					case tagGPLogDataTypeEnum.ALARMLOG:
					case tagGPLogDataTypeEnum.COMPATIBLESAMPLING:
						Spreadenabled = true;
						cellFullAction1.SetBtnsEnableState(CellFullAction.BtnsEnableState.OverrideAndReturnSheetEnable);
						break;
					case tagGPLogDataTypeEnum.ALARMBLOCK1:
					case tagGPLogDataTypeEnum.ALARMBLOCK2:
					case tagGPLogDataTypeEnum.ALARMBLOCK3:
					case tagGPLogDataTypeEnum.ALARMBLOCK4:
					case tagGPLogDataTypeEnum.ALARMBLOCK5:
					case tagGPLogDataTypeEnum.ALARMBLOCK6:
					case tagGPLogDataTypeEnum.ALARMBLOCK7:
					case tagGPLogDataTypeEnum.ALARMBLOCK8:
						Spreadenabled = true;
						// The alarm kind selector appears only for AGP alarm blocks read from the
						// current SRAM. In every other case it is hidden.
						if ((tagFileNumberAppointEnum)indicateFileNumCtrl.IndicateNumber == tagFileNumberAppointEnum.CURRENT_SRAM && NodeType == NodeTypeNumber.AGP)
						{
							bFileNumberIndirectSamplingMemoryEnable = true;
						}
						cellFullAction1.SetBtnsEnableState(CellFullAction.BtnsEnableState.OverrideAndReturnSheetEnable);
						break;
					case tagGPLogDataTypeEnum.CSVDATA:
						Spreadenabled = true;
						ItemNameUsechkBoxEnabled = false;
						cellFullAction1.SetBtnsEnableState(CellFullAction.BtnsEnableState.OverrideAndReturnSheetEnable);
						break;
					case tagGPLogDataTypeEnum.SAMPLING:
						Spreadenabled = true;
						// The sampling group number is offered only for AGP sampling data.
						if (this.NodeType == NodeTypeNumber.AGP)
						{
							bSamplingNumerIndicate = true;
						}
						cellFullAction1.SetBtnsEnableState(CellFullAction.BtnsEnableState.OverrideAndReturnSheetEnable);
						break;
					case tagGPLogDataTypeEnum.JPEGDATA:
						Spreadenabled = true;
						bJpegNumberEnable = true;
						ItemNameUsechkBoxEnabled = false;
						// JPEG data enables every full-cell action. All other types allow only
						// overwrite and return-to-sheet.
						cellFullAction1.SetBtnsEnableState(CellFullAction.BtnsEnableState.AllEnable);
						break;
				}
			}
			else
			{
				new System.Diagnostics.StackTrace();
			}

			//CSVData以外でCell[change]指定、さらにsramが指定された時、この活性変化が起きる。
			//ただしCell指定などのエリアで関数連鎖が起きるので、前回値をここでは修正。
			indicateFileNumCtrl.Enabled = Spreadenabled;
			JpegNumberUpDown.Enabled = bJpegNumberEnable;
			JpegNumberUpDown.Visible = bJpegNumberEnable;
			JpegNumberlabel.Enabled = bJpegNumberEnable;
			JpegNumberlabel.Visible = bJpegNumberEnable;
			ItemNameUsechkBox.Enabled = ItemNameUsechkBoxEnabled;
			ItemNameUsechkBox.Visible = ItemNameUsechkBoxEnabled;
			alarmKindSelector1.Enabled = bFileNumberIndirectSamplingMemoryEnable;
			alarmKindSelector1.Visible = bFileNumberIndirectSamplingMemoryEnable;
			indicateSampleNumCtrl.Enabled = bSamplingNumerIndicate;
			indicateSampleNumCtrl.Visible = bSamplingNumerIndicate;
			SamplingNumberIndicategrBox.Visible = bSamplingNumerIndicate;
			// The label and bounds are reapplied on every call, even while the sampling controls
			// are hidden.
			indicateSampleNumCtrl.SampleNumberlabelSet = RemoteStringManager.GetString("VeldaLor.Dialog.IndicatedBySamplingGRNumberLabel");
			// Sampling group numbers are limited to the range 1 to 64.
			indicateSampleNumCtrl.SampleNumberMinSet = INTSAMPLENUMBERMIN;
			indicateSampleNumCtrl.SampleNumberMaxSet = INTSAMPLENUMBERMAX;

			return VeldaLorErrMgr.VeldaLorOK;
		}

		/// <summary>
		/// Wired to the Click event of both radio buttons. Click is raised after the button becomes
		/// checked, so NodeType already reports the new family when the list is rebuilt.
		/// </summary>
		private void rdoBtnGPType_Click(object sender, System.EventArgs e)
		{
			// Switching family needs the same rebuild as a node change.
			SetStateByGPLofDataMain();
			indicateFileNumCtrl.SetInitParameter();
		}

		//子Dialogで参照する関数と変数

		//ラベル初期化関数
		public void InitializeString()
		{
			// These texts replace the ones set from the resource file in InitializeComponent, so
			// InitializeComponent has to run first.
			this.Text					= RemoteStringManager.GetString("VeldaLor.Dialog.GPLogData");
			this.FuncSetup.Text			= RemoteStringManager.GetString("VeldaLor.Dialog.FucnSetup");
			this.InvokeCondSetup.Text	= RemoteStringManager.GetString("VeldaLor.Dialog.InvokeCondSetup");

			this.NodeNameLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.NodeName");
			this.JpegNumberlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.JpegNumber");
			this.ItemNameUsechkBox.Text = RemoteStringManager.GetString("VeldaLor.Dialog.CSVItemNameUse");
			this.FileNumberIndicategrBox.Text = RemoteStringManager.GetString("VeldaLor.Dialog.FileNumberIndicate");
			this.SamplingNumberIndicategrBox.Text = RemoteStringManager.GetString("VeldaLor.Dialog.SampleNumberIndicate");
			this.CellClearChkBox.Text = RemoteStringManager.GetString("VeldaLor.Dialog.CellClear");
			this.rdoBtnGPType.Text = RemoteStringManager.GetString("VeldaLor.Generic.GPType");
			this.rdoBtnAGPType.Text = RemoteStringManager.GetString("VeldaLor.Generic.AGPType");

			triggerSetupCtrl1.PrimaryFunctionText		= RemoteStringManager.GetString("VeldaLor.Dialog.GPLogDataUploadTrigger");
			triggerSetupCtrl1.SecondlyFunctionText		= RemoteStringManager.GetString("VeldaLor.Dialog.CelClslabel");

			this.cellRangeSelectCtrl.Text			= RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
			this.cellRangeSelectCtrl.TitleText		= RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");

			// The trigger control then sets its own inner labels.
			triggerSetupCtrl1.InitializeString();
		}

		//コントロール初期化関数
		public void InitializeControls()
		{
			//AddNodeButton初期化
			addNodeBtnCtrl1.NodeListUpdateDelegateEvent += new NodeListUpdateDelegate(OnNodeListUpdateEventHandler);

			// The data key tells the cell range control which parameter entry holds the target
			// cells.
			cellRangeSelectCtrl.DataKey = IOCXBasic.AreaCellRanage;

			//ComboBoxの要素追加 //今回ここでやるが設計としては引数が適正
			SetGPLogDataType();

			//ファイル番号指定
			SetFileNumberIndicate();

			//サンプリング番号指定
			SetSamplingNumberIndicate();

			//トリガ設定関連
			triggerSetupCtrl1.InitializeControls();

			// The trigger control's New button is wired in InitializeComponent to
			// CloseDialogForCreateNewBtn, which closes the dialog through the base class.
			triggerSetupCtrl1.SetOwner(this);

			//要素指定など
			triggerSetupCtrl1.triggerSetupGridCtrlPrimary.ActionOperation	= "Read";
			triggerSetupCtrl1.triggerSetupGridCtrlPrimary.ActionType		= "GP";

			// The primary trigger grid uses the "Read" operation and the secondary uses
			// "ClearArea", both with action type "GP". These match the two trigger labels set in
			// InitializeString.
			triggerSetupCtrl1.triggerSetupGridCtrlSecondly.ActionOperation	= "ClearArea";
			triggerSetupCtrl1.triggerSetupGridCtrlSecondly.ActionType		= "GP";

			// Attached here rather than in the designer. The handler rebinds the node list each
			// time the list opens.
			cbNode.DropDown += new EventHandler(cbNode_DropDown);
		}

		//コントロールデータ結合関数
		public void InitializeDataBindings()
		{
		}

		//以前の表示状態を復帰させる関数
		protected override int RevertPreviousState()
		{
			//編集のためのDialogを開いた前回の場所を復元
			string strpagenumber = paramter_table.GetString(ICBProxyStub.DialogCurrentPageIndex);
			// An empty string keeps the designer's first tab. Otherwise the stored page index is
			// selected.
			if (strpagenumber != "")
			{
				int count = tabControl1.TabCount;
				int number = Int32.Parse(strpagenumber);
				// Int32.Parse throws FormatException for text that is not a whole number. Only the
				// empty string counts as "no saved page".
				tabControl1.SelectedIndex = Int32.Parse(strpagenumber);
			}

			return VeldaLorErrMgr.VeldaLorOK;
		}

		//Dialogを閉じる関数
		protected override void CloseDialogForCreateNewBtn(string Name)
		{
			//親クラスが使用
			base.CloseDialogForCreateNewBtn(Name);
		}

		//テーブルからデータへ代入する関数
		public override int LoadDataFromParameterTable(ParameterTable paramTbl)
		{
			//required check for dummyNodeProperty
			SetInitParamTables();

			// SetInitParamTables has just bound the node combo, which the NodeName setter needs
			// before it can select a node. For an unknown name the setter also shows a message
			// box.
			NodeName = paramTbl.NodeName;
			// NumericUpDown throws if the value is outside its 1 to 255 range, so the stored JPEG
			// number must lie in that range.
			JpegNumberUpDown.Value = paramTbl.JpegNumber;
			ItemNameUsechkBox.Checked = paramTbl.ItemNameUse;
			alarmKindSelector1.AlarmKind = paramTbl.AlarmType;

			// The family comes from the table, not from the node. The NodeName setter above only
			// enables or locks the radio buttons.
			NodeType = paramTbl.NodeType;
			SetStateByGPLofDataMain();
			// Must follow SetStateByGPLofDataMain, which rebuilds the type list for the node
			// family. Otherwise the saved type could be missing from the list when it is selected.
			GPLogDataTypecmbBox.SelectedValue = (int)paramTbl.GPLogDataType;

			//ファイル番号指定
			if(paramTbl.GPLogDataType == tagGPLogDataTypeEnum.CSVDATA)
			{
				SetFileNumberIndicateWithoutCurrent();
			}
			else if(paramTbl.GPLogDataType == tagGPLogDataTypeEnum.JPEGDATA)
			{
				SetFileNumberIndicateJpegData();
			}
			// The list for CSV or JPEG data was rebuilt just above, so the saved mode is applied
			// to the matching list. For any other type the list built by SetStateByGPLofDataMain
			// is used.
			indicateFileNumCtrl.NumberAppoint = paramTbl.FileNumberAppoint;
			indicateFileNumCtrl.NodeName = paramTbl.FileNumberNode;
			indicateFileNumCtrl.MachineName = paramTbl.FileNumberIODevice;
			indicateFileNumCtrl.FileNumber = paramTbl.FileNumber;
			// In both number blocks, DeviceName is assigned after SetInitParameter, not before.
			indicateFileNumCtrl.SetInitParameter();
			indicateFileNumCtrl.DeviceName = paramTbl.FileNumberDevice;

			//サンプリング番号指定
			indicateSampleNumCtrl.NumberAppoint = paramTbl.SamplingNumberAppoint;
			indicateSampleNumCtrl.NodeName = paramTbl.SamplingNumberNode;
			indicateSampleNumCtrl.MachineName = paramTbl.SamplingNumberIODevice;
			indicateSampleNumCtrl.FileNumber = paramTbl.SamplingNumber;
			indicateSampleNumCtrl.SetInitParameter();
			indicateSampleNumCtrl.DeviceName = paramTbl.SamplingNumberDevice;

			//Cellクリアするか
			cellFullAction1.eFullCellAction = paramTbl.CellClsBehavior;
			CellClearChkBox.Checked = paramTbl.CellClear;

			//トリガ	
			triggerSetupCtrl1.SetParameter(paramTbl);

			return VeldaLorErrMgr.VeldaLorOK;
		}

		//コントロールからデータへ代入する関数
		public override int SaveDataToParameterTable(ParameterTable paramTbl)
		{
			paramTbl.NodeName = NodeName;
			// The cast unboxes SelectedValue, so a data type must be selected when OK is pressed.
			paramTbl.GPLogDataType = (tagGPLogDataTypeEnum)GPLogDataTypecmbBox.SelectedValue;
			// The up-down control is bounded to 1 to 255, so the byte cast cannot wrap.
			paramTbl.JpegNumber	= (byte)JpegNumberUpDown.Value;
			paramTbl.ItemNameUse = ItemNameUsechkBox.Checked;
			paramTbl.AlarmType = alarmKindSelector1.AlarmKind;
			//nodeTypeの記入。
			paramTbl.NodeType = NodeType;
			// The mode is written for every data type.
			paramTbl.FileNumberAppoint = indicateFileNumCtrl.NumberAppoint;
			// Only the fields for the chosen mode are written. The fields of the other mode keep
			// their earlier values in the table.
			if((tagFileNumberAppointEnum)indicateFileNumCtrl.NumberAppoint == tagFileNumberAppointEnum.INDIRECTADDRESS)
			{
				paramTbl.FileNumberNode = indicateFileNumCtrl.NodeName;
				paramTbl.FileNumberIODevice = indicateFileNumCtrl.MachineName;
				paramTbl.FileNumberDevice = indicateFileNumCtrl.DeviceName;
			}
			else if((tagFileNumberAppointEnum)indicateFileNumCtrl.NumberAppoint == tagFileNumberAppointEnum.CONST)
			{
				paramTbl.FileNumber = indicateFileNumCtrl.FileNumber;
			}

			//SamplingNumberは情報が出るのはAGPのサンプリングデータのみ
			paramTbl.SamplingNumberAppoint	= indicateSampleNumCtrl.NumberAppoint;
			// Sampling fields other than the mode are written only for AGP sampling data. For
			// other cases the previous values are left as they are.
			if(this.NodeType == NodeTypeNumber.AGP
				&& (tagGPLogDataTypeEnum)GPLogDataTypecmbBox.SelectedValue == tagGPLogDataTypeEnum.SAMPLING)
			{
					if((tagFileNumberAppointEnum)indicateSampleNumCtrl.NumberAppoint == tagFileNumberAppointEnum.INDIRECTADDRESS)
					{
						paramTbl.SamplingNumberNode = indicateSampleNumCtrl.NodeName;
						paramTbl.SamplingNumberIODevice = indicateSampleNumCtrl.MachineName;
						paramTbl.SamplingNumberDevice = indicateSampleNumCtrl.DeviceName;
					}
					else if((tagFileNumberAppointEnum)indicateSampleNumCtrl.NumberAppoint == tagFileNumberAppointEnum.CONST)
					{
						// The range 1 to 64 set on the control fits in a byte.
						paramTbl.SamplingNumber	= (byte)indicateSampleNumCtrl.FileNumber;
					}
			}

			paramTbl.CellClsBehavior = cellFullAction1.eFullCellAction;
			paramTbl.CellClear = CellClearChkBox.Checked;

			//トリガ設定関連
			triggerSetupCtrl1.SetRunOrderList();
			// Only the ID returned by the trigger control is stored in this table. It is read
			// after SetRunOrderList has run.
			paramTbl.UniqueID = triggerSetupCtrl1.GetUniqueID();
			return VeldaLorErrMgr.VeldaLorOK;
		}

		#region Private Util Function

		/// <summary>
		/// NodeプロパティNodeData
		/// </summary>
		protected string NodeName
		{
			get
			{
				// A selected value of 0 is the placeholder entry, which is stored as an empty node
				// name.
				if ((int)cbNode.SelectedValue == 0)
				{
					return "";
				}
				else
				{
					// For a node that was not found, this is the name the setter put into the
					// combo's text.
					return cbNode.Text;
				}
			}
			set
			{
				// An empty name means no node. Any other name is looked up among the known nodes.
				if (value != "")
				{
					//メモリ上にノード名が存在しているか
					int iNodeId = T_NodeProperty.GetNodeID(value);
					// Both 0 and -1 count as "not found". The name is still shown through a copy
					// of the dummy table with its first row renamed, and the user is told the node
					// is missing.
					if (iNodeId != 0 && iNodeId != -1)
					{
						cbNode.SelectedValue = iNodeId;
					}
					else
					{
						// Copying keeps dummyNodeProperty.DummyTable itself unchanged, with its
						// placeholder name.
						DataTable newdummyNodeProperty = dummyNodeProperty.DummyTable.Copy();
						newdummyNodeProperty.Rows[0][(int)NodePropertyColumn.My] = value;
						cbNode.DataSource = newdummyNodeProperty;
						cbNode.Text = value;

						//Nodeが無い旨の表示。
						System.Windows.Forms.MessageBox.Show(string.Format(RemoteStringManager.GetString("VeldaLor.InvalidNodeInclude"), value));
					}

					// Once a node is named, the radio buttons are locked because the node type is
					// taken from the node.
					EnabledGPTypesCtrl = false;
				}
				else
				{
					// With no node, select the placeholder and let the user pick GP or AGP by
					// hand.
					cbNode.SelectedValue = 0;
					EnabledGPTypesCtrl = true;
				}
			}
		}

		/// <summary>
		/// NodeタイプNodeData
		/// </summary>
		private NodeTypeNumber NodeType
		{
			get
			{
				NodeTypeNumber retType;
				// The radio buttons are the only storage for the family. There is no separate
				// field.
				if (this.rdoBtnGPType.Checked)
				{
					retType = NodeTypeNumber.GP;
				}
				else if (this.rdoBtnAGPType.Checked)
				{
					retType = NodeTypeNumber.AGP;
				}
				else
				{
					// When neither button is checked, the type falls back to GP.
					retType = NodeTypeNumber.GP;
				}
				return retType;
			}
			set
			{
				switch(value)
				{
					case NodeTypeNumber.GP:
						this.rdoBtnGPType.Checked = true;
						break;
					case NodeTypeNumber.AGP:
						this.rdoBtnAGPType.Checked = true;
						break;
					// SELECTION is shown as GP. Any other value leaves the buttons unchanged.
					case NodeTypeNumber.SELECTION:
						this.rdoBtnGPType.Checked = true;
						break;
					default:
						break;
				}
			}
		}

		private bool EnabledGPTypesCtrl
		{
			get
			{
				// True only when both buttons are enabled. The setter always changes both
				// together.
				return rdoBtnGPType.Enabled && rdoBtnAGPType.Enabled;
			}
			set
			{
				rdoBtnGPType.Enabled = value;
				rdoBtnAGPType.Enabled = value;
			}
		}

		/// <summary>
		/// ConnectCB Param NodeやTagTableを入れる。
		/// </summary>
		private void SetInitParamTables()
		{
			// Called at the start of every load. Builds a fresh dummy table limited to GP and AGP
			// nodes, the same filter RefreshNodeData uses.
			NodeTypeNumber[] nodeTypes = {NodeTypeNumber.GP, NodeTypeNumber.AGP};
			this.dummyNodeProperty = new dummyDataTableManager(TableManager.NPJTables.NodeProperty, nodeTypes);

			// Adds the placeholder entry (ID 0) that stands for "no node".
			dummyNodeProperty.AddNodeDummy();

			//テーブルマネージャーが初期化されていない場合 cancel or 最初呼出しの際にNULLエラーが起きるのを防ぐ
			if(TableManager.IsInitialized)
			{
				// Without an initialised table manager, the node combo is left unbound.
				cbNode.DataSource = dummyNodeProperty.DummyTable;
				cbNode.DisplayMember = NodePropertyColumn.My.ToString();
				cbNode.ValueMember = NodePropertyColumn.ID.ToString();
			}
		}

		/// <summary>
		/// [Add Node]から呼出しテーブルのupdateをしてもらう
		/// </summary>
		private void OnNodeListUpdateEventHandler()
		{
			RefreshNodeData();
		}

		private void RefreshNodeData()
		{
			// While this flag is set, cbNodeChange returns at once. This stops the rebinding of
			// the combo box from re-running the node-change logic halfway through.
			upDatingNodeList = true;

			// The index and count are read before unbinding, because setting DataSource to null
			// empties the item list.
			int idxNode = cbNode.SelectedIndex;
			int cntNode = cbNode.Items.Count;

			// Unbind first so the table can be refilled without the combo box tracking a
			// half-built source.
			cbNode.DataSource = null;
			// Refills the existing manager with the same GP and AGP filter, then adds the
			// placeholder entry again.
			dummyNodeProperty.Copy(TableManager.NPJTables.NodeProperty, new NodeTypeNumber[] {NodeTypeNumber.GP, NodeTypeNumber.AGP});
			dummyNodeProperty.AddNodeDummy();
			cbNode.DataSource = dummyNodeProperty.DummyTable;
			cbNode.DisplayMember = NodePropertyColumn.My.ToString();
			cbNode.ValueMember = NodePropertyColumn.ID.ToString();

			if( idxNode >= 0 && idxNode < cbNode.Items.Count)
			{
				// If the last entry was selected before the refresh, select the last entry
				// afterwards too, so the selection stays at the end when the list grows.
				if(idxNode == cntNode - 1)
				{
					// Example: with 3 entries and index 2 selected, adding a node gives 4 entries,
					// and index 3 is selected.
					cbNode.SelectedIndex = cbNode.Items.Count - 1;
				}
				else
				{
					cbNode.SelectedIndex = idxNode;
				}
			}

			upDatingNodeList = false;

			// Only when the old index no longer fits the list is the node-change logic run, and
			// only after the flag is cleared so it is not skipped.
			if(idxNode < 0 || cbNode.Items.Count <= idxNode)
			{
				// Example: if index 4 was selected and the refreshed list has 3 entries, no
				// selection is restored and the node-change logic runs.
				cbNodeChange(true);
			}
		}
		#endregion

		#region Node重要情報更新フラグ
		private void cbNode_Enter(object sender, System.EventArgs e)
		{
			// Captured here for cbNode_Validated.
			objOldcbNode = this.cbNode.SelectedValue;
		}

		private void cbNode_Validated(object sender, System.EventArgs e)
		{
			bool bChange = false;

			DataTable dummyFullNodeTable = dummyNodeProperty.DummyTable;

			// Compares the value held on entry with the current one. The node-change logic reruns
			// only when they differ.
			bChange = CopyMouseUtils.Copy_Mouse(this.cbNode, objOldcbNode, dummyFullNodeTable);

			if (bChange)
			{
				cbNodeChange(bChange);
			}
		}
		#endregion

		#region JpegNumberChanged for LeaveFunc
		private void UpDown_Leave(object sender, System.EventArgs e)
		{
			// Only JpegNumberUpDown is wired to this handler. The as-cast would give null for any
			// other sender.
			NumericUpDown upDown = sender as NumericUpDown;

			// Drops any fractional part typed into the box, for example 3.7 becomes 3, so only
			// whole numbers are saved.
			upDown.Value = (int)upDown.Value;
		}

		private void JpegNumberUpDown_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown upDown = sender as NumericUpDown;

			// Same truncation on every change. Assigning an equal value does not raise the event
			// again, so this does not loop.
			upDown.Value = (int)upDown.Value;
		}
		#endregion

		/// <summary>
		/// This also replaces a renamed copy bound by the NodeName setter for an unknown node, so
		/// that name drops from the list once it is opened.
		/// </summary>
		private void cbNode_DropDown(object sender, EventArgs e)
		{
			// Rebinds on each drop-down so the list shows the current dummy table.
			this.cbNode.DataSource = this.dummyNodeProperty.DummyTable;
		}
	}
}
