/*
 * A WinForms user control that shows the distribution commands of one order as DistributeItem rows
 * under a row of resizable column headers. Setting Row stores the order row and calls Reset. Reset
 * disposes the old items, selects the CommandList rows with that OrderID sorted by Sequence, and
 * feeds each one to SetCommandItem, which merges rows that share a source into one item. The
 * headers are held in m_alLabelIndex in column order. SetControlLocation packs them left to right
 * from m_iLeft, and SetItemWidth pushes the same widths to every row, so both must run after a
 * width change to keep headers and rows aligned. Dragging a header's right edge resizes its
 * column, horizontal scrolling of pnlItems shifts the headers with it, and item events are relayed
 * so that one item is current and double-clicks reach EditDoubleClicked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using ObsaTia.Class;
using APSTEnv;


namespace DradeVia.Action
{
	/// <summary>
	/// DistributeItemList の概要の説明です。
	/// </summary>
	public class DistributeItemList : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// pnlHeader holds the eight header labels. pnlItems, inside pnlBody, holds the
		/// DistributeItem rows, and code sets its width and height from the columns and rows.
		/// </summary>
		private System.Windows.Forms.Panel pnlHeader;
		private System.Windows.Forms.Panel pnlBody;
		private System.Windows.Forms.Label lblArrow;
		private System.Windows.Forms.Panel pnlItems;
		private System.Windows.Forms.Label lbNumber;
		private System.Windows.Forms.Label lbSrcDataType;
		private System.Windows.Forms.Label lbSrcNodeMachine;
		private System.Windows.Forms.Label lbDestNodeMachine;
		private System.Windows.Forms.Label lbSrcDeviceConst;
		private System.Windows.Forms.Label lbDestDataType;
		private System.Windows.Forms.Label lbDestDevice;
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.Container components = null;

		//----------
		private int			m_iWidth = 2;
		/// <summary>
		/// Must have one slot per header label, because every loop runs over its length.
		/// </summary>
		private System.Windows.Forms.Label[]	m_alLabelIndex = new Label[8];
		/// <summary>
		/// Holds the order row; Reset reads its Row and OrderID to choose which commands to show.
		/// </summary>
		private T_OrderList	m_db = new T_OrderList();
		/// <summary>
		/// The cap that SetHeight applies to the control height.
		/// </summary>
		private int			m_iMaxHeight = 104;
		/// <summary>
		/// Each new item receives this as CanItemSelect, and CurrentItemChanged checks it before
		/// changing any current flag.
		/// </summary>
		private bool		m_bCanSelect = true;
		/// <summary>
		/// Set on a grip press and cleared on release; while it is set, LabelMouseMove does not
		/// change the cursor.
		/// </summary>
		private bool		m_bMouseDown = false;
		/// <summary>
		/// The last seen Left of pnlItems, which is zero or negative after horizontal scrolling;
		/// header layout starts here.
		/// </summary>
		private int			m_iLeft;
		/// <summary>
		/// Only stored and returned through CommandTable; Reset sets it to null whenever it
		/// rebuilds from a row.
		/// </summary>
		private DataTable	m_tbl;

		/// <summary>
		/// アイテム編集要求イベントの宣言。
		/// </summary>
		public event EventHandler EditDoubleClicked;

		/// <summary>
		/// Designer controls must exist before InitializeString sets header texts and
		/// InitializeControls fills m_alLabelIndex; the list stays empty until Row is set.
		/// </summary>
		public DistributeItemList()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// 文字列を初期化します。
			InitializeString();

			// Until this runs the array holds nulls, so SetCommandItem, SetControlLocation and
			// SetItemWidth would throw on the first header access.
			InitializeControls();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DistributeItemList));
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.lbNumber = new System.Windows.Forms.Label();
			this.lbDestDataType = new System.Windows.Forms.Label();
			this.lbDestDevice = new System.Windows.Forms.Label();
			this.lbDestNodeMachine = new System.Windows.Forms.Label();
			this.lblArrow = new System.Windows.Forms.Label();
			this.lbSrcDataType = new System.Windows.Forms.Label();
			this.lbSrcDeviceConst = new System.Windows.Forms.Label();
			this.lbSrcNodeMachine = new System.Windows.Forms.Label();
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
			this.pnlHeader.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.lbNumber,
			this.lbDestDataType,
			this.lbDestDevice,
			this.lbDestNodeMachine,
			this.lblArrow,
			this.lbSrcDataType,
			this.lbSrcDeviceConst,
			this.lbSrcNodeMachine});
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
			// lbNumber
			// 
			this.lbNumber.AccessibleDescription = resources.GetString("lbNumber.AccessibleDescription");
			this.lbNumber.AccessibleName = resources.GetString("lbNumber.AccessibleName");
			this.lbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbNumber.Anchor")));
			this.lbNumber.AutoSize = ((bool)(resources.GetObject("lbNumber.AutoSize")));
			this.lbNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbNumber.Dock")));
			this.lbNumber.Enabled = ((bool)(resources.GetObject("lbNumber.Enabled")));
			this.lbNumber.Font = ((System.Drawing.Font)(resources.GetObject("lbNumber.Font")));
			this.lbNumber.Image = ((System.Drawing.Image)(resources.GetObject("lbNumber.Image")));
			this.lbNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNumber.ImageAlign")));
			this.lbNumber.ImageIndex = ((int)(resources.GetObject("lbNumber.ImageIndex")));
			this.lbNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbNumber.ImeMode")));
			this.lbNumber.Location = ((System.Drawing.Point)(resources.GetObject("lbNumber.Location")));
			this.lbNumber.Name = "lbNumber";
			this.lbNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbNumber.RightToLeft")));
			this.lbNumber.Size = ((System.Drawing.Size)(resources.GetObject("lbNumber.Size")));
			this.lbNumber.TabIndex = ((int)(resources.GetObject("lbNumber.TabIndex")));
			this.lbNumber.Text = resources.GetString("lbNumber.Text");
			this.lbNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNumber.TextAlign")));
			this.lbNumber.Visible = ((bool)(resources.GetObject("lbNumber.Visible")));
			this.lbNumber.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			this.lbNumber.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lbNumber.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			// 
			// lbDestDataType
			// 
			this.lbDestDataType.AccessibleDescription = resources.GetString("lbDestDataType.AccessibleDescription");
			this.lbDestDataType.AccessibleName = resources.GetString("lbDestDataType.AccessibleName");
			this.lbDestDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDestDataType.Anchor")));
			this.lbDestDataType.AutoSize = ((bool)(resources.GetObject("lbDestDataType.AutoSize")));
			this.lbDestDataType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbDestDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDestDataType.Dock")));
			this.lbDestDataType.Enabled = ((bool)(resources.GetObject("lbDestDataType.Enabled")));
			this.lbDestDataType.Font = ((System.Drawing.Font)(resources.GetObject("lbDestDataType.Font")));
			this.lbDestDataType.Image = ((System.Drawing.Image)(resources.GetObject("lbDestDataType.Image")));
			this.lbDestDataType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestDataType.ImageAlign")));
			this.lbDestDataType.ImageIndex = ((int)(resources.GetObject("lbDestDataType.ImageIndex")));
			this.lbDestDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDestDataType.ImeMode")));
			this.lbDestDataType.Location = ((System.Drawing.Point)(resources.GetObject("lbDestDataType.Location")));
			this.lbDestDataType.Name = "lbDestDataType";
			this.lbDestDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDestDataType.RightToLeft")));
			this.lbDestDataType.Size = ((System.Drawing.Size)(resources.GetObject("lbDestDataType.Size")));
			this.lbDestDataType.TabIndex = ((int)(resources.GetObject("lbDestDataType.TabIndex")));
			this.lbDestDataType.Text = resources.GetString("lbDestDataType.Text");
			this.lbDestDataType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestDataType.TextAlign")));
			this.lbDestDataType.Visible = ((bool)(resources.GetObject("lbDestDataType.Visible")));
			this.lbDestDataType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			this.lbDestDataType.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lbDestDataType.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			// 
			// lbDestDevice
			// 
			this.lbDestDevice.AccessibleDescription = resources.GetString("lbDestDevice.AccessibleDescription");
			this.lbDestDevice.AccessibleName = resources.GetString("lbDestDevice.AccessibleName");
			this.lbDestDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDestDevice.Anchor")));
			this.lbDestDevice.AutoSize = ((bool)(resources.GetObject("lbDestDevice.AutoSize")));
			this.lbDestDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbDestDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDestDevice.Dock")));
			this.lbDestDevice.Enabled = ((bool)(resources.GetObject("lbDestDevice.Enabled")));
			this.lbDestDevice.Font = ((System.Drawing.Font)(resources.GetObject("lbDestDevice.Font")));
			this.lbDestDevice.Image = ((System.Drawing.Image)(resources.GetObject("lbDestDevice.Image")));
			this.lbDestDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestDevice.ImageAlign")));
			this.lbDestDevice.ImageIndex = ((int)(resources.GetObject("lbDestDevice.ImageIndex")));
			this.lbDestDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDestDevice.ImeMode")));
			this.lbDestDevice.Location = ((System.Drawing.Point)(resources.GetObject("lbDestDevice.Location")));
			this.lbDestDevice.Name = "lbDestDevice";
			this.lbDestDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDestDevice.RightToLeft")));
			this.lbDestDevice.Size = ((System.Drawing.Size)(resources.GetObject("lbDestDevice.Size")));
			this.lbDestDevice.TabIndex = ((int)(resources.GetObject("lbDestDevice.TabIndex")));
			this.lbDestDevice.Text = resources.GetString("lbDestDevice.Text");
			this.lbDestDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestDevice.TextAlign")));
			this.lbDestDevice.Visible = ((bool)(resources.GetObject("lbDestDevice.Visible")));
			this.lbDestDevice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			this.lbDestDevice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lbDestDevice.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			// 
			// lbDestNodeMachine
			// 
			this.lbDestNodeMachine.AccessibleDescription = resources.GetString("lbDestNodeMachine.AccessibleDescription");
			this.lbDestNodeMachine.AccessibleName = resources.GetString("lbDestNodeMachine.AccessibleName");
			this.lbDestNodeMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDestNodeMachine.Anchor")));
			this.lbDestNodeMachine.AutoSize = ((bool)(resources.GetObject("lbDestNodeMachine.AutoSize")));
			this.lbDestNodeMachine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbDestNodeMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDestNodeMachine.Dock")));
			this.lbDestNodeMachine.Enabled = ((bool)(resources.GetObject("lbDestNodeMachine.Enabled")));
			this.lbDestNodeMachine.Font = ((System.Drawing.Font)(resources.GetObject("lbDestNodeMachine.Font")));
			this.lbDestNodeMachine.Image = ((System.Drawing.Image)(resources.GetObject("lbDestNodeMachine.Image")));
			this.lbDestNodeMachine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestNodeMachine.ImageAlign")));
			this.lbDestNodeMachine.ImageIndex = ((int)(resources.GetObject("lbDestNodeMachine.ImageIndex")));
			this.lbDestNodeMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDestNodeMachine.ImeMode")));
			this.lbDestNodeMachine.Location = ((System.Drawing.Point)(resources.GetObject("lbDestNodeMachine.Location")));
			this.lbDestNodeMachine.Name = "lbDestNodeMachine";
			this.lbDestNodeMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDestNodeMachine.RightToLeft")));
			this.lbDestNodeMachine.Size = ((System.Drawing.Size)(resources.GetObject("lbDestNodeMachine.Size")));
			this.lbDestNodeMachine.TabIndex = ((int)(resources.GetObject("lbDestNodeMachine.TabIndex")));
			this.lbDestNodeMachine.Text = resources.GetString("lbDestNodeMachine.Text");
			this.lbDestNodeMachine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestNodeMachine.TextAlign")));
			this.lbDestNodeMachine.Visible = ((bool)(resources.GetObject("lbDestNodeMachine.Visible")));
			this.lbDestNodeMachine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			this.lbDestNodeMachine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lbDestNodeMachine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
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
			this.lblArrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			this.lblArrow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lblArrow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			// 
			// lbSrcDataType
			// 
			this.lbSrcDataType.AccessibleDescription = resources.GetString("lbSrcDataType.AccessibleDescription");
			this.lbSrcDataType.AccessibleName = resources.GetString("lbSrcDataType.AccessibleName");
			this.lbSrcDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSrcDataType.Anchor")));
			this.lbSrcDataType.AutoSize = ((bool)(resources.GetObject("lbSrcDataType.AutoSize")));
			this.lbSrcDataType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbSrcDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSrcDataType.Dock")));
			this.lbSrcDataType.Enabled = ((bool)(resources.GetObject("lbSrcDataType.Enabled")));
			this.lbSrcDataType.Font = ((System.Drawing.Font)(resources.GetObject("lbSrcDataType.Font")));
			this.lbSrcDataType.Image = ((System.Drawing.Image)(resources.GetObject("lbSrcDataType.Image")));
			this.lbSrcDataType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSrcDataType.ImageAlign")));
			this.lbSrcDataType.ImageIndex = ((int)(resources.GetObject("lbSrcDataType.ImageIndex")));
			this.lbSrcDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSrcDataType.ImeMode")));
			this.lbSrcDataType.Location = ((System.Drawing.Point)(resources.GetObject("lbSrcDataType.Location")));
			this.lbSrcDataType.Name = "lbSrcDataType";
			this.lbSrcDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSrcDataType.RightToLeft")));
			this.lbSrcDataType.Size = ((System.Drawing.Size)(resources.GetObject("lbSrcDataType.Size")));
			this.lbSrcDataType.TabIndex = ((int)(resources.GetObject("lbSrcDataType.TabIndex")));
			this.lbSrcDataType.Text = resources.GetString("lbSrcDataType.Text");
			this.lbSrcDataType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSrcDataType.TextAlign")));
			this.lbSrcDataType.Visible = ((bool)(resources.GetObject("lbSrcDataType.Visible")));
			this.lbSrcDataType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			this.lbSrcDataType.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lbSrcDataType.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			// 
			// lbSrcDeviceConst
			// 
			this.lbSrcDeviceConst.AccessibleDescription = resources.GetString("lbSrcDeviceConst.AccessibleDescription");
			this.lbSrcDeviceConst.AccessibleName = resources.GetString("lbSrcDeviceConst.AccessibleName");
			this.lbSrcDeviceConst.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSrcDeviceConst.Anchor")));
			this.lbSrcDeviceConst.AutoSize = ((bool)(resources.GetObject("lbSrcDeviceConst.AutoSize")));
			this.lbSrcDeviceConst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbSrcDeviceConst.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSrcDeviceConst.Dock")));
			this.lbSrcDeviceConst.Enabled = ((bool)(resources.GetObject("lbSrcDeviceConst.Enabled")));
			this.lbSrcDeviceConst.Font = ((System.Drawing.Font)(resources.GetObject("lbSrcDeviceConst.Font")));
			this.lbSrcDeviceConst.Image = ((System.Drawing.Image)(resources.GetObject("lbSrcDeviceConst.Image")));
			this.lbSrcDeviceConst.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSrcDeviceConst.ImageAlign")));
			this.lbSrcDeviceConst.ImageIndex = ((int)(resources.GetObject("lbSrcDeviceConst.ImageIndex")));
			this.lbSrcDeviceConst.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSrcDeviceConst.ImeMode")));
			this.lbSrcDeviceConst.Location = ((System.Drawing.Point)(resources.GetObject("lbSrcDeviceConst.Location")));
			this.lbSrcDeviceConst.Name = "lbSrcDeviceConst";
			this.lbSrcDeviceConst.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSrcDeviceConst.RightToLeft")));
			this.lbSrcDeviceConst.Size = ((System.Drawing.Size)(resources.GetObject("lbSrcDeviceConst.Size")));
			this.lbSrcDeviceConst.TabIndex = ((int)(resources.GetObject("lbSrcDeviceConst.TabIndex")));
			this.lbSrcDeviceConst.Text = resources.GetString("lbSrcDeviceConst.Text");
			this.lbSrcDeviceConst.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSrcDeviceConst.TextAlign")));
			this.lbSrcDeviceConst.Visible = ((bool)(resources.GetObject("lbSrcDeviceConst.Visible")));
			this.lbSrcDeviceConst.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			this.lbSrcDeviceConst.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lbSrcDeviceConst.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			// 
			// lbSrcNodeMachine
			// 
			this.lbSrcNodeMachine.AccessibleDescription = resources.GetString("lbSrcNodeMachine.AccessibleDescription");
			this.lbSrcNodeMachine.AccessibleName = resources.GetString("lbSrcNodeMachine.AccessibleName");
			this.lbSrcNodeMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSrcNodeMachine.Anchor")));
			this.lbSrcNodeMachine.AutoSize = ((bool)(resources.GetObject("lbSrcNodeMachine.AutoSize")));
			this.lbSrcNodeMachine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbSrcNodeMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSrcNodeMachine.Dock")));
			this.lbSrcNodeMachine.Enabled = ((bool)(resources.GetObject("lbSrcNodeMachine.Enabled")));
			this.lbSrcNodeMachine.Font = ((System.Drawing.Font)(resources.GetObject("lbSrcNodeMachine.Font")));
			this.lbSrcNodeMachine.Image = ((System.Drawing.Image)(resources.GetObject("lbSrcNodeMachine.Image")));
			this.lbSrcNodeMachine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSrcNodeMachine.ImageAlign")));
			this.lbSrcNodeMachine.ImageIndex = ((int)(resources.GetObject("lbSrcNodeMachine.ImageIndex")));
			this.lbSrcNodeMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSrcNodeMachine.ImeMode")));
			this.lbSrcNodeMachine.Location = ((System.Drawing.Point)(resources.GetObject("lbSrcNodeMachine.Location")));
			this.lbSrcNodeMachine.Name = "lbSrcNodeMachine";
			this.lbSrcNodeMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSrcNodeMachine.RightToLeft")));
			this.lbSrcNodeMachine.Size = ((System.Drawing.Size)(resources.GetObject("lbSrcNodeMachine.Size")));
			this.lbSrcNodeMachine.TabIndex = ((int)(resources.GetObject("lbSrcNodeMachine.TabIndex")));
			this.lbSrcNodeMachine.Text = resources.GetString("lbSrcNodeMachine.Text");
			this.lbSrcNodeMachine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSrcNodeMachine.TextAlign")));
			this.lbSrcNodeMachine.Visible = ((bool)(resources.GetObject("lbSrcNodeMachine.Visible")));
			this.lbSrcNodeMachine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			this.lbSrcNodeMachine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lbSrcNodeMachine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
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
			this.pnlBody.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.pnlItems});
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
			// DistributeItemList
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.ControlDark;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.pnlBody,
			this.pnlHeader});
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DistributeItemList";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.pnlHeader.ResumeLayout(false);
			this.pnlBody.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		//----------
		private void LabelMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// During a drag the cursor is left alone, so it stays VSplit even when the pointer
			// leaves the grip zone.
			if ( ! m_bMouseDown )
			{
				// The grip zone runs from Width - m_iWidth to Width inclusive: with Width 100 and
				// m_iWidth 2, x from 98 to 100 shows VSplit.
				if ( e.X >= ((Label)sender).Width - m_iWidth &&
					 e.X <= ((Label)sender).Width )
				{
					((Label)sender).Cursor = System.Windows.Forms.Cursors.VSplit;
				}
				else
				{
					((Label)sender).Cursor = System.Windows.Forms.Cursors.Default;
				}
			}
		}

		private void LabelMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A resize starts only with the left button in the rightmost m_iWidth pixels of a
			// header, edge pixel included.
			if ( e.Button == MouseButtons.Left &&
				e.X >= ((Label)sender).Width - m_iWidth &&
				e.X <= ((Label)sender).Width )
			{
				((Label)sender).Cursor = System.Windows.Forms.Cursors.VSplit;
				// Only the flag is recorded. WinForms captures the mouse to the pressed label, so
				// the matching MouseUp arrives on the same label with e.X relative to it.
				m_bMouseDown = true;
			}
		}

		private void LabelMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A release with no grip press does nothing, so ordinary clicks on a header never
			// resize it.
			if ( m_bMouseDown )
			{
				((Label)sender).Cursor = System.Windows.Forms.Cursors.Default;
				m_bMouseDown = false;

				// Release left of the grip width clamps the column to m_iWidth. Release at least
				// m_iWidth inside the right edge, or past it, takes the pointer position as the
				// new width. A release inside the grip zone leaves the width as it was. With width
				// 100 and m_iWidth 2: release at 150 gives 150, at 60 gives 60, at 99 keeps 100,
				// at 1 gives 2.
				if ( e.X < m_iWidth )
				{
					((Label)sender).Width = m_iWidth;
				}
				else if ( ( ((Label)sender).Width - e.X >= m_iWidth ) ||
						  ( ((Label)sender).Width - e.X < 0 ) )
				{
					((Label)sender).Width = e.X;
				}
				// Headers are first repacked edge to edge. Then every row receives the new column
				// widths, so rows and headers stay aligned.
				SetControlLocation();
				SetItemWidth();
			}
		}

		/// <summary>
		/// ユーザーコントロールの横方向の移動イベントが通知された時に呼ばれます。
		/// </summary>
		private void pnlItems_Move(object sender, System.EventArgs e)
		{
			// pnlItems moves when pnlBody scrolls, and its Left goes negative as it scrolls right.
			// Headers are offset by the same amount so they stay over their columns. The guard
			// skips relayout when only Top changed.
			if ( m_iLeft != pnlItems.Left )
			{
				m_iLeft = pnlItems.Left;
				// Scrolling right by 50 sets m_iLeft to -50, so the first header moves to -50 and
				// the rest follow edge to edge.
				SetControlLocation();
			}
		}

		/// <summary>
		/// Handles every item's CurrentChanged, and is also called directly by the CurrentIndex
		/// setter with the chosen item as sender.
		/// </summary>
		private void CurrentItemChanged(object sender, EventArgs e)
		{
			if ( m_bCanSelect )
			{
				// Exactly one row ends up current, the sender. When selection is disabled the
				// current flags are not touched at all.
				for (int i = 0; i < pnlItems.Controls.Count ; i++)
				{
					((DistributeItem)pnlItems.Controls[i]).Current = (sender.Equals(pnlItems.Controls[i]));
				}
			}
		}

		/// <summary>
		/// 指定されたインデックスを持ったアイテムを返します。
		/// </summary>
		public DistributeItem this[int index]
		{
			// The index is the position in pnlItems.Controls, which is the order in which items
			// were added.
			get
			{
				// 指定された値が有効な範囲に収まっていなければ、null を返します。
				if ( index >= 0 && index < pnlItems.Controls.Count )
				{
					// An out-of-range index returns null rather than throwing.
					return (DistributeItem)pnlItems.Controls[index];
				}
				return null;
			}
		}

		/// <summary>
		/// 配分指示のアイテムの個数を取得します。
		/// </summary>
		public int DistributeItemCount
		{
			get
			{
				// This count and Count return the same value. It can be lower than the number of
				// command rows, because rows that share a source are merged into one item.
				return pnlItems.Controls.Count;
			}
		}

		/// <summary>
		/// 配分指示リストが表示している配分指示のデータを格納、取得します。
		/// </summary>
		public DataRow Row
		{
			get
			{
				return m_db.Row;
			}
			set
			{
				// Setting null still runs Reset, which disposes the items and returns early,
				// leaving an empty list.
				m_db.Row = value;
				// Reset rebuilds the items from the new row. The first item is then made current,
				// so a non-empty list always starts with a selection.
				Reset();

				// 最初の配分指示のアイテムのカレントフラグを ON にします。
				if ( pnlItems.Controls.Count > 0 )
				{
					((DistributeItem)pnlItems.Controls[0]).Current = true;
				}
			}
		}

		/// <summary>
		/// CommandList のアイテムが格納された DataTable を取得、格納します。
		/// </summary>
		public DataTable CommandTable
		{
			get
			{
				// Nothing in this class fills the table; it is only stored and returned.
				return m_tbl;
			}
			set
			{
				m_tbl = value;
			}
		}

		/// <summary>
		/// アイテム編集時に行を調整する幅を取得、格納します。
		/// </summary>
		public int SplitWidth
		{
			get
			{
				return m_iWidth;
			}
			set
			{
				// The same value sets both the grip zone width and the minimum column width that
				// LabelMouseUp allows.
				m_iWidth = value;
			}
		}

		/// <summary>
		/// カレント要素を取得します。
		/// </summary>
		public DistributeItem CurrentItem
		{
			get
			{
				// Returns the first item whose Current flag is set, or null when no item is
				// current.
				for ( int i = 0 ; i < pnlItems.Controls.Count ; i++ )
				{
					if ( ((DistributeItem)pnlItems.Controls[i]).Current )
					{
						return (DistributeItem)pnlItems.Controls[i];
					}
				}
				return null;
			}
		}

		/// <summary>
		/// カレント要素のインデックスを取得、格納します。
		/// </summary>
		public int CurrentIndex
		{
			get
			{
				for ( int i = 0 ; i < pnlItems.Controls.Count ; i++ )
				{
					if ( ((DistributeItem)pnlItems.Controls[i]).Current )
					{
						return i;
					}
				}
				// Returned for an empty list or when no item is current.
				return -1;
			}
			set
			{
				if ( value >= 0 && value < pnlItems.Controls.Count )
				{
					// This goes through the same handler as a click, so it has no effect while
					// CanItemSelect is false. Out-of-range values are ignored.
					CurrentItemChanged( pnlItems.Controls[value], new EventArgs() );
				}
			}
		}

		/// <summary>
		/// 構築するリストの要素数を取得します。
		/// </summary>
		public int Count
		{
			get
			{
				return pnlItems.Controls.Count;
			}
		}

		/// <summary>
		/// 構築する一覧の高さの最大値を取得、格納します。
		/// </summary>
		public int MaxHeight
		{
			get
			{
				return m_iMaxHeight;
			}
			set
			{
				// A new value takes effect only on the next SetHeight call.
				m_iMaxHeight = value;
			}
		}

		/// <summary>
		/// 配分指示アイテムが選択可能か示す値を取得、格納します。
		/// </summary>
		public bool CanItemSelect
		{
			get
			{
				return m_bCanSelect;
			}
			set
			{
				// Items that already exist keep the value they were given when they were created.
				m_bCanSelect = value;
			}
		}

		/// <summary>
		/// 指定した行データを一覧に加えます。
		/// </summary>
		/// <param name="row">一覧に追加する行データ。</param>
		public void SetCommandItem(DataRow row)
		{
			// 送信元が同じアイテムがあれば、そのアイテムに行を追加します。
			int index;
			int[] selectWidth = new int[m_alLabelIndex.Length];
			for ( index = 0 ; index < pnlItems.Controls.Count ; index++ )
			{
				// A row whose source matches an existing item is merged into that item instead of
				// making a new one. The position of a source is therefore set by its first row.
				if ( ((DistributeItem)pnlItems.Controls[index]).SourceEqual( row ) )
				{
					((DistributeItem)pnlItems.Controls[index]).Add( row );
					((DistributeItem)pnlItems.Controls[index]).WidthReset();
					// Returning here skips the width copy and the event hookup, which the merged
					// item already received when it was created.
					return;
				}
			}
			for ( int i = 0 ; i < selectWidth.Length ; i++ )
			{
				// These are the header widths at the time of the call; Reset calls SetItemWidth
				// afterwards in any case.
				selectWidth[i] = m_alLabelIndex[i].Width;
			}
			// The item index is the count before adding. Widths are copied from the headers in
			// m_alLabelIndex order.
			pnlItems.Controls.Add( new DistributeItem( row, pnlItems.Controls.Count, selectWidth ) );
			((DistributeItem)pnlItems.Controls[pnlItems.Controls.Count-1]).CanItemSelect = m_bCanSelect;
			((DistributeItem)pnlItems.Controls[pnlItems.Controls.Count-1]).CurrentChanged +=
				new EventHandler( CurrentItemChanged );
			((DistributeItem)pnlItems.Controls[pnlItems.Controls.Count-1]).EditDoubleClicked +=
				new EventHandler( DistributeItem_DoubleClicked );
		}

		/// <summary>
		/// 一覧コントロールのリストを配置する縦位置を再設定します。
		/// </summary>
		public void SetItemLocation()
		{
			int top = 0;
			for ( int i = 0 ; i < pnlItems.Controls.Count ; i++ )
			{
				// Items stack in Controls order: heights 30, 30 and 40 give Tops 0, 30 and 60, and
				// a panel height of 100.
				pnlItems.Controls[i].Top = top;
				top += pnlItems.Controls[i].Height;
			}
			// The panel height equals the stacked rows so that pnlBody can scroll vertically.
			pnlItems.Height = top;
		}

		/// <summary>
		/// 送信元ノードのマシンを
		/// バインドを回復したときの状態に変更します。
		/// </summary>
		public void SendNodeMachineResumeBinding()
		{
			// The foreach casts every child to DistributeItem, as all the casts in this class do,
			// so pnlItems may hold only such items.
			foreach ( DistributeItem itemControl in pnlItems.Controls )
			{
				// 送信元ノードのマシンをバインド回復時の状態に変更します。
				itemControl.SetSrcNodeMachineUpdate();
			}
		}

		/// <summary>
		/// 配分指示リストをリセットします。
		/// </summary>
		public void Reset()
		{
			// The items are copied out before Clear so that each one is disposed after it has left
			// the panel, not while Controls is being walked.
			Control[] oldItems = new Control[pnlItems.Controls.Count];
			pnlItems.Controls.CopyTo( oldItems, 0 );
			pnlItems.Controls.Clear();
			foreach ( Control oldItem in oldItems )
			{
				oldItem.Dispose();
			}

			// データ行が無ければ、このメソッドを抜けます。
			if ( this.m_db.Row == null )
			{
				// With no row the list stays empty and m_tbl keeps its previous value.
				return;
			}

			// データの T_CommandList をフィルタリングします。
			m_tbl = null;
			// Only commands of this order are taken, sorted by Sequence, which fixes the order
			// the items are built in.
			DataRow[] rr = TableManager.NPJTables.CommandList.Select(
				CommandListColumn.OrderID.ToString() + " = " +
				this.m_db.OrderID.ToString(),
				CommandListColumn.Sequence.ToString() );
			// 配分指示一覧リストに行を追加します。
			int col;
			for ( col = 0 ; col < rr.Length ; col++ )
			{
				// Rows arrive in Sequence order, so each merged item sits where its source's first
				// command appears.
				SetCommandItem( rr[col] );
			}
			// Items are stacked first, then sized to the header widths.
			SetItemLocation();
			SetItemWidth();
		}

		/// <summary>
		/// 配分指示一覧リストアイテムを一覧コントロールから削除します。
		/// </summary>
		public void Clear()
		{
			// Unlike Reset, this removes the items without disposing them.
			pnlItems.Controls.Clear();
		}

		/// <summary>
		/// 指定した配分指示アイテムを一覧コントロールから削除します。
		/// </summary>
		/// <param name="index">配分指示アイテムの番号。</param>
		public void RemoveAt(int index)
		{
			if ( index >= 0 && index < pnlItems.Controls.Count )
			{
				// Remaining items are restacked, but the control height is not recalculated here.
				pnlItems.Controls.RemoveAt( index );
				// A caller that wants the control to shrink calls SetHeight afterwards.
				SetItemLocation();
			}
		}

		/// <summary>
		/// ユーザコントロールの高さを設定します。
		/// </summary>
		public void SetHeight()
		{
			// Height is the header bottom plus all rows, capped at MaxHeight. With a header bottom
			// of 24 and three rows of 30 the total is 114, and it is capped to 104.
			int height = pnlHeader.Bottom;
			for ( int i = 0 ; i < pnlItems.Controls.Count ; i++ )
			{
				height += pnlItems.Controls[i].Height;
			}
			if ( height > m_iMaxHeight )
			{
				height = m_iMaxHeight;
			}
			// Nothing in this class calls SetHeight, so callers invoke it after the item list
			// changes.
			this.Height = height;
		}

		/// <summary>
		/// 見出しラベルを列の順に配列へ格納します。
		/// </summary>
		private void InitializeControls()
		{
			// The array order is the left-to-right column order. The width arrays passed to each
			// item follow this same order.
			m_alLabelIndex[0] = lbSrcNodeMachine;
			m_alLabelIndex[1] = lbSrcDeviceConst;
			m_alLabelIndex[2] = lbSrcDataType;
			m_alLabelIndex[3] = lbNumber;
			m_alLabelIndex[4] = lblArrow;
			m_alLabelIndex[5] = lbDestNodeMachine;
			m_alLabelIndex[6] = lbDestDevice;
			m_alLabelIndex[7] = lbDestDataType;
		}

		/// <summary>
		/// コントロールが保持する文字列の初期化をします。
		/// </summary>
		private void InitializeString()
		{
			// Both node/machine headers share one text, as do both data type headers. lblArrow
			// keeps the text it got from resources.
			this.lbSrcNodeMachine.Text = StringManager.GetString( SMK.CommonNodeDotMachine_Text );
			this.lbSrcDeviceConst.Text = StringManager.GetString( SMK.CommonDeviceSlashConstValue_Text );
			this.lbSrcDataType.Text = StringManager.GetString( SMK.CommonDataType_Text );
			this.lbNumber.Text = StringManager.GetString( SMK.CommonNumber_Text );
			this.lbDestNodeMachine.Text = StringManager.GetString( SMK.CommonNodeDotMachine_Text );
			this.lbDestDevice.Text = StringManager.GetString( SMK.CommonDevice_Text );
			this.lbDestDataType.Text = StringManager.GetString( SMK.CommonDataType_Text );
		}

		/// <summary>
		/// このユーザコントロールのローカルな文字列を
		/// 取得します。
		/// </summary>
		/// <param name="keyword">文字列を取得するキーワード。</param>
		private string GetLocalString( string keyword )
		{
			// The keyword gets this class's full name as a prefix, so "Title" is looked up as
			// "DradeVia.Action.DistributeItemList.Title".
			return StringManager.GetString( "DradeVia.Action.DistributeItemList." + keyword );
		}

		/// <summary>
		/// 各要素のコントロールを配置する値を再設定します。
		/// </summary>
		private void SetControlLocation()
		{
			// Headers with widths 80 and 60 starting from m_iLeft -20 get Lefts -20 and 60, and
			// the next header starts at 120.
			int left = m_iLeft;
			for ( int i = 0 ; i < m_alLabelIndex.Length ; i++ )
			{
				m_alLabelIndex[i].Left = left;
				left += m_alLabelIndex[i].Width;
			}
		}

		/// <summary>
		/// 一覧の要素コントロールの横幅を見出しの幅に従って再設定します。
		/// </summary>
		private void SetItemWidth()
		{
			int w = 0;
			int[] selectWidth = new int[m_alLabelIndex.Length];
			for ( int i = 0 ; i < selectWidth.Length ; i++ )
			{
				// The same loop fills the width array and totals the widths, so widths of 80, 60
				// and 50 make pnlItems 190 wide.
				w += m_alLabelIndex[i].Width;
				selectWidth[i] = m_alLabelIndex[i].Width;
			}
			// The panel width equals the sum of the column widths so that pnlBody can scroll
			// horizontally.
			pnlItems.Width = w;
			for ( int count = 0 ; count < pnlItems.Controls.Count ; count++ )
			{
				((DistributeItem)pnlItems.Controls[count]).SetColumnWidth( selectWidth );
			}
		}

		/// <summary>
		/// The item that was double-clicked is passed on as the sender, so handlers receive that
		/// DistributeItem and not this list.
		/// </summary>
		private void DistributeItem_DoubleClicked(object sender, EventArgs e)
		{
			// 配分指示アイテム編集要求イベントが登録されていれば、
			// 発行します。
			if ( EditDoubleClicked != null )
			{
				EditDoubleClicked( sender, e );
			}
		}
	}
}
