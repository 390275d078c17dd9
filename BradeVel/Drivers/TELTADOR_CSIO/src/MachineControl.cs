/*
 * Edits a node's model series and station number. The constructor fills the series combo from
 * resource strings and registers both labels as titles. DoDataExchange moves both values to or
 * from the stored settings under "[node]," keys.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Text;

namespace BradeVel.Drivers.TELTADOR_CSIO
{
	public class MachineControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		private Label lbSeries;
		private ComboBox cbSeries;
        private Label lbStationNo;
        private NumericUpDown udStationNo;
		private Button bnDefault;
		private Label lbModelMsg;

		private System.ComponentModel.Container components = null;

		public MachineControl()
		{
			InitializeComponent();

			this.Group = "guimachinesio";
			/* モデルリスト生成 */

			string resourceString = string.Format("{0}.String", GetType().Namespace);
			ResourceManager rm = new ResourceManager(resourceString, Assembly.GetExecutingAssembly());

			// Series0 to Series3 are added in the same order as the values "0" to "3" passed to
			// DDX_Combo.
			string strName0 = rm.GetString("Series0");
			cbSeries.Items.Add(strName0);
			string strName1 = rm.GetString("Series1");
			cbSeries.Items.Add(strName1);
			string strName2 = rm.GetString("Series2");
			cbSeries.Items.Add(strName2);
			string strName3 = rm.GetString("Series3");
			cbSeries.Items.Add(strName3);
			string strModelMsg = rm.GetString("ModelMsg");
			this.lbModelMsg.Text = strModelMsg;

			// These title keys are the same keys DoDataExchange uses, so each stored setting gets
			// its label's text as its title.
			m_TitleTbl["[node]," + "model"] = this.lbSeries.Text;
			m_TitleTbl["[node]," + "stationno"] = this.lbStationNo.Text;
		}

		protected override void Dispose( bool disposing )
		{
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
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineControl));
			this.lbSeries = new System.Windows.Forms.Label();
			this.cbSeries = new System.Windows.Forms.ComboBox();
			this.lbModelMsg = new System.Windows.Forms.Label();
            this.lbStationNo = new System.Windows.Forms.Label();
            this.udStationNo = new System.Windows.Forms.NumericUpDown();
            this.bnDefault = new System.Windows.Forms.Button();
			this.udStationNo.BeginInit();
			this.SuspendLayout();
			// 
			// lbSeries
			// 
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
			// lbModelMsg
			// 
			this.lbModelMsg.AccessibleDescription = resources.GetString("lbModelMsg.AccessibleDescription");
			this.lbModelMsg.AccessibleName = resources.GetString("lbModelMsg.AccessibleName");
			this.lbModelMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbModelMsg.Anchor")));
			this.lbModelMsg.AutoSize = ((bool)(resources.GetObject("lbModelMsg.AutoSize")));
			this.lbModelMsg.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbModelMsg.Dock")));
			this.lbModelMsg.Enabled = ((bool)(resources.GetObject("lbModelMsg.Enabled")));
			this.lbModelMsg.Font = ((System.Drawing.Font)(resources.GetObject("lbModelMsg.Font")));
			this.lbModelMsg.Image = ((System.Drawing.Image)(resources.GetObject("lbModelMsg.Image")));
			this.lbModelMsg.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbModelMsg.ImageAlign")));
			this.lbModelMsg.ImageIndex = ((int)(resources.GetObject("lbModelMsg.ImageIndex")));
			this.lbModelMsg.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbModelMsg.ImeMode")));
			this.lbModelMsg.Location = ((System.Drawing.Point)(resources.GetObject("lbModelMsg.Location")));
			this.lbModelMsg.Name = "lbModelMsg";
			this.lbModelMsg.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbModelMsg.RightToLeft")));
			this.lbModelMsg.Size = ((System.Drawing.Size)(resources.GetObject("lbModelMsg.Size")));
			this.lbModelMsg.TabIndex = ((int)(resources.GetObject("lbModelMsg.TabIndex")));
			this.lbModelMsg.Text = resources.GetString("lbModelMsg.Text");
			this.lbModelMsg.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbModelMsg.TextAlign")));
			this.lbModelMsg.Visible = ((bool)(resources.GetObject("lbModelMsg.Visible")));
			// 
			// lbStationNo
			// 
			this.lbStationNo.AccessibleDescription = resources.GetString("lbStationNo.AccessibleDescription");
			this.lbStationNo.AccessibleName = resources.GetString("lbStationNo.AccessibleName");
			this.lbStationNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbStationNo.Anchor")));
			this.lbStationNo.AutoSize = ((bool)(resources.GetObject("lbStationNo.AutoSize")));
			this.lbStationNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbStationNo.Dock")));
			this.lbStationNo.Enabled = ((bool)(resources.GetObject("lbStationNo.Enabled")));
			this.lbStationNo.Font = ((System.Drawing.Font)(resources.GetObject("lbStationNo.Font")));
			this.lbStationNo.Image = ((System.Drawing.Image)(resources.GetObject("lbStationNo.Image")));
			this.lbStationNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStationNo.ImageAlign")));
			this.lbStationNo.ImageIndex = ((int)(resources.GetObject("lbStationNo.ImageIndex")));
			this.lbStationNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbStationNo.ImeMode")));
			this.lbStationNo.Location = ((System.Drawing.Point)(resources.GetObject("lbStationNo.Location")));
			this.lbStationNo.Name = "lbStationNo";
			this.lbStationNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbStationNo.RightToLeft")));
			this.lbStationNo.Size = ((System.Drawing.Size)(resources.GetObject("lbStationNo.Size")));
			this.lbStationNo.TabIndex = ((int)(resources.GetObject("lbStationNo.TabIndex")));
			this.lbStationNo.Text = resources.GetString("lbStationNo.Text");
			this.lbStationNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStationNo.TextAlign")));
			this.lbStationNo.Visible = ((bool)(resources.GetObject("lbStationNo.Visible")));
			// 
			// udStationNo
			// 
			this.udStationNo.AccessibleDescription = resources.GetString("udStationNo.AccessibleDescription");
			this.udStationNo.AccessibleName = resources.GetString("udStationNo.AccessibleName");
			this.udStationNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udStationNo.Anchor")));
			this.udStationNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udStationNo.Dock")));
			this.udStationNo.Enabled = ((bool)(resources.GetObject("udStationNo.Enabled")));
			this.udStationNo.Font = ((System.Drawing.Font)(resources.GetObject("udStationNo.Font")));
			this.udStationNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udStationNo.ImeMode")));
			this.udStationNo.Location = ((System.Drawing.Point)(resources.GetObject("udStationNo.Location")));
			this.udStationNo.Maximum = new decimal(new int[] {
																 90,
																 0,
																 0,
																 0});
			this.udStationNo.Minimum = new decimal(new int[] {
																 1,
																 0,
																 0,
																 0});
			this.udStationNo.Name = "udStationNo";
			this.udStationNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udStationNo.RightToLeft")));
			this.udStationNo.Size = ((System.Drawing.Size)(resources.GetObject("udStationNo.Size")));
			this.udStationNo.TabIndex = ((int)(resources.GetObject("udStationNo.TabIndex")));
			this.udStationNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udStationNo.TextAlign")));
			this.udStationNo.ThousandsSeparator = ((bool)(resources.GetObject("udStationNo.ThousandsSeparator")));
			this.udStationNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udStationNo.UpDownAlign")));
			this.udStationNo.Value = new decimal(new int[] {
															   1,
															   0,
															   0,
															   0});
			this.udStationNo.Visible = ((bool)(resources.GetObject("udStationNo.Visible")));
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
			// MachineControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.udStationNo);
			this.Controls.Add(this.lbModelMsg);
			this.Controls.Add(this.cbSeries);
			this.Controls.Add(this.lbSeries);
            this.Controls.Add(this.lbStationNo);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.udStationNo.EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public override uint DoDataExchange(bool bSave)
		{
            // モデル名と局番
			DDX_Combo(bSave, cbSeries, "[node]," + "model", "0", "1", "2", "3");
			// The designer limits the station number spinner to 1 through 90, starting at 1. The
			// method returns 0 in both directions.
			DDX_Text(bSave, udStationNo, "[node]," +  "stationno");
			return(0);
		}

		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			// Restores default values through the base class, which handles the true argument.
			SetDefaultValue(true);
		}
	}
}
