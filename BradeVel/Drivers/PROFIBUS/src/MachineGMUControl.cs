/*
 * Edits the settings of a PROFIBUS node: the direct input and output data sizes, whether packet
 * transfer is used, and a language choice. DoDataExchange moves these values between the controls
 * and named keys through DDX_Text, loading when bSave is false and storing when it is true. Packet
 * transfer and language are packed into one model number from 0 to 3, carried by a hidden text
 * box. Whenever the sizes or the packet checkbox change, updateTotalIOValues recomputes the
 * displayed totals and the spinner limits. A failed size check on save returns 65535.
 */
using System ;
using System.ComponentModel ;
using System.Data ;
using System.Drawing ;
using System.Windows.Forms ;
using System.Reflection;
using BradeVel.BaseClasses.EditDriver ;
using BradeVel.BaseClasses.EditDriver.Interface ;

namespace BradeVel.Drivers.PROFIBUS
{
	public class MachineGMUControl : DriverControl
	{
		#region Declare
		/// <summary>
		/// Set on load to whether packet transfer was on. On save, if the checkbox is now clear
		/// while this is true, an information message is shown.
		/// </summary>
		private bool bPacketTransferUsed = false;
		#endregion
		private System.Windows.Forms.GroupBox gbDirectIO;
		private System.Windows.Forms.NumericUpDown udInput;
		private System.Windows.Forms.Label lbInput;
		private System.Windows.Forms.Label lbInput1;
		private System.Windows.Forms.NumericUpDown udOutput;
		private System.Windows.Forms.Label lbOutput;
		private System.Windows.Forms.Label lbOutput1;
		private System.Windows.Forms.GroupBox gbTotalIO;
		private System.Windows.Forms.TextBox tbTotalInput;
		private System.Windows.Forms.Label lbTotalInput1;
		private System.Windows.Forms.Label lbTotalInput;
		private System.Windows.Forms.Label lbTotalOutput;
		private System.Windows.Forms.Label lbTotalOutput1;
		private System.Windows.Forms.TextBox tbTotalOutput;
		private System.Windows.Forms.Button bnDefault;
		private System.Windows.Forms.GroupBox gbPacketTransfer;
		private System.Windows.Forms.CheckBox chPacketTransfer;
		private System.Windows.Forms.RadioButton rdEnglish;
		private System.Windows.Forms.RadioButton rdGerman;
		private System.Windows.Forms.Label lbLanguage;
		private System.Windows.Forms.Label lbDirectIONote;
		private System.Windows.Forms.TextBox txtPlcModel;
		private System.ComponentModel.IContainer components = null;

