/*
 * Combines an inner ExecNodeSelector and an informational label into one user control.
 * InitializeComponent loads the layout and label text from the resource file. The constructor then
 * replaces the label text with a string looked up through StringManager. The inner selector's
 * change event is re-raised through this control's InputValueChanged. Row, InputCheck and
 * ErrorCheckAndFocus forward to the selector, so the wrapper keeps no state beyond its two child
 * controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using APSTEnv;
using ObsaTia.Class;

namespace DradeVia.Action.Controls
{
	/// <summary>
	/// データ受渡先指定 の概要の説明です。
	/// </summary>
	public class ExecNodeSelectorWithInfo : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raised only from InputValueCheck, with this control as sender; it is null while no host
		/// has subscribed.
		/// </summary>
		public event EventHandler InputValueChanged;

		private System.Windows.Forms.Label lblInfo;
		private DradeVia.Action.Controls.ExecNodeSelector ucExecNodeSelector;
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.Container components = null;

		public ExecNodeSelectorWithInfo()
		{
			// この呼び出しは, Windows.Forms フォーム デザイナで必要です。
			//
			InitializeComponent();

			// Runs after InitializeComponent so the localized text replaces the label text loaded
			// from the resource file; swapping the order would leave the resource text showing.
			InitializeString();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer-owned components are released only on an explicit Dispose call, not during
			// finalization.
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ExecNodeSelectorWithInfo));
			this.lblInfo = new System.Windows.Forms.Label();
			this.ucExecNodeSelector = new DradeVia.Action.Controls.ExecNodeSelector();
			this.SuspendLayout();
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
			this.lblInfo.Visible = ((bool)(resources.GetObject("lblInfo.Visible")));
			// 
			// ucExecNodeSelector
			// 
			this.ucExecNodeSelector.AccessibleDescription = resources.GetString("ucExecNodeSelector.AccessibleDescription");
			this.ucExecNodeSelector.AccessibleName = resources.GetString("ucExecNodeSelector.AccessibleName");
			this.ucExecNodeSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucExecNodeSelector.Anchor")));
			this.ucExecNodeSelector.AutoScroll = ((bool)(resources.GetObject("ucExecNodeSelector.AutoScroll")));
			this.ucExecNodeSelector.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucExecNodeSelector.AutoScrollMargin")));
			this.ucExecNodeSelector.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucExecNodeSelector.AutoScrollMinSize")));
			this.ucExecNodeSelector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucExecNodeSelector.BackgroundImage")));
			this.ucExecNodeSelector.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucExecNodeSelector.Dock")));
			this.ucExecNodeSelector.Enabled = ((bool)(resources.GetObject("ucExecNodeSelector.Enabled")));
			this.ucExecNodeSelector.Font = ((System.Drawing.Font)(resources.GetObject("ucExecNodeSelector.Font")));
			this.ucExecNodeSelector.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucExecNodeSelector.ImeMode")));
			this.ucExecNodeSelector.Location = ((System.Drawing.Point)(resources.GetObject("ucExecNodeSelector.Location")));
			this.ucExecNodeSelector.Name = "ucExecNodeSelector";
			this.ucExecNodeSelector.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucExecNodeSelector.RightToLeft")));
			this.ucExecNodeSelector.Row = null;
			this.ucExecNodeSelector.Size = ((System.Drawing.Size)(resources.GetObject("ucExecNodeSelector.Size")));
			this.ucExecNodeSelector.TabIndex = ((int)(resources.GetObject("ucExecNodeSelector.TabIndex")));
			this.ucExecNodeSelector.Visible = ((bool)(resources.GetObject("ucExecNodeSelector.Visible")));
			this.ucExecNodeSelector.InputValueChanged += new System.EventHandler(this.InputValueCheck);
			// 
			// ExecNodeSelectorWithInfo
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ucExecNodeSelector);
			this.Controls.Add(this.lblInfo);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ExecNodeSelectorWithInfo";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Re-raises the inner selector's change with this panel as sender, so hosts subscribe here
		/// rather than to the inner control.
		/// </summary>
		private void InputValueCheck(object sender, EventArgs e)
		{
			// Skips raising when no handler is attached, because invoking a null delegate would
			// throw.
			if (InputValueChanged != null)
				InputValueChanged(this, e);
		}

		/// <summary>
		/// Pass-through to the inner selector; no copy is kept here, so get and set always reflect
		/// the selector's own record.
		/// </summary>
		public System.Data.DataRow Row
		{
			get { return	ucExecNodeSelector.Row ; }
			set { ucExecNodeSelector.Row = value; }
		}

		/// <summary>
		/// Exposes the inner selector directly for anything this wrapper does not forward.
		/// </summary>
		public DradeVia.Action.Controls.ExecNodeSelector Selector
		{
			get { return ucExecNodeSelector; }
		}

		/// <summary>
		/// Read-only; the result comes entirely from the inner selector's own check.
		/// </summary>
		public bool InputCheck
		{
			get { return ucExecNodeSelector.InputCheck; }
		}

		public void ErrorCheckAndFocus(KeyString CaptionKey)
		{
			ucExecNodeSelector.ErrorCheckAndFocus(CaptionKey);
		}
		#region ローカライズ対応
		private void InitializeString()
		{
			lblInfo.Text = GetLocalString("lblInfo.Text");
		}

		private string GetLocalString(string keyword)
		{
			// Keys are prefixed with the full type name, e.g. "lblInfo.Text" becomes
			// "DradeVia.Action.Controls.ExecNodeSelectorWithInfo.lblInfo.Text".
			return StringManager.GetString("DradeVia.Action.Controls.ExecNodeSelectorWithInfo." + keyword);
		}
		#endregion
	}
}
