/*********************************************************************
 *
 *  ファイル名  ：ActionParamDialog.cs
 *
 *  作成日      ：2003/03/25
 *
 *  変更日      ：2003/07/09
 *
 *  概要        ：各アクションの設定を行うダイアログです
 *
 *********************************************************************/
using ObsaTia.Interface;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ObsaTia;
using ObsaTia.Class;
using ObsaTia.Controls;
using ObsaTia.Data;
using APSTEnv;
using DradeVia.Interfaces;
using NPJDb;

namespace DradeVia.Action {
    /// <summary>
    /// This dialog edits one action row through m_db. When used as a wizard step it is created with
    /// an AddFunction owner.
    /// </summary>
    public class ActionParamDialog : Form, IControlBind {
        #region デザイナによる変数
        private Label lblInfo;

        private Label lblActionType;
        /// <summary>
        /// Lists the action types. Its SelectedValue is bound to m_db.AttachmentObject in
        /// InitializeDataBindings. Its DataSource is switched between the plug-in list from
        /// CreateActionTable and the ActionContents work table, by InitComboBox and
        /// legacyChk_CheckedChanged.
        /// </summary>
        private ComboBox cbActionType;

        private Label lblActionName;
        /// <summary>
        /// Holds the action name being edited. InitializeControls sets its maximum length and
        /// prohibited characters. Its text is copied into m_db.ActionName only when btnNext_Click
        /// passes the IsCollect checks.
        /// </summary>
        private ProhibitionTextBox txtActionName;

        /// <summary>
        /// Opens the plug-in's parameter dialog through btnParam_Click. Clicking it does nothing
        /// while no row has been assigned through Row.
        /// </summary>
        private Button btnParam;

        private Label lblDataNode;
        private ArrowLabel ucArrowLabel;
        private Label lblExecNode;
        /// <summary>
        /// The designer gives this button DialogResult.Cancel, so clicking it closes a modal dialog
        /// with Cancel without any handler in this class running.
        /// </summary>
        private Button btnCancel;
        /// <summary>
        /// Its caption is Next or OK depending on IsWizard. It is enabled when Row is assigned with
        /// a non-empty parameter, or after the plug-in returns code 0. A change of action type
        /// disables it.
        /// </summary>
        private Button btnNext;
        private CircleLabel ucCircleLabel;
        /// <summary>
        /// When checked, the combo lists the ActionContents work table. When cleared, it lists the
        /// attachments built by CreateActionTable.
        /// </summary>
        private CheckBox legacyChk;
        /// <summary>
        /// Stays null unless designer components are added, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private System.ComponentModel.Container components;
        #endregion


        #region フィールド変数

        /// <summary>
        /// This flag is true when the dialog runs as a wizard step. It is set through IsWizard and
        /// switches the Next button text.
        /// </summary>
        bool m_bMode;                                               // オートメーション実行フラグ

        /// <summary>
        /// This flag is set only when the plug-in returns code 3. It is exposed through
        /// SaveAndExec.
        /// </summary>
        bool m_bExec;                                               // 実行フラグ

        /// <summary>
        /// This flag is raised only while legacyChk_CheckedChanged swaps the DataSource. It is
        /// reset in a finally block, so an exception during the swap cannot leave the combo handler
        /// switched off.
        /// </summary>
        bool m_legacy_update_stoper;                        // 旧スタイル切替えコンボの連鎖イベント防止

        /// <summary>
        /// Created once per dialog and never replaced, because the combo binding added in
        /// InitializeDataBindings refers to this object. Assigning Row only changes which DataRow
        /// it reads and writes.
        /// </summary>
        T_ActionList m_db = new T_ActionList();

        /// <summary>
        /// Set only by the AddFunction constructor and null otherwise. After a reload in wizard
        /// mode, btnParam_Click uses it to rebuild the wizard's row.
        /// </summary>
        AddFunction WizardParent;

        /// <summary>
        /// This flag is true once the save-and-reload before parameter setup has succeeded in this
        /// dialog.
        /// </summary>
        bool m_bIsSaveBeforeParameterSet;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public ActionParamDialog() : base() {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            //
            // 文言
            //
            InitializeString();
            //
            // 各コントロールの初期化
            //
            InitializeControls();
            //
            // データバインド
            //
            InitializeDataBindings();
            //
            // ComboBoxの初期化
            //
            InitComboBox(0);
            //
            // AddFunctionへの参照
            //
            WizardParent = null;

            // The first parameter click on a new dialog always offers the full save-and-reload.
            m_bIsSaveBeforeParameterSet = false;
        }
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public ActionParamDialog(AddFunction owner) : base() {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            //
            // 文言
            //
            InitializeString();
            //
            // 各コントロールの初期化
            //
            InitializeControls();
            //
            // データバインド
            //
            InitializeDataBindings();
            //
            // ComboBoxの初期化
            //
            InitComboBox(0);
            //
            // AddFunctionへの参照
            //
            WizardParent = owner;
        }
        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="row"></param>
        public ActionParamDialog(DataRow row) : base() {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            //
            // 文言
            //
            InitializeString();
            //
            // 各コントロールの初期化
            //
            InitializeControls();
            //
            // データバインド
            //
            InitializeDataBindings();
            //
            // ComboBoxの初期化
            //
            string sAttachmentObject = row.ItemArray[(int)T_ActionList.ActionListNames.AttachmentObject].ToString();
            // Quotes in the attachment object are doubled, the same way as in the duplicate-name
            // check.
            DataRow[] findResult =
                TableManager.WorkTables.ActionContents.Select(ActionContentsColumn.AttachmentObject.ToString() + "= '" + sAttachmentObject.Replace("'", "''") + "'");
            // When the row's attachment object appears in ActionContents, only the first match is
            // used to pick the list. When it does not appear, the combo falls back to the
            // ActionContents list with legacyChk checked.
            if (findResult.Length > 0) {
                // The ID is passed on as a row number, and InitComboBox only checks that it lies
                // within the range of the table.
                int index = (int)findResult[0].ItemArray[(int)ActionContentsColumn.ID];
                // For example, an ID of 2 with four listed attachments passes the 0 to 3 range
                // check, and the attachment list is bound. An ID of 4 fails it, and the
                // ActionContents list is used instead.
                InitComboBox(index);
            } else {
                // -1 always fails the range check in InitComboBox, which then binds ActionContents
                // and checks legacyChk.
                InitComboBox(-1);   // ※ 旧スタイルで表示
            }
            //
            // AddFunctionへの参照
            //
            WizardParent = null;
        }
        #endregion


