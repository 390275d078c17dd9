/*
 * A Windows Forms tree control that shows a project's actions, triggers, data-forward orders and
 * device caches as four fixed top-level branches, each child node tagged with its row ID from
 * TableManager.NPJTables. It offers the edit, delete, copy, cut, paste, undo and redo commands
 * through its context menu and public methods. Each command works on the table rows, rebuilds only
 * the affected branch from the tables, and raises a change event so that other views can refresh.
 * Handlers for selection and rename events coming from the list views re-select the matching node
 * by ID. They use m_bInitialize as a re-entrancy guard so that a change echoed back from those
 * views is ignored. m_bTreeViewBlock suppresses most branch rebuilds and re-selections while it is
 * true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using APSTLw;
using ObsaTia.Class;
using ObsaTia.Data;
using DradeVia.Action.ActionParameter;
using NPJDb;

namespace DradeVia.Action.Controls {
  /// <summary>
  /// 処理概要：工程ツリービュー
  /// </summary>
  public class ActionTreeView : System.Windows.Forms.TreeView, ObsaTia.Interface.IEditOperate {
    /// <summary>
    /// Cap on child names listed in the delete-all confirmation; once this many names are written,
    /// one "etc." line ends the list.
    /// </summary>
    public const int DeleteMessageMaxLine = 15;

    /// <summary>
    /// The names are used only as string keys for the menu captions; the item positions are fixed
    /// by the order of the Add calls in InitializeControls, which starts with an Add item that has
    /// no member here.
    /// </summary>
    private enum ContextMenuNumber {
      EDIT,
      DELETE,
      SEPARATOR1,
      COPY,
      PASTE,
    }

    /// <summary>
    /// Each value cast to int is used as an image index into ucImageList, so the member order must
    /// match the order of the images in the embedded image stream.
    /// </summary>
    private enum IconIndex {
      CloseAllow,
      OpenAllow,
      ACTION,
      TRIGGER,
      DATAFOWARD,
      CASH,
      DISTRIBUTE_COPY,
      COLLECT_COPY,
    }

    private static Lw lw = new Lw("ActionTreeView");
    private ImageList ucImageList;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Items are addressed by position (0 Add, 1 Edit, 2 Delete, 3 separator, 4 Copy, 5 Paste) in
    /// MenuPopUp and MenuDisEnable.
    /// </summary>
    private ContextMenu m_cMenu = new System.Windows.Forms.ContextMenu();
    /// <summary>
    /// Holds the name returned by the last CopyManager paste call; it is reset to empty at the
    /// start of each Paste.
    /// </summary>
    public string m_sPasteNodeName;
    /// <summary>
    /// While true, the branch rebuild and add methods (except the trigger ones) and SetSelectedID
    /// return without doing anything; the edit and delete paths set it back to false before
    /// refreshing.
    /// </summary>
    public bool m_bTreeViewBlock = false;
    
    /// <summary>
    /// 追加メニュー選択時のイベント
    /// </summary>
    public event System.EventHandler AddMenuSelecting;

    /// <summary>
    /// 全体変更時のイベント
    /// </summary>
    public event System.EventHandler AllChanged;
    
    /// <summary>
    /// 工程変更時のイベント
    /// </summary>
    public event System.EventHandler ActionChanged;
    
    /// <summary>
    /// トリガー変更時のイベント
    /// </summary>
    public event System.EventHandler TriggerChanged;
    
    /// <summary>
    /// 項目変更時のイベント
    /// </summary>
    public event System.EventHandler OrderChanged;
    
    /// <summary>
    /// デバイスキャッシュ変更時のイベント
    /// </summary>
    public event System.EventHandler DeviceCasheChanged;
    
    /// <summary>
    /// 保存実行要求時のイベント
    /// </summary>
    public event System.EventHandler SaveExecRequest;
    
    /// <summary>
    /// トリガ削除時のイベント
    /// </summary>
    public event System.EventHandler TriggerDeleted;

    /// <summary>
    /// 工程ノード選択変更イベント
    /// </summary>
    public event System.EventHandler ActionTopNodeSelectRequest;

    /// <summary>
    /// Re-entrancy guard: set while a handler or a menu delete runs, so that events raised by the
    /// resulting changes, which return through the handlers below, are ignored.
    /// </summary>
    private bool m_bInitialize = false;
    /// <summary>
    /// True only while ItemDelete rebuilds a branch; exposed through BlockFlag so that listeners
    /// can tell a rebuild from a user selection.
    /// </summary>
    private bool m_bRightViewBlock = false;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public ActionTreeView() {
      // The context menu must be built before it is used, and the paste name starts empty so that
      // callers never read null.
      InitializeComponent();
      InitializeControls();
      m_sPasteNodeName = "";
    }
    
    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ActionTreeView));
      this.ucImageList = new System.Windows.Forms.ImageList(this.components);
      // 
      // imageList
      // 
      this.ucImageList.ImageSize = new System.Drawing.Size(16, 16);
      this.ucImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ucImageList.ImageStream")));
      this.ucImageList.TransparentColor = System.Drawing.Color.Transparent;
      this.ImageIndex = 0;
      this.ImageList = this.ucImageList;
      this.SelectedImageIndex = 0;
      this.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.ExpandChanged);
      this.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.ExpandChanged);
    }

    /// <summary>
    /// マウスボタンが押された時のメソッド
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e) {
      // A right click does not move the selection in a TreeView by default. Selecting the node
      // under the cursor first makes the popup's enable checks and the menu commands act on that
      // node; a click on empty space keeps the old selection.
      if (e.Button == MouseButtons.Right) {
        System.Windows.Forms.TreeNode node = this.GetNodeAt(e.X, e.Y);
        if (node != null) {
          this.SelectedNode = node;
        }
      }
      base.OnMouseDown(e);
    }

    /// <summary>
    /// Runs each time the context menu opens, so the enabled states follow the current selection
    /// and clipboard content.
    /// </summary>
    private void MenuPopUp(object sender, System.EventArgs e) {
      this.m_cMenu.MenuItems[0].Enabled = true;
      this.m_cMenu.MenuItems[1].Enabled = CanEdit();
      this.m_cMenu.MenuItems[2].Enabled = CanDelete();
      this.m_cMenu.MenuItems[4].Enabled = CanCopy();
      this.m_cMenu.MenuItems[5].Enabled = CanPaste();
      // Outside product mode the data-forward branch (type 2) is read-only, so even Add is
      // disabled there; the same test begins every Can method.
      if (APSTManager.IsProduct == false && SelectedType == 2) {
        this.m_cMenu.MenuItems[0].Enabled = false;
      }
    }

    /// <summary>
    /// Adding is done by the owner of this control; the tree only forwards the click.
    /// </summary>
    private void MenuAddClick(object sender, System.EventArgs e) {
      if (AddMenuSelecting != null) {
        AddMenuSelecting(sender, e);
      }
    }

    private void MenuEditClick(object sender, System.EventArgs e) {
      Edit();
    }

    /// <summary>
    /// Delete rebuilds branches and raises events that can come back into the view handlers; the
    /// flag makes them return early until the deletion is finished, and the finally block clears it
    /// even if Delete throws.
    /// </summary>
    private void MenuDeleteClick(object sender, System.EventArgs e) {
      if (m_bInitialize == true) {
        return;
      }

      try {
        m_bInitialize = true;
        Delete();
      }
      finally {
        m_bInitialize = false;
      }
    }

    private void MenuCopyClick(object sender, System.EventArgs e) {
      Copy();
    }

    private void MenuPasteClick(object sender, System.EventArgs e) {
      Paste();
    }


    #region プロパティ定義

    /// <summary>
    /// ノードレベルの取得
    /// </summary>
    public int SelectedNodeLevel {
      // Counts the parent hops from the selected node: no selection gives -1, a top branch node
      // gives 0 and an item under it gives 1.
      get {
        int retLevel = -1;
        System.Windows.Forms.TreeNode node = this.SelectedNode;

        while (node != null) {
          retLevel++;
          node = node.Parent;
        }
        return retLevel;
      }
    }

    /// <summary>
    /// 上部ノードの取得
    /// </summary>
    public System.Windows.Forms.TreeNode SelectedNodeTop {
      // Climbs to the root of the selected node, which is always one of the four branch nodes
      // built by MakeTopNode.
      get {
        System.Windows.Forms.TreeNode node = this.SelectedNode;

        if (node == null) {
          return null;
        }

        while (node.Parent != null) {
          node = node.Parent;
        }

        return node;
      }
    }

    /// <summary>
    /// タイプの取得
    /// </summary>
    public int SelectedType {
      get {
        // ノードを選択していないなら、タイプを取得しない
        if (SelectedNode == null) {
          return -1;
        }

        // The branch index is the type code used throughout: 0 action, 1 trigger, 2 data forward,
        // 3 device cache. The code relies on the ActionTopNode values cast to int matching these
        // indexes.
        return SelectedNodeTop.Index;
      }
    }

    #endregion

    #region パブリック　メソッド
    /// <summary>
    /// 編集状態のチェック
    /// </summary>
    public bool CanEdit() {
      if (APSTManager.IsProduct == false && SelectedType == 2) {
        return false;
      }
      // Only item nodes (level 1) can be edited; a branch header has no row of its own.
      if (SelectedNodeLevel > 0) {
        return true;
      }
      return false;
    }

    /// <summary>
    /// 削除状態のチェック
    /// </summary>
    public bool CanDelete() {
      if (APSTManager.IsProduct == false && SelectedType == 2) {
        return false;
      }
      // Level 0 is allowed as well, because deleting a branch header deletes every item of that
      // kind.
      if (SelectedNodeLevel >= 0) {
        return true;
      }
      return false;
    }

    /// <summary>
    /// コピー状態のチェック
    /// </summary>
    public bool CanCopy() {
      if (APSTManager.IsProduct == false && SelectedType == 2) {
        return false;
      }
      if (this.SelectedNode != null) {
        // Actions need extra checks: the whole action branch cannot be copied, and a single action
        // is copyable only if its content type permits it.
        if (SelectedType == 0) {
          if (SelectedNodeLevel == 0) {
            return false;
          }
          // The node Tag holds the ActionID, which SetRow uses to load the row whose
          // AttachmentObject names the content type.
          int id = this.GetSelectedID();
          T_ActionList actionList = new T_ActionList();
          actionList.SetRow(id);
          return T_ActionContents.CanCopy(actionList.AttachmentObject);
        }
        return true;
      }
      return false;
    }

    /// <summary>
    /// カット状態のチェック
    /// </summary>
    public bool CanCut() {
      if (APSTManager.IsProduct == false && SelectedType == 2) {
        return false;
      }
      // Cut is the same as copy followed by delete, so both must be allowed.
      if (this.CanDelete() && this.CanCopy()) {
        return true;
      }
      return false;
    }

    /// <summary>
    /// ペースト状態のチェック
    /// </summary>
    public bool CanPaste() {
      if (APSTManager.IsProduct == false && SelectedType == 2) {
        return false;
      }
      // Paste is allowed only when the clipboard holds data of the selected branch's kind, for
      // example trigger data while any node in the trigger branch is selected.
      if (SelectedType == 0 && CopyManager.CheckClipboard() == ClipDataType.ACTION) {
        return true;
      }
      if (SelectedType == 1 && CopyManager.CheckClipboard() == ClipDataType.TRIGGER) {
        return true;
      }
      if (SelectedType == 2 && CopyManager.CheckClipboard() == ClipDataType.ORDER_GROUP) {
        return true;
      }
      if (SelectedType == 3 && CopyManager.CheckClipboard() == ClipDataType.DEVICE_CACHE) {
        return true;
      }
      return false;
    }

    /// <summary>
    /// アンドゥ状態のチェック
    /// </summary>
    public bool CanUndo() {
      if (APSTManager.IsProduct == false && SelectedType == 2) {
        return false;
      }
      // Undo and redo cover the whole project tables, not just this tree, so apart from the
      // read-only rule the tables decide.
      return TableManager.NPJTables.CanUndo();
    }

    /// <summary>
    /// リドゥ状態のチェック
    /// </summary>
    public bool CanRedo() {
      if (APSTManager.IsProduct == false && SelectedType == 2) {
        return false;
      }
      return TableManager.NPJTables.CanRedo();
    }

    /// <summary>
    /// Exposes m_bRightViewBlock so that handlers of the tree's selection change can skip work
    /// while ItemDelete rebuilds a branch.
    /// </summary>
    public bool BlockFlag {
      get {
        return m_bRightViewBlock;
      }
    }

    /// <summary>
    /// アクションリストビューのアイテム変更イベントメソッド
    /// </summary>
    public void ActionView_ItemChangeSelecting(object sender, ActionListEventArgs e) {
      // The selection change below fires this control's own selection events, which can lead back
      // here; the guard stops that loop.
      if (m_bInitialize == true) {
        return;
      }

      try {
        m_bInitialize = true;
        // Moves the tree selection to the action chosen in the list view; an ID with no node
        // leaves the selection unchanged.
        SetSelectedID(ActionTopNode.Action, e.ActionList.ActionID);
      }
      finally {
        m_bInitialize = false;
      }
    }

    /// <summary>
    /// アクションリストビューｏ名前変更イベントメソッド
    /// </summary>
    public void ActionView_ActionNameChanged(object sender, ActionListEventArgs e) {
      if (m_bInitialize == true) {
        return;
      }

      try {
        m_bInitialize = true;
        // The name shown on a node is copied when the branch is built, so a rename needs a full
        // rebuild, after which the selection is lost and has to be restored by ID.
        SetActionNode();
        SetSelectedID(ActionTopNode.Action, e.ActionList.ActionID);
      }
      finally {
        m_bInitialize = false;
      }
    }

    /// <summary>
    /// アクションリストビューのアイテム削除時イベントメソッド
    /// </summary>
    public void ActionView_ItemDeleting(object sender, System.EventArgs e) {
      if (m_bInitialize == true) {
        return;
      }

      try {
        m_bInitialize = true;
        // Rebuilding from the table drops the node of the deleted action.
        SetActionNode();
      }
      finally {
        m_bInitialize = false;
      }
    }

    public void ucSequenceView_TriggerSelectChanged(object sender, TriggerEventArgs e) {
      if (m_bInitialize == true) {
        return;
      }

      try {
        m_bInitialize = true;
        // Same pattern as the action list handler, applied to the trigger branch.
        SetSelectedID(ActionTopNode.Trigger, e.Trigger.TriggerID);
      }
      finally {
        m_bInitialize = false;
      }
    }

    public void ucSequenceView_TriggerNameChanged(object sender, TriggerEventArgs e) {
      if (m_bInitialize == true) {
        return;
      }

      try {
        m_bInitialize = true;
        // Trigger names are copied into the nodes as well, so the branch is rebuilt and the
        // renamed trigger selected again.
        SetTriggerNode();
        SetSelectedID(ActionTopNode.Trigger, e.Trigger.TriggerID);
      }
      finally {
        m_bInitialize = false;
      }
    }


    public void OrderView_OrderChanged(object sender, System.EventArgs e) {
      if (m_bInitialize == true) {
        return;
      }

      try {
        m_bInitialize = true;
        // Any order change may add, remove or rename data-forward items, so the whole branch is
        // rebuilt.
        SetOrderNode();
      }
      finally {
        m_bInitialize = false;
      }
    }

    public void OrderView_ItemChangeSelecting(object sender, OrderViewEventArgs e) {
      if (m_bInitialize == true) {
        return;
      }

      try {
        m_bInitialize = true;
        SetSelectedID(ActionTopNode.DataForward, e.OrderList.OrderID);
      }
      finally {
        m_bInitialize = false;
      }
    }


    public void OrderView_ItemDeleting(object sender, OrderViewEventArgs e) {
      if (m_bInitialize == true) {
        return;
      }

      try {
        m_bInitialize = true;
        // Selects the node to delete first, because Delete and ItemDelete act on the current
        // selection.
        SetSelectedID(ActionTopNode.DataForward, e.OrderList.OrderID);
        // The following sibling is read before Delete, because the delete rebuilds the branch. The
        // selection then moves to it by ID, or stays where Delete put it if there was no sibling.
        System.Windows.Forms.TreeNode next = this.SelectedNode.NextNode;

        Delete();
        if (next != null) {
          SetSelectedID(ActionTopNode.DataForward, (int)next.Tag);
        }
      }
      finally {
        m_bInitialize = false;
      }
    }

    public void ucDeviceCashView_CashSelected(object sender, DeviceCashViewEventArgs e) {
      if (m_bInitialize == true) {
        return;
      }

      try {
        m_bInitialize = true;
        // Mirrors the device cache view's selection in the tree.
        SetSelectedID(ActionTopNode.DeviceCache, e.DeviceCash.CasheID);
      }
      finally {
        m_bInitialize = false;
      }
    }

    #region ツリー表示メソッド
    /// <summary>
    /// 全ノードの設定
    /// </summary>
    public void MakeTreeNode() {
      // Rebuilding the top nodes discards every child and the selection, so the branches are
      // refilled afterwards, but only once the tables exist; before that, only the four empty
      // headers are shown.
      MakeTopNode();
      if (TableManager.IsInitialized == true) {
        SetActionNode();
        SetTriggerNode();
        SetOrderNode();
        SetDeviceCashe();
      }
      // Selects the action branch header, which always exists after MakeTopNode.
      this.SelectedNode = this.Nodes[0];
      this.ExpandAll();
      this.SelectedNode.EnsureVisible();
    }

    /// <summary>
    /// 工程ノードの設定
    /// </summary>
    public void SetActionNode() {
      // When the block is set, the branch is left as it was, even if the table has changed.
      if (this.m_bTreeViewBlock == true) {
        return;
      }
      // The branch is rebuilt from scratch in row (ID) order. Any existing child nodes and their
      // selection are lost.
      Nodes[0].Nodes.Clear();
      // An empty filter selects all rows; the sort column orders the rows by ID.
      DataRow[] rows = TableManager.NPJTables.ActionList.Select("", ActionListColumn.ID.ToString());
      if (rows.Length > 0) {
        for (int i = 0; i < rows.Length; i++) {
          AddActionNode(rows[i]);
        }
      }
      else {
        // With no actions left and the header selected, nothing new gets selected, so the owner is
        // asked explicitly to show the top-level view.
        if (this.SelectedNode == this.Nodes[0] && this.ActionTopNodeSelectRequest != null) {
          ActionTopNodeSelectRequest(this, new EventArgs());
        }
      }
      Nodes[0].Expand();
      AltChangeAllowIcon(Nodes[0]);
    }

    /// <summary>
    /// 工程ノードの追加
    /// </summary>
    public void AddActionNode(DataRow row) {
      if (this.m_bTreeViewBlock == true) {
        return;
      }
      if (row != null) {
        T_ActionList actionListRow= new T_ActionList();
        actionListRow.Row = row;
        // The node text is a copy of the name; later renames show only after a rebuild or a direct
        // text update.
        System.Windows.Forms.TreeNode treeNode = Nodes[0].Nodes.Add(actionListRow.ActionName);
        // The row ID is stored as a boxed int; GetSelectedID, SetSelectedID and Copy all read it
        // back from the Tag.
        treeNode.Tag = actionListRow.ActionID;

        ChangeIcon(treeNode, IconIndex.ACTION);
      }
    }

    /// <summary>
    /// トリガーノードの設定
    /// </summary>
    public void SetTriggerNode() {
      // Unlike the other branches, the trigger branch ignores m_bTreeViewBlock, which is why the
      // edit paths can refresh it while the block is still set.
      Nodes[1].Nodes.Clear();
      DataRow[] rows = TableManager.NPJTables.Trigger.Select("", TriggerColumn.ID.ToString());
      for (int i = 0; i < rows.Length; i++) {
        AddTriggerNode(rows[i]);
      }
      Nodes[1].Expand();
      AltChangeAllowIcon(Nodes[1]);
    }

    /// <summary>
    /// トリガーノードの追加
    /// </summary>
    public void AddTriggerNode(DataRow row) {
      if (row != null) {
        T_Trigger triggerRow = new T_Trigger();
        triggerRow.Row = row;
        System.Windows.Forms.TreeNode treeNode = Nodes[1].Nodes.Add(triggerRow.TriggerName);
        treeNode.Tag = triggerRow.TriggerID;
        ChangeIcon(treeNode, IconIndex.TRIGGER);
      }
    }

    /// <summary>
    /// 項目ノードの設定
    /// </summary>
    public void SetOrderNode() {
      if (this.m_bTreeViewBlock == true) {
        return;
      }
      Nodes[2].Nodes.Clear();
      DataTable orderTable = TableManager.NPJTables.OrderList;
      // Only DISTRIBUTE and COLLECT orders appear in the tree; other order types in the same table
      // stay hidden.
      DataRow[] rows = orderTable.Select(OrderListColumn.OrderType.ToString() + " = " + ((int)T_OrderList.OrderListType.DISTRIBUTE).ToString() +
        " Or " + OrderListColumn.OrderType.ToString() + " = " + ((int)T_OrderList.OrderListType.COLLECT).ToString(), OrderListColumn.ID.ToString());

      for (int i = 0; i < rows.Length; i++) {
        AddOrderNode(rows[i]);
      }
      Nodes[2].Expand();
      AltChangeAllowIcon(Nodes[2]);
    }

    /// <summary>
    /// 項目ノードの追加
    /// </summary>
    public void AddOrderNode(DataRow row) {
      if (this.m_bTreeViewBlock == true) {
        return;
      }

      if (row != null) {
        T_OrderList orderRow = new T_OrderList();
        orderRow.Row = row;
        System.Windows.Forms.TreeNode treeNode = Nodes[2].Nodes.Add(orderRow.OrderName);
        treeNode.Tag = orderRow.OrderID;
        if (orderRow.OrderType == (int)T_OrderList.OrderListType.DISTRIBUTE) {
          ChangeIcon(treeNode, IconIndex.DISTRIBUTE_COPY);
        }
        else if (orderRow.OrderType == (int)T_OrderList.OrderListType.COLLECT) {
          ChangeIcon(treeNode, IconIndex.COLLECT_COPY);
        }
        else {
          // Not reached from SetOrderNode, whose filter admits only the two types above; it
          // applies only when a caller passes another row type directly.
          ChangeIcon(treeNode, IconIndex.DATAFOWARD);
        }
      }
    }

    /// <summary>
    /// デバイスキャッシュノードの設定
    /// </summary>
    public void SetDeviceCashe() {
      if (this.m_bTreeViewBlock == true) {
        return;
      }
      Nodes[3].Nodes.Clear();
      DataRow[] rows = TableManager.NPJTables.DeviceCashe.Select("", DeviceCasheColumn.ID.ToString());
      for (int i = 0; i < rows.Length; i++) {
        AddDeviceCasheNode(rows[i]);
      }
      Nodes[3].Expand();
      AltChangeAllowIcon(Nodes[3]);
    }

    /// <summary>
    /// ディバイスキャッシュノードの追加
    /// </summary>
    public void AddDeviceCasheNode(DataRow row) {
      if (this.m_bTreeViewBlock == true) {
        return;
      }
      if (row != null) {
        T_DeviceCashe deviceRow = new T_DeviceCashe();
        deviceRow.Row = row;
        System.Windows.Forms.TreeNode treeNode = Nodes[3].Nodes.Add(deviceRow.CasheName);
        treeNode.Tag = deviceRow.CasheID;
        ChangeIcon(treeNode, IconIndex.CASH);
      }
    }

    /// <summary>
    /// データ変更時に呼び出すメソッド
    /// </summary>
    public void ChangeCashText(DataRow row) {
      // Updates one cache node's text in place, without rebuilding the branch or losing the
      // selection.
      if (row != null) {
        T_DeviceCashe deviceRow = new T_DeviceCashe();
        deviceRow.Row = row;
        for (int i = 0; i < Nodes[3].Nodes.Count; i++) {
          // Tag.Equals compares the boxed int by value, so a node matches when its stored ID
          // equals the row's CasheID.
          if (Nodes[3].Nodes[i].Tag.Equals(deviceRow.CasheID)) {
            Nodes[3].Nodes[i].Text = deviceRow.CasheName;
            break;
          }
        }
      }
    }

    /// <summary>
    /// 選択IDの取得
    /// </summary>
    public int GetSelectedID() {
      // Only item nodes carry an ID; a header or no selection gives -1, which SetRow callers then
      // use as a lookup key.
      if (SelectedNodeLevel == 1) {
        return (int)this.SelectedNode.Tag;
      }
      return -1;
    }

    /// <summary>
    /// トップノードの選択
    /// </summary>
    public void SetSelectedTopNode(ActionTopNode ActionNode) {
      // Selects the branch header directly.
      this.SelectedNode = Nodes[(int)ActionNode];
      // Nodes[n] is already a top node, so this second assignment reselects the same node.
      this.SelectedNode = SelectedNodeTop;
    }

    /// <summary>
    /// 対象IDの選択
    /// </summary>
    /// <param name="ActionNode">選択先親ノード</param>
    /// <param name="ID">IDの番号</param>
    public void SetSelectedID(ActionTopNode ActionNode, int ID) {
      // Returns without changing the selection while the block is set; callers that need a
      // selection clear the block first.
      if (m_bTreeViewBlock == true) {
        return;
      }
      // Linear search of the branch for the node whose Tag equals the ID; if none matches, the
      // current selection is kept.
      for (int i = 0; i < Nodes[(int)ActionNode].Nodes.Count; i++) {
        int no = (int)Nodes[(int)ActionNode].Nodes[i].Tag;
        if(no == ID) {
          this.SelectedNode = Nodes[(int)ActionNode].Nodes[i];
          return;
        }
      }
    }
    #endregion

    #region 処理メソッド
    /// <summary>
    /// 工程ノード編集
    /// </summary>
    private void ActionNodeEdit() {
      // The application is disabled for the whole edit, and the finally block re-enables it and
      // clears the block flag even if the dialog code throws.
      try {
        APSTEnv.theApp.Disable();
        int selectedID = GetSelectedID();       // 保険用ID
        // The dialog edits a copy of the row held in a scratch table with the same definition as
        // ActionList, so cancelling leaves the project tables untouched.
        DataTable editTable = new DataTableEX("ActionList");
        DataTable editTableCopy = new DataTableEX("UsedIDTable");

        // A temporary used-ID table is passed to AddNew together with the scratch table.
        T_UsedIDTable.CreateTmpTable(editTableCopy);
        TableManager.CopyTableDef(TableManager.NPJTables.ActionList, editTable);
        
        T_ActionList actionRow = new T_ActionList();

        T_ActionList sampleRow = new T_ActionList();
        actionRow.SetRow(selectedID);
        sampleRow.AddNew(editTable, editTableCopy);

        if (actionRow.Row != null && sampleRow.Row != null) {
          // Copies the live row into the scratch row, so the dialog opens with the current values.
          actionRow.CopyTo(sampleRow.Row);
          // Rowを設定しダイアログを開く
          ActionParamDialog paramDialog = new ActionParamDialog(sampleRow.Row);

          paramDialog.IsWizard = false;
          paramDialog.Row = sampleRow.Row;

          paramDialog.ShowDialog(this);

          // Only Yes commits; any other result goes to the cancel branch below.
          if (paramDialog.DialogResult == DialogResult.Yes) {
            // The write-back is bracketed by PackStart and PackEnd, the same bracketing that the
            // failure path below reverts with a single Undo(false).
            TableManager.NPJTables.PackStart();
            sampleRow.CopyTo(actionRow.Row);
            TableManager.NPJTables.PackEnd();
            APSTManager.IsChanged = true;
            // The node text still holds the old name, so a difference means a rename and the
            // branch must be rebuilt.
            if (this.SelectedNode.Text != actionRow.ActionName) {
              // The block is lifted only for this rebuild and re-selection, then restored; the
              // finally block clears it when the edit ends.
              this.m_bTreeViewBlock = false;
              SetActionNode();
              SetSelectedID(ActionTopNode.Action, sampleRow.ActionID);
              this.m_bTreeViewBlock = true;
            }

            // Actions with this attachment type also carry delivery data that must follow the
            // edit.
            if (sampleRow.AttachmentObject == "ProExcelForm.ActionContent") {
              FormDeliveryDataUpdater fssUpdater = new FormDeliveryDataUpdater(sampleRow);
              string nodeName = GetNodeNameFromAction(sampleRow);

              // The destination node name comes from an existing command row that points at this
              // action; if there is none and a trigger list is available, the user is asked to
              // choose one.
              if ((nodeName == null || nodeName == string.Empty) && fssUpdater.IsTriggerListAvailable() == true) {
                nodeName = ShowSetNodeDialog(sampleRow);
              }

              TableManager.NPJTables.PackStart();

              // The delivery update gets its own PackStart and PackEnd, so a failure can be
              // reverted as one unit.
              if (fssUpdater.UpdateDeliverydata(nodeName) == true) {
                TableManager.NPJTables.PackEnd();
                ActionParamterManager.RemoveObject(sampleRow.AttachmentObject);
              }
              else {
                #region ノード作成に失敗した場合はロールバックしてやり直し
                // The pack is closed first, so that Undo(false) rolls back exactly this failed
                // update.
                TableManager.NPJTables.PackEnd();
                TableManager.NPJTables.Undo(false);
                ActionParamterManager.RemoveObject(sampleRow.AttachmentObject);
                sampleRow.Delete();
                TableManager.NPJTables.ActionList.AcceptChanges();
                // Reopens the editor on the same selected action, so the user can correct the
                // input; each further failure opens it again.
                ActionNodeEdit();
                #endregion
              }
              // Trigger views are notified in every case for this attachment type, because the
              // delivery update can change trigger data.
              ActionMain2.theApp.TriggerEdited(this, new EventArgs());
            }

            if (ActionChanged != null) {
              ActionChanged(this, new System.EventArgs());
            }
            if (paramDialog.SaveAndExec == true && SaveExecRequest != null) {
              this.SaveExecRequest(this, new System.EventArgs());
            }
          }
          else {
            // On cancel, a parameter object registered for this attachment type during the dialog
            // is removed again.
            if (sampleRow.AttachmentObject == "ProExcelForm.ActionContent") {
              ActionParamterManager.RemoveObject(sampleRow.AttachmentObject);
            }
            ActionMain2.theApp.TriggerEdited(this, new EventArgs());
          }
          paramDialog.Dispose();
        }
      }
      finally {
        // Runs on every exit, so the tree is never left blocked or the application left disabled
        // after an edit.
        this.m_bTreeViewBlock = false;
        APSTEnv.theApp.Enable();
      }
    }

    /// <summary>
    /// トリガーノード編集
    /// </summary>
    private void TriggerEdit() {
      T_Trigger triggerRow = new T_Trigger();
      triggerRow.SetRow(GetSelectedID());
      if (triggerRow.Row != null) {
        // Everything the trigger dialog writes goes into the tables after this mark, so a cancel
        // can roll back to it.
        TableManager.NPJTables.PackStartMark("DradeVia.Action.TriggerEditDialog");
        TriggerEditDialog triggerDialog = new TriggerEditDialog();
        triggerDialog.TriggerID = triggerRow.TriggerID;
        triggerDialog.ShowDialog(this);
        TableManager.NPJTables.PackEnd();
        // On OK the changes are kept; the branch is rebuilt only when the trigger's node name
        // differs from the displayed text.
        if (triggerDialog.DialogResult == System.Windows.Forms.DialogResult.OK) {
          if (TriggerChanged != null) {
            this.TriggerChanged(this, new System.EventArgs());
          }
          if (this.SelectedNode.Text != triggerRow.TriggerNodeName) {
            SetTriggerNode();
          }
          this.m_bTreeViewBlock = false;
          SetSelectedID(ActionTopNode.Trigger, triggerRow.TriggerID);
        }
        else {
          // On cancel, every change made since the mark is reverted.
          TableManager.NPJTables.UndoUntilMark("DradeVia.Action.TriggerEditDialog");
        }
        
        // Node information is refreshed after both OK and cancel, because the undo also changes
        // the tables.
        ActionManager.UpdateNodeInfoRequest();

        triggerDialog.Dispose();
      }
      this.m_bTreeViewBlock = false;
    }

    /// <summary>
    /// 編集処理
    /// </summary>
    public void Edit() {
      if (CanEdit()) {
        int id = GetSelectedID();
        // Dispatches on the branch of the selection; the ID read above is the item's row ID.
        if (SelectedType == 0) {
          // Action editing needs a Windows PC node; without one, the edit stops after clearing the
          // block flag.
          if (ActionManager.SearchWindowsPCNode() == false) {
            this.m_bTreeViewBlock = false;
            return;
          }
          ActionNodeEdit();
        }
        else if (SelectedType == 1) {
          TriggerEdit();
        }
        else if (SelectedType == 2) {
          // Only the two order types that SetOrderNode displays open a dialog; each is bracketed
          // by its own undo mark so that a cancel can be reverted.
          T_OrderList orderRow = new T_OrderList();
          orderRow.SetRow(id);
          if (orderRow.OrderType == (int)T_OrderList.OrderListType.DISTRIBUTE) {
            TableManager.NPJTables.PackStartMark(DistributeAddDialog.UndoMarkString);
            DistributeAddDialog orderDialog = new DistributeAddDialog();
            orderDialog.OrderID = id;
            orderDialog.ShowDialog(this);
            TableManager.NPJTables.PackEnd();
            // The trigger branch is rebuilt after both OK and cancel, because an order edit can
            // change triggers as well.
            if (orderDialog.DialogResult == DialogResult.OK) {
              SetTriggerNode();
              this.m_bTreeViewBlock = false;
              if (this.SelectedNode.Text != orderRow.OrderName) {
                SetOrderNode();
              }
              if (OrderChanged != null) {
                OrderChanged(this, new System.EventArgs());
              }
              this.SetSelectedID(ActionTopNode.DataForward, id);
            }
            else {
              // The cancel path reverts to the mark, then refreshes triggers and listeners,
              // because the dialog may already have written rows.
              TableManager.NPJTables.UndoUntilMark(DistributeAddDialog.UndoMarkString);
              SetTriggerNode();
              this.m_bTreeViewBlock = false;
              if (OrderChanged != null) {
                OrderChanged(this, new System.EventArgs());
              }
              this.SetSelectedID(ActionTopNode.DataForward, id);
            }
            orderDialog.Dispose();
          }
          else if (orderRow.OrderType == (int)T_OrderList.OrderListType.COLLECT) {
            // Same flow as DISTRIBUTE, with the collect dialog and its own undo mark.
            TableManager.NPJTables.PackStartMark(CollectAddDialog.UndoMarkString);
            CollectAddDialog orderDialog = new CollectAddDialog();
            orderDialog.OrderID = id;
            orderDialog.ShowDialog(this);
            TableManager.NPJTables.PackEnd();
            if (orderDialog.DialogResult == DialogResult.OK) {
              SetTriggerNode();
              this.m_bTreeViewBlock = false;
              if (this.SelectedNode.Text != orderRow.OrderName) {
                SetOrderNode();
              }
              if (OrderChanged != null) {
                OrderChanged(this, new System.EventArgs());
              }
              this.SetSelectedID(ActionTopNode.DataForward, id);
            }
            else {
              TableManager.NPJTables.UndoUntilMark(CollectAddDialog.UndoMarkString);
              SetTriggerNode();
              if (OrderChanged != null) {
                OrderChanged(this, new System.EventArgs());
              }
              this.SetSelectedID(ActionTopNode.DataForward, id);
            }
            orderDialog.Dispose();
          }
          // Node information is refreshed after any data-forward edit, committed or reverted.
          ActionManager.UpdateNodeInfoRequest();
          this.m_bTreeViewBlock = false;
        }
        else if (SelectedType == 3) {
          // The row is loaded before the dialog opens, so its CasheName can be compared with the
          // node text afterwards.
          T_DeviceCashe devitceRow = new T_DeviceCashe();
          devitceRow.SetRow(id);
          CashEditDialog cashDialog = new CashEditDialog();
          cashDialog.CacheID = id;
          cashDialog.ShowDialog(this);
          // No undo mark is set for the cache dialog, so a cancel here reverts nothing.
          if (cashDialog.DialogResult == DialogResult.OK) {
            // A changed name needs a rebuild; otherwise the nodes are kept and only the change
            // event is raised.
            if (this.SelectedNode.Text != devitceRow.CasheName) {
              this.m_bTreeViewBlock = false;
              SetDeviceCashe();
              if (this.DeviceCasheChanged != null) {
                DeviceCasheChanged(this, new System.EventArgs());
              }
            }
            else {
              this.m_bTreeViewBlock = false;
              if (this.DeviceCasheChanged != null) {
                DeviceCasheChanged(this, new System.EventArgs());
              }
            }
            SetSelectedID(ActionTopNode.DeviceCache, id);
          }
          else {
            this.m_bTreeViewBlock = false;
          }
          cashDialog.Dispose();
        }
      }
    }

    /// <summary>
    /// 削除処理
    /// </summary>
    public void Delete() {
      // Deletes only after the user confirms; DeleteMessage also returns false when nothing can be
      // deleted.
      if (DeleteMessage() == true) {
        ItemDelete();
      }
    }

    /// <summary>
    /// コピー処理
    /// </summary>
    public void Copy() {
      // CanCopy rejects the action branch header, so the action case below runs only for a single
      // action.
      if (CanCopy()) {
        CopyManager cm = new CopyManager();
        // The clipboard text is wrapped in <npj> tags, with each header and row chunk preceded by
        // a tab.
        string copyStr = "<npj>" + "\r\n";
        // 選択ノードのレベルが0(トップ項目)である場合には、選択したノードの種類の
        // すべての項目をクリップボードに送る.
        if (SelectedType == 0) {
          DataRow[] rows;
          // A branch header copies every row of that kind; an item copies only the row whose ID
          // matches its Tag.
          if (SelectedNodeLevel == 0) {
            rows = TableManager.NPJTables.ActionList.Select("", ActionListColumn.ActionID.ToString());
          }
          else {
            rows = TableManager.NPJTables.ActionList.Select(ActionListColumn.ActionID.ToString() + " = " +
                                                            SelectedNode.Tag.ToString());
          }
          for (int i = 0; i < rows.Length; i++) {
            // The column header goes before the first row even when that row is then skipped as
            // detached.
            if (i == 0) {
              copyStr = copyStr + "\t" + cm.MakeColumnHeader(TableManager.NPJTables.ActionList);
            }
            // Detached rows are skipped.
            if (rows[i].RowState != DataRowState.Detached) {
              copyStr = copyStr + "\t" + cm.MakeCopyString(rows[i], cm.GetEditStrings(TableManager.NPJTables.ActionList));
            }
          }
        }

        if (SelectedType == 1) {
          DataRow[] rows;
          if (SelectedNodeLevel == 0) {
            rows = TableManager.NPJTables.Trigger.Select("", TriggerColumn.TriggerID.ToString());
          }
          else {
            rows = TableManager.NPJTables.Trigger.Select(TriggerColumn.TriggerID.ToString() + " = " +
                                                         SelectedNode.Tag.ToString());
          }
          for (int i = 0; i < rows.Length; i++) {
            if (i == 0) {
              copyStr = copyStr + "\t" + cm.MakeColumnHeader(TableManager.NPJTables.Trigger);
            }
            if (rows[i].RowState != DataRowState.Detached) {
              copyStr = copyStr + "\t" + cm.MakeCopyString(rows[i], cm.GetEditStrings(TableManager.NPJTables.Trigger));
            }
          }
        }

        // Orders are written one after another, each followed by its own command rows.
        if (SelectedType == 2) {
          T_OrderList orderRow = new T_OrderList();
          DataRow[] rows;
          if (SelectedNodeLevel == 0) {
            rows = TableManager.NPJTables.OrderList.Select("", OrderListColumn.OrderID.ToString());
          }
          else {
            rows = TableManager.NPJTables.OrderList.Select(OrderListColumn.OrderID.ToString() + " = " +
                                                           SelectedNode.Tag.ToString());
          }
          // The header is written lazily, because OTHER-type orders are skipped and may come
          // first.
          bool headerWritten = false;
          for (int i = 0; i < rows.Length; i++) {
            orderRow.Row = rows[i];
            if (orderRow.OrderType != (int)T_OrderList.OrderListType.OTHER) {
              if (!headerWritten) {
                copyStr = copyStr + "\t" + cm.MakeColumnHeader(TableManager.NPJTables.OrderList);
                headerWritten = true;
              }
              if (rows[i].RowState != DataRowState.Detached) {
                copyStr = copyStr + "\t" + cm.MakeCopyString(rows[i], cm.GetEditStrings(TableManager.NPJTables.OrderList));

                // Each copied order is followed by a CommandList header and every command row with
                // that OrderID, so a paste can rebuild the whole group.
                DataRow[] rowParam = TableManager.NPJTables.CommandList.Select(
                     CommandListColumn.OrderID.ToString() + " = " +
                     orderRow.OrderID.ToString());
                copyStr = copyStr + "\t" + cm.MakeColumnHeader(TableManager.NPJTables.CommandList);
                for (int k = 0; k < rowParam.Length; k++) {
                  copyStr = copyStr + "\t" + cm.MakeCopyString(rowParam[k], cm.GetEditStrings(TableManager.NPJTables.CommandList));
                }
              }
            }
          }
        }

        // Caches follow the same pattern as orders: each cache row is followed by a header and its
        // DeviceCasheRecord rows.
        if (SelectedType == 3) {
          T_DeviceCashe devitceRow = new T_DeviceCashe();
          DataRow[] rows;
          if (SelectedNodeLevel == 0) {
            rows = TableManager.NPJTables.DeviceCashe.Select("", DeviceCasheColumn.CasheID.ToString());
          }
          else {
            rows = TableManager.NPJTables.DeviceCashe.Select(DeviceCasheColumn.CasheID.ToString() + " = " +
                                                            SelectedNode.Tag.ToString());
          }
          for (int i = 0; i < rows.Length; i++) {
            devitceRow.Row = rows[i];
            if (i == 0) {
              copyStr = copyStr + "\t" + cm.MakeColumnHeader(TableManager.NPJTables.DeviceCashe);
            }
            if (rows[i].RowState != DataRowState.Detached) {
              copyStr = copyStr + "\t" + cm.MakeCopyString(rows[i], cm.GetEditStrings(TableManager.NPJTables.DeviceCashe));

              DataRow[] rowParam = TableManager.NPJTables.DeviceCasheRecord.Select(
                   DeviceCasheRecordColumn.CasheID.ToString() + " = " +
                   devitceRow.CasheID.ToString());
              copyStr = copyStr + "\t" + cm.MakeColumnHeader(TableManager.NPJTables.DeviceCasheRecord);
              for (int k = 0; k < rowParam.Length; k++) {
                copyStr = copyStr + "\t" + cm.MakeCopyString(rowParam[k], cm.GetEditStrings(TableManager.NPJTables.DeviceCasheRecord));
              }
            }
          }
        }
        // The clipboard is set only once the whole string has been built.
        copyStr = copyStr + "</npj>" + "\r\n";
        cm.SetClipboard(copyStr);
      }
    }

    /// <summary>
    /// カット処理
    /// </summary>
    public void Cut() {
      // Asks for confirmation once, then copies before the rows are deleted; if the user declines,
      // nothing is copied.
      if (DeleteMessage() == true) {
        Copy();
        ItemDelete();
      }
    }

    /// <summary>
    /// ペースト処理
    /// </summary>
    public void Paste() {
      if (CanPaste()) {
        // Cleared first, so that a paste that is rejected or adds nothing does not leave an
        // earlier name behind.
        m_sPasteNodeName = "";
        CopyManager cm = new CopyManager();

        switch (SelectedType) {
          case 0: {
            m_sPasteNodeName = cm.ActionListPaste();
            // The limit is checked after the paste has written its rows; if the new totals are too
            // high, Undo(false) removes the pasted data and the tree is not rebuilt.
            if (!ActionMaxCheck(SelectedType)) {
              TableManager.NPJTables.Undo(false);
              return;
            }
            // Only the pasted branch is rebuilt, and its listeners are told.
            SetActionNode();
            if (this.ActionChanged != null) {
              this.ActionChanged(this, new System.EventArgs());
            }
            break;
          }
          case 1: {
            m_sPasteNodeName = cm.TriggerPaste();
            if (!ActionMaxCheck(SelectedType)) {
              TableManager.NPJTables.Undo(false);
              return;
            }
            SetTriggerNode();
            if (this.TriggerChanged != null) {
              this.TriggerChanged(this, new System.EventArgs());
            }
            break;
          }
          case 2: {
            m_sPasteNodeName = cm.OrderGroupPaste();
            if (!ActionMaxCheck(SelectedType)) {
              TableManager.NPJTables.Undo(false);
              return;
            }
            SetOrderNode();
            if (this.OrderChanged != null) {
              this.OrderChanged(this, new System.EventArgs());
            }
            break;
          }
          case 3: {
            m_sPasteNodeName = cm.CacheGroupPaste();
            if (!ActionMaxCheck(SelectedType)) {
              TableManager.NPJTables.Undo(false);
              return;
            }
            SetDeviceCashe();
            if (this.DeviceCasheChanged != null) {
              this.DeviceCasheChanged(this, new System.EventArgs());
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// アンドゥ処理
    /// </summary>
    public void Undo() {
      if (CanUndo() == true) {
        TableManager.NPJTables.Undo();
        // An undo can touch any table, so the whole tree is rebuilt and AllChanged tells every
        // listener to refresh.
        MakeTreeNode();
        if (AllChanged != null) {
          AllChanged(this, new System.EventArgs());
        }
      }
    }

    /// <summary>
    /// リドゥ処理
    /// </summary>
    public void Redo() {
      if (CanRedo() == true) {
        TableManager.NPJTables.Redo();
        MakeTreeNode();
        if (AllChanged != null) {
          AllChanged(this, new System.EventArgs());
        }
      }
    }

    /// <summary>
    /// コンテキストメニューの無効化
    /// </summary>
    public void MenuDisEnable() {
      // Disables every command item; MenuPopUp enables them again the next time the menu opens.
      m_cMenu.MenuItems[0].Enabled = false;
      m_cMenu.MenuItems[1].Enabled = false;
      m_cMenu.MenuItems[2].Enabled = false;
      m_cMenu.MenuItems[4].Enabled = false;
      m_cMenu.MenuItems[5].Enabled = false;
    }
    #endregion

    #endregion

    #region W2000手続き

    /// <summary>
    /// イベント初期化
    /// </summary>
    private void InitializeControls() {
      this.m_cMenu.Popup += new System.EventHandler(this.MenuPopUp);
      // The Add caption uses a separate string key and has no member in ContextMenuNumber, which
      // is why the enum names and the item positions differ by one.
      this.m_cMenu.MenuItems.Add(StringManager.GetString(APSTEnv.SMK.ADD), new System.EventHandler(this.MenuAddClick));
      this.m_cMenu.MenuItems.Add(StringManager.GetString(ContextMenuNumber.EDIT.ToString()), new System.EventHandler(this.MenuEditClick));
      this.m_cMenu.MenuItems.Add(StringManager.GetString(ContextMenuNumber.DELETE.ToString()), new System.EventHandler(this.MenuDeleteClick));
      this.m_cMenu.MenuItems.Add("-");
      this.m_cMenu.MenuItems.Add(StringManager.GetString(ContextMenuNumber.COPY.ToString()), new System.EventHandler(this.MenuCopyClick));
      this.m_cMenu.MenuItems.Add(StringManager.GetString(ContextMenuNumber.PASTE.ToString()), new System.EventHandler(this.MenuPasteClick));
      // Attaching the menu to the control makes a right click open it, after OnMouseDown has moved
      // the selection.
      this.ContextMenu = m_cMenu;
    }

    /// <summary>
    /// トップノードの作成
    /// </summary>
    private void MakeTopNode() {
      // The four branch headers are added in a fixed order, which defines the type codes 0 to 3
      // and must match the ActionTopNode values used to index Nodes.
      Nodes.Clear();
      System.Windows.Forms.TreeNode node = null;

      node = Nodes.Add(StringManager.GetString(ActionTopNode.Action.ToString()));
      ChangeIcon(node, IconIndex.CloseAllow);

      node = Nodes.Add(StringManager.GetString(ActionTopNode.Trigger.ToString()));
      ChangeIcon(node, IconIndex.CloseAllow);

      node = Nodes.Add(StringManager.GetString(ActionTopNode.DataForward.ToString()));
      ChangeIcon(node, IconIndex.CloseAllow);

      node = Nodes.Add(StringManager.GetString(ActionTopNode.DeviceCache.ToString()));
      ChangeIcon(node, IconIndex.CloseAllow);
    }

    /// <summary>
    /// トップノードを展開する
    /// </summary>
    public void TopNodeExpand() {
      // Expands the first three branches only; the device cache branch keeps its current state.
      Nodes[0].Expand();
      Nodes[1].Expand();
      Nodes[2].Expand();
    }

    /// <summary>
    /// 拡張が変更された時のイベントメソッド
    /// </summary>
    private void ExpandChanged(object sender, System.Windows.Forms.TreeViewEventArgs e) {
      // Only top-level nodes get the arrow icon updated; expanding or collapsing an item node
      // leaves the icons as they are.
      foreach (System.Windows.Forms.TreeNode node in this.Nodes) {
        if (node.Equals(e.Node)) {
          AltChangeAllowIcon(node);
          break;
        }
      }
    }
    #endregion

    #region 外見変更
    /// <summary>
    /// Iconの変更
    /// </summary>
    private void ChangeIcon(System.Windows.Forms.TreeNode treeNode, IconIndex index) {
      // Both indexes are set, so the icon does not change when the node is selected.
      treeNode.ImageIndex = (int)index;
      treeNode.SelectedImageIndex = (int)index;
    }

    /// <summary>
    /// Iconの変更
    /// </summary>
    private void AltChangeAllowIcon(System.Windows.Forms.TreeNode treeNode) {
      // The open arrow is shown only when the branch is expanded and has children; an empty
      // expanded branch keeps the closed arrow.
      if (treeNode.IsExpanded == true && treeNode.Nodes.Count > 0) {
        ChangeIcon(treeNode, IconIndex.OpenAllow);
        return;
      }
      ChangeIcon(treeNode, IconIndex.CloseAllow);
    }
    #endregion

    #region privateメソッド
    /// <summary>
    /// 削除時のメッセージ表示
    /// </summary>
    private bool DeleteMessage() {
      // Picks the message keys for the selected branch, then asks; returns false without asking
      // when nothing is selected or the branch is read-only.
      if (CanDelete()) {
        APSTEnv.KeyString kStr = null;
        switch (SelectedType) {
          case 0: {
            kStr = APSTEnv.MMK.ACTION_DELETE;
            break;
          }
          case 1: {
            kStr = APSTEnv.MMK.TRIGGER_DELETE;
            break;
          }
          case 2: {
            kStr = APSTEnv.SMK.DataForward;              // データ転送削除
            break;
          }
          case 3: {
            kStr = APSTEnv.MMK.CACHE_DELETE;
            break;
          }
        }

        // A branch header deletes everything, so the prompt lists the child names; for example, 20
        // children give 15 names followed by one "etc." line.
        if (SelectedNodeLevel == 0) {
          string str = "";
          for (int k = 0; k < SelectedNode.Nodes.Count; k++) {
            if (k == DeleteMessageMaxLine) {
              str = str + StringManager.GetString(APSTEnv.SMK.COMMON_POST_ETC) + "\n";
              break;
            }
            str = str + "  " + SelectedNode.Nodes[k].Text + "\n";
          }
          // The negative variant is used for the delete-all prompt, while a single item uses the
          // plain yes/no message below.
          if (MessageManager.YesNoMessageNegative(kStr, APSTEnv.MMK.DELETE_MESSAGE_ALL_OBJECT, SelectedNode.Text, str)) {
            return true;
          }
        }
        else if (MessageManager.YesNoMessage(kStr, APSTEnv.MMK.DELETE_MESSAGE, SelectedNode.Text)) {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// 項目の削除
    /// </summary>
    private void ItemDelete() {
      // Set when trigger rows are deleted, so that TriggerDeleted is raised once after the tables
      // are updated.
      bool isTriggerDeleted = false;

      // All deletions in this call are bracketed by PackStart and PackEnd.
      TableManager.NPJTables.PackStart();

      int selectedID = 0;
      bool trueFlag = false;

      // At level 0 every row of the branch's kind is deleted; for orders, only the DISTRIBUTE and
      // COLLECT rows that the tree shows.
      if (SelectedNodeLevel == 0) {
        switch (SelectedType) {
          case 0: {
            T_ActionList actionRow = new T_ActionList();
            for (int i = 0; i < TableManager.NPJTables.ActionList.Rows.Count; i++) {
              actionRow.Row = TableManager.NPJTables.ActionList.Rows[i];
              actionRow.Delete();
            }
            break;
          }
          case 1: {
            T_Trigger triggerRow = new T_Trigger();
            for (int i = 0; i < TableManager.NPJTables.Trigger.Rows.Count; i++) {
              triggerRow.Row = TableManager.NPJTables.Trigger.Rows[i];
              triggerRow.Delete();
              isTriggerDeleted = true;
            }
            break;
          }
          case 2: {
            T_OrderList orderRow = new T_OrderList();
            DataRow[] rows = TableManager.NPJTables.OrderList.Select(OrderListColumn.OrderType.ToString() + " = " + ((int)T_OrderList.OrderListType.DISTRIBUTE).ToString() +
          " Or " + OrderListColumn.OrderType.ToString() + " = " + ((int)T_OrderList.OrderListType.COLLECT).ToString());
            for (int i = 0; i < rows.Length; i++) {
              orderRow.Row = rows[i];
              orderRow.Delete();
            }
            break;
          }
          case 3: {
            T_DeviceCashe deviceRow = new T_DeviceCashe();
            for (int i = 0; i < TableManager.NPJTables.DeviceCashe.Rows.Count; i++) {
              deviceRow.Row = TableManager.NPJTables.DeviceCashe.Rows[i];
              deviceRow.Delete();
            }
            break;
          }
        }
      }
      else if (SelectedNodeLevel == 1) {
        // The neighbour is read before the delete, because the branch is rebuilt afterwards and
        // every node object is replaced. The next sibling is preferred, then the previous one, and
        // its ID is kept so that it can be selected again.
        System.Windows.Forms.TreeNode next = this.SelectedNode.NextNode;
        System.Windows.Forms.TreeNode prev = this.SelectedNode.PrevNode;
        int deleteId = GetSelectedID();

        // Moving the selection to a sibling keeps it in the same branch, so SelectedType below
        // still gives the type of the deleted item.
        if (next != null) {
          this.SelectedNode = next;
          selectedID = GetSelectedID();
          trueFlag = true;
        }
        else if (prev != null) {
          this.SelectedNode = prev;
          selectedID = GetSelectedID();
          trueFlag = true;
        }
        // The row is deleted by the ID saved before the selection moved.
        switch (SelectedType) {
          case 0: {
            T_ActionList row = new T_ActionList();
            row.SetRow(deleteId);
            row.Delete();
            break;
          }
          case 1: {
            T_Trigger row = new T_Trigger();
            row.SetRow(deleteId);
            row.Delete();
            isTriggerDeleted = true;
            break;
          }
          case 2: {
            T_OrderList row = new T_OrderList();
            row.SetRow(deleteId);
            row.Delete();
            break;
          }
          case 3: {
            T_DeviceCashe row = new T_DeviceCashe();
            row.SetRow(deleteId);
            row.Delete();
            break;
          }
        }
      }
      TableManager.NPJTables.PackEnd();

      // Cleared before the rebuilds below, because they return early while the block is set.
      this.m_bTreeViewBlock = false;

      // The selection is saved and restored around TriggerDeleted, because its handlers may change
      // it.
      if (isTriggerDeleted == true && TriggerDeleted != null) {
        System.Windows.Forms.TreeNode selectedNode = this.SelectedNode;
        TriggerDeleted(this, new System.EventArgs());
        this.SelectedNode = selectedNode;
      }

      switch (SelectedType) {
        case 0: {
          // m_bRightViewBlock is held during the rebuild, so that selection changes caused by
          // clearing the nodes can be told apart through BlockFlag.
          this.m_bRightViewBlock = true;
          SetActionNode();
          this.m_bRightViewBlock = false;
          // If there was a neighbour, it is selected by its saved ID; otherwise the branch is now
          // empty, so the header is selected and the owner is asked to show the top-level view.
          if (trueFlag == true) {
            SetSelectedID(ActionTopNode.Action, selectedID);
          }
          else {
            this.SelectedNode = Nodes[0];
            if (this.ActionTopNodeSelectRequest != null) {
              ActionTopNodeSelectRequest(this, new EventArgs());
            }
          }
          break;
        }
        case 1: {
          this.m_bRightViewBlock = true;
          SetTriggerNode();
          this.m_bRightViewBlock = false;
          if (this.TriggerChanged != null) {
            this.TriggerChanged(this, new System.EventArgs());
          }
          if (trueFlag == true) {
            SetSelectedID(ActionTopNode.Trigger, selectedID);
          }
          else {
            this.SelectedNode = Nodes[1];
            if (this.ActionTopNodeSelectRequest != null) {
              ActionTopNodeSelectRequest(this, new EventArgs());
            }
          }
          break;
        }
        case 2: {
          this.m_bRightViewBlock = true;
          SetOrderNode();
          this.m_bRightViewBlock = false;
          if (this.OrderChanged != null) {
            this.OrderChanged(this, new System.EventArgs());
          }
          if (trueFlag == true) {
            SetSelectedID(ActionTopNode.DataForward, selectedID);
          }
          else {
            this.SelectedNode = Nodes[2];
            if (this.ActionTopNodeSelectRequest != null) {
              ActionTopNodeSelectRequest(this, new EventArgs());
            }
          }
          break;
        }
        case 3: {
          this.m_bRightViewBlock = true;
          SetDeviceCashe();
          this.m_bRightViewBlock = false;
          if (this.DeviceCasheChanged != null) {
            this.DeviceCasheChanged(this, new System.EventArgs());
          }
          if (trueFlag == true) {
            SetSelectedID(ActionTopNode.DeviceCache, selectedID);
          }
          else {
            this.SelectedNode = Nodes[3];
            if (this.ActionTopNodeSelectRequest != null) {
              ActionTopNodeSelectRequest(this, new EventArgs());
            }
          }
          break;
        }
      }
    }

    /// <summary>
    /// 中継先選択ダイアログの表示
    /// </summary>
    /// <param name="al">T_ActionList</param>
    private string ShowSetNodeDialog(T_ActionList al) {
      // A temporary command row gives the dialog a place to store the chosen destination; it is
      // deleted before returning.
      T_CommandList cl = new T_CommandList();
      cl.AddNew();
      ActionExecNodeDialog execNodeDialog = new ActionExecNodeDialog();
      execNodeDialog.Row = al.Row;
      execNodeDialog.CommandRow = cl.Row;
      execNodeDialog.IsWizard = false;
      // The dialog is shown again until it closes with Yes, so the user must choose a destination.
      do {
        execNodeDialog.ShowDialog(this);
      } while (execNodeDialog.DialogResult != DialogResult.Yes);

      T_CommandList c = new T_CommandList();
      c.Row = execNodeDialog.CommandRow;
      execNodeDialog.Dispose();
      string nodeName = c.DestNodeName;
      cl.Delete();
      return nodeName;
    }

    /// <summary>
    /// アクションに指定されたノード名を取得する
    /// </summary>
    /// <returns>見つからなかった場合はnull</returns>
    private string GetNodeNameFromAction(T_ActionList al) {
      // Looks for command rows whose DestActionID is this action's ID; when there are several,
      // only the first one's destination node name is used.
      DataRow[] rows = TableManager.NPJTables.CommandList.Select(
            Enum.GetName(typeof(CommandListColumn), CommandListColumn.DestActionID) + " = " + al.ActionID.ToString());
      if (rows == null || rows.Length == 0) {
        return null;
      }
      T_CommandList cl = new T_CommandList();
      cl.Row = rows[0];
      return cl.DestNodeName;
    }

    /// <summary>
    /// 工程の最大行数などをチェックする
    /// </summary>
    private bool ActionMaxCheck(int ActionType) {
      // Runs after the paste has already added its rows, so each test uses greater-than: for
      // example, 500 actions pass and 501 fail. More than one warning can be shown before false is
      // returned.
      bool result = true;

      switch (ActionType) {
        case 0: {
          if (TableManager.NPJTables.ActionList.Rows.Count > 500) {
            MessageManager.WarningMessage(APSTEnv.SMK.DradeVia_Action_AddFunction_btnAddAction_Text, APSTEnv.MMK.COMMON_MAX_OVER_MESSAGE_SIMPLE, StringManager.GetString(APSTEnv.SMK.Action),500);
            result = false;
          }
          // Actions and data-forward orders add command rows, so the shared 3000-row command list
          // limit is checked as well.
          if (TableManager.NPJTables.CommandList.Rows.Count > 3000) {
            MessageManager.WarningMessage(APSTEnv.SMK.DradeVia_Action_AddFunction_btnAddAction_Text, APSTEnv.MMK.COMMANDLIST_MAX_DATA_IN_ADDING_ACTION_TRIGGER);
            result = false;
          }
          break;
        }
        case 2: {
          // The order count includes every row with an OrderType above 0, not only the types shown
          // in the tree.
          DataRow[] dr = TableManager.NPJTables.OrderList.Select(OrderListColumn.OrderType.ToString() + " > 0");
          if (dr.Length > 3000) {
            MessageManager.WarningMessage(APSTEnv.SMK.DradeVia_Action_AddFunction_btnAddForward_Text, APSTEnv.MMK.COMMON_MAX_OVER_MESSAGE_SIMPLE, StringManager.GetString(APSTEnv.SMK.DataForward), 3000);
            result = false;
          }
          if (TableManager.NPJTables.CommandList.Rows.Count > 3000) {
            MessageManager.WarningMessage(APSTEnv.SMK.DradeVia_Action_AddFunction_btnAddAction_Text, APSTEnv.MMK.COMMANDLIST_MAX_DATA_IN_ADDING_ACTION_TRIGGER);
            result = false;
          }
          break;
        }
        case 3: {
          // At most 1000 device caches are allowed.
          if (TableManager.NPJTables.DeviceCashe.Rows.Count > 1000) {
            MessageManager.WarningMessage(APSTEnv.SMK.DradeVia_Action_AddFunction_btnAddDeviceCash_Text, APSTEnv.MMK.COMMON_MAX_OVER_MESSAGE_SIMPLE, StringManager.GetString(APSTEnv.SMK.DeviceCache), 1000);
            result = false;
          }
          break;
        }
        case 1: {
          // At most 3000 triggers are allowed; trigger pastes do not check the command list.
          if (TableManager.NPJTables.Trigger.Rows.Count > 3000) {
            MessageManager.WarningMessage(APSTEnv.SMK.DradeVia_Action_AddFunction_btnAddTrigger_Text, APSTEnv.MMK.COMMON_MAX_OVER_MESSAGE_SIMPLE, StringManager.GetString(APSTEnv.SMK.Trigger), 3000);
            result = false;
          }
          break;
        }
      }

      return result;
    }
    #endregion
  }
}
