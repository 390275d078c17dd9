#region File explanation
/* シーケンス参照 */
#endregion

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using ObsaTia;
using ObsaTia.Class;

namespace DradeVia.Action
{
	/// <summary>
	/// SequenceView の概要の説明です。
	/// </summary>
	public class SequenceView : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// TriggerName 変更時イベントです。
		/// </summary>
		public event TriggerEventHandler TriggerNameChanged;

		/// <summary>
		/// TriggerName 選択変更時イベントです。
		/// </summary>
		public event TriggerEventHandler TriggerSelectChanged;

		/// <summary>
		/// Trigger 修正時イベントです。
		/// </summary>
		public event System.EventHandler TriggerEdited;

		private System.Windows.Forms.Label lblBack;
		private System.Windows.Forms.Label lblFinishTitle;
		private System.Windows.Forms.Label lblFinish;
		private System.Windows.Forms.Label lblResultTitle;
		private System.Windows.Forms.Label lblResult;
		private System.Windows.Forms.Label lblErrorTitle;
		private System.Windows.Forms.Label lblError;
		private System.Windows.Forms.Label lblIPTitle;
		private System.Windows.Forms.Label lblIP;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnExpand;
		private System.Windows.Forms.ListView lvSequence;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chSource;
		private System.Windows.Forms.ColumnHeader chArrow;
		private System.Windows.Forms.ColumnHeader chRecieve;
		private System.Windows.Forms.ColumnHeader chNotice;
		private ObsaTia.Controls.TiltArrowLabel ucTiltArrowOne;
		private ObsaTia.Controls.TiltArrowLabel ucTiltArrowTwo;
		private System.Windows.Forms.Label lblInfo;
		private DradeVia.Action.Controls.TriggerSelector ucTriggerSelector;
		private System.Windows.Forms.ToolTip tt;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// This is the row index in the trigger table of the trigger shown by the selector, or -1
		/// when no row matches. The select handler sets it, and DisplayTextSet reads it.
		/// </summary>
		private int m_iCurrent = -1;

