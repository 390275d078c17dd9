/*
 * Edits one device address as a type name chosen from a drop-down list plus address text built
 * with an on-screen keypad, with optional loop and unit numbers in front. Assigning Group reads
 * the model from m_api and calls ControlInitialize, which fills the combo and m_Tbl with the type
 * names allowed for that group and model. DoDataExchange then moves the address between these
 * controls and m_api["dev,address"] in either direction, parsing and re-formatting it through
 * m_api's device-item methods. UpdateData wraps that exchange with focus handling and a beep on a
 * failed save, and BtnEnt_Click closes the panel only when the save succeeds. Each loop and unit
 * number has a text box and an up-down control that copy each other, while nNowLoopNo and
 * nNowUnitNo hold the last typed number for the range checks on save. m_api must be set and Group
 * assigned before any exchange.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.TALSARIX_HETH
{
	/// <summary>
	/// HET-H Editドライバ装置表示特製ユーザコントロール型クラス
	/// </summary>
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		#region コントロール

		/// <summary>
		/// Runs as a drop-down list, so its Text is always one of the names ControlInitialize
		/// added, or empty when nothing is selected.
		/// </summary>
		private System.Windows.Forms.ComboBox ComboDeviceType;
		/// <summary>
		/// Holds the address part only; the type name comes from the combo and the two are joined
		/// on save.
		/// </summary>
		private System.Windows.Forms.TextBox EditAddress;
		private System.Windows.Forms.Button BtnBack;
		private System.Windows.Forms.Button BtnA;
		private System.Windows.Forms.Button BtnB;
		private System.Windows.Forms.Button BtnC;
		private System.Windows.Forms.Button BtnF;
		private System.Windows.Forms.Button BtnE;
		private System.Windows.Forms.Button BtnD;
		private System.Windows.Forms.Button Btn6;
		private System.Windows.Forms.Button Btn5;
		private System.Windows.Forms.Button Btn4;
		private System.Windows.Forms.Button Btn9;
		private System.Windows.Forms.Button Btn8;
		private System.Windows.Forms.Button Btn7;
		private System.Windows.Forms.Button BtnClr;
		private System.Windows.Forms.Button BtnEnt;
		private System.Windows.Forms.Button Btn0;
		private System.Windows.Forms.Button Btn3;
		private System.Windows.Forms.Button Btn2;
		private System.Windows.Forms.Button Btn1;
		private System.Windows.Forms.Button BtnDot;
		/// <summary>
		/// The only switch between the plain and the loop/unit address forms, both when building
		/// the text on save and when splitting it on load.
		/// </summary>
		private System.Windows.Forms.CheckBox ckUsingCPULink;
		private System.Windows.Forms.Label lbLoopNo;
		private System.Windows.Forms.Label lbUnitNo;
		/// <summary>
		/// Limited to 1 through 2 with a default of 1; these limits are also the range checks
		/// DoDataExchange applies to nNowLoopNo.
		/// </summary>
		private System.Windows.Forms.NumericUpDown udLoopNo;
		/// <summary>
		/// Limited to 0 through 63; with no Minimum set it starts at 0, which matches the starting
		/// nNowUnitNo.
		/// </summary>
		private System.Windows.Forms.NumericUpDown udUnitNo;
		private System.Windows.Forms.Label lbLoopSeparate;
		private System.Windows.Forms.Label lbUnitSeparate;
		/// <summary>
		/// Typed loop number; its TextChanged handler copies valid values into udLoopNo and keeps
		/// the last typed value in nNowLoopNo.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		/// <summary>
		/// Typed unit number, handled the same way with udUnitNo and nNowUnitNo.
		/// </summary>
		private System.Windows.Forms.TextBox textBox2;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		// <summary>
		// WindowsのAPI
		// </summary>
		[DllImport("user32.dll")]
		extern static int MessageBeep(uint n);

		#region データメンバのアクセス用プロパティ

		// <summary>
		// デバイスグループプロパティ
		// </summary>
		public override string Group 
		{
			get
			{
				return base.Group; 
			}
			// Settings are read from m_api, so m_api must already be set when a group is assigned.
			set
			{
				ushort		usHetModel;
				string		strAddress;

				// The model setting is parsed as decimal; a non-numeric value throws here, outside
				// any catch.
				string strHetModel = (string)m_api["dev,model"];
				usHetModel = Convert.ToUInt16(strHetModel, 10);

				// The stored address is read here, but the controls are filled only later, by
				// DoDataExchange.
				strAddress = (string)m_api["dev,address"];

				// ControlInitialize takes the new group as a parameter because base.Group still
				// holds the old value until the next line.
				ControlInitialize(value, usHetModel, strAddress);
				base.Group = value;
			}
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DeviceControl()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			// The table stays empty until ControlInitialize fills it. DoDataExchange treats an
			// empty table as not initialised and fails, also for a group or model that adds no
			// entries.
			m_Tbl	= new Hashtable();

			// Puts the caret after any text before focusing, so keypad keys insert at the end.
			EditAddress.Select(EditAddress.Text.Length, 0);
			EditAddress.Focus();

		}

		#endregion		

		#region 基本関数

		/// <summary>
		/// 使用されているリソースに後処理を実行します
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// Only managed cleanup depends on disposing; the base class is disposed in both cases.
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// <summary>
		// ダイアログデータ交換処理
		// </summary>
		// <param name="bSave">̃ 反 映：真 , 取 得：偽</param>
		// <returns> 0  ： 成 功
		//			-1   ： 失 敗</returns>
		public override uint UpdateData(bool bSave)
		{
			// Without the settings object nothing can be read or stored, so the call fails with
			// uint.MaxValue, the same failure value DoDataExchange returns.
			if ( m_api == null ) return uint.MaxValue;

			// Returns 0 on success and uint.MaxValue otherwise; the -1 in the header is that same
			// value read as unsigned.
			uint nRet = DoDataExchange( bSave );

			if ( nRet != 0 ) {
				// Focus and beep happen only on save and only while the panel is shown.
				if ( bSave && this.Visible ) {
					// When the link box is checked, focus stays where DoDataExchange put it, which
					// may be the loop or unit box.
					if ( !ckUsingCPULink.Checked ) {
						// The whole address is selected so the next key replaces it instead of
						// adding to it.
						EditAddress.SelectAll();
						EditAddress.Focus();
					}
					// A zero argument requests the default system beep sound.
					MessageBeep( 0 );
				}
				
			}

			return( nRet );
		}

		#endregion

		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
			this.ComboDeviceType = new System.Windows.Forms.ComboBox();
			this.EditAddress = new System.Windows.Forms.TextBox();
			this.BtnBack = new System.Windows.Forms.Button();
			this.BtnA = new System.Windows.Forms.Button();
			this.BtnB = new System.Windows.Forms.Button();
			this.BtnC = new System.Windows.Forms.Button();
			this.BtnF = new System.Windows.Forms.Button();
			this.BtnE = new System.Windows.Forms.Button();
			this.BtnD = new System.Windows.Forms.Button();
			this.Btn6 = new System.Windows.Forms.Button();
			this.Btn5 = new System.Windows.Forms.Button();
			this.Btn4 = new System.Windows.Forms.Button();
			this.Btn9 = new System.Windows.Forms.Button();
			this.Btn8 = new System.Windows.Forms.Button();
			this.Btn7 = new System.Windows.Forms.Button();
			this.BtnClr = new System.Windows.Forms.Button();
			this.BtnEnt = new System.Windows.Forms.Button();
			this.Btn0 = new System.Windows.Forms.Button();
			this.Btn3 = new System.Windows.Forms.Button();
			this.Btn2 = new System.Windows.Forms.Button();
			this.Btn1 = new System.Windows.Forms.Button();
			this.BtnDot = new System.Windows.Forms.Button();
			this.ckUsingCPULink = new System.Windows.Forms.CheckBox();
			this.lbLoopNo = new System.Windows.Forms.Label();
			this.lbUnitNo = new System.Windows.Forms.Label();
			this.udLoopNo = new System.Windows.Forms.NumericUpDown();
			this.udUnitNo = new System.Windows.Forms.NumericUpDown();
			this.lbLoopSeparate = new System.Windows.Forms.Label();
			this.lbUnitSeparate = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.udLoopNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udUnitNo)).BeginInit();
			this.SuspendLayout();
			// 
			// ComboDeviceType
			// 
			this.ComboDeviceType.AccessibleDescription = resources.GetString("ComboDeviceType.AccessibleDescription");
			this.ComboDeviceType.AccessibleName = resources.GetString("ComboDeviceType.AccessibleName");
			this.ComboDeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboDeviceType.Anchor")));
			this.ComboDeviceType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboDeviceType.BackgroundImage")));
			this.ComboDeviceType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboDeviceType.Dock")));
			this.ComboDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboDeviceType.Enabled = ((bool)(resources.GetObject("ComboDeviceType.Enabled")));
			this.ComboDeviceType.Font = ((System.Drawing.Font)(resources.GetObject("ComboDeviceType.Font")));
			this.ComboDeviceType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboDeviceType.ImeMode")));
			this.ComboDeviceType.IntegralHeight = ((bool)(resources.GetObject("ComboDeviceType.IntegralHeight")));
			this.ComboDeviceType.ItemHeight = ((int)(resources.GetObject("ComboDeviceType.ItemHeight")));
			this.ComboDeviceType.Location = ((System.Drawing.Point)(resources.GetObject("ComboDeviceType.Location")));
			this.ComboDeviceType.MaxDropDownItems = ((int)(resources.GetObject("ComboDeviceType.MaxDropDownItems")));
			this.ComboDeviceType.MaxLength = ((int)(resources.GetObject("ComboDeviceType.MaxLength")));
			this.ComboDeviceType.Name = "ComboDeviceType";
			this.ComboDeviceType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboDeviceType.RightToLeft")));
			this.ComboDeviceType.Size = ((System.Drawing.Size)(resources.GetObject("ComboDeviceType.Size")));
			this.ComboDeviceType.TabIndex = ((int)(resources.GetObject("ComboDeviceType.TabIndex")));
			this.ComboDeviceType.Text = resources.GetString("ComboDeviceType.Text");
			this.ComboDeviceType.Visible = ((bool)(resources.GetObject("ComboDeviceType.Visible")));
			// 
			// EditAddress
			// 
			this.EditAddress.AccessibleDescription = resources.GetString("EditAddress.AccessibleDescription");
			this.EditAddress.AccessibleName = resources.GetString("EditAddress.AccessibleName");
			this.EditAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EditAddress.Anchor")));
			this.EditAddress.AutoSize = ((bool)(resources.GetObject("EditAddress.AutoSize")));
			this.EditAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EditAddress.BackgroundImage")));
			this.EditAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EditAddress.Dock")));
			this.EditAddress.Enabled = ((bool)(resources.GetObject("EditAddress.Enabled")));
			this.EditAddress.Font = ((System.Drawing.Font)(resources.GetObject("EditAddress.Font")));
			this.EditAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EditAddress.ImeMode")));
			this.EditAddress.Location = ((System.Drawing.Point)(resources.GetObject("EditAddress.Location")));
			this.EditAddress.MaxLength = ((int)(resources.GetObject("EditAddress.MaxLength")));
			this.EditAddress.Multiline = ((bool)(resources.GetObject("EditAddress.Multiline")));
			this.EditAddress.Name = "EditAddress";
			this.EditAddress.PasswordChar = ((char)(resources.GetObject("EditAddress.PasswordChar")));
			this.EditAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EditAddress.RightToLeft")));
			this.EditAddress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("EditAddress.ScrollBars")));
			this.EditAddress.Size = ((System.Drawing.Size)(resources.GetObject("EditAddress.Size")));
			this.EditAddress.TabIndex = ((int)(resources.GetObject("EditAddress.TabIndex")));
			this.EditAddress.Text = resources.GetString("EditAddress.Text");
			this.EditAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("EditAddress.TextAlign")));
			this.EditAddress.Visible = ((bool)(resources.GetObject("EditAddress.Visible")));
			this.EditAddress.WordWrap = ((bool)(resources.GetObject("EditAddress.WordWrap")));
			// 
			// BtnBack
			// 
			this.BtnBack.AccessibleDescription = resources.GetString("BtnBack.AccessibleDescription");
			this.BtnBack.AccessibleName = resources.GetString("BtnBack.AccessibleName");
			this.BtnBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnBack.Anchor")));
			this.BtnBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnBack.BackgroundImage")));
			this.BtnBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnBack.Dock")));
			this.BtnBack.Enabled = ((bool)(resources.GetObject("BtnBack.Enabled")));
			this.BtnBack.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnBack.FlatStyle")));
			this.BtnBack.Font = ((System.Drawing.Font)(resources.GetObject("BtnBack.Font")));
			this.BtnBack.Image = ((System.Drawing.Image)(resources.GetObject("BtnBack.Image")));
			this.BtnBack.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnBack.ImageAlign")));
			this.BtnBack.ImageIndex = ((int)(resources.GetObject("BtnBack.ImageIndex")));
			this.BtnBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnBack.ImeMode")));
			this.BtnBack.Location = ((System.Drawing.Point)(resources.GetObject("BtnBack.Location")));
			this.BtnBack.Name = "BtnBack";
			this.BtnBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnBack.RightToLeft")));
			this.BtnBack.Size = ((System.Drawing.Size)(resources.GetObject("BtnBack.Size")));
			this.BtnBack.TabIndex = ((int)(resources.GetObject("BtnBack.TabIndex")));
			this.BtnBack.Text = resources.GetString("BtnBack.Text");
			this.BtnBack.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnBack.TextAlign")));
			this.BtnBack.Visible = ((bool)(resources.GetObject("BtnBack.Visible")));
			this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
			// 
			// BtnA
			// 
			this.BtnA.AccessibleDescription = resources.GetString("BtnA.AccessibleDescription");
			this.BtnA.AccessibleName = resources.GetString("BtnA.AccessibleName");
			this.BtnA.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnA.Anchor")));
			this.BtnA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnA.BackgroundImage")));
			this.BtnA.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnA.Dock")));
			this.BtnA.Enabled = ((bool)(resources.GetObject("BtnA.Enabled")));
			this.BtnA.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnA.FlatStyle")));
			this.BtnA.Font = ((System.Drawing.Font)(resources.GetObject("BtnA.Font")));
			this.BtnA.Image = ((System.Drawing.Image)(resources.GetObject("BtnA.Image")));
			this.BtnA.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnA.ImageAlign")));
			this.BtnA.ImageIndex = ((int)(resources.GetObject("BtnA.ImageIndex")));
			this.BtnA.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnA.ImeMode")));
			this.BtnA.Location = ((System.Drawing.Point)(resources.GetObject("BtnA.Location")));
			this.BtnA.Name = "BtnA";
			this.BtnA.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnA.RightToLeft")));
			this.BtnA.Size = ((System.Drawing.Size)(resources.GetObject("BtnA.Size")));
			this.BtnA.TabIndex = ((int)(resources.GetObject("BtnA.TabIndex")));
			this.BtnA.Text = resources.GetString("BtnA.Text");
			this.BtnA.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnA.TextAlign")));
			this.BtnA.Visible = ((bool)(resources.GetObject("BtnA.Visible")));
			this.BtnA.Click += new System.EventHandler(this.BtnA_Click);
			// 
			// BtnB
			// 
			this.BtnB.AccessibleDescription = resources.GetString("BtnB.AccessibleDescription");
			this.BtnB.AccessibleName = resources.GetString("BtnB.AccessibleName");
			this.BtnB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnB.Anchor")));
			this.BtnB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnB.BackgroundImage")));
			this.BtnB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnB.Dock")));
			this.BtnB.Enabled = ((bool)(resources.GetObject("BtnB.Enabled")));
			this.BtnB.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnB.FlatStyle")));
			this.BtnB.Font = ((System.Drawing.Font)(resources.GetObject("BtnB.Font")));
			this.BtnB.Image = ((System.Drawing.Image)(resources.GetObject("BtnB.Image")));
			this.BtnB.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnB.ImageAlign")));
			this.BtnB.ImageIndex = ((int)(resources.GetObject("BtnB.ImageIndex")));
			this.BtnB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnB.ImeMode")));
			this.BtnB.Location = ((System.Drawing.Point)(resources.GetObject("BtnB.Location")));
			this.BtnB.Name = "BtnB";
			this.BtnB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnB.RightToLeft")));
			this.BtnB.Size = ((System.Drawing.Size)(resources.GetObject("BtnB.Size")));
			this.BtnB.TabIndex = ((int)(resources.GetObject("BtnB.TabIndex")));
			this.BtnB.Text = resources.GetString("BtnB.Text");
			this.BtnB.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnB.TextAlign")));
			this.BtnB.Visible = ((bool)(resources.GetObject("BtnB.Visible")));
			this.BtnB.Click += new System.EventHandler(this.BtnB_Click);
			// 
			// BtnC
			// 
			this.BtnC.AccessibleDescription = resources.GetString("BtnC.AccessibleDescription");
			this.BtnC.AccessibleName = resources.GetString("BtnC.AccessibleName");
			this.BtnC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnC.Anchor")));
			this.BtnC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnC.BackgroundImage")));
			this.BtnC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnC.Dock")));
			this.BtnC.Enabled = ((bool)(resources.GetObject("BtnC.Enabled")));
			this.BtnC.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnC.FlatStyle")));
			this.BtnC.Font = ((System.Drawing.Font)(resources.GetObject("BtnC.Font")));
			this.BtnC.Image = ((System.Drawing.Image)(resources.GetObject("BtnC.Image")));
			this.BtnC.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnC.ImageAlign")));
			this.BtnC.ImageIndex = ((int)(resources.GetObject("BtnC.ImageIndex")));
			this.BtnC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnC.ImeMode")));
			this.BtnC.Location = ((System.Drawing.Point)(resources.GetObject("BtnC.Location")));
			this.BtnC.Name = "BtnC";
			this.BtnC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnC.RightToLeft")));
			this.BtnC.Size = ((System.Drawing.Size)(resources.GetObject("BtnC.Size")));
			this.BtnC.TabIndex = ((int)(resources.GetObject("BtnC.TabIndex")));
			this.BtnC.Text = resources.GetString("BtnC.Text");
			this.BtnC.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnC.TextAlign")));
			this.BtnC.Visible = ((bool)(resources.GetObject("BtnC.Visible")));
			this.BtnC.Click += new System.EventHandler(this.BtnC_Click);
			// 
			// BtnF
			// 
			this.BtnF.AccessibleDescription = resources.GetString("BtnF.AccessibleDescription");
			this.BtnF.AccessibleName = resources.GetString("BtnF.AccessibleName");
			this.BtnF.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnF.Anchor")));
			this.BtnF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnF.BackgroundImage")));
			this.BtnF.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnF.Dock")));
			this.BtnF.Enabled = ((bool)(resources.GetObject("BtnF.Enabled")));
			this.BtnF.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnF.FlatStyle")));
			this.BtnF.Font = ((System.Drawing.Font)(resources.GetObject("BtnF.Font")));
			this.BtnF.Image = ((System.Drawing.Image)(resources.GetObject("BtnF.Image")));
			this.BtnF.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnF.ImageAlign")));
			this.BtnF.ImageIndex = ((int)(resources.GetObject("BtnF.ImageIndex")));
			this.BtnF.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnF.ImeMode")));
			this.BtnF.Location = ((System.Drawing.Point)(resources.GetObject("BtnF.Location")));
			this.BtnF.Name = "BtnF";
			this.BtnF.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnF.RightToLeft")));
			this.BtnF.Size = ((System.Drawing.Size)(resources.GetObject("BtnF.Size")));
			this.BtnF.TabIndex = ((int)(resources.GetObject("BtnF.TabIndex")));
			this.BtnF.Text = resources.GetString("BtnF.Text");
			this.BtnF.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnF.TextAlign")));
			this.BtnF.Visible = ((bool)(resources.GetObject("BtnF.Visible")));
			this.BtnF.Click += new System.EventHandler(this.BtnF_Click);
			// 
			// BtnE
			// 
			this.BtnE.AccessibleDescription = resources.GetString("BtnE.AccessibleDescription");
			this.BtnE.AccessibleName = resources.GetString("BtnE.AccessibleName");
			this.BtnE.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnE.Anchor")));
			this.BtnE.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnE.BackgroundImage")));
			this.BtnE.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnE.Dock")));
			this.BtnE.Enabled = ((bool)(resources.GetObject("BtnE.Enabled")));
			this.BtnE.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnE.FlatStyle")));
			this.BtnE.Font = ((System.Drawing.Font)(resources.GetObject("BtnE.Font")));
			this.BtnE.Image = ((System.Drawing.Image)(resources.GetObject("BtnE.Image")));
			this.BtnE.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnE.ImageAlign")));
			this.BtnE.ImageIndex = ((int)(resources.GetObject("BtnE.ImageIndex")));
			this.BtnE.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnE.ImeMode")));
			this.BtnE.Location = ((System.Drawing.Point)(resources.GetObject("BtnE.Location")));
			this.BtnE.Name = "BtnE";
			this.BtnE.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnE.RightToLeft")));
			this.BtnE.Size = ((System.Drawing.Size)(resources.GetObject("BtnE.Size")));
			this.BtnE.TabIndex = ((int)(resources.GetObject("BtnE.TabIndex")));
			this.BtnE.Text = resources.GetString("BtnE.Text");
			this.BtnE.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnE.TextAlign")));
			this.BtnE.Visible = ((bool)(resources.GetObject("BtnE.Visible")));
			this.BtnE.Click += new System.EventHandler(this.BtnE_Click);
			// 
			// BtnD
			// 
			this.BtnD.AccessibleDescription = resources.GetString("BtnD.AccessibleDescription");
			this.BtnD.AccessibleName = resources.GetString("BtnD.AccessibleName");
			this.BtnD.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnD.Anchor")));
			this.BtnD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnD.BackgroundImage")));
			this.BtnD.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnD.Dock")));
			this.BtnD.Enabled = ((bool)(resources.GetObject("BtnD.Enabled")));
			this.BtnD.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnD.FlatStyle")));
			this.BtnD.Font = ((System.Drawing.Font)(resources.GetObject("BtnD.Font")));
			this.BtnD.Image = ((System.Drawing.Image)(resources.GetObject("BtnD.Image")));
			this.BtnD.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnD.ImageAlign")));
			this.BtnD.ImageIndex = ((int)(resources.GetObject("BtnD.ImageIndex")));
			this.BtnD.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnD.ImeMode")));
			this.BtnD.Location = ((System.Drawing.Point)(resources.GetObject("BtnD.Location")));
			this.BtnD.Name = "BtnD";
			this.BtnD.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnD.RightToLeft")));
			this.BtnD.Size = ((System.Drawing.Size)(resources.GetObject("BtnD.Size")));
			this.BtnD.TabIndex = ((int)(resources.GetObject("BtnD.TabIndex")));
			this.BtnD.Text = resources.GetString("BtnD.Text");
			this.BtnD.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnD.TextAlign")));
			this.BtnD.Visible = ((bool)(resources.GetObject("BtnD.Visible")));
			this.BtnD.Click += new System.EventHandler(this.BtnD_Click);
			// 
			// Btn6
			// 
			this.Btn6.AccessibleDescription = resources.GetString("Btn6.AccessibleDescription");
			this.Btn6.AccessibleName = resources.GetString("Btn6.AccessibleName");
			this.Btn6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn6.Anchor")));
			this.Btn6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn6.BackgroundImage")));
			this.Btn6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn6.Dock")));
			this.Btn6.Enabled = ((bool)(resources.GetObject("Btn6.Enabled")));
			this.Btn6.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn6.FlatStyle")));
			this.Btn6.Font = ((System.Drawing.Font)(resources.GetObject("Btn6.Font")));
			this.Btn6.Image = ((System.Drawing.Image)(resources.GetObject("Btn6.Image")));
			this.Btn6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn6.ImageAlign")));
			this.Btn6.ImageIndex = ((int)(resources.GetObject("Btn6.ImageIndex")));
			this.Btn6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn6.ImeMode")));
			this.Btn6.Location = ((System.Drawing.Point)(resources.GetObject("Btn6.Location")));
			this.Btn6.Name = "Btn6";
			this.Btn6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn6.RightToLeft")));
			this.Btn6.Size = ((System.Drawing.Size)(resources.GetObject("Btn6.Size")));
			this.Btn6.TabIndex = ((int)(resources.GetObject("Btn6.TabIndex")));
			this.Btn6.Text = resources.GetString("Btn6.Text");
			this.Btn6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn6.TextAlign")));
			this.Btn6.Visible = ((bool)(resources.GetObject("Btn6.Visible")));
			this.Btn6.Click += new System.EventHandler(this.Btn6_Click);
			// 
			// Btn5
			// 
			this.Btn5.AccessibleDescription = resources.GetString("Btn5.AccessibleDescription");
			this.Btn5.AccessibleName = resources.GetString("Btn5.AccessibleName");
			this.Btn5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn5.Anchor")));
			this.Btn5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn5.BackgroundImage")));
			this.Btn5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn5.Dock")));
			this.Btn5.Enabled = ((bool)(resources.GetObject("Btn5.Enabled")));
			this.Btn5.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn5.FlatStyle")));
			this.Btn5.Font = ((System.Drawing.Font)(resources.GetObject("Btn5.Font")));
			this.Btn5.Image = ((System.Drawing.Image)(resources.GetObject("Btn5.Image")));
			this.Btn5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn5.ImageAlign")));
			this.Btn5.ImageIndex = ((int)(resources.GetObject("Btn5.ImageIndex")));
			this.Btn5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn5.ImeMode")));
			this.Btn5.Location = ((System.Drawing.Point)(resources.GetObject("Btn5.Location")));
			this.Btn5.Name = "Btn5";
			this.Btn5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn5.RightToLeft")));
			this.Btn5.Size = ((System.Drawing.Size)(resources.GetObject("Btn5.Size")));
			this.Btn5.TabIndex = ((int)(resources.GetObject("Btn5.TabIndex")));
			this.Btn5.Text = resources.GetString("Btn5.Text");
			this.Btn5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn5.TextAlign")));
			this.Btn5.Visible = ((bool)(resources.GetObject("Btn5.Visible")));
			this.Btn5.Click += new System.EventHandler(this.Btn5_Click);
			// 
			// Btn4
			// 
			this.Btn4.AccessibleDescription = resources.GetString("Btn4.AccessibleDescription");
			this.Btn4.AccessibleName = resources.GetString("Btn4.AccessibleName");
			this.Btn4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn4.Anchor")));
			this.Btn4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn4.BackgroundImage")));
			this.Btn4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn4.Dock")));
			this.Btn4.Enabled = ((bool)(resources.GetObject("Btn4.Enabled")));
			this.Btn4.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn4.FlatStyle")));
			this.Btn4.Font = ((System.Drawing.Font)(resources.GetObject("Btn4.Font")));
			this.Btn4.Image = ((System.Drawing.Image)(resources.GetObject("Btn4.Image")));
			this.Btn4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn4.ImageAlign")));
			this.Btn4.ImageIndex = ((int)(resources.GetObject("Btn4.ImageIndex")));
			this.Btn4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn4.ImeMode")));
			this.Btn4.Location = ((System.Drawing.Point)(resources.GetObject("Btn4.Location")));
			this.Btn4.Name = "Btn4";
			this.Btn4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn4.RightToLeft")));
			this.Btn4.Size = ((System.Drawing.Size)(resources.GetObject("Btn4.Size")));
			this.Btn4.TabIndex = ((int)(resources.GetObject("Btn4.TabIndex")));
			this.Btn4.Text = resources.GetString("Btn4.Text");
			this.Btn4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn4.TextAlign")));
			this.Btn4.Visible = ((bool)(resources.GetObject("Btn4.Visible")));
			this.Btn4.Click += new System.EventHandler(this.Btn4_Click);
			// 
			// Btn9
			// 
			this.Btn9.AccessibleDescription = resources.GetString("Btn9.AccessibleDescription");
			this.Btn9.AccessibleName = resources.GetString("Btn9.AccessibleName");
			this.Btn9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn9.Anchor")));
			this.Btn9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn9.BackgroundImage")));
			this.Btn9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn9.Dock")));
			this.Btn9.Enabled = ((bool)(resources.GetObject("Btn9.Enabled")));
			this.Btn9.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn9.FlatStyle")));
			this.Btn9.Font = ((System.Drawing.Font)(resources.GetObject("Btn9.Font")));
			this.Btn9.Image = ((System.Drawing.Image)(resources.GetObject("Btn9.Image")));
			this.Btn9.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn9.ImageAlign")));
			this.Btn9.ImageIndex = ((int)(resources.GetObject("Btn9.ImageIndex")));
			this.Btn9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn9.ImeMode")));
			this.Btn9.Location = ((System.Drawing.Point)(resources.GetObject("Btn9.Location")));
			this.Btn9.Name = "Btn9";
			this.Btn9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn9.RightToLeft")));
			this.Btn9.Size = ((System.Drawing.Size)(resources.GetObject("Btn9.Size")));
			this.Btn9.TabIndex = ((int)(resources.GetObject("Btn9.TabIndex")));
			this.Btn9.Text = resources.GetString("Btn9.Text");
			this.Btn9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn9.TextAlign")));
			this.Btn9.Visible = ((bool)(resources.GetObject("Btn9.Visible")));
			this.Btn9.Click += new System.EventHandler(this.Btn9_Click);
			// 
			// Btn8
			// 
			this.Btn8.AccessibleDescription = resources.GetString("Btn8.AccessibleDescription");
			this.Btn8.AccessibleName = resources.GetString("Btn8.AccessibleName");
			this.Btn8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn8.Anchor")));
			this.Btn8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn8.BackgroundImage")));
			this.Btn8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn8.Dock")));
			this.Btn8.Enabled = ((bool)(resources.GetObject("Btn8.Enabled")));
			this.Btn8.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn8.FlatStyle")));
			this.Btn8.Font = ((System.Drawing.Font)(resources.GetObject("Btn8.Font")));
			this.Btn8.Image = ((System.Drawing.Image)(resources.GetObject("Btn8.Image")));
			this.Btn8.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn8.ImageAlign")));
			this.Btn8.ImageIndex = ((int)(resources.GetObject("Btn8.ImageIndex")));
			this.Btn8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn8.ImeMode")));
			this.Btn8.Location = ((System.Drawing.Point)(resources.GetObject("Btn8.Location")));
			this.Btn8.Name = "Btn8";
			this.Btn8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn8.RightToLeft")));
			this.Btn8.Size = ((System.Drawing.Size)(resources.GetObject("Btn8.Size")));
			this.Btn8.TabIndex = ((int)(resources.GetObject("Btn8.TabIndex")));
			this.Btn8.Text = resources.GetString("Btn8.Text");
			this.Btn8.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn8.TextAlign")));
			this.Btn8.Visible = ((bool)(resources.GetObject("Btn8.Visible")));
			this.Btn8.Click += new System.EventHandler(this.Btn8_Click);
			// 
			// Btn7
			// 
			this.Btn7.AccessibleDescription = resources.GetString("Btn7.AccessibleDescription");
			this.Btn7.AccessibleName = resources.GetString("Btn7.AccessibleName");
			this.Btn7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn7.Anchor")));
			this.Btn7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn7.BackgroundImage")));
			this.Btn7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn7.Dock")));
			this.Btn7.Enabled = ((bool)(resources.GetObject("Btn7.Enabled")));
			this.Btn7.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn7.FlatStyle")));
			this.Btn7.Font = ((System.Drawing.Font)(resources.GetObject("Btn7.Font")));
			this.Btn7.Image = ((System.Drawing.Image)(resources.GetObject("Btn7.Image")));
			this.Btn7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn7.ImageAlign")));
			this.Btn7.ImageIndex = ((int)(resources.GetObject("Btn7.ImageIndex")));
			this.Btn7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn7.ImeMode")));
			this.Btn7.Location = ((System.Drawing.Point)(resources.GetObject("Btn7.Location")));
			this.Btn7.Name = "Btn7";
			this.Btn7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn7.RightToLeft")));
			this.Btn7.Size = ((System.Drawing.Size)(resources.GetObject("Btn7.Size")));
			this.Btn7.TabIndex = ((int)(resources.GetObject("Btn7.TabIndex")));
			this.Btn7.Text = resources.GetString("Btn7.Text");
			this.Btn7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn7.TextAlign")));
			this.Btn7.Visible = ((bool)(resources.GetObject("Btn7.Visible")));
			this.Btn7.Click += new System.EventHandler(this.Btn7_Click);
			// 
			// BtnClr
			// 
			this.BtnClr.AccessibleDescription = resources.GetString("BtnClr.AccessibleDescription");
			this.BtnClr.AccessibleName = resources.GetString("BtnClr.AccessibleName");
			this.BtnClr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnClr.Anchor")));
			this.BtnClr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnClr.BackgroundImage")));
			this.BtnClr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnClr.Dock")));
			this.BtnClr.Enabled = ((bool)(resources.GetObject("BtnClr.Enabled")));
			this.BtnClr.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnClr.FlatStyle")));
			this.BtnClr.Font = ((System.Drawing.Font)(resources.GetObject("BtnClr.Font")));
			this.BtnClr.Image = ((System.Drawing.Image)(resources.GetObject("BtnClr.Image")));
			this.BtnClr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnClr.ImageAlign")));
			this.BtnClr.ImageIndex = ((int)(resources.GetObject("BtnClr.ImageIndex")));
			this.BtnClr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnClr.ImeMode")));
			this.BtnClr.Location = ((System.Drawing.Point)(resources.GetObject("BtnClr.Location")));
			this.BtnClr.Name = "BtnClr";
			this.BtnClr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnClr.RightToLeft")));
			this.BtnClr.Size = ((System.Drawing.Size)(resources.GetObject("BtnClr.Size")));
			this.BtnClr.TabIndex = ((int)(resources.GetObject("BtnClr.TabIndex")));
			this.BtnClr.Text = resources.GetString("BtnClr.Text");
			this.BtnClr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnClr.TextAlign")));
			this.BtnClr.Visible = ((bool)(resources.GetObject("BtnClr.Visible")));
			this.BtnClr.Click += new System.EventHandler(this.BtnClr_Click);
			// 
			// BtnEnt
			// 
			this.BtnEnt.AccessibleDescription = resources.GetString("BtnEnt.AccessibleDescription");
			this.BtnEnt.AccessibleName = resources.GetString("BtnEnt.AccessibleName");
			this.BtnEnt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnEnt.Anchor")));
			this.BtnEnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnEnt.BackgroundImage")));
			this.BtnEnt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnEnt.Dock")));
			this.BtnEnt.Enabled = ((bool)(resources.GetObject("BtnEnt.Enabled")));
			this.BtnEnt.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnEnt.FlatStyle")));
			this.BtnEnt.Font = ((System.Drawing.Font)(resources.GetObject("BtnEnt.Font")));
			this.BtnEnt.Image = ((System.Drawing.Image)(resources.GetObject("BtnEnt.Image")));
			this.BtnEnt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnEnt.ImageAlign")));
			this.BtnEnt.ImageIndex = ((int)(resources.GetObject("BtnEnt.ImageIndex")));
			this.BtnEnt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnEnt.ImeMode")));
			this.BtnEnt.Location = ((System.Drawing.Point)(resources.GetObject("BtnEnt.Location")));
			this.BtnEnt.Name = "BtnEnt";
			this.BtnEnt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnEnt.RightToLeft")));
			this.BtnEnt.Size = ((System.Drawing.Size)(resources.GetObject("BtnEnt.Size")));
			this.BtnEnt.TabIndex = ((int)(resources.GetObject("BtnEnt.TabIndex")));
			this.BtnEnt.Text = resources.GetString("BtnEnt.Text");
			this.BtnEnt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnEnt.TextAlign")));
			this.BtnEnt.Visible = ((bool)(resources.GetObject("BtnEnt.Visible")));
			this.BtnEnt.Click += new System.EventHandler(this.BtnEnt_Click);
			// 
			// Btn0
			// 
			this.Btn0.AccessibleDescription = resources.GetString("Btn0.AccessibleDescription");
			this.Btn0.AccessibleName = resources.GetString("Btn0.AccessibleName");
			this.Btn0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn0.Anchor")));
			this.Btn0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn0.BackgroundImage")));
			this.Btn0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn0.Dock")));
			this.Btn0.Enabled = ((bool)(resources.GetObject("Btn0.Enabled")));
			this.Btn0.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn0.FlatStyle")));
			this.Btn0.Font = ((System.Drawing.Font)(resources.GetObject("Btn0.Font")));
			this.Btn0.Image = ((System.Drawing.Image)(resources.GetObject("Btn0.Image")));
			this.Btn0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn0.ImageAlign")));
			this.Btn0.ImageIndex = ((int)(resources.GetObject("Btn0.ImageIndex")));
			this.Btn0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn0.ImeMode")));
			this.Btn0.Location = ((System.Drawing.Point)(resources.GetObject("Btn0.Location")));
			this.Btn0.Name = "Btn0";
			this.Btn0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn0.RightToLeft")));
			this.Btn0.Size = ((System.Drawing.Size)(resources.GetObject("Btn0.Size")));
			this.Btn0.TabIndex = ((int)(resources.GetObject("Btn0.TabIndex")));
			this.Btn0.Text = resources.GetString("Btn0.Text");
			this.Btn0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn0.TextAlign")));
			this.Btn0.Visible = ((bool)(resources.GetObject("Btn0.Visible")));
			this.Btn0.Click += new System.EventHandler(this.Btn0_Click);
			// 
			// Btn3
			// 
			this.Btn3.AccessibleDescription = resources.GetString("Btn3.AccessibleDescription");
			this.Btn3.AccessibleName = resources.GetString("Btn3.AccessibleName");
			this.Btn3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn3.Anchor")));
			this.Btn3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn3.BackgroundImage")));
			this.Btn3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn3.Dock")));
			this.Btn3.Enabled = ((bool)(resources.GetObject("Btn3.Enabled")));
			this.Btn3.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn3.FlatStyle")));
			this.Btn3.Font = ((System.Drawing.Font)(resources.GetObject("Btn3.Font")));
			this.Btn3.Image = ((System.Drawing.Image)(resources.GetObject("Btn3.Image")));
			this.Btn3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn3.ImageAlign")));
			this.Btn3.ImageIndex = ((int)(resources.GetObject("Btn3.ImageIndex")));
			this.Btn3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn3.ImeMode")));
			this.Btn3.Location = ((System.Drawing.Point)(resources.GetObject("Btn3.Location")));
			this.Btn3.Name = "Btn3";
			this.Btn3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn3.RightToLeft")));
			this.Btn3.Size = ((System.Drawing.Size)(resources.GetObject("Btn3.Size")));
			this.Btn3.TabIndex = ((int)(resources.GetObject("Btn3.TabIndex")));
			this.Btn3.Text = resources.GetString("Btn3.Text");
			this.Btn3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn3.TextAlign")));
			this.Btn3.Visible = ((bool)(resources.GetObject("Btn3.Visible")));
			this.Btn3.Click += new System.EventHandler(this.Btn3_Click);
			// 
			// Btn2
			// 
			this.Btn2.AccessibleDescription = resources.GetString("Btn2.AccessibleDescription");
			this.Btn2.AccessibleName = resources.GetString("Btn2.AccessibleName");
			this.Btn2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn2.Anchor")));
			this.Btn2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn2.BackgroundImage")));
			this.Btn2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn2.Dock")));
			this.Btn2.Enabled = ((bool)(resources.GetObject("Btn2.Enabled")));
			this.Btn2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn2.FlatStyle")));
			this.Btn2.Font = ((System.Drawing.Font)(resources.GetObject("Btn2.Font")));
			this.Btn2.Image = ((System.Drawing.Image)(resources.GetObject("Btn2.Image")));
			this.Btn2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn2.ImageAlign")));
			this.Btn2.ImageIndex = ((int)(resources.GetObject("Btn2.ImageIndex")));
			this.Btn2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn2.ImeMode")));
			this.Btn2.Location = ((System.Drawing.Point)(resources.GetObject("Btn2.Location")));
			this.Btn2.Name = "Btn2";
			this.Btn2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn2.RightToLeft")));
			this.Btn2.Size = ((System.Drawing.Size)(resources.GetObject("Btn2.Size")));
			this.Btn2.TabIndex = ((int)(resources.GetObject("Btn2.TabIndex")));
			this.Btn2.Text = resources.GetString("Btn2.Text");
			this.Btn2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn2.TextAlign")));
			this.Btn2.Visible = ((bool)(resources.GetObject("Btn2.Visible")));
			this.Btn2.Click += new System.EventHandler(this.Btn2_Click);
			// 
			// Btn1
			// 
			this.Btn1.AccessibleDescription = resources.GetString("Btn1.AccessibleDescription");
			this.Btn1.AccessibleName = resources.GetString("Btn1.AccessibleName");
			this.Btn1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn1.Anchor")));
			this.Btn1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn1.BackgroundImage")));
			this.Btn1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn1.Dock")));
			this.Btn1.Enabled = ((bool)(resources.GetObject("Btn1.Enabled")));
			this.Btn1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn1.FlatStyle")));
			this.Btn1.Font = ((System.Drawing.Font)(resources.GetObject("Btn1.Font")));
			this.Btn1.Image = ((System.Drawing.Image)(resources.GetObject("Btn1.Image")));
			this.Btn1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn1.ImageAlign")));
			this.Btn1.ImageIndex = ((int)(resources.GetObject("Btn1.ImageIndex")));
			this.Btn1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn1.ImeMode")));
			this.Btn1.Location = ((System.Drawing.Point)(resources.GetObject("Btn1.Location")));
			this.Btn1.Name = "Btn1";
			this.Btn1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn1.RightToLeft")));
			this.Btn1.Size = ((System.Drawing.Size)(resources.GetObject("Btn1.Size")));
			this.Btn1.TabIndex = ((int)(resources.GetObject("Btn1.TabIndex")));
			this.Btn1.Text = resources.GetString("Btn1.Text");
			this.Btn1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn1.TextAlign")));
			this.Btn1.Visible = ((bool)(resources.GetObject("Btn1.Visible")));
			this.Btn1.Click += new System.EventHandler(this.Btn1_Click);
			// 
			// BtnDot
			// 
			this.BtnDot.AccessibleDescription = resources.GetString("BtnDot.AccessibleDescription");
			this.BtnDot.AccessibleName = resources.GetString("BtnDot.AccessibleName");
			this.BtnDot.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnDot.Anchor")));
			this.BtnDot.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnDot.BackgroundImage")));
			this.BtnDot.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnDot.Dock")));
			this.BtnDot.Enabled = ((bool)(resources.GetObject("BtnDot.Enabled")));
			this.BtnDot.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnDot.FlatStyle")));
			this.BtnDot.Font = ((System.Drawing.Font)(resources.GetObject("BtnDot.Font")));
			this.BtnDot.Image = ((System.Drawing.Image)(resources.GetObject("BtnDot.Image")));
			this.BtnDot.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnDot.ImageAlign")));
			this.BtnDot.ImageIndex = ((int)(resources.GetObject("BtnDot.ImageIndex")));
			this.BtnDot.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnDot.ImeMode")));
			this.BtnDot.Location = ((System.Drawing.Point)(resources.GetObject("BtnDot.Location")));
			this.BtnDot.Name = "BtnDot";
			this.BtnDot.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnDot.RightToLeft")));
			this.BtnDot.Size = ((System.Drawing.Size)(resources.GetObject("BtnDot.Size")));
			this.BtnDot.TabIndex = ((int)(resources.GetObject("BtnDot.TabIndex")));
			this.BtnDot.Text = resources.GetString("BtnDot.Text");
			this.BtnDot.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnDot.TextAlign")));
			this.BtnDot.Visible = ((bool)(resources.GetObject("BtnDot.Visible")));
			this.BtnDot.Click += new System.EventHandler(this.BtnDot_Click);
			// 
			// ckUsingCPULink
			// 
			this.ckUsingCPULink.AccessibleDescription = resources.GetString("ckUsingCPULink.AccessibleDescription");
			this.ckUsingCPULink.AccessibleName = resources.GetString("ckUsingCPULink.AccessibleName");
			this.ckUsingCPULink.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckUsingCPULink.Anchor")));
			this.ckUsingCPULink.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckUsingCPULink.Appearance")));
			this.ckUsingCPULink.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckUsingCPULink.BackgroundImage")));
			this.ckUsingCPULink.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckUsingCPULink.CheckAlign")));
			this.ckUsingCPULink.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckUsingCPULink.Dock")));
			this.ckUsingCPULink.Enabled = ((bool)(resources.GetObject("ckUsingCPULink.Enabled")));
			this.ckUsingCPULink.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckUsingCPULink.FlatStyle")));
			this.ckUsingCPULink.Font = ((System.Drawing.Font)(resources.GetObject("ckUsingCPULink.Font")));
			this.ckUsingCPULink.Image = ((System.Drawing.Image)(resources.GetObject("ckUsingCPULink.Image")));
			this.ckUsingCPULink.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckUsingCPULink.ImageAlign")));
			this.ckUsingCPULink.ImageIndex = ((int)(resources.GetObject("ckUsingCPULink.ImageIndex")));
			this.ckUsingCPULink.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckUsingCPULink.ImeMode")));
			this.ckUsingCPULink.Location = ((System.Drawing.Point)(resources.GetObject("ckUsingCPULink.Location")));
			this.ckUsingCPULink.Name = "ckUsingCPULink";
			this.ckUsingCPULink.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckUsingCPULink.RightToLeft")));
			this.ckUsingCPULink.Size = ((System.Drawing.Size)(resources.GetObject("ckUsingCPULink.Size")));
			this.ckUsingCPULink.TabIndex = ((int)(resources.GetObject("ckUsingCPULink.TabIndex")));
			this.ckUsingCPULink.Text = resources.GetString("ckUsingCPULink.Text");
			this.ckUsingCPULink.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckUsingCPULink.TextAlign")));
			this.ckUsingCPULink.Visible = ((bool)(resources.GetObject("ckUsingCPULink.Visible")));
			this.ckUsingCPULink.CheckStateChanged += new System.EventHandler(this.CheckControl_Changed);
			// 
			// lbLoopNo
			// 
			this.lbLoopNo.AccessibleDescription = resources.GetString("lbLoopNo.AccessibleDescription");
			this.lbLoopNo.AccessibleName = resources.GetString("lbLoopNo.AccessibleName");
			this.lbLoopNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbLoopNo.Anchor")));
			this.lbLoopNo.AutoSize = ((bool)(resources.GetObject("lbLoopNo.AutoSize")));
			this.lbLoopNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbLoopNo.Dock")));
			this.lbLoopNo.Enabled = ((bool)(resources.GetObject("lbLoopNo.Enabled")));
			this.lbLoopNo.Font = ((System.Drawing.Font)(resources.GetObject("lbLoopNo.Font")));
			this.lbLoopNo.Image = ((System.Drawing.Image)(resources.GetObject("lbLoopNo.Image")));
			this.lbLoopNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbLoopNo.ImageAlign")));
			this.lbLoopNo.ImageIndex = ((int)(resources.GetObject("lbLoopNo.ImageIndex")));
			this.lbLoopNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbLoopNo.ImeMode")));
			this.lbLoopNo.Location = ((System.Drawing.Point)(resources.GetObject("lbLoopNo.Location")));
			this.lbLoopNo.Name = "lbLoopNo";
			this.lbLoopNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbLoopNo.RightToLeft")));
			this.lbLoopNo.Size = ((System.Drawing.Size)(resources.GetObject("lbLoopNo.Size")));
			this.lbLoopNo.TabIndex = ((int)(resources.GetObject("lbLoopNo.TabIndex")));
			this.lbLoopNo.Text = resources.GetString("lbLoopNo.Text");
			this.lbLoopNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbLoopNo.TextAlign")));
			this.lbLoopNo.Visible = ((bool)(resources.GetObject("lbLoopNo.Visible")));
			// 
			// lbUnitNo
			// 
			this.lbUnitNo.AccessibleDescription = resources.GetString("lbUnitNo.AccessibleDescription");
			this.lbUnitNo.AccessibleName = resources.GetString("lbUnitNo.AccessibleName");
			this.lbUnitNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbUnitNo.Anchor")));
			this.lbUnitNo.AutoSize = ((bool)(resources.GetObject("lbUnitNo.AutoSize")));
			this.lbUnitNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbUnitNo.Dock")));
			this.lbUnitNo.Enabled = ((bool)(resources.GetObject("lbUnitNo.Enabled")));
			this.lbUnitNo.Font = ((System.Drawing.Font)(resources.GetObject("lbUnitNo.Font")));
			this.lbUnitNo.Image = ((System.Drawing.Image)(resources.GetObject("lbUnitNo.Image")));
			this.lbUnitNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbUnitNo.ImageAlign")));
			this.lbUnitNo.ImageIndex = ((int)(resources.GetObject("lbUnitNo.ImageIndex")));
			this.lbUnitNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbUnitNo.ImeMode")));
			this.lbUnitNo.Location = ((System.Drawing.Point)(resources.GetObject("lbUnitNo.Location")));
			this.lbUnitNo.Name = "lbUnitNo";
			this.lbUnitNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbUnitNo.RightToLeft")));
			this.lbUnitNo.Size = ((System.Drawing.Size)(resources.GetObject("lbUnitNo.Size")));
			this.lbUnitNo.TabIndex = ((int)(resources.GetObject("lbUnitNo.TabIndex")));
			this.lbUnitNo.Text = resources.GetString("lbUnitNo.Text");
			this.lbUnitNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbUnitNo.TextAlign")));
			this.lbUnitNo.Visible = ((bool)(resources.GetObject("lbUnitNo.Visible")));
			// 
			// udLoopNo
			// 
			this.udLoopNo.AccessibleDescription = resources.GetString("udLoopNo.AccessibleDescription");
			this.udLoopNo.AccessibleName = resources.GetString("udLoopNo.AccessibleName");
			this.udLoopNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udLoopNo.Anchor")));
			this.udLoopNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udLoopNo.Dock")));
			this.udLoopNo.Enabled = ((bool)(resources.GetObject("udLoopNo.Enabled")));
			this.udLoopNo.Font = ((System.Drawing.Font)(resources.GetObject("udLoopNo.Font")));
			this.udLoopNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udLoopNo.ImeMode")));
			this.udLoopNo.Location = ((System.Drawing.Point)(resources.GetObject("udLoopNo.Location")));
			this.udLoopNo.Maximum = new System.Decimal(new int[] {
																	 2,
																	 0,
																	 0,
																	 0});
			this.udLoopNo.Minimum = new System.Decimal(new int[] {
																	 1,
																	 0,
																	 0,
																	 0});
			this.udLoopNo.Name = "udLoopNo";
			this.udLoopNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udLoopNo.RightToLeft")));
			this.udLoopNo.Size = ((System.Drawing.Size)(resources.GetObject("udLoopNo.Size")));
			this.udLoopNo.TabIndex = ((int)(resources.GetObject("udLoopNo.TabIndex")));
			this.udLoopNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udLoopNo.TextAlign")));
			this.udLoopNo.ThousandsSeparator = ((bool)(resources.GetObject("udLoopNo.ThousandsSeparator")));
			this.udLoopNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udLoopNo.UpDownAlign")));
			this.udLoopNo.Value = new System.Decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.udLoopNo.Visible = ((bool)(resources.GetObject("udLoopNo.Visible")));
			this.udLoopNo.ValueChanged += new System.EventHandler(this.udLoopNo_ValueChanged);
			// 
			// udUnitNo
			// 
			this.udUnitNo.AccessibleDescription = resources.GetString("udUnitNo.AccessibleDescription");
			this.udUnitNo.AccessibleName = resources.GetString("udUnitNo.AccessibleName");
			this.udUnitNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udUnitNo.Anchor")));
			this.udUnitNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udUnitNo.Dock")));
			this.udUnitNo.Enabled = ((bool)(resources.GetObject("udUnitNo.Enabled")));
			this.udUnitNo.Font = ((System.Drawing.Font)(resources.GetObject("udUnitNo.Font")));
			this.udUnitNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udUnitNo.ImeMode")));
			this.udUnitNo.Location = ((System.Drawing.Point)(resources.GetObject("udUnitNo.Location")));
			this.udUnitNo.Maximum = new System.Decimal(new int[] {
																	 63,
																	 0,
																	 0,
																	 0});
			this.udUnitNo.Name = "udUnitNo";
			this.udUnitNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udUnitNo.RightToLeft")));
			this.udUnitNo.Size = ((System.Drawing.Size)(resources.GetObject("udUnitNo.Size")));
			this.udUnitNo.TabIndex = ((int)(resources.GetObject("udUnitNo.TabIndex")));
			this.udUnitNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udUnitNo.TextAlign")));
			this.udUnitNo.ThousandsSeparator = ((bool)(resources.GetObject("udUnitNo.ThousandsSeparator")));
			this.udUnitNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udUnitNo.UpDownAlign")));
			this.udUnitNo.Visible = ((bool)(resources.GetObject("udUnitNo.Visible")));
			this.udUnitNo.ValueChanged += new System.EventHandler(this.udUnitNo_ValueChanged);
			// 
			// lbLoopSeparate
			// 
			this.lbLoopSeparate.AccessibleDescription = resources.GetString("lbLoopSeparate.AccessibleDescription");
			this.lbLoopSeparate.AccessibleName = resources.GetString("lbLoopSeparate.AccessibleName");
			this.lbLoopSeparate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbLoopSeparate.Anchor")));
			this.lbLoopSeparate.AutoSize = ((bool)(resources.GetObject("lbLoopSeparate.AutoSize")));
			this.lbLoopSeparate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbLoopSeparate.Dock")));
			this.lbLoopSeparate.Enabled = ((bool)(resources.GetObject("lbLoopSeparate.Enabled")));
			this.lbLoopSeparate.Font = ((System.Drawing.Font)(resources.GetObject("lbLoopSeparate.Font")));
			this.lbLoopSeparate.Image = ((System.Drawing.Image)(resources.GetObject("lbLoopSeparate.Image")));
			this.lbLoopSeparate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbLoopSeparate.ImageAlign")));
			this.lbLoopSeparate.ImageIndex = ((int)(resources.GetObject("lbLoopSeparate.ImageIndex")));
			this.lbLoopSeparate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbLoopSeparate.ImeMode")));
			this.lbLoopSeparate.Location = ((System.Drawing.Point)(resources.GetObject("lbLoopSeparate.Location")));
			this.lbLoopSeparate.Name = "lbLoopSeparate";
			this.lbLoopSeparate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbLoopSeparate.RightToLeft")));
			this.lbLoopSeparate.Size = ((System.Drawing.Size)(resources.GetObject("lbLoopSeparate.Size")));
			this.lbLoopSeparate.TabIndex = ((int)(resources.GetObject("lbLoopSeparate.TabIndex")));
			this.lbLoopSeparate.Text = resources.GetString("lbLoopSeparate.Text");
			this.lbLoopSeparate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbLoopSeparate.TextAlign")));
			this.lbLoopSeparate.Visible = ((bool)(resources.GetObject("lbLoopSeparate.Visible")));
			// 
			// lbUnitSeparate
			// 
			this.lbUnitSeparate.AccessibleDescription = resources.GetString("lbUnitSeparate.AccessibleDescription");
			this.lbUnitSeparate.AccessibleName = resources.GetString("lbUnitSeparate.AccessibleName");
			this.lbUnitSeparate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbUnitSeparate.Anchor")));
			this.lbUnitSeparate.AutoSize = ((bool)(resources.GetObject("lbUnitSeparate.AutoSize")));
			this.lbUnitSeparate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbUnitSeparate.Dock")));
			this.lbUnitSeparate.Enabled = ((bool)(resources.GetObject("lbUnitSeparate.Enabled")));
			this.lbUnitSeparate.Font = ((System.Drawing.Font)(resources.GetObject("lbUnitSeparate.Font")));
			this.lbUnitSeparate.Image = ((System.Drawing.Image)(resources.GetObject("lbUnitSeparate.Image")));
			this.lbUnitSeparate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbUnitSeparate.ImageAlign")));
			this.lbUnitSeparate.ImageIndex = ((int)(resources.GetObject("lbUnitSeparate.ImageIndex")));
			this.lbUnitSeparate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbUnitSeparate.ImeMode")));
			this.lbUnitSeparate.Location = ((System.Drawing.Point)(resources.GetObject("lbUnitSeparate.Location")));
			this.lbUnitSeparate.Name = "lbUnitSeparate";
			this.lbUnitSeparate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbUnitSeparate.RightToLeft")));
			this.lbUnitSeparate.Size = ((System.Drawing.Size)(resources.GetObject("lbUnitSeparate.Size")));
			this.lbUnitSeparate.TabIndex = ((int)(resources.GetObject("lbUnitSeparate.TabIndex")));
			this.lbUnitSeparate.Text = resources.GetString("lbUnitSeparate.Text");
			this.lbUnitSeparate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbUnitSeparate.TextAlign")));
			this.lbUnitSeparate.Visible = ((bool)(resources.GetObject("lbUnitSeparate.Visible")));
			// 
			// textBox1
			// 
			this.textBox1.AccessibleDescription = resources.GetString("textBox1.AccessibleDescription");
			this.textBox1.AccessibleName = resources.GetString("textBox1.AccessibleName");
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBox1.Anchor")));
			this.textBox1.AutoSize = ((bool)(resources.GetObject("textBox1.AutoSize")));
			this.textBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBox1.BackgroundImage")));
			this.textBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBox1.Dock")));
			this.textBox1.Enabled = ((bool)(resources.GetObject("textBox1.Enabled")));
			this.textBox1.Font = ((System.Drawing.Font)(resources.GetObject("textBox1.Font")));
			this.textBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBox1.ImeMode")));
			this.textBox1.Location = ((System.Drawing.Point)(resources.GetObject("textBox1.Location")));
			this.textBox1.MaxLength = ((int)(resources.GetObject("textBox1.MaxLength")));
			this.textBox1.Multiline = ((bool)(resources.GetObject("textBox1.Multiline")));
			this.textBox1.Name = "textBox1";
			this.textBox1.PasswordChar = ((char)(resources.GetObject("textBox1.PasswordChar")));
			this.textBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBox1.RightToLeft")));
			this.textBox1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBox1.ScrollBars")));
			this.textBox1.Size = ((System.Drawing.Size)(resources.GetObject("textBox1.Size")));
			this.textBox1.TabIndex = ((int)(resources.GetObject("textBox1.TabIndex")));
			this.textBox1.Text = resources.GetString("textBox1.Text");
			this.textBox1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBox1.TextAlign")));
			this.textBox1.Visible = ((bool)(resources.GetObject("textBox1.Visible")));
			this.textBox1.WordWrap = ((bool)(resources.GetObject("textBox1.WordWrap")));
			this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// textBox2
			// 
			this.textBox2.AccessibleDescription = resources.GetString("textBox2.AccessibleDescription");
			this.textBox2.AccessibleName = resources.GetString("textBox2.AccessibleName");
			this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBox2.Anchor")));
			this.textBox2.AutoSize = ((bool)(resources.GetObject("textBox2.AutoSize")));
			this.textBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBox2.BackgroundImage")));
			this.textBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBox2.Dock")));
			this.textBox2.Enabled = ((bool)(resources.GetObject("textBox2.Enabled")));
			this.textBox2.Font = ((System.Drawing.Font)(resources.GetObject("textBox2.Font")));
			this.textBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBox2.ImeMode")));
			this.textBox2.Location = ((System.Drawing.Point)(resources.GetObject("textBox2.Location")));
			this.textBox2.MaxLength = ((int)(resources.GetObject("textBox2.MaxLength")));
			this.textBox2.Multiline = ((bool)(resources.GetObject("textBox2.Multiline")));
			this.textBox2.Name = "textBox2";
			this.textBox2.PasswordChar = ((char)(resources.GetObject("textBox2.PasswordChar")));
			this.textBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBox2.RightToLeft")));
			this.textBox2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBox2.ScrollBars")));
			this.textBox2.Size = ((System.Drawing.Size)(resources.GetObject("textBox2.Size")));
			this.textBox2.TabIndex = ((int)(resources.GetObject("textBox2.TabIndex")));
			this.textBox2.Text = resources.GetString("textBox2.Text");
			this.textBox2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBox2.TextAlign")));
			this.textBox2.Visible = ((bool)(resources.GetObject("textBox2.Visible")));
			this.textBox2.WordWrap = ((bool)(resources.GetObject("textBox2.WordWrap")));
			this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
			this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
			// 
			// DeviceControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.lbUnitSeparate);
			this.Controls.Add(this.lbLoopSeparate);
			this.Controls.Add(this.udUnitNo);
			this.Controls.Add(this.udLoopNo);
			this.Controls.Add(this.lbUnitNo);
			this.Controls.Add(this.lbLoopNo);
			this.Controls.Add(this.ckUsingCPULink);
			this.Controls.Add(this.BtnDot);
			this.Controls.Add(this.BtnEnt);
			this.Controls.Add(this.Btn0);
			this.Controls.Add(this.Btn3);
			this.Controls.Add(this.Btn2);
			this.Controls.Add(this.Btn1);
			this.Controls.Add(this.Btn6);
			this.Controls.Add(this.Btn5);
			this.Controls.Add(this.Btn4);
			this.Controls.Add(this.Btn9);
			this.Controls.Add(this.Btn8);
			this.Controls.Add(this.Btn7);
			this.Controls.Add(this.BtnClr);
			this.Controls.Add(this.BtnF);
			this.Controls.Add(this.BtnE);
			this.Controls.Add(this.BtnD);
			this.Controls.Add(this.BtnC);
			this.Controls.Add(this.BtnB);
			this.Controls.Add(this.BtnA);
			this.Controls.Add(this.BtnBack);
			this.Controls.Add(this.EditAddress);
			this.Controls.Add(this.ComboDeviceType);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DeviceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.udLoopNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udUnitNo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region フォームロード時の処理

		/// <summary>
		/// Puts focus in the address box and selects its whole text.
		/// </summary>
		private void DeviceControl_Load(object sender, System.EventArgs e)
		{
			this.EditAddress.Select();
			this.EditAddress.SelectAll();
		}

		#endregion

		// <summary>
		// Entキー
		// </summary>
		private void BtnEnt_Click(object sender, System.EventArgs e)
		{
			// With no type selected the combo takes focus instead of saving.
			if (ComboDeviceType.SelectedIndex == -1)
			{
				// Selecting and focusing the combo points the user at the missing type.
				ComboDeviceType.SelectAll();
				ComboDeviceType.Focus();
				MessageBeep( 0 );
				return;
			}

			// An empty address fails without calling UpdateData; the panel closes only when the
			// save succeeds.
			if (EditAddress.Text.Length > 0 && UpdateData(true) == 0)
			{
				// Runs only after UpdateData has already written the address into m_api.
				PerformClosed(this, new System.EventArgs());
			}else
			{
				// As in UpdateData, focus is left alone when the link box is checked.
				if ( !ckUsingCPULink.Checked ) {
					EditAddress.SelectAll();
					EditAddress.Focus();
				}
				MessageBeep( 0 );
			}
		}

		#region 装置表示
		
		// <summary>
		// 0キー
		// </summary>
		private void Btn0_Click(object sender, System.EventArgs e)
		{
			// Each keypad key passes one character to AddAddressString, which puts it at the
			// caret.
			AddAddressString( "0" );
		}

		// <summary>
		// 1キー
		// </summary>
		private void Btn1_Click(object sender, System.EventArgs e)
		{
			AddAddressString( "1" );
		}

		// <summary>
		// 2キー
		// </summary>
		private void Btn2_Click(object sender, System.EventArgs e)
		{
			AddAddressString( "2" );
		}

		// <summary>
		// 3キー
		// </summary>
		private void Btn3_Click(object sender, System.EventArgs e)
		{
			AddAddressString( "3" );
		}

		// <summary>
		// 4キー
		// </summary>
		private void Btn4_Click(object sender, System.EventArgs e)
		{
			AddAddressString( "4" );
		}	

		// <summary>
		// 5キー
		// </summary>
		private void Btn5_Click(object sender, System.EventArgs e)
		{
			AddAddressString( "5" );
		}

		// <summary>
		// 6キー
		// </summary>
		private void Btn6_Click(object sender, System.EventArgs e)
		{
			AddAddressString( "6" );
		}

		// <summary>
		// 7キー
		// </summary>
		private void Btn7_Click(object sender, System.EventArgs e)
		{
			AddAddressString( "7" );
		}

		// <summary>
		// 8キー
		// </summary>
		private void Btn8_Click(object sender, System.EventArgs e)
		{
			AddAddressString( "8" );
		}

		// <summary>
		// 9キー
		// </summary>
		private void Btn9_Click(object sender, System.EventArgs e)
		{
			AddAddressString( "9" );
		}

		// <summary>
		// ．キー
		// </summary>
		private void BtnDot_Click(object sender, System.EventArgs e)
		{
			// ControlInitialize hides this key for every group except the bit group.
			AddAddressString( "." );
		}


		// <summary>
		// Aキー
		// </summary>
		private void BtnA_Click(object sender, System.EventArgs e)
		{
			// The letter keys allow hexadecimal digits in the address text.
			AddAddressString( "A" );
		}

		// <summary>
		// Bキー
		// </summary>
		private void BtnB_Click(object sender, System.EventArgs e)
		{
			AddAddressString( "B" );
		}

		// <summary>
		// Cキー
		// </summary>
		private void BtnC_Click(object sender, System.EventArgs e)
		{
			AddAddressString( "C" );
		}

		// <summary>
		// Dキー
		// </summary>
		private void BtnD_Click(object sender, System.EventArgs e)
		{
			AddAddressString( "D" );
		}

		// <summary>
		// Eキー
		// </summary>
		private void BtnE_Click(object sender, System.EventArgs e)
		{
			AddAddressString( "E" );
		}

		// <summary>
		// Fキー
		// </summary>
		private void BtnF_Click(object sender, System.EventArgs e)
		{
			AddAddressString( "F" );
		}
		#endregion

		#region 装置アドレス

		// <summary>
		// デバイスアドレス1文字削除
		// </summary>
		private void BtnBack_Click(object sender, System.EventArgs e)
		{
			TextBox EditControl			= null;

			// The box is looked up by name through ControlGet and cast to TextBox; the cast throws
			// if something else is returned.
			EditControl	= (TextBox)base.ControlGet( "EditAddress" );
			
			// The selection is read before Text is replaced, because assigning Text resets it.
			int sel_start				= EditControl.SelectionStart;
			int sel_len					= EditControl.SelectionLength;
			string strText				= EditControl.Text.ToString();

			// At the start with no selection there is nothing to delete.
			if ( sel_len==0 && sel_start==0 ) {
				// Focus goes back to the box, so the click does not leave focus on the button.
				EditControl.Select(0, 0);
				EditControl.Focus();
				return;
			} else {
				// With no selection, Back deletes the character before the caret. For example,
				// "1A3" with the caret at 2 becomes "13" with the caret at 1. With a selection,
				// only the selection goes.
				if ( sel_len<=0 ) {
					sel_len = 1;
					// Stepping back one place makes Remove take the character before the caret.
					sel_start --;
				}
			}

			//文字列の指定した位置から指定した文字数分を削除します。
			strText = strText.Remove( sel_start, sel_len );
			// Assigning the whole string moves the caret to the start, so the next line puts it
			// back.
			EditControl.Text			= strText;
			// After a deletion the caret sits where the removed text began.
			EditControl.Select( sel_start, 0 );
			EditControl.Focus();

		}

		// <summary>
		// クリア
		// </summary>
		private void BtnClr_Click(object sender, System.EventArgs e)
		{
			// The type selection and the loop and unit numbers are kept; only the address text is
			// cleared.
			EditAddress.Text			= "";
			EditAddress.Focus();
		}

		// <summary>
		// デバイスアドレス文字列の追加
		// </summary>
		// <param name="strAdd">追加する文字列</param>
		private void AddAddressString( string strAdd )
		{
			TextBox EditControl			= null;

			// Looked up the same way as in BtnBack_Click, so a box not found under this name
			// throws at the cast.
			EditControl	= (TextBox)base.ControlGet( "EditAddress" );
			
			int sel_start				= EditControl.SelectionStart;
			int sel_len					= EditControl.SelectionLength;
			string strText				= EditControl.Text.ToString();

			// A key replaces any selection, and the caret moves past the inserted text. For
			// example, "10" with "0" selected and F pressed gives "1F" with the caret at 2.
			if ( sel_len>0 ) {
				//文字列の指定した位置から指定した文字数分を削除します。
				strText = strText.Remove( sel_start, sel_len );
			}

			//文字列の指定した位置に別の文字列を挿入します。
			strText = strText.Insert( sel_start, strAdd );
			// The new text is assigned in one step and the caret is placed afterwards, because the
			// assignment resets the selection.
			EditControl.Text			= strText;
			// With no selection, pressing 5 in "12" with the caret at 1 gives "152" with the caret
			// at 2.
			EditControl.Select( sel_start + strAdd.Length, 0 );
			EditControl.Focus();
		}

		#endregion


		// <summary>
		// ユーザコントロール初期化関数
		// </summary>
		// <param name="strGroup">デバイスグループ文字列</param>
		// <param name="usModel">HETH型式</param>
		// <param name="strAddress">デバイスアドレス文字列</param>
		public virtual void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			// コントロール初期化
			if ( usModel == 1 ) {
				// HET-155H
				ckUsingCPULink.Enabled = false;
				// Model 1 gets all loop and unit controls disabled. CheckControl_Changed keeps
				// them disabled because it also requires the box to be enabled.
				lbLoopNo.Enabled = false;
				// These stay disabled even when a loaded address would turn them on, because
				// DoDataExchange only shows loop and unit numbers for other models.
				lbUnitNo.Enabled = false;
				udLoopNo.Enabled = false;
				udUnitNo.Enabled = false;
				textBox1.Enabled = false;
				textBox2.Enabled = false;
				lbLoopSeparate.Enabled = false;
				lbUnitSeparate.Enabled = false;
			}

			// ボタンを非表示にする
			BtnDot.Visible = false;
			
			// デバイスタイプの設定
			switch(strGroup)
			{
				// Only WR is offered in the system group, for every model, and the dot key stays
				// hidden.
				case "guidsystemdevice":
					// Each combo entry is paired with the type code the device item carries at
					// byte 2. The same code maps to different names in the bit and word groups;
					// for example, 128 is X for bits and WX for words.
					ComboDeviceType.Items.Add("WR");
					// The same code is the key for WR in every group and model.
					m_Tbl[0] = "WR";
					break;
				
				case "guibitdevice":
					// Models other than 0, 1 and 2 add nothing here, so m_Tbl stays empty and
					// every exchange fails.
					if ( usModel == 0 ) {
						// HET-750H
						ComboDeviceType.Items.Add("X");
						// The order of the Items.Add calls sets the order of the list; lookups go
						// by name, not by position.
						m_Tbl[128] = "X";
						ComboDeviceType.Items.Add("Y");
						m_Tbl[129] = "Y";
						ComboDeviceType.Items.Add("M");
						m_Tbl[130] = "M";
						ComboDeviceType.Items.Add("L");
						m_Tbl[131] = "L";
						ComboDeviceType.Items.Add("R");
						m_Tbl[224] = "R";
						ComboDeviceType.Items.Add("TD");
						m_Tbl[225] = "TD";
						ComboDeviceType.Items.Add("SS");
						m_Tbl[226] = "SS";
						ComboDeviceType.Items.Add("WDT");
						m_Tbl[227] = "WDT";
						ComboDeviceType.Items.Add("MS");
						m_Tbl[228] = "MS";
						ComboDeviceType.Items.Add("TMR");
						m_Tbl[229] = "TMR";
						ComboDeviceType.Items.Add("CT");
						m_Tbl[230] = "CT";
						ComboDeviceType.Items.Add("CU");
						m_Tbl[231] = "CU";
						ComboDeviceType.Items.Add("RCU");
						m_Tbl[232] = "RCU";
						ComboDeviceType.Items.Add("WR");
						m_Tbl[0] = "WR";
						ComboDeviceType.Items.Add("WN");
						m_Tbl[1] = "WN";
					} else if ( usModel == 1 ) {
						// HET-155H
						ComboDeviceType.Items.Add("X");
						// Model 1 gets a smaller set than model 0: L, WDT, MS, TMR, RCU and WN are
						// left out.
						m_Tbl[128] = "X";
						ComboDeviceType.Items.Add("Y");
						m_Tbl[129] = "Y";
						ComboDeviceType.Items.Add("M");
						m_Tbl[130] = "M";
						ComboDeviceType.Items.Add("R");
						m_Tbl[224] = "R";
						ComboDeviceType.Items.Add("TD");
						m_Tbl[225] = "TD";
						ComboDeviceType.Items.Add("SS");
						m_Tbl[226] = "SS";
						ComboDeviceType.Items.Add("CT");
						m_Tbl[230] = "CT";
						ComboDeviceType.Items.Add("CU");
						m_Tbl[231] = "CU";
						ComboDeviceType.Items.Add("WR");
						m_Tbl[0] = "WR";
					} else if ( usModel == 2 ) {
						// HET-315H
						ComboDeviceType.Items.Add("X");
						// Model 2 has everything model 0 has and adds EX, EY and TDN.
						m_Tbl[128] = "X";
						ComboDeviceType.Items.Add("Y");
						m_Tbl[129] = "Y";
						ComboDeviceType.Items.Add("EX");
						m_Tbl[132] = "EX";
						ComboDeviceType.Items.Add("EY");
						m_Tbl[133] = "EY";
						ComboDeviceType.Items.Add("M");
						m_Tbl[130] = "M";
						ComboDeviceType.Items.Add("L");
						m_Tbl[131] = "L";
						ComboDeviceType.Items.Add("R");
						m_Tbl[224] = "R";
						ComboDeviceType.Items.Add("TD");
						m_Tbl[225] = "TD";
						ComboDeviceType.Items.Add("TDN");
						m_Tbl[233] = "TDN";
						ComboDeviceType.Items.Add("SS");
						m_Tbl[226] = "SS";
						ComboDeviceType.Items.Add("WDT");
						m_Tbl[227] = "WDT";
						ComboDeviceType.Items.Add("MS");
						m_Tbl[228] = "MS";
						ComboDeviceType.Items.Add("TMR");
						m_Tbl[229] = "TMR";
						ComboDeviceType.Items.Add("CT");
						m_Tbl[230] = "CT";
						ComboDeviceType.Items.Add("CU");
						m_Tbl[231] = "CU";
						ComboDeviceType.Items.Add("RCU");
						m_Tbl[232] = "RCU";
						ComboDeviceType.Items.Add("WR");
						m_Tbl[0] = "WR";
						ComboDeviceType.Items.Add("WN");
						m_Tbl[1] = "WN";
					}

					// ボタンを表示する
					BtnDot.Visible = true;

					// The dot key was made visible just above only for the bit group; every other
					// group leaves it hidden.
					break;
				
				// Word names differ from the bit names for the same code; for example, 130 is M
				// for bits and WM for words.
				case "guiworddevice":
					if ( usModel == 0 ) {
						// HET-750H
						ComboDeviceType.Items.Add("WX");
						m_Tbl[128] = "WX";
						ComboDeviceType.Items.Add("WY");
						m_Tbl[129] = "WY";
						ComboDeviceType.Items.Add("WM");
						m_Tbl[130] = "WM";
						ComboDeviceType.Items.Add("WL");
						m_Tbl[131] = "WL";
						ComboDeviceType.Items.Add("WR");
						m_Tbl[0] = "WR";
						ComboDeviceType.Items.Add("WN");
						m_Tbl[1] = "WN";
						ComboDeviceType.Items.Add("TC");
						// Codes 96 and 32 through 39 appear only in the word group, so a word-type
						// code from a loaded address in the bit group finds no name and leads to
						// the default address.
						m_Tbl[96] = "TC";
						ComboDeviceType.Items.Add("DX");
						m_Tbl[32] = "DX";
						ComboDeviceType.Items.Add("DY");
						m_Tbl[33] = "DY";
						ComboDeviceType.Items.Add("DM");
						m_Tbl[34] = "DM";
						ComboDeviceType.Items.Add("DL");
						m_Tbl[35] = "DL";
						ComboDeviceType.Items.Add("DR");
						m_Tbl[36] = "DR";
						ComboDeviceType.Items.Add("DN");
						m_Tbl[37] = "DN";
					} else if ( usModel == 1 ) {
						// Model 1 has no WL, WN, DL or DN, so addresses of those types loaded for
						// model 1 are replaced by the default.
						ComboDeviceType.Items.Add("WX");
						m_Tbl[128] = "WX";
						ComboDeviceType.Items.Add("WY");
						m_Tbl[129] = "WY";
						ComboDeviceType.Items.Add("WM");
						m_Tbl[130] = "WM";
						ComboDeviceType.Items.Add("WR");
						m_Tbl[0] = "WR";
						ComboDeviceType.Items.Add("TC");
						m_Tbl[96] = "TC";
						ComboDeviceType.Items.Add("DX");
						m_Tbl[32] = "DX";
						ComboDeviceType.Items.Add("DY");
						m_Tbl[33] = "DY";
						ComboDeviceType.Items.Add("DM");
						m_Tbl[34] = "DM";
						ComboDeviceType.Items.Add("DR");
						m_Tbl[36] = "DR";
					} else if ( usModel == 2 ) {
						ComboDeviceType.Items.Add("WX");
						m_Tbl[128] = "WX";
						ComboDeviceType.Items.Add("WY");
						m_Tbl[129] = "WY";
						ComboDeviceType.Items.Add("WEX");
						m_Tbl[132] = "WEX";
						ComboDeviceType.Items.Add("WEY");
						m_Tbl[133] = "WEY";
						ComboDeviceType.Items.Add("WM");
						m_Tbl[130] = "WM";
						ComboDeviceType.Items.Add("WL");
						m_Tbl[131] = "WL";
						ComboDeviceType.Items.Add("WR");
						m_Tbl[0] = "WR";
						ComboDeviceType.Items.Add("WN");
						m_Tbl[1] = "WN";
						ComboDeviceType.Items.Add("TC");
						m_Tbl[96] = "TC";
						ComboDeviceType.Items.Add("DX");
						m_Tbl[32] = "DX";
						ComboDeviceType.Items.Add("DY");
						m_Tbl[33] = "DY";
						ComboDeviceType.Items.Add("DEX");
						// DEX and DEY, like WEX and WEY, exist only for model 2.
						m_Tbl[38] = "DEX";
						ComboDeviceType.Items.Add("DEY");
						m_Tbl[39] = "DEY";
						ComboDeviceType.Items.Add("DM");
						m_Tbl[34] = "DM";
						ComboDeviceType.Items.Add("DL");
						m_Tbl[35] = "DL";
						ComboDeviceType.Items.Add("DR");
						m_Tbl[36] = "DR";
						ComboDeviceType.Items.Add("DN");
						m_Tbl[37] = "DN";
					}

					// A group other than these three adds no entries, so the table stays empty and
					// exchanges fail.
					break;
			}
		}

		// <summary>
		// ダイアログデータ交換処理関数
		// </summary>
		// <param name="bSave">̃ 反 映：真 , 取 得：偽</param>
		// <returns> 0  ： 成 功
		//			-1   ： 失 敗</returns>
		public override uint DoDataExchange(bool bSave)
		{
			ushort		usType;
			string		strDevice;
			bool		bBitFlg;
			byte[]		deviceitem = null;
			string		strHetModel;
			ushort		usHetModel;

			//コンストラクタ未実行チェック
			if (m_Tbl.Count == 0) return uint.MaxValue;

			try
			{
				// 機種を取得する
				strHetModel = (string)m_api["dev,model"];
				// The model is read again on each exchange, so a model changed after Group was set
				// affects parsing but not the list of types.
				usHetModel = Convert.ToUInt16(strHetModel);
				
				// On save the loop and unit numbers are checked even when the link box is
				// unchecked. An empty or out-of-range number (loop 1 to 2, unit 0 to 63) still
				// fails the save.
				if(bSave)	// 反映時
				{
					//ループ連結号機が入力されているかどうか
					if(textBox1.Text=="")
					{
						textBox1.Focus();
						// The save check runs before the address is checked, so an empty loop box
						// blocks the save even when the link box is unchecked.
						return(uint.MaxValue);
					}

					//ループ連結号機が登録リスト内の値かどうか判定します
					if(nNowLoopNo<udLoopNo.Minimum || nNowLoopNo>udLoopNo.Maximum)
					{
 						// nNowLoopNo keeps the typed value even outside the range. Writing it back
 						// shows the rejected number in the box before focusing it.
 						textBox1.Text=nNowLoopNo.ToString();
						textBox1.Focus();
						// Update repaints at once, so the written-back number shows before the
						// method returns.
						textBox1.Update();
						return(uint.MaxValue);
					}

					//ユニット番号が入力されているかどうか
					if(textBox2.Text=="")
					{
 						// An empty unit box blocks the save the same way as an empty loop box.
 						textBox2.Focus();
						return(uint.MaxValue);
					}

					//ユニット番号が登録リスト内の値かどうか判定します
					if(nNowUnitNo<udUnitNo.Minimum || nNowUnitNo>udUnitNo.Maximum)
					{
 						// A value that cannot be read is stored as the minimum minus one, so -1
 						// appears in the box.
 						textBox2.Text=nNowUnitNo.ToString();
						textBox2.Focus();
						textBox2.Update();
						return(uint.MaxValue);
					}

					// デバイスアドレスが選択されているかどうか
					if(ComboDeviceType.SelectedIndex == -1 || EditAddress.Text.Length <= 0)
					{
						// This failure moves no focus here; UpdateData handles focus afterwards.
						return(uint.MaxValue);
					}
										
					//ユーザが入力したデバイスのアドレスを解析します(エラーなら0以外)
					if ( ckUsingCPULink.Checked ) {
						// With the link box checked the text is loop, separator label, unit,
						// separator label, type and address. For example, loop 1, unit 5, type WR
						// and address 10 give "1" + sep + "5" + sep + "WR10".
						strDevice = udLoopNo.Text + lbLoopSeparate.Text + udUnitNo.Text + lbUnitSeparate.Text + 
											ComboDeviceType.Text + EditAddress.Text;
					} else {
						// Without the link box only the type name and the address text are joined;
						// for example, WR and 10 give "WR10".
						strDevice = ComboDeviceType.Text + EditAddress.Text;
					}
					bBitFlg = false;
					// The same bit flag goes to both parse and format, so the round trip stays in
					// one form.
					if ( this.Group == "guibitdevice" ) bBitFlg = true;
					// Parsing and then re-formatting makes the stored address the form produced by
					// DeviceItemToString, not the raw input. Text over 32 characters is rejected
					// before parsing.
					if ( strDevice.Length <= 32 && 
							m_api.StringToDeviceItem( usHetModel, strDevice, ref deviceitem, bBitFlg ) == 0 &&
							m_api.DeviceItemToString( usHetModel, deviceitem, ref strDevice, bBitFlg ) == 0 ) {
						// Parsing alone only checks the address form; the system-device test comes
						// after it.
						if ( this.Group == "guidsystemdevice" ) {
							// The system group also requires the parsed item to be a system
							// device; otherwise the address is reselected and the save fails.
							if ( !m_api.IsSystemDeviceItem( deviceitem ) ) {
								EditAddress.SelectAll();
								EditAddress.Focus();
								return( uint.MaxValue );
							}
						}
						//解析後の結果はDeviceItemClassの文字列メンバに出力されます
						m_api["dev,address"]	= strDevice;			//アドレス
						// Only a save that reaches this line writes to m_api; every failure leaves
						// the stored address unchanged.
						return(0);
					} else {
						// A failed parse or format falls through to the uint.MaxValue return at
						// the end of the method.
						EditAddress.SelectAll();
						EditAddress.Focus();
					}

				}
				else		// 取得時
				{
					//DeviceAddress文字列メンバ→」Byte型配列へデバイス変換
					// DeviceAddress文字列メンバの内容 
					strDevice	= (string)m_api["dev,address"];
					bBitFlg = false;
					if ( this.Group == "guibitdevice" ) bBitFlg = true;
					// A null address skips the parse and goes to the default branch below.
					if(strDevice!=null && m_api.StringToDeviceItem( usHetModel, strDevice, ref deviceitem, bBitFlg )==0)
					{
						// Outside the system group any parsed item is accepted; inside it, only a
						// system device item.
						if ( this.Group != "guidsystemdevice" || m_api.IsSystemDeviceItem( deviceitem ) ) {
							m_api.DeviceItemToString( usHetModel, deviceitem, ref strDevice, bBitFlg );
							
							//デバイスタイプコンボボックスの文字に対応したフラグを取得します
							usType = deviceitem[2];
							// The cast to int is needed because m_Tbl was filled with int keys. A
							// boxed ushort never equals a boxed int, so looking up with usType
							// directly would always return null.
							string sDispDevice = (string) m_Tbl[ (int)usType ];

							// Type codes with no name for this group and model also lead to the
							// default address.
							if ( sDispDevice != null && sDispDevice!= "") {
								//ループ番号・ユニット番号付きのアドレスかどうか
								int idx	= strDevice.IndexOf('/');

								// For example, "1/5/WR10" gives loop "1", unit "5" and remaining
								// text "WR10". If the text has only one slash, the second IndexOf
								// returns -1, Substring throws, and the catch reports failure.
								if ( idx != -1 && usHetModel != 1 ) {
									ckUsingCPULink.Checked = true;
									udLoopNo.Enabled = true;
									udUnitNo.Enabled = true;
									textBox1.Enabled = true;
									textBox2.Enabled = true;
									// Setting textBox1.Text runs its TextChanged handler, which
									// updates nNowLoopNo and udLoopNo.
									string sLoopNo = strDevice.Substring(0, idx);
									textBox1.Text = sLoopNo;
									textBox1.Update();
									strDevice = strDevice.Substring( idx + 1 );
									idx	= strDevice.IndexOf('/');
									string sUnitNo = strDevice.Substring(0, idx);
									textBox2.Text = sUnitNo;
									textBox2.Update();
									// What is left starts with the type name, which the Substring
									// below depends on.
									strDevice = strDevice.Substring(idx + 1 );
								} else {
									// Changing Checked raises CheckStateChanged, so
									// CheckControl_Changed also runs; the loop and unit texts keep
									// their earlier values and are still checked on the next save.
									ckUsingCPULink.Checked = false;
									udLoopNo.Enabled = false;
									udUnitNo.Enabled = false;
									textBox1.Enabled = false;
									textBox2.Enabled = false;
								}
								// デバイスタイプコンボボックスの文字を設定します

								ComboDeviceType.Text = sDispDevice;
								//デバイスアドレス文字列部分を設定します
								EditAddress.Text = strDevice.Substring(sDispDevice.Length, strDevice.Length-sDispDevice.Length);

								// For example, "WR10" with the name WR leaves "10" in the address
								// box.
								return(0);
							}
						}
					} 

					// The group's default address is stored and the exchange runs again when the
					// stored address is missing or unparsable, is not a system device in the
					// system group, or has a type not listed. The default is chosen by group: 0
					// for system, 1 for bit, 2 for any other group.
					byte	cReadConstDevType;
					if(this.Group == "guidsystemdevice")
					{
						//DeviceAddressがNULLまたはデバイス変換に失敗した場合は、グループ文字列からデフォルトアドレスを取得します
						cReadConstDevType = 0;
					}
					else if (this.Group=="guibitdevice")
					{
						// Type 1 is the default asked for in the bit group; the meaning of each
						// number is left to GetDefaultAddress.
						cReadConstDevType = 1;
					}
					else
					{
						cReadConstDevType = 2;
					}

					// bBitFlg was already set for this group above, so the default is formatted
					// the same way a loaded address is.
					if ( m_api.GetDefaultAddress( usHetModel, cReadConstDevType, ref deviceitem ) == 0 &&
							m_api.DeviceItemToString( usHetModel, deviceitem, ref strDevice, bBitFlg ) == 0 ) {
						// Writing the default means a load always leaves m_api with an address
						// that parses, as long as the default itself does.
						m_api["dev,address"]	= strDevice;
						// The recursive call reads back the default just written to "dev,address".
						return( DoDataExchange( bSave ) );
					}
				}
			}
			catch
			{
				// Any exception, including a non-numeric model string, is reported as failure with
				// uint.MaxValue.
				return(uint.MaxValue);
			}

			// Reached when a save fails to parse, or when a load cannot get or format a default
			// address.
			return(uint.MaxValue);
		}

		// <summary>
		// CPULink使用チェックボックスクリック
		// </summary>
		// <param name="sender"></param>
		// <param name="e"></param>
		private void CheckControl_Changed(object sender, System.EventArgs e)
		{
			//チェックボックスを選択状態にする
			ckUsingCPULink.Select();
			// The box is repainted before the entries below change their enabled state.
			ckUsingCPULink.Update();
	
			// Both conditions are required, so a disabled box never enables the number entries.
			if ( ckUsingCPULink.Checked && ckUsingCPULink.Enabled ) {
				//チェックボックスが入った
				udLoopNo.Enabled = true;
				// The labels and separators are not changed here; only the up-down controls and
				// text boxes follow the box.
				udUnitNo.Enabled = true;
				textBox1.Enabled = true;
				textBox2.Enabled = true;
			} else {
				//チェックボックスが空いた
				udLoopNo.Enabled = false;
				udUnitNo.Enabled = false;
				textBox1.Enabled = false;
				textBox2.Enabled = false;
			}

			//コンポーネントを更新
			udLoopNo.Update();
			// Each control repaints right away instead of waiting for the next paint message.
			udUnitNo.Update();
			textBox1.Update();
			textBox2.Update();
		}


		#region テキストボックスに入力があったときの処理

		// <summary>
		// 選択されたループ値切替
		// </summary>
		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			//テキストボックスが空かどうか
			if (textBox1.Text == "")
			{
				// An empty box leaves nNowLoopNo at its last value; the save check rejects the
				// empty text itself.
				textBox1.Focus();
				// Focus stays in the emptied box, so the user fills it in again.
				return;
			}

			//現在使える値を保存
			int temp;
			try
			{
				// Long digit strings overflow and throw, and so end up in the catch like text that
				// is not a number.
				temp = Convert.ToInt32(textBox1.Text);
			}
			catch
			{
				// Text that is not a number in range is kept as an out-of-range value so the save check rejects it.
				nNowLoopNo = (int)udLoopNo.Minimum - 1;
				// With the loop minimum of 1 this stores 0, which the save check rejects.
				return;
			}
			// The typed value is kept even when out of range so DoDataExchange can reject it. The
			// up-down control only follows values within its range of 1 to 2.
			nNowLoopNo = temp;

			//ルーピング連結号機リストの範囲内かどうか判定
			if ( temp <= udLoopNo.Maximum && temp >= udLoopNo.Minimum)
			{
				// udLoopNo_ValueChanged writes back the same text, which raises no further
				// TextChanged, so the two handlers do not loop.
				udLoopNo.Value = temp;
			}

		}

		// <summary>
		// 選択されたユニット値切替
		// </summary>
		private void textBox2_TextChanged(object sender, System.EventArgs e)
		{
			//テキストボックスが空かどうか
			if (textBox2.Text == "")
			{
				// As with the loop box, an empty text leaves nNowUnitNo unchanged.
				textBox2.Focus();
				return;
			}

			//現在使える値を保存
			int temp;
			try
			{
				// Any number that can be read is accepted here; only the save check enforces 0
				// through 63.
				temp = Convert.ToInt32(textBox2.Text);
			}
			catch
			{
				// With the unit minimum of 0 this stores -1, below the accepted range.
				nNowUnitNo = (int)udUnitNo.Minimum - 1;
				return;
			}
			// The value is kept even when outside 0 to 63 so the save check can reject it.
			nNowUnitNo = temp;

			//CPU号機リストの範囲内かどうか判定
			if ( temp <= udUnitNo.Maximum && temp >= udUnitNo.Minimum)
			{
				// udUnitNo_ValueChanged writes back the same text, which raises no new
				// TextChanged, so the two handlers stop there.
				udUnitNo.Value = temp;
			}
		}
		
		#endregion

		// 数値のみ入力可能にする
		// <summary>
		// ループ番号
		// </summary>
		// <param name="sender"></param>
		// <param name="e"></param>
		private void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//押されたキーが 0～9 でない場合は、イベントをキャンセルする
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
			{
				// Backspace is let through so digits can still be erased; any other non-digit is
				// dropped.
				e.Handled = true;
			}
		}

		// <summary>
		// ユニット番号
		// </summary>
		private void textBox2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//押されたキーが 0～9 でない場合は、イベントをキャンセルする
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
			{
				// Only typed keys pass through this check, so the TextChanged handler still has to
				// handle text that is not a number.
				e.Handled = true;
			}
		}

		#region 上下ボタン扱いにより値切り替え

		// <summary>
		// ユニット番号上下ボタンによる切り替え
		// </summary>
		private void udUnitNo_ValueChanged(object sender, System.EventArgs e)
		{
			// Writing the up-down value into the box routes it through textBox2_TextChanged, which
			// updates nNowUnitNo.
			textBox2.Text = udUnitNo.Value.ToString();
		}

		// <summary>
		// ループ番号上下ボタンによる切り替え
		// </summary>
		private void udLoopNo_ValueChanged(object sender, System.EventArgs e)
		{
			// The up-down value always lies between 1 and 2, so the text box always receives a
			// number in range.
			textBox1.Text = udLoopNo.Value.ToString();
		}

		#endregion

		#region プロパティ変数

		/// <summary>
		/// These starting values match the up-down defaults, loop 1 and unit 0.
		/// </summary>
		private int nNowLoopNo = 1;
		/// <summary>
		/// Only the TextChanged handlers change these fields, so values written by the up-down
		/// controls reach them through the text boxes.
		/// </summary>
		private int nNowUnitNo = 0;

		// <summary>
		// デバイスリスト
		// </summary>
		public Hashtable m_Tbl;

		#endregion
	}
}
