/*
 * Lets the user set how device values are logged into a cell range and when logging and area
 * clearing run, keeping a preview image and derived counts in step with the inputs. SetParameter
 * stores the incoming table in paramter_table. Load then restores the selected tab, copies the
 * table into the controls and draws the preview. Most input handlers redraw the preview and
 * recompute the device count and the logging count from the range, direction, spacing and reserved
 * slots. On OK, SaveDataToParameterTable writes the controls back into response_table.
 * CellSplitExplainlabel.Enabled doubles as the shared flag for whether spacing applies.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using VeldaLor.UtilStr;
using VeldaLor.Util;
using VeldaLor.OCXDefine;
using VeldaLor.CommonIF;
using VeldaLor.Dialog.Controls;
using VeldaLor.Interface;


namespace VeldaLor.Dialog
{
	/// <summary>
	/// Dialog form whose state lives in its controls. Values move between the controls and the base
	/// class's paramter_table and response_table only through LoadDataFromParameterTable and
	/// SaveDataToParameterTable.
	/// </summary>
	public class PDeviceLogging : RBasicForm,IVeldaLorDialogInit
	{
        private System.Windows.Forms.TabPage FuncSetup;
        private System.Windows.Forms.GroupBox LayoutSetupgroupBox;
        private System.Windows.Forms.Label Patternlabel;
        private System.Windows.Forms.RadioButton VerticalBtn;
        private System.Windows.Forms.RadioButton HorizontalBtn;
        private System.Windows.Forms.Label LoggingNumlabel;
        /// <summary>
        /// Shows the computed logging count. It is read-only, so only RecalcLoggingNum changes it.
        /// </summary>
        private VeldaLor.Dialog.Controls.NumericUpDownReadOnly LoggingNumUpDown;
        private System.Windows.Forms.Label GrupLayoutAttentionLabel;
        /// <summary>
        /// Spacing on the Y axis. CalcDeviceNumber uses it in horizontal layout and
        /// CalcLoggingNumber uses it in vertical layout.
        /// </summary>
        private System.Windows.Forms.NumericUpDown RawUpDown;
        private System.Windows.Forms.Label Rawlabel;
        private System.Windows.Forms.Label Columnlabel;
        /// <summary>
        /// Spacing on the X axis. It is paired with the Y-axis up-down the opposite way round in
        /// the two count methods.
        /// </summary>
        private System.Windows.Forms.NumericUpDown ColumnUpDown;
        /// <summary>
        /// Its CellFullChanged event decides whether the spacing inputs are enabled.
        /// </summary>
        private VeldaLor.Dialog.Controls.CellFullAction cellFullAction1;
        private VeldaLor.Dialog.Controls.CellRangeSelectCtrl cellRangeSelectCtrl;
        private VeldaLor.Dialog.Controls.DeviceSetupCtrl deviceSetupCtrl1;
        private VeldaLor.Dialog.Controls.TimeStampSetupCtrl timeStampSetupCtrl1;
        private System.Windows.Forms.Label CellSplitExplainlabel;
        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.TabPage InvokeCondSetup;
        private System.Windows.Forms.Label SampleImgLabel;
        private System.Windows.Forms.Label SampleImgExpalinLabel;
        private System.Windows.Forms.Label SampleViewlabel;
        /// <summary>
        /// Arrow overlay that InitializeControls moves into SampleViewlabel and that
        /// SetSampleViewByThisSetup resizes and recenters on each redraw.
        /// </summary>
        private VeldaLor.Dialog.Controls.VHArrowLabel vhArrowLabel1;
        private System.Windows.Forms.GroupBox CellRangeGRBox;
        private System.Windows.Forms.CheckBox CellClearChkBox;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Both points are refilled from the range control at the start of each count calculation
		/// and are shared by CalcDeviceNumber and CalcLoggingNumber.
		/// </summary>
		private Point StartPoint;
		private Point EndPoint;
        private VeldaLor.Dialog.Controls.AliasCheckBox AliaschkBox;
        private TextBox AliasTextBox;

        private VeldaLor.Dialog.Controls.TriggerSetupCtrl triggerSetupCtrl1;
		private string AreaCell;

        /// <summary>
        /// Sample image ids are indexed as [deviceType, direction, deviceAddress, timestamp
        /// position, spacing], so the dimensions are 2x2x2x3x2. The device type must be 0 or 1, or
        /// the lookup throws.
        /// </summary>
        private int[,,,,] SampleViewArray = { { { { { 31, 32 }, { 33, 34 }, { 35, 36 } }, { { 25, 26 }, { 27, 28 }, { 29, 30 } } }, { { { 43, 44 }, { 45, 46 }, { 47, 48 } }, { { 37, 38 }, { 39, 40 }, { 41, 42 } } } },
                                              { { { { 31, 32 }, { 33, 34 }, { 35, 36 } }, { { 49, 50 }, { 51, 52 }, { 53, 54 } } }, { { { 43, 44 }, { 45, 46 }, { 47, 48 } }, { { 55, 56 }, { 57, 58 }, { 59, 60 } } } } };


		// コンストラクタ/デストラクタ
		public PDeviceLogging()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Must run after InitializeComponent, because it replaces the text that the designer
			// loaded from resources.
			InitializeString();
			// Relies on the designer positions already being set, because it re-bases the arrow
			// label's coordinates.
			InitializeControls();
        }


		public override void SetParameter(Hashtable recv_parameter_table)	
		
		{
            // The base class handles the table first, and this method then points paramter_table's
            // data at the same hashtable.
            base.SetParameter(recv_parameter_table);
            
            // Load, the count methods and RevertPreviousState all read paramter_table, so this
            // must be called before the form is shown.
            paramter_table.data_table = recv_parameter_table;
			// Gives the range control a reference to this form before any range selection happens.
			cellRangeSelectCtrl.SetParentRangeCtrl( this );
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッド です。コード エディタで修正した</summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PDeviceLogging));
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.FuncSetup = new System.Windows.Forms.TabPage();
            this.AliaschkBox = new VeldaLor.Dialog.Controls.AliasCheckBox();
            this.CellClearChkBox = new System.Windows.Forms.CheckBox();
            this.cellFullAction1 = new VeldaLor.Dialog.Controls.CellFullAction();
            this.deviceSetupCtrl1 = new VeldaLor.Dialog.Controls.DeviceSetupCtrl();
            this.LayoutSetupgroupBox = new System.Windows.Forms.GroupBox();
            this.timeStampSetupCtrl1 = new VeldaLor.Dialog.Controls.TimeStampSetupCtrl();
            this.RawUpDown = new System.Windows.Forms.NumericUpDown();
            this.Rawlabel = new System.Windows.Forms.Label();
            this.Columnlabel = new System.Windows.Forms.Label();
            this.ColumnUpDown = new System.Windows.Forms.NumericUpDown();
            this.GrupLayoutAttentionLabel = new System.Windows.Forms.Label();
            this.LoggingNumUpDown = new VeldaLor.Dialog.Controls.NumericUpDownReadOnly();
            this.LoggingNumlabel = new System.Windows.Forms.Label();
            this.VerticalBtn = new System.Windows.Forms.RadioButton();
            this.Patternlabel = new System.Windows.Forms.Label();
            this.HorizontalBtn = new System.Windows.Forms.RadioButton();
            this.CellSplitExplainlabel = new System.Windows.Forms.Label();
            this.CellRangeGRBox = new System.Windows.Forms.GroupBox();
            this.vhArrowLabel1 = new VeldaLor.Dialog.Controls.VHArrowLabel();
            this.SampleImgLabel = new System.Windows.Forms.Label();
            this.SampleViewlabel = new System.Windows.Forms.Label();
            this.SampleImgExpalinLabel = new System.Windows.Forms.Label();
            this.cellRangeSelectCtrl = new VeldaLor.Dialog.Controls.CellRangeSelectCtrl();
            this.AliasTextBox = new System.Windows.Forms.TextBox();
            this.InvokeCondSetup = new System.Windows.Forms.TabPage();
            this.triggerSetupCtrl1 = new VeldaLor.Dialog.Controls.TriggerSetupCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.RawUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoggingNumUpDown)).BeginInit();
            this.TabCtrl.SuspendLayout();
            this.FuncSetup.SuspendLayout();
            this.LayoutSetupgroupBox.SuspendLayout();
            this.CellRangeGRBox.SuspendLayout();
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
            // TabCtrl
            // 
            this.TabCtrl.AccessibleDescription = ((string)(resources.GetObject("TabCtrl.AccessibleDescription")));
            this.TabCtrl.AccessibleName = ((string)(resources.GetObject("TabCtrl.AccessibleName")));
            this.TabCtrl.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("TabCtrl.Alignment")));
            this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TabCtrl.Anchor")));
            this.TabCtrl.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("TabCtrl.Appearance")));
            this.TabCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TabCtrl.BackgroundImage")));
            this.TabCtrl.Controls.Add(this.FuncSetup);
            this.TabCtrl.Controls.Add(this.InvokeCondSetup);
            this.TabCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TabCtrl.Dock")));
            this.TabCtrl.Enabled = ((bool)(resources.GetObject("TabCtrl.Enabled")));
            this.TabCtrl.Font = ((System.Drawing.Font)(resources.GetObject("TabCtrl.Font")));
            this.TabCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TabCtrl.ImeMode")));
            this.TabCtrl.ItemSize = ((System.Drawing.Size)(resources.GetObject("TabCtrl.ItemSize")));
            this.TabCtrl.Location = ((System.Drawing.Point)(resources.GetObject("TabCtrl.Location")));
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.Padding = ((System.Drawing.Point)(resources.GetObject("TabCtrl.Padding")));
            this.TabCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TabCtrl.RightToLeft")));
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.ShowToolTips = ((bool)(resources.GetObject("TabCtrl.ShowToolTips")));
            this.TabCtrl.Size = ((System.Drawing.Size)(resources.GetObject("TabCtrl.Size")));
            this.TabCtrl.TabIndex = ((int)(resources.GetObject("TabCtrl.TabIndex")));
            this.TabCtrl.Text = resources.GetString("TabCtrl.Text");
            this.TabCtrl.Visible = ((bool)(resources.GetObject("TabCtrl.Visible")));
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // FuncSetup
            // 
            this.FuncSetup.AccessibleDescription = ((string)(resources.GetObject("FuncSetup.AccessibleDescription")));
            this.FuncSetup.AccessibleName = ((string)(resources.GetObject("FuncSetup.AccessibleName")));
            this.FuncSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FuncSetup.Anchor")));
            this.FuncSetup.AutoScroll = ((bool)(resources.GetObject("FuncSetup.AutoScroll")));
            this.FuncSetup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("FuncSetup.AutoScrollMargin")));
            this.FuncSetup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("FuncSetup.AutoScrollMinSize")));
            this.FuncSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FuncSetup.BackgroundImage")));
            this.FuncSetup.Controls.Add(this.AliaschkBox);
            this.FuncSetup.Controls.Add(this.CellClearChkBox);
            this.FuncSetup.Controls.Add(this.cellFullAction1);
            this.FuncSetup.Controls.Add(this.deviceSetupCtrl1);
            this.FuncSetup.Controls.Add(this.LayoutSetupgroupBox);
            this.FuncSetup.Controls.Add(this.AliasTextBox);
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
            // AliaschkBox
            // 
            this.AliaschkBox.AccessibleDescription = ((string)(resources.GetObject("AliaschkBox.AccessibleDescription")));
            this.AliaschkBox.AccessibleName = ((string)(resources.GetObject("AliaschkBox.AccessibleName")));
            this.AliaschkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AliaschkBox.Anchor")));
            this.AliaschkBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AliaschkBox.Appearance")));
            this.AliaschkBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AliaschkBox.BackgroundImage")));
            this.AliaschkBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AliaschkBox.CheckAlign")));
            this.AliaschkBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AliaschkBox.Dock")));
            this.AliaschkBox.Enabled = ((bool)(resources.GetObject("AliaschkBox.Enabled")));
            this.AliaschkBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AliaschkBox.FlatStyle")));
            this.AliaschkBox.Font = ((System.Drawing.Font)(resources.GetObject("AliaschkBox.Font")));
            this.AliaschkBox.Image = ((System.Drawing.Image)(resources.GetObject("AliaschkBox.Image")));
            this.AliaschkBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AliaschkBox.ImageAlign")));
            this.AliaschkBox.ImageIndex = ((int)(resources.GetObject("AliaschkBox.ImageIndex")));
            this.AliaschkBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AliaschkBox.ImeMode")));
            this.AliaschkBox.Location = ((System.Drawing.Point)(resources.GetObject("AliaschkBox.Location")));
            this.AliaschkBox.Name = "AliaschkBox";
            this.AliaschkBox.ReplaceRefBook = "";
            this.AliaschkBox.ReplaceRefCell = "Sheet!A1";
            this.AliaschkBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AliaschkBox.RightToLeft")));
            this.AliaschkBox.Size = ((System.Drawing.Size)(resources.GetObject("AliaschkBox.Size")));
            this.AliaschkBox.TabIndex = ((int)(resources.GetObject("AliaschkBox.TabIndex")));
            this.AliaschkBox.Text = resources.GetString("AliaschkBox.Text");
            this.AliaschkBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AliaschkBox.TextAlign")));
            this.AliaschkBox.Visible = ((bool)(resources.GetObject("AliaschkBox.Visible")));
            // 
            // CellClearChkBox
            // 
            this.CellClearChkBox.AccessibleDescription = ((string)(resources.GetObject("CellClearChkBox.AccessibleDescription")));
            this.CellClearChkBox.AccessibleName = ((string)(resources.GetObject("CellClearChkBox.AccessibleName")));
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
            this.cellFullAction1.AccessibleDescription = ((string)(resources.GetObject("cellFullAction1.AccessibleDescription")));
            this.cellFullAction1.AccessibleName = ((string)(resources.GetObject("cellFullAction1.AccessibleName")));
            this.cellFullAction1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cellFullAction1.Anchor")));
            this.cellFullAction1.AutoScroll = ((bool)(resources.GetObject("cellFullAction1.AutoScroll")));
            this.cellFullAction1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("cellFullAction1.AutoScrollMargin")));
            this.cellFullAction1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("cellFullAction1.AutoScrollMinSize")));
            this.cellFullAction1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cellFullAction1.BackgroundImage")));
            this.cellFullAction1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cellFullAction1.Dock")));
            this.cellFullAction1.eFullCellAction = VeldaLor.OCXDefine.tagCellClsBehaviorEnum.CLOSE_AND_GET_CELL;
            this.cellFullAction1.Enabled = ((bool)(resources.GetObject("cellFullAction1.Enabled")));
            this.cellFullAction1.Font = ((System.Drawing.Font)(resources.GetObject("cellFullAction1.Font")));
            this.cellFullAction1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cellFullAction1.ImeMode")));
            this.cellFullAction1.Location = ((System.Drawing.Point)(resources.GetObject("cellFullAction1.Location")));
            this.cellFullAction1.Name = "cellFullAction1";
            this.cellFullAction1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cellFullAction1.RightToLeft")));
            this.cellFullAction1.Size = ((System.Drawing.Size)(resources.GetObject("cellFullAction1.Size")));
            this.cellFullAction1.TabIndex = ((int)(resources.GetObject("cellFullAction1.TabIndex")));
            this.cellFullAction1.Visible = ((bool)(resources.GetObject("cellFullAction1.Visible")));
            this.cellFullAction1.CellFullChanged += new VeldaLor.Dialog.Controls.SendValueEventHandler(this.CellFullAction1Changed);
            // 
            // deviceSetupCtrl1
            // 
            this.deviceSetupCtrl1.AccessibleDescription = ((string)(resources.GetObject("deviceSetupCtrl1.AccessibleDescription")));
            this.deviceSetupCtrl1.AccessibleName = ((string)(resources.GetObject("deviceSetupCtrl1.AccessibleName")));
            this.deviceSetupCtrl1.AddDeviceAddress = false;
            this.deviceSetupCtrl1.AddNodeName = false;
            this.deviceSetupCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("deviceSetupCtrl1.Anchor")));
            this.deviceSetupCtrl1.AutoScroll = ((bool)(resources.GetObject("deviceSetupCtrl1.AutoScroll")));
            this.deviceSetupCtrl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("deviceSetupCtrl1.AutoScrollMargin")));
            this.deviceSetupCtrl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("deviceSetupCtrl1.AutoScrollMinSize")));
            this.deviceSetupCtrl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("deviceSetupCtrl1.BackgroundImage")));
            this.deviceSetupCtrl1.DeviceNumberReadOnly = false;
            this.deviceSetupCtrl1.DeviceType = VeldaLor.OCXDefine.tagDeviceTypeEnum.GP_IN_RCD;
            this.deviceSetupCtrl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("deviceSetupCtrl1.Dock")));
            this.deviceSetupCtrl1.Enabled = ((bool)(resources.GetObject("deviceSetupCtrl1.Enabled")));
            this.deviceSetupCtrl1.Font = ((System.Drawing.Font)(resources.GetObject("deviceSetupCtrl1.Font")));
            this.deviceSetupCtrl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("deviceSetupCtrl1.ImeMode")));
            this.deviceSetupCtrl1.Location = ((System.Drawing.Point)(resources.GetObject("deviceSetupCtrl1.Location")));
            this.deviceSetupCtrl1.Name = "deviceSetupCtrl1";
            this.deviceSetupCtrl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("deviceSetupCtrl1.RightToLeft")));
            this.deviceSetupCtrl1.Size = ((System.Drawing.Size)(resources.GetObject("deviceSetupCtrl1.Size")));
            this.deviceSetupCtrl1.TabIndex = ((int)(resources.GetObject("deviceSetupCtrl1.TabIndex")));
            this.deviceSetupCtrl1.Visible = ((bool)(resources.GetObject("deviceSetupCtrl1.Visible")));
            this.deviceSetupCtrl1.NodeNameAddCheckedChanged += new System.EventHandler(this.NodeNameAddchkBox_Click);
            this.deviceSetupCtrl1.DeviceNumberChanged += new System.EventHandler(this.deviceSetupCtrl1_DeviceNumberChanged);
            this.deviceSetupCtrl1.SymbolAddCheckedChanged += new System.EventHandler(this.SymbolNameAddchkBox_Click);
            // 
            // LayoutSetupgroupBox
            // 
            this.LayoutSetupgroupBox.AccessibleDescription = ((string)(resources.GetObject("LayoutSetupgroupBox.AccessibleDescription")));
            this.LayoutSetupgroupBox.AccessibleName = ((string)(resources.GetObject("LayoutSetupgroupBox.AccessibleName")));
            this.LayoutSetupgroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LayoutSetupgroupBox.Anchor")));
            this.LayoutSetupgroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LayoutSetupgroupBox.BackgroundImage")));
            this.LayoutSetupgroupBox.Controls.Add(this.timeStampSetupCtrl1);
            this.LayoutSetupgroupBox.Controls.Add(this.RawUpDown);
            this.LayoutSetupgroupBox.Controls.Add(this.Rawlabel);
            this.LayoutSetupgroupBox.Controls.Add(this.Columnlabel);
            this.LayoutSetupgroupBox.Controls.Add(this.ColumnUpDown);
            this.LayoutSetupgroupBox.Controls.Add(this.GrupLayoutAttentionLabel);
            this.LayoutSetupgroupBox.Controls.Add(this.LoggingNumUpDown);
            this.LayoutSetupgroupBox.Controls.Add(this.LoggingNumlabel);
            this.LayoutSetupgroupBox.Controls.Add(this.VerticalBtn);
            this.LayoutSetupgroupBox.Controls.Add(this.Patternlabel);
            this.LayoutSetupgroupBox.Controls.Add(this.HorizontalBtn);
            this.LayoutSetupgroupBox.Controls.Add(this.CellSplitExplainlabel);
            this.LayoutSetupgroupBox.Controls.Add(this.CellRangeGRBox);
            this.LayoutSetupgroupBox.Controls.Add(this.cellRangeSelectCtrl);
            this.LayoutSetupgroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LayoutSetupgroupBox.Dock")));
            this.LayoutSetupgroupBox.Enabled = ((bool)(resources.GetObject("LayoutSetupgroupBox.Enabled")));
            this.LayoutSetupgroupBox.Font = ((System.Drawing.Font)(resources.GetObject("LayoutSetupgroupBox.Font")));
            this.LayoutSetupgroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LayoutSetupgroupBox.ImeMode")));
            this.LayoutSetupgroupBox.Location = ((System.Drawing.Point)(resources.GetObject("LayoutSetupgroupBox.Location")));
            this.LayoutSetupgroupBox.Name = "LayoutSetupgroupBox";
            this.LayoutSetupgroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LayoutSetupgroupBox.RightToLeft")));
            this.LayoutSetupgroupBox.Size = ((System.Drawing.Size)(resources.GetObject("LayoutSetupgroupBox.Size")));
            this.LayoutSetupgroupBox.TabIndex = ((int)(resources.GetObject("LayoutSetupgroupBox.TabIndex")));
            this.LayoutSetupgroupBox.TabStop = false;
            this.LayoutSetupgroupBox.Text = resources.GetString("LayoutSetupgroupBox.Text");
            this.LayoutSetupgroupBox.Visible = ((bool)(resources.GetObject("LayoutSetupgroupBox.Visible")));
            // 
            // timeStampSetupCtrl1
            // 
            this.timeStampSetupCtrl1.AccessibleDescription = ((string)(resources.GetObject("timeStampSetupCtrl1.AccessibleDescription")));
            this.timeStampSetupCtrl1.AccessibleName = ((string)(resources.GetObject("timeStampSetupCtrl1.AccessibleName")));
            this.timeStampSetupCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("timeStampSetupCtrl1.Anchor")));
            this.timeStampSetupCtrl1.AutoScroll = ((bool)(resources.GetObject("timeStampSetupCtrl1.AutoScroll")));
            this.timeStampSetupCtrl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("timeStampSetupCtrl1.AutoScrollMargin")));
            this.timeStampSetupCtrl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("timeStampSetupCtrl1.AutoScrollMinSize")));
            this.timeStampSetupCtrl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("timeStampSetupCtrl1.BackgroundImage")));
            this.timeStampSetupCtrl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("timeStampSetupCtrl1.Dock")));
            this.timeStampSetupCtrl1.Enabled = ((bool)(resources.GetObject("timeStampSetupCtrl1.Enabled")));
            this.timeStampSetupCtrl1.EndTimeStamp = false;
            this.timeStampSetupCtrl1.Font = ((System.Drawing.Font)(resources.GetObject("timeStampSetupCtrl1.Font")));
            this.timeStampSetupCtrl1.HeadTimeStamp = false;
            this.timeStampSetupCtrl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("timeStampSetupCtrl1.ImeMode")));
            this.timeStampSetupCtrl1.Location = ((System.Drawing.Point)(resources.GetObject("timeStampSetupCtrl1.Location")));
            this.timeStampSetupCtrl1.Name = "timeStampSetupCtrl1";
            this.timeStampSetupCtrl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("timeStampSetupCtrl1.RightToLeft")));
            this.timeStampSetupCtrl1.Size = ((System.Drawing.Size)(resources.GetObject("timeStampSetupCtrl1.Size")));
            this.timeStampSetupCtrl1.TabIndex = ((int)(resources.GetObject("timeStampSetupCtrl1.TabIndex")));
            this.timeStampSetupCtrl1.TimeLocation = VeldaLor.OCXDefine.tagTimeLocationEnum.HORIZONTAL;
            this.timeStampSetupCtrl1.Visible = ((bool)(resources.GetObject("timeStampSetupCtrl1.Visible")));
            this.timeStampSetupCtrl1.OnChangeTimePosition += new System.EventHandler(this.timeStampSetupCtrl1_OnChangeTimePosition);
            // 
            // RawUpDown
            // 
            this.RawUpDown.AccessibleDescription = ((string)(resources.GetObject("RawUpDown.AccessibleDescription")));
            this.RawUpDown.AccessibleName = ((string)(resources.GetObject("RawUpDown.AccessibleName")));
            this.RawUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RawUpDown.Anchor")));
            this.RawUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RawUpDown.Dock")));
            this.RawUpDown.Enabled = ((bool)(resources.GetObject("RawUpDown.Enabled")));
            this.RawUpDown.Font = ((System.Drawing.Font)(resources.GetObject("RawUpDown.Font")));
            this.RawUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RawUpDown.ImeMode")));
            this.RawUpDown.Location = ((System.Drawing.Point)(resources.GetObject("RawUpDown.Location")));
            this.RawUpDown.Maximum = new decimal(new int[] {
            1498,
            0,
            0,
            0});
            this.RawUpDown.Name = "RawUpDown";
            this.RawUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RawUpDown.RightToLeft")));
            this.RawUpDown.Size = ((System.Drawing.Size)(resources.GetObject("RawUpDown.Size")));
            this.RawUpDown.TabIndex = ((int)(resources.GetObject("RawUpDown.TabIndex")));
            this.RawUpDown.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("RawUpDown.TextAlign")));
            this.RawUpDown.ThousandsSeparator = ((bool)(resources.GetObject("RawUpDown.ThousandsSeparator")));
            this.RawUpDown.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("RawUpDown.UpDownAlign")));
            this.RawUpDown.Visible = ((bool)(resources.GetObject("RawUpDown.Visible")));
            this.RawUpDown.ValueChanged += new System.EventHandler(this.CellSpace_ValueChanged);
            this.RawUpDown.Leave += new System.EventHandler(this.ColumnAndRowUpDown_Leave);
            // 
            // Rawlabel
            // 
            this.Rawlabel.AccessibleDescription = ((string)(resources.GetObject("Rawlabel.AccessibleDescription")));
            this.Rawlabel.AccessibleName = ((string)(resources.GetObject("Rawlabel.AccessibleName")));
            this.Rawlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Rawlabel.Anchor")));
            this.Rawlabel.AutoSize = ((bool)(resources.GetObject("Rawlabel.AutoSize")));
            this.Rawlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Rawlabel.Dock")));
            this.Rawlabel.Enabled = ((bool)(resources.GetObject("Rawlabel.Enabled")));
            this.Rawlabel.Font = ((System.Drawing.Font)(resources.GetObject("Rawlabel.Font")));
            this.Rawlabel.Image = ((System.Drawing.Image)(resources.GetObject("Rawlabel.Image")));
            this.Rawlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Rawlabel.ImageAlign")));
            this.Rawlabel.ImageIndex = ((int)(resources.GetObject("Rawlabel.ImageIndex")));
            this.Rawlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Rawlabel.ImeMode")));
            this.Rawlabel.Location = ((System.Drawing.Point)(resources.GetObject("Rawlabel.Location")));
            this.Rawlabel.Name = "Rawlabel";
            this.Rawlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Rawlabel.RightToLeft")));
            this.Rawlabel.Size = ((System.Drawing.Size)(resources.GetObject("Rawlabel.Size")));
            this.Rawlabel.TabIndex = ((int)(resources.GetObject("Rawlabel.TabIndex")));
            this.Rawlabel.Text = resources.GetString("Rawlabel.Text");
            this.Rawlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Rawlabel.TextAlign")));
            this.Rawlabel.Visible = ((bool)(resources.GetObject("Rawlabel.Visible")));
            // 
            // Columnlabel
            // 
            this.Columnlabel.AccessibleDescription = ((string)(resources.GetObject("Columnlabel.AccessibleDescription")));
            this.Columnlabel.AccessibleName = ((string)(resources.GetObject("Columnlabel.AccessibleName")));
            this.Columnlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Columnlabel.Anchor")));
            this.Columnlabel.AutoSize = ((bool)(resources.GetObject("Columnlabel.AutoSize")));
            this.Columnlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Columnlabel.Dock")));
            this.Columnlabel.Enabled = ((bool)(resources.GetObject("Columnlabel.Enabled")));
            this.Columnlabel.Font = ((System.Drawing.Font)(resources.GetObject("Columnlabel.Font")));
            this.Columnlabel.Image = ((System.Drawing.Image)(resources.GetObject("Columnlabel.Image")));
            this.Columnlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Columnlabel.ImageAlign")));
            this.Columnlabel.ImageIndex = ((int)(resources.GetObject("Columnlabel.ImageIndex")));
            this.Columnlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Columnlabel.ImeMode")));
            this.Columnlabel.Location = ((System.Drawing.Point)(resources.GetObject("Columnlabel.Location")));
            this.Columnlabel.Name = "Columnlabel";
            this.Columnlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Columnlabel.RightToLeft")));
            this.Columnlabel.Size = ((System.Drawing.Size)(resources.GetObject("Columnlabel.Size")));
            this.Columnlabel.TabIndex = ((int)(resources.GetObject("Columnlabel.TabIndex")));
            this.Columnlabel.Text = resources.GetString("Columnlabel.Text");
            this.Columnlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Columnlabel.TextAlign")));
            this.Columnlabel.Visible = ((bool)(resources.GetObject("Columnlabel.Visible")));
            // 
            // ColumnUpDown
            // 
            this.ColumnUpDown.AccessibleDescription = ((string)(resources.GetObject("ColumnUpDown.AccessibleDescription")));
            this.ColumnUpDown.AccessibleName = ((string)(resources.GetObject("ColumnUpDown.AccessibleName")));
            this.ColumnUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ColumnUpDown.Anchor")));
            this.ColumnUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ColumnUpDown.Dock")));
            this.ColumnUpDown.Enabled = ((bool)(resources.GetObject("ColumnUpDown.Enabled")));
            this.ColumnUpDown.Font = ((System.Drawing.Font)(resources.GetObject("ColumnUpDown.Font")));
            this.ColumnUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ColumnUpDown.ImeMode")));
            this.ColumnUpDown.Location = ((System.Drawing.Point)(resources.GetObject("ColumnUpDown.Location")));
            this.ColumnUpDown.Maximum = new decimal(new int[] {
            253,
            0,
            0,
            0});
            this.ColumnUpDown.Name = "ColumnUpDown";
            this.ColumnUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ColumnUpDown.RightToLeft")));
            this.ColumnUpDown.Size = ((System.Drawing.Size)(resources.GetObject("ColumnUpDown.Size")));
            this.ColumnUpDown.TabIndex = ((int)(resources.GetObject("ColumnUpDown.TabIndex")));
            this.ColumnUpDown.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ColumnUpDown.TextAlign")));
            this.ColumnUpDown.ThousandsSeparator = ((bool)(resources.GetObject("ColumnUpDown.ThousandsSeparator")));
            this.ColumnUpDown.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("ColumnUpDown.UpDownAlign")));
            this.ColumnUpDown.Visible = ((bool)(resources.GetObject("ColumnUpDown.Visible")));
            this.ColumnUpDown.ValueChanged += new System.EventHandler(this.CellSpace_ValueChanged);
            this.ColumnUpDown.Leave += new System.EventHandler(this.ColumnAndRowUpDown_Leave);
            // 
            // GrupLayoutAttentionLabel
            // 
            this.GrupLayoutAttentionLabel.AccessibleDescription = ((string)(resources.GetObject("GrupLayoutAttentionLabel.AccessibleDescription")));
            this.GrupLayoutAttentionLabel.AccessibleName = ((string)(resources.GetObject("GrupLayoutAttentionLabel.AccessibleName")));
            this.GrupLayoutAttentionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GrupLayoutAttentionLabel.Anchor")));
            this.GrupLayoutAttentionLabel.AutoSize = ((bool)(resources.GetObject("GrupLayoutAttentionLabel.AutoSize")));
            this.GrupLayoutAttentionLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GrupLayoutAttentionLabel.Dock")));
            this.GrupLayoutAttentionLabel.Enabled = ((bool)(resources.GetObject("GrupLayoutAttentionLabel.Enabled")));
            this.GrupLayoutAttentionLabel.Font = ((System.Drawing.Font)(resources.GetObject("GrupLayoutAttentionLabel.Font")));
            this.GrupLayoutAttentionLabel.Image = ((System.Drawing.Image)(resources.GetObject("GrupLayoutAttentionLabel.Image")));
            this.GrupLayoutAttentionLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("GrupLayoutAttentionLabel.ImageAlign")));
            this.GrupLayoutAttentionLabel.ImageIndex = ((int)(resources.GetObject("GrupLayoutAttentionLabel.ImageIndex")));
            this.GrupLayoutAttentionLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GrupLayoutAttentionLabel.ImeMode")));
            this.GrupLayoutAttentionLabel.Location = ((System.Drawing.Point)(resources.GetObject("GrupLayoutAttentionLabel.Location")));
            this.GrupLayoutAttentionLabel.Name = "GrupLayoutAttentionLabel";
            this.GrupLayoutAttentionLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GrupLayoutAttentionLabel.RightToLeft")));
            this.GrupLayoutAttentionLabel.Size = ((System.Drawing.Size)(resources.GetObject("GrupLayoutAttentionLabel.Size")));
            this.GrupLayoutAttentionLabel.TabIndex = ((int)(resources.GetObject("GrupLayoutAttentionLabel.TabIndex")));
            this.GrupLayoutAttentionLabel.Text = resources.GetString("GrupLayoutAttentionLabel.Text");
            this.GrupLayoutAttentionLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("GrupLayoutAttentionLabel.TextAlign")));
            this.GrupLayoutAttentionLabel.Visible = ((bool)(resources.GetObject("GrupLayoutAttentionLabel.Visible")));
            // 
            // LoggingNumUpDown
            // 
            this.LoggingNumUpDown.AccessibleDescription = ((string)(resources.GetObject("LoggingNumUpDown.AccessibleDescription")));
            this.LoggingNumUpDown.AccessibleName = ((string)(resources.GetObject("LoggingNumUpDown.AccessibleName")));
            this.LoggingNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LoggingNumUpDown.Anchor")));
            this.LoggingNumUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LoggingNumUpDown.Dock")));
            this.LoggingNumUpDown.Enabled = ((bool)(resources.GetObject("LoggingNumUpDown.Enabled")));
            this.LoggingNumUpDown.Font = ((System.Drawing.Font)(resources.GetObject("LoggingNumUpDown.Font")));
            this.LoggingNumUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LoggingNumUpDown.ImeMode")));
            this.LoggingNumUpDown.Location = ((System.Drawing.Point)(resources.GetObject("LoggingNumUpDown.Location")));
            this.LoggingNumUpDown.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.LoggingNumUpDown.Name = "LoggingNumUpDown";
            this.LoggingNumUpDown.ReadOnly = true;
            this.LoggingNumUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LoggingNumUpDown.RightToLeft")));
            this.LoggingNumUpDown.Size = ((System.Drawing.Size)(resources.GetObject("LoggingNumUpDown.Size")));
            this.LoggingNumUpDown.TabIndex = ((int)(resources.GetObject("LoggingNumUpDown.TabIndex")));
            this.LoggingNumUpDown.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("LoggingNumUpDown.TextAlign")));
            this.LoggingNumUpDown.ThousandsSeparator = ((bool)(resources.GetObject("LoggingNumUpDown.ThousandsSeparator")));
            this.LoggingNumUpDown.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("LoggingNumUpDown.UpDownAlign")));
            this.LoggingNumUpDown.Visible = ((bool)(resources.GetObject("LoggingNumUpDown.Visible")));
            // 
            // LoggingNumlabel
            // 
            this.LoggingNumlabel.AccessibleDescription = ((string)(resources.GetObject("LoggingNumlabel.AccessibleDescription")));
            this.LoggingNumlabel.AccessibleName = ((string)(resources.GetObject("LoggingNumlabel.AccessibleName")));
            this.LoggingNumlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LoggingNumlabel.Anchor")));
            this.LoggingNumlabel.AutoSize = ((bool)(resources.GetObject("LoggingNumlabel.AutoSize")));
            this.LoggingNumlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LoggingNumlabel.Dock")));
            this.LoggingNumlabel.Enabled = ((bool)(resources.GetObject("LoggingNumlabel.Enabled")));
            this.LoggingNumlabel.Font = ((System.Drawing.Font)(resources.GetObject("LoggingNumlabel.Font")));
            this.LoggingNumlabel.Image = ((System.Drawing.Image)(resources.GetObject("LoggingNumlabel.Image")));
            this.LoggingNumlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LoggingNumlabel.ImageAlign")));
            this.LoggingNumlabel.ImageIndex = ((int)(resources.GetObject("LoggingNumlabel.ImageIndex")));
            this.LoggingNumlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LoggingNumlabel.ImeMode")));
            this.LoggingNumlabel.Location = ((System.Drawing.Point)(resources.GetObject("LoggingNumlabel.Location")));
            this.LoggingNumlabel.Name = "LoggingNumlabel";
            this.LoggingNumlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LoggingNumlabel.RightToLeft")));
            this.LoggingNumlabel.Size = ((System.Drawing.Size)(resources.GetObject("LoggingNumlabel.Size")));
            this.LoggingNumlabel.TabIndex = ((int)(resources.GetObject("LoggingNumlabel.TabIndex")));
            this.LoggingNumlabel.Text = resources.GetString("LoggingNumlabel.Text");
            this.LoggingNumlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LoggingNumlabel.TextAlign")));
            this.LoggingNumlabel.Visible = ((bool)(resources.GetObject("LoggingNumlabel.Visible")));
            // 
            // VerticalBtn
            // 
            this.VerticalBtn.AccessibleDescription = ((string)(resources.GetObject("VerticalBtn.AccessibleDescription")));
            this.VerticalBtn.AccessibleName = ((string)(resources.GetObject("VerticalBtn.AccessibleName")));
            this.VerticalBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("VerticalBtn.Anchor")));
            this.VerticalBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("VerticalBtn.Appearance")));
            this.VerticalBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VerticalBtn.BackgroundImage")));
            this.VerticalBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("VerticalBtn.CheckAlign")));
            this.VerticalBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("VerticalBtn.Dock")));
            this.VerticalBtn.Enabled = ((bool)(resources.GetObject("VerticalBtn.Enabled")));
            this.VerticalBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("VerticalBtn.FlatStyle")));
            this.VerticalBtn.Font = ((System.Drawing.Font)(resources.GetObject("VerticalBtn.Font")));
            this.VerticalBtn.Image = ((System.Drawing.Image)(resources.GetObject("VerticalBtn.Image")));
            this.VerticalBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("VerticalBtn.ImageAlign")));
            this.VerticalBtn.ImageIndex = ((int)(resources.GetObject("VerticalBtn.ImageIndex")));
            this.VerticalBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("VerticalBtn.ImeMode")));
            this.VerticalBtn.Location = ((System.Drawing.Point)(resources.GetObject("VerticalBtn.Location")));
            this.VerticalBtn.Name = "VerticalBtn";
            this.VerticalBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("VerticalBtn.RightToLeft")));
            this.VerticalBtn.Size = ((System.Drawing.Size)(resources.GetObject("VerticalBtn.Size")));
            this.VerticalBtn.TabIndex = ((int)(resources.GetObject("VerticalBtn.TabIndex")));
            this.VerticalBtn.Text = resources.GetString("VerticalBtn.Text");
            this.VerticalBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("VerticalBtn.TextAlign")));
            this.VerticalBtn.Visible = ((bool)(resources.GetObject("VerticalBtn.Visible")));
            this.VerticalBtn.Click += new System.EventHandler(this.DirectChgBtn_Click);
            // 
            // Patternlabel
            // 
            this.Patternlabel.AccessibleDescription = ((string)(resources.GetObject("Patternlabel.AccessibleDescription")));
            this.Patternlabel.AccessibleName = ((string)(resources.GetObject("Patternlabel.AccessibleName")));
            this.Patternlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Patternlabel.Anchor")));
            this.Patternlabel.AutoSize = ((bool)(resources.GetObject("Patternlabel.AutoSize")));
            this.Patternlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Patternlabel.Dock")));
            this.Patternlabel.Enabled = ((bool)(resources.GetObject("Patternlabel.Enabled")));
            this.Patternlabel.Font = ((System.Drawing.Font)(resources.GetObject("Patternlabel.Font")));
            this.Patternlabel.Image = ((System.Drawing.Image)(resources.GetObject("Patternlabel.Image")));
            this.Patternlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Patternlabel.ImageAlign")));
            this.Patternlabel.ImageIndex = ((int)(resources.GetObject("Patternlabel.ImageIndex")));
            this.Patternlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Patternlabel.ImeMode")));
            this.Patternlabel.Location = ((System.Drawing.Point)(resources.GetObject("Patternlabel.Location")));
            this.Patternlabel.Name = "Patternlabel";
            this.Patternlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Patternlabel.RightToLeft")));
            this.Patternlabel.Size = ((System.Drawing.Size)(resources.GetObject("Patternlabel.Size")));
            this.Patternlabel.TabIndex = ((int)(resources.GetObject("Patternlabel.TabIndex")));
            this.Patternlabel.Text = resources.GetString("Patternlabel.Text");
            this.Patternlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Patternlabel.TextAlign")));
            this.Patternlabel.Visible = ((bool)(resources.GetObject("Patternlabel.Visible")));
            // 
            // HorizontalBtn
            // 
            this.HorizontalBtn.AccessibleDescription = ((string)(resources.GetObject("HorizontalBtn.AccessibleDescription")));
            this.HorizontalBtn.AccessibleName = ((string)(resources.GetObject("HorizontalBtn.AccessibleName")));
            this.HorizontalBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("HorizontalBtn.Anchor")));
            this.HorizontalBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("HorizontalBtn.Appearance")));
            this.HorizontalBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HorizontalBtn.BackgroundImage")));
            this.HorizontalBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HorizontalBtn.CheckAlign")));
            this.HorizontalBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("HorizontalBtn.Dock")));
            this.HorizontalBtn.Enabled = ((bool)(resources.GetObject("HorizontalBtn.Enabled")));
            this.HorizontalBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("HorizontalBtn.FlatStyle")));
            this.HorizontalBtn.Font = ((System.Drawing.Font)(resources.GetObject("HorizontalBtn.Font")));
            this.HorizontalBtn.Image = ((System.Drawing.Image)(resources.GetObject("HorizontalBtn.Image")));
            this.HorizontalBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HorizontalBtn.ImageAlign")));
            this.HorizontalBtn.ImageIndex = ((int)(resources.GetObject("HorizontalBtn.ImageIndex")));
            this.HorizontalBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("HorizontalBtn.ImeMode")));
            this.HorizontalBtn.Location = ((System.Drawing.Point)(resources.GetObject("HorizontalBtn.Location")));
            this.HorizontalBtn.Name = "HorizontalBtn";
            this.HorizontalBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("HorizontalBtn.RightToLeft")));
            this.HorizontalBtn.Size = ((System.Drawing.Size)(resources.GetObject("HorizontalBtn.Size")));
            this.HorizontalBtn.TabIndex = ((int)(resources.GetObject("HorizontalBtn.TabIndex")));
            this.HorizontalBtn.Text = resources.GetString("HorizontalBtn.Text");
            this.HorizontalBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HorizontalBtn.TextAlign")));
            this.HorizontalBtn.Visible = ((bool)(resources.GetObject("HorizontalBtn.Visible")));
            this.HorizontalBtn.Click += new System.EventHandler(this.DirectChgBtn_Click);
            // 
            // CellSplitExplainlabel
            // 
            this.CellSplitExplainlabel.AccessibleDescription = ((string)(resources.GetObject("CellSplitExplainlabel.AccessibleDescription")));
            this.CellSplitExplainlabel.AccessibleName = ((string)(resources.GetObject("CellSplitExplainlabel.AccessibleName")));
            this.CellSplitExplainlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellSplitExplainlabel.Anchor")));
            this.CellSplitExplainlabel.AutoSize = ((bool)(resources.GetObject("CellSplitExplainlabel.AutoSize")));
            this.CellSplitExplainlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellSplitExplainlabel.Dock")));
            this.CellSplitExplainlabel.Enabled = ((bool)(resources.GetObject("CellSplitExplainlabel.Enabled")));
            this.CellSplitExplainlabel.Font = ((System.Drawing.Font)(resources.GetObject("CellSplitExplainlabel.Font")));
            this.CellSplitExplainlabel.Image = ((System.Drawing.Image)(resources.GetObject("CellSplitExplainlabel.Image")));
            this.CellSplitExplainlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellSplitExplainlabel.ImageAlign")));
            this.CellSplitExplainlabel.ImageIndex = ((int)(resources.GetObject("CellSplitExplainlabel.ImageIndex")));
            this.CellSplitExplainlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellSplitExplainlabel.ImeMode")));
            this.CellSplitExplainlabel.Location = ((System.Drawing.Point)(resources.GetObject("CellSplitExplainlabel.Location")));
            this.CellSplitExplainlabel.Name = "CellSplitExplainlabel";
            this.CellSplitExplainlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellSplitExplainlabel.RightToLeft")));
            this.CellSplitExplainlabel.Size = ((System.Drawing.Size)(resources.GetObject("CellSplitExplainlabel.Size")));
            this.CellSplitExplainlabel.TabIndex = ((int)(resources.GetObject("CellSplitExplainlabel.TabIndex")));
            this.CellSplitExplainlabel.Text = resources.GetString("CellSplitExplainlabel.Text");
            this.CellSplitExplainlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellSplitExplainlabel.TextAlign")));
            this.CellSplitExplainlabel.Visible = ((bool)(resources.GetObject("CellSplitExplainlabel.Visible")));
            // 
            // CellRangeGRBox
            // 
            this.CellRangeGRBox.AccessibleDescription = ((string)(resources.GetObject("CellRangeGRBox.AccessibleDescription")));
            this.CellRangeGRBox.AccessibleName = ((string)(resources.GetObject("CellRangeGRBox.AccessibleName")));
            this.CellRangeGRBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellRangeGRBox.Anchor")));
            this.CellRangeGRBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CellRangeGRBox.BackgroundImage")));
            this.CellRangeGRBox.Controls.Add(this.vhArrowLabel1);
            this.CellRangeGRBox.Controls.Add(this.SampleImgLabel);
            this.CellRangeGRBox.Controls.Add(this.SampleViewlabel);
            this.CellRangeGRBox.Controls.Add(this.SampleImgExpalinLabel);
            this.CellRangeGRBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellRangeGRBox.Dock")));
            this.CellRangeGRBox.Enabled = ((bool)(resources.GetObject("CellRangeGRBox.Enabled")));
            this.CellRangeGRBox.Font = ((System.Drawing.Font)(resources.GetObject("CellRangeGRBox.Font")));
            this.CellRangeGRBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellRangeGRBox.ImeMode")));
            this.CellRangeGRBox.Location = ((System.Drawing.Point)(resources.GetObject("CellRangeGRBox.Location")));
            this.CellRangeGRBox.Name = "CellRangeGRBox";
            this.CellRangeGRBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellRangeGRBox.RightToLeft")));
            this.CellRangeGRBox.Size = ((System.Drawing.Size)(resources.GetObject("CellRangeGRBox.Size")));
            this.CellRangeGRBox.TabIndex = ((int)(resources.GetObject("CellRangeGRBox.TabIndex")));
            this.CellRangeGRBox.TabStop = false;
            this.CellRangeGRBox.Text = resources.GetString("CellRangeGRBox.Text");
            this.CellRangeGRBox.Visible = ((bool)(resources.GetObject("CellRangeGRBox.Visible")));
            // 
            // vhArrowLabel1
            // 
            this.vhArrowLabel1.AccessibleDescription = ((string)(resources.GetObject("vhArrowLabel1.AccessibleDescription")));
            this.vhArrowLabel1.AccessibleName = ((string)(resources.GetObject("vhArrowLabel1.AccessibleName")));
            this.vhArrowLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("vhArrowLabel1.Anchor")));
            this.vhArrowLabel1.ArrowRateOfCtrl = 20;
            this.vhArrowLabel1.AutoSize = ((bool)(resources.GetObject("vhArrowLabel1.AutoSize")));
            this.vhArrowLabel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(255)));
            this.vhArrowLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("vhArrowLabel1.Dock")));
            this.vhArrowLabel1.Enabled = ((bool)(resources.GetObject("vhArrowLabel1.Enabled")));
            this.vhArrowLabel1.Font = ((System.Drawing.Font)(resources.GetObject("vhArrowLabel1.Font")));
            this.vhArrowLabel1.Image = ((System.Drawing.Image)(resources.GetObject("vhArrowLabel1.Image")));
            this.vhArrowLabel1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("vhArrowLabel1.ImageAlign")));
            this.vhArrowLabel1.ImageIndex = ((int)(resources.GetObject("vhArrowLabel1.ImageIndex")));
            this.vhArrowLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("vhArrowLabel1.ImeMode")));
            this.vhArrowLabel1.Location = ((System.Drawing.Point)(resources.GetObject("vhArrowLabel1.Location")));
            this.vhArrowLabel1.Name = "vhArrowLabel1";
            this.vhArrowLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("vhArrowLabel1.RightToLeft")));
            this.vhArrowLabel1.Size = ((System.Drawing.Size)(resources.GetObject("vhArrowLabel1.Size")));
            this.vhArrowLabel1.TabIndex = ((int)(resources.GetObject("vhArrowLabel1.TabIndex")));
            this.vhArrowLabel1.Text = resources.GetString("vhArrowLabel1.Text");
            this.vhArrowLabel1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("vhArrowLabel1.TextAlign")));
            this.vhArrowLabel1.VHType = ((short)(0));
            this.vhArrowLabel1.Visible = ((bool)(resources.GetObject("vhArrowLabel1.Visible")));
            // 
            // SampleImgLabel
            // 
            this.SampleImgLabel.AccessibleDescription = ((string)(resources.GetObject("SampleImgLabel.AccessibleDescription")));
            this.SampleImgLabel.AccessibleName = ((string)(resources.GetObject("SampleImgLabel.AccessibleName")));
            this.SampleImgLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SampleImgLabel.Anchor")));
            this.SampleImgLabel.AutoSize = ((bool)(resources.GetObject("SampleImgLabel.AutoSize")));
            this.SampleImgLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SampleImgLabel.Dock")));
            this.SampleImgLabel.Enabled = ((bool)(resources.GetObject("SampleImgLabel.Enabled")));
            this.SampleImgLabel.Font = ((System.Drawing.Font)(resources.GetObject("SampleImgLabel.Font")));
            this.SampleImgLabel.Image = ((System.Drawing.Image)(resources.GetObject("SampleImgLabel.Image")));
            this.SampleImgLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleImgLabel.ImageAlign")));
            this.SampleImgLabel.ImageIndex = ((int)(resources.GetObject("SampleImgLabel.ImageIndex")));
            this.SampleImgLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SampleImgLabel.ImeMode")));
            this.SampleImgLabel.Location = ((System.Drawing.Point)(resources.GetObject("SampleImgLabel.Location")));
            this.SampleImgLabel.Name = "SampleImgLabel";
            this.SampleImgLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SampleImgLabel.RightToLeft")));
            this.SampleImgLabel.Size = ((System.Drawing.Size)(resources.GetObject("SampleImgLabel.Size")));
            this.SampleImgLabel.TabIndex = ((int)(resources.GetObject("SampleImgLabel.TabIndex")));
            this.SampleImgLabel.Text = resources.GetString("SampleImgLabel.Text");
            this.SampleImgLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleImgLabel.TextAlign")));
            this.SampleImgLabel.Visible = ((bool)(resources.GetObject("SampleImgLabel.Visible")));
            // 
            // SampleViewlabel
            // 
            this.SampleViewlabel.AccessibleDescription = ((string)(resources.GetObject("SampleViewlabel.AccessibleDescription")));
            this.SampleViewlabel.AccessibleName = ((string)(resources.GetObject("SampleViewlabel.AccessibleName")));
            this.SampleViewlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SampleViewlabel.Anchor")));
            this.SampleViewlabel.AutoSize = ((bool)(resources.GetObject("SampleViewlabel.AutoSize")));
            this.SampleViewlabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SampleViewlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SampleViewlabel.Dock")));
            this.SampleViewlabel.Enabled = ((bool)(resources.GetObject("SampleViewlabel.Enabled")));
            this.SampleViewlabel.Font = ((System.Drawing.Font)(resources.GetObject("SampleViewlabel.Font")));
            this.SampleViewlabel.Image = ((System.Drawing.Image)(resources.GetObject("SampleViewlabel.Image")));
            this.SampleViewlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleViewlabel.ImageAlign")));
            this.SampleViewlabel.ImageIndex = ((int)(resources.GetObject("SampleViewlabel.ImageIndex")));
            this.SampleViewlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SampleViewlabel.ImeMode")));
            this.SampleViewlabel.Location = ((System.Drawing.Point)(resources.GetObject("SampleViewlabel.Location")));
            this.SampleViewlabel.Name = "SampleViewlabel";
            this.SampleViewlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SampleViewlabel.RightToLeft")));
            this.SampleViewlabel.Size = ((System.Drawing.Size)(resources.GetObject("SampleViewlabel.Size")));
            this.SampleViewlabel.TabIndex = ((int)(resources.GetObject("SampleViewlabel.TabIndex")));
            this.SampleViewlabel.Text = resources.GetString("SampleViewlabel.Text");
            this.SampleViewlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleViewlabel.TextAlign")));
            this.SampleViewlabel.Visible = ((bool)(resources.GetObject("SampleViewlabel.Visible")));
            // 
            // SampleImgExpalinLabel
            // 
            this.SampleImgExpalinLabel.AccessibleDescription = ((string)(resources.GetObject("SampleImgExpalinLabel.AccessibleDescription")));
            this.SampleImgExpalinLabel.AccessibleName = ((string)(resources.GetObject("SampleImgExpalinLabel.AccessibleName")));
            this.SampleImgExpalinLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SampleImgExpalinLabel.Anchor")));
            this.SampleImgExpalinLabel.AutoSize = ((bool)(resources.GetObject("SampleImgExpalinLabel.AutoSize")));
            this.SampleImgExpalinLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SampleImgExpalinLabel.Dock")));
            this.SampleImgExpalinLabel.Enabled = ((bool)(resources.GetObject("SampleImgExpalinLabel.Enabled")));
            this.SampleImgExpalinLabel.Font = ((System.Drawing.Font)(resources.GetObject("SampleImgExpalinLabel.Font")));
            this.SampleImgExpalinLabel.Image = ((System.Drawing.Image)(resources.GetObject("SampleImgExpalinLabel.Image")));
            this.SampleImgExpalinLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleImgExpalinLabel.ImageAlign")));
            this.SampleImgExpalinLabel.ImageIndex = ((int)(resources.GetObject("SampleImgExpalinLabel.ImageIndex")));
            this.SampleImgExpalinLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SampleImgExpalinLabel.ImeMode")));
            this.SampleImgExpalinLabel.Location = ((System.Drawing.Point)(resources.GetObject("SampleImgExpalinLabel.Location")));
            this.SampleImgExpalinLabel.Name = "SampleImgExpalinLabel";
            this.SampleImgExpalinLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SampleImgExpalinLabel.RightToLeft")));
            this.SampleImgExpalinLabel.Size = ((System.Drawing.Size)(resources.GetObject("SampleImgExpalinLabel.Size")));
            this.SampleImgExpalinLabel.TabIndex = ((int)(resources.GetObject("SampleImgExpalinLabel.TabIndex")));
            this.SampleImgExpalinLabel.Text = resources.GetString("SampleImgExpalinLabel.Text");
            this.SampleImgExpalinLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleImgExpalinLabel.TextAlign")));
            this.SampleImgExpalinLabel.Visible = ((bool)(resources.GetObject("SampleImgExpalinLabel.Visible")));
            // 
            // cellRangeSelectCtrl
            // 
            this.cellRangeSelectCtrl.AccessibleDescription = ((string)(resources.GetObject("cellRangeSelectCtrl.AccessibleDescription")));
            this.cellRangeSelectCtrl.AccessibleName = ((string)(resources.GetObject("cellRangeSelectCtrl.AccessibleName")));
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
            this.cellRangeSelectCtrl.TitleText = "対象セル範囲";
            this.cellRangeSelectCtrl.Visible = ((bool)(resources.GetObject("cellRangeSelectCtrl.Visible")));
            this.cellRangeSelectCtrl.OnChangeCellRange += new VeldaLor.Dialog.Controls.SendStringEventHandler(this.cellRangeSelectCtrl_OnChangeCellRange);
            // 
            // AliasTextBox
            // 
            this.AliasTextBox.AccessibleDescription = ((string)(resources.GetObject("AliasTextBox.AccessibleDescription")));
            this.AliasTextBox.AccessibleName = ((string)(resources.GetObject("AliasTextBox.AccessibleName")));
            this.AliasTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AliasTextBox.Anchor")));
            this.AliasTextBox.AutoSize = ((bool)(resources.GetObject("AliasTextBox.AutoSize")));
            this.AliasTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AliasTextBox.BackgroundImage")));
            this.AliasTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AliasTextBox.Dock")));
            this.AliasTextBox.Enabled = ((bool)(resources.GetObject("AliasTextBox.Enabled")));
            this.AliasTextBox.Font = ((System.Drawing.Font)(resources.GetObject("AliasTextBox.Font")));
            this.AliasTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AliasTextBox.ImeMode")));
            this.AliasTextBox.Location = ((System.Drawing.Point)(resources.GetObject("AliasTextBox.Location")));
            this.AliasTextBox.MaxLength = ((int)(resources.GetObject("AliasTextBox.MaxLength")));
            this.AliasTextBox.Multiline = ((bool)(resources.GetObject("AliasTextBox.Multiline")));
            this.AliasTextBox.Name = "AliasTextBox";
            this.AliasTextBox.PasswordChar = ((char)(resources.GetObject("AliasTextBox.PasswordChar")));
            this.AliasTextBox.ReadOnly = true;
            this.AliasTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AliasTextBox.RightToLeft")));
            this.AliasTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("AliasTextBox.ScrollBars")));
            this.AliasTextBox.Size = ((System.Drawing.Size)(resources.GetObject("AliasTextBox.Size")));
            this.AliasTextBox.TabIndex = ((int)(resources.GetObject("AliasTextBox.TabIndex")));
            this.AliasTextBox.Text = resources.GetString("AliasTextBox.Text");
            this.AliasTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("AliasTextBox.TextAlign")));
            this.AliasTextBox.Visible = ((bool)(resources.GetObject("AliasTextBox.Visible")));
            this.AliasTextBox.WordWrap = ((bool)(resources.GetObject("AliasTextBox.WordWrap")));
            // 
            // InvokeCondSetup
            // 
            this.InvokeCondSetup.AccessibleDescription = ((string)(resources.GetObject("InvokeCondSetup.AccessibleDescription")));
            this.InvokeCondSetup.AccessibleName = ((string)(resources.GetObject("InvokeCondSetup.AccessibleName")));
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
            this.triggerSetupCtrl1.AccessibleDescription = ((string)(resources.GetObject("triggerSetupCtrl1.AccessibleDescription")));
            this.triggerSetupCtrl1.AccessibleName = ((string)(resources.GetObject("triggerSetupCtrl1.AccessibleName")));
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
            // PDeviceLogging
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScale = false;
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.TabCtrl);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "PDeviceLogging";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PDeviceLogging_Load);
            this.Controls.SetChildIndex(this.button_OK, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.RawUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoggingNumUpDown)).EndInit();
            this.TabCtrl.ResumeLayout(false);
            this.FuncSetup.ResumeLayout(false);
            this.LayoutSetupgroupBox.ResumeLayout(false);
            this.CellRangeGRBox.ResumeLayout(false);
            this.InvokeCondSetup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public  void InitializeString()
		{
			// Each caption is fetched by key at run time and overrides the resource text set in
			// InitializeComponent.
			this.Text = RemoteStringManager.GetString("VeldaLor.Dialog.DeviceLogging");
            this.FuncSetup.Text = RemoteStringManager.GetString("VeldaLor.Dialog.FucnSetup");
            this.InvokeCondSetup.Text = RemoteStringManager.GetString("VeldaLor.Dialog.InvokeCondSetup");
            this.LayoutSetupgroupBox.Text = RemoteStringManager.GetString("VeldaLor.Dialog.LayoutSetup");
            this.Patternlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.LoggingDirection");
            this.VerticalBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Vertical");
            this.HorizontalBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Horizontal");
            this.LoggingNumlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.LoggingNumber");
            this.GrupLayoutAttentionLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.GRLayoutFixAttention");
            this.CellSplitExplainlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.CellSplitExplain");
            this.Rawlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Raw");
            this.Columnlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Column");
			this.AliaschkBox.Text = RemoteStringManager.GetString("VeldaLor.Dialog.AliasUse");
			this.SampleImgLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.SampleViewTitle");
            this.SampleImgExpalinLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.LoggingSampleViewExplain");
            this.CellClearChkBox.Text = RemoteStringManager.GetString("VeldaLor.Dialog.CellClear");

			// The range control's title and its Text are both set from the same key.
			cellRangeSelectCtrl.TitleText		= RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");

            triggerSetupCtrl1.PrimaryFunctionText = RemoteStringManager.GetString("VeldaLor.Dialog.Logginglabel");
            triggerSetupCtrl1.SecondlyFunctionText = RemoteStringManager.GetString("VeldaLor.Dialog.CelClslabel");

            this.cellRangeSelectCtrl.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");

            // The trigger control fills in its own captions after its two function labels are set
            // above.
            triggerSetupCtrl1.InitializeString();
		}

		public  void InitializeControls()
		{
			// This key is where the selected range is stored. CalcDeviceNumber and
			// CalcLoggingNumber read paramter_table under the same key.
			cellRangeSelectCtrl.DataKey			= IOCXBasic.AreaCellRanage;

			// Move the arrow label inside the sample view. Subtracting the view's offset turns its
			// form-relative position into one relative to the view, so it keeps its place on
			// screen.
			SampleViewlabel.Controls.Add( this.vhArrowLabel1 );
			vhArrowLabel1.Top					-= SampleViewlabel.Top;
			vhArrowLabel1.Left					-= SampleViewlabel.Left;
			// Subscribed here rather than in the designer code. The handler rebuilds the alias
			// text after the cell-selection dialog closes.
			AliaschkBox.OnSelectxlscellClose += new VeldaLor.Dialog.Controls.OnSelectxlscellCloseEvent(this.AliaschkBox_OnSelectxlscellClose);
            // A read-only device number marks it as derived from the range, and RecalcDeviceNum
            // and deviceSetupCtrl1_DeviceNumberChanged then overwrite it.
            deviceSetupCtrl1.DeviceNumberReadOnly = true;

            triggerSetupCtrl1.InitializeControls();
            triggerSetupCtrl1.SetOwner(this);
            // The primary grid carries the logging action and the secondary grid carries area
            // clearing. Both use the same action type string.
            triggerSetupCtrl1.triggerSetupGridCtrlPrimary.ActionOperation = "Logging";
            triggerSetupCtrl1.triggerSetupGridCtrlPrimary.ActionType = "LG";
            triggerSetupCtrl1.triggerSetupGridCtrlSecondly.ActionOperation = "ClearArea";
            triggerSetupCtrl1.triggerSetupGridCtrlSecondly.ActionType = "LG";

            // The function kind is set last, after the trigger control has been initialised.
            deviceSetupCtrl1.FuncKind = tagFunctionKindEnum.OUT_FUNC;
             
		}

		public  void InitializeDataBindings()
		{
		}
		#region ダイアログ出口
		/// <summary>
		/// The parameters are saved into response_table only on OK. Cancel closes without saving.
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			// Both exits run ReturnParameterSetUp before setting the return code.
			ReturnParameterSetUp();
			SetDialogRetrun( (int)REMOTEDIALOGRETURN.OK );
			// Written after the return code is set and before Close, so response_table holds the
			// final values when the dialog closes.
			SaveDataToParameterTable( response_table );
			Close();
		}

		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			ReturnParameterSetUp();
			SetDialogRetrun( (int)REMOTEDIALOGRETURN.CANCEL );
			Close();
		}
		#endregion
        #region パネルロード

        private void PDeviceLogging_Load(object sender, System.EventArgs e)
		{
			// Order matters here. First restore the tab page, then fill the controls, and only
			// then draw the sample. The sample reads the controls' values.
			VeldaLorErrMgr.VeldaLorISSuccess( RevertPreviousState() );

			// Input handlers fire while values are assigned here. The recalculation at the end of
			// LoadDataFromParameterTable leaves the counts consistent.
			LoadDataFromParameterTable( paramter_table );

			//描画処理を実行する
			SetSampleViewByThisSetup();
			// Runs after the preview is drawn, so it does not affect the first preview.
			timeStampSetupCtrl1.InitializeControls();
        
        }
        #endregion
        #region ページのActive Index を取得
        private void TabCtrl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The sender is cast directly, because only TabCtrl is wired to this handler.
			TabControl tab_control	= (TabControl) sender;
			// The page name and index are kept so that RevertPreviousState can reselect the same
			// tab later.
			ActivePageCtrlName		= tab_control.TabPages[tab_control.SelectedIndex].Name;
			// Both values are updated on every tab change, including the change that
			// RevertPreviousState makes during Load.
			ActivePageIndex			= tab_control.SelectedIndex;
		}
        #endregion
        #region 現在の設定に合わせたサンプルイメージを決定
        private int SetSampleViewByThisSetup()
		{
			//Diveceの選択
			int deviceType = (short)(deviceSetupCtrl1.DEVICETYPE);

			//パターン方向
			int paveDirextion;
			// Vertical maps to 0 and anything else to 1. With neither button checked, the
			// horizontal image and arrow are used.
			if( VerticalBtn.Checked )
				paveDirextion = 0;
			else
				paveDirextion = 1;

			//デバイスアドレスの設定
			int deviceAddress = System.Convert.ToInt32(deviceSetupCtrl1.AddDeviceAddress);

			//タイムスタンプの位置
			int timeTnpPos;
			// Head takes precedence over end. Position 0 means no timestamp.
			if( timeStampSetupCtrl1.HeadTimeStamp )
				timeTnpPos = 1;
			else if( timeStampSetupCtrl1.EndTimeStamp )
				timeTnpPos = 2;
			else
				timeTnpPos = 0;
			
			// This is the last index of the sample array. It is 1 when either spacing is at least
			// 1 (the up-downs hold whole numbers, so >= 0.5 means non-zero), otherwise 0.
			int spacing	= System.Convert.ToInt32( RawUpDown.Value >= (decimal)0.5 || ColumnUpDown.Value >= (decimal)0.5 );
            // The spacing inputs are disabled for overwrite and forced get. The preview then shows
            // no spacing, matching the 0 that SaveDataToParameterTable stores.
            if( CellSplitExplainlabel.Enabled == false)
            {
                // Example: with device type 0, vertical, no address, head timestamp and spacing 1,
                // the lookup is SampleViewArray[0,0,0,1,1] = 34. With spacing forced to 0 here, it
                // becomes [0,0,0,1,0] = 33.
                spacing = 0;
            }
			//サンプル図画像の設定
			SampleViewlabel.Image = SampleImageManager.GetSampleImage((int)SampleViewArray[deviceType,paveDirextion,deviceAddress,timeTnpPos,spacing]);
			
			//矢印ラベルをセンタリング
			vhArrowLabel1.Size = SampleViewlabel.Image.Size;
			// Integer halving centers the arrow over the sample image. An odd leftover pixel goes
			// to the right and bottom.
			vhArrowLabel1.Left = (SampleViewlabel.Width-vhArrowLabel1.Width)/2;
			// Example: a view 200 wide and an image 151 wide gives Left = 49/2 = 24.
			vhArrowLabel1.Top = (SampleViewlabel.Height-vhArrowLabel1.Height)/2;
			//矢印ラベル向きの設定
			if( VerticalBtn.Checked )
				vhArrowLabel1.VHType = 0;		//Type=0 →のタイプ
			else
				vhArrowLabel1.VHType = 1;

			// The return value is always VeldaLorOK. Callers in this class ignore it.
			return VeldaLorErrMgr.VeldaLorOK;
		}
        #endregion
        #region セル分割欄の編集許可・不許可の設定を行う
        /// <summary>
        /// The labels and up-downs are toggled together. The label's Enabled state also serves as
        /// the flag that later code tests for whether spacing applies.
        /// </summary>
        private void CellSplitExplainEnable(bool bValue)
        {
            CellSplitExplainlabel.Enabled       = bValue;
            Columnlabel.Enabled                 = bValue;
            Rawlabel.Enabled                    = bValue;

            ColumnUpDown.Enabled                = bValue;
            RawUpDown.Enabled                   = bValue;
        }
        #endregion

        #region パラメータデータから、設定コントロールにデータをセットする
        public override int LoadDataFromParameterTable(ParameterTable paramTbl)
		{
			// The node, machine, device name and type are set together before the number, so the
			// number is applied to the device that was just set.
			deviceSetupCtrl1.SetInitParameter( paramTbl.NodeName, paramTbl.MachineName, paramTbl.DeviceName, (short)(int)(paramTbl.DeviceType) );
			deviceSetupCtrl1.DeviceNumber		= paramTbl.DeviceNumber;

			// A stored direction matching neither value leaves both buttons unchecked.
			// SaveDataToParameterTable then keeps the stored direction unchanged.
			VerticalBtn.Checked					= paramTbl.PaveDirection		 == tagPaveDirectionEnum.PAGE_COLMN	;
			HorizontalBtn.Checked				= paramTbl.PaveDirection		 == tagPaveDirectionEnum.PAGE_RAW	;

			// timestampは、true若しくはfalse
			if( paramTbl.HeaderTimeStamp ) timeStampSetupCtrl1.HeadTimeStamp = paramTbl.HeaderTimeStamp;
			// Each timestamp is applied only when true, so a false in the table leaves the
			// control's current setting in place.
			if( paramTbl.EndTimeStamp ) timeStampSetupCtrl1.EndTimeStamp = paramTbl.EndTimeStamp;
			timeStampSetupCtrl1.TimeLocation	= paramTbl.TimeLocation;

			deviceSetupCtrl1.AddDeviceAddress	= paramTbl.AddDeviceAddress;
			deviceSetupCtrl1.AddNodeName		= paramTbl.AddNodeName;

			RawUpDown.Value						= (decimal)paramter_table.RawSpace;
			// The up-downs raise ValueChanged on assignment, which redraws the preview and
			// recomputes the counts before the rest of the controls are loaded.
			ColumnUpDown.Value					= (decimal)paramTbl.ColumnSpace;

			AliaschkBox.Checked			= paramTbl.AliasUse;
			if( paramTbl.AliasUse )
			{
                // Add the book prefix only when a book is set. The alias text reads as "Book!Cell"
                // or just the cell.
                if (paramTbl.ReplaceRefBook != "")
                {
                    AliasTextBox.Text = paramTbl.ReplaceRefBook + "!";
                    AliaschkBox.ReplaceRefBook = paramTbl.ReplaceRefBook;
                }

				AliasTextBox.Text				+= paramTbl.ReplaceRefCell;
				AliaschkBox.ReplaceRefCell			= paramTbl.ReplaceRefCell;
			}

			
			cellFullAction1.eFullCellAction		= paramTbl.CellClsBehavior;
			CellClearChkBox.Checked				= paramTbl.CellClear;

            // The trigger control takes its part of the settings from the same table.
            triggerSetupCtrl1.SetParameter(paramTbl);

			// Recompute after every control is loaded. Both counts depend on the range, direction,
			// spacing and timestamp settings.
			RecalcDeviceNum();
            RecalcLoggingNum();
			return VeldaLorErrMgr.VeldaLorOK;
		}

        #endregion
        #region コントロールからのデータをパラメータに保存する
        public override int SaveDataToParameterTable(ParameterTable paramTbl)
		{
			paramTbl.NodeName					= deviceSetupCtrl1.NodeName;
			paramTbl.MachineName				= deviceSetupCtrl1.MachineName;
			paramTbl.DeviceName					= deviceSetupCtrl1.DeviceName;
			// The device type and device number are packed into one property instead of being
			// stored separately.
			paramTbl.DevieProperty				= ParameterTable.CreateDeviceProperty( deviceSetupCtrl1.DeviceType
													, deviceSetupCtrl1.DeviceNumber );

			// If neither direction button is checked, the stored direction is left unchanged.
			if( Convert.ToBoolean( VerticalBtn.Checked ) )
				paramTbl.PaveDirection			= tagPaveDirectionEnum.PAGE_COLMN;
			else if( Convert.ToBoolean( HorizontalBtn.Checked ) )
				paramTbl.PaveDirection			= tagPaveDirectionEnum.PAGE_RAW;

			paramTbl.HeaderTimeStamp			= timeStampSetupCtrl1.HeadTimeStamp;
			paramTbl.EndTimeStamp				= timeStampSetupCtrl1.EndTimeStamp;
			paramTbl.TimeLocation				= timeStampSetupCtrl1.TimeLocation;

			paramTbl.AddDeviceAddress			= deviceSetupCtrl1.AddDeviceAddress;
			paramTbl.AddNodeName				= deviceSetupCtrl1.AddNodeName;
            // When cell splitting is disabled, both spacings are saved as 0 whatever the up-downs
            // show.
            if (CellSplitExplainlabel.Enabled == false)
            {
                paramTbl.RawSpace               = 0;
                paramTbl.ColumnSpace            = 0;
            }
            else
            {
                // The casts drop any fraction. The up-downs hold whole numbers, so nothing is
                // lost.
                paramTbl.RawSpace               = (int)RawUpDown.Value;
                paramTbl.ColumnSpace            = (int)ColumnUpDown.Value;
            }

			paramTbl.AliasUse					= Convert.ToBoolean( AliaschkBox.Checked );
			// The book and cell references are saved whether or not the alias is in use.
			paramTbl.ReplaceRefBook				= AliaschkBox.ReplaceRefBook;
			paramTbl.ReplaceRefCell				= AliaschkBox.ReplaceRefCell;

			paramTbl.CellClsBehavior			= cellFullAction1.eFullCellAction;
			paramTbl.CellClear					= CellClearChkBox.Checked;

            // trigger作成
            // テーブルのセットアップ
            triggerSetupCtrl1.SetRunOrderList();

            // The unique ID is read after SetRunOrderList has set up the trigger table.
            paramTbl.UniqueID = triggerSetupCtrl1.GetUniqueID();

			return VeldaLorErrMgr.VeldaLorOK;
		}

        protected override int RevertPreviousState()
        {
            // タブページ選択状態を復元する
            string strid;
            // An empty string means no page was stored, and the designer's default tab stays
            // selected.
            if ((strid = paramter_table.GetString(ICBProxyStub.DialogCurrentPageIndex)) != "")
            {
                int count = TabCtrl.TabCount;
                // The stored string must be a whole number, or int.Parse throws FormatException.
                int id = int.Parse(strid);

                TabCtrl.SelectedIndex = int.Parse(strid);
                
            }
            return VeldaLorErrMgr.VeldaLorOK;
        }

        #endregion 
 
        #region 各コントロールのサンプルイメージ画像の更新、必要ならば計算を行ってデバイス数、ログ数を表示する
        /// <summary>
        /// Direction changes affect the preview and both counts, because each count picks its axis
        /// and spacing from the direction.
        /// </summary>
        private void DirectChgBtn_Click(object sender, System.EventArgs e)
		{
			SetSampleViewByThisSetup();
			RecalcDeviceNum();
            RecalcLoggingNum();
		}

		private void SymbolNameAddchkBox_Click(object sender, System.EventArgs e)
		{
			SetSampleViewByThisSetup();
			RecalcDeviceNum();
            RecalcLoggingNum();
		}

        /// <summary>
        /// The node name adds one reserved slot in CalcDeviceNumber only. The preview and the
        /// logging count do not depend on it.
        /// </summary>
        private void NodeNameAddchkBox_Click(object sender, System.EventArgs e)
		{
			RecalcDeviceNum();
		}

		/// <summary>
		/// Shared by both spacing up-downs. The preview uses only whether any spacing is set, while
		/// the counts use the actual values.
		/// </summary>
		private void CellSpace_ValueChanged(object sender, System.EventArgs e)
		{
			SetSampleViewByThisSetup();
			RecalcDeviceNum();
            RecalcLoggingNum();
        }

		/// <summary>
		/// The logging count is left alone, because CalcLoggingNumber does not read the timestamp
		/// settings.
		/// </summary>
		private void timeStampSetupCtrl1_OnChangeTimePosition(object sender, System.EventArgs e)
		{
			SetSampleViewByThisSetup();
			RecalcDeviceNum();
		}

        #endregion

        /// <summary>
        /// Only forwards to the base class. It is the handler for the trigger control's new-button
        /// event.
        /// </summary>
        protected override void CloseDialogForCreateNewBtn(String Name)
        {
            base.CloseDialogForCreateNewBtn(Name);
        }

        #region デバイス数を再計算して、変更不能ならばデバイス数を変更する
        /// <summary>
        /// This keeps the device number in step with the range whenever it is shown as read-only.
        /// </summary>
        private void RecalcDeviceNum()
        {
            // This device type is skipped, so the device number is left as the user or the table
            // set it.
            if ((tagDeviceTypeEnum)12 == deviceSetupCtrl1.DeviceType)
            {
                return; // vt config は計算しない
            }

            // Despite the name, this holds the read-only flag, and the flag is restored from it
            // below.
            bool DevNumEnableState = deviceSetupCtrl1.DeviceNumberReadOnly;

            // The count is written only when the number is read-only, which means it is derived.
            // The read-only flag is lifted just long enough to assign the value and is then
            // restored.
            if (DevNumEnableState)      // valueを更新するため一瞬だけ解除する
            {
                deviceSetupCtrl1.DeviceNumberReadOnly = false;

                deviceSetupCtrl1.DeviceNumber = CalcDeviceNumber();
            }

            // The flag is written back even when it was false, which leaves that state unchanged.
            deviceSetupCtrl1.DeviceNumberReadOnly = DevNumEnableState;



        }
        #endregion
        #region ログ数を再計算して、表示を更新する
        private void RecalcLoggingNum()
        {
            // The count arrives already clamped to 1 through OCXRangeData.MAXIMUMDEVICEMAX.
            LoggingNumUpDown.Value = CalcLoggingNumber();
        }
        #endregion


        #region イベント通知を受けて表示物の整理
        private void AliaschkBox_OnSelectxlscellClose(System.Windows.Forms.DialogResult result)
		{
			// On OK the text is rebuilt from the check box's current references, matching the
			// format used in LoadDataFromParameterTable.
			if (result == DialogResult.OK)
			{
                if (AliaschkBox.ReplaceRefBook != "")
                {
                    // The same "Book!Cell" form is used as when loading. Abort clears the
                    // displayed alias and leaves the stored references to the check box.
                    AliasTextBox.Text = AliaschkBox.ReplaceRefBook + "!";
                }
                else
                {
                    // Clearing first stops a previous book prefix from surviving when the new
                    // selection has no book.
                    AliasTextBox.Text = "";
                }
				AliasTextBox.Text			+= AliaschkBox.ReplaceRefCell;
			}
			else if ( result == DialogResult.Abort )
				AliasTextBox.Text			="";	//それ以外のボタンならば、クリアー
		}

		private void cellRangeSelectCtrl_OnChangeCellRange(object sender, Dialog.Controls.SendStringEventArgs e)
		{
			// The preview is not redrawn, because none of its inputs depend on the range.
			RecalcDeviceNum( );
			RecalcLoggingNum( );
		}

        #endregion

        #region デバイス数、ログ数の再計算

		/// <summary>
		/// デバイス数の再計算を行います
		/// </summary>
		/// <returns>No	値</returns>
		public int CalcDeviceNumber()
		{
			//ダイアログで取得したセル範囲座標配列
			cellRangeSelectCtrl.GetRangeArea(out StartPoint, out EndPoint);
			// This reads the range straight from the parameter table under the same key the range
			// control uses.
			AreaCell				= paramter_table.GetString( IOCXBasic.AreaCellRanage, "" );	// 直接取得
			
			// Example, vertical layout: X from 2 to 6 gives rangeLen 5. With spacing 1, (5+1)/2 =
			// 3 devices fit. With the node name and a timestamp reserved, 3-2 = 1 device remains.
			int rangeLen			= 0;	//範囲の長さ
			int spacing				= 0;
			int addNum				= 0;	// 予約分

            // In vertical layout, devices run across columns (X) and entries run down rows (Y).
            // Horizontal swaps the two axes. CalcLoggingNumber uses the opposite axis from this
            // method.
            if (VerticalBtn.Checked)
            {
                // The +1 makes the length inclusive of both end cells.
                rangeLen = EndPoint.X - StartPoint.X + 1;
                spacing = System.Convert.ToInt32(ColumnUpDown.Value);
            }
            else
            {
                rangeLen = EndPoint.Y - StartPoint.Y + 1;
                spacing = System.Convert.ToInt32(RawUpDown.Value);
            }

            if (CellSplitExplainlabel.Enabled == false)
            {
                spacing = 0;
            }

			//予約デバイス数
			if( deviceSetupCtrl1.AddNodeName)
				addNum++;
			// One timestamp slot is reserved even when both head and end timestamps are set.
			if( timeStampSetupCtrl1.HeadTimeStamp || timeStampSetupCtrl1.EndTimeStamp)
				addNum++;

			//結果を求めアセット
			int result				= (rangeLen + spacing) / (1+spacing) - addNum;
			// A range too small for the reserved slots still yields 1, and a large range is capped
			// at OCXRangeData.MAXIMUMDEVICEMAX.
			if (result < 1)
				result				= 1;
			else if (result > OCXRangeData.MAXIMUMDEVICEMAX)
				result				= OCXRangeData.MAXIMUMDEVICEMAX;
			return result;
		}

        /// <summary>
        /// ログ数を再計算する
        /// </summary>
        public int CalcLoggingNumber()
        {
            //ダイアログで取得したセル範囲座標配列
            cellRangeSelectCtrl.GetRangeArea(out StartPoint, out EndPoint);
            AreaCell = paramter_table.GetString(IOCXBasic.AreaCellRanage, "");	// 直接取得

            // Example, vertical layout: Y from 1 to 10 gives rangeLen 10. With the device address
            // on, this drops to 9. With spacing 2, (9+2)/3 = 3 entries.
            int rangeLen = 0;	//範囲の長さ
            int spacing = 0;

            if (VerticalBtn.Checked)
            {
                // Here the spacing between entries is taken along the logging axis, which is rows
                // when vertical.
                rangeLen = EndPoint.Y - StartPoint.Y + 1;
                spacing = System.Convert.ToInt32(RawUpDown.Value);
            }
            else
            {
                rangeLen = EndPoint.X - StartPoint.X + 1;
                spacing = System.Convert.ToInt32(ColumnUpDown.Value);
            }

            if (CellSplitExplainlabel.Enabled == false)
            {
                spacing = 0;
            }

            //デバイスアドレスのチェックを追加
            if (deviceSetupCtrl1.AddDeviceAddress)
                rangeLen--;

            //結果を求めアセット
            int result = (rangeLen + spacing) / (1 + spacing);
            // The same device maximum caps the logging count.
            if (result < 1)
                result = 1;
            else if (result > OCXRangeData.MAXIMUMDEVICEMAX)
                result = OCXRangeData.MAXIMUMDEVICEMAX;
            return result;
        }
        #endregion

        private void ColumnAndRowUpDown_Leave(object sender, System.EventArgs e)
        {
            NumericUpDown ctrl = sender as NumericUpDown;
            // Reading Value commits any text typed but not yet validated. Writing it back makes
            // the control show the committed, range-limited number when focus leaves. This handler
            // is only wired to the row and column up-downs.
            ctrl.Value = ctrl.Value;
        }

        private void deviceSetupCtrl1_DeviceNumberChanged(object sender, System.EventArgs e)
        {
            // While the number is derived, any change is overwritten by the computed count, so the
            // user cannot set it by hand.
            if ( deviceSetupCtrl1.IsDeviceNumberUpDownReadOnly)     // readonly状態の時のみ再計算して表示する
            {

                // CalcDeviceNumber reads the range control and paramter_table again each time, so
                // the value reflects the current range.
                deviceSetupCtrl1.DeviceNumber = CalcDeviceNumber();
            }
        }

        #region セル満杯時の振る舞いの変更者
        private void CellFullAction1Changed(object sender, SendValueEventArgs e)
        {
            // The event carries the behaviour as an int, which is compared against the enum values
            // below.
            int param = e.intValue;
            // A value outside the four listed cases leaves the spacing inputs as they are, but
            // still refreshes the preview and the counts.
            switch (param)
            {
                // These two behaviors allow cell spacing. The other two disable the spacing
                // inputs, and the preview and the saved spacing then fall back to 0.
                case (int)tagCellClsBehaviorEnum.CLOSE_AND_GET_CELL:
                case (int)tagCellClsBehaviorEnum.ASSIGN_NEW_CELL:
                    CellSplitExplainEnable(true);
                    break;
                case (int)tagCellClsBehaviorEnum.OVERWRITE:
                case (int)tagCellClsBehaviorEnum.CLOSE_AND_FORCE_GET_CELL:
                    CellSplitExplainEnable(false);
                    break;
            }
            // The preview and the counts are refreshed, because disabling the inputs makes the
            // spacing count as 0.
            SetSampleViewByThisSetup();
            // Both counts are recomputed, because each one reads the spacing only while the inputs
            // are enabled.
            RecalcDeviceNum();
            RecalcLoggingNum();
        }

        #endregion 


    }
}
