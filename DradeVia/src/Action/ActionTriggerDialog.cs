/*
 * Shows one action's type and name in two value labels and hosts a trigger selector for an order
 * row, with Back, Next and Cancel buttons. The constructor builds the controls, sets their text
 * and binds the value labels to m_db. A caller then sets Row, which resumes those bindings, and
 * OrderRow, which goes to the selector. The selector's events drive everything else: selection
 * changes toggle Next, added and edited triggers are re-raised to this form's subscribers, and an
 * added trigger or a finished trigger dialog starts a pack of NPJTables.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace DradeVia.Action
{
	public class ActionTriggerDialog : System.Windows.Forms.Form, ObsaTia.Interface.IControlBind
	{
		/// <summary>
		/// Holds the action row the dialog shows. It is created once with the form and both value
		/// labels bind to this same object, so changing its Row is all it takes to show another
		/// action.
		/// </summary>
		private ObsaTia.Class.T_ActionList m_db = new ObsaTia.Class.T_ActionList();

		private ObsaTia.Controls.ArrowLabel ucArrowLabel;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Private stores behind the public TriggerAdded and TriggerEdited events. The selector
		/// handlers below raise them with the selector's arguments, and the null check skips
		/// raising when nothing has subscribed.
		/// </summary>
		private event EventHandler TriggerAddedEvent;
		public  event EventHandler TriggerAdded
		{
			add    { TriggerAddedEvent += value; }
			remove { TriggerAddedEvent -= value; }
		}
		private event EventHandler TriggerEditedEvent;
		public  event EventHandler TriggerEdited
		{
			add    { TriggerEditedEvent += value; }
			remove { TriggerEditedEvent -= value; }
		}
		private System.Windows.Forms.Label lblActionType;
		private System.Windows.Forms.Label lblActionTypeValue;
		private System.Windows.Forms.Label lblActionName;
		private System.Windows.Forms.Label lblActionNameValue;
		private System.Windows.Forms.Label lblDataNode;
		private System.Windows.Forms.Label lblExecNode;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnCancel;
		private ObsaTia.Controls.CircleLabel ucCircleLabel;
		private DradeVia.Action.Controls.TriggerSelectorWithInfo ucTriggerSelectorWithInfo;

		public ActionTriggerDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			InitializeString();
			// Bindings are added after the designer creates the labels; the bound member is the
			// m_db field, which stays the same object when Row changes.
			InitializeDataBindings();
		}

		public DataRow Row
		{
			get { return m_db.Row; }
			set
			{
				// The row is stored before binding resumes so the labels read the new row's
				// ActionContents and ActionName.
				m_db.Row = value;
				ResumeBinding();
			}
		}
		/// <summary>
		/// Passes straight through to the selector, which holds the order row. The dialog keeps no
		/// copy, and the selector starts with no row until a caller sets one.
		/// </summary>
		public DataRow OrderRow
		{
			get { return ucTriggerSelectorWithInfo.Row; }
			set { ucTriggerSelectorWithInfo.Row = value; }
		}
		public bool CanBack
		{
			// Hiding Back is how a caller removes that step; the button stays enabled.
			get { return btnBack.Visible; }
			set { btnBack.Visible = value; }
		}
		public void ResumeBinding()
		{
			// Binding resumes only for a row that is set and still attached to a table; a null or
			// detached row leaves the labels unbound.
			if( ( m_db.Row                 != null ) &&
				( m_db.Row.RowState        != DataRowState.Detached ) )
			{
				ObsaTia.Class.ControlManager.ResumeBinding( this );
			}
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Label bindings are cleared on every call, even when disposing is false, so they stop
			// reading from m_db.
			if(this.lblActionTypeValue != null) { this.lblActionTypeValue.DataBindings.Clear(); }
			if(this.lblActionNameValue != null) { this.lblActionNameValue.DataBindings.Clear(); }
			if( disposing )
			{
				if(components != null)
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
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ActionTriggerDialog));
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
			this.ucTriggerSelectorWithInfo = new DradeVia.Action.Controls.TriggerSelectorWithInfo();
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
			// ucTriggerSelectorWithInfo
			// 
			this.ucTriggerSelectorWithInfo.AccessibleDescription = resources.GetString("ucTriggerSelectorWithInfo.AccessibleDescription");
			this.ucTriggerSelectorWithInfo.AccessibleName = resources.GetString("ucTriggerSelectorWithInfo.AccessibleName");
			this.ucTriggerSelectorWithInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucTriggerSelectorWithInfo.Anchor")));
			this.ucTriggerSelectorWithInfo.AutoScroll = ((bool)(resources.GetObject("ucTriggerSelectorWithInfo.AutoScroll")));
			this.ucTriggerSelectorWithInfo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucTriggerSelectorWithInfo.AutoScrollMargin")));
			this.ucTriggerSelectorWithInfo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucTriggerSelectorWithInfo.AutoScrollMinSize")));
			this.ucTriggerSelectorWithInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucTriggerSelectorWithInfo.BackgroundImage")));
			this.ucTriggerSelectorWithInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucTriggerSelectorWithInfo.Dock")));
			this.ucTriggerSelectorWithInfo.Enabled = ((bool)(resources.GetObject("ucTriggerSelectorWithInfo.Enabled")));
			this.ucTriggerSelectorWithInfo.Font = ((System.Drawing.Font)(resources.GetObject("ucTriggerSelectorWithInfo.Font")));
			this.ucTriggerSelectorWithInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucTriggerSelectorWithInfo.ImeMode")));
			this.ucTriggerSelectorWithInfo.Location = ((System.Drawing.Point)(resources.GetObject("ucTriggerSelectorWithInfo.Location")));
			this.ucTriggerSelectorWithInfo.Name = "ucTriggerSelectorWithInfo";
			this.ucTriggerSelectorWithInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucTriggerSelectorWithInfo.RightToLeft")));
			this.ucTriggerSelectorWithInfo.Row = null;
			this.ucTriggerSelectorWithInfo.Size = ((System.Drawing.Size)(resources.GetObject("ucTriggerSelectorWithInfo.Size")));
			this.ucTriggerSelectorWithInfo.TabIndex = ((int)(resources.GetObject("ucTriggerSelectorWithInfo.TabIndex")));
			this.ucTriggerSelectorWithInfo.Visible = ((bool)(resources.GetObject("ucTriggerSelectorWithInfo.Visible")));
			this.ucTriggerSelectorWithInfo.TriggerSelectChanged += new System.EventHandler(this.ucTriggerSelectorWithInfo_TriggerSelectChanged);
			this.ucTriggerSelectorWithInfo.TriggerAdded += new System.EventHandler(this.ucTriggerSelectorWithInfo_TriggerAdded);
			this.ucTriggerSelectorWithInfo.TriggerEdited += new System.EventHandler(this.ucTriggerSelectorWithInfo_TriggerEdited);
			this.ucTriggerSelectorWithInfo.TriggerDialogOKFinished += new System.EventHandler(this.ucTriggerSelectorWithInfo_TriggerDialogOKFinished);
			// 
			// ActionTriggerDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.ucTriggerSelectorWithInfo);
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
			this.Name = "ActionTriggerDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion
		#region 画面イベント
		private void ucTriggerSelectorWithInfo_TriggerSelectChanged(object sender, System.EventArgs e)
		{
			// Next follows the selector's validity on every selection change. Back returns
			// DialogResult.No and Next returns Yes, so callers tell them apart by result.
			btnNext.Enabled = ucTriggerSelectorWithInfo.Selector.IsValidate;
		}
		private void ucTriggerSelectorWithInfo_TriggerAdded(object sender, System.EventArgs e)
		{
			// The selector control is passed as sender, not this dialog. Subscribers run before
			// the store is packed.
			if( TriggerAddedEvent != null ) { TriggerAddedEvent( sender, e ); }
			// An edit alone does not pack; only an added trigger or a finished trigger dialog
			// starts PackStart.
			ObsaTia.Class.TableManager.NPJTables.PackStart();
		}
		private void ucTriggerSelectorWithInfo_TriggerEdited(object sender, System.EventArgs e)
		{
			if( TriggerEditedEvent != null ) { TriggerEditedEvent( sender, e ); }
		}
		#endregion
		#region 文言設定処理
		/// <summary>
		/// Runs after InitializeComponent, so these texts replace the text loaded from resources.
		/// The title and the two captions use keys under this dialog's name, and the three buttons
		/// use shared keys.
		/// </summary>
		private void InitializeString()
		{
			this.Text                  = GetLocalString("Text");
			lblActionType.Text         = GetLocalString("lblActionType.Text");
			lblActionName.Text         = GetLocalString("lblActionName.Text");

			btnBack.Text = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.btnBack_Text);
			btnNext.Text = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.btnNext_Text);
			btnCancel.Text = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.btnCancel_Text);
		}
		private string GetLocalString( string keyword )
		{
			// Keys are prefixed with this type's full name, so "Text" looks up
			// "DradeVia.Action.ActionTriggerDialog.Text".
			return ObsaTia.Class.StringManager.GetString( "DradeVia.Action.ActionTriggerDialog." + keyword );
		}
		#endregion
		#region データバインド処理
		/// <summary>
		/// Must run only once per form, because WinForms rejects a second binding to the same Text
		/// property. Dispose is where these bindings are cleared.
		/// </summary>
		private void InitializeDataBindings()
		{
			lblActionTypeValue.DataBindings.Add("Text", m_db, "ActionContents" );
			lblActionNameValue.DataBindings.Add("Text", m_db, "ActionName" );
		}
		#endregion
		#region 画面イベント
		/// <summary>
		/// Finishing the selector's trigger dialog with OK starts the same pack as an added
		/// trigger, but it raises no event to this form's subscribers.
		/// </summary>
		private void ucTriggerSelectorWithInfo_TriggerDialogOKFinished(object sender, System.EventArgs e)
		{
			ObsaTia.Class.TableManager.NPJTables.PackStart();
		}
		#endregion
	}
}
