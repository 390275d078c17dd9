/*
 * Edits a driver's node settings: numeric up-downs for the address fields, radio buttons for frame
 * length and bit write, and a combo for DWORD order. DoDataExchange copies each control to or from
 * a property key of the form "[node],name" through the base-class DDX helpers. It then calls
 * SetPlcModel, which packs the DWORD order and bit write choices into a single "[node],model" bit
 * value. The constructor fills m_TitleTbl with label text under those same keys. Changing the gate
 * count turns the selector field on or off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.CYDENOR_UTLW
{
	/// <summary>
	/// UTLW のドライバGUIです。
	/// </summary>
	public class UTLW_Machine : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		/// <summary>
		/// Each key name is formatted as "[node],{name}". That one string is the key for both
		/// m_TitleTbl and the DDX property.
		/// </summary>
		private const string KEY_NAME_NETWORK = "network";
		private const string KEY_NAME_STATION = "station";
		private const string KEY_NAME_GATE = "gate";
		private const string KEY_NAME_SELECTOR = "selector";
		private const string KEY_NAME_CONNECTION_PT = "connpt";
		private const string KEY_NAME_REFERENCE = "reference";
		private const string KEY_NAME_FRAME_LEN = "framelen";
		private const string KEY_NAME_BIT_WRITE = "gpbit";
		private const string KEY_NAME_DWORD_ORDER = "dword";
		/// <summary>
		/// The value strings stored for each frame length radio button; DDX_Radio pairs each button
		/// with one of them.
		/// </summary>
		private const string FRAME_LEN_MIN = "0";
		private const string FRAME_LEN_32 = "1";
		private const string FRAME_LEN_128 = "2";
		private const string FRAME_LEN_MAX = "3";
		private const string GP_BIT_ON = "1";
		private const string GP_BIT_OFF = "0";
		/// <summary>
		/// Bit masks inside the model value. For example, selecting combo index 1 and checking
		/// rdNotClear gives 1 | 2 = 3.
		/// </summary>
		private const uint GP_BIT_POS = 2u;
		private const string DWORD_ORDER_LH = "0";
		private const string DWORD_ORDER_HL = "1";
		private const uint DWORD_ORDER_POS = 1u;

		private System.Windows.Forms.GroupBox gpAddress;
		private System.Windows.Forms.Label lbNetwork;
		private System.Windows.Forms.NumericUpDown numNetwork;
		private System.Windows.Forms.NumericUpDown numStation;
		private System.Windows.Forms.Label lbStation;
		private System.Windows.Forms.NumericUpDown numGate;
		private System.Windows.Forms.Label lbGate;
		private System.Windows.Forms.NumericUpDown numConnPt;
		private System.Windows.Forms.Label lbConnPt;
		private System.Windows.Forms.NumericUpDown numReference;
		private System.Windows.Forms.Label lbRefernce;
		private System.Windows.Forms.ComboBox cbDWord;
		private System.Windows.Forms.Label lbDWord;
		private System.Windows.Forms.Button bnDefault;
		private System.Windows.Forms.GroupBox grOptimization;
		private System.Windows.Forms.RadioButton rd128;
		private System.Windows.Forms.RadioButton rdMinimum;
		private System.Windows.Forms.RadioButton rdMaximum;
		private System.Windows.Forms.Label lbFrameLen;
		private System.Windows.Forms.RadioButton rd32;
		private System.Windows.Forms.NumericUpDown numSelector;
		private System.Windows.Forms.Label lbSelector;
		private System.Windows.Forms.GroupBox gpVariable;
		private System.Windows.Forms.GroupBox gpReadModifyWrite;
		private System.Windows.Forms.Label lbBitModifyWrite;
		private System.Windows.Forms.RadioButton rdClear;
		private System.Windows.Forms.RadioButton rdNotClear;
		private System.Windows.Forms.Label lbNotes2;
		private System.Windows.Forms.Label lbNotes1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// UTLW_Machine クラス新しいインスタンスを初期化します。
		/// </summary>
		public UTLW_Machine()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// タイトルテーブルの作成
			m_TitleTbl[string.Format("[node],{0}", KEY_NAME_NETWORK)] = lbNetwork.Text;
			// These keys match the ones in DoDataExchange. The constructor runs
			// InitializeComponent first because that is where the label texts are loaded from
			// resources.
			m_TitleTbl[string.Format("[node],{0}", KEY_NAME_STATION)] = lbStation.Text;
			m_TitleTbl[string.Format("[node],{0}", KEY_NAME_GATE)] = lbGate.Text;
			m_TitleTbl[string.Format("[node],{0}", KEY_NAME_SELECTOR)] = lbSelector.Text;
			m_TitleTbl[string.Format("[node],{0}", KEY_NAME_CONNECTION_PT)] = lbConnPt.Text;
			m_TitleTbl[string.Format("[node],{0}", KEY_NAME_REFERENCE)] = lbRefernce.Text;
			m_TitleTbl[string.Format("[node],{0}", KEY_NAME_FRAME_LEN)] = lbFrameLen.Text;
			m_TitleTbl[string.Format("[node],{0}", KEY_NAME_BIT_WRITE)] = lbBitModifyWrite.Text;
			m_TitleTbl[string.Format("[node],{0}", KEY_NAME_DWORD_ORDER)] = lbDWord.Text;

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit dispose releases the designer container; the base class is always
			// disposed.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UTLW_Machine));
			this.gpAddress = new System.Windows.Forms.GroupBox();
			this.numSelector = new System.Windows.Forms.NumericUpDown();
			this.lbSelector = new System.Windows.Forms.Label();
			this.numReference = new System.Windows.Forms.NumericUpDown();
			this.lbRefernce = new System.Windows.Forms.Label();
			this.numConnPt = new System.Windows.Forms.NumericUpDown();
			this.lbConnPt = new System.Windows.Forms.Label();
			this.numGate = new System.Windows.Forms.NumericUpDown();
			this.lbGate = new System.Windows.Forms.Label();
			this.numStation = new System.Windows.Forms.NumericUpDown();
			this.lbStation = new System.Windows.Forms.Label();
			this.numNetwork = new System.Windows.Forms.NumericUpDown();
			this.lbNetwork = new System.Windows.Forms.Label();
			this.gpVariable = new System.Windows.Forms.GroupBox();
			this.cbDWord = new System.Windows.Forms.ComboBox();
			this.lbDWord = new System.Windows.Forms.Label();
			this.bnDefault = new System.Windows.Forms.Button();
			this.grOptimization = new System.Windows.Forms.GroupBox();
			this.rd32 = new System.Windows.Forms.RadioButton();
			this.rd128 = new System.Windows.Forms.RadioButton();
			this.rdMinimum = new System.Windows.Forms.RadioButton();
			this.rdMaximum = new System.Windows.Forms.RadioButton();
			this.lbFrameLen = new System.Windows.Forms.Label();
			this.gpReadModifyWrite = new System.Windows.Forms.GroupBox();
			this.lbNotes1 = new System.Windows.Forms.Label();
			this.lbNotes2 = new System.Windows.Forms.Label();
			this.rdNotClear = new System.Windows.Forms.RadioButton();
			this.rdClear = new System.Windows.Forms.RadioButton();
			this.lbBitModifyWrite = new System.Windows.Forms.Label();
			this.gpAddress.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSelector)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numReference)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numConnPt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numGate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numNetwork)).BeginInit();
			this.gpVariable.SuspendLayout();
			this.grOptimization.SuspendLayout();
			this.gpReadModifyWrite.SuspendLayout();
			this.SuspendLayout();
			// 
			// gpAddress
			// 
			this.gpAddress.AccessibleDescription = ((string)(resources.GetObject("gpAddress.AccessibleDescription")));
			this.gpAddress.AccessibleName = ((string)(resources.GetObject("gpAddress.AccessibleName")));
			this.gpAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gpAddress.Anchor")));
			this.gpAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gpAddress.BackgroundImage")));
			this.gpAddress.Controls.Add(this.numSelector);
			this.gpAddress.Controls.Add(this.lbSelector);
			this.gpAddress.Controls.Add(this.numReference);
			this.gpAddress.Controls.Add(this.lbRefernce);
			this.gpAddress.Controls.Add(this.numConnPt);
			this.gpAddress.Controls.Add(this.lbConnPt);
			this.gpAddress.Controls.Add(this.numGate);
			this.gpAddress.Controls.Add(this.lbGate);
			this.gpAddress.Controls.Add(this.numStation);
			this.gpAddress.Controls.Add(this.lbStation);
			this.gpAddress.Controls.Add(this.numNetwork);
			this.gpAddress.Controls.Add(this.lbNetwork);
			this.gpAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gpAddress.Dock")));
			this.gpAddress.Enabled = ((bool)(resources.GetObject("gpAddress.Enabled")));
			this.gpAddress.Font = ((System.Drawing.Font)(resources.GetObject("gpAddress.Font")));
			this.gpAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gpAddress.ImeMode")));
			this.gpAddress.Location = ((System.Drawing.Point)(resources.GetObject("gpAddress.Location")));
			this.gpAddress.Name = "gpAddress";
			this.gpAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gpAddress.RightToLeft")));
			this.gpAddress.Size = ((System.Drawing.Size)(resources.GetObject("gpAddress.Size")));
			this.gpAddress.TabIndex = ((int)(resources.GetObject("gpAddress.TabIndex")));
			this.gpAddress.TabStop = false;
			this.gpAddress.Text = resources.GetString("gpAddress.Text");
			this.gpAddress.Visible = ((bool)(resources.GetObject("gpAddress.Visible")));
			// 
			// numSelector
			// 
			this.numSelector.AccessibleDescription = ((string)(resources.GetObject("numSelector.AccessibleDescription")));
			this.numSelector.AccessibleName = ((string)(resources.GetObject("numSelector.AccessibleName")));
			this.numSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numSelector.Anchor")));
			this.numSelector.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numSelector.Dock")));
			this.numSelector.Enabled = ((bool)(resources.GetObject("numSelector.Enabled")));
			this.numSelector.Font = ((System.Drawing.Font)(resources.GetObject("numSelector.Font")));
			this.numSelector.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numSelector.ImeMode")));
			this.numSelector.Location = ((System.Drawing.Point)(resources.GetObject("numSelector.Location")));
			this.numSelector.Maximum = new System.Decimal(new int[] {
																								255,
																								0,
																								0,
																								0});
			this.numSelector.Name = "numSelector";
			this.numSelector.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numSelector.RightToLeft")));
			this.numSelector.Size = ((System.Drawing.Size)(resources.GetObject("numSelector.Size")));
			this.numSelector.TabIndex = ((int)(resources.GetObject("numSelector.TabIndex")));
			this.numSelector.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numSelector.TextAlign")));
			this.numSelector.ThousandsSeparator = ((bool)(resources.GetObject("numSelector.ThousandsSeparator")));
			this.numSelector.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numSelector.UpDownAlign")));
			this.numSelector.Visible = ((bool)(resources.GetObject("numSelector.Visible")));
			// 
			// lbSelector
			// 
			this.lbSelector.AccessibleDescription = ((string)(resources.GetObject("lbSelector.AccessibleDescription")));
			this.lbSelector.AccessibleName = ((string)(resources.GetObject("lbSelector.AccessibleName")));
			this.lbSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSelector.Anchor")));
			this.lbSelector.AutoSize = ((bool)(resources.GetObject("lbSelector.AutoSize")));
			this.lbSelector.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSelector.Dock")));
			this.lbSelector.Enabled = ((bool)(resources.GetObject("lbSelector.Enabled")));
			this.lbSelector.Font = ((System.Drawing.Font)(resources.GetObject("lbSelector.Font")));
			this.lbSelector.Image = ((System.Drawing.Image)(resources.GetObject("lbSelector.Image")));
			this.lbSelector.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSelector.ImageAlign")));
			this.lbSelector.ImageIndex = ((int)(resources.GetObject("lbSelector.ImageIndex")));
			this.lbSelector.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSelector.ImeMode")));
			this.lbSelector.Location = ((System.Drawing.Point)(resources.GetObject("lbSelector.Location")));
			this.lbSelector.Name = "lbSelector";
			this.lbSelector.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSelector.RightToLeft")));
			this.lbSelector.Size = ((System.Drawing.Size)(resources.GetObject("lbSelector.Size")));
			this.lbSelector.TabIndex = ((int)(resources.GetObject("lbSelector.TabIndex")));
			this.lbSelector.Text = resources.GetString("lbSelector.Text");
			this.lbSelector.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSelector.TextAlign")));
			this.lbSelector.Visible = ((bool)(resources.GetObject("lbSelector.Visible")));
			// 
			// numReference
			// 
			this.numReference.AccessibleDescription = ((string)(resources.GetObject("numReference.AccessibleDescription")));
			this.numReference.AccessibleName = ((string)(resources.GetObject("numReference.AccessibleName")));
			this.numReference.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numReference.Anchor")));
			this.numReference.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numReference.Dock")));
			this.numReference.Enabled = ((bool)(resources.GetObject("numReference.Enabled")));
			this.numReference.Font = ((System.Drawing.Font)(resources.GetObject("numReference.Font")));
			this.numReference.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numReference.ImeMode")));
			this.numReference.Location = ((System.Drawing.Point)(resources.GetObject("numReference.Location")));
			this.numReference.Maximum = new System.Decimal(new int[] {
																									 255,
																									 0,
																									 0,
																									 0});
			this.numReference.Name = "numReference";
			this.numReference.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numReference.RightToLeft")));
			this.numReference.Size = ((System.Drawing.Size)(resources.GetObject("numReference.Size")));
			this.numReference.TabIndex = ((int)(resources.GetObject("numReference.TabIndex")));
			this.numReference.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numReference.TextAlign")));
			this.numReference.ThousandsSeparator = ((bool)(resources.GetObject("numReference.ThousandsSeparator")));
			this.numReference.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numReference.UpDownAlign")));
			this.numReference.Visible = ((bool)(resources.GetObject("numReference.Visible")));
			// 
			// lbRefernce
			// 
			this.lbRefernce.AccessibleDescription = ((string)(resources.GetObject("lbRefernce.AccessibleDescription")));
			this.lbRefernce.AccessibleName = ((string)(resources.GetObject("lbRefernce.AccessibleName")));
			this.lbRefernce.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbRefernce.Anchor")));
			this.lbRefernce.AutoSize = ((bool)(resources.GetObject("lbRefernce.AutoSize")));
			this.lbRefernce.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbRefernce.Dock")));
			this.lbRefernce.Enabled = ((bool)(resources.GetObject("lbRefernce.Enabled")));
			this.lbRefernce.Font = ((System.Drawing.Font)(resources.GetObject("lbRefernce.Font")));
			this.lbRefernce.Image = ((System.Drawing.Image)(resources.GetObject("lbRefernce.Image")));
			this.lbRefernce.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRefernce.ImageAlign")));
			this.lbRefernce.ImageIndex = ((int)(resources.GetObject("lbRefernce.ImageIndex")));
			this.lbRefernce.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbRefernce.ImeMode")));
			this.lbRefernce.Location = ((System.Drawing.Point)(resources.GetObject("lbRefernce.Location")));
			this.lbRefernce.Name = "lbRefernce";
			this.lbRefernce.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbRefernce.RightToLeft")));
			this.lbRefernce.Size = ((System.Drawing.Size)(resources.GetObject("lbRefernce.Size")));
			this.lbRefernce.TabIndex = ((int)(resources.GetObject("lbRefernce.TabIndex")));
			this.lbRefernce.Text = resources.GetString("lbRefernce.Text");
			this.lbRefernce.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRefernce.TextAlign")));
			this.lbRefernce.Visible = ((bool)(resources.GetObject("lbRefernce.Visible")));
			// 
			// numConnPt
			// 
			this.numConnPt.AccessibleDescription = ((string)(resources.GetObject("numConnPt.AccessibleDescription")));
			this.numConnPt.AccessibleName = ((string)(resources.GetObject("numConnPt.AccessibleName")));
			this.numConnPt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numConnPt.Anchor")));
			this.numConnPt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numConnPt.Dock")));
			this.numConnPt.Enabled = ((bool)(resources.GetObject("numConnPt.Enabled")));
			this.numConnPt.Font = ((System.Drawing.Font)(resources.GetObject("numConnPt.Font")));
			this.numConnPt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numConnPt.ImeMode")));
			this.numConnPt.Location = ((System.Drawing.Point)(resources.GetObject("numConnPt.Location")));
			this.numConnPt.Maximum = new System.Decimal(new int[] {
																								255,
																								0,
																								0,
																								0});
			this.numConnPt.Name = "numConnPt";
			this.numConnPt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numConnPt.RightToLeft")));
			this.numConnPt.Size = ((System.Drawing.Size)(resources.GetObject("numConnPt.Size")));
			this.numConnPt.TabIndex = ((int)(resources.GetObject("numConnPt.TabIndex")));
			this.numConnPt.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numConnPt.TextAlign")));
			this.numConnPt.ThousandsSeparator = ((bool)(resources.GetObject("numConnPt.ThousandsSeparator")));
			this.numConnPt.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numConnPt.UpDownAlign")));
			this.numConnPt.Visible = ((bool)(resources.GetObject("numConnPt.Visible")));
			// 
			// lbConnPt
			// 
			this.lbConnPt.AccessibleDescription = ((string)(resources.GetObject("lbConnPt.AccessibleDescription")));
			this.lbConnPt.AccessibleName = ((string)(resources.GetObject("lbConnPt.AccessibleName")));
			this.lbConnPt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbConnPt.Anchor")));
			this.lbConnPt.AutoSize = ((bool)(resources.GetObject("lbConnPt.AutoSize")));
			this.lbConnPt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbConnPt.Dock")));
			this.lbConnPt.Enabled = ((bool)(resources.GetObject("lbConnPt.Enabled")));
			this.lbConnPt.Font = ((System.Drawing.Font)(resources.GetObject("lbConnPt.Font")));
			this.lbConnPt.Image = ((System.Drawing.Image)(resources.GetObject("lbConnPt.Image")));
			this.lbConnPt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConnPt.ImageAlign")));
			this.lbConnPt.ImageIndex = ((int)(resources.GetObject("lbConnPt.ImageIndex")));
			this.lbConnPt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbConnPt.ImeMode")));
			this.lbConnPt.Location = ((System.Drawing.Point)(resources.GetObject("lbConnPt.Location")));
			this.lbConnPt.Name = "lbConnPt";
			this.lbConnPt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbConnPt.RightToLeft")));
			this.lbConnPt.Size = ((System.Drawing.Size)(resources.GetObject("lbConnPt.Size")));
			this.lbConnPt.TabIndex = ((int)(resources.GetObject("lbConnPt.TabIndex")));
			this.lbConnPt.Text = resources.GetString("lbConnPt.Text");
			this.lbConnPt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConnPt.TextAlign")));
			this.lbConnPt.Visible = ((bool)(resources.GetObject("lbConnPt.Visible")));
			// 
			// numGate
			// 
			this.numGate.AccessibleDescription = ((string)(resources.GetObject("numGate.AccessibleDescription")));
			this.numGate.AccessibleName = ((string)(resources.GetObject("numGate.AccessibleName")));
			this.numGate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numGate.Anchor")));
			this.numGate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numGate.Dock")));
			this.numGate.Enabled = ((bool)(resources.GetObject("numGate.Enabled")));
			this.numGate.Font = ((System.Drawing.Font)(resources.GetObject("numGate.Font")));
			this.numGate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numGate.ImeMode")));
			this.numGate.Location = ((System.Drawing.Point)(resources.GetObject("numGate.Location")));
			this.numGate.Maximum = new System.Decimal(new int[] {
																							 255,
																							 0,
																							 0,
																							 0});
			this.numGate.Name = "numGate";
			this.numGate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numGate.RightToLeft")));
			this.numGate.Size = ((System.Drawing.Size)(resources.GetObject("numGate.Size")));
			this.numGate.TabIndex = ((int)(resources.GetObject("numGate.TabIndex")));
			this.numGate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numGate.TextAlign")));
			this.numGate.ThousandsSeparator = ((bool)(resources.GetObject("numGate.ThousandsSeparator")));
			this.numGate.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numGate.UpDownAlign")));
			this.numGate.Visible = ((bool)(resources.GetObject("numGate.Visible")));
			this.numGate.ValueChanged += new System.EventHandler(this.numGate_ValueChanged);
			// 
			// lbGate
			// 
			this.lbGate.AccessibleDescription = ((string)(resources.GetObject("lbGate.AccessibleDescription")));
			this.lbGate.AccessibleName = ((string)(resources.GetObject("lbGate.AccessibleName")));
			this.lbGate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbGate.Anchor")));
			this.lbGate.AutoSize = ((bool)(resources.GetObject("lbGate.AutoSize")));
			this.lbGate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbGate.Dock")));
			this.lbGate.Enabled = ((bool)(resources.GetObject("lbGate.Enabled")));
			this.lbGate.Font = ((System.Drawing.Font)(resources.GetObject("lbGate.Font")));
			this.lbGate.Image = ((System.Drawing.Image)(resources.GetObject("lbGate.Image")));
			this.lbGate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbGate.ImageAlign")));
			this.lbGate.ImageIndex = ((int)(resources.GetObject("lbGate.ImageIndex")));
			this.lbGate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbGate.ImeMode")));
			this.lbGate.Location = ((System.Drawing.Point)(resources.GetObject("lbGate.Location")));
			this.lbGate.Name = "lbGate";
			this.lbGate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbGate.RightToLeft")));
			this.lbGate.Size = ((System.Drawing.Size)(resources.GetObject("lbGate.Size")));
			this.lbGate.TabIndex = ((int)(resources.GetObject("lbGate.TabIndex")));
			this.lbGate.Text = resources.GetString("lbGate.Text");
			this.lbGate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbGate.TextAlign")));
			this.lbGate.Visible = ((bool)(resources.GetObject("lbGate.Visible")));
			// 
			// numStation
			// 
			this.numStation.AccessibleDescription = ((string)(resources.GetObject("numStation.AccessibleDescription")));
			this.numStation.AccessibleName = ((string)(resources.GetObject("numStation.AccessibleName")));
			this.numStation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numStation.Anchor")));
			this.numStation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numStation.Dock")));
			this.numStation.Enabled = ((bool)(resources.GetObject("numStation.Enabled")));
			this.numStation.Font = ((System.Drawing.Font)(resources.GetObject("numStation.Font")));
			this.numStation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numStation.ImeMode")));
			this.numStation.Location = ((System.Drawing.Point)(resources.GetObject("numStation.Location")));
			this.numStation.Maximum = new System.Decimal(new int[] {
																							 255,
																							 0,
																							 0,
																							 0});
			this.numStation.Name = "numStation";
			this.numStation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numStation.RightToLeft")));
			this.numStation.Size = ((System.Drawing.Size)(resources.GetObject("numStation.Size")));
			this.numStation.TabIndex = ((int)(resources.GetObject("numStation.TabIndex")));
			this.numStation.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numStation.TextAlign")));
			this.numStation.ThousandsSeparator = ((bool)(resources.GetObject("numStation.ThousandsSeparator")));
			this.numStation.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numStation.UpDownAlign")));
			this.numStation.Visible = ((bool)(resources.GetObject("numStation.Visible")));
			// 
			// lbStation
			// 
			this.lbStation.AccessibleDescription = ((string)(resources.GetObject("lbStation.AccessibleDescription")));
			this.lbStation.AccessibleName = ((string)(resources.GetObject("lbStation.AccessibleName")));
			this.lbStation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbStation.Anchor")));
			this.lbStation.AutoSize = ((bool)(resources.GetObject("lbStation.AutoSize")));
			this.lbStation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbStation.Dock")));
			this.lbStation.Enabled = ((bool)(resources.GetObject("lbStation.Enabled")));
			this.lbStation.Font = ((System.Drawing.Font)(resources.GetObject("lbStation.Font")));
			this.lbStation.Image = ((System.Drawing.Image)(resources.GetObject("lbStation.Image")));
			this.lbStation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStation.ImageAlign")));
			this.lbStation.ImageIndex = ((int)(resources.GetObject("lbStation.ImageIndex")));
			this.lbStation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbStation.ImeMode")));
			this.lbStation.Location = ((System.Drawing.Point)(resources.GetObject("lbStation.Location")));
			this.lbStation.Name = "lbStation";
			this.lbStation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbStation.RightToLeft")));
			this.lbStation.Size = ((System.Drawing.Size)(resources.GetObject("lbStation.Size")));
			this.lbStation.TabIndex = ((int)(resources.GetObject("lbStation.TabIndex")));
			this.lbStation.Text = resources.GetString("lbStation.Text");
			this.lbStation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStation.TextAlign")));
			this.lbStation.Visible = ((bool)(resources.GetObject("lbStation.Visible")));
			// 
			// numNetwork
			// 
			this.numNetwork.AccessibleDescription = ((string)(resources.GetObject("numNetwork.AccessibleDescription")));
			this.numNetwork.AccessibleName = ((string)(resources.GetObject("numNetwork.AccessibleName")));
			this.numNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numNetwork.Anchor")));
			this.numNetwork.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numNetwork.Dock")));
			this.numNetwork.Enabled = ((bool)(resources.GetObject("numNetwork.Enabled")));
			this.numNetwork.Font = ((System.Drawing.Font)(resources.GetObject("numNetwork.Font")));
			this.numNetwork.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numNetwork.ImeMode")));
			this.numNetwork.Location = ((System.Drawing.Point)(resources.GetObject("numNetwork.Location")));
			this.numNetwork.Maximum = new System.Decimal(new int[] {
																								 255,
																								 0,
																								 0,
																								 0});
			this.numNetwork.Name = "numNetwork";
			this.numNetwork.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numNetwork.RightToLeft")));
			this.numNetwork.Size = ((System.Drawing.Size)(resources.GetObject("numNetwork.Size")));
			this.numNetwork.TabIndex = ((int)(resources.GetObject("numNetwork.TabIndex")));
			this.numNetwork.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numNetwork.TextAlign")));
			this.numNetwork.ThousandsSeparator = ((bool)(resources.GetObject("numNetwork.ThousandsSeparator")));
			this.numNetwork.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numNetwork.UpDownAlign")));
			this.numNetwork.Visible = ((bool)(resources.GetObject("numNetwork.Visible")));
			// 
			// lbNetwork
			// 
			this.lbNetwork.AccessibleDescription = ((string)(resources.GetObject("lbNetwork.AccessibleDescription")));
			this.lbNetwork.AccessibleName = ((string)(resources.GetObject("lbNetwork.AccessibleName")));
			this.lbNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbNetwork.Anchor")));
			this.lbNetwork.AutoSize = ((bool)(resources.GetObject("lbNetwork.AutoSize")));
			this.lbNetwork.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbNetwork.Dock")));
			this.lbNetwork.Enabled = ((bool)(resources.GetObject("lbNetwork.Enabled")));
			this.lbNetwork.Font = ((System.Drawing.Font)(resources.GetObject("lbNetwork.Font")));
			this.lbNetwork.Image = ((System.Drawing.Image)(resources.GetObject("lbNetwork.Image")));
			this.lbNetwork.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNetwork.ImageAlign")));
			this.lbNetwork.ImageIndex = ((int)(resources.GetObject("lbNetwork.ImageIndex")));
			this.lbNetwork.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbNetwork.ImeMode")));
			this.lbNetwork.Location = ((System.Drawing.Point)(resources.GetObject("lbNetwork.Location")));
			this.lbNetwork.Name = "lbNetwork";
			this.lbNetwork.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbNetwork.RightToLeft")));
			this.lbNetwork.Size = ((System.Drawing.Size)(resources.GetObject("lbNetwork.Size")));
			this.lbNetwork.TabIndex = ((int)(resources.GetObject("lbNetwork.TabIndex")));
			this.lbNetwork.Text = resources.GetString("lbNetwork.Text");
			this.lbNetwork.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNetwork.TextAlign")));
			this.lbNetwork.Visible = ((bool)(resources.GetObject("lbNetwork.Visible")));
			// 
			// gpVariable
			// 
			this.gpVariable.AccessibleDescription = ((string)(resources.GetObject("gpVariable.AccessibleDescription")));
			this.gpVariable.AccessibleName = ((string)(resources.GetObject("gpVariable.AccessibleName")));
			this.gpVariable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gpVariable.Anchor")));
			this.gpVariable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gpVariable.BackgroundImage")));
			this.gpVariable.Controls.Add(this.cbDWord);
			this.gpVariable.Controls.Add(this.lbDWord);
			this.gpVariable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gpVariable.Dock")));
			this.gpVariable.Enabled = ((bool)(resources.GetObject("gpVariable.Enabled")));
			this.gpVariable.Font = ((System.Drawing.Font)(resources.GetObject("gpVariable.Font")));
			this.gpVariable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gpVariable.ImeMode")));
			this.gpVariable.Location = ((System.Drawing.Point)(resources.GetObject("gpVariable.Location")));
			this.gpVariable.Name = "gpVariable";
			this.gpVariable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gpVariable.RightToLeft")));
			this.gpVariable.Size = ((System.Drawing.Size)(resources.GetObject("gpVariable.Size")));
			this.gpVariable.TabIndex = ((int)(resources.GetObject("gpVariable.TabIndex")));
			this.gpVariable.TabStop = false;
			this.gpVariable.Text = resources.GetString("gpVariable.Text");
			this.gpVariable.Visible = ((bool)(resources.GetObject("gpVariable.Visible")));
			// 
			// cbDWord
			// 
			this.cbDWord.AccessibleDescription = ((string)(resources.GetObject("cbDWord.AccessibleDescription")));
			this.cbDWord.AccessibleName = ((string)(resources.GetObject("cbDWord.AccessibleName")));
			this.cbDWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbDWord.Anchor")));
			this.cbDWord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbDWord.BackgroundImage")));
			this.cbDWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbDWord.Dock")));
			this.cbDWord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDWord.Enabled = ((bool)(resources.GetObject("cbDWord.Enabled")));
			this.cbDWord.Font = ((System.Drawing.Font)(resources.GetObject("cbDWord.Font")));
			this.cbDWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbDWord.ImeMode")));
			this.cbDWord.IntegralHeight = ((bool)(resources.GetObject("cbDWord.IntegralHeight")));
			this.cbDWord.ItemHeight = ((int)(resources.GetObject("cbDWord.ItemHeight")));
			this.cbDWord.Items.AddRange(new object[] {
																									 resources.GetString("cbDWord.Items"),
																									 resources.GetString("cbDWord.Items1")});
			this.cbDWord.Location = ((System.Drawing.Point)(resources.GetObject("cbDWord.Location")));
			this.cbDWord.MaxDropDownItems = ((int)(resources.GetObject("cbDWord.MaxDropDownItems")));
			this.cbDWord.MaxLength = ((int)(resources.GetObject("cbDWord.MaxLength")));
			this.cbDWord.Name = "cbDWord";
			this.cbDWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbDWord.RightToLeft")));
			this.cbDWord.Size = ((System.Drawing.Size)(resources.GetObject("cbDWord.Size")));
			this.cbDWord.TabIndex = ((int)(resources.GetObject("cbDWord.TabIndex")));
			this.cbDWord.Text = resources.GetString("cbDWord.Text");
			this.cbDWord.Visible = ((bool)(resources.GetObject("cbDWord.Visible")));
			// 
			// lbDWord
			// 
			this.lbDWord.AccessibleDescription = ((string)(resources.GetObject("lbDWord.AccessibleDescription")));
			this.lbDWord.AccessibleName = ((string)(resources.GetObject("lbDWord.AccessibleName")));
			this.lbDWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDWord.Anchor")));
			this.lbDWord.AutoSize = ((bool)(resources.GetObject("lbDWord.AutoSize")));
			this.lbDWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDWord.Dock")));
			this.lbDWord.Enabled = ((bool)(resources.GetObject("lbDWord.Enabled")));
			this.lbDWord.Font = ((System.Drawing.Font)(resources.GetObject("lbDWord.Font")));
			this.lbDWord.Image = ((System.Drawing.Image)(resources.GetObject("lbDWord.Image")));
			this.lbDWord.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDWord.ImageAlign")));
			this.lbDWord.ImageIndex = ((int)(resources.GetObject("lbDWord.ImageIndex")));
			this.lbDWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDWord.ImeMode")));
			this.lbDWord.Location = ((System.Drawing.Point)(resources.GetObject("lbDWord.Location")));
			this.lbDWord.Name = "lbDWord";
			this.lbDWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDWord.RightToLeft")));
			this.lbDWord.Size = ((System.Drawing.Size)(resources.GetObject("lbDWord.Size")));
			this.lbDWord.TabIndex = ((int)(resources.GetObject("lbDWord.TabIndex")));
			this.lbDWord.Text = resources.GetString("lbDWord.Text");
			this.lbDWord.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDWord.TextAlign")));
			this.lbDWord.Visible = ((bool)(resources.GetObject("lbDWord.Visible")));
			// 
			// bnDefault
			// 
			this.bnDefault.AccessibleDescription = ((string)(resources.GetObject("bnDefault.AccessibleDescription")));
			this.bnDefault.AccessibleName = ((string)(resources.GetObject("bnDefault.AccessibleName")));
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
			// grOptimization
			// 
			this.grOptimization.AccessibleDescription = ((string)(resources.GetObject("grOptimization.AccessibleDescription")));
			this.grOptimization.AccessibleName = ((string)(resources.GetObject("grOptimization.AccessibleName")));
			this.grOptimization.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grOptimization.Anchor")));
			this.grOptimization.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grOptimization.BackgroundImage")));
			this.grOptimization.Controls.Add(this.rd32);
			this.grOptimization.Controls.Add(this.rd128);
			this.grOptimization.Controls.Add(this.rdMinimum);
			this.grOptimization.Controls.Add(this.rdMaximum);
			this.grOptimization.Controls.Add(this.lbFrameLen);
			this.grOptimization.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grOptimization.Dock")));
			this.grOptimization.Enabled = ((bool)(resources.GetObject("grOptimization.Enabled")));
			this.grOptimization.Font = ((System.Drawing.Font)(resources.GetObject("grOptimization.Font")));
			this.grOptimization.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grOptimization.ImeMode")));
			this.grOptimization.Location = ((System.Drawing.Point)(resources.GetObject("grOptimization.Location")));
			this.grOptimization.Name = "grOptimization";
			this.grOptimization.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grOptimization.RightToLeft")));
			this.grOptimization.Size = ((System.Drawing.Size)(resources.GetObject("grOptimization.Size")));
			this.grOptimization.TabIndex = ((int)(resources.GetObject("grOptimization.TabIndex")));
			this.grOptimization.TabStop = false;
			this.grOptimization.Text = resources.GetString("grOptimization.Text");
			this.grOptimization.Visible = ((bool)(resources.GetObject("grOptimization.Visible")));
			// 
			// rd32
			// 
			this.rd32.AccessibleDescription = ((string)(resources.GetObject("rd32.AccessibleDescription")));
			this.rd32.AccessibleName = ((string)(resources.GetObject("rd32.AccessibleName")));
			this.rd32.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rd32.Anchor")));
			this.rd32.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rd32.Appearance")));
			this.rd32.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd32.BackgroundImage")));
			this.rd32.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rd32.CheckAlign")));
			this.rd32.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rd32.Dock")));
			this.rd32.Enabled = ((bool)(resources.GetObject("rd32.Enabled")));
			this.rd32.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rd32.FlatStyle")));
			this.rd32.Font = ((System.Drawing.Font)(resources.GetObject("rd32.Font")));
			this.rd32.Image = ((System.Drawing.Image)(resources.GetObject("rd32.Image")));
			this.rd32.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rd32.ImageAlign")));
			this.rd32.ImageIndex = ((int)(resources.GetObject("rd32.ImageIndex")));
			this.rd32.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rd32.ImeMode")));
			this.rd32.Location = ((System.Drawing.Point)(resources.GetObject("rd32.Location")));
			this.rd32.Name = "rd32";
			this.rd32.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rd32.RightToLeft")));
			this.rd32.Size = ((System.Drawing.Size)(resources.GetObject("rd32.Size")));
			this.rd32.TabIndex = ((int)(resources.GetObject("rd32.TabIndex")));
			this.rd32.Text = resources.GetString("rd32.Text");
			this.rd32.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rd32.TextAlign")));
			this.rd32.Visible = ((bool)(resources.GetObject("rd32.Visible")));
			// 
			// rd128
			// 
			this.rd128.AccessibleDescription = ((string)(resources.GetObject("rd128.AccessibleDescription")));
			this.rd128.AccessibleName = ((string)(resources.GetObject("rd128.AccessibleName")));
			this.rd128.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rd128.Anchor")));
			this.rd128.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rd128.Appearance")));
			this.rd128.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd128.BackgroundImage")));
			this.rd128.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rd128.CheckAlign")));
			this.rd128.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rd128.Dock")));
			this.rd128.Enabled = ((bool)(resources.GetObject("rd128.Enabled")));
			this.rd128.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rd128.FlatStyle")));
			this.rd128.Font = ((System.Drawing.Font)(resources.GetObject("rd128.Font")));
			this.rd128.Image = ((System.Drawing.Image)(resources.GetObject("rd128.Image")));
			this.rd128.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rd128.ImageAlign")));
			this.rd128.ImageIndex = ((int)(resources.GetObject("rd128.ImageIndex")));
			this.rd128.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rd128.ImeMode")));
			this.rd128.Location = ((System.Drawing.Point)(resources.GetObject("rd128.Location")));
			this.rd128.Name = "rd128";
			this.rd128.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rd128.RightToLeft")));
			this.rd128.Size = ((System.Drawing.Size)(resources.GetObject("rd128.Size")));
			this.rd128.TabIndex = ((int)(resources.GetObject("rd128.TabIndex")));
			this.rd128.Text = resources.GetString("rd128.Text");
			this.rd128.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rd128.TextAlign")));
			this.rd128.Visible = ((bool)(resources.GetObject("rd128.Visible")));
			// 
			// rdMinimum
			// 
			this.rdMinimum.AccessibleDescription = ((string)(resources.GetObject("rdMinimum.AccessibleDescription")));
			this.rdMinimum.AccessibleName = ((string)(resources.GetObject("rdMinimum.AccessibleName")));
			this.rdMinimum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdMinimum.Anchor")));
			this.rdMinimum.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdMinimum.Appearance")));
			this.rdMinimum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdMinimum.BackgroundImage")));
			this.rdMinimum.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdMinimum.CheckAlign")));
			this.rdMinimum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdMinimum.Dock")));
			this.rdMinimum.Enabled = ((bool)(resources.GetObject("rdMinimum.Enabled")));
			this.rdMinimum.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdMinimum.FlatStyle")));
			this.rdMinimum.Font = ((System.Drawing.Font)(resources.GetObject("rdMinimum.Font")));
			this.rdMinimum.Image = ((System.Drawing.Image)(resources.GetObject("rdMinimum.Image")));
			this.rdMinimum.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdMinimum.ImageAlign")));
			this.rdMinimum.ImageIndex = ((int)(resources.GetObject("rdMinimum.ImageIndex")));
			this.rdMinimum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdMinimum.ImeMode")));
			this.rdMinimum.Location = ((System.Drawing.Point)(resources.GetObject("rdMinimum.Location")));
			this.rdMinimum.Name = "rdMinimum";
			this.rdMinimum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdMinimum.RightToLeft")));
			this.rdMinimum.Size = ((System.Drawing.Size)(resources.GetObject("rdMinimum.Size")));
			this.rdMinimum.TabIndex = ((int)(resources.GetObject("rdMinimum.TabIndex")));
			this.rdMinimum.Text = resources.GetString("rdMinimum.Text");
			this.rdMinimum.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdMinimum.TextAlign")));
			this.rdMinimum.Visible = ((bool)(resources.GetObject("rdMinimum.Visible")));
			// 
			// rdMaximum
			// 
			this.rdMaximum.AccessibleDescription = ((string)(resources.GetObject("rdMaximum.AccessibleDescription")));
			this.rdMaximum.AccessibleName = ((string)(resources.GetObject("rdMaximum.AccessibleName")));
			this.rdMaximum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdMaximum.Anchor")));
			this.rdMaximum.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdMaximum.Appearance")));
			this.rdMaximum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdMaximum.BackgroundImage")));
			this.rdMaximum.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdMaximum.CheckAlign")));
			this.rdMaximum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdMaximum.Dock")));
			this.rdMaximum.Enabled = ((bool)(resources.GetObject("rdMaximum.Enabled")));
			this.rdMaximum.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdMaximum.FlatStyle")));
			this.rdMaximum.Font = ((System.Drawing.Font)(resources.GetObject("rdMaximum.Font")));
			this.rdMaximum.Image = ((System.Drawing.Image)(resources.GetObject("rdMaximum.Image")));
			this.rdMaximum.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdMaximum.ImageAlign")));
			this.rdMaximum.ImageIndex = ((int)(resources.GetObject("rdMaximum.ImageIndex")));
			this.rdMaximum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdMaximum.ImeMode")));
			this.rdMaximum.Location = ((System.Drawing.Point)(resources.GetObject("rdMaximum.Location")));
			this.rdMaximum.Name = "rdMaximum";
			this.rdMaximum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdMaximum.RightToLeft")));
			this.rdMaximum.Size = ((System.Drawing.Size)(resources.GetObject("rdMaximum.Size")));
			this.rdMaximum.TabIndex = ((int)(resources.GetObject("rdMaximum.TabIndex")));
			this.rdMaximum.Text = resources.GetString("rdMaximum.Text");
			this.rdMaximum.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdMaximum.TextAlign")));
			this.rdMaximum.Visible = ((bool)(resources.GetObject("rdMaximum.Visible")));
			// 
			// lbFrameLen
			// 
			this.lbFrameLen.AccessibleDescription = ((string)(resources.GetObject("lbFrameLen.AccessibleDescription")));
			this.lbFrameLen.AccessibleName = ((string)(resources.GetObject("lbFrameLen.AccessibleName")));
			this.lbFrameLen.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbFrameLen.Anchor")));
			this.lbFrameLen.AutoSize = ((bool)(resources.GetObject("lbFrameLen.AutoSize")));
			this.lbFrameLen.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbFrameLen.Dock")));
			this.lbFrameLen.Enabled = ((bool)(resources.GetObject("lbFrameLen.Enabled")));
			this.lbFrameLen.Font = ((System.Drawing.Font)(resources.GetObject("lbFrameLen.Font")));
			this.lbFrameLen.Image = ((System.Drawing.Image)(resources.GetObject("lbFrameLen.Image")));
			this.lbFrameLen.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbFrameLen.ImageAlign")));
			this.lbFrameLen.ImageIndex = ((int)(resources.GetObject("lbFrameLen.ImageIndex")));
			this.lbFrameLen.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbFrameLen.ImeMode")));
			this.lbFrameLen.Location = ((System.Drawing.Point)(resources.GetObject("lbFrameLen.Location")));
			this.lbFrameLen.Name = "lbFrameLen";
			this.lbFrameLen.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbFrameLen.RightToLeft")));
			this.lbFrameLen.Size = ((System.Drawing.Size)(resources.GetObject("lbFrameLen.Size")));
			this.lbFrameLen.TabIndex = ((int)(resources.GetObject("lbFrameLen.TabIndex")));
			this.lbFrameLen.Text = resources.GetString("lbFrameLen.Text");
			this.lbFrameLen.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbFrameLen.TextAlign")));
			this.lbFrameLen.Visible = ((bool)(resources.GetObject("lbFrameLen.Visible")));
			// 
			// gpReadModifyWrite
			// 
			this.gpReadModifyWrite.AccessibleDescription = ((string)(resources.GetObject("gpReadModifyWrite.AccessibleDescription")));
			this.gpReadModifyWrite.AccessibleName = ((string)(resources.GetObject("gpReadModifyWrite.AccessibleName")));
			this.gpReadModifyWrite.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gpReadModifyWrite.Anchor")));
			this.gpReadModifyWrite.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gpReadModifyWrite.BackgroundImage")));
			this.gpReadModifyWrite.Controls.Add(this.lbNotes1);
			this.gpReadModifyWrite.Controls.Add(this.lbNotes2);
			this.gpReadModifyWrite.Controls.Add(this.rdNotClear);
			this.gpReadModifyWrite.Controls.Add(this.rdClear);
			this.gpReadModifyWrite.Controls.Add(this.lbBitModifyWrite);
			this.gpReadModifyWrite.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gpReadModifyWrite.Dock")));
			this.gpReadModifyWrite.Enabled = ((bool)(resources.GetObject("gpReadModifyWrite.Enabled")));
			this.gpReadModifyWrite.Font = ((System.Drawing.Font)(resources.GetObject("gpReadModifyWrite.Font")));
			this.gpReadModifyWrite.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gpReadModifyWrite.ImeMode")));
			this.gpReadModifyWrite.Location = ((System.Drawing.Point)(resources.GetObject("gpReadModifyWrite.Location")));
			this.gpReadModifyWrite.Name = "gpReadModifyWrite";
			this.gpReadModifyWrite.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gpReadModifyWrite.RightToLeft")));
			this.gpReadModifyWrite.Size = ((System.Drawing.Size)(resources.GetObject("gpReadModifyWrite.Size")));
			this.gpReadModifyWrite.TabIndex = ((int)(resources.GetObject("gpReadModifyWrite.TabIndex")));
			this.gpReadModifyWrite.TabStop = false;
			this.gpReadModifyWrite.Text = resources.GetString("gpReadModifyWrite.Text");
			this.gpReadModifyWrite.Visible = ((bool)(resources.GetObject("gpReadModifyWrite.Visible")));
			// 
			// lbNotes1
			// 
			this.lbNotes1.AccessibleDescription = ((string)(resources.GetObject("lbNotes1.AccessibleDescription")));
			this.lbNotes1.AccessibleName = ((string)(resources.GetObject("lbNotes1.AccessibleName")));
			this.lbNotes1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbNotes1.Anchor")));
			this.lbNotes1.AutoSize = ((bool)(resources.GetObject("lbNotes1.AutoSize")));
			this.lbNotes1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbNotes1.Dock")));
			this.lbNotes1.Enabled = ((bool)(resources.GetObject("lbNotes1.Enabled")));
			this.lbNotes1.Font = ((System.Drawing.Font)(resources.GetObject("lbNotes1.Font")));
			this.lbNotes1.Image = ((System.Drawing.Image)(resources.GetObject("lbNotes1.Image")));
			this.lbNotes1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNotes1.ImageAlign")));
			this.lbNotes1.ImageIndex = ((int)(resources.GetObject("lbNotes1.ImageIndex")));
			this.lbNotes1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbNotes1.ImeMode")));
			this.lbNotes1.Location = ((System.Drawing.Point)(resources.GetObject("lbNotes1.Location")));
			this.lbNotes1.Name = "lbNotes1";
			this.lbNotes1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbNotes1.RightToLeft")));
			this.lbNotes1.Size = ((System.Drawing.Size)(resources.GetObject("lbNotes1.Size")));
			this.lbNotes1.TabIndex = ((int)(resources.GetObject("lbNotes1.TabIndex")));
			this.lbNotes1.Text = resources.GetString("lbNotes1.Text");
			this.lbNotes1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNotes1.TextAlign")));
			this.lbNotes1.Visible = ((bool)(resources.GetObject("lbNotes1.Visible")));
			// 
			// lbNotes2
			// 
			this.lbNotes2.AccessibleDescription = ((string)(resources.GetObject("lbNotes2.AccessibleDescription")));
			this.lbNotes2.AccessibleName = ((string)(resources.GetObject("lbNotes2.AccessibleName")));
			this.lbNotes2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbNotes2.Anchor")));
			this.lbNotes2.AutoSize = ((bool)(resources.GetObject("lbNotes2.AutoSize")));
			this.lbNotes2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbNotes2.Dock")));
			this.lbNotes2.Enabled = ((bool)(resources.GetObject("lbNotes2.Enabled")));
			this.lbNotes2.Font = ((System.Drawing.Font)(resources.GetObject("lbNotes2.Font")));
			this.lbNotes2.Image = ((System.Drawing.Image)(resources.GetObject("lbNotes2.Image")));
			this.lbNotes2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNotes2.ImageAlign")));
			this.lbNotes2.ImageIndex = ((int)(resources.GetObject("lbNotes2.ImageIndex")));
			this.lbNotes2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbNotes2.ImeMode")));
			this.lbNotes2.Location = ((System.Drawing.Point)(resources.GetObject("lbNotes2.Location")));
			this.lbNotes2.Name = "lbNotes2";
			this.lbNotes2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbNotes2.RightToLeft")));
			this.lbNotes2.Size = ((System.Drawing.Size)(resources.GetObject("lbNotes2.Size")));
			this.lbNotes2.TabIndex = ((int)(resources.GetObject("lbNotes2.TabIndex")));
			this.lbNotes2.Text = resources.GetString("lbNotes2.Text");
			this.lbNotes2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNotes2.TextAlign")));
			this.lbNotes2.Visible = ((bool)(resources.GetObject("lbNotes2.Visible")));
			// 
			// rdNotClear
			// 
			this.rdNotClear.AccessibleDescription = ((string)(resources.GetObject("rdNotClear.AccessibleDescription")));
			this.rdNotClear.AccessibleName = ((string)(resources.GetObject("rdNotClear.AccessibleName")));
			this.rdNotClear.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdNotClear.Anchor")));
			this.rdNotClear.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdNotClear.Appearance")));
			this.rdNotClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdNotClear.BackgroundImage")));
			this.rdNotClear.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdNotClear.CheckAlign")));
			this.rdNotClear.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdNotClear.Dock")));
			this.rdNotClear.Enabled = ((bool)(resources.GetObject("rdNotClear.Enabled")));
			this.rdNotClear.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdNotClear.FlatStyle")));
			this.rdNotClear.Font = ((System.Drawing.Font)(resources.GetObject("rdNotClear.Font")));
			this.rdNotClear.Image = ((System.Drawing.Image)(resources.GetObject("rdNotClear.Image")));
			this.rdNotClear.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdNotClear.ImageAlign")));
			this.rdNotClear.ImageIndex = ((int)(resources.GetObject("rdNotClear.ImageIndex")));
			this.rdNotClear.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdNotClear.ImeMode")));
			this.rdNotClear.Location = ((System.Drawing.Point)(resources.GetObject("rdNotClear.Location")));
			this.rdNotClear.Name = "rdNotClear";
			this.rdNotClear.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdNotClear.RightToLeft")));
			this.rdNotClear.Size = ((System.Drawing.Size)(resources.GetObject("rdNotClear.Size")));
			this.rdNotClear.TabIndex = ((int)(resources.GetObject("rdNotClear.TabIndex")));
			this.rdNotClear.Text = resources.GetString("rdNotClear.Text");
			this.rdNotClear.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdNotClear.TextAlign")));
			this.rdNotClear.Visible = ((bool)(resources.GetObject("rdNotClear.Visible")));
			// 
			// rdClear
			// 
			this.rdClear.AccessibleDescription = ((string)(resources.GetObject("rdClear.AccessibleDescription")));
			this.rdClear.AccessibleName = ((string)(resources.GetObject("rdClear.AccessibleName")));
			this.rdClear.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdClear.Anchor")));
			this.rdClear.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdClear.Appearance")));
			this.rdClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdClear.BackgroundImage")));
			this.rdClear.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdClear.CheckAlign")));
			this.rdClear.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdClear.Dock")));
			this.rdClear.Enabled = ((bool)(resources.GetObject("rdClear.Enabled")));
			this.rdClear.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdClear.FlatStyle")));
			this.rdClear.Font = ((System.Drawing.Font)(resources.GetObject("rdClear.Font")));
			this.rdClear.Image = ((System.Drawing.Image)(resources.GetObject("rdClear.Image")));
			this.rdClear.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdClear.ImageAlign")));
			this.rdClear.ImageIndex = ((int)(resources.GetObject("rdClear.ImageIndex")));
			this.rdClear.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdClear.ImeMode")));
			this.rdClear.Location = ((System.Drawing.Point)(resources.GetObject("rdClear.Location")));
			this.rdClear.Name = "rdClear";
			this.rdClear.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdClear.RightToLeft")));
			this.rdClear.Size = ((System.Drawing.Size)(resources.GetObject("rdClear.Size")));
			this.rdClear.TabIndex = ((int)(resources.GetObject("rdClear.TabIndex")));
			this.rdClear.Text = resources.GetString("rdClear.Text");
			this.rdClear.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdClear.TextAlign")));
			this.rdClear.Visible = ((bool)(resources.GetObject("rdClear.Visible")));
			// 
			// lbBitModifyWrite
			// 
			this.lbBitModifyWrite.AccessibleDescription = ((string)(resources.GetObject("lbBitModifyWrite.AccessibleDescription")));
			this.lbBitModifyWrite.AccessibleName = ((string)(resources.GetObject("lbBitModifyWrite.AccessibleName")));
			this.lbBitModifyWrite.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbBitModifyWrite.Anchor")));
			this.lbBitModifyWrite.AutoSize = ((bool)(resources.GetObject("lbBitModifyWrite.AutoSize")));
			this.lbBitModifyWrite.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbBitModifyWrite.Dock")));
			this.lbBitModifyWrite.Enabled = ((bool)(resources.GetObject("lbBitModifyWrite.Enabled")));
			this.lbBitModifyWrite.Font = ((System.Drawing.Font)(resources.GetObject("lbBitModifyWrite.Font")));
			this.lbBitModifyWrite.Image = ((System.Drawing.Image)(resources.GetObject("lbBitModifyWrite.Image")));
			this.lbBitModifyWrite.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbBitModifyWrite.ImageAlign")));
			this.lbBitModifyWrite.ImageIndex = ((int)(resources.GetObject("lbBitModifyWrite.ImageIndex")));
			this.lbBitModifyWrite.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbBitModifyWrite.ImeMode")));
			this.lbBitModifyWrite.Location = ((System.Drawing.Point)(resources.GetObject("lbBitModifyWrite.Location")));
			this.lbBitModifyWrite.Name = "lbBitModifyWrite";
			this.lbBitModifyWrite.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbBitModifyWrite.RightToLeft")));
			this.lbBitModifyWrite.Size = ((System.Drawing.Size)(resources.GetObject("lbBitModifyWrite.Size")));
			this.lbBitModifyWrite.TabIndex = ((int)(resources.GetObject("lbBitModifyWrite.TabIndex")));
			this.lbBitModifyWrite.Text = resources.GetString("lbBitModifyWrite.Text");
			this.lbBitModifyWrite.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbBitModifyWrite.TextAlign")));
			this.lbBitModifyWrite.Visible = ((bool)(resources.GetObject("lbBitModifyWrite.Visible")));
			// 
			// UTLW_Machine
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.gpReadModifyWrite);
			this.Controls.Add(this.gpVariable);
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.grOptimization);
			this.Controls.Add(this.gpAddress);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "UTLW_Machine";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.gpAddress.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numSelector)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numReference)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numConnPt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numGate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNetwork)).EndInit();
			this.gpVariable.ResumeLayout(false);
			this.grOptimization.ResumeLayout(false);
			this.gpReadModifyWrite.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#region Event Handler
		/// <summary>
		/// Wired to numGate in InitializeComponent, so the selector's enabled state follows every
		/// gate value change.
		/// </summary>
		private void numGate_ValueChanged(object sender, System.EventArgs e)
		{
			GateChanged();
		}

		private void numGate_TextChanged(object sender, System.EventArgs e)
		{
			GateChanged();
		}

		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(true);
		}

		#endregion

		#endregion

		#region EditDriver members

		/// <summary>
		/// propertiesのデータとコントロールデータの同期を取ります。
		/// propertiesでは、分かりやすい文字列になっているのに対し、
		/// コントロールには数値しか保存しない仕様があるため、ここで変換を行います。
		/// </summary>
		/// <param name="bSave">true=コントロールのデータをpropertiesに保存</param>
		/// <returns>0=成功</returns>
		public override UInt32
		DoDataExchange(bool bSave)
		{
			// Each numeric field is exchanged under its own key; bSave sets the direction.
			DDX_Text(bSave, this.numNetwork, string.Format("[node],{0}", KEY_NAME_NETWORK));
			DDX_Text(bSave, this.numStation, string.Format("[node],{0}", KEY_NAME_STATION));
			DDX_Text(bSave, this.numGate, string.Format("[node],{0}", KEY_NAME_GATE));
			DDX_Text(bSave, this.numSelector, string.Format("[node],{0}", KEY_NAME_SELECTOR));
			DDX_Text(bSave, this.numConnPt, string.Format("[node],{0}", KEY_NAME_CONNECTION_PT));
			DDX_Text(bSave, this.numReference, string.Format("[node],{0}", KEY_NAME_REFERENCE));

			// All four buttons share one key, and each button carries the value string that stands
			// for it.
			DDX_Radio(bSave, this.rdMinimum, string.Format("[node],{0}", KEY_NAME_FRAME_LEN), FRAME_LEN_MIN);
			DDX_Radio(bSave, this.rd32, string.Format("[node],{0}", KEY_NAME_FRAME_LEN), FRAME_LEN_32);
			DDX_Radio(bSave, this.rd128, string.Format("[node],{0}", KEY_NAME_FRAME_LEN), FRAME_LEN_128);
			DDX_Radio(bSave, this.rdMaximum, string.Format("[node],{0}", KEY_NAME_FRAME_LEN), FRAME_LEN_MAX);

			// rdClear maps to "0" and rdNotClear to "1" under the gpbit key.
			DDX_Radio(bSave, this.rdClear, string.Format("[node],{0}", KEY_NAME_BIT_WRITE), GP_BIT_OFF);
			DDX_Radio(bSave, this.rdNotClear, string.Format("[node],{0}", KEY_NAME_BIT_WRITE), GP_BIT_ON);
			// The array order must match the combo item order, so index 0 pairs with "0" and index
			// 1 with "1".
			DDX_Combo(bSave, this.cbDWord, string.Format("[node],{0}", KEY_NAME_DWORD_ORDER), new string[]{DWORD_ORDER_LH, DWORD_ORDER_HL});

			// SetPlcModel runs last. On load it therefore overwrites the combo and bit radio
			// states that the DDX calls above just set from their own keys. On save it reads the
			// values those calls just synced.
			SetPlcModel(bSave);
			return 0;
		}

		/// <summary>
		/// "node","model"に値をセットします
		/// </summary>
		/// <param name="bSave"></param>
		private void SetPlcModel(bool bSave)
		{
			// Value starts at 0. On load, "0" is passed but ignored, because DDX_PlcModel reads
			// the stored string instead.
			uint Value = 0;
			if (bSave)
			{
				// Any combo index other than 0 sets the DWORD bit.
				if (cbDWord.SelectedIndex != 0)
				{
					Value |= DWORD_ORDER_POS;
				}
				if (rdNotClear.Checked)
				{
					Value |= GP_BIT_POS;
				}
				// On save, the packed number is written as its decimal string, for example "3".
				string Str = DDX_PlcModel(bSave, string.Format("[node],{0}", "model"), Value.ToString());
			}
			else
			{
				string Str = DDX_PlcModel(bSave, string.Format("[node],{0}", "model"), Value.ToString());
				try
				{
					// If the stored string is null or not a number, Parse throws. The catch then
					// falls back to 2, which means the GP bit is set and the DWORD bit is clear.
					Value = uint.Parse(Str);
				}
				catch
				{
					Value = 2;
				}
				// For example, a model value of 3 selects combo index 1 and checks rdNotClear,
				// while 0 selects index 0 and checks rdClear.
				if ((Value & DWORD_ORDER_POS) != 0)
				{
					cbDWord.SelectedIndex = 1;
				}
				else
				{
					cbDWord.SelectedIndex = 0;
				}
				if ((Value & GP_BIT_POS) != 0)
				{
					// Both buttons are set explicitly so that exactly one stays checked.
					rdClear.Checked = false;
					rdNotClear.Checked = true;
				}
				else
				{
					rdClear.Checked = true;
					rdNotClear.Checked = false;
				}
			}
		}

		#region DoDataExchange のヘルパーメソッド
		/// <summary>
		/// PLCメーカーと機種情報をドライバのstringプロパティ経由で交換します。
		/// </summary>
		public virtual string DDX_PlcModel(bool bSave, string strPropertyName, string strValue)
		{
			// Saving stores the value as given and returns it unchanged.
			if (bSave)
			{
				m_api[strPropertyName] = strValue;
				return strValue;
			}
			// A missing key is filled from the driver default and written back, so later loads
			// read that stored value.
			if (m_api[strPropertyName] == null)
			{
				m_api[strPropertyName] = GetDefaultProperty(strPropertyName);
				return (string)m_api[strPropertyName];
			}
			else
			{
				return (string)m_api[strPropertyName];
			}
		}

		/// <summary>
		/// デフォルトのプロパティを返します。
		/// </summary>
		public virtual string GetDefaultProperty(string strPropertyName)
		{
			// With no m_api, null is returned; SetPlcModel's parse fallback then yields 2.
			if (m_api == null)
				return null;
			string strValue;
			m_api.GetDefaultProperty(strPropertyName, out strValue);
			return strValue;
		}
		#endregion

		/// <summary>
		/// ゲートチャネル数に応じてコントロールのEnableを設定します。
		/// </summary>
		private void GateChanged()
		{
			// The selector is editable only when the gate value is exactly 8; any other value from
			// 0 to 255 disables it.
			numSelector.Enabled = (numGate.Value == 8);
		}
		#endregion
	}
}
