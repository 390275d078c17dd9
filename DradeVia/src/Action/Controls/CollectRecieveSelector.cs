/*
 * A user control for choosing where a command delivers its data: a machine picked in a combo box
 * and a device address or symbol typed in a symbol edit panel. The choices are kept in a
 * command-list row wrapper (m_db), and an order wrapper (m_odr) supplies the trigger node whose
 * machines fill the combo. Assigning OrderRow reloads the machine table for the node and checks
 * the stored machine against it. Assigning Row loads the command row, applies the same default,
 * colours the address, and pushes the values into the controls through ResumeBinding. Row relies
 * on the machine list that OrderRow fills, so OrderRow is assigned first. User edits in the combo
 * or the panel are copied into the row and pushed back the same way, with m_initilizing_flag
 * muting the combo handlers while code changes the selection.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ObsaTia.Class;

namespace DradeVia.Action.Controls
{
    public class CollectRecieveSelector : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// While true, both combo handlers skip their work, so selection changes made by code are
        /// not treated as user input.
        /// </summary>
        private bool m_initilizing_flag;

        /// <summary>
        /// Holds the command row being edited; the destination machine ID, device name and device
        /// type are read from and written to it.
        /// </summary>
        T_CommandList m_db = new T_CommandList();
        /// <summary>
        /// Machine list bound to cbMachine, with int ID and string Name columns added once in
        /// InitializeControls, refilled for each trigger node in OrderRow and released in Dispose.
        /// </summary>
        DataTable m_dtTmpMachine = new DataTable();
        /// <summary>
        /// Holds the order row; only its trigger node ID and name are used here.
        /// </summary>
        T_OrderList m_odr = new T_OrderList();

        private System.Windows.Forms.GroupBox gbRecieve;

        /// <summary>
        /// The controls must exist before their texts are set and the table is bound, so
        /// InitializeComponent runs first.
        /// </summary>
        public CollectRecieveSelector()
        {
            InitializeComponent();
            InitializeString();

            InitializeControls();
            InitializeDataBindings();
        }

        /// <summary>
        /// Any exception raised while disposing the table or the components is caught and ignored,
        /// so base.Dispose still runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (m_dtTmpMachine != null) m_dtTmpMachine.Dispose();
                    if (components != null) components.Dispose();
                }
                catch (Exception)
                {
                }
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        private System.Windows.Forms.Label lblNode;
        private System.Windows.Forms.Label lblNodeName;
        private System.Windows.Forms.Label lblMachine;
        private System.Windows.Forms.ComboBox cbMachine;
        private DradeVia.Symbol.Controls.SymbolEditPanel ucSymbolEditPanel;
        private System.Windows.Forms.Label lbDeviceAddress;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CollectRecieveSelector));
            this.gbRecieve = new System.Windows.Forms.GroupBox();
            this.lbDeviceAddress = new System.Windows.Forms.Label();
            this.lblMachine = new System.Windows.Forms.Label();
            this.ucSymbolEditPanel = new DradeVia.Symbol.Controls.SymbolEditPanel();
            this.cbMachine = new System.Windows.Forms.ComboBox();
            this.lblNodeName = new System.Windows.Forms.Label();
            this.lblNode = new System.Windows.Forms.Label();
            this.gbRecieve.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbRecieve
            // 
            this.gbRecieve.AccessibleDescription = resources.GetString("gbRecieve.AccessibleDescription");
            this.gbRecieve.AccessibleName = resources.GetString("gbRecieve.AccessibleName");
            this.gbRecieve.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbRecieve.Anchor")));
            this.gbRecieve.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbRecieve.BackgroundImage")));
            this.gbRecieve.Controls.Add(this.lbDeviceAddress);
            this.gbRecieve.Controls.Add(this.lblMachine);
            this.gbRecieve.Controls.Add(this.ucSymbolEditPanel);
            this.gbRecieve.Controls.Add(this.cbMachine);
            this.gbRecieve.Controls.Add(this.lblNodeName);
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
            // lbDeviceAddress
            // 
            this.lbDeviceAddress.AccessibleDescription = resources.GetString("lbDeviceAddress.AccessibleDescription");
            this.lbDeviceAddress.AccessibleName = resources.GetString("lbDeviceAddress.AccessibleName");
            this.lbDeviceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDeviceAddress.Anchor")));
            this.lbDeviceAddress.AutoSize = ((bool)(resources.GetObject("lbDeviceAddress.AutoSize")));
            this.lbDeviceAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDeviceAddress.Dock")));
            this.lbDeviceAddress.Enabled = ((bool)(resources.GetObject("lbDeviceAddress.Enabled")));
            this.lbDeviceAddress.Font = ((System.Drawing.Font)(resources.GetObject("lbDeviceAddress.Font")));
            this.lbDeviceAddress.Image = ((System.Drawing.Image)(resources.GetObject("lbDeviceAddress.Image")));
            this.lbDeviceAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDeviceAddress.ImageAlign")));
            this.lbDeviceAddress.ImageIndex = ((int)(resources.GetObject("lbDeviceAddress.ImageIndex")));
            this.lbDeviceAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDeviceAddress.ImeMode")));
            this.lbDeviceAddress.Location = ((System.Drawing.Point)(resources.GetObject("lbDeviceAddress.Location")));
            this.lbDeviceAddress.Name = "lbDeviceAddress";
            this.lbDeviceAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDeviceAddress.RightToLeft")));
            this.lbDeviceAddress.Size = ((System.Drawing.Size)(resources.GetObject("lbDeviceAddress.Size")));
            this.lbDeviceAddress.TabIndex = ((int)(resources.GetObject("lbDeviceAddress.TabIndex")));
            this.lbDeviceAddress.Text = resources.GetString("lbDeviceAddress.Text");
            this.lbDeviceAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDeviceAddress.TextAlign")));
            this.lbDeviceAddress.Visible = ((bool)(resources.GetObject("lbDeviceAddress.Visible")));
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
            // ucSymbolEditPanel
            // 
            this.ucSymbolEditPanel.AccessibleDescription = resources.GetString("ucSymbolEditPanel.AccessibleDescription");
            this.ucSymbolEditPanel.AccessibleName = resources.GetString("ucSymbolEditPanel.AccessibleName");
            this.ucSymbolEditPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSymbolEditPanel.Anchor")));
            this.ucSymbolEditPanel.AutoScroll = ((bool)(resources.GetObject("ucSymbolEditPanel.AutoScroll")));
            this.ucSymbolEditPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditPanel.AutoScrollMargin")));
            this.ucSymbolEditPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditPanel.AutoScrollMinSize")));
            this.ucSymbolEditPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSymbolEditPanel.BackgroundImage")));
            this.ucSymbolEditPanel.DataType = (short)ObsaTia.Class.DataTypeNumber.BIT;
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
            this.cbMachine.SelectedIndexChanged += new System.EventHandler(this.cbMachine_SelectedIndexChanged);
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
            // CollectRecieveSelector
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.gbRecieve);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "CollectRecieveSelector";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.gbRecieve.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Both this handler and cbMachine_SelectedIndexChanged are wired to the combo, so a single
        /// user selection can run both. This one does not set the flag itself; it converts the
        /// value through TableManager instead of a direct cast.
        /// </summary>
        private void cbMachine_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (m_initilizing_flag == false)
            {
                // ValueMember is empty until InitializeControls binds the table, and SelectedValue
                // is null when nothing is selected.
                if (cbMachine.ValueMember != "" && cbMachine.SelectedValue != null)
                {
                    m_db.DestMachineID = TableManager.GetIntValue(cbMachine.SelectedValue);

                    ucSymbolEditPanel.MachineID = m_db.DestMachineID;
                    m_db.DestDeviceName = ucSymbolEditPanel.DeviceString;
                }

                // Recolours the address for the new machine before ResumeBinding refreshes the
                // panel.
                SetControlProperty();
                ResumeBinding();
            }
        }
        #endregion
        #region Row/OrderRow
        /// <summary>
        /// Hidden from the designer and never serialized, because the row is supplied only at run
        /// time.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataRow Row
        {
            get
            {
                return m_db.Row;
            }
            set
            {
                // Suppresses the combo change handlers while the row is loaded, so the
                // programmatic selection does not write back into the row.
                m_initilizing_flag = true;
                m_db.Row = value;
                // Default must be applied before the controls are refreshed, so ResumeBinding
                // selects a machine that exists in the list.
                SetDefaultValue();
                // The colour is computed from the machine ID after SetDefaultValue may have
                // replaced it.
                SetControlProperty();
                ResumeBinding();
                m_initilizing_flag = false;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DataRow OrderRow
        {
            get
            {
                return m_odr.Row;
            }
            set
            {
                // This setter never calls ResumeBinding, so the controls show the new node only
                // after Row is assigned or ResumeBinding is called.
                m_initilizing_flag = true;

                m_odr.Row = value;

                // Shows the trigger node's name in the bordered label.
                lblNodeName.Text = m_odr.TriggerNodeName;

                // Refills the machine list for the trigger node before SetDefaultValue checks the
                // stored machine ID against it.
                T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine, m_odr.TriggerNodeID);
                SetDefaultValue();
                m_initilizing_flag = false;
            }
        }
        #endregion
        #region DestDeviceForeColor
        private Color DestDeviceForeColor
        {
            get
            {
                // An address is shown normally if it is a known device string or a known symbol
                // for this node and machine; otherwise it is drawn in red.
                if (T_ConnectPLC.IsDeviceString(m_odr.TriggerNodeID, m_db.DestMachineID, m_db.DestDeviceType, m_db.DestDeviceName)
                    || ucSymbolEditPanel.GetOriginalSymbolRow(m_odr.TriggerNodeID, m_db.DestMachineID, m_db.DestDeviceName) != null)
                {
                    return SystemColors.WindowText;
                }
                else
                {
                    return Color.Red;
                }
            }
        }
        #endregion
        #region DLLName
        private string DLLName
        {
            get
            {
                // With no property row for the trigger node, control falls through to the empty
                // string.
                T_NodeProperty prop = new T_NodeProperty();
                prop.SetRow(m_odr.TriggerNodeID);
                if (prop.Row != null)
                {
                    switch (prop.NodeType)
                    {
                        // Node type 0 always maps to a fixed name, and type 1 with machine -1 maps
                        // to another; types without a matching row fall through to an empty
                        // string.
                        case 0:
                            {
                                return ">PS";
                            }
                        case 1:
                            {
                                if (m_db.DestMachineID == -1)
                                {
                                    return ">AGP";
                                }
                                // For node type 1 with a real machine, the name comes from the
                                // trigger node's PLC connection row; if that row is missing the
                                // switch breaks out and "" is returned.
                                T_ConnectPLC plc = new T_ConnectPLC();
                                plc.SetRow(m_odr.TriggerNodeID);
                                if (plc.Row != null)
                                {
                                    return plc.DLLName;
                                }
                                break;
                            }
                        case 2:
                            {
                                // Node type 2 reads the driver row keyed by the trigger node and
                                // 0.
                                T_ConnectDriver md = new T_ConnectDriver();
                                md.SetRow(m_odr.TriggerNodeID, 0);
                                if (md.Row != null)
                                {
                                    return md.ProtoclDriverDLLName;
                                }
                                break;
                            }
                    }
                }
                return "";
            }
        }
        #endregion
        /// <summary>
        /// Copies the command row's machine, address and type into the combo and the panel; public
        /// so that owners can refresh the display after changing the row.
        /// </summary>
        public void ResumeBinding()
        {
            // With no trigger node (-1) the panel is left unchanged.
            if (m_odr.TriggerNodeID != -1)
            {
                // Setting SelectedValue raises the combo handlers; callers hold m_initilizing_flag
                // so the handlers do not re-enter.
                cbMachine.SelectedValue = m_db.DestMachineID;

                ucSymbolEditPanel.NodeID = m_odr.TriggerNodeID;
                ucSymbolEditPanel.MachineID = m_db.DestMachineID;
                ucSymbolEditPanel.DeviceString = m_db.DestDeviceName;
                ucSymbolEditPanel.DataType = m_db.DestDeviceType;

                // Passes the combo's current selection, which is what the assignment above left
                // selected, not m_db's stored value.
                ucSymbolEditPanel.SetCharColor(cbMachine.SelectedValue);

                // Called last, after NodeID, MachineID, DeviceString and DataType are all set on
                // the panel.
                ucSymbolEditPanel.ResumeBinding();
            }
        }
        #region private InitializeString
        /// <summary>
        /// The group box text uses a key specific to this control, while the three labels use
        /// shared keys.
        /// </summary>
        private void InitializeString()
        {
            gbRecieve.Text = GetLocalString("gbRecieve.Text");
            lblNode.Text = StringManager.GetString(APSTEnv.SMK.STATION);
            lblMachine.Text = StringManager.GetString(APSTEnv.SMK.MACHINE_NAME);
            lbDeviceAddress.Text = StringManager.GetString(APSTEnv.SMK.Device);
        }

        /// <summary>
        /// Prefixes the full type path, e.g. "gbRecieve.Text" becomes
        /// "DradeVia.Action.Controls.CollectRecieveSelector.gbRecieve.Text".
        /// </summary>
        private string GetLocalString(string keyword)
        {
            return StringManager.GetString("DradeVia.Action.Controls.CollectRecieveSelector." + keyword);
        }
        #endregion
        #region private InitializeControls

        /// <summary>
        /// Meant to run once from the constructor; calling it again would try to add ID and Name a
        /// second time, which DataTable rejects with an exception.
        /// </summary>
        private void InitializeControls()
        {
            m_initilizing_flag = true;

            // Column names must match DisplayMember and ValueMember and the "ID" lookups in
            // SetDefaultValue.
            m_dtTmpMachine.Columns.Add(new DataColumn("ID", typeof(int)));
            m_dtTmpMachine.Columns.Add(new DataColumn("Name", typeof(string)));
            // Binding the data source fires selection events, which the flag set above ignores.
            cbMachine.DataSource = m_dtTmpMachine;
            cbMachine.DisplayMember = "Name";
            cbMachine.ValueMember = "ID";
            m_initilizing_flag = false;
        }
        #endregion
        #region private InitializeDataBindings
        private void InitializeDataBindings()
        {
        }
        #endregion

        private void SetDefaultValue()
        {
            // Restores the caller's flag afterwards rather than clearing it, because Row and
            // OrderRow set it before calling.
            bool save = m_initilizing_flag;
            // With no command row loaded, nothing is checked or changed.
            if (m_db.Row != null)
            {
                m_initilizing_flag = true;
                try
                {
                    // When the stored machine is not in the list, the first listed machine becomes
                    // the default; with an empty table the combo's first item is used instead.
                    if (TableManager.IsContainValue(m_dtTmpMachine, 0, m_db.Row[(int)CommandListColumn.DestMachineID]) == false)
                    {
                        if (m_dtTmpMachine.Rows.Count > 0)
                        {
                            // Example: stored ID 7 with table IDs 3 and 5 rewrites the row to 3;
                            // the value is written straight into the row's column.
                            m_db.Row[(int)CommandListColumn.DestMachineID] = m_dtTmpMachine.Rows[0]["ID"];
                        }
                        else if (cbMachine.Items.Count > 0)
                        {
                            cbMachine.SelectedIndex = 0;
                            m_db.DestMachineID = (int)cbMachine.SelectedValue;
                        }
                    }
                }
                finally
                {
                    m_initilizing_flag = save;
                }
            }
        }

        /// <summary>
        /// Only the edit box's text colour depends on the row; it is refreshed after machine
        /// changes and when Row is loaded.
        /// </summary>
        private void SetControlProperty()
        {
            ucSymbolEditPanel.EditBox.ForeColor = DestDeviceForeColor;
        }

        /// <summary>
        /// Only the device type and name change here; the machine ID is left as it was, so the
        /// combo selection stays the same.
        /// </summary>
        private void ucSymbolEditPanel_SymbolEdited(object sender, EventArgs e)
        {
            // Copies the edited type and name into the row first, so ResumeBinding writes back the
            // new values, not the old ones.
            m_db.DestDeviceType = ucSymbolEditPanel.DataType;
            m_db.DestDeviceName = ucSymbolEditPanel.DeviceString;
            ResumeBinding();
        }

        /// <summary>
        /// Returns false and focuses the address panel when the address is empty or its data type
        /// is unknown; messages appear only when bShowErrorMessage is true.
        /// </summary>
        public bool ErrorCheckAndFocus(APSTEnv.KeyString CaptionKey, bool bShowErrorMessage)
        {
            // The empty-address check comes first, so an empty address reports only the missing
            // input and never the data type.
            if (ucSymbolEditPanel.DeviceString == "")
            {
                if (bShowErrorMessage)
                {
                    MessageManager.InformationMessage(CaptionKey, APSTEnv.MMK.NOT_INPUT, StringManager.GetString(APSTEnv.SMK.SYMBOL_OR_DEVICE));
                }
                ucSymbolEditPanel.Focus();
                return false;
            }

            // A filled address whose type is still UNKNOWN fails separately and asks for a type to
            // be chosen.
            if (ucSymbolEditPanel.DataType == (short)DataTypeNumber.UNKNOWN)
            {
                if (bShowErrorMessage)
                {
                    MessageManager.InformationMessage(CaptionKey, APSTEnv.MMK.REQUEST_TO_SELECTE_DATATYPE_BECAUSE_DATATYPE_IS_UNKNOWN);
                }
                ucSymbolEditPanel.Focus();

                return false;
            }

            // Reached only when the address is non-empty and its type is known.
            return true;
        }




        private void cbMachine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Prevents re-entry, because ResumeBinding sets SelectedValue and would fire this
            // handler again.
            if (m_initilizing_flag)
            {
                return;
            }

            try
            {
                // The flag is cleared in finally, so an exception cannot leave the handlers
                // permanently disabled.
                m_initilizing_flag = true;

                if (cbMachine.SelectedValue != null)
                {
                    // The direct cast works because InitializeControls typed the ID column as int.
                    m_db.DestMachineID = (int)cbMachine.SelectedValue;

                    ucSymbolEditPanel.MachineID = m_db.DestMachineID;
                    // Changing MachineID can change the panel's DeviceString, so the name is read
                    // back after it.
                    m_db.DestDeviceName = ucSymbolEditPanel.DeviceString;
                }

                // Runs while the flag is still set, so when ResumeBinding reassigns SelectedValue,
                // neither combo handler runs again.
                SetControlProperty();
                ResumeBinding();
            }
            finally
            {
                m_initilizing_flag = false;
            }
        }
    }
}
