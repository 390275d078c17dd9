/*
 * A dialog for editing one distribution: a source picked in the data selector, and receiver
 * selectors listed in a scrolling panel, with connector lines drawn between them. SetParameter
 * passes the order row and the top command row to the selector, then loads the existing receive
 * rows into the list. Painting, and the move and resize events of the panel and the list, all call
 * SetConnector, which redraws the lines from the selector's right edge to the group box. On OK the
 * inputs are checked first. A new command row is then built for each receiver line that names a
 * device, reusing settings from existing rows matched by RefID. Finally all existing receive rows
 * are deleted and the changes are accepted.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using ObsaTia.Class;
using DradeVia.Action.Controls;
using DradeVia.Symbol.Controls;

namespace DradeVia.Action
{
	/// <summary>
	/// DistributeEditDialog の概要の説明です。
	/// </summary>
	public class DistributeEditDialog : System.Windows.Forms.Form
	{
        public static string UndoMarkString = "DradeVia.Action.DistributeEditDialog.UndoMark";

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox gbRecieve; 
		private System.Windows.Forms.Panel pnlScroll;	
		private DradeVia.Action.Controls.DistributeRecieveList ucDistributeRecieveList;
		private DradeVia.Action.Controls.DataSelectorEX ucDataSelector;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Stays -1 unless OK finds a receiver line with a device. Then it holds the command table
		/// ID of the last such line.
		/// </summary>
		public int EditedCommandTableID = -1;


		/// <summary>
		/// InitializeString has to run after InitializeComponent, because it sets text on controls
		/// that InitializeComponent creates.
		/// </summary>
		public DistributeEditDialog()
		{
			//
			// Windows フォーム デザイナ サポームに必要です。
			//
			InitializeComponent();
			//
			// 文字列設定
			//
			InitializeString();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
				// The receiver list is disposed here as well as through the designer container,
				// before base.Dispose tears down the form.
				if( ucDistributeRecieveList != null)
					ucDistributeRecieveList.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DistributeEditDialog));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbRecieve = new System.Windows.Forms.GroupBox();
			this.pnlScroll = new System.Windows.Forms.Panel();
			this.ucDistributeRecieveList = new DradeVia.Action.Controls.DistributeRecieveList();
			this.ucDataSelector = new DradeVia.Action.Controls.DataSelectorEX();
			this.gbRecieve.SuspendLayout();
			this.pnlScroll.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
			this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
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
			// gbRecieve
			// 
			this.gbRecieve.AccessibleDescription = resources.GetString("gbRecieve.AccessibleDescription");
			this.gbRecieve.AccessibleName = resources.GetString("gbRecieve.AccessibleName");
			this.gbRecieve.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbRecieve.Anchor")));
			this.gbRecieve.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbRecieve.BackgroundImage")));
			this.gbRecieve.Controls.Add(this.pnlScroll);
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
			// pnlScroll
			// 
			this.pnlScroll.AccessibleDescription = resources.GetString("pnlScroll.AccessibleDescription");
			this.pnlScroll.AccessibleName = resources.GetString("pnlScroll.AccessibleName");
			this.pnlScroll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlScroll.Anchor")));
			this.pnlScroll.AutoScroll = ((bool)(resources.GetObject("pnlScroll.AutoScroll")));
			this.pnlScroll.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlScroll.AutoScrollMargin")));
			this.pnlScroll.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlScroll.AutoScrollMinSize")));
			this.pnlScroll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlScroll.BackgroundImage")));
			this.pnlScroll.Controls.Add(this.ucDistributeRecieveList);
			this.pnlScroll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlScroll.Dock")));
			this.pnlScroll.Enabled = ((bool)(resources.GetObject("pnlScroll.Enabled")));
			this.pnlScroll.Font = ((System.Drawing.Font)(resources.GetObject("pnlScroll.Font")));
			this.pnlScroll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlScroll.ImeMode")));
			this.pnlScroll.Location = ((System.Drawing.Point)(resources.GetObject("pnlScroll.Location")));
			this.pnlScroll.Name = "pnlScroll";
			this.pnlScroll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlScroll.RightToLeft")));
			this.pnlScroll.Size = ((System.Drawing.Size)(resources.GetObject("pnlScroll.Size")));
			this.pnlScroll.TabIndex = ((int)(resources.GetObject("pnlScroll.TabIndex")));
			this.pnlScroll.Text = resources.GetString("pnlScroll.Text");
			this.pnlScroll.Visible = ((bool)(resources.GetObject("pnlScroll.Visible")));
			this.pnlScroll.Resize += new System.EventHandler(this.ConnectorReDraw);
			// 
			// ucDistributeRecieveList
			// 
			this.ucDistributeRecieveList.AccessibleDescription = resources.GetString("ucDistributeRecieveList.AccessibleDescription");
			this.ucDistributeRecieveList.AccessibleName = resources.GetString("ucDistributeRecieveList.AccessibleName");
			this.ucDistributeRecieveList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucDistributeRecieveList.Anchor")));
			this.ucDistributeRecieveList.AutoScroll = ((bool)(resources.GetObject("ucDistributeRecieveList.AutoScroll")));
			this.ucDistributeRecieveList.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucDistributeRecieveList.AutoScrollMargin")));
			this.ucDistributeRecieveList.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucDistributeRecieveList.AutoScrollMinSize")));
			this.ucDistributeRecieveList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucDistributeRecieveList.BackgroundImage")));
			this.ucDistributeRecieveList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucDistributeRecieveList.Dock")));
			this.ucDistributeRecieveList.Enabled = ((bool)(resources.GetObject("ucDistributeRecieveList.Enabled")));
			this.ucDistributeRecieveList.Font = ((System.Drawing.Font)(resources.GetObject("ucDistributeRecieveList.Font")));
			this.ucDistributeRecieveList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucDistributeRecieveList.ImeMode")));
			this.ucDistributeRecieveList.Location = ((System.Drawing.Point)(resources.GetObject("ucDistributeRecieveList.Location")));
			this.ucDistributeRecieveList.Name = "ucDistributeRecieveList";
			this.ucDistributeRecieveList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucDistributeRecieveList.RightToLeft")));
			this.ucDistributeRecieveList.Size = ((System.Drawing.Size)(resources.GetObject("ucDistributeRecieveList.Size")));
			this.ucDistributeRecieveList.TabIndex = ((int)(resources.GetObject("ucDistributeRecieveList.TabIndex")));
			this.ucDistributeRecieveList.Visible = ((bool)(resources.GetObject("ucDistributeRecieveList.Visible")));
			this.ucDistributeRecieveList.Move += new System.EventHandler(this.ConnectorReDraw);
			this.ucDistributeRecieveList.Resize += new System.EventHandler(this.ConnectorReDraw);
			// 
			// ucDataSelector
			// 
			this.ucDataSelector.AccessibleDescription = resources.GetString("ucDataSelector.AccessibleDescription");
			this.ucDataSelector.AccessibleName = resources.GetString("ucDataSelector.AccessibleName");
			this.ucDataSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucDataSelector.Anchor")));
			this.ucDataSelector.AutoScroll = ((bool)(resources.GetObject("ucDataSelector.AutoScroll")));
			this.ucDataSelector.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucDataSelector.AutoScrollMargin")));
			this.ucDataSelector.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucDataSelector.AutoScrollMinSize")));
			this.ucDataSelector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucDataSelector.BackgroundImage")));
			this.ucDataSelector.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucDataSelector.Dock")));
			this.ucDataSelector.Enabled = ((bool)(resources.GetObject("ucDataSelector.Enabled")));
			this.ucDataSelector.Font = ((System.Drawing.Font)(resources.GetObject("ucDataSelector.Font")));
			this.ucDataSelector.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucDataSelector.ImeMode")));
			this.ucDataSelector.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.None;
			this.ucDataSelector.IsVertical = false;
			this.ucDataSelector.Location = ((System.Drawing.Point)(resources.GetObject("ucDataSelector.Location")));
			this.ucDataSelector.Name = "ucDataSelector";
			this.ucDataSelector.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucDataSelector.RightToLeft")));
			this.ucDataSelector.Size = ((System.Drawing.Size)(resources.GetObject("ucDataSelector.Size")));
			this.ucDataSelector.TabIndex = ((int)(resources.GetObject("ucDataSelector.TabIndex")));
			this.ucDataSelector.Visible = ((bool)(resources.GetObject("ucDataSelector.Visible")));
			// 
			// DistributeEditDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.ucDataSelector);
			this.Controls.Add(this.gbRecieve);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "DistributeEditDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.gbRecieve.ResumeLayout(false);
			this.pnlScroll.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Connector lines are drawn straight onto the form surface, so each repaint has to draw
		/// them again after the base paint.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			SetConnector();
		}

		/// <summary>
		/// Hooked to the panel's Resize and the list's Move and Resize, so the lines follow
		/// scrolling and layout changes.
		/// </summary>
		private void ConnectorReDraw(object sender, EventArgs e)
		{
			SetConnector ();
		}
		/// <summary>
		/// 初期値を設定する
		/// </summary>
		/// <param name="OrderRow"></param>
		/// <param name="TopCommandListRow"></param>
		public void SetParameter(DataRow OrderRow, DataRow TopCommandListRow)
		{
			// The selector gets the order row before the command row. The receive rows are then
			// read from the tables using the same two rows. Nothing already in the list is
			// cleared, so a second call appends to what is shown.
			ucDataSelector.OrderRow = OrderRow;
			ucDataSelector.Row = TopCommandListRow;

			DataRow[] crows = Action.Controls.DistributeDataManager.GetDistributeReceiveCommandList (OrderRow,TopCommandListRow);

			foreach(DataRow receive_commandlist_row in crows)
			{
				Add(receive_commandlist_row);
			}
	
		}

		/// <summary>
		/// 読み込み先
		/// </summary>
		public DataRow CommandListRow
		{
			get
			{
				// Read from the selector on each call, so the dialog keeps no copy of its own.
				return ucDataSelector.Row;
			}
		}

		/// <summary>
		/// 送信を行った指令のデータテーブル
		/// </summary>
		public DataRow OrderRow
		{
			get
			{
				return ucDataSelector.OrderRow;
			}
		}

		/// <summary>
		/// 送信先接続ツールのリストを取得
		/// </summary>
		public Action.Controls.DistributeRecieveList RecieveList
		{
			get
			{
				return ucDistributeRecieveList;
			}
		}

		/// <summary>
		/// 新規受信先を追加
		/// </summary>
		/// <param name="receive_commandlist_row">受信手順情報の行</param>
		public void Add(DataRow receive_commandlist_row)
		{
			//新規追加
			if (receive_commandlist_row != null)
			{
				// Reached only for a non-null row. A null argument adds nothing and raises no
				// error.
				ucDistributeRecieveList.Add(receive_commandlist_row);
			}
		}


		/// <summary>
		/// 文字列の設定を行う
		/// </summary>
		private void InitializeString()
		{
			// Runs after InitializeComponent, so these texts replace the ones loaded from the
			// form's resources.
			Text = StringManager.GetString(APSTEnv.SMK.ForwardData_Edit);

			this.btnOK.Text = StringManager.GetString(APSTEnv.SMK.btnOK_Text);
			this.btnCancel.Text = StringManager.GetString(APSTEnv.SMK.btnCancel_Text);
			this.gbRecieve.Text = GetLocalString ("gbRecieve.Text");
		}

		/// <summary>
		/// 文字列リソースからローカルな文字列を取得
		/// </summary>
		/// <param name="keyword"></param>
		/// <returns></returns>
		private String GetLocalString(String keyword)
		{
			// Example: the keyword gbRecieve.Text looks up
			// DradeVia.Action.DistributeEditDialog.gbRecieve.Text.
			return StringManager.GetString (
				"DradeVia.Action.DistributeEditDialog." + keyword);
		}


		/// <summary>
		/// 接続線を再描画
		/// </summary>
		private void SetConnector()
		{
			//線を引く始点の作成
			
			
			Point start = ucDataSelector.GetConnectStart();
			// Moves the start point into form coordinates. X is the selector's right edge, and Y
			// is offset by the selector's top.
			start.X = ucDataSelector.Right;
			start.Y += ucDataSelector.Top ;

			//受信側
			Point[] end = ucDistributeRecieveList.GetConnectorEnd();

			// CreateGraphics draws outside the paint cycle, so the lines last only until the next
			// repaint, which is why OnPaint calls this method again. The graphics object and the
			// brush are disposed at the end.
			Graphics grap = this.CreateGraphics();
			SolidBrush baseBrush = new SolidBrush(SystemColors.WindowFrame );

			//横のサイズを求める
			int width = gbRecieve.Left - ucDataSelector.Right;
			// Example: width 100 gives half 50. The vertical trunk sits at start.X+50, the second
			// horizontal line is 100-50-2-10=38 px long, and the arrow spans start.X+90 to
			// start.X+100.
			int half = width /2;
			// Triangleheight is both the arrow's length and the width of its base. line is the
			// thickness of every bar.
			int Triangleheight = 10;
			int line = 2;
			//描画をクリア
			grap.Clear(BackColor);

			// The clear above runs even with no receivers, so lines left from an earlier draw are
			// removed.
			if(ucDistributeRecieveList.SymbolCount > 0)
			{
				//最初の横線
				grap.FillRectangle(baseBrush,start.X, start.Y,half, line);

				// Example of the visibility test: after scrolling, the list's Top is -120. An end
				// at Y 150 gives 30, which is inside a panel of height 200, so it is drawn. An end
				// at Y 100 gives -20 and is skipped.
				for(int i=0; i<end.Length; i++)
				{
					//表示範囲内にあるかどうか
					if (ucDistributeRecieveList.Top + end[i].Y >= 0 && ucDistributeRecieveList.Top + end[i].Y <= pnlScroll.Height)
					{
						int vAmount = 0; 
						// The end point is turned into form coordinates. Endpoints scrolled
						// outside the panel height were skipped by the check above.
						end[i].X = gbRecieve.Left;
						//座標にシステム情報の位置を加える
						end[i].Y += gbRecieve.Top + pnlScroll.Top + ucDistributeRecieveList.Top;
						
						//線を引く
						if(start.Y > end[i].Y)
						{
							// Both branches draw the same shape, and the split only keeps vAmount
							// non-negative for the bar height. Here the receiver is above the
							// source, so the vertical bar starts at the receiver's Y and runs down
							// to the source line plus line pixels.
							vAmount = start.Y - end[i].Y;
							grap.FillRectangle(baseBrush, start.X + half, end[i].Y, line, vAmount + line);
							grap.FillRectangle(baseBrush, start.X + half + line, end[i].Y, width - half - line - Triangleheight, line);
							grap.FillPolygon(baseBrush,new Point[]{new Point(start.X + width - Triangleheight, end[i].Y + line /2 - Triangleheight /2),
																	  new Point(start.X + width - Triangleheight, end[i].Y + line /2 + Triangleheight  /2),
																	  new Point(start.X + width, end[i].Y + line /2)});
						}
						else
						{
							// Here the receiver is at or below the source. The bar starts at the
							// source's Y, and start.Y+vAmount equals the receiver's Y, so the
							// horizontal bar and the arrow come out the same as in the other
							// branch.
							vAmount = end[i].Y - start.Y;
							grap.FillRectangle(baseBrush, start.X + half, start.Y, line, vAmount + line);
							grap.FillRectangle(baseBrush, start.X + half + line, start.Y + vAmount, width - half - line - Triangleheight, line);
							grap.FillPolygon(baseBrush,new Point[]{new Point(start.X + width - Triangleheight, start.Y + vAmount + line /2 - Triangleheight /2),
																	  new Point(start.X + width - Triangleheight, start.Y + vAmount + line /2 + Triangleheight  /2),
																	  new Point(start.X + width, start.Y + vAmount + line /2)});
						}
					}

				}
		
			}

			baseBrush.Dispose();
			grap.Dispose();
		}

		/// <summary>
		/// 入力内容が正しいかどうかを確認する
		/// </summary>
		/// <returns></returns>
		private bool IsCollect()
		{
			//ソース側のフォーカスチェック
			if (!ucDataSelector.ErrorCheckAndFocus(APSTEnv.SMK.ForwardData_Edit, true))
				return false;

			//受取側のフォーカスチェック
			foreach(MultiSymbolSelector ms in ucDistributeRecieveList.Controls )
			{
				// Checking stops at the first failing receiver, so later receivers are not
				// checked.
				if (!ms.ErrorCheckAndFocus (APSTEnv.SMK.ForwardData_Edit, true))
					return false;
			}


			// Reached only when the source and every receiver selector pass. Each loop step casts
			// a child control, so the receiver list must hold only MultiSymbolSelector controls.
			return true;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Validation runs before anything is read or written, so a failed check leaves the
			// tables untouched.
			if (! IsCollect ())
			{
				// None overrides the OK button's DialogResult and keeps the dialog open.
				this.DialogResult = DialogResult.None;
				return;
			}

			//top commandlist set


			T_CommandList cr = new T_CommandList ();
			// The wrappers are built from the selector's current rows. The existing receive rows
			// are read again from the tables, not taken from the list on screen.
			cr.Row = ucDataSelector.Row;

			T_OrderList ClitTM = new T_OrderList ();
			ClitTM.Row = ucDataSelector.OrderRow;

			DataRow[] crows = Action.Controls.DistributeDataManager.
				GetDistributeReceiveCommandList ( ClitTM, cr);
			// undo_edited_list keeps every existing row for deletion at the end. marge_list
			// shrinks as rows are matched and reused.
			ArrayList undo_edited_list = new ArrayList(crows.Length);
			ArrayList marge_list = new ArrayList(crows.Length);
			foreach( DataRow cc in crows )
			{
				undo_edited_list.Add(cc);
				marge_list.Add(cc);
			}
			// Each receiver selector adds one command per edit line that has a device, so a single
			// receiver can produce several rows.
			foreach (MultiSymbolSelector ms in ucDistributeRecieveList.Controls)
			{
				ArrayList a = ms.SymbolEditLineArray();
				foreach( SymbolEditLine s in a )
				{
					// A line with an empty device string produces no command.
					if ( s.DeviceString != "")
					{
						T_CommandList commandlist = new T_CommandList ();
						commandlist.AddNew ();
						// The top command is copied into the new row first, and the destination
						// fields are then overwritten.
						cr.CopyToEX (commandlist.Row);

						//受信側接続ツール情報を登録
						commandlist.DestNodeID = ms.NodeID;
						commandlist.DestMachineID =  ms.MachineID;
						commandlist.DestDeviceName = s.DeviceString;
						commandlist.DestDeviceType = s.DataType;

						// Matching is by RefID only. A match carries over the consumer-fin
						// settings and the command table ID.
						T_CommandList get_row = GetAndDelete(ref marge_list, commandlist.DestNodeID, 
							commandlist.DestMachineID, s.DeviceString,
							commandlist.DestDeviceType,s.RefID);
						// get_row is null for a new receiver line, for a RefID of 0, and for a
						// second line whose RefID was already claimed. Those lines get
						// consumer-fin disabled.
						if( get_row != null)
						{
							//統合転送用デバイス登録
							commandlist.ConsumerFinMachineID = get_row.ConsumerFinMachineID;
							commandlist.ConsumerFinDev = get_row.ConsumerFinDev;
							commandlist.ConsumerFinDevType = get_row.ConsumerFinDevType;
							// Enabled only when the matched row names a consumer-fin device.
							commandlist.IsConsumerFin = (get_row.ConsumerFinDev != ""); //有効

							// The matched row's table ID is reused, so the rebuilt command keeps
							// the ID of the row it replaces.
							commandlist.CommandTblID = get_row.CommandTblID;
							//統合
							T_UsedIDTable utbl = new T_UsedIDTable();
							utbl.SetRow ();
							utbl.CommnadTblID = utbl.CommnadTblID - 1;

						}
						else
						{
							//デフォルトはなし
							commandlist.ConsumerFinMachineID = -1;
							commandlist.ConsumerFinDev = "";
							commandlist.ConsumerFinDevType = 1;
							commandlist.IsConsumerFin = false; //無効
						}
						EditedCommandTableID = commandlist.CommandTblID;
					}
				}								
			}
			//削除
			foreach( DataRow row in undo_edited_list)
			{
				// Every existing row is deleted, matched ones too, since their data now lives in
				// the new rows. AcceptChanges removes each deletion at once.
				row.Delete(); //更新
                TableManager.NPJTables.CommandList.AcceptChanges();
			}
			// Accepting on the whole data set also commits the added command rows, so no change in
			// it is left pending.
			TableManager.NPJTables.CommandList.DataSet.AcceptChanges();
			
			this.DialogResult = DialogResult.OK;
		}


		private T_CommandList GetAndDelete(ref ArrayList marge_list, int
			node_id, int machind_id, string dev_str, short data_type, int cID)
		{
			//同じものを探す
			for (int i=0; i<marge_list.Count ; i++)
			{
				// Example: with marge_list [A with ID 5, B with ID 7] and cID 7, B is returned and
				// [A] is left, so a later line with RefID 7 finds nothing. Only cID is compared,
				// against the row's ID.
				DataRow row = (DataRow)marge_list[i];
				T_CommandList r = new T_CommandList ();
				r.Row = row;
				// A cID of 0 never matches. Removing the match lets each existing row be reused at
				// most once.
				if(cID !=0 && r.ID == cID)
				{
					marge_list.Remove(row);
					return r;
				}
			}
			return null;
		}
	}
}
