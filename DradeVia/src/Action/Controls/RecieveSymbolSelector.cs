/*
 * Lets the user pick a receiving station, a machine on that station and a device or symbol, and
 * keeps the choice in a command-list row. The station combo shows a sorted view of the node
 * property table. The machine combo shows a private table that is rebuilt for each station, and
 * both combos bind SelectedValue to the command wrapper's destination IDs. Assigning Row fills in
 * missing IDs, recolours the entry and rebinds; the selection handlers write IDs and the device
 * name back and rebind in the same way. The m_bInitializing flag is shared by setup,
 * SetDefaultValue and Dispose so the handlers stay silent while the code itself changes bindings,
 * and DestDeviceEndAddress asks the driver library named by DLLName for the end of the receiving
 * range.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;


namespace DradeVia.Action.Controls
{
	public class RecieveSymbolSelector : System.Windows.Forms.UserControl
	{
        private System.Windows.Forms.GroupBox gbRecieve;
        private System.Windows.Forms.Label lblNode;
        private System.Windows.Forms.ComboBox cbNode;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.Label lblMachine;
        private System.Windows.Forms.ComboBox cbMachine;
        private DradeVia.Symbol.Controls.SymbolEditPanel ucSymbolEditPanel;
        private System.Data.DataView dvNode;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Wraps the command row: every read and write of destination station, machine, device name
        /// and data type goes through it, and both combo boxes bind their SelectedValue to its
        /// properties.
        /// </summary>
        private ObsaTia.Class.T_CommandList m_db = new ObsaTia.Class.T_CommandList();
        /// <summary>
        /// Holds the machines of the current station only, with the machine ID as column 0 and the
        /// machine name as column 1. It gets its columns once in InitializeControls, and its rows
        /// are refilled whenever the station changes or a row is assigned.
        /// </summary>
        private System.Data.DataTable m_dtTmpMachine = new DataTable();
        /// <summary>
        /// True while the control itself changes data sources, bindings or row values; both
        /// SelectedValueChanged handlers do nothing while it is set.
        /// </summary>
        private bool m_bInitializing = false;

        public RecieveSymbolSelector()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
            // Runs after InitializeComponent because it overwrites the texts the designer code
            // loaded from resources.
            InitializeString();
            InitializeControls();
            // Bindings are added last, after InitializeControls has given the combo boxes their
            // data sources and value members.
            InitializeDataBindings();
     	}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                try
                {
                    // Setting the flag keeps the SelectedValueChanged handlers from writing into
                    // the command row while the data sources are cleared.
                    m_bInitializing = true;
                    if (cbNode != null && cbNode.DataSource != null)
                    {
                        cbNode.DataBindings.Clear();
                        cbNode.DataSource = null;
                    }
                    // The view is detached from the node property table, which comes from
                    // TableManager and is not disposed here.
                    if (dvNode != null && dvNode.Table != null)
                    {
                        dvNode.Table = null;
                    }
                    if (cbMachine != null && cbMachine.DataSource != null)
                    {
                        cbMachine.DataBindings.Clear();
                        cbMachine.DataSource = null;
                        // The temporary machine table is owned by this control and disposed here
                        // only if it was bound to the combo box.
                        m_dtTmpMachine.Dispose();
                        m_dtTmpMachine = null;
                    }
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    m_bInitializing = false;
                }
                // Designer components are disposed only after the bindings and data sources have
                // been cleared above.
                if (components != null)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RecieveSymbolSelector));
            this.gbRecieve = new System.Windows.Forms.GroupBox();
            this.ucSymbolEditPanel = new DradeVia.Symbol.Controls.SymbolEditPanel();
            this.cbMachine = new System.Windows.Forms.ComboBox();
            this.lblMachine = new System.Windows.Forms.Label();
            this.lblDevice = new System.Windows.Forms.Label();
            this.cbNode = new System.Windows.Forms.ComboBox();
            this.lblNode = new System.Windows.Forms.Label();
            this.dvNode = new System.Data.DataView();
            this.gbRecieve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvNode)).BeginInit();
            this.SuspendLayout();
            // 
            // gbRecieve
            // 
            this.gbRecieve.AccessibleDescription = resources.GetString("gbRecieve.AccessibleDescription");
            this.gbRecieve.AccessibleName = resources.GetString("gbRecieve.AccessibleName");
            this.gbRecieve.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbRecieve.Anchor")));
            this.gbRecieve.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbRecieve.BackgroundImage")));
            this.gbRecieve.Controls.Add(this.ucSymbolEditPanel);
            this.gbRecieve.Controls.Add(this.cbMachine);
            this.gbRecieve.Controls.Add(this.lblMachine);
            this.gbRecieve.Controls.Add(this.lblDevice);
            this.gbRecieve.Controls.Add(this.cbNode);
            this.gbRecieve.Controls.Add(this.lblNode);
            this.gbRecieve.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbRecieve.Dock")));
            this.gbRecieve.Enabled = ((bool)(resources.GetObject("gbRecieve.Enabled")));
            this.gbRecieve.Font = ((System.Drawing.Font)(resources.GetObject("gbRecieve.Font")));
            this.gbRecieve.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbRecieve.ImeMode")));
            this.gbRecieve.Location = ((System.Drawing.Point)(resources.GetObject("gbRecieve.Location")));
            this.gbRecieve.Name = "gbRecieve";
            this.gbRecieve.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbRecieve.RightToLeft")));
            this.gbRecieve.Size = ((System.Drawing.Size)(resources.GetObject("gbRecieve.Size")));
            this.gbRecieve.TabIndex = ((int)(resources.GetObject("gbRecieve.TabIndex")));
            this.gbRecieve.TabStop = false;
            this.gbRecieve.Text = resources.GetString("gbRecieve.Text");
            this.gbRecieve.Visible = ((bool)(resources.GetObject("gbRecieve.Visible")));
            // 
            // ucSymbolEditPanel
            // 
            this.ucSymbolEditPanel.AccessibleDescription = resources.GetString("ucSymbolEditPanel.AccessibleDescription");
            this.ucSymbolEditPanel.AccessibleName = resources.GetString("ucSymbolEditPanel.AccessibleName");
            this.ucSymbolEditPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSymbolEditPanel.Anchor")));
            this.ucSymbolEditPanel.AutoScroll = ((bool)(resources.GetObject("ucSymbolEditPanel.AutoScroll")));
            this.ucSymbolEditPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditPanel.AutoScrollMargin")));
            this.ucSymbolEditPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditPanel.AutoScrollMinSize")));
            this.ucSymbolEditPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSymbolEditPanel.BackgroundImage")));
            this.ucSymbolEditPanel.DataType = 2;
            this.ucSymbolEditPanel.DeviceString = "";
            this.ucSymbolEditPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSymbolEditPanel.Dock")));
            this.ucSymbolEditPanel.Enabled = ((bool)(resources.GetObject("ucSymbolEditPanel.Enabled")));
            this.ucSymbolEditPanel.Font = ((System.Drawing.Font)(resources.GetObject("ucSymbolEditPanel.Font")));
            this.ucSymbolEditPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSymbolEditPanel.ImeMode")));
            this.ucSymbolEditPanel.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.None;
            this.ucSymbolEditPanel.Location = ((System.Drawing.Point)(resources.GetObject("ucSymbolEditPanel.Location")));
            this.ucSymbolEditPanel.MachineID = -2;
            this.ucSymbolEditPanel.Name = "ucSymbolEditPanel";
            this.ucSymbolEditPanel.NodeID = -1;
            this.ucSymbolEditPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSymbolEditPanel.RightToLeft")));
            this.ucSymbolEditPanel.Size = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditPanel.Size")));
            this.ucSymbolEditPanel.TabIndex = ((int)(resources.GetObject("ucSymbolEditPanel.TabIndex")));
            this.ucSymbolEditPanel.ToolTipActive = true;
            this.ucSymbolEditPanel.Visible = ((bool)(resources.GetObject("ucSymbolEditPanel.Visible")));
            this.ucSymbolEditPanel.SymbolEdited += new System.EventHandler(this.ucSymbolEditPanel_SymbolEdited);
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
            // lblDevice
            // 
            this.lblDevice.AccessibleDescription = resources.GetString("lblDevice.AccessibleDescription");
            this.lblDevice.AccessibleName = resources.GetString("lblDevice.AccessibleName");
            this.lblDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDevice.Anchor")));
            this.lblDevice.AutoSize = ((bool)(resources.GetObject("lblDevice.AutoSize")));
            this.lblDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDevice.Dock")));
            this.lblDevice.Enabled = ((bool)(resources.GetObject("lblDevice.Enabled")));
            this.lblDevice.Font = ((System.Drawing.Font)(resources.GetObject("lblDevice.Font")));
            this.lblDevice.Image = ((System.Drawing.Image)(resources.GetObject("lblDevice.Image")));
            this.lblDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDevice.ImageAlign")));
            this.lblDevice.ImageIndex = ((int)(resources.GetObject("lblDevice.ImageIndex")));
            this.lblDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDevice.ImeMode")));
            this.lblDevice.Location = ((System.Drawing.Point)(resources.GetObject("lblDevice.Location")));
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDevice.RightToLeft")));
            this.lblDevice.Size = ((System.Drawing.Size)(resources.GetObject("lblDevice.Size")));
            this.lblDevice.TabIndex = ((int)(resources.GetObject("lblDevice.TabIndex")));
            this.lblDevice.Text = resources.GetString("lblDevice.Text");
            this.lblDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDevice.TextAlign")));
            this.lblDevice.Visible = ((bool)(resources.GetObject("lblDevice.Visible")));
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
            this.cbNode.SelectedValueChanged += new System.EventHandler(this.cbNode_SelectedValueChanged);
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
            // RecieveSymbolSelector
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.gbRecieve);
            this.DockPadding.All = 8;
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "RecieveSymbolSelector";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.gbRecieve.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvNode)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #region イベント処理
        private void cbNode_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Skips events raised while bindings are being built or torn down, and before the
            // machine table has its columns, so the command row is not written with
            // half-initialized values.
            if (!m_bInitializing && cbNode.ValueMember != "" && m_dtTmpMachine.Columns.Count > 0)
            {
                // ステーション
                m_db.DestNodeID = ObsaTia.Class.TableManager.GetIntValue(cbNode.SelectedValue);
                // The panel gets the new station at once, before the machine list is rebuilt for
                // it.
                ucSymbolEditPanel.NodeID = m_db.DestNodeID;
                // The machine list is rebuilt for the new station; if the old machine is no longer
                // in it, the first machine is selected and written back so the command never
                // points at a machine of another station.
                ObsaTia.Class.T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine, cbNode.SelectedValue);
                // When the rebuilt list is empty the machine ID is left unchanged.
                if (!ObsaTia.Class.TableManager.IsContainValue(m_dtTmpMachine, 0, cbMachine.SelectedValue) && cbMachine.Items.Count > 0)
                {
                    // Example: if machine 7 was selected and the new station has machines 3 and 5,
                    // index 0 is chosen and machine 3 is written to the command and the panel.
                    cbMachine.SelectedIndex = 0;
                    // The cast holds because column 0 of the machine table is typed Int32 and is
                    // the value member.
                    m_db.DestMachineID = (int)cbMachine.SelectedValue;
                    ucSymbolEditPanel.MachineID = m_db.DestMachineID;
                }
                // Copies the panel's device string into the command so that SetControlProperty
                // checks the name against the new station and machine.
                m_db.DestDeviceName = ucSymbolEditPanel.DeviceString;
                // 受信点
                SetControlProperty();
                // Pushes the command values back into the panel and recolours it for the machine
                // now selected.
                ResumeBinding();
            }
        }
        private void cbMachine_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // SelectedValue is null while the machine list is empty or being rebuilt, and the cast
            // to int below would then throw.
            if (!m_bInitializing && cbMachine.ValueMember != "" && cbMachine.SelectedValue != null)
            {
                // Only a machine change reaches here, so the station in the command is left as it
                // is.
                m_db.DestMachineID = (int)cbMachine.SelectedValue;
                ucSymbolEditPanel.MachineID = m_db.DestMachineID;
                // Keeps the command's device name in step with the panel before the existence
                // check colours the entry.
                m_db.DestDeviceName = ucSymbolEditPanel.DeviceString;
                // 受信点
                SetControlProperty();
                ResumeBinding();
            }
        }

        #endregion


        #region パブリックプロパティ
        public System.Data.DataRow Row
        {
            get
            {
                // Returns the wrapped row, which is null until a row is assigned or after null is
                // assigned.
                return m_db.Row;
            }
            set
            {
                // Assigning a null row empties the machine list so no machines from the previous
                // command remain selectable.
                m_db.Row = value;
                if (m_db.Row == null)
                {
                    m_dtTmpMachine.Rows.Clear();
                }
                // Defaults must be fixed before the colour check and rebinding, since both read
                // station and machine IDs from the row.
                SetDefaultValue();
                SetControlProperty();
                // Rebinding comes last so the panel shows the IDs that SetDefaultValue may just
                // have replaced.
                ResumeBinding();
            }
        }
        /// <summary>
        /// Returns the end address of the receiving range as computed by the driver library, or an
        /// empty string when the station row is missing, no start address can be found, or the
        /// library returns a nonzero result.
        /// </summary>
        public string DestDeviceEndAddress
        {
            get
            {
                // A new property wrapper is positioned on the destination station each time the
                // getter runs, so the result reflects the tables at the moment of the call.
                ObsaTia.Class.T_NodeProperty tempData = new ObsaTia.Class.T_NodeProperty();
                tempData.SetRow(m_db.DestNodeID);
                if (tempData.Row != null)
                {
                    string sStartName = "";
                    // A plain device string is used as the start address directly; a symbol
                    // contributes a start address only when it exists in the symbol sheet with the
                    // SYMBOL attribute, otherwise the result stays empty.
                    if (ObsaTia.Class.T_ConnectPLC.IsDeviceString(m_db.DestNodeID, m_db.DestMachineID, m_db.DestDeviceType, m_db.DestDeviceName))
                    {
                        // デバイス
                        sStartName = m_db.DestDeviceName;
                    }
                    else
                    {
                        // シンボル
                        ObsaTia.Class.T_Symbol tempSym = new ObsaTia.Class.T_Symbol();
                        // The symbol is looked up with the command's station, machine and name
                        // through the edit panel, the same lookup SetControlProperty uses.
                        tempSym.Row = ucSymbolEditPanel.GetOriginalSymbolRow(m_db.DestNodeID, m_db.DestMachineID, m_db.DestDeviceName);
                        if (tempSym.Row != null)
                        {
                            if (tempSym.Attribute == (int)ObsaTia.Class.SymbolAttribute.SYMBOL)
                            {
                                // The start address is derived from the symbol entry for the
                                // destination name.
                                sStartName = tempSym.GetStartAddress(m_db.DestDeviceName);
                            }
                        }
                    }
                    if (sStartName != "")
                    {
                        string deviceString = "";
                        // A zero source device type is treated as word type (2) before asking the
                        // driver library for the end address, so an unset type still yields an end
                        // address.
                        short scrDevicetype = (m_db.SrcDeviceType == 0 ? (short)2 : m_db.SrcDeviceType); //m_db.SrcDeviceType == 0ならワード扱いとする
                        // Block transfers take the range length from the command's source data
                        // count; otherwise the length is the number of entries the symbol sheet
                        // holds for the destination name.
                        if (m_db.SrcSizeType == (int)ObsaTia.Class.SizeTypeNumber.Device) // ブロック
                        {
                            // Only a zero return from GetEndDevice counts as success. Example: a
                            // block transfer with SrcDataCount 10 asks for the address 10 units on
                            // from the start, and any nonzero return falls through to the empty
                            // result.
                            if (ObsaTia.Class.UnManageDLLCaller.GetEndDevice(DLLName, tempData.NodeType, m_db.DestMachineID, scrDevicetype, sStartName, m_db.SrcDataCount, Convert.ToInt32(tempData.InternalModel), out deviceString) == 0)
                            {
                                return deviceString;
                            }
                        }
                        else
                        {
                            //シンボルシートから取得する場合
                            int count = ObsaTia.Class.T_SymbolSheet.GetSymbolCount(m_db.DestNodeID, m_db.DestMachineID, m_db.DestDeviceName);
                            // Here the range length is the symbol-sheet count for the destination
                            // name instead of the command's data count.
                            if (ObsaTia.Class.UnManageDLLCaller.GetEndDevice(DLLName, tempData.NodeType, m_db.DestMachineID, scrDevicetype, sStartName, count, Convert.ToInt32(tempData.InternalModel), out deviceString) == 0)
                            {
                                return deviceString;
                            }
                        }
                    }
                }
                // Reached when the station row is missing, no start address was found, or the
                // library call failed.
                return "";
            }
        }
        /// <summary>
        /// Picks the driver library name from the station's node type: 0 and 1 with machine -1 use
        /// fixed names, 1 otherwise uses the connected PLC's library, 2 uses the protocol driver at
        /// index 0. Any other case yields an empty string.
        /// </summary>
        private string DLLName
        {
            get
            {
                ObsaTia.Class.T_NodeProperty tempData = new ObsaTia.Class.T_NodeProperty();
                // Looked up afresh on every read, like the end-address getter that calls it.
                tempData.SetRow(m_db.DestNodeID);
                if (tempData.Row != null)
                {
                    switch (tempData.NodeType)
                    {
                        case 0:
                            return ">PS";
                        case 1:
                            // Machine -1 on node type 1 is decided by the ID alone, without any
                            // connected-PLC lookup.
                            if (m_db.DestMachineID == -1)
                            {
                                return ">AGP";
                            }
                            else
                            {
                                ObsaTia.Class.T_ConnectPLC tempConnectPLC = new ObsaTia.Class.T_ConnectPLC();
                                tempConnectPLC.SetRow(m_db.DestNodeID);
                                if (tempConnectPLC.Row != null)
                                {
                                    return tempConnectPLC.DLLName;
                                }
                            }
                            // A missing connected-PLC row leaves the switch and ends in the empty
                            // result.
                            break;
                        case 2:
                            ObsaTia.Class.T_ConnectDriver tempConnectDriver = new ObsaTia.Class.T_ConnectDriver();
                            // Only the driver row at index 0 for the station is consulted.
                            tempConnectDriver.SetRow(m_db.DestNodeID, 0);
                            if (tempConnectDriver.Row != null)
                            {
                                return tempConnectDriver.ProtoclDriverDLLName;
                            }
                            break;
                        default:
                            break;
                    }
                }
                return "";
            }
        }
        #endregion
         

        #region パブリックメソッド
        /// <summary>
        /// Rebinds the form controls only for a row that still belongs to a table. The panel is
        /// refreshed from the command values in every case, even with a null or detached row.
        /// </summary>
        public void ResumeBinding()
        {
            // コントロールとのバインディングを再設定する
            if (m_db.Row != null && m_db.Row.RowState != DataRowState.Detached)
            {
                ObsaTia.Class.ControlManager.ResumeBinding(this);
            }
            // Station and machine are given to the panel before the device string and data type.
            ucSymbolEditPanel.NodeID = m_db.DestNodeID;
            ucSymbolEditPanel.MachineID = m_db.DestMachineID;
            ucSymbolEditPanel.DeviceString = m_db.DestDeviceName;
            ucSymbolEditPanel.DataType = m_db.DestDeviceType;
            // The edit panel recolours its text for the currently selected machine.
            ucSymbolEditPanel.SetCharColor(cbMachine.SelectedValue);
            // The panel rebinds only after all four values and the colour have been set.
            ucSymbolEditPanel.ResumeBinding();
        }
        #endregion
	
        #region プライベートメソッド
        private void InitializeString()
        {
            // The group box caption comes from this control's own string key, while the labels use
            // shared keys.
            gbRecieve.Text = GetLocalString("gbRecieve.Text");
            lblNode.Text = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.STATION);
            lblMachine.Text = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.MACHINE_NAME);
            lblDevice.Text = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.Device);
       }

        /// <summary>
        /// パラメタで指定されたキーワードのローカルストリングを取得する
        /// </summary>
        /// <param name="keyword">ローカルストリングのキーワード</param>
        /// <returns>指定されたキーワードのローカルストリング</returns>
        private string GetLocalString(string keyword)
        {
            // Keys are formed by prefixing the full class name, so the group box text is looked up
            // as that name followed by ".gbRecieve.Text".
            return ObsaTia.Class.StringManager.GetString("DradeVia.Action.Controls.RecieveSymbolSelector." + keyword);
        }
        private void InitializeControls()
        {
            // When the tables are not yet loaded nothing is bound and the machine table keeps no
            // columns, which also disables the station handler.
            if (ObsaTia.Class.TableManager.IsInitialized)
            {
                // Setting DataSource and the members raises SelectedValueChanged; the flag makes
                // the handlers ignore these events.
                m_bInitializing = true;
                // ステーションコンボボックスにデータバインド
                dvNode.Table = ObsaTia.Class.TableManager.NPJTables.NodeProperty;
                // Sorting by ID sets the listing order only; SetDefaultValue takes its default
                // from the table's own first row, not from this view.
                dvNode.Sort = ObsaTia.Class.NodePropertyColumn.ID.ToString();
                // DataSource is set before DisplayMember and ValueMember, and each of these steps
                // can raise SelectedValueChanged while the flag is set.
                cbNode.DataSource = dvNode;
                cbNode.DisplayMember = ObsaTia.Class.NodePropertyColumn.My.ToString();
                cbNode.ValueMember = ObsaTia.Class.NodePropertyColumn.NodeID.ToString();

                // 機器型式コンボボックスにデータバインド
                m_dtTmpMachine.Columns.Add(ObsaTia.Class.ConnectPLCColumn.ID.ToString(), System.Type.GetType("System.Int32"));
                m_dtTmpMachine.Columns.Add(ObsaTia.Class.ConnectPLCColumn.MachineName.ToString(), System.Type.GetType("System.String"));
                // The combo box is bound to the table itself, so later refills of its rows show up
                // in the list without rebinding.
                cbMachine.DataSource = m_dtTmpMachine;
                cbMachine.DisplayMember = ObsaTia.Class.ConnectPLCColumn.MachineName.ToString();
                cbMachine.ValueMember = ObsaTia.Class.ConnectPLCColumn.ID.ToString();

                m_bInitializing = false;
            }
        }
        private void InitializeDataBindings()
        {
            // Binds each combo's SelectedValue to a destination ID of the command, so picking an
            // item writes the ID into the command and a changed ID moves the selection.
            cbNode.DataBindings.Add("SelectedValue", m_db, "DestNodeID");
            cbMachine.DataBindings.Add("SelectedValue", m_db, "DestMachineID");
            // A station ID of zero is taken as no command loaded yet, so the edit panel is left at
            // its designer defaults.
            if (m_db.DestNodeID != 0)
            {
                ucSymbolEditPanel.NodeID = m_db.DestNodeID;
                ucSymbolEditPanel.MachineID = m_db.DestMachineID;
                ucSymbolEditPanel.DeviceString = m_db.DestDeviceName;
                ucSymbolEditPanel.DataType = m_db.DestDeviceType;
                ucSymbolEditPanel.ResumeBinding();
            }
        }
        /// <summary>
        /// Replaces a station or machine ID that no longer exists with the first available one,
        /// writing straight into the row while change events are suppressed. With no stations or
        /// machines at all the stored IDs stay as they are.
        /// </summary>
        private void SetDefaultValue()
        {
            if (m_db.Row != null)
            {
                try
                {
                    // Suppresses the handlers because the writes below change bound values
                    // directly in the row.
                    m_bInitializing = true;
                    // ステーション
                    if (!ObsaTia.Class.TableManager.IsContainValue(ObsaTia.Class.TableManager.NPJTables.NodeProperty,
                                                    (int)ObsaTia.Class.NodePropertyColumn.NodeID, m_db.Row[(int)ObsaTia.Class.CommandListColumn.DestNodeID]))
                    {
                        // Example: a stored station 9 that is not in the node table is replaced by
                        // the NodeID of the table's first row, for instance 4.
                        if (ObsaTia.Class.TableManager.NPJTables.NodeProperty.Rows.Count > 0)
                        {
                            m_db.Row[(int)ObsaTia.Class.CommandListColumn.DestNodeID]
                                = Convert.ToInt32(ObsaTia.Class.TableManager.NPJTables.NodeProperty.Rows[0][(int)ObsaTia.Class.NodePropertyColumn.NodeID]);
                        }
                    }
                    // 機器型式
                    ObsaTia.Class.T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine, m_db.DestNodeID);
                    if (!ObsaTia.Class.TableManager.IsContainValue(m_dtTmpMachine, 0, m_db.Row[(int)ObsaTia.Class.CommandListColumn.DestMachineID]))
                    {
                        if (m_dtTmpMachine.Rows.Count > 0)
                        {
                            // Column 0 of the machine table is the machine ID.
                            m_db.Row[(int)ObsaTia.Class.CommandListColumn.DestMachineID] = m_dtTmpMachine.Rows[0][0];
                        }
                    }
                }
                finally
                {
                    // Cleared in finally, so an exception while writing the row cannot leave the
                    // handlers disabled.
                    m_bInitializing = false;
                }
            }
        }
        /// <summary>
        /// Shows the entry in red when it is neither a valid device string nor a symbol found in
        /// the symbol sheet, so unknown symbols stand out.
        /// </summary>
        private void SetControlProperty()
        {
            // データ仕様：シンボルシートデータが抽出できるか?
            bool bSymbolSheetDataToExtract;
            ObsaTia.Class.T_Symbol tempData;
            tempData = new ObsaTia.Class.T_Symbol();
            // A non-null row means the name exists in the symbol sheet for this station and
            // machine.
            tempData.Row = ucSymbolEditPanel.GetOriginalSymbolRow(m_db.DestNodeID, m_db.DestMachineID, m_db.DestDeviceName);
            if (tempData.Row != null)
            {
                bSymbolSheetDataToExtract = true;
            }
            else
            {
                bSymbolSheetDataToExtract = false;
            }
            // A valid device string is accepted whether or not it is in the symbol sheet.
            if (ObsaTia.Class.T_ConnectPLC.IsDeviceString(m_db.DestNodeID, m_db.DestMachineID, m_db.DestDeviceType, m_db.DestDeviceName) || bSymbolSheetDataToExtract)
            {
                // The normal system text colour is restored, so an entry that was red turns back
                // once it becomes valid.
                ucSymbolEditPanel.EditBox.ForeColor = System.Drawing.SystemColors.WindowText;
            }
            else
            {
                // シンボルなら存在確認が必要
                ucSymbolEditPanel.EditBox.ForeColor = System.Drawing.Color.Red;
            }
        }
        #endregion

        /// <summary>
        /// The name and data type are copied back into the command before rebinding, because
        /// ResumeBinding pushes the command values into the panel again.
        /// </summary>
        private void ucSymbolEditPanel_SymbolEdited(object sender, System.EventArgs e)
        {
            m_db.DestDeviceName = ucSymbolEditPanel.DeviceString;
            m_db.DestDeviceType = ucSymbolEditPanel.DataType;
            // Rebinding also reruns the colour check through SetCharColor for the current machine.
            ResumeBinding();
        }

        #region パブリックメソッド
        /// <summary>
        /// Returns false for an empty entry or an unknown data type. The message is only shown when
        /// asked for, but for an unknown type the panel gets focus even when no message is shown.
        /// </summary>
        public bool ErrorCheckAndFocus(APSTEnv.KeyString CaptionKey, bool bShowErrorMessage)
        {
            // Tests the text shown in the edit box, not the command's stored device name.
            if (ucSymbolEditPanel.EditBox.Text == "")
            {
                if (bShowErrorMessage)
                {
                    // The caption key comes from the caller, so each owning form shows its own
                    // title.
                    ObsaTia.Class.MessageManager.InformationMessage(CaptionKey, APSTEnv.MMK.NOT_INPUT
                            , ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.SYMBOL_OR_DEVICE));
                    ucSymbolEditPanel.EditBox.Focus();
                }
                return false;
            }

            // Checked only after the empty test, so an empty entry reports missing input even if
            // its type is also unknown.
            if (ucSymbolEditPanel.DataType == (int)ObsaTia.Class.DataTypeNumber.UNKNOWN)
            {
                if (bShowErrorMessage)
                {
                    ObsaTia.Class.MessageManager.InformationMessage(CaptionKey, APSTEnv.MMK.REQUEST_TO_SELECTE_DATATYPE_BECAUSE_DATATYPE_IS_UNKNOWN);
                }
                ucSymbolEditPanel.Focus();
                return false;
            }
            // True means the entry is non-empty and has a known data type; whether the symbol
            // exists is not checked here.
            return true;
        }
        #endregion

    }
}
