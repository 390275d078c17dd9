/*
 * Provides the node settings page, with a seven-item series list, a station address box limited to
 * 1–31 and a default button. The constructor puts the label texts into m_TitleTbl under the same
 * keys that DoDataExchange later reads and writes. The default button hands off to the base
 * SetDefaultValue.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.GALBETO
{
	/// <summary>
	/// MachineSIOControl の概要の説明です。
	/// </summary>
	public class MachineSIOControl : DriverControl
	{
		private System.Windows.Forms.Button bnDefault;
		private System.Windows.Forms.ComboBox cbSeries;
		private System.Windows.Forms.Label lbInvertorModel;
		private System.Windows.Forms.Label lblwaring; 
		private System.Windows.Forms.Label lbStationAddress;
		private System.Windows.Forms.NumericUpDown udStationAddress;
        // Required designer variable.
		private System.ComponentModel.IContainer components = null;
		private string		strPreExtAddress	= string.Empty;
        /// <summary>
        /// Key suffix for the station address, used both in the title table and in data exchange.
        /// </summary>
        private string DefStationAddress = "StaNo";

		public MachineSIOControl()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
            // These keys must match the ones passed to DDX_ in DoDataExchange, or the title will
            // not pair with the stored value.
            m_TitleTbl[string.Format("[node],{0}", "model")] = this.lbInvertorModel.Text;
            m_TitleTbl[string.Format("[node],{0}", DefStationAddress)] = this.lbStationAddress.Text;
		}

		/// <summary> 使用されているリソースに後始末をします。 </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on explicit disposal, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナ生成コード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。 
		/// </summary> 
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineSIOControl));
            this.lbInvertorModel = new System.Windows.Forms.Label();
            this.bnDefault = new System.Windows.Forms.Button();
            this.lbStationAddress = new System.Windows.Forms.Label();
            this.cbSeries = new System.Windows.Forms.ComboBox();
            this.udStationAddress = new System.Windows.Forms.NumericUpDown();
            this.lblwaring = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.udStationAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // lbInvertorModel
            // 
            this.lbInvertorModel.AccessibleDescription = resources.GetString("lbInvertorModel.AccessibleDescription");
            this.lbInvertorModel.AccessibleName = resources.GetString("lbInvertorModel.AccessibleName");
            this.lbInvertorModel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbInvertorModel.Anchor")));
            this.lbInvertorModel.AutoSize = ((bool)(resources.GetObject("lbInvertorModel.AutoSize")));
            this.lbInvertorModel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbInvertorModel.Dock")));
            this.lbInvertorModel.Enabled = ((bool)(resources.GetObject("lbInvertorModel.Enabled")));
            this.lbInvertorModel.Font = ((System.Drawing.Font)(resources.GetObject("lbInvertorModel.Font")));
            this.lbInvertorModel.Image = ((System.Drawing.Image)(resources.GetObject("lbInvertorModel.Image")));
            this.lbInvertorModel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInvertorModel.ImageAlign")));
            this.lbInvertorModel.ImageIndex = ((int)(resources.GetObject("lbInvertorModel.ImageIndex")));
            this.lbInvertorModel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbInvertorModel.ImeMode")));
            this.lbInvertorModel.Location = ((System.Drawing.Point)(resources.GetObject("lbInvertorModel.Location")));
            this.lbInvertorModel.Name = "lbInvertorModel";
            this.lbInvertorModel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbInvertorModel.RightToLeft")));
            this.lbInvertorModel.Size = ((System.Drawing.Size)(resources.GetObject("lbInvertorModel.Size")));
            this.lbInvertorModel.TabIndex = ((int)(resources.GetObject("lbInvertorModel.TabIndex")));
            this.lbInvertorModel.Text = resources.GetString("lbInvertorModel.Text");
            this.lbInvertorModel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInvertorModel.TextAlign")));
            this.lbInvertorModel.Visible = ((bool)(resources.GetObject("lbInvertorModel.Visible")));
            // 
            // bnDefault
            // 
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
            // 
            // lbStationAddress
            // 
            this.lbStationAddress.AccessibleDescription = resources.GetString("lbStationAddress.AccessibleDescription");
            this.lbStationAddress.AccessibleName = resources.GetString("lbStationAddress.AccessibleName");
            this.lbStationAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbStationAddress.Anchor")));
            this.lbStationAddress.AutoSize = ((bool)(resources.GetObject("lbStationAddress.AutoSize")));
            this.lbStationAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbStationAddress.Dock")));
            this.lbStationAddress.Enabled = ((bool)(resources.GetObject("lbStationAddress.Enabled")));
            this.lbStationAddress.Font = ((System.Drawing.Font)(resources.GetObject("lbStationAddress.Font")));
            this.lbStationAddress.Image = ((System.Drawing.Image)(resources.GetObject("lbStationAddress.Image")));
            this.lbStationAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStationAddress.ImageAlign")));
            this.lbStationAddress.ImageIndex = ((int)(resources.GetObject("lbStationAddress.ImageIndex")));
            this.lbStationAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbStationAddress.ImeMode")));
            this.lbStationAddress.Location = ((System.Drawing.Point)(resources.GetObject("lbStationAddress.Location")));
            this.lbStationAddress.Name = "lbStationAddress";
            this.lbStationAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbStationAddress.RightToLeft")));
            this.lbStationAddress.Size = ((System.Drawing.Size)(resources.GetObject("lbStationAddress.Size")));
            this.lbStationAddress.TabIndex = ((int)(resources.GetObject("lbStationAddress.TabIndex")));
            this.lbStationAddress.Text = resources.GetString("lbStationAddress.Text");
            this.lbStationAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStationAddress.TextAlign")));
            this.lbStationAddress.Visible = ((bool)(resources.GetObject("lbStationAddress.Visible")));
            // 
            // cbSeries
            // 
            this.cbSeries.AccessibleDescription = resources.GetString("cbSeries.AccessibleDescription");
            this.cbSeries.AccessibleName = resources.GetString("cbSeries.AccessibleName");
            this.cbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbSeries.Anchor")));
            this.cbSeries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbSeries.BackgroundImage")));
            this.cbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbSeries.Dock")));
            this.cbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSeries.Enabled = ((bool)(resources.GetObject("cbSeries.Enabled")));
            this.cbSeries.Font = ((System.Drawing.Font)(resources.GetObject("cbSeries.Font")));
            this.cbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbSeries.ImeMode")));
            this.cbSeries.IntegralHeight = ((bool)(resources.GetObject("cbSeries.IntegralHeight")));
            this.cbSeries.ItemHeight = ((int)(resources.GetObject("cbSeries.ItemHeight")));
            this.cbSeries.Items.AddRange(new object[] {
            resources.GetString("cbSeries.Items"),
            resources.GetString("cbSeries.Items1"),
            resources.GetString("cbSeries.Items2"),
            resources.GetString("cbSeries.Items3"),
            resources.GetString("cbSeries.Items4"),
            resources.GetString("cbSeries.Items5"),
            resources.GetString("cbSeries.Items6")});
            this.cbSeries.Location = ((System.Drawing.Point)(resources.GetObject("cbSeries.Location")));
            this.cbSeries.MaxDropDownItems = ((int)(resources.GetObject("cbSeries.MaxDropDownItems")));
            this.cbSeries.MaxLength = ((int)(resources.GetObject("cbSeries.MaxLength")));
            this.cbSeries.Name = "cbSeries";
            this.cbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbSeries.RightToLeft")));
            this.cbSeries.Size = ((System.Drawing.Size)(resources.GetObject("cbSeries.Size")));
            this.cbSeries.TabIndex = ((int)(resources.GetObject("cbSeries.TabIndex")));
            this.cbSeries.Text = resources.GetString("cbSeries.Text");
            this.cbSeries.Visible = ((bool)(resources.GetObject("cbSeries.Visible")));
            // 
            // udStationAddress
            // 
            this.udStationAddress.AccessibleDescription = resources.GetString("udStationAddress.AccessibleDescription");
            this.udStationAddress.AccessibleName = resources.GetString("udStationAddress.AccessibleName");
            this.udStationAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udStationAddress.Anchor")));
            this.udStationAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udStationAddress.Dock")));
            this.udStationAddress.Enabled = ((bool)(resources.GetObject("udStationAddress.Enabled")));
            this.udStationAddress.Font = ((System.Drawing.Font)(resources.GetObject("udStationAddress.Font")));
            this.udStationAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udStationAddress.ImeMode")));
            this.udStationAddress.Location = ((System.Drawing.Point)(resources.GetObject("udStationAddress.Location")));
            this.udStationAddress.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.udStationAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udStationAddress.Name = "udStationAddress";
            this.udStationAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udStationAddress.RightToLeft")));
            this.udStationAddress.Size = ((System.Drawing.Size)(resources.GetObject("udStationAddress.Size")));
            this.udStationAddress.TabIndex = ((int)(resources.GetObject("udStationAddress.TabIndex")));
            this.udStationAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udStationAddress.TextAlign")));
            this.udStationAddress.ThousandsSeparator = ((bool)(resources.GetObject("udStationAddress.ThousandsSeparator")));
            this.udStationAddress.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udStationAddress.UpDownAlign")));
            this.udStationAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udStationAddress.Visible = ((bool)(resources.GetObject("udStationAddress.Visible")));
            // 
            // lblwaring
            // 
            this.lblwaring.AccessibleDescription = resources.GetString("lblwaring.AccessibleDescription");
            this.lblwaring.AccessibleName = resources.GetString("lblwaring.AccessibleName");
            this.lblwaring.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblwaring.Anchor")));
            this.lblwaring.AutoSize = ((bool)(resources.GetObject("lblwaring.AutoSize")));
            this.lblwaring.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblwaring.Dock")));
            this.lblwaring.Enabled = ((bool)(resources.GetObject("lblwaring.Enabled")));
            this.lblwaring.Font = ((System.Drawing.Font)(resources.GetObject("lblwaring.Font")));
            this.lblwaring.Image = ((System.Drawing.Image)(resources.GetObject("lblwaring.Image")));
            this.lblwaring.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblwaring.ImageAlign")));
            this.lblwaring.ImageIndex = ((int)(resources.GetObject("lblwaring.ImageIndex")));
            this.lblwaring.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblwaring.ImeMode")));
            this.lblwaring.Location = ((System.Drawing.Point)(resources.GetObject("lblwaring.Location")));
            this.lblwaring.Name = "lblwaring";
            this.lblwaring.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblwaring.RightToLeft")));
            this.lblwaring.Size = ((System.Drawing.Size)(resources.GetObject("lblwaring.Size")));
            this.lblwaring.TabIndex = ((int)(resources.GetObject("lblwaring.TabIndex")));
            this.lblwaring.Text = resources.GetString("lblwaring.Text");
            this.lblwaring.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblwaring.TextAlign")));
            this.lblwaring.Visible = ((bool)(resources.GetObject("lblwaring.Visible")));
            // 
            // MachineSIOControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.lblwaring);
            this.Controls.Add(this.udStationAddress);
            this.Controls.Add(this.cbSeries);
            this.Controls.Add(this.lbInvertorModel);
            this.Controls.Add(this.bnDefault);
            this.Controls.Add(this.lbStationAddress);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "MachineSIOControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            ((System.ComponentModel.ISupportInitialize)(this.udStationAddress)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		#region public method
		//
		public override uint DoDataExchange(bool bSave)
		{
            // The codes "0" to "6" line up in order with the seven resource items added to
            // cbSeries in InitializeComponent. So the third entry pairs with "2".
            DDX_Combo(bSave, cbSeries, string.Format("[node],{0}", "model"), "0", "1", "2", "3", "4", "5", "6");
            // The up-down's designer range of 1 to 31 bounds the value that reaches this key.
            DDX_Text(bSave, udStationAddress, string.Format("[node],{0}", DefStationAddress));
			return(0);
		}
		//
		#endregion

		#region private method
		//
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			// Asks the base class to reset the fields to their defaults.
			SetDefaultValue(true);
		}

		#endregion

	}
}
