using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace DradeVia.Thema.Controls
{
	#region 
	/// <summary>
	/// PLCGroupEditControl の概略の説明です。
	/// </summary>
	public class PLCGroupEditControl : System.Windows.Forms.UserControl, ObsaTia.Interface.IEditOperate
	{
		#region DLL getter and setter event handlers.
		/// <summary>
		/// Event data that carries the target connect PLC.
		/// </summary>
		public class PLCGroupForAGPEventArgs : System.EventArgs
		{
			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="targetPLC">connecting PLC information;</param>
			public PLCGroupForAGPEventArgs( ObsaTia.Class.T_ConnectPLC targetPLC )
			{
                m_dbPLC = targetPLC;

			}
			/// <summary>
			/// atomic connecting PLC data;
			/// </summary>
			public ObsaTia.Class.T_ConnectPLC m_dbPLC;
		}
		/// <summary>
		/// The event handler of PLCGroupForAGP.
		/// </summary>
		public delegate void PLCGroupForAGPEventHandler( System.Object sender, PLCGroupEditControl.PLCGroupForAGPEventArgs e);


		/// <summary>
		/// Occurs when the selected maker or PLC type has changed.
		/// </summary>
		public event DradeVia.Thema.Controls.PLCGroupEditControl.PLCGroupForAGPEventHandler DriverChanged = null;

		private void SendDriverChanged()
		{
			// Each event is raised only when a handler is attached. The driver and delete events
			// pass a null PLC.
			if( DriverChanged != null )
			{
				//Create an event argument.
				PLCGroupForAGPEventArgs args = new PLCGroupForAGPEventArgs( null );
				//sends an event.
				DriverChanged( this, args );
			}
		}

		/// <summary>
		/// A delegate for a event that connect PLC has been increased.
		/// </summary>
		public event DradeVia.Thema.Controls.PLCGroupEditControl.PLCGroupForAGPEventHandler PLCAdded = null;

		private void SendPLCAdded( ObsaTia.Class.T_ConnectPLC target )
		{
			if( PLCAdded != null )
			{
				//Create an event argument.
				PLCGroupForAGPEventArgs args = new PLCGroupForAGPEventArgs( target );
				//sends an event.
				PLCAdded( this, args );
			}
		}

		/// <summary>
		/// Event delegate for when connecting PLC changes.
		/// </summary>
		public event DradeVia.Thema.Controls.PLCGroupEditControl.PLCGroupForAGPEventHandler PLCChanged = null;

		private void SendPLCChanged( ObsaTia.Class.T_ConnectPLC target )
		{
			if( PLCChanged != null )
			{
				//Create an event argument.
				PLCGroupForAGPEventArgs args = new PLCGroupForAGPEventArgs( target );
				//sends an event.
				PLCChanged( this, args );
			}
		}


		/// <summary>
		/// A delegate for a event that connect PLC has been deleted.
		/// </summary>
		public event DradeVia.Thema.Controls.PLCGroupEditControl.PLCGroupForAGPEventHandler PLCDeleted = null;

		private void SendPLCDeleted()
		{
			if( PLCDeleted != null )
			{
				//Create an event argument.
				PLCGroupForAGPEventArgs args = new PLCGroupForAGPEventArgs( null );
				//sends an event.
				PLCDeleted( this, args );
			}
		}


		/// <summary>
		/// Delegate when contents has changed.
		/// </summary>
		public event EventHandler DataEdited = null;

		private void SendDataEdited( EventArgs e )
		{
			if( DataEdited != null )
			{
				DataEdited( this, e );
			}
		}

		#endregion

		#region variables.

		private APSTLw.Lw lw = new APSTLw.Lw( "PLCGroupForAGP" );

		/// <summary>
		/// Communication driver row;
		/// </summary>
		private ObsaTia.Class.T_ConnectDriver m_db = new ObsaTia.Class.T_ConnectDriver();

		private System.Data.DataTable m_tPort;

		private WizardTempTable sp;

		private bool m_PortListExtendMode;

		#endregion

		#region controls.
		private System.Windows.Forms.ComboBox cbMaker;
		private System.Windows.Forms.Label lblMaker;
		private System.Data.DataView dvMakerList;
		private ObsaTia.Controls.DataGridWithDelete dgdPLC;
		private System.Data.DataView dvPLC;
		private System.Windows.Forms.DataGridTableStyle dgtsPLC;
		private System.Windows.Forms.DataGridTextBoxColumn dgtbcMachineName;
		private System.Windows.Forms.DataGridTextBoxColumn dgtbcSummary;
		private System.Windows.Forms.ComboBox cbDriverList;
		private System.Windows.Forms.Label lblDriverList;
		private System.Data.DataView dvDriverList;
		private System.Windows.Forms.ComboBox cbPort;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.ContextMenu cmPLC;
		private System.Windows.Forms.MenuItem miDelete;
		private System.Windows.Forms.ToolTip tt;
		private ObsaTia.Controls.NumericUpDownWithToolTip nudEXTENDED_CHG_ASCI;
		private System.Windows.Forms.Label lblEXTENDED_CHG_ASCI;
		private System.Windows.Forms.Label lblMAX;
		private System.Windows.Forms.Label lblMAXPLC;
		private System.Windows.Forms.Button btnPort;
		/// <summary>
		/// デザイナ変数。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// List of menu items of DataGrid row header
		/// </summary>
		private enum DataGridContextMenu
		{
			Delete = 0
		}

		#endregion

        private DradeVia.Station.ReqestSemaphore lckCtrlSetting = new Station.ReqestSemaphore();

        private TimeSpanChecker SummaryEntryChecker = new TimeSpanChecker();

        private string m_MakerName = "";

		#region windows controls different form.

        public PLCGroupEditControl()
        {
            // 
            // 必要なデザイナ サポートを行います。
            //
            InitializeComponent();

            // Sets character string.
            InitializeString();

            //The datasource is added.
            //the string is set.
            InitializeControls();

            //Set an ToolTip
            InitializeToolTip();
        }

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PLCGroupEditControl));
            this.dgdPLC = new ObsaTia.Controls.DataGridWithDelete();
            this.cmPLC = new System.Windows.Forms.ContextMenu();
            this.miDelete = new System.Windows.Forms.MenuItem();
            this.dvPLC = new System.Data.DataView();
            this.dgtsPLC = new System.Windows.Forms.DataGridTableStyle();
            this.dgtbcMachineName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgtbcSummary = new System.Windows.Forms.DataGridTextBoxColumn();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.cbDriverList = new System.Windows.Forms.ComboBox();
            this.lblDriverList = new System.Windows.Forms.Label();
            this.cbMaker = new System.Windows.Forms.ComboBox();
            this.lblMaker = new System.Windows.Forms.Label();
            this.dvMakerList = new System.Data.DataView();
            this.dvDriverList = new System.Data.DataView();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.nudEXTENDED_CHG_ASCI = new ObsaTia.Controls.NumericUpDownWithToolTip();
            this.lblEXTENDED_CHG_ASCI = new System.Windows.Forms.Label();
            this.lblMAX = new System.Windows.Forms.Label();
            this.lblMAXPLC = new System.Windows.Forms.Label();
            this.btnPort = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgdPLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMakerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvDriverList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEXTENDED_CHG_ASCI)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdPLC
            // 
            this.dgdPLC.AccessibleDescription = resources.GetString("dgdPLC.AccessibleDescription");
            this.dgdPLC.AccessibleName = resources.GetString("dgdPLC.AccessibleName");
            this.dgdPLC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dgdPLC.Anchor")));
            this.dgdPLC.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgdPLC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dgdPLC.BackgroundImage")));
            this.dgdPLC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdPLC.ButtonWidth = 80;
            this.dgdPLC.CaptionBackColor = System.Drawing.SystemColors.Control;
            this.dgdPLC.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dgdPLC.CaptionFont")));
            this.dgdPLC.ContextMenu = this.cmPLC;
            this.dgdPLC.DataMember = "";
            this.dgdPLC.DataSource = this.dvPLC;
            this.dgdPLC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dgdPLC.Dock")));
            this.dgdPLC.Enabled = ((bool)(resources.GetObject("dgdPLC.Enabled")));
            this.dgdPLC.Font = ((System.Drawing.Font)(resources.GetObject("dgdPLC.Font")));
            this.dgdPLC.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgdPLC.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgdPLC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dgdPLC.ImeMode")));
            this.dgdPLC.Location = ((System.Drawing.Point)(resources.GetObject("dgdPLC.Location")));
            this.dgdPLC.Name = "dgdPLC";
            this.dgdPLC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dgdPLC.RightToLeft")));
            this.dgdPLC.Size = ((System.Drawing.Size)(resources.GetObject("dgdPLC.Size")));
            this.dgdPLC.TabIndex = ((int)(resources.GetObject("dgdPLC.TabIndex")));
            this.dgdPLC.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dgtsPLC});
            this.tt.SetToolTip(this.dgdPLC, resources.GetString("dgdPLC.ToolTip"));
            this.dgdPLC.Visible = ((bool)(resources.GetObject("dgdPLC.Visible")));
            this.dgdPLC.DeleteButtonClick += new System.ComponentModel.CancelEventHandler(this.PLCDeleteButtonClick);
            // 
            // cmPLC
            // 
            this.cmPLC.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miDelete});
            this.cmPLC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmPLC.RightToLeft")));
            // 
            // miDelete
            // 
            this.miDelete.Enabled = ((bool)(resources.GetObject("miDelete.Enabled")));
            this.miDelete.Index = 0;
            this.miDelete.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miDelete.Shortcut")));
            this.miDelete.ShowShortcut = ((bool)(resources.GetObject("miDelete.ShowShortcut")));
            this.miDelete.Text = resources.GetString("miDelete.Text");
            this.miDelete.Visible = ((bool)(resources.GetObject("miDelete.Visible")));
            this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
            // 
            // dvPLC
            // 
            this.dvPLC.AllowDelete = false;
            this.dvPLC.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.dvPLC_ListChanged);
            // 
            // dgtsPLC
            // 
            this.dgtsPLC.DataGrid = this.dgdPLC;
            this.dgtsPLC.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgtbcMachineName,
            this.dgtbcSummary});
            this.dgtsPLC.HeaderFont = ((System.Drawing.Font)(resources.GetObject("dgtsPLC.HeaderFont")));
            this.dgtsPLC.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgtsPLC.MappingName = "ConnectPLC";
            this.dgtsPLC.PreferredColumnWidth = ((int)(resources.GetObject("dgtsPLC.PreferredColumnWidth")));
            this.dgtsPLC.PreferredRowHeight = ((int)(resources.GetObject("dgtsPLC.PreferredRowHeight")));
            this.dgtsPLC.RowHeaderWidth = ((int)(resources.GetObject("dgtsPLC.RowHeaderWidth")));
            // 
            // dgtbcMachineName
            // 
            this.dgtbcMachineName.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgtbcMachineName.Alignment")));
            this.dgtbcMachineName.Format = "";
            this.dgtbcMachineName.FormatInfo = null;
            this.dgtbcMachineName.HeaderText = resources.GetString("dgtbcMachineName.HeaderText");
            this.dgtbcMachineName.MappingName = resources.GetString("dgtbcMachineName.MappingName");
            this.dgtbcMachineName.NullText = resources.GetString("dgtbcMachineName.NullText");
            this.dgtbcMachineName.Width = ((int)(resources.GetObject("dgtbcMachineName.Width")));
            // 
            // dgtbcSummary
            // 
            this.dgtbcSummary.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgtbcSummary.Alignment")));
            this.dgtbcSummary.Format = "";
            this.dgtbcSummary.FormatInfo = null;
            this.dgtbcSummary.HeaderText = resources.GetString("dgtbcSummary.HeaderText");
            this.dgtbcSummary.MappingName = resources.GetString("dgtbcSummary.MappingName");
            this.dgtbcSummary.NullText = resources.GetString("dgtbcSummary.NullText");
            this.dgtbcSummary.Width = ((int)(resources.GetObject("dgtbcSummary.Width")));
            // 
            // cbPort
            // 
            this.cbPort.AccessibleDescription = resources.GetString("cbPort.AccessibleDescription");
            this.cbPort.AccessibleName = resources.GetString("cbPort.AccessibleName");
            this.cbPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbPort.Anchor")));
            this.cbPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbPort.BackgroundImage")));
            this.cbPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbPort.Dock")));
            this.cbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPort.Enabled = ((bool)(resources.GetObject("cbPort.Enabled")));
            this.cbPort.Font = ((System.Drawing.Font)(resources.GetObject("cbPort.Font")));
            this.cbPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbPort.ImeMode")));
            this.cbPort.IntegralHeight = ((bool)(resources.GetObject("cbPort.IntegralHeight")));
            this.cbPort.ItemHeight = ((int)(resources.GetObject("cbPort.ItemHeight")));
            this.cbPort.Location = ((System.Drawing.Point)(resources.GetObject("cbPort.Location")));
            this.cbPort.MaxDropDownItems = ((int)(resources.GetObject("cbPort.MaxDropDownItems")));
            this.cbPort.MaxLength = ((int)(resources.GetObject("cbPort.MaxLength")));
            this.cbPort.Name = "cbPort";
            this.cbPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbPort.RightToLeft")));
            this.cbPort.Size = ((System.Drawing.Size)(resources.GetObject("cbPort.Size")));
            this.cbPort.TabIndex = ((int)(resources.GetObject("cbPort.TabIndex")));
            this.cbPort.Text = resources.GetString("cbPort.Text");
            this.tt.SetToolTip(this.cbPort, resources.GetString("cbPort.ToolTip"));
            this.cbPort.Visible = ((bool)(resources.GetObject("cbPort.Visible")));
            this.cbPort.SelectedValueChanged += new System.EventHandler(this.cbPort_SelectedValueChanged);
            this.cbPort.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            this.cbPort.DropDown += new System.EventHandler(this.cbPort_DropDown);
            // 
            // lblPort
            // 
            this.lblPort.AccessibleDescription = resources.GetString("lblPort.AccessibleDescription");
            this.lblPort.AccessibleName = resources.GetString("lblPort.AccessibleName");
            this.lblPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPort.Anchor")));
            this.lblPort.AutoSize = ((bool)(resources.GetObject("lblPort.AutoSize")));
            this.lblPort.BackColor = System.Drawing.Color.Silver;
            this.lblPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPort.Dock")));
            this.lblPort.Enabled = ((bool)(resources.GetObject("lblPort.Enabled")));
            this.lblPort.Font = ((System.Drawing.Font)(resources.GetObject("lblPort.Font")));
            this.lblPort.Image = ((System.Drawing.Image)(resources.GetObject("lblPort.Image")));
            this.lblPort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPort.ImageAlign")));
            this.lblPort.ImageIndex = ((int)(resources.GetObject("lblPort.ImageIndex")));
            this.lblPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPort.ImeMode")));
            this.lblPort.Location = ((System.Drawing.Point)(resources.GetObject("lblPort.Location")));
            this.lblPort.Name = "lblPort";
            this.lblPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPort.RightToLeft")));
            this.lblPort.Size = ((System.Drawing.Size)(resources.GetObject("lblPort.Size")));
            this.lblPort.TabIndex = ((int)(resources.GetObject("lblPort.TabIndex")));
            this.lblPort.Text = resources.GetString("lblPort.Text");
            this.lblPort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPort.TextAlign")));
            this.tt.SetToolTip(this.lblPort, resources.GetString("lblPort.ToolTip"));
            this.lblPort.Visible = ((bool)(resources.GetObject("lblPort.Visible")));
            // 
            // cbDriverList
            // 
            this.cbDriverList.AccessibleDescription = resources.GetString("cbDriverList.AccessibleDescription");
            this.cbDriverList.AccessibleName = resources.GetString("cbDriverList.AccessibleName");
            this.cbDriverList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbDriverList.Anchor")));
            this.cbDriverList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbDriverList.BackgroundImage")));
            this.cbDriverList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbDriverList.Dock")));
            this.cbDriverList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDriverList.DropDownWidth = 180;
            this.cbDriverList.Enabled = ((bool)(resources.GetObject("cbDriverList.Enabled")));
            this.cbDriverList.Font = ((System.Drawing.Font)(resources.GetObject("cbDriverList.Font")));
            this.cbDriverList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbDriverList.ImeMode")));
            this.cbDriverList.IntegralHeight = ((bool)(resources.GetObject("cbDriverList.IntegralHeight")));
            this.cbDriverList.ItemHeight = ((int)(resources.GetObject("cbDriverList.ItemHeight")));
            this.cbDriverList.Location = ((System.Drawing.Point)(resources.GetObject("cbDriverList.Location")));
            this.cbDriverList.MaxDropDownItems = ((int)(resources.GetObject("cbDriverList.MaxDropDownItems")));
            this.cbDriverList.MaxLength = ((int)(resources.GetObject("cbDriverList.MaxLength")));
            this.cbDriverList.Name = "cbDriverList";
            this.cbDriverList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbDriverList.RightToLeft")));
            this.cbDriverList.Size = ((System.Drawing.Size)(resources.GetObject("cbDriverList.Size")));
            this.cbDriverList.TabIndex = ((int)(resources.GetObject("cbDriverList.TabIndex")));
            this.cbDriverList.Text = resources.GetString("cbDriverList.Text");
            this.tt.SetToolTip(this.cbDriverList, resources.GetString("cbDriverList.ToolTip"));
            this.cbDriverList.Visible = ((bool)(resources.GetObject("cbDriverList.Visible")));
            this.cbDriverList.DropDown += new System.EventHandler(this.cbDriverList_DropDown);
            this.cbDriverList.SelectedValueChanged += new System.EventHandler(this.cbDriverList_SelectedValueChanged);
            // 
            // lblDriverList
            // 
            this.lblDriverList.AccessibleDescription = resources.GetString("lblDriverList.AccessibleDescription");
            this.lblDriverList.AccessibleName = resources.GetString("lblDriverList.AccessibleName");
            this.lblDriverList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDriverList.Anchor")));
            this.lblDriverList.AutoSize = ((bool)(resources.GetObject("lblDriverList.AutoSize")));
            this.lblDriverList.BackColor = System.Drawing.Color.Silver;
            this.lblDriverList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDriverList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDriverList.Dock")));
            this.lblDriverList.Enabled = ((bool)(resources.GetObject("lblDriverList.Enabled")));
            this.lblDriverList.Font = ((System.Drawing.Font)(resources.GetObject("lblDriverList.Font")));
            this.lblDriverList.Image = ((System.Drawing.Image)(resources.GetObject("lblDriverList.Image")));
            this.lblDriverList.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDriverList.ImageAlign")));
            this.lblDriverList.ImageIndex = ((int)(resources.GetObject("lblDriverList.ImageIndex")));
            this.lblDriverList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDriverList.ImeMode")));
            this.lblDriverList.Location = ((System.Drawing.Point)(resources.GetObject("lblDriverList.Location")));
            this.lblDriverList.Name = "lblDriverList";
            this.lblDriverList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDriverList.RightToLeft")));
            this.lblDriverList.Size = ((System.Drawing.Size)(resources.GetObject("lblDriverList.Size")));
            this.lblDriverList.TabIndex = ((int)(resources.GetObject("lblDriverList.TabIndex")));
            this.lblDriverList.Text = resources.GetString("lblDriverList.Text");
            this.lblDriverList.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDriverList.TextAlign")));
            this.tt.SetToolTip(this.lblDriverList, resources.GetString("lblDriverList.ToolTip"));
            this.lblDriverList.Visible = ((bool)(resources.GetObject("lblDriverList.Visible")));
            // 
            // cbMaker
            // 
            this.cbMaker.AccessibleDescription = resources.GetString("cbMaker.AccessibleDescription");
            this.cbMaker.AccessibleName = resources.GetString("cbMaker.AccessibleName");
            this.cbMaker.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbMaker.Anchor")));
            this.cbMaker.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbMaker.BackgroundImage")));
            this.cbMaker.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbMaker.Dock")));
            this.cbMaker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaker.DropDownWidth = 180;
            this.cbMaker.Enabled = ((bool)(resources.GetObject("cbMaker.Enabled")));
            this.cbMaker.Font = ((System.Drawing.Font)(resources.GetObject("cbMaker.Font")));
            this.cbMaker.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbMaker.ImeMode")));
            this.cbMaker.IntegralHeight = ((bool)(resources.GetObject("cbMaker.IntegralHeight")));
            this.cbMaker.ItemHeight = ((int)(resources.GetObject("cbMaker.ItemHeight")));
            this.cbMaker.Location = ((System.Drawing.Point)(resources.GetObject("cbMaker.Location")));
            this.cbMaker.MaxDropDownItems = ((int)(resources.GetObject("cbMaker.MaxDropDownItems")));
            this.cbMaker.MaxLength = ((int)(resources.GetObject("cbMaker.MaxLength")));
            this.cbMaker.Name = "cbMaker";
            this.cbMaker.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbMaker.RightToLeft")));
            this.cbMaker.Size = ((System.Drawing.Size)(resources.GetObject("cbMaker.Size")));
            this.cbMaker.TabIndex = ((int)(resources.GetObject("cbMaker.TabIndex")));
            this.cbMaker.Text = resources.GetString("cbMaker.Text");
            this.tt.SetToolTip(this.cbMaker, resources.GetString("cbMaker.ToolTip"));
            this.cbMaker.Visible = ((bool)(resources.GetObject("cbMaker.Visible")));
            this.cbMaker.DropDown += new System.EventHandler(this.cbMaker_DropDown);
            this.cbMaker.SelectedValueChanged += new System.EventHandler(this.cbMaker_SelectedValueChanged);
            // 
            // lblMaker
            // 
            this.lblMaker.AccessibleDescription = resources.GetString("lblMaker.AccessibleDescription");
            this.lblMaker.AccessibleName = resources.GetString("lblMaker.AccessibleName");
            this.lblMaker.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMaker.Anchor")));
            this.lblMaker.AutoSize = ((bool)(resources.GetObject("lblMaker.AutoSize")));
            this.lblMaker.BackColor = System.Drawing.Color.Silver;
            this.lblMaker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMaker.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMaker.Dock")));
            this.lblMaker.Enabled = ((bool)(resources.GetObject("lblMaker.Enabled")));
            this.lblMaker.Font = ((System.Drawing.Font)(resources.GetObject("lblMaker.Font")));
            this.lblMaker.Image = ((System.Drawing.Image)(resources.GetObject("lblMaker.Image")));
            this.lblMaker.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMaker.ImageAlign")));
            this.lblMaker.ImageIndex = ((int)(resources.GetObject("lblMaker.ImageIndex")));
            this.lblMaker.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMaker.ImeMode")));
            this.lblMaker.Location = ((System.Drawing.Point)(resources.GetObject("lblMaker.Location")));
            this.lblMaker.Name = "lblMaker";
            this.lblMaker.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMaker.RightToLeft")));
            this.lblMaker.Size = ((System.Drawing.Size)(resources.GetObject("lblMaker.Size")));
            this.lblMaker.TabIndex = ((int)(resources.GetObject("lblMaker.TabIndex")));
            this.lblMaker.Text = resources.GetString("lblMaker.Text");
            this.lblMaker.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMaker.TextAlign")));
            this.tt.SetToolTip(this.lblMaker, resources.GetString("lblMaker.ToolTip"));
            this.lblMaker.Visible = ((bool)(resources.GetObject("lblMaker.Visible")));
            // 
            // nudEXTENDED_CHG_ASCI
            // 
            this.nudEXTENDED_CHG_ASCI.AccessibleDescription = resources.GetString("nudEXTENDED_CHG_ASCI.AccessibleDescription");
            this.nudEXTENDED_CHG_ASCI.AccessibleName = resources.GetString("nudEXTENDED_CHG_ASCI.AccessibleName");
            this.nudEXTENDED_CHG_ASCI.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudEXTENDED_CHG_ASCI.Anchor")));
            this.nudEXTENDED_CHG_ASCI.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudEXTENDED_CHG_ASCI.Dock")));
            this.nudEXTENDED_CHG_ASCI.Enabled = ((bool)(resources.GetObject("nudEXTENDED_CHG_ASCI.Enabled")));
            this.nudEXTENDED_CHG_ASCI.Font = ((System.Drawing.Font)(resources.GetObject("nudEXTENDED_CHG_ASCI.Font")));
            this.nudEXTENDED_CHG_ASCI.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudEXTENDED_CHG_ASCI.ImeMode")));
            this.nudEXTENDED_CHG_ASCI.Location = ((System.Drawing.Point)(resources.GetObject("nudEXTENDED_CHG_ASCI.Location")));
            this.nudEXTENDED_CHG_ASCI.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nudEXTENDED_CHG_ASCI.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudEXTENDED_CHG_ASCI.Name = "nudEXTENDED_CHG_ASCI";
            this.nudEXTENDED_CHG_ASCI.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudEXTENDED_CHG_ASCI.RightToLeft")));
            this.nudEXTENDED_CHG_ASCI.Size = ((System.Drawing.Size)(resources.GetObject("nudEXTENDED_CHG_ASCI.Size")));
            this.nudEXTENDED_CHG_ASCI.TabIndex = ((int)(resources.GetObject("nudEXTENDED_CHG_ASCI.TabIndex")));
            this.nudEXTENDED_CHG_ASCI.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudEXTENDED_CHG_ASCI.TextAlign")));
            this.nudEXTENDED_CHG_ASCI.ThousandsSeparator = ((bool)(resources.GetObject("nudEXTENDED_CHG_ASCI.ThousandsSeparator")));
            this.tt.SetToolTip(this.nudEXTENDED_CHG_ASCI, resources.GetString("nudEXTENDED_CHG_ASCI.ToolTip"));
            this.nudEXTENDED_CHG_ASCI.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudEXTENDED_CHG_ASCI.UpDownAlign")));
            this.nudEXTENDED_CHG_ASCI.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudEXTENDED_CHG_ASCI.Visible = ((bool)(resources.GetObject("nudEXTENDED_CHG_ASCI.Visible")));
            this.nudEXTENDED_CHG_ASCI.NumberChanged += new System.EventHandler(this.nudEXTENDED_CHG_ASCI_NumberChanged);
            this.nudEXTENDED_CHG_ASCI.Validated += new System.EventHandler(this.nudEXTENDED_CHG_ASCI_Validated);
            this.nudEXTENDED_CHG_ASCI.ValueChanged += new System.EventHandler(this.nudEXTENDED_CHG_ASCI_ValueChanged);
            // 
            // lblEXTENDED_CHG_ASCI
            // 
            this.lblEXTENDED_CHG_ASCI.AccessibleDescription = resources.GetString("lblEXTENDED_CHG_ASCI.AccessibleDescription");
            this.lblEXTENDED_CHG_ASCI.AccessibleName = resources.GetString("lblEXTENDED_CHG_ASCI.AccessibleName");
            this.lblEXTENDED_CHG_ASCI.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEXTENDED_CHG_ASCI.Anchor")));
            this.lblEXTENDED_CHG_ASCI.AutoSize = ((bool)(resources.GetObject("lblEXTENDED_CHG_ASCI.AutoSize")));
            this.lblEXTENDED_CHG_ASCI.BackColor = System.Drawing.Color.Silver;
            this.lblEXTENDED_CHG_ASCI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEXTENDED_CHG_ASCI.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEXTENDED_CHG_ASCI.Dock")));
            this.lblEXTENDED_CHG_ASCI.Enabled = ((bool)(resources.GetObject("lblEXTENDED_CHG_ASCI.Enabled")));
            this.lblEXTENDED_CHG_ASCI.Font = ((System.Drawing.Font)(resources.GetObject("lblEXTENDED_CHG_ASCI.Font")));
            this.lblEXTENDED_CHG_ASCI.Image = ((System.Drawing.Image)(resources.GetObject("lblEXTENDED_CHG_ASCI.Image")));
            this.lblEXTENDED_CHG_ASCI.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEXTENDED_CHG_ASCI.ImageAlign")));
            this.lblEXTENDED_CHG_ASCI.ImageIndex = ((int)(resources.GetObject("lblEXTENDED_CHG_ASCI.ImageIndex")));
            this.lblEXTENDED_CHG_ASCI.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEXTENDED_CHG_ASCI.ImeMode")));
            this.lblEXTENDED_CHG_ASCI.Location = ((System.Drawing.Point)(resources.GetObject("lblEXTENDED_CHG_ASCI.Location")));
            this.lblEXTENDED_CHG_ASCI.Name = "lblEXTENDED_CHG_ASCI";
            this.lblEXTENDED_CHG_ASCI.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEXTENDED_CHG_ASCI.RightToLeft")));
            this.lblEXTENDED_CHG_ASCI.Size = ((System.Drawing.Size)(resources.GetObject("lblEXTENDED_CHG_ASCI.Size")));
            this.lblEXTENDED_CHG_ASCI.TabIndex = ((int)(resources.GetObject("lblEXTENDED_CHG_ASCI.TabIndex")));
            this.lblEXTENDED_CHG_ASCI.Text = resources.GetString("lblEXTENDED_CHG_ASCI.Text");
            this.lblEXTENDED_CHG_ASCI.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEXTENDED_CHG_ASCI.TextAlign")));
            this.tt.SetToolTip(this.lblEXTENDED_CHG_ASCI, resources.GetString("lblEXTENDED_CHG_ASCI.ToolTip"));
            this.lblEXTENDED_CHG_ASCI.Visible = ((bool)(resources.GetObject("lblEXTENDED_CHG_ASCI.Visible")));
            // 
            // lblMAX
            // 
            this.lblMAX.AccessibleDescription = resources.GetString("lblMAX.AccessibleDescription");
            this.lblMAX.AccessibleName = resources.GetString("lblMAX.AccessibleName");
            this.lblMAX.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMAX.Anchor")));
            this.lblMAX.AutoSize = ((bool)(resources.GetObject("lblMAX.AutoSize")));
            this.lblMAX.BackColor = System.Drawing.Color.Silver;
            this.lblMAX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMAX.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMAX.Dock")));
            this.lblMAX.Enabled = ((bool)(resources.GetObject("lblMAX.Enabled")));
            this.lblMAX.Font = ((System.Drawing.Font)(resources.GetObject("lblMAX.Font")));
            this.lblMAX.Image = ((System.Drawing.Image)(resources.GetObject("lblMAX.Image")));
            this.lblMAX.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMAX.ImageAlign")));
            this.lblMAX.ImageIndex = ((int)(resources.GetObject("lblMAX.ImageIndex")));
            this.lblMAX.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMAX.ImeMode")));
            this.lblMAX.Location = ((System.Drawing.Point)(resources.GetObject("lblMAX.Location")));
            this.lblMAX.Name = "lblMAX";
            this.lblMAX.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMAX.RightToLeft")));
            this.lblMAX.Size = ((System.Drawing.Size)(resources.GetObject("lblMAX.Size")));
            this.lblMAX.TabIndex = ((int)(resources.GetObject("lblMAX.TabIndex")));
            this.lblMAX.Text = resources.GetString("lblMAX.Text");
            this.lblMAX.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMAX.TextAlign")));
            this.tt.SetToolTip(this.lblMAX, resources.GetString("lblMAX.ToolTip"));
            this.lblMAX.Visible = ((bool)(resources.GetObject("lblMAX.Visible")));
            // 
            // lblMAXPLC
            // 
            this.lblMAXPLC.AccessibleDescription = resources.GetString("lblMAXPLC.AccessibleDescription");
            this.lblMAXPLC.AccessibleName = resources.GetString("lblMAXPLC.AccessibleName");
            this.lblMAXPLC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMAXPLC.Anchor")));
            this.lblMAXPLC.AutoSize = ((bool)(resources.GetObject("lblMAXPLC.AutoSize")));
            this.lblMAXPLC.BackColor = System.Drawing.SystemColors.Control;
            this.lblMAXPLC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMAXPLC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMAXPLC.Dock")));
            this.lblMAXPLC.Enabled = ((bool)(resources.GetObject("lblMAXPLC.Enabled")));
            this.lblMAXPLC.Font = ((System.Drawing.Font)(resources.GetObject("lblMAXPLC.Font")));
            this.lblMAXPLC.Image = ((System.Drawing.Image)(resources.GetObject("lblMAXPLC.Image")));
            this.lblMAXPLC.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMAXPLC.ImageAlign")));
            this.lblMAXPLC.ImageIndex = ((int)(resources.GetObject("lblMAXPLC.ImageIndex")));
            this.lblMAXPLC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMAXPLC.ImeMode")));
            this.lblMAXPLC.Location = ((System.Drawing.Point)(resources.GetObject("lblMAXPLC.Location")));
            this.lblMAXPLC.Name = "lblMAXPLC";
            this.lblMAXPLC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMAXPLC.RightToLeft")));
            this.lblMAXPLC.Size = ((System.Drawing.Size)(resources.GetObject("lblMAXPLC.Size")));
            this.lblMAXPLC.TabIndex = ((int)(resources.GetObject("lblMAXPLC.TabIndex")));
            this.lblMAXPLC.Text = resources.GetString("lblMAXPLC.Text");
            this.lblMAXPLC.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMAXPLC.TextAlign")));
            this.tt.SetToolTip(this.lblMAXPLC, resources.GetString("lblMAXPLC.ToolTip"));
            this.lblMAXPLC.Visible = ((bool)(resources.GetObject("lblMAXPLC.Visible")));
            // 
            // btnPort
            // 
            this.btnPort.AccessibleDescription = resources.GetString("btnPort.AccessibleDescription");
            this.btnPort.AccessibleName = resources.GetString("btnPort.AccessibleName");
            this.btnPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnPort.Anchor")));
            this.btnPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPort.BackgroundImage")));
            this.btnPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnPort.Dock")));
            this.btnPort.Enabled = ((bool)(resources.GetObject("btnPort.Enabled")));
            this.btnPort.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnPort.FlatStyle")));
            this.btnPort.Font = ((System.Drawing.Font)(resources.GetObject("btnPort.Font")));
            this.btnPort.Image = ((System.Drawing.Image)(resources.GetObject("btnPort.Image")));
            this.btnPort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPort.ImageAlign")));
            this.btnPort.ImageIndex = ((int)(resources.GetObject("btnPort.ImageIndex")));
            this.btnPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnPort.ImeMode")));
            this.btnPort.Location = ((System.Drawing.Point)(resources.GetObject("btnPort.Location")));
            this.btnPort.Name = "btnPort";
            this.btnPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnPort.RightToLeft")));
            this.btnPort.Size = ((System.Drawing.Size)(resources.GetObject("btnPort.Size")));
            this.btnPort.TabIndex = ((int)(resources.GetObject("btnPort.TabIndex")));
            this.btnPort.Text = resources.GetString("btnPort.Text");
            this.btnPort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPort.TextAlign")));
            this.tt.SetToolTip(this.btnPort, resources.GetString("btnPort.ToolTip"));
            this.btnPort.Visible = ((bool)(resources.GetObject("btnPort.Visible")));
            this.btnPort.Click += new System.EventHandler(this.btnPort_Click);
            // 
            // PLCGroupEditControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.btnPort);
            this.Controls.Add(this.lblMAXPLC);
            this.Controls.Add(this.lblMAX);
            this.Controls.Add(this.nudEXTENDED_CHG_ASCI);
            this.Controls.Add(this.lblEXTENDED_CHG_ASCI);
            this.Controls.Add(this.dgdPLC);
            this.Controls.Add(this.cbPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.cbDriverList);
            this.Controls.Add(this.lblDriverList);
            this.Controls.Add(this.cbMaker);
            this.Controls.Add(this.lblMaker);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PLCGroupForAGP";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.dgdPLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMakerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvDriverList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEXTENDED_CHG_ASCI)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region event handler.

        #region data edit.

        /// <summary>
		/// The event handler for when selected item of the maker has changed.
		/// Change a contents of the control depending on it.
		/// </summary>
		private void cbMaker_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if( m_db.Row == null ||
                sp == null || sp.StoringDataBase)
			{
				return;
			}

			//If lock is acquired it begins processing.
			//Events raised while another setting is in progress are ignored.
			if (lckCtrlSetting.CheckLock() == false)
				return;

			//Row is selected.
			if( m_db.Row != null &&
                cbMaker.SelectedValue != null)
			{
                string newSelectMakerName = cbMaker.SelectedValue.ToString();

                // No change if the selected Maker is the same as the older one.
                if (m_MakerName != newSelectMakerName)
                {
                    // DLL name is reset and linking is cut.
                    m_MakerName = newSelectMakerName;
                    // Changing the maker clears the driver name. If that flips the memory-link
                    // mode, ChangeDllName also re-filters and deletes every connect PLC of this
                    // driver.
                    ChangeDllName("");

                    // Rebind the data of related fields.
                    ResumeBinding();

                    // Sends the message that the master PLC type are changed.
                    SendDriverChanged();
                }
			}

            //setting is completed.
			lckCtrlSetting.Unlock();
		}

		/// <summary>
		/// the driver combo box's(get) event handler when value is changed.
		/// set value on each case which are related on the driver.
		/// </summary>
		/// <param name="sender">control object;</param>
		/// <param name="e">event argument;</param>
		private void cbDriverList_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if( m_db.Row == null ||
                sp == null || sp.StoringDataBase)
			{
				return;
			}

			//If lock is acquired it begins processing.
			//Events raised while another setting is in progress are ignored.
			if (lckCtrlSetting.CheckLock() == false)
				return;

			//value checking.
			string strDriverName =
				ObsaTia.Class.TableManager.GetStringValue( cbDriverList.SelectedValue );

            // Judgement of range of change.
            if (strDriverName != m_db.ProtoclDriverDLLName)
            {
                // If a software PLC is selected as the PLC type,
                //                                         the warning is output,
                // and processing is finished without modifying it in prior PLC type return.
                if (ObsaTia.Class.UnManageDLLCaller.IsSoftPLC(strDriverName))
                {
                    ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.SMK.PLCType, APSTEnv.SMK.DradeVia_Thema_NotUse_SoftwarePLC);

                    // Putting the previous driver back re-raises SelectedValueChanged. The lock is
                    // still held here, so that nested call returns at CheckLock and does not
                    // repeat this handling.
                    cbDriverList.SelectedValue = m_db.ProtoclDriverDLLName;

                    //setting is completed.
                    lckCtrlSetting.Unlock();
                    return;
                }

                // Data is set to database.
                ChangeDllName(strDriverName);

                //It is the change which have specified the PLC type name. 
                if (strDriverName != "")
                {
                    // Extended mode changed.
                    m_db.EXTENDED_CHG_ASCI 
                        = ObsaTia.Class.T_PLCList.GetStringMode(m_db.ProtoclDriverDLLName, (byte)1);

                    // The default port of the driver is selected.
                    m_db.PortType
                        = (short)ObsaTia.Class.T_PLCList.GetDefultPort(m_db.ProtoclDriverDLLName);

                    // Initialize port content.
                    ResetPortData();
                    // A new driver starts from the plain port list. The Shift-extended entries
                    // must be requested again.
                    m_PortListExtendMode = false;

                    // Rebind the data of related fields.
                    ResumeBinding();

                    // Sends the message that the master PLC type are changed.
                    SendDriverChanged();
                }
            }

			//setting is completed.
			lckCtrlSetting.Unlock();
		}

		/// <summary>
		/// Extends the port list when the drop down is opened while the Shift key is held.
		/// </summary>
		/// <param name="sender">control object;</param>
		/// <param name="e">event argument;</param>
		private void cbPort_DropDown(object sender, System.EventArgs e)
		{
			bool isShiftPressed = ( Control.ModifierKeys & Keys.Shift ) != 0;

			if( isShiftPressed && !m_PortListExtendMode )
			{
				m_PortListExtendMode = true;
				ObsaTia.Class.T_PLCList.AddExtendPort( m_tPort , m_db.ProtoclDriverDLLName );
			}
		}

		/// <summary>
		/// It is an event handler of the port combination box.
        /// Port combo value changes , change the other controls
        /// to reflect a port change.
		/// </summary>
		private void cbPort_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if( m_db.Row == null ||
                sp == null || sp.StoringDataBase)
			{
				return;
			}

			//If lock is acquired it begins processing.
			//Events raised while another setting is in progress are ignored.
			if (lckCtrlSetting.CheckLock() == false)
				return;

            // value checking.
            object val = cbPort.SelectedValue;
            // A null selection is mapped to -1, the "no port" value that ResumeBinding,
            // ResetPortData and ResetMachineInfo test for.
            short strPort = val == null ? (short)-1 : (short)val;

            // Judgement of range of change.
            if (strPort != m_db.PortType)
            {
                // Data is set to database.
                m_db.PortType = strPort;

                // The control related with communication is restored to
                // the condition in the port.
                ResetPortData();

                // Rebind the data of related fields.
                ResumeBinding();
            }


            //setting is completed.
			lckCtrlSetting.Unlock();
		}

		/// <summary>
		/// the connect PLC's event handler that changing list.
        /// add , change , or delete halfway are involved.
		/// </summary>
		/// <param name="sender">control object;</param>
		/// <param name="e">event argument;</param>
		private void dvPLC_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			if( m_db.Row == null ||
                dvPLC == null ||
                sp == null || sp.StoringDataBase)
			{
				return;
			}

			//If lock is acquired it begins processing.
			if (lckCtrlSetting.CheckLock() == false)
				return;

			//the notice message is sents depending on the kind of the change.
		    switch( e.ListChangedType )
			{
				// NewIndex is the position in the filtered view, so the row is read from dvPLC and
				// not from the underlying table.
				case System.ComponentModel.ListChangedType.ItemAdded:
                    System.Data.DataRow row = dvPLC[e.NewIndex].Row;
                    ObsaTia.Class.T_ConnectPLC dbNewPLC
					    = new ObsaTia.Class.T_ConnectPLC( row );

                    // A row added directly in the grid gets its
                    // connect PLC fields initialized here.
                    if (dbNewPLC.TmpMachineID == 0)
                    {
                        // Default name.
                        dbNewPLC.TmpID                 // ID is temporary zero.
                                        = 0;            
                        dbNewPLC.TmpMachineID          // Master Unique ID.
                                        = sp.m_TmpMan.PlusMachineID();
                        dbNewPLC.TmpNodeID             // Station Unique ID.
                                        = m_db.NodeID;
                        dbNewPLC.TmpConnectNumber      // Communication driver number.
                                        = m_db.ConnectNumber;
                        dbNewPLC.TmpMachineName        // Model name.
                                        = ObsaTia.Class.T_ConnectPLC
                                            .GetDefaultName(sp.m_tConnectPLC);
                        dbNewPLC.TmpPLCID              // Sequential number. 
                                        = 0;
                        dbNewPLC.TmpMachineInfo        // Model information.
                                        = "";

                        // Machine information is set in pertinency to each type.
                        ResetMachineInfo(dbNewPLC);
                    }


					SendPLCAdded( dbNewPLC );
					SetMaxPLCCount();
					break;
				case System.ComponentModel.ListChangedType.ItemChanged:
                    System.Data.DataRow modRow = dvPLC[e.NewIndex].Row;
                    ObsaTia.Class.T_ConnectPLC dbModPLC
						= new ObsaTia.Class.T_ConnectPLC( modRow );
                    SendPLCChanged(dbModPLC);
					break;
				case System.ComponentModel.ListChangedType.ItemDeleted:
					// The maximum count is refreshed before the host is told, so AllowNew already
					// reflects the smaller row count.
					SetMaxPLCCount();
					SendPLCDeleted();
					break;
			}

			//setting is completed.
			lckCtrlSetting.Unlock();
		}

		/// <summary>
		/// the event handler when effective digit count of auxiliary control changes.
		/// </summary>
		/// <param name="sender">control object;</param>
		/// <param name="e">event argument;</param>
		private void nudEXTENDED_CHG_ASCI_NumberChanged(object sender, System.EventArgs e)
		{
			SendDataEdited( e );
		}
		/// <summary>
		/// the event handler when effective digit count of auxiliary control changes.
		/// </summary>
		/// <param name="sender">control object;</param>
		/// <param name="e">event argument;</param>
		private void nudEXTENDED_CHG_ASCI_Validated(object sender, System.EventArgs e)
		{
			// Losing focus commits a value that was typed but not yet pushed through ValueChanged.
			nudEXTENDED_CHG_ASCI_ValueChanged( sender , e );
		}
		/// <summary>
		/// the event handler when effective digit count of auxiliary control changes.
		/// </summary>
		/// <param name="sender">control object;</param>
		/// <param name="e">event argument;</param>
		private void nudEXTENDED_CHG_ASCI_ValueChanged(object sender, System.EventArgs e)
		{
			// Rebinding sets Value under the lock, so that echo is not reported as a user edit.
			if( lckCtrlSetting.CheckLock() == false ) return;

			// The control's range is 1 to 8, so the byte cast fits. Any exception is swallowed,
			// and the lock is still released after the block.
			try
			{
				// The value entered in the control.
				byte val = (byte)nudEXTENDED_CHG_ASCI.Value;
				// The value currently stored.
				byte orgval = m_db.EXTENDED_CHG_ASCI;

				// value checking.
				if( orgval != val )
				{
					// Setting
					m_db.EXTENDED_CHG_ASCI = val;

					SendDataEdited( e );
				}
			}
			catch
			{
			}

			lckCtrlSetting.Unlock();
		}

		/// <summary>
		/// general purpose's event handler of other control.
		/// </summary>
		/// <param name="sender">control object;</param>
		/// <param name="e">event argument;</param>
		private void DataChanged(object sender, System.EventArgs e)
		{
			SendDataEdited( e );
		}

		/// <summary>
		/// The filter of the maker selecting combo box is set at the time of the drop down.
		/// </summary>
		/// <param name="sender">control object;</param>
		/// <param name="e">event argument;</param>
		private void cbMaker_DropDown(object sender, System.EventArgs e)
		{
			if( lckCtrlSetting.CheckLock() == false ) return;

			SetMakerListFilter( false );

			// No maker selected yet.
			if( m_MakerName == "" )
			{
				// With no maker chosen yet, the list stays without a selection after the filter is
				// applied.
				this.cbMaker.SelectedValue = "";
			}

			lckCtrlSetting.Unlock();
		}

		/// <summary>
		/// The filter of the PLC type combo box is set at the time of the drop down.
		/// </summary>
		/// <param name="sender">control object;</param>
		/// <param name="e">event argument;</param>
		private void cbDriverList_DropDown(object sender, System.EventArgs e)
		{
            // This takes the lock unconditionally, unlike the other handlers, so the filter and
            // clear steps always run.
            lckCtrlSetting.Lock();

			SetDriverListFilter( false );

			// No PLC type selected yet.
			if( m_db.ProtoclDriverDLLName == "" )
			{
				// Both Text and SelectedIndex are cleared so the list shows no selection when no
				// driver is stored.
				this.cbDriverList.Text = "";
				this.cbDriverList.SelectedIndex = -1;
			}

            lckCtrlSetting.Unlock();
		}

		/// <summary>
		/// Event handler of the port setting button.
        /// Shows the port setting dialog of the communication driver.
		/// </summary>
		/// <param name="sender">control object;</param>
		/// <param name="e">event argument;</param>
		private void btnPort_Click(object sender, System.EventArgs e)
		{
			// checks the selected communication driver.
			if( m_db.ProtoclDriverDLLName != "" )
			{
				// the communication driver DLL edits the port setting.
				
				string info
					= m_db.ConnectInfo;

				// The driver's port dialog edits a copy through ref, and the result is written
				// back to ConnectInfo only after the dialog returns.
				ObsaTia.Class.APSTManager.MDC.ShowPortGUIControl( (Control)sender , m_db.ProtoclDriverDLLName , m_db.PortType , ref info );

				m_db.ConnectInfo
					= info;
			}
		}

		#region DataGrid edit.

		/// <summary>
		/// It is an event handler with machine name of connecting PLC.
		/// Exclude some letter of.
		/// </summary>
		/// <param name="sender">control object;</param>
		/// <param name="e">event argument;</param>
		private void MachineName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			for (int iCnt=0;iCnt<ObsaTia.Data.StringOperator.ProhibitionChar.Length;iCnt++)
			{
				if(e.KeyChar==ObsaTia.Data.StringOperator.ProhibitionChar[iCnt]){
					e.Handled=true;
					break;
				}
			}
			// Edited is raised for every key press, including a rejected prohibited character.
			SendDataEdited( new System.EventArgs() );
		}

		/// <summary>
		/// the connect PLC event handler that delete the machine name.
		/// </summary>
		/// <param name="sender">control object;</param>
		/// <param name="e">event argument;</param>
		private void MachineName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == System.Windows.Forms.Keys.Delete )
			{
				SendDataEdited( new System.EventArgs() );
			}
			return;
		}

		/// <summary>
		/// the connect PLC event handler of selecting model contents summary button.
		/// </summary>
		/// <param name="sender">control object;</param>
		/// <param name="e">event argument;</param>
		private void PLCSummaryButton_Click(object sender, System.EventArgs e)
		{
			// current row.
            int rowIndex = dgdPLC.CurrentRowIndex;
            if (sender == dgdPLC)
            {
                rowIndex = DradeVia.Station.PLCGroupForAGP.SummaryRowClicked(dgdPLC, dgtbcSummary, dvPLC.Count, (MouseEventArgs)e);
                if (rowIndex < 0)
                {
                    return;
                }
            }

            // Repeated requests on the same row within a short time are ignored.
            if (SummaryEntryChecker.Check(400000, rowIndex)
                && m_db.ProtoclDriverDLLName != null
                && m_db.PortType != -1
                )
            {

                // Machine information is taken out.
                DataRowView dvr = dvPLC[rowIndex];
			    ObsaTia.Class.T_ConnectPLC dbPLC
				    = new ObsaTia.Class.T_ConnectPLC( dvr.Row );

                // PLC model information is reset.
                int model = dbPLC.TmpMODEL;
                // Rows whose model is a tag PLC type get no machine dialog.
                if (!ObsaTia.Class.APSTManager.MDC.IsTagPLCType(
                                                m_db.ProtoclDriverDLLName,
                                                (ushort)model,
                                                sp.m_db.NodeTypeEx,
                                                sp.m_db.TagDataID))
                {
                    string modelInfo
                        = dbPLC.TmpMachineInfo;
                    string communicateInfo
                        = m_db.ConnectInfo;
                    string modelSummary = "";
                    string extFile = m_db.ExtFile;
                    int extFileID = m_db.ExtFileID;
				    // Submitted in communication driver DLL.
                    if (ObsaTia.Class.APSTManager.MDC.ShowMachineGUIControl(
                                    (Control)sender,
                                    m_db.ProtoclDriverDLLName,
                                    m_db.PortType,
                                    communicateInfo,
                                    ref model,
                                    ref modelInfo,
                                    ref modelSummary,
                                    ref extFile,
                                    ref extFileID,
                                    sp.m_db.NodeTypeEx,
                                    sp.m_db.TagDataID))
                    {
                        // Grid and row edits are opened around the field writes, so the summary
                        // cell shows the new text once EndEdit commits.
                        dgdPLC.BeginEdit(this.dgtbcSummary, rowIndex);
					    dvr.BeginEdit();

					    m_db.ConnectInfo
						    = communicateInfo;
					    m_db.ExtFile
						    = extFile;
					    m_db.ExtFileID
						    = extFileID;
					    dbPLC.TmpMODEL
						    = model;
					    dbPLC.TmpMachineInfo
						    = modelInfo;
					    dbPLC.TmpMachineSummary
						    = modelSummary;

					    dvr.EndEdit();
                        dgdPLC.EndEdit(this.dgtbcSummary, rowIndex, false);

                        // View the TmpTables changes. (To avoid temporary save file loss.)
                        sp.m_tConnectPLC.AcceptChanges();

                        // Sends a notification that connect PLC changed.
					    SendPLCChanged( dbPLC );
				    }

                    // keeps the operating time.
                    SummaryEntryChecker.Touch(rowIndex);
                }
            }
        }

        /// <summary>
        /// It is an event handler with summary contents of connecting PLC.
        /// Exclude some letter of.
        /// </summary>
        /// <param name="sender">control object;</param>
        /// <param name="e">event argument;</param>
        private void Summary_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The summary column cannot be typed into. It is changed only through the machine
            // dialog opened on a click of the cell.
            e.Handled = true;
        }

        /// <summary>
		/// the connect PLC event handler that delete the machine name.
		/// </summary>
		/// <param name="sender">control object;</param>
		/// <param name="e">event argument;</param>
		private void Summary_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == System.Windows.Forms.Keys.Delete )
			{
				e.Handled = true;
			}
			return;
		}

		#endregion

		#endregion

		#region data delete.

        /// <summary>
		/// the connect PLC event handler of the connect PLC delete.
		/// This event handler is called when the context menu is selecting delete.
		/// </summary>
		/// <param name="sender">control object;</param>
		/// <param name="e">event argument;</param>
		private void miDelete_Click(object sender, System.EventArgs e)
		{
			System.ComponentModel.CancelEventArgs arg 
				= new CancelEventArgs( false );

			PLCDeleteButtonClick( dgdPLC , arg );
		}

		/// <summary>
		/// the connect PLC event handler of the connect PLC delete.
		/// </summary>
		/// <param name="sender">control object;</param>
		/// <param name="e">event argument;</param>
		private void PLCDeleteButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ObsaTia.Controls.DataGridWithDelete dg = (ObsaTia.Controls.DataGridWithDelete)sender;
			DataView dv = (DataView)dg.DataSource;

            bool omissionSign = false;
            // In addition, the model name being displayed is collected.
            string deleteName = "";

            // delete columns checks a selected model name.
            ArrayList arDataRows = new System.Collections.ArrayList();
            for (int cnt = 0; cnt < dv.Count; cnt++)
            {
                if (dg.IsSelected(cnt))
                {
                    // At most ten names are listed, followed by one "etc..." line. For example, 12
                    // selected rows give 10 names and "etc...".
                    if (arDataRows.Count < 10)
                    {
                        deleteName += dv[cnt].Row[(int)ObsaTia.Class.ConnectPLCColumn.MachineName].ToString() + "\n";
                    }
                    else if (omissionSign == false)
                    {
                        deleteName += "etc...\n";
                        omissionSign = true;
                    }

                    // Every selected row is still collected, even when its name is left out of the
                    // message.
                    arDataRows.Add(dv[cnt].Row);
                }
            }
            // With no marked rows, the row holding the cursor is the delete target.
            if (arDataRows.Count == 0 && dg.CurrentRowIndex >= 0)
            {
                deleteName = dv[dg.CurrentRowIndex].Row[(int)ObsaTia.Class.ConnectPLCColumn.MachineName].ToString() + "\n";
                arDataRows.Add(dv[dg.CurrentRowIndex].Row);
            }

            // If the selected model does not exist too much ,
            // processing is finished.
            if (arDataRows.Count == 0)
            {
                // Cancel tells the grid that nothing was deleted.
                e.Cancel = true;
                return;
            }

            // checks if model name is currently displayed and try to delete is correct
            if (ObsaTia.Class.MessageManager.YesNoMessage(APSTEnv.MMK.MACHINE_DELETE, APSTEnv.MMK.DELETE_MESSAGE, deleteName))
            {
                ObsaTia.Class.T_ConnectPLC dbPLC
                    = new ObsaTia.Class.T_ConnectPLC();

                System.Data.DataRow drow;
                // Whole connect PLC model delete.
                foreach (System.Data.DataRow row in arDataRows)
                {
                    //Delete it including a symbol name.
                    drow = row;
                    dbPLC.Row = drow;
                    // Deleting a connect PLC also removes its symbol sheet and symbol rows.
                    dbPLC.Delete(sp.m_tSymbolSheet, sp.m_tSymbol);
                }

                // View the TmpTables changes.
                AcceptTmpTableChanges();

                // Sends a notification that connect PLC deleted.
                SendPLCDeleted();
            }
            else
            {
                // The deletion was not confirmed.
                e.Cancel = true;
            }
        }
		#endregion

		#endregion

		#region public methods.

		/// <summary>
		/// 通信ドライバ行を取得または設定します。
		/// </summary>
		public System.Data.DataRow ConnectDriverRow
		{
			set
			{
				// If the lock is held, the assignment is dropped without any notice.
				if( lckCtrlSetting.CheckLock() )
				{
					if( value == null )
					{
						if( m_db.Row != null )
						{
							// The grid filter is emptied while the old row is still set, and only
							// then is the row cleared.
							ClearBinding();
							m_db.Row = value;
						} 
					}
					else
					{
						m_db.Row = value;
						// A non-null row always rebinds all controls from the stored data.
						InitBinding();
					}

                    lckCtrlSetting.Unlock();
                }
			}
			get
			{
				return m_db.Row;
			}
		}

		/// <summary>
		/// 通信ドライバ情報を取得します。
		/// </summary>
		public ObsaTia.Class.T_ConnectDriver ConnectDriver
		{
			get
			{
				return m_db;
			}
		}

		/// <summary>
		/// Gets the display name of the selected PLC type.
		/// </summary>
		public string SelectedDriverName
		{
			get
			{
				return cbDriverList.Text;
			}
		}

		/// <summary>
		/// 更新される可能性があるデータテーブルをコントロールにリンクします。
		/// </summary>
		public void LinkTmpTables( WizardTempTable sp )
		{
            this.sp = sp;

            // The grid view is bound to the shared connect PLC table. The filter set in
            // SetPLCFilter limits it to this driver's rows.
            dvPLC.Table = sp.m_tConnectPLC;
        }

        /// <summary>
        /// the maker combination box selecting condition is done.
        /// </summary>
        /// <returns>
        /// If selecting are Ok then it is true mistake the item name it may return.
        /// </returns>
        public bool IsMakerSelected(ref string message)
        {
            // setting is checked.
            if (cbMaker.SelectedValue == null)
            {
                message = lblMaker.Text;
                return false;
            }

            return true;
        }

		/// <summary>
		/// the port combination box selecting condition is done.
		/// </summary>
		/// <returns>
		/// If selecting are Ok then it is true mistake the item name it may return.
		/// </returns>
		public bool IsPortSelected( ref string message )
		{
			// setting is checked.
			if( cbPort.SelectedValue == null )
			{
				message = lblPort.Text;
				return false;
			}

			return true;
		}

		/// <summary>
		/// It moves it to target control moves focus.
		/// </summary>
		/// <param name="szName">control name of target input focus.;</param>
		public void MoveFocus( string szName )
		{
			// The maker combination box is moved.
			if( szName == "Maker" )
			{
                this.cbMaker.Focus();
                return;
			}

            // The PLC type combination box is moved.
            if (szName == "Driver")
            {
                this.cbDriverList.Focus();
                return;
            }

            // The port combination box is moved.
            if( szName == "Port" )
			{
                this.cbPort.Focus();
                return;
			}

            // The data grid is moved.
            if (szName == "PLC")
            {
                DataGridCell dgCell = this.dgdPLC.CurrentCell;
                // DataGridCell is a value type, so the changed copy must be assigned back to
                // CurrentCell.
                dgCell.ColumnNumber = 0;
                dgdPLC.CurrentCell = dgCell;
                dgdPLC.Focus();
            }
		}

		/// <summary>
		/// ToolTipの可否を設定または取得します。
		/// </summary>
		public bool ToolTipActive
		{
            set
			{
				tt.Active = value;
			}
            get
			{
				return tt.Active;
			}
		}

		#endregion

        #region private methods.

		/// <summary>
		/// The character string is set for a control.
		/// </summary>
		private void InitializeString()
		{
			lblMaker.Text
				= ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.Maker );
			lblDriverList.Text
				= ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.PLCType );
			lblPort.Text
				= ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.DradeVia_Station_PLCGroupForAGP_lblPort_Text );
			btnPort.Text
				= ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.DradeVia_Station_PLCGroupForAGP_btnPort_Text );
			lblMAX.Text
				= ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.DradeVia_Station_PLCGroupForAGP_lblMAX_Text );
			lblEXTENDED_CHG_ASCI.Text
				= ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.EXTENDED_CHG_ASCI );

			dgdPLC.DeleteButton.Text
				= ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.DELETE );
			dgtbcMachineName.HeaderText
				= ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.MACHINE_NAME );
			dgtbcSummary.HeaderText
				= ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.DradeVia_Station_PLCGroupForAGP_dgtbcSummary_HeaderText );

			cmPLC.MenuItems[ (int)DataGridContextMenu.Delete ].Text
				= ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.DELETE );
		}

		/// <summary>
		/// Sets data source of the control.
		/// 
		/// Warning : Default value of each combo box is set here.
		/// </summary>
		private void InitializeControls()
		{
			if( ObsaTia.Class.TableManager.IsInitialized == false )
			{
				return;
			}


			// preparing the master model adds maker name settings.
			dvMakerList.Table
				= ObsaTia.Class.TableManager.WorkTables.Maker;
			cbMaker.DisplayMember
				= ObsaTia.Class.MakerColumn.Name.ToString();
			cbMaker.ValueMember
				= ObsaTia.Class.MakerColumn.Name.ToString();
			cbMaker.DataSource
				= dvMakerList;
			
			
			// the communication driver name as the PLC type name is added it makes a preparation.
			dvDriverList.Table
				= ObsaTia.Class.TableManager.WorkTables.AGPPLCList;
			cbDriverList.DisplayMember
				= ObsaTia.Class.PLCListColumn.DriverName.ToString();
			cbDriverList.ValueMember
				= ObsaTia.Class.PLCListColumn.DllName.ToString();
			cbDriverList.DataSource
				= dvDriverList;
			
			
			// the port list is prepared.
			m_tPort
				= ObsaTia.Class.TableManager.WorkTables.PortList.Clone();
			cbPort.DisplayMember
				= ObsaTia.Class.PortListColumn.Name.ToString();
			cbPort.ValueMember
				= ObsaTia.Class.PortListColumn.ID.ToString();
			cbPort.DataSource
				= m_tPort;
			
			// machine name input set is done.
			this.dgtbcMachineName.TextBox.ContextMenu
				= new System.Windows.Forms.ContextMenu();
			this.dgtbcMachineName.TextBox.MaxLength
				= ObsaTia.Class.TableManager.NPJTables.ConnectPLC.Columns[5].MaxLength;
			this.dgtbcMachineName.TextBox.KeyPress 
				+= new KeyPressEventHandler(this.MachineName_KeyPress);
			this.dgtbcMachineName.TextBox.KeyDown
				+= new KeyEventHandler(this.MachineName_KeyDown);
		
			// The summary column opens the machine setting.
			this.dgtbcSummary.TextBox.KeyPress 
				+= new KeyPressEventHandler(this.Summary_KeyPress);
			this.dgtbcSummary.TextBox.KeyDown
				+= new KeyEventHandler(this.Summary_KeyDown);
			// A click on the summary cell opens the machine dialog: on the grid, or on the cell's
			// text box while it is shown. Entering the text box is no trigger: under Mono the grid
			// may not move into the cell, and focus coming back after the dialog enters it again.
			this.dgdPLC.MouseUp
				+= new MouseEventHandler(this.PLCSummaryButton_Click);
			this.dgtbcSummary.TextBox.Click 
				+= new System.EventHandler(this.PLCSummaryButton_Click);
        }

		/// <summary>
		/// An appropriate tool tip is set for the control.
		/// </summary>
		private void InitializeToolTip()
		{
			tt.SetToolTip(
				dgdPLC.DeleteButton, ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.DradeVia_Station_PLCGroupForAGP_dgdPLC_DeleteButton_ToolTip )
				);

			nudEXTENDED_CHG_ASCI.SetToolTip(tt);
		}

		/// <summary>
		/// The dependence of the local data source of the control from the master PLC type
		/// updates it.
		/// 
		/// Thus, the control be able to select the communication driver that
		/// can deal now.
		/// </summary>
		private void SetDriverListFilter( bool isDllNameRequired )
		{
			if( m_db.Row != null )
			{
				if( isDllNameRequired &&
                    m_db.ProtoclDriverDLLName == "" )
				{
					// With no driver stored, only entries with an empty file name stay visible.
					dvDriverList.RowFilter =
						ObsaTia.Class.PLCListColumn.DllName.ToString()
						+ " = ''";
					return;
				}

				string makerName =
					ObsaTia.Class.TableManager.GetStringValue( cbMaker.SelectedValue ) ?? "";

				// Single quotes are doubled so a maker name containing a quote still forms a valid
				// RowFilter literal.
				dvDriverList.RowFilter =
					ObsaTia.Class.PLCListColumn.MakerName.ToString()
					+ " = '"
					+ makerName.Replace( "'", "''" )
					+ "'";
			}
		}

		/// <summary>
		/// The data source for maker control is updated.
		/// 
		/// The maker where the communication driver can be used now
		/// list is displayed.
		/// </summary>
		private void SetMakerListFilter( bool clear )
		{
			if( m_db.Row != null )
			{
				if( clear )
				{
					dvMakerList.RowFilter =
						ObsaTia.Class.MakerColumn.Name.ToString()
						+ " = ''";
				}
				else
				{
					dvMakerList.RowFilter =
						ObsaTia.Class.MakerColumn.Name.ToString()
						+ " <> ''";
				}
			}
		}

		/// <summary>
		/// Data filter of connect PLC list is set.
		/// 
		/// processing for a connected PLC is settled by the
		/// communication driver decided uniformly.
		/// </summary>
		private void SetPLCFilter()
		{
			if( m_db.Row == null )
			{
				return;
			}

			string strRowFilter;
			if( m_db.IsMtoM )
			{
				// A memory-link driver shows only the "#MEMLINK" row. Any other driver shows the
				// rows with its connect number.
				strRowFilter =
					ObsaTia.Class.ConnectPLCColumn.MachineName.ToString()
					+ " = '#MEMLINK'";
			}
			else
			{
				strRowFilter =
					ObsaTia.Class.ConnectPLCColumn.ConnectNumber.ToString()
					+ " = " + m_db.ConnectNumber.ToString();
			}

			dvPLC.RowFilter = strRowFilter;
		}

		/// <summary>
		/// Data, including linkage state, is reset.
		/// </summary>
		/// <param name="sNewDllName">provider name New DLL;</param>
		private void ChangeDllName( string sNewDllName )
		{
			// is the previous communication driver memory mapping type.
			bool isBefMtoM = m_db.IsMtoM;

			// setting data.
			m_db.ProtoclDriverDLLName
				= sNewDllName;


			// The filter is changed and all connect PLCs are deleted only when the memory-link
			// state flips. A change between two drivers of the same kind keeps the list.
			if( isBefMtoM != m_db.IsMtoM )
			{
				// If big change is assumed to has been done at the same time as data loss,
				// the communication driver connection state, setting information and
				//the filter of the PLC-related connect PLC are
				// reset, and the data set already are cleared.

				SetPLCFilter();
				ClearAllPLC();
			}
		}

		/// <summary>
		/// the communication driver data to control's defines a connection.
        /// the data to control refreshes newly.
		/// </summary>
		private void InitBinding()
		{
			if( m_db.Row == null )
			{
				return;
			}

			// MAKER_NAME
			m_MakerName = m_db.MakerName;
			// PLC table mode
			m_PortListExtendMode = false;

			if( m_MakerName != "" )
			{
				SetMakerListFilter( false );
				this.cbMaker.SelectedValue = m_MakerName;
			}
			else
			{
				SetMakerListFilter( true );
				this.cbMaker.SelectedValue = "";
				// With no maker, the port is reset to -1, which keeps the grid disabled in
				// ResumeBinding.
				this.m_db.PortType = -1;
			}

            // Filters the connect PLC list.
			SetPLCFilter();

			// control and links it carries out link actuation again.
			ResumeBinding();
		}

		/// <summary>
		/// The linkage state of the communication driver and the control is reset.
		/// </summary>
		private void ClearBinding()
		{
			dvPLC.RowFilter =
				ObsaTia.Class.ConnectPLCColumn.MachineName.ToString()
				+ " = ''";

		}

		/// <summary>
		/// the communication driver connected and the control are reset and
		/// linkage actuation is done again.
		/// </summary>
		private void ResumeBinding()
		{
			if( m_db.Row == null )
			{
				return;
			}

			// communication driver plug-in name combination box
			SetDriverListFilter( true );
			// The filter is applied before the value is set, so the stored DLL name is among the
			// visible items.
			cbDriverList.SelectedValue
				= m_db.ProtoclDriverDLLName;

			// Mode of the port table is set.
			ObsaTia.Class.T_PLCList.MakePortList( m_tPort , m_db.ProtoclDriverDLLName );

			// If mode extended in it or because it is an another port, the port list
			// is extended.
			if( m_PortListExtendMode
				|| m_db.PortType == 5 )
			{
				m_PortListExtendMode = true;
				ObsaTia.Class.T_PLCList.AddExtendPort( m_tPort , m_db.ProtoclDriverDLLName );
			}

			// port combination box
			cbPort.SelectedValue
				= m_db.PortType;

			// effective digit count of auxiliary control
			nudEXTENDED_CHG_ASCI.Value
				= m_db.EXTENDED_CHG_ASCI;

			// PLC maximum number display control
			SetMaxPLCCount();

			// The PLC type cannot be selected
			// without a maker.
			if( cbMaker.SelectedValue == null )
			{
				// The driver list is enabled only while a maker is selected.
				cbDriverList.Enabled = false;
			}
			else
			{
				cbDriverList.Enabled = true;
			}

			// If the communication driver DLL has not been selected,
			// the other control is excluded from the operation.
			if( m_db.ProtoclDriverDLLName == "" )
			{
				cbPort.Enabled = false;
				nudEXTENDED_CHG_ASCI.Enabled = false;
				dgdPLC.Enabled = false;
			}
			else
			{
				cbPort.Enabled = true;
				nudEXTENDED_CHG_ASCI.Enabled = true;

				//If the port is not selected, the window of connect PLC information
				// is not displayed.
				if( m_db.PortType == -1 )
				{
					dgdPLC.Enabled = false;
				}
				else
				{
					// The display of PLC column follows a memory map 
					// connection flag.
					dgdPLC.Enabled
						= (m_db.IsMtoM? false : true);
				}
			}
		}

		/// <summary>
		/// sets a maximum number of PLCs by call.
		/// </summary>
		private void SetMaxPLCCount()
		{
			ObsaTia.Class.T_PLCList dbPLC
                = new ObsaTia.Class.T_PLCList();

            // The master of the communication driver data is taken out.
            dbPLC.Row = ObsaTia.Class.T_PLCList.
				GetRow( m_db.ProtoclDriverDLLName , (byte)1 );
            int max = 0;

            // One PLC can be connected.
            if (dbPLC.Row != null)
            {
                // Max is either 0 or 1. With one row already shown, AllowNew becomes false, and
                // with a driver that has no matching PLC list row, it is always false.
                max = 1;
            }

            // communication driver has a connection.
            if (max != 0)
            {
                // Default value, will be able to add a new PLC.
                dvPLC.AllowNew = dvPLC.Count < max;

                // Values are displayed.
                lblMAXPLC.Text = max.ToString();
            }
            // communication driver is not connected.
            else
            {
                // New PLC is a state that it is impossible to add.
                dvPLC.AllowNew = false;

                // Values are displayed.
                lblMAXPLC.Text = "";
            }
        }

		/// <summary>
		/// The control connected port data and related data to communication is reset.
		///
		///When changing the operation a port and a plug-in, all
		/// model data, such as the address, should be reset.
		/// </summary>
		private void ResetPortData()
		{
			string connectInfo
				= "";

			//If the port is not selected, a model is not connected.
			if( m_db.PortType != -1 )
			{
				// The default communication address value is retrieved.
				ObsaTia.Class.APSTManager.MDC
					.GetDefaultPortInfo( m_db.ProtoclDriverDLLName , m_db.PortType , ref connectInfo );
				// A port change replaces the communication settings with the driver defaults,
				// discarding earlier edits.
				m_db.ConnectInfo = connectInfo;

				// If the port is a memory link type, the default model is added
				// unless it already exists.
				if( m_db.IsMtoM )
				{
					// Memory-link mode checks the whole connect PLC table for a "#MEMLINK" row,
					// not just the filtered view.
					if( DradeVia.Station.StationProperty.HasMEMLINK( sp.m_tConnectPLC ) == false )
					{
						AddDefaultPLC();
					}
				}
				else
				{
					// If no PLC is registered yet, a default model is registered.
					if( dvPLC.Count == 0 )
					{
						AddDefaultPLC();
					}
				}
			}
			else
			{
				m_db.ConnectInfo = "";
			}

			// There is information on all connect PLC fields related to a port.
			ObsaTia.Class.T_ConnectPLC dbPLC = new ObsaTia.Class.T_ConnectPLC();
			// Every visible row gets machine data matching the new port and connection info.
			foreach( DataRowView dvr in dvPLC )
			{
				dbPLC.Row = dvr.Row;
				ResetMachineInfo( dbPLC );
			}
		}

		/// <summary>
		/// a default model is added which it is connected.
		/// </summary>
		private void AddDefaultPLC()
		{
			ObsaTia.Class.T_ConnectPLC dbPLC
				= new ObsaTia.Class.T_ConnectPLC();
            if (m_db.IsMtoM)
            {
                //  memory map communication . as MEMLINK defaults
                dbPLC.AddNew(
                    m_db.NodeID,
                    m_db.ConnectNumber,
                    sp.m_tConnectPLC,
                    sp.m_TmpMan.table
                    );

                dbPLC.MachineName = "#MEMLINK";
		    }
            else
            {
                // Defaults to model name number 1 and other communication
                dbPLC.AddNew(
                    m_db.NodeID,
                    m_db.ConnectNumber,
                    sp.m_tConnectPLC,
                    sp.m_TmpMan.table
                    );

                dbPLC.MachineName = ObsaTia.Class.T_ConnectPLC.GetDefaultName(sp.m_tConnectPLC);
            }
			ResetMachineInfo( dbPLC );
			// Accepting right after the add keeps the default row from being treated as a pending
			// change.
			sp.m_tConnectPLC.AcceptChanges();

			SendPLCAdded( dbPLC );
        }

        /// <summary>
        /// resets each machine data to DataRow.
        /// </summary>
        public void ResetMachineInfo(ObsaTia.Class.T_ConnectPLC dbPLC)
        {
            // Machine information is taken out.
            int macId = 0;
            string macInfo = "";
            string macSum = "";
            if (m_db.PortType != -1)
            {
                ObsaTia.Class.APSTManager.MDC
                    .GetDefaultMachineInfo(
                        m_db.ProtoclDriverDLLName,
                        m_db.PortType,
                        m_db.ConnectInfo,
                        ref macId,
                        ref macInfo,
                        ref macSum,
                        m_db.ExtFileID,
                        sp.m_db.NodeTypeEx,
                        sp.m_db.TagDataID);
            }
            else
            {
                // Without a port, rows get model 0 and an empty machine info and summary, as on the
                // station page.
                macId = 0;
                macInfo = "";
                macSum = "";
            }

            // Machine information is registered.
            dbPLC.TmpMODEL = macId;
            dbPLC.TmpMachineInfo = macInfo;
            dbPLC.TmpMachineSummary = macSum;
        }

		/// <summary>
		/// deletes all connect PLC-related information for displayed.
		///
		/// The reason for the deletion is,If the communication driver DLL
		/// was exchanged with the port at the same time, since the state of
		/// conventional connection PLC might fail in being normal operation
		/// about memory map emulation communication, vague processing can
		/// be prevented.
		/// 
		/// Deleted data only refreshes to within profiles again.
		/// Actual file is not changed to this phase.
		/// </summary>
		private void ClearAllPLC()
		{
			ObsaTia.Class.T_ConnectPLC dbPLC
				= new ObsaTia.Class.T_ConnectPLC();
			// picks up the connect PLC rows to delete.
			System.Data.DataRow[] rows
				= DradeVia.Station.StationProperty.SelectConnectPLC(
                    m_db.NodeID,
                    m_db.ConnectNumber,
                    sp.m_tConnectPLC);
			// deletes each target row.
			foreach( DataRow row in rows )
			{
				//Delete it including a symbol name.
				dbPLC.Row = row;
				// Symbol sheet and symbol rows tied to each connect PLC are removed with it.
				dbPLC.Delete( sp.m_tSymbolSheet, sp.m_tSymbol );
			}

			// confirms the change of TempariTable.
			AcceptTmpTableChanges();

			// notifies that connect PLC deleted.
			SendPLCDeleted();
		}

		/// <summary>
		/// connect PLC-related TmpTable is confirmed.
		/// Deleted data such as a symbol changes fixedly.
		/// </summary>
		private void AcceptTmpTableChanges()
		{
			// All three tables are accepted together, so the connect PLC deletes and the symbol
			// deletes linked to them become final at the same point.
			sp.m_tConnectPLC.AcceptChanges();
			sp.m_tSymbolSheet.AcceptChanges();
			sp.m_tSymbol.AcceptChanges();
		}

        #endregion

        #region IEditOperate メンバ

        public bool CanCopy()
        {
            return false;
        }

        public bool CanCut()
        {
            return false;
        }

        public bool CanPaste()
        {
            return false;
        }

        public bool CanUndo()
        {
            return false;
        }

        public bool CanRedo()
        {
            return false;
        }

        public void Copy()
        {
        }

        public void Cut()
        {
        }

        public void Paste()
        {
        }

        public void Undo()
        {
        }

        public void Redo()
        {
        }

        #endregion
    }
	#endregion

}
