/*
 * Edits node settings: the controller model and a station number limited to 1 to 247.
 * DoDataExchange moves both values between the controls and the property store through the base
 * DDX helpers. The model is stored as its combo index in digit form. An invalid station number is
 * replaced by the last accepted one instead of raising an error. The default button hands the
 * reset to the base class.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace BradeVel.Drivers.TELDANIA
{
	/// <summary>
	/// Summary description for MachineSIOControl.
	/// </summary>
	public class MachineSIOControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		private System.Windows.Forms.Label lbWarning;
		/// <summary>
		/// Public so the owner can reach the reset button; its click restores defaults through
		/// SetDefaultValue.
		/// </summary>
		public System.Windows.Forms.Button bnDefault;
		/// <summary>
		/// The designer limits this box to 1 to 247 and starts it at 1, matching decStaNoOldVal.
		/// </summary>
		private System.Windows.Forms.NumericUpDown udStaNo;
		private System.Windows.Forms.Label lbStaNo;

		private System.Windows.Forms.ComboBox cbSeries;
		private System.Windows.Forms.Label lbSeries;


		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
  
		// 以前の値をいれておき値が変わったかチェックするときに使う
		private decimal	decStaNoOldVal	= 1;

		/// <summary>
		/// The title table keys must match the keys used in DoDataExchange so summary rows get
		/// their labels.
		/// </summary>
		public MachineSIOControl()
		{
			InitializeComponent();
		
			// Sets the group name the property provider also assigns after construction.
			Group = "guimachinesio";

			// タイトル管理 
			m_TitleTbl[string.Format("[node],{0}", "model")] = lbSeries.Text;	//タイトル-モデル
			m_TitleTbl[string.Format("[node],{0}", "StaNo")] = lbStaNo.Text;	//タイトル-No

			//ボタン位置設定
			Point ptButton = new Point(this.Size.Width - bnDefault.Size.Width, this.Size.Height - bnDefault.Size.Height);
			// Places the default button in the panel's bottom-right corner.
			bnDefault.Location = ptButton;
		}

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineSIOControl));
			this.lbWarning = new System.Windows.Forms.Label();
			this.bnDefault = new System.Windows.Forms.Button();
			this.udStaNo = new System.Windows.Forms.NumericUpDown();
			this.lbStaNo = new System.Windows.Forms.Label();
			this.cbSeries = new System.Windows.Forms.ComboBox();
			this.lbSeries = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.udStaNo)).BeginInit();
			this.SuspendLayout();
			// 
			// lbWarning
			// 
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
			// udStaNo
			// 
			this.udStaNo.AccessibleDescription = resources.GetString("udStaNo.AccessibleDescription");
			this.udStaNo.AccessibleName = resources.GetString("udStaNo.AccessibleName");
			this.udStaNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udStaNo.Anchor")));
			this.udStaNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udStaNo.Dock")));
			this.udStaNo.Enabled = ((bool)(resources.GetObject("udStaNo.Enabled")));
			this.udStaNo.Font = ((System.Drawing.Font)(resources.GetObject("udStaNo.Font")));
			this.udStaNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udStaNo.ImeMode")));
			this.udStaNo.Location = ((System.Drawing.Point)(resources.GetObject("udStaNo.Location")));
			this.udStaNo.Maximum = new System.Decimal(new int[] {
																	247,
																	0,
																	0,
																	0});
			this.udStaNo.Minimum = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			this.udStaNo.Name = "udStaNo";
			this.udStaNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udStaNo.RightToLeft")));
			this.udStaNo.Size = ((System.Drawing.Size)(resources.GetObject("udStaNo.Size")));
			this.udStaNo.TabIndex = ((int)(resources.GetObject("udStaNo.TabIndex")));
			this.udStaNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udStaNo.TextAlign")));
			this.udStaNo.ThousandsSeparator = ((bool)(resources.GetObject("udStaNo.ThousandsSeparator")));
			this.udStaNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udStaNo.UpDownAlign")));
			this.udStaNo.Value = new System.Decimal(new int[] {
																  1,
																  0,
																  0,
																  0});
			this.udStaNo.Visible = ((bool)(resources.GetObject("udStaNo.Visible")));
			// 
			// lbStaNo
			// 
			this.lbStaNo.AccessibleDescription = resources.GetString("lbStaNo.AccessibleDescription");
			this.lbStaNo.AccessibleName = resources.GetString("lbStaNo.AccessibleName");
			this.lbStaNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbStaNo.Anchor")));
			this.lbStaNo.AutoSize = ((bool)(resources.GetObject("lbStaNo.AutoSize")));
			this.lbStaNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbStaNo.Dock")));
			this.lbStaNo.Enabled = ((bool)(resources.GetObject("lbStaNo.Enabled")));
			this.lbStaNo.Font = ((System.Drawing.Font)(resources.GetObject("lbStaNo.Font")));
			this.lbStaNo.Image = ((System.Drawing.Image)(resources.GetObject("lbStaNo.Image")));
			this.lbStaNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStaNo.ImageAlign")));
			this.lbStaNo.ImageIndex = ((int)(resources.GetObject("lbStaNo.ImageIndex")));
			this.lbStaNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbStaNo.ImeMode")));
			this.lbStaNo.Location = ((System.Drawing.Point)(resources.GetObject("lbStaNo.Location")));
			this.lbStaNo.Name = "lbStaNo";
			this.lbStaNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbStaNo.RightToLeft")));
			this.lbStaNo.Size = ((System.Drawing.Size)(resources.GetObject("lbStaNo.Size")));
			this.lbStaNo.TabIndex = ((int)(resources.GetObject("lbStaNo.TabIndex")));
			this.lbStaNo.Text = resources.GetString("lbStaNo.Text");
			this.lbStaNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStaNo.TextAlign")));
			this.lbStaNo.Visible = ((bool)(resources.GetObject("lbStaNo.Visible")));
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
														  resources.GetString("cbSeries.Items5")});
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
			// MachineSIOControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lbWarning);
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.udStaNo);
			this.Controls.Add(this.lbStaNo);
			this.Controls.Add(this.cbSeries);
			this.Controls.Add(this.lbSeries);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.udStaNo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Always returns 0; bad station numbers are corrected in place rather than reported.
		/// </summary>
		public override uint DoDataExchange (bool bSave)
		{
			// Combo index i is stored as the string "i", so the item order must stay in step with
			// Controller_Model.
			this.DDX_Combo(	bSave, "cbSeries",	string.Format("[node],{0}", "model"),	// モデル
							new string[] {"0","1","2","3","4","5"});

			//局番情報
			if( udStaNo.Text.Length < 4)
			{
				// Text of up to three characters reaches the parse. For example, "300" parses but
				// is out of range on save.
				uint uiData;
				if (!UInt32.TryParse( udStaNo.Text, out uiData ))
				{
					// Unparsable text becomes 0, which the range check below treats as out of
					// range.
					uiData = 0;
				}

				// The check runs only on save, so a loaded value is not corrected here.
				if(bSave && ((uiData < 1) || (uiData > 247))){
					//範囲外であれば前回値に戻す
					udStaNo.Text = decStaNoOldVal.ToString();
					udStaNo.Value = decStaNoOldVal;
				}
			}
			else
			{
				// Four or more characters, such as "1000", are replaced whether saving or loading.
				udStaNo.Text = decStaNoOldVal.ToString();
				udStaNo.Value = decStaNoOldVal;
			}

			// The exchange runs after any correction, so a save writes the corrected number.
			this.DDX_Text (	bSave, // direction
				udStaNo,
				string.Format("[node],{0}", "StaNo"));
			
			//今回設定した値を記憶しておく
			decStaNoOldVal = udStaNo.Value;

			// The return value carries no error state for either direction.
			return 0;
		}

		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			// The base method resets the panel's values to their defaults.
			SetDefaultValue(true);
		}
	}
}
