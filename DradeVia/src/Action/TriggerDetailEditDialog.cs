/*
 * Edits the settings of one trigger record in a modal form: a completion device, result, error
 * code and IP address devices each with a machine, the notification mode, the reply timeout and
 * the transfer timeout. The constructor builds the controls, loads their text, gives each machine
 * combo its own table and binds the controls to the wrapper m_db. The caller then sets Row, which
 * loads the record, fills the machine tables for the trigger's node, corrects out-of-range
 * timeouts, sets which controls are enabled and refreshes every binding. Event handlers write
 * symbol edits back into the record, and btnOK_Click writes the two timeouts. OnClosed then
 * accepts or rejects all changes. The shared flag bInitializing is set while code pushes values
 * into controls, so that the change events this raises do not write back into the record or start
 * another refresh.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using ObsaTia.Class;
using ObsaTia.Data;
using APSTEnv;
using APSTLw;

namespace DradeVia.Action
{
	/// <summary>
	/// TriggerDetailEditDialog の概要の説明です。
	/// </summary>
	public class TriggerDetailEditDialog : System.Windows.Forms.Form
	{
	    /// <summary>
	    /// This is the trigger record being edited, and every control binding targets it.
	    /// </summary>
	    private ObsaTia.Class.T_Trigger			m_db = new ObsaTia.Class.T_Trigger();
	    /// <summary>
	    /// This is the default transfer timeout in milliseconds: 3 * 1000 = 3000.
	    /// </summary>
	    private const int TRANSFER_TIMEOUT_DEFAULT = (int)3 * 1000;
		
		#region Windows フォーム デザイナ生成コード
		private System.Windows.Forms.Label lblFinishMessage;
		private System.Windows.Forms.Label lblFinishDev;
		private System.Windows.Forms.Label lblFinishMachine;
		private System.Windows.Forms.ComboBox cbFinishMachine;
		private System.Windows.Forms.RadioButton rbFinish1;
		private System.Windows.Forms.RadioButton rbFinish0;
		private System.Windows.Forms.CheckBox chkReset;
		private System.Windows.Forms.Label lblResultDev;
		private System.Windows.Forms.Label lblResultMachine;
		private System.Windows.Forms.ComboBox cbResultMachine;
		private DradeVia.Symbol.Controls.SymbolEditTextBox ucResultSymbol;
		private System.Windows.Forms.Label lblErrCodeDev;
		private System.Windows.Forms.Label lblErrCodeMachine;
		private System.Windows.Forms.GroupBox gbFinish;
		private System.Windows.Forms.ComboBox cbErrCodeMachine;
		private DradeVia.Symbol.Controls.SymbolEditTextBox ucErrCodeSymbol;
		private System.Windows.Forms.Label lblIPAdrDev;
		private System.Windows.Forms.Label lblIPAdrMachine;
		private System.Windows.Forms.ComboBox cbIPAdrMachine;
		private DradeVia.Symbol.Controls.SymbolEditTextBox ucIPAdrSymbol;
		private System.Windows.Forms.GroupBox gbHowToNotify;
		private System.Windows.Forms.RadioButton rbBroadCast;
		private System.Windows.Forms.RadioButton rbIndividual;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox gbResponse;
		private System.Windows.Forms.CheckBox chkResponse;
		private System.Windows.Forms.Label lblRetry;
		private System.Windows.Forms.NumericUpDown nudRetry;
		private System.Windows.Forms.Label lblTimeOut;
		private System.Windows.Forms.NumericUpDown nudTimeOut;
		private System.Windows.Forms.Label lblResponseMsg;
		private System.Windows.Forms.Label lblRetryMessage;
		private System.Windows.Forms.CheckBox chkNetworkTimeOut;
		/// <summary>
		/// These two read-only boxes show fixed data-type names set in InitializeString: the IP
		/// address box shows 32-bit and the result box shows Bit.
		/// </summary>
		private System.Windows.Forms.TextBox lbIPAddrType;
		private System.Windows.Forms.TextBox lbResultSymbolType;
		private DradeVia.Symbol.Controls.SymbolEditLine ucFinishSymbol;
		/// <summary>
		/// This is the 16/32-bit selector for the error code device. ResumeBinding sets and locks
		/// it, and its DataTypeChanged event stores the choice in ErrorCodeDevType16.
		/// </summary>
		private DradeVia.Symbol.Controls.D32bitOr16bitDataTypeTextBox ucD32bitOr16bitDataTypeTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox gbTransferTimeout;
		private System.Windows.Forms.CheckBox chkTransferTimeout;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown nudTransferTimeout;
		private System.Windows.Forms.Label lblTransferTimeout;
		#endregion

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The constructor only prepares the form; no record is loaded until Row is set. The
		/// machine combos get their tables in InitializeControls before InitializeDataBindings
		/// binds their SelectedValue.
		/// </summary>
		public TriggerDetailEditDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			
			InitializeString();

			InitializeControls();

			InitializeDataBindings();

		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップする。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The flag is set while bindings are torn down, so that change events raised by
			// clearing them do not write into the row. Errors during this teardown are ignored so
			// that disposing the form always goes ahead.
			if (disposing)
			{
				try
				{
				   bInitializing = true;


					// For each combo, the bindings are removed before the data source is detached,
					// and its table is disposed only once no combo refers to it.
					if ((cbFinishMachine != null) && (cbFinishMachine.DataSource != null) && (m_dtFinishMachine != null))
					{
						cbFinishMachine.DataBindings.Clear();
						cbFinishMachine.DataSource = null;

						m_dtFinishMachine.Dispose();
						m_dtFinishMachine = null;
					}
					if ((cbResultMachine != null) && (cbResultMachine.DataSource != null) && (m_dtResultMachine != null))
					{
						cbResultMachine.DataBindings.Clear();
						cbResultMachine.DataSource = null;

						m_dtResultMachine.Dispose();
						m_dtResultMachine = null;
					}
					if ((cbErrCodeMachine != null) && (cbErrCodeMachine.DataSource != null) && (m_dtErrCodeMachine != null))
					{
						cbErrCodeMachine.DataBindings.Clear();
						cbErrCodeMachine.DataSource = null;

						m_dtErrCodeMachine.Dispose();
						m_dtErrCodeMachine = null;
					}
					if ((cbIPAdrMachine != null) && (cbIPAdrMachine.DataBindings != null) && (m_dtIPAdrMachine != null))
					{
						cbIPAdrMachine.DataBindings.Clear();
						cbIPAdrMachine.DataSource = null;

						m_dtIPAdrMachine.Dispose();
						m_dtIPAdrMachine = null;
					}
					// The result and IP address symbols have their Text bound on the inner EditBox
					// (see InitializeDataBindings), so that box is cleared as well as the control
					// itself.
					if (ucFinishSymbol != null) { ucFinishSymbol.DataBindings.Clear(); }
					if (ucResultSymbol != null)
					{
						ucResultSymbol.DataBindings.Clear();

						if (ucResultSymbol.EditBox != null)
						{
							ucResultSymbol.EditBox.DataBindings.Clear();
						}
					}
					if (ucErrCodeSymbol != null) { ucErrCodeSymbol.DataBindings.Clear(); }
					if (ucIPAdrSymbol != null)
					{
						ucIPAdrSymbol.DataBindings.Clear();

						if (ucIPAdrSymbol.EditBox != null)
						{
							ucIPAdrSymbol.EditBox.DataBindings.Clear();
						}
					}
					if (rbFinish0 != null) { rbFinish0.DataBindings.Clear(); }
					if (rbFinish1 != null) { rbFinish1.DataBindings.Clear(); }
					if (chkReset.DataBindings != null) { chkReset.DataBindings.Clear(); }
					if (rbBroadCast != null) { rbBroadCast.DataBindings.Clear(); }
					if (rbIndividual != null) { rbIndividual.DataBindings.Clear(); }
					if (chkResponse != null) { chkResponse.DataBindings.Clear(); }
					if (nudRetry != null) { nudRetry.DataBindings.Clear(); }

				}
				catch (System.Exception)
				{
				}
				finally
				{
					bInitializing = false;
				}
				// The components container is disposed after the bindings are gone, and
				// base.Dispose runs whether or not disposing is true.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TriggerDetailEditDialog));
			this.gbFinish = new System.Windows.Forms.GroupBox();
			this.lbResultSymbolType = new System.Windows.Forms.TextBox();
			this.ucD32bitOr16bitDataTypeTextBox = new DradeVia.Symbol.Controls.D32bitOr16bitDataTypeTextBox(this.components);
			this.ucFinishSymbol = new DradeVia.Symbol.Controls.SymbolEditLine();
			this.lbIPAddrType = new System.Windows.Forms.TextBox();
			this.ucIPAdrSymbol = new DradeVia.Symbol.Controls.SymbolEditTextBox();
			this.cbIPAdrMachine = new System.Windows.Forms.ComboBox();
			this.lblIPAdrMachine = new System.Windows.Forms.Label();
			this.lblIPAdrDev = new System.Windows.Forms.Label();
			this.ucErrCodeSymbol = new DradeVia.Symbol.Controls.SymbolEditTextBox();
			this.cbErrCodeMachine = new System.Windows.Forms.ComboBox();
			this.lblErrCodeMachine = new System.Windows.Forms.Label();
			this.lblErrCodeDev = new System.Windows.Forms.Label();
			this.ucResultSymbol = new DradeVia.Symbol.Controls.SymbolEditTextBox();
			this.cbResultMachine = new System.Windows.Forms.ComboBox();
			this.lblResultMachine = new System.Windows.Forms.Label();
			this.lblResultDev = new System.Windows.Forms.Label();
			this.chkReset = new System.Windows.Forms.CheckBox();
			this.rbFinish0 = new System.Windows.Forms.RadioButton();
			this.rbFinish1 = new System.Windows.Forms.RadioButton();
			this.cbFinishMachine = new System.Windows.Forms.ComboBox();
			this.lblFinishMachine = new System.Windows.Forms.Label();
			this.lblFinishDev = new System.Windows.Forms.Label();
			this.lblFinishMessage = new System.Windows.Forms.Label();
			this.gbHowToNotify = new System.Windows.Forms.GroupBox();
			this.gbResponse = new System.Windows.Forms.GroupBox();
			this.nudTimeOut = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.chkNetworkTimeOut = new System.Windows.Forms.CheckBox();
			this.lblRetryMessage = new System.Windows.Forms.Label();
			this.lblResponseMsg = new System.Windows.Forms.Label();
			this.lblTimeOut = new System.Windows.Forms.Label();
			this.nudRetry = new System.Windows.Forms.NumericUpDown();
			this.lblRetry = new System.Windows.Forms.Label();
			this.chkResponse = new System.Windows.Forms.CheckBox();
			this.rbIndividual = new System.Windows.Forms.RadioButton();
			this.rbBroadCast = new System.Windows.Forms.RadioButton();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbTransferTimeout = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblTransferTimeout = new System.Windows.Forms.Label();
			this.nudTransferTimeout = new System.Windows.Forms.NumericUpDown();
			this.chkTransferTimeout = new System.Windows.Forms.CheckBox();
			this.gbFinish.SuspendLayout();
			this.gbHowToNotify.SuspendLayout();
			this.gbResponse.SuspendLayout();
			this.gbTransferTimeout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTimeOut)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRetry)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTransferTimeout)).BeginInit();
			this.SuspendLayout();
			// 
			// gbFinish
			// 
			this.gbFinish.AccessibleDescription = resources.GetString("gbFinish.AccessibleDescription");
			this.gbFinish.AccessibleName = resources.GetString("gbFinish.AccessibleName");
			this.gbFinish.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbFinish.Anchor")));
			this.gbFinish.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbFinish.BackgroundImage")));
			this.gbFinish.Controls.Add(this.lbResultSymbolType);
			this.gbFinish.Controls.Add(this.ucD32bitOr16bitDataTypeTextBox);
			this.gbFinish.Controls.Add(this.ucFinishSymbol);
			this.gbFinish.Controls.Add(this.lbIPAddrType);
			this.gbFinish.Controls.Add(this.ucIPAdrSymbol);
			this.gbFinish.Controls.Add(this.cbIPAdrMachine);
			this.gbFinish.Controls.Add(this.lblIPAdrMachine);
			this.gbFinish.Controls.Add(this.lblIPAdrDev);
			this.gbFinish.Controls.Add(this.ucErrCodeSymbol);
			this.gbFinish.Controls.Add(this.cbErrCodeMachine);
			this.gbFinish.Controls.Add(this.lblErrCodeMachine);
			this.gbFinish.Controls.Add(this.lblErrCodeDev);
			this.gbFinish.Controls.Add(this.ucResultSymbol);
			this.gbFinish.Controls.Add(this.cbResultMachine);
			this.gbFinish.Controls.Add(this.lblResultMachine);
			this.gbFinish.Controls.Add(this.lblResultDev);
			this.gbFinish.Controls.Add(this.chkReset);
			this.gbFinish.Controls.Add(this.rbFinish0);
			this.gbFinish.Controls.Add(this.rbFinish1);
			this.gbFinish.Controls.Add(this.cbFinishMachine);
			this.gbFinish.Controls.Add(this.lblFinishMachine);
			this.gbFinish.Controls.Add(this.lblFinishDev);
			this.gbFinish.Controls.Add(this.lblFinishMessage);
			this.gbFinish.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbFinish.Dock")));
			this.gbFinish.Enabled = ((bool)(resources.GetObject("gbFinish.Enabled")));
			this.gbFinish.Font = ((System.Drawing.Font)(resources.GetObject("gbFinish.Font")));
			this.gbFinish.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbFinish.ImeMode")));
			this.gbFinish.Location = ((System.Drawing.Point)(resources.GetObject("gbFinish.Location")));
			this.gbFinish.Name = "gbFinish";
			this.gbFinish.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbFinish.RightToLeft")));
			this.gbFinish.Size = ((System.Drawing.Size)(resources.GetObject("gbFinish.Size")));
			this.gbFinish.TabIndex = ((int)(resources.GetObject("gbFinish.TabIndex")));
			this.gbFinish.TabStop = false;
			this.gbFinish.Text = resources.GetString("gbFinish.Text");
			this.gbFinish.Visible = ((bool)(resources.GetObject("gbFinish.Visible")));
			// 
			// lbResultSymbolType
			// 
			this.lbResultSymbolType.AccessibleDescription = resources.GetString("lbResultSymbolType.AccessibleDescription");
			this.lbResultSymbolType.AccessibleName = resources.GetString("lbResultSymbolType.AccessibleName");
			this.lbResultSymbolType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbResultSymbolType.Anchor")));
			this.lbResultSymbolType.AutoSize = ((bool)(resources.GetObject("lbResultSymbolType.AutoSize")));
			this.lbResultSymbolType.BackColor = System.Drawing.SystemColors.Control;
			this.lbResultSymbolType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lbResultSymbolType.BackgroundImage")));
			this.lbResultSymbolType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbResultSymbolType.Dock")));
			this.lbResultSymbolType.Enabled = ((bool)(resources.GetObject("lbResultSymbolType.Enabled")));
			this.lbResultSymbolType.Font = ((System.Drawing.Font)(resources.GetObject("lbResultSymbolType.Font")));
			this.lbResultSymbolType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbResultSymbolType.ImeMode")));
			this.lbResultSymbolType.Location = ((System.Drawing.Point)(resources.GetObject("lbResultSymbolType.Location")));
			this.lbResultSymbolType.MaxLength = ((int)(resources.GetObject("lbResultSymbolType.MaxLength")));
			this.lbResultSymbolType.Multiline = ((bool)(resources.GetObject("lbResultSymbolType.Multiline")));
			this.lbResultSymbolType.Name = "lbResultSymbolType";
			this.lbResultSymbolType.PasswordChar = ((char)(resources.GetObject("lbResultSymbolType.PasswordChar")));
			this.lbResultSymbolType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbResultSymbolType.RightToLeft")));
			this.lbResultSymbolType.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("lbResultSymbolType.ScrollBars")));
			this.lbResultSymbolType.Size = ((System.Drawing.Size)(resources.GetObject("lbResultSymbolType.Size")));
			this.lbResultSymbolType.TabIndex = ((int)(resources.GetObject("lbResultSymbolType.TabIndex")));
			this.lbResultSymbolType.TabStop = false;
			this.lbResultSymbolType.Text = resources.GetString("lbResultSymbolType.Text");
			this.lbResultSymbolType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("lbResultSymbolType.TextAlign")));
			this.lbResultSymbolType.Visible = ((bool)(resources.GetObject("lbResultSymbolType.Visible")));
			this.lbResultSymbolType.WordWrap = ((bool)(resources.GetObject("lbResultSymbolType.WordWrap")));
			// 
			// ucD32bitOr16bitDataTypeTextBox
			// 
			this.ucD32bitOr16bitDataTypeTextBox.AccessibleDescription = resources.GetString("ucD32bitOr16bitDataTypeTextBox.AccessibleDescription");
			this.ucD32bitOr16bitDataTypeTextBox.AccessibleName = resources.GetString("ucD32bitOr16bitDataTypeTextBox.AccessibleName");
			this.ucD32bitOr16bitDataTypeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.Anchor")));
			this.ucD32bitOr16bitDataTypeTextBox.AutoSize = ((bool)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.AutoSize")));
			this.ucD32bitOr16bitDataTypeTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.ucD32bitOr16bitDataTypeTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.BackgroundImage")));
			this.ucD32bitOr16bitDataTypeTextBox.D16BIT = false;
			this.ucD32bitOr16bitDataTypeTextBox.D32BIT = true;
			this.ucD32bitOr16bitDataTypeTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.Dock")));
			this.ucD32bitOr16bitDataTypeTextBox.Enabled = ((bool)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.Enabled")));
			this.ucD32bitOr16bitDataTypeTextBox.Font = ((System.Drawing.Font)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.Font")));
			this.ucD32bitOr16bitDataTypeTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.ImeMode")));
			this.ucD32bitOr16bitDataTypeTextBox.Location = ((System.Drawing.Point)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.Location")));
			this.ucD32bitOr16bitDataTypeTextBox.MaxLength = ((int)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.MaxLength")));
			this.ucD32bitOr16bitDataTypeTextBox.Multiline = ((bool)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.Multiline")));
			this.ucD32bitOr16bitDataTypeTextBox.Name = "ucD32bitOr16bitDataTypeTextBox";
			this.ucD32bitOr16bitDataTypeTextBox.PasswordChar = ((char)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.PasswordChar")));
			this.ucD32bitOr16bitDataTypeTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.RightToLeft")));
			this.ucD32bitOr16bitDataTypeTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.ScrollBars")));
			this.ucD32bitOr16bitDataTypeTextBox.Size = ((System.Drawing.Size)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.Size")));
			this.ucD32bitOr16bitDataTypeTextBox.TabIndex = ((int)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.TabIndex")));
			this.ucD32bitOr16bitDataTypeTextBox.Text = resources.GetString("ucD32bitOr16bitDataTypeTextBox.Text");
			this.ucD32bitOr16bitDataTypeTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.TextAlign")));
			this.ucD32bitOr16bitDataTypeTextBox.Visible = ((bool)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.Visible")));
			this.ucD32bitOr16bitDataTypeTextBox.WordWrap = ((bool)(resources.GetObject("ucD32bitOr16bitDataTypeTextBox.WordWrap")));
			this.ucD32bitOr16bitDataTypeTextBox.DataTypeChanged += new System.EventHandler(this.ucD32bitOr16bitDataTypeTextBox_DataTypeChanged);
			// 
			// ucFinishSymbol
			// 
			this.ucFinishSymbol.AccessibleDescription = resources.GetString("ucFinishSymbol.AccessibleDescription");
			this.ucFinishSymbol.AccessibleName = resources.GetString("ucFinishSymbol.AccessibleName");
			this.ucFinishSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucFinishSymbol.Anchor")));
			this.ucFinishSymbol.AutoScroll = ((bool)(resources.GetObject("ucFinishSymbol.AutoScroll")));
			this.ucFinishSymbol.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucFinishSymbol.AutoScrollMargin")));
			this.ucFinishSymbol.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucFinishSymbol.AutoScrollMinSize")));
			this.ucFinishSymbol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucFinishSymbol.BackgroundImage")));
			this.ucFinishSymbol.DataType = ((short)(2));
			this.ucFinishSymbol.DeviceString = "";
			this.ucFinishSymbol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucFinishSymbol.Dock")));
			this.ucFinishSymbol.Enabled = ((bool)(resources.GetObject("ucFinishSymbol.Enabled")));
			this.ucFinishSymbol.Font = ((System.Drawing.Font)(resources.GetObject("ucFinishSymbol.Font")));
			this.ucFinishSymbol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucFinishSymbol.ImeMode")));
			this.ucFinishSymbol.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.DefaultIsBITLimitSelectGroup;
			this.ucFinishSymbol.Location = ((System.Drawing.Point)(resources.GetObject("ucFinishSymbol.Location")));
			this.ucFinishSymbol.MachineID = -2;
			this.ucFinishSymbol.Name = "ucFinishSymbol";
			this.ucFinishSymbol.NodeID = -1;
			this.ucFinishSymbol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucFinishSymbol.RightToLeft")));
			this.ucFinishSymbol.Size = ((System.Drawing.Size)(resources.GetObject("ucFinishSymbol.Size")));
			this.ucFinishSymbol.TabIndex = ((int)(resources.GetObject("ucFinishSymbol.TabIndex")));
			this.ucFinishSymbol.ToolTipActive = true;
			this.ucFinishSymbol.Visible = ((bool)(resources.GetObject("ucFinishSymbol.Visible")));
			this.ucFinishSymbol.Enter += new System.EventHandler(this.ucFinishSymbol_Enter_1);
			this.ucFinishSymbol.SymbolEdited += new System.EventHandler(this.ucFinishSymbol_SymbolEdited);
			// 
			// lbIPAddrType
			// 
			this.lbIPAddrType.AccessibleDescription = resources.GetString("lbIPAddrType.AccessibleDescription");
			this.lbIPAddrType.AccessibleName = resources.GetString("lbIPAddrType.AccessibleName");
			this.lbIPAddrType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbIPAddrType.Anchor")));
			this.lbIPAddrType.AutoSize = ((bool)(resources.GetObject("lbIPAddrType.AutoSize")));
			this.lbIPAddrType.BackColor = System.Drawing.SystemColors.Control;
			this.lbIPAddrType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lbIPAddrType.BackgroundImage")));
			this.lbIPAddrType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbIPAddrType.Dock")));
			this.lbIPAddrType.Enabled = ((bool)(resources.GetObject("lbIPAddrType.Enabled")));
			this.lbIPAddrType.Font = ((System.Drawing.Font)(resources.GetObject("lbIPAddrType.Font")));
			this.lbIPAddrType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbIPAddrType.ImeMode")));
			this.lbIPAddrType.Location = ((System.Drawing.Point)(resources.GetObject("lbIPAddrType.Location")));
			this.lbIPAddrType.MaxLength = ((int)(resources.GetObject("lbIPAddrType.MaxLength")));
			this.lbIPAddrType.Multiline = ((bool)(resources.GetObject("lbIPAddrType.Multiline")));
			this.lbIPAddrType.Name = "lbIPAddrType";
			this.lbIPAddrType.PasswordChar = ((char)(resources.GetObject("lbIPAddrType.PasswordChar")));
			this.lbIPAddrType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbIPAddrType.RightToLeft")));
			this.lbIPAddrType.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("lbIPAddrType.ScrollBars")));
			this.lbIPAddrType.Size = ((System.Drawing.Size)(resources.GetObject("lbIPAddrType.Size")));
			this.lbIPAddrType.TabIndex = ((int)(resources.GetObject("lbIPAddrType.TabIndex")));
			this.lbIPAddrType.TabStop = false;
			this.lbIPAddrType.Text = resources.GetString("lbIPAddrType.Text");
			this.lbIPAddrType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("lbIPAddrType.TextAlign")));
			this.lbIPAddrType.Visible = ((bool)(resources.GetObject("lbIPAddrType.Visible")));
			this.lbIPAddrType.WordWrap = ((bool)(resources.GetObject("lbIPAddrType.WordWrap")));
			// 
			// ucIPAdrSymbol
			// 
			this.ucIPAdrSymbol.AccessibleDescription = resources.GetString("ucIPAdrSymbol.AccessibleDescription");
			this.ucIPAdrSymbol.AccessibleName = resources.GetString("ucIPAdrSymbol.AccessibleName");
			this.ucIPAdrSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucIPAdrSymbol.Anchor")));
			this.ucIPAdrSymbol.AutoRegularAddress = true;
			this.ucIPAdrSymbol.AutoScroll = ((bool)(resources.GetObject("ucIPAdrSymbol.AutoScroll")));
			this.ucIPAdrSymbol.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucIPAdrSymbol.AutoScrollMargin")));
			this.ucIPAdrSymbol.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucIPAdrSymbol.AutoScrollMinSize")));
			this.ucIPAdrSymbol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucIPAdrSymbol.BackgroundImage")));
			this.ucIPAdrSymbol.DataType = ((short)(2));
			this.ucIPAdrSymbol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucIPAdrSymbol.Dock")));
			this.ucIPAdrSymbol.Enabled = ((bool)(resources.GetObject("ucIPAdrSymbol.Enabled")));
			this.ucIPAdrSymbol.Font = ((System.Drawing.Font)(resources.GetObject("ucIPAdrSymbol.Font")));
			this.ucIPAdrSymbol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucIPAdrSymbol.ImeMode")));
			this.ucIPAdrSymbol.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.Is32BitOnly;
			this.ucIPAdrSymbol.Location = ((System.Drawing.Point)(resources.GetObject("ucIPAdrSymbol.Location")));
			this.ucIPAdrSymbol.MachineID = -2;
			this.ucIPAdrSymbol.Name = "ucIPAdrSymbol";
			this.ucIPAdrSymbol.NodeID = -1;
			this.ucIPAdrSymbol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucIPAdrSymbol.RightToLeft")));
			this.ucIPAdrSymbol.Size = ((System.Drawing.Size)(resources.GetObject("ucIPAdrSymbol.Size")));
			this.ucIPAdrSymbol.TabIndex = ((int)(resources.GetObject("ucIPAdrSymbol.TabIndex")));
			this.ucIPAdrSymbol.ToolTipActive = true;
			this.ucIPAdrSymbol.Visible = ((bool)(resources.GetObject("ucIPAdrSymbol.Visible")));
			this.ucIPAdrSymbol.Enter += new System.EventHandler(this.ucIPAdrSymbol_Enter);
			// 
			// cbIPAdrMachine
			// 
			this.cbIPAdrMachine.AccessibleDescription = resources.GetString("cbIPAdrMachine.AccessibleDescription");
			this.cbIPAdrMachine.AccessibleName = resources.GetString("cbIPAdrMachine.AccessibleName");
			this.cbIPAdrMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbIPAdrMachine.Anchor")));
			this.cbIPAdrMachine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbIPAdrMachine.BackgroundImage")));
			this.cbIPAdrMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbIPAdrMachine.Dock")));
			this.cbIPAdrMachine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbIPAdrMachine.Enabled = ((bool)(resources.GetObject("cbIPAdrMachine.Enabled")));
			this.cbIPAdrMachine.Font = ((System.Drawing.Font)(resources.GetObject("cbIPAdrMachine.Font")));
			this.cbIPAdrMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbIPAdrMachine.ImeMode")));
			this.cbIPAdrMachine.IntegralHeight = ((bool)(resources.GetObject("cbIPAdrMachine.IntegralHeight")));
			this.cbIPAdrMachine.ItemHeight = ((int)(resources.GetObject("cbIPAdrMachine.ItemHeight")));
			this.cbIPAdrMachine.Location = ((System.Drawing.Point)(resources.GetObject("cbIPAdrMachine.Location")));
			this.cbIPAdrMachine.MaxDropDownItems = ((int)(resources.GetObject("cbIPAdrMachine.MaxDropDownItems")));
			this.cbIPAdrMachine.MaxLength = ((int)(resources.GetObject("cbIPAdrMachine.MaxLength")));
			this.cbIPAdrMachine.Name = "cbIPAdrMachine";
			this.cbIPAdrMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbIPAdrMachine.RightToLeft")));
			this.cbIPAdrMachine.Size = ((System.Drawing.Size)(resources.GetObject("cbIPAdrMachine.Size")));
			this.cbIPAdrMachine.TabIndex = ((int)(resources.GetObject("cbIPAdrMachine.TabIndex")));
			this.cbIPAdrMachine.Text = resources.GetString("cbIPAdrMachine.Text");
			this.cbIPAdrMachine.Visible = ((bool)(resources.GetObject("cbIPAdrMachine.Visible")));
			this.cbIPAdrMachine.SelectedIndexChanged += new System.EventHandler(this.cbIPAdrMachine_SelectedIndexChanged);
			// 
			// lblIPAdrMachine
			// 
			this.lblIPAdrMachine.AccessibleDescription = resources.GetString("lblIPAdrMachine.AccessibleDescription");
			this.lblIPAdrMachine.AccessibleName = resources.GetString("lblIPAdrMachine.AccessibleName");
			this.lblIPAdrMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblIPAdrMachine.Anchor")));
			this.lblIPAdrMachine.AutoSize = ((bool)(resources.GetObject("lblIPAdrMachine.AutoSize")));
			this.lblIPAdrMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblIPAdrMachine.Dock")));
			this.lblIPAdrMachine.Enabled = ((bool)(resources.GetObject("lblIPAdrMachine.Enabled")));
			this.lblIPAdrMachine.Font = ((System.Drawing.Font)(resources.GetObject("lblIPAdrMachine.Font")));
			this.lblIPAdrMachine.Image = ((System.Drawing.Image)(resources.GetObject("lblIPAdrMachine.Image")));
			this.lblIPAdrMachine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblIPAdrMachine.ImageAlign")));
			this.lblIPAdrMachine.ImageIndex = ((int)(resources.GetObject("lblIPAdrMachine.ImageIndex")));
			this.lblIPAdrMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblIPAdrMachine.ImeMode")));
			this.lblIPAdrMachine.Location = ((System.Drawing.Point)(resources.GetObject("lblIPAdrMachine.Location")));
			this.lblIPAdrMachine.Name = "lblIPAdrMachine";
			this.lblIPAdrMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblIPAdrMachine.RightToLeft")));
			this.lblIPAdrMachine.Size = ((System.Drawing.Size)(resources.GetObject("lblIPAdrMachine.Size")));
			this.lblIPAdrMachine.TabIndex = ((int)(resources.GetObject("lblIPAdrMachine.TabIndex")));
			this.lblIPAdrMachine.Text = resources.GetString("lblIPAdrMachine.Text");
			this.lblIPAdrMachine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblIPAdrMachine.TextAlign")));
			this.lblIPAdrMachine.Visible = ((bool)(resources.GetObject("lblIPAdrMachine.Visible")));
			// 
			// lblIPAdrDev
			// 
			this.lblIPAdrDev.AccessibleDescription = resources.GetString("lblIPAdrDev.AccessibleDescription");
			this.lblIPAdrDev.AccessibleName = resources.GetString("lblIPAdrDev.AccessibleName");
			this.lblIPAdrDev.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblIPAdrDev.Anchor")));
			this.lblIPAdrDev.AutoSize = ((bool)(resources.GetObject("lblIPAdrDev.AutoSize")));
			this.lblIPAdrDev.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblIPAdrDev.Dock")));
			this.lblIPAdrDev.Enabled = ((bool)(resources.GetObject("lblIPAdrDev.Enabled")));
			this.lblIPAdrDev.Font = ((System.Drawing.Font)(resources.GetObject("lblIPAdrDev.Font")));
			this.lblIPAdrDev.Image = ((System.Drawing.Image)(resources.GetObject("lblIPAdrDev.Image")));
			this.lblIPAdrDev.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblIPAdrDev.ImageAlign")));
			this.lblIPAdrDev.ImageIndex = ((int)(resources.GetObject("lblIPAdrDev.ImageIndex")));
			this.lblIPAdrDev.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblIPAdrDev.ImeMode")));
			this.lblIPAdrDev.Location = ((System.Drawing.Point)(resources.GetObject("lblIPAdrDev.Location")));
			this.lblIPAdrDev.Name = "lblIPAdrDev";
			this.lblIPAdrDev.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblIPAdrDev.RightToLeft")));
			this.lblIPAdrDev.Size = ((System.Drawing.Size)(resources.GetObject("lblIPAdrDev.Size")));
			this.lblIPAdrDev.TabIndex = ((int)(resources.GetObject("lblIPAdrDev.TabIndex")));
			this.lblIPAdrDev.Text = resources.GetString("lblIPAdrDev.Text");
			this.lblIPAdrDev.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblIPAdrDev.TextAlign")));
			this.lblIPAdrDev.Visible = ((bool)(resources.GetObject("lblIPAdrDev.Visible")));
			// 
			// ucErrCodeSymbol
			// 
			this.ucErrCodeSymbol.AccessibleDescription = resources.GetString("ucErrCodeSymbol.AccessibleDescription");
			this.ucErrCodeSymbol.AccessibleName = resources.GetString("ucErrCodeSymbol.AccessibleName");
			this.ucErrCodeSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucErrCodeSymbol.Anchor")));
			this.ucErrCodeSymbol.AutoRegularAddress = true;
			this.ucErrCodeSymbol.AutoScroll = ((bool)(resources.GetObject("ucErrCodeSymbol.AutoScroll")));
			this.ucErrCodeSymbol.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucErrCodeSymbol.AutoScrollMargin")));
			this.ucErrCodeSymbol.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucErrCodeSymbol.AutoScrollMinSize")));
			this.ucErrCodeSymbol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucErrCodeSymbol.BackgroundImage")));
			this.ucErrCodeSymbol.DataType = ((short)(2));
			this.ucErrCodeSymbol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucErrCodeSymbol.Dock")));
			this.ucErrCodeSymbol.Enabled = ((bool)(resources.GetObject("ucErrCodeSymbol.Enabled")));
			this.ucErrCodeSymbol.Font = ((System.Drawing.Font)(resources.GetObject("ucErrCodeSymbol.Font")));
			this.ucErrCodeSymbol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucErrCodeSymbol.ImeMode")));
			this.ucErrCodeSymbol.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.Is32Bitor16BitOnly;
			this.ucErrCodeSymbol.Location = ((System.Drawing.Point)(resources.GetObject("ucErrCodeSymbol.Location")));
			this.ucErrCodeSymbol.MachineID = -2;
			this.ucErrCodeSymbol.Name = "ucErrCodeSymbol";
			this.ucErrCodeSymbol.NodeID = -1;
			this.ucErrCodeSymbol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucErrCodeSymbol.RightToLeft")));
			this.ucErrCodeSymbol.Size = ((System.Drawing.Size)(resources.GetObject("ucErrCodeSymbol.Size")));
			this.ucErrCodeSymbol.TabIndex = ((int)(resources.GetObject("ucErrCodeSymbol.TabIndex")));
			this.ucErrCodeSymbol.ToolTipActive = true;
			this.ucErrCodeSymbol.Visible = ((bool)(resources.GetObject("ucErrCodeSymbol.Visible")));
			this.ucErrCodeSymbol.SymbolTextChanged += new System.EventHandler(this.ucErrCodeSymbol_SymbolTextChanged);
			this.ucErrCodeSymbol.Enter += new System.EventHandler(this.ucErrCodeSymbol_Enter);
			this.ucErrCodeSymbol.SymbolValidated += new System.EventHandler(this.ucErrCodeSymbol_SymbolValidated);
			this.ucErrCodeSymbol.TextEdited += new System.EventHandler(this.ucErrCodeSymbol_TextEdited);
			this.ucErrCodeSymbol.AddressButtonClicked += new System.EventHandler(this.ucErrCodeSymbol_AddressButtonClicked);
			// 
			// cbErrCodeMachine
			// 
			this.cbErrCodeMachine.AccessibleDescription = resources.GetString("cbErrCodeMachine.AccessibleDescription");
			this.cbErrCodeMachine.AccessibleName = resources.GetString("cbErrCodeMachine.AccessibleName");
			this.cbErrCodeMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbErrCodeMachine.Anchor")));
			this.cbErrCodeMachine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbErrCodeMachine.BackgroundImage")));
			this.cbErrCodeMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbErrCodeMachine.Dock")));
			this.cbErrCodeMachine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbErrCodeMachine.Enabled = ((bool)(resources.GetObject("cbErrCodeMachine.Enabled")));
			this.cbErrCodeMachine.Font = ((System.Drawing.Font)(resources.GetObject("cbErrCodeMachine.Font")));
			this.cbErrCodeMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbErrCodeMachine.ImeMode")));
			this.cbErrCodeMachine.IntegralHeight = ((bool)(resources.GetObject("cbErrCodeMachine.IntegralHeight")));
			this.cbErrCodeMachine.ItemHeight = ((int)(resources.GetObject("cbErrCodeMachine.ItemHeight")));
			this.cbErrCodeMachine.Location = ((System.Drawing.Point)(resources.GetObject("cbErrCodeMachine.Location")));
			this.cbErrCodeMachine.MaxDropDownItems = ((int)(resources.GetObject("cbErrCodeMachine.MaxDropDownItems")));
			this.cbErrCodeMachine.MaxLength = ((int)(resources.GetObject("cbErrCodeMachine.MaxLength")));
			this.cbErrCodeMachine.Name = "cbErrCodeMachine";
			this.cbErrCodeMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbErrCodeMachine.RightToLeft")));
			this.cbErrCodeMachine.Size = ((System.Drawing.Size)(resources.GetObject("cbErrCodeMachine.Size")));
			this.cbErrCodeMachine.TabIndex = ((int)(resources.GetObject("cbErrCodeMachine.TabIndex")));
			this.cbErrCodeMachine.Text = resources.GetString("cbErrCodeMachine.Text");
			this.cbErrCodeMachine.Visible = ((bool)(resources.GetObject("cbErrCodeMachine.Visible")));
			this.cbErrCodeMachine.SelectedIndexChanged += new System.EventHandler(this.cbErrCodeMachine_SelectedIndexChanged);
			// 
			// lblErrCodeMachine
			// 
			this.lblErrCodeMachine.AccessibleDescription = resources.GetString("lblErrCodeMachine.AccessibleDescription");
			this.lblErrCodeMachine.AccessibleName = resources.GetString("lblErrCodeMachine.AccessibleName");
			this.lblErrCodeMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblErrCodeMachine.Anchor")));
			this.lblErrCodeMachine.AutoSize = ((bool)(resources.GetObject("lblErrCodeMachine.AutoSize")));
			this.lblErrCodeMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblErrCodeMachine.Dock")));
			this.lblErrCodeMachine.Enabled = ((bool)(resources.GetObject("lblErrCodeMachine.Enabled")));
			this.lblErrCodeMachine.Font = ((System.Drawing.Font)(resources.GetObject("lblErrCodeMachine.Font")));
			this.lblErrCodeMachine.Image = ((System.Drawing.Image)(resources.GetObject("lblErrCodeMachine.Image")));
			this.lblErrCodeMachine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblErrCodeMachine.ImageAlign")));
			this.lblErrCodeMachine.ImageIndex = ((int)(resources.GetObject("lblErrCodeMachine.ImageIndex")));
			this.lblErrCodeMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblErrCodeMachine.ImeMode")));
			this.lblErrCodeMachine.Location = ((System.Drawing.Point)(resources.GetObject("lblErrCodeMachine.Location")));
			this.lblErrCodeMachine.Name = "lblErrCodeMachine";
			this.lblErrCodeMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblErrCodeMachine.RightToLeft")));
			this.lblErrCodeMachine.Size = ((System.Drawing.Size)(resources.GetObject("lblErrCodeMachine.Size")));
			this.lblErrCodeMachine.TabIndex = ((int)(resources.GetObject("lblErrCodeMachine.TabIndex")));
			this.lblErrCodeMachine.Text = resources.GetString("lblErrCodeMachine.Text");
			this.lblErrCodeMachine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblErrCodeMachine.TextAlign")));
			this.lblErrCodeMachine.Visible = ((bool)(resources.GetObject("lblErrCodeMachine.Visible")));
			// 
			// lblErrCodeDev
			// 
			this.lblErrCodeDev.AccessibleDescription = resources.GetString("lblErrCodeDev.AccessibleDescription");
			this.lblErrCodeDev.AccessibleName = resources.GetString("lblErrCodeDev.AccessibleName");
			this.lblErrCodeDev.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblErrCodeDev.Anchor")));
			this.lblErrCodeDev.AutoSize = ((bool)(resources.GetObject("lblErrCodeDev.AutoSize")));
			this.lblErrCodeDev.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblErrCodeDev.Dock")));
			this.lblErrCodeDev.Enabled = ((bool)(resources.GetObject("lblErrCodeDev.Enabled")));
			this.lblErrCodeDev.Font = ((System.Drawing.Font)(resources.GetObject("lblErrCodeDev.Font")));
			this.lblErrCodeDev.Image = ((System.Drawing.Image)(resources.GetObject("lblErrCodeDev.Image")));
			this.lblErrCodeDev.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblErrCodeDev.ImageAlign")));
			this.lblErrCodeDev.ImageIndex = ((int)(resources.GetObject("lblErrCodeDev.ImageIndex")));
			this.lblErrCodeDev.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblErrCodeDev.ImeMode")));
			this.lblErrCodeDev.Location = ((System.Drawing.Point)(resources.GetObject("lblErrCodeDev.Location")));
			this.lblErrCodeDev.Name = "lblErrCodeDev";
			this.lblErrCodeDev.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblErrCodeDev.RightToLeft")));
			this.lblErrCodeDev.Size = ((System.Drawing.Size)(resources.GetObject("lblErrCodeDev.Size")));
			this.lblErrCodeDev.TabIndex = ((int)(resources.GetObject("lblErrCodeDev.TabIndex")));
			this.lblErrCodeDev.Text = resources.GetString("lblErrCodeDev.Text");
			this.lblErrCodeDev.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblErrCodeDev.TextAlign")));
			this.lblErrCodeDev.Visible = ((bool)(resources.GetObject("lblErrCodeDev.Visible")));
			// 
			// ucResultSymbol
			// 
			this.ucResultSymbol.AccessibleDescription = resources.GetString("ucResultSymbol.AccessibleDescription");
			this.ucResultSymbol.AccessibleName = resources.GetString("ucResultSymbol.AccessibleName");
			this.ucResultSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucResultSymbol.Anchor")));
			this.ucResultSymbol.AutoRegularAddress = true;
			this.ucResultSymbol.AutoScroll = ((bool)(resources.GetObject("ucResultSymbol.AutoScroll")));
			this.ucResultSymbol.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucResultSymbol.AutoScrollMargin")));
			this.ucResultSymbol.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucResultSymbol.AutoScrollMinSize")));
			this.ucResultSymbol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucResultSymbol.BackgroundImage")));
			this.ucResultSymbol.DataType = ((short)(2));
			this.ucResultSymbol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucResultSymbol.Dock")));
			this.ucResultSymbol.Enabled = ((bool)(resources.GetObject("ucResultSymbol.Enabled")));
			this.ucResultSymbol.Font = ((System.Drawing.Font)(resources.GetObject("ucResultSymbol.Font")));
			this.ucResultSymbol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucResultSymbol.ImeMode")));
			this.ucResultSymbol.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.IsBitOnly;
			this.ucResultSymbol.Location = ((System.Drawing.Point)(resources.GetObject("ucResultSymbol.Location")));
			this.ucResultSymbol.MachineID = -2;
			this.ucResultSymbol.Name = "ucResultSymbol";
			this.ucResultSymbol.NodeID = -1;
			this.ucResultSymbol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucResultSymbol.RightToLeft")));
			this.ucResultSymbol.Size = ((System.Drawing.Size)(resources.GetObject("ucResultSymbol.Size")));
			this.ucResultSymbol.TabIndex = ((int)(resources.GetObject("ucResultSymbol.TabIndex")));
			this.ucResultSymbol.ToolTipActive = true;
			this.ucResultSymbol.Visible = ((bool)(resources.GetObject("ucResultSymbol.Visible")));
			this.ucResultSymbol.Enter += new System.EventHandler(this.ucResultSymbol_Enter);
			// 
			// cbResultMachine
			// 
			this.cbResultMachine.AccessibleDescription = resources.GetString("cbResultMachine.AccessibleDescription");
			this.cbResultMachine.AccessibleName = resources.GetString("cbResultMachine.AccessibleName");
			this.cbResultMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbResultMachine.Anchor")));
			this.cbResultMachine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbResultMachine.BackgroundImage")));
			this.cbResultMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbResultMachine.Dock")));
			this.cbResultMachine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbResultMachine.Enabled = ((bool)(resources.GetObject("cbResultMachine.Enabled")));
			this.cbResultMachine.Font = ((System.Drawing.Font)(resources.GetObject("cbResultMachine.Font")));
			this.cbResultMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbResultMachine.ImeMode")));
			this.cbResultMachine.IntegralHeight = ((bool)(resources.GetObject("cbResultMachine.IntegralHeight")));
			this.cbResultMachine.ItemHeight = ((int)(resources.GetObject("cbResultMachine.ItemHeight")));
			this.cbResultMachine.Location = ((System.Drawing.Point)(resources.GetObject("cbResultMachine.Location")));
			this.cbResultMachine.MaxDropDownItems = ((int)(resources.GetObject("cbResultMachine.MaxDropDownItems")));
			this.cbResultMachine.MaxLength = ((int)(resources.GetObject("cbResultMachine.MaxLength")));
			this.cbResultMachine.Name = "cbResultMachine";
			this.cbResultMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbResultMachine.RightToLeft")));
			this.cbResultMachine.Size = ((System.Drawing.Size)(resources.GetObject("cbResultMachine.Size")));
			this.cbResultMachine.TabIndex = ((int)(resources.GetObject("cbResultMachine.TabIndex")));
			this.cbResultMachine.Text = resources.GetString("cbResultMachine.Text");
			this.cbResultMachine.Visible = ((bool)(resources.GetObject("cbResultMachine.Visible")));
			this.cbResultMachine.SelectedIndexChanged += new System.EventHandler(this.cbResultMachine_SelectedIndexChanged);
			// 
			// lblResultMachine
			// 
			this.lblResultMachine.AccessibleDescription = resources.GetString("lblResultMachine.AccessibleDescription");
			this.lblResultMachine.AccessibleName = resources.GetString("lblResultMachine.AccessibleName");
			this.lblResultMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblResultMachine.Anchor")));
			this.lblResultMachine.AutoSize = ((bool)(resources.GetObject("lblResultMachine.AutoSize")));
			this.lblResultMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblResultMachine.Dock")));
			this.lblResultMachine.Enabled = ((bool)(resources.GetObject("lblResultMachine.Enabled")));
			this.lblResultMachine.Font = ((System.Drawing.Font)(resources.GetObject("lblResultMachine.Font")));
			this.lblResultMachine.Image = ((System.Drawing.Image)(resources.GetObject("lblResultMachine.Image")));
			this.lblResultMachine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblResultMachine.ImageAlign")));
			this.lblResultMachine.ImageIndex = ((int)(resources.GetObject("lblResultMachine.ImageIndex")));
			this.lblResultMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblResultMachine.ImeMode")));
			this.lblResultMachine.Location = ((System.Drawing.Point)(resources.GetObject("lblResultMachine.Location")));
			this.lblResultMachine.Name = "lblResultMachine";
			this.lblResultMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblResultMachine.RightToLeft")));
			this.lblResultMachine.Size = ((System.Drawing.Size)(resources.GetObject("lblResultMachine.Size")));
			this.lblResultMachine.TabIndex = ((int)(resources.GetObject("lblResultMachine.TabIndex")));
			this.lblResultMachine.Text = resources.GetString("lblResultMachine.Text");
			this.lblResultMachine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblResultMachine.TextAlign")));
			this.lblResultMachine.Visible = ((bool)(resources.GetObject("lblResultMachine.Visible")));
			// 
			// lblResultDev
			// 
			this.lblResultDev.AccessibleDescription = resources.GetString("lblResultDev.AccessibleDescription");
			this.lblResultDev.AccessibleName = resources.GetString("lblResultDev.AccessibleName");
			this.lblResultDev.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblResultDev.Anchor")));
			this.lblResultDev.AutoSize = ((bool)(resources.GetObject("lblResultDev.AutoSize")));
			this.lblResultDev.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblResultDev.Dock")));
			this.lblResultDev.Enabled = ((bool)(resources.GetObject("lblResultDev.Enabled")));
			this.lblResultDev.Font = ((System.Drawing.Font)(resources.GetObject("lblResultDev.Font")));
			this.lblResultDev.Image = ((System.Drawing.Image)(resources.GetObject("lblResultDev.Image")));
			this.lblResultDev.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblResultDev.ImageAlign")));
			this.lblResultDev.ImageIndex = ((int)(resources.GetObject("lblResultDev.ImageIndex")));
			this.lblResultDev.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblResultDev.ImeMode")));
			this.lblResultDev.Location = ((System.Drawing.Point)(resources.GetObject("lblResultDev.Location")));
			this.lblResultDev.Name = "lblResultDev";
			this.lblResultDev.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblResultDev.RightToLeft")));
			this.lblResultDev.Size = ((System.Drawing.Size)(resources.GetObject("lblResultDev.Size")));
			this.lblResultDev.TabIndex = ((int)(resources.GetObject("lblResultDev.TabIndex")));
			this.lblResultDev.Text = resources.GetString("lblResultDev.Text");
			this.lblResultDev.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblResultDev.TextAlign")));
			this.lblResultDev.Visible = ((bool)(resources.GetObject("lblResultDev.Visible")));
			// 
			// chkReset
			// 
			this.chkReset.AccessibleDescription = resources.GetString("chkReset.AccessibleDescription");
			this.chkReset.AccessibleName = resources.GetString("chkReset.AccessibleName");
			this.chkReset.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkReset.Anchor")));
			this.chkReset.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkReset.Appearance")));
			this.chkReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkReset.BackgroundImage")));
			this.chkReset.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkReset.CheckAlign")));
			this.chkReset.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkReset.Dock")));
			this.chkReset.Enabled = ((bool)(resources.GetObject("chkReset.Enabled")));
			this.chkReset.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkReset.FlatStyle")));
			this.chkReset.Font = ((System.Drawing.Font)(resources.GetObject("chkReset.Font")));
			this.chkReset.Image = ((System.Drawing.Image)(resources.GetObject("chkReset.Image")));
			this.chkReset.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkReset.ImageAlign")));
			this.chkReset.ImageIndex = ((int)(resources.GetObject("chkReset.ImageIndex")));
			this.chkReset.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkReset.ImeMode")));
			this.chkReset.Location = ((System.Drawing.Point)(resources.GetObject("chkReset.Location")));
			this.chkReset.Name = "chkReset";
			this.chkReset.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkReset.RightToLeft")));
			this.chkReset.Size = ((System.Drawing.Size)(resources.GetObject("chkReset.Size")));
			this.chkReset.TabIndex = ((int)(resources.GetObject("chkReset.TabIndex")));
			this.chkReset.Text = resources.GetString("chkReset.Text");
			this.chkReset.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkReset.TextAlign")));
			this.chkReset.Visible = ((bool)(resources.GetObject("chkReset.Visible")));
			// 
			// rbFinish0
			// 
			this.rbFinish0.AccessibleDescription = resources.GetString("rbFinish0.AccessibleDescription");
			this.rbFinish0.AccessibleName = resources.GetString("rbFinish0.AccessibleName");
			this.rbFinish0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbFinish0.Anchor")));
			this.rbFinish0.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbFinish0.Appearance")));
			this.rbFinish0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbFinish0.BackgroundImage")));
			this.rbFinish0.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbFinish0.CheckAlign")));
			this.rbFinish0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbFinish0.Dock")));
			this.rbFinish0.Enabled = ((bool)(resources.GetObject("rbFinish0.Enabled")));
			this.rbFinish0.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbFinish0.FlatStyle")));
			this.rbFinish0.Font = ((System.Drawing.Font)(resources.GetObject("rbFinish0.Font")));
			this.rbFinish0.Image = ((System.Drawing.Image)(resources.GetObject("rbFinish0.Image")));
			this.rbFinish0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbFinish0.ImageAlign")));
			this.rbFinish0.ImageIndex = ((int)(resources.GetObject("rbFinish0.ImageIndex")));
			this.rbFinish0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbFinish0.ImeMode")));
			this.rbFinish0.Location = ((System.Drawing.Point)(resources.GetObject("rbFinish0.Location")));
			this.rbFinish0.Name = "rbFinish0";
			this.rbFinish0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbFinish0.RightToLeft")));
			this.rbFinish0.Size = ((System.Drawing.Size)(resources.GetObject("rbFinish0.Size")));
			this.rbFinish0.TabIndex = ((int)(resources.GetObject("rbFinish0.TabIndex")));
			this.rbFinish0.Text = resources.GetString("rbFinish0.Text");
			this.rbFinish0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbFinish0.TextAlign")));
			this.rbFinish0.Visible = ((bool)(resources.GetObject("rbFinish0.Visible")));
			// 
			// rbFinish1
			// 
			this.rbFinish1.AccessibleDescription = resources.GetString("rbFinish1.AccessibleDescription");
			this.rbFinish1.AccessibleName = resources.GetString("rbFinish1.AccessibleName");
			this.rbFinish1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbFinish1.Anchor")));
			this.rbFinish1.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbFinish1.Appearance")));
			this.rbFinish1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbFinish1.BackgroundImage")));
			this.rbFinish1.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbFinish1.CheckAlign")));
			this.rbFinish1.Checked = true;
			this.rbFinish1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbFinish1.Dock")));
			this.rbFinish1.Enabled = ((bool)(resources.GetObject("rbFinish1.Enabled")));
			this.rbFinish1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbFinish1.FlatStyle")));
			this.rbFinish1.Font = ((System.Drawing.Font)(resources.GetObject("rbFinish1.Font")));
			this.rbFinish1.Image = ((System.Drawing.Image)(resources.GetObject("rbFinish1.Image")));
			this.rbFinish1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbFinish1.ImageAlign")));
			this.rbFinish1.ImageIndex = ((int)(resources.GetObject("rbFinish1.ImageIndex")));
			this.rbFinish1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbFinish1.ImeMode")));
			this.rbFinish1.Location = ((System.Drawing.Point)(resources.GetObject("rbFinish1.Location")));
			this.rbFinish1.Name = "rbFinish1";
			this.rbFinish1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbFinish1.RightToLeft")));
			this.rbFinish1.Size = ((System.Drawing.Size)(resources.GetObject("rbFinish1.Size")));
			this.rbFinish1.TabIndex = ((int)(resources.GetObject("rbFinish1.TabIndex")));
			this.rbFinish1.TabStop = true;
			this.rbFinish1.Text = resources.GetString("rbFinish1.Text");
			this.rbFinish1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbFinish1.TextAlign")));
			this.rbFinish1.Visible = ((bool)(resources.GetObject("rbFinish1.Visible")));
			// 
			// cbFinishMachine
			// 
			this.cbFinishMachine.AccessibleDescription = resources.GetString("cbFinishMachine.AccessibleDescription");
			this.cbFinishMachine.AccessibleName = resources.GetString("cbFinishMachine.AccessibleName");
			this.cbFinishMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbFinishMachine.Anchor")));
			this.cbFinishMachine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbFinishMachine.BackgroundImage")));
			this.cbFinishMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbFinishMachine.Dock")));
			this.cbFinishMachine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFinishMachine.Enabled = ((bool)(resources.GetObject("cbFinishMachine.Enabled")));
			this.cbFinishMachine.Font = ((System.Drawing.Font)(resources.GetObject("cbFinishMachine.Font")));
			this.cbFinishMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbFinishMachine.ImeMode")));
			this.cbFinishMachine.IntegralHeight = ((bool)(resources.GetObject("cbFinishMachine.IntegralHeight")));
			this.cbFinishMachine.ItemHeight = ((int)(resources.GetObject("cbFinishMachine.ItemHeight")));
			this.cbFinishMachine.Location = ((System.Drawing.Point)(resources.GetObject("cbFinishMachine.Location")));
			this.cbFinishMachine.MaxDropDownItems = ((int)(resources.GetObject("cbFinishMachine.MaxDropDownItems")));
			this.cbFinishMachine.MaxLength = ((int)(resources.GetObject("cbFinishMachine.MaxLength")));
			this.cbFinishMachine.Name = "cbFinishMachine";
			this.cbFinishMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbFinishMachine.RightToLeft")));
			this.cbFinishMachine.Size = ((System.Drawing.Size)(resources.GetObject("cbFinishMachine.Size")));
			this.cbFinishMachine.TabIndex = ((int)(resources.GetObject("cbFinishMachine.TabIndex")));
			this.cbFinishMachine.Text = resources.GetString("cbFinishMachine.Text");
			this.cbFinishMachine.Visible = ((bool)(resources.GetObject("cbFinishMachine.Visible")));
			this.cbFinishMachine.SelectedIndexChanged += new System.EventHandler(this.cbFinishMachine_SelectedIndexChanged);
			// 
			// lblFinishMachine
			// 
			this.lblFinishMachine.AccessibleDescription = resources.GetString("lblFinishMachine.AccessibleDescription");
			this.lblFinishMachine.AccessibleName = resources.GetString("lblFinishMachine.AccessibleName");
			this.lblFinishMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFinishMachine.Anchor")));
			this.lblFinishMachine.AutoSize = ((bool)(resources.GetObject("lblFinishMachine.AutoSize")));
			this.lblFinishMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFinishMachine.Dock")));
			this.lblFinishMachine.Enabled = ((bool)(resources.GetObject("lblFinishMachine.Enabled")));
			this.lblFinishMachine.Font = ((System.Drawing.Font)(resources.GetObject("lblFinishMachine.Font")));
			this.lblFinishMachine.Image = ((System.Drawing.Image)(resources.GetObject("lblFinishMachine.Image")));
			this.lblFinishMachine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFinishMachine.ImageAlign")));
			this.lblFinishMachine.ImageIndex = ((int)(resources.GetObject("lblFinishMachine.ImageIndex")));
			this.lblFinishMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFinishMachine.ImeMode")));
			this.lblFinishMachine.Location = ((System.Drawing.Point)(resources.GetObject("lblFinishMachine.Location")));
			this.lblFinishMachine.Name = "lblFinishMachine";
			this.lblFinishMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFinishMachine.RightToLeft")));
			this.lblFinishMachine.Size = ((System.Drawing.Size)(resources.GetObject("lblFinishMachine.Size")));
			this.lblFinishMachine.TabIndex = ((int)(resources.GetObject("lblFinishMachine.TabIndex")));
			this.lblFinishMachine.Text = resources.GetString("lblFinishMachine.Text");
			this.lblFinishMachine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFinishMachine.TextAlign")));
			this.lblFinishMachine.Visible = ((bool)(resources.GetObject("lblFinishMachine.Visible")));
			// 
			// lblFinishDev
			// 
			this.lblFinishDev.AccessibleDescription = resources.GetString("lblFinishDev.AccessibleDescription");
			this.lblFinishDev.AccessibleName = resources.GetString("lblFinishDev.AccessibleName");
			this.lblFinishDev.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFinishDev.Anchor")));
			this.lblFinishDev.AutoSize = ((bool)(resources.GetObject("lblFinishDev.AutoSize")));
			this.lblFinishDev.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFinishDev.Dock")));
			this.lblFinishDev.Enabled = ((bool)(resources.GetObject("lblFinishDev.Enabled")));
			this.lblFinishDev.Font = ((System.Drawing.Font)(resources.GetObject("lblFinishDev.Font")));
			this.lblFinishDev.Image = ((System.Drawing.Image)(resources.GetObject("lblFinishDev.Image")));
			this.lblFinishDev.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFinishDev.ImageAlign")));
			this.lblFinishDev.ImageIndex = ((int)(resources.GetObject("lblFinishDev.ImageIndex")));
			this.lblFinishDev.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFinishDev.ImeMode")));
			this.lblFinishDev.Location = ((System.Drawing.Point)(resources.GetObject("lblFinishDev.Location")));
			this.lblFinishDev.Name = "lblFinishDev";
			this.lblFinishDev.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFinishDev.RightToLeft")));
			this.lblFinishDev.Size = ((System.Drawing.Size)(resources.GetObject("lblFinishDev.Size")));
			this.lblFinishDev.TabIndex = ((int)(resources.GetObject("lblFinishDev.TabIndex")));
			this.lblFinishDev.Text = resources.GetString("lblFinishDev.Text");
			this.lblFinishDev.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFinishDev.TextAlign")));
			this.lblFinishDev.Visible = ((bool)(resources.GetObject("lblFinishDev.Visible")));
			// 
			// lblFinishMessage
			// 
			this.lblFinishMessage.AccessibleDescription = resources.GetString("lblFinishMessage.AccessibleDescription");
			this.lblFinishMessage.AccessibleName = resources.GetString("lblFinishMessage.AccessibleName");
			this.lblFinishMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFinishMessage.Anchor")));
			this.lblFinishMessage.AutoSize = ((bool)(resources.GetObject("lblFinishMessage.AutoSize")));
			this.lblFinishMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFinishMessage.Dock")));
			this.lblFinishMessage.Enabled = ((bool)(resources.GetObject("lblFinishMessage.Enabled")));
			this.lblFinishMessage.Font = ((System.Drawing.Font)(resources.GetObject("lblFinishMessage.Font")));
			this.lblFinishMessage.Image = ((System.Drawing.Image)(resources.GetObject("lblFinishMessage.Image")));
			this.lblFinishMessage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFinishMessage.ImageAlign")));
			this.lblFinishMessage.ImageIndex = ((int)(resources.GetObject("lblFinishMessage.ImageIndex")));
			this.lblFinishMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFinishMessage.ImeMode")));
			this.lblFinishMessage.Location = ((System.Drawing.Point)(resources.GetObject("lblFinishMessage.Location")));
			this.lblFinishMessage.Name = "lblFinishMessage";
			this.lblFinishMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFinishMessage.RightToLeft")));
			this.lblFinishMessage.Size = ((System.Drawing.Size)(resources.GetObject("lblFinishMessage.Size")));
			this.lblFinishMessage.TabIndex = ((int)(resources.GetObject("lblFinishMessage.TabIndex")));
			this.lblFinishMessage.Text = resources.GetString("lblFinishMessage.Text");
			this.lblFinishMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFinishMessage.TextAlign")));
			this.lblFinishMessage.Visible = ((bool)(resources.GetObject("lblFinishMessage.Visible")));
			// 
			// gbHowToNotify
			// 
			this.gbHowToNotify.AccessibleDescription = resources.GetString("gbHowToNotify.AccessibleDescription");
			this.gbHowToNotify.AccessibleName = resources.GetString("gbHowToNotify.AccessibleName");
			this.gbHowToNotify.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbHowToNotify.Anchor")));
			this.gbHowToNotify.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbHowToNotify.BackgroundImage")));
			this.gbHowToNotify.Controls.Add(this.gbResponse);
			this.gbHowToNotify.Controls.Add(this.rbIndividual);
			this.gbHowToNotify.Controls.Add(this.rbBroadCast);
			this.gbHowToNotify.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbHowToNotify.Dock")));
			this.gbHowToNotify.Enabled = ((bool)(resources.GetObject("gbHowToNotify.Enabled")));
			this.gbHowToNotify.Font = ((System.Drawing.Font)(resources.GetObject("gbHowToNotify.Font")));
			this.gbHowToNotify.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbHowToNotify.ImeMode")));
			this.gbHowToNotify.Location = ((System.Drawing.Point)(resources.GetObject("gbHowToNotify.Location")));
			this.gbHowToNotify.Name = "gbHowToNotify";
			this.gbHowToNotify.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbHowToNotify.RightToLeft")));
			this.gbHowToNotify.Size = ((System.Drawing.Size)(resources.GetObject("gbHowToNotify.Size")));
			this.gbHowToNotify.TabIndex = ((int)(resources.GetObject("gbHowToNotify.TabIndex")));
			this.gbHowToNotify.TabStop = false;
			this.gbHowToNotify.Text = resources.GetString("gbHowToNotify.Text");
			this.gbHowToNotify.Visible = ((bool)(resources.GetObject("gbHowToNotify.Visible")));
			// 
			// gbResponse
			// 
			this.gbResponse.AccessibleDescription = resources.GetString("gbResponse.AccessibleDescription");
			this.gbResponse.AccessibleName = resources.GetString("gbResponse.AccessibleName");
			this.gbResponse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbResponse.Anchor")));
			this.gbResponse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbResponse.BackgroundImage")));
			this.gbResponse.Controls.Add(this.nudTimeOut);
			this.gbResponse.Controls.Add(this.label1);
			this.gbResponse.Controls.Add(this.chkNetworkTimeOut);
			this.gbResponse.Controls.Add(this.lblRetryMessage);
			this.gbResponse.Controls.Add(this.lblResponseMsg);
			this.gbResponse.Controls.Add(this.lblTimeOut);
			this.gbResponse.Controls.Add(this.nudRetry);
			this.gbResponse.Controls.Add(this.lblRetry);
			this.gbResponse.Controls.Add(this.chkResponse);
			this.gbResponse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbResponse.Dock")));
			this.gbResponse.Enabled = ((bool)(resources.GetObject("gbResponse.Enabled")));
			this.gbResponse.Font = ((System.Drawing.Font)(resources.GetObject("gbResponse.Font")));
			this.gbResponse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbResponse.ImeMode")));
			this.gbResponse.Location = ((System.Drawing.Point)(resources.GetObject("gbResponse.Location")));
			this.gbResponse.Name = "gbResponse";
			this.gbResponse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbResponse.RightToLeft")));
			this.gbResponse.Size = ((System.Drawing.Size)(resources.GetObject("gbResponse.Size")));
			this.gbResponse.TabIndex = ((int)(resources.GetObject("gbResponse.TabIndex")));
			this.gbResponse.TabStop = false;
			this.gbResponse.Text = resources.GetString("gbResponse.Text");
			this.gbResponse.Visible = ((bool)(resources.GetObject("gbResponse.Visible")));
			// 
			// nudTimeOut
			// 
			this.nudTimeOut.AccessibleDescription = resources.GetString("nudTimeOut.AccessibleDescription");
			this.nudTimeOut.AccessibleName = resources.GetString("nudTimeOut.AccessibleName");
			this.nudTimeOut.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudTimeOut.Anchor")));
			this.nudTimeOut.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudTimeOut.Dock")));
			this.nudTimeOut.Enabled = ((bool)(resources.GetObject("nudTimeOut.Enabled")));
			this.nudTimeOut.Font = ((System.Drawing.Font)(resources.GetObject("nudTimeOut.Font")));
			this.nudTimeOut.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudTimeOut.ImeMode")));
			this.nudTimeOut.Location = ((System.Drawing.Point)(resources.GetObject("nudTimeOut.Location")));
			this.nudTimeOut.Maximum = new decimal(new int[] {
																86400000,
																0,
																0,
																0});
			this.nudTimeOut.Minimum = new decimal(new int[] {
																1,
																0,
																0,
																0});
			this.nudTimeOut.Name = "nudTimeOut";
			this.nudTimeOut.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudTimeOut.RightToLeft")));
			this.nudTimeOut.Size = ((System.Drawing.Size)(resources.GetObject("nudTimeOut.Size")));
			this.nudTimeOut.TabIndex = ((int)(resources.GetObject("nudTimeOut.TabIndex")));
			this.nudTimeOut.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudTimeOut.TextAlign")));
			this.nudTimeOut.ThousandsSeparator = ((bool)(resources.GetObject("nudTimeOut.ThousandsSeparator")));
			this.nudTimeOut.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudTimeOut.UpDownAlign")));
			this.nudTimeOut.Value = new decimal(new int[] {
															  1,
															  0,
															  0,
															  0});
			this.nudTimeOut.Visible = ((bool)(resources.GetObject("nudTimeOut.Visible")));
			this.nudTimeOut.Validating += new System.ComponentModel.CancelEventHandler(this.NumericUpDown_Validating);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// chkNetworkTimeOut
			// 
			this.chkNetworkTimeOut.AccessibleDescription = resources.GetString("chkNetworkTimeOut.AccessibleDescription");
			this.chkNetworkTimeOut.AccessibleName = resources.GetString("chkNetworkTimeOut.AccessibleName");
			this.chkNetworkTimeOut.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkNetworkTimeOut.Anchor")));
			this.chkNetworkTimeOut.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkNetworkTimeOut.Appearance")));
			this.chkNetworkTimeOut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkNetworkTimeOut.BackgroundImage")));
			this.chkNetworkTimeOut.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkNetworkTimeOut.CheckAlign")));
			this.chkNetworkTimeOut.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkNetworkTimeOut.Dock")));
			this.chkNetworkTimeOut.Enabled = ((bool)(resources.GetObject("chkNetworkTimeOut.Enabled")));
			this.chkNetworkTimeOut.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkNetworkTimeOut.FlatStyle")));
			this.chkNetworkTimeOut.Font = ((System.Drawing.Font)(resources.GetObject("chkNetworkTimeOut.Font")));
			this.chkNetworkTimeOut.Image = ((System.Drawing.Image)(resources.GetObject("chkNetworkTimeOut.Image")));
			this.chkNetworkTimeOut.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkNetworkTimeOut.ImageAlign")));
			this.chkNetworkTimeOut.ImageIndex = ((int)(resources.GetObject("chkNetworkTimeOut.ImageIndex")));
			this.chkNetworkTimeOut.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkNetworkTimeOut.ImeMode")));
			this.chkNetworkTimeOut.Location = ((System.Drawing.Point)(resources.GetObject("chkNetworkTimeOut.Location")));
			this.chkNetworkTimeOut.Name = "chkNetworkTimeOut";
			this.chkNetworkTimeOut.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkNetworkTimeOut.RightToLeft")));
			this.chkNetworkTimeOut.Size = ((System.Drawing.Size)(resources.GetObject("chkNetworkTimeOut.Size")));
			this.chkNetworkTimeOut.TabIndex = ((int)(resources.GetObject("chkNetworkTimeOut.TabIndex")));
			this.chkNetworkTimeOut.Text = resources.GetString("chkNetworkTimeOut.Text");
			this.chkNetworkTimeOut.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkNetworkTimeOut.TextAlign")));
			this.chkNetworkTimeOut.Visible = ((bool)(resources.GetObject("chkNetworkTimeOut.Visible")));
			this.chkNetworkTimeOut.CheckStateChanged += new System.EventHandler(this.chkNetworkTimeOut_CheckStateChanged);
			// 
			// lblRetryMessage
			// 
			this.lblRetryMessage.AccessibleDescription = resources.GetString("lblRetryMessage.AccessibleDescription");
			this.lblRetryMessage.AccessibleName = resources.GetString("lblRetryMessage.AccessibleName");
			this.lblRetryMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRetryMessage.Anchor")));
			this.lblRetryMessage.AutoSize = ((bool)(resources.GetObject("lblRetryMessage.AutoSize")));
			this.lblRetryMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRetryMessage.Dock")));
			this.lblRetryMessage.Enabled = ((bool)(resources.GetObject("lblRetryMessage.Enabled")));
			this.lblRetryMessage.Font = ((System.Drawing.Font)(resources.GetObject("lblRetryMessage.Font")));
			this.lblRetryMessage.Image = ((System.Drawing.Image)(resources.GetObject("lblRetryMessage.Image")));
			this.lblRetryMessage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRetryMessage.ImageAlign")));
			this.lblRetryMessage.ImageIndex = ((int)(resources.GetObject("lblRetryMessage.ImageIndex")));
			this.lblRetryMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRetryMessage.ImeMode")));
			this.lblRetryMessage.Location = ((System.Drawing.Point)(resources.GetObject("lblRetryMessage.Location")));
			this.lblRetryMessage.Name = "lblRetryMessage";
			this.lblRetryMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRetryMessage.RightToLeft")));
			this.lblRetryMessage.Size = ((System.Drawing.Size)(resources.GetObject("lblRetryMessage.Size")));
			this.lblRetryMessage.TabIndex = ((int)(resources.GetObject("lblRetryMessage.TabIndex")));
			this.lblRetryMessage.Text = resources.GetString("lblRetryMessage.Text");
			this.lblRetryMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRetryMessage.TextAlign")));
			this.lblRetryMessage.Visible = ((bool)(resources.GetObject("lblRetryMessage.Visible")));
			// 
			// lblResponseMsg
			// 
			this.lblResponseMsg.AccessibleDescription = resources.GetString("lblResponseMsg.AccessibleDescription");
			this.lblResponseMsg.AccessibleName = resources.GetString("lblResponseMsg.AccessibleName");
			this.lblResponseMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblResponseMsg.Anchor")));
			this.lblResponseMsg.AutoSize = ((bool)(resources.GetObject("lblResponseMsg.AutoSize")));
			this.lblResponseMsg.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblResponseMsg.Dock")));
			this.lblResponseMsg.Enabled = ((bool)(resources.GetObject("lblResponseMsg.Enabled")));
			this.lblResponseMsg.Font = ((System.Drawing.Font)(resources.GetObject("lblResponseMsg.Font")));
			this.lblResponseMsg.Image = ((System.Drawing.Image)(resources.GetObject("lblResponseMsg.Image")));
			this.lblResponseMsg.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblResponseMsg.ImageAlign")));
			this.lblResponseMsg.ImageIndex = ((int)(resources.GetObject("lblResponseMsg.ImageIndex")));
			this.lblResponseMsg.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblResponseMsg.ImeMode")));
			this.lblResponseMsg.Location = ((System.Drawing.Point)(resources.GetObject("lblResponseMsg.Location")));
			this.lblResponseMsg.Name = "lblResponseMsg";
			this.lblResponseMsg.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblResponseMsg.RightToLeft")));
			this.lblResponseMsg.Size = ((System.Drawing.Size)(resources.GetObject("lblResponseMsg.Size")));
			this.lblResponseMsg.TabIndex = ((int)(resources.GetObject("lblResponseMsg.TabIndex")));
			this.lblResponseMsg.Text = resources.GetString("lblResponseMsg.Text");
			this.lblResponseMsg.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblResponseMsg.TextAlign")));
			this.lblResponseMsg.Visible = ((bool)(resources.GetObject("lblResponseMsg.Visible")));
			// 
			// lblTimeOut
			// 
			this.lblTimeOut.AccessibleDescription = resources.GetString("lblTimeOut.AccessibleDescription");
			this.lblTimeOut.AccessibleName = resources.GetString("lblTimeOut.AccessibleName");
			this.lblTimeOut.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTimeOut.Anchor")));
			this.lblTimeOut.AutoSize = ((bool)(resources.GetObject("lblTimeOut.AutoSize")));
			this.lblTimeOut.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTimeOut.Dock")));
			this.lblTimeOut.Enabled = ((bool)(resources.GetObject("lblTimeOut.Enabled")));
			this.lblTimeOut.Font = ((System.Drawing.Font)(resources.GetObject("lblTimeOut.Font")));
			this.lblTimeOut.Image = ((System.Drawing.Image)(resources.GetObject("lblTimeOut.Image")));
			this.lblTimeOut.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTimeOut.ImageAlign")));
			this.lblTimeOut.ImageIndex = ((int)(resources.GetObject("lblTimeOut.ImageIndex")));
			this.lblTimeOut.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTimeOut.ImeMode")));
			this.lblTimeOut.Location = ((System.Drawing.Point)(resources.GetObject("lblTimeOut.Location")));
			this.lblTimeOut.Name = "lblTimeOut";
			this.lblTimeOut.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTimeOut.RightToLeft")));
			this.lblTimeOut.Size = ((System.Drawing.Size)(resources.GetObject("lblTimeOut.Size")));
			this.lblTimeOut.TabIndex = ((int)(resources.GetObject("lblTimeOut.TabIndex")));
			this.lblTimeOut.Text = resources.GetString("lblTimeOut.Text");
			this.lblTimeOut.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTimeOut.TextAlign")));
			this.lblTimeOut.Visible = ((bool)(resources.GetObject("lblTimeOut.Visible")));
			// 
			// nudRetry
			// 
			this.nudRetry.AccessibleDescription = resources.GetString("nudRetry.AccessibleDescription");
			this.nudRetry.AccessibleName = resources.GetString("nudRetry.AccessibleName");
			this.nudRetry.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudRetry.Anchor")));
			this.nudRetry.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudRetry.Dock")));
			this.nudRetry.Enabled = ((bool)(resources.GetObject("nudRetry.Enabled")));
			this.nudRetry.Font = ((System.Drawing.Font)(resources.GetObject("nudRetry.Font")));
			this.nudRetry.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudRetry.ImeMode")));
			this.nudRetry.Location = ((System.Drawing.Point)(resources.GetObject("nudRetry.Location")));
			this.nudRetry.Maximum = new decimal(new int[] {
															  32,
															  0,
															  0,
															  0});
			this.nudRetry.Name = "nudRetry";
			this.nudRetry.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudRetry.RightToLeft")));
			this.nudRetry.Size = ((System.Drawing.Size)(resources.GetObject("nudRetry.Size")));
			this.nudRetry.TabIndex = ((int)(resources.GetObject("nudRetry.TabIndex")));
			this.nudRetry.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudRetry.TextAlign")));
			this.nudRetry.ThousandsSeparator = ((bool)(resources.GetObject("nudRetry.ThousandsSeparator")));
			this.nudRetry.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudRetry.UpDownAlign")));
			this.nudRetry.Visible = ((bool)(resources.GetObject("nudRetry.Visible")));
			this.nudRetry.Validating += new System.ComponentModel.CancelEventHandler(this.NumericUpDown_Validating);
			// 
			// lblRetry
			// 
			this.lblRetry.AccessibleDescription = resources.GetString("lblRetry.AccessibleDescription");
			this.lblRetry.AccessibleName = resources.GetString("lblRetry.AccessibleName");
			this.lblRetry.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRetry.Anchor")));
			this.lblRetry.AutoSize = ((bool)(resources.GetObject("lblRetry.AutoSize")));
			this.lblRetry.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRetry.Dock")));
			this.lblRetry.Enabled = ((bool)(resources.GetObject("lblRetry.Enabled")));
			this.lblRetry.Font = ((System.Drawing.Font)(resources.GetObject("lblRetry.Font")));
			this.lblRetry.Image = ((System.Drawing.Image)(resources.GetObject("lblRetry.Image")));
			this.lblRetry.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRetry.ImageAlign")));
			this.lblRetry.ImageIndex = ((int)(resources.GetObject("lblRetry.ImageIndex")));
			this.lblRetry.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRetry.ImeMode")));
			this.lblRetry.Location = ((System.Drawing.Point)(resources.GetObject("lblRetry.Location")));
			this.lblRetry.Name = "lblRetry";
			this.lblRetry.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRetry.RightToLeft")));
			this.lblRetry.Size = ((System.Drawing.Size)(resources.GetObject("lblRetry.Size")));
			this.lblRetry.TabIndex = ((int)(resources.GetObject("lblRetry.TabIndex")));
			this.lblRetry.Text = resources.GetString("lblRetry.Text");
			this.lblRetry.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRetry.TextAlign")));
			this.lblRetry.Visible = ((bool)(resources.GetObject("lblRetry.Visible")));
			// 
			// chkResponse
			// 
			this.chkResponse.AccessibleDescription = resources.GetString("chkResponse.AccessibleDescription");
			this.chkResponse.AccessibleName = resources.GetString("chkResponse.AccessibleName");
			this.chkResponse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkResponse.Anchor")));
			this.chkResponse.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkResponse.Appearance")));
			this.chkResponse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkResponse.BackgroundImage")));
			this.chkResponse.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkResponse.CheckAlign")));
			this.chkResponse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkResponse.Dock")));
			this.chkResponse.Enabled = ((bool)(resources.GetObject("chkResponse.Enabled")));
			this.chkResponse.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkResponse.FlatStyle")));
			this.chkResponse.Font = ((System.Drawing.Font)(resources.GetObject("chkResponse.Font")));
			this.chkResponse.Image = ((System.Drawing.Image)(resources.GetObject("chkResponse.Image")));
			this.chkResponse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkResponse.ImageAlign")));
			this.chkResponse.ImageIndex = ((int)(resources.GetObject("chkResponse.ImageIndex")));
			this.chkResponse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkResponse.ImeMode")));
			this.chkResponse.Location = ((System.Drawing.Point)(resources.GetObject("chkResponse.Location")));
			this.chkResponse.Name = "chkResponse";
			this.chkResponse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkResponse.RightToLeft")));
			this.chkResponse.Size = ((System.Drawing.Size)(resources.GetObject("chkResponse.Size")));
			this.chkResponse.TabIndex = ((int)(resources.GetObject("chkResponse.TabIndex")));
			this.chkResponse.Text = resources.GetString("chkResponse.Text");
			this.chkResponse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkResponse.TextAlign")));
			this.chkResponse.Visible = ((bool)(resources.GetObject("chkResponse.Visible")));
			this.chkResponse.CheckedChanged += new System.EventHandler(this.chkResponse_CheckedChanged);
			// 
			// rbIndividual
			// 
			this.rbIndividual.AccessibleDescription = resources.GetString("rbIndividual.AccessibleDescription");
			this.rbIndividual.AccessibleName = resources.GetString("rbIndividual.AccessibleName");
			this.rbIndividual.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbIndividual.Anchor")));
			this.rbIndividual.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbIndividual.Appearance")));
			this.rbIndividual.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbIndividual.BackgroundImage")));
			this.rbIndividual.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbIndividual.CheckAlign")));
			this.rbIndividual.Checked = true;
			this.rbIndividual.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbIndividual.Dock")));
			this.rbIndividual.Enabled = ((bool)(resources.GetObject("rbIndividual.Enabled")));
			this.rbIndividual.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbIndividual.FlatStyle")));
			this.rbIndividual.Font = ((System.Drawing.Font)(resources.GetObject("rbIndividual.Font")));
			this.rbIndividual.Image = ((System.Drawing.Image)(resources.GetObject("rbIndividual.Image")));
			this.rbIndividual.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbIndividual.ImageAlign")));
			this.rbIndividual.ImageIndex = ((int)(resources.GetObject("rbIndividual.ImageIndex")));
			this.rbIndividual.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbIndividual.ImeMode")));
			this.rbIndividual.Location = ((System.Drawing.Point)(resources.GetObject("rbIndividual.Location")));
			this.rbIndividual.Name = "rbIndividual";
			this.rbIndividual.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbIndividual.RightToLeft")));
			this.rbIndividual.Size = ((System.Drawing.Size)(resources.GetObject("rbIndividual.Size")));
			this.rbIndividual.TabIndex = ((int)(resources.GetObject("rbIndividual.TabIndex")));
			this.rbIndividual.TabStop = true;
			this.rbIndividual.Text = resources.GetString("rbIndividual.Text");
			this.rbIndividual.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbIndividual.TextAlign")));
			this.rbIndividual.Visible = ((bool)(resources.GetObject("rbIndividual.Visible")));
			this.rbIndividual.CheckedChanged += new System.EventHandler(this.rbIndividual_CheckedChanged);
			// 
			// rbBroadCast
			// 
			this.rbBroadCast.AccessibleDescription = resources.GetString("rbBroadCast.AccessibleDescription");
			this.rbBroadCast.AccessibleName = resources.GetString("rbBroadCast.AccessibleName");
			this.rbBroadCast.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbBroadCast.Anchor")));
			this.rbBroadCast.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbBroadCast.Appearance")));
			this.rbBroadCast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbBroadCast.BackgroundImage")));
			this.rbBroadCast.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbBroadCast.CheckAlign")));
			this.rbBroadCast.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbBroadCast.Dock")));
			this.rbBroadCast.Enabled = ((bool)(resources.GetObject("rbBroadCast.Enabled")));
			this.rbBroadCast.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbBroadCast.FlatStyle")));
			this.rbBroadCast.Font = ((System.Drawing.Font)(resources.GetObject("rbBroadCast.Font")));
			this.rbBroadCast.Image = ((System.Drawing.Image)(resources.GetObject("rbBroadCast.Image")));
			this.rbBroadCast.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbBroadCast.ImageAlign")));
			this.rbBroadCast.ImageIndex = ((int)(resources.GetObject("rbBroadCast.ImageIndex")));
			this.rbBroadCast.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbBroadCast.ImeMode")));
			this.rbBroadCast.Location = ((System.Drawing.Point)(resources.GetObject("rbBroadCast.Location")));
			this.rbBroadCast.Name = "rbBroadCast";
			this.rbBroadCast.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbBroadCast.RightToLeft")));
			this.rbBroadCast.Size = ((System.Drawing.Size)(resources.GetObject("rbBroadCast.Size")));
			this.rbBroadCast.TabIndex = ((int)(resources.GetObject("rbBroadCast.TabIndex")));
			this.rbBroadCast.Text = resources.GetString("rbBroadCast.Text");
			this.rbBroadCast.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbBroadCast.TextAlign")));
			this.rbBroadCast.Visible = ((bool)(resources.GetObject("rbBroadCast.Visible")));
			this.rbBroadCast.CheckedChanged += new System.EventHandler(this.rbBroadCast_CheckedChanged);
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
			this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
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
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
			// gbTransferTimeout
			// 
			this.gbTransferTimeout.AccessibleDescription = resources.GetString("gbTransferTimeout.AccessibleDescription");
			this.gbTransferTimeout.AccessibleName = resources.GetString("gbTransferTimeout.AccessibleName");
			this.gbTransferTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbTransferTimeout.Anchor")));
			this.gbTransferTimeout.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbTransferTimeout.BackgroundImage")));
			this.gbTransferTimeout.Controls.Add(this.label2);
			this.gbTransferTimeout.Controls.Add(this.nudTransferTimeout);
			this.gbTransferTimeout.Controls.Add(this.chkTransferTimeout);
			this.gbTransferTimeout.Controls.Add(this.lblTransferTimeout);
			this.gbTransferTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbTransferTimeout.Dock")));
			this.gbTransferTimeout.Enabled = ((bool)(resources.GetObject("gbTransferTimeout.Enabled")));
			this.gbTransferTimeout.Font = ((System.Drawing.Font)(resources.GetObject("gbTransferTimeout.Font")));
			this.gbTransferTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbTransferTimeout.ImeMode")));
			this.gbTransferTimeout.Location = ((System.Drawing.Point)(resources.GetObject("gbTransferTimeout.Location")));
			this.gbTransferTimeout.Name = "gbTransferTimeout";
			this.gbTransferTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbTransferTimeout.RightToLeft")));
			this.gbTransferTimeout.Size = ((System.Drawing.Size)(resources.GetObject("gbTransferTimeout.Size")));
			this.gbTransferTimeout.TabIndex = ((int)(resources.GetObject("gbTransferTimeout.TabIndex")));
			this.gbTransferTimeout.TabStop = false;
			this.gbTransferTimeout.Text = resources.GetString("gbTransferTimeout.Text");
			this.gbTransferTimeout.Visible = ((bool)(resources.GetObject("gbTransferTimeout.Visible")));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// lblTransferTimeout
			// 
			this.lblTransferTimeout.AccessibleDescription = resources.GetString("lblTransferTimeout.AccessibleDescription");
			this.lblTransferTimeout.AccessibleName = resources.GetString("lblTransferTimeout.AccessibleName");
			this.lblTransferTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTransferTimeout.Anchor")));
			this.lblTransferTimeout.AutoSize = ((bool)(resources.GetObject("lblTransferTimeout.AutoSize")));
			this.lblTransferTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTransferTimeout.Dock")));
			this.lblTransferTimeout.Enabled = ((bool)(resources.GetObject("lblTransferTimeout.Enabled")));
			this.lblTransferTimeout.Font = ((System.Drawing.Font)(resources.GetObject("lblTransferTimeout.Font")));
			this.lblTransferTimeout.Image = ((System.Drawing.Image)(resources.GetObject("lblTransferTimeout.Image")));
			this.lblTransferTimeout.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTransferTimeout.ImageAlign")));
			this.lblTransferTimeout.ImageIndex = ((int)(resources.GetObject("lblTransferTimeout.ImageIndex")));
			this.lblTransferTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTransferTimeout.ImeMode")));
			this.lblTransferTimeout.Location = ((System.Drawing.Point)(resources.GetObject("lblTransferTimeout.Location")));
			this.lblTransferTimeout.Name = "lblTransferTimeout";
			this.lblTransferTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTransferTimeout.RightToLeft")));
			this.lblTransferTimeout.Size = ((System.Drawing.Size)(resources.GetObject("lblTransferTimeout.Size")));
			this.lblTransferTimeout.TabIndex = ((int)(resources.GetObject("lblTransferTimeout.TabIndex")));
			this.lblTransferTimeout.Text = resources.GetString("lblTransferTimeout.Text");
			this.lblTransferTimeout.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTransferTimeout.TextAlign")));
			this.lblTransferTimeout.Visible = ((bool)(resources.GetObject("lblTransferTimeout.Visible")));
			// 
			// nudTransferTimeout
			// 
			this.nudTransferTimeout.AccessibleDescription = resources.GetString("nudTransferTimeout.AccessibleDescription");
			this.nudTransferTimeout.AccessibleName = resources.GetString("nudTransferTimeout.AccessibleName");
			this.nudTransferTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudTransferTimeout.Anchor")));
			this.nudTransferTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudTransferTimeout.Dock")));
			this.nudTransferTimeout.Enabled = ((bool)(resources.GetObject("nudTransferTimeout.Enabled")));
			this.nudTransferTimeout.Font = ((System.Drawing.Font)(resources.GetObject("nudTransferTimeout.Font")));
			this.nudTransferTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudTransferTimeout.ImeMode")));
			this.nudTransferTimeout.Location = ((System.Drawing.Point)(resources.GetObject("nudTransferTimeout.Location")));
			this.nudTransferTimeout.Maximum = new decimal(new int[] {
																		86400000,
																		0,
																		0,
																		0});
			this.nudTransferTimeout.Minimum = new decimal(new int[] {
																		100,
																		0,
																		0,
																		0});
			this.nudTransferTimeout.Name = "nudTransferTimeout";
			this.nudTransferTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudTransferTimeout.RightToLeft")));
			this.nudTransferTimeout.Size = ((System.Drawing.Size)(resources.GetObject("nudTransferTimeout.Size")));
			this.nudTransferTimeout.TabIndex = ((int)(resources.GetObject("nudTransferTimeout.TabIndex")));
			this.nudTransferTimeout.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudTransferTimeout.TextAlign")));
			this.nudTransferTimeout.ThousandsSeparator = ((bool)(resources.GetObject("nudTransferTimeout.ThousandsSeparator")));
			this.nudTransferTimeout.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudTransferTimeout.UpDownAlign")));
			this.nudTransferTimeout.Value = new decimal(new int[] {
																	  TRANSFER_TIMEOUT_DEFAULT,
																	  0,
																	  0,
																	  0});
			this.nudTransferTimeout.Visible = ((bool)(resources.GetObject("nudTransferTimeout.Visible")));
			// 
			// chkTransferTimeout
			// 
			this.chkTransferTimeout.AccessibleDescription = resources.GetString("chkTransferTimeout.AccessibleDescription");
			this.chkTransferTimeout.AccessibleName = resources.GetString("chkTransferTimeout.AccessibleName");
			this.chkTransferTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkTransferTimeout.Anchor")));
			this.chkTransferTimeout.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkTransferTimeout.Appearance")));
			this.chkTransferTimeout.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTransferTimeout.BackgroundImage")));
			this.chkTransferTimeout.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkTransferTimeout.CheckAlign")));
			this.chkTransferTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkTransferTimeout.Dock")));
			this.chkTransferTimeout.Enabled = ((bool)(resources.GetObject("chkTransferTimeout.Enabled")));
			this.chkTransferTimeout.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkTransferTimeout.FlatStyle")));
			this.chkTransferTimeout.Font = ((System.Drawing.Font)(resources.GetObject("chkTransferTimeout.Font")));
			this.chkTransferTimeout.Image = ((System.Drawing.Image)(resources.GetObject("chkTransferTimeout.Image")));
			this.chkTransferTimeout.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkTransferTimeout.ImageAlign")));
			this.chkTransferTimeout.ImageIndex = ((int)(resources.GetObject("chkTransferTimeout.ImageIndex")));
			this.chkTransferTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkTransferTimeout.ImeMode")));
			this.chkTransferTimeout.Location = ((System.Drawing.Point)(resources.GetObject("chkTransferTimeout.Location")));
			this.chkTransferTimeout.Name = "chkTransferTimeout";
			this.chkTransferTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkTransferTimeout.RightToLeft")));
			this.chkTransferTimeout.Size = ((System.Drawing.Size)(resources.GetObject("chkTransferTimeout.Size")));
			this.chkTransferTimeout.TabIndex = ((int)(resources.GetObject("chkTransferTimeout.TabIndex")));
			this.chkTransferTimeout.Text = resources.GetString("chkTransferTimeout.Text");
			this.chkTransferTimeout.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkTransferTimeout.TextAlign")));
			this.chkTransferTimeout.Visible = ((bool)(resources.GetObject("chkTransferTimeout.Visible")));
			this.chkTransferTimeout.CheckedChanged += new System.EventHandler(this.chkTransferTimeout_CheckedChanged);
			// 
			// TriggerDetailEditDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.gbHowToNotify);
			this.Controls.Add(this.gbFinish);
			this.Controls.Add(this.gbTransferTimeout);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "TriggerDetailEditDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.gbFinish.ResumeLayout(false);
			this.gbHowToNotify.ResumeLayout(false);
			this.gbResponse.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudTimeOut)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRetry)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTransferTimeout)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnClosed(EventArgs e)
		{

			// Edits made through the bindings go straight into the row. They are committed only on
			// OK, and any other way of closing rolls them back.
			if (DialogResult == DialogResult.OK)
			{
				m_db.Row.AcceptChanges();
			}
			else
			{
				m_db.Row.RejectChanges();
			}
			
			base.OnClosed (e);
		}

 	    /// <summary>
 	    /// Before editing, the result field is pointed at the trigger's node and the result machine
 	    /// stored in the row, and it is limited to a single bit to match the Bit label beside it.
 	    /// </summary>
 	    private void ucResultSymbol_Enter(object sender, System.EventArgs e)
		{
			ucResultSymbol.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.IsBitOnly;

			ucResultSymbol.NodeID = m_db.TriggerNodeID;
			ucResultSymbol.MachineID = m_db.ResultDevMachineID;
			ucResultSymbol.DataType = (short)ObsaTia.Class.DataTypeNumber.Bit;
		}


		private void ucErrCodeSymbol_Enter(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The machine and text are reloaded from the row before editing. The field is limited to
		/// one word-type device.
		/// </summary>
		private void ucIPAdrSymbol_Enter(object sender, System.EventArgs e)
		{
			ucIPAdrSymbol.NodeID = m_db.TriggerNodeID;
			ucIPAdrSymbol.MachineID = m_db.ErrIPAdrDevMachineID;
			ucIPAdrSymbol.DataType = (short)ObsaTia.Class.DataTypeNumber.Word;
			// The text comes from the row, so on entry the box always matches the stored device
			// rather than any earlier contents.
			ucIPAdrSymbol.Text = m_db.ErrIPAdrDev;
		}


		/// <summary>
		/// The row is written, and the controls rebound, only when the check state actually differs
		/// from the row. This avoids the rebinding loop that setting Checked in
		/// SetCompleteFlagControls would otherwise cause.
		/// </summary>
		private void chkNetworkTimeOut_CheckStateChanged(object sender, EventArgs e)
		{
			if (m_db.IsNetWorkWaitTime != chkNetworkTimeOut.Checked)
			{
				m_db.IsNetWorkWaitTime = chkNetworkTimeOut.Checked;

				ResumeBinding();
			}
			// This runs even when nothing was written, because CanTimeOutEdit is read from the row
			// and may have changed through another path.
			nudTimeOut.Enabled = m_db.CanTimeOutEdit;
		}
	
		private void NumericUpDown_Validating(object sender, CancelEventArgs e)
		{
		}
		/// <summary>
		/// This is a reentry guard shared by Dispose, the Row setter, ResumeBinding callers and the
		/// symbol and data-type handlers. Any handler that finds it set returns without touching
		/// the row. The finish-symbol handlers set and clear it without try/finally.
		/// </summary>
		private bool	bInitializing = false;

		/// <summary>
		/// The guard stops the Enter handler's reload of the control from writing back into the row
		/// and starting another edit cycle.
		/// </summary>
		private void ucFinishSymbol_SymbolEdited(object sender, System.EventArgs e)
		{
			if (bInitializing)
				return;
			bInitializing = true;
			m_db.FinishDevType = ucFinishSymbol.DataType;
			m_db.FinishDev     = ucFinishSymbol.DeviceString;
			bInitializing = false;
		}

		/// <summary>
		/// Before editing, the control is reloaded from the row so that the symbol lookup uses the
		/// current node and machine.
		/// </summary>
		private void ucFinishSymbol_Enter_1(object sender, EventArgs e)
		{
			if (bInitializing)
				return;
			bInitializing = true;

			ucFinishSymbol.NodeID        = m_db.TriggerNodeID;
			ucFinishSymbol.MachineID     = m_db.FinishDevMachineID;
			ucFinishSymbol.DeviceString  = m_db.FinishDev;
			ucFinishSymbol.DataType      = m_db.FinishDevType;

			// This refreshes the rest of the form while the guard is still set, so the finish
			// control's SymbolEdited event cannot copy the values it was just given back into the
			// row.
			ResumeBinding();

			bInitializing = false;
		}


		/// <summary>
		/// This sets enabled states and unbound spinner values from the row. The Row setter calls
		/// it only after the timeouts are range-corrected. Example: with LogicalExpression 1,
		/// condition 1 not of the become type and condition 2 of the become type, chkReset is
		/// enabled.
		/// </summary>
		private void SetCompleteFlagControls()
		{
			// The reset option applies only when a condition in use is of the "become" type. With
			// LogicalExpression 0 only condition 1 counts; otherwise either condition enables it.
			if (m_db.LogicalExpression == 0)
			{
				if (m_db.IsCondtion1BecomeType())
				{
					chkReset.Enabled = true;
				}
				else
				{
					chkReset.Enabled = false;
				}
			}
			else
			{
				if (m_db.IsCondtion1BecomeType() || m_db.IsCondtion2BecomeType())
				{
					chkReset.Enabled = true;
				}
				else
				{
					chkReset.Enabled = false;
				}
			}
			
			// This raises CheckStateChanged only if the state changes. The handler then sees that
			// the row already matches, skips the write and just updates nudTimeOut.Enabled.
			chkNetworkTimeOut.Checked = m_db.IsNetWorkWaitTime;
			
			nudTimeOut.Enabled = m_db.CanTimeOutEdit;


			// A stored reply timeout of 0 means the network wait time is in use, since btnOK_Click
			// writes 0 when chkNetworkTimeOut is checked. In that case the row gets 20000 and the
			// spinner keeps its current value. Any other value is shown in nudTimeOut.
			if (m_db.RetryWaitTime == 0)
			{
				m_db.RetryWaitTime = 20000;
			}
			else
			{
				nudTimeOut.Value = m_db.RetryWaitTime;
			}

			//転送タイムアウトの設定
			chkTransferTimeout.Checked = m_db.IsUseTransferTimeout;
			// Setting Checked above can raise chkTransferTimeout_CheckedChanged, which applies the
			// same rule. It is set here as well so the spinner is right when the state did not
			// change.
			nudTransferTimeout.Enabled = m_db.IsUseTransferTimeout;
			// A transfer timeout of 0 means the option is off, matching btnOK_Click. The spinner
			// then shows TRANSFER_TIMEOUT_DEFAULT (3 * 1000 = 3000), because 0 is below its
			// Minimum of 100 and would throw.
			if (m_db.TransferTimeout == 0)
			{
				nudTransferTimeout.Value = TRANSFER_TIMEOUT_DEFAULT;
			}
			else
			{
				nudTransferTimeout.Value = m_db.TransferTimeout;
			}

		}

		/// <summary>
		/// Row exposes the record being edited. Setting it to null is ignored and keeps whatever
		/// row was loaded before. A non-null row is loaded and checked, and then the whole form is
		/// refreshed from it.
		/// </summary>
		public DataRow Row
		{
			get
			{
				return m_db.Row;
			}
			set
			{
				if (value == null)
				    return;

		    try
		    {
				   // This flag makes the symbol and data-type handlers ignore the events fired
				   // while the row is loaded and the controls are filled. It is cleared in finally
				   // so an exception cannot leave the handlers muted.
				   bInitializing = true;

					// Every binding targets m_db rather than a DataRow, so swapping the row here
					// and calling ResumeBinding at the end is enough to retarget the form.
					m_db.Row = value;

					// Each machine combo needs its own table, filled for the trigger's node. The
					// tables must be filled before ResumeBinding so that SelectedValue can find
					// the bound machine ID.
					T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtFinishMachine, m_db.TriggerNodeID);
					T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtResultMachine, m_db.TriggerNodeID);
					T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtErrCodeMachine, m_db.TriggerNodeID);
					T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtIPAdrMachine, m_db.TriggerNodeID);

					// The finish symbol has no NodeID or MachineID binding, unlike the other
					// symbol controls. Its node, machine, device and type are copied by hand here,
					// and again in its Enter handler.
					ucFinishSymbol.NodeID       = m_db.TriggerNodeID;
					ucFinishSymbol.MachineID    = m_db.FinishDevMachineID;
					ucFinishSymbol.DeviceString = m_db.FinishDev;
					ucFinishSymbol.DataType     = m_db.FinishDevType;

					ucFinishSymbol.ResumeBinding();

					// The error code and IP address controls are passed the stored machine ID and
					// device. The error code control is the one ResumeBinding later inspects for a
					// resolved symbol.
					ucErrCodeSymbol.UpdateDataTypeAndNumber(m_db.ErrCodeDevMachineID, m_db.ErrCodeDev);
					ucIPAdrSymbol.UpdateDataTypeAndNumber(m_db.ErrIPAdrDevMachineID, m_db.ErrIPAdrDev);


					// An out-of-range stored reply timeout is replaced with 2000 here.
					// SetCompleteFlagControls then copies that value into nudTimeOut, so the
					// spinner cannot throw on a value below its Minimum of 1 or above its Maximum
					// of 86400000.
					if ((m_db.RetryWaitTime != 0) && ((nudTimeOut.Minimum > m_db.RetryWaitTime) || (m_db.RetryWaitTime > nudTimeOut.Maximum)))
					{

						//設定値が範囲外の場合、既定値を入れる
						m_db.RetryWaitTime = 2000;
					}

					//転送タイムアウトの設定
					if (m_db.TransferTimeout != 0)
					{
						// This is checked only when the value is nonzero, because 0 is the stored
						// "off" value and must survive. Any other value outside 100..86400000 is
						// reset to 3000.
						if ((nudTransferTimeout.Minimum > m_db.TransferTimeout) || (m_db.TransferTimeout > nudTransferTimeout.Maximum))
						{
							//設定値が範囲外の場合、既定値を入れる
							m_db.TransferTimeout = TRANSFER_TIMEOUT_DEFAULT;
						}
					}
					// This call must come after the range checks, because it assigns the stored
					// values to the spinners. For example, a stored transfer timeout of 50 has
					// already become 3000 before it reaches nudTransferTimeout, whose Minimum is
					// 100.
					SetCompleteFlagControls();

					// This runs last and still under the guard, so the bound controls and the
					// 16/32-bit selector reflect the corrected row without their change events
					// writing back into it.
					ResumeBinding();
				}
				finally
				{
					bInitializing = false;
				}
			}
		}


	    /// <summary>
	    /// This refreshes all bound controls and then works out how the error code width selector
	    /// should look.
	    /// </summary>
	    public void ResumeBinding() 
		{

			// The controls are refreshed from the row only when it is attached to a table. A
			// detached row may not show its values in the bound controls.
			if ((m_db.Row != null) && (m_db.Row.RowState != DataRowState.Detached))
			{
				//  レコードの状態がDetached の場合、
				//  .Net Framework バグ
				//  Text に反映出来ない場合がある。
				//  disconnected データで発生する。
				//  Database からの データは正常。
				//  Find した結果も OK。


				ControlManager.ResumeBinding((Control)this);
			}


			// The error code width follows the symbol when one is resolved. A DWord symbol fixes
			// it to 32-bit and a Word symbol fixes it to 16-bit, and both lock the selector. Any
			// other type, or a plain device, lets the user choose, and the stored flag decides.
			if (ucErrCodeSymbol.IsCollect)
				{
				// This is an empty symbol record that GetDeviceSymbolState fills through the ref
				// parameter. Its Row stays null when nothing is found, which sends control to the
				// unlocked branch below.
				T_Symbol sym = new T_Symbol();

				DradeVia.Symbol.Controls.eDeviceSymbolState st = ucErrCodeSymbol.GetDeviceSymbolState(ref sym);

				if ( (sym.Row != null) && (st == DradeVia.Symbol.Controls.eDeviceSymbolState.Symbol))
				    {
						// The control takes the symbol's own data type, so the device type tests
						// below and the control use the same value.
						ucErrCodeSymbol.DataType = (short)(int)sym.DataType;

						if ( DeviceTypeNumber.DWord == T_Symbol.GetDeviceTypeStrict((short)(int)sym.DataType))
						    {
						    ucD32bitOr16bitDataTypeTextBox.D32BIT = true;
						    ucD32bitOr16bitDataTypeTextBox.Enabled = false;
							// This writes to the row during a refresh. Callers therefore set
							// bInitializing first, so the selector's DataTypeChanged event does
							// not store the width again.
							m_db.ErrorCodeDevType16 = false;
						    }
						else if ( DeviceTypeNumber.Word == T_Symbol.GetDeviceTypeStrict((short)(int)sym.DataType))
						    {
						    ucD32bitOr16bitDataTypeTextBox.D16BIT = true;
						    ucD32bitOr16bitDataTypeTextBox.Enabled = false;
							m_db.ErrorCodeDevType16 = true;
						    }
						else
						    {
						    ucD32bitOr16bitDataTypeTextBox.Enabled = true;
						    ucD32bitOr16bitDataTypeTextBox.D16BIT = m_db.ErrorCodeDevType16;
						    }
					}
					else
					{
						ucD32bitOr16bitDataTypeTextBox.Enabled = true;
						ucD32bitOr16bitDataTypeTextBox.D16BIT = m_db.ErrorCodeDevType16;
					}
				}
				else
				{
					ucD32bitOr16bitDataTypeTextBox.Enabled = true;
					ucD32bitOr16bitDataTypeTextBox.D16BIT = m_db.ErrorCodeDevType16;
				}
			
		}
	 
	    /// <summary>
	    /// These are the four machine lists, one per machine combo. InitializeControls adds ID and
	    /// Name columns to the first and replaces the other three with copies of its schema. The
	    /// Row setter fills all four for the trigger's node, and Dispose releases them.
	    /// </summary>
	    private DataTable	m_dtFinishMachine = (DataTable)new DataTableEX("FinishMachine");
		private DataTable	m_dtResultMachine = (DataTable)new DataTableEX("ResultMachine");
		private DataTable	m_dtErrCodeMachine = (DataTable)new DataTableEX("ErrCodeMachine");
		private DataTable	m_dtIPAdrMachine = (DataTable)new DataTableEX("IPAdrMachine");

		private void InitializeString()
		{

			// ---------------------------------
			//
			//  共通
			//
			// ---------------------------------


			this.Text = GetLocalString("Text");
			// Localized text replaces the designer resource text for the controls. All four
			// machine labels share the single key lblMachine.Text.
			gbFinish.Text = GetLocalString("gbFinish.Text");
			lblFinishMessage.Text = GetLocalString("lblFinishMessage.Text");
			lblFinishDev.Text = GetLocalString("lblFinishDev.Text");
			lblFinishMachine.Text = GetLocalString("lblMachine.Text");
			rbFinish1.Text = GetLocalString("rbFinish1.Text");
			rbFinish0.Text = GetLocalString("rbFinish0.Text");
			chkReset.Text = GetLocalString("chkReset.Text");
			
			lblResultDev.Text   = GetLocalString("lblResultDev.Text");
			lblResultMachine.Text = GetLocalString("lblMachine.Text");
			lblErrCodeDev.Text  = GetLocalString("lblErrCodeDev.Text");
			lblErrCodeMachine.Text = GetLocalString("lblMachine.Text");
			lblIPAdrDev.Text  = GetLocalString("lblIPAdrDev.Text");
			lblIPAdrMachine.Text = GetLocalString("lblMachine.Text");

			gbHowToNotify.Text = GetLocalString("gbHowToNotify.Text");
			rbBroadCast.Text = GetLocalString("rbBroadCast.Text");
			rbIndividual.Text = GetLocalString("rbIndividual.Text");
			gbResponse.Text = GetLocalString("gbResponse.Text");
			chkResponse.Text = GetLocalString("chkResponse.Text");
			lblRetry.Text = GetLocalString("lblRetry.Text");
			lblRetryMessage.Text = GetLocalString("lblRetryMessage.Text");
			chkNetworkTimeOut.Text = GetLocalString("chkNetworkTimeOut.Text");
			lblTimeOut.Text = GetLocalString("lblTimeOut.Text");
			lblResponseMsg.Text = GetLocalString("lblResponseMsg.Text");


			btnOK.Text = StringManager.GetString(SMK.btnOK_Text);
			btnCancel.Text = StringManager.GetString(SMK.btnCancel_Text);
			
			lbResultSymbolType.Text = StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_Bit);
			lbIPAddrType.Text       = StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_32Bit);
			// The selector starts with the 32-bit name, matching its designer setting D32BIT =
			// true. ResumeBinding may change it once a row is loaded.
			this.ucD32bitOr16bitDataTypeTextBox.Text      = StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_32Bit);
			
			//転送タイムアウト
			gbTransferTimeout.Text = GetLocalString("gbTransferTimeout.Text");
			chkTransferTimeout.Text = GetLocalString("chkTransferTimeout.Text");
			lblTransferTimeout.Text = GetLocalString("lblTransferTimeout.Text");

		}

		private static APSTLw.Lw lw = new APSTLw.Lw("TriggerDetailEditDialog");

		/// <summary>
		/// Each key is prefixed with the dialog's full type name before lookup. For example,
		/// "gbFinish.Text" is looked up as "DradeVia.Action.TriggerDetailEditDialog.gbFinish.Text".
		/// </summary>
		private string GetLocalString(string keyword)
		{
			const string preHeader = "DradeVia.Action.TriggerDetailEditDialog.";
			string	retStr;

			retStr = StringManager.GetString(preHeader + keyword);

			return retStr;
		}

		private void InitializeControls()
		{

		    // When the table manager is not initialized, this returns before the columns and data
		    // sources are set up. The combos are then left unbound to machine tables.
		    if (TableManager.IsInitialized == false)
		        return ;

			m_dtFinishMachine.Columns.Add("ID", typeof(System.Int32));
			m_dtFinishMachine.Columns.Add("Name", typeof(System.String));

			// The table built by the field initializer is disposed before its field is replaced
			// with a clone, so only the clone stays referenced.
			if (m_dtResultMachine != null)
			{
				m_dtResultMachine.Dispose();
				m_dtResultMachine = null;
			}
			// The other three tables copy the ID/Name schema from the finish table. Each combo
			// then gets its own data source, so choosing a machine in one combo does not move the
			// current position of the others.
			m_dtResultMachine = (DataTable)m_dtFinishMachine.Clone();

			if (m_dtErrCodeMachine != null)
			{
				m_dtErrCodeMachine.Dispose();
				m_dtErrCodeMachine = null;
			}
			m_dtErrCodeMachine = (DataTable)m_dtFinishMachine.Clone();

			if (m_dtIPAdrMachine != null)
			{
				m_dtIPAdrMachine.Dispose();
				m_dtIPAdrMachine = null;
			}
			m_dtIPAdrMachine = (DataTable)m_dtFinishMachine.Clone();

			cbFinishMachine.DataSource = m_dtFinishMachine;
			cbFinishMachine.DisplayMember = "Name";
			cbFinishMachine.ValueMember = "ID";

			cbResultMachine.DataSource = m_dtResultMachine;
			cbResultMachine.DisplayMember = "Name";
			cbResultMachine.ValueMember = "ID";

			cbErrCodeMachine.DataSource = m_dtErrCodeMachine;
			cbErrCodeMachine.DisplayMember = "Name";
			cbErrCodeMachine.ValueMember = "ID";

			cbIPAdrMachine.DataSource = m_dtIPAdrMachine;
			cbIPAdrMachine.DisplayMember = "Name";
			cbIPAdrMachine.ValueMember = "ID";

			// Tag data types cannot be chosen in the result, error code and IP address symbol
			// boxes. The finish symbol keeps its default setting.
			ucResultSymbol.CanSelectTagDataType = false;
			ucErrCodeSymbol.CanSelectTagDataType = false;
			ucIPAdrSymbol.CanSelectTagDataType = false;
		}

		/// <summary>
		/// Each binding targets a property of m_db, so the bindings are created once here and
		/// refreshed by ResumeBinding after every Row assignment. The timeouts, the network-wait
		/// box and the transfer-timeout box are not bound. SetCompleteFlagControls sets them and
		/// btnOK_Click reads them back.
		/// </summary>
		private void InitializeDataBindings()
		{

			cbFinishMachine.DataBindings.Add("SelectedValue", m_db, "FinishDevMachineID");
			ucFinishSymbol.DataBindings.Add("DeviceString", m_db, "FinishDev");
			ucFinishSymbol.DataBindings.Add("DataType", m_db, "FinishDevType");

			// Each option of a radio pair has its own row property, so the pair is kept consistent
			// by the row wrapper, not by a single bound value.
			rbFinish1.DataBindings.Add("Checked", m_db, "FinishDevSet1");
			rbFinish0.DataBindings.Add("Checked", m_db, "FinishDevSet0");
			chkReset.DataBindings.Add("Checked", m_db, "FinishDevAutoOnOff");

			cbResultMachine.DataBindings.Add("SelectedValue", m_db, "ResultDevMachineID");
			ucResultSymbol.DataBindings.Add("NodeID", m_db, "TriggerNodeID");
			ucResultSymbol.DataBindings.Add("MachineID", m_db, "ResultDevMachineID");
			// The result and IP address data types are fixed here rather than bound. Their Enter
			// handlers set them again before each edit.
			ucResultSymbol.DataType = (short)ObsaTia.Class.DataTypeNumber.Bit;
			ucResultSymbol.EditBox.DataBindings.Add("Text", m_db, "ResultDev");

			cbErrCodeMachine.DataBindings.Add("SelectedValue", m_db, "ErrCodeDevMachineID");
			ucErrCodeSymbol.DataBindings.Add("NodeID", m_db, "TriggerNodeID");
			ucErrCodeSymbol.DataBindings.Add("MachineID", m_db, "ErrCodeDevMachineID");
			ucErrCodeSymbol.DataBindings.Add("Text", m_db, "ErrCodeDev");
			ucErrCodeSymbol.DataType = (short)ObsaTia.Class.DataTypeNumber.Word;

			cbIPAdrMachine.DataBindings.Add("SelectedValue", m_db, "ErrIPAdrDevMachineID");
			ucIPAdrSymbol.DataBindings.Add("NodeID", m_db, "TriggerNodeID");
			ucIPAdrSymbol.DataBindings.Add("MachineID", m_db, "ErrIPAdrDevMachineID");
			ucIPAdrSymbol.DataType = (short)ObsaTia.Class.DataTypeNumber.Word;
			ucIPAdrSymbol.EditBox.DataBindings.Add("Text", m_db, "ErrIPAdrDev");

			rbBroadCast.DataBindings.Add("Checked", m_db, "IsBroadCast");
			rbIndividual.DataBindings.Add("Checked", m_db, "IsIndividual");
			chkResponse.DataBindings.Add("Checked", m_db, "ResponseCheck");
			nudRetry.DataBindings.Add("Value", m_db, "RetryCount");
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// A bad completion device keeps the dialog open. Setting DialogResult to None cancels
			// the OK result set on btnOK. The timeouts below are still written to the row, and
			// OnClosed later accepts or rejects them.
			if (ucFinishSymbol.ErrorCheckAndFocus(this.Text, true) == false)
			{
				this.DialogResult = DialogResult.None;
			}

			// Reply timeout and network wait are mutually exclusive in storage. 0 in RetryWaitTime
			// is what marks the network wait time as chosen.
			if (chkNetworkTimeOut.Checked == false)
			{
				// For example, with the box unchecked and the spinner at 5000, RetryWaitTime
				// becomes 5000. With it checked, the value becomes 0, which
				// SetCompleteFlagControls later reads as network wait.
				m_db.RetryWaitTime = (int)nudTimeOut.Value;
			}
			else
			{
				m_db.RetryWaitTime = 0;
			}

			//転送タイムアウトの設定
			if (chkTransferTimeout.Checked)
			{
				// For example, with the box checked and the spinner at 3000, TransferTimeout
				// becomes 3000. With it unchecked, the value is 0, which the Row setter leaves
				// untouched.
				m_db.TransferTimeout = (int)nudTransferTimeout.Value;
			}
			else
			{
				m_db.TransferTimeout = 0;
			}
		}

		/// <summary>
		/// Choosing broadcast only turns the retry count on. It is turned off only by
		/// rbIndividual_CheckedChanged and chkResponse_CheckedChanged, for an individual notice
		/// with no reply awaited.
		/// </summary>
		private void rbBroadCast_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbBroadCast.Checked)
			{
				lblRetry.Enabled = true;
				nudRetry.Enabled = true;
			}
		}

		private void rbIndividual_CheckedChanged(object sender, System.EventArgs e)
		{
			// For an individual notice, the retry count follows the reply check box. For example,
			// individual with no reply disables it, and individual with a reply enables it.
			if (rbIndividual.Checked == true)
			{
				if (chkResponse.Checked == false)
				{
					lblRetry.Enabled = false;
					nudRetry.Enabled = false;
				}
				else
				{
					lblRetry.Enabled = true;
					nudRetry.Enabled = true;
				}
			}		
		}

		private void ucD32bitOr16bitDataTypeTextBox_DataTypeChanged(object sender, System.EventArgs e)
		{
			// The guard stops ResumeBinding from calling back into this handler when it sets
			// D32BIT or D16BIT, which would otherwise cause recursion.
			if (bInitializing) return;
			try
			{
				bInitializing = true;
				m_db.ErrorCodeDevType16 = ucD32bitOr16bitDataTypeTextBox.D16BIT;
				this.ResumeBinding();
			}
			finally
			{
				bInitializing = false;
			}		
		}

		/// <summary>
		/// All four error code handlers do the same thing: they copy the control text into
		/// ErrCodeDev and then call ResumeBinding, which re-evaluates the 16/32-bit selector for
		/// the new device or symbol. The guard stops events raised during that refresh from running
		/// the handler again, and finally always clears it.
		/// </summary>
		private void ucErrCodeSymbol_SymbolValidated(object sender, System.EventArgs e)
		{
			if (bInitializing) return;
			try
			{
				bInitializing = true;
				m_db.ErrCodeDev = ucErrCodeSymbol.Text;
				this.ResumeBinding();
			}
			finally
			{
				bInitializing = false;
			}
			
		}

		private void ucErrCodeSymbol_AddressButtonClicked(object sender, System.EventArgs e)
		{
			if (bInitializing) return;
			try
			{
				bInitializing = true;
				m_db.ErrCodeDev = ucErrCodeSymbol.Text;
				this.ResumeBinding();
			}
			finally
			{
				bInitializing = false;
			}
			
		}

		private void ucErrCodeSymbol_SymbolTextChanged(object sender, System.EventArgs e)
		{
			if (bInitializing) return;
			try
			{
				bInitializing = true;
				m_db.ErrCodeDev = ucErrCodeSymbol.Text;
				this.ResumeBinding();
			}
			finally
			{
				bInitializing = false;
			}
			
		}

		private void ucErrCodeSymbol_TextEdited(object sender, System.EventArgs e)
		{
			if (bInitializing) return;
			try
			{
				bInitializing = true;
				m_db.ErrCodeDev = ucErrCodeSymbol.Text;
				this.ResumeBinding();
			}
			finally
			{
				bInitializing = false;
			}
		}

		/// <summary>
		/// Moving focus into the symbol box and back makes it pick up the newly chosen machine
		/// before the user edits it.
		/// </summary>
		private void cbFinishMachine_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ucFinishSymbol.InnerSymbolEditTextBox.Focus();
			cbFinishMachine.Focus();
		}

		/// <summary>
		/// This works like the finish combo, except that focus passes through the whole symbol
		/// control. Its Enter handler can then reload the machine ID from the row.
		/// </summary>
		private void cbResultMachine_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ucResultSymbol.Focus();
			cbResultMachine.Focus();
		}

		private void cbErrCodeMachine_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ucErrCodeSymbol.Focus();
			cbErrCodeMachine.Focus();
		}

		private void cbIPAdrMachine_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ucIPAdrSymbol.Focus();
			cbIPAdrMachine.Focus();
		}

		private void chkResponse_CheckedChanged(object sender, System.EventArgs e)
		{
			// The retry count is unused only for an individual notice with no reply awaited. Every
			// other combination enables it.
			if (chkResponse.Checked == false && rbIndividual.Checked == true)
			{
				lblRetry.Enabled = false;
				nudRetry.Enabled = false;
			}
			else
			{
				lblRetry.Enabled = true;
				nudRetry.Enabled = true;
			}
		}

		/// <summary>
		/// Only the enabled state is changed here. btnOK_Click reads the check box itself to decide
		/// between the spinner value and 0.
		/// </summary>
		private void chkTransferTimeout_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkTransferTimeout.Checked)
			{
				nudTransferTimeout.Enabled = true;
			}
			else
			{
				nudTransferTimeout.Enabled = false;
			}
		}
	}
}
