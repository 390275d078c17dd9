/*
 * A user control that edits the data source of one action: either a device or symbol, chosen with
 * a machine list, a symbol edit box, a data type selector and a count, or a constant typed as text
 * with a type and count. Its state lives in the command row wrapped by m_db and the order row
 * wrapped by m_odr. OrderRow must be set before Row, as InitParameter does, so the machine list
 * exists when defaults are applied. Each user edit is written into m_db. SetControlProperty then
 * derives enable states, type and size type, ResumeBinding copies the row back into the controls,
 * and InputValueChanged is raised. m_bInitializing keeps the change events raised by those writes
 * from re-entering the handlers, and ErrorCheckAndFocus validates the result.
 */
namespace DradeVia.Action.Controls
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using DradeVia.Symbol;
	using DradeVia.Symbol.Controls;

	/// <summary>
	///		DataSelector の概要の説明です。
	/// </summary>
	public class DataSelectorEX : System.Windows.Forms.UserControl
	{
		#region メンバ変数
		/// <summary>
		/// Type picker whose ShortChangeRequest sets the row's source type; its Enabled and
		/// IsSelectedGroup states are switched by the control-state methods.
		/// </summary>
		private DradeVia.Symbol.Controls.DataTypeSelectorPanel ucDataTypeSelector;
		/// <summary>
		/// Device or symbol entry box; it is given node, machine, type and count on every rebind,
		/// and is asked for the device/symbol state that drives SetDeviceSymbolControlProperty.
		/// </summary>
		private DradeVia.Symbol.Controls.SymbolEditTextBoxWithDataTypeSet ucSymbolEditTextBoxEx;
		private System.Windows.Forms.TextBox txtFixValue;
		private System.Windows.Forms.RadioButton rbFix;
		private System.Windows.Forms.ComboBox cbMachine;
		private System.Windows.Forms.Label lblMachine;
		private System.Windows.Forms.RadioButton rbDevice;
		private System.Windows.Forms.Label lblNodeName;
		private System.Windows.Forms.Label lblNode;
		private System.Windows.Forms.NumericUpDown nudDeviceNumber;
		private System.Windows.Forms.Label lbNum;
		private System.Windows.Forms.GroupBox gbSource;

		// ノード、機種のコードと名称が入ったテーブル
		private ObsaTia.Class.T_CommandList m_db = new ObsaTia.Class.T_CommandList();
		/// <summary>
		/// Wrapper over the order row; it supplies the trigger node ID used to build the machine
		/// list, to look up symbols and to resolve the node label.
		/// </summary>
		private ObsaTia.Class.T_OrderList m_odr = new ObsaTia.Class.T_OrderList();

		// 機種リストボックス用のダミーテーブル
		private System.Data.DataTable m_dtTmpMachine = new System.Data.DataTable();
		private bool m_bVertical = false;

		// 初期化中かどうかのフラグ（初期化中はエディット系のイベント無効）
		private bool m_bInitializing = false;

		// 絶対に人がキーボードを使って入力したかのフラグを管理する
		private bool m_bEditDevice = false;

		/// <summary>
		/// InitializeComponent never assigns this, so the null check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region イベント
		/// <summary>
		/// 入力値が変更された際に発生する
		/// </summary>
		public event System.EventHandler InputValueChanged;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DataSelectorEX()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			// Runs after InitializeComponent so the string-manager captions replace the ones
			// loaded from resources.
			InitializeString();
			// Creates the machine table's columns and binds the combo before any OrderRow can fill
			// the table.
			InitializeControls();
		}
		#endregion

		#region デストラクタ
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
		#endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DataSelectorEX));
			this.gbSource = new System.Windows.Forms.GroupBox();
			this.ucDataTypeSelector = new DradeVia.Symbol.Controls.DataTypeSelectorPanel();
			this.nudDeviceNumber = new System.Windows.Forms.NumericUpDown();
			this.lbNum = new System.Windows.Forms.Label();
			this.ucSymbolEditTextBoxEx = new DradeVia.Symbol.Controls.SymbolEditTextBoxWithDataTypeSet();
			this.txtFixValue = new System.Windows.Forms.TextBox();
			this.rbFix = new System.Windows.Forms.RadioButton();
			this.cbMachine = new System.Windows.Forms.ComboBox();
			this.lblMachine = new System.Windows.Forms.Label();
			this.rbDevice = new System.Windows.Forms.RadioButton();
			this.lblNodeName = new System.Windows.Forms.Label();
			this.lblNode = new System.Windows.Forms.Label();
			this.gbSource.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDeviceNumber)).BeginInit();
			this.SuspendLayout();
			// 
			// gbSource
			// 
			this.gbSource.AccessibleDescription = resources.GetString("gbSource.AccessibleDescription");
			this.gbSource.AccessibleName = resources.GetString("gbSource.AccessibleName");
			this.gbSource.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbSource.Anchor")));
			this.gbSource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbSource.BackgroundImage")));
			this.gbSource.Controls.Add(this.ucDataTypeSelector);
			this.gbSource.Controls.Add(this.nudDeviceNumber);
			this.gbSource.Controls.Add(this.lbNum);
			this.gbSource.Controls.Add(this.ucSymbolEditTextBoxEx);
			this.gbSource.Controls.Add(this.txtFixValue);
			this.gbSource.Controls.Add(this.rbFix);
			this.gbSource.Controls.Add(this.cbMachine);
			this.gbSource.Controls.Add(this.lblMachine);
			this.gbSource.Controls.Add(this.rbDevice);
			this.gbSource.Controls.Add(this.lblNodeName);
			this.gbSource.Controls.Add(this.lblNode);
			this.gbSource.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbSource.Dock")));
			this.gbSource.Enabled = ((bool)(resources.GetObject("gbSource.Enabled")));
			this.gbSource.Font = ((System.Drawing.Font)(resources.GetObject("gbSource.Font")));
			this.gbSource.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbSource.ImeMode")));
			this.gbSource.Location = ((System.Drawing.Point)(resources.GetObject("gbSource.Location")));
			this.gbSource.Name = "gbSource";
			this.gbSource.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbSource.RightToLeft")));
			this.gbSource.Size = ((System.Drawing.Size)(resources.GetObject("gbSource.Size")));
			this.gbSource.TabIndex = ((int)(resources.GetObject("gbSource.TabIndex")));
			this.gbSource.TabStop = false;
			this.gbSource.Text = resources.GetString("gbSource.Text");
			this.gbSource.Visible = ((bool)(resources.GetObject("gbSource.Visible")));
			// 
			// ucDataTypeSelector
			// 
			this.ucDataTypeSelector.AccessibleDescription = resources.GetString("ucDataTypeSelector.AccessibleDescription");
			this.ucDataTypeSelector.AccessibleName = resources.GetString("ucDataTypeSelector.AccessibleName");
			this.ucDataTypeSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucDataTypeSelector.Anchor")));
			this.ucDataTypeSelector.AutoScroll = ((bool)(resources.GetObject("ucDataTypeSelector.AutoScroll")));
			this.ucDataTypeSelector.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucDataTypeSelector.AutoScrollMargin")));
			this.ucDataTypeSelector.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucDataTypeSelector.AutoScrollMinSize")));
			this.ucDataTypeSelector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucDataTypeSelector.BackgroundImage")));
			this.ucDataTypeSelector.DataType = 0;
			this.ucDataTypeSelector.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucDataTypeSelector.Dock")));
			this.ucDataTypeSelector.Enabled = ((bool)(resources.GetObject("ucDataTypeSelector.Enabled")));
			this.ucDataTypeSelector.Font = ((System.Drawing.Font)(resources.GetObject("ucDataTypeSelector.Font")));
			this.ucDataTypeSelector.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucDataTypeSelector.ImeMode")));
			this.ucDataTypeSelector.Location = ((System.Drawing.Point)(resources.GetObject("ucDataTypeSelector.Location")));
			this.ucDataTypeSelector.Name = "ucDataTypeSelector";
			this.ucDataTypeSelector.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucDataTypeSelector.RightToLeft")));
			this.ucDataTypeSelector.Size = ((System.Drawing.Size)(resources.GetObject("ucDataTypeSelector.Size")));
			this.ucDataTypeSelector.TabIndex = ((int)(resources.GetObject("ucDataTypeSelector.TabIndex")));
			this.ucDataTypeSelector.Visible = ((bool)(resources.GetObject("ucDataTypeSelector.Visible")));
			this.ucDataTypeSelector.ShortChangeRequest += new SymbolEventHandler(this.ucDataTypeSelector_ShortChangeRequest);
			// 
			// nudDeviceNumber
			// 
			this.nudDeviceNumber.AccessibleDescription = resources.GetString("nudDeviceNumber.AccessibleDescription");
			this.nudDeviceNumber.AccessibleName = resources.GetString("nudDeviceNumber.AccessibleName");
			this.nudDeviceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudDeviceNumber.Anchor")));
			this.nudDeviceNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudDeviceNumber.Dock")));
			this.nudDeviceNumber.Enabled = ((bool)(resources.GetObject("nudDeviceNumber.Enabled")));
			this.nudDeviceNumber.Font = ((System.Drawing.Font)(resources.GetObject("nudDeviceNumber.Font")));
			this.nudDeviceNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudDeviceNumber.ImeMode")));
			this.nudDeviceNumber.Location = ((System.Drawing.Point)(resources.GetObject("nudDeviceNumber.Location")));
			this.nudDeviceNumber.Maximum = new System.Decimal(new int[] {
																			32767,
																			0,
																			0,
																			0});
			this.nudDeviceNumber.Name = "nudDeviceNumber";
			this.nudDeviceNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudDeviceNumber.RightToLeft")));
			this.nudDeviceNumber.Size = ((System.Drawing.Size)(resources.GetObject("nudDeviceNumber.Size")));
			this.nudDeviceNumber.TabIndex = ((int)(resources.GetObject("nudDeviceNumber.TabIndex")));
			this.nudDeviceNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudDeviceNumber.TextAlign")));
			this.nudDeviceNumber.ThousandsSeparator = ((bool)(resources.GetObject("nudDeviceNumber.ThousandsSeparator")));
			this.nudDeviceNumber.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudDeviceNumber.UpDownAlign")));
			this.nudDeviceNumber.Value = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this.nudDeviceNumber.Visible = ((bool)(resources.GetObject("nudDeviceNumber.Visible")));
			this.nudDeviceNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudDeviceNumber_KeyUp);
			this.nudDeviceNumber.Validated += new System.EventHandler(this.nudDeviceNumber_ValueChanged);
			this.nudDeviceNumber.ValueChanged += new System.EventHandler(this.nudDeviceNumber_ValueChanged);
			// 
			// lbNum
			// 
			this.lbNum.AccessibleDescription = resources.GetString("lbNum.AccessibleDescription");
			this.lbNum.AccessibleName = resources.GetString("lbNum.AccessibleName");
			this.lbNum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbNum.Anchor")));
			this.lbNum.AutoSize = ((bool)(resources.GetObject("lbNum.AutoSize")));
			this.lbNum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbNum.Dock")));
			this.lbNum.Enabled = ((bool)(resources.GetObject("lbNum.Enabled")));
			this.lbNum.Font = ((System.Drawing.Font)(resources.GetObject("lbNum.Font")));
			this.lbNum.Image = ((System.Drawing.Image)(resources.GetObject("lbNum.Image")));
			this.lbNum.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNum.ImageAlign")));
			this.lbNum.ImageIndex = ((int)(resources.GetObject("lbNum.ImageIndex")));
			this.lbNum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbNum.ImeMode")));
			this.lbNum.Location = ((System.Drawing.Point)(resources.GetObject("lbNum.Location")));
			this.lbNum.Name = "lbNum";
			this.lbNum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbNum.RightToLeft")));
			this.lbNum.Size = ((System.Drawing.Size)(resources.GetObject("lbNum.Size")));
			this.lbNum.TabIndex = ((int)(resources.GetObject("lbNum.TabIndex")));
			this.lbNum.Text = resources.GetString("lbNum.Text");
			this.lbNum.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNum.TextAlign")));
			this.lbNum.Visible = ((bool)(resources.GetObject("lbNum.Visible")));
			// 
			// ucSymbolEditTextBoxEx
			// 
			this.ucSymbolEditTextBoxEx.AccessibleDescription = resources.GetString("ucSymbolEditTextBoxEx.AccessibleDescription");
			this.ucSymbolEditTextBoxEx.AccessibleName = resources.GetString("ucSymbolEditTextBoxEx.AccessibleName");
			this.ucSymbolEditTextBoxEx.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSymbolEditTextBoxEx.Anchor")));
			this.ucSymbolEditTextBoxEx.AutoRegularAddress = true;
			this.ucSymbolEditTextBoxEx.AutoScroll = ((bool)(resources.GetObject("ucSymbolEditTextBoxEx.AutoScroll")));
			this.ucSymbolEditTextBoxEx.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditTextBoxEx.AutoScrollMargin")));
			this.ucSymbolEditTextBoxEx.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditTextBoxEx.AutoScrollMinSize")));
			this.ucSymbolEditTextBoxEx.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSymbolEditTextBoxEx.BackgroundImage")));
			this.ucSymbolEditTextBoxEx.DataType = 2;
			this.ucSymbolEditTextBoxEx.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSymbolEditTextBoxEx.Dock")));
			this.ucSymbolEditTextBoxEx.Enabled = ((bool)(resources.GetObject("ucSymbolEditTextBoxEx.Enabled")));
			this.ucSymbolEditTextBoxEx.Font = ((System.Drawing.Font)(resources.GetObject("ucSymbolEditTextBoxEx.Font")));
			this.ucSymbolEditTextBoxEx.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSymbolEditTextBoxEx.ImeMode")));
			this.ucSymbolEditTextBoxEx.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.None;
			this.ucSymbolEditTextBoxEx.Location = ((System.Drawing.Point)(resources.GetObject("ucSymbolEditTextBoxEx.Location")));
			this.ucSymbolEditTextBoxEx.MachineID = -2;
			this.ucSymbolEditTextBoxEx.Name = "ucSymbolEditTextBoxEx";
			this.ucSymbolEditTextBoxEx.NodeID = -1;
			this.ucSymbolEditTextBoxEx.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSymbolEditTextBoxEx.RightToLeft")));
			this.ucSymbolEditTextBoxEx.Size = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditTextBoxEx.Size")));
			this.ucSymbolEditTextBoxEx.TabIndex = ((int)(resources.GetObject("ucSymbolEditTextBoxEx.TabIndex")));
			this.ucSymbolEditTextBoxEx.ToolTipActive = true;
			this.ucSymbolEditTextBoxEx.Visible = ((bool)(resources.GetObject("ucSymbolEditTextBoxEx.Visible")));
			this.ucSymbolEditTextBoxEx.SymbolTextChanged += new System.EventHandler(this.ucSymbolEditTextBoxEx_SymbolTextChanged);
			this.ucSymbolEditTextBoxEx.SymbolValidated += new System.EventHandler(this.ucSymbolEditTextBoxEx_SymbolValidated);
			this.ucSymbolEditTextBoxEx.TextEdited += new System.EventHandler(this.ucSymbolEditTextBoxEx_TextEdited);
			this.ucSymbolEditTextBoxEx.AddressButtonClicked += new System.EventHandler(this.ucSymbolEditTextBoxEx_AddressButtonClicked);
			// 
			// txtFixValue
			// 
			this.txtFixValue.AccessibleDescription = resources.GetString("txtFixValue.AccessibleDescription");
			this.txtFixValue.AccessibleName = resources.GetString("txtFixValue.AccessibleName");
			this.txtFixValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFixValue.Anchor")));
			this.txtFixValue.AutoSize = ((bool)(resources.GetObject("txtFixValue.AutoSize")));
			this.txtFixValue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFixValue.BackgroundImage")));
			this.txtFixValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFixValue.Dock")));
			this.txtFixValue.Enabled = ((bool)(resources.GetObject("txtFixValue.Enabled")));
			this.txtFixValue.Font = ((System.Drawing.Font)(resources.GetObject("txtFixValue.Font")));
			this.txtFixValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFixValue.ImeMode")));
			this.txtFixValue.Location = ((System.Drawing.Point)(resources.GetObject("txtFixValue.Location")));
			this.txtFixValue.MaxLength = ((int)(resources.GetObject("txtFixValue.MaxLength")));
			this.txtFixValue.Multiline = ((bool)(resources.GetObject("txtFixValue.Multiline")));
			this.txtFixValue.Name = "txtFixValue";
			this.txtFixValue.PasswordChar = ((char)(resources.GetObject("txtFixValue.PasswordChar")));
			this.txtFixValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFixValue.RightToLeft")));
			this.txtFixValue.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFixValue.ScrollBars")));
			this.txtFixValue.Size = ((System.Drawing.Size)(resources.GetObject("txtFixValue.Size")));
			this.txtFixValue.TabIndex = ((int)(resources.GetObject("txtFixValue.TabIndex")));
			this.txtFixValue.Text = resources.GetString("txtFixValue.Text");
			this.txtFixValue.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFixValue.TextAlign")));
			this.txtFixValue.Visible = ((bool)(resources.GetObject("txtFixValue.Visible")));
			this.txtFixValue.WordWrap = ((bool)(resources.GetObject("txtFixValue.WordWrap")));
			this.txtFixValue.TextChanged += new System.EventHandler(this.txtFixValue_TextChanged);
			// 
			// rbFix
			// 
			this.rbFix.AccessibleDescription = resources.GetString("rbFix.AccessibleDescription");
			this.rbFix.AccessibleName = resources.GetString("rbFix.AccessibleName");
			this.rbFix.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbFix.Anchor")));
			this.rbFix.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbFix.Appearance")));
			this.rbFix.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbFix.BackgroundImage")));
			this.rbFix.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbFix.CheckAlign")));
			this.rbFix.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbFix.Dock")));
			this.rbFix.Enabled = ((bool)(resources.GetObject("rbFix.Enabled")));
			this.rbFix.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbFix.FlatStyle")));
			this.rbFix.Font = ((System.Drawing.Font)(resources.GetObject("rbFix.Font")));
			this.rbFix.Image = ((System.Drawing.Image)(resources.GetObject("rbFix.Image")));
			this.rbFix.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbFix.ImageAlign")));
			this.rbFix.ImageIndex = ((int)(resources.GetObject("rbFix.ImageIndex")));
			this.rbFix.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbFix.ImeMode")));
			this.rbFix.Location = ((System.Drawing.Point)(resources.GetObject("rbFix.Location")));
			this.rbFix.Name = "rbFix";
			this.rbFix.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbFix.RightToLeft")));
			this.rbFix.Size = ((System.Drawing.Size)(resources.GetObject("rbFix.Size")));
			this.rbFix.TabIndex = ((int)(resources.GetObject("rbFix.TabIndex")));
			this.rbFix.Text = resources.GetString("rbFix.Text");
			this.rbFix.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbFix.TextAlign")));
			this.rbFix.Visible = ((bool)(resources.GetObject("rbFix.Visible")));
			this.rbFix.CheckedChanged += new System.EventHandler(this.rbFix_CheckedChanged);
			// 
			// cbMachine
			// 
			this.cbMachine.AccessibleDescription = resources.GetString("cbMachine.AccessibleDescription");
			this.cbMachine.AccessibleName = resources.GetString("cbMachine.AccessibleName");
			this.cbMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbMachine.Anchor")));
			this.cbMachine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbMachine.BackgroundImage")));
			this.cbMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbMachine.Dock")));
			this.cbMachine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMachine.Enabled = ((bool)(resources.GetObject("cbMachine.Enabled")));
			this.cbMachine.Font = ((System.Drawing.Font)(resources.GetObject("cbMachine.Font")));
			this.cbMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbMachine.ImeMode")));
			this.cbMachine.IntegralHeight = ((bool)(resources.GetObject("cbMachine.IntegralHeight")));
			this.cbMachine.ItemHeight = ((int)(resources.GetObject("cbMachine.ItemHeight")));
			this.cbMachine.Location = ((System.Drawing.Point)(resources.GetObject("cbMachine.Location")));
			this.cbMachine.MaxDropDownItems = ((int)(resources.GetObject("cbMachine.MaxDropDownItems")));
			this.cbMachine.MaxLength = ((int)(resources.GetObject("cbMachine.MaxLength")));
			this.cbMachine.Name = "cbMachine";
			this.cbMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbMachine.RightToLeft")));
			this.cbMachine.Size = ((System.Drawing.Size)(resources.GetObject("cbMachine.Size")));
			this.cbMachine.TabIndex = ((int)(resources.GetObject("cbMachine.TabIndex")));
			this.cbMachine.Text = resources.GetString("cbMachine.Text");
			this.cbMachine.Visible = ((bool)(resources.GetObject("cbMachine.Visible")));
			this.cbMachine.SelectedValueChanged += new System.EventHandler(this.cbMachine_SelectedValueChanged);
			// 
			// lblMachine
			// 
			this.lblMachine.AccessibleDescription = resources.GetString("lblMachine.AccessibleDescription");
			this.lblMachine.AccessibleName = resources.GetString("lblMachine.AccessibleName");
			this.lblMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMachine.Anchor")));
			this.lblMachine.AutoSize = ((bool)(resources.GetObject("lblMachine.AutoSize")));
			this.lblMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMachine.Dock")));
			this.lblMachine.Enabled = ((bool)(resources.GetObject("lblMachine.Enabled")));
			this.lblMachine.Font = ((System.Drawing.Font)(resources.GetObject("lblMachine.Font")));
			this.lblMachine.Image = ((System.Drawing.Image)(resources.GetObject("lblMachine.Image")));
			this.lblMachine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMachine.ImageAlign")));
			this.lblMachine.ImageIndex = ((int)(resources.GetObject("lblMachine.ImageIndex")));
			this.lblMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMachine.ImeMode")));
			this.lblMachine.Location = ((System.Drawing.Point)(resources.GetObject("lblMachine.Location")));
			this.lblMachine.Name = "lblMachine";
			this.lblMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMachine.RightToLeft")));
			this.lblMachine.Size = ((System.Drawing.Size)(resources.GetObject("lblMachine.Size")));
			this.lblMachine.TabIndex = ((int)(resources.GetObject("lblMachine.TabIndex")));
			this.lblMachine.Text = resources.GetString("lblMachine.Text");
			this.lblMachine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMachine.TextAlign")));
			this.lblMachine.Visible = ((bool)(resources.GetObject("lblMachine.Visible")));
			// 
			// rbDevice
			// 
			this.rbDevice.AccessibleDescription = resources.GetString("rbDevice.AccessibleDescription");
			this.rbDevice.AccessibleName = resources.GetString("rbDevice.AccessibleName");
			this.rbDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbDevice.Anchor")));
			this.rbDevice.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbDevice.Appearance")));
			this.rbDevice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbDevice.BackgroundImage")));
			this.rbDevice.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDevice.CheckAlign")));
			this.rbDevice.Checked = true;
			this.rbDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbDevice.Dock")));
			this.rbDevice.Enabled = ((bool)(resources.GetObject("rbDevice.Enabled")));
			this.rbDevice.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbDevice.FlatStyle")));
			this.rbDevice.Font = ((System.Drawing.Font)(resources.GetObject("rbDevice.Font")));
			this.rbDevice.Image = ((System.Drawing.Image)(resources.GetObject("rbDevice.Image")));
			this.rbDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDevice.ImageAlign")));
			this.rbDevice.ImageIndex = ((int)(resources.GetObject("rbDevice.ImageIndex")));
			this.rbDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbDevice.ImeMode")));
			this.rbDevice.Location = ((System.Drawing.Point)(resources.GetObject("rbDevice.Location")));
			this.rbDevice.Name = "rbDevice";
			this.rbDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbDevice.RightToLeft")));
			this.rbDevice.Size = ((System.Drawing.Size)(resources.GetObject("rbDevice.Size")));
			this.rbDevice.TabIndex = ((int)(resources.GetObject("rbDevice.TabIndex")));
			this.rbDevice.TabStop = true;
			this.rbDevice.Text = resources.GetString("rbDevice.Text");
			this.rbDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDevice.TextAlign")));
			this.rbDevice.Visible = ((bool)(resources.GetObject("rbDevice.Visible")));
			this.rbDevice.CheckedChanged += new System.EventHandler(this.rbDevice_CheckedChanged);
			// 
			// lblNodeName
			// 
			this.lblNodeName.AccessibleDescription = resources.GetString("lblNodeName.AccessibleDescription");
			this.lblNodeName.AccessibleName = resources.GetString("lblNodeName.AccessibleName");
			this.lblNodeName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNodeName.Anchor")));
			this.lblNodeName.AutoSize = ((bool)(resources.GetObject("lblNodeName.AutoSize")));
			this.lblNodeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblNodeName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNodeName.Dock")));
			this.lblNodeName.Enabled = ((bool)(resources.GetObject("lblNodeName.Enabled")));
			this.lblNodeName.Font = ((System.Drawing.Font)(resources.GetObject("lblNodeName.Font")));
			this.lblNodeName.Image = ((System.Drawing.Image)(resources.GetObject("lblNodeName.Image")));
			this.lblNodeName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNodeName.ImageAlign")));
			this.lblNodeName.ImageIndex = ((int)(resources.GetObject("lblNodeName.ImageIndex")));
			this.lblNodeName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNodeName.ImeMode")));
			this.lblNodeName.Location = ((System.Drawing.Point)(resources.GetObject("lblNodeName.Location")));
			this.lblNodeName.Name = "lblNodeName";
			this.lblNodeName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNodeName.RightToLeft")));
			this.lblNodeName.Size = ((System.Drawing.Size)(resources.GetObject("lblNodeName.Size")));
			this.lblNodeName.TabIndex = ((int)(resources.GetObject("lblNodeName.TabIndex")));
			this.lblNodeName.Text = resources.GetString("lblNodeName.Text");
			this.lblNodeName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNodeName.TextAlign")));
			this.lblNodeName.Visible = ((bool)(resources.GetObject("lblNodeName.Visible")));
			// 
			// lblNode
			// 
			this.lblNode.AccessibleDescription = resources.GetString("lblNode.AccessibleDescription");
			this.lblNode.AccessibleName = resources.GetString("lblNode.AccessibleName");
			this.lblNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNode.Anchor")));
			this.lblNode.AutoSize = ((bool)(resources.GetObject("lblNode.AutoSize")));
			this.lblNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNode.Dock")));
			this.lblNode.Enabled = ((bool)(resources.GetObject("lblNode.Enabled")));
			this.lblNode.Font = ((System.Drawing.Font)(resources.GetObject("lblNode.Font")));
			this.lblNode.Image = ((System.Drawing.Image)(resources.GetObject("lblNode.Image")));
			this.lblNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNode.ImageAlign")));
			this.lblNode.ImageIndex = ((int)(resources.GetObject("lblNode.ImageIndex")));
			this.lblNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNode.ImeMode")));
			this.lblNode.Location = ((System.Drawing.Point)(resources.GetObject("lblNode.Location")));
			this.lblNode.Name = "lblNode";
			this.lblNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNode.RightToLeft")));
			this.lblNode.Size = ((System.Drawing.Size)(resources.GetObject("lblNode.Size")));
			this.lblNode.TabIndex = ((int)(resources.GetObject("lblNode.TabIndex")));
			this.lblNode.Text = resources.GetString("lblNode.Text");
			this.lblNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNode.TextAlign")));
			this.lblNode.Visible = ((bool)(resources.GetObject("lblNode.Visible")));
			// 
			// DataSelectorEX
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.gbSource);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DataSelectorEX";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.gbSource.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudDeviceNumber)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region 表示文言の初期化
		/// <summary>
		/// 使用文字列の初期化
		/// </summary>
		void InitializeString()
		{
			this.gbSource.Text       = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.DradeVia_Action_Controls_DataSelector_gbSource_Text);
			this.lblNode.Text        = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.STATION);
			this.rbDevice.Text       = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.Device);
			this.lblMachine.Text     = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.MACHINE_NAME);
			this.rbFix.Text          = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.DradeVia_Action_Controls_DataSelector_rbFix_Text);
			this.lbNum.Text          = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.DradeVia_Action_Controls_DataSelector_lblConstNumber_Text);
		}
		#endregion

		#region コントロールの初期化
		/// <summary>
		/// コントロール類の初期化
		/// </summary>
		private void InitializeControls()
		{
			// 最初に初期化フラグをONにしておく
			m_bInitializing = true;

			cbMachine.Enabled = true;

			// 機種リストボックスの初期化
			m_dtTmpMachine.Columns.Add("ID", typeof(int));
			// ID is added first so it is column 0, which SetDefaultValue passes to IsContainValue
			// when checking the stored machine.
			m_dtTmpMachine.Columns.Add("Name", typeof(string));
			// The data source is assigned after the columns exist so DisplayMember and ValueMember
			// resolve, and SelectedValue then yields a machine ID.
			cbMachine.DataSource       = m_dtTmpMachine;
			cbMachine.DisplayMember    = "Name";
			cbMachine.ValueMember      = "ID";

			// Cleared only after binding, because binding the combo may raise
			// SelectedValueChanged, and that handler returns early while the flag is set.
			m_bInitializing = false;
		}
		#endregion 

		#region コントロールのデータバインディング
		/// <summary>
		/// コントロールのデータバインディング
		/// </summary>
		private void InitializeDataBindings()
		{
			// Copies the row into the controls only when the table manager is ready and a command
			// row is bound; otherwise the controls keep what they show.
			if(ObsaTia.Class.TableManager.IsInitialized == true)
			{
				if(m_db.Row!=null)
				{
					// The node label is taken from the order row here, replacing the text the Row
					// setter took from the command row.
					this.lblNodeName.Text      = m_odr.TriggerNodeName;
					// 定数データ
					this.rbDevice.Checked      = m_db.IsSymbol;
					this.cbMachine.SelectedValue   = m_db.SrcDeviceMachineID;

					// 定数データ
					this.rbFix.Checked         = m_db.IsConst;
					// The constant text is loaded even in device mode; SetControlProperty only
					// disables the box then.
					this.txtFixValue.Text      = m_db.ConstData;

					// double型は１　定数は１（固定）　それ以外はDB値
					if(!m_db.IsConst && m_db.SrcSizeType == 2)
					{
						// For a non-constant with size type 2, which is what the Group branch of
						// SetDeviceSymbolControlProperty writes, the spin box shows 1; for example
						// a stored count of 8 still displays as 1.
						this.nudDeviceNumber.Value = 1;
					}
					else
					{
						// The spin box Maximum is 32767, the largest short, so any non-negative
						// stored count fits.
						this.nudDeviceNumber.Value = m_db.SrcDataCount;
					}

					// Node, machine, text, type and count are all pushed into the edit box, so its
					// later state query and DirectDeviceString work from the bound row.
					ucSymbolEditTextBoxEx.NodeID      = m_odr.TriggerNodeID;
					ucSymbolEditTextBoxEx.MachineID   = m_db.SrcDeviceMachineID;
					ucSymbolEditTextBoxEx.Text        = m_db.SrcDeviceName;
					ucSymbolEditTextBoxEx.DataType    = m_db.SrcDeviceType;
					ucSymbolEditTextBoxEx.ContinuousCount = m_db.SrcDataCount;

					// Keeps the selector's type equal to the row's after every rebind.
					this.ucDataTypeSelector.DataType = m_db.SrcDeviceType;
					// A constant has no device string, so null is passed and only the machine
					// selection affects the colouring.
					ucDataTypeSelector.SetCharColor(rbFix.Checked ? null : ucSymbolEditTextBoxEx.DirectDeviceString,cbMachine.SelectedValue);
					// The selector offers only constant types or only device types, according to
					// which radio button is checked.
					ucDataTypeSelector.ShowDataTypeSelectorType = rbFix.Checked
						? DataTypeSelectorType.OnlyConstData
						: DataTypeSelectorType.OnlyDeviceData;
				}
			}
		}
		#endregion 

		#region 固定リソースの再バインド
		/// <summary>
		/// 固定リソースバインド関数
		/// </summary>
		public void ResumeBinding()
		{
			// Public entry point to the same row-to-control copy that every edit handler runs.
			InitializeDataBindings();
		}
		#endregion 

		#region コンテキスト用パラメータ初期化

		/// <summary>
		///  コンテキスト用DataRowのInit関数
		///  ※開発環境のデザイナ起動の際に使用しています。
		/// </summary>
		/// <param name="in_OrderRow">DL_ORDERのDataRow</param>
		/// <param name="in_CommandRow">DL_COMMANDのDataRow</param>
		public void InitParameter(DataRow in_OrderRow ,DataRow in_CommandRow)
		{
			// OrderRow comes first because its setter rebuilds the machine list, which
			// SetDefaultValue in the Row setter checks the machine ID against.
			OrderRow = in_OrderRow;
			Row      = in_CommandRow;
		}
		#endregion

		#region Table
		/// <summary>
		///  実際に画面が使用するDataRowの設定/取得
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataRow Row
		{
			get{ return m_db.Row; }
			set
			{
				// Binding the row writes many controls; the flag keeps their change events from
				// writing back into the row while it is being loaded.
				m_bInitializing = true;

				m_db.Row               = value;
				// This text is replaced by the order row's node name in InitializeDataBindings
				// when tables are initialized.
				lblNodeName.Text = m_db.TriggerNodeName;

				// Defaults must be filled before binding, since binding reads these columns and
				// would otherwise assign DBNull to controls.
				SetDefaultValue();
				ResumeBinding();
				// Enable states and the size type are derived last, from the values just bound.
				SetControlProperty();

				// Cleared, not restored, after loading, so later user edits are handled by the
				// guarded handlers again.
				m_bInitializing = false;
			}
		}
		#endregion

		#region Table2
		/// <summary>
		///  画面が親コントロールから、トリガー生成ノード情報を受け渡す際に使用するDataRow
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataRow OrderRow
		{
			get{ return m_odr.Row; }
			set
			{
				m_odr.Row = value;
				// The machine list depends on the trigger node, so it is rebuilt before defaults
				// are applied; SetDefaultValue compares the row's machine ID against this list.
				ObsaTia.Class.T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine, m_odr.TriggerNodeID);
				// Does nothing while no command row is bound; the machine fallback then happens
				// when Row is assigned.
				SetDefaultValue();
			}
		}
		#endregion 

		#region 整合性チェック(Public)
		/// <summary>
		/// 整合性エラーチェック（メッセージは表示しない）
		/// </summary>
		public bool IsValidate
		{
			// Runs the checks without messages or focus changes.
			get{ return ErrorCheckAndFocus(APSTEnv.MMK.ACTION_EDIT, false); }
		}
		#endregion 

		#region IsVertical
		/// <summary>
		///  デバイス選択メインコントロールが縦に並べているかどうかのパラメータを取得、設定する
		/// </summary>
		public bool IsVertical
		{
			get{ return m_bVertical; }
			set{ m_bVertical = value; }
		}
		#endregion 

		#region SrcDeviceIsDevice
		/// <summary>
		/// 現在設定されている送信元デバイスがデバイスかどうか取得する。
		/// </summary>
		private bool SrcDeviceIsDevice
		{
			get
			{
				// An empty name never counts as a device; otherwise the PLC table decides from
				// node, machine, type and name.
				if(m_db.SrcDeviceName!="" && (ObsaTia.Class.T_ConnectPLC.IsDeviceString(m_odr.TriggerNodeID, m_db.SrcDeviceMachineID, m_db.SrcDeviceType, m_db.SrcDeviceName)==true))
				{
					return true;
				}
				return false;
			}
		}
		#endregion

		#region SrcDeviceIsSymbol
		/// <summary>
		/// 現在設定されている送信元デバイスがシンボルかどうか取得する。
		/// </summary>
		private bool SrcDeviceIsSymbol
		{
			get
			{
				// An empty name is never a symbol; otherwise any symbol row found for the node,
				// machine and name counts.
				if(m_db.SrcDeviceName!="")
				{
					ObsaTia.Class.T_Symbol symbol = new ObsaTia.Class.T_Symbol();
					
					symbol.Row = ucSymbolEditTextBoxEx.GetOriginalSymbolRow(m_odr.TriggerNodeID, m_db.SrcDeviceMachineID, m_db.SrcDeviceName);
					if(symbol.Row != null)
					{
						//シンボル
						return true;
					}
				}
				return false;
			}
		}
		#endregion

		#region SrcDeviceIsGroup
		/// <summary>
		/// 現在選択中のデバイスがグループかどうか取得する。
		/// </summary>
		private bool SrcDeviceIsGroup
		{
			get
			{
				if(m_db.SrcDeviceName!="")
				{
					ObsaTia.Class.T_Symbol symbol = new ObsaTia.Class.T_Symbol();
					
					symbol.Row = ucSymbolEditTextBoxEx.GetOriginalSymbolRow(	m_odr.TriggerNodeID, 
																				m_db.SrcDeviceMachineID, 
																				m_db.SrcDeviceName);
					// A found symbol counts here unless its Attribute is 2.
					if(symbol.Row != null && symbol.Attribute != 2)
					{
						return true;
					}
				}
				return false;
			}
		}
		#endregion 

		#region SrcDLLName
		/// <summary>
		/// 送信元デバイスが属するノードのDLL名を取得する。
		/// </summary>
		private string SrcDLLName
		{
			get
			{
				ObsaTia.Class.T_NodeProperty node = new ObsaTia.Class.T_NodeProperty();

				node.SetRow(m_odr.TriggerNodeID);
				if(node.Row != null)
				{
					// Picks a module name by node type. Type 0 gives a fixed name. Type 1 gives a
					// fixed name for machine -1, otherwise the machine's DLL name. Type 2 gives
					// the driver DLL for the node's driver row with key 0. Any other case, or a
					// missing row, returns an empty string.
					switch((int)node.NodeType)
					{
						case 0:
							return ">PS";
						case 1:
							if(m_db.SrcDeviceMachineID == -1)
							{
								return ">AGP";
							}
							else
							{
								ObsaTia.Class.T_ConnectPLC machine = new ObsaTia.Class.T_ConnectPLC();

								machine.SetRow(m_db.SrcDeviceMachineID);
								if(machine.Row != null)
								{
									return machine.DLLName;
								}
							}
							break;
						case 2:
							ObsaTia.Class.T_ConnectDriver driver = new ObsaTia.Class.T_ConnectDriver();

							driver.SetRow(m_odr.TriggerNodeID, 0);
							if(driver.Row != null)
							{
								return driver.ProtoclDriverDLLName;
							}
							break;
					}
				}
				return "";
			}
		}
		#endregion

		#region InputLimitation
		/// <summary>
		///  シンボル入力欄の入力制限を取得、設定する。
		/// </summary>
		public DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation InputLimitation
		{
			// Passes straight through to the edit box, which applies the limitation itself.
			get{ return ucSymbolEditTextBoxEx.InputLimitation; }
			set{ ucSymbolEditTextBoxEx.InputLimitation = value; }
		}
		#endregion

		#region 編集行にデフォルト値を設定
		/// <summary>
		/// 編集行にデフォルト値を設定
		/// </summary>
		private void SetDefaultValue()
		{
			// Without a command row there is nothing to fill, and the flag is left untouched.
			if(m_db.Row!=null)
			{
				// The caller's flag is saved and restored rather than cleared, because
				// SetDefaultValue runs both from the Row setter (already guarded) and from
				// OrderRow (not guarded).
				bool currentInnerFlag = m_bInitializing;

				try
				{
					m_bInitializing = true;

					// If the stored machine ID is not in the current machine list, it falls back
					// to the first listed machine; with an empty list the row keeps its old value.
					if(!ObsaTia.Class.TableManager.IsContainValue(m_dtTmpMachine, 0, m_db.Row[4]))
					{
						if(m_dtTmpMachine.Rows.Count>0)
						{
							// Column 4 is compared with the list's ID column; for example a stored
							// 7 with list IDs 3 and 5 becomes 3.
							m_db.Row[4] = (int)(m_dtTmpMachine.Rows[0]["ID"]);
						}
					}
					if((m_db.Row[9] == DBNull.Value) || (m_db.Row[9] == null))
					{
						// Columns 9, 8, 5 and 7 get fixed defaults only when empty; existing
						// values are kept.
						m_db.Row[9] = false;
					}

					if((m_db.Row[8] == DBNull.Value) || (m_db.Row[8] == null))
					{
						m_db.Row[8] = 1;	//デバイスNO：１デバイス）
					}

					// A zero in column 5 is treated like a missing value, so a saved zero never
					// survives as the data type.
					if((m_db.Row[5] == DBNull.Value) || (m_db.Row[5] == null) || ((short)(m_db.Row[5])==0))
					{
						// The null and DBNull tests come first so the unboxing cast to short is
						// reached only for a real value, which must be a boxed short.
						m_db.Row[5] = 2;	//デバイスNO：2デバイス）
					}

					if((m_db.Row[7] == DBNull.Value) || (m_db.Row[7] == null))
					{
						m_db.Row[7] = (byte)1;
					}
				}
				finally
				{
					m_bInitializing = currentInnerFlag;
				}
			}
		}
		#endregion

		#region 画面コントロールの状態を見た目に反映する
		/// <summary>
		/// 画面コントロールの状態を見た目に反映する
		/// </summary>
		private void SetConstFlagControlProperty()
		{
			// Constant mode turns machine and symbol entry off and constant text and type on, and
			// it always clears group selection.
			cbMachine.Enabled         = false;
			ucSymbolEditTextBoxEx.Enabled = false;

			txtFixValue.Enabled       = true;
			ucDataTypeSelector.Enabled= true;
			ucDataTypeSelector.IsSelectedGroup = false;

			// For type 12 the count is not editable; rbFix_CheckedChanged, ShortChangeRequest and
			// txtFixValue_TextChanged derive it from the constant's length.
			if(ucDataTypeSelector.DataType == 12)
			{
				nudDeviceNumber.Enabled   = false;
			}
			else
			{
				nudDeviceNumber.Enabled   = true;
			}
		}

		/// <summary>
		/// 画面コントロールの状態を見た目に反映する
		/// </summary>
		private void SetDeviceSymbolControlProperty(bool select_chagne_symbol)
		{
			// Device mode turns machine and symbol entry on and the constant box off; the branches
			// below settle type, count and size type.
			cbMachine.Enabled         = true;
			ucSymbolEditTextBoxEx.Enabled = true;

			txtFixValue.Enabled       = false;
			ucDataTypeSelector.IsSelectedGroup = false;

			// The symbol is filled by the state query below; tiTmp is assigned only through its
			// out parameter.
			ObsaTia.Class.T_Symbol symbol = new ObsaTia.Class.T_Symbol();

			ObsaTia.Class.ManageDLLCaller.TagInfo tiTmp;


			// The symbol and tag info are filled by this call and read in the branches below;
			// which branch runs decides what the user may edit and what SrcSizeType is written.
			eDeviceSymbolState_WithGP200GLCSymbol state_WithGLCSymbol = ucSymbolEditTextBoxEx.GetDeviceSymbolState_WithGP2000GLCSymbol(ref symbol, out tiTmp);

			if(state_WithGLCSymbol == eDeviceSymbolState_WithGP200GLCSymbol.InvalidString)
			{
				// 不正の場合
				ucSymbolEditTextBoxEx.EditBox.ForeColor = Color.Red;

				// Type 0 is replaced by type 2 for a plain device or invalid text, both in the row
				// and in the selector, so the two stay equal.
				if(ucDataTypeSelector.DataType == 0)
				{
					m_db.SrcDeviceType = (short)2;
					ucDataTypeSelector.DataType = 2;
				}

				ucDataTypeSelector.Enabled = true;

				nudDeviceNumber.Enabled    = true;
				// Invalid text still lets type and count be edited, and size type is reset to 0.
				m_db.SrcSizeType           = 0;

				return;
			}
			else if(state_WithGLCSymbol == eDeviceSymbolState_WithGP200GLCSymbol.DirectDevice)
			{
				// デバイスの場合
				ucSymbolEditTextBoxEx.EditBox.ForeColor = SystemColors.WindowText;

				if(ucDataTypeSelector.DataType == 0)
				{
					m_db.SrcDeviceType = (short)2;
					ucDataTypeSelector.DataType = 2;
				}

				//タグ情報がある場合はデータ型を編集できなくする
				ucDataTypeSelector.Enabled = tiTmp == null ? true : false;
				// The count is editable without tag info or for an array element; other tags fix
				// it.
				nudDeviceNumber.Enabled   = tiTmp == null || tiTmp.IsArrayElement == true
					? true
					: false;
				m_db.SrcSizeType          = 0;

				return;
			}
			else if(state_WithGLCSymbol == eDeviceSymbolState_WithGP200GLCSymbol.Group)
			{
				ucSymbolEditTextBoxEx.EditBox.ForeColor = SystemColors.WindowText;
				// Marks the selector as a group, which every other path resets to false.
				ucDataTypeSelector.IsSelectedGroup = true;	

				//グループ選択の場合もデータ数の変更はできない。
				nudDeviceNumber.Enabled   = false;

				// 2 ＝ @のグループ　を設定する。
				m_db.SrcSizeType          = 2;
	
				// Writing Value would raise ValueChanged and store the count back; the flag is
				// saved and restored so this works inside or outside a guarded handler.
				bool currentInnerFlag = m_bInitializing;
				m_bInitializing = true;

				// Only the displayed count becomes 1; because ValueChanged is suppressed,
				// m_db.SrcDataCount keeps its stored value.
				nudDeviceNumber.Value     = 1;
				m_bInitializing = currentInnerFlag;

				return;
			}
			else if(state_WithGLCSymbol == eDeviceSymbolState_WithGP200GLCSymbol.Symbol)
			{
				// Type and count both come from the symbol and are locked, so on every refresh a
				// symbol with DeviceCount 4 forces a count of 4.
				m_db.SrcDeviceType        = (short)symbol.DataType;

				ucDataTypeSelector.DataType = (short)symbol.DataType;

				ucSymbolEditTextBoxEx.EditBox.ForeColor= SystemColors.WindowText;

				//データ数はシンボル設定
				ucDataTypeSelector.Enabled= false;
				nudDeviceNumber.Enabled   = false;
				// Size type 1 is also written by the GP200GLCSymbol branch; only the Group branch
				// writes 2.
				m_db.SrcSizeType          = 1;
				m_db.SrcDataCount         = (short)symbol.DeviceCount;
				// If the caller does not hold m_bInitializing, the ValueChanged raised here writes
				// the same count back to the row.
				nudDeviceNumber.Value     = symbol.DeviceCount;

				return;
			}
			else if(state_WithGLCSymbol == eDeviceSymbolState_WithGP200GLCSymbol.UnknownTypeSymbol)
			{
				// Type is overwritten from the tag only when the symbol text itself changed, so a
				// type the user chose later is kept on a plain refresh.
				if(select_chagne_symbol == true)
				{
					m_db.SrcDeviceType        = (short)symbol.TagDataType;

					ucDataTypeSelector.DataType = (short)symbol.TagDataType;
				}

				ucSymbolEditTextBoxEx.EditBox.ForeColor= SystemColors.WindowText;

				ucDataTypeSelector.Enabled = !symbol.IsTagDevice;
				// The count is locked to the tag's count only when IsTagDeviceExceptArray is true;
				// this branch leaves SrcSizeType unchanged.
				bool currntVal             = !symbol.IsTagDeviceExceptArray;
				nudDeviceNumber.Enabled    = currntVal;
				if(currntVal == false)
				{
					m_db.SrcDataCount      = (short)symbol.TagDeviceCount;
					nudDeviceNumber.Value  = symbol.TagDeviceCount;
				}
			}
			else if(state_WithGLCSymbol == eDeviceSymbolState_WithGP200GLCSymbol.UnknownNumberSymbol)
			{
				// The type is taken from the symbol and cannot be edited, while the count follows
				// the same tag rule as the previous branch.
				m_db.SrcDeviceType        = (short)symbol.DataType;

				ucDataTypeSelector.DataType = (short)symbol.DataType;

				ucSymbolEditTextBoxEx.EditBox.ForeColor= SystemColors.WindowText;

				ucDataTypeSelector.Enabled = false;

				//タグ設定値にデバイス数の指定がないのに、ネストはありえないのでこのギミックでいい。
				bool currntVal             = !symbol.IsTagDeviceExceptArray;

				nudDeviceNumber.Enabled   = currntVal;
				if(currntVal == false)
				{
					m_db.SrcDataCount         = (short)symbol.TagDeviceCount;
					nudDeviceNumber.Value     = symbol.TagDeviceCount;
				}

				// A former group setting is reset to ordinary size type 0 once the entry is no
				// longer a group.
				if(m_db.SrcSizeType == 2)
				{
					m_db.SrcSizeType          = 0;
				}
			}
			else if(state_WithGLCSymbol == eDeviceSymbolState_WithGP200GLCSymbol.GP200GLCSymbol)
			{
				// The type is locked to the symbol's type, but the count stays editable, unlike
				// the Symbol branch.
				m_db.SrcDeviceType        = (short)symbol.DataType;

				ucDataTypeSelector.DataType = (short)symbol.DataType;

				ucSymbolEditTextBoxEx.EditBox.ForeColor= SystemColors.WindowText;

				//データ数はシンボル設定
				ucDataTypeSelector.Enabled= false;
				nudDeviceNumber.Enabled   = true;
				m_db.SrcSizeType          = 1;

				// The count is taken from the symbol only when the symbol text changed; otherwise
				// the user's edited count stays.
				if(select_chagne_symbol == true)
				{
					m_db.SrcDataCount     = (short)symbol.DeviceCount;
					nudDeviceNumber.Value = symbol.DeviceCount;
				}
			}
		}

		private void SetControlProperty()
		{
			SetControlProperty(false);	//シンボル入力欄の変更でない場合を意味する
		}

		/// <summary>
		/// 画面コントロールの状態を見た目に反映する
		/// </summary>
		private void SetControlProperty(bool select_chagne_symbol)
		{
			// The constant path ignores select_chagne_symbol; only the device/symbol path uses it.
			if(m_db.ConstFlag == true)
			{
				SetConstFlagControlProperty();
			}
			else
			{
				SetDeviceSymbolControlProperty(select_chagne_symbol);
			}
		}

		/// <summary>
		/// rbDevice チェックボックスのチェック切替え
		/// </summary>
		private void rbDevice_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the button that becomes checked acts; the button being unchecked raises its own
			// handler, which does nothing while unchecked.
			if(rbDevice.Checked == true)
			{
				// Clearing ConstFlag sends SetControlProperty down the device/symbol path, which
				// may rewrite type, count and size type.
				m_db.ConstFlag = false;

				SetControlProperty();
				// Copies the values SetControlProperty may have changed back into the controls.
				ResumeBinding();

				// Raised after the row and the controls agree, as in every edit handler here.
				if(InputValueChanged != null)InputValueChanged(this, e);
			}
		}

		/// <summary>
		/// rbFix チェックボックスのチェック切替え
		/// </summary>
		private void rbFix_CheckedChanged(object sender, System.EventArgs e)
		{
			// Re-entrancy guard: every handler sets m_bInitializing while it writes to controls,
			// so the ValueChanged/CheckedChanged events those writes raise return here instead of
			// recursing or overwriting the row with half-updated values.
			if(m_bInitializing == true)
				return;

			try
			{
				m_bInitializing = true;

				if(rbFix.Checked == true)
				{
					m_db.ConstFlag = true;

					// For type 12 the count follows the constant's length, capped at the type's
					// maximum, e.g. max 10 and length 14 gives 10, length 6 gives 6.
					if(ucDataTypeSelector.DataType == 12)
					{
						int dataTypeNumber = ObsaTia.Class.T_Symbol.GetDataTypeNumber(m_db.SrcDeviceType);
						int thisNumber = ObsaTia.Data.StringOperator.ConstStringLength(txtFixValue.Text);

						if(dataTypeNumber < thisNumber)
						{
							nudDeviceNumber.Value = dataTypeNumber;
						}
						else
						{
							nudDeviceNumber.Value = thisNumber;
						}

						// The row takes the value the spin box now holds after clamping.
						m_db.SrcDataCount = (short)nudDeviceNumber.Value;
					}
					// 定数の場合は強制的にBOOL型にしておく
					else if(ucDataTypeSelector.DataType == 0)
					{
						m_db.SrcDeviceType = (short)2;
					}

					// Runs after ConstFlag is set so the constant path decides the enable states.
					SetControlProperty();
					ResumeBinding();

					if(InputValueChanged != null)InputValueChanged(this, e);
				}
			}
			finally
			{
				// Cleared in finally so an exception during the update does not leave every
				// handler disabled.
				m_bInitializing = false;
			}
		}
		
		/// <summary>
		/// ucSymbolEditTextBoxEx シンボル入力画面のユーザーキーボードからの値更新
		/// </summary>
		private void ucSymbolEditTextBoxEx_TextEdited(object sender, System.EventArgs e)
		{
			if(m_bInitializing == true)
				return;

			try
			{
				m_bInitializing = true;

				// デバイス選択が変更されたかの判定(絶対に人がキーボード入力した場合のみ、更新する)
				// 文字列の更新がしたらOKにしておいて、戻る際に強制的に設定する。
				if(m_db.SrcDeviceName != ucSymbolEditTextBoxEx.Text)
				{
					// The flag stays set until SymbolValidated consumes it; TextEdited itself does
					// not copy type or count.
					m_bEditDevice = true;
				}

				m_db.SrcDeviceName = ucSymbolEditTextBoxEx.Text;
				// Called with false, so the UnknownTypeSymbol and GP200GLCSymbol branches keep the
				// user's type and count while typing.
				SetControlProperty();
				ResumeBinding();

				if(InputValueChanged != null)InputValueChanged(this, e);
			}
			finally
			{
				m_bInitializing = false;
			}
		}

		/// <summary>
		/// ucSymbolEditTextBoxEx シンボル入力画面のInput確定
		/// </summary>
		private void ucSymbolEditTextBoxEx_SymbolValidated(object sender, System.EventArgs e)
		{
			if(m_bInitializing == true)
				return;

			try
			{
				m_bInitializing = true;

				// The name is stored on every validation, whether or not the device changed.
				m_db.SrcDeviceName = ucSymbolEditTextBoxEx.Text;

				// m_bEditDevice is set only by TextEdited/SymbolTextChanged when the text really
				// differs from the row, so data type and count are copied from the edit box only
				// after a real change of device; re-validating the same text keeps the user's own
				// type and count.
				if(m_bEditDevice == true)
				{
					m_bEditDevice = false;
					// デバイス選択が変更された場合だけ、データ型とデータ数のテーブル値を更新する
					m_db.SrcDeviceType  = ucSymbolEditTextBoxEx.DataType;

					// ContinuousCount is narrowed to short before being stored.
					m_db.SrcDataCount  = (short)ucSymbolEditTextBoxEx.ContinuousCount;
				}

				SetControlProperty();
				ResumeBinding();

				if(InputValueChanged != null)InputValueChanged(this, e);
			}
			finally
			{
				m_bInitializing = false;
			}
		}
		

		/// <summary>
		/// ucSymbolEditTextBoxEx シンボル入力画面の編集文字列の変更
		/// </summary>
		private void ucSymbolEditTextBoxEx_SymbolTextChanged(object sender, System.EventArgs e)
		{
			if(m_bInitializing == true)
				return;

			try
			{
				m_bInitializing = true;

				if(m_db.SrcDeviceName != ucSymbolEditTextBoxEx.Text)
				{
					m_bEditDevice = true; //デバイス選択が変更されたの
				}

				m_db.SrcDeviceName = ucSymbolEditTextBoxEx.Text;
				// True makes the symbol and tag branches re-read type and count, since a wizard
				// can change the tag settings without changing the text.
				SetControlProperty(true);		//シンボルの中身が変わらなくても、設定ウィザードが割り込んで、タグ設定値が変更される事があるので、その検知

				ResumeBinding();

				if(InputValueChanged != null)InputValueChanged(this, e);
			}
			finally
			{
				m_bInitializing = false;
			}
		}

		/// <summary>
		/// ucSymbolEditTextBoxEx シンボル入力画面のオートレギュラーアドレスボタンをクリック
		/// </summary>
		private void ucSymbolEditTextBoxEx_AddressButtonClicked(object sender, System.EventArgs e)
		{
			if(m_bInitializing == true)
				return;

			try
			{
				m_bInitializing = true;

				// Type and count come from the edit box unconditionally here, unlike
				// SymbolValidated, which waits for m_bEditDevice.
				m_db.SrcDeviceType  = ucSymbolEditTextBoxEx.DataType;
				m_db.SrcDataCount   = (short)ucSymbolEditTextBoxEx.ContinuousCount;

				// In the -2 machine mode the button changes the text in the edit box, so the name
				// is read back after type and count.
				m_db.SrcDeviceName  = ucSymbolEditTextBoxEx.Text;	//-2モードでボタンを押すと、ucSymbolEditTextBoxExないの値が変更される。

				SetControlProperty();
				ResumeBinding();

				if(InputValueChanged != null)InputValueChanged(this, e);
			}
			finally
			{
				m_bInitializing = false;
			}
		}

		/// <summary>
		/// ucDataTypeSelector データ型選択画面のOK
		/// </summary>
		private void ucDataTypeSelector_ShortChangeRequest(object sender, DradeVia.Symbol.SymbolEventArgs e)
		{
			if(m_bInitializing == true)
				return;

			try
			{
				m_bInitializing = true;

				// ChangeShort carries the newly chosen type.
				m_db.SrcDeviceType = (short)e.ChangeShort;
    
				// dataSize is the maximum count for the new type, as returned by
				// GetDataTypeNumber.
				int dataSize = ObsaTia.Class.T_Symbol.GetDataTypeNumber(m_db.SrcDeviceType);

				// For a type 12 constant the count is the constant's length limited by the type's
				// maximum, as in rbFix_CheckedChanged.
				if((rbFix.Checked == true) && (e.ChangeShort == 12))
				{
					int thisNumber = ObsaTia.Data.StringOperator.ConstStringLength(txtFixValue.Text);

					if(dataSize < thisNumber)
					{
						nudDeviceNumber.Value = dataSize;
					}
					else
					{
						nudDeviceNumber.Value = thisNumber;
					}

					m_db.SrcDataCount = (short)nudDeviceNumber.Value;
				}
				// 現在のデータ数がデータ型の上限を超えていたら、データ数を上限に合わせる
				else if(nudDeviceNumber.Value > dataSize)
				{
					// Only the row is clamped here; ResumeBinding below moves the clamped count
					// into the spin box, so a count of 20 with maximum 16 becomes 16.
					m_db.SrcDataCount = (short)dataSize;
				}

				// The edit box gets the new type before SetControlProperty so the device/symbol
				// state is judged with it.
				ucSymbolEditTextBoxEx.DataType = m_db.SrcDeviceType;

				// The name is re-read so the row matches the edit box after it received the new
				// type.
				m_db.SrcDeviceName = ucSymbolEditTextBoxEx.Text;

				SetControlProperty();
				ResumeBinding();

				if(InputValueChanged != null)InputValueChanged(this, e);
			}
			finally
			{
				m_bInitializing = false;
			}
		}
		#endregion

		#region 接続際に相対位置を返す
		/// <summary>
		/// 接続際に相対位置を返す
		/// </summary>
		public System.Drawing.Point GetConnectStart()
		{
			// Right edge of the symbol box, vertically centred, in this control's coordinates,
			// used as the start point for connector lines.
			return new System.Drawing.Point(gbSource.Left + ucSymbolEditTextBoxEx.Right, gbSource.Top + ucSymbolEditTextBoxEx.Top + ucSymbolEditTextBoxEx.Height / 2);
		}
		#endregion

		#region コントロールの内容を初期化
		/// <summary>
		/// コントロールの内容を初期化
		/// </summary>
		public void Reset()
		{
			// Rebuilds the machine list for the current trigger node, then recomputes states and
			// rebinds; defaults are not reapplied.
			ObsaTia.Class.T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine, m_odr.TriggerNodeID);

			SetControlProperty();
			ResumeBinding();
		}
		#endregion

		#region エラーチェック／OK時はTrue、フォーカスを戻す
		/// <summary>
		/// エラーチェック処理
		/// </summary>
		/// <returns>無効(False) or 有効(True)</returns>
		public bool ErrorCheckAndFocus(APSTEnv.KeyString CaptionKey)
		{
			// Shows messages and moves focus on the first failure.
			return ErrorCheckAndFocus(CaptionKey, true);
		}

		/// <summary>
		/// エラーチェック処理(メッセージを表示しない)。整合性のチェック用
		/// </summary>
		/// <returns>無効(False) or 有効(True)</returns>
		public bool ErrorCheckAndFocus(APSTEnv.KeyString CaptionKey, bool bShowErrorMessage)
		{
			// The checks run in order and stop at the first failure, focusing the control at fault
			// when messages are shown.
			if(this.rbDevice.Checked==true && this.ucSymbolEditTextBoxEx.Text == "")
			{
				if(bShowErrorMessage == true)
				{
					ObsaTia.Class.MessageManager.InformationMessage(CaptionKey, APSTEnv.MMK.NOT_INPUT, ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.SYMBOL_OR_DEVICE));
					ucSymbolEditTextBoxEx.Focus();
				}
				return false;
			}
			else if(this.rbFix.Checked==true && this.txtFixValue.Text == "")
			{
				if(bShowErrorMessage == true)
				{
					ObsaTia.Class.MessageManager.InformationMessage(CaptionKey, APSTEnv.MMK.NOT_INPUT, rbFix.Text);
					txtFixValue.Focus();
				}
				return false;
			}
			else if(this.ucDataTypeSelector.DataType == 512)
			{
				if(bShowErrorMessage == true)
				{
					// Type 512 is rejected in both device and constant mode.
					ObsaTia.Class.MessageManager.InformationMessage(CaptionKey, APSTEnv.MMK.REQUEST_TO_SELECTE_DATATYPE_BECAUSE_DATATYPE_IS_UNKNOWN);
					ucDataTypeSelector.Focus();
				}
				return false;
			}
			else if(this.nudDeviceNumber.Enabled == true && this.nudDeviceNumber.Value == 0)
			{
				if(bShowErrorMessage == true)
				{
					// A disabled count, as for symbols, groups or fixed tags, is not checked for
					// zero.
					ObsaTia.Class.MessageManager.InformationMessage(CaptionKey, APSTEnv.MMK.NOT_INPUT, this.lbNum.Text);
					nudDeviceNumber.Focus();
				}
				return false;
			}

			// The count-versus-type and constant-format checks run only when messages are shown,
			// so IsValidate skips them.
			if(bShowErrorMessage == true)
			{
				int type = ObsaTia.Class.T_Symbol.GetDataTypeNumber(m_db.SrcDeviceType);

				if(nudDeviceNumber.Enabled == true && m_db.SrcDataCount>type)
				{
					// Uses a fixed caption rather than CaptionKey, and reports the allowed range
					// from 1 to the type's maximum.
					ObsaTia.Class.MessageManager.InformationMessage(APSTEnv.SMK.DataForward, APSTEnv.MMK.DATA_SOURCE_INVALID_DATA_NUMBER, 
						DradeVia.Symbol.SymbolManager.GetDataTypeName(m_db.SrcDeviceType), "1", type);
					nudDeviceNumber.Focus();
					return false;
				}
			}

			if(bShowErrorMessage == true && rbFix.Checked == true)
			{
				// dataCount is filled by the parse call below and is read only when that call
				// returns 0.
				short dataCount = 0;

				int type = ObsaTia.Class.T_Symbol.GetDataTypeNumber(m_db.SrcDeviceType);

				uint ret;
				// The constant is parsed for the selected type; dataCount receives the number of
				// items it needs, and a non-zero result is an error code.
				ret = ObsaTia.Class.LibWrap.EasyCheckStrToBinDataW(txtFixValue.Text, ucDataTypeSelector.DataType, (short)type, out dataCount);
				if(ret != 0)
				{
					// This code gets its own format message; other codes are looked up as text and
					// fall back to a generic message.
					if(ret == 0xC0B00225u)
					{
						ObsaTia.Class.MessageManager.ErrorMessage(APSTEnv.SMK.DataForward, APSTEnv.MMK.DATA_SOURCE_CONSTDATA_INVALID_FORMAT);
					}
					else
					{
						string errStr = "";

						// Asks the server library for the text of the error code; a false return
						// leads to the generic message.
						if(ObsaTia.Class.UnManageDLLCaller.ProServerLoadErrorMessage((int)ret, ref errStr) == true)
						{
							ObsaTia.Class.MessageManager.ErrorMessage(APSTEnv.SMK.DataForward, APSTEnv.MMK.DATA_SOURCE_CONSTDATA_OTHER_ERROR, errStr);
						}
						else
						{
							ObsaTia.Class.MessageManager.ErrorMessage(APSTEnv.SMK.DataForward, APSTEnv.MMK.DATA_SOURCE_CONSTDATA_OTHER_ERROR, APSTEnv.MMK.NOT_DEFINE_ERROR);
						}
					}
					txtFixValue.Focus();
					return false;
				}

				// The entered count must hold the whole constant, e.g. a constant needing 4 items
				// with count 3 is rejected.
				if(nudDeviceNumber.Value < dataCount)
				{
					ObsaTia.Class.MessageManager.ErrorMessage(APSTEnv.SMK.DataForward, APSTEnv.MMK.DATA_SOURCE_CONSTDATA_IS_SHORT);
					txtFixValue.Focus();
					return false;
				}
			}

			// Reached only when every check that applies has passed.
			return true;
		}
		#endregion

		#region 定数文字列設定
		/// <summary>
		/// 定数文字列設定
		/// </summary>
		private void txtFixValue_TextChanged(object sender, System.EventArgs e)
		{
			if(m_bInitializing == true)
				return;

			try
			{
				m_bInitializing = true;

				// The constant is stored on every keystroke, and other types leave the count
				// alone.
				m_db.ConstData = txtFixValue.Text;

				if(ucDataTypeSelector.DataType == 12)
				{
					int strLen = ObsaTia.Data.StringOperator.ConstStringLength(txtFixValue.Text);

					// The length is clamped to the spin box Maximum (32767) so that setting Value
					// cannot throw for a very long constant.
					if(nudDeviceNumber.Maximum >= strLen)
					{
						nudDeviceNumber.Value = strLen;
					}
					else
					{
						nudDeviceNumber.Value = nudDeviceNumber.Maximum;
					}
					// The row is written directly because the ValueChanged raised by the line
					// above is suppressed.
					m_db.SrcDataCount = (short)nudDeviceNumber.Value;
				}

				// No SetControlProperty or ResumeBinding runs here; only the text and, for type
				// 12, the count change.
				if(InputValueChanged != null)InputValueChanged(this, e);
			}
			finally
			{
				m_bInitializing = false;
			}
		}
		#endregion 

		#region データ数指定チェンジ
		/// <summary>
		/// データ数指定チェンジ
		/// </summary>
		private void nudDeviceNumber_ValueChanged(object sender, System.EventArgs e)
		{
			// Also wired to Validated and called from KeyUp, so one edit can pass through here
			// several times, each time storing the same value.
			if(m_bInitializing == true)
				return;

			try
			{
				m_bInitializing = true;

				// The count goes into the row first; SetControlProperty may then replace it, as
				// the Symbol branch does with the symbol's count.
				m_db.SrcDataCount = (short)nudDeviceNumber.Value;

				SetControlProperty();
				ResumeBinding();

				if(InputValueChanged != null)InputValueChanged(this, e);
			}
			finally
			{
				m_bInitializing = false;
			}
		}
		#endregion 

		#region 比較対象を変更
		/// <summary>
		/// 比較対象を変更
		/// </summary>
		private void cbMachine_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if(m_bInitializing == true)
				return;

			try
			{
				m_bInitializing = true;

				// SelectedValue can be null while the list is rebound or empty; then only the
				// control states are refreshed.
				if(this.cbMachine.ValueMember!="" && this.cbMachine.SelectedValue!=null)
				{
					// The combo's selected value is converted to the int machine ID stored in the
					// row.
					m_db.SrcDeviceMachineID = ObsaTia.Class.TableManager.GetIntValue(cbMachine.SelectedValue);

					// The edit box is pointed at the node and the newly chosen machine, so its
					// symbol and device lookups use them.
					ucSymbolEditTextBoxEx.NodeID      = m_odr.TriggerNodeID;
					ucSymbolEditTextBoxEx.MachineID   = m_db.SrcDeviceMachineID;

					// The name is read back after the edit box has received the new machine.
					m_db.SrcDeviceName = ucSymbolEditTextBoxEx.Text;
				}

				SetControlProperty();
				ResumeBinding();

				if(InputValueChanged != null)InputValueChanged(this, e);
			}
			finally
			{
				m_bInitializing = false;
			}
		}
		#endregion

		/// <summary>
		/// Shares the ValueChanged path, so the same re-entrancy guard applies.
		/// </summary>
		private void nudDeviceNumber_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Typing a number does not commit Value until validation, so key release re-runs the
			// count update at once.
			nudDeviceNumber_ValueChanged(sender, e);
		}
	}
}
