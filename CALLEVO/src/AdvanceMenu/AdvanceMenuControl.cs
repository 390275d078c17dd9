/*
 * A step menu control made of seven radio-style buttons with AutoCheck off, separated by five
 * labels, in which the host picks one active step. A click on an unchecked button first raises
 * BeforeChange, which may cancel it, and then sets ActiveMenu. ActiveMenu stores the value and
 * passes it to every button's Refresh. The shared CheckedChanged handler raises
 * SelectedIndexChanged for the button that becomes checked and leaves a tab stop only on that
 * button. SelectedButton maps the stored value back to its button.
 */
namespace CALLEVO.AdvanceMenu
{
	#region Imports
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using APSTEnv;
	using ObsaTia.Class;
	using ObsaTia.Controls;
	#endregion

	public class AdvanceMenuControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds the width last applied through ButtonWidth; InitializeControls seeds it from
		/// rbeStart's designer width, so the getter returns a real width before any set.
		/// </summary>
		int iButtonWidth;

		#region Events
		/// <summary>
		/// Raised with this control as sender, not the button that changed.
		/// </summary>
		public event System.EventHandler SelectedIndexChanged;
		/// <summary>
		/// Raised with the clicked button as sender, before ActiveMenu changes.
		/// </summary>
		public event ObsaTia.Controls.BeforeChangeEventHandler BeforeChange;
		#endregion

		#region Variables
		/// <summary>
		/// Starts as NOTHING although the designer marks the start button checked; until ActiveMenu
		/// is set, SelectedButton returns null.
		/// </summary>
		private ADVANCENUMBER m_value = ADVANCENUMBER.NOTHING;
		#endregion

		#region Controls
		private RadioButtonExt rbeStart;
   	private System.Windows.Forms.Label lblNext1;
   	private RadioButtonExt rbeStation;
   	private System.Windows.Forms.Label lblNext2;
   	private RadioButtonExt rbeSymbol;
   	private System.Windows.Forms.Label lblNext3;
   	private RadioButtonExt rbeAction;
   	private System.Windows.Forms.Label lblNext4;
   	private RadioButtonExt rbeSave;
   	private System.Windows.Forms.Label lblNext5;
   	private RadioButtonExt rbeForword;
   	private RadioButtonExt rbeStatus;

