/*
 * Binds a node combo box to a copy of the node property table and keeps it in step with the GP/PC
 * radio buttons. SetNodeNameStatus runs on load, on either button's click and from the
 * TimeLocation setter, and it switches the node label, combo box and add-node button on or off
 * together. SetInitParamter builds the shared dummyNodeProperty. RefreshNodeData, the drop-down
 * handler, the NodeName setter and the Validated handler then read or rebind that same table.
 * Callers exchange node ids and names through NodeName, and the combo box's display and value
 * columns translate between them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VeldaLor.Interface;
using VeldaLor.OCXDefine;
using VeldaLor.Util;

using ObsaTia.Class;

using APSTEnv;
using System.Data;

namespace VeldaLor.Dialog.Controls
{
    /// <summary>
    /// Lets the user choose whether the time comes from a GP node or the PC, which node to use for
    /// GP, and the target cell range.
    /// </summary>
    public class TimeSetupForSPFunc : System.Windows.Forms.UserControl, VeldaLor.Interface.IVeldaLorDialogInit
    {
        #region  Control Declaration
        /// <summary>
        /// Both radio buttons share TimeLocationBtn_Click. Only this button's Checked state decides
        /// whether the node controls are usable.
        /// </summary>
        private System.Windows.Forms.RadioButton GPLocateAvailableBtn;
        private System.Windows.Forms.RadioButton PCLocateAvailableBtn;
        private System.ComponentModel.Container components;
        private System.Windows.Forms.Label SPFuncTimeExplanationlbl;
        private System.Windows.Forms.Label SPFuncNodeExplanationlbl;
        private AddNodeBtnCtrl GPTimeGettingNodeBtn;
        private System.Windows.Forms.Label NodeTitleLbl;
        private ComboBoxExForForm cbNode;

        private CellRangeSelectCtrl cellrangeselectctrl;
        /// <summary>
        /// Stays null until SetInitParamter runs with an initialized TableManager. Binding,
        /// refresh, drop-down and validation all use this one instance.
        /// </summary>
        private dummyDataTableManager dummyNodeProperty;
        /// <summary>
        /// Holds the SelectedValue captured in cbNode_Enter, and cbNode_Validated passes it on. It
        /// can be null if the box is entered before any data is bound.
        /// </summary>
        private object objOldcbNode;
        #endregion
        /// <summary>
        /// Exposes the embedded range control only through its interface, so callers never reach
        /// the concrete control.
        /// </summary>
        public VeldaLor.Interface.ICellRangeSelectCtrl CellRangeSelectCtrl
        {
            get
            {
                return this.cellrangeselectctrl;
            }
        }
        //IF GP or PC
        public VeldaLor.OCXDefine.tagTimeLocationEnum TimeLocation
        {
            set
            {
                // Any value other than GP or PC leaves both buttons unchecked, and the getter then
                // reports TimeLocationNone.
                this.GPLocateAvailableBtn.Checked = (value == tagTimeLocationEnum.TimeLocationGP ? true : false);
                this.PCLocateAvailableBtn.Checked = (value == tagTimeLocationEnum.TimeLocationPC ? true : false);
                // The node controls are only enabled while GP is checked; setting Checked in code
                // does not raise Click, so the state is refreshed here as well.
                this.SetNodeNameStatus();		
            }
            get
            {
                if(this.GPLocateAvailableBtn.Checked)		
                    return tagTimeLocationEnum.TimeLocationGP;				
                if(this.PCLocateAvailableBtn.Checked)		
                    return tagTimeLocationEnum.TimeLocationPC;
                else
                    return tagTimeLocationEnum.TimeLocationNone;
            }
        }

        // If GP, which GP 
        [System.ComponentModel.DefaultValue("")]
        public string NodeName
        {
            set
            {
                // At design time the node tables are not loaded, so assignments are ignored rather
                // than touching the data source.
                if (!VisualStudioProperty.IsRuntimeMode())
                    return;
                else
                {
                    if (value != "")
                    {
                        // Example: a name that has no configured node gives 0 or -1 here, so the
                        // else branch below shows the name through a temporary table.
                        int idx = (int)T_NodeProperty.GetNodeID(value);
                        // The lookup returns 0 or -1 when the name has no configured node; only
                        // other ids are selected directly.
                        if (idx != 0 && idx != -1)
                            this.cbNode.SelectedValue = idx;
                        else
                        {
                            // An unknown name is shown by swapping in a copy of the dummy table
                            // whose first row carries the typed name, so the shared dummy table
                            // stays unchanged and the name still appears in the box.
                            DataTable dtNodeData = dummyNodeProperty.DummyTable.Copy();
                            // Writes into row 0 of the copy, so the dummy table must already hold
                            // at least one row. The name goes into the My column, which is the
                            // combo box's display member.
                            dtNodeData.Rows[0][(int)NodePropertyColumn.My] = value;
                            this.cbNode.DataSource = dtNodeData;
                            cbNode.Text = value;
                            // The localized format string receives the typed name as its first
                            // argument. The box keeps showing the name after the warning.
                            MessageBox.Show(String.Format(UtilStr.RemoteStringManager.GetString("VeldaLor.InvalidNodeInclude"), value));
                        }
                    }
                    else
                    {
                        // An empty name selects id 0, the row used for "no node".
                        this.cbNode.SelectedValue = 0;
                    }
                }
            }
            get
            {
                // SelectedValue is cast straight to int, so it must be a boxed int; a null value
                // from an unbound or cleared list would throw here. Value 0 is treated as "no
                // node" and yields an empty string.
                if ((int)this.cbNode.SelectedValue == (int)0)
                    return "";
                else
                    return this.cbNode.Text;
            }
        }

        /// <summary>
        /// InitializeComponent must come first, because the other two calls touch the controls it
        /// creates. No data is bound at this point; binding waits for SetInitParamter.
        /// </summary>
        public TimeSetupForSPFunc()
        {
            // This call is required by the Windows.Forms Form Designer.
            InitializeComponent();

            this.InitializeString();
            this.InitializeControls();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TimeSetupForSPFunc));
            this.GPLocateAvailableBtn = new System.Windows.Forms.RadioButton();
            this.PCLocateAvailableBtn = new System.Windows.Forms.RadioButton();
            this.cellrangeselectctrl = new VeldaLor.Dialog.Controls.CellRangeSelectCtrl();
            this.SPFuncTimeExplanationlbl = new System.Windows.Forms.Label();
            this.SPFuncNodeExplanationlbl = new System.Windows.Forms.Label();
            this.NodeTitleLbl = new System.Windows.Forms.Label();
            this.GPTimeGettingNodeBtn = new VeldaLor.Dialog.Controls.AddNodeBtnCtrl();
            this.cbNode = new VeldaLor.Dialog.Controls.ComboBoxExForForm();
            this.SuspendLayout();
            // 
            // GPLocateAvailableBtn
            // 
            this.GPLocateAvailableBtn.AccessibleDescription = resources.GetString("GPLocateAvailableBtn.AccessibleDescription");
            this.GPLocateAvailableBtn.AccessibleName = resources.GetString("GPLocateAvailableBtn.AccessibleName");
            this.GPLocateAvailableBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GPLocateAvailableBtn.Anchor")));
            this.GPLocateAvailableBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("GPLocateAvailableBtn.Appearance")));
            this.GPLocateAvailableBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GPLocateAvailableBtn.BackgroundImage")));
            this.GPLocateAvailableBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("GPLocateAvailableBtn.CheckAlign")));
            this.GPLocateAvailableBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GPLocateAvailableBtn.Dock")));
            this.GPLocateAvailableBtn.Enabled = ((bool)(resources.GetObject("GPLocateAvailableBtn.Enabled")));
            this.GPLocateAvailableBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("GPLocateAvailableBtn.FlatStyle")));
            this.GPLocateAvailableBtn.Font = ((System.Drawing.Font)(resources.GetObject("GPLocateAvailableBtn.Font")));
            this.GPLocateAvailableBtn.Image = ((System.Drawing.Image)(resources.GetObject("GPLocateAvailableBtn.Image")));
            this.GPLocateAvailableBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("GPLocateAvailableBtn.ImageAlign")));
            this.GPLocateAvailableBtn.ImageIndex = ((int)(resources.GetObject("GPLocateAvailableBtn.ImageIndex")));
            this.GPLocateAvailableBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GPLocateAvailableBtn.ImeMode")));
            this.GPLocateAvailableBtn.Location = ((System.Drawing.Point)(resources.GetObject("GPLocateAvailableBtn.Location")));
            this.GPLocateAvailableBtn.Name = "GPLocateAvailableBtn";
            this.GPLocateAvailableBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GPLocateAvailableBtn.RightToLeft")));
            this.GPLocateAvailableBtn.Size = ((System.Drawing.Size)(resources.GetObject("GPLocateAvailableBtn.Size")));
            this.GPLocateAvailableBtn.TabIndex = ((int)(resources.GetObject("GPLocateAvailableBtn.TabIndex")));
            this.GPLocateAvailableBtn.Text = resources.GetString("GPLocateAvailableBtn.Text");
            this.GPLocateAvailableBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("GPLocateAvailableBtn.TextAlign")));
            this.GPLocateAvailableBtn.Visible = ((bool)(resources.GetObject("GPLocateAvailableBtn.Visible")));
            this.GPLocateAvailableBtn.Click += new System.EventHandler(this.TimeLocationBtn_Click);
            // 
            // PCLocateAvailableBtn
            // 
            this.PCLocateAvailableBtn.AccessibleDescription = resources.GetString("PCLocateAvailableBtn.AccessibleDescription");
            this.PCLocateAvailableBtn.AccessibleName = resources.GetString("PCLocateAvailableBtn.AccessibleName");
            this.PCLocateAvailableBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PCLocateAvailableBtn.Anchor")));
            this.PCLocateAvailableBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("PCLocateAvailableBtn.Appearance")));
            this.PCLocateAvailableBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PCLocateAvailableBtn.BackgroundImage")));
            this.PCLocateAvailableBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("PCLocateAvailableBtn.CheckAlign")));
            this.PCLocateAvailableBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PCLocateAvailableBtn.Dock")));
            this.PCLocateAvailableBtn.Enabled = ((bool)(resources.GetObject("PCLocateAvailableBtn.Enabled")));
            this.PCLocateAvailableBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("PCLocateAvailableBtn.FlatStyle")));
            this.PCLocateAvailableBtn.Font = ((System.Drawing.Font)(resources.GetObject("PCLocateAvailableBtn.Font")));
            this.PCLocateAvailableBtn.Image = ((System.Drawing.Image)(resources.GetObject("PCLocateAvailableBtn.Image")));
            this.PCLocateAvailableBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("PCLocateAvailableBtn.ImageAlign")));
            this.PCLocateAvailableBtn.ImageIndex = ((int)(resources.GetObject("PCLocateAvailableBtn.ImageIndex")));
            this.PCLocateAvailableBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PCLocateAvailableBtn.ImeMode")));
            this.PCLocateAvailableBtn.Location = ((System.Drawing.Point)(resources.GetObject("PCLocateAvailableBtn.Location")));
            this.PCLocateAvailableBtn.Name = "PCLocateAvailableBtn";
            this.PCLocateAvailableBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PCLocateAvailableBtn.RightToLeft")));
            this.PCLocateAvailableBtn.Size = ((System.Drawing.Size)(resources.GetObject("PCLocateAvailableBtn.Size")));
            this.PCLocateAvailableBtn.TabIndex = ((int)(resources.GetObject("PCLocateAvailableBtn.TabIndex")));
            this.PCLocateAvailableBtn.Text = resources.GetString("PCLocateAvailableBtn.Text");
            this.PCLocateAvailableBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("PCLocateAvailableBtn.TextAlign")));
            this.PCLocateAvailableBtn.Visible = ((bool)(resources.GetObject("PCLocateAvailableBtn.Visible")));
            this.PCLocateAvailableBtn.Click += new System.EventHandler(this.TimeLocationBtn_Click);
            // 
            // cellrangeselectctrl
            // 
            this.cellrangeselectctrl.AccessibleDescription = resources.GetString("cellrangeselectctrl.AccessibleDescription");
            this.cellrangeselectctrl.AccessibleName = resources.GetString("cellrangeselectctrl.AccessibleName");
            this.cellrangeselectctrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cellrangeselectctrl.Anchor")));
            this.cellrangeselectctrl.AutoScroll = ((bool)(resources.GetObject("cellrangeselectctrl.AutoScroll")));
            this.cellrangeselectctrl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("cellrangeselectctrl.AutoScrollMargin")));
            this.cellrangeselectctrl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("cellrangeselectctrl.AutoScrollMinSize")));
            this.cellrangeselectctrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cellrangeselectctrl.BackgroundImage")));
            this.cellrangeselectctrl.DataKey = null;
            this.cellrangeselectctrl.DialogCloseWhenCellSelecting = false;
            this.cellrangeselectctrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cellrangeselectctrl.Dock")));
            this.cellrangeselectctrl.Enabled = ((bool)(resources.GetObject("cellrangeselectctrl.Enabled")));
            this.cellrangeselectctrl.Font = ((System.Drawing.Font)(resources.GetObject("cellrangeselectctrl.Font")));
            this.cellrangeselectctrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cellrangeselectctrl.ImeMode")));
            this.cellrangeselectctrl.IsStaticTitleText = false;
            this.cellrangeselectctrl.Location = ((System.Drawing.Point)(resources.GetObject("cellrangeselectctrl.Location")));
            this.cellrangeselectctrl.Name = "cellrangeselectctrl";
            this.cellrangeselectctrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cellrangeselectctrl.RightToLeft")));
            this.cellrangeselectctrl.Size = ((System.Drawing.Size)(resources.GetObject("cellrangeselectctrl.Size")));
            this.cellrangeselectctrl.TabIndex = ((int)(resources.GetObject("cellrangeselectctrl.TabIndex")));
            this.cellrangeselectctrl.TitleBackColor = System.Drawing.SystemColors.Control;
            this.cellrangeselectctrl.TitleColor = System.Drawing.SystemColors.ControlText;
            this.cellrangeselectctrl.TitleText = "";
            this.cellrangeselectctrl.Visible = ((bool)(resources.GetObject("cellrangeselectctrl.Visible")));
            // 
            // SPFuncTimeExplanationlbl
            // 
            this.SPFuncTimeExplanationlbl.AccessibleDescription = resources.GetString("SPFuncTimeExplanationlbl.AccessibleDescription");
            this.SPFuncTimeExplanationlbl.AccessibleName = resources.GetString("SPFuncTimeExplanationlbl.AccessibleName");
            this.SPFuncTimeExplanationlbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SPFuncTimeExplanationlbl.Anchor")));
            this.SPFuncTimeExplanationlbl.AutoSize = ((bool)(resources.GetObject("SPFuncTimeExplanationlbl.AutoSize")));
            this.SPFuncTimeExplanationlbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SPFuncTimeExplanationlbl.Dock")));
            this.SPFuncTimeExplanationlbl.Enabled = ((bool)(resources.GetObject("SPFuncTimeExplanationlbl.Enabled")));
            this.SPFuncTimeExplanationlbl.Font = ((System.Drawing.Font)(resources.GetObject("SPFuncTimeExplanationlbl.Font")));
            this.SPFuncTimeExplanationlbl.Image = ((System.Drawing.Image)(resources.GetObject("SPFuncTimeExplanationlbl.Image")));
            this.SPFuncTimeExplanationlbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SPFuncTimeExplanationlbl.ImageAlign")));
            this.SPFuncTimeExplanationlbl.ImageIndex = ((int)(resources.GetObject("SPFuncTimeExplanationlbl.ImageIndex")));
            this.SPFuncTimeExplanationlbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SPFuncTimeExplanationlbl.ImeMode")));
            this.SPFuncTimeExplanationlbl.Location = ((System.Drawing.Point)(resources.GetObject("SPFuncTimeExplanationlbl.Location")));
            this.SPFuncTimeExplanationlbl.Name = "SPFuncTimeExplanationlbl";
            this.SPFuncTimeExplanationlbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SPFuncTimeExplanationlbl.RightToLeft")));
            this.SPFuncTimeExplanationlbl.Size = ((System.Drawing.Size)(resources.GetObject("SPFuncTimeExplanationlbl.Size")));
            this.SPFuncTimeExplanationlbl.TabIndex = ((int)(resources.GetObject("SPFuncTimeExplanationlbl.TabIndex")));
            this.SPFuncTimeExplanationlbl.Text = resources.GetString("SPFuncTimeExplanationlbl.Text");
            this.SPFuncTimeExplanationlbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SPFuncTimeExplanationlbl.TextAlign")));
            this.SPFuncTimeExplanationlbl.Visible = ((bool)(resources.GetObject("SPFuncTimeExplanationlbl.Visible")));
            // 
            // SPFuncNodeExplanationlbl
            // 
            this.SPFuncNodeExplanationlbl.AccessibleDescription = resources.GetString("SPFuncNodeExplanationlbl.AccessibleDescription");
            this.SPFuncNodeExplanationlbl.AccessibleName = resources.GetString("SPFuncNodeExplanationlbl.AccessibleName");
            this.SPFuncNodeExplanationlbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SPFuncNodeExplanationlbl.Anchor")));
            this.SPFuncNodeExplanationlbl.AutoSize = ((bool)(resources.GetObject("SPFuncNodeExplanationlbl.AutoSize")));
            this.SPFuncNodeExplanationlbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SPFuncNodeExplanationlbl.Dock")));
            this.SPFuncNodeExplanationlbl.Enabled = ((bool)(resources.GetObject("SPFuncNodeExplanationlbl.Enabled")));
            this.SPFuncNodeExplanationlbl.Font = ((System.Drawing.Font)(resources.GetObject("SPFuncNodeExplanationlbl.Font")));
            this.SPFuncNodeExplanationlbl.Image = ((System.Drawing.Image)(resources.GetObject("SPFuncNodeExplanationlbl.Image")));
            this.SPFuncNodeExplanationlbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SPFuncNodeExplanationlbl.ImageAlign")));
            this.SPFuncNodeExplanationlbl.ImageIndex = ((int)(resources.GetObject("SPFuncNodeExplanationlbl.ImageIndex")));
            this.SPFuncNodeExplanationlbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SPFuncNodeExplanationlbl.ImeMode")));
            this.SPFuncNodeExplanationlbl.Location = ((System.Drawing.Point)(resources.GetObject("SPFuncNodeExplanationlbl.Location")));
            this.SPFuncNodeExplanationlbl.Name = "SPFuncNodeExplanationlbl";
            this.SPFuncNodeExplanationlbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SPFuncNodeExplanationlbl.RightToLeft")));
            this.SPFuncNodeExplanationlbl.Size = ((System.Drawing.Size)(resources.GetObject("SPFuncNodeExplanationlbl.Size")));
            this.SPFuncNodeExplanationlbl.TabIndex = ((int)(resources.GetObject("SPFuncNodeExplanationlbl.TabIndex")));
            this.SPFuncNodeExplanationlbl.Text = resources.GetString("SPFuncNodeExplanationlbl.Text");
            this.SPFuncNodeExplanationlbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SPFuncNodeExplanationlbl.TextAlign")));
            this.SPFuncNodeExplanationlbl.Visible = ((bool)(resources.GetObject("SPFuncNodeExplanationlbl.Visible")));
            // 
            // NodeTitleLbl
            // 
            this.NodeTitleLbl.AccessibleDescription = resources.GetString("NodeTitleLbl.AccessibleDescription");
            this.NodeTitleLbl.AccessibleName = resources.GetString("NodeTitleLbl.AccessibleName");
            this.NodeTitleLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NodeTitleLbl.Anchor")));
            this.NodeTitleLbl.AutoSize = ((bool)(resources.GetObject("NodeTitleLbl.AutoSize")));
            this.NodeTitleLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NodeTitleLbl.Dock")));
            this.NodeTitleLbl.Enabled = ((bool)(resources.GetObject("NodeTitleLbl.Enabled")));
            this.NodeTitleLbl.Font = ((System.Drawing.Font)(resources.GetObject("NodeTitleLbl.Font")));
            this.NodeTitleLbl.Image = ((System.Drawing.Image)(resources.GetObject("NodeTitleLbl.Image")));
            this.NodeTitleLbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeTitleLbl.ImageAlign")));
            this.NodeTitleLbl.ImageIndex = ((int)(resources.GetObject("NodeTitleLbl.ImageIndex")));
            this.NodeTitleLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NodeTitleLbl.ImeMode")));
            this.NodeTitleLbl.Location = ((System.Drawing.Point)(resources.GetObject("NodeTitleLbl.Location")));
            this.NodeTitleLbl.Name = "NodeTitleLbl";
            this.NodeTitleLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NodeTitleLbl.RightToLeft")));
            this.NodeTitleLbl.Size = ((System.Drawing.Size)(resources.GetObject("NodeTitleLbl.Size")));
            this.NodeTitleLbl.TabIndex = ((int)(resources.GetObject("NodeTitleLbl.TabIndex")));
            this.NodeTitleLbl.Text = resources.GetString("NodeTitleLbl.Text");
            this.NodeTitleLbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeTitleLbl.TextAlign")));
            this.NodeTitleLbl.Visible = ((bool)(resources.GetObject("NodeTitleLbl.Visible")));
            // 
            // GPTimeGettingNodeBtn
            // 
            this.GPTimeGettingNodeBtn.AccessibleDescription = resources.GetString("GPTimeGettingNodeBtn.AccessibleDescription");
            this.GPTimeGettingNodeBtn.AccessibleName = resources.GetString("GPTimeGettingNodeBtn.AccessibleName");
            this.GPTimeGettingNodeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GPTimeGettingNodeBtn.Anchor")));
            this.GPTimeGettingNodeBtn.AutoScroll = ((bool)(resources.GetObject("GPTimeGettingNodeBtn.AutoScroll")));
            this.GPTimeGettingNodeBtn.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("GPTimeGettingNodeBtn.AutoScrollMargin")));
            this.GPTimeGettingNodeBtn.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("GPTimeGettingNodeBtn.AutoScrollMinSize")));
            this.GPTimeGettingNodeBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GPTimeGettingNodeBtn.BackgroundImage")));
            this.GPTimeGettingNodeBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GPTimeGettingNodeBtn.Dock")));
            this.GPTimeGettingNodeBtn.Enabled = ((bool)(resources.GetObject("GPTimeGettingNodeBtn.Enabled")));
            this.GPTimeGettingNodeBtn.Font = ((System.Drawing.Font)(resources.GetObject("GPTimeGettingNodeBtn.Font")));
            this.GPTimeGettingNodeBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GPTimeGettingNodeBtn.ImeMode")));
            this.GPTimeGettingNodeBtn.Location = ((System.Drawing.Point)(resources.GetObject("GPTimeGettingNodeBtn.Location")));
            this.GPTimeGettingNodeBtn.Name = "GPTimeGettingNodeBtn";
            this.GPTimeGettingNodeBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GPTimeGettingNodeBtn.RightToLeft")));
            this.GPTimeGettingNodeBtn.Size = ((System.Drawing.Size)(resources.GetObject("GPTimeGettingNodeBtn.Size")));
            this.GPTimeGettingNodeBtn.TabIndex = ((int)(resources.GetObject("GPTimeGettingNodeBtn.TabIndex")));
            this.GPTimeGettingNodeBtn.Visible = ((bool)(resources.GetObject("GPTimeGettingNodeBtn.Visible")));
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
            this.cbNode.Validated += new System.EventHandler(this.cbNode_Validated);
            this.cbNode.Enter += new System.EventHandler(this.cbNode_Enter);
            // 
            // TimeSetupForSPFunc
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.cbNode);
            this.Controls.Add(this.GPTimeGettingNodeBtn);
            this.Controls.Add(this.NodeTitleLbl);
            this.Controls.Add(this.SPFuncNodeExplanationlbl);
            this.Controls.Add(this.SPFuncTimeExplanationlbl);
            this.Controls.Add(this.cellrangeselectctrl);
            this.Controls.Add(this.PCLocateAvailableBtn);
            this.Controls.Add(this.GPLocateAvailableBtn);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "TimeSetupForSPFunc";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Load += new System.EventHandler(this.TimeSetupForSPFunc_Load);
            this.ResumeLayout(false);

        }
        #endregion

        //do not add string without initialize string resource file!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!
        public void InitializeString()
        {
            // Replaces the texts loaded from designer resources with strings from the remote
            // string manager. Each key used here must exist there.
            this.GPLocateAvailableBtn.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.GPLocation");
            this.PCLocateAvailableBtn.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.PCLocation");
            this.SPFuncTimeExplanationlbl.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.SPFuncTimeExplanation");
            this.SPFuncNodeExplanationlbl.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.SPFuncNodeExplanation");
            this.NodeTitleLbl.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.NodeName");
            this.cellrangeselectctrl.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
        }

        /// <summary>
        /// Attaches handlers that the designer code does not wire: the node-list update from the
        /// add-node button and the combo box drop-down.
        /// </summary>
        public void InitializeControls()
        {
            // The combo box is rebuilt whenever the add-node button reports a changed node list.
            GPTimeGettingNodeBtn.NodeListUpdateDelegateEvent += new NodeListUpdateDelegate(OnNodeListUpdateEventHandler);
            this.cbNode.DropDown += new EventHandler(cbNode_DropDown);
        }

        public void InitializeDataBindings()
        {
        }

        /// <summary>
        /// GP checked enables all three node controls. PC checked, or neither button checked,
        /// disables all three.
        /// </summary>
        private void SetNodeNameStatus()
        {
            this.NodeTitleLbl.Enabled = this.GPLocateAvailableBtn.Checked;
            this.cbNode.Enabled = this.GPLocateAvailableBtn.Checked;
            this.GPTimeGettingNodeBtn.Enabled = this.GPLocateAvailableBtn.Checked;
        }

        private void TimeLocationBtn_Click(object sender, System.EventArgs e)
        {
            SetNodeNameStatus();
        }

        /// <summary>
        /// Applies the enabled state once the control is loaded, so the node controls match the
        /// radio buttons before any click.
        /// </summary>
        private void TimeSetupForSPFunc_Load(object sender, System.EventArgs e)
        {
            SetNodeNameStatus();
        }

        private void cbNode_DropDown(object sender, System.EventArgs e)
        {
            // Each drop-down rebinds to the shared dummy table, which drops a temporary copy left
            // behind by the NodeName setter for an unknown name.
            this.cbNode.DataSource = dummyNodeProperty.DummyTable;
        }

        public void SetInitParamter()
        {
            // When the manager is not yet initialized, the combo box stays unbound and
            // dummyNodeProperty stays null.
            if (TableManager.IsInitialized)
            {
                // Nothing is bound until the table manager is initialized, so this must run before
                // NodeName, the drop-down or validation use dummyNodeProperty.
                dummyNodeProperty = new dummyDataTableManager(TableManager.NPJTables.NodeProperty);
                dummyNodeProperty.AddNodeDummy();

                this.cbNode.DataSource = dummyNodeProperty.DummyTable;
                // The My column supplies the shown name and NodeID supplies SelectedValue. That id
                // is what the NodeName getter and setter compare and assign.
                this.cbNode.DisplayMember = NodePropertyColumn.My.ToString();
                this.cbNode.ValueMember = NodePropertyColumn.NodeID.ToString();
            }
        }

        /// <summary>
        /// Refills the existing dummy manager in place instead of creating a new one, so later
        /// drop-downs and validation see the new rows.
        /// </summary>
        private void RefreshNodeData()
        {
            // The data source is cleared before the table is refilled so the combo box does not
            // react to rows changing under it; the display and value members are set again after
            // rebinding.
            cbNode.DataSource = null;
            // Requires dummyNodeProperty to exist. If the update event fires before
            // SetInitParamter has bound data, this call throws a NullReferenceException.
            dummyNodeProperty.Copy(TableManager.NPJTables.NodeProperty);
            dummyNodeProperty.AddNodeDummy();
            cbNode.DataSource = dummyNodeProperty.DummyTable;
            this.cbNode.DisplayMember = NodePropertyColumn.My.ToString();
            this.cbNode.ValueMember = NodePropertyColumn.NodeID.ToString();
        }
        /// <summary>
        /// Runs whenever the add-node button raises NodeListUpdateDelegateEvent, as subscribed in
        /// InitializeControls.
        /// </summary>
        private void OnNodeListUpdateEventHandler()
        {
            RefreshNodeData();
        }

        private void cbNode_Enter(object sender, System.EventArgs e)
        {
            // The value held on entry is kept so validation can compare it with the value after
            // editing.
            objOldcbNode = cbNode.SelectedValue;
        }

        /// <summary>
        /// Validated fires only after focus leaves the box and validation succeeds. It pairs with
        /// cbNode_Enter, handing the entry value and the currently bound dummy table to Copy_Mouse.
        /// </summary>
        private void cbNode_Validated(object sender, System.EventArgs e)
        {
            DataTable dt = dummyNodeProperty.DummyTable;
            Util.CopyMouseUtils.Copy_Mouse(this.cbNode, objOldcbNode, dt);
        }



    }
}
