/*
 * Shows stations in a three-level tree built from the NodeProperty, ConnectPLC and ConnectDriver
 * tables: type groups at the root, station nodes under them, and each station's PLC machines under
 * those. It maps selection, the context menu and Ctrl+X/C/V onto station editing. Each node's Tag
 * holds its key: a NodeTypeNumberEx on a group, a NodeID on a station, a MachineID on a PLC node.
 * GetTreeLevel tells these apart by depth. OnAfterSelect pushes the selected station and machine
 * IDs to StationMain.theStation, while rebuilds and edits hold m_ReqForChangeCurStationID so the
 * selections they cause are not forwarded. Copy and cut hand the selection's NodeProperty rows to
 * StationManager, and paste rebuilds the whole tree.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using ObsaTia.Class;
using ObsaTia.Data;

using APSTEnv;

using System.ComponentModel;

namespace DradeVia.Station.Controls {
    public class StationTreeView : TreeView, ObsaTia.Interface.IEditOperate {
        /// <summary>
        /// Guard shared by the rebuild, edit and selection paths. MakeStationTree,
        /// ChangeNodeProperty, MakeStationNode and EraseNodeFromView hold Lock while changing
        /// nodes. OnAfterSelect and SetCurrentStationID act only when CheckLock succeeds, and
        /// release with Unlock afterwards.
        /// </summary>
        private ReqestSemaphore m_ReqForChangeCurStationID = new ReqestSemaphore();

        /// <summary>
        /// Menu item positions must follow ContextMenuNumber, because cMenu_Popup indexes MenuItems
        /// by those values; the separator fills the Separator1 slot.
        /// </summary>
        private ContextMenu cMenu = new ContextMenu();
        private System.Windows.Forms.ImageList NodeImageList;
        private System.ComponentModel.IContainer components;



        /// <summary>
        /// Member names also serve as StringManager keys for the item captions through ToString(),
        /// so renaming a member changes which caption is looked up.
        /// </summary>
        enum ContextMenuNumber {
            NodeAdd,
            NodeDelete,
            Separator1,
            NodeCopy,
            NODE_PASTE
        };

        /// <summary>
        /// Positions in NodeImageList, used directly as ImageIndex; the device aliases share the
        /// AGP image. CloseAllow and OpenAllow mark the collapsed or expanded state of type groups.
        /// </summary>
        enum IconIndex {
            CloseAllow,
            OpenAllow,
            PC,
            AGP,
            GP,
            PLC,
            PC_HMI,

            LT = AGP,
            GP4000 = AGP,
            SP5000 = AGP,
            ST6000 = AGP
        };

        /// <summary>
        /// Depth as returned by GetTreeLevel: Type for a root, Node for a child of a root, PLC for
        /// a grandchild; NONE stands for no selection or anything deeper.
        /// </summary>
        enum TreeLevel {
            NONE = -1,
            Type = 0,
            Node,
            PLC
        };

        /// Event of Node
        /// <summary>
        /// Add Menu 
        /// </summary>
        public event EventHandler NodeAddClick;
        /// <summary>
        /// Paste Event
        /// </summary>
        public event EventHandler PastNode;

        public StationTreeView() {
            InitializeComponent();
            InitializeControls();
        }

        #region メソッド
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StationTreeView));
            this.NodeImageList = new System.Windows.Forms.ImageList(this.components);
            // 
            // NodeImageList
            // 
            this.NodeImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.NodeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("NodeImageList.ImageStream")));
            this.NodeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageIndex = 4;
            this.ImageList = this.NodeImageList;
            this.SelectedImageIndex = 4;
            this.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.ExpandChanged);
            this.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.ExpandChanged);

        }
        #endregion
        /// <summary>
        /// ToolStation用の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e) {
			// Ctrl+X, Ctrl+C and Ctrl+V run the edit operations and are marked handled;
			// base.OnKeyDown still runs for every key.
			if(e.Control && e.KeyCode == Keys.X) {
				this.Cut();
				e.Handled = true;
			}else 	if(e.Control && e.KeyCode == Keys.C) {
				this.Copy();
				e.Handled = true;
			}else 	if(e.Control && e.KeyCode == Keys.V) {
				this.Paste();
				e.Handled = true;
			}

			base.OnKeyDown(e);
		}

        /// <summary>
		/// 選択状態を遷移させてからコンテクストメニューをオープンさせるため、このメソッドで右クリックによってもノード選択を遷移させる。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// A click gives the tree the focus, as on Windows, where the Edit menu looks for it:
			// Mono leaves it where it is while the tree is still its container's active control
			// (after a message box, or when a node's machine grid took it).
			this.Focus();
			// A right-click moves the selection to the node under the pointer before base
			// handling, so the menu's Popup enables items for that node; a click on empty space
			// keeps the old selection.
			if(e.Button == MouseButtons.Right){
				TreeNode selectNode = this.GetNodeAt(e.X,e.Y);
				if(selectNode != null){
					this.SelectedNode = selectNode;
				}
			}
			base.OnMouseDown(e);
		}

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            // Only selections made while the guard is free are forwarded. A selection caused while
            // a rebuild holds the guard skips StationMain and also base.OnAfterSelect, so
            // AfterSelect handlers do not see it.
            if (m_ReqForChangeCurStationID.CheckLock())
            {
                int m_SelectedStationID = this.SelectedStationID;
                // The tree keeps the focus it had (a click gives it): under Mono the node's
                // machine grids, bound while the node is shown, put it in their edit box, and
                // the Edit menu stayed grey. A machine chosen moves it to its grid afterwards.
                bool focused = this.Focused;
                // Station ID is pushed before machine ID. A station node yields machine 0, and a
                // group yields station 0 and machine 0, as SelectedStationID and SelectedMachineID
                // return.
                StationMain.theStation.SetCurrentStationID(m_SelectedStationID, false);
                if (focused)
                {
                    this.Focus();
                }
                int m_SelectedMachineID = this.SelectedMachineID;
                StationMain.theStation.SetCurrentMachineID(m_SelectedMachineID);
                base.OnAfterSelect(e);
                m_ReqForChangeCurStationID.Unlock();
            }
        }

        private void cMenu_Popup(object sender, EventArgs e)
        {
            // Enabled state is refreshed each time the menu opens; the Add item is never disabled
            // here.
            this.cMenu.MenuItems[(int)ContextMenuNumber.NodeDelete].Enabled = this.CanDelete;
            this.cMenu.MenuItems[(int)ContextMenuNumber.NodeCopy].Enabled = this.CanCopy();
            this.cMenu.MenuItems[(int)ContextMenuNumber.NODE_PASTE].Enabled = this.CanPaste();
        }

        private void MenuNodeAddClick(object sender, EventArgs e)
        {
            // Adding is left to NodeAddClick subscribers; with none, the item does nothing.
            if (NodeAddClick != null)
            {
                NodeAddClick(this, e);
            }
        }

        private void MenuNodeDeleteClick(object sender, EventArgs e)
        {
            // Passes true so the delete asks for confirmation; Cut asks through DeleteMessage
            // first and passes false instead.
            this.SelectedNodeDelete(true);
        }

        private void MenuNodeCopyClick(object sender, EventArgs e)
        {
            this.Copy();
        }

        private void MenuNodePasteClick(object sender, EventArgs e)
        {
            this.Paste();
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// ノードなど選択し局が選択されていればtrue
        /// </summary>
        public bool IsStation {
            get {
                // A PLC node counts as a station too, so copy and cut on a PLC node work on its
                // parent station.
                if (TreeLevel.Node == SelectedNodeLevel || TreeLevel.PLC == SelectedNodeLevel) {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 選択中のTreeNodeのStationIDを返す。
        /// ST選択中はSTのID、PLC/HMI選択中は親のIDを返す。
        /// </summary>
        public int SelectedStationID {
            get {
                // A PLC node's Tag is a MachineID, so its station ID comes from the parent's Tag;
                // a group or no selection gives 0.
                switch (SelectedNodeLevel) {
                    case TreeLevel.Node:
                        return (int) this.SelectedNode.Tag;
                    case TreeLevel.PLC:
                        return (int) this.SelectedNode.Parent.Tag;
                }
                return 0;
            }
		}
        /// <summary>
        /// 選択中のPLCノードのMachineIDを返す。PLC以外を選択中なら0を返す。
        /// </summary>
        public int SelectedMachineID {
            get {
                switch (SelectedNodeLevel) {
                    case TreeLevel.PLC:
                        return (int) this.SelectedNode.Tag;
                }
                return 0;
            }
        }
        /// <summary>
        /// 選択中ノードが属する種別(NodeTypeNumberEx)を返す。
        /// </summary>
        public NodeTypeNumberEx SelectedNodeType {
            get {
                // Walks up to the root because only group nodes carry NodeTypeNumberEx tags; 0xff
                // comes back when nothing is selected.
                switch (SelectedNodeLevel) {
                    case TreeLevel.Type: return (NodeTypeNumberEx) SelectedNode.Tag;
                    case TreeLevel.Node: return (NodeTypeNumberEx) SelectedNode.Parent.Tag;
                    case TreeLevel.PLC: return (NodeTypeNumberEx) SelectedNode.Parent.Parent.Tag;
                }
                return (NodeTypeNumberEx) 0xff;
            }
        }

        private TreeLevel SelectedNodeLevel {
            get {
                return GetTreeLevel(SelectedNode);
            }
        }
        #endregion
        #region privateメソッド

        /// <summary>
        /// Searches only the second level, so a MachineID on a PLC node is never matched; returns
        /// the first station whose Tag equals id, or null.
        /// </summary>
        public TreeNode GetNode(int id) {
            for (int nNodeType = 0; nNodeType < this.Nodes.Count; nNodeType++) {
                for (int nStaNode = 0; nStaNode < this.Nodes[nNodeType].Nodes.Count; nStaNode++) {
                    if ((int) this.Nodes[nNodeType].Nodes[nStaNode].Tag == id) {
                        return this.Nodes[nNodeType].Nodes[nStaNode];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// MainWindowでPcStationTreeの表示に使うグループを作成する。
        /// いつ呼んでも良い様に作成中はシステムをロックしてセレクトイベントを独自に抑止する。
        /// </summary>
        public void MakeStationTree() {
            // The guard is held through the whole rebuild, so selection changes caused by Clear
            // and re-adding do not reach StationMain.
            m_ReqForChangeCurStationID.Lock();

            // Group order here fixes each group's index in Nodes, and MakeStationNode places a
            // station under Nodes[NodeTypeExShowIndex], so this order has to match that numbering.
            this.Nodes.Clear();
            TreeNode nodeType = this.Nodes.Add(StringManager.GetString(SMK.NodeType_PC));
            nodeType.Tag = (NodeTypeNumberEx) ObsaTia.Class.NodePropertyNodeTypePlus.PcAuto;
            nodeType = this.Nodes.Add(StringManager.GetString(SMK.NodeType_ST6000));
            nodeType.Tag = (NodeTypeNumberEx) NodePropertyNodeTypePlusEx.ST6PlcAGPMystationXp;
            nodeType = this.Nodes.Add(StringManager.GetString(SMK.NodeType_HMI));
            nodeType.Tag = (NodeTypeNumberEx) 3;
            nodeType = this.Nodes.Add(StringManager.GetString(SMK.NodeType_SP5000));
            nodeType.Tag = (NodeTypeNumberEx) NodePropertyNodeTypePlusEx.SP5000PlcAGPMystationXp;
            nodeType = this.Nodes.Add(StringManager.GetString(SMK.NodeType_GP4000));
            nodeType.Tag = (NodeTypeNumberEx) NodePropertyNodeTypePlusEx.GP4000PlcAGPMystationXp;
            nodeType = this.Nodes.Add(StringManager.GetString(SMK.NodeType_AGP));
            nodeType.Tag = (NodeTypeNumberEx) ObsaTia.Class.NodePropertyNodeTypePlusEx.UnKnownPlcAGPMystationXp;
            nodeType = this.Nodes.Add(StringManager.GetString(SMK.NodeType_LT));
            nodeType.Tag = (NodeTypeNumberEx) NodePropertyNodeTypePlusEx.LTPlcAGPMystationXp;
            nodeType = this.Nodes.Add(StringManager.GetString(SMK.NodeType_GP));
            nodeType.Tag = (NodeTypeNumberEx) NodePropertyNodeTypePlusEx.GPPlcAGPMystationXp;

            // Without initialized tables only the empty groups are built. Stations are appended in
            // SortNodeName order, which becomes the display order within each group.
            if (TableManager.IsInitialized) {
                DataRow[] rows = T_NodeProperty.SortNodeName(TableManager.NPJTables.NodeProperty);
                foreach (DataRow row in rows) {
                    this.MakeStationNode(row, false, null);
                }
            }
            // Expanding first lets AltChangeAllowIcon show the open arrow only on groups that have
            // children. The indexes 0 to 7 cover all eight groups.
            this.ExpandAll();
            AltChangeAllowIcon(this.Nodes[0]);
            AltChangeAllowIcon(this.Nodes[1]);
            AltChangeAllowIcon(this.Nodes[3]);
            AltChangeAllowIcon(this.Nodes[4]);
            AltChangeAllowIcon(this.Nodes[5]);
            AltChangeAllowIcon(this.Nodes[2]);
            AltChangeAllowIcon(this.Nodes[6]);
            AltChangeAllowIcon(this.Nodes[7]);
            this.Nodes[0].EnsureVisible(); // 先頭ノードのみを表示する
            m_ReqForChangeCurStationID.Unlock();
        }

        /// <summary>
        /// ResetNodeedTreeにて再表示せず、行単位で再作成する。処理が速いことを期待
        /// </summary>
        /// <param name="row"></param>
        public void	ChangeNodeProperty(DataRow row)
        {
            // Updates one station in place instead of rebuilding the whole tree.
            m_ReqForChangeCurStationID.Lock();
            T_NodeProperty oneNodeProp = new T_NodeProperty(row);
            bool expandedStatus = false;
            // If the row's NodeTypeEx no longer equals the tag of the group holding the node, the
            // old node is removed and a new one is made under the group chosen by MakeStationNode.
            // Otherwise the same TreeNode is refilled and keeps its position. The old group's
            // expanded state is passed on as fVisual.
            TreeNode selectNode = GetNode(oneNodeProp.NodeID);
            if (selectNode != null)
            {
                expandedStatus = selectNode.Parent.IsExpanded;
                if ((byte)selectNode.Parent.Tag != oneNodeProp.NodeTypeEx)
                {
                    selectNode.Remove();
                    selectNode = null;
                }
            }
            selectNode = MakeStationNode(row, expandedStatus, selectNode);
            // The selection moves while the guard is held, so StationMain is not told. If
            // MakeStationNode rejects the row's type it returns null, and the selection is
            // cleared.
            this.SelectedNode = selectNode;
            m_ReqForChangeCurStationID.Unlock();
        }

        /// <summary>
        /// Node作成用メソッド。前作成のものに手を加えている。
        /// </summary>
        /// <param name="row"></param>
        /// <param name="fVisual"></param>
        /// <param name="tnOrgNode">NULLなら新規ノード作成</param>
        /// <returns></returns>
        public TreeNode MakeStationNode(DataRow row, bool fVisual, TreeNode tnOrgNode)
        {
            T_NodeProperty oneNodeProp = new T_NodeProperty(row);
            // The lock is also taken inside MakeStationTree; every return below releases it.
            m_ReqForChangeCurStationID.Lock();

            TreeNode tNode;
            if (tnOrgNode == null)
            {
                tNode = new TreeNode();
            }
            else
            {
                tNode = tnOrgNode;
                tNode.Nodes.Clear();
            }
            SetStationText(tNode, row);
            tNode.Tag = (int)oneNodeProp.NodeID;

            IconIndex icon;

            // Picks the icon and, for the AGP-like and PC HMI types, adds the station's PLC
            // children; Pc and Gp stations get none. Any other show index returns null without
            // attaching a newly created node.
            switch ((NodeTypeExShowIndex)oneNodeProp.NodeTypeExShowIndex)
            {
                case NodeTypeExShowIndex.Pc:
                    icon = IconIndex.PC;
                    break;
                case NodeTypeExShowIndex.PlcAgpMystationXpShow:
                    icon = IconIndex.AGP;
                    MakeAGPNode(tNode, row);
                    break;
                case NodeTypeExShowIndex.St6000MX:
                    icon = IconIndex.AGP;
                    MakeAGPNode(tNode, row);
                    break;
                case NodeTypeExShowIndex.St6000MXS:
                    icon = IconIndex.AGP;
                    MakeAGPNode(tNode, row);
                    break;
                case NodeTypeExShowIndex.St6000MXR:
                    icon = IconIndex.AGP;
                    MakeAGPNode(tNode, row);
                    break;
                case NodeTypeExShowIndex.PcHmiShow:
                    icon = IconIndex.PC_HMI;
                    MakeAGPNode(tNode, row);
                    break;
                case NodeTypeExShowIndex.Gp4000PLC:
                    icon = IconIndex.AGP;
                    MakeAGPNode(tNode, row);
                    break;
                case NodeTypeExShowIndex.Gp:
                    icon = IconIndex.GP;
                    break;
                default:
                    m_ReqForChangeCurStationID.Unlock();
                    return null;
            }
            if (tnOrgNode == null)
            {
                // The group is chosen by position: a show index of 2 lands under the third group
                // added by MakeStationTree.
                this.Nodes[(int)oneNodeProp.NodeTypeExShowIndex].Nodes.Add(tNode);
            }
            ChangeIcon(tNode, icon);

            // fVisual only expands the group; it does not select the node.
            if (fVisual)
            {
                this.Nodes[(int)oneNodeProp.NodeTypeExShowIndex].Expand();
            }
            m_ReqForChangeCurStationID.Unlock();
            return tNode;
        }

        /// <summary>
        /// Expands the eight groups by fixed index, relying on the groups built by MakeStationTree.
        /// </summary>
        public void TopNodeExpand()
        {
            Nodes[0].Expand();
            Nodes[1].Expand();
            Nodes[2].Expand();
            Nodes[3].Expand();
            Nodes[4].Expand();
            Nodes[5].Expand();
            Nodes[6].Expand();
            Nodes[7].Expand();
        }

        public void SelectedNodeDelete(bool fWithMassage)
        {
            int[] nodeIDs;
            // Collects station IDs by level: a group gives all its stations (an empty array if it
            // has none), a station gives its own ID, and a PLC node gives its parent station. This
            // method passes them to StationMain and does not remove any tree node itself.
            switch (this.SelectedNodeLevel)
            {
                case TreeLevel.NONE:
                    MessageManager.InformationMessage(MMK.NODE_DELETE, MMK.NODE_NOT_SELECTED);
                    return;
                case TreeLevel.Type:
                    TreeNode node = this.SelectedNode;
                    nodeIDs = new int[node.Nodes.Count];
                    int i = 0;
                    foreach (TreeNode ChildNode in node.Nodes)
                    {
                        nodeIDs[i++] = (int)ChildNode.Tag;
                    }
                    break;
                case TreeLevel.Node:
                    nodeIDs = new int[1];
                    nodeIDs[0] = (int)this.SelectedNode.Tag;
                    break;
                case TreeLevel.PLC:
                    nodeIDs = new int[1];
                    nodeIDs[0] = (int)this.SelectedNode.Parent.Tag;
                    break;
                default:
                    return;
            }
            StationMain.theStation.DelNodes(nodeIDs, fWithMassage);
        }

        public void EraseNodeFromView(int iNodeID)
        {
            // Only station nodes are searched, and an unknown ID does nothing; the guard keeps the
            // selection change caused by removal from reaching StationMain.
            TreeNode selectNode = GetNode(iNodeID);
            if (selectNode != null)
            {
                this.m_ReqForChangeCurStationID.Lock();
                selectNode.Remove();
                this.m_ReqForChangeCurStationID.Unlock();
            }
        }

		#endregion

		/// <summary>
		/// 右クリックのコンテクストメニューを作る
		/// </summary>
		private void InitializeControls()
		{
			// Items are added in ContextMenuNumber order, and each caption is looked up by its
			// enum member's name.
			this.ContextMenu = this.cMenu;

			cMenu.Popup += new EventHandler(this.cMenu_Popup);
			cMenu.MenuItems.Add(StringManager.GetString(ContextMenuNumber.NodeAdd.ToString()), new System.EventHandler(this.MenuNodeAddClick));
			cMenu.MenuItems.Add(StringManager.GetString(ContextMenuNumber.NodeDelete.ToString()), new System.EventHandler(this.MenuNodeDeleteClick));
			cMenu.MenuItems.Add("-");
			cMenu.MenuItems.Add(StringManager.GetString(ContextMenuNumber.NodeCopy.ToString()), new System.EventHandler(this.MenuNodeCopyClick));
			cMenu.MenuItems.Add(StringManager.GetString(ContextMenuNumber.NODE_PASTE.ToString()), new System.EventHandler(this.MenuNodePasteClick)); 
		}

		public void SetCurrentStationID(int iNodeID){
			// Runs only when CheckLock succeeds and releases afterwards, the same pattern as
			// OnAfterSelect; an unknown ID gives null and clears the selection.
			if (m_ReqForChangeCurStationID.CheckLock()) {
				TreeNode selectNode = GetNode(iNodeID); 
				this.SelectedNode = selectNode;
				m_ReqForChangeCurStationID.Unlock();
			}
		}

		/// <summary>
		/// 局ノードの下に、その局に接続されたPLCのノードを作る
		/// </summary>
		/// <param name="tNode"></param>
		/// <param name="rowNodeProperty"></param>
		private void MakeAGPNode(TreeNode tNode, DataRow rowNodeProperty){
			T_NodeProperty nodeProp = new T_NodeProperty(rowNodeProperty);

			// Filters ConnectPLC by the station's NodeID with a DataTable.Select expression; each
			// matching row becomes one PLC child, in the order Select returns.
			DataRow[] connectPLCRows =
				TableManager.NPJTables.ConnectPLC.Select(ConnectPLCColumn.NodeID + " = " + nodeProp.NodeID);

			// AGPノード下に置かれるPLCノードを作る
			foreach (DataRow connectPLC in connectPLCRows)
			{
				TreeNode tNodeChild = new TreeNode();
				MakePLCNodeInAGPNode(tNodeChild, connectPLC);
				tNode.Nodes.Add(tNodeChild);
			}
		}
		private void MakePLCNodeInAGPNode(TreeNode tNode, DataRow row)
		{
			string strPortType = "";
			string plcTypeName = "";

			T_ConnectPLC connectPLC = new T_ConnectPLC(row);
			DataRow driverRow =
				T_ConnectDriver.GetRow(connectPLC.NodeID, connectPLC.ConnectNumber);

			// Without a ConnectDriver row for this connection number, the port and type stay empty
			// and the text has empty parentheses.
			if (driverRow != null)
			{
				T_ConnectDriver connectDriver = new T_ConnectDriver(driverRow);

				strPortType = T_ConnectDriver.GetPortTypeName(connectDriver.PortType, connectDriver.ComNo);
				plcTypeName = T_PLCList.GetPLCTypeName(connectDriver.ProtoclDriverDLLName, (byte)1); // 0:機種名 1:ツリービュー名
			}

			// For example, machine name Pump, port text P and type text T give "Pump (P) T".
			tNode.Text = connectPLC.MachineName + " " + "(" + strPortType + ") " + plcTypeName;
			tNode.Tag = (int)connectPLC.MachineID;
			ChangeIcon(tNode, IconIndex.PLC);
		}
		private void SetStationText(TreeNode tn, DataRow row){
			T_NodeProperty nodeProp = new T_NodeProperty(row);
			// The caption is the My value followed by the converted IP address in parentheses.
			// Stations of the HmiNoKind type also get the tree name of connection 0's driver, when
			// that row exists.
			tn.Text = nodeProp.My + " (" + StringOperator.AddressConvert(nodeProp.IPAdr) + ")";

			if (nodeProp.NodeType == (byte)NodePropertyNodeTypePlus.HmiNoKind)
			{
				// 上の情報に、PLC種類（ツリービューの名称）を追加する
				DataRow driverRow = 
					T_ConnectDriver.GetRow(nodeProp.NodeID, 0);

				if (driverRow != null)
				{
					T_ConnectDriver connectDriver = new T_ConnectDriver(driverRow);
					tn.Text = tn.Text + " " + T_PLCList.GetPLCTypeName(connectDriver.ProtoclDriverDLLName, (byte)2); // 2:T_PLCList.PlcTree
				}
			}
		}

		private void AltChangeAllowIcon(TreeNode tree_node)
		{
			// The open arrow needs both an expanded state and children, so an expanded empty group
			// keeps the closed arrow.
			if ( tree_node.IsExpanded && tree_node.Nodes.Count > 0 )
				ChangeIcon(tree_node, IconIndex.OpenAllow);
			else
				ChangeIcon(tree_node, IconIndex.CloseAllow);
		}

		private void ChangeIcon(TreeNode tree_node, IconIndex index)
		{
			tree_node.ImageIndex = (int)index;
			tree_node.SelectedImageIndex = (int)index;
		}

		private void ExpandChanged(object sender, TreeViewEventArgs e)
		{
			// Expand and collapse fire for every level, but only root groups change arrow icons;
			// station and PLC nodes keep their device icons.
			foreach (TreeNode node in this.Nodes)
			{
				if ( node.Equals( e.Node ) )
				{
					AltChangeAllowIcon(node);
					break;
				}
			}
		}

		private TreeLevel GetTreeLevel(TreeNode tn)
		{
			// Counts parents up to three: none means a group, one a station, two a PLC node; null
			// or a deeper node gives NONE.
			if ( tn == null )		return TreeLevel.NONE;

			tn = tn.Parent;
			if ( tn == null )		return TreeLevel.Type;

			tn = tn.Parent;
			if ( tn == null )		return TreeLevel.Node;

			tn = tn.Parent;
			if ( tn == null )		return TreeLevel.PLC;

			return TreeLevel.NONE;
		}

		private bool DeleteMessage( ){
			// True only when the user answers yes to the delete question naming the selected node.
			if ( MessageManager.YesNoMessage(MMK.NODE_DELETE, MMK.DELETE_MESSAGE, (object)this.SelectedNode.Text) ) {	// 「ノード削除」、「削除してもよろしいですか」
				return true;
			}
			return false;
		}

		// （キー操作） 局関係編集用関数
		public void Copy()
		{
			// Copies only when the selection yields rows and passes the tag check; otherwise
			// nothing is stored.
			if (CanMakeClipboardData())
			{
				CopySub();
			}
		}

		public void Cut()
		{
			// Copies then deletes after a single question from DeleteMessage. If the tag check
			// fails, the user has already been informed and nothing is copied or deleted.
			if (this.CanCut() && CanMakeClipboardData())
			{
				if (this.DeleteMessage())
				{
					CopySub();
					this.SelectedNodeDelete(false);
				}
			}
		}

		public void Paste()
		{
			if (this.CanPaste())
			{
				// コピートークンがあることはCanPasteでチェック済み
				CopyManager copyManager = new CopyManager();
				// Pasting changes the tables, so the whole tree is rebuilt before PastNode
				// subscribers are told.
				copyManager.NodeGroupPaste();
				this.MakeStationTree();
				if (PastNode != null)
				{
					PastNode(this, new EventArgs());
				}
			}
		}

		//	一度の処理でのアンドゥを予定していたが出来なかったので実質未実装関数として残しておく
		public void Undo()
		{
		}

		//	一度の処理でのリドゥを予定していたが出来なかったので実質未実装関数として残しておく
		public void Redo()
		{
		}


		// Cut
		public bool CanDelete
		{
			get
			{
				// Shares its rules with CanCopy: something must be selected, and a group counts
				// only if it holds stations.
				if (TreeLevel.NONE == SelectedNodeLevel)
					return false;
				if (TreeLevel.Type == SelectedNodeLevel && SelectedNode.Nodes.Count == 0)
					return false;
				return true;
			}
		}

		// Copy
		public bool CanCopy()
		{
			if ( SelectedNodeLevel == TreeLevel.NONE )
				return false;
			if ( TreeLevel.Type == SelectedNodeLevel && SelectedNode.Nodes.Count == 0 )
				return false;
			return true;
		}

		public bool CanCut()
		{
			return this.CanCopy();
		}

		public bool CanPaste()
		{
			// Depends only on the clipboard holding COPY data, not on the current selection.
			if (CopyManager.CheckClipboard() == ClipDataType.COPY)
				return true;
			return false;
		}

		public bool CanUndo()
		{
			return false;
		}

		public bool CanRedo()
		{
			return false;
		}

		#region Clipboard
		private void CopySub()
		{
			// With no rows nothing is copied; otherwise the full ConnectDriver and ConnectPLC
			// tables are passed along with the selected rows.
			DataRow[] rows = SelectedRows();
			if (rows != null)
			{
				StationManager.NodePropertyCopy(rows, TableManager.NPJTables.ConnectDriver, TableManager.NPJTables.ConnectPLC);
			}
		}

		private DataRow[] SelectedRows()
		{
			DataRow[] rows = null ;
			// A station or PLC selection picks that station's row. A group picks every row whose
			// NodeTypeEx equals the group's tag cast to byte. No selection returns null.
			if (IsStation)
			{
				rows = TableManager.NPJTables.NodeProperty.Select
					(NodePropertyColumn.NodeID.ToString() + " = " + SelectedStationID);
			}
			else if ( SelectedNode != null )
			{
				rows = TableManager.NPJTables.NodeProperty.Select
					(NodePropertyColumn.NodeTypeEx.ToString() + " = " + ((byte)SelectedNode.Tag));
			}
			return rows;
		}
		private bool CanMakeClipboardData()
		{
			bool result = false;
			DataRow[] rows = SelectedRows();
			if (rows == null)
			{
				return false;
			}
											 
			string sErrMarkNodeName = "";			// タグ付きノード名格納用
			bool flagExistsNodeWithTag = false;		// 複数ルートにて、廻すタグの状態

			// 複数選択ならタグ付きはコピーできない
			foreach (DataRow row in rows)
			{
				// 廻すタグ有無確認
				// タグを持っている場合

				T_NodeProperty nodeProperty = new T_NodeProperty(row);

				// Every row with non-empty TagData adds its My name to a comma-joined list. For
				// example, stations A and B where only B is tagged produce a message naming B and
				// a result of false; a single tagged station on its own may be copied.
				if (nodeProperty.TagData != null && nodeProperty.TagData.Length > 0)
				{	// タグ付きのノード名を格納し、フラグを無効に
					sErrMarkNodeName = sErrMarkNodeName + ((sErrMarkNodeName.Length == 0) ? "" : ", ") + nodeProperty.My;
					flagExistsNodeWithTag = true;
				}
			}

			if (rows.Length > 1 && flagExistsNodeWithTag != false)
			{	// タグ付きノードが存在し、複数ルートでのコピーなら、コピー不可
				MessageManager.InformationMessage(MMK.COPY_CUT_NODE, MMK.CANNOT_MULTIPLE_COPY_CUT_NODEWITHTAG, sErrMarkNodeName);
				result = false;
			}
			else
			{	//それ以外ならコピー可
				result = true;
			}
			return result;
		}
		#endregion
	}
}
