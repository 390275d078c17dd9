/*
 * A start-screen UserControl that hosts a single StartMenu laid out from resources, re-raising
 * that menu's WizardExecute as its own event and passing Reset through to it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALLEVO.Start
{
	/// <summary>
	/// スタート画面コントロール。
	/// </summary>
	public class StartMain : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// デザイン時必要な変数です。
		/// </summary>
        private System.ComponentModel.Container components = null;
        public StartMenu ucStartMenu;
		public event EventHandler WizardExecute;
	
		/// <summary>
		/// スタート画面コントロールの新しいインスタンスを初期化します。
		/// </summary>
		public StartMain()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary> 
		/// デザイナのサポートに必要なメソッドです。
		/// このメソッドの内容はコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StartMain));
			ucStartMenu = new CALLEVO.Start.StartMenu();

			this.SuspendLayout();
	
			this.ucStartMenu.AccessibleDescription = resources.GetString("ucStartMenu.AccessibleDescription");
			this.ucStartMenu.AccessibleName = resources.GetString("ucStartMenu.AccessibleName");
			this.ucStartMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucStartMenu.Anchor")));
			this.ucStartMenu.AutoScroll = ((bool)(resources.GetObject("ucStartMenu.AutoScroll")));
			this.ucStartMenu.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucStartMenu.AutoScrollMargin")));
			this.ucStartMenu.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucStartMenu.AutoScrollMinSize")));
			this.ucStartMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucStartMenu.BackgroundImage")));
			this.ucStartMenu.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucStartMenu.Dock")));
			this.ucStartMenu.Enabled = ((bool)(resources.GetObject("ucStartMenu.Enabled")));
			this.ucStartMenu.Font = ((System.Drawing.Font)(resources.GetObject("ucStartMenu.Font")));
			this.ucStartMenu.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucStartMenu.ImeMode")));
			this.ucStartMenu.Location = ((System.Drawing.Point)(resources.GetObject("ucStartMenu.Location")));
			this.ucStartMenu.Name = "ucStartMenu";
			this.ucStartMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucStartMenu.RightToLeft")));
			this.ucStartMenu.Size = ((System.Drawing.Size)(resources.GetObject("ucStartMenu.Size")));
			this.ucStartMenu.TabIndex = ((int)(resources.GetObject("ucStartMenu.TabIndex")));
			this.ucStartMenu.Visible = ((bool)(resources.GetObject("ucStartMenu.Visible")));
			this.ucStartMenu.WizardExecute += new System.EventHandler(this.ucStartMenu_WizardExecute);
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.ucStartMenu});
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "StartMain";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}


		private void ucStartMenu_WizardExecute(object sender, System.EventArgs e)
		{
			// Does nothing when there are no subscribers. Otherwise it raises the event with this
			// control as sender instead of the inner menu.
			if(WizardExecute != null) WizardExecute(this,e);
		}

		public void Reset()
		{
			// Resetting delegates entirely to the hosted menu.
			ucStartMenu.Reset();
		}
	}

}
