/*
 * Runs a dialog for editing one action, with a trigger selector, a data selector and an execution
 * node selector. The owner assigns Row, the order row, and CommandRow, the command row, before the
 * dialog is used. The Row setter stores the order row in m_db, shows its name and passes it to the
 * trigger and data selectors. Each trigger selector event is raised again by this dialog, and then
 * the data selector's OrderRow is refreshed from m_db. OK closes the dialog only when every input
 * check passes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Data;

using APSTEnv;
using ObsaTia;
using ObsaTia.Class;

namespace DradeVia.Action
{
	/// <summary>
	/// ActionEditDialog の概要の説明です。
	/// </summary>
	public class ActionEditDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblActionName;
		private System.Windows.Forms.Label lblActionNameValue;
		private System.Windows.Forms.Panel pnlTrigger;
		private System.Windows.Forms.Panel pnlData;
		private System.Windows.Forms.Panel pnlExecNode;
		private System.Windows.Forms.Panel pnlMain;
		/// <summary>
		/// Receives the command row through CommandRow and is the second check run in btnOK_Click.
		/// </summary>
		private DradeVia.Action.Controls.ExecNodeSelectorWithInfo ucExecNodeSelectorWithInfo;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblDataNode;
		private ObsaTia.Controls.ArrowLabel ucArrowLabel;
		private System.Windows.Forms.Label lblExecNode;
		/// <summary>
		/// 擎ｺ擎ｲ楼亳擎ｿ擎ｧ擎ｸ、擎ｯ
		/// </summary>
		private ObsaTia.Class.T_OrderList m_db							= new ObsaTia.Class.T_OrderList();

		/// <summary>
		/// Gets the order row from the Row setter, and its three events are routed through the
		/// handlers below.
		/// </summary>
		private DradeVia.Action.Controls.TriggerSelectorWithInfo ucTriggerSelectorWithInfo;
		/// <summary>
		/// Gets the order row through two properties: the Row setter writes Selector.OrderRow, and
		/// the trigger handlers write OrderRow.
		/// </summary>
		private DradeVia.Action.Controls.DataSelectorWithInfoEX ucDataSelectorWithInfo;

		/// <summary>
		/// 擎鐃掲疥ｳ 擎ｳ鐃禿姶亳鈭晄橿
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// These three events pass on the trigger selector's own sender and args, so a subscriber
		/// sees the selector control as sender.
		/// </summary>
		public event EventHandler TriggerAdded;
		public event EventHandler TriggerEdited;
		public event EventHandler TriggerSelectChanged;

		#region Constractor
		/// <summary>
		///  擎掲ｦ擎ｹ擎ｪ擎ｶ擎ｿ擎橿
		/// </summary>
		public ActionEditDialog()
		{
			//
			// Windows Form 擎ｹ擎ｶ擎鐃掲疥ｳ擎悟ｿ慕只擎ｺ擎甦鐃禿綱靖楼亳擎甦鐃楼書楼亳鈭晄橿
			//
			InitializeComponent();

			// Runs after InitializeComponent, so these strings replace the resource texts set
			// there.
			InitializeString();
		}
		#endregion

		#region Dispose
		/// <summary>
		/// 暮ｪ擎ｽ擎ｰ擎ｹ擎ｿ擎ｳ楼禿布ｾ擎ｽ暮殊涜ｨ
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit dispose, but the base call runs in
			// both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Forms 擎ｶ擎鐃掲疥ｳ擎鐃禿瞬楼示
		/// <summary>
		/// 擎ｶ擎鐃掲疥ｳ擎楼倭ｫ暮鐃禿亥ｺ慕只、擎ｽ暮溽樽暮ｷ暮鐃楼橿
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ActionEditDialog));
			this.lblActionName = new System.Windows.Forms.Label();
			this.lblActionNameValue = new System.Windows.Forms.Label();
			this.lblDataNode = new System.Windows.Forms.Label();
			this.ucArrowLabel = new ObsaTia.Controls.ArrowLabel();
			this.lblExecNode = new System.Windows.Forms.Label();
			this.pnlTrigger = new System.Windows.Forms.Panel();
			this.ucTriggerSelectorWithInfo = new DradeVia.Action.Controls.TriggerSelectorWithInfo();
			this.pnlData = new System.Windows.Forms.Panel();
			this.ucDataSelectorWithInfo = new DradeVia.Action.Controls.DataSelectorWithInfoEX();
			this.pnlExecNode = new System.Windows.Forms.Panel();
			this.ucExecNodeSelectorWithInfo = new DradeVia.Action.Controls.ExecNodeSelectorWithInfo();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.pnlTrigger.SuspendLayout();
			this.pnlData.SuspendLayout();
			this.pnlExecNode.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblActionName
			// 
			this.lblActionName.AccessibleDescription = resources.GetString("lblActionName.AccessibleDescription");
			this.lblActionName.AccessibleName = resources.GetString("lblActionName.AccessibleName");
			this.lblActionName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblActionName.Anchor")));
			this.lblActionName.AutoSize = ((bool)(resources.GetObject("lblActionName.AutoSize")));
			this.lblActionName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblActionName.Dock")));
			this.lblActionName.Enabled = ((bool)(resources.GetObject("lblActionName.Enabled")));
			this.lblActionName.Font = ((System.Drawing.Font)(resources.GetObject("lblActionName.Font")));
			this.lblActionName.Image = ((System.Drawing.Image)(resources.GetObject("lblActionName.Image")));
			this.lblActionName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActionName.ImageAlign")));
			this.lblActionName.ImageIndex = ((int)(resources.GetObject("lblActionName.ImageIndex")));
			this.lblActionName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblActionName.ImeMode")));
			this.lblActionName.Location = ((System.Drawing.Point)(resources.GetObject("lblActionName.Location")));
			this.lblActionName.Name = "lblActionName";
			this.lblActionName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblActionName.RightToLeft")));
			this.lblActionName.Size = ((System.Drawing.Size)(resources.GetObject("lblActionName.Size")));
			this.lblActionName.TabIndex = ((int)(resources.GetObject("lblActionName.TabIndex")));
			this.lblActionName.Text = resources.GetString("lblActionName.Text");
			this.lblActionName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActionName.TextAlign")));
			this.lblActionName.Visible = ((bool)(resources.GetObject("lblActionName.Visible")));
			// 
			// lblActionNameValue
			// 
			this.lblActionNameValue.AccessibleDescription = resources.GetString("lblActionNameValue.AccessibleDescription");
			this.lblActionNameValue.AccessibleName = resources.GetString("lblActionNameValue.AccessibleName");
			this.lblActionNameValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblActionNameValue.Anchor")));
			this.lblActionNameValue.AutoSize = ((bool)(resources.GetObject("lblActionNameValue.AutoSize")));
			this.lblActionNameValue.BackColor = System.Drawing.SystemColors.ControlDark;
			this.lblActionNameValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblActionNameValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblActionNameValue.Dock")));
			this.lblActionNameValue.Enabled = ((bool)(resources.GetObject("lblActionNameValue.Enabled")));
			this.lblActionNameValue.Font = ((System.Drawing.Font)(resources.GetObject("lblActionNameValue.Font")));
			this.lblActionNameValue.Image = ((System.Drawing.Image)(resources.GetObject("lblActionNameValue.Image")));
			this.lblActionNameValue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActionNameValue.ImageAlign")));
			this.lblActionNameValue.ImageIndex = ((int)(resources.GetObject("lblActionNameValue.ImageIndex")));
			this.lblActionNameValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblActionNameValue.ImeMode")));
			this.lblActionNameValue.Location = ((System.Drawing.Point)(resources.GetObject("lblActionNameValue.Location")));
			this.lblActionNameValue.Name = "lblActionNameValue";
			this.lblActionNameValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblActionNameValue.RightToLeft")));
			this.lblActionNameValue.Size = ((System.Drawing.Size)(resources.GetObject("lblActionNameValue.Size")));
			this.lblActionNameValue.TabIndex = ((int)(resources.GetObject("lblActionNameValue.TabIndex")));
			this.lblActionNameValue.Text = resources.GetString("lblActionNameValue.Text");
			this.lblActionNameValue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActionNameValue.TextAlign")));
			this.lblActionNameValue.Visible = ((bool)(resources.GetObject("lblActionNameValue.Visible")));
			// 
			// lblDataNode
			// 
			this.lblDataNode.AccessibleDescription = resources.GetString("lblDataNode.AccessibleDescription");
			this.lblDataNode.AccessibleName = resources.GetString("lblDataNode.AccessibleName");
			this.lblDataNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDataNode.Anchor")));
			this.lblDataNode.AutoSize = ((bool)(resources.GetObject("lblDataNode.AutoSize")));
			this.lblDataNode.BackColor = System.Drawing.SystemColors.Window;
			this.lblDataNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDataNode.Dock")));
			this.lblDataNode.Enabled = ((bool)(resources.GetObject("lblDataNode.Enabled")));
			this.lblDataNode.Font = ((System.Drawing.Font)(resources.GetObject("lblDataNode.Font")));
			this.lblDataNode.Image = ((System.Drawing.Image)(resources.GetObject("lblDataNode.Image")));
			this.lblDataNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDataNode.ImageAlign")));
			this.lblDataNode.ImageIndex = ((int)(resources.GetObject("lblDataNode.ImageIndex")));
			this.lblDataNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDataNode.ImeMode")));
			this.lblDataNode.Location = ((System.Drawing.Point)(resources.GetObject("lblDataNode.Location")));
			this.lblDataNode.Name = "lblDataNode";
			this.lblDataNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDataNode.RightToLeft")));
			this.lblDataNode.Size = ((System.Drawing.Size)(resources.GetObject("lblDataNode.Size")));
			this.lblDataNode.TabIndex = ((int)(resources.GetObject("lblDataNode.TabIndex")));
			this.lblDataNode.Text = resources.GetString("lblDataNode.Text");
			this.lblDataNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDataNode.TextAlign")));
			this.lblDataNode.Visible = ((bool)(resources.GetObject("lblDataNode.Visible")));
			// 
			// ucArrowLabel
			// 
			this.ucArrowLabel.AccessibleDescription = resources.GetString("ucArrowLabel.AccessibleDescription");
			this.ucArrowLabel.AccessibleName = resources.GetString("ucArrowLabel.AccessibleName");
			this.ucArrowLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucArrowLabel.Anchor")));
			this.ucArrowLabel.ArrowWidth = 20;
			this.ucArrowLabel.AutoSize = ((bool)(resources.GetObject("ucArrowLabel.AutoSize")));
			this.ucArrowLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.ucArrowLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucArrowLabel.Dock")));
			this.ucArrowLabel.Enabled = ((bool)(resources.GetObject("ucArrowLabel.Enabled")));
			this.ucArrowLabel.Font = ((System.Drawing.Font)(resources.GetObject("ucArrowLabel.Font")));
			this.ucArrowLabel.Image = ((System.Drawing.Image)(resources.GetObject("ucArrowLabel.Image")));
			this.ucArrowLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucArrowLabel.ImageAlign")));
			this.ucArrowLabel.ImageIndex = ((int)(resources.GetObject("ucArrowLabel.ImageIndex")));
			this.ucArrowLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucArrowLabel.ImeMode")));
			this.ucArrowLabel.Location = ((System.Drawing.Point)(resources.GetObject("ucArrowLabel.Location")));
			this.ucArrowLabel.Name = "ucArrowLabel";
			this.ucArrowLabel.Reverse = false;
			this.ucArrowLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucArrowLabel.RightToLeft")));
			this.ucArrowLabel.Size = ((System.Drawing.Size)(resources.GetObject("ucArrowLabel.Size")));
			this.ucArrowLabel.TabIndex = ((int)(resources.GetObject("ucArrowLabel.TabIndex")));
			this.ucArrowLabel.Text = resources.GetString("ucArrowLabel.Text");
			this.ucArrowLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucArrowLabel.TextAlign")));
			this.ucArrowLabel.Visible = ((bool)(resources.GetObject("ucArrowLabel.Visible")));
			// 
			// lblExecNode
			// 
			this.lblExecNode.AccessibleDescription = resources.GetString("lblExecNode.AccessibleDescription");
			this.lblExecNode.AccessibleName = resources.GetString("lblExecNode.AccessibleName");
			this.lblExecNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblExecNode.Anchor")));
			this.lblExecNode.AutoSize = ((bool)(resources.GetObject("lblExecNode.AutoSize")));
			this.lblExecNode.BackColor = System.Drawing.SystemColors.Window;
			this.lblExecNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblExecNode.Dock")));
			this.lblExecNode.Enabled = ((bool)(resources.GetObject("lblExecNode.Enabled")));
			this.lblExecNode.Font = ((System.Drawing.Font)(resources.GetObject("lblExecNode.Font")));
			this.lblExecNode.Image = ((System.Drawing.Image)(resources.GetObject("lblExecNode.Image")));
			this.lblExecNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExecNode.ImageAlign")));
			this.lblExecNode.ImageIndex = ((int)(resources.GetObject("lblExecNode.ImageIndex")));
			this.lblExecNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblExecNode.ImeMode")));
			this.lblExecNode.Location = ((System.Drawing.Point)(resources.GetObject("lblExecNode.Location")));
			this.lblExecNode.Name = "lblExecNode";
			this.lblExecNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblExecNode.RightToLeft")));
			this.lblExecNode.Size = ((System.Drawing.Size)(resources.GetObject("lblExecNode.Size")));
			this.lblExecNode.TabIndex = ((int)(resources.GetObject("lblExecNode.TabIndex")));
			this.lblExecNode.Text = resources.GetString("lblExecNode.Text");
			this.lblExecNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExecNode.TextAlign")));
			this.lblExecNode.Visible = ((bool)(resources.GetObject("lblExecNode.Visible")));
			// 
			// pnlTrigger
			// 
			this.pnlTrigger.AccessibleDescription = resources.GetString("pnlTrigger.AccessibleDescription");
			this.pnlTrigger.AccessibleName = resources.GetString("pnlTrigger.AccessibleName");
			this.pnlTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlTrigger.Anchor")));
			this.pnlTrigger.AutoScroll = ((bool)(resources.GetObject("pnlTrigger.AutoScroll")));
			this.pnlTrigger.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlTrigger.AutoScrollMargin")));
			this.pnlTrigger.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlTrigger.AutoScrollMinSize")));
			this.pnlTrigger.BackColor = System.Drawing.SystemColors.Window;
			this.pnlTrigger.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTrigger.BackgroundImage")));
			this.pnlTrigger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlTrigger.Controls.Add(this.ucTriggerSelectorWithInfo);
			this.pnlTrigger.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlTrigger.Dock")));
			this.pnlTrigger.Enabled = ((bool)(resources.GetObject("pnlTrigger.Enabled")));
			this.pnlTrigger.Font = ((System.Drawing.Font)(resources.GetObject("pnlTrigger.Font")));
			this.pnlTrigger.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlTrigger.ImeMode")));
			this.pnlTrigger.Location = ((System.Drawing.Point)(resources.GetObject("pnlTrigger.Location")));
			this.pnlTrigger.Name = "pnlTrigger";
			this.pnlTrigger.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlTrigger.RightToLeft")));
			this.pnlTrigger.Size = ((System.Drawing.Size)(resources.GetObject("pnlTrigger.Size")));
			this.pnlTrigger.TabIndex = ((int)(resources.GetObject("pnlTrigger.TabIndex")));
			this.pnlTrigger.Text = resources.GetString("pnlTrigger.Text");
			this.pnlTrigger.Visible = ((bool)(resources.GetObject("pnlTrigger.Visible")));
			// 
			// ucTriggerSelectorWithInfo
			// 
			this.ucTriggerSelectorWithInfo.AccessibleDescription = resources.GetString("ucTriggerSelectorWithInfo.AccessibleDescription");
			this.ucTriggerSelectorWithInfo.AccessibleName = resources.GetString("ucTriggerSelectorWithInfo.AccessibleName");
			this.ucTriggerSelectorWithInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucTriggerSelectorWithInfo.Anchor")));
			this.ucTriggerSelectorWithInfo.AutoScroll = ((bool)(resources.GetObject("ucTriggerSelectorWithInfo.AutoScroll")));
			this.ucTriggerSelectorWithInfo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucTriggerSelectorWithInfo.AutoScrollMargin")));
			this.ucTriggerSelectorWithInfo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucTriggerSelectorWithInfo.AutoScrollMinSize")));
			this.ucTriggerSelectorWithInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucTriggerSelectorWithInfo.BackgroundImage")));
			this.ucTriggerSelectorWithInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucTriggerSelectorWithInfo.Dock")));
			this.ucTriggerSelectorWithInfo.Enabled = ((bool)(resources.GetObject("ucTriggerSelectorWithInfo.Enabled")));
			this.ucTriggerSelectorWithInfo.Font = ((System.Drawing.Font)(resources.GetObject("ucTriggerSelectorWithInfo.Font")));
			this.ucTriggerSelectorWithInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucTriggerSelectorWithInfo.ImeMode")));
			this.ucTriggerSelectorWithInfo.Location = ((System.Drawing.Point)(resources.GetObject("ucTriggerSelectorWithInfo.Location")));
			this.ucTriggerSelectorWithInfo.Name = "ucTriggerSelectorWithInfo";
			this.ucTriggerSelectorWithInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucTriggerSelectorWithInfo.RightToLeft")));
			this.ucTriggerSelectorWithInfo.Row = null;
			this.ucTriggerSelectorWithInfo.Size = ((System.Drawing.Size)(resources.GetObject("ucTriggerSelectorWithInfo.Size")));
			this.ucTriggerSelectorWithInfo.TabIndex = ((int)(resources.GetObject("ucTriggerSelectorWithInfo.TabIndex")));
			this.ucTriggerSelectorWithInfo.Visible = ((bool)(resources.GetObject("ucTriggerSelectorWithInfo.Visible")));
			this.ucTriggerSelectorWithInfo.TriggerSelectChanged += new System.EventHandler(this.ucTriggerSelectorWithInfo_TriggerSelectChanged);
			this.ucTriggerSelectorWithInfo.TriggerAdded += new System.EventHandler(this.ucTriggerSelectorWithInfo_TriggerAdded);
			this.ucTriggerSelectorWithInfo.TriggerEdited += new System.EventHandler(this.ucTriggerSelectorWithInfo_TriggerEdited);
			// 
			// pnlData
			// 
			this.pnlData.AccessibleDescription = resources.GetString("pnlData.AccessibleDescription");
			this.pnlData.AccessibleName = resources.GetString("pnlData.AccessibleName");
			this.pnlData.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlData.Anchor")));
			this.pnlData.AutoScroll = ((bool)(resources.GetObject("pnlData.AutoScroll")));
			this.pnlData.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlData.AutoScrollMargin")));
			this.pnlData.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlData.AutoScrollMinSize")));
			this.pnlData.BackColor = System.Drawing.SystemColors.Window;
			this.pnlData.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlData.BackgroundImage")));
			this.pnlData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlData.Controls.Add(this.ucDataSelectorWithInfo);
			this.pnlData.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlData.Dock")));
			this.pnlData.Enabled = ((bool)(resources.GetObject("pnlData.Enabled")));
			this.pnlData.Font = ((System.Drawing.Font)(resources.GetObject("pnlData.Font")));
			this.pnlData.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlData.ImeMode")));
			this.pnlData.Location = ((System.Drawing.Point)(resources.GetObject("pnlData.Location")));
			this.pnlData.Name = "pnlData";
			this.pnlData.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlData.RightToLeft")));
			this.pnlData.Size = ((System.Drawing.Size)(resources.GetObject("pnlData.Size")));
			this.pnlData.TabIndex = ((int)(resources.GetObject("pnlData.TabIndex")));
			this.pnlData.Text = resources.GetString("pnlData.Text");
			this.pnlData.Visible = ((bool)(resources.GetObject("pnlData.Visible")));
			// 
			// ucDataSelectorWithInfo
			// 
			this.ucDataSelectorWithInfo.AccessibleDescription = resources.GetString("ucDataSelectorWithInfo.AccessibleDescription");
			this.ucDataSelectorWithInfo.AccessibleName = resources.GetString("ucDataSelectorWithInfo.AccessibleName");
			this.ucDataSelectorWithInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucDataSelectorWithInfo.Anchor")));
			this.ucDataSelectorWithInfo.AutoScroll = ((bool)(resources.GetObject("ucDataSelectorWithInfo.AutoScroll")));
			this.ucDataSelectorWithInfo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucDataSelectorWithInfo.AutoScrollMargin")));
			this.ucDataSelectorWithInfo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucDataSelectorWithInfo.AutoScrollMinSize")));
			this.ucDataSelectorWithInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucDataSelectorWithInfo.BackgroundImage")));
			this.ucDataSelectorWithInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucDataSelectorWithInfo.Dock")));
			this.ucDataSelectorWithInfo.Enabled = ((bool)(resources.GetObject("ucDataSelectorWithInfo.Enabled")));
			this.ucDataSelectorWithInfo.Font = ((System.Drawing.Font)(resources.GetObject("ucDataSelectorWithInfo.Font")));
			this.ucDataSelectorWithInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucDataSelectorWithInfo.ImeMode")));
			this.ucDataSelectorWithInfo.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.NotSelectGroup;
			this.ucDataSelectorWithInfo.Location = ((System.Drawing.Point)(resources.GetObject("ucDataSelectorWithInfo.Location")));
			this.ucDataSelectorWithInfo.Name = "ucDataSelectorWithInfo";
			this.ucDataSelectorWithInfo.OrderRow = null;
			this.ucDataSelectorWithInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucDataSelectorWithInfo.RightToLeft")));
			this.ucDataSelectorWithInfo.Row = null;
			this.ucDataSelectorWithInfo.Size = ((System.Drawing.Size)(resources.GetObject("ucDataSelectorWithInfo.Size")));
			this.ucDataSelectorWithInfo.TabIndex = ((int)(resources.GetObject("ucDataSelectorWithInfo.TabIndex")));
			this.ucDataSelectorWithInfo.Visible = ((bool)(resources.GetObject("ucDataSelectorWithInfo.Visible")));
			// 
			// pnlExecNode
			// 
			this.pnlExecNode.AccessibleDescription = resources.GetString("pnlExecNode.AccessibleDescription");
			this.pnlExecNode.AccessibleName = resources.GetString("pnlExecNode.AccessibleName");
			this.pnlExecNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlExecNode.Anchor")));
			this.pnlExecNode.AutoScroll = ((bool)(resources.GetObject("pnlExecNode.AutoScroll")));
			this.pnlExecNode.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlExecNode.AutoScrollMargin")));
			this.pnlExecNode.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlExecNode.AutoScrollMinSize")));
			this.pnlExecNode.BackColor = System.Drawing.SystemColors.Window;
			this.pnlExecNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlExecNode.BackgroundImage")));
			this.pnlExecNode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlExecNode.Controls.Add(this.ucExecNodeSelectorWithInfo);
			this.pnlExecNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlExecNode.Dock")));
			this.pnlExecNode.Enabled = ((bool)(resources.GetObject("pnlExecNode.Enabled")));
			this.pnlExecNode.Font = ((System.Drawing.Font)(resources.GetObject("pnlExecNode.Font")));
			this.pnlExecNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlExecNode.ImeMode")));
			this.pnlExecNode.Location = ((System.Drawing.Point)(resources.GetObject("pnlExecNode.Location")));
			this.pnlExecNode.Name = "pnlExecNode";
			this.pnlExecNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlExecNode.RightToLeft")));
			this.pnlExecNode.Size = ((System.Drawing.Size)(resources.GetObject("pnlExecNode.Size")));
			this.pnlExecNode.TabIndex = ((int)(resources.GetObject("pnlExecNode.TabIndex")));
			this.pnlExecNode.Text = resources.GetString("pnlExecNode.Text");
			this.pnlExecNode.Visible = ((bool)(resources.GetObject("pnlExecNode.Visible")));
			// 
			// ucExecNodeSelectorWithInfo
			// 
			this.ucExecNodeSelectorWithInfo.AccessibleDescription = resources.GetString("ucExecNodeSelectorWithInfo.AccessibleDescription");
			this.ucExecNodeSelectorWithInfo.AccessibleName = resources.GetString("ucExecNodeSelectorWithInfo.AccessibleName");
			this.ucExecNodeSelectorWithInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucExecNodeSelectorWithInfo.Anchor")));
			this.ucExecNodeSelectorWithInfo.AutoScroll = ((bool)(resources.GetObject("ucExecNodeSelectorWithInfo.AutoScroll")));
			this.ucExecNodeSelectorWithInfo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucExecNodeSelectorWithInfo.AutoScrollMargin")));
			this.ucExecNodeSelectorWithInfo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucExecNodeSelectorWithInfo.AutoScrollMinSize")));
			this.ucExecNodeSelectorWithInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucExecNodeSelectorWithInfo.BackgroundImage")));
			this.ucExecNodeSelectorWithInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucExecNodeSelectorWithInfo.Dock")));
			this.ucExecNodeSelectorWithInfo.Enabled = ((bool)(resources.GetObject("ucExecNodeSelectorWithInfo.Enabled")));
			this.ucExecNodeSelectorWithInfo.Font = ((System.Drawing.Font)(resources.GetObject("ucExecNodeSelectorWithInfo.Font")));
			this.ucExecNodeSelectorWithInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucExecNodeSelectorWithInfo.ImeMode")));
			this.ucExecNodeSelectorWithInfo.Location = ((System.Drawing.Point)(resources.GetObject("ucExecNodeSelectorWithInfo.Location")));
			this.ucExecNodeSelectorWithInfo.Name = "ucExecNodeSelectorWithInfo";
			this.ucExecNodeSelectorWithInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucExecNodeSelectorWithInfo.RightToLeft")));
			this.ucExecNodeSelectorWithInfo.Row = null;
			this.ucExecNodeSelectorWithInfo.Size = ((System.Drawing.Size)(resources.GetObject("ucExecNodeSelectorWithInfo.Size")));
			this.ucExecNodeSelectorWithInfo.TabIndex = ((int)(resources.GetObject("ucExecNodeSelectorWithInfo.TabIndex")));
			this.ucExecNodeSelectorWithInfo.Visible = ((bool)(resources.GetObject("ucExecNodeSelectorWithInfo.Visible")));
			// 
			// pnlMain
			// 
			this.pnlMain.AccessibleDescription = resources.GetString("pnlMain.AccessibleDescription");
			this.pnlMain.AccessibleName = resources.GetString("pnlMain.AccessibleName");
			this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlMain.Anchor")));
			this.pnlMain.AutoScroll = ((bool)(resources.GetObject("pnlMain.AutoScroll")));
			this.pnlMain.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlMain.AutoScrollMargin")));
			this.pnlMain.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlMain.AutoScrollMinSize")));
			this.pnlMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMain.BackgroundImage")));
			this.pnlMain.Controls.Add(this.lblExecNode);
			this.pnlMain.Controls.Add(this.ucArrowLabel);
			this.pnlMain.Controls.Add(this.lblDataNode);
			this.pnlMain.Controls.Add(this.pnlExecNode);
			this.pnlMain.Controls.Add(this.pnlData);
			this.pnlMain.Controls.Add(this.pnlTrigger);
			this.pnlMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlMain.Dock")));
			this.pnlMain.Enabled = ((bool)(resources.GetObject("pnlMain.Enabled")));
			this.pnlMain.Font = ((System.Drawing.Font)(resources.GetObject("pnlMain.Font")));
			this.pnlMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlMain.ImeMode")));
			this.pnlMain.Location = ((System.Drawing.Point)(resources.GetObject("pnlMain.Location")));
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlMain.RightToLeft")));
			this.pnlMain.Size = ((System.Drawing.Size)(resources.GetObject("pnlMain.Size")));
			this.pnlMain.TabIndex = ((int)(resources.GetObject("pnlMain.TabIndex")));
			this.pnlMain.Text = resources.GetString("pnlMain.Text");
			this.pnlMain.Visible = ((bool)(resources.GetObject("pnlMain.Visible")));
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
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// ActionEditDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.lblActionNameValue);
			this.Controls.Add(this.lblActionName);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ActionEditDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.pnlTrigger.ResumeLayout(false);
			this.pnlData.ResumeLayout(false);
			this.pnlExecNode.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void ucTriggerSelectorWithInfo_TriggerAdded(object sender, System.EventArgs e)
		{
			// Raised before the refresh below, so a Row the owner assigns in its handler is the
			// one passed on.
			if( TriggerAdded != null )
			{
				TriggerAdded( sender, e );
			}
			// Skipped while no order row has been assigned.
			if( m_db.Row != null )
			{
				ucDataSelectorWithInfo.OrderRow = m_db.Row;
			}
		}

		/// <summary>
		/// Follows the same order as the TriggerAdded handler: raise the event first, then refresh
		/// the data selector from m_db.
		/// </summary>
		private void ucTriggerSelectorWithInfo_TriggerEdited(object sender, System.EventArgs e)
		{
			if( TriggerEdited != null )
			{
				TriggerEdited( sender, e );
			}
			if( m_db.Row != null )
			{
				ucDataSelectorWithInfo.OrderRow = m_db.Row;
			}
		}

		/// <summary>
		/// Also raises the event first and refreshes the data selector afterwards, skipping the
		/// refresh while no order row is set.
		/// </summary>
		private void ucTriggerSelectorWithInfo_TriggerSelectChanged(object sender, System.EventArgs e)
		{
			if( TriggerSelectChanged != null )
			{
				TriggerSelectChanged( sender, e );
			}
			if( m_db.Row != null )
			{
				ucDataSelectorWithInfo.OrderRow = m_db.Row;
			}
		}

		#region 擎ｿ擎ｧ掲疥ｳ鈭晄橿
		/// <summary>
		/// OK擎ｶ擎禿ｳ擎ｿ擎ｳ擎拘掲疥ｳ鈭晄橿
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Checks run in this order and stop at the first failure. DialogResult stays unset, so
			// the dialog stays open with focus on the bad input.
			if( !( ucDataSelectorWithInfo.IsValidate ) )
			{
				ucDataSelectorWithInfo.ErrorCheckAndFocus( MMK.ACTION_EDIT );
				return;
			}
			// Reached only after the data selector's IsValidate check has passed.
			if ( !( ucExecNodeSelectorWithInfo.InputCheck ) )
			{
				ucExecNodeSelectorWithInfo.ErrorCheckAndFocus( MMK.ACTION_EDIT );
				return;
			}
			// This check's result is used directly. The two checks above ignore the return value
			// of ErrorCheckAndFocus.
			if( !( ucDataSelectorWithInfo.ErrorCheckAndFocus( SMK.DataForward, true ) ) )
			{
				return;
			}
			// Only reached when all three checks pass. btnOK has no DialogResult of its own, so
			// this is the only way it closes the dialog.
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		#endregion

		#region 擎ｺ擎ｲ楼亳擎ｿ擎ｧ擎ｿ擎橿
		/// <summary>
		/// 楼禿ｲ楼禿､擎ｰ擎ｦ擎ｦ擎禿抵ｿｽef>DataRow</ref>擎甦鐃楼保依樽暮榊､也樽、擎ｦ擎鐃楼博掲若暮ｽ暮ｺ溽樽暮橿
		/// </summary>
		public DataRow Row
		{
			get { return m_db.Row; }
			set
			{
				// Must be set first, because OrderName and both selectors below read from m_db.
				m_db.Row = value ;
				lblActionNameValue.Text = m_db.OrderName;

				ucTriggerSelectorWithInfo.Row = m_db.Row;
				// This writes the inner Selector's OrderRow, while the trigger handlers write the
				// data selector's own OrderRow property.
				ucDataSelectorWithInfo.Selector.OrderRow = m_db.Row;
			}
		}

		public DataRow CommandRow
		{
			get { return ucDataSelectorWithInfo.Row; }
			set 
			{
				// The same command row goes to both selectors, but the getter reads only the data
				// selector.
				ucDataSelectorWithInfo.Row = value;
				ucExecNodeSelectorWithInfo.Row = value;
			}
		}
		#endregion

		#region 擎ｽ擎ｹ鐃貼頒ｿｽbp>/// 擎ｦ暮疥ｳ鈭晄椹暮槭蓮擎鐃楼探楼抵ｿｽef>HandyLib</ref>擎禿、擎鐃禿楼彭鐃禿坂ｬ暮鐃楼橿
		/// <summary>
		/// Two keys are dialog-specific and looked up through GetLocalString, while both button
		/// captions use shared SMK keys.
		/// </summary>
		private void InitializeString()
		{
			this.Text							= GetLocalString( "Text" );
			lblActionName.Text					= GetLocalString( "lblActionName.Text" );
			btnCancel.Text						= StringManager.GetString(	SMK.btnCancel_Text);
			btnOK.Text							= StringManager.GetString(	SMK.btnOK_Text);
		}

		private string GetLocalString( string keyword )
		{
			// For example, "Text" looks up "DradeVia.Action.ActionEditDialog.Text".
			return StringManager.GetString( "DradeVia.Action.ActionEditDialog." + keyword ) ;
		}

		#endregion

	}
}
