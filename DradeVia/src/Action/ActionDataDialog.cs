/*
 * Shows one step of a Back/Next/Cancel wizard. The top labels show the action's type and name
 * through data bindings on m_db, and the embedded selector collects the data to use. Assigning Row
 * loads the action into m_db and rebinds the labels. Assigning CommandRow loads the selector and
 * refreshes whether Next can be pressed, and each change in the selector's input does the same.
 * Next's click runs the selector's error check before the form may close with Yes, while Back
 * closes with No and Cancel with Cancel.
 */
using System;

namespace DradeVia.Action
{
	/// <summary>
	/// ActionDataDialog の概要の説明です。
	/// </summary>
	public class ActionDataDialog : System.Windows.Forms.Form,
		ObsaTia.Interface.IControlBind
	{
        /// <summary>
        /// Designer-created controls whose layout and text come from resources in
        /// InitializeComponent; InitializeString then overwrites the form title, two caption labels
        /// and all three button captions.
        /// </summary>
        private System.Windows.Forms.Label lblActionType;
        private System.Windows.Forms.Label lblActionTypeValue;
        private System.Windows.Forms.Label lblActionName;
        private System.Windows.Forms.Label lblActionNameValue;
        private System.Windows.Forms.Label lblDataNode;
        private ObsaTia.Controls.ArrowLabel ucArrowLabel;
        private System.Windows.Forms.Label lblExecNode;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
        private ObsaTia.Controls.CircleLabel ucCircleLabel;
        private DradeVia.Action.Controls.DataSelectorWithInfoEX ucDataSelectorWithInfo;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Holds the displayed action row; the two value labels bind to its ActionContents and
        /// ActionName members, and the field initializer ensures it exists before
        /// InitializeDataBindings runs in the constructor.
        /// </summary>
        private ObsaTia.Class.T_ActionList m_db = new ObsaTia.Class.T_ActionList();

		/// <summary>
		/// Strings and bindings touch controls, so InitializeComponent has to create them first.
		/// </summary>
		public ActionDataDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
            // Runs after InitializeComponent so the localized strings replace the resource text.
            InitializeString();
			InitializeDataBindings();

		}

