/*
 * A WinForms user control that lists the command rows linked to one order row as stacked
 * ReceptionDataItem rows beneath a four-column header, where a column is resized by dragging its
 * right edge. CommandTable and SelectCommandRow must be set before Row, because the Row setter
 * reads both to choose and build the rows. Column widths live in the header labels. After a
 * resize, SetControlLocation repositions the labels and SetItemWidth pushes their widths to the
 * item panel and to every row. AcceptChanges and RejectChanges commit or roll back the rows'
 * edits, and ErrorCheckAndFocus hands validation to each row in turn.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using ObsaTia.Class;
using APSTEnv;

namespace DradeVia.Action
{
	/// <summary>
	/// ConsumerDeviceEditor の概要の説明です。
	/// </summary>
	public class ConsumerDeviceEditor : System.Windows.Forms.UserControl
	{
		#region **デザイナ生成領域**

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Wrapper holding the current order row exposed through the Row property.
		/// </summary>
		private T_OrderList m_db = new ObsaTia.Class.T_OrderList();
		private System.Windows.Forms.Panel pnlHeader;
		private System.Windows.Forms.Label lblConsumer;
		private System.Windows.Forms.Label lblSymbol;
		private System.Windows.Forms.Label lblMachine;
		private System.Windows.Forms.Label lblNode;
		private System.Windows.Forms.Panel pnlBody;
		private System.Windows.Forms.Panel pnlItems;
		private System.Windows.Forms.Label lbNotificationHeader;

		/// <summary>
		/// True between a press on a resize handle and the next MouseUp, and shared by all five
		/// header labels, so only one drag is tracked at a time.
		/// </summary>
		private bool m_bMouseDown = false;
		/// <summary>
		/// Width in pixels of the grab zone at a label's right edge, and also the smallest width a
		/// drag can set.
		/// </summary>
		private int m_iWidth = 2;
		/// <summary>
		/// Last seen left offset of pnlItems, used as the starting x for the header labels.
		/// </summary>
		private int m_iLeft = 0;
		/// <summary>
		/// Command table that rows are selected from; while it is null, assigning Row leaves the
		/// list empty.
		/// </summary>
		private DataTable m_tbl = null;
		/// <summary>
		/// The four column labels in left-to-right order, filled by InitializeControls;
		/// lbNotificationHeader is not among them.
		/// </summary>
		private Label[] m_alLabelIndex = new Label[4];
		/// <summary>
		/// Wraps the source command row; when its Row is null, the Row setter uses the plain
		/// OrderID query.
		/// </summary>
		private T_CommandList m_select_command = new T_CommandList();

		#endregion		

		#region **コンストラクタ/デストラクタ**

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConsumerDeviceEditor()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			// Both calls use labels that InitializeComponent creates, so they must follow it.
			InitializeString();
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

		#endregion

		#region **デザイナで生成したコード**

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConsumerDeviceEditor));
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.lblConsumer = new System.Windows.Forms.Label();
			this.lblSymbol = new System.Windows.Forms.Label();
			this.lblMachine = new System.Windows.Forms.Label();
			this.lblNode = new System.Windows.Forms.Label();
			this.lbNotificationHeader = new System.Windows.Forms.Label();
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
			this.pnlHeader.Controls.Add(this.lblConsumer);
			this.pnlHeader.Controls.Add(this.lblSymbol);
			this.pnlHeader.Controls.Add(this.lblMachine);
			this.pnlHeader.Controls.Add(this.lblNode);
			this.pnlHeader.Controls.Add(this.lbNotificationHeader);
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
			// lblConsumer
			// 
			this.lblConsumer.AccessibleDescription = resources.GetString("lblConsumer.AccessibleDescription");
			this.lblConsumer.AccessibleName = resources.GetString("lblConsumer.AccessibleName");
			this.lblConsumer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblConsumer.Anchor")));
			this.lblConsumer.AutoSize = ((bool)(resources.GetObject("lblConsumer.AutoSize")));
			this.lblConsumer.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.lblConsumer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblConsumer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblConsumer.Dock")));
			this.lblConsumer.Enabled = ((bool)(resources.GetObject("lblConsumer.Enabled")));
			this.lblConsumer.Font = ((System.Drawing.Font)(resources.GetObject("lblConsumer.Font")));
			this.lblConsumer.Image = ((System.Drawing.Image)(resources.GetObject("lblConsumer.Image")));
			this.lblConsumer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblConsumer.ImageAlign")));
			this.lblConsumer.ImageIndex = ((int)(resources.GetObject("lblConsumer.ImageIndex")));
			this.lblConsumer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblConsumer.ImeMode")));
			this.lblConsumer.Location = ((System.Drawing.Point)(resources.GetObject("lblConsumer.Location")));
			this.lblConsumer.Name = "lblConsumer";
			this.lblConsumer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblConsumer.RightToLeft")));
			this.lblConsumer.Size = ((System.Drawing.Size)(resources.GetObject("lblConsumer.Size")));
			this.lblConsumer.TabIndex = ((int)(resources.GetObject("lblConsumer.TabIndex")));
			this.lblConsumer.Text = resources.GetString("lblConsumer.Text");
			this.lblConsumer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblConsumer.TextAlign")));
			this.lblConsumer.Visible = ((bool)(resources.GetObject("lblConsumer.Visible")));
			this.lblConsumer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lblConsumer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lblConsumer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			// 
			// lblSymbol
			// 
			this.lblSymbol.AccessibleDescription = resources.GetString("lblSymbol.AccessibleDescription");
			this.lblSymbol.AccessibleName = resources.GetString("lblSymbol.AccessibleName");
			this.lblSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSymbol.Anchor")));
			this.lblSymbol.AutoSize = ((bool)(resources.GetObject("lblSymbol.AutoSize")));
			this.lblSymbol.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.lblSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSymbol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSymbol.Dock")));
			this.lblSymbol.Enabled = ((bool)(resources.GetObject("lblSymbol.Enabled")));
			this.lblSymbol.Font = ((System.Drawing.Font)(resources.GetObject("lblSymbol.Font")));
			this.lblSymbol.Image = ((System.Drawing.Image)(resources.GetObject("lblSymbol.Image")));
			this.lblSymbol.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSymbol.ImageAlign")));
			this.lblSymbol.ImageIndex = ((int)(resources.GetObject("lblSymbol.ImageIndex")));
			this.lblSymbol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSymbol.ImeMode")));
			this.lblSymbol.Location = ((System.Drawing.Point)(resources.GetObject("lblSymbol.Location")));
			this.lblSymbol.Name = "lblSymbol";
			this.lblSymbol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSymbol.RightToLeft")));
			this.lblSymbol.Size = ((System.Drawing.Size)(resources.GetObject("lblSymbol.Size")));
			this.lblSymbol.TabIndex = ((int)(resources.GetObject("lblSymbol.TabIndex")));
			this.lblSymbol.Text = resources.GetString("lblSymbol.Text");
			this.lblSymbol.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSymbol.TextAlign")));
			this.lblSymbol.Visible = ((bool)(resources.GetObject("lblSymbol.Visible")));
			this.lblSymbol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lblSymbol.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lblSymbol.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			// 
			// lblMachine
			// 
			this.lblMachine.AccessibleDescription = resources.GetString("lblMachine.AccessibleDescription");
			this.lblMachine.AccessibleName = resources.GetString("lblMachine.AccessibleName");
			this.lblMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMachine.Anchor")));
			this.lblMachine.AutoSize = ((bool)(resources.GetObject("lblMachine.AutoSize")));
			this.lblMachine.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.lblMachine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
			this.lblMachine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lblMachine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lblMachine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			// 
			// lblNode
			// 
			this.lblNode.AccessibleDescription = resources.GetString("lblNode.AccessibleDescription");
			this.lblNode.AccessibleName = resources.GetString("lblNode.AccessibleName");
			this.lblNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNode.Anchor")));
			this.lblNode.AutoSize = ((bool)(resources.GetObject("lblNode.AutoSize")));
			this.lblNode.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.lblNode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
			this.lblNode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lblNode.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lblNode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
			// 
			// lbNotificationHeader
			// 
			this.lbNotificationHeader.AccessibleDescription = resources.GetString("lbNotificationHeader.AccessibleDescription");
			this.lbNotificationHeader.AccessibleName = resources.GetString("lbNotificationHeader.AccessibleName");
			this.lbNotificationHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbNotificationHeader.Anchor")));
			this.lbNotificationHeader.AutoSize = ((bool)(resources.GetObject("lbNotificationHeader.AutoSize")));
			this.lbNotificationHeader.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.lbNotificationHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbNotificationHeader.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbNotificationHeader.Dock")));
			this.lbNotificationHeader.Enabled = ((bool)(resources.GetObject("lbNotificationHeader.Enabled")));
			this.lbNotificationHeader.Font = ((System.Drawing.Font)(resources.GetObject("lbNotificationHeader.Font")));
			this.lbNotificationHeader.Image = ((System.Drawing.Image)(resources.GetObject("lbNotificationHeader.Image")));
			this.lbNotificationHeader.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNotificationHeader.ImageAlign")));
			this.lbNotificationHeader.ImageIndex = ((int)(resources.GetObject("lbNotificationHeader.ImageIndex")));
			this.lbNotificationHeader.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbNotificationHeader.ImeMode")));
			this.lbNotificationHeader.Location = ((System.Drawing.Point)(resources.GetObject("lbNotificationHeader.Location")));
			this.lbNotificationHeader.Name = "lbNotificationHeader";
			this.lbNotificationHeader.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbNotificationHeader.RightToLeft")));
			this.lbNotificationHeader.Size = ((System.Drawing.Size)(resources.GetObject("lbNotificationHeader.Size")));
			this.lbNotificationHeader.TabIndex = ((int)(resources.GetObject("lbNotificationHeader.TabIndex")));
			this.lbNotificationHeader.Text = resources.GetString("lbNotificationHeader.Text");
			this.lbNotificationHeader.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNotificationHeader.TextAlign")));
			this.lbNotificationHeader.Visible = ((bool)(resources.GetObject("lbNotificationHeader.Visible")));
			this.lbNotificationHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelMouseUp);
			this.lbNotificationHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelMouseMove);
			this.lbNotificationHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelMouseDown);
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
			// ConsumerDeviceEditor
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
			this.Name = "ConsumerDeviceEditor";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.pnlHeader.ResumeLayout(false);
			this.pnlBody.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region **イベント処理**

		/// <summary>
		/// Shared by all five header labels; e.X is relative to the sending label, so the handle
		/// test compares against that label's own width.
		/// </summary>
		private void LabelMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( m_bMouseDown == false )
			{
				// The rightmost m_iWidth pixels of a header label act as the resize handle. The
				// cursor only changes while no drag is in progress.
				if( (e.X >= ((Label)sender).Width - m_iWidth ) && (e.X <= ((Label)sender).Width))
				{
					((Label)sender).Cursor = Cursors.VSplit;
				}
				else
				{
					((Label)sender).Cursor = Cursors.Default;
				}
			}			
		}

		private void LabelMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// With a width of 100 and m_iWidth 2, a left press at X 98 to 100 starts a drag, and
			// any other press is ignored.
			if( e.Button == MouseButtons.Left && (e.X >= ((Label)sender).Width - m_iWidth) && (e.X <= ((Label)sender).Width))
			{
				((Label)sender).Cursor = Cursors.VSplit;
				// From here until MouseUp, the move handler leaves the cursor as it is.
				m_bMouseDown = true;
			}
		}

		private void LabelMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( m_bMouseDown == true )
			{
				((Label)sender).Cursor = Cursors.Default;
				// With a width of 100: releasing at X 60 gives 60, at X 150 gives 150, at X 99
				// leaves 100, and at X 1 gives 2.
				m_bMouseDown = false;
				// A drop left of the grab zone clamps the width to m_iWidth, so a column never
				// shrinks to zero. A drop inside the 2-pixel zone leaves the width unchanged.
				if( e.X < m_iWidth )
				{
					((Label)sender).Width = m_iWidth;
				}
				else if( ( ((Label)sender).Width - e.X > m_iWidth ) || ( ((Label)sender).Width - e.X < 0 ))
				{
					((Label)sender).Width = e.X;
				}

				// The notification header spans the machine, device and data-type columns.
				// Resizing it spreads the difference evenly over those three, e.g. widening by 31
				// adds 10 to each and the remainder of 1 is lost.
				if( sender.Equals(lbNotificationHeader) )
				{
					// The difference is negative when the header is narrowed, and integer division
					// truncates toward zero, so -31 gives -10 per column.
					int width = (lbNotificationHeader.Width - ( lblMachine.Width + lblSymbol.Width + lblConsumer.Width ) );
					lblMachine.Width += width / 3;
					lblSymbol.Width += width / 3;
					lblConsumer.Width += width / 3;
				}

				// Positions must be recomputed before SetItemWidth, because the notification
				// header's left edge follows lblMachine.
				SetControlLocation();

				// SetItemWidth resets the notification header to the exact sum of its three
				// columns, so any remainder lost in the split is dropped from its width too.
				SetItemWidth();

				//項目が表示されているなら
				if (pnlItems.Controls.Count > 0)
				{
					//画面更新させたいだけなので、フォーカスをセット
					((ReceptionDataItem)pnlItems.Controls[0]).Focus();
				}

			}
		}

		private void pnlItems_Move(object sender, System.EventArgs e)
		{
			// Keeps the headers aligned with the rows when the item panel is scrolled
			// horizontally. m_iLeft is the shared origin used by SetControlLocation.
			if( m_iLeft != pnlItems.Left )
			{
				m_iLeft = pnlItems.Left;
				SetControlLocation();
			}
		}

		#endregion

		#region **プロパティ**

		/// <summary>
		/// 受付データ行
		/// </summary>
		public DataRow Row
		{
			get
			{
				return m_db.Row;
			}
			set
			{
				m_db.Row = value;
				// Rows are rebuilt on every assignment. A null row, or a null CommandTable, leaves
				// the list empty.
				pnlItems.Controls.Clear();


				if (m_db.Row != null && m_tbl != null)
				{
					DataRow[] rows = null;
					// Without a source command, rows are selected by OrderID matching column 1 of
					// the order row. With one, the distribution manager chooses them.
					if (m_select_command.Row == null)
					{
						// The filter text is built by concatenation, e.g. "OrderID = 42" when
						// GetIntValue returns 42 for column 1.
						rows = m_tbl.Select(CommandListColumn.OrderID.ToString() + " = " + TableManager.GetIntValue(m_db.Row[1]));
					}
					else
					{
						rows = DradeVia.Action.Controls.DistributeDataManager.GetDistributeReceiveCommandList(m_db, m_select_command, m_tbl);
					}

					int top = 0;
					for (int idx = 0; idx < rows.Length; idx++)
					{
						ReceptionDataItem item = new ReceptionDataItem();
						item.Row = rows[idx];
						pnlItems.Controls.Add(item);
						// Rows are stacked top to bottom in add order, so pnlItems.Controls index
						// matches rows index.
						pnlItems.Controls[idx].Top = top;
						pnlItems.Controls[idx].Left = 0;

						top += pnlItems.Controls[idx].Height;
					}

					// The panel height is the sum of the row heights, e.g. 3 rows of 20 give 60.
					pnlItems.Height = top;
					SetItemPanelWidth();

					// Passes the current header widths to the new rows so their cells line up
					// under the columns.
					SetItemWidth();
				}
			}
		}

		/// <summary>
		/// コマンド情報コレクション
		/// </summary>
		public DataTable CommandTable
		{
			get
			{
				return m_tbl;
			}
			// Set this before Row, because the Row setter reads it.
			set
			{
				m_tbl = value;
			}
		}

		/// <summary>
		/// 送信元の配信情報指定
		/// </summary>
		public DataRow SelectCommandRow
		{
			get
			{
				return m_select_command.Row;
			}
			// Set this before Row, because it selects which query the Row setter uses.
			set
			{
				m_select_command.Row = value;
			}
		}

		#endregion

		#region **メソッド**

		/// <summary>
		/// 編集の確定
		/// </summary>
		public void AcceptChanges()
		{
			//--- 帳票送信に入っているPC名とコマンドを書き換える ---
			T_CommandList db = new T_CommandList();
			for( int idx = 0; idx < pnlItems.Controls.Count; idx++ )
			{
				// Detached or deleted rows are skipped, since AcceptChanges cannot act on them.
				if( ((ReceptionDataItem)pnlItems.Controls[idx]).Row != null &&
					((ReceptionDataItem)pnlItems.Controls[idx]).Row.RowState != DataRowState.Detached &&
					((ReceptionDataItem)pnlItems.Controls[idx]).Row.RowState != DataRowState.Deleted )
				{
					// The wrapper is pointed at each row in turn, and the flag is written before
					// the row's AcceptChanges so it is committed along with the other edits.
					db.Row = ((ReceptionDataItem)pnlItems.Controls[idx]).Row;
					// The finished flag is derived from whether a finishing device name is
					// present.
					db.IsConsumerFin = (db.ConsumerFinDev != "");

					((ReceptionDataItem)pnlItems.Controls[idx]).Row.AcceptChanges();
				}
			}
			return;
		}

		/// <summary>
		/// 編集の否定
		/// </summary>
		public void RejectChanges()
		{
			//--- 帳票送信の保留を解除する ---
			for( int idx = 0; idx < pnlItems.Controls.Count; idx++ )
			{
				// Detached or deleted rows are skipped, since RejectChanges cannot act on them.
				if( ((ReceptionDataItem)pnlItems.Controls[idx]).Row != null &&
					((ReceptionDataItem)pnlItems.Controls[idx]).Row.RowState != DataRowState.Detached &&
					((ReceptionDataItem)pnlItems.Controls[idx]).Row.RowState != DataRowState.Deleted )
				{
					((ReceptionDataItem)pnlItems.Controls[idx]).Row.RejectChanges();
				}
			}
			// Rows go back to their original values, but the list is not rebuilt, so the displayed
			// items keep referring to the same rows.
			return;
		}

		#endregion	
		#region **プライベートメソッド**

		private void InitializeControls()
		{
			// The order here is the on-screen column order and the order of widths passed to each
			// row.
			m_alLabelIndex[0] = lblNode;
			m_alLabelIndex[1] = lblMachine;
			m_alLabelIndex[2] = lblSymbol;
			m_alLabelIndex[3] = lblConsumer;
		}

		/// <summary>
		/// 内部で使用する文字列群をリソースから設定します
		/// </summary>
		private void InitializeString()
		{
			// The node column's text comes from this control's local "lblConsumer.Text" resource
			// key.
			lblNode.Text = GetLocalString("lblConsumer.Text");
			lblMachine.Text = StringManager.GetString(SMK.MACHINE_NAME);
			lblSymbol.Text = ObsaTia.Class.StringManager.GetString(SMK.Device);
			lblConsumer.Text = ObsaTia.Class.StringManager.GetString(SMK.CommonDataType_Text);

			lbNotificationHeader.Text = GetLocalString("Notification.Text");
		}

		/// <summary>
		/// ローカルの文字列を取得します。
		/// </summary>
		/// <param name="keyword">ローカルのリソースのキーワード</param>
		/// <returns></returns>
		private string GetLocalString( string keyword )
		{
			// Local keys are prefixed with the qualified class name, e.g. "Notification.Text"
			// becomes "DradeVia.Action.ConsumerDeviceEditor.Notification.Text".
			return ObsaTia.Class.StringManager.GetString( "DradeVia.Action.ConsumerDeviceEditor." + keyword);
		}

		private void SetControlLocation()
		{
			// Labels are laid edge to edge from the panel's current left offset.
			int left = m_iLeft;
			// With m_iLeft 0 and widths 50, 80, 60 and 70, the labels land at 0, 50, 130 and 190.
			for( int idx = 0; idx < m_alLabelIndex.Length; idx++ )
			{
				m_alLabelIndex[idx].Left = left;
				left += m_alLabelIndex[idx].Width;
			}
			// The notification header sits over lblMachine and is outside the array, so it is
			// placed after the loop.
			lbNotificationHeader.Left = lblMachine.Left;
		}

		private void SetItemWidth()
		{
			// The header width is recomputed from the three columns it spans, so it matches them
			// after any resize.
			lbNotificationHeader.Width = lblMachine.Width + lblSymbol.Width + lblConsumer.Width;

			SetItemPanelWidth();
			for( int idx = 0; idx < pnlItems.Controls.Count; idx++ )
			{
				((ReceptionDataItem)pnlItems.Controls[idx]).SetWidth(GetLabelWidths());
			}
		}

		/// <summary>
		/// Builds a new array on each call, and SetItemWidth calls it once per row, e.g. widths of
		/// 50, 80, 60 and 70 give {50, 80, 60, 70}.
		/// </summary>
		private int[] GetLabelWidths()
		{
			int[] widths = new int[m_alLabelIndex.Length];
			for( int idx = 0; idx < m_alLabelIndex.Length; idx++ )
			{
				widths[idx] = m_alLabelIndex[idx].Width;
			}
			return widths;
		}

		private void SetItemPanelWidth()
		{
			// For widths of 50, 80, 60 and 70, the panel becomes 260 wide.
			int width = 0;
			for( int idx = 0; idx < m_alLabelIndex.Length; idx++ )
			{
				width += m_alLabelIndex[idx].Width;
			}
			// The panel width equals the sum of all four column widths.
			pnlItems.Width = width;
		}

		#endregion

		#region **入力チェック**

		/// <summary>
		/// 入力チェックを行う
		/// </summary>
		/// <param name="bShowErrorMessage">エラーメッセージを表示する場合はtrue,しない場合はfalse</param>
		/// <returns>bShowErrorMessageがfalseの場合、入力に問題があればfalse問題がなければtrue 
		///			 bShowErrorMessageがtrueの場合、入力に問題があってもエラーメッセージ表示後にtrue</returns>
		public bool ErrorCheckAndFocus(KeyString cap_key, bool bShowErrorMessage)
		{
			// Stops at the first row that reports an error, so later rows are not checked.
			foreach (ReceptionDataItem item in this.pnlItems.Controls)
			{
				// Rows are checked in pnlItems.Controls order, which is their top-to-bottom
				// display order.
				if (item.ErrorCheckAndFocus(cap_key, bShowErrorMessage) == false)
				{
					return false;
				}
			}
			// Also returned when there are no rows at all.
			return true;
		}


		#endregion
	}
}
