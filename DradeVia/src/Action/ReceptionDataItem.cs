/*
 * A user control that edits one command-list row: a path label, a machine combo filled from a
 * per-node machine table, a device/symbol box and a data-type box. Setting Row loads the record,
 * rebuilds the machine table for the row's node, repairs the machine value, pushes the record into
 * the controls and then recolours and enables them from the device's symbol state. Each change
 * handler writes the edit into m_db, recomputes that state and re-pushes the record. All of them
 * run under m_bInitializing, so the control writes they cause do not re-enter the handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using APSTEnv;
using ObsaTia;
using ObsaTia.Class;
using DradeVia.Symbol;
using DradeVia.Symbol.Controls;

namespace DradeVia.Action
{
	/// <summary>
	/// ReceptionDataItem の概要の説明です。
	/// </summary>
	public class ReceptionDataItem : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lbReceptionPath;
		private System.Windows.Forms.ComboBox ucNotificationMachineName;
		private DataTypeTextBox ucNotificationDataType;
		private SymbolEditTextBoxWithDataTypeSet ucNotificationDevice;
		/// <summary> 必要なデザイナ変数です。 </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The record being edited; handlers write into it, and InitializeDataBindings redraws
		/// every control from it.
		/// </summary>
		private T_CommandList m_db = new T_CommandList();
		/// <summary>
		/// Re-entrancy guard: while true, every change handler returns at once, so values the code
		/// assigns to controls are not written back into m_db.
		/// </summary>
		bool m_bInitializing = false;
		/// <summary>
		/// Set only when the device text really differed from the stored one; SymbolValidated
		/// consumes it once to adopt the device box's data type.
		/// </summary>
		bool m_bEditDevice = false;
		/// <summary>
		/// ID/Name table bound to the machine combo; its columns are added once in
		/// InitializeControls, and its rows are rebuilt for the node each time Row is set.
		/// </summary>
		private DataTable m_dtTmpMachine = new DataTable();

		public ReceptionDataItem()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// The combo's columns and binding must exist before the first data push, which does
			// nothing until TableManager.IsInitialized.
			InitializeControls();
			InitializeDataBindings();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ReceptionDataItem));
			this.lbReceptionPath = new System.Windows.Forms.Label();
			this.ucNotificationMachineName = new System.Windows.Forms.ComboBox();
			this.ucNotificationDevice = new SymbolEditTextBoxWithDataTypeSet();
			this.ucNotificationDataType = new DataTypeTextBox();
			this.SuspendLayout();
			// 
			// lbReceptionPath
			// 
			this.lbReceptionPath.AccessibleDescription = ((string)(resources.GetObject("lbReceptionPath.AccessibleDescription")));
			this.lbReceptionPath.AccessibleName = ((string)(resources.GetObject("lbReceptionPath.AccessibleName")));
			this.lbReceptionPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbReceptionPath.Anchor")));
			this.lbReceptionPath.AutoSize = ((bool)(resources.GetObject("lbReceptionPath.AutoSize")));
			this.lbReceptionPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbReceptionPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbReceptionPath.Dock")));
			this.lbReceptionPath.Enabled = ((bool)(resources.GetObject("lbReceptionPath.Enabled")));
			this.lbReceptionPath.Font = ((System.Drawing.Font)(resources.GetObject("lbReceptionPath.Font")));
			this.lbReceptionPath.Image = ((System.Drawing.Image)(resources.GetObject("lbReceptionPath.Image")));
			this.lbReceptionPath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbReceptionPath.ImageAlign")));
			this.lbReceptionPath.ImageIndex = ((int)(resources.GetObject("lbReceptionPath.ImageIndex")));
			this.lbReceptionPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbReceptionPath.ImeMode")));
			this.lbReceptionPath.Location = ((System.Drawing.Point)(resources.GetObject("lbReceptionPath.Location")));
			this.lbReceptionPath.Name = "lbReceptionPath";
			this.lbReceptionPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbReceptionPath.RightToLeft")));
			this.lbReceptionPath.Size = ((System.Drawing.Size)(resources.GetObject("lbReceptionPath.Size")));
			this.lbReceptionPath.TabIndex = ((int)(resources.GetObject("lbReceptionPath.TabIndex")));
			this.lbReceptionPath.Text = resources.GetString("lbReceptionPath.Text");
			this.lbReceptionPath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbReceptionPath.TextAlign")));
			this.lbReceptionPath.Visible = ((bool)(resources.GetObject("lbReceptionPath.Visible")));
			// 
			// ucNotificationMachineName
			// 
			this.ucNotificationMachineName.AccessibleDescription = ((string)(resources.GetObject("ucNotificationMachineName.AccessibleDescription")));
			this.ucNotificationMachineName.AccessibleName = ((string)(resources.GetObject("ucNotificationMachineName.AccessibleName")));
			this.ucNotificationMachineName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucNotificationMachineName.Anchor")));
			this.ucNotificationMachineName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucNotificationMachineName.BackgroundImage")));
			this.ucNotificationMachineName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucNotificationMachineName.Dock")));
			this.ucNotificationMachineName.Enabled = ((bool)(resources.GetObject("ucNotificationMachineName.Enabled")));
			this.ucNotificationMachineName.Font = ((System.Drawing.Font)(resources.GetObject("ucNotificationMachineName.Font")));
			this.ucNotificationMachineName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucNotificationMachineName.ImeMode")));
			this.ucNotificationMachineName.IntegralHeight = ((bool)(resources.GetObject("ucNotificationMachineName.IntegralHeight")));
			this.ucNotificationMachineName.ItemHeight = ((int)(resources.GetObject("ucNotificationMachineName.ItemHeight")));
			this.ucNotificationMachineName.Location = ((System.Drawing.Point)(resources.GetObject("ucNotificationMachineName.Location")));
			this.ucNotificationMachineName.MaxDropDownItems = ((int)(resources.GetObject("ucNotificationMachineName.MaxDropDownItems")));
			this.ucNotificationMachineName.MaxLength = ((int)(resources.GetObject("ucNotificationMachineName.MaxLength")));
			this.ucNotificationMachineName.Name = "ucNotificationMachineName";
			this.ucNotificationMachineName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucNotificationMachineName.RightToLeft")));
			this.ucNotificationMachineName.Size = ((System.Drawing.Size)(resources.GetObject("ucNotificationMachineName.Size")));
			this.ucNotificationMachineName.TabIndex = ((int)(resources.GetObject("ucNotificationMachineName.TabIndex")));
			this.ucNotificationMachineName.Text = resources.GetString("ucNotificationMachineName.Text");
			this.ucNotificationMachineName.Visible = ((bool)(resources.GetObject("ucNotificationMachineName.Visible")));
			this.ucNotificationMachineName.SelectedValueChanged += new System.EventHandler(this.ucNotificationMachineName_SelectedValueChanged);
			// 
			// ucNotificationDevice
			// 
			this.ucNotificationDevice.AccessibleDescription = ((string)(resources.GetObject("ucNotificationDevice.AccessibleDescription")));
			this.ucNotificationDevice.AccessibleName = ((string)(resources.GetObject("ucNotificationDevice.AccessibleName")));
			this.ucNotificationDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucNotificationDevice.Anchor")));
			this.ucNotificationDevice.AutoRegularAddress = true;
			this.ucNotificationDevice.AutoScroll = ((bool)(resources.GetObject("ucNotificationDevice.AutoScroll")));
			this.ucNotificationDevice.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucNotificationDevice.AutoScrollMargin")));
			this.ucNotificationDevice.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucNotificationDevice.AutoScrollMinSize")));
			this.ucNotificationDevice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucNotificationDevice.BackgroundImage")));
			this.ucNotificationDevice.DataType = ((short)(2));
			this.ucNotificationDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucNotificationDevice.Dock")));
			this.ucNotificationDevice.Enabled = ((bool)(resources.GetObject("ucNotificationDevice.Enabled")));
			this.ucNotificationDevice.Font = ((System.Drawing.Font)(resources.GetObject("ucNotificationDevice.Font")));
			this.ucNotificationDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucNotificationDevice.ImeMode")));
			this.ucNotificationDevice.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.NotSelectGroup;
			this.ucNotificationDevice.Location = ((System.Drawing.Point)(resources.GetObject("ucNotificationDevice.Location")));
			this.ucNotificationDevice.MachineID = -2;
			this.ucNotificationDevice.Name = "ucNotificationDevice";
			this.ucNotificationDevice.NodeID = -1;
			this.ucNotificationDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucNotificationDevice.RightToLeft")));
			this.ucNotificationDevice.Size = ((System.Drawing.Size)(resources.GetObject("ucNotificationDevice.Size")));
			this.ucNotificationDevice.TabIndex = ((int)(resources.GetObject("ucNotificationDevice.TabIndex")));
			this.ucNotificationDevice.ToolTipActive = true;
			this.ucNotificationDevice.Visible = ((bool)(resources.GetObject("ucNotificationDevice.Visible")));
			this.ucNotificationDevice.SymbolTextChanged += new System.EventHandler(this.ucNotificationDevice_SymbolTextChanged);
			this.ucNotificationDevice.SymbolValidated += new System.EventHandler(this.ucNotificationDevice_SymbolValidated);
			this.ucNotificationDevice.TextEdited += new System.EventHandler(this.ucNotificationDevice_TextEdited);
			this.ucNotificationDevice.AddressButtonClicked += new System.EventHandler(this.ucNotificationDevice_AddressButtonClicked);
			// 
			// ucNotificationDataType
			// 
			this.ucNotificationDataType.AccessibleDescription = ((string)(resources.GetObject("ucNotificationDataType.AccessibleDescription")));
			this.ucNotificationDataType.AccessibleName = ((string)(resources.GetObject("ucNotificationDataType.AccessibleName")));
			this.ucNotificationDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucNotificationDataType.Anchor")));
			this.ucNotificationDataType.AutoSize = ((bool)(resources.GetObject("ucNotificationDataType.AutoSize")));
			this.ucNotificationDataType.BackColor = System.Drawing.SystemColors.Window;
			this.ucNotificationDataType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucNotificationDataType.BackgroundImage")));
			this.ucNotificationDataType.CanNullSet = false;
			this.ucNotificationDataType.DataType = ((short)(0));
			this.ucNotificationDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucNotificationDataType.Dock")));
			this.ucNotificationDataType.Enabled = ((bool)(resources.GetObject("ucNotificationDataType.Enabled")));
			this.ucNotificationDataType.Font = ((System.Drawing.Font)(resources.GetObject("ucNotificationDataType.Font")));
			this.ucNotificationDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucNotificationDataType.ImeMode")));
			this.ucNotificationDataType.Location = ((System.Drawing.Point)(resources.GetObject("ucNotificationDataType.Location")));
			this.ucNotificationDataType.MaxLength = ((int)(resources.GetObject("ucNotificationDataType.MaxLength")));
			this.ucNotificationDataType.Multiline = ((bool)(resources.GetObject("ucNotificationDataType.Multiline")));
			this.ucNotificationDataType.Name = "ucNotificationDataType";
			this.ucNotificationDataType.PasswordChar = ((char)(resources.GetObject("ucNotificationDataType.PasswordChar")));
			this.ucNotificationDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucNotificationDataType.RightToLeft")));
			this.ucNotificationDataType.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("ucNotificationDataType.ScrollBars")));
			this.ucNotificationDataType.ShowDataTypeSelectorType = DradeVia.Symbol.Controls.DataTypeSelectorType.DataTypeExcept8Bit_And_DateTime;
			this.ucNotificationDataType.Size = ((System.Drawing.Size)(resources.GetObject("ucNotificationDataType.Size")));
			this.ucNotificationDataType.TabIndex = ((int)(resources.GetObject("ucNotificationDataType.TabIndex")));
			this.ucNotificationDataType.Text = resources.GetString("ucNotificationDataType.Text");
			this.ucNotificationDataType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ucNotificationDataType.TextAlign")));
			this.ucNotificationDataType.Visible = ((bool)(resources.GetObject("ucNotificationDataType.Visible")));
			this.ucNotificationDataType.WordWrap = ((bool)(resources.GetObject("ucNotificationDataType.WordWrap")));
			this.ucNotificationDataType.ShortChangeRequest += new DradeVia.Symbol.SymbolEventHandler(this.ucNotificationDataType_ShortChangeRequest);
			// 
			// ReceptionDataItem
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ucNotificationDataType);
			this.Controls.Add(this.ucNotificationDevice);
			this.Controls.Add(this.ucNotificationMachineName);
			this.Controls.Add(this.lbReceptionPath);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ReceptionDataItem";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		public DataRow Row
		{
			get
			{
				return m_db.Row; 
			}
			set
			{ 
				// Held for the whole load so that pushing the new row into the controls does not
				// echo back into it.
				m_bInitializing = true;

				m_db.Row = value;

				// ここではMachineIDが0の場合はcontrol_manageは誤作動する為
				// 接続台数取得用に別に接続機器情報を作成する
				T_ConnectPLC.MakeMachineRecordForSymbolSheet( m_dtTmpMachine, m_db.RecieveNodeID );

				// Runs before binding so the combo receives an ID that exists in the freshly built
				// machine table.
				SetDefaultValue();
				ResumeBinding();
				// Comes after ResumeBinding because it classifies the device text that binding has
				// just put in the device box.
				SetControlProperty();
				m_bInitializing = false;
			}
		}
		/// <summary>
		/// If column 17 holds no ID found in the machine table, it takes the first row's ID, e.g.
		/// IDs {3,5} and value 9 become 3; with an empty table the row is untouched. The old guard
		/// value is restored rather than cleared, so the guard stays on when this is called from
		/// Row's setter.
		/// </summary>
		private void SetDefaultValue()
		{
			if( m_db.Row == null ) return;

			bool old = m_bInitializing;
			try
			{
				m_bInitializing = true;
				if( !TableManager.IsContainValue( m_dtTmpMachine, 0, m_db.Row[17] ) )
				{
					if( m_dtTmpMachine.Rows.Count > 0 )
					{
						m_db.Row[17] = (int)m_dtTmpMachine.Rows[0]["ID"];
					}
				}
			}
			finally
			{
				m_bInitializing = old;
			}
		}

		private void SetControlProperty()
		{
			SetControlProperty( false );
		}
		/// <summary>
		/// Classifies the device text and sets its colour, whether the data-type box is editable
		/// and sometimes the stored type. Invalid or group text turns red; a known symbol locks the
		/// type to the symbol's own. The flag is true only from SymbolTextChanged.
		/// </summary>
		private void SetControlProperty( bool select_chagne_symbol )
		{
			T_Symbol symbol = new T_Symbol();
			ManageDLLCaller.TagInfo tag_info;
			eDeviceSymbolState ret = ucNotificationDevice.GetDeviceSymbolState( ref symbol, out tag_info );
			if( ret == eDeviceSymbolState.InvalidString	||
				ret == eDeviceSymbolState.Group )
			{
				ucNotificationDevice.EditBox.ForeColor = System.Drawing.Color.Red;
				// A device type of 0 or a shown type of 512 forces the stored type to 1.
				if( ucNotificationDevice.DataType == 0 
					|| ucNotificationDataType.DataType == 512 )
				{
					// short型として排出させる
					m_db.ConsumerFinDevType = 1;
				}
				ucNotificationDataType.Enabled = true;
			}
			else if( ret == eDeviceSymbolState.DeviceNumber )
			{
				// ブランク等全ての直接指定デバイスは表示色黒、データタイプ有効
				ucNotificationDevice.EditBox.ForeColor = SystemColors.WindowText;
				if( ucNotificationDevice.DataType == 0 
					|| ucNotificationDataType.DataType == 512 )
				{
					// short型として排出させる
					m_db.ConsumerFinDevType = 1;
				}

				// A direct device with tag information locks the type box; without it, the type
				// stays editable.
				if( tag_info != null )
				{	// MewTocolツールから未関連デバイスを接続しようとしたら向こうでエラーを出す為何もしない
					ucNotificationDataType.Enabled = false;
				}
				else
				{
					ucNotificationDataType.Enabled = true;
				}
			}
			else if( ret == eDeviceSymbolState.Symbol )
			{
				// 既知シンボルは表示色黒、データタイプ無効
				ucNotificationDevice.EditBox.ForeColor = SystemColors.WindowText;
				ucNotificationDataType.Enabled  = false;
				m_db.ConsumerFinDevType = (short)symbol.DataType;
			}
			else if( ret == eDeviceSymbolState.UnknownNumberSymbol )
			{
				// 既知シンボルは表示色黒、データタイプ無効
				ucNotificationDevice.EditBox.ForeColor = SystemColors.WindowText;
				ucNotificationDataType.Enabled  = false;
				m_db.ConsumerFinDevType = (short)symbol.DataType;
			}
			else if( ret == eDeviceSymbolState.UnknownTypeSymbol )
			{
				// 未知シンボルは表示色黒、データタイプ有効(タグシンボルを除く)
				ucNotificationDevice.EditBox.ForeColor = SystemColors.WindowText;
				// The tag's type replaces the stored one only right after the symbol text changed;
				// other calls keep the chosen type.
				if(select_chagne_symbol == true)
				{
					m_db.ConsumerFinDevType = (short)symbol.TagDataType;
				}
				if( symbol.IsTagDevice == true )
				{
					ucNotificationDataType.Enabled = false;
				}
				else
				{
					ucNotificationDataType.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Only re-pushes m_db into the controls; callers set the guard first, because these writes
		/// raise change events.
		/// </summary>
		public void ResumeBinding()
		{
			InitializeDataBindings();
		}
		private void InitializeDataBindings()
		{
			if( TableManager.IsInitialized )
			{
				lbReceptionPath.Text = m_db.ReceptionFullPath();
				ucNotificationMachineName.SelectedValue = m_db.ConsumerFinMachineID;
				ucNotificationDevice.NodeID = m_db.RecieveNodeID;
				ucNotificationDevice.MachineID = m_db.ConsumerFinMachineID;
				ucNotificationDevice.Text = m_db.ConsumerFinDev;
				// Both boxes get the same stored type so they never disagree after a refresh.
				ucNotificationDevice.DataType = m_db.ConsumerFinDevType;
				ucNotificationDataType.DataType = m_db.ConsumerFinDevType;
				// Called last because it reads the device string and machine selection assigned
				// just above.
				ucNotificationDataType.SetCharColor( ucNotificationDevice.DirectDeviceString, ucNotificationMachineName.SelectedValue );
			}
		}

		private void InitializeControls()
		{
			try
			{
				m_bInitializing = true;

				ucNotificationMachineName.Enabled = true;

				m_dtTmpMachine.Columns.Add( "ID", typeof( int ) );
				m_dtTmpMachine.Columns.Add( "Name", typeof( string ) );
				
				ucNotificationMachineName.DataSource = m_dtTmpMachine;
				ucNotificationMachineName.DisplayMember = "Name";
				ucNotificationMachineName.ValueMember = "ID";
			}
			finally
			{
				m_bInitializing = false;
			}
		}

		/// <summary>
		/// Lays the four controls side by side, each starting where the previous one ends. For
		/// widths {100,80,120,60} the lefts are 0,100,180,300 and the control is 360 wide. Entries
		/// beyond four only add to the total width.
		/// </summary>
		public void SetWidth( int[] widths )
		{
			int left = 0;
			// left grows after each step, so column i starts at the sum of the widths before it.
			for( int i = 0; i < widths.Length; left += widths[i], i++ )
			{
				switch( i )
				{
					case 0:
						lbReceptionPath.Left	= left;
						lbReceptionPath.Width	= widths[i];
						break;
					case 1:
						ucNotificationMachineName.Left	= left;
						ucNotificationMachineName.Width	= widths[i];
						break;
					case 2:
						ucNotificationDevice.Left	= left;
						ucNotificationDevice.Width	= widths[i];
						break;
					case 3:
						ucNotificationDataType.Left		= left;
						ucNotificationDataType.Width	= widths[i];
						break;
				}
			}
			this.Width = left;
			ucNotificationMachineName.Focus();	// ちらつき防止
		}
		#region 通知先
		private void ucNotificationDevice_SymbolTextChanged( object sender, EventArgs e )
		{
			if( m_bInitializing ) return;
			try
			{
				m_bInitializing = true;
				// Repeated events with unchanged text do not mark an edit.
				if( m_db.ConsumerFinDev != ucNotificationDevice.Text )
				{
					m_bEditDevice = true;
				}
				m_db.ConsumerFinDev = ucNotificationDevice.Text;
				SetControlProperty( true );
				ResumeBinding();
			}
			finally
			{
				m_bInitializing = false;
			}
		}

		private void ucNotificationDevice_SymbolValidated( object sender, EventArgs e )
		{
			if( m_bInitializing ) return;
			try
			{
				m_bInitializing = true;
				m_db.ConsumerFinDev = ucNotificationDevice.Text;
				// The device box's type replaces the stored one only after a real edit, and the
				// flag is cleared so this happens once.
				if( m_bEditDevice == true )
				{
					m_bEditDevice = false;
					m_db.ConsumerFinDevType = ucNotificationDevice.DataType;
				}
				SetControlProperty();
				ResumeBinding();
			}
			finally
			{
				m_bInitializing = false;
			}
		}
		private void ucNotificationDevice_AddressButtonClicked( object sender, EventArgs e )
		{
			if( m_bInitializing ) return;
			try
			{
				m_bInitializing = true;
				m_db.ConsumerFinDev = ucNotificationDevice.Text;
				// Choosing through the address button always adopts the device box's type.
				m_db.ConsumerFinDevType = ucNotificationDevice.DataType;
				SetControlProperty();
				ResumeBinding();
			}
			finally
			{
				m_bInitializing = false;
			}
		}

		private void ucNotificationDevice_TextEdited( object sender, EventArgs e )
		{
			if( m_bInitializing ) return;
			try
			{
				m_bInitializing = true;
				if( m_db.ConsumerFinDev != ucNotificationDevice.Text )
				{
					m_bEditDevice = true;
				}
				m_db.ConsumerFinDev = ucNotificationDevice.Text;
				SetControlProperty();
				ResumeBinding();
			}
			finally
			{
				m_bInitializing = false;
			}
		}

		/// <summary>
		/// Writes the chosen type to the record and mirrors it into the device box.
		/// SetControlProperty is not called, so colour and enabled state stay as they were.
		/// </summary>
		private void ucNotificationDataType_ShortChangeRequest( object sender, SymbolEventArgs e )
		{
			if( m_bInitializing ) return;
			try
			{
				m_bInitializing = true;
				m_db.ConsumerFinDevType = e.ChangeShort;
				ucNotificationDevice.DataType = m_db.ConsumerFinDevType;
				m_db.ConsumerFinDev = ucNotificationDevice.Text;
				ResumeBinding();
			}
			finally
			{
				m_bInitializing = false;
			}
		}
		/// <summary>
		/// Returns false and focuses the type box while its type is 512; the message appears only
		/// when bShowErrorMessage is true.
		/// </summary>
		public bool ErrorCheckAndFocus( KeyString cap_key, bool bShowErrorMessage )
		{
			if( ucNotificationDataType.DataType == 512 )
			{
				// 不明は保存不能
				if( bShowErrorMessage ) MessageManager.InformationMessage( cap_key, MMK.REQUEST_TO_SELECTE_DATATYPE_BECAUSE_DATATYPE_IS_UNKNOWN );
				ucNotificationDataType.Focus();
				return false;
			}

			return true;
		}
		#endregion

		private void ucNotificationMachineName_SelectedValueChanged( object sender, EventArgs e )
		{
			if( m_bInitializing ) return;
			try
			{
				m_bInitializing = true;
				// SelectedValue comes from the table's ID column; the device box gets the new
				// machine before the state is recomputed.
				m_db.ConsumerFinMachineID = (int)ucNotificationMachineName.SelectedValue;
				ucNotificationDevice.MachineID = m_db.ConsumerFinMachineID;
				m_db.ConsumerFinDev = ucNotificationDevice.Text;

				SetControlProperty();
				ResumeBinding();
			}
			finally
			{
				m_bInitializing = false;
			}
		}
	}
}
