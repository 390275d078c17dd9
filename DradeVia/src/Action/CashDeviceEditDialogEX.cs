/*
 * Edits one cache-device row in a modal form: the row's node, machine, device or symbol text, data
 * type and count. Setting Row binds the row, fills missing defaults, classifies the text and
 * pushes the values into the controls. Row and IsEdit are meant to be set before the form is first
 * painted, because OnPaint rebinds only once. Each control handler follows one path: it copies
 * control values into the record, reclassifies with SetControlProperty, which picks the size type
 * and the editable controls, then pushes the record back with ResumeBinding. The shared
 * m_bInitialize flag keeps these pushes from re-entering the handlers. OK runs IsCorrect, and
 * OnClosed commits the row on OK and rolls it back otherwise.
 */
namespace DradeVia.Action
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using ObsaTia.Class;
	using DradeVia.Symbol;
	using APSTEnv;

	/// <summary>
	/// CashDeviceEditDialogEX の概要の説明です。
	/// </summary>
	public class CashDeviceEditDialogEX : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stored in the row as a byte, so the member order fixes the stored values: Device 0,
		/// Symbol 1, Group 2.
		/// </summary>
		public enum SizeTypeNumber
		{
			Device,
			Symbol,
			Group
		}
		/// <summary>
		/// GetDeviceSymbolState returns one of these and SetControlProperty branches on it. The
		/// values are not stored anywhere in this class, so the member order carries no meaning.
		/// </summary>
		private enum eDeviceSymbolState
		{
			Device,
			Group,
			Symbol,
			UnknownTypeSymbol,
			UnknownNumberSymbol,
			SystemSymbol,
			InvalidString,
			GP2000_GLCSymbol,
		}
		/// <summary>
		/// Record wrapper over the row being edited. Handlers write control values into it,
		/// SetControlProperty adjusts it, and InitializeDataBindings reads it back into the
		/// controls.
		/// </summary>
		private T_DeviceCasheRecord m_db	= new T_DeviceCasheRecord();
		/// <summary>
		/// Backing field for IsEdit. The first paint rebinds the controls only when it is true.
		/// </summary>
		private bool m_bIsEdit				= false;
		/// <summary>
		/// Re-entrancy guard. Each handler returns at once while it is set, and sets it itself, so
		/// values that code pushes into the controls do not raise a second round of handlers.
		/// </summary>
		private bool m_bInitialize			= false;

		/// <summary>
		/// Set on the first paint so the rebinding in OnPaint happens only once.
		/// </summary>
		private bool m_FirstPaint			= false;
		/// <summary>
		/// Raised by SymbolTextChanged and TextEdited when the text differs from the record.
		/// Cleared by SymbolValidated once it has taken the text box's count.
		/// </summary>
		private bool m_bEditDevice			= false;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// View over the node property table, sorted by ID, and bound as the data source of cbNode.
		/// </summary>
		private System.Data.DataView dvNode;
		private System.Windows.Forms.Label lblNode;

		/// <summary>
		/// Two-column table of ID and Name that MakeMachineRecordForSymbolSheet refills for the
		/// current node. It is the data source of cbMachine.
		/// </summary>
		private System.Data.DataTable m_dtTmpMachine		= new ObsaTia.Data.DataTableEX();
		private System.Windows.Forms.Label lblMachine;
		private System.Windows.Forms.ComboBox cbMachine;
		private DradeVia.Symbol.Controls.DataTypeSelectorPanel ucDataTypeSelector;
		private System.Windows.Forms.Label lbDevice;
		private DradeVia.Symbol.Controls.SymbolEditTextBoxWithDataTypeSet ucSymbolEditTextBox;
		private System.Windows.Forms.ComboBox cbNode;
		private System.Windows.Forms.Label lbNum;
		private ObsaTia.Controls.NumericUpDownWithToolTip nudDeviceNumber;
		/// <summary> 必要なデザイナ変数です。 </summary>
		private System.ComponentModel.Container components = null;

		public CashDeviceEditDialogEX()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Runs after InitializeComponent because it writes into the controls created there.
			// The title starts as the Add text until IsEdit changes it.
			InitializeString();
			InitializeControls();
			InitializeToolTips();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					// The guard is raised while the node view's table is torn down, so selection
					// changes fired by the bound combo box during disposal are ignored by the
					// handlers.
					m_bInitialize	= true;
					if(dvNode != null && dvNode.Table != null)
					{
						dvNode.Table	= null;
					}

					if(components != null)
					{
						components.Dispose();
					}
				}
				catch(Exception){}
				finally
				{
					m_bInitialize	= false;
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CashDeviceEditDialogEX));
			this.lblInfo = new System.Windows.Forms.Label();
			this.dvNode = new System.Data.DataView();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.ucDataTypeSelector = new DradeVia.Symbol.Controls.DataTypeSelectorPanel();
			this.lbDevice = new System.Windows.Forms.Label();
			this.ucSymbolEditTextBox = new DradeVia.Symbol.Controls.SymbolEditTextBoxWithDataTypeSet();
			this.cbNode = new System.Windows.Forms.ComboBox();
			this.lblNode = new System.Windows.Forms.Label();
			this.lblMachine = new System.Windows.Forms.Label();
			this.cbMachine = new System.Windows.Forms.ComboBox();
			this.lbNum = new System.Windows.Forms.Label();
			this.nudDeviceNumber = new ObsaTia.Controls.NumericUpDownWithToolTip();
			((System.ComponentModel.ISupportInitialize)(this.dvNode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDeviceNumber)).BeginInit();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.AccessibleDescription = resources.GetString("lblInfo.AccessibleDescription");
			this.lblInfo.AccessibleName = resources.GetString("lblInfo.AccessibleName");
			this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblInfo.Anchor")));
			this.lblInfo.AutoSize = ((bool)(resources.GetObject("lblInfo.AutoSize")));
			this.lblInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblInfo.Dock")));
			this.lblInfo.Enabled = ((bool)(resources.GetObject("lblInfo.Enabled")));
			this.lblInfo.Font = ((System.Drawing.Font)(resources.GetObject("lblInfo.Font")));
			this.lblInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblInfo.Image")));
			this.lblInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.ImageAlign")));
			this.lblInfo.ImageIndex = ((int)(resources.GetObject("lblInfo.ImageIndex")));
			this.lblInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblInfo.ImeMode")));
			this.lblInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblInfo.Location")));
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblInfo.RightToLeft")));
			this.lblInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblInfo.Size")));
			this.lblInfo.TabIndex = ((int)(resources.GetObject("lblInfo.TabIndex")));
			this.lblInfo.Text = resources.GetString("lblInfo.Text");
			this.lblInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.TextAlign")));
			this.lblInfo.Visible = ((bool)(resources.GetObject("lblInfo.Visible")));
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
			this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
			this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
			this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
			this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
			this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
			this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
			this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
			this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
			this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
			this.btnOK.Text = resources.GetString("btnOK.Text");
			this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
			this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
			this.btnOK.Click += new System.EventHandler(this.btnOkClick);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
			this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
			this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
			this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
			this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
			this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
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
			this.ucDataTypeSelector.DataType = ObsaTia.Class.DataType.ALL_TYPE;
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
			this.ucDataTypeSelector.ShortChangeRequest += new DradeVia.Symbol.SymbolEventHandler(this.ucDataTypeSelector_ShortChangeRequest);
			// 
			// lbDevice
			// 
			this.lbDevice.AccessibleDescription = resources.GetString("lbDevice.AccessibleDescription");
			this.lbDevice.AccessibleName = resources.GetString("lbDevice.AccessibleName");
			this.lbDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDevice.Anchor")));
			this.lbDevice.AutoSize = ((bool)(resources.GetObject("lbDevice.AutoSize")));
			this.lbDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDevice.Dock")));
			this.lbDevice.Enabled = ((bool)(resources.GetObject("lbDevice.Enabled")));
			this.lbDevice.Font = ((System.Drawing.Font)(resources.GetObject("lbDevice.Font")));
			this.lbDevice.Image = ((System.Drawing.Image)(resources.GetObject("lbDevice.Image")));
			this.lbDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDevice.ImageAlign")));
			this.lbDevice.ImageIndex = ((int)(resources.GetObject("lbDevice.ImageIndex")));
			this.lbDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDevice.ImeMode")));
			this.lbDevice.Location = ((System.Drawing.Point)(resources.GetObject("lbDevice.Location")));
			this.lbDevice.Name = "lbDevice";
			this.lbDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDevice.RightToLeft")));
			this.lbDevice.Size = ((System.Drawing.Size)(resources.GetObject("lbDevice.Size")));
			this.lbDevice.TabIndex = ((int)(resources.GetObject("lbDevice.TabIndex")));
			this.lbDevice.Text = resources.GetString("lbDevice.Text");
			this.lbDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDevice.TextAlign")));
			this.lbDevice.Visible = ((bool)(resources.GetObject("lbDevice.Visible")));
			// 
			// ucSymbolEditTextBox
			// 
			this.ucSymbolEditTextBox.AccessibleDescription = resources.GetString("ucSymbolEditTextBox.AccessibleDescription");
			this.ucSymbolEditTextBox.AccessibleName = resources.GetString("ucSymbolEditTextBox.AccessibleName");
			this.ucSymbolEditTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSymbolEditTextBox.Anchor")));
			this.ucSymbolEditTextBox.AutoRegularAddress = true;
			this.ucSymbolEditTextBox.AutoScroll = ((bool)(resources.GetObject("ucSymbolEditTextBox.AutoScroll")));
			this.ucSymbolEditTextBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditTextBox.AutoScrollMargin")));
			this.ucSymbolEditTextBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditTextBox.AutoScrollMinSize")));
			this.ucSymbolEditTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSymbolEditTextBox.BackgroundImage")));
			this.ucSymbolEditTextBox.DataType = ObsaTia.Class.DataType.WORD_BIT;
			this.ucSymbolEditTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSymbolEditTextBox.Dock")));
			this.ucSymbolEditTextBox.Enabled = ((bool)(resources.GetObject("ucSymbolEditTextBox.Enabled")));
			this.ucSymbolEditTextBox.Font = ((System.Drawing.Font)(resources.GetObject("ucSymbolEditTextBox.Font")));
			this.ucSymbolEditTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSymbolEditTextBox.ImeMode")));
			this.ucSymbolEditTextBox.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.None;
			this.ucSymbolEditTextBox.Location = ((System.Drawing.Point)(resources.GetObject("ucSymbolEditTextBox.Location")));
			this.ucSymbolEditTextBox.MachineID = -2;
			this.ucSymbolEditTextBox.Name = "ucSymbolEditTextBox";
			this.ucSymbolEditTextBox.NodeID = -1;
			this.ucSymbolEditTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSymbolEditTextBox.RightToLeft")));
			this.ucSymbolEditTextBox.Size = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditTextBox.Size")));
			this.ucSymbolEditTextBox.TabIndex = ((int)(resources.GetObject("ucSymbolEditTextBox.TabIndex")));
			this.ucSymbolEditTextBox.ToolTipActive = true;
			this.ucSymbolEditTextBox.Visible = ((bool)(resources.GetObject("ucSymbolEditTextBox.Visible")));
			this.ucSymbolEditTextBox.SymbolTextChanged += new System.EventHandler(this.ucSymbolEditTextBox_SymbolTextChanged);
			this.ucSymbolEditTextBox.SymbolValidated += new System.EventHandler(this.ucSymbolEditTextBox_SymbolValidated);
			this.ucSymbolEditTextBox.TextEdited += new System.EventHandler(this.ucSymbolEditTextBox_TextEdited);
			this.ucSymbolEditTextBox.AddressButtonClicked += new System.EventHandler(this.ucSymbolEditTextBox_AddressButtonClicked);
			// 
			// cbNode
			// 
			this.cbNode.AccessibleDescription = resources.GetString("cbNode.AccessibleDescription");
			this.cbNode.AccessibleName = resources.GetString("cbNode.AccessibleName");
			this.cbNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbNode.Anchor")));
			this.cbNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbNode.BackgroundImage")));
			this.cbNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbNode.Dock")));
			this.cbNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
			this.cbNode.SelectedIndexChanged += new System.EventHandler(this.cbNode_SelectedIndexChanged);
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
			this.cbMachine.SelectedIndexChanged += new System.EventHandler(this.cbMachine_SelectedIndexChanged);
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
			this.nudDeviceNumber.Maximum = new decimal(new int[] {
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
			this.nudDeviceNumber.Value = new decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.nudDeviceNumber.Visible = ((bool)(resources.GetObject("nudDeviceNumber.Visible")));
			this.nudDeviceNumber.Validated += new System.EventHandler(this.nudDeviceNumber_ValueChanged);
			this.nudDeviceNumber.ValueChanged += new System.EventHandler(this.nudDeviceNumber_ValueChanged);
			// 
			// CashDeviceEditDialogEX
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.lbNum);
			this.Controls.Add(this.nudDeviceNumber);
			this.Controls.Add(this.ucDataTypeSelector);
			this.Controls.Add(this.lbDevice);
			this.Controls.Add(this.ucSymbolEditTextBox);
			this.Controls.Add(this.cbNode);
			this.Controls.Add(this.lblNode);
			this.Controls.Add(this.lblMachine);
			this.Controls.Add(this.cbMachine);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblInfo);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CashDeviceEditDialogEX";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			((System.ComponentModel.ISupportInitialize)(this.dvNode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDeviceNumber)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		//**********************************************************************//
		// 機　　能：フォームのクローズ時に、行の状態を修正する
		//**********************************************************************//
		protected override void OnClosed(EventArgs e)
		{
			// Without a bound row there is nothing to commit or roll back.
			if(m_db.Row!=null)
			{
				// Only an OK result keeps the edits made to the row. Cancel, the title-bar close
				// and any other result roll the row back to its state before the dialog opened.
				if(DialogResult == DialogResult.OK)
					m_db.Row.AcceptChanges();
				else
					m_db.Row.RejectChanges();
			}
			base.OnClosed (e);
		}

		private void btnOkClick(object sender, System.EventArgs e)
		{
  			// When a check fails, IsCorrect has already warned and focused a control, and the
  			// dialog stays open.
  			if(IsCorrect(true))
			{
				// DialogResult must be set before Close, because OnClosed decides between
				// AcceptChanges and RejectChanges from it.
				DialogResult		= DialogResult.OK;
				Close();
			}
		}

		private void nudDeviceSize_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_bInitialize)	return;
			try
			{
				m_bInitialize	= true;
				m_db.CasheCount = (short)nudDeviceNumber.Value;
				SetControlProperty(false);
				ResumeBinding();
			}finally
			{
				m_bInitialize	= false;
			}
		}

		private void NumericUpDown_Validating(object sender, CancelEventArgs e)
		{
			if(m_bInitialize) return;
			m_bInitialize = true;	//Validatingの２度呼びを防ぐための初期化
			m_bInitialize = false;
		}

		public DataRow Row
		{
			get{return m_db.Row;}
			set
			{
				// A null row is ignored, and the previous row stays bound.
				if(value == null) return;
				try
				{
					m_bInitialize		= true;
					m_db.Row		= value;
					// The node view is rebound on every assignment, so the node list reflects the
					// current node property table.
					dvNode.Table	= TableManager.NPJTables.NodeProperty;
					dvNode.Sort				= "ID";
					// An empty device name marks a new entry. Only then is a node outside the node
					// list replaced by the default node.
					SetDefaultValue(m_db.CasheDevName== "");
					// The first binding puts the row into the controls so SetControlProperty sees
					// the current text. The second shows the values it derived.
					ResumeBinding();
					SetControlProperty(false);
					ResumeBinding();
				}
				finally
				{
					m_bInitialize		= false;
				}
			}
		}

		public bool IsEdit
		{
			get { return m_bIsEdit; }
			set
			{
				// Only the captions change here. The title switches between the Edit and Add text,
				// while the button texts are the same in both branches.
				m_bIsEdit = value;
				if(m_bIsEdit)
				{
					this.Text			= StringManager.GetString(SMK.DradeVia_Action_CashDeviceEditDialog_Text_Edit);
					btnOK.Text			= StringManager.GetString(SMK.btnOK_Text);
					btnCancel.Text		= StringManager.GetString(SMK.btnCancel_Text);
				}
				else
				{
					this.Text			= StringManager.GetString(SMK.DradeVia_Action_CashDeviceEditDialog_Text_Add);
					btnOK.Text			= StringManager.GetString(SMK.btnOK_Text);
					btnCancel.Text		= StringManager.GetString(SMK.btnCancel_Text);
				}
			}
		}

		public bool IsCorrect(bool bShowMessage)
		{
			// The checks run in a fixed order, and the first failure shows its message and focuses
			// its control.
			if(this.ucSymbolEditTextBox.Text == "")
			{
				MessageManager.WarningMessage(MMK.CACHE_EDIT, MMK.NOT_INPUT, StringManager.GetString(SMK.DradeVia_Action_DeviceCashView_chSymbol_Text));
				ucSymbolEditTextBox.Focus();
				return false;
			}
			// SelectedValue is null when the node list is empty or nothing is selected.
			if(this.cbNode.SelectedValue == null || this.cbNode.SelectedIndex==-1)
			{
				MessageManager.WarningMessage(MMK.CACHE_EDIT, MMK.NOT_INPUT, lblNode.Text);
				cbNode.Focus();
				return false;
			}
			// A selector still at DATATYPE_ERR blocks saving until the user picks a type.
			if(ucDataTypeSelector.DataType == DataType.DATATYPE_ERR)
			{
				MessageManager.WarningMessage(MMK.CACHE_EDIT, MMK.REQUEST_TO_SELECTE_DATATYPE_BECAUSE_DATATYPE_IS_UNKNOWN);
				ucSymbolEditTextBox.Focus();
				return false;
			}
			// The zero check applies only while the count box is enabled. States that lock the box
			// take their count from the symbol.
			if(nudDeviceNumber.Enabled && nudDeviceNumber.Value == 0)
			{
				MessageManager.InformationMessage(MMK.CACHE_EDIT,MMK.NOT_INPUT,lbNum.Text);
				nudDeviceNumber.Focus();
				return false;
			}
			// The count must lie between 1 and the limit for the data type. For example, with a
			// limit of 16, a count of 17 is refused. Both count checks are skipped while the count
			// box is disabled.
			int ShifferContenstNumber	= T_Symbol.GetDataTypeNumber(m_db.CasheAppKind);
			if(nudDeviceNumber.Enabled && m_db.CasheCount > ShifferContenstNumber)
			{
				MessageManager.InformationMessage(MMK.CACHE_EDIT, MMK.DATA_SOURCE_INVALID_DATA_NUMBER,SymbolManager.GetDataTypeName(m_db.CasheAppKind),"1",ShifferContenstNumber);
				nudDeviceNumber.Focus();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns an empty string when the node row is missing or no connection row is found.
		/// </summary>
		private string SrcDLLName
		{
			get
			{
				// Looks up the node row for the node chosen in cbNode.
				T_NodeProperty np	= new T_NodeProperty();
				np.SetRow(this.cbNode.SelectedValue);
				if(np.Row!=null)
				{
					// PS nodes give ">PS". A plant node whose text box machine ID is -1 gives
					// ">AGP". A host node gives the protocol driver DLL name from its connection
					// row, looked up with index 0.
					switch(np.NodeType)
					{
						case ObsaTia.Class.NodeType.PS_NODE:
							return ">PS";
						case ObsaTia.Class.NodeType.PLANT_NODE:
							if(ucSymbolEditTextBox.MachineID.Equals(-1))
								return ">AGP";

							T_ConnectPLC cp		= new T_ConnectPLC();
							if(cp.Row!=null)
								return cp.DLLName;
							break;
						case ObsaTia.Class.NodeType.HOST_NODE:
							T_ConnectDriver cd	= new T_ConnectDriver();
							cd.SetRow(this.cbNode.SelectedValue, 0);
							if(cd.Row!=null)
								return cd.ProtoclDriverDLLName;
							break;
					}
				}
				return "";
			}
		}

		/// <summary>
		/// Without a row there is nothing to show, and the controls are left as they are.
		/// </summary>
		public void ResumeBinding()
		{
			if(m_db.Row!=null)
				this.InitializeDataBindings();
		}

		private void InitializeString()
		{
			this.Text				= StringManager.GetString(SMK.DradeVia_Action_CashDeviceEditDialog_Text_Add);
			lblInfo.Text			= StringManager.GetString(SMK.DradeVia_Action_CashDeviceEditDialog_lblInfo_Text);
			lblNode.Text			= StringManager.GetString(SMK.NODE_NAME);
			lbNum.Text				= StringManager.GetString(SMK.DradeVia_Action_CashDeviceEditDialog_lblDeviceSize_Text);
			lblMachine.Text			= StringManager.GetString(SMK.MACHINE_NAME);
			lbDevice.Text			= StringManager.GetString(SMK.Device);
			btnOK.Text				= StringManager.GetString(SMK.btnOK_Text);
			btnCancel.Text			= StringManager.GetString(SMK.btnCancel_Text);
		}

		private void InitializeControls()
		{
			try
			{
				// The guard is raised because assigning DataSource can select the first item and
				// raise cbNode's SelectedIndexChanged before any row is bound.
				m_bInitialize			= true;
				dvNode.Table			= TableManager.NPJTables.NodeProperty;
				// DisplayMember and ValueMember are set before DataSource, so SelectedValue is the
				// node ID as soon as the list is bound. cbNode_SelectedIndexChanged relies on
				// this.
				cbNode.DisplayMember	= NodePropertyColumn.My.ToString();
				cbNode.ValueMember		= NodePropertyColumn.NodeID.ToString();
				cbNode.DataSource		= dvNode;

				// Column 0 is ID, and the IsContainValue checks against column 0 rely on this.
				m_dtTmpMachine.Columns.Add("ID",typeof(int));
				m_dtTmpMachine.Columns.Add("Name",typeof(string));
				cbMachine.DataSource	= m_dtTmpMachine;
				cbMachine.DisplayMember	="Name";
				cbMachine.ValueMember	="ID";
			}
			finally
			{
				m_bInitialize			= false;
			}
		}

		private void InitializeToolTips()
		{
		}

		private void InitializeDataBindings()
		{
			// Callers in this class raise m_bInitialize first. The assignments below raise the
			// controls' change events, and those handlers would otherwise copy partly updated
			// controls back into the record.
			cbNode.SelectedValue			= m_db.NodeID;
			cbMachine.SelectedValue			= m_db.MachineID;
			ucSymbolEditTextBox.NodeID		= m_db.NodeID;
			ucSymbolEditTextBox.MachineID	= m_db.MachineID;
			ucSymbolEditTextBox.DataType	= m_db.CasheAppKind;
			ucSymbolEditTextBox.Text		= m_db.CasheDevName;
			ucSymbolEditTextBox.ContinuousCount= m_db.CasheCount;
			ucDataTypeSelector.DataType		= m_db.CasheAppKind;
			// Color hint taken from the resolved direct device string and the selected machine. It
			// runs after the text box has received its new text.
			ucDataTypeSelector.SetCharColor(ucSymbolEditTextBox.DirectDeviceString, cbMachine.SelectedValue);

			// Example: a Group row with a stored count of 5 shows 1, while a Device row with a
			// count of 5 shows 5.
			if(m_db.CasheSizeType == (byte)SizeTypeNumber.Group)
				nudDeviceNumber.Value		= 1;
			else
				nudDeviceNumber.Value		= m_db.CasheCount;
		}

		/// <summary>
		/// The order of the tests sets the state. An empty text counts as Device. A found symbol
		/// row is tested for group edge, then unknown data type, then zero count, then a GP2000_GLC
		/// sheet on a host node. A text with no symbol row is tested as a system symbol, then as a
		/// device string, and is otherwise InvalidString.
		/// </summary>
		private eDeviceSymbolState GetDeviceSymbolState(ref T_Symbol	sb, ref short shAppKind,ref short shDeviceCount,out ManageDLLCaller.TagInfo tagInfo)
		{
			// tagInfo stays null on every path except the device-string test, and
			// SetControlProperty reads null as no tag.
			tagInfo				= null;
			if(ucSymbolEditTextBox.Text == "")
			{
				return eDeviceSymbolState.Device;
			}

			// The lookup reads m_db.CasheDevName, not the control text, so callers must copy the
			// text into m_db before calling.
			sb.Row							= ucSymbolEditTextBox.GetOriginalSymbolRow(m_db.NodeID, m_db.MachineID, m_db.CasheDevName);
			if(sb.Row != null)
			{
				if(!sb.IsGroupEdge)
				{
					if((int)sb.DataType == DataType.DATATYPE_ERR)	// 属性の行だがデータタイプが不明なシンボルかどうか
					{
						return eDeviceSymbolState.UnknownTypeSymbol;
					}
					else if(sb.DeviceCount == 0)			// 属性の行で取得点数が０のシンボルかどうか
					{
						return eDeviceSymbolState.UnknownNumberSymbol;
					}
					else
					{
						T_SymbolSheet	ss	= new T_SymbolSheet();
						ss.SetRow(sb.SymbolSheetID);
						if(ss.MadeFrom == APSTEnv.Constants.GP2000_GLC)
						{
							if(ss.NodeType == ObsaTia.Class.NodeType.HOST_NODE)
							{
								return eDeviceSymbolState.GP2000_GLCSymbol;
							}
							else
							{
								// On a node type other than host, a GP2000_GLC sheet is handled as
								// an ordinary symbol.
								return eDeviceSymbolState.Symbol;
							}
						}
						else
						{
							return eDeviceSymbolState.Symbol;
						}
					}												
				}
				else
				{
					return eDeviceSymbolState.Group;
				}
			}
			else
			{
				T_NodeProperty np	= new T_NodeProperty();
				np.SetRow(m_db.NodeID);
				// System symbol names are checked only for the AGP machine on a plant node.
				if((m_db.MachineID == (int)MachineSpecialID.MachineIDAgp) 
					&& (np.NodeType == NodeType.PLANT_NODE))
				{
					// Only this call writes shAppKind and shDeviceCount. The SystemSymbol branch
					// of SetControlProperty uses them as the data type and count.
					if(UnManageDLLCaller.IsSystemSymbolName(m_db.CasheDevName, out shAppKind, out shDeviceCount))
					{
						return eDeviceSymbolState.SystemSymbol;
					}
				}

				// The device test receives the record's current data type as well as the text.
				if(T_ConnectPLC.IsDeviceString(m_db.NodeID, m_db.MachineID,m_db.CasheAppKind, m_db.CasheDevName,out tagInfo))
				{
					return eDeviceSymbolState.Device;
				}

				return eDeviceSymbolState.InvalidString;
			}
		}

		private void SetControlProperty()
		{
			this.SetControlProperty(false);
		}

		/// <summary>
		/// This sets which of data type and count the user may edit, and the size type stored, for
		/// each symbol state. The flag is true only when the symbol text itself has changed.
		/// </summary>
		private void SetControlProperty(bool select_chagne_symbol)
		{
			// Cleared first so that only the Group branch turns the group marking on.
			ucDataTypeSelector.IsSelectedGroup	= false;

			T_Symbol	sb				= new T_Symbol();
			short		shSmblAppKind	= 0;
			short		shSmblSize		= 0;
			ManageDLLCaller.TagInfo tagInfo;
			// Each branch below writes the record, so callers push it back to the controls with
			// ResumeBinding afterwards.
			eDeviceSymbolState dss		= GetDeviceSymbolState(ref sb, ref shSmblAppKind, ref shSmblSize,out tagInfo);
			// Red text marks a string that is neither a symbol nor a device. Type and count stay
			// free, and the entry is still stored with the Device size type.
			if(dss == eDeviceSymbolState.InvalidString)
			{
				ucSymbolEditTextBox.ForeColor	= System.Drawing.Color.Red;
				// A concrete type is needed here, so ALL_TYPE becomes WORD_BIT.
				if(ucSymbolEditTextBox.DataType == DataType.ALL_TYPE)
				{
					m_db.CasheAppKind			= DataType.WORD_BIT;
					ucSymbolEditTextBox.DataType= DataType.WORD_BIT;
					ucDataTypeSelector.DataType	= DataType.WORD_BIT;
				}
				ucDataTypeSelector.Enabled	= true;
				nudDeviceNumber.Enabled		= true;
				m_db.CasheSizeType			= (byte)SizeTypeNumber.Device;
			}
			else if(dss == eDeviceSymbolState.Device)
			{
				ucSymbolEditTextBox.ForeColor	= System.Drawing.SystemColors.WindowText;
				if(ucDataTypeSelector.DataType == DataType.ALL_TYPE)
				{
					m_db.CasheAppKind			= DataType.WORD_BIT;
					ucSymbolEditTextBox.DataType= DataType.WORD_BIT;
					ucDataTypeSelector.DataType	= DataType.WORD_BIT;
				}
				// When the device resolves to a tag, the tag fixes the data type. The count stays
				// editable only for an array element.
				ucDataTypeSelector.Enabled		= tagInfo==null;
				// Example: a tag that is an array element keeps the count editable but locks the
				// type. A plain tag locks both.
				nudDeviceNumber.Enabled			= tagInfo==null || tagInfo.IsArrayElement;
				m_db.CasheSizeType				= (byte)SizeTypeNumber.Device;
			}
			else if(dss == eDeviceSymbolState.Group)
			{
				ucSymbolEditTextBox.ForeColor	= System.Drawing.SystemColors.WindowText;
				ucDataTypeSelector.Enabled		= false;
				ucDataTypeSelector.IsSelectedGroup= true;
				nudDeviceNumber.Enabled			= false;
				m_db.CasheSizeType				= (byte)SizeTypeNumber.Group;
				// A group always caches with a count of 1. InitializeDataBindings shows 1 for
				// Group too.
				nudDeviceNumber.Value			= 1;
			}
			else if(dss == eDeviceSymbolState.Symbol)
			{
				// An ordinary symbol supplies both data type and count, so neither control is
				// editable.
				m_db.CasheAppKind				= (short)sb.DataType;
				ucSymbolEditTextBox.DataType	= (short)sb.DataType;
				ucDataTypeSelector.DataType		= (short)sb.DataType;
				m_db.CasheCount					= (short)sb.DeviceCount;
				ucSymbolEditTextBox.ForeColor	= System.Drawing.SystemColors.WindowText;
				ucDataTypeSelector.Enabled		= false;
				nudDeviceNumber.Enabled			= false;
				m_db.CasheSizeType				= (byte)SizeTypeNumber.Symbol;
			}
			else if(dss == eDeviceSymbolState.UnknownTypeSymbol)
			{
				// ウォッチィングシンボル選択で、取得点数を変更しないように
				if(select_chagne_symbol)
				{
					// The tag's data type replaces the current one only when the symbol text
					// changed, so rebinding or validation keeps a type the user chose.
					m_db.CasheAppKind				= (short)sb.TagDataType;
					ucSymbolEditTextBox.DataType	= (short)sb.TagDataType;
					ucDataTypeSelector.DataType		= (short)sb.TagDataType;
				}
				ucSymbolEditTextBox.ForeColor	= System.Drawing.SystemColors.WindowText;
				// The type stays selectable unless the symbol is a tag device. For a tag device
				// that is not an array, the count is locked and taken from the tag. Example: a
				// non-array tag with TagDeviceCount 4 sets the count to 4.
				ucDataTypeSelector.Enabled		= !sb.IsTagDevice;
				bool bNDEnable					= !sb.IsTagDeviceExceptArray;
				nudDeviceNumber.Enabled			= bNDEnable;
				if(!bNDEnable)
				{
					m_db.CasheCount				= (short)sb.TagDeviceCount;
					nudDeviceNumber.Value		= sb.TagDeviceCount;
				}
				m_db.CasheSizeType				= (byte)SizeTypeNumber.Device;
			}
			else if(dss == eDeviceSymbolState.UnknownNumberSymbol)
			{
				// The data type comes from the symbol and is locked. The count follows the same
				// tag rule as the unknown-type branch.
				m_db.CasheAppKind				= (short)sb.DataType;
				ucSymbolEditTextBox.DataType	= (short)sb.DataType;
				ucDataTypeSelector.DataType		= (short)sb.DataType;
				ucSymbolEditTextBox.ForeColor	= System.Drawing.SystemColors.WindowText;
				ucDataTypeSelector.Enabled		= false;
				bool bNDEnable					= !sb.IsTagDeviceExceptArray;
				nudDeviceNumber.Enabled			= bNDEnable;
				if(!bNDEnable)
				{
					m_db.CasheCount				= (short)sb.TagDeviceCount;
					nudDeviceNumber.Value		= sb.TagDeviceCount;
				}
				m_db.CasheSizeType				= (byte)SizeTypeNumber.Device;
			}
			else if(dss == eDeviceSymbolState.SystemSymbol)
			{
				// Type and count come from the outputs of IsSystemSymbolName in
				// GetDeviceSymbolState.
				m_db.CasheAppKind				= shSmblAppKind;
				ucSymbolEditTextBox.DataType	= shSmblAppKind;
				ucDataTypeSelector.DataType		= shSmblAppKind;
				m_db.CasheCount					= shSmblSize;
				ucSymbolEditTextBox.ForeColor	= System.Drawing.SystemColors.WindowText;
				ucDataTypeSelector.Enabled		= false;
				nudDeviceNumber.Enabled			= false;
				m_db.CasheSizeType				= (byte)SizeTypeNumber.Symbol;
			}
			else if(dss == eDeviceSymbolState.GP2000_GLCSymbol)
			{
				// The type is locked, but the count box stays enabled, unlike the ordinary Symbol
				// state.
				m_db.CasheAppKind				= (short)sb.DataType;
				ucSymbolEditTextBox.DataType	= (short)sb.DataType;
				ucDataTypeSelector.DataType		= (short)sb.DataType;
				ucSymbolEditTextBox.ForeColor	= System.Drawing.SystemColors.WindowText;
				ucDataTypeSelector.Enabled		= false;
				nudDeviceNumber.Enabled			= true;
				m_db.CasheSizeType				= (byte)SizeTypeNumber.Symbol;
				// The symbol's count replaces the user's count only when the symbol text changed.
				// Otherwise the count the user entered is kept.
				if(select_chagne_symbol) m_db.CasheCount	= (short)sb.DeviceCount;
			}
		}

		private void SetDefaultValue(bool bNewDefault)
		{
			// The node is fixed first, so the machine list built below belongs to the final node.
			if(m_db.Row!=null)
			{
				// ノード登録に無いものは、最初のノードを登録
				if(bNewDefault && !TableManager.IsContainValue(dvNode, (int)NodePropertyColumn.NodeID, m_db.Row[2]) && dvNode.Count>0)
					m_db.Row[2]	= T_NodeProperty.GetDefaultNodeID(dvNode.RowFilter);

				// マシン登録に無いものは、最初のマシンを登録
				T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine, m_db.NodeID);
				// Unlike the node fix, this replacement also runs when an existing row is edited.
				// Example: if the stored machine is not among the rebuilt list for the node, the
				// ID of the first listed machine is written.
				if(!TableManager.IsContainValue(m_dtTmpMachine, 0, m_db.Row[3]) && m_dtTmpMachine.Rows.Count>0)
					m_db.Row[3]	= (int)m_dtTmpMachine.Rows[0]["ID"];

				// Missing values get defaults: IsWord becomes true and the count becomes 1.
				if(m_db.Row[5] == System.DBNull.Value
					|| m_db.Row[5] == null)
					m_db.IsWord				= true;

				if(m_db.Row[6] == System.DBNull.Value
					|| m_db.Row[6] == null)
					m_db.CasheCount			= 1;

				// ALL_TYPE is not kept as a stored type. WORD_BIT is the default, as in
				// SetControlProperty.
				if(m_db.CasheAppKind == DataType.ALL_TYPE)
					m_db.CasheAppKind		= DataType.WORD_BIT;
			}
		}

		private void cbMachine_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(m_bInitialize)	return;
			try
			{
				m_bInitialize			= true;
				// The new machine goes into the record and the text box before reclassifying, so
				// the symbol is looked up under the new machine.
				m_db.MachineID			= (int)cbMachine.SelectedValue;
				ucSymbolEditTextBox.MachineID	= m_db.MachineID;
				m_db.CasheDevName		= ucSymbolEditTextBox.Text;
				SetControlProperty();
				// Calls InitializeDataBindings directly. The other handlers go through
				// ResumeBinding, which adds only the row null check.
				InitializeDataBindings();
			}finally
			{
				m_bInitialize	= false;
			}
		}

		private void ucSymbolEditTextBox_AddressButtonClicked(object sender, System.EventArgs e)
		{
			if(m_bInitialize)	return;
			try
			{
				m_bInitialize			= true;
				// After the address button, the text box already holds the picked machine, text,
				// data type and count, so all four are copied before reclassifying.
				m_db.MachineID			= ucSymbolEditTextBox.MachineID;
				m_db.CasheDevName		= ucSymbolEditTextBox.Text;
				m_db.CasheAppKind		= ucSymbolEditTextBox.DataType;
				m_db.CasheCount			= (short)ucSymbolEditTextBox.ContinuousCount;
				// Passing false keeps the copied type instead of a tag's type in the unknown-type
				// state.
				SetControlProperty(false);
				ResumeBinding();

			}finally
			{
				m_bInitialize	= false;
			}
		}

		private void ucSymbolEditTextBox_SymbolTextChanged(object sender, System.EventArgs e)
		{
			if(m_bInitialize)	return;
			try
			{
				m_bInitialize			= true;
				// Records that the device text really changed, so SymbolValidated later takes the
				// count from the text box.
				if(m_db.CasheDevName != ucSymbolEditTextBox.Text)
				{
					m_bEditDevice	= true;
				}
				m_db.CasheDevName		= ucSymbolEditTextBox.Text;
				// True lets a changed symbol's tag type, or a GP2000_GLC symbol's count, replace
				// the current values.
				SetControlProperty(true);
				ResumeBinding();

			}finally
			{
				m_bInitialize	= false;
			}
		}

		private void ucSymbolEditTextBox_SymbolValidated(object sender, System.EventArgs e)
		{
			if(m_bInitialize)	return;
			try
			{
				m_bInitialize			= true;
				m_db.CasheDevName		= ucSymbolEditTextBox.Text;
				// The data type is taken from the text box here, not from the selector.
				m_db.CasheAppKind		= ucSymbolEditTextBox.DataType;
				// The text box's ContinuousCount replaces the count only after an edit. Validating
				// an unchanged text keeps the user's count.
				if(m_bEditDevice)
				{
					m_bEditDevice	= false;
					m_db.CasheCount			= (short)ucSymbolEditTextBox.ContinuousCount;
				}
				SetControlProperty();
				ResumeBinding();
			}finally
			{
				m_bInitialize	= false;
			}
		}

		private void ucSymbolEditTextBox_TextEdited(object sender, System.EventArgs e)
		{
			if(m_bInitialize)	return;
			try
			{
				m_bInitialize			= true;
				if(m_db.CasheDevName != ucSymbolEditTextBox.Text)
				{
					m_bEditDevice	= true;
				}
				m_db.CasheDevName		= ucSymbolEditTextBox.Text;
				// Unlike SymbolTextChanged, this passes false, so the symbol-derived type and
				// count are not forced in.
				SetControlProperty();
				ResumeBinding();
			}finally
			{
				m_bInitialize	= false;
			}
		}

		private void ucDataTypeSelector_ShortChangeRequest(object sender, SymbolEventArgs e)
		{
			if(m_bInitialize)	return;
			try
			{
				m_bInitialize					= true;
				m_db.CasheAppKind				= e.ChangeShort;
				// When the new type allows fewer items, the count is cut to the limit. For
				// example, a count of 20 under a limit of 16 becomes 16.
				int nContentsCount				= T_Symbol.GetDataTypeNumber(m_db.CasheAppKind);
				// Compares the displayed count, not the record's count. The trimmed value reaches
				// the box through ResumeBinding.
				if(nudDeviceNumber.Value>nContentsCount)
				{
					m_db.CasheCount				= (short)nContentsCount;
				}

				ucSymbolEditTextBox.DataType	= m_db.CasheAppKind;
				m_db.CasheDevName				= ucSymbolEditTextBox.Text;
				SetControlProperty();
				ResumeBinding();
			}finally
			{
				m_bInitialize	= false;
			}
		}

		private void nudDeviceNumber_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_bInitialize)	return;
			try
			{
				m_bInitialize	= true;
				// The cast cannot overflow, because the box's Maximum is 32767. This handler also
				// runs on Validated.
				m_db.CasheCount = (short)nudDeviceNumber.Value;
				// Reclassifying can override the entered count again. In the Symbol and
				// SystemSymbol states the record count is reset from the symbol.
				SetControlProperty();
				ResumeBinding();
			}finally
			{
				m_bInitialize	= false;
			}
		}

		private void cbNode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Without a ValueMember, SelectedValue would not be the node ID and the int cast would
			// fail.
			if(m_bInitialize || this.cbNode.ValueMember =="")
				return;
			try
			{
				m_bInitialize				= true;
				m_db.NodeID					= (int)cbNode.SelectedValue;
				// Rebuilds the machine list for the new node, and cbMachine shows it through its
				// data source.
				T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine, cbNode.SelectedValue);
				
				// If the current machine is not in the new node's list, the first machine is
				// chosen. With an empty list, the old machine ID stays.
				if(!TableManager.IsContainValue(m_dtTmpMachine,0,cbMachine.SelectedValue) && cbMachine.Items.Count > 0)
				{
					// This raises cbMachine's handler, which the guard suppresses, so the machine
					// ID is copied into the record by hand on the next line.
					cbMachine.SelectedIndex=0;
					m_db.MachineID			= (int)cbMachine.SelectedValue;
				}
				// The text box gets the new IDs so that it resolves the symbol against the new
				// node and machine.
				ucSymbolEditTextBox.NodeID= m_db.NodeID;
				ucSymbolEditTextBox.MachineID= m_db.MachineID;
				m_db.CasheDevName			= ucSymbolEditTextBox.Text;
				SetControlProperty();
				ResumeBinding();

			}finally
			{
				m_bInitialize	= false;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			// Runs once. In edit mode it pushes the row into the controls again after the form is
			// shown, with the guard raised so the handlers ignore it.
			if(!m_FirstPaint)
			{
				// In add mode nothing is rebound here, and the binding done by the Row setter
				// stands.
				if(IsEdit)
				{
					m_bInitialize	= true;
					ResumeBinding();
					m_bInitialize	= false;
				}
				m_FirstPaint	= true;
			}
		}
	}
}
