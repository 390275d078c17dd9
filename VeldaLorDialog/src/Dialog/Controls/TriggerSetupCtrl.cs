/*
 * Builds a WinForms panel for one area that pairs two trigger-setup grids over one run-order list,
 * and sends each edit request either to a trigger dialog or to button-edit subscribers. At runtime
 * the constructor loads triggers and gives the manager's current list to both grids. SetParameter
 * then gives both grids the area number and initialises them. Editing a trigger hides the
 * top-level form around the dialog, reloads triggers, rebuilds the grids' selection tables and
 * notifies other live panels through a static delegate. Afterwards it raises NodeListUpdate if the
 * set of nodes changed. On close, SetRunOrderList commits both grids, then either makes the list
 * current or pushes it, depending on the dialog result.
 */
namespace VeldaLor.Dialog.Controls
{
    using ObsaTia.Class;
    using APSTLw;
    using VeldaLor;
    using VeldaLor.Interface;
    using VeldaLor.RunOrderList;
    using VeldaLor.Util;
    using VeldaLor.UtilStr;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// This panel is for one area: it shows the area's unique ID and holds a primary grid and a
    /// secondary grid. Both grids share the manager's current run-order list.
    /// </summary>
    public class TriggerSetupCtrl : UpdateNodeBase, IVeldaLorDialogInit
    {
        /// <summary>
        /// Only TriggerEditCall invokes this, passing the panel that opened the dialog, and each
        /// subscriber's TriggerUpdateLocal uses that argument to skip itself. It becomes null again
        /// once every subscriber has been removed, which is why TriggerEditCall checks it before
        /// invoking.
        /// </summary>
        private static TriggerListUpdateDelegateLocal TriggerListUpdate;
        /// <summary>
        /// Backing delegate for the NewButton_Click event: the accessors combine and remove
        /// handlers here. ButonEditCall invokes it with an empty name for a new button or a button
        /// name from a grid, and it stays null while nothing is subscribed.
        /// </summary>
        private TriggerEditEventHandler u;
        private Button btn_NewButton;
        private Button btn_NewTrigger;
        private IContainer components;
        private IDialogState m_Owner;
        /// <summary>
        /// Assigned only in the constructor, and only in runtime mode. Both grids share this
        /// instance, GetRunOrderInterface returns it, and SetRunOrderList hands it back to the
        /// manager.
        /// </summary>
        private IRunOrder m_infRunOrder;
        private GroupBox grPrimaryFunction;
        private GroupBox grSecondlyFunction;
        private Label lbl_RunOrderListExplanation;
        private Label lbl_TriggerExplanation;
        private Label lbl_UniqueID;
        private PictureBox pictureBox1;
        private Lw lw = new Lw("TriggerSetupCtrl");
        private TextBox txtBoxUnigqueID;
        /// <summary>
        /// Public, like the secondary grid. In InitializeComponent both grids send TriggerEdit to
        /// TriggerEditEventHandler, and the secondary one gets ActionOperation "Write" while the
        /// primary's stays null.
        /// </summary>
        public TriggerSetupGridCtrl triggerSetupGridCtrlPrimary;
        public TriggerSetupGridCtrl triggerSetupGridCtrlSecondly;

        /// <summary>
        /// イベント：アクションボタンがクリックされたとき発生する。
        /// </summary>
        public event TriggerEditEventHandler NewButton_Click
        {
            add
            {
                u += value;
            }
            remove
            {
                u -= value;
            }
        }

