/*
 * A TreeView that lists the symbols of one node and machine pair: each symbol sheet becomes a
 * top-level node without a Tag, and its symbol rows become children, with groups nested
 * recursively. When the machine ID is -1 and the node type passes IsAGP, two system-variable lists
 * are added as extra sheets. InitParameter, NodeID and MachineID each rebuild the whole tree
 * through MakeSymbolTree, which reads m_InputLimitation to filter leaf symbols, so the limitation
 * must be set before them to take effect. Every symbol node carries a TreeItemInfo in its Tag;
 * SelectedSymbol reads a dotted path from it and, on set, walks the tree token by token.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ObsaTia.Class;
using APSTLw;
using APSTEnv;
namespace DradeVia.Symbol.Controls
{
	/// <summary>
	/// シンボル表示用のツリーです。
	/// </summary>
	public class SymbolTreeViewEx : System.Windows.Forms.TreeView
	{
		/// <summary>
		/// Filter used while building leaf nodes; the InputLImitation and InputLimitation
		/// properties both read and write this same field.
		/// </summary>
		private DeviceAndSymbolInputLimitation m_InputLimitation;
		/// <summary>
		/// 配列のシンボルが選択されました。
		/// </summary>
		public event System.EventHandler AfterGrArraySelected;
		/// <summary>
		/// 配列でないシンボルが選択されました。
		/// </summary>
		public event System.EventHandler ReleaseGrArraySelected;

		/// <summary>
		/// Start at -1 and -2. MakeSymbolTree adds system variables only for machine ID -1, and it
		/// skips the node/machine consistency check for that ID.
		/// </summary>
		private int m_iNodeID = -1;
		private int m_iMachineID = -2;
		private System.ComponentModel.Container components = null;

		//LW
		private Lw lw = new Lw("SymbolTreeViewEx");

		public SymbolTreeViewEx(System.ComponentModel.IContainer container)
		{
			///
			/// Windows フォーム デザイナ サポートに必要です。
			///
			container.Add(this);
			// InitializeComponent hooks AfterSelect, which raises the array or non-array selection
			// event.
			InitializeComponent();
		}

		public SymbolTreeViewEx()
		{
			///
			/// Windows フォーム デザイナ サポートに必要です。
			///

			InitializeComponent();
		}
	
		/// <summary>
		///使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region コンポーネント デザイナで生成されたコード を変更しないでください。
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.AfterSelect += new TreeViewEventHandler(this.SymbolTreeViewEx_AfterSelect);
		}
		#endregion

		/// <summary>
		/// Sets both IDs and rebuilds once; setting NodeID and then MachineID would rebuild twice.
		/// </summary>
		public void InitParameter(int node_id, int machine_id)
		{
			m_iNodeID = node_id;
			m_iMachineID = machine_id;
			MakeSymbolTree();
		}

		public int NodeID
		{
			get
			{
				return m_iNodeID;
			}
			set
			{
				m_iNodeID = value;
				// Each set clears and rebuilds the tree, so the current selection is lost and the
				// first node gets selected.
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

		/// <summary>
		/// 選択しているシンボルを取得・設定します。
		///  get
		///   配列シンボルでは末尾に[インデックス]がつきます。
		///  set
		///   配列シンボルを設定する場合には[]をつけないでください。
		/// </summary>
		public string SelectedSymbol
		{
			// Builds the dotted path from the node's TreeItemInfo, e.g. child "A" under group
			// "Grp" at index 2 gives "Grp[2].A". A sheet node has no Tag and gives "".
			get
			{
				if(this.SelectedNode != null)
				{
					TreeItemInfo info_ = (TreeItemInfo)this.SelectedNode.Tag;
					if(info_ != null)
						return TreeItemInfo.GetPath(info_);
				}
				return "";
			}
			// An empty or unmatched value selects the first top-level node, which is a sheet node.
			// On an empty tree nothing is selected.
			set
			{
				if(this.Nodes.Count>0)
				{
					if(value == "")
					{
						this.SelectedNode = this.Nodes[0];
					}
					else
					{
						if(!SearchSymbolNode(value))
							this.SelectedNode = this.Nodes[0];
					}
				}
				if(this.SelectedNode != null)
					this.SelectedNode.EnsureVisible();
			}
		}
		/// <summary>
		/// 入力制限をかける。
		/// </summary>
		public DeviceAndSymbolInputLimitation InputLImitation
		{
			get
			{
				return m_InputLimitation;
			}
			set
			{
				m_InputLimitation = value;
			}
		}


		/// <summary>
		/// Clears the tree, checks the IDs, then adds local sheets, global sheets and system
		/// variables in that order, and finally selects the first node.
		/// </summary>
		private void MakeSymbolTree()
		{
			this.Nodes.Clear();
			T_NodeProperty nodepro = new T_NodeProperty();
			T_ConnectPLC connectplc = new T_ConnectPLC();
			nodepro.SetRow(m_iNodeID);
			connectplc.SetRow(m_iMachineID);


			// 有効なノードIDでなければではやめます
			if(nodepro.Row == null)
			{
				return;
			}
			// 有効な接続装置IDでないかGLOBAL以外のノードIDと装置IDのセットの指定であれば戻ります。
			if((connectplc.Row != null) && ((m_iNodeID != connectplc.NodeID)&&(m_iMachineID != -1)))
			{
				return;
			}

			DataTable tbl = TableManager.NPJTables.SymbolSheet;

			DataRow [] rows =
				tbl.Select(SymbolSheetColumn.NodeID.ToString() + " = " 
				+ m_iNodeID.ToString() + " And "
				+ SymbolSheetColumn.MachineID.ToString() + " = " 
				+ m_iMachineID.ToString()
					);

			for(int i = 0; i < rows.Length; i++)
			{
				MakeSheetNode(rows[i],true);
			}
			// Only the local sheets exist at this point, so the global and system sheets added
			// below stay collapsed.
			this.ExpandAll();

			// ローカル以外で対象のシンボルシートを取得する
			ArrayList rowlist = T_SymbolSheet.GetGlobalSymbolRowArray(m_iNodeID, m_iMachineID);
			for(int j= 0;j < rowlist.Count;j++)
			{
				MakeSheetNode((DataRow)rowlist[j],false);
			}


			//=========================
			// システム変数の追加
			//=========================
			if(m_iMachineID == -1)
			{
				// For each of the two lists, the variable count is fetched first and then passed
				// in to get the information array.
				if(NodeTypeExUtl.IsAGP(nodepro.NodeTypeEx))
				{
					int Count = 0;
					int Size = 0;
					//HMI 
					UnManageDLLCaller.GetCountOfSysVariable("#HMI_SYSTEM",out Count);
					SystemVariableInformation [] list_a = null;
					UnManageDLLCaller.GetSysVariableInformation("#HMI_SYSTEM",Count,out list_a,out Size);

					MakeSystemNode("#HMI_SYSTEM",list_a);
					//Logic 
					Count = 0;
					Size = 0;
					UnManageDLLCaller.GetCountOfSysVariable("#LOGIC_SYSTEM",out Count);
					SystemVariableInformation [] list_b = null;
					UnManageDLLCaller.GetSysVariableInformation("#LOGIC_SYSTEM",Count,out list_b,out Size);

					MakeSystemNode("#LOGIC_SYSTEM",list_b);
				}
			}
			if(this.Nodes.Count>0)
			{
				this.SelectedNode = this.Nodes[0];
				this.SelectedNode.EnsureVisible();
			}

		}

		/// <summary>
		/// システム変数はIO装置のシンボルシートとして作ります。どうせ共通なので呼び出しも共通に・・・
		/// </summary>
		/// <param name="swSheetName"></param>
		/// <param name="SysVarInfo"></param>
		private void MakeSystemNode(string swSheetName,SystemVariableInformation [] SysVarInfo)
		{
			// The sheet label is the global attribute text, ":" and the list name.
			string tempName = "";
			tempName = StringManager.GetString(SMK.SymbolSheetAttribute_Global);//ステータス.

			tempName += ":"+swSheetName;
			System.Windows.Forms.TreeNode sheetNode = this.Nodes.Add(tempName);


			// Entries with an empty name produce no node.
			for(int i = 0; i < SysVarInfo.Length ; i++)
			{
				if(SysVarInfo[i].m_swSysVarName != "")
				{
					ObsaTia.Class.DeviceTypeNumber dn = T_Symbol.GetDeviceTypeStrict((short)SysVarInfo[i].m_wAppKind);
				
					// The four no-limit values accept every entry. IsBitOnly keeps only Bit,
					// Is32BitOnly keeps only DWord, and Is32Bitor16BitOnly keeps Word or DWord;
					// any other combination skips the entry.
					if(m_InputLimitation == DeviceAndSymbolInputLimitation.LimitNone ||
						m_InputLimitation == DeviceAndSymbolInputLimitation.DefaultIsBITLimitSelectGroup || 
						m_InputLimitation == DeviceAndSymbolInputLimitation.DefaultIsDWordLimiSelectGroup ||
						m_InputLimitation == DeviceAndSymbolInputLimitation.NotSelectGroup)
					{
					}
					else if((m_InputLimitation == DeviceAndSymbolInputLimitation.IsBitOnly && dn == ObsaTia.Class.DeviceTypeNumber.Bit) ||
						(m_InputLimitation == DeviceAndSymbolInputLimitation.Is32BitOnly && dn == ObsaTia.Class.DeviceTypeNumber.DWord) ||
						((m_InputLimitation == DeviceAndSymbolInputLimitation.Is32Bitor16BitOnly) && (dn == ObsaTia.Class.DeviceTypeNumber.Word || dn == ObsaTia.Class.DeviceTypeNumber.DWord)))
					{
					}
					else
						continue;

					System.Windows.Forms.TreeNode child = sheetNode.Nodes.Add(SysVarInfo[i].m_swSysVarName);
					TreeItemInfo info = new TreeItemInfo();

					info.Caption = SysVarInfo[i].m_swSysVarName;
					// sheetNode was created above without a Tag, so ParentTreeNode stays null and
					// GetPath yields only the variable name.
					if(sheetNode.Tag != null)
						info.ParentTreeNode = sheetNode;
					child.Tag = info;
				}
			}

		}
		/// <summary>
		/// IO装置のシンボルシートをもとにTreeノードを作ります。
		/// 
		/// </summary>
		/// <param name="sheetrow"></param>
		/// <param name="IsLocal"></param>
		private void MakeSheetNode(DataRow sheetrow,bool IsLocal)
		{
			// The label is the local or global attribute text, ":" and the sheet name. Rows are
			// sorted by ID because their flat order encodes the group nesting that MakeChildNode
			// rebuilds.
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.Row = sheetrow;


			string swSheetName = "";

			if(IsLocal == true)
			{
				swSheetName = StringManager.GetString(SMK.SymbolSheetAttribute_Local);//ローカル.
			}
			else
			{
				swSheetName = StringManager.GetString(SMK.SymbolSheetAttribute_Global);//ステータス.
			}

			swSheetName += ":"+sheet.SymbolSheetName;
			System.Windows.Forms.TreeNode sheetNode = this.Nodes.Add(swSheetName);

			DataRow[] rows = 
				TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString()+" = " + sheet.SymbolSheetID.ToString(),SymbolColumn.ID.ToString());
			int index = 0;
			MakeChildNode(sheetNode,rows,ref index);
		}
		/// <summary>
		/// 再帰的な子供の追加
		/// [2004/11/08] End1の終了条件を変更、グループ階層数のチェックが聞いていなかったのを変更
		/// </summary>
		/// <param name="Node"></param>
		/// <param name="rows"></param>
		/// <param name="index"></param>
		private void MakeChildNode(System.Windows.Forms.TreeNode Node,DataRow[] rows,ref int index)
		{
			// Walks rows from a shared index passed by ref. A nested call consumes its group's
			// rows and returns at a level-1 or level-2 end row, and the caller's index++ then
			// steps past that end row. Trace for [Start G (count 3), A, End, B]: G[0] is added and
			// the index becomes 1; the nested call adds A and returns at End with index 2; the
			// caller moves to 3 and adds B beside G.
			T_Symbol symbol = new T_Symbol();
			while(index < rows.Length)
			{
				symbol.Row = rows[index];
				//属性項目などは追加する必要がない
				if(symbol.Attribute == 3 || symbol.Attribute == 4 || symbol.IsBlank == true || symbol.Attribute == 1)
				{
				}
				else
				{
					// An end row at sheet level also returns, which ends that sheet's listing.
					if(symbol.IsLevel1End == true)//[2004/11/08]条件変更
					{
						return;
					}
					if(symbol.IsLevel2End == true)//[2004/11/08]条件変更
					{
						return;
					}
					// Group rows are added whatever the input limitation, so a group can end up
					// with no children.
					if(symbol.IsLevel1Start == true || symbol.IsLevel2Start == true)//[2004/11/08]条件変更
					{
						// A positive count makes an array group shown as index 0, e.g. count 4
						// gives ArrayMaxCount 3, which allows indices 0 to 3.
						if(symbol.SymbolCount > 0)
						{
							System.Windows.Forms.TreeNode child = Node.Nodes.Add(symbol.SymbolName+"[0]");
							TreeItemInfo info = new TreeItemInfo();

							info.ArrayGroup = true;
							info.Caption = symbol.SymbolName;
							if(Node.Tag != null)
								info.ParentTreeNode = Node;
							info.Index = 0;
							info.ArrayMaxCount = symbol.SymbolCount-1;
							child.Tag = info;

							index++;
							MakeChildNode(child,rows,ref index);
						}
						else
						{
							System.Windows.Forms.TreeNode child = Node.Nodes.Add(symbol.SymbolName);
							TreeItemInfo info = new TreeItemInfo();

							info.Caption = symbol.SymbolName;
							if(Node.Tag != null)
								info.ParentTreeNode = Node;
							child.Tag = info;

							index++;
							MakeChildNode(child,rows,ref index);
						}
					}
					else
					{
						// Same filter as in MakeSystemNode, except that IsBitOnly tests
						// symbol.Property == 1 instead of the device type.
						DeviceTypeNumber dn = T_Symbol.GetDeviceTypeStrict((short)symbol.DataType);
						if(m_InputLimitation == DeviceAndSymbolInputLimitation.LimitNone ||
							m_InputLimitation == DeviceAndSymbolInputLimitation.DefaultIsBITLimitSelectGroup || 
							m_InputLimitation == DeviceAndSymbolInputLimitation.DefaultIsDWordLimiSelectGroup ||
							m_InputLimitation == DeviceAndSymbolInputLimitation.NotSelectGroup)
						{
						}
						else if((m_InputLimitation == DeviceAndSymbolInputLimitation.IsBitOnly && symbol.Property == 1) ||
							(m_InputLimitation == DeviceAndSymbolInputLimitation.Is32BitOnly && dn == ObsaTia.Class.DeviceTypeNumber.DWord) ||
							((m_InputLimitation == DeviceAndSymbolInputLimitation.Is32Bitor16BitOnly) && (dn == ObsaTia.Class.DeviceTypeNumber.Word || dn == ObsaTia.Class.DeviceTypeNumber.DWord)))
						{
						}
						else
						{
							// The index is advanced here because continue skips the index++ at the
							// end of the loop.
							index++;
							continue;
						}


						// Rows that pass the filter but have an empty name add no node.
						if(symbol.SymbolName != "")
						{
							System.Windows.Forms.TreeNode child = Node.Nodes.Add(symbol.SymbolName);
							TreeItemInfo info = new TreeItemInfo();

							info.Caption = symbol.SymbolName;
							if(Node.Tag != null)
								info.ParentTreeNode = Node;
							child.Tag = info;
						}
					}

				}
				index++;
			}
		}

		/// <summary>
		/// 再帰的な検索
		/// [2004/11/08] グループの階層数のチェックが聞いていなかったの変更
		/// </summary>
		/// <param name="searchstring"></param>
		/// <returns></returns>
		private bool SearchSymbolNode(string searchstring)
		{
			// Top-level nodes are tried in order, and the first match selects its node and ends
			// the search.
			for(int i = 0; i<this.Nodes.Count; i++)
			{
				if(SearchNodeTag(this.Nodes[i],searchstring) == true)
					return true;
			}
			return false;
		}


		private void SymbolTreeViewEx_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Sheet nodes have no Tag, so selecting one raises neither event.
			System.Windows.Forms.TreeNode selnode = e.Node;

			if(selnode.Tag != null)
			{
				TreeItemInfo item = (TreeItemInfo)selnode.Tag;
				if(item.ArrayGroup == true)
				{
					if(this.AfterGrArraySelected != null)
						this.AfterGrArraySelected(sender, e);
				}
				else
				{
					if(this.ReleaseGrArraySelected != null)
						this.ReleaseGrArraySelected(sender, e);
				}
			}
		}






		/// <summary>
		/// もっているタグの情報を検索する
		/// symbol.name (or symbol.name[0])までの文字数にしてください
		/// </summary>
		/// <param name="node">検索ノード</param>
		/// <param name="searchstring">検索ワード</param>
		/// <returns></returns>
		private bool SearchNodeTag(System.Windows.Forms.TreeNode node,string searchstring)
		{
			// "Grp[2].A" splits into "Grp[2]" and "A", and matching starts at depth 0.
			string [] tokens = searchstring.Split('.');
			return SearchNodeTag(node,tokens,0);
		}

		/// <summary>
		/// もっているタグの情報を検索する
		/// </summary>
		/// <param name="node">検索ノード</param>
		/// <param name="tokens">検索ワードを'.'で区切ったもの</param>
		/// <param name="depth">階層</param>
		/// <returns></returns>
		private bool SearchNodeTag(System.Windows.Forms.TreeNode node,string[] tokens,int depth)
		{
			// A node without a Tag is passed through: its children are searched at the same depth.
			if(node.Tag == null)
			{//システム変数情報
				for(int i = 0; i< node.Nodes.Count;i++)
				{
					if(SearchNodeTag(node.Nodes[i],tokens,depth) == true)
						return true;
				}
			}
			else
			{
				TreeItemInfo info = (TreeItemInfo)node.Tag;
				// A match on an array group also sets its Index and node text, even if the deeper
				// search then fails.
				if(TreeItemInfo.IsChoiceNodeAndUpdateIndex(node,tokens[depth]))
				{
					// Descends only while tokens remain and the node has children. Otherwise this
					// node is selected, so leftover tokens under a childless match are ignored.
					if(tokens.Length-1 > depth && node.Nodes.Count > 0)
					{//まだ続く
						for(int i = 0; i< node.Nodes.Count;i++)
						{
							if(SearchNodeTag(node.Nodes[i],tokens,depth+1) == true)
								return true;
						}
					}
					else
					{
						this.SelectedNode = node;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Shares m_InputLimitation with InputLImitation. Setting it does not rebuild an existing
		/// tree.
		/// </summary>
		public DeviceAndSymbolInputLimitation InputLimitation
		{
			get{return m_InputLimitation;}
			set{m_InputLimitation = value;}
		}

	}
}