		public MachineGMUControl() //Defines GroupNo.
		{
			InitializeComponent();

			// Never added to Controls; it only carries the model number through DDX_Text as text.
			txtPlcModel = new TextBox() ;
			this.ControlShow( "lbComment", false ) ;

			//-----直接入出力データサイズ初期置
			udInput.Minimum = 0 ;
			// These limits are provisional. Once updateTotalIOValues runs, they become 1-112
			// without packet transfer and 0-104 with it.
			udInput.Maximum = 112 ;
			udOutput.Minimum =0 ;
			udOutput.Maximum = 112 ;

			//-----パケット通信初期置
			chPacketTransfer.Checked = false ;							//パケット通信を使用しない
			bPacketTransferUsed = false ;

			//-----言語切替スイッチ初期置
			rdEnglish.Checked = true ;

			// Registers the labels' current text under the inputsize and outputsize keys.
			m_TitleTbl[string.Format("[node],{0}", "inputsize")] = this.lbInput.Text ; 
			m_TitleTbl[string.Format("[node],{0}", "outputsize")] = this.lbOutput.Text ; 

			Group = "guimachinegmu" ;	//Default:"default"
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineGMUControl));
			this.gbDirectIO = new System.Windows.Forms.GroupBox();
			this.lbDirectIONote = new System.Windows.Forms.Label();
			this.lbInput1 = new System.Windows.Forms.Label();
			this.udInput = new System.Windows.Forms.NumericUpDown();
			this.lbInput = new System.Windows.Forms.Label();
			this.udOutput = new System.Windows.Forms.NumericUpDown();
			this.lbOutput = new System.Windows.Forms.Label();
			this.lbOutput1 = new System.Windows.Forms.Label();
			this.gbTotalIO = new System.Windows.Forms.GroupBox();
			this.tbTotalInput = new System.Windows.Forms.TextBox();
			this.lbTotalInput1 = new System.Windows.Forms.Label();
			this.lbTotalInput = new System.Windows.Forms.Label();
			this.lbTotalOutput = new System.Windows.Forms.Label();
			this.lbTotalOutput1 = new System.Windows.Forms.Label();
			this.tbTotalOutput = new System.Windows.Forms.TextBox();
			this.bnDefault = new System.Windows.Forms.Button();
			this.gbPacketTransfer = new System.Windows.Forms.GroupBox();
			this.lbLanguage = new System.Windows.Forms.Label();
			this.rdGerman = new System.Windows.Forms.RadioButton();
			this.rdEnglish = new System.Windows.Forms.RadioButton();
			this.chPacketTransfer = new System.Windows.Forms.CheckBox();
			this.gbDirectIO.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udOutput)).BeginInit();
			this.gbTotalIO.SuspendLayout();
			this.gbPacketTransfer.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbDirectIO
			// 
			this.gbDirectIO.AccessibleDescription = resources.GetString("gbDirectIO.AccessibleDescription");
			this.gbDirectIO.AccessibleName = resources.GetString("gbDirectIO.AccessibleName");
			this.gbDirectIO.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbDirectIO.Anchor")));
			this.gbDirectIO.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbDirectIO.BackgroundImage")));
			this.gbDirectIO.Controls.Add(this.lbDirectIONote);
			this.gbDirectIO.Controls.Add(this.lbInput1);
			this.gbDirectIO.Controls.Add(this.udInput);
			this.gbDirectIO.Controls.Add(this.lbInput);
			this.gbDirectIO.Controls.Add(this.udOutput);
			this.gbDirectIO.Controls.Add(this.lbOutput);
			this.gbDirectIO.Controls.Add(this.lbOutput1);
			this.gbDirectIO.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbDirectIO.Dock")));
			this.gbDirectIO.Enabled = ((bool)(resources.GetObject("gbDirectIO.Enabled")));
			this.gbDirectIO.Font = ((System.Drawing.Font)(resources.GetObject("gbDirectIO.Font")));
			this.gbDirectIO.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbDirectIO.ImeMode")));
			this.gbDirectIO.Location = ((System.Drawing.Point)(resources.GetObject("gbDirectIO.Location")));
			this.gbDirectIO.Name = "gbDirectIO";
			this.gbDirectIO.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbDirectIO.RightToLeft")));
			this.gbDirectIO.Size = ((System.Drawing.Size)(resources.GetObject("gbDirectIO.Size")));
			this.gbDirectIO.TabIndex = ((int)(resources.GetObject("gbDirectIO.TabIndex")));
			this.gbDirectIO.TabStop = false;
			this.gbDirectIO.Text = resources.GetString("gbDirectIO.Text");
			this.gbDirectIO.Visible = ((bool)(resources.GetObject("gbDirectIO.Visible")));
			// 
			// lbDirectIONote
			// 
			this.lbDirectIONote.AccessibleDescription = resources.GetString("lbDirectIONote.AccessibleDescription");
			this.lbDirectIONote.AccessibleName = resources.GetString("lbDirectIONote.AccessibleName");
			this.lbDirectIONote.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDirectIONote.Anchor")));
			this.lbDirectIONote.AutoSize = ((bool)(resources.GetObject("lbDirectIONote.AutoSize")));
			this.lbDirectIONote.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDirectIONote.Dock")));
			this.lbDirectIONote.Enabled = ((bool)(resources.GetObject("lbDirectIONote.Enabled")));
			this.lbDirectIONote.Font = ((System.Drawing.Font)(resources.GetObject("lbDirectIONote.Font")));
			this.lbDirectIONote.Image = ((System.Drawing.Image)(resources.GetObject("lbDirectIONote.Image")));
			this.lbDirectIONote.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDirectIONote.ImageAlign")));
			this.lbDirectIONote.ImageIndex = ((int)(resources.GetObject("lbDirectIONote.ImageIndex")));
			this.lbDirectIONote.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDirectIONote.ImeMode")));
			this.lbDirectIONote.Location = ((System.Drawing.Point)(resources.GetObject("lbDirectIONote.Location")));
			this.lbDirectIONote.Name = "lbDirectIONote";
			this.lbDirectIONote.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDirectIONote.RightToLeft")));
			this.lbDirectIONote.Size = ((System.Drawing.Size)(resources.GetObject("lbDirectIONote.Size")));
			this.lbDirectIONote.TabIndex = ((int)(resources.GetObject("lbDirectIONote.TabIndex")));
			this.lbDirectIONote.Text = resources.GetString("lbDirectIONote.Text");
			this.lbDirectIONote.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDirectIONote.TextAlign")));
			this.lbDirectIONote.Visible = ((bool)(resources.GetObject("lbDirectIONote.Visible")));
			// 
			// lbInput1
			// 
			this.lbInput1.AccessibleDescription = resources.GetString("lbInput1.AccessibleDescription");
			this.lbInput1.AccessibleName = resources.GetString("lbInput1.AccessibleName");
			this.lbInput1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbInput1.Anchor")));
			this.lbInput1.AutoSize = ((bool)(resources.GetObject("lbInput1.AutoSize")));
			this.lbInput1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbInput1.Dock")));
			this.lbInput1.Enabled = ((bool)(resources.GetObject("lbInput1.Enabled")));
			this.lbInput1.Font = ((System.Drawing.Font)(resources.GetObject("lbInput1.Font")));
			this.lbInput1.Image = ((System.Drawing.Image)(resources.GetObject("lbInput1.Image")));
			this.lbInput1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInput1.ImageAlign")));
			this.lbInput1.ImageIndex = ((int)(resources.GetObject("lbInput1.ImageIndex")));
			this.lbInput1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbInput1.ImeMode")));
			this.lbInput1.Location = ((System.Drawing.Point)(resources.GetObject("lbInput1.Location")));
			this.lbInput1.Name = "lbInput1";
			this.lbInput1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbInput1.RightToLeft")));
			this.lbInput1.Size = ((System.Drawing.Size)(resources.GetObject("lbInput1.Size")));
			this.lbInput1.TabIndex = ((int)(resources.GetObject("lbInput1.TabIndex")));
			this.lbInput1.Text = resources.GetString("lbInput1.Text");
			this.lbInput1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInput1.TextAlign")));
			this.lbInput1.Visible = ((bool)(resources.GetObject("lbInput1.Visible")));
			// 
			// udInput
			// 
			this.udInput.AccessibleDescription = resources.GetString("udInput.AccessibleDescription");
			this.udInput.AccessibleName = resources.GetString("udInput.AccessibleName");
			this.udInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udInput.Anchor")));
			this.udInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udInput.Dock")));
			this.udInput.Enabled = ((bool)(resources.GetObject("udInput.Enabled")));
			this.udInput.Font = ((System.Drawing.Font)(resources.GetObject("udInput.Font")));
			this.udInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udInput.ImeMode")));
			this.udInput.Location = ((System.Drawing.Point)(resources.GetObject("udInput.Location")));
			this.udInput.Name = "udInput";
			this.udInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udInput.RightToLeft")));
			this.udInput.Size = ((System.Drawing.Size)(resources.GetObject("udInput.Size")));
			this.udInput.TabIndex = ((int)(resources.GetObject("udInput.TabIndex")));
			this.udInput.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udInput.TextAlign")));
			this.udInput.ThousandsSeparator = ((bool)(resources.GetObject("udInput.ThousandsSeparator")));
			this.udInput.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udInput.UpDownAlign")));
			this.udInput.Visible = ((bool)(resources.GetObject("udInput.Visible")));
			this.udInput.ValueChanged += new System.EventHandler(this.udInput_ValueChanged);
			// 
			// lbInput
			// 
			this.lbInput.AccessibleDescription = resources.GetString("lbInput.AccessibleDescription");
			this.lbInput.AccessibleName = resources.GetString("lbInput.AccessibleName");
			this.lbInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbInput.Anchor")));
			this.lbInput.AutoSize = ((bool)(resources.GetObject("lbInput.AutoSize")));
			this.lbInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbInput.Dock")));
			this.lbInput.Enabled = ((bool)(resources.GetObject("lbInput.Enabled")));
			this.lbInput.Font = ((System.Drawing.Font)(resources.GetObject("lbInput.Font")));
			this.lbInput.Image = ((System.Drawing.Image)(resources.GetObject("lbInput.Image")));
			this.lbInput.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInput.ImageAlign")));
			this.lbInput.ImageIndex = ((int)(resources.GetObject("lbInput.ImageIndex")));
			this.lbInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbInput.ImeMode")));
			this.lbInput.Location = ((System.Drawing.Point)(resources.GetObject("lbInput.Location")));
			this.lbInput.Name = "lbInput";
			this.lbInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbInput.RightToLeft")));
			this.lbInput.Size = ((System.Drawing.Size)(resources.GetObject("lbInput.Size")));
			this.lbInput.TabIndex = ((int)(resources.GetObject("lbInput.TabIndex")));
			this.lbInput.Text = resources.GetString("lbInput.Text");
			this.lbInput.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInput.TextAlign")));
			this.lbInput.Visible = ((bool)(resources.GetObject("lbInput.Visible")));
			// 
			// udOutput
			// 
			this.udOutput.AccessibleDescription = resources.GetString("udOutput.AccessibleDescription");
			this.udOutput.AccessibleName = resources.GetString("udOutput.AccessibleName");
			this.udOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udOutput.Anchor")));
			this.udOutput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udOutput.Dock")));
			this.udOutput.Enabled = ((bool)(resources.GetObject("udOutput.Enabled")));
			this.udOutput.Font = ((System.Drawing.Font)(resources.GetObject("udOutput.Font")));
			this.udOutput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udOutput.ImeMode")));
			this.udOutput.Location = ((System.Drawing.Point)(resources.GetObject("udOutput.Location")));
			this.udOutput.Name = "udOutput";
			this.udOutput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udOutput.RightToLeft")));
			this.udOutput.Size = ((System.Drawing.Size)(resources.GetObject("udOutput.Size")));
			this.udOutput.TabIndex = ((int)(resources.GetObject("udOutput.TabIndex")));
			this.udOutput.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udOutput.TextAlign")));
			this.udOutput.ThousandsSeparator = ((bool)(resources.GetObject("udOutput.ThousandsSeparator")));
			this.udOutput.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udOutput.UpDownAlign")));
			this.udOutput.Visible = ((bool)(resources.GetObject("udOutput.Visible")));
			this.udOutput.ValueChanged += new System.EventHandler(this.udOutput_ValueChanged);
			// 
			// lbOutput
			// 
			this.lbOutput.AccessibleDescription = resources.GetString("lbOutput.AccessibleDescription");
			this.lbOutput.AccessibleName = resources.GetString("lbOutput.AccessibleName");
			this.lbOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbOutput.Anchor")));
			this.lbOutput.AutoSize = ((bool)(resources.GetObject("lbOutput.AutoSize")));
			this.lbOutput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbOutput.Dock")));
			this.lbOutput.Enabled = ((bool)(resources.GetObject("lbOutput.Enabled")));
			this.lbOutput.Font = ((System.Drawing.Font)(resources.GetObject("lbOutput.Font")));
			this.lbOutput.Image = ((System.Drawing.Image)(resources.GetObject("lbOutput.Image")));
			this.lbOutput.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbOutput.ImageAlign")));
			this.lbOutput.ImageIndex = ((int)(resources.GetObject("lbOutput.ImageIndex")));
			this.lbOutput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbOutput.ImeMode")));
			this.lbOutput.Location = ((System.Drawing.Point)(resources.GetObject("lbOutput.Location")));
			this.lbOutput.Name = "lbOutput";
			this.lbOutput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbOutput.RightToLeft")));
			this.lbOutput.Size = ((System.Drawing.Size)(resources.GetObject("lbOutput.Size")));
			this.lbOutput.TabIndex = ((int)(resources.GetObject("lbOutput.TabIndex")));
			this.lbOutput.Text = resources.GetString("lbOutput.Text");
			this.lbOutput.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbOutput.TextAlign")));
			this.lbOutput.Visible = ((bool)(resources.GetObject("lbOutput.Visible")));
			// 
			// lbOutput1
			// 
			this.lbOutput1.AccessibleDescription = resources.GetString("lbOutput1.AccessibleDescription");
			this.lbOutput1.AccessibleName = resources.GetString("lbOutput1.AccessibleName");
			this.lbOutput1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbOutput1.Anchor")));
			this.lbOutput1.AutoSize = ((bool)(resources.GetObject("lbOutput1.AutoSize")));
			this.lbOutput1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbOutput1.Dock")));
			this.lbOutput1.Enabled = ((bool)(resources.GetObject("lbOutput1.Enabled")));
			this.lbOutput1.Font = ((System.Drawing.Font)(resources.GetObject("lbOutput1.Font")));
			this.lbOutput1.Image = ((System.Drawing.Image)(resources.GetObject("lbOutput1.Image")));
			this.lbOutput1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbOutput1.ImageAlign")));
			this.lbOutput1.ImageIndex = ((int)(resources.GetObject("lbOutput1.ImageIndex")));
			this.lbOutput1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbOutput1.ImeMode")));
			this.lbOutput1.Location = ((System.Drawing.Point)(resources.GetObject("lbOutput1.Location")));
			this.lbOutput1.Name = "lbOutput1";
			this.lbOutput1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbOutput1.RightToLeft")));
			this.lbOutput1.Size = ((System.Drawing.Size)(resources.GetObject("lbOutput1.Size")));
			this.lbOutput1.TabIndex = ((int)(resources.GetObject("lbOutput1.TabIndex")));
			this.lbOutput1.Text = resources.GetString("lbOutput1.Text");
			this.lbOutput1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbOutput1.TextAlign")));
			this.lbOutput1.Visible = ((bool)(resources.GetObject("lbOutput1.Visible")));
			// 
			// gbTotalIO
			// 
			this.gbTotalIO.AccessibleDescription = resources.GetString("gbTotalIO.AccessibleDescription");
			this.gbTotalIO.AccessibleName = resources.GetString("gbTotalIO.AccessibleName");
			this.gbTotalIO.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbTotalIO.Anchor")));
			this.gbTotalIO.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbTotalIO.BackgroundImage")));
			this.gbTotalIO.Controls.Add(this.tbTotalInput);
			this.gbTotalIO.Controls.Add(this.lbTotalInput1);
			this.gbTotalIO.Controls.Add(this.lbTotalInput);
			this.gbTotalIO.Controls.Add(this.lbTotalOutput);
			this.gbTotalIO.Controls.Add(this.lbTotalOutput1);
			this.gbTotalIO.Controls.Add(this.tbTotalOutput);
			this.gbTotalIO.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbTotalIO.Dock")));
			this.gbTotalIO.Enabled = ((bool)(resources.GetObject("gbTotalIO.Enabled")));
			this.gbTotalIO.Font = ((System.Drawing.Font)(resources.GetObject("gbTotalIO.Font")));
			this.gbTotalIO.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbTotalIO.ImeMode")));
			this.gbTotalIO.Location = ((System.Drawing.Point)(resources.GetObject("gbTotalIO.Location")));
			this.gbTotalIO.Name = "gbTotalIO";
			this.gbTotalIO.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbTotalIO.RightToLeft")));
			this.gbTotalIO.Size = ((System.Drawing.Size)(resources.GetObject("gbTotalIO.Size")));
			this.gbTotalIO.TabIndex = ((int)(resources.GetObject("gbTotalIO.TabIndex")));
			this.gbTotalIO.TabStop = false;
			this.gbTotalIO.Text = resources.GetString("gbTotalIO.Text");
			this.gbTotalIO.Visible = ((bool)(resources.GetObject("gbTotalIO.Visible")));
			// 
			// tbTotalInput
			// 
			this.tbTotalInput.AccessibleDescription = resources.GetString("tbTotalInput.AccessibleDescription");
			this.tbTotalInput.AccessibleName = resources.GetString("tbTotalInput.AccessibleName");
			this.tbTotalInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbTotalInput.Anchor")));
			this.tbTotalInput.AutoSize = ((bool)(resources.GetObject("tbTotalInput.AutoSize")));
			this.tbTotalInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbTotalInput.BackgroundImage")));
			this.tbTotalInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbTotalInput.Dock")));
			this.tbTotalInput.Enabled = ((bool)(resources.GetObject("tbTotalInput.Enabled")));
			this.tbTotalInput.Font = ((System.Drawing.Font)(resources.GetObject("tbTotalInput.Font")));
			this.tbTotalInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbTotalInput.ImeMode")));
			this.tbTotalInput.Location = ((System.Drawing.Point)(resources.GetObject("tbTotalInput.Location")));
			this.tbTotalInput.MaxLength = ((int)(resources.GetObject("tbTotalInput.MaxLength")));
			this.tbTotalInput.Multiline = ((bool)(resources.GetObject("tbTotalInput.Multiline")));
			this.tbTotalInput.Name = "tbTotalInput";
			this.tbTotalInput.PasswordChar = ((char)(resources.GetObject("tbTotalInput.PasswordChar")));
			this.tbTotalInput.ReadOnly = true;
			this.tbTotalInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbTotalInput.RightToLeft")));
			this.tbTotalInput.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbTotalInput.ScrollBars")));
			this.tbTotalInput.Size = ((System.Drawing.Size)(resources.GetObject("tbTotalInput.Size")));
			this.tbTotalInput.TabIndex = ((int)(resources.GetObject("tbTotalInput.TabIndex")));
			this.tbTotalInput.Text = resources.GetString("tbTotalInput.Text");
			this.tbTotalInput.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbTotalInput.TextAlign")));
			this.tbTotalInput.Visible = ((bool)(resources.GetObject("tbTotalInput.Visible")));
			this.tbTotalInput.WordWrap = ((bool)(resources.GetObject("tbTotalInput.WordWrap")));
			// 
			// lbTotalInput1
			// 
			this.lbTotalInput1.AccessibleDescription = resources.GetString("lbTotalInput1.AccessibleDescription");
			this.lbTotalInput1.AccessibleName = resources.GetString("lbTotalInput1.AccessibleName");
			this.lbTotalInput1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTotalInput1.Anchor")));
			this.lbTotalInput1.AutoSize = ((bool)(resources.GetObject("lbTotalInput1.AutoSize")));
			this.lbTotalInput1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTotalInput1.Dock")));
			this.lbTotalInput1.Enabled = ((bool)(resources.GetObject("lbTotalInput1.Enabled")));
			this.lbTotalInput1.Font = ((System.Drawing.Font)(resources.GetObject("lbTotalInput1.Font")));
			this.lbTotalInput1.Image = ((System.Drawing.Image)(resources.GetObject("lbTotalInput1.Image")));
			this.lbTotalInput1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTotalInput1.ImageAlign")));
			this.lbTotalInput1.ImageIndex = ((int)(resources.GetObject("lbTotalInput1.ImageIndex")));
			this.lbTotalInput1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTotalInput1.ImeMode")));
			this.lbTotalInput1.Location = ((System.Drawing.Point)(resources.GetObject("lbTotalInput1.Location")));
			this.lbTotalInput1.Name = "lbTotalInput1";
			this.lbTotalInput1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTotalInput1.RightToLeft")));
			this.lbTotalInput1.Size = ((System.Drawing.Size)(resources.GetObject("lbTotalInput1.Size")));
			this.lbTotalInput1.TabIndex = ((int)(resources.GetObject("lbTotalInput1.TabIndex")));
			this.lbTotalInput1.Text = resources.GetString("lbTotalInput1.Text");
			this.lbTotalInput1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTotalInput1.TextAlign")));
			this.lbTotalInput1.Visible = ((bool)(resources.GetObject("lbTotalInput1.Visible")));
			// 
			// lbTotalInput
			// 
			this.lbTotalInput.AccessibleDescription = resources.GetString("lbTotalInput.AccessibleDescription");
			this.lbTotalInput.AccessibleName = resources.GetString("lbTotalInput.AccessibleName");
			this.lbTotalInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTotalInput.Anchor")));
			this.lbTotalInput.AutoSize = ((bool)(resources.GetObject("lbTotalInput.AutoSize")));
			this.lbTotalInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTotalInput.Dock")));
			this.lbTotalInput.Enabled = ((bool)(resources.GetObject("lbTotalInput.Enabled")));
			this.lbTotalInput.Font = ((System.Drawing.Font)(resources.GetObject("lbTotalInput.Font")));
			this.lbTotalInput.Image = ((System.Drawing.Image)(resources.GetObject("lbTotalInput.Image")));
			this.lbTotalInput.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTotalInput.ImageAlign")));
			this.lbTotalInput.ImageIndex = ((int)(resources.GetObject("lbTotalInput.ImageIndex")));
			this.lbTotalInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTotalInput.ImeMode")));
			this.lbTotalInput.Location = ((System.Drawing.Point)(resources.GetObject("lbTotalInput.Location")));
			this.lbTotalInput.Name = "lbTotalInput";
			this.lbTotalInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTotalInput.RightToLeft")));
			this.lbTotalInput.Size = ((System.Drawing.Size)(resources.GetObject("lbTotalInput.Size")));
			this.lbTotalInput.TabIndex = ((int)(resources.GetObject("lbTotalInput.TabIndex")));
			this.lbTotalInput.Text = resources.GetString("lbTotalInput.Text");
			this.lbTotalInput.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTotalInput.TextAlign")));
			this.lbTotalInput.Visible = ((bool)(resources.GetObject("lbTotalInput.Visible")));
			// 
			// lbTotalOutput
			// 
			this.lbTotalOutput.AccessibleDescription = resources.GetString("lbTotalOutput.AccessibleDescription");
			this.lbTotalOutput.AccessibleName = resources.GetString("lbTotalOutput.AccessibleName");
			this.lbTotalOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTotalOutput.Anchor")));
			this.lbTotalOutput.AutoSize = ((bool)(resources.GetObject("lbTotalOutput.AutoSize")));
			this.lbTotalOutput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTotalOutput.Dock")));
			this.lbTotalOutput.Enabled = ((bool)(resources.GetObject("lbTotalOutput.Enabled")));
			this.lbTotalOutput.Font = ((System.Drawing.Font)(resources.GetObject("lbTotalOutput.Font")));
			this.lbTotalOutput.Image = ((System.Drawing.Image)(resources.GetObject("lbTotalOutput.Image")));
			this.lbTotalOutput.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTotalOutput.ImageAlign")));
			this.lbTotalOutput.ImageIndex = ((int)(resources.GetObject("lbTotalOutput.ImageIndex")));
			this.lbTotalOutput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTotalOutput.ImeMode")));
			this.lbTotalOutput.Location = ((System.Drawing.Point)(resources.GetObject("lbTotalOutput.Location")));
			this.lbTotalOutput.Name = "lbTotalOutput";
			this.lbTotalOutput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTotalOutput.RightToLeft")));
			this.lbTotalOutput.Size = ((System.Drawing.Size)(resources.GetObject("lbTotalOutput.Size")));
			this.lbTotalOutput.TabIndex = ((int)(resources.GetObject("lbTotalOutput.TabIndex")));
			this.lbTotalOutput.Text = resources.GetString("lbTotalOutput.Text");
			this.lbTotalOutput.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTotalOutput.TextAlign")));
			this.lbTotalOutput.Visible = ((bool)(resources.GetObject("lbTotalOutput.Visible")));
			// 
			// lbTotalOutput1
			// 
			this.lbTotalOutput1.AccessibleDescription = resources.GetString("lbTotalOutput1.AccessibleDescription");
			this.lbTotalOutput1.AccessibleName = resources.GetString("lbTotalOutput1.AccessibleName");
			this.lbTotalOutput1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTotalOutput1.Anchor")));
			this.lbTotalOutput1.AutoSize = ((bool)(resources.GetObject("lbTotalOutput1.AutoSize")));
			this.lbTotalOutput1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTotalOutput1.Dock")));
			this.lbTotalOutput1.Enabled = ((bool)(resources.GetObject("lbTotalOutput1.Enabled")));
			this.lbTotalOutput1.Font = ((System.Drawing.Font)(resources.GetObject("lbTotalOutput1.Font")));
			this.lbTotalOutput1.Image = ((System.Drawing.Image)(resources.GetObject("lbTotalOutput1.Image")));
			this.lbTotalOutput1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTotalOutput1.ImageAlign")));
			this.lbTotalOutput1.ImageIndex = ((int)(resources.GetObject("lbTotalOutput1.ImageIndex")));
			this.lbTotalOutput1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTotalOutput1.ImeMode")));
			this.lbTotalOutput1.Location = ((System.Drawing.Point)(resources.GetObject("lbTotalOutput1.Location")));
			this.lbTotalOutput1.Name = "lbTotalOutput1";
			this.lbTotalOutput1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTotalOutput1.RightToLeft")));
			this.lbTotalOutput1.Size = ((System.Drawing.Size)(resources.GetObject("lbTotalOutput1.Size")));
			this.lbTotalOutput1.TabIndex = ((int)(resources.GetObject("lbTotalOutput1.TabIndex")));
			this.lbTotalOutput1.Text = resources.GetString("lbTotalOutput1.Text");
			this.lbTotalOutput1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTotalOutput1.TextAlign")));
			this.lbTotalOutput1.Visible = ((bool)(resources.GetObject("lbTotalOutput1.Visible")));
			// 
			// tbTotalOutput
			// 
			this.tbTotalOutput.AccessibleDescription = resources.GetString("tbTotalOutput.AccessibleDescription");
			this.tbTotalOutput.AccessibleName = resources.GetString("tbTotalOutput.AccessibleName");
			this.tbTotalOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbTotalOutput.Anchor")));
			this.tbTotalOutput.AutoSize = ((bool)(resources.GetObject("tbTotalOutput.AutoSize")));
			this.tbTotalOutput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbTotalOutput.BackgroundImage")));
			this.tbTotalOutput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbTotalOutput.Dock")));
			this.tbTotalOutput.Enabled = ((bool)(resources.GetObject("tbTotalOutput.Enabled")));
			this.tbTotalOutput.Font = ((System.Drawing.Font)(resources.GetObject("tbTotalOutput.Font")));
			this.tbTotalOutput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbTotalOutput.ImeMode")));
			this.tbTotalOutput.Location = ((System.Drawing.Point)(resources.GetObject("tbTotalOutput.Location")));
			this.tbTotalOutput.MaxLength = ((int)(resources.GetObject("tbTotalOutput.MaxLength")));
			this.tbTotalOutput.Multiline = ((bool)(resources.GetObject("tbTotalOutput.Multiline")));
			this.tbTotalOutput.Name = "tbTotalOutput";
			this.tbTotalOutput.PasswordChar = ((char)(resources.GetObject("tbTotalOutput.PasswordChar")));
			this.tbTotalOutput.ReadOnly = true;
			this.tbTotalOutput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbTotalOutput.RightToLeft")));
			this.tbTotalOutput.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbTotalOutput.ScrollBars")));
			this.tbTotalOutput.Size = ((System.Drawing.Size)(resources.GetObject("tbTotalOutput.Size")));
			this.tbTotalOutput.TabIndex = ((int)(resources.GetObject("tbTotalOutput.TabIndex")));
			this.tbTotalOutput.Text = resources.GetString("tbTotalOutput.Text");
			this.tbTotalOutput.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbTotalOutput.TextAlign")));
			this.tbTotalOutput.Visible = ((bool)(resources.GetObject("tbTotalOutput.Visible")));
			this.tbTotalOutput.WordWrap = ((bool)(resources.GetObject("tbTotalOutput.WordWrap")));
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
			// gbPacketTransfer
			// 
			this.gbPacketTransfer.AccessibleDescription = resources.GetString("gbPacketTransfer.AccessibleDescription");
			this.gbPacketTransfer.AccessibleName = resources.GetString("gbPacketTransfer.AccessibleName");
			this.gbPacketTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbPacketTransfer.Anchor")));
			this.gbPacketTransfer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbPacketTransfer.BackgroundImage")));
			this.gbPacketTransfer.Controls.Add(this.lbLanguage);
			this.gbPacketTransfer.Controls.Add(this.rdGerman);
			this.gbPacketTransfer.Controls.Add(this.rdEnglish);
			this.gbPacketTransfer.Controls.Add(this.chPacketTransfer);
			this.gbPacketTransfer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbPacketTransfer.Dock")));
			this.gbPacketTransfer.Enabled = ((bool)(resources.GetObject("gbPacketTransfer.Enabled")));
			this.gbPacketTransfer.Font = ((System.Drawing.Font)(resources.GetObject("gbPacketTransfer.Font")));
			this.gbPacketTransfer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbPacketTransfer.ImeMode")));
			this.gbPacketTransfer.Location = ((System.Drawing.Point)(resources.GetObject("gbPacketTransfer.Location")));
			this.gbPacketTransfer.Name = "gbPacketTransfer";
			this.gbPacketTransfer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbPacketTransfer.RightToLeft")));
			this.gbPacketTransfer.Size = ((System.Drawing.Size)(resources.GetObject("gbPacketTransfer.Size")));
			this.gbPacketTransfer.TabIndex = ((int)(resources.GetObject("gbPacketTransfer.TabIndex")));
			this.gbPacketTransfer.TabStop = false;
			this.gbPacketTransfer.Text = resources.GetString("gbPacketTransfer.Text");
			this.gbPacketTransfer.Visible = ((bool)(resources.GetObject("gbPacketTransfer.Visible")));
			// 
			// lbLanguage
			// 
			this.lbLanguage.AccessibleDescription = resources.GetString("lbLanguage.AccessibleDescription");
			this.lbLanguage.AccessibleName = resources.GetString("lbLanguage.AccessibleName");
			this.lbLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbLanguage.Anchor")));
			this.lbLanguage.AutoSize = ((bool)(resources.GetObject("lbLanguage.AutoSize")));
			this.lbLanguage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbLanguage.Dock")));
			this.lbLanguage.Enabled = ((bool)(resources.GetObject("lbLanguage.Enabled")));
			this.lbLanguage.Font = ((System.Drawing.Font)(resources.GetObject("lbLanguage.Font")));
			this.lbLanguage.Image = ((System.Drawing.Image)(resources.GetObject("lbLanguage.Image")));
			this.lbLanguage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbLanguage.ImageAlign")));
			this.lbLanguage.ImageIndex = ((int)(resources.GetObject("lbLanguage.ImageIndex")));
			this.lbLanguage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbLanguage.ImeMode")));
			this.lbLanguage.Location = ((System.Drawing.Point)(resources.GetObject("lbLanguage.Location")));
			this.lbLanguage.Name = "lbLanguage";
			this.lbLanguage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbLanguage.RightToLeft")));
			this.lbLanguage.Size = ((System.Drawing.Size)(resources.GetObject("lbLanguage.Size")));
			this.lbLanguage.TabIndex = ((int)(resources.GetObject("lbLanguage.TabIndex")));
			this.lbLanguage.Text = resources.GetString("lbLanguage.Text");
			this.lbLanguage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbLanguage.TextAlign")));
			this.lbLanguage.Visible = ((bool)(resources.GetObject("lbLanguage.Visible")));
			// 
			// rdGerman
			// 
			this.rdGerman.AccessibleDescription = resources.GetString("rdGerman.AccessibleDescription");
			this.rdGerman.AccessibleName = resources.GetString("rdGerman.AccessibleName");
			this.rdGerman.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdGerman.Anchor")));
			this.rdGerman.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdGerman.Appearance")));
			this.rdGerman.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdGerman.BackgroundImage")));
			this.rdGerman.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdGerman.CheckAlign")));
			this.rdGerman.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdGerman.Dock")));
			this.rdGerman.Enabled = ((bool)(resources.GetObject("rdGerman.Enabled")));
			this.rdGerman.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdGerman.FlatStyle")));
			this.rdGerman.Font = ((System.Drawing.Font)(resources.GetObject("rdGerman.Font")));
			this.rdGerman.Image = ((System.Drawing.Image)(resources.GetObject("rdGerman.Image")));
			this.rdGerman.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdGerman.ImageAlign")));
			this.rdGerman.ImageIndex = ((int)(resources.GetObject("rdGerman.ImageIndex")));
			this.rdGerman.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdGerman.ImeMode")));
			this.rdGerman.Location = ((System.Drawing.Point)(resources.GetObject("rdGerman.Location")));
			this.rdGerman.Name = "rdGerman";
			this.rdGerman.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdGerman.RightToLeft")));
			this.rdGerman.Size = ((System.Drawing.Size)(resources.GetObject("rdGerman.Size")));
			this.rdGerman.TabIndex = ((int)(resources.GetObject("rdGerman.TabIndex")));
			this.rdGerman.Text = resources.GetString("rdGerman.Text");
			this.rdGerman.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdGerman.TextAlign")));
			this.rdGerman.Visible = ((bool)(resources.GetObject("rdGerman.Visible")));
			// 
			// rdEnglish
			// 
			this.rdEnglish.AccessibleDescription = resources.GetString("rdEnglish.AccessibleDescription");
			this.rdEnglish.AccessibleName = resources.GetString("rdEnglish.AccessibleName");
			this.rdEnglish.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdEnglish.Anchor")));
			this.rdEnglish.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdEnglish.Appearance")));
			this.rdEnglish.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdEnglish.BackgroundImage")));
			this.rdEnglish.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdEnglish.CheckAlign")));
			this.rdEnglish.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdEnglish.Dock")));
			this.rdEnglish.Enabled = ((bool)(resources.GetObject("rdEnglish.Enabled")));
			this.rdEnglish.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdEnglish.FlatStyle")));
			this.rdEnglish.Font = ((System.Drawing.Font)(resources.GetObject("rdEnglish.Font")));
			this.rdEnglish.Image = ((System.Drawing.Image)(resources.GetObject("rdEnglish.Image")));
			this.rdEnglish.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdEnglish.ImageAlign")));
			this.rdEnglish.ImageIndex = ((int)(resources.GetObject("rdEnglish.ImageIndex")));
			this.rdEnglish.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdEnglish.ImeMode")));
			this.rdEnglish.Location = ((System.Drawing.Point)(resources.GetObject("rdEnglish.Location")));
			this.rdEnglish.Name = "rdEnglish";
			this.rdEnglish.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdEnglish.RightToLeft")));
			this.rdEnglish.Size = ((System.Drawing.Size)(resources.GetObject("rdEnglish.Size")));
			this.rdEnglish.TabIndex = ((int)(resources.GetObject("rdEnglish.TabIndex")));
			this.rdEnglish.Text = resources.GetString("rdEnglish.Text");
			this.rdEnglish.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdEnglish.TextAlign")));
			this.rdEnglish.Visible = ((bool)(resources.GetObject("rdEnglish.Visible")));
			// 
			// chPacketTransfer
			// 
			this.chPacketTransfer.AccessibleDescription = resources.GetString("chPacketTransfer.AccessibleDescription");
			this.chPacketTransfer.AccessibleName = resources.GetString("chPacketTransfer.AccessibleName");
			this.chPacketTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chPacketTransfer.Anchor")));
			this.chPacketTransfer.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chPacketTransfer.Appearance")));
			this.chPacketTransfer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chPacketTransfer.BackgroundImage")));
			this.chPacketTransfer.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chPacketTransfer.CheckAlign")));
			this.chPacketTransfer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chPacketTransfer.Dock")));
			this.chPacketTransfer.Enabled = ((bool)(resources.GetObject("chPacketTransfer.Enabled")));
			this.chPacketTransfer.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chPacketTransfer.FlatStyle")));
			this.chPacketTransfer.Font = ((System.Drawing.Font)(resources.GetObject("chPacketTransfer.Font")));
			this.chPacketTransfer.Image = ((System.Drawing.Image)(resources.GetObject("chPacketTransfer.Image")));
			this.chPacketTransfer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chPacketTransfer.ImageAlign")));
			this.chPacketTransfer.ImageIndex = ((int)(resources.GetObject("chPacketTransfer.ImageIndex")));
			this.chPacketTransfer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chPacketTransfer.ImeMode")));
			this.chPacketTransfer.Location = ((System.Drawing.Point)(resources.GetObject("chPacketTransfer.Location")));
			this.chPacketTransfer.Name = "chPacketTransfer";
			this.chPacketTransfer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chPacketTransfer.RightToLeft")));
			this.chPacketTransfer.Size = ((System.Drawing.Size)(resources.GetObject("chPacketTransfer.Size")));
			this.chPacketTransfer.TabIndex = ((int)(resources.GetObject("chPacketTransfer.TabIndex")));
			this.chPacketTransfer.Text = resources.GetString("chPacketTransfer.Text");
			this.chPacketTransfer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chPacketTransfer.TextAlign")));
			this.chPacketTransfer.Visible = ((bool)(resources.GetObject("chPacketTransfer.Visible")));
			this.chPacketTransfer.CheckStateChanged += new System.EventHandler(this.chPacketTransfer_CheckStateChanged);
			// 
			// MachineGMUControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.gbPacketTransfer);
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.gbDirectIO);
			this.Controls.Add(this.gbTotalIO);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineGMUControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.gbDirectIO.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udOutput)).EndInit();
			this.gbTotalIO.ResumeLayout(false);
			this.gbPacketTransfer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override uint DoDataExchange( bool bSave )
		{
			uint nRet = 0;

			if (bSave)
			{
				//ユーザー設定値を一つの値へ集約する
				nRet = 0;
				// The model number is the packet part (0 or 2) plus the language part (0 for
				// English, 1 for German). For example, packet on with German gives 2+1=3, and
				// packet off with English gives 0.
				if (!chPacketTransfer.Checked)
					nRet= 0;	//パケットOFF
				else
					nRet= 2;	//パケットON
				long lPacketTransferValue = (long)nRet;
				if (!rdGerman.Checked)
					nRet = 0;	//言語はEnglish
				else
					nRet = 1;	//言語はGerman
				long lLanguageValue  = (long)nRet;
				nRet = (uint)(lPacketTransferValue + lLanguageValue);
				txtPlcModel.Text = nRet.ToString() ;

				// The same model text is written under two keys.
				DDX_Text(bSave, this.txtPlcModel, string.Format("[node],{0}", "model"));
				DDX_Text(bSave, this.txtPlcModel, string.Format("dev,model"));

				//パケット通信機能をOFFにした場合は確認メッセージを表示する
				if (!chPacketTransfer.Checked && bPacketTransferUsed)
				{
					// The message appears only when packet transfer was on at load and is now
					// unchecked.
					string strAppFormResources;  // My resource string.
					strAppFormResources = string.Format("{0}.String", this.GetType().Namespace);
					System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(strAppFormResources, System.Reflection.Assembly.GetExecutingAssembly());
					string strPacketOFF = resourceManager.GetString("PacketTransferOFF");
					System.Windows.Forms.MessageBox.Show(strPacketOFF,resourceManager.GetString("Name"),MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
			else
			{
				// Outside summary mode, the model key is loaded into txtPlcModel first. In summary
				// mode, whatever text the box already holds is parsed.
				if (!m_IsSummary)
				{
					DDX_Text(bSave, this.txtPlcModel, string.Format("[node],{0}", "model"));
				}
				// Decoding: 2 or 3 means packet on; 0 or 2 means English; 1 or 3 means German. Any
				// other number leaves packet off and neither language checked.
				nRet = uint.Parse(txtPlcModel.Text);

				//tag(node) modelから、GUIコントロールへ値を反映させる
				this.chPacketTransfer.Checked = ((nRet == 2)|| (nRet == 3));
				// The language choice can be edited only while packet transfer is on, the same
				// rule the checkbox handler applies.
				this.rdEnglish.Enabled  = this.rdGerman.Enabled = this.chPacketTransfer.Checked;
				this.rdEnglish.Checked  = ((nRet == 0)|| (nRet == 2));
				this.rdGerman.Checked   = ((nRet == 1)|| (nRet == 3));
				//パケット通信ON→OFF変更時のメッセージ表示フラグをセット
				bPacketTransferUsed = chPacketTransfer.Checked ;
				// In summary mode, two rows are added: the packet transfer state and the text of
				// the selected language.
				if (this.m_IsSummary)
				{
					string strAppResources;  // My resource string.
					strAppResources = string.Format("{0}.String", this.GetType().Namespace);
					System.Resources.ResourceManager ResManager = new System.Resources.ResourceManager(strAppResources, System.Reflection.Assembly.GetExecutingAssembly());
					this.AddSummary(this.gbPacketTransfer.Text ,  this.chPacketTransfer.Checked ? ResManager.GetString("PacketTransferSummay_ON") : ResManager.GetString("PacketTransferSummay_OFF"));
					this.AddSummary(this.lbLanguage.Text ,this.rdEnglish.Checked ? this.rdEnglish.Text :  this.rdGerman.Text );
				}
			}

			//---直接入出力データサイズ保存
			if ( bSave && ! CheckValueBeforeSave(udInput) )
			{
				// A bad input size stops the save before either size is stored. A bad output size
				// is caught only after the input size has already been written.
				string strAppFormResources;  // My resource string.
				strAppFormResources = string.Format("{0}.String", this.GetType().Namespace);
				System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(strAppFormResources, System.Reflection.Assembly.GetExecutingAssembly());
				string strInputSizeError = resourceManager.GetString("InputSizeError");
				System.Windows.Forms.MessageBox.Show(strInputSizeError + " " + udInput.Minimum.ToString() + "-" + udInput.Maximum.ToString(), resourceManager.GetString("Name"));
				udInput.Focus() ;
				return ( 65535u ) ;
			}
			DDX_Text(bSave, this.udInput, string.Format("[node],{0}",  "inputsize"));
			if ( bSave && ! CheckValueBeforeSave(udOutput) ) 
			{
				string strAppFormResources;  // My resource string.
				strAppFormResources = string.Format("{0}.String", this.GetType().Namespace);
				System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(strAppFormResources, System.Reflection.Assembly.GetExecutingAssembly());
				string strOutputSizeError = resourceManager.GetString("OutputSizeError");
				System.Windows.Forms.MessageBox.Show(strOutputSizeError + " " + udOutput.Minimum.ToString() + "-" + udOutput.Maximum.ToString() , resourceManager.GetString("Name"));
				udOutput.Focus() ;
				return ( 65535u ) ;
			}
			DDX_Text(bSave, this.udOutput, string.Format("[node],{0}",  "outputsize"));

			// Zero signals success; 65535 is returned when a size check fails.
			return (0) ;					 // Successful exchange 
		}

		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(true) ;
		}

		/// <summary>
		/// The typed text must parse as a UInt16, and both that number and the spinner's Value must
		/// lie within Minimum..Maximum. For example, text "120" with Maximum 112 gives false, and
		/// text "abc" gives false through the catch.
		/// </summary>
		private bool CheckValueBeforeSave( System.Windows.Forms.NumericUpDown udCheckItem )
		{
			uint nValue = 0 ;
			try
			{
				nValue = Convert.ToUInt16( udCheckItem.Text );
			}
			catch( Exception )
			{
				return false ;
			}
			
			if ( nValue < udCheckItem.Minimum || udCheckItem.Maximum < nValue ||
				udCheckItem.Value < udCheckItem.Minimum || udCheckItem.Maximum  < udCheckItem.Value ) 
			{
				return false;
			}
			return true;

		}

		private void udInput_ValueChanged(object sender, System.EventArgs e)
		{
			updateTotalIOValues();
		}

		private void udOutput_ValueChanged(object sender, System.EventArgs e)
		{
			updateTotalIOValues();
		}

		/// <summary>
		/// Toggling the checkbox shifts the totals by 8 and changes the spinner limits, then
		/// enables or disables the language radios.
		/// </summary>
		private void chPacketTransfer_CheckStateChanged(object sender, System.EventArgs e)
		{
			updateTotalIOValues();
			this.rdEnglish.Enabled  = this.rdGerman.Enabled = this.chPacketTransfer.Checked;
		}

		/// <summary>
		/// With packet transfer on, each total is the spinner value plus 8 and the limits are
		/// 0-104; otherwise each total equals the spinner value and the limits are 1-112. For
		/// example, input 100 with packet on shows 108. If input is 110 when packet is turned on,
		/// the total first shows 118; then setting Maximum to 104 clamps Value to 104, which fires
		/// ValueChanged, runs this method again and shows 112.
		/// </summary>
		private void updateTotalIOValues()
		{
			uint nInputValue  =(uint)udInput.Value;
			uint nOutputValue =(uint)udOutput.Value;

			uint nTotalBytes;
			uint nMinimum = 0;
			if (chPacketTransfer.Checked)
			{
				//パケット通信では＋８バイト
				nInputValue  += (uint)8;
				nOutputValue  += (uint)8;
				nMinimum     = 0;
				nTotalBytes = 112-8;
			}
			else
			{
				nMinimum    = 1;
				nTotalBytes = 112;
			}
			//合計バイト数表示
			this.tbTotalInput.Text = nInputValue.ToString() ;
			this.tbTotalOutput.Text = nOutputValue.ToString() ;
			//パケット通信/直接入力で切り替える最少/最大値
			udInput.Minimum  = (decimal)nMinimum; 
			udInput.Maximum  = (decimal)nTotalBytes;
			udOutput.Minimum = (decimal)nMinimum;
			udOutput.Maximum = (decimal)nTotalBytes;
		}

		/// <summary>
		/// Runs the base check first, then refreshes the totals and limits so they follow the
		/// spinner, and returns the base result unchanged.
		/// </summary>
		public override bool CheckSpin(Object  sender)
		{
			bool bRes;
			bRes = base.CheckSpin(sender);
			updateTotalIOValues();
			return bRes;
		}
	

	}
}
