/*
 * Shows the base serial-port settings panel with its station fields hidden and a two-choice
 * start/end code option in their place. The constructor moves the new label and radio panel into
 * the station fields' spot and pins the default button to the bottom-right corner. DoDataExchange
 * exchanges the base fields first, then binds both radio buttons to one "[sio],startend" key.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.FUJ_FSIO
{
	public class PortControl : PortSIOControl
	{

		private const string KEY_NAME_STARTEND_CODE = "startend";

		/// <summary>
		/// Each radio button stores one of these values under the same key, so they must differ.
		/// </summary>
		private const string VALUE_STARTEND_STX_ETX = "0";
		private const string VALUE_STARTEND_COLON_CRLF = "1";

		private Label lbStartEnd;
		private Panel pnStartEnd;
		private RadioButton rdStxEtx;
		private RadioButton rdPlcDefault;
		private System.ComponentModel.IContainer components = null;

		public PortControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			ControlShow ("lbStation",false);
			ControlShow ("udStation",false);

			Control cStationCtl = ControlGet("lbStation");
			Control cStationValue = ControlGet("udStation");

			// ControlGet results are used without a null check, so the base panel must contain
			// these named controls.
			lbStartEnd.Location = new Point(cStationCtl.Location.X,cStationCtl.Location.Y) ; 
			pnStartEnd.Location = new Point(cStationValue.Location.X,lbStartEnd.Location.Y);

			Button bt = (Button)ControlGet("bnDefault");
			// For a 300x200 panel and a 75x23 button, this gives (225,177).
			Point pbt = new Point(Size.Width - bt.Size.Width, Size.Height - bt.Size.Height);
			bt.Location = pbt ;

			m_TitleTbl[string.Format("[sio],{0}",KEY_NAME_STARTEND_CODE)] = lbStartEnd.Text;

		}


		/// <summary>
		/// Clean up any resources being used.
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


		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortControl));
			this.lbStartEnd = new System.Windows.Forms.Label();
			this.pnStartEnd = new System.Windows.Forms.Panel();
			this.rdPlcDefault = new System.Windows.Forms.RadioButton();
			this.rdStxEtx = new System.Windows.Forms.RadioButton();
			this.pnStartEnd.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbStartEnd
			// 
			this.lbStartEnd.AccessibleDescription = resources.GetString("lbStartEnd.AccessibleDescription");
			this.lbStartEnd.AccessibleName = resources.GetString("lbStartEnd.AccessibleName");
			this.lbStartEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbStartEnd.Anchor")));
			this.lbStartEnd.AutoSize = ((bool)(resources.GetObject("lbStartEnd.AutoSize")));
			this.lbStartEnd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbStartEnd.Dock")));
			this.lbStartEnd.Enabled = ((bool)(resources.GetObject("lbStartEnd.Enabled")));
			this.lbStartEnd.Font = ((System.Drawing.Font)(resources.GetObject("lbStartEnd.Font")));
			this.lbStartEnd.Image = ((System.Drawing.Image)(resources.GetObject("lbStartEnd.Image")));
			this.lbStartEnd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStartEnd.ImageAlign")));
			this.lbStartEnd.ImageIndex = ((int)(resources.GetObject("lbStartEnd.ImageIndex")));
			this.lbStartEnd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbStartEnd.ImeMode")));
			this.lbStartEnd.Location = ((System.Drawing.Point)(resources.GetObject("lbStartEnd.Location")));
			this.lbStartEnd.Name = "lbStartEnd";
			this.lbStartEnd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbStartEnd.RightToLeft")));
			this.lbStartEnd.Size = ((System.Drawing.Size)(resources.GetObject("lbStartEnd.Size")));
			this.lbStartEnd.TabIndex = ((int)(resources.GetObject("lbStartEnd.TabIndex")));
			this.lbStartEnd.Text = resources.GetString("lbStartEnd.Text");
			this.lbStartEnd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStartEnd.TextAlign")));
			this.lbStartEnd.Visible = ((bool)(resources.GetObject("lbStartEnd.Visible")));
			// 
			// pnStartEnd
			// 
			this.pnStartEnd.AccessibleDescription = resources.GetString("pnStartEnd.AccessibleDescription");
			this.pnStartEnd.AccessibleName = resources.GetString("pnStartEnd.AccessibleName");
			this.pnStartEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnStartEnd.Anchor")));
			this.pnStartEnd.AutoScroll = ((bool)(resources.GetObject("pnStartEnd.AutoScroll")));
			this.pnStartEnd.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnStartEnd.AutoScrollMargin")));
			this.pnStartEnd.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnStartEnd.AutoScrollMinSize")));
			this.pnStartEnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnStartEnd.BackgroundImage")));
			this.pnStartEnd.Controls.Add(this.rdPlcDefault);
			this.pnStartEnd.Controls.Add(this.rdStxEtx);
			this.pnStartEnd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnStartEnd.Dock")));
			this.pnStartEnd.Enabled = ((bool)(resources.GetObject("pnStartEnd.Enabled")));
			this.pnStartEnd.Font = ((System.Drawing.Font)(resources.GetObject("pnStartEnd.Font")));
			this.pnStartEnd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnStartEnd.ImeMode")));
			this.pnStartEnd.Location = ((System.Drawing.Point)(resources.GetObject("pnStartEnd.Location")));
			this.pnStartEnd.Name = "pnStartEnd";
			this.pnStartEnd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnStartEnd.RightToLeft")));
			this.pnStartEnd.Size = ((System.Drawing.Size)(resources.GetObject("pnStartEnd.Size")));
			this.pnStartEnd.TabIndex = ((int)(resources.GetObject("pnStartEnd.TabIndex")));
			this.pnStartEnd.Text = resources.GetString("pnStartEnd.Text");
			this.pnStartEnd.Visible = ((bool)(resources.GetObject("pnStartEnd.Visible")));
			// 
			// rdPlcDefault
			// 
			this.rdPlcDefault.AccessibleDescription = resources.GetString("rdPlcDefault.AccessibleDescription");
			this.rdPlcDefault.AccessibleName = resources.GetString("rdPlcDefault.AccessibleName");
			this.rdPlcDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdPlcDefault.Anchor")));
			this.rdPlcDefault.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdPlcDefault.Appearance")));
			this.rdPlcDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdPlcDefault.BackgroundImage")));
			this.rdPlcDefault.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdPlcDefault.CheckAlign")));
			this.rdPlcDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdPlcDefault.Dock")));
			this.rdPlcDefault.Enabled = ((bool)(resources.GetObject("rdPlcDefault.Enabled")));
			this.rdPlcDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdPlcDefault.FlatStyle")));
			this.rdPlcDefault.Font = ((System.Drawing.Font)(resources.GetObject("rdPlcDefault.Font")));
			this.rdPlcDefault.Image = ((System.Drawing.Image)(resources.GetObject("rdPlcDefault.Image")));
			this.rdPlcDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdPlcDefault.ImageAlign")));
			this.rdPlcDefault.ImageIndex = ((int)(resources.GetObject("rdPlcDefault.ImageIndex")));
			this.rdPlcDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdPlcDefault.ImeMode")));
			this.rdPlcDefault.Location = ((System.Drawing.Point)(resources.GetObject("rdPlcDefault.Location")));
			this.rdPlcDefault.Name = "rdPlcDefault";
			this.rdPlcDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdPlcDefault.RightToLeft")));
			this.rdPlcDefault.Size = ((System.Drawing.Size)(resources.GetObject("rdPlcDefault.Size")));
			this.rdPlcDefault.TabIndex = ((int)(resources.GetObject("rdPlcDefault.TabIndex")));
			this.rdPlcDefault.Text = resources.GetString("rdPlcDefault.Text");
			this.rdPlcDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdPlcDefault.TextAlign")));
			this.rdPlcDefault.Visible = ((bool)(resources.GetObject("rdPlcDefault.Visible")));
			// 
			// rdStxEtx
			// 
			this.rdStxEtx.AccessibleDescription = resources.GetString("rdStxEtx.AccessibleDescription");
			this.rdStxEtx.AccessibleName = resources.GetString("rdStxEtx.AccessibleName");
			this.rdStxEtx.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdStxEtx.Anchor")));
			this.rdStxEtx.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdStxEtx.Appearance")));
			this.rdStxEtx.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdStxEtx.BackgroundImage")));
			this.rdStxEtx.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdStxEtx.CheckAlign")));
			this.rdStxEtx.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdStxEtx.Dock")));
			this.rdStxEtx.Enabled = ((bool)(resources.GetObject("rdStxEtx.Enabled")));
			this.rdStxEtx.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdStxEtx.FlatStyle")));
			this.rdStxEtx.Font = ((System.Drawing.Font)(resources.GetObject("rdStxEtx.Font")));
			this.rdStxEtx.Image = ((System.Drawing.Image)(resources.GetObject("rdStxEtx.Image")));
			this.rdStxEtx.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdStxEtx.ImageAlign")));
			this.rdStxEtx.ImageIndex = ((int)(resources.GetObject("rdStxEtx.ImageIndex")));
			this.rdStxEtx.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdStxEtx.ImeMode")));
			this.rdStxEtx.Location = ((System.Drawing.Point)(resources.GetObject("rdStxEtx.Location")));
			this.rdStxEtx.Name = "rdStxEtx";
			this.rdStxEtx.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdStxEtx.RightToLeft")));
			this.rdStxEtx.Size = ((System.Drawing.Size)(resources.GetObject("rdStxEtx.Size")));
			this.rdStxEtx.TabIndex = ((int)(resources.GetObject("rdStxEtx.TabIndex")));
			this.rdStxEtx.Text = resources.GetString("rdStxEtx.Text");
			this.rdStxEtx.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdStxEtx.TextAlign")));
			this.rdStxEtx.Visible = ((bool)(resources.GetObject("rdStxEtx.Visible")));
			// 
			// PortControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnStartEnd);
			this.Controls.Add(this.lbStartEnd);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PortControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.lbStartEnd, 0);
			this.Controls.SetChildIndex(this.pnStartEnd, 0);
			this.pnStartEnd.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override uint DoDataExchange(  bool bSave )
		{
			// The base result is discarded, and 0 is always returned.
			base.DoDataExchange( bSave );

			DDX_Radio( bSave,rdStxEtx, string.Format("[sio],{0}",KEY_NAME_STARTEND_CODE), VALUE_STARTEND_STX_ETX );
			DDX_Radio( bSave,rdPlcDefault, string.Format("[sio],{0}",KEY_NAME_STARTEND_CODE), VALUE_STARTEND_COLON_CRLF );

			return 0 ;

		}

	}
}
