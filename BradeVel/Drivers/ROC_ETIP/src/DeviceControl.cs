/*
 * Builds the control's hex keypad, address selectors, tag tree and array-dimension spinners,
 * loading most properties from resources and wiring their event handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using BradeVel.BaseClasses.EditDriver;
using BradeVel.BaseClasses.EditDriver.Interface;

using EditDriver;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// Summary description for DeviceControl.
	/// </summary>
	public partial class DeviceControl : DriverControl
	{
        /// <summary>
        /// Layout stays suspended, and the up-down controls stay in BeginInit, until every child
        /// has been added and configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
            this.ComboDeviceType = new System.Windows.Forms.ComboBox();
            this.ComboSubElementNum = new System.Windows.Forms.ComboBox();
            this.lbElementDelimiter = new System.Windows.Forms.Label();
            this.lbSubElementDelimiter = new System.Windows.Forms.Label();
            this.BtnF = new System.Windows.Forms.Button();
            this.BtnE = new System.Windows.Forms.Button();
            this.BtnD = new System.Windows.Forms.Button();
            this.BtnC = new System.Windows.Forms.Button();
            this.BtnB = new System.Windows.Forms.Button();
            this.BtnA = new System.Windows.Forms.Button();
            this.BtnBack = new System.Windows.Forms.Button();
            this.BtnSep = new System.Windows.Forms.Button();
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
            this.BtnEnt = new System.Windows.Forms.Button();
            this.EditAddress = new System.Windows.Forms.TextBox();
            this.ComboFileNum = new System.Windows.Forms.ComboBox();
            this.ComboSlotNum = new System.Windows.Forms.ComboBox();
            this.lbSlotDelimiter = new System.Windows.Forms.Label();
            this.lbDim0 = new System.Windows.Forms.Label();
            this.tbTagName = new System.Windows.Forms.TextBox();
            this.cbNativeBit = new System.Windows.Forms.ComboBox();
            this.udDim0 = new System.Windows.Forms.NumericUpDown();
            this.udDim1 = new System.Windows.Forms.NumericUpDown();
            this.udDim2 = new System.Windows.Forms.NumericUpDown();
            this.tvEntryList = new System.Windows.Forms.TreeView();
            this.ttTagInformation = new System.Windows.Forms.ToolTip(this.components);
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.grpArray = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.udDim0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDim1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDim2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.grpArray.SuspendLayout();
            this.SuspendLayout();
            // 
            // ComboDeviceType
            // 
            this.ComboDeviceType.AccessibleDescription = resources.GetString("ComboDeviceType.AccessibleDescription");
            this.ComboDeviceType.AccessibleName = resources.GetString("ComboDeviceType.AccessibleName");
            this.ComboDeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboDeviceType.Anchor")));
            this.ComboDeviceType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboDeviceType.BackgroundImage")));
            this.ComboDeviceType.DisplayMember = "BOOL";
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
            this.ttTagInformation.SetToolTip(this.ComboDeviceType, resources.GetString("ComboDeviceType.ToolTip"));
            this.ComboDeviceType.Visible = ((bool)(resources.GetObject("ComboDeviceType.Visible")));
            this.ComboDeviceType.SelectedIndexChanged += new System.EventHandler(this.ComboDeviceType_SelectedIndexChanged);
            // 
            // ComboSubElementNum
            // 
            this.ComboSubElementNum.AccessibleDescription = resources.GetString("ComboSubElementNum.AccessibleDescription");
            this.ComboSubElementNum.AccessibleName = resources.GetString("ComboSubElementNum.AccessibleName");
            this.ComboSubElementNum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboSubElementNum.Anchor")));
            this.ComboSubElementNum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboSubElementNum.BackgroundImage")));
            this.ComboSubElementNum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboSubElementNum.Dock")));
            this.ComboSubElementNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboSubElementNum.Enabled = ((bool)(resources.GetObject("ComboSubElementNum.Enabled")));
            this.ComboSubElementNum.Font = ((System.Drawing.Font)(resources.GetObject("ComboSubElementNum.Font")));
            this.ComboSubElementNum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboSubElementNum.ImeMode")));
            this.ComboSubElementNum.IntegralHeight = ((bool)(resources.GetObject("ComboSubElementNum.IntegralHeight")));
            this.ComboSubElementNum.ItemHeight = ((int)(resources.GetObject("ComboSubElementNum.ItemHeight")));
            this.ComboSubElementNum.Location = ((System.Drawing.Point)(resources.GetObject("ComboSubElementNum.Location")));
            this.ComboSubElementNum.MaxDropDownItems = ((int)(resources.GetObject("ComboSubElementNum.MaxDropDownItems")));
            this.ComboSubElementNum.MaxLength = ((int)(resources.GetObject("ComboSubElementNum.MaxLength")));
            this.ComboSubElementNum.Name = "ComboSubElementNum";
            this.ComboSubElementNum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboSubElementNum.RightToLeft")));
            this.ComboSubElementNum.Size = ((System.Drawing.Size)(resources.GetObject("ComboSubElementNum.Size")));
            this.ComboSubElementNum.TabIndex = ((int)(resources.GetObject("ComboSubElementNum.TabIndex")));
            this.ComboSubElementNum.Text = resources.GetString("ComboSubElementNum.Text");
            this.ttTagInformation.SetToolTip(this.ComboSubElementNum, resources.GetString("ComboSubElementNum.ToolTip"));
            this.ComboSubElementNum.Visible = ((bool)(resources.GetObject("ComboSubElementNum.Visible")));
            // 
            // lbElementDelimiter
            // 
            this.lbElementDelimiter.AccessibleDescription = resources.GetString("lbElementDelimiter.AccessibleDescription");
            this.lbElementDelimiter.AccessibleName = resources.GetString("lbElementDelimiter.AccessibleName");
            this.lbElementDelimiter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbElementDelimiter.Anchor")));
            this.lbElementDelimiter.AutoSize = ((bool)(resources.GetObject("lbElementDelimiter.AutoSize")));
            this.lbElementDelimiter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbElementDelimiter.Dock")));
            this.lbElementDelimiter.Enabled = ((bool)(resources.GetObject("lbElementDelimiter.Enabled")));
            this.lbElementDelimiter.Font = ((System.Drawing.Font)(resources.GetObject("lbElementDelimiter.Font")));
            this.lbElementDelimiter.Image = ((System.Drawing.Image)(resources.GetObject("lbElementDelimiter.Image")));
            this.lbElementDelimiter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbElementDelimiter.ImageAlign")));
            this.lbElementDelimiter.ImageIndex = ((int)(resources.GetObject("lbElementDelimiter.ImageIndex")));
            this.lbElementDelimiter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbElementDelimiter.ImeMode")));
            this.lbElementDelimiter.Location = ((System.Drawing.Point)(resources.GetObject("lbElementDelimiter.Location")));
            this.lbElementDelimiter.Name = "lbElementDelimiter";
            this.lbElementDelimiter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbElementDelimiter.RightToLeft")));
            this.lbElementDelimiter.Size = ((System.Drawing.Size)(resources.GetObject("lbElementDelimiter.Size")));
            this.lbElementDelimiter.TabIndex = ((int)(resources.GetObject("lbElementDelimiter.TabIndex")));
            this.lbElementDelimiter.Text = resources.GetString("lbElementDelimiter.Text");
            this.lbElementDelimiter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbElementDelimiter.TextAlign")));
            this.ttTagInformation.SetToolTip(this.lbElementDelimiter, resources.GetString("lbElementDelimiter.ToolTip"));
            this.lbElementDelimiter.Visible = ((bool)(resources.GetObject("lbElementDelimiter.Visible")));
            // 
            // lbSubElementDelimiter
            // 
            this.lbSubElementDelimiter.AccessibleDescription = resources.GetString("lbSubElementDelimiter.AccessibleDescription");
            this.lbSubElementDelimiter.AccessibleName = resources.GetString("lbSubElementDelimiter.AccessibleName");
            this.lbSubElementDelimiter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSubElementDelimiter.Anchor")));
            this.lbSubElementDelimiter.AutoSize = ((bool)(resources.GetObject("lbSubElementDelimiter.AutoSize")));
            this.lbSubElementDelimiter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSubElementDelimiter.Dock")));
            this.lbSubElementDelimiter.Enabled = ((bool)(resources.GetObject("lbSubElementDelimiter.Enabled")));
            this.lbSubElementDelimiter.Font = ((System.Drawing.Font)(resources.GetObject("lbSubElementDelimiter.Font")));
            this.lbSubElementDelimiter.Image = ((System.Drawing.Image)(resources.GetObject("lbSubElementDelimiter.Image")));
            this.lbSubElementDelimiter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSubElementDelimiter.ImageAlign")));
            this.lbSubElementDelimiter.ImageIndex = ((int)(resources.GetObject("lbSubElementDelimiter.ImageIndex")));
            this.lbSubElementDelimiter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSubElementDelimiter.ImeMode")));
            this.lbSubElementDelimiter.Location = ((System.Drawing.Point)(resources.GetObject("lbSubElementDelimiter.Location")));
            this.lbSubElementDelimiter.Name = "lbSubElementDelimiter";
            this.lbSubElementDelimiter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSubElementDelimiter.RightToLeft")));
            this.lbSubElementDelimiter.Size = ((System.Drawing.Size)(resources.GetObject("lbSubElementDelimiter.Size")));
            this.lbSubElementDelimiter.TabIndex = ((int)(resources.GetObject("lbSubElementDelimiter.TabIndex")));
            this.lbSubElementDelimiter.Text = resources.GetString("lbSubElementDelimiter.Text");
            this.lbSubElementDelimiter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSubElementDelimiter.TextAlign")));
            this.ttTagInformation.SetToolTip(this.lbSubElementDelimiter, resources.GetString("lbSubElementDelimiter.ToolTip"));
            this.lbSubElementDelimiter.Visible = ((bool)(resources.GetObject("lbSubElementDelimiter.Visible")));
            // 
            // BtnF
            // 
            this.BtnF.AccessibleDescription = resources.GetString("BtnF.AccessibleDescription");
            this.BtnF.AccessibleName = resources.GetString("BtnF.AccessibleName");
            this.BtnF.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnF.Anchor")));
            this.BtnF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnF.BackgroundImage")));
            this.BtnF.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnF.Dock")));
            this.BtnF.Enabled = ((bool)(resources.GetObject("BtnF.Enabled")));
            this.BtnF.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnF.FlatStyle")));
            this.BtnF.Font = ((System.Drawing.Font)(resources.GetObject("BtnF.Font")));
            this.BtnF.Image = ((System.Drawing.Image)(resources.GetObject("BtnF.Image")));
            this.BtnF.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnF.ImageAlign")));
            this.BtnF.ImageIndex = ((int)(resources.GetObject("BtnF.ImageIndex")));
            this.BtnF.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnF.ImeMode")));
            this.BtnF.Location = ((System.Drawing.Point)(resources.GetObject("BtnF.Location")));
            this.BtnF.Name = "BtnF";
            this.BtnF.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnF.RightToLeft")));
            this.BtnF.Size = ((System.Drawing.Size)(resources.GetObject("BtnF.Size")));
            this.BtnF.TabIndex = ((int)(resources.GetObject("BtnF.TabIndex")));
            this.BtnF.Text = resources.GetString("BtnF.Text");
            this.BtnF.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnF.TextAlign")));
            this.ttTagInformation.SetToolTip(this.BtnF, resources.GetString("BtnF.ToolTip"));
            this.BtnF.Visible = ((bool)(resources.GetObject("BtnF.Visible")));
            this.BtnF.Click += new System.EventHandler(this.BtnF_Click);
            // 
            // BtnE
            // 
            this.BtnE.AccessibleDescription = resources.GetString("BtnE.AccessibleDescription");
            this.BtnE.AccessibleName = resources.GetString("BtnE.AccessibleName");
            this.BtnE.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnE.Anchor")));
            this.BtnE.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnE.BackgroundImage")));
            this.BtnE.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnE.Dock")));
            this.BtnE.Enabled = ((bool)(resources.GetObject("BtnE.Enabled")));
            this.BtnE.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnE.FlatStyle")));
            this.BtnE.Font = ((System.Drawing.Font)(resources.GetObject("BtnE.Font")));
            this.BtnE.Image = ((System.Drawing.Image)(resources.GetObject("BtnE.Image")));
            this.BtnE.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnE.ImageAlign")));
            this.BtnE.ImageIndex = ((int)(resources.GetObject("BtnE.ImageIndex")));
            this.BtnE.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnE.ImeMode")));
            this.BtnE.Location = ((System.Drawing.Point)(resources.GetObject("BtnE.Location")));
            this.BtnE.Name = "BtnE";
            this.BtnE.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnE.RightToLeft")));
            this.BtnE.Size = ((System.Drawing.Size)(resources.GetObject("BtnE.Size")));
            this.BtnE.TabIndex = ((int)(resources.GetObject("BtnE.TabIndex")));
            this.BtnE.Text = resources.GetString("BtnE.Text");
            this.BtnE.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnE.TextAlign")));
            this.ttTagInformation.SetToolTip(this.BtnE, resources.GetString("BtnE.ToolTip"));
            this.BtnE.Visible = ((bool)(resources.GetObject("BtnE.Visible")));
            this.BtnE.Click += new System.EventHandler(this.BtnE_Click);
            // 
            // BtnD
            // 
            this.BtnD.AccessibleDescription = resources.GetString("BtnD.AccessibleDescription");
            this.BtnD.AccessibleName = resources.GetString("BtnD.AccessibleName");
            this.BtnD.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnD.Anchor")));
            this.BtnD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnD.BackgroundImage")));
            this.BtnD.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnD.Dock")));
            this.BtnD.Enabled = ((bool)(resources.GetObject("BtnD.Enabled")));
            this.BtnD.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnD.FlatStyle")));
            this.BtnD.Font = ((System.Drawing.Font)(resources.GetObject("BtnD.Font")));
            this.BtnD.Image = ((System.Drawing.Image)(resources.GetObject("BtnD.Image")));
            this.BtnD.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnD.ImageAlign")));
            this.BtnD.ImageIndex = ((int)(resources.GetObject("BtnD.ImageIndex")));
            this.BtnD.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnD.ImeMode")));
            this.BtnD.Location = ((System.Drawing.Point)(resources.GetObject("BtnD.Location")));
            this.BtnD.Name = "BtnD";
            this.BtnD.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnD.RightToLeft")));
            this.BtnD.Size = ((System.Drawing.Size)(resources.GetObject("BtnD.Size")));
            this.BtnD.TabIndex = ((int)(resources.GetObject("BtnD.TabIndex")));
            this.BtnD.Text = resources.GetString("BtnD.Text");
            this.BtnD.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnD.TextAlign")));
            this.ttTagInformation.SetToolTip(this.BtnD, resources.GetString("BtnD.ToolTip"));
            this.BtnD.Visible = ((bool)(resources.GetObject("BtnD.Visible")));
            this.BtnD.Click += new System.EventHandler(this.BtnD_Click);
            // 
            // BtnC
            // 
            this.BtnC.AccessibleDescription = resources.GetString("BtnC.AccessibleDescription");
            this.BtnC.AccessibleName = resources.GetString("BtnC.AccessibleName");
            this.BtnC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnC.Anchor")));
            this.BtnC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnC.BackgroundImage")));
            this.BtnC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnC.Dock")));
            this.BtnC.Enabled = ((bool)(resources.GetObject("BtnC.Enabled")));
            this.BtnC.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnC.FlatStyle")));
            this.BtnC.Font = ((System.Drawing.Font)(resources.GetObject("BtnC.Font")));
            this.BtnC.Image = ((System.Drawing.Image)(resources.GetObject("BtnC.Image")));
            this.BtnC.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnC.ImageAlign")));
            this.BtnC.ImageIndex = ((int)(resources.GetObject("BtnC.ImageIndex")));
            this.BtnC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnC.ImeMode")));
            this.BtnC.Location = ((System.Drawing.Point)(resources.GetObject("BtnC.Location")));
            this.BtnC.Name = "BtnC";
            this.BtnC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnC.RightToLeft")));
            this.BtnC.Size = ((System.Drawing.Size)(resources.GetObject("BtnC.Size")));
            this.BtnC.TabIndex = ((int)(resources.GetObject("BtnC.TabIndex")));
            this.BtnC.Text = resources.GetString("BtnC.Text");
            this.BtnC.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnC.TextAlign")));
            this.ttTagInformation.SetToolTip(this.BtnC, resources.GetString("BtnC.ToolTip"));
            this.BtnC.Visible = ((bool)(resources.GetObject("BtnC.Visible")));
            this.BtnC.Click += new System.EventHandler(this.BtnC_Click);
            // 
            // BtnB
            // 
            this.BtnB.AccessibleDescription = resources.GetString("BtnB.AccessibleDescription");
            this.BtnB.AccessibleName = resources.GetString("BtnB.AccessibleName");
            this.BtnB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnB.Anchor")));
            this.BtnB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnB.BackgroundImage")));
            this.BtnB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnB.Dock")));
            this.BtnB.Enabled = ((bool)(resources.GetObject("BtnB.Enabled")));
            this.BtnB.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnB.FlatStyle")));
            this.BtnB.Font = ((System.Drawing.Font)(resources.GetObject("BtnB.Font")));
            this.BtnB.Image = ((System.Drawing.Image)(resources.GetObject("BtnB.Image")));
            this.BtnB.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnB.ImageAlign")));
            this.BtnB.ImageIndex = ((int)(resources.GetObject("BtnB.ImageIndex")));
            this.BtnB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnB.ImeMode")));
            this.BtnB.Location = ((System.Drawing.Point)(resources.GetObject("BtnB.Location")));
            this.BtnB.Name = "BtnB";
            this.BtnB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnB.RightToLeft")));
            this.BtnB.Size = ((System.Drawing.Size)(resources.GetObject("BtnB.Size")));
            this.BtnB.TabIndex = ((int)(resources.GetObject("BtnB.TabIndex")));
            this.BtnB.Text = resources.GetString("BtnB.Text");
            this.BtnB.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnB.TextAlign")));
            this.ttTagInformation.SetToolTip(this.BtnB, resources.GetString("BtnB.ToolTip"));
            this.BtnB.Visible = ((bool)(resources.GetObject("BtnB.Visible")));
            this.BtnB.Click += new System.EventHandler(this.BtnB_Click);
            // 
            // BtnA
            // 
            this.BtnA.AccessibleDescription = resources.GetString("BtnA.AccessibleDescription");
            this.BtnA.AccessibleName = resources.GetString("BtnA.AccessibleName");
            this.BtnA.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnA.Anchor")));
            this.BtnA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnA.BackgroundImage")));
            this.BtnA.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnA.Dock")));
            this.BtnA.Enabled = ((bool)(resources.GetObject("BtnA.Enabled")));
            this.BtnA.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnA.FlatStyle")));
            this.BtnA.Font = ((System.Drawing.Font)(resources.GetObject("BtnA.Font")));
            this.BtnA.Image = ((System.Drawing.Image)(resources.GetObject("BtnA.Image")));
            this.BtnA.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnA.ImageAlign")));
            this.BtnA.ImageIndex = ((int)(resources.GetObject("BtnA.ImageIndex")));
            this.BtnA.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnA.ImeMode")));
            this.BtnA.Location = ((System.Drawing.Point)(resources.GetObject("BtnA.Location")));
            this.BtnA.Name = "BtnA";
            this.BtnA.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnA.RightToLeft")));
            this.BtnA.Size = ((System.Drawing.Size)(resources.GetObject("BtnA.Size")));
            this.BtnA.TabIndex = ((int)(resources.GetObject("BtnA.TabIndex")));
            this.BtnA.Text = resources.GetString("BtnA.Text");
            this.BtnA.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnA.TextAlign")));
            this.ttTagInformation.SetToolTip(this.BtnA, resources.GetString("BtnA.ToolTip"));
            this.BtnA.Visible = ((bool)(resources.GetObject("BtnA.Visible")));
            this.BtnA.Click += new System.EventHandler(this.BtnA_Click);
            // 
            // BtnBack
            // 
            this.BtnBack.AccessibleDescription = resources.GetString("BtnBack.AccessibleDescription");
            this.BtnBack.AccessibleName = resources.GetString("BtnBack.AccessibleName");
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
            this.ttTagInformation.SetToolTip(this.BtnBack, resources.GetString("BtnBack.ToolTip"));
            this.BtnBack.Visible = ((bool)(resources.GetObject("BtnBack.Visible")));
            this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
            // 
            // BtnSep
            // 
            this.BtnSep.AccessibleDescription = resources.GetString("BtnSep.AccessibleDescription");
            this.BtnSep.AccessibleName = resources.GetString("BtnSep.AccessibleName");
            this.BtnSep.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnSep.Anchor")));
            this.BtnSep.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSep.BackgroundImage")));
            this.BtnSep.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnSep.Dock")));
            this.BtnSep.Enabled = ((bool)(resources.GetObject("BtnSep.Enabled")));
            this.BtnSep.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnSep.FlatStyle")));
            this.BtnSep.Font = ((System.Drawing.Font)(resources.GetObject("BtnSep.Font")));
            this.BtnSep.Image = ((System.Drawing.Image)(resources.GetObject("BtnSep.Image")));
            this.BtnSep.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnSep.ImageAlign")));
            this.BtnSep.ImageIndex = ((int)(resources.GetObject("BtnSep.ImageIndex")));
            this.BtnSep.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnSep.ImeMode")));
            this.BtnSep.Location = ((System.Drawing.Point)(resources.GetObject("BtnSep.Location")));
            this.BtnSep.Name = "BtnSep";
            this.BtnSep.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnSep.RightToLeft")));
            this.BtnSep.Size = ((System.Drawing.Size)(resources.GetObject("BtnSep.Size")));
            this.BtnSep.TabIndex = ((int)(resources.GetObject("BtnSep.TabIndex")));
            this.BtnSep.Text = resources.GetString("BtnSep.Text");
            this.BtnSep.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnSep.TextAlign")));
            this.ttTagInformation.SetToolTip(this.BtnSep, resources.GetString("BtnSep.ToolTip"));
            this.BtnSep.Visible = ((bool)(resources.GetObject("BtnSep.Visible")));
            // 
            // Btn0
            // 
            this.Btn0.AccessibleDescription = resources.GetString("Btn0.AccessibleDescription");
            this.Btn0.AccessibleName = resources.GetString("Btn0.AccessibleName");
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
            this.ttTagInformation.SetToolTip(this.Btn0, resources.GetString("Btn0.ToolTip"));
            this.Btn0.Visible = ((bool)(resources.GetObject("Btn0.Visible")));
            this.Btn0.Click += new System.EventHandler(this.Btn0_Click);
            // 
            // Btn3
            // 
            this.Btn3.AccessibleDescription = resources.GetString("Btn3.AccessibleDescription");
            this.Btn3.AccessibleName = resources.GetString("Btn3.AccessibleName");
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
            this.ttTagInformation.SetToolTip(this.Btn3, resources.GetString("Btn3.ToolTip"));
            this.Btn3.Visible = ((bool)(resources.GetObject("Btn3.Visible")));
            this.Btn3.Click += new System.EventHandler(this.Btn3_Click);
            // 
            // Btn2
            // 
            this.Btn2.AccessibleDescription = resources.GetString("Btn2.AccessibleDescription");
            this.Btn2.AccessibleName = resources.GetString("Btn2.AccessibleName");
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
            this.ttTagInformation.SetToolTip(this.Btn2, resources.GetString("Btn2.ToolTip"));
            this.Btn2.Visible = ((bool)(resources.GetObject("Btn2.Visible")));
            this.Btn2.Click += new System.EventHandler(this.Btn2_Click);
            // 
            // Btn1
            // 
            this.Btn1.AccessibleDescription = resources.GetString("Btn1.AccessibleDescription");
            this.Btn1.AccessibleName = resources.GetString("Btn1.AccessibleName");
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
            this.ttTagInformation.SetToolTip(this.Btn1, resources.GetString("Btn1.ToolTip"));
            this.Btn1.Visible = ((bool)(resources.GetObject("Btn1.Visible")));
            this.Btn1.Click += new System.EventHandler(this.Btn1_Click);
            // 
            // Btn6
            // 
            this.Btn6.AccessibleDescription = resources.GetString("Btn6.AccessibleDescription");
            this.Btn6.AccessibleName = resources.GetString("Btn6.AccessibleName");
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
            this.ttTagInformation.SetToolTip(this.Btn6, resources.GetString("Btn6.ToolTip"));
            this.Btn6.Visible = ((bool)(resources.GetObject("Btn6.Visible")));
            this.Btn6.Click += new System.EventHandler(this.Btn6_Click);
            // 
            // Btn5
            // 
            this.Btn5.AccessibleDescription = resources.GetString("Btn5.AccessibleDescription");
            this.Btn5.AccessibleName = resources.GetString("Btn5.AccessibleName");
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
            this.ttTagInformation.SetToolTip(this.Btn5, resources.GetString("Btn5.ToolTip"));
            this.Btn5.Visible = ((bool)(resources.GetObject("Btn5.Visible")));
            this.Btn5.Click += new System.EventHandler(this.Btn5_Click);
            // 
            // Btn4
            // 
            this.Btn4.AccessibleDescription = resources.GetString("Btn4.AccessibleDescription");
            this.Btn4.AccessibleName = resources.GetString("Btn4.AccessibleName");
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
            this.ttTagInformation.SetToolTip(this.Btn4, resources.GetString("Btn4.ToolTip"));
            this.Btn4.Visible = ((bool)(resources.GetObject("Btn4.Visible")));
            this.Btn4.Click += new System.EventHandler(this.Btn4_Click);
            // 
            // Btn9
            // 
            this.Btn9.AccessibleDescription = resources.GetString("Btn9.AccessibleDescription");
            this.Btn9.AccessibleName = resources.GetString("Btn9.AccessibleName");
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
            this.ttTagInformation.SetToolTip(this.Btn9, resources.GetString("Btn9.ToolTip"));
            this.Btn9.Visible = ((bool)(resources.GetObject("Btn9.Visible")));
            this.Btn9.Click += new System.EventHandler(this.Btn9_Click);
            // 
            // Btn8
            // 
            this.Btn8.AccessibleDescription = resources.GetString("Btn8.AccessibleDescription");
            this.Btn8.AccessibleName = resources.GetString("Btn8.AccessibleName");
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
            this.ttTagInformation.SetToolTip(this.Btn8, resources.GetString("Btn8.ToolTip"));
            this.Btn8.Visible = ((bool)(resources.GetObject("Btn8.Visible")));
            this.Btn8.Click += new System.EventHandler(this.Btn8_Click);
            // 
            // Btn7
            // 
            this.Btn7.AccessibleDescription = resources.GetString("Btn7.AccessibleDescription");
            this.Btn7.AccessibleName = resources.GetString("Btn7.AccessibleName");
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
            this.ttTagInformation.SetToolTip(this.Btn7, resources.GetString("Btn7.ToolTip"));
            this.Btn7.Visible = ((bool)(resources.GetObject("Btn7.Visible")));
            this.Btn7.Click += new System.EventHandler(this.Btn7_Click);
            // 
            // BtnClr
            // 
            this.BtnClr.AccessibleDescription = resources.GetString("BtnClr.AccessibleDescription");
            this.BtnClr.AccessibleName = resources.GetString("BtnClr.AccessibleName");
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
            this.ttTagInformation.SetToolTip(this.BtnClr, resources.GetString("BtnClr.ToolTip"));
            this.BtnClr.Visible = ((bool)(resources.GetObject("BtnClr.Visible")));
            this.BtnClr.Click += new System.EventHandler(this.BtnClr_Click);
            // 
            // BtnEnt
            // 
            this.BtnEnt.AccessibleDescription = resources.GetString("BtnEnt.AccessibleDescription");
            this.BtnEnt.AccessibleName = resources.GetString("BtnEnt.AccessibleName");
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
            this.ttTagInformation.SetToolTip(this.BtnEnt, resources.GetString("BtnEnt.ToolTip"));
            this.BtnEnt.Visible = ((bool)(resources.GetObject("BtnEnt.Visible")));
            this.BtnEnt.Click += new System.EventHandler(this.BtnEnt_Click);
            // 
            // EditAddress
            // 
            this.EditAddress.AccessibleDescription = resources.GetString("EditAddress.AccessibleDescription");
            this.EditAddress.AccessibleName = resources.GetString("EditAddress.AccessibleName");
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
            this.ttTagInformation.SetToolTip(this.EditAddress, resources.GetString("EditAddress.ToolTip"));
            this.EditAddress.Visible = ((bool)(resources.GetObject("EditAddress.Visible")));
            this.EditAddress.WordWrap = ((bool)(resources.GetObject("EditAddress.WordWrap")));
            // 
            // ComboFileNum
            // 
            this.ComboFileNum.AccessibleDescription = resources.GetString("ComboFileNum.AccessibleDescription");
            this.ComboFileNum.AccessibleName = resources.GetString("ComboFileNum.AccessibleName");
            this.ComboFileNum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboFileNum.Anchor")));
            this.ComboFileNum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboFileNum.BackgroundImage")));
            this.ComboFileNum.DisplayMember = "BOOL";
            this.ComboFileNum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboFileNum.Dock")));
            this.ComboFileNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboFileNum.Enabled = ((bool)(resources.GetObject("ComboFileNum.Enabled")));
            this.ComboFileNum.Font = ((System.Drawing.Font)(resources.GetObject("ComboFileNum.Font")));
            this.ComboFileNum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboFileNum.ImeMode")));
            this.ComboFileNum.IntegralHeight = ((bool)(resources.GetObject("ComboFileNum.IntegralHeight")));
            this.ComboFileNum.ItemHeight = ((int)(resources.GetObject("ComboFileNum.ItemHeight")));
            this.ComboFileNum.Location = ((System.Drawing.Point)(resources.GetObject("ComboFileNum.Location")));
            this.ComboFileNum.MaxDropDownItems = ((int)(resources.GetObject("ComboFileNum.MaxDropDownItems")));
            this.ComboFileNum.MaxLength = ((int)(resources.GetObject("ComboFileNum.MaxLength")));
            this.ComboFileNum.Name = "ComboFileNum";
            this.ComboFileNum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboFileNum.RightToLeft")));
            this.ComboFileNum.Size = ((System.Drawing.Size)(resources.GetObject("ComboFileNum.Size")));
            this.ComboFileNum.TabIndex = ((int)(resources.GetObject("ComboFileNum.TabIndex")));
            this.ComboFileNum.Text = resources.GetString("ComboFileNum.Text");
            this.ttTagInformation.SetToolTip(this.ComboFileNum, resources.GetString("ComboFileNum.ToolTip"));
            this.ComboFileNum.Visible = ((bool)(resources.GetObject("ComboFileNum.Visible")));
            // 
            // ComboSlotNum
            // 
            this.ComboSlotNum.AccessibleDescription = resources.GetString("ComboSlotNum.AccessibleDescription");
            this.ComboSlotNum.AccessibleName = resources.GetString("ComboSlotNum.AccessibleName");
            this.ComboSlotNum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboSlotNum.Anchor")));
            this.ComboSlotNum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboSlotNum.BackgroundImage")));
            this.ComboSlotNum.DisplayMember = "BOOL";
            this.ComboSlotNum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboSlotNum.Dock")));
            this.ComboSlotNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboSlotNum.Enabled = ((bool)(resources.GetObject("ComboSlotNum.Enabled")));
            this.ComboSlotNum.Font = ((System.Drawing.Font)(resources.GetObject("ComboSlotNum.Font")));
            this.ComboSlotNum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboSlotNum.ImeMode")));
            this.ComboSlotNum.IntegralHeight = ((bool)(resources.GetObject("ComboSlotNum.IntegralHeight")));
            this.ComboSlotNum.ItemHeight = ((int)(resources.GetObject("ComboSlotNum.ItemHeight")));
            this.ComboSlotNum.Location = ((System.Drawing.Point)(resources.GetObject("ComboSlotNum.Location")));
            this.ComboSlotNum.MaxDropDownItems = ((int)(resources.GetObject("ComboSlotNum.MaxDropDownItems")));
            this.ComboSlotNum.MaxLength = ((int)(resources.GetObject("ComboSlotNum.MaxLength")));
            this.ComboSlotNum.Name = "ComboSlotNum";
            this.ComboSlotNum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboSlotNum.RightToLeft")));
            this.ComboSlotNum.Size = ((System.Drawing.Size)(resources.GetObject("ComboSlotNum.Size")));
            this.ComboSlotNum.TabIndex = ((int)(resources.GetObject("ComboSlotNum.TabIndex")));
            this.ComboSlotNum.Text = resources.GetString("ComboSlotNum.Text");
            this.ttTagInformation.SetToolTip(this.ComboSlotNum, resources.GetString("ComboSlotNum.ToolTip"));
            this.ComboSlotNum.Visible = ((bool)(resources.GetObject("ComboSlotNum.Visible")));
            // 
            // lbSlotDelimiter
            // 
            this.lbSlotDelimiter.AccessibleDescription = resources.GetString("lbSlotDelimiter.AccessibleDescription");
            this.lbSlotDelimiter.AccessibleName = resources.GetString("lbSlotDelimiter.AccessibleName");
            this.lbSlotDelimiter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSlotDelimiter.Anchor")));
            this.lbSlotDelimiter.AutoSize = ((bool)(resources.GetObject("lbSlotDelimiter.AutoSize")));
            this.lbSlotDelimiter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSlotDelimiter.Dock")));
            this.lbSlotDelimiter.Enabled = ((bool)(resources.GetObject("lbSlotDelimiter.Enabled")));
            this.lbSlotDelimiter.Font = ((System.Drawing.Font)(resources.GetObject("lbSlotDelimiter.Font")));
            this.lbSlotDelimiter.Image = ((System.Drawing.Image)(resources.GetObject("lbSlotDelimiter.Image")));
            this.lbSlotDelimiter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlotDelimiter.ImageAlign")));
            this.lbSlotDelimiter.ImageIndex = ((int)(resources.GetObject("lbSlotDelimiter.ImageIndex")));
            this.lbSlotDelimiter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSlotDelimiter.ImeMode")));
            this.lbSlotDelimiter.Location = ((System.Drawing.Point)(resources.GetObject("lbSlotDelimiter.Location")));
            this.lbSlotDelimiter.Name = "lbSlotDelimiter";
            this.lbSlotDelimiter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSlotDelimiter.RightToLeft")));
            this.lbSlotDelimiter.Size = ((System.Drawing.Size)(resources.GetObject("lbSlotDelimiter.Size")));
            this.lbSlotDelimiter.TabIndex = ((int)(resources.GetObject("lbSlotDelimiter.TabIndex")));
            this.lbSlotDelimiter.Text = resources.GetString("lbSlotDelimiter.Text");
            this.lbSlotDelimiter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlotDelimiter.TextAlign")));
            this.ttTagInformation.SetToolTip(this.lbSlotDelimiter, resources.GetString("lbSlotDelimiter.ToolTip"));
            this.lbSlotDelimiter.Visible = ((bool)(resources.GetObject("lbSlotDelimiter.Visible")));
            // 
            // lbDim0
            // 
            this.lbDim0.AccessibleDescription = resources.GetString("lbDim0.AccessibleDescription");
            this.lbDim0.AccessibleName = resources.GetString("lbDim0.AccessibleName");
            this.lbDim0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDim0.Anchor")));
            this.lbDim0.AutoSize = ((bool)(resources.GetObject("lbDim0.AutoSize")));
            this.lbDim0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDim0.Dock")));
            this.lbDim0.Enabled = ((bool)(resources.GetObject("lbDim0.Enabled")));
            this.lbDim0.Font = ((System.Drawing.Font)(resources.GetObject("lbDim0.Font")));
            this.lbDim0.Image = ((System.Drawing.Image)(resources.GetObject("lbDim0.Image")));
            this.lbDim0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDim0.ImageAlign")));
            this.lbDim0.ImageIndex = ((int)(resources.GetObject("lbDim0.ImageIndex")));
            this.lbDim0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDim0.ImeMode")));
            this.lbDim0.Location = ((System.Drawing.Point)(resources.GetObject("lbDim0.Location")));
            this.lbDim0.Name = "lbDim0";
            this.lbDim0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDim0.RightToLeft")));
            this.lbDim0.Size = ((System.Drawing.Size)(resources.GetObject("lbDim0.Size")));
            this.lbDim0.TabIndex = ((int)(resources.GetObject("lbDim0.TabIndex")));
            this.lbDim0.Text = resources.GetString("lbDim0.Text");
            this.lbDim0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDim0.TextAlign")));
            this.ttTagInformation.SetToolTip(this.lbDim0, resources.GetString("lbDim0.ToolTip"));
            this.lbDim0.Visible = ((bool)(resources.GetObject("lbDim0.Visible")));
            // 
            // tbTagName
            // 
            this.tbTagName.AccessibleDescription = resources.GetString("tbTagName.AccessibleDescription");
            this.tbTagName.AccessibleName = resources.GetString("tbTagName.AccessibleName");
            this.tbTagName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbTagName.Anchor")));
            this.tbTagName.AutoSize = ((bool)(resources.GetObject("tbTagName.AutoSize")));
            this.tbTagName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbTagName.BackgroundImage")));
            this.tbTagName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbTagName.Dock")));
            this.tbTagName.Enabled = ((bool)(resources.GetObject("tbTagName.Enabled")));
            this.tbTagName.Font = ((System.Drawing.Font)(resources.GetObject("tbTagName.Font")));
            this.tbTagName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbTagName.ImeMode")));
            this.tbTagName.Location = ((System.Drawing.Point)(resources.GetObject("tbTagName.Location")));
            this.tbTagName.MaxLength = ((int)(resources.GetObject("tbTagName.MaxLength")));
            this.tbTagName.Multiline = ((bool)(resources.GetObject("tbTagName.Multiline")));
            this.tbTagName.Name = "tbTagName";
            this.tbTagName.PasswordChar = ((char)(resources.GetObject("tbTagName.PasswordChar")));
            this.tbTagName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbTagName.RightToLeft")));
            this.tbTagName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbTagName.ScrollBars")));
            this.tbTagName.Size = ((System.Drawing.Size)(resources.GetObject("tbTagName.Size")));
            this.tbTagName.TabIndex = ((int)(resources.GetObject("tbTagName.TabIndex")));
            this.tbTagName.Text = resources.GetString("tbTagName.Text");
            this.tbTagName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbTagName.TextAlign")));
            this.ttTagInformation.SetToolTip(this.tbTagName, resources.GetString("tbTagName.ToolTip"));
            this.tbTagName.Visible = ((bool)(resources.GetObject("tbTagName.Visible")));
            this.tbTagName.WordWrap = ((bool)(resources.GetObject("tbTagName.WordWrap")));
            this.tbTagName.TextChanged += new System.EventHandler(this.tbTagName_TextChanged);
            // 
            // cbNativeBit
            // 
            this.cbNativeBit.AccessibleDescription = resources.GetString("cbNativeBit.AccessibleDescription");
            this.cbNativeBit.AccessibleName = resources.GetString("cbNativeBit.AccessibleName");
            this.cbNativeBit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbNativeBit.Anchor")));
            this.cbNativeBit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbNativeBit.BackgroundImage")));
            this.cbNativeBit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbNativeBit.Dock")));
            this.cbNativeBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNativeBit.Enabled = ((bool)(resources.GetObject("cbNativeBit.Enabled")));
            this.cbNativeBit.Font = ((System.Drawing.Font)(resources.GetObject("cbNativeBit.Font")));
            this.cbNativeBit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbNativeBit.ImeMode")));
            this.cbNativeBit.IntegralHeight = ((bool)(resources.GetObject("cbNativeBit.IntegralHeight")));
            this.cbNativeBit.ItemHeight = ((int)(resources.GetObject("cbNativeBit.ItemHeight")));
            this.cbNativeBit.Location = ((System.Drawing.Point)(resources.GetObject("cbNativeBit.Location")));
            this.cbNativeBit.MaxDropDownItems = ((int)(resources.GetObject("cbNativeBit.MaxDropDownItems")));
            this.cbNativeBit.MaxLength = ((int)(resources.GetObject("cbNativeBit.MaxLength")));
            this.cbNativeBit.Name = "cbNativeBit";
            this.cbNativeBit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbNativeBit.RightToLeft")));
            this.cbNativeBit.Size = ((System.Drawing.Size)(resources.GetObject("cbNativeBit.Size")));
            this.cbNativeBit.TabIndex = ((int)(resources.GetObject("cbNativeBit.TabIndex")));
            this.cbNativeBit.Text = resources.GetString("cbNativeBit.Text");
            this.ttTagInformation.SetToolTip(this.cbNativeBit, resources.GetString("cbNativeBit.ToolTip"));
            this.cbNativeBit.Visible = ((bool)(resources.GetObject("cbNativeBit.Visible")));
            // 
            // udDim0
            // 
            this.udDim0.AccessibleDescription = resources.GetString("udDim0.AccessibleDescription");
            this.udDim0.AccessibleName = resources.GetString("udDim0.AccessibleName");
            this.udDim0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udDim0.Anchor")));
            this.udDim0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udDim0.Dock")));
            this.udDim0.Enabled = ((bool)(resources.GetObject("udDim0.Enabled")));
            this.udDim0.Font = ((System.Drawing.Font)(resources.GetObject("udDim0.Font")));
            this.udDim0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udDim0.ImeMode")));
            this.udDim0.Location = ((System.Drawing.Point)(resources.GetObject("udDim0.Location")));
            this.udDim0.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.udDim0.Name = "udDim0";
            this.udDim0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udDim0.RightToLeft")));
            this.udDim0.Size = ((System.Drawing.Size)(resources.GetObject("udDim0.Size")));
            this.udDim0.TabIndex = ((int)(resources.GetObject("udDim0.TabIndex")));
            this.udDim0.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udDim0.TextAlign")));
            this.udDim0.ThousandsSeparator = ((bool)(resources.GetObject("udDim0.ThousandsSeparator")));
            this.ttTagInformation.SetToolTip(this.udDim0, resources.GetString("udDim0.ToolTip"));
            this.udDim0.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udDim0.UpDownAlign")));
            this.udDim0.Visible = ((bool)(resources.GetObject("udDim0.Visible")));
            // 
            // udDim1
            // 
            this.udDim1.AccessibleDescription = resources.GetString("udDim1.AccessibleDescription");
            this.udDim1.AccessibleName = resources.GetString("udDim1.AccessibleName");
            this.udDim1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udDim1.Anchor")));
            this.udDim1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udDim1.Dock")));
            this.udDim1.Enabled = ((bool)(resources.GetObject("udDim1.Enabled")));
            this.udDim1.Font = ((System.Drawing.Font)(resources.GetObject("udDim1.Font")));
            this.udDim1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udDim1.ImeMode")));
            this.udDim1.Location = ((System.Drawing.Point)(resources.GetObject("udDim1.Location")));
            this.udDim1.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.udDim1.Name = "udDim1";
            this.udDim1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udDim1.RightToLeft")));
            this.udDim1.Size = ((System.Drawing.Size)(resources.GetObject("udDim1.Size")));
            this.udDim1.TabIndex = ((int)(resources.GetObject("udDim1.TabIndex")));
            this.udDim1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udDim1.TextAlign")));
            this.udDim1.ThousandsSeparator = ((bool)(resources.GetObject("udDim1.ThousandsSeparator")));
            this.ttTagInformation.SetToolTip(this.udDim1, resources.GetString("udDim1.ToolTip"));
            this.udDim1.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udDim1.UpDownAlign")));
            this.udDim1.Visible = ((bool)(resources.GetObject("udDim1.Visible")));
            // 
            // udDim2
            // 
            this.udDim2.AccessibleDescription = resources.GetString("udDim2.AccessibleDescription");
            this.udDim2.AccessibleName = resources.GetString("udDim2.AccessibleName");
            this.udDim2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udDim2.Anchor")));
            this.udDim2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udDim2.Dock")));
            this.udDim2.Enabled = ((bool)(resources.GetObject("udDim2.Enabled")));
            this.udDim2.Font = ((System.Drawing.Font)(resources.GetObject("udDim2.Font")));
            this.udDim2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udDim2.ImeMode")));
            this.udDim2.Location = ((System.Drawing.Point)(resources.GetObject("udDim2.Location")));
            this.udDim2.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.udDim2.Name = "udDim2";
            this.udDim2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udDim2.RightToLeft")));
            this.udDim2.Size = ((System.Drawing.Size)(resources.GetObject("udDim2.Size")));
            this.udDim2.TabIndex = ((int)(resources.GetObject("udDim2.TabIndex")));
            this.udDim2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udDim2.TextAlign")));
            this.udDim2.ThousandsSeparator = ((bool)(resources.GetObject("udDim2.ThousandsSeparator")));
            this.ttTagInformation.SetToolTip(this.udDim2, resources.GetString("udDim2.ToolTip"));
            this.udDim2.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udDim2.UpDownAlign")));
            this.udDim2.Visible = ((bool)(resources.GetObject("udDim2.Visible")));
            // 
            // tvEntryList
            // 
            this.tvEntryList.AccessibleDescription = resources.GetString("tvEntryList.AccessibleDescription");
            this.tvEntryList.AccessibleName = resources.GetString("tvEntryList.AccessibleName");
            this.tvEntryList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tvEntryList.Anchor")));
            this.tvEntryList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tvEntryList.BackgroundImage")));
            this.tvEntryList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tvEntryList.Dock")));
            this.tvEntryList.Enabled = ((bool)(resources.GetObject("tvEntryList.Enabled")));
            this.tvEntryList.Font = ((System.Drawing.Font)(resources.GetObject("tvEntryList.Font")));
            this.tvEntryList.HideSelection = false;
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
            this.ttTagInformation.SetToolTip(this.tvEntryList, resources.GetString("tvEntryList.ToolTip"));
            this.tvEntryList.Visible = ((bool)(resources.GetObject("tvEntryList.Visible")));
            this.tvEntryList.DoubleClick += new System.EventHandler(this.tvEntryList_DoubleClick);
            this.tvEntryList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvEntryList_AfterSelect);
            this.tvEntryList.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvEntryList_BeforeExpand);
            this.tvEntryList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tvEntryList_MouseMove);
            // 
            // comboBox1
            // 
            this.comboBox1.AccessibleDescription = resources.GetString("comboBox1.AccessibleDescription");
            this.comboBox1.AccessibleName = resources.GetString("comboBox1.AccessibleName");
            this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox1.Anchor")));
            this.comboBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox1.BackgroundImage")));
            this.comboBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox1.Dock")));
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Enabled = ((bool)(resources.GetObject("comboBox1.Enabled")));
            this.comboBox1.Font = ((System.Drawing.Font)(resources.GetObject("comboBox1.Font")));
            this.comboBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox1.ImeMode")));
            this.comboBox1.IntegralHeight = ((bool)(resources.GetObject("comboBox1.IntegralHeight")));
            this.comboBox1.ItemHeight = ((int)(resources.GetObject("comboBox1.ItemHeight")));
            this.comboBox1.Location = ((System.Drawing.Point)(resources.GetObject("comboBox1.Location")));
            this.comboBox1.MaxDropDownItems = ((int)(resources.GetObject("comboBox1.MaxDropDownItems")));
            this.comboBox1.MaxLength = ((int)(resources.GetObject("comboBox1.MaxLength")));
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox1.RightToLeft")));
            this.comboBox1.Size = ((System.Drawing.Size)(resources.GetObject("comboBox1.Size")));
            this.comboBox1.TabIndex = ((int)(resources.GetObject("comboBox1.TabIndex")));
            this.comboBox1.Text = resources.GetString("comboBox1.Text");
            this.ttTagInformation.SetToolTip(this.comboBox1, resources.GetString("comboBox1.ToolTip"));
            this.comboBox1.Visible = ((bool)(resources.GetObject("comboBox1.Visible")));
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.AccessibleDescription = resources.GetString("numericUpDown1.AccessibleDescription");
            this.numericUpDown1.AccessibleName = resources.GetString("numericUpDown1.AccessibleName");
            this.numericUpDown1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDown1.Anchor")));
            this.numericUpDown1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDown1.Dock")));
            this.numericUpDown1.Enabled = ((bool)(resources.GetObject("numericUpDown1.Enabled")));
            this.numericUpDown1.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDown1.Font")));
            this.numericUpDown1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDown1.ImeMode")));
            this.numericUpDown1.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDown1.Location")));
            this.numericUpDown1.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDown1.RightToLeft")));
            this.numericUpDown1.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDown1.Size")));
            this.numericUpDown1.TabIndex = ((int)(resources.GetObject("numericUpDown1.TabIndex")));
            this.numericUpDown1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDown1.TextAlign")));
            this.numericUpDown1.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDown1.ThousandsSeparator")));
            this.ttTagInformation.SetToolTip(this.numericUpDown1, resources.GetString("numericUpDown1.ToolTip"));
            this.numericUpDown1.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDown1.UpDownAlign")));
            this.numericUpDown1.Visible = ((bool)(resources.GetObject("numericUpDown1.Visible")));
            // 
            // grpArray
            // 
            this.grpArray.AccessibleDescription = resources.GetString("grpArray.AccessibleDescription");
            this.grpArray.AccessibleName = resources.GetString("grpArray.AccessibleName");
            this.grpArray.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpArray.Anchor")));
            this.grpArray.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpArray.BackgroundImage")));
            this.grpArray.Controls.Add(this.udDim0);
            this.grpArray.Controls.Add(this.udDim1);
            this.grpArray.Controls.Add(this.udDim2);
            this.grpArray.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpArray.Dock")));
            this.grpArray.Enabled = ((bool)(resources.GetObject("grpArray.Enabled")));
            this.grpArray.Font = ((System.Drawing.Font)(resources.GetObject("grpArray.Font")));
            this.grpArray.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpArray.ImeMode")));
            this.grpArray.Location = ((System.Drawing.Point)(resources.GetObject("grpArray.Location")));
            this.grpArray.Name = "grpArray";
            this.grpArray.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpArray.RightToLeft")));
            this.grpArray.Size = ((System.Drawing.Size)(resources.GetObject("grpArray.Size")));
            this.grpArray.TabIndex = ((int)(resources.GetObject("grpArray.TabIndex")));
            this.grpArray.TabStop = false;
            this.grpArray.Text = resources.GetString("grpArray.Text");
            this.ttTagInformation.SetToolTip(this.grpArray, resources.GetString("grpArray.ToolTip"));
            this.grpArray.Visible = ((bool)(resources.GetObject("grpArray.Visible")));
            // 
            // DeviceControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.grpArray);
            this.Controls.Add(this.lbSlotDelimiter);
            this.Controls.Add(this.ComboSlotNum);
            this.Controls.Add(this.ComboFileNum);
            this.Controls.Add(this.EditAddress);
            this.Controls.Add(this.BtnEnt);
            this.Controls.Add(this.BtnSep);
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
            this.Controls.Add(this.BtnF);
            this.Controls.Add(this.BtnE);
            this.Controls.Add(this.BtnD);
            this.Controls.Add(this.BtnC);
            this.Controls.Add(this.BtnB);
            this.Controls.Add(this.BtnA);
            this.Controls.Add(this.BtnBack);
            this.Controls.Add(this.ComboSubElementNum);
            this.Controls.Add(this.lbSubElementDelimiter);
            this.Controls.Add(this.ComboDeviceType);
            this.Controls.Add(this.lbElementDelimiter);
            this.Controls.Add(this.tvEntryList);
            this.Controls.Add(this.cbNativeBit);
            this.Controls.Add(this.lbDim0);
            this.Controls.Add(this.tbTagName);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.numericUpDown1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "DeviceControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ttTagInformation.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.DeviceControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udDim0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDim1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDim2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.grpArray.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
