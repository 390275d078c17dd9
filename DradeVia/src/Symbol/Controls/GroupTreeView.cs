/*
 * A TreeView that lists symbol sheets and their device symbols for one node and machine, rebuilt
 * from the in-memory NPJTables whenever NodeID or MachineID is set. Each sheet becomes a root
 * node, and its folder and endfolder rows open and close nested levels. Device and folder nodes
 * carry the symbol's full name in Tag. SelectedSymbol reads and writes the selection through that
 * Tag, searching depth-first and falling back to the first root.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ObsaTia.Class;

namespace DradeVia.Symbol.Controls
{
	/// <summary>
	/// GroupTreeView の概要の説明です。
	/// </summary>
	public class GroupTreeView : System.Windows.Forms.TreeView
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Starts at -1 and -2, so any rebuild before both properties are set filters on these
		/// values; a MachineID of -1 skips the ConnectPLC check in MakeSymbolTree.
		/// </summary>
		private int m_iNodeID = -1;
		private int m_iMachineID = -2;

		public GroupTreeView()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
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
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion


		#region プロパティー
		public int NodeID
		{
			get
			{
				return m_iNodeID;
			}

			set
			{
				m_iNodeID = value;
				// Each set rebuilds the tree at once, so setting both properties builds it twice
				// and resets the selection to the first root.
				MakeSymbolTree();
			}
		}

		public int MachineID
		{
			get
			{
				return m_iMachineID;
			}

			set
			{
				m_iMachineID = value;
				MakeSymbolTree();
			}
		}

		public string SelectedSymbol
		{
			get
			{
				// Sheet root nodes have no Tag, so selecting one yields "".
				if(this.SelectedNode != null && this.SelectedNode.Tag != null)
				{
					return this.SelectedNode.Tag.ToString();
				}
				return "";
			}
			set
			{
				// On an empty tree nothing is selected; both "" and an unmatched name select the
				// first sheet.
				if(Nodes.Count > 0)
				{
					if(value == "")
					{
						this.SelectedNode = Nodes[0];
					}
					else if(! SearchSymbolNode(value) )
					{
						this.SelectedNode = Nodes[0];
					}
				}
				if(SelectedNode != null)
				{
					SelectedNode.EnsureVisible();
				}
			}
		}
		#endregion

		#region privateメソッド
		private void MakeSymbolTree()
		{
			this.Nodes.Clear();
			// The tree stays empty unless the node has a NodeProperty row.
			if(TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.NodeID.ToString() + " = " + m_iNodeID).Length == 0)
			{
				return;
			}

//取得できるマシンがあるかチェック
//マシン全てにテーブルが出来ていないと機器リストへの参加にすることができないため
			if(TableManager.NPJTables.ConnectPLC.Select(ConnectPLCColumn.NodeID.ToString() + " = " + m_iNodeID + " And " + ConnectPLCColumn.MachineID.ToString() + " = " + m_iMachineID).Length == 0 && m_iMachineID != -1 )
			{
				// Reached when no ConnectPLC row matches the node and machine, unless MachineID is
				// -1.
				return;
			}

			DataRow[] datarows = TableManager.NPJTables.SymbolSheet.Select
				(SymbolSheetColumn.NodeID.ToString() + " = " + m_iNodeID
				+ " AND " + SymbolSheetColumn.MachineID.ToString() + " = " + m_iMachineID );
			for(int i = 0; i < datarows.Length; i++)
			{
				MakeSheetNode(datarows[i]);
			}
			// Expansion runs once, after every sheet has been added.
			this.ExpandAll();

			if(Nodes.Count > 0 )
			{
				this.SelectedNode = Nodes[0];
				this.SelectedNode.EnsureVisible();
			}
		}

		private void MakeSheetNode(DataRow sheetrow)
		{
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.Row = sheetrow;

			// Sorting by SymbolID sets the order in which folder and endfolder rows open and close
			// levels, so it defines the nesting.
			DataRow[] symbolrows = TableManager.NPJTables.Symbol.Select
				(SymbolColumn.SymbolSheetID.ToString() + " = " + sheet.SymbolSheetID.ToString()
				+ " AND (" + SymbolColumn.Attribute.ToString() + " = " + ((byte)AttributeColumn.device )
				+       " OR " + SymbolColumn.Attribute.ToString() + " = " + ((byte)AttributeColumn.folder )
				+       " OR " + SymbolColumn.Attribute.ToString() + " = " + ((byte)AttributeColumn.endfolder )
				+ ")"
				, SymbolColumn.SymbolID.ToString() );
			if(symbolrows.Length > 0)
			{
				// A sheet appears only if it has at least one device, folder or endfolder row.
				TreeNode parentnode = Nodes.Add(sheet.SymbolSheetName);
				T_Symbol symbol = new T_Symbol();
				for(int i = 0; i < symbolrows.Length; i++)
				{
					symbol.Row = symbolrows[i];
					switch(symbol.Attribute)
					{
						case (byte)AttributeColumn.device:
							TreeNode subnode;
							subnode = parentnode.Nodes.Add(symbol.SymbolName);
							subnode.Tag = symbol.GetFullName();
							break;
						case (byte)AttributeColumn.folder:
							// Later rows nest under this folder; for example, folder A, device x,
							// endfolder, device y puts x under A and y under the sheet.
							parentnode = parentnode.Nodes.Add(symbol.SymbolName);
							parentnode.Tag = symbol.GetFullName();
							break;
						case (byte)AttributeColumn.endfolder:
							// Steps back up one level to the enclosing folder or sheet.
							parentnode = parentnode.Parent;
							break;
						default:
							break;
					}
				}
			}
		}

		private bool SearchSymbolNode(string searchstring)
		{
			for(int i = 0; i < Nodes.Count; i++)
			{
				if(SearchNodeTag(Nodes[i], searchstring))
					return true;
			}

			return false;
		}

		private bool SearchNodeTag(TreeNode node, string searchstring)
		{
			// This is a pre-order search, so the first node whose Tag matches is selected and the
			// search stops there.
			if(node.Tag != null && node.Tag.ToString() == searchstring)
			{
				this.SelectedNode = node;
				return true;
			}
			for(int i = 0; i < node.Nodes.Count; i++)
			{
				if(SearchNodeTag(node.Nodes[i], searchstring))
					return true;
			}
			return false;
		}
		#endregion

	}
}
