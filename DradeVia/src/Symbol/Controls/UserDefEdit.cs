/*
 * Edits a one-column list of names in a grid, capped at a maximum row count and exchanged as a
 * comma-separated string. The csv setter fills a private table whose default view is the grid's
 * data source. RowChanged removes blank entries and turns off new rows at the cap, and OnPaint
 * turns them back on below it. The delete button asks for confirmation, listing the names about to
 * go.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ObsaTia;
using ObsaTia.Class;
using ObsaTia.Controls;
using APSTEnv;

namespace DradeVia.Symbol.Controls
{
	/// <summary>
	/// 记号用户自定义编辑
	/// </summary>
	public class UserDefEdit : DataGridWithDelete
	{
		private System.ComponentModel.Container components;
		/// <summary>
		/// The table name "UserDef" must match the table style's mapping name in AddGridStyle for
		/// the combo column to apply.
		/// </summary>
		private DataTable m_dt = new DataTable();
		private int m_iMax = 10;

		public UserDefEdit()
		{
			InitializeComponent();
			InitializeString();
			InitializeControls();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		/// <summary>
		/// 检查是否需要添加新行
		/// <param name="e">PaintEventArgs</param>
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) 
		{
			// Turns adding back on once deletions leave room. For example, with a cap of 10 and 9
			// rows, the new-row line returns on the next paint.
			if( m_dt.DefaultView.AllowNew == false && m_dt.DefaultView.Count < m_iMax )
			{
				m_dt.DefaultView.AllowNew = true;
			}
			base.OnPaint (e);
		}

		/// <summary>
		/// 当行改变时触发
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RowChanged(object sender, DataRowChangeEventArgs e)
		{
			// Any committed row with an empty name is deleted straight away, so blank entries do
			// not stay in the list.
			if( e.Row["Name"].ToString() == "" )
			{
				e.Row.Delete();
			}
			else
			{
				// Turns adding off when an added row fills the view to the cap. With a cap of 10,
				// this happens when the tenth row is added.
				if( e.Action == DataRowAction.Add && m_dt.DefaultView.Count >= m_iMax && m_dt.DefaultView.AllowNew == true )
				{
					m_dt.DefaultView.AllowNew = false;
				}
			}
		}

		/// <summary>
		/// 删除按钮点击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DeleteClick(object sender, CancelEventArgs e)
		{
			string sMsg = "";
			// Collects the names of all selected rows for the confirmation text.
			for( int x=0; x<m_dt.DefaultView.Count; x++ )
			{
				if (IsSelected(x))
				{
					sMsg += m_dt.DefaultView[x].Row["Name"].ToString() + "\n";
				}
			}
			// With nothing selected, falls back to the current row, if there is one.
			if( sMsg == "" && CurrentRowIndex >= 0)
			{
				sMsg += m_dt.DefaultView[CurrentRowIndex].Row["Name"].ToString() + "\n";
			}
			// Answering no cancels the deletion.
			if( MessageManager.YesNoMessage( MMK.USREDEF_DELETE, MMK.DELETE_MESSAGE, sMsg ) == false )
			{
				e.Cancel = true;
			}
		}

	#region public 属性
		public int Max
		{
			set
			{
				// Zero or negative values are ignored. Lowering the cap does not remove rows
				// already present.
				if( value > 0 )
				{
					m_iMax = value;
				}
			}
			get
			{
				return m_iMax;
			}
		}
		public string csv
		{
			set
			{
				int x;

				// Replaces all rows and drops entries past the cap: "a,b,c" with Max 2 keeps "a"
				// and "b".
				m_dt.Rows.Clear();
				string[] sUserDef = value.Split(',');
				for( x=0; x<sUserDef.Length && x<m_iMax; x++ )
				{
					m_dt.Rows.Add( new object[]{sUserDef[x]} );
				}
			}
			get
			{
				string sUserDef = "";
				int x;

				// Reads through the view, so the result follows the grid's row order.
				for( x=0; x<m_dt.DefaultView.Count && x<m_iMax; x++ )
				{
					if( x > 0 )
					{
						sUserDef += ",";
					}
					sUserDef += (string)m_dt.DefaultView[x]["Name"];
				}
				return sUserDef;
			}
		}
		public short Count
		{
			get
			{
				// Counts the table's rows rather than the view's.
				return (short)m_dt.Rows.Count;
			}
		}
		public string UserDefType
		{
			get
			{
				string sResult = "";
				// Gives one "text" per row, so three rows give "text,text,text".
				for( int x=0; x<Count; x++ )
				{
					if( x > 0 )
					{
						sResult += ",";
					}
					sResult += "text";
				}
				return sResult;
			}
		}
	#endregion

	#region private function
		/// <summary>
		/// 设置表示字符串
		/// </summary>
		private void InitializeString()
		{
			DeleteButton.Text = StringManager.GetString(SMK.DELETE);
		}

		/// <summary>
		/// 从字符串资源中读出指定的字符串
		/// <param name="keyword">关键词</param>
		/// <returns>指定字符串</returns>
		/// </summary>
		private string GetLocalString(string keyword)
		{
			// Resource keys are prefixed with the full class path, for example
			// "DradeVia.Symbol.Controls.UserDefEdit.Column.0".
			string sText = StringManager.GetString("DradeVia.Symbol.Controls.UserDefEdit." + keyword);
			return sText;
		}

		/// <summary>
		/// 设置表示控件
		/// </summary>
		private void InitializeControls()
		{
			m_dt.TableName = "UserDef";
			m_dt.Columns.Add("Name", typeof(string));
			m_dt.RowChanged += new DataRowChangeEventHandler(RowChanged);
			DataSource = m_dt.DefaultView;
			DeleteButtonClick += new CancelEventHandler(DeleteClick);
			AddGridStyle();
		}

		/// <summary>
		/// 添加DataGrid的样式
		/// </summary>
		private void AddGridStyle()
		{
			// Adds the style only once.
			if(TableStyles.Count == 0)
			{
				DataGridTableStyle dgtsTable1 = new DataGridTableStyle();
				dgtsTable1.MappingName = "UserDef";
				DataGridComboBoxColumn cbcTable1c1 = new DataGridComboBoxColumn();
				cbcTable1c1.MappingName = "Name";
				cbcTable1c1.HeaderText = GetLocalString("Column.0");
				cbcTable1c1.EditComboBox.Items.Add( GetLocalString("ComboBox.List.0") );
				cbcTable1c1.EditComboBox.Items.Add( GetLocalString("ComboBox.List.1") );
				cbcTable1c1.EditComboBox.Items.Add( GetLocalString("ComboBox.List.2") );
				cbcTable1c1.EditComboBox.Items.Add( GetLocalString("ComboBox.List.3") );
				cbcTable1c1.Width = 200;
				// An empty context menu replaces the combo box's default one.
				cbcTable1c1.EditComboBox.ContextMenu = new ContextMenu();
				dgtsTable1.GridColumnStyles.Add(cbcTable1c1);
				TableStyles.Add(dgtsTable1);
			}
		}
	#endregion
	}
}
