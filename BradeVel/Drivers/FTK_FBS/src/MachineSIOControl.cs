/*
 * Edit panel for one station number, kept under the key "[node],StaNo" in a NumericUpDown limited
 * to 1–254, plus a button that calls SetDefaultValue. The constructor registers the label text as
 * that key's title and pins the button to the bottom-right corner. DoDataExchange corrects the
 * typed text, passes the control to DDX_Text and keeps the resulting value as the fallback for the
 * next bad entry.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.FTK_FBS
{
	/// <summary>
	/// MachineSIOControl 
	/// </summary>
	public class MachineSIOControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.Label lbStanno;
		private System.Windows.Forms.NumericUpDown udStanno;
		private System.Windows.Forms.Button btnDefault;
		/// <summary>
		/// Fallback station number; it starts at 1, the same as the NumericUpDown's initial Value.
		/// </summary>
		private decimal decStannoOldVal = 1;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// MachineSIOControl 構築
		/// </summary>
		public MachineSIOControl()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			Group = "guimachinesio";
			m_TitleTbl["[node],StaNo"] = lbStanno.Text;

			Point pos = new Point(Size.Width - btnDefault.Size.Width, Size.Height - btnDefault.Size.Height);
			btnDefault.Location = pos;
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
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
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineSIOControl));
			this.lbStanno = new System.Windows.Forms.Label();
			this.udStanno = new System.Windows.Forms.NumericUpDown();
			this.btnDefault = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.udStanno)).BeginInit();
			this.SuspendLayout();
			// 
			// lbStanno 
			// 
			this.lbStanno.AccessibleDescription = ((string)(resources.GetObject("lbStaNo.AccessibleDescription")));
			this.lbStanno.AccessibleName = ((string)(resources.GetObject("lbStaNo.AccessibleName")));
			this.lbStanno.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbStaNo.Anchor")));
			this.lbStanno.AutoSize = ((bool)(resources.GetObject("lbStaNo.AutoSize")));
			this.lbStanno.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbStaNo.Dock")));
			this.lbStanno.Enabled = ((bool)(resources.GetObject("lbStaNo.Enabled")));
			this.lbStanno.Font = ((System.Drawing.Font)(resources.GetObject("lbStaNo.Font")));
			this.lbStanno.Image = ((System.Drawing.Image)(resources.GetObject("lbStaNo.Image")));
			this.lbStanno.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStaNo.ImageAlign")));
			this.lbStanno.ImageIndex = ((int)(resources.GetObject("lbStaNo.ImageIndex")));
			this.lbStanno.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbStaNo.ImeMode")));
			this.lbStanno.Location = ((System.Drawing.Point)(resources.GetObject("lbStaNo.Location")));
			this.lbStanno.Name = "lbStaNo";
			this.lbStanno.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbStaNo.RightToLeft")));
			this.lbStanno.Size = ((System.Drawing.Size)(resources.GetObject("lbStaNo.Size")));
			this.lbStanno.TabIndex = ((int)(resources.GetObject("lbStaNo.TabIndex")));
			this.lbStanno.Text = ((string)(resources.GetObject("lbStaNo.Text")));
			this.lbStanno.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStaNo.TextAlign")));
			this.lbStanno.Visible = ((bool)(resources.GetObject("lbStaNo.Visible")));
			// 
			// udStanno
			// 
			this.udStanno.AccessibleDescription = ((string)(resources.GetObject("udStaNo.AccessibleDescription")));
			this.udStanno.AccessibleName = ((string)(resources.GetObject("udStaNo.AccessibleName")));
			this.udStanno.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udStaNo.Anchor")));
			this.udStanno.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udStaNo.Dock")));
			this.udStanno.Enabled = ((bool)(resources.GetObject("udStaNo.Enabled")));
			this.udStanno.Font = ((System.Drawing.Font)(resources.GetObject("udStaNo.Font")));
			this.udStanno.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udStaNo.ImeMode")));
			this.udStanno.Location = ((System.Drawing.Point)(resources.GetObject("udStaNo.Location")));
			this.udStanno.Maximum = new decimal(new int[] {
															  254,
															  0,
															  0,
															  0});
			this.udStanno.Minimum = new decimal(new int[] {
															  1,
															  0,
															  0,
															  0});
			this.udStanno.Name = "udStaNo";
			this.udStanno.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udStaNo.RightToLeft")));
			this.udStanno.Size = ((System.Drawing.Size)(resources.GetObject("udStaNo.Size")));
			this.udStanno.TabIndex = ((int)(resources.GetObject("udStaNo.TabIndex")));
			this.udStanno.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udStaNo.TextAlign")));
			this.udStanno.ThousandsSeparator = ((bool)(resources.GetObject("udStaNo.ThousandsSeparator")));
			this.udStanno.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udStaNo.UpDownAlign")));
			this.udStanno.Value = new decimal(new int[] {
															1,
															0,
															0,
															0});
			this.udStanno.Visible = ((bool)(resources.GetObject("udStaNo.Visible")));
			// 
			// btnDefault
			// 
			this.btnDefault.AccessibleDescription = ((string)(resources.GetObject("bnDefault.AccessibleDescription")));
			this.btnDefault.AccessibleName = ((string)(resources.GetObject("bnDefault.AccessibleName")));
			this.btnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
			this.btnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
			this.btnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
			this.btnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
			this.btnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
			this.btnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
			this.btnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
			this.btnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
			this.btnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
			this.btnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
			this.btnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
			this.btnDefault.Name = "bnDefault";
			this.btnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
			this.btnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
			this.btnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
			this.btnDefault.Text = ((string)(resources.GetObject("bnDefault.Text")));
			this.btnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
			this.btnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
			this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
			// 
			// MachineSIOControl
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.btnDefault);
			this.Controls.Add(this.udStanno);
			this.Controls.Add(this.lbStanno);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.udStanno)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region DoDataExchange
		/// <summary>
		/// DoDataExchange()
		/// </summary>
		/// <param name="bSave">TRUE=設定　FALSE=取得</param>
		/// <return>0正常</return>
		public override uint DoDataExchange(bool bSave)
		{
			//局番
			if (udStanno.Text.Length < 4)
			{
				uint ver;
				bool valid = uint.TryParse(udStanno.Text, out ver);
				// Unparsable text such as "-1" or "" is reverted; a parsed number is range-checked
				// only when saving, so "300" is reverted on save but left in place on load.
				if (!valid || (bSave && ((ver < 1) || (254 < ver))))
				{
					udStanno.Text = decStannoOldVal.ToString();
					udStanno.Value = decStannoOldVal;
				}
			}
			else
			{
				// Four or more characters is longer than the three digits of 254, so the text
				// reverts without being parsed.
				udStanno.Text = decStannoOldVal.ToString();
				udStanno.Value = decStannoOldVal;
			}
			DDX_Text(bSave, udStanno, "[node],StaNo");
			decStannoOldVal = udStanno.Value;

			return 0;
		}
		#endregion
			
		#region btnDefault_Click
		/// <summary>
		/// デフォルト設定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDefault_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(true);
		}
		#endregion
	}
}
