/*
 * Shows an action's type and name through data binding and lets the user choose an execution
 * target with an embedded selector control. Callers assign Row for the action data, which rebinds
 * the labels, and CommandRow for the selector's data. The Finish button is enabled only while the
 * selector's InputCheck is true, and this is rechecked on each selector change and whenever either
 * row is assigned. The dialog closes with Yes from Finish, No from Back or Cancel from Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DradeVia.Action
{
	/// <summary>
	/// アクション処理先選択ダイアログクラスのサマリ説明です。
	/// </summary>
	public class ActionExecNodeDialog : System.Windows.Forms.Form, ObsaTia.Interface.IControlBind
	{
        #region フィールド
        private System.Windows.Forms.Label              lblActionType;
        private System.Windows.Forms.Label              lblActionTypeValue;
        private System.Windows.Forms.Label              lblActionName;
        private System.Windows.Forms.Label              lblActionNameValue;
        private System.Windows.Forms.Label              lblDataNode;
        private ObsaTia.Controls.ArrowLabel          ucArrowLabel;
        private System.Windows.Forms.Label              lblExecNode;
        private System.Windows.Forms.Button             btnBack;
        private System.Windows.Forms.Button             btnCancel;
        private System.Windows.Forms.Button             btnFinish;
        private ObsaTia.Controls.CircleLabel         ucCircleLabel;
        private DradeVia.Action.Controls.ExecNodeSelectorWithInfo ucExecNodeSelectorWithInfo;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container         components = null;

        /// <summary>
        /// Holds the action row that the two value labels are bound to, through its ActionContents
        /// and ActionName columns.
        /// </summary>
        private ObsaTia.Class.T_ActionList   m_db        = new ObsaTia.Class.T_ActionList();
        /// <summary>
        /// Defaults to true, but btnBack's visibility is only changed when IsWizard is assigned.
        /// </summary>
        private bool                            m_bMode     = true;

        #endregion 

		#region 構築/破棄
		public	ActionExecNodeDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();	
			// Runs after InitializeComponent so the localized texts replace the ones loaded from
			// resources.
			InitializeString();
			// The bindings need the labels that InitializeComponent has just created.
			InitializeDataBindings();

            return;
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Clearing the bindings first stops the labels from referring to m_db; any
                // exception is ignored so disposal carries on.
                try 
                {
                    if( this.lblActionTypeValue != null )
                    {
                        this.lblActionTypeValue.DataBindings.Clear();
                    }
                    if( this.lblActionNameValue != null )
                    {
                        this.lblActionNameValue.DataBindings.Clear();
                    }
                }
                catch( System.Exception )
                {
                }

				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows フォーム デザイナで生成されたコード 
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ActionExecNodeDialog));
			this.lblActionType = new System.Windows.Forms.Label();
			this.lblActionTypeValue = new System.Windows.Forms.Label();
			this.lblActionName = new System.Windows.Forms.Label();
			this.lblActionNameValue = new System.Windows.Forms.Label();
			this.lblDataNode = new System.Windows.Forms.Label();
			this.ucArrowLabel = new ObsaTia.Controls.ArrowLabel();
			this.lblExecNode = new System.Windows.Forms.Label();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnFinish = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.ucCircleLabel = new ObsaTia.Controls.CircleLabel();
			this.ucExecNodeSelectorWithInfo = new DradeVia.Action.Controls.ExecNodeSelectorWithInfo();
			this.SuspendLayout();
			// 
			// lblActionType
			// 
			this.lblActionType.AccessibleDescription = resources.GetString("lblActionType.AccessibleDescription");
			this.lblActionType.AccessibleName = resources.GetString("lblActionType.AccessibleName");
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
			// lblActionTypeValue
			// 
			this.lblActionTypeValue.AccessibleDescription = resources.GetString("lblActionTypeValue.AccessibleDescription");
			this.lblActionTypeValue.AccessibleName = resources.GetString("lblActionTypeValue.AccessibleName");
			this.lblActionTypeValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblActionTypeValue.Anchor")));
			this.lblActionTypeValue.AutoSize = ((bool)(resources.GetObject("lblActionTypeValue.AutoSize")));
			this.lblActionTypeValue.BackColor = System.Drawing.SystemColors.ControlDark;
			this.lblActionTypeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblActionTypeValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblActionTypeValue.Dock")));
			this.lblActionTypeValue.Enabled = ((bool)(resources.GetObject("lblActionTypeValue.Enabled")));
			this.lblActionTypeValue.Font = ((System.Drawing.Font)(resources.GetObject("lblActionTypeValue.Font")));
			this.lblActionTypeValue.Image = ((System.Drawing.Image)(resources.GetObject("lblActionTypeValue.Image")));
			this.lblActionTypeValue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActionTypeValue.ImageAlign")));
			this.lblActionTypeValue.ImageIndex = ((int)(resources.GetObject("lblActionTypeValue.ImageIndex")));
			this.lblActionTypeValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblActionTypeValue.ImeMode")));
			this.lblActionTypeValue.Location = ((System.Drawing.Point)(resources.GetObject("lblActionTypeValue.Location")));
			this.lblActionTypeValue.Name = "lblActionTypeValue";
			this.lblActionTypeValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblActionTypeValue.RightToLeft")));
			this.lblActionTypeValue.Size = ((System.Drawing.Size)(resources.GetObject("lblActionTypeValue.Size")));
			this.lblActionTypeValue.TabIndex = ((int)(resources.GetObject("lblActionTypeValue.TabIndex")));
			this.lblActionTypeValue.Text = resources.GetString("lblActionTypeValue.Text");
			this.lblActionTypeValue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActionTypeValue.TextAlign")));
			this.lblActionTypeValue.Visible = ((bool)(resources.GetObject("lblActionTypeValue.Visible")));
			// 
			// lblActionName
			// 
			this.lblActionName.AccessibleDescription = resources.GetString("lblActionName.AccessibleDescription");
			this.lblActionName.AccessibleName = resources.GetString("lblActionName.AccessibleName");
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
			// lblActionNameValue
			// 
			this.lblActionNameValue.AccessibleDescription = resources.GetString("lblActionNameValue.AccessibleDescription");
			this.lblActionNameValue.AccessibleName = resources.GetString("lblActionNameValue.AccessibleName");
			this.lblActionNameValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblActionNameValue.Anchor")));
			this.lblActionNameValue.AutoSize = ((bool)(resources.GetObject("lblActionNameValue.AutoSize")));
			this.lblActionNameValue.BackColor = System.Drawing.SystemColors.ControlDark;
			this.lblActionNameValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblActionNameValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblActionNameValue.Dock")));
			this.lblActionNameValue.Enabled = ((bool)(resources.GetObject("lblActionNameValue.Enabled")));
			this.lblActionNameValue.Font = ((System.Drawing.Font)(resources.GetObject("lblActionNameValue.Font")));
			this.lblActionNameValue.Image = ((System.Drawing.Image)(resources.GetObject("lblActionNameValue.Image")));
			this.lblActionNameValue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActionNameValue.ImageAlign")));
			this.lblActionNameValue.ImageIndex = ((int)(resources.GetObject("lblActionNameValue.ImageIndex")));
			this.lblActionNameValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblActionNameValue.ImeMode")));
			this.lblActionNameValue.Location = ((System.Drawing.Point)(resources.GetObject("lblActionNameValue.Location")));
			this.lblActionNameValue.Name = "lblActionNameValue";
			this.lblActionNameValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblActionNameValue.RightToLeft")));
			this.lblActionNameValue.Size = ((System.Drawing.Size)(resources.GetObject("lblActionNameValue.Size")));
			this.lblActionNameValue.TabIndex = ((int)(resources.GetObject("lblActionNameValue.TabIndex")));
			this.lblActionNameValue.Text = resources.GetString("lblActionNameValue.Text");
			this.lblActionNameValue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActionNameValue.TextAlign")));
			this.lblActionNameValue.Visible = ((bool)(resources.GetObject("lblActionNameValue.Visible")));
			// 
			// lblDataNode
			// 
			this.lblDataNode.AccessibleDescription = resources.GetString("lblDataNode.AccessibleDescription");
			this.lblDataNode.AccessibleName = resources.GetString("lblDataNode.AccessibleName");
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
			this.ucArrowLabel.AccessibleDescription = resources.GetString("ucArrowLabel.AccessibleDescription");
			this.ucArrowLabel.AccessibleName = resources.GetString("ucArrowLabel.AccessibleName");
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
			this.lblExecNode.AccessibleDescription = resources.GetString("lblExecNode.AccessibleDescription");
			this.lblExecNode.AccessibleName = resources.GetString("lblExecNode.AccessibleName");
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
			// btnBack
			// 
			this.btnBack.AccessibleDescription = resources.GetString("btnBack.AccessibleDescription");
			this.btnBack.AccessibleName = resources.GetString("btnBack.AccessibleName");
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnBack.Anchor")));
			this.btnBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBack.BackgroundImage")));
			this.btnBack.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnBack.Dock")));
			this.btnBack.Enabled = ((bool)(resources.GetObject("btnBack.Enabled")));
			this.btnBack.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnBack.FlatStyle")));
			this.btnBack.Font = ((System.Drawing.Font)(resources.GetObject("btnBack.Font")));
			this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
			this.btnBack.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnBack.ImageAlign")));
			this.btnBack.ImageIndex = ((int)(resources.GetObject("btnBack.ImageIndex")));
			this.btnBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnBack.ImeMode")));
			this.btnBack.Location = ((System.Drawing.Point)(resources.GetObject("btnBack.Location")));
			this.btnBack.Name = "btnBack";
			this.btnBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnBack.RightToLeft")));
			this.btnBack.Size = ((System.Drawing.Size)(resources.GetObject("btnBack.Size")));
			this.btnBack.TabIndex = ((int)(resources.GetObject("btnBack.TabIndex")));
			this.btnBack.Text = resources.GetString("btnBack.Text");
			this.btnBack.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnBack.TextAlign")));
			this.btnBack.Visible = ((bool)(resources.GetObject("btnBack.Visible")));
			// 
			// btnFinish
			// 
			this.btnFinish.AccessibleDescription = resources.GetString("btnFinish.AccessibleDescription");
			this.btnFinish.AccessibleName = resources.GetString("btnFinish.AccessibleName");
			this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnFinish.Anchor")));
			this.btnFinish.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFinish.BackgroundImage")));
			this.btnFinish.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnFinish.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnFinish.Dock")));
			this.btnFinish.Enabled = ((bool)(resources.GetObject("btnFinish.Enabled")));
			this.btnFinish.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnFinish.FlatStyle")));
			this.btnFinish.Font = ((System.Drawing.Font)(resources.GetObject("btnFinish.Font")));
			this.btnFinish.Image = ((System.Drawing.Image)(resources.GetObject("btnFinish.Image")));
			this.btnFinish.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnFinish.ImageAlign")));
			this.btnFinish.ImageIndex = ((int)(resources.GetObject("btnFinish.ImageIndex")));
			this.btnFinish.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnFinish.ImeMode")));
			this.btnFinish.Location = ((System.Drawing.Point)(resources.GetObject("btnFinish.Location")));
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnFinish.RightToLeft")));
			this.btnFinish.Size = ((System.Drawing.Size)(resources.GetObject("btnFinish.Size")));
			this.btnFinish.TabIndex = ((int)(resources.GetObject("btnFinish.TabIndex")));
			this.btnFinish.Text = resources.GetString("btnFinish.Text");
			this.btnFinish.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnFinish.TextAlign")));
			this.btnFinish.Visible = ((bool)(resources.GetObject("btnFinish.Visible")));
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
			this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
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
			this.ucCircleLabel.AccessibleDescription = resources.GetString("ucCircleLabel.AccessibleDescription");
			this.ucCircleLabel.AccessibleName = resources.GetString("ucCircleLabel.AccessibleName");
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
			// ucExecNodeSelectorWithInfo
			// 
			this.ucExecNodeSelectorWithInfo.AccessibleDescription = resources.GetString("ucExecNodeSelectorWithInfo.AccessibleDescription");
			this.ucExecNodeSelectorWithInfo.AccessibleName = resources.GetString("ucExecNodeSelectorWithInfo.AccessibleName");
			this.ucExecNodeSelectorWithInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucExecNodeSelectorWithInfo.Anchor")));
			this.ucExecNodeSelectorWithInfo.AutoScroll = ((bool)(resources.GetObject("ucExecNodeSelectorWithInfo.AutoScroll")));
			this.ucExecNodeSelectorWithInfo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucExecNodeSelectorWithInfo.AutoScrollMargin")));
			this.ucExecNodeSelectorWithInfo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucExecNodeSelectorWithInfo.AutoScrollMinSize")));
			this.ucExecNodeSelectorWithInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucExecNodeSelectorWithInfo.BackgroundImage")));
			this.ucExecNodeSelectorWithInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucExecNodeSelectorWithInfo.Dock")));
			this.ucExecNodeSelectorWithInfo.Enabled = ((bool)(resources.GetObject("ucExecNodeSelectorWithInfo.Enabled")));
			this.ucExecNodeSelectorWithInfo.Font = ((System.Drawing.Font)(resources.GetObject("ucExecNodeSelectorWithInfo.Font")));
			this.ucExecNodeSelectorWithInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucExecNodeSelectorWithInfo.ImeMode")));
			this.ucExecNodeSelectorWithInfo.Location = ((System.Drawing.Point)(resources.GetObject("ucExecNodeSelectorWithInfo.Location")));
			this.ucExecNodeSelectorWithInfo.Name = "ucExecNodeSelectorWithInfo";
			this.ucExecNodeSelectorWithInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucExecNodeSelectorWithInfo.RightToLeft")));
			this.ucExecNodeSelectorWithInfo.Row = null;
			this.ucExecNodeSelectorWithInfo.Size = ((System.Drawing.Size)(resources.GetObject("ucExecNodeSelectorWithInfo.Size")));
			this.ucExecNodeSelectorWithInfo.TabIndex = ((int)(resources.GetObject("ucExecNodeSelectorWithInfo.TabIndex")));
			this.ucExecNodeSelectorWithInfo.Visible = ((bool)(resources.GetObject("ucExecNodeSelectorWithInfo.Visible")));
			this.ucExecNodeSelectorWithInfo.InputValueChanged += new System.EventHandler(this.ucExecNodeSelectorWithInfo_InputValueChanged);
			// 
			// ActionExecNodeDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.ucExecNodeSelectorWithInfo);
			this.Controls.Add(this.ucCircleLabel);
			this.Controls.Add(this.lblExecNode);
			this.Controls.Add(this.ucArrowLabel);
			this.Controls.Add(this.lblDataNode);
			this.Controls.Add(this.lblActionNameValue);
			this.Controls.Add(this.lblActionName);
			this.Controls.Add(this.lblActionTypeValue);
			this.Controls.Add(this.lblActionType);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ActionExecNodeDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Keeps Finish in step with the selector, so the user cannot finish while its input check
        /// fails.
        /// </summary>
        private void ucExecNodeSelectorWithInfo_InputValueChanged(object sender, System.EventArgs e)
        {
            this.btnFinish.Enabled = this.ucExecNodeSelectorWithInfo.InputCheck;
        }

        #region プロパティ

        #region Row
        /// <summary>
        /// Row プロパティ	
        /// </summary>
        /// <remarks>
        ///		アクション情報を返します。
        ///		内部保持情報をセットします。
        /// </remarks>
        /// <value>完成されたDataRow</value>
        public System.Data.DataRow Row
        {
            get
            {
                return m_db.Row;
            }
            set
            {
                // A null value is ignored, so the previously held row stays in place and no
                // rebinding is done.
                if( value == null )
                {
                    return ;
                }
                m_db.Row = value;
                // Refreshes the bound labels for the new row and re-evaluates the Finish button.
                ResumeBinding();

                return ;
            }
        }
        #endregion

        #region CommandRow
        /// <summary>
        /// CommandRow プロパティ	
        /// </summary>
        /// <remarks>
        ///		Action用を返します。
        ///		内部保持情報をセットします。
        /// </remarks>
        /// <value>完成されたDataRow</value>
        public System.Data.DataRow CommandRow
        {
            get
            {
                return( this.ucExecNodeSelectorWithInfo.Row );
            }
            set
            {
                // The selector owns this row. Finish is rechecked right away because assigning the
                // row may not raise InputValueChanged.
                this.ucExecNodeSelectorWithInfo.Row = value;
                btnFinish.Enabled = this.ucExecNodeSelectorWithInfo.InputCheck;
                return ;
            }
        }
        #endregion

        #region IsWizard ── 規約ウィザードモードかどうか
        /// <summary>
        /// IsWizard プロパティ
        /// </summary>
        /// <remarks>規約ウィザードモードかどうかを設定／取得する</remarks>
        /// <value>規約ウィザードモードかどうかの値 (true:ウィザードモード  false:標準モード)</value>
        public bool IsWizard
        {
            get
            {
                return( this.m_bMode );
            }
            set
            {
                this.m_bMode        = value;

                // Back is shown only in wizard mode. It returns DialogResult.No, which the caller
                // can treat as going back a step.
                this.btnBack.Visible= value;

                return ;
            }
        }
        #endregion

        #endregion

        #region バインド処理
        public void ResumeBinding()
        {
            // Bindings are resumed only for a row that exists and is attached to a table. The
            // Finish check below runs either way.
            if( m_db.Row != null && m_db.Row.RowState != System.Data.DataRowState.Detached )
            {
                ObsaTia.Class.ControlManager.ResumeBinding( this );
            }
            this.btnFinish.Enabled = this.ucExecNodeSelectorWithInfo.InputCheck;

            return ;
        }
        #endregion

		/// <summary>
		/// 文字列の初期化
		/// </summary>
		private void InitializeString()
		{
			// Form and label texts use keys prefixed with this class path, through GetLocalString.
			this.Text					= GetLocalString( "Text" );

			lblActionType.Text			= GetLocalString( "lblActionType.Text" );
			lblActionName.Text			= GetLocalString( "lblActionName.Text" );

            // The button texts use shared keys instead of the class-specific prefix.
            this.btnBack.Text           = ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.btnBack_Text );
            this.btnFinish.Text         = ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.btnFinish_Text );
            this.btnCancel.Text         = ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.btnCancel_Text );

            return ;
		}
		/// <summary>
		///	対象テーブルから、指定されたキーワードに該当するメッセージをを取り出す
		/// </summary>
		/// <param name="keyword"></param>
		/// <returns>発見したメッセージ / 空白</returns>
		private string	GetLocalString( string keyword )
		{
            // For example, the keyword "lblActionType.Text" becomes the key
            // "DradeVia.Action.ActionExecNodeDialog.lblActionType.Text".
            return( ObsaTia.Class.StringManager.GetString( "DradeVia.Action.ActionExecNodeDialog." + keyword ) );
		}

        /// <summary>
        /// データバインドの初期化 ステップ１
        /// </summary>
        private void InitializeDataBindings()
        {
            // Binds to m_db itself, so the column is resolved against whatever row m_db holds when
            // the bindings are resumed.
            this.lblActionTypeValue.DataBindings.Add( "Text",    m_db, "ActionContents" );
            this.lblActionNameValue.DataBindings.Add( "Text",    m_db, "ActionName" );

            return ;
        }
	}
}
