/*
 * A user control that pairs a text box with two buttons for entering either a symbol name or a
 * device address. It checks that entry against the current node, machine and data type, and paints
 * the text red when it is not accepted. GetDeviceSymbolState sorts the text into a state: a
 * symbol-sheet symbol looked up through a cache, a group, a system symbol, a device string, or
 * invalid. IsCollect turns that state into accept or reject under InputLimitation. The Validating
 * handler and CollectDeviceString then rewrite an accepted device string into its regular form
 * through GetRegularAddress. The buttons open a calculator or a symbol selector, and both write
 * the result back while m_bStopTextEditEvent is set, so TextEdited is not raised for it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ObsaTia.Class;
using ObsaTia.Data;
using mdlLocal = System.Windows.Forms;

namespace DradeVia.Symbol.Controls
{
	/// <summary>
	/// SymbolEditTextBox の概要の説明です。
	/// </summary>
	public class SymbolEditTextBox : System.Windows.Forms.UserControl
	{
        #region 外部公開イベント
        /// <summary>
        /// Raised from TextChanged only when m_bStopTextEditEvent is false, so it fires for typing
        /// and for the Text setter but not for results written back by the two dialogs.
        /// </summary>
        public event EventHandler TextEdited = null;
        /// <summary>
        /// Raised only after the symbol selector closes with OK and its choice has been written
        /// into the box.
        /// </summary>
        public event EventHandler SymbolTextChanged = null;
        /// <summary>
        /// Raised from Validated, and only while validatingEnabled is true.
        /// </summary>
        public event EventHandler SymbolValidated = null;
        /// <summary>
        /// Raised only when the calculator dialog returned true and the box already shows the
        /// chosen address.
        /// </summary>
        public event EventHandler AddressButtonClicked = null;
        #endregion
        #region "コンストラクタ メンバ変数の定義"

		/// <summary>
		/// Starts at -1; GetRegularAddress returns false and ShowCalcDialog returns false whenever
		/// no node property row is found for this ID.
		/// </summary>
		protected int m_iNodeID = -1;
		/// <summary>
		/// Starts as the invalid machine ID; ShowCalcDialog sends both the init and the invalid IDs
		/// down the non-AGP dialog path.
		/// </summary>
		protected int m_iMachineID = NodeProperty.MACHINEID_INVALID;
		/// <summary>
		/// Passed to every device check and conversion; ShowCalcDialogForTag and
		/// UpdateDataTypeAndNumber overwrite it from tag information.
		/// </summary>
		protected short m_sDataType = ((short)(DataTypeNumber.WORD));
		/// <summary>
		/// Only the tag paths change this, and only for tags that are not array elements; otherwise
		/// it keeps whatever the property was given.
		/// </summary>
		protected int m_iContinuousCount = 0;
        /// <summary>
        /// Gates the Validating and Validated handlers, and the recheck done by the NodeID,
        /// MachineID and DataType setters.
        /// </summary>
        bool validatingEnabled = true;

        /// <summary>
        /// While true, TextChanged neither recolours the text nor raises TextEdited.
        /// </summary>
        protected bool m_bStopTextEditEvent = false;
        /// <summary>
        /// Decides which states IsCollect accepts, and whether a group symbol is reported as Group
        /// or as InvalidString.
        /// </summary>
        protected DeviceAndSymbolInputLimitation m_InputLimitation = DeviceAndSymbolInputLimitation.None;
        /// <summary>
        /// デバイスアドレスに変換する
        /// </summary>
        bool m_bAutoRegularAddress = true;

        /// <summary>
        /// シンボルをキャッシュしておく
        /// </summary>
        Hashtable m_SymbolCache = new Hashtable(10);

        private System.Windows.Forms.Button btnAddress;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Button btnSymbol;
        /// <summary>
        /// The designer sets tooltips from resources; InitializeToolTip then replaces the two
        /// button tooltips with localized strings.
        /// </summary>
        private System.Windows.Forms.ToolTip tt;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitializeComponent must run first, because InitializeToolTip uses the tooltip and
		/// buttons it creates.
		/// </summary>
		public SymbolEditTextBox()
		{
			//この呼び出しはデザイナ用です。
			InitializeComponent();
			
			//ToolTip活性化プロパティの設定
			InitializeToolTip();

            // Copies the column definitions into the two scratch tables (field initializers have
            // already created them), so that AddNew in GetDeviceSymbolState has tables with the
            // expected layout.
            ObsaTia.Class.TableManager.CopyTableDef(ObsaTia.Class.TableManager.NPJTables.Symbol,
                                                       m_tSymbolTable);
            ObsaTia.Class.TableManager.CopyTableDef(ObsaTia.Class.TableManager.NPJTables.UsedIDTable,
                                                       m_tUsedIDTable);
		}
		#endregion

		/// <summary> 
		/// 使用されているリソースに後始末をします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the managed path releases the designer container and the scratch tables;
			// nulling them makes a second Dispose skip them.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
                if (m_tSymbolTable != null)
                {
                    m_tSymbolTable.Dispose();
                    m_tSymbolTable = null;
                }
                if (m_tUsedIDTable != null)
                {
                    m_tUsedIDTable.Dispose();
                    m_tUsedIDTable = null;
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SymbolEditTextBox));
            this.btnAddress = new System.Windows.Forms.Button();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.btnSymbol = new System.Windows.Forms.Button();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnAddress
            // 
            this.btnAddress.AccessibleDescription = resources.GetString("btnAddress.AccessibleDescription");
            this.btnAddress.AccessibleName = resources.GetString("btnAddress.AccessibleName");
            this.btnAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAddress.Anchor")));
            this.btnAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddress.BackgroundImage")));
            this.btnAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAddress.Dock")));
            this.btnAddress.Enabled = ((bool)(resources.GetObject("btnAddress.Enabled")));
            this.btnAddress.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAddress.FlatStyle")));
            this.btnAddress.Font = ((System.Drawing.Font)(resources.GetObject("btnAddress.Font")));
            this.btnAddress.Image = ((System.Drawing.Image)(resources.GetObject("btnAddress.Image")));
            this.btnAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddress.ImageAlign")));
            this.btnAddress.ImageIndex = ((int)(resources.GetObject("btnAddress.ImageIndex")));
            this.btnAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAddress.ImeMode")));
            this.btnAddress.Location = ((System.Drawing.Point)(resources.GetObject("btnAddress.Location")));
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAddress.RightToLeft")));
            this.btnAddress.Size = ((System.Drawing.Size)(resources.GetObject("btnAddress.Size")));
            this.btnAddress.TabIndex = ((int)(resources.GetObject("btnAddress.TabIndex")));
            this.btnAddress.TabStop = false;
            this.btnAddress.Text = resources.GetString("btnAddress.Text");
            this.btnAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddress.TextAlign")));
            this.tt.SetToolTip(this.btnAddress, resources.GetString("btnAddress.ToolTip"));
            this.btnAddress.Visible = ((bool)(resources.GetObject("btnAddress.Visible")));
            this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
            // 
            // txtSymbol
            // 
            this.txtSymbol.AccessibleDescription = resources.GetString("txtSymbol.AccessibleDescription");
            this.txtSymbol.AccessibleName = resources.GetString("txtSymbol.AccessibleName");
            this.txtSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSymbol.Anchor")));
            this.txtSymbol.AutoSize = ((bool)(resources.GetObject("txtSymbol.AutoSize")));
            this.txtSymbol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSymbol.BackgroundImage")));
            this.txtSymbol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSymbol.Dock")));
            this.txtSymbol.Enabled = ((bool)(resources.GetObject("txtSymbol.Enabled")));
            this.txtSymbol.Font = ((System.Drawing.Font)(resources.GetObject("txtSymbol.Font")));
            this.txtSymbol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSymbol.ImeMode")));
            this.txtSymbol.Location = ((System.Drawing.Point)(resources.GetObject("txtSymbol.Location")));
            this.txtSymbol.MaxLength = ((int)(resources.GetObject("txtSymbol.MaxLength")));
            this.txtSymbol.Multiline = ((bool)(resources.GetObject("txtSymbol.Multiline")));
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.PasswordChar = ((char)(resources.GetObject("txtSymbol.PasswordChar")));
            this.txtSymbol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSymbol.RightToLeft")));
            this.txtSymbol.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSymbol.ScrollBars")));
            this.txtSymbol.Size = ((System.Drawing.Size)(resources.GetObject("txtSymbol.Size")));
            this.txtSymbol.TabIndex = ((int)(resources.GetObject("txtSymbol.TabIndex")));
            this.txtSymbol.Text = resources.GetString("txtSymbol.Text");
            this.txtSymbol.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSymbol.TextAlign")));
            this.tt.SetToolTip(this.txtSymbol, resources.GetString("txtSymbol.ToolTip"));
            this.txtSymbol.Visible = ((bool)(resources.GetObject("txtSymbol.Visible")));
            this.txtSymbol.WordWrap = ((bool)(resources.GetObject("txtSymbol.WordWrap")));
            this.txtSymbol.Validating += new System.ComponentModel.CancelEventHandler(this.txtSymbol_Validating);
            this.txtSymbol.Validated += new System.EventHandler(this.txtSymbol_Validated);
            this.txtSymbol.TextChanged += new System.EventHandler(this.txtSymbol_TextChanged);
            // 
            // btnSymbol
            // 
            this.btnSymbol.AccessibleDescription = resources.GetString("btnSymbol.AccessibleDescription");
            this.btnSymbol.AccessibleName = resources.GetString("btnSymbol.AccessibleName");
            this.btnSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSymbol.Anchor")));
            this.btnSymbol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSymbol.BackgroundImage")));
            this.btnSymbol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSymbol.Dock")));
            this.btnSymbol.Enabled = ((bool)(resources.GetObject("btnSymbol.Enabled")));
            this.btnSymbol.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSymbol.FlatStyle")));
            this.btnSymbol.Font = ((System.Drawing.Font)(resources.GetObject("btnSymbol.Font")));
            this.btnSymbol.Image = ((System.Drawing.Image)(resources.GetObject("btnSymbol.Image")));
            this.btnSymbol.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSymbol.ImageAlign")));
            this.btnSymbol.ImageIndex = ((int)(resources.GetObject("btnSymbol.ImageIndex")));
            this.btnSymbol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSymbol.ImeMode")));
            this.btnSymbol.Location = ((System.Drawing.Point)(resources.GetObject("btnSymbol.Location")));
            this.btnSymbol.Name = "btnSymbol";
            this.btnSymbol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSymbol.RightToLeft")));
            this.btnSymbol.Size = ((System.Drawing.Size)(resources.GetObject("btnSymbol.Size")));
            this.btnSymbol.TabIndex = ((int)(resources.GetObject("btnSymbol.TabIndex")));
            this.btnSymbol.TabStop = false;
            this.btnSymbol.Text = resources.GetString("btnSymbol.Text");
            this.btnSymbol.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSymbol.TextAlign")));
            this.tt.SetToolTip(this.btnSymbol, resources.GetString("btnSymbol.ToolTip"));
            this.btnSymbol.Visible = ((bool)(resources.GetObject("btnSymbol.Visible")));
            this.btnSymbol.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // SymbolEditTextBox
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.btnSymbol);
            this.Controls.Add(this.btnAddress);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "SymbolEditTextBox";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ResumeLayout(false);

        }

        #endregion

        
        /// <summary>
        /// Chooses a driver DLL name and connect point from the node type, then asks the unmanaged
        /// converter for the regular form of the address. It returns false when the node row is
        /// missing or the conversion fails, and regular_address is left untouched in that case. For
        /// node types other than PS, CONNECT and AGP, the DLL name stays empty and is passed on as
        /// it is.
        /// </summary>
        public bool GetRegularAddress(string address, ref  string regular_address)
        {
            string regular = "";
            // Zeroed connect point; it is replaced only for an AGP node whose PLC row is found.
            ObsaTia.Class.PDrvConPoint driverConnectPoint = new ObsaTia.Class.PDrvConPoint(0, 0, 0);
            string dllName = "";
            ObsaTia.Class.T_NodeProperty np = new ObsaTia.Class.T_NodeProperty();
            np.SetRow(m_iNodeID);
            if (np.Row == null) return false;
            switch (np.NodeType)
            {
                case PlcNodeType.PS:
                    dllName = ">PS";
                    break;
                case PlcNodeType.CONNECT:
                    dllName = ObsaTia.Class.T_ConnectDriver.GetDLLName(NodeID);
                    break;
                case PlcNodeType.AGP:
                    {
                        // With the init machine ID the node itself is the target, so its internal
                        // model goes into the connect point; otherwise the connected PLC row
                        // supplies the DLL and connect point.
                        if (m_iMachineID == NodeProperty.MACHINEID_INIT)
                        {
                            dllName = ">AGP";
                            driverConnectPoint.m_wModel = (ushort)np.InternalModel;
                        }
                        else
                        {
                            ObsaTia.Class.T_ConnectPLC cp = new ObsaTia.Class.T_ConnectPLC();
                            cp.SetRow(MachineID);
                            // When the PLC row is missing, dllName stays empty and the zeroed
                            // connect point is used.
                            if (cp.Row != null)
                            {
                                dllName = ObsaTia.Class.T_ConnectDriver.GetDLLName(cp.NodeID, cp.ConnectNumber);

                                driverConnectPoint = cp.DriverConnectPoint;//追加20140806 //変更20150209
                            }
                        }
                        break;
                    }
            }

            if (ObsaTia.Class.UnManageDLLCaller.FairDeviceStringExW(dllName, np.NodeType, m_iMachineID,
                                            m_sDataType,
                                            address,
                                             driverConnectPoint, //変更20150209
                                            out  regular))
            {
                // With auto-conversion off, the address is still checked by the converter, but the
                // caller gets its own text back.
                if (m_bAutoRegularAddress)
                    regular_address = regular;
                else
                    regular_address = address;
                return true;
            }
            else
            {
                return false;
            }
        }


		private void btnAddress_Click(object sender, System.EventArgs e)
		{
            // The button stays clickable when disabled through AddressInputEnabled; the click is
            // simply ignored here.
            if (!btnAddressEnabled) return;
			string address = txtSymbol.Text;
            if ( ShowCalcDialog((Control)sender, ref  address) )
            {
                // Restores the previous flag value instead of forcing false, so suppression set by
                // an outer caller survives this write.
                bool tmp = m_bStopTextEditEvent;
                m_bStopTextEditEvent = true;
                txtSymbol.Text = address;
                m_bStopTextEditEvent = tmp;
                txtSymbol.Focus();
                if (AddressButtonClicked != null) AddressButtonClicked.Invoke(this, e);
			}
		}

		private void btnSymbol_Click(object sender, System.EventArgs e)
		{
            // Same early return as the address button, driven by SymbolInputEnabled.
            if (!btnSymbolEnabled) return;
			//シンボル選択ダイアログを開く
			SymbolSelectorEx d = new SymbolSelectorEx();

            d.InputLimitation = m_InputLimitation;
            d.NodeID = m_iNodeID;//追加20150209
            d.MachineID = m_iMachineID;
			d.SelectedSymbol = txtSymbol.Text;
            d.Closing += new CancelEventHandler(this.SymbolSelector_Closing);
            d.ShowDialog((Control)sender);
			// The chosen text comes from m_sSelectedSymbol, filled by the Closing handler, not
			// from the dialog after it has closed.
			if (d.DialogResult == DialogResult.OK )
			{
				// The flag is set to false afterwards whatever it was before; only
				// SymbolTextChanged is raised for this change, not TextEdited.
				m_bStopTextEditEvent = true;
				txtSymbol.Text = m_sSelectedSymbol;
				m_bStopTextEditEvent = false;
				txtSymbol.Focus();
                if (SymbolTextChanged != null) SymbolTextChanged(this, e);
			}
			d.Dispose();
		}

        /// <summary>
        /// Written on every close, including a cancel, but it is read only after an OK result.
        /// </summary>
        string m_sSelectedSymbol = "";
		/// <summary>
		/// Under Mono the symbol list loses its selection with the closed list's window, so the
		/// symbol picked is read as the list closes.
		/// </summary>
		private void SymbolSelector_Closing(object sender, CancelEventArgs e)
		{
			m_sSelectedSymbol = ((SymbolSelectorEx)sender).SelectedSymbol;
		}

        /// <summary>
        /// True while TextChanged runs; CollectDeviceString does nothing during that time, so an ID
        /// change made from a TextEdited handler cannot rewrite the text in the middle of an edit.
        /// </summary>
        bool m_nowEditing = false;
		private void txtSymbol_TextChanged(object sender, System.EventArgs e)
		{
            // The previous value is restored in finally, so nested change events and exceptions
            // leave the flag as they found it.
            bool oldnow = m_nowEditing;
            try
            {
                m_nowEditing = true;

                if (!m_bStopTextEditEvent)
                {
                    // Runs the full classification on each change, including the cached sheet
                    // lookup and the driver device check.
                    if (IsCollect)
                    {
                        this.txtSymbol.ForeColor = SystemColors.WindowText;
                    }
                    else
                    {
                        this.txtSymbol.ForeColor = Color.Red;
                    }

                    if (TextEdited != null) TextEdited(this, e);
                }
            }
            finally
            {
                m_nowEditing = oldnow;
            }
		}

		/// <summary>
		/// Never sets e.Cancel, so focus always leaves; text that is not accepted only turns red.
		/// </summary>
		private void txtSymbol_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
            if (this.validatingEnabled)
            {
                // Refreshes the data type from tag information first, because both the
                // classification and the regular address depend on m_sDataType.
                UpdateDataTypeAndNumber();//追加20150209

                if (IsCollect)
                {
                    ObsaTia.Class.T_Symbol sb = new ObsaTia.Class.T_Symbol();
                    eDeviceSymbolState state = GetDeviceSymbolState(ref sb);
                    // Only plain device strings are rewritten; symbols and groups stay as typed.
                    // Setting Text here raises TextChanged and therefore TextEdited.
                    if (state == eDeviceSymbolState.Device)
                    {
                        string regular_address = "";
                        if (GetRegularAddress(this.txtSymbol.Text, ref regular_address))
                        {
                            this.txtSymbol.Text = regular_address;
                        }
                    }

                    this.txtSymbol.ForeColor = SystemColors.WindowText;
                }
                else
                {
                    this.txtSymbol.ForeColor = Color.Red;
                }
            }
        }

        private void txtSymbol_Validated(object sender, System.EventArgs e)
        {
            if (this.validatingEnabled)
            {
                if (SymbolValidated != null ) SymbolValidated(this, e);
            }
        }

        /// <summary>テキストボックス部分を返す。</summary>
        public TextBox EditBox { get { return this.txtSymbol; } }
        /// <summary>
        /// Reads and writes the inner text box; a set raises TextChanged, and so TextEdited unless
        /// suppression is on.
        /// </summary>
        public string Text
        {
            get { return this.txtSymbol.Text; }
            set { this.txtSymbol.Text = value; }
        }

		#region シンボル文字列の入力状態を検査するためのパラメタ
		[System.ComponentModel.Browsable(false)]
		public int NodeID
		{
			get{ return m_iNodeID; }
			set{
				int oldNodeID = m_iNodeID;
				m_iNodeID = value;
                // Rechecks only on a real change, with non-empty text and validation enabled; the
                // recheck may rewrite the text or turn it red. MachineID and DataType follow the
                // same rule.
                if (oldNodeID != value && this.txtSymbol.Text.Length > 0 && this.ValidatingEnabled)
                {
                    CollectDeviceString();
                }
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int MachineID
		{
			get{ return m_iMachineID; }
			set
			{
				int oldMachineID = m_iMachineID;
                m_iMachineID = value;
                if (oldMachineID != value && this.txtSymbol.Text.Length > 0 && this.ValidatingEnabled)
                {
                    CollectDeviceString();
                }
			}
		}
		[System.ComponentModel.Browsable(false)]
		public short DataType
		{
			get{ return m_sDataType; }
			set 
			{
				short oldDataType = m_sDataType;
				m_sDataType = value;
                if (oldDataType != value && this.txtSymbol.Text.Length > 0 && this.ValidatingEnabled)
                {
                    CollectDeviceString();
                }
			}
		}
		/// <summary>
		/// Unlike the ID properties, setting this triggers no recheck.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int ContinuousCount
		{
			get{ return this.m_iContinuousCount; }
			set{ this.m_iContinuousCount = value; }
		}
        /// <summary>
        /// Scratch tables that only receive system-symbol rows built by GetDeviceSymbolState;
        /// released in Dispose.
        /// </summary>
        private DataTableEX m_tSymbolTable = new DataTableEX("Symbol");
        private DataTableEX m_tUsedIDTable = new DataTableEX("UsedIDTable_Tmp");

		public DeviceAndSymbolInputLimitation InputLimitation
		{
			get{ return this.m_InputLimitation; }
			set{ this.m_InputLimitation = value;}
		}

		/// <summary>
		/// The cache key joins node, machine and text, for example node 3, machine -1 and text ABC
		/// give "3,-1,ABC". A null result is cached too, and entries are never removed, so later
		/// changes to the sheet are not seen for a key that is already cached.
		/// </summary>
		public DataRow GetOriginalSymbolRow( int iNodeID, int iMachineID, string sText )
		{
			string st = iNodeID.ToString() + "," + iMachineID.ToString() + "," + sText;
            if (m_SymbolCache.Contains(st))
            {
                return (DataRow)m_SymbolCache[st];
            }

            DataRow r = ObsaTia.Class.T_SymbolSheet.GetOriginalSymbolRow(iNodeID, iMachineID, sText);
            m_SymbolCache.Add(st, r);
            return r;
		}

		/// <summary>
		/// Convenience overload that throws away the tag information.
		/// </summary>
		public eDeviceSymbolState GetDeviceSymbolState(ref ObsaTia.Class.T_Symbol sb)
		{
            ObsaTia.Class.ManageDLLCaller.TagInfo tag;
            return this.GetDeviceSymbolState(ref sb, out tag);
        }

        /// <summary>
        /// Checks in a fixed order. Empty text counts as Device, so an empty box is accepted. A
        /// sheet row gives Group or InvalidString for a group edge, or else UnknownTypeSymbol,
        /// UnknownNumberSymbol or Symbol. Without a row, an AGP node at the init machine ID may
        /// match a system symbol name. Everything else goes to the driver device check, giving
        /// Device or InvalidString.
        /// </summary>
        public eDeviceSymbolState GetDeviceSymbolState(ref ObsaTia.Class.T_Symbol sb, out ObsaTia.Class.ManageDLLCaller.TagInfo tagInfo)
        {
            tagInfo = null;
			if ( txtSymbol.Text == "")
				return eDeviceSymbolState.Device;

            sb.Row = GetOriginalSymbolRow(this.m_iNodeID, this.m_iMachineID, txtSymbol.Text);
			if ( sb.Row != null )
			{
				if (!sb.IsGroupEdge)
				{
					// Type is tested before count, so a symbol missing both is reported as
					// UnknownTypeSymbol.
					if( sb.DataType == DataTypeNumber.Unkown )
						return eDeviceSymbolState.UnknownTypeSymbol;
					if( sb.DeviceCount == 0 )
						return eDeviceSymbolState.UnknownNumberSymbol;
					return eDeviceSymbolState.Symbol;
				}
				else
				{
					if( this.m_InputLimitation == DeviceAndSymbolInputLimitation.None )
						return eDeviceSymbolState.Group;
					else
						return eDeviceSymbolState.InvalidString;
				}
			}

            ObsaTia.Class.T_NodeProperty np = new ObsaTia.Class.T_NodeProperty();
            np.SetRow(m_iNodeID);
            if (m_iMachineID == NodeProperty.MACHINEID_INIT && 
                ObsaTia.Class.NodeTypeExUtl.IsAGP(np.NodeTypeEx))
            {
				short datatype = 0;
                short count = 0;
                if (ObsaTia.Class.UnManageDLLCaller.IsSystemSymbolName(txtSymbol.Text, out  datatype, out count))
                {
                    // AddNew is given the scratch tables copied in the constructor; the system
                    // symbol's data type and count are then stored on that new entry.
                    sb.AddNew(1,
                                    m_tSymbolTable,
                                    m_tUsedIDTable);

                    sb.DataType = (DataTypeNumber)datatype;
                    sb.DeviceCountEnd = count.ToString();
					return eDeviceSymbolState.Symbol;
				}
			}

            // tagInfo is filled only on this path; all earlier returns leave it null.
            bool ret = ObsaTia.Class.T_ConnectPLC.IsDeviceString(this.m_iNodeID,
                                                     this.m_iMachineID, this.m_sDataType, this.txtSymbol.Text,
                                                     out tagInfo);
			return (ret) ? eDeviceSymbolState.Device : eDeviceSymbolState.InvalidString;
		}
        //GP200GLYSymbolは、インポートしてきたGP200GLCのもの
        public eDeviceSymbolState_WithGP200GLCSymbol GetDeviceSymbolState_WithGP2000GLCSymbol(ref ObsaTia.Class.T_Symbol sb, out ObsaTia.Class.ManageDLLCaller.TagInfo tagInfo)
        {
            // Same classification as GetDeviceSymbolState, except that a sheet symbol can come
            // back as GP200GLCSymbol.
            tagInfo = null;
            if (txtSymbol.Text == "")
                return eDeviceSymbolState_WithGP200GLCSymbol.Device;

            sb.Row = GetOriginalSymbolRow(this.m_iNodeID, this.m_iMachineID, txtSymbol.Text);
            if (sb.Row != null)
            {
                if (false == sb.IsGroupEdge)
                {
                    if (sb.DataType == DataTypeNumber.Unkown)
                        return eDeviceSymbolState_WithGP200GLCSymbol.UnknownTypeSymbol;

                    if (sb.DeviceCount == 0)
                        return eDeviceSymbolState_WithGP200GLCSymbol.UnknownNumberSymbol;

                    //追加20150203 ここから
                    ObsaTia.Class.T_SymbolSheet tl = new ObsaTia.Class.T_SymbolSheet();
                    // Reads the symbol's own sheet: a sheet made from GP whose node type is
                    // CONNECT gives GP200GLCSymbol, and every other sheet gives Symbol.
                    tl.SetRow(sb.SymbolSheetID);
                    if (tl.MadeFrom == ObsaTia.Class.MadeFrom.GP)
                    {
                        if (tl.NodeType == ObsaTia.Class.PlcNodeType.CONNECT)
                        {
                            return eDeviceSymbolState_WithGP200GLCSymbol.GP200GLCSymbol;
                        }
                        else
                        {
                            return eDeviceSymbolState_WithGP200GLCSymbol.Symbol;
                        }
                    }
                    else
                    {
                        return eDeviceSymbolState_WithGP200GLCSymbol.Symbol;
                    }
                    //追加20150203 ここまで
                }
                else
                {
                    if (this.m_InputLimitation == DeviceAndSymbolInputLimitation.None)
                        return eDeviceSymbolState_WithGP200GLCSymbol.Group;
                    else
                        return eDeviceSymbolState_WithGP200GLCSymbol.InvalidString;
                }
            }

            ObsaTia.Class.T_NodeProperty np = new ObsaTia.Class.T_NodeProperty();
            np.SetRow(m_iNodeID);
            if (m_iMachineID == NodeProperty.MACHINEID_INIT &&
                ObsaTia.Class.NodeTypeExUtl.IsAGP(np.NodeTypeEx))
            {
                short datatype = 0;
                short count = 0;
                if (ObsaTia.Class.UnManageDLLCaller.IsSystemSymbolName(txtSymbol.Text, out  datatype, out count))
                {
                    sb.AddNew(1,
                                    m_tSymbolTable,
                                    m_tUsedIDTable);

                    sb.DataType = (DataTypeNumber)datatype;
                    sb.DeviceCountEnd = count.ToString();
                    return eDeviceSymbolState_WithGP200GLCSymbol.Symbol;
                }
            }

            bool ret = ObsaTia.Class.T_ConnectPLC.IsDeviceString(this.m_iNodeID,
                                                     this.m_iMachineID, this.m_sDataType, this.txtSymbol.Text,
                                                     out tagInfo);
            return (ret) ? eDeviceSymbolState_WithGP200GLCSymbol.Device : eDeviceSymbolState_WithGP200GLCSymbol.InvalidString;
        }
		/// <summary>
		/// Reclassifies on every read. Device and the two unknown-symbol states are accepted,
		/// InvalidString is rejected, and Group is accepted only with no limitation. A Symbol is
		/// accepted under None and the group-selection limitations, or when it matches IsBitOnly
		/// (bit symbol), Is32BitOnly (D32) or Is32Bitor16BitOnly (D32 or D16).
		/// </summary>
		public bool IsCollect
		{
			get
			{
				//ここでは検査する
                ObsaTia.Class.T_Symbol sb = new ObsaTia.Class.T_Symbol();
                eDeviceSymbolState state = GetDeviceSymbolState(ref sb);
				//編集不可能なパターン
				if( state == eDeviceSymbolState.InvalidString )
					return false;

				//正常パターン
				if( state == eDeviceSymbolState.Device )
					return true;

				//条件つきパターン
				if( state == eDeviceSymbolState.Group )
				{
					if( this.m_InputLimitation == DeviceAndSymbolInputLimitation.None )
						return true;
					else
						return false;
				}

				if( state == eDeviceSymbolState.Symbol )
				{
					if( this.m_InputLimitation == DeviceAndSymbolInputLimitation.None ||
						this.m_InputLimitation == DeviceAndSymbolInputLimitation.NotSelectGroup ||
						this.m_InputLimitation == DeviceAndSymbolInputLimitation.DefaultIsBITLimitSelectGroup ||
						this.m_InputLimitation == DeviceAndSymbolInputLimitation.DefaultIsDWordLimiSelectGroup)
					{
						return true;
					}
					else if( this.m_InputLimitation == DeviceAndSymbolInputLimitation.IsBitOnly &&
						sb.IsBitSymbol)
					{
						return true;
					}
					else if( this.m_InputLimitation == DeviceAndSymbolInputLimitation.Is32BitOnly &&
                        sb.DeviceTypeStrict == ObsaTia.Class.DeviceTypeNumber.D32)
					{
						return true;
					}
					else if( this.m_InputLimitation == DeviceAndSymbolInputLimitation.Is32Bitor16BitOnly &&
                        (sb.DeviceTypeStrict == ObsaTia.Class.DeviceTypeNumber.D32 ||
                        sb.DeviceTypeStrict == ObsaTia.Class.DeviceTypeNumber.D16) )
					{
						return true;
					}
					return false;
				}

				//条件つきパターン
				if( state == eDeviceSymbolState.UnknownTypeSymbol )
					return true;

				//条件つきパターン
				if( state == eDeviceSymbolState.UnknownNumberSymbol )
					return true;

				//それ以外パターン
				return true;
			}
		}
		#endregion

        ///<summary>ToolTip表示可能状態のセット、取得</summary>
        public bool ToolTipActive
        {
            // Turns all tooltips of this control on or off through the shared ToolTip.
            set { this.tt.Active = value; }
            get { return this.tt.Active; }
        }

		#region プロパティの公開部分

        //デバイス入力ボタンの状態
        bool btnSymbolEnabled = true;
        /// <summary>
        /// Only the click handler reads this; the button's Enabled and Visible stay as the designer
        /// set them.
        /// </summary>
        [DefaultValue(true)]
        public bool SymbolInputEnabled
        {
            get { return btnSymbolEnabled; }
            set { btnSymbolEnabled = value; }
        }
        /// <summary>
        /// Read only by btnAddress_Click, in the same way as SymbolInputEnabled.
        /// </summary>
        bool btnAddressEnabled = true;
        //アドレス入力ボタンの状態
        [DefaultValue(true)]
        public bool AddressInputEnabled
        {
            get { return btnAddressEnabled; }
            set { btnAddressEnabled = value; }
        }
        [DefaultValue(true)]
        public bool ValidatingEnabled
        {
            get { return this.validatingEnabled; }
            set
            {
                // DataGridView上で、エディット時にConvertに時間がかかった場合に色が戻らないため
                if (!value)
                {
                    this.txtSymbol.ForeColor = SystemColors.WindowText;
                }
                // When false, the Validating and Validated handlers and the ID-setter rechecks are
                // all skipped.
                this.validatingEnabled = value;
            }
        }

        /// <summary>
        /// シンボルを入力したとき、
        /// シンボル ⇒ デバイスアドレス
        /// シンボル ⇐ デバイスアドレス
        /// のように自動的に相互変換する？
        /// </summary>
        public bool AutoRegularAddress
        {
            // Read by GetRegularAddress and by the tag and non-AGP dialog paths; the AGP device
            // control path does not use it.
            get { return m_bAutoRegularAddress; }
            set { m_bAutoRegularAddress = value; }
        }
        #endregion

        #region 本プログラム特有の初期化を行う

        private string GetLocalString(string keyword)
        {
            string A;

            // For example the key btnAddress.ToolTip becomes
            // DradeVia.Symbol.Controls.SymbolEditTextBox.btnAddress.ToolTip.
            A = ObsaTia.Class.StringManager.GetString("DradeVia.Symbol.Controls.SymbolEditTextBox." + keyword);
            return A;
        }

        private void InitializeToolTip()
        {
            tt.SetToolTip(this.btnAddress, GetLocalString("btnAddress.ToolTip"));
            tt.SetToolTip(this.btnSymbol, GetLocalString("btnSymbol.ToolTip"));
        }

        #endregion
        #region 個別プロパティに依存する自動登録処理
       /// <summary>
       /// Picks a dialog from the node row. An AGP node with a real machine ID and a found PLC row
       /// gets the tag dialog if its PLC type uses tags, and the AGP device control otherwise. An
       /// AGP node whose PLC row is missing gets false with no dialog. Every other node, including
       /// AGP at the init or invalid ID, goes to the non-AGP selector.
       /// </summary>
       protected bool ShowCalcDialog(Control parent, ref  string address)
        {
            ObsaTia.Class.T_NodeProperty np = new ObsaTia.Class.T_NodeProperty();
            np.SetRow(this.NodeID);
            if (np.Row != null)
            {
                if (np.NodeType == ObsaTia.Class.PlcNodeType.AGP &&
                    this.MachineID != NodeProperty.MACHINEID_INIT && //-1
                    this.MachineID != NodeProperty.MACHINEID_INVALID) //-2
                {
                    ObsaTia.Class.T_ConnectPLC cp = new ObsaTia.Class.T_ConnectPLC();
                    cp.SetRow(this.MachineID);

                    if (cp.Row != null)
                    {

                        if (ObsaTia.Class.APSTManager.MDC.IsTagPLCType(cp.DLLName, (ushort)(cp.MODEL), np.NodeTypeEx, np.TagDataID))
                        {
                            return ShowCalcDialogForTag(parent, ref address, np, cp);
                        }
                        else
                        {
                            return ShowCalcDialogForAGP(parent, ref address, np, cp);
                        }
                    }
                }
                else
                {
                    return ShowCalcDialogForNonAGP(parent, ref  address, np);
                }
            }
            return false;
        }


        /// <summary>
        /// Passed to the tag dialog to allow or block choosing the tag data type.
        /// </summary>
        bool m_canSelectTagDataType = true;
        public bool CanSelectTagDataType
        {
            get { return m_canSelectTagDataType; }
            set { m_canSelectTagDataType = value; }
        }

        /// <summary>
        /// On OK the chosen tag is looked up. With TagLimitation NotSelectDT a DT tag is refused
        /// with a message, and the address is left unchanged.
        /// </summary>
        bool ShowCalcDialogForTag(mdlLocal.Control parent, ref string address, ObsaTia.Class.T_NodeProperty np, ObsaTia.Class.T_ConnectPLC cp)
        {
            using (WithBitWordCalcDialog d = new WithBitWordCalcDialog())
            {
                string tmp_address = address;
                d.SetParameter(np, (ObsaTia.Class.PLCIDNumber)this.MachineID, this.DataType == (short)DataTypeNumber.Bit, this.CanSelectTagDataType, address, cp.DLLName);
                d.ShowDialog(parent);
                if (d.DialogResult == mdlLocal.DialogResult.OK)
                {
                    ObsaTia.Class.ManageDLLCaller.TagInfo ti =
                        ObsaTia.Class.APSTManager.MDC.GetTagInfo(cp.DLLName, cp.DriverConnectPoint, d.Address, d.IsBit, np.NodeTypeEx);
                    if (this.m_TagLimitation == TagDeviceAndSymbolInputLimitation.NotSelectDT
                        && ti != null
                        && ti.IsDT)
                    {
                        ObsaTia.Class.MessageManager.InformationMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.DT_TAG_CAN_NOT_USE, d.Address);
                        return false;
                    }

                    address = d.Address;


                    // The fields are written directly, so the DataType setter's recheck does not
                    // run. A bit selection forces Bit, and a count of 1 for non-array tags.
                    if (tmp_address != address && ti != null)
                    {
                        this.m_sDataType = (short)(d.IsBit ? (int)DataTypeNumber.Bit : (int)ti.GetDataType());
                        if (!ti.IsArrayElement)
                        {
                            this.m_iContinuousCount = (int)(d.IsBit ? 1 : ti.GetContinuousCount());
                        }
                    }

                    if (AutoRegularAddress)
                    {
                        string regular = "";
                        if (GetRegularAddress(address, ref  regular))
                            address = regular;
                    }
                    return true;
                }
            }
            // Also reached on cancel; the using block has already disposed the dialog.
            return false;

        }

        /// <summary>
        /// The data type is mapped to a device type for the driver's own control; the tag info it
        /// returns is discarded, and no regular-form conversion follows.
        /// </summary>
        protected virtual bool ShowCalcDialogForAGP(mdlLocal.Control parent, ref string address, ObsaTia.Class.T_NodeProperty np, ObsaTia.Class.T_ConnectPLC cp)
        {
            ObsaTia.Class.ManageDLLCaller.TagInfo ti = null;
            ObsaTia.Class.DeviceTypeNumber device = ObsaTia.Class.T_Symbol.GetDeviceType(this.m_sDataType);
            return ObsaTia.Class.APSTManager.MDC.ShowDeviceControl(cp.DLLName, device, parent, ref address, cp.DriverConnectPoint, np.NodeTypeEx, ref ti);
        }

        /// <summary>
        /// Node types other than PS, AGP and CONNECT leave dll_name empty, so it returns false
        /// without showing a dialog.
        /// </summary>
        protected virtual bool ShowCalcDialogForNonAGP(mdlLocal.Control parent, ref string address, ObsaTia.Class.T_NodeProperty np)
        {
            string dll_name = "";
            switch (np.NodeType)
            {
                case PlcNodeType.PS:
                    dll_name = ">PS";
                    break;
                case PlcNodeType.AGP:
                    dll_name = ">AGP";
                    break;
                case PlcNodeType.CONNECT:
                    dll_name = ObsaTia.Class.T_ConnectDriver.GetDLLName(NodeID);
                    break;
            }
            if (dll_name != "")
            {
                DeviceSelector d = new DeviceSelector();
                try
                {
                    d.Calculator.SetDeviceList(dll_name, np, MachineID, this.DataType);
                    d.Calculator.SetDevice(dll_name, np.NodeType, MachineID, this.DataType, address);
                    d.ShowDialog(parent);
                    if (d.DialogResult == mdlLocal.DialogResult.OK)
                    {
                        // The address is read back from the calculator with the same DLL, node
                        // type, machine and data type that were used to fill it.
                        address = d.Calculator.GetDevice(dll_name, np.NodeType, MachineID, this.DataType);
                        if (AutoRegularAddress)
                        {
                            string regular = "";
                            if (GetRegularAddress(address, ref  regular))
                                address = regular;
                        }
                        return true;
                    }
                }
                finally
                {
                    if (d != null) d.Dispose();
                }

            }
            return false;
        }
        #endregion
        #region "コントロールの情報"
        /// <summary>
        /// Returns the text for Device or InvalidString, so empty text gives an empty string and
        /// unreadable text passes through; every symbol or group state gives null.
        /// </summary>
        public string DirectDeviceString
        {
            get
            {
                ObsaTia.Class.T_Symbol sb = new ObsaTia.Class.T_Symbol();
                eDeviceSymbolState state = this.GetDeviceSymbolState(ref sb);
                if (state == eDeviceSymbolState.Device ||
                    state == eDeviceSymbolState.InvalidString)
                {
                    return this.Text;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Starts at None, the first member, so DT tags are allowed until NotSelectDT is set.
        /// </summary>
        TagDeviceAndSymbolInputLimitation m_TagLimitation;
        public TagDeviceAndSymbolInputLimitation TagLimitation
        {
            get { return m_TagLimitation; }
            set { this.m_TagLimitation = value; }
        }
        public enum TagDeviceAndSymbolInputLimitation
        {
            None,
            NotSelectDT,
            // Set by the Excel-form dialogs (VeldaLorDialog): what their device boxes accept. Only
            // NotSelectDT refuses DT tags here.
            SYMBOL,
            Device,
            Only_DirectDevice,
        }

        /// <summary>
        /// Uses the current text and, through the next overload, the current machine ID.
        /// </summary>
        public void UpdateDataTypeAndNumber()
        {
            UpdateDataTypeAndNumber(this.txtSymbol.Text);
        }
        public void UpdateDataTypeAndNumber(string address)
        {
            UpdateDataTypeAndNumber(this.m_iMachineID, address);
        }
        /// <summary>
        /// Acts only when the PLC row passes IsPlcDeviceForAGP and tag information is found. It
        /// sets DataType through the property, so a change can trigger CollectDeviceString. The
        /// count is taken from the tag even for bit types, unlike the tag dialog.
        /// </summary>
        public void UpdateDataTypeAndNumber(int machineID, string address)
        {

            bool bit = ObsaTia.Class.T_Symbol.GetDeviceType(this.DataType) == ObsaTia.Class.DeviceTypeNumber.BIT;
            ObsaTia.Class.T_ConnectPLC cp = new ObsaTia.Class.T_ConnectPLC();
            cp.SetRow(machineID);
            if (ObsaTia.Class.T_ConnectPLC.IsPlcDeviceForAGP(cp))
            {
                string dllname = ObsaTia.Class.T_ConnectDriver.GetDLLName(cp.NodeID, cp.ConnectNumber);
                ObsaTia.Class.PDrvConPoint drvConPoint = ObsaTia.Class.T_ConnectPLC.GetDrvConnectPoint(cp.NodeID, cp.MachineID);
                ObsaTia.Class.ManageDLLCaller.TagInfo ti = ObsaTia.Class.APSTManager.MDC.GetTagInfo(dllname, drvConPoint, address, bit
                    , ObsaTia.Class.T_NodeProperty.GetNodeTypeEx(cp.NodeID));
                if (ti != null)
                {
                    this.DataType = (short)(bit ? (int)DataTypeNumber.Bit : (int)ti.GetDataType());
                    if (!ti.IsArrayElement)
                    {
                        this.m_iContinuousCount = (int)ti.GetContinuousCount();
                    }
                }
            }

        }

        #endregion
        /// <summary>デバイス文字列を変換入力チェックをしながら表示コントロールへ反映させて代入する</summary>
        /// <returns>文字列が変更されたらTrue</returns>
        public bool CollectDeviceString()
        {
            // Does nothing for empty text or while a TextChanged is in progress. It returns true
            // only when an accepted device string is replaced by a different regular form; when
            // the regular form equals the text, it returns false.
            string str = this.txtSymbol.Text;
            if (str.Length > 0 && m_nowEditing == false)
            {
                if (this.IsCollect)
                {
                    this.txtSymbol.ForeColor = SystemColors.WindowText;

                    ObsaTia.Class.T_Symbol sb = new ObsaTia.Class.T_Symbol();
                    eDeviceSymbolState state = GetDeviceSymbolState(ref sb);
                    if (state == eDeviceSymbolState.Device)
                    {
                        string regular_address = "";
                        if (GetRegularAddress(str, ref  regular_address))
                        {
                            if (str != regular_address)
                            {
                                // This write raises TextChanged, and TextEdited with it, because
                                // the suppression flag is not set here.
                                this.txtSymbol.Text = regular_address;
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    this.txtSymbol.ForeColor = Color.Red;
                }
            }
            return false;
        }
    }
}
