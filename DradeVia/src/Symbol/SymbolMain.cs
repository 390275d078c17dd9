/*
 * Hosts the symbol-sheet tree menu, a splitter, the symbol editor and an HTML message panel in one
 * UserControl, and keeps them in step. Menu requests are forwarded to the editor, and editor
 * changes go back to the tree. The tree's selection decides whether the editor or the message
 * panel is visible. Edit commands and their Can* queries go to whichever of the two children is
 * the ActiveControl. A set of generator methods turns the editor's symbols into code text: read
 * and write method calls, DDE references or VC struct headers. That text is put on the clipboard
 * and shown in a ClipboardDispForm placed at the parent form's position.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ObsaTia.Interface;
using ObsaTia.Class;
using ObsaTia.Data;
using APSTEnv;
using DradeVia.Symbol.Controls;
namespace DradeVia.Symbol {
  using ArrayList = System.Collections.ArrayList;
  using MyLw = APSTLw.Lw;

	/// <summary>
	/// SymbolMainの概要の説明です。
	/// </summary>
  public class SymbolMain : System.Windows.Forms.UserControl, IEditOperate {
    // Lw
    private static MyLw lw = new MyLw("MessageMain");

    #region コントロール変数
    /// <summary>
    /// The menu and tree pane. Its selected sheet row becomes the editor's Row, and each symbol
    /// command request raised by it is forwarded to ucSymbolEditor by the handlers below.
    /// </summary>
    private DradeVia.Symbol.MenuBox ucMenuBox;
    private System.Windows.Forms.Splitter splitter1;
    /// <summary>
    /// Made visible only while the tree has a sheet selected. Its Row is reassigned on every sheet
    /// change and set to null when a sheet is deleted.
    /// </summary>
    private SymbolEditor ucSymbolEditor;
    /// <summary>
    /// Shown in place of the editor when no sheet is selected and the tree reports a message type
    /// other than None. It is hidden whenever a sheet is selected.
    /// </summary>
    private ObsaTia.Controls.DsplayHtml ucMessageMain;
    #endregion

    /// <summary>
    /// Container for designer components. Dispose releases it only when it is not null.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// InitializeComponent must run first, because InitializeControls calls into ucSymbolEditor,
    /// which only exists once the designer code has created it.
    /// </summary>
    public SymbolMain() {
      // コントロールの初期化
      InitializeComponent();
      InitializeControls();
    }

    /// <summary>
    /// Disposes the component container only on an explicit dispose (disposing true). Base disposal
    /// then handles the child controls added to Controls.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SymbolMain));
      this.ucMenuBox = new DradeVia.Symbol.MenuBox();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.ucSymbolEditor = new DradeVia.Symbol.SymbolEditor();
      this.ucMessageMain = new ObsaTia.Controls.DsplayHtml();
      this.SuspendLayout();
      // 
      // ucMenuBox
      // 
      this.ucMenuBox.AccessibleDescription = resources.GetString("ucMenuBox.AccessibleDescription");
      this.ucMenuBox.AccessibleName = resources.GetString("ucMenuBox.AccessibleName");
      this.ucMenuBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucMenuBox.Anchor")));
      this.ucMenuBox.AutoScroll = ((bool)(resources.GetObject("ucMenuBox.AutoScroll")));
      this.ucMenuBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucMenuBox.AutoScrollMargin")));
      this.ucMenuBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucMenuBox.AutoScrollMinSize")));
      this.ucMenuBox.BackColor = System.Drawing.Color.Silver;
      this.ucMenuBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucMenuBox.BackgroundImage")));
      this.ucMenuBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucMenuBox.Dock")));
      this.ucMenuBox.Enabled = ((bool)(resources.GetObject("ucMenuBox.Enabled")));
      this.ucMenuBox.Font = ((System.Drawing.Font)(resources.GetObject("ucMenuBox.Font")));
      this.ucMenuBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucMenuBox.ImeMode")));
      this.ucMenuBox.Location = ((System.Drawing.Point)(resources.GetObject("ucMenuBox.Location")));
      this.ucMenuBox.Name = "ucMenuBox";
      this.ucMenuBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucMenuBox.RightToLeft")));
      this.ucMenuBox.Size = ((System.Drawing.Size)(resources.GetObject("ucMenuBox.Size")));
      this.ucMenuBox.TabIndex = ((int)(resources.GetObject("ucMenuBox.TabIndex")));
      this.ucMenuBox.ToolTipActive = true;
      this.ucMenuBox.Visible = ((bool)(resources.GetObject("ucMenuBox.Visible")));
      this.ucMenuBox.SymbolDeleteRequest += new System.EventHandler(this.ucMenuBox_SymbolDeleteRequest);
      this.ucMenuBox.SymbolPasteRequest += new System.EventHandler(this.ucMenuBox_SymbolPasteRequest);
      this.ucMenuBox.SymbolGroupingRequest += new System.EventHandler(this.ucMenuBox_SymbolGroupingRequest);
      this.ucMenuBox.SymbolSheetDeleted += new System.EventHandler(this.ucMenuBox_SymbolSheetDeleted);
      this.ucMenuBox.SymbolInsertRequest += new System.EventHandler(this.ucMenuBox_SymbolInsertRequest);
      this.ucMenuBox.SymbolCutRequest += new System.EventHandler(this.ucMenuBox_SymbolCutRequest);
      this.ucMenuBox.SymbolCopyRequest += new System.EventHandler(this.ucMenuBox_SymbolCopyRequest);
      this.ucMenuBox.GlobalDefChangedRequest += new System.EventHandler(this.ucMenuBox_GlobalConstChangeRequest);
      this.ucMenuBox.SymbolItemRequestResumeBinding += new System.EventHandler(this.ucMenuBox_SymbolItemRequestResumeBinding);
      this.ucMenuBox.SymbolGroupReleaseRequest += new System.EventHandler(this.ucMenuBox_SymbolGroupReleaseRequest);
      this.ucMenuBox.SymbolSheetChanged += new System.EventHandler(this.ucMenuBox_SymbolSheetChanged);
      // 
      // splitter1
      // 
      this.splitter1.AccessibleDescription = resources.GetString("splitter1.AccessibleDescription");
      this.splitter1.AccessibleName = resources.GetString("splitter1.AccessibleName");
      this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
      this.splitter1.BackColor = System.Drawing.SystemColors.WindowFrame;
      this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
      this.splitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter1.Dock")));
      this.splitter1.Enabled = ((bool)(resources.GetObject("splitter1.Enabled")));
      this.splitter1.Font = ((System.Drawing.Font)(resources.GetObject("splitter1.Font")));
      this.splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter1.ImeMode")));
      this.splitter1.Location = ((System.Drawing.Point)(resources.GetObject("splitter1.Location")));
      this.splitter1.MinExtra = ((int)(resources.GetObject("splitter1.MinExtra")));
      this.splitter1.MinSize = ((int)(resources.GetObject("splitter1.MinSize")));
      this.splitter1.Name = "splitter1";
      this.splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter1.RightToLeft")));
      this.splitter1.Size = ((System.Drawing.Size)(resources.GetObject("splitter1.Size")));
      this.splitter1.TabIndex = ((int)(resources.GetObject("splitter1.TabIndex")));
      this.splitter1.TabStop = false;
      this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
      // 
      // ucSymbolEditor
      // 
      this.ucSymbolEditor.AccessibleDescription = resources.GetString("ucSymbolEditor.AccessibleDescription");
      this.ucSymbolEditor.AccessibleName = resources.GetString("ucSymbolEditor.AccessibleName");
      this.ucSymbolEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSymbolEditor.Anchor")));
      this.ucSymbolEditor.AutoScroll = ((bool)(resources.GetObject("ucSymbolEditor.AutoScroll")));
      this.ucSymbolEditor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditor.AutoScrollMargin")));
      this.ucSymbolEditor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditor.AutoScrollMinSize")));
      this.ucSymbolEditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSymbolEditor.BackgroundImage")));
      this.ucSymbolEditor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSymbolEditor.Dock")));
      this.ucSymbolEditor.Enabled = ((bool)(resources.GetObject("ucSymbolEditor.Enabled")));
      this.ucSymbolEditor.Font = ((System.Drawing.Font)(resources.GetObject("ucSymbolEditor.Font")));
      this.ucSymbolEditor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSymbolEditor.ImeMode")));
      this.ucSymbolEditor.Location = ((System.Drawing.Point)(resources.GetObject("ucSymbolEditor.Location")));
      this.ucSymbolEditor.Name = "ucSymbolEditor";
      this.ucSymbolEditor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSymbolEditor.RightToLeft")));
      this.ucSymbolEditor.Size = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditor.Size")));
      this.ucSymbolEditor.TabIndex = ((int)(resources.GetObject("ucSymbolEditor.TabIndex")));
      this.ucSymbolEditor.ToolTipActive = true;
      this.ucSymbolEditor.Visible = ((bool)(resources.GetObject("ucSymbolEditor.Visible")));
      this.ucSymbolEditor.SymbolSheetNameChanged += new System.EventHandler(this.ucSymbolEditor_SymbolSheetNameChanged);
      this.ucSymbolEditor.GlobalSymbolSheetChanged += new System.EventHandler(this.ucSymbolEditor_GlobalSymbolSheetChanged);
      // 
      // ucMessageMain
      // 
      this.ucMessageMain.AccessibleDescription = resources.GetString("ucMessageMain.AccessibleDescription");
      this.ucMessageMain.AccessibleName = resources.GetString("ucMessageMain.AccessibleName");
      this.ucMessageMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucMessageMain.Anchor")));
      this.ucMessageMain.AutoScroll = ((bool)(resources.GetObject("ucMessageMain.AutoScroll")));
      this.ucMessageMain.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucMessageMain.AutoScrollMargin")));
      this.ucMessageMain.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucMessageMain.AutoScrollMinSize")));
      this.ucMessageMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucMessageMain.BackgroundImage")));
      this.ucMessageMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucMessageMain.Dock")));
      this.ucMessageMain.Enabled = ((bool)(resources.GetObject("ucMessageMain.Enabled")));
      this.ucMessageMain.Font = ((System.Drawing.Font)(resources.GetObject("ucMessageMain.Font")));
      this.ucMessageMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucMessageMain.ImeMode")));
      this.ucMessageMain.Location = ((System.Drawing.Point)(resources.GetObject("ucMessageMain.Location")));
      this.ucMessageMain.Name = "ucMessageMain";
      this.ucMessageMain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucMessageMain.RightToLeft")));
      this.ucMessageMain.Size = ((System.Drawing.Size)(resources.GetObject("ucMessageMain.Size")));
      this.ucMessageMain.TabIndex = ((int)(resources.GetObject("ucMessageMain.TabIndex")));
      this.ucMessageMain.Visible = ((bool)(resources.GetObject("ucMessageMain.Visible")));
      // 
      // SymbolMain
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.Controls.Add(this.ucMessageMain);
      this.Controls.Add(this.ucSymbolEditor);
      this.Controls.Add(this.splitter1);
      this.Controls.Add(this.ucMenuBox);
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.Name = "SymbolMain";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      this.ResumeLayout(false);

    }
    #endregion

    #region Function定義

    // <summary>
    // シンボルシート切り替え時
    // </summary>
    // <param name="sender"></param>
    // <param name="e"></param>
    private void ucMenuBox_SymbolSheetChanged(object sender, EventArgs e) {
      // Decides which of the two right-hand views is shown. A selected sheet drives the editor;
      // otherwise the tree's message type chooses between nothing and the HTML panel.
      if (ucMenuBox.SymbolSheetTree.IsSheetSelected) {
        // 可視化
        ucSymbolEditor.Row = ucMenuBox.SymbolSheetTree.SelectedSymbolSheetRow;
        // Row is assigned before the editor is made visible, so the editor shows the new sheet's
        // data when it appears.
        if (ucSymbolEditor.Visible == false) {
          ucSymbolEditor.Visible = true;
        }
        // メッセージ非表示
        this.ucMessageMain.Visible = false;
      }
      else {
        // シンボルシートを非表示
        ucSymbolEditor.Visible = false;

        // メッセージ画面の表示
        if (ucMenuBox.GetSelectedType() == SymbolSheetTreeView.SymbolMessageType.None) {
          // Message type None leaves both the editor and the message panel hidden.
          this.ucMessageMain.Visible = false;
        }
        else {
          // htmlメッセージ読みこみ
          string htmlMessagePath = StringManager.GetString(SMK.DradeVia_Symbol_MessageMain_htmlMessage_Html_WindowsPC);
          // The file path is the application's start-up folder combined with a path taken from the
          // string resources.
          string path = System.IO.Path.Combine(APSTApplicationInfo.GetStartUpPath(), StringManager.GetString(SMK.DradeVia_Symbol_MessageMain_htmlMessage_Html_WindowsPC));
          // A load failure does not stop the switch. The error dialog shows the attempted path,
          // and the panel is still made visible below.
          try {
            this.ucMessageMain.DisplayHtmlFile(path);
          }
          catch (System.Exception) {
            MessageManager.ErrorMessage(MMK.PROSTUDIO, MMK.APPLICATION_CANNOT_EXECUTE, path);
          }
          // Runs whether or not DisplayHtmlFile succeeded.
          this.ucMessageMain.Visible = true;
        }
      }
    }

    /// <summary>
    /// The editor raises this event with the changed DataRow as sender, so the cast assumes that
    /// contract; any other sender type throws InvalidCastException. The tree then updates that
    /// row's node text.
    /// </summary>
    private void ucSymbolEditor_SymbolSheetNameChanged(object sender, EventArgs e) {
      ucMenuBox.SymbolSheetTree.ChangeSymbolSheetText((DataRow)sender);
    }

    /// <summary>
    /// Same sender contract as the name-change handler. The tree rechecks that row's global-sheet
    /// state.
    /// </summary>
    private void ucSymbolEditor_GlobalSymbolSheetChanged(object sender, EventArgs e) {
      ucMenuBox.SymbolSheetTree.CheckGlobalSymbolSheet((DataRow)sender);
    }

    /// <summary>
    /// This handler and the ones after it up to the paste handler forward a menu request straight
    /// to the editor. This class adds no checks of its own.
    /// </summary>
    private void ucMenuBox_SymbolGroupingRequest(object sender, EventArgs e) {
      ucSymbolEditor.Grouping();
    }

    private void ucMenuBox_SymbolGroupReleaseRequest(object sender, EventArgs e) {
      ucSymbolEditor.GroupRelease();
    }

    private void ucMenuBox_SymbolInsertRequest(object sender, EventArgs e) {
      ucSymbolEditor.Insert();
    }

    private void ucMenuBox_SymbolDeleteRequest(object sender, EventArgs e) {
      ucSymbolEditor.Delete();
    }

    private void ucMenuBox_SymbolCopyRequest(object sender, EventArgs e) {
      ucSymbolEditor.SymbolCopy();
    }

    private void ucMenuBox_SymbolCutRequest(object sender, EventArgs e) {
      ucSymbolEditor.SymbolCut();
    }

    private void ucMenuBox_SymbolPasteRequest(object sender, EventArgs e) {
      ucSymbolEditor.SymbolPaste();
    }

    /// <summary>
    /// After the tree deletes a sheet, the editor's Row is cleared so it no longer shows a row from
    /// the deleted sheet.
    /// </summary>
    private void ucMenuBox_SymbolSheetDeleted(object sender, EventArgs e) {
      ucSymbolEditor.Row = null;
    }

    /// <summary>
    /// Wired to the menu's GlobalDefChangedRequest event. It triggers the same editor rebind as
    /// ucMenuBox_SymbolItemRequestResumeBinding.
    /// </summary>
    private void ucMenuBox_GlobalConstChangeRequest(object sender, EventArgs e) {
      ucSymbolEditor.SymbolSheetResumeBind();
    }

    /// <summary>
    /// シンボルメニュークラスを返す
    /// </summary>
    public MenuBox SymbolMenu {
      // Returns the same instance as ChildMenuBox.
      get {
        return ucMenuBox;
      }
    }

    // IEditOperateインターフェイス
    #region IEditOperate メンバ
    // <summary>
    // 親ウインドウがイベントを処理できるかどうかを取得します。
    // </summary>
    // <returns>子ウインドウがクリップボード要求を処理可能の場合trueが返る</returns>
    public bool CanCopy() {
      // Routes the query by identity against ActiveControl. The result is false when nothing is
      // active or when the active control is the splitter or the message panel. CanCut, CanPaste,
      // CanUndo and CanRedo follow the same pattern.
      bool ret = false;
      System.Windows.Forms.Control c = this.ActiveControl;

      if (c != null) {
        if (c == (System.Windows.Forms.Control)ucMenuBox) {
          ret = ucMenuBox.CanCopy();
        }
        else if (c == (System.Windows.Forms.Control)ucSymbolEditor) {
          ret = ucSymbolEditor.CanCopy();
        }
      }
      return ret;
    }

    // <summary>
    // 親ウインドウがイベントを処理できるかどうかを取得します。
    // </summary>
    // <returns>子ウインドウがクリップボード要求を処理可能の場合trueが返る</returns>
    public bool CanCut() {
      // Same routing as CanCopy, asking the active child's CanCut.
      bool ret = false;
      System.Windows.Forms.Control c = this.ActiveControl;

      if (c != null) {
        if (c == (System.Windows.Forms.Control)ucMenuBox) {
          ret = ucMenuBox.CanCut();
        }
        else if (c == (System.Windows.Forms.Control)ucSymbolEditor) {
          ret = ucSymbolEditor.CanCut();
        }
      }
      return ret;
    }

    // <summary>
    // 親ウインドウがイベントを処理できるかどうかを取得します。
    // </summary>
    // <returns>子ウインドウがクリップボード要求を処理可能の場合trueが返る</returns>
    public bool CanPaste() {
      // Same routing as CanCopy, asking the active child's CanPaste.
      bool ret = false;
      System.Windows.Forms.Control c = this.ActiveControl;

      if (c != null) {
        if (c == (System.Windows.Forms.Control)ucMenuBox) {
          ret = ucMenuBox.CanPaste();
        }
        else if (c == (System.Windows.Forms.Control)ucSymbolEditor) {
          ret = ucSymbolEditor.CanPaste();
        }
      }
      return ret;
    }

    // <summary>
    // 親ウインドウがイベントを処理できるかどうかを取得します。
    // </summary>
    // <returns>子ウインドウがクリップボード要求を処理可能の場合trueが返る</returns>
    public bool CanUndo() {
      // Same routing as CanCopy, asking the active child's CanUndo.
      bool ret = false;
      System.Windows.Forms.Control c = this.ActiveControl;

      if (c != null) {
        if (c == (System.Windows.Forms.Control)ucMenuBox) {
          ret = ucMenuBox.CanUndo();
        }
        else if (c == (System.Windows.Forms.Control)ucSymbolEditor) {
          ret = ucSymbolEditor.CanUndo();
        }
      }
      return ret;
    }

    // <summary>
    // 親ウインドウがイベントを処理できるかどうかを取得します。
    // </summary>
    // <returns>子ウインドウがクリップボード要求を処理可能の場合trueが返る</returns>
    public bool CanRedo() {
      // Same routing as CanCopy, asking the active child's CanRedo.
      bool ret = false;
      System.Windows.Forms.Control c = this.ActiveControl;

      if (c != null) {
        if (c == (System.Windows.Forms.Control)ucMenuBox) {
          ret = ucMenuBox.CanRedo();
        }
        else if (c == (System.Windows.Forms.Control)ucSymbolEditor) {
          ret = ucSymbolEditor.CanRedo();
        }
      }
      return ret;
    }

    /// <summary>
    /// The getter reads only the menu's flag, while the setter writes both children. Reading after
    /// setting therefore reports the value that was just set.
    /// </summary>
    public bool ToolTipActive {
      get {
        return ucMenuBox.ToolTipActive;
      }
      set {
        ucMenuBox.ToolTipActive = value;
        ucSymbolEditor.ToolTipActive = value;
      }
    }

    #endregion

    /// <summary>
    /// Unlike the clipboard queries, this only requires some active control and then always asks
    /// the editor, even when the menu pane holds focus. CanReadWriteMethod and CanDDE behave the
    /// same way.
    /// </summary>
    public bool CanHeader() {
      if (this.ActiveControl != null)
        return ucSymbolEditor.CanHeader();
      else
        return false;
    }

    public bool CanReadWriteMethod() {
      if (this.ActiveControl != null)
        return ucSymbolEditor.CanReadWriteMethod();
      else
        return false;
    }

    public bool CanDDE() {
      if (this.ActiveControl != null)
        return ucSymbolEditor.CanDDE();
      else
        return false;
    }

    // <summary>
    // リセットコマンド
    // </summary>
    public void Reset() {
      // The editor's PrePareReset result is kept because PostReset must run only when the
      // preparation reported true. The menu is reset in between, and the sheet-changed handler is
      // run by hand so the editor and message visibility match the reset tree before PostReset.
      bool p = ucSymbolEditor.PrePareReset();
      ucMenuBox.Reset();
      ucMenuBox_SymbolSheetChanged(this, new EventArgs());
      if (p)
        ucSymbolEditor.PostReset();
    }
    // <summary>
    //， ビューの更新
    // </summary>
    public void ViewUpdate() {
      // Asks the menu to rebind its tree view to its data set.
      ucMenuBox.ucSymbolSheetTreeView_DataSet();
    }
    /// <summary>
    /// テキストを変更する
    /// </summary>
    /// <param name="row"></param>
    public void ResetNodeText(DataRow row) {
      ucMenuBox.ResetNodeText(row);
    }
    // <summary>
    // コピーコマンド
    // </summary>
    public void Copy() {
      // Sends the command to the active child only. If the splitter, the message panel or nothing
      // is active, the command does nothing. Cut, Paste, Undo and Redo use the same routing.
      System.Windows.Forms.Control c = this.ActiveControl;

      if (c != null) {
        if (c == (System.Windows.Forms.Control)ucMenuBox) {
          ucMenuBox.Copy();
        }
        else if (c == (System.Windows.Forms.Control)ucSymbolEditor) {
          ucSymbolEditor.Copy();
        }
      }
    }

    // <summary>
    // カットコマンド
    // </summary>
    public void Cut() {
      System.Windows.Forms.Control c = this.ActiveControl;

      if (c != null) {
        if (c == (System.Windows.Forms.Control)ucMenuBox) {
          ucMenuBox.Cut();
        }
        else if (c == (System.Windows.Forms.Control)ucSymbolEditor) {
          ucSymbolEditor.Cut();
        }
      }
    }

    // <summary>
    // ペーストコマンド
    // </summary>
    public void Paste() {
      System.Windows.Forms.Control c = this.ActiveControl;

      if (c != null) {
        if (c == (System.Windows.Forms.Control)ucMenuBox) {
          ucMenuBox.Paste();
        }
        else if (c == (System.Windows.Forms.Control)ucSymbolEditor) {
          ucSymbolEditor.Paste();
        }
      }
    }

    // <summary>
    // アンドゥコマンド
    // </summary>
    public void Undo() {
      System.Windows.Forms.Control c = this.ActiveControl;

      if (c != null) {
        if (c == (System.Windows.Forms.Control)ucMenuBox) {
          ucMenuBox.Undo();
        }
        else if (c == (System.Windows.Forms.Control)ucSymbolEditor) {
          ucSymbolEditor.Undo();
        }
      }
    }

    // <summary>
    // リドゥコマンド
    // </summary>
    public void Redo() {
      System.Windows.Forms.Control c = this.ActiveControl;

      if (c != null) {
        if (c == (System.Windows.Forms.Control)ucMenuBox) {
          ucMenuBox.Redo();
        }
        else if (c == (System.Windows.Forms.Control)ucSymbolEditor) {
          ucSymbolEditor.Redo();
        }
      }
    }

    // <summary>
    // シンボルを返す
    // </summary>
    // <param name="symList"></param>
    public void GetSymbols(ArrayList symList) {
      // Fills the caller's list from the editor. When there is no active control the list is left
      // unchanged, so the generators below then find no symbols.
      if (this.ActiveControl != null)
        ucSymbolEditor.GetSymbols(symList);
    }

    // <summary>
    //
    // アクティブコントロールがSymbolEditorだったとき、ノードの名前を返す
    //
    // </summary>
    // <returns></returns>
    public string GetNodeName() {
      // Returns an empty string when nothing is active. The generators then build a target of "."
      // followed by the machine name, which is also empty in that case.
      if (this.ActiveControl != null)
        return ucSymbolEditor.GetNodeName();
      else
        return "";
    }

    public string GetMachineName() {
      if (this.ActiveControl != null)
        return ucSymbolEditor.GetMachineName();
      else
        return "";
    }

    // <summary>
    //
    // タブ文字列を返す
    //
    // </summary>
    // <param name="iCount"> 付加するタブ数</param>
    // <returns></returns>
    private string GetTabString(int iCount) {
      // Builds a string of iCount tab characters, for example 2 gives two tabs. A value of zero or
      // below gives an empty string.
      string retString = "";
      for (int i = 0; i < iCount; i++) {
        retString = retString + "\t";
      }
      return retString;
    }
    #endregion

    #region コントロールの初期化

    /// <summary>
    /// コントロールが存在するように作成４する
    /// </summary>
    private void InitializeControls() {
      // Forces creation of the editor control right after the designer layout is built.
      ucSymbolEditor.CreateControl();
    }
    #endregion

    #region ucMessageMain関連イベント
    private void ucMessageMain_Load(object sender, System.EventArgs e) {
    }
    #endregion

    #region 対象となるプログラムの分からメソッドを生成する関数群
    /// <summary>
    /// プログラムNo指定した場合の接頭語を返す
    /// </summary>
    /// <param name="iProgramNumber"> プログラム種別</param>
    /// <returns>接頭語が入った文字列</returns>
    private string GetPrifixString(int iProgramNumber) {
      // Only the VC program number maps to a target name; any other number leaves target empty.
      // The prefix itself comes from ReadPrifixString.
      string target = "";
      switch (iProgramNumber) {
        case (int)T_ProgramNO.VC:
          target = "VC";
          break;
      }
      return ReadPrifixString(target);
    }

    /// <summary>
    /// プログラムNo指定した場合の接頭語を返す
    /// </summary>
    /// <param name="sTarget"> プログラム種別</param>
    /// <returns>接頭語が入った文字列</returns>
    private string ReadPrifixString(string sTarget) {
      // Reads the "Prefix" key of the "VC" section from an INI file at the start-up folder plus a
      // resource path. "None" is returned when the key cannot be read.
      INIFileAccesser ini = new INIFileAccesser();
      string messageIniFile = System.IO.Path.Combine(APSTApplicationInfo.GetStartUpPath(),
                            StringManager.GetString(SMK.DradeVia_Symbol_SymbolMain_ProgramLanguagePrifixFilePath));

      return ini.GetPrivateProfileStringEx("VC", "Prefix", "None", messageIniFile);
    }
    #endregion

    #region Child コントロールをフックアップする
    /// <summary>
    /// シンボルエディタのチャイルドメニューを返す
    /// </summary>
    public MenuBox ChildMenuBox {
      get {
        return ucMenuBox;
      }
    }

    /// <summary>
    /// シンボルエディタのチャイルドコントロールを返す
    /// </summary>
    public SymbolEditor ChildSymbolEditor {
      get {
        return ucSymbolEditor;
      }
    }
    #endregion

    #region クリップボードを設定する関数
    /// <summary>
    /// クリップボードにWriteメソッドを生成するように設定する
    /// </summary>
    /// <param name="iNumber"></param>
    public void SetClipboardWriteMethod(int iNumber) {
      // Builds one write-call string per qualifying symbol in the editor, joins them with no
      // separator, and puts the result on the clipboard. The same text, prefixed with a double
      // quote, is shown in the clipboard form.
      System.Collections.ArrayList symbols = new System.Collections.ArrayList();
      string retString = "";
      string sendString = "";
      string target = "";
      string machineName = "";
      string nodeName = "";
      this.GetSymbols(symbols);

      // A symbol is used only if it is selected, visible, has a non-empty name and is not a level
      // 1 or level 2 end marker.
      for (int i = 0; i < symbols.Count; i++) {
        ObsaTia.Class.DisplaySymbol s = (ObsaTia.Class.DisplaySymbol)symbols[i];
        if (s.IsSelected == false) {
          continue;
        }
        if (s.IsLevel2End == true) {
          continue;
        }
        if (s.IsLevel1End == true) {
          continue;
        }
        if (s.IsVisible == false) {
          continue;
        }
        if (s.SymbolName == "") {
          continue;
        }
        // ノード名を取得
        nodeName = GetNodeName();
        // マシン名を取得
        machineName = GetMachineName();
        // Non-label symbols use the *WRITESYMBOL* format with the node.machine pair and full name.
        // Labels use the *WRITE* format, which also needs a device type derived from DataType.
        if (!s.IsLabel) {
          switch (iNumber) {
            case (int)T_ProgramNO.VC:
              target = StringManager.GetString(SMK.APST_MainMenu_VC_WRITESYMBOL_METHOD, nodeName + "." + machineName, s.GetFullName());
              break;
            case (int)T_ProgramNO.VB:
            default:
              target = StringManager.GetString(SMK.APST_MainMenu_VB_WRITESYMBOL_METHOD, nodeName + "." + machineName, s.GetFullName());
              break;
          }
        }
        else {
          // The data type picks the method suffix from GetMethodDeviceType, for example INT32
          // gives "32". The VB branch also passes the VB buffer type name.
          int iDataType = (int)s.DataType;
          string method = GetMethodDeviceType(iDataType);
          switch (iNumber) {
            case (int)T_ProgramNO.VC:
              target = StringManager.GetString(SMK.APST_MainMenu_VC_WRITE_METHOD, method, nodeName + "." + machineName, s.GetFullName());
              break;
            case (int)T_ProgramNO.VB:
            default:
              // The buffer type is requested with program number 0, which is T_ProgramNO.VB, so
              // the VB type name is passed here.
              target = StringManager.GetString(SMK.APST_MainMenu_VB_WRITE_METHOD, method, nodeName + "." + machineName, s.GetFullName(), GetBufferDeviceType(iDataType, 0));
              break;
          }
        }
        retString = retString + target;
      }

      // An empty result means no symbol qualified. A warning is shown and the clipboard is left
      // untouched.
      if (retString == "") {
        MessageManager.WarningMessage(SMK.APST_MainMenu_PROGRAM_WRITER, SMK.DradeVia_Symbol_SymbolNameNothing);
        return;
      }
      // クリップボードに書き込む
      System.Windows.Forms.Clipboard.SetDataObject(retString, true);

      // Only the text shown in the form carries the leading quote; the clipboard gets retString
      // without it.
      sendString = "\"" + retString;
      DispClipboardDataForm(sendString);
    }


    /// <summary>
    /// クリップボードにReadメソッドを生成するように設定する
    /// </summary>
    /// <param name="iNumber"></param>
    public void SetClipboardReadMethod(int iNumber) {
      // Mirrors SetClipboardWriteMethod with the same filters, label split and empty-result
      // warning, but uses the *READSYMBOL* and *READ* formats and the reader warning title.
      System.Collections.ArrayList symbols = new System.Collections.ArrayList();
      string retString = "";
      string sendString = "";
      string target = "";
      string machineName = "";
      string nodeName = "";
      this.GetSymbols(symbols);

      for (int i = 0; i < symbols.Count; i++) {
        ObsaTia.Class.DisplaySymbol s = (ObsaTia.Class.DisplaySymbol)symbols[i];
        if (s.IsSelected == false) {
          continue;
        }
        if (s.IsLevel2End == true) {
          continue;
        }
        if (s.IsLevel1End == true) {
          continue;
        }
        if (s.IsVisible == false) {
          continue;
        }
        if (s.SymbolName == "") {
          continue;
        }
        // ノード名を取得
        nodeName = GetNodeName();
        // マシン名を取得
        machineName = GetMachineName();

        // Non-label symbols use the *READSYMBOL* format; labels use the *READ* format with the
        // method suffix, plus the buffer type in the VB case.
        if (!s.IsLabel) {
          switch (iNumber) {
            case (int)T_ProgramNO.VC:
              target = StringManager.GetString(SMK.APST_MainMenu_VC_READSYMBOL_METHOD, nodeName + "." + machineName, s.GetFullName());
              break;
            case (int)T_ProgramNO.VB:
            default:
              target = StringManager.GetString(SMK.APST_MainMenu_VB_READSYMBOL_METHOD, nodeName + "." + machineName, s.GetFullName());
              break;
          }
        }
        else {
          int iDataType = (int)s.DataType;
          string method = GetMethodDeviceType(iDataType);
          switch (iNumber) {
            case (int)T_ProgramNO.VC:
              target = StringManager.GetString(SMK.APST_MainMenu_VC_READ_METHOD, method, nodeName + "." + machineName, s.GetFullName());
              break;
            case (int)T_ProgramNO.VB:
            default:
              target = StringManager.GetString(SMK.APST_MainMenu_VB_READ_METHOD, method, nodeName + "." + machineName, s.GetFullName(), GetBufferDeviceType(iDataType, 0));
              break;
          }
        }
        retString = retString + target;
      }

      if (retString == "") {
        MessageManager.WarningMessage(SMK.APST_MainMenu_PROGRAM_READER, SMK.DradeVia_Symbol_SymbolNameNothing);
        return;
      }
      // クリップボードに書き込む
      System.Windows.Forms.Clipboard.SetDataObject(retString, true);

      sendString = "\"" + retString;
      DispClipboardDataForm(sendString);
    }


    /// <summary>
    /// Excelメニューメニュークリック時の処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void ExcelMenuDDEClick(object sender, System.EventArgs e) {
      // 設定するクリップボードデータ文字列
      string retString = "";
      // パスを返す文字列
      string sendString = "";
      // ターゲット文字列
      string target = "";
      // 選択したシンボルを得る配列
      ArrayList symbols = new ArrayList();
      // マシン名
      string machineName = "";
      // ノード名
      string nodeName = "";

      // 選択したシンボルを指す配列
      this.GetSymbols(symbols);

      // Uses a looser filter than the read and write generators. Only unselected symbols and group
      // edges are skipped, so hidden or unnamed symbols are still included.
      for (int i = 0; i < symbols.Count; i++) {
        // シンボルの選択情報を取得
        DisplaySymbol s = (ObsaTia.Class.DisplaySymbol)symbols[i];
        if (s.IsSelected == false) {
          continue;
        }
        if (s.IsGroupEdge == true) {
          continue;
        }
        // ノード名を取得
        nodeName = GetNodeName();
        // マシン名を取得
        machineName = GetMachineName();

        // Each selected symbol adds one DDE reference built from node.machine and its full name.
        // The results are joined with no separator.
        target = StringManager.GetString(SMK.APST_MainMenu_DDE, nodeName + "." + machineName, s.GetFullName());

        // 最終文字列に割り当て
        retString = retString + target;
      }

      // クリップボードに書き込む
      System.Windows.Forms.Clipboard.SetDataObject(retString, true);

      sendString = "\"" + retString;
      DispClipboardDataForm(sendString);
    }

    /// <summary>
    /// クリップボードにヘッダを生成するように設定する
    /// </summary>
    /// <param name="iNumber"></param>
    public void SetClipboardHeader(int iNumber) {
      // Only VC has a header generator. Any other program number does nothing.
      switch (iNumber) {
        case (int)T_ProgramNO.VC:
          SetClipboardHeader_VC();
          break;
      }
    }

    /// <summary>
    /// クリップボードにヘッダファイルを生成するように設定する
    /// </summary>
    public void SetClipboardHeader_VC() {

      // プレフィックスを取得する
      string prifix = GetPrifixString((int)T_ProgramNO.VC);

      // つくる文字列
      string retString = "";

      // タブ文字列
      string tabString = "";

      // IS_LABELが立っているときの文字列
      string target = "";

      // NAMEが特っているときの文字列
      string symbolName = "";

      // オフセットからのマスク値が格納される
      string offsetMaskString = "";
      // Holds the name and array suffix of the most recent level 1 start. A nested level 1 end
      // uses it to close its struct as a named member.
      string EndSymbolTag = "";

      // Current struct nesting depth. Start markers raise it and end markers lower it, never below
      // zero. Skip filtering applies only at depth 0.
      int iGroupLevel = 0;
      // Counter for generated placeholder names, so successive unnamed symbols become UnKnown_No1,
      // UnKnown_No2 and so on.
      int unKnownCount = 1;

      ObsaTia.Class.DisplaySymbol s;
      ArrayList symbols = new ArrayList();
      GetSymbols(symbols);
      #region シンボルループ
      for (int i = 0; i < symbols.Count; i++) {
        s = (ObsaTia.Class.DisplaySymbol)symbols[i];
        // At depth 0 only selected group starts pass. Once inside a group, every following symbol
        // is emitted until the group closes, whether or not it is selected.
        if (IsSkipSymbol_InSymbolHader(s, iGroupLevel)) {
          continue;
        }

        // 不明名称を仮定義する
        if (IsUnknownName(s) && s.IsLevel1End == false && s.IsLevel2End == false) {
          // Empty-named symbols that are not end markers get a placeholder name so the generated C
          // declaration still has an identifier.
          symbolName = "UnKnown_No" + unKnownCount.ToString();
          unKnownCount++;
        }
        else {
          symbolName = s.SymbolName;
        }

        //定義文字列
        target = s.UserDefinition;
        // The symbol's user definition text becomes a C line comment at the current indent; an
        // empty definition adds nothing.
        if (target != "") {
          target = tabString + "//" + target;
        }
        // グループエッジがTrueの場合
        if (s.IsLevel2Start == true) {
          // グループ開始
          retString = retString + "\n" + "#pragma pack(push,1)\n\n" + target + "\n" + tabString + "struct " + prifix + symbolName + "{\n";
          // A level 2 start opens a packed struct named prefix plus symbol name. Its members are
          // indented by one tab.
          tabString = GetTabString(1);
          iGroupLevel++;
        }
        else if (s.IsLevel2End == true) {
          // The indent is reset to none before the closing "};". The packing push is then popped,
          // matching the push made at the level 2 start.
          tabString = "";
          retString = retString + tabString + "};\n\n#pragma pack(pop)\n\n";
          if (iGroupLevel > 0) {
            iGroupLevel--;
          }
        }
        else if (s.IsLevel1Start == true) {
          // A level 1 start at depth 0 pushes packing itself. Inside a level 2 group it relies on
          // the push already made.
          if (iGroupLevel == 0) {
            retString = retString + "\n#pragma pack(push,1)\n\n";
          }
          if (target != "") {
            target = target + "\n";
          }
          retString = retString + "\n" + target + tabString + "struct " + prifix + symbolName + "{\n";
          tabString = tabString + "\t";
          iGroupLevel++;
          // Example: a level 1 start named Axis with a count of 4 stores "Axis[4]", which becomes
          // the closing tag "}Axis[4];".
          EndSymbolTag = symbolName + GetSymbolCountName_VC(s);
        }
        else if (s.IsLevel1End == true) {
          // The indent falls back to one tab whatever the depth was.
          tabString = GetTabString(1);
          if (iGroupLevel > 0) {
            iGroupLevel--;
          }
          // After decrementing, depth 0 means this level 1 struct was top level, so it closes with
          // "};" and pops packing. Otherwise it closes as a member declaration using EndSymbolTag.
          if (iGroupLevel == 0) {
            retString = retString + "};\n\n\n#pragma pack(pop)\n\n";
          }
          else {
            retString = retString + tabString + "}" + EndSymbolTag + ";\n\n";
          }
        }
        else if (s.IsOffSet == true) {// オフセット定義
          // An offset entry becomes a #define named after the full name with dots replaced by
          // underscores. Unknown names also get the placeholder appended.
          if (IsUnknownName(s)) {
            symbolName = s.GetFullName().Replace(".", "_") + symbolName;
          }
          else {
            symbolName = s.GetFullName().Replace(".", "_");
          }
          // The mask value is computed from Straight minus 100 and formatted in VC hex by
          // GetMaskValue.
          retString = retString + tabString + "#define " + symbolName + "\t" + GetMaskValue((short)(s.Straight - 100), (int)T_ProgramNO.VC) + "\n";
        }
        else {// デバイス定義
          // A device entry is the VC type (which already ends in a space), the name, the array
          // suffix and a semicolon, followed by the user definition comment.
          retString = retString + tabString + GetBufferDeviceType(s.Property, (int)T_ProgramNO.VC) + symbolName + GetSymbolCountName_VC(s) + ";" + target + "\n";
        }
      }
      #endregion // シンボルループ終わり

      // A clipboard failure is ignored here, so the form below is still shown with the generated
      // text.
      try {
        // クリップボードに書き込む
        System.Windows.Forms.Clipboard.SetDataObject(retString, true);
      }
      catch {
      }
      string sendString = "\"" + retString;
      DispClipboardDataForm(sendString);
    }

    /// <summary>
    /// 未知の名前いOfffSetはTでは無い
    /// </summary>
    /// <param name="target"></param>
    /// <returns></returns>
    public bool IsUnknownName(DisplaySymbol target) {
      // Returns true for an empty name unless all three flags (level 2 end, level 1 end and
      // offset) are true. Any non-empty name returns false.
      bool ret = false;
      // 名前がない
      if (target.SymbolName == "") {
        if (target.IsLevel2End == false
          || target.IsLevel1End == false
          || target.IsOffSet == false) {
          ret = true;
        }
      }
      return ret;
    }

    /// <summary>
    /// Only filters at depth 0. There a symbol is skipped when it is unselected or is not a level 1
    /// or level 2 start. At deeper levels nothing is skipped.
    /// </summary>
    public bool IsSkipSymbol_InSymbolHader(DisplaySymbol target, int iGroupLevel) {
      bool ret = false;

      // 最上層
      if (iGroupLevel == 0) {
        // 選択しているかどうか
        if (target.IsSelected == false
          || (target.IsLevel2Start == false && target.IsLevel1Start == false)) {
          ret = true;
        }
        // 未知定義はグループにしかならない
        if (IsUnKnownDataTypeSymbol(target.Property)
            && target.IsLevel2Start == false && target.IsLevel1Start == false) {
          ret = true;
        }
      }
      return ret;
    }

    public bool ISameAriment_VB(DisplaySymbol target, int iNowAriment) {
      bool ret = true;
      int iArimentSize = GetBufferDeviceArimentSize_VB(target.Property);
      // True when the current offset is a multiple of the VB alignment size for the symbol's type.
      if ((iNowAriment % iArimentSize) != 0) {
        ret = false;
      }
      return ret;
    }

    /// <summary>
    /// Advances the offset by alignment size times SymbolCount. For example, with an alignment size
    /// of 2 and a count of 3, offset 10 becomes 16.
    /// </summary>
    public int GetNewAraiment_VB(DisplaySymbol target, int iNowAriment) {
      return iNowAriment + GetBufferDeviceArimentSize_VB(target.Property) * target.SymbolCount;
    }

    // <summary>
    //
    // VC用のシンボルカウント名称を返す
    //
    // </summary>
    // <param name="target"></param>
    // <returns></returns>
    public string GetSymbolCountName_VC(DisplaySymbol target) {
      string retString = "";
      int symbolCount = target.SymbolCount;
      switch (target.Property) {
        case (int)STKind.Bit://Bitタイプ
          // Bit symbols that are not group starts are counted in whole 16-bit words. For example,
          // 20 bits gives (20+15)/16 = 2 and 16 bits gives 1. Every other listed kind keeps its
          // count unchanged.
          if (target.IsLevel2Start == false && target.IsLevel1Start == false) {
            symbolCount = (symbolCount + 15) / 16;
          }
          break;
        case (int)STKind.None:
          break;
        case (int)STKind.INT16:
          break;
        case (int)STKind.UINT16:
          break;
        case (int)STKind.HEX16:
          break;
        case (int)STKind.BIN16:
          break;
        case (int)STKind.INT32:
          break;
        case (int)STKind.UINT32:
          break;
        case (int)STKind.HEX32:
          break;
        case (int)STKind.BIN32:
          break;
        case (int)STKind.FLOAT:
          break;
        case (int)STKind.DOUBLE:
          break;
        case (int)STKind.STRING1:
          break;
        case (int)STKind.STRING2:
          break;
        case (int)STKind.STRING4:
          break;
        case (int)STKind.Diff1:
          break;
        case (int)STKind.Diff2:
          break;
        case (int)STKind.Diff:
          break;
        case (int)STKind.InstrType:
          break;
        case (int)STKind.InstrParam:
          break;
        case (int)STKind.QWORD:
          break;
      }
      // A count of 0 or 1 gives no array suffix. Otherwise the result is a C array bound, for
      // example "[2]".
      if (symbolCount == 0 || symbolCount == 1) {
        retString = "";
      }
      else {
        retString = "[" + symbolCount.ToString() + "]";
      }
      return retString;
    }

    // <summary>
    // // オフセットからマスク情報を取得する関数
    // </summary>
    // <param name="offset"> マスクを調べるオフセット</param>
    // <param name="iProgramNumber"> プログラムタイプ</param>
    // <returns>マスク情報</returns>
    public string GetMaskValue(short offset, int iProgramNumber) {
      string retString = "";
      short i = 0, num = 0;

      // 0x0000
      int shifter = offset % 4;

      // The offset's low two bits pick one hex digit and each further group of four adds a
      // trailing zero. Example: offset 5 gives shifter 1, so "2", then one zero, so "20", then
      // "0x20" for VC, which is 1 shifted left 5. A negative offset matches no case and leaves
      // only the prefix.
      switch (shifter) {
        case 0x00:
          retString = "1";
          break;
        case 0x01:
          retString = "2";
          break;
        case 0x02:
          retString = "4";
          break;
        case 0x03:
          retString = "8";
          break;
      }

      // 0x0100, 0x0200, 0x0300,・・・
      for (i = 0, num = (short)(offset / 4); i < num; i++) {
        retString = retString + "0";
      }

      // プログラムNoによるプレフィックス処理
      switch (iProgramNumber) {
        // VC
        case (int)T_ProgramNO.VC:
          // VC gets "0x" and VB gets "&H". Any other program number returns the bare digits.
          retString = "0x" + retString;
          break;
        // VB
        case (int)T_ProgramNO.VB:
          retString = "&H" + retString;
          break;
      }
      return retString;
    }

    // <summary>
    // VB用のシンボルカウント名称を返す
    // </summary>
    // <param name="target"></param>
    // <returns></returns>
    public string GetSymbolCountName_VB(DisplaySymbol target) {
      string retString = "";
      int symbolCount = target.SymbolCount;
      switch (target.Property) {
        case (int)STKind.Bit://Bitタイプ
          if (target.IsLevel2Start == false && target.IsLevel1Start == false) {
            symbolCount = (symbolCount + 15) / 16;
          }
          break;
        case (int)STKind.None:
          break;
        case (int)STKind.INT16:
          break;
        case (int)STKind.UINT16:
          break;
        case (int)STKind.HEX16:
          break;
        case (int)STKind.BIN16:
          break;
        case (int)STKind.INT32:
          break;
        case (int)STKind.UINT32:
          break;
        case (int)STKind.HEX32:
          break;
        case (int)STKind.BIN32:
          break;
        case (int)STKind.FLOAT:
          break;
        case (int)STKind.DOUBLE:
          break;
        case (int)STKind.STRING1:
          break;
        case (int)STKind.STRING2:
          break;
        case (int)STKind.STRING4:
          break;
        case (int)STKind.Diff1:
          break;
        case (int)STKind.Diff2:
          break;
        case (int)STKind.Diff:
          break;
        case (int)STKind.InstrType:
          break;
        case (int)STKind.InstrParam:
          break;
        case (int)STKind.QWORD:
          break;
      }
      if (symbolCount == 0 || symbolCount == 1) {
        retString = "";
      }
      else {
        // VB declares arrays by upper bound, so a count of 5 becomes "( 0 to 4 )". A count of 0 or
        // 1 gives no suffix, and bit counts are converted to 16-bit words as in the VC version.
        symbolCount = symbolCount - 1;
        retString = "( 0 to " + symbolCount.ToString() + " )";
      }
      return retString;
    }

    /// <summary>
    /// 得たBufferSizeの情報を得る
    /// </summary>
    /// <param name="iTypeNumber">シンボルテーブルの型定義</param>
    /// <returns></returns>
    public int GetBufferDeviceTypeSize(int iTypeNumber) {
      // Returns the width in bits: 16, 32, 64 or 8 for the string and Diff1/Diff2 kinds. Any
      // unlisted value falls back to 16.
      int iSize = 0;
      switch (iTypeNumber) {
        case (int)STKind.Bit://Bitタイプ
        case (int)STKind.INT16:
        case (int)STKind.UINT16:
        case (int)STKind.HEX16:
        case (int)STKind.BIN16:
          iSize = 16;
          break;
        case (int)STKind.INT32:
        case (int)STKind.UINT32:
        case (int)STKind.HEX32:
        case (int)STKind.BIN32:
        case (int)STKind.FLOAT:
        case (int)STKind.Diff:
        case (int)STKind.InstrType:
        case (int)STKind.InstrParam:
          iSize = 32;
          break;
        case (int)STKind.DOUBLE:
        case (int)STKind.QWORD:
          iSize = 64;
          break;
        case (int)STKind.STRING1:
        case (int)STKind.STRING2:
        case (int)STKind.STRING4:
        case (int)STKind.Diff1:
        case (int)STKind.Diff2:
          {
            iSize = 8;
            break;
          }
        default:
          iSize = 16;
          break;
      }
      return iSize;
    }

    /// <summary>
    /// 得たシンボルが1バイト、2バイト、4バイトの配列が未知かどうか
    /// </summary>
    /// <param name="iTypeNumber"></param>
    /// <returns></returns>
    public bool IsUnKnownDataTypeSymbol(int iTypeNumber) {
      // True for any type value not in this list. STKind.None is not listed, so it also counts as
      // unknown. IsSkipSymbol_InSymbolHader uses this to drop top-level symbols of unknown type.
      bool ret = false;
      switch (iTypeNumber) {
        case (int)STKind.Bit://Bitタイプ
        case (int)STKind.INT16:
        case (int)STKind.UINT16:
        case (int)STKind.HEX16:
        case (int)STKind.BIN16:
        case (int)STKind.INT32:
        case (int)STKind.UINT32:
        case (int)STKind.HEX32:
        case (int)STKind.BIN32:
        case (int)STKind.FLOAT:
        case (int)STKind.DOUBLE:
        case (int)STKind.STRING1:
        case (int)STKind.STRING2:
        case (int)STKind.STRING4:
        case (int)STKind.Diff1:
        case (int)STKind.Diff2:
        case (int)STKind.Diff:
        case (int)STKind.InstrType:
        case (int)STKind.InstrParam:
        case (int)STKind.QWORD:
          break;
        default:
          ret = true;
          break;
      }
      return ret;
    }

    // <summary>
    //
    // メソッド生成時のデバイスタイプを返す
    //
    // </summary>
    // <param name="iTypeNumber">シンボルの型定義</param>
    // <returns>使用タイプ</returns>
    public string GetMethodDeviceType(int iTypeNumber) {
      // Gives the method-name suffix for label read and write calls. Every kind not listed,
      // including strings, Diff kinds and QWORD, falls back to "16".
      string retString = "";
      switch (iTypeNumber) {
        case (int)STKind.Bit://Bitタイプ
          retString = "Bit";
          break;
        case (int)STKind.INT16:
        case (int)STKind.UINT16:
        case (int)STKind.BIN16:
        case (int)STKind.HEX16:
          retString = "16";
          break;
        case (int)STKind.INT32:
        case (int)STKind.UINT32:
        case (int)STKind.HEX32:
        case (int)STKind.BIN32:
          retString = "32";
          break;
        case (int)STKind.FLOAT:
          retString = "Float";
          break;
        case (int)STKind.DOUBLE:
          retString = "Double";
          break;
        default:
          retString = "16";
          break;
      }
      return retString;
    }

    // <summary>
    //
    // シンボルの断片リストの型情報を、バッファタイプに合わせた文字列で返す
    //
    // </summary>
    // <param name="iTypeNumber">シンボルの型定義</param>
    // <param name="iProgramNumber"> プログラムタイプ</param>
    // <returns>使用タイプ</returns>
    public string GetBufferDeviceType(int iTypeNumber, int iProgramNumber) {
      // Each name ends in a space so callers can append the identifier directly. An unknown
      // program number returns an empty string.
      string retString = "";
      switch (iProgramNumber) {
        case (int)T_ProgramNO.VC://VC
          switch (iTypeNumber) {
            case (int)STKind.Bit://Bitタイプ
            case (int)STKind.INT16:
              retString = "short ";
              break;
            case (int)STKind.UINT16:
            case (int)STKind.HEX16:
            case (int)STKind.BIN16:
              retString = "unsigned short ";
              break;
            case (int)STKind.INT32:
              retString = "long ";
              break;
            case (int)STKind.UINT32:
            case (int)STKind.HEX32:
            case (int)STKind.BIN32:
              retString = "unsigned long ";
              break;
            case (int)STKind.FLOAT:
              retString = "float ";
              break;
            case (int)STKind.DOUBLE:
              retString = "double ";
              break;
            case (int)STKind.STRING1:
            case (int)STKind.STRING2:
              retString = "char ";
              break;
            case (int)STKind.STRING4:
            case (int)STKind.Diff1:
            case (int)STKind.Diff2:
              retString = "BYTE ";
              break;
            case (int)STKind.Diff:
            case (int)STKind.InstrType:
            case (int)STKind.InstrParam:
              retString = "DWORD ";
              break;
            case (int)STKind.QWORD:
              retString = "QWORD ";
              break;
            // Unlisted kinds, including STKind.None, are declared as short.
            default:
              retString = "short ";
              break;
          }
          break;
        case (int)T_ProgramNO.VB: //VB
          switch (iTypeNumber) {
            case (int)STKind.Bit://Bitタイプ
            case (int)STKind.INT16:
            case (int)STKind.UINT16:
            case (int)STKind.HEX16:
            case (int)STKind.BIN16:
              retString = "Integer ";
              break;
            case (int)STKind.INT32:
            case (int)STKind.UINT32:
            case (int)STKind.HEX32:
            case (int)STKind.BIN32:
              retString = "Long ";
              break;
            case (int)STKind.FLOAT:
              retString = "Single ";
              break;
            case (int)STKind.DOUBLE:
              retString = "Double ";
              break;
            case (int)STKind.STRING1:
              retString = "Byte ";
              break;
            // VB maps only STRING1 to Byte. STRING2, STRING4, the Diff kinds and QWORD all fall
            // back to Integer.
            default:
              retString = "Integer ";
              break;

          }
          break;
      }
      return retString;
    }

    /// <summary>
    /// Returns the integer value of the VB_ARIMENTSIZE member chosen for the type. Unlisted kinds
    /// use SHORT.
    /// </summary>
    public int GetBufferDeviceArimentSize_VB(int iTypeNumber) {
      VB_ARIMENTSIZE ret;
      switch (iTypeNumber) {
        case (int)STKind.Bit://Bitタイプ
        case (int)STKind.STRING1:
          ret = VB_ARIMENTSIZE.BYTE;
          break;
        case (int)STKind.INT16:
        case (int)STKind.UINT16:
        case (int)STKind.HEX16:
        case (int)STKind.BIN16:
        case (int)STKind.STRING2:
          ret = VB_ARIMENTSIZE.SHORT;

          break;
        case (int)STKind.INT32:
        case (int)STKind.UINT32:
        case (int)STKind.HEX32:
        case (int)STKind.BIN32:
        case (int)STKind.FLOAT:
          ret = VB_ARIMENTSIZE.LONG;
          break;
        case (int)STKind.DOUBLE:
          ret = VB_ARIMENTSIZE.DOUBLE;
          break;
        default:
          ret = VB_ARIMENTSIZE.SHORT;
          break;
      }
      return (int)ret;
    }

    // <summary>
    //
    // クリップボードデータを表示するフォームを表示する
    //
    // </summary>
    // <param name="sDispData"> 画面に表示するクリップボードデータ</param>
    public void DispClipboardDataForm(string sDispData) {
      ClipboardDispForm ClipboardDataForm = new ClipboardDispForm();
      // Requires this control's Parent to be a Form; otherwise the cast throws. The popup opens at
      // that form's desktop location.
      Point p = ((Form)this.Parent).DesktopLocation;

      // フォーム表示位置位置を作成
      ClipboardDataForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      ClipboardDataForm.DesktopLocation = p;
      ClipboardDataForm.SetLabel(sDispData);
      // Shown modeless with Show, so the caller continues at once.
      ClipboardDataForm.Show();
    }

    #endregion

    internal void FromSymbolItem_InvokeDeviceMonitor(string monitor_parameter) {
      // Saves the tree's selected sheet before calling the device monitor and restores it
      // afterwards. The sheet-changed handler is then rerun so the editor's Row and visibility
      // match the restored selection.
      int cnt = ucMenuBox.SymbolSheetTree.SelectedSheet;
      APSTEnv.theApp.DeviceMonitorForm.ucStatus_DeviceMonitor(monitor_parameter);
      ucMenuBox.SymbolSheetTree.SelectedSheet = cnt;
      ucMenuBox_SymbolSheetChanged(this, new EventArgs());
    }

    /// <summary>
    /// シンボルリストが変更されたので、再バインドしましょう。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ucMenuBox_SymbolItemRequestResumeBinding(object sender, EventArgs e) {
      // Raised when the menu reports a changed symbol list. The editor rebinds its sheet to pick
      // up the change.
      ucSymbolEditor.SymbolSheetResumeBind();
    }
  }
}