        public TriggerSetupCtrl()
        {
            // Must run first: the grids the runtime block calls into are created inside
            // InitializeComponent.
            InitializeComponent();
            
            // The run-order list is loaded only at runtime, not in the designer. At design time
            // m_infRunOrder stays null, and the grids never get a list.
            if (APSTEnv.VisualStudioProperty.IsRuntimeMode())
            {
                RunOrderListManager.Instance.LoadTriggerList();
                m_infRunOrder = RunOrderListManager.Instance.CurrentRunOrderList;
                // Both grids get the same IRunOrder reference, so changes made through either grid
                // act on one list.
                this.triggerSetupGridCtrlPrimary.InitializeRunOrderList(this.m_infRunOrder);
                this.triggerSetupGridCtrlSecondly.InitializeRunOrderList(this.m_infRunOrder);
            }
            // TriggerListUpdate is static, so every live instance subscribes to one shared list. A
            // new trigger edited in one panel refreshes the grids of all other open panels.
            TriggerListUpdate = (TriggerListUpdateDelegateLocal)Delegate.Combine(TriggerListUpdate, new TriggerListUpdateDelegateLocal(TriggerUpdateLocal));

            return;
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, components and the static subscription are left alone; only
            // the base class is disposed.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                // Delegate.Remove matches on target and method, so a fresh delegate removes this
                // instance's handler. Without it the static list keeps disposed panels alive and
                // keeps calling them.
                TriggerListUpdate = (TriggerListUpdateDelegateLocal)Delegate.Remove(TriggerListUpdate, new TriggerListUpdateDelegateLocal(TriggerUpdateLocal));
            }
            base.Dispose(disposing);
            return;
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// Every layout property is read from the resource set by control name. The read-only ID
        /// box can only be filled from resources or by SetParameter, and the Text values loaded
        /// here are later replaced by InitializeString.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TriggerSetupCtrl));
            this.lbl_UniqueID = new System.Windows.Forms.Label();
            this.txtBoxUnigqueID = new System.Windows.Forms.TextBox();
            this.lbl_TriggerExplanation = new System.Windows.Forms.Label();
            this.btn_NewTrigger = new System.Windows.Forms.Button();
            this.btn_NewButton = new System.Windows.Forms.Button();
            this.grSecondlyFunction = new System.Windows.Forms.GroupBox();
            this.triggerSetupGridCtrlSecondly = new TriggerSetupGridCtrl();
            this.grPrimaryFunction = new System.Windows.Forms.GroupBox();
            this.triggerSetupGridCtrlPrimary = new TriggerSetupGridCtrl();
            this.lbl_RunOrderListExplanation = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.grSecondlyFunction.SuspendLayout();
            this.grPrimaryFunction.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_UniqueID
            // 
            this.lbl_UniqueID.AccessibleDescription = resources.GetString("lbl_UniqueID.AccessibleDescription");
            this.lbl_UniqueID.AccessibleName = resources.GetString("lbl_UniqueID.AccessibleName");
            this.lbl_UniqueID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_UniqueID.Anchor")));
            this.lbl_UniqueID.AutoSize = ((bool)(resources.GetObject("lbl_UniqueID.AutoSize")));
            this.lbl_UniqueID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_UniqueID.Dock")));
            this.lbl_UniqueID.Enabled = ((bool)(resources.GetObject("lbl_UniqueID.Enabled")));
            this.lbl_UniqueID.Font = ((System.Drawing.Font)(resources.GetObject("lbl_UniqueID.Font")));
            this.lbl_UniqueID.Image = ((System.Drawing.Image)(resources.GetObject("lbl_UniqueID.Image")));
            this.lbl_UniqueID.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_UniqueID.ImageAlign")));
            this.lbl_UniqueID.ImageIndex = ((int)(resources.GetObject("lbl_UniqueID.ImageIndex")));
            this.lbl_UniqueID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_UniqueID.ImeMode")));
            this.lbl_UniqueID.Location = ((System.Drawing.Point)(resources.GetObject("lbl_UniqueID.Location")));
            this.lbl_UniqueID.Name = "lbl_UniqueID";
            this.lbl_UniqueID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_UniqueID.RightToLeft")));
            this.lbl_UniqueID.Size = ((System.Drawing.Size)(resources.GetObject("lbl_UniqueID.Size")));
            this.lbl_UniqueID.TabIndex = ((int)(resources.GetObject("lbl_UniqueID.TabIndex")));
            this.lbl_UniqueID.Text = resources.GetString("lbl_UniqueID.Text");
            this.lbl_UniqueID.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_UniqueID.TextAlign")));
            this.lbl_UniqueID.Visible = ((bool)(resources.GetObject("lbl_UniqueID.Visible")));
            // 
            // txtBoxUnigqueID
            // 
            this.txtBoxUnigqueID.AccessibleDescription = resources.GetString("txtBoxUnigqueID.AccessibleDescription");
            this.txtBoxUnigqueID.AccessibleName = resources.GetString("txtBoxUnigqueID.AccessibleName");
            this.txtBoxUnigqueID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtBoxUnigqueID.Anchor")));
            this.txtBoxUnigqueID.AutoSize = ((bool)(resources.GetObject("txtBoxUnigqueID.AutoSize")));
            this.txtBoxUnigqueID.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtBoxUnigqueID.BackgroundImage")));
            this.txtBoxUnigqueID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtBoxUnigqueID.Dock")));
            this.txtBoxUnigqueID.Enabled = ((bool)(resources.GetObject("txtBoxUnigqueID.Enabled")));
            this.txtBoxUnigqueID.Font = ((System.Drawing.Font)(resources.GetObject("txtBoxUnigqueID.Font")));
            this.txtBoxUnigqueID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtBoxUnigqueID.ImeMode")));
            this.txtBoxUnigqueID.Location = ((System.Drawing.Point)(resources.GetObject("txtBoxUnigqueID.Location")));
            this.txtBoxUnigqueID.MaxLength = ((int)(resources.GetObject("txtBoxUnigqueID.MaxLength")));
            this.txtBoxUnigqueID.Multiline = ((bool)(resources.GetObject("txtBoxUnigqueID.Multiline")));
            this.txtBoxUnigqueID.Name = "txtBoxUnigqueID";
            this.txtBoxUnigqueID.PasswordChar = ((char)(resources.GetObject("txtBoxUnigqueID.PasswordChar")));
            this.txtBoxUnigqueID.ReadOnly = true;
            this.txtBoxUnigqueID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtBoxUnigqueID.RightToLeft")));
            this.txtBoxUnigqueID.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtBoxUnigqueID.ScrollBars")));
            this.txtBoxUnigqueID.Size = ((System.Drawing.Size)(resources.GetObject("txtBoxUnigqueID.Size")));
            this.txtBoxUnigqueID.TabIndex = ((int)(resources.GetObject("txtBoxUnigqueID.TabIndex")));
            this.txtBoxUnigqueID.Text = resources.GetString("txtBoxUnigqueID.Text");
            this.txtBoxUnigqueID.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtBoxUnigqueID.TextAlign")));
            this.txtBoxUnigqueID.Visible = ((bool)(resources.GetObject("txtBoxUnigqueID.Visible")));
            this.txtBoxUnigqueID.WordWrap = ((bool)(resources.GetObject("txtBoxUnigqueID.WordWrap")));
            // 
            // lbl_TriggerExplanation
            // 
            this.lbl_TriggerExplanation.AccessibleDescription = resources.GetString("lbl_TriggerExplanation.AccessibleDescription");
            this.lbl_TriggerExplanation.AccessibleName = resources.GetString("lbl_TriggerExplanation.AccessibleName");
            this.lbl_TriggerExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_TriggerExplanation.Anchor")));
            this.lbl_TriggerExplanation.AutoSize = ((bool)(resources.GetObject("lbl_TriggerExplanation.AutoSize")));
            this.lbl_TriggerExplanation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_TriggerExplanation.Dock")));
            this.lbl_TriggerExplanation.Enabled = ((bool)(resources.GetObject("lbl_TriggerExplanation.Enabled")));
            this.lbl_TriggerExplanation.Font = ((System.Drawing.Font)(resources.GetObject("lbl_TriggerExplanation.Font")));
            this.lbl_TriggerExplanation.Image = ((System.Drawing.Image)(resources.GetObject("lbl_TriggerExplanation.Image")));
            this.lbl_TriggerExplanation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_TriggerExplanation.ImageAlign")));
            this.lbl_TriggerExplanation.ImageIndex = ((int)(resources.GetObject("lbl_TriggerExplanation.ImageIndex")));
            this.lbl_TriggerExplanation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_TriggerExplanation.ImeMode")));
            this.lbl_TriggerExplanation.Location = ((System.Drawing.Point)(resources.GetObject("lbl_TriggerExplanation.Location")));
            this.lbl_TriggerExplanation.Name = "lbl_TriggerExplanation";
            this.lbl_TriggerExplanation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_TriggerExplanation.RightToLeft")));
            this.lbl_TriggerExplanation.Size = ((System.Drawing.Size)(resources.GetObject("lbl_TriggerExplanation.Size")));
            this.lbl_TriggerExplanation.TabIndex = ((int)(resources.GetObject("lbl_TriggerExplanation.TabIndex")));
            this.lbl_TriggerExplanation.Text = resources.GetString("lbl_TriggerExplanation.Text");
            this.lbl_TriggerExplanation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_TriggerExplanation.TextAlign")));
            this.lbl_TriggerExplanation.Visible = ((bool)(resources.GetObject("lbl_TriggerExplanation.Visible")));
            // 
            // btn_NewTrigger
            // 
            this.btn_NewTrigger.AccessibleDescription = resources.GetString("btn_NewTrigger.AccessibleDescription");
            this.btn_NewTrigger.AccessibleName = resources.GetString("btn_NewTrigger.AccessibleName");
            this.btn_NewTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_NewTrigger.Anchor")));
            this.btn_NewTrigger.BackColor = System.Drawing.SystemColors.Window;
            this.btn_NewTrigger.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_NewTrigger.BackgroundImage")));
            this.btn_NewTrigger.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_NewTrigger.Dock")));
            this.btn_NewTrigger.Enabled = ((bool)(resources.GetObject("btn_NewTrigger.Enabled")));
            this.btn_NewTrigger.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_NewTrigger.FlatStyle")));
            this.btn_NewTrigger.Font = ((System.Drawing.Font)(resources.GetObject("btn_NewTrigger.Font")));
            this.btn_NewTrigger.Image = ((System.Drawing.Image)(resources.GetObject("btn_NewTrigger.Image")));
            this.btn_NewTrigger.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_NewTrigger.ImageAlign")));
            this.btn_NewTrigger.ImageIndex = ((int)(resources.GetObject("btn_NewTrigger.ImageIndex")));
            this.btn_NewTrigger.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_NewTrigger.ImeMode")));
            this.btn_NewTrigger.Location = ((System.Drawing.Point)(resources.GetObject("btn_NewTrigger.Location")));
            this.btn_NewTrigger.Name = "btn_NewTrigger";
            this.btn_NewTrigger.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_NewTrigger.RightToLeft")));
            this.btn_NewTrigger.Size = ((System.Drawing.Size)(resources.GetObject("btn_NewTrigger.Size")));
            this.btn_NewTrigger.TabIndex = ((int)(resources.GetObject("btn_NewTrigger.TabIndex")));
            this.btn_NewTrigger.Text = resources.GetString("btn_NewTrigger.Text");
            this.btn_NewTrigger.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_NewTrigger.TextAlign")));
            this.btn_NewTrigger.Visible = ((bool)(resources.GetObject("btn_NewTrigger.Visible")));
            this.btn_NewTrigger.Click += new System.EventHandler(this.btn_NewTrigger_Click);
            // 
            // btn_NewButton
            // 
            this.btn_NewButton.AccessibleDescription = resources.GetString("btn_NewButton.AccessibleDescription");
            this.btn_NewButton.AccessibleName = resources.GetString("btn_NewButton.AccessibleName");
            this.btn_NewButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_NewButton.Anchor")));
            this.btn_NewButton.BackColor = System.Drawing.SystemColors.Window;
            this.btn_NewButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_NewButton.BackgroundImage")));
            this.btn_NewButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_NewButton.Dock")));
            this.btn_NewButton.Enabled = ((bool)(resources.GetObject("btn_NewButton.Enabled")));
            this.btn_NewButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_NewButton.FlatStyle")));
            this.btn_NewButton.Font = ((System.Drawing.Font)(resources.GetObject("btn_NewButton.Font")));
            this.btn_NewButton.Image = ((System.Drawing.Image)(resources.GetObject("btn_NewButton.Image")));
            this.btn_NewButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_NewButton.ImageAlign")));
            this.btn_NewButton.ImageIndex = ((int)(resources.GetObject("btn_NewButton.ImageIndex")));
            this.btn_NewButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_NewButton.ImeMode")));
            this.btn_NewButton.Location = ((System.Drawing.Point)(resources.GetObject("btn_NewButton.Location")));
            this.btn_NewButton.Name = "btn_NewButton";
            this.btn_NewButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_NewButton.RightToLeft")));
            this.btn_NewButton.Size = ((System.Drawing.Size)(resources.GetObject("btn_NewButton.Size")));
            this.btn_NewButton.TabIndex = ((int)(resources.GetObject("btn_NewButton.TabIndex")));
            this.btn_NewButton.Text = resources.GetString("btn_NewButton.Text");
            this.btn_NewButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_NewButton.TextAlign")));
            this.btn_NewButton.Visible = ((bool)(resources.GetObject("btn_NewButton.Visible")));
            this.btn_NewButton.Click += new System.EventHandler(this.btn_NewButton_Click);
            // 
            // grSecondlyFunction
            // 
            this.grSecondlyFunction.AccessibleDescription = resources.GetString("grSecondlyFunction.AccessibleDescription");
            this.grSecondlyFunction.AccessibleName = resources.GetString("grSecondlyFunction.AccessibleName");
            this.grSecondlyFunction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grSecondlyFunction.Anchor")));
            this.grSecondlyFunction.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grSecondlyFunction.BackgroundImage")));
            this.grSecondlyFunction.Controls.Add(this.triggerSetupGridCtrlSecondly);
            this.grSecondlyFunction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grSecondlyFunction.Dock")));
            this.grSecondlyFunction.Enabled = ((bool)(resources.GetObject("grSecondlyFunction.Enabled")));
            this.grSecondlyFunction.Font = ((System.Drawing.Font)(resources.GetObject("grSecondlyFunction.Font")));
            this.grSecondlyFunction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grSecondlyFunction.ImeMode")));
            this.grSecondlyFunction.Location = ((System.Drawing.Point)(resources.GetObject("grSecondlyFunction.Location")));
            this.grSecondlyFunction.Name = "grSecondlyFunction";
            this.grSecondlyFunction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grSecondlyFunction.RightToLeft")));
            this.grSecondlyFunction.Size = ((System.Drawing.Size)(resources.GetObject("grSecondlyFunction.Size")));
            this.grSecondlyFunction.TabIndex = ((int)(resources.GetObject("grSecondlyFunction.TabIndex")));
            this.grSecondlyFunction.TabStop = false;
            this.grSecondlyFunction.Text = resources.GetString("grSecondlyFunction.Text");
            this.grSecondlyFunction.Visible = ((bool)(resources.GetObject("grSecondlyFunction.Visible")));
            // 
            // triggerSetupGridCtrlSecondly
            // 
            this.triggerSetupGridCtrlSecondly.AccessibleDescription = resources.GetString("triggerSetupGridCtrlSecondly.AccessibleDescription");
            this.triggerSetupGridCtrlSecondly.AccessibleName = resources.GetString("triggerSetupGridCtrlSecondly.AccessibleName");
            this.triggerSetupGridCtrlSecondly.ActionAreaNumber = 0L;
            this.triggerSetupGridCtrlSecondly.ActionOperation = "Write";
            this.triggerSetupGridCtrlSecondly.ActionType = null;
            this.triggerSetupGridCtrlSecondly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerSetupGridCtrlSecondly.Anchor")));
            this.triggerSetupGridCtrlSecondly.AutoScroll = ((bool)(resources.GetObject("triggerSetupGridCtrlSecondly.AutoScroll")));
            this.triggerSetupGridCtrlSecondly.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerSetupGridCtrlSecondly.AutoScrollMargin")));
            this.triggerSetupGridCtrlSecondly.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerSetupGridCtrlSecondly.AutoScrollMinSize")));
            this.triggerSetupGridCtrlSecondly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerSetupGridCtrlSecondly.BackgroundImage")));
            this.triggerSetupGridCtrlSecondly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerSetupGridCtrlSecondly.Dock")));
            this.triggerSetupGridCtrlSecondly.Enabled = ((bool)(resources.GetObject("triggerSetupGridCtrlSecondly.Enabled")));
            this.triggerSetupGridCtrlSecondly.Font = ((System.Drawing.Font)(resources.GetObject("triggerSetupGridCtrlSecondly.Font")));
            this.triggerSetupGridCtrlSecondly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerSetupGridCtrlSecondly.ImeMode")));
            this.triggerSetupGridCtrlSecondly.Location = ((System.Drawing.Point)(resources.GetObject("triggerSetupGridCtrlSecondly.Location")));
            this.triggerSetupGridCtrlSecondly.Name = "triggerSetupGridCtrlSecondly";
            this.triggerSetupGridCtrlSecondly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerSetupGridCtrlSecondly.RightToLeft")));
            this.triggerSetupGridCtrlSecondly.Size = ((System.Drawing.Size)(resources.GetObject("triggerSetupGridCtrlSecondly.Size")));
            this.triggerSetupGridCtrlSecondly.TabIndex = ((int)(resources.GetObject("triggerSetupGridCtrlSecondly.TabIndex")));
            this.triggerSetupGridCtrlSecondly.Visible = ((bool)(resources.GetObject("triggerSetupGridCtrlSecondly.Visible")));
            this.triggerSetupGridCtrlSecondly.TriggerEdit += new TriggerEditEventHandler(this.TriggerEditEventHandler);
            // 
            // grPrimaryFunction
            // 
            this.grPrimaryFunction.AccessibleDescription = resources.GetString("grPrimaryFunction.AccessibleDescription");
            this.grPrimaryFunction.AccessibleName = resources.GetString("grPrimaryFunction.AccessibleName");
            this.grPrimaryFunction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grPrimaryFunction.Anchor")));
            this.grPrimaryFunction.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grPrimaryFunction.BackgroundImage")));
            this.grPrimaryFunction.Controls.Add(this.triggerSetupGridCtrlPrimary);
            this.grPrimaryFunction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grPrimaryFunction.Dock")));
            this.grPrimaryFunction.Enabled = ((bool)(resources.GetObject("grPrimaryFunction.Enabled")));
            this.grPrimaryFunction.Font = ((System.Drawing.Font)(resources.GetObject("grPrimaryFunction.Font")));
            this.grPrimaryFunction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grPrimaryFunction.ImeMode")));
            this.grPrimaryFunction.Location = ((System.Drawing.Point)(resources.GetObject("grPrimaryFunction.Location")));
            this.grPrimaryFunction.Name = "grPrimaryFunction";
            this.grPrimaryFunction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grPrimaryFunction.RightToLeft")));
            this.grPrimaryFunction.Size = ((System.Drawing.Size)(resources.GetObject("grPrimaryFunction.Size")));
            this.grPrimaryFunction.TabIndex = ((int)(resources.GetObject("grPrimaryFunction.TabIndex")));
            this.grPrimaryFunction.TabStop = false;
            this.grPrimaryFunction.Text = resources.GetString("grPrimaryFunction.Text");
            this.grPrimaryFunction.Visible = ((bool)(resources.GetObject("grPrimaryFunction.Visible")));
            // 
            // triggerSetupGridCtrlPrimary
            // 
            this.triggerSetupGridCtrlPrimary.AccessibleDescription = resources.GetString("triggerSetupGridCtrlPrimary.AccessibleDescription");
            this.triggerSetupGridCtrlPrimary.AccessibleName = resources.GetString("triggerSetupGridCtrlPrimary.AccessibleName");
            this.triggerSetupGridCtrlPrimary.ActionAreaNumber = 0L;
            this.triggerSetupGridCtrlPrimary.ActionOperation = null;
            this.triggerSetupGridCtrlPrimary.ActionType = null;
            this.triggerSetupGridCtrlPrimary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerSetupGridCtrlPrimary.Anchor")));
            this.triggerSetupGridCtrlPrimary.AutoScroll = ((bool)(resources.GetObject("triggerSetupGridCtrlPrimary.AutoScroll")));
            this.triggerSetupGridCtrlPrimary.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerSetupGridCtrlPrimary.AutoScrollMargin")));
            this.triggerSetupGridCtrlPrimary.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerSetupGridCtrlPrimary.AutoScrollMinSize")));
            this.triggerSetupGridCtrlPrimary.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerSetupGridCtrlPrimary.BackgroundImage")));
            this.triggerSetupGridCtrlPrimary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerSetupGridCtrlPrimary.Dock")));
            this.triggerSetupGridCtrlPrimary.Enabled = ((bool)(resources.GetObject("triggerSetupGridCtrlPrimary.Enabled")));
            this.triggerSetupGridCtrlPrimary.Font = ((System.Drawing.Font)(resources.GetObject("triggerSetupGridCtrlPrimary.Font")));
            this.triggerSetupGridCtrlPrimary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerSetupGridCtrlPrimary.ImeMode")));
            this.triggerSetupGridCtrlPrimary.Location = ((System.Drawing.Point)(resources.GetObject("triggerSetupGridCtrlPrimary.Location")));
            this.triggerSetupGridCtrlPrimary.Name = "triggerSetupGridCtrlPrimary";
            this.triggerSetupGridCtrlPrimary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerSetupGridCtrlPrimary.RightToLeft")));
            this.triggerSetupGridCtrlPrimary.Size = ((System.Drawing.Size)(resources.GetObject("triggerSetupGridCtrlPrimary.Size")));
            this.triggerSetupGridCtrlPrimary.TabIndex = ((int)(resources.GetObject("triggerSetupGridCtrlPrimary.TabIndex")));
            this.triggerSetupGridCtrlPrimary.Visible = ((bool)(resources.GetObject("triggerSetupGridCtrlPrimary.Visible")));
            this.triggerSetupGridCtrlPrimary.TriggerEdit += new TriggerEditEventHandler(this.TriggerEditEventHandler);
            // 
            // lbl_RunOrderListExplanation
            // 
            this.lbl_RunOrderListExplanation.AccessibleDescription = resources.GetString("lbl_RunOrderListExplanation.AccessibleDescription");
            this.lbl_RunOrderListExplanation.AccessibleName = resources.GetString("lbl_RunOrderListExplanation.AccessibleName");
            this.lbl_RunOrderListExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_RunOrderListExplanation.Anchor")));
            this.lbl_RunOrderListExplanation.AutoSize = ((bool)(resources.GetObject("lbl_RunOrderListExplanation.AutoSize")));
            this.lbl_RunOrderListExplanation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_RunOrderListExplanation.Dock")));
            this.lbl_RunOrderListExplanation.Enabled = ((bool)(resources.GetObject("lbl_RunOrderListExplanation.Enabled")));
            this.lbl_RunOrderListExplanation.Font = ((System.Drawing.Font)(resources.GetObject("lbl_RunOrderListExplanation.Font")));
            this.lbl_RunOrderListExplanation.Image = ((System.Drawing.Image)(resources.GetObject("lbl_RunOrderListExplanation.Image")));
            this.lbl_RunOrderListExplanation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_RunOrderListExplanation.ImageAlign")));
            this.lbl_RunOrderListExplanation.ImageIndex = ((int)(resources.GetObject("lbl_RunOrderListExplanation.ImageIndex")));
            this.lbl_RunOrderListExplanation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_RunOrderListExplanation.ImeMode")));
            this.lbl_RunOrderListExplanation.Location = ((System.Drawing.Point)(resources.GetObject("lbl_RunOrderListExplanation.Location")));
            this.lbl_RunOrderListExplanation.Name = "lbl_RunOrderListExplanation";
            this.lbl_RunOrderListExplanation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_RunOrderListExplanation.RightToLeft")));
            this.lbl_RunOrderListExplanation.Size = ((System.Drawing.Size)(resources.GetObject("lbl_RunOrderListExplanation.Size")));
            this.lbl_RunOrderListExplanation.TabIndex = ((int)(resources.GetObject("lbl_RunOrderListExplanation.TabIndex")));
            this.lbl_RunOrderListExplanation.Text = resources.GetString("lbl_RunOrderListExplanation.Text");
            this.lbl_RunOrderListExplanation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_RunOrderListExplanation.TextAlign")));
            this.lbl_RunOrderListExplanation.Visible = ((bool)(resources.GetObject("lbl_RunOrderListExplanation.Visible")));
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = resources.GetString("pictureBox1.AccessibleDescription");
            this.pictureBox1.AccessibleName = resources.GetString("pictureBox1.AccessibleName");
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox1.Anchor")));
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox1.Dock")));
            this.pictureBox1.Enabled = ((bool)(resources.GetObject("pictureBox1.Enabled")));
            this.pictureBox1.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox1.Font")));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox1.ImeMode")));
            this.pictureBox1.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox1.Location")));
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox1.RightToLeft")));
            this.pictureBox1.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox1.Size")));
            this.pictureBox1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox1.SizeMode")));
            this.pictureBox1.TabIndex = ((int)(resources.GetObject("pictureBox1.TabIndex")));
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Text = resources.GetString("pictureBox1.Text");
            this.pictureBox1.Visible = ((bool)(resources.GetObject("pictureBox1.Visible")));
            // 
            // TriggerSetupCtrl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbl_RunOrderListExplanation);
            this.Controls.Add(this.grSecondlyFunction);
            this.Controls.Add(this.btn_NewButton);
            this.Controls.Add(this.btn_NewTrigger);
            this.Controls.Add(this.lbl_TriggerExplanation);
            this.Controls.Add(this.txtBoxUnigqueID);
            this.Controls.Add(this.lbl_UniqueID);
            this.Controls.Add(this.grPrimaryFunction);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "TriggerSetupCtrl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.grSecondlyFunction.ResumeLayout(false);
            this.grPrimaryFunction.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// IVeldaLorDialogの初期化 文字列などのリソースからの取得初期化
        /// </summary>
        public void InitializeString()
        {
            // Each label and button text is looked up by key from RemoteStringManager. The group
            // box captions are not set here; they come from resources or from PrimaryFunctionText
            // and SecondlyFunctionText.
            this.lbl_UniqueID.Text = RemoteStringManager.GetString("VeldaLor.Dialog.lbl_UniqueID");
            this.lbl_TriggerExplanation.Text = RemoteStringManager.GetString("VeldaLor.Dialog.lbl_TriggerExplanation");
            this.lbl_RunOrderListExplanation.Text = RemoteStringManager.GetString("VeldaLor.Dialog.lbl_RunOrderListExplanation");
            this.btn_NewTrigger.Text = RemoteStringManager.GetString("VeldaLor.Dialog.btn_NewTrigger");
            this.btn_NewButton.Text = RemoteStringManager.GetString("VeldaLor.Dialog.btn_NewButton");

            // The child grids are localised here as well, because they do not receive
            // InitializeString themselves.
            this.triggerSetupGridCtrlPrimary.InitializeString();
            this.triggerSetupGridCtrlSecondly.InitializeString();
            return;
        }

        /// <summary>
        /// IVeldaLorDialogの初期化 コントロールの初期化
        /// </summary>
        public void InitializeControls()
        {
            return;
        }

        /// <summary>
        /// IVeldaLorDialogの初期化 データバインドの初期化
        /// </summary>
        public void InitializeDataBindings()
        {
            return;
        }

        /// <summary>
        /// IVeldaLorDialogの初期化 ownerのセット
        /// </summary>
        public void SetOwner(IDialogState inOwner)
        {
            m_Owner = inOwner;
            return;
        }

        /// <summary>
        /// primaryFunctionエリアの文字列
        /// </summary>
        public string PrimaryFunctionText
        {
            get
            {
                // Passes straight through to the group box caption, so a value set here shows at
                // once as the primary area's title.
                return this.grPrimaryFunction.Text;
            }

            set
            {
                this.grPrimaryFunction.Text = value;
            }
        }

        /// <summary>
        /// secondlyFunctionエリアの文字列
        /// </summary>
        public string SecondlyFunctionText
        {
            get
            {
                return this.grSecondlyFunction.Text;
            }

            set
            {
                this.grSecondlyFunction.Text = value;
            }
        }

        /// <summary>
        /// secondlyFunctionエリアが使用可能か
        /// </summary>
        [DefaultValue(true)]
        public bool SecondlyFunctionEnabled
        {
            get
            {
                // Enabled is reported only when both the group box and the grid inside it are
                // visible. The setter keeps the two in step.
                return this.grSecondlyFunction.Visible && this.triggerSetupGridCtrlSecondly.Visible;
            }

            set
            {
                this.grSecondlyFunction.Visible = value;
                this.triggerSetupGridCtrlSecondly.Visible = value;
            }
        }

        /// <summary>
        /// RunOrderListのインスタンスを取得する
        /// </summary>
        /// <returns></returns>
        public IRunOrder GetRunOrderInterface()
        {
            // Returns null at design time, because the constructor assigns the field only in
            // runtime mode.
            return this.m_infRunOrder;
        }

        /// <summary>
        /// パラメータを設定して、表示を初期化する
        /// </summary>
        /// <param name="paramTbl"></param>
        public void SetParameter(ParameterTable paramTbl)
        {
            // The ID is shown as text and read back by GetUniqueID with Int64.Parse. That parse
            // throws if the text is empty or not a number, as before SetParameter runs.
            this.txtBoxUnigqueID.Text = paramTbl.UniqueID.ToString();//データに紐づいて「KIUNIQUEIDTYPE」が変わるので「UniqueID」で指定する

            // Both grids get the same area number before their InitializeControls calls, so each
            // grid initialises with the number already set.
            this.triggerSetupGridCtrlPrimary.ActionAreaNumber = paramTbl.UniqueID;
            this.triggerSetupGridCtrlSecondly.ActionAreaNumber = paramTbl.UniqueID;

            this.triggerSetupGridCtrlPrimary.InitializeControls();
            this.triggerSetupGridCtrlSecondly.InitializeControls();

            // アクションリストのキャッシュクリア
            RunOrderListManager.Instance.ClearCacheRunOrderList();
            return;
        }

        /// <summary>
        /// 現在表示中のユニークIDをlong型で取得する
        /// </summary>
        /// <returns></returns>
        public long GetUniqueID()
        {
            // Reads back what SetParameter wrote; for example UniqueID 42 is shown as "42" and
            // returned as 42L.
            return Int64.Parse(txtBoxUnigqueID.Text);
        }

        /// <summary>
        /// Newボタンをしたときのイベントハンドラ（ダイアログ表示）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_NewTrigger_Click(object sender, EventArgs e)
        {
            // An empty name opens the trigger dialog for a new trigger instead of editing an
            // existing one.
            TriggerEditCall("");
        }

        /// <summary>
        /// アクションを追加するボタンをクリックしたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_NewButton_Click(object sender, EventArgs e)
        {
            // Unlike btn_NewTrigger_Click, this opens no dialog and leaves the form as it is; it
            // only passes an empty name to the NewButton_Click subscribers.
            ButonEditCall("");
        }

        /// <summary>
        /// アクション編集ダイアログを表示したときに親ウィンドウのボタンを操作しないようにする処理
        /// </summary>
        private void SetFormStateWhileShowTriggerDialog()
        {
            // The top-level form is hidden, disabled and taken off TopMost while the edit dialog
            // is shown. This keeps the user from clicking the parent's buttons and keeps the form
            // from covering the dialog.
            this.TopLevelControl.Visible = false;
            this.TopLevelControl.Enabled = false;

            // When the top-level control is not a Form, only Visible and Enabled change.
            Form frm = this.TopLevelControl as Form;
            if (frm != null)
            {
                frm.TopMost = false;
            }
        }

        /// <summary>
        /// アクション編集ダイアログを閉じた後に操作可能な状態に戻す処理
        /// </summary>
        private void SetFormStateWhileNotShowTriggerDialog()
        {
            // The restore always sets TopMost to true and makes the form enabled and visible,
            // whatever those values were before the dialog opened.
            this.TopLevelControl.Enabled = true;
            this.TopLevelControl.Visible = true;

            Form frm = this.TopLevelControl as Form;
            if (frm != null)
            {
                frm.TopMost = true;
            }

        }

        /// <summary>
        /// 実行時（ウィンドウを閉じる時）に画面上に表示しているものをRunOrderListに設定する
        /// </summary>
        public bool SetRunOrderList()
        {
            // Both grids are committed before the OK or cancel branch. If a commit fails, the
            // manager's current list stays as it was and the caller gets false.
            if (CommitSetupToRunOrderList() == false)
            {
                // The failing grid has already shown its message inside CommitSetupToRunOrderList,
                // so no second message is needed here.
                return false;
            }

            // Parent.Parent.Parent is assumed to be the IDialogState. The as-cast gives null if
            // the control is nested any other way, and reading DialogState then throws.
            IDialogState parentInterface = this.Parent.Parent.Parent as IDialogState;

            //ウィンドウを閉じた理由はどっちか
            if( parentInterface.DialogState ==  DIALOG_RTN.OK )
            {
                //OKボタン
                RunOrderListManager.Instance.CurrentRunOrderList = this.m_infRunOrder;
            }
            else
            {
                //キャンセルボタン
                RunOrderListManager.Instance.PushCurrentRunOrderList(this.m_infRunOrder);
            }
            
            // Returns true in both the OK and the cancel branch; false comes only from a failed
            // commit.
            return true;
        }

        /// <summary>
        /// Works on the list the caller passes in, not on m_infRunOrder. The primary grid goes
        /// first, so when it fails the secondary is never touched and only one message appears.
        /// </summary>
        public bool ResetRunOrderList(IRunOrder iRunOrder)
        {
            if (this.triggerSetupGridCtrlPrimary.RemoveDataFromRunOrderList(iRunOrder) == false)
            {
                MessageBox.Show(RemoteStringManager.GetString("VeldaLor.CannotSetRunOrderListWhenClose"));
                return false;
            }

            // The secondary grid is reset only while its area is visible. A hidden secondary area
            // is left untouched, and a failure in either grid shows a message and returns false.
            if (this.SecondlyFunctionEnabled == true)
            {
                if (this.triggerSetupGridCtrlSecondly.RemoveDataFromRunOrderList(iRunOrder) == false)
                {
                    MessageBox.Show(RemoteStringManager.GetString("VeldaLor.CannotSetRunOrderListWhenClose"));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 表示しているトリガー/アクションを実行時状態へ反映する
        /// </summary>
        /// <returns></returns>
        private bool CommitSetupToRunOrderList()
        {
            // Primary first: if it fails, the secondary grid is not committed at all and the
            // method returns after a single message.
            if (this.triggerSetupGridCtrlPrimary.CommitSetupToRunOrderList() == false)
            {
                MessageBox.Show(RemoteStringManager.GetString("VeldaLor.CannotSetRunOrderListWhenClose"));
                return false;
            }

            // Unlike ResetRunOrderList, the secondary grid is committed even when its area is
            // hidden.
            if( this.triggerSetupGridCtrlSecondly.CommitSetupToRunOrderList() == false)
            {
                MessageBox.Show(RemoteStringManager.GetString("VeldaLor.CannotSetRunOrderListWhenClose"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// トリガー編集ダイアログを表示する処理
        /// </summary>
        /// <param name="Name"></param>
        private void TriggerEditCall(String Name)
        {
            // Must come before the dialog opens; the matching restore runs only after the
            // broadcast to other panels.
            SetFormStateWhileShowTriggerDialog();

            //アクション編集画面を閉じたときに画面を更新するのでその対象を保存
            ArrayList prevNode = new ArrayList();
            // The node snapshot is taken before the dialog opens, so it can be compared
            // afterwards. Listeners of NodeListUpdate are notified only when the set of nodes
            // changed.
            prevNode = GetNodeList();

            // The name is passed on unchanged: empty from btn_NewTrigger_Click, or a trigger name
            // that came through TriggerEditEventHandler.
            APSTFunctionsCaller call = new APSTFunctionsCaller(this);
            call.ShowTriggerEditDialog(Name);

            //追加・更新後のトリガーを読み直す
            RunOrderListManager.Instance.LoadTriggerList();

            //GridのCombo表示部を再作成する
            triggerSetupGridCtrlPrimary.ReCreateTriggerAndButtonSelectionTable();
            // Rebuilt after LoadTriggerList, so each grid's selection table is rebuilt from the
            // reloaded triggers, the hidden secondary grid included.
            triggerSetupGridCtrlSecondly.ReCreateTriggerAndButtonSelectionTable();

            //デリゲートで共通コントロールに対して通知を出す
            if (null != TriggerListUpdate)
            {
                // Calls TriggerUpdateLocal on every live panel, this one included; this panel
                // returns early because it is the argument.
                TriggerListUpdate.Invoke(this);
            }

            //アクション編集画面を閉じたときに画面更新する必要があるかをチェック
            ArrayList newNode = new ArrayList();
            // Taken after the dialog and the broadcast. CompareNodeList removes entries from this
            // list, so it is not usable after the comparison.
            newNode = GetNodeList();
            // The top-level form is made visible and enabled again before any NodeListUpdate
            // handler runs. Those handlers then act on a usable window.
            SetFormStateWhileNotShowTriggerDialog();
            // A changed count alone counts as a change: for example prev [n1, n2] and new [n1, n2,
            // n3] give false, and NodeListUpdate is raised.
            if (false == CompareNodeList(prevNode, newNode))
            {
                if (UpdateNodeBase.NodeListUpdate != null)
                {
                    // NodeListUpdate is reached through the base type name, so it is shared by all
                    // UpdateNodeBase instances; handlers receive this panel as the sender.
                    UpdateNodeBase.NodeListUpdate(this);
                }
            }
        }

        /// <summary>
        /// 現在セットされているノード名を取得
        /// </summary>
        /// <returns></returns>
        private ArrayList GetNodeList()
        {
            // The list follows the row order of the NodeProperty table. Order does not matter,
            // because CompareNodeList only checks that the same entries appear.
            ArrayList nodeArray = new ArrayList();
            DataTable table = TableManager.NPJTables.NodeProperty;
            T_NodeProperty node = new T_NodeProperty();
            foreach (DataRow row in table.Rows)
            {
                // One T_NodeProperty wrapper is reused for every row, so the loop holds no per-row
                // wrapper. Only the value of node.My is stored in the list.
                node.Row = row;
                nodeArray.Add(node.My);
            }
            return nodeArray;
        }

        /// <summary>
        /// 現在セットされているノード名の配列が同一かどうかを取得
        /// </summary>
        /// <param name="prevNode"></param>
        /// <param name="newNode"></param>
        /// <returns></returns>
        private bool CompareNodeList(ArrayList prevNode, ArrayList newNode)
        {
            //当然のことながら、数が違うとだめ
            if (prevNode.Count != newNode.Count)
            {
                // For example, prev with 3 entries and new with 2 return false without removing
                // anything from newNode.
                return false;
            }

            //単純に現在の配列から、先にセットされていたものを削除して内容がなければ「全部内部でマッチング」とする
            foreach (object prev in prevNode)
            {
                // ArrayList.Remove deletes only the first equal entry, so duplicates are counted.
                // For example, prev [A, A, B] and new [A, B, B] leave [B], which is reported as
                // different. This empties the caller's newNode list.
                newNode.Remove(prev);
            }

            // With equal counts, an empty remainder means each entry was matched by one in prev.
            // For example, prev [B, A] and new [A, B] leave nothing, so a change in order alone
            // returns true.
            if (newNode.Count == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ボタン編集のコールバックを呼び出す処理
        /// </summary>
        /// <param name="buttonName"></param>
        private void ButonEditCall(String buttonName)
        {
            //なにかボタンを挿入する処理があれば実行する。
            //trigger setupにはないがボタンの選択画面へのコールバックとして定義している
            if (this.u != null)
            {
                // Called synchronously, in subscription order, on the UI thread that raised the
                // click or TriggerEdit.
                this.u(buttonName);
            }
        }

        /// <summary>
        /// 編集ダイアログを呼び出す処理
        /// </summary>
        /// <param name="Name"></param>
        private void TriggerEditEventHandler(String Name)
        {
            //WriteプロパティからTriggerの場合は、トリガー編集画面に遷移
            //WriteプロパティからButtonの場合は、ボタン変更ダイアログを呼び出す
            if (RunOrderListManager.Instance.IsIncludeTrigger(Name))
            {
                TriggerEditCall(Name);
            }
            else
            {
                if( RunOrderListManager.Instance.IsIncludeButton(Name))
                {
                    ButonEditCall(Name);
                }
            }

        }

        /// <summary>
        /// 編集ダイアログによってトリガーを変更した時に
        /// コントロールを更新するメソッド
        /// </summary>
        /// <param name="control"></param>
        private void TriggerUpdateLocal(System.Windows.Forms.Control control)
        {
            // The panel that raised the update has already rebuilt its own grids in
            // TriggerEditCall, so it skips the second rebuild.
            if (control.Equals(this))
            {
                return;
            }
            // Other panels rebuild both grids, including a secondary grid that
            // SecondlyFunctionEnabled has hidden.
            triggerSetupGridCtrlPrimary.ReCreateTriggerAndButtonSelectionTable();
            triggerSetupGridCtrlSecondly.ReCreateTriggerAndButtonSelectionTable();

        }

        /// <summary>
        /// The argument is the panel that opened the edit dialog, not the panel being updated.
        /// </summary>
        private delegate void TriggerListUpdateDelegateLocal(Control control);

    }

}
