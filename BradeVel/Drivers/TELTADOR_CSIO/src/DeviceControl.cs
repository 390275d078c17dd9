/*
 * Fills the device-type combo box of a device-editing control and records in a Hashtable which
 * prefix string each numeric code maps to, choosing both by group name and model number. The
 * constructor creates the empty table after the designer setup, and ControlInitialize then fills
 * it. Nothing in this class clears the combo or the table, so a second ControlInitialize call adds
 * combo items again, while table entries are only overwritten by key. System, bit and word device
 * groups are handled, each with models 0 to 3; any other group or model leaves the combo and the
 * table untouched.
 */
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BradeVel.Drivers.TELTADOR_CSIO
{
	/// <summary>
	/// DeviceControl の概要の説明です。
	/// </summary>
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DeviceControl()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			// The table starts empty here and is filled only by ControlInitialize, so each
			// instance holds just the mapping for the group and model it was initialised with.
			m_Tbl = new Hashtable();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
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
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
			// 
			// DeviceControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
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
		#endregion

		/// <summary>
		/// Gets the combo by name through the base class, then branches on strGroup and usModel.
		/// Several codes can share one string: for system-device model 0, codes 0x00, 0x01 and 0x03
		/// all map to "R", while "R" is added to the combo only once.
		/// </summary>
		public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			ComboBox comboDeviceType = (ComboBox)ControlGet("ComboDeviceType");

			switch (strGroup) {
			case "guidsystemdevice":
				// System and word devices hide the separator button; the bit-device branch calls
				// SetSeparator instead.
				ControlShow("BtnSep", false);
				if (usModel == 0) {
					comboDeviceType.Items.Add("R");
					{
						m_Tbl[0x00] = "R";
						m_Tbl[0x01] = "R";
						m_Tbl[0x03] = "R";
					}

				} else if (usModel == 1) {
					comboDeviceType.Items.Add("R");
					{
						m_Tbl[0x00] = "R";
					}

				} else if (usModel == 2) {
					comboDeviceType.Items.Add("V");
					{
						m_Tbl[0x00] = "V";
						m_Tbl[0x01] = "V";
						m_Tbl[0x03] = "V";
					}

				} else if (usModel == 3) {
					comboDeviceType.Items.Add("V");
					{
						m_Tbl[0x00] = "V";
					}

				}
				break;
			case "guibitdevice":
				// Bit devices are the only group here that sets a separator rather than hiding
				// BtnSep.
				SetSeparator(".");
				if (usModel == 0) {
					// Each combo item is followed by its table entry, so the order the user sees
					// is I, Q, GI, GQ, M, SP, T, C, S, R. The nested braces are plain blocks and
					// have no effect on flow.
					comboDeviceType.Items.Add("I");
					{
						m_Tbl[0x80] = "I";
						comboDeviceType.Items.Add("Q");
					}
						m_Tbl[0x81] = "Q";
						comboDeviceType.Items.Add("GI");
					{
						m_Tbl[0x82] = "GI";
						comboDeviceType.Items.Add("GQ");
					}
						m_Tbl[0x83] = "GQ";
						comboDeviceType.Items.Add("M");
					{
						m_Tbl[0x84] = "M";
						comboDeviceType.Items.Add("SP");
					}
						m_Tbl[0x85] = "SP";
						comboDeviceType.Items.Add("T");
					{
						m_Tbl[0xE0] = "T";
						comboDeviceType.Items.Add("C");
					}
						m_Tbl[0xE1] = "C";
						comboDeviceType.Items.Add("S");

						m_Tbl[0x04] = "S";
						comboDeviceType.Items.Add("R");
					{
						// All four of these codes resolve to the single "R" entry.
						m_Tbl[0x00] = "R";
						m_Tbl[0x01] = "R";
						m_Tbl[0x02] = "R";
						m_Tbl[0x03] = "R";
					}

				} else if (usModel == 1) {
					// Model 1 offers "..." first and "R" second, and model 3 follows the same
					// layout with "V".
					comboDeviceType.Items.Add("...");
					{
						m_Tbl[0x80] = "...";
						comboDeviceType.Items.Add("R");
					}
						m_Tbl[0x00] = "R";

				} else if (usModel == 2) {
					// Uses model 0's layout and codes with different strings: X, Y, GX, GY, C, SP,
					// T, CT, S, then V for codes 0x00 to 0x03.
					comboDeviceType.Items.Add("X");
					{
						m_Tbl[0x80] = "X";
						comboDeviceType.Items.Add("Y");
						m_Tbl[0x81] = "Y";
						comboDeviceType.Items.Add("GX");
						m_Tbl[0x82] = "GX";
						comboDeviceType.Items.Add("GY");
						m_Tbl[0x83] = "GY";
						comboDeviceType.Items.Add("C");
						m_Tbl[0x84] = "C";
						comboDeviceType.Items.Add("SP");
						m_Tbl[0x85] = "SP";
						comboDeviceType.Items.Add("T");
						m_Tbl[0xE0] = "T";
						comboDeviceType.Items.Add("CT");
						m_Tbl[0xE1] = "CT";
						comboDeviceType.Items.Add("S");

						m_Tbl[0x04] = "S";
						comboDeviceType.Items.Add("V");
					}
					{
						m_Tbl[0x00] = "V";
						m_Tbl[0x01] = "V";
						m_Tbl[0x02] = "V";
						m_Tbl[0x03] = "V";
					}

				} else if (usModel == 3) {
					comboDeviceType.Items.Add("...");
					{
						m_Tbl[0x80] = "...";
						comboDeviceType.Items.Add("V");
					}
						m_Tbl[0x00] = "V";
				}
				break;
			case "guiworddevice":
				{ ControlShow("BtnSep", false);
					if (usModel == 0) {
						// Word devices show one combo entry but map every code of the group to it.
						// Models 0 and 2 map fifteen codes, and models 1 and 3 map three codes:
						// 0x80, 0x60 and 0x00.
						comboDeviceType.Items.Add("R");
						{
							m_Tbl[0x80] = "R";
							m_Tbl[0x81] = "R";
							m_Tbl[0x82] = "R";
							m_Tbl[0x83] = "R";
							m_Tbl[0x84] = "R";
							m_Tbl[0x85] = "R";
							m_Tbl[0xE0] = "R";
							m_Tbl[0xE1] = "R";
							m_Tbl[0x04] = "R";
							m_Tbl[0x60] = "R";
							m_Tbl[0x61] = "R";
							m_Tbl[0x00] = "R";
							m_Tbl[0x01] = "R";
							m_Tbl[0x02] = "R";
							m_Tbl[0x03] = "R";
						}

					} else if (usModel == 1) {
						comboDeviceType.Items.Add("R");
						{
							m_Tbl[0x80] = "R";
							m_Tbl[0x60] = "R";
							m_Tbl[0x00] = "R";
						}

					} else if (usModel == 2) {
						comboDeviceType.Items.Add("V");
						{
							m_Tbl[0x80] = "V";
							m_Tbl[0x81] = "V";
							m_Tbl[0x82] = "V";
							m_Tbl[0x83] = "V";
							m_Tbl[0x84] = "V";
							m_Tbl[0x85] = "V";
							m_Tbl[0xE0] = "V";
							m_Tbl[0xE1] = "V";
							m_Tbl[0x04] = "V";
							m_Tbl[0x60] = "V";
							m_Tbl[0x61] = "V";
							m_Tbl[0x00] = "V";
							m_Tbl[0x01] = "V";
							m_Tbl[0x02] = "V";
							m_Tbl[0x03] = "V";
						}

					} else if (usModel == 3) {
						comboDeviceType.Items.Add("V");
						{
							m_Tbl[0x80] = "V";
							m_Tbl[0x60] = "V";
							m_Tbl[0x00] = "V";
						}
					}
				}
				break;
			}
		}
	}
}