		/// <summary>
		/// 使用されているリソースに対してクリーンアップを実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Any failure while clearing bindings is swallowed so the disposal of components
                // still runs.
                try
                {
                    if (lblActionTypeValue != null)
                    {
                        // Bindings to m_db are cleared before the controls are disposed so the
                        // labels no longer read from the action row.
                        lblActionTypeValue.DataBindings.Clear();
                    }
                    if (lblActionNameValue != null)
                    {
                        lblActionNameValue.DataBindings.Clear();
                    }
                }
                catch (Exception)
                {
                    //NOP
                }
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
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ActionDataDialog));
			this.lblActionType = new System.Windows.Forms.Label();
			this.lblActionTypeValue = new System.Windows.Forms.Label();
			this.lblActionName = new System.Windows.Forms.Label();
			this.lblActionNameValue = new System.Windows.Forms.Label();
			this.lblDataNode = new System.Windows.Forms.Label();
			this.ucArrowLabel = new ObsaTia.Controls.ArrowLabel();
			this.lblExecNode = new System.Windows.Forms.Label();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.ucCircleLabel = new ObsaTia.Controls.CircleLabel();
			this.ucDataSelectorWithInfo = new DradeVia.Action.Controls.DataSelectorWithInfoEX();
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
			// btnNext
			// 
			this.btnNext.AccessibleDescription = resources.GetString("btnNext.AccessibleDescription");
			this.btnNext.AccessibleName = resources.GetString("btnNext.AccessibleName");
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNext.Anchor")));
			this.btnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNext.BackgroundImage")));
			this.btnNext.DialogResult = System.Windows.Forms.DialogResult.Yes;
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
			// ucDataSelectorWithInfo
			// 
			this.ucDataSelectorWithInfo.AccessibleDescription = resources.GetString("ucDataSelectorWithInfo.AccessibleDescription");
			this.ucDataSelectorWithInfo.AccessibleName = resources.GetString("ucDataSelectorWithInfo.AccessibleName");
			this.ucDataSelectorWithInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucDataSelectorWithInfo.Anchor")));
			this.ucDataSelectorWithInfo.AutoScroll = ((bool)(resources.GetObject("ucDataSelectorWithInfo.AutoScroll")));
			this.ucDataSelectorWithInfo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucDataSelectorWithInfo.AutoScrollMargin")));
			this.ucDataSelectorWithInfo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucDataSelectorWithInfo.AutoScrollMinSize")));
			this.ucDataSelectorWithInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucDataSelectorWithInfo.BackgroundImage")));
			this.ucDataSelectorWithInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucDataSelectorWithInfo.Dock")));
			this.ucDataSelectorWithInfo.Enabled = ((bool)(resources.GetObject("ucDataSelectorWithInfo.Enabled")));
			this.ucDataSelectorWithInfo.Font = ((System.Drawing.Font)(resources.GetObject("ucDataSelectorWithInfo.Font")));
			this.ucDataSelectorWithInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucDataSelectorWithInfo.ImeMode")));
			this.ucDataSelectorWithInfo.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.NotSelectGroup;
			this.ucDataSelectorWithInfo.Location = ((System.Drawing.Point)(resources.GetObject("ucDataSelectorWithInfo.Location")));
			this.ucDataSelectorWithInfo.Name = "ucDataSelectorWithInfo";
			this.ucDataSelectorWithInfo.OrderRow = null;
			this.ucDataSelectorWithInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucDataSelectorWithInfo.RightToLeft")));
			this.ucDataSelectorWithInfo.Row = null;
			this.ucDataSelectorWithInfo.Size = ((System.Drawing.Size)(resources.GetObject("ucDataSelectorWithInfo.Size")));
			this.ucDataSelectorWithInfo.TabIndex = ((int)(resources.GetObject("ucDataSelectorWithInfo.TabIndex")));
			this.ucDataSelectorWithInfo.Visible = ((bool)(resources.GetObject("ucDataSelectorWithInfo.Visible")));
			this.ucDataSelectorWithInfo.InputValueChanged += new System.EventHandler(this.ucDataSelectorWithInfo_InputValueChanged);
			// 
			// ActionDataDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.ucDataSelectorWithInfo);
			this.Controls.Add(this.ucCircleLabel);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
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
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ActionDataDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion
		
		private void ucDataSelectorWithInfo_InputValueChanged(object sender, EventArgs e)
		{
			// Next stays disabled until the selector input is valid.
			btnNext.Enabled = ucDataSelectorWithInfo.IsValidate;
		}
		/// <summary>
		/// 表示アクション
		/// </summary>
		public System.Data.DataRow Row
		{
			// Replacing the row does not rebind by itself; ResumeBinding requests rebinding only
			// when the new row is non-null and attached to a table.
			set
			{
				m_db.Row = value;
				ResumeBinding();
			}
			get
			{
				return m_db.Row;
			}
		}
		/// <summary>
		/// データ
		/// </summary>
		public System.Data.DataRow OrderRow
		{
			// Passes straight through to the inner selector's OrderRow, not to the wrapper
			// control's OrderRow that InitializeComponent sets to null.
			set
			{
				ucDataSelectorWithInfo.Selector.OrderRow = value;
			}
			get
			{
				return  ucDataSelectorWithInfo.Selector.OrderRow;
			}
		}
		/// <summary>
		/// 機種実行
		/// </summary>
		public System.Data.DataRow CommandRow
		{
			set
			{
				ucDataSelectorWithInfo.Row = value;
				// Next follows the selector's validity as soon as a new row is assigned, not only
				// after the user edits.
				btnNext.Enabled = ucDataSelectorWithInfo.IsValidate;
			}
			get
			{
				return ucDataSelectorWithInfo.Row;
			}
		}

		/// <summary>
		/// Exposes the wrapper's inner selector, the same object that OrderRow reads and writes.
		/// </summary>
		public Controls.DataSelectorEX Selector
		{
			get
			{
				return ucDataSelectorWithInfo.Selector;
			}
		}
		/// <summary>
		/// Called by the Row setter on each assignment and also public; it hands the whole form to
		/// ControlManager.ResumeBinding rather than rebinding the two labels itself.
		/// </summary>
		public void ResumeBinding()
		{
			// A null or detached row cannot be bound, so binding is resumed only for a row that is
			// in a table.
			if (m_db.Row!=null && m_db.Row.RowState != System.Data.DataRowState.Detached)
			{
				ObsaTia.Class.ControlManager.ResumeBinding(this);
			}
		}

        /// <summary>
        /// The title and the two caption labels use class-prefixed keys built by GetLocalString,
        /// while the button captions use shared keys from APSTEnv.SMK.
        /// </summary>
        private void InitializeString()
        {
            this.Text = this.GetLocalString("Text");
            this.lblActionType.Text = this.GetLocalString("lblActionType.Text");
            this.lblActionName.Text = this.GetLocalString("lblActionName.Text");

            this.btnBack.Text = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.btnBack_Text);
            this.btnNext.Text = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.btnNext_Text);
            this.btnCancel.Text = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.btnCancel_Text);
        }

        private string GetLocalString(string keyword)
        {
            // Keys are prefixed with the full class name, e.g. "Text" becomes
            // "DradeVia.Action.ActionDataDialog.Text".
            return ObsaTia.Class.StringManager.GetString(
                "DradeVia.Action.ActionDataDialog." + keyword);
        }

        /// <summary>
        /// Called once from the constructor; calling it again would add a second Text binding to
        /// each label, which WinForms rejects with an exception.
        /// </summary>
        private void InitializeDataBindings()
        {
            //------------------------
            // Action
            //------------------------
            this.lblActionTypeValue.DataBindings.Add("Text", this.m_db, "ActionContents");
            // Both labels are bound to m_db, so they update whenever Row is replaced and
            // ResumeBinding runs.
            this.lblActionNameValue.DataBindings.Add("Text", this.m_db, "ActionName");
        }

        /// <summary>
        /// This click-time check goes through ErrorCheckAndFocus with APSTEnv.SMK.DataForward and
        /// true, and only its false result keeps the dialog open, whatever IsValidate reported
        /// earlier.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            if (ucDataSelectorWithInfo.ErrorCheckAndFocus(APSTEnv.SMK.DataForward, true) == false)
            {
                // Next has DialogResult.Yes set on the button, so a click would close the form;
                // resetting to None keeps the dialog open when the selector reports an error.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            // Set again explicitly so the dialog closes with Yes once the check passes.
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }
	}
}
