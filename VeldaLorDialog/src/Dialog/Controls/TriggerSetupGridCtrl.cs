/*
 * Shows, in a one-column grid of combo boxes, the trigger and button names bound to one action
 * (area number, type and operation), and writes changes back to an IRunOrder's trigger and button
 * run order tables. The host sets the Action properties, calls InitializeRunOrderList, then
 * InitializeControls, which gets RunOrderListManager.Instance, loads the filtered table and keeps
 * a copy as the baseline. On commit, DataTableOCXOperation compares baseline and current rows
 * index by index. A changed name has this action's cell removed from the old name's run order row
 * by DeleteOCX and appended to the new name's row by ADDLastOCX.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using VeldaLor.Interface;
using VeldaLor.RunOrderList;
using VeldaLor.RunOrderList.Dialog.Controls;
using VeldaLor.UtilStr;

namespace VeldaLor.Dialog.Controls
{
	public class TriggerSetupGridCtrl : System.Windows.Forms.UserControl, IVeldaLorDialogInit
	{
		/// <summary>
		/// Raised by the Edit button with the selected cell's text.
		/// </summary>
		public event TriggerEditEventHandler TriggerEdit;

		/// <summary>
		/// Lower bound, in pixels, for the width AutoSizeColumnWidth sets.
		/// </summary>
		public const int DEFAULT_COLUMN_WIDTH = 100;

		private System.ComponentModel.Container components = null;

		// キーオブジェクト
		private RunOrderListManager m_rolmng;
		private IRunOrder m_infRunOrder;
		/// <summary>
		/// Snapshot taken only in InitiailzeDataGrid; every commit compares against it, and a
		/// commit does not refresh it.
		/// </summary>
		private DataTable m_tblRunOrderTriggerOld;
		/// <summary>
		/// Selection list behind the combo column; replaced each time GetTableStyle runs.
		/// </summary>
		private DataTable m_tblSelectTrigger;

		#region コンストラクタ
		/// <summary>
		/// Backing fields start as null, null and 0 unless assigned, because the DefaultValue
		/// attributes below do not set them.
		/// </summary>
		private string m_ActionOperation;
		private string m_ActionType;
		private long m_ActionAreaNumber;
		private System.Windows.Forms.Button btn_Edit;
		private System.Windows.Forms.Button btn_Delete;
		private VeldaLor.RunOrderList.Dialog.Controls.ExtDataGrid grid_Trigger;
		/// <summary>
		/// Builds only the designer layout; no data is bound until InitializeControls runs.
		/// </summary>
		public TriggerSetupGridCtrl()
		{
			// この呼び出しはデザイナ用に必要です。
			InitializeComponent();
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TriggerSetupGridCtrl));
			this.btn_Edit = new System.Windows.Forms.Button();
			this.btn_Delete = new System.Windows.Forms.Button();
			this.grid_Trigger = new VeldaLor.RunOrderList.Dialog.Controls.ExtDataGrid();
			((System.ComponentModel.ISupportInitialize)(this.grid_Trigger)).BeginInit();
			this.SuspendLayout();
			// 
			// btn_Edit
			// 
			this.btn_Edit.AccessibleDescription = resources.GetString("btn_Edit.AccessibleDescription");
			this.btn_Edit.AccessibleName = resources.GetString("btn_Edit.AccessibleName");
			this.btn_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Edit.Anchor")));
			this.btn_Edit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Edit.BackgroundImage")));
			this.btn_Edit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Edit.Dock")));
			this.btn_Edit.Enabled = ((bool)(resources.GetObject("btn_Edit.Enabled")));
			this.btn_Edit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Edit.FlatStyle")));
			this.btn_Edit.Font = ((System.Drawing.Font)(resources.GetObject("btn_Edit.Font")));
			this.btn_Edit.Image = ((System.Drawing.Image)(resources.GetObject("btn_Edit.Image")));
			this.btn_Edit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Edit.ImageAlign")));
			this.btn_Edit.ImageIndex = ((int)(resources.GetObject("btn_Edit.ImageIndex")));
			this.btn_Edit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Edit.ImeMode")));
			this.btn_Edit.Location = ((System.Drawing.Point)(resources.GetObject("btn_Edit.Location")));
			this.btn_Edit.Name = "btn_Edit";
			this.btn_Edit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Edit.RightToLeft")));
			this.btn_Edit.Size = ((System.Drawing.Size)(resources.GetObject("btn_Edit.Size")));
			this.btn_Edit.TabIndex = ((int)(resources.GetObject("btn_Edit.TabIndex")));
			this.btn_Edit.Text = resources.GetString("btn_Edit.Text");
			this.btn_Edit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Edit.TextAlign")));
			this.btn_Edit.Visible = ((bool)(resources.GetObject("btn_Edit.Visible")));
			this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
			// 
			// btn_Delete
			// 
			this.btn_Delete.AccessibleDescription = resources.GetString("btn_Delete.AccessibleDescription");
			this.btn_Delete.AccessibleName = resources.GetString("btn_Delete.AccessibleName");
			this.btn_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Delete.Anchor")));
			this.btn_Delete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Delete.BackgroundImage")));
			this.btn_Delete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Delete.Dock")));
			this.btn_Delete.Enabled = ((bool)(resources.GetObject("btn_Delete.Enabled")));
			this.btn_Delete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Delete.FlatStyle")));
			this.btn_Delete.Font = ((System.Drawing.Font)(resources.GetObject("btn_Delete.Font")));
			this.btn_Delete.Image = ((System.Drawing.Image)(resources.GetObject("btn_Delete.Image")));
			this.btn_Delete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Delete.ImageAlign")));
			this.btn_Delete.ImageIndex = ((int)(resources.GetObject("btn_Delete.ImageIndex")));
			this.btn_Delete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Delete.ImeMode")));
			this.btn_Delete.Location = ((System.Drawing.Point)(resources.GetObject("btn_Delete.Location")));
			this.btn_Delete.Name = "btn_Delete";
			this.btn_Delete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Delete.RightToLeft")));
			this.btn_Delete.Size = ((System.Drawing.Size)(resources.GetObject("btn_Delete.Size")));
			this.btn_Delete.TabIndex = ((int)(resources.GetObject("btn_Delete.TabIndex")));
			this.btn_Delete.Text = resources.GetString("btn_Delete.Text");
			this.btn_Delete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Delete.TextAlign")));
			this.btn_Delete.Visible = ((bool)(resources.GetObject("btn_Delete.Visible")));
			this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
			// 
			// grid_Trigger
			// 
			this.grid_Trigger.AccessibleDescription = resources.GetString("grid_Trigger.AccessibleDescription");
			this.grid_Trigger.AccessibleName = resources.GetString("grid_Trigger.AccessibleName");
			this.grid_Trigger.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grid_Trigger.Anchor")));
			this.grid_Trigger.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grid_Trigger.BackgroundImage")));
			this.grid_Trigger.CaptionFont = ((System.Drawing.Font)(resources.GetObject("grid_Trigger.CaptionFont")));
			this.grid_Trigger.CaptionText = resources.GetString("grid_Trigger.CaptionText");
			this.grid_Trigger.CaptionVisible = false;
			this.grid_Trigger.DataMember = "";
			this.grid_Trigger.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grid_Trigger.Dock")));
			this.grid_Trigger.Enabled = ((bool)(resources.GetObject("grid_Trigger.Enabled")));
			this.grid_Trigger.Font = ((System.Drawing.Font)(resources.GetObject("grid_Trigger.Font")));
			this.grid_Trigger.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grid_Trigger.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grid_Trigger.ImeMode")));
			this.grid_Trigger.Location = ((System.Drawing.Point)(resources.GetObject("grid_Trigger.Location")));
			this.grid_Trigger.Name = "grid_Trigger";
			this.grid_Trigger.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grid_Trigger.RightToLeft")));
			this.grid_Trigger.Size = ((System.Drawing.Size)(resources.GetObject("grid_Trigger.Size")));
			this.grid_Trigger.TabIndex = ((int)(resources.GetObject("grid_Trigger.TabIndex")));
			this.grid_Trigger.Visible = ((bool)(resources.GetObject("grid_Trigger.Visible")));
			// 
			// TriggerSetupGridCtrl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.grid_Trigger);
			this.Controls.Add(this.btn_Delete);
			this.Controls.Add(this.btn_Edit);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TriggerSetupGridCtrl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.grid_Trigger)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region プロパティ
		public System.Windows.Forms.DataGrid grid_Trigger_Get
		{
			get { return grid_Trigger; }
		}

		/// <summary>
		/// DefaultValue only tells the designer which value to leave unserialized; it does not
		/// initialize the field.
		/// </summary>
		[DefaultValue("Read")]
		public string ActionOperation
		{
			get{ return m_ActionOperation;	}
			set{ m_ActionOperation	= value;	}
		}
		[DefaultValue("OS")]
		public string ActionType
		{
			get{ return m_ActionType;	}
			set{ m_ActionType	= value;	}
		}
		[DefaultValue(0)]
		public long ActionAreaNumber
		{
			get{ return m_ActionAreaNumber;	}
			set{ m_ActionAreaNumber	= value;	}
		}

		/// <summary>
		/// Cell text that marks this action in a run order row: the area number, then the type and
		/// the operation, each joined by ROL_VALUE_SEPARATOR and skipped when null or empty. For
		/// example, area 3, type OS and operation Read give 3, OS and Read joined by the separator.
		/// DeleteOCX and ADDLastOCX match cells against this exact string, so changing the format
		/// leaves existing cells unmatched.
		/// </summary>
		private string ActionStringExpression
		{
			get
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				if( this.m_ActionAreaNumber.ToString() != "" )
					sb.Append( this.m_ActionAreaNumber.ToString() );

				if( this.ActionType != null && this.ActionType.Length != 0 )
				{
					if( sb.Length != 0 )
						sb.Append( RunOrderListCommon.ROL_VALUE_SEPARATOR );
					sb.Append( this.ActionType );
				}
				if( this.ActionOperation != null && this.ActionOperation.Length != 0 )
				{
					if( sb.Length != 0 )
						sb.Append( RunOrderListCommon.ROL_VALUE_SEPARATOR );
					sb.Append( this.ActionOperation );
				}
				return sb.ToString();
			}
		}

		#endregion

		#region IVeldaLorDialogInitメンバ

		/// <summary>
		/// Must run before InitializeControls, because InitiailzeDataGrid calls GetFilteredTable on
		/// this reference.
		/// </summary>
		public void InitializeRunOrderList( VeldaLor.Interface.IRunOrder infRunOrder )
		{
			m_infRunOrder = infRunOrder;
		}

		public void InitiailzeDataGrid()
		{
			grid_Trigger.DataSource = m_infRunOrder.GetFilteredTable( this.ActionOperation, this.ActionType, this.ActionAreaNumber );

			// GetFilteredTable must return a DataTable or the cast yields null and Copy throws;
			// the copy does not follow later grid edits, which lets the commit see what changed.
			m_tblRunOrderTriggerOld = ( grid_Trigger.DataSource as DataTable ).Copy();
			//テーブルスタイルの作成
			grid_Trigger.TableStyles.Add( GetTableStyle() );
			// Runs after the style is added, because AutoSizeColumnWidth looks the style up by the
			// table's name; the filtered table must therefore be named ActionAreaTable.
			AutoSizeColumnWidth( grid_Trigger, 0 );
		}

		private DataGridTableStyle GetTableStyle()
		{
			// Needs m_rolmng, which only InitializeControls sets.
			this.m_tblSelectTrigger = this.m_rolmng.GetTriggerAndButtonSelectionTable();
			// The combo shows the selection table's id column and stores that same value in the
			// cell.
			DataGridComboBoxColumn dcbc = new DataGridComboBoxColumn( this.m_tblSelectTrigger.DefaultView, "id", "id",0,0);
			// Must equal the filtered table's column that holds the trigger or button name.
			dcbc.MappingName="ActionAreaColumn";
			dcbc.HeaderText=RemoteStringManager.GetString("VeldaLor.Dialog.ActionAreaTriggerHeaderText");// 操作領域
			dcbc.NullText="";

			DataGridTableStyle dts=new DataGridTableStyle();
			dts.MappingName="ActionAreaTable";
			dts.AllowSorting=false;
			dts.GridColumnStyles.Add( dcbc );

			return dts;
		}

		/// <summary>
		/// Sets the width to the widest measured cell or header text plus 32, but never below
		/// DEFAULT_COLUMN_WIDTH. For example, a widest text of 150.4 gives 150 + 32 = 182; a widest
		/// of 40 gives 72, so 100 is used.
		/// </summary>
		private void AutoSizeColumnWidth( DataGrid grid, int column )
		{
			// 列の最大幅＝Max(列内の幅, HeaderTextの幅, DEFAULT_COLUMN_WIDTH)

			// Get a graphics object for measuring text widths
			Graphics drwSurface = Graphics.FromHwnd( grid.Handle );

			// Create a new string format style
			StringFormat stringStyle = new StringFormat(StringFormat.GenericTypographic);

			DataTable table = (DataTable)grid.DataSource;

			// Counting through DefaultView matches the rows the grid shows, which leaves out rows
			// marked Deleted.
			int rows = table.DefaultView.Count;
			float maxSize = 0;

			for ( int row = 0; row < rows; row++)
			{
				string item = grid[row,column].ToString();

				// Get the size of the text
				SizeF size = drwSurface.MeasureString( item, grid.Font, grid.Width, stringStyle);

				maxSize = Math.Max(size.Width, maxSize);
			}

			DataGridColumnStyle columnStyle = grid.TableStyles[table.TableName].GridColumnStyles[column];
			// Take into account HeaderText
			maxSize = Math.Max(drwSurface.MeasureString(columnStyle.HeaderText,
				grid.Font, grid.Width, stringStyle).Width, 
				maxSize); 
			drwSurface.Dispose();

			// Save the longest width for this column 
			columnStyle.Width = Math.Max((int)maxSize + 32, DEFAULT_COLUMN_WIDTH);
		}

		/// <summary>
		/// Returns false if any newly chosen name is neither a trigger nor a button; the other rows
		/// are still written.
		/// </summary>
		public bool CommitSetupToRunOrderList()
		{
			return DataTableOCXOperation(m_infRunOrder, (grid_Trigger.DataSource as DataTable), m_tblRunOrderTriggerOld);
		}

		/// <summary>
		/// Removes this action's cells from the run order rows of each name in the grid; the grid
		/// itself is not changed.
		/// </summary>
		public bool RemoveDataFromRunOrderList(IRunOrder iRunOrder)
		{
			return RemoveDataFromRunOrderList(iRunOrder, (grid_Trigger.DataSource as DataTable));
		}

		public void InitializeString()
		{
			btn_Edit.Text		= RemoteStringManager.GetString("VeldaLor.Dialog.ActionAreaTriggerEdit");// 編集
			btn_Delete.Text		= RemoteStringManager.GetString("VeldaLor.Dialog.ActionAreaTriggerDelete");// 削除
		}

		/// <summary>
		/// コントロールプロパティのデフォルト値をセットします。
		/// </summary>
		public void InitializeControls()
		{
			// インスタンス取得
			m_rolmng = RunOrderListManager.Instance;

			// データセット
			InitiailzeDataGrid();
		}

		/// <summary>
		/// 各コントロールのプロパティのデータバインドを行います。
		/// </summary>
		public void InitializeDataBindings()
		{
		}
		#endregion


		#region データ比較処理
		/// <summary>
		/// Compares rows by the same index i, because rows marked Deleted keep their place in Rows
		/// and new rows are appended after the baseline ones. Example: baseline A,B; the user
		/// deletes B and adds C, so Rows is A, B (deleted), C. Index 0 matches, index 1 removes the
		/// action from B, index 2 adds it to C, and index 3 ends the loop.
		/// </summary>
		private bool DataTableOCXOperation(IRunOrder iRunOrder, DataTable dtPrimary, DataTable dtPrimaryOld)
		{
			bool bolExecute = true;

			bool RowLoopEndFlgOld	= false;
			bool RowLoopEndFlg		= false;

			DataRow aryOld	= null;
			DataRow ary		= null;

			// At most 65536 indices are compared.
			for( int i=0; 65535 >= i; i++ )
			{
				// 現在のトリガを示すdtの行を取得
				if( dtPrimaryOld.Rows.Count-1 < i )
				{
					RowLoopEndFlgOld	= true;
					// A detached row with an empty first cell makes a missing row compare as
					// empty; it is never added to the table.
					aryOld = dtPrimaryOld.NewRow();
					aryOld[0] = "";
				}
				else
				{
					aryOld	= dtPrimaryOld.Rows[ i ];
				}
				// 現在のトリガを示すtempの行を取得
				if( dtPrimary.Rows.Count-1 < i )
				{
					RowLoopEndFlg	= true;
					ary = dtPrimary.NewRow();
					ary[0] = "";
				}
				else if( dtPrimary.Rows[ i ].RowState == DataRowState.Deleted )
				{
					// A row removed with the Delete button counts as empty at its index.
					ary = dtPrimary.NewRow();
					ary[0] = "";
				}
				else
				{
					ary		= dtPrimary.Rows[ i ];
				}
				// OldもtempもEndだった場合
				if( ( RowLoopEndFlgOld && RowLoopEndFlg ) || i > 65535)
				{
					// Ends only when both tables are past their end.
					break;
				}

				// Equal names need no work, so unchanged rows are never rewritten.
				if( aryOld[0].ToString() != ary[0].ToString() )
				{
					if( aryOld[0].ToString() == "" )
					{
						// 選択されたトリガーDataTableの取得
						DataTable dt = DataTableTriggerButton( iRunOrder, ary[0].ToString() );
						// 該当するテーブルがない場合は失敗とする
						if( dt == null )
						{
							// Only the result is marked as failed; the loop goes on with the
							// remaining rows.
							bolExecute = false;
						}
						else
						{
							dt = ADDLastOCX( dt, ary[0].ToString() );
							iRunOrder.SetRunOrderTable( dt );
						}
					}
					else if( ary[0].ToString() == "" )
					{
						// If the old name is neither a trigger nor a button, nothing is removed
						// and the result is unaffected.
						DataTable dt = DataTableTriggerButton( iRunOrder, aryOld[0].ToString() );
						if( dt != null )
						{
							//OCXデータの削除
							dt = DeleteOCX( dt, aryOld[0].ToString() );
							//Dataカラム数の削減
							m_rolmng.TrimTableRow(dt);
							iRunOrder.SetRunOrderTable( dt );
						}

					}
					else
					{
						//OCXの削除
						DataTable dt = DataTableTriggerButton( iRunOrder, aryOld[0].ToString() );
						// Replacement clears the old name's cell first and then appends under the
						// new name; a missing old table only skips the removal, while a missing
						// new table fails the commit.
						if( dt != null )
						{
							//OCXデータの削除
							dt = DeleteOCX( dt, aryOld[0].ToString() );
							//Dataカラム数の削減
							m_rolmng.TrimTableRow(dt);
							iRunOrder.SetRunOrderTable( dt );
						}
						//OCXの追加
						dt = DataTableTriggerButton( iRunOrder, ary[0].ToString() );
						// 該当するテーブルがない場合は失敗とする
						if( dt == null )
						{
							bolExecute = false;
						}
						else
						{
							dt = ADDLastOCX( dt, ary[0].ToString() );
							iRunOrder.SetRunOrderTable( dt );
						}
					}
				}
			}
			return bolExecute;
		}
		private bool RemoveDataFromRunOrderList(IRunOrder iRunOrder, DataTable dtPrimary)
		{
			bool bolExecute = true;
			System.Data.DataTable dt;
			foreach( System.Data.DataRow ary in dtPrimary.Rows )
			{
				// Deleted rows and empty names are skipped; a name with no table sets the result
				// to false and the loop continues.
				if( ary.RowState != DataRowState.Deleted && ary[0].ToString() != "" )
				{
					dt = DataTableTriggerButton( iRunOrder, ary[0].ToString() );
					if( dt == null )
					{
						bolExecute = false;
						continue;
					}
					dt = DeleteOCX( dt, ary[0].ToString() );
					iRunOrder.SetRunOrderTable( dt );
				}
			}
			return bolExecute;
		}

		/// <summary>
		/// OCXテーブルのDeleteするテーブルを生成する
		/// </summary>
		/// <param name="dt">削除対象とするDatatable</param>
		/// <param name="strDataAryOld">削除するOCX名(OCXコンボボックスのデータ)</param>
		/// <returns>削除を反映したDatatable</returns>
		private System.Data.DataTable DeleteOCX(System.Data.DataTable dt, string strDataAryOld)
		{
			// Set once this action's cell is cleared, so only the first such row from the bottom
			// is changed.
			bool flg = false;
			// 下から探して行くことで行の削除に対応
			for(int iIndex = dt.Rows.Count-1; 0 <= iIndex; iIndex--)
			{
				// OCX名のセルの内容を比較し、合致した場合は処理
				if( dt.Rows[iIndex].ItemArray[0].ToString() == strDataAryOld )
				{
					// Stays true only if every data cell is empty or is this action's cell; a
					// same-name row with no data at all is removed as well.
					bool empty = true;
					// Columns 1 to ACTION_MAX hold action strings, so the table needs at least
					// ACTION_MAX + 1 columns.
					for( int j=1; j<=RunOrderList.RunOrderList.ACTION_MAX; j++ )
					{
						// データ(ActionAreaNumber+,+Type+,+DownUp)が合致した場合は空にする
						if( dt.Rows[iIndex].ItemArray[j].ToString() == ActionStringExpression )
						{
							// The new row is never added, but its Table is dt, so the assignment
							// edits the existing row at iIndex.
							DataRow drfromdt = dt.NewRow();
							drfromdt.BeginEdit();
							drfromdt.Table.Rows[iIndex][j] = "";
							drfromdt.EndEdit();
							flg = true;
						}
						// 他のデータが残っている場合は行を削除しない
						else if( dt.Rows[iIndex].ItemArray[j].ToString() != "" )
						{
							empty = false;
						}
					}
					if( empty )
					{
						// Removing while counting downward leaves the indices still to be visited
						// unchanged.
						dt.Rows.RemoveAt( iIndex );
					}
					if( flg )
					{
						break;
					}
				}
			}

			return dt;
		}

		/// <summary>
		/// OCXテーブルに追加するテーブルを生成する
		/// </summary>
		/// <param name="dt">追加対象とするDatatable</param>
		/// <param name="strDataAry">追加するOCX名(OCXコンボボックスのデータ)</param>
		/// <returns>追加を反映したDatatable</returns>
		private System.Data.DataTable ADDLastOCX( System.Data.DataTable dt, string strDataAry)
		{
			// Only the bottom-most row with this name is checked, and only up to its first empty
			// cell.
			bool OcxIndexFlg = false;
			int OcxIndex = 0;
			bool bolExistFlag = false;

			// 下から探して同じOCX名の行を取得
			for( int iIndex = dt.Rows.Count-1; 0 <= iIndex; iIndex-- )
			{
				if( dt.Rows[iIndex].ItemArray[0].ToString() == strDataAry )
				{
					OcxIndexFlg = true;
					OcxIndex = iIndex;
					for( int j=1; j<=RunOrderList.RunOrderList.ACTION_MAX; j++ )
					{
						string data = dt.Rows[iIndex].ItemArray[j].ToString();
						// 各データ(ActionAreaNumber+,+Type+,+DownUp)が空の場合
						if( data == "" )
						{
							break;
						}
						else if( data == ActionStringExpression )
						{
							//既にあると判断
							bolExistFlag = true;
							break;
						}
					}
					break;
				}
			}

			// If the action is absent from that row, it goes into the cell after the last filled
			// one. For example, with column 2 as the last filled cell, RowsNullPoint returns 3.
			// When that index exceeds ACTION_MAX, a new row with the same name is started instead.
			if( OcxIndexFlg && bolExistFlag == false )
			{
				int i = RowsNullPoint(dt, OcxIndex);
				
				if( i <= RunOrderList.RunOrderList.ACTION_MAX )
				{
					DataRow drfromdt = dt.NewRow();
					drfromdt.BeginEdit();
					drfromdt.Table.Rows[OcxIndex][i]=ActionStringExpression;
					drfromdt.EndEdit();
				}
				else
				{
					object[] objAdd={strDataAry,ActionStringExpression};
					// Columns not given in the array take their defaults; DBNull prints as an
					// empty string, so later scans treat them as empty.
					dt.Rows.Add(objAdd);
				}
			}
			else if( OcxIndexFlg == false )
			{
				object[] objAdd={strDataAry,ActionStringExpression};
				dt.Rows.Add(objAdd);
			}

			return dt;
		}

		/// <summary>
		/// OCX名の横でNullの位置
		/// </summary>
		/// <returns>OCX名の横にあるデータがNullで最も近い点</returns>
		private int RowsNullPoint(DataTable dt, int intRow)
		{
			// An empty table yields 1, the first action column.
			if( dt.Rows.Count == 0 )
				return 1;

			// Scans from the last column down, so a gap before the last filled cell is not reused;
			// a full row returns the column count.
			for( int i=dt.Rows[intRow].ItemArray.Length-1; i >=0; i-- )
			{
				if( dt.Rows[intRow][i].ToString() != "" )
				{
					return i + 1;
				}
			}
			return 1;
		}

		/// <summary>
		/// Triggerリストか、または、Buttonリストかを判別しそのリストのDataTableを返す
		/// </summary>
		/// <param name="iRunOrder">Runorder</param>
		/// <param name="RowsItem">com値</param>
		/// <returns>DataTable</returns>
		private System.Data.DataTable DataTableTriggerButton(IRunOrder iRunOrder, string RowsItem)
		{
			// Trigger membership is checked first; the result is null when the name is neither a
			// trigger nor a button.
			System.Data.DataTable dt = null;
			if(m_rolmng.IsIncludeTrigger(RowsItem))
			{
				dt = iRunOrder.GetRunOrderTable(RunOrderList.RunOrderList.StartMethodType.Trigger);
			}
			else if(m_rolmng.IsIncludeButton(RowsItem))
			{
				dt = iRunOrder.GetRunOrderTable(RunOrderList.RunOrderList.StartMethodType.Button);
			}
			return dt;
		}

		public void ReCreateTriggerAndButtonSelectionTable()
		{
			// Passes the grid's current table to the consistency check, then rebuilds the style
			// with a freshly fetched selection table.
			this.m_rolmng.RunOrderListConsistencyCheckForOCX( this.grid_Trigger.DataSource as DataTable );

			// コンボボックスを再出力する
			this.grid_Trigger.TableStyles.Clear();
			// The old style is cleared first, because the collection rejects a second style with
			// the same MappingName.
			this.grid_Trigger.TableStyles.Add( this.GetTableStyle() );
			this.AutoSizeColumnWidth( grid_Trigger, 0 );
		}
		#endregion

		#region OnClickイベント
		/// <summary>
		/// Deleting through the DefaultView leaves a row that was present at load in Rows, marked
		/// Deleted, which the commit reads as a removal.
		/// </summary>
		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			DataGrid grid = this.grid_Trigger;

			//何も選択されていない場合は処理を抜ける
			if( grid.Equals( null ) ) return;

			int column19index = grid.CurrentCell.ColumnNumber;
			int row19datagrididx = grid.CurrentCell.RowNumber;

			if( column19index != -1 && row19datagrididx != -1 )
			{
				System.Windows.Forms.DataGridColumnStyle columnStyle = grid.TableStyles[0].GridColumnStyles[ column19index ];
				DataGridComboBoxColumn comboBoxColumn = columnStyle as DataGridComboBoxColumn;
				// A row index equal to the view's Count is the grid's blank new-row line, which
				// has no row to delete.
				DataView dataRows = ( grid.DataSource as DataTable ).DefaultView;
				//Gridの表示ですでに使用されている行が最終の行にある場合、処理なし
				if( comboBoxColumn.CurrentRowIndex == dataRows.Count )
					return;

				dataRows[ row19datagrididx ].Delete();
			}
			else
			{
				MessageBox.Show( "セルが選択されていません" );
			}
		}

		/// <summary>
		/// Does nothing unless a handler is attached to TriggerEdit.
		/// </summary>
		private void btn_Edit_Click(object sender,System.EventArgs e)
		{
			DataGrid grid = this.grid_Trigger;

			int column19index = grid.CurrentCell.ColumnNumber;
			int row19datagrididx = grid.CurrentCell.RowNumber;

			if( column19index != -1 && row19datagrididx != -1 )
			{
				if( this.TriggerEdit != null )
				{
					// A row index past the view's rows throws ArgumentOutOfRangeException, which
					// is reported with the same message as an unselected cell.
					try
					{
						DataGridComboBoxColumn comboBoxColumn = 
							grid.TableStyles[0].GridColumnStyles[ column19index ] as DataGridComboBoxColumn;
						DataView dataRows = ( grid.DataSource as DataTable ).DefaultView;
						//Gridの表示ですでに使用されている行が最終の行にある場合、処理なし
						if( comboBoxColumn.CurrentRowIndex == dataRows.Count )
							return;

						// 選択されているセルの値で編集する
						this.TriggerEdit( dataRows[ row19datagrididx ][column19index].ToString() );
					}
					catch( System.ArgumentOutOfRangeException )
					{
						MessageBox.Show( "セルが選択されていません" );
					}
				}
			}
			else
			{
				MessageBox.Show( "セルが選択されていません" );
			}
		}
		#endregion
	}
}
