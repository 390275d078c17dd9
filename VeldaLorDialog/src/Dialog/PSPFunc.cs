/*
 * Implements a Windows Forms dialog for configuring a special function. The user picks a time
 * display, a cell arrow or a trigger node name in a combo box, and SetCurrentState then shows only
 * the matching setup panel and trigger control. On Load, the saved page index and the parameter
 * table that SetParameter stored are copied into the controls. On OK, the values are written into
 * response_table, and the active trigger control's run-order list is handed to the other two. The
 * kind read at load is kept so that OnOK can replace the entry in the run-order list when the kind
 * has changed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using VeldaLor.CommonIF;
using VeldaLor.Interface;
using VeldaLor.Util;
using VeldaLor.OCXDefine;
using VeldaLor.UtilStr;
using VeldaLor.RunOrderList;

namespace VeldaLor.Dialog
{
	/// <summary>
	/// 特殊関数設定ダイアログクラス
	/// </summary>
	public class PSPFunc : RBasicForm, IVeldaLorDialogInit
	{
		// コントロール
		private System.Windows.Forms.ComboBox SPFunccmbBox;
		/// <summary>
		/// Panel for the time-display kind; its NodeName is also what gets saved as SPFuncNode.
		/// </summary>
		private VeldaLor.Dialog.Controls.TimeSetupForSPFunc timeSetupForSPFunc;
		/// <summary>
		/// Panel for the cell-arrow kind, holding four cell-range selectors that are wired to this
		/// form.
		/// </summary>
		private VeldaLor.Dialog.Controls.CellArrowSetupForSPFunc cellArrowSetupForSPFunc;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage FuncSetup;
		private System.Windows.Forms.TabPage InvokeCondSetup;
		private System.Windows.Forms.Label SPFuncKindLbl;
		/// <summary>
		/// Panel for the node-name kind; only its range selector is wired here.
		/// </summary>
		private VeldaLor.Dialog.Controls.TriggerNodeNameForSPFunc triggerNodeNameForSPFunc1;
		/// <summary>
		/// One trigger control per kind; SetCurrentState leaves exactly one of these three visible
		/// and enabled for the listed kinds.
		/// </summary>
		private VeldaLor.Dialog.Controls.TriggerSetupCtrl triggerSetupCtrlTimeDate;
		private VeldaLor.Dialog.Controls.TriggerSetupCtrl triggerSetupCtrlNode;
		private VeldaLor.Dialog.Controls.TriggerSetupCtrl triggerSetupCtrlArrow;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Kind as read in LoadDataFromParameterTable; OnOK compares it with
		/// response_table.SPFuncKind to detect a change.
		/// </summary>
		tagSPFuncKindEnum spFuncKind;

		/////////////////////////////////////////////
		// コンストラクタ
		/////////////////////////////////////////////

		/// <summary>
		/// PSPFuncクラスのコンストラクタ
		/// </summary>
		public PSPFunc()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			InitializeString();
			// SetCurrentState, called inside, casts SelectedValue to int, so it relies on the
			// combo's DataSource being bound first within that method.
			InitializeControls();
			// Currently empty; kept for the IVeldaLorDialogInit contract.
			InitializeDataBindings();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the base class handles the rest.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// ダイアログ情報取得
		/// </summary>
		/// <param name="recv_parameter_table">ダイアログ情報</param>
		public override void SetParameter(Hashtable recv_parameter_table)
		{
			base.SetParameter(recv_parameter_table) ;	// ダイアログ情報

			// The table stored here is what PSPFunc_Load later reads through paramter_table.
			paramter_table.data_table = recv_parameter_table;

			// 各コントロールに親コントロールを通知
			timeSetupForSPFunc.CellRangeSelectCtrl.SetParentRangeCtrl((ICellRangeCtrl)this);
			// Every range selector on the panels gets this form, cast to ICellRangeCtrl, as its
			// parent.
			cellArrowSetupForSPFunc.DataAxisSelectCtrl.SetParentRangeCtrl((ICellRangeCtrl)this);
			cellArrowSetupForSPFunc.ArrowDispSelectCtrl.SetParentRangeCtrl((ICellRangeCtrl)this);
			cellArrowSetupForSPFunc.StartDataSelectCtrl.SetParentRangeCtrl((ICellRangeCtrl)this);
			cellArrowSetupForSPFunc.EndDataSelectCtrl.SetParentRangeCtrl((ICellRangeCtrl)this);
			triggerNodeNameForSPFunc1.CellRangeSelectCtrl.SetParentRangeCtrl((ICellRangeCtrl)this);
		}


		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PSPFunc));
			this.SPFunccmbBox = new System.Windows.Forms.ComboBox();
			this.timeSetupForSPFunc = new VeldaLor.Dialog.Controls.TimeSetupForSPFunc();
			this.cellArrowSetupForSPFunc = new VeldaLor.Dialog.Controls.CellArrowSetupForSPFunc();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.FuncSetup = new System.Windows.Forms.TabPage();
			this.triggerNodeNameForSPFunc1 = new VeldaLor.Dialog.Controls.TriggerNodeNameForSPFunc();
			this.SPFuncKindLbl = new System.Windows.Forms.Label();
			this.InvokeCondSetup = new System.Windows.Forms.TabPage();
			this.triggerSetupCtrlArrow = new VeldaLor.Dialog.Controls.TriggerSetupCtrl();
			this.triggerSetupCtrlNode = new VeldaLor.Dialog.Controls.TriggerSetupCtrl();
			this.triggerSetupCtrlTimeDate = new VeldaLor.Dialog.Controls.TriggerSetupCtrl();
			this.tabControl1.SuspendLayout();
			this.FuncSetup.SuspendLayout();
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
			// SPFunccmbBox
			// 
			this.SPFunccmbBox.AccessibleDescription = ((string)(resources.GetObject("SPFunccmbBox.AccessibleDescription")));
			this.SPFunccmbBox.AccessibleName = ((string)(resources.GetObject("SPFunccmbBox.AccessibleName")));
			this.SPFunccmbBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SPFunccmbBox.Anchor")));
			this.SPFunccmbBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SPFunccmbBox.BackgroundImage")));
			this.SPFunccmbBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SPFunccmbBox.Dock")));
			this.SPFunccmbBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SPFunccmbBox.Enabled = ((bool)(resources.GetObject("SPFunccmbBox.Enabled")));
			this.SPFunccmbBox.Font = ((System.Drawing.Font)(resources.GetObject("SPFunccmbBox.Font")));
			this.SPFunccmbBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SPFunccmbBox.ImeMode")));
			this.SPFunccmbBox.IntegralHeight = ((bool)(resources.GetObject("SPFunccmbBox.IntegralHeight")));
			this.SPFunccmbBox.ItemHeight = ((int)(resources.GetObject("SPFunccmbBox.ItemHeight")));
			this.SPFunccmbBox.Location = ((System.Drawing.Point)(resources.GetObject("SPFunccmbBox.Location")));
			this.SPFunccmbBox.MaxDropDownItems = ((int)(resources.GetObject("SPFunccmbBox.MaxDropDownItems")));
			this.SPFunccmbBox.MaxLength = ((int)(resources.GetObject("SPFunccmbBox.MaxLength")));
			this.SPFunccmbBox.Name = "SPFunccmbBox";
			this.SPFunccmbBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SPFunccmbBox.RightToLeft")));
			this.SPFunccmbBox.Size = ((System.Drawing.Size)(resources.GetObject("SPFunccmbBox.Size")));
			this.SPFunccmbBox.TabIndex = ((int)(resources.GetObject("SPFunccmbBox.TabIndex")));
			this.SPFunccmbBox.Text = resources.GetString("SPFunccmbBox.Text");
			this.SPFunccmbBox.Visible = ((bool)(resources.GetObject("SPFunccmbBox.Visible")));
			this.SPFunccmbBox.SelectedIndexChanged += new System.EventHandler(this.SPFunccmbBox_SelectedIndexChanged);
			// 
			// timeSetupForSPFunc
			// 
			this.timeSetupForSPFunc.AccessibleDescription = ((string)(resources.GetObject("timeSetupForSPFunc.AccessibleDescription")));
			this.timeSetupForSPFunc.AccessibleName = ((string)(resources.GetObject("timeSetupForSPFunc.AccessibleName")));
			this.timeSetupForSPFunc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("timeSetupForSPFunc.Anchor")));
			this.timeSetupForSPFunc.AutoScroll = ((bool)(resources.GetObject("timeSetupForSPFunc.AutoScroll")));
			this.timeSetupForSPFunc.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("timeSetupForSPFunc.AutoScrollMargin")));
			this.timeSetupForSPFunc.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("timeSetupForSPFunc.AutoScrollMinSize")));
			this.timeSetupForSPFunc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("timeSetupForSPFunc.BackgroundImage")));
			this.timeSetupForSPFunc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("timeSetupForSPFunc.Dock")));
			this.timeSetupForSPFunc.Enabled = ((bool)(resources.GetObject("timeSetupForSPFunc.Enabled")));
			this.timeSetupForSPFunc.Font = ((System.Drawing.Font)(resources.GetObject("timeSetupForSPFunc.Font")));
			this.timeSetupForSPFunc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("timeSetupForSPFunc.ImeMode")));
			this.timeSetupForSPFunc.Location = ((System.Drawing.Point)(resources.GetObject("timeSetupForSPFunc.Location")));
			this.timeSetupForSPFunc.Name = "timeSetupForSPFunc";
			this.timeSetupForSPFunc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("timeSetupForSPFunc.RightToLeft")));
			this.timeSetupForSPFunc.Size = ((System.Drawing.Size)(resources.GetObject("timeSetupForSPFunc.Size")));
			this.timeSetupForSPFunc.TabIndex = ((int)(resources.GetObject("timeSetupForSPFunc.TabIndex")));
			this.timeSetupForSPFunc.TimeLocation = VeldaLor.OCXDefine.tagTimeLocationEnum.TIME_LOCATION_CELL;
			this.timeSetupForSPFunc.Visible = ((bool)(resources.GetObject("timeSetupForSPFunc.Visible")));
			// 
			// cellArrowSetupForSPFunc
			// 
			this.cellArrowSetupForSPFunc.AccessibleDescription = ((string)(resources.GetObject("cellArrowSetupForSPFunc.AccessibleDescription")));
			this.cellArrowSetupForSPFunc.AccessibleName = ((string)(resources.GetObject("cellArrowSetupForSPFunc.AccessibleName")));
			this.cellArrowSetupForSPFunc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cellArrowSetupForSPFunc.Anchor")));
			this.cellArrowSetupForSPFunc.ArrowErace = true;
			this.cellArrowSetupForSPFunc.ArrowLineColor = 13947080;
			this.cellArrowSetupForSPFunc.ArrowLineKind = VeldaLor.OCXDefine.tagSPFuncArrowLineKind.SP_FUNC_ARROW_LINE_KIND_SOLID;
			this.cellArrowSetupForSPFunc.ArrowLineStyle = VeldaLor.OCXDefine.tagSPFuncArrowLineStyle.SP_FUNC_ARROW_LINE_STYLE_THINNEST;
			this.cellArrowSetupForSPFunc.ArrowPaveDirection = VeldaLor.OCXDefine.tagSPFuncPaveDirection.SP_FUNC_PAVE_DIRECTION_NONE;
			this.cellArrowSetupForSPFunc.ArrowWidth = 0F;
			this.cellArrowSetupForSPFunc.AutoScroll = ((bool)(resources.GetObject("cellArrowSetupForSPFunc.AutoScroll")));
			this.cellArrowSetupForSPFunc.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("cellArrowSetupForSPFunc.AutoScrollMargin")));
			this.cellArrowSetupForSPFunc.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("cellArrowSetupForSPFunc.AutoScrollMinSize")));
			this.cellArrowSetupForSPFunc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cellArrowSetupForSPFunc.BackgroundImage")));
			this.cellArrowSetupForSPFunc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cellArrowSetupForSPFunc.Dock")));
			this.cellArrowSetupForSPFunc.Enabled = ((bool)(resources.GetObject("cellArrowSetupForSPFunc.Enabled")));
			this.cellArrowSetupForSPFunc.Font = ((System.Drawing.Font)(resources.GetObject("cellArrowSetupForSPFunc.Font")));
			this.cellArrowSetupForSPFunc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cellArrowSetupForSPFunc.ImeMode")));
			this.cellArrowSetupForSPFunc.Location = ((System.Drawing.Point)(resources.GetObject("cellArrowSetupForSPFunc.Location")));
			this.cellArrowSetupForSPFunc.Name = "cellArrowSetupForSPFunc";
			this.cellArrowSetupForSPFunc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cellArrowSetupForSPFunc.RightToLeft")));
			this.cellArrowSetupForSPFunc.Size = ((System.Drawing.Size)(resources.GetObject("cellArrowSetupForSPFunc.Size")));
			this.cellArrowSetupForSPFunc.TabIndex = ((int)(resources.GetObject("cellArrowSetupForSPFunc.TabIndex")));
			this.cellArrowSetupForSPFunc.Visible = ((bool)(resources.GetObject("cellArrowSetupForSPFunc.Visible")));
			// 
			// tabControl1
			// 
			this.tabControl1.AccessibleDescription = ((string)(resources.GetObject("tabControl1.AccessibleDescription")));
			this.tabControl1.AccessibleName = ((string)(resources.GetObject("tabControl1.AccessibleName")));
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
			this.FuncSetup.Controls.Add(this.triggerNodeNameForSPFunc1);
			this.FuncSetup.Controls.Add(this.cellArrowSetupForSPFunc);
			this.FuncSetup.Controls.Add(this.SPFuncKindLbl);
			this.FuncSetup.Controls.Add(this.timeSetupForSPFunc);
			this.FuncSetup.Controls.Add(this.SPFunccmbBox);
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
			// triggerNodeNameForSPFunc1
			// 
			this.triggerNodeNameForSPFunc1.AccessibleDescription = ((string)(resources.GetObject("triggerNodeNameForSPFunc1.AccessibleDescription")));
			this.triggerNodeNameForSPFunc1.AccessibleName = ((string)(resources.GetObject("triggerNodeNameForSPFunc1.AccessibleName")));
			this.triggerNodeNameForSPFunc1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerNodeNameForSPFunc1.Anchor")));
			this.triggerNodeNameForSPFunc1.AutoScroll = ((bool)(resources.GetObject("triggerNodeNameForSPFunc1.AutoScroll")));
			this.triggerNodeNameForSPFunc1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerNodeNameForSPFunc1.AutoScrollMargin")));
			this.triggerNodeNameForSPFunc1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerNodeNameForSPFunc1.AutoScrollMinSize")));
			this.triggerNodeNameForSPFunc1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerNodeNameForSPFunc1.BackgroundImage")));
			this.triggerNodeNameForSPFunc1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerNodeNameForSPFunc1.Dock")));
			this.triggerNodeNameForSPFunc1.Enabled = ((bool)(resources.GetObject("triggerNodeNameForSPFunc1.Enabled")));
			this.triggerNodeNameForSPFunc1.Font = ((System.Drawing.Font)(resources.GetObject("triggerNodeNameForSPFunc1.Font")));
			this.triggerNodeNameForSPFunc1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerNodeNameForSPFunc1.ImeMode")));
			this.triggerNodeNameForSPFunc1.Location = ((System.Drawing.Point)(resources.GetObject("triggerNodeNameForSPFunc1.Location")));
			this.triggerNodeNameForSPFunc1.Name = "triggerNodeNameForSPFunc1";
			this.triggerNodeNameForSPFunc1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerNodeNameForSPFunc1.RightToLeft")));
			this.triggerNodeNameForSPFunc1.Size = ((System.Drawing.Size)(resources.GetObject("triggerNodeNameForSPFunc1.Size")));
			this.triggerNodeNameForSPFunc1.TabIndex = ((int)(resources.GetObject("triggerNodeNameForSPFunc1.TabIndex")));
			this.triggerNodeNameForSPFunc1.Visible = ((bool)(resources.GetObject("triggerNodeNameForSPFunc1.Visible")));
			// 
			// SPFuncKindLbl
			// 
			this.SPFuncKindLbl.AccessibleDescription = ((string)(resources.GetObject("SPFuncKindLbl.AccessibleDescription")));
			this.SPFuncKindLbl.AccessibleName = ((string)(resources.GetObject("SPFuncKindLbl.AccessibleName")));
			this.SPFuncKindLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SPFuncKindLbl.Anchor")));
			this.SPFuncKindLbl.AutoSize = ((bool)(resources.GetObject("SPFuncKindLbl.AutoSize")));
			this.SPFuncKindLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SPFuncKindLbl.Dock")));
			this.SPFuncKindLbl.Enabled = ((bool)(resources.GetObject("SPFuncKindLbl.Enabled")));
			this.SPFuncKindLbl.Font = ((System.Drawing.Font)(resources.GetObject("SPFuncKindLbl.Font")));
			this.SPFuncKindLbl.Image = ((System.Drawing.Image)(resources.GetObject("SPFuncKindLbl.Image")));
			this.SPFuncKindLbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SPFuncKindLbl.ImageAlign")));
			this.SPFuncKindLbl.ImageIndex = ((int)(resources.GetObject("SPFuncKindLbl.ImageIndex")));
			this.SPFuncKindLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SPFuncKindLbl.ImeMode")));
			this.SPFuncKindLbl.Location = ((System.Drawing.Point)(resources.GetObject("SPFuncKindLbl.Location")));
			this.SPFuncKindLbl.Name = "SPFuncKindLbl";
			this.SPFuncKindLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SPFuncKindLbl.RightToLeft")));
			this.SPFuncKindLbl.Size = ((System.Drawing.Size)(resources.GetObject("SPFuncKindLbl.Size")));
			this.SPFuncKindLbl.TabIndex = ((int)(resources.GetObject("SPFuncKindLbl.TabIndex")));
			this.SPFuncKindLbl.Text = resources.GetString("SPFuncKindLbl.Text");
			this.SPFuncKindLbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SPFuncKindLbl.TextAlign")));
			this.SPFuncKindLbl.Visible = ((bool)(resources.GetObject("SPFuncKindLbl.Visible")));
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
			this.InvokeCondSetup.Controls.Add(this.triggerSetupCtrlArrow);
			this.InvokeCondSetup.Controls.Add(this.triggerSetupCtrlNode);
			this.InvokeCondSetup.Controls.Add(this.triggerSetupCtrlTimeDate);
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
			// triggerSetupCtrlArrow
			// 
			this.triggerSetupCtrlArrow.AccessibleDescription = ((string)(resources.GetObject("triggerSetupCtrlArrow.AccessibleDescription")));
			this.triggerSetupCtrlArrow.AccessibleName = ((string)(resources.GetObject("triggerSetupCtrlArrow.AccessibleName")));
			this.triggerSetupCtrlArrow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerSetupCtrlArrow.Anchor")));
			this.triggerSetupCtrlArrow.AutoScroll = ((bool)(resources.GetObject("triggerSetupCtrlArrow.AutoScroll")));
			this.triggerSetupCtrlArrow.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlArrow.AutoScrollMargin")));
			this.triggerSetupCtrlArrow.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlArrow.AutoScrollMinSize")));
			this.triggerSetupCtrlArrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerSetupCtrlArrow.BackgroundImage")));
			this.triggerSetupCtrlArrow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerSetupCtrlArrow.Dock")));
			this.triggerSetupCtrlArrow.Enabled = ((bool)(resources.GetObject("triggerSetupCtrlArrow.Enabled")));
			this.triggerSetupCtrlArrow.Font = ((System.Drawing.Font)(resources.GetObject("triggerSetupCtrlArrow.Font")));
			this.triggerSetupCtrlArrow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerSetupCtrlArrow.ImeMode")));
			this.triggerSetupCtrlArrow.Location = ((System.Drawing.Point)(resources.GetObject("triggerSetupCtrlArrow.Location")));
			this.triggerSetupCtrlArrow.Name = "triggerSetupCtrlArrow";
			this.triggerSetupCtrlArrow.PrimaryFunctionText = "";
			this.triggerSetupCtrlArrow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerSetupCtrlArrow.RightToLeft")));
			this.triggerSetupCtrlArrow.SecondlyFunctionEnabled = false;
			this.triggerSetupCtrlArrow.SecondlyFunctionText = "";
			this.triggerSetupCtrlArrow.Size = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlArrow.Size")));
			this.triggerSetupCtrlArrow.TabIndex = ((int)(resources.GetObject("triggerSetupCtrlArrow.TabIndex")));
			this.triggerSetupCtrlArrow.Visible = ((bool)(resources.GetObject("triggerSetupCtrlArrow.Visible")));
			this.triggerSetupCtrlArrow.NewButton_Click += new VeldaLor.Dialog.Controls.TriggerEditEventHandler(this.CloseDialogForCreateNewBtn);
			// 
			// triggerSetupCtrlNode
			// 
			this.triggerSetupCtrlNode.AccessibleDescription = ((string)(resources.GetObject("triggerSetupCtrlNode.AccessibleDescription")));
			this.triggerSetupCtrlNode.AccessibleName = ((string)(resources.GetObject("triggerSetupCtrlNode.AccessibleName")));
			this.triggerSetupCtrlNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerSetupCtrlNode.Anchor")));
			this.triggerSetupCtrlNode.AutoScroll = ((bool)(resources.GetObject("triggerSetupCtrlNode.AutoScroll")));
			this.triggerSetupCtrlNode.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlNode.AutoScrollMargin")));
			this.triggerSetupCtrlNode.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlNode.AutoScrollMinSize")));
			this.triggerSetupCtrlNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerSetupCtrlNode.BackgroundImage")));
			this.triggerSetupCtrlNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerSetupCtrlNode.Dock")));
			this.triggerSetupCtrlNode.Enabled = ((bool)(resources.GetObject("triggerSetupCtrlNode.Enabled")));
			this.triggerSetupCtrlNode.Font = ((System.Drawing.Font)(resources.GetObject("triggerSetupCtrlNode.Font")));
			this.triggerSetupCtrlNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerSetupCtrlNode.ImeMode")));
			this.triggerSetupCtrlNode.Location = ((System.Drawing.Point)(resources.GetObject("triggerSetupCtrlNode.Location")));
			this.triggerSetupCtrlNode.Name = "triggerSetupCtrlNode";
			this.triggerSetupCtrlNode.PrimaryFunctionText = "";
			this.triggerSetupCtrlNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerSetupCtrlNode.RightToLeft")));
			this.triggerSetupCtrlNode.SecondlyFunctionEnabled = false;
			this.triggerSetupCtrlNode.SecondlyFunctionText = "";
			this.triggerSetupCtrlNode.Size = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlNode.Size")));
			this.triggerSetupCtrlNode.TabIndex = ((int)(resources.GetObject("triggerSetupCtrlNode.TabIndex")));
			this.triggerSetupCtrlNode.Visible = ((bool)(resources.GetObject("triggerSetupCtrlNode.Visible")));
			this.triggerSetupCtrlNode.NewButton_Click += new VeldaLor.Dialog.Controls.TriggerEditEventHandler(this.CloseDialogForCreateNewBtn);
			// 
			// triggerSetupCtrlTimeDate
			// 
			this.triggerSetupCtrlTimeDate.AccessibleDescription = ((string)(resources.GetObject("triggerSetupCtrlTimeDate.AccessibleDescription")));
			this.triggerSetupCtrlTimeDate.AccessibleName = ((string)(resources.GetObject("triggerSetupCtrlTimeDate.AccessibleName")));
			this.triggerSetupCtrlTimeDate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerSetupCtrlTimeDate.Anchor")));
			this.triggerSetupCtrlTimeDate.AutoScroll = ((bool)(resources.GetObject("triggerSetupCtrlTimeDate.AutoScroll")));
			this.triggerSetupCtrlTimeDate.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlTimeDate.AutoScrollMargin")));
			this.triggerSetupCtrlTimeDate.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlTimeDate.AutoScrollMinSize")));
			this.triggerSetupCtrlTimeDate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerSetupCtrlTimeDate.BackgroundImage")));
			this.triggerSetupCtrlTimeDate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerSetupCtrlTimeDate.Dock")));
			this.triggerSetupCtrlTimeDate.Enabled = ((bool)(resources.GetObject("triggerSetupCtrlTimeDate.Enabled")));
			this.triggerSetupCtrlTimeDate.Font = ((System.Drawing.Font)(resources.GetObject("triggerSetupCtrlTimeDate.Font")));
			this.triggerSetupCtrlTimeDate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerSetupCtrlTimeDate.ImeMode")));
			this.triggerSetupCtrlTimeDate.Location = ((System.Drawing.Point)(resources.GetObject("triggerSetupCtrlTimeDate.Location")));
			this.triggerSetupCtrlTimeDate.Name = "triggerSetupCtrlTimeDate";
			this.triggerSetupCtrlTimeDate.PrimaryFunctionText = "";
			this.triggerSetupCtrlTimeDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerSetupCtrlTimeDate.RightToLeft")));
			this.triggerSetupCtrlTimeDate.SecondlyFunctionEnabled = false;
			this.triggerSetupCtrlTimeDate.SecondlyFunctionText = "";
			this.triggerSetupCtrlTimeDate.Size = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlTimeDate.Size")));
			this.triggerSetupCtrlTimeDate.TabIndex = ((int)(resources.GetObject("triggerSetupCtrlTimeDate.TabIndex")));
			this.triggerSetupCtrlTimeDate.Visible = ((bool)(resources.GetObject("triggerSetupCtrlTimeDate.Visible")));
			this.triggerSetupCtrlTimeDate.NewButton_Click += new VeldaLor.Dialog.Controls.TriggerEditEventHandler(this.CloseDialogForCreateNewBtn);
			// 
			// PSPFunc
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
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
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "PSPFunc";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			this.Load += new System.EventHandler(this.PSPFunc_Load);
			this.Controls.SetChildIndex(this.button_OK, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.tabControl1.ResumeLayout(false);
			this.FuncSetup.ResumeLayout(false);
			this.InvokeCondSetup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		//////////////////////////////////////
		// IVeldaLorDialogInit property
		//////////////////////////////////////

		/// <summary>
		/// 文字列初期化処理
		/// </summary>
		public void InitializeString()
		{
			// dialog title
			this.Text = RemoteStringManager.GetString("VeldaLor.Dialog.SpecialFunction");
			// Tab and label captions replace the resource-file text with strings from
			// RemoteStringManager.
			FuncSetup.Text = RemoteStringManager.GetString("VeldaLor.Dialog.FucnSetup");
			InvokeCondSetup.Text = RemoteStringManager.GetString("VeldaLor.Dialog.InvokeCondSetup");
			SPFuncKindLbl.Text = RemoteStringManager.GetString("VeldaLor.Dialog.SPFuncKind");

			// Init Control
			triggerSetupCtrlTimeDate.PrimaryFunctionText = RemoteStringManager.GetString("VeldaLor.Dialog.ReadTrigger");
			// All three trigger controls use the same primary caption.
			triggerSetupCtrlNode.PrimaryFunctionText = RemoteStringManager.GetString("VeldaLor.Dialog.ReadTrigger");
			triggerSetupCtrlArrow.PrimaryFunctionText = RemoteStringManager.GetString("VeldaLor.Dialog.ReadTrigger");

			// 各コントロールの初期化処理
			triggerSetupCtrlTimeDate.InitializeString();
			// Each trigger control localizes its own inner text after its caption is set.
			triggerSetupCtrlNode.InitializeString();
			triggerSetupCtrlArrow.InitializeString();
		}

		/// <summary>
		/// データバインディング初期化処理
		/// </summary>
		public void InitializeDataBindings()
		{
		}

		/// <summary>
		/// コントロール初期化処理
		/// </summary>
		public void InitializeControls()
		{
			//
			// 特殊関数表示方法コンボボックス
			//
			SPFunccmbBox.DisplayMember = CmbDataWithNum.DisplayMember;
			// With ValueMember set, SelectedValue returns the integer kind carried by each
			// CmbDataWithNum item.
			SPFunccmbBox.ValueMember = CmbDataWithNum.ValueMember ;

			// Binding
			ArrayList FuncKindValue = new ArrayList();
			// Only three entries are listed; SP_FUNC_KIND_NUMBER has none, though the switches
			// below treat it like TIME_LABEL.
			FuncKindValue.Add(new CmbDataWithNum((int)tagSPFuncKindEnum.SP_FUNC_KIND_TIME_LABEL, RemoteStringManager.GetString("VeldaLor.Dialog.TimeDisplaying"))) ;
			FuncKindValue.Add(new CmbDataWithNum((int)tagSPFuncKindEnum.SP_FUNC_KIND_ARROW, RemoteStringManager.GetString("VeldaLor.Dialog.CellArrowDisplaying"))) ;
			FuncKindValue.Add(new CmbDataWithNum((int)tagSPFuncKindEnum.SP_FUNC_KIND_NODE_NAME, RemoteStringManager.GetString("VeldaLor.Dialog.TriggerNodeNameDisplaying"))) ;
			// Binding a non-empty list selects its first entry, so SetCurrentState below sees the
			// time-label kind.
			SPFunccmbBox.DataSource = FuncKindValue;

			// コントロールKeyを設定
			timeSetupForSPFunc.CellRangeSelectCtrl.DataKey = IOCXBasic.AreaCellRanage;
			// Each DataKey names the parameter-table value that the selector edits; three
			// selectors share AreaCellRanage.
			cellArrowSetupForSPFunc.DataAxisSelectCtrl.DataKey = IOCXBasic.SPFuncDataAxisRange;
			cellArrowSetupForSPFunc.ArrowDispSelectCtrl.DataKey = IOCXBasic.AreaCellRanage;
			cellArrowSetupForSPFunc.StartDataSelectCtrl.DataKey = IOCXBasic.SPFuncFirstDataCell;
			cellArrowSetupForSPFunc.EndDataSelectCtrl.DataKey = IOCXBasic.SPFuncEndDataCell;
			triggerNodeNameForSPFunc1.CellRangeSelectCtrl.DataKey = IOCXBasic.AreaCellRanage;

			// 矢印グラフの開始と終了のセルのみセル指定のみ可能
			cellArrowSetupForSPFunc.DataAxisSelectCtrl.SetCellSelectMode(CellSelectedMode.CellSelectedOnly);
			// The start and end cells, like the data axis above, accept a single cell, not a
			// range.
			cellArrowSetupForSPFunc.StartDataSelectCtrl.SetCellSelectMode(CellSelectedMode.CellSelectedOnly);
			cellArrowSetupForSPFunc.EndDataSelectCtrl.SetCellSelectMode(CellSelectedMode.CellSelectedOnly);

			// コントロールの表示を設定
			SetCurrentState() ;

			// 各コントロールに親コントロールを通知
			triggerSetupCtrlTimeDate.InitializeControls();
			// Each trigger control is initialized before it receives this form as its owner.
			triggerSetupCtrlTimeDate.SetOwner(this);
			triggerSetupCtrlNode.InitializeControls();
			triggerSetupCtrlNode.SetOwner(this);
			triggerSetupCtrlArrow.InitializeControls();
			triggerSetupCtrlArrow.SetOwner(this);

			// AddinInfoに記載されているapidefineが異なるため設定を変更
			triggerSetupCtrlTimeDate.triggerSetupGridCtrlPrimary.ActionType = "SPDispTime";
			// These action names match the api names OnOK registers for the same kinds.
			triggerSetupCtrlNode.triggerSetupGridCtrlPrimary.ActionType = "SPDispNode";
			triggerSetupCtrlArrow.triggerSetupGridCtrlPrimary.ActionType = "SPCellArrow";
		}


		/////////////////////////////////////////////
		// Control Event
		/////////////////////////////////////////////

		/// <summary>
		/// 表示指定方法コンボボックスSelectedIndexChanged処理
		/// </summary>
		/// <param name="sender">イベント発行オブジェクト</param>
		/// <param name="e">イベント</param>
		private void SPFunccmbBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// 情報を更新
			ComboBox cmbBox = (ComboBox)sender;
			ActivePageCtrlName = this.Text;
			// The combo index is recorded as the active page; RevertPreviousState later reads a
			// saved index back from DialogCurrentPageIndex.
			ActivePageIndex = cmbBox.SelectedIndex;

			// コントロールの表示を設定
			SetCurrentState() ;
		}

		/// <summary>
		/// 特殊関数種別に応じたコントロールの表示設定
		/// </summary>
		private void SetCurrentState()
		{
			// For example, choosing the arrow entry shows only cellArrowSetupForSPFunc and enables
			// only triggerSetupCtrlArrow.
			switch((int)SPFunccmbBox.SelectedValue)
			{
				case (int)tagSPFuncKindEnum.SP_FUNC_KIND_TIME_LABEL:
				case (int)tagSPFuncKindEnum.SP_FUNC_KIND_NUMBER:
					timeSetupForSPFunc.Visible = true;
					cellArrowSetupForSPFunc.Visible = false;
					triggerNodeNameForSPFunc1.Visible = false;

					// FuncキーがTimeLabelであるトリガー設定を有効
					triggerSetupCtrlTimeDate.Visible = true;
					triggerSetupCtrlArrow.Visible = false;
					triggerSetupCtrlNode.Visible = false;
					triggerSetupCtrlTimeDate.Enabled = true;
					triggerSetupCtrlArrow.Enabled = false;
					triggerSetupCtrlNode.Enabled = false;
					break ;

				case (int)tagSPFuncKindEnum.SP_FUNC_KIND_ARROW:
					timeSetupForSPFunc.Visible = false;
					cellArrowSetupForSPFunc.Visible = true;
					triggerNodeNameForSPFunc1.Visible = false;

					// FuncキーがCellArrowであるトリガー設定を有効
					triggerSetupCtrlTimeDate.Visible = false;
					triggerSetupCtrlArrow.Visible = true;
					triggerSetupCtrlNode.Visible = false;
					triggerSetupCtrlTimeDate.Enabled = false;
					triggerSetupCtrlArrow.Enabled = true;
					triggerSetupCtrlNode.Enabled = false;
					break ;

				case (int)tagSPFuncKindEnum.SP_FUNC_KIND_NODE_NAME:
					timeSetupForSPFunc.Visible = false;
					cellArrowSetupForSPFunc.Visible = false;
					triggerNodeNameForSPFunc1.Visible = true;

					// FuncキーがDispNodeであるトリガー設定を有効
					triggerSetupCtrlTimeDate.Visible = false;
					triggerSetupCtrlArrow.Visible = false;
					triggerSetupCtrlNode.Visible = true;
					triggerSetupCtrlTimeDate.Enabled = false;
					triggerSetupCtrlArrow.Enabled = false;
					triggerSetupCtrlNode.Enabled = true;
					break;

				default:
					// The default branch matches the time-label layout, but it leaves
					// triggerNodeNameForSPFunc1's visibility as it was.
					timeSetupForSPFunc.Visible = true;
					cellArrowSetupForSPFunc.Visible = false;

					// FuncキーがTimeLabelであるトリガー設定を有効
					triggerSetupCtrlTimeDate.Visible = true;
					triggerSetupCtrlArrow.Visible = false;
					triggerSetupCtrlNode.Visible = false;
					triggerSetupCtrlTimeDate.Enabled = true;
					triggerSetupCtrlArrow.Enabled = false;
					triggerSetupCtrlNode.Enabled = false;
					break ;
			}
		}

		/// <summary>
		/// ダイアログロード時処理
		/// </summary>
		/// <param name="sender">イベント発行オブジェクト</param>
		/// <param name="e">イベント</param>
		private void PSPFunc_Load(object sender, System.EventArgs e)
		{
			// The saved page index is applied first; LoadDataFromParameterTable then sets
			// SelectedValue from the stored kind, so the stored kind decides the final selection.
			RevertPreviousState() ;

			LoadDataFromParameterTable( paramter_table );

			// コントロールの表示を設定
			SetCurrentState() ;
		}


		/// <summary>
		/// OkButton_click処理
		/// </summary>
		/// <param name="sender">イベント発行オブジェクト</param>
		/// <param name="e">イベント</param>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			// OK saves the controls into response_table after ReturnParameterSetUp and before
			// closing.
			ReturnParameterSetUp() ;
			SetDialogRetrun( 1 ) ;
			SaveDataToParameterTable( response_table ) ;
			Close();
		}


		/// <summary>
		/// CancelButton_click処理
		/// </summary>
		/// <param name="sender">イベント発行オブジェクト</param>
		/// <param name="e">イベント</param>
		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			// Cancel skips the save but passes the same return code, 1, as OK.
			ReturnParameterSetUp();
			SetDialogRetrun( 1 );
			Close();
		}


		/////////////////////////////////////////////
		// 内部的メソッド
		/////////////////////////////////////////////

		/// <summary>
		/// 前回ダイアログ状態を反映
		/// </summary>
		/// <returns>リターン値</returns>
		protected override int RevertPreviousState()
		{
			string index = paramter_table.GetString( ICBProxyStub.DialogCurrentPageIndex ) ;
			// An empty string means no saved index; int.Parse throws if the stored text is not an
			// integer.
			if( index != "" )
			{
				SPFunccmbBox.SelectedIndex = int.Parse(index);
			}
			return( VeldaLorErrMgr.VeldaLorOK );
		}

		/// <summary>
		/// トリガー設定更新用Dialogを閉じる
		/// </summary>
		/// <param name="Name">AxisCtrlKind</param>
		protected override void CloseDialogForCreateNewBtn(string Name)
		{
			// Handler for the NewButton_Click event of all three trigger controls; it only
			// delegates to the base.
			base.CloseDialogForCreateNewBtn(Name); 
		}


		/// <summary>
		/// OKボタンで次のダイアログに行かない場合
		/// </summary>
		protected override void OnOK()
		{
			// SPFunKindが変更された場合はOCXListにも変更を加える
			if(spFuncKind != response_table.SPFuncKind)
			{
				//OCXListから前の設定を削除
				RunOrderListManager.Instance.DeleteOCXInOCXList(response_table.UniqueID.ToString());

				// The old entry is deleted by UniqueID before the new kind's api name is chosen
				// and added under the same ID.
				string apiNameLbl= "";
				switch(response_table.SPFuncKind)
				{
					// For example, a dialog loaded as ARROW and saved as NODE_NAME deletes its old
					// entry and re-adds it with "SPDispNode".
					case tagSPFuncKindEnum.SP_FUNC_KIND_TIME_LABEL:
					case tagSPFuncKindEnum.SP_FUNC_KIND_NUMBER:
						apiNameLbl = "SPDispTime";
						break;

					case tagSPFuncKindEnum.SP_FUNC_KIND_ARROW:
						apiNameLbl = "SPCellArrow";
						break;

					case tagSPFuncKindEnum.SP_FUNC_KIND_NODE_NAME:
						apiNameLbl = "SPDispNode";
						break;

					default:
						apiNameLbl = "SPDispTime";
						break;
				}

				// UniqueID and AreaCellRange come from response_table, which
				// SaveDataToParameterTable filled from the active trigger control.
				RunOrderListManager.Instance.AddOCX(response_table.UniqueID.ToString(), response_table.AreaCellRange, apiNameLbl);
			}
		}



		/// <summary>
		/// ParameterTableからCtrlに情報を読みこむ
		/// </summary>
		/// <param name="paramTbl">ParameterTable</param>
		/// <returns>ダイアログ処理結果</returns>
		public override int LoadDataFromParameterTable(ParameterTable paramTbl)
		{
			// Setting SelectedValue fires SelectedIndexChanged when the index changes, which
			// records the page and refreshes visibility.
			SPFunccmbBox.SelectedValue = (int) paramTbl.SPFuncKind;

			// spFuncKindが変更されているかの確認用に読み込み時の値を保持
            spFuncKind = paramTbl.SPFuncKind;

			timeSetupForSPFunc.TimeLocation = paramTbl.TimeLocation;
			// SetInitParamter runs after TimeLocation is set and before NodeName is assigned.
			timeSetupForSPFunc.SetInitParamter();
			timeSetupForSPFunc.NodeName = paramTbl.SPFuncNode;

			cellArrowSetupForSPFunc.ArrowWidth = paramTbl.SPFuncArrowWidth ;
			cellArrowSetupForSPFunc.ArrowLineKind = paramTbl.SPFuncArrowLineKind ;
			cellArrowSetupForSPFunc.ArrowLineStyle = paramTbl.SPFuncArrowLineStyle ;
			// The table keeps the color as a long; the control takes an int, so the value is
			// narrowed here and widened again on save.
			cellArrowSetupForSPFunc.ArrowLineColor = (int) paramTbl.SPFuncArrowLineColor ;
			cellArrowSetupForSPFunc.ArrowErace = paramTbl.SPFuncArrowErace ;
			cellArrowSetupForSPFunc.ArrowPaveDirection = paramTbl.SPFuncPaveDirection ;

			// Each trigger control receives the whole table, whichever kind is selected.
			triggerSetupCtrlTimeDate.SetParameter(paramTbl);
			triggerSetupCtrlNode.SetParameter(paramTbl);
			triggerSetupCtrlArrow.SetParameter(paramTbl);

			return( VeldaLorErrMgr.VeldaLorOK );
		}


		/// <summary>
		/// CtrlからParameterTableに情報を保存する
		/// </summary>
		/// <param name="paramTbl">ParameterTable</param>
		/// <returns>ダイアログ処理結果</returns>
		public override int SaveDataToParameterTable(ParameterTable paramTbl)
		{
			// SelectedValue holds the boxed int from CmbDataWithNum, which is cast back to the
			// enum.
			paramTbl.SPFuncKind = (tagSPFuncKindEnum)SPFunccmbBox.SelectedValue;
			paramTbl.TimeLocation = timeSetupForSPFunc.TimeLocation ;
			// SPFuncNode is taken from the time panel's NodeName, not from
			// triggerNodeNameForSPFunc1.
			paramTbl.SPFuncNode = timeSetupForSPFunc.NodeName ;

			paramTbl.SPFuncArrowWidth = cellArrowSetupForSPFunc.ArrowWidth ;
			paramTbl.SPFuncArrowLineKind = cellArrowSetupForSPFunc.ArrowLineKind ;
			paramTbl.SPFuncArrowLineStyle = cellArrowSetupForSPFunc.ArrowLineStyle ;
			paramTbl.SPFuncArrowLineColor = (long) cellArrowSetupForSPFunc.ArrowLineColor ;
			paramTbl.SPFuncArrowErace = cellArrowSetupForSPFunc.ArrowErace ;
			paramTbl.SPFuncPaveDirection = cellArrowSetupForSPFunc.ArrowPaveDirection ;

			// 有効化されているトリガー設定コントロールのOrderを更新
			switch(paramTbl.SPFuncKind)
			{
				// The active kind's control writes its run order; the other two are reset to its
				// run-order interface, so all three share it, and the UniqueID comes from that
				// control. A kind outside these cases leaves UniqueID and the run-order lists
				// untouched.
				case tagSPFuncKindEnum.SP_FUNC_KIND_TIME_LABEL:
				case tagSPFuncKindEnum.SP_FUNC_KIND_NUMBER:
					triggerSetupCtrlTimeDate.SetRunOrderList();
					// 他のコントロールもOrderリストを更新
					triggerSetupCtrlNode.ResetRunOrderList(triggerSetupCtrlTimeDate.GetRunOrderInterface());
					triggerSetupCtrlArrow.ResetRunOrderList(triggerSetupCtrlTimeDate.GetRunOrderInterface());

					paramTbl.UniqueID = triggerSetupCtrlTimeDate.GetUniqueID();
					break;

				case tagSPFuncKindEnum.SP_FUNC_KIND_NODE_NAME:
					triggerSetupCtrlNode.SetRunOrderList();
					// 他のコントロールもOrderリストを更新
					triggerSetupCtrlTimeDate.ResetRunOrderList(triggerSetupCtrlNode.GetRunOrderInterface());
					triggerSetupCtrlArrow.ResetRunOrderList(triggerSetupCtrlNode.GetRunOrderInterface());

					paramTbl.UniqueID = triggerSetupCtrlNode.GetUniqueID();
					break;

				case tagSPFuncKindEnum.SP_FUNC_KIND_ARROW:
					triggerSetupCtrlArrow.SetRunOrderList();
					// 他のコントロールもOrderリストを更新
					triggerSetupCtrlTimeDate.ResetRunOrderList(triggerSetupCtrlArrow.GetRunOrderInterface());
					triggerSetupCtrlNode.ResetRunOrderList(triggerSetupCtrlArrow.GetRunOrderInterface());

					paramTbl.UniqueID = triggerSetupCtrlArrow.GetUniqueID();
					break;
			}

			// Returns OK in every case; no value is checked during the save.
			return( VeldaLorErrMgr.VeldaLorOK );
		}
	}

}
