/*
 * Base node editor for one station ID kept in m_api. DoDataExchange with bSave true checks the
 * text box. Too many characters, or any character that is not an ASCII letter, digit or
 * underscore, brings up a warning, writes back the last accepted ID and returns UInt32.MaxValue.
 * Otherwise it stores the padded text and shows it unpadded. With bSave false it loads the stored
 * value, cutting it at the first space. strOldSNPID links the two directions as the fallback, and
 * the constructor opens the string table that the warnings read.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace BradeVel.Drivers.GEF_SNPX
{
	/// <summary>
	/// Node editor for the station ID, stored under "[node],SNPID" as exactly seven characters,
	/// padded on the right with spaces.
	/// </summary>
	public class MachineSIOControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Created at the end of the constructor. DoDataExchange reads "SNPIDLimit" from it on
		/// every call, in both directions.
		/// </summary>
		public ResourceManager		m_resxString;
		private System.Windows.Forms.Label lbSNPID;
		private System.Windows.Forms.Button bnDefault;
		private System.Windows.Forms.TextBox tbSNPID;
		/// <summary>
		/// Last accepted ID, put back into the text box when input is rejected.
		/// </summary>
		private string					strOldSNPID = "1";

		public MachineSIOControl() :
			base()
		{
			InitializeComponent();

			Group = "guimachinesio";

			// Records the label text as the title for the same key that DoDataExchange reads and
			// writes.
			m_TitleTbl[string.Format("[node],{0}", "SNPID")] = this.lbSNPID.Text;

			Point p = new Point(this.Size.Width - this.bnDefault.Width, this.Size.Height - this.bnDefault.Height);
			this.bnDefault.Location = p;

			// Resources under this base name are looked up in the executing assembly. A missing
			// table fails only when GetString is first called.
			m_resxString = new System.Resources.ResourceManager("BradeVel.Drivers.GEF_SNPX.String",
												System.Reflection.Assembly.GetExecutingAssembly());
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );

			// Raised after base disposal so listeners learn the editor has closed.
			this.PerformClosed(this, new EventArgs());
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineSIOControl));
			this.lbSNPID = new System.Windows.Forms.Label();
			this.bnDefault = new System.Windows.Forms.Button();
			this.tbSNPID = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lbSNPID
			// 
			this.lbSNPID.AccessibleDescription = resources.GetString("lbSNPID.AccessibleDescription");
			this.lbSNPID.AccessibleName = resources.GetString("lbSNPID.AccessibleName");
			this.lbSNPID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSNPID.Anchor")));
			this.lbSNPID.AutoSize = ((bool)(resources.GetObject("lbSNPID.AutoSize")));
			this.lbSNPID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSNPID.Dock")));
			this.lbSNPID.Enabled = ((bool)(resources.GetObject("lbSNPID.Enabled")));
			this.lbSNPID.Font = ((System.Drawing.Font)(resources.GetObject("lbSNPID.Font")));
			this.lbSNPID.Image = ((System.Drawing.Image)(resources.GetObject("lbSNPID.Image")));
			this.lbSNPID.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSNPID.ImageAlign")));
			this.lbSNPID.ImageIndex = ((int)(resources.GetObject("lbSNPID.ImageIndex")));
			this.lbSNPID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSNPID.ImeMode")));
			this.lbSNPID.Location = ((System.Drawing.Point)(resources.GetObject("lbSNPID.Location")));
			this.lbSNPID.Name = "lbSNPID";
			this.lbSNPID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSNPID.RightToLeft")));
			this.lbSNPID.Size = ((System.Drawing.Size)(resources.GetObject("lbSNPID.Size")));
			this.lbSNPID.TabIndex = ((int)(resources.GetObject("lbSNPID.TabIndex")));
			this.lbSNPID.Text = resources.GetString("lbSNPID.Text");
			this.lbSNPID.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSNPID.TextAlign")));
			this.lbSNPID.Visible = ((bool)(resources.GetObject("lbSNPID.Visible")));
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
			// tbSNPID
			// 
			this.tbSNPID.AccessibleDescription = resources.GetString("tbSNPID.AccessibleDescription");
			this.tbSNPID.AccessibleName = resources.GetString("tbSNPID.AccessibleName");
			this.tbSNPID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbSNPID.Anchor")));
			this.tbSNPID.AutoSize = ((bool)(resources.GetObject("tbSNPID.AutoSize")));
			this.tbSNPID.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbSNPID.BackgroundImage")));
			this.tbSNPID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbSNPID.Dock")));
			this.tbSNPID.Enabled = ((bool)(resources.GetObject("tbSNPID.Enabled")));
			this.tbSNPID.Font = ((System.Drawing.Font)(resources.GetObject("tbSNPID.Font")));
			this.tbSNPID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbSNPID.ImeMode")));
			this.tbSNPID.Location = ((System.Drawing.Point)(resources.GetObject("tbSNPID.Location")));
			this.tbSNPID.MaxLength = ((int)(resources.GetObject("tbSNPID.MaxLength")));
			this.tbSNPID.Multiline = ((bool)(resources.GetObject("tbSNPID.Multiline")));
			this.tbSNPID.Name = "tbSNPID";
			this.tbSNPID.PasswordChar = ((char)(resources.GetObject("tbSNPID.PasswordChar")));
			this.tbSNPID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbSNPID.RightToLeft")));
			this.tbSNPID.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbSNPID.ScrollBars")));
			this.tbSNPID.Size = ((System.Drawing.Size)(resources.GetObject("tbSNPID.Size")));
			this.tbSNPID.TabIndex = ((int)(resources.GetObject("tbSNPID.TabIndex")));
			this.tbSNPID.Text = resources.GetString("tbSNPID.Text");
			this.tbSNPID.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbSNPID.TextAlign")));
			this.tbSNPID.Visible = ((bool)(resources.GetObject("tbSNPID.Visible")));
			this.tbSNPID.WordWrap = ((bool)(resources.GetObject("tbSNPID.WordWrap")));
			// 
			// MachineSIOControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.tbSNPID);
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.lbSNPID);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}

		public override uint DoDataExchange(bool bSave)
		{
			// Fills the {0} placeholder of MsgRange2 in both warnings.
			String sSNPIDLimit = m_resxString.GetString("SNPIDLimit");

			if (bSave) // ドライバのコントロール --> UI
			{
				int ulSNPIDTextLen;
				ulSNPIDTextLen = tbSNPID.TextLength;

				bool bDataErr = false;
				// Over seven characters is rejected before the character loop, which indexes only
				// the first seven.
				if ( ulSNPIDTextLen > 7 )
				{
					MessageBox.Show(this,
						m_rmString.GetString("MsgRange1") + "\n" +
						String.Format(m_rmString.GetString("MsgRange2"), sSNPIDLimit),
						m_rmString.GetString("TitleRange"),
						MessageBoxButtons.OK, MessageBoxIcon.Warning );
					tbSNPID.Text = strOldSNPID;
					bDataErr = true; 
				}
				else
				{
				char[] cSNPID = tbSNPID.Text.ToString().ToCharArray();

					// cSNPID was taken before any padding, so the indexes only cover typed
					// characters. For "AB", i = 0 and 1 are checked and i = 2 to 6 append five
					// spaces, giving "AB     ".
					for (uint i = 0 ; i < 7 ; i++)
					{
						if (i < ulSNPIDTextLen)
						{
							// Only ASCII letters, digits and underscore are accepted.
							if ((cSNPID[i] >= '0' && cSNPID[i] <= '9' )	||
								(cSNPID[i] >= 'a' && cSNPID[i] <= 'z' )	||
								(cSNPID[i] >= 'A' && cSNPID[i] <= 'Z' )	||
								cSNPID[i] == '_' )
							{
								continue;
							}
							else
							{
								MessageBox.Show(this,
									m_rmString.GetString("MsgRange1") + "\n" +
									String.Format(m_rmString.GetString("MsgRange2"), sSNPIDLimit),
									m_rmString.GetString("TitleRange"),
									MessageBoxButtons.OK, MessageBoxIcon.Warning );
								tbSNPID.Text = strOldSNPID;
								bDataErr = true;
								// Stops the loop, so no padding is added after a bad character.
								break;
							}
						}
						else
						{
							// Pads the box to seven characters; the padding is removed again after
							// the value is stored.
							tbSNPID.Text += " ";
						}
					}
				}

				if ( bDataErr)
				{
					// On error the previous ID, padded to seven characters, is written back before
					// returning failure.
					for (int j = 7 - strOldSNPID.Length ; j > 0 ; j--)
					{
						// The box already holds strOldSNPID here. For "1", six spaces are added,
						// so "1      " is stored.
						tbSNPID.Text += " ";
					}
					m_api[string.Format("[node],{0}", "SNPID")] = tbSNPID.Text;
					tbSNPID.Text = strOldSNPID;
					tbSNPID.Focus();
					// Focus returns the user to the box, and UInt32.MaxValue tells the caller the
					// save failed.
					return UInt32.MaxValue;
				}

				m_api[string.Format("[node],{0}", "SNPID")] = tbSNPID.Text; 
				// Cuts the box back to the typed length, so "AB     " shows as "AB" again.
				tbSNPID.Text = tbSNPID.Text.Substring(0, ulSNPIDTextLen);
			}
			else // ドライバのコントロール <-- UI(On init)
			{
				string value = null;
				// A missing value loads as a single space, which the blank trimming below turns
				// into an empty ID.
				if (m_api[string.Format("[node],{0}", "SNPID")] == null)
				{
					value = " ";
				}
				else
				{
					value = m_api[string.Format("[node],{0}", "SNPID")].ToString();
				}
				
				// Stored values longer than seven characters are ignored in favour of the last
				// accepted ID.
				if (value.Length > 7)
				{
					tbSNPID.Text = strOldSNPID;
				}
				else
				{
					int intBlankPos;
					// For "AB     " this finds 2 and shows "AB". The single space that stands for
					// a missing value gives 0 and an empty box.
					intBlankPos = value.IndexOf(' ');
					// Anything from the first space on is padding and is cut off.
					if (intBlankPos != -1 )	// 空白があった場合
					{
						tbSNPID.Text = value.Substring(0, intBlankPos);
					}
					else
					{
						tbSNPID.Text = value;
					}
				}
				// In summary mode the ID is listed as shown, without its padding.
				if (m_IsSummary)
				{
					AddSummary(string.Format("[node],{0}", "SNPID"), tbSNPID.Text);
				}
			}

			// Every successful load or save updates the fallback used for the next rejection.
			strOldSNPID = tbSNPID.Text;
			// Both a successful save and any load report 0.
			return 0;
		}

		private void bnDefault_Click(object sender, EventArgs e)
		{
			// Leaves the reset to the base SetDefaultValue, passing true.
			SetDefaultValue(true);
		}
	}
}
