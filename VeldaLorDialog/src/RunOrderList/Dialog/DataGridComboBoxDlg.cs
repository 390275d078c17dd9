/*
 * A drop-down panel that lists a DataGridComboBox's items and picks a value on a mouse press. For
 * column types 3 to 5, items for Excel or for action areas open a further dialog, whose result
 * becomes the value. DialogResult becomes OK when the picked value is non-empty and Cancel
 * otherwise; the caller then reads SelectedValue.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using VeldaLor.UtilStr;
using VeldaLor.Util;
using VeldaLor.RunOrderList.Dialog.Controls;

namespace VeldaLor.RunOrderList.Dialog
{
	/// <summary>
	/// DataGridComboBox用のダイアログ
	/// スクリプト設定画面上に表示する値
	/// 　　Excelの場合　→　スクリプト名[excel] ▼(Disp&Value)
	/// 　　PManの場合　→　ローオーダー ▼(Disp&Value)
	/// 　　　　　　　　　　　スクリプト実行結果 ▼(Disp&Value)
	///	
	/// ダイアログ表示
	/// 　　Excel用　→　Excel操作関数[excel] ▼(Disp&Value)
	/// 　　PUser　　→　（特になし）　　     ▼(Disp&Value)
	/// 　　PLot　　 →　アクションエリア名[OS] ▼(Disp&Value)
	/// 　　PManJug　→　条件・アクションエリア名[JU] ▼(Disp&Value)
	/// 　　スクリプト→　スクリプト名[SC] ▼(Disp&Value)
	/// 
	/// SimpleComboBox HitoriType 
	/// ┌─┐
	/// │　　　　　　　　　▼│
	/// │　　　　　　　　　　│
	/// │　　　　　　　　　　│
	/// └─┘
	/// </summary>
	public class DataGridComboBoxDlg : ObsaTia.Controls.OutRangeClickPanel
	{
		#region メンバ変数

		private System.Windows.Forms.ListBox listBox1;

		/// <summary>デザイナファイル使用に必要</summary>
		private Container components = null;

		/// <summary>
		/// Starts as the combo's value and is returned through SelectedValue.
		/// </summary>
		private object m_objSelectedValue = null;

		/// <summary>親から受け取ったコンボボックスの型</summary>
		private int m_intColumnType = 0;

		/// <summary>遷移元選択値</summary>
		private object m_objInitSelectedValue = null;

		#endregion // メンバ変数

		#region コンストラクタ

		/// <summary>
		/// DataSource and the member names are bound before SelectedValue, so the value can be
		/// matched to a list item. The initial value is kept as the fallback when a sub-dialog is
		/// cancelled.
		/// </summary>
		public DataGridComboBoxDlg(DataGridComboBox combo,
								int intColumnType)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			SelectList.DataSource		= combo.DataSource;
			SelectList.DisplayMember	= combo.DisplayMember;
			SelectList.ValueMember		= combo.ValueMember;
			SelectList.SelectedValue	= combo.SelectedValue;
			m_objSelectedValue			= combo.SelectedValue;
			m_objInitSelectedValue		= combo.SelectedValue;
			m_intColumnType				= intColumnType;
		}
		#endregion // コンストラクタ

		#region 物理削除
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <overloads>
		/// 使用されているリソースに後処理を実行します。
		/// </overloads>
		protected override void Dispose( bool disposing ) 
		{
			if( disposing ) 
			{
				if ( components != null ) 
				{ 
					components.Dispose(); 
				}
				if( listBox1 != null )
				{
					// Detaches the list box from the DataView it shares with the DataGridComboBox
					// before disposing it.
					listBox1.DataSource = null;
					listBox1.Dispose();
					listBox1 = null;
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	
		#region Windows フォーム デザイナ生成コード  

		
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// いかなる場合でもこのメソッドの内容を編集しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DataGridComboBoxDlg));
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// listBox1
			// 
			this.listBox1.AccessibleDescription = ((System.String)(resources.GetObject("listBox1.AccessibleDescription")));
			this.listBox1.AccessibleName = ((System.String)(resources.GetObject("listBox1.AccessibleName")));
			this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("listBox1.Anchor")));
			this.listBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listBox1.BackgroundImage")));
			this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listBox1.ColumnWidth = ((System.Int32)(resources.GetObject("listBox1.ColumnWidth")));
			this.listBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listBox1.Dock")));
			this.listBox1.Enabled = ((System.Boolean)(resources.GetObject("listBox1.Enabled")));
			this.listBox1.Font = ((System.Drawing.Font)(resources.GetObject("listBox1.Font")));
			this.listBox1.HorizontalExtent = ((System.Int32)(resources.GetObject("listBox1.HorizontalExtent")));
			this.listBox1.HorizontalScrollbar = ((System.Boolean)(resources.GetObject("listBox1.HorizontalScrollbar")));
			this.listBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listBox1.ImeMode")));
			this.listBox1.IntegralHeight = ((System.Boolean)(resources.GetObject("listBox1.IntegralHeight")));
			this.listBox1.ItemHeight = ((System.Int32)(resources.GetObject("listBox1.ItemHeight")));
			this.listBox1.Location = ((System.Drawing.Point)(resources.GetObject("listBox1.Location")));
			this.listBox1.Name = "listBox1";
			this.listBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listBox1.RightToLeft")));
			this.listBox1.ScrollAlwaysVisible = ((System.Boolean)(resources.GetObject("listBox1.ScrollAlwaysVisible")));
			this.listBox1.Size = ((System.Drawing.Size)(resources.GetObject("listBox1.Size")));
			this.listBox1.TabIndex = ((System.Int32)(resources.GetObject("listBox1.TabIndex")));
			this.listBox1.Visible = ((System.Boolean)(resources.GetObject("listBox1.Visible")));
			this.listBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDown);
			// 
			// DataGridComboBoxDlg
			// 
			this.AccessibleDescription = ((System.String)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((System.String)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((System.Boolean)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.listBox1);
			this.Enabled = ((System.Boolean)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "DataGridComboBoxDlg";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);
		}
		#endregion  // Windows フォーム デザイナ生成コード

		#region プロパティ
		public ListBox SelectList
		{
			get{ return listBox1; }
		}
		public object SelectedValue
		{
			get
			{
				return m_objSelectedValue;
			}
		}
		#endregion

		#region イベントハンドラ
		/// <summary>
		/// A press below the last item row is ignored. With Top 0, ItemHeight 15 and 4 items, only
		/// Y below 60 counts. Unknown column types, and empty values for types 3 to 5, return
		/// without setting DialogResult.
		/// </summary>
		private void listBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (listBox1.Bounds.Top + ( listBox1.ItemHeight * listBox1.Items.Count ) > e.Y && 
				listBox1.SelectedValue != null)
			{
				// コンボボックスの型毎に動作を変更
				switch (m_intColumnType)
				{
						// 選択値をそのまま使用
					case 0:
					case 1:
					case 2:
						// Types 0 to 2 take the list value unchanged.
						m_objSelectedValue = listBox1.SelectedValue;
						break;
						// スクリプト(Excel・アクションエリア)
					case 3:
					case 4:
					case 5:
						string strValue = listBox1.SelectedValue.ToString();
						if (strValue.Length <= 0)
							return;
						// "excel" or a leading "#" opens the Excel function dialog.
						if (strValue.Equals("excel") || strValue.Substring(0,1).Equals("#"))
						{
							m_objSelectedValue = OpenExcelDialog();
						}
						else
						{
							// Kind codes OS, LG, RP and GP open the action-area dialog; any other
							// script value is taken as it is.
							string strKind = MySubStringUtils.MySubString(strValue, RunOrderListCommon.ROL_VALUE_SEPARATOR, 1);
							if (strKind.Equals("OS") || strKind.Equals("LG") || strKind.Equals("RP") || strKind.Equals("GP"))
								m_objSelectedValue = OpenActionAreaDialog();
							else
								m_objSelectedValue = listBox1.SelectedValue;
						}
						break;
					default:
						return;
				}
				//ダイアログの戻り値をセット
				if (m_objSelectedValue != null && m_objSelectedValue.ToString() != string.Empty)
					this.DialogResult = DialogResult.OK;
				else
					this.DialogResult = DialogResult.Cancel;
			}
		}
		#endregion //イベントハンドラ

		#region Protected メソッド
		/// <summary>
		/// Excel操作関数を選択する
		/// </summary>
		/// <returns>選択したExcel操作関数ID</returns>
		private object OpenExcelDialog()
		{
			// The sub-dialog opens on the current item and is disposed on return. If it is
			// cancelled, the initial value comes back; when that value is non-empty, this panel
			// still ends with OK.
			using(ExcelOpeFuncDlg dlg = new ExcelOpeFuncDlg(m_intColumnType))
			{
				dlg.ForcusString = listBox1.SelectedValue.ToString();
				dlg.TopMost	 = true;	// ダイアログ最前面に設定					
				if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					return dlg.ForcusString;
				}
				else
				{
					return m_objInitSelectedValue;
				}
			}
		}

		/// <summary>
		/// アクションエリアを選択する
		/// </summary>
		/// <returns>選択したアクションエリア</returns>
		private object OpenActionAreaDialog()
		{
			using(ActionAreaDlg dlg = new ActionAreaDlg())
			{
				// Same pattern as the Excel dialog: start on the current item, return the initial
				// value if cancelled.
				dlg.ForcusString = listBox1.SelectedValue.ToString();
				dlg.TopMost	 = true;	// ダイアログ最前面に設定
				if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					return dlg.ForcusString;
				}
				else
				{
					return m_objInitSelectedValue;
				}
			}
		}
		#endregion

	}
}
