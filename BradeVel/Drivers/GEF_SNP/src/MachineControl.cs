/*
 * Settings page for a node with two values: an idle time picked in a 1 to 100 spinner, and a CPU
 * ID of up to seven letters, digits or underscores. The constructor hides a base label, records
 * both label texts in m_TitleTbl and pins the default button. DoDataExchange moves both values
 * between the controls and m_api: loading (bSave false) also feeds the summary when m_IsSummary is
 * set, and saving pads the CPU ID to seven characters. strOldCPUID carries the last shown ID from
 * one exchange to the next.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver.Interface;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.GEF_SNP
{
	/// <summary>
	/// MachineControl の概略の説明です。
	/// </summary>
	public class MachineControl : MachineSIOControl
	{
		private Label lMsg4;
		private Label lCpuID;
		private TextBox tInptCpuID;
	public Button bnDefault;
		private Label lMsg3;
	private Label lbIdleTime;
	private System.Windows.Forms.NumericUpDown udIdleTime;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Suffix of the "[node],CPUID" key, shared by the title table, the load and the save so
		/// all three address one entry.
		/// </summary>
		private string DefCpuID = "CPUID";
		public MachineControl()
		{
			// この呼び出しはデザイナで必要です。

			InitializeComponent();

			// Hides the base class control named lbComment.
			ControlShow("lbComment", false);

			// Titles are stored under the same keys DoDataExchange uses, after InitializeComponent
			// has loaded the label text from resources.
			m_TitleTbl[string.Format("[node],{0}", "IdleTime")] = this.lbIdleTime.Text;
			m_TitleTbl[string.Format("[node],{0}", DefCpuID)] = this.lCpuID.Text;

			// Pins the default button to the bottom-right corner. This must follow
			// InitializeComponent, which sets Size from resources.
			Point p = new Point(this.Size.Width - this.bnDefault.Size.Width, this.Size.Height - this.bnDefault.Size.Height);
			this.bnDefault.Location = p;

		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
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
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineControl));
			this.lCpuID = new System.Windows.Forms.Label();
			this.tInptCpuID = new System.Windows.Forms.TextBox();
			this.bnDefault = new System.Windows.Forms.Button();
			this.lMsg3 = new System.Windows.Forms.Label();
			this.lMsg4 = new System.Windows.Forms.Label();
			this.lbIdleTime = new System.Windows.Forms.Label();
			this.udIdleTime = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.udIdleTime)).BeginInit();
			this.SuspendLayout();
			// 
			// lCpuID
			// 
			this.lCpuID.AccessibleDescription = resources.GetString("lCpuID.AccessibleDescription");
			this.lCpuID.AccessibleName = resources.GetString("lCpuID.AccessibleName");
			this.lCpuID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lCpuID.Anchor")));
			this.lCpuID.AutoSize = ((bool)(resources.GetObject("lCpuID.AutoSize")));
			this.lCpuID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lCpuID.Dock")));
			this.lCpuID.Enabled = ((bool)(resources.GetObject("lCpuID.Enabled")));
			this.lCpuID.Font = ((System.Drawing.Font)(resources.GetObject("lCpuID.Font")));
			this.lCpuID.Image = ((System.Drawing.Image)(resources.GetObject("lCpuID.Image")));
			this.lCpuID.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lCpuID.ImageAlign")));
			this.lCpuID.ImageIndex = ((int)(resources.GetObject("lCpuID.ImageIndex")));
			this.lCpuID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lCpuID.ImeMode")));
			this.lCpuID.Location = ((System.Drawing.Point)(resources.GetObject("lCpuID.Location")));
			this.lCpuID.Name = "lCpuID";
			this.lCpuID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lCpuID.RightToLeft")));
			this.lCpuID.Size = ((System.Drawing.Size)(resources.GetObject("lCpuID.Size")));
			this.lCpuID.TabIndex = ((int)(resources.GetObject("lCpuID.TabIndex")));
			this.lCpuID.Text = resources.GetString("lCpuID.Text");
			this.lCpuID.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lCpuID.TextAlign")));
			this.lCpuID.Visible = ((bool)(resources.GetObject("lCpuID.Visible")));
			// 
			// tInptCpuID
			// 
			this.tInptCpuID.AccessibleDescription = resources.GetString("tInptCpuID.AccessibleDescription");
			this.tInptCpuID.AccessibleName = resources.GetString("tInptCpuID.AccessibleName");
			this.tInptCpuID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tInptCpuID.Anchor")));
			this.tInptCpuID.AutoSize = ((bool)(resources.GetObject("tInptCpuID.AutoSize")));
			this.tInptCpuID.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tInptCpuID.BackgroundImage")));
			this.tInptCpuID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tInptCpuID.Dock")));
			this.tInptCpuID.Enabled = ((bool)(resources.GetObject("tInptCpuID.Enabled")));
			this.tInptCpuID.Font = ((System.Drawing.Font)(resources.GetObject("tInptCpuID.Font")));
			this.tInptCpuID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tInptCpuID.ImeMode")));
			this.tInptCpuID.Location = ((System.Drawing.Point)(resources.GetObject("tInptCpuID.Location")));
			this.tInptCpuID.MaxLength = ((int)(resources.GetObject("tInptCpuID.MaxLength")));
			this.tInptCpuID.Multiline = ((bool)(resources.GetObject("tInptCpuID.Multiline")));
			this.tInptCpuID.Name = "tInptCpuID";
			this.tInptCpuID.PasswordChar = ((char)(resources.GetObject("tInptCpuID.PasswordChar")));
			this.tInptCpuID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tInptCpuID.RightToLeft")));
			this.tInptCpuID.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tInptCpuID.ScrollBars")));
			this.tInptCpuID.Size = ((System.Drawing.Size)(resources.GetObject("tInptCpuID.Size")));
			this.tInptCpuID.TabIndex = ((int)(resources.GetObject("tInptCpuID.TabIndex")));
			this.tInptCpuID.Text = resources.GetString("tInptCpuID.Text");
			this.tInptCpuID.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tInptCpuID.TextAlign")));
			this.tInptCpuID.Visible = ((bool)(resources.GetObject("tInptCpuID.Visible")));
			this.tInptCpuID.WordWrap = ((bool)(resources.GetObject("tInptCpuID.WordWrap")));
			this.tInptCpuID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tInptCpuID_KeyPress);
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
			// lMsg3
			// 
			this.lMsg3.AccessibleDescription = resources.GetString("lMsg3.AccessibleDescription");
			this.lMsg3.AccessibleName = resources.GetString("lMsg3.AccessibleName");
			this.lMsg3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lMsg3.Anchor")));
			this.lMsg3.AutoSize = ((bool)(resources.GetObject("lMsg3.AutoSize")));
			this.lMsg3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lMsg3.Dock")));
			this.lMsg3.Enabled = ((bool)(resources.GetObject("lMsg3.Enabled")));
			this.lMsg3.Font = ((System.Drawing.Font)(resources.GetObject("lMsg3.Font")));
			this.lMsg3.Image = ((System.Drawing.Image)(resources.GetObject("lMsg3.Image")));
			this.lMsg3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lMsg3.ImageAlign")));
			this.lMsg3.ImageIndex = ((int)(resources.GetObject("lMsg3.ImageIndex")));
			this.lMsg3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lMsg3.ImeMode")));
			this.lMsg3.Location = ((System.Drawing.Point)(resources.GetObject("lMsg3.Location")));
			this.lMsg3.Name = "lMsg3";
			this.lMsg3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lMsg3.RightToLeft")));
			this.lMsg3.Size = ((System.Drawing.Size)(resources.GetObject("lMsg3.Size")));
			this.lMsg3.TabIndex = ((int)(resources.GetObject("lMsg3.TabIndex")));
			this.lMsg3.Text = resources.GetString("lMsg3.Text");
			this.lMsg3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lMsg3.TextAlign")));
			this.lMsg3.Visible = ((bool)(resources.GetObject("lMsg3.Visible")));
			// 
			// lMsg4
			// 
			this.lMsg4.AccessibleDescription = resources.GetString("lMsg4.AccessibleDescription");
			this.lMsg4.AccessibleName = resources.GetString("lMsg4.AccessibleName");
			this.lMsg4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lMsg4.Anchor")));
			this.lMsg4.AutoSize = ((bool)(resources.GetObject("lMsg4.AutoSize")));
			this.lMsg4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lMsg4.Dock")));
			this.lMsg4.Enabled = ((bool)(resources.GetObject("lMsg4.Enabled")));
			this.lMsg4.Font = ((System.Drawing.Font)(resources.GetObject("lMsg4.Font")));
			this.lMsg4.Image = ((System.Drawing.Image)(resources.GetObject("lMsg4.Image")));
			this.lMsg4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lMsg4.ImageAlign")));
			this.lMsg4.ImageIndex = ((int)(resources.GetObject("lMsg4.ImageIndex")));
			this.lMsg4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lMsg4.ImeMode")));
			this.lMsg4.Location = ((System.Drawing.Point)(resources.GetObject("lMsg4.Location")));
			this.lMsg4.Name = "lMsg4";
			this.lMsg4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lMsg4.RightToLeft")));
			this.lMsg4.Size = ((System.Drawing.Size)(resources.GetObject("lMsg4.Size")));
			this.lMsg4.TabIndex = ((int)(resources.GetObject("lMsg4.TabIndex")));
			this.lMsg4.Text = resources.GetString("lMsg4.Text");
			this.lMsg4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lMsg4.TextAlign")));
			this.lMsg4.Visible = ((bool)(resources.GetObject("lMsg4.Visible")));
			this.lMsg4.Click += new System.EventHandler(this.lMsg4_Click);
			// 
			// lbIdleTime
			// 
			this.lbIdleTime.AccessibleDescription = resources.GetString("lbIdleTime.AccessibleDescription");
			this.lbIdleTime.AccessibleName = resources.GetString("lbIdleTime.AccessibleName");
			this.lbIdleTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbIdleTime.Anchor")));
			this.lbIdleTime.AutoSize = ((bool)(resources.GetObject("lbIdleTime.AutoSize")));
			this.lbIdleTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbIdleTime.Dock")));
			this.lbIdleTime.Enabled = ((bool)(resources.GetObject("lbIdleTime.Enabled")));
			this.lbIdleTime.Font = ((System.Drawing.Font)(resources.GetObject("lbIdleTime.Font")));
			this.lbIdleTime.Image = ((System.Drawing.Image)(resources.GetObject("lbIdleTime.Image")));
			this.lbIdleTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbIdleTime.ImageAlign")));
			this.lbIdleTime.ImageIndex = ((int)(resources.GetObject("lbIdleTime.ImageIndex")));
			this.lbIdleTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbIdleTime.ImeMode")));
			this.lbIdleTime.Location = ((System.Drawing.Point)(resources.GetObject("lbIdleTime.Location")));
			this.lbIdleTime.Name = "lbIdleTime";
			this.lbIdleTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbIdleTime.RightToLeft")));
			this.lbIdleTime.Size = ((System.Drawing.Size)(resources.GetObject("lbIdleTime.Size")));
			this.lbIdleTime.TabIndex = ((int)(resources.GetObject("lbIdleTime.TabIndex")));
			this.lbIdleTime.Text = resources.GetString("lbIdleTime.Text");
			this.lbIdleTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbIdleTime.TextAlign")));
			this.lbIdleTime.Visible = ((bool)(resources.GetObject("lbIdleTime.Visible")));
			// 
			// udIdleTime
			// 
			this.udIdleTime.AccessibleDescription = resources.GetString("udIdleTime.AccessibleDescription");
			this.udIdleTime.AccessibleName = resources.GetString("udIdleTime.AccessibleName");
			this.udIdleTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udIdleTime.Anchor")));
			this.udIdleTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udIdleTime.Dock")));
			this.udIdleTime.Enabled = ((bool)(resources.GetObject("udIdleTime.Enabled")));
			this.udIdleTime.Font = ((System.Drawing.Font)(resources.GetObject("udIdleTime.Font")));
			this.udIdleTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udIdleTime.ImeMode")));
			this.udIdleTime.Location = ((System.Drawing.Point)(resources.GetObject("udIdleTime.Location")));
			this.udIdleTime.Maximum = new decimal(new int[] {
															100,
															0,
															0,
															0});
			this.udIdleTime.Minimum = new decimal(new int[] {
																1,
																0,
																0,
																0});
			this.udIdleTime.Name = "udIdleTime";
			this.udIdleTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udIdleTime.RightToLeft")));
			this.udIdleTime.Size = ((System.Drawing.Size)(resources.GetObject("udIdleTime.Size")));
			this.udIdleTime.TabIndex = ((int)(resources.GetObject("udIdleTime.TabIndex")));
			this.udIdleTime.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udIdleTime.TextAlign")));
			this.udIdleTime.ThousandsSeparator = ((bool)(resources.GetObject("udIdleTime.ThousandsSeparator")));
			this.udIdleTime.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udIdleTime.UpDownAlign")));
			this.udIdleTime.Value = new decimal(new int[] {
															  1,
															  0,
															  0,
															  0});
			this.udIdleTime.Visible = ((bool)(resources.GetObject("udIdleTime.Visible")));
			// 
			// MachineControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.udIdleTime);
			this.Controls.Add(this.lbIdleTime);
			this.Controls.Add(this.lMsg4);
			this.Controls.Add(this.lMsg3);
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.tInptCpuID);
			this.Controls.Add(this.lCpuID);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.lCpuID, 0);
			this.Controls.SetChildIndex(this.tInptCpuID, 0);
			this.Controls.SetChildIndex(this.bnDefault, 0);
			this.Controls.SetChildIndex(this.lMsg3, 0);
			this.Controls.SetChildIndex(this.lMsg4, 0);
			this.Controls.SetChildIndex(this.lbIdleTime, 0);
			this.Controls.SetChildIndex(this.udIdleTime, 0);
			((System.ComponentModel.ISupportInitialize)(this.udIdleTime)).EndInit();
			this.ResumeLayout(false);

		}
 
		/// <summary>
		/// Idle time is exchanged first, then the CPU ID. With bSave false the controls are filled
		/// from m_api, and with bSave true m_api is filled from them. The result is 0 either way,
		/// so this page never reports a failed save.
		/// </summary>
		public override uint DoDataExchange(bool bSave)
		{
			SetIdelTime(bSave);

			SetCPUID(bSave);

			return 0;
		}

		private void SetIdelTime(bool bSave)
		{
			// The spinner holds the value between 1 and 100 and shows 1 until a load replaces it.
			DDX_Text(bSave, this.udIdleTime, string.Format("[node],{0}", "IdleTime"));
		}

		/// <summary>
		/// Starts empty, so a stored ID longer than seven characters on the first load leaves the
		/// box empty.
		/// </summary>
		string strOldCPUID = "";

		private void SetCPUID(bool bSave)
		{
			if (!bSave)
			{
				string str = null;
				// A missing value becomes a single space, which the trim below turns into an empty
				// box.
				if (m_api[string.Format("[node],{0}", DefCpuID)] == null)
					str = " ";
				else
					str = m_api[string.Format("[node],{0}", DefCpuID)].ToString();

				// A stored ID longer than seven characters is not shown. The box keeps the last
				// text loaded or saved instead.
				if (str.Length > 7)
					this.tInptCpuID.Text = strOldCPUID;
				else
					this.tInptCpuID.Text = str.Trim();

				if (m_IsSummary)
					AddSummary(string.Format("[node],{0}", DefCpuID), tInptCpuID.Text);
			}
			else
			{
				// Text of seven or more characters gets no padding and is stored as typed.
				int tLen = this.tInptCpuID.TextLength ;
				// Pads the ID to exactly seven characters before storing it, so "AB" is saved as
				// "AB" plus five spaces. The box is trimmed back afterwards.
				for (int idx = tLen; idx < 7; idx ++)
					this.tInptCpuID.Text += " " ;

				m_api[string.Format("[node],{0}", DefCpuID)] = tInptCpuID.Text;
				// Trim also drops leading spaces. The trimmed text is what strOldCPUID keeps.
				this.tInptCpuID.Text = this.tInptCpuID.Text.Trim();
			}

			// Remembered for the next load, where it replaces a stored ID that is too long.
			strOldCPUID = tInptCpuID.Text;
		}
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(true);
		}

		private void tInptCpuID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only ASCII ranges pass, so accented or full-width letters are swallowed below.
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') ||
				(e.KeyChar >= 'A' && e.KeyChar <= 'Z') ||
				(e.KeyChar >= 'a' && e.KeyChar <= 'z') ||
				e.KeyChar == '_')
				return;

			// Backspace (8) is let through and clears the undo buffer.
			if(e.KeyChar==8){
				this.tInptCpuID.ClearUndo() ;
				return;
			}

			// Any other key is swallowed, so typing only enters letters, digits and underscores.
			e.Handled = true;
		}

		private void tInptCpuID_TextChanged(object sender, System.EventArgs e)
		{
			if (7 < tInptCpuID.TextLength)
			{
				tInptCpuID.Clear();
				return;
			}

			for (int tIndex = 0; tIndex < tInptCpuID.TextLength; tIndex++)
			{
				switch (tInptCpuID.Text[tIndex])
				{
					case '0':	case '1':	case '2':
					case '3':	case '4':	case '5':
					case '6':	case '7':	case '8':
					case '9':
					case 'A':	case 'B':	case 'C':
					case 'D':	case 'E':	case 'F':
					case 'G':	case 'H':	case 'I':
					case 'J':	case 'K':	case 'L':
					case 'M':	case 'N':	case 'O':
					case 'P':	case 'Q':	case 'R':
					case 'S':	case 'T':	case 'U':
					case 'V':	case 'W':	case 'X':
					case 'Y':	case 'Z':
					case 'a':	case 'b':	case 'c':
					case 'd':	case 'e':	case 'f':
					case 'g':	case 'h':	case 'i':
					case 'j':	case 'k':	case 'l':
					case 'm':	case 'n':	case 'o':
					case 'p':	case 'q':	case 'r':
					case 's':	case 't':	case 'u':
					case 'v':	case 'w':	case 'x':
					case 'y':	case 'z':
					case '_':
						break;
					default:
						tInptCpuID.Clear();
						return;
				}
			}
		}

		private void lMsg4_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