		/// <summary>
		/// Never assigned in the shown code, so Dispose's null check skips it; the child buttons
		/// and labels are disposed through base.Dispose as members of Controls.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor & Destructor
		/// <summary>
		/// The order matters: InitializeString and InitializeControls both touch the buttons that
		/// InitializeComponent creates, and InitializeString overwrites the texts loaded from
		/// resources.
		/// </summary>
		public AdvanceMenuControl()
		{
  		#region Initialize
			InitializeComponent();
  
			// 文字列
  		InitializeString();

			// コントロール初期化
  		InitializeControls();
  		#endregion
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Every layout value and text is read from this class's resources. Only rbeStart is
		/// checked here and has TabStop on. Each of the seven buttons is wired to the same Click
		/// and CheckedChanged handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AdvanceMenuControl));
			this.rbeStart = new ObsaTia.Controls.RadioButtonExt();
			this.lblNext1 = new System.Windows.Forms.Label();
			this.rbeStation = new ObsaTia.Controls.RadioButtonExt();
			this.lblNext2 = new System.Windows.Forms.Label();
			this.rbeSymbol = new ObsaTia.Controls.RadioButtonExt();
			this.lblNext3 = new System.Windows.Forms.Label();
			this.rbeAction = new ObsaTia.Controls.RadioButtonExt();
			this.lblNext4 = new System.Windows.Forms.Label();
			this.rbeSave = new ObsaTia.Controls.RadioButtonExt();
			this.lblNext5 = new System.Windows.Forms.Label();
			this.rbeForword = new ObsaTia.Controls.RadioButtonExt();
			this.rbeStatus = new ObsaTia.Controls.RadioButtonExt();
			this.SuspendLayout();
			// 
			// rbeStart
			// 
			this.rbeStart.AccessibleDescription = resources.GetString("rbeStart.AccessibleDescription");
			this.rbeStart.AccessibleName = resources.GetString("rbeStart.AccessibleName");
			this.rbeStart.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeStart.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeStart.Anchor")));
			this.rbeStart.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeStart.Appearance")));
			this.rbeStart.AutoCheck = false;
			this.rbeStart.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeStart.BackgroundImage")));
			this.rbeStart.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStart.CheckAlign")));
			this.rbeStart.Checked = true;
			this.rbeStart.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeStart.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeStart.Dock")));
			this.rbeStart.Enabled = ((bool)(resources.GetObject("rbeStart.Enabled")));
			this.rbeStart.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeStart.FlatStyle")));
			this.rbeStart.Font = ((System.Drawing.Font)(resources.GetObject("rbeStart.Font")));
			this.rbeStart.Image = ((System.Drawing.Image)(resources.GetObject("rbeStart.Image")));
			this.rbeStart.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStart.ImageAlign")));
			this.rbeStart.ImageIndex = ((int)(resources.GetObject("rbeStart.ImageIndex")));
			this.rbeStart.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeStart.ImeMode")));
			this.rbeStart.Location = ((System.Drawing.Point)(resources.GetObject("rbeStart.Location")));
			this.rbeStart.Name = "rbeStart";
			this.rbeStart.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeStart.RightToLeft")));
			this.rbeStart.Size = ((System.Drawing.Size)(resources.GetObject("rbeStart.Size")));
			this.rbeStart.TabIndex = ((int)(resources.GetObject("rbeStart.TabIndex")));
			this.rbeStart.TabStop = true;
			this.rbeStart.Text = resources.GetString("rbeStart.Text");
			this.rbeStart.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStart.TextAlign")));
			this.rbeStart.Visible = ((bool)(resources.GetObject("rbeStart.Visible")));
			this.rbeStart.Click += new System.EventHandler(this.RadioButtonClick);
			this.rbeStart.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
			// 
			// lblNext1
			// 
			this.lblNext1.AccessibleDescription = resources.GetString("lblNext1.AccessibleDescription");
			this.lblNext1.AccessibleName = resources.GetString("lblNext1.AccessibleName");
			this.lblNext1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNext1.Anchor")));
			this.lblNext1.AutoSize = ((bool)(resources.GetObject("lblNext1.AutoSize")));
			this.lblNext1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNext1.Dock")));
			this.lblNext1.Enabled = ((bool)(resources.GetObject("lblNext1.Enabled")));
			this.lblNext1.Font = ((System.Drawing.Font)(resources.GetObject("lblNext1.Font")));
			this.lblNext1.Image = ((System.Drawing.Image)(resources.GetObject("lblNext1.Image")));
			this.lblNext1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext1.ImageAlign")));
			this.lblNext1.ImageIndex = ((int)(resources.GetObject("lblNext1.ImageIndex")));
			this.lblNext1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNext1.ImeMode")));
			this.lblNext1.Location = ((System.Drawing.Point)(resources.GetObject("lblNext1.Location")));
			this.lblNext1.Name = "lblNext1";
			this.lblNext1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNext1.RightToLeft")));
			this.lblNext1.Size = ((System.Drawing.Size)(resources.GetObject("lblNext1.Size")));
			this.lblNext1.TabIndex = ((int)(resources.GetObject("lblNext1.TabIndex")));
			this.lblNext1.Text = resources.GetString("lblNext1.Text");
			this.lblNext1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext1.TextAlign")));
			this.lblNext1.Visible = ((bool)(resources.GetObject("lblNext1.Visible")));
			// 
			// rbeStation
			// 
			this.rbeStation.AccessibleDescription = resources.GetString("rbeStation.AccessibleDescription");
			this.rbeStation.AccessibleName = resources.GetString("rbeStation.AccessibleName");
			this.rbeStation.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeStation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeStation.Anchor")));
			this.rbeStation.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeStation.Appearance")));
			this.rbeStation.AutoCheck = false;
			this.rbeStation.BackColor = System.Drawing.SystemColors.Control;
			this.rbeStation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeStation.BackgroundImage")));
			this.rbeStation.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStation.CheckAlign")));
			this.rbeStation.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeStation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeStation.Dock")));
			this.rbeStation.Enabled = ((bool)(resources.GetObject("rbeStation.Enabled")));
			this.rbeStation.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeStation.FlatStyle")));
			this.rbeStation.Font = ((System.Drawing.Font)(resources.GetObject("rbeStation.Font")));
			this.rbeStation.Image = ((System.Drawing.Image)(resources.GetObject("rbeStation.Image")));
			this.rbeStation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStation.ImageAlign")));
			this.rbeStation.ImageIndex = ((int)(resources.GetObject("rbeStation.ImageIndex")));
			this.rbeStation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeStation.ImeMode")));
			this.rbeStation.Location = ((System.Drawing.Point)(resources.GetObject("rbeStation.Location")));
			this.rbeStation.Name = "rbeStation";
			this.rbeStation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeStation.RightToLeft")));
			this.rbeStation.Size = ((System.Drawing.Size)(resources.GetObject("rbeStation.Size")));
			this.rbeStation.TabIndex = ((int)(resources.GetObject("rbeStation.TabIndex")));
			this.rbeStation.Text = resources.GetString("rbeStation.Text");
			this.rbeStation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStation.TextAlign")));
			this.rbeStation.Visible = ((bool)(resources.GetObject("rbeStation.Visible")));
			this.rbeStation.Click += new System.EventHandler(this.RadioButtonClick);
			this.rbeStation.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
			// 
			// lblNext2
			// 
			this.lblNext2.AccessibleDescription = resources.GetString("lblNext2.AccessibleDescription");
			this.lblNext2.AccessibleName = resources.GetString("lblNext2.AccessibleName");
			this.lblNext2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNext2.Anchor")));
			this.lblNext2.AutoSize = ((bool)(resources.GetObject("lblNext2.AutoSize")));
			this.lblNext2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNext2.Dock")));
			this.lblNext2.Enabled = ((bool)(resources.GetObject("lblNext2.Enabled")));
			this.lblNext2.Font = ((System.Drawing.Font)(resources.GetObject("lblNext2.Font")));
			this.lblNext2.Image = ((System.Drawing.Image)(resources.GetObject("lblNext2.Image")));
			this.lblNext2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext2.ImageAlign")));
			this.lblNext2.ImageIndex = ((int)(resources.GetObject("lblNext2.ImageIndex")));
			this.lblNext2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNext2.ImeMode")));
			this.lblNext2.Location = ((System.Drawing.Point)(resources.GetObject("lblNext2.Location")));
			this.lblNext2.Name = "lblNext2";
			this.lblNext2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNext2.RightToLeft")));
			this.lblNext2.Size = ((System.Drawing.Size)(resources.GetObject("lblNext2.Size")));
			this.lblNext2.TabIndex = ((int)(resources.GetObject("lblNext2.TabIndex")));
			this.lblNext2.Text = resources.GetString("lblNext2.Text");
			this.lblNext2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext2.TextAlign")));
			this.lblNext2.Visible = ((bool)(resources.GetObject("lblNext2.Visible")));
			// 
			// rbeSymbol
			// 
			this.rbeSymbol.AccessibleDescription = resources.GetString("rbeSymbol.AccessibleDescription");
			this.rbeSymbol.AccessibleName = resources.GetString("rbeSymbol.AccessibleName");
			this.rbeSymbol.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeSymbol.Anchor")));
			this.rbeSymbol.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeSymbol.Appearance")));
			this.rbeSymbol.AutoCheck = false;
			this.rbeSymbol.BackColor = System.Drawing.SystemColors.Control;
			this.rbeSymbol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeSymbol.BackgroundImage")));
			this.rbeSymbol.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeSymbol.CheckAlign")));
			this.rbeSymbol.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeSymbol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeSymbol.Dock")));
			this.rbeSymbol.Enabled = ((bool)(resources.GetObject("rbeSymbol.Enabled")));
			this.rbeSymbol.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeSymbol.FlatStyle")));
			this.rbeSymbol.Font = ((System.Drawing.Font)(resources.GetObject("rbeSymbol.Font")));
			this.rbeSymbol.Image = ((System.Drawing.Image)(resources.GetObject("rbeSymbol.Image")));
			this.rbeSymbol.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeSymbol.ImageAlign")));
			this.rbeSymbol.ImageIndex = ((int)(resources.GetObject("rbeSymbol.ImageIndex")));
			this.rbeSymbol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeSymbol.ImeMode")));
			this.rbeSymbol.Location = ((System.Drawing.Point)(resources.GetObject("rbeSymbol.Location")));
			this.rbeSymbol.Name = "rbeSymbol";
			this.rbeSymbol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeSymbol.RightToLeft")));
			this.rbeSymbol.Size = ((System.Drawing.Size)(resources.GetObject("rbeSymbol.Size")));
			this.rbeSymbol.TabIndex = ((int)(resources.GetObject("rbeSymbol.TabIndex")));
			this.rbeSymbol.Text = resources.GetString("rbeSymbol.Text");
			this.rbeSymbol.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeSymbol.TextAlign")));
			this.rbeSymbol.Visible = ((bool)(resources.GetObject("rbeSymbol.Visible")));
			this.rbeSymbol.Click += new System.EventHandler(this.RadioButtonClick);
			this.rbeSymbol.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
			// 
			// lblNext3
			// 
			this.lblNext3.AccessibleDescription = resources.GetString("lblNext3.AccessibleDescription");
			this.lblNext3.AccessibleName = resources.GetString("lblNext3.AccessibleName");
			this.lblNext3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNext3.Anchor")));
			this.lblNext3.AutoSize = ((bool)(resources.GetObject("lblNext3.AutoSize")));
			this.lblNext3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNext3.Dock")));
			this.lblNext3.Enabled = ((bool)(resources.GetObject("lblNext3.Enabled")));
			this.lblNext3.Font = ((System.Drawing.Font)(resources.GetObject("lblNext3.Font")));
			this.lblNext3.Image = ((System.Drawing.Image)(resources.GetObject("lblNext3.Image")));
			this.lblNext3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext3.ImageAlign")));
			this.lblNext3.ImageIndex = ((int)(resources.GetObject("lblNext3.ImageIndex")));
			this.lblNext3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNext3.ImeMode")));
			this.lblNext3.Location = ((System.Drawing.Point)(resources.GetObject("lblNext3.Location")));
			this.lblNext3.Name = "lblNext3";
			this.lblNext3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNext3.RightToLeft")));
			this.lblNext3.Size = ((System.Drawing.Size)(resources.GetObject("lblNext3.Size")));
			this.lblNext3.TabIndex = ((int)(resources.GetObject("lblNext3.TabIndex")));
			this.lblNext3.Text = resources.GetString("lblNext3.Text");
			this.lblNext3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext3.TextAlign")));
			this.lblNext3.Visible = ((bool)(resources.GetObject("lblNext3.Visible")));
			// 
			// rbeAction
			// 
			this.rbeAction.AccessibleDescription = resources.GetString("rbeAction.AccessibleDescription");
			this.rbeAction.AccessibleName = resources.GetString("rbeAction.AccessibleName");
			this.rbeAction.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeAction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeAction.Anchor")));
			this.rbeAction.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeAction.Appearance")));
			this.rbeAction.AutoCheck = false;
			this.rbeAction.BackColor = System.Drawing.SystemColors.Control;
			this.rbeAction.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeAction.BackgroundImage")));
			this.rbeAction.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeAction.CheckAlign")));
			this.rbeAction.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeAction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeAction.Dock")));
			this.rbeAction.Enabled = ((bool)(resources.GetObject("rbeAction.Enabled")));
			this.rbeAction.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeAction.FlatStyle")));
			this.rbeAction.Font = ((System.Drawing.Font)(resources.GetObject("rbeAction.Font")));
			this.rbeAction.Image = ((System.Drawing.Image)(resources.GetObject("rbeAction.Image")));
			this.rbeAction.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeAction.ImageAlign")));
			this.rbeAction.ImageIndex = ((int)(resources.GetObject("rbeAction.ImageIndex")));
			this.rbeAction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeAction.ImeMode")));
			this.rbeAction.Location = ((System.Drawing.Point)(resources.GetObject("rbeAction.Location")));
			this.rbeAction.Name = "rbeAction";
			this.rbeAction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeAction.RightToLeft")));
			this.rbeAction.Size = ((System.Drawing.Size)(resources.GetObject("rbeAction.Size")));
			this.rbeAction.TabIndex = ((int)(resources.GetObject("rbeAction.TabIndex")));
			this.rbeAction.Text = resources.GetString("rbeAction.Text");
			this.rbeAction.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeAction.TextAlign")));
			this.rbeAction.Visible = ((bool)(resources.GetObject("rbeAction.Visible")));
			this.rbeAction.Click += new System.EventHandler(this.RadioButtonClick);
			this.rbeAction.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
			// 
			// lblNext4
			// 
			this.lblNext4.AccessibleDescription = resources.GetString("lblNext4.AccessibleDescription");
			this.lblNext4.AccessibleName = resources.GetString("lblNext4.AccessibleName");
			this.lblNext4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNext4.Anchor")));
			this.lblNext4.AutoSize = ((bool)(resources.GetObject("lblNext4.AutoSize")));
			this.lblNext4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNext4.Dock")));
			this.lblNext4.Enabled = ((bool)(resources.GetObject("lblNext4.Enabled")));
			this.lblNext4.Font = ((System.Drawing.Font)(resources.GetObject("lblNext4.Font")));
			this.lblNext4.Image = ((System.Drawing.Image)(resources.GetObject("lblNext4.Image")));
			this.lblNext4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext4.ImageAlign")));
			this.lblNext4.ImageIndex = ((int)(resources.GetObject("lblNext4.ImageIndex")));
			this.lblNext4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNext4.ImeMode")));
			this.lblNext4.Location = ((System.Drawing.Point)(resources.GetObject("lblNext4.Location")));
			this.lblNext4.Name = "lblNext4";
			this.lblNext4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNext4.RightToLeft")));
			this.lblNext4.Size = ((System.Drawing.Size)(resources.GetObject("lblNext4.Size")));
			this.lblNext4.TabIndex = ((int)(resources.GetObject("lblNext4.TabIndex")));
			this.lblNext4.Text = resources.GetString("lblNext4.Text");
			this.lblNext4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext4.TextAlign")));
			this.lblNext4.Visible = ((bool)(resources.GetObject("lblNext4.Visible")));
			// 
			// rbeSave
			// 
			this.rbeSave.AccessibleDescription = resources.GetString("rbeSave.AccessibleDescription");
			this.rbeSave.AccessibleName = resources.GetString("rbeSave.AccessibleName");
			this.rbeSave.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeSave.Anchor")));
			this.rbeSave.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeSave.Appearance")));
			this.rbeSave.AutoCheck = false;
			this.rbeSave.BackColor = System.Drawing.SystemColors.Control;
			this.rbeSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeSave.BackgroundImage")));
			this.rbeSave.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeSave.CheckAlign")));
			this.rbeSave.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeSave.Dock")));
			this.rbeSave.Enabled = ((bool)(resources.GetObject("rbeSave.Enabled")));
			this.rbeSave.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeSave.FlatStyle")));
			this.rbeSave.Font = ((System.Drawing.Font)(resources.GetObject("rbeSave.Font")));
			this.rbeSave.Image = ((System.Drawing.Image)(resources.GetObject("rbeSave.Image")));
			this.rbeSave.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeSave.ImageAlign")));
			this.rbeSave.ImageIndex = ((int)(resources.GetObject("rbeSave.ImageIndex")));
			this.rbeSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeSave.ImeMode")));
			this.rbeSave.Location = ((System.Drawing.Point)(resources.GetObject("rbeSave.Location")));
			this.rbeSave.Name = "rbeSave";
			this.rbeSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeSave.RightToLeft")));
			this.rbeSave.Size = ((System.Drawing.Size)(resources.GetObject("rbeSave.Size")));
			this.rbeSave.TabIndex = ((int)(resources.GetObject("rbeSave.TabIndex")));
			this.rbeSave.Text = resources.GetString("rbeSave.Text");
			this.rbeSave.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeSave.TextAlign")));
			this.rbeSave.Visible = ((bool)(resources.GetObject("rbeSave.Visible")));
			this.rbeSave.Click += new System.EventHandler(this.RadioButtonClick);
			this.rbeSave.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
			// 
			// lblNext5
			// 
			this.lblNext5.AccessibleDescription = resources.GetString("lblNext5.AccessibleDescription");
			this.lblNext5.AccessibleName = resources.GetString("lblNext5.AccessibleName");
			this.lblNext5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNext5.Anchor")));
			this.lblNext5.AutoSize = ((bool)(resources.GetObject("lblNext5.AutoSize")));
			this.lblNext5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNext5.Dock")));
			this.lblNext5.Enabled = ((bool)(resources.GetObject("lblNext5.Enabled")));
			this.lblNext5.Font = ((System.Drawing.Font)(resources.GetObject("lblNext5.Font")));
			this.lblNext5.Image = ((System.Drawing.Image)(resources.GetObject("lblNext5.Image")));
			this.lblNext5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext5.ImageAlign")));
			this.lblNext5.ImageIndex = ((int)(resources.GetObject("lblNext5.ImageIndex")));
			this.lblNext5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNext5.ImeMode")));
			this.lblNext5.Location = ((System.Drawing.Point)(resources.GetObject("lblNext5.Location")));
			this.lblNext5.Name = "lblNext5";
			this.lblNext5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNext5.RightToLeft")));
			this.lblNext5.Size = ((System.Drawing.Size)(resources.GetObject("lblNext5.Size")));
			this.lblNext5.TabIndex = ((int)(resources.GetObject("lblNext5.TabIndex")));
			this.lblNext5.Text = resources.GetString("lblNext5.Text");
			this.lblNext5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext5.TextAlign")));
			this.lblNext5.Visible = ((bool)(resources.GetObject("lblNext5.Visible")));
			// 
			// rbeForword
			// 
			this.rbeForword.AccessibleDescription = resources.GetString("rbeForword.AccessibleDescription");
			this.rbeForword.AccessibleName = resources.GetString("rbeForword.AccessibleName");
			this.rbeForword.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeForword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeForword.Anchor")));
			this.rbeForword.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeForword.Appearance")));
			this.rbeForword.AutoCheck = false;
			this.rbeForword.BackColor = System.Drawing.SystemColors.Control;
			this.rbeForword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeForword.BackgroundImage")));
			this.rbeForword.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeForword.CheckAlign")));
			this.rbeForword.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeForword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeForword.Dock")));
			this.rbeForword.Enabled = ((bool)(resources.GetObject("rbeForword.Enabled")));
			this.rbeForword.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeForword.FlatStyle")));
			this.rbeForword.Font = ((System.Drawing.Font)(resources.GetObject("rbeForword.Font")));
			this.rbeForword.Image = ((System.Drawing.Image)(resources.GetObject("rbeForword.Image")));
			this.rbeForword.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeForword.ImageAlign")));
			this.rbeForword.ImageIndex = ((int)(resources.GetObject("rbeForword.ImageIndex")));
			this.rbeForword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeForword.ImeMode")));
			this.rbeForword.Location = ((System.Drawing.Point)(resources.GetObject("rbeForword.Location")));
			this.rbeForword.Name = "rbeForword";
			this.rbeForword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeForword.RightToLeft")));
			this.rbeForword.Size = ((System.Drawing.Size)(resources.GetObject("rbeForword.Size")));
			this.rbeForword.TabIndex = ((int)(resources.GetObject("rbeForword.TabIndex")));
			this.rbeForword.Text = resources.GetString("rbeForword.Text");
			this.rbeForword.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeForword.TextAlign")));
			this.rbeForword.Visible = ((bool)(resources.GetObject("rbeForword.Visible")));
			this.rbeForword.Click += new System.EventHandler(this.RadioButtonClick);
			this.rbeForword.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
			// 
			// rbeStatus
			// 
			this.rbeStatus.AccessibleDescription = resources.GetString("rbeStatus.AccessibleDescription");
			this.rbeStatus.AccessibleName = resources.GetString("rbeStatus.AccessibleName");
			this.rbeStatus.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeStatus.Anchor")));
			this.rbeStatus.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeStatus.Appearance")));
			this.rbeStatus.AutoCheck = false;
			this.rbeStatus.BackColor = System.Drawing.SystemColors.Control;
			this.rbeStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeStatus.BackgroundImage")));
			this.rbeStatus.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStatus.CheckAlign")));
			this.rbeStatus.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeStatus.Dock")));
			this.rbeStatus.Enabled = ((bool)(resources.GetObject("rbeStatus.Enabled")));
			this.rbeStatus.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeStatus.FlatStyle")));
			this.rbeStatus.Font = ((System.Drawing.Font)(resources.GetObject("rbeStatus.Font")));
			this.rbeStatus.Image = ((System.Drawing.Image)(resources.GetObject("rbeStatus.Image")));
			this.rbeStatus.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStatus.ImageAlign")));
			this.rbeStatus.ImageIndex = ((int)(resources.GetObject("rbeStatus.ImageIndex")));
			this.rbeStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeStatus.ImeMode")));
			this.rbeStatus.Location = ((System.Drawing.Point)(resources.GetObject("rbeStatus.Location")));
			this.rbeStatus.Name = "rbeStatus";
			this.rbeStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeStatus.RightToLeft")));
			this.rbeStatus.Size = ((System.Drawing.Size)(resources.GetObject("rbeStatus.Size")));
			this.rbeStatus.TabIndex = ((int)(resources.GetObject("rbeStatus.TabIndex")));
			this.rbeStatus.Text = resources.GetString("rbeStatus.Text");
			this.rbeStatus.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStatus.TextAlign")));
			this.rbeStatus.Visible = ((bool)(resources.GetObject("rbeStatus.Visible")));
			this.rbeStatus.Click += new System.EventHandler(this.RadioButtonClick);
			this.rbeStatus.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
			// 
			// AdvanceMenuControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.rbeStatus);
			this.Controls.Add(this.rbeForword);
			this.Controls.Add(this.lblNext5);
			this.Controls.Add(this.rbeSave);
			this.Controls.Add(this.lblNext4);
			this.Controls.Add(this.rbeAction);
			this.Controls.Add(this.lblNext3);
			this.Controls.Add(this.rbeSymbol);
			this.Controls.Add(this.lblNext2);
			this.Controls.Add(this.rbeStation);
			this.Controls.Add(this.lblNext1);
			this.Controls.Add(this.rbeStart);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "AdvanceMenuControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		#region EventProcedure
		private void RadioButtonCheckedChanged(object sender, System.EventArgs e)
		{
			// Only RadioButtonExt controls are wired to this handler, so the cast holds.
			RadioButtonExt sw = (RadioButtonExt)sender;

			// ‘I‘ð‚³‚ê‚½SW‚ª‚ ‚é‚Æ‚«
			if ( sw.Checked )
			{
				// ‘I‘ð‚³‚ê‚½SW‚ª•ÏŒ»‚µ‚½‚Ì‚ÍAUŽóŽæ‚è—pSW
				if ( SelectedIndexChanged != null )
        {
        	// Raised only for the button that became checked, not for the one that was cleared, so
        	// one change fires this event once.
        	SelectedIndexChanged( this, e );
				}
			}


			// ‚Å‚«‚é‚¾‚¯tabstop‚ðOFF‚É‚·‚é
			this.rbeStart.TabStop = this.rbeStart.Checked;
			// Only the checked button keeps a tab stop, so Tab enters the menu once, on the active
			// step.
			this.rbeStation.TabStop = this.rbeStation.Checked;
			this.rbeSymbol.TabStop = this.rbeSymbol.Checked;
			this.rbeAction.TabStop = this.rbeAction.Checked;
			this.rbeSave.TabStop = this.rbeSave.Checked;
			this.rbeForword.TabStop = this.rbeForword.Checked;
			this.rbeStatus.TabStop = this.rbeStatus.Checked;
		}

		private void RadioButtonClick(object sender, System.EventArgs e)
		{
			RadioButtonExt sw = (RadioButtonExt)sender;

			// Clicking the step already active does nothing and raises no events.
			if ( ! sw.Checked )
			{
				#region BeforeChange
  			// With no subscriber the change goes ahead unconditionally.
  			if ( BeforeChange != null )
  			{
					// The args carry the current step and the clicked button's Tag so a handler
					// can compare both before it decides to cancel.
					ObsaTia.Controls.BeforeChangeEventArgs ev = new ObsaTia.Controls.BeforeChangeEventArgs(false,m_value,sw.Tag);
    			BeforeChange( sender, ev );
    			if ( ev.Cancel )
    			{
    				// A vetoed change puts focus back on the current step's button; SelectedButton
    				// is null while m_value is NOTHING or any value not mapped there, so a veto
    				// before any step is set leaves focus where it is.
    				if ( SelectedButton != null )
    					SelectedButton.Focus();
    				return;
					}
				}
				#endregion
  			// AutoCheck is off on every button, so this setter is the only path that moves the
  			// selection; each button's Refresh receives the new value and the CheckedChanged
  			// handlers then raise SelectedIndexChanged.
  			ActiveMenu = (ADVANCENUMBER)sw.Tag;
			}
		}
    
  	/// <summary>
  	/// A set made from code skips BeforeChange. Setting the current value again still refreshes all
  	/// seven buttons.
  	/// </summary>
  	public ADVANCENUMBER ActiveMenu
		{
    	get
			{
  			return m_value;
			}
    	set 
			{
    		// The value is stored before the buttons refresh, so handlers reached from Refresh
    		// already read the new ActiveMenu.
    		m_value = value;
   
    		this.rbeStart.Refresh(value);
				this.rbeStation.Refresh(value);
				this.rbeSymbol.Refresh(value);
				this.rbeAction.Refresh(value);
				this.rbeSave.Refresh(value);
				this.rbeForword.Refresh(value);
				this.rbeStatus.Refresh(value);
			}
		}

		/// <summary>
		/// For example, after ActiveMenu is set to ADVANCENUMBER.SAVE this returns rbeSave; NOTHING
		/// falls to the default branch and returns null.
		/// </summary>
		public RadioButtonExt SelectedButton
		{
			get
			{
				switch ( m_value )
  			{
  			  case ADVANCENUMBER.START  : return rbeStart;
  			  case ADVANCENUMBER.STATION: return rbeStation;
  			  case ADVANCENUMBER.SYMBOL : return rbeSymbol;
  			  case ADVANCENUMBER.ACTION : return rbeAction;
  			  case ADVANCENUMBER.SAVE   : return rbeSave;
  			  case ADVANCENUMBER.FORWORD: return rbeForword;
					case ADVANCENUMBER.STATUS : return rbeStatus;
					default                   : return null;				
				}	
			}
		}

		// ƒ{ƒ^ƒ“•\Ž¦•i¬‚³‚¢‚Æ‚«‚Í95ŒÀ’èj
		public int ButtonWidth
		{
			// There is no range check, so any int, including zero or a negative value, is applied
			// as it stands to all seven buttons.
			set
			{
				iButtonWidth = value;

				// ƒ{ƒ^ƒ“•\Ž¦•‚Ì•ÏX
				this.rbeStart.Width     = iButtonWidth;
				// Only widths change; positions stay as the designer placed them.
				this.rbeStation.Width   = iButtonWidth;
				this.rbeSymbol.Width    = iButtonWidth;
				this.rbeAction.Width    = iButtonWidth;
				this.rbeSave.Width      = iButtonWidth;
				this.rbeForword.Width   = iButtonWidth;
				this.rbeStatus.Width   	= iButtonWidth;
			}
			get
			{
				return iButtonWidth;
			}
		}
		#endregion

		#region Methods, etc
		/// <summary>
		/// Replaces the resource texts with strings from StringManager. rbeStation uses the NODE
		/// key and rbeForword the FORWARD key.
		/// </summary>
		private void InitializeString()
		{
			this.rbeStart.Text     = StringManager.GetString( SMK.AdvanceMenu_START   );
			this.rbeStation.Text   = StringManager.GetString( SMK.AdvanceMenu_NODE    );	// "START"‚É‘Î‚µ
			this.rbeSymbol.Text    = StringManager.GetString( SMK.AdvanceMenu_SYMBOL  );
			this.rbeAction.Text    = StringManager.GetString( SMK.AdvanceMenu_ACTION  );
			this.rbeSave.Text      = StringManager.GetString( SMK.AdvanceMenu_SAVE    );
			this.rbeForword.Text   = StringManager.GetString( SMK.AdvanceMenu_FORWARD );
			this.rbeStatus.Text   	= StringManager.GetString( SMK.AdvanceMenu_STATUS );	
		}

		/// <summary>
		/// Tags are set here rather than in the designer. Clicks before this runs would fail the
		/// cast in RadioButtonClick, and the constructor runs it before the control can be shown.
		/// </summary>
		private void InitializeControls()
		{
			// ƒ{ƒ^ƒ“•‚Ì‰Šú’l
			iButtonWidth = this.rbeStart.Width;

			// ƒ^ƒOó‚É‚·‚é(Advancenumber)
			this.rbeStart.Tag     = ADVANCENUMBER.START;
			// RadioButtonClick casts Tag to ADVANCENUMBER, so every button wired to it needs a Tag
			// of that type.
			this.rbeStation.Tag   = ADVANCENUMBER.STATION;
			this.rbeSymbol.Tag    = ADVANCENUMBER.SYMBOL;
			this.rbeAction.Tag    = ADVANCENUMBER.ACTION;
			this.rbeSave.Tag      = ADVANCENUMBER.SAVE;
			this.rbeForword.Tag   = ADVANCENUMBER.FORWORD;
			this.rbeStatus.Tag	= ADVANCENUMBER.STATUS;
		}
		#endregion
	}
}
