/*
 * A modal dialog that creates, edits or shows one data type on a DriverStorage: either a structure
 * of named members or a fixed-length custom string. Initialize must run before the form is shown.
 * It loads the predefined names into the name combo, builds the member type list and the grid,
 * loads any existing type, then applies read-only mode. Leaving or picking a name that matches a
 * predefined type fills the grid from that definition and locks it. OK checks the name and the
 * members, flattens the grid or the length into a string list, and hands that list to the storage;
 * clipboard text can replace the members beforehand.
 */
#region Using directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Data.SqlClient;
using BradeVel.BaseClasses.EditDriver.Interface;
using System.Runtime.Serialization;
using System.Xml.Serialization;
#endregion

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// Summary description for DataType.
	/// </summary>
	public class DataType : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbDataTypeName;
		private System.Windows.Forms.Label lbMembersList;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btPasteMembers;
		private System.Windows.Forms.DataGrid dgStructMembers;
		private System.Windows.Forms.ComboBox comboName;
		/// <summary>
		/// String table for the title, the column headers and every message box.
		/// </summary>
		private System.Resources.ResourceManager m_RM;
		private DriverStorage m_DriverStorage;
		private System.Data.DataTable m_DataTable;
		/// <summary>
		/// Choices bound to the grid's type column: the sorted base types first, then user types in
		/// storage order.
		/// </summary>
		private System.Collections.ArrayList m_ComboDataList;
		/// <summary>
		/// Last committed name, set by Initialize and by comboName_Leave.
		/// </summary>
		private string m_DataTypeName = "";
		/// <summary>
		/// Combo text as of the last leave; it is restored when a disabled predefined entry is
		/// picked.
		/// </summary>
		private string m_ComboEditStr = "";
		/// <summary>
		/// Name the dialog was opened with, empty for a new type; on OK this entry is deleted from
		/// storage before the add.
		/// </summary>
		private string m_OrigName = "";
		private bool m_bReadOnly = false;
		/// <summary>
		/// Set while the name matches a predefined type; OK then only registers the name.
		/// </summary>
		private bool m_bPredefined = false;
		/// <summary>
		/// Fixed by Initialize; when set, SetReadOnly always applies read-only.
		/// </summary>
		private bool m_bViewMode = false;
		/// <summary>
		/// True only while Initialize runs, so the combo events it raises neither warn nor commit.
		/// </summary>
		private bool m_bInitialize = false;
		private System.Windows.Forms.CheckBox chkCustomStr;
		/// <summary>
		/// One flag per name combo item, filled by PopulateControlWithPredefines; false marks a
		/// reserved predefined name.
		/// </summary>
		private bool[] m_PreDTEnabled = null;
		/// <summary>
		/// Guards comboName_SelectedValueChanged, which changes the combo's own text and index.
		/// </summary>
		private bool bCmbNameChanging = false;
		private System.Windows.Forms.Label lblMaxChar;
		private System.Windows.Forms.NumericUpDown udMaxChar;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// -1 until comboName_MeasureItem first measures; after that it is the height used for
		/// every item.
		/// </summary>
		private int m_CBItemHeight = -1;

		public DataType()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			string sMyMgr = string.Format("{0}.String", this.GetType().Namespace); 
			// The table is the String resource in this class's namespace, here
			// BradeVel.Drivers.ROC_ETIP.String.
			m_RM = new System.Resources.ResourceManager(sMyMgr, System.Reflection.Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DataType));
			this.lbDataTypeName = new System.Windows.Forms.Label();
			this.dgStructMembers = new System.Windows.Forms.DataGrid();
			this.lbMembersList = new System.Windows.Forms.Label();
			this.btCancel = new System.Windows.Forms.Button();
			this.btOK = new System.Windows.Forms.Button();
			this.btPasteMembers = new System.Windows.Forms.Button();
			this.comboName = new System.Windows.Forms.ComboBox();
			this.chkCustomStr = new System.Windows.Forms.CheckBox();
			this.lblMaxChar = new System.Windows.Forms.Label();
			this.udMaxChar = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.dgStructMembers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udMaxChar)).BeginInit();
			this.SuspendLayout();
			// 
			// lbDataTypeName
			// 
			this.lbDataTypeName.AccessibleDescription = resources.GetString("lbDataTypeName.AccessibleDescription");
			this.lbDataTypeName.AccessibleName = resources.GetString("lbDataTypeName.AccessibleName");
			this.lbDataTypeName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDataTypeName.Anchor")));
			this.lbDataTypeName.AutoSize = ((bool)(resources.GetObject("lbDataTypeName.AutoSize")));
			this.lbDataTypeName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDataTypeName.Dock")));
			this.lbDataTypeName.Enabled = ((bool)(resources.GetObject("lbDataTypeName.Enabled")));
			this.lbDataTypeName.Font = ((System.Drawing.Font)(resources.GetObject("lbDataTypeName.Font")));
			this.lbDataTypeName.Image = ((System.Drawing.Image)(resources.GetObject("lbDataTypeName.Image")));
			this.lbDataTypeName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDataTypeName.ImageAlign")));
			this.lbDataTypeName.ImageIndex = ((int)(resources.GetObject("lbDataTypeName.ImageIndex")));
			this.lbDataTypeName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDataTypeName.ImeMode")));
			this.lbDataTypeName.Location = ((System.Drawing.Point)(resources.GetObject("lbDataTypeName.Location")));
			this.lbDataTypeName.Name = "lbDataTypeName";
			this.lbDataTypeName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDataTypeName.RightToLeft")));
			this.lbDataTypeName.Size = ((System.Drawing.Size)(resources.GetObject("lbDataTypeName.Size")));
			this.lbDataTypeName.TabIndex = ((int)(resources.GetObject("lbDataTypeName.TabIndex")));
			this.lbDataTypeName.Text = resources.GetString("lbDataTypeName.Text");
			this.lbDataTypeName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDataTypeName.TextAlign")));
			this.lbDataTypeName.Visible = ((bool)(resources.GetObject("lbDataTypeName.Visible")));
			// 
			// dgStructMembers
			// 
			this.dgStructMembers.AccessibleDescription = resources.GetString("dgStructMembers.AccessibleDescription");
			this.dgStructMembers.AccessibleName = resources.GetString("dgStructMembers.AccessibleName");
			this.dgStructMembers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dgStructMembers.Anchor")));
			this.dgStructMembers.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.dgStructMembers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dgStructMembers.BackgroundImage")));
			this.dgStructMembers.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dgStructMembers.CaptionFont")));
			this.dgStructMembers.CaptionText = resources.GetString("dgStructMembers.CaptionText");
			this.dgStructMembers.CaptionVisible = false;
			this.dgStructMembers.DataMember = "";
			this.dgStructMembers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dgStructMembers.Dock")));
			this.dgStructMembers.Enabled = ((bool)(resources.GetObject("dgStructMembers.Enabled")));
			this.dgStructMembers.Font = ((System.Drawing.Font)(resources.GetObject("dgStructMembers.Font")));
			this.dgStructMembers.GridLineColor = System.Drawing.SystemColors.ControlDark;
			this.dgStructMembers.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgStructMembers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dgStructMembers.ImeMode")));
			this.dgStructMembers.Location = ((System.Drawing.Point)(resources.GetObject("dgStructMembers.Location")));
			this.dgStructMembers.Name = "dgStructMembers";
			this.dgStructMembers.PreferredColumnWidth = 87;
			this.dgStructMembers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dgStructMembers.RightToLeft")));
			this.dgStructMembers.Size = ((System.Drawing.Size)(resources.GetObject("dgStructMembers.Size")));
			this.dgStructMembers.TabIndex = ((int)(resources.GetObject("dgStructMembers.TabIndex")));
			this.dgStructMembers.Visible = ((bool)(resources.GetObject("dgStructMembers.Visible")));
			// 
			// lbMembersList
			// 
			this.lbMembersList.AccessibleDescription = resources.GetString("lbMembersList.AccessibleDescription");
			this.lbMembersList.AccessibleName = resources.GetString("lbMembersList.AccessibleName");
			this.lbMembersList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbMembersList.Anchor")));
			this.lbMembersList.AutoSize = ((bool)(resources.GetObject("lbMembersList.AutoSize")));
			this.lbMembersList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbMembersList.Dock")));
			this.lbMembersList.Enabled = ((bool)(resources.GetObject("lbMembersList.Enabled")));
			this.lbMembersList.Font = ((System.Drawing.Font)(resources.GetObject("lbMembersList.Font")));
			this.lbMembersList.Image = ((System.Drawing.Image)(resources.GetObject("lbMembersList.Image")));
			this.lbMembersList.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbMembersList.ImageAlign")));
			this.lbMembersList.ImageIndex = ((int)(resources.GetObject("lbMembersList.ImageIndex")));
			this.lbMembersList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbMembersList.ImeMode")));
			this.lbMembersList.Location = ((System.Drawing.Point)(resources.GetObject("lbMembersList.Location")));
			this.lbMembersList.Name = "lbMembersList";
			this.lbMembersList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbMembersList.RightToLeft")));
			this.lbMembersList.Size = ((System.Drawing.Size)(resources.GetObject("lbMembersList.Size")));
			this.lbMembersList.TabIndex = ((int)(resources.GetObject("lbMembersList.TabIndex")));
			this.lbMembersList.Text = resources.GetString("lbMembersList.Text");
			this.lbMembersList.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbMembersList.TextAlign")));
			this.lbMembersList.Visible = ((bool)(resources.GetObject("lbMembersList.Visible")));
			// 
			// btCancel
			// 
			this.btCancel.AccessibleDescription = resources.GetString("btCancel.AccessibleDescription");
			this.btCancel.AccessibleName = resources.GetString("btCancel.AccessibleName");
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btCancel.Anchor")));
			this.btCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancel.BackgroundImage")));
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btCancel.Dock")));
			this.btCancel.Enabled = ((bool)(resources.GetObject("btCancel.Enabled")));
			this.btCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btCancel.FlatStyle")));
			this.btCancel.Font = ((System.Drawing.Font)(resources.GetObject("btCancel.Font")));
			this.btCancel.Image = ((System.Drawing.Image)(resources.GetObject("btCancel.Image")));
			this.btCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancel.ImageAlign")));
			this.btCancel.ImageIndex = ((int)(resources.GetObject("btCancel.ImageIndex")));
			this.btCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btCancel.ImeMode")));
			this.btCancel.Location = ((System.Drawing.Point)(resources.GetObject("btCancel.Location")));
			this.btCancel.Name = "btCancel";
			this.btCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btCancel.RightToLeft")));
			this.btCancel.Size = ((System.Drawing.Size)(resources.GetObject("btCancel.Size")));
			this.btCancel.TabIndex = ((int)(resources.GetObject("btCancel.TabIndex")));
			this.btCancel.Text = resources.GetString("btCancel.Text");
			this.btCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancel.TextAlign")));
			this.btCancel.Visible = ((bool)(resources.GetObject("btCancel.Visible")));
			// 
			// btOK
			// 
			this.btOK.AccessibleDescription = resources.GetString("btOK.AccessibleDescription");
			this.btOK.AccessibleName = resources.GetString("btOK.AccessibleName");
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btOK.Anchor")));
			this.btOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btOK.BackgroundImage")));
			this.btOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btOK.Dock")));
			this.btOK.Enabled = ((bool)(resources.GetObject("btOK.Enabled")));
			this.btOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btOK.FlatStyle")));
			this.btOK.Font = ((System.Drawing.Font)(resources.GetObject("btOK.Font")));
			this.btOK.Image = ((System.Drawing.Image)(resources.GetObject("btOK.Image")));
			this.btOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btOK.ImageAlign")));
			this.btOK.ImageIndex = ((int)(resources.GetObject("btOK.ImageIndex")));
			this.btOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btOK.ImeMode")));
			this.btOK.Location = ((System.Drawing.Point)(resources.GetObject("btOK.Location")));
			this.btOK.Name = "btOK";
			this.btOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btOK.RightToLeft")));
			this.btOK.Size = ((System.Drawing.Size)(resources.GetObject("btOK.Size")));
			this.btOK.TabIndex = ((int)(resources.GetObject("btOK.TabIndex")));
			this.btOK.Text = resources.GetString("btOK.Text");
			this.btOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btOK.TextAlign")));
			this.btOK.Visible = ((bool)(resources.GetObject("btOK.Visible")));
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btPasteMembers
			// 
			this.btPasteMembers.AccessibleDescription = resources.GetString("btPasteMembers.AccessibleDescription");
			this.btPasteMembers.AccessibleName = resources.GetString("btPasteMembers.AccessibleName");
			this.btPasteMembers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btPasteMembers.Anchor")));
			this.btPasteMembers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btPasteMembers.BackgroundImage")));
			this.btPasteMembers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btPasteMembers.Dock")));
			this.btPasteMembers.Enabled = ((bool)(resources.GetObject("btPasteMembers.Enabled")));
			this.btPasteMembers.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btPasteMembers.FlatStyle")));
			this.btPasteMembers.Font = ((System.Drawing.Font)(resources.GetObject("btPasteMembers.Font")));
			this.btPasteMembers.Image = ((System.Drawing.Image)(resources.GetObject("btPasteMembers.Image")));
			this.btPasteMembers.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btPasteMembers.ImageAlign")));
			this.btPasteMembers.ImageIndex = ((int)(resources.GetObject("btPasteMembers.ImageIndex")));
			this.btPasteMembers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btPasteMembers.ImeMode")));
			this.btPasteMembers.Location = ((System.Drawing.Point)(resources.GetObject("btPasteMembers.Location")));
			this.btPasteMembers.Name = "btPasteMembers";
			this.btPasteMembers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btPasteMembers.RightToLeft")));
			this.btPasteMembers.Size = ((System.Drawing.Size)(resources.GetObject("btPasteMembers.Size")));
			this.btPasteMembers.TabIndex = ((int)(resources.GetObject("btPasteMembers.TabIndex")));
			this.btPasteMembers.Text = resources.GetString("btPasteMembers.Text");
			this.btPasteMembers.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btPasteMembers.TextAlign")));
			this.btPasteMembers.Visible = ((bool)(resources.GetObject("btPasteMembers.Visible")));
			this.btPasteMembers.Click += new System.EventHandler(this.btPasteMembers_Click);
			// 
			// comboName
			// 
			this.comboName.AccessibleDescription = resources.GetString("comboName.AccessibleDescription");
			this.comboName.AccessibleName = resources.GetString("comboName.AccessibleName");
			this.comboName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboName.Anchor")));
			this.comboName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboName.BackgroundImage")));
			this.comboName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboName.Dock")));
			this.comboName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.comboName.Enabled = ((bool)(resources.GetObject("comboName.Enabled")));
			this.comboName.Font = ((System.Drawing.Font)(resources.GetObject("comboName.Font")));
			this.comboName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboName.ImeMode")));
			this.comboName.IntegralHeight = ((bool)(resources.GetObject("comboName.IntegralHeight")));
			this.comboName.ItemHeight = ((int)(resources.GetObject("comboName.ItemHeight")));
			this.comboName.Location = ((System.Drawing.Point)(resources.GetObject("comboName.Location")));
			this.comboName.MaxDropDownItems = ((int)(resources.GetObject("comboName.MaxDropDownItems")));
			this.comboName.MaxLength = ((int)(resources.GetObject("comboName.MaxLength")));
			this.comboName.Name = "comboName";
			this.comboName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboName.RightToLeft")));
			this.comboName.Size = ((System.Drawing.Size)(resources.GetObject("comboName.Size")));
			this.comboName.TabIndex = ((int)(resources.GetObject("comboName.TabIndex")));
			this.comboName.Text = resources.GetString("comboName.Text");
			this.comboName.Visible = ((bool)(resources.GetObject("comboName.Visible")));
			this.comboName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboName_KeyPress);
			this.comboName.SelectedValueChanged += new System.EventHandler(this.comboName_SelectedValueChanged);
			this.comboName.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.comboName_MeasureItem);
			this.comboName.Leave += new System.EventHandler(this.comboName_Leave);
			this.comboName.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboName_DrawItem);
			// 
			// chkCustomStr
			// 
			this.chkCustomStr.AccessibleDescription = resources.GetString("chkCustomStr.AccessibleDescription");
			this.chkCustomStr.AccessibleName = resources.GetString("chkCustomStr.AccessibleName");
			this.chkCustomStr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkCustomStr.Anchor")));
			this.chkCustomStr.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkCustomStr.Appearance")));
			this.chkCustomStr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkCustomStr.BackgroundImage")));
			this.chkCustomStr.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCustomStr.CheckAlign")));
			this.chkCustomStr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkCustomStr.Dock")));
			this.chkCustomStr.Enabled = ((bool)(resources.GetObject("chkCustomStr.Enabled")));
			this.chkCustomStr.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkCustomStr.FlatStyle")));
			this.chkCustomStr.Font = ((System.Drawing.Font)(resources.GetObject("chkCustomStr.Font")));
			this.chkCustomStr.Image = ((System.Drawing.Image)(resources.GetObject("chkCustomStr.Image")));
			this.chkCustomStr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCustomStr.ImageAlign")));
			this.chkCustomStr.ImageIndex = ((int)(resources.GetObject("chkCustomStr.ImageIndex")));
			this.chkCustomStr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkCustomStr.ImeMode")));
			this.chkCustomStr.Location = ((System.Drawing.Point)(resources.GetObject("chkCustomStr.Location")));
			this.chkCustomStr.Name = "chkCustomStr";
			this.chkCustomStr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkCustomStr.RightToLeft")));
			this.chkCustomStr.Size = ((System.Drawing.Size)(resources.GetObject("chkCustomStr.Size")));
			this.chkCustomStr.TabIndex = ((int)(resources.GetObject("chkCustomStr.TabIndex")));
			this.chkCustomStr.Text = resources.GetString("chkCustomStr.Text");
			this.chkCustomStr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCustomStr.TextAlign")));
			this.chkCustomStr.Visible = ((bool)(resources.GetObject("chkCustomStr.Visible")));
			this.chkCustomStr.CheckedChanged += new System.EventHandler(this.chkCustomStr_CheckedChanged);
			// 
			// lblMaxChar
			// 
			this.lblMaxChar.AccessibleDescription = resources.GetString("lblMaxChar.AccessibleDescription");
			this.lblMaxChar.AccessibleName = resources.GetString("lblMaxChar.AccessibleName");
			this.lblMaxChar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMaxChar.Anchor")));
			this.lblMaxChar.AutoSize = ((bool)(resources.GetObject("lblMaxChar.AutoSize")));
			this.lblMaxChar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMaxChar.Dock")));
			this.lblMaxChar.Enabled = ((bool)(resources.GetObject("lblMaxChar.Enabled")));
			this.lblMaxChar.Font = ((System.Drawing.Font)(resources.GetObject("lblMaxChar.Font")));
			this.lblMaxChar.Image = ((System.Drawing.Image)(resources.GetObject("lblMaxChar.Image")));
			this.lblMaxChar.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMaxChar.ImageAlign")));
			this.lblMaxChar.ImageIndex = ((int)(resources.GetObject("lblMaxChar.ImageIndex")));
			this.lblMaxChar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMaxChar.ImeMode")));
			this.lblMaxChar.Location = ((System.Drawing.Point)(resources.GetObject("lblMaxChar.Location")));
			this.lblMaxChar.Name = "lblMaxChar";
			this.lblMaxChar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMaxChar.RightToLeft")));
			this.lblMaxChar.Size = ((System.Drawing.Size)(resources.GetObject("lblMaxChar.Size")));
			this.lblMaxChar.TabIndex = ((int)(resources.GetObject("lblMaxChar.TabIndex")));
			this.lblMaxChar.Text = resources.GetString("lblMaxChar.Text");
			this.lblMaxChar.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMaxChar.TextAlign")));
			this.lblMaxChar.Visible = ((bool)(resources.GetObject("lblMaxChar.Visible")));
			// 
			// udMaxChar
			// 
			this.udMaxChar.AccessibleDescription = resources.GetString("udMaxChar.AccessibleDescription");
			this.udMaxChar.AccessibleName = resources.GetString("udMaxChar.AccessibleName");
			this.udMaxChar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udMaxChar.Anchor")));
			this.udMaxChar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udMaxChar.Dock")));
			this.udMaxChar.Enabled = ((bool)(resources.GetObject("udMaxChar.Enabled")));
			this.udMaxChar.Font = ((System.Drawing.Font)(resources.GetObject("udMaxChar.Font")));
			this.udMaxChar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udMaxChar.ImeMode")));
			this.udMaxChar.Location = ((System.Drawing.Point)(resources.GetObject("udMaxChar.Location")));
			this.udMaxChar.Maximum = new decimal(new int[] {
															   400,
															   0,
															   0,
															   0});
			this.udMaxChar.Minimum = new decimal(new int[] {
															   1,
															   0,
															   0,
															   0});
			this.udMaxChar.Name = "udMaxChar";
			this.udMaxChar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udMaxChar.RightToLeft")));
			this.udMaxChar.Size = ((System.Drawing.Size)(resources.GetObject("udMaxChar.Size")));
			this.udMaxChar.TabIndex = ((int)(resources.GetObject("udMaxChar.TabIndex")));
			this.udMaxChar.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udMaxChar.TextAlign")));
			this.udMaxChar.ThousandsSeparator = ((bool)(resources.GetObject("udMaxChar.ThousandsSeparator")));
			this.udMaxChar.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udMaxChar.UpDownAlign")));
			this.udMaxChar.Value = new decimal(new int[] {
															 1,
															 0,
															 0,
															 0});
			this.udMaxChar.Visible = ((bool)(resources.GetObject("udMaxChar.Visible")));
			// 
			// DataType
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.chkCustomStr);
			this.Controls.Add(this.comboName);
			this.Controls.Add(this.btPasteMembers);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.lbMembersList);
			this.Controls.Add(this.dgStructMembers);
			this.Controls.Add(this.lbDataTypeName);
			this.Controls.Add(this.udMaxChar);
			this.Controls.Add(this.lblMaxChar);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "DataType";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ControlBox = false;
			((System.ComponentModel.ISupportInitialize)(this.dgStructMembers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udMaxChar)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public void Initialize(DriverStorage driverStorage)
		{
			// Opens the dialog empty and editable, for a new type.
			Initialize(driverStorage, "", false);
		}

		public void Initialize(DriverStorage driverStorage, string dataTypeName, bool bReadOnly)
		{
			m_bInitialize = true;

			m_DriverStorage = driverStorage;
			// Fills the name combo with the predefined type names and sets m_PreDTEnabled with one
			// flag per item. Later code indexes m_PreDTEnabled by combo item index, so both must
			// stay the same length and order.
			m_DriverStorage.PopulateControlWithPredefines(this.comboName.Items, ref m_PreDTEnabled);

			bool bStandardOnly = true;

			// bStandardOnly is always true, so both counts drop by one. The base types listed are
			// indices 0 to BaseTypeCount-2, and the user types are read from index BaseTypeCount
			// onward, through the i+1 offset below. The entry at BaseTypeCount-1 is never offered
			// as a member type.
			uint uiTotalType = m_DriverStorage.BaseTypeCount;
			if (bStandardOnly)
				uiTotalType--;

			uint uiStartType = m_DriverStorage.DataTypeCount;
			if (bStandardOnly)
				uiStartType--;

			System.Collections.ArrayList sortedList = new System.Collections.ArrayList((int)(uiTotalType));

			for (int i = 0 ; i < uiTotalType ; i++)
			{
				ComboData comboData = new ComboData(m_DriverStorage.DataTypeName(i));
				sortedList.Add(comboData);
			}

			// Only the base types are sorted. User types are appended afterwards in storage order.
			sortedList.Sort(new CompareClass());

			m_ComboDataList = new System.Collections.ArrayList();
			m_ComboDataList.AddRange(sortedList);
			sortedList.Clear();

			if (bStandardOnly)
			{
				// Example: BaseTypeCount 10 and DataTypeCount 13 give uiTotalType 9 and
				// uiStartType 12, so i runs from 9 to 11 and reads the names at 10, 11 and 12.
				for (uint i = uiTotalType ; i < uiStartType ; i++)
				{
					// The type being edited is left out of its own member type list.
					if (m_DriverStorage.DataTypeName((int)i+1) != dataTypeName)
					{
						ComboData comboData = new ComboData(m_DriverStorage.DataTypeName((int)i+1));
						sortedList.Add(comboData);
					}
				}
			}
			else
			{
				for (uint i = uiTotalType ; i < uiStartType ; i++)
				{
					if (m_DriverStorage.DataTypeName((int)i) != dataTypeName)
					{
						ComboData comboData = new ComboData(m_DriverStorage.DataTypeName((int)i));
						sortedList.Add(comboData);
					}
				}
			}

			m_ComboDataList.AddRange(sortedList);

			// The grid has to exist before EditStruct fills its table and before SetReadOnly reads
			// its style.
			InitGrid();

			m_OrigName = dataTypeName;
			m_DataTypeName = dataTypeName;
			this.comboName.Text = m_DataTypeName;
			if (m_DataTypeName.Length > 0)
			{
				DataTypeEntry dataTypeEntry = m_DriverStorage.GetDataType(m_DataTypeName);
				// A CustomStringSize of 0 marks a structure. Any other value is the length of a
				// fixed custom string.
				if (dataTypeEntry.CustomStringSize == 0)
				{
					chkCustomStr.Checked = false;
					SetCustomStrCtrl(false);
					EditStruct(dataTypeEntry);				
				}
				else
				{
					chkCustomStr.Checked = true;
					SetCustomStrCtrl(true);
					udMaxChar.Value = dataTypeEntry.CustomStringSize;
				}
			}
			else
			{
				chkCustomStr.Checked = false;
				SetCustomStrCtrl(false);
			}

			// A type already flagged as predefined is always opened in view mode.
			if (m_bPredefined)
				bReadOnly = true;

			m_bViewMode = bReadOnly;
			if (m_bViewMode)
				this.comboName.Enabled = false;
			SetReadOnly(bReadOnly);

			m_bInitialize = false;
		}

		private void InitGrid()
		{
			// Each call builds a new table and replaces the grid's data source and table style.
			m_DataTable = new DataTable("StructureTable");

			// columns
			DataColumn dc = null;
			dc = m_DataTable.Columns.Add();
			dc.ColumnName = "DataType";
			// New member rows default to DINT, scalar (Array 0), with an empty name. Names are
			// limited to 40 characters, and Array is a UInt16, so values above 65535 are rejected
			// by the table.
			dc.DefaultValue = "DINT";
			dc.DataType = System.Type.GetType("System.String");

			dc = m_DataTable.Columns.Add();
			dc.ColumnName = "Name";
			dc.MaxLength = 40;
			dc.DefaultValue = "";
			dc.DataType = System.Type.GetType("System.String");

			dc = m_DataTable.Columns.Add();
			dc.ColumnName = "Array";
			dc.DefaultValue = 0;
			dc.DataType = System.Type.GetType("System.UInt16");

			//DataGridColStyle
			DataGridTableStyle myGridTableStyle = new DataGridTableStyle();
			myGridTableStyle.RowHeadersVisible = true;
			myGridTableStyle.RowHeaderWidth = 20;

			DataGridTextBoxColumn MemberNameTextCol = new DataGridTextBoxColumn();
			MemberNameTextCol.MappingName = "Name";
			MemberNameTextCol.HeaderText = m_RM.GetString("GRID_COLUMN_NAME");
			MemberNameTextCol.Width = 110;
			MemberNameTextCol.TextBox.BackColor = Color.White;
			// m_bReadOnly is read once here when the grid is built; SetReadOnly later updates
			// these same controls.
			MemberNameTextCol.TextBox.Enabled = !m_bReadOnly;
			myGridTableStyle.GridColumnStyles.Add(MemberNameTextCol);

			
			DataGridComboBoxColumn dgcbc = new DataGridComboBoxColumn();
			// The shared combo column control is parented to the form so it can be placed over the
			// cell being edited.
			dgcbc.comboBox.Parent = this;
			dgcbc.comboBox.DataSource = m_ComboDataList;
			dgcbc.comboBox.DisplayMember = "DataType";
			dgcbc.comboBox.ValueMember = "DataType";
			dgcbc.comboBox.Enabled = !m_bReadOnly;
			dgcbc.MappingName = "DataType";
			dgcbc.HeaderText = this.m_RM.GetString("GRID_COLUMN_DATATYPE");
			dgcbc.Width = 110;
			myGridTableStyle.GridColumnStyles.Add(dgcbc);
			
			DataGridTextBoxColumn memberArrayCol = new DataGridTextBoxColumn();
			memberArrayCol.MappingName = "Array";
			memberArrayCol.HeaderText = m_RM.GetString("GRID_COLUMN_ARRAY");	
			memberArrayCol.Width = 65;
			memberArrayCol.TextBox.BackColor = Color.White;
			memberArrayCol.TextBox.Enabled = !m_bReadOnly;
			myGridTableStyle.GridColumnStyles.Add(memberArrayCol);
			
			
			// Clearing first leaves exactly one style, which SetReadOnly reads as TableStyles[0].
			dgStructMembers.TableStyles.Clear();
			dgStructMembers.TableStyles.Add(myGridTableStyle);
			dgStructMembers.DataSource = m_DataTable;

			// This must equal the DataTable name "StructureTable", or the grid ignores the style
			// and shows default columns.
			myGridTableStyle.MappingName = "StructureTable";
		}


	
		private void SetCustomStrCtrl(bool bCustomStrMode)
		{
			lblMaxChar.Visible = bCustomStrMode;
			udMaxChar.Visible = bCustomStrMode;

			// Switching to custom string hides the grid but keeps its rows; OK reads only the
			// layout that is checked.
			dgStructMembers.Visible = !bCustomStrMode;
			lbMembersList.Visible = !bCustomStrMode;
			btPasteMembers.Enabled = !bCustomStrMode;
		}

		private void SetReadOnly(bool bReadOnly)
		{
			if (m_bViewMode)
				bReadOnly = true;

			// Nothing is done when the state is unchanged. Because m_bReadOnly starts false, a
			// first call with false leaves the title and controls as the designer set them.
			if (m_bReadOnly == bReadOnly)
				return;

			m_bReadOnly = bReadOnly;

			if (m_bReadOnly)
				this.Text = this.m_RM.GetString("STRUCTURE_VIEW_TITLE");
			else
				this.Text = this.m_RM.GetString("STRUCTURE_EDIT_TITLE");
			
			// InitGrid must have run first, since this relies on TableStyles[0] and on DataSource
			// being the DataTable.
			DataGridTableStyle myGridTableStyle = dgStructMembers.TableStyles[0];

			((System.Data.DataTable)dgStructMembers.DataSource).DefaultView.AllowNew = !m_bReadOnly;
			((System.Data.DataTable)dgStructMembers.DataSource).DefaultView.AllowEdit = !m_bReadOnly;
			((System.Data.DataTable)dgStructMembers.DataSource).DefaultView.AllowDelete = !m_bReadOnly;
			myGridTableStyle.ReadOnly = m_bReadOnly;
			((DataGridTextBoxColumn)myGridTableStyle.GridColumnStyles["Name"]).TextBox.Enabled = !m_bReadOnly;
			((DataGridTextBoxColumn)myGridTableStyle.GridColumnStyles["Array"]).TextBox.Enabled = !m_bReadOnly;
			((DataGridComboBoxColumn)myGridTableStyle.GridColumnStyles["DataType"]).comboBox.Enabled = !m_bReadOnly;
			btPasteMembers.Enabled = !m_bReadOnly;
			udMaxChar.Enabled = !m_bReadOnly;
			chkCustomStr.Enabled = !m_bReadOnly;
		}

	
		private void EditStruct(DataTypeEntry dataTypeEntry)	// for Edit
		{
			// Rows are rebuilt from the entry's members in their stored order.
			m_DataTable.Rows.Clear();

			foreach ( SubEntry subEntry in dataTypeEntry.SubItems )
			{
				DataRow dr = m_DataTable.NewRow();
				dr["Name"] = subEntry.Name;
				// The type column holds names, so each member's type index is turned back into its
				// type name.
				dr["DataType"] = m_DriverStorage.GetDataType((int)subEntry.DataType).Name;
				// ArrayDim goes in as text, and the UInt16 column converts it.
				dr["Array"] = subEntry.ArrayDim.ToString();
				m_DataTable.Rows.Add(dr);
			}
			dgStructMembers.TabIndex = 0;
		}

		private void comboName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only letters, digits, '_', ':' and control keys such as Backspace reach the combo's
			// text.
			if (!Char.IsControl(e.KeyChar) && !Char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != '_' && e.KeyChar != ':' )
				e.Handled = true;
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			// Index of a stored type with the same name; AddDataType also writes its own output
			// index here.
			UInt32 uiTypeFound = 0;

			if (!DriverStorage.IsValidName(this.comboName.Text, false))
			{
				MessageBox.Show(this.m_RM.GetString("STRUCTURE_NAME_LENGTH"), this.m_RM.GetString("IOI_TITLE_STRUCTURE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.comboName.Focus();
				return;
			}

			// A predefined type is only registered by name. Its members come from the predefined
			// definition, not from the grid.
			if ( m_bPredefined )
			{
				m_DriverStorage.AddPredefined(this.comboName.Text);
				DialogResult = DialogResult.OK;
				Close();
				return;
			}

			// A view-only dialog closes as Cancel without saving.
			if (m_bReadOnly)
			{
				DialogResult = DialogResult.Cancel;
				Close();
				return;
			}

			// Verify the name is not the same with the pre-defined fuctions
			for (int i = 0 ; i < comboName.Items.Count ; ++i)
			{
				// Predefined names that are disabled are reserved. Any case-insensitive match with
				// the typed name is refused.
				if (!m_PreDTEnabled[i])
				{
					string sName = comboName.Items[i] as string;
					if (sName.ToUpper() == this.comboName.Text.ToUpper())
					{
						MessageBox.Show(this.m_RM.GetString("NAME_USED_BY_PREDEFINES"), this.m_RM.GetString("IOI_TITLE_STRUCTURE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.comboName.Focus();
						return;
					}
				}
			}

			System.Collections.ArrayList arrayInfo;
			if (chkCustomStr.Checked)
			{
				arrayInfo = new System.Collections.ArrayList(3);
				arrayInfo.Add(this.comboName.Text);
				// The custom string form handed to AddDataType is [name, "!!!", length], for
				// example [Str20, "!!!", "20"].
				arrayInfo.Add("!!!");
				arrayInfo.Add(udMaxChar.Value.ToString());
			}
			else
			{
				// A structure needs at least one member row, while a custom string skips this
				// check.
				int iRows = this.m_DataTable.Rows.Count;
				if (iRows < 1)
				{
					MessageBox.Show(this.m_RM.GetString("DATATYPE_HAS_NO_MEMBER"), this.m_RM.GetString("IOI_TITLE_STRUCTURE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// The structure form is the name followed by one (member name, type) pair per row.
				// The type carries "[n]" when Array > 0, so a row Speed / DINT / 4 adds "Speed",
				// "DINT[4]".
				arrayInfo = new System.Collections.ArrayList(1 + iRows * 2);

				arrayInfo.Add(this.comboName.Text);
				// A fixed en-US culture keeps the parsing of Array values independent of the
				// user's regional settings.
				System.Globalization.CultureInfo MyCulture = new System.Globalization.CultureInfo("en-US", false);
				for (int i = 0 ; i < iRows ; ++i)
				{
					arrayInfo.Add(this.m_DataTable.Rows[i]["Name"].ToString());
					int iIndex;
					try
					{
						// An Array value that cannot be parsed is treated as 0, which makes the
						// member a scalar.
						iIndex = Int32.Parse((this.m_DataTable.Rows[i]["Array"]).ToString(), MyCulture.NumberFormat);
					}
					catch
					{
						iIndex = 0;
					}					
					
					if (iIndex > 0)
						arrayInfo.Add(this.m_DataTable.Rows[i]["DataType"].ToString() + "[" + iIndex.ToString() + "]");
					else
						arrayInfo.Add(this.m_DataTable.Rows[i]["DataType"].ToString());
				}
			}
			
			bool bFound = false;
			// Keeping the original name (in any case) skips the duplicate lookup, so saving an
			// edited type does not find itself.
			if ( (m_OrigName != "") && (((string)(arrayInfo[0])).ToUpper() == m_OrigName.ToUpper()) )
				bFound = false;
			else
			{
				// Every stored type is searched, built-in and user alike, without regard to case.
				for ( uint index = 0 ; index < m_DriverStorage.DataTypeCount ; ++index )
				{
					if (((string)arrayInfo[0]).ToUpper() == m_DriverStorage.DataTypeName((int)index).ToUpper())
					{
						// The stored spelling of an existing name replaces the typed casing.
						arrayInfo[0] = m_DriverStorage.DataTypeName((int)index);
						this.comboName.Text = (string)arrayInfo[0];
						bFound = true;
						uiTypeFound = index;
						break;
					}
				}
			}

			// Indices below BaseTypeCount are built-in types and cannot be redefined.
			if (bFound && uiTypeFound < m_DriverStorage.BaseTypeCount)
			{
				MessageBox.Show(this.m_RM.GetString("BUILTIN_TYPE_NOT_CHANGABLE"), this.m_RM.GetString("IOI_TITLE_STRUCTURE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.comboName.Focus();
				return;
			}

			// Verify whether this data type is used by other data type item
			if (bFound && m_DriverStorage.IsDataTypeInUse((ushort)uiTypeFound))
			{
				MessageBox.Show(m_RM.GetString("IOI_MSG_STRUCTURE_USED"), m_RM.GetString("IOI_TITLE_STRUCTURE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.comboName.SelectAll();
				this.comboName.Focus();
				return;
			}

			if (this.m_OrigName != "")
			{
				// Whether a name contains ':' separates two kinds of type names. Adding or
				// removing the ':' on rename needs the user's confirmation.
				int i = this.comboName.Text.IndexOf(':');
				int j = this.m_OrigName.IndexOf(':');
				string szMsg = null;
				// Example: renaming Motor to AX:Motor asks with UD2MD_NAME_EXCHANGE, and renaming
				// AX:Motor to Motor asks with MD2UD_NAME_EXCHANGE.
				if (i != -1 && j == -1)
					szMsg = this.m_RM.GetString("UD2MD_NAME_EXCHANGE");
				else if (i == -1 && j != -1)
					szMsg = this.m_RM.GetString("MD2UD_NAME_EXCHANGE");
				if (szMsg != null)
				{
					if ( MessageBox.Show(szMsg, this.m_RM.GetString("IOI_TITLE_STRUCTURE_ERROR"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					{
						this.comboName.Focus();
						return;
					}
				}
					
				// The original entry is deleted before AddDataType runs, so the rename or edit is
				// written as a fresh add.
				m_DriverStorage.DeleteDataType(m_OrigName, true);
			}
			bool bEdit;
			// bEdit is true when an existing type is renamed, or when a new name matches no stored
			// type.
			if ( (comboName.Text.ToUpper() != m_DataTypeName.ToUpper()) && m_DataTypeName != "" )
				bEdit = true;
			else
				bEdit = bFound ? false : (m_DataTypeName == "");

			// The dialog closes as OK only when AddDataType succeeds; otherwise it stays open.
			if (m_DriverStorage.AddDataType(arrayInfo, bEdit, out uiTypeFound))
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void btPasteMembers_Click(object sender, System.EventArgs e)
		{
			string szData;
			IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();
			// Each clipboard line holds a name, a tab, then a type with an optional "[n]". For
			// example, "Level\tREAL[10]" gives Name Level, DataType REAL, Array 10. Lines with
			// fewer than two fields or an empty name are skipped. The table is cleared even if no
			// line is valid.
			if ( data.GetDataPresent(DataFormats.Text) )
			{
				szData = data.GetData(DataFormats.Text).ToString();
				// parse szData 
				char[] delimiterArray = {'\n'};
				// Text that ends with a newline gives a last empty entry, which has a single field
				// and is skipped.
				string[] szList = szData.Split(delimiterArray);
				int i;
				int iCount = szList.Length;
				this.m_DataTable.Clear();
				bool bAlert = false;
				for (i = 0 ; i < iCount ; ++i)
				{
					char[] delimiterArray2 = {'\t'};
					string[] szList2 = szList[i].Split(delimiterArray2);
					if (szList2.Length > 1)
					{
						// Spaces around the name are trimmed, so " Level " becomes Level.
						string szName = szList2[0].Trim();
						if (szName.Length != 0)
						{
							DataRow dr = this.m_DataTable.NewRow();
							dr["Name"] = szName;
							// This strips the '\r' that remains from CRLF line endings after
							// splitting on '\n'.
							string szTemp = szList2[1].TrimEnd('\n', '\r', '\t');
							int index = szTemp.IndexOf('[');
							if (index == -1)
								dr["Array"] = "0";
							else
							{
								int index2 = szTemp.IndexOf(']');
								// A line with '[' but no ']' after it is dropped entirely.
								if (index2 == -1 || index2 < index)
									continue;

								// For "REAL[10]", index 4 and index2 7 give Substring(5, 2), which
								// is "10".
								string szArray = szTemp.Substring(index+1, index2 - index - 1);
								try
								{
									// A value the UInt16 column cannot take, such as "abc" or
									// "70000", throws and 0 is stored.
									dr["Array"] = szArray;
								}
								catch
								{
									dr["Array"] = "0";
								}
								// The bracket part is cut off, leaving only the type name to look
								// up.
								szTemp = szTemp.Substring(0, index);
							}
							// An unknown type name is replaced with DINT, and the user is warned
							// once after all lines are read.
							if (m_DriverStorage.GetDataType(szTemp) == null)
							{
								// If the type name is invalid, fall back to DINT
								szTemp = "DINT";
								bAlert = true;
							}
							dr["DataType"] = szTemp;
							this.m_DataTable.Rows.Add(dr);
						}
					}
				}
				if (bAlert)
				{
					MessageBox.Show(this.m_RM.GetString("MEMBER_DATATYPE_SET_TO_DINT"), this.m_RM.GetString("IOI_TITLE_STRUCTURE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		private void comboName_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Avoid reentrance
			if (bCmbNameChanging)
				return;
			
			bCmbNameChanging = true;

			if (this.comboName.SelectedIndex != -1)
			{
				if (m_PreDTEnabled != null && !m_PreDTEnabled[comboName.SelectedIndex])
				{
					// During Initialize a disabled predefined entry silently reverts to the
					// initial name. Afterwards the user is warned and the last committed text is
					// restored.
					if (m_bInitialize)
						this.comboName.Text = m_DataTypeName;
					else
					{
						MessageBox.Show(this.m_RM.GetString("PREDEFINE_NOT_AVAILABLE"), this.m_RM.GetString("IOI_TITLE_STRUCTURE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						this.comboName.Text = m_ComboEditStr;
					}
					// Clearing the index keeps the disabled entry from staying selected; the event
					// this raises returns early because of the guard.
					comboName.SelectedIndex = -1;
				}
			}
			// Picking from the list commits the name as if focus had left the combo.
			if (m_ComboEditStr != this.comboName.Text && !m_bInitialize)
				comboName_Leave(sender, e);

			bCmbNameChanging = false;
		}

		private void comboName_Leave(object sender, System.EventArgs e)
		{
			this.m_ComboEditStr = this.comboName.Text;
			// The name is reloaded only when it differs from the last committed one.
			if (m_ComboEditStr == this.m_DataTypeName)
				return;

			m_DataTypeName = this.m_ComboEditStr;

			string szName = this.comboName.Text.ToUpper();
			ArrayList DTArray;

			if (m_DriverStorage.GetPredefined(szName, out DTArray))
			{
				if (this.comboName.Text.ToUpper() != szName)
				{
					m_DataTypeName = szName;
					this.comboName.Text = szName;
					return;
				}
				// Predefined names are always shown in upper case.
				this.comboName.Text = szName;
				m_bPredefined = true;
				// A predefined name replaces the grid with its definition, which comes as (member
				// name, type) pairs.
				this.m_DataTable.Rows.Clear();
				// A single SubEntry is reused: ParseDataTypeArray returns the bare type name
				// through its out argument and leaves the size in se.ArrayDim, which the same row
				// then reads.
				SubEntry se = new SubEntry();
				string szType = null;
				try
				{
					// An exception stops the load and keeps the rows already added.
					for (int i = 0 ; i < DTArray.Count ; i+=2)
					{
						DataRow dr = this.m_DataTable.NewRow();
						dr["Name"] = DTArray[i].ToString();
						szType = DTArray[i+1].ToString();

						se.ParseDataTypeArray(szType, out szType);
						dr["DataType"] = szType;
						dr["Array"] = se.ArrayDim.ToString();
						this.m_DataTable.Rows.Add(dr);
					}
				}
				catch
				{
				}

				// Predefined types are shown read-only, and any other name makes the grid editable
				// again.
				SetReadOnly(true);				
			}
			else
			{
				// Moving from a predefined name to another name makes the grid editable again but
				// keeps the rows loaded from the definition.
				SetReadOnly(false);
				m_bPredefined = false;
			}
			dgStructMembers.TabIndex = 0;
		}

		private void comboName_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
            // Index -1 occurs when the combo is drawn with no item selected.
            if (e.Index == -1 || e.Index >= comboName.Items.Count)
                return;
			e.DrawBackground();
	
			if ( (e.State & DrawItemState.Focus) != 0 )
			{
				e.DrawFocusRectangle();
			}
			System.Drawing.Brush brush = null;
			try
			{
				// Disabled predefined entries are drawn grey. Every item uses the normal color
				// when no flags are loaded.
				if (m_PreDTEnabled == null || m_PreDTEnabled[e.Index])
					brush = new System.Drawing.SolidBrush(e.ForeColor);
				else
					brush = new System.Drawing.SolidBrush(SystemColors.GrayText);
			
				// Each item is drawn as plain text inside its own bounds.
				e.Graphics.DrawString(comboName.Items[e.Index].ToString(), e.Font, brush, e.Bounds);
			}
			finally
			{
				if (brush != null)
					brush.Dispose();
				brush = null;
			}
		}

		private void comboName_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
		{
            if (e.Index < 0 || e.Index >= comboName.Items.Count)
                return;

			// The height is measured once, from the first item in bold, and reused for all items.
			if (m_CBItemHeight == -1)
			{
				Font BoldFont = new Font(comboName.Font, FontStyle.Bold);
				SizeF sizef = e.Graphics.MeasureString(comboName.Items[e.Index].ToString(), BoldFont);
				// The height is rounded up, so 15.2 pixels becomes 16.
				m_CBItemHeight = (int)Math.Ceiling(sizef.Height);
				comboName.ItemHeight = m_CBItemHeight;
			}
			e.ItemHeight = m_CBItemHeight;
		}

		private void chkCustomStr_CheckedChanged(object sender, System.EventArgs e)
		{
			// Toggling the box switches the form between the structure layout and the custom
			// string layout.
			SetCustomStrCtrl(chkCustomStr.Checked);
		}

		#region Public properties
		/// <summary>
		/// True when the dialog is read-only, whether from view mode or from a predefined name.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return m_bReadOnly;
			}
		}

		/// <summary>
		/// The name passed to Initialize, or the last one committed from the combo.
		/// </summary>
		public string DataTypeName
		{
			get
			{
				return m_DataTypeName;
			}
		}
		#endregion
	}
}
