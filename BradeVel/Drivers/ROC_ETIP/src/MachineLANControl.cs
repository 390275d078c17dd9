/*
 * Edits one ETIP node's settings: its series, IP address, slot and, for the tag-based series, the
 * tag (IOI) file it uses. DoDataExchange moves values between the controls and the "[node],..."
 * keys of m_api. A load must come before a save, because the load sets m_CurModel and m_InitModel.
 * The series combo decides which controls are shown. Tag files are models 4 to 35 in m_EXTFile,
 * and as the selection moves, reference counts follow through ReleaseModel and AddRefModel. New,
 * Import and Edit open an IOIEntryList dialog over m_EXTFile. Saving writes the EXT file and can
 * first delete models that no node references.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.BaseClasses.EditDriver.Interface;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// GUI components for configuring the list of ETIP Devices
	/// </summary>
	public class MachineLANControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		/// <summary>
		/// Bound to the "[node],IPAddress" key in DoDataExchange.
		/// </summary>
		private BradeVel.BaseClasses.EditDriver.IPControl ipControl;
		private System.Windows.Forms.Label lbIPAddress;
		private System.Windows.Forms.NumericUpDown udSlotNumber;
		private System.Windows.Forms.Label lbSlotNumber;
		private System.Windows.Forms.Label lbChangeSeriesWarning;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ComboBox cbPlcSeries;
		private System.Windows.Forms.Label lbSeries;
		private System.Windows.Forms.CheckBox chEnableSlot;
		private System.Windows.Forms.Button btImport;
		private System.Windows.Forms.Button btNew;
		private System.Windows.Forms.Button btEdit;
		private System.Windows.Forms.ComboBox cbIOIFile;
		private System.Windows.Forms.Label lbIOIFile;
		/// <summary>
		/// Resource manager for the "&lt;namespace&gt;.String" resources, which give the message
		/// box texts, the dialog filter and title, and the check box label.
		/// </summary>
		private System.Resources.ResourceManager m_MyrmString;
        /// <summary>
        /// Holds the tag file models, numbered 4 to 35, with their names and reference counts. It
        /// is loaded in the load branch of DoDataExchange and written in the save branch.
        /// </summary>
        private EXTFile m_EXTFile = null;
        /// <summary>
        /// Supplies the EXT size limit and the default PLC version, and is passed to every
        /// IOIEntryList dialog.
        /// </summary>
        private XMLFile m_XMLSettings = null;
        /// <summary>
        /// Model number of the node as edited. Values below 4 are a native series and equal its
        /// cbPlcSeries index; 4 and up name a tag file model in m_EXTFile.
        /// </summary>
        private ushort m_CurModel = 0;			// for Native PLC flag
        /// <summary>
        /// Set by SetExtEdit from DriverProperty.IsEditableExtFile. When false, the save skips the
        /// deletion prompt and writes m_CurModel as is, and new and import stay unavailable.
        /// </summary>
        private bool m_bEnableEdit = true;
        /// <summary>
        /// Keeps the read-only notice in MachineLANControl_Paint to a single showing.
        /// </summary>
        private bool m_bShowedMessage = false;
        /// <summary>
        /// Model read at load, compared with m_CurModel on save and after editing to tell whether
        /// the node kept its original tag file.
        /// </summary>
        private ushort m_InitModel = 0;
        /// <summary>
        /// Change state that the edit dialog reports for the model loaded at start. On save,
        /// RENAMED leads to the -2 marker when the driver supports renames.
        /// </summary>
        private IOI_CHANGED_VALUE m_ChangedModel = IOI_CHANGED_VALUE.NONE;
        /// <summary>
        /// Set true in the constructor and on every series change. New and import hold it true
        /// while they create a file.
        /// </summary>
        private bool m_bStopTrackingInUseTagList = true;
        /// <summary>
        /// Cleared whenever the reference is added back, so m_CurModel is released at most once per
        /// switch to a native series.
        /// </summary>
        private bool m_bModelReleased = false;	// m_CurModel reference released for a native series

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls first, because the title table reads their label texts, and then
		/// creates the settings and EXT file objects.
		/// </summary>
		public MachineLANControl()
		{
			InitializeComponent();

			//
			// Group name
			//
			Group = "guimachinesio";

			// For this namespace the base name is "BradeVel.Drivers.ROC_ETIP.String".
			string strNamespace = string.Format("{0}.String", GetType().Namespace);
			m_MyrmString = new System.Resources.ResourceManager(strNamespace, System.Reflection.Assembly.GetExecutingAssembly());

			// m_TitleTbl pairs each key that DoDataExchange uses with the label text shown beside
			// its control.
			m_TitleTbl["[node]," + "model"] = lbSeries.Text;

			m_TitleTbl["[node]," + "IPAddress"] = lbIPAddress.Text;

			// Uses the resource string because chEnableSlot's own text is kept empty.
			m_TitleTbl["[node]," + "EnableSlot"] = m_MyrmString.GetString("LABEL_TEXT_ENABLE_SLOT");
			m_TitleTbl["[node]," + "SlotNumber"] = lbSlotNumber.Text;

			m_TitleTbl["[node]," + "IOIFile"] = lbIOIFile.Text;

            // Created after the title table. m_XMLSettings must exist before its limit is copied
            // into m_EXTFile below.
            m_XMLSettings = new XMLFile();
            m_EXTFile = new EXTFile();
            // The size limit is set before any file is loaded into m_EXTFile.
            m_EXTFile.m_ulMaxEXTFileSize = m_XMLSettings.MaxEXTFileSize;
            m_bStopTrackingInUseTagList = true;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
			// Raised after base disposal on every Dispose call, whether or not disposing is true.
			PerformClosed(this, new EventArgs());
		}

		/// <summary>
		/// Lays out every control from the type's resources and wires the handlers. udSlotNumber
		/// tops out at 20. cbPlcSeries gets five entries, and index 4 is the one DDX_IOIFileList
		/// selects for tag files.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineLANControl));
			this.udSlotNumber = new System.Windows.Forms.NumericUpDown();
			this.lbSlotNumber = new System.Windows.Forms.Label();
			this.lbIPAddress = new System.Windows.Forms.Label();
			this.ipControl = new BradeVel.BaseClasses.EditDriver.IPControl();
			this.lbChangeSeriesWarning = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.cbPlcSeries = new System.Windows.Forms.ComboBox();
			this.lbSeries = new System.Windows.Forms.Label();
			this.chEnableSlot = new System.Windows.Forms.CheckBox();
			this.btNew = new System.Windows.Forms.Button();
			this.btEdit = new System.Windows.Forms.Button();
			this.cbIOIFile = new System.Windows.Forms.ComboBox();
			this.lbIOIFile = new System.Windows.Forms.Label();
			this.btImport = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.udSlotNumber)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// udSlotNumber
			// 
			this.udSlotNumber.AccessibleDescription = resources.GetString("udSlotNumber.AccessibleDescription");
			this.udSlotNumber.AccessibleName = resources.GetString("udSlotNumber.AccessibleName");
			this.udSlotNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udSlotNumber.Anchor")));
			this.udSlotNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udSlotNumber.Dock")));
			this.udSlotNumber.Enabled = ((bool)(resources.GetObject("udSlotNumber.Enabled")));
			this.udSlotNumber.Font = ((System.Drawing.Font)(resources.GetObject("udSlotNumber.Font")));
			this.udSlotNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udSlotNumber.ImeMode")));
			this.udSlotNumber.Location = ((System.Drawing.Point)(resources.GetObject("udSlotNumber.Location")));
			this.udSlotNumber.Maximum = new decimal(new int[] {
																  20,
																  0,
																  0,
																  0});
			this.udSlotNumber.Name = "udSlotNumber";
			this.udSlotNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udSlotNumber.RightToLeft")));
			this.udSlotNumber.Size = ((System.Drawing.Size)(resources.GetObject("udSlotNumber.Size")));
			this.udSlotNumber.TabIndex = ((int)(resources.GetObject("udSlotNumber.TabIndex")));
			this.udSlotNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udSlotNumber.TextAlign")));
			this.udSlotNumber.ThousandsSeparator = ((bool)(resources.GetObject("udSlotNumber.ThousandsSeparator")));
			this.udSlotNumber.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udSlotNumber.UpDownAlign")));
			this.udSlotNumber.Visible = ((bool)(resources.GetObject("udSlotNumber.Visible")));
			// 
			// lbSlotNumber
			// 
			this.lbSlotNumber.AccessibleDescription = resources.GetString("lbSlotNumber.AccessibleDescription");
			this.lbSlotNumber.AccessibleName = resources.GetString("lbSlotNumber.AccessibleName");
			this.lbSlotNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSlotNumber.Anchor")));
			this.lbSlotNumber.AutoSize = ((bool)(resources.GetObject("lbSlotNumber.AutoSize")));
			this.lbSlotNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSlotNumber.Dock")));
			this.lbSlotNumber.Enabled = ((bool)(resources.GetObject("lbSlotNumber.Enabled")));
			this.lbSlotNumber.Font = ((System.Drawing.Font)(resources.GetObject("lbSlotNumber.Font")));
			this.lbSlotNumber.Image = ((System.Drawing.Image)(resources.GetObject("lbSlotNumber.Image")));
			this.lbSlotNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlotNumber.ImageAlign")));
			this.lbSlotNumber.ImageIndex = ((int)(resources.GetObject("lbSlotNumber.ImageIndex")));
			this.lbSlotNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSlotNumber.ImeMode")));
			this.lbSlotNumber.Location = ((System.Drawing.Point)(resources.GetObject("lbSlotNumber.Location")));
			this.lbSlotNumber.Name = "lbSlotNumber";
			this.lbSlotNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSlotNumber.RightToLeft")));
			this.lbSlotNumber.Size = ((System.Drawing.Size)(resources.GetObject("lbSlotNumber.Size")));
			this.lbSlotNumber.TabIndex = ((int)(resources.GetObject("lbSlotNumber.TabIndex")));
			this.lbSlotNumber.Text = resources.GetString("lbSlotNumber.Text");
			this.lbSlotNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlotNumber.TextAlign")));
			this.lbSlotNumber.Visible = ((bool)(resources.GetObject("lbSlotNumber.Visible")));
			// 
			// lbIPAddress
			// 
			this.lbIPAddress.AccessibleDescription = resources.GetString("lbIPAddress.AccessibleDescription");
			this.lbIPAddress.AccessibleName = resources.GetString("lbIPAddress.AccessibleName");
			this.lbIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbIPAddress.Anchor")));
			this.lbIPAddress.AutoSize = ((bool)(resources.GetObject("lbIPAddress.AutoSize")));
			this.lbIPAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbIPAddress.Dock")));
			this.lbIPAddress.Enabled = ((bool)(resources.GetObject("lbIPAddress.Enabled")));
			this.lbIPAddress.Font = ((System.Drawing.Font)(resources.GetObject("lbIPAddress.Font")));
			this.lbIPAddress.Image = ((System.Drawing.Image)(resources.GetObject("lbIPAddress.Image")));
			this.lbIPAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbIPAddress.ImageAlign")));
			this.lbIPAddress.ImageIndex = ((int)(resources.GetObject("lbIPAddress.ImageIndex")));
			this.lbIPAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbIPAddress.ImeMode")));
			this.lbIPAddress.Location = ((System.Drawing.Point)(resources.GetObject("lbIPAddress.Location")));
			this.lbIPAddress.Name = "lbIPAddress";
			this.lbIPAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbIPAddress.RightToLeft")));
			this.lbIPAddress.Size = ((System.Drawing.Size)(resources.GetObject("lbIPAddress.Size")));
			this.lbIPAddress.TabIndex = ((int)(resources.GetObject("lbIPAddress.TabIndex")));
			this.lbIPAddress.Text = resources.GetString("lbIPAddress.Text");
			this.lbIPAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbIPAddress.TextAlign")));
			this.lbIPAddress.Visible = ((bool)(resources.GetObject("lbIPAddress.Visible")));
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
			// lbChangeSeriesWarning
			// 
			this.lbChangeSeriesWarning.AccessibleDescription = resources.GetString("lbChangeSeriesWarning.AccessibleDescription");
			this.lbChangeSeriesWarning.AccessibleName = resources.GetString("lbChangeSeriesWarning.AccessibleName");
			this.lbChangeSeriesWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbChangeSeriesWarning.Anchor")));
			this.lbChangeSeriesWarning.AutoSize = ((bool)(resources.GetObject("lbChangeSeriesWarning.AutoSize")));
			this.lbChangeSeriesWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbChangeSeriesWarning.Dock")));
			this.lbChangeSeriesWarning.Enabled = ((bool)(resources.GetObject("lbChangeSeriesWarning.Enabled")));
			this.lbChangeSeriesWarning.Font = ((System.Drawing.Font)(resources.GetObject("lbChangeSeriesWarning.Font")));
			this.lbChangeSeriesWarning.Image = ((System.Drawing.Image)(resources.GetObject("lbChangeSeriesWarning.Image")));
			this.lbChangeSeriesWarning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbChangeSeriesWarning.ImageAlign")));
			this.lbChangeSeriesWarning.ImageIndex = ((int)(resources.GetObject("lbChangeSeriesWarning.ImageIndex")));
			this.lbChangeSeriesWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbChangeSeriesWarning.ImeMode")));
			this.lbChangeSeriesWarning.Location = ((System.Drawing.Point)(resources.GetObject("lbChangeSeriesWarning.Location")));
			this.lbChangeSeriesWarning.Name = "lbChangeSeriesWarning";
			this.lbChangeSeriesWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbChangeSeriesWarning.RightToLeft")));
			this.lbChangeSeriesWarning.Size = ((System.Drawing.Size)(resources.GetObject("lbChangeSeriesWarning.Size")));
			this.lbChangeSeriesWarning.TabIndex = ((int)(resources.GetObject("lbChangeSeriesWarning.TabIndex")));
			this.lbChangeSeriesWarning.Text = resources.GetString("lbChangeSeriesWarning.Text");
			this.lbChangeSeriesWarning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbChangeSeriesWarning.TextAlign")));
			this.lbChangeSeriesWarning.Visible = ((bool)(resources.GetObject("lbChangeSeriesWarning.Visible")));
			// 
			// panel2
			// 
			this.panel2.AccessibleDescription = resources.GetString("panel2.AccessibleDescription");
			this.panel2.AccessibleName = resources.GetString("panel2.AccessibleName");
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel2.Anchor")));
			this.panel2.AutoScroll = ((bool)(resources.GetObject("panel2.AutoScroll")));
			this.panel2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel2.AutoScrollMargin")));
			this.panel2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel2.AutoScrollMinSize")));
			this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
			this.panel2.Controls.Add(this.cbPlcSeries);
			this.panel2.Controls.Add(this.lbSeries);
			this.panel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel2.Dock")));
			this.panel2.Enabled = ((bool)(resources.GetObject("panel2.Enabled")));
			this.panel2.Font = ((System.Drawing.Font)(resources.GetObject("panel2.Font")));
			this.panel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel2.ImeMode")));
			this.panel2.Location = ((System.Drawing.Point)(resources.GetObject("panel2.Location")));
			this.panel2.Name = "panel2";
			this.panel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel2.RightToLeft")));
			this.panel2.Size = ((System.Drawing.Size)(resources.GetObject("panel2.Size")));
			this.panel2.TabIndex = ((int)(resources.GetObject("panel2.TabIndex")));
			this.panel2.Text = resources.GetString("panel2.Text");
			this.panel2.Visible = ((bool)(resources.GetObject("panel2.Visible")));
			// 
			// cbPlcSeries
			// 
			this.cbPlcSeries.AccessibleDescription = resources.GetString("cbPlcSeries.AccessibleDescription");
			this.cbPlcSeries.AccessibleName = resources.GetString("cbPlcSeries.AccessibleName");
			this.cbPlcSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbPlcSeries.Anchor")));
			this.cbPlcSeries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbPlcSeries.BackgroundImage")));
			this.cbPlcSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbPlcSeries.Dock")));
			this.cbPlcSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPlcSeries.Enabled = ((bool)(resources.GetObject("cbPlcSeries.Enabled")));
			this.cbPlcSeries.Font = ((System.Drawing.Font)(resources.GetObject("cbPlcSeries.Font")));
			this.cbPlcSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbPlcSeries.ImeMode")));
			this.cbPlcSeries.IntegralHeight = ((bool)(resources.GetObject("cbPlcSeries.IntegralHeight")));
			this.cbPlcSeries.ItemHeight = ((int)(resources.GetObject("cbPlcSeries.ItemHeight")));
			this.cbPlcSeries.Items.AddRange(new object[] {
															 resources.GetString("cbPlcSeries.Items"),
															 resources.GetString("cbPlcSeries.Items1"),
															 resources.GetString("cbPlcSeries.Items2"),
															 resources.GetString("cbPlcSeries.Items3"),
															 resources.GetString("cbPlcSeries.Items4")});
			this.cbPlcSeries.Location = ((System.Drawing.Point)(resources.GetObject("cbPlcSeries.Location")));
			this.cbPlcSeries.MaxDropDownItems = ((int)(resources.GetObject("cbPlcSeries.MaxDropDownItems")));
			this.cbPlcSeries.MaxLength = ((int)(resources.GetObject("cbPlcSeries.MaxLength")));
			this.cbPlcSeries.Name = "cbPlcSeries";
			this.cbPlcSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbPlcSeries.RightToLeft")));
			this.cbPlcSeries.Size = ((System.Drawing.Size)(resources.GetObject("cbPlcSeries.Size")));
			this.cbPlcSeries.TabIndex = ((int)(resources.GetObject("cbPlcSeries.TabIndex")));
			this.cbPlcSeries.Text = resources.GetString("cbPlcSeries.Text");
			this.cbPlcSeries.Visible = ((bool)(resources.GetObject("cbPlcSeries.Visible")));
			this.cbPlcSeries.SelectedIndexChanged += new System.EventHandler(this.cbPlcSeries_SelectedIndexChanged);
			// 
			// lbSeries
			// 
			this.lbSeries.AccessibleDescription = resources.GetString("lbSeries.AccessibleDescription");
			this.lbSeries.AccessibleName = resources.GetString("lbSeries.AccessibleName");
			this.lbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSeries.Anchor")));
			this.lbSeries.AutoSize = ((bool)(resources.GetObject("lbSeries.AutoSize")));
			this.lbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSeries.Dock")));
			this.lbSeries.Enabled = ((bool)(resources.GetObject("lbSeries.Enabled")));
			this.lbSeries.Font = ((System.Drawing.Font)(resources.GetObject("lbSeries.Font")));
			this.lbSeries.Image = ((System.Drawing.Image)(resources.GetObject("lbSeries.Image")));
			this.lbSeries.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.ImageAlign")));
			this.lbSeries.ImageIndex = ((int)(resources.GetObject("lbSeries.ImageIndex")));
			this.lbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSeries.ImeMode")));
			this.lbSeries.Location = ((System.Drawing.Point)(resources.GetObject("lbSeries.Location")));
			this.lbSeries.Name = "lbSeries";
			this.lbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSeries.RightToLeft")));
			this.lbSeries.Size = ((System.Drawing.Size)(resources.GetObject("lbSeries.Size")));
			this.lbSeries.TabIndex = ((int)(resources.GetObject("lbSeries.TabIndex")));
			this.lbSeries.Text = resources.GetString("lbSeries.Text");
			this.lbSeries.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.TextAlign")));
			this.lbSeries.Visible = ((bool)(resources.GetObject("lbSeries.Visible")));
			// 
			// chEnableSlot
			// 
			this.chEnableSlot.AccessibleDescription = resources.GetString("chEnableSlot.AccessibleDescription");
			this.chEnableSlot.AccessibleName = resources.GetString("chEnableSlot.AccessibleName");
			this.chEnableSlot.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chEnableSlot.Anchor")));
			this.chEnableSlot.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chEnableSlot.Appearance")));
			this.chEnableSlot.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chEnableSlot.BackgroundImage")));
			this.chEnableSlot.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chEnableSlot.CheckAlign")));
			this.chEnableSlot.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chEnableSlot.Dock")));
			this.chEnableSlot.Enabled = ((bool)(resources.GetObject("chEnableSlot.Enabled")));
			this.chEnableSlot.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chEnableSlot.FlatStyle")));
			this.chEnableSlot.Font = ((System.Drawing.Font)(resources.GetObject("chEnableSlot.Font")));
			this.chEnableSlot.Image = ((System.Drawing.Image)(resources.GetObject("chEnableSlot.Image")));
			this.chEnableSlot.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chEnableSlot.ImageAlign")));
			this.chEnableSlot.ImageIndex = ((int)(resources.GetObject("chEnableSlot.ImageIndex")));
			this.chEnableSlot.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chEnableSlot.ImeMode")));
			this.chEnableSlot.Location = ((System.Drawing.Point)(resources.GetObject("chEnableSlot.Location")));
			this.chEnableSlot.Name = "chEnableSlot";
			this.chEnableSlot.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chEnableSlot.RightToLeft")));
			this.chEnableSlot.Size = ((System.Drawing.Size)(resources.GetObject("chEnableSlot.Size")));
			this.chEnableSlot.TabIndex = ((int)(resources.GetObject("chEnableSlot.TabIndex")));
			this.chEnableSlot.Text = resources.GetString("chEnableSlot.Text");
			this.chEnableSlot.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chEnableSlot.TextAlign")));
			this.chEnableSlot.Visible = ((bool)(resources.GetObject("chEnableSlot.Visible")));
			this.chEnableSlot.CheckedChanged += new System.EventHandler(this.chEnableSlot_CheckedChanged);
			// 
			// btNew
			// 
			this.btNew.AccessibleDescription = resources.GetString("btNew.AccessibleDescription");
			this.btNew.AccessibleName = resources.GetString("btNew.AccessibleName");
			this.btNew.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btNew.Anchor")));
			this.btNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btNew.BackgroundImage")));
			this.btNew.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btNew.Dock")));
			this.btNew.Enabled = ((bool)(resources.GetObject("btNew.Enabled")));
			this.btNew.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btNew.FlatStyle")));
			this.btNew.Font = ((System.Drawing.Font)(resources.GetObject("btNew.Font")));
			this.btNew.Image = ((System.Drawing.Image)(resources.GetObject("btNew.Image")));
			this.btNew.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btNew.ImageAlign")));
			this.btNew.ImageIndex = ((int)(resources.GetObject("btNew.ImageIndex")));
			this.btNew.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btNew.ImeMode")));
			this.btNew.Location = ((System.Drawing.Point)(resources.GetObject("btNew.Location")));
			this.btNew.Name = "btNew";
			this.btNew.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btNew.RightToLeft")));
			this.btNew.Size = ((System.Drawing.Size)(resources.GetObject("btNew.Size")));
			this.btNew.TabIndex = ((int)(resources.GetObject("btNew.TabIndex")));
			this.btNew.Text = resources.GetString("btNew.Text");
			this.btNew.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btNew.TextAlign")));
			this.btNew.Visible = ((bool)(resources.GetObject("btNew.Visible")));
			this.btNew.Click += new System.EventHandler(this.btNew_Click);
			// 
			// btEdit
			// 
			this.btEdit.AccessibleDescription = resources.GetString("btEdit.AccessibleDescription");
			this.btEdit.AccessibleName = resources.GetString("btEdit.AccessibleName");
			this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btEdit.Anchor")));
			this.btEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btEdit.BackgroundImage")));
			this.btEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btEdit.Dock")));
			this.btEdit.Enabled = ((bool)(resources.GetObject("btEdit.Enabled")));
			this.btEdit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btEdit.FlatStyle")));
			this.btEdit.Font = ((System.Drawing.Font)(resources.GetObject("btEdit.Font")));
			this.btEdit.Image = ((System.Drawing.Image)(resources.GetObject("btEdit.Image")));
			this.btEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btEdit.ImageAlign")));
			this.btEdit.ImageIndex = ((int)(resources.GetObject("btEdit.ImageIndex")));
			this.btEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btEdit.ImeMode")));
			this.btEdit.Location = ((System.Drawing.Point)(resources.GetObject("btEdit.Location")));
			this.btEdit.Name = "btEdit";
			this.btEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btEdit.RightToLeft")));
			this.btEdit.Size = ((System.Drawing.Size)(resources.GetObject("btEdit.Size")));
			this.btEdit.TabIndex = ((int)(resources.GetObject("btEdit.TabIndex")));
			this.btEdit.Text = resources.GetString("btEdit.Text");
			this.btEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btEdit.TextAlign")));
			this.btEdit.Visible = ((bool)(resources.GetObject("btEdit.Visible")));
			this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
			// 
			// cbIOIFile
			// 
			this.cbIOIFile.AccessibleDescription = resources.GetString("cbIOIFile.AccessibleDescription");
			this.cbIOIFile.AccessibleName = resources.GetString("cbIOIFile.AccessibleName");
			this.cbIOIFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbIOIFile.Anchor")));
			this.cbIOIFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbIOIFile.BackgroundImage")));
			this.cbIOIFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbIOIFile.Dock")));
			this.cbIOIFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbIOIFile.Enabled = ((bool)(resources.GetObject("cbIOIFile.Enabled")));
			this.cbIOIFile.Font = ((System.Drawing.Font)(resources.GetObject("cbIOIFile.Font")));
			this.cbIOIFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbIOIFile.ImeMode")));
			this.cbIOIFile.IntegralHeight = ((bool)(resources.GetObject("cbIOIFile.IntegralHeight")));
			this.cbIOIFile.ItemHeight = ((int)(resources.GetObject("cbIOIFile.ItemHeight")));
			this.cbIOIFile.Location = ((System.Drawing.Point)(resources.GetObject("cbIOIFile.Location")));
			this.cbIOIFile.MaxDropDownItems = ((int)(resources.GetObject("cbIOIFile.MaxDropDownItems")));
			this.cbIOIFile.MaxLength = ((int)(resources.GetObject("cbIOIFile.MaxLength")));
			this.cbIOIFile.Name = "cbIOIFile";
			this.cbIOIFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbIOIFile.RightToLeft")));
			this.cbIOIFile.Size = ((System.Drawing.Size)(resources.GetObject("cbIOIFile.Size")));
			this.cbIOIFile.TabIndex = ((int)(resources.GetObject("cbIOIFile.TabIndex")));
			this.cbIOIFile.Text = resources.GetString("cbIOIFile.Text");
			this.cbIOIFile.Visible = ((bool)(resources.GetObject("cbIOIFile.Visible")));
			this.cbIOIFile.SelectedValueChanged += new System.EventHandler(this.cbIOIFile_SelectedValueChanged);
			// 
			// lbIOIFile
			// 
			this.lbIOIFile.AccessibleDescription = resources.GetString("lbIOIFile.AccessibleDescription");
			this.lbIOIFile.AccessibleName = resources.GetString("lbIOIFile.AccessibleName");
			this.lbIOIFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbIOIFile.Anchor")));
			this.lbIOIFile.AutoSize = ((bool)(resources.GetObject("lbIOIFile.AutoSize")));
			this.lbIOIFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbIOIFile.Dock")));
			this.lbIOIFile.Enabled = ((bool)(resources.GetObject("lbIOIFile.Enabled")));
			this.lbIOIFile.Font = ((System.Drawing.Font)(resources.GetObject("lbIOIFile.Font")));
			this.lbIOIFile.Image = ((System.Drawing.Image)(resources.GetObject("lbIOIFile.Image")));
			this.lbIOIFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbIOIFile.ImageAlign")));
			this.lbIOIFile.ImageIndex = ((int)(resources.GetObject("lbIOIFile.ImageIndex")));
			this.lbIOIFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbIOIFile.ImeMode")));
			this.lbIOIFile.Location = ((System.Drawing.Point)(resources.GetObject("lbIOIFile.Location")));
			this.lbIOIFile.Name = "lbIOIFile";
			this.lbIOIFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbIOIFile.RightToLeft")));
			this.lbIOIFile.Size = ((System.Drawing.Size)(resources.GetObject("lbIOIFile.Size")));
			this.lbIOIFile.TabIndex = ((int)(resources.GetObject("lbIOIFile.TabIndex")));
			this.lbIOIFile.Text = resources.GetString("lbIOIFile.Text");
			this.lbIOIFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbIOIFile.TextAlign")));
			this.lbIOIFile.Visible = ((bool)(resources.GetObject("lbIOIFile.Visible")));
			// 
			// btImport
			// 
			this.btImport.AccessibleDescription = resources.GetString("btImport.AccessibleDescription");
			this.btImport.AccessibleName = resources.GetString("btImport.AccessibleName");
			this.btImport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btImport.Anchor")));
			this.btImport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btImport.BackgroundImage")));
			this.btImport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btImport.Dock")));
			this.btImport.Enabled = ((bool)(resources.GetObject("btImport.Enabled")));
			this.btImport.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btImport.FlatStyle")));
			this.btImport.Font = ((System.Drawing.Font)(resources.GetObject("btImport.Font")));
			this.btImport.Image = ((System.Drawing.Image)(resources.GetObject("btImport.Image")));
			this.btImport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btImport.ImageAlign")));
			this.btImport.ImageIndex = ((int)(resources.GetObject("btImport.ImageIndex")));
			this.btImport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btImport.ImeMode")));
			this.btImport.Location = ((System.Drawing.Point)(resources.GetObject("btImport.Location")));
			this.btImport.Name = "btImport";
			this.btImport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btImport.RightToLeft")));
			this.btImport.Size = ((System.Drawing.Size)(resources.GetObject("btImport.Size")));
			this.btImport.TabIndex = ((int)(resources.GetObject("btImport.TabIndex")));
			this.btImport.Text = resources.GetString("btImport.Text");
			this.btImport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btImport.TextAlign")));
			this.btImport.Visible = ((bool)(resources.GetObject("btImport.Visible")));
			this.btImport.Click += new System.EventHandler(this.btImport_Click);
			// 
			// MachineLANControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.btImport);
			this.Controls.Add(this.chEnableSlot);
			this.Controls.Add(this.lbChangeSeriesWarning);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.ipControl);
			this.Controls.Add(this.udSlotNumber);
			this.Controls.Add(this.lbSlotNumber);
			this.Controls.Add(this.lbIPAddress);
			this.Controls.Add(this.lbIOIFile);
			this.Controls.Add(this.cbIOIFile);
			this.Controls.Add(this.btEdit);
			this.Controls.Add(this.btNew);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineLANControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MachineLANControl_Paint);
			((System.ComponentModel.ISupportInitialize)(this.udSlotNumber)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// IODriverItem section name key. Overrides and sets the base class. 
		/// <p>{ [node], device,  dupport, localport, protocol... }<p>
		/// </summary>
		public override string Group
		{
			get
			{
				return base.Group;
			}

			// The file list and the edit rights are loaded before the base value is stored.
			set
			{		
				// Without m_api there is nothing to read, so the file list and edit rights wait
				// until the API is set.
				if (m_api != null)
				{
					LoadIOIFileList();

					SetExtEdit();
				}

				base.Group = value;
			}
		}
		

		/// <summary>
		/// With bSave false, loads the EXT file and fills the controls from m_api. With bSave true,
		/// writes the controls back and saves the EXT file. Returns 0 on success. It returns ~0
		/// (uint.MaxValue) when a tag series has no file selected, and the IP, slot and check box
		/// are then not saved.
		/// </summary>
		public override uint DoDataExchange(bool bSave)
		{
            #region Native PLC check
		    {
                if (bSave)
                {
                    if (m_bEnableEdit)
                    {
                        string delModelName = null;
                        string modelName = null;
                        int nRef;

                        // Models 0 to 3 are the native series and 4 to 35 are tag file models. A
                        // model that has a name but no reference (nRef below 1) is used by no
                        // node, so it is offered for deletion.
                        for (ushort model = 4; model < 36; ++model)
                        {
                            // Gives the model's name and how many nodes reference it.
                            m_EXTFile.GetEXTModelInfo(model, out modelName, out nRef);

                            if ((modelName != null) && (modelName.Length > 0) && (nRef < 1))
                            {
                                if (delModelName == null)
                                    delModelName = m_MyrmString.GetString("IOI_MSG_DELETE_FILE");
                                // For example, two unused models produce the prompt text followed
                                // by each name on its own tab-indented line.
                                delModelName += "\r\n\t" + modelName;
                            }
                        }

                        // The question is asked only when at least one candidate was found.
                        // Answering No keeps every model.
                        if ((delModelName != null) && (MessageBox.Show(delModelName, m_MyrmString.GetString("IOI_TITLE_DELETE_FILE"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes))
                        {
                            // A second pass deletes the models listed in the prompt. It reads each
                            // model again because the first pass kept only their names.
                            for (ushort model = 4; model < 36; ++model)
                            {
                                m_EXTFile.GetEXTModelInfo(model, out modelName, out nRef);

                                if ((modelName != null) && (modelName.Length > 0) && (nRef < 1))
                                {
                                    m_EXTFile.DeleteModel(model);
                                    // Deleting rebuilds the list, which clears the selection, so
                                    // the current model's name is selected again.
                                    LoadIOIFileList();
                                    
                                    if (m_CurModel != model)
                                        modelName = m_EXTFile.GetModelName(m_CurModel);
                                    cbIOIFile.SelectedItem = modelName;
                                }
                            }
                        }
                    }

                    // Indices 0 to 3 map directly to model numbers 0 to 3. The IOIFile key is
                    // emptied so the node no longer names a tag file.
                    if (cbPlcSeries.SelectedIndex < 4)
                    {
                        // Disconnects from IOI Node
                        DDX_Combo(bSave, cbPlcSeries, "[node]," + "model", new string[] { "0", "1", "2", "3" });
                        m_api["[node]," + "IOIFile"] = "";
                    }
                    else
                    {
                        // ~0 tells the caller the exchange failed, and the rest of the save is
                        // skipped.
                        if (DDX_IOIFileList(bSave) != 0)
                            return ~(uint)0;
                        // In read-only mode the node keeps exactly the model it had, written as a
                        // number.
                        if (m_bEnableEdit)
                        {
                            // A marker replaces the model number only when the node keeps the
                            // model it was loaded with. It is -2 when a rename was recorded and
                            // the driver supports renames, otherwise -1. A newly chosen model
                            // keeps the number written by DDX_IOIFileList.
                            if (m_InitModel == m_CurModel)
                            {
                                // renamed but not saved (-2)
                                bool isSupportRename = DriverProperty.IsSupportRenameVariable(m_api);
                                if (isSupportRename && (m_ChangedModel == IOI_CHANGED_VALUE.RENAMED))
                                    m_api["[node]," + "model"] = -2;
                                else
                                    // download required (-1)
                                    m_api["[node]," + "model"] = -1;
                            }
                        }
                        else
                        {
                            m_api["[node]," + "model"] = m_CurModel.ToString();
                        }
                        // data tag file name
                        DDX_Text(bSave, cbIOIFile, "[node]," + "IOIFile");
                    }
                    // Runs for native and tag series alike, so the releases and deletions made
                    // above reach the file.
                    m_EXTFile.SaveEXTFile();
                }
                else
                {
                    // Loads the node's tag files from m_api first, so that the names and validity
                    // checks used below describe this node.
                    m_EXTFile.LoadEXTFile(m_api, 35);

                    // The model key must hold a string here, because of the cast.
                    string szModel = (string)m_api["[node]," + "model"];
                    // The stored model must parse as an unsigned 16-bit number, or ushort.Parse
                    // throws.
                    m_CurModel = ushort.Parse(szModel);
                    // Kept so the save can tell whether the user moved to another tag file.
                    m_InitModel = m_CurModel;
                    // Reset so that the first switch to a native series releases the loaded model
                    // once.
                    m_bModelReleased = false;
                    // Native series: the model number is the combo index, for example model 2
                    // selects entry 2.
                    if (m_CurModel < 4)
                    {
                        DDX_Combo(bSave, cbPlcSeries, "[node]," + "model", new string[] { "0", "1", "2", "3" });
                    }
                    else
                    {
                        // IOI node setting
                        DDX_IOIFileList(bSave);
                    }
                }
		    }
		    #endregion
		    
			// The IP address is exchanged for every series.
			DDX_Text(bSave, ipControl, "[node]," + "IPAddress");

			// The check box shows no text of its own. The label is set only while DDX_Check runs,
			// and it matches the title kept in m_TitleTbl.
			chEnableSlot.Text = m_MyrmString.GetString("LABEL_TEXT_ENABLE_SLOT");
			DDX_Check(bSave, chEnableSlot, "[node]," + "EnableSlot");
			chEnableSlot.Text = "";

			// The slot is saved only inside 0 to 20, the range of udSlotNumber. Loading always
			// runs.
			NumericUpDown slot = (NumericUpDown)base.ControlGet("udSlotNumber");
			// && binds tighter than ||, so this reads !bSave || (0 <= value <= 20). For example, a
			// value of 20 is saved.
			if (! bSave || slot.Value >= 0 && slot.Value <= 20)
				DDX_Text(bSave, slot, "[node]," + "SlotNumber");

			return 0;
		}

		/// <summary>
		/// Returns null without m_api, and otherwise the default that m_api reports for the
		/// property name.
		/// </summary>
		private string GetDefaultPropertyLocal(string strPropertyName)
		{
			if (m_api == null) 
				return null;

			string ret;
			m_api.GetDefaultProperty(strPropertyName, out ret);

			return ret;
		}

		/// <summary>
		/// Accepts digits, '.' and backspace (char 8). Any other key is marked handled so the text
		/// box drops it.
		/// </summary>
		private void txDestIpAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only Numbers and Dot
			if((e.KeyChar < (char)'0') || (e.KeyChar > (char)'9'))
			{
				if((e.KeyChar != (char)'.') && (e.KeyChar != (char)8))
				{
					e.Handled =true;
				}
			}
		}

		/// <summary>
		/// Releases the tag model when the user moves to a native series, enforces the edit rights,
		/// and then shows or hides the slot and tag-file controls for the chosen series.
		/// </summary>
		private void cbPlcSeries_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//
			// native PLC selection check
			//
			if ((cbPlcSeries.SelectedIndex < 4) && (m_CurModel >= 4) && ! m_bModelReleased)
			{
                // set ext as NULL
				m_EXTFile.ReleaseModel((ushort)m_CurModel);
				// Later native selections skip the release, and the tag branch below adds the
				// reference back.
				m_bModelReleased = true;
			}
			
			if (! m_bEnableEdit)
            {
                // Without edit rights a native node cannot switch to a tag file. The index goes
                // back to m_CurModel, which is below 4 here and so is a valid series index.
                if ((cbPlcSeries.SelectedIndex >= 4) && (m_CurModel < 4))
                {
                    // cannot change
                    MessageBox.Show(String.Format(m_MyrmString.GetString("IOI_MSG_CANNOT_CREATE_IOI"), cbPlcSeries.SelectedItem.ToString()),
                        m_MyrmString.GetString("Name") + " : " + m_api["@string@appname"].ToString(),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Setting the index raises this handler again, which then takes the native
                    // branch.
                    cbPlcSeries.SelectedIndex = m_CurModel;
                    return;
                }
            }

            m_bStopTrackingInUseTagList = true;

			// Series 2 is the only one that uses a slot number without a tag file.
			if (cbPlcSeries.SelectedIndex == 2)
			{
				// Slot controls are shown and the slot enabled. The tag-file controls are hidden
				// and disabled.
				chEnableSlot.Visible = true;
				udSlotNumber.Visible = true;
				lbSlotNumber.Visible = true;
				chEnableSlot.Enabled = true;
				chEnableSlot.Checked = true;

				if (chEnableSlot.Checked)
					udSlotNumber.Enabled = true;
				else
					udSlotNumber.Enabled = false;
				
				lbIOIFile.Visible = false;
				cbIOIFile.Visible = false;
				cbIOIFile.Enabled = false;
				btNew.Visible = false;
				btNew.Enabled = false;
				btEdit.Visible = false;
				btEdit.Enabled = false;
				btImport.Visible = false;
				btImport.Enabled = false;
			}
				
			else if (cbPlcSeries.SelectedIndex >= 4 && cbPlcSeries.SelectedIndex < 36)
			{
				chEnableSlot.Visible = true;
				udSlotNumber.Visible = true;
				lbSlotNumber.Visible = true;
				chEnableSlot.Enabled = true;
				chEnableSlot.Checked = true;

				if (chEnableSlot.Checked)
					udSlotNumber.Enabled = true;
				else
					udSlotNumber.Enabled = false;

                // Read-only mode also locks the series choice once a tag series is shown.
                cbPlcSeries.Enabled = m_bEnableEdit;

				lbIOIFile.Visible = true;
				cbIOIFile.Visible = true;
                btImport.Visible = m_bEnableEdit;
                btImport.Enabled = m_bEnableEdit;
				btNew.Visible = true;
                btNew.Enabled = m_bEnableEdit;
				btEdit.Visible = true;
				btEdit.Enabled = true;

                // Rebuilt so that files created or deleted since the last change are listed.
                LoadIOIFileList();
				
                // With no tag files, edit has nothing to open, so focus goes to import.
                if (cbIOIFile.Items.Count == 0)
                {
					btEdit.Enabled = false;
                    btImport.Focus();
                }
				else
				{
					// A native node has no file of its own yet, so nothing is preselected.
					if (m_CurModel < 4)
					{
						cbIOIFile.SelectedIndex = -1;
						btImport.Focus();
						btEdit.Enabled = false;
					}
					else if (m_CurModel >= 4)
					{
						// Undoes an earlier release. For example, going tag, native, tag leaves
						// the model's reference count where it started.
						if (m_bModelReleased)
						{
							m_EXTFile.AddRefModel(m_CurModel);
							m_bModelReleased = false;
						}
						// Raises cbIOIFile_SelectedValueChanged. Because the name maps back to
						// m_CurModel, no reference moves there.
						cbIOIFile.SelectedItem = m_EXTFile.GetModelName(m_CurModel);
					}
				}
			}
			else
			{
				// The other native series have no slot. Unchecking also disables udSlotNumber
				// through chEnableSlot_CheckedChanged.
				chEnableSlot.Checked = false;
				chEnableSlot.Enabled = false;
				udSlotNumber.Enabled = false;
				chEnableSlot.Visible = false;
				udSlotNumber.Visible = false;
				lbSlotNumber.Visible = false;
				lbIOIFile.Visible = false;
				cbIOIFile.Visible = false;
				btNew.Visible = false;
				btEdit.Visible = false;
				btImport.Visible = false;
			}
		} // END - cbPlcSeries_SelectedIndexChanged

		/// <summary>
		/// The slot number can be edited only while the box is checked.
		/// </summary>
		private void chEnableSlot_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chEnableSlot.Checked)
				udSlotNumber.Enabled = true;
			else
				udSlotNumber.Enabled = false;
		} // END - chEnableSlot_CheckedChanged

        /// <summary>
        /// Selects the tag series entry, builds a table from combo position to model number, and
        /// exchanges "[node],model" through it. Returns ~0 when a save has no file to store.
        /// </summary>
        private uint DDX_IOIFileList(bool bSave)
        {
            int nTagFiles = 0;

            // Forces the tag-based series entry. If the index changes, this raises
            // cbPlcSeries_SelectedIndexChanged, which reloads the file list before nEntries is
            // read.
            cbPlcSeries.SelectedIndex = 4;

            // Read after the line above, so the count reflects the reloaded list.
            int nEntries = cbIOIFile.Items.Count;

            if (bSave)
            {
                // A tag series cannot be saved without a selected file.
                if ((nEntries == 0) || (cbIOIFile.SelectedIndex == -1))
                {
                    MessageBox.Show(m_MyrmString.GetString("NO_TAG_DATA_ERROR"), m_MyrmString.GetString("TAG_DATA_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btImport.Focus();
                    return ~(uint)0;
                }
            }

            // +4 for skip Native PLC
            string[] arsIOIFileNodes = new string[nEntries];

            // Position i must hold the model number of the i-th entry in cbIOIFile, because
            // DDX_Combo maps the selected index through this array. The loop therefore walks
            // models 4 to 35 in the same order LoadIOIFileList adds them.
            for (int i = 4; i < 36; i++)
            {
                if (m_EXTFile.IsValidModel(i))
                {
                    // For example, with models 4 and 7 valid the table is {"4", "7"}, so selecting
                    // entry 1 stores model 7 and loading model 7 selects entry 1.
                    arsIOIFileNodes[nTagFiles++] = i.ToString();
                }
                // Stops once every combo entry has a model number, so the array of nEntries slots
                // is never written past its end.
                if (nTagFiles == nEntries)
                    break;
            }

            if (m_IsSummary)
            {
                // Kept so that the fake exchange below does not leave "4" in the node.
                string strModel = m_api["[node]," + "model"].ToString();
                // writes native PLC for check changes
                m_api["[node]," + "model"] = "4";
                // does fake combobox control
                DDX_Combo(bSave, cbPlcSeries, "[node]," + "model", new string[] {"0", "1", "2", "3", "4"});
                // restores model
                m_api["[node]," + "model"] = strModel;
                // treat this as MText; Native PLC <IOI Filename>
                AddSummary(lbIOIFile.Text, cbIOIFile.Text);
            }
            else
            {
                // no care native PLC
                DDX_Combo(bSave, cbIOIFile, "[node]," + "model", arsIOIFileNodes);
            }
            
            return 0;
        }
        
        /// <summary>
        /// Lists the names of models 4 to 35 that have a non-empty name, in model order. The combo
        /// is enabled only when there is at least one name.
        /// </summary>
        private void LoadIOIFileList()
        {
            // The list is rebuilt from scratch, so any selection is lost and callers must select
            // again.
            cbIOIFile.Items.Clear();
            
            string modelName;
            // an empty IOI file is a sub-IOI file, so +4 for skip Native PLC
            for (int model = 4; model < 36; model++)
            {
                modelName = m_EXTFile.GetModelName(model);
                if ((modelName != null) && (modelName.Length > 0))
                    cbIOIFile.Items.Add(modelName);
            }
            if (cbIOIFile.Items.Count > 0)
				cbIOIFile.Enabled = true;
            else
                cbIOIFile.Enabled = false;
        }

        /// <summary>
        /// Creates an empty tag file through NewTagData and selects it.
        /// </summary>
        private void btNew_Click(object sender, System.EventArgs e)
        {
            // Asks first only when a file is already selected, since the new file replaces it.
            if ((cbIOIFile.SelectedIndex != -1) && (MessageBox.Show(m_MyrmString.GetString("IOI_MSG_WARN_NEW_DATA_BLOCK"),
                m_MyrmString.GetString("IOI_TITLE_NEW_TAG_BLOCK"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No))
                return;
                
            // The tracking flag is held true while the file is created. It goes back to false only
            // if creation fails and it was false before.
            bool modified = false;
            if (! m_bStopTrackingInUseTagList)
            {
                m_bStopTrackingInUseTagList = true;
                modified = true;
            }
            // A null file name makes NewTagData create an empty file instead of importing one.
            if (! NewTagData(null, false, false))
                if (modified)
                    m_bStopTrackingInUseTagList = false;
        }

        /// <returns>
        /// TRUE if loading IOI list successfully.
        /// </returns>
        private bool NewTagData(string strFileName, bool bImportControllerOnly, bool bCreateStringStruct)
        {
            DriverStorage ioiStorage = new DriverStorage();

            // Only a new, empty file takes the default PLC version here. An import does not set it
            // here.
            if (strFileName == null)
            {
                ushort plcVersion = (ushort)m_XMLSettings.DefaultPLCVersion;
                ioiStorage.PLCVersion = plcVersion;
            }
            // InitNew allocates the model that is used below as ioiStorage.Model.
            if (! ioiStorage.InitNew(m_EXTFile))
                return false;

            ArrayList displayed = new ArrayList();
            IOIEntryList dlg = new IOIEntryList(displayed);

            bool isSupportRename = DriverProperty.IsSupportRenameVariable(m_api);
            // Opened as editable and as a new file, over the full data range, with both import
            // options passed through.
            INIT_RET_VALUE ret = dlg.Initialize(m_EXTFile, m_XMLSettings, ioiStorage.Model, ioiStorage.Name, true, isSupportRename, true, strFileName, IMPORT_DATA_RANGE.ALL, bImportControllerOnly, bCreateStringStruct);

            if (ret != INIT_RET_VALUE.FAILED)
            {
                if (ret == INIT_RET_VALUE.VALID_NO_DLG || (dlg.ShowDialog() == DialogResult.OK))
                {
                    dlg.Dispose();
                    LoadIOIFileList();
                    // Selecting raises cbIOIFile_SelectedValueChanged, which moves the node's
                    // reference onto the new model.
                    cbIOIFile.SelectedItem = m_EXTFile.GetModelName(ioiStorage.Model);
                    return true;
                }
            }
            dlg.Dispose();
            // On failure or cancel, the model held by ioiStorage is deleted so no entry is left
            // without a file.
            m_EXTFile.DeleteModel(ioiStorage.Model);
            return false;
        }
        
        /// <summary>
        /// Imports a file as a new tag model. The confirmation and the tracking flag change happen
        /// only when a file is already selected.
        /// </summary>
        private void btImport_Click(object sender, System.EventArgs e)
        {
            bool modified = false;
            if (cbIOIFile.SelectedIndex != -1)
            {
                if (MessageBox.Show(m_MyrmString.GetString("IOI_MSG_WARN_IMP_DATA_BLOCK"),
                    m_MyrmString.GetString("IOI_TITLE_IMP_TAG_BLOCK"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;
                if (! m_bStopTrackingInUseTagList)
                {
                    m_bStopTrackingInUseTagList = true;
                    modified = true;
                }
            }

            OpenFileDialog ofd;
            // Adds the import options to the dialog. Both are passed on to NewTagData.
            OFDPanelEx panel = new OFDPanelEx(false);
            ofd = new OpenFileDialog(this, "", "",
                m_MyrmString.GetString("ImportFileDialog.Filter"), m_MyrmString.GetString("ImportFileDialog.Title"),
                panel);
            // Cancelling the dialog puts the tracking flag back the way it was.
            if (ofd.Show() == false)
            {
                if (modified)
                    m_bStopTrackingInUseTagList = false;
                return;
            }
            if (! NewTagData(ofd.SelectedPath, panel.ImportControllerOnly, panel.CreateStringStruct))
                if (modified)
                    m_bStopTrackingInUseTagList = false;
        }

        /// <summary>
        /// Opens the IOIEntryList dialog on the current model, with m_bEnableEdit as the edit right
        /// and the new-file flag false, and reselects the model afterwards because the list is
        /// rebuilt.
        /// </summary>
        private void EditTagData(string strFileName, IMPORT_DATA_RANGE range)
        {
            ArrayList majorArray = new ArrayList();
            ArrayList allArray = new ArrayList();
            allArray.AddRange(majorArray);

            IOIEntryList dlg = new IOIEntryList(majorArray);
            // The dialog starts from the change state recorded so far.
            dlg.Changed = m_ChangedModel;
            
            bool isSupportRename = DriverProperty.IsSupportRenameVariable(m_api);
            INIT_RET_VALUE ret = dlg.Initialize(m_EXTFile, m_XMLSettings, m_CurModel, m_EXTFile.GetModelName(m_CurModel), m_bEnableEdit, isSupportRename, false, strFileName, range, false, false);

            if (ret != INIT_RET_VALUE.FAILED)
            {
                if (ret == INIT_RET_VALUE.VALID_NO_DLG || (dlg.ShowDialog() == DialogResult.OK))
                {
                    LoadIOIFileList();
                    cbIOIFile.SelectedItem = m_EXTFile.GetModelName(m_CurModel);
                    
                    // The change state is taken from the dialog only for the model loaded at
                    // start. Once CHANGED is set, it is never replaced.
                    if ((m_InitModel == m_CurModel) && (m_ChangedModel != IOI_CHANGED_VALUE.CHANGED))
                        m_ChangedModel = dlg.Changed;
                }
            }
            dlg.Dispose();
        }

        private void btEdit_Click(object sender, System.EventArgs e)
        {
            // With no file name the dialog opens the existing model over the full data range.
            EditTagData(null, IMPORT_DATA_RANGE.ALL);
        }

    	/// <summary>
    	/// Finds the model whose name matches the selection. The node's reference moves only when
    	/// ReleaseModel succeeds. For example, with model 5 current and the name of model 7 chosen,
    	/// model 5 is released, model 7 is referenced and m_CurModel becomes 7.
    	/// </summary>
    	private void cbIOIFile_SelectedValueChanged(object sender, System.EventArgs e)
        {
            string modelName;
            int nRef;
            // +4 for skip Native PLC, next model number
            ushort newModel = 0;
            // Finds the model number of the chosen name. If no name matches, newModel stays 0.
            for (ushort i = 4; i < 36; i++)
            {
                m_EXTFile.GetEXTModelInfo(i, out modelName, out nRef);
                if (modelName == (string)cbIOIFile.SelectedItem)
                {
                    newModel = i;
                    break;
                }
            }

            // May be a dup other's ext index
            if ((newModel >= 4) && (m_CurModel != newModel) && (m_EXTFile.ReleaseModel((ushort)m_CurModel)))
            {
                m_EXTFile.AddRefModel(newModel);
                m_CurModel = newModel;
            }            
            
            // Edit needs a selected file to open.
            if (cbIOIFile.SelectedIndex == -1)
                btEdit.Enabled = false;
            else
            	btEdit.Enabled = true;
    	} // END - cbIOIFile_SelectedValueChanged

        /// <summary>
        /// Reads the edit right from m_api and reshapes the buttons for read-only use.
        /// </summary>
        private void SetExtEdit()
        {
			// Without edit rights, import is hidden and new is disabled, and edit opens the file
			// for viewing only.
			m_bEnableEdit = DriverProperty.IsEditableExtFile(m_api);
			// if editable is false.
			if (! m_bEnableEdit)
			{
				btImport.Visible = false;
                btNew.Enabled = false;
                btEdit.Text = m_MyrmString.GetString("IOI_EDIT_VIEW");
                // The drop-down list style lets the user only pick listed names and not type one.
                cbIOIFile.DropDownStyle = ComboBoxStyle.DropDownList;
			}

		}

        /// <summary>
        /// Guides the native IOI setting once; showing the message on paint is safe.
        /// </summary>
        private void MachineLANControl_Paint(object sender, PaintEventArgs e)
        {
			// The message shows once, only in read-only mode outside the summary, and only when a
			// tag series is selected.
			if (! m_bShowedMessage && ! m_bEnableEdit && ! m_IsSummary)
			{
				// Only the tag series entries qualify, so native nodes never see the notice.
				if (cbPlcSeries.SelectedIndex >= 4 && cbPlcSeries.SelectedIndex < 36)
				{
					// Set before MessageBox.Show, because the modal box lets the control repaint
					// and the message would otherwise show again.
					m_bShowedMessage = true;
					// In read-only mode this disables the series and file combos and the new
					// button, and hides import, before the notice appears.
					cbPlcSeries.Enabled = m_bEnableEdit;
					cbIOIFile.Enabled = m_bEnableEdit;
					btImport.Visible = m_bEnableEdit;
					btNew.Enabled = m_bEnableEdit;
					MessageBox.Show(String.Format(m_MyrmString.GetString("IOI_MSG_NATIVE_PS"), cbPlcSeries.SelectedItem.ToString(), lbIOIFile.Text),
						m_MyrmString.GetString("Name") + " : " + m_api["@string@appname"].ToString(),
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
        }
	}
}
