/*
 * A WinForms user control that offers twelve trigger-type options, each a RadioButtonExt paired
 * with a Label, and exposes the chosen option as a byte code from 1 to 12, or 0 when none of the
 * twelve is checked. Clicking either a button or its label raises SelectedChanged, and the label
 * path first checks its paired button. GPTypeLayout hides the two condition options and the two
 * node options and, when hiding, unchecks them. After InitializeComponent loads the designer
 * resources, InitializeString replaces every caption with text from StringManager.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObsaTia.Class;
using APSTEnv;

namespace DradeVia.Action.Controls
{
	/// <summary>
	/// TriggerTypeSelector의 요약 설명입니다.
	/// </summary>
	public class TriggerTypeSelector : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raised on every click of a button or label, even when the choice did not change, with
		/// this control as sender; handlers read ConditionType to learn the current code.
		/// </summary>
		public event EventHandler SelectedChanged;

		private ObsaTia.Controls.RadioButtonExt rbePowerOn;
		private ObsaTia.Controls.RadioButtonExt rbeSpecifyTime;
		private ObsaTia.Controls.RadioButtonExt rbeDeviceThroughOn;
		private ObsaTia.Controls.RadioButtonExt rbeDeviceThroughOff;
		private ObsaTia.Controls.RadioButtonExt rbeDeviceBecomeOn;
		private ObsaTia.Controls.RadioButtonExt rbeDeviceBecomeOff;
		private ObsaTia.Controls.RadioButtonExt rbeDeviceChange;
		private ObsaTia.Controls.RadioButtonExt rbeConditionThrough;
		private ObsaTia.Controls.RadioButtonExt rbeConditionBecome;
		private ObsaTia.Controls.RadioButtonExt rbeNodeConnect;
		private ObsaTia.Controls.RadioButtonExt rbeNodeDisconnect;
		private System.Windows.Forms.Label lblPowerOn;
		private System.Windows.Forms.Label lblSpecifyTime;
		private System.Windows.Forms.Label lblDeviceChange;
		private System.Windows.Forms.Label lblDeviceThroughOn;
		private System.Windows.Forms.Label lblDeviceThroughOff;
		private System.Windows.Forms.Label lblDeviceBecomeOn;
		private System.Windows.Forms.Label lblDeviceBecomeOff;
		private System.Windows.Forms.Label lblConditionThrough;
		private System.Windows.Forms.Label lblConditionBecome;
		private System.Windows.Forms.Label lblNodeConnect;
		private System.Windows.Forms.Label lblNodeDisconnect;
		private ObsaTia.Controls.RadioButtonExt rbeCycleTime;
		private System.Windows.Forms.Label lblCycleTime;

		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds only the last value given to GPTypeLayout; the hidden or shown state itself lives
		/// in the controls' Visible flags.
		/// </summary>
		private bool bGPTypeLayoutFlag = false;

		public TriggerTypeSelector()
		{
			// 이 호출은 Windows.Forms 폼 디자이너에 필요합니다.
			InitializeComponent();

			// Must follow InitializeComponent, because the controls are created there and their
			// resource captions are overwritten here.
			InitializeString();
		}

		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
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

		#region Component Designer generated code
		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TriggerTypeSelector));
			this.rbePowerOn = new ObsaTia.Controls.RadioButtonExt();
			this.rbeSpecifyTime = new ObsaTia.Controls.RadioButtonExt();
			this.rbeCycleTime = new ObsaTia.Controls.RadioButtonExt();
			this.rbeDeviceThroughOn = new ObsaTia.Controls.RadioButtonExt();
			this.rbeDeviceThroughOff = new ObsaTia.Controls.RadioButtonExt();
			this.rbeDeviceBecomeOn = new ObsaTia.Controls.RadioButtonExt();
			this.rbeDeviceBecomeOff = new ObsaTia.Controls.RadioButtonExt();
			this.rbeDeviceChange = new ObsaTia.Controls.RadioButtonExt();
			this.rbeConditionThrough = new ObsaTia.Controls.RadioButtonExt();
			this.rbeConditionBecome = new ObsaTia.Controls.RadioButtonExt();
			this.rbeNodeConnect = new ObsaTia.Controls.RadioButtonExt();
			this.rbeNodeDisconnect = new ObsaTia.Controls.RadioButtonExt();
			this.lblPowerOn = new System.Windows.Forms.Label();
			this.lblSpecifyTime = new System.Windows.Forms.Label();
			this.lblCycleTime = new System.Windows.Forms.Label();
			this.lblDeviceChange = new System.Windows.Forms.Label();
			this.lblDeviceThroughOn = new System.Windows.Forms.Label();
			this.lblDeviceThroughOff = new System.Windows.Forms.Label();
			this.lblDeviceBecomeOn = new System.Windows.Forms.Label();
			this.lblDeviceBecomeOff = new System.Windows.Forms.Label();
			this.lblConditionThrough = new System.Windows.Forms.Label();
			this.lblConditionBecome = new System.Windows.Forms.Label();
			this.lblNodeConnect = new System.Windows.Forms.Label();
			this.lblNodeDisconnect = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rbePowerOn
			// 
			this.rbePowerOn.AccessibleDescription = ((string)(resources.GetObject("rbePowerOn.AccessibleDescription")));
			this.rbePowerOn.AccessibleName = ((string)(resources.GetObject("rbePowerOn.AccessibleName")));
			this.rbePowerOn.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbePowerOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbePowerOn.Anchor")));
			this.rbePowerOn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbePowerOn.Appearance")));
			this.rbePowerOn.BackColor = System.Drawing.SystemColors.Control;
			this.rbePowerOn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbePowerOn.BackgroundImage")));
			this.rbePowerOn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbePowerOn.CheckAlign")));
			this.rbePowerOn.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbePowerOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbePowerOn.Dock")));
			this.rbePowerOn.Enabled = ((bool)(resources.GetObject("rbePowerOn.Enabled")));
			this.rbePowerOn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbePowerOn.FlatStyle")));
			this.rbePowerOn.Font = ((System.Drawing.Font)(resources.GetObject("rbePowerOn.Font")));
			this.rbePowerOn.Image = ((System.Drawing.Image)(resources.GetObject("rbePowerOn.Image")));
			this.rbePowerOn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbePowerOn.ImageAlign")));
			this.rbePowerOn.ImageIndex = ((int)(resources.GetObject("rbePowerOn.ImageIndex")));
			this.rbePowerOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbePowerOn.ImeMode")));
			this.rbePowerOn.Location = ((System.Drawing.Point)(resources.GetObject("rbePowerOn.Location")));
			this.rbePowerOn.Name = "rbePowerOn";
			this.rbePowerOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbePowerOn.RightToLeft")));
			this.rbePowerOn.Size = ((System.Drawing.Size)(resources.GetObject("rbePowerOn.Size")));
			this.rbePowerOn.TabIndex = ((int)(resources.GetObject("rbePowerOn.TabIndex")));
			this.rbePowerOn.Text = resources.GetString("rbePowerOn.Text");
			this.rbePowerOn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbePowerOn.TextAlign")));
			this.rbePowerOn.Visible = ((bool)(resources.GetObject("rbePowerOn.Visible")));
			this.rbePowerOn.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// rbeSpecifyTime
			// 
			this.rbeSpecifyTime.AccessibleDescription = ((string)(resources.GetObject("rbeSpecifyTime.AccessibleDescription")));
			this.rbeSpecifyTime.AccessibleName = ((string)(resources.GetObject("rbeSpecifyTime.AccessibleName")));
			this.rbeSpecifyTime.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeSpecifyTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeSpecifyTime.Anchor")));
			this.rbeSpecifyTime.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeSpecifyTime.Appearance")));
			this.rbeSpecifyTime.BackColor = System.Drawing.SystemColors.Control;
			this.rbeSpecifyTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeSpecifyTime.BackgroundImage")));
			this.rbeSpecifyTime.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeSpecifyTime.CheckAlign")));
			this.rbeSpecifyTime.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeSpecifyTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeSpecifyTime.Dock")));
			this.rbeSpecifyTime.Enabled = ((bool)(resources.GetObject("rbeSpecifyTime.Enabled")));
			this.rbeSpecifyTime.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeSpecifyTime.FlatStyle")));
			this.rbeSpecifyTime.Font = ((System.Drawing.Font)(resources.GetObject("rbeSpecifyTime.Font")));
			this.rbeSpecifyTime.Image = ((System.Drawing.Image)(resources.GetObject("rbeSpecifyTime.Image")));
			this.rbeSpecifyTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeSpecifyTime.ImageAlign")));
			this.rbeSpecifyTime.ImageIndex = ((int)(resources.GetObject("rbeSpecifyTime.ImageIndex")));
			this.rbeSpecifyTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeSpecifyTime.ImeMode")));
			this.rbeSpecifyTime.Location = ((System.Drawing.Point)(resources.GetObject("rbeSpecifyTime.Location")));
			this.rbeSpecifyTime.Name = "rbeSpecifyTime";
			this.rbeSpecifyTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeSpecifyTime.RightToLeft")));
			this.rbeSpecifyTime.Size = ((System.Drawing.Size)(resources.GetObject("rbeSpecifyTime.Size")));
			this.rbeSpecifyTime.TabIndex = ((int)(resources.GetObject("rbeSpecifyTime.TabIndex")));
			this.rbeSpecifyTime.Text = resources.GetString("rbeSpecifyTime.Text");
			this.rbeSpecifyTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeSpecifyTime.TextAlign")));
			this.rbeSpecifyTime.Visible = ((bool)(resources.GetObject("rbeSpecifyTime.Visible")));
			this.rbeSpecifyTime.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// rbeCycleTime
			// 
			this.rbeCycleTime.AccessibleDescription = ((string)(resources.GetObject("rbeCycleTime.AccessibleDescription")));
			this.rbeCycleTime.AccessibleName = ((string)(resources.GetObject("rbeCycleTime.AccessibleName")));
			this.rbeCycleTime.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeCycleTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeCycleTime.Anchor")));
			this.rbeCycleTime.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeCycleTime.Appearance")));
			this.rbeCycleTime.BackColor = System.Drawing.SystemColors.Control;
			this.rbeCycleTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeCycleTime.BackgroundImage")));
			this.rbeCycleTime.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeCycleTime.CheckAlign")));
			this.rbeCycleTime.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeCycleTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeCycleTime.Dock")));
			this.rbeCycleTime.Enabled = ((bool)(resources.GetObject("rbeCycleTime.Enabled")));
			this.rbeCycleTime.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeCycleTime.FlatStyle")));
			this.rbeCycleTime.Font = ((System.Drawing.Font)(resources.GetObject("rbeCycleTime.Font")));
			this.rbeCycleTime.Image = ((System.Drawing.Image)(resources.GetObject("rbeCycleTime.Image")));
			this.rbeCycleTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeCycleTime.ImageAlign")));
			this.rbeCycleTime.ImageIndex = ((int)(resources.GetObject("rbeCycleTime.ImageIndex")));
			this.rbeCycleTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeCycleTime.ImeMode")));
			this.rbeCycleTime.Location = ((System.Drawing.Point)(resources.GetObject("rbeCycleTime.Location")));
			this.rbeCycleTime.Name = "rbeCycleTime";
			this.rbeCycleTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeCycleTime.RightToLeft")));
			this.rbeCycleTime.Size = ((System.Drawing.Size)(resources.GetObject("rbeCycleTime.Size")));
			this.rbeCycleTime.TabIndex = ((int)(resources.GetObject("rbeCycleTime.TabIndex")));
			this.rbeCycleTime.Text = resources.GetString("rbeCycleTime.Text");
			this.rbeCycleTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeCycleTime.TextAlign")));
			this.rbeCycleTime.Visible = ((bool)(resources.GetObject("rbeCycleTime.Visible")));
			this.rbeCycleTime.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// rbeDeviceThroughOn
			// 
			this.rbeDeviceThroughOn.AccessibleDescription = ((string)(resources.GetObject("rbeDeviceThroughOn.AccessibleDescription")));
			this.rbeDeviceThroughOn.AccessibleName = ((string)(resources.GetObject("rbeDeviceThroughOn.AccessibleName")));
			this.rbeDeviceThroughOn.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeDeviceThroughOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeDeviceThroughOn.Anchor")));
			this.rbeDeviceThroughOn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeDeviceThroughOn.Appearance")));
			this.rbeDeviceThroughOn.BackColor = System.Drawing.SystemColors.Control;
			this.rbeDeviceThroughOn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeDeviceThroughOn.BackgroundImage")));
			this.rbeDeviceThroughOn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeDeviceThroughOn.CheckAlign")));
			this.rbeDeviceThroughOn.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeDeviceThroughOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeDeviceThroughOn.Dock")));
			this.rbeDeviceThroughOn.Enabled = ((bool)(resources.GetObject("rbeDeviceThroughOn.Enabled")));
			this.rbeDeviceThroughOn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeDeviceThroughOn.FlatStyle")));
			this.rbeDeviceThroughOn.Font = ((System.Drawing.Font)(resources.GetObject("rbeDeviceThroughOn.Font")));
			this.rbeDeviceThroughOn.Image = ((System.Drawing.Image)(resources.GetObject("rbeDeviceThroughOn.Image")));
			this.rbeDeviceThroughOn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeDeviceThroughOn.ImageAlign")));
			this.rbeDeviceThroughOn.ImageIndex = ((int)(resources.GetObject("rbeDeviceThroughOn.ImageIndex")));
			this.rbeDeviceThroughOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeDeviceThroughOn.ImeMode")));
			this.rbeDeviceThroughOn.Location = ((System.Drawing.Point)(resources.GetObject("rbeDeviceThroughOn.Location")));
			this.rbeDeviceThroughOn.Name = "rbeDeviceThroughOn";
			this.rbeDeviceThroughOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeDeviceThroughOn.RightToLeft")));
			this.rbeDeviceThroughOn.Size = ((System.Drawing.Size)(resources.GetObject("rbeDeviceThroughOn.Size")));
			this.rbeDeviceThroughOn.TabIndex = ((int)(resources.GetObject("rbeDeviceThroughOn.TabIndex")));
			this.rbeDeviceThroughOn.Text = resources.GetString("rbeDeviceThroughOn.Text");
			this.rbeDeviceThroughOn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeDeviceThroughOn.TextAlign")));
			this.rbeDeviceThroughOn.Visible = ((bool)(resources.GetObject("rbeDeviceThroughOn.Visible")));
			this.rbeDeviceThroughOn.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// rbeDeviceThroughOff
			// 
			this.rbeDeviceThroughOff.AccessibleDescription = ((string)(resources.GetObject("rbeDeviceThroughOff.AccessibleDescription")));
			this.rbeDeviceThroughOff.AccessibleName = ((string)(resources.GetObject("rbeDeviceThroughOff.AccessibleName")));
			this.rbeDeviceThroughOff.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeDeviceThroughOff.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeDeviceThroughOff.Anchor")));
			this.rbeDeviceThroughOff.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeDeviceThroughOff.Appearance")));
			this.rbeDeviceThroughOff.BackColor = System.Drawing.SystemColors.Control;
			this.rbeDeviceThroughOff.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeDeviceThroughOff.BackgroundImage")));
			this.rbeDeviceThroughOff.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeDeviceThroughOff.CheckAlign")));
			this.rbeDeviceThroughOff.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeDeviceThroughOff.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeDeviceThroughOff.Dock")));
			this.rbeDeviceThroughOff.Enabled = ((bool)(resources.GetObject("rbeDeviceThroughOff.Enabled")));
			this.rbeDeviceThroughOff.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeDeviceThroughOff.FlatStyle")));
			this.rbeDeviceThroughOff.Font = ((System.Drawing.Font)(resources.GetObject("rbeDeviceThroughOff.Font")));
			this.rbeDeviceThroughOff.Image = ((System.Drawing.Image)(resources.GetObject("rbeDeviceThroughOff.Image")));
			this.rbeDeviceThroughOff.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeDeviceThroughOff.ImageAlign")));
			this.rbeDeviceThroughOff.ImageIndex = ((int)(resources.GetObject("rbeDeviceThroughOff.ImageIndex")));
			this.rbeDeviceThroughOff.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeDeviceThroughOff.ImeMode")));
			this.rbeDeviceThroughOff.Location = ((System.Drawing.Point)(resources.GetObject("rbeDeviceThroughOff.Location")));
			this.rbeDeviceThroughOff.Name = "rbeDeviceThroughOff";
			this.rbeDeviceThroughOff.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeDeviceThroughOff.RightToLeft")));
			this.rbeDeviceThroughOff.Size = ((System.Drawing.Size)(resources.GetObject("rbeDeviceThroughOff.Size")));
			this.rbeDeviceThroughOff.TabIndex = ((int)(resources.GetObject("rbeDeviceThroughOff.TabIndex")));
			this.rbeDeviceThroughOff.Text = resources.GetString("rbeDeviceThroughOff.Text");
			this.rbeDeviceThroughOff.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeDeviceThroughOff.TextAlign")));
			this.rbeDeviceThroughOff.Visible = ((bool)(resources.GetObject("rbeDeviceThroughOff.Visible")));
			this.rbeDeviceThroughOff.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// rbeDeviceBecomeOn
			// 
			this.rbeDeviceBecomeOn.AccessibleDescription = ((string)(resources.GetObject("rbeDeviceBecomeOn.AccessibleDescription")));
			this.rbeDeviceBecomeOn.AccessibleName = ((string)(resources.GetObject("rbeDeviceBecomeOn.AccessibleName")));
			this.rbeDeviceBecomeOn.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeDeviceBecomeOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeDeviceBecomeOn.Anchor")));
			this.rbeDeviceBecomeOn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeDeviceBecomeOn.Appearance")));
			this.rbeDeviceBecomeOn.BackColor = System.Drawing.SystemColors.Control;
			this.rbeDeviceBecomeOn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeDeviceBecomeOn.BackgroundImage")));
			this.rbeDeviceBecomeOn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeDeviceBecomeOn.CheckAlign")));
			this.rbeDeviceBecomeOn.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeDeviceBecomeOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeDeviceBecomeOn.Dock")));
			this.rbeDeviceBecomeOn.Enabled = ((bool)(resources.GetObject("rbeDeviceBecomeOn.Enabled")));
			this.rbeDeviceBecomeOn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeDeviceBecomeOn.FlatStyle")));
			this.rbeDeviceBecomeOn.Font = ((System.Drawing.Font)(resources.GetObject("rbeDeviceBecomeOn.Font")));
			this.rbeDeviceBecomeOn.Image = ((System.Drawing.Image)(resources.GetObject("rbeDeviceBecomeOn.Image")));
			this.rbeDeviceBecomeOn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeDeviceBecomeOn.ImageAlign")));
			this.rbeDeviceBecomeOn.ImageIndex = ((int)(resources.GetObject("rbeDeviceBecomeOn.ImageIndex")));
			this.rbeDeviceBecomeOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeDeviceBecomeOn.ImeMode")));
			this.rbeDeviceBecomeOn.Location = ((System.Drawing.Point)(resources.GetObject("rbeDeviceBecomeOn.Location")));
			this.rbeDeviceBecomeOn.Name = "rbeDeviceBecomeOn";
			this.rbeDeviceBecomeOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeDeviceBecomeOn.RightToLeft")));
			this.rbeDeviceBecomeOn.Size = ((System.Drawing.Size)(resources.GetObject("rbeDeviceBecomeOn.Size")));
			this.rbeDeviceBecomeOn.TabIndex = ((int)(resources.GetObject("rbeDeviceBecomeOn.TabIndex")));
			this.rbeDeviceBecomeOn.Text = resources.GetString("rbeDeviceBecomeOn.Text");
			this.rbeDeviceBecomeOn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeDeviceBecomeOn.TextAlign")));
			this.rbeDeviceBecomeOn.Visible = ((bool)(resources.GetObject("rbeDeviceBecomeOn.Visible")));
			this.rbeDeviceBecomeOn.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// rbeDeviceBecomeOff
			// 
			this.rbeDeviceBecomeOff.AccessibleDescription = ((string)(resources.GetObject("rbeDeviceBecomeOff.AccessibleDescription")));
			this.rbeDeviceBecomeOff.AccessibleName = ((string)(resources.GetObject("rbeDeviceBecomeOff.AccessibleName")));
			this.rbeDeviceBecomeOff.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeDeviceBecomeOff.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeDeviceBecomeOff.Anchor")));
			this.rbeDeviceBecomeOff.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeDeviceBecomeOff.Appearance")));
			this.rbeDeviceBecomeOff.BackColor = System.Drawing.SystemColors.Control;
			this.rbeDeviceBecomeOff.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeDeviceBecomeOff.BackgroundImage")));
			this.rbeDeviceBecomeOff.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeDeviceBecomeOff.CheckAlign")));
			this.rbeDeviceBecomeOff.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeDeviceBecomeOff.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeDeviceBecomeOff.Dock")));
			this.rbeDeviceBecomeOff.Enabled = ((bool)(resources.GetObject("rbeDeviceBecomeOff.Enabled")));
			this.rbeDeviceBecomeOff.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeDeviceBecomeOff.FlatStyle")));
			this.rbeDeviceBecomeOff.Font = ((System.Drawing.Font)(resources.GetObject("rbeDeviceBecomeOff.Font")));
			this.rbeDeviceBecomeOff.Image = ((System.Drawing.Image)(resources.GetObject("rbeDeviceBecomeOff.Image")));
			this.rbeDeviceBecomeOff.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeDeviceBecomeOff.ImageAlign")));
			this.rbeDeviceBecomeOff.ImageIndex = ((int)(resources.GetObject("rbeDeviceBecomeOff.ImageIndex")));
			this.rbeDeviceBecomeOff.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeDeviceBecomeOff.ImeMode")));
			this.rbeDeviceBecomeOff.Location = ((System.Drawing.Point)(resources.GetObject("rbeDeviceBecomeOff.Location")));
			this.rbeDeviceBecomeOff.Name = "rbeDeviceBecomeOff";
			this.rbeDeviceBecomeOff.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeDeviceBecomeOff.RightToLeft")));
			this.rbeDeviceBecomeOff.Size = ((System.Drawing.Size)(resources.GetObject("rbeDeviceBecomeOff.Size")));
			this.rbeDeviceBecomeOff.TabIndex = ((int)(resources.GetObject("rbeDeviceBecomeOff.TabIndex")));
			this.rbeDeviceBecomeOff.Text = resources.GetString("rbeDeviceBecomeOff.Text");
			this.rbeDeviceBecomeOff.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeDeviceBecomeOff.TextAlign")));
			this.rbeDeviceBecomeOff.Visible = ((bool)(resources.GetObject("rbeDeviceBecomeOff.Visible")));
			this.rbeDeviceBecomeOff.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// rbeDeviceChange
			// 
			this.rbeDeviceChange.AccessibleDescription = ((string)(resources.GetObject("rbeDeviceChange.AccessibleDescription")));
			this.rbeDeviceChange.AccessibleName = ((string)(resources.GetObject("rbeDeviceChange.AccessibleName")));
			this.rbeDeviceChange.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeDeviceChange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeDeviceChange.Anchor")));
			this.rbeDeviceChange.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeDeviceChange.Appearance")));
			this.rbeDeviceChange.BackColor = System.Drawing.SystemColors.Control;
			this.rbeDeviceChange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeDeviceChange.BackgroundImage")));
			this.rbeDeviceChange.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeDeviceChange.CheckAlign")));
			this.rbeDeviceChange.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeDeviceChange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeDeviceChange.Dock")));
			this.rbeDeviceChange.Enabled = ((bool)(resources.GetObject("rbeDeviceChange.Enabled")));
			this.rbeDeviceChange.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeDeviceChange.FlatStyle")));
			this.rbeDeviceChange.Font = ((System.Drawing.Font)(resources.GetObject("rbeDeviceChange.Font")));
			this.rbeDeviceChange.Image = ((System.Drawing.Image)(resources.GetObject("rbeDeviceChange.Image")));
			this.rbeDeviceChange.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeDeviceChange.ImageAlign")));
			this.rbeDeviceChange.ImageIndex = ((int)(resources.GetObject("rbeDeviceChange.ImageIndex")));
			this.rbeDeviceChange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeDeviceChange.ImeMode")));
			this.rbeDeviceChange.Location = ((System.Drawing.Point)(resources.GetObject("rbeDeviceChange.Location")));
			this.rbeDeviceChange.Name = "rbeDeviceChange";
			this.rbeDeviceChange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeDeviceChange.RightToLeft")));
			this.rbeDeviceChange.Size = ((System.Drawing.Size)(resources.GetObject("rbeDeviceChange.Size")));
			this.rbeDeviceChange.TabIndex = ((int)(resources.GetObject("rbeDeviceChange.TabIndex")));
			this.rbeDeviceChange.Text = resources.GetString("rbeDeviceChange.Text");
			this.rbeDeviceChange.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeDeviceChange.TextAlign")));
			this.rbeDeviceChange.Visible = ((bool)(resources.GetObject("rbeDeviceChange.Visible")));
			this.rbeDeviceChange.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// rbeConditionThrough
			// 
			this.rbeConditionThrough.AccessibleDescription = ((string)(resources.GetObject("rbeConditionThrough.AccessibleDescription")));
			this.rbeConditionThrough.AccessibleName = ((string)(resources.GetObject("rbeConditionThrough.AccessibleName")));
			this.rbeConditionThrough.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeConditionThrough.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeConditionThrough.Anchor")));
			this.rbeConditionThrough.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeConditionThrough.Appearance")));
			this.rbeConditionThrough.BackColor = System.Drawing.SystemColors.Control;
			this.rbeConditionThrough.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeConditionThrough.BackgroundImage")));
			this.rbeConditionThrough.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeConditionThrough.CheckAlign")));
			this.rbeConditionThrough.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeConditionThrough.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeConditionThrough.Dock")));
			this.rbeConditionThrough.Enabled = ((bool)(resources.GetObject("rbeConditionThrough.Enabled")));
			this.rbeConditionThrough.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeConditionThrough.FlatStyle")));
			this.rbeConditionThrough.Font = ((System.Drawing.Font)(resources.GetObject("rbeConditionThrough.Font")));
			this.rbeConditionThrough.Image = ((System.Drawing.Image)(resources.GetObject("rbeConditionThrough.Image")));
			this.rbeConditionThrough.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeConditionThrough.ImageAlign")));
			this.rbeConditionThrough.ImageIndex = ((int)(resources.GetObject("rbeConditionThrough.ImageIndex")));
			this.rbeConditionThrough.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeConditionThrough.ImeMode")));
			this.rbeConditionThrough.Location = ((System.Drawing.Point)(resources.GetObject("rbeConditionThrough.Location")));
			this.rbeConditionThrough.Name = "rbeConditionThrough";
			this.rbeConditionThrough.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeConditionThrough.RightToLeft")));
			this.rbeConditionThrough.Size = ((System.Drawing.Size)(resources.GetObject("rbeConditionThrough.Size")));
			this.rbeConditionThrough.TabIndex = ((int)(resources.GetObject("rbeConditionThrough.TabIndex")));
			this.rbeConditionThrough.Text = resources.GetString("rbeConditionThrough.Text");
			this.rbeConditionThrough.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeConditionThrough.TextAlign")));
			this.rbeConditionThrough.Visible = ((bool)(resources.GetObject("rbeConditionThrough.Visible")));
			this.rbeConditionThrough.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// rbeConditionBecome
			// 
			this.rbeConditionBecome.AccessibleDescription = ((string)(resources.GetObject("rbeConditionBecome.AccessibleDescription")));
			this.rbeConditionBecome.AccessibleName = ((string)(resources.GetObject("rbeConditionBecome.AccessibleName")));
			this.rbeConditionBecome.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeConditionBecome.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeConditionBecome.Anchor")));
			this.rbeConditionBecome.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeConditionBecome.Appearance")));
			this.rbeConditionBecome.BackColor = System.Drawing.SystemColors.Control;
			this.rbeConditionBecome.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeConditionBecome.BackgroundImage")));
			this.rbeConditionBecome.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeConditionBecome.CheckAlign")));
			this.rbeConditionBecome.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeConditionBecome.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeConditionBecome.Dock")));
			this.rbeConditionBecome.Enabled = ((bool)(resources.GetObject("rbeConditionBecome.Enabled")));
			this.rbeConditionBecome.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeConditionBecome.FlatStyle")));
			this.rbeConditionBecome.Font = ((System.Drawing.Font)(resources.GetObject("rbeConditionBecome.Font")));
			this.rbeConditionBecome.Image = ((System.Drawing.Image)(resources.GetObject("rbeConditionBecome.Image")));
			this.rbeConditionBecome.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeConditionBecome.ImageAlign")));
			this.rbeConditionBecome.ImageIndex = ((int)(resources.GetObject("rbeConditionBecome.ImageIndex")));
			this.rbeConditionBecome.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeConditionBecome.ImeMode")));
			this.rbeConditionBecome.Location = ((System.Drawing.Point)(resources.GetObject("rbeConditionBecome.Location")));
			this.rbeConditionBecome.Name = "rbeConditionBecome";
			this.rbeConditionBecome.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeConditionBecome.RightToLeft")));
			this.rbeConditionBecome.Size = ((System.Drawing.Size)(resources.GetObject("rbeConditionBecome.Size")));
			this.rbeConditionBecome.TabIndex = ((int)(resources.GetObject("rbeConditionBecome.TabIndex")));
			this.rbeConditionBecome.Text = resources.GetString("rbeConditionBecome.Text");
			this.rbeConditionBecome.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeConditionBecome.TextAlign")));
			this.rbeConditionBecome.Visible = ((bool)(resources.GetObject("rbeConditionBecome.Visible")));
			this.rbeConditionBecome.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// rbeNodeConnect
			// 
			this.rbeNodeConnect.AccessibleDescription = ((string)(resources.GetObject("rbeNodeConnect.AccessibleDescription")));
			this.rbeNodeConnect.AccessibleName = ((string)(resources.GetObject("rbeNodeConnect.AccessibleName")));
			this.rbeNodeConnect.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeNodeConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeNodeConnect.Anchor")));
			this.rbeNodeConnect.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeNodeConnect.Appearance")));
			this.rbeNodeConnect.BackColor = System.Drawing.SystemColors.Control;
			this.rbeNodeConnect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeNodeConnect.BackgroundImage")));
			this.rbeNodeConnect.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeNodeConnect.CheckAlign")));
			this.rbeNodeConnect.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeNodeConnect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeNodeConnect.Dock")));
			this.rbeNodeConnect.Enabled = ((bool)(resources.GetObject("rbeNodeConnect.Enabled")));
			this.rbeNodeConnect.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeNodeConnect.FlatStyle")));
			this.rbeNodeConnect.Font = ((System.Drawing.Font)(resources.GetObject("rbeNodeConnect.Font")));
			this.rbeNodeConnect.Image = ((System.Drawing.Image)(resources.GetObject("rbeNodeConnect.Image")));
			this.rbeNodeConnect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeNodeConnect.ImageAlign")));
			this.rbeNodeConnect.ImageIndex = ((int)(resources.GetObject("rbeNodeConnect.ImageIndex")));
			this.rbeNodeConnect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeNodeConnect.ImeMode")));
			this.rbeNodeConnect.Location = ((System.Drawing.Point)(resources.GetObject("rbeNodeConnect.Location")));
			this.rbeNodeConnect.Name = "rbeNodeConnect";
			this.rbeNodeConnect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeNodeConnect.RightToLeft")));
			this.rbeNodeConnect.Size = ((System.Drawing.Size)(resources.GetObject("rbeNodeConnect.Size")));
			this.rbeNodeConnect.TabIndex = ((int)(resources.GetObject("rbeNodeConnect.TabIndex")));
			this.rbeNodeConnect.Text = resources.GetString("rbeNodeConnect.Text");
			this.rbeNodeConnect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeNodeConnect.TextAlign")));
			this.rbeNodeConnect.Visible = ((bool)(resources.GetObject("rbeNodeConnect.Visible")));
			this.rbeNodeConnect.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// rbeNodeDisconnect
			// 
			this.rbeNodeDisconnect.AccessibleDescription = ((string)(resources.GetObject("rbeNodeDisconnect.AccessibleDescription")));
			this.rbeNodeDisconnect.AccessibleName = ((string)(resources.GetObject("rbeNodeDisconnect.AccessibleName")));
			this.rbeNodeDisconnect.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbeNodeDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeNodeDisconnect.Anchor")));
			this.rbeNodeDisconnect.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeNodeDisconnect.Appearance")));
			this.rbeNodeDisconnect.BackColor = System.Drawing.SystemColors.Control;
			this.rbeNodeDisconnect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeNodeDisconnect.BackgroundImage")));
			this.rbeNodeDisconnect.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeNodeDisconnect.CheckAlign")));
			this.rbeNodeDisconnect.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbeNodeDisconnect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeNodeDisconnect.Dock")));
			this.rbeNodeDisconnect.Enabled = ((bool)(resources.GetObject("rbeNodeDisconnect.Enabled")));
			this.rbeNodeDisconnect.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeNodeDisconnect.FlatStyle")));
			this.rbeNodeDisconnect.Font = ((System.Drawing.Font)(resources.GetObject("rbeNodeDisconnect.Font")));
			this.rbeNodeDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("rbeNodeDisconnect.Image")));
			this.rbeNodeDisconnect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeNodeDisconnect.ImageAlign")));
			this.rbeNodeDisconnect.ImageIndex = ((int)(resources.GetObject("rbeNodeDisconnect.ImageIndex")));
			this.rbeNodeDisconnect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeNodeDisconnect.ImeMode")));
			this.rbeNodeDisconnect.Location = ((System.Drawing.Point)(resources.GetObject("rbeNodeDisconnect.Location")));
			this.rbeNodeDisconnect.Name = "rbeNodeDisconnect";
			this.rbeNodeDisconnect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeNodeDisconnect.RightToLeft")));
			this.rbeNodeDisconnect.Size = ((System.Drawing.Size)(resources.GetObject("rbeNodeDisconnect.Size")));
			this.rbeNodeDisconnect.TabIndex = ((int)(resources.GetObject("rbeNodeDisconnect.TabIndex")));
			this.rbeNodeDisconnect.Text = resources.GetString("rbeNodeDisconnect.Text");
			this.rbeNodeDisconnect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeNodeDisconnect.TextAlign")));
			this.rbeNodeDisconnect.Visible = ((bool)(resources.GetObject("rbeNodeDisconnect.Visible")));
			this.rbeNodeDisconnect.Click += new System.EventHandler(this.RadioButton_Click);
			// 
			// lblPowerOn
			// 
			this.lblPowerOn.AccessibleDescription = ((string)(resources.GetObject("lblPowerOn.AccessibleDescription")));
			this.lblPowerOn.AccessibleName = ((string)(resources.GetObject("lblPowerOn.AccessibleName")));
			this.lblPowerOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPowerOn.Anchor")));
			this.lblPowerOn.AutoSize = ((bool)(resources.GetObject("lblPowerOn.AutoSize")));
			this.lblPowerOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPowerOn.Dock")));
			this.lblPowerOn.Enabled = ((bool)(resources.GetObject("lblPowerOn.Enabled")));
			this.lblPowerOn.Font = ((System.Drawing.Font)(resources.GetObject("lblPowerOn.Font")));
			this.lblPowerOn.Image = ((System.Drawing.Image)(resources.GetObject("lblPowerOn.Image")));
			this.lblPowerOn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPowerOn.ImageAlign")));
			this.lblPowerOn.ImageIndex = ((int)(resources.GetObject("lblPowerOn.ImageIndex")));
			this.lblPowerOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPowerOn.ImeMode")));
			this.lblPowerOn.Location = ((System.Drawing.Point)(resources.GetObject("lblPowerOn.Location")));
			this.lblPowerOn.Name = "lblPowerOn";
			this.lblPowerOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPowerOn.RightToLeft")));
			this.lblPowerOn.Size = ((System.Drawing.Size)(resources.GetObject("lblPowerOn.Size")));
			this.lblPowerOn.TabIndex = ((int)(resources.GetObject("lblPowerOn.TabIndex")));
			this.lblPowerOn.Text = resources.GetString("lblPowerOn.Text");
			this.lblPowerOn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPowerOn.TextAlign")));
			this.lblPowerOn.Visible = ((bool)(resources.GetObject("lblPowerOn.Visible")));
			this.lblPowerOn.Click += new System.EventHandler(this.Label_Click);
			// 
			// lblSpecifyTime
			// 
			this.lblSpecifyTime.AccessibleDescription = ((string)(resources.GetObject("lblSpecifyTime.AccessibleDescription")));
			this.lblSpecifyTime.AccessibleName = ((string)(resources.GetObject("lblSpecifyTime.AccessibleName")));
			this.lblSpecifyTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSpecifyTime.Anchor")));
			this.lblSpecifyTime.AutoSize = ((bool)(resources.GetObject("lblSpecifyTime.AutoSize")));
			this.lblSpecifyTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSpecifyTime.Dock")));
			this.lblSpecifyTime.Enabled = ((bool)(resources.GetObject("lblSpecifyTime.Enabled")));
			this.lblSpecifyTime.Font = ((System.Drawing.Font)(resources.GetObject("lblSpecifyTime.Font")));
			this.lblSpecifyTime.Image = ((System.Drawing.Image)(resources.GetObject("lblSpecifyTime.Image")));
			this.lblSpecifyTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSpecifyTime.ImageAlign")));
			this.lblSpecifyTime.ImageIndex = ((int)(resources.GetObject("lblSpecifyTime.ImageIndex")));
			this.lblSpecifyTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSpecifyTime.ImeMode")));
			this.lblSpecifyTime.Location = ((System.Drawing.Point)(resources.GetObject("lblSpecifyTime.Location")));
			this.lblSpecifyTime.Name = "lblSpecifyTime";
			this.lblSpecifyTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSpecifyTime.RightToLeft")));
			this.lblSpecifyTime.Size = ((System.Drawing.Size)(resources.GetObject("lblSpecifyTime.Size")));
			this.lblSpecifyTime.TabIndex = ((int)(resources.GetObject("lblSpecifyTime.TabIndex")));
			this.lblSpecifyTime.Text = resources.GetString("lblSpecifyTime.Text");
			this.lblSpecifyTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSpecifyTime.TextAlign")));
			this.lblSpecifyTime.Visible = ((bool)(resources.GetObject("lblSpecifyTime.Visible")));
			this.lblSpecifyTime.Click += new System.EventHandler(this.Label_Click);
			// 
			// lblCycleTime
			// 
			this.lblCycleTime.AccessibleDescription = ((string)(resources.GetObject("lblCycleTime.AccessibleDescription")));
			this.lblCycleTime.AccessibleName = ((string)(resources.GetObject("lblCycleTime.AccessibleName")));
			this.lblCycleTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCycleTime.Anchor")));
			this.lblCycleTime.AutoSize = ((bool)(resources.GetObject("lblCycleTime.AutoSize")));
			this.lblCycleTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCycleTime.Dock")));
			this.lblCycleTime.Enabled = ((bool)(resources.GetObject("lblCycleTime.Enabled")));
			this.lblCycleTime.Font = ((System.Drawing.Font)(resources.GetObject("lblCycleTime.Font")));
			this.lblCycleTime.Image = ((System.Drawing.Image)(resources.GetObject("lblCycleTime.Image")));
			this.lblCycleTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCycleTime.ImageAlign")));
			this.lblCycleTime.ImageIndex = ((int)(resources.GetObject("lblCycleTime.ImageIndex")));
			this.lblCycleTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCycleTime.ImeMode")));
			this.lblCycleTime.Location = ((System.Drawing.Point)(resources.GetObject("lblCycleTime.Location")));
			this.lblCycleTime.Name = "lblCycleTime";
			this.lblCycleTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCycleTime.RightToLeft")));
			this.lblCycleTime.Size = ((System.Drawing.Size)(resources.GetObject("lblCycleTime.Size")));
			this.lblCycleTime.TabIndex = ((int)(resources.GetObject("lblCycleTime.TabIndex")));
			this.lblCycleTime.Text = resources.GetString("lblCycleTime.Text");
			this.lblCycleTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCycleTime.TextAlign")));
			this.lblCycleTime.Visible = ((bool)(resources.GetObject("lblCycleTime.Visible")));
			this.lblCycleTime.Click += new System.EventHandler(this.Label_Click);
			// 
			// lblDeviceChange
			// 
			this.lblDeviceChange.AccessibleDescription = ((string)(resources.GetObject("lblDeviceChange.AccessibleDescription")));
			this.lblDeviceChange.AccessibleName = ((string)(resources.GetObject("lblDeviceChange.AccessibleName")));
			this.lblDeviceChange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDeviceChange.Anchor")));
			this.lblDeviceChange.AutoSize = ((bool)(resources.GetObject("lblDeviceChange.AutoSize")));
			this.lblDeviceChange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDeviceChange.Dock")));
			this.lblDeviceChange.Enabled = ((bool)(resources.GetObject("lblDeviceChange.Enabled")));
			this.lblDeviceChange.Font = ((System.Drawing.Font)(resources.GetObject("lblDeviceChange.Font")));
			this.lblDeviceChange.Image = ((System.Drawing.Image)(resources.GetObject("lblDeviceChange.Image")));
			this.lblDeviceChange.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDeviceChange.ImageAlign")));
			this.lblDeviceChange.ImageIndex = ((int)(resources.GetObject("lblDeviceChange.ImageIndex")));
			this.lblDeviceChange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDeviceChange.ImeMode")));
			this.lblDeviceChange.Location = ((System.Drawing.Point)(resources.GetObject("lblDeviceChange.Location")));
			this.lblDeviceChange.Name = "lblDeviceChange";
			this.lblDeviceChange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDeviceChange.RightToLeft")));
			this.lblDeviceChange.Size = ((System.Drawing.Size)(resources.GetObject("lblDeviceChange.Size")));
			this.lblDeviceChange.TabIndex = ((int)(resources.GetObject("lblDeviceChange.TabIndex")));
			this.lblDeviceChange.Text = resources.GetString("lblDeviceChange.Text");
			this.lblDeviceChange.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDeviceChange.TextAlign")));
			this.lblDeviceChange.Visible = ((bool)(resources.GetObject("lblDeviceChange.Visible")));
			this.lblDeviceChange.Click += new System.EventHandler(this.Label_Click);
			// 
			// lblDeviceThroughOn
			// 
			this.lblDeviceThroughOn.AccessibleDescription = ((string)(resources.GetObject("lblDeviceThroughOn.AccessibleDescription")));
			this.lblDeviceThroughOn.AccessibleName = ((string)(resources.GetObject("lblDeviceThroughOn.AccessibleName")));
			this.lblDeviceThroughOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDeviceThroughOn.Anchor")));
			this.lblDeviceThroughOn.AutoSize = ((bool)(resources.GetObject("lblDeviceThroughOn.AutoSize")));
			this.lblDeviceThroughOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDeviceThroughOn.Dock")));
			this.lblDeviceThroughOn.Enabled = ((bool)(resources.GetObject("lblDeviceThroughOn.Enabled")));
			this.lblDeviceThroughOn.Font = ((System.Drawing.Font)(resources.GetObject("lblDeviceThroughOn.Font")));
			this.lblDeviceThroughOn.Image = ((System.Drawing.Image)(resources.GetObject("lblDeviceThroughOn.Image")));
			this.lblDeviceThroughOn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDeviceThroughOn.ImageAlign")));
			this.lblDeviceThroughOn.ImageIndex = ((int)(resources.GetObject("lblDeviceThroughOn.ImageIndex")));
			this.lblDeviceThroughOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDeviceThroughOn.ImeMode")));
			this.lblDeviceThroughOn.Location = ((System.Drawing.Point)(resources.GetObject("lblDeviceThroughOn.Location")));
			this.lblDeviceThroughOn.Name = "lblDeviceThroughOn";
			this.lblDeviceThroughOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDeviceThroughOn.RightToLeft")));
			this.lblDeviceThroughOn.Size = ((System.Drawing.Size)(resources.GetObject("lblDeviceThroughOn.Size")));
			this.lblDeviceThroughOn.TabIndex = ((int)(resources.GetObject("lblDeviceThroughOn.TabIndex")));
			this.lblDeviceThroughOn.Text = resources.GetString("lblDeviceThroughOn.Text");
			this.lblDeviceThroughOn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDeviceThroughOn.TextAlign")));
			this.lblDeviceThroughOn.Visible = ((bool)(resources.GetObject("lblDeviceThroughOn.Visible")));
			this.lblDeviceThroughOn.Click += new System.EventHandler(this.Label_Click);
			// 
			// lblDeviceThroughOff
			// 
			this.lblDeviceThroughOff.AccessibleDescription = ((string)(resources.GetObject("lblDeviceThroughOff.AccessibleDescription")));
			this.lblDeviceThroughOff.AccessibleName = ((string)(resources.GetObject("lblDeviceThroughOff.AccessibleName")));
			this.lblDeviceThroughOff.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDeviceThroughOff.Anchor")));
			this.lblDeviceThroughOff.AutoSize = ((bool)(resources.GetObject("lblDeviceThroughOff.AutoSize")));
			this.lblDeviceThroughOff.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDeviceThroughOff.Dock")));
			this.lblDeviceThroughOff.Enabled = ((bool)(resources.GetObject("lblDeviceThroughOff.Enabled")));
			this.lblDeviceThroughOff.Font = ((System.Drawing.Font)(resources.GetObject("lblDeviceThroughOff.Font")));
			this.lblDeviceThroughOff.Image = ((System.Drawing.Image)(resources.GetObject("lblDeviceThroughOff.Image")));
			this.lblDeviceThroughOff.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDeviceThroughOff.ImageAlign")));
			this.lblDeviceThroughOff.ImageIndex = ((int)(resources.GetObject("lblDeviceThroughOff.ImageIndex")));
			this.lblDeviceThroughOff.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDeviceThroughOff.ImeMode")));
			this.lblDeviceThroughOff.Location = ((System.Drawing.Point)(resources.GetObject("lblDeviceThroughOff.Location")));
			this.lblDeviceThroughOff.Name = "lblDeviceThroughOff";
			this.lblDeviceThroughOff.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDeviceThroughOff.RightToLeft")));
			this.lblDeviceThroughOff.Size = ((System.Drawing.Size)(resources.GetObject("lblDeviceThroughOff.Size")));
			this.lblDeviceThroughOff.TabIndex = ((int)(resources.GetObject("lblDeviceThroughOff.TabIndex")));
			this.lblDeviceThroughOff.Text = resources.GetString("lblDeviceThroughOff.Text");
			this.lblDeviceThroughOff.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDeviceThroughOff.TextAlign")));
			this.lblDeviceThroughOff.Visible = ((bool)(resources.GetObject("lblDeviceThroughOff.Visible")));
			this.lblDeviceThroughOff.Click += new System.EventHandler(this.Label_Click);
			// 
			// lblDeviceBecomeOn
			// 
			this.lblDeviceBecomeOn.AccessibleDescription = ((string)(resources.GetObject("lblDeviceBecomeOn.AccessibleDescription")));
			this.lblDeviceBecomeOn.AccessibleName = ((string)(resources.GetObject("lblDeviceBecomeOn.AccessibleName")));
			this.lblDeviceBecomeOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDeviceBecomeOn.Anchor")));
			this.lblDeviceBecomeOn.AutoSize = ((bool)(resources.GetObject("lblDeviceBecomeOn.AutoSize")));
			this.lblDeviceBecomeOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDeviceBecomeOn.Dock")));
			this.lblDeviceBecomeOn.Enabled = ((bool)(resources.GetObject("lblDeviceBecomeOn.Enabled")));
			this.lblDeviceBecomeOn.Font = ((System.Drawing.Font)(resources.GetObject("lblDeviceBecomeOn.Font")));
			this.lblDeviceBecomeOn.Image = ((System.Drawing.Image)(resources.GetObject("lblDeviceBecomeOn.Image")));
			this.lblDeviceBecomeOn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDeviceBecomeOn.ImageAlign")));
			this.lblDeviceBecomeOn.ImageIndex = ((int)(resources.GetObject("lblDeviceBecomeOn.ImageIndex")));
			this.lblDeviceBecomeOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDeviceBecomeOn.ImeMode")));
			this.lblDeviceBecomeOn.Location = ((System.Drawing.Point)(resources.GetObject("lblDeviceBecomeOn.Location")));
			this.lblDeviceBecomeOn.Name = "lblDeviceBecomeOn";
			this.lblDeviceBecomeOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDeviceBecomeOn.RightToLeft")));
			this.lblDeviceBecomeOn.Size = ((System.Drawing.Size)(resources.GetObject("lblDeviceBecomeOn.Size")));
			this.lblDeviceBecomeOn.TabIndex = ((int)(resources.GetObject("lblDeviceBecomeOn.TabIndex")));
			this.lblDeviceBecomeOn.Text = resources.GetString("lblDeviceBecomeOn.Text");
			this.lblDeviceBecomeOn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDeviceBecomeOn.TextAlign")));
			this.lblDeviceBecomeOn.Visible = ((bool)(resources.GetObject("lblDeviceBecomeOn.Visible")));
			this.lblDeviceBecomeOn.Click += new System.EventHandler(this.Label_Click);
			// 
			// lblDeviceBecomeOff
			// 
			this.lblDeviceBecomeOff.AccessibleDescription = ((string)(resources.GetObject("lblDeviceBecomeOff.AccessibleDescription")));
			this.lblDeviceBecomeOff.AccessibleName = ((string)(resources.GetObject("lblDeviceBecomeOff.AccessibleName")));
			this.lblDeviceBecomeOff.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDeviceBecomeOff.Anchor")));
			this.lblDeviceBecomeOff.AutoSize = ((bool)(resources.GetObject("lblDeviceBecomeOff.AutoSize")));
			this.lblDeviceBecomeOff.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDeviceBecomeOff.Dock")));
			this.lblDeviceBecomeOff.Enabled = ((bool)(resources.GetObject("lblDeviceBecomeOff.Enabled")));
			this.lblDeviceBecomeOff.Font = ((System.Drawing.Font)(resources.GetObject("lblDeviceBecomeOff.Font")));
			this.lblDeviceBecomeOff.Image = ((System.Drawing.Image)(resources.GetObject("lblDeviceBecomeOff.Image")));
			this.lblDeviceBecomeOff.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDeviceBecomeOff.ImageAlign")));
			this.lblDeviceBecomeOff.ImageIndex = ((int)(resources.GetObject("lblDeviceBecomeOff.ImageIndex")));
			this.lblDeviceBecomeOff.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDeviceBecomeOff.ImeMode")));
			this.lblDeviceBecomeOff.Location = ((System.Drawing.Point)(resources.GetObject("lblDeviceBecomeOff.Location")));
			this.lblDeviceBecomeOff.Name = "lblDeviceBecomeOff";
			this.lblDeviceBecomeOff.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDeviceBecomeOff.RightToLeft")));
			this.lblDeviceBecomeOff.Size = ((System.Drawing.Size)(resources.GetObject("lblDeviceBecomeOff.Size")));
			this.lblDeviceBecomeOff.TabIndex = ((int)(resources.GetObject("lblDeviceBecomeOff.TabIndex")));
			this.lblDeviceBecomeOff.Text = resources.GetString("lblDeviceBecomeOff.Text");
			this.lblDeviceBecomeOff.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDeviceBecomeOff.TextAlign")));
			this.lblDeviceBecomeOff.Visible = ((bool)(resources.GetObject("lblDeviceBecomeOff.Visible")));
			this.lblDeviceBecomeOff.Click += new System.EventHandler(this.Label_Click);
			// 
			// lblConditionThrough
			// 
			this.lblConditionThrough.AccessibleDescription = ((string)(resources.GetObject("lblConditionThrough.AccessibleDescription")));
			this.lblConditionThrough.AccessibleName = ((string)(resources.GetObject("lblConditionThrough.AccessibleName")));
			this.lblConditionThrough.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblConditionThrough.Anchor")));
			this.lblConditionThrough.AutoSize = ((bool)(resources.GetObject("lblConditionThrough.AutoSize")));
			this.lblConditionThrough.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblConditionThrough.Dock")));
			this.lblConditionThrough.Enabled = ((bool)(resources.GetObject("lblConditionThrough.Enabled")));
			this.lblConditionThrough.Font = ((System.Drawing.Font)(resources.GetObject("lblConditionThrough.Font")));
			this.lblConditionThrough.Image = ((System.Drawing.Image)(resources.GetObject("lblConditionThrough.Image")));
			this.lblConditionThrough.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblConditionThrough.ImageAlign")));
			this.lblConditionThrough.ImageIndex = ((int)(resources.GetObject("lblConditionThrough.ImageIndex")));
			this.lblConditionThrough.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblConditionThrough.ImeMode")));
			this.lblConditionThrough.Location = ((System.Drawing.Point)(resources.GetObject("lblConditionThrough.Location")));
			this.lblConditionThrough.Name = "lblConditionThrough";
			this.lblConditionThrough.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblConditionThrough.RightToLeft")));
			this.lblConditionThrough.Size = ((System.Drawing.Size)(resources.GetObject("lblConditionThrough.Size")));
			this.lblConditionThrough.TabIndex = ((int)(resources.GetObject("lblConditionThrough.TabIndex")));
			this.lblConditionThrough.Text = resources.GetString("lblConditionThrough.Text");
			this.lblConditionThrough.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblConditionThrough.TextAlign")));
			this.lblConditionThrough.Visible = ((bool)(resources.GetObject("lblConditionThrough.Visible")));
			this.lblConditionThrough.Click += new System.EventHandler(this.Label_Click);
			// 
			// lblConditionBecome
			// 
			this.lblConditionBecome.AccessibleDescription = ((string)(resources.GetObject("lblConditionBecome.AccessibleDescription")));
			this.lblConditionBecome.AccessibleName = ((string)(resources.GetObject("lblConditionBecome.AccessibleName")));
			this.lblConditionBecome.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblConditionBecome.Anchor")));
			this.lblConditionBecome.AutoSize = ((bool)(resources.GetObject("lblConditionBecome.AutoSize")));
			this.lblConditionBecome.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblConditionBecome.Dock")));
			this.lblConditionBecome.Enabled = ((bool)(resources.GetObject("lblConditionBecome.Enabled")));
			this.lblConditionBecome.Font = ((System.Drawing.Font)(resources.GetObject("lblConditionBecome.Font")));
			this.lblConditionBecome.Image = ((System.Drawing.Image)(resources.GetObject("lblConditionBecome.Image")));
			this.lblConditionBecome.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblConditionBecome.ImageAlign")));
			this.lblConditionBecome.ImageIndex = ((int)(resources.GetObject("lblConditionBecome.ImageIndex")));
			this.lblConditionBecome.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblConditionBecome.ImeMode")));
			this.lblConditionBecome.Location = ((System.Drawing.Point)(resources.GetObject("lblConditionBecome.Location")));
			this.lblConditionBecome.Name = "lblConditionBecome";
			this.lblConditionBecome.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblConditionBecome.RightToLeft")));
			this.lblConditionBecome.Size = ((System.Drawing.Size)(resources.GetObject("lblConditionBecome.Size")));
			this.lblConditionBecome.TabIndex = ((int)(resources.GetObject("lblConditionBecome.TabIndex")));
			this.lblConditionBecome.Text = resources.GetString("lblConditionBecome.Text");
			this.lblConditionBecome.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblConditionBecome.TextAlign")));
			this.lblConditionBecome.Visible = ((bool)(resources.GetObject("lblConditionBecome.Visible")));
			this.lblConditionBecome.Click += new System.EventHandler(this.Label_Click);
			// 
			// lblNodeConnect
			// 
			this.lblNodeConnect.AccessibleDescription = ((string)(resources.GetObject("lblNodeConnect.AccessibleDescription")));
			this.lblNodeConnect.AccessibleName = ((string)(resources.GetObject("lblNodeConnect.AccessibleName")));
			this.lblNodeConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNodeConnect.Anchor")));
			this.lblNodeConnect.AutoSize = ((bool)(resources.GetObject("lblNodeConnect.AutoSize")));
			this.lblNodeConnect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNodeConnect.Dock")));
			this.lblNodeConnect.Enabled = ((bool)(resources.GetObject("lblNodeConnect.Enabled")));
			this.lblNodeConnect.Font = ((System.Drawing.Font)(resources.GetObject("lblNodeConnect.Font")));
			this.lblNodeConnect.Image = ((System.Drawing.Image)(resources.GetObject("lblNodeConnect.Image")));
			this.lblNodeConnect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNodeConnect.ImageAlign")));
			this.lblNodeConnect.ImageIndex = ((int)(resources.GetObject("lblNodeConnect.ImageIndex")));
			this.lblNodeConnect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNodeConnect.ImeMode")));
			this.lblNodeConnect.Location = ((System.Drawing.Point)(resources.GetObject("lblNodeConnect.Location")));
			this.lblNodeConnect.Name = "lblNodeConnect";
			this.lblNodeConnect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNodeConnect.RightToLeft")));
			this.lblNodeConnect.Size = ((System.Drawing.Size)(resources.GetObject("lblNodeConnect.Size")));
			this.lblNodeConnect.TabIndex = ((int)(resources.GetObject("lblNodeConnect.TabIndex")));
			this.lblNodeConnect.Text = resources.GetString("lblNodeConnect.Text");
			this.lblNodeConnect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNodeConnect.TextAlign")));
			this.lblNodeConnect.Visible = ((bool)(resources.GetObject("lblNodeConnect.Visible")));
			this.lblNodeConnect.Click += new System.EventHandler(this.Label_Click);
			// 
			// lblNodeDisconnect
			// 
			this.lblNodeDisconnect.AccessibleDescription = ((string)(resources.GetObject("lblNodeDisconnect.AccessibleDescription")));
			this.lblNodeDisconnect.AccessibleName = ((string)(resources.GetObject("lblNodeDisconnect.AccessibleName")));
			this.lblNodeDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNodeDisconnect.Anchor")));
			this.lblNodeDisconnect.AutoSize = ((bool)(resources.GetObject("lblNodeDisconnect.AutoSize")));
			this.lblNodeDisconnect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNodeDisconnect.Dock")));
			this.lblNodeDisconnect.Enabled = ((bool)(resources.GetObject("lblNodeDisconnect.Enabled")));
			this.lblNodeDisconnect.Font = ((System.Drawing.Font)(resources.GetObject("lblNodeDisconnect.Font")));
			this.lblNodeDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("lblNodeDisconnect.Image")));
			this.lblNodeDisconnect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNodeDisconnect.ImageAlign")));
			this.lblNodeDisconnect.ImageIndex = ((int)(resources.GetObject("lblNodeDisconnect.ImageIndex")));
			this.lblNodeDisconnect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNodeDisconnect.ImeMode")));
			this.lblNodeDisconnect.Location = ((System.Drawing.Point)(resources.GetObject("lblNodeDisconnect.Location")));
			this.lblNodeDisconnect.Name = "lblNodeDisconnect";
			this.lblNodeDisconnect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNodeDisconnect.RightToLeft")));
			this.lblNodeDisconnect.Size = ((System.Drawing.Size)(resources.GetObject("lblNodeDisconnect.Size")));
			this.lblNodeDisconnect.TabIndex = ((int)(resources.GetObject("lblNodeDisconnect.TabIndex")));
			this.lblNodeDisconnect.Text = resources.GetString("lblNodeDisconnect.Text");
			this.lblNodeDisconnect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNodeDisconnect.TextAlign")));
			this.lblNodeDisconnect.Visible = ((bool)(resources.GetObject("lblNodeDisconnect.Visible")));
			this.lblNodeDisconnect.Click += new System.EventHandler(this.Label_Click);
			// 
			// TriggerTypeSelector
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.rbeNodeDisconnect);
			this.Controls.Add(this.rbeNodeConnect);
			this.Controls.Add(this.rbeConditionBecome);
			this.Controls.Add(this.rbeConditionThrough);
			this.Controls.Add(this.rbeDeviceBecomeOff);
			this.Controls.Add(this.rbeDeviceBecomeOn);
			this.Controls.Add(this.rbeDeviceThroughOff);
			this.Controls.Add(this.rbeDeviceThroughOn);
			this.Controls.Add(this.rbeDeviceChange);
			this.Controls.Add(this.rbeCycleTime);
			this.Controls.Add(this.rbeSpecifyTime);
			this.Controls.Add(this.rbePowerOn);
			this.Controls.Add(this.lblNodeDisconnect);
			this.Controls.Add(this.lblNodeConnect);
			this.Controls.Add(this.lblConditionBecome);
			this.Controls.Add(this.lblConditionThrough);
			this.Controls.Add(this.lblDeviceBecomeOff);
			this.Controls.Add(this.lblDeviceBecomeOn);
			this.Controls.Add(this.lblDeviceThroughOff);
			this.Controls.Add(this.lblDeviceThroughOn);
			this.Controls.Add(this.lblDeviceChange);
			this.Controls.Add(this.lblCycleTime);
			this.Controls.Add(this.lblSpecifyTime);
			this.Controls.Add(this.lblPowerOn);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TriggerTypeSelector";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shared Click handler for all twelve buttons; it forwards the event without looking at
		/// which button was clicked.
		/// </summary>
		private void RadioButton_Click(object sender, EventArgs e)
		{
			if(SelectedChanged != null)
				SelectedChanged(this, e);
			
		}

		/// <summary>
		/// Maps the clicked label to its paired button by reference, so clicking the caption text
		/// selects that option.
		/// </summary>
		private void Label_Click(object sender, EventArgs e)
		{
			if(sender.Equals(lblPowerOn))
				rbePowerOn.Checked = true;
			else if(sender.Equals(lblSpecifyTime))
				rbeSpecifyTime.Checked = true;
			else if(sender.Equals(lblCycleTime))
				rbeCycleTime.Checked = true;
			else if(sender.Equals(lblDeviceThroughOn))
				rbeDeviceThroughOn.Checked = true;
			else if(sender.Equals(lblDeviceThroughOff))
				rbeDeviceThroughOff.Checked = true;
			else if(sender.Equals(lblDeviceChange))
				rbeDeviceChange.Checked = true;
			else if(sender.Equals(lblDeviceBecomeOn))
				rbeDeviceBecomeOn.Checked = true;
			else if(sender.Equals(lblDeviceBecomeOff))
				rbeDeviceBecomeOff.Checked = true;
			else if(sender.Equals(lblConditionThrough))
				rbeConditionThrough.Checked = true;
			else if(sender.Equals(lblConditionBecome))
				rbeConditionBecome.Checked = true;
			else if(sender.Equals(lblNodeConnect))
				rbeNodeConnect.Checked = true;
			else if(sender.Equals(lblNodeDisconnect))
				rbeNodeDisconnect.Checked = true;

			// Raised after Checked is set, so a handler reading ConditionType sees the label's
			// option; a sender that matches no label checks nothing but still raises the event.
			if(SelectedChanged != null)
				SelectedChanged(this, e);
		}

		/// <summary>
		/// True hides the two condition options and the two node options together with their
		/// labels; false shows them again.
		/// </summary>
		public bool GPTypeLayout
		{
			get
			{
				return bGPTypeLayoutFlag;
			}
			set
			{
				rbeConditionThrough.Visible = !value;
				lblConditionThrough.Visible = !value;
				rbeConditionBecome.Visible = !value;
				lblConditionBecome.Visible = !value;
				rbeNodeConnect.Visible = !value;
				lblNodeConnect.Visible = !value;
				rbeNodeDisconnect.Visible = !value;
				lblNodeDisconnect.Visible = !value;

				// Unchecking happens only when hiding, so ConditionType cannot report a hidden
				// choice that was checked before the switch; showing them again does not restore
				// that earlier check.
				if(value)
				{
					rbeConditionThrough.Checked = false;
					rbeConditionBecome.Checked = false;
					rbeNodeConnect.Checked = false;
					rbeNodeDisconnect.Checked = false;
				}

				bGPTypeLayoutFlag = value;
			}
		}

		/// <summary>
		/// Codes do not follow the field declaration order: device change is 6, while device become
		/// on and off are 7 and 8.
		/// </summary>
		public Byte ConditionType
		{
			get
			{
				// Tests the buttons in a fixed order and returns the code of the first checked
				// one; for example, with rbeDeviceChange checked and the first five buttons
				// unchecked, the result is 6.
				if(rbePowerOn.Checked)
					return 1;
				else if(rbeSpecifyTime.Checked)
					return 2;
				else if(rbeCycleTime.Checked)
					return 3;
				else if(rbeDeviceThroughOn.Checked)
					return 4;
				else if(rbeDeviceThroughOff.Checked)
					return 5;
				else if(rbeDeviceChange.Checked)
					return 6;
				else if(rbeDeviceBecomeOn.Checked)
					return 7;
				else if(rbeDeviceBecomeOff.Checked)
					return 8;
				else if(rbeConditionThrough.Checked)
					return 9;
				else if(rbeConditionBecome.Checked)
					return 10;
				else if(rbeNodeConnect.Checked)
					return 11;
				else if(rbeNodeDisconnect.Checked)
					return 12;

				// 0 means that none of the twelve buttons is checked.
				return 0;
			}
			// Checks the button for codes 1 to 12; this setter does not raise SelectedChanged
			// itself.
			set
			{
				switch(value)
				{
					case 1:
						rbePowerOn.Checked = true;
						break;
					case 2 :
						rbeSpecifyTime.Checked = true;
						break;
					case 3 :
						rbeCycleTime.Checked = true;
						break;
					case 4 :
						rbeDeviceThroughOn.Checked = true;
						break;
					case 5 :
						rbeDeviceThroughOff.Checked = true;
						break;
					case 6 :
						rbeDeviceChange.Checked = true;
						break;
					case 7 :
						rbeDeviceBecomeOn.Checked = true;
						break;
					case 8 :
						rbeDeviceBecomeOff.Checked = true;
						break;
					case 9 :
						rbeConditionThrough.Checked = true;
						break;
					case 10 :
						rbeConditionBecome.Checked = true;
						break;
					case 11 :
						rbeNodeConnect.Checked = true;
						break;
					case 12 :
						rbeNodeDisconnect.Checked = true;
						break;
					// Any other value, 0 included, unchecks only the first checked button found in
					// the getter's order; for example, setting 0 while rbeSpecifyTime alone is
					// checked leaves nothing checked, so the getter then returns 0.
					default :
						if(rbePowerOn.Checked)
							rbePowerOn.Checked = false;
						else if(rbeSpecifyTime.Checked)
							rbeSpecifyTime.Checked = false;
						else if(rbeCycleTime.Checked)
							rbeCycleTime.Checked = false;
						else if(rbeDeviceThroughOn.Checked)
							rbeDeviceThroughOn.Checked = false;
						else if(rbeDeviceThroughOff.Checked)
							rbeDeviceThroughOff.Checked = false;
						else if(rbeDeviceChange.Checked)
							rbeDeviceChange.Checked = false;
						else if(rbeDeviceBecomeOn.Checked)
							rbeDeviceBecomeOn.Checked = false;
						else if(rbeDeviceBecomeOff.Checked)
							rbeDeviceBecomeOff.Checked = false;
						else if(rbeConditionThrough.Checked)
							rbeConditionThrough.Checked = false;
						else if(rbeConditionBecome.Checked)
							rbeConditionBecome.Checked = false;
						else if(rbeNodeConnect.Checked)
							rbeNodeConnect.Checked = false;
						else if(rbeNodeDisconnect.Checked)
							rbeNodeDisconnect.Checked = false;
						break;
				}
			}
		}

		/// <summary>
		/// Each button and its label get the same StringManager text for the same key, so the
		/// button caption and the label caption read alike.
		/// </summary>
		private void InitializeString()
		{
			rbePowerOn.Text				= StringManager.GetString(SMK.TRIGGER_POWER_ON);
			rbeSpecifyTime.Text			= StringManager.GetString(SMK.TRIGGER_SPECIFY_TIME);
			rbeCycleTime.Text			= StringManager.GetString(SMK.TRIGGER_UNIFORM_CYCLE);				
			rbeDeviceThroughOn.Text		= StringManager.GetString(SMK.TRIGGER_DEVICE_THROUGH_ON);
			rbeDeviceThroughOff.Text	= StringManager.GetString(SMK.TRIGGER_DEVICE_THROUGH_OFF);
			rbeDeviceChange.Text		= StringManager.GetString(SMK.TRIGGER_DEVICE_CHANGE);
			rbeDeviceBecomeOn.Text		= StringManager.GetString(SMK.TRIGGER_DEVICE_BECOME_ON);
			rbeDeviceBecomeOff.Text		= StringManager.GetString(SMK.TRIGGER_DEVICE_BECOME_OFF);
			rbeConditionThrough.Text	= StringManager.GetString(SMK.TRIGGER_CONDITION_THROUGH);
			rbeConditionBecome.Text		= StringManager.GetString(SMK.TRIGGER_CONDITION_BECOME);
			rbeNodeConnect.Text			= StringManager.GetString(SMK.TRIGGER_NODE_CONNECT);
			rbeNodeDisconnect.Text		= StringManager.GetString(SMK.TRIGGER_NODE_DISCONNECT);

			lblPowerOn.Text				= StringManager.GetString(SMK.TRIGGER_POWER_ON);
			lblSpecifyTime.Text			= StringManager.GetString(SMK.TRIGGER_SPECIFY_TIME);
			lblCycleTime.Text			= StringManager.GetString(SMK.TRIGGER_UNIFORM_CYCLE);				
			lblDeviceThroughOn.Text		= StringManager.GetString(SMK.TRIGGER_DEVICE_THROUGH_ON);
			lblDeviceThroughOff.Text	= StringManager.GetString(SMK.TRIGGER_DEVICE_THROUGH_OFF);
			lblDeviceChange.Text		= StringManager.GetString(SMK.TRIGGER_DEVICE_CHANGE);
			lblDeviceBecomeOn.Text		= StringManager.GetString(SMK.TRIGGER_DEVICE_BECOME_ON);
			lblDeviceBecomeOff.Text		= StringManager.GetString(SMK.TRIGGER_DEVICE_BECOME_OFF);
			lblConditionThrough.Text	= StringManager.GetString(SMK.TRIGGER_CONDITION_THROUGH);
			lblConditionBecome.Text		= StringManager.GetString(SMK.TRIGGER_CONDITION_BECOME);
			lblNodeConnect.Text			= StringManager.GetString(SMK.TRIGGER_NODE_CONNECT);
			lblNodeDisconnect.Text		= StringManager.GetString(SMK.TRIGGER_NODE_DISCONNECT);
		}
	}
}
