/*
 * Edits one station number, from 0 up to 99, stored under the key "[node],station". The
 * constructor registers the label's text as the title for that key. DoDataExchange moves the value
 * between numModule and that key in the direction bSave gives. The default button calls
 * SetDefaultValue(true).
 */
namespace BradeVel.Drivers.FUJ_FSIO
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;
	using BradeVel.BaseClasses.EditDriver;

	public class MachineControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		private const string KEY_NAME_STATION	= "station";

		public Button bnDefault;
		private System.Windows.Forms.Label lblModule;
		private System.Windows.Forms.NumericUpDown numModule;
		private System.ComponentModel.Container components = null;

		public MachineControl()
		{
			InitializeComponent();

			// đǨҧԤǺ
			m_TitleTbl[String.Format("[node],{0}", KEY_NAME_STATION)]	=		lblModule.Text;
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region ѤąĿǰҾԷ Designer

		/// <summary> 
		/// Designer ¹Ѻ¢ͧ.
		/// Ҿش㹹 ¡Էҡ InitializeComponent üԡˡŻԴط
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(MachineControl));
			this.bnDefault = new System.Windows.Forms.Button();
			this.lblModule = new System.Windows.Forms.Label();
			this.numModule = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numModule)).BeginInit();
			this.SuspendLayout();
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
			// lblModule
			// 
			this.lblModule.AccessibleDescription = resources.GetString("lblModule.AccessibleDescription");
			this.lblModule.AccessibleName = resources.GetString("lblModule.AccessibleName");
			this.lblModule.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblModule.Anchor")));
			this.lblModule.AutoSize = ((bool)(resources.GetObject("lblModule.AutoSize")));
			this.lblModule.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblModule.Dock")));
			this.lblModule.Enabled = ((bool)(resources.GetObject("lblModule.Enabled")));
			this.lblModule.Font = ((System.Drawing.Font)(resources.GetObject("lblModule.Font")));
			this.lblModule.Image = ((System.Drawing.Image)(resources.GetObject("lblModule.Image")));
			this.lblModule.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblModule.ImageAlign")));
			this.lblModule.ImageIndex = ((int)(resources.GetObject("lblModule.ImageIndex")));
			this.lblModule.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblModule.ImeMode")));
			this.lblModule.Location = ((System.Drawing.Point)(resources.GetObject("lblModule.Location")));
			this.lblModule.Name = "lblModule";
			this.lblModule.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblModule.RightToLeft")));
			this.lblModule.Size = ((System.Drawing.Size)(resources.GetObject("lblModule.Size")));
			this.lblModule.TabIndex = ((int)(resources.GetObject("lblModule.TabIndex")));
			this.lblModule.Text = resources.GetString("lblModule.Text");
			this.lblModule.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblModule.TextAlign")));
			this.lblModule.Visible = ((bool)(resources.GetObject("lblModule.Visible")));
			// 
			// numModule
			// 
			this.numModule.AccessibleDescription = resources.GetString("numModule.AccessibleDescription");
			this.numModule.AccessibleName = resources.GetString("numModule.AccessibleName");
			this.numModule.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numModule.Anchor")));
			this.numModule.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numModule.Dock")));
			this.numModule.Enabled = ((bool)(resources.GetObject("numModule.Enabled")));
			this.numModule.Font = ((System.Drawing.Font)(resources.GetObject("numModule.Font")));
			this.numModule.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numModule.ImeMode")));
			this.numModule.Location = ((System.Drawing.Point)(resources.GetObject("numModule.Location")));
			this.numModule.Maximum = new System.Decimal(new int[] {
																	  99,
																	  0,
																	  0,
																	  0});
			this.numModule.Name = "numModule";
			this.numModule.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numModule.RightToLeft")));
			this.numModule.Size = ((System.Drawing.Size)(resources.GetObject("numModule.Size")));
			this.numModule.TabIndex = ((int)(resources.GetObject("numModule.TabIndex")));
			this.numModule.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numModule.TextAlign")));
			this.numModule.ThousandsSeparator = ((bool)(resources.GetObject("numModule.ThousandsSeparator")));
			this.numModule.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numModule.UpDownAlign")));
			this.numModule.Visible = ((bool)(resources.GetObject("numModule.Visible")));
			// 
			// MachineControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.numModule);
			this.Controls.Add(this.lblModule);
			this.Controls.Add(this.bnDefault);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.numModule)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		public override uint DoDataExchange(bool bSave)
		{
			// This key must match the one used in the constructor, so the title and the value
			// refer to the same entry.
			DDX_Text(bSave, numModule, String.Format("[node],{0}", KEY_NAME_STATION));

			// Always returns 0.
			return 0;
		}

		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(true);
		}
	}
}
