/*
 * A fixed tool-window dialog that lists the global definitions in a tree, sorted by ID, and closes
 * with OK when the user double-clicks a real entry. The constructor builds the tree once through
 * DataSet; SelectedDef reads or sets the chosen text, and a flag keeps a placeholder message node
 * from being returned when the table has no rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ObsaTia.Class;
using ObsaTia.Controls;
using APSTEnv;

namespace DradeVia.Symbol.Controls
{
	/// <summary>
	/// グローバル定数選択画面
	/// </summary>
	public class GlobalConstValueSelector : SelectorDialog
	{
		#region Local Variable
		private System.Windows.Forms.TreeView ucConstValueTV;
		
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set when the tree holds only the no-definitions message node, so that node's text is
		/// never reported as a selection.
		/// </summary>
		private bool m_NotConstFlag = false;
		#endregion Local Variable
		#region Constructor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public GlobalConstValueSelector()
		{
			InitializeComponent();
			InitializeStrings();
			// The tree view must exist before DataSet fills it, so InitializeComponent runs first.
			DataSet();
		}
		#endregion Constructor
		#region Dispose
		/// <summary> 使用中のリソースをすべてクリーンアップします。</summary>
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
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		//**********************************************************************
		//機　能　説　明：デザイン時のイニシャライズ
		//**********************************************************************
		private void InitializeComponent()
		{
			this.ucConstValueTV = new System.Windows.Forms.TreeView();
			this.SuspendLayout();
			// 
			// ucConstValueTV
			// 
			this.ucConstValueTV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucConstValueTV.ImageIndex = -1;
			this.ucConstValueTV.Location = new System.Drawing.Point(0, 0);
			this.ucConstValueTV.Name = "ucConstValueTV";
			this.ucConstValueTV.SelectedImageIndex = -1;
			this.ucConstValueTV.Size = new System.Drawing.Size(192, 224);
			this.ucConstValueTV.TabIndex = 0;
			this.ucConstValueTV.DoubleClick += new System.EventHandler(this.ucConstValueTV_DoubleClick);
			// 
			// GlobalConstValueSelector
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(192, 224);
			this.Controls.Add(this.ucConstValueTV);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "GlobalConstValueSelector";
			this.ResumeLayout(false);

		}
		#endregion//Windows フォーム デザイナで生成されたコード
		#endregion//Dispose
		#region Evnet handler
		/// <summary>
		///	ダブルクリックイベント
		/// </summary>
		//**********************************************************************
		//機　能　説　明：ダブルクリックイベント
		//**********************************************************************
		private void ucConstValueTV_DoubleClick(object sender, System.EventArgs e)
		{
			// SelectedDef is empty when nothing is selected or only the message node exists, so
			// those double-clicks leave the dialog open.
			if(SelectedDef!="")
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
		#endregion//Evnet handler
		#region Method
		/// <summary>
		/// データをツリービューにセットする
		/// </summary>
		private void DataSet()
		{
			// An empty filter selects every row; the sort string orders them by the ID column,
			// ascending.
			DataRow[] rowArray = TableManager.NPJTables.GlobalDefinition.Select("",GlobalDefinitionColumn.ID + " ASC");
			if(rowArray.Length > 0)
			{
				T_GlobalDefinition globalDef;

				foreach(DataRow dataRow in rowArray)
				{
					globalDef = new T_GlobalDefinition();
					// Each row is read through a T_GlobalDefinition wrapper and only its
					// Definition text goes into the node; the row itself is not kept with the
					// node.
					globalDef.Row = dataRow;

					TreeNode tn = new TreeNode(globalDef.Definition);
					this.ucConstValueTV.Nodes.Add(tn);			
				}
			}
			else
			{
				//グローバル定数が存在しない旨のメッセージ
				this.m_NotConstFlag = true;	
				string message = StringManager.GetString(APSTEnv.SMK.DradeVia_Symbol_Controls_GlobalConstValueSelector_NotGlobalDefMsg);
				
				TreeNode tn = new TreeNode(message);
				this.ucConstValueTV.Nodes.Add(tn);
			}
		}
		#endregion//Method
		#region Property
		/// <summary>
		/// ツリービューで選択されている文字列を返す
		/// </summary>
		public string SelectedDef
		{
			get
			{
				if(this.ucConstValueTV.SelectedNode!=null && this.m_NotConstFlag == false)
				{
					return this.ucConstValueTV.SelectedNode.Text;
				}
				else
				{
					return "";
				}
			}
			set
			{
				// Selects the top-level node whose text equals the value; if several match the
				// last one wins, and with no match the current selection is kept.
				foreach(TreeNode node in this.ucConstValueTV.Nodes)
				{
					if(node.Text == value)
					{
						this.ucConstValueTV.SelectedNode = node;
					}
				}
			}
		}

		#endregion//Property
		#region Help Method
		/// <summary>
		/// 文字列の表示
		/// </summary>
		//****************************************************************
		// 機能・処理内容
		//   文字列を表示します。
		//****************************************************************
		private void InitializeStrings()
		{
			this.Text		= StringManager.GetString( APSTEnv.SMK.DradeVia_Symbol_SymbolSheet_lblNumber_Text ); ;
		}
		#endregion Help Method
	}
}
