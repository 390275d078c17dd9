/*
 * Wraps a TriggerSelector and a caption label in one user control, re-raising the selector's four
 * events from this control and exposing its Row and the selector itself. Layout and most
 * properties are read from the resource file in InitializeComponent, after which only the label
 * text is replaced with a localized string. The control keeps no trigger state of its own, so
 * every read and write goes through the inner selector.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ObsaTia.Class;
using APSTEnv;


namespace DradeVia.Action.Controls
{
	/// <summary>
	/// TriggerSelectorWithInfo 的摘要说明。
	/// </summary>
	public class TriggerSelectorWithInfo : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Caption for the selector; its text comes from StringManager in InitializeString.
		/// </summary>
		private System.Windows.Forms.Label lblInfo;
        /// <summary>
        /// Created in InitializeComponent with CanAdd, IsBind and IsGPSeriese true, TriggerID -1
        /// and Row null, and its four events wired to the handlers below.
        /// </summary>
        private TriggerSelector ucTriggerSelector;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// 当选择控件中的触发器发生改变时发生
		/// </summary>
		public event EventHandler TriggerSelectChanged;
		/// <summary>
		/// 当添加触发器成功时发生
		/// </summary>
		public event EventHandler TriggerAdded;
		/// <summary>
		/// 当成功编辑触发器时发生
		/// </summary>
		public event EventHandler TriggerEdited;
		/// <summary>
		/// 当点击编辑界面确定，并且操作成功后发生
		/// </summary>
		public event EventHandler TriggerDialogOKFinished;
		public TriggerSelectorWithInfo()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
			// Runs after InitializeComponent so this localized text replaces the resource text
			// assigned to lblInfo there; swapping the order would leave the resource string
			// showing.
			InitializeString();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is released only on an explicit Dispose; when called from a finalizer
			// (disposing false), only the base cleanup runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TriggerSelectorWithInfo));
			this.lblInfo = new System.Windows.Forms.Label();
            this.ucTriggerSelector = new TriggerSelector();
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
			// ucTriggerSelector
			// 
			this.ucTriggerSelector.AccessibleDescription = ((string)(resources.GetObject("ucTriggerSelector.AccessibleDescription")));
			this.ucTriggerSelector.AccessibleName = ((string)(resources.GetObject("ucTriggerSelector.AccessibleName")));
			this.ucTriggerSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucTriggerSelector.Anchor")));
			this.ucTriggerSelector.AutoScroll = ((bool)(resources.GetObject("ucTriggerSelector.AutoScroll")));
			this.ucTriggerSelector.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucTriggerSelector.AutoScrollMargin")));
			this.ucTriggerSelector.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucTriggerSelector.AutoScrollMinSize")));
			this.ucTriggerSelector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucTriggerSelector.BackgroundImage")));
			this.ucTriggerSelector.CanAdd = true;
			this.ucTriggerSelector.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucTriggerSelector.Dock")));
			this.ucTriggerSelector.Enabled = ((bool)(resources.GetObject("ucTriggerSelector.Enabled")));
			this.ucTriggerSelector.Font = ((System.Drawing.Font)(resources.GetObject("ucTriggerSelector.Font")));
			this.ucTriggerSelector.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucTriggerSelector.ImeMode")));
			this.ucTriggerSelector.IsBind = true;
            this.ucTriggerSelector.IsGPSeriese = true;
			this.ucTriggerSelector.Location = ((System.Drawing.Point)(resources.GetObject("ucTriggerSelector.Location")));
			this.ucTriggerSelector.Name = "ucTriggerSelector";
			this.ucTriggerSelector.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucTriggerSelector.RightToLeft")));
			this.ucTriggerSelector.Row = null;
			this.ucTriggerSelector.Size = ((System.Drawing.Size)(resources.GetObject("ucTriggerSelector.Size")));
			this.ucTriggerSelector.TabIndex = ((int)(resources.GetObject("ucTriggerSelector.TabIndex")));
			this.ucTriggerSelector.TriggerID = -1;
			this.ucTriggerSelector.Visible = ((bool)(resources.GetObject("ucTriggerSelector.Visible")));
			this.ucTriggerSelector.TriggerSelectChanged += new System.EventHandler(this.ucTriggerSelector_TriggerSelectChanged);
			this.ucTriggerSelector.TriggerAdded += new System.EventHandler(this.ucTriggerSelector_TriggerAdded);
			this.ucTriggerSelector.TriggerEdited += new System.EventHandler(this.ucTriggerSelector_TriggerEdited);
			this.ucTriggerSelector.TriggerDialogOKFinished += new System.EventHandler(this.ucTriggerSelector_TriggerDialogOKFinished);
			// 
			// TriggerSelectorWithInfo
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ucTriggerSelector);
			this.Controls.Add(this.lblInfo);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TriggerSelectorWithInfo";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion
		
		#region 事件响应
		/// <summary>
		/// Forwards with the inner selector as sender, not this panel, so handlers that inspect
		/// sender receive the TriggerSelector.
		/// </summary>
		private void ucTriggerSelector_TriggerSelectChanged(object sender, System.EventArgs e)
		{
			// The null check skips raising when no handler is subscribed; the same pattern is used
			// for the other three events.
			if (TriggerSelectChanged != null)
				TriggerSelectChanged(sender, e);
		}

		/// <summary>
		/// Like the handler above, this passes the inner selector on as sender.
		/// </summary>
		private void ucTriggerSelector_TriggerAdded(object sender, System.EventArgs e)
		{
			if (TriggerAdded != null)
				TriggerAdded(sender, e);
		}

		private void ucTriggerSelector_TriggerEdited(object sender, System.EventArgs e)
		{
			if (TriggerEdited != null)
				TriggerEdited(sender, e);
		}
		private void ucTriggerSelector_TriggerDialogOKFinished(object sender, System.EventArgs e)
		{
			if (TriggerDialogOKFinished != null)
				TriggerDialogOKFinished(sender, e);
		}
		#endregion

		#region 属性
		/// <summary>
		/// 当前选择的触发器器对应的行对象，如果selector中没有触发器，则为null
		/// </summary>
		public DataRow Row
		{
			get
			{
				// Reads straight through to the inner selector; this panel keeps no copy, so the
				// value is null when the selector holds no trigger.
				return this.ucTriggerSelector.Row;
			}
			set
			{
				// The row goes to the selector unchanged; this control adds no check of its own.
				this.ucTriggerSelector.Row = value;
			}
		}
		
		/// <summary>
		/// 触发器选择控件
		/// </summary>
		public TriggerSelector Selector
		{
			get
			{
				// Exposes the inner control itself, so callers can change its settings and
				// subscribe to its events directly.
				return this.ucTriggerSelector;
			}
		}

		#endregion

		#region 初始化字符串
		/// <summary>
		/// 初始化字符串
		/// </summary>
		private void InitializeString()
		{
			// Replaces the resource text set in InitializeComponent, so the label shows the
			// StringManager string for this key.
			this.lblInfo.Text	    = StringManager.GetString(SMK.DradeVia_Action_Controls_TriggerSelectorWithInfo_lblInfo_Text);
		}
		#endregion
	}
}