		public SequenceView()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// InitializeString must run before InitializeControls. It sets btnExpand to the
			// "Minus" caption, which MakeListViewItems reads to choose the expanded view, and
			// InitializeControls may build the list straight away.
			InitializeString();
			InitializeControls();
			// This runs after InitializeComponent, so the StringManager tool tips for btnUp and
			// btnDown replace the ones loaded from the resource file.
			InitializeToolTips();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// tt was created with components as its container, so disposing components also
			// disposes the tool tip. The child controls are handled by base.Dispose.
			if(disposing)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SequenceView));
			this.lblBack = new System.Windows.Forms.Label();
			this.ucTriggerSelector = new DradeVia.Action.Controls.TriggerSelector();
			this.lblFinishTitle = new System.Windows.Forms.Label();
			this.lblFinish = new System.Windows.Forms.Label();
			this.lblResultTitle = new System.Windows.Forms.Label();
			this.lblResult = new System.Windows.Forms.Label();
			this.lblErrorTitle = new System.Windows.Forms.Label();
			this.lblError = new System.Windows.Forms.Label();
			this.lblIPTitle = new System.Windows.Forms.Label();
			this.lblIP = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnExpand = new System.Windows.Forms.Button();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lvSequence = new System.Windows.Forms.ListView();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.chSource = new System.Windows.Forms.ColumnHeader();
			this.chArrow = new System.Windows.Forms.ColumnHeader();
			this.chRecieve = new System.Windows.Forms.ColumnHeader();
			this.chNotice = new System.Windows.Forms.ColumnHeader();
			this.ucTiltArrowOne = new ObsaTia.Controls.TiltArrowLabel();
			this.ucTiltArrowTwo = new ObsaTia.Controls.TiltArrowLabel();
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// lblBack
			// 
			this.lblBack.AccessibleDescription = resources.GetString("lblBack.AccessibleDescription");
			this.lblBack.AccessibleName = resources.GetString("lblBack.AccessibleName");
			this.lblBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBack.Anchor")));
			this.lblBack.AutoSize = ((bool)(resources.GetObject("lblBack.AutoSize")));
			this.lblBack.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBack.Dock")));
			this.lblBack.Enabled = ((bool)(resources.GetObject("lblBack.Enabled")));
			this.lblBack.Font = ((System.Drawing.Font)(resources.GetObject("lblBack.Font")));
			this.lblBack.Image = ((System.Drawing.Image)(resources.GetObject("lblBack.Image")));
			this.lblBack.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBack.ImageAlign")));
			this.lblBack.ImageIndex = ((int)(resources.GetObject("lblBack.ImageIndex")));
			this.lblBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBack.ImeMode")));
			this.lblBack.Location = ((System.Drawing.Point)(resources.GetObject("lblBack.Location")));
			this.lblBack.Name = "lblBack";
			this.lblBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBack.RightToLeft")));
			this.lblBack.Size = ((System.Drawing.Size)(resources.GetObject("lblBack.Size")));
			this.lblBack.TabIndex = ((int)(resources.GetObject("lblBack.TabIndex")));
			this.lblBack.Text = resources.GetString("lblBack.Text");
			this.lblBack.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBack.TextAlign")));
			this.tt.SetToolTip(this.lblBack, resources.GetString("lblBack.ToolTip"));
			this.lblBack.Visible = ((bool)(resources.GetObject("lblBack.Visible")));
			// 
			// ucTriggerSelector
			// 
			this.ucTriggerSelector.AccessibleDescription = resources.GetString("ucTriggerSelector.AccessibleDescription");
			this.ucTriggerSelector.AccessibleName = resources.GetString("ucTriggerSelector.AccessibleName");
			this.ucTriggerSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucTriggerSelector.Anchor")));
			this.ucTriggerSelector.AutoScroll = ((bool)(resources.GetObject("ucTriggerSelector.AutoScroll")));
			this.ucTriggerSelector.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucTriggerSelector.AutoScrollMargin")));
			this.ucTriggerSelector.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucTriggerSelector.AutoScrollMinSize")));
			this.ucTriggerSelector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucTriggerSelector.BackgroundImage")));
			this.ucTriggerSelector.CanAdd = false;
			this.ucTriggerSelector.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucTriggerSelector.Dock")));
			this.ucTriggerSelector.Enabled = ((bool)(resources.GetObject("ucTriggerSelector.Enabled")));
			this.ucTriggerSelector.Font = ((System.Drawing.Font)(resources.GetObject("ucTriggerSelector.Font")));
			this.ucTriggerSelector.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucTriggerSelector.ImeMode")));
			this.ucTriggerSelector.IsBind = false;
			this.ucTriggerSelector.Location = ((System.Drawing.Point)(resources.GetObject("ucTriggerSelector.Location")));
			this.ucTriggerSelector.Name = "ucTriggerSelector";
			this.ucTriggerSelector.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucTriggerSelector.RightToLeft")));
			this.ucTriggerSelector.Row = null;
			this.ucTriggerSelector.Size = ((System.Drawing.Size)(resources.GetObject("ucTriggerSelector.Size")));
			this.ucTriggerSelector.TabIndex = ((int)(resources.GetObject("ucTriggerSelector.TabIndex")));
			this.tt.SetToolTip(this.ucTriggerSelector, resources.GetString("ucTriggerSelector.ToolTip"));
			this.ucTriggerSelector.TriggerID = -1;
			this.ucTriggerSelector.Visible = ((bool)(resources.GetObject("ucTriggerSelector.Visible")));
			this.ucTriggerSelector.TriggerSelectChanged += new System.EventHandler(this.ucTriggerSelector_TriggerSelectChanged);
			this.ucTriggerSelector.TriggerEdited += new System.EventHandler(this.ucTriggerSelector_TriggerEdited);
			// 
			// lblFinishTitle
			// 
			this.lblFinishTitle.AccessibleDescription = resources.GetString("lblFinishTitle.AccessibleDescription");
			this.lblFinishTitle.AccessibleName = resources.GetString("lblFinishTitle.AccessibleName");
			this.lblFinishTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFinishTitle.Anchor")));
			this.lblFinishTitle.AutoSize = ((bool)(resources.GetObject("lblFinishTitle.AutoSize")));
			this.lblFinishTitle.BackColor = System.Drawing.SystemColors.Window;
			this.lblFinishTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFinishTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFinishTitle.Dock")));
			this.lblFinishTitle.Enabled = ((bool)(resources.GetObject("lblFinishTitle.Enabled")));
			this.lblFinishTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblFinishTitle.Font")));
			this.lblFinishTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblFinishTitle.Image")));
			this.lblFinishTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFinishTitle.ImageAlign")));
			this.lblFinishTitle.ImageIndex = ((int)(resources.GetObject("lblFinishTitle.ImageIndex")));
			this.lblFinishTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFinishTitle.ImeMode")));
			this.lblFinishTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblFinishTitle.Location")));
			this.lblFinishTitle.Name = "lblFinishTitle";
			this.lblFinishTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFinishTitle.RightToLeft")));
			this.lblFinishTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblFinishTitle.Size")));
			this.lblFinishTitle.TabIndex = ((int)(resources.GetObject("lblFinishTitle.TabIndex")));
			this.lblFinishTitle.Text = resources.GetString("lblFinishTitle.Text");
			this.lblFinishTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFinishTitle.TextAlign")));
			this.tt.SetToolTip(this.lblFinishTitle, resources.GetString("lblFinishTitle.ToolTip"));
			this.lblFinishTitle.Visible = ((bool)(resources.GetObject("lblFinishTitle.Visible")));
			// 
			// lblFinish
			// 
			this.lblFinish.AccessibleDescription = resources.GetString("lblFinish.AccessibleDescription");
			this.lblFinish.AccessibleName = resources.GetString("lblFinish.AccessibleName");
			this.lblFinish.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFinish.Anchor")));
			this.lblFinish.AutoSize = ((bool)(resources.GetObject("lblFinish.AutoSize")));
			this.lblFinish.BackColor = System.Drawing.SystemColors.Window;
			this.lblFinish.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFinish.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFinish.Dock")));
			this.lblFinish.Enabled = ((bool)(resources.GetObject("lblFinish.Enabled")));
			this.lblFinish.Font = ((System.Drawing.Font)(resources.GetObject("lblFinish.Font")));
			this.lblFinish.Image = ((System.Drawing.Image)(resources.GetObject("lblFinish.Image")));
			this.lblFinish.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFinish.ImageAlign")));
			this.lblFinish.ImageIndex = ((int)(resources.GetObject("lblFinish.ImageIndex")));
			this.lblFinish.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFinish.ImeMode")));
			this.lblFinish.Location = ((System.Drawing.Point)(resources.GetObject("lblFinish.Location")));
			this.lblFinish.Name = "lblFinish";
			this.lblFinish.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFinish.RightToLeft")));
			this.lblFinish.Size = ((System.Drawing.Size)(resources.GetObject("lblFinish.Size")));
			this.lblFinish.TabIndex = ((int)(resources.GetObject("lblFinish.TabIndex")));
			this.lblFinish.Text = resources.GetString("lblFinish.Text");
			this.lblFinish.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFinish.TextAlign")));
			this.tt.SetToolTip(this.lblFinish, resources.GetString("lblFinish.ToolTip"));
			this.lblFinish.Visible = ((bool)(resources.GetObject("lblFinish.Visible")));
			// 
			// lblResultTitle
			// 
			this.lblResultTitle.AccessibleDescription = resources.GetString("lblResultTitle.AccessibleDescription");
			this.lblResultTitle.AccessibleName = resources.GetString("lblResultTitle.AccessibleName");
			this.lblResultTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblResultTitle.Anchor")));
			this.lblResultTitle.AutoSize = ((bool)(resources.GetObject("lblResultTitle.AutoSize")));
			this.lblResultTitle.BackColor = System.Drawing.SystemColors.Window;
			this.lblResultTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblResultTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblResultTitle.Dock")));
			this.lblResultTitle.Enabled = ((bool)(resources.GetObject("lblResultTitle.Enabled")));
			this.lblResultTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblResultTitle.Font")));
			this.lblResultTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblResultTitle.Image")));
			this.lblResultTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblResultTitle.ImageAlign")));
			this.lblResultTitle.ImageIndex = ((int)(resources.GetObject("lblResultTitle.ImageIndex")));
			this.lblResultTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblResultTitle.ImeMode")));
			this.lblResultTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblResultTitle.Location")));
			this.lblResultTitle.Name = "lblResultTitle";
			this.lblResultTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblResultTitle.RightToLeft")));
			this.lblResultTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblResultTitle.Size")));
			this.lblResultTitle.TabIndex = ((int)(resources.GetObject("lblResultTitle.TabIndex")));
			this.lblResultTitle.Text = resources.GetString("lblResultTitle.Text");
			this.lblResultTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblResultTitle.TextAlign")));
			this.tt.SetToolTip(this.lblResultTitle, resources.GetString("lblResultTitle.ToolTip"));
			this.lblResultTitle.Visible = ((bool)(resources.GetObject("lblResultTitle.Visible")));
			// 
			// lblResult
			// 
			this.lblResult.AccessibleDescription = resources.GetString("lblResult.AccessibleDescription");
			this.lblResult.AccessibleName = resources.GetString("lblResult.AccessibleName");
			this.lblResult.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblResult.Anchor")));
			this.lblResult.AutoSize = ((bool)(resources.GetObject("lblResult.AutoSize")));
			this.lblResult.BackColor = System.Drawing.SystemColors.Window;
			this.lblResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblResult.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblResult.Dock")));
			this.lblResult.Enabled = ((bool)(resources.GetObject("lblResult.Enabled")));
			this.lblResult.Font = ((System.Drawing.Font)(resources.GetObject("lblResult.Font")));
			this.lblResult.Image = ((System.Drawing.Image)(resources.GetObject("lblResult.Image")));
			this.lblResult.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblResult.ImageAlign")));
			this.lblResult.ImageIndex = ((int)(resources.GetObject("lblResult.ImageIndex")));
			this.lblResult.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblResult.ImeMode")));
			this.lblResult.Location = ((System.Drawing.Point)(resources.GetObject("lblResult.Location")));
			this.lblResult.Name = "lblResult";
			this.lblResult.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblResult.RightToLeft")));
			this.lblResult.Size = ((System.Drawing.Size)(resources.GetObject("lblResult.Size")));
			this.lblResult.TabIndex = ((int)(resources.GetObject("lblResult.TabIndex")));
			this.lblResult.Text = resources.GetString("lblResult.Text");
			this.lblResult.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblResult.TextAlign")));
			this.tt.SetToolTip(this.lblResult, resources.GetString("lblResult.ToolTip"));
			this.lblResult.Visible = ((bool)(resources.GetObject("lblResult.Visible")));
			// 
			// lblErrorTitle
			// 
			this.lblErrorTitle.AccessibleDescription = resources.GetString("lblErrorTitle.AccessibleDescription");
			this.lblErrorTitle.AccessibleName = resources.GetString("lblErrorTitle.AccessibleName");
			this.lblErrorTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblErrorTitle.Anchor")));
			this.lblErrorTitle.AutoSize = ((bool)(resources.GetObject("lblErrorTitle.AutoSize")));
			this.lblErrorTitle.BackColor = System.Drawing.SystemColors.Window;
			this.lblErrorTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblErrorTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblErrorTitle.Dock")));
			this.lblErrorTitle.Enabled = ((bool)(resources.GetObject("lblErrorTitle.Enabled")));
			this.lblErrorTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblErrorTitle.Font")));
			this.lblErrorTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblErrorTitle.Image")));
			this.lblErrorTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblErrorTitle.ImageAlign")));
			this.lblErrorTitle.ImageIndex = ((int)(resources.GetObject("lblErrorTitle.ImageIndex")));
			this.lblErrorTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblErrorTitle.ImeMode")));
			this.lblErrorTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblErrorTitle.Location")));
			this.lblErrorTitle.Name = "lblErrorTitle";
			this.lblErrorTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblErrorTitle.RightToLeft")));
			this.lblErrorTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblErrorTitle.Size")));
			this.lblErrorTitle.TabIndex = ((int)(resources.GetObject("lblErrorTitle.TabIndex")));
			this.lblErrorTitle.Text = resources.GetString("lblErrorTitle.Text");
			this.lblErrorTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblErrorTitle.TextAlign")));
			this.tt.SetToolTip(this.lblErrorTitle, resources.GetString("lblErrorTitle.ToolTip"));
			this.lblErrorTitle.Visible = ((bool)(resources.GetObject("lblErrorTitle.Visible")));
			// 
			// lblError
			// 
			this.lblError.AccessibleDescription = resources.GetString("lblError.AccessibleDescription");
			this.lblError.AccessibleName = resources.GetString("lblError.AccessibleName");
			this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblError.Anchor")));
			this.lblError.AutoSize = ((bool)(resources.GetObject("lblError.AutoSize")));
			this.lblError.BackColor = System.Drawing.SystemColors.Window;
			this.lblError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblError.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblError.Dock")));
			this.lblError.Enabled = ((bool)(resources.GetObject("lblError.Enabled")));
			this.lblError.Font = ((System.Drawing.Font)(resources.GetObject("lblError.Font")));
			this.lblError.Image = ((System.Drawing.Image)(resources.GetObject("lblError.Image")));
			this.lblError.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblError.ImageAlign")));
			this.lblError.ImageIndex = ((int)(resources.GetObject("lblError.ImageIndex")));
			this.lblError.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblError.ImeMode")));
			this.lblError.Location = ((System.Drawing.Point)(resources.GetObject("lblError.Location")));
			this.lblError.Name = "lblError";
			this.lblError.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblError.RightToLeft")));
			this.lblError.Size = ((System.Drawing.Size)(resources.GetObject("lblError.Size")));
			this.lblError.TabIndex = ((int)(resources.GetObject("lblError.TabIndex")));
			this.lblError.Text = resources.GetString("lblError.Text");
			this.lblError.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblError.TextAlign")));
			this.tt.SetToolTip(this.lblError, resources.GetString("lblError.ToolTip"));
			this.lblError.Visible = ((bool)(resources.GetObject("lblError.Visible")));
			// 
			// lblIPTitle
			// 
			this.lblIPTitle.AccessibleDescription = resources.GetString("lblIPTitle.AccessibleDescription");
			this.lblIPTitle.AccessibleName = resources.GetString("lblIPTitle.AccessibleName");
			this.lblIPTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblIPTitle.Anchor")));
			this.lblIPTitle.AutoSize = ((bool)(resources.GetObject("lblIPTitle.AutoSize")));
			this.lblIPTitle.BackColor = System.Drawing.SystemColors.Window;
			this.lblIPTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblIPTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblIPTitle.Dock")));
			this.lblIPTitle.Enabled = ((bool)(resources.GetObject("lblIPTitle.Enabled")));
			this.lblIPTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblIPTitle.Font")));
			this.lblIPTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblIPTitle.Image")));
			this.lblIPTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblIPTitle.ImageAlign")));
			this.lblIPTitle.ImageIndex = ((int)(resources.GetObject("lblIPTitle.ImageIndex")));
			this.lblIPTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblIPTitle.ImeMode")));
			this.lblIPTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblIPTitle.Location")));
			this.lblIPTitle.Name = "lblIPTitle";
			this.lblIPTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblIPTitle.RightToLeft")));
			this.lblIPTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblIPTitle.Size")));
			this.lblIPTitle.TabIndex = ((int)(resources.GetObject("lblIPTitle.TabIndex")));
			this.lblIPTitle.Text = resources.GetString("lblIPTitle.Text");
			this.lblIPTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblIPTitle.TextAlign")));
			this.tt.SetToolTip(this.lblIPTitle, resources.GetString("lblIPTitle.ToolTip"));
			this.lblIPTitle.Visible = ((bool)(resources.GetObject("lblIPTitle.Visible")));
			// 
			// lblIP
			// 
			this.lblIP.AccessibleDescription = resources.GetString("lblIP.AccessibleDescription");
			this.lblIP.AccessibleName = resources.GetString("lblIP.AccessibleName");
			this.lblIP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblIP.Anchor")));
			this.lblIP.AutoSize = ((bool)(resources.GetObject("lblIP.AutoSize")));
			this.lblIP.BackColor = System.Drawing.SystemColors.Window;
			this.lblIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblIP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblIP.Dock")));
			this.lblIP.Enabled = ((bool)(resources.GetObject("lblIP.Enabled")));
			this.lblIP.Font = ((System.Drawing.Font)(resources.GetObject("lblIP.Font")));
			this.lblIP.Image = ((System.Drawing.Image)(resources.GetObject("lblIP.Image")));
			this.lblIP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblIP.ImageAlign")));
			this.lblIP.ImageIndex = ((int)(resources.GetObject("lblIP.ImageIndex")));
			this.lblIP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblIP.ImeMode")));
			this.lblIP.Location = ((System.Drawing.Point)(resources.GetObject("lblIP.Location")));
			this.lblIP.Name = "lblIP";
			this.lblIP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblIP.RightToLeft")));
			this.lblIP.Size = ((System.Drawing.Size)(resources.GetObject("lblIP.Size")));
			this.lblIP.TabIndex = ((int)(resources.GetObject("lblIP.TabIndex")));
			this.lblIP.Text = resources.GetString("lblIP.Text");
			this.lblIP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblIP.TextAlign")));
			this.tt.SetToolTip(this.lblIP, resources.GetString("lblIP.ToolTip"));
			this.lblIP.Visible = ((bool)(resources.GetObject("lblIP.Visible")));
			// 
			// lblTitle
			// 
			this.lblTitle.AccessibleDescription = resources.GetString("lblTitle.AccessibleDescription");
			this.lblTitle.AccessibleName = resources.GetString("lblTitle.AccessibleName");
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTitle.Anchor")));
			this.lblTitle.AutoSize = ((bool)(resources.GetObject("lblTitle.AutoSize")));
			this.lblTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTitle.Dock")));
			this.lblTitle.Enabled = ((bool)(resources.GetObject("lblTitle.Enabled")));
			this.lblTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblTitle.Font")));
			this.lblTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblTitle.Image")));
			this.lblTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.ImageAlign")));
			this.lblTitle.ImageIndex = ((int)(resources.GetObject("lblTitle.ImageIndex")));
			this.lblTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTitle.ImeMode")));
			this.lblTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblTitle.Location")));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTitle.RightToLeft")));
			this.lblTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblTitle.Size")));
			this.lblTitle.TabIndex = ((int)(resources.GetObject("lblTitle.TabIndex")));
			this.lblTitle.Text = resources.GetString("lblTitle.Text");
			this.lblTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.TextAlign")));
			this.tt.SetToolTip(this.lblTitle, resources.GetString("lblTitle.ToolTip"));
			this.lblTitle.Visible = ((bool)(resources.GetObject("lblTitle.Visible")));
			// 
			// btnUp
			// 
			this.btnUp.AccessibleDescription = resources.GetString("btnUp.AccessibleDescription");
			this.btnUp.AccessibleName = resources.GetString("btnUp.AccessibleName");
			this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnUp.Anchor")));
			this.btnUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp.BackgroundImage")));
			this.btnUp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnUp.Dock")));
			this.btnUp.Enabled = ((bool)(resources.GetObject("btnUp.Enabled")));
			this.btnUp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnUp.FlatStyle")));
			this.btnUp.Font = ((System.Drawing.Font)(resources.GetObject("btnUp.Font")));
			this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
			this.btnUp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUp.ImageAlign")));
			this.btnUp.ImageIndex = ((int)(resources.GetObject("btnUp.ImageIndex")));
			this.btnUp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnUp.ImeMode")));
			this.btnUp.Location = ((System.Drawing.Point)(resources.GetObject("btnUp.Location")));
			this.btnUp.Name = "btnUp";
			this.btnUp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnUp.RightToLeft")));
			this.btnUp.Size = ((System.Drawing.Size)(resources.GetObject("btnUp.Size")));
			this.btnUp.TabIndex = ((int)(resources.GetObject("btnUp.TabIndex")));
			this.btnUp.Text = resources.GetString("btnUp.Text");
			this.btnUp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUp.TextAlign")));
			this.tt.SetToolTip(this.btnUp, resources.GetString("btnUp.ToolTip"));
			this.btnUp.Visible = ((bool)(resources.GetObject("btnUp.Visible")));
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			this.btnDown.AccessibleDescription = resources.GetString("btnDown.AccessibleDescription");
			this.btnDown.AccessibleName = resources.GetString("btnDown.AccessibleName");
			this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDown.Anchor")));
			this.btnDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDown.BackgroundImage")));
			this.btnDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDown.Dock")));
			this.btnDown.Enabled = ((bool)(resources.GetObject("btnDown.Enabled")));
			this.btnDown.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDown.FlatStyle")));
			this.btnDown.Font = ((System.Drawing.Font)(resources.GetObject("btnDown.Font")));
			this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
			this.btnDown.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDown.ImageAlign")));
			this.btnDown.ImageIndex = ((int)(resources.GetObject("btnDown.ImageIndex")));
			this.btnDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDown.ImeMode")));
			this.btnDown.Location = ((System.Drawing.Point)(resources.GetObject("btnDown.Location")));
			this.btnDown.Name = "btnDown";
			this.btnDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDown.RightToLeft")));
			this.btnDown.Size = ((System.Drawing.Size)(resources.GetObject("btnDown.Size")));
			this.btnDown.TabIndex = ((int)(resources.GetObject("btnDown.TabIndex")));
			this.btnDown.Text = resources.GetString("btnDown.Text");
			this.btnDown.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDown.TextAlign")));
			this.tt.SetToolTip(this.btnDown, resources.GetString("btnDown.ToolTip"));
			this.btnDown.Visible = ((bool)(resources.GetObject("btnDown.Visible")));
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnExpand
			// 
			this.btnExpand.AccessibleDescription = resources.GetString("btnExpand.AccessibleDescription");
			this.btnExpand.AccessibleName = resources.GetString("btnExpand.AccessibleName");
			this.btnExpand.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnExpand.Anchor")));
			this.btnExpand.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExpand.BackgroundImage")));
			this.btnExpand.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnExpand.Dock")));
			this.btnExpand.Enabled = ((bool)(resources.GetObject("btnExpand.Enabled")));
			this.btnExpand.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnExpand.FlatStyle")));
			this.btnExpand.Font = ((System.Drawing.Font)(resources.GetObject("btnExpand.Font")));
			this.btnExpand.Image = ((System.Drawing.Image)(resources.GetObject("btnExpand.Image")));
			this.btnExpand.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnExpand.ImageAlign")));
			this.btnExpand.ImageIndex = ((int)(resources.GetObject("btnExpand.ImageIndex")));
			this.btnExpand.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnExpand.ImeMode")));
			this.btnExpand.Location = ((System.Drawing.Point)(resources.GetObject("btnExpand.Location")));
			this.btnExpand.Name = "btnExpand";
			this.btnExpand.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnExpand.RightToLeft")));
			this.btnExpand.Size = ((System.Drawing.Size)(resources.GetObject("btnExpand.Size")));
			this.btnExpand.TabIndex = ((int)(resources.GetObject("btnExpand.TabIndex")));
			this.btnExpand.Text = resources.GetString("btnExpand.Text");
			this.btnExpand.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnExpand.TextAlign")));
			this.tt.SetToolTip(this.btnExpand, resources.GetString("btnExpand.ToolTip"));
			this.btnExpand.Visible = ((bool)(resources.GetObject("btnExpand.Visible")));
			this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
			// 
			// lblInfo
			// 
			this.lblInfo.AccessibleDescription = resources.GetString("lblInfo.AccessibleDescription");
			this.lblInfo.AccessibleName = resources.GetString("lblInfo.AccessibleName");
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
			this.tt.SetToolTip(this.lblInfo, resources.GetString("lblInfo.ToolTip"));
			this.lblInfo.Visible = ((bool)(resources.GetObject("lblInfo.Visible")));
			// 
			// lvSequence
			// 
			this.lvSequence.AccessibleDescription = resources.GetString("lvSequence.AccessibleDescription");
			this.lvSequence.AccessibleName = resources.GetString("lvSequence.AccessibleName");
			this.lvSequence.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvSequence.Alignment")));
			this.lvSequence.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvSequence.Anchor")));
			this.lvSequence.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvSequence.BackgroundImage")));
			this.lvSequence.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvSequence.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chSource,
            this.chArrow,
            this.chRecieve,
            this.chNotice});
			this.lvSequence.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvSequence.Dock")));
			this.lvSequence.Enabled = ((bool)(resources.GetObject("lvSequence.Enabled")));
			this.lvSequence.Font = ((System.Drawing.Font)(resources.GetObject("lvSequence.Font")));
			this.lvSequence.FullRowSelect = true;
			this.lvSequence.GridLines = true;
			this.lvSequence.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvSequence.HideSelection = false;
			this.lvSequence.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvSequence.ImeMode")));
			this.lvSequence.LabelWrap = ((bool)(resources.GetObject("lvSequence.LabelWrap")));
			this.lvSequence.Location = ((System.Drawing.Point)(resources.GetObject("lvSequence.Location")));
			this.lvSequence.MultiSelect = false;
			this.lvSequence.Name = "lvSequence";
			this.lvSequence.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvSequence.RightToLeft")));
			this.lvSequence.Size = ((System.Drawing.Size)(resources.GetObject("lvSequence.Size")));
			this.lvSequence.TabIndex = ((int)(resources.GetObject("lvSequence.TabIndex")));
			this.lvSequence.Text = resources.GetString("lvSequence.Text");
			this.tt.SetToolTip(this.lvSequence, resources.GetString("lvSequence.ToolTip"));
			this.lvSequence.View = System.Windows.Forms.View.Details;
			this.lvSequence.Visible = ((bool)(resources.GetObject("lvSequence.Visible")));
			// 
			// chName
			// 
			this.chName.Text = resources.GetString("chName.Text");
			this.chName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chName.TextAlign")));
			this.chName.Width = ((int)(resources.GetObject("chName.Width")));
			// 
			// chSource
			// 
			this.chSource.Text = resources.GetString("chSource.Text");
			this.chSource.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chSource.TextAlign")));
			this.chSource.Width = ((int)(resources.GetObject("chSource.Width")));
			// 
			// chArrow
			// 
			this.chArrow.Text = resources.GetString("chArrow.Text");
			this.chArrow.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chArrow.TextAlign")));
			this.chArrow.Width = ((int)(resources.GetObject("chArrow.Width")));
			// 
			// chRecieve
			// 
			this.chRecieve.Text = resources.GetString("chRecieve.Text");
			this.chRecieve.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chRecieve.TextAlign")));
			this.chRecieve.Width = ((int)(resources.GetObject("chRecieve.Width")));
			// 
			// chNotice
			// 
			this.chNotice.Text = resources.GetString("chNotice.Text");
			this.chNotice.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chNotice.TextAlign")));
			this.chNotice.Width = ((int)(resources.GetObject("chNotice.Width")));
			// 
			// ucTiltArrowOne
			// 
			this.ucTiltArrowOne.AccessibleDescription = resources.GetString("ucTiltArrowOne.AccessibleDescription");
			this.ucTiltArrowOne.AccessibleName = resources.GetString("ucTiltArrowOne.AccessibleName");
			this.ucTiltArrowOne.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucTiltArrowOne.Anchor")));
			this.ucTiltArrowOne.ArrowWidth = 12;
			this.ucTiltArrowOne.AutoSize = ((bool)(resources.GetObject("ucTiltArrowOne.AutoSize")));
			this.ucTiltArrowOne.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.ucTiltArrowOne.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucTiltArrowOne.Dock")));
			this.ucTiltArrowOne.Enabled = ((bool)(resources.GetObject("ucTiltArrowOne.Enabled")));
			this.ucTiltArrowOne.Font = ((System.Drawing.Font)(resources.GetObject("ucTiltArrowOne.Font")));
			this.ucTiltArrowOne.Image = ((System.Drawing.Image)(resources.GetObject("ucTiltArrowOne.Image")));
			this.ucTiltArrowOne.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucTiltArrowOne.ImageAlign")));
			this.ucTiltArrowOne.ImageIndex = ((int)(resources.GetObject("ucTiltArrowOne.ImageIndex")));
			this.ucTiltArrowOne.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucTiltArrowOne.ImeMode")));
			this.ucTiltArrowOne.Location = ((System.Drawing.Point)(resources.GetObject("ucTiltArrowOne.Location")));
			this.ucTiltArrowOne.Name = "ucTiltArrowOne";
			this.ucTiltArrowOne.Opposite = false;
			this.ucTiltArrowOne.Reverse = false;
			this.ucTiltArrowOne.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucTiltArrowOne.RightToLeft")));
			this.ucTiltArrowOne.Size = ((System.Drawing.Size)(resources.GetObject("ucTiltArrowOne.Size")));
			this.ucTiltArrowOne.TabIndex = ((int)(resources.GetObject("ucTiltArrowOne.TabIndex")));
			this.ucTiltArrowOne.Text = resources.GetString("ucTiltArrowOne.Text");
			this.ucTiltArrowOne.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucTiltArrowOne.TextAlign")));
			this.tt.SetToolTip(this.ucTiltArrowOne, resources.GetString("ucTiltArrowOne.ToolTip"));
			this.ucTiltArrowOne.Visible = ((bool)(resources.GetObject("ucTiltArrowOne.Visible")));
			// 
			// ucTiltArrowTwo
			// 
			this.ucTiltArrowTwo.AccessibleDescription = resources.GetString("ucTiltArrowTwo.AccessibleDescription");
			this.ucTiltArrowTwo.AccessibleName = resources.GetString("ucTiltArrowTwo.AccessibleName");
			this.ucTiltArrowTwo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucTiltArrowTwo.Anchor")));
			this.ucTiltArrowTwo.ArrowWidth = 12;
			this.ucTiltArrowTwo.AutoSize = ((bool)(resources.GetObject("ucTiltArrowTwo.AutoSize")));
			this.ucTiltArrowTwo.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.ucTiltArrowTwo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucTiltArrowTwo.Dock")));
			this.ucTiltArrowTwo.Enabled = ((bool)(resources.GetObject("ucTiltArrowTwo.Enabled")));
			this.ucTiltArrowTwo.Font = ((System.Drawing.Font)(resources.GetObject("ucTiltArrowTwo.Font")));
			this.ucTiltArrowTwo.Image = ((System.Drawing.Image)(resources.GetObject("ucTiltArrowTwo.Image")));
			this.ucTiltArrowTwo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucTiltArrowTwo.ImageAlign")));
			this.ucTiltArrowTwo.ImageIndex = ((int)(resources.GetObject("ucTiltArrowTwo.ImageIndex")));
			this.ucTiltArrowTwo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucTiltArrowTwo.ImeMode")));
			this.ucTiltArrowTwo.Location = ((System.Drawing.Point)(resources.GetObject("ucTiltArrowTwo.Location")));
			this.ucTiltArrowTwo.Name = "ucTiltArrowTwo";
			this.ucTiltArrowTwo.Opposite = false;
			this.ucTiltArrowTwo.Reverse = true;
			this.ucTiltArrowTwo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucTiltArrowTwo.RightToLeft")));
			this.ucTiltArrowTwo.Size = ((System.Drawing.Size)(resources.GetObject("ucTiltArrowTwo.Size")));
			this.ucTiltArrowTwo.TabIndex = ((int)(resources.GetObject("ucTiltArrowTwo.TabIndex")));
			this.ucTiltArrowTwo.Text = resources.GetString("ucTiltArrowTwo.Text");
			this.ucTiltArrowTwo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucTiltArrowTwo.TextAlign")));
			this.tt.SetToolTip(this.ucTiltArrowTwo, resources.GetString("ucTiltArrowTwo.ToolTip"));
			this.ucTiltArrowTwo.Visible = ((bool)(resources.GetObject("ucTiltArrowTwo.Visible")));
			// 
			// SequenceView
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ucTiltArrowTwo);
			this.Controls.Add(this.ucTiltArrowOne);
			this.Controls.Add(this.lvSequence);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.btnExpand);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblIP);
			this.Controls.Add(this.lblIPTitle);
			this.Controls.Add(this.lblError);
			this.Controls.Add(this.lblErrorTitle);
			this.Controls.Add(this.lblResult);
			this.Controls.Add(this.lblResultTitle);
			this.Controls.Add(this.lblFinish);
			this.Controls.Add(this.lblFinishTitle);
			this.Controls.Add(this.ucTriggerSelector);
			this.Controls.Add(this.lblBack);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SequenceView";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);
		}
		#endregion

		protected override void OnVisibleChanged(EventArgs e)
		{
			// The list is rebuilt whenever visibility changes, so it reflects table edits made
			// elsewhere.
			MakeListViewItems();
			// The base call comes after the rebuild, so VisibleChanged subscribers already see the
			// refreshed list.
			base.OnVisibleChanged(e);
		}

		#region イベント-処理
		// ucTriggerSelector 選択時
		private void ucTriggerSelector_TriggerSelectChanged(object sender, System.EventArgs e)
		{
			// If no trigger row matches, m_iCurrent stays -1 and DisplayTextSet is skipped, so the
			// four device labels keep their previous text.
			m_iCurrent = -1;
			// This is a linear scan over the trigger rows that compares the boxed column value
			// with the selector's TriggerID. The first match wins.
			for (int i = 0; i < TableManager.NPJTables.Trigger.Rows.Count; i++)
			{
				if (TableManager.NPJTables.Trigger.Rows[i][(int)TriggerColumn.TriggerID].Equals(ucTriggerSelector.TriggerID))
				{
					m_iCurrent = i;
					DisplayTextSet();
					break;
				}
			}
			// The list is rebuilt even when no row matched. Because the rebuild clears first, an
			// unknown ID leaves the expanded view empty.
			MakeListViewItems();

			// The row lookup runs only when someone is subscribed. With no subscriber the event
			// arguments are never built.
			if (this.TriggerSelectChanged != null)
			{
				TriggerEventArgs t = new TriggerEventArgs();
				// The event is raised only when the selected TriggerID has a row in the trigger
				// table.
				t.Trigger.Row = T_Trigger.GetRow(ucTriggerSelector.TriggerID);
				if (t.Trigger.Row != null)
				{
					this.TriggerSelectChanged(this, t);
				}
			}
		}

		// ucTriggerSelector TriggerEdited
		private void ucTriggerSelector_TriggerEdited(object sender, System.EventArgs e)
		{
			if (this.TriggerEdited != null)
			{
				// The edit event is forwarded with the original sender and arguments, so a
				// listener can still tell which selector raised it.
				this.TriggerEdited(sender, e);
			}
			
			// TriggerNameChanged is raised only when the edit came from this view's own selector.
			if (ucTriggerSelector.Equals(sender))
			{
				// Unlike the select path, the row is not checked for null before
				// TriggerNameChanged is raised.
				TriggerEventArgs v = new TriggerEventArgs();
				v.Trigger.Row = T_Trigger.GetRow(ucTriggerSelector.TriggerID);
				if (this.TriggerNameChanged != null)
				{
					this.TriggerNameChanged(this, v);
				}
			}
		}
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			if (lvSequence.SelectedItems.Count > 0)
			{
				// The list index is saved before the rebuild, because MakeListViewItems clears
				// every item.
				int c = lvSequence.SelectedItems[0].Index;

				DataRow[] row;
				// The rows are sorted by Sequence for this trigger, so row[i] matches the order's
				// position in the list.
				row = TableManager.NPJTables.OrderList.Select(OrderListColumn.TriggerID.ToString()+" = "+ucTriggerSelector.TriggerID.ToString(), OrderListColumn.Sequence.ToString());

				// The loop starts at 1, so the first order cannot move up. The swap keeps the
				// numbers contiguous only because MakeListViewItems has renumbered them to 0..n-1.
				for (int i=1; i<row.Length; i++)
				{
					if (row[i][(int)OrderListColumn.OrderID].Equals(lvSequence.SelectedItems[0].Tag))
					{
						// For example, with sequences 0,1,2 and the third order selected, row[2]
						// becomes 1 and row[1] becomes 2. The rebuild then lists them swapped.
						row[i][(int)OrderListColumn.Sequence] = TableManager.GetIntValue(row[i][(int)OrderListColumn.Sequence]) - 1;
						row[i-1][(int)OrderListColumn.Sequence] = TableManager.GetIntValue(row[i-1][(int)OrderListColumn.Sequence]) + 1;
						// The swapped numbers already equal their new positions, so the rebuild
						// skips AcceptChanges for them. These two rows keep their modified state.
						MakeListViewItems();
						if (c > 0)
						{
							// SelectOrderItem selects the first list row tagged with the moved
							// OrderID. In the expanded view that is the row that shows the order
							// name.
							SelectOrderItem(row[i][(int)OrderListColumn.OrderID]);
						}
						break;
					}
				}
			}
		}

		private void btnDown_Click(object sender, System.EventArgs e)
		{
			if (lvSequence.SelectedItems.Count > 0)
			{
				// The index is captured here, but unlike btnUp the reselection below does not
				// depend on it.
				int c = lvSequence.SelectedItems[0].Index;

				DataRow[] row;
				row = TableManager.NPJTables.OrderList.Select(OrderListColumn.TriggerID.ToString()+" = "+ucTriggerSelector.TriggerID.ToString(), OrderListColumn.Sequence.ToString());

				// The loop stops one short of the end, so the last order cannot move down.
				for (int i=0; i<row.Length-1; i++)
				{
					if (row[i][(int)OrderListColumn.OrderID].Equals(lvSequence.SelectedItems[0].Tag))
					{
						// For example, with sequences 0,1,2 and the first order selected, row[0]
						// becomes 1 and row[1] becomes 0.
						row[i][(int)OrderListColumn.Sequence] = TableManager.GetIntValue(row[i][(int)OrderListColumn.Sequence]) + 1;
						row[i+1][(int)OrderListColumn.Sequence] = TableManager.GetIntValue(row[i+1][(int)OrderListColumn.Sequence]) - 1;
						MakeListViewItems();
						// This always reselects the moved order, using its OrderID rather than its
						// list index. A list index would shift in the expanded view, where one
						// order can span several rows.
						SelectOrderItem(row[i][(int)OrderListColumn.OrderID]);
						break;
					}
				}
			}
		}

		private void btnExpand_Click(object sender, System.EventArgs e)
		{
            bool IsSelected = false;
            int index = 0;

            // 項目を作り直す前に、選択項目を記憶しておく。
            if (lvSequence.SelectedItems.Count != 0) IsSelected = true;
            // The index is taken before the rebuild, because rebuilding clears the selection.
            if (IsSelected) index = lvSequence.SelectedItems[0].Index;

            // Toggling the caption is what switches the view mode. MakeListViewItems has no other
            // flag for it.
            if (btnExpand.Text == this.GetLocalString("btnExpand.Text.Minus"))
			{
				btnExpand.Text = this.GetLocalString("btnExpand.Text.Plus");
			}
			else
			{
				btnExpand.Text = this.GetLocalString("btnExpand.Text.Minus");
			}

			// The rebuild adds or removes the extra columns to match the new caption.
			MakeListViewItems();

            // 選択されていた項目を再び選択する。
            if (IsSelected && index < lvSequence.Items.Count)
                lvSequence.Items[index].Selected = true;
        }
		#endregion

		#region メソッド-公開
		/// <summary>
		/// TriggerID を使って ucTriggerSelector をリセットします。
		/// </summary>
		public void Reset()
		{
			// The selector's own Reset does not reach the handler, so the handler is called
			// directly afterwards.
			ucTriggerSelector.Reset();
			// This raises the selection-changed handling, unlike ucTriggerSelector_Reset.
			this.ucTriggerSelector_TriggerSelectChanged(this, new System.EventArgs());
		}

		/// <summary>
		/// TriggerID を使って ucTriggerSelector をリセットします。
		/// イベント非発行。
		/// </summary>
		public void ucTriggerSelector_Reset()
		{
			ucTriggerSelector.Reset();
		}

		/// <summary>
		/// TriggerID を使って ucTriggerSelector を値指定で設定します。
		/// </summary>
		/// <param name="TriggerID"></param>
		public void SetTriggerID(object TriggerID)
		{
			// Nothing is raised when the ID is unchanged. The cast expects a boxed int.
			if (!TriggerID.Equals(ucTriggerSelector.TriggerID))
			{
				// The handler finds the trigger row, refreshes the labels and list, and raises
				// TriggerSelectChanged when the row exists.
				ucTriggerSelector.TriggerID = (int)TriggerID;
				this.ucTriggerSelector_TriggerSelectChanged(this, new System.EventArgs());
			}
		}
		#endregion

		#region メソッド-private 初期化
		private void InitializeString()
		{
			// コントロールキャプションの初期化
			this.btnExpand.Text = this.GetLocalString("btnExpand.Text.Minus");
			// These captions replace the text loaded from resources by InitializeComponent.
			// lblBack, lblFinish and the other value labels are not set here.
			this.lblFinishTitle.Text = this.GetLocalString("lblFinishTitle.Text");
			this.lblResultTitle.Text = this.GetLocalString("lblResultTitle.Text");
			this.lblErrorTitle.Text  = this.GetLocalString("lblErrorTitle.Text");
			this.lblIPTitle.Text     = this.GetLocalString("lblIPTitle.Text");
			this.lblTitle.Text       = this.GetLocalString("lblTitle.Text");
			this.lblInfo.Text        = this.GetLocalString("lblInfo.Text");
			this.chName.Text         = this.GetLocalString("chName.Text");
			this.chSource.Text       = this.GetLocalString("chSource.Text");
			this.chRecieve.Text      = this.GetLocalString("chRecieve.Text");
			this.chNotice.Text       = this.GetLocalString("chNotice.Text");
		}

		private void InitializeToolTips()
		{
			// ツールチップの設定
			this.tt.SetToolTip(this.btnUp, this.GetLocalString("btnUp.ToolTip"));
			this.tt.SetToolTip(this.btnDown, this.GetLocalString("btnDown.ToolTip"));
		}

		private string GetLocalString(string keyword)
		{
			// Each key gets the class prefix. For example, "btnUp.ToolTip" is looked up as
			// "DradeVia.Action.SequenceView.btnUp.ToolTip".
			return StringManager.GetString("DradeVia.Action.SequenceView." + keyword);
		}

		private void InitializeControls()
		{
			// The selector is filled and the list built only once the tables are loaded.
			if (TableManager.IsInitialized)
			{
				ucTriggerSelector.SetLabelText(this);
				// This runs the same path as a user selection. It sets m_iCurrent, fills the
				// device labels, builds the list and may raise TriggerSelectChanged.
				this.ucTriggerSelector_TriggerSelectChanged(this, new EventArgs());
			}
		}

		private void MakeListViewItems()
		{
			// Clearing first means every rebuild starts from an empty list. A selection held by
			// index has to be captured before the call and reapplied after it.
			lvSequence.Items.Clear();

			// The button caption doubles as the view mode. The "Minus" caption is set at startup
			// and means the expanded view, with one row per command and all five columns.
			if (this.btnExpand.Text == GetLocalString("btnExpand.Text.Minus"))
			{
				// The collapsed branch removes every column except the first. So a count under two
				// means the extra columns must be re-added in their original order.
				if (lvSequence.Columns.Count < 2)
				{
					lvSequence.Columns.Add(this.chSource);
					lvSequence.Columns.Add(this.chArrow);
					lvSequence.Columns.Add(this.chRecieve);
					lvSequence.Columns.Add(this.chNotice);
				}

				// SetRow looks up the trigger by ID. A null Row means no such trigger, and the
				// list stays empty.
				T_Trigger t = new T_Trigger();
				t.SetRow(ucTriggerSelector.TriggerID);

				if (t.Row != null)
				{
					// n is the trigger's node name, used as the source node for most order types
					// and as the receive node for Cnv orders.
					string n = t.TriggerNodeName;

					// Each SelfOpStart is paired with a SelfOpEnd in the same branch, with the row
					// edits made between them.
					TableManager.NPJTables.SelfOpStart();

					T_OrderList o = new T_OrderList();
					// This branch filters by t.TriggerID, while the collapsed branch uses the
					// selector's TriggerID directly.
					DataRow[] orows = TableManager.NPJTables.OrderList.Select(OrderListColumn.TriggerID.ToString() + " = "+ t.TriggerID.ToString(), OrderListColumn.Sequence.ToString());
					for (int i=0; i<orows.Length; i++)
					{
						o.Row = orows[i];
						// This renumbers the orders as 0..n-1 in Select order, which closes gaps
						// and duplicates. The up/down buttons rely on this, since they swap
						// neighbours by adding and subtracting 1. AcceptChanges then marks the
						// renumbered row as unchanged.
						if (o.Sequence != i)
						{
							o.Sequence = i;
							o.Row.AcceptChanges();
						}

						T_CommandList c = new T_CommandList();
						// Commands are listed in the order Select returns them, with no sort. An
						// order with no command rows adds no list item at all in this view.
						DataRow[] crows = TableManager.NPJTables.CommandList.Select(CommandListColumn.OrderID.ToString()+" = "+o.OrderID.ToString());
						for (int j=0; j<crows.Length; j++)
						{
							c.Row = crows[j];
							// Only the first command row carries the order name. Every row carries
							// the OrderID in Tag, so up/down can find the order from any row.
							ListViewItem item = lvSequence.Items.Add(j==0 ? o.OrderName.ToString() : "");
							item.Tag = o.OrderID;
							string srcmn = c.SrcMachineName;
							string destn = c.DestNodeName;
							string destmn = c.DestMachineName;
							// For Cnv orders the nodes are swapped. The source side shows the
							// destination node and the receive side shows the trigger node; all
							// other types use the trigger node as the source.
							item.SubItems.Add(MakeSymbolString((o.OrderType==(int)OrderType.Cnv) ? destn : n, srcmn, GetSourceSymbol(crows[j])));
							// The arrow column always holds the same text, and it is there only to
							// separate source from receiver.
							item.SubItems.Add("->");
							// A LocalSequence shows the destination node plus the order name
							// instead of a device.
							if (o.OrderType == (int)OrderType.LocalSequence)
							{
								item.SubItems.Add(destn + "." + o.OrderName);
							}
							else
							{
								item.SubItems.Add(MakeSymbolString((o.OrderType==(int)OrderType.Cnv) ? n : destn, destmn, c.DestDeviceName));
							}
							// The notice column is added only when IsConsumerFin is set. Otherwise
							// the row has four cells.
							if (c.IsConsumerFin) 
							{
								item.SubItems.Add(MakeSymbolString((o.OrderType==(int)OrderType.Cnv) ? n : destn, destmn, c.ConsumerFinDev));
							}
						}
					}

					TableManager.NPJTables.SelfOpEnd();
				}
			}
			else
			{
				// This counts down so RemoveAt never shifts an index still to be visited. Column
				// 0, the name, stays.
				for (int i=lvSequence.Columns.Count-1; i>0; i--)
				{
					lvSequence.Columns.RemoveAt(i);
				}
				// The collapsed view has one row per order showing only its name. It applies the
				// same 0..n-1 renumbering as the expanded view.
				TableManager.NPJTables.SelfOpStart();

				T_OrderList o = new T_OrderList();
				DataRow[] rows = TableManager.NPJTables.OrderList.Select(OrderListColumn.TriggerID.ToString() + " = " + ucTriggerSelector.TriggerID.ToString(), OrderListColumn.Sequence.ToString());
				for (int i=0; i<rows.Length; i++)
				{
					o.Row = rows[i];
					if (o.Sequence != i)
					{
						o.Sequence = i;
						o.Row.AcceptChanges();
					}

					// The Tag holds the OrderID, so btnUp, btnDown and SelectOrderItem work the
					// same in both views.
					ListViewItem item = lvSequence.Items.Add(o.OrderName);
					item.Tag = o.OrderID;
				}
				TableManager.NPJTables.SelfOpEnd();
			}
		}

		/// <summary>
		/// This joins the non-empty parts with dots. For example, ("N","M","D") gives "N.M.D",
		/// ("N","","D") gives "N.D", and ("","","D") gives "D".
		/// </summary>
		private string MakeSymbolString(string nodename, string machinename, string symbolname)
		{
			string s = nodename;
			if (machinename != "")
			{
				if (s != "")
					s += ".";
				s += machinename;
			}
			// After the node and machine parts, a dot goes in front of the symbol whenever
			// anything came before it.
			if (s != "")
				s += ".";
			s += symbolname;
			return s;
		}

		private void SelectOrderItem(object orderID)
		{
			// The match is by boxed Equals on the Tag, so the ID must have the same type as the
			// stored OrderID. Only the first matching row is selected.
			foreach (ListViewItem item in lvSequence.Items)
			{
				if (orderID.Equals(item.Tag))
				{
					item.Selected = true;
					break;
				}
			}
		}

		private string GetSourceSymbol(DataRow row)
		{
			T_CommandList c = new T_CommandList();
			c.Row = row;

			// A constant command takes its value from ConstData, and any other command shows the
			// source device name. For example, a Constant type with ConstData 5 gives the text "5"
			// wrapped in quotes.
			if (c.ConstFlag) 
			{
				// A Constant source type is shown in double quotes. Other constant data is shown
				// as it stands.
				if (c.SrcDeviceType == (int)IntraDeviceType.Constant) return "\"" + c.ConstData + "\"";
				else return c.ConstData;
			} 
			else 
			{
				return c.SrcDeviceName;
			}
		}

		/// <summary>
		/// This requires m_iCurrent to be a valid row index in the trigger table.
		/// </summary>
		private void DisplayTextSet()
		{
			// Row から値を取得 (T_Trigger)
			T_Trigger t = new T_Trigger();
			t.Row = TableManager.NPJTables.Trigger.Rows[m_iCurrent];

			// The four labels show the trigger row's finish, result, error-code and error-IP
			// device names.
			lblFinish.Text = t.FinishDev;
			lblResult.Text = t.ResultDev;
			lblError.Text  = t.ErrCodeDev;
			lblIP.Text     = t.ErrIPAdrDev;
		}
		#endregion
	}
}
