/*
 * Builds a driver dialog panel where the user gives a gateway address in one of two ways. In
 * direct mode they pick a device prefix from a combo, set a CPU or station number, and type the
 * address in a box or on an on-screen keypad. In variable mode they pick a variable from a tree
 * built from the model's variable file. Setting Group fills the prefix combo and the code table
 * m_Tbl, loads the variable file, builds the worksheet list and the tree, and picks the mode from
 * the stored "dev,address". UpdateData runs DoDataExchange, which either builds an address from
 * the controls and saves it, or splits the stored address back into the controls; variable mode is
 * handed to DoDataExchangeVariable. Each address is checked by parsing it into a device item
 * through m_api and formatting it back, and an unreadable stored address is replaced by the
 * model's default address before the exchange runs again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BradeVel.BaseClasses.EditDriver.Interface;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.PRIVATO
{
	/// <summary>
	/// dialog内にあるコントロールの制御用 クラス
	/// </summary>
	/// <remarks>
	/// 本クラスで提供されているのはデバイス関連のコントロール表示であり、通信関連のコントロール表示はドライバで実行します。
	/// </remarks>	
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		/// <summary>
		/// Used with 0 to sound the default system beep whenever an input is refused, together with
		/// moving focus to the offending control.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern int MessageBeep(uint n);
		/// <summary>
		/// Owns the tooltip component, so Dispose releases it together with the container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button BtnEnt;
		private System.Windows.Forms.Button Btn0;
		private System.Windows.Forms.Button Btn3;
		private System.Windows.Forms.Button Btn2;
		private System.Windows.Forms.Button Btn1;
		private System.Windows.Forms.Button Btn6;
		private System.Windows.Forms.Button Btn5;
		private System.Windows.Forms.Button Btn4;
		private System.Windows.Forms.Button Btn9;
		private System.Windows.Forms.Button Btn8;
		private System.Windows.Forms.Button Btn7;
		private System.Windows.Forms.Button BtnClr;
		private System.Windows.Forms.TextBox EditAddress;
		private System.Windows.Forms.ComboBox ComboDeviceType;
		private System.Windows.Forms.Button BtnBack;
		private System.Windows.Forms.Label lbCPUNo;
		private System.Windows.Forms.NumericUpDown udCPUNo;
		private System.Windows.Forms.Label lbSXNo;
		private System.Windows.Forms.Button BtnDot;
		/// <summary>
		/// Keys are the device codes 128 to 132 as int; values are the prefix texts shown in
		/// ComboDeviceType. ControlInitialize fills it per group, and while it is empty a
		/// direct-mode exchange returns uint.MaxValue.
		/// </summary>
		public Hashtable m_Tbl; 
		private System.Windows.Forms.RadioButton rdDirectAddress;
		private System.Windows.Forms.Label lbAddressMode;
		private System.Windows.Forms.RadioButton rdVariable;
		private System.Windows.Forms.TreeView tvEntryList;
		private System.Windows.Forms.TextBox tbVarName;
		private System.Windows.Forms.ComboBox cbWorksheet;
		private System.Windows.Forms.ToolTip ttVarInformation;
		/// <summary>
		/// Maps the device code of each variable-file entry to that entry's index in the entry
		/// list; while it is empty, DoDataExchangeVariable fails at once.
		/// </summary>
		public Hashtable m_TblVAREntryIndex; 
		/// <summary>
		/// Maps dotted full names of leaf tree nodes to their TreeNode. DrawTree clears and
		/// rebuilds it; the show path and tbVarName_TextChanged look names up in it.
		/// </summary>
		public Hashtable m_TblVARFullNames; 
		/// <summary>
		/// Holds the tooltip text of each tree node, keyed by the node itself, read by
		/// tvEntryList_MouseMove.
		/// </summary>
		public Hashtable m_TblToolTips; 
		/// <summary>
		/// Holds worksheets, variable entries and data types once ControlInitializeVariable has
		/// loaded them; the tree, the nest-level test and the bit combo all index its lists.
		/// </summary>
		public VARFile m_VARFile; 
		private EXTFile m_EXTFile; 
		public System.Windows.Forms.ComboBox cbVariableBit;
		private System.Windows.Forms.Button btEntVar;
		private System.Resources.ResourceManager m_LocalrmString;

		/// <summary>
		/// Until Group is set, m_Tbl and the variable tables stay empty, so an exchange run before
		/// then returns uint.MaxValue.
		/// </summary>
		public DeviceControl(string strDevType) : base() 
		{
			InitializeComponent();

			this.m_Tbl = new System.Collections.Hashtable();
			// Puts the caret at the end of whatever text the resources gave the address box.
			EditAddress.Select(EditAddress.Text.Length,0);
			EditAddress.Focus();
			this.m_TblVAREntryIndex = new Hashtable();
			this.m_TblVARFullNames = new Hashtable();
			this.m_TblToolTips = new Hashtable();
			this.m_EXTFile = new EXTFile();
			this.m_VARFile = new VARFile();
			
			// 文字列リソース取得用のリソースマネージャ生成
			string strns = this.GetType().Namespace + ".String";
			m_LocalrmString = new System.Resources.ResourceManager( strns, System.Reflection.Assembly.GetExecutingAssembly() );

		}

		/// <summary>
		/// Disposes the designer container, which holds the tooltip, before the base class cleans
		/// up its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// dialog内にあるコントロールの値を取得・設定 する関数
		/// </summary>
		/// <remarks>
		/// バックグラウンドで、上記の処理を行います（SetControlText(),GetControlText()無し）
		/// </remarks>
		/// <param name="bSave">
		/// 取得方向(指定なし)
		/// </param>
		/// <returns>
		/// 処理が成功した場合に　I_SUCCESS を返します。<br></br>
		/// これ以外の値の場合、処理は失敗です。
		/// </returns>
		public override uint UpdateData(bool bSave) 
		{
			// m_api is inherited and read on every exchange; without it no control is touched and
			// the call fails.
			if(m_api == null)
			{
				// ドライババージョンが古い
				return uint.MaxValue;
			}

			uint retVal = 0;
			// DoDataExchange returns 0 on success; any other value counts as failure here and in
			// BtnEnt_Click.
			retVal = this.DoDataExchange( bSave );
			if( retVal != (uint)0 )
			{
				// Only a failed save on a visible control selects the address text and beeps; a
				// failed show, or a save while hidden, just returns the error code.
				if( (bSave == true) && (this.Visible == true) )
				{
					// 入力エラー対策
					EditAddress.SelectAll();
					EditAddress.Focus();
					MessageBeep( 0x00000000 );
				}
			}
			return retVal;
		}

		/// <summary>
		/// Every layout, text and visibility property is read from the resources of the
		/// DeviceControl type; only the CPU spin box's maximum of 238 and the drop-down styles are
		/// fixed in code. btEntVar is wired to the same BtnEnt_Click handler as BtnEnt. Only
		/// rdVariable gets a CheckedChanged handler, which still runs on every mode switch because
		/// the two radio buttons uncheck each other.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
			this.BtnDot = new System.Windows.Forms.Button();
			this.BtnEnt = new System.Windows.Forms.Button();
			this.Btn0 = new System.Windows.Forms.Button();
			this.Btn3 = new System.Windows.Forms.Button();
			this.Btn2 = new System.Windows.Forms.Button();
			this.Btn1 = new System.Windows.Forms.Button();
			this.Btn6 = new System.Windows.Forms.Button();
			this.Btn5 = new System.Windows.Forms.Button();
			this.Btn4 = new System.Windows.Forms.Button();
			this.Btn9 = new System.Windows.Forms.Button();
			this.Btn8 = new System.Windows.Forms.Button();
			this.Btn7 = new System.Windows.Forms.Button();
			this.BtnClr = new System.Windows.Forms.Button();
			this.EditAddress = new System.Windows.Forms.TextBox();
			this.ComboDeviceType = new System.Windows.Forms.ComboBox();
			this.BtnBack = new System.Windows.Forms.Button();
			this.lbCPUNo = new System.Windows.Forms.Label();
			this.udCPUNo = new System.Windows.Forms.NumericUpDown();
			this.lbSXNo = new System.Windows.Forms.Label();
			this.rdDirectAddress = new System.Windows.Forms.RadioButton();
			this.lbAddressMode = new System.Windows.Forms.Label();
			this.rdVariable = new System.Windows.Forms.RadioButton();
			this.tvEntryList = new System.Windows.Forms.TreeView();
			this.tbVarName = new System.Windows.Forms.TextBox();
			this.cbWorksheet = new System.Windows.Forms.ComboBox();
			this.ttVarInformation = new System.Windows.Forms.ToolTip(this.components);
			this.cbVariableBit = new System.Windows.Forms.ComboBox();
			this.btEntVar = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.udCPUNo)).BeginInit();
			this.SuspendLayout();
			// 
			// BtnDot
			// 
			this.BtnDot.AccessibleDescription = ((string)(resources.GetObject("BtnDot.AccessibleDescription")));
			this.BtnDot.AccessibleName = ((string)(resources.GetObject("BtnDot.AccessibleName")));
			this.BtnDot.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnDot.Anchor")));
			this.BtnDot.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnDot.BackgroundImage")));
			this.BtnDot.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnDot.Dock")));
			this.BtnDot.Enabled = ((bool)(resources.GetObject("BtnDot.Enabled")));
			this.BtnDot.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnDot.FlatStyle")));
			this.BtnDot.Font = ((System.Drawing.Font)(resources.GetObject("BtnDot.Font")));
			this.BtnDot.Image = ((System.Drawing.Image)(resources.GetObject("BtnDot.Image")));
			this.BtnDot.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnDot.ImageAlign")));
			this.BtnDot.ImageIndex = ((int)(resources.GetObject("BtnDot.ImageIndex")));
			this.BtnDot.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnDot.ImeMode")));
			this.BtnDot.Location = ((System.Drawing.Point)(resources.GetObject("BtnDot.Location")));
			this.BtnDot.Name = "BtnDot";
			this.BtnDot.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnDot.RightToLeft")));
			this.BtnDot.Size = ((System.Drawing.Size)(resources.GetObject("BtnDot.Size")));
			this.BtnDot.TabIndex = ((int)(resources.GetObject("BtnDot.TabIndex")));
			this.BtnDot.Text = resources.GetString("BtnDot.Text");
			this.BtnDot.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnDot.TextAlign")));
			this.ttVarInformation.SetToolTip(this.BtnDot, resources.GetString("BtnDot.ToolTip"));
			this.BtnDot.Visible = ((bool)(resources.GetObject("BtnDot.Visible")));
			this.BtnDot.Click += new System.EventHandler(this.BtnDot_Click);
			// 
			// BtnEnt
			// 
			this.BtnEnt.AccessibleDescription = ((string)(resources.GetObject("BtnEnt.AccessibleDescription")));
			this.BtnEnt.AccessibleName = ((string)(resources.GetObject("BtnEnt.AccessibleName")));
			this.BtnEnt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnEnt.Anchor")));
			this.BtnEnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnEnt.BackgroundImage")));
			this.BtnEnt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnEnt.Dock")));
			this.BtnEnt.Enabled = ((bool)(resources.GetObject("BtnEnt.Enabled")));
			this.BtnEnt.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnEnt.FlatStyle")));
			this.BtnEnt.Font = ((System.Drawing.Font)(resources.GetObject("BtnEnt.Font")));
			this.BtnEnt.Image = ((System.Drawing.Image)(resources.GetObject("BtnEnt.Image")));
			this.BtnEnt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnEnt.ImageAlign")));
			this.BtnEnt.ImageIndex = ((int)(resources.GetObject("BtnEnt.ImageIndex")));
			this.BtnEnt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnEnt.ImeMode")));
			this.BtnEnt.Location = ((System.Drawing.Point)(resources.GetObject("BtnEnt.Location")));
			this.BtnEnt.Name = "BtnEnt";
			this.BtnEnt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnEnt.RightToLeft")));
			this.BtnEnt.Size = ((System.Drawing.Size)(resources.GetObject("BtnEnt.Size")));
			this.BtnEnt.TabIndex = ((int)(resources.GetObject("BtnEnt.TabIndex")));
			this.BtnEnt.Text = resources.GetString("BtnEnt.Text");
			this.BtnEnt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnEnt.TextAlign")));
			this.ttVarInformation.SetToolTip(this.BtnEnt, resources.GetString("BtnEnt.ToolTip"));
			this.BtnEnt.Visible = ((bool)(resources.GetObject("BtnEnt.Visible")));
			this.BtnEnt.Click += new System.EventHandler(this.BtnEnt_Click);
			// 
			// Btn0
			// 
			this.Btn0.AccessibleDescription = ((string)(resources.GetObject("Btn0.AccessibleDescription")));
			this.Btn0.AccessibleName = ((string)(resources.GetObject("Btn0.AccessibleName")));
			this.Btn0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn0.Anchor")));
			this.Btn0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn0.BackgroundImage")));
			this.Btn0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn0.Dock")));
			this.Btn0.Enabled = ((bool)(resources.GetObject("Btn0.Enabled")));
			this.Btn0.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn0.FlatStyle")));
			this.Btn0.Font = ((System.Drawing.Font)(resources.GetObject("Btn0.Font")));
			this.Btn0.Image = ((System.Drawing.Image)(resources.GetObject("Btn0.Image")));
			this.Btn0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn0.ImageAlign")));
			this.Btn0.ImageIndex = ((int)(resources.GetObject("Btn0.ImageIndex")));
			this.Btn0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn0.ImeMode")));
			this.Btn0.Location = ((System.Drawing.Point)(resources.GetObject("Btn0.Location")));
			this.Btn0.Name = "Btn0";
			this.Btn0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn0.RightToLeft")));
			this.Btn0.Size = ((System.Drawing.Size)(resources.GetObject("Btn0.Size")));
			this.Btn0.TabIndex = ((int)(resources.GetObject("Btn0.TabIndex")));
			this.Btn0.Text = resources.GetString("Btn0.Text");
			this.Btn0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn0.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn0, resources.GetString("Btn0.ToolTip"));
			this.Btn0.Visible = ((bool)(resources.GetObject("Btn0.Visible")));
			this.Btn0.Click += new System.EventHandler(this.Btn0_Click);
			// 
			// Btn3
			// 
			this.Btn3.AccessibleDescription = ((string)(resources.GetObject("Btn3.AccessibleDescription")));
			this.Btn3.AccessibleName = ((string)(resources.GetObject("Btn3.AccessibleName")));
			this.Btn3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn3.Anchor")));
			this.Btn3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn3.BackgroundImage")));
			this.Btn3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn3.Dock")));
			this.Btn3.Enabled = ((bool)(resources.GetObject("Btn3.Enabled")));
			this.Btn3.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn3.FlatStyle")));
			this.Btn3.Font = ((System.Drawing.Font)(resources.GetObject("Btn3.Font")));
			this.Btn3.Image = ((System.Drawing.Image)(resources.GetObject("Btn3.Image")));
			this.Btn3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn3.ImageAlign")));
			this.Btn3.ImageIndex = ((int)(resources.GetObject("Btn3.ImageIndex")));
			this.Btn3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn3.ImeMode")));
			this.Btn3.Location = ((System.Drawing.Point)(resources.GetObject("Btn3.Location")));
			this.Btn3.Name = "Btn3";
			this.Btn3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn3.RightToLeft")));
			this.Btn3.Size = ((System.Drawing.Size)(resources.GetObject("Btn3.Size")));
			this.Btn3.TabIndex = ((int)(resources.GetObject("Btn3.TabIndex")));
			this.Btn3.Text = resources.GetString("Btn3.Text");
			this.Btn3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn3.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn3, resources.GetString("Btn3.ToolTip"));
			this.Btn3.Visible = ((bool)(resources.GetObject("Btn3.Visible")));
			this.Btn3.Click += new System.EventHandler(this.Btn3_Click);
			// 
			// Btn2
			// 
			this.Btn2.AccessibleDescription = ((string)(resources.GetObject("Btn2.AccessibleDescription")));
			this.Btn2.AccessibleName = ((string)(resources.GetObject("Btn2.AccessibleName")));
			this.Btn2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn2.Anchor")));
			this.Btn2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn2.BackgroundImage")));
			this.Btn2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn2.Dock")));
			this.Btn2.Enabled = ((bool)(resources.GetObject("Btn2.Enabled")));
			this.Btn2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn2.FlatStyle")));
			this.Btn2.Font = ((System.Drawing.Font)(resources.GetObject("Btn2.Font")));
			this.Btn2.Image = ((System.Drawing.Image)(resources.GetObject("Btn2.Image")));
			this.Btn2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn2.ImageAlign")));
			this.Btn2.ImageIndex = ((int)(resources.GetObject("Btn2.ImageIndex")));
			this.Btn2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn2.ImeMode")));
			this.Btn2.Location = ((System.Drawing.Point)(resources.GetObject("Btn2.Location")));
			this.Btn2.Name = "Btn2";
			this.Btn2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn2.RightToLeft")));
			this.Btn2.Size = ((System.Drawing.Size)(resources.GetObject("Btn2.Size")));
			this.Btn2.TabIndex = ((int)(resources.GetObject("Btn2.TabIndex")));
			this.Btn2.Text = resources.GetString("Btn2.Text");
			this.Btn2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn2.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn2, resources.GetString("Btn2.ToolTip"));
			this.Btn2.Visible = ((bool)(resources.GetObject("Btn2.Visible")));
			this.Btn2.Click += new System.EventHandler(this.Btn2_Click);
			// 
			// Btn1
			// 
			this.Btn1.AccessibleDescription = ((string)(resources.GetObject("Btn1.AccessibleDescription")));
			this.Btn1.AccessibleName = ((string)(resources.GetObject("Btn1.AccessibleName")));
			this.Btn1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn1.Anchor")));
			this.Btn1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn1.BackgroundImage")));
			this.Btn1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn1.Dock")));
			this.Btn1.Enabled = ((bool)(resources.GetObject("Btn1.Enabled")));
			this.Btn1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn1.FlatStyle")));
			this.Btn1.Font = ((System.Drawing.Font)(resources.GetObject("Btn1.Font")));
			this.Btn1.Image = ((System.Drawing.Image)(resources.GetObject("Btn1.Image")));
			this.Btn1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn1.ImageAlign")));
			this.Btn1.ImageIndex = ((int)(resources.GetObject("Btn1.ImageIndex")));
			this.Btn1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn1.ImeMode")));
			this.Btn1.Location = ((System.Drawing.Point)(resources.GetObject("Btn1.Location")));
			this.Btn1.Name = "Btn1";
			this.Btn1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn1.RightToLeft")));
			this.Btn1.Size = ((System.Drawing.Size)(resources.GetObject("Btn1.Size")));
			this.Btn1.TabIndex = ((int)(resources.GetObject("Btn1.TabIndex")));
			this.Btn1.Text = resources.GetString("Btn1.Text");
			this.Btn1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn1.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn1, resources.GetString("Btn1.ToolTip"));
			this.Btn1.Visible = ((bool)(resources.GetObject("Btn1.Visible")));
			this.Btn1.Click += new System.EventHandler(this.Btn1_Click);
			// 
			// Btn6
			// 
			this.Btn6.AccessibleDescription = ((string)(resources.GetObject("Btn6.AccessibleDescription")));
			this.Btn6.AccessibleName = ((string)(resources.GetObject("Btn6.AccessibleName")));
			this.Btn6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn6.Anchor")));
			this.Btn6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn6.BackgroundImage")));
			this.Btn6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn6.Dock")));
			this.Btn6.Enabled = ((bool)(resources.GetObject("Btn6.Enabled")));
			this.Btn6.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn6.FlatStyle")));
			this.Btn6.Font = ((System.Drawing.Font)(resources.GetObject("Btn6.Font")));
			this.Btn6.Image = ((System.Drawing.Image)(resources.GetObject("Btn6.Image")));
			this.Btn6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn6.ImageAlign")));
			this.Btn6.ImageIndex = ((int)(resources.GetObject("Btn6.ImageIndex")));
			this.Btn6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn6.ImeMode")));
			this.Btn6.Location = ((System.Drawing.Point)(resources.GetObject("Btn6.Location")));
			this.Btn6.Name = "Btn6";
			this.Btn6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn6.RightToLeft")));
			this.Btn6.Size = ((System.Drawing.Size)(resources.GetObject("Btn6.Size")));
			this.Btn6.TabIndex = ((int)(resources.GetObject("Btn6.TabIndex")));
			this.Btn6.Text = resources.GetString("Btn6.Text");
			this.Btn6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn6.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn6, resources.GetString("Btn6.ToolTip"));
			this.Btn6.Visible = ((bool)(resources.GetObject("Btn6.Visible")));
			this.Btn6.Click += new System.EventHandler(this.Btn6_Click);
			// 
			// Btn5
			// 
			this.Btn5.AccessibleDescription = ((string)(resources.GetObject("Btn5.AccessibleDescription")));
			this.Btn5.AccessibleName = ((string)(resources.GetObject("Btn5.AccessibleName")));
			this.Btn5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn5.Anchor")));
			this.Btn5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn5.BackgroundImage")));
			this.Btn5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn5.Dock")));
			this.Btn5.Enabled = ((bool)(resources.GetObject("Btn5.Enabled")));
			this.Btn5.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn5.FlatStyle")));
			this.Btn5.Font = ((System.Drawing.Font)(resources.GetObject("Btn5.Font")));
			this.Btn5.Image = ((System.Drawing.Image)(resources.GetObject("Btn5.Image")));
			this.Btn5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn5.ImageAlign")));
			this.Btn5.ImageIndex = ((int)(resources.GetObject("Btn5.ImageIndex")));
			this.Btn5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn5.ImeMode")));
			this.Btn5.Location = ((System.Drawing.Point)(resources.GetObject("Btn5.Location")));
			this.Btn5.Name = "Btn5";
			this.Btn5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn5.RightToLeft")));
			this.Btn5.Size = ((System.Drawing.Size)(resources.GetObject("Btn5.Size")));
			this.Btn5.TabIndex = ((int)(resources.GetObject("Btn5.TabIndex")));
			this.Btn5.Text = resources.GetString("Btn5.Text");
			this.Btn5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn5.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn5, resources.GetString("Btn5.ToolTip"));
			this.Btn5.Visible = ((bool)(resources.GetObject("Btn5.Visible")));
			this.Btn5.Click += new System.EventHandler(this.Btn5_Click);
			// 
			// Btn4
			// 
			this.Btn4.AccessibleDescription = ((string)(resources.GetObject("Btn4.AccessibleDescription")));
			this.Btn4.AccessibleName = ((string)(resources.GetObject("Btn4.AccessibleName")));
			this.Btn4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn4.Anchor")));
			this.Btn4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn4.BackgroundImage")));
			this.Btn4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn4.Dock")));
			this.Btn4.Enabled = ((bool)(resources.GetObject("Btn4.Enabled")));
			this.Btn4.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn4.FlatStyle")));
			this.Btn4.Font = ((System.Drawing.Font)(resources.GetObject("Btn4.Font")));
			this.Btn4.Image = ((System.Drawing.Image)(resources.GetObject("Btn4.Image")));
			this.Btn4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn4.ImageAlign")));
			this.Btn4.ImageIndex = ((int)(resources.GetObject("Btn4.ImageIndex")));
			this.Btn4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn4.ImeMode")));
			this.Btn4.Location = ((System.Drawing.Point)(resources.GetObject("Btn4.Location")));
			this.Btn4.Name = "Btn4";
			this.Btn4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn4.RightToLeft")));
			this.Btn4.Size = ((System.Drawing.Size)(resources.GetObject("Btn4.Size")));
			this.Btn4.TabIndex = ((int)(resources.GetObject("Btn4.TabIndex")));
			this.Btn4.Text = resources.GetString("Btn4.Text");
			this.Btn4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn4.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn4, resources.GetString("Btn4.ToolTip"));
			this.Btn4.Visible = ((bool)(resources.GetObject("Btn4.Visible")));
			this.Btn4.Click += new System.EventHandler(this.Btn4_Click);
			// 
			// Btn9
			// 
			this.Btn9.AccessibleDescription = ((string)(resources.GetObject("Btn9.AccessibleDescription")));
			this.Btn9.AccessibleName = ((string)(resources.GetObject("Btn9.AccessibleName")));
			this.Btn9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn9.Anchor")));
			this.Btn9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn9.BackgroundImage")));
			this.Btn9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn9.Dock")));
			this.Btn9.Enabled = ((bool)(resources.GetObject("Btn9.Enabled")));
			this.Btn9.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn9.FlatStyle")));
			this.Btn9.Font = ((System.Drawing.Font)(resources.GetObject("Btn9.Font")));
			this.Btn9.Image = ((System.Drawing.Image)(resources.GetObject("Btn9.Image")));
			this.Btn9.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn9.ImageAlign")));
			this.Btn9.ImageIndex = ((int)(resources.GetObject("Btn9.ImageIndex")));
			this.Btn9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn9.ImeMode")));
			this.Btn9.Location = ((System.Drawing.Point)(resources.GetObject("Btn9.Location")));
			this.Btn9.Name = "Btn9";
			this.Btn9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn9.RightToLeft")));
			this.Btn9.Size = ((System.Drawing.Size)(resources.GetObject("Btn9.Size")));
			this.Btn9.TabIndex = ((int)(resources.GetObject("Btn9.TabIndex")));
			this.Btn9.Text = resources.GetString("Btn9.Text");
			this.Btn9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn9.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn9, resources.GetString("Btn9.ToolTip"));
			this.Btn9.Visible = ((bool)(resources.GetObject("Btn9.Visible")));
			this.Btn9.Click += new System.EventHandler(this.Btn9_Click);
			// 
			// Btn8
			// 
			this.Btn8.AccessibleDescription = ((string)(resources.GetObject("Btn8.AccessibleDescription")));
			this.Btn8.AccessibleName = ((string)(resources.GetObject("Btn8.AccessibleName")));
			this.Btn8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn8.Anchor")));
			this.Btn8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn8.BackgroundImage")));
			this.Btn8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn8.Dock")));
			this.Btn8.Enabled = ((bool)(resources.GetObject("Btn8.Enabled")));
			this.Btn8.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn8.FlatStyle")));
			this.Btn8.Font = ((System.Drawing.Font)(resources.GetObject("Btn8.Font")));
			this.Btn8.Image = ((System.Drawing.Image)(resources.GetObject("Btn8.Image")));
			this.Btn8.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn8.ImageAlign")));
			this.Btn8.ImageIndex = ((int)(resources.GetObject("Btn8.ImageIndex")));
			this.Btn8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn8.ImeMode")));
			this.Btn8.Location = ((System.Drawing.Point)(resources.GetObject("Btn8.Location")));
			this.Btn8.Name = "Btn8";
			this.Btn8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn8.RightToLeft")));
			this.Btn8.Size = ((System.Drawing.Size)(resources.GetObject("Btn8.Size")));
			this.Btn8.TabIndex = ((int)(resources.GetObject("Btn8.TabIndex")));
			this.Btn8.Text = resources.GetString("Btn8.Text");
			this.Btn8.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn8.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn8, resources.GetString("Btn8.ToolTip"));
			this.Btn8.Visible = ((bool)(resources.GetObject("Btn8.Visible")));
			this.Btn8.Click += new System.EventHandler(this.Btn8_Click);
			// 
			// Btn7
			// 
			this.Btn7.AccessibleDescription = ((string)(resources.GetObject("Btn7.AccessibleDescription")));
			this.Btn7.AccessibleName = ((string)(resources.GetObject("Btn7.AccessibleName")));
			this.Btn7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn7.Anchor")));
			this.Btn7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn7.BackgroundImage")));
			this.Btn7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn7.Dock")));
			this.Btn7.Enabled = ((bool)(resources.GetObject("Btn7.Enabled")));
			this.Btn7.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn7.FlatStyle")));
			this.Btn7.Font = ((System.Drawing.Font)(resources.GetObject("Btn7.Font")));
			this.Btn7.Image = ((System.Drawing.Image)(resources.GetObject("Btn7.Image")));
			this.Btn7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn7.ImageAlign")));
			this.Btn7.ImageIndex = ((int)(resources.GetObject("Btn7.ImageIndex")));
			this.Btn7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn7.ImeMode")));
			this.Btn7.Location = ((System.Drawing.Point)(resources.GetObject("Btn7.Location")));
			this.Btn7.Name = "Btn7";
			this.Btn7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn7.RightToLeft")));
			this.Btn7.Size = ((System.Drawing.Size)(resources.GetObject("Btn7.Size")));
			this.Btn7.TabIndex = ((int)(resources.GetObject("Btn7.TabIndex")));
			this.Btn7.Text = resources.GetString("Btn7.Text");
			this.Btn7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn7.TextAlign")));
			this.ttVarInformation.SetToolTip(this.Btn7, resources.GetString("Btn7.ToolTip"));
			this.Btn7.Visible = ((bool)(resources.GetObject("Btn7.Visible")));
			this.Btn7.Click += new System.EventHandler(this.Btn7_Click);
			// 
			// BtnClr
			// 
			this.BtnClr.AccessibleDescription = ((string)(resources.GetObject("BtnClr.AccessibleDescription")));
			this.BtnClr.AccessibleName = ((string)(resources.GetObject("BtnClr.AccessibleName")));
			this.BtnClr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnClr.Anchor")));
			this.BtnClr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnClr.BackgroundImage")));
			this.BtnClr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnClr.Dock")));
			this.BtnClr.Enabled = ((bool)(resources.GetObject("BtnClr.Enabled")));
			this.BtnClr.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnClr.FlatStyle")));
			this.BtnClr.Font = ((System.Drawing.Font)(resources.GetObject("BtnClr.Font")));
			this.BtnClr.Image = ((System.Drawing.Image)(resources.GetObject("BtnClr.Image")));
			this.BtnClr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnClr.ImageAlign")));
			this.BtnClr.ImageIndex = ((int)(resources.GetObject("BtnClr.ImageIndex")));
			this.BtnClr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnClr.ImeMode")));
			this.BtnClr.Location = ((System.Drawing.Point)(resources.GetObject("BtnClr.Location")));
			this.BtnClr.Name = "BtnClr";
			this.BtnClr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnClr.RightToLeft")));
			this.BtnClr.Size = ((System.Drawing.Size)(resources.GetObject("BtnClr.Size")));
			this.BtnClr.TabIndex = ((int)(resources.GetObject("BtnClr.TabIndex")));
			this.BtnClr.Text = resources.GetString("BtnClr.Text");
			this.BtnClr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnClr.TextAlign")));
			this.ttVarInformation.SetToolTip(this.BtnClr, resources.GetString("BtnClr.ToolTip"));
			this.BtnClr.Visible = ((bool)(resources.GetObject("BtnClr.Visible")));
			this.BtnClr.Click += new System.EventHandler(this.BtnClr_Click);
			// 
			// EditAddress
			// 
			this.EditAddress.AccessibleDescription = ((string)(resources.GetObject("EditAddress.AccessibleDescription")));
			this.EditAddress.AccessibleName = ((string)(resources.GetObject("EditAddress.AccessibleName")));
			this.EditAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EditAddress.Anchor")));
			this.EditAddress.AutoSize = ((bool)(resources.GetObject("EditAddress.AutoSize")));
			this.EditAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EditAddress.BackgroundImage")));
			this.EditAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EditAddress.Dock")));
			this.EditAddress.Enabled = ((bool)(resources.GetObject("EditAddress.Enabled")));
			this.EditAddress.Font = ((System.Drawing.Font)(resources.GetObject("EditAddress.Font")));
			this.EditAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EditAddress.ImeMode")));
			this.EditAddress.Location = ((System.Drawing.Point)(resources.GetObject("EditAddress.Location")));
			this.EditAddress.MaxLength = ((int)(resources.GetObject("EditAddress.MaxLength")));
			this.EditAddress.Multiline = ((bool)(resources.GetObject("EditAddress.Multiline")));
			this.EditAddress.Name = "EditAddress";
			this.EditAddress.PasswordChar = ((char)(resources.GetObject("EditAddress.PasswordChar")));
			this.EditAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EditAddress.RightToLeft")));
			this.EditAddress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("EditAddress.ScrollBars")));
			this.EditAddress.Size = ((System.Drawing.Size)(resources.GetObject("EditAddress.Size")));
			this.EditAddress.TabIndex = ((int)(resources.GetObject("EditAddress.TabIndex")));
			this.EditAddress.Text = resources.GetString("EditAddress.Text");
			this.EditAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("EditAddress.TextAlign")));
			this.ttVarInformation.SetToolTip(this.EditAddress, resources.GetString("EditAddress.ToolTip"));
			this.EditAddress.Visible = ((bool)(resources.GetObject("EditAddress.Visible")));
			this.EditAddress.WordWrap = ((bool)(resources.GetObject("EditAddress.WordWrap")));
			// 
			// ComboDeviceType
			// 
			this.ComboDeviceType.AccessibleDescription = ((string)(resources.GetObject("ComboDeviceType.AccessibleDescription")));
			this.ComboDeviceType.AccessibleName = ((string)(resources.GetObject("ComboDeviceType.AccessibleName")));
			this.ComboDeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboDeviceType.Anchor")));
			this.ComboDeviceType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboDeviceType.BackgroundImage")));
			this.ComboDeviceType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboDeviceType.Dock")));
			this.ComboDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboDeviceType.Enabled = ((bool)(resources.GetObject("ComboDeviceType.Enabled")));
			this.ComboDeviceType.Font = ((System.Drawing.Font)(resources.GetObject("ComboDeviceType.Font")));
			this.ComboDeviceType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboDeviceType.ImeMode")));
			this.ComboDeviceType.IntegralHeight = ((bool)(resources.GetObject("ComboDeviceType.IntegralHeight")));
			this.ComboDeviceType.ItemHeight = ((int)(resources.GetObject("ComboDeviceType.ItemHeight")));
			this.ComboDeviceType.Location = ((System.Drawing.Point)(resources.GetObject("ComboDeviceType.Location")));
			this.ComboDeviceType.MaxDropDownItems = ((int)(resources.GetObject("ComboDeviceType.MaxDropDownItems")));
			this.ComboDeviceType.MaxLength = ((int)(resources.GetObject("ComboDeviceType.MaxLength")));
			this.ComboDeviceType.Name = "ComboDeviceType";
			this.ComboDeviceType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboDeviceType.RightToLeft")));
			this.ComboDeviceType.Size = ((System.Drawing.Size)(resources.GetObject("ComboDeviceType.Size")));
			this.ComboDeviceType.TabIndex = ((int)(resources.GetObject("ComboDeviceType.TabIndex")));
			this.ComboDeviceType.Text = resources.GetString("ComboDeviceType.Text");
			this.ttVarInformation.SetToolTip(this.ComboDeviceType, resources.GetString("ComboDeviceType.ToolTip"));
			this.ComboDeviceType.Visible = ((bool)(resources.GetObject("ComboDeviceType.Visible")));
			this.ComboDeviceType.SelectedIndexChanged += new System.EventHandler(this.ComboDeviceType_SelectedIndexChanged);
			// 
			// BtnBack
			// 
			this.BtnBack.AccessibleDescription = ((string)(resources.GetObject("BtnBack.AccessibleDescription")));
			this.BtnBack.AccessibleName = ((string)(resources.GetObject("BtnBack.AccessibleName")));
			this.BtnBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnBack.Anchor")));
			this.BtnBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnBack.BackgroundImage")));
			this.BtnBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnBack.Dock")));
			this.BtnBack.Enabled = ((bool)(resources.GetObject("BtnBack.Enabled")));
			this.BtnBack.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnBack.FlatStyle")));
			this.BtnBack.Font = ((System.Drawing.Font)(resources.GetObject("BtnBack.Font")));
			this.BtnBack.Image = ((System.Drawing.Image)(resources.GetObject("BtnBack.Image")));
			this.BtnBack.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnBack.ImageAlign")));
			this.BtnBack.ImageIndex = ((int)(resources.GetObject("BtnBack.ImageIndex")));
			this.BtnBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnBack.ImeMode")));
			this.BtnBack.Location = ((System.Drawing.Point)(resources.GetObject("BtnBack.Location")));
			this.BtnBack.Name = "BtnBack";
			this.BtnBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnBack.RightToLeft")));
			this.BtnBack.Size = ((System.Drawing.Size)(resources.GetObject("BtnBack.Size")));
			this.BtnBack.TabIndex = ((int)(resources.GetObject("BtnBack.TabIndex")));
			this.BtnBack.Text = resources.GetString("BtnBack.Text");
			this.BtnBack.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnBack.TextAlign")));
			this.ttVarInformation.SetToolTip(this.BtnBack, resources.GetString("BtnBack.ToolTip"));
			this.BtnBack.Visible = ((bool)(resources.GetObject("BtnBack.Visible")));
			this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
			// 
			// lbCPUNo
			// 
			this.lbCPUNo.AccessibleDescription = ((string)(resources.GetObject("lbCPUNo.AccessibleDescription")));
			this.lbCPUNo.AccessibleName = ((string)(resources.GetObject("lbCPUNo.AccessibleName")));
			this.lbCPUNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbCPUNo.Anchor")));
			this.lbCPUNo.AutoSize = ((bool)(resources.GetObject("lbCPUNo.AutoSize")));
			this.lbCPUNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbCPUNo.Dock")));
			this.lbCPUNo.Enabled = ((bool)(resources.GetObject("lbCPUNo.Enabled")));
			this.lbCPUNo.Font = ((System.Drawing.Font)(resources.GetObject("lbCPUNo.Font")));
			this.lbCPUNo.Image = ((System.Drawing.Image)(resources.GetObject("lbCPUNo.Image")));
			this.lbCPUNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCPUNo.ImageAlign")));
			this.lbCPUNo.ImageIndex = ((int)(resources.GetObject("lbCPUNo.ImageIndex")));
			this.lbCPUNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbCPUNo.ImeMode")));
			this.lbCPUNo.Location = ((System.Drawing.Point)(resources.GetObject("lbCPUNo.Location")));
			this.lbCPUNo.Name = "lbCPUNo";
			this.lbCPUNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbCPUNo.RightToLeft")));
			this.lbCPUNo.Size = ((System.Drawing.Size)(resources.GetObject("lbCPUNo.Size")));
			this.lbCPUNo.TabIndex = ((int)(resources.GetObject("lbCPUNo.TabIndex")));
			this.lbCPUNo.Text = resources.GetString("lbCPUNo.Text");
			this.lbCPUNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCPUNo.TextAlign")));
			this.ttVarInformation.SetToolTip(this.lbCPUNo, resources.GetString("lbCPUNo.ToolTip"));
			this.lbCPUNo.Visible = ((bool)(resources.GetObject("lbCPUNo.Visible")));
			// 
			// udCPUNo
			// 
			this.udCPUNo.AccessibleDescription = ((string)(resources.GetObject("udCPUNo.AccessibleDescription")));
			this.udCPUNo.AccessibleName = ((string)(resources.GetObject("udCPUNo.AccessibleName")));
			this.udCPUNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udCPUNo.Anchor")));
			this.udCPUNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udCPUNo.Dock")));
			this.udCPUNo.Enabled = ((bool)(resources.GetObject("udCPUNo.Enabled")));
			this.udCPUNo.Font = ((System.Drawing.Font)(resources.GetObject("udCPUNo.Font")));
			this.udCPUNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udCPUNo.ImeMode")));
			this.udCPUNo.Location = ((System.Drawing.Point)(resources.GetObject("udCPUNo.Location")));
			this.udCPUNo.Maximum = new System.Decimal(new int[] {
																	238,
																	0,
																	0,
																	0});
			this.udCPUNo.Name = "udCPUNo";
			this.udCPUNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udCPUNo.RightToLeft")));
			this.udCPUNo.Size = ((System.Drawing.Size)(resources.GetObject("udCPUNo.Size")));
			this.udCPUNo.TabIndex = ((int)(resources.GetObject("udCPUNo.TabIndex")));
			this.udCPUNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udCPUNo.TextAlign")));
			this.udCPUNo.ThousandsSeparator = ((bool)(resources.GetObject("udCPUNo.ThousandsSeparator")));
			this.ttVarInformation.SetToolTip(this.udCPUNo, resources.GetString("udCPUNo.ToolTip"));
			this.udCPUNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udCPUNo.UpDownAlign")));
			this.udCPUNo.Visible = ((bool)(resources.GetObject("udCPUNo.Visible")));
			// 
			// lbSXNo
			// 
			this.lbSXNo.AccessibleDescription = ((string)(resources.GetObject("lbSXNo.AccessibleDescription")));
			this.lbSXNo.AccessibleName = ((string)(resources.GetObject("lbSXNo.AccessibleName")));
			this.lbSXNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSXNo.Anchor")));
			this.lbSXNo.AutoSize = ((bool)(resources.GetObject("lbSXNo.AutoSize")));
			this.lbSXNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSXNo.Dock")));
			this.lbSXNo.Enabled = ((bool)(resources.GetObject("lbSXNo.Enabled")));
			this.lbSXNo.Font = ((System.Drawing.Font)(resources.GetObject("lbSXNo.Font")));
			this.lbSXNo.Image = ((System.Drawing.Image)(resources.GetObject("lbSXNo.Image")));
			this.lbSXNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSXNo.ImageAlign")));
			this.lbSXNo.ImageIndex = ((int)(resources.GetObject("lbSXNo.ImageIndex")));
			this.lbSXNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSXNo.ImeMode")));
			this.lbSXNo.Location = ((System.Drawing.Point)(resources.GetObject("lbSXNo.Location")));
			this.lbSXNo.Name = "lbSXNo";
			this.lbSXNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSXNo.RightToLeft")));
			this.lbSXNo.Size = ((System.Drawing.Size)(resources.GetObject("lbSXNo.Size")));
			this.lbSXNo.TabIndex = ((int)(resources.GetObject("lbSXNo.TabIndex")));
			this.lbSXNo.Text = resources.GetString("lbSXNo.Text");
			this.lbSXNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSXNo.TextAlign")));
			this.ttVarInformation.SetToolTip(this.lbSXNo, resources.GetString("lbSXNo.ToolTip"));
			this.lbSXNo.Visible = ((bool)(resources.GetObject("lbSXNo.Visible")));
			// 
			// rdDirectAddress
			// 
			this.rdDirectAddress.AccessibleDescription = ((string)(resources.GetObject("rdDirectAddress.AccessibleDescription")));
			this.rdDirectAddress.AccessibleName = ((string)(resources.GetObject("rdDirectAddress.AccessibleName")));
			this.rdDirectAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdDirectAddress.Anchor")));
			this.rdDirectAddress.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdDirectAddress.Appearance")));
			this.rdDirectAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdDirectAddress.BackgroundImage")));
			this.rdDirectAddress.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdDirectAddress.CheckAlign")));
			this.rdDirectAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdDirectAddress.Dock")));
			this.rdDirectAddress.Enabled = ((bool)(resources.GetObject("rdDirectAddress.Enabled")));
			this.rdDirectAddress.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdDirectAddress.FlatStyle")));
			this.rdDirectAddress.Font = ((System.Drawing.Font)(resources.GetObject("rdDirectAddress.Font")));
			this.rdDirectAddress.Image = ((System.Drawing.Image)(resources.GetObject("rdDirectAddress.Image")));
			this.rdDirectAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdDirectAddress.ImageAlign")));
			this.rdDirectAddress.ImageIndex = ((int)(resources.GetObject("rdDirectAddress.ImageIndex")));
			this.rdDirectAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdDirectAddress.ImeMode")));
			this.rdDirectAddress.Location = ((System.Drawing.Point)(resources.GetObject("rdDirectAddress.Location")));
			this.rdDirectAddress.Name = "rdDirectAddress";
			this.rdDirectAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdDirectAddress.RightToLeft")));
			this.rdDirectAddress.Size = ((System.Drawing.Size)(resources.GetObject("rdDirectAddress.Size")));
			this.rdDirectAddress.TabIndex = ((int)(resources.GetObject("rdDirectAddress.TabIndex")));
			this.rdDirectAddress.Text = resources.GetString("rdDirectAddress.Text");
			this.rdDirectAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdDirectAddress.TextAlign")));
			this.ttVarInformation.SetToolTip(this.rdDirectAddress, resources.GetString("rdDirectAddress.ToolTip"));
			this.rdDirectAddress.Visible = ((bool)(resources.GetObject("rdDirectAddress.Visible")));
			// 
			// lbAddressMode
			// 
			this.lbAddressMode.AccessibleDescription = ((string)(resources.GetObject("lbAddressMode.AccessibleDescription")));
			this.lbAddressMode.AccessibleName = ((string)(resources.GetObject("lbAddressMode.AccessibleName")));
			this.lbAddressMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbAddressMode.Anchor")));
			this.lbAddressMode.AutoSize = ((bool)(resources.GetObject("lbAddressMode.AutoSize")));
			this.lbAddressMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbAddressMode.Dock")));
			this.lbAddressMode.Enabled = ((bool)(resources.GetObject("lbAddressMode.Enabled")));
			this.lbAddressMode.Font = ((System.Drawing.Font)(resources.GetObject("lbAddressMode.Font")));
			this.lbAddressMode.Image = ((System.Drawing.Image)(resources.GetObject("lbAddressMode.Image")));
			this.lbAddressMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddressMode.ImageAlign")));
			this.lbAddressMode.ImageIndex = ((int)(resources.GetObject("lbAddressMode.ImageIndex")));
			this.lbAddressMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbAddressMode.ImeMode")));
			this.lbAddressMode.Location = ((System.Drawing.Point)(resources.GetObject("lbAddressMode.Location")));
			this.lbAddressMode.Name = "lbAddressMode";
			this.lbAddressMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbAddressMode.RightToLeft")));
			this.lbAddressMode.Size = ((System.Drawing.Size)(resources.GetObject("lbAddressMode.Size")));
			this.lbAddressMode.TabIndex = ((int)(resources.GetObject("lbAddressMode.TabIndex")));
			this.lbAddressMode.Text = resources.GetString("lbAddressMode.Text");
			this.lbAddressMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddressMode.TextAlign")));
			this.ttVarInformation.SetToolTip(this.lbAddressMode, resources.GetString("lbAddressMode.ToolTip"));
			this.lbAddressMode.Visible = ((bool)(resources.GetObject("lbAddressMode.Visible")));
			// 
			// rdVariable
			// 
			this.rdVariable.AccessibleDescription = ((string)(resources.GetObject("rdVariable.AccessibleDescription")));
			this.rdVariable.AccessibleName = ((string)(resources.GetObject("rdVariable.AccessibleName")));
			this.rdVariable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdVariable.Anchor")));
			this.rdVariable.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdVariable.Appearance")));
			this.rdVariable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdVariable.BackgroundImage")));
			this.rdVariable.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdVariable.CheckAlign")));
			this.rdVariable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdVariable.Dock")));
			this.rdVariable.Enabled = ((bool)(resources.GetObject("rdVariable.Enabled")));
			this.rdVariable.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdVariable.FlatStyle")));
			this.rdVariable.Font = ((System.Drawing.Font)(resources.GetObject("rdVariable.Font")));
			this.rdVariable.Image = ((System.Drawing.Image)(resources.GetObject("rdVariable.Image")));
			this.rdVariable.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdVariable.ImageAlign")));
			this.rdVariable.ImageIndex = ((int)(resources.GetObject("rdVariable.ImageIndex")));
			this.rdVariable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdVariable.ImeMode")));
			this.rdVariable.Location = ((System.Drawing.Point)(resources.GetObject("rdVariable.Location")));
			this.rdVariable.Name = "rdVariable";
			this.rdVariable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdVariable.RightToLeft")));
			this.rdVariable.Size = ((System.Drawing.Size)(resources.GetObject("rdVariable.Size")));
			this.rdVariable.TabIndex = ((int)(resources.GetObject("rdVariable.TabIndex")));
			this.rdVariable.Text = resources.GetString("rdVariable.Text");
			this.rdVariable.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdVariable.TextAlign")));
			this.ttVarInformation.SetToolTip(this.rdVariable, resources.GetString("rdVariable.ToolTip"));
			this.rdVariable.Visible = ((bool)(resources.GetObject("rdVariable.Visible")));
			this.rdVariable.CheckedChanged += new System.EventHandler(this.rdAddress_CheckedChanged);
			// 
			// tvEntryList
			// 
			this.tvEntryList.AccessibleDescription = ((string)(resources.GetObject("tvEntryList.AccessibleDescription")));
			this.tvEntryList.AccessibleName = ((string)(resources.GetObject("tvEntryList.AccessibleName")));
			this.tvEntryList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tvEntryList.Anchor")));
			this.tvEntryList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tvEntryList.BackgroundImage")));
			this.tvEntryList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tvEntryList.Dock")));
			this.tvEntryList.Enabled = ((bool)(resources.GetObject("tvEntryList.Enabled")));
			this.tvEntryList.Font = ((System.Drawing.Font)(resources.GetObject("tvEntryList.Font")));
			this.tvEntryList.ImageIndex = ((int)(resources.GetObject("tvEntryList.ImageIndex")));
			this.tvEntryList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tvEntryList.ImeMode")));
			this.tvEntryList.Indent = ((int)(resources.GetObject("tvEntryList.Indent")));
			this.tvEntryList.ItemHeight = ((int)(resources.GetObject("tvEntryList.ItemHeight")));
			this.tvEntryList.Location = ((System.Drawing.Point)(resources.GetObject("tvEntryList.Location")));
			this.tvEntryList.Name = "tvEntryList";
			this.tvEntryList.PathSeparator = ".";
			this.tvEntryList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tvEntryList.RightToLeft")));
			this.tvEntryList.SelectedImageIndex = ((int)(resources.GetObject("tvEntryList.SelectedImageIndex")));
			this.tvEntryList.Size = ((System.Drawing.Size)(resources.GetObject("tvEntryList.Size")));
			this.tvEntryList.TabIndex = ((int)(resources.GetObject("tvEntryList.TabIndex")));
			this.tvEntryList.Text = resources.GetString("tvEntryList.Text");
			this.ttVarInformation.SetToolTip(this.tvEntryList, resources.GetString("tvEntryList.ToolTip"));
			this.tvEntryList.Visible = ((bool)(resources.GetObject("tvEntryList.Visible")));
			this.tvEntryList.DoubleClick += new System.EventHandler(this.tvEntryList_DoubleClick);
			this.tvEntryList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tvEntryList_MouseMove);
			this.tvEntryList.MouseLeave += new System.EventHandler(this.tvEntryList_MouseLeave);
			// 
			// tbVarName
			// 
			this.tbVarName.AccessibleDescription = ((string)(resources.GetObject("tbVarName.AccessibleDescription")));
			this.tbVarName.AccessibleName = ((string)(resources.GetObject("tbVarName.AccessibleName")));
			this.tbVarName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbVarName.Anchor")));
			this.tbVarName.AutoSize = ((bool)(resources.GetObject("tbVarName.AutoSize")));
			this.tbVarName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbVarName.BackgroundImage")));
			this.tbVarName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbVarName.Dock")));
			this.tbVarName.Enabled = ((bool)(resources.GetObject("tbVarName.Enabled")));
			this.tbVarName.Font = ((System.Drawing.Font)(resources.GetObject("tbVarName.Font")));
			this.tbVarName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbVarName.ImeMode")));
			this.tbVarName.Location = ((System.Drawing.Point)(resources.GetObject("tbVarName.Location")));
			this.tbVarName.MaxLength = ((int)(resources.GetObject("tbVarName.MaxLength")));
			this.tbVarName.Multiline = ((bool)(resources.GetObject("tbVarName.Multiline")));
			this.tbVarName.Name = "tbVarName";
			this.tbVarName.PasswordChar = ((char)(resources.GetObject("tbVarName.PasswordChar")));
			this.tbVarName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbVarName.RightToLeft")));
			this.tbVarName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbVarName.ScrollBars")));
			this.tbVarName.Size = ((System.Drawing.Size)(resources.GetObject("tbVarName.Size")));
			this.tbVarName.TabIndex = ((int)(resources.GetObject("tbVarName.TabIndex")));
			this.tbVarName.Text = resources.GetString("tbVarName.Text");
			this.tbVarName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbVarName.TextAlign")));
			this.ttVarInformation.SetToolTip(this.tbVarName, resources.GetString("tbVarName.ToolTip"));
			this.tbVarName.Visible = ((bool)(resources.GetObject("tbVarName.Visible")));
			this.tbVarName.WordWrap = ((bool)(resources.GetObject("tbVarName.WordWrap")));
			this.tbVarName.TextChanged += new System.EventHandler(this.tbVarName_TextChanged);
			// 
			// cbWorksheet
			// 
			this.cbWorksheet.AccessibleDescription = ((string)(resources.GetObject("cbWorksheet.AccessibleDescription")));
			this.cbWorksheet.AccessibleName = ((string)(resources.GetObject("cbWorksheet.AccessibleName")));
			this.cbWorksheet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbWorksheet.Anchor")));
			this.cbWorksheet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbWorksheet.BackgroundImage")));
			this.cbWorksheet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbWorksheet.Dock")));
			this.cbWorksheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbWorksheet.Enabled = ((bool)(resources.GetObject("cbWorksheet.Enabled")));
			this.cbWorksheet.Font = ((System.Drawing.Font)(resources.GetObject("cbWorksheet.Font")));
			this.cbWorksheet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbWorksheet.ImeMode")));
			this.cbWorksheet.IntegralHeight = ((bool)(resources.GetObject("cbWorksheet.IntegralHeight")));
			this.cbWorksheet.ItemHeight = ((int)(resources.GetObject("cbWorksheet.ItemHeight")));
			this.cbWorksheet.Location = ((System.Drawing.Point)(resources.GetObject("cbWorksheet.Location")));
			this.cbWorksheet.MaxDropDownItems = ((int)(resources.GetObject("cbWorksheet.MaxDropDownItems")));
			this.cbWorksheet.MaxLength = ((int)(resources.GetObject("cbWorksheet.MaxLength")));
			this.cbWorksheet.Name = "cbWorksheet";
			this.cbWorksheet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbWorksheet.RightToLeft")));
			this.cbWorksheet.Size = ((System.Drawing.Size)(resources.GetObject("cbWorksheet.Size")));
			this.cbWorksheet.TabIndex = ((int)(resources.GetObject("cbWorksheet.TabIndex")));
			this.cbWorksheet.Text = resources.GetString("cbWorksheet.Text");
			this.ttVarInformation.SetToolTip(this.cbWorksheet, resources.GetString("cbWorksheet.ToolTip"));
			this.cbWorksheet.Visible = ((bool)(resources.GetObject("cbWorksheet.Visible")));
			this.cbWorksheet.SelectedIndexChanged += new System.EventHandler(this.cbWorksheet_SelectedIndexChanged);
			this.cbWorksheet.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cbWorksheet_MouseMove);
			this.cbWorksheet.MouseLeave += new System.EventHandler(this.cbWorksheet_MouseLeave);
			// 
			// cbVariableBit
			// 
			this.cbVariableBit.AccessibleDescription = ((string)(resources.GetObject("cbVariableBit.AccessibleDescription")));
			this.cbVariableBit.AccessibleName = ((string)(resources.GetObject("cbVariableBit.AccessibleName")));
			this.cbVariableBit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbVariableBit.Anchor")));
			this.cbVariableBit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbVariableBit.BackgroundImage")));
			this.cbVariableBit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbVariableBit.Dock")));
			this.cbVariableBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVariableBit.Enabled = ((bool)(resources.GetObject("cbVariableBit.Enabled")));
			this.cbVariableBit.Font = ((System.Drawing.Font)(resources.GetObject("cbVariableBit.Font")));
			this.cbVariableBit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbVariableBit.ImeMode")));
			this.cbVariableBit.IntegralHeight = ((bool)(resources.GetObject("cbVariableBit.IntegralHeight")));
			this.cbVariableBit.ItemHeight = ((int)(resources.GetObject("cbVariableBit.ItemHeight")));
			this.cbVariableBit.Items.AddRange(new object[] {
															   resources.GetString("cbVariableBit.Items"),
															   resources.GetString("cbVariableBit.Items1"),
															   resources.GetString("cbVariableBit.Items2"),
															   resources.GetString("cbVariableBit.Items3"),
															   resources.GetString("cbVariableBit.Items4"),
															   resources.GetString("cbVariableBit.Items5"),
															   resources.GetString("cbVariableBit.Items6"),
															   resources.GetString("cbVariableBit.Items7"),
															   resources.GetString("cbVariableBit.Items8"),
															   resources.GetString("cbVariableBit.Items9"),
															   resources.GetString("cbVariableBit.Items10"),
															   resources.GetString("cbVariableBit.Items11"),
															   resources.GetString("cbVariableBit.Items12"),
															   resources.GetString("cbVariableBit.Items13"),
															   resources.GetString("cbVariableBit.Items14"),
															   resources.GetString("cbVariableBit.Items15")});
			this.cbVariableBit.Location = ((System.Drawing.Point)(resources.GetObject("cbVariableBit.Location")));
			this.cbVariableBit.MaxDropDownItems = ((int)(resources.GetObject("cbVariableBit.MaxDropDownItems")));
			this.cbVariableBit.MaxLength = ((int)(resources.GetObject("cbVariableBit.MaxLength")));
			this.cbVariableBit.Name = "cbVariableBit";
			this.cbVariableBit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbVariableBit.RightToLeft")));
			this.cbVariableBit.Size = ((System.Drawing.Size)(resources.GetObject("cbVariableBit.Size")));
			this.cbVariableBit.TabIndex = ((int)(resources.GetObject("cbVariableBit.TabIndex")));
			this.cbVariableBit.Text = resources.GetString("cbVariableBit.Text");
			this.ttVarInformation.SetToolTip(this.cbVariableBit, resources.GetString("cbVariableBit.ToolTip"));
			this.cbVariableBit.Visible = ((bool)(resources.GetObject("cbVariableBit.Visible")));
			// 
			// btEntVar
			// 
			this.btEntVar.AccessibleDescription = ((string)(resources.GetObject("btEntVar.AccessibleDescription")));
			this.btEntVar.AccessibleName = ((string)(resources.GetObject("btEntVar.AccessibleName")));
			this.btEntVar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btEntVar.Anchor")));
			this.btEntVar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btEntVar.BackgroundImage")));
			this.btEntVar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btEntVar.Dock")));
			this.btEntVar.Enabled = ((bool)(resources.GetObject("btEntVar.Enabled")));
			this.btEntVar.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btEntVar.FlatStyle")));
			this.btEntVar.Font = ((System.Drawing.Font)(resources.GetObject("btEntVar.Font")));
			this.btEntVar.Image = ((System.Drawing.Image)(resources.GetObject("btEntVar.Image")));
			this.btEntVar.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btEntVar.ImageAlign")));
			this.btEntVar.ImageIndex = ((int)(resources.GetObject("btEntVar.ImageIndex")));
			this.btEntVar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btEntVar.ImeMode")));
			this.btEntVar.Location = ((System.Drawing.Point)(resources.GetObject("btEntVar.Location")));
			this.btEntVar.Name = "btEntVar";
			this.btEntVar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btEntVar.RightToLeft")));
			this.btEntVar.Size = ((System.Drawing.Size)(resources.GetObject("btEntVar.Size")));
			this.btEntVar.TabIndex = ((int)(resources.GetObject("btEntVar.TabIndex")));
			this.btEntVar.Text = resources.GetString("btEntVar.Text");
			this.btEntVar.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btEntVar.TextAlign")));
			this.ttVarInformation.SetToolTip(this.btEntVar, resources.GetString("btEntVar.ToolTip"));
			this.btEntVar.Visible = ((bool)(resources.GetObject("btEntVar.Visible")));
			this.btEntVar.Click += new System.EventHandler(this.BtnEnt_Click);
			// 
			// DeviceControl
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.btEntVar);
			this.Controls.Add(this.cbVariableBit);
			this.Controls.Add(this.cbWorksheet);
			this.Controls.Add(this.tvEntryList);
			this.Controls.Add(this.tbVarName);
			this.Controls.Add(this.rdVariable);
			this.Controls.Add(this.lbAddressMode);
			this.Controls.Add(this.rdDirectAddress);
			this.Controls.Add(this.lbSXNo);
			this.Controls.Add(this.udCPUNo);
			this.Controls.Add(this.lbCPUNo);
			this.Controls.Add(this.BtnDot);
			this.Controls.Add(this.BtnEnt);
			this.Controls.Add(this.Btn0);
			this.Controls.Add(this.Btn3);
			this.Controls.Add(this.Btn2);
			this.Controls.Add(this.Btn1);
			this.Controls.Add(this.Btn6);
			this.Controls.Add(this.Btn5);
			this.Controls.Add(this.Btn4);
			this.Controls.Add(this.Btn9);
			this.Controls.Add(this.Btn8);
			this.Controls.Add(this.Btn7);
			this.Controls.Add(this.BtnClr);
			this.Controls.Add(this.BtnBack);
			this.Controls.Add(this.EditAddress);
			this.Controls.Add(this.ComboDeviceType);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DeviceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ttVarInformation.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.DeviceControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.udCPUNo)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// On load the address box gets focus with its text selected, so the first keystroke
		/// replaces the old address.
		/// </summary>
		private void DeviceControl_Load(object sender, System.EventArgs e)
		{
			EditAddress.Select();
			EditAddress.SelectAll();
		}

		/// <summary>
		/// Shared by BtnEnt and btEntVar, so the checks below run for both modes.
		/// </summary>
		private void BtnEnt_Click(object sender, System.EventArgs e)
		{
			BtnEnt_Click();
		}

		/// <summary>
		/// Checks run in order and stop at the first failure, which focuses the bad control and
		/// beeps. PerformClosed runs only after every check has passed and UpdateData(true) has
		/// written "dev,address".
		/// </summary>
		private void BtnEnt_Click()
		{
			// 「デバイス」または「アドレス」からVARIABLEモードで入力されている
			if( rdVariable.Checked ) 
			{
				// In variable mode only a non-empty variable name and a successful save are
				// checked. The device type, CPU number and address box are ignored.
				if( ( tbVarName.Text.Length <= 0 )|| ( UpdateData( true ) != (uint)0 ) )
				{
					// 入力エラー対策
					tbVarName.SelectAll();
					tbVarName.Focus();
					MessageBeep( 0x00000000 );
					return;
				}
			}
			else
			{
				// The combo is a drop-down list, so -1 only means that no prefix has been chosen
				// yet.
				if(ComboDeviceType.SelectedIndex == -1)
				{
					// 入力エラー対策
					ComboDeviceType.SelectAll();
					ComboDeviceType.Focus();
					MessageBeep( 0x00000000 );
					return;

				}

				// Spin box text that is not a number is refused. The range test uses the
				// spin box's current Minimum and Maximum, which depend on the device type.
				uint cpuno;
				if( !uint.TryParse( udCPUNo.Text, out cpuno ) || ( cpuno < udCPUNo.Minimum ) || ( cpuno > udCPUNo.Maximum ) )
				{
					// 入力エラー対策
					udCPUNo.Select();
					udCPUNo.Focus();
					MessageBeep( 0x00000000 );
					return;

				}


				// An empty box is refused before any parsing. UpdateData(true) then builds, checks
				// and stores the address, and on failure may already have refocused and beeped.
				if( ( EditAddress.Text.Length <= 0 ) || ( UpdateData( true ) != (uint)0 ) )
				{
					// 入力エラー対策
					EditAddress.SelectAll();
					EditAddress.Focus();
					MessageBeep( 0x00000000 );
					return;
				}
			}
			// Runs only when the save succeeded; the dialog is told to close through the inherited
			// PerformClosed.
			PerformClosed( this, new EventArgs() );
		}

		/// <summary>
		/// Each digit key inserts its character at the caret through AddAddressString, replacing
		/// any selected text.
		/// </summary>
		private void Btn0_Click(object sender, System.EventArgs e)
		{
			AddAddressString("0");
		}

		private void Btn1_Click(object sender, System.EventArgs e)
		{
			AddAddressString("1");
		}

		private void Btn2_Click(object sender, System.EventArgs e)
		{
			AddAddressString("2");
		}

		private void Btn3_Click(object sender, System.EventArgs e)
		{
			AddAddressString("3");
		}

		private void Btn4_Click(object sender, System.EventArgs e)
		{
			AddAddressString("4");
		}

		private void Btn5_Click(object sender, System.EventArgs e)
		{
			AddAddressString("5");
		}

		private void Btn6_Click(object sender, System.EventArgs e)
		{
			AddAddressString("6");
		}

		private void Btn7_Click(object sender, System.EventArgs e)
		{
			AddAddressString("7");
		}

		private void Btn8_Click(object sender, System.EventArgs e)
		{
			AddAddressString("8");
		}

		private void Btn9_Click(object sender, System.EventArgs e)
		{
			AddAddressString("9");
		}

		/// <summary>
		/// 16進数キーボード　".".押下時のイベントハンドラ
		/// </summary>
		private void BtnDot_Click(object sender, System.EventArgs e)
		{
			AddAddressString(".");
		}

		/// <summary>
		/// 16進数キーボード　戻る押下時のイベントハンドラ
		/// </summary>
		private void BtnBack_Click(object sender, System.EventArgs e)
		{
			// The caret and selection are read before the text is changed, because assigning Text
			// resets them.
			int selstart = EditAddress.SelectionStart;
			int sellength = EditAddress.SelectionLength;
			string addvalue = (EditAddress.Text).ToString();

			// With the caret at the far left and nothing selected, there is nothing to delete.
			if(sellength == 0 && selstart == 0)
			{
				// 左端
				EditAddress.Select(0,0);
				EditAddress.Focus();
				return;
			}

			// With no selection, the character before the caret is removed.
			if(sellength <= 0)
			{
				sellength = 1;
				// Turns "no selection" into a one-character selection just left of the caret. With
				// "123" and the caret at 2, index 1 is removed, giving "13" with the caret at 1.
				selstart--;
			}

			addvalue = addvalue.Remove(selstart,sellength);

			EditAddress.Text = addvalue;
			// The caret goes back to where the removed text began, so repeated presses keep
			// deleting leftwards.
			EditAddress.Select(selstart,0);
			EditAddress.Focus();
		}

		/// <summary>
		/// 16進数キーボードのクリアボタン押下時のイベントハンドラ
		/// </summary>
		private void BtnClr_Click(object sender, System.EventArgs e)
		{
			// Clears the address; the next keypad press inserts at position 0.
			EditAddress.Text = "";
			EditAddress.Focus();
		}


		/// <summary>
		/// 編集ボックスへの文字列挿入メソッド
		/// </summary>
		/// <param name="strAdd">挿入文字列</param>
		private void AddAddressString(string strAdd)
		{
			// Worked example: "1234" with "23" selected (start 1, length 2) and "9" pressed
			// becomes "14", then "194", with the caret at 2.
			int selstart = EditAddress.SelectionStart;
			int sellength = EditAddress.SelectionLength;
			string addvalue = (EditAddress.Text).ToString();

			// Typed keypad text replaces the current selection, as normal typing would.
			if(sellength > 0)
			{
				addvalue = addvalue.Remove(selstart,sellength);
			}

			addvalue = addvalue.Insert(selstart,strAdd);

			EditAddress.Text = addvalue;
			// The caret lands just after the inserted text, so consecutive key presses append in
			// order.
			EditAddress.Select(selstart + strAdd.Length,0);
			EditAddress.Focus();
		}

		/// <summary>
		/// The setter rebuilds the panel for the group; the getter only passes through to the base
		/// value.
		/// </summary>
		public override string Group
		{
			set
			{
				// デバイスタイプにより、コントロール制御を行う
				ushort usDevModel;
				string strAddress;
				// The model is read as a string here and converted to a number below; the exchange
				// methods convert the same property with Convert.ToUInt16.
				string gmodel = (string)m_api["dev,model"];
				// The model number is parsed as decimal; a non-numeric value throws here.
				usDevModel = System.Convert.ToUInt16( gmodel, 10 );
				// 半固定アドレスの確認
				strAddress = (string)m_api["dev,address"];
				// Fixed-device setup runs before the variable-file setup. The stored address is
				// only parsed afterwards, to choose the mode.
				this.ControlInitialize(value, usDevModel, strAddress);

				// 可変長デバイス追加に伴う初期化
				this.ControlInitializeVariable(value, usDevModel, strAddress);

				byte[] DeviceItem = null;
				bool bitflag = false;
				// Bit groups parse addresses with the bit flag set, so a "word.bit" form is
				// accepted.
				if(value == "guibitdevice")
				{
					bitflag = true;
				}
				// When the saved address parses and has the variable flag, the control opens in
				// variable mode. Otherwise, including when parsing fails, it opens in direct mode.
				if((m_api.StringToDeviceItem( usDevModel, strAddress, ref DeviceItem, bitflag ) == 0) 
					&& (this.IsVariableAddress(DeviceItem)))
				{
					// ゲートウエイの保存データが可変長デバイスの場合 「デバイス」に入力チェックを入れる
					rdVariable.Checked = true;
					// Setting rdVariable.Checked already fires rdAddress_CheckedChanged; these
					// explicit calls set the same visibility either way.
					this.ShowDirectDialogControls(false);
					this.ShowVariableDialogControls(true);
				}
				else
				{
					// ゲートウエイの保存データが固定長デバイスの場合 「アドレス入力」に入力チェックを入れる
					rdDirectAddress.Checked = true;
					this.ShowDirectDialogControls(true);
					this.ShowVariableDialogControls(false);
				}
				// base.Group is set last. The Group checks in the methods above still read the
				// previous value during this setter.
				base.Group = value;
			}
			get
			{
				return base.Group;
			}
		}

		/// <summary>
		/// デバイスタイプ固有の初期化関数
		/// </summary>
		public virtual void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			// The dot key is shown only for bit devices, which use "word.bit" addresses.
			this.BtnDot.Visible = false;

			// A group other than the three cases leaves the combo and m_Tbl empty, so every
			// direct-mode exchange fails. Codes 131 and 132 are tested again in DoDataExchange to
			// choose the station label and the 1 to 238 range.
			switch (strGroup)
			{
				case "guidsystemdevice":

					//コンボボックスリストアイテム設定（SXデータメモリ・CPUリンクデータメモリ）
					this.ComboDeviceType.Items.Add("%MW1.");
					// The m_Tbl keys are the device codes read back from device items. 128 to 132
					// map to the combo texts so a stored address can be shown again.
					m_Tbl[128] = "%MW1.";
					this.ComboDeviceType.Items.Add("%MW3.");
					m_Tbl[129] = "%MW3.";

					break;

				case "guibitdevice":

					// Only bit devices show the dot key here; ShowDirectDialogControls sets it
					// again when the mode changes.
					this.BtnDot.Visible = true;

					//コンボボックスリストアイテム設定（入力リレー・内部リレー・リンクリレー）
					this.ComboDeviceType.Items.Add("%IX");
					m_Tbl[131] = "%IX";
					this.ComboDeviceType.Items.Add("%QX");
					m_Tbl[132] = "%QX";
					this.ComboDeviceType.Items.Add("%MX1.");
					m_Tbl[128] = "%MX1.";
					this.ComboDeviceType.Items.Add("%MX3.");
					m_Tbl[129] = "%MX3.";
					this.ComboDeviceType.Items.Add("%MX10.");
					m_Tbl[130] = "%MX10.";

					break;

				case "guiworddevice":

					//コンボボックスリストアイテム設定（ワードデバイス）
					this.ComboDeviceType.Items.Add("%IW");
					m_Tbl[131] = "%IW";
					this.ComboDeviceType.Items.Add("%QW");
					m_Tbl[132] = "%QW";
					this.ComboDeviceType.Items.Add("%MW1.");
					m_Tbl[128] = "%MW1.";
					this.ComboDeviceType.Items.Add("%MW3.");
					m_Tbl[129] = "%MW3.";
					this.ComboDeviceType.Items.Add("%MW10.");
					m_Tbl[130] = "%MW10.";

					break;
			}
		}

		/// <summary>
		/// UpdateDataから呼ばれるdialog内にあるコントロールの値を取得・設定 する関数
		/// </summary>
		/// <remarks>
		/// 設定された値をコントールに反映
		/// </remarks>
		/// <param name="bSave">
		/// 保存(true)/表示(false)
		/// </param>
		/// <returns>
		/// 処理が成功した場合に　I_SUCCESS を返します。<br></br>
		/// I_ERROR：　処理が失敗した場合に返します。
		/// </returns>
		public override uint DoDataExchange(bool bSave)
		{
			// DeviceItemTmp receives the model's default address when the stored one cannot be
			// shown.
			byte[] DeviceItem = null;
			byte[] DeviceItemTmp = null;

			// 「デバイス」に入力チェックが入っていたら
			if( rdVariable.Checked ) 
			{
				// Variable mode is handled separately and does not need m_Tbl.
				return DoDataExchangeVariable( bSave );
			}

			// デバイスタイプテーブルが未生成は、失敗リターン
			if(m_Tbl.Count == 0)
			{
				return uint.MaxValue;
			}

			try
			{
				object oModel = m_api["dev,model"];
				ushort usModel = Convert.ToUInt16(oModel);

				if( bSave == true )
				{
					// ビットデバイスで'.'が無い場合、下位2桁の前に'.'を挿入する
					if((this.Group == "guibitdevice")&&(this.EditAddress.Text.IndexOf('.') == -1))
					{
						string strNonDot = "0";
						string strTmp = "0";
						int iLen = this.EditAddress.Text.Length;
						if(iLen > 0 && iLen < 3)
						{
							strNonDot = this.EditAddress.Text;
						}
						else if(iLen>=3)
						{
							// Bit address typed without a dot: the last two digits become the bit
							// part. "1234" becomes "12.34", "5" becomes "0.5", and an empty box
							// becomes "0.0".
							strTmp = this.EditAddress.Text.Substring(0,iLen-2);
							strNonDot = this.EditAddress.Text.Substring(iLen-2);
						}
						// The dotted text is written back to the box before parsing, so a failed
						// save still shows the rewritten form.
						this.EditAddress.Text = strTmp + '.' + strNonDot;
					}



					// アドレス表示を作る
					string strFmt;
					// CPU 0 means no CPU part: the combo text and the address are joined directly.
					if(udCPUNo.Value == 0)
					{
						// 共有・ユニット間のとき
						strFmt    = ComboDeviceType.Text + EditAddress.Text;
					}
					else
					{
						// その他
						if(ComboDeviceType.Text.Substring(0,2) == "%M")
						{
							// For %M prefixes the CPU number goes between "%MX" or "%MW" and the
							// area digits. With "%MW3.", CPU 5 and "12", the result is "%MW" + "5"
							// + "." + "3." + "12" = "%MW5.3.12".
							strFmt    = ComboDeviceType.Text.Substring(0,3);
							if(ComboDeviceType.Text.Substring(3,2) == "10")
							{
								// For the "%M..10." entries, three characters are taken after
								// "%MX" or "%MW" so "10." survives. With CPU 2, "%MW10." and "5"
								// give "%MW2.10.5".
								strFmt = strFmt + udCPUNo.Value.ToString() +"."+ComboDeviceType.Text.Substring(3,3) + EditAddress.Text;
							}
							else
							{
								strFmt = strFmt + udCPUNo.Value.ToString() +"."+ComboDeviceType.Text.Substring(3,2) + EditAddress.Text;
							}
						}
						else
						{
							// Other prefixes add the CPU and a dot before the address. With "%IW",
							// CPU 5 and "12", the result is "%IW5.12".
							strFmt    = ComboDeviceType.Text + udCPUNo.Value.ToString()+ "." + EditAddress.Text;
						}
					}

					//ビットデバイスのときはビット指定フラグを付ける 2003-03-25
					bool bitFlag = false;
					if(Group == "guibitdevice")
					{
						bitFlag = true;
					}

					// The address is parsed into a device item and formatted back, so only text
					// the gateway accepts is stored, and it is stored in its normalised form.
					// Anything longer than 32 characters is rejected before parsing.
					if( ( strFmt.Length <= 32 )
						// 指定したアドレスが不正かどうかをチェックして、
						// 正常なデバイスアイテムで再更新する。
						&& (m_api.StringToDeviceItem( usModel, strFmt, ref DeviceItem,bitFlag) == 0)
						&& (m_api.DeviceItemToString( usModel, DeviceItem, ref strFmt,bitFlag) == 0) )
					{		
						// システムデバイスのときの該当文字列チェック
						if( ( Group != "guidsystemdevice" ) || ( m_api.IsSystemDeviceItem( DeviceItem ) == true ) )
						{
							// This is the only place a direct-mode save writes the property. Any
							// failed check above falls through to the refocus below and to
							// uint.MaxValue at the end of the method.
							m_api["dev,address"]  = (object)strFmt;
							// 表示更新は不要らしい
							return 0;
						}
					}
					// 入力エラー対策
					EditAddress.SelectAll();
					// The save path never falls back to the default address; it simply fails.
					EditAddress.Focus();
				}
				else
				{
					// アドレス文字列を取得する(AribitraryDeviceの取り扱いに注意)
					string strAddress = (string)m_api["dev,address"];

					//ビットデバイスのときはビット指定フラグを付ける     2003-03-25
					bool bitFlag = false;
					if(Group == "guibitdevice")
					{
						bitFlag = true;
					}

					// A null or unparseable stored address skips the display and falls through to
					// the default-address fallback below.
					if( (strAddress != null) 
						&& (m_api.StringToDeviceItem( usModel, strAddress, ref DeviceItem,bitFlag) == 0) )
					{		
						// システムデバイスのときの該当文字列チェック
						if( ( Group != "guidsystemdevice" ) || ( m_api.IsSystemDeviceItem( DeviceItem ) == true ) )
						{
							// 変換できるかどうかは関係無し（固定長文字列）

							m_api.DeviceItemToString( usModel, DeviceItem, ref strAddress , bitFlag);

							// デバイスコードの逆引き
							ushort usDevTypeCode  = DeviceItem[2];
							// Bytes 2 and 3 of the device item hold the device code, low byte
							// first. It is looked up in m_Tbl, whose keys were set in
							// ControlInitialize.
							usDevTypeCode |= (ushort)(DeviceItem[3] << 8);
							//デバイス文字列取得
							string strDevType = (string)m_Tbl[(int)usDevTypeCode];

							// CPUNo取得
							ushort usCPUno  = DeviceItem[7];
							int		iPointPos	= 0;	// 小数点位置 2003-03-24

							// A device code with no entry in m_Tbl leaves strDevType null. The
							// stored address is then treated as unreadable and replaced by the
							// model default.
							if((strDevType != null)&&(strDevType != ""))
							{
								// 画面表示
								ComboDeviceType.Text   = strDevType;
								// The combo text is set first because selecting an item can fire
								// ComboDeviceType_SelectedIndexChanged, which resets Minimum,
								// Maximum and Value. Minimum is lowered so that assigning a
								// smaller stored CPU does not throw.
								if( usCPUno < udCPUNo.Minimum )
									udCPUNo.Minimum = usCPUno;
								udCPUNo.Value		   = usCPUno;
								this.udCPUNo.Text	   = usCPUno.ToString();
								
								//Label表示・udCPUNoのMin&Max調整
								if((usDevTypeCode == 131)||(usDevTypeCode == 132))
								{
									// %IX,%QX,%IW,%QW
									// 共有・ユニット間
									this.ControlShow( "lbCPUNo",false);
									this.ControlShow( "lbSXNo",true);
									// Math.Min gives 0 when the stored station number is 0 and 1
									// otherwise, so a stored 0 stays valid here even though
									// choosing the prefix by hand sets the minimum to 1.
									this.udCPUNo.Minimum =	System.Math.Min((int)usCPUno, 1);
									this.udCPUNo.Maximum = 238;

									if(usCPUno != 0)
									{
										// その他
										iPointPos=strAddress.IndexOf('.');
										// With a non-zero CPU the text looks like "%IW5.12", so
										// everything after the first dot is the address.
										this.EditAddress.Text = strAddress.Substring(iPointPos = iPointPos+1);
									}
									else
									{
										// With station 0 the text has no dot, as in "%IW12", so
										// cutting off the prefix length of 3 leaves "12".
										this.EditAddress.Text = strAddress.Substring(strDevType.Length);
									}
								}
								else
								{
									// その他
									this.ControlShow( "lbCPUNo",true);
									this.ControlShow( "lbSXNo",false);
									this.udCPUNo.Minimum =	0;
									// %M devices take CPU numbers 0 to 7, the same range
									// ComboDeviceType_SelectedIndexChanged sets.
									this.udCPUNo.Maximum =	7;

									if(usCPUno != 0)
									{
										// その他
										iPointPos=strAddress.IndexOf('.');
										// The %M form has two dots, as in "%MW2.10.5". The CPU
										// part and the area part are stripped one after the other.
										strAddress = strAddress.Substring(iPointPos = iPointPos+1);
										iPointPos=strAddress.IndexOf('.');
										this.EditAddress.Text = strAddress.Substring(iPointPos = iPointPos+1);
									}
									else
									{
										// With CPU 0 the text is the prefix plus the address, as
										// in "%MW3.12"; removing the five prefix characters leaves
										// "12".
										this.EditAddress.Text = strAddress.Substring(strDevType.Length);
									}
								}

								// 表示更新
								return 0;
							}
						}
					}

					// 分からない場合は標準(WS/WW)にする
					byte bDft;
					// The default-address kind is 0 for system devices, 1 for bit devices and 2
					// for word devices.
					if(Group == "guidsystemdevice") bDft = 0;
					else if(Group == "guibitdevice") bDft = 1;
					else bDft = 2;
						
					// 機種のデフォルトアドレスを取得
					if( m_api.GetDefaultAddress( usModel, bDft, ref DeviceItemTmp ) == 0 ) 
					{
						// デバイスアイテムを取得する
						if( m_api.DeviceItemToString( usModel, DeviceItemTmp, ref strAddress, bitFlag )== 0 )
						{

							// The default is stored, and the exchange runs again with the same
							// direction on that address.
							m_api["dev,address"]  = (string)strAddress;
							// 再帰処理表示更新
							return DoDataExchange(bSave);
						}
					}
				}

			}
			catch
			{
				// Any exception, such as a model that will not convert or a Substring outside the
				// text, is reported as failure.
				return uint.MaxValue;
			}

			return uint.MaxValue;
		}

		/// <summary>
		/// Fires both when the user picks a prefix and when the show path sets the combo text. It
		/// resets the spin box range and value for that prefix kind.
		/// </summary>
		private void ComboDeviceType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(ComboDeviceType.Text)
			{
				case "%IX":
				case "%IW":
				case "%QX":
				case "%QW":
					// 共有・ユニット間
					this.ControlShow( "lbCPUNo",false);
					this.ControlShow( "lbSXNo",true);
					udCPUNo.Minimum =	1;
					udCPUNo.Maximum = 238;
					udCPUNo.Value	= 1;
					break;
				case "%MX1.":
				case "%MW1.":
				case "%MX3.":
				case "%MW3.":
				case "%MX10.":
				case "%MW10.":
					// その他
					this.ControlShow( "lbCPUNo",true);
					this.ControlShow( "lbSXNo",false);
					udCPUNo.Minimum =	0;
					udCPUNo.Maximum =	7;
					// %M prefixes start at CPU 0 within 0 to 7, and 0 means no CPU part in the
					// saved address.
					udCPUNo.Value	= 0;
					break;
			}
		}

		/// <summary>
		/// 可変長デバイスの表示を行うために取得したVARファイルより、VAR情報を取得してコントロールに反映する
		/// </summary>
		/// <remarks>
		/// VARファイルをグローバル変数に保存して、その変数を利用して可変長デバイスの表示を行う
		/// </remarks>
		/// <param name="strGroup">デバイス種別</param>
		/// <param name="usModel">機種</param>
		/// <param name="strAddress">gws.confに保存された値</param>
		public void ControlInitializeVariable(string strGroup, ushort usModel, string strAddress)
		{
			//機種プロジェクトの拡張子(.EXT)情報を読み込む
			m_EXTFile.LoadEXTFile( m_api, 32 );

			//機種プロジェクトの拡張子(VAR)情報を読み込む
			if( m_VARFile.Initialize( m_EXTFile, usModel, false ) == false )
			{
				//VARファイルが無い場合は何もしない
				return ;
			}
			//可変長デバイス情報の変数数を確認
			if( m_VARFile.m_VAREntryCount == 0 )
			{
				//変数数が０の場合何もしない
				return ;
			}

			// ワークシート情報の取得
			// cbWorksheet コンボボックのLIST作成をします
			cbWorksheet.Items.Clear();
			// ワークシートの数だけ表示する
			VAREntry stVAREntry ;
			// Each early return above and here happens before m_TblVAREntryIndex is filled, so
			// variable mode then keeps failing in DoDataExchangeVariable.
			if( m_VARFile.m_WorkSheetCount > 0 )
			{
				string strworksheet;
				foreach(VarWorksheet stWorkSheet in m_VARFile.m_stWorkSheetList)
				{
					//各項目取得GetWorkSheet(X)
					if( stWorkSheet.m_strConfigurationName != "" )
					{
						// Worksheet text is "configuration.resource.worksheet", or
						// "resource.worksheet" when the configuration name is empty;
						// DoDataExchangeVariable rebuilds the same text to strip it from a name.
						strworksheet = stWorkSheet.m_strConfigurationName 
							+ '.' + stWorkSheet.m_strResourceName 
							+ '.' + stWorkSheet.m_strWorkSheetName;
					}
					else
					{
						strworksheet = stWorkSheet.m_strResourceName + '.' + stWorkSheet.m_strWorkSheetName;
					}
					// Combo item i belongs to worksheet i, the same index an entry's m_usWorkSheet
					// holds. Selecting item 0 fires cbWorksheet_SelectedIndexChanged, which draws
					// with this.Group before the setter has updated it, so the tree is drawn again
					// below with strGroup.
					cbWorksheet.Items.Add(strworksheet);
				}
				//最初のワークシートを選択状態にする
				cbWorksheet.SelectedIndex = 0;
			}
			else
			{
				//ワークシートが０の場合は何もしない
				return ;
			}

			//TreeViewの構築
			DrawTree( strGroup, m_VARFile.m_VAREntryList );			
			
			//デバイスコード検索用テーブルの作成
			for( int ix=0 ; ix < m_VARFile.m_VAREntryCount ; ix++ )
			{
				// When two entries share a device code, the later index overwrites the earlier
				// one.
				if( m_VARFile.GetVAREntry( ix, out stVAREntry ) == true )
				{
					//デバイスコードを登録してHashTableキーとしす
					//Valueには、VAREntry[]の添え字を登録する
					m_TblVAREntryIndex[ stVAREntry.m_usDeviceCode ] = ix ;
				}
			}
			
			// Only the bit group leaves the bit combo to tbVarName_TextChanged; the other two
			// groups disable it.
			switch (strGroup)
			{
				case "guidsystemdevice":
					this.cbVariableBit.Enabled = false;
					break;

				case "guibitdevice":
					break;

				case "guiworddevice":
					this.cbVariableBit.Enabled = false;
					break;
			}

		}
		/// <summary>
		///  dialog内にあるコントロールの値を取得・設定 する関数
		/// </summary>
		/// <param name="bSave">保存(true)/表示(false)</param>
		/// <returns></returns>
		private uint DoDataExchangeVariable( bool bSave )
		{
			// プロパティが未初期化の場合は、失敗リターン
			if( m_TblVAREntryIndex.Count == 0 )
			{
				// An empty table means no variable file was loaded; neither saving nor showing is
				// attempted.
				return uint.MaxValue;
			}

			object oModel = m_api["dev,model"];
			ushort usModel = Convert.ToUInt16(oModel);

			string		strVarName;
			bool		bitFlag;
			byte[]		byDeviceItem = null;
			bool		bitFlag2;
			// Saving builds "worksheet.variable", plus ".bit" when allowed. Worksheet "R.W",
			// variable "A" and bit "3" give "R.W.A.3" before the gateway parses and normalises it.
			if( bSave == true )
			{

				// ゲートウエイにアイテムを学習させる
				bitFlag = false;
				if(Group == "guibitdevice")
				{
					bitFlag = true;
				}
				if( bitFlag == true )
				{
					// ビット軸を指定している
					strVarName  = cbWorksheet.Text + "."
						+ tbVarName.Text;
					// The bit suffix is added only while the bit combo is enabled, that is for 1-
					// and 2-size standard types.
					if( this.cbVariableBit.Enabled == true)
					{
						// 可変長ビット有効（DIDO/BOOL)
						strVarName  = strVarName + "." + cbVariableBit.Text ;
					}
				}
				else
				{
					// ビット軸を指定していない
					strVarName  = cbWorksheet.Text + "." + tbVarName.Text ;
				}
				// アイテムを文字から解析して、byte配列に変換：正しいかどうかのチェックになる
				if((m_api.StringToDeviceItem( usModel, strVarName,ref byDeviceItem,bitFlag) == 0)
					// アイテムを解析して、文字に変換
					&& (m_api.DeviceItemToString( usModel, byDeviceItem, ref strVarName,bitFlag) == 0))
				{
					// プロパティへ保存　：　変数ではなく、Arbitraryスタイルで保存する
					m_api["dev,address"]  = (object)strVarName;
					// Returning 0 lets BtnEnt_Click close the dialog; a parse failure falls
					// through to uint.MaxValue at the end.
					return 0;
				}
			}
			else
			{
				// 表示の場合
				strVarName  = (string)m_api["dev,address"];

				bitFlag2 = false;
				if(Group == "guibitdevice")
				{
					bitFlag2 = true;
				}
				if((strVarName != null) 
					&& ( (m_api.StringToDeviceItem( usModel, strVarName,ref byDeviceItem,bitFlag2) == 0)))
				{
					if( Group != "guidsystemdevice" || m_api.IsSystemDeviceItem( byDeviceItem ) == true ) 
					{
						// デバイスコードを取得して、表示オフセットをとる
						ushort usDeviceCode;
						// Bytes 2 and 3 give the device code low byte first, the same way
						// IsVariableAddress reads it.
						usDeviceCode = byDeviceItem[2];
						usDeviceCode |= (ushort)(byDeviceItem[3] << 8);
						uint uiOffset;
						// Bytes 4 to 7 make up a 32-bit word offset, little-endian. For bytes 05
						// 00 00 00 the offset is 5.
						uiOffset = byDeviceItem[4];
						uiOffset |= (uint)  byDeviceItem[5] << 8;
						uiOffset |= (uint)  byDeviceItem[6] << 16;
						uiOffset |= (uint)  byDeviceItem[7] << 24;
						//ビット番号の取得：追加 2003-03-27
						byte byBitPos;
						// The low five bits of byte 0 hold the bit number, 0 to 31.
						byBitPos = (byte)( byDeviceItem[0] & 0x1f );
						//満足する結果を返す文字列
						string strVname;

						// テンポラリのバッファにゲートウエイから逆引き文字列を作成させる
						strVname = strVarName;
						VAREntry stVar;
						string	strWS;
						// ツリー内の項目に存在するはずである
						if( m_TblVAREntryIndex.ContainsKey( usDeviceCode ) == true )
						{
							// The entry is looked up by the device code from the stored item,
							// using the index table built in ControlInitializeVariable.
							m_VARFile.GetVAREntry( (int)m_TblVAREntryIndex[ usDeviceCode ],out stVar);
						}
						else
						{
							// A code that is not from the loaded variable file fails outright,
							// without the default-address fallback.
							return uint.MaxValue;
						}
						// When GetBaseDataType returns non-zero, the bit number is cleared and the
						// item is formatted without the bit flag, so strVname names the variable
						// itself.
						if( m_VARFile.GetBaseDataType( stVar.m_usDataType ) != 0 )
						{
							// 標準型から取れない場合は、bitアイテムを%MXにする
							byDeviceItem[0] = 0;
							if( m_api.DeviceItemToString( usModel, byDeviceItem, ref strVname ,false) != 0 )
							{
								return uint.MaxValue;
							}
						}
						// ワークシートコンボボックスの指定
						cbWorksheet.SelectedIndex = (int)stVar.m_usWorkSheet;
						// ワークシート+'.'の文字列作成
						strWS = "";
						// The worksheet prefix is rebuilt exactly as ControlInitializeVariable
						// built the combo text, so its length can be cut off the front of the
						// name. The extra 1 skips the dot that follows it.
						if( this.m_VARFile.m_stWorkSheetList[ stVar.m_usWorkSheet ].m_strConfigurationName !="" )
						{
							strWS = strWS 
								+ m_VARFile.m_stWorkSheetList[ stVar.m_usWorkSheet ].m_strConfigurationName + '.';;
						}
						// Example: configuration "C", resource "R" and worksheet "W" give "C.R.W"
						// of length 5. From "C.R.W.Var", Substring(6) leaves "Var".
						strWS = strWS 
							+ m_VARFile.m_stWorkSheetList[ stVar.m_usWorkSheet ].m_strResourceName + '.'
							+ m_VARFile.m_stWorkSheetList[ stVar.m_usWorkSheet ].m_strWorkSheetName ;
							
						// 変数名編集エリアにワークシートを除いたアドレスを表示
						tbVarName.Text  = strVname.Substring(strWS.Length + 1);

						// ビットコンボボックスの初期化
						this.cbVariableBit.Items.Clear();
						// Setting tbVarName.Text above fires tbVarName_TextChanged, which may
						// already have filled the bit combo. It is reset here so the stored bit
						// can be applied below.
						this.cbVariableBit.Enabled = false;

						// ツリーのフォーカス設定
						// m_TblVARFullNames から、フルパス変数名文字列をキーにTreeNode情報を取得
						if( m_TblVARFullNames.ContainsKey( tbVarName.Text ) )
						{
							// Selecting the node scrolls the tree to the stored variable when its
							// name is known.
							tvEntryList.SelectedNode = (System.Windows.Forms.TreeNode)m_TblVARFullNames[ tbVarName.Text ];
						}
						
						// ビットデバイスの場合はビットコンボボックスを設定する
						if( bitFlag2 == true && m_TblVARFullNames.ContainsKey( tbVarName.Text ) )
						{
							System.Windows.Forms.TreeNode	tnAdd;
							ushort					usTag;
														
							tnAdd							= (System.Windows.Forms.TreeNode)m_TblVARFullNames[ tbVarName.Text ];
							// The tag is the data type number that DrawTree or the helper methods
							// stored on the node.
							usTag							= (ushort)tnAdd.Tag;
							switch( this.m_VARFile.m_stDataTypeList[ usTag ].m_usDataTypeSize )
							{
							case 1:
								// ビットデバイス［BOOL.DID.DOD］の場合
								// ビットコンボボックスの生成
								for(long lBtNo = 0 ; lBtNo < 16 ; lBtNo++ )
								{
									// A 1-size type offers bits 0 to 15; the stored bit number
									// selects the item directly.
									cbVariableBit.Items.Add(Convert.ToString(lBtNo,10));
								}
								// ビットコンボボックスの値をビット番号から決定する
								cbVariableBit.SelectedIndex = byBitPos;
								cbVariableBit.Enabled = true;
								break;
							case 2:
								// ワードデバイス［INT.UINT］の場合
								// ビットコンボボックスの生成
								for(long lBtNo = 0 ; lBtNo < 32 ; lBtNo++ )
								{
									cbVariableBit.Items.Add(Convert.ToString(lBtNo,10));
								}

								// 変数先頭アドレスの取得
								if( m_api.StringToDeviceItem( usModel, strVname, ref byDeviceItem, false ) != 0 )
								{
									// The name without a bit is parsed again to get the variable's
									// first word, so the stored word can be compared with it.
									return uint.MaxValue;
								}

								//アドレスオフセットの取得 2003-03-25
								uint	uiInOffset;
								uiInOffset = byDeviceItem[4];
								uiInOffset |= (uint)  byDeviceItem[5] << 8;
								uiInOffset |= (uint)  byDeviceItem[6] << 16;
								uiInOffset |= (uint)  byDeviceItem[7] << 24;
							
								uint uiDmyOffset;
								//2つのアドレスのワードオフセット値の差分が1なら上位ワードのビット番号とする
								uiDmyOffset = uiOffset - uiInOffset;
								if(uiDmyOffset == 1  && byBitPos < 16)
								{
									// Example: a variable starting at word 100 and a stored item
									// at word 101, bit 3, differ by 1, so the combo shows bit 19.
									byBitPos = (byte)(byBitPos + 16);
								}

								// ビットコンボボックスの値をビット番号から決定する
								cbVariableBit.SelectedIndex = byBitPos;
								cbVariableBit.Enabled = true;
								break;
							case 0:
								// ビットデバイス［BOOL.DID.DOD］でもワードデバイス［INT.UINT］でも無い場合 2003-03-27
								// ビット指定をそのまま入力する
								tbVarName.Text = strVarName.Substring(strWS.Length + 1);
								// For size 0 the name keeps whatever bit suffix the stored text
								// had, since no bit combo is offered. Other sizes leave the combo
								// empty and disabled.
								break;
							}
						}
						


						// 表示更新成功
						return 0;
					}
				}
					
				// 固定アドレスに置き換えてDoDataExchangeから呼び出す
				byte byType;
				// Same default-kind choice as DoDataExchange: 0 system, 1 bit, 2 word.
				if(Group == "guidsystemdevice") byType = 0;
				else if(Group == "guibitdevice") byType = 1;
				else byType = 2;
						
				// 機種のデフォルトアドレスを取得
				if( m_api.GetDefaultAddress( usModel, byType, ref byDeviceItem ) != 0 ) 
				{
					return uint.MaxValue;
				}
				// デバイスアイテムを取得する
				m_api.DeviceItemToString( usModel, byDeviceItem, ref strVarName, bitFlag2 );

				// The default is stored and the exchange runs again from DoDataExchange, which
				// picks the path from the radio buttons.
				m_api["dev,address"]  = (object)strVarName;
				// 再帰処理表示更新
				return DoDataExchange(bSave);
			}
			// 入力エラー対策
			return uint.MaxValue;
		}

		/// <summary>
		/// Shows or hides only the variable-mode controls; callers pair it with
		/// ShowDirectDialogControls using the opposite flag.
		/// </summary>
		private void ShowVariableDialogControls( bool Show )
		{
			tbVarName.Visible		= Show;
			cbWorksheet.Visible		= Show;
			tvEntryList.Visible		= Show;
			cbVariableBit.Visible	= Show;
			btEntVar.Visible		= Show;
		}

		/// <summary>
		/// Shows or hides the direct-mode controls, the keypad and both CPU labels together.
		/// DoDataExchange and the combo handler then settle which label stays visible.
		/// </summary>
		private void ShowDirectDialogControls( bool Show )
		{
			ComboDeviceType.Visible = Show;
			EditAddress.Visible		= Show;
			udCPUNo.Visible			= Show;
			lbCPUNo.Visible			= Show;
			lbSXNo.Visible			= Show;
			Btn0.Visible			= Show;
			Btn1.Visible			= Show;
			Btn2.Visible			= Show;
			Btn3.Visible			= Show;
			Btn4.Visible			= Show;
			Btn5.Visible			= Show;
			Btn6.Visible			= Show;
			Btn7.Visible			= Show;
			Btn8.Visible			= Show;
			Btn9.Visible			= Show;
			BtnBack.Visible			= Show;
			BtnDot.Visible			= Show;
			BtnClr.Visible			= Show;
			BtnEnt.Visible			= Show;
		}

		/// <summary>
		/// Needs at least four bytes. Code 0x8003 returns true; code 131 (0x0083) returns false.
		/// </summary>
		private bool IsVariableAddress(byte[] DeviceItem)
		{
			// デバイスコードを取得して、表示オフセットをとる
			ushort usDevCode;
			usDevCode = DeviceItem[2];
			usDevCode |= (ushort)(DeviceItem[3] << 8);

			// Bit 15 of the device code marks a variable-file entry instead of a fixed device.
			if( ( usDevCode & (ushort)0x8000 ) == 0x8000 )
			{
				return true;
			}
			return false;
		}

		//*****************************************************************************
		// ディバイス一覧表示関数
		//*****************************************************************************
		private void DrawTree( string strGroup, VAREntry[] stVAREntryList )
		{
			// ライト更新の始まりを知らせる
			this.tvEntryList.BeginUpdate();
			// Both name and tooltip tables are cleared before the tree is rebuilt, so no entry can
			// point at a node from the previous worksheet.
			this.m_TblVARFullNames.Clear();
			this.m_TblToolTips.Clear();

			// ツリー表示のクリア
			this.tvEntryList.Nodes.Clear();

			// ツールヒントも・・・
			if( this.ttVarInformation.GetToolTip(this.tvEntryList) != "" )
			{
				// Clears any tooltip still showing for a node that is about to be removed.
				this.ttVarInformation.SetToolTip(this.tvEntryList,"");
			}

			// エントリーが無いので、ツリー表示を想定しない・・
			if( stVAREntryList.Length == 0 )
			{
				this.tvEntryList.EndUpdate();
				return;
			}

			//第３軸の使用に伴い、信号ソースでフィルタリングを行わない

			// 相当数のエントリーが無かったら、そのワークシートを選択したときに変更通知が帰る場合があるので、
			// 何もしないで帰る必要がある。
			VAREntryForSort[] arWorkVAR = new VAREntryForSort[stVAREntryList.Length];
			// Counts entries that pass the filter, which then sizes the array used for sorting.
			int iWorkSheetMemberCnt = 0;
			// Keeps entries of the selected worksheet whose type nests at most two levels deep; ix
			// walks the entries and iy fills arWorkVAR.
			for( int ix=0, iy=0 ;ix < stVAREntryList.Length; ix++ )
			{
				// 該当ワークシート 且つ 入れ子レベル３未満  その他を追加していないこと
				if( (stVAREntryList[ix].m_usWorkSheet == cbWorksheet.SelectedIndex)
					&& (GetNestLevel(stVAREntryList[ix].m_usDataType) <= 2))
				{
					arWorkVAR[iy].m_strVarName = stVAREntryList[ix].m_strVarName;
					arWorkVAR[iy].m_iIndex	   = ix;
					arWorkVAR[iy].m_usDataType= stVAREntryList[ix].m_usDataType;
					iWorkSheetMemberCnt++;
					iy++;
				}
			}

			if( iWorkSheetMemberCnt == 0 )
			{
				this.tvEntryList.EndUpdate();
				return;
			}

			// arWorkVAR was sized for all entries; only the filled front part is copied and
			// sorted.
			VAREntryForSort[] arWorkSheetVAR = new VAREntryForSort[iWorkSheetMemberCnt];

			// 必要な領域のみにコピー
			System.Array.Copy(arWorkVAR,arWorkSheetVAR,iWorkSheetMemberCnt);

			// 変数名順にソート
			VAREntryComparer vComp = new VAREntryComparer();
			// Sorting uses VAREntryComparer over the copied entries; m_iIndex keeps the way back
			// to the original entry.
			System.Array.Sort(arWorkSheetVAR, (System.Collections.IComparer)vComp);

			// ツリー表示
			for( int ix=0 ;ix < iWorkSheetMemberCnt; ix++ )
			{
			
				// 軸情報を追加（Imageは未使用）
				System.Windows.Forms.TreeNode	tndummy = this.tvEntryList.Nodes.Add( arWorkSheetVAR[ix].m_strVarName );

				// 軸情報のデータタイプ番号を追加
				tndummy.Tag  = arWorkSheetVAR[ix].m_usDataType;
				
				// データタイプ名をToolTip情報に登録
				VAREntry	xx				  = stVAREntryList[ arWorkSheetVAR[ix].m_iIndex ];
				// The tooltip is the data type name, plus the entry's comment on a second line
				// when one exists.
				string		strToolTip		  = m_VARFile.m_stDataTypeList[ xx.m_usDataType ].m_strName;
				if(xx.m_strComment != null && xx.m_strComment.Length > 0)
				{
					// コメント情報もある場合は登録しておく
					strToolTip	+= "\n" + xx.m_strComment;
				}
				m_TblToolTips[ tndummy] = strToolTip;

				// そのデータタイプが配列なら、ツリーを配列の数だけ更に作る
				if(m_VARFile.m_stDataTypeList[ xx.m_usDataType ].m_usArraySize > 0)
				{
					// Array types are checked before structure types; only a type that is neither
					// becomes a selectable leaf.
					this.AddArrayItemsToNode( strGroup, tndummy, m_VARFile.m_stDataTypeList[ xx.m_usDataType ]);
				}
					// そのデータタイプがメンバー名を持つなら、ツリーをメンバーの数だけ更に作る
				else if(m_VARFile.m_stDataTypeList[ xx.m_usDataType ].m_sSubItemsInfo > 0)
				{
					this.AddSubItemsToNode( strGroup, tndummy, m_VARFile.m_stDataTypeList[ xx.m_usDataType ].m_stSubItems );
				}
				else
				{// 以下デバイスタイプごとに、データタイプの許可制御を行う
					switch(strGroup)
					{
						case "guidsystemdevice":
							//システムデバイスは該当機種以外はグレー表示
							if(m_VARFile.m_stDataTypeList[ xx.m_usDataType ].m_usDataTypeSize != 1)
							{
								// In the system group, any type whose size is not 1 is shown in
								// grey.
								tndummy.ForeColor=System.Drawing.Color.LightGray;
							}

							// System devices also require device type 128 or 129, the same codes
							// used by the system-device entries in m_Tbl.
							if(xx.m_ucDeviceType != 128 && xx.m_ucDeviceType != 129)
							{
								tndummy.ForeColor=System.Drawing.Color.LightGray;
							}
							break;

						case "guibitdevice":
							// データタイプ番号9はグレー
							if(xx.m_usDataType == 9)
							{
								// In the bit group only data type 9 is greyed; grey nodes cannot
								// be picked by double-click.
								tndummy.ForeColor=System.Drawing.Color.LightGray;

							}

							break;

						case "guiworddevice":
							// STD型以外はグレー
							if(xx.m_usDataType==0)
							{
								// In the word group only data type 0 is greyed.
								tndummy.ForeColor=System.Drawing.Color.LightGray;
							}
							break;
					}
					// Only leaf nodes are entered in m_TblVARFullNames, so tbVarName can only map
					// to a selectable variable.
					m_TblVARFullNames[ xx.m_strVarName ] = tndummy ;
				}
			}
			// Matches the BeginUpdate at the start; each earlier return also calls EndUpdate
			// before leaving.
			this.tvEntryList.EndUpdate();
		}

		/// <summary>
		/// ユーザ型のメンバー名の追加を行います
		/// </summary>
		/// <param name="strGroup">bit/word</param>
		/// <param name="trParentNode"></param>
		/// <param name="stSubItemList"></param>
		private void AddSubItemsToNode(string strGroup, System.Windows.Forms.TreeNode trParentNode, VARSubItem[] stSubItemList)
		{
			// そのデータタイプがメンバー名を持つなら、ツリーをメンバーの数だけ更に作る
			foreach( var si in stSubItemList)
			{
				// ツリー表示
				System.Windows.Forms.TreeNode	tndummy = new System.Windows.Forms.TreeNode( si.m_strName );
				// The node is added to its parent before recursing and before its FullPath is
				// read, because FullPath joins the parent chain with the "." separator; member
				// "Speed" under "Motor" gives "Motor.Speed".
				trParentNode.Nodes.Add( tndummy );
									// 軸情報のデータ型番号を追加
				tndummy.Tag  = si.m_usDataType;
									// データタイプ名をToolTipに登録
				string	tooltip	= m_VARFile.m_stDataTypeList[ si.m_usDataType ].m_strName;
				// Member tooltips carry only the data type name, with no comment.
				m_TblToolTips[tndummy] = tooltip;

				// そのデータタイプが配列なら、ツリーを配列の数だけ更に作る
				if(m_VARFile.m_stDataTypeList[ si.m_usDataType ].m_usArraySize > 0)
				{
					this.AddArrayItemsToNode( strGroup, tndummy, m_VARFile.m_stDataTypeList[ si.m_usDataType ]);
				}
					// そのデータタイプがメンバー名を持つなら、ツリーをメンバーの数だけ更に作る
				else if(m_VARFile.m_stDataTypeList[ si.m_usDataType ].m_sSubItemsInfo > 0)
				{
					this.AddSubItemsToNode( strGroup, tndummy, m_VARFile.m_stDataTypeList[ si.m_usDataType ].m_stSubItems );
				}
				else
				{// 以下デバイスタイプごとに、データタイプの許可制御を行う
					switch(strGroup)
					{
						case "guidsystemdevice":
							//システムデバイスは該当機種以外はグレー表示
							if(m_VARFile.m_stDataTypeList[ si.m_usDataType ].m_usDataTypeSize != 1)
							{
								// Members of the system group are greyed only by size; the
								// device-type test exists only for top-level entries in DrawTree.
								tndummy.ForeColor=System.Drawing.Color.LightGray;
							}

							break;

						case "guibitdevice":
							// データタイプ番号9はグレー
							if(si.m_usDataType == 9)
							{
								tndummy.ForeColor=System.Drawing.Color.LightGray;

							}

							break;

						case "guiworddevice":
							// STD型以外はグレー
							if(si.m_usDataType==0)
							{
								tndummy.ForeColor=System.Drawing.Color.LightGray;
							}
							break;
					}
							// 変数定義の完成したノードをフルパス名で辞書に保存
					m_TblVARFullNames[tndummy.FullPath]	 = tndummy ;
				}
			}
		}

		/// <summary>
		/// ユーザ型の添字名の追加を行います
		/// </summary>
		/// <param name="strGroup">bit/word</param>
		/// <param name="trParentNode"></param>
		/// <param name="stDataType"></param>
		private void AddArrayItemsToNode(string strGroup, System.Windows.Forms.TreeNode trParentNode, VARDataType stDataType)
		{
			// データの配列数が0以下の時
			if( stDataType.m_usArraySize == 0 )
			{
				// 登録無し
				return ;
			}

			// 添字の書式文字列を作る
			// 添字番号の最大値[stDtatype.c_usArraySize-1]の桁数を求める
			System.Windows.Forms.TreeNode	tndummy;
			// The subscript width follows the largest index. For an array size of 100, the largest
			// index 99 has 2 digits, so "D2" gives "[00]" to "[99]" before the base offset is
			// added.
			int inumdig = (stDataType.m_usArraySize -1).ToString().Length;
			string strfmt = "D" + inumdig.ToString();	// D???
			// The subscript adds the base offset to the loop index. Size 3 with base 1 gives one
			// digit and the nodes "[1]", "[2]" and "[3]".
			for( int iarray = 0 ; iarray < stDataType.m_usArraySize ; iarray++ )
			{
				// [???0?] みたいな形式の配列名を作る
				string strDspName = '[' + (iarray + stDataType.m_sSubItemsInfo).ToString(strfmt) + ']';
				//配列情報のバイス名を追加（Imageは未使用）
				tndummy = new System.Windows.Forms.TreeNode( strDspName );
				// Because the element text includes the brackets, an element's FullPath looks like
				// "Arr.[1]", and that is its key in m_TblVARFullNames.
				trParentNode.Nodes.Add( tndummy );

				// 配列情報のポインタ先 データタイプ番号を追加
				tndummy.Tag  = stDataType.m_usArrayType;				// 配列情報で取り直す

				// デバイス型名をToolTipに登録
				string	tooltip	= m_VARFile.m_stDataTypeList[ stDataType.m_usArrayType ].m_strName;
				m_TblToolTips[tndummy] = tooltip;

				// そのデータタイプが配列なら、ツリーを配列の数だけ更に作る
				if(m_VARFile.m_stDataTypeList[ stDataType.m_usArrayType ].m_usArraySize > 0)
				{// 配列のデータタイプが同じ
					// Every element is expanded again for nested arrays, so an array of arrays
					// produces one level of subscript nodes per dimension.
					this.AddArrayItemsToNode( strGroup, tndummy, m_VARFile.m_stDataTypeList[ stDataType.m_usArrayType ]);
				}
				// そのデータタイプがメンバー名を持つなら、ツリーをメンバーの数だけ更に作る
				else if(m_VARFile.m_stDataTypeList[ stDataType.m_usArrayType ].m_sSubItemsInfo > 0)
				{
					AddSubItemsToNode( strGroup, tndummy, m_VARFile.m_stDataTypeList[ stDataType.m_usArrayType ].m_stSubItems );
				}
				else
				{// 以下デバイスタイプごとに、データタイプの許可制御を行う
					switch(strGroup)
					{
						case "guidsystemdevice":
							//システムデバイスは該当機種以外はグレー表示
							if(m_VARFile.m_stDataTypeList[ stDataType.m_usArrayType ].m_usDataTypeSize != 1)
							{
								tndummy.ForeColor=System.Drawing.Color.LightGray;
							}

							break;

						case "guibitdevice":
							// データタイプ番号9はグレー
							if(stDataType.m_usArrayType == 9)
							{
								tndummy.ForeColor=System.Drawing.Color.LightGray;

							}

							break;

						case "guiworddevice":
							// STD型以外はグレー
							if(stDataType.m_usArrayType==0)
							{
								tndummy.ForeColor=System.Drawing.Color.LightGray;
							}
							break;
					}

						// 変数定義の完成したノードをフルパス名で辞書に保存
					m_TblVARFullNames[tndummy.FullPath] = tndummy;
				}
			}
		}

		/// <summary>
		/// 登録済みの変数名
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbWorksheet_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Rebuilds the tree for the newly chosen worksheet, which also clears the name and
			// tooltip tables.
			DrawTree( this.Group, m_VARFile.m_VAREntryList );
		}

		/// <summary>
		/// ツリーに表示された変数の選択
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tvEntryList_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click copies the full path of a selectable node into the name box.
			System.Windows.Forms.TreeNode	selnode = this.tvEntryList.SelectedNode;
			if( selnode == null )
			{
				return ;
			}
			string			strText = selnode.FullPath;
			// Empty paths and greyed nodes are ignored, so only allowed variables reach tbVarName.
			if( strText == "" )
			{
				return;
			}

		// グレーのときはダブルクリックで入力できないようにする 2003-03-25
		if( selnode.ForeColor ==  System.Drawing.Color.LightGray )
		{
			return ;
		}
		// Setting the text fires tbVarName_TextChanged, which fills the bit combo for the chosen
		// type.
		tbVarName.Text		= strText;
		}

		/// <summary>
		/// ツリーに表示された変数のツールヒント表示（マウスが動いた時）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tvEntryList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string		strText;

			// The node under the pointer chooses the tooltip; a point on no node, or a node
			// without tooltip text, clears it.
			System.Windows.Forms.TreeNode	mousepointnode = this.tvEntryList.GetNodeAt(e.X,e.Y);
			if( mousepointnode != null && m_TblToolTips.ContainsKey( mousepointnode ) )
			{
				strText = (string)m_TblToolTips[ mousepointnode ];
			}
			else
			{
				strText = "";
			}
			// テキストが更新されたら表示も更新
			if( this.ttVarInformation.GetToolTip(this.tvEntryList) != strText )
			{
				// The tooltip is reset only when its text changes, so it is not restarted on every
				// mouse move.
				this.ttVarInformation.SetToolTip(this.tvEntryList,strText);
			}
		}

		/// <summary>
		/// ツリー表示機能でToolTip表示領域を外れた時の制御
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tvEntryList_MouseLeave(object sender,System.EventArgs e)
		{
			// ツールヒントも・・・
			if( this.ttVarInformation.GetToolTip(this.tvEntryList) != "" )
			{
				// Clears the tree tooltip when the pointer leaves, so no stale text shows next
				// time.
				this.ttVarInformation.SetToolTip(this.tvEntryList,"");
			}
		}	

		/// <summary>
		/// バリアント型の入れ子レベルを取得して戻す
		/// </summary>
		/// <param name="usDataType"></param>
		/// <returns></returns>
		private int GetNestLevel( ushort usDataType )
		{
			// Plain types are level 0; DrawTree keeps only types whose level is at most 2.
			int		iNestLevel = 0;

			VARDataType	vd;
			vd = m_VARFile.m_stDataTypeList[ usDataType ];
			if(vd.m_usArraySize > 0)
			{// 配列データタイプが登録されているとき
				// An array adds one level, and a structure adds one plus its deepest member. A
				// plain type is 0, so an array of structures of plain types is 2.
				iNestLevel = 1 + GetNestLevel(vd.m_usArrayType);
			}
			else if(vd.m_sSubItemsInfo > 0)
			{// ユーザ型の定義のメンバー型が登録されている
				int	iNestWork = 0;
				// For a structure, the deepest member decides the level, and the loop runs over
				// the m_sSubItemsInfo members.
				for( int ix=0; ix < vd.m_sSubItemsInfo ; ix++ )
				{
					int iTmpNest = GetNestLevel(vd.m_stSubItems[ix].m_usDataType);
					if(iTmpNest > iNestWork)
						iNestWork = iTmpNest;
				}

				iNestLevel = 1 + iNestWork;
			}
			return iNestLevel;
		}

		/// <summary>
		/// 直接指定に入力形式の変更を行う
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdAddress_CheckedChanged(object sender, System.EventArgs e)
		{
			// Wired only to rdVariable, but it also runs when rdDirectAddress is chosen, because
			// checking one button unchecks the other.
			this.ShowDirectDialogControls(this.rdDirectAddress.Checked);
			
			this.ShowVariableDialogControls(this.rdVariable.Checked);
			// 直接入力に変更があったら、表示を更新する
			if(this.rdDirectAddress.Checked)
			{
				// Switching back to direct mode reloads the direct controls from the stored
				// address.
				this.DoDataExchange(false);	
			}
		}

		private void tbVarName_TextChanged(object sender, System.EventArgs e)
		{
			// Only the bit group uses the bit combo; other groups leave it as
			// ControlInitializeVariable set it.
			if(Group != "guibitdevice")
			{
				// 入力装置モード以外はビット軸は無い
				return ;
			}
			// The list is emptied first, so each name change starts from a clean combo.
			this.cbVariableBit.Items.Clear();;
			if( m_TblVARFullNames.ContainsKey( tbVarName.Text ) )
			{
				// 選択項目がビットのときはコントロールの中にデフォルトセットされいてるものを使用する					
				if((ushort)((System.Windows.Forms.TreeNode)m_TblVARFullNames[tbVarName.Text]).Tag < this.m_VARFile.m_StandardDataTypesCount)
				{
					// 標準型          
					switch(this.m_VARFile.m_stDataTypeList[(ushort)((System.Windows.Forms.TreeNode)m_TblVARFullNames[tbVarName.Text]).Tag].m_usDataTypeSize)
					{

					// Standard types of size 1 offer bits 0 to 15, size 2 offer bits 0 to 31; both
					// start at bit 0.
					case 1:
						// ビットデバイス［BOOL.DID.DOD］の場合
						// ビットコンボボックスの生成
						for(long lBtNo = 0 ; lBtNo < 16 ; lBtNo++ )
						{
							cbVariableBit.Items.Add(Convert.ToString(lBtNo,10));
						}
						// ビットコンボボックスの値をビット番号から決定する
						cbVariableBit.SelectedIndex = 0;
						cbVariableBit.Enabled = true;
						return;

					case 2:
						// ワードデバイス［INT.UINT］の場合
						// ビットコンボボックスの生成
						for(long lBtNo = 0 ; lBtNo < 32 ; lBtNo++ )
						{
							cbVariableBit.Items.Add(Convert.ToString(lBtNo,10));
						}
						// ビットコンボボックスの値をビット番号から決定する
						cbVariableBit.SelectedIndex = 0;
						cbVariableBit.Enabled = true;
						return;
					}
				}
			}
			// An unknown name, a non-standard type or any other size leaves the combo empty and
			// disabled, and the save then adds no bit suffix.
			this.cbVariableBit.Enabled = false;
		}

		/// <summary>
		/// ワークシートコンボボックスがカーソル上にある時にツールヒント表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbWorksheet_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The tooltip shows the full worksheet text, which may be wider than the combo.
			string		strText="";

			// While the list is open, no tooltip is shown, so it does not cover the items.
			if( cbWorksheet.DroppedDown == false )
			{
				// リストを開いていない時だけツールヒント
				strText = cbWorksheet.Text;
			}

			// テキストが更新されたら表示も更新
			if( this.ttVarInformation.GetToolTip(this.cbWorksheet) != strText )
			{
				// As with the tree, the tooltip is set only when its text changes.
				this.ttVarInformation.SetToolTip(this.cbWorksheet,strText);
			}
		}

		/// <summary>
		/// ワークシートコンボボックスにカーソル上を通過した後にツールヒントを消す
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbWorksheet_MouseLeave(object sender, System.EventArgs e)
		{
			// ツールヒントも・・・
			if( this.ttVarInformation.GetToolTip(this.cbWorksheet) != "" )
			{
				// Clears the worksheet tooltip when the pointer leaves the combo.
				this.ttVarInformation.SetToolTip(this.cbWorksheet,"");
			}
		}
	}
}
