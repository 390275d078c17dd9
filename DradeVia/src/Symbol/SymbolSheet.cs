/*
 * Shows one symbol sheet as a scrolling grid. A header row of column labels sits over a panel of
 * SymbolItem row controls, and the rows come from an ArrayList of DisplaySymbol objects loaded
 * from the sheet's database rows. Only the row controls that lie near the visible part of pnlBody
 * exist at any time. Scroll, key and drag handlers create, re-place, rebind and park them as
 * pnlItems moves. Edits, grouping, cut, copy, paste and delete change the table rows inside
 * TableManager.NPJTables.PackStart/PackEnd brackets, then rebuild the row list and the visible
 * items through ItemReset. The shared bInitialize flag makes most handlers return early while
 * another rebuild is running.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using ObsaTia;
using ObsaTia.Class;
using ObsaTia.Class.Symbol;
using ObsaTia.Interface;
using ObsaTia.Services;

using NPJDb;

using APSTLw;
using APSTEnv;

namespace DradeVia.Symbol {
	/// <summary>
	/// SymbolSheet の概要の説明です。
	/// </summary>
	public class SymbolSheet : UserControl,IEditOperate,SaveServiceItemInterface,OpenServiceItemInterface,CloseServiceItemInterface,EndAppServiceItemInterface {
		private APSTLw.Lw lw = new APSTLw.Lw("SymbolSheet");

		/// <summary>
		/// Row cap used in two places. SetSymbolArrayInit stops padding blank rows once the content
		/// count reaches it, and SetSymbolItemALLEX disables any item whose row reports a show line
		/// above it. It is a public static field, not a const, so other code can change the value
		/// at run time.
		/// </summary>
		public static int MAX_SYMBOLITEM_COUNT = 1500;
		/// <summary>
		/// Pixel threshold used by pnlItems_Move. If pnlItems.Top moved by at most this many pixels
		/// since the last recorded m_iTop, the cheaper incremental SetSymbolItemALLEX runs. A
		/// larger jump rebuilds all items with SetSymbolItem and SetSymbolData.
		/// </summary>
		private static int ScrollAlgolizmChangeValue = 5;
		/// <summary>
		/// Number of trailing blank rows SetSymbolArrayInit keeps at the end of a loaded sheet. If
		/// the sheet already ends with 3 blanks, 7 more are added, subject to MAX_SYMBOLITEM_COUNT.
		/// </summary>
		public static int ADD_SYMBOL_LINE = 10;
		private const int scroll_bar_width = 15;
		private const int effectheight = 0;
		/// <summary>
		/// Re-entrancy guard shared by most event handlers and by the Row setter. It is set while a
		/// handler rebuilds or refocuses items, so resize, move, focus and selection events raised
		/// by that work return at once. Every path that sets it must clear it again, or the sheet
		/// stops reacting; PrePareAppEnd leaves it set on purpose.
		/// </summary>
		private bool bInitialize;
		/// <summary>
		/// False until the Row setter has loaded a sheet at least once. OnResize does nothing
		/// before that, because there are no rows to lay out.
		/// </summary>
		private bool bFirstRowSet;
		/// <summary>
		/// Width in pixels of the grab zone at the right edge of each header label. It is also the
		/// smallest width a column can be dragged down to.
		/// </summary>
		private int m_iWidth = 2;
		//シンボルDB
		private T_SymbolSheet m_db = new T_SymbolSheet();
		//シンボル行配列
		private ArrayList m_alSymbolClass = new ArrayList(400);
		//シンボルを表示するUserControlの配列
		private ArrayList m_alSymbolItems = new ArrayList(30);
		//動的ラベル配列
		private ArrayList m_alLabel = new ArrayList();
		/// <summary>
		/// Row under the mouse when a drag-selection starts. TargetMove measures the drag direction
		/// against its Top.
		/// </summary>
		private DisplaySymbol		m_cSymbol;
		/// <summary>
		/// True while Delete(bool) runs. SetSymbolItem, SetSymbolItemALLEX and
		/// ClearSymbolItemOutofRange then skip DisposeSymbolItemLine, so parked items are not
		/// disposed in the middle of a delete.
		/// </summary>
		private bool m_del_operationg = false;
		//スクロール時のポイント記憶用
		private Point m_pSelect = new Point(0, 0);
		/// <summary>
		/// Scroll position of pnlBody saved at drag start and after each rebind. While dragging,
		/// pnlItems_Move puts it back with Y negated, because AutoScrollPosition reads back
		/// negative offsets but expects positive ones when set.
		/// </summary>
		private Point m_pBodySelect = new Point(0, 0);
		//破棄待ちSymbolItem配列
		private ArrayList m_dispose_tank = new ArrayList();
		/// <summary>
		/// True between a mouse-down in a header label's grab zone and the mouse-up that applies
		/// the new width. LabelMouseMove leaves the cursor alone while it is set.
		/// </summary>
		private bool m_bMouseDown;
		/// <summary>
		/// Last known pnlItems.Left. SetControlLocation lays the header labels out from this value,
		/// so the header follows horizontal scrolling of the body.
		/// </summary>
		private int m_iLeft;
		/// <summary>
		/// pnlItems.Top as it was after the last rebind or move. pnlItems_Move compares against it
		/// to tell a small scroll from a large one.
		/// </summary>
		private int m_iTop;
		/// <summary>
		/// True from a left-button TargetStart until TargetEnd. While set, item clicks do not clear
		/// the selection and pnlItems_Move undoes any scroll.
		/// </summary>
		private bool m_bDrag;
		//ラベル初期化配列
		private Label[] m_alLabelIndex = new Label[7];
		private System.Windows.Forms.Panel pnlHeader;
		private System.Windows.Forms.Panel pnlBody;
		private System.Windows.Forms.Panel pnlItems;
		private System.Windows.Forms.Label lblArea;
		private System.Windows.Forms.Label lblBlock;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblDataType;
		private System.Windows.Forms.Label lblRelation;
		private System.Windows.Forms.Label lblNumber;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.ToolTip tt;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// True between DoubleBufferOn and DoubleBufferOff. The fields up, ap and db hold the style
		/// values that were in place before, so DoubleBufferOff can restore them.
		/// </summary>
		private bool m_b_double_buffer_flag;		
		private bool up;
		private bool ap;
		private bool db;
		/// <summary>
		/// Separate guard so that SetSymbolItem and SetSymbolItemALLEX never rebuild items while
		/// either of them is already running, whatever the state of bInitialize.
		/// </summary>
		private bool in_flag;

		/// <summary>
		/// Order matters: the designer controls must exist before their texts and tooltips are
		/// replaced, before the labels are indexed by column, and before this control registers
		/// itself with the save, open, close and app-end services.
		/// </summary>
		public SymbolSheet() {			
			InitializeComponent();
			InitializeString();
			InitializeControls();
			InitializeToolTip();			
			InitializeServices();
		}

		/// <summary>
		/// Besides the designer components, this disposes the items still parked in m_dispose_tank.
		/// An exception from that is caught and handed to Lw.Dummy, so this method does not rethrow
		/// it and base.Dispose still runs.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
				try {
					DisposeSymbolItemLine();
				} catch(Exception ex) {
					Lw.Dummy(ex);
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer-built layout: pnlHeader holds the column labels and pnlBody scrolls pnlItems,
		/// which will host the row controls. Five of the labels get the mouse handlers that resize
		/// columns; lblBlock and lblArea get none here. pnlItems.Move is hooked to the scroll
		/// logic.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SymbolSheet));
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.lblNumber = new System.Windows.Forms.Label();
			this.lblAddress = new System.Windows.Forms.Label();
			this.lblRelation = new System.Windows.Forms.Label();
			this.lblDataType = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblBlock = new System.Windows.Forms.Label();
			this.lblArea = new System.Windows.Forms.Label();
			this.pnlBody = new System.Windows.Forms.Panel();
			this.pnlItems = new System.Windows.Forms.Panel();
			this.tt = new System.Windows.Forms.ToolTip(this.components);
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
			this.pnlHeader.Controls.Add(this.lblNumber);
			this.pnlHeader.Controls.Add(this.lblAddress);
			this.pnlHeader.Controls.Add(this.lblRelation);
			this.pnlHeader.Controls.Add(this.lblDataType);
			this.pnlHeader.Controls.Add(this.lblName);
			this.pnlHeader.Controls.Add(this.lblBlock);
			this.pnlHeader.Controls.Add(this.lblArea);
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
			this.tt.SetToolTip(this.pnlHeader, resources.GetString("pnlHeader.ToolTip"));
			this.pnlHeader.Visible = ((bool)(resources.GetObject("pnlHeader.Visible")));
			// 
			// lblNumber
			// 
			this.lblNumber.AccessibleDescription = resources.GetString("lblNumber.AccessibleDescription");
			this.lblNumber.AccessibleName = resources.GetString("lblNumber.AccessibleName");
			this.lblNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNumber.Anchor")));
			this.lblNumber.AutoSize = ((bool)(resources.GetObject("lblNumber.AutoSize")));
			this.lblNumber.BackColor = System.Drawing.Color.Silver;
			this.lblNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNumber.Dock")));
			this.lblNumber.Enabled = ((bool)(resources.GetObject("lblNumber.Enabled")));
			this.lblNumber.Font = ((System.Drawing.Font)(resources.GetObject("lblNumber.Font")));
			this.lblNumber.Image = ((System.Drawing.Image)(resources.GetObject("lblNumber.Image")));
			this.lblNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNumber.ImageAlign")));
			this.lblNumber.ImageIndex = ((int)(resources.GetObject("lblNumber.ImageIndex")));
			this.lblNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNumber.ImeMode")));
			this.lblNumber.Location = ((System.Drawing.Point)(resources.GetObject("lblNumber.Location")));
			this.lblNumber.Name = "lblNumber";
			this.lblNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNumber.RightToLeft")));
			this.lblNumber.Size = ((System.Drawing.Size)(resources.GetObject("lblNumber.Size")));
			this.lblNumber.TabIndex = ((int)(resources.GetObject("lblNumber.TabIndex")));
			this.lblNumber.Text = resources.GetString("lblNumber.Text");
			this.lblNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNumber.TextAlign")));
			this.tt.SetToolTip(this.lblNumber, resources.GetString("lblNumber.ToolTip"));
			this.lblNumber.Visible = ((bool)(resources.GetObject("lblNumber.Visible")));
			this.lblNumber.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lblNumber.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			this.lblNumber.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			// 
			// lblAddress
			// 
			this.lblAddress.AccessibleDescription = resources.GetString("lblAddress.AccessibleDescription");
			this.lblAddress.AccessibleName = resources.GetString("lblAddress.AccessibleName");
			this.lblAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAddress.Anchor")));
			this.lblAddress.AutoSize = ((bool)(resources.GetObject("lblAddress.AutoSize")));
			this.lblAddress.BackColor = System.Drawing.Color.Silver;
			this.lblAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAddress.Dock")));
			this.lblAddress.Enabled = ((bool)(resources.GetObject("lblAddress.Enabled")));
			this.lblAddress.Font = ((System.Drawing.Font)(resources.GetObject("lblAddress.Font")));
			this.lblAddress.Image = ((System.Drawing.Image)(resources.GetObject("lblAddress.Image")));
			this.lblAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAddress.ImageAlign")));
			this.lblAddress.ImageIndex = ((int)(resources.GetObject("lblAddress.ImageIndex")));
			this.lblAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAddress.ImeMode")));
			this.lblAddress.Location = ((System.Drawing.Point)(resources.GetObject("lblAddress.Location")));
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAddress.RightToLeft")));
			this.lblAddress.Size = ((System.Drawing.Size)(resources.GetObject("lblAddress.Size")));
			this.lblAddress.TabIndex = ((int)(resources.GetObject("lblAddress.TabIndex")));
			this.lblAddress.Text = resources.GetString("lblAddress.Text");
			this.lblAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAddress.TextAlign")));
			this.tt.SetToolTip(this.lblAddress, resources.GetString("lblAddress.ToolTip"));
			this.lblAddress.Visible = ((bool)(resources.GetObject("lblAddress.Visible")));
			this.lblAddress.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lblAddress.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			this.lblAddress.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			// 
			// lblRelation
			// 
			this.lblRelation.AccessibleDescription = resources.GetString("lblRelation.AccessibleDescription");
			this.lblRelation.AccessibleName = resources.GetString("lblRelation.AccessibleName");
			this.lblRelation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRelation.Anchor")));
			this.lblRelation.AutoSize = ((bool)(resources.GetObject("lblRelation.AutoSize")));
			this.lblRelation.BackColor = System.Drawing.Color.Silver;
			this.lblRelation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblRelation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRelation.Dock")));
			this.lblRelation.Enabled = ((bool)(resources.GetObject("lblRelation.Enabled")));
			this.lblRelation.Font = ((System.Drawing.Font)(resources.GetObject("lblRelation.Font")));
			this.lblRelation.Image = ((System.Drawing.Image)(resources.GetObject("lblRelation.Image")));
			this.lblRelation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRelation.ImageAlign")));
			this.lblRelation.ImageIndex = ((int)(resources.GetObject("lblRelation.ImageIndex")));
			this.lblRelation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRelation.ImeMode")));
			this.lblRelation.Location = ((System.Drawing.Point)(resources.GetObject("lblRelation.Location")));
			this.lblRelation.Name = "lblRelation";
			this.lblRelation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRelation.RightToLeft")));
			this.lblRelation.Size = ((System.Drawing.Size)(resources.GetObject("lblRelation.Size")));
			this.lblRelation.TabIndex = ((int)(resources.GetObject("lblRelation.TabIndex")));
			this.lblRelation.Text = resources.GetString("lblRelation.Text");
			this.lblRelation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRelation.TextAlign")));
			this.tt.SetToolTip(this.lblRelation, resources.GetString("lblRelation.ToolTip"));
			this.lblRelation.Visible = ((bool)(resources.GetObject("lblRelation.Visible")));
			this.lblRelation.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lblRelation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			this.lblRelation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			// 
			// lblDataType
			// 
			this.lblDataType.AccessibleDescription = resources.GetString("lblDataType.AccessibleDescription");
			this.lblDataType.AccessibleName = resources.GetString("lblDataType.AccessibleName");
			this.lblDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDataType.Anchor")));
			this.lblDataType.AutoSize = ((bool)(resources.GetObject("lblDataType.AutoSize")));
			this.lblDataType.BackColor = System.Drawing.Color.Silver;
			this.lblDataType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDataType.Dock")));
			this.lblDataType.Enabled = ((bool)(resources.GetObject("lblDataType.Enabled")));
			this.lblDataType.Font = ((System.Drawing.Font)(resources.GetObject("lblDataType.Font")));
			this.lblDataType.Image = ((System.Drawing.Image)(resources.GetObject("lblDataType.Image")));
			this.lblDataType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDataType.ImageAlign")));
			this.lblDataType.ImageIndex = ((int)(resources.GetObject("lblDataType.ImageIndex")));
			this.lblDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDataType.ImeMode")));
			this.lblDataType.Location = ((System.Drawing.Point)(resources.GetObject("lblDataType.Location")));
			this.lblDataType.Name = "lblDataType";
			this.lblDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDataType.RightToLeft")));
			this.lblDataType.Size = ((System.Drawing.Size)(resources.GetObject("lblDataType.Size")));
			this.lblDataType.TabIndex = ((int)(resources.GetObject("lblDataType.TabIndex")));
			this.lblDataType.Text = resources.GetString("lblDataType.Text");
			this.lblDataType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDataType.TextAlign")));
			this.tt.SetToolTip(this.lblDataType, resources.GetString("lblDataType.ToolTip"));
			this.lblDataType.Visible = ((bool)(resources.GetObject("lblDataType.Visible")));
			this.lblDataType.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lblDataType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			this.lblDataType.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			// 
			// lblName
			// 
			this.lblName.AccessibleDescription = resources.GetString("lblName.AccessibleDescription");
			this.lblName.AccessibleName = resources.GetString("lblName.AccessibleName");
			this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblName.Anchor")));
			this.lblName.AutoSize = ((bool)(resources.GetObject("lblName.AutoSize")));
			this.lblName.BackColor = System.Drawing.Color.Silver;
			this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblName.Dock")));
			this.lblName.Enabled = ((bool)(resources.GetObject("lblName.Enabled")));
			this.lblName.Font = ((System.Drawing.Font)(resources.GetObject("lblName.Font")));
			this.lblName.Image = ((System.Drawing.Image)(resources.GetObject("lblName.Image")));
			this.lblName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblName.ImageAlign")));
			this.lblName.ImageIndex = ((int)(resources.GetObject("lblName.ImageIndex")));
			this.lblName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblName.ImeMode")));
			this.lblName.Location = ((System.Drawing.Point)(resources.GetObject("lblName.Location")));
			this.lblName.Name = "lblName";
			this.lblName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblName.RightToLeft")));
			this.lblName.Size = ((System.Drawing.Size)(resources.GetObject("lblName.Size")));
			this.lblName.TabIndex = ((int)(resources.GetObject("lblName.TabIndex")));
			this.lblName.Text = resources.GetString("lblName.Text");
			this.lblName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblName.TextAlign")));
			this.tt.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip"));
			this.lblName.Visible = ((bool)(resources.GetObject("lblName.Visible")));
			this.lblName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lblName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			this.lblName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			// 
			// lblBlock
			// 
			this.lblBlock.AccessibleDescription = resources.GetString("lblBlock.AccessibleDescription");
			this.lblBlock.AccessibleName = resources.GetString("lblBlock.AccessibleName");
			this.lblBlock.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBlock.Anchor")));
			this.lblBlock.AutoSize = ((bool)(resources.GetObject("lblBlock.AutoSize")));
			this.lblBlock.BackColor = System.Drawing.Color.Silver;
			this.lblBlock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBlock.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBlock.Dock")));
			this.lblBlock.Enabled = ((bool)(resources.GetObject("lblBlock.Enabled")));
			this.lblBlock.Font = ((System.Drawing.Font)(resources.GetObject("lblBlock.Font")));
			this.lblBlock.Image = ((System.Drawing.Image)(resources.GetObject("lblBlock.Image")));
			this.lblBlock.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBlock.ImageAlign")));
			this.lblBlock.ImageIndex = ((int)(resources.GetObject("lblBlock.ImageIndex")));
			this.lblBlock.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBlock.ImeMode")));
			this.lblBlock.Location = ((System.Drawing.Point)(resources.GetObject("lblBlock.Location")));
			this.lblBlock.Name = "lblBlock";
			this.lblBlock.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBlock.RightToLeft")));
			this.lblBlock.Size = ((System.Drawing.Size)(resources.GetObject("lblBlock.Size")));
			this.lblBlock.TabIndex = ((int)(resources.GetObject("lblBlock.TabIndex")));
			this.lblBlock.Text = resources.GetString("lblBlock.Text");
			this.lblBlock.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBlock.TextAlign")));
			this.tt.SetToolTip(this.lblBlock, resources.GetString("lblBlock.ToolTip"));
			this.lblBlock.Visible = ((bool)(resources.GetObject("lblBlock.Visible")));
			// 
			// lblArea
			// 
			this.lblArea.AccessibleDescription = resources.GetString("lblArea.AccessibleDescription");
			this.lblArea.AccessibleName = resources.GetString("lblArea.AccessibleName");
			this.lblArea.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblArea.Anchor")));
			this.lblArea.AutoSize = ((bool)(resources.GetObject("lblArea.AutoSize")));
			this.lblArea.BackColor = System.Drawing.Color.Silver;
			this.lblArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblArea.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblArea.Dock")));
			this.lblArea.Enabled = ((bool)(resources.GetObject("lblArea.Enabled")));
			this.lblArea.Font = ((System.Drawing.Font)(resources.GetObject("lblArea.Font")));
			this.lblArea.Image = ((System.Drawing.Image)(resources.GetObject("lblArea.Image")));
			this.lblArea.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArea.ImageAlign")));
			this.lblArea.ImageIndex = ((int)(resources.GetObject("lblArea.ImageIndex")));
			this.lblArea.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblArea.ImeMode")));
			this.lblArea.Location = ((System.Drawing.Point)(resources.GetObject("lblArea.Location")));
			this.lblArea.Name = "lblArea";
			this.lblArea.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblArea.RightToLeft")));
			this.lblArea.Size = ((System.Drawing.Size)(resources.GetObject("lblArea.Size")));
			this.lblArea.TabIndex = ((int)(resources.GetObject("lblArea.TabIndex")));
			this.lblArea.Text = resources.GetString("lblArea.Text");
			this.lblArea.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArea.TextAlign")));
			this.tt.SetToolTip(this.lblArea, resources.GetString("lblArea.ToolTip"));
			this.lblArea.Visible = ((bool)(resources.GetObject("lblArea.Visible")));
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
			this.tt.SetToolTip(this.pnlBody, resources.GetString("pnlBody.ToolTip"));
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
			this.pnlItems.BackColor = System.Drawing.SystemColors.Window;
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
			this.tt.SetToolTip(this.pnlItems, resources.GetString("pnlItems.ToolTip"));
			this.pnlItems.Visible = ((bool)(resources.GetObject("pnlItems.Visible")));
			this.pnlItems.Move += new System.EventHandler(this.pnlItems_Move);
			// 
			// SymbolSheet
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnlBody);
			this.Controls.Add(this.pnlHeader);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SymbolSheet";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.pnlHeader.ResumeLayout(false);
			this.pnlBody.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region イベント
		#region リサイズ
		/// <summary>
		/// After a resize, the items are rebuilt for the new height and focus is put back on the
		/// current row. This only happens once a sheet is loaded, the window handle exists and
		/// APSTApplicationInfo.IsAppOperation() returns true.
		/// </summary>
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);

			if (!bFirstRowSet) return; //行設定前

			//MaximizeBoxで引き起こされるのを回避
			if (this.IsHandleCreated) {				
				if (APSTApplicationInfo.IsAppOperation()) {
					if (bInitialize) {
						return;
					}
					bInitialize = true;
					SetSheetHeight();
					SetSymbolItem();
					SetSymbolData();
					ResetSymbolItemLabelWidth();
					SymbolItemResumeBind();					
					// For each item whose row is current but which lacks focus, focus is moved
					// onto its first column. StopVerifyEvent is set on that item, and on any other
					// item that holds focus, only for the duration of the move.
					foreach (SymbolItem s1 in m_alSymbolItems) {
						if ((s1.Symbol != null)) {
							if (s1.Symbol.IsCurrent) {
								if (!s1.HaveFocus()) {
									bool focus_set_flag = false;
									foreach (SymbolItem s2 in m_alSymbolItems) {
										if (s2.HaveFocus()) {
											if (!(s1.Equals(s2))) {
												s1.StopVerifyEvent = true;
												s2.StopVerifyEvent = true;
												s1.SelelectFocus(0);
												s1.StopVerifyEvent = false;
												s2.StopVerifyEvent=false;
												focus_set_flag = true;
												break;
											}
										}
									}
									// No other item had focus, so only the current item gets
									// StopVerifyEvent while SelelectFocus(0) runs.
									if (!focus_set_flag) {
										s1.StopVerifyEvent = true;
										s1.SelelectFocus(0);
										s1.StopVerifyEvent = false;										
									}
								}
							}
						}
					}
					bInitialize = false;
				}
			}
		}
		#endregion

		/// <summary>
		/// Showing or hiding the sheet re-syncs every item's column widths with the header and
		/// rebinds the items. It is skipped while another rebuild holds bInitialize.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);

			if (bInitialize) {
				return;
			}
			bInitialize = true;

			ResetSymbolItemLabelWidth();
			SymbolItemResumeBind();

			bInitialize = false;
		}

		#region ラベルイベント
		/// <summary>
		/// A left press starts a column resize only if it lands in the last m_iWidth pixels of the
		/// label. With width 100 and m_iWidth 2, X from 98 to 100 qualifies.
		/// </summary>
		private void LabelMouseDown(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left) {
				if (bInitialize) {
					return;
				}
				bInitialize = true;

				if ((e.X >= ((Label) sender).Width - m_iWidth) && (e.X <= ((Label) sender).Width)) {
					((Label) sender).Cursor = Cursors.VSplit;
					m_bMouseDown = true;
				}

				bInitialize = false;
			}
		}

		/// <summary>
		/// Ends a column resize. The new width is the release X, raised to at least m_iWidth, and
		/// left as it was if the release falls just inside the old edge. Width 100 released at X
		/// 150 gives 100-150 &lt; 0, so the width becomes 150. Released at 99, 100-99 = 1 is
		/// neither above 2 nor below 0, so it stays 100. Released at 1, 1 &lt; 2, so it becomes 2.
		/// </summary>
		private void LabelMouseUp(object sender, MouseEventArgs e) {
			if (bInitialize) {
				return;
			}
			bInitialize = true;

			if (m_bMouseDown) {
				((Label) sender).Cursor = Cursors.Default;
				m_bMouseDown = false;
				if (e.X < m_iWidth) {
					((Label) sender).Width = m_iWidth;
				}
				else if ((((Label) sender).Width - e.X > m_iWidth) || ((((Label) sender).Width - e.X) < 0)) {
					((Label) sender).Width = e.X;
				}
				// The header is laid out, the new width is pushed into every item, then
				// pnlItems.Left is read again and the header laid out a second time. The push can
				// resize the first item, and through SymbolItemWidthChanged pnlItems as well.
				m_iLeft = pnlItems.Left;
				SetControlLocation();
				CordinateColumnWidth((Label)sender);
				m_iLeft = pnlItems.Left;
				SetControlLocation();

			}
			bInitialize = false;
		}
		#endregion
		#region アイテムイベント
		/// <summary>
		/// Up-arrow handler. It makes the nearest visible, non-end row above the sender's row
		/// current. If that row already has an item, everything is rebuilt and the item refocused.
		/// Otherwise one item is created for a row just above the top item and scrolled into view.
		/// The column index in e is kept, so focus stays in the same column.
		/// </summary>
		private void SymbolItem_UpKeyDown(object sender,SymbolItemEventArgs e) {
			DisposeSymbolItemLine();
			if (bInitialize) {
				return;
			}

			// Current and selected flags are cleared across all rows before the new current row is
			// marked.
			SymbolSheetDisplayUpdateManager.DisplaySymbolSelectStateClear(m_alSymbolClass);
			DisplaySymbol ctms = ((SymbolItem) sender).Symbol;
			DisplaySymbol pare = ctms.GetParentDisplaySymbolWithoutGroupEndOrNotVisible();
			if (pare == null) {
				//グループ化記号のみが存在しているシンボルシートの場合のみ
				return;
			}

			bInitialize = true;
			pare.IsCurrent = true;

			//現在表示されていない子なのか
			bool like_child = false;
			// Tells whether the new current row already has an item. If it does, scrolling it into
			// view is enough and the item set is rebuilt around it.
			for (int i = 0;i < m_alSymbolItems.Count;i++) {
				if (((SymbolItem)m_alSymbolItems[i]).Symbol.IsCurrent) {
					pnlBody.ScrollControlIntoView(((SymbolItem)m_alSymbolItems[i]));
					if (m_iLeft != pnlItems.Left) {
						m_iLeft = pnlItems.Left;
						SetControlLocation();
					}
					like_child = true;
					break;
				}
			}

			if (like_child) {
				SetSymbolItem();
				SetSymbolData();
				SymbolItemResumeBind();
				for (int i = 0; i < m_alSymbolItems.Count; i++) {
					if (((SymbolItem)m_alSymbolItems[i]).Symbol.IsCurrent) {
						((SymbolItem)m_alSymbolItems[i]).SelelectFocus(e.SelectedControlIndex);
						if (m_iLeft != pnlItems.Left) {
							m_iLeft = pnlItems.Left;
						}
						SetControlLocation();
						break;
					}
				}
			} else {
				// The new current row lies above the first item. The walk goes backwards from the
				// row before the top item's row and stops at the first row that is not a group
				// end. If the top item is at index 40, index 39 is a group end and index 38 a
				// symbol, an item for 38 goes in at position 0.
				DisplaySymbol top_line = ((SymbolItem)m_alSymbolItems[0]).Symbol;
				int ind = top_line.GetDisplayIndex();
				int ind2 = pare.GetDisplayIndex();
				for (int i = ind - 1; i >= ind2; i--) {
					DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
					if ((!ds.IsLevel2End)&&
						(!ds.IsLevel1End)) {
						// The second argument is never 0 here, so the new item does not take the
						// width-change handler; ChangeSizeChageEventerSymbolItem handles that
						// later.
						SymbolItem ns = CreateSymbolItem(ds.Top, m_alSymbolItems.Count + 1);
						ns.Symbol = (DisplaySymbol)m_alSymbolClass[i];
						m_alSymbolItems.Insert(0, ns);
						break;
					}
				}
				foreach (SymbolItem s in m_alSymbolItems) {
					pnlItems.Controls.Add(s);
				}
				// Scrolls to pnlItems.Controls[0], the first child of the panel.
				pnlBody.ScrollControlIntoView(pnlItems.Controls[0]);
				if (m_iLeft != pnlItems.Left) {
					m_iLeft = pnlItems.Left;
					SetControlLocation();
				}
				SymbolItemResumeBinding();
				for (int i = 0; i < m_alSymbolItems.Count; i++) {
					if (((SymbolItem)m_alSymbolItems[i]).Symbol.IsCurrent) {
						((SymbolItem)m_alSymbolItems[i]).SelelectFocus(e.SelectedControlIndex);
						if (m_iLeft != pnlItems.Left) {
							m_iLeft = pnlItems.Left;
							SetControlLocation();
						}
						SetControlLocation();
						break;
					}
				}
			}
			bInitialize = false;
		}		
		/// <summary>
		/// Down-arrow handler, the mirror of SymbolItem_UpKeyDown. It moves current to the next
		/// visible, non-end row below. If that row has no item, one item for the first non-end row
		/// after the bottom item is appended and scrolled into view.
		/// </summary>
		private void SymbolItem_DownKeyDown(object sender,SymbolItemEventArgs e) {
			DisposeSymbolItemLine();
			if (bInitialize) {
				return;
			}

			SymbolSheetDisplayUpdateManager.DisplaySymbolSelectStateClear(m_alSymbolClass);

			DisplaySymbol ctms = ((SymbolItem) sender).Symbol;
			DisplaySymbol cdms = ctms.GetChildDisplayWithOutGroupEndOrNotVisible();
			// With no visible row below, the sender's row is only marked selected and current does
			// not move.
			if (cdms == null) {
				((SymbolItem) sender).Symbol.IsSelected = true;
				return;
			}

			// A target row whose show line is beyond 1500 is not entered, matching the limit past
			// which items are disabled.
			if (cdms.GetShowLine() > 1500) {
				return;
			}

			bInitialize = true;
			cdms.IsCurrent = true;

			bool like_child = false;
			for (int i = 0;i < m_alSymbolItems.Count;i++) {
				if (((SymbolItem)m_alSymbolItems[i]).Symbol.IsCurrent) {
					pnlBody.ScrollControlIntoView(((SymbolItem)m_alSymbolItems[i]));
					if (m_iLeft != pnlItems.Left) {
						m_iLeft = pnlItems.Left;
						SetControlLocation();
					}
					like_child = true;
					break;
				}
			}

			if (like_child) {
				SetSymbolItem();
				SetSymbolData();
				SymbolItemResumeBind();
				for (int i = 0; i < m_alSymbolItems.Count; i++) {
					if (((SymbolItem)m_alSymbolItems[i]).Symbol.IsCurrent) {
						((SymbolItem)m_alSymbolItems[i]).SelelectFocus(e.SelectedControlIndex);
						if (m_iLeft != pnlItems.Left) {
							m_iLeft = pnlItems.Left;
						}
						SetControlLocation();
						break;
					}
				}
			} else {
				// The walk goes forward from the row after the bottom item up to the target row
				// and appends an item for the first row that is not a group end.
				DisplaySymbol bottom_line = ((SymbolItem)m_alSymbolItems[m_alSymbolItems.Count - 1]).Symbol;
				int ind = bottom_line.GetDisplayIndex();
				int ind2 = cdms.GetDisplayIndex();
				for (int i = ind + 1; i <= ind2; i++) {
					DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
					if ((!ds.IsLevel2End)&&
						(!ds.IsLevel1End)) {
						SymbolItem ns = CreateSymbolItem(ds.Top, m_alSymbolItems.Count + 1);
						ns.Symbol = (DisplaySymbol)m_alSymbolClass[i];
						m_alSymbolItems.Add(ns);
						pnlItems.Controls.Add(ns);
						break;
					}
				}
				pnlBody.ScrollControlIntoView((SymbolItem)m_alSymbolItems[m_alSymbolItems.Count - 1]);
				if (m_iLeft != pnlItems.Left) {
					m_iLeft = pnlItems.Left;
					SetControlLocation();
				}
				SymbolItemResumeBinding();
				for (int i = 0; i < m_alSymbolItems.Count; i++) {
					if (((SymbolItem)m_alSymbolItems[i]).Symbol.IsCurrent) {
						((SymbolItem)m_alSymbolItems[i]).SelelectFocus(e.SelectedControlIndex);
						break;
					}
				}
			}
			bInitialize = false;
		}
		#endregion

		/// <summary>
		/// Shows the split cursor while the pointer is inside a label's grab zone, using the same
		/// test as LabelMouseDown. Nothing changes while a resize is in progress.
		/// </summary>
		private void LabelMouseMove(object sender, MouseEventArgs e) {
			if (!m_bMouseDown) {
				if (bInitialize) {
					return;
				}
				bInitialize = true;

				if ((e.X >= ((Label) sender).Width - m_iWidth) && (e.X <= ((Label) sender).Width)) {
					((Label) sender).Cursor = Cursors.VSplit;
				}
				else {
					((Label) sender).Cursor = Cursors.Default;
				}
				
				bInitialize = false;
			}
		}
		/// <summary>
		/// A click on an item clears current and selected on every other row. It collects those
		/// rows by NumberInSheet and rebinds only the items now showing one of them, so their
		/// highlight repaints. During a drag-selection nothing is cleared, so the selection built
		/// by TargetMove is kept.
		/// </summary>
		private void SymbolItemSelected(object sender, EventArgs e) {
			if (bInitialize) {
				return;
			}
			bInitialize = true;

			if (!m_bDrag) {
				Hashtable hashNumberInSheet = new Hashtable();
				for (int i = 0;i < m_alSymbolClass.Count;i++) {
					if (!(((SymbolItem)sender).Symbol.Equals(m_alSymbolClass[i]))) {
						if ((((DisplaySymbol)m_alSymbolClass[i]).IsCurrent)||(((DisplaySymbol)m_alSymbolClass[i]).IsSelected)) {
							((DisplaySymbol) m_alSymbolClass[i]).IsCurrent = false;
							((DisplaySymbol)m_alSymbolClass[i]).IsSelected=false;
							hashNumberInSheet.Add(((DisplaySymbol)m_alSymbolClass[i]).NumberInSheet,m_alSymbolClass[i]);
						}
					}
				}				
				for (int i = 0; i < m_alSymbolItems.Count; i++) {
					SymbolItem s_items = (SymbolItem) m_alSymbolItems[i];
					if (s_items.Symbol != null) {
						if (hashNumberInSheet.ContainsKey(s_items.Symbol.NumberInSheet)) {
							s_items.ResumeBinding();
						}
					}
				}
			}
			
			bInitialize = false;
		}
		/// <summary>
		/// Only the item holding the LineSizeChanged subscription reaches this handler.
		/// CreateSymbolItem gives it to item 0, and ChangeSizeChageEventerSymbolItem re-attaches it
		/// to the first item, so pnlItems stays as wide as that row.
		/// </summary>
		private void SymbolItemWidthChanged(object sender, EventArgs e) {
			pnlItems.Width = ((SymbolItem) sender).Width;
		}
		#region スクロール
		/// <summary>
		/// Main scroll handler for pnlItems. SymbolItem.OnEnterStop is set for the whole call and
		/// cleared on each exit path shown. A horizontal move only re-lays the header. A vertical
		/// move refreshes the items and puts focus back on the current row in the column that had
		/// it.
		/// </summary>
		private void pnlItems_Move(object sender, EventArgs e) {
			if (bInitialize) {
				return;
			}
			bInitialize = true;
			SymbolItem.OnEnterStop = true;

			// During a drag-selection, scrolling is undone by restoring the position saved at drag
			// start; TargetMove does its own scrolling.
			if (m_bDrag) {
				Point p = new Point(m_pBodySelect.X, -m_pBodySelect.Y);
				pnlBody.AutoScrollPosition = p;
				SymbolItem.OnEnterStop = false;
				bInitialize = false;
				return;
			}

			if (m_iLeft != pnlItems.Left) {
				m_iLeft = pnlItems.Left;
				SetControlLocation();
			} else {
				# region 8.22 ADD
				//Movr中のキーを取得する
				int key_down = 0;
				// Records which column of the current row has focus, so the same column can be
				// refocused after the items are rebuilt.
				foreach (SymbolItem s in m_alSymbolItems) {
					if (s.Symbol.IsCurrent) {
						key_down = s.GetFocusIndex();
						break;
					}
				}
				# endregion

				// Distance scrolled since the last recorded Top. A move from -200 to -203 gives 3,
				// which is within 5, so only missing and far items are handled. A move from -200
				// to -260 gives 60 and rebuilds all items.
				int abs_top = m_iTop - pnlItems.Top;
				if (abs_top < 0) {
					abs_top = -abs_top;
				}
				if (abs_top <= ScrollAlgolizmChangeValue) {
					SetSymbolItemALLEX();
				} else {
					SetSymbolItem();
					SetSymbolData();
					SymbolItemResumeBind();
				}
				bool focus_on = false;
				SymbolItem focus_symbol_item = null;
				//2005.2.4 イベント発生中に nullExceptionが・・・
				foreach (SymbolItem item in m_alSymbolItems) {
					if (item.HaveFocus()) {
						focus_symbol_item = item;
					}
				}
				# region 8.22 ADD
				// The current row's item gets focus back in the saved column. StopVerifyEvent is
				// set on the previously focused item during the move, and is left set if there was
				// none to begin with.
				foreach (SymbolItem item in m_alSymbolItems) {
					if (item.Symbol.IsCurrent) {
						if (focus_symbol_item != null) {
							focus_symbol_item.StopVerifyEvent = true;
						}
						item.SelelectFocus(key_down);
						m_iLeft = pnlItems.Left;
						SetControlLocation();
						focus_on = true;

						if (focus_symbol_item == null) {
							break;
						}
						focus_symbol_item.StopVerifyEvent = false;
						break;
					}
				}
				# endregion
				// The current row has no item on screen, so focus is parked on pnlBody, again with
				// StopVerifyEvent set on the item that held it.
				if (!focus_on) {
					if (focus_symbol_item!=null) {
						focus_symbol_item.StopVerifyEvent = true;
					}
					pnlBody.Focus();
					if (focus_symbol_item != null) {
						focus_symbol_item.StopVerifyEvent = false;
					}
				}
			}

			//Left Topが未設定のときの滑り防止
			m_iTop = pnlItems.Top;
			SymbolItem.OnEnterStop = false;
			bInitialize = false;
		}
		#region DBからSymbolItemへ変換
		/// <summary>
		/// Maps a pixel offset inside pnlItems to the row drawn there. Only visible rows that are
		/// blank, plain symbols or group starts take a slot; group-end and hidden rows take none.
		/// With rows A visible, B hidden, C a group end and D visible, the table is {0: A,
		/// DefaultHeight: D}.
		/// </summary>
		public Hashtable GetDisplaySymbolFromData() {			
			Hashtable table = new Hashtable(m_alSymbolClass.Count);
			int pos = 0;
			for (int i = 0; i < this.m_alSymbolClass.Count; i++) {
				DisplaySymbol ds = ((DisplaySymbol)m_alSymbolClass[i]);
				if (ds.IsVisible) {
					if (ds.IsBlank || ds.IsSymbol || ds.IsLevel1Start || ds.IsLevel2Start) {
						table.Add(pos,ds);
						pos += SymbolItem.DefaultHeight;
					}
				}
			}
			return table;
		}
		
		/// <summary>
		/// Incremental refresh for small scrolls. Items that are now wholly outside the viewport
		/// are parked, then each empty slot that meets the viewport gets a new item bound through
		/// GetDisplaySymbolFromData. Items already on screen stay untouched.
		/// </summary>
		private void SetSymbolItemALLEX() {				
			if (in_flag) {
				return;
			}
			in_flag = true;
			int bottom = 0;
			Hashtable hash_item_to_line = GetDisplaySymbolFromData();
			ArrayList sir = new ArrayList();
			// An item at Top t is outside when pnlItems.Top + t + DefaultHeight < 0 (above) or
			// pnlItems.Top + t > pnlBody.Height (below).
			foreach (SymbolItem s in m_alSymbolItems) {
				int si_pos = s.Top;
				if (((pnlItems.Top + si_pos + SymbolItem.DefaultHeight) <0) || 
					((pnlItems.Top + si_pos) > pnlBody.Height)) {
					sir.Add(s);					
				}
			}			

			if (!m_del_operationg) {
				DisposeSymbolItemLine();
			}
			// Each leaving item is rebound once more and has verify events stopped. If it shows
			// the current row, focus first moves to pnlBody, then the item is taken off the panel
			// and parked for later disposal.
			foreach (SymbolItem s in sir) {
				s.ResumeBinding();
				s.StopVerifyEvent = true;
				if (s.Symbol.IsCurrent) {
					//SymbolBodyに待避しないと次ないならばエラー
					pnlBody.Focus();
				}
				pnlItems.Controls.Remove(s);
				m_alSymbolItems.Remove(s);
				m_dispose_tank.Add(s);
			}

			// Walks every slot of pnlItems in DefaultHeight steps. A slot that meets the viewport
			// and has no item with that exact Top gets one.
			while (bottom < pnlItems.Height) {				
				if ((pnlItems.Top + bottom + SymbolItem.DefaultHeight >= 0 && pnlItems.Top + bottom <= pnlBody.Height)) {					
					bool exist_flag = false;
					foreach (SymbolItem s in m_alSymbolItems) {
						if (s.Top == bottom) {
							exist_flag = true;
							break;
						}
					}					

					if (!exist_flag) {
						SymbolItem symbolItem = null;
						symbolItem = CreateSymbolItem(bottom, 1);							
						// A slot with no row in the table gets a null Symbol, so the new item
						// shows no row.
						DisplaySymbol ds = (DisplaySymbol)hash_item_to_line[bottom];
						symbolItem.Symbol = ds;
						// Inserts the new item before the first item with a larger Top, or appends
						// it, keeping the list in Top order.
						int inserted = -1;
						for (int ins = 0;ins < m_alSymbolItems.Count;ins++) {
							if (((SymbolItem)m_alSymbolItems[ins]).Top > symbolItem.Top) {
								if (!m_alSymbolItems.Contains(symbolItem)) {
										m_alSymbolItems.Insert(ins, symbolItem);
								}
								inserted = ins;
								break;
							}
						}
						if (inserted == -1) {
							if (!m_alSymbolItems.Contains(symbolItem)) {
								m_alSymbolItems.Add(symbolItem);
							}
							inserted = m_alSymbolItems.Count-1;
						}
						// The new item takes its column widths from the header labels before it is
						// shown.
						CordinateColumnWidthTargetItem((SymbolItem)m_alSymbolItems[inserted]);
						pnlItems.Controls.Add(symbolItem);						
						((SymbolItem)m_alSymbolItems[inserted]).ResumeBinding();	
						// Rows beyond MAX_SYMBOLITEM_COUNT show a disabled item; all others are
						// made enabled.
						if ((((SymbolItem)m_alSymbolItems[inserted]).Symbol != null) &&
							(((SymbolItem)m_alSymbolItems[inserted]).Symbol.GetShowLine() > MAX_SYMBOLITEM_COUNT)) {							
							if (((SymbolItem)m_alSymbolItems[inserted]).Enabled) {
								((SymbolItem)m_alSymbolItems[inserted]).Enabled = false;
							}
						}
						else {
							if (!(((SymbolItem)m_alSymbolItems[inserted]).Enabled)) {
								((SymbolItem)m_alSymbolItems[inserted]).Enabled = true;
							}
						}
					}
				}				
				bottom += SymbolItem.DefaultHeight;
			}
			ChangeSizeChageEventerSymbolItem();
			in_flag = false;
		}
		#endregion
		#endregion
		#endregion
		#region ドラック
		/// <summary>
		/// Left-press on an item starts a drag-selection. The anchor row and press point are
		/// stored. Selection is cleared on rows that are selected but not current, and only the
		/// items showing those rows are rebound. The scroll position is saved so pnlItems_Move can
		/// hold it.
		/// </summary>
		private void TargetStart(object sender, MouseEventArgs e) {
			if (bInitialize) {
				return;
			}
			bInitialize = true;

			if (e.Button == MouseButtons.Left) {
				m_bDrag = true;
				m_cSymbol = ((SymbolItem) sender).Symbol;
				m_pSelect.X = e.X;
				m_pSelect.Y = e.Y;
				Hashtable hashNumberInSheet = new Hashtable();
				for (int i = 0;i < m_alSymbolClass.Count;i++) {
					if (!(((DisplaySymbol)m_alSymbolClass[i]).IsCurrent)&&(((DisplaySymbol) m_alSymbolClass[i]).IsSelected)) {
						((DisplaySymbol)m_alSymbolClass[i]).IsSelected=false;
						hashNumberInSheet.Add(((DisplaySymbol)m_alSymbolClass[i]).NumberInSheet,m_alSymbolClass[i]);
					}
				}				
				foreach (SymbolItem s_items in m_alSymbolItems) {					
					if (hashNumberInSheet.ContainsKey(s_items.Symbol.NumberInSheet)) {
						s_items.ResumeBinding();
					}
				}
				m_pBodySelect = pnlBody.AutoScrollPosition;
			}
			bInitialize = false;
		}

		/// <summary>
		/// While dragging, selects the run of items from the anchor row to the item under the
		/// pointer and mirrors the result onto the matching rows. When the pointer is near the top
		/// edge or just below the bottom of the viewport, one more item is added on that side and
		/// scrolled to. Without a drag it only records the scroll position.
		/// </summary>
		private void TargetMove(object sender, MouseEventArgs e) {
			if (bInitialize) {
				return;
			}
			try {
				bInitialize = true;

				if (m_bDrag) {
					// スクロール位置をItem進む
					Control c = pnlItems.GetChildAtPoint(new Point(0,((SymbolItem) sender).Top+e.Y));
					
					if (c != null) {
						if (c.GetType().Equals(typeof(SymbolItem))) {
							#region 9.18 追加
							//Boolの初期化
							bool focus_flag = false;

							// focus_flag is toggled at the two ends of the run: once before the
							// selection is applied to an item and once after. Both ends end up
							// selected. With the anchor on item 3 and the pointer on item 6, items
							// 3 to 6 are selected. With anchor and pointer on the same item, only
							// that item is.
							for (int i=0;i<m_alSymbolItems.Count;i++) {
								// A positive value means the pointer is below the anchor, so the
								// run opens at the anchor row and closes at the item under the
								// pointer; otherwise the order is reversed.
								if(((SymbolItem) sender).Top -  m_cSymbol.Top + e.Y >0 ?
									((SymbolItem)m_alSymbolItems[i]).Symbol.Equals(m_cSymbol):
									m_alSymbolItems[i].Equals(c)) { //2005.1.21
									focus_flag = !(focus_flag);
								}

								if (((SymbolItem)m_alSymbolItems[i]).Symbol.IsSelected != focus_flag) {
									((SymbolItem)m_alSymbolItems[i]).Symbol.IsSelected = focus_flag;
									((SymbolItem)m_alSymbolItems[i]).ResumeBinding();
									// Rows whose Top equals the item row's Top take the same
									// selection state, except group-end rows.
									for (int j=0;j<m_alSymbolClass.Count;j++) {
										if (((DisplaySymbol)m_alSymbolClass[j]).Top == ((SymbolItem)m_alSymbolItems[i]).Symbol.Top) {
											if (!(((DisplaySymbol)m_alSymbolClass[j]).IsLevel1End)&&
												!(((DisplaySymbol)m_alSymbolClass[j]).IsLevel2End)) {
												((DisplaySymbol)m_alSymbolClass[j]).IsSelected = focus_flag;
											}
										}
									}
								}
								if (((SymbolItem)sender).Top - m_cSymbol.Top + e.Y > 0 ?
									m_alSymbolItems[i].Equals(c) :
									((SymbolItem)m_alSymbolItems[i]).Symbol.Equals(m_cSymbol)
									) { //2005.1.21
									focus_flag = !(focus_flag);
								}
							}
							#endregion
						}
					}

					// Pointer position relative to the top of the viewport. With a body height of
					// 300 and DefaultHeight 20, a value up to 20 scrolls up, a value from 300 to
					// 340 scrolls down, and anything else does not scroll.
					int symbol_bottom = pnlItems.Top + ((SymbolItem)sender).Top + e.Y;					
					if (symbol_bottom<=  SymbolItem.DefaultHeight) {
						DisplaySymbol top_line =
							((SymbolItem)m_alSymbolItems[0]).Symbol;
						int ind = top_line.GetDisplayIndex();						
						// Searches backwards from the row above the first item for the nearest
						// visible row that is not a group end, and puts an item for it first.
						for (int i = ind-1;i >=  0;i--) {
							DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
							if ((!ds.IsLevel2End)&&
								(!ds.IsLevel1End)&&
								ds.IsVisible) {
								SymbolItem ns = CreateSymbolItem(ds.Top, m_alSymbolItems.Count+1);
								ns.Symbol = (DisplaySymbol)m_alSymbolClass[i];
								m_alSymbolItems.Insert(0, ns);
								break;
							}
						}
						
						foreach (SymbolItem s in m_alSymbolItems) {
							pnlItems.Controls.Add(s);
						}
						pnlBody.ScrollControlIntoView(c);
						if (m_iLeft != pnlItems.Left) {
							m_iLeft = pnlItems.Left;
							SetControlLocation();
						}
						// After the auto-scroll, items far outside the view are dropped and all
						// items are rebound.
						ClearSymbolItemOutofRange();
						SymbolItemResumeBind();
					} else if (symbol_bottom >= pnlBody.Height &&
						symbol_bottom <= pnlBody.Height + SymbolItem.DefaultHeight * 2) {
						DisplaySymbol bottom_line = ((SymbolItem)m_alSymbolItems[m_alSymbolItems.Count - 1]).Symbol;
						int ind = bottom_line.GetDisplayIndex();						
						// Searches forward from the row after the last item for the next visible
						// row that is not a group end, and appends an item for it.
						for (int i = ind +1;i < m_alSymbolClass.Count;i++) {
							DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
							if ((!ds.IsLevel2End)&&
								(!ds.IsLevel1End)&&
								ds.IsVisible) {
								SymbolItem ns = CreateSymbolItem(ds.Top, m_alSymbolItems.Count + 1);
								ns.Symbol = (DisplaySymbol)m_alSymbolClass[i];
								m_alSymbolItems.Add(ns);
								pnlItems.Controls.Add(ns);
								break;
							}

						}
						pnlBody.ScrollControlIntoView(c);
						if (m_iLeft != pnlItems.Left) {
							m_iLeft = pnlItems.Left;
							SetControlLocation();
						}
						ClearSymbolItemOutofRange();
						SymbolItemResumeBind();
					}
				} else {
					m_pBodySelect = pnlBody.AutoScrollPosition;
				}
			} finally {
				bInitialize = false;
			}
		}
		/// <summary>
		/// Two passes over the items. An item showing the current row that is off screen is rebound
		/// with verify events stopped. Any other item lying more than three viewport heights
		/// outside the view is taken off the panel and parked. Body height 300, DefaultHeight 20,
		/// pnlItems.Top -1000: an item at Top 100 gives -1000+100+20+900 = 20, so it stays; one at
		/// Top 50 gives -30 and is removed.
		/// </summary>
		private void ClearSymbolItemOutofRange() {
			bool is_event_change_reseted = false;
			ArrayList removing_symbol_items = new ArrayList(20);
			foreach (SymbolItem s in m_alSymbolItems) {
				int si_pos = s.Top;						
				if (s.Symbol != null) {
					if (s.Symbol.IsCurrent) {
						if (((pnlItems.Top + si_pos + SymbolItem.DefaultHeight) <0) || 
							((pnlItems.Top + si_pos) > pnlBody.Height)) {
							s.StopVerifyEvent = true;
							s.ResumeBinding();
							s.StopVerifyEvent = false;
						}
					}
				}
				if (((pnlItems.Top + si_pos + SymbolItem.DefaultHeight + pnlBody.Height*3) <0) || 
					((pnlItems.Top + si_pos) > (pnlBody.Height+pnlBody.Height*3))) {
					// The item showing the current row is never removed here, however far it is
					// from the view.
					if (s.Symbol == null || !s.Symbol.IsCurrent) {						
						// If a removed item held the width-change subscription, the first
						// remaining item is given one afterwards.
						if (s.HaveSetSizeChangeEvent()) {
							is_event_change_reseted = true;
						}
						removing_symbol_items.Add(s);
					}
				}
			}			
			if (!m_del_operationg) {
				DisposeSymbolItemLine();
			}
			foreach (SymbolItem s in removing_symbol_items) {
				s.StopVerifyEvent = true; //Dispose時とScroll時の競合を回避											
				pnlItems.Controls.Remove(s);
				m_alSymbolItems.Remove(s);
				m_dispose_tank.Add(s);
			}

			if (is_event_change_reseted) {
				ChangeSizeChageEventerSymbolItem();
			}
		}
		/// <summary>
		/// Makes sure the first item carries the LineSizeChanged handler that keeps pnlItems as
		/// wide as a row. With no items, the index throws ArgumentOutOfRangeException, which is
		/// caught and handed to Lw.Dummy, and nothing is attached.
		/// </summary>
		private void ChangeSizeChageEventerSymbolItem() {
			try {
				if (m_alSymbolItems[0] != null) {
					SymbolItem zero = ((SymbolItem) m_alSymbolItems[0]);
					if (!zero.HaveSetSizeChangeEvent()) {
						zero.LineSizeChanged += new EventHandler(SymbolItemWidthChanged);
					}
				}
			} catch (Exception ex) {
				Lw.Dummy(ex);
			}
		}
		/// <summary>
		/// Ends a drag-selection; the rows selected during the drag stay selected.
		/// </summary>
		private void TargetEnd(object sender, MouseEventArgs e) {
			if (m_bDrag) {
				m_bDrag = false;
			}
		}
		#endregion
		#region イベント処理
		#region 同行カット
		/// <summary>
		/// Raised by the edit dialog to insert a row right after the row it is editing. The new row
		/// gets the edited row's Property, a Straight value and a generated name. The dialog is
		/// then pointed at the new row and moved on.
		/// </summary>
		private void SpecialInsert(object sender,SpecialContinuasSymbolEventArgs e) {
			DisplaySymbol nextInsert = e.Current;
			int place = nextInsert.NumberInSheet+1;
			nextInsert.SymbolBelowInsert();
			// SymbolBelowInsert does not refresh this list, so this reads the next entry by
			// display index; it is given the sheet's user-field count if it differs.
			DisplaySymbol inserted = (DisplaySymbol)m_alSymbolClass[nextInsert.GetDisplayIndex()+1];
			if (inserted.UserDefCount != this.UserDefCount) {
				inserted.UserDefCount = UserDefCount;
			}
			// ItemReset makes the first item with NumberInSheet at or after place current. That is
			// the new row, so Current below refers to it.
			ItemReset(false,place);
			SymbolEditDialog se = e.Dialog;			
			Current.Symbol.Property = nextInsert.Property;
			
			// Word symbols and non-offset bit symbols restart Straight at 1, and the rows below
			// are recalculated from the new row.
			if ((nextInsert.IsWordSymbol)||((nextInsert.IsBitSymbol)&&(!nextInsert.IsOffSet))) {
				this.Current.Symbol.Straight = 1;
				ObsaTia.Class.Symbol.SymbolCalcOperation ssc1 =
				new ObsaTia.Class.Symbol.SymbolCalcOperation(this.m_alSymbolClass);
				ssc1.EqUnderCalcOperation(this.Current.Symbol);
			} else if (nextInsert.IsOffSet) {
				short nsp = nextInsert.Straight;
				DisplaySymbol up = nextInsert.GetParentDisplaySymbol();
				if (up == null) {
					throw new Exception("上行は必ず存在する");
				}
				
				if (T_Symbol.GetDeviceType(up.Property) == DeviceTypeNumber.INPUT) {
					nsp++;
					if (nsp == 108) {
						nsp = 100;
					}
					this.Current.Symbol.Straight = nsp;
				} else if (T_Symbol.GetDeviceType(up.Property) == DeviceTypeNumber.OUTPUT) {
					nsp++;
					if (nsp == 116) {
						nsp = 100;
					}
					Current.Symbol.Straight = nsp;
				} else if (T_Symbol.GetDeviceType(up.Property) == DeviceTypeNumber.INTERNAL) {
					nsp++;
					if (nsp == 132) {
						nsp = 100;
					}
					this.Current.Symbol.Straight = nsp;
				} else if (T_Symbol.GetDeviceType(up.Property) == DeviceTypeNumber.SPECIAL_RELAY) {
					nsp++;
					if (nsp == 164) {
						nsp = 100;
					}
					this.Current.Symbol.Straight = nsp;
				} else {
					this.Current.Symbol.Straight = 100;
				}
				ObsaTia.Class.Symbol.SymbolCalcOperation ssc1 =
				new ObsaTia.Class.Symbol.SymbolCalcOperation(this.m_alSymbolClass);
				ssc1.EqUnderCalcOperation(this.Current.Symbol);
			}
			// The name is built from the device when the dialog asks for it. Otherwise it is the
			// name that follows the previous row's name.
			if (se.IsMakeSymbolName()) {
				Current.Symbol.SymbolName = SymbolManager.GetDefaultSymbolName(Current.Symbol.Property,
					Current.Symbol.Device,TableManager.NPJTables.Symbol,Current.Symbol.SymbolID);					
			} else {
				Current.Symbol.SymbolName = SymbolManager.GetNextSymbolName(nextInsert.SymbolName, Current.Symbol.Property,
					Current.Symbol.Device,TableManager.NPJTables.Symbol,Current.Symbol.SymbolID);
			}
			se.SetParameter(CurrentSymbol(), m_alSymbolClass, m_db);
			this.SymbolMoveNext(this,new EventArgs());
		}
		#endregion
		#region シンボル編集
		/// <summary>
		/// Opens the modal edit dialog for the current row, or for the sender's row when nothing is
		/// current. The dialog's move and special-insert requests come back to this sheet while it
		/// is open. OK rebinds the current item and every item below it; cancel reloads everything
		/// through ItemReset.
		/// </summary>
		private void SelectedSymbolEdit(object sender, EventArgs e) {
			if (bInitialize) {
				return;
			}
			bInitialize = true;
			DisposeSymbolItemLine();

			m_bDrag = false;
			SymbolEditDialog symbolEditDialog = new SymbolEditDialog();
			symbolEditDialog.ToolTipActive = tt.Active;
			DisplaySymbol tmp = CurrentSymbol();
			if (tmp == null) {
				tmp = ((SymbolItem)sender).Symbol;
			}
			if (tmp == null) {
				bInitialize = false;
				return;
			}
			symbolEditDialog.SetParameter(tmp, m_alSymbolClass, m_db);
			symbolEditDialog.MovePreviousRequest += new EventHandler(this.SymbolMovePreviouse);
			symbolEditDialog.MoveNextRequest += new EventHandler(this.SymbolMoveNext);
			symbolEditDialog.SpecialInsert += new SpecialContinuasSymbolEventHandler(this.SpecialInsert);
			symbolEditDialog.ShowDialog(this);
			if (symbolEditDialog.DialogResult == DialogResult.OK) {
				//2005.9.28
				bool focus_set = false;
				// Rebinding starts at the current item because edits made through the dialog can
				// change the rows below it.
				for (int i=0;i<m_alSymbolItems.Count;i++) {											
					if (m_alSymbolItems[i].Equals(this.Current)) {
						focus_set = true;
					}
					if (focus_set) {
						((SymbolItem)m_alSymbolItems[i]).ResumeBinding();
					}					
				}
			} else {
				ItemReset();
			}

			#region 2004.10.22追加分
			//最終行にフォーカスがParks -> FuncType -> FuncTypeCbox時に消えてしまう
			if (Current != null) {
				Current.Focus();		
				//2005.1.17
				if (Current.Symbol.IsSpreadVitalArea()) {					
					// If the current row now affects later rows' layout, as IsSpreadVitalArea
					// reports, heights and items are rebuilt inside one PackStart/PackEnd bracket.
					TableManager.NPJTables.PackStart();
					this.SetSheetHeight(true);
					this.SetSymbolItem();
					this.SetSymbolData();
					this.SymbolItemResumeBind();
					TableManager.NPJTables.PackEnd();
				}
			}
			#endregion

			symbolEditDialog.Dispose();
			bInitialize = false;
		}
		/// <summary>
		/// Same rebuild as the tail of SelectedSymbolEdit, guarded by bInitialize and run only when
		/// the current row reports IsSpreadVitalArea.
		/// </summary>
		private void InsertNextSymbolItem() {
			if (Current.Symbol.IsSpreadVitalArea()) {
				if (bInitialize) {
					return;
				}
				bInitialize = true;
				TableManager.NPJTables.PackStart();
				this.SetSheetHeight(true);
				this.SetSymbolItem();
				this.SetSymbolData();
				this.SymbolItemResumeBind();
				TableManager.NPJTables.PackEnd();
				bInitialize = false;
			}
		}
		#endregion
		#region 移動
		/// <summary>
		/// Handles the dialog's move-previous request. If the current row already has an item, it
		/// is scrolled into view and the items rebound. If not, one item is created just above the
		/// top item and scrolled into view.
		/// </summary>
		private void SymbolMovePreviouse(object sender, EventArgs e) {
			SymbolItemResumeBind();
			bool symbol_navy = false;
			for (int i = 0; i < m_alSymbolItems.Count; i++) {
				if (((SymbolItem)m_alSymbolItems[i]).Symbol.IsCurrent) {
					pnlBody.ScrollControlIntoView(((SymbolItem)m_alSymbolItems[i]));
					if (m_iLeft != pnlItems.Left) {
						m_iLeft = pnlItems.Left;
						SetControlLocation();
					}
					symbol_navy = true;
					break;
				}
			}
			if (!symbol_navy) {
				DisplaySymbol tmp =
					((SymbolItem) m_alSymbolItems[0]).Symbol;
				int ind = tmp.GetDisplayIndex();
				int ind2 = 0;
				// This scan does not break, so if several rows are flagged current the last one
				// sets the lower bound of the backward walk.
				for (int i = 0;i < m_alSymbolClass.Count;i++) {
					if (((DisplaySymbol)m_alSymbolClass[i]).IsCurrent) {
						ind2 = ((DisplaySymbol)m_alSymbolClass[i]).GetDisplayIndex();
					}
				}
				for (int i = ind-1;i >=  ind2; i--) {
					DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
					if ((!ds.IsLevel2End)&&
						(!ds.IsLevel1End)) {
						SymbolItem ns = CreateSymbolItem(ds.Top, m_alSymbolItems.Count+1);
						ns.Symbol = (DisplaySymbol)m_alSymbolClass[i];
						m_alSymbolItems.Insert(0, ns);
						break;
					}
				}
				
				foreach (SymbolItem s in m_alSymbolItems) {
					pnlItems.Controls.Add(s);
				}
				pnlBody.ScrollControlIntoView(pnlItems.Controls[0]);
				if (m_iLeft != pnlItems.Left) {
					m_iLeft = pnlItems.Left;
					SetControlLocation();
				}				
				SymbolItemResumeBinding();
				return;//2005.1.26
			}
			SymbolItemResumeBind();
		}

		/// <summary>
		/// Handles the dialog's move-next request, the mirror of SymbolMovePreviouse. The scan for
		/// the current row stops at the first match, and the missing item is appended after the
		/// bottom item.
		/// </summary>
		private void SymbolMoveNext(object sender, EventArgs e) {
			bool symbol_navy = false;
			for (int i = 0; i < m_alSymbolItems.Count; i++) {
				if (((SymbolItem)m_alSymbolItems[i]).Symbol.IsCurrent) {
					pnlBody.ScrollControlIntoView(((SymbolItem)m_alSymbolItems[i]));
					if (m_iLeft != pnlItems.Left) {
						m_iLeft = pnlItems.Left;
						SetControlLocation();
					}
					symbol_navy = true;
					break;
				}
			}
			if (!symbol_navy) {
				DisplaySymbol tmp =
					((SymbolItem) m_alSymbolItems[m_alSymbolItems.Count - 1]).Symbol;
				int ind = tmp.GetDisplayIndex();
				int ind2 = 0;
				for (int i = 0;i < m_alSymbolClass.Count;i++) {
					if (((DisplaySymbol)m_alSymbolClass[i]).IsCurrent) {
						ind2 = ((DisplaySymbol)m_alSymbolClass[i]).GetDisplayIndex();
						break;
					}
				}
				for (int i = ind+1;i <= ind2; i++) {
					DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
					if ((!ds.IsLevel2End)&&
						(!ds.IsLevel1End)) {
						SymbolItem ns = CreateSymbolItem(ds.Top,m_alSymbolItems.Count+1);
						ns.Symbol = (DisplaySymbol)m_alSymbolClass[i];
						m_alSymbolItems.Add(ns);
						pnlItems.Controls.Add(ns);
						break;
					}
				}
				pnlBody.ScrollControlIntoView(pnlItems.Controls[pnlItems.Controls.Count - 1]);
				if (m_iLeft != pnlItems.Left) {
					m_iLeft = pnlItems.Left;
					SetControlLocation();
				}				
				SymbolItemResumeBinding();
				return;//2005.1.26
			}
			SymbolItemResumeBinding();
		}
		#endregion
		/// <summary>
		/// Deletes the selected rows after DeleteMessage returns true.
		/// </summary>
		private void SelectedSymbolDelete(object sender, EventArgs e) {
			if (DeleteMessage())
				Delete();
		}

		private void SymbolCopyExecute(object sender,EventArgs e) {
			SymbolCopy();
		}
		private void SymbolCutExecute(object sender,EventArgs e) {
			SymbolCut();
		}
		private void SymbolPasteExecute(object sender,EventArgs e) {
			SymbolPaste();
		}
		private void SymbolGroupingExecute(object sender,EventArgs e) {
			Grouping();
		}
		private void SymbolGroupReleaseExecute(object sender,EventArgs e) {
			GroupRelease();
		}
		/// <summary>
		/// Gives each selected plain symbol row the default name built from its Property and
		/// StartDevice, all inside one PackStart/PackEnd bracket. Only on-screen items whose rows
		/// changed are rebound.
		/// </summary>
		private void SymbolNameMakeFromAddress(object sencer,EventArgs e) {
			DisposeSymbolItemLine();
			TableManager.NPJTables.PackStart();
			foreach (DisplaySymbol dsc in m_alSymbolClass) {
				if (dsc.IsSelected) {
					if (dsc.IsSymbol) {
						dsc.SymbolName = SymbolManager.GetDefaultSymbolName(dsc.Property,dsc.StartDevice,
							TableManager.NPJTables.Symbol,dsc.SymbolID);
					}
				}
			}
			foreach (SymbolItem si in this.m_alSymbolItems) {
				if (si.Symbol.IsSelected) {
					if (si.Symbol.IsSymbol) {
						si.ResumeBinding();
					}
				}
			}
			TableManager.NPJTables.PackEnd();
		}
		private void Item_AllItemsSelectRequest(object sender,EventArgs e) {
			AllItemsSelect();
		}
		#region 展開
		/// <summary>
		/// Toggles the sender group row's expand state and updates the visibility of the rows
		/// inside its group. Heights and items are then rebuilt and focus goes back to the toggled
		/// row.
		/// </summary>
		private  void ExpandClicked(object sender, EventArgs e) {		
			if (bInitialize) {
				return;
			}
			bInitialize = true;
			DisposeSymbolItemLine();			
			#region 20500119
			// Only a row backed by a data row is toggled.
			if (((DisplaySymbol) sender).Row != null) {
			
				((DisplaySymbol) sender).IsExpand = !((DisplaySymbol) sender).IsExpand;

				bool bStart = false;
				bool expand_sign = ((DisplaySymbol) sender).IsExpand;
				for (int i = 0; i < m_alSymbolClass.Count; i++) {
					if (bStart) {
						//Area展開で影響を受けるオブジェクトの範囲は
						//[Areaグループ開始 <- -> Areaグループ終了]である
						if (((DisplaySymbol) sender).Attribute == T_Symbol.AREA_START) {
							if (((DisplaySymbol) m_alSymbolClass[i]).Attribute == T_Symbol.AREA_END) {
								break;
							}
							((DisplaySymbol) m_alSymbolClass[i]).IsVisible = ((DisplaySymbol) sender).IsExpand;
						}

						//Blockの展開で影響を受けるオブジェクトの範囲は
						//[Blockグループ開始 <- -> Blockグループ終了]であるので
						//スキャン中のオブジェクトが
						//Block配下のAreaグループ開始であれば、その展開状態を記憶しておき
						//以後記憶した展開状態に依存して影響を受けたオブジェクトの展開状態を決定する。
						if (((DisplaySymbol) sender).Attribute == T_Symbol.BLOCK_START) {
							if (((DisplaySymbol) m_alSymbolClass[i]).Attribute == T_Symbol.BLOCK_END) {
								break;
							}
							if (((DisplaySymbol) m_alSymbolClass[i]).Attribute == T_Symbol.AREA_START) {
								expand_sign = ((DisplaySymbol) m_alSymbolClass[i]).IsExpand;
							} else if (((DisplaySymbol) m_alSymbolClass[i]).Attribute == T_Symbol.AREA_END) {
								expand_sign = ((DisplaySymbol) sender).IsExpand;
							}

							if (((DisplaySymbol) m_alSymbolClass[i]).Attribute == T_Symbol.AREA_START) {
								((DisplaySymbol) m_alSymbolClass[i]).IsVisible = ((DisplaySymbol) sender).IsExpand;
							} else {
								((DisplaySymbol) m_alSymbolClass[i]).IsVisible = !(((DisplaySymbol) sender).IsExpand) ? (false) : expand_sign;
							}
						}
					} else {
						if (((DisplaySymbol) sender).Equals(m_alSymbolClass[i])) {
							bStart = true;
						}
					}
				}
				// The sheet height is recomputed inside a PackStart/PackEnd bracket, and with
				// bUndoPacking true SetSheetHeight adds its ten extra blank rows.
				TableManager.NPJTables.PackStart();
				SetSheetHeight(true);
				TableManager.NPJTables.PackEnd();
				SetSymbolItem();
				SetSymbolData();
				SymbolItemResumeBind();
				//フォーカスをシンボル編集ボタン(あるいはシンボル編集コンボボックス)に戻す。
				for (int i = 0; i < m_alSymbolItems.Count; i++) {
					if (((SymbolItem)m_alSymbolItems[i]).Symbol.Equals(sender)) {
						((SymbolItem) m_alSymbolItems[i]).Focus();
						break;
					}
				}
			}
			#endregion
			bInitialize = false;
		}
		#endregion
		#region シンボル変更
		/// <summary>
		/// Writes the new name to the row. If the row affects later layout, as IsSpreadVitalArea
		/// reports, everything is rebuilt; otherwise only the sender is rebound.
		/// </summary>
		private void SymbolNameChange(object sender, SymbolEventArgs e) {
			DisposeSymbolItemLine();
			string pre_data = ((SymbolItem)sender).Symbol.SymbolName;
			TableManager.NPJTables.PackStart();
			((SymbolItem) sender).Symbol.SymbolName = e.ChangeString;
			if (((SymbolItem)sender).Symbol.IsSpreadVitalArea()) {					
				this.SetSheetHeight(true);
				this.SetSymbolItem();
				this.SetSymbolData();
				this.SymbolItemResumeBind();
			} else {
				((SymbolItem)sender).ResumeBinding();
			}
			TableManager.NPJTables.PackEnd();
			APSTManager.IsChanged = true;
		}
		/// <summary>
		/// Resets the name color of every visible row whose name equals either argument.
		/// </summary>
		private void ClearSetNameForeColorTargetName(string NameInItem,string pre_data) {			
			for (int i = 0; i < m_alSymbolClass.Count; i++) {
				DisplaySymbol ds = (DisplaySymbol) m_alSymbolClass[i];
				if (ds.IsVisible) {
					if ((ds.SymbolName == NameInItem)|| (ds.SymbolName == pre_data)) {
						((DisplaySymbol) m_alSymbolClass[i]).NameForeColor = Color.Empty;
					}
				}
			}
		}
		/// <summary>
		/// Same as the two-name overload for a single name.
		/// </summary>
		private void ClearSetNameForeColorTargetName(string NameInItem) {
			for (int i = 0; i < m_alSymbolClass.Count; i++) {
				DisplaySymbol ds = (DisplaySymbol) m_alSymbolClass[i];
				if (ds.IsVisible) {
					if ((ds.SymbolName == NameInItem)) {
						((DisplaySymbol) m_alSymbolClass[i]).NameForeColor = Color.Empty;
					}
				}
			}
		}
		/// <summary>
		/// Applies a new data type to the row and lets SymbolFieldChangeManager adjust dependent
		/// fields. The device string is recomputed and the rows below are recalculated. Because
		/// rows below can change, either everything is rebuilt or every item from the sender
		/// downward is rebound.
		/// </summary>
		private void DataTypeChange(object sender, SymbolEventArgs e) {
			DisposeSymbolItemLine();
			TableManager.NPJTables.PackStart();
			DisplaySymbol dsp = ((SymbolItem) sender).Symbol;
			dsp.Property = e.ChangeShort;
			SymbolFieldChangeManager sfm1 = new SymbolFieldChangeManager(m_db,m_alSymbolClass);
			sfm1.DataTypeChange(dsp);
			dsp.Device = UnManageDLLCaller.GetFairDeviceString(dsp);
			SymbolCalcOperation ssc1 =
				new SymbolCalcOperation(this.m_alSymbolClass);
			ssc1.EqUnderCalcOperation(dsp);
			APSTManager.IsChanged = true;
			if (((SymbolItem)sender).Symbol.IsSpreadVitalArea()) {					
				this.SetSheetHeight(true);
				this.SetSymbolItem();
				this.SetSymbolData();
				this.SymbolItemResumeBind();
			} else {
				bool bFromSender = false;
				for (int i = 0;i < m_alSymbolItems.Count;i++) {
					// 9.18 変更
					if (m_alSymbolItems[i].Equals(sender)) {
						bFromSender = true;
					}
					if (bFromSender) {
						((SymbolItem)m_alSymbolItems[i]).ResumeBinding();
					}
				}
			}
			TableManager.NPJTables.PackEnd();
		}
		/// <summary>
		/// Applies a new Straight value the same way DataTypeChange applies a data type: field
		/// manager, recalculation below, then rebuild or rebind from the sender down.
		/// </summary>
		private void StraightChange(object sender, SymbolEventArgs e) {
			DisposeSymbolItemLine();
			TableManager.NPJTables.PackStart();
			DisplaySymbol direct_symbol = ((SymbolItem) sender).Symbol;
			direct_symbol.Straight = e.ChangeShort;
			SymbolFieldChangeManager sfm1 = new SymbolFieldChangeManager(m_db,m_alSymbolClass);
			sfm1.StraightChange(direct_symbol);
			SymbolCalcOperation ssc1 =
				new SymbolCalcOperation(this.m_alSymbolClass);
			ssc1.EqUnderCalcOperation(direct_symbol);
			if (((SymbolItem)sender).Symbol.IsSpreadVitalArea()) {					
				this.SetSheetHeight(true);
				this.SetSymbolItem();
				this.SetSymbolData();
				this.SymbolItemResumeBind();
			} else {
				bool bFromSender = false;
				for (int i = 0;i < m_alSymbolItems.Count;i++) {
					// 9.18 変更
					if (m_alSymbolItems[i].Equals(sender)) {
						bFromSender = true;
					}
					if (bFromSender) {
						((SymbolItem)m_alSymbolItems[i]).ResumeBinding();
					}
				}
			}
			TableManager.NPJTables.PackEnd();
			APSTManager.IsChanged = true;
		}
		/// <summary>
		/// Stores the new device and recalculates the rows below with UnderCalcOperation. Items
		/// from the sender downward are rebound after the bracket closes.
		/// </summary>
		private void DeviceChange(object sender, SymbolEventArgs e) {
			DisposeSymbolItemLine();
			bool bFromSender = false;
			TableManager.NPJTables.PackStart();
			((SymbolItem) sender).Symbol.Device = e.ChangeString;
			SymbolCalcOperation ssc1 =
				new SymbolCalcOperation(this.m_alSymbolClass);
			ssc1.UnderCalcOperation(((SymbolItem) sender).Symbol);
			TableManager.NPJTables.PackEnd();
			APSTManager.IsChanged = true;
			bFromSender=false;
			for (int i = 0;i < m_alSymbolItems.Count;i++) {
				// 9.18 変更
				if (m_alSymbolItems[i].Equals(sender)) {
					bFromSender = true;
				}
				if (bFromSender) {
					((SymbolItem)m_alSymbolItems[i]).ResumeBinding();
				}
			}
		}
		/// <summary>
		/// Stores the new device count end and recalculates the rows below, then rebinds items from
		/// the sender downward like DeviceChange.
		/// </summary>
		private void DeviceCountEndChange(object sender, SymbolEventArgs e) {
			DisposeSymbolItemLine();
			bool bFromSender = false;
			TableManager.NPJTables.PackStart();
			DisplaySymbol dsp = ((SymbolItem) sender).Symbol;
			dsp.DeviceCountEnd = e.ChangeString;
			SymbolCalcOperation ssc1 =
				new SymbolCalcOperation(this.m_alSymbolClass);
			ssc1.UnderCalcOperation(dsp);
			TableManager.NPJTables.PackEnd();
			APSTManager.IsChanged = true;
			bFromSender=false;
			for (int i = 0;i < m_alSymbolItems.Count;i++) {
				// 9.18 変更
				if (m_alSymbolItems[i].Equals(sender)) {
					bFromSender = true;
				}
				if (bFromSender) {
					((SymbolItem)m_alSymbolItems[i]).ResumeBinding();
				}
			}
		}
		#endregion
		#region SaveEvents等
		/// <summary>
		/// Before a save, the expand and visible state of this sheet's rows is stored with
		/// SymbolSheetStateManager under the sheet ID. The row list is then emptied. Items get
		/// verify events stopped, focus moves to pnlBody, and parked items are disposed. The row
		/// list stays empty until Row is set again.
		/// </summary>
		public bool PrePareSave() {
			if (this.m_alSymbolClass.Count > 0) {
				if (m_db.IsRowBelongsToTableCheck()) {
					SymbolItemStateDisplay ssd = SymbolSheetStateManager.GetDisplaySymbolItem(m_db.SymbolSheetID);
					if (ssd != null) {
						ssd.UpDate(m_alSymbolClass);
					}
					else {						
						ssd = new SymbolItemStateDisplay(m_alSymbolClass);						
						SymbolSheetStateManager.Add(ssd, m_db.SymbolSheetID);
					}
					this.m_alSymbolClass.Clear();
				}				
			}
			foreach (SymbolItem symbolItem in m_alSymbolItems) {
				symbolItem.StopVerifyEvent = true;
			}
			pnlBody.Focus(); //2005.1.19
			DisposeSymbolItemLine();
			return true;
		}
		/// <summary>
		/// Re-enables the verify events that PrePareSave stopped.
		/// </summary>
		public void Saved() {
			foreach (SymbolItem symbolItem in m_alSymbolItems) {
				symbolItem.StopVerifyEvent = false;
			}
		}		
		/// <summary>
		/// Stops item verify events and parks focus on pnlBody while another project opens; Opened
		/// re-enables the events.
		/// </summary>
		public bool PrePareOpen() {
			SymbolSheetStateManager.NPJ_OpenProcess();
			foreach (SymbolItem symbolItem in m_alSymbolItems) {
				symbolItem.StopVerifyEvent = true;
			}
			pnlBody.Focus(); //2005.1.19
			return true;
		}
		public void Opened() {
			foreach (SymbolItem symbolItem in m_alSymbolItems) {
				symbolItem.StopVerifyEvent = false;
			}
		}
		
		public bool PrePareClose() {
			return true;
		}
		public void Closed() {
		}
		/// <summary>
		/// Leaves bInitialize set, so every guarded handler stays inert until the application ends,
		/// and stops item verify events.
		/// </summary>
		public bool PrePareAppEnd() {
			bInitialize = true;
			foreach (SymbolItem symbolItem in m_alSymbolItems) {
				symbolItem.StopVerifyEvent = true;
			}
			return true;
		}
		#endregion
		#region IEditOperateインターフェース
		/// <summary>
		/// Disposes every parked item and empties the tank. If one Dispose throws, the loop and the
		/// Clear are skipped, so the remaining items stay parked for the next call.
		/// </summary>
		private void DisposeSymbolItemLine() {
			try {
				foreach (SymbolItem s in this.m_dispose_tank) {
					s.Dispose();
				}
				this.m_dispose_tank.Clear();
			} catch (Exception ex) {
				Lw.Dummy(ex);
			}
		}
		/// <summary>
		/// The sheet being shown. Setting it stores the old sheet's view state, loads the new
		/// sheet's rows with its saved expand and visible state, and pads blank rows. It then
		/// builds and binds the items and makes the first item current. bInitialize, a wait cursor
		/// and double buffering are held for the whole load.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DataRow Row {
			get {
				return m_db.Row;
			}
			set {
				bInitialize = true;
				Cursor.Current = Cursors.WaitCursor;
				DoubleBufferOn();
				if (this.m_alSymbolClass.Count>0) {
					if (m_db.IsRowBelongsToTableCheck()) {
						SymbolItemStateDisplay ssd = SymbolSheetStateManager.GetDisplaySymbolItem(m_db.SymbolSheetID);
						if (ssd != null) {
							ssd.UpDate(m_alSymbolClass);
							SymbolSheetStateManager.Add(ssd, m_db.SymbolSheetID);
						}
						else {						
							ssd = new SymbolItemStateDisplay(m_alSymbolClass);						
							SymbolSheetStateManager.Add(ssd, m_db.SymbolSheetID);
						}
						this.m_alSymbolClass.Clear();
					}
				}
				DisposeSymbolItemLine();
				m_db.Row = value;
				bFirstRowSet = true;
				// Creates the user-column header label if it does not exist yet.
				UserDefCount = m_db.UserFieldCount;
				SymbolItemStateDisplay dec_ssd = SymbolSheetStateManager.GetDisplaySymbolItem(m_db.SymbolSheetID);
				SetSymbolArrayInit(dec_ssd);
				SymbolExpandVisibleManager sis = new SymbolExpandVisibleManager(m_alSymbolClass);
				sis.ExpandVerify();				
				SetSheetHeight();
				SetSymbolItem();
				SetSymbolData();
				ClearNameColor(); 				
				ChangeSizeChageEventerSymbolItem();				
				// The first item gets focus on its first column and its row becomes current.
				if (m_alSymbolItems.Count > 0) {
					((SymbolItem) m_alSymbolItems[0]).SelelectFocus(0); 
					((SymbolItem) m_alSymbolItems[0]).Symbol.IsCurrent = true;
				}
				SymbolItemResumeBind();
				DoubleBufferOff();
				Cursor.Current = Cursors.Default;
				bInitialize = false;
			}
		}
		#endregion
		#region プロパティ
		/// <summary>
		/// The item whose row is current, found in list order. It returns null when the current row
		/// has no item on screen, even though CurrentSymbol would still find the row.
		/// </summary>
		public SymbolItem Current {
			get {
				for (int i = 0;i < m_alSymbolItems.Count; i++) {
					if (((SymbolItem) m_alSymbolItems[i]).Symbol.IsCurrent) {
						return (SymbolItem)m_alSymbolItems[i];
					}
				}
				return null;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool AreaVisible {
			get {
				return lblArea.Visible;
			}
			set {
				lblArea.Visible = value;
				SetControlLocation();
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool BlockVisible {
			get {
				return lblBlock.Visible;
			}
			set {
				lblBlock.Visible = value;
				SetControlLocation();
			}
		}		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int UserDefCount {
			get {
				return m_alLabel.Count;
			}
			set {
				if (m_alLabel.Count < 1) {
					m_alLabel.Add(new Label());
					((Label)m_alLabel[0]).BackColor = lblName.BackColor;
					((Label)m_alLabel[0]).BorderStyle = lblName.BorderStyle;
					((Label)m_alLabel[0]).Height = pnlHeader.Height; 
					((Label)m_alLabel[0]).TextAlign = ContentAlignment.MiddleCenter;
					((Label)m_alLabel[0]).MouseMove += new MouseEventHandler(this.LabelMouseMove);
					((Label)m_alLabel[0]).MouseDown += new MouseEventHandler(this.LabelMouseDown);
					((Label)m_alLabel[0]).MouseUp += new MouseEventHandler(this.LabelMouseUp);
					((Label)m_alLabel[0]).Text = StringManager.GetString(SMK.DradeVia_Symbol_SymbolSheet_UserDefLabel_COMMENT);
					pnlHeader.Controls.Add((Label)m_alLabel[0]);
					SetControlLocation();
				}
			}
		}
		/// <summary>
		/// Counts selected rows over the whole sheet, not just the rows on screen.
		/// </summary>
		public int SelectedCount {
			get {
				int cnt = 0;
				for (int i = 0; i < m_alSymbolClass.Count; i++) {
					if (((DisplaySymbol) m_alSymbolClass[i]).IsSelected) {
						cnt++;
					}
				}
				return cnt;
			}
		}
		public int SplitWidth {
			get {
				return m_iWidth;
			}
		}
		#endregion
		#region ユーザーイベント
		/// <summary>
		/// Item-level copy wins when the current item allows it; otherwise row copy needs at least
		/// one selected row. Without a current item, nothing can be copied.
		/// </summary>
		public bool CanCopy() {
			if (Current != null) {
				if (Current.CanCopy()) {
					return true;
				}
				return CanSymbolCopy();
			}
			return false;
		}
		public bool CanSymbolCopy() {
				for (int j = 0; j < m_alSymbolClass.Count; j++) {
					if (((DisplaySymbol) m_alSymbolClass[j]).IsSelected) {
						return true;
					}
				}
				return false;
		}
		public bool CanCut() {
			if (Current != null) {
				if (Current.CanCut()) {
					return true;
				}
				return this.CanSymbolCut;
			}
			return false;
		}
		/// <summary>
		/// Row cut is refused for sheets with either of the two MadeFromFlag values checked.
		/// Otherwise it needs rows that are both deletable and copyable.
		/// </summary>
		public bool CanSymbolCut {
			get {
				if (this.m_db.MadeFrom == (int)MadeFromFlag.FROM_PROPB) {
					return false;
				}
				if (this.m_db.MadeFrom == (int)MadeFromFlag.FROM_XG5000) {
					return false;
				}
				if (this.CanDelete()) {
					if (this.CanSymbolCopy()) {
						return true;
					}
				}
				return false;
			}
		}
		/// <summary>
		/// Row paste needs an editable sheet, symbol data on the clipboard and a current row. When
		/// more than one row is selected, they must also be deletable, because SymbolPaste deletes
		/// them first.
		/// </summary>
		public bool CanSymbolPaste(bool bShowDialog) {
			if (this.m_db.MadeFrom == (int)MadeFromFlag.FROM_PROPB) {
				return false;
			}
			if (this.m_db.MadeFrom == (int)MadeFromFlag.FROM_XG5000) {
				return false;
			}
			if (CopyManager.CheckClipboard() != ClipDataType.Symbol) {
				return false;
			}
			DisplaySymbol ds = CurrentSymbol();
			if (ds == null) {
				return false;
			}
			T_Symbol ccm = ds.GetParentGroupSymbol();
			if (this.SelectedCount > 1) {
				if (!(CanDelete())){
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Item-level undo comes first; otherwise the table's undo history decides. CanRedo follows
		/// the same order.
		/// </summary>
		public bool CanUndo() {
			if (Current != null) {
				if (Current.CanUndo()) {
					return true;
				}
			}
			return TableManager.NPJTables.CanUndo();
		}
		public bool CanRedo() {
			if (Current != null) {
				if (Current.CanRedo()) {
					return true;
				}
			}
			return TableManager.NPJTables.CanRedo();
		}
		/// <summary>
		/// Deleting needs an editable sheet and at least one selected row.
		/// </summary>
		public bool CanDelete() {
			if (this.m_db.MadeFrom == (int)MadeFromFlag.FROM_PROPB) {
				return false;
			}
			if (this.m_db.MadeFrom == (int)MadeFromFlag.FROM_XG5000) {
				return false;
			}
			bool bCheckFlag = false;
			for (int i = 0; i < m_alSymbolClass.Count; i++) {
				if (((DisplaySymbol) m_alSymbolClass[i]).IsSelected) {
					bCheckFlag = true;
				}
			}
			if (bCheckFlag) {
				return true;
			}
			return false;
		}
		public bool CanEdit() {
			if (this.m_db.MadeFrom == (int)MadeFromFlag.FROM_PROPB) {
				return false;
			}
			if (this.m_db.MadeFrom == (int)MadeFromFlag.FROM_XG5000) {
				return false;
			}
			bool bCheckFlag = false;
			for (int i = 0; i < m_alSymbolClass.Count; i++) {
				if (((DisplaySymbol) m_alSymbolClass[i]).IsSelected) {
					bCheckFlag = true;
				}
			}
			if (bCheckFlag) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// Inserting needs an editable sheet and a current row. SymbolSheetDataManager then checks
		/// the row limit and may show a message.
		/// </summary>
		public bool CanInsert(bool show_msg_dialog) {
			if (this.m_db.MadeFrom == (int)MadeFromFlag.FROM_PROPB) {
				return false;
			}
			if (this.m_db.MadeFrom == (int)MadeFromFlag.FROM_XG5000) {
				return false;
			}
			DisplaySymbol ds = CurrentSymbol();
			if (ds == null) {
				return false;
			}
			return SymbolSheetDataManager.CheckMaxSymbolLine(m_alSymbolClass,show_msg_dialog,
				SMK.INSERT);
		}
		
		public bool CanGrouping() {
			SymbolGroupingManager sgm = new SymbolGroupingManager(m_db, m_alSymbolClass);
			return sgm.CanGroup(false);
		}
		public bool CanNesting {
			get {				
				SymbolGroupingManager sgm=new SymbolGroupingManager(m_db,m_alSymbolClass);
				return sgm.CanNest();
			}
		}
		public bool CanSelectCombine {
			get {
				SymbolGroupingManager sgm=new SymbolGroupingManager(m_db,m_alSymbolClass);
				return sgm.CanSelectCombine();
			}
		}
		public bool CanDimention {
			get {
				SymbolGroupingManager sgm=new SymbolGroupingManager(m_db,m_alSymbolClass);
				SectionInfo si = sgm.GetSectionInfo();
				return si.IsContinuation;
			}
		}
		/// <summary>
		/// Sets the first flag on AREA_START and clears it on AREA_END, sets the second on
		/// BLOCK_START and clears it on BLOCK_END. Any other attribute leaves both flags as they
		/// are.
		/// </summary>
		private void SetCurrentGroupLevel(DisplaySymbol target,ref bool bOneLevel, ref bool bTwoLevel) {
			switch (target.Attribute) {
				case T_Symbol.AREA_START:
					bOneLevel = true;
					break;
				case T_Symbol.AREA_END:
					bOneLevel = false;
					break;
				case T_Symbol.BLOCK_START:
					bTwoLevel = true;
					break;
				case T_Symbol.BLOCK_END:
					bTwoLevel = false;
					break;
			}
		}		
		/// <summary>
		/// Release needs an editable sheet and a current item that is a group start; otherwise a
		/// message is shown when asked for.
		/// </summary>
		public bool CanGroupRelease(bool bShowMessage) {
			if (this.m_db.MadeFrom == (int)MadeFromFlag.FROM_PROPB) {
				return false;
			}
			if (this.m_db.MadeFrom == (int)MadeFromFlag.FROM_XG5000) {
				return false;
			}
			if (Current != null) {
				if (Current.Symbol.IsLevel1Start || Current.Symbol.IsLevel2Start) {
					return true;
				}
			}
			if (bShowMessage) {
				MessageManager.InformationMessage(MMK.SYMBOL_GROUPRELEASE, MMK.NOT_SELECTED_GROUP_START);
			}
			return false;
		}
		/// <summary>
		/// Only rows that have an item on screen are checked for a selected group start.
		/// </summary>
		public bool CanHeader() {
			bool bFound = false;					
			for (int i = 0;i < m_alSymbolItems.Count;i ++) {
				DisplaySymbol ds = ((SymbolItem)m_alSymbolItems[i]).Symbol;
				if (ds.IsSelected) {
					if (ds.IsLevel2Start || ds.IsLevel1Start) {
						bFound = true;
						break;
					}
				}
			}
			if (bFound) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// 配線基板生成から、作成されたシンボルであるかどうか
		/// </summary>
		/// <returns>作成されたシンボルならば、【true】</returns>
		public bool CanReadWriteMethod() {
			// True if any selected row has a name, a device or a non-dummy data type. Unlike
			// CanDDE, group start and end rows count.
			bool bFound = false;					
			for (int i = 0;i < m_alSymbolClass.Count;i ++) {				
				if (((DisplaySymbol)m_alSymbolClass[i]).IsSelected) {
					DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
					if (ds.SymbolName != "" || ds.Device != "" || 
						ds.DataType != DataTypeNumber.DUMMY) {
						bFound = true;
					}
				}
			}
			if (bFound) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// グループの始め、終わり以外で、選択されたシンボルが
		/// デバイス名やシンボル名がユーザーが指定したものならば、DDEを実践することが
		/// できる。
		/// グループの始めと終わりの場合は、デバイスとシンボルを含む子シンボルが存在しても
		/// 許可できないため
		/// </summary>
		/// <returns></returns>
		public bool CanDDE() {
			bool bFound = false;					
			for (int i = 0;i < m_alSymbolClass.Count;i ++) {				
				if (((DisplaySymbol)m_alSymbolClass[i]).IsSelected && !((DisplaySymbol)m_alSymbolClass[i]).IsGroupEdge) {					
					DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
					if (ds.SymbolName != "" || ds.Device != "" || 
						ds.DataType != DataTypeNumber.DUMMY) {
						bFound = true;
					}
				}
			}
			if (bFound) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// The new state is pushed to every existing item; items created later take it in
		/// CreateSymbolItem.
		/// </summary>
		public bool ToolTipActive {
			get {
				return tt.Active;
			}
			set {
				tt.Active = value;
				for (int i=0;i < m_alSymbolItems.Count;i ++) {
					((SymbolItem)m_alSymbolItems[i]).ToolTipActive = value;
				}
			}
		}
		#endregion
		#region 独自メソッド
		/// <summary>
		/// First row flagged current across the whole sheet, or null.
		/// </summary>
		private DisplaySymbol CurrentSymbol() {
			foreach (DisplaySymbol ds in m_alSymbolClass) {
				if (ds.IsCurrent) {
					return ds;
				}
			}
			return null;
		}
		/// <summary>
		/// First selected row in sheet order, or null; the DisplaySymbol created first is only a
		/// placeholder that the loop overwrites.
		/// </summary>
		private DisplaySymbol GetSelectedHead() {
			DisplaySymbol ds = new DisplaySymbol();
			for (int i = 0; i < m_alSymbolClass.Count; i++) {
				ds = (DisplaySymbol) m_alSymbolClass[i];
				if (ds.IsSelected) {
					return ds;
				}
			}
			return null;
		}
		/// <summary>
		/// Index of the first current row, or -1 when no row is current.
		/// </summary>
		private int CurrentSymbolIndex {
			get {
				for (int i = 0;i < m_alSymbolClass.Count;i++) {
					if (((DisplaySymbol)m_alSymbolClass[i]).IsCurrent) {
						return i;
					}
				}
				return -1;
			}
		}
		/// <summary>
		/// Selects rows in sheet order, skipping group-end rows, and stops once
		/// DisplaySymbol.MAX_SYMBOLITEM_COUNT rows are selected. That limit is a different field
		/// from this class's MAX_SYMBOLITEM_COUNT.
		/// </summary>
		public void AllItemsSelect() {
			DisposeSymbolItemLine();
			int count = 0;
			foreach (DisplaySymbol dsym in m_alSymbolClass) {
				if ((!dsym.IsLevel1End) &&
					(!dsym.IsLevel2End)) {
					dsym.IsSelected = true;
					count++;
					if (count == DisplaySymbol.MAX_SYMBOLITEM_COUNT) {
						break;
					}
				}
			}
			SymbolItemResumeBinding();
		}
		/// <summary>
		/// Item-level copy wins; otherwise the selected rows are copied.
		/// </summary>
		public void Copy() {			
			if (CanCopy()) {
				if (Current.CanCopy()) {
					Current.Copy();
				} else {
					if (CanSymbolCopy()) {
						SymbolCopy();
					}
				}
			}
		}
		/// <summary>
		/// The sheet's user field names are passed along, split on commas, so the clipboard carries
		/// the user columns. SymbolCopyManager picks the rows for the selected section; if it
		/// returns none, a message is shown instead.
		/// </summary>
		public void SymbolCopy() {
			DisposeSymbolItemLine();
			string[] alUserDefs = new string[0];
			if (m_db.UserFieldCount > 0) {
				alUserDefs = m_db.UserFieldName.Split(',');
			}
			SymbolCopyManager sc = new SymbolCopyManager(m_alSymbolClass);
			ArrayList checkArray = sc.ClipBoardInSymbolArray(sc.GetSectionInfo());
			if (checkArray.Count > 0) {
				DataRow[] rows = new DataRow[checkArray.Count];
				for (int i = 0;i < rows.Length;i++) {
					rows[i] = ((DisplaySymbol)checkArray[i]).Row;
				}
				SymbolManager.SymbolCopy(rows, alUserDefs);
			}
			else {
				MessageManager.InformationMessage(MMK.SYMBOL_COPY, MMK.SYMBOL_NOT_SELECTED);
			}
		}
		/// <summary>
		/// Item-level cut wins; otherwise the selected rows are cut.
		/// </summary>
		public void Cut() {
			if (CanCut()) {
				if (Current.CanCut()) {
					Current.Cut();
				}
				else {
					SymbolCut();
				}
			}
		}
		/// <summary>
		/// A row cut is a copy followed by a delete, both done only after the delete confirmation
		/// is accepted.
		/// </summary>
		public void SymbolCut() {
			DisposeSymbolItemLine(); //2004.7.9
			if (CanSymbolCut) {
				if (DeleteMessage()) {
					SymbolCopy();
					Delete();
				}
			} else {
				MessageManager.InformationMessage(MMK.SYMBOL_CUT, MMK.CANNOT_SYMBOL_CUT);
			}
		}
		/// <summary>
		/// Row paste is checked first; otherwise the current item decides whether it can paste into
		/// its own fields.
		/// </summary>
		public bool CanPaste() {
			if (this.Current != null) {
				if (CanSymbolPaste(false)) {
					return true;
				}
				//Addressに対して貼り付け
				return this.Current.CanPaste();
			}
			return false;
		}
		/// <summary>
		/// Symbol data on the clipboard goes to row paste; anything else is pasted into the current
		/// item.
		/// </summary>
		public void Paste() {			
			if (CopyManager.CheckClipboard() == ClipDataType.Symbol) {
				SymbolPaste();
				return;
			}

			Current.Paste();
		}
		/// <summary>
		/// Pastes clipboard rows at the first selected row, or at the current row when nothing is
		/// selected. Several selected rows are confirmed and deleted first. The paste,
		/// recalculation and overflow check all share one PackStart/PackEnd bracket, so a failure
		/// or an overflow is rolled back with Undo(false).
		/// </summary>
		public void SymbolPaste() {
			DisposeSymbolItemLine(); //2004.7.9
			if (CanSymbolPaste(true)) {				
				int primitive_ind = 0;
				DisplaySymbol dsp = GetSelectedHead();
				if (dsp != null) {
					primitive_ind = dsp.GetDisplayIndex();
				} else {
					primitive_ind = CurrentSymbol().GetDisplayIndex();
				}
				bool go_on_copy = true;
				bool pack_depend = false; //2005.12.26
				// The delete reuses the bracket opened here (Delete(false)), and pack_depend
				// records that so the bracket is not opened a second time.
				if (this.SelectedCount > 1) {
					if (DeleteMessage()) {
						TableManager.NPJTables.PackStart();
						Delete(false);
						// The delete can shorten the list, so the anchor is clamped to the last
						// row. With 50 rows, anchor 48 and 5 rows deleted, 45 rows remain and the
						// anchor becomes 44.
						if (m_alSymbolClass.Count <= primitive_ind) {
							primitive_ind = m_alSymbolClass.Count-1;
						}
						pack_depend = true; //2005.12.26
					} else {
						go_on_copy = false;
					}
				}
				//2005.9.29 貼り付け箇所の周辺処理が行われていない & grouping処理が行われていない
				if (go_on_copy) {
					if (!pack_depend) { //2005.12.26
						TableManager.NPJTables.PackStart();
					}
					SymbolCopyManager sc = new SymbolCopyManager(m_alSymbolClass);
					if (!sc.SymbolPaste(m_db.SymbolSheetID,primitive_ind)) {
						// When PackEnd returns true, Undo(false) rolls back what the failed paste
						// wrote.
						if (TableManager.NPJTables.PackEnd()) {
							TableManager.NPJTables.Undo(false);
						}
						ItemReset();
						SymbolItemResumeBind();
						return;
					}
					ItemReset(true);
					// Marks as many rows selected as the clipboard held, starting at the current
					// row and skipping group-end rows. With 3 clipboard rows and rows symbol,
					// group end, symbol, symbol from the current row, the three symbols are
					// selected.
					int cbsn = sc.GetClipBoardShowLine();
					SymbolItem top_item = Current;
					int number_synbol = 0;					
					if (top_item != null) {
						DisplaySymbol sthTop = top_item.Symbol;
						for (int i = sthTop.GetDisplayIndex();i < m_alSymbolClass.Count;i++) {
							DisplaySymbol ds=(DisplaySymbol)m_alSymbolClass[i];
							if ((!(ds.IsLevel1End))&&(!(ds.IsLevel2End))) {
								ds.IsSelected=true;
								number_synbol++;
								if (number_synbol==cbsn) {
									break;
								}
							}
						}
					}					
					SymbolCalcOperation ssc1 =
						new SymbolCalcOperation(this.m_alSymbolClass);
					// Recalculation starts at the anchor plus 2, the same +2 offset this class
					// adds whenever it passes a display index to the table layer.
					ssc1.AllCalcOperation(primitive_ind+2);
					ItemReset();
					APSTManager.IsChanged = true;
					bool undoAvaiable = TableManager.NPJTables.PackEnd();
					// If the paste pushed symbol data past the sheet's limit, a message is shown
					// and the whole bracket is undone.
					if (SymbolSheetDataManager.IsThereSymbolDataInOverZone(m_alSymbolClass)) {
						MessageManager.InformationMessage(MMK.SYMBOL_GROUPING, 
							MMK.EXCEEDED_NUMBER_OF_SYMBOL_SHEET);
						if (undoAvaiable) {
							TableManager.NPJTables.Undo(false);
						}
						ItemReset();
					}					
					SymbolItemResumeBind();
				}
			} else {
				MessageManager.InformationMessage(MMK.SYMBOL_PASTE, MMK.CANNOT_SYMBOL_PASTE);
			}
		}
		/// <summary>
		/// Item-level undo wins. A table undo can remove the sheet itself, so the sheet row is
		/// looked up again by ID. If it is gone, the parent's menu box is reset; otherwise name
		/// colors are cleared and the items reloaded, with expand state verified between two
		/// resets.
		/// </summary>
		public void Undo() {
			if (CanUndo()) {
				if ((Current != null) && Current.CanUndo()) {
					Current.Undo();
				}
				else {
					int symbol_sheet_id = this.m_db.SymbolSheetID;
					TableManager.NPJTables.Undo();
					
					T_SymbolSheet t_ss = new T_SymbolSheet();
					t_ss.SetRow(symbol_sheet_id);
					if (t_ss.Row == null) {
						((SymbolMain)Parent.Parent).ChildMenuBox.AfterUndoReset();						
					} else {						
						ClearNameColorInItem();						
						ItemReset();				
						SymbolExpandVisibleManager evm = new SymbolExpandVisibleManager(m_alSymbolClass);
						evm.ExpandVerify();
						ItemReset();
					}
				}
			}
		}
		/// <summary>
		/// Mirror of Undo for redo, with the same check that the sheet row still exists afterwards.
		/// </summary>
		public void Redo() {
			if (CanRedo()) {
				if ((Current != null) && Current.CanRedo()) {
					Current.Redo();
				} else {
					int symbol_sheet_id = this.m_db.SymbolSheetID;
					TableManager.NPJTables.Redo();
					T_SymbolSheet t_ss = new T_SymbolSheet();
					t_ss.SetRow(symbol_sheet_id);

					if (t_ss.Row == null) {
						((SymbolMain)Parent.Parent).ChildMenuBox.AfterUndoReset();
					} else {
						ClearNameColorInItem();						
						ItemReset();				
						SymbolExpandVisibleManager evm = new SymbolExpandVisibleManager(m_alSymbolClass);
						evm.ExpandVerify();
						ItemReset();
					}
				}
			}
		}
		/// <summary>
		/// Deletes the selected rows after confirmation, or shows a message when nothing can be
		/// deleted.
		/// </summary>
		public void SymbolDelete() {			
			if (CanDelete()) {
				if (DeleteMessage()) {
					Delete();
				}
			} else {
				MessageManager.InformationMessage(MMK.SYMBOL_DELETE, MMK.CANNOT_SYMBOL_DELETE);
			}
		}
		/// <summary>
		/// Inserts a row at the current row when CanInsert allows it, then disposes parked items.
		/// </summary>
		public void Insert() {
			if (CanInsert(true)) {
				InsertOpertion();
				DisposeSymbolItemLine();
			} else {
				return;
			}
		}
		/// <summary>
		/// Inserts a row at the first current row inside one bracket. Every row is given the
		/// sheet's user-field count, then the items are reset with focus on the row now at the old
		/// number, which is the inserted row.
		/// </summary>
		private void InsertOpertion() {
			if (m_db.Row != null) {
				for (int i = 0; i < m_alSymbolClass.Count; i++) {
					DisplaySymbol ds = (DisplaySymbol) m_alSymbolClass[i];
					if (ds.IsCurrent) {
						TableManager.NPJTables.PackStart();
						int number_in_sheet = ds.NumberInSheet;
						ds.SymbolInsert();
						for (int inserter = 0;inserter < m_alSymbolClass.Count; inserter++) {
							if (((DisplaySymbol)m_alSymbolClass[inserter]).UserDefCount != UserDefCount) {
								((DisplaySymbol)m_alSymbolClass[inserter]).UserDefCount = UserDefCount;
							}
						}
						ItemReset(false,number_in_sheet);
						TableManager.NPJTables.PackEnd();								
						APSTManager.IsChanged = true;
						return;
					}
				}
			}
		}
		/// <summary>
		/// Edits an existing group from its start row's item. The dialog is prefilled with name,
		/// color and array settings, depending on whether the row is a level-one or level-two
		/// start. On OK the start and end rows and the inner group edges are updated, and the rows
		/// below the group end are recalculated inside one bracket.
		/// </summary>
		public void EditGrouping(object sender,EventArgs e) {
			SymbolItem si;
			si = (SymbolItem) sender;
			DisplaySymbol ds = new DisplaySymbol(m_alSymbolClass);
			GroupingDialog gd = new GroupingDialog();
			try {
				gd.SymbolSheetID = si.Symbol.SymbolSheetID;
				gd.GroupName = si.Symbol.SymbolName;
				SymbolGroupingManager sgm = new SymbolGroupingManager(m_db,m_alSymbolClass);
				if (si.Symbol.IsLevel1Start) {					
					SectionInfo si_info = sgm.GetInGroupSectionInfo(si.Symbol);
					gd.DimensionCountString = si.Symbol.DeviceCountEnd;
					gd.CanDimensional = si_info.IsContinuation;
					gd.IsDimensional = si.Symbol.IsLevel1DimentionArrayStart;
					CursorStateInfo cs_info = ((SymbolConditionAnalyzer)sgm).GetCursorState(si.Symbol);
					// Inside both group levels, whether the array setting is fixed comes from the
					// enclosing level-two start row.
					if (cs_info.State == CursorState.in_1_2) {
						CursorStateInfo needEdgeState =
							((SymbolSectionInfoAnalyzer)sgm).GetStartEdge(cs_info);
						gd.ConstDimention = ((DisplaySymbol)(m_alSymbolClass[needEdgeState.Index])).IsLevel2DimentionArrayStart;
					} else {
						gd.ConstDimention = false;
					}
				} else if (si.Symbol.IsLevel2Start) {					
					SectionInfo si_info = sgm.GetInGroupSectionInfo(si.Symbol);
					gd.CanDimensional = (si_info.IsBitSeriesCondition)||
						(((SymbolSectionInfoAnalyzer)sgm).IsTrueWordSeriesCondtion(si_info));					
					if (si.Symbol.IsLevel2DimentionArrayStart) {
						gd.IsDimensional = true;
						gd.DimensionCountString = si.Symbol.DeviceCountEnd;
					} else {
						gd.IsDimensional = false;
					}					
				} else {
					gd.CanDimensional = false;
				}
				gd.ToolTipActive = this.ToolTipActive;
				gd.GroupColor = si.Symbol.DisplayColor;
				gd.IsEditMode = true;
				gd.IsMadeFromPROPBorGLCSymbolSheet = this.m_db.IsMadeFormPROPBorGLCSheet;
				gd.ShowDialog(this);
				if (gd.DialogResult == DialogResult.OK) {
					TableManager.NPJTables.PackStart();
					DisplaySymbol tar = si.Symbol;
					tar.SymbolName = gd.GroupName;
					tar.DeviceNumberText = gd.DimensionCountString;
					tar.DisplayColor = gd.GroupColor;
					DisplaySymbol pair = (DisplaySymbol)((SymbolSectionInfoAnalyzer)sgm).GetPairGroupEnd(tar);
					
					short default_property = si.Symbol.Property;
					
					
					// With ConstDimention the Property is left as it is. Otherwise the first child
					// row decides: word gives WORD_ARRAY, bit gives BIT_ARRAY, and any other type
					// leaves it unchanged.
					if (gd.IsDimensional) {
						if (gd.ConstDimention) {
							//ワードかビットかを指定Dで決める
						} else {
							//子シンボルのタイプによって決める。
							DisplaySymbol cds = tar.GetChildDisplaySymbol();
							if (cds.IsWordSymbol) {
								default_property = (short)DeviceAssignMent.WORD_ARRAY;
								tar.Property = (short)DeviceAssignMent.WORD_ARRAY;
								pair.Property = (short)DeviceAssignMent.WORD_ARRAY;
							} else if (cds.IsBitType) {								
								default_property = (short)DeviceAssignMent.BIT_ARRAY;
								tar.Property = (short)DeviceAssignMent.BIT_ARRAY;								
								pair.Property = (short)DeviceAssignMent.BIT_ARRAY;
							}
						}
						SectionInfo sectionInfo = sgm.GetInGroupSectionInfo(si.Symbol);
						foreach (DisplaySymbol dsd in sectionInfo.LevelOneStartArray) {
							if (dsd.Property != default_property) {
								dsd.Property = default_property;
							}
							// A level-one start with a zero device count gets "1".
							if (dsd.DeviceCount == 0) {
								dsd.DeviceCountEnd = "1";
							}
						}
						foreach (DisplaySymbol dsd1 in sectionInfo.LevelOneEndArray) {
							if (dsd1.Property != default_property) {
								dsd1.Property = default_property;
							}
						}
					} else {
						// A group that is not an array has its start and end Property reset to
						// DEFAULT.
						tar.Property = (short)DeviceAssignMent.DEFAULT;
						pair.Property = (short)DeviceAssignMent.DEFAULT;
					}
					SymbolCalcOperation ssc1 =
						new SymbolCalcOperation(this.m_alSymbolClass);
					ssc1.EqUnderCalcOperation(pair.NumberInSheet);
					TableManager.NPJTables.PackEnd();
					APSTManager.IsChanged = true;
					SymbolSheetDisplayUpdateManager ssdUpdate = new SymbolSheetDisplayUpdateManager(m_alSymbolItems, m_alSymbolClass);
					ssdUpdate.FromResumeDataBind(si);
				}
			} finally {
				gd.Dispose();
			}
		}
		/// <summary>
		/// Appends every row that has a name, a non-dummy data type, a device, or is a group start
		/// or end; symList is not cleared first.
		/// </summary>
		public void GetSymbols(ArrayList symList) {
			for (int i = 0; i < m_alSymbolClass.Count; i++) {
				DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
				if ((ds.SymbolName != "") || ds.DataType != DataTypeNumber.DUMMY || 
					ds.Device != "" || ds.IsGroupEdge) {
					symList.Add(ds);
				}
			}
		}

		/// <summary>
		/// Wraps the selection in a new group. At level 1 an AREA_START/AREA_END pair goes around
		/// the selected section. At level 2 a BLOCK_START/BLOCK_END pair goes around the enclosing
		/// outer section. Both go through the grouping dialog and one PackStart/PackEnd bracket.
		/// </summary>
		private void NestOpertaion(SymbolGroupingManager sgm) {

			SectionInfo si = sgm.GetSectionInfo();
			int new_group_level = sgm.GetNewGorupLevel(si);
			//Flatの場合は、第一グループとして追加する
			#region Flat
			if (new_group_level == 1) {				
				GroupingDialog gd = new GroupingDialog();
				gd.SymbolSheetID = m_db.SymbolSheetID;
				gd.GroupName = T_Symbol.GetDefaultName("Group");
				gd.CanDimensional = si.IsContinuation;
				gd.ToolTipActive = this.ToolTipActive;
				gd.ShowDialog(this);
				if (gd.DialogResult == DialogResult.OK) {
					// Table positions are display index plus 2. The end gets 2 more because the
					// start row is inserted first and the end goes after the last selected row. A
					// section on indices 10 to 14 gives a start at 12 and an end at 18.
					int start_sheet_id = si.start_info.Index+2;
					int end_sheet_id = si.end_info.Index+2+1+1;
					TableManager.NPJTables.PackStart();
					
					DisplaySymbol dss = new DisplaySymbol(m_alSymbolClass);					
					dss.Row = T_Symbol.Insert(m_db.SymbolSheetID,start_sheet_id);
					m_alSymbolClass.Insert(dss.GetDisplayIndex(),dss);
					dss.Attribute = T_Symbol.AREA_START;
					dss.SymbolName = gd.GroupName;
					dss.DeviceNumberText = gd.DimensionCountString;										
					// A dimension count other than "0" makes the group an array: BIT_ARRAY for a
					// bit series, WORD_ARRAY otherwise.
					if (gd.DimensionCountString != "0") {						
						if (si.IsBitSeriesCondition) {
							dss.Property = (short)(DeviceAssignMent.BIT_ARRAY);
						} else {							
							dss.Property = (short)(DeviceAssignMent.WORD_ARRAY);
						}
					}
					dss.DisplayColor = gd.GroupColor;
					DisplaySymbol dss_end = new DisplaySymbol(m_alSymbolClass);
					dss_end.Row = T_Symbol.Insert(m_db.SymbolSheetID,end_sheet_id);
					dss_end.Attribute = T_Symbol.AREA_END;
					dss_end.Property = dss.Property;					
					//2006.1.9
					if (dss.SymbolCount > 0) {
						m_alSymbolClass.Insert(dss_end.GetDisplayIndex(),dss_end);
						SymbolCalcOperation ssc1 = new SymbolCalcOperation(m_alSymbolClass);
						ssc1.UnderCalcOperation(dss_end.NumberInSheet);
					}
					TableManager.NPJTables.PackEnd();					
					APSTManager.IsChanged = true;
					ItemReset();
				}
				gd.Dispose();
			#endregion
			#region Nest
			} else if (new_group_level == 2) {
				si = ((SymbolSectionInfoAnalyzer)sgm).GetOuterSectionInfo(si);
				GroupingDialog gd = new GroupingDialog();
				gd.SymbolSheetID = m_db.SymbolSheetID;
				gd.GroupName = T_Symbol.GetDefaultName("Group");
				gd.CanDimensional = (si.IsBitSeriesCondition)||
					(((SymbolSectionInfoAnalyzer)sgm).IsTrueWordSeriesCondtion(si));
				gd.ToolTipActive = this.ToolTipActive;				
				gd.ShowDialog(this);
				if (gd.DialogResult == DialogResult.OK) {
					int start_sheet_id = ((SymbolSectionInfoAnalyzer)sgm).GetStartEdge(si.start_info).Index+2;
					int end_sheet_id = ((SymbolSectionInfoAnalyzer)sgm).GetEndEdge(si.end_info).Index+2+1+1;
					TableManager.NPJTables.PackStart();
					
					DisplaySymbol dss = new DisplaySymbol(m_alSymbolClass);
					dss.Row = T_Symbol.Insert(m_db.SymbolSheetID, start_sheet_id);
					
					m_alSymbolClass.Insert(dss.GetDisplayIndex(),dss);
					dss.Attribute = T_Symbol.BLOCK_START;
					dss.SymbolName = gd.GroupName;
					dss.DeviceNumberText = gd.DimensionCountString;										
					if (gd.DimensionCountString != "0") {
						if (si.IsBitSeriesCondition) {							
							dss.Property = (short)(DeviceAssignMent.BIT_ARRAY);
							// For a bit array, inner level-one starts become BIT_ARRAY with count
							// "1", and inner ends that are neither array kind become BIT_ARRAY.
							foreach (DisplaySymbol ds in si.LevelOneStartArray) {
								if (ds.Property != (int)DeviceAssignMent.BIT_ARRAY) {
									ds.Property = (short)DeviceAssignMent.BIT_ARRAY;
									ds.DeviceCountEnd = "1";
								}
							}
							foreach (DisplaySymbol ds in si.LevelOneEndArray) {
								if ((ds.Property != (int)DeviceAssignMent.WORD_ARRAY)&&
									(ds.Property != (int)DeviceAssignMent.BIT_ARRAY)) {
									ds.Property = (short)DeviceAssignMent.BIT_ARRAY;
								}
							}
						} else {
							// For a word array, inner level-one starts that are not word type
							// become WORD_ARRAY with count "1", and inner ends not already word
							// get WORD_ARRAY.
							dss.Property = (short)(DeviceAssignMent.WORD_ARRAY);
							foreach (DisplaySymbol ds in si.LevelOneStartArray) {
								if (ds.IsWordType == false) {
									ds.Property = (short)DeviceAssignMent.WORD_ARRAY;
									ds.DeviceCountEnd = "1";
								}
							}
							foreach (DisplaySymbol ds in si.LevelOneEndArray) {
								if ((ds.IsWordType == false)&&
									(ds.Property != (int)DeviceAssignMent.WORD_ARRAY)
									) {
									ds.Property = (short)DeviceAssignMent.WORD_ARRAY;
								}
							}
						}
					}
					dss.DisplayColor = gd.GroupColor;
					DisplaySymbol dss_end = new DisplaySymbol(m_alSymbolClass);
					dss_end.Row = T_Symbol.Insert(m_db.SymbolSheetID,end_sheet_id);
					dss_end.Attribute = T_Symbol.BLOCK_END;
					dss_end.Property = dss.Property;
					
					//2006.1.9
					if (dss.SymbolCount > 0) {
						m_alSymbolClass.Insert(dss_end.GetDisplayIndex(),dss_end);
						SymbolCalcOperation ssc1 = new SymbolCalcOperation(m_alSymbolClass);
						ssc1.UnderCalcOperation(dss_end.NumberInSheet);					
					}
					TableManager.NPJTables.PackEnd();
					APSTManager.IsChanged = true;
					ItemReset();
				}
			}
			#endregion
		}

		/// <summary>
		/// Merges several groups of the same level into one. The dialog lists the groups' start
		/// rows and the user picks whose name, color, expand state and array setting survive. The
		/// first start and last end of the section are kept and the other starts and ends are
		/// deleted. The sheet is packed and reloaded and the rows recalculated, all in one bracket.
		/// </summary>
		private void SelectCombine(SymbolGroupingManager sgm) {
			SectionInfo section = sgm.GetSectionInfo();
			SectionInfo select_section = null;
			GroupCombineDialog gc = new GroupCombineDialog();
			int select_combine_level = sgm.SelectCombineLevel();
			switch (select_combine_level) {
				case 1:
					// At level 1 a section edge that sits inside a group is moved to that group's
					// inner edge first.
					CursorStateInfo copy_start = section.start_info.ToCopy();
					CursorStateInfo copy_end = section.end_info.ToCopy();
					if ((section.start_info.State == CursorState.in_1_2)||
						(section.start_info.State == CursorState.in_1)) {																				
						copy_start = ((SymbolSectionInfoAnalyzer)sgm).GetInnerStartEdge(copy_start);
					}
					if ((section.end_info.State == CursorState.in_1_2)||
						(section.end_info.State == CursorState.in_1)) {
						copy_end = ((SymbolSectionInfoAnalyzer)sgm).GetInnerEndEdge(copy_end);
					}
					select_section = ((SymbolSectionInfoAnalyzer)sgm).GetSectionInfo(copy_start,copy_end);
					break;
				case 2:
					select_section = ((SymbolSectionInfoAnalyzer)sgm).GetOuterSectionInfo(section);
					break;
				default:
					return;
			};
			for (int i = select_section.start_info.Index; i <= select_section.end_info.Index;i++) {
				DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
				if ((select_combine_level == 1)&&(ds.IsLevel1Start)) {
					gc.AddGroup(ds.SymbolName, ds.SymbolID);
				} else if ((select_combine_level == 2)&&(ds.IsLevel2Start)) {
					gc.AddGroup(ds.SymbolName, ds.SymbolID);
				}
			}
			gc.ShowDialog(this);
			if (gc.DialogResult == DialogResult.OK) {
				TableManager.NPJTables.PackStart();
				DisplaySymbol dss = null;
				foreach (DisplaySymbol ds in m_alSymbolClass) {
					// Finds the row the user picked in the dialog by SymbolID.
					if (ds.SymbolID == gc.SelectedSymbolID) {
						dss = ds;
						break;
					}
				}
				switch (select_combine_level) {
					case 1:
						((DisplaySymbol)select_section.LevelOneStartArray[0]).SymbolName =
							dss.SymbolName;
						// A continuous section takes the chosen group's Property and count;
						// otherwise the merged group falls back to DEFAULT with count "0".
						if (select_section.IsContinuation) {
							((DisplaySymbol)select_section.LevelOneStartArray[0]).Property =
								dss.Property;
							((DisplaySymbol)select_section.LevelOneEndArray[
								select_section.LevelOneEndArray.Count - 1]).Property =
								dss.Property;
							((DisplaySymbol)select_section.LevelOneStartArray[0]).DeviceCountEnd =
								dss.DeviceCountEnd;
						} else {
							((DisplaySymbol)select_section.LevelOneStartArray[0]).Property =
								(short)DeviceAssignMent.DEFAULT;
							((DisplaySymbol)select_section.LevelOneEndArray[
								select_section.LevelOneEndArray.Count - 1]).Property =
								(short)DeviceAssignMent.DEFAULT;
							((DisplaySymbol)select_section.LevelOneStartArray[0]).DeviceCountEnd =
								"0";
						}
						((DisplaySymbol)select_section.LevelOneStartArray[0]).DisplayColor =
							dss.DisplayColor;
						((DisplaySymbol)select_section.LevelOneStartArray[0]).IsExpand =
							dss.IsExpand;
						// Every other start row and every end row except the last are deleted, and
						// the change is accepted after each delete.
						for (int i=1; i < select_section.LevelOneStartArray.Count;i++) {
							((DisplaySymbol)select_section.LevelOneStartArray[i]).Delete();
							TableManager.NPJTables.Symbol.AcceptChanges();
						}
						for (int i=0; i < select_section.LevelOneEndArray.Count - 1;i++) {
							((DisplaySymbol)select_section.LevelOneEndArray[i]).Delete();
							TableManager.NPJTables.Symbol.AcceptChanges();
						}
						break;
					case 2:
						((DisplaySymbol)select_section.LevelTwoStartArray[0]).SymbolName =
							dss.SymbolName;
						((DisplaySymbol)select_section.LevelTwoStartArray[0]).DisplayColor =
							dss.DisplayColor;
						if (select_section.IsContinuation) {
							((DisplaySymbol)select_section.LevelTwoStartArray[0]).Property =
								dss.Property;
							((DisplaySymbol)select_section.LevelTwoEndArray[
								select_section.LevelTwoEndArray.Count - 1]).Property =
								dss.Property;
							((DisplaySymbol)select_section.LevelTwoStartArray[0]).DeviceCountEnd =
								dss.DeviceCountEnd;
						} else {
							((DisplaySymbol)select_section.LevelTwoStartArray[0]).Property =
								(short)DeviceAssignMent.DEFAULT;
							((DisplaySymbol)select_section.LevelTwoEndArray[
								select_section.LevelTwoEndArray.Count - 1]).Property =
								(short)DeviceAssignMent.DEFAULT;
							((DisplaySymbol)select_section.LevelTwoStartArray[0]).DeviceCountEnd =
								"0";							
						}
						((DisplaySymbol)select_section.LevelTwoStartArray[0]).IsExpand =
							dss.IsExpand;
						for (int i=1; i < select_section.LevelTwoStartArray.Count;i++) {
							((DisplaySymbol)select_section.LevelTwoStartArray[i]).Delete();
							TableManager.NPJTables.Symbol.AcceptChanges();
						}
						for (int i=0; i < select_section.LevelTwoEndArray.Count - 1;i++) {
							((DisplaySymbol)select_section.LevelTwoEndArray[i]).Delete();
							TableManager.NPJTables.Symbol.AcceptChanges();
						}
						break;
				}
				//グループ化直後では、LevelTwoStartArray等が有効である必要がある
				T_SymbolSheet tSheet = new T_SymbolSheet();
				tSheet.Row = this.Row;
				T_Symbol.Pack(tSheet.SymbolSheetID);
				TableManager.NPJTables.Symbol.AcceptChanges();
				SetSymbolArray();
				SymbolCalcOperation ssc1 =
					new SymbolCalcOperation(this.m_alSymbolClass);
				ssc1.AllCalcOperation(select_section.start_info.Index + 2);
				
				SymbolExpandVisibleManager evm = new SymbolExpandVisibleManager(m_alSymbolClass);
				evm.ExpandVerify();
				TableManager.NPJTables.PackEnd();
				APSTManager.IsChanged = true;
				ItemReset();							
			}
			gc.Dispose();
		}
		/// <summary>
		/// Turns the inner group's start and end into BLOCK_START and BLOCK_END and puts a new
		/// AREA_START/AREA_END pair around the section. The new pair becomes an array only when the
		/// dialog asks for it and the section is a bit or word series. In that case the list is
		/// reloaded and the rows under the new start recalculated after the bracket closes.
		/// </summary>
		private void LiftOperation(SymbolGroupingManager sgm) {
			SectionInfo si = sgm.GetSectionInfo();
			SectionInfo informationInCurrentSI = ((SymbolSectionInfoAnalyzer)sgm).GetInnerSectionInfo(sgm.GetSectionInfo());
			GroupingDialog gd = new GroupingDialog();
			gd.SymbolSheetID = m_db.SymbolSheetID;
			gd.GroupName = T_Symbol.GetDefaultName("Group");			
			gd.CanDimensional = sgm.CanNumberLift(si);
			gd.ToolTipActive = this.ToolTipActive;
			gd.ShowDialog(this);
			if (gd.DialogResult == DialogResult.OK) {
				TableManager.NPJTables.PackStart();
				((DisplaySymbol)informationInCurrentSI.LevelOneStartArray[0]).Attribute						
					= T_Symbol.BLOCK_START;
				((DisplaySymbol)informationInCurrentSI.LevelOneEndArray[0]).Attribute								
					= T_Symbol.BLOCK_END;
				((DisplaySymbol)informationInCurrentSI.LevelOneStartArray[0]).SymbolCount = 0;
				int start_sheet_id = si.start_info.Index+2;
				int end_sheet_id = si.end_info.Index+2+1+1;
				DisplaySymbol dss = new DisplaySymbol(m_alSymbolClass);					
					dss.Row = T_Symbol.Insert(m_db.SymbolSheetID,start_sheet_id);						
					dss.Attribute = T_Symbol.AREA_START;
					dss.SymbolName = gd.GroupName;
					dss.DeviceNumberText = gd.DimensionCountString;
					dss.DisplayColor = gd.GroupColor;
					bool straight = false;
					if (gd.IsDimensional) {
						if (si.IsBitSeriesCondition) {							
							dss.Property = (short)(DeviceAssignMent.BIT_ARRAY);
							straight = true;
						} else if (si.IsWordSeriesCondtion) {
							dss.Property = (short)(DeviceAssignMent.WORD_ARRAY);
							straight = true;
						} else {
							dss.Property = (short)(DeviceAssignMent.DEFAULT);
						}
					} else {
						dss.Property = (short)(DeviceAssignMent.DEFAULT);
					}
				DisplaySymbol dss_end = new DisplaySymbol(m_alSymbolClass);
					dss_end.Row = T_Symbol.Insert(m_db.SymbolSheetID,end_sheet_id);
					dss_end.Attribute = T_Symbol.AREA_END;
					dss_end.Property = dss.Property;
				TableManager.NPJTables.PackEnd();
				if (straight) {
					SetSymbolArray();
					dss = (DisplaySymbol)m_alSymbolClass[si.start_info.Index];
					SymbolCalcOperation ssc1= new SymbolCalcOperation(
					m_alSymbolClass);
					ssc1.EqUnderCalcOperation(dss.GetChildDisplaySymbolWithOffSetSymbol());
				}
				APSTManager.IsChanged = true;
				ItemReset();
			}
			gd.Dispose();
		}
		/// <summary>
		/// Merges level-one groups inside a level-two group by moving the first start and last end
		/// so they span the selection. Rows in between are shown or hidden by the start's expand
		/// state, and the rows under it are recalculated. A non-continuous section whose start is a
		/// dimension array is refused with a warning. The finally block closes the bracket even on
		/// that early return.
		/// </summary>
		private void LevelOneCombineInLevelTwoGroup(SymbolGroupingManager sgm,SectionInfo select_sec_info) {
			TableManager.NPJTables.PackStart();//2005.12.22
			try {						
				CursorStateInfo copy_start = select_sec_info.start_info.ToCopy();
				CursorStateInfo copy_end = select_sec_info.end_info.ToCopy();


				// Edges that sit inside both levels are moved to the inner group edge before the
				// section is rebuilt.
				if (select_sec_info.start_info.State==CursorState.in_1_2) {					
					copy_start = ((SymbolSectionInfoAnalyzer)sgm).GetInnerStartEdge(copy_start);
				}
				if (select_sec_info.end_info.State==CursorState.in_1_2) {
					copy_end = ((SymbolSectionInfoAnalyzer)sgm).GetInnerEndEdge(copy_end);
				}
				SectionInfo si = ((SymbolSectionInfoAnalyzer)sgm).GetSectionInfo(copy_start,copy_end);					

				DisplaySymbol tar = (DisplaySymbol)si.LevelOneStartArray[0];
				if (!(si.IsContinuation) && (tar.IsLevel1DimentionArrayStart)) {
					if (tar.IsBitType) {
						MessageManager.WarningMessage(SMK.Grouping, MMK.CANNOT_COMBINE_SYMBOL_IN_BIT_DIMENTION);
					} else {
						MessageManager.WarningMessage(SMK.Grouping, MMK.CANNOT_COMBINE_SYMBOL_IN_WORD_DIMENTION);
					}										
					return;
				}

				((DisplaySymbol)si.LevelOneStartArray[0]).Move(copy_start.Index + 2);
				((DisplaySymbol)si.LevelOneEndArray[si.LevelOneEndArray.Count - 1]).Move(copy_end.Index + 2);
				SetSymbolArray();
				tar = (DisplaySymbol)m_alSymbolClass[copy_start.Index];

				for (int i = copy_start.Index;i < copy_end.Index;i++) {
					if (!(m_alSymbolClass[i].Equals(tar))) {
						((DisplaySymbol)m_alSymbolClass[i]).IsVisible = tar.IsExpand;
					}
				}

				SymbolCalcOperation ssc1= new SymbolCalcOperation(
					m_alSymbolClass);
				ssc1.EqUnderCalcOperation(tar.GetChildDisplaySymbolWithOffSetSymbol());
			} finally {
				TableManager.NPJTables.PackEnd();
			}			
		}
		/// <summary>
		/// Merges level-one groups at the top level the same way: rows between the kept start and
		/// end take the start's expand state as visibility, then the two edges move. The bracket
		/// opens only after the dimension-array check, so a refused merge writes nothing.
		/// </summary>
		private void LevelOneCombine(SymbolGroupingManager sgm,SectionInfo select_sec_info) {
			SectionInfo si =
				((SymbolSectionInfoAnalyzer)sgm).GetInnerSectionInfo(select_sec_info);
			DisplaySymbol CSP = null;
			DisplaySymbol ASP = null;
			CSP = (DisplaySymbol) si.LevelOneStartArray[0];
			ASP = (DisplaySymbol) si.LevelOneEndArray[si.LevelOneEndArray.Count - 1];
			if (CSP.IsLevel1DimentionArrayStart && !(si.IsContinuation)) {
				if (CSP.IsBitType) {
					MessageManager.WarningMessage(SMK.Grouping, MMK.CANNOT_COMBINE_SYMBOL_IN_BIT_DIMENTION);
				} else {
					MessageManager.WarningMessage(SMK.Grouping, MMK.CANNOT_COMBINE_SYMBOL_IN_WORD_DIMENTION);
				}
				return;
			}
			TableManager.NPJTables.PackStart();
			for (int i = si.start_info.Index;i <= si.end_info.Index; i++) {
				//隠してはいけないシンボル
				if (!(m_alSymbolClass[i].Equals(CSP))&&
					!(m_alSymbolClass[i].Equals(ASP))) {
					((DisplaySymbol) m_alSymbolClass[i]).IsVisible = CSP.IsExpand;
				}

			}
			((DisplaySymbol) si.LevelOneStartArray[0]).
				Move(si.start_info.Index + 2);
			((DisplaySymbol)
				si.LevelOneEndArray[si.LevelOneEndArray.Count - 1]).
				Move(si.end_info.Index + 2);
			SetSymbolArray();
			CSP = (DisplaySymbol) m_alSymbolClass[si.start_info.Index];
			SymbolCalcOperation ssc1 =
				new SymbolCalcOperation(this.m_alSymbolClass);
			ssc1.EqUnderCalcOperation(CSP.GetChildDisplaySymbolWithOffSetSymbol());
			TableManager.NPJTables.PackEnd();
		}
		/// <summary>
		/// Merges level-two groups by moving the first BLOCK start and the last BLOCK end to the
		/// section edges. The rows under the new start are recalculated and expand state verified.
		/// It returns without changes when the outer section has no level-two edges, or when a
		/// non-continuous section starts with a dimension array.
		/// </summary>
		private void LevelTwoCombine(SymbolGroupingManager sgm,SectionInfo select_sec_info) {
			SectionInfo si =
				((SymbolSectionInfoAnalyzer)sgm).GetOuterSectionInfo(select_sec_info);
			if (si.LevelTwoStartArray.Count==0||si.LevelTwoEndArray.Count==0) {
				return;
			}
			DisplaySymbol CSP = (DisplaySymbol) si.LevelTwoStartArray[0];
			DisplaySymbol ASP = null;
			if (CSP.IsLevel2DimentionArrayStart && !(si.IsContinuation)) {
				if (CSP.IsBitType) {
					MessageManager.WarningMessage(SMK.Grouping, MMK.CANNOT_COMBINE_SYMBOL_IN_BIT_DIMENTION);
				} else {
					MessageManager.WarningMessage(SMK.Grouping, MMK.CANNOT_COMBINE_SYMBOL_IN_WORD_DIMENTION);
				}
				return;
			}
			TableManager.NPJTables.PackStart();
			CSP = (DisplaySymbol) si.LevelTwoStartArray[0];
			((DisplaySymbol) si.LevelTwoStartArray[0]).
				Move(si.start_info.Index + 2);
			((DisplaySymbol)
				si.LevelTwoEndArray[si.LevelTwoEndArray.Count - 1]).
				Move(si.end_info.Index + 2);
			SetSymbolArray();
			CSP = (DisplaySymbol) m_alSymbolClass[si.start_info.Index];
			SymbolCalcOperation ssc1 =
				new SymbolCalcOperation(this.m_alSymbolClass);
			ssc1.EqUnderCalcOperation(CSP.GetChildDisplaySymbolWithOffSetSymbol());
						
			SymbolExpandVisibleManager evm = new SymbolExpandVisibleManager(m_alSymbolClass);
			evm.ExpandVerify();
			TableManager.NPJTables.PackEnd();
		}
		/// <summary>
		/// Adds an AREA_START/AREA_END pair around the selection inside an existing group. The
		/// array kind comes from the enclosing array's type when the start edge is inside one;
		/// otherwise from whether the section is a bit series. The rows below the new end are
		/// recalculated only for an array group.
		/// </summary>
		private void InnerLiftOperation(SymbolGroupingManager sgm) {
			SectionInfo si = sgm.GetSectionInfo();
			GroupingDialog gd = new GroupingDialog();
			gd.SymbolSheetID = m_db.SymbolSheetID;
			gd.GroupName = T_Symbol.GetDefaultName("Group");			
			gd.CanDimensional = si.IsContinuation;
			gd.ConstDimention = si.start_info.IsInDimention;
			if (gd.ConstDimention) {
				gd.IsDimensional = true;
			}
			gd.ToolTipActive = this.ToolTipActive;
			gd.ShowDialog(this);
			if (gd.DialogResult == DialogResult.OK) {
				int start_sheet_id = si.start_info.Index+2;
				int end_sheet_id = si.end_info.Index+2+1+1;
				TableManager.NPJTables.PackStart();
				DisplaySymbol dss = new DisplaySymbol(m_alSymbolClass);
				dss.Row = T_Symbol.Insert(m_db.SymbolSheetID,start_sheet_id);
				dss.UserDefCount = m_db.UserFieldCount;
				m_alSymbolClass.Insert(dss.GetDisplayIndex(),dss);
				dss.Attribute = T_Symbol.AREA_START;
				dss.SymbolName = gd.GroupName;
				dss.DeviceNumberText = gd.DimensionCountString;
				//2006.9.13
				if (gd.IsDimensional) {
					//グループの属性が定まるためには、
					//それを含めて配列内部に２つ以上の属性を含むことが条件
					if (((SymbolSectionInfoAnalyzer)sgm).GetStartEdge(si.start_info).IsInBitTypeArray) {
						dss.Property = (short)DeviceAssignMent.BIT_ARRAY;
					} else if (((SymbolSectionInfoAnalyzer)sgm).GetStartEdge(si.start_info).IsInWordTypeArray) {
						dss.Property = (short)DeviceAssignMent.WORD_ARRAY;
					} else if (si.IsBitSeriesCondition) {							
						dss.Property = (short)DeviceAssignMent.BIT_ARRAY;
					} else {							
						dss.Property = (short)DeviceAssignMent.WORD_ARRAY;
					}				
				}
				dss.DisplayColor = gd.GroupColor;
				DisplaySymbol dss_end = new DisplaySymbol(m_alSymbolClass);
				dss_end.Row = T_Symbol.Insert(m_db.SymbolSheetID,end_sheet_id);
				m_alSymbolClass.Insert(dss_end.GetDisplayIndex(),dss_end);
				dss_end.Attribute = T_Symbol.AREA_END;
				dss_end.Property = dss.Property;
				if (gd.IsDimensional) {
					SymbolCalcOperation ssc1 =
						new SymbolCalcOperation(this.m_alSymbolClass);
					ssc1.UnderCalcOperation(dss_end.NumberInSheet);
				}
				TableManager.NPJTables.PackEnd();
				APSTManager.IsChanged = true;
				ItemReset();
				SymbolItemResumeBind();
			}
			gd.Dispose();
		}
		/// <summary>
		/// Grouping path chosen when IsSG_3 holds. The outer section's edges become BLOCK_START and
		/// BLOCK_END, and a new AREA pair with the outer start's Property goes around the
		/// selection. The dialog is opened with the array option fixed on.
		/// </summary>
		public void GroupingInSG_3(SymbolGroupingManager sgm) {
			SectionInfo si = sgm.GetSectionInfo();
			SectionInfo osi =
				((SymbolSectionInfoAnalyzer)sgm).GetOuterSectionInfo(si);
			GroupingDialog gd = new GroupingDialog();
			gd.SymbolSheetID = this.m_db.SymbolSheetID;
			gd.GroupName = T_Symbol.GetDefaultName("Group");
			gd.CanDimensional = si.IsContinuation;
			gd.ConstDimention = true;
			gd.IsDimensional = true;
			gd.ToolTipActive = this.ToolTipActive;
			gd.ShowDialog(this);
			if (gd.DialogResult == DialogResult.OK) {
				TableManager.NPJTables.PackStart();
				DisplaySymbol start_symbol = (DisplaySymbol)m_alSymbolClass[osi.start_info.Index];
				DisplaySymbol end_symbol = (DisplaySymbol)m_alSymbolClass[osi.end_info.Index];
				start_symbol.Attribute = T_Symbol.BLOCK_START;
				end_symbol.Attribute = T_Symbol.BLOCK_END;
				
				DisplaySymbol dss = new DisplaySymbol(m_alSymbolClass);
				dss.Row = T_Symbol.Insert(m_db.SymbolSheetID,si.start_info.Index+2);
				dss.Attribute = T_Symbol.AREA_START;
				dss.SymbolName = gd.GroupName;
				dss.DeviceNumberText = gd.DimensionCountString;
				dss.DisplayColor = gd.GroupColor;
				dss.Property = start_symbol.Property;
				m_alSymbolClass.Insert(dss.GetDisplayIndex(),dss);
				
				DisplaySymbol dss_end = new DisplaySymbol(m_alSymbolClass);
				dss_end.Row = T_Symbol.Insert(m_db.SymbolSheetID,si.end_info.Index+2+1+1);
				dss_end.Attribute = T_Symbol.AREA_END;
				dss_end.Property = dss.Property;
				m_alSymbolClass.Insert(dss_end.GetDisplayIndex(),dss_end);			
				SymbolCalcOperation ssc1 =
					new SymbolCalcOperation(this.m_alSymbolClass);
				ssc1.EqUnderCalcOperation(start_symbol.GetChildDisplaySymbolWithOffSetSymbol());
				TableManager.NPJTables.PackEnd();
				ItemReset();
			}
		}
		#region Grouping
		/// <summary>
		/// Picks a grouping action in a fixed order. An invalid selection stops at CanGroup, which
		/// shows its own message. Then come the IsSG_3 case, a flat section (new group), lifting,
		/// and nesting, which the user may accept, refuse or cancel. After those come merging by
		/// picked group, then merging at level 2 or 1, and lastly an inner lift.
		/// </summary>
		public void Grouping() {
			SymbolGroupingManager sgm = new SymbolGroupingManager(m_db,m_alSymbolClass);						
			if (!(sgm.CanGroup(true))) {
				//画面ELで整合性チェックメッセージは表示済み。
				return;
			}
			
			if (sgm.IsSG_3(sgm.GetSectionInfo())) {
				//無条件実行
				GroupingInSG_3(sgm);
				return;
			}
			bool nesting_sign = false;
			if (sgm.GetSectionInfo().IsFlatSection()) {
				NestOpertaion(sgm);
				return;
			}
			if (sgm.CanLift(sgm.GetSectionInfo())) {
				LiftOperation(sgm); 
				return;
			}
			DialogResult	retrun_dr_menu;
			// Yes nests, No falls through to the merge checks, and Cancel aborts without changes.
			if (sgm.CanNest()) {
				retrun_dr_menu = MessageManager.YesNoCancelMessage(MMK.SYMBOL_GROUPING,
					MMK.SYMBOL_GROUPING_NESTING);
				if (retrun_dr_menu == DialogResult.Cancel) {
					return;
				}
				if (retrun_dr_menu == DialogResult.No) {
					nesting_sign = false;
				} else {
					nesting_sign = true;
				}
			}
			if (nesting_sign) {
				NestOpertaion(sgm);
				return;
			}
			
			if(sgm.CanSelectCombine()) {
				SelectCombine(sgm);
				return;
			}
			SectionInfo select_sec_info = sgm.GetSectionInfo();
			int combination_level = sgm.GetCombineLevel(select_sec_info);
			if (combination_level==2) {
				LevelTwoCombine(sgm,select_sec_info);
			} else if (combination_level == 1){
				// A level-one merge whose start lies inside a level-two group uses the in-group
				// variant.
				if (select_sec_info.start_info.State==CursorState.GroupInner||
					select_sec_info.start_info.State==CursorState.in_1_2) {
					LevelOneCombineInLevelTwoGroup(sgm,select_sec_info);
				} else {
					LevelOneCombine(sgm,select_sec_info);
				}
			} else {
				TableManager.NPJTables.PackStart();
				InnerLiftOperation(sgm); //スコープ拡張
				TableManager.NPJTables.PackEnd();
			}

			// Only the merge and inner-lift paths reach here; the earlier paths return after doing
			// their own reset.
			APSTManager.IsChanged = true;
			ItemReset();
		}
		#endregion
		/// <summary>
		/// Releases the group whose start row is current. Empty level-one groups inside a released
		/// level-two group lose their array setting. Related level-two edges become AREA edges and
		/// the release targets are removed. The sheet is then packed and reloaded, with focus on
		/// the released start's position.
		/// </summary>
		public void GroupRelease() {
			DisposeSymbolItemLine(); //2004.7.9
			if (!(CanGroupRelease(true))) {
				return;
			}
			SymbolGroupReleaseManager sgrm = new SymbolGroupReleaseManager(m_db,m_alSymbolClass);
			ArrayList releaseTarget = new ArrayList(2);
			ArrayList relationSymbol = new ArrayList(2);
			sgrm.GetGroupReleaseArray(Current.Symbol, ref releaseTarget,ref relationSymbol);
			//2006.9.12
			TableManager.NPJTables.PackStart();
			if (releaseTarget.Count > 0) {
				if (((DisplaySymbol)releaseTarget[0]).IsLevel2Start || 
					((DisplaySymbol)releaseTarget[0]).IsLevel2End) {

					CursorStateInfo cdef = ((SymbolConditionAnalyzer)sgrm).GetCursorState(Current.Symbol);
					CursorStateInfo cc1 = ((SymbolSectionInfoAnalyzer)sgrm).GetInnerEndEdge(cdef);
					SectionInfo si = ((SymbolSectionInfoAnalyzer)sgrm).GetSectionInfo(cdef,cc1);
					
					// Level-one starts that contain no symbols and still carry a Property get it
					// and their count reset, along with their pair end.
					foreach (DisplaySymbol ds in si.LevelOneStartArray) {
						if ((!ds.IsGroupContainSymbol())&&(ds.Property != 0)) {
							ds.Property = 0;
							ds.DeviceCountEnd = "0";
							T_Symbol ts = ((SymbolSectionInfoAnalyzer)sgrm).GetPairGroupEnd(ds);
							ts.Property = 0;
							ts.DeviceCountEnd = ds.DeviceCountEnd;
						}
					}
				}
			}
			
			{
				int must_go_top = -1;
				foreach (DisplaySymbol ds in relationSymbol) {
					if (ds.IsLevel2Start) {
						ds.Attribute = T_Symbol.AREA_START;
					} else if (ds.IsLevel2End) {
						ds.Attribute = T_Symbol.AREA_END;
					}
				}
				foreach (DisplaySymbol ds in releaseTarget) {
					// Start rows are removed with false and end rows with true, and the last
					// start's NumberInSheet is kept for refocusing.
					if (ds.IsLevel1Start || ds.IsLevel2Start) {
						must_go_top = ds.NumberInSheet;
						ds.Remove(false);						
					} else {
						ds.Remove(true);
					}
				}
				T_Symbol.Pack(m_db.SymbolSheetID);				
				TableManager.NPJTables.PackEnd();
				APSTManager.IsChanged = true;
				SetSymbolArray();
				SymbolExpandVisibleManager evm = new SymbolExpandVisibleManager(m_alSymbolClass);
				evm.ExpandVerify();
				// A position of 1 or more focuses the row now at that number; otherwise
				// ItemReset(false) keeps focus on the active item.
				if (must_go_top >= 1) {
					ItemReset(false,must_go_top);
				} else {
					ItemReset(false);
				}
				ClearNameColor(); //2004.11.2
			}
		}
		#endregion
		#region 初期化
		/// <summary>
		/// The index order is the column order of every SymbolItem, so position i here must match
		/// item column i for the width sync to work.
		/// </summary>
		private void InitializeControls() {
			//2005.1.25 ラベルのインデックス化
			m_alLabelIndex[0] = lblArea;
			m_alLabelIndex[1] = lblBlock;
			m_alLabelIndex[2] = lblName;
			m_alLabelIndex[3] = lblDataType;
			m_alLabelIndex[4] = lblRelation;
			m_alLabelIndex[5] = lblAddress;
			m_alLabelIndex[6] = lblNumber;
		}
		/// <summary>
		/// Only five labels get localized text; lblArea and lblBlock keep their resource text.
		/// </summary>
		private void InitializeString() {
			lblName.Text = GetLocalString("lblName.Text");
			lblDataType.Text = GetLocalString("lblDataType.Text");
			lblRelation.Text = GetLocalString("lblRelation.Text");
			lblAddress.Text = GetLocalString("lblAddress.Text");
			lblNumber.Text = GetLocalString("lblNumber.Text");
		}
		
		/// <summary>
		/// サーヴィスへの登録
		/// </summary>
		public void InitializeServices() {
			SaveService.RegistServiceItem(this);
			OpenService.RegistServiceItem(this);
			CloseService.RegistServiceItem(this);
			EndAppService.RegistServiceItem(this);
		}
		#region 多重プロパティ化
		/// <summary>
		/// Prefixes the key with this control's resource path, so "lblName.Text" is looked up as
		/// "DradeVia.Symbol.SymbolSheet.lblName.Text".
		/// </summary>
		private string GetLocalString(string keyword) {
			return StringManager.GetString("DradeVia.Symbol.SymbolSheet." + keyword);
		}
		private void InitializeToolTip() {
			tt.SetToolTip(lblName, GetLocalString("lblName.ToolTip"));
			tt.SetToolTip(lblDataType, GetLocalString("lblDataType.ToolTip"));
			tt.SetToolTip(lblRelation, GetLocalString("lblRelation.ToolTip"));
			tt.SetToolTip(lblAddress, GetLocalString("lblAddress.ToolTip"));
			tt.SetToolTip(lblNumber, GetLocalString("lblNumber.ToolTip"));
		}
		#endregion
		#endregion
		#region 独自処理
		#region 詳しい型を初期化してっていうか・・・
		private void ItemReset() {
			ItemReset(false);
		}
		/// <summary>
		/// アイテムコントロールの初期化
		/// </summary>
		/// <param name="bUndoRecording">Undoが(使用可)ならば、(true)</param>
		/// <param name="NumberInSheet">DispleySymbolの行番号</param>
		private void ItemReset(bool bUndoRecording, int NumberInSheet) {
			ItemReset(bUndoRecording, NumberInSheet, 10);
		}
		/// <summary>
		/// Reloads the row list from the table, resizes the sheet with iExpandLineNum extra blanks
		/// when bUndoRecording is set, and rebuilds the items. The first item whose row number is
		/// at least NumberInSheet becomes current and gets focus. With items for rows 10, 11 and 12
		/// and NumberInSheet 11, the item for 11 is chosen. Verify events stay stopped for all
		/// items until the finally block.
		/// </summary>
		private void ItemReset(bool bUndoRecording, int NumberInSheet, int iExpandLineNum) {
			if (UserDefCount != m_db.UserFieldCount) {
				UserDefCount = m_db.UserFieldCount;
			}
			// SetSymbolArray clears current and selected on the reused rows, so the loop below
			// decides the current row afresh.
			SetSymbolArray();
			SetSheetHeight(bUndoRecording,iExpandLineNum);
			SetSymbolItem();
			SetSymbolData();
			bool bFocusFlag = false;
			try {
				//2005.9.29 Systemユーザーで不具合あり
				foreach (SymbolItem symbolItem in m_alSymbolItems) {
					symbolItem.StopVerifyEvent = true;
				}				
				foreach (SymbolItem symbolItem in m_alSymbolItems) {
					if(((DisplaySymbol) symbolItem.Symbol).NumberInSheet >= NumberInSheet && !(bFocusFlag)) {
						symbolItem.Symbol.IsCurrent = true;
						bFocusFlag = true;
						symbolItem.ResumeBinding();
						symbolItem.Focus();
					}
					else {
						symbolItem.ResumeBinding();
					}
				}
			}catch (InvalidOperationException ioe) {
				Lw.Dummy(ioe);
				Application.DoEvents();
			}
			finally {
				foreach (SymbolItem symbolItem in m_alSymbolItems) {
					symbolItem.StopVerifyEvent = false;
				}
			}
		}
		/// <summary>
		/// アイテムコントロールの初期化
		/// </summary>
		/// <param name="bUndoRecording">Undoが(使用可)ならば、(true)</param>
		private void ItemReset(bool bUndoRecording) {
			if (UserDefCount != m_db.UserFieldCount) {
				UserDefCount = m_db.UserFieldCount;
			}
			SetSymbolArray();
			SetSheetHeight(bUndoRecording);
			SetSymbolItem();
			SetSymbolData();
			for (int i = 0; i < m_alSymbolItems.Count; i++) {
				if (m_alSymbolItems[i].Equals(this.ActiveControl)) { //2005.1.17
					((SymbolItem) m_alSymbolItems[i]).Symbol.IsCurrent = true;
				}
				((SymbolItem) m_alSymbolItems[i]).ResumeBinding();
			}
		}
		#endregion
		#region ダブルバッファ
		/// <summary>
		/// Both overloads end in SymbolItemResumeBinding.
		/// </summary>
		private void SymbolItemResumeBind() {
			SymbolItemResumeBind(true);
		}
		private void SymbolItemResumeBind(bool double_buffer_on) {			
			SymbolItemResumeBinding();
		}

		/// <summary>
		/// Rebinds each item with the sheet's driver info (DLL name and connect point), resyncs
		/// column widths and repaints. It then records pnlItems.Top and the scroll position as the
		/// baselines pnlItems_Move and TargetMove compare against.
		/// </summary>
		public void SymbolItemResumeBinding() {
			SymbolSheetDriverInfo ssd_info = new SymbolSheetDriverInfo();
			ssd_info.dll_name = m_db.DLLName;
			ssd_info.driver_connect_point = m_db.DriverConnectPoint;

			for (int i=0;i < m_alSymbolItems.Count; i++) {
				((SymbolItem)m_alSymbolItems[i]).ResumeBinding(ssd_info);
			}
			ResetSymbolItemLabelWidth();
			for (int i=0;i < m_alSymbolItems.Count; i++) {
				((SymbolItem)m_alSymbolItems[i]).Refresh();
			}
			m_iTop = pnlItems.Top;
			m_pBodySelect = pnlBody.AutoScrollPosition;
		}
		#region DBから独自オブジェクト
		/// <summary>
		/// DBから独自オブジェクトのシンボル配列の初期化
		/// </summary>
		private void SetSymbolArrayInit() {
			this.SetSymbolArrayInit(null);
		}
		/// <summary>
		/// Builds the row list from scratch for the loaded sheet. A saved state, when given,
		/// collapses or hides each row whose ID is in its tables, because a Hashtable lookup of a
		/// missing key returns null. Blank rows are then appended up to ADD_SYMBOL_LINE at the end,
		/// and the header columns are shown to match the groups found.
		/// </summary>
		private void SetSymbolArrayInit(SymbolItemStateDisplay change_display_sist) {
			DataRow[] blr = SymbolSheetDataManager.GetDisplaySymbolDatas(m_db.SymbolSheetID);
			m_alSymbolClass.Clear();
			int iCount = 0;
			int iBlkCount = 0;
			for (int i = 0; i < blr.Length; i++) {
				DisplaySymbol ds = new DisplaySymbol(m_alSymbolClass);
				ds.Row = blr[i];
				ds.UserDefCount = UserDefCount;
				m_alSymbolClass.Add(ds);
				if (change_display_sist != null) {
					if (change_display_sist.un_expand_display[ds.ID] == null) {
						ds.IsExpand = true;
					}
					else {
						ds.IsExpand = false;
					}
					if (change_display_sist.un_visible_display[ds.ID] == null) {
						ds.IsVisible = true;
					}
					else {
						ds.IsVisible = false;
					}
				}
				// iBlkCount counts only the trailing run of blanks, since any non-blank row resets
				// it; iCount counts non-blank rows.
				if (ds.IsBlank) {
					iBlkCount++;
				}
				else {
					iCount++;
					iBlkCount = 0;
				}
			}
			if (m_db.IsRowBelongsToTableCheck()) {
				// With 26 non-blank rows and 4 trailing blanks, 6 rows are added, provided 26 plus
				// the added count stays under MAX_SYMBOLITEM_COUNT. Each one is added in its own
				// SelfOpStart/SelfOpEnd pair.
				for (int i = 0; i < (ADD_SYMBOL_LINE - iBlkCount) && (iCount + i) < SymbolSheet.MAX_SYMBOLITEM_COUNT; i++) {
					TableManager.NPJTables.SelfOpStart();
					DisplaySymbol ds = new DisplaySymbol(m_alSymbolClass);
					ds.AddNew(m_db.SymbolSheetID);
					ds.UserDefCount = UserDefCount;
					m_alSymbolClass.Add(ds);
					iCount++;
					TableManager.NPJTables.SelfOpEnd();
				}
			}
			BlockVisible = IsExistArea() || IsExistBlock();
			AreaVisible = IsExistArea();

		}
		//2005.1.10 アイテムの移動
		private void SetSymbolArray() {
			if (m_db.Row == null) {
				m_alSymbolClass.Clear();
				BlockVisible = IsExistArea() || IsExistBlock();
				AreaVisible = IsExistArea();
				return;
			}
			//表示記録に関する対応
			Hashtable not_expand = new Hashtable(m_alSymbolClass.Count);
			Hashtable not_visible = new Hashtable(m_alSymbolClass.Count);
			// Only rows with a nonzero ID that are collapsed or hidden are remembered.
			foreach (DisplaySymbol dis in m_alSymbolClass) {
				if (dis.IsRowBelongsToTableCheck()) {
					if (dis.ID != 0) {
						if (!(dis.IsExpand)||
							(!(dis.IsVisible))) {
							not_expand.Add(dis.ID, dis.IsExpand);
							not_visible.Add(dis.ID, dis.IsVisible);
						}
					}
				}
			}

			//DBから独自オブジェクトのシンボル配列の初期化
			DataRow[] blr = SymbolSheetDataManager.GetDisplaySymbolDatas(m_db.SymbolSheetID);

			for (int i = 0; i < blr.Length; i++) {
				if (i < m_alSymbolClass.Count) {
					//既に存在しているので上書き
					DisplaySymbol ds =
						((DisplaySymbol)m_alSymbolClass[i]);
					// When the object already wraps this table row, its state is left as is.
					// Otherwise state is restored by the ID read from column 0, or reset to
					// expanded and visible if the ID was not remembered.
					if (!(((DisplaySymbol)m_alSymbolClass[i]).Row.Equals(blr[i]))) {
						if (not_visible.ContainsKey(TableManager.GetIntValue(blr[i][0]))) {
							object test11 = TableManager.GetIntValue(blr[i][0]);
							ds.IsExpand = (bool)not_expand[test11];
							ds.IsVisible = (bool)not_visible[test11];
							ds.Row = blr[i];							
							not_expand.Remove(test11);
							not_visible.Remove(test11);							
						} else if (not_expand.ContainsKey(TableManager.GetIntValue(blr[i][0]))) {
							object test11 = TableManager.GetIntValue(blr[i][0]);
							ds.IsExpand = (bool)not_expand[test11];
							ds.IsVisible = (bool)not_visible[test11];
							ds.Row = blr[i];							
							not_expand.Remove(test11);
							not_visible.Remove(test11);							
						} else {
							DataRow to_set_row = blr[i];
							ds.Row = to_set_row;
							ds.IsExpand = true;
							ds.IsVisible = true;
						}
					}
					// Current and selected are cleared on every reused object, so callers must set
					// the current row again.
					ds.IsCurrent = false;
					ds.IsSelected = false;
				} else {
					DisplaySymbol ds = new DisplaySymbol(m_alSymbolClass);
					ds.Row = blr[i];
					ds.UserDefCount = UserDefCount;
					m_alSymbolClass.Add(ds);
				}
			}
			// Drops list entries beyond the number of table rows.
			for (int i=m_alSymbolClass.Count-1;i >= blr.Length ;i--) {
				m_alSymbolClass.RemoveAt(i);
			}
			BlockVisible = IsExistArea() || IsExistBlock();
			AreaVisible = IsExistArea();
		}
		#endregion
		private bool IsExistArea() {
			foreach (DisplaySymbol ds in m_alSymbolClass) {
				if (ds.IsLevel2Start) {
					return true;
				}
			}
			return false;
		}
		private bool IsExistBlock() {
			foreach (DisplaySymbol ds in m_alSymbolClass) {
				if (ds.IsLevel1Start) {
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Saves the three paint styles once and then enables them; the flag keeps a second call
		/// from overwriting the saved originals.
		/// </summary>
		private void DoubleBufferOn() {
			if (!m_b_double_buffer_flag) {
				up = this.GetStyle(ControlStyles.UserPaint);
				ap = this.GetStyle(ControlStyles.AllPaintingInWmPaint);
				db = this.GetStyle(ControlStyles.DoubleBuffer);
				this.SetStyle(ControlStyles.UserPaint, true);
				this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				this.SetStyle(ControlStyles.DoubleBuffer, true);
				m_b_double_buffer_flag = true;
			}
		}
		private void DoubleBufferOff() {
			if (m_b_double_buffer_flag) {
				this.SetStyle(ControlStyles.UserPaint, up);
				this.SetStyle(ControlStyles.AllPaintingInWmPaint, ap);
				this.SetStyle(ControlStyles.DoubleBuffer, db);
				m_b_double_buffer_flag = false;
			}
		}
		#endregion
		#region リサイズ&SymbolItem配置
		private void SetSheetHeight() {
			SetSheetHeight(false,10);
		}
		private void SetSheetHeight(bool bUndoPacking) {
			SetSheetHeight(bUndoPacking, 10);
		}
		/// <summary>
		/// Starts from the height SymbolSheetDisplayUpdateManager.SetSymbolHeight returns and
		/// appends blank rows until it passes the viewport height by more than one pixel. With
		/// bUndoPacking, iExpandLineNum more are added, stopping once the list holds over 1724
		/// rows. Returned 200, body 300, DefaultHeight 20: rows are added at 200 to 300 (6 rows)
		/// and the height becomes 320; ten more rows make it 520.
		/// </summary>
		private void SetSheetHeight(bool bUndoPacking, int iExpandLineNum) {
			int i = SymbolSheetDisplayUpdateManager.SetSymbolHeight(m_alSymbolClass);
			//Undoでは、記録を記録バッファに送らないことが必要がある。
			if (TableManager.IsInitialized && !(bUndoPacking)) {
				TableManager.NPJTables.SelfOpStart();
			}
			//最終ののり尻を絞りシュートしない様に
			while (i <= pnlBody.Height + 1) {
				if (TableManager.IsInitialized && m_db.Row != null) {
					DisplaySymbol ds = new DisplaySymbol(m_alSymbolClass);
					ds.AddNew(m_db.SymbolSheetID);
					ds.UserDefCount = UserDefCount;
					ds.Top = i;
					m_alSymbolClass.Add(ds);
				}
				i+=SymbolItem.DefaultHeight;
			}
			if (bUndoPacking) {
				for (int j = 0; j < iExpandLineNum; j++) {
					if (m_alSymbolClass.Count > 1724) {
						break;
					}
					if (TableManager.IsInitialized && m_db.Row != null) {
						DisplaySymbol ds = new DisplaySymbol(m_alSymbolClass);
						ds.AddNew(m_db.SymbolSheetID);
						ds.UserDefCount = UserDefCount;
						ds.Top = i;
						m_alSymbolClass.Add(ds);
					}
					i += SymbolItem.DefaultHeight;
				}
			}
			if (TableManager.IsInitialized && !(bUndoPacking)) {
				TableManager.NPJTables.SelfOpEnd();
			}
			pnlItems.Height = i;
		}
		/// <summary>
		/// Re-places the items over the slots of pnlItems that meet the viewport. Existing items
		/// are reused in list order and new ones are created only when needed. Leftover items at
		/// the end are unbound and parked. With pnlItems.Top -100, body 300 and DefaultHeight 20,
		/// the slots from 80 to 400 qualify, giving 17 items.
		/// </summary>
		private void SetSymbolItem() {
			if (in_flag) {
				return;
			}
			in_flag = true;
			int i = 0;
			int j = 0;
			while (i < pnlItems.Height) {				
				if ((pnlItems.Top + i + SymbolItem.DefaultHeight >= 0 && pnlItems.Top + i <= pnlBody.Height)) {
					if (m_alSymbolItems.Count > j) {
						((SymbolItem) m_alSymbolItems[j]).Top = i;
						((SymbolItem) m_alSymbolItems[j]).MadeFromProPB = m_db.MadeFrom;
					} else {
						SymbolItem symbolItem = CreateSymbolItem(i, j);
						m_alSymbolItems.Add(symbolItem);
						pnlItems.Controls.Add(symbolItem);
					}
					j++;
				}
				i += SymbolItem.DefaultHeight;
			}
			
			if (!m_del_operationg) {
				DisposeSymbolItemLine();
			}
			try {
				SymbolItem.OnEnterStop = true;
				// Surplus items are removed from the end. Their bindings are cleared, their verify
				// events stopped and focus moved off them if they hold the current row; then they
				// are parked for later disposal.
				for (int k = m_alSymbolItems.Count - 1; k >= j; k--) {
					SymbolItem symbolItem = (SymbolItem)m_alSymbolItems[k];
					symbolItem.DataBindings.Clear();
					symbolItem.StopVerifyEvent = true; //Dispose時とScroll時の競合を回避
					if (symbolItem.Symbol.IsCurrent) {
						pnlBody.Focus();
					}
					pnlItems.Controls.Remove(symbolItem);
					m_alSymbolItems.RemoveAt(k);
					m_dispose_tank.Add(symbolItem);
				}
			} finally {
				SymbolItem.OnEnterStop = false;
			}
			ChangeSizeChageEventerSymbolItem();
			in_flag = false;
		}
		/// <summary>
		/// Creates one row control at the given Top and wires every request it can raise to this
		/// sheet. Only an item created with iItems 0 gets the width handler that keeps pnlItems as
		/// wide as a row.
		/// </summary>
		private SymbolItem CreateSymbolItem(int iTop, int iItems) {
			SymbolItem symbolItem = new SymbolItem(m_alSymbolItems);
			symbolItem.Top = iTop;
			symbolItem.ToolTipActive = ToolTipActive;
			symbolItem.MadeFromProPB = m_db.MadeFrom;
			symbolItem.ExpandClick += new EventHandler(this.ExpandClicked);
			symbolItem.SymbolNameChangeRequest += new SymbolEventHandler(this.SymbolNameChange);
			symbolItem.DataTypeChangeRequest += new SymbolEventHandler(this.DataTypeChange);
			symbolItem.StraightChangeRequest += new SymbolEventHandler(this.StraightChange);
			symbolItem.DeviceChangeRequest += new SymbolEventHandler(this.DeviceChange);
			symbolItem.DeviceCountEndChangeRequest += new SymbolEventHandler(this.DeviceCountEndChange);
			symbolItem.ItemSelected += new EventHandler(this.SymbolItemSelected);
			symbolItem.SelectStart += new MouseEventHandler(this.TargetStart);
			symbolItem.SelectMove += new MouseEventHandler(this.TargetMove);
			symbolItem.SelectEnd += new MouseEventHandler(this.TargetEnd);
			symbolItem.SymbolEditRequest += new EventHandler(this.SelectedSymbolEdit);
			symbolItem.SymbolDeleteRequest += new EventHandler(this.SelectedSymbolDelete);
			symbolItem.SymbolCopyRequest += new EventHandler(this.SymbolCopyExecute);
			symbolItem.SymbolCutRequest += new EventHandler(this.SymbolCutExecute);
			symbolItem.SymbolPasteRequest += new EventHandler(this.SymbolPasteExecute);
			symbolItem.SymbolGroupingRequest += new EventHandler(this.SymbolGroupingExecute);
			symbolItem.SymbolEditGroupingRequest += new EventHandler(this.EditGrouping);
			symbolItem.SymbolGroupReleaseRequest += new EventHandler(this.SymbolGroupReleaseExecute);
			symbolItem.SymbolNameMakeFromAddress += new EventHandler(SymbolNameMakeFromAddress);
			symbolItem.AllItemsSelectRequest += new EventHandler(Item_AllItemsSelectRequest);
			if (iItems == 0) {
				symbolItem.LineSizeChanged += new EventHandler(this.SymbolItemWidthChanged);
			}
			symbolItem.UpKeyDown += new SymbolItemEventHandler(SymbolItem_UpKeyDown);
			symbolItem.DownKeyDown += new SymbolItemEventHandler(SymbolItem_DownKeyDown);
			return symbolItem;
		}
		#endregion
		#region 表示幅
		/// <summary>
		/// Pushes every header label's width into the matching column of every item, fixed labels
		/// first and then the user label.
		/// </summary>
		private void ResetSymbolItemLabelWidth() {
			for (int i=0;i < m_alLabelIndex.Length;i++) {
				this.CordinateColumnWidth(m_alLabelIndex[i]);
			}

			for (int i = 0; i < m_alLabel.Count; i++) {
				CordinateColumnWidth(((Label) m_alLabel[i]));
			}
		}
		#endregion
		#region シンボル入力
		/// <summary>
		/// Binds rows to items by pixel offset. j advances one DefaultHeight for each visible
		/// blank, symbol or group-start row, exactly as in GetDisplaySymbolFromData, and a row is
		/// bound when j equals the next item's Top. With items at 40 and 60 and visible rows A, B,
		/// C, D at 0, 20, 40, 60, the items get C and D. Items must be in Top order.
		/// </summary>
		private void SetSymbolData() {
			int j = 0;
			int m = 0;
			int top = ((SymbolItem) m_alSymbolItems[m]).Top;
			for (int i = 0; i < m_alSymbolClass.Count; i++) {
				DisplaySymbol ds = (DisplaySymbol) m_alSymbolClass[i];
				if (ds.IsVisible) {
					if (ds.IsBlank || ds.IsSymbol || ds.IsLevel1Start || ds.IsLevel2Start) {
						if (j == top) {
							((SymbolItem) m_alSymbolItems[m]).Symbol = ds;
							if (ds.GetShowLine() > 1500) {
								((SymbolItem) m_alSymbolItems[m]).Enabled = false;
							} else {
								((SymbolItem) m_alSymbolItems[m]).Enabled = true;
							}
							m++;
							if (m < m_alSymbolItems.Count) {
								top = ((SymbolItem) m_alSymbolItems[m]).Top;
							}
						}
						if (m >= m_alSymbolItems.Count) {
							break;
						}
						j+=SymbolItem.DefaultHeight;
					}
				}
			}
			// Items left over after the rows ran out each get a new blank row appended below the
			// last row, each in its own SelfOp pair; when no item was matched at all (m is 0),
			// nothing is added.
			if (m < m_alSymbolItems.Count) {
				for (int i = m; i < m_alSymbolItems.Count; i++) {
					if (m != 0) {
						TableManager.NPJTables.SelfOpStart();
						DisplaySymbol ds = new DisplaySymbol(m_alSymbolClass);
						ds.AddNew(m_db.SymbolSheetID);
						ds.UserDefCount = UserDefCount;
						ds.Top = ((DisplaySymbol) m_alSymbolClass[m_alSymbolClass.Count - 1]).Top + SymbolItem.DefaultHeight;
						m_alSymbolClass.Add(ds);
						((SymbolItem) m_alSymbolItems[i]).Symbol = ds;
						TableManager.NPJTables.SelfOpEnd();
					}
				}
			}
		}
		#endregion
		/// <summary>
		/// Lays the header labels out left to right from m_iLeft. The first two columns add their
		/// width only when the sheet has those groups, so a hidden column takes no space. With
		/// m_iLeft -50, no groups and a name width of 100, lblName sits at -50 and lblDataType at
		/// 50.
		/// </summary>
		private void SetControlLocation() {
			int left = m_iLeft;
			lblArea.Left = left;
			if (m_db.ExistArea) {
				left += lblArea.Width;
			}
			lblBlock.Left = left;
			if (m_db.ExistArea || m_db.ExistBlock) {
				left += lblBlock.Width;
			}
			lblName.Left = left;
			left += lblName.Width;
			lblDataType.Left = left;
			left += lblDataType.Width;
			lblRelation.Left = left;
			left += lblRelation.Width;
			lblAddress.Left = left;
			left += lblAddress.Width;
			lblNumber.Left = left;
			left += lblNumber.Width;
			for (int i = 0; i < m_alLabel.Count; i++) {
				((Label) m_alLabel[i]).Left = left;
				left += ((Label) m_alLabel[i]).Width;
			}
		}
		//2005.1.25 最後に行いたい操作
		private void CordinateColumnWidthTargetItem(SymbolItem target) {
			for (int i = 0; i < m_alLabelIndex.Length; i++) {
				CordinateColumnWidthTargetSub(m_alLabelIndex[i],target);
			}

			//カラムウィドス同期を行う
			for (int i = 0; i < m_alLabel.Count; i++) {
				CordinateColumnWidthTargetSub(((Label) m_alLabel[i]),target);
			}
		}
		//2005.1.25 最後に行いたい操作
		private void CordinateColumnWidthTargetSub(Label target_label,SymbolItem target) {
			for (int i = 0; i < m_alLabelIndex.Length + m_alLabel.Count; i++) {
				if (i < m_alLabelIndex.Length) {
					if (target_label.Equals(m_alLabelIndex[i])) {
						target[i].Width=target_label.Width;
						return;
					}
				}
				else if (target_label.Equals(m_alLabel[i-m_alLabelIndex.Length])) {
					if (target[i] != null) {
						target[i].Width = target_label.Width;
					}
					return;
				}
			}
		}
		/// <summary>
		/// Same label-to-column mapping as CordinateColumnWidthTargetSub, applied to every existing
		/// item.
		/// </summary>
		private void CordinateColumnWidth(Label target_label) {
			for (int i = 0; i < m_alLabelIndex.Length + m_alLabel.Count; i++) {
				if (i < m_alLabelIndex.Length) {
					if (target_label.Equals(m_alLabelIndex[i])) {
						for (int j = 0; j < m_alSymbolItems.Count; j++) {
							((SymbolItem) m_alSymbolItems[j])[i].Width = target_label.Width;
						}
						return;
					}
				}
				else if (target_label.Equals(m_alLabel[i-m_alLabelIndex.Length])) {
					for (int j = 0; j < m_alSymbolItems.Count; j++) {
						if (((SymbolItem) m_alSymbolItems[j])[i] != null) {
							((SymbolItem) m_alSymbolItems[j])[i].Width = target_label.Width;
						}
					}
					return;
				}
			}
		}
		#endregion

		/// <summary>
		/// An empty message from SymbolDeletingManager means nothing needs confirming and the
		/// delete proceeds; otherwise the user's Yes/No answer decides.
		/// </summary>
		private bool DeleteMessage() {
			string strDest = "";
			SymbolDeletingManager sdm = new SymbolDeletingManager(m_db,m_alSymbolClass);
			strDest = sdm.GetDeletingMessage();
			if (strDest=="") {
				return true;
			}
			
			if (MessageManager.YesNoMessage(MMK.SYMBOL_DELETE,
				MMK.DELETE_MESSAGE, strDest)) {
				return true;
			}
			return false;
		}
		#region onclickイベント
		/// <summary>
		/// Disposes parked items, then deletes inside its own PackStart/PackEnd bracket.
		/// </summary>
		public void Delete() {
			DisposeSymbolItemLine();
			this.Delete(true);
		}
		/// <summary>
		/// pack_operation is false only when the caller already opened the bracket, as SymbolPaste
		/// does. While m_del_operationg is set, the rebuild helpers skip disposing parked items;
		/// the finally block clears it.
		/// </summary>
		public void Delete(bool pack_operation) {
			try {
				m_del_operationg = true;
				Cursor.Current = Cursors.WaitCursor;
				if (pack_operation) {
					TableManager.NPJTables.PackStart();
				}
				SymbolDeletingManager sdm = new SymbolDeletingManager(m_db,m_alSymbolClass);
				DisplaySymbol master_location = 
					(DisplaySymbol)m_alSymbolClass[sdm.GetSectionInfo().end_info.Index];
				
				bool is_vital_area = master_location.IsSpreadVitalArea();
				ArrayList sdm_target =
					sdm.DeleteOperationTargetArray(sdm.DeleteSection());
				// Level-two groups left around the deleted section are turned into AREA groups.
				ArrayList reset_symbol = sdm.BottomDownLevel2GroupArray(sdm_target);
				foreach (DisplaySymbol ds in reset_symbol) {	
					if (ds.IsLevel2Start) {
						ds.Attribute = T_Symbol.AREA_START;
					} else if (ds.IsLevel2End) {
						ds.Attribute = T_Symbol.AREA_END;
					}
				}
				//2005.1.26 format表示位置を次に指定する
				int num_sheet =
					((DisplaySymbol)sdm_target[0]).NumberInSheet;
				int cnt_symbol_line = sdm_target.Count;
				// The list is packed before each removal. Every row but the last is removed with
				// false and the last with true.
				for (int i = 0; i < sdm_target.Count;i++) {
					DisplaySymbol tar = (DisplaySymbol) sdm_target[i];
					if (i != sdm_target.Count - 1) {
						DisplaySymbol.Pack(m_alSymbolClass);
						if (!(tar.IsGroupEdge)) {
							sdm.AfterDeleteInDimentionHead(tar);
						}
						m_alSymbolClass.Remove(tar);
						tar.Remove(false,m_alSymbolClass);
					} else {
						DisplaySymbol.Pack(m_alSymbolClass);
						if (!(tar.IsGroupEdge)) {
							sdm.AfterDeleteInDimentionHead(tar);
						}
						m_alSymbolClass.Remove(tar);
						tar.Remove(true,m_alSymbolClass);
					}
				}
				#region 2006.1.16 画面の整合性が取れないことがある
				// A delete of fewer than three rows outside a spread area passes the deleted count
				// as the number of extra blank rows; other deletes use the default of ten.
				if (!(is_vital_area)&&(cnt_symbol_line < 3)) {	
					ItemReset(true,num_sheet,cnt_symbol_line);
				} else {
					ItemReset(true, num_sheet);
				}
				#endregion
				if (pack_operation) {
					TableManager.NPJTables.PackEnd();
				}
				APSTManager.IsChanged = true;
				Cursor.Current = Cursors.Default;
				ClearNameColor(); //2006.01.10
			} finally {
				m_del_operationg = false;
			}
		}
		#endregion
		/// <summary>
		/// Resets the name color on every visible row of the sheet.
		/// </summary>
		private void ClearNameColor() {
			foreach (DisplaySymbol de in m_alSymbolClass) {
				if (de.IsVisible) {
					de.NameForeColor = Color.Empty;
				}
			}
		}
		/// <summary>
		/// Resets the name color only on rows that have an item on screen.
		/// </summary>
		private void ClearNameColorInItem() {
			foreach (SymbolItem si in m_alSymbolItems) {
				if (si.Symbol.IsVisible) {
					si.Symbol.NameForeColor = Color.Empty;
				}
			}

		}
		#endregion
	}
}
