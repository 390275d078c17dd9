/*
 * Lets the user pick a symbol from a group tree in a borderless dialog. NodeID, MachineID and
 * SelectedSymbol pass straight through to the tree view and keep no state of their own. Because
 * KeyPreview is on, the form's OnKeyDown sees keys first, and there Enter is swallowed while no
 * symbol is selected. Double-clicking a node closes the dialog with OK only when a symbol is
 * selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

using ObsaTia.Controls;

namespace DradeVia.Symbol.Controls
{
	/// <summary>
	/// en		: Symbol minislection form.
	/// </summary>
	public class GroupSelector : ObsaTia.Controls.SelectorDialog
	{
		private GroupTreeView ucGroupTreeView;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.Container components = null;


		/// <summary>
		///
		/// 新しいインスタンスを初期化します。
		/// 
		/// </summary>
		public GroupSelector()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		///
		/// 使用されているすべてのリソースをクリーンアップします。
		/// 
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		///
		/// デザイナ サポートに必要なメソッドです。
		/// コード エディタを使って変更しないでください。
		/// 
		/// </summary>
		private void InitializeComponent()
		{
			this.ucGroupTreeView = new GroupTreeView();
			this.SuspendLayout();
			// 
			// ucGroupTreeView
			// 
			this.ucGroupTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ucGroupTreeView.ImageIndex = -1;
			this.ucGroupTreeView.Location = new System.Drawing.Point(0, 0);
			this.ucGroupTreeView.MachineID = -2;
			this.ucGroupTreeView.Name = "ucGroupTreeView";
			this.ucGroupTreeView.NodeID = -1;
			this.ucGroupTreeView.SelectedImageIndex = -1;
			this.ucGroupTreeView.SelectedSymbol = "";
			this.ucGroupTreeView.Size = new System.Drawing.Size(288, 224);
			this.ucGroupTreeView.TabIndex = 0;
			this.ucGroupTreeView.DoubleClick += new EventHandler(ucGroupTreeView_DoubleClick);
			// 
			// GroupSelector
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(288, 266);
			this.Controls.Add(this.ucGroupTreeView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "GroupSelector";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "SymbolSelector";
			this.ResumeLayout(false);
		}
		#endregion

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Enter押下時で、SymbolNameが空白は抑止する
			if(e.KeyCode == Keys.Return && this.ucGroupTreeView.SelectedSymbol == "")
			{
				// Marking the key handled and returning skips base.OnKeyDown, so an empty
				// selection never reaches the base class's Enter handling.
				e.Handled = true;
				return;
			}
			base.OnKeyDown (e);
		}

		private void ucGroupTreeView_DoubleClick(object sender, EventArgs e)
		{
			// グループツリーがダブルクリックされたとき：決定ボタンが押下されたときと同じ処理を行う
			if(this.ucGroupTreeView.SelectedSymbol != "")
			{
				// Setting DialogResult on a form shown modally closes it with OK.
				DialogResult = DialogResult.OK;
			}
		}

		#region プロパティ
		public int NodeID
		{
			get
			{
				return ucGroupTreeView.NodeID;
			}
			set
			{
				ucGroupTreeView.NodeID = value;
			}
		}

		public int MachineID
		{
			get
			{
				return ucGroupTreeView.MachineID;
			}
			set
			{
				ucGroupTreeView.MachineID = value;
			}
		}

		public string SelectedSymbol
		{
			get
			{
				return ucGroupTreeView.SelectedSymbol;
			}
			set
			{
				ucGroupTreeView.SelectedSymbol = value;
			}
		}
		#endregion
	}


}
