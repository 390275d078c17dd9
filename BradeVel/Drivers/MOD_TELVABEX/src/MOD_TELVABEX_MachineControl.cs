/*
 * Edits the connection and protocol settings of one Modbus device node. It moves them between the
 * inherited m_api property table, keyed "[node],name", and the controls on two tabs, and it also
 * imports and exports them as XML. DoDataExchange drives each load or save through one setter per
 * property, then SetPlcModel, which packs IEC syntax, address base, word order and bit-write mode
 * into the bit field uiPlcModel, and last the function-code list. The uiXXX fields mirror the
 * controls and are kept in step by the event handlers. uiPlcModelOld is the baseline against which
 * tab switches, export, import and saving detect a syntax change. Two list controls, one for
 * frame-length mode and one for a custom list of up to 20 records, are created at the first
 * exchange, and code that touches them needs that exchange to have run.
 */
using System;
using System.Collections;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Resources;
using System.Reflection;
using System.Xml;

using BradeVel;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MOD_TELVABEX
{
	/// <summary>
	/// A DriverControl subclass. The class is not partial, so m_api, m_TitleTbl, m_IsSummary,
	/// m_Event, Group and the DDX_, AddSummary and range-error helpers it calls come from that base
	/// class.
	/// </summary>
	public class MOD_TELVABEX_MachineControl : DriverControl
	{

		#region Main Event
		//Span 0
		private System.Windows.Forms.TabControl tabSetting;
		
		private System.Windows.Forms.GroupBox gpIEC;
		private System.Windows.Forms.Label lbIecNotes;
		private System.Windows.Forms.CheckBox chIEC61131;
		private System.Windows.Forms.Label lbAddMode;
		/// <summary>
		/// Index 0 or 1 here decides the IEC address base, and on save it decides bit 0x10 of
		/// uiPlcModel. Both IEC checkbox handlers enable it only while chIEC61131 is checked.
		/// </summary>
		private System.Windows.Forms.ComboBox cbAddMode;

		private System.Windows.Forms.GroupBox grBitWriteMode;
		private System.Windows.Forms.RadioButton rdNotClear;
		private System.Windows.Forms.RadioButton rdClear;
		private System.Windows.Forms.Label lbBitWtMode;
		private System.Windows.Forms.Label lbCaution1;

		private System.Windows.Forms.GroupBox grAddress;
		private System.Windows.Forms.NumericUpDown udSlaveAddr;
		private System.Windows.Forms.Label lbSlaveAddr;

		private System.Windows.Forms.GroupBox grVariables;
		/// <summary>
		/// Selected index 1 sets bit 0x04 of uiPlcModel on save. cbDWord_SelectedIndexChanged
		/// copies the index straight into uiDWOdr.
		/// </summary>
		private System.Windows.Forms.ComboBox cbDWord;
		private System.Windows.Forms.Label lbDWord;

		private System.Windows.Forms.TabPage tabMaxQuery;
		private System.Windows.Forms.Button bnDefault;

		private System.Windows.Forms.TabPage tabConfig;
		private System.Windows.Forms.LinkLabel linkImport;
		private System.Windows.Forms.LinkLabel linkExport;

		private System.Windows.Forms.Panel pnSelectFuncCode;
		private System.Windows.Forms.RadioButton rdCustom;
		private System.Windows.Forms.RadioButton rdAutoadjust;
		/// <summary>
		/// Frame-length list, shown when uiAdjust is 0. InitializeComponent does not build it. It
		/// is built in the first DoDataExchange, so it is null until then.
		/// </summary>
		private MOD_TELVABEX_FrameControl ctlFrame;
		/// <summary>
		/// Custom function-code list, shown when uiAdjust is 1. It is created together with
		/// ctlFrame and is likewise null before the first exchange.
		/// </summary>
		private MOD_TELVABEX_CustomControl ctlCustom;
		/// <summary>
		/// Hosts both ctlFrame and ctlCustom on the query tab. Switching modes only changes their
		/// Visible flags.
		/// </summary>
		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.OpenFileDialog ImportFileDialog;
		private System.Windows.Forms.SaveFileDialog ExportFileDialog;
		
		#endregion
		
		#region Main Member

		/// <summary>
		/// Value of dev,model captured on load and written back untouched on save, so this page
		/// never alters it.
		/// </summary>
		private object oldDevModel = null;
		/// <summary>
		/// Value of dev,address, captured and restored the same way as oldDevModel.
		/// </summary>
		private string oldDevString = null;

		private BradeVel.BaseClasses.EditDriver.IPControl ipControl;
		private System.Windows.Forms.NumericUpDown udDestPortNo;
		private System.Windows.Forms.Label lbDestPortNo;
		private System.Windows.Forms.Label lbDestIpAddress;
		
		/// <summary>
		/// Bit field of the syntax options, whose meanings are listed in SetPlcModel's summary.
		/// Both list controls and every MOD_TELVABEX_FuncCodeForm built here receive it.
		/// </summary>
		public uint uiPlcModel = 0x0000;
		/// <summary>
		/// Model value last synchronised with the lists. The tab switch and export compare bits
		/// 0x02 and 0x10 against uiPlcModel to decide whether to redraw them. Import restores
		/// uiPlcModel from it when a file is rejected.
		/// </summary>
		private uint uiPlcModelOld = 0x0000;
		/// <summary>
		/// 0 is Modicon syntax, 1 is IEC zero-based and 2 is IEC one-based. It is stored as IECOdr
		/// and exported as AddressMode.
		/// </summary>
		private uint uiIECOdr = 0;
		/// <summary>
		/// 0 means low word first and 1 means high word first. It is stored as DWOdr and exported
		/// as DWORD L/H or H/L.
		/// </summary>
		private uint uiDWOdr = 0;
		/// <summary>
		/// 0 means rdClear is chosen and 1 means rdNotClear. It is stored as BitWtHR and exported
		/// as ClearBits OFF or ON.
		/// </summary>
		private uint uiBitWtHR = 0;
		/// <summary>
		/// 0 is frame-length (auto adjust) mode and 1 is custom-list mode. It chooses the visible
		/// list control, the saver that runs and what export writes.
		/// </summary>
		private uint uiAdjust = 0;
		/// <summary>
		/// Frame length taken from an imported file. It reaches the spinner only through
		/// ImportUpdateDiagram.
		/// </summary>
		private uint uiFlamelength = 0;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Ordering used to sort custom items before they are drawn and before CheckSettingItems
		/// tests them for overlap.
		/// </summary>
		private myCompare StartAddressCompare = new myCompare();
		/// <summary>
		/// Reset at the start of every load exchange. SetCustomCfg sets it after parsing the Custom
		/// properties, and while it is true later calls only redraw the list.
		/// </summary>
		private bool bFirstLoad = false;
		/// <summary>
		/// IEC checkbox state as last loaded from m_api. A save compares the checkbox with it to
		/// decide whether to ask for confirmation.
		/// </summary>
		private bool m_bSyntax = false;
		/// <summary>
		/// True only while bnDefault_Click applies defaults.
		/// </summary>
		private bool m_bDefault = false;
		#endregion

		#region Main Member Span 0 - 4
		/// <summary>
		/// InitializeComponent must run first, because the caption table and combo items below read
		/// the controls it creates.
		/// </summary>
		public MOD_TELVABEX_MachineControl()
		{
			// 此為設計工具閱讀UserControl所需的方法.
			// OnPaint,OnInitComponent,OnLoad 將不足夠.
			// 使用設計工具閱讀元件
			InitializeComponent();
			//Set group
			Group = "guimachinesio";
			
			// Resource base name built from the namespace, giving
			// "BradeVel.Drivers.MOD_TELVABEX.MOD_TELVABEX_String". The same name is used wherever
			// this class loads localised strings.
			string rstrResourceFilename = string.Format("{0}.MOD_TELVABEX_String", this.GetType().Namespace);
			ResourceManager tmpRM = new ResourceManager(rstrResourceFilename, System.Reflection.Assembly.GetExecutingAssembly());

			// Maps each [node] property key to the caption of its control.
			m_TitleTbl[string.Format("[node],{0}", "ipaddress")]	= this.lbDestIpAddress.Text;
			m_TitleTbl[string.Format("[node],{0}", "portno")]		= this.lbDestPortNo.Text;
			m_TitleTbl[string.Format("[node],{0}", "SlvAddr")]		= this.lbSlaveAddr.Text;
			m_TitleTbl[string.Format("[node],{0}", "DWOdr")]		= this.lbDWord.Text;
			m_TitleTbl[string.Format("[node],{0}", "BitWtHR")]		= this.lbBitWtMode.Text;
			m_TitleTbl[string.Format("[node],{0}", "Adjust")]		= this.tabMaxQuery.Text;
			
			// Item order fixes what each index means. For cbAddMode, 0 is zero-based and 1 is
			// one-based (IECOdr 1/2, bit 0x10). For cbDWord, 0 is low word first and 1 is high
			// word first (DWOdr 0/1, bit 0x04).
			this.cbAddMode.Items.Clear();
			// Clearing first leaves exactly two items in each combo, so the indices 0 and 1
			// assigned by SetIecSyntax, SetPlcModel and ImportUpdateDiagram stay valid.
			this.cbAddMode.Items.AddRange(new object[] {tmpRM.GetString("ZERO_Base"), tmpRM.GetString("ONE_Base")});						  

			this.cbDWord.Items.Clear();
			this.cbDWord.Items.AddRange(new object[]{tmpRM.GetString("LowWFirst"), tmpRM.GetString("HighWFirst")});
		}
		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here. base.Dispose then releases the child
			// controls, including the list controls placed in panel1.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
		/// 修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MOD_TELVABEX_MachineControl));
			this.tabSetting = new System.Windows.Forms.TabControl();
			this.tabConfig = new System.Windows.Forms.TabPage();
			this.gpIEC = new System.Windows.Forms.GroupBox();
			this.lbIecNotes = new System.Windows.Forms.Label();
			this.chIEC61131 = new System.Windows.Forms.CheckBox();
			this.lbAddMode = new System.Windows.Forms.Label();
			this.cbAddMode = new System.Windows.Forms.ComboBox();
			this.grBitWriteMode = new System.Windows.Forms.GroupBox();
			this.rdNotClear = new System.Windows.Forms.RadioButton();
			this.rdClear = new System.Windows.Forms.RadioButton();
			this.lbBitWtMode = new System.Windows.Forms.Label();
			this.lbCaution1 = new System.Windows.Forms.Label();
			this.grAddress = new System.Windows.Forms.GroupBox();
			this.ipControl = new BradeVel.BaseClasses.EditDriver.IPControl();
			this.udDestPortNo = new System.Windows.Forms.NumericUpDown();
			this.lbDestPortNo = new System.Windows.Forms.Label();
			this.lbDestIpAddress = new System.Windows.Forms.Label();
			this.udSlaveAddr = new System.Windows.Forms.NumericUpDown();
			this.lbSlaveAddr = new System.Windows.Forms.Label();
			this.grVariables = new System.Windows.Forms.GroupBox();
			this.cbDWord = new System.Windows.Forms.ComboBox();
			this.lbDWord = new System.Windows.Forms.Label();
			this.tabMaxQuery = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnSelectFuncCode = new System.Windows.Forms.Panel();
			this.rdCustom = new System.Windows.Forms.RadioButton();
			this.rdAutoadjust = new System.Windows.Forms.RadioButton();
			this.bnDefault = new System.Windows.Forms.Button();
			this.linkImport = new System.Windows.Forms.LinkLabel();
			this.linkExport = new System.Windows.Forms.LinkLabel();
			this.ImportFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.ExportFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.tabSetting.SuspendLayout();
			this.tabConfig.SuspendLayout();
			this.gpIEC.SuspendLayout();
			this.grBitWriteMode.SuspendLayout();
			this.grAddress.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udDestPortNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udSlaveAddr)).BeginInit();
			this.grVariables.SuspendLayout();
			this.tabMaxQuery.SuspendLayout();
			this.pnSelectFuncCode.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabSetting
			// 
			this.tabSetting.AccessibleDescription = resources.GetString("tabSetting.AccessibleDescription");
			this.tabSetting.AccessibleName = resources.GetString("tabSetting.AccessibleName");
			this.tabSetting.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabSetting.Alignment")));
			this.tabSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabSetting.Anchor")));
			this.tabSetting.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabSetting.Appearance")));
			this.tabSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabSetting.BackgroundImage")));
			this.tabSetting.Controls.Add(this.tabConfig);
			this.tabSetting.Controls.Add(this.tabMaxQuery);
			this.tabSetting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabSetting.Dock")));
			this.tabSetting.Enabled = ((bool)(resources.GetObject("tabSetting.Enabled")));
			this.tabSetting.Font = ((System.Drawing.Font)(resources.GetObject("tabSetting.Font")));
			this.tabSetting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabSetting.ImeMode")));
			this.tabSetting.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabSetting.ItemSize")));
			this.tabSetting.Location = ((System.Drawing.Point)(resources.GetObject("tabSetting.Location")));
			this.tabSetting.Name = "tabSetting";
			this.tabSetting.Padding = ((System.Drawing.Point)(resources.GetObject("tabSetting.Padding")));
			this.tabSetting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabSetting.RightToLeft")));
			this.tabSetting.SelectedIndex = 0;
			this.tabSetting.ShowToolTips = ((bool)(resources.GetObject("tabSetting.ShowToolTips")));
			this.tabSetting.Size = ((System.Drawing.Size)(resources.GetObject("tabSetting.Size")));
			this.tabSetting.TabIndex = ((int)(resources.GetObject("tabSetting.TabIndex")));
			this.tabSetting.Text = resources.GetString("tabSetting.Text");
			this.tabSetting.Visible = ((bool)(resources.GetObject("tabSetting.Visible")));
			this.tabSetting.SelectedIndexChanged += new System.EventHandler(this.tabSetting_SelectedIndexChanged);
			// 
			// tabConfig
			// 
			this.tabConfig.AccessibleDescription = resources.GetString("tabConfig.AccessibleDescription");
			this.tabConfig.AccessibleName = resources.GetString("tabConfig.AccessibleName");
			this.tabConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabConfig.Anchor")));
			this.tabConfig.AutoScroll = ((bool)(resources.GetObject("tabConfig.AutoScroll")));
			this.tabConfig.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabConfig.AutoScrollMargin")));
			this.tabConfig.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabConfig.AutoScrollMinSize")));
			this.tabConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabConfig.BackgroundImage")));
			this.tabConfig.Controls.Add(this.gpIEC);
			this.tabConfig.Controls.Add(this.grBitWriteMode);
			this.tabConfig.Controls.Add(this.grAddress);
			this.tabConfig.Controls.Add(this.grVariables);
			this.tabConfig.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabConfig.Dock")));
			this.tabConfig.Enabled = ((bool)(resources.GetObject("tabConfig.Enabled")));
			this.tabConfig.Font = ((System.Drawing.Font)(resources.GetObject("tabConfig.Font")));
			this.tabConfig.ImageIndex = ((int)(resources.GetObject("tabConfig.ImageIndex")));
			this.tabConfig.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabConfig.ImeMode")));
			this.tabConfig.Location = ((System.Drawing.Point)(resources.GetObject("tabConfig.Location")));
			this.tabConfig.Name = "tabConfig";
			this.tabConfig.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabConfig.RightToLeft")));
			this.tabConfig.Size = ((System.Drawing.Size)(resources.GetObject("tabConfig.Size")));
			this.tabConfig.TabIndex = ((int)(resources.GetObject("tabConfig.TabIndex")));
			this.tabConfig.Text = resources.GetString("tabConfig.Text");
			this.tabConfig.ToolTipText = resources.GetString("tabConfig.ToolTipText");
			this.tabConfig.Visible = ((bool)(resources.GetObject("tabConfig.Visible")));
			// 
			// gpIEC
			// 
			this.gpIEC.AccessibleDescription = resources.GetString("gpIEC.AccessibleDescription");
			this.gpIEC.AccessibleName = resources.GetString("gpIEC.AccessibleName");
			this.gpIEC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gpIEC.Anchor")));
			this.gpIEC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gpIEC.BackgroundImage")));
			this.gpIEC.Controls.Add(this.lbIecNotes);
			this.gpIEC.Controls.Add(this.chIEC61131);
			this.gpIEC.Controls.Add(this.lbAddMode);
			this.gpIEC.Controls.Add(this.cbAddMode);
			this.gpIEC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gpIEC.Dock")));
			this.gpIEC.Enabled = ((bool)(resources.GetObject("gpIEC.Enabled")));
			this.gpIEC.Font = ((System.Drawing.Font)(resources.GetObject("gpIEC.Font")));
			this.gpIEC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gpIEC.ImeMode")));
			this.gpIEC.Location = ((System.Drawing.Point)(resources.GetObject("gpIEC.Location")));
			this.gpIEC.Name = "gpIEC";
			this.gpIEC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gpIEC.RightToLeft")));
			this.gpIEC.Size = ((System.Drawing.Size)(resources.GetObject("gpIEC.Size")));
			this.gpIEC.TabIndex = ((int)(resources.GetObject("gpIEC.TabIndex")));
			this.gpIEC.TabStop = false;
			this.gpIEC.Text = resources.GetString("gpIEC.Text");
			this.gpIEC.Visible = ((bool)(resources.GetObject("gpIEC.Visible")));
			// 
			// lbIecNotes
			// 
			this.lbIecNotes.AccessibleDescription = resources.GetString("lbIecNotes.AccessibleDescription");
			this.lbIecNotes.AccessibleName = resources.GetString("lbIecNotes.AccessibleName");
			this.lbIecNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbIecNotes.Anchor")));
			this.lbIecNotes.AutoSize = ((bool)(resources.GetObject("lbIecNotes.AutoSize")));
			this.lbIecNotes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbIecNotes.Dock")));
			this.lbIecNotes.Enabled = ((bool)(resources.GetObject("lbIecNotes.Enabled")));
			this.lbIecNotes.Font = ((System.Drawing.Font)(resources.GetObject("lbIecNotes.Font")));
			this.lbIecNotes.Image = ((System.Drawing.Image)(resources.GetObject("lbIecNotes.Image")));
			this.lbIecNotes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbIecNotes.ImageAlign")));
			this.lbIecNotes.ImageIndex = ((int)(resources.GetObject("lbIecNotes.ImageIndex")));
			this.lbIecNotes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbIecNotes.ImeMode")));
			this.lbIecNotes.Location = ((System.Drawing.Point)(resources.GetObject("lbIecNotes.Location")));
			this.lbIecNotes.Name = "lbIecNotes";
			this.lbIecNotes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbIecNotes.RightToLeft")));
			this.lbIecNotes.Size = ((System.Drawing.Size)(resources.GetObject("lbIecNotes.Size")));
			this.lbIecNotes.TabIndex = ((int)(resources.GetObject("lbIecNotes.TabIndex")));
			this.lbIecNotes.Text = resources.GetString("lbIecNotes.Text");
			this.lbIecNotes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbIecNotes.TextAlign")));
			this.lbIecNotes.Visible = ((bool)(resources.GetObject("lbIecNotes.Visible")));
			// 
			// chIEC61131
			// 
			this.chIEC61131.AccessibleDescription = resources.GetString("chIEC61131.AccessibleDescription");
			this.chIEC61131.AccessibleName = resources.GetString("chIEC61131.AccessibleName");
			this.chIEC61131.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chIEC61131.Anchor")));
			this.chIEC61131.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chIEC61131.Appearance")));
			this.chIEC61131.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chIEC61131.BackgroundImage")));
			this.chIEC61131.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chIEC61131.CheckAlign")));
			this.chIEC61131.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chIEC61131.Dock")));
			this.chIEC61131.Enabled = ((bool)(resources.GetObject("chIEC61131.Enabled")));
			this.chIEC61131.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chIEC61131.FlatStyle")));
			this.chIEC61131.Font = ((System.Drawing.Font)(resources.GetObject("chIEC61131.Font")));
			this.chIEC61131.Image = ((System.Drawing.Image)(resources.GetObject("chIEC61131.Image")));
			this.chIEC61131.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chIEC61131.ImageAlign")));
			this.chIEC61131.ImageIndex = ((int)(resources.GetObject("chIEC61131.ImageIndex")));
			this.chIEC61131.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chIEC61131.ImeMode")));
			this.chIEC61131.Location = ((System.Drawing.Point)(resources.GetObject("chIEC61131.Location")));
			this.chIEC61131.Name = "chIEC61131";
			this.chIEC61131.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chIEC61131.RightToLeft")));
			this.chIEC61131.Size = ((System.Drawing.Size)(resources.GetObject("chIEC61131.Size")));
			this.chIEC61131.TabIndex = ((int)(resources.GetObject("chIEC61131.TabIndex")));
			this.chIEC61131.Text = resources.GetString("chIEC61131.Text");
			this.chIEC61131.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chIEC61131.TextAlign")));
			this.chIEC61131.Visible = ((bool)(resources.GetObject("chIEC61131.Visible")));
			this.chIEC61131.CheckedChanged += new System.EventHandler(this.chIEC61131_CheckedChanged);
			// 
			// lbAddMode
			// 
			this.lbAddMode.AccessibleDescription = resources.GetString("lbAddMode.AccessibleDescription");
			this.lbAddMode.AccessibleName = resources.GetString("lbAddMode.AccessibleName");
			this.lbAddMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbAddMode.Anchor")));
			this.lbAddMode.AutoSize = ((bool)(resources.GetObject("lbAddMode.AutoSize")));
			this.lbAddMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbAddMode.Dock")));
			this.lbAddMode.Enabled = ((bool)(resources.GetObject("lbAddMode.Enabled")));
			this.lbAddMode.Font = ((System.Drawing.Font)(resources.GetObject("lbAddMode.Font")));
			this.lbAddMode.Image = ((System.Drawing.Image)(resources.GetObject("lbAddMode.Image")));
			this.lbAddMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddMode.ImageAlign")));
			this.lbAddMode.ImageIndex = ((int)(resources.GetObject("lbAddMode.ImageIndex")));
			this.lbAddMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbAddMode.ImeMode")));
			this.lbAddMode.Location = ((System.Drawing.Point)(resources.GetObject("lbAddMode.Location")));
			this.lbAddMode.Name = "lbAddMode";
			this.lbAddMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbAddMode.RightToLeft")));
			this.lbAddMode.Size = ((System.Drawing.Size)(resources.GetObject("lbAddMode.Size")));
			this.lbAddMode.TabIndex = ((int)(resources.GetObject("lbAddMode.TabIndex")));
			this.lbAddMode.Text = resources.GetString("lbAddMode.Text");
			this.lbAddMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddMode.TextAlign")));
			this.lbAddMode.Visible = ((bool)(resources.GetObject("lbAddMode.Visible")));
			// 
			// cbAddMode
			// 
			this.cbAddMode.AccessibleDescription = resources.GetString("cbAddMode.AccessibleDescription");
			this.cbAddMode.AccessibleName = resources.GetString("cbAddMode.AccessibleName");
			this.cbAddMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbAddMode.Anchor")));
			this.cbAddMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbAddMode.BackgroundImage")));
			this.cbAddMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbAddMode.Dock")));
			this.cbAddMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAddMode.Enabled = ((bool)(resources.GetObject("cbAddMode.Enabled")));
			this.cbAddMode.Font = ((System.Drawing.Font)(resources.GetObject("cbAddMode.Font")));
			this.cbAddMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbAddMode.ImeMode")));
			this.cbAddMode.IntegralHeight = ((bool)(resources.GetObject("cbAddMode.IntegralHeight")));
			this.cbAddMode.ItemHeight = ((int)(resources.GetObject("cbAddMode.ItemHeight")));
			this.cbAddMode.Location = ((System.Drawing.Point)(resources.GetObject("cbAddMode.Location")));
			this.cbAddMode.MaxDropDownItems = ((int)(resources.GetObject("cbAddMode.MaxDropDownItems")));
			this.cbAddMode.MaxLength = ((int)(resources.GetObject("cbAddMode.MaxLength")));
			this.cbAddMode.Name = "cbAddMode";
			this.cbAddMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbAddMode.RightToLeft")));
			this.cbAddMode.Size = ((System.Drawing.Size)(resources.GetObject("cbAddMode.Size")));
			this.cbAddMode.TabIndex = ((int)(resources.GetObject("cbAddMode.TabIndex")));
			this.cbAddMode.Text = resources.GetString("cbAddMode.Text");
			this.cbAddMode.Visible = ((bool)(resources.GetObject("cbAddMode.Visible")));
			this.cbAddMode.SelectedIndexChanged += new System.EventHandler(this.cbAddMode_SelectedIndexChanged);
			// 
			// grBitWriteMode
			// 
			this.grBitWriteMode.AccessibleDescription = resources.GetString("grBitWriteMode.AccessibleDescription");
			this.grBitWriteMode.AccessibleName = resources.GetString("grBitWriteMode.AccessibleName");
			this.grBitWriteMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grBitWriteMode.Anchor")));
			this.grBitWriteMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grBitWriteMode.BackgroundImage")));
			this.grBitWriteMode.Controls.Add(this.rdNotClear);
			this.grBitWriteMode.Controls.Add(this.rdClear);
			this.grBitWriteMode.Controls.Add(this.lbBitWtMode);
			this.grBitWriteMode.Controls.Add(this.lbCaution1);
			this.grBitWriteMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grBitWriteMode.Dock")));
			this.grBitWriteMode.Enabled = ((bool)(resources.GetObject("grBitWriteMode.Enabled")));
			this.grBitWriteMode.Font = ((System.Drawing.Font)(resources.GetObject("grBitWriteMode.Font")));
			this.grBitWriteMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grBitWriteMode.ImeMode")));
			this.grBitWriteMode.Location = ((System.Drawing.Point)(resources.GetObject("grBitWriteMode.Location")));
			this.grBitWriteMode.Name = "grBitWriteMode";
			this.grBitWriteMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grBitWriteMode.RightToLeft")));
			this.grBitWriteMode.Size = ((System.Drawing.Size)(resources.GetObject("grBitWriteMode.Size")));
			this.grBitWriteMode.TabIndex = ((int)(resources.GetObject("grBitWriteMode.TabIndex")));
			this.grBitWriteMode.TabStop = false;
			this.grBitWriteMode.Text = resources.GetString("grBitWriteMode.Text");
			this.grBitWriteMode.Visible = ((bool)(resources.GetObject("grBitWriteMode.Visible")));
			// 
			// rdNotClear
			// 
			this.rdNotClear.AccessibleDescription = resources.GetString("rdNotClear.AccessibleDescription");
			this.rdNotClear.AccessibleName = resources.GetString("rdNotClear.AccessibleName");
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
			this.rdClear.AccessibleDescription = resources.GetString("rdClear.AccessibleDescription");
			this.rdClear.AccessibleName = resources.GetString("rdClear.AccessibleName");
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
			this.rdClear.CheckedChanged += new System.EventHandler(this.rdClear_CheckedChanged);
			// 
			// lbBitWtMode
			// 
			this.lbBitWtMode.AccessibleDescription = resources.GetString("lbBitWtMode.AccessibleDescription");
			this.lbBitWtMode.AccessibleName = resources.GetString("lbBitWtMode.AccessibleName");
			this.lbBitWtMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbBitWtMode.Anchor")));
			this.lbBitWtMode.AutoSize = ((bool)(resources.GetObject("lbBitWtMode.AutoSize")));
			this.lbBitWtMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbBitWtMode.Dock")));
			this.lbBitWtMode.Enabled = ((bool)(resources.GetObject("lbBitWtMode.Enabled")));
			this.lbBitWtMode.Font = ((System.Drawing.Font)(resources.GetObject("lbBitWtMode.Font")));
			this.lbBitWtMode.Image = ((System.Drawing.Image)(resources.GetObject("lbBitWtMode.Image")));
			this.lbBitWtMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbBitWtMode.ImageAlign")));
			this.lbBitWtMode.ImageIndex = ((int)(resources.GetObject("lbBitWtMode.ImageIndex")));
			this.lbBitWtMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbBitWtMode.ImeMode")));
			this.lbBitWtMode.Location = ((System.Drawing.Point)(resources.GetObject("lbBitWtMode.Location")));
			this.lbBitWtMode.Name = "lbBitWtMode";
			this.lbBitWtMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbBitWtMode.RightToLeft")));
			this.lbBitWtMode.Size = ((System.Drawing.Size)(resources.GetObject("lbBitWtMode.Size")));
			this.lbBitWtMode.TabIndex = ((int)(resources.GetObject("lbBitWtMode.TabIndex")));
			this.lbBitWtMode.Text = resources.GetString("lbBitWtMode.Text");
			this.lbBitWtMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbBitWtMode.TextAlign")));
			this.lbBitWtMode.Visible = ((bool)(resources.GetObject("lbBitWtMode.Visible")));
			// 
			// lbCaution1
			// 
			this.lbCaution1.AccessibleDescription = resources.GetString("lbCaution1.AccessibleDescription");
			this.lbCaution1.AccessibleName = resources.GetString("lbCaution1.AccessibleName");
			this.lbCaution1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbCaution1.Anchor")));
			this.lbCaution1.AutoSize = ((bool)(resources.GetObject("lbCaution1.AutoSize")));
			this.lbCaution1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbCaution1.Dock")));
			this.lbCaution1.Enabled = ((bool)(resources.GetObject("lbCaution1.Enabled")));
			this.lbCaution1.Font = ((System.Drawing.Font)(resources.GetObject("lbCaution1.Font")));
			this.lbCaution1.Image = ((System.Drawing.Image)(resources.GetObject("lbCaution1.Image")));
			this.lbCaution1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCaution1.ImageAlign")));
			this.lbCaution1.ImageIndex = ((int)(resources.GetObject("lbCaution1.ImageIndex")));
			this.lbCaution1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbCaution1.ImeMode")));
			this.lbCaution1.Location = ((System.Drawing.Point)(resources.GetObject("lbCaution1.Location")));
			this.lbCaution1.Name = "lbCaution1";
			this.lbCaution1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbCaution1.RightToLeft")));
			this.lbCaution1.Size = ((System.Drawing.Size)(resources.GetObject("lbCaution1.Size")));
			this.lbCaution1.TabIndex = ((int)(resources.GetObject("lbCaution1.TabIndex")));
			this.lbCaution1.Text = resources.GetString("lbCaution1.Text");
			this.lbCaution1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCaution1.TextAlign")));
			this.lbCaution1.Visible = ((bool)(resources.GetObject("lbCaution1.Visible")));
			// 
			// grAddress
			// 
			this.grAddress.AccessibleDescription = resources.GetString("grAddress.AccessibleDescription");
			this.grAddress.AccessibleName = resources.GetString("grAddress.AccessibleName");
			this.grAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grAddress.Anchor")));
			this.grAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grAddress.BackgroundImage")));
			this.grAddress.Controls.Add(this.ipControl);
			this.grAddress.Controls.Add(this.udDestPortNo);
			this.grAddress.Controls.Add(this.lbDestPortNo);
			this.grAddress.Controls.Add(this.lbDestIpAddress);
			this.grAddress.Controls.Add(this.udSlaveAddr);
			this.grAddress.Controls.Add(this.lbSlaveAddr);
			this.grAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grAddress.Dock")));
			this.grAddress.Enabled = ((bool)(resources.GetObject("grAddress.Enabled")));
			this.grAddress.Font = ((System.Drawing.Font)(resources.GetObject("grAddress.Font")));
			this.grAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grAddress.ImeMode")));
			this.grAddress.Location = ((System.Drawing.Point)(resources.GetObject("grAddress.Location")));
			this.grAddress.Name = "grAddress";
			this.grAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grAddress.RightToLeft")));
			this.grAddress.Size = ((System.Drawing.Size)(resources.GetObject("grAddress.Size")));
			this.grAddress.TabIndex = ((int)(resources.GetObject("grAddress.TabIndex")));
			this.grAddress.TabStop = false;
			this.grAddress.Text = resources.GetString("grAddress.Text");
			this.grAddress.Visible = ((bool)(resources.GetObject("grAddress.Visible")));
			// 
			// ipControl
			// 
			this.ipControl.AccessibleDescription = resources.GetString("ipControl.AccessibleDescription");
			this.ipControl.AccessibleName = resources.GetString("ipControl.AccessibleName");
			this.ipControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ipControl.Anchor")));
			this.ipControl.AutoScroll = ((bool)(resources.GetObject("ipControl.AutoScroll")));
			this.ipControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ipControl.AutoScrollMargin")));
			this.ipControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ipControl.AutoScrollMinSize")));
			this.ipControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ipControl.BackgroundImage")));
			this.ipControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ipControl.Dock")));
			this.ipControl.Enabled = ((bool)(resources.GetObject("ipControl.Enabled")));
			this.ipControl.Font = ((System.Drawing.Font)(resources.GetObject("ipControl.Font")));
			this.ipControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ipControl.ImeMode")));
			this.ipControl.Location = ((System.Drawing.Point)(resources.GetObject("ipControl.Location")));
			this.ipControl.Name = "ipControl";
			this.ipControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ipControl.RightToLeft")));
			this.ipControl.Size = ((System.Drawing.Size)(resources.GetObject("ipControl.Size")));
			this.ipControl.TabIndex = ((int)(resources.GetObject("ipControl.TabIndex")));
			this.ipControl.Visible = ((bool)(resources.GetObject("ipControl.Visible")));
			// 
			// udDestPortNo
			// 
			this.udDestPortNo.AccessibleDescription = resources.GetString("udDestPortNo.AccessibleDescription");
			this.udDestPortNo.AccessibleName = resources.GetString("udDestPortNo.AccessibleName");
			this.udDestPortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udDestPortNo.Anchor")));
			this.udDestPortNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udDestPortNo.Dock")));
			this.udDestPortNo.Enabled = ((bool)(resources.GetObject("udDestPortNo.Enabled")));
			this.udDestPortNo.Font = ((System.Drawing.Font)(resources.GetObject("udDestPortNo.Font")));
			this.udDestPortNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udDestPortNo.ImeMode")));
			this.udDestPortNo.Location = ((System.Drawing.Point)(resources.GetObject("udDestPortNo.Location")));
			this.udDestPortNo.Maximum = new System.Decimal(new int[] {
																		 65535,
																		 0,
																		 0,
																		 0});
			this.udDestPortNo.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.udDestPortNo.Name = "udDestPortNo";
			this.udDestPortNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udDestPortNo.RightToLeft")));
			this.udDestPortNo.Size = ((System.Drawing.Size)(resources.GetObject("udDestPortNo.Size")));
			this.udDestPortNo.TabIndex = ((int)(resources.GetObject("udDestPortNo.TabIndex")));
			this.udDestPortNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udDestPortNo.TextAlign")));
			this.udDestPortNo.ThousandsSeparator = ((bool)(resources.GetObject("udDestPortNo.ThousandsSeparator")));
			this.udDestPortNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udDestPortNo.UpDownAlign")));
			this.udDestPortNo.Value = new System.Decimal(new int[] {
																	   502,
																	   0,
																	   0,
																	   0});
			this.udDestPortNo.Visible = ((bool)(resources.GetObject("udDestPortNo.Visible")));
			// 
			// lbDestPortNo
			// 
			this.lbDestPortNo.AccessibleDescription = resources.GetString("lbDestPortNo.AccessibleDescription");
			this.lbDestPortNo.AccessibleName = resources.GetString("lbDestPortNo.AccessibleName");
			this.lbDestPortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDestPortNo.Anchor")));
			this.lbDestPortNo.AutoSize = ((bool)(resources.GetObject("lbDestPortNo.AutoSize")));
			this.lbDestPortNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDestPortNo.Dock")));
			this.lbDestPortNo.Enabled = ((bool)(resources.GetObject("lbDestPortNo.Enabled")));
			this.lbDestPortNo.Font = ((System.Drawing.Font)(resources.GetObject("lbDestPortNo.Font")));
			this.lbDestPortNo.Image = ((System.Drawing.Image)(resources.GetObject("lbDestPortNo.Image")));
			this.lbDestPortNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestPortNo.ImageAlign")));
			this.lbDestPortNo.ImageIndex = ((int)(resources.GetObject("lbDestPortNo.ImageIndex")));
			this.lbDestPortNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDestPortNo.ImeMode")));
			this.lbDestPortNo.Location = ((System.Drawing.Point)(resources.GetObject("lbDestPortNo.Location")));
			this.lbDestPortNo.Name = "lbDestPortNo";
			this.lbDestPortNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDestPortNo.RightToLeft")));
			this.lbDestPortNo.Size = ((System.Drawing.Size)(resources.GetObject("lbDestPortNo.Size")));
			this.lbDestPortNo.TabIndex = ((int)(resources.GetObject("lbDestPortNo.TabIndex")));
			this.lbDestPortNo.Text = resources.GetString("lbDestPortNo.Text");
			this.lbDestPortNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestPortNo.TextAlign")));
			this.lbDestPortNo.Visible = ((bool)(resources.GetObject("lbDestPortNo.Visible")));
			// 
			// lbDestIpAddress
			// 
			this.lbDestIpAddress.AccessibleDescription = resources.GetString("lbDestIpAddress.AccessibleDescription");
			this.lbDestIpAddress.AccessibleName = resources.GetString("lbDestIpAddress.AccessibleName");
			this.lbDestIpAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDestIpAddress.Anchor")));
			this.lbDestIpAddress.AutoSize = ((bool)(resources.GetObject("lbDestIpAddress.AutoSize")));
			this.lbDestIpAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDestIpAddress.Dock")));
			this.lbDestIpAddress.Enabled = ((bool)(resources.GetObject("lbDestIpAddress.Enabled")));
			this.lbDestIpAddress.Font = ((System.Drawing.Font)(resources.GetObject("lbDestIpAddress.Font")));
			this.lbDestIpAddress.Image = ((System.Drawing.Image)(resources.GetObject("lbDestIpAddress.Image")));
			this.lbDestIpAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestIpAddress.ImageAlign")));
			this.lbDestIpAddress.ImageIndex = ((int)(resources.GetObject("lbDestIpAddress.ImageIndex")));
			this.lbDestIpAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDestIpAddress.ImeMode")));
			this.lbDestIpAddress.Location = ((System.Drawing.Point)(resources.GetObject("lbDestIpAddress.Location")));
			this.lbDestIpAddress.Name = "lbDestIpAddress";
			this.lbDestIpAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDestIpAddress.RightToLeft")));
			this.lbDestIpAddress.Size = ((System.Drawing.Size)(resources.GetObject("lbDestIpAddress.Size")));
			this.lbDestIpAddress.TabIndex = ((int)(resources.GetObject("lbDestIpAddress.TabIndex")));
			this.lbDestIpAddress.Text = resources.GetString("lbDestIpAddress.Text");
			this.lbDestIpAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestIpAddress.TextAlign")));
			this.lbDestIpAddress.Visible = ((bool)(resources.GetObject("lbDestIpAddress.Visible")));
			// 
			// udSlaveAddr
			// 
			this.udSlaveAddr.AccessibleDescription = resources.GetString("udSlaveAddr.AccessibleDescription");
			this.udSlaveAddr.AccessibleName = resources.GetString("udSlaveAddr.AccessibleName");
			this.udSlaveAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udSlaveAddr.Anchor")));
			this.udSlaveAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udSlaveAddr.Dock")));
			this.udSlaveAddr.Enabled = ((bool)(resources.GetObject("udSlaveAddr.Enabled")));
			this.udSlaveAddr.Font = ((System.Drawing.Font)(resources.GetObject("udSlaveAddr.Font")));
			this.udSlaveAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udSlaveAddr.ImeMode")));
			this.udSlaveAddr.Location = ((System.Drawing.Point)(resources.GetObject("udSlaveAddr.Location")));
			this.udSlaveAddr.Maximum = new System.Decimal(new int[] {
																		255,
																		0,
																		0,
																		0});
			this.udSlaveAddr.Minimum = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this.udSlaveAddr.Name = "udSlaveAddr";
			this.udSlaveAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udSlaveAddr.RightToLeft")));
			this.udSlaveAddr.Size = ((System.Drawing.Size)(resources.GetObject("udSlaveAddr.Size")));
			this.udSlaveAddr.TabIndex = ((int)(resources.GetObject("udSlaveAddr.TabIndex")));
			this.udSlaveAddr.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udSlaveAddr.TextAlign")));
			this.udSlaveAddr.ThousandsSeparator = ((bool)(resources.GetObject("udSlaveAddr.ThousandsSeparator")));
			this.udSlaveAddr.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udSlaveAddr.UpDownAlign")));
			this.udSlaveAddr.Value = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this.udSlaveAddr.Visible = ((bool)(resources.GetObject("udSlaveAddr.Visible")));
			this.udSlaveAddr.ValueChanged += new System.EventHandler(this.udSlaveAddr_ValueChanged);
			// 
			// lbSlaveAddr
			// 
			this.lbSlaveAddr.AccessibleDescription = resources.GetString("lbSlaveAddr.AccessibleDescription");
			this.lbSlaveAddr.AccessibleName = resources.GetString("lbSlaveAddr.AccessibleName");
			this.lbSlaveAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSlaveAddr.Anchor")));
			this.lbSlaveAddr.AutoSize = ((bool)(resources.GetObject("lbSlaveAddr.AutoSize")));
			this.lbSlaveAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSlaveAddr.Dock")));
			this.lbSlaveAddr.Enabled = ((bool)(resources.GetObject("lbSlaveAddr.Enabled")));
			this.lbSlaveAddr.Font = ((System.Drawing.Font)(resources.GetObject("lbSlaveAddr.Font")));
			this.lbSlaveAddr.Image = ((System.Drawing.Image)(resources.GetObject("lbSlaveAddr.Image")));
			this.lbSlaveAddr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlaveAddr.ImageAlign")));
			this.lbSlaveAddr.ImageIndex = ((int)(resources.GetObject("lbSlaveAddr.ImageIndex")));
			this.lbSlaveAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSlaveAddr.ImeMode")));
			this.lbSlaveAddr.Location = ((System.Drawing.Point)(resources.GetObject("lbSlaveAddr.Location")));
			this.lbSlaveAddr.Name = "lbSlaveAddr";
			this.lbSlaveAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSlaveAddr.RightToLeft")));
			this.lbSlaveAddr.Size = ((System.Drawing.Size)(resources.GetObject("lbSlaveAddr.Size")));
			this.lbSlaveAddr.TabIndex = ((int)(resources.GetObject("lbSlaveAddr.TabIndex")));
			this.lbSlaveAddr.Text = resources.GetString("lbSlaveAddr.Text");
			this.lbSlaveAddr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlaveAddr.TextAlign")));
			this.lbSlaveAddr.Visible = ((bool)(resources.GetObject("lbSlaveAddr.Visible")));
			// 
			// grVariables
			// 
			this.grVariables.AccessibleDescription = resources.GetString("grVariables.AccessibleDescription");
			this.grVariables.AccessibleName = resources.GetString("grVariables.AccessibleName");
			this.grVariables.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grVariables.Anchor")));
			this.grVariables.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grVariables.BackgroundImage")));
			this.grVariables.Controls.Add(this.cbDWord);
			this.grVariables.Controls.Add(this.lbDWord);
			this.grVariables.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grVariables.Dock")));
			this.grVariables.Enabled = ((bool)(resources.GetObject("grVariables.Enabled")));
			this.grVariables.Font = ((System.Drawing.Font)(resources.GetObject("grVariables.Font")));
			this.grVariables.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grVariables.ImeMode")));
			this.grVariables.Location = ((System.Drawing.Point)(resources.GetObject("grVariables.Location")));
			this.grVariables.Name = "grVariables";
			this.grVariables.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grVariables.RightToLeft")));
			this.grVariables.Size = ((System.Drawing.Size)(resources.GetObject("grVariables.Size")));
			this.grVariables.TabIndex = ((int)(resources.GetObject("grVariables.TabIndex")));
			this.grVariables.TabStop = false;
			this.grVariables.Text = resources.GetString("grVariables.Text");
			this.grVariables.Visible = ((bool)(resources.GetObject("grVariables.Visible")));
			// 
			// cbDWord
			// 
			this.cbDWord.AccessibleDescription = resources.GetString("cbDWord.AccessibleDescription");
			this.cbDWord.AccessibleName = resources.GetString("cbDWord.AccessibleName");
			this.cbDWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbDWord.Anchor")));
			this.cbDWord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbDWord.BackgroundImage")));
			this.cbDWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbDWord.Dock")));
			this.cbDWord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDWord.Enabled = ((bool)(resources.GetObject("cbDWord.Enabled")));
			this.cbDWord.Font = ((System.Drawing.Font)(resources.GetObject("cbDWord.Font")));
			this.cbDWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbDWord.ImeMode")));
			this.cbDWord.IntegralHeight = ((bool)(resources.GetObject("cbDWord.IntegralHeight")));
			this.cbDWord.ItemHeight = ((int)(resources.GetObject("cbDWord.ItemHeight")));
			this.cbDWord.Location = ((System.Drawing.Point)(resources.GetObject("cbDWord.Location")));
			this.cbDWord.MaxDropDownItems = ((int)(resources.GetObject("cbDWord.MaxDropDownItems")));
			this.cbDWord.MaxLength = ((int)(resources.GetObject("cbDWord.MaxLength")));
			this.cbDWord.Name = "cbDWord";
			this.cbDWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbDWord.RightToLeft")));
			this.cbDWord.Size = ((System.Drawing.Size)(resources.GetObject("cbDWord.Size")));
			this.cbDWord.TabIndex = ((int)(resources.GetObject("cbDWord.TabIndex")));
			this.cbDWord.Text = resources.GetString("cbDWord.Text");
			this.cbDWord.Visible = ((bool)(resources.GetObject("cbDWord.Visible")));
			this.cbDWord.SelectedIndexChanged += new System.EventHandler(this.cbDWord_SelectedIndexChanged);
			// 
			// lbDWord
			// 
			this.lbDWord.AccessibleDescription = resources.GetString("lbDWord.AccessibleDescription");
			this.lbDWord.AccessibleName = resources.GetString("lbDWord.AccessibleName");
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
			// tabMaxQuery
			// 
			this.tabMaxQuery.AccessibleDescription = resources.GetString("tabMaxQuery.AccessibleDescription");
			this.tabMaxQuery.AccessibleName = resources.GetString("tabMaxQuery.AccessibleName");
			this.tabMaxQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabMaxQuery.Anchor")));
			this.tabMaxQuery.AutoScroll = ((bool)(resources.GetObject("tabMaxQuery.AutoScroll")));
			this.tabMaxQuery.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabMaxQuery.AutoScrollMargin")));
			this.tabMaxQuery.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabMaxQuery.AutoScrollMinSize")));
			this.tabMaxQuery.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabMaxQuery.BackgroundImage")));
			this.tabMaxQuery.Controls.Add(this.panel1);
			this.tabMaxQuery.Controls.Add(this.pnSelectFuncCode);
			this.tabMaxQuery.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabMaxQuery.Dock")));
			this.tabMaxQuery.Enabled = ((bool)(resources.GetObject("tabMaxQuery.Enabled")));
			this.tabMaxQuery.Font = ((System.Drawing.Font)(resources.GetObject("tabMaxQuery.Font")));
			this.tabMaxQuery.ImageIndex = ((int)(resources.GetObject("tabMaxQuery.ImageIndex")));
			this.tabMaxQuery.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabMaxQuery.ImeMode")));
			this.tabMaxQuery.Location = ((System.Drawing.Point)(resources.GetObject("tabMaxQuery.Location")));
			this.tabMaxQuery.Name = "tabMaxQuery";
			this.tabMaxQuery.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabMaxQuery.RightToLeft")));
			this.tabMaxQuery.Size = ((System.Drawing.Size)(resources.GetObject("tabMaxQuery.Size")));
			this.tabMaxQuery.TabIndex = ((int)(resources.GetObject("tabMaxQuery.TabIndex")));
			this.tabMaxQuery.Text = resources.GetString("tabMaxQuery.Text");
			this.tabMaxQuery.ToolTipText = resources.GetString("tabMaxQuery.ToolTipText");
			this.tabMaxQuery.Visible = ((bool)(resources.GetObject("tabMaxQuery.Visible")));
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
			this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
			this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
			this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
			this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
			this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
			this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
			this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
			this.panel1.Text = resources.GetString("panel1.Text");
			this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
			// 
			// pnSelectFuncCode
			// 
			this.pnSelectFuncCode.AccessibleDescription = resources.GetString("pnSelectFuncCode.AccessibleDescription");
			this.pnSelectFuncCode.AccessibleName = resources.GetString("pnSelectFuncCode.AccessibleName");
			this.pnSelectFuncCode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnSelectFuncCode.Anchor")));
			this.pnSelectFuncCode.AutoScroll = ((bool)(resources.GetObject("pnSelectFuncCode.AutoScroll")));
			this.pnSelectFuncCode.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnSelectFuncCode.AutoScrollMargin")));
			this.pnSelectFuncCode.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnSelectFuncCode.AutoScrollMinSize")));
			this.pnSelectFuncCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnSelectFuncCode.BackgroundImage")));
			this.pnSelectFuncCode.Controls.Add(this.rdCustom);
			this.pnSelectFuncCode.Controls.Add(this.rdAutoadjust);
			this.pnSelectFuncCode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnSelectFuncCode.Dock")));
			this.pnSelectFuncCode.Enabled = ((bool)(resources.GetObject("pnSelectFuncCode.Enabled")));
			this.pnSelectFuncCode.Font = ((System.Drawing.Font)(resources.GetObject("pnSelectFuncCode.Font")));
			this.pnSelectFuncCode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnSelectFuncCode.ImeMode")));
			this.pnSelectFuncCode.Location = ((System.Drawing.Point)(resources.GetObject("pnSelectFuncCode.Location")));
			this.pnSelectFuncCode.Name = "pnSelectFuncCode";
			this.pnSelectFuncCode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnSelectFuncCode.RightToLeft")));
			this.pnSelectFuncCode.Size = ((System.Drawing.Size)(resources.GetObject("pnSelectFuncCode.Size")));
			this.pnSelectFuncCode.TabIndex = ((int)(resources.GetObject("pnSelectFuncCode.TabIndex")));
			this.pnSelectFuncCode.Text = resources.GetString("pnSelectFuncCode.Text");
			this.pnSelectFuncCode.Visible = ((bool)(resources.GetObject("pnSelectFuncCode.Visible")));
			// 
			// rdCustom
			// 
			this.rdCustom.AccessibleDescription = resources.GetString("rdCustom.AccessibleDescription");
			this.rdCustom.AccessibleName = resources.GetString("rdCustom.AccessibleName");
			this.rdCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdCustom.Anchor")));
			this.rdCustom.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdCustom.Appearance")));
			this.rdCustom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdCustom.BackgroundImage")));
			this.rdCustom.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdCustom.CheckAlign")));
			this.rdCustom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdCustom.Dock")));
			this.rdCustom.Enabled = ((bool)(resources.GetObject("rdCustom.Enabled")));
			this.rdCustom.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdCustom.FlatStyle")));
			this.rdCustom.Font = ((System.Drawing.Font)(resources.GetObject("rdCustom.Font")));
			this.rdCustom.Image = ((System.Drawing.Image)(resources.GetObject("rdCustom.Image")));
			this.rdCustom.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdCustom.ImageAlign")));
			this.rdCustom.ImageIndex = ((int)(resources.GetObject("rdCustom.ImageIndex")));
			this.rdCustom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdCustom.ImeMode")));
			this.rdCustom.Location = ((System.Drawing.Point)(resources.GetObject("rdCustom.Location")));
			this.rdCustom.Name = "rdCustom";
			this.rdCustom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdCustom.RightToLeft")));
			this.rdCustom.Size = ((System.Drawing.Size)(resources.GetObject("rdCustom.Size")));
			this.rdCustom.TabIndex = ((int)(resources.GetObject("rdCustom.TabIndex")));
			this.rdCustom.Text = resources.GetString("rdCustom.Text");
			this.rdCustom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdCustom.TextAlign")));
			this.rdCustom.Visible = ((bool)(resources.GetObject("rdCustom.Visible")));
			// 
			// rdAutoadjust
			// 
			this.rdAutoadjust.AccessibleDescription = resources.GetString("rdAutoadjust.AccessibleDescription");
			this.rdAutoadjust.AccessibleName = resources.GetString("rdAutoadjust.AccessibleName");
			this.rdAutoadjust.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdAutoadjust.Anchor")));
			this.rdAutoadjust.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdAutoadjust.Appearance")));
			this.rdAutoadjust.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdAutoadjust.BackgroundImage")));
			this.rdAutoadjust.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdAutoadjust.CheckAlign")));
			this.rdAutoadjust.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdAutoadjust.Dock")));
			this.rdAutoadjust.Enabled = ((bool)(resources.GetObject("rdAutoadjust.Enabled")));
			this.rdAutoadjust.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdAutoadjust.FlatStyle")));
			this.rdAutoadjust.Font = ((System.Drawing.Font)(resources.GetObject("rdAutoadjust.Font")));
			this.rdAutoadjust.Image = ((System.Drawing.Image)(resources.GetObject("rdAutoadjust.Image")));
			this.rdAutoadjust.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdAutoadjust.ImageAlign")));
			this.rdAutoadjust.ImageIndex = ((int)(resources.GetObject("rdAutoadjust.ImageIndex")));
			this.rdAutoadjust.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdAutoadjust.ImeMode")));
			this.rdAutoadjust.Location = ((System.Drawing.Point)(resources.GetObject("rdAutoadjust.Location")));
			this.rdAutoadjust.Name = "rdAutoadjust";
			this.rdAutoadjust.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdAutoadjust.RightToLeft")));
			this.rdAutoadjust.Size = ((System.Drawing.Size)(resources.GetObject("rdAutoadjust.Size")));
			this.rdAutoadjust.TabIndex = ((int)(resources.GetObject("rdAutoadjust.TabIndex")));
			this.rdAutoadjust.Text = resources.GetString("rdAutoadjust.Text");
			this.rdAutoadjust.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdAutoadjust.TextAlign")));
			this.rdAutoadjust.Visible = ((bool)(resources.GetObject("rdAutoadjust.Visible")));
			this.rdAutoadjust.CheckedChanged += new System.EventHandler(this.rdAutoadjust_CheckedChanged);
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
			// linkImport
			// 
			this.linkImport.AccessibleDescription = resources.GetString("linkImport.AccessibleDescription");
			this.linkImport.AccessibleName = resources.GetString("linkImport.AccessibleName");
			this.linkImport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkImport.Anchor")));
			this.linkImport.AutoSize = ((bool)(resources.GetObject("linkImport.AutoSize")));
			this.linkImport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkImport.Dock")));
			this.linkImport.Enabled = ((bool)(resources.GetObject("linkImport.Enabled")));
			this.linkImport.Font = ((System.Drawing.Font)(resources.GetObject("linkImport.Font")));
			this.linkImport.Image = ((System.Drawing.Image)(resources.GetObject("linkImport.Image")));
			this.linkImport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkImport.ImageAlign")));
			this.linkImport.ImageIndex = ((int)(resources.GetObject("linkImport.ImageIndex")));
			this.linkImport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkImport.ImeMode")));
			this.linkImport.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkImport.LinkArea")));
			this.linkImport.Location = ((System.Drawing.Point)(resources.GetObject("linkImport.Location")));
			this.linkImport.Name = "linkImport";
			this.linkImport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkImport.RightToLeft")));
			this.linkImport.Size = ((System.Drawing.Size)(resources.GetObject("linkImport.Size")));
			this.linkImport.TabIndex = ((int)(resources.GetObject("linkImport.TabIndex")));
			this.linkImport.TabStop = true;
			this.linkImport.Text = resources.GetString("linkImport.Text");
			this.linkImport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkImport.TextAlign")));
			this.linkImport.Visible = ((bool)(resources.GetObject("linkImport.Visible")));
			this.linkImport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkImport_LinkClicked);
			// 
			// linkExport
			// 
			this.linkExport.AccessibleDescription = resources.GetString("linkExport.AccessibleDescription");
			this.linkExport.AccessibleName = resources.GetString("linkExport.AccessibleName");
			this.linkExport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkExport.Anchor")));
			this.linkExport.AutoSize = ((bool)(resources.GetObject("linkExport.AutoSize")));
			this.linkExport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkExport.Dock")));
			this.linkExport.Enabled = ((bool)(resources.GetObject("linkExport.Enabled")));
			this.linkExport.Font = ((System.Drawing.Font)(resources.GetObject("linkExport.Font")));
			this.linkExport.Image = ((System.Drawing.Image)(resources.GetObject("linkExport.Image")));
			this.linkExport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkExport.ImageAlign")));
			this.linkExport.ImageIndex = ((int)(resources.GetObject("linkExport.ImageIndex")));
			this.linkExport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkExport.ImeMode")));
			this.linkExport.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkExport.LinkArea")));
			this.linkExport.Location = ((System.Drawing.Point)(resources.GetObject("linkExport.Location")));
			this.linkExport.Name = "linkExport";
			this.linkExport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkExport.RightToLeft")));
			this.linkExport.Size = ((System.Drawing.Size)(resources.GetObject("linkExport.Size")));
			this.linkExport.TabIndex = ((int)(resources.GetObject("linkExport.TabIndex")));
			this.linkExport.TabStop = true;
			this.linkExport.Text = resources.GetString("linkExport.Text");
			this.linkExport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkExport.TextAlign")));
			this.linkExport.Visible = ((bool)(resources.GetObject("linkExport.Visible")));
			this.linkExport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkExport_LinkClicked);
			// 
			// ImportFileDialog
			// 
			this.ImportFileDialog.Filter = resources.GetString("ImportFileDialog.Filter");
			this.ImportFileDialog.Title = resources.GetString("ImportFileDialog.Title");
			// 
			// ExportFileDialog
			// 
			this.ExportFileDialog.Filter = resources.GetString("ExportFileDialog.Filter");
			this.ExportFileDialog.Title = resources.GetString("ExportFileDialog.Title");
			// 
			// MOD_TELVABEX_MachineControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.linkExport);
			this.Controls.Add(this.linkImport);
			this.Controls.Add(this.tabSetting);
			this.Controls.Add(this.bnDefault);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MOD_TELVABEX_MachineControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tabSetting.ResumeLayout(false);
			this.tabConfig.ResumeLayout(false);
			this.gpIEC.ResumeLayout(false);
			this.grBitWriteMode.ResumeLayout(false);
			this.grAddress.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udDestPortNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udSlaveAddr)).EndInit();
			this.grVariables.ResumeLayout(false);
			this.tabMaxQuery.ResumeLayout(false);
			this.pnSelectFuncCode.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
				
		#region Main Method
		/// <summary>
		/// Exchanges all settings with m_api: bSave false loads the properties into the controls,
		/// true writes them back. Returns uint.MaxValue when the custom list fails its count check
		/// or the user rejects a syntax change, and 0 otherwise.
		/// </summary>
		public override uint DoDataExchange(bool bSave)
		{
			// On save, dev,address and dev,model are written back exactly as read at load.
			if(bSave)
			{
				m_api["dev,address"]	= oldDevString;
				m_api["dev,model"]		= oldDevModel;
			}
			else
			{
				// On load both values are captured before any setter runs, so the later save
				// restores exactly what was read.
				oldDevString			= (string)m_api["dev,address"];
				oldDevModel				= m_api["dev,model"];
			}
			
			this.SetDestIpAddress(bSave);
			this.SetDestPortNo(bSave);
			this.SetSlaveAddress(bSave);
			this.SetBitWriteMode(bSave);
			// SetIecSyntax reports a change only on save, by comparing the checkbox with
			// m_bSyntax. The flag drives the confirmation prompt further down.
			bool bModelChanged = this.SetIecSyntax(bSave);
			this.SetDWordOrder(bSave);

			// SetPlcModel runs after the single-property setters. On load its bits then override
			// the checkbox, combo and radios set above; on save the model is rebuilt from those
			// controls.
			this.SetPlcModel(bSave);
			// Baseline for detecting syntax changes on tab switch, export and import.
			uiPlcModelOld = uiPlcModel;

			// The list controls are created once, with the model known at the first exchange.
			// Later model changes reach them through SetPlcModelForListView.
			if(ctlFrame==null || ctlCustom==null)
			{
				// Both controls are built with the model as now known and placed in panel1.
				// SetListView decides which of them is visible.
				ctlFrame = new MOD_TELVABEX_FrameControl(uiPlcModel);
				panel1.Controls.Add(ctlFrame);
		
				ctlCustom = new MOD_TELVABEX_CustomControl(uiPlcModel);
				panel1.Controls.Add(ctlCustom);
			}

			// Loading may check or uncheck rdAutoadjust and so run its handler, which uses
			// ctlFrame and ctlCustom, so this call comes after they exist. The uiAdjust it sets
			// chooses the branch in SetListView.
			this.SetAdjustOrAuto(bSave);

			if(!bSave)
			{
				this.bFirstLoad = false;
				// Cleared so that SetCustomCfg, with bFirstLoad reset, parses the Custom
				// properties into an empty list.
				ctlCustom.listFunCode.m_ListView.Clear();
			}

			// SetListView returns false only in custom mode, when the list is empty or holds more
			// than 20 items. A save then stops here.
			bool bLoadFileError = this.SetListView(bSave, false);
			// In summary mode neither the list check nor the syntax prompt below can stop the
			// exchange. SetListView's result is true when the list was accepted, so a save fails
			// when it is false.
			if(!m_IsSummary)
			{
				if(bSave && !bLoadFileError)
				{	
					// A rejected custom list ends the save before the syntax prompt. The
					// properties written earlier in this exchange stay in m_api.
					return uint.MaxValue;
				}
			}

			if(!m_IsSummary)
			{
				if(bSave)
				{
					// True when the IEC checkbox differs from the state last loaded. The user must
					// confirm, and No is the default button.
					if(bModelChanged)
					{
						ResourceManager tResource = new ResourceManager(string.Format("{0}.MOD_TELVABEX_String", this.GetType().Namespace), Assembly.GetExecutingAssembly());
						// The formatted message names the syntax the checkbox now shows: the IEC
						// text when checked and the Modicon text otherwise.
						string strPlcType = string.Format(tResource.GetString("IEC_Changed_Format"), (this.chIEC61131.Checked ? tResource.GetString("IEC_Changed_To_IEC") : tResource.GetString("IEC_Changed_To_Modicon")));

						string strMsg = strPlcType + "\n" + tResource.GetString("IEC_Changed_Msg2");
						if(MessageBox.Show(this, strMsg, tResource.GetString("Name"), 
							MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)  
							== DialogResult.No)
						{
							// Revert to the loaded syntax and rebuild the IEC bits as SetPlcModel
							// does: 0x02 for IEC, 0x10 for one-based, mask 0xED clears both and
							// 0xEF clears only 0x10.
							chIEC61131.Checked = m_bSyntax;
							if(chIEC61131.Checked)
							{
								uiPlcModel |= 0x02;
								if(cbAddMode.SelectedIndex != 0)
								{
									uiPlcModel		|= 0x10;
									uiIECOdr		= 2;
								}
								else
								{
									uiPlcModel		&= 0xEF;
									uiIECOdr		= 1;
								}
							}
							else
							{
								uiPlcModel			&= 0xED;
								uiIECOdr			= 0;
							}
							// The restored model becomes the new baseline, so the next tab switch
							// or export sees no pending change.
							uiPlcModelOld			= uiPlcModel;
							this.SetPlcModelForListView();

							// Redraw whichever list is active under the restored model.
							if(uiAdjust == 0)//Adjust
							{	
								// A forced rebuild draws the frame list for the restored syntax.
								this.SetFrameCfg(false, true);
							}
							else//Custom
							{
								//Update listview
								MOD_TELVABEX_FuncCodeForm frmFunCodeFm = new MOD_TELVABEX_FuncCodeForm(uiPlcModel, true, null);
								// The form passed in carries the restored model, so the custom
								// rows are redrawn from it.
								ctlCustom.listFunCode.UpdateListView(frmFunCodeFm);
							}

							// uint.MaxValue reports a rejected save. The IECOdr and model
							// properties were already written earlier in this exchange. Only the
							// controls and fields are put back here.
							return uint.MaxValue;
						}
						
					}//End if(bModelChanged)
				}
			}

			// 0 reports success for both load and save.
			return 0;
		}

		#region Main method(Span 0)--Set destination Ip address

		/// <summary>
		/// The IP control is exchanged as text with [node],ipaddress, with no checks of its own
		/// here.
		/// </summary>
		private void SetDestIpAddress(bool bSave)
		{
			string strPropertyName	= "ipaddress";

			this.DDX_Text(bSave, ipControl, string.Format("[node],{0}", strPropertyName));
		}
		#endregion

		#region Main method(Span 0)--Set destination port no

		/// <summary>
		/// The port spinner, limited to 1..65535 with 502 as its designer value, is exchanged as
		/// text with [node],portno.
		/// </summary>
		private void SetDestPortNo(bool bSave)
		{
			string strPropertyName	= "portno";
					
			this.DDX_Text(bSave, udDestPortNo, string.Format("[node],{0}", strPropertyName));
		}
		#endregion

		#region Main method(Span 0)--Set slave address

		/// <summary>
		/// The spinner itself allows 1..255, but only 1..247 and 255 are accepted values.
		/// EventLeaveSpin and udSlaveAddr_ValueChanged enforce the gap while editing.
		/// </summary>
		private void SetSlaveAddress(bool bSave)
		{
			string strPropertyName	= "SlvAddr";

			if(!bSave)
			{
				uint iIndex = 0;
				if(m_api[string.Format("[node],{0}", strPropertyName)] == null)
				{
					return;
				}
				string strValue = m_api[string.Format("[node],{0}", strPropertyName)].ToString();
				// Text that is not an unsigned number makes uint.Parse throw, and nothing here or
				// in DoDataExchange catches it.
				iIndex = uint.Parse(strValue);
				// On load, a stored address outside 1..247 other than 255 is ignored and the
				// spinner keeps its current value. A missing property is ignored the same way.
				if(iIndex < 1 || iIndex > 247)
				{
					// For example, 100 and 255 are loaded into the spinner, while 0, 248 and 300
					// are skipped.
					if(iIndex != 255)
					{
						return;
					}
				}
			}
		
			// On save nothing is checked here, and the spinner's value is written as it stands.
			DDX_Text(bSave, udSlaveAddr, string.Format("[node],{0}", strPropertyName));
		}
		#endregion

		#region Main method(Span 0)--Set bit write mode

		private void SetBitWriteMode(bool bSave)
		{
			// "0" stands for rdClear and "1" for rdNotClear. The two calls together read or write
			// the one BitWtHR property.
			DDX_Radio(bSave, rdClear,		string.Format("[node],{0}", "BitWtHR"), "0");
			DDX_Radio(bSave, rdNotClear,	string.Format("[node],{0}", "BitWtHR"), "1");

			// After loading, the radios are saved straight back, so m_api holds what the radios
			// show before uiBitWtHR is parsed from it.
			if(!bSave)
			{
				DDX_Radio(true, rdClear,	string.Format("[node],{0}", "BitWtHR"), "0");
				DDX_Radio(true, rdNotClear,	string.Format("[node],{0}", "BitWtHR"), "1");
			}
			// The field now matches the property. For example, "1" gives 1 when rdNotClear is
			// checked.
			uiBitWtHR = uint.Parse(m_api[string.Format("[node],{0}", "BitWtHR")].ToString());
		}
		#endregion

		#region Main method(Span 0)--Set address mode

		/// <summary>
		/// IECOdr 0 is Modicon syntax, 1 is IEC with combo index 0, and 2 is IEC with index 1 (1 +
		/// SelectedIndex). On save, returns true when the checkbox differs from m_bSyntax; on load
		/// it always returns false.
		/// </summary>
		private bool SetIecSyntax(bool bSave)
		{
			string strPropertyName	= string.Format("[node],{0}", "IECOdr");
			if(bSave)
			{
				if(chIEC61131.Checked)
				{
					// For example, the checkbox checked with combo index 1 stores "2", and index 0
					// stores "1".
					int iIecValue		=  1 + cbAddMode.SelectedIndex;
					m_api[strPropertyName] =  iIecValue.ToString();
				}
				else
				{
					m_api[strPropertyName] = "0";
				}
				uiIECOdr				= uint.Parse(m_api[strPropertyName].ToString());

				if(chIEC61131.Checked != m_bSyntax)
				{
					return true;
				}
				return false;
			}

			if(m_api[strPropertyName] == null)
			{
				// A missing IECOdr is filled with the driver default and stored before it is read.
				m_api[strPropertyName]	= this.GetDefaultProperty(strPropertyName);
			}

			if(m_api[strPropertyName] == null)
			{
				// With no value and no default, the controls and uiIECOdr keep their current
				// state.
				return false;
			}

			int iIecTmp				= 0;
			try
			{
				iIecTmp				= int.Parse(m_api[strPropertyName].ToString());
				// Values of 3 and above are out of range. The property is rewritten from the
				// current controls and read again. Unparsable text counts as 0, Modicon syntax.
				if(iIecTmp >= 3)
				{
					// The recursive save rewrites IECOdr from the checkbox and combo, and its
					// change flag is ignored here. For example, a stored "5" with the checkbox
					// clear becomes "0".
					this.SetIecSyntax(true);
					iIecTmp			= int.Parse(m_api[strPropertyName].ToString());
				}
			}catch{iIecTmp			= 0;}

			if(iIecTmp <= 0)
			{
				chIEC61131.Checked	= false;
			}
			else
			{
				chIEC61131.Checked	= true;
				// A stored "1" selects combo index 0 and "2" selects index 1.
				cbAddMode.SelectedIndex	= iIecTmp-1;
			}

			// While defaults are applied, m_bSyntax keeps the loaded state, so a later save still
			// notices the syntax change.
			if(!this.m_bDefault)
			{
				m_bSyntax			= chIEC61131.Checked; 
			}
			
			if(m_IsSummary == true)
			{
				// The summary row appears only while the checkbox is visible. It shows the chosen
				// address-base caption or "OFF".
				if(this.chIEC61131.Visible)
				{
					string strValue;
					if(chIEC61131.Checked)
					{
						strValue = cbAddMode.SelectedItem.ToString();
					}
					else 
					{
						strValue = "OFF";
					}
					this.AddSummary(chIEC61131.Text, strValue);
				}

			}
			// On load uiIECOdr takes the value just parsed. SetPlcModel, which runs later in the
			// exchange, sets it again from the model bits.
			uiIECOdr				= (uint)iIecTmp;
			return false;
		}
		#endregion

		#region Main method(Span 0)--Set double word order

		private void SetDWordOrder(bool bSave)
		{
			// DDX_Combo receives the control's name as a string rather than the control itself, so
			// renaming cbDWord means changing this text as well.
			this.DDX_Combo(bSave, "cbDWord", string.Format("[node],{0}", "DWOdr"), new string[2]{"0", "1"});

			// Same pattern as the bit write mode. DWOdr "0" is combo index 0 and "1" is index 1.
			if(!bSave)
			{
				this.DDX_Combo(true, "cbDWord", string.Format("[node],{0}", "DWOdr"), new string[2]{"0", "1"});
			}
			uiDWOdr = uint.Parse(m_api[string.Format("[node],{0}", "DWOdr")].ToString());
		}
		#endregion
		
		#region Main method(Span 0)--Set adjust & frame length setting(Hide & Show)

		private void SetAdjustOrAuto(bool bSave)
		{
			// "0" marks auto adjust (frame length) and "1" marks the custom list.
			this.DDX_Radio(bSave, rdAutoadjust,	string.Format("[node],{0}", "Adjust"), "0");
			this.DDX_Radio(bSave, rdCustom,	string.Format("[node],{0}", "Adjust"), "1");
			
			// Load is followed by a save, so the parse below sees the value the radios show.
			if(bSave == false)
			{
				this.DDX_Radio(true, rdAutoadjust,	string.Format("[node],{0}", "Adjust"), "0");
				this.DDX_Radio(true, rdCustom,	string.Format("[node],{0}", "Adjust"), "1");
			}

			// uiAdjust now decides the branch in SetListView and what export writes.
			uiAdjust = uint.Parse(m_api[string.Format("[node],{0}", "Adjust")].ToString());
		}
		#endregion

		#region Main method(Span 0)--Set listview
		/// <summary>
		/// uiAdjust 0 shows the frame-length control and 1 the custom list. Returns false only when
		/// SetCustomCfg rejects the custom list.
		/// </summary>
		private bool SetListView(bool bSave, bool bModelChanged)
		{
			if(uiAdjust == 0)//frame
			{
				ctlFrame.Visible		= true;
				ctlCustom.Visible		= false;
				// The model is pushed to both list controls before either is drawn.
				this.SetPlcModelForListView();
				// On save this writes the spinner into AdjustLen, and on load it sets the spinner
				// from AdjustLen. SetFrameCfg reads AdjustLen afterwards, so this call must come
				// first.
				this.SetAutoFrameLen(bSave);
				ResourceManager rmTemp = new ResourceManager(string.Format("{0}.MOD_TELVABEX_String", this.GetType().Namespace), Assembly.GetExecutingAssembly());

				if(!bSave && m_IsSummary)
				{
					// Leading zeros are dropped for display, so "0240" becomes "240". A value of
					// only zeros leaves an empty string.
					string strFlameLen = m_api[string.Format("[node],{0}", "AdjustLen")].ToString().TrimStart('0');
					strFlameLen = strFlameLen + rmTemp.GetString("FRAME_BYTES");
					string strFarmeLeng = rdAutoadjust.Text + " (" + strFlameLen + ")";
					// The row shows the auto-adjust radio caption with the length and the
					// FRAME_BYTES text in parentheses.
					this.AddSummary(string.Format("[node],{0}", "Adjust"), strFarmeLeng);
				}

				this.SetFrameCfg(bSave,	bModelChanged);
			}
			else//custom
			{
				ctlFrame.Visible		= false;
				ctlCustom.Visible		= true;
				this.SetPlcModelForListView();
				ResourceManager rmTemp = new ResourceManager(string.Format("{0}.MOD_TELVABEX_String", this.GetType().Namespace), Assembly.GetExecutingAssembly());
				if(!bSave && m_IsSummary)
				{
					this.AddSummary(string.Format("[node],{0}", "Adjust"), rmTemp.GetString("CUSTOM"));
				}
				// SetCustomCfg returns false only for a rejected save. A load, or any exception
				// inside it, yields true.
				return this.SetCustomCfg(bSave);
			}
			// Frame-length mode has no row limit to check, so it always reports success.
			return true;
		}

		/// <summary>
		/// Both controls get the current model whichever mode is active, so a later mode switch
		/// shows the list under the right syntax.
		/// </summary>
		private void SetPlcModelForListView()
		{
			ctlCustom.SetPlcModelForListView(uiPlcModel);
			ctlFrame.SetPlcModelForListView(uiPlcModel);
		}
		#endregion

		#region Main method(Span 0)--Set frame length for listview
		private void SetAutoFrameLen(bool bSave)
		{
			string strPropertyName	= "AdjustLen";

			// spinFrame belongs to ctlFrame, so this needs the list controls to exist already.
			DDX_Text(bSave, ctlFrame.spinFrame, string.Format("[node],{0}", strPropertyName));
		}
		#endregion
		
		#region Main method(Span 0)--Set & get config to frame control
		/// <summary>
		/// On save, every row of the frame list is written to a Custom property as a fixed-width
		/// record. On load, the frame boundary is set from AdjustLen, after rebuilding the list
		/// when bModelChanged is set.
		/// </summary>
		private void SetFrameCfg(bool bSave, bool bModelChanged)
		{
			string strPropertyName = null;
			string strPropertyNameTmp1 = "Custom0";
			string strPropertyNameTmp2 = "Custom";

			if(bSave == true)
			{
				// A hidden list is rebuilt first, so the saved rows match the current model.
				if(ctlFrame.listFunCode.listView.Visible==false)
				{
					this.SetFrameCfg(false, true);
				}

				int iCustomItemIndexLen = ctlFrame.listFunCode.listView.Items.Count;
				// A "0" is always prefixed, so 7 rows give "07" and 12 rows give "012". uint.Parse
				// in SetCustomCfg reads both forms.
				m_api[string.Format("[node],{0}", "CustomCnt")] = "0" + iCustomItemIndexLen.ToString();

				string strPropertyValue;
				string strZeros	=	"00000";
				string strSpaces =   "        ";
				string strDeviceCode;
				string strDeviceAddr;
				string strDeviceName;
				string strRanges;
				string strReadFuncCode;
				string strReadFuncChange;
				string strWriteFuncCode  = "--";
				string strWriteFuncChange= "----";
				string strWriteFuncCodeEx;
				int i;

				// One form, built with the current model, turns each row's device text into code
				// and address through StringToDeviceItem. Its result flag is not checked here.
				MOD_TELVABEX_FuncCodeForm frmFmTmp = new MOD_TELVABEX_FuncCodeForm(uiPlcModel, true, null);
				for(i=0; i<iCustomItemIndexLen; i++)
				{
					strWriteFuncCode  = "--";
					strWriteFuncChange= "----";
					// i counts from 0 while the names count from 1. i of 0 gives Custom01, 8 gives
					// Custom09 and 9 gives Custom10.
					strPropertyName = i<9 ? strPropertyNameTmp1 : strPropertyNameTmp2;
					strPropertyName += (i+1).ToString();
					
					//Set property
					strDeviceName	= ctlFrame.listFunCode.listView.Items[i].SubItems[0].Text;
					frmFmTmp.StringToDeviceItem(strDeviceName);
					// Records have eight comma-separated fields: device code (4 hex digits),
					// address padded to 5 digits, name padded with spaces to 8, range padded to 5,
					// read function, read boundary padded to 4, write function or "--", and write
					// boundary or "----". SetCustomCfg reads them back at fixed offsets, so these
					// widths must not change.
					strDeviceCode	= "00" + ctlFrame.listFunCode.ChangetoHexString(frmFmTmp.m_stItem.uiDevCode);
					strDeviceAddr	= frmFmTmp.m_stItem.uiAddress.ToString();
					if(strDeviceAddr.Length<5)
					{
						// Address 42 becomes "00042". Longer values are not cut.
						strDeviceAddr = strZeros.Substring(0, 5-strDeviceAddr.Length) + strDeviceAddr;
					}
					if(strDeviceName.Length<8)
					{
						// For example, a six-character name gets two trailing spaces. Names of
						// eight or more characters are kept whole, and the reader copes by
						// searching for the comma after the name.
						strDeviceName = strDeviceName + strSpaces.Substring(0, 8-strDeviceName.Length);
					}
					// The range column is padded to five digits like the address, so 10 becomes
					// "00010".
					strRanges		= ctlFrame.listFunCode.listView.Items[i].SubItems[1].Text;
					if(strRanges.Length<5)
					{
						strRanges = strZeros.Substring(0, 5-strRanges.Length) + strRanges;
					}
					// The read function text is written as the list shows it, without padding.
					strReadFuncCode	= ctlFrame.listFunCode.listView.Items[i].SubItems[2].Text;
					strReadFuncChange= ctlFrame.listFunCode.listView.Items[i].SubItems[3].Text;
					if(strReadFuncChange.Length<4)
					{
						strReadFuncChange = strZeros.Substring(0, 4-strReadFuncChange.Length) + strReadFuncChange;
					}
					// "--" in the write column means the row has no write function. The "--" and
					// "----" placeholders then stand in the record.
					if(ctlFrame.listFunCode.listView.Items[i].SubItems[4].Text != "--")
					{
						strWriteFuncCode  = ctlFrame.listFunCode.listView.Items[i].SubItems[4].Text;
						strWriteFuncChange= ctlFrame.listFunCode.listView.Items[i].SubItems[5].Text;
						if(strWriteFuncChange.Length<4)
						{
							strWriteFuncChange = strZeros.Substring(0, 4-strWriteFuncChange.Length) + strWriteFuncChange;
						}
					}
							
					strWriteFuncCodeEx	= strDeviceCode;
					strWriteFuncCodeEx += ",";
					strWriteFuncCodeEx += strDeviceAddr;
					strWriteFuncCodeEx += ",";
					strWriteFuncCodeEx += strDeviceName;
					strWriteFuncCodeEx += ",";
					strWriteFuncCodeEx += strRanges;
					strWriteFuncCodeEx += ",";
					strWriteFuncCodeEx += strReadFuncCode;
					strWriteFuncCodeEx += ",";
					strWriteFuncCodeEx += strReadFuncChange;
					strWriteFuncCodeEx += ",";
					strWriteFuncCodeEx += strWriteFuncCode;
					strWriteFuncCodeEx += ",";
					strWriteFuncCodeEx += strWriteFuncChange;

					strPropertyValue = strWriteFuncCodeEx;
					m_api[string.Format("[node],{0}", strPropertyName)] = strPropertyValue;
				}

				// Slots after the last row, up to 20, get a placeholder record.
				for(i=iCustomItemIndexLen+1; i<=20; i++)
				{
					// Here i is already 1-based, so the test is i<=9: slot 9 is Custom09 and slot
					// 10 is Custom10.
					strPropertyName = i<=9 ? strPropertyNameTmp1 : strPropertyNameTmp2;
					strPropertyName += i.ToString();

					// The placeholder keeps the same field layout, with an eight-character name
					// field, so every slot has the same shape.
					strPropertyValue = "----,-----,------  ,-----,--,----,--,----";
					m_api[string.Format("[node],{0}", strPropertyName)] = strPropertyValue;
				}
			}
			else
			{
				// AdjustLen must hold an unsigned number; a missing or non-numeric value throws.
				uint nTextLength = uint.Parse(m_api[string.Format("[node],{0}", "AdjustLen")].ToString());
				if(bModelChanged == true)
				{
					// The list is rebuilt only on request, after a syntax change.
					ctlFrame.listFunCode.Set_m_ListView(false);
					bModelChanged = false;
				}
				// The stored frame length sets the boundary the frame control shows.
				ctlFrame.SetBoundary(nTextLength);
			}
		}
		#endregion

		#region Main method(Span 0)--Set & get custom config to custom control
		/// <summary>
		/// Save accepts 1..20 rows, writes CustomCnt as two digits ("07", "12") and writes the
		/// records to Custom01..Custom20. Load parses the properties only once per load exchange
		/// (bFirstLoad); later calls just redraw.
		/// </summary>
		private bool SetCustomCfg(bool bSave)
		{
			// Any exception inside ends the call with true. A malformed record on load stops
			// parsing at that record and leaves the earlier ones in the backing list, unsorted,
			// with bFirstLoad still false.
			try
			{
					string strPropertyName = null;
					string strPropertyNameTmp1 = "Custom0";
					string strPropertyNameTmp2 = "Custom";

					MOD_TELVABEX_FuncCodeForm frmFmTmp = new MOD_TELVABEX_FuncCodeForm(uiPlcModel, true, null);
					if(bSave == true)
					{
						string strPropertyValue;
						string strZeros	=	"00000";
						string strSpaces =   "        ";
						string strDeviceCode;
						string strDeviceAddr;
						string strDeviceName;
						string strRanges;
						string strReadFuncCode;
						string strReadFuncChange;
						string strWriteFuncCode  = "--";
						string strWriteFuncChange= "----";
						string strWriteFuncCodeEx;

						// A hidden list is refreshed from its backing items before its rows are
						// read.
						if(!ctlCustom.listFunCode.listView.Visible)
						{
							ctlCustom.listFunCode.UpdateListView(frmFmTmp);
						}

						int nListSize = ctlCustom.listFunCode.listView.Items.Count;
						// An empty custom list cannot be saved. A warning from the resources is
						// shown and the save is refused.
						if(nListSize == 0)
						{
							ResourceManager rmTemp = new ResourceManager(string.Format("{0}.MOD_TELVABEX_String", this.GetType().Namespace), Assembly.GetExecutingAssembly());
							string strTips = rmTemp.GetString("ONE_SET");
							MessageBox.Show(this, strTips, rmTemp.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return false;
						}
						else if(20 < nListSize)
						{
							ResourceManager rmTemp = new ResourceManager(string.Format("{0}.MOD_TELVABEX_String", this.GetType().Namespace), Assembly.GetExecutingAssembly());
							string strTipsTmp = rmTemp.GetString("Too_Much_Setting");
							strTipsTmp = strTipsTmp + "\n" + rmTemp.GetString("DEL_FIT");
							// The placeholder receives the number of rows to delete: 23 rows give
							// 3.
							string strTips = string.Format(strTipsTmp, nListSize-20);
							MessageBox.Show(this, strTips, rmTemp.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
						else if(nListSize < 10)
						{
							// Counts of 1..9 get a leading zero, so 7 rows give "07". Counts of
							// 10..20 are written as they are.
							m_api[string.Format("[node],{0}", "CustomCnt")] = "0" + nListSize.ToString();
						}
						else
						{
							m_api[string.Format("[node],{0}", "CustomCnt")] = nListSize.ToString();
						}

						int i;
						for(i=0; i<nListSize; i++)
						{
							
							strWriteFuncCode  = "--";
							strWriteFuncChange= "----";
							// Property names run Custom01..Custom09, then Custom10..Custom20.
							strPropertyName = i<9 ? strPropertyNameTmp1 : strPropertyNameTmp2;
							strPropertyName += (i+1).ToString();
					
							//Set property
							strDeviceName	= ctlCustom.listFunCode.listView.Items[i].SubItems[0].Text;
							// Each record uses the same layout SetFrameCfg writes, which the load
							// branch below parses at fixed offsets.
							frmFmTmp.StringToDeviceItem(strDeviceName);
							strDeviceCode	= "00" + ctlCustom.listFunCode.ChangetoHexString(frmFmTmp.m_stItem.uiDevCode);
							strDeviceAddr	= frmFmTmp.m_stItem.uiAddress.ToString();
							if(strDeviceAddr.Length<5)
							{
								strDeviceAddr = strZeros.Substring(0, 5-strDeviceAddr.Length) + strDeviceAddr;
							}
							if(strDeviceName.Length<8)
							{
								strDeviceName = strDeviceName + strSpaces.Substring(0, 8-strDeviceName.Length);
							}
							strRanges		= ctlCustom.listFunCode.listView.Items[i].SubItems[1].Text;
							if(strRanges.Length<5)
							{
								strRanges = strZeros.Substring(0, 5-strRanges.Length) + strRanges;
							}
							strReadFuncCode	= ctlCustom.listFunCode.listView.Items[i].SubItems[2].Text;
							strReadFuncChange= ctlCustom.listFunCode.listView.Items[i].SubItems[3].Text;
							if(strReadFuncChange.Length<4)
							{
								strReadFuncChange = strZeros.Substring(0, 4-strReadFuncChange.Length) + strReadFuncChange;
							}
							if(ctlCustom.listFunCode.listView.Items[i].SubItems[4].Text != "--")
							{
								strWriteFuncCode  = ctlCustom.listFunCode.listView.Items[i].SubItems[4].Text;
								strWriteFuncChange= ctlCustom.listFunCode.listView.Items[i].SubItems[5].Text;

								if(strWriteFuncChange.Length<4)
								{
									strWriteFuncChange = strZeros.Substring(0, 4-strWriteFuncChange.Length) + strWriteFuncChange;
								}
							}
							
							strWriteFuncCodeEx = strDeviceCode;
							strWriteFuncCodeEx += ",";
							strWriteFuncCodeEx += strDeviceAddr;
							strWriteFuncCodeEx += ",";
							strWriteFuncCodeEx += strDeviceName;
							strWriteFuncCodeEx += ",";
							strWriteFuncCodeEx += strRanges;
							strWriteFuncCodeEx += ",";
							strWriteFuncCodeEx += strReadFuncCode;
							strWriteFuncCodeEx += ",";
							strWriteFuncCodeEx += strReadFuncChange;
							strWriteFuncCodeEx += ",";
							strWriteFuncCodeEx += strWriteFuncCode;
							strWriteFuncCodeEx += ",";
							strWriteFuncCodeEx += strWriteFuncChange;

							strPropertyValue = strWriteFuncCodeEx;
							m_api[string.Format("[node],{0}", strPropertyName)] = strPropertyValue;
						}

						// Slots after the last row, up to Custom20, get the placeholder, so a list
						// that shrank leaves no old records behind.
						for(i=nListSize+1; i<=20; i++)
						{
							strPropertyName = i<=9 ? strPropertyNameTmp1 : strPropertyNameTmp2;
							strPropertyName += i.ToString();

							strPropertyValue = "----,-----,------  ,-----,--,----,--,----";
							m_api[string.Format("[node],{0}", strPropertyName)] = strPropertyValue;
						}
					}
					else 
					{
						uint nCustomDataCount = 0;
						if(!bFirstLoad)
						{
							// CustomCnt is parsed as an unsigned number, so "07" and "012" both
							// work. A missing value throws into the catch.
							nCustomDataCount= uint.Parse(m_api[string.Format("[node],{0}", "CustomCnt")].ToString());
							// At most 20 records are read, whatever CustomCnt says.
							if(nCustomDataCount > 20)
							{
								nCustomDataCount = 20;
							}

							if(0 == nCustomDataCount)
							{
								// A count of 0 leaves the backing list empty, because
								// DoDataExchange cleared it, and the control is asked to rebuild.
								ctlCustom.listFunCode.Set_m_ListView(false);
							}
							else
							{
								MOD_TELVABEX_FuncItem stDataItem;
								uint j;
								for(j=0; j<nCustomDataCount; j++)
								{
									strPropertyName = j < 9 ? strPropertyNameTmp1 : strPropertyNameTmp2;
									strPropertyName += (j+1).ToString();
									// Offsets follow the saved layout; each step skips a field's
									// width plus its comma. For "0000,00100,NAME
									// ,00010,03,0125,10,0100" this gives device 0, address 100,
									// range 10, read function 3, boundary 125, write function 0x10
									// and boundary 100.
									string strCusItem = m_api[string.Format("[node],{0}", strPropertyName)].ToString();
									// The device code is the first four characters read as hex, so
									// "0080" gives 0x80.
									stDataItem.uiDevCode	= System.Convert.ToUInt32(strCusItem.Substring(0, 4), 16);
									stDataItem.uiAddress	= uint.Parse(strCusItem.Substring(5, 5));
									// The name field may be wider than eight characters, so its
									// closing comma is searched for from position 11, where the
									// name starts. Later fields are read at fixed widths from
									// there.
									int n = strCusItem.IndexOf(",", 11);
									n++;
									stDataItem.uiRange		= uint.Parse(strCusItem.Substring(n, 5));
									n+=(5+1);
									// Function codes are hex, so "03" gives 3 and "10" gives 16.
									stDataItem.uiReadFunc	= System.Convert.ToUInt32(strCusItem.Substring(n, 2), 16);
									n+=(2+1);
									stDataItem.uiReadBoundary= uint.Parse(strCusItem.Substring(n, 4));
									n+=(4+1);
									if(strCusItem.Substring(n,2)=="--")
									{
										stDataItem.uiWriteFunc = 0;
									}
									else
									{
										stDataItem.uiWriteFunc	= System.Convert.ToUInt32(strCusItem.Substring(n, 2), 16);
									}
									n+=(2+1);
									if(strCusItem.Substring(n, 4) == "----")
									{
										stDataItem.uiWriteBoundary = 0;
									}
									else
									{
										stDataItem.uiWriteBoundary= uint.Parse(strCusItem.Substring(n, 4));
									}
									// Records that fail validation are dropped without notice.
									if(CheckValidateSetting(stDataItem))
									{
										ctlCustom.listFunCode.m_ListView.Add(stDataItem);
									}
								}
							}
							// Sorting before drawing puts the rows in the order
							// StartAddressCompare defines.
							ctlCustom.listFunCode.m_ListView.Sort(StartAddressCompare);
							ctlCustom.listFunCode.UpdateListView(frmFmTmp);
							bFirstLoad = true;
						}
						else
						{
							ctlCustom.listFunCode.UpdateListView(frmFmTmp);
							// Above 20 rows the user is warned, but the call still returns true.
							// The limit is enforced only on save.
							if(20 < ctlCustom.listFunCode.listView.Items.Count)
							{
								ResourceManager rmTemp = new ResourceManager(string.Format("{0}.MOD_TELVABEX_String", this.GetType().Namespace), Assembly.GetExecutingAssembly());
								string strTips = rmTemp.GetString("Too_Much_Setting");
								MessageBox.Show(this, strTips, rmTemp.GetString("WARN"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
					}
					return true;
			}
			catch
			{
				return true;
			}
		}

		/// <summary>
		/// Address must be 0..65535 and range 1..65536; the rest depends on the device code, using
		/// Modbus function codes. Unknown device codes are rejected.
		/// </summary>
		private bool CheckValidateSetting(MOD_TELVABEX_FuncItem Item)
		{
            if((Item.uiAddress < 0) || (65535 < Item.uiAddress))
			{
				return false;
			}
			if((1 > Item.uiRange) || (65536 < Item.uiRange))
			{
				return false;
			}
			// Upper limit for the write count, chosen by the write function in each case below.
			uint uiRightBoundary = 0;
			switch(Item.uiDevCode)
			{
				// Read Coils (1) with 1..2000, then write Single Coil (5) with boundary exactly 1
				// or Multiple Coils (15) with 1..800.
				case 0x0080:
					if(1 != Item.uiReadFunc)
					{
						return false;
					}
					if((1 > Item.uiReadBoundary) || (2000 < Item.uiReadBoundary))
					{
						return false;
					}
					if(5 == Item.uiWriteFunc)
					{
						uiRightBoundary = 1;
					}
					else if(15 == Item.uiWriteFunc)
					{
						uiRightBoundary = 800;
					}
					else
					{
						return false;
					}
					if((1 > Item.uiWriteBoundary) || (uiRightBoundary < Item.uiWriteBoundary))
					{
						return false;
					}
					break;
				// Read Holding Registers (3) with 1..125, then write Single Register (6) with
				// boundary 1 or Multiple Registers (16) with 1..100.
				case 0x0000:
					if(3 != Item.uiReadFunc)
					{
						return false;
					}
					if((1 > Item.uiReadBoundary) || (125 < Item.uiReadBoundary))
					{
						return false;
					}
					if(6 == Item.uiWriteFunc)
					{
						uiRightBoundary = 1;
					}
					else if(16 == Item.uiWriteFunc)
					{
						uiRightBoundary = 100;
					}
					else
					{
						return false;
					}
					if((1 > Item.uiWriteBoundary) || (uiRightBoundary < Item.uiWriteBoundary))
					{
						return false;
					}
					break;
				// Read Discrete Inputs (2) with 1..2000; no write, so write function and boundary
				// must both be 0.
				case 0x0081:
					if(2 != Item.uiReadFunc)
					{
						return false;
					}
					if((1 > Item.uiReadBoundary) || (2000 < Item.uiReadBoundary))
					{
						return false;
					}
					if(0 != Item.uiWriteFunc || 0 != Item.uiWriteBoundary)
					{
						return false;
					}
					break;
				// Read Input Registers (4) with 1..125; no write allowed.
				case 0x0001:
					if(4 != Item.uiReadFunc)
					{
						return false;
					}
					if((1 > Item.uiReadBoundary) || (125 < Item.uiReadBoundary))
					{
						return false;
					}
					if(0 != Item.uiWriteFunc || 0 != Item.uiWriteBoundary)
					{
						return false;
					}
					break;
				default:
					return false;
			}
			// Only the four device codes handled above can reach this point.
			return true;
		}
		#endregion
		#region Main method(Span 0)--Set PLC model
		/// <summary>
		/// Model bits: 0x02 IEC syntax, 0x10 one-based IEC addresses, 0x04 high word first, 0x08
		/// bits not cleared. Save rebuilds the value from the controls starting at 0; load pushes
		/// the bits into the controls.
		/// </summary>
		private void SetPlcModel(bool bSave)
		{
			string strValue;
			if(bSave)
			{
				// Save builds the value from zero, so only bits whose controls are set end up in
				// the model.
				uiPlcModel = 0x0000;
				if(chIEC61131.Checked)
				{
					uiPlcModel |= 0x02;
					if(cbAddMode.SelectedIndex != 0)
					{
						uiPlcModel |= 0x10;
						uiIECOdr = 2;
					}
					else
					{
						uiPlcModel &= 0xEF;
						uiIECOdr = 1;
					}
				}
				else
				{
					uiPlcModel &= 0xED;
					uiIECOdr = 0;
				}

				if(cbDWord.SelectedIndex != 0)
				{
					uiPlcModel |= 0x04;
					uiDWOdr = 1;
				}
				if(rdNotClear.Checked)
				{
					uiPlcModel |= 0x08;
					uiBitWtHR = 1;
				}
				// The model is stored as a decimal string. For example, IEC with index 1, high
				// word first and rdNotClear gives 0x02|0x10|0x04|0x08 = 0x1E, stored as "30".
				strValue = DDX_PlcModel(bSave, string.Format("[node],{0}", "model"), uiPlcModel.ToString());
			}
			else
			{	
				// On load the stored text is read, or the default when the property is missing.
				strValue = DDX_PlcModel(bSave, string.Format("[node],{0}", "model"), uiPlcModel.ToString());
				uiPlcModel = 0x0000;
				try
				{
					// "30" parses to 0x1E. Non-numeric text falls into the catch and gives 0,
					// which means Modicon syntax, low word first and bits cleared.
					uiPlcModel = uint.Parse(strValue);
					// Any bit above 0x10 makes the stored value invalid. It is replaced from the
					// current controls and read back.
					if(uiPlcModel > 0x001F)
					{
						// The recursive save writes the model rebuilt from the controls, which is
						// then read back. For example, a stored "32" is replaced this way.
						this.SetPlcModel(true);
						uiPlcModel = uint.Parse(DDX_PlcModel(bSave, string.Format("[node],{0}", "model"), uiPlcModel.ToString()));
					}
				}
				catch{uiPlcModel = 0x0000;}

				if ((uiPlcModel & 0x02) != 0)
				{
					// Assigning Checked can raise chIEC61131_CheckedChanged, which sets uiIECOdr
					// from the combo's current index. The assignments after it set the value from
					// the bits instead.
					chIEC61131.Checked		= true;
					uiIECOdr				= 1;
					if((uiPlcModel & 0x10) != 0)
					{
						uiIECOdr			= 2;
					}
				}
				else
				{
					chIEC61131.Checked		= false;
					uiIECOdr				= 0;
				}
				// The parameterless overload only syncs the enable state and leaves uiIECOdr as
				// set above.
				chIEC61131_CheckedChanged();

				if((uiPlcModel & 0x04) != 0)
				{
					// These assignments can raise the combo and radio handlers, which set uiDWOdr
					// and uiBitWtHR to the same values assigned here.
					cbDWord.SelectedIndex	= 1;
					uiDWOdr					= 1;
				}
				else
				{
					cbDWord.SelectedIndex	= 0;
					uiDWOdr					= 0;
				}

				if((uiPlcModel & 0x08) != 0)
				{
					rdClear.Checked			= false;
					rdNotClear.Checked		= true;
					uiBitWtHR				= 1;
				}
				else
				{
					rdClear.Checked			= true;
					rdNotClear.Checked		= false;
					uiBitWtHR				= 0;
				}

				if((uiPlcModel & 0x10) != 0)
				{
					// A change of index raises cbAddMode_SelectedIndexChanged, which sets uiIECOdr
					// to the index plus one.
					cbAddMode.SelectedIndex	= 1;
				}
				else
				{
					cbAddMode.SelectedIndex	= 0;
				}
			}
		}
		#endregion

		#region Main method(Span 0)--DDX_PlcModel
		/// <summary>
		/// Returns the text now stored under strPropertyName: on save the given value after writing
		/// it, and on load the stored value or the default.
		/// </summary>
		public virtual string DDX_PlcModel(bool bSave, string strPropertyName, string strValue)
		{
			if(bSave)
			{
				m_api[strPropertyName] = strValue;	
				return strValue;
			}

			// On load, a missing property is filled with its default and stored.
			if(m_api[strPropertyName] == null)
			{
				m_api[strPropertyName] = this.GetDefaultProperty(strPropertyName);
				return (string)m_api[strPropertyName];			
			}

			if(m_api[strPropertyName] == null)
			{
				return this.GetDefaultProperty(strPropertyName);
			}
			return (string)m_api[strPropertyName];			
		}
		#endregion
		
		#region Main method(Span 0)--GetDefualtProperty
		/// <summary>
		/// Returns null when there is no m_api. Otherwise it returns whatever
		/// m_api.GetDefaultProperty leaves in strDefault, which starts as null.
		/// </summary>
		public virtual string GetDefaultProperty(string strPropertyName)
		{
			if(m_api == null)
			{
				return null;
			}

			string strDefault = null;
			m_api.GetDefaultProperty(strPropertyName, ref strDefault);
			return strDefault;
		}
		#endregion

		#region Main method(Span 0)--Event rdAutoadjust_CheckedChanged
		/// <summary>
		/// Raised on both check and uncheck, so it also handles switching to custom mode.
		/// </summary>
		private void rdAutoadjust_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rdAutoadjust.Checked)//Auto adjust
			{
				ctlFrame.Visible		= true;
				// In auto-adjust mode the frame list is shown but disabled.
				ctlFrame.listFunCode.listView.Enabled = false;
				ctlCustom.Visible		= false;
				uiAdjust				= 0;
				// The boundary is redrawn from AdjustLen as stored, without rebuilding the list.
				this.SetFrameCfg(false, false);
			}
			else//custom
			{
				ctlFrame.Visible		= false;
				ctlCustom.Visible		= true;
				ctlCustom.listFunCode.listView.Enabled = true;
				uiAdjust				= 1;
				// With bFirstLoad already set, this only redraws the custom list. Before the first
				// load exchange it parses the Custom properties instead.
				this.SetCustomCfg(false);
			}
		}
		#endregion

		#region Main method(Span 0)--Event chIEC61131_CheckedChanged
		private void chIEC61131_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chIEC61131.Checked)
			{
				uiIECOdr		= 1;
				lbAddMode.Enabled	= true;
				cbAddMode.Enabled	= true;
				// For example, combo index 1 gives uiIECOdr 2.
				uiIECOdr		+=	(uint)(cbAddMode.SelectedIndex);
			}
			else
			{	
				uiIECOdr		= 0;
				lbAddMode.Enabled	= false;
				cbAddMode.Enabled	= false;
			}
		}
		#endregion

		#region Main method(Span 0)--Event chIEC61131_CheckedChanged
		/// <summary>
		/// SetPlcModel calls this overload to sync only the enable state, and any exception is
		/// swallowed.
		/// </summary>
		private void chIEC61131_CheckedChanged()
		{
			try
			{
				lbAddMode.Enabled	= chIEC61131.Checked;
				cbAddMode.Enabled	= chIEC61131.Checked;
			}
			catch{}
		}
		#endregion

		#region Main method(Span 0)--Event tabSetting_SelectedIndexChanged

		/// <summary>
		/// ClearBits, DWORD&IEC changes cause each list control to change, AdjustLen change cause framecontrol to change, but
		/// adjust&custom not cause to change.
		/// AutoFrameLen change cause framecontrol to hide & show.
		/// Adjust&custom change cause framecontrol or customcontrol to show.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabSetting_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Entering the query tab rebuilds the model from the first tab and refreshes the
				// lists when the syntax changed. Leaving it writes frame length and mode back to
				// m_api.
				if(tabSetting.SelectedTab == tabMaxQuery)
				{
					// Rebuilds uiPlcModel from the first tab's controls and also writes it to
					// [node],model.
					this.SetPlcModel(true);
					// && binds tighter than ||, so a change of the IEC bit 0x02 always takes this
					// branch, while a change of the one-based bit 0x10 takes it only in
					// auto-adjust mode. A 0x10 change in custom mode falls through to the else-if
					// below.
					if( ((uiPlcModelOld & 0x0002) != (uiPlcModel & 0x0002))  ||
						((uiPlcModelOld & 0x0010) != (uiPlcModel & 0x0010)) && (uiAdjust == 0))
					{
						// Forced rebuild of the visible list under the new model.
						this.SetListView(false, true);
						if(uiPlcModel == uiPlcModelOld)
						{
							DDX_PlcModel(true, string.Format("[node],{0}", "model"), uiPlcModel.ToString());
							this.SetPlcModel(false);
						}
						else
						{
							// The new model becomes the baseline for the next comparison.
							uiPlcModelOld = uiPlcModel;
						}
					}
					else if((uiPlcModelOld & 0x0010) != (uiPlcModel & 0x0010) && (uiAdjust == 1))//If only change IEC prefix but not change IEC check, uiPlcModel will change!
					{
						//Update list view
						this.SetPlcModelForListView();
						MOD_TELVABEX_FuncCodeForm frmFunCodeFm = new MOD_TELVABEX_FuncCodeForm(uiPlcModel, true, null);
						// The custom rows keep their items and are only redrawn under the new
						// address base.
						ctlCustom.listFunCode.UpdateListView(frmFunCodeFm);
						uiPlcModelOld = uiPlcModel;
					}
				}
				else
				{
					// Leaving the query tab stores the spinner in AdjustLen and the mode radios in
					// Adjust. Any exception in this handler is swallowed.
					this.SetAutoFrameLen(true);
					this.SetAdjustOrAuto(true);
				}
			}
			catch{}
		}
		#endregion

		#region Main method(Span 0)--Event linkImport_LinkClicked
		
		/// <summary>
		/// To into memory: When change PlcModel, DataExchange cause each list view change,
		///	then import data, when export, re-save plcmodel and then data exchange only save
		///	listview (Saving plcmodel like this,bit clear or not will work when all data exchange).
		/// When import error, non active/active.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void linkImport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The two tag tables are built once and kept in MasterTables, so later imports reuse
			// them. The export table is built only together with the import table.
			if(MasterTables.ImportMasterTable == null)
			{
				// Maps end-tag names to the numbers the end-element switch below uses.
				Hashtable tblMaster = new Hashtable(28, 0.5f);
				tblMaster.Add("ModbusConfiguration", 0);
				tblMaster.Add("ClearBits", 1);
				tblMaster.Add("AddressMode", 2);
				tblMaster.Add("DWORD", 3);
				tblMaster.Add("FunctionCode", 4);
				tblMaster.Add("Mode", 5);
				tblMaster.Add("FrameLength", 6);
				tblMaster.Add("Address", 7);
				tblMaster.Add("Range", 8);
				tblMaster.Add("Read", 9);
				tblMaster.Add("Boundary", 10);
				tblMaster.Add("Write", 11);
				tblMaster.Add("Setting", 12);
				MasterTables.ImportMasterTable = tblMaster;

				if(MasterTables.ExportMasterTable == null)
				{
					// Maps start-tag names to the numbers the start-element switch below uses.
					Hashtable tblMasterEx = new Hashtable(28, 0.5f);
					tblMasterEx.Add("ModbusConfiguration", 0);
					tblMasterEx.Add("ClearBits", 1);
					tblMasterEx.Add("AddressMode", 2);
					tblMasterEx.Add("DWORD", 3);
					tblMasterEx.Add("Mode", 4);
					tblMasterEx.Add("FrameLength", 5);
					tblMasterEx.Add("Setting", 6);
					tblMasterEx.Add("Address", 7);
					tblMasterEx.Add("Range", 8);
					tblMasterEx.Add("FunctionCode", 9);
					tblMasterEx.Add("Boundary", 10);
					tblMasterEx.Add("Read", 11);
					tblMasterEx.Add("Write", 12);
					MasterTables.ExportMasterTable = tblMasterEx;
				}

			}
		
			// Snapshot used to roll back on any import failure, including exceptions.
			uiPlcModelOld			= uiPlcModel;
			uint uiBitWtHRTmp		= uiBitWtHR;
			uint uiIECOdrTmp		= uiIECOdr;
			uint uiDWOdrTmp			= uiDWOdr;
			uint uiAdjustTmp		= uiAdjust;
			uint uiFlamelengthTmp	= uiFlamelength;

			XmlTextReader r = null;
			try
			{
				
				if(this.ImportFileDialog.ShowDialog() == DialogResult.OK)
				{
					r = new XmlTextReader(this.ImportFileDialog.FileName);
					// With no resolver, the reader fetches no external DTD or entity that the file
					// names.
					r.XmlResolver = null;
			
					// One item is filled per Setting and copied into ListViewTemp at its end tag.
					MOD_TELVABEX_FuncItem stFuncItem = new MOD_TELVABEX_FuncItem();
					MOD_TELVABEX_FuncCodeForm objFuncCodeFm = null;//Import temp
					// 0 means outside Read and Write, 1 means after a Read start, and 2 means
					// after a Write start. The value decides whether FunctionCode and Boundary
					// belong to the read side, the write side or, for FunctionCode at 0, the outer
					// container. It is reset at each Setting end.
					int iNextTmp				= 0;
					// Set by the first failed check. Reading then stops, and the fields are rolled
					// back.
					bool bHasError				= false;
					//Arraylist store custom setting for import
					ArrayList ListViewTemp		= new ArrayList();
					//Use to mark label
					uint[,] uiLableExist		= new uint[17, 2];
					uint i;
					for(i=0; i<17; i++)
					{
						uiLableExist[i, 0]		= 0;
						uiLableExist[i, 1]		= 0;
					}

					while(r.Read())
					{
						// After the first error reading ends, and the checks below are skipped
						// because they test bHasError.
						if(bHasError)
						{
							break;
						}
						if(XmlNodeType.Element == r.NodeType)
						{
							// Start tags are looked up in ExportMasterTable and end tags in
							// ImportMasterTable. The two tables number the tags differently, so
							// each switch's case numbers follow its own table: 4 is Mode here but
							// FunctionCode on an end tag.
							object objStartLabel = MasterTables.ExportMasterTable[r.Name];
							// Tags found in neither table map to -1 and are ignored.
							switch(objStartLabel == null ? -1 : (int)objStartLabel)
							{
								case 0://ModbusConfiguration
									uiLableExist[1, 0] = uiLableExist[1, 0]+1;
									break;

								case 1://ClearBits
									uiLableExist[2, 0] = uiLableExist[2, 0]+1;
									// Reading once more moves to the element's text, whose Value
									// is compared. An empty element fails the test.
									r.Read();
									if("OFF" == r.Value)
									{
										// 0xF7 clears only bit 0x08.
										uiPlcModel &= 0xF7;
										uiBitWtHR = 0;
										break;
									}
									else if("ON" == r.Value)
									{
										uiPlcModel |= 0x0008;
										uiBitWtHR = 1;
										break;
									}
									bHasError = true;
									break;

								case 2://AddressMode
									uiLableExist[3, 0] = uiLableExist[3, 0]+1;
									r.Read();
									if("ModiconSyntax" == r.Value)
									{
										uiIECOdr = 0;
										// 0xED clears both 0x02 and 0x10.
										uiPlcModel &= 0xED;
										break;
									}
									else if("IEC61131Syntax_0" == r.Value)
									{
										uiIECOdr = 1;
										uiPlcModel &= 0xEF;
										uiPlcModel |= 0x2;
										break;
									}
									else if("IEC61131Syntax_1" == r.Value)
									{
										uiIECOdr = 2;
										// 0x12 sets both 0x02 and 0x10.
										uiPlcModel |= 0x12;
										break;
									}
									bHasError = true;
									break;

								case 3://DWORD
									uiLableExist[4, 0] = uiLableExist[4, 0]+1;
									r.Read();
									if("L/H" == r.Value)
									{
										// 0xFB clears only bit 0x04.
										uiPlcModel &= 0xFB;
										uiDWOdr = 0;
										break;
									}
									else if("H/L" == r.Value)
									{
										uiPlcModel |= 0x0004;
										uiDWOdr = 1;
										break;
									}
									bHasError = true;
									break;

								case 4://Mode
									// The list controls receive the partly imported model at once.
									// Both failure paths push the restored model back to them.
									this.SetPlcModelForListView();
									uiLableExist[6, 0] = uiLableExist[6, 0]+1;
									r.Read();
									if("AutoAdjust" == r.Value)
									{
										uiAdjust = 0;
										// Mode must come before any Address, because objFuncCodeFm
										// is only created here. An Address read while it is still
										// null throws into the catch and the import fails. The
										// form is built from the model as imported so far, so
										// ClearBits, AddressMode and DWORD must precede Mode to
										// count; the exporter writes them in that order.
										objFuncCodeFm = new MOD_TELVABEX_FuncCodeForm(uiPlcModel, true, null);
									}
									else if("Custom" == r.Value)
									{
										uiAdjust = 1;
										// Custom mode builds the same form, and every Address that
										// follows is parsed with it.
										objFuncCodeFm = new MOD_TELVABEX_FuncCodeForm(uiPlcModel, true, null);
									}
									else
									{
										bHasError = true;
									}
									break;

								case 5://FrameLength
									uiLableExist[7, 0] = uiLableExist[7, 0]+1;
									r.Read();
									// FrameLength is accepted only when Mode AutoAdjust came
									// earlier and the value lies within the spinner's bounds.
									// Non-numeric text throws into the catch.
									if(0 == uiAdjust && 
										int.Parse(r.Value) <= ctlFrame.spinFrame.Maximum && 
										int.Parse(r.Value) >= ctlFrame.spinFrame.Minimum)
									{
										uiFlamelength = uint.Parse(r.Value);
										break;
									}
									bHasError = true;
									break;

								case 6://Setting
									// Only the opening is counted here. The item's fields are
									// filled as its child elements arrive.
									uiLableExist[8, 0] = uiLableExist[8, 0]+1;
									break;

								case 7://Address
									uiLableExist[9, 0] = uiLableExist[9, 0]+1;
									r.Read();
									// The device text is parsed by the form created at Mode. A
									// false result fails the import.
									if(objFuncCodeFm.StringToDeviceItem(r.Value))
									{
										stFuncItem.uiDevCode = objFuncCodeFm.m_stItem.uiDevCode;
										stFuncItem.uiAddress = objFuncCodeFm.m_stItem.uiAddress;
										break;
									}
									bHasError = true;
									break;

								case 8://Range
									uiLableExist[10, 0] = uiLableExist[10, 0]+1;
									r.Read();
									// A non-numeric range throws into the catch.
									stFuncItem.uiRange = uint.Parse(r.Value);
									break;

								case 9://FunctionCode
									r.Read();
									if(1 == iNextTmp)
									{
										uiLableExist[12, 0] = uiLableExist[12, 0]+1;
										// Read codes are parsed as decimal and write codes as hex.
										// Export writes both through ChangetoHexString. Read codes
										// "01".."04" read the same in either base, while the write
										// codes "0F" and "10" give 15 and 16.
										stFuncItem.uiReadFunc = uint.Parse(r.Value);
									}
									else if(2 == iNextTmp)
									{
										uiLableExist[15, 0] = uiLableExist[15, 0]+1;
										stFuncItem.uiWriteFunc = System.Convert.ToUInt32(r.Value, 16);
									}
									else 
									{
										// Outside Read and Write this is the FunctionCode
										// container that wraps Mode and the settings.
										uiLableExist[5, 0] = uiLableExist[5, 0]+1;
									}
									break;

								case 10://Boundary
									r.Read();
									// An empty Boundary element is skipped and leaves the field at
									// 0.
									if(XmlNodeType.Text != r.NodeType)
									{
										break;
									}
									if(1 == iNextTmp)
									{
										uiLableExist[13, 0] = uiLableExist[13, 0]+1;
										stFuncItem.uiReadBoundary = uint.Parse(r.Value);
									}
									else if(2 == iNextTmp)
									{
										uiLableExist[16, 0] = uiLableExist[16, 0]+1;
										stFuncItem.uiWriteBoundary = uint.Parse(r.Value);
									}	
									break;
								
								//Next read function code and boundary
								case 11://Read
									// A Read start clears all four function fields. A Setting
									// without Write therefore keeps write function and boundary at
									// 0, which CheckValidateSetting demands for 0x0081 and 0x0001.
									uiLableExist[11, 0] = uiLableExist[11, 0]+1;
									iNextTmp = 1;
									stFuncItem.uiReadFunc = 0;
									stFuncItem.uiReadBoundary = 0;
									stFuncItem.uiWriteFunc = 0;
									stFuncItem.uiWriteBoundary = 0;
									break;

								//Next write function code and boundary
								case 12://Write
									uiLableExist[14, 0] = uiLableExist[14, 0]+1;
									// From here FunctionCode and Boundary fill the write fields
									// until the Setting ends.
									iNextTmp = 2;
									break;
							}//End select
					
						}// End if

						else if(XmlNodeType.EndElement==r.NodeType)
						{
							// Case numbers here follow ImportMasterTable, not the start-tag switch
							// above.
							object objEndLabel = MasterTables.ImportMasterTable[r.Name];
							switch(objEndLabel == null ? -1 : (int)objEndLabel)
							{
								case 0://ModbusConfiguration
									uiLableExist[1, 1] = uiLableExist[1, 1]+1;
									break;

								case 1://ClearBits
									uiLableExist[2, 1] = uiLableExist[2, 1]+1;
									break;

								case 2://AddressMode
									uiLableExist[3, 1] = uiLableExist[3, 1]+1;
									break;

								case 3://DWORD
									uiLableExist[4, 1] = uiLableExist[4, 1]+1;
									break;

								case 4://FunctionCode
									// A closing FunctionCode is attributed by iNextTmp just like
									// the opening one, so each kind counts its own pair.
									if(1 == iNextTmp)
									{
										uiLableExist[12, 1] = uiLableExist[12, 1]+1;
										break;
									}
									else if(2 == iNextTmp)
									{
										uiLableExist[15, 1] = uiLableExist[15, 1]+1;
										break;
									}
									uiLableExist[5, 1] = uiLableExist[5, 1]+1;
									break;

								case 5://Mode
									uiLableExist[6, 1] = uiLableExist[6, 1]+1;
									break;

								case 6://FrameLength
									uiLableExist[7, 1] = uiLableExist[7, 1]+1;
									break;

								case 7://Address
									uiLableExist[9, 1] = uiLableExist[9, 1]+1;
									break;

								case 8://Range
									uiLableExist[10, 1] = uiLableExist[10, 1]+1;
									break;
							
								case 9://Read
									uiLableExist[11, 1] = uiLableExist[11, 1]+1;
									break;

								case 10://Boundary
									if(1 == iNextTmp)
									{
										uiLableExist[13, 1] = uiLableExist[13, 1]+1;
										break;
									}
									else if(2 == iNextTmp)
									{
										uiLableExist[16, 1] = uiLableExist[16, 1]+1;
										break;
									}
									// A Boundary closing outside Read and Write is not counted.
									break;

								case 11://Write
									uiLableExist[14, 1] = uiLableExist[14, 1]+1;
									break;

								case 12://Setting
									uiLableExist[8, 1] = uiLableExist[8, 1]+1;
									// MOD_TELVABEX_FuncItem is a struct, so Add stores a boxed copy and
									// stFuncItem can be reused for the next Setting.
									ListViewTemp.Add(stFuncItem);
									// Back at the outer level, so the container's closing
									// FunctionCode after the last Setting counts in row 5.
									iNextTmp = 0;
									break;
							}
						}

						else if(XmlNodeType.XmlDeclaration==r.NodeType)
						{
							// The declaration counts as opened and closed at once, so row 0
							// balances and must equal 1.
							uiLableExist[0, 0] = uiLableExist[0, 0]+1;
							uiLableExist[0, 1] = uiLableExist[0, 1]+1;
							// The declaration must contain encoding="utf-8" exactly, in lower case
							// with double quotes. The UTF-8 writer used on export produces this
							// form.
							if(r.Value.IndexOf("encoding=\"utf-8\"", 0) == -1)
							{
								bHasError = true;
							}
						}
					}
					//Check according to master table
					uint uiHasReadItem1 = 0;
					uint uiHasReadItem2 = 0;
					uint uiHasWriteItem = 0;
					// Counts the items of device codes 0x0080 and 0x0000, the only ones written
					// with a Write element on export.
					if(1 == uiAdjust)
					{
						uiHasReadItem1 = this.GetWriteItem(ListViewTemp, 0x0080);
						uiHasReadItem2 = this.GetWriteItem(ListViewTemp, 0x0000);
						uiHasWriteItem = uiHasReadItem1 + uiHasReadItem2;
					}
					// Every tag must close as often as it opens, and the fixed tags must occur
					// exactly once. In auto-adjust mode no Setting tags may appear and FrameLength
					// must appear once. In custom mode FrameLength must be absent, each
					// per-setting tag must occur once per Setting, and each write tag once per
					// item of device code 0x0080 or 0x0000.
					for(i=0; i<17 && !bHasError; i++)
					{
						// A tag opened more often than closed, or the reverse, fails the import
						// here.
						if(uiLableExist[i, 0] != uiLableExist[i, 1])
						{
							bHasError			= true;
						}
						else
						{
							switch(i)
							{
								case 0://Xml version
								case 1://ModbusConfiguration
								case 2://ClearBits
								case 3://AddressMode
								case 4://DWORD
								case 5://FunctionCode
								case 6://Mode
									if(uiLableExist[i, 0]!=1)
									{
										bHasError = true;
									}
									break;
								case 7://FrameLength
									if(0 == uiAdjust)
									{
										if(uiLableExist[7, 0]!=1)
										{
											bHasError = true;
										}
									}
									else
									{
										if(uiLableExist[7, 0]!=0)
										{
											bHasError = true;
										}
									}
									break;
								case 8://Setting
								case 9://Address
								case 10://Range
								case 11://Read
								case 12://Read function code
								case 13://Read boundary
									if(0 == uiAdjust)
									{
										if(uiLableExist[i, 0]!=0)
										{
											bHasError = true;
											break;
										}
									}
									else
									{
										// Each per-setting tag must occur as often as Setting end
										// tags were seen. For example, three settings need three
										// Address, three Range and three Read elements.
										if((int)uiLableExist[i, 0] != ListViewTemp.Count)
										{
											bHasError = true;
											break;
										}
									}
									break;
								case 14://Write
								case 15://Write function code
								case 16://Write boundary
									if(0 == uiAdjust)
									{
										if(uiLableExist[i, 0]!=0)
										{
											bHasError = true;
											break;
										}
									}
									else
									{
										// Write tags must match the number of items of device code
										// 0x0080 or 0x0000, so a Write under any other code fails.
										if(uiLableExist[i, 0]!=uiHasWriteItem)
										{
											bHasError = true;
											break;
										}
									}
									break;
							
								default:
									bHasError = true;
									break;
							}
						}
					}

					// With IEC syntax on, every item must be of device code 0x0080 or 0x0000.
					if(!bHasError && 1 == uiAdjust)//Have some setting rule to check
					{
						//1.Check write setting number
						if(((uiPlcModel&0x0002)!=0) && ((uiHasReadItem1+uiHasReadItem2)!=ListViewTemp.Count))
						{
							bHasError = true;
						}
						
						//2.Check setting item fields
						if(!bHasError)
						{	
							for(i=0; i<ListViewTemp.Count && !bHasError; i++)
							{
								// Each item must pass the same rules applied to stored records on
								// load.
								if(!this.CheckValidateSetting((MOD_TELVABEX_FuncItem)ListViewTemp[(int)i]))
								{
									bHasError = true;
								}
							}
						}
						
						//3.Check if exist repeat & address confilict
						if(!bHasError)
						{
							// CheckSettingItems depends on this ordering.
							ListViewTemp.Sort(StartAddressCompare);
							if(!this.CheckSettingItems(ListViewTemp))
							{
								bHasError = true;
							}
						}
					}//End Check setting item rule

					if(bHasError)
					{
						// Only the fields are rolled back. The controls are untouched, because
						// ImportUpdateDiagram runs only on success.
						uiPlcModel		= uiPlcModelOld;
						uiBitWtHR		= uiBitWtHRTmp;
						uiIECOdr		= uiIECOdrTmp;
						uiDWOdr			= uiDWOdrTmp;
						uiAdjust		= uiAdjustTmp;
						uiFlamelength	= uiFlamelengthTmp;
						// The Mode step may have pushed the imported model to the list controls,
						// so the restored one is pushed back.
						this.SetPlcModelForListView();
						ResourceManager rmTemp = new ResourceManager(string.Format("{0}.MOD_TELVABEX_String", this.GetType().Namespace), Assembly.GetExecutingAssembly());
						string strTips = rmTemp.GetString("Import_Error");
						MessageBox.Show(this, strTips, rmTemp.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						r.Close();
						return;
					}

					//Can import from import file
					uiPlcModelOld = uiPlcModel;
					// objFuncCodeFm is set by now, since the checks demand exactly one Mode.
					ImportUpdateDiagram(objFuncCodeFm, ListViewTemp);
					r.Close();
				}
			}
			catch
			{
				// Exceptions, such as an unreadable number, an Address before Mode or malformed
				// XML, get the same rollback and message as a failed check.
				uiPlcModel		= uiPlcModelOld;
				uiBitWtHR		= uiBitWtHRTmp;
				uiIECOdr		= uiIECOdrTmp;
				uiDWOdr			= uiDWOdrTmp;
				uiAdjust		= uiAdjustTmp;
				uiFlamelength	= uiFlamelengthTmp;
				this.SetPlcModelForListView();
				ResourceManager rmTemp = new ResourceManager(string.Format("{0}.MOD_TELVABEX_String", this.GetType().Namespace), Assembly.GetExecutingAssembly());
				string strTips = rmTemp.GetString("Import_Error");
				MessageBox.Show(this, strTips, rmTemp.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				try
				{
					if(r != null)
					{
						r.Close();
					}
				}
				catch{}
				System.GC.Collect();
				return;
			}
			finally
			{
				System.GC.Collect();
			}
		}

		/// <summary>
		/// Expects the list sorted so that items of one device code are adjacent and ascending by
		/// address. Within a device code each item must start after the previous one ends: 100 with
		/// range 10 ends at 109, so the next may start at 110 but not at 109. Nothing may follow an
		/// item ending at 65535. On a change of device code, the finished group must end within
		/// 65535 and total at most 65536.
		/// </summary>
		private bool CheckSettingItems(ArrayList ListView)
		{
			uint iTotalItemCountCount = 0;
			uint iCusAddrEnd = 0;
			for(int i = 0; i < ListView.Count; i++)
			{
				if(0 == i)
				{
					iCusAddrEnd = ((MOD_TELVABEX_FuncItem)ListView[i]).uiAddress 
						+ ((MOD_TELVABEX_FuncItem)ListView[i]).uiRange - 1;
					// Running total of ranges within the current device code, restarted whenever
					// the code changes.
					iTotalItemCountCount = ((MOD_TELVABEX_FuncItem)ListView[i]).uiRange;
				}
				else
				{
					if(((MOD_TELVABEX_FuncItem)ListView[i]).uiDevCode
						== ((MOD_TELVABEX_FuncItem)ListView[i-1]).uiDevCode)
					{
						if(iCusAddrEnd < 65535)
						{
							if((iCusAddrEnd + 1) > ((MOD_TELVABEX_FuncItem)ListView[i]).uiAddress)
							{
								return false;
							}
						}
						else
						{
							return false;
						}
						iCusAddrEnd = ((MOD_TELVABEX_FuncItem)ListView[i]).uiAddress 
							+ ((MOD_TELVABEX_FuncItem)ListView[i]).uiRange - 1;
						iTotalItemCountCount += ((MOD_TELVABEX_FuncItem)ListView[i]).uiRange;
					}
					else
					{
						// These limits are tested when the device code changes, against the group
						// just finished.
						if(iCusAddrEnd > 65535 || iTotalItemCountCount > 65536)
						{
							return false;
						}
						iCusAddrEnd = ((MOD_TELVABEX_FuncItem)ListView[i]).uiAddress
							+ ((MOD_TELVABEX_FuncItem)ListView[i]).uiRange - 1;
						iTotalItemCountCount = ((MOD_TELVABEX_FuncItem)ListView[i]).uiRange;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Get item of assigned devicecode
		/// </summary>
		/// <param name="ListViewTemp">Current list item</param>
		/// <param name="uiDeviceCode">User assigned item</param>
		/// <returns></returns>
		private uint GetWriteItem(ArrayList ListViewTemp, uint uiDeviceCode)
		{
			// Counts items of the given code, whatever their write fields hold.
			uint uiHasWriteItem = 0;
			for(int i = 0; i<ListViewTemp.Count; i++)
			{
				if(((MOD_TELVABEX_FuncItem)ListViewTemp[i]).uiDevCode == uiDeviceCode)
				{
					uiHasWriteItem ++;
				}
			}
			return uiHasWriteItem;
		}

		/// <summary>
		/// Moves the staged fields into the controls. The assignments raise the controls' handlers,
		/// which keep the fields in step.
		/// </summary>
		private void ImportUpdateDiagram(MOD_TELVABEX_FuncCodeForm frm, ArrayList ListViewTemp)
		{
			//1. ClearBits
			if(uiBitWtHR == 0)
			{
				rdClear.Checked		= true;
				rdNotClear.Checked	= false;
			}
			else
			{
				rdClear.Checked		= false;
				rdNotClear.Checked	= true;
			}
			//2. AddressMode
			if(uiIECOdr == 0)
			{
				chIEC61131.Checked	= false;
			}
			else if(uiIECOdr == 1)
			{
				chIEC61131.Checked	= true;
				cbAddMode.SelectedIndex	= 0;
			}
			else
			{
				chIEC61131.Checked	= true;
				cbAddMode.SelectedIndex	= 1;
			}
			//3. DWORD
			cbDWord.SelectedIndex = (int)uiDWOdr;
			//4. FunctionCode
			if(uiAdjust == 0)
			{
				// Checking rdAutoadjust can run its handler, which draws the frame list from the
				// old AdjustLen. The lines below then set the imported length and redraw.
				rdAutoadjust.Checked= true;
				rdCustom.Checked	= false;
				//5&6.Mode&FrameLength
				ctlFrame.spinFrame.Text = uiFlamelength.ToString();
				ctlFrame.spinFrame.Value = uiFlamelength;
				this.SetAutoFrameLen(true);
				this.SetFrameCfg(false, true);
			}
			else
			{
				rdAutoadjust.Checked= false;
				// Checking rdCustom unchecks rdAutoadjust, whose handler calls SetCustomCfg(false)
				// before the list is replaced below.
				rdCustom.Checked	= true;
				// The backing list is emptied and refilled with the imported items, then redrawn
				// with the form built at Mode.
				ctlCustom.listFunCode.m_ListView.Clear();
				//Custom setting items
				for(int i=0; i<ListViewTemp.Count; i++)
				{
					ctlCustom.listFunCode.AddList((MOD_TELVABEX_FuncItem)ListViewTemp[i]);
				}
				ctlCustom.listFunCode.UpdateListView(frm);
			}
		}

		#endregion

		#region Main method(Span 0)--Event linkExport_LinkClicked

		/// <summary>
		/// To file: Data exchange for all cells when export, cells saved plcmodel, bit clear or not will work.
		///	Export file need not be exceeding 20.
		/// It is not nescessary to judge NackToNack in export: Use listview instead of one item in 
		/// same cell situation, customcongtrol and framecontrol similar to the situation of Same 
		/// dynamic output of LPR(new program version).
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void linkExport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			XmlTextWriter w = null;
			try
			{
				string strProgramLime	= Application.ExecutablePath;
				ExportFileDialog.InitialDirectory	= strProgramLime;
				
				//Looking for same with DataExchange for Span 0
				this.SetPlcModel(true);
				// Same test as the tab switch. && binds tighter than ||: an IEC checkbox change
				// always refreshes the lists, but an address-base change does so only in
				// auto-adjust mode.
				if( ((uiPlcModelOld & 0x0002) != (uiPlcModel & 0x0002))  ||
					((uiPlcModelOld & 0x0010) != (uiPlcModel & 0x0010)) && (uiAdjust == 0))
				{
					this.SetListView(false, true);
					if(uiPlcModel == uiPlcModelOld)
					{
						DDX_PlcModel(true, string.Format("[node],{0}", "model"), uiPlcModel.ToString());
						this.SetPlcModel(false);
						// When the branch leaves the model equal to the baseline, the click ends
						// here and no file dialog opens.
						return;
					}
					else
					{
						uiPlcModelOld = uiPlcModel;
					}
				}
				else if((uiPlcModelOld & 0x0010) != (uiPlcModel & 0x0010) && (uiAdjust == 1))
				{
					//Update list view
					this.SetPlcModelForListView();
					MOD_TELVABEX_FuncCodeForm frmFunCodeFm = new MOD_TELVABEX_FuncCodeForm(uiPlcModel, true, null);
					ctlCustom.listFunCode.UpdateListView(frmFunCodeFm);
					uiPlcModelOld = uiPlcModel;
				}

				// Cancelling the dialog writes nothing.
				if(ExportFileDialog.ShowDialog() == DialogResult.OK)
				{
					int iTempIndex	= 0;
					string strValue	= null;

					// A UTF-8 writer puts encoding="utf-8" in the declaration, which the import
					// requires.
					w				= new XmlTextWriter(this.ExportFileDialog.FileName, System.Text.Encoding.GetEncoding("utf-8"));
					// The output is indented four spaces per level.
					w.Formatting	= Formatting.Indented;
					w.Indentation	= 4;

					w.WriteStartDocument();
					w.WriteStartElement("ModbusConfiguration");
					// The version attribute is written, but the import does not read attributes.
					w.WriteAttributeString("version", "1");
			
					//ClearBits
					if(uiBitWtHR == 0)
					{
						strValue	= "OFF";
					}
					else
					{
						strValue	= "ON";
					}
					// The ClearBits, AddressMode and DWORD texts come from the fields, which
					// SetPlcModel and the handlers keep in step. The import maps each text back to
					// the same bits.
					w.WriteElementString("ClearBits", strValue);
			
					//AddressMode
					if(uiIECOdr == 0)
					{
						strValue	= "ModiconSyntax";
					}
					else
					{
						if(uiIECOdr==1)
						{
							strValue	= "IEC61131Syntax_0";
						}
						else
						{
							strValue	= "IEC61131Syntax_1";
						}
					}
					w.WriteElementString("AddressMode", strValue);

					//DWORD
					if(uiDWOdr == 0)
					{
						strValue	= "L/H";
					}
					else
					{
						strValue	= "H/L";
					}
					w.WriteElementString("DWORD", strValue);

					//FunctionCode
					w.WriteStartElement("FunctionCode");

					//Mode
					if(this.uiAdjust == 0)
					{
						strValue	= "AutoAdjust";
						// Mode is written before FrameLength or any Setting, because the import
						// creates its parsing form when it reads Mode.
						w.WriteElementString("Mode", strValue);

						//FrameLength
						strValue	= this.ctlFrame.spinFrame.Value.ToString();
						w.WriteElementString("FrameLength", strValue);
					}
					else
					{
						strValue	= "Custom";
						w.WriteElementString("Mode", strValue);
						// Items come from the backing list, not from the displayed rows.
						uint uiCustomItemCount = (uint)ctlCustom.listFunCode.m_ListView.Count;
						for(iTempIndex=0; iTempIndex<uiCustomItemCount; iTempIndex++)
						{
							WriteCustomInfor(ref w, iTempIndex);
						}
					}

					// This first closes FunctionCode, then ModbusConfiguration.
					w.WriteEndElement();
					w.WriteEndElement();
					w.WriteEndDocument();
					w.Flush();
					w.Close();
				}
			}
			catch
			{
				ResourceManager rmTemp = new ResourceManager(string.Format("{0}.MOD_TELVABEX_String", this.GetType().Namespace), Assembly.GetExecutingAssembly());
				string strTips = rmTemp.GetString("Export_Error");
				MessageBox.Show(this, strTips, rmTemp.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				try
				{
					if(w != null)
					{
						w.Close();
					}
				}
				catch{}
				return;
			}
			finally
			{
				System.GC.Collect();
			}
		}

		#region method WriteCustomInfor

		private void WriteCustomInfor(ref XmlTextWriter w, int iCusItem)
		{
			// The form is built with the current model, so DeviceItemtoString writes the device
			// text in the syntax now selected. The import parses that text back with
			// StringToDeviceItem.
			MOD_TELVABEX_FuncCodeForm objFmTmp = new MOD_TELVABEX_FuncCodeForm(uiPlcModel, true, null);
			// Address holds the item's device code and Range its start address. An item that
			// DeviceItemtoString turns into "" is left out of the file.
			uint Address		= ((MOD_TELVABEX_FuncItem)ctlCustom.listFunCode.m_ListView[iCusItem]).uiDevCode;
			uint Range			= ((MOD_TELVABEX_FuncItem)ctlCustom.listFunCode.m_ListView[iCusItem]).uiAddress;
			//Address
			string strAddress	= objFmTmp.DeviceItemtoString(Address, Range);
			if("" == strAddress)
			{
				return;
			}
			//Range
			string strRange		= ((MOD_TELVABEX_FuncItem)ctlCustom.listFunCode.m_ListView[iCusItem]).uiRange.ToString();
			//ReadFunctionCode
			string strReadFunCode = ctlCustom.listFunCode.ChangetoHexString(((MOD_TELVABEX_FuncItem)ctlCustom.listFunCode.m_ListView[iCusItem]).uiReadFunc);
			//ReadFunctionCodeChange
			string strReadFunChange = ((MOD_TELVABEX_FuncItem)ctlCustom.listFunCode.m_ListView[iCusItem]).uiReadBoundary.ToString();
			//WriteFunctionCode
			string strWriteFunCode = ctlCustom.listFunCode.ChangetoHexString(((MOD_TELVABEX_FuncItem)ctlCustom.listFunCode.m_ListView[iCusItem]).uiWriteFunc);
			//WriteFunctionCodeChange
			string strWriteFunChange= ((MOD_TELVABEX_FuncItem)ctlCustom.listFunCode.m_ListView[iCusItem]).uiWriteBoundary.ToString();

			//Write to Memory
			w.WriteStartElement("Setting");
			// The element order is Address, Range, Read, then the optional Write, matching the
			// counts the import checks.
			w.WriteElementString("Address", strAddress);
			w.WriteElementString("Range", strRange);
			w.WriteStartElement("Read");
			w.WriteElementString("FunctionCode", strReadFunCode);
			w.WriteElementString("Boundary", strReadFunChange);
			w.WriteEndElement();

			// A Write element is written only for 0x0000 and 0x0080, matching the counts the
			// import checks.
			switch(Address)
			{
				case 0x0000:
				case 0x0080:
					w.WriteStartElement("Write");
					w.WriteElementString("FunctionCode", strWriteFunCode);
					w.WriteElementString("Boundary", strWriteFunChange);
					w.WriteEndElement();
					break;
			}
	
			w.WriteEndElement();
		}
		#endregion

		#endregion

		#region Main method(Span 0)--Event rdClear_CheckedChanged
		private void rdClear_CheckedChanged(object sender, System.EventArgs e)
		{
			// This handler is raised on both check and uncheck. Unchecked means rdNotClear holds
			// the choice.
			if(rdClear.Checked)
			{
				uiBitWtHR = 0;
			}
			else
			{
				uiBitWtHR = 1;
			}
		}
		#endregion

		#region Main method(Span 0)--Event cbDWord_SelectedIndexChanged
		private void cbDWord_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index is used directly, with 0 for low word first and 1 for high word first.
			uiDWOdr = (uint)cbDWord.SelectedIndex;
		}
		#endregion

		#region Main method(Span 0)--Event bnDefault_Click
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			// m_bDefault stops SetIecSyntax from updating m_bSyntax while defaults load.
			m_bDefault = true;
			this.SetDefaultValue(true);
			// The flag is reset after SetDefaultValue, so later loads record the syntax again.
			m_bDefault = false;
		}
		#endregion

		#region Main method(Span 0)--Event cbAddMode_SelectedIndexChanged
		private void cbAddMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 gives IECOdr 1 and index 1 gives IECOdr 2.
			uiIECOdr				= (uint)(cbAddMode.SelectedIndex + 1);
		}
		#endregion

		#region Main method(Span 0)--Event udSlaveAddr_ValueChanged

		/// <summary>
		/// Valid addresses are 1..247 and 255, and the spinner skips 248..254. Text still shows the
		/// previous value while ValueChanged runs, so comparing it with Value gives the direction:
		/// a step up from 247 lands on 255, and a step down from 255 lands on 247.
		/// </summary>
		private void udSlaveAddr_ValueChanged(object sender, System.EventArgs e)
		{
			uint nTmpSlaveAddr	= uint.Parse(udSlaveAddr.Text);
			//Judge the slave address spinner whether be no action when press at near 255.
			if(247 <= nTmpSlaveAddr && 
				255 > nTmpSlaveAddr && 
				nTmpSlaveAddr < udSlaveAddr.Value)
			{
				udSlaveAddr.Value	= 255;
				return;
			}
			//Judge the slave address spinner whether be no action when press at near 247.
			else if(247 < nTmpSlaveAddr && 
				255 >= nTmpSlaveAddr && 
				nTmpSlaveAddr > udSlaveAddr.Value)
			{
				udSlaveAddr.Value	= 247;
				return;
			}
		}
		#endregion

		#region Main method(Span 0)--EventLeaveSpin
		// NumericUpDown is used when judgeing error to seem as TextBox, because any invalid 
		// data caused by TextBoxEx shown MaxVal&MinVal data when showing rang error.
		public override bool EventLeaveSpin(object sender)
		{
			// Only the slave address spinner with a stored value is checked here.
			if(sender != udSlaveAddr || m_Event[sender] == null) 
			{
				// Other spinners, and this one while no value is stored, use the base check.
				return base.EventLeaveSpin(sender);
			}

			bool	flgRangeError	= false;
			Control ctrl			= sender as Control;
			try
			{
				// Text that is not a number counts as a range error. For example, 0 and 250 fail,
				// while 1, 247 and 255 pass.
				decimal	tmpValue	= decimal.Parse(ctrl.Text);

                //Special process in Slave address
				//Compare according to the two throw points
				if(tmpValue < SLAVE_SPIN_RANGE_MIN || tmpValue > SLAVE_SPIN_RANGE_MAX)
				{
					//Compare according to the except data
					if(SLAVE_SPIN_RANGE_EXCEPT != tmpValue)
					{
						flgRangeError	= true;
					}
				}
			}
			catch
			{
				flgRangeError		= true;
			}

			if(flgRangeError)
			{
				try
				{
					//Process Range Error
					string rangeString	= string.Format(GetRangeFormat(), 
						SLAVE_SPIN_RANGE_MIN.ToString(), SLAVE_SPIN_RANGE_MAX.ToString()) + ", " + SLAVE_SPIN_RANGE_EXCEPT.ToString();
					// The message is the base range format filled with 1 and 247, followed by ",
					// 255".
					this.ShowRangeError(rangeString);
				}
				catch{}
				finally
				{
					// Restores the last accepted value kept in m_Event.
					this.DDX_Text(false, ctrl, m_Event[sender].ToString());
				}
			}

			if(flgRangeError)
			{
				// false reports the rejected value to the caller.
				return false;
			}
			else
			{
                return true;
			}
		}
		#endregion

		#endregion
        /// <summary>
        /// Slave addresses accepted: 1..247, plus the single value 255.
        /// </summary>
        private static readonly decimal SLAVE_SPIN_RANGE_MIN = new decimal(1);
        private static readonly decimal SLAVE_SPIN_RANGE_MAX = new decimal(247);
        /// <summary>
        /// SetSlaveAddress and udSlaveAddr_ValueChanged use 1, 247 and 255 as literals, so a change
        /// here must be made there too.
        /// </summary>
        private static readonly decimal SLAVE_SPIN_RANGE_EXCEPT = new decimal(255);  
	}
}
