/*
 * Sets up the device-address editor for one device group and model by filling ComboDeviceType with
 * the type names the user can pick, and by writing two tables keyed by the same numeric code:
 * m_Tbl holds the type name and m_Tbl2 holds a sub-element suffix, empty when there is none. The
 * Group string chooses the branch and Model chooses the type set inside it. Each branch ends by
 * setting the sub-element delimiter label and whether ComboSubElementNum is enabled. Entries are
 * only added here and nothing is removed.
 */
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.ROC_ETIP
{
	public partial class DeviceControl : DriverControl
	{
		#region Private
		/// <summary>
		/// strAddress is not read in this method. The combo and tables are filled only from Group
		/// and Model. If Group matches none of the three strings, only the hex buttons are hidden
		/// and the combo gets no items.
		/// </summary>
		private void ControlInitialize(string strAddress)
		{
			// Runs before the Group switch, so the hex buttons are hidden for every group,
			// including unmatched ones.
			this.ShowHexButtons(false);
			switch(Group)
			{
				// System devices get a single type, chosen by Model, and no sub-element selection.
				case "guidsystemdevice":
				{
					switch(Model)
					{
						// Model 2 uses the same code for INT, 0x10, as the Model 2 bit and word
						// sets below.
						case 2:
						{
							ComboDeviceType.Items.Add("INT");
							m_Tbl[0x10] = "INT";
							m_Tbl2[0x10] = "";
							break;
						}
						// Unlike the bit and word groups, this switch has a default, so any Model
						// other than 2 still gets one type, N, under code 0.
						default:
						{
							ComboDeviceType.Items.Add("N");
							m_Tbl[0] = "N";
							m_Tbl2[0] = "";
							break;
						}
					}
					// With the sub-element combo disabled, the label only shows the "." separator.
					lbSubElementDelimiter.Text = ".";
					ComboSubElementNum.Enabled = false;
					break;
				}
				// Bit devices are the only group that enables sub-element selection and uses "/"
				// as the delimiter. The Model switch has no default, so for a Model outside 0 to 3
				// the combo stays empty but the delimiter is still set.
				case "guibitdevice":
				{
					switch(Model)
					{
						// The combo lists each type letter once. The tables can hold several codes
						// for one letter, each with its own suffix.
						case 0:
						{
							ComboDeviceType.Items.Add("I");
							ComboDeviceType.Items.Add("O");
							ComboDeviceType.Items.Add("B");
							ComboDeviceType.Items.Add("S");
							ComboDeviceType.Items.Add("T");
							ComboDeviceType.Items.Add("C");
							ComboDeviceType.Items.Add("R");
							ComboDeviceType.Items.Add("N");
							ComboDeviceType.Items.Add("A");
							// Codes 0x80 to 0x83 carry I, O, B and S with no suffix. The same four
							// codes appear in every letter-based model of both the bit and word
							// groups.
							m_Tbl[0x80] = "I"; m_Tbl2[0x80] = "";
							m_Tbl[0x81] = "O"; m_Tbl2[0x81] = "";
							m_Tbl[0x82] = "B"; m_Tbl2[0x82] = "";
							m_Tbl[0x83] = "S"; m_Tbl2[0x83] = "";
							// T, C and R each cover a run of codes, 0xE0 to 0xE2, 0xE3 to 0xE8 and
							// 0xF0 to 0xF7. Only m_Tbl2 tells them apart, so looking up 0xE4 gives
							// "C" with suffix "CD".
							m_Tbl[0xE0] = "T"; m_Tbl2[0xE0] = "EN";
							m_Tbl[0xE1] = "T"; m_Tbl2[0xE1] = "TT";
							m_Tbl[0xE2] = "T"; m_Tbl2[0xE2] = "DN";
							m_Tbl[0xE3] = "C"; m_Tbl2[0xE3] = "CU";
							m_Tbl[0xE4] = "C"; m_Tbl2[0xE4] = "CD";
							m_Tbl[0xE5] = "C"; m_Tbl2[0xE5] = "DN";
							m_Tbl[0xE6] = "C"; m_Tbl2[0xE6] = "OV";
							m_Tbl[0xE7] = "C"; m_Tbl2[0xE7] = "UN";
							m_Tbl[0xE8] = "C"; m_Tbl2[0xE8] = "UA";
							m_Tbl[0xF0] = "R"; m_Tbl2[0xF0] = "EN";
							m_Tbl[0xF1] = "R"; m_Tbl2[0xF1] = "EU";
							m_Tbl[0xF2] = "R"; m_Tbl2[0xF2] = "DN";
							m_Tbl[0xF3] = "R"; m_Tbl2[0xF3] = "EM";
							m_Tbl[0xF4] = "R"; m_Tbl2[0xF4] = "ER";
							m_Tbl[0xF5] = "R"; m_Tbl2[0xF5] = "UL";
							m_Tbl[0xF6] = "R"; m_Tbl2[0xF6] = "IN";
							m_Tbl[0xF7] = "R"; m_Tbl2[0xF7] = "FD";
							m_Tbl[0] = "N"; m_Tbl2[0] = "";
							m_Tbl[3] = "A"; m_Tbl2[3] = "";
							break;
						}
						// Model 1 is Model 0 plus the type D.
						case 1:
						{
							ComboDeviceType.Items.Add("I");
							ComboDeviceType.Items.Add("O");
							ComboDeviceType.Items.Add("B");
							ComboDeviceType.Items.Add("S");
							ComboDeviceType.Items.Add("T");
							ComboDeviceType.Items.Add("C");
							ComboDeviceType.Items.Add("R");
							ComboDeviceType.Items.Add("N");
							ComboDeviceType.Items.Add("A");
							ComboDeviceType.Items.Add("D");
							m_Tbl[0x80] = "I"; m_Tbl2[0x80] = "";
							m_Tbl[0x81] = "O"; m_Tbl2[0x81] = "";
							m_Tbl[0x82] = "B"; m_Tbl2[0x82] = "";
							m_Tbl[0x83] = "S"; m_Tbl2[0x83] = "";
							m_Tbl[0xE0] = "T"; m_Tbl2[0xE0] = "EN";
							m_Tbl[0xE1] = "T"; m_Tbl2[0xE1] = "TT";
							m_Tbl[0xE2] = "T"; m_Tbl2[0xE2] = "DN";
							m_Tbl[0xE3] = "C"; m_Tbl2[0xE3] = "CU";
							m_Tbl[0xE4] = "C"; m_Tbl2[0xE4] = "CD";
							m_Tbl[0xE5] = "C"; m_Tbl2[0xE5] = "DN";
							m_Tbl[0xE6] = "C"; m_Tbl2[0xE6] = "OV";
							m_Tbl[0xE7] = "C"; m_Tbl2[0xE7] = "UN";
							m_Tbl[0xE8] = "C"; m_Tbl2[0xE8] = "UA";
							m_Tbl[0xF0] = "R"; m_Tbl2[0xF0] = "EN";
							m_Tbl[0xF1] = "R"; m_Tbl2[0xF1] = "EU";
							m_Tbl[0xF2] = "R"; m_Tbl2[0xF2] = "DN";
							m_Tbl[0xF3] = "R"; m_Tbl2[0xF3] = "EM";
							m_Tbl[0xF4] = "R"; m_Tbl2[0xF4] = "ER";
							m_Tbl[0xF5] = "R"; m_Tbl2[0xF5] = "UL";
							m_Tbl[0xF6] = "R"; m_Tbl2[0xF6] = "IN";
							m_Tbl[0xF7] = "R"; m_Tbl2[0xF7] = "FD";
							m_Tbl[0] = "N"; m_Tbl2[0] = "";
							m_Tbl[3] = "A"; m_Tbl2[3] = "";
							// D takes code 4, between A at 3 and L at 5 in Model 3.
							m_Tbl[4] = "D"; m_Tbl2[4] = "";
							break;
						}
						// Model 2 uses type names instead of single letters and a separate code
						// range, with no suffixes.
						case 2:
						{
							this.ComboDeviceType.Items.Add("BOOL");
							this.ComboDeviceType.Items.Add("INT");
							this.ComboDeviceType.Items.Add("DINT");
							this.ComboDeviceType.Items.Add("SINT");
							// BOOL is at 0x90 and the numeric types are at 0x10 and upward. This
							// bit set has no REAL at 0x11, unlike the word set.
							m_Tbl[0x90] = "BOOL"; m_Tbl2[0x90] = "";
							m_Tbl[0x10] = "INT"; m_Tbl2[0x10] = "";
							m_Tbl[0x12] = "DINT"; m_Tbl2[0x12] = "";
							m_Tbl[0x13] = "SINT"; m_Tbl2[0x13] = "";
							break;
						}
						// Model 3 matches Model 0 except that L replaces A. A at code 3 is not
						// stored, so a lookup of 3 finds no entry from this branch.
						case 3:
						{
							ComboDeviceType.Items.Add("I");
							ComboDeviceType.Items.Add("O");
							ComboDeviceType.Items.Add("B");
							ComboDeviceType.Items.Add("S");
							ComboDeviceType.Items.Add("T");
							ComboDeviceType.Items.Add("C");
							ComboDeviceType.Items.Add("R");
							ComboDeviceType.Items.Add("N");
							ComboDeviceType.Items.Add("L");
							m_Tbl[0x80] = "I"; m_Tbl2[0x80] = "";
							m_Tbl[0x81] = "O"; m_Tbl2[0x81] = "";
							m_Tbl[0x82] = "B"; m_Tbl2[0x82] = "";
							m_Tbl[0x83] = "S"; m_Tbl2[0x83] = "";
							m_Tbl[0xE0] = "T"; m_Tbl2[0xE0] = "EN";
							m_Tbl[0xE1] = "T"; m_Tbl2[0xE1] = "TT";
							m_Tbl[0xE2] = "T"; m_Tbl2[0xE2] = "DN";
							m_Tbl[0xE3] = "C"; m_Tbl2[0xE3] = "CU";
							m_Tbl[0xE4] = "C"; m_Tbl2[0xE4] = "CD";
							m_Tbl[0xE5] = "C"; m_Tbl2[0xE5] = "DN";
							m_Tbl[0xE6] = "C"; m_Tbl2[0xE6] = "OV";
							m_Tbl[0xE7] = "C"; m_Tbl2[0xE7] = "UN";
							m_Tbl[0xE8] = "C"; m_Tbl2[0xE8] = "UA";
							m_Tbl[0xF0] = "R"; m_Tbl2[0xF0] = "EN";
							m_Tbl[0xF1] = "R"; m_Tbl2[0xF1] = "EU";
							m_Tbl[0xF2] = "R"; m_Tbl2[0xF2] = "DN";
							m_Tbl[0xF3] = "R"; m_Tbl2[0xF3] = "EM";
							m_Tbl[0xF4] = "R"; m_Tbl2[0xF4] = "ER";
							m_Tbl[0xF5] = "R"; m_Tbl2[0xF5] = "UL";
							m_Tbl[0xF6] = "R"; m_Tbl2[0xF6] = "IN";
							m_Tbl[0xF7] = "R"; m_Tbl2[0xF7] = "FD";
							m_Tbl[0] = "N"; m_Tbl2[0] = "";
							// L is stored at code 5, so the low codes used here are 0 and 5.
							m_Tbl[5] = "L"; m_Tbl2[5] = "";
							break;
						}
					}
					// These two settings apply to every Model in the bit group.
					lbSubElementDelimiter.Text = "/";
					ComboSubElementNum.Enabled = true;
					break;
				}
				// Word devices reuse the letter scheme, with F and ST added at codes 1 and 2.
				// Timer, counter and R types map to single word codes instead of bit runs.
				case "guiworddevice":
				{
					switch(Model)
					{
						// The combo order below sets the order the user sees, independent of the
						// code values.
						case 0:
						{
							ComboDeviceType.Items.Add("I");
							ComboDeviceType.Items.Add("O");
							ComboDeviceType.Items.Add("B");
							ComboDeviceType.Items.Add("S");
							ComboDeviceType.Items.Add("T");
							ComboDeviceType.Items.Add("C");
							ComboDeviceType.Items.Add("R");
							ComboDeviceType.Items.Add("N");
							ComboDeviceType.Items.Add("F");
							ComboDeviceType.Items.Add("ST");
							ComboDeviceType.Items.Add("A");
							m_Tbl[0x80] = "I"; m_Tbl2[0x80] = "";
							m_Tbl[0x81] = "O"; m_Tbl2[0x81] = "";
							m_Tbl[0x82] = "B"; m_Tbl2[0x82] = "";
							m_Tbl[0x83] = "S"; m_Tbl2[0x83] = "";
							// T, C and R each get two codes with suffixes PRE and ACC, or LEN and
							// POS for R. For example, 0x63 gives "C" with suffix "ACC".
							m_Tbl[0x60] = "T"; m_Tbl2[0x60] = "PRE";
							m_Tbl[0x61] = "T"; m_Tbl2[0x61] = "ACC";
							m_Tbl[0x62] = "C"; m_Tbl2[0x62] = "PRE";
							m_Tbl[0x63] = "C"; m_Tbl2[0x63] = "ACC";
							m_Tbl[0x64] = "R"; m_Tbl2[0x64] = "LEN";
							m_Tbl[0x65] = "R"; m_Tbl2[0x65] = "POS";
							m_Tbl[0] = "N"; m_Tbl2[0] = "";
							m_Tbl[1] = "F"; m_Tbl2[1] = "";
							m_Tbl[2] = "ST"; m_Tbl2[2] = "";
							m_Tbl[3] = "A"; m_Tbl2[3] = "";
							break;
						}
						// As with bits, Model 1 adds D at code 4 to the Model 0 set.
						case 1:
						{
							ComboDeviceType.Items.Add("I");
							ComboDeviceType.Items.Add("O");
							ComboDeviceType.Items.Add("B");
							ComboDeviceType.Items.Add("S");
							ComboDeviceType.Items.Add("T");
							ComboDeviceType.Items.Add("C");
							ComboDeviceType.Items.Add("R");
							ComboDeviceType.Items.Add("N");
							ComboDeviceType.Items.Add("F");
							ComboDeviceType.Items.Add("ST");
							ComboDeviceType.Items.Add("A");
							ComboDeviceType.Items.Add("D");
							m_Tbl[0x80] = "I"; m_Tbl2[0x80] = "";
							m_Tbl[0x81] = "O"; m_Tbl2[0x81] = "";
							m_Tbl[0x82] = "B"; m_Tbl2[0x82] = "";
							m_Tbl[0x83] = "S"; m_Tbl2[0x83] = "";
							m_Tbl[0x60] = "T"; m_Tbl2[0x60] = "PRE";
							m_Tbl[0x61] = "T"; m_Tbl2[0x61] = "ACC";
							m_Tbl[0x62] = "C"; m_Tbl2[0x62] = "PRE";
							m_Tbl[0x63] = "C"; m_Tbl2[0x63] = "ACC";
							m_Tbl[0x64] = "R"; m_Tbl2[0x64] = "LEN";
							m_Tbl[0x65] = "R"; m_Tbl2[0x65] = "POS";
							m_Tbl[0] = "N"; m_Tbl2[0] = "";
							m_Tbl[1] = "F"; m_Tbl2[1] = "";
							m_Tbl[2] = "ST"; m_Tbl2[2] = "";
							m_Tbl[3] = "A"; m_Tbl2[3] = "";
							m_Tbl[4] = "D"; m_Tbl2[4] = "";
							break;
						}
						// This word set is the Model 2 bit set plus REAL.
						case 2:
						{
							ComboDeviceType.Items.Add("BOOL");
							ComboDeviceType.Items.Add("INT");
							ComboDeviceType.Items.Add("REAL");
							ComboDeviceType.Items.Add("DINT");
							ComboDeviceType.Items.Add("SINT");
							m_Tbl[0x90] = "BOOL"; m_Tbl2[0x90] = "";
							m_Tbl[0x10] = "INT"; m_Tbl2[0x10] = "";
							// REAL fills code 0x11 between INT at 0x10 and DINT at 0x12, so the
							// codes 0x10 to 0x13 are contiguous only in this group.
							m_Tbl[0x11] = "REAL"; m_Tbl2[0x11] = "";
							m_Tbl[0x12] = "DINT"; m_Tbl2[0x12] = "";
							m_Tbl[0x13] = "SINT"; m_Tbl2[0x13] = "";
							break;
						}
						// Like bit Model 3, this set replaces A with L at code 5 but keeps A at
						// code 3 in the tables.
						case 3:
						{
							ComboDeviceType.Items.Add("I");
							ComboDeviceType.Items.Add("O");
							ComboDeviceType.Items.Add("B");
							ComboDeviceType.Items.Add("S");
							ComboDeviceType.Items.Add("T");
							ComboDeviceType.Items.Add("C");
							ComboDeviceType.Items.Add("R");
							ComboDeviceType.Items.Add("N");
							ComboDeviceType.Items.Add("F");
							ComboDeviceType.Items.Add("ST");
							ComboDeviceType.Items.Add("L");
							m_Tbl[0x80] = "I"; m_Tbl2[0x80] = "";
							m_Tbl[0x81] = "O"; m_Tbl2[0x81] = "";
							m_Tbl[0x82] = "B"; m_Tbl2[0x82] = "";
							m_Tbl[0x83] = "S"; m_Tbl2[0x83] = "";
							m_Tbl[0x60] = "T"; m_Tbl2[0x60] = "PRE";
							m_Tbl[0x61] = "T"; m_Tbl2[0x61] = "ACC";
							m_Tbl[0x62] = "C"; m_Tbl2[0x62] = "PRE";
							m_Tbl[0x63] = "C"; m_Tbl2[0x63] = "ACC";
							m_Tbl[0x64] = "R"; m_Tbl2[0x64] = "LEN";
							m_Tbl[0x65] = "R"; m_Tbl2[0x65] = "POS";
							m_Tbl[0] = "N"; m_Tbl2[0] = "";
							m_Tbl[1] = "F"; m_Tbl2[1] = "";
							m_Tbl[2] = "ST"; m_Tbl2[2] = "";
							m_Tbl[3] = "A"; m_Tbl2[3] = "";
							m_Tbl[5] = "L"; m_Tbl2[5] = "";
							break;
						}
					}
					// Word devices, like system devices, disable sub-element selection and show
					// "." as the separator.
					lbSubElementDelimiter.Text = ".";
					ComboSubElementNum.Enabled = false;
					break;
				}
			}
		}
		#endregion
	}
}