        #region 廃棄
        /// <summary>
        ///  使用しているリソースを破棄します
        /// </summary>
        ///  <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です</param>
        ///  <remarks>
        ///  <para>
        ///   インスタンスが破棄される際に呼び出されます
        ///  </para>
        ///  <para>[date]2003/03/27 新規作成[/date]</para>
        ///  </remarks>
        protected override void Dispose(bool disposing) {
            // Clearing the combo's bindings releases its binding to m_db before the form is torn
            // down. Any error raised while clearing is ignored.
            if (disposing) {
                // The clearing is wrapped so that an error there cannot stop components and the
                // base form from being disposed.
                try {
                    if (cbActionType != null) {
                        cbActionType.DataBindings.Clear();
                    }
                }
                catch (Exception) {
                }

                if (components != null) {
                    components.Dispose();
                }
            }
            // This runs whether or not disposing is true, so the Form base class always gets its
            // own cleanup.
            base.Dispose(disposing);
        }
        #endregion

        #region デザイナコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ActionParamDialog));
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblActionType = new System.Windows.Forms.Label();
            this.cbActionType = new System.Windows.Forms.ComboBox();
            this.lblActionName = new System.Windows.Forms.Label();
            this.txtActionName = new ObsaTia.Controls.ProhibitionTextBox();
            this.btnParam = new System.Windows.Forms.Button();
            this.lblDataNode = new System.Windows.Forms.Label();
            this.ucArrowLabel = new ObsaTia.Controls.ArrowLabel();
            this.lblExecNode = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ucCircleLabel = new ObsaTia.Controls.CircleLabel();
            this.legacyChk = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AccessibleDescription = ((string)(resources.GetObject("lblInfo.AccessibleDescription")));
            this.lblInfo.AccessibleName = ((string)(resources.GetObject("lblInfo.AccessibleName")));
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblInfo.Anchor")));
            this.lblInfo.AutoSize = ((bool)(resources.GetObject("lblInfo.AutoSize")));
            this.lblInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblInfo.Dock")));
            this.lblInfo.Enabled = ((bool)(resources.GetObject("lblInfo.Enabled")));
            this.lblInfo.Font = ((System.Drawing.Font)(resources.GetObject("lblInfo.Font")));
            this.lblInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblInfo.Image")));
            this.lblInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.ImageAlign")));
            this.lblInfo.ImageIndex = ((int)(resources.GetObject("lblInfo.ImageIndex")));
            this.lblInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblInfo.ImeMode")));
            this.lblInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblInfo.Location")));
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblInfo.RightToLeft")));
            this.lblInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblInfo.Size")));
            this.lblInfo.TabIndex = ((int)(resources.GetObject("lblInfo.TabIndex")));
            this.lblInfo.Text = resources.GetString("lblInfo.Text");
            this.lblInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.TextAlign")));
            this.lblInfo.Visible = ((bool)(resources.GetObject("lblInfo.Visible")));
            // 
            // lblActionType
            // 
            this.lblActionType.AccessibleDescription = ((string)(resources.GetObject("lblActionType.AccessibleDescription")));
            this.lblActionType.AccessibleName = ((string)(resources.GetObject("lblActionType.AccessibleName")));
            this.lblActionType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblActionType.Anchor")));
            this.lblActionType.AutoSize = ((bool)(resources.GetObject("lblActionType.AutoSize")));
            this.lblActionType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblActionType.Dock")));
            this.lblActionType.Enabled = ((bool)(resources.GetObject("lblActionType.Enabled")));
            this.lblActionType.Font = ((System.Drawing.Font)(resources.GetObject("lblActionType.Font")));
            this.lblActionType.Image = ((System.Drawing.Image)(resources.GetObject("lblActionType.Image")));
            this.lblActionType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActionType.ImageAlign")));
            this.lblActionType.ImageIndex = ((int)(resources.GetObject("lblActionType.ImageIndex")));
            this.lblActionType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblActionType.ImeMode")));
            this.lblActionType.Location = ((System.Drawing.Point)(resources.GetObject("lblActionType.Location")));
            this.lblActionType.Name = "lblActionType";
            this.lblActionType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblActionType.RightToLeft")));
            this.lblActionType.Size = ((System.Drawing.Size)(resources.GetObject("lblActionType.Size")));
            this.lblActionType.TabIndex = ((int)(resources.GetObject("lblActionType.TabIndex")));
            this.lblActionType.Text = resources.GetString("lblActionType.Text");
            this.lblActionType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActionType.TextAlign")));
            this.lblActionType.Visible = ((bool)(resources.GetObject("lblActionType.Visible")));
            // 
            // cbActionType
            // 
            this.cbActionType.AccessibleDescription = ((string)(resources.GetObject("cbActionType.AccessibleDescription")));
            this.cbActionType.AccessibleName = ((string)(resources.GetObject("cbActionType.AccessibleName")));
            this.cbActionType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbActionType.Anchor")));
            this.cbActionType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbActionType.BackgroundImage")));
            this.cbActionType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbActionType.Dock")));
            this.cbActionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbActionType.Enabled = ((bool)(resources.GetObject("cbActionType.Enabled")));
            this.cbActionType.Font = ((System.Drawing.Font)(resources.GetObject("cbActionType.Font")));
            this.cbActionType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbActionType.ImeMode")));
            this.cbActionType.IntegralHeight = ((bool)(resources.GetObject("cbActionType.IntegralHeight")));
            this.cbActionType.ItemHeight = ((int)(resources.GetObject("cbActionType.ItemHeight")));
            this.cbActionType.Location = ((System.Drawing.Point)(resources.GetObject("cbActionType.Location")));
            this.cbActionType.MaxDropDownItems = ((int)(resources.GetObject("cbActionType.MaxDropDownItems")));
            this.cbActionType.MaxLength = ((int)(resources.GetObject("cbActionType.MaxLength")));
            this.cbActionType.Name = "cbActionType";
            this.cbActionType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbActionType.RightToLeft")));
            this.cbActionType.Size = ((System.Drawing.Size)(resources.GetObject("cbActionType.Size")));
            this.cbActionType.TabIndex = ((int)(resources.GetObject("cbActionType.TabIndex")));
            this.cbActionType.Text = resources.GetString("cbActionType.Text");
            this.cbActionType.Visible = ((bool)(resources.GetObject("cbActionType.Visible")));
            this.cbActionType.SelectedIndexChanged += new System.EventHandler(this.cbActionType_SelectedIndexChanged);
            // 
            // lblActionName
            // 
            this.lblActionName.AccessibleDescription = ((string)(resources.GetObject("lblActionName.AccessibleDescription")));
            this.lblActionName.AccessibleName = ((string)(resources.GetObject("lblActionName.AccessibleName")));
            this.lblActionName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblActionName.Anchor")));
            this.lblActionName.AutoSize = ((bool)(resources.GetObject("lblActionName.AutoSize")));
            this.lblActionName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblActionName.Dock")));
            this.lblActionName.Enabled = ((bool)(resources.GetObject("lblActionName.Enabled")));
            this.lblActionName.Font = ((System.Drawing.Font)(resources.GetObject("lblActionName.Font")));
            this.lblActionName.Image = ((System.Drawing.Image)(resources.GetObject("lblActionName.Image")));
            this.lblActionName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActionName.ImageAlign")));
            this.lblActionName.ImageIndex = ((int)(resources.GetObject("lblActionName.ImageIndex")));
            this.lblActionName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblActionName.ImeMode")));
            this.lblActionName.Location = ((System.Drawing.Point)(resources.GetObject("lblActionName.Location")));
            this.lblActionName.Name = "lblActionName";
            this.lblActionName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblActionName.RightToLeft")));
            this.lblActionName.Size = ((System.Drawing.Size)(resources.GetObject("lblActionName.Size")));
            this.lblActionName.TabIndex = ((int)(resources.GetObject("lblActionName.TabIndex")));
            this.lblActionName.Text = resources.GetString("lblActionName.Text");
            this.lblActionName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActionName.TextAlign")));
            this.lblActionName.Visible = ((bool)(resources.GetObject("lblActionName.Visible")));
            // 
            // txtActionName
            // 
            this.txtActionName.AccessibleDescription = ((string)(resources.GetObject("txtActionName.AccessibleDescription")));
            this.txtActionName.AccessibleName = ((string)(resources.GetObject("txtActionName.AccessibleName")));
            this.txtActionName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtActionName.Anchor")));
            this.txtActionName.AutoSize = ((bool)(resources.GetObject("txtActionName.AutoSize")));
            this.txtActionName.BackColor = System.Drawing.SystemColors.Window;
            this.txtActionName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtActionName.BackgroundImage")));
            this.txtActionName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtActionName.Dock")));
            this.txtActionName.Enabled = ((bool)(resources.GetObject("txtActionName.Enabled")));
            this.txtActionName.Font = ((System.Drawing.Font)(resources.GetObject("txtActionName.Font")));
            this.txtActionName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtActionName.ImeMode")));
            this.txtActionName.Location = ((System.Drawing.Point)(resources.GetObject("txtActionName.Location")));
            this.txtActionName.MaxLength = ((int)(resources.GetObject("txtActionName.MaxLength")));
            this.txtActionName.Multiline = ((bool)(resources.GetObject("txtActionName.Multiline")));
            this.txtActionName.Name = "txtActionName";
            this.txtActionName.PasswordChar = ((char)(resources.GetObject("txtActionName.PasswordChar")));
            this.txtActionName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtActionName.RightToLeft")));
            this.txtActionName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtActionName.ScrollBars")));
            this.txtActionName.Size = ((System.Drawing.Size)(resources.GetObject("txtActionName.Size")));
            this.txtActionName.TabIndex = ((int)(resources.GetObject("txtActionName.TabIndex")));
            this.txtActionName.Text = resources.GetString("txtActionName.Text");
            this.txtActionName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtActionName.TextAlign")));
            this.txtActionName.Visible = ((bool)(resources.GetObject("txtActionName.Visible")));
            this.txtActionName.WordWrap = ((bool)(resources.GetObject("txtActionName.WordWrap")));
            // 
            // btnParam
            // 
            this.btnParam.AccessibleDescription = ((string)(resources.GetObject("btnParam.AccessibleDescription")));
            this.btnParam.AccessibleName = ((string)(resources.GetObject("btnParam.AccessibleName")));
            this.btnParam.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnParam.Anchor")));
            this.btnParam.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnParam.BackgroundImage")));
            this.btnParam.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnParam.Dock")));
            this.btnParam.Enabled = ((bool)(resources.GetObject("btnParam.Enabled")));
            this.btnParam.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnParam.FlatStyle")));
            this.btnParam.Font = ((System.Drawing.Font)(resources.GetObject("btnParam.Font")));
            this.btnParam.Image = ((System.Drawing.Image)(resources.GetObject("btnParam.Image")));
            this.btnParam.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnParam.ImageAlign")));
            this.btnParam.ImageIndex = ((int)(resources.GetObject("btnParam.ImageIndex")));
            this.btnParam.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnParam.ImeMode")));
            this.btnParam.Location = ((System.Drawing.Point)(resources.GetObject("btnParam.Location")));
            this.btnParam.Name = "btnParam";
            this.btnParam.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnParam.RightToLeft")));
            this.btnParam.Size = ((System.Drawing.Size)(resources.GetObject("btnParam.Size")));
            this.btnParam.TabIndex = ((int)(resources.GetObject("btnParam.TabIndex")));
            this.btnParam.Text = resources.GetString("btnParam.Text");
            this.btnParam.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnParam.TextAlign")));
            this.btnParam.Visible = ((bool)(resources.GetObject("btnParam.Visible")));
            this.btnParam.Click += new System.EventHandler(this.btnParam_Click);
            // 
            // lblDataNode
            // 
            this.lblDataNode.AccessibleDescription = ((string)(resources.GetObject("lblDataNode.AccessibleDescription")));
            this.lblDataNode.AccessibleName = ((string)(resources.GetObject("lblDataNode.AccessibleName")));
            this.lblDataNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDataNode.Anchor")));
            this.lblDataNode.AutoSize = ((bool)(resources.GetObject("lblDataNode.AutoSize")));
            this.lblDataNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDataNode.Dock")));
            this.lblDataNode.Enabled = ((bool)(resources.GetObject("lblDataNode.Enabled")));
            this.lblDataNode.Font = ((System.Drawing.Font)(resources.GetObject("lblDataNode.Font")));
            this.lblDataNode.Image = ((System.Drawing.Image)(resources.GetObject("lblDataNode.Image")));
            this.lblDataNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDataNode.ImageAlign")));
            this.lblDataNode.ImageIndex = ((int)(resources.GetObject("lblDataNode.ImageIndex")));
            this.lblDataNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDataNode.ImeMode")));
            this.lblDataNode.Location = ((System.Drawing.Point)(resources.GetObject("lblDataNode.Location")));
            this.lblDataNode.Name = "lblDataNode";
            this.lblDataNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDataNode.RightToLeft")));
            this.lblDataNode.Size = ((System.Drawing.Size)(resources.GetObject("lblDataNode.Size")));
            this.lblDataNode.TabIndex = ((int)(resources.GetObject("lblDataNode.TabIndex")));
            this.lblDataNode.Text = resources.GetString("lblDataNode.Text");
            this.lblDataNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDataNode.TextAlign")));
            this.lblDataNode.Visible = ((bool)(resources.GetObject("lblDataNode.Visible")));
            // 
            // ucArrowLabel
            // 
            this.ucArrowLabel.AccessibleDescription = ((string)(resources.GetObject("ucArrowLabel.AccessibleDescription")));
            this.ucArrowLabel.AccessibleName = ((string)(resources.GetObject("ucArrowLabel.AccessibleName")));
            this.ucArrowLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucArrowLabel.Anchor")));
            this.ucArrowLabel.ArrowWidth = 20;
            this.ucArrowLabel.AutoSize = ((bool)(resources.GetObject("ucArrowLabel.AutoSize")));
            this.ucArrowLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ucArrowLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucArrowLabel.Dock")));
            this.ucArrowLabel.Enabled = ((bool)(resources.GetObject("ucArrowLabel.Enabled")));
            this.ucArrowLabel.Font = ((System.Drawing.Font)(resources.GetObject("ucArrowLabel.Font")));
            this.ucArrowLabel.Image = ((System.Drawing.Image)(resources.GetObject("ucArrowLabel.Image")));
            this.ucArrowLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucArrowLabel.ImageAlign")));
            this.ucArrowLabel.ImageIndex = ((int)(resources.GetObject("ucArrowLabel.ImageIndex")));
            this.ucArrowLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucArrowLabel.ImeMode")));
            this.ucArrowLabel.Location = ((System.Drawing.Point)(resources.GetObject("ucArrowLabel.Location")));
            this.ucArrowLabel.Name = "ucArrowLabel";
            this.ucArrowLabel.Reverse = false;
            this.ucArrowLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucArrowLabel.RightToLeft")));
            this.ucArrowLabel.Size = ((System.Drawing.Size)(resources.GetObject("ucArrowLabel.Size")));
            this.ucArrowLabel.TabIndex = ((int)(resources.GetObject("ucArrowLabel.TabIndex")));
            this.ucArrowLabel.Text = resources.GetString("ucArrowLabel.Text");
            this.ucArrowLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucArrowLabel.TextAlign")));
            this.ucArrowLabel.Visible = ((bool)(resources.GetObject("ucArrowLabel.Visible")));
            // 
            // lblExecNode
            // 
            this.lblExecNode.AccessibleDescription = ((string)(resources.GetObject("lblExecNode.AccessibleDescription")));
            this.lblExecNode.AccessibleName = ((string)(resources.GetObject("lblExecNode.AccessibleName")));
            this.lblExecNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblExecNode.Anchor")));
            this.lblExecNode.AutoSize = ((bool)(resources.GetObject("lblExecNode.AutoSize")));
            this.lblExecNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblExecNode.Dock")));
            this.lblExecNode.Enabled = ((bool)(resources.GetObject("lblExecNode.Enabled")));
            this.lblExecNode.Font = ((System.Drawing.Font)(resources.GetObject("lblExecNode.Font")));
            this.lblExecNode.Image = ((System.Drawing.Image)(resources.GetObject("lblExecNode.Image")));
            this.lblExecNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExecNode.ImageAlign")));
            this.lblExecNode.ImageIndex = ((int)(resources.GetObject("lblExecNode.ImageIndex")));
            this.lblExecNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblExecNode.ImeMode")));
            this.lblExecNode.Location = ((System.Drawing.Point)(resources.GetObject("lblExecNode.Location")));
            this.lblExecNode.Name = "lblExecNode";
            this.lblExecNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblExecNode.RightToLeft")));
            this.lblExecNode.Size = ((System.Drawing.Size)(resources.GetObject("lblExecNode.Size")));
            this.lblExecNode.TabIndex = ((int)(resources.GetObject("lblExecNode.TabIndex")));
            this.lblExecNode.Text = resources.GetString("lblExecNode.Text");
            this.lblExecNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExecNode.TextAlign")));
            this.lblExecNode.Visible = ((bool)(resources.GetObject("lblExecNode.Visible")));
            // 
            // btnNext
            // 
            this.btnNext.AccessibleDescription = ((string)(resources.GetObject("btnNext.AccessibleDescription")));
            this.btnNext.AccessibleName = ((string)(resources.GetObject("btnNext.AccessibleName")));
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNext.Anchor")));
            this.btnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNext.BackgroundImage")));
            this.btnNext.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnNext.Dock")));
            this.btnNext.Enabled = ((bool)(resources.GetObject("btnNext.Enabled")));
            this.btnNext.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnNext.FlatStyle")));
            this.btnNext.Font = ((System.Drawing.Font)(resources.GetObject("btnNext.Font")));
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNext.ImageAlign")));
            this.btnNext.ImageIndex = ((int)(resources.GetObject("btnNext.ImageIndex")));
            this.btnNext.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnNext.ImeMode")));
            this.btnNext.Location = ((System.Drawing.Point)(resources.GetObject("btnNext.Location")));
            this.btnNext.Name = "btnNext";
            this.btnNext.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnNext.RightToLeft")));
            this.btnNext.Size = ((System.Drawing.Size)(resources.GetObject("btnNext.Size")));
            this.btnNext.TabIndex = ((int)(resources.GetObject("btnNext.TabIndex")));
            this.btnNext.Text = resources.GetString("btnNext.Text");
            this.btnNext.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNext.TextAlign")));
            this.btnNext.Visible = ((bool)(resources.GetObject("btnNext.Visible")));
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = ((string)(resources.GetObject("btnCancel.AccessibleDescription")));
            this.btnCancel.AccessibleName = ((string)(resources.GetObject("btnCancel.AccessibleName")));
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
            this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
            this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
            this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
            this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
            this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
            this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
            this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
            this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
            this.btnCancel.Text = resources.GetString("btnCancel.Text");
            this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
            this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
            // 
            // ucCircleLabel
            // 
            this.ucCircleLabel.AccessibleDescription = ((string)(resources.GetObject("ucCircleLabel.AccessibleDescription")));
            this.ucCircleLabel.AccessibleName = ((string)(resources.GetObject("ucCircleLabel.AccessibleName")));
            this.ucCircleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucCircleLabel.Anchor")));
            this.ucCircleLabel.AutoSize = ((bool)(resources.GetObject("ucCircleLabel.AutoSize")));
            this.ucCircleLabel.BackColor = System.Drawing.Color.Red;
            this.ucCircleLabel.CircleWidth = 3;
            this.ucCircleLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucCircleLabel.Dock")));
            this.ucCircleLabel.Enabled = ((bool)(resources.GetObject("ucCircleLabel.Enabled")));
            this.ucCircleLabel.Font = ((System.Drawing.Font)(resources.GetObject("ucCircleLabel.Font")));
            this.ucCircleLabel.Image = ((System.Drawing.Image)(resources.GetObject("ucCircleLabel.Image")));
            this.ucCircleLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucCircleLabel.ImageAlign")));
            this.ucCircleLabel.ImageIndex = ((int)(resources.GetObject("ucCircleLabel.ImageIndex")));
            this.ucCircleLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucCircleLabel.ImeMode")));
            this.ucCircleLabel.Location = ((System.Drawing.Point)(resources.GetObject("ucCircleLabel.Location")));
            this.ucCircleLabel.Name = "ucCircleLabel";
            this.ucCircleLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucCircleLabel.RightToLeft")));
            this.ucCircleLabel.Size = ((System.Drawing.Size)(resources.GetObject("ucCircleLabel.Size")));
            this.ucCircleLabel.TabIndex = ((int)(resources.GetObject("ucCircleLabel.TabIndex")));
            this.ucCircleLabel.Text = resources.GetString("ucCircleLabel.Text");
            this.ucCircleLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucCircleLabel.TextAlign")));
            this.ucCircleLabel.Visible = ((bool)(resources.GetObject("ucCircleLabel.Visible")));
            // 
            // legacyChk
            // 
            this.legacyChk.AccessibleDescription = ((string)(resources.GetObject("legacyChk.AccessibleDescription")));
            this.legacyChk.AccessibleName = ((string)(resources.GetObject("legacyChk.AccessibleName")));
            this.legacyChk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("legacyChk.Anchor")));
            this.legacyChk.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("legacyChk.Appearance")));
            this.legacyChk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("legacyChk.BackgroundImage")));
            this.legacyChk.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("legacyChk.CheckAlign")));
            this.legacyChk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("legacyChk.Dock")));
            this.legacyChk.Enabled = ((bool)(resources.GetObject("legacyChk.Enabled")));
            this.legacyChk.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("legacyChk.FlatStyle")));
            this.legacyChk.Font = ((System.Drawing.Font)(resources.GetObject("legacyChk.Font")));
            this.legacyChk.Image = ((System.Drawing.Image)(resources.GetObject("legacyChk.Image")));
            this.legacyChk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("legacyChk.ImageAlign")));
            this.legacyChk.ImageIndex = ((int)(resources.GetObject("legacyChk.ImageIndex")));
            this.legacyChk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("legacyChk.ImeMode")));
            this.legacyChk.Location = ((System.Drawing.Point)(resources.GetObject("legacyChk.Location")));
            this.legacyChk.Name = "legacyChk";
            this.legacyChk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("legacyChk.RightToLeft")));
            this.legacyChk.Size = ((System.Drawing.Size)(resources.GetObject("legacyChk.Size")));
            this.legacyChk.TabIndex = ((int)(resources.GetObject("legacyChk.TabIndex")));
            this.legacyChk.Text = resources.GetString("legacyChk.Text");
            this.legacyChk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("legacyChk.TextAlign")));
            this.legacyChk.Visible = ((bool)(resources.GetObject("legacyChk.Visible")));
            this.legacyChk.CheckedChanged += new System.EventHandler(this.legacyChk_CheckedChanged);
            // 
            // ActionParamDialog
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.legacyChk);
            this.Controls.Add(this.ucCircleLabel);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblExecNode);
            this.Controls.Add(this.ucArrowLabel);
            this.Controls.Add(this.lblDataNode);
            this.Controls.Add(this.btnParam);
            this.Controls.Add(this.txtActionName);
            this.Controls.Add(this.lblActionName);
            this.Controls.Add(this.cbActionType);
            this.Controls.Add(this.lblActionType);
            this.Controls.Add(this.lblInfo);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionParamDialog";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ResumeLayout(false);

        }
        #endregion

        #region イベント
        /// <summary>
        /// アクションタイプを変更したときに発生します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>
        /// <para>
        /// データベースに登録されているアクションタイプと同じ（戻ったなど）場合は
        /// 登録されているパラメータを維持
        /// それ以外は、パラメータ文字列をリセットし、OKボタンを使用不可にします。
        /// </para>
        /// <para>[date]2003/06/27 修正[/date]</para>
        /// </remarks> 
        private void cbActionType_SelectedIndexChanged(object sender, System.EventArgs e) {
            // While legacyChk_CheckedChanged swaps the combo's DataSource, this flag makes the
            // handler ignore the selection changes that the rebind raises. Without it, the stored
            // parameter would be cleared and Next disabled even though the user picked nothing.
            if (m_legacy_update_stoper == true) { return; }

            // A new action has no row yet, so there is no stored type to compare against and
            // nothing to reset.
            if (m_db.Row != null) {                                  // 新規編集時はDataRowが無いので制約をクリアする
                // Switching to a type other than the stored one makes the saved parameter
                // meaningless. It is emptied and Next stays off until btnParam_Click gets a fresh
                // parameter from the plug-in. Switching back to the stored type leaves the
                // existing parameter untouched.
                if (m_db.AttachmentObject.Equals(cbActionType.SelectedValue) == false) {
                    m_db.Parameter = "";                                // ※ 正しくオブジェクト更新されている場合は、btnNextを使用不可にしなくても済むが…
                    // Next is enabled again only when btnParam_Click gets code 0 from the plug-in,
                    // or when Row is assigned with a non-empty parameter.
                    btnNext.Enabled = false;            // ※ dbレコード値が更新されないと、コントロール非表示後、前回のコントロール値を保持してしまう
                }
            }
        }
        /// <summary>
        /// 参照ボタンがクリックされた時に発生します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>
        /// <para>
        /// アクション名、パラメータを取得し、かつGUIを起動することにより
        /// ボタンが押された際のアクション名、パラメータをご紹介したアクションに
        /// 返し、その後GUIを起動します。
        /// 不正な値が設定された時は、すぐに例外が起こり処理を終了するから
        /// 設定値が残ることはありません。
        /// </para>
        /// <para>[date]2003/07/04 修正[/date]</para>
        /// </remarks> 
        private void btnParam_Click(object sender, System.EventArgs e) {
            // Parameters can only be set against an existing row, because the plug-in is chosen by
            // the row's AttachmentObject.
            if (m_db.Row == null) { return; }     // New時のDataRowおよび、AttachmentObject(=AC_DLLNAME)が存在しない時は端折る

            // パラメータ設定ボタンクリック時前処理
            // ※※※
            // ※※※ 後続処理前に処理すること。
            if (T_ActionContents.IsSavingBeforeParameterSet((string)m_db.AttachmentObject)) {
                // The main form is reached through this interface for the export-save and the
                // reload. Both the first-time branch and the reload-only branch use it.
                IAPSTMainFormFrom iamf = APSTEnv.theApp.MainForm as IAPSTMainFormFrom;

                // AC_DLLNAMEのdaファイルパラメータ設定にあたり、書き出し・読み込みの必要性判断処理
                // ※※※ ここにアクションの凡用パラメータ事前処理を追加
                // アクション固有の処理
                if (!this.m_bIsSaveBeforeParameterSet) {
                    // This prompt is shown only until one save-and-reload has succeeded in this
                    // dialog. Answering No returns without opening the plug-in and leaves the flag
                    // false.
                    if (MessageBox.Show(
                            StringManager.GetString(SMK.DradeVia_Action_ParameterSetBeforeMessage),
                            StringManager.GetString(SMK.DradeVia_Action_ParameterSetBeforeMessageTitle),
                            MessageBoxButtons.YesNo) == DialogResult.Yes) {

                        // 一時処理に関わるワークデータの退避
                        // DataRow.Itemプロパティで列番号を指定すると、テーブル定義変更後に再コンパイルしなければならなくなるので
                        // Tableとの連携を行っているクラスのプロパティアクセスを使用する。
                        T_ActionList al_tmp = new T_ActionList();               // ・アタッチメントオブジェクト復帰用テンポラリ
                        // Export and reload replace the work tables, so the attachment object, the
                        // typed name and the enabled state of each control are captured first.
                        // After the reload they are put back.
                        al_tmp.Row = this.Row;
                        // ao is later handed to WizardParent.RestoreDataRow to rebuild the
                        // wizard's row after the reload.
                        string ao = al_tmp.AttachmentObject;    // ・アクションサブプロシジャ名
                        // The typed name is captured from the text box, not the row, because
                        // btnNext_Click writes it into the row only after validation.
                        string an = this.txtActionName.Text;    // ・アクション名
                        // Every control on the form, Cancel included, is disabled during the save
                        // and reload. The returned table is the only record of their previous
                        // states, so it must reach RestoreThisContorlsEnabled.
                        Hashtable hash = BackupThisControlEnabled(false);                // ・コントロールの使用可否状態

                        // 後続のM42トランザクションが異常終了時、即座に以下まで戻る処理
                        if (IsWizard) {
                            ((INPJ)ObsaTia.Class.TableManager.NPJTables).PackEnd();
                            ((INPJ)ObsaTia.Class.TableManager.NPJTables).UndoUntilMark("ActionWizardExecute");
                        }

                        // M42書き出し・読み込み処理
                        bool ans = iamf.ExportedSave() && iamf.ExportedReLoad();    // 途中で記述を省略しないでください

                        // Controls are re-enabled on both the success and the failure path, before
                        // the result is examined.
                        RestoreThisContorlsEnabled(hash);

                        // The mark named ActionWizardExecute is set again after the reload, using
                        // the same name as the UndoUntilMark call made before the export.
                        if (IsWizard) {
                            ((INPJ)ObsaTia.Class.TableManager.NPJTables).PackStartMark("ActionWizardExecute");
                            // The wizard parent rebuilds its row from the saved attachment object.
                            // The name typed before the reload is then written back into the text
                            // box.
                            if (WizardParent != null) {
                                // This runs whether the save and reload succeeded or failed,
                                // because ans is only examined afterwards.
                                WizardParent.RestoreDataRow(ao);
                                // The name is set after RestoreDataRow, so the text the user typed
                                // is the value left in the box.
                                this.txtActionName.Text = an;
                            }
                        }

                        // On failure the flag stays false, so the next click offers the full
                        // save-and-reload again.
                        if (!ans) { this.Activate(); return; }
                        // After one successful save-and-reload, later clicks in this dialog only
                        // offer a reload.
                        this.m_bIsSaveBeforeParameterSet = true;
                    } else {
                        // キャンセル
                        return;
                    }
                } else {
                    // This is the reload-only path, used after the first save has already
                    // succeeded.
                    if (MessageBox.Show(
                            StringManager.GetString(SMK.DradeVia_Action_ParameterSetBeforeMessageReload),
                            StringManager.GetString(SMK.DradeVia_Action_ParameterSetBeforeMessageTitleReload),
                            MessageBoxButtons.YesNo) == DialogResult.Yes) {

                        // コントロールの使用可否状態退避
                        Hashtable hash = BackupThisControlEnabled(false);

                        // M42読み込み処理
                        if (!iamf.ExportedReLoad()) { RestoreThisContorlsEnabled(hash); this.Activate(); return; }
                        RestoreThisContorlsEnabled(hash);
                    } else {
                        // キャンセル
                        this.Activate();   // ※ ボタン押下後、ダイアログが最前面にならないので、強制的に最前面にする
                        // Declining the reload also cancels the parameter dialog.
                        return;
                    }
                }
            }

            // アクションパラメータ設定ダイアログ起動
            UInt32 rcode;
            // The name and parameter are passed by ref. The plug-in may change them, but they are
            // only copied back for the two result codes handled below.
            string acname = txtActionName.Text;
            // The parameter is taken from m_db. After a change to a different action type it has
            // been emptied, so the plug-in then receives an empty string.
            string acparam = m_db.Parameter;
            // The plug-in writes canExec, but its value is never read here.
            UInt16 canExec = 0;     // 不要パラメータなので、適当な値をセット

            // The row's attachment object, kept in step with the combo through its binding,
            // decides which plug-in is called. rcode is examined only after the call returns.
            rcode = UnManageDLLCaller.GetActionParameter(m_db.AttachmentObject, ref acname, ref acparam, ref canExec, this);
            // Code 0 keeps this dialog open, takes the edited values and enables Next. Code 3
            // takes the values, marks the action for execution through SaveAndExec and closes with
            // OK. Any other code leaves the name, the parameter and Next as they were.
            if (rcode == 0) {           // パラメータ設定でキャンセル時
                txtActionName.Text = acname;
                m_db.Parameter = acparam;
                // Code 0 clears any earlier request to execute, so SaveAndExec reports true only
                // when the last handled result was code 3.
                m_bExec = false;
                // Next becomes usable here. Code 3 does not enable it, because the dialog closes
                // instead.
                btnNext.Enabled = true;
            } else if (rcode == 3) {    // パラメータ設定で実行時
                txtActionName.Text = acname;
                m_db.Parameter = acparam;
                m_bExec = true;
                // Setting DialogResult on a modal form closes it once the handler returns. The
                // caller sees OK here, while btnNext_Click closes with Yes.
                DialogResult = DialogResult.OK;
            }

            // This runs on every result code, including when nothing was taken over.
            this.Activate();   // ※ ボタン押下後、ダイアログが最前面にならないので、強制的に最前面にする
        }
        /// <summary>
        /// The Next or OK button closes the dialog with DialogResult.Yes. Only the plug-in's code 3
        /// closes it with OK, and Cancel closes it with Cancel.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e) {
            // IsCollect shows its own warning and returns false, so an invalid entry leaves the
            // dialog open with no change to the row.
            if (IsCollect) {
                // DialogResult is set before the name is copied. A modal form closes only after
                // this handler returns, so the copy into the row still happens.
                DialogResult = DialogResult.Yes;
                // The name is written to the row only after validation has passed. Until then the
                // row keeps its previous name.
                m_db.ActionName = txtActionName.Text;
            }
        }
        /// <summary>
        /// This runs both on a user click and when InitComboBox sets Checked in code. In the latter
        /// case it binds ActionContents a second time.
        /// </summary>
        private void legacyChk_CheckedChanged(object sender, System.EventArgs e) {
            // A fresh table is created on each toggle, because CreateActionTable adds columns, and
            // adding the same column names to a used table would fail. It is filled only when the
            // attachment list is chosen.
            DataTable table = new DataTableEX("NewTable");
            // The position is remembered rather than the value, because the two lists hold
            // different items. Index 2 in one list is simply reselected as index 2 in the other.
            int mem_index = cbActionType.SelectedIndex;
            try {
                m_legacy_update_stoper = true;
                if (this.legacyChk.Checked) {
                    // Each branch assigns DataSource first and then the member names, so
                    // ValueMember and DisplayMember refer to columns of the list just bound.
                    cbActionType.DataSource = TableManager.WorkTables.ActionContents;
                    cbActionType.ValueMember = ActionContentsColumn.AttachmentObject.ToString();
                    cbActionType.DisplayMember = ActionContentsColumn.ActionName.ToString();
                } else {
                    // The attachment list is rebuilt from UnManageDLLCaller each time, so it shows
                    // the attachments reported at the moment of the toggle.
                    CreateActionTable(ref table);
                    cbActionType.DataSource = table;
                    cbActionType.ValueMember = "acname";
                    cbActionType.DisplayMember = "ctsname";
                }
            } finally { m_legacy_update_stoper = false; }
            // If the old position does not exist in the new list, the first entry is selected
            // instead.
            int count = cbActionType.Items.Count;
            // For example, with position 5 selected and a new list of 3 items, 5 is out of range
            // and index 0 is chosen. With an empty list nothing is selected.
            if (mem_index >= 0 && count > mem_index) {
                // These selections run after m_legacy_update_stoper is cleared, so they reach
                // cbActionType_SelectedIndexChanged. If the new value differs from the stored
                // attachment object, they empty the parameter and disable Next.
                cbActionType.SelectedIndex = mem_index;
            } else if (count > 0) {
                cbActionType.SelectedIndex = 0;
            }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// アクションのDataRowに関する情報を取得、または、設定します
        /// </summary>
        /// <value>
        /// アクションDataRowの全要素の配列をDataRowType型で取得、または設定します
        /// </value>
        /// <remarks>
        /// <para>[date]2003/03/20 新規作成[/date]</para>
        /// </remarks>
        public DataRow Row {
            // The order matters here. The row must be assigned before the Next state and the name
            // are read from it, and binding resumes last.
            set {
                // The combo binding and every property of m_db read from this row, so it is
                // assigned before anything else in the setter.
                m_db.Row = value;

                // An empty parameter means the plug-in has not been configured yet, so Next starts
                // disabled.
                btnNext.Enabled = (m_db.Parameter != "") ? true : false;

                // This runs after Next's state is set, and it only fills the name box: the row's
                // name, or the default name if the row has none.
                SetInitValue();

                // Binding resumes only for a row that is not Detached, as ResumeBinding checks.
                ResumeBinding();
            }
            get {
                return m_db.Row;
            }
        }
        /// <summary>
        /// オートメーションからの呼び出しなのかを設定または取得
        /// </summary>
        public bool IsWizard {
            set {
                m_bMode = value;
                if (m_bMode) {
                    // The caption is the only visible effect. IsWizard also decides whether
                    // btnParam_Click winds back and re-marks the undo history around the reload.
                    btnNext.Text = StringManager.GetString(SMK.btnNext_Text);
                } else {
                    btnNext.Text = StringManager.GetString(SMK.btnOK_Text);
                }
            }
            get { return m_bMode; }
        }
        /// <summary>
        /// 作成したルールの実行を行う型かを取得
        /// </summary>
        public bool SaveAndExec {
            // True only when the last result handled in btnParam_Click was code 3. Code 0 resets
            // it, and it starts false.
            get { return m_bExec; }
        }
        /// <summary>
        /// 入力内容を確定してもいいかを取得
        /// </summary>
        public bool IsCollect {
            // The checks run in this order and stop at the first failure, so only one warning is
            // shown per click.
            get {
                // Actionが未入力なら...
                if (cbActionType.SelectedValue == null) {
                    // SelectedValue is null when the combo's list is empty or no item is selected.
                    // The combo label's text names the missing field in the warning.
                    MessageManager.WarningMessage(MMK.ACTION_EDIT, MMK.NOT_INPUT, lblActionType.Text);
                    return false;
                }
                // ActionNameがブランクなら...
                if (txtActionName.Text == "") {
                    // The empty check comes before the character checks, so an empty name is
                    // reported as missing input, not as a bad value.
                    MessageManager.WarningMessage(MMK.ACTION_EDIT, MMK.NOT_INPUT, lblActionName.Text);
                    return false;
                }
                // ActionNameに禁止文字が入っていたら...
                if (txtActionName.IsCorrect() == false) {
                    // Two separate character checks give the same warning: first the text box's
                    // own prohibited set, then UnManageDLLCaller.NameCheck.
                    MessageManager.WarningMessage(MMK.ACTION_EDIT, MMK.TEXTVALUE_ERROR, lblActionName.Text);
                    return false;
                }
                // 品番名称に禁止文字が入っていたら...（'\\'と'\"'）
                if (UnManageDLLCaller.NameCheck(txtActionName.Text) == false) {
                    MessageManager.WarningMessage(MMK.ACTION_EDIT, MMK.TEXTVALUE_ERROR, lblActionName.Text);
                    return false;
                }
                // Actionが重複しているなら...
                string findOpe = ActionListColumn.ActionName.ToString() + " = '" + txtActionName.Text.Replace("'", "''") + "'";
                // The current row's own ActionID is excluded, so keeping an unchanged name when
                // editing an action is not reported as a duplicate.
                findOpe = findOpe + " AND " + ActionListColumn.ActionID.ToString() + " <> " +
                                                                    m_db.ActionID.ToString();
                // The search runs against the project's ActionList table, not the work tables. For
                // example, the name A'B with ActionID 7 gives the filter ActionName = 'A''B' AND
                // ActionID <> 7.
                if (TableManager.NPJTables.ActionList.Select(findOpe).Length > 0) {
                    // A duplicate is reported as information rather than a warning, and the typed
                    // name is passed as the last argument.
                    MessageManager.InformationMessage(MMK.ACTION_EDIT, MMK.DUPLICATION_ERROR, "", txtActionName.Text);
                    return false;
                }

                return true;
            }

        }
        #endregion

        #region メソッド
        /// <summary>
        /// アクションのComboBoxを初期化します
        /// </summary>
        /// <param name="index">有効な行番号時はアタッチメント一覧を、それ以外は旧スタイルの一覧を表示します</param>
        /// <remarks>
        /// <para>ActionContentsテーブルを参照してComboBoxに分かりやすい名称を設定する</para>
        /// <para>
        /// データベース・バインド中では、SelectedIndexChangedイベントが発生する。
        /// (初期化時にSelectedValueを設定（バインド）するとSelectedIndexChangedイベントが発生する）
        /// </para>
        /// <para>[date]2003/07/25 新規作成[/date]</para>
        /// </remarks> 
        public void InitComboBox(int index) {
            // A new table is built on every call, so the columns that CreateActionTable adds never
            // collide with earlier ones.
            DataTable table = new DataTableEX("NewTable");

            // The table is filled before the range test, because the valid range is its row count.
            // With no listed attachments, every index fails and ActionContents is used.
            CreateActionTable(ref table);

            // A valid row number selects the list of installed plug-ins. Any other value,
            // including -1 from the DataRow constructor, selects the ActionContents list instead.
            if (index >= 0 && index <= table.Rows.Count - 1) {
                // The index only decides which list is bound. It is not used to select an item, so
                // the selection comes from the SelectedValue binding.
                cbActionType.DataSource = table;
                cbActionType.ValueMember = "acname";
                cbActionType.DisplayMember = "ctsname";
            } else {
                cbActionType.DataSource = TableManager.WorkTables.ActionContents;
                cbActionType.ValueMember = ActionContentsColumn.AttachmentObject.ToString();
                cbActionType.DisplayMember = ActionContentsColumn.ActionName.ToString();
                // Setting the check box raises legacyChk_CheckedChanged, which binds the same
                // ActionContents list again and resets the selection.
                this.legacyChk.Checked = true;
            }
        }
        /// <summary>
        /// データ行が有効な場合、コントロールのバインドを再開する
        /// </summary>
        public void ResumeBinding() {
            // A detached row is not yet in a table, so binding stays suspended for it.
            if (m_db.Row != null && m_db.Row.RowState != DataRowState.Detached) {
                ControlManager.ResumeBinding(this);
            }
        }
        #endregion


        #region プライベートメソッド
        /// <summary>
        /// 文言を設定する
        /// </summary>
        private void InitializeString() {
            // Most captions come from GetLocalString. Next and Cancel use shared keys, and the
            // Next caption set here is replaced whenever IsWizard is assigned.
            Text = GetLocalString("Text");
            lblInfo.Text = GetLocalString("lblInfo.Text");
            lblActionType.Text = GetLocalString("lblActionType.Text");
            lblActionName.Text = GetLocalString("lblActionName.Text");
            btnParam.Text = GetLocalString("btnParam.Text");
            btnNext.Text = StringManager.GetString(SMK.btnNext_Text);
            btnCancel.Text = StringManager.GetString(SMK.btnCancel_Text);
            // This key has no ".Text" suffix, unlike the label keys above, so it resolves to
            // DradeVia.Action.ActionParamDialog.legacyChk.
            legacyChk.Text = GetLocalString("legacyChk");
        }
        /// <summary>
        /// ローカルな文言を設定する
        /// </summary>
        /// <param name="keyword">設定する文言に対応したKey</param>
        /// <returns>取得した文言</returns>
        /// <remarks>
        /// <para>プリフィックスは自動でつける</para>
        /// <para>[date]2003/03/27 新規作成[/date]</para>
        /// </remarks>
        private string GetLocalString(string keyword) {
            // The prefix is added automatically. For example, "Text" becomes
            // "DradeVia.Action.ActionParamDialog.Text".
            return StringManager.GetString("DradeVia.Action.ActionParamDialog." + keyword);
        }
        /// <summary>
        /// 各コントロールを初期化する。
        /// </summary>
        private void InitializeControls() {
            // TableManagerが初期化されていれば...
            if (TableManager.IsInitialized == true) {
                // アクション名
                txtActionName.MaxLength = TableManager.NPJTables.ActionList.Columns[(int)T_ActionList.ActionListNames.ActionName].MaxLength;
                // The text box is given the shared set of prohibited characters, which IsCorrect
                // checks later.
                txtActionName.AddRange(StringOperator.ProhibitionChar);
            }
        }
        /// <summary>
        /// フォームに表示する内容を設定します
        /// </summary>
        /// <remarks>
        /// <para>[date]2003/04/23 新規作成[/date]</para>
        /// </remarks>
        private void InitializeDataBindings() {
            // The combo's SelectedValue is bound to m_db.AttachmentObject, so whatever is selected
            // becomes the row's attachment object.
            cbActionType.DataBindings.Add("SelectedValue", m_db, "AttachmentObject");
        }
        /// <summary>
        /// デフォルトのアクション名を取得し、表示する。
        /// </summary>
        /// <remarks>
        /// <para>[date]2003/04/23 新規作成[/date]</para>
        /// </remarks>
        private void SetInitValue() {
            if (m_db.Row != null) {
                // A DBNull or null name means the action has never been named, so the default name
                // is shown instead.
                if (m_db.Row[(int)T_ActionList.ActionListNames.ActionName] == System.DBNull.Value ||
                    m_db.Row[(int)T_ActionList.ActionListNames.ActionName] == null) {
                    // アクション名を規定値にする
                    txtActionName.Text = DradeVia.Action.ActionManager.GetDefaultActionName();
                } else {
                    txtActionName.Text = m_db.ActionName;
                }
            }
        }
        /// <summary>
        /// ActionContentsの内容を反映させたテーブルを作成する
        /// </summary>
        /// <param name="newTable">作成済みの空のTable</param>
        private void CreateActionTable(ref DataTable newTable) {

            // Attachments are asked for by position, from 0 up to Count - 1.
            UInt32 Count = UnManageDLLCaller.GetAttachmentCount();

            // The index column receives the loop position, acname is used as the combo's value,
            // and ctsname is the text the combo shows.
            newTable.Columns.Add("index", System.Type.GetType("System.Int32"));
            newTable.Columns.Add("acname", System.Type.GetType("System.String"));
            newTable.Columns.Add("ctsname", System.Type.GetType("System.String"));
            // Clear removes rows only. Every caller passes a newly created table, so the table
            // starts with no rows either way.
            newTable.Clear();

            // ActionContentsの内容を反映させたテーブルを作成する
            for (uint i = 0; i < Count; i++) {
                // An attachment is listed only when its info call returns 0 and no_execute is 0.
                // The index column keeps the original position i, so it can have gaps. For
                // example, if attachment 1 is skipped, the rows hold 0, 2 and 3.
                string acname = "";      // DLLにファイル指定して渡すのでここのアスキー文字列が
                // acname becomes the combo's value and is compared with the row's
                // AttachmentObject, so it must match what the row stores for the same attachment.
                string ctsname = "";     // 変更されていても大丈夫(UNICODE文字列なら不可)
                // This variable is declared inside the loop, so each attachment's check starts
                // from 0 and cannot inherit the previous call's value.
                int no_execute = 0;

                // アクション情報取得
                if (UnManageDLLCaller.GetAttachmentInfo(i, ref acname, ref ctsname, ref no_execute) == 0 &&
                    no_execute == 0) {
                    // ※ 非表示アクションは扱わない
                    newTable.Rows.Add(new Object[] { i, acname, ctsname });
                }
            }
            // The rows are accepted so that they are Unchanged and the table carries no pending
            // additions.
            newTable.AcceptChanges();
        }
        /// <summary>
        /// コントロールの使用可否状態を退避し、一括で設定する
        /// </summary>
        private Hashtable BackupThisControlEnabled(bool ctrlEnabled) {
            // The states are keyed by control Name, so restoring them only works while the same
            // named controls are present.
            Hashtable ans = new Hashtable();
            // Only the form's direct children are visited. All controls in this dialog are added
            // directly to Controls in InitializeComponent.
            foreach (Control ctrl in Controls) {
                ans[ctrl.Name] = ctrl.Enabled;
                // Both callers pass false, so the whole dialog is disabled while the save or
                // reload runs.
                ctrl.Enabled = ctrlEnabled;
            }
            return ans;
        }
        /// <summary>
        /// 退避したコントロールの使用可否状態を復元する
        /// </summary>
        private void RestoreThisContorlsEnabled(Hashtable hash) {
            foreach (Control ctrl in Controls) {
                // Each control must have been recorded by BackupThisControlEnabled. The lookup for
                // an unrecorded name returns null, which cannot be cast to bool.
                ctrl.Enabled = (bool)hash[ctrl.Name];
            }
        }
        #endregion
    }
}
