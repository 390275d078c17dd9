/*
 * Hosts a user control in which a mode combo decides how a file number is given, and each mode
 * shows either a file number spinner or a node, machine and device name group. On Load the node
 * combo is bound to a node table with a dummy "no node" row. Picking a node builds a machine table
 * for it, binds the machine combo and clears the device name box. Three flags (upDatingNodeList,
 * upDatingMachineTable, nonExistNode) stop this cascade while tables are rebound or an unknown
 * node is shown. Hosts fill the mode list with SetNumberIndicatedData and then call
 * SetInitParameter. They set NodeName before MachineName, and both before DeviceName, because each
 * setter can clear or depend on what the earlier one set.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using ObsaTia.Class;
using VeldaLor.UtilStr;
using VeldaLor.Util;
using VeldaLor.Interface;


namespace VeldaLor.Dialog.Controls
{
   	/// <summary>
   	/// Exposes the mode, node, machine, device name and file number to the host dialog as
   	/// properties. The NodeName, MachineName, DeviceName and FileNumber setters return at once
   	/// unless APSTEnv reports runtime mode, so values assigned in the designer are not applied.
   	/// </summary>
   	public class IndicateNumberCtrl : System.Windows.Forms.UserControl, IVeldaLorDialogInit
    {
        #region ManagementMember

        /// <summary>
        /// This setter does not change which fields are shown, and SelectionChangeCommitted is
        /// raised only by user picks, so after setting it in code the host calls SetInitParameter
        /// to show or hide the matching fields.
        /// </summary>
        public VeldaLor.OCXDefine.tagFileNumberAppointEnum NumberAppoint
        {
            get
            {
                // With nothing selected (no data source bound) the mode counts as Inalterability.
                if (IndicateNumbercmbBox.SelectedValue == null)
                {
                    return VeldaLor.OCXDefine.tagFileNumberAppointEnum.Inalterability;
                }
                else
	            {
                    return (VeldaLor.OCXDefine.tagFileNumberAppointEnum)IndicateNumbercmbBox.SelectedValue;
                }
            }
            set
            {
                // With no items bound yet the selection cannot be set, so the value is dropped
                // silently.
                if( IndicateNumbercmbBox.Items.Count==0 ) return;
                if (IndicateNumbercmbBox.ValueMember != null)
                {
                    // When the value is not among the items SelectedValue becomes null, which the
                    // next lines catch.
                    IndicateNumbercmbBox.SelectedValue = (int)value;
                    // 選択値から索引が無い場合は先頭を選択する
                    if (IndicateNumbercmbBox.SelectedValue == null)
                    {
                        IndicateNumbercmbBox.SelectedIndex = 0;
                    }
                }
            }
        }

        [DefaultValue("")]
        public string NodeName
        {
            get
            {
                // Assumes the selected value is always an int; ID 0 is the dummy "no node" row and
                // is reported as an empty name.
                if ((int)cbNode.SelectedValue == 0)
                {
                    return "";
                }
                else
                {
                    // Returns the combo's display text, which is the node table's My column set as
                    // DisplayMember in SetDataTable.
                    return cbNode.Text;
                }
            }
            set
            {
                if (!APSTEnv.VisualStudioProperty.IsRuntimeMode()) return;
            	//□ バインドする場合	
                if (value != "")
                {
                    // Both 0 and -1 are treated as "not found" by the test below, so neither can
                    // select a real node.
                    m_NodeID = ObsaTia.Class.T_NodeProperty.GetNodeID(value);
                    if (m_NodeID != 0 && m_NodeID != -1)
                    {
						// Setting SelectedValue raises cbNode_SelectedValueChanged, which rebuilds
						// the machine list and empties DeviceNameEdit, so a device name must be
						// set after this property.
						cbNode.SelectedValue = m_NodeID;
					}
                    else
                    {
                        DataTable nodePropertyTable = dummyNodeProperty.DummyTable.Copy();
                        nodePropertyTable.Rows[0][8] = value;

                        // Shows the unknown node name through a copy of the dummy table whose
                        // first row is overwritten, so the shared dummy table keeps its own
                        // contents.
                        cbNode.DataSource = nodePropertyTable;
                        MessageBox.Show(string.Format(RemoteStringManager.GetString("VeldaLor.InvalidNodeInclude"), value));
                        // While set, cbNodeChange and ReBidingNodeDataTable do nothing; only
                        // opening the drop-down (cbNode_DropDown) clears it and rebinds the real
                        // node table.
                        nonExistNode = true;
                    }
                    // Runs on both branches, so an unknown node still gets a machine list built
                    // for its ID (0 or -1).
                    MakeMachineList(m_NodeID);

                    // The node name is set, so the machine must come from the list and cannot be
                    // typed in freely.
                    cbMachine.InputEnabled = false;
                }
                else
                {
					// 0バインド
					m_NodeID = 0;
					// Node ID 0 is the dummy "no node" row; with it selected the machine name can
					// be typed freely.
					cbNode.SelectedValue = 0;

					cbMachine.InputEnabled = true;
                }
                return;
            }
        }


        [DefaultValue("")]
        public string MachineName
        {
            get
            {
                // Returns the combo text, so a name typed freely under the dummy node comes back
                // unchanged even though it matches no row.
                return this.cbMachine.Text;
            }
            set
            {
                if (!APSTEnv.VisualStudioProperty.IsRuntimeMode()) return;
                if ((value != null) && (value != ""))
                {
                    // Looked up before the list check so MakeMachineList can tell whether this ID
                    // is in the list for the node.
                    m_MachineID = T_ConnectPLC.GetMachineID(m_NodeID, value);

                    // Names are compared with exact, case-sensitive string equality against the
                    // Name column of the list built for the current node.
                    for( int i = 0; i < m_dtTmpMachine.Rows.Count; i++ )
                    {
                        DataRow row = m_dtTmpMachine.Rows[i];
                        if (value == (string)row["Name"])
                        {// 一致する候補がある場合
                            // Setting SelectedValue raises cbMachine_SelectedValueChanged, which
                            // clears DeviceNameEdit unless the machine table is being rebuilt, so
                            // DeviceName is set after MachineName.
                            this.cbMachine.SelectedValue = (int)row["ID"];
                            return;
                        }
                    }

                    // No row matched; the typed text is kept so the name is not lost, and a
                    // warning is shown only when a real node is selected.
                    this.cbMachine.Text = value;
                    if (m_NodeID != 0 && m_NodeID != -1)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.InvalidMachineInclude"), this.NodeName, value));
                    }
                    // 未登録の機器名の時、リストの先頭の機器名を表示する
                    if (m_dtTmpMachine.Rows.Count > 0)
                    {
                        DataRow row = m_dtTmpMachine.Rows[0];
                        this.cbMachine.SelectedValue = (int)row["ID"];
                    }
                }
                else
                {
                    // Null or empty input leaves the combo and m_MachineID unchanged.
                    return;
                }
            }
        }	// End MachineName

    	[DefaultValue("")]
        public string DeviceName
        {
            get
            {
                // Returns the text as typed; no validation is applied here, only in
                // txtSymbolName_Validating when focus leaves the box.
                return this.DeviceNameEdit.Text;
            }
            set 
            {
                if (!APSTEnv.VisualStudioProperty.IsRuntimeMode()) return;
                // Data type and number are updated from the name before the text is set, so the
                // box parses the new name with matching settings.
                DeviceNameEdit.UpdateDataTypeAndNumber(value);
                DeviceNameEdit.Text = value;
            }	// End DeviceName
        }
    
        [DefaultValue(1)]
        public int FileNumber
        {
            get
            {
                // Casting the decimal drops any fraction, but the Leave and ValueChanged handlers
                // already keep the value whole.
                return (int)this.FileNumberUpDown.Value;
            }
            set 
            {
                if (!APSTEnv.VisualStudioProperty.IsRuntimeMode()) return;
                // NumericUpDown throws ArgumentOutOfRangeException when the value is outside
                // Minimum..Maximum, so set the range first.
                FileNumberUpDown.Value = value;
            }	// End FileNumberData
        }

    
        /// <summary>
        /// Write-only; sets the caption of the file number label and leaves the spinner itself
        /// unchanged.
        /// </summary>
        public string SampleNumberlabelSet
        {
            set 
            {
                // ファイル番号表示文字列を与える
                FileNumberlabel.Text = value;
            }	// SampleNumberlabelSet
        }

        public int SampleNumberMaxSet
        {
            set 
            {
                //ファイル番号最大値を与える
                this.FileNumberUpDown.Maximum = new decimal(new int[] {value, 0, 0, 0});
            }	// SampleNumberMaxSet
        }

        public int SampleNumberMinSet
        {
            set 
            {
                // ファイル番号最小値を与える
                this.FileNumberUpDown.Minimum = new decimal(new int[] {value, 0, 0, 0});
            }	// SampleNumberMinSet
        }

        public object IndicateNumber
        {
            get
            {
                // Gives the raw bound value, or null while no list is bound, unlike NumberAppoint,
                // which maps null to Inalterability.
                return IndicateNumbercmbBox.SelectedValue;
            }
        }
        // 選択されたノードに対応した機器テーブルを作成する
        private System.Data.DataTable m_dtTmpMachine = new System.Data.DataTable();
        /// <summary>
        /// Starts at -1; MakeMachineList keeps it when the rebuilt list contains it and otherwise
        /// replaces it with the first machine's ID.
        /// </summary>
        private int m_MachineID = -1;
        /// <summary>
        /// Holds each forbidden character as a one-character string, so it can be matched against
        /// Substring(i, 1).
        /// </summary>
        private System.Collections.ArrayList UnManage = new System.Collections.ArrayList();
        /// <summary>
        /// Null until Load runs with TableManager initialized; RefreshNodeData, cbNode_Validated
        /// and cbNode_DropDown use it directly, so they rely on SetDataTable having run.
        /// </summary>
        private dummyDataTableManager dummyNodeProperty;
        /// <summary>
        /// Set while the node table is rebound, so the SelectedValueChanged events fired by
        /// rebinding do not rebuild the machine list.
        /// </summary>
        private bool upDatingNodeList;
        /// <summary>
        /// Set while the machine table is rebuilt, so selection changes it causes do not clear the
        /// device name.
        /// </summary>
        private bool upDatingMachineTable;
        /// <summary>
        /// Assigned only by the NodeName setter, not by user picks in cbNode; MachineName uses it
        /// to look up the machine ID.
        /// </summary>
        private int m_NodeID;
        /// <summary>
        /// Selection saved on Enter, passed to Copy_Mouse when the combo is validated.
        /// </summary>
        private object objOldcbNode;
        /// <summary>
        /// Same as objOldcbNode, but for the machine combo and passed to Copy_Mouse with
        /// m_dtTmpMachine.
        /// </summary>
        private object objOldcbMachine;
        /// <summary>
        /// Set when NodeName receives a name not found in the node table, and cleared only in
        /// cbNode_DropDown.
        /// </summary>
        private bool nonExistNode;
        #endregion

        #region DesignerManagement
        private System.Windows.Forms.ComboBox IndicateNumbercmbBox;
        private System.Windows.Forms.Label FileNumberlabel;
        private System.Windows.Forms.NumericUpDown FileNumberUpDown;
        private System.Windows.Forms.Label DeviceNameLabel;
        private DradeVia.Symbol.Controls.SymbolEditTextBox DeviceNameEdit;
        private System.Windows.Forms.Label NodeNameLabel;
        private VeldaLor.Dialog.Controls.AddNodeBtnCtrl addNodeBtnCtrl1;
        private System.Windows.Forms.Label IODeviceNameLabel;
        /// <summary>
        /// Bound to dummyNodeProperty.DummyTable, or to a copy of it while an unknown node name is
        /// shown.
        /// </summary>
        private ComboBoxExForForm cbNode;
        /// <summary>
        /// Bound to m_dtTmpMachine for a real node and unbound for the dummy node, where
        /// InputEnabled allows free text.
        /// </summary>
        private ComboBoxExForForm cbMachine;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        public IndicateNumberCtrl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Label texts and forbidden characters are loaded before InitializeControls wires the
            // node update handler.
            InitializeString();
            InitializeControls();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IndicateNumberCtrl));
            this.IndicateNumbercmbBox = new System.Windows.Forms.ComboBox();
            this.FileNumberlabel = new System.Windows.Forms.Label();
            this.FileNumberUpDown = new System.Windows.Forms.NumericUpDown();
            this.DeviceNameLabel = new System.Windows.Forms.Label();
            this.DeviceNameEdit = new DradeVia.Symbol.Controls.SymbolEditTextBox();
            this.NodeNameLabel = new System.Windows.Forms.Label();
            this.addNodeBtnCtrl1 = new VeldaLor.Dialog.Controls.AddNodeBtnCtrl();
            this.IODeviceNameLabel = new System.Windows.Forms.Label();
            this.cbNode = new ComboBoxExForForm();
            this.cbMachine = new ComboBoxExForForm();
            ((System.ComponentModel.ISupportInitialize)(this.FileNumberUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // IndicateNumbercmbBox
            // 
            this.IndicateNumbercmbBox.AccessibleDescription = resources.GetString("IndicateNumbercmbBox.AccessibleDescription");
            this.IndicateNumbercmbBox.AccessibleName = resources.GetString("IndicateNumbercmbBox.AccessibleName");
            this.IndicateNumbercmbBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IndicateNumbercmbBox.Anchor")));
            this.IndicateNumbercmbBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("IndicateNumbercmbBox.BackgroundImage")));
            this.IndicateNumbercmbBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IndicateNumbercmbBox.Dock")));
            this.IndicateNumbercmbBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IndicateNumbercmbBox.Enabled = ((bool)(resources.GetObject("IndicateNumbercmbBox.Enabled")));
            this.IndicateNumbercmbBox.Font = ((System.Drawing.Font)(resources.GetObject("IndicateNumbercmbBox.Font")));
            this.IndicateNumbercmbBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IndicateNumbercmbBox.ImeMode")));
            this.IndicateNumbercmbBox.IntegralHeight = ((bool)(resources.GetObject("IndicateNumbercmbBox.IntegralHeight")));
            this.IndicateNumbercmbBox.ItemHeight = ((int)(resources.GetObject("IndicateNumbercmbBox.ItemHeight")));
            this.IndicateNumbercmbBox.Location = ((System.Drawing.Point)(resources.GetObject("IndicateNumbercmbBox.Location")));
            this.IndicateNumbercmbBox.MaxDropDownItems = ((int)(resources.GetObject("IndicateNumbercmbBox.MaxDropDownItems")));
            this.IndicateNumbercmbBox.MaxLength = ((int)(resources.GetObject("IndicateNumbercmbBox.MaxLength")));
            this.IndicateNumbercmbBox.Name = "IndicateNumbercmbBox";
            this.IndicateNumbercmbBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IndicateNumbercmbBox.RightToLeft")));
            this.IndicateNumbercmbBox.Size = ((System.Drawing.Size)(resources.GetObject("IndicateNumbercmbBox.Size")));
            this.IndicateNumbercmbBox.TabIndex = ((int)(resources.GetObject("IndicateNumbercmbBox.TabIndex")));
            this.IndicateNumbercmbBox.Text = resources.GetString("IndicateNumbercmbBox.Text");
            this.IndicateNumbercmbBox.Visible = ((bool)(resources.GetObject("IndicateNumbercmbBox.Visible")));
            this.IndicateNumbercmbBox.SelectionChangeCommitted += new System.EventHandler(this.IndicateNumbercmbBox_SelectionChangeCommitted);
            // 
            // FileNumberlabel
            // 
            this.FileNumberlabel.AccessibleDescription = resources.GetString("FileNumberlabel.AccessibleDescription");
            this.FileNumberlabel.AccessibleName = resources.GetString("FileNumberlabel.AccessibleName");
            this.FileNumberlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FileNumberlabel.Anchor")));
            this.FileNumberlabel.AutoSize = ((bool)(resources.GetObject("FileNumberlabel.AutoSize")));
            this.FileNumberlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FileNumberlabel.Dock")));
            this.FileNumberlabel.Enabled = ((bool)(resources.GetObject("FileNumberlabel.Enabled")));
            this.FileNumberlabel.Font = ((System.Drawing.Font)(resources.GetObject("FileNumberlabel.Font")));
            this.FileNumberlabel.Image = ((System.Drawing.Image)(resources.GetObject("FileNumberlabel.Image")));
            this.FileNumberlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FileNumberlabel.ImageAlign")));
            this.FileNumberlabel.ImageIndex = ((int)(resources.GetObject("FileNumberlabel.ImageIndex")));
            this.FileNumberlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FileNumberlabel.ImeMode")));
            this.FileNumberlabel.Location = ((System.Drawing.Point)(resources.GetObject("FileNumberlabel.Location")));
            this.FileNumberlabel.Name = "FileNumberlabel";
            this.FileNumberlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FileNumberlabel.RightToLeft")));
            this.FileNumberlabel.Size = ((System.Drawing.Size)(resources.GetObject("FileNumberlabel.Size")));
            this.FileNumberlabel.TabIndex = ((int)(resources.GetObject("FileNumberlabel.TabIndex")));
            this.FileNumberlabel.Text = resources.GetString("FileNumberlabel.Text");
            this.FileNumberlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FileNumberlabel.TextAlign")));
            this.FileNumberlabel.Visible = ((bool)(resources.GetObject("FileNumberlabel.Visible")));
            // 
            // FileNumberUpDown
            // 
            this.FileNumberUpDown.AccessibleDescription = resources.GetString("FileNumberUpDown.AccessibleDescription");
            this.FileNumberUpDown.AccessibleName = resources.GetString("FileNumberUpDown.AccessibleName");
            this.FileNumberUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FileNumberUpDown.Anchor")));
            this.FileNumberUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FileNumberUpDown.Dock")));
            this.FileNumberUpDown.Enabled = ((bool)(resources.GetObject("FileNumberUpDown.Enabled")));
            this.FileNumberUpDown.Font = ((System.Drawing.Font)(resources.GetObject("FileNumberUpDown.Font")));
            this.FileNumberUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FileNumberUpDown.ImeMode")));
            this.FileNumberUpDown.Location = ((System.Drawing.Point)(resources.GetObject("FileNumberUpDown.Location")));
            this.FileNumberUpDown.Maximum = new decimal(new int[] {
                                                                      65535,
                                                                      0,
                                                                      0,
                                                                      0});
            this.FileNumberUpDown.Name = "FileNumberUpDown";
            this.FileNumberUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FileNumberUpDown.RightToLeft")));
            this.FileNumberUpDown.Size = ((System.Drawing.Size)(resources.GetObject("FileNumberUpDown.Size")));
            this.FileNumberUpDown.TabIndex = ((int)(resources.GetObject("FileNumberUpDown.TabIndex")));
            this.FileNumberUpDown.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("FileNumberUpDown.TextAlign")));
            this.FileNumberUpDown.ThousandsSeparator = ((bool)(resources.GetObject("FileNumberUpDown.ThousandsSeparator")));
            this.FileNumberUpDown.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("FileNumberUpDown.UpDownAlign")));
            this.FileNumberUpDown.Visible = ((bool)(resources.GetObject("FileNumberUpDown.Visible")));
            this.FileNumberUpDown.ValueChanged += new System.EventHandler(this.FileNumberUpDown_ValueChanged);
            this.FileNumberUpDown.Leave += new System.EventHandler(this.FileNumberUpDown_Leave);
            // 
            // DeviceNameLabel
            // 
            this.DeviceNameLabel.AccessibleDescription = resources.GetString("DeviceNameLabel.AccessibleDescription");
            this.DeviceNameLabel.AccessibleName = resources.GetString("DeviceNameLabel.AccessibleName");
            this.DeviceNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DeviceNameLabel.Anchor")));
            this.DeviceNameLabel.AutoSize = ((bool)(resources.GetObject("DeviceNameLabel.AutoSize")));
            this.DeviceNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DeviceNameLabel.Dock")));
            this.DeviceNameLabel.Enabled = ((bool)(resources.GetObject("DeviceNameLabel.Enabled")));
            this.DeviceNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("DeviceNameLabel.Font")));
            this.DeviceNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("DeviceNameLabel.Image")));
            this.DeviceNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DeviceNameLabel.ImageAlign")));
            this.DeviceNameLabel.ImageIndex = ((int)(resources.GetObject("DeviceNameLabel.ImageIndex")));
            this.DeviceNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DeviceNameLabel.ImeMode")));
            this.DeviceNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("DeviceNameLabel.Location")));
            this.DeviceNameLabel.Name = "DeviceNameLabel";
            this.DeviceNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DeviceNameLabel.RightToLeft")));
            this.DeviceNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("DeviceNameLabel.Size")));
            this.DeviceNameLabel.TabIndex = ((int)(resources.GetObject("DeviceNameLabel.TabIndex")));
            this.DeviceNameLabel.Text = resources.GetString("DeviceNameLabel.Text");
            this.DeviceNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DeviceNameLabel.TextAlign")));
            this.DeviceNameLabel.Visible = ((bool)(resources.GetObject("DeviceNameLabel.Visible")));
            // 
            // DeviceNameEdit
            // 
            this.DeviceNameEdit.AccessibleDescription = resources.GetString("DeviceNameEdit.AccessibleDescription");
            this.DeviceNameEdit.AccessibleName = resources.GetString("DeviceNameEdit.AccessibleName");
            this.DeviceNameEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DeviceNameEdit.Anchor")));
            this.DeviceNameEdit.AutoRegularAddress = true;
            this.DeviceNameEdit.AutoScroll = ((bool)(resources.GetObject("DeviceNameEdit.AutoScroll")));
            this.DeviceNameEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DeviceNameEdit.AutoScrollMargin")));
            this.DeviceNameEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DeviceNameEdit.AutoScrollMinSize")));
            this.DeviceNameEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DeviceNameEdit.BackgroundImage")));
            this.DeviceNameEdit.DataType = ((short)(2));
            this.DeviceNameEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DeviceNameEdit.Dock")));
            this.DeviceNameEdit.Enabled = ((bool)(resources.GetObject("DeviceNameEdit.Enabled")));
            this.DeviceNameEdit.Font = ((System.Drawing.Font)(resources.GetObject("DeviceNameEdit.Font")));
            this.DeviceNameEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DeviceNameEdit.ImeMode")));
            this.DeviceNameEdit.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.DeviceAndSymbol;
            this.DeviceNameEdit.Location = ((System.Drawing.Point)(resources.GetObject("DeviceNameEdit.Location")));
            this.DeviceNameEdit.MachineID = -2;
            this.DeviceNameEdit.Name = "DeviceNameEdit";
            this.DeviceNameEdit.NodeID = -1;
            this.DeviceNameEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DeviceNameEdit.RightToLeft")));
            this.DeviceNameEdit.Size = ((System.Drawing.Size)(resources.GetObject("DeviceNameEdit.Size")));
            this.DeviceNameEdit.TabIndex = ((int)(resources.GetObject("DeviceNameEdit.TabIndex")));
            this.DeviceNameEdit.TagLimitation = DradeVia.Symbol.Controls.SymbolEditTextBox.TagDeviceAndSymbolInputLimitation.Device;
            this.DeviceNameEdit.ToolTipActive = true;
            this.DeviceNameEdit.Visible = ((bool)(resources.GetObject("DeviceNameEdit.Visible")));
            this.DeviceNameEdit.Validating += new System.ComponentModel.CancelEventHandler(this.txtSymbolName_Validating);
            // 
            // NodeNameLabel
            // 
            this.NodeNameLabel.AccessibleDescription = resources.GetString("NodeNameLabel.AccessibleDescription");
            this.NodeNameLabel.AccessibleName = resources.GetString("NodeNameLabel.AccessibleName");
            this.NodeNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NodeNameLabel.Anchor")));
            this.NodeNameLabel.AutoSize = ((bool)(resources.GetObject("NodeNameLabel.AutoSize")));
            this.NodeNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NodeNameLabel.Dock")));
            this.NodeNameLabel.Enabled = ((bool)(resources.GetObject("NodeNameLabel.Enabled")));
            this.NodeNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("NodeNameLabel.Font")));
            this.NodeNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("NodeNameLabel.Image")));
            this.NodeNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeNameLabel.ImageAlign")));
            this.NodeNameLabel.ImageIndex = ((int)(resources.GetObject("NodeNameLabel.ImageIndex")));
            this.NodeNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NodeNameLabel.ImeMode")));
            this.NodeNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("NodeNameLabel.Location")));
            this.NodeNameLabel.Name = "NodeNameLabel";
            this.NodeNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NodeNameLabel.RightToLeft")));
            this.NodeNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("NodeNameLabel.Size")));
            this.NodeNameLabel.TabIndex = ((int)(resources.GetObject("NodeNameLabel.TabIndex")));
            this.NodeNameLabel.Text = resources.GetString("NodeNameLabel.Text");
            this.NodeNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeNameLabel.TextAlign")));
            this.NodeNameLabel.Visible = ((bool)(resources.GetObject("NodeNameLabel.Visible")));
            // 
            // addNodeBtnCtrl1
            // 
            this.addNodeBtnCtrl1.AccessibleDescription = resources.GetString("addNodeBtnCtrl1.AccessibleDescription");
            this.addNodeBtnCtrl1.AccessibleName = resources.GetString("addNodeBtnCtrl1.AccessibleName");
            this.addNodeBtnCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("addNodeBtnCtrl1.Anchor")));
            this.addNodeBtnCtrl1.AutoScroll = ((bool)(resources.GetObject("addNodeBtnCtrl1.AutoScroll")));
            this.addNodeBtnCtrl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("addNodeBtnCtrl1.AutoScrollMargin")));
            this.addNodeBtnCtrl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("addNodeBtnCtrl1.AutoScrollMinSize")));
            this.addNodeBtnCtrl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("addNodeBtnCtrl1.BackgroundImage")));
            this.addNodeBtnCtrl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("addNodeBtnCtrl1.Dock")));
            this.addNodeBtnCtrl1.Enabled = ((bool)(resources.GetObject("addNodeBtnCtrl1.Enabled")));
            this.addNodeBtnCtrl1.Font = ((System.Drawing.Font)(resources.GetObject("addNodeBtnCtrl1.Font")));
            this.addNodeBtnCtrl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("addNodeBtnCtrl1.ImeMode")));
            this.addNodeBtnCtrl1.Location = ((System.Drawing.Point)(resources.GetObject("addNodeBtnCtrl1.Location")));
            this.addNodeBtnCtrl1.Name = "addNodeBtnCtrl1";
            this.addNodeBtnCtrl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("addNodeBtnCtrl1.RightToLeft")));
            this.addNodeBtnCtrl1.Size = ((System.Drawing.Size)(resources.GetObject("addNodeBtnCtrl1.Size")));
            this.addNodeBtnCtrl1.TabIndex = ((int)(resources.GetObject("addNodeBtnCtrl1.TabIndex")));
            this.addNodeBtnCtrl1.Visible = ((bool)(resources.GetObject("addNodeBtnCtrl1.Visible")));
            // 
            // IODeviceNameLabel
            // 
            this.IODeviceNameLabel.AccessibleDescription = resources.GetString("IODeviceNameLabel.AccessibleDescription");
            this.IODeviceNameLabel.AccessibleName = resources.GetString("IODeviceNameLabel.AccessibleName");
            this.IODeviceNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IODeviceNameLabel.Anchor")));
            this.IODeviceNameLabel.AutoSize = ((bool)(resources.GetObject("IODeviceNameLabel.AutoSize")));
            this.IODeviceNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IODeviceNameLabel.Dock")));
            this.IODeviceNameLabel.Enabled = ((bool)(resources.GetObject("IODeviceNameLabel.Enabled")));
            this.IODeviceNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("IODeviceNameLabel.Font")));
            this.IODeviceNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("IODeviceNameLabel.Image")));
            this.IODeviceNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("IODeviceNameLabel.ImageAlign")));
            this.IODeviceNameLabel.ImageIndex = ((int)(resources.GetObject("IODeviceNameLabel.ImageIndex")));
            this.IODeviceNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IODeviceNameLabel.ImeMode")));
            this.IODeviceNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("IODeviceNameLabel.Location")));
            this.IODeviceNameLabel.Name = "IODeviceNameLabel";
            this.IODeviceNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IODeviceNameLabel.RightToLeft")));
            this.IODeviceNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("IODeviceNameLabel.Size")));
            this.IODeviceNameLabel.TabIndex = ((int)(resources.GetObject("IODeviceNameLabel.TabIndex")));
            this.IODeviceNameLabel.Text = resources.GetString("IODeviceNameLabel.Text");
            this.IODeviceNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("IODeviceNameLabel.TextAlign")));
            this.IODeviceNameLabel.Visible = ((bool)(resources.GetObject("IODeviceNameLabel.Visible")));
            // 
            // cbNode
            // 
            this.cbNode.AccessibleDescription = resources.GetString("cbNode.AccessibleDescription");
            this.cbNode.AccessibleName = resources.GetString("cbNode.AccessibleName");
            this.cbNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbNode.Anchor")));
            this.cbNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbNode.BackgroundImage")));
            this.cbNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbNode.Dock")));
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
            this.cbNode.DropDown += new System.EventHandler(this.cbNode_DropDown);
            this.cbNode.Validated += new System.EventHandler(this.cbNode_Validated);
            this.cbNode.SelectedValueChanged += new System.EventHandler(this.cbNode_SelectedValueChanged);
            this.cbNode.Enter += new System.EventHandler(this.cbNode_Enter);
            // 
            // cbMachine
            // 
            this.cbMachine.AccessibleDescription = resources.GetString("cbMachine.AccessibleDescription");
            this.cbMachine.AccessibleName = resources.GetString("cbMachine.AccessibleName");
            this.cbMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbMachine.Anchor")));
            this.cbMachine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbMachine.BackgroundImage")));
            this.cbMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbMachine.Dock")));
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
            this.cbMachine.Validated += new System.EventHandler(this.cbMachine_Validated);
            this.cbMachine.SelectedValueChanged += new System.EventHandler(this.cbMachine_SelectedValueChanged);
            this.cbMachine.Enter += new System.EventHandler(this.cbMachine_Enter);
            // 
            // IndicateNumberCtrl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.cbMachine);
            this.Controls.Add(this.cbNode);
            this.Controls.Add(this.DeviceNameLabel);
            this.Controls.Add(this.DeviceNameEdit);
            this.Controls.Add(this.NodeNameLabel);
            this.Controls.Add(this.addNodeBtnCtrl1);
            this.Controls.Add(this.IODeviceNameLabel);
            this.Controls.Add(this.FileNumberUpDown);
            this.Controls.Add(this.FileNumberlabel);
            this.Controls.Add(this.IndicateNumbercmbBox);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "IndicateNumberCtrl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.EnabledChanged += new System.EventHandler(this.IndicateNumberCtrl_EnabledChanged);
            this.Load += new System.EventHandler(this.IndicateNumberCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FileNumberUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Fills label captions from the string manager and loads the forbidden characters. Calling
        /// it again appends the characters a second time; Contains still matches, so duplicates
        /// only cost time.
        /// </summary>
        public void InitializeString()
        {
            // ファイル番号ラベル
            this.FileNumberlabel.Text          = RemoteStringManager.GetString("VeldaLor.Dialog.FileNumber");

            // 単一項目名ラベル
            this.DeviceNameLabel.Text          = RemoteStringManager.GetString("VeldaLor.Dialog.DeviceNameOnlySingle");
            this.NodeNameLabel.Text            = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.NodeName");
            this.IODeviceNameLabel.Text        = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.IODeviceName");

            // 禁則文字の設定
            for (int  i = 0; i < ObsaTia.Data.StringOperator.ProhibitionChar.Length ;i++)
            {
                this.UnManage.Add(ObsaTia.Data.StringOperator.ProhibitionChar[i].ToString());
            }
        }

        /// <summary>
        /// Display and value members are set here, before any list is bound, so
        /// SetNumberIndicatedData only has to supply the data source. Each call adds another
        /// node-update handler, so a second call would refresh the node list twice per update.
        /// </summary>
        public void InitializeControls()
        {
            this.IndicateNumbercmbBox.DisplayMember = CmbDataWithNum.DisplayMember;
            this.IndicateNumbercmbBox.ValueMember = CmbDataWithNum.ValueMember;

            this.addNodeBtnCtrl1.NodeListUpdateDelegateEvent += new VeldaLor.Dialog.Controls.NodeListUpdateDelegate(this.OnNodeListUpdateEventHandler);

            // Keeps the device box from offering its own tag data type choice.
            DeviceNameEdit.CanSelectTagDataType = false;
        }

        public void InitializeDataBindings()
        {
        }

        /// <summary>
        /// Binding a non-empty list selects its first item, but the field visibility is not updated
        /// until SetStateByIndication runs, for example through SetInitParameter.
        /// </summary>
        public void SetNumberIndicatedData(IList datasource)
        {
            if (this.IndicateNumbercmbBox != null)
            {
                this.IndicateNumbercmbBox.DataSource = datasource;
            }
        }

        private void SetDataTable()
        {
            if (ObsaTia.Class.TableManager.IsInitialized)
            {
                // The node table needs TableManager to be initialized; before that cbNode stays
                // unbound and code that checks ValueMember skips its work.
                dummyNodeProperty = new dummyDataTableManager(ObsaTia.Class.TableManager.NPJTables.NodeProperty);
                // Adds the dummy row with Node_ID 0 that stands for "no node".
                dummyNodeProperty.AddNodeDummy();
                // Any SelectedValueChanged raised by this binding happens before the machine table
                // has columns, so MakeMachineList and UpDateSymbolTextBox skip their work and
                // symbol and address input stay off.
                this.cbNode.DataSource = this.dummyNodeProperty.DummyTable;
                this.cbNode.DisplayMember = ObsaTia.Class.NodePropertyColumn.My.ToString();
                this.cbNode.ValueMember   = ObsaTia.Class.NodePropertyColumn.NodeID.ToString();
                // Columns are added only here, on Load; a second Load would try to add the same
                // column names again and throw.
                m_dtTmpMachine.Columns.Add("ID", typeof(System.Int32));
                m_dtTmpMachine.Columns.Add("Name", typeof(System.String));
            }
        }

        /// <summary>
        /// ファイル番号指定に応じて各入力欄の表示・有効状態を切り替える
        /// </summary>
        private int SetStateByIndication()
        {
            bool deviceVisible = false;
            bool fileNumberVisible = false;

            // With no mode selected, it returns NG and leaves every field as it was; no shown
            // caller reads the result.
            if (IndicateNumbercmbBox.SelectedValue == null)
            {
                return VeldaLor.Util.VeldaLorErrMgr.VeldaLorNG;
            }

            switch ((VeldaLor.OCXDefine.tagFileNumberAppointEnum)IndicateNumbercmbBox.SelectedValue)
            {
                // UserSetting shows the node, machine and device fields; Invariable shows only the
                // file number; Inalterability and Clipboard hide both.
                case VeldaLor.OCXDefine.tagFileNumberAppointEnum.UserSetting:
                    deviceVisible = true;
                    break;
                case VeldaLor.OCXDefine.tagFileNumberAppointEnum.Invariable:
                    fileNumberVisible = true;
                    break;
                case VeldaLor.OCXDefine.tagFileNumberAppointEnum.Inalterability:
                    break;
                case VeldaLor.OCXDefine.tagFileNumberAppointEnum.Clipboard:
                    break;
            }

            // The mode combo is always re-enabled, even when this runs because the whole control
            // changed its Enabled state.
            this.IndicateNumbercmbBox.Enabled = true;
            this.NodeNameLabel.Enabled = deviceVisible;
            this.NodeNameLabel.Visible = deviceVisible;
            this.cbNode.Enabled = deviceVisible;
            this.cbNode.Visible = deviceVisible;
            this.IODeviceNameLabel.Enabled = deviceVisible;
            this.IODeviceNameLabel.Visible = deviceVisible;

            // 表示切替で機器名が変わらないよう保持する
            string machineText = this.cbMachine.Text;
            this.cbMachine.Enabled = deviceVisible;
            this.cbMachine.Visible = deviceVisible;
            if (this.cbMachine.Text != machineText)
            {
                this.cbMachine.Text = machineText;
            }

            this.DeviceNameLabel.Enabled = deviceVisible;
            this.DeviceNameLabel.Visible = deviceVisible;
            this.DeviceNameEdit.Enabled = deviceVisible;
            this.DeviceNameEdit.Visible = deviceVisible;
            // The add-node button appears only in UserSetting mode, together with the node combo
            // whose list it refreshes.
            this.addNodeBtnCtrl1.Enabled = deviceVisible;
            this.addNodeBtnCtrl1.Visible = deviceVisible;

            this.FileNumberlabel.Enabled = fileNumberVisible;
            this.FileNumberlabel.Visible = fileNumberVisible;
            this.FileNumberUpDown.Enabled = fileNumberVisible;
            this.FileNumberUpDown.Visible = fileNumberVisible;

            return VeldaLor.Util.VeldaLorErrMgr.VeldaLorOK;
        }

        #region EnableMethods
        /// <summary>
        /// This is the only call to SetDataTable, so node and machine binding starts when the
        /// control first loads.
        /// </summary>
        private void IndicateNumberCtrl_Load(object sender, System.EventArgs e)
        {
            SetDataTable();
        }

        private void IndicateNumberCtrl_EnabledChanged(object sender, System.EventArgs e)
        {
		    // Re-applies the per-mode state, since enabling the whole control would otherwise
		    // leave hidden fields with the wrong Enabled values.
		    SetStateByIndication();
        }

        private void IndicateNumbercmbBox_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            SetStateByIndication();
            // Raised after the fields are switched, so handlers already see the new visibility;
            // sender is the mode combo, not this control.
            if (this.IndicateNumberEvent != null)
            {
                this.IndicateNumberEvent(sender, e);
            }
        }
        #endregion

        #region ComboBoxManagement
        /// <summary>
        /// Takes a boxed node ID and unboxes it as Int32, so callers pass an int. It does nothing
        /// until TableManager is initialized and SetDataTable has bound the node combo and added
        /// the machine columns.
        /// </summary>
        private void MakeMachineList(object NodeID)
        {
            if (ObsaTia.Class.TableManager.IsInitialized
            && cbNode.ValueMember != ""
            && m_dtTmpMachine.Columns.Count > 0
            )
            {
                // While this flag is set, cbMachine_SelectedValueChanged ignores selection
                // changes, so rebinding does not clear the device name.
                this.upDatingMachineTable = true;

                // Node 0 has no machines, so the list is only cleared.
                if ((Int32)NodeID == 0)
                {
                    // Clear removes the rows but keeps the columns and whatever binding cbMachine
                    // has.
                    m_dtTmpMachine.Clear();
                }
                else
                {
                    // The combo is unbound while the table is refilled, so it does not react to
                    // each row being added.
                    this.BindingMachineList(null);

                    ObsaTia.Class.T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine, NodeID);

                    // If the current machine ID is not on this node, the first machine is taken
                    // instead.
                    if (!ObsaTia.Class.TableManager.IsContainValue(m_dtTmpMachine, 0, this.m_MachineID) && this.cbMachine.Items.Count > 0)
                    {
                        this.cbMachine.SelectedIndex = 0;
                        m_MachineID = (int)cbMachine.SelectedValue;
                    }

                    // Rebinds after the table is refilled, so the combo shows the new node's
                    // machines in one step.
                    this.BindingMachineList(m_dtTmpMachine);
                }
                this.upDatingMachineTable = false;
            }
        }

        /// <summary>
        /// A null table unbinds the combo but leaves DisplayMember and ValueMember as "Name" and
        /// "ID" from the last binding, so the ValueMember check in UpDateSymbolTextBox still passes
        /// for the dummy node.
        /// </summary>
        private void BindingMachineList(DataTable table)
        {
            if (table != null)
            {
                cbMachine.DisplayMember = "Name";
                cbMachine.ValueMember = "ID";
            }
            this.cbMachine.DataSource = table;
        }

        private void RefreshNodeData()
        {
            // Suppresses cbNodeChange during the rebinding below; OnNodeListUpdateEventHandler
            // then runs it once explicitly.
            upDatingNodeList = true;

            dummyNodeProperty.Copy(ObsaTia.Class.TableManager.NPJTables.NodeProperty);
            // Copy replaces the table contents, so the dummy row has to be added again.
            dummyNodeProperty.AddNodeDummy();
            this.ReBidingNodeDataTable();
            upDatingNodeList = false;
        }

        /// <summary>
        /// While an unknown node is shown, cbNode keeps the copied table built in the NodeName
        /// setter, so the name stays visible until the drop-down is opened.
        /// </summary>
        private void ReBidingNodeDataTable()
        {
            if (!this.nonExistNode)
            {
                // Setting DataSource to null first forces the combo to rebind even when the same
                // table object is given again.
                this.cbNode.DataSource = null;
                this.cbNode.DataSource = this.dummyNodeProperty.DummyTable;
                this.cbNode.DisplayMember = ObsaTia.Class.NodePropertyColumn.My.ToString();
                this.cbNode.ValueMember   = ObsaTia.Class.NodePropertyColumn.NodeID.ToString();
            }
        }

        /// <summary>
        /// Runs when addNodeBtnCtrl1 reports a node list update, as wired in InitializeControls.
        /// </summary>
        private void OnNodeListUpdateEventHandler()
        {
            RefreshNodeData();

            // Rebuilds lists only while the dialog is showing, so a node update during setup does
            // not clear the device name.
            if ( this.ParentForm.Visible )
            {
                // Needed because the selection events raised while rebinding were ignored under
                // upDatingNodeList.
                this.cbNodeChange(true);
            }
        }

        /// <summary>
        /// Also fires for programmatic selections and rebinding, so every such change clears the
        /// device name unless one of the flags in cbNodeChange is set.
        /// </summary>
        private void cbNode_SelectedValueChanged(object sender, System.EventArgs e)
        {
            this.cbNodeChange(true);
        }

        /// <summary>
        /// With bChange true the device name is cleared and reconfigured for the newly selected
        /// node and machine.
        /// </summary>
        private void cbNodeChange(bool bChange)
        {
            if (upDatingNodeList)
            {
                return;
            }

            if (this.nonExistNode)
            {
                return;
            }

            if ( cbNode.ValueMember != ""
            && cbNode.SelectedValue != null
            )
            {
                // Example: selecting a node with ID 5 builds its machine list, binds cbMachine and
                // locks free typing, while ID 0 unbinds cbMachine and allows free typing.
                int nodeID = ObsaTia.Class.TableManager.GetIntValue(cbNode.SelectedValue);
                MakeMachineList(nodeID);

                if (nodeID != 0)
                {
                    this.cbMachine.InputEnabled = false;
                    this.BindingMachineList(m_dtTmpMachine);
                }
                else
                {
                    this.cbMachine.InputEnabled = true;
                    this.BindingMachineList(null);
                }
            }
            // Every caller shown passes true, so the device box is reset after each node change
            // that gets this far.
            if (bChange)
            {
                UpDateSymbolTextBox();
            }
        }

        private void cbMachine_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Selection changes caused by rebuilding the machine table are ignored here; user
            // picks reset the device box.
            if (this.upDatingMachineTable)
            {
                return;
            }
            UpDateSymbolTextBox();
        }

        /// <summary>
        /// Points DeviceNameEdit at the selected node and machine, empties it, and turns symbol and
        /// address input on only for a real, known node. If the tables are not yet ready, both
        /// inputs are turned off.
        /// </summary>
        private void UpDateSymbolTextBox()
        {
            if (ObsaTia.Class.TableManager.IsInitialized
                && cbNode.ValueMember != ""
                && cbMachine.ValueMember != ""
                && m_dtTmpMachine.Columns.Count > 0)
            {
                // For the dummy node the device box skips validation and keeps its last node and
                // machine IDs.
                if ((Int32)cbNode.SelectedValue != 0)
                {
                    this.DeviceNameEdit.ValidatingEnabled = true;
                    this.DeviceNameEdit.NodeID = (Int32)cbNode.SelectedValue;
                    // SelectedValue is null when the machine was typed freely or the list is
                    // empty, and then the box keeps its previous machine ID.
                    if (cbMachine.SelectedValue != null)
                    {
                        this.DeviceNameEdit.MachineID = (Int32)cbMachine.SelectedValue;
                    }
                }
                else
                {
                    this.DeviceNameEdit.ValidatingEnabled = false;
                }
                // The device name always belongs to a node and machine, so it is cleared whenever
                // either changes.
                DeviceNameEdit.Text = "";
                ClearDeviceNumberAndType();

                // For an unknown node neither symbols nor addresses can be entered.
                if (this.nonExistNode)
                {
                    this.DeviceNameEdit.SymbolInputEnabled = false;
                    this.DeviceNameEdit.AddressInputEnabled = false;
                    return;
                }
                // Example: with node 5 selected, both inputs are enabled; with the dummy node 0,
                // both are disabled.
                this.DeviceNameEdit.SymbolInputEnabled = ((Int32)cbNode.SelectedValue != 0);
                this.DeviceNameEdit.AddressInputEnabled = ((Int32)cbNode.SelectedValue != 0);
            }
            else
            {
                this.DeviceNameEdit.SymbolInputEnabled = false;
                this.DeviceNameEdit.AddressInputEnabled = false;
            }
        }
        #endregion // end ComboBoxManagement

        #region ClearTextBoxFontColor

        /// <summary>
        /// DeviceNameテキストのフォント色をデフォルト値に変更する
        /// </summary>
        private void ClearDeviceNumberAndType()
        {
            // Only the text color is reset, back to the system window text color.
            this.DeviceNameEdit.EditBox.ForeColor = System.Drawing.SystemColors.WindowText;
        }

        #endregion

        /// <summary>
        /// テンプレートから参照時の初期化
        /// </summary>
        public void SetInitParameter()
        {
            // Order matters: the device box is set up for the current node before the fields are
            // shown or hidden by mode.
            UpDateSymbolTextBox();
            SetStateByIndication();
        }
        /// <summary>
        /// Runs when focus leaves the spinner, so a fraction typed into its text is dropped once it
        /// is committed.
        /// </summary>
        private void FileNumberUpDown_Leave(object sender, System.EventArgs e)
        {
            // The cast to int drops any fraction typed in, so the value stays whole; e.g. 12.7
            // becomes 12.
            this.FileNumberUpDown.Value = (int) this.FileNumberUpDown.Value;
        }

        private void FileNumberUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            // Setting the same whole value again does not change Value, so this handler does not
            // recurse.
            this.FileNumberUpDown.Value = (int) this.FileNumberUpDown.Value;
        }

        /// <summary>
        /// Runs only if cbNode had a non-null selection when it gained focus; the dummy table is
        /// passed as the lookup table for Copy_Mouse.
        /// </summary>
        private void cbNode_Validated(object sender, System.EventArgs e)
        {
            if (this.objOldcbNode != null)
            {
                bool copyFlg = false;

                DataTable targetTable = this.dummyNodeProperty.DummyTable;
                // Copy_Mouse works from the value held at Enter; the node change runs only when it
                // returns true.
                copyFlg = VeldaLor.Util.CopyMouseUtils.Copy_Mouse(cbNode, objOldcbNode, targetTable);
                if (copyFlg)
                {
                    cbNodeChange(true);
                }
            }
        }

        /// <summary>
        /// Like cbNode_Validated, but for the machine combo; on success only the device box is
        /// reset, without rebuilding the machine list.
        /// </summary>
        private void cbMachine_Validated(object sender, System.EventArgs e)
        {
            if (this.objOldcbMachine != null)
            {
                // While the machine table is being rebuilt the selection is in flux, so Copy_Mouse
                // is not run.
                if (upDatingMachineTable)
                {
                    return;
                }

                bool copyFlg = false;

                DataTable targetTable = this.m_dtTmpMachine;
                copyFlg = VeldaLor.Util.CopyMouseUtils.Copy_Mouse(cbMachine, objOldcbMachine, targetTable);
                if (copyFlg)
                {
                    this.UpDateSymbolTextBox();
                }
           }
        }

        /// <summary>
        /// Records the selection as focus arrives; it is null for a freely typed machine, which
        /// later skips Copy_Mouse.
        /// </summary>
        private void cbMachine_Enter(object sender, System.EventArgs e)
        {
            this.objOldcbMachine = this.cbMachine.SelectedValue;
        }

        /// <summary>
        /// Records the node selection on focus entry for cbNode_Validated.
        /// </summary>
        private void cbNode_Enter(object sender, System.EventArgs e)
        {
            this.objOldcbNode = this.cbNode.SelectedValue;
        }

        #region Events
        /// <summary>
        /// Raised only from user-committed mode changes, never from the NumberAppoint setter.
        /// </summary>
        public event System.EventHandler IndicateNumberEvent   ;
        #endregion

        /// <summary>
        /// Rejects a device name with a forbidden character or one failing NameCheck, keeping focus
        /// in the box. Names entered under the dummy node skip both checks because
        /// ValidatingEnabled is false there.
        /// </summary>
        private void txtSymbolName_Validating(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty device name is allowed and not checked.
            if (DeviceNameEdit.Text == "")
            {
                return;
            }

            // Only checked when validation is on (a real node) and IsCollect is false.
            if (this.DeviceNameEdit.ValidatingEnabled == true && this.DeviceNameEdit.IsCollect == false)
            {
                // 禁則文字チェック
                for (int i = 0; i < this.DeviceNameEdit.Text.Length; i++)
                {
                    string str = this.DeviceNameEdit.Text.Substring(i, 1);
                    // Stops at the first forbidden character; e.Cancel keeps focus in the box
                    // until the name is changed.
                    if (this.UnManage.Contains(str))
                    {
                        ObsaTia.Class.MessageManager.InformationMessage   
                            (
                            APSTEnv.MMK.INPUT_VALUE_CHECK
                            , APSTEnv.MMK.TEXTVALUE_ERROR
                            , ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.SYMBOLNAME)
                            );

                        e.Cancel = true;
                        return;
                    }
                }
                // 名前チェック
                if(ObsaTia.Class.UnManageDLLCaller.NameCheck(this.DeviceNameEdit.Text) == false)
                {
                    ObsaTia.Class.MessageManager.InformationMessage   
                        (
                        APSTEnv.MMK.INPUT_VALUE_CHECK
                        , APSTEnv.MMK.TEXTVALUE_ERROR
                        , ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.SYMBOLNAME)
                        );

                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Handles the end of the unknown-node state described in the NodeName setter.
        /// </summary>
        private void cbNode_DropDown(object sender, System.EventArgs e)
        {
            // Opening the list ends the unknown-node state and rebinds the real node table so a
            // valid node can be chosen.
            this.nonExistNode = false;
            // Any SelectedValueChanged raised by this rebinding is no longer blocked by
            // nonExistNode, so cbNodeChange can rebuild the machine list for the node it lands on.
            this.cbNode.DataSource = this.dummyNodeProperty.DummyTable;
        }
    }
}
