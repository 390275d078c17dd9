/*
 * Device-address entry page. ControlInitialize reads the model and the stored address from the
 * driver APIs and hands them to the driver's override, which fills ComboDeviceType and m_Tbl.
 * DoDataExchange moves the address between "dev,address" and the type-plus-number pair, and does
 * nothing until m_Tbl has entries. Every address passes through StringToDeviceItem and
 * DeviceItemToString, so what is stored is the driver's own spelling of it. The keypad buttons
 * edit EditAddress at the caret, and Enter saves the address before raising Closed.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// DeviceControl : デバイスアドレス入力（キーパッド）の親クラス
	/// A device page: the device type is picked from ComboDeviceType, the number typed into
	/// EditAddress (keypad or keyboard); Enter stores "dev,address" and raises Closed. The drivers
	/// fill the type list and m_Tbl (device-type code -> type name) in ControlInitialize(group, model,
	/// address).
	/// </summary>
	public class DeviceControl : DriverControl
	{
		/// <summary>
		/// デバイスタイプテーブル（デバイスコード→タイプ名）
		/// </summary>
		protected Hashtable m_Tbl;

		private System.Windows.Forms.ComboBox ComboDeviceType;
		private System.Windows.Forms.TextBox EditAddress;
		private System.Windows.Forms.Button Btn7;
		private System.Windows.Forms.Button Btn8;
		private System.Windows.Forms.Button Btn9;
		private System.Windows.Forms.Button BtnA;
		private System.Windows.Forms.Button BtnB;
		private System.Windows.Forms.Button BtnC;
		private System.Windows.Forms.Button BtnBack;
		private System.Windows.Forms.Button Btn4;
		private System.Windows.Forms.Button Btn5;
		private System.Windows.Forms.Button Btn6;
		private System.Windows.Forms.Button BtnD;
		private System.Windows.Forms.Button BtnE;
		private System.Windows.Forms.Button BtnF;
		private System.Windows.Forms.Button BtnClr;
		private System.Windows.Forms.Button Btn1;
		private System.Windows.Forms.Button Btn2;
		private System.Windows.Forms.Button Btn3;
		private System.Windows.Forms.Button Btn0;
		private System.Windows.Forms.Button BtnSep;
		private System.Windows.Forms.Button BtnEnt;

		public DeviceControl()
		{
			// この呼び出しは、Windows.Forms のデザイナで必要
			InitializeComponent();

			// Created after InitializeComponent and left empty until a driver override fills it;
			// while it is empty, every exchange reports failure.
			m_Tbl = new Hashtable();
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceControl));
			this.ComboDeviceType = new System.Windows.Forms.ComboBox();
			this.EditAddress = new System.Windows.Forms.TextBox();
			this.Btn7 = new System.Windows.Forms.Button();
			this.Btn8 = new System.Windows.Forms.Button();
			this.Btn9 = new System.Windows.Forms.Button();
			this.BtnA = new System.Windows.Forms.Button();
			this.BtnB = new System.Windows.Forms.Button();
			this.BtnC = new System.Windows.Forms.Button();
			this.BtnBack = new System.Windows.Forms.Button();
			this.Btn4 = new System.Windows.Forms.Button();
			this.Btn5 = new System.Windows.Forms.Button();
			this.Btn6 = new System.Windows.Forms.Button();
			this.BtnD = new System.Windows.Forms.Button();
			this.BtnE = new System.Windows.Forms.Button();
			this.BtnF = new System.Windows.Forms.Button();
			this.BtnClr = new System.Windows.Forms.Button();
			this.Btn1 = new System.Windows.Forms.Button();
			this.Btn2 = new System.Windows.Forms.Button();
			this.Btn3 = new System.Windows.Forms.Button();
			this.Btn0 = new System.Windows.Forms.Button();
			this.BtnSep = new System.Windows.Forms.Button();
			this.BtnEnt = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ComboDeviceType
			// 
			this.ComboDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.ComboDeviceType, "ComboDeviceType");
			this.ComboDeviceType.Name = "ComboDeviceType";
			// 
			// EditAddress
			// 
			resources.ApplyResources(this.EditAddress, "EditAddress");
			this.EditAddress.Name = "EditAddress";
			// 
			// keypad
			// 
			resources.ApplyResources(this.Btn7, "Btn7");
			this.Btn7.Name = "Btn7";
			this.Btn7.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.Btn8, "Btn8");
			this.Btn8.Name = "Btn8";
			this.Btn8.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.Btn9, "Btn9");
			this.Btn9.Name = "Btn9";
			this.Btn9.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.BtnA, "BtnA");
			this.BtnA.Name = "BtnA";
			this.BtnA.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.BtnB, "BtnB");
			this.BtnB.Name = "BtnB";
			this.BtnB.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.BtnC, "BtnC");
			this.BtnC.Name = "BtnC";
			this.BtnC.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.BtnBack, "BtnBack");
			this.BtnBack.Name = "BtnBack";
			this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
			resources.ApplyResources(this.Btn4, "Btn4");
			this.Btn4.Name = "Btn4";
			this.Btn4.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.Btn5, "Btn5");
			this.Btn5.Name = "Btn5";
			this.Btn5.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.Btn6, "Btn6");
			this.Btn6.Name = "Btn6";
			this.Btn6.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.BtnD, "BtnD");
			this.BtnD.Name = "BtnD";
			this.BtnD.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.BtnE, "BtnE");
			this.BtnE.Name = "BtnE";
			this.BtnE.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.BtnF, "BtnF");
			this.BtnF.Name = "BtnF";
			this.BtnF.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.BtnClr, "BtnClr");
			this.BtnClr.Name = "BtnClr";
			this.BtnClr.Click += new System.EventHandler(this.BtnClr_Click);
			resources.ApplyResources(this.Btn1, "Btn1");
			this.Btn1.Name = "Btn1";
			this.Btn1.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.Btn2, "Btn2");
			this.Btn2.Name = "Btn2";
			this.Btn2.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.Btn3, "Btn3");
			this.Btn3.Name = "Btn3";
			this.Btn3.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.Btn0, "Btn0");
			this.Btn0.Name = "Btn0";
			this.Btn0.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.BtnSep, "BtnSep");
			this.BtnSep.Name = "BtnSep";
			this.BtnSep.Click += new System.EventHandler(this.BtnKey_Click);
			resources.ApplyResources(this.BtnEnt, "BtnEnt");
			this.BtnEnt.Name = "BtnEnt";
			this.BtnEnt.Click += new System.EventHandler(this.BtnEnt_Click);
			// 
			// DeviceControl
			// 
			this.Controls.Add(this.BtnEnt);
			this.Controls.Add(this.BtnSep);
			this.Controls.Add(this.Btn0);
			this.Controls.Add(this.Btn3);
			this.Controls.Add(this.Btn2);
			this.Controls.Add(this.Btn1);
			this.Controls.Add(this.BtnClr);
			this.Controls.Add(this.BtnF);
			this.Controls.Add(this.BtnE);
			this.Controls.Add(this.BtnD);
			this.Controls.Add(this.Btn6);
			this.Controls.Add(this.Btn5);
			this.Controls.Add(this.Btn4);
			this.Controls.Add(this.BtnBack);
			this.Controls.Add(this.BtnC);
			this.Controls.Add(this.BtnB);
			this.Controls.Add(this.BtnA);
			this.Controls.Add(this.Btn9);
			this.Controls.Add(this.Btn8);
			this.Controls.Add(this.Btn7);
			this.Controls.Add(this.EditAddress);
			this.Controls.Add(this.ComboDeviceType);
			resources.ApplyResources(this, "$this");
			this.Name = "DeviceControl";
			this.Load += new System.EventHandler(this.DeviceControl_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The host sets the group (and so calls this) after the driver APIs: the type list of the
		/// group and model is built, then the stored address is shown.
		/// </summary>
		public override void ControlInitialize()
		{
			// Without driver APIs the override receives model 0 and a null address.
			ushort usModel = 0;
			string strAddress = null;
			if(m_api != null){
				usModel = Convert.ToUInt16(m_api["dev,model"]);
				strAddress = (string)m_api["dev,address"];
			}
			ControlInitialize(Group, usModel, strAddress);
			UpdateData(false);
		}

		/// <summary>
		/// デバイスタイプの初期化（オーバーライド用）: fills ComboDeviceType and m_Tbl for a group.
		/// </summary>
		public virtual void ControlInitialize(string strGroup, ushort usModel, string strAddress){}

		/// <summary>
		/// 区切りキーの設定: the separator key shows strSep and types it; null hides the key.
		/// </summary>
		public void SetSeparator(string strSep)
		{
			if(strSep == null || strSep.Length == 0){
				BtnSep.Hide();
				return;
			}
			BtnSep.Text = strSep;
			BtnSep.Show();
		}

		/// <summary>
		/// "dev,address" ⇔ type list and address box. The address is stored in the driver's own
		/// form (StringToDeviceItem then DeviceItemToString); a missing or unknown address is
		/// replaced by the group's default address.
		/// </summary>
		public override uint DoDataExchange(bool bSave)
		{
			// Nothing to exchange until ControlInitialize has filled the table.
			if(m_Tbl == null || m_Tbl.Count == 0) return uint.MaxValue;

			try
			{
				ushort usModel = Convert.ToUInt16(m_api["dev,model"]);
				// Only the bit group parses in bit mode; the system and word groups pass false.
				bool bBit = (Group == "guibitdevice");
				byte[] item = null;
				string strAddress;

				if(bSave){
					if(ComboDeviceType.SelectedIndex == -1 || EditAddress.Text.Length <= 0) return uint.MaxValue;
					// For example, type "D" and text "100" give "D100".
					strAddress = ComboDeviceType.Text + EditAddress.Text;
					// The address is parsed and then printed back, so the stored text is the
					// driver's normalised form. It is rejected if it is too long, fails either
					// conversion, or is not a system item on the system page.
					if(strAddress.Length > 32 ||
						m_api.StringToDeviceItem(usModel, strAddress, out item, bBit) != 0 ||
						m_api.DeviceItemToString(usModel, item, out strAddress, bBit) != 0 ||
						(Group == "guidsystemdevice" && !m_api.IsSystemDeviceItem(item))){
						EditAddress.SelectAll();
						EditAddress.Focus();
						return uint.MaxValue;
					}
					m_api["dev,address"] = strAddress;
					return 0;
				}

				strAddress = (string)m_api["dev,address"];
				// Load path: the stored address must parse, and on the system page it must be a
				// system item, before it is split into a type and a number.
				if(strAddress != null &&
					m_api.StringToDeviceItem(usModel, strAddress, out item, bBit) == 0 &&
					(Group != "guidsystemdevice" || m_api.IsSystemDeviceItem(item))){
					m_api.DeviceItemToString(usModel, item, out strAddress, bBit);
					// Bytes 2 and 3 of a device item hold its type code, low byte first.
					string strType = (string)m_Tbl[(int)(item[2] | (item[3] << 8))];
					// The table's type name must prefix the printed address: "D100" with type "D"
					// shows "D" and "100".
					if(strType != null && strType != "" && strAddress.StartsWith(strType)){
						ComboDeviceType.Text = strType;
						EditAddress.Text = strAddress.Substring(strType.Length);
						return 0;
					}
				}

				// 0: system device, 1: bit, 2: word
				byte ucType = (byte)((Group == "guidsystemdevice") ? 0 : (bBit ? 1 : 2));
				// Fallback: the group's default address is stored and the exchange retried. The
				// inequality test stops the recursion once that default is already stored, so a
				// default that cannot be split ends in failure instead of looping.
				if(m_api.GetDefaultAddress(usModel, ucType, out item) == 0 &&
					m_api.DeviceItemToString(usModel, item, out strAddress, bBit) == 0 &&
					strAddress != (string)m_api["dev,address"]){
					m_api["dev,address"] = strAddress;
					return DoDataExchange(bSave);
				}
			}
			catch
			{
			}
			// Any exception or unmatched case lands here, and uint.MaxValue means failure while 0
			// means success.
			return uint.MaxValue;
		}

		private void DeviceControl_Load(object sender, System.EventArgs e)
		{
			// The address box starts focused with its text selected, so the first key typed
			// replaces it.
			EditAddress.Select();
			EditAddress.SelectAll();
		}

		/// <summary>
		/// Enterキー: stores the address and closes the page.
		/// </summary>
		private void BtnEnt_Click(object sender, System.EventArgs e)
		{
			if(ComboDeviceType.SelectedIndex == -1){
				ComboDeviceType.Focus();
				return;
			}
			// Empty text is refused before the exchange; on any failure the text is reselected for
			// retyping.
			if(EditAddress.Text.Length > 0 && UpdateData(true) == 0){
				PerformClosed(this, new System.EventArgs());
			}else{
				EditAddress.SelectAll();
				EditAddress.Focus();
			}
		}

		/// <summary>
		/// 0～9, A～F and the separator key type their own text.
		/// </summary>
		private void BtnKey_Click(object sender, System.EventArgs e)
		{
			// The button's own Text is inserted, so the separator key inserts whatever
			// SetSeparator gave it.
			AddAddressString(((Button)sender).Text);
		}

		/// <summary>
		/// デバイスアドレス1文字削除
		/// </summary>
		private void BtnBack_Click(object sender, System.EventArgs e)
		{
			int sel_start = EditAddress.SelectionStart;
			int sel_len = EditAddress.SelectionLength;
			// With the caret at the start and nothing selected there is nothing to delete.
			if(sel_len == 0 && sel_start == 0){
				EditAddress.Focus();
				return;
			}
			// Without a selection, the character before the caret is removed: "100" with the caret
			// at 3 becomes "10" with the caret at 2.
			if(sel_len <= 0){
				sel_len = 1;
				sel_start--;
			}
			EditAddress.Text = EditAddress.Text.Remove(sel_start, sel_len);
			EditAddress.Select(sel_start, 0);
			EditAddress.Focus();
		}

		/// <summary>
		/// クリア
		/// </summary>
		private void BtnClr_Click(object sender, System.EventArgs e)
		{
			EditAddress.Text = "";
			EditAddress.Focus();
		}

		/// <summary>
		/// デバイスアドレス文字列の追加: replaces the selection, the caret moves past the text.
		/// </summary>
		private void AddAddressString(string strAdd)
		{
			int sel_start = EditAddress.SelectionStart;
			string strText = EditAddress.Text;
			// Example: "1234" with "23" selected (start 1, length 2) and key "A" gives "1A4", with
			// the caret at 2.
			if(EditAddress.SelectionLength > 0){
				strText = strText.Remove(sel_start, EditAddress.SelectionLength);
			}
			EditAddress.Text = strText.Insert(sel_start, strAdd);
			EditAddress.Select(sel_start + strAdd.Length, 0);
			EditAddress.Focus();
		}
	}
}
