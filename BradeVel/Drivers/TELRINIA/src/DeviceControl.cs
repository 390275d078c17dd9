/*
 * Supplies the address-entry panel for this driver's device groups: the M, D and system-D groups
 * each get a single device-type entry, and the panel checks and normalizes addresses as they move
 * between the panel and the stored "dev,address" property. ControlInitialize must run before
 * DoDataExchange, because it fills m_Tbl, and an empty table makes every exchange fail. Saving
 * accepts text only if it converts to binary and back. Loading shows the stored address when its
 * type code is in m_Tbl and otherwise stores a default address.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.TELRINIA
{
	// ＧＵＩ
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		// ------------------------------------------------------------
		//!< 変数宣言
		// ------------------------------------------------------------
		private System.ComponentModel.IContainer components = null;
		// ------------------------------------------------------------
		//!<　コンストラクタ
		//!<　ドライバ特殊部分
		// ------------------------------------------------------------
		public DeviceControl()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
			// m_Tbl maps a numeric device-type code to its combo-box text; a Hashtable lookup of a
			// missing code yields null, which the load path checks.
			m_Tbl = new System.Collections.Hashtable();
		}
		// ------------------------------------------------------------
		//!< クリーンアップ
		// ------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, but the base class is
			// always disposed.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// ------------------------------------------------------------
		//!< 初期化
		// ------------------------------------------------------------
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DeviceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}

		// ------------------------------------------------------------
		//!< ダイアログ初期化
		// ------------------------------------------------------------
		public override void ControlInitialize(string strGroup, ushort usModel, string strAddress) 
		{
			//========================================================================
			//【ＧＵＩ情報】			
			ComboBox cb = (ComboBox)ControlGet("ComboDeviceType");

			// Group strings outside these three cases add nothing, leaving m_Tbl empty so that
			// DoDataExchange later returns ~0u.
			switch( strGroup )
			{
			case "guidsystemdevice":				// Ｄ（システム）
			case "guibitdevice":					// Ｍ
			case "guiworddevice":					// Ｄ
				cb.Items.Add("..."); 
			    // Key 0 is the type code the load path compares with bytes 2 and 3 of the
			    // converted address.
			    m_Tbl[ 0 ] = "...";
				break;
			}
			// With only one entry listed, the user cannot change the device type.
			cb.Enabled = false;
		}

		// ------------------------------------------------------------
		//!< データの交換
		//!<　GUI→プロパティ、プロパティ→GUI
		// ------------------------------------------------------------
		public override uint DoDataExchange( bool bSave )
		{
			TextBox tbxAddr   = (TextBox)ControlGet( "EditAddress" );
			ComboBox cmbItem = (ComboBox)ControlGet( "ComboDeviceType" );
			// An empty table means ControlInitialize added no type for this group, so both save
			// and load fail with ~0u.
			if (m_Tbl.Count == 0)
			{
				//テーブルが空なら返ります
				return ~0u;
			}
			// Any exception in either direction, such as a failed cast or conversion, is turned
			// into the ~0u failure code.
			try
			{
				object modelObj = m_api["dev,model"];
				ushort modelInt = Convert.ToUInt16(modelObj);
				if(bSave)
				{
					//-------------------------------------------------------
					// Save
					//-------------------------------------------------------
					if ( cmbItem.SelectedIndex == -1 || tbxAddr.Text.Length <= 0)
					{
						// 選択されていないなら or  デバイス番地入力なしの場合
						return ~0u;
					}

					// The text must stay within 32 characters and survive a string to binary to
					// string round trip; the stored value is the round-tripped, normalized form.
					string strName = tbxAddr.Text;
					bool IsBit = false;
					if (Group == "guibitdevice")
						IsBit = true;
					byte[] addrData = null;

					// 文字列⇒バイナリデータ
					// バイナリデータ⇒文字列(正規化)
					if ( strName.Length <= 32 && 
						m_api.StringToDeviceItem(modelInt, strName, out addrData, IsBit) == 0 && 
						m_api.DeviceItemToString(modelInt, addrData, out strName, IsBit) == 0 )
					{
						m_api["dev,address"] = strName;
						return 0;
					}
					// テキストを選択状態に戻す
					// フォーカスを戻す
					tbxAddr.SelectAll();
					// Returning the focus lets the user correct the rejected text; control then
					// falls through to the final 0xFFFFFFFF return.
					tbxAddr.Focus();
				}
				else
				{
					//-------------------------------------------------------
					// Load
					//-------------------------------------------------------
					//デバイス名の逆変換
					string strName = (String)m_api["dev,address"];
					// 文字列⇒バイナリデータ
					// バイナリデータ⇒文字列名(逆変換)

					bool IsBit = false;
					if (Group == "guibitdevice")
						IsBit = true;
					byte[] addrData = null;
					if (m_api.StringToDeviceItem(modelInt, strName, out addrData, IsBit) == 0)
					{
						m_api.DeviceItemToString(modelInt, addrData, out strName, IsBit);
						// Bytes 2 and 3 form a little-endian type code, e.g. 0x00, 0x00 gives 0,
						// which selects m_Tbl[0].
						ushort usTemp = (ushort)addrData[2];
						usTemp |= (ushort)(addrData[3] << 8);
						
						string strIndex = (string)m_Tbl[(int)usTemp];
						if (strIndex != null && strIndex != "")
						{
							cmbItem.Text = strIndex;
							tbxAddr.Text = strName;
							return 0;
						}
					}
					// The default-address place code is 1 for the bit group and 2 for the word and
					// system groups.
					byte byPlace;
					if (Group == "guibitdevice")
						byPlace = 1;
					else
						byPlace = 2;
					m_api.GetDefaultAddress(modelInt, byPlace, out addrData);
					m_api.DeviceItemToString(modelInt, addrData, out strName, IsBit);
					// The normalized default replaces the stored address before the base exchange
					// runs.
					m_api["dev,address"] = strName;
					return base.DoDataExchange(bSave);
				}
			}
			catch
			{
				return ~0u;
			}

			return 0xFFFFFFFF;
		}
	}
}
