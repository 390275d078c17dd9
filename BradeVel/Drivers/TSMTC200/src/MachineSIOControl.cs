/*
 * Edits a serial link's machine settings: the series, stored as "[node],model", and the station
 * number, stored as "[node],PCNo". The constructor loads the three series names from this
 * namespace's String resources and registers both labels as titles. DoDataExchange exchanges the
 * series first. It then restores the station box from decPCNoOldVal when its text is unusable, and
 * exchanges the station number only when the series is not index 2. SeriesChanged enables or
 * disables the box to match the series.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using System.Resources;

namespace BradeVel.Drivers.TSMTC200
{
	/// <summary>
	/// MachineSIOControl の概要の説明です。
	/// </summary>
	public class MachineSIOControl : DriverControl
	{
		/// <summary>
		/// Last accepted station number. It is put back whenever the box holds no usable value.
		/// </summary>
		private decimal decPCNoOldVal = 1;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.Windows.Forms.Label ModelMsg;
		private System.Windows.Forms.ComboBox cbSeries;
		private System.Windows.Forms.Label lbSeries;
		private System.Windows.Forms.Button bnDefault;
		/// <summary>
		/// Its designer maximum is 64, the same bound DoDataExchange checks on save.
		/// </summary>
		private System.Windows.Forms.NumericUpDown udPCNo;
		private System.Windows.Forms.Label lbPCNo;
		private System.ComponentModel.IContainer components = null;

		public MachineSIOControl()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			string strSeries;
			// The resource base name is the namespace plus ".String", for example
			// "BradeVel.Drivers.TSMTC200.String".
			String resourceLocation = String.Format( "{0}.String", GetType().Namespace );
			ResourceManager rm = new ResourceManager( resourceLocation, Assembly.GetExecutingAssembly() );

			// Item order must match the stored model values "0", "1", "2" used in DoDataExchange.
			strSeries = rm.GetString("Series0");	cbSeries.Items.Add((Object)strSeries);
			strSeries = rm.GetString("Series1");	cbSeries.Items.Add((Object)strSeries);
			strSeries = rm.GetString("Series2");	cbSeries.Items.Add((Object)strSeries);
			
			// グループの指定は重要
			Group = "guimachinesio";

			// These labels serve as titles for the keys in the summary.
			m_TitleTbl[ "[node]," + "PCNo" ] = lbPCNo.Text;
			m_TitleTbl[ "[node]," + "model" ] = lbSeries.Text;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineSIOControl));
			this.ModelMsg = new System.Windows.Forms.Label();
			this.cbSeries = new System.Windows.Forms.ComboBox();
			this.lbSeries = new System.Windows.Forms.Label();
			this.bnDefault = new System.Windows.Forms.Button();
			this.udPCNo = new System.Windows.Forms.NumericUpDown();
			this.lbPCNo = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.udPCNo)).BeginInit();
			this.SuspendLayout();
			// 
			// ModelMsg
			// 
			this.ModelMsg.AccessibleDescription = ((string)(resources.GetObject("ModelMsg.AccessibleDescription")));
			this.ModelMsg.AccessibleName = ((string)(resources.GetObject("ModelMsg.AccessibleName")));
			this.ModelMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ModelMsg.Anchor")));
			this.ModelMsg.AutoSize = ((bool)(resources.GetObject("ModelMsg.AutoSize")));
			this.ModelMsg.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ModelMsg.Dock")));
			this.ModelMsg.Enabled = ((bool)(resources.GetObject("ModelMsg.Enabled")));
			this.ModelMsg.Font = ((System.Drawing.Font)(resources.GetObject("ModelMsg.Font")));
			this.ModelMsg.Image = ((System.Drawing.Image)(resources.GetObject("ModelMsg.Image")));
			this.ModelMsg.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ModelMsg.ImageAlign")));
			this.ModelMsg.ImageIndex = ((int)(resources.GetObject("ModelMsg.ImageIndex")));
			this.ModelMsg.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ModelMsg.ImeMode")));
			this.ModelMsg.Location = ((System.Drawing.Point)(resources.GetObject("ModelMsg.Location")));
			this.ModelMsg.Name = "ModelMsg";
			this.ModelMsg.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ModelMsg.RightToLeft")));
			this.ModelMsg.Size = ((System.Drawing.Size)(resources.GetObject("ModelMsg.Size")));
			this.ModelMsg.TabIndex = ((int)(resources.GetObject("ModelMsg.TabIndex")));
			this.ModelMsg.Text = resources.GetString("ModelMsg.Text");
			this.ModelMsg.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ModelMsg.TextAlign")));
			this.ModelMsg.Visible = ((bool)(resources.GetObject("ModelMsg.Visible")));
			// 
			// cbSeries
			// 
			this.cbSeries.AccessibleDescription = ((string)(resources.GetObject("cbSeries.AccessibleDescription")));
			this.cbSeries.AccessibleName = ((string)(resources.GetObject("cbSeries.AccessibleName")));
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
			this.cbSeries.SelectedIndexChanged += new System.EventHandler(this.SeriesChanged);
			// 
			// lbSeries
			// 
			this.lbSeries.AccessibleDescription = ((string)(resources.GetObject("lbSeries.AccessibleDescription")));
			this.lbSeries.AccessibleName = ((string)(resources.GetObject("lbSeries.AccessibleName")));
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
			// bnDefault
			// 
			this.bnDefault.AccessibleDescription = ((string)(resources.GetObject("bnDefault.AccessibleDescription")));
			this.bnDefault.AccessibleName = ((string)(resources.GetObject("bnDefault.AccessibleName")));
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
			// udPCNo
			// 
			this.udPCNo.AccessibleDescription = ((string)(resources.GetObject("udPCNo.AccessibleDescription")));
			this.udPCNo.AccessibleName = ((string)(resources.GetObject("udPCNo.AccessibleName")));
			this.udPCNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udPCNo.Anchor")));
			this.udPCNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udPCNo.Dock")));
			this.udPCNo.Enabled = ((bool)(resources.GetObject("udPCNo.Enabled")));
			this.udPCNo.Font = ((System.Drawing.Font)(resources.GetObject("udPCNo.Font")));
			this.udPCNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udPCNo.ImeMode")));
			this.udPCNo.Location = ((System.Drawing.Point)(resources.GetObject("udPCNo.Location")));
			this.udPCNo.Maximum = new System.Decimal(new int[] {
																   64,
																   0,
																   0,
																   0});
			this.udPCNo.Name = "udPCNo";
			this.udPCNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udPCNo.RightToLeft")));
			this.udPCNo.Size = ((System.Drawing.Size)(resources.GetObject("udPCNo.Size")));
			this.udPCNo.TabIndex = ((int)(resources.GetObject("udPCNo.TabIndex")));
			this.udPCNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udPCNo.TextAlign")));
			this.udPCNo.ThousandsSeparator = ((bool)(resources.GetObject("udPCNo.ThousandsSeparator")));
			this.udPCNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udPCNo.UpDownAlign")));
			this.udPCNo.Visible = ((bool)(resources.GetObject("udPCNo.Visible")));
			// 
			// lbPCNo
			// 
			this.lbPCNo.AccessibleDescription = ((string)(resources.GetObject("lbPCNo.AccessibleDescription")));
			this.lbPCNo.AccessibleName = ((string)(resources.GetObject("lbPCNo.AccessibleName")));
			this.lbPCNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbPCNo.Anchor")));
			this.lbPCNo.AutoSize = ((bool)(resources.GetObject("lbPCNo.AutoSize")));
			this.lbPCNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbPCNo.Dock")));
			this.lbPCNo.Enabled = ((bool)(resources.GetObject("lbPCNo.Enabled")));
			this.lbPCNo.Font = ((System.Drawing.Font)(resources.GetObject("lbPCNo.Font")));
			this.lbPCNo.Image = ((System.Drawing.Image)(resources.GetObject("lbPCNo.Image")));
			this.lbPCNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbPCNo.ImageAlign")));
			this.lbPCNo.ImageIndex = ((int)(resources.GetObject("lbPCNo.ImageIndex")));
			this.lbPCNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbPCNo.ImeMode")));
			this.lbPCNo.Location = ((System.Drawing.Point)(resources.GetObject("lbPCNo.Location")));
			this.lbPCNo.Name = "lbPCNo";
			this.lbPCNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbPCNo.RightToLeft")));
			this.lbPCNo.Size = ((System.Drawing.Size)(resources.GetObject("lbPCNo.Size")));
			this.lbPCNo.TabIndex = ((int)(resources.GetObject("lbPCNo.TabIndex")));
			this.lbPCNo.Text = resources.GetString("lbPCNo.Text");
			this.lbPCNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbPCNo.TextAlign")));
			this.lbPCNo.Visible = ((bool)(resources.GetObject("lbPCNo.Visible")));
			// 
			// MachineSIOControl
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ModelMsg);
			this.Controls.Add(this.cbSeries);
			this.Controls.Add(this.lbSeries);
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.udPCNo);
			this.Controls.Add(this.lbPCNo);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.udPCNo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The series is exchanged first, so on load the index check below sees the stored series.
		/// </summary>
		public override uint DoDataExchange( bool bSave )
		{
			// PCNo-NumericUpDown未入力・デフォルト値問題対応
			DDX_Combo(bSave, cbSeries, "[node]," + "model", new string[]{"0", "1", "2"} );
			// Text that is empty, not a number or three or more characters long is replaced by the
			// last accepted value before any exchange.
			uint PCNoVal;
			if (udPCNo.Text.Length > 0 && udPCNo.Text.Length < 3 && uint.TryParse(udPCNo.Text, out PCNoVal))
			{
				if (bSave)					// 保存処理
				{
					// On save, a parsed value above 64 falls back to the last accepted one. For
					// example, "70" becomes decPCNoOldVal, which is 1 until an exchange has run.
					if (PCNoVal < 0 || 64  < PCNoVal)
					{
						udPCNo.Text = decPCNoOldVal.ToString();
						udPCNo.Value = decPCNoOldVal;
					}
				}
			} else {
				udPCNo.Text = decPCNoOldVal.ToString();
				udPCNo.Value = decPCNoOldVal;
			}
			// Series index 2 uses no station number. It is neither saved nor loaded, and
			// SeriesChanged disables the box.
			if (cbSeries.SelectedIndex != 2)
			{
				DDX_Text(bSave, udPCNo,  "[node]," + "PCNo");
				// Only a value that has gone through DDX_Text becomes the fallback.
				decPCNoOldVal = udPCNo.Value;
			}
			// This always reports success, because unusable input is corrected rather than
			// rejected.
			return 0;
		}
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue();
		}

		private void SeriesChanged(object sender, System.EventArgs e)
		{
			if (cbSeries.SelectedIndex == 2)
			{
				lbPCNo.Enabled = false;
				udPCNo.Enabled = false;
			} else {
				lbPCNo.Enabled = true;
				udPCNo.Enabled = true;
			}
			// Update repaints the new enabled state at once.
			lbPCNo.Update();
			udPCNo.Update();
		}

	}
}
