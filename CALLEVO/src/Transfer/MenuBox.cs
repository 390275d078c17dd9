/*
 * Presents three buttons whose clicks do no work here: each raises one of three events with the
 * clicked button as sender, leaving transfer, erase and online check to whoever subscribes. Button
 * texts and tooltips are first read from this type's resource file. The texts are then replaced
 * with StringManager strings, and the erase tooltip is replaced too, while the other two buttons
 * keep their resource tooltips.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using ObsaTia.Class;
using CALLEVO.Utility;

namespace CALLEVO.Transfer
{
	/// <summary>
	/// MenuBox の概要の説明です。
	/// </summary>
	public class MenuBox : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Their tooltips live in tt, which components owns.
		/// </summary>
		private System.Windows.Forms.Button btnTransfer;
		private System.Windows.Forms.Button btnOnLineCheck;
		private System.Windows.Forms.Button btnErase;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.Windows.Forms.ToolTip tt;
		/// <summary>
		/// Owns the tooltip, so disposing this control also disposes it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Raised synchronously on the UI thread from the matching button's Click handler, with the
		/// EventArgs passed through unchanged.
		/// </summary>
		public event EventHandler TransferNPJ;
		public event EventHandler EraseNPJ;
		public event EventHandler OnLineCheck;

		/// <summary>
		/// Order matters: controls must exist before their text and tooltips are set.
		/// </summary>
		public MenuBox()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			// 起動ラベル表示
			InitializeString();

		  // ツールチップ初期化
		  InitializeToolTip();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MenuBox));
      this.btnTransfer = new System.Windows.Forms.Button();
      this.btnOnLineCheck = new System.Windows.Forms.Button();
      this.btnErase = new System.Windows.Forms.Button();
      this.tt = new System.Windows.Forms.ToolTip(this.components);
      this.SuspendLayout();
      // 
      // btnTransfer
      // 
      this.btnTransfer.AccessibleDescription = ((string)(resources.GetObject("btnTransfer.AccessibleDescription")));
      this.btnTransfer.AccessibleName = ((string)(resources.GetObject("btnTransfer.AccessibleName")));
      this.btnTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnTransfer.Anchor")));
      this.btnTransfer.BackColor = System.Drawing.SystemColors.Control;
      this.btnTransfer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTransfer.BackgroundImage")));
      this.btnTransfer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnTransfer.Dock")));
      this.btnTransfer.Enabled = ((bool)(resources.GetObject("btnTransfer.Enabled")));
      this.btnTransfer.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnTransfer.FlatStyle")));
      this.btnTransfer.Font = ((System.Drawing.Font)(resources.GetObject("btnTransfer.Font")));
      this.btnTransfer.Image = ((System.Drawing.Image)(resources.GetObject("btnTransfer.Image")));
      this.btnTransfer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTransfer.ImageAlign")));
      this.btnTransfer.ImageIndex = ((int)(resources.GetObject("btnTransfer.ImageIndex")));
      this.btnTransfer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnTransfer.ImeMode")));
      this.btnTransfer.Location = ((System.Drawing.Point)(resources.GetObject("btnTransfer.Location")));
      this.btnTransfer.Name = "btnTransfer";
      this.btnTransfer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnTransfer.RightToLeft")));
      this.btnTransfer.Size = ((System.Drawing.Size)(resources.GetObject("btnTransfer.Size")));
      this.btnTransfer.TabIndex = ((int)(resources.GetObject("btnTransfer.TabIndex")));
      this.btnTransfer.Text = resources.GetString("btnTransfer.Text");
      this.btnTransfer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTransfer.TextAlign")));
      this.tt.SetToolTip(this.btnTransfer, resources.GetString("btnTransfer.ToolTip"));
      this.btnTransfer.Visible = ((bool)(resources.GetObject("btnTransfer.Visible")));
      this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
      // 
      // btnOnLineCheck
      // 
      this.btnOnLineCheck.AccessibleDescription = ((string)(resources.GetObject("btnOnLineCheck.AccessibleDescription")));
      this.btnOnLineCheck.AccessibleName = ((string)(resources.GetObject("btnOnLineCheck.AccessibleName")));
      this.btnOnLineCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOnLineCheck.Anchor")));
      this.btnOnLineCheck.BackColor = System.Drawing.SystemColors.Control;
      this.btnOnLineCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOnLineCheck.BackgroundImage")));
      this.btnOnLineCheck.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOnLineCheck.Dock")));
      this.btnOnLineCheck.Enabled = ((bool)(resources.GetObject("btnOnLineCheck.Enabled")));
      this.btnOnLineCheck.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOnLineCheck.FlatStyle")));
      this.btnOnLineCheck.Font = ((System.Drawing.Font)(resources.GetObject("btnOnLineCheck.Font")));
      this.btnOnLineCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnOnLineCheck.Image")));
      this.btnOnLineCheck.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOnLineCheck.ImageAlign")));
      this.btnOnLineCheck.ImageIndex = ((int)(resources.GetObject("btnOnLineCheck.ImageIndex")));
      this.btnOnLineCheck.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOnLineCheck.ImeMode")));
      this.btnOnLineCheck.Location = ((System.Drawing.Point)(resources.GetObject("btnOnLineCheck.Location")));
      this.btnOnLineCheck.Name = "btnOnLineCheck";
      this.btnOnLineCheck.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOnLineCheck.RightToLeft")));
      this.btnOnLineCheck.Size = ((System.Drawing.Size)(resources.GetObject("btnOnLineCheck.Size")));
      this.btnOnLineCheck.TabIndex = ((int)(resources.GetObject("btnOnLineCheck.TabIndex")));
      this.btnOnLineCheck.Text = resources.GetString("btnOnLineCheck.Text");
      this.btnOnLineCheck.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOnLineCheck.TextAlign")));
      this.tt.SetToolTip(this.btnOnLineCheck, resources.GetString("btnOnLineCheck.ToolTip"));
      this.btnOnLineCheck.Visible = ((bool)(resources.GetObject("btnOnLineCheck.Visible")));
      this.btnOnLineCheck.Click += new System.EventHandler(this.btnOnLineCheck_Click);
      // 
      // btnErase
      // 
      this.btnErase.AccessibleDescription = ((string)(resources.GetObject("btnErase.AccessibleDescription")));
      this.btnErase.AccessibleName = ((string)(resources.GetObject("btnErase.AccessibleName")));
      this.btnErase.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnErase.Anchor")));
      this.btnErase.BackColor = System.Drawing.SystemColors.Control;
      this.btnErase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnErase.BackgroundImage")));
      this.btnErase.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnErase.Dock")));
      this.btnErase.Enabled = ((bool)(resources.GetObject("btnErase.Enabled")));
      this.btnErase.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnErase.FlatStyle")));
      this.btnErase.Font = ((System.Drawing.Font)(resources.GetObject("btnErase.Font")));
      this.btnErase.Image = ((System.Drawing.Image)(resources.GetObject("btnErase.Image")));
      this.btnErase.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnErase.ImageAlign")));
      this.btnErase.ImageIndex = ((int)(resources.GetObject("btnErase.ImageIndex")));
      this.btnErase.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnErase.ImeMode")));
      this.btnErase.Location = ((System.Drawing.Point)(resources.GetObject("btnErase.Location")));
      this.btnErase.Name = "btnErase";
      this.btnErase.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnErase.RightToLeft")));
      this.btnErase.Size = ((System.Drawing.Size)(resources.GetObject("btnErase.Size")));
      this.btnErase.TabIndex = ((int)(resources.GetObject("btnErase.TabIndex")));
      this.btnErase.Text = resources.GetString("btnErase.Text");
      this.btnErase.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnErase.TextAlign")));
      this.tt.SetToolTip(this.btnErase, resources.GetString("btnErase.ToolTip"));
      this.btnErase.Visible = ((bool)(resources.GetObject("btnErase.Visible")));
      this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
      // 
      // tt
      // 
      this.tt.ShowAlways = true;
      // 
      // MenuBox
      // 
      this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
      this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackColor = System.Drawing.SystemColors.ControlDark;
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.btnErase,
                                                                  this.btnOnLineCheck,
                                                                  this.btnTransfer});
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.Name = "MenuBox";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.ResumeLayout(false);

    }
		#endregion // コンポーネント デザイナで生成されたコード

		/// <summary>
		/// The selected button, not the sender argument, is passed as sender, so one handler can
		/// tell the three events apart.
		/// </summary>
		private void btnTransfer_Click(object sender, System.EventArgs e)
		{
			// Without subscribers the click does nothing.
			if ( TransferNPJ != null )
				TransferNPJ( btnTransfer, e );
		}
		/// <summary>
		/// Like the transfer handler, it passes its own button rather than the sender it received.
		/// </summary>
		private void btnErase_Click(object sender, System.EventArgs e)
		{
			if ( EraseNPJ != null )
				EraseNPJ( btnErase, e );
		}

		private void btnOnLineCheck_Click(object sender, System.EventArgs e)
		{
			if ( this.OnLineCheck != null )
				this.OnLineCheck( this.btnOnLineCheck, e );
		}
		
		//起動ラベル表示
		private void InitializeString()
		{
			// Runs after InitializeComponent so these strings replace the Text values loaded from
			// resources.
			btnTransfer.Text = StringManager.GetString( APSTEnv.SMK.APST_Transfer_MenuBox_btnTransfer_Text );
			// Only Text changes here; tooltips are set separately in InitializeToolTip, which runs
			// after this.
			btnErase.Text = StringManager.GetString( APSTEnv.SMK.APST_Transfer_MenuBox_btnErase_Text );
			btnOnLineCheck.Text = StringManager.GetString( APSTEnv.SMK.APST_Transfer_MenuBox_btnOnLineCheck_Text );
		}

    //ツールチップ初期化
    private void InitializeToolTip()
    {
      // 消去
      tt.SetToolTip(btnErase, StringManager.GetString(APSTEnv.SMK.APST_Transfer_Erase_TollTipMessage));
    }
	}
}
