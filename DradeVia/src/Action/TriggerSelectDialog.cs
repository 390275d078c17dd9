/*
 * Shows a fixed-size, always-on-top tool window that hosts a trigger selector control and one
 * close button. The caller hands a DataRow in and reads it back through OrderRow, and pressing the
 * button ends the dialog with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using APSTEnv;
using ObsaTia;
using ObsaTia.Class;
using DradeVia.Action.Controls;

namespace DradeVia.Action
{
	/// <summary>
	/// トリガ選択ダイアログフォーム
	/// </summary>
	public class TriggerSelectDialog : System.Windows.Forms.Form
	{
		private DradeVia.Action.Controls.TriggerSelectorWithInfo triggerSelectorWithInfo1;
		private System.Windows.Forms.Button btnOK;
		private System.ComponentModel.Container components = null;

		public TriggerSelectDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Runs after InitializeComponent, so these localized strings replace the button and
			// caption texts that it loaded from resources.
			btnOK.Text               = StringManager.GetString(SMK.CLOSE);
			this.Text                = StringManager.GetString(SMK.DradeVia_Action_TriggerEditDialog_Text);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TriggerSelectDialog));
			this.triggerSelectorWithInfo1 = new DradeVia.Action.Controls.TriggerSelectorWithInfo();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// triggerSelectorWithInfo1
			// 
			this.triggerSelectorWithInfo1.AccessibleDescription = resources.GetString("triggerSelectorWithInfo1.AccessibleDescription");
			this.triggerSelectorWithInfo1.AccessibleName = resources.GetString("triggerSelectorWithInfo1.AccessibleName");
			this.triggerSelectorWithInfo1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerSelectorWithInfo1.Anchor")));
			this.triggerSelectorWithInfo1.AutoScroll = ((bool)(resources.GetObject("triggerSelectorWithInfo1.AutoScroll")));
			this.triggerSelectorWithInfo1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerSelectorWithInfo1.AutoScrollMargin")));
			this.triggerSelectorWithInfo1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerSelectorWithInfo1.AutoScrollMinSize")));
			this.triggerSelectorWithInfo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerSelectorWithInfo1.BackgroundImage")));
			this.triggerSelectorWithInfo1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerSelectorWithInfo1.Dock")));
			this.triggerSelectorWithInfo1.Enabled = ((bool)(resources.GetObject("triggerSelectorWithInfo1.Enabled")));
			this.triggerSelectorWithInfo1.Font = ((System.Drawing.Font)(resources.GetObject("triggerSelectorWithInfo1.Font")));
			this.triggerSelectorWithInfo1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerSelectorWithInfo1.ImeMode")));
			this.triggerSelectorWithInfo1.Location = ((System.Drawing.Point)(resources.GetObject("triggerSelectorWithInfo1.Location")));
			this.triggerSelectorWithInfo1.Name = "triggerSelectorWithInfo1";
			this.triggerSelectorWithInfo1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerSelectorWithInfo1.RightToLeft")));
			this.triggerSelectorWithInfo1.Row = null;
			this.triggerSelectorWithInfo1.Size = ((System.Drawing.Size)(resources.GetObject("triggerSelectorWithInfo1.Size")));
			this.triggerSelectorWithInfo1.TabIndex = ((int)(resources.GetObject("triggerSelectorWithInfo1.TabIndex")));
			this.triggerSelectorWithInfo1.Visible = ((bool)(resources.GetObject("triggerSelectorWithInfo1.Visible")));
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
			this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
			this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
			this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
			this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
			this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
			this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
			this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
			this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
			this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
			this.btnOK.Text = resources.GetString("btnOK.Text");
			this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
			this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// TriggerSelectDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.triggerSelectorWithInfo1);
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
			this.Name = "TriggerSelectDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		//
		// OK ボタンが押されたときの処理
		//
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// On a form opened with ShowDialog, this closes the form and makes ShowDialog return
			// OK.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Passes straight through to the selector control's Row, so reading it after the dialog
		/// closes gives the control's current row.
		/// </summary>
		public DataRow OrderRow
		{
			get { return this.triggerSelectorWithInfo1.Row;}
			set { this.triggerSelectorWithInfo1.Row = value;}
		}
	}
}
