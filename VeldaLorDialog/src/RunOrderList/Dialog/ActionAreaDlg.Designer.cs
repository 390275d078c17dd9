using System;

namespace VeldaLor.RunOrderList.Dialog
{
	/// <summary>
	/// ActionAreaDlg の概要の説明です。
	/// </summary>
	public class ActionAreaDlg	: System.Windows.Forms.Form,VeldaLor.Interface.IVeldaLorDialogInit
	{
		private System.Windows.Forms.Label lbl_ActionAreaDlgNo;
		private System.Windows.Forms.RadioButton rdo_First;
		private System.Windows.Forms.RadioButton rdo_Second;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Label lbl_ActionAreaNoNum;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ActionAreaDlg()
		{
			InitializeComponent();		
			InitializeString();
			InitializeControls();
			InitializeDataBindings();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ActionAreaDlg));
			this.lbl_ActionAreaDlgNo = new System.Windows.Forms.Label();
			this.rdo_First = new System.Windows.Forms.RadioButton();
			this.rdo_Second = new System.Windows.Forms.RadioButton();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.lbl_ActionAreaNoNum = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbl_ActionAreaDlgNo
			// 
			this.lbl_ActionAreaDlgNo.AccessibleDescription = resources.GetString("lbl_ActionAreaDlgNo.AccessibleDescription");
			this.lbl_ActionAreaDlgNo.AccessibleName = resources.GetString("lbl_ActionAreaDlgNo.AccessibleName");
			this.lbl_ActionAreaDlgNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_ActionAreaDlgNo.Anchor")));
			this.lbl_ActionAreaDlgNo.AutoSize = ((bool)(resources.GetObject("lbl_ActionAreaDlgNo.AutoSize")));
			this.lbl_ActionAreaDlgNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_ActionAreaDlgNo.Dock")));
			this.lbl_ActionAreaDlgNo.Enabled = ((bool)(resources.GetObject("lbl_ActionAreaDlgNo.Enabled")));
			this.lbl_ActionAreaDlgNo.Font = ((System.Drawing.Font)(resources.GetObject("lbl_ActionAreaDlgNo.Font")));
			this.lbl_ActionAreaDlgNo.Image = ((System.Drawing.Image)(resources.GetObject("lbl_ActionAreaDlgNo.Image")));
			this.lbl_ActionAreaDlgNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_ActionAreaDlgNo.ImageAlign")));
			this.lbl_ActionAreaDlgNo.ImageIndex = ((int)(resources.GetObject("lbl_ActionAreaDlgNo.ImageIndex")));
			this.lbl_ActionAreaDlgNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_ActionAreaDlgNo.ImeMode")));
			this.lbl_ActionAreaDlgNo.Location = ((System.Drawing.Point)(resources.GetObject("lbl_ActionAreaDlgNo.Location")));
			this.lbl_ActionAreaDlgNo.Name = "lbl_ActionAreaDlgNo";
			this.lbl_ActionAreaDlgNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_ActionAreaDlgNo.RightToLeft")));
			this.lbl_ActionAreaDlgNo.Size = ((System.Drawing.Size)(resources.GetObject("lbl_ActionAreaDlgNo.Size")));
			this.lbl_ActionAreaDlgNo.TabIndex = ((int)(resources.GetObject("lbl_ActionAreaDlgNo.TabIndex")));
			this.lbl_ActionAreaDlgNo.Text = resources.GetString("lbl_ActionAreaDlgNo.Text");
			this.lbl_ActionAreaDlgNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_ActionAreaDlgNo.TextAlign")));
			this.lbl_ActionAreaDlgNo.Visible = ((bool)(resources.GetObject("lbl_ActionAreaDlgNo.Visible")));
			// 
			// rdo_First
			// 
			this.rdo_First.AccessibleDescription = resources.GetString("rdo_First.AccessibleDescription");
			this.rdo_First.AccessibleName = resources.GetString("rdo_First.AccessibleName");
			this.rdo_First.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdo_First.Anchor")));
			this.rdo_First.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdo_First.Appearance")));
			this.rdo_First.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdo_First.BackgroundImage")));
			this.rdo_First.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_First.CheckAlign")));
			this.rdo_First.Checked = true;
			this.rdo_First.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdo_First.Dock")));
			this.rdo_First.Enabled = ((bool)(resources.GetObject("rdo_First.Enabled")));
			this.rdo_First.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdo_First.FlatStyle")));
			this.rdo_First.Font = ((System.Drawing.Font)(resources.GetObject("rdo_First.Font")));
			this.rdo_First.Image = ((System.Drawing.Image)(resources.GetObject("rdo_First.Image")));
			this.rdo_First.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_First.ImageAlign")));
			this.rdo_First.ImageIndex = ((int)(resources.GetObject("rdo_First.ImageIndex")));
			this.rdo_First.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdo_First.ImeMode")));
			this.rdo_First.Location = ((System.Drawing.Point)(resources.GetObject("rdo_First.Location")));
			this.rdo_First.Name = "rdo_First";
			this.rdo_First.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdo_First.RightToLeft")));
			this.rdo_First.Size = ((System.Drawing.Size)(resources.GetObject("rdo_First.Size")));
			this.rdo_First.TabIndex = ((int)(resources.GetObject("rdo_First.TabIndex")));
			this.rdo_First.TabStop = true;
			this.rdo_First.Text = resources.GetString("rdo_First.Text");
			this.rdo_First.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_First.TextAlign")));
			this.rdo_First.Visible = ((bool)(resources.GetObject("rdo_First.Visible")));
			// 
			// rdo_Second
			// 
			this.rdo_Second.AccessibleDescription = resources.GetString("rdo_Second.AccessibleDescription");
			this.rdo_Second.AccessibleName = resources.GetString("rdo_Second.AccessibleName");
			this.rdo_Second.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdo_Second.Anchor")));
			this.rdo_Second.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdo_Second.Appearance")));
			this.rdo_Second.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdo_Second.BackgroundImage")));
			this.rdo_Second.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Second.CheckAlign")));
			this.rdo_Second.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdo_Second.Dock")));
			this.rdo_Second.Enabled = ((bool)(resources.GetObject("rdo_Second.Enabled")));
			this.rdo_Second.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdo_Second.FlatStyle")));
			this.rdo_Second.Font = ((System.Drawing.Font)(resources.GetObject("rdo_Second.Font")));
			this.rdo_Second.Image = ((System.Drawing.Image)(resources.GetObject("rdo_Second.Image")));
			this.rdo_Second.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Second.ImageAlign")));
			this.rdo_Second.ImageIndex = ((int)(resources.GetObject("rdo_Second.ImageIndex")));
			this.rdo_Second.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdo_Second.ImeMode")));
			this.rdo_Second.Location = ((System.Drawing.Point)(resources.GetObject("rdo_Second.Location")));
			this.rdo_Second.Name = "rdo_Second";
			this.rdo_Second.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdo_Second.RightToLeft")));
			this.rdo_Second.Size = ((System.Drawing.Size)(resources.GetObject("rdo_Second.Size")));
			this.rdo_Second.TabIndex = ((int)(resources.GetObject("rdo_Second.TabIndex")));
			this.rdo_Second.Text = resources.GetString("rdo_Second.Text");
			this.rdo_Second.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Second.TextAlign")));
			this.rdo_Second.Visible = ((bool)(resources.GetObject("rdo_Second.Visible")));
			// 
			// btn_OK
			// 
			this.btn_OK.AccessibleDescription = resources.GetString("btn_OK.AccessibleDescription");
			this.btn_OK.AccessibleName = resources.GetString("btn_OK.AccessibleName");
			this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_OK.Anchor")));
			this.btn_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_OK.BackgroundImage")));
			this.btn_OK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_OK.Dock")));
			this.btn_OK.Enabled = ((bool)(resources.GetObject("btn_OK.Enabled")));
			this.btn_OK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_OK.FlatStyle")));
			this.btn_OK.Font = ((System.Drawing.Font)(resources.GetObject("btn_OK.Font")));
			this.btn_OK.Image = ((System.Drawing.Image)(resources.GetObject("btn_OK.Image")));
			this.btn_OK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_OK.ImageAlign")));
			this.btn_OK.ImageIndex = ((int)(resources.GetObject("btn_OK.ImageIndex")));
			this.btn_OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_OK.ImeMode")));
			this.btn_OK.Location = ((System.Drawing.Point)(resources.GetObject("btn_OK.Location")));
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_OK.RightToLeft")));
			this.btn_OK.Size = ((System.Drawing.Size)(resources.GetObject("btn_OK.Size")));
			this.btn_OK.TabIndex = ((int)(resources.GetObject("btn_OK.TabIndex")));
			this.btn_OK.Text = resources.GetString("btn_OK.Text");
			this.btn_OK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_OK.TextAlign")));
			this.btn_OK.Visible = ((bool)(resources.GetObject("btn_OK.Visible")));
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.AccessibleDescription = resources.GetString("btn_Cancel.AccessibleDescription");
			this.btn_Cancel.AccessibleName = resources.GetString("btn_Cancel.AccessibleName");
			this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Cancel.Anchor")));
			this.btn_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Cancel.BackgroundImage")));
			this.btn_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Cancel.Dock")));
			this.btn_Cancel.Enabled = ((bool)(resources.GetObject("btn_Cancel.Enabled")));
			this.btn_Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Cancel.FlatStyle")));
			this.btn_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("btn_Cancel.Font")));
			this.btn_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("btn_Cancel.Image")));
			this.btn_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Cancel.ImageAlign")));
			this.btn_Cancel.ImageIndex = ((int)(resources.GetObject("btn_Cancel.ImageIndex")));
			this.btn_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Cancel.ImeMode")));
			this.btn_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("btn_Cancel.Location")));
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Cancel.RightToLeft")));
			this.btn_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("btn_Cancel.Size")));
			this.btn_Cancel.TabIndex = ((int)(resources.GetObject("btn_Cancel.TabIndex")));
			this.btn_Cancel.Text = resources.GetString("btn_Cancel.Text");
			this.btn_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Cancel.TextAlign")));
			this.btn_Cancel.Visible = ((bool)(resources.GetObject("btn_Cancel.Visible")));
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);			
			// 
			// lbl_ActionAreaNoNum
			// 
			this.lbl_ActionAreaNoNum.AccessibleDescription = resources.GetString("lbl_ActionAreaNoNum.AccessibleDescription");
			this.lbl_ActionAreaNoNum.AccessibleName = resources.GetString("lbl_ActionAreaNoNum.AccessibleName");
			this.lbl_ActionAreaNoNum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_ActionAreaNoNum.Anchor")));
			this.lbl_ActionAreaNoNum.AutoSize = ((bool)(resources.GetObject("lbl_ActionAreaNoNum.AutoSize")));
			this.lbl_ActionAreaNoNum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl_ActionAreaNoNum.Cursor = System.Windows.Forms.Cursors.Default;
			this.lbl_ActionAreaNoNum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_ActionAreaNoNum.Dock")));
			this.lbl_ActionAreaNoNum.Enabled = ((bool)(resources.GetObject("lbl_ActionAreaNoNum.Enabled")));
			this.lbl_ActionAreaNoNum.Font = ((System.Drawing.Font)(resources.GetObject("lbl_ActionAreaNoNum.Font")));
			this.lbl_ActionAreaNoNum.Image = ((System.Drawing.Image)(resources.GetObject("lbl_ActionAreaNoNum.Image")));
			this.lbl_ActionAreaNoNum.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_ActionAreaNoNum.ImageAlign")));
			this.lbl_ActionAreaNoNum.ImageIndex = ((int)(resources.GetObject("lbl_ActionAreaNoNum.ImageIndex")));
			this.lbl_ActionAreaNoNum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_ActionAreaNoNum.ImeMode")));
			this.lbl_ActionAreaNoNum.Location = ((System.Drawing.Point)(resources.GetObject("lbl_ActionAreaNoNum.Location")));
			this.lbl_ActionAreaNoNum.Name = "lbl_ActionAreaNoNum";
			this.lbl_ActionAreaNoNum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_ActionAreaNoNum.RightToLeft")));
			this.lbl_ActionAreaNoNum.Size = ((System.Drawing.Size)(resources.GetObject("lbl_ActionAreaNoNum.Size")));
			this.lbl_ActionAreaNoNum.TabIndex = ((int)(resources.GetObject("lbl_ActionAreaNoNum.TabIndex")));
			this.lbl_ActionAreaNoNum.Text = resources.GetString("lbl_ActionAreaNoNum.Text");
			this.lbl_ActionAreaNoNum.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_ActionAreaNoNum.TextAlign")));
			this.lbl_ActionAreaNoNum.Visible = ((bool)(resources.GetObject("lbl_ActionAreaNoNum.Visible")));
			// 
			// ActionAreaDlg
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.lbl_ActionAreaNoNum);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.rdo_Second);
			this.Controls.Add(this.rdo_First);
			this.Controls.Add(this.lbl_ActionAreaDlgNo);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ActionAreaDlg";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion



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



		#region Properties
		/// <summary>
		/// アクションエリア番号を設定、取得する
		/// </summary>
		public String ForcusString
		{
			get
			{
				return m_strActionAreaSelect;
			}
			set
			{
				m_strActionAreaSelect = value;

				InitSetting();
			}
		}
		#endregion


		#region Members
		private String	m_strActionAreaSelect = "";
		#endregion


		#region Events
		/// <summary>
		/// OKボタンを押下した時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_OK_Click(object sender, System.EventArgs e)
		{			
			String strFirstKind = "";
			String strSecondKind = "";

			String btnName = VeldaLor.Util.MySubStringUtils.
				MySubString(m_strActionAreaSelect,RunOrderListCommon.ROL_VALUE_SEPARATOR, 1);

			switch(btnName)
			{
				case "SP":
					//シミュレータ DLL名サブ => デバイスコントロールアクション
					break;
				case "OS":
					//デバイスワンショット OCX名サブ
					strFirstKind = "Read";
					strSecondKind = "Write";
					break;
				case "LG":
					//デバイスロギング OCX名サブ
					strFirstKind = "Logging";
					strSecondKind = "ClearArea";
					break;
				case "RP":
					//レシピ UNOサブ
					strFirstKind = "WriteRecipe";
					strSecondKind = "ReadResult";
					break;
				case "GP":
					//ログデータユーティリティ OCX名サブ
					strFirstKind = "Read";
					strSecondKind = "ClearArea";
					break;
			}

			// ●パラメータ（アクションエリア番号 + 名前 ＋ アクションエリアの種類）
			m_strActionAreaSelect	= lbl_ActionAreaNoNum.Text + RunOrderListCommon.ROL_VALUE_SEPARATOR + btnName+ RunOrderListCommon.ROL_VALUE_SEPARATOR;

			if(rdo_First.Checked)
			{
				m_strActionAreaSelect += strFirstKind;
			}
			else if(rdo_Second.Checked)
			{
				m_strActionAreaSelect += strSecondKind;
			}

			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		/// <summary>
		/// キャンセルボタンを押下した時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel ;
		}
		#endregion


		private void InitSetting()
		{
			lbl_ActionAreaNoNum.Text = VeldaLor.Util.MySubStringUtils.
				MySubString(m_strActionAreaSelect,RunOrderListCommon.ROL_VALUE_SEPARATOR,0);

			String strActionAreaName  = "";
			String strActionAreaKind  = "";

			strActionAreaName = VeldaLor.Util.MySubStringUtils.MySubString(m_strActionAreaSelect,RunOrderListCommon.ROL_VALUE_SEPARATOR,1);
			strActionAreaKind = VeldaLor.Util.MySubStringUtils.MySubString(m_strActionAreaSelect,RunOrderListCommon.ROL_VALUE_SEPARATOR,2);

			switch(strActionAreaName)
			{
				case "OS":
					rdo_First.Text  =  VeldaLor.UtilStr.RemoteStringManager.GetString(
						"VeldaLor.Dialog.RdoTxtDeviceOneshotFirst");
					rdo_Second.Text =  VeldaLor.UtilStr.RemoteStringManager.GetString(
						"VeldaLor.Dialog.RdoTxtDeviceOneshotSecond");

					if(strActionAreaKind.Equals("Write"))
					{
						rdo_Second.Checked = true;
					}
					else
					{
						rdo_First.Checked = true;
					}
					break;
				case "LG":
					rdo_First.Text = VeldaLor.UtilStr.RemoteStringManager.GetString(
						"VeldaLor.Dialog.RdoTxtDeviceLoggingFirst");
					rdo_Second.Text =  VeldaLor.UtilStr.RemoteStringManager.GetString(
						"VeldaLor.Dialog.RdoTxtDeviceLoggingSecond");

					if(strActionAreaKind.Equals("ClearArea"))
					{
						rdo_Second.Checked = true;
					}
					else
					{
						rdo_First.Checked = true;
					}
					break;
				case "RP":
					rdo_First.Text = VeldaLor.UtilStr.RemoteStringManager.GetString(
						"VeldaLor.Dialog.RdoTxtRecipeFirst");
					rdo_Second.Text =  VeldaLor.UtilStr.RemoteStringManager.GetString(
						"VeldaLor.Dialog.RdoTxtRecipeSecond");

					if(strActionAreaKind.Equals("ReadResult"))
					{
						rdo_Second.Checked = true;
					}
					else
					{
						rdo_First.Checked = true;
					}
					break;
				case "GP":
					rdo_First.Text = VeldaLor.UtilStr.RemoteStringManager.GetString(
						"VeldaLor.Dialog.RdoTxtLogdataFirst");
					rdo_Second.Text =  VeldaLor.UtilStr.RemoteStringManager.GetString(
						"VeldaLor.Dialog.RdoTxtLogdataSecond");

					if(strActionAreaKind.Equals("ClearArea"))
					{
						rdo_Second.Checked = true;
					}
					else
					{
						rdo_First.Checked = true;
					}
					break;
				case "SP":
					break;
			}
		}

		public void InitializeString()
		{
			btn_OK.Text = VeldaLor.UtilStr.RemoteStringManager.GetString(
				"VeldaLor.Dialog.OKButton");
			btn_Cancel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString(
				"VeldaLor.Dialog.CancelButton");
			lbl_ActionAreaDlgNo.Text = VeldaLor.UtilStr.RemoteStringManager.GetString(
				"VeldaLor.Dialog.ActionAreaNo");

			rdo_First.Text  =  VeldaLor.UtilStr.RemoteStringManager.GetString(
				"VeldaLor.Dialog.RdoTxtDeviceOneshotFirst");
			rdo_Second.Text =  VeldaLor.UtilStr.RemoteStringManager.GetString(
				"VeldaLor.Dialog.RdoTxtDeviceOneshotSecond");

			this.Text = VeldaLor.UtilStr.RemoteStringManager.GetString(
				"VeldaLor.Dialog.ActionAreaDlgTitle");
		}
		public void InitializeControls()
		{
		}
		public void InitializeDataBindings()
		{
		}		
	}
}
