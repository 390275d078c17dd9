/*
 * A user control that edits a list of global definitions (a name, a value and a comment per row)
 * in a DataGrid bound to the work table TableManager.WorkTables.GlobalDefinition_Tmp, which
 * InitializeControls fills with a copy of TableManager.NPJTables.GlobalDefinition. The row
 * operations treat the rows as ordered by ascending ID, and they pick their target either from the
 * grid's current row or by hit-testing the point of the last mouse-down on the grid. Insert
 * renumbers the IDs after the new row. Delete lists the chosen names, warns when a Symbol row
 * refers to one of them, and then asks for confirmation. Keystrokes in the three edit boxes are
 * filtered against StringOperator.ProhibitionChar, and the grid's current-cell change is passed on
 * through this control's own CurrentCellChanged event.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ObsaTia.Class;
using ObsaTia.Data;
using APSTEnv;

namespace DradeVia.Symbol
{
	/// <summary>
	/// Summary description for GlobalDefEdit.
	/// </summary>
	public class GlobalDefEdit : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raised with this control as sender each time the grid's current cell changes.
		/// </summary>
		public event EventHandler CurrentCellChanged;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.DataGridTableStyle tsGlobalDefinition;
		private System.Windows.Forms.DataGridTextBoxColumn dgcDefinition;
		private System.Windows.Forms.DataGridTextBoxColumn dgcValue;
		private System.Windows.Forms.DataGridTextBoxColumn dgcComment;
		private System.Windows.Forms.DataGrid dgDefinition;
		private System.Windows.Forms.ContextMenu ucMenu;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Grid-client coordinates of the last mouse-down on the grid. Insert and Paste hit-test
		/// this point to pick their row, and before any click it is the top-left corner.
		/// </summary>
		private System.Drawing.Point mouse_point = new Point(0,0);

		#region 削除行メッセージのMAX行数(MAX_DELETE_MESSAGE_LINE:コード上15行固定)
		/// <summary>
		/// Upper bound on the names listed in the delete confirmation. With 20 rows selected, 15
		/// names are shown, followed by one line of the "etc." text.
		/// </summary>
		private const int MAX_DELETE_MESSAGE_LINE = 15;
		#endregion

		public GlobalDefEdit()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// Both run after InitializeComponent because they work on the controls it creates.
			InitializeString();
			InitializeControls();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose call, not from
			// finalization.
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
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GlobalDefEdit));
			this.lblTitle = new System.Windows.Forms.Label();
			this.dgDefinition = new System.Windows.Forms.DataGrid();
			this.ucMenu = new System.Windows.Forms.ContextMenu();
			this.tsGlobalDefinition = new System.Windows.Forms.DataGridTableStyle();
			this.dgcDefinition = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dgcValue = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dgcComment = new System.Windows.Forms.DataGridTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgDefinition)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AccessibleDescription = resources.GetString("lblTitle.AccessibleDescription");
			this.lblTitle.AccessibleName = resources.GetString("lblTitle.AccessibleName");
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTitle.Anchor")));
			this.lblTitle.AutoSize = ((bool)(resources.GetObject("lblTitle.AutoSize")));
			this.lblTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTitle.Dock")));
			this.lblTitle.Enabled = ((bool)(resources.GetObject("lblTitle.Enabled")));
			this.lblTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblTitle.Font")));
			this.lblTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblTitle.Image")));
			this.lblTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.ImageAlign")));
			this.lblTitle.ImageIndex = ((int)(resources.GetObject("lblTitle.ImageIndex")));
			this.lblTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTitle.ImeMode")));
			this.lblTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblTitle.Location")));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTitle.RightToLeft")));
			this.lblTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblTitle.Size")));
			this.lblTitle.TabIndex = ((int)(resources.GetObject("lblTitle.TabIndex")));
			this.lblTitle.Text = resources.GetString("lblTitle.Text");
			this.lblTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.TextAlign")));
			this.lblTitle.Visible = ((bool)(resources.GetObject("lblTitle.Visible")));
			// 
			// dgDefinition
			// 
			this.dgDefinition.AccessibleDescription = resources.GetString("dgDefinition.AccessibleDescription");
			this.dgDefinition.AccessibleName = resources.GetString("dgDefinition.AccessibleName");
			this.dgDefinition.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dgDefinition.Anchor")));
			this.dgDefinition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dgDefinition.BackgroundImage")));
			this.dgDefinition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgDefinition.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dgDefinition.CaptionFont")));
			this.dgDefinition.CaptionText = resources.GetString("dgDefinition.CaptionText");
			this.dgDefinition.CaptionVisible = false;
			this.dgDefinition.ContextMenu = this.ucMenu;
			this.dgDefinition.DataMember = "";
			this.dgDefinition.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dgDefinition.Dock")));
			this.dgDefinition.Enabled = ((bool)(resources.GetObject("dgDefinition.Enabled")));
			this.dgDefinition.Font = ((System.Drawing.Font)(resources.GetObject("dgDefinition.Font")));
			this.dgDefinition.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgDefinition.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dgDefinition.ImeMode")));
			this.dgDefinition.Location = ((System.Drawing.Point)(resources.GetObject("dgDefinition.Location")));
			this.dgDefinition.Name = "dgDefinition";
			this.dgDefinition.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dgDefinition.RightToLeft")));
			this.dgDefinition.RowHeadersVisible = false;
			this.dgDefinition.Size = ((System.Drawing.Size)(resources.GetObject("dgDefinition.Size")));
			this.dgDefinition.TabIndex = ((int)(resources.GetObject("dgDefinition.TabIndex")));
			this.dgDefinition.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									  this.tsGlobalDefinition});
			this.dgDefinition.Visible = ((bool)(resources.GetObject("dgDefinition.Visible")));
			this.dgDefinition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgDefinition_MouseDown);
			this.dgDefinition.CurrentCellChanged += new System.EventHandler(this.dgDefinition_CurrentCellChanged);
			// 
			// ucMenu
			// 
			this.ucMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucMenu.RightToLeft")));
			// 
			// tsGlobalDefinition
			// 
			this.tsGlobalDefinition.AllowSorting = false;
			this.tsGlobalDefinition.AlternatingBackColor = System.Drawing.SystemColors.GrayText;
			this.tsGlobalDefinition.DataGrid = this.dgDefinition;
			this.tsGlobalDefinition.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dgcDefinition,
																												  this.dgcValue,
																												  this.dgcComment});
			this.tsGlobalDefinition.GridLineColor = System.Drawing.SystemColors.WindowFrame;
			this.tsGlobalDefinition.HeaderFont = ((System.Drawing.Font)(resources.GetObject("tsGlobalDefinition.HeaderFont")));
			this.tsGlobalDefinition.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsGlobalDefinition.MappingName = "GlobalDefinition";
			this.tsGlobalDefinition.PreferredColumnWidth = ((int)(resources.GetObject("tsGlobalDefinition.PreferredColumnWidth")));
			this.tsGlobalDefinition.PreferredRowHeight = ((int)(resources.GetObject("tsGlobalDefinition.PreferredRowHeight")));
			this.tsGlobalDefinition.RowHeadersVisible = false;
			this.tsGlobalDefinition.RowHeaderWidth = ((int)(resources.GetObject("tsGlobalDefinition.RowHeaderWidth")));
			// 
			// dgcDefinition
			// 
			this.dgcDefinition.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcDefinition.Alignment")));
			this.dgcDefinition.Format = "";
			this.dgcDefinition.FormatInfo = null;
			this.dgcDefinition.HeaderText = resources.GetString("dgcDefinition.HeaderText");
			this.dgcDefinition.MappingName = resources.GetString("dgcDefinition.MappingName");
			this.dgcDefinition.NullText = resources.GetString("dgcDefinition.NullText");
			this.dgcDefinition.Width = ((int)(resources.GetObject("dgcDefinition.Width")));
			// 
			// dgcValue
			// 
			this.dgcValue.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcValue.Alignment")));
			this.dgcValue.Format = "0";
			this.dgcValue.FormatInfo = null;
			this.dgcValue.HeaderText = resources.GetString("dgcValue.HeaderText");
			this.dgcValue.MappingName = resources.GetString("dgcValue.MappingName");
			this.dgcValue.NullText = resources.GetString("dgcValue.NullText");
			this.dgcValue.Width = ((int)(resources.GetObject("dgcValue.Width")));
			// 
			// dgcComment
			// 
			this.dgcComment.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcComment.Alignment")));
			this.dgcComment.Format = "";
			this.dgcComment.FormatInfo = null;
			this.dgcComment.HeaderText = resources.GetString("dgcComment.HeaderText");
			this.dgcComment.MappingName = resources.GetString("dgcComment.MappingName");
			this.dgcComment.NullText = resources.GetString("dgcComment.NullText");
			this.dgcComment.Width = ((int)(resources.GetObject("dgcComment.Width")));
			// 
			// GlobalDefEdit
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.dgDefinition);
			this.Controls.Add(this.lblTitle);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "GlobalDefEdit";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.dgDefinition)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 禁則文字の入力禁止処理
		/// </summary>
		private void DefinitionKeyPress(object sender, KeyPressEventArgs e)
		{
			// Any character listed in StringOperator.ProhibitionChar is marked handled, so it
			// never reaches the cell. ValueKeyPress and CommentKeyPress apply the same test to the
			// other two columns.
			for(int i=0; i < StringOperator.ProhibitionChar.Length; i++)
			{
				if(e.KeyChar == StringOperator.ProhibitionChar[i])
				{
					e.Handled = true;
					return;
				}
			}
		}

		private void ValueKeyPress(object sender, KeyPressEventArgs e)
		{
			for(int i=0; i < StringOperator.ProhibitionChar.Length; i++)
			{
				if(e.KeyChar == StringOperator.ProhibitionChar[i])
				{
					e.Handled = true;
					return;
				}
			}
		}

		private void CommentKeyPress(object sender, KeyPressEventArgs e)
		{
			for(int i=0; i < StringOperator.ProhibitionChar.Length; i++)
			{
				if(e.KeyChar == StringOperator.ProhibitionChar[i])
				{
					e.Handled = true;
					return;
				}
			}
		}

		/// <summary>
		/// Under Mono a Tab moves the grid on at its key-down, and its character then reaches the
		/// cell's edit box, hidden by then, which took it for typing: the next cell of that column
		/// entered, on another row, got the box's old text (the name typed last) written in. A
		/// character reaching a hidden box leaves it unedited.
		/// </summary>
		private void EditBoxKeyPress(object sender, KeyPressEventArgs e)
		{
			if(((Control)sender).Visible == false)
			{
				((DataGridTextBox)sender).IsInEditOrNavigateMode = true;
			}
		}

		private void dgDefinition_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// Re-raised only when a handler is attached, with this control rather than the grid as
			// sender.
			if(CurrentCellChanged != null)
			{
				CurrentCellChanged(this, e);
			}
		}

		/// <summary>
		/// Mono's grid edits its current cell when it is entered without starting a new row for it,
		/// so in an empty list the first name typed went to no row. Setting the cell again starts
		/// the new row as a move into it does.
		/// </summary>
		private void dgDefinition_Enter(object sender, System.EventArgs e)
		{
			dgDefinition.CurrentCell = dgDefinition.CurrentCell;
		}

		private void dgDefinition_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the grid's own mouse-downs update this point. A right-click in an open edit box
			// leaves the earlier point in place.
			mouse_point.X = e.X;
			mouse_point.Y = e.Y;
		}

		#region プロパティ
		/// <summary>
		/// クリップボードにコビー可能か否か
		/// </summary>
		public bool CanCopy
		{ 
			get
			{
				// An index of -1 (no current row), or one at or past the work table's row count,
				// gives false.
				if(this.dgDefinition.CurrentRowIndex >= 0 && this.dgDefinition.CurrentRowIndex < TableManager.WorkTables.GlobalDefinition_Tmp.Rows.Count)
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// クリップボードから貼り付け可能か否か
		/// </summary>
		public bool CanPaste
		{
			get
			{
				// True only when CopyManager.CheckClipboard reports global-definition data on the
				// clipboard.
				if(CopyManager.CheckClipboard() == ClipDataType.GlobalDefinition)
				{
					return true;
				}

				return false;
			}
		}

		public bool CanUndo
		{
			get
			{
				// Undo and Redo have empty bodies, and both CanUndo and CanRedo report false.
				return false;
			}
		}

		public bool CanRedo
		{
			get
			{
				return false;
			}
		}
		#endregion

		#region 列数が多い場合はDataTableの各行と比較するのではなくID(キー)から直接検索する 2008/05/27
		/// <summary>
		/// 表示される行を昇順で選択し、IDの順番で取得する
		/// </summary>
		/// <returns>IDが若い順から並ぶ行コレクション</returns>
		private DataRow[] GetDgViewDataRows()
		{
			// The empty filter selects every row. The methods below index this ID-sorted array
			// with grid row positions.
			return TableManager.WorkTables.GlobalDefinition_Tmp.Select("", GlobalDefinitionColumn.ID.ToString() + " ASC");
		}

		/// <summary>
		/// 表示される行のうち先頭行のIDを取得する
		/// </summary>
		/// <param name="id">取得したいID</param>
		/// <returns>先頭行のID(行がない場合は0)</returns>
		private int GetViewIndex(int id)
		{
			DataRow[] rows = GetDgViewDataRows();
			foreach(DataRow row in rows)
			{
				// Returns column 0 of the first row in ascending ID order, that is the lowest ID,
				// or 0 for an empty table.
				return (int)row[0];
			}
			return 0;
		}

		/// <summary>
		/// 該当するIDをもつ行のインデックスを取得する
		/// </summary>
		/// <param name="id">取得したいID</param>
		/// <returns>入力されたIDをもつ行のインデックス</returns>
		private int GetDataRowIndex(int id)
		{
			// テーブルのIDを昇順に並び変え、DataGridViewで表示される行の選択状態を反映した配列を返す
			DataRow [] rows = GetDgViewDataRows();			
			
			// A linear scan of the ID-sorted array that returns the matching row's position, and
			// also returns 0 when no row matches.
			for(int i = 0; i < rows.Length; i++)
			{				
				// Column 0 holds the ID and is cast to int, so it must be a non-null integer.
				if((int)rows[i][0] == id)
				{
					return i;
				}
			}
			return 0;
		}

		#endregion

		/// <summary>
		/// 行挿入処理
		/// 列数が多い場合は直接ID(キー)として検索をかける 2008/05/27
		/// </summary>
		public void Insert()
		{
			T_GlobalDefinition gl_d = new T_GlobalDefinition();

			Point p = new Point(mouse_point.X, mouse_point.Y);
			DataGrid.HitTestInfo ht = dgDefinition.HitTest(p);
			int rowIndex = ht.Row;

            // Inserts above the current row when the table has rows. A hit on no row gives Row -1,
            // which also passes this test, so only a hit row index of Count or more, or an empty
            // table, leads to LastLineInsert.
            if (TableManager.WorkTables.GlobalDefinition_Tmp.Rows.Count != 0 && rowIndex <= TableManager.WorkTables.GlobalDefinition_Tmp.Rows.Count - 1)
            {
                this.Insert(gl_d);
            }
            else
            {
                this.LastLineInsert(gl_d);
            }
			
		}
		/// <summary>
		/// 行挿入処理
		/// 列数が多い場合は直接ID(キー)として検索をかける 2008/05/27
		/// </summary>
		private void Insert(T_GlobalDefinition gd)
		{
			// 空データが出力対象外になっているため
			// GetDataRowIndex()ではなく直接依存して取得する
			int tgtIndex = dgDefinition.CurrentRowIndex;
			// A grid with no current row reports -1, and clamping it to 0 inserts at the top.
			// rows[tgtIndex] needs at least one row, which the public Insert ensures.
			if(tgtIndex < 0)
				tgtIndex = 0;
		
			// テーブルのIDを昇順に並び変え、DataGridViewで表示される行の選択状態を反映した配列を返す
			DataRow [] rows = GetDgViewDataRows();
			// The row at the target position supplies the ID that the new row takes.
			gd.Row = rows[tgtIndex];
			
			// 選択された行のインデックスを取得
			int id = gd.ID;
			
			// 挿入する行と同じかそれ以降のインデックスである行を(IDの)降順に選択する
			DataRow[] updateRows = TableManager.WorkTables.GlobalDefinition_Tmp.Select(GlobalDefinitionColumn.ID.ToString() + " >= " + id.ToString(), GlobalDefinitionColumn.ID.ToString() + " DESC");
			// 取得した行のIDを1づつ増やしていく
			for(int u = 0; u < updateRows.Length; u++)
			{
				// Rows are raised highest ID first, so each new value has already been vacated and
				// no two rows share an ID at any step. Example: IDs 0,1,2,3 with current row 1
				// become 0,2,3,4, and the new row takes ID 1.
				gd.Row = updateRows[u];
				gd.ID = gd.ID + 1;
			}


			// 挿入する空の行を作る
			DataRow newRow = TableManager.WorkTables.GlobalDefinition_Tmp.NewRow();
			// The new row takes the freed ID, and InsertAt places it at the same position, so the
			// table order keeps following the ID order if it did before.
			newRow[(int)GlobalDefinitionColumn.ID] = id;
			// The three data columns start as DBNull, which the grid shows with each column's
			// NullText.
			newRow[(int)GlobalDefinitionColumn.Definition] = System.DBNull.Value;
			newRow[(int)GlobalDefinitionColumn.ConstValue] = System.DBNull.Value;
			newRow[(int)GlobalDefinitionColumn.Comment] = System.DBNull.Value;

			// 行を挿入する
			TableManager.WorkTables.GlobalDefinition_Tmp.Rows.InsertAt(newRow, tgtIndex);
		}
		/// <summary>
		/// テーブルの最終行に行挿入する
		/// 列数が多い場合は直接ID(キー)として検索をかける 2008/05/27
		/// </summary>
		private void LastLineInsert(T_GlobalDefinition gd)
		{
			// The new ID is one above the ID of the last row Select() returns (last ID 4 gives 5).
			// An empty table starts at ID 0.
			if(TableManager.WorkTables.GlobalDefinition_Tmp.Rows.Count != 0)
			{
				DataRow [] rows = TableManager.WorkTables.GlobalDefinition_Tmp.Select();
				// 最終行
				DataRow lastRow = rows[TableManager.WorkTables.GlobalDefinition_Tmp.Rows.Count - 1];
				gd.Row = lastRow;

				DataRow newRow = TableManager.WorkTables.GlobalDefinition_Tmp.NewRow();
				newRow[(int)GlobalDefinitionColumn.ID] = gd.ID + 1;
				newRow[(int)GlobalDefinitionColumn.Definition] = System.DBNull.Value;
				newRow[(int)GlobalDefinitionColumn.ConstValue] = System.DBNull.Value;
				newRow[(int)GlobalDefinitionColumn.Comment] = System.DBNull.Value;
				// 最終行のひとつ下に行挿入
				TableManager.WorkTables.GlobalDefinition_Tmp.Rows.Add(newRow);
			}
			else
			{
				// レコードが1行もない場合は
				DataRow newRow = TableManager.WorkTables.GlobalDefinition_Tmp.NewRow();
				newRow[(int)GlobalDefinitionColumn.ID] = 0;
				newRow[(int)GlobalDefinitionColumn.Definition] = System.DBNull.Value;
				newRow[(int)GlobalDefinitionColumn.ConstValue] = System.DBNull.Value;
				newRow[(int)GlobalDefinitionColumn.Comment] = System.DBNull.Value;
				// 最終行のひとつ下に行挿入
				TableManager.WorkTables.GlobalDefinition_Tmp.Rows.Add(newRow);

			}
		}
		

		/// <summary>
		/// 行を削除する
		/// 列数が多い場合はDataTableの各行と比較するのではなくID(キー)から直接検索を行う 2008/05/27
		/// </summary>
		public void DeleteSelectedItems()
		{
			// 空データが出力対象外になっているため
			// GetDataRowIndex()ではなく直接依存して取得する
			int tgtIndex = dgDefinition.CurrentRowIndex;
			// Same clamp as in Insert(gd). Indexing curRows with it requires at least one row.
			if(tgtIndex < 0)
				tgtIndex = 0;
			
			// 選択列に対応する行
			DataRow [] curRows = GetDgViewDataRows();
			T_GlobalDefinition gd = new T_GlobalDefinition();
			gd.Row = curRows[tgtIndex];
			object targetID = gd.ID;
			
			string tgtStr = "";
			int lineCounter = 0;
			//削除列のメッセージ出力
			for(int b =0; b < curRows.Length; b++)
			{
				// Selection is tested by grid row position against the ID-sorted array, so the
				// names listed match the selected rows while table order follows ID order.
				if(dgDefinition.IsSelected(b))
				{
					// MAX_DELETE_MESSAGE_LINEを超えて選択している場合は「他・・・」のように出力する
					if(lineCounter == MAX_DELETE_MESSAGE_LINE)
					{
						// Reached on the 16th selected row: the "etc." line closes the list, and
						// no further rows are listed.
						tgtStr += StringManager.GetString(SMK.COMMON_POST_ETC) + "\n";
						break;
					}
					if(curRows[b][(int)GlobalDefinitionColumn.Definition].ToString() != "")
					{
						tgtStr = tgtStr + curRows[b][(int)GlobalDefinitionColumn.Definition].ToString() + "\n";
					}
					else
					{
						// A row with an empty name is listed with the blank-data text, so it still
						// shows in the message.
						tgtStr = tgtStr + ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.DradeVia_Symbol_GlobalDefEdit_BlankData) + "\n";
					}
					lineCounter += 1;
				}
			}
			// 選択行が何もない場合はカレントセルの値にする
			if(tgtStr == "" && dgDefinition.CurrentRowIndex >= 0)
			{							
				// With no selection, only the current row's name is listed. An empty name leaves
				// just "\n", which is then replaced by the blank-data text.
				tgtStr = curRows[dgDefinition.CurrentRowIndex][(int)GlobalDefinitionColumn.Definition].ToString() + "\n";
				if(tgtStr == "\n")
				{
					tgtStr = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.DradeVia_Symbol_GlobalDefEdit_BlankData);
				}
			}

			// Each listed name (one a line) becomes one quoted item of the list matched against
			// Symbol.DeviceCountEnd, and quotes are doubled for the filter expression.
			string tgtStr2 = tgtStr.TrimEnd('\n').Replace("'", "''").Replace("\n", "','");	
		
			//記号設定で使用していたら '計DB追加 2006/07/07
			DataRow [] rows = TableManager.NPJTables.Symbol.Select(SymbolColumn.DeviceCountEnd.ToString() + " IN ('" + tgtStr2 + "')");
			// A non-empty result means some Symbol row's DeviceCountEnd equals a listed name. This
			// only warns, and the Yes/No answer below still decides.
			if(rows.Length != 0)
			{
				MessageManager.WarningMessage(MMK.GLOBALDEF_DELETE,SMK.GLOVAL_DELETE_MESSAGE);
			}
			
			// Nothing is removed unless the user answers Yes.
			if(MessageManager.YesNoMessage(MMK.GLOBALDEF_DELETE,MMK.DELETE_MESSAGE,tgtStr))
			{
				// 全行を比較していたのを除去
				int tmpCell = 0;
				for(int r=0; r < curRows.Length; r++)
				{
					if(dgDefinition.IsSelected(r))
					{
						tmpCell++;
					}
				}
				// 選択行がない場合はカレントセルのみ削除対象とする
				if(tmpCell == 0)
				{
					// With nothing selected, only the current row is removed. Its ID is read from
					// the sorted array and mapped back to its position there, and RemoveAt uses
					// that position in the bound table, which holds only while table order follows
					// ID order.
					if(dgDefinition.CurrentRowIndex >= 0)
					{	
						// 現在有効な配列でのセルインデックスの取得
						int viewIndex = (int)GetDgViewDataRows()[dgDefinition.CurrentRowIndex][0];
						// 実際のDataRowに対して有効な配列でのセルインデックスの取得
						int dataRowIndex = GetDataRowIndex(viewIndex);

						// 該当行を削除する
						((DataTable)this.dgDefinition.DataSource).Rows.RemoveAt(dataRowIndex);
					}
				}
				// 選択行がある場合はそのすべてを削除する
				else
				{
					// 削除するインデックス配列の作成
					int [] indeces = new int[tmpCell];
					int tmp = 0;							
					// Positions are gathered in ascending order so that removal can run from the
					// highest down. With rows 1 and 3 selected, removing 1 first would shift row 3
					// to position 2.
					for(int tgtCell = 0; tgtCell < ((DataTable)this.dgDefinition.DataSource).Rows.Count; tgtCell++)
					{
						if(dgDefinition.IsSelected(tgtCell))
						{							
							indeces[tmp] = tgtCell;
							tmp += 1;
						}
					}
					
					// ユーザーが選択した行をすべて削除する
					for(int i = indeces.Length - 1; i >= 0; i--)
					{
						// 配列でのインデックスを取得
						int viewIndex = (int)GetDgViewDataRows()[indeces[i]][0];
						// DataRowに対しての配列インデックスの取得
						int dataIndex = GetDataRowIndex(viewIndex);

						// 行の削除
						((DataTable)this.dgDefinition.DataSource).Rows.RemoveAt(dataIndex);
					}
				}				
			}
		}	

		public void Copy()
		{			
			if(this.CanCopy == true)			
			{
				// Copies the row at the grid's current row index, not the selection. CanCopy has
				// already checked that this index lies inside the table.
				SymbolManager.GlobalDefinitionCopy( ((DataTable)this.dgDefinition.DataSource).Rows[dgDefinition.CurrentRowIndex] );
			}			
		}

		public void Cut()
		{	
			if(this.CanCopy == true)			
			{
				// Copies first and then runs the full delete with its confirmation, so declining
				// the delete still leaves the row copied.
				SymbolManager.GlobalDefinitionCopy( ((DataTable)this.dgDefinition.DataSource).Rows[dgDefinition.CurrentRowIndex] );
				//削除
				DeleteSelectedItems();
			}			
		}
		
		public void Paste()
		{
			if(CanPaste == true)
			{
				CopyManager cm = new CopyManager();
				Point p = new Point(mouse_point.X, mouse_point.Y);
				DataGrid.HitTestInfo ht = dgDefinition.HitTest(p);
				// Paste targets the row under the last mouse-down, and a miss (-1) is treated as
				// row 0.
				int rowIndex = ht.Row;
				if(rowIndex < 0)
				{
					rowIndex = 0;
				}
				
				cm.GlobalDefinitionPaste(rowIndex);
			}
		}
		public void Undo()
		{
		}

		public void Redo()
		{
		}

		private void InitializeString()
		{
			// Replaces the resource texts set by InitializeComponent with StringManager texts
			// keyed by the class path plus the resource key, for example
			// "DradeVia.Symbol.GlobalDefEdit.lblTitle.Text".
			lblTitle.Text = GetLocalString("lblTitle.Text");
			dgcDefinition.HeaderText = GetLocalString("dgcDefinition.HeaderText");
			dgcValue.HeaderText = GetLocalString("dgcValue.HeaderText");
			dgcComment.HeaderText = GetLocalString("dgcComment.HeaderText");
		}

		private string GetLocalString(string keyword)
		{
			return StringManager.GetString("DradeVia.Symbol.GlobalDefEdit." + keyword);
		}

		private void InitializeControls()
		{
			dgcDefinition.TextBox.KeyPress += new KeyPressEventHandler(DefinitionKeyPress);
			dgcValue.TextBox.KeyPress += new KeyPressEventHandler(ValueKeyPress);
			dgcComment.TextBox.KeyPress += new KeyPressEventHandler(CommentKeyPress);
			dgDefinition.Enter += new EventHandler(dgDefinition_Enter);
			// Every column's edit box also gets EditBoxKeyPress, so each box has two KeyPress
			// handlers.
			foreach(DataGridTextBoxColumn column in tsGlobalDefinition.GridColumnStyles)
			{
				column.TextBox.KeyPress += new KeyPressEventHandler(EditBoxKeyPress);
			}

			// Without an initialized TableManager, the grid stays unbound and the edit boxes get
			// no length limit or menu.
			if(TableManager.IsInitialized == true)
			{
				// Length limits come from columns 1 and 3 of the project table, and the value box
				// gets none.
				dgcDefinition.TextBox.MaxLength = TableManager.NPJTables.GlobalDefinition.Columns[1].MaxLength;
				dgcDefinition.TextBox.ContextMenu = ucMenu;
				dgcComment.TextBox.MaxLength = TableManager.NPJTables.GlobalDefinition.Columns[3].MaxLength;
				dgcComment.TextBox.ContextMenu = ucMenu;
				dgcValue.TextBox.ContextMenu = ucMenu;

				// The work table is cleared and refilled from each project row's ItemArray, so
				// edits in the grid change only the work table.
				TableManager.WorkTables.GlobalDefinition_Tmp.Rows.Clear();

				for(int i = 0; i < TableManager.NPJTables.GlobalDefinition.Rows.Count; i++)
				{
					TableManager.WorkTables.GlobalDefinition_Tmp.Rows.Add(TableManager.NPJTables.GlobalDefinition.Rows[i].ItemArray);
				}

				// Marks the loaded rows as unchanged, so only later edits count as changes.
				TableManager.WorkTables.GlobalDefinition_Tmp.AcceptChanges();
				// Subscribed after that AcceptChanges. From then on, every row deletion accepts
				// all pending changes of the work table.
				TableManager.WorkTables.GlobalDefinition_Tmp.RowDeleted += new DataRowChangeEventHandler(GlobalDefinition_Tmp_Deleted);

				this.dgDefinition.DataSource = TableManager.WorkTables.GlobalDefinition_Tmp;
			}
		}

		/// <summary>
		/// 共通定義編集画面で行削除を行ったときに発生させるイベントハンドラ
		/// </summary>
		protected void GlobalDefinition_Tmp_Deleted(Object sender, DataRowChangeEventArgs e)
		{
			// 削除後の状態を未変更の状態に反映させる
			TableManager.WorkTables.GlobalDefinition_Tmp.AcceptChanges();
		}
	}
}
