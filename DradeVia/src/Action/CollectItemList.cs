/*
 * Lists the command rows of one order as stacked CollectItem rows under a header of eight column
 * labels whose widths the user can drag. Setting Row calls Reset, which disposes the old rows,
 * selects the order's command rows from CommandTable or the shared command list, adds one
 * CollectItem per row, stacks them and applies the header widths. A drag starts on a mouse-down in
 * a label's right-edge zone and ends on mouse-up, which sets that label's width;
 * SetControlLocation then re-lays the header and SetItemWidth passes the widths to every row. When
 * pnlItems moves sideways, pnlItems_Move shifts the header by the same offset. Selectable rows
 * report CurrentChanged, which keeps one row current, and their double-clicks are re-raised as
 * CollectItemDoubleClicked.
 */
namespace DradeVia.Action
{
	using System;
	using _ObsaTia = ObsaTia.Class;
	using _CALLEVOEnvMsgKey = APSTEnv.SMK;


	public class CollectItemList : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// True from a mouse-down inside a label's edge zone until the next mouse-up; one flag
		/// serves all eight labels.
		/// </summary>
		private bool m_bMouseDown = false;
		/// <summary>
		/// Width in pixels of the grab zone at each label's right edge, and also the narrowest
		/// width a drag can leave a column.
		/// </summary>
		private int m_iWidth = 2;
		/// <summary>
		/// Last seen pnlItems.Left, zero or negative once scrolled; SetControlLocation starts the
		/// header from this X.
		/// </summary>
		private int m_iLeft = 0;
		/// <summary>
		/// Its length, eight, sets how many column widths each row receives.
		/// </summary>
		private System.Windows.Forms.Label[] m_alLabelIndex = new System.Windows.Forms.Label[8];
		/// <summary>
		/// Holds the order row; its OrderID filters the command rows in Reset.
		/// </summary>
		private ObsaTia.Class.T_OrderList m_db = new ObsaTia.Class.T_OrderList();
		/// <summary>
		/// When null, Reset reads the shared command list instead.
		/// </summary>
		private System.Data.DataTable m_tbl = null;
		/// <summary>
		/// Only SetHeight reads this cap.
		/// </summary>
		private int m_iMaxHeight = 104;
		/// <summary>
		/// Read as each row is added, so a change does not affect rows already in the list.
		/// </summary>
		private bool m_bCanSelect = true;

		#region Constructor and Destructor

