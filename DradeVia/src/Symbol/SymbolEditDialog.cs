/*
 * Edits one symbol-sheet entry, a DisplaySymbol, at a time, and SetParameter can swap that entry
 * while the form stays open. SetParameter binds the entry, opens an edit group with PackStart, and
 * InitializeDataBindings copies the entry's fields into the controls and decides which controls
 * are enabled. Control handlers write changes into m_db, pass them to SymbolFieldChangeManager and
 * SymbolCalcOperation so related entries follow, and then call ResumeBinding to redraw every
 * control from m_db. Two flags coordinate this: bInitializing stops programmatic control changes
 * from re-entering handlers, and m_Mouse_Cancel skips validation while the pointer is over Cancel.
 * Previous, Next, OK and Add each close the current group with PackEnd, and closing with Cancel
 * removes the entry from the display list and undoes the group when PackEnd reports changes.
 */
namespace DradeVia.Symbol
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
	using ObsaTia.Class;
	using ObsaTia.Controls;
	using ObsaTia.Data;
	using APSTLw;
	using APSTEnv;
	using ObsaTia.Class.Symbol;
	using DradeVia.Symbol.Controls;
	using DradeVia;
	using BradeVel.BaseClasses.EditDriver;

	/// <summary>
	/// The form is reused across entries: Previous and Next replace m_db through SetParameter
	/// rather than opening a new dialog, so all per-entry state must be rebuilt there and in
	/// InitializeDataBindings.
	/// </summary>
	public class SymbolEditDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblSymbolName;
		private ObsaTia.Controls.ProhibitionTextBox txtSymbolName;
		private System.Windows.Forms.Button btnMakeSymbolName;
		private System.Windows.Forms.GroupBox gbDataType;
		private ObsaTia.Controls.RadioButtonExt rbBit;
		private ObsaTia.Controls.RadioButtonExt rb16Bit;
		private ObsaTia.Controls.RadioButtonExt rb32Bit;
		private ObsaTia.Controls.RadioButtonExt rbFloat;
		private ObsaTia.Controls.RadioButtonExt rbDouble;
		private ObsaTia.Controls.RadioButtonExt rbString;
		private ObsaTia.Controls.RadioButtonExt rb8Bit;
		private ObsaTia.Controls.RadioButtonExt rbTime;
		private ObsaTia.Controls.RadioButtonExt rbTOD;
		private ObsaTia.Controls.RadioButtonExt rbDate;
		private ObsaTia.Controls.RadioButtonExt rbDT;
		/// <summary>
		/// Holds the signed, unsigned, hex and BCD radios. It is a separate container from
		/// pnlDataType, so its radios exclude only each other, and a width and a subtype can be
		/// checked at the same time.
		/// </summary>
		private System.Windows.Forms.Panel pnlType;
		private System.Windows.Forms.RadioButton rbSigned;
		private System.Windows.Forms.RadioButton rbUnSigned;
		private System.Windows.Forms.RadioButton rbHex;
		private System.Windows.Forms.RadioButton rbBCD;
		/// <summary>
		/// Checked means the entry's Straight value is 1. It is kept exclusive with a non-blank
		/// cbOffset selection by the handlers and by InitializeDataBindings.
		/// </summary>
		private System.Windows.Forms.CheckBox checkRelation;
		private System.Windows.Forms.Label lblOffset;
		/// <summary>
		/// Index 0 is always the blank item added by SetOffsetList. Index n above 0 maps to a
		/// Straight value of n + 99.
		/// </summary>
		private System.Windows.Forms.ComboBox cbOffset;
		private System.Windows.Forms.Label lblEndAddress;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnPrevious;
		private System.Windows.Forms.Panel pnlSelect;
		private System.Windows.Forms.Panel pnlDataType;
		private System.Windows.Forms.Label lblAddress;
		/// <summary>
		/// Shows m_db.Device. Its button opens the device or tag picker, and its validation
		/// normalizes the typed text through the driver DLL.
		/// </summary>
		private ObsaTia.Controls.TextBoxWithButton ucAddressTextWithButton;
		/// <summary>
		/// Accepts a count, a global definition name or an end device name. The text "0" disables
		/// the add button in InitializeDataBindings.
		/// </summary>
		private DradeVia.Symbol.Controls.SymbolSizeWithGlobalDefButton txtEndAddress2;
		private System.Windows.Forms.Button ucAddModeBtn;
		private System.Windows.Forms.ToolTip tt;
		private System.ComponentModel.IContainer components;

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// Every visual property comes from the form's resource file, while event wiring is fixed
		/// here. All fifteen type radios share DataTypeCheckedChanged, so that one handler rebuilds
		/// the type from the combined state of both groups. rb16Bit and rbSigned start checked, so
		/// before any entry is bound the radios read as a signed 16-bit type. Cancel carries
		/// DialogResult.Cancel, which the Closing handler checks to decide whether to undo.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SymbolEditDialog));
			this.lblSymbolName = new System.Windows.Forms.Label();
			this.txtSymbolName = new ObsaTia.Controls.ProhibitionTextBox();
			this.btnMakeSymbolName = new System.Windows.Forms.Button();
			this.gbDataType = new System.Windows.Forms.GroupBox();
			this.cbOffset = new System.Windows.Forms.ComboBox();
			this.lblOffset = new System.Windows.Forms.Label();
			this.checkRelation = new System.Windows.Forms.CheckBox();
			this.pnlType = new System.Windows.Forms.Panel();
			this.rbBCD = new System.Windows.Forms.RadioButton();
			this.rbHex = new System.Windows.Forms.RadioButton();
			this.rbUnSigned = new System.Windows.Forms.RadioButton();
			this.rbSigned = new System.Windows.Forms.RadioButton();
			this.pnlDataType = new System.Windows.Forms.Panel();
			this.rbFloat = new ObsaTia.Controls.RadioButtonExt();
			this.rbDouble = new ObsaTia.Controls.RadioButtonExt();
			this.rbString = new ObsaTia.Controls.RadioButtonExt();
			this.rbBit = new ObsaTia.Controls.RadioButtonExt();
			this.rb16Bit = new ObsaTia.Controls.RadioButtonExt();
			this.rb32Bit = new ObsaTia.Controls.RadioButtonExt();
			this.rb8Bit = new ObsaTia.Controls.RadioButtonExt();
			this.rbTime = new ObsaTia.Controls.RadioButtonExt();
			this.rbTOD = new ObsaTia.Controls.RadioButtonExt();
			this.rbDate = new ObsaTia.Controls.RadioButtonExt();
			this.rbDT = new ObsaTia.Controls.RadioButtonExt();
			this.lblEndAddress = new System.Windows.Forms.Label();
			this.btnPrevious = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnlSelect = new System.Windows.Forms.Panel();
			this.ucAddModeBtn = new System.Windows.Forms.Button();
			this.txtEndAddress2 = new DradeVia.Symbol.Controls.SymbolSizeWithGlobalDefButton();
			this.lblAddress = new System.Windows.Forms.Label();
			this.ucAddressTextWithButton = new ObsaTia.Controls.TextBoxWithButton();
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			this.gbDataType.SuspendLayout();
			this.pnlType.SuspendLayout();
			this.pnlDataType.SuspendLayout();
			this.pnlSelect.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblSymbolName
			// 
			this.lblSymbolName.AccessibleDescription = resources.GetString("lblSymbolName.AccessibleDescription");
			this.lblSymbolName.AccessibleName = resources.GetString("lblSymbolName.AccessibleName");
			this.lblSymbolName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSymbolName.Anchor")));
			this.lblSymbolName.AutoSize = ((bool)(resources.GetObject("lblSymbolName.AutoSize")));
			this.lblSymbolName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSymbolName.Dock")));
			this.lblSymbolName.Enabled = ((bool)(resources.GetObject("lblSymbolName.Enabled")));
			this.lblSymbolName.Font = ((System.Drawing.Font)(resources.GetObject("lblSymbolName.Font")));
			this.lblSymbolName.Image = ((System.Drawing.Image)(resources.GetObject("lblSymbolName.Image")));
			this.lblSymbolName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSymbolName.ImageAlign")));
			this.lblSymbolName.ImageIndex = ((int)(resources.GetObject("lblSymbolName.ImageIndex")));
			this.lblSymbolName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSymbolName.ImeMode")));
			this.lblSymbolName.Location = ((System.Drawing.Point)(resources.GetObject("lblSymbolName.Location")));
			this.lblSymbolName.Name = "lblSymbolName";
			this.lblSymbolName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSymbolName.RightToLeft")));
			this.lblSymbolName.Size = ((System.Drawing.Size)(resources.GetObject("lblSymbolName.Size")));
			this.lblSymbolName.TabIndex = ((int)(resources.GetObject("lblSymbolName.TabIndex")));
			this.lblSymbolName.Text = resources.GetString("lblSymbolName.Text");
			this.lblSymbolName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSymbolName.TextAlign")));
			this.tt.SetToolTip(this.lblSymbolName, resources.GetString("lblSymbolName.ToolTip"));
			this.lblSymbolName.Visible = ((bool)(resources.GetObject("lblSymbolName.Visible")));
			// 
			// txtSymbolName
			// 
			this.txtSymbolName.AccessibleDescription = resources.GetString("txtSymbolName.AccessibleDescription");
			this.txtSymbolName.AccessibleName = resources.GetString("txtSymbolName.AccessibleName");
			this.txtSymbolName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSymbolName.Anchor")));
			this.txtSymbolName.AutoSize = ((bool)(resources.GetObject("txtSymbolName.AutoSize")));
			this.txtSymbolName.BackColor = System.Drawing.SystemColors.Window;
			this.txtSymbolName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSymbolName.BackgroundImage")));
			this.txtSymbolName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSymbolName.Dock")));
			this.txtSymbolName.Enabled = ((bool)(resources.GetObject("txtSymbolName.Enabled")));
			this.txtSymbolName.Font = ((System.Drawing.Font)(resources.GetObject("txtSymbolName.Font")));
			this.txtSymbolName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSymbolName.ImeMode")));
			this.txtSymbolName.Location = ((System.Drawing.Point)(resources.GetObject("txtSymbolName.Location")));
			this.txtSymbolName.MaxLength = ((int)(resources.GetObject("txtSymbolName.MaxLength")));
			this.txtSymbolName.Multiline = ((bool)(resources.GetObject("txtSymbolName.Multiline")));
			this.txtSymbolName.Name = "txtSymbolName";
			this.txtSymbolName.PasswordChar = ((char)(resources.GetObject("txtSymbolName.PasswordChar")));
			this.txtSymbolName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSymbolName.RightToLeft")));
			this.txtSymbolName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSymbolName.ScrollBars")));
			this.txtSymbolName.Size = ((System.Drawing.Size)(resources.GetObject("txtSymbolName.Size")));
			this.txtSymbolName.TabIndex = ((int)(resources.GetObject("txtSymbolName.TabIndex")));
			this.txtSymbolName.Text = resources.GetString("txtSymbolName.Text");
			this.txtSymbolName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSymbolName.TextAlign")));
			this.tt.SetToolTip(this.txtSymbolName, resources.GetString("txtSymbolName.ToolTip"));
			this.txtSymbolName.Visible = ((bool)(resources.GetObject("txtSymbolName.Visible")));
			this.txtSymbolName.WordWrap = ((bool)(resources.GetObject("txtSymbolName.WordWrap")));
			this.txtSymbolName.Validating += new System.ComponentModel.CancelEventHandler(this.txtSymbolName_Validating);
			this.txtSymbolName.Validated += new System.EventHandler(this.txtSymbolName_Validated);
			// 
			// btnMakeSymbolName
			// 
			this.btnMakeSymbolName.AccessibleDescription = resources.GetString("btnMakeSymbolName.AccessibleDescription");
			this.btnMakeSymbolName.AccessibleName = resources.GetString("btnMakeSymbolName.AccessibleName");
			this.btnMakeSymbolName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnMakeSymbolName.Anchor")));
			this.btnMakeSymbolName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMakeSymbolName.BackgroundImage")));
			this.btnMakeSymbolName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnMakeSymbolName.Dock")));
			this.btnMakeSymbolName.Enabled = ((bool)(resources.GetObject("btnMakeSymbolName.Enabled")));
			this.btnMakeSymbolName.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnMakeSymbolName.FlatStyle")));
			this.btnMakeSymbolName.Font = ((System.Drawing.Font)(resources.GetObject("btnMakeSymbolName.Font")));
			this.btnMakeSymbolName.Image = ((System.Drawing.Image)(resources.GetObject("btnMakeSymbolName.Image")));
			this.btnMakeSymbolName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnMakeSymbolName.ImageAlign")));
			this.btnMakeSymbolName.ImageIndex = ((int)(resources.GetObject("btnMakeSymbolName.ImageIndex")));
			this.btnMakeSymbolName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnMakeSymbolName.ImeMode")));
			this.btnMakeSymbolName.Location = ((System.Drawing.Point)(resources.GetObject("btnMakeSymbolName.Location")));
			this.btnMakeSymbolName.Name = "btnMakeSymbolName";
			this.btnMakeSymbolName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnMakeSymbolName.RightToLeft")));
			this.btnMakeSymbolName.Size = ((System.Drawing.Size)(resources.GetObject("btnMakeSymbolName.Size")));
			this.btnMakeSymbolName.TabIndex = ((int)(resources.GetObject("btnMakeSymbolName.TabIndex")));
			this.btnMakeSymbolName.Text = resources.GetString("btnMakeSymbolName.Text");
			this.btnMakeSymbolName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnMakeSymbolName.TextAlign")));
			this.tt.SetToolTip(this.btnMakeSymbolName, resources.GetString("btnMakeSymbolName.ToolTip"));
			this.btnMakeSymbolName.Visible = ((bool)(resources.GetObject("btnMakeSymbolName.Visible")));
			this.btnMakeSymbolName.Click += new System.EventHandler(this.btnMakeSymbolName_Click);
			// 
			// gbDataType
			// 
			this.gbDataType.AccessibleDescription = resources.GetString("gbDataType.AccessibleDescription");
			this.gbDataType.AccessibleName = resources.GetString("gbDataType.AccessibleName");
			this.gbDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbDataType.Anchor")));
			this.gbDataType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbDataType.BackgroundImage")));
			this.gbDataType.Controls.Add(this.cbOffset);
			this.gbDataType.Controls.Add(this.lblOffset);
			this.gbDataType.Controls.Add(this.checkRelation);
			this.gbDataType.Controls.Add(this.pnlType);
			this.gbDataType.Controls.Add(this.pnlDataType);
			this.gbDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbDataType.Dock")));
			this.gbDataType.Enabled = ((bool)(resources.GetObject("gbDataType.Enabled")));
			this.gbDataType.Font = ((System.Drawing.Font)(resources.GetObject("gbDataType.Font")));
			this.gbDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbDataType.ImeMode")));
			this.gbDataType.Location = ((System.Drawing.Point)(resources.GetObject("gbDataType.Location")));
			this.gbDataType.Name = "gbDataType";
			this.gbDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbDataType.RightToLeft")));
			this.gbDataType.Size = ((System.Drawing.Size)(resources.GetObject("gbDataType.Size")));
			this.gbDataType.TabIndex = ((int)(resources.GetObject("gbDataType.TabIndex")));
			this.gbDataType.TabStop = false;
			this.gbDataType.Text = resources.GetString("gbDataType.Text");
			this.tt.SetToolTip(this.gbDataType, resources.GetString("gbDataType.ToolTip"));
			this.gbDataType.Visible = ((bool)(resources.GetObject("gbDataType.Visible")));
			// 
			// cbOffset
			// 
			this.cbOffset.AccessibleDescription = resources.GetString("cbOffset.AccessibleDescription");
			this.cbOffset.AccessibleName = resources.GetString("cbOffset.AccessibleName");
			this.cbOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbOffset.Anchor")));
			this.cbOffset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbOffset.BackgroundImage")));
			this.cbOffset.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbOffset.Dock")));
			this.cbOffset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOffset.Enabled = ((bool)(resources.GetObject("cbOffset.Enabled")));
			this.cbOffset.Font = ((System.Drawing.Font)(resources.GetObject("cbOffset.Font")));
			this.cbOffset.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbOffset.ImeMode")));
			this.cbOffset.IntegralHeight = ((bool)(resources.GetObject("cbOffset.IntegralHeight")));
			this.cbOffset.ItemHeight = ((int)(resources.GetObject("cbOffset.ItemHeight")));
			this.cbOffset.Location = ((System.Drawing.Point)(resources.GetObject("cbOffset.Location")));
			this.cbOffset.MaxDropDownItems = ((int)(resources.GetObject("cbOffset.MaxDropDownItems")));
			this.cbOffset.MaxLength = ((int)(resources.GetObject("cbOffset.MaxLength")));
			this.cbOffset.Name = "cbOffset";
			this.cbOffset.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbOffset.RightToLeft")));
			this.cbOffset.Size = ((System.Drawing.Size)(resources.GetObject("cbOffset.Size")));
			this.cbOffset.TabIndex = ((int)(resources.GetObject("cbOffset.TabIndex")));
			this.cbOffset.Text = resources.GetString("cbOffset.Text");
			this.tt.SetToolTip(this.cbOffset, resources.GetString("cbOffset.ToolTip"));
			this.cbOffset.Visible = ((bool)(resources.GetObject("cbOffset.Visible")));
			this.cbOffset.SelectedIndexChanged += new System.EventHandler(this.cbOffset_SelectedIndexChanged);
			// 
			// lblOffset
			// 
			this.lblOffset.AccessibleDescription = resources.GetString("lblOffset.AccessibleDescription");
			this.lblOffset.AccessibleName = resources.GetString("lblOffset.AccessibleName");
			this.lblOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblOffset.Anchor")));
			this.lblOffset.AutoSize = ((bool)(resources.GetObject("lblOffset.AutoSize")));
			this.lblOffset.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblOffset.Dock")));
			this.lblOffset.Enabled = ((bool)(resources.GetObject("lblOffset.Enabled")));
			this.lblOffset.Font = ((System.Drawing.Font)(resources.GetObject("lblOffset.Font")));
			this.lblOffset.Image = ((System.Drawing.Image)(resources.GetObject("lblOffset.Image")));
			this.lblOffset.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOffset.ImageAlign")));
			this.lblOffset.ImageIndex = ((int)(resources.GetObject("lblOffset.ImageIndex")));
			this.lblOffset.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblOffset.ImeMode")));
			this.lblOffset.Location = ((System.Drawing.Point)(resources.GetObject("lblOffset.Location")));
			this.lblOffset.Name = "lblOffset";
			this.lblOffset.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblOffset.RightToLeft")));
			this.lblOffset.Size = ((System.Drawing.Size)(resources.GetObject("lblOffset.Size")));
			this.lblOffset.TabIndex = ((int)(resources.GetObject("lblOffset.TabIndex")));
			this.lblOffset.Text = resources.GetString("lblOffset.Text");
			this.lblOffset.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOffset.TextAlign")));
			this.tt.SetToolTip(this.lblOffset, resources.GetString("lblOffset.ToolTip"));
			this.lblOffset.Visible = ((bool)(resources.GetObject("lblOffset.Visible")));
			// 
			// checkRelation
			// 
			this.checkRelation.AccessibleDescription = resources.GetString("checkRelation.AccessibleDescription");
			this.checkRelation.AccessibleName = resources.GetString("checkRelation.AccessibleName");
			this.checkRelation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkRelation.Anchor")));
			this.checkRelation.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkRelation.Appearance")));
			this.checkRelation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkRelation.BackgroundImage")));
			this.checkRelation.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkRelation.CheckAlign")));
			this.checkRelation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkRelation.Dock")));
			this.checkRelation.Enabled = ((bool)(resources.GetObject("checkRelation.Enabled")));
			this.checkRelation.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkRelation.FlatStyle")));
			this.checkRelation.Font = ((System.Drawing.Font)(resources.GetObject("checkRelation.Font")));
			this.checkRelation.Image = ((System.Drawing.Image)(resources.GetObject("checkRelation.Image")));
			this.checkRelation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkRelation.ImageAlign")));
			this.checkRelation.ImageIndex = ((int)(resources.GetObject("checkRelation.ImageIndex")));
			this.checkRelation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkRelation.ImeMode")));
			this.checkRelation.Location = ((System.Drawing.Point)(resources.GetObject("checkRelation.Location")));
			this.checkRelation.Name = "checkRelation";
			this.checkRelation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkRelation.RightToLeft")));
			this.checkRelation.Size = ((System.Drawing.Size)(resources.GetObject("checkRelation.Size")));
			this.checkRelation.TabIndex = ((int)(resources.GetObject("checkRelation.TabIndex")));
			this.checkRelation.Text = resources.GetString("checkRelation.Text");
			this.checkRelation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkRelation.TextAlign")));
			this.tt.SetToolTip(this.checkRelation, resources.GetString("checkRelation.ToolTip"));
			this.checkRelation.Visible = ((bool)(resources.GetObject("checkRelation.Visible")));
			this.checkRelation.CheckStateChanged += new System.EventHandler(this.checkRelation_CheckStateChanged);
			// 
			// pnlType
			// 
			this.pnlType.AccessibleDescription = resources.GetString("pnlType.AccessibleDescription");
			this.pnlType.AccessibleName = resources.GetString("pnlType.AccessibleName");
			this.pnlType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlType.Anchor")));
			this.pnlType.AutoScroll = ((bool)(resources.GetObject("pnlType.AutoScroll")));
			this.pnlType.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlType.AutoScrollMargin")));
			this.pnlType.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlType.AutoScrollMinSize")));
			this.pnlType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlType.BackgroundImage")));
			this.pnlType.Controls.Add(this.rbBCD);
			this.pnlType.Controls.Add(this.rbHex);
			this.pnlType.Controls.Add(this.rbUnSigned);
			this.pnlType.Controls.Add(this.rbSigned);
			this.pnlType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlType.Dock")));
			this.pnlType.Enabled = ((bool)(resources.GetObject("pnlType.Enabled")));
			this.pnlType.Font = ((System.Drawing.Font)(resources.GetObject("pnlType.Font")));
			this.pnlType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlType.ImeMode")));
			this.pnlType.Location = ((System.Drawing.Point)(resources.GetObject("pnlType.Location")));
			this.pnlType.Name = "pnlType";
			this.pnlType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlType.RightToLeft")));
			this.pnlType.Size = ((System.Drawing.Size)(resources.GetObject("pnlType.Size")));
			this.pnlType.TabIndex = ((int)(resources.GetObject("pnlType.TabIndex")));
			this.pnlType.Text = resources.GetString("pnlType.Text");
			this.tt.SetToolTip(this.pnlType, resources.GetString("pnlType.ToolTip"));
			this.pnlType.Visible = ((bool)(resources.GetObject("pnlType.Visible")));
			// 
			// rbBCD
			// 
			this.rbBCD.AccessibleDescription = resources.GetString("rbBCD.AccessibleDescription");
			this.rbBCD.AccessibleName = resources.GetString("rbBCD.AccessibleName");
			this.rbBCD.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbBCD.Anchor")));
			this.rbBCD.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbBCD.Appearance")));
			this.rbBCD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbBCD.BackgroundImage")));
			this.rbBCD.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbBCD.CheckAlign")));
			this.rbBCD.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbBCD.Dock")));
			this.rbBCD.Enabled = ((bool)(resources.GetObject("rbBCD.Enabled")));
			this.rbBCD.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbBCD.FlatStyle")));
			this.rbBCD.Font = ((System.Drawing.Font)(resources.GetObject("rbBCD.Font")));
			this.rbBCD.Image = ((System.Drawing.Image)(resources.GetObject("rbBCD.Image")));
			this.rbBCD.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbBCD.ImageAlign")));
			this.rbBCD.ImageIndex = ((int)(resources.GetObject("rbBCD.ImageIndex")));
			this.rbBCD.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbBCD.ImeMode")));
			this.rbBCD.Location = ((System.Drawing.Point)(resources.GetObject("rbBCD.Location")));
			this.rbBCD.Name = "rbBCD";
			this.rbBCD.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbBCD.RightToLeft")));
			this.rbBCD.Size = ((System.Drawing.Size)(resources.GetObject("rbBCD.Size")));
			this.rbBCD.TabIndex = ((int)(resources.GetObject("rbBCD.TabIndex")));
			this.rbBCD.Text = resources.GetString("rbBCD.Text");
			this.rbBCD.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbBCD.TextAlign")));
			this.tt.SetToolTip(this.rbBCD, resources.GetString("rbBCD.ToolTip"));
			this.rbBCD.Visible = ((bool)(resources.GetObject("rbBCD.Visible")));
			this.rbBCD.CheckedChanged += new System.EventHandler(this.DataTypeCheckedChanged);
			// 
			// rbHex
			// 
			this.rbHex.AccessibleDescription = resources.GetString("rbHex.AccessibleDescription");
			this.rbHex.AccessibleName = resources.GetString("rbHex.AccessibleName");
			this.rbHex.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbHex.Anchor")));
			this.rbHex.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbHex.Appearance")));
			this.rbHex.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbHex.BackgroundImage")));
			this.rbHex.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbHex.CheckAlign")));
			this.rbHex.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbHex.Dock")));
			this.rbHex.Enabled = ((bool)(resources.GetObject("rbHex.Enabled")));
			this.rbHex.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbHex.FlatStyle")));
			this.rbHex.Font = ((System.Drawing.Font)(resources.GetObject("rbHex.Font")));
			this.rbHex.Image = ((System.Drawing.Image)(resources.GetObject("rbHex.Image")));
			this.rbHex.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbHex.ImageAlign")));
			this.rbHex.ImageIndex = ((int)(resources.GetObject("rbHex.ImageIndex")));
			this.rbHex.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbHex.ImeMode")));
			this.rbHex.Location = ((System.Drawing.Point)(resources.GetObject("rbHex.Location")));
			this.rbHex.Name = "rbHex";
			this.rbHex.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbHex.RightToLeft")));
			this.rbHex.Size = ((System.Drawing.Size)(resources.GetObject("rbHex.Size")));
			this.rbHex.TabIndex = ((int)(resources.GetObject("rbHex.TabIndex")));
			this.rbHex.Text = resources.GetString("rbHex.Text");
			this.rbHex.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbHex.TextAlign")));
			this.tt.SetToolTip(this.rbHex, resources.GetString("rbHex.ToolTip"));
			this.rbHex.Visible = ((bool)(resources.GetObject("rbHex.Visible")));
			this.rbHex.CheckedChanged += new System.EventHandler(this.DataTypeCheckedChanged);
			// 
			// rbUnSigned
			// 
			this.rbUnSigned.AccessibleDescription = resources.GetString("rbUnSigned.AccessibleDescription");
			this.rbUnSigned.AccessibleName = resources.GetString("rbUnSigned.AccessibleName");
			this.rbUnSigned.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbUnSigned.Anchor")));
			this.rbUnSigned.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbUnSigned.Appearance")));
			this.rbUnSigned.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbUnSigned.BackgroundImage")));
			this.rbUnSigned.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbUnSigned.CheckAlign")));
			this.rbUnSigned.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbUnSigned.Dock")));
			this.rbUnSigned.Enabled = ((bool)(resources.GetObject("rbUnSigned.Enabled")));
			this.rbUnSigned.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbUnSigned.FlatStyle")));
			this.rbUnSigned.Font = ((System.Drawing.Font)(resources.GetObject("rbUnSigned.Font")));
			this.rbUnSigned.Image = ((System.Drawing.Image)(resources.GetObject("rbUnSigned.Image")));
			this.rbUnSigned.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbUnSigned.ImageAlign")));
			this.rbUnSigned.ImageIndex = ((int)(resources.GetObject("rbUnSigned.ImageIndex")));
			this.rbUnSigned.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbUnSigned.ImeMode")));
			this.rbUnSigned.Location = ((System.Drawing.Point)(resources.GetObject("rbUnSigned.Location")));
			this.rbUnSigned.Name = "rbUnSigned";
			this.rbUnSigned.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbUnSigned.RightToLeft")));
			this.rbUnSigned.Size = ((System.Drawing.Size)(resources.GetObject("rbUnSigned.Size")));
			this.rbUnSigned.TabIndex = ((int)(resources.GetObject("rbUnSigned.TabIndex")));
			this.rbUnSigned.Text = resources.GetString("rbUnSigned.Text");
			this.rbUnSigned.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbUnSigned.TextAlign")));
			this.tt.SetToolTip(this.rbUnSigned, resources.GetString("rbUnSigned.ToolTip"));
			this.rbUnSigned.Visible = ((bool)(resources.GetObject("rbUnSigned.Visible")));
			this.rbUnSigned.CheckedChanged += new System.EventHandler(this.DataTypeCheckedChanged);
			// 
			// rbSigned
			// 
			this.rbSigned.AccessibleDescription = resources.GetString("rbSigned.AccessibleDescription");
			this.rbSigned.AccessibleName = resources.GetString("rbSigned.AccessibleName");
			this.rbSigned.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbSigned.Anchor")));
			this.rbSigned.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbSigned.Appearance")));
			this.rbSigned.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbSigned.BackgroundImage")));
			this.rbSigned.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSigned.CheckAlign")));
			this.rbSigned.Checked = true;
			this.rbSigned.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbSigned.Dock")));
			this.rbSigned.Enabled = ((bool)(resources.GetObject("rbSigned.Enabled")));
			this.rbSigned.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbSigned.FlatStyle")));
			this.rbSigned.Font = ((System.Drawing.Font)(resources.GetObject("rbSigned.Font")));
			this.rbSigned.Image = ((System.Drawing.Image)(resources.GetObject("rbSigned.Image")));
			this.rbSigned.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSigned.ImageAlign")));
			this.rbSigned.ImageIndex = ((int)(resources.GetObject("rbSigned.ImageIndex")));
			this.rbSigned.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbSigned.ImeMode")));
			this.rbSigned.Location = ((System.Drawing.Point)(resources.GetObject("rbSigned.Location")));
			this.rbSigned.Name = "rbSigned";
			this.rbSigned.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbSigned.RightToLeft")));
			this.rbSigned.Size = ((System.Drawing.Size)(resources.GetObject("rbSigned.Size")));
			this.rbSigned.TabIndex = ((int)(resources.GetObject("rbSigned.TabIndex")));
			this.rbSigned.TabStop = true;
			this.rbSigned.Text = resources.GetString("rbSigned.Text");
			this.rbSigned.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSigned.TextAlign")));
			this.tt.SetToolTip(this.rbSigned, resources.GetString("rbSigned.ToolTip"));
			this.rbSigned.Visible = ((bool)(resources.GetObject("rbSigned.Visible")));
			this.rbSigned.CheckedChanged += new System.EventHandler(this.DataTypeCheckedChanged);
			// 
			// pnlDataType
			// 
			this.pnlDataType.AccessibleDescription = resources.GetString("pnlDataType.AccessibleDescription");
			this.pnlDataType.AccessibleName = resources.GetString("pnlDataType.AccessibleName");
			this.pnlDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlDataType.Anchor")));
			this.pnlDataType.AutoScroll = ((bool)(resources.GetObject("pnlDataType.AutoScroll")));
			this.pnlDataType.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlDataType.AutoScrollMargin")));
			this.pnlDataType.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlDataType.AutoScrollMinSize")));
			this.pnlDataType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDataType.BackgroundImage")));
			this.pnlDataType.Controls.Add(this.rbFloat);
			this.pnlDataType.Controls.Add(this.rbDouble);
			this.pnlDataType.Controls.Add(this.rbString);
			this.pnlDataType.Controls.Add(this.rbBit);
			this.pnlDataType.Controls.Add(this.rb16Bit);
			this.pnlDataType.Controls.Add(this.rb32Bit);
			this.pnlDataType.Controls.Add(this.rb8Bit);
			this.pnlDataType.Controls.Add(this.rbTime);
			this.pnlDataType.Controls.Add(this.rbTOD);
			this.pnlDataType.Controls.Add(this.rbDate);
			this.pnlDataType.Controls.Add(this.rbDT);
			this.pnlDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlDataType.Dock")));
			this.pnlDataType.Enabled = ((bool)(resources.GetObject("pnlDataType.Enabled")));
			this.pnlDataType.Font = ((System.Drawing.Font)(resources.GetObject("pnlDataType.Font")));
			this.pnlDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlDataType.ImeMode")));
			this.pnlDataType.Location = ((System.Drawing.Point)(resources.GetObject("pnlDataType.Location")));
			this.pnlDataType.Name = "pnlDataType";
			this.pnlDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlDataType.RightToLeft")));
			this.pnlDataType.Size = ((System.Drawing.Size)(resources.GetObject("pnlDataType.Size")));
			this.pnlDataType.TabIndex = ((int)(resources.GetObject("pnlDataType.TabIndex")));
			this.pnlDataType.Text = resources.GetString("pnlDataType.Text");
			this.tt.SetToolTip(this.pnlDataType, resources.GetString("pnlDataType.ToolTip"));
			this.pnlDataType.Visible = ((bool)(resources.GetObject("pnlDataType.Visible")));
			// 
			// rbFloat
			// 
			this.rbFloat.AccessibleDescription = resources.GetString("rbFloat.AccessibleDescription");
			this.rbFloat.AccessibleName = resources.GetString("rbFloat.AccessibleName");
			this.rbFloat.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbFloat.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbFloat.Anchor")));
			this.rbFloat.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbFloat.Appearance")));
			this.rbFloat.BackColor = System.Drawing.SystemColors.Control;
			this.rbFloat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbFloat.BackgroundImage")));
			this.rbFloat.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbFloat.CheckAlign")));
			this.rbFloat.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbFloat.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbFloat.Dock")));
			this.rbFloat.Enabled = ((bool)(resources.GetObject("rbFloat.Enabled")));
			this.rbFloat.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbFloat.FlatStyle")));
			this.rbFloat.Font = ((System.Drawing.Font)(resources.GetObject("rbFloat.Font")));
			this.rbFloat.Image = ((System.Drawing.Image)(resources.GetObject("rbFloat.Image")));
			this.rbFloat.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbFloat.ImageAlign")));
			this.rbFloat.ImageIndex = ((int)(resources.GetObject("rbFloat.ImageIndex")));
			this.rbFloat.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbFloat.ImeMode")));
			this.rbFloat.Location = ((System.Drawing.Point)(resources.GetObject("rbFloat.Location")));
			this.rbFloat.Name = "rbFloat";
			this.rbFloat.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbFloat.RightToLeft")));
			this.rbFloat.Size = ((System.Drawing.Size)(resources.GetObject("rbFloat.Size")));
			this.rbFloat.TabIndex = ((int)(resources.GetObject("rbFloat.TabIndex")));
			this.rbFloat.Text = resources.GetString("rbFloat.Text");
			this.rbFloat.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbFloat.TextAlign")));
			this.tt.SetToolTip(this.rbFloat, resources.GetString("rbFloat.ToolTip"));
			this.rbFloat.Visible = ((bool)(resources.GetObject("rbFloat.Visible")));
			this.rbFloat.CheckedChanged += new System.EventHandler(this.DataTypeCheckedChanged);
			// 
			// rbDouble
			// 
			this.rbDouble.AccessibleDescription = resources.GetString("rbDouble.AccessibleDescription");
			this.rbDouble.AccessibleName = resources.GetString("rbDouble.AccessibleName");
			this.rbDouble.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbDouble.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbDouble.Anchor")));
			this.rbDouble.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbDouble.Appearance")));
			this.rbDouble.BackColor = System.Drawing.SystemColors.Control;
			this.rbDouble.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbDouble.BackgroundImage")));
			this.rbDouble.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDouble.CheckAlign")));
			this.rbDouble.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbDouble.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbDouble.Dock")));
			this.rbDouble.Enabled = ((bool)(resources.GetObject("rbDouble.Enabled")));
			this.rbDouble.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbDouble.FlatStyle")));
			this.rbDouble.Font = ((System.Drawing.Font)(resources.GetObject("rbDouble.Font")));
			this.rbDouble.Image = ((System.Drawing.Image)(resources.GetObject("rbDouble.Image")));
			this.rbDouble.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDouble.ImageAlign")));
			this.rbDouble.ImageIndex = ((int)(resources.GetObject("rbDouble.ImageIndex")));
			this.rbDouble.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbDouble.ImeMode")));
			this.rbDouble.Location = ((System.Drawing.Point)(resources.GetObject("rbDouble.Location")));
			this.rbDouble.Name = "rbDouble";
			this.rbDouble.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbDouble.RightToLeft")));
			this.rbDouble.Size = ((System.Drawing.Size)(resources.GetObject("rbDouble.Size")));
			this.rbDouble.TabIndex = ((int)(resources.GetObject("rbDouble.TabIndex")));
			this.rbDouble.Text = resources.GetString("rbDouble.Text");
			this.rbDouble.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDouble.TextAlign")));
			this.tt.SetToolTip(this.rbDouble, resources.GetString("rbDouble.ToolTip"));
			this.rbDouble.Visible = ((bool)(resources.GetObject("rbDouble.Visible")));
			this.rbDouble.CheckedChanged += new System.EventHandler(this.DataTypeCheckedChanged);
			// 
			// rbString
			// 
			this.rbString.AccessibleDescription = resources.GetString("rbString.AccessibleDescription");
			this.rbString.AccessibleName = resources.GetString("rbString.AccessibleName");
			this.rbString.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbString.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbString.Anchor")));
			this.rbString.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbString.Appearance")));
			this.rbString.BackColor = System.Drawing.SystemColors.Control;
			this.rbString.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbString.BackgroundImage")));
			this.rbString.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbString.CheckAlign")));
			this.rbString.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbString.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbString.Dock")));
			this.rbString.Enabled = ((bool)(resources.GetObject("rbString.Enabled")));
			this.rbString.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbString.FlatStyle")));
			this.rbString.Font = ((System.Drawing.Font)(resources.GetObject("rbString.Font")));
			this.rbString.Image = ((System.Drawing.Image)(resources.GetObject("rbString.Image")));
			this.rbString.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbString.ImageAlign")));
			this.rbString.ImageIndex = ((int)(resources.GetObject("rbString.ImageIndex")));
			this.rbString.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbString.ImeMode")));
			this.rbString.Location = ((System.Drawing.Point)(resources.GetObject("rbString.Location")));
			this.rbString.Name = "rbString";
			this.rbString.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbString.RightToLeft")));
			this.rbString.Size = ((System.Drawing.Size)(resources.GetObject("rbString.Size")));
			this.rbString.TabIndex = ((int)(resources.GetObject("rbString.TabIndex")));
			this.rbString.Text = resources.GetString("rbString.Text");
			this.rbString.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbString.TextAlign")));
			this.tt.SetToolTip(this.rbString, resources.GetString("rbString.ToolTip"));
			this.rbString.Visible = ((bool)(resources.GetObject("rbString.Visible")));
			this.rbString.CheckedChanged += new System.EventHandler(this.DataTypeCheckedChanged);
			// 
			// rbBit
			// 
			this.rbBit.AccessibleDescription = resources.GetString("rbBit.AccessibleDescription");
			this.rbBit.AccessibleName = resources.GetString("rbBit.AccessibleName");
			this.rbBit.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbBit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbBit.Anchor")));
			this.rbBit.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbBit.Appearance")));
			this.rbBit.BackColor = System.Drawing.SystemColors.Control;
			this.rbBit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbBit.BackgroundImage")));
			this.rbBit.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbBit.CheckAlign")));
			this.rbBit.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbBit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbBit.Dock")));
			this.rbBit.Enabled = ((bool)(resources.GetObject("rbBit.Enabled")));
			this.rbBit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbBit.FlatStyle")));
			this.rbBit.Font = ((System.Drawing.Font)(resources.GetObject("rbBit.Font")));
			this.rbBit.Image = ((System.Drawing.Image)(resources.GetObject("rbBit.Image")));
			this.rbBit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbBit.ImageAlign")));
			this.rbBit.ImageIndex = ((int)(resources.GetObject("rbBit.ImageIndex")));
			this.rbBit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbBit.ImeMode")));
			this.rbBit.Location = ((System.Drawing.Point)(resources.GetObject("rbBit.Location")));
			this.rbBit.Name = "rbBit";
			this.rbBit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbBit.RightToLeft")));
			this.rbBit.Size = ((System.Drawing.Size)(resources.GetObject("rbBit.Size")));
			this.rbBit.TabIndex = ((int)(resources.GetObject("rbBit.TabIndex")));
			this.rbBit.Text = resources.GetString("rbBit.Text");
			this.rbBit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbBit.TextAlign")));
			this.tt.SetToolTip(this.rbBit, resources.GetString("rbBit.ToolTip"));
			this.rbBit.Visible = ((bool)(resources.GetObject("rbBit.Visible")));
			this.rbBit.CheckedChanged += new System.EventHandler(this.DataTypeCheckedChanged);
			// 
			// rb16Bit
			// 
			this.rb16Bit.AccessibleDescription = resources.GetString("rb16Bit.AccessibleDescription");
			this.rb16Bit.AccessibleName = resources.GetString("rb16Bit.AccessibleName");
			this.rb16Bit.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rb16Bit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rb16Bit.Anchor")));
			this.rb16Bit.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rb16Bit.Appearance")));
			this.rb16Bit.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.rb16Bit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rb16Bit.BackgroundImage")));
			this.rb16Bit.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rb16Bit.CheckAlign")));
			this.rb16Bit.Checked = true;
			this.rb16Bit.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rb16Bit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rb16Bit.Dock")));
			this.rb16Bit.Enabled = ((bool)(resources.GetObject("rb16Bit.Enabled")));
			this.rb16Bit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rb16Bit.FlatStyle")));
			this.rb16Bit.Font = ((System.Drawing.Font)(resources.GetObject("rb16Bit.Font")));
			this.rb16Bit.Image = ((System.Drawing.Image)(resources.GetObject("rb16Bit.Image")));
			this.rb16Bit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rb16Bit.ImageAlign")));
			this.rb16Bit.ImageIndex = ((int)(resources.GetObject("rb16Bit.ImageIndex")));
			this.rb16Bit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rb16Bit.ImeMode")));
			this.rb16Bit.Location = ((System.Drawing.Point)(resources.GetObject("rb16Bit.Location")));
			this.rb16Bit.Name = "rb16Bit";
			this.rb16Bit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rb16Bit.RightToLeft")));
			this.rb16Bit.Size = ((System.Drawing.Size)(resources.GetObject("rb16Bit.Size")));
			this.rb16Bit.TabIndex = ((int)(resources.GetObject("rb16Bit.TabIndex")));
			this.rb16Bit.TabStop = true;
			this.rb16Bit.Text = resources.GetString("rb16Bit.Text");
			this.rb16Bit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rb16Bit.TextAlign")));
			this.tt.SetToolTip(this.rb16Bit, resources.GetString("rb16Bit.ToolTip"));
			this.rb16Bit.Visible = ((bool)(resources.GetObject("rb16Bit.Visible")));
			this.rb16Bit.CheckedChanged += new System.EventHandler(this.DataTypeCheckedChanged);
			// 
			// rb32Bit
			// 
			this.rb32Bit.AccessibleDescription = resources.GetString("rb32Bit.AccessibleDescription");
			this.rb32Bit.AccessibleName = resources.GetString("rb32Bit.AccessibleName");
			this.rb32Bit.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rb32Bit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rb32Bit.Anchor")));
			this.rb32Bit.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rb32Bit.Appearance")));
			this.rb32Bit.BackColor = System.Drawing.SystemColors.Control;
			this.rb32Bit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rb32Bit.BackgroundImage")));
			this.rb32Bit.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rb32Bit.CheckAlign")));
			this.rb32Bit.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rb32Bit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rb32Bit.Dock")));
			this.rb32Bit.Enabled = ((bool)(resources.GetObject("rb32Bit.Enabled")));
			this.rb32Bit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rb32Bit.FlatStyle")));
			this.rb32Bit.Font = ((System.Drawing.Font)(resources.GetObject("rb32Bit.Font")));
			this.rb32Bit.Image = ((System.Drawing.Image)(resources.GetObject("rb32Bit.Image")));
			this.rb32Bit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rb32Bit.ImageAlign")));
			this.rb32Bit.ImageIndex = ((int)(resources.GetObject("rb32Bit.ImageIndex")));
			this.rb32Bit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rb32Bit.ImeMode")));
			this.rb32Bit.Location = ((System.Drawing.Point)(resources.GetObject("rb32Bit.Location")));
			this.rb32Bit.Name = "rb32Bit";
			this.rb32Bit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rb32Bit.RightToLeft")));
			this.rb32Bit.Size = ((System.Drawing.Size)(resources.GetObject("rb32Bit.Size")));
			this.rb32Bit.TabIndex = ((int)(resources.GetObject("rb32Bit.TabIndex")));
			this.rb32Bit.Text = resources.GetString("rb32Bit.Text");
			this.rb32Bit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rb32Bit.TextAlign")));
			this.tt.SetToolTip(this.rb32Bit, resources.GetString("rb32Bit.ToolTip"));
			this.rb32Bit.Visible = ((bool)(resources.GetObject("rb32Bit.Visible")));
			this.rb32Bit.CheckedChanged += new System.EventHandler(this.DataTypeCheckedChanged);
			// 
			// rb8Bit
			// 
			this.rb8Bit.AccessibleDescription = resources.GetString("rb8Bit.AccessibleDescription");
			this.rb8Bit.AccessibleName = resources.GetString("rb8Bit.AccessibleName");
			this.rb8Bit.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rb8Bit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rb8Bit.Anchor")));
			this.rb8Bit.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rb8Bit.Appearance")));
			this.rb8Bit.BackColor = System.Drawing.SystemColors.Control;
			this.rb8Bit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rb8Bit.BackgroundImage")));
			this.rb8Bit.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rb8Bit.CheckAlign")));
			this.rb8Bit.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rb8Bit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rb8Bit.Dock")));
			this.rb8Bit.Enabled = ((bool)(resources.GetObject("rb8Bit.Enabled")));
			this.rb8Bit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rb8Bit.FlatStyle")));
			this.rb8Bit.Font = ((System.Drawing.Font)(resources.GetObject("rb8Bit.Font")));
			this.rb8Bit.Image = ((System.Drawing.Image)(resources.GetObject("rb8Bit.Image")));
			this.rb8Bit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rb8Bit.ImageAlign")));
			this.rb8Bit.ImageIndex = ((int)(resources.GetObject("rb8Bit.ImageIndex")));
			this.rb8Bit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rb8Bit.ImeMode")));
			this.rb8Bit.Location = ((System.Drawing.Point)(resources.GetObject("rb8Bit.Location")));
			this.rb8Bit.Name = "rb8Bit";
			this.rb8Bit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rb8Bit.RightToLeft")));
			this.rb8Bit.Size = ((System.Drawing.Size)(resources.GetObject("rb8Bit.Size")));
			this.rb8Bit.TabIndex = ((int)(resources.GetObject("rb8Bit.TabIndex")));
			this.rb8Bit.Text = resources.GetString("rb8Bit.Text");
			this.rb8Bit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rb8Bit.TextAlign")));
			this.tt.SetToolTip(this.rb8Bit, resources.GetString("rb8Bit.ToolTip"));
			this.rb8Bit.Visible = ((bool)(resources.GetObject("rb8Bit.Visible")));
			this.rb8Bit.CheckedChanged += new System.EventHandler(this.DataTypeCheckedChanged);
			// 
			// rbTime
			// 
			this.rbTime.AccessibleDescription = resources.GetString("rbTime.AccessibleDescription");
			this.rbTime.AccessibleName = resources.GetString("rbTime.AccessibleName");
			this.rbTime.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbTime.Anchor")));
			this.rbTime.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbTime.Appearance")));
			this.rbTime.BackColor = System.Drawing.SystemColors.Control;
			this.rbTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbTime.BackgroundImage")));
			this.rbTime.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbTime.CheckAlign")));
			this.rbTime.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbTime.Dock")));
			this.rbTime.Enabled = ((bool)(resources.GetObject("rbTime.Enabled")));
			this.rbTime.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbTime.FlatStyle")));
			this.rbTime.Font = ((System.Drawing.Font)(resources.GetObject("rbTime.Font")));
			this.rbTime.Image = ((System.Drawing.Image)(resources.GetObject("rbTime.Image")));
			this.rbTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbTime.ImageAlign")));
			this.rbTime.ImageIndex = ((int)(resources.GetObject("rbTime.ImageIndex")));
			this.rbTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbTime.ImeMode")));
			this.rbTime.Location = ((System.Drawing.Point)(resources.GetObject("rbTime.Location")));
			this.rbTime.Name = "rbTime";
			this.rbTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbTime.RightToLeft")));
			this.rbTime.Size = ((System.Drawing.Size)(resources.GetObject("rbTime.Size")));
			this.rbTime.TabIndex = ((int)(resources.GetObject("rbTime.TabIndex")));
			this.rbTime.Text = resources.GetString("rbTime.Text");
			this.rbTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbTime.TextAlign")));
			this.tt.SetToolTip(this.rbTime, resources.GetString("rbTime.ToolTip"));
			this.rbTime.Visible = ((bool)(resources.GetObject("rbTime.Visible")));
			this.rbTime.CheckedChanged += new System.EventHandler(this.DataTypeCheckedChanged);
			// 
			// rbTOD
			// 
			this.rbTOD.AccessibleDescription = resources.GetString("rbTOD.AccessibleDescription");
			this.rbTOD.AccessibleName = resources.GetString("rbTOD.AccessibleName");
			this.rbTOD.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbTOD.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbTOD.Anchor")));
			this.rbTOD.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbTOD.Appearance")));
			this.rbTOD.BackColor = System.Drawing.SystemColors.Control;
			this.rbTOD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbTOD.BackgroundImage")));
			this.rbTOD.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbTOD.CheckAlign")));
			this.rbTOD.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbTOD.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbTOD.Dock")));
			this.rbTOD.Enabled = ((bool)(resources.GetObject("rbTOD.Enabled")));
			this.rbTOD.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbTOD.FlatStyle")));
			this.rbTOD.Font = ((System.Drawing.Font)(resources.GetObject("rbTOD.Font")));
			this.rbTOD.Image = ((System.Drawing.Image)(resources.GetObject("rbTOD.Image")));
			this.rbTOD.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbTOD.ImageAlign")));
			this.rbTOD.ImageIndex = ((int)(resources.GetObject("rbTOD.ImageIndex")));
			this.rbTOD.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbTOD.ImeMode")));
			this.rbTOD.Location = ((System.Drawing.Point)(resources.GetObject("rbTOD.Location")));
			this.rbTOD.Name = "rbTOD";
			this.rbTOD.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbTOD.RightToLeft")));
			this.rbTOD.Size = ((System.Drawing.Size)(resources.GetObject("rbTOD.Size")));
			this.rbTOD.TabIndex = ((int)(resources.GetObject("rbTOD.TabIndex")));
			this.rbTOD.Text = resources.GetString("rbTOD.Text");
			this.rbTOD.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbTOD.TextAlign")));
			this.tt.SetToolTip(this.rbTOD, resources.GetString("rbTOD.ToolTip"));
			this.rbTOD.Visible = ((bool)(resources.GetObject("rbTOD.Visible")));
			this.rbTOD.CheckedChanged += new System.EventHandler(this.DataTypeCheckedChanged);
			// 
			// rbDate
			// 
			this.rbDate.AccessibleDescription = resources.GetString("rbDate.AccessibleDescription");
			this.rbDate.AccessibleName = resources.GetString("rbDate.AccessibleName");
			this.rbDate.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbDate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbDate.Anchor")));
			this.rbDate.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbDate.Appearance")));
			this.rbDate.BackColor = System.Drawing.SystemColors.Control;
			this.rbDate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbDate.BackgroundImage")));
			this.rbDate.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDate.CheckAlign")));
			this.rbDate.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbDate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbDate.Dock")));
			this.rbDate.Enabled = ((bool)(resources.GetObject("rbDate.Enabled")));
			this.rbDate.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbDate.FlatStyle")));
			this.rbDate.Font = ((System.Drawing.Font)(resources.GetObject("rbDate.Font")));
			this.rbDate.Image = ((System.Drawing.Image)(resources.GetObject("rbDate.Image")));
			this.rbDate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDate.ImageAlign")));
			this.rbDate.ImageIndex = ((int)(resources.GetObject("rbDate.ImageIndex")));
			this.rbDate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbDate.ImeMode")));
			this.rbDate.Location = ((System.Drawing.Point)(resources.GetObject("rbDate.Location")));
			this.rbDate.Name = "rbDate";
			this.rbDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbDate.RightToLeft")));
			this.rbDate.Size = ((System.Drawing.Size)(resources.GetObject("rbDate.Size")));
			this.rbDate.TabIndex = ((int)(resources.GetObject("rbDate.TabIndex")));
			this.rbDate.Text = resources.GetString("rbDate.Text");
			this.rbDate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDate.TextAlign")));
			this.tt.SetToolTip(this.rbDate, resources.GetString("rbDate.ToolTip"));
			this.rbDate.Visible = ((bool)(resources.GetObject("rbDate.Visible")));
			this.rbDate.CheckedChanged += new System.EventHandler(this.DataTypeCheckedChanged);
			// 
			// rbDT
			// 
			this.rbDT.AccessibleDescription = resources.GetString("rbDT.AccessibleDescription");
			this.rbDT.AccessibleName = resources.GetString("rbDT.AccessibleName");
			this.rbDT.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
			this.rbDT.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbDT.Anchor")));
			this.rbDT.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbDT.Appearance")));
			this.rbDT.BackColor = System.Drawing.SystemColors.Control;
			this.rbDT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbDT.BackgroundImage")));
			this.rbDT.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDT.CheckAlign")));
			this.rbDT.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
			this.rbDT.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbDT.Dock")));
			this.rbDT.Enabled = ((bool)(resources.GetObject("rbDT.Enabled")));
			this.rbDT.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbDT.FlatStyle")));
			this.rbDT.Font = ((System.Drawing.Font)(resources.GetObject("rbDT.Font")));
			this.rbDT.Image = ((System.Drawing.Image)(resources.GetObject("rbDT.Image")));
			this.rbDT.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDT.ImageAlign")));
			this.rbDT.ImageIndex = ((int)(resources.GetObject("rbDT.ImageIndex")));
			this.rbDT.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbDT.ImeMode")));
			this.rbDT.Location = ((System.Drawing.Point)(resources.GetObject("rbDT.Location")));
			this.rbDT.Name = "rbDT";
			this.rbDT.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbDT.RightToLeft")));
			this.rbDT.Size = ((System.Drawing.Size)(resources.GetObject("rbDT.Size")));
			this.rbDT.TabIndex = ((int)(resources.GetObject("rbDT.TabIndex")));
			this.rbDT.Text = resources.GetString("rbDT.Text");
			this.rbDT.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDT.TextAlign")));
			this.tt.SetToolTip(this.rbDT, resources.GetString("rbDT.ToolTip"));
			this.rbDT.Visible = ((bool)(resources.GetObject("rbDT.Visible")));
			this.rbDT.CheckedChanged += new System.EventHandler(this.DataTypeCheckedChanged);
			// 
			// lblEndAddress
			// 
			this.lblEndAddress.AccessibleDescription = resources.GetString("lblEndAddress.AccessibleDescription");
			this.lblEndAddress.AccessibleName = resources.GetString("lblEndAddress.AccessibleName");
			this.lblEndAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEndAddress.Anchor")));
			this.lblEndAddress.AutoSize = ((bool)(resources.GetObject("lblEndAddress.AutoSize")));
			this.lblEndAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEndAddress.Dock")));
			this.lblEndAddress.Enabled = ((bool)(resources.GetObject("lblEndAddress.Enabled")));
			this.lblEndAddress.Font = ((System.Drawing.Font)(resources.GetObject("lblEndAddress.Font")));
			this.lblEndAddress.Image = ((System.Drawing.Image)(resources.GetObject("lblEndAddress.Image")));
			this.lblEndAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEndAddress.ImageAlign")));
			this.lblEndAddress.ImageIndex = ((int)(resources.GetObject("lblEndAddress.ImageIndex")));
			this.lblEndAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEndAddress.ImeMode")));
			this.lblEndAddress.Location = ((System.Drawing.Point)(resources.GetObject("lblEndAddress.Location")));
			this.lblEndAddress.Name = "lblEndAddress";
			this.lblEndAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEndAddress.RightToLeft")));
			this.lblEndAddress.Size = ((System.Drawing.Size)(resources.GetObject("lblEndAddress.Size")));
			this.lblEndAddress.TabIndex = ((int)(resources.GetObject("lblEndAddress.TabIndex")));
			this.lblEndAddress.Text = resources.GetString("lblEndAddress.Text");
			this.lblEndAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEndAddress.TextAlign")));
			this.tt.SetToolTip(this.lblEndAddress, resources.GetString("lblEndAddress.ToolTip"));
			this.lblEndAddress.Visible = ((bool)(resources.GetObject("lblEndAddress.Visible")));
			// 
			// btnPrevious
			// 
			this.btnPrevious.AccessibleDescription = resources.GetString("btnPrevious.AccessibleDescription");
			this.btnPrevious.AccessibleName = resources.GetString("btnPrevious.AccessibleName");
			this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnPrevious.Anchor")));
			this.btnPrevious.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrevious.BackgroundImage")));
			this.btnPrevious.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnPrevious.Dock")));
			this.btnPrevious.Enabled = ((bool)(resources.GetObject("btnPrevious.Enabled")));
			this.btnPrevious.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnPrevious.FlatStyle")));
			this.btnPrevious.Font = ((System.Drawing.Font)(resources.GetObject("btnPrevious.Font")));
			this.btnPrevious.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevious.Image")));
			this.btnPrevious.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPrevious.ImageAlign")));
			this.btnPrevious.ImageIndex = ((int)(resources.GetObject("btnPrevious.ImageIndex")));
			this.btnPrevious.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnPrevious.ImeMode")));
			this.btnPrevious.Location = ((System.Drawing.Point)(resources.GetObject("btnPrevious.Location")));
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnPrevious.RightToLeft")));
			this.btnPrevious.Size = ((System.Drawing.Size)(resources.GetObject("btnPrevious.Size")));
			this.btnPrevious.TabIndex = ((int)(resources.GetObject("btnPrevious.TabIndex")));
			this.btnPrevious.Text = resources.GetString("btnPrevious.Text");
			this.btnPrevious.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPrevious.TextAlign")));
			this.tt.SetToolTip(this.btnPrevious, resources.GetString("btnPrevious.ToolTip"));
			this.btnPrevious.Visible = ((bool)(resources.GetObject("btnPrevious.Visible")));
			this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.AccessibleDescription = resources.GetString("lblStatus.AccessibleDescription");
			this.lblStatus.AccessibleName = resources.GetString("lblStatus.AccessibleName");
			this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblStatus.Anchor")));
			this.lblStatus.AutoSize = ((bool)(resources.GetObject("lblStatus.AutoSize")));
			this.lblStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblStatus.Dock")));
			this.lblStatus.Enabled = ((bool)(resources.GetObject("lblStatus.Enabled")));
			this.lblStatus.Font = ((System.Drawing.Font)(resources.GetObject("lblStatus.Font")));
			this.lblStatus.Image = ((System.Drawing.Image)(resources.GetObject("lblStatus.Image")));
			this.lblStatus.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStatus.ImageAlign")));
			this.lblStatus.ImageIndex = ((int)(resources.GetObject("lblStatus.ImageIndex")));
			this.lblStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblStatus.ImeMode")));
			this.lblStatus.Location = ((System.Drawing.Point)(resources.GetObject("lblStatus.Location")));
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStatus.RightToLeft")));
			this.lblStatus.Size = ((System.Drawing.Size)(resources.GetObject("lblStatus.Size")));
			this.lblStatus.TabIndex = ((int)(resources.GetObject("lblStatus.TabIndex")));
			this.lblStatus.Text = resources.GetString("lblStatus.Text");
			this.lblStatus.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStatus.TextAlign")));
			this.tt.SetToolTip(this.lblStatus, resources.GetString("lblStatus.ToolTip"));
			this.lblStatus.Visible = ((bool)(resources.GetObject("lblStatus.Visible")));
			// 
			// btnNext
			// 
			this.btnNext.AccessibleDescription = resources.GetString("btnNext.AccessibleDescription");
			this.btnNext.AccessibleName = resources.GetString("btnNext.AccessibleName");
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNext.Anchor")));
			this.btnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNext.BackgroundImage")));
			this.btnNext.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnNext.Dock")));
			this.btnNext.Enabled = ((bool)(resources.GetObject("btnNext.Enabled")));
			this.btnNext.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnNext.FlatStyle")));
			this.btnNext.Font = ((System.Drawing.Font)(resources.GetObject("btnNext.Font")));
			this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
			this.btnNext.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNext.ImageAlign")));
			this.btnNext.ImageIndex = ((int)(resources.GetObject("btnNext.ImageIndex")));
			this.btnNext.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnNext.ImeMode")));
			this.btnNext.Location = ((System.Drawing.Point)(resources.GetObject("btnNext.Location")));
			this.btnNext.Name = "btnNext";
			this.btnNext.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnNext.RightToLeft")));
			this.btnNext.Size = ((System.Drawing.Size)(resources.GetObject("btnNext.Size")));
			this.btnNext.TabIndex = ((int)(resources.GetObject("btnNext.TabIndex")));
			this.btnNext.Text = resources.GetString("btnNext.Text");
			this.btnNext.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNext.TextAlign")));
			this.tt.SetToolTip(this.btnNext, resources.GetString("btnNext.ToolTip"));
			this.btnNext.Visible = ((bool)(resources.GetObject("btnNext.Visible")));
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
			this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
			this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
			this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
			this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
			this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
			this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
			this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
			this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
			this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
			this.btnOK.Text = resources.GetString("btnOK.Text");
			this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
			this.tt.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
			this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
			this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
			this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
			this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
			this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
			this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
			this.tt.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnCancel.Enter += new System.EventHandler(this.btnCancel_Enter);
			this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
			this.btnCancel.Leave += new System.EventHandler(this.btnCancel_Leave);
			this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
			// 
			// pnlSelect
			// 
			this.pnlSelect.AccessibleDescription = resources.GetString("pnlSelect.AccessibleDescription");
			this.pnlSelect.AccessibleName = resources.GetString("pnlSelect.AccessibleName");
			this.pnlSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlSelect.Anchor")));
			this.pnlSelect.AutoScroll = ((bool)(resources.GetObject("pnlSelect.AutoScroll")));
			this.pnlSelect.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlSelect.AutoScrollMargin")));
			this.pnlSelect.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlSelect.AutoScrollMinSize")));
			this.pnlSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSelect.BackgroundImage")));
			this.pnlSelect.Controls.Add(this.ucAddModeBtn);
			this.pnlSelect.Controls.Add(this.txtEndAddress2);
			this.pnlSelect.Controls.Add(this.lblAddress);
			this.pnlSelect.Controls.Add(this.ucAddressTextWithButton);
			this.pnlSelect.Controls.Add(this.txtSymbolName);
			this.pnlSelect.Controls.Add(this.btnMakeSymbolName);
			this.pnlSelect.Controls.Add(this.gbDataType);
			this.pnlSelect.Controls.Add(this.lblEndAddress);
			this.pnlSelect.Controls.Add(this.btnPrevious);
			this.pnlSelect.Controls.Add(this.btnCancel);
			this.pnlSelect.Controls.Add(this.btnOK);
			this.pnlSelect.Controls.Add(this.btnNext);
			this.pnlSelect.Controls.Add(this.lblStatus);
			this.pnlSelect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlSelect.Dock")));
			this.pnlSelect.Enabled = ((bool)(resources.GetObject("pnlSelect.Enabled")));
			this.pnlSelect.Font = ((System.Drawing.Font)(resources.GetObject("pnlSelect.Font")));
			this.pnlSelect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlSelect.ImeMode")));
			this.pnlSelect.Location = ((System.Drawing.Point)(resources.GetObject("pnlSelect.Location")));
			this.pnlSelect.Name = "pnlSelect";
			this.pnlSelect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlSelect.RightToLeft")));
			this.pnlSelect.Size = ((System.Drawing.Size)(resources.GetObject("pnlSelect.Size")));
			this.pnlSelect.TabIndex = ((int)(resources.GetObject("pnlSelect.TabIndex")));
			this.pnlSelect.Text = resources.GetString("pnlSelect.Text");
			this.tt.SetToolTip(this.pnlSelect, resources.GetString("pnlSelect.ToolTip"));
			this.pnlSelect.Visible = ((bool)(resources.GetObject("pnlSelect.Visible")));
			// 
			// ucAddModeBtn
			// 
			this.ucAddModeBtn.AccessibleDescription = resources.GetString("ucAddModeBtn.AccessibleDescription");
			this.ucAddModeBtn.AccessibleName = resources.GetString("ucAddModeBtn.AccessibleName");
			this.ucAddModeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucAddModeBtn.Anchor")));
			this.ucAddModeBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucAddModeBtn.BackgroundImage")));
			this.ucAddModeBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucAddModeBtn.Dock")));
			this.ucAddModeBtn.Enabled = ((bool)(resources.GetObject("ucAddModeBtn.Enabled")));
			this.ucAddModeBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ucAddModeBtn.FlatStyle")));
			this.ucAddModeBtn.Font = ((System.Drawing.Font)(resources.GetObject("ucAddModeBtn.Font")));
			this.ucAddModeBtn.Image = ((System.Drawing.Image)(resources.GetObject("ucAddModeBtn.Image")));
			this.ucAddModeBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucAddModeBtn.ImageAlign")));
			this.ucAddModeBtn.ImageIndex = ((int)(resources.GetObject("ucAddModeBtn.ImageIndex")));
			this.ucAddModeBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucAddModeBtn.ImeMode")));
			this.ucAddModeBtn.Location = ((System.Drawing.Point)(resources.GetObject("ucAddModeBtn.Location")));
			this.ucAddModeBtn.Name = "ucAddModeBtn";
			this.ucAddModeBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucAddModeBtn.RightToLeft")));
			this.ucAddModeBtn.Size = ((System.Drawing.Size)(resources.GetObject("ucAddModeBtn.Size")));
			this.ucAddModeBtn.TabIndex = ((int)(resources.GetObject("ucAddModeBtn.TabIndex")));
			this.ucAddModeBtn.Text = resources.GetString("ucAddModeBtn.Text");
			this.ucAddModeBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucAddModeBtn.TextAlign")));
			this.tt.SetToolTip(this.ucAddModeBtn, resources.GetString("ucAddModeBtn.ToolTip"));
			this.ucAddModeBtn.Visible = ((bool)(resources.GetObject("ucAddModeBtn.Visible")));
			this.ucAddModeBtn.Click += new System.EventHandler(this.ucAddModeBtn_Click);
			// 
			// txtEndAddress2
			// 
			this.txtEndAddress2.AccessibleDescription = resources.GetString("txtEndAddress2.AccessibleDescription");
			this.txtEndAddress2.AccessibleName = resources.GetString("txtEndAddress2.AccessibleName");
			this.txtEndAddress2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtEndAddress2.Anchor")));
			this.txtEndAddress2.AutoSize = ((bool)(resources.GetObject("txtEndAddress2.AutoSize")));
			this.txtEndAddress2.BackColor = System.Drawing.SystemColors.Window;
			this.txtEndAddress2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtEndAddress2.BackgroundImage")));
			this.txtEndAddress2.ButtonWidth = 16;
			this.txtEndAddress2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtEndAddress2.Dock")));
			this.txtEndAddress2.Enabled = ((bool)(resources.GetObject("txtEndAddress2.Enabled")));
			this.txtEndAddress2.Font = ((System.Drawing.Font)(resources.GetObject("txtEndAddress2.Font")));
			this.txtEndAddress2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtEndAddress2.ImeMode")));
			this.txtEndAddress2.Location = ((System.Drawing.Point)(resources.GetObject("txtEndAddress2.Location")));
			this.txtEndAddress2.MaxLength = ((int)(resources.GetObject("txtEndAddress2.MaxLength")));
			this.txtEndAddress2.Multiline = ((bool)(resources.GetObject("txtEndAddress2.Multiline")));
			this.txtEndAddress2.Name = "txtEndAddress2";
			this.txtEndAddress2.PasswordChar = ((char)(resources.GetObject("txtEndAddress2.PasswordChar")));
			this.txtEndAddress2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtEndAddress2.RightToLeft")));
			this.txtEndAddress2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtEndAddress2.ScrollBars")));
			this.txtEndAddress2.Size = ((System.Drawing.Size)(resources.GetObject("txtEndAddress2.Size")));
			this.txtEndAddress2.TabIndex = ((int)(resources.GetObject("txtEndAddress2.TabIndex")));
			this.txtEndAddress2.Text = resources.GetString("txtEndAddress2.Text");
			this.txtEndAddress2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtEndAddress2.TextAlign")));
			this.tt.SetToolTip(this.txtEndAddress2, resources.GetString("txtEndAddress2.ToolTip"));
			this.txtEndAddress2.Visible = ((bool)(resources.GetObject("txtEndAddress2.Visible")));
			this.txtEndAddress2.WordWrap = ((bool)(resources.GetObject("txtEndAddress2.WordWrap")));
			this.txtEndAddress2.ButtonClick += new System.EventHandler(this.txtEndAddress_ButtonClick2);
			this.txtEndAddress2.Validating += new System.ComponentModel.CancelEventHandler(this.txtEndAddress_Validating);
			this.txtEndAddress2.Validated += new System.EventHandler(this.txtEndAddress_Validated);
			// 
			// lblAddress
			// 
			this.lblAddress.AccessibleDescription = resources.GetString("lblAddress.AccessibleDescription");
			this.lblAddress.AccessibleName = resources.GetString("lblAddress.AccessibleName");
			this.lblAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAddress.Anchor")));
			this.lblAddress.AutoSize = ((bool)(resources.GetObject("lblAddress.AutoSize")));
			this.lblAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAddress.Dock")));
			this.lblAddress.Enabled = ((bool)(resources.GetObject("lblAddress.Enabled")));
			this.lblAddress.Font = ((System.Drawing.Font)(resources.GetObject("lblAddress.Font")));
			this.lblAddress.Image = ((System.Drawing.Image)(resources.GetObject("lblAddress.Image")));
			this.lblAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAddress.ImageAlign")));
			this.lblAddress.ImageIndex = ((int)(resources.GetObject("lblAddress.ImageIndex")));
			this.lblAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAddress.ImeMode")));
			this.lblAddress.Location = ((System.Drawing.Point)(resources.GetObject("lblAddress.Location")));
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAddress.RightToLeft")));
			this.lblAddress.Size = ((System.Drawing.Size)(resources.GetObject("lblAddress.Size")));
			this.lblAddress.TabIndex = ((int)(resources.GetObject("lblAddress.TabIndex")));
			this.lblAddress.Text = resources.GetString("lblAddress.Text");
			this.lblAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAddress.TextAlign")));
			this.tt.SetToolTip(this.lblAddress, resources.GetString("lblAddress.ToolTip"));
			this.lblAddress.Visible = ((bool)(resources.GetObject("lblAddress.Visible")));
			// 
			// ucAddressTextWithButton
			// 
			this.ucAddressTextWithButton.AccessibleDescription = resources.GetString("ucAddressTextWithButton.AccessibleDescription");
			this.ucAddressTextWithButton.AccessibleName = resources.GetString("ucAddressTextWithButton.AccessibleName");
			this.ucAddressTextWithButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucAddressTextWithButton.Anchor")));
			this.ucAddressTextWithButton.AutoSize = ((bool)(resources.GetObject("ucAddressTextWithButton.AutoSize")));
			this.ucAddressTextWithButton.BackColor = System.Drawing.SystemColors.Window;
			this.ucAddressTextWithButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucAddressTextWithButton.BackgroundImage")));
			this.ucAddressTextWithButton.ButtonWidth = 16;
			this.ucAddressTextWithButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucAddressTextWithButton.Dock")));
			this.ucAddressTextWithButton.Enabled = ((bool)(resources.GetObject("ucAddressTextWithButton.Enabled")));
			this.ucAddressTextWithButton.Font = ((System.Drawing.Font)(resources.GetObject("ucAddressTextWithButton.Font")));
			this.ucAddressTextWithButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucAddressTextWithButton.ImeMode")));
			this.ucAddressTextWithButton.Location = ((System.Drawing.Point)(resources.GetObject("ucAddressTextWithButton.Location")));
			this.ucAddressTextWithButton.MaxLength = ((int)(resources.GetObject("ucAddressTextWithButton.MaxLength")));
			this.ucAddressTextWithButton.Multiline = ((bool)(resources.GetObject("ucAddressTextWithButton.Multiline")));
			this.ucAddressTextWithButton.Name = "ucAddressTextWithButton";
			this.ucAddressTextWithButton.PasswordChar = ((char)(resources.GetObject("ucAddressTextWithButton.PasswordChar")));
			this.ucAddressTextWithButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucAddressTextWithButton.RightToLeft")));
			this.ucAddressTextWithButton.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("ucAddressTextWithButton.ScrollBars")));
			this.ucAddressTextWithButton.Size = ((System.Drawing.Size)(resources.GetObject("ucAddressTextWithButton.Size")));
			this.ucAddressTextWithButton.TabIndex = ((int)(resources.GetObject("ucAddressTextWithButton.TabIndex")));
			this.ucAddressTextWithButton.Text = resources.GetString("ucAddressTextWithButton.Text");
			this.ucAddressTextWithButton.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ucAddressTextWithButton.TextAlign")));
			this.tt.SetToolTip(this.ucAddressTextWithButton, resources.GetString("ucAddressTextWithButton.ToolTip"));
			this.ucAddressTextWithButton.Visible = ((bool)(resources.GetObject("ucAddressTextWithButton.Visible")));
			this.ucAddressTextWithButton.WordWrap = ((bool)(resources.GetObject("ucAddressTextWithButton.WordWrap")));
			this.ucAddressTextWithButton.ButtonClick += new System.EventHandler(this.ucAddressWithButton_ButtonClick);
			this.ucAddressTextWithButton.Validating += new System.ComponentModel.CancelEventHandler(this.ucAddressTextWithButton_Validating);
			this.ucAddressTextWithButton.Validated += new System.EventHandler(this.ucAddressTextWithButton_Validated);
			// 
			// SymbolEditDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.pnlSelect);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "SymbolEditDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SymbolEditDialog_Closing);
			this.gbDataType.ResumeLayout(false);
			this.pnlType.ResumeLayout(false);
			this.pnlDataType.ResumeLayout(false);
			this.pnlSelect.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Control m_ctl;
		private int m_iNo		;
		#region 事象処理

		/// <summary>
		/// Rejects a name that fails either the text box's own character check or the reserved-word
		/// check in UnManageDLLCaller.NameCheck. Both failures show the same message and cancel, so
		/// focus stays in the box.
		/// </summary>
		private void txtSymbolName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (m_Mouse_Cancel) {
				return;
			}
			// An empty name passes here. ucAddModeBtn_Click fills in a generated name when it adds
			// an entry.
			if( txtSymbolName.Text == "" ) return;

			if( !txtSymbolName.IsCorrect() )
			{
				MessageManager.InformationMessage(
					MMK.INPUT_VALUE_CHECK,
					MMK.TEXTVALUE_ERROR,
					StringManager.GetString( SMK.SYMBOLNAME ) );
				e.Cancel = true;
				return;
			}

			//UnLock用DLLを用いて記号名が対応予約語に使われていないか調べる
			if( !UnManageDLLCaller.NameCheck( txtSymbolName.Text ) ) 
			{
				MessageManager.InformationMessage(
					MMK.INPUT_VALUE_CHECK,
					MMK.TEXTVALUE_ERROR,
					StringManager.GetString( SMK.SYMBOLNAME ) );
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Runs only after Validating has let focus go, so the name stored here has passed both
		/// checks or is empty.
		/// </summary>
		private void txtSymbolName_Validated(object sender, System.EventArgs e)
		{
			if (m_Mouse_Cancel) {
				return;
			}
			// Writes and rebinds only on a real change, since ResumeBinding resets every control
			// from m_db.
			if( m_db.SymbolName != txtSymbolName.Text )
			{
				m_db.SymbolName = txtSymbolName.Text;
				ResumeBinding();
			}
		}

		/// <summary>
		/// Re-entrancy guard. Setting Checked, CheckState or SelectedIndex from code raises the
		/// same handlers as a user click. Setting this flag first keeps a rebinding pass or a
		/// programmatic change from writing partial values back into m_db or starting a second
		/// recalculation.
		/// </summary>
		private bool bInitializing;
		/// <summary>
		/// Handles all fifteen type radios. The guard is raised before any work, so the radio
		/// changes that ResumeBinding makes through the Property setter return at once instead of
		/// starting another update.
		/// </summary>
		private void DataTypeCheckedChanged(object sender, System.EventArgs e)
		{
			if( bInitializing )
				return;
			bInitializing = true;
		
			// CheckedChanged fires for the button losing the check as well as the one gaining it.
			// Acting only on the checked one runs the update once per click.
			if( ((RadioButton)sender).Checked )
			{
				// Property is stored first, because DataTypeChange and SetOffsetList read the new
				// type from m_db.
				m_db.Property = Property;
				// A change manager is built for each event from the current sheet and display
				// list, so it always works on the entry set by the last SetParameter.
				SymbolFieldChangeManager sfcm = new SymbolFieldChangeManager(m_SS,m_display_array);
				sfcm.DataTypeChange(m_db);
				// The offset list depends on the new type, so it is rebuilt before recalculation
				// and before the rebind maps Straight onto it.
				SetOffsetList();
				m_sco.EqUnderCalcOperation( m_db.NumberInSheet );
				// This rebind runs while the guard is still held, so the checked states it sets do
				// not write back into m_db.
				ResumeBinding();
			}
			bInitializing = false;
		}

		/// <summary>
		/// Checking the box sets Straight to 1. StraightChange and the rebind run in every case,
		/// including an offset entry being unchecked, where Straight is left as it was.
		/// </summary>
		private void checkRelation_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (bInitializing) 
				return;
			bInitializing = true;

			// Unchecking resets Straight only when the entry is not an offset, so an offset value
			// of 100 or more survives.
			if( checkRelation.Checked )
			{
				// 実装方法が判定になる一つ手前のものから変更になっています。
				// 同時にしておかないと判定通らないのでつけておきます。
				m_db.Straight = 1;
			}
			else if( !m_db.IsOffSet )
			{
				m_db.Straight = (short)0;
			}

			SymbolFieldChangeManager sfcm = new SymbolFieldChangeManager(m_SS,m_display_array);
			sfcm.StraightChange(m_db);
			
			// Recalculation follows only when the entry ends up with the "+" relation.
			if( m_db.IsPlus ) m_sco.EqUnderCalcOperation( m_db.NumberInSheet );
			ResumeBinding();
			bInitializing = false;
		}

		private void cbOffset_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (bInitializing) 
				return;
			bInitializing = true;

			// Index 0 is the blank item, so any index above it names a real offset entry.
			if( cbOffset.SelectedIndex > 0 )
			{
				// DeviceListで上にもう一つ項目追加しているため"- 1"する
				short num = (short)( cbOffset.SelectedIndex + 100 - 1 );
				// Straight holds the relation to the previous entry: 0 means none, 1 means the "+"
				// relation, and 100 and up pick an offset entry. SelectedIndex 1 (the first item
				// after the blank) gives 100, and SelectedIndex 4 gives 103.
				m_db.Straight = num;
				SymbolFieldChangeManager sfcm = new SymbolFieldChangeManager(m_SS,m_display_array);
				sfcm.StraightChange(m_db);

				// Only an entry that now counts as an offset triggers recalculation.
				if( m_db.IsOffSet ) 
					m_sco.EqUnderCalcOperation( m_db.NumberInSheet );
			}
			else
			{
				//ソースデバイス以外、ワードデバイスワードタイプだったら、前の+オフセットの設定を戻らない
				if( !m_db.IsInWordTypeDimentionGroup() )
				{
					// Outside a word-type group, picking the blank item drops any relation by
					// writing Straight 0 and applying it to related entries.
					m_db.Straight = (short)0;
					SymbolFieldChangeManager sfcm = new SymbolFieldChangeManager(m_SS,m_display_array);
					sfcm.StraightChange(m_db);
				}
			}
			// Runs under the guard, so setting SelectedIndex during the rebind does not come back
			// into this handler.
			ResumeBinding();
			bInitializing = false;
		}

		private void AGPDeviceControlUpdate(object sender, System.EventArgs e)
		{
			((IDriverControl)m_ctl).UpdateData(true);

			// A missing value for this control number clears Device to empty rather than keeping
			// the old one.
			if(APSTManager.MDC.Manager[(uint)m_iNo,"dev,address"]==null)
				m_db.Device="";
			else
				m_db.Device = APSTManager.MDC.Manager[(uint)m_iNo,"dev,address"].ToString();

			ResumeBinding();
		}

		private void GPDeviceControlUpdate(object sender, System.EventArgs e)
		{
			m_db.Device = ((CalcForGP)m_ctl).GetDevice( m_db.SymbolSheetID, m_db.Property );
			ResumeBinding();
		}

		/// <summary>
		/// Three forms are accepted. Empty text passes only for an entry whose Property is 0. An
		/// end device name passes IsEndDevice and skips the range check. A count passes
		/// IsSymbolNumCount and is then either a global definition name, stored as written, or a
		/// number checked against the entry's limits.
		/// </summary>
		private void txtEndAddress_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (m_Mouse_Cancel) {
				return;
			}
			if( txtEndAddress2.Text == "" ) 
			{
				if( m_db.Property != 0 )
				{
					MessageManager.InformationMessage(
						MMK.INPUT_VALUE_CHECK,
						MMK.NOT_INPUT,
						StringManager.GetString( SMK.DEVICE_ENDADDRESS ) );
					e.Cancel = true;
				}
				return;
			}
			else if( !m_db.IsSymbolNumCount(txtEndAddress2.Text) && !m_db.IsEndDevice(txtEndAddress2.Text) )
			{
				MessageManager.InformationMessage(
					MMK.INPUT_VALUE_CHECK,
					MMK.DEVICE_STRING_ERROR,
					(string)txtEndAddress2.Text );
				e.Cancel = true;
				return;
			}
			else if( !m_db.IsSymbolNumCount(txtEndAddress2.Text) )
			{
				// 終了デバイス名の場合は個数の範囲チェックを行わない
				return;
			}

			//グローバル定義の場合、CheckMaxSymbolNumber関数を使わずに
			//Errorの処理を飛ばす
			if( T_GlobalDefinition.GetRowFromDefinition(txtEndAddress2.Text) !=  null )
			{
				// 現在使用している個数を更新してからevent off
				m_db.DeviceCountEnd = txtEndAddress2.Text;
				return;
			}
				
			// A number must lie within GetSymbolMinNum and GetSymbolMaxNum inclusive before
			// DeviceCountEnd is stored. Out of range is rejected in every case. Array starts, and
			// bit or word symbols, get a message naming the limits; other symbols are rejected
			// without a message.
			int tmp = 0;
			try
			{
				// With limits 1 to 100, "0" and "101" are refused and "50" is stored in
				// DeviceCountEnd. Text that is not digits throws and reaches the general catch
				// below.
				tmp = int.Parse(txtEndAddress2.Text);
				if( tmp < m_db.GetSymbolMinNum() || tmp > m_db.GetSymbolMaxNum()) 
				{
					if( m_db.IsLevel1DimentionArrayStart || m_db.IsLevel2DimentionArrayStart )
					{
						MessageManager.InformationMessage(
							MMK.INPUT_VALUE_CHECK,
							MMK.INPUT_NUMBER_IS_INVALID_AT_NUMBER_OF_ARRAY,
							m_db.GetSymbolMinNum(),
							m_db.GetSymbolMaxNum());
					}
					else if( m_db.IsBitSymbol || m_db.IsWordSymbol )
					{
						MessageManager.InformationMessage(
							MMK.INPUT_VALUE_CHECK,
							MMK.INPUT_NUMBER_IS_INVALID_AT_NUMBER_OF_SYMBOL,
							m_db.GetSymbolMinNum(),
							m_db.GetSymbolMaxNum());
					}
					e.Cancel = true;
				}
				else 
					// 現在使用している個数を更新してからevent off
					m_db.DeviceCountEnd = txtEndAddress2.Text;
			}
			catch(System.OverflowException)
			{
				// Reached for digits beyond Int32 range, e.g. 3000000000.
				if( m_db.IsBitSymbol || m_db.IsWordSymbol )
				{
					MessageManager.InformationMessage(
						MMK.INPUT_VALUE_CHECK,
						MMK.INPUT_NUMBER_IS_INVALID_AT_NUMBER_OF_SYMBOL,
						m_db.GetSymbolMinNum(),
						m_db.GetSymbolMaxNum());
				}
				else
				{
					MessageManager.InformationMessage(
						MMK.INPUT_VALUE_CHECK,
						MMK.INPUT_NUMBER_IS_INVALID_AT_NUMBER_OF_SYMBOL,
						m_db.GetSymbolMinNum(),
						1024	);
				}
				e.Cancel = true;
			}
				// 配列の場合はt_symbolで例外メッセージが出る
			catch(System.Exception )
			{
				// Any other parse failure, such as letters that are not a global definition name.
				MessageManager.InformationMessage(
					MMK.INPUT_VALUE_CHECK,
					MMK.INPUT_STRING_NEITHER_NUMBER_NOR_GLOBAL_DEFINE );
				e.Cancel = true;
			}
			
		}

		private void txtEndAddress_Validated(object sender, System.EventArgs e)
		{
			if (m_Mouse_Cancel) {
				return;
			}
			// The count is stored again after validation, then recalculation uses it. The rebind
			// shows the results.
			m_db.DeviceCountEnd = txtEndAddress2.Text;
			m_sco.UnderCalcOperation(m_db);
			ResumeBinding();
		}

		private void txtEndAddress_ButtonClick1(object sender, System.EventArgs e)
		{
			string address = "";
			if (txtEndAddress2.Text.StartsWith("~ "))
				address = txtEndAddress2.Text.Substring("~ ".Length);

			if (ShowCalcDialog2((Control)sender, ref address))
			{
				txtEndAddress2.Text = "~ " + address;
			}
		}

		/// <summary>
		/// Wired to the count box's button. It seeds the global definition picker with the current
		/// text and replaces the text only on OK. m_db is not touched here, and the new text
		/// reaches it when the box next validates.
		/// </summary>
		private void txtEndAddress_ButtonClick2(object sender, System.EventArgs e)
		{
			string address = txtEndAddress2.Text;

			if (ShowGlobalDefSelectorDialog((Control)sender, ref address))
			{
				txtEndAddress2.Text = address;
			}
		}

		private bool ShowCalcDialog2(Control parent, ref string address)
		{
			ManageDLLCaller.TagInfo tagInfo = null;
			if (m_db.Row != null)
			{
				// NodeType 1 with a MachineID other than -1 and -2 uses the driver's own device
				// control. Every other case uses DeviceSelector.
				if (m_db.NodeType == 1 && m_db.MachineID != -1 && m_db.MachineID != -2)
				{
                    PDrvConPoint dconp = T_ConnectPLC.GetDrvConnectPoint(m_db.NodeID, m_db.MachineID);
					return APSTManager.MDC.ShowDeviceControl(m_db.GetDLLName(), m_db.DeviceType, parent, ref address, dconp, m_db.NodeTypeEx, ref tagInfo);
				}
				else
				{
					DeviceSelector dselector = new DeviceSelector();
					dselector.Calculator.SetDeviceList(m_db.SymbolSheetID, m_db.Property);
					dselector.Calculator.SetDevice(m_db.SymbolSheetID, m_db.Property, address);
					dselector.ShowDialog(parent);
					if (dselector.DialogResult == DialogResult.OK)
					{
						address = dselector.Calculator.GetDevice(m_db.SymbolSheetID, m_db.Property);
						dselector.Dispose();
						return true;
					}
					dselector.Dispose();
				}
			}
			return false;
		}

		/// <summary>
		/// Returns true only when the selector closes with OK. Otherwise gbdef keeps the value
		/// passed in, including when the entry has no row and nothing is shown.
		/// </summary>
		private bool ShowGlobalDefSelectorDialog(Control parent , ref string gbdef)
		{
			if (m_db.Row != null)
			{
				GlobalConstValueSelector selector = new GlobalConstValueSelector();
				selector.SelectedDef = gbdef;
				selector.ShowDialog(parent);
				if (selector.DialogResult == DialogResult.OK)
				{
					gbdef = selector.SelectedDef;
					return true;
				}
			}
			return false;
		}

		private void btnPrevious_Click(object sender, System.EventArgs e)
		{
			// Closes this entry's edit group before SetParameter opens a new one with PackStart,
			// so a later Cancel undoes only the entry shown then.
			TableManager.NPJTables.PackEnd();
			m_db.IsCurrent = false;
			// Selection marks on every displayed entry are cleared, so none stays marked after the
			// move.
			foreach( DisplaySymbol d_s in m_display_array )
				d_s.IsSelected = false;
			SetParameter( m_db.GetParentDisplaySymbolWithOffSetSymbolAndSkipLIne(), m_display_array, m_SS );
			// SetParameter has replaced m_db, so this marks the newly shown entry. The old entry
			// was cleared just before the switch.
			m_db.IsCurrent = true;

			// Raised after the switch, so a handler reading Row sees the newly shown entry.
			if (MovePreviousRequest != null) MovePreviousRequest( this, e );
		}

		/// <summary>
		/// Mirror of btnPrevious_Click that moves to the following entry: it closes the group,
		/// clears the marks, rebinds through SetParameter, which opens a new group, and then raises
		/// MoveNextRequest.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			TableManager.NPJTables.PackEnd();
			m_db.IsCurrent = false;
			foreach( DisplaySymbol d_s in m_display_array )
				d_s.IsSelected = false;
			SetParameter( m_db.GetChildDisplaySymbolWithOffSetSymbolAndSkipLine(), m_display_array, m_SS );
			m_db.IsCurrent = true;

			if (MoveNextRequest != null) MoveNextRequest( this, e );
		}

		/// <summary>
		/// The group is closed before DialogResult is set. The Closing handler acts only on Cancel,
		/// so the edits closed here are kept.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			TableManager.NPJTables.PackEnd();
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The name is generated from the type currently checked in the radios and from the
		/// address, which reads as empty when the entry has no row. The generated name is then
		/// shown by the rebind without passing name validation.
		/// </summary>
		private void btnMakeSymbolName_Click(object sender, System.EventArgs e)
		{
			m_db.SymbolName = SymbolManager.GetDefaultSymbolName( Property, Address, TableManager.NPJTables.Symbol, m_db.SymbolID );
			ResumeBinding();
		}

		/// <summary>
		/// The entry being edited. Every handler reads and writes through this reference, and
		/// SetParameter replaces it.
		/// </summary>
		DisplaySymbol m_db = new DisplaySymbol();
		/// <summary>
		/// Must be called before the form is used, because it creates m_sco, which most handlers
		/// call. Each call opens a new edit group with PackStart, which Previous, Next, OK, Add or
		/// Cancel later closes with PackEnd.
		/// </summary>
		public void SetParameter( DisplaySymbol target, ArrayList display_array, T_SymbolSheet t_ss )
		{
			// Held while controls are filled from the new entry, so their change events do not
			// write back into it.
			bInitializing = true;
			m_db = target;
			m_display_array = display_array;
			m_SS = t_ss;
			// Recalculation is bound to the display list passed in, so it is rebuilt whenever the
			// list changes.
			m_sco = new SymbolCalcOperation( m_display_array );
			TableManager.NPJTables.PackStart();
			InitializeDataBindings();
			bInitializing = false;
		} 

		/// <summary>
		/// The display list is shared with the caller. On Cancel the dialog removes its current
		/// entry from this same list.
		/// </summary>
		private ArrayList m_display_array = new ArrayList(100);
		private T_SymbolSheet m_SS = new T_SymbolSheet();

		/// <summary>
		/// Row of the entry currently shown. After Previous or Next it belongs to the new entry.
		/// </summary>
		public DataRow Row
		{
			get{ return m_db.Row;}
		}
		#endregion
		APSTLw.Lw lw = new Lw("SymbolEditDialog");

		/// <summary>
		/// Both events are raised only after m_db has already been switched to the neighbouring
		/// entry.
		/// </summary>
		public event System.EventHandler MovePreviousRequest;
		public event System.EventHandler MoveNextRequest;

		/// <summary>
		/// Null until the first SetParameter call.
		/// </summary>
		SymbolCalcOperation m_sco	;

		#region コンストラクタ・デストラクタ
			/// <summary>
			/// Controls are set up after InitializeComponent, so the limits and localized texts
			/// applied there replace the values loaded from resources.
			/// </summary>
			public SymbolEditDialog()
		{
			// Windows フォーム デザイナ サポートに必要です。

			InitializeComponent();
			InitializeControls();
			InitializeString();
		}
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
		#region プロパティ
		/// <summary>
		/// Combines the two radio groups. Bit, float, double, string and the four time types come
		/// from the kind radio alone, while 8, 16 and 32 bit also need a subtype. For example,
		/// rb32Bit with rbHex gives _32BITHEX, and rb8Bit with rbBCD gives _8BITBCD.
		/// </summary>
		private short Property
		{
			get
			{
				if( rbBit.Checked )    return (short)PROPERTY_NUMBER.BIT;
				else if( rb16Bit.Checked )
				{
					if( rbSigned.Checked ) return (short)PROPERTY_NUMBER.SHORT;
					else if( rbUnSigned.Checked ) return (short)PROPERTY_NUMBER.USHORT;
					else if( rbHex.Checked ) return (short)PROPERTY_NUMBER._16BITHEX;
					else if( rbBCD.Checked ) return (short)PROPERTY_NUMBER.BCD;
				}
				else if( rb32Bit.Checked )
				{
					if( rbSigned.Checked ) return (short)PROPERTY_NUMBER.LONG;
					else if( rbUnSigned.Checked ) return (short)PROPERTY_NUMBER.ULONG;
					else if( rbHex.Checked ) return (short)PROPERTY_NUMBER._32BITHEX;
					else if( rbBCD.Checked ) return (short)PROPERTY_NUMBER.DBCD;
				}
				else if( rbFloat.Checked ) return (short)PROPERTY_NUMBER.FLOAT;
				else if( rbDouble.Checked ) return (short)PROPERTY_NUMBER.DOUBLE;
				else if( rbString.Checked )    return (short)PROPERTY_NUMBER.STRING;
				else if( rb8Bit.Checked )
				{
					if( rbSigned.Checked ) return (short)PROPERTY_NUMBER._8BITSIGNED;
					else if( rbUnSigned.Checked ) return (short)PROPERTY_NUMBER._8BITUNSIGNED;
					else if( rbHex.Checked ) return (short)PROPERTY_NUMBER._8BITHEX;
					else if( rbBCD.Checked ) return (short)PROPERTY_NUMBER._8BITBCD;
				}
				else if( rbTime.Checked ) return (short)PROPERTY_NUMBER.TIME;
				else if( rbTOD.Checked ) return (short)PROPERTY_NUMBER.TOD;
				else if( rbDate.Checked ) return (short)PROPERTY_NUMBER.DATE;
				else if( rbDT.Checked ) return (short)PROPERTY_NUMBER.DT;
				// Also reached when a width is chosen but no subtype is checked, so 0 means "no
				// complete type selected".
				return 0;
			}
			set
			{
				// Each assignment raises DataTypeCheckedChanged. Width is set before the signed,
				// unsigned, hex or BCD choice, so when no guard is held the last write, the
				// subtype, decides m_db.Property.
				switch( value )
				{
					case (short)PROPERTY_NUMBER.BIT:
						rbBit.Checked = true;
						break;
					case (short)PROPERTY_NUMBER.SHORT:
						rb16Bit.Checked = true;
						rbSigned.Checked = true;
						break;
					case (short)PROPERTY_NUMBER.USHORT:
						rb16Bit.Checked = true;
						rbUnSigned.Checked = true;
						break;
					case (short)PROPERTY_NUMBER._16BITHEX:
						rb16Bit.Checked = true;
						rbHex.Checked = true;
						break;
					case (short)PROPERTY_NUMBER.BCD:
						rb16Bit.Checked = true;
						rbBCD.Checked = true;
						break;
					case (short)PROPERTY_NUMBER.LONG:
						rb32Bit.Checked = true;
						rbSigned.Checked = true;
						break;
					case (short)PROPERTY_NUMBER.ULONG:
						rb32Bit.Checked = true;
						rbUnSigned.Checked = true;
						break;
					case (short)PROPERTY_NUMBER._32BITHEX:
						rb32Bit.Checked = true;
						rbHex.Checked = true;
						break;
					case (short)PROPERTY_NUMBER.DBCD:
						rb32Bit.Checked = true;
						rbBCD.Checked = true;
						break;
					case (short)PROPERTY_NUMBER.FLOAT:
						rbFloat.Checked = true;
						break;
					case (short)PROPERTY_NUMBER.DOUBLE:
						rbDouble.Checked = true;
						break;
					case (short)PROPERTY_NUMBER.STRING:
						rbString.Checked = true;
						break;
					case (short)PROPERTY_NUMBER._8BITSIGNED:
						rb8Bit.Checked = true;
						rbSigned.Checked = true;
						break;
					case (short)PROPERTY_NUMBER._8BITUNSIGNED:
						rb8Bit.Checked = true;
						rbUnSigned.Checked = true;
						break;
					case (short)PROPERTY_NUMBER._8BITHEX:
						rb8Bit.Checked = true;
						rbHex.Checked = true;
						break;
					case (short)PROPERTY_NUMBER._8BITBCD:
						rb8Bit.Checked = true;
						rbBCD.Checked = true;
						break;
					case (short)PROPERTY_NUMBER.TIME:
						rbTime.Checked = true;
						break;
					case (short)PROPERTY_NUMBER.TOD:
						rbTOD.Checked = true;
						break;
					case (short)PROPERTY_NUMBER.DATE:
						rbDate.Checked = true;
						break;
					case (short)PROPERTY_NUMBER.DT:
						rbDT.Checked = true;
						break;
					default :
						// An unknown value or 0 leaves no type selected. The subtype radios keep
						// their previous state.
						rbBit.Checked = false;
						rb8Bit.Checked = false;
						rb16Bit.Checked = false;
						rb32Bit.Checked = false;
						rbFloat.Checked = false;
						rbDouble.Checked = false;
						rbString.Checked = false;
						rbTime.Checked = false;
						rbTOD.Checked = false;
						rbDate.Checked = false;
						rbDT.Checked = false;
						break;
				}
			}
		}

		private short Straight
		{
			get
			{
				if( checkRelation.Checked ) return 1;
				else if( cbOffset.SelectedIndex > 0 )
					// DeviceListで上にもう一つ項目追加しているため"- 1"する
					return (short)( cbOffset.SelectedIndex + 100 - 1 );
				else return 0;
			}
			set
			{
				if( value == 1 && !checkRelation.Checked )
					checkRelation.Checked = true;
			}
		}

		private string Address
		{
			get
			{
				// With no row behind the entry, the address reads as empty and writes are ignored.
				if(m_db.Row!=null)
					return ucAddressTextWithButton.Text;
				return "";
			}
			set
			{
				if(m_db.Row!=null)
					ucAddressTextWithButton.Text = value;
			}
		}
		#endregion

		#region 記号データバインド

		/// <summary>
		/// Redraws every control from m_db. When called without the guard, as from the validation
		/// and button handlers, the checked states and list selection it sets raise their own
		/// handlers.
		/// </summary>
		public void ResumeBinding()
		{
			InitializeDataBindings();
		}

		#endregion

		#region ToolTip
		// 表示切替用プロパティ
		public bool ToolTipActive
		{
			get {
				return tt.Active;
			}
			set {
				tt.Active = value;
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// The prohibited characters are registered with the name box in every case, including in
		/// the designer.
		/// </summary>
		private void InitializeControls()
		{
			txtSymbolName.AddRange(StringOperator.ProhibitionChar);
			if( TableManager.IsInitialized )//デザイナモードの判定
			{
				// Text limits follow Symbol table columns: 9 for the name, 11 for the count and 10
				// for the address. The table check keeps the designer, where tables are not
				// loaded, working.
				txtSymbolName.MaxLength = TableManager.NPJTables.Symbol.Columns[9].MaxLength;
				txtEndAddress2.MaxLength = TableManager.NPJTables.Symbol.Columns[11].MaxLength;
				ucAddressTextWithButton.MaxLength = TableManager.NPJTables.Symbol.Columns[10].MaxLength;
			}
		}

		/// <summary>
		/// Texts come from StringManager, either by a key constant or by a key built in
		/// GetLocalString. They replace the texts loaded from resources in InitializeComponent.
		/// </summary>
		private void InitializeString() 
		{
			this.Text							=   StringManager.GetString(SMK.DradeVia_Symbol_SymbolEditDialog_Text                           );
			lblSymbolName						.Text = StringManager.GetString(SMK.SYMBOLNAME);
			btnMakeSymbolName					.Text = StringManager.GetString(SMK.DradeVia_Symbol_SymbolEditDialog_btnMakeSymbolName_Text    );
			gbDataType							.Text = GetLocalString("gbDataType.Text"                                                        );
			rbBit								.Text = GetLocalString("rbBit.Text"                                                             );
			rb16Bit								.Text = GetLocalString("rb16Bit.Text"                                                           );
			rb32Bit								.Text = GetLocalString("rb32Bit.Text"                                                           );
			rbFloat								.Text = GetLocalString("rbFloat.Text"                                                           );
			rbDouble							.Text = GetLocalString("rbDouble.Text"                                                          );
			rbString							.Text = GetLocalString("rbString.Text"                                                          );
			rb8Bit								.Text = GetLocalString("rb8Bit.Text"                                                            );
			rbTime								.Text = GetLocalString("rbTime.Text"                                                            );
			rbTOD								.Text = GetLocalString("rbTOD.Text"                                                             );
			rbDate								.Text = GetLocalString("rbDate.Text"                                                            );
			rbDT								.Text = GetLocalString("rbDT.Text"                                                              );
			rbSigned							.Text = GetLocalString("rbSigned.Text"                                                          );
			rbUnSigned							.Text = GetLocalString("rbUnSigned.Text"                                                        );
			rbHex								.Text = GetLocalString("rbHex.Text"                                                             );
			rbBCD								.Text = GetLocalString("rbBCD.Text"                                                             );
			checkRelation						.Text = GetLocalString("checkRelation.Text"                                                     );
			lblOffset							.Text = GetLocalString("lblOffset.Text"                                                         );
			lblEndAddress						.Text = GetLocalString("lblEndAddress.Text"                                                     );
			btnOK								.Text = StringManager.GetString(SMK.btnOK_Text);
			btnCancel							.Text = StringManager.GetString(SMK.btnCancel_Text);
			lblAddress							.Text = GetLocalString("lblAddress.Text"                                                        );
			ucAddModeBtn						.Text = StringManager.GetString(SMK.DradeVia_Symbol_SymbolEditDialog_ucAddModeBtn_Text			);
			tt.SetToolTip(btnMakeSymbolName	,StringManager.GetString(SMK.DradeVia_Symbol_SymbolEditDialog_btnMakeSymbolName_ToolTip		));
			tt.SetToolTip(checkRelation			,StringManager.GetString(SMK.DradeVia_Symbol_SymbolEditDialog_ucAddModeBtn_ToolTip		));
		}
		/// <summary>
		/// The key is the form's full type path plus the given suffix. For example, "rbBit.Text"
		/// becomes "DradeVia.Symbol.SymbolEditDialog.rbBit.Text".
		/// </summary>
		private string GetLocalString( string keyword ) 
		{
			string str	;
			str = StringManager.GetString("DradeVia.Symbol.SymbolEditDialog." + keyword );
			return str;
		}

		#region 状態による制御
		//ビットデバイス・ビットデバイスビットタイプ
		private void OnlyBitTypeSelect()
		{
			// Only the first six kind radios are toggled here and in the two helpers below. The
			// 8-bit and time radios keep whatever enabled state they already had.
			this.rbBit.Enabled		= true;
			this.rb16Bit.Enabled = false;
			this.rb32Bit.Enabled = false;
			this.rbFloat.Enabled = false;
			this.rbDouble.Enabled = false;
			this.rbString.Enabled = false;
		}
		//ワードデバイス・大分類、ワードタイプ
		private void CanNotSelectBitType()
		{
			this.rbBit.Enabled		= false;
			this.rb16Bit.Enabled = true;
			this.rb32Bit.Enabled = true;
			this.rbFloat.Enabled = true;
			this.rbDouble.Enabled = true;
			this.rbString.Enabled = true;
		}

		//新規テキストの時
		private void CanSelectAllDataType()
		{
			this.rbBit.Enabled		= true;
			this.rb16Bit.Enabled = true;
			this.rb32Bit.Enabled = true;
			this.rbFloat.Enabled = true;
			this.rbDouble.Enabled = true;
			this.rbString.Enabled = true;
		}

		/// <summary>
		/// Next、PreviousButtonの初期化
		/// </summary>
		private void NextAndPreviousButtonControl()
		{
			// Next is disabled when there is no following entry or when that entry's show line is
			// above 1500. Previous depends only on whether a preceding entry exists.
			DisplaySymbol ds = m_db.GetChildDisplaySymbolWithOffSetSymbolAndSkipLine()	;
			if( ds == null )
				this.btnNext.Enabled = false;
			else if  (ds.GetShowLine() > 1500  )
				this.btnNext.Enabled = false;
			else
				this.btnNext.Enabled = true;
			if (m_db.GetParentDisplaySymbolWithOffSetSymbolAndSkipLIne()== null	)
				this.btnPrevious.Enabled = false;
			else
				this.btnPrevious.Enabled = true;

		}
		
		/// <summary>
		/// Copies m_db into the controls in a fixed order: name, type, offset list and selection,
		/// address, and then the group-specific rules. The later rules can override the enabled and
		/// checked states set earlier. Nothing happens when m_db is null.
		/// </summary>
		private void InitializeDataBindings()
		{
			if(m_db!=null)
			{
				txtSymbolName.BackColor		= m_db.GetDefaultBackColor();
				txtSymbolName.ForeColor		= m_db.NameForeColor;
				txtSymbolName.Enabled		= m_db.CanNameEdit;
				gbDataType.Enabled			= m_db.CanPropertyEdit;			
				pnlType.Visible				= m_db.IsDeviceKindVisible;
				//終了デバイス
				checkRelation.Checked		= m_db.IsPlus;		
				// The count text is set before the add button check at the end, which reads this
				// box.
				txtEndAddress2.Text			= m_db.DeviceCountEnd;
				lblOffset.Enabled			= m_db.GetCanOffsetEdit();
				cbOffset.Enabled			= m_db.GetCanOffsetEdit();
				txtEndAddress2.BackColor	= m_db.GetEndAddressBackColorNotSelect();
				txtEndAddress2.ForeColor	= m_db.GetEndAddressForeColor();
				txtEndAddress2.Enabled		= m_db.CanEndAddressEdit();
				//記号文字列
				txtSymbolName.Text			= m_db.SymbolName;		// 最初に記号名をセットしておかないと記号の
										// TypeをLostFocusで判定する時ここの表示が変わってしまう。
										//状態積みのもの
				Property	= m_db.Property;

				// The list must be rebuilt before SelectedIndex is set below, because the stored
				// Straight is mapped onto indices of this list.
				SetOffsetList();
				if( m_db.IsOffSet ) 
				{
					// This is the inverse of the offset handler. Straight 102 selects index 3, but
					// only when the list holds more than 3 items. Otherwise, and for 0 or 1, the
					// blank item is selected.
					if( m_db.Straight == 0  || m_db.Straight == 1 )
					{
						cbOffset.SelectedIndex = 0;
					}
					else if(cbOffset.Items.Count > m_db.Straight - 100 + 1)							//始点デバイスのオフセット
					{
						// DeviceListで上にもう一つ項目追加しているため"+ 1"する
						cbOffset.SelectedIndex = m_db.Straight - 100 + 1;
						// Straight is a single value, so an offset and the relation flag cannot
						// both hold. The box is cleared to match.
						checkRelation.Checked = false;
						checkRelation.Enabled = true;
					}
					else
					{
						cbOffset.SelectedIndex = 0;
					}
				}
				else
				{
					checkRelation.Enabled = m_db.CanPlusEdit;
				}
					
				// The address box is enabled before normalization because the normalization step
				// below is decided by this enabled state.
				ucAddressTextWithButton.Enabled = m_db.CanAddressEdit();
				//一つ前のデバイスに対する演算結果
				ucAddressTextWithButton.Text = m_db.Device;//AddressTextは内部プロパティ

				// Only an editable address is normalized. The normalized form is written back to
				// m_db.Device, so opening an entry can alter its stored device string.
				if (ucAddressTextWithButton.Enabled == true)
				{
					string address = "";
					if (UnManageDLLCaller.GetFairDeviceString(m_db, m_db.Device, out address))
					{
						m_db.Device = address;
						ucAddressTextWithButton.Text = m_db.Device;
					}
				}

				//記号属性によるコントロールの初期化

				//ビットデバイス・ビットデバイスビットタイプ
				if( m_db.IsBitTypeDimentionHead() )
				{
					OnlyBitTypeSelect();				
					lblOffset.Enabled = false;		//オフセットはビットデバイスについて利用不可能
					cbOffset.Enabled = false;		//オフセットはビットデバイスについて利用不可能
					checkRelation.Enabled		= m_db.ShowPlusSelect();

				}
				else if( m_db.IsInBitTypeDimentionGroup() )
				{
					OnlyBitTypeSelect();
					lblOffset.Enabled = false;		//オフセットはビットデバイスについて利用不可能、
					cbOffset.Enabled = false;		//オフセットはビットデバイスについて利用不可能、
					if( m_db.IsBitSymbol )
					{
						checkRelation.Checked = rbBit.Checked;		//ビットのとき"+"はＯＮ
						checkRelation.Enabled = false;
					}
					
				}
					//ワードデバイス・大分類、ワードタイプ
				else if( m_db.IsWordTypeDimentionHead() )
				{
					CanNotSelectBitType();
					lblOffset.Enabled = false;		//オフセットはワードデバイスでなおかつ大分類であった場合有効にならない。
					cbOffset.Enabled = false;		//オフセットはワードデバイスでなおかつ大分類であった場合有効にならない。
					checkRelation.Enabled		= m_db.ShowPlusSelect();
				}
				//ワードデバイス・大分類、ワードタイプ
				else if( m_db.GetCursorStateInfo().IsLevel1WordTypeGroupHead )
				{
					CanNotSelectBitType();
					lblOffset.Enabled = false;		//オフセットはワードデバイスでなおかつ大分類であった場合有効にならない。
					cbOffset.Enabled = false;		//オフセットはワードデバイスでなおかつ大分類であった場合有効にならない。
					checkRelation.Enabled = m_db.ShowPlusSelect();
				}
					//ワードデバイス・中分類
				else if ( m_db.IsInWordTypeDimentionGroup() )
				{
					// Inside a word-type group, "+" and an offset are kept exclusive. Word symbols
					// are forced to "+" and the box is locked.
					if( m_db.IsPlus )
						cbOffset.SelectedIndex = 0;
					else if( m_db.IsOffSet )
						checkRelation.Checked = false;

					if( m_db.IsWordSymbol )
					{
						checkRelation.Enabled = false;
						checkRelation.Checked = true;
					}
					else
						checkRelation.Enabled = true;
					
				}
					//新規・標準
				else
				{
					CanSelectAllDataType();
					// For the plain case, ShowOffSelect replaces the enabled state set from
					// GetCanOffsetEdit above. lblOffset keeps the earlier value.
					cbOffset.Enabled = m_db.ShowOffSelect();
					checkRelation.Enabled		= m_db.ShowPlusSelect();
				} 
				NextAndPreviousButtonControl();
				// Only the exact text "0" disables adding; blank or "00" leave the button enabled.
				if( txtEndAddress2.Text == "0" )
					ucAddModeBtn.Enabled = false;
				else
					ucAddModeBtn.Enabled = true;
			}
		}

		private void GetControl()
		{
			if( m_db.Row != null )
			{
					// A new driver control replaces the old one on every call. The GP calculator
					// is created once and reused with a refreshed device list.
					if(m_db.NodeType == 1 && m_db.MachineID != -1 )
					{
						if(m_ctl != null)
							this.Controls.Remove(m_ctl);
						m_ctl = (Control)APSTManager.MDC.GetDeviceControl( m_db.GetDLLName(),
							m_db.DeviceType,
							m_db.Device,
							out m_iNo,
							m_db.DriverConnectPoint,
							m_db.NodeTypeEx );
						((IDriverControl)m_ctl).UpdateData(false);
						((IDriverControl)m_ctl).Closed += new EventHandler(AGPDeviceControlUpdate);
						m_ctl.Validated += new EventHandler(AGPDeviceControlUpdate);
						m_ctl.Enabled  = m_db.CanAddressEdit() ;
					}
					else
					{
						if(m_ctl == null)
						{
							m_ctl = new CalcForGP();
							((CalcForGP)m_ctl).Closed += new EventHandler(GPDeviceControlUpdate);
							m_ctl.Validated += new EventHandler(GPDeviceControlUpdate);
							m_ctl.Enabled  = m_db.CanAddressEdit() ;
						}
						((CalcForGP)m_ctl).SetDeviceList( m_db.SymbolSheetID, m_db.Property );
						((CalcForGP)m_ctl).SetDevice( m_db.SymbolSheetID,
							m_db.Property,
							m_db.Device );

					}

				if(m_ctl != null)
				{
					// The control sits right of pnlSelect, and the form widens to show it.
					this.Controls.Add(m_ctl);
					m_ctl.Top = 0;
					m_ctl.Left = this.pnlSelect.Right+8;	//暫定
					this.Width = m_ctl.Right + 8;
				}
			}
		}
		
		/// <summary>
		/// Rebuilds the list as a blank item followed by the "|"-separated entries from
		/// GetDeviceList. For "A|B" the list has three items, with A at index 1 and B at index 2,
		/// which are the indices the Straight mapping assumes. An empty result leaves only the
		/// blank item.
		/// </summary>
		private void SetOffsetList( )
		{
			cbOffset.Items.Clear();
			cbOffset.Items.Add( "" );
			string dev = "";
			string num = "";
			m_db.GetDeviceList( out dev, out num );
			if ( num != "" ) cbOffset.Items.AddRange( num.Split('|') );
		}

		#endregion

		/// <summary>
		/// Opens the device or tag picker for the address box. bIsBit starts from the entry's data
		/// type, and the tag dialog may change it. The guard is held while the dialog is open and
		/// the text is replaced.
		/// </summary>
		private void ucAddressWithButton_ButtonClick(object sender, EventArgs e)
		{
			if (bInitializing)
				return;

			ManageDLLCaller.TagInfo tagInfo = null;
            string fairDevice = string.Empty;
            bool bSucceded = false;
            bool bIsBit = m_db.DataType == DataTypeNumber.BIT;

            try
            {
                bInitializing = true;

                string inputDevice = ucAddressTextWithButton.Text;
                bSucceded = ShowCalcDialog((Control)sender, ref inputDevice, ref bIsBit, out tagInfo);
                if (bSucceded)
                {
                    // The picked address is normalized against m_db before it is shown or stored.
                    fairDevice = UnManageDLLCaller.GetFairDeviceString(m_db, inputDevice);
                    if (tagInfo != null && tagInfo.CanUseSymbolSheet == false)
                    {
						MessageManager.InformationMessage(MMK.INPUT_VALUE_CHECK, MMK.STRING_TAG_CAN_NOT_USE, fairDevice);
                        // The unusable tag is rejected before the text box changes; the finally
                        // block still clears the guard.
                        return;
                    }
                    ucAddressTextWithButton.Text = fairDevice;
                }
            }
            finally
            {
                bInitializing = false;
            }

            if (bSucceded && tagInfo != null && m_db.Device != fairDevice)
            {
                m_db.Device = fairDevice;
                // Runs after bInitializing is cleared, so the radio changes made here reach
                // DataTypeCheckedChanged and update m_db.Property. Without tag info only the text
                // box changes, and m_db.Device is left to ucAddressTextWithButton_Validating.
                SetDataTypeFromAddress(bIsBit, tagInfo);
            }
		}

		private bool ShowCalcDialog(Control parent, ref string address, ref bool isBit, out ManageDLLCaller.TagInfo tagInfo)
		{
			tagInfo = null;
			if (m_db.Row != null)
			{
				// Same routing as ShowCalcDialog2, except that tag-type PLCs get the tag dialog,
				// which can also change isBit and returns tag info.
				if (m_db.NodeType == 1 && m_db.MachineID != -1 && m_db.MachineID != -2)
				{
					// 選択されたNodeがPLC?
					string dllName = m_db.GetDLLName();
					T_NodeProperty np = new T_NodeProperty();
                    np.SetRow(m_db.NodeID);
					// Whether the tag dialog is used depends on the node's extended type and tag
					// data ID, read from a freshly loaded node row, together with the entry's
					// model.
					if (APSTManager.MDC.IsTagPLCType(dllName, (ushort)m_db.MODEL,  np.NodeTypeEx, np.TagDataID))
					{
						T_ConnectPLC cp = new T_ConnectPLC();
						cp.SetRow(m_db.MachineID);
						return ShowCalcDialogForTag(parent, ref address, ref isBit, np, cp, out tagInfo);
					}

                    PDrvConPoint dconp = T_ConnectPLC.GetDrvConnectPoint(m_db.NodeID, m_db.MachineID);
                    return APSTManager.MDC.ShowDeviceControl(m_db.GetDLLName(),
						m_db.DeviceType,
						parent,
						ref address,
                        dconp,
                        m_db.NodeTypeEx,
						ref tagInfo);
				}
				else
				{
					DeviceSelector dselector = new DeviceSelector();
					dselector.Calculator.SetDeviceList(m_db.SymbolSheetID, m_db.Property);
					dselector.Calculator.SetDevice(m_db.SymbolSheetID, m_db.Property, address);
					dselector.ShowDialog(parent);
					if (dselector.DialogResult == DialogResult.OK)
					{
						address = dselector.Calculator.GetDevice(m_db.SymbolSheetID, m_db.Property);
						dselector.Dispose();
						return true;
					}
					dselector.Dispose();
				}
			}
			// Reached when there is no row or the selector is not confirmed; address is then left
			// as passed in.
			return false;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Recalculates the entries that follow from this one after every validated address, even
		/// when the address did not change.
		/// </summary>
		private void ucAddressTextWithButton_Validated(object sender, System.EventArgs e)
		{
			if (m_Mouse_Cancel) {
				return;
			}
			m_sco.UnderCalcOperation(m_db);
		}

		/// <summary>
		/// Normalizes the typed address through FairDeviceStringExW with the entry's driver, node,
		/// machine, connect point and a property, stores the result in m_db.Device, and may reset
		/// the type from tag info. Empty text passes without touching m_db.Device.
		/// </summary>
		private void ucAddressTextWithButton_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (m_Mouse_Cancel) {
				return;
			}

			if (ucAddressTextWithButton.Text == "")
				return;

			string oldAddress = m_db.Device;
			short prop = m_db.Property;

			// The bit test uses the stored Property, not the radios, so an unsaved radio change
			// does not affect this normalization.
			bool isBit = prop == (short)PROPERTY_NUMBER.BIT;
			ManageDLLCaller.TagInfo tagInfo = null;
			// Tags are looked up only for devices that IsPlcDeviceForAGP accepts. For any other
			// device tagInfo stays null, and SetDataTypeFromAddress then does nothing.
			if ( T_ConnectPLC.IsPlcDeviceForAGP( m_db.NodeType, m_db.MachineID ) )
			{
				tagInfo = APSTManager.MDC.GetTagInfo(m_db, ucAddressTextWithButton.Text);
				if (tagInfo != null)
				{
					if (tagInfo.CanUseSymbolSheet == false)
					{
						MessageManager.InformationMessage(MMK.INPUT_VALUE_CHECK, MMK.STRING_TAG_CAN_NOT_USE, ucAddressTextWithButton.Text);
						ucAddressTextWithButton.Text = m_db.Device;
						// The previous device text is restored and e.Cancel stays false, so focus
						// may leave with the old address.
						return;
					}
					// A bit selection wins over the tag's own type. Otherwise the address is
					// normalized with the tag's data type rather than the radio selection.
					prop = (short)(isBit ? (int)PROPERTY_NUMBER.BIT : (int)tagInfo.GetDataType());
				}
			}

            string fairDevice = null;
            if (UnManageDLLCaller.FairDeviceStringExW(m_db.GetDLLName()
				, m_db.NodeType
				, m_db.MachineID
				, prop
				, ucAddressTextWithButton.Text
                , m_db.DriverConnectPoint
				, out fairDevice))
			{
				m_db.Device = fairDevice;
				if (ucAddressTextWithButton.Text != fairDevice)
				{
					ucAddressTextWithButton.Text = fairDevice;
				}

				// The data type is reapplied only when the normalized address differs from the
				// stored one. Revalidating the same address keeps a type the user picked by hand.
				if (oldAddress != fairDevice)
				{
					SetDataTypeFromAddress(isBit, tagInfo);
				}
			}
			else
			{
				MessageManager.InformationMessage(
					MMK.INPUT_VALUE_CHECK,
					MMK.DEVICE_STRING_ERROR,
					(string)ucAddressTextWithButton.Text
					);
				// The text reverts to its previous value instead of cancelling, so focus is not
				// trapped on a bad address.
				ucAddressTextWithButton.Undo();
			}
		}

		private void SymbolEditDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancel drops the current entry from the display list. It then closes the group
			// opened by PackStart and undoes it only when PackEnd reports a change. Closing with
			// Cancel also undoes the edits made to this entry before Cancel was pressed.
			if (DialogResult == DialogResult.Cancel) {
				// The index is taken from the entry shown when the form closes, which after
				// Previous or Next is no longer the first entry bound.
				m_display_array.RemoveAt(m_db.GetDisplayIndex());
				bool bChange = TableManager.NPJTables.PackEnd();
							// 追加を取消したのでUndoしておく
				if (bChange) TableManager.NPJTables.Undo(false);
			}
		}

		/// <summary>
		/// Raised by the add button with the current entry and this dialog in the arguments, after
		/// the current entry's group has been closed and a new one opened.
		/// </summary>
		public event SpecialContinuasSymbolEventHandler SpecialInsert;

		private void ucAddModeBtn_Click(object sender, System.EventArgs e)
		{
			if( bInitializing ) return;

			try
			{
				bInitializing = true;

				// The line-count check runs first; when it fails, nothing below runs.
				if( !SymbolSheetDataManager.CheckMaxSymbolLine( m_display_array, true, SMK.INSERT ) )
					return;

				// 正式デバイスが空で、記号の最大数を超えている場合，記号の追加は行えない
				// 2004.09.09 記号の最大数のチェックは排他制御を行ったPrivate関数で実行しなくてはならない
				// 上記に示す内容を行わないとRecord数の変更が行われているにもかかわらず，Forcusが外れないことによる
				// データーベースの保存に失敗する場合がある
				if( m_db.IsBlank && m_db.GetShowLine() == 1500 )
				{
					MessageManager.InformationMessage( SMK.INSERT, MMK.EXCEEDED_NUMBER_OF_SYMBOL_SHEET );
					return;
				}

				// 記号名が空欄の場合は記号名を生成する
				if( txtSymbolName.Text == "" )
				{
					m_db.SymbolName = SymbolManager.GetDefaultSymbolName(Property, Address, TableManager.NPJTables.Symbol, m_db.SymbolID);
				}

				// Closes the current entry's edit group before adding.
				TableManager.NPJTables.PackEnd();

				// 記号を追加するので保存が必要
				APSTManager.IsChanged = true;
			
				// As with Previous and Next, the current mark and every selection mark are cleared
				// before the handler runs.
				m_db.IsCurrent = false;
				foreach( DisplaySymbol d_s in m_display_array )
					d_s.IsSelected = false;

				if( SpecialInsert != null ) 
				{
				    // A new group is opened before SpecialInsert is raised, so the handler's
				    // changes land in their own group. With no subscriber, the group stays closed.
				    TableManager.NPJTables.PackStart();
					SpecialContinuasSymbolEventArgs arg = new SpecialContinuasSymbolEventArgs( m_db, this );
					SpecialInsert( this, arg );
				}
			}
			finally
			{
				// Cleared on every path, including the early returns above.
				bInitializing = false;
			}
		}

		/// <summary>
		/// True when the stored name equals the name the generator would produce now from the
		/// checked type and the address. After the type or address changes, a generated name may no
		/// longer match.
		/// </summary>
		public bool IsMakeSymbolName()
		{
			return ( m_db.SymbolName ==	SymbolManager.GetDefaultSymbolName( this.Property, this.Address,
														TableManager.NPJTables.Symbol, m_db.SymbolID ) );
		}

		private void btnCancel_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void btnCancel_Leave(object sender, System.EventArgs e)
		{
		
		}

		private void btnCancel_MouseEnter(object sender, System.EventArgs e)
		{
			m_Mouse_Cancel = true;
		}

		private void btnCancel_MouseLeave(object sender, System.EventArgs e)
		{
			m_Mouse_Cancel = false;
		}

		/// <summary>
		/// Set while the pointer is over Cancel. Every Validating and Validated handler returns at
		/// once while it is set, so clicking Cancel from a field holding bad input is not blocked
		/// by that field's validation. Moving to Cancel with the keyboard does not set it, so
		/// validation still runs then.
		/// </summary>
		private bool m_Mouse_Cancel = false;

		/// <summary>
		/// Applies a tag's count and type to the controls. When the guard is clear, each radio
		/// change reaches DataTypeCheckedChanged, which writes m_db.Property, while the count is
		/// written to m_db directly here. A null or unusable tag changes nothing.
		/// </summary>
		private void SetDataTypeFromAddress(bool isBit, ManageDLLCaller.TagInfo tagInfo)
		{
			if (tagInfo == null)
				return;

			if( tagInfo.CanUseSymbolSheet == false ) return;

			// An array element keeps its own count; other tags take the count from the tag.
			if (tagInfo.IsArrayElement == false)
			{
				// For example, a tag with a continuous count of 10 puts "10" in the count box and
				// in DeviceCountEnd.
				txtEndAddress2.Text = tagInfo.GetContinuousCount().ToString();
				m_db.DeviceCountEnd = txtEndAddress2.Text;
			}

			// A bit selection overrides the tag's data type.
			if (isBit)
			{
				rbBit.Checked = true;
				pnlType.Visible = false;
				return;
			}

			// The subtype panel is shown only for 8, 16 and 32 bit integers. An unknown type
			// leaves the selection as it was.
			switch (tagInfo.GetDataType())
			{
				case DataTypeNumber._8BIT_SIGNEDDEC:
					// The width is checked before the subtype, as in the Property setter, so the
					// last handler raised sees the complete type.
					rb8Bit.Checked = true;
					rbSigned.Checked = true;
					pnlType.Visible = true;
					break;

				case DataTypeNumber._8BIT_UNSIGNEDDEC:
					rb8Bit.Checked = true;
					rbUnSigned.Checked = true;
					pnlType.Visible = true;
					break;

				case DataTypeNumber._8BIT_HEX:
					rb8Bit.Checked = true;
					rbHex.Checked = true;
					pnlType.Visible = true;
					break;

				case DataTypeNumber._8BIT_BCD:
					rb8Bit.Checked = true;
					rbBCD.Checked = true;
					pnlType.Visible = true;
					break;
                
				case DataTypeNumber._16BIT_SIGNEDDEC:
					rb16Bit.Checked = true;
					rbSigned.Checked = true;
					pnlType.Visible = true;
					break;

				case DataTypeNumber._16BIT_UNSIGNEDDEC:
					rb16Bit.Checked = true;
					rbUnSigned.Checked = true;
					pnlType.Visible = true;
					break;

				case DataTypeNumber._16BIT_HEX:
					rb16Bit.Checked = true;
					rbHex.Checked = true;
					pnlType.Visible = true;
					break;

				case DataTypeNumber._16BIT_BCD:
					rb16Bit.Checked = true;
					rbBCD.Checked = true;
					pnlType.Visible = true;
					break;

				case DataTypeNumber._32BIT_SIGNEDDEC:
					rb32Bit.Checked = true;
					rbSigned.Checked = true;
					pnlType.Visible = true;
					break;

				case DataTypeNumber._32BIT_UNSIGNEDDEC:
					rb32Bit.Checked = true;
					rbUnSigned.Checked = true;
					pnlType.Visible = true;
					break;

				case DataTypeNumber._32BIT_HEX:
					rb32Bit.Checked = true;
					rbHex.Checked = true;
					pnlType.Visible = true;
					break;

				case DataTypeNumber._32BIT_BCD:
					rb32Bit.Checked = true;
					rbBCD.Checked = true;
					pnlType.Visible = true;
					break;

				case DataTypeNumber.BIT:
					rbBit.Checked = true;
					pnlType.Visible = false;
					break;

				case DataTypeNumber.FLOAT:
					rbFloat.Checked = true;
					pnlType.Visible = false;
					break;

				case DataTypeNumber.DOUBLE:
					rbDouble.Checked = true;
					pnlType.Visible = false;
					break;

				case DataTypeNumber.STRING:
					rbString.Checked = true;
					pnlType.Visible = false;
					break;

				case DataTypeNumber.TIME:
					rbTime.Checked = true;
					pnlType.Visible = false;
					break;

				case DataTypeNumber.TIME_OF_DAY:
					rbTOD.Checked = true;
					pnlType.Visible = false;
					break;

				case DataTypeNumber.DATE:
					rbDate.Checked = true;
					pnlType.Visible = false;
					break;

				case DataTypeNumber.DATE_AND_TIME:
					rbDT.Checked = true;
					pnlType.Visible = false;
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// The using block disposes the dialog on every path. On OK, address and isBit take the
		/// dialog's values, and tag info is fetched with them through the PLC's driver name and
		/// connect point. Otherwise both keep their passed values and tagInfo stays null.
		/// </summary>
		private bool ShowCalcDialogForTag(Control parent, ref string address, ref bool isBit, T_NodeProperty np, T_ConnectPLC cp, out ManageDLLCaller.TagInfo tagInfo)
		{
			tagInfo = null;

			using (WithBitWordCalcDialog dlg = new WithBitWordCalcDialog())
			{
				dlg.SetParameter(np, (PLCIDNumber)m_db.MachineID, isBit, true, address, cp.DLLName);
				dlg.ShowDialog(parent);
				if (dlg.DialogResult == DialogResult.OK)
				{
					address = dlg.Address;
					isBit = dlg.IsBit;
					tagInfo = APSTManager.MDC.GetTagInfo(cp.DLLName, cp.DriverConnectPoint, address, isBit, np.NodeTypeEx);
					return true;
				}
			}

			return false;
		}
    }
}
