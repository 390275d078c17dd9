/*
 * Node settings page with one series combo, its label and a defaults button. It registers the
 * label text as the title for the node model key and binds the combo to that same key.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using BradeVel;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.KEY_KCPU
{
	/// <summary>
	/// MachineSIOControl の概Źの説明です。
	/// </summary>
	public class MachineSIOControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		private System.Windows.Forms.ComboBox cbSeries;
		private System.Windows.Forms.Label lbSeries;
		private System.Windows.Forms.Button bnDefault;
		private System.Windows.Forms.Label lbWarning;
		/// <summary>
		/// 必ユのデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MachineSIOControl()
		{
			//
			// ウィンドウ デザイナ サポートに必ユなメソッドです。
			//
			InitializeComponent();

			Group = "guimachinesio";
			// The label text becomes the display title for the key that DoDataExchange binds.
			m_TitleTbl[ String.Format( "[node],{0}" , "model" ) ] = lbSeries.Text;
			// Moves the button to the bottom-right corner of the control's designer size.
			Point pnt = new Point( this.Size.Width - bnDefault.Size.Width , this.Size.Height - bnDefault.Size.Height );
			bnDefault.Location = pnt;
		}

		/// <summary>
		/// 使コ中のリソースをクリーンアップ咜る。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必ユなメソッドです。コ¨ン咜るかをエディ
		/// タで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineSIOControl));
			this.cbSeries = new System.Windows.Forms.ComboBox();
			this.lbSeries = new System.Windows.Forms.Label();
			this.bnDefault = new System.Windows.Forms.Button();
			this.lbWarning = new System.Windows.Forms.Label();
			this.SuspendLayout();

			#region cbSeries
			this.cbSeries.AccessibleDescription = resources.GetString("cbSeries.AccessibleDescription");
			this.cbSeries.AccessibleName = resources.GetString("cbSeries.AccessibleName");
			this.cbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbSeries.Anchor")));
			this.cbSeries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbSeries.BackgroundImage")));
			this.cbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbSeries.Dock")));
			this.cbSeries.DropDownStyle = ((System.Windows.Forms.ComboBoxStyle)(resources.GetObject("cbSeries.DropDownStyle")));
			this.cbSeries.Enabled = ((bool)(resources.GetObject("cbSeries.Enabled")));
			this.cbSeries.Font = ((System.Drawing.Font)(resources.GetObject("cbSeries.Font")));
			this.cbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbSeries.ImeMode")));
			this.cbSeries.IntegralHeight = ((bool)(resources.GetObject("cbSeries.IntegralHeight")));
			this.cbSeries.ItemHeight = ((int)(resources.GetObject("cbSeries.ItemHeight")));
			this.cbSeries.Items.AddRange(new object[] {
														  resources.GetString("cbSeries.Items"),
														  resources.GetString("cbSeries.Items1")});
			this.cbSeries.Location = ((System.Drawing.Point)(resources.GetObject("cbSeries.Location")));
			this.cbSeries.MaxDropDownItems = ((int)(resources.GetObject("cbSeries.MaxDropDownItems")));
			this.cbSeries.MaxLength = ((int)(resources.GetObject("cbSeries.MaxLength")));
			this.cbSeries.Name = "cbSeries";
			this.cbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbSeries.RightToLeft")));
			this.cbSeries.Size = ((System.Drawing.Size)(resources.GetObject("cbSeries.Size")));
			this.cbSeries.TabIndex = ((int)(resources.GetObject("cbSeries.TabIndex")));
			this.cbSeries.Text = resources.GetString("cbSeries.Text");
			this.cbSeries.Visible = ((bool)(resources.GetObject("cbSeries.Visible")));
			#endregion
			#region lbSeries
			this.lbSeries.AccessibleDescription = resources.GetString("lbSeries.AccessibleDescription");
			this.lbSeries.AccessibleName = resources.GetString("lbSeries.AccessibleName");
			this.lbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSeries.Anchor")));
			this.lbSeries.AutoSize = ((bool)(resources.GetObject("lbSeries.AutoSize")));
			this.lbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSeries.Dock")));
			this.lbSeries.Enabled = ((bool)(resources.GetObject("lbSeries.Enabled")));
			this.lbSeries.Font = ((System.Drawing.Font)(resources.GetObject("lbSeries.Font")));
			this.lbSeries.Image = ((System.Drawing.Image)(resources.GetObject("lbSeries.Image")));
			this.lbSeries.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.ImageAlign")));
			this.lbSeries.ImageIndex = ((int)(resources.GetObject("lbSeries.ImageIndex")));
			this.lbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSeries.ImeMode")));
			this.lbSeries.Location = ((System.Drawing.Point)(resources.GetObject("lbSeries.Location")));
			this.lbSeries.Name = "lbSeries";
			this.lbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSeries.RightToLeft")));
			this.lbSeries.Size = ((System.Drawing.Size)(resources.GetObject("lbSeries.Size")));
			this.lbSeries.TabIndex = ((int)(resources.GetObject("lbSeries.TabIndex")));
			this.lbSeries.Text = resources.GetString("lbSeries.Text");
			this.lbSeries.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.TextAlign")));
			this.lbSeries.Visible = ((bool)(resources.GetObject("lbSeries.Visible")));
			#endregion
			#region bnDefault
			this.bnDefault.AccessibleDescription = resources.GetString("bnDefault.AccessibleDescription");
			this.bnDefault.AccessibleName = resources.GetString("bnDefault.AccessibleName");
			this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
			this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
			this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
			this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
			this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
			this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
			this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
			this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
			this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
			this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
			this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
			this.bnDefault.Name = "bnDefault";
			this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
			this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
			this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
			this.bnDefault.Text = resources.GetString("bnDefault.Text");
			this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
			this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
			this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
			#endregion
			#region lbWarning
			this.lbWarning.AccessibleDescription = resources.GetString("lbWarning.AccessibleDescription");
			this.lbWarning.AccessibleName = resources.GetString("lbWarning.AccessibleName");
			this.lbWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbWarning.Anchor")));
			this.lbWarning.AutoSize = ((bool)(resources.GetObject("lbWarning.AutoSize")));
			this.lbWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbWarning.Dock")));
			this.lbWarning.Enabled = ((bool)(resources.GetObject("lbWarning.Enabled")));
			this.lbWarning.Font = ((System.Drawing.Font)(resources.GetObject("lbWarning.Font")));
			this.lbWarning.Image = ((System.Drawing.Image)(resources.GetObject("lbWarning.Image")));
			this.lbWarning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWarning.ImageAlign")));
			this.lbWarning.ImageIndex = ((int)(resources.GetObject("lbWarning.ImageIndex")));
			this.lbWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbWarning.ImeMode")));
			this.lbWarning.Location = ((System.Drawing.Point)(resources.GetObject("lbWarning.Location")));
			this.lbWarning.Name = "lbWarning";
			this.lbWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWarning.RightToLeft")));
			this.lbWarning.Size = ((System.Drawing.Size)(resources.GetObject("lbWarning.Size")));
			this.lbWarning.TabIndex = ((int)(resources.GetObject("lbWarning.TabIndex")));
			this.lbWarning.Text = resources.GetString("lbWarning.Text");
			this.lbWarning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWarning.TextAlign")));
			this.lbWarning.Visible = ((bool)(resources.GetObject("lbWarning.Visible")));

			#endregion
			#region MachineSIOControl
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lbWarning,
																		  this.cbSeries,
																		  this.lbSeries,
																		  this.bnDefault});
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			#endregion
			this.ResumeLayout(false);
		}
		#endregion
		public override UInt32 DoDataExchange( bool bSave )
		{
			// The combo's two items map, in order, to the stored values "0" and "1"; the method
			// returns 0 whatever the exchange does.
			DDX_Combo( bSave , "cbSeries" , String.Format( "[node],{0}" , "model" ) , new String[]{ "0" , "1" } );
			return 0;
		}

		private void bnDefault_Click(object sender, System.EventArgs e)
		{

			SetDefaultValue( true );
		}
	}
}