		public CollectItemList()
		{
			InitializeComponent();
			// This runs after InitializeComponent so that the localized header text replaces the
			// resource text.
			InitializeString();
			// InitializeControls needs the labels InitializeComponent created; before it runs the
			// array holds nulls, and adding a row or laying out the header would throw on them.
			InitializeControls();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region User Control Controls

		private System.Windows.Forms.Panel pnlHeader;
		private System.Windows.Forms.Panel pnlBody;
		private System.Windows.Forms.Panel pnlItems;
		private System.Windows.Forms.Label lblArrow;
		private System.Windows.Forms.Label lblCount;
		private System.Windows.Forms.Label lbRecvNodeMachine;
		private System.Windows.Forms.Label lblRcvDataType;
		private System.Windows.Forms.Label lblRcvDevice;
		private System.Windows.Forms.Label lblSrcDataType;
		private System.Windows.Forms.Label lblSrcDevice;
		private System.Windows.Forms.Label lblSrcNodeMachine;
		private System.ComponentModel.Container components = null;
		#endregion

		#region User Control Design Component	

		/// <summary>
		/// Nearly every property is read from the class resources; every label except lblArrow gets
		/// a single border, and all eight share the three mouse handlers that make up column
		/// dragging.
		/// </summary>
		void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DradeVia.Action.CollectItemList));
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.lbRecvNodeMachine = new System.Windows.Forms.Label();
			this.lblRcvDataType = new System.Windows.Forms.Label();
			this.lblRcvDevice = new System.Windows.Forms.Label();
			this.lblArrow = new System.Windows.Forms.Label();
			this.lblCount = new System.Windows.Forms.Label();
			this.lblSrcDataType = new System.Windows.Forms.Label();
			this.lblSrcDevice = new System.Windows.Forms.Label();
			this.lblSrcNodeMachine = new System.Windows.Forms.Label();
			this.pnlBody = new System.Windows.Forms.Panel();
			this.pnlItems = new System.Windows.Forms.Panel();
			this.pnlHeader.SuspendLayout();
			this.pnlBody.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlHeader
			// 
			this.pnlHeader.AccessibleDescription = resources.GetString("pnlHeader.AccessibleDescription");
			this.pnlHeader.AccessibleName = resources.GetString("pnlHeader.AccessibleName");
			this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlHeader.Anchor")));
			this.pnlHeader.AutoScroll = ((bool)(resources.GetObject("pnlHeader.AutoScroll")));
			this.pnlHeader.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlHeader.AutoScrollMargin")));
			this.pnlHeader.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlHeader.AutoScrollMinSize")));
			this.pnlHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHeader.BackgroundImage")));
			this.pnlHeader.Controls.Add(this.lbRecvNodeMachine);
			this.pnlHeader.Controls.Add(this.lblRcvDataType);
			this.pnlHeader.Controls.Add(this.lblRcvDevice);
			this.pnlHeader.Controls.Add(this.lblArrow);
			this.pnlHeader.Controls.Add(this.lblCount);
			this.pnlHeader.Controls.Add(this.lblSrcDataType);
			this.pnlHeader.Controls.Add(this.lblSrcDevice);
			this.pnlHeader.Controls.Add(this.lblSrcNodeMachine);
			this.pnlHeader.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlHeader.Dock")));
			this.pnlHeader.Enabled = ((bool)(resources.GetObject("pnlHeader.Enabled")));
			this.pnlHeader.Font = ((System.Drawing.Font)(resources.GetObject("pnlHeader.Font")));
			this.pnlHeader.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlHeader.ImeMode")));
			this.pnlHeader.Location = ((System.Drawing.Point)(resources.GetObject("pnlHeader.Location")));
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlHeader.RightToLeft")));
			this.pnlHeader.Size = ((System.Drawing.Size)(resources.GetObject("pnlHeader.Size")));
			this.pnlHeader.TabIndex = ((int)(resources.GetObject("pnlHeader.TabIndex")));
			this.pnlHeader.Text = resources.GetString("pnlHeader.Text");
			this.pnlHeader.Visible = ((bool)(resources.GetObject("pnlHeader.Visible")));
			// 
			// lbRecvNodeMachine
			// 
			this.lbRecvNodeMachine.AccessibleDescription = resources.GetString("lbRecvNodeMachine.AccessibleDescription");
			this.lbRecvNodeMachine.AccessibleName = resources.GetString("lbRecvNodeMachine.AccessibleName");
			this.lbRecvNodeMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbRecvNodeMachine.Anchor")));
			this.lbRecvNodeMachine.AutoSize = ((bool)(resources.GetObject("lbRecvNodeMachine.AutoSize")));
			this.lbRecvNodeMachine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbRecvNodeMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbRecvNodeMachine.Dock")));
			this.lbRecvNodeMachine.Enabled = ((bool)(resources.GetObject("lbRecvNodeMachine.Enabled")));
			this.lbRecvNodeMachine.Font = ((System.Drawing.Font)(resources.GetObject("lbRecvNodeMachine.Font")));
			this.lbRecvNodeMachine.Image = ((System.Drawing.Image)(resources.GetObject("lbRecvNodeMachine.Image")));
			this.lbRecvNodeMachine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRecvNodeMachine.ImageAlign")));
			this.lbRecvNodeMachine.ImageIndex = ((int)(resources.GetObject("lbRecvNodeMachine.ImageIndex")));
			this.lbRecvNodeMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbRecvNodeMachine.ImeMode")));
			this.lbRecvNodeMachine.Location = ((System.Drawing.Point)(resources.GetObject("lbRecvNodeMachine.Location")));
			this.lbRecvNodeMachine.Name = "lbRecvNodeMachine";
			this.lbRecvNodeMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbRecvNodeMachine.RightToLeft")));
			this.lbRecvNodeMachine.Size = ((System.Drawing.Size)(resources.GetObject("lbRecvNodeMachine.Size")));
			this.lbRecvNodeMachine.TabIndex = ((int)(resources.GetObject("lbRecvNodeMachine.TabIndex")));
			this.lbRecvNodeMachine.Text = resources.GetString("lbRecvNodeMachine.Text");
			this.lbRecvNodeMachine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRecvNodeMachine.TextAlign")));
			this.lbRecvNodeMachine.Visible = ((bool)(resources.GetObject("lbRecvNodeMachine.Visible")));
			this.lbRecvNodeMachine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lbRecvNodeMachine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lbRecvNodeMachine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			// 
			// lblRcvDataType
			// 
			this.lblRcvDataType.AccessibleDescription = resources.GetString("lblRcvDataType.AccessibleDescription");
			this.lblRcvDataType.AccessibleName = resources.GetString("lblRcvDataType.AccessibleName");
			this.lblRcvDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRcvDataType.Anchor")));
			this.lblRcvDataType.AutoSize = ((bool)(resources.GetObject("lblRcvDataType.AutoSize")));
			this.lblRcvDataType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblRcvDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRcvDataType.Dock")));
			this.lblRcvDataType.Enabled = ((bool)(resources.GetObject("lblRcvDataType.Enabled")));
			this.lblRcvDataType.Font = ((System.Drawing.Font)(resources.GetObject("lblRcvDataType.Font")));
			this.lblRcvDataType.Image = ((System.Drawing.Image)(resources.GetObject("lblRcvDataType.Image")));
			this.lblRcvDataType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRcvDataType.ImageAlign")));
			this.lblRcvDataType.ImageIndex = ((int)(resources.GetObject("lblRcvDataType.ImageIndex")));
			this.lblRcvDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRcvDataType.ImeMode")));
			this.lblRcvDataType.Location = ((System.Drawing.Point)(resources.GetObject("lblRcvDataType.Location")));
			this.lblRcvDataType.Name = "lblRcvDataType";
			this.lblRcvDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRcvDataType.RightToLeft")));
			this.lblRcvDataType.Size = ((System.Drawing.Size)(resources.GetObject("lblRcvDataType.Size")));
			this.lblRcvDataType.TabIndex = ((int)(resources.GetObject("lblRcvDataType.TabIndex")));
			this.lblRcvDataType.Text = resources.GetString("lblRcvDataType.Text");
			this.lblRcvDataType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRcvDataType.TextAlign")));
			this.lblRcvDataType.Visible = ((bool)(resources.GetObject("lblRcvDataType.Visible")));
			this.lblRcvDataType.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lblRcvDataType.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lblRcvDataType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			// 
			// lblRcvDevice
			// 
			this.lblRcvDevice.AccessibleDescription = resources.GetString("lblRcvDevice.AccessibleDescription");
			this.lblRcvDevice.AccessibleName = resources.GetString("lblRcvDevice.AccessibleName");
			this.lblRcvDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRcvDevice.Anchor")));
			this.lblRcvDevice.AutoSize = ((bool)(resources.GetObject("lblRcvDevice.AutoSize")));
			this.lblRcvDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblRcvDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRcvDevice.Dock")));
			this.lblRcvDevice.Enabled = ((bool)(resources.GetObject("lblRcvDevice.Enabled")));
			this.lblRcvDevice.Font = ((System.Drawing.Font)(resources.GetObject("lblRcvDevice.Font")));
			this.lblRcvDevice.Image = ((System.Drawing.Image)(resources.GetObject("lblRcvDevice.Image")));
			this.lblRcvDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRcvDevice.ImageAlign")));
			this.lblRcvDevice.ImageIndex = ((int)(resources.GetObject("lblRcvDevice.ImageIndex")));
			this.lblRcvDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRcvDevice.ImeMode")));
			this.lblRcvDevice.Location = ((System.Drawing.Point)(resources.GetObject("lblRcvDevice.Location")));
			this.lblRcvDevice.Name = "lblRcvDevice";
			this.lblRcvDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRcvDevice.RightToLeft")));
			this.lblRcvDevice.Size = ((System.Drawing.Size)(resources.GetObject("lblRcvDevice.Size")));
			this.lblRcvDevice.TabIndex = ((int)(resources.GetObject("lblRcvDevice.TabIndex")));
			this.lblRcvDevice.Text = resources.GetString("lblRcvDevice.Text");
			this.lblRcvDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRcvDevice.TextAlign")));
			this.lblRcvDevice.Visible = ((bool)(resources.GetObject("lblRcvDevice.Visible")));
			this.lblRcvDevice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lblRcvDevice.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lblRcvDevice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			// 
			// lblArrow
			// 
			this.lblArrow.AccessibleDescription = resources.GetString("lblArrow.AccessibleDescription");
			this.lblArrow.AccessibleName = resources.GetString("lblArrow.AccessibleName");
			this.lblArrow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblArrow.Anchor")));
			this.lblArrow.AutoSize = ((bool)(resources.GetObject("lblArrow.AutoSize")));
			this.lblArrow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblArrow.Dock")));
			this.lblArrow.Enabled = ((bool)(resources.GetObject("lblArrow.Enabled")));
			this.lblArrow.Font = ((System.Drawing.Font)(resources.GetObject("lblArrow.Font")));
			this.lblArrow.Image = ((System.Drawing.Image)(resources.GetObject("lblArrow.Image")));
			this.lblArrow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArrow.ImageAlign")));
			this.lblArrow.ImageIndex = ((int)(resources.GetObject("lblArrow.ImageIndex")));
			this.lblArrow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblArrow.ImeMode")));
			this.lblArrow.Location = ((System.Drawing.Point)(resources.GetObject("lblArrow.Location")));
			this.lblArrow.Name = "lblArrow";
			this.lblArrow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblArrow.RightToLeft")));
			this.lblArrow.Size = ((System.Drawing.Size)(resources.GetObject("lblArrow.Size")));
			this.lblArrow.TabIndex = ((int)(resources.GetObject("lblArrow.TabIndex")));
			this.lblArrow.Text = resources.GetString("lblArrow.Text");
			this.lblArrow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArrow.TextAlign")));
			this.lblArrow.Visible = ((bool)(resources.GetObject("lblArrow.Visible")));
			this.lblArrow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lblArrow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lblArrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			// 
			// lblCount
			// 
			this.lblCount.AccessibleDescription = resources.GetString("lblCount.AccessibleDescription");
			this.lblCount.AccessibleName = resources.GetString("lblCount.AccessibleName");
			this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCount.Anchor")));
			this.lblCount.AutoSize = ((bool)(resources.GetObject("lblCount.AutoSize")));
			this.lblCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCount.Dock")));
			this.lblCount.Enabled = ((bool)(resources.GetObject("lblCount.Enabled")));
			this.lblCount.Font = ((System.Drawing.Font)(resources.GetObject("lblCount.Font")));
			this.lblCount.Image = ((System.Drawing.Image)(resources.GetObject("lblCount.Image")));
			this.lblCount.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCount.ImageAlign")));
			this.lblCount.ImageIndex = ((int)(resources.GetObject("lblCount.ImageIndex")));
			this.lblCount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCount.ImeMode")));
			this.lblCount.Location = ((System.Drawing.Point)(resources.GetObject("lblCount.Location")));
			this.lblCount.Name = "lblCount";
			this.lblCount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCount.RightToLeft")));
			this.lblCount.Size = ((System.Drawing.Size)(resources.GetObject("lblCount.Size")));
			this.lblCount.TabIndex = ((int)(resources.GetObject("lblCount.TabIndex")));
			this.lblCount.Text = resources.GetString("lblCount.Text");
			this.lblCount.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCount.TextAlign")));
			this.lblCount.Visible = ((bool)(resources.GetObject("lblCount.Visible")));
			this.lblCount.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lblCount.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lblCount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			// 
			// lblSrcDataType
			// 
			this.lblSrcDataType.AccessibleDescription = resources.GetString("lblSrcDataType.AccessibleDescription");
			this.lblSrcDataType.AccessibleName = resources.GetString("lblSrcDataType.AccessibleName");
			this.lblSrcDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSrcDataType.Anchor")));
			this.lblSrcDataType.AutoSize = ((bool)(resources.GetObject("lblSrcDataType.AutoSize")));
			this.lblSrcDataType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSrcDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSrcDataType.Dock")));
			this.lblSrcDataType.Enabled = ((bool)(resources.GetObject("lblSrcDataType.Enabled")));
			this.lblSrcDataType.Font = ((System.Drawing.Font)(resources.GetObject("lblSrcDataType.Font")));
			this.lblSrcDataType.Image = ((System.Drawing.Image)(resources.GetObject("lblSrcDataType.Image")));
			this.lblSrcDataType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcDataType.ImageAlign")));
			this.lblSrcDataType.ImageIndex = ((int)(resources.GetObject("lblSrcDataType.ImageIndex")));
			this.lblSrcDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSrcDataType.ImeMode")));
			this.lblSrcDataType.Location = ((System.Drawing.Point)(resources.GetObject("lblSrcDataType.Location")));
			this.lblSrcDataType.Name = "lblSrcDataType";
			this.lblSrcDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSrcDataType.RightToLeft")));
			this.lblSrcDataType.Size = ((System.Drawing.Size)(resources.GetObject("lblSrcDataType.Size")));
			this.lblSrcDataType.TabIndex = ((int)(resources.GetObject("lblSrcDataType.TabIndex")));
			this.lblSrcDataType.Text = resources.GetString("lblSrcDataType.Text");
			this.lblSrcDataType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcDataType.TextAlign")));
			this.lblSrcDataType.Visible = ((bool)(resources.GetObject("lblSrcDataType.Visible")));
			this.lblSrcDataType.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lblSrcDataType.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lblSrcDataType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			// 
			// lblSrcDevice
			// 
			this.lblSrcDevice.AccessibleDescription = resources.GetString("lblSrcDevice.AccessibleDescription");
			this.lblSrcDevice.AccessibleName = resources.GetString("lblSrcDevice.AccessibleName");
			this.lblSrcDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSrcDevice.Anchor")));
			this.lblSrcDevice.AutoSize = ((bool)(resources.GetObject("lblSrcDevice.AutoSize")));
			this.lblSrcDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSrcDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSrcDevice.Dock")));
			this.lblSrcDevice.Enabled = ((bool)(resources.GetObject("lblSrcDevice.Enabled")));
			this.lblSrcDevice.Font = ((System.Drawing.Font)(resources.GetObject("lblSrcDevice.Font")));
			this.lblSrcDevice.Image = ((System.Drawing.Image)(resources.GetObject("lblSrcDevice.Image")));
			this.lblSrcDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcDevice.ImageAlign")));
			this.lblSrcDevice.ImageIndex = ((int)(resources.GetObject("lblSrcDevice.ImageIndex")));
			this.lblSrcDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSrcDevice.ImeMode")));
			this.lblSrcDevice.Location = ((System.Drawing.Point)(resources.GetObject("lblSrcDevice.Location")));
			this.lblSrcDevice.Name = "lblSrcDevice";
			this.lblSrcDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSrcDevice.RightToLeft")));
			this.lblSrcDevice.Size = ((System.Drawing.Size)(resources.GetObject("lblSrcDevice.Size")));
			this.lblSrcDevice.TabIndex = ((int)(resources.GetObject("lblSrcDevice.TabIndex")));
			this.lblSrcDevice.Text = resources.GetString("lblSrcDevice.Text");
			this.lblSrcDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcDevice.TextAlign")));
			this.lblSrcDevice.Visible = ((bool)(resources.GetObject("lblSrcDevice.Visible")));
			this.lblSrcDevice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lblSrcDevice.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lblSrcDevice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			// 
			// lblSrcNodeMachine
			// 
			this.lblSrcNodeMachine.AccessibleDescription = resources.GetString("lblSrcNodeMachine.AccessibleDescription");
			this.lblSrcNodeMachine.AccessibleName = resources.GetString("lblSrcNodeMachine.AccessibleName");
			this.lblSrcNodeMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSrcNodeMachine.Anchor")));
			this.lblSrcNodeMachine.AutoSize = ((bool)(resources.GetObject("lblSrcNodeMachine.AutoSize")));
			this.lblSrcNodeMachine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSrcNodeMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSrcNodeMachine.Dock")));
			this.lblSrcNodeMachine.Enabled = ((bool)(resources.GetObject("lblSrcNodeMachine.Enabled")));
			this.lblSrcNodeMachine.Font = ((System.Drawing.Font)(resources.GetObject("lblSrcNodeMachine.Font")));
			this.lblSrcNodeMachine.Image = ((System.Drawing.Image)(resources.GetObject("lblSrcNodeMachine.Image")));
			this.lblSrcNodeMachine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeMachine.ImageAlign")));
			this.lblSrcNodeMachine.ImageIndex = ((int)(resources.GetObject("lblSrcNodeMachine.ImageIndex")));
			this.lblSrcNodeMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSrcNodeMachine.ImeMode")));
			this.lblSrcNodeMachine.Location = ((System.Drawing.Point)(resources.GetObject("lblSrcNodeMachine.Location")));
			this.lblSrcNodeMachine.Name = "lblSrcNodeMachine";
			this.lblSrcNodeMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSrcNodeMachine.RightToLeft")));
			this.lblSrcNodeMachine.Size = ((System.Drawing.Size)(resources.GetObject("lblSrcNodeMachine.Size")));
			this.lblSrcNodeMachine.TabIndex = ((int)(resources.GetObject("lblSrcNodeMachine.TabIndex")));
			this.lblSrcNodeMachine.Text = resources.GetString("lblSrcNodeMachine.Text");
			this.lblSrcNodeMachine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeMachine.TextAlign")));
			this.lblSrcNodeMachine.Visible = ((bool)(resources.GetObject("lblSrcNodeMachine.Visible")));
			this.lblSrcNodeMachine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lblSrcNodeMachine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lblSrcNodeMachine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			// 
			// pnlBody
			// 
			this.pnlBody.AccessibleDescription = resources.GetString("pnlBody.AccessibleDescription");
			this.pnlBody.AccessibleName = resources.GetString("pnlBody.AccessibleName");
			this.pnlBody.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlBody.Anchor")));
			this.pnlBody.AutoScroll = ((bool)(resources.GetObject("pnlBody.AutoScroll")));
			this.pnlBody.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlBody.AutoScrollMargin")));
			this.pnlBody.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlBody.AutoScrollMinSize")));
			this.pnlBody.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBody.BackgroundImage")));
			this.pnlBody.Controls.Add(this.pnlItems);
			this.pnlBody.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlBody.Dock")));
			this.pnlBody.Enabled = ((bool)(resources.GetObject("pnlBody.Enabled")));
			this.pnlBody.Font = ((System.Drawing.Font)(resources.GetObject("pnlBody.Font")));
			this.pnlBody.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlBody.ImeMode")));
			this.pnlBody.Location = ((System.Drawing.Point)(resources.GetObject("pnlBody.Location")));
			this.pnlBody.Name = "pnlBody";
			this.pnlBody.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlBody.RightToLeft")));
			this.pnlBody.Size = ((System.Drawing.Size)(resources.GetObject("pnlBody.Size")));
			this.pnlBody.TabIndex = ((int)(resources.GetObject("pnlBody.TabIndex")));
			this.pnlBody.Text = resources.GetString("pnlBody.Text");
			this.pnlBody.Visible = ((bool)(resources.GetObject("pnlBody.Visible")));
			// 
			// pnlItems
			// 
			this.pnlItems.AccessibleDescription = resources.GetString("pnlItems.AccessibleDescription");
			this.pnlItems.AccessibleName = resources.GetString("pnlItems.AccessibleName");
			this.pnlItems.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlItems.Anchor")));
			this.pnlItems.AutoScroll = ((bool)(resources.GetObject("pnlItems.AutoScroll")));
			this.pnlItems.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlItems.AutoScrollMargin")));
			this.pnlItems.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlItems.AutoScrollMinSize")));
			this.pnlItems.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlItems.BackgroundImage")));
			this.pnlItems.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlItems.Dock")));
			this.pnlItems.Enabled = ((bool)(resources.GetObject("pnlItems.Enabled")));
			this.pnlItems.Font = ((System.Drawing.Font)(resources.GetObject("pnlItems.Font")));
			this.pnlItems.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlItems.ImeMode")));
			this.pnlItems.Location = ((System.Drawing.Point)(resources.GetObject("pnlItems.Location")));
			this.pnlItems.Name = "pnlItems";
			this.pnlItems.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlItems.RightToLeft")));
			this.pnlItems.Size = ((System.Drawing.Size)(resources.GetObject("pnlItems.Size")));
			this.pnlItems.TabIndex = ((int)(resources.GetObject("pnlItems.TabIndex")));
			this.pnlItems.Text = resources.GetString("pnlItems.Text");
			this.pnlItems.Visible = ((bool)(resources.GetObject("pnlItems.Visible")));
			this.pnlItems.Move += new System.EventHandler(this.pnlItems_Move);
			// 
			// CollectItemList
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.ControlDark;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnlBody);
			this.Controls.Add(this.pnlHeader);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "CollectItemList";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.pnlHeader.ResumeLayout(false);
			this.pnlBody.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region User Control Event

		/// <summary>
		/// The edge zone runs from Width minus SplitWidth to Width, so with width 100 and
		/// SplitWidth 2 the split cursor shows for X 98 to 100.
		/// </summary>
		void LabelMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// While a drag is in progress the cursor is left as VSplit, even when the pointer
			// leaves the edge zone. This flag is shared by all header labels.
			if (!m_bMouseDown) {
				if (e.X >= ((System.Windows.Forms.Label)sender).Width - m_iWidth && e.X <= ((System.Windows.Forms.Label)sender).Width) {
					((System.Windows.Forms.Label)sender).Cursor = System.Windows.Forms.Cursors.VSplit;
				}
				else {
					((System.Windows.Forms.Label)sender).Cursor = System.Windows.Forms.Cursors.Default;
				}
			}
		}

		/// <summary>
		/// A press anywhere else leaves the flag false, so the matching mouse-up changes nothing.
		/// Because the pressed label keeps mouse capture, the later moves and release arrive at
		/// this same label even when the pointer is outside it.
		/// </summary>
		void LabelMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left && e.X >= ((System.Windows.Forms.Label)sender).Width - m_iWidth && e.X <= ((System.Windows.Forms.Label)sender).Width) {
				((System.Windows.Forms.Label)sender).Cursor = System.Windows.Forms.Cursors.VSplit;
				m_bMouseDown = true;
			}	
		}

		void LabelMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// For example, with width 100 and SplitWidth 2, a release at X 1 or -5 gives 2, at X
			// 99 keeps 100, and at X 60 or 150 gives 60 or 150.
			if (m_bMouseDown) {
				((System.Windows.Forms.Label)sender).Cursor = System.Windows.Forms.Cursors.Default;
				m_bMouseDown = false;
				// A release left of the split zone clamps the column to SplitWidth pixels. A
				// release within the last SplitWidth pixels keeps the old width, so a click on the
				// edge without a drag does not shrink it by a pixel or two. Any other release,
				// including one right of the label, sets the width to the pointer X.
				if (e.X < m_iWidth) {
					((System.Windows.Forms.Label)sender).Width = m_iWidth;
				}
				else if (((System.Windows.Forms.Label)sender).Width - e.X < m_iWidth && ((System.Windows.Forms.Label)sender).Width - e.X >= 0) {
				}
				else {
					((System.Windows.Forms.Label)sender).Width = e.X;
				}
				// The header must be re-laid before the rows are resized, because SetItemWidth
				// reads the label widths this step has just finished with.
				SetControlLocation();
				SetItemWidth();
			}
		}

		void pnlItems_Move(object sender, System.EventArgs e)
		{
			// The header is re-laid only when the horizontal offset really changes. Vertical
			// scrolling also moves pnlItems but leaves Left alone.
			if (m_iLeft != pnlItems.Left) {
				// The offset is stored first because SetControlLocation starts from m_iLeft.
				m_iLeft = pnlItems.Left;
				SetControlLocation();
			}
		}

		/// <summary>
		/// Hooked to each selectable row's CurrentChanged, and also called directly by the
		/// CurrentIndex setter with the chosen row as sender.
		/// </summary>
		void CurrentItemChanged(object sender, System.EventArgs e)
		{
			// The sender becomes the only current row, and every other row is cleared, which keeps
			// the selection single.
			for (int i = 0; i < pnlItems.Controls.Count; i++) {
				((CollectItem)pnlItems.Controls[i]).Current = (sender.Equals(pnlItems.Controls[i]));
			}
		}

		/// <summary>
		/// The row's own sender and arguments are passed on unchanged, and nothing is raised while
		/// no handler is attached.
		/// </summary>
		void CollectItem_DoubleClicked(object sender, System.EventArgs e)
		{
			if (CollectItemDoubleClicked != null) {
				CollectItemDoubleClicked(sender, e);
			}
		}
		#endregion

		#region User Control Delegate and Event

		/// <summary>
		/// Only rows added while CanItemSelect is true are wired to raise this.
		/// </summary>
		public event System.EventHandler CollectItemDoubleClicked;

		#endregion

		#region User Control Properties

		public CollectItem this[int index] {
			get {
				// An index out of range yields null rather than throwing.
				if (index >= 0 && index < pnlItems.Controls.Count) {
					return (CollectItem)pnlItems.Controls[index];
				}
				else {
					return null;
				}
			}
		}

		public System.Data.DataRow Row {
			get {
				return m_db.Row;
			}
			set {
				// Setting Row reloads the whole list at once. Setting CommandTable does not, so it
				// must be set before Row.
				m_db.Row = value;
				Reset();
			}
		}

		public System.Data.DataTable CommandTable {
			get {
				return m_tbl;
			}
			// Changing the table leaves the current rows in place until Reset runs again.
			set {
				m_tbl = value;
			}
		}

		public int SplitWidth {
			get {
				return m_iWidth;
			}
			set {
				m_iWidth = value;
			}
		}

		/// <summary>
		/// Returns the first row whose Current is true, or null when there is none, as on an empty
		/// list.
		/// </summary>
		public CollectItem CurrentItem {
			get {
				for (int i = 0; i < pnlItems.Controls.Count; i++) {
					if (((CollectItem)pnlItems.Controls[i]).Current) {
						return (CollectItem)pnlItems.Controls[i];
					}
				}
				return null;
			}
		}

		/// <summary>
		/// The setter goes through CurrentItemChanged, so it clears every other row just as a row's
		/// own change does.
		/// </summary>
		public int CurrentIndex {
			get {
				for (int i = 0; i < pnlItems.Controls.Count; i++) {
					if (((CollectItem)pnlItems.Controls[i]).Current) {
						return i;
					}
				}
				return -1;
			}
			set {
				// Values out of range are ignored, and the current selection is kept.
				if (value >= 0 && value < pnlItems.Controls.Count) {
					this.CurrentItemChanged(pnlItems.Controls[value], new System.EventArgs());
				}
			}
		}

		public int Count {
			get {
				return pnlItems.Controls.Count;
			}
		}

		public int MaxHeight {
			get {
				return m_iMaxHeight;
			}
			set {
				m_iMaxHeight = value;
			}
		}

		/// <summary>
		/// Set it before Row so that Reset builds the rows with the wanted setting.
		/// </summary>
		public bool CanItemSelect {
			get {
				return m_bCanSelect;
			}
			set {
				m_bCanSelect = value;
			}
		}
		#endregion

		#region Procedures and Functions

		public void SetCommandItem(System.Data.DataRow row)
		{
			// Each new row copies the header widths as they are now, so rows added after a drag
			// match the header.
			int[] alColumnWidth = new int[m_alLabelIndex.Length];
			for (int i = 0; i < alColumnWidth.Length; i++) {
				alColumnWidth[i] = m_alLabelIndex[i].Width;
			}
			// Controls.Add appends the row, which is why the steps below reach it through Count -
			// 1; its Top is left for SetItemLocation.
			pnlItems.Controls.Add(new CollectItem(row, alColumnWidth));
			// Rows that cannot be selected get no handlers, so their double-clicks are never
			// passed on to the host.
			if (m_bCanSelect) {
				((CollectItem)pnlItems.Controls[pnlItems.Controls.Count - 1]).CanItemSelect = true;
				((CollectItem)pnlItems.Controls[pnlItems.Controls.Count - 1]).CurrentChanged += new System.EventHandler(CurrentItemChanged);
				((CollectItem)pnlItems.Controls[pnlItems.Controls.Count - 1]).DoubleClicked += new System.EventHandler(CollectItem_DoubleClicked);
			}
			else {
				((CollectItem)pnlItems.Controls[pnlItems.Controls.Count - 1]).CanItemSelect = false;
			}

			// The first row added to an empty, selectable list becomes the current one.
			if (pnlItems.Controls.Count == 1 && m_bCanSelect) {
				((CollectItem)pnlItems.Controls[pnlItems.Controls.Count - 1]).Current = true;
			}
		}

		/// <summary>
		/// Calls RecvNodeMachineResumeBinding on each row in list order.
		/// </summary>
		public void UpdateRecvNodeMachine()
		{
			foreach (CollectItem t_CollectItem in pnlItems.Controls) {
				t_CollectItem.RecvNodeMachineResumeBinding();
			}
		}

		/// <summary>
		/// Rows are stacked in collection order, for example heights 20, 20 and 24 give Tops 0, 20
		/// and 40 and a pnlItems height of 64.
		/// </summary>
		public void SetItemLocation()
		{
			int t_iTop = 0;
			for (int i = 0; i < pnlItems.Controls.Count; i++) {
				pnlItems.Controls[i].Top = t_iTop;
				t_iTop += pnlItems.Controls[i].Height;
			}
			// pnlItems is sized to fit exactly the stacked rows, and scrolling is left to pnlBody.
			pnlItems.Height = t_iTop;
		}

		public void Reset()
		{
			ClearItems();
			// With no row set, the list is simply left empty.
			if (m_db.Row != null) {
				System.Data.DataRow[] t_alRows;
				if (m_tbl == null) {
					// When CommandTable is unset, rows come from the shared command list. In both
					// cases they are filtered by this order's ID and sorted by CommnadTblID.
					t_alRows = _ObsaTia.TableManager.NPJTables.CommandList.Select(_ObsaTia.CommandListColumn.OrderID + " = " + m_db.OrderID.ToString(), _ObsaTia.CommandListColumn.CommnadTblID.ToString());
				}
				else {
					t_alRows = m_tbl.Select(_ObsaTia.CommandListColumn.OrderID + " = " + m_db.OrderID.ToString(), _ObsaTia.CommandListColumn.CommnadTblID.ToString());
				}
				// Each row is built from the header widths as they are now, and SetItemWidth then
				// applies them again and sets the total width of pnlItems.
				for (int i = 0; i < t_alRows.Length; i++) {
					SetCommandItem(t_alRows[i]);
				}
				SetItemLocation();
				SetItemWidth();
			}
		}

		public void Clear()
		{
			// This removes the rows without laying them out again or resizing anything.
			ClearItems();
		}

		/// <summary>
		/// The controls are copied out before Clear so each one can still be reached and disposed
		/// once it has left the panel.
		/// </summary>
		private void ClearItems()
		{
			System.Windows.Forms.Control[] t_alItems = new System.Windows.Forms.Control[pnlItems.Controls.Count];
			pnlItems.Controls.CopyTo(t_alItems, 0);
			pnlItems.Controls.Clear();
			for (int i = 0; i < t_alItems.Length; i++) {
				t_alItems[i].Dispose();
			}
		}

		/// <summary>
		/// Indexes out of range are ignored.
		/// </summary>
		public void RemoveAt(int index)
		{
			if (index >= 0 && index < pnlItems.Controls.Count) {
				// The rows below are restacked, but the control's own height is left unchanged
				// until SetHeight is called.
				System.Windows.Forms.Control t_Item = pnlItems.Controls[index];
				pnlItems.Controls.RemoveAt(index);
				t_Item.Dispose();
				SetItemLocation();
			}
		}

		public void SetHeight()
		{
			// The height is the header bottom plus all row heights, capped at MaxHeight. For
			// example, 20 + 5 × 20 = 120 is capped to 104. Reset does not call this, so callers
			// resize the control themselves.
			int t_iHeight = pnlHeader.Bottom;
			for (int i = 0; i < pnlItems.Controls.Count; i++) {
				t_iHeight += pnlItems.Controls[i].Height;
			}
			if (t_iHeight > m_iMaxHeight) {
				t_iHeight = m_iMaxHeight;
			}
			this.Height = t_iHeight;
		}

		void InitializeControls()
		{
			// The array order is the column order used by row widths and header placement, and
			// index 4 is the arrow column. It must be filled before any row is added.
			m_alLabelIndex[0] = lblSrcNodeMachine;
			m_alLabelIndex[1] = lblSrcDevice;
			m_alLabelIndex[2] = lblSrcDataType;
			m_alLabelIndex[3] = lblCount;
			m_alLabelIndex[4] = lblArrow;
			m_alLabelIndex[5] = lbRecvNodeMachine;
			m_alLabelIndex[6] = lblRcvDevice;
			m_alLabelIndex[7] = lblRcvDataType;
		}

		/// <summary>
		/// lblArrow keeps its resource text, and the source and receive columns share the same
		/// three message keys.
		/// </summary>
		void InitializeString()
		{
			lblSrcNodeMachine.Text = _ObsaTia.StringManager.GetString(_CALLEVOEnvMsgKey.CommonNodeDotMachine_Text);
			lblSrcDevice.Text = _ObsaTia.StringManager.GetString(_CALLEVOEnvMsgKey.CommonDevice_Text);
			lblSrcDataType.Text = _ObsaTia.StringManager.GetString(_CALLEVOEnvMsgKey.CommonDataType_Text);
			lblCount.Text = _ObsaTia.StringManager.GetString(_CALLEVOEnvMsgKey.CommonNumber_Text);
			lbRecvNodeMachine.Text = _ObsaTia.StringManager.GetString(_CALLEVOEnvMsgKey.CommonNodeDotMachine_Text);
			lblRcvDevice.Text = _ObsaTia.StringManager.GetString(_CALLEVOEnvMsgKey.CommonDevice_Text);
			lblRcvDataType.Text = _ObsaTia.StringManager.GetString(_CALLEVOEnvMsgKey.CommonDataType_Text);
		}

		void SetControlLocation()
		{
			// The header labels are placed left to right, starting from the rows' current Left, so
			// the header scrolls sideways with the body. For example, with m_iLeft = -30 and
			// widths 100 and 80, the Lefts are -30, 70 and 150.
			int t_iLeft = m_iLeft;
			for (int i = 0; i < m_alLabelIndex.Length; i++) {
				m_alLabelIndex[i].Left = t_iLeft;
				t_iLeft += m_alLabelIndex[i].Width;
			}
		}

		/// <summary>
		/// For example, eight columns of 60 pixels make pnlItems 480 wide. Every row receives the
		/// same array instance.
		/// </summary>
		void SetItemWidth()
		{
			int t_iTotalWidth = 0;
			int[] t_alColumnWidth = new int[m_alLabelIndex.Length];
			for (int i = 0; i < t_alColumnWidth.Length; i++) {
				t_iTotalWidth += m_alLabelIndex[i].Width;
				t_alColumnWidth[i] = m_alLabelIndex[i].Width;
			}
			pnlItems.Width = t_iTotalWidth;
			for (int i = 0; i < pnlItems.Controls.Count; i++) {
				((CollectItem)pnlItems.Controls[i]).SetColumnWidth(t_alColumnWidth);
			}
		}
		#endregion
	}
}
