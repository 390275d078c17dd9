/*
 * Windows Forms driver control that edits a list of up to 64 host entries (ID, IP address, port
 * number) and exchanges them with the m_api setting table through DoDataExchange. On load, the
 * C0–C3 register strings are parsed into m_ListView, or the single IPAddress/PortNo pair into
 * m_Item, and the result is shown in dataGridDesSet. On save, the grid rows are validated and
 * written back as hex fields, 16 entries per register. The cbListReg checkbox switches between an
 * editable three-column list and one fixed host row, rebuilding the grid's DataTable and style
 * each time. The bFirstLoad flags decide whether the data comes from m_api or from those cached
 * lists. Cell edits pass through DataGrid_ColumnChanging, mouse, key and menu handlers add, copy,
 * paste and delete rows, and CSV import and export move the same three columns to and from a file.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using System.Text;
using System.IO;
using EditDriver;
using System.Data;
using System.Reflection;
using System.Resources;

namespace BradeVel.Drivers.ELTENIA
{
	public partial class MachineLANControlHGP : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		/// <summary>
		/// Column positions of the ID, IP address and port number in the list-enabled grid, in each
		/// entry of the C0–C3 registers and in imported CSV files. The single-row layout also uses
		/// these names, but only as the plain positions 0, 1 and 2.
		/// </summary>
		enum CSV_INFO
		{
			ID = 0,
			IPADDR,
			PORTNO
		}

		private System.Windows.Forms.ComboBox cbSeries;
		private System.Windows.Forms.Label lbSeries;
		private System.Windows.Forms.CheckBox cbListReg;
		private System.Windows.Forms.LinkLabel linkExport;
		private System.Windows.Forms.LinkLabel linkImport;
		private System.Windows.Forms.Button bnDefault;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Bound to a DataTable that InitEnabledDataGrid or InitDisabledDataGrid creates.
		/// GetRowCount and the other helpers cast DataSource back to DataTable, so one of those
		/// initialisers must run before any of them.
		/// </summary>
		private System.Windows.Forms.DataGrid dataGridDesSet;
		// ﾘｽﾄ登録無効時のﾎｽﾄｺﾝﾋﾟｭｰﾀ情報
		private ListItem m_Item;
		private System.Windows.Forms.OpenFileDialog ImportFileDialog;//CSVﾌｧｲﾙｲﾝﾎﾟｰﾄ用ﾀﾞｲｱﾛｸﾞ
		private System.Windows.Forms.Label lbWarning;
		private System.Windows.Forms.ContextMenu contextMenu_RightClick;
		private System.Windows.Forms.MenuItem Delete;
		private System.Windows.Forms.Label lbListReg;
		private System.Windows.Forms.SaveFileDialog ExportFileDialog;

		// 必要なデザイナ変数です。
		private System.ComponentModel.IContainer components = null;
		// ﾃﾞｰﾀｸﾞﾘｯﾄﾞ初期設定初回起動ﾌﾗｸﾞ
		private bool bFirstLoad_Enable = false;
		// ﾃﾞｰﾀｸﾞﾘｯﾄﾞ初期設定初回起動ﾌﾗｸﾞ
		private bool bFirstLoad_Diable = false;
		// ﾃﾞｰﾀｸﾞﾘｯﾄﾞ 垂直ｽｸﾛｰﾙﾊﾞｰ状態ﾌﾗｸﾞ
		private bool bVScroll = false;
		// ﾎｽﾄｺﾝﾋﾟｭｰﾀ情報
		private ArrayList m_ListView = new ArrayList();
		// ﾃﾞｰﾀｸﾞﾘｯﾄﾞ ID一覧(ｻﾏﾘー情報用)
		private ArrayList m_uiID = new ArrayList();
		// ｺﾋﾟｰ
		private ArrayList m_clipboard = new ArrayList();
		// CSVﾌｧｲﾙ ﾍﾟｰｼﾞｺｰﾄﾞ補正後
		private int[] iPos = {-1,-1,-1};
		// ﾘｿｰｽﾏﾈｰｼﾞｬｰ
		private ResourceManager rm = null;
		// ﾃﾞｰﾀｸﾞﾘｯﾄﾞﾍｯﾀﾞ_ID
		private string colID = null;
		// ﾃﾞｰﾀｸﾞﾘｯﾄﾞﾍｯﾀﾞ_IPｱﾄﾞﾚｽ
		private string colIPAddress = null;
		// ﾃﾞｰﾀｸﾞﾘｯﾄﾞﾍｯﾀﾞ_ﾎﾟｰﾄﾅﾝﾊﾞｰ
		private string colPortNo = null;

		/// <summary>
		/// The designer controls are created first because the following lines read lbSeries.Text
		/// and the sizes of the control and of bnDefault.
		/// </summary>
		public MachineLANControlHGP()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			
			// send button prefix string
			Group = "guimachinelan";

			// set title and default value for status form
			m_TitleTbl[string.Format("[node],{0}","model")] = lbSeries.Text;

			// default button position
			Point pos = new Point(Size.Width - bnDefault.Size.Width,Size.Height - bnDefault.Size.Height);
			// Places the default button flush with the bottom-right corner: its location is the
			// control size minus the button size.
			bnDefault.Location = pos;

            // Loads the "<namespace>.String" resource set from this assembly. Column headers, the
            // Delete caption and every message text come from rm, so the constructor must finish
            // before DoDataExchange or any handler runs.
            rm = new ResourceManager(string.Format("{0}.String", this.GetType().Namespace), Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップする。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed designer components are released only when disposing is true, that is, when
			// called through Dispose rather than from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineLANControlHGP));
			this.cbSeries = new System.Windows.Forms.ComboBox();
			this.lbSeries = new System.Windows.Forms.Label();
			this.cbListReg = new System.Windows.Forms.CheckBox();
			this.linkExport = new System.Windows.Forms.LinkLabel();
			this.linkImport = new System.Windows.Forms.LinkLabel();
			this.bnDefault = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.dataGridDesSet = new System.Windows.Forms.DataGrid();
			this.contextMenu_RightClick = new System.Windows.Forms.ContextMenu();
			this.Delete = new System.Windows.Forms.MenuItem();
			this.ImportFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.ExportFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.lbWarning = new System.Windows.Forms.Label();
			this.lbListReg = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridDesSet)).BeginInit();
			this.SuspendLayout();
			// 
			// cbSeries
			// 
			this.cbSeries.AccessibleDescription = resources.GetString("cbSeries.AccessibleDescription");
			this.cbSeries.AccessibleName = resources.GetString("cbSeries.AccessibleName");
			this.cbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbSeries.Anchor")));
			this.cbSeries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbSeries.BackgroundImage")));
			this.cbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbSeries.Dock")));
			this.cbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSeries.Enabled = ((bool)(resources.GetObject("cbSeries.Enabled")));
			this.cbSeries.Font = ((System.Drawing.Font)(resources.GetObject("cbSeries.Font")));
			this.cbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbSeries.ImeMode")));
			this.cbSeries.IntegralHeight = ((bool)(resources.GetObject("cbSeries.IntegralHeight")));
			this.cbSeries.ItemHeight = ((int)(resources.GetObject("cbSeries.ItemHeight")));
			this.cbSeries.Items.AddRange(new object[] {
														  resources.GetString("cbSeries.Items"),
														  resources.GetString("cbSeries.Items1")});
			this.cbSeries.Location = ((System.Drawing.Point)(resources.GetObject("cbSeries.Location")));
			this.cbSeries.MaxDropDownItems = ((int)(resources.GetObject("cbSeries.MaxDropDownItems")));
			this.cbSeries.MaxLength = ((int)(resources.GetObject("cbSeries.MaxLength")));
			this.cbSeries.Name = "cbSeries";
			this.cbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbSeries.RightToLeft")));
			this.cbSeries.Size = ((System.Drawing.Size)(resources.GetObject("cbSeries.Size")));
			this.cbSeries.TabIndex = ((int)(resources.GetObject("cbSeries.TabIndex")));
			this.cbSeries.Text = resources.GetString("cbSeries.Text");
			this.cbSeries.Visible = ((bool)(resources.GetObject("cbSeries.Visible")));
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
			// cbListReg
			// 
			this.cbListReg.AccessibleDescription = resources.GetString("cbListReg.AccessibleDescription");
			this.cbListReg.AccessibleName = resources.GetString("cbListReg.AccessibleName");
			this.cbListReg.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbListReg.Anchor")));
			this.cbListReg.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("cbListReg.Appearance")));
			this.cbListReg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbListReg.BackgroundImage")));
			this.cbListReg.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbListReg.CheckAlign")));
			this.cbListReg.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbListReg.Dock")));
			this.cbListReg.Enabled = ((bool)(resources.GetObject("cbListReg.Enabled")));
			this.cbListReg.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cbListReg.FlatStyle")));
			this.cbListReg.Font = ((System.Drawing.Font)(resources.GetObject("cbListReg.Font")));
			this.cbListReg.Image = ((System.Drawing.Image)(resources.GetObject("cbListReg.Image")));
			this.cbListReg.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbListReg.ImageAlign")));
			this.cbListReg.ImageIndex = ((int)(resources.GetObject("cbListReg.ImageIndex")));
			this.cbListReg.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbListReg.ImeMode")));
			this.cbListReg.Location = ((System.Drawing.Point)(resources.GetObject("cbListReg.Location")));
			this.cbListReg.Name = "cbListReg";
			this.cbListReg.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbListReg.RightToLeft")));
			this.cbListReg.Size = ((System.Drawing.Size)(resources.GetObject("cbListReg.Size")));
			this.cbListReg.TabIndex = ((int)(resources.GetObject("cbListReg.TabIndex")));
			this.cbListReg.Text = resources.GetString("cbListReg.Text");
			this.cbListReg.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbListReg.TextAlign")));
			this.cbListReg.Visible = ((bool)(resources.GetObject("cbListReg.Visible")));
			this.cbListReg.CheckedChanged += new System.EventHandler(this.cbListReg_CheckedChanged);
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
			// panel1
			// 
			this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
			this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Controls.Add(this.dataGridDesSet);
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
			// dataGridDesSet
			// 
			this.dataGridDesSet.AccessibleDescription = resources.GetString("dataGridDesSet.AccessibleDescription");
			this.dataGridDesSet.AccessibleName = resources.GetString("dataGridDesSet.AccessibleName");
			this.dataGridDesSet.AllowSorting = false;
			this.dataGridDesSet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dataGridDesSet.Anchor")));
			this.dataGridDesSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dataGridDesSet.BackgroundImage")));
			this.dataGridDesSet.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dataGridDesSet.CaptionFont")));
			this.dataGridDesSet.CaptionText = resources.GetString("dataGridDesSet.CaptionText");
			this.dataGridDesSet.CaptionVisible = false;
			this.dataGridDesSet.DataMember = "";
			this.dataGridDesSet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dataGridDesSet.Dock")));
			this.dataGridDesSet.Enabled = ((bool)(resources.GetObject("dataGridDesSet.Enabled")));
			this.dataGridDesSet.Font = ((System.Drawing.Font)(resources.GetObject("dataGridDesSet.Font")));
			this.dataGridDesSet.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridDesSet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dataGridDesSet.ImeMode")));
			this.dataGridDesSet.Location = ((System.Drawing.Point)(resources.GetObject("dataGridDesSet.Location")));
			this.dataGridDesSet.Name = "dataGridDesSet";
			this.dataGridDesSet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dataGridDesSet.RightToLeft")));
			this.dataGridDesSet.Size = ((System.Drawing.Size)(resources.GetObject("dataGridDesSet.Size")));
			this.dataGridDesSet.TabIndex = ((int)(resources.GetObject("dataGridDesSet.TabIndex")));
			this.dataGridDesSet.Visible = ((bool)(resources.GetObject("dataGridDesSet.Visible")));
			this.dataGridDesSet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridDesSet_MouseDown);
			this.dataGridDesSet.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridDesSet_Paint);
			// 
			// contextMenu_RightClick
			// 
			this.contextMenu_RightClick.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									this.Delete});
			this.contextMenu_RightClick.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenu_RightClick.RightToLeft")));
			// 
			// Delete
			// 
			this.Delete.Enabled = ((bool)(resources.GetObject("Delete.Enabled")));
			this.Delete.Index = 0;
			this.Delete.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("Delete.Shortcut")));
			this.Delete.ShowShortcut = ((bool)(resources.GetObject("Delete.ShowShortcut")));
			this.Delete.Text = resources.GetString("Delete.Text");
			this.Delete.Visible = ((bool)(resources.GetObject("Delete.Visible")));
			this.Delete.Click += new System.EventHandler(this.Delete_Click);
			// 
			// ImportFileDialog
			// 
			this.ImportFileDialog.Filter = resources.GetString("ImportFileDialog.Filter");
			this.ImportFileDialog.Title = resources.GetString("ImportFileDialog.Title");
			// 
			// ExportFileDialog
			// 
			this.ExportFileDialog.DefaultExt = "csv";
			this.ExportFileDialog.Filter = resources.GetString("ExportFileDialog.Filter");
			this.ExportFileDialog.Title = resources.GetString("ExportFileDialog.Title");
			// 
			// lbWarning
			// 
			this.lbWarning.AccessibleDescription = resources.GetString("lbWarning.AccessibleDescription");
			this.lbWarning.AccessibleName = resources.GetString("lbWarning.AccessibleName");
			this.lbWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbWarning.Anchor")));
			this.lbWarning.AutoSize = ((bool)(resources.GetObject("lbWarning.AutoSize")));
			this.lbWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbWarning.Dock")));
			this.lbWarning.Enabled = ((bool)(resources.GetObject("lbWarning.Enabled")));
			this.lbWarning.Font = ((System.Drawing.Font)(resources.GetObject("lbWarning.Font")));
			this.lbWarning.Image = ((System.Drawing.Image)(resources.GetObject("lbWarning.Image")));
			this.lbWarning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWarning.ImageAlign")));
			this.lbWarning.ImageIndex = ((int)(resources.GetObject("lbWarning.ImageIndex")));
			this.lbWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbWarning.ImeMode")));
			this.lbWarning.Location = ((System.Drawing.Point)(resources.GetObject("lbWarning.Location")));
			this.lbWarning.Name = "lbWarning";
			this.lbWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWarning.RightToLeft")));
			this.lbWarning.Size = ((System.Drawing.Size)(resources.GetObject("lbWarning.Size")));
			this.lbWarning.TabIndex = ((int)(resources.GetObject("lbWarning.TabIndex")));
			this.lbWarning.Text = resources.GetString("lbWarning.Text");
			this.lbWarning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWarning.TextAlign")));
			this.lbWarning.Visible = ((bool)(resources.GetObject("lbWarning.Visible")));
			// 
			// lbListReg
			// 
			this.lbListReg.AccessibleDescription = resources.GetString("lbListReg.AccessibleDescription");
			this.lbListReg.AccessibleName = resources.GetString("lbListReg.AccessibleName");
			this.lbListReg.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbListReg.Anchor")));
			this.lbListReg.AutoSize = ((bool)(resources.GetObject("lbListReg.AutoSize")));
			this.lbListReg.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbListReg.Dock")));
			this.lbListReg.Enabled = ((bool)(resources.GetObject("lbListReg.Enabled")));
			this.lbListReg.Font = ((System.Drawing.Font)(resources.GetObject("lbListReg.Font")));
			this.lbListReg.Image = ((System.Drawing.Image)(resources.GetObject("lbListReg.Image")));
			this.lbListReg.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbListReg.ImageAlign")));
			this.lbListReg.ImageIndex = ((int)(resources.GetObject("lbListReg.ImageIndex")));
			this.lbListReg.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbListReg.ImeMode")));
			this.lbListReg.Location = ((System.Drawing.Point)(resources.GetObject("lbListReg.Location")));
			this.lbListReg.Name = "lbListReg";
			this.lbListReg.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbListReg.RightToLeft")));
			this.lbListReg.Size = ((System.Drawing.Size)(resources.GetObject("lbListReg.Size")));
			this.lbListReg.TabIndex = ((int)(resources.GetObject("lbListReg.TabIndex")));
			this.lbListReg.Text = resources.GetString("lbListReg.Text");
			this.lbListReg.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbListReg.TextAlign")));
			this.lbListReg.Visible = ((bool)(resources.GetObject("lbListReg.Visible")));
			// 
			// MachineLANControlHGP
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lbListReg);
			this.Controls.Add(this.lbWarning);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.linkExport);
			this.Controls.Add(this.linkImport);
			this.Controls.Add(this.cbListReg);
			this.Controls.Add(this.cbSeries);
			this.Controls.Add(this.lbSeries);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineLANControlHGP";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridDesSet)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region ドライバ共通関数

		/// <summary>
		/// ﾌｫｰﾑにﾃﾞｰﾀを設定する・取り出す
		/// </summary>
		///
		/// <param name="bSave">
		/// ﾌｫｰﾑにﾃﾞｰﾀを設定する(FALSE) ﾌｫｰﾑからﾃﾞｰﾀ取り出す(TRUE)
		/// </param>
		///
		/// <returns>
		/// 処理結果
		/// </returns>
		public override uint DoDataExchange(bool bSave)
		{
			// 各コンポーネントのコンバートテーブルに値を設定する
			// 「送る」ボタンを押したときに、status.exeに情報を送る関数で
			// 設定テーブルに記述されているキーの値をStatusInfoに送る
            IinitDataGridTitleHeader();

			// Exchanges the series combo with the "[node],model" entry, mapping combo positions 0
			// and 1 to the strings "0" and "1".
			DDX_Combo(bSave,"cbSeries",string.Format("[node],{0}","model"),new string[] {"0","1"});
            // After this call m_api holds the list-registration flag that the next test reads, on
            // save as well as on load.
            DDX_Check(bSave, cbListReg, string.Format("[node],{0}", "ListReg"));

            // "1" selects the editable list layout and any other value selects the single host
            // row. Assigning cbListReg.Checked in either branch raises cbListReg_CheckedChanged
            // whenever the value actually changes.
            if (m_api[string.Format("[node],{0}", "ListReg")].ToString() == "1")
            {
            	// Only a load rebuilds the grid. On save, the grid the user edited must be kept so
            	// that SetDataGrid can read its rows.
            	if (!bSave)
            	{
                    // ﾃﾞｰﾀｸﾞﾘｯﾄﾞ初期化 有効化時
                    InitEnabledDataGrid();
            	}
                cbListReg.Checked = true;
                linkExport.Enabled = true;
                linkImport.Enabled = true;
            }
            else
            {
                if (!bSave)
                {
                    // ﾃﾞｰﾀｸﾞﾘｯﾄﾞ初期化　無効化時
                    InitDisabledDataGrid();
                }
                
                cbListReg.Checked = false;
                linkExport.Enabled = false;
                linkImport.Enabled = false;
            }

            // Clearing both flags makes the following SetDataGrid reread the registers or the
            // IPAddress/PortNo pair from m_api, instead of redisplaying the cached m_ListView or
            // m_Item.
            if (!bSave)
            {
                bFirstLoad_Enable = false;
                bFirstLoad_Diable = false;
            }
			// ﾃﾞｰﾀｸﾞﾘｯﾄﾞ設定反映・表示
			bool bRet = SetDataGrid(bSave);
			
			// In summary mode a failed save is ignored. Otherwise uint.MaxValue tells the caller
			// that the grid was rejected: no rows, more than 64 rows, or a duplicate ID.
			if (!m_IsSummary)
			{
				if (bSave && !bRet)
				{
					return uint.MaxValue;
				}
			}
			return 0;
        }

        /// <summary>
        /// ﾃﾞｰﾀｸﾞﾘｯﾄﾞのﾍｯﾀﾞｰ名指定取得
        /// </summary>
        private void IinitDataGridTitleHeader()
        {
			// The DataTable column names come from these localized strings.
			// DataGrid_ColumnChanging compares ColumnName against them to find the edited column,
			// so they must be set before either grid initialiser runs.
			colID = rm.GetString("ID");
			colIPAddress = rm.GetString("IPAddr");
			colPortNo = rm.GetString("PortNo");
		}

        /// <summary>
        /// ﾃﾞｰﾀｸﾞﾘｯﾄﾞ初期化(有効化時)
        /// </summary>
        private void InitEnabledDataGrid()
        {
			// テーブルスタイルの初期化
			DataGridTextBoxColumn[] ts = { new DataGridTextBoxColumn(), new DataGridTextBoxColumn(), new DataGridTextBoxColumn() };
			DataColumn[] dc = null;
			string[] colValues = null;
			// Three string columns in CSV_INFO order: ID, IP address, port number.
			dc = new DataColumn[] { new DataColumn(colID,typeof(string)),
									new DataColumn(colIPAddress,typeof(string)),
									new DataColumn(colPortNo,typeof(string))};
			// These defaults fill every newly appended row. That is why the row-adding handlers
			// set only the ID and IP and leave the port at 8501.
			colValues = new string[] { "0","000.000.000.000","8501"};

			for (int i = 0; i < colValues.Length; i++)
				dc[i].DefaultValue = colValues[i];

			// Mapping name and header both equal the column name, which is how each column style
			// binds to its DataTable column.
			for (int i = 0; i < ts.Length; i++)
				ts[i].MappingName = ts[i].HeaderText = dc[i].ColumnName;

			// 新規DataTableを作って列を登録する
			DataTable dt = new DataTable();
			dt.Columns.AddRange(dc);

			// 列幅の自動算出
			Graphics g = CreateGraphics();
			Font font = new Font(Font.Name, Font.Size);
			for (int i = 0; i < ts.Length; i++)
				g.MeasureString(ts[i].HeaderText, font);
			// Fixed widths 47 + 125 + 85 = 257, the same total the width handlers use as
			// iMaxwidth.
			ts[(int)CSV_INFO.ID].Width = 47;
        	ts[(int)CSV_INFO.IPADDR].Width = 125;
			ts[(int)CSV_INFO.PORTNO].Width = 85;
			// Only the ID and IP columns get resize handlers, and both give the leftover width to
			// the port column.
			ts[(int)CSV_INFO.ID].WidthChanged += new EventHandler(DataGrid_IDWidthChanged);
			ts[(int)CSV_INFO.IPADDR].WidthChanged += new EventHandler(DataGrid_IPAddrWidthChanged);

			DataGridTableStyle tableStyle = new DataGridTableStyle();
			tableStyle.GridColumnStyles.Clear();
			tableStyle.AllowSorting = false;
			tableStyle.GridColumnStyles.AddRange(ts);

			// DataGrid に新規DataTableを登録
			// Mono refuses a second style with the same (empty) mapping name, so the new style
			// replaces the old one, as cbListReg_CheckedChanged does.
			dataGridDesSet.TableStyles.Clear();
			dataGridDesSet.TableStyles.Add(tableStyle);
			dataGridDesSet.DataSource = dt;

			// For a DataTable source the CurrencyManager's list is its DataView. AllowNew gives
			// the grid an append row below the data, which the mouse handler relies on, and
			// AllowDelete lets rows be removed.
			CurrencyManager cm = (CurrencyManager) BindingContext[dataGridDesSet.DataSource, dataGridDesSet.DataMember];
			DataView dv = (DataView) cm.List;
			dv.AllowNew = true;
			dv.AllowDelete = true;

			// The localized Delete caption is set and the menu attached here.
			// dataGridDesSet_MouseDown later detaches it and reattaches it on each click.
			Delete.Text = rm.GetString("DEL");
			dataGridDesSet.ContextMenu = contextMenu_RightClick;
			// Every value written into this table, by typing or by code through the grid indexer,
			// passes DataGrid_ColumnChanging for range checks and reformatting.
			dt.ColumnChanging += new DataColumnChangeEventHandler(DataGrid_ColumnChanging);
        }

        /// <summary>
        /// ﾃﾞｰﾀｸﾞﾘｯﾄﾞ初期化(無効化時)
        /// </summary>
        private void InitDisabledDataGrid()
        {
			// テーブルスタイルの初期化
			DataGridTextBoxColumn[] ts = { new DataGridTextBoxColumn(), new DataGridTextBoxColumn(), new DataGridTextBoxColumn() };
			DataColumn[] dc = null;
			string[] colValues = null;
			// The single-row layout holds one host: IP address, port number, and a filler column
			// with a one-space header and an empty default.
			dc = new DataColumn[] { new DataColumn(colIPAddress,typeof(string)),
				new DataColumn(colPortNo,typeof(string)),
				new DataColumn(" ",typeof(string))};
			colValues = new string[] { "000.000.000.000","8501","" };

			for (int i = 0; i < colValues.Length; i++)
				dc[i].DefaultValue = colValues[i];

			for (int i = 0; i < ts.Length; i++)
			{
				ts[i].MappingName = ts[i].HeaderText = dc[i].ColumnName;
				// The filler column is read-only, so only the IP and port can be edited.
				if (i == 2)
				{
					ts[i].ReadOnly = true;
				}
			}

			// 新規DataTableを作って列を登録する
			DataTable dt = new DataTable();
			dt.Columns.AddRange(dc);

			// 列幅の自動算出
			Graphics g = CreateGraphics();
			Font font = new Font(Font.Name, Font.Size);
			for (int i = 0; i < ts.Length; i++)
				g.MeasureString(ts[i].HeaderText, font);
			// The CSV_INFO names act here only as positions: IP gets 125, port 85 and the filler
			// 47, again 257 in total.
			ts[(int)CSV_INFO.ID].Width = 125;
			ts[(int)CSV_INFO.IPADDR].Width = 85;
			ts[(int)CSV_INFO.PORTNO].Width = 47;
			// Resizing the IP column (position 0) or the port column (position 1) triggers
			// handlers that give the remaining width to position 2, the filler.
			ts[(int)CSV_INFO.ID].WidthChanged += new EventHandler(DataGrid_IPAddrWidthChanged);
			ts[(int)CSV_INFO.IPADDR].WidthChanged += new EventHandler(DataGrid_PortNoWidthChanged);

			DataGridTableStyle tableStyle = new DataGridTableStyle();
			tableStyle.GridColumnStyles.Clear();
			tableStyle.AllowSorting = false;
			tableStyle.GridColumnStyles.AddRange(ts);

			// DataGrid に新規DataTableを登録
			// Mono refuses a second style with the same (empty) mapping name, so the new style
			// replaces the old one, as cbListReg_CheckedChanged does.
			dataGridDesSet.TableStyles.Clear();
			dataGridDesSet.TableStyles.Add(tableStyle);
			dataGridDesSet.DataSource = dt;

			CurrencyManager cm = (CurrencyManager) BindingContext[dataGridDesSet.DataSource, dataGridDesSet.DataMember];
			DataView dv = (DataView) cm.List;
			// Neither new rows nor deletions are allowed, because this layout holds exactly the
			// one row that UpdateListView(false) adds.
			dv.AllowNew = false;
			dv.AllowDelete = false;

			// With no context menu, Delete cannot be reached while list registration is off.
			dataGridDesSet.ContextMenu = null;
			dt.ColumnChanging += new DataColumnChangeEventHandler(DataGrid_ColumnChanging);
        }

        /// <summary>
        /// ﾃﾞｰﾀｸﾞﾘｯﾄﾞの行数取得
        /// </summary>
        /// <returns></returns>
        private int GetRowCount()
        {
        	// Throws if DataSource is not yet a DataTable, so callers depend on a grid initialiser
        	// having run.
        	DataTable tempTable = (DataTable)dataGridDesSet.DataSource;
			return tempTable.Rows.Count;
        }

        /// <summary>
		/// サマリシート表示用文字列設定
		/// </summary>
		///
		/// <param name="strTitle">
		/// タイトル
		/// </param>
		///
		/// <param name="strValue">
		/// 値
		/// </param>
		///
		/// <returns>
		/// なし
		/// </returns>
		public override void AddSummary(string strTitle,string strValue)
		{
			// ﾘｽﾄ登録が無効な時は、サマリー情報にIPｱﾄﾞﾚｽとﾎﾟｰﾄﾅﾝﾊﾞｰのみ保持する
			if (strTitle == cbListReg.Text.ToString() && strValue == "OFF")
			{
				// The list-registration checkbox is left out of the summary when it is OFF. The
				// disabled branch of SetDataGrid adds the IP address and port instead.
				return;
			}
			
			// Entries are joined as "title=value" pairs separated by commas.
			if (m_strSummary.Length > 0)
			{
				m_strSummary += ",";
			}

			// m_TitleTbl can swap the raw key for a display title. For example, "ipaddress" maps
			// to the localized IP column header that SetDataGrid stores.
			string aliasTitle = strTitle;
			if (m_TitleTbl[strTitle] != null)
			{
				aliasTitle = m_TitleTbl[strTitle].ToString();
			}
			m_strSummary += aliasTitle + "=" + strValue;

			// When m_FooterTbl has an entry for the key, that text is appended directly after the
			// value.
			if (m_FooterTbl[strTitle] != null)
			{
				m_strSummary += m_FooterTbl[strTitle].ToString();
			}
		}

		/// <summary>
		/// ﾌｫｰﾑにﾃﾞｰﾀﾞｸﾞﾘｯﾄﾞの設定をする
		/// </summary>
		///
		/// <param name="bSave">
		/// ﾌｫｰﾑにﾃﾞｰﾀが設定されているならFALSE,そうでなければTRUE
		/// </param>
		///
		/// <returns>
		/// 処理結果
		/// </returns>
		private bool SetDataGrid(bool bSave)
		{
			bool ret = false;
			// The checkbox state, already set by DoDataExchange, selects which layout's encoder or
			// loader runs.
			if (cbListReg.Checked)
			{
                // リスト登録有効
                if (bSave)
                {
                    // 入力されているデータを送信用に設定する
                    ret = SetDataGridItems_Enable(bSave);
                }
                else
                {
                    // パソコンのデータをGUIに表示
                    ret = SetDataGridItems_Enable(bSave);
					// サマリー情報にIDを保持する
					if (m_IsSummary)
					{
						// In summary mode the IDs of the loaded entries are copied into m_uiID.
						InitID();
					}
                }
			}
			else
			{
            	// リスト登録無効
                if (bSave)
                {
                    // 入力されているデータを送信用に設定する
					ret = SetDataGridItems_Disable(bSave);
                }
                else
                {
                    // 設定値をGUIに表示
                    ret = SetDataGridItems_Disable(bSave);
					// サマリー情報にﾊﾟｿｺﾝのIPｱﾄﾞﾚｽと、ﾎﾟｰﾄに登録
					if (m_IsSummary)
					{
						// ﾊﾟｿｺﾝのIPｱﾄﾞﾚｽとﾎﾟｰﾄ
						m_TitleTbl["ipaddress"] = this.colIPAddress;
						// Registers the localized headers as display titles for the two keys
						// passed to AddSummary below.
						m_TitleTbl["portno"] = this.colPortNo;

						// 取得したIPアドレスをコンバートしておく
						string strReadIP = null;
						CheckValueRange((int)CSV_INFO.IPADDR, m_Item.sIPAddress, ref strReadIP);
						string strReadPort = m_Item.uiPortNo.ToString();

						// サマリーにIPアドレスを登録する
						AddSummary("ipaddress",strReadIP);
						// サマリーにポートを登録する
						AddSummary("portno",strReadPort);
					}
                }
			}
			return ret;
        }

		/// <summary>
		/// ﾃﾞｰﾀｸﾞﾘｯﾄﾞ反映(リスト登録有効時)
		/// </summary>
		///
		/// <param name="bSave">
		/// ﾌｫｰﾑにﾃﾞｰﾀが設定されているならFALSE,そうでなければTRUE
		/// </param>
		///
		/// <returns>
		/// 処理結果
		/// </returns>
		private bool SetDataGridItems_Enable(bool bSave)
		{
			// Both the normal path and the catch return true. Only the explicit checks for zero
			// rows, more than 64 rows and duplicate IDs return false.
			try{
				if (bSave)
				{
					// 入力されている行数を取得
					int iListCnt = GetRowCount();

					if (iListCnt == 0)
					{
						// リスト登録設定が入力されているか判定
                        string strError5 = rm.GetString("ONE_SET");
						System.Windows.Forms.MessageBox.Show((IWin32Window)this, strError5, rm.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return false;
					}
					// The four registers hold 64 entries. The message placeholder receives how
					// many rows to delete, so 70 rows gives 6.
					if (iListCnt > 64)
					{
						// 入力できる最大数
						string max = rm.GetString("Too_Much_Setting");
						max += "\n" + rm.GetString("DEL_FIT");
						max = string.Format(max, iListCnt - 64);
						System.Windows.Forms.MessageBox.Show((IWin32Window)this, max, rm.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					// SameIDExisted returns the first ID that occurs twice, or -1 when all IDs
					// differ.
					int iRetCnt = SameIDExisted(iListCnt);
					if (iRetCnt != -1)
					{
						string strError6 = rm.GetString("ID_IDENTIFY");
						strError6 = string.Format(strError6,iRetCnt);
						System.Windows.Forms.MessageBox.Show((IWin32Window)this, strError6, rm.GetString("WARN"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return false;
					}	
					// 何行分の登録設定があるか算出
					if (iListCnt < 10)
					{
						// CustomCnt is always written as two digits: 7 rows give "07" and 12 rows
						// give "12".
						m_api[string.Format("[node],{0}","CustomCnt")] = "0" + iListCnt.ToString();
					}
					else
					{
						m_api[string.Format("[node],{0}","CustomCnt")] = iListCnt.ToString();
					}
					// Padding source for port numbers shorter than five digits.
					string strFilling = "00000";
					string strCo = null;

					// ﾌﾟﾛﾄｺﾙ 1行16設定
					for (int iForIndex = 0; iForIndex < iListCnt; iForIndex++)
					{
						int iCol = 0;

						// ID
						string strID = dataGridDesSet[iForIndex, iCol].ToString();
						// IDConverter turns the decimal ID into two hex digits.
						IDConverter(ref strID, true);
						if (strCo == null)
						{
							strCo = strID;
						}
						else
						{
							strCo += "," + strID;
						}

						// IPｱﾄﾞﾚｽ
						string strIP = dataGridDesSet[iForIndex, iCol + 1].ToString();
						// The first row's IP and port are also stored in plain form under
						// IPAddress and PortNo, the same keys the single-row layout reads.
						if (iForIndex == 0)
						{
							m_api[string.Format("[node],{0}","IPAddress")] = strIP;
						}
						// IPConverter turns each dotted decimal octet into two hex digits.
						IPConverter(ref strIP, true);
						strCo += "," + strIP;

						// ﾎﾟｰﾄﾅﾝﾊﾞｰ
						string strPort = dataGridDesSet[iForIndex, iCol + 2].ToString();
						// "80" becomes "00080" before it is stored under PortNo. PortConverter
						// parses it back to a number, so the padding does not change the
						// four-hex-digit code "0050".
						if (strPort.Length < 5)
						{
							strPort = strFilling.Substring(0,5 - strPort.Length) + strPort;
						}
						if (iForIndex == 0)
						{
							m_api[string.Format("[node],{0}","PortNo")] = strPort;
						}
						// For example, 8501 becomes "2135".
						PortConverter(ref strPort, true);
						strCo += "," + strPort;

						// After every 16th entry the accumulated string goes to one register:
						// entries 0–15 to C0, 16–31 to C1, and so on.
						if ((iForIndex + 1) % 16 == 0)
						{
							int iRet = iForIndex / 16;
							string strKey = "C" + iRet.ToString();
							m_api[string.Format("[node],{0}",strKey)] = strCo;
							strCo = null;
						}
					}
					// 残りを'-'で埋める
					for (int iForIndex = iListCnt; iForIndex < 64; iForIndex++)
					{
						// Unused slots up to 64 are written as "--,--------,----", keeping the
						// field layout so that every register holds 16 entries. With 20 rows, C1
						// gets 4 real entries and 12 placeholders, and C2 and C3 hold placeholders
						// only.
						if (strCo == null)
						{
							strCo = "--,--------,----";
						}
						else
						{
							strCo += ",--,--------,----";
						}
						if ((iForIndex + 1) % 16 == 0)
						{
							int iRet = iForIndex / 16;
							string strKey = "C" + iRet.ToString();
							m_api[string.Format("[node],{0}",strKey)] = strCo;
							strCo = null;
						}
					}
				}
				else
				{
					// Only the first load after DoDataExchange reads m_api. Later calls, such as
					// from the checkbox handler, redisplay the cached m_ListView.
					if (!bFirstLoad_Enable)
					{
						uint iListCnt = 0;
						// コントローラーに登録されているリスト数を取得
						iListCnt = uint.Parse(m_api[string.Format("[node],{0}","CustomCnt")].ToString());

						// The stored count is capped at the 64 entries the four registers can
						// hold.
						if (iListCnt > 64)
						{
							iListCnt = 64;
						}
						// リスト数が0の場合はｺﾝﾄﾛｰﾗｰの情報を取得せず、リスト登録パソコン情報をパソコンの情報で登録
						if (iListCnt == 0)
						{
                       		// A count of zero shows one default row instead of parsing the
                       		// registers.
                       		Set_m_ListView();
						}
						else
						{
							string strCo = null;
							
							ListItem tempListItem;
							// m_ListView is rebuilt entirely from the registers.
							m_ListView.Clear();
	
							// ﾌﾟﾛﾄｺﾙ 仕様
							for (uint i = 0; i < iListCnt; i++)
							{	
								// 先頭文字を取得に必要な値を1行を16行に分ける関係で算出する
								if (i % 16 == 0)
								{
									// A new register is fetched at entries 0, 16, 32 and 48. strCo
									// is then consumed from the front, one entry per pass.
									uint ref_i = i / 16;
									string strKey = "C" + ref_i.ToString();
									strCo = m_api[string.Format("[node],{0}",strKey)].ToString();
								}

								int iRetBar = 0;
								iRetBar = strCo.IndexOf(",");
								// No comma left means the register has no further complete entry.
								// i jumps to the last index of its block (5 becomes 15), so the
								// loop increment continues with the next register.
								if (iRetBar == -1)
								{
									// 次の取得先を探す
									i = (i / 16 + 1) * 16 - 1;
									continue;
								}
								else
								{
									//---------------------------------------
									// ID番号
									//---------------------------------------
									// ','まで取得し内容が無ければ次の設定へ読み飛ばす
									string strBuffer = strCo.Substring(0,iRetBar);

									// A placeholder ID such as "--" fails hex parsing. Skipping
									// iRetBar + 15 characters drops the whole entry and its
									// trailing comma: "--,--------,----," is 17 characters long,
									// with its first comma at index 2.
									if (!IDConverter(ref strBuffer, false))
									{	
										// The last entry of a block has no trailing comma, and the
										// next pass refetches strCo, so nothing needs skipping
										// there.
										if ((i + 1) % 16 != 0)
										{
											strCo = strCo.Substring(iRetBar + 15);
										}
	
										// 次のﾚｼﾞｽﾀをﾁｪｯｸする
										continue;
									}
									else
									{
										// IDConverter has already turned the hex ID into a decimal
										// string for this parse.
										tempListItem.uiID = uint.Parse(strBuffer);							
										strCo = strCo.Substring(iRetBar + 1);
									}
								}

								//---------------------------------------
								// IPｱﾄﾞﾚｽ
								//---------------------------------------
								iRetBar = strCo.IndexOf(",");
								if (iRetBar == -1)
								{
									// 次の取得先を探す
									i = (i / 16 + 1) * 16 - 1;
									continue;
								}
								else
								{
									string strBuffer = strCo.Substring(0,iRetBar);
									// If the IP is not eight hex digits, skipping iRetBar + 6
									// drops the IP, the port and the comma after it. In
									// "--------,----," the comma sits at index 8 and the string is
									// 14 long.
									if (!IPConverter(ref strBuffer, false))
									{
										if ((i + 1) % 16 != 0)
										{
											strCo = strCo.Substring(iRetBar + 6);
										}
	
										// 次のﾚｼﾞｽﾀをﾁｪｯｸする
										continue;
									}
									else
									{
										// IPConverter has produced the dotted decimal form that
										// the grid shows.
										tempListItem.sIPAddress = strBuffer;							
										strCo = strCo.Substring(iRetBar + 1);
									}
								}

								//---------------------------------------
								// ﾎﾟｰﾄﾅﾝﾊﾞｰ
								//---------------------------------------
								string strPortNo;
								iRetBar = strCo.IndexOf(",");
								// The port field ends at the next comma, except for the last entry
								// of a block, which runs to the end of the string.
								if (((i + 1) % 16 == 0) && (iRetBar != -1))
								{
									strPortNo = strCo.Substring(0,iRetBar);
								}
								else if (((i + 1) % 16 == 0) && (iRetBar == -1))
								{
									strPortNo = strCo.Substring(0);
								}
								else
								{
									// A middle entry with no comma after its port ends the
									// register early. i jumps to the block's last index so that
									// the next pass fetches the next register, and this port is
									// still parsed.
									if (iRetBar == -1)
									{	
										// 次の取得先を探す
										i = (i / 16 + 1) * 16 - 1;
										strPortNo = strCo.Substring(0);
									}
									else
									{
										strPortNo = strCo.Substring(0,iRetBar);
									}
								}
								// On a bad port the entry is dropped and strCo advances past it,
								// unless this is the block's last entry.
								if (!PortConverter(ref strPortNo, false))
								{
									if (((i + 1) % 16 != 0) && (iRetBar != -1))
									{
										strCo = strCo.Substring(iRetBar + 1);
									}
	
									// 次のﾚｼﾞｽﾀをﾁｪｯｸする
									continue;
								}
								else
								{
									tempListItem.uiPortNo = uint.Parse(strPortNo);								

									// Advances past the port and its comma, ready for the next
									// entry of the same register.
									if (((i + 1) % 16 != 0) && (iRetBar != -1))
									{
										strCo = strCo.Substring(iRetBar + 1);
									}

									// Entries outside the ranges CheckValidateSetting enforces are
									// dropped without a message.
									if (CheckValidateSetting(tempListItem))
									{
										//---------------------------------------
										// ﾘｽﾄﾋﾞｭｰに登録
										//---------------------------------------
										m_ListView.Add(tempListItem);
									}
								}
							} // 1ﾚｼﾞｽﾀ分の終了
						}
						
						// 有効な登録が無ければ、初期値のﾊﾟｿｺﾝﾃﾞｰﾀを登録する
						if (m_ListView.Count == 0)
						{
			               // If no register entry survived, the grid still gets one default row.
			               Set_m_ListView();
						}

						UpdateListView(true);
						bFirstLoad_Enable = true;
					}
					else
					{
						// Redisplays the cached rows. More than 64 rows only raises a warning
						// here; the save path rejects them.
						UpdateListView(true);

						// 64より大きいか
                       	if (GetRowCount() > 64)
                       	{
							string strError5 = rm.GetString("Too_Much_Setting");
							System.Windows.Forms.MessageBox.Show((IWin32Window)this, strError5, rm.GetString("WARN"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);	
                       	}
					}					
				}
				return true;
			}catch{
				return true;
			}
		}

		/// <summary>
		/// ﾃﾞｰﾀｸﾞﾘｯﾄﾞ反映(リスト登録無効時)
		/// </summary>
		///
		/// <param name="bSave">
		/// ﾌｫｰﾑにﾃﾞｰﾀが設定されているならFALSE,そうでなければTRUE
		/// </param>
		///
		/// <returns>
		/// 処理結果
		/// </returns>
		private bool SetDataGridItems_Disable(bool bSave)
		{
			try{
				if (bSave)
				{
					int iListCnt = GetRowCount();

					if (iListCnt == 0)
					{
						// リスト登録設定が入力されているか判定
						string strError5 = rm.GetString("ONE_SET");
						System.Windows.Forms.MessageBox.Show((IWin32Window)this, strError5, rm.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);	
						return false;
					}

					// 何行分の登録設定があるか算出
					m_api[string.Format("[node],{0}","CustomCnt")] = "0" + iListCnt.ToString();
					// In this layout CustomCnt is "0" plus the row count, which is "01" for the
					// single row the grid holds.
					string strFilling = "00000";

					// 1行目にリスト登録無効状態のﾊﾟｿｺﾝのIPｱﾄﾞﾚｽとﾎﾟｰﾄﾅﾝﾊﾞｰを登録する
					string strIP = dataGridDesSet[0,0].ToString();
					// The plain IP and the padded port are kept under IPAddress and PortNo before
					// both are converted to hex for C0.
					m_api[string.Format("[node],{0}","IPAddress")] = strIP;
					IPConverter(ref strIP, true);

					string strPort = dataGridDesSet[0,1].ToString();
					if (strPort.Length < 5)
					{
						strPort = strFilling.Substring(0,5 - strPort.Length) + strPort;
					}
					m_api[string.Format("[node],{0}","PortNo")] = strPort;
					PortConverter(ref strPort, true);

					// ﾌﾟﾛﾄｺﾙ 1行16設定
					string strCo = "00" + "," + strIP + "," + strPort;
					// C0 holds entry "00" for this host followed by 15 placeholders, for example
					// "00,0A000001,2135,--,--------,----,...".
					for (int j = 1; j < 16; j++)
					{
						strCo += ",--,--------,----";
					}
					m_api[string.Format("[node],{0}","C0")] = strCo;

					// 2~64行は'-'で満たす
					for (int i = 1; i < 4; i++)
					{
						// C1 to C3 are filled with 16 placeholders each, so every register keeps
						// 16 entries.
						string strReg = "C";
						strReg += i.ToString();

						strCo = "--,--------,----";
						for (int j = 1; j < 16; j++)
						{
							strCo += ",--,--------,----";
						}
						m_api[string.Format("[node],{0}",strReg)] = strCo;
					}
				}
				else
				{
					if (!bFirstLoad_Diable)
					{
						// ID 0 only serves to pass CheckValidateSetting; this layout shows just
						// the IP and port.
						ListItem tempListItem = new ListItem();
						tempListItem.uiID = 0;
						tempListItem.uiPortNo = uint.Parse(m_api[string.Format("[node],{0}","PortNo")].ToString());
						tempListItem.sIPAddress = m_api[string.Format("[node],{0}","IPAddress")].ToString();

						if (CheckValidateSetting(tempListItem))
						{
							// 内容が正常なら列情報を送る
							m_Item = tempListItem;
						}
						else
						{	
							// 内容が間違っていたら、初期値のIPとﾎﾟｰﾄを登録する
							Set_m_Item();
						}
						// DataGridに表示
						UpdateListView(false);
						bFirstLoad_Diable = true;
					}
					else
					{
						// DataGridに表示
						UpdateListView(false);
					}
				}
				return true;
			}catch{
				return true;
			}
		}

		/// <summary>
		/// GUIに入力されているIDをﾌﾟﾛﾄｺﾙに送信するためのIDに変える関数
		/// </summary>
		///
		/// <param name="strID">
		/// 16進数に変えるID
		/// </param>
		///
		/// <returns>
		/// bool
		/// </returns>
		private bool IDConverter(ref string strID, bool bSave)
		{
			uint uiID = 0;
			try
			{
				// Save converts decimal to two hex digits (12 becomes "0C"), and load converts hex
				// back to decimal ("0C" becomes "12"). A parse failure such as "--" returns false
				// and leaves strID unchanged.
				if (bSave)
				{
					uiID = uint.Parse(strID);
					strID = ChangetoHexString(uiID, 2);
				}
				else
				{
					strID = Convert.ToUInt32(strID, 16).ToString();
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// GUIに入力されているIPｱﾄﾞﾚｽをﾌﾟﾛﾄｺﾙに送信するためのIPｱﾄﾞﾚｽに変える関数
		/// </summary>
		///
		/// <param name="strIP">
		/// 16進数に変えるIPｱﾄﾞﾚｽ
		/// </param>
		///
		/// <returns>
		/// bool
		/// </returns>
		private bool IPConverter(ref string strIP, bool bSave)
		{
			try
			{
				string strReturnIP = null;
				if (bSave)
				{
					string strOctet = null;
					string strP = strIP;
					uint uiOctet = 0;
					for (uint i = 0; i < 4; i++)
					{
						if (i == 3)
						{
							// The fourth octet is everything after the third dot.
							uiOctet = uint.Parse(strP);
						}
						else
						{
							int iRet = strP.IndexOf(".");
							if (iRet == -1)
							{
								return false;
							}							
							strOctet = strP.Substring(0, iRet);					
							uiOctet = uint.Parse(strOctet);
							strP = strP.Substring(iRet + 1);
						}

						strReturnIP += ChangetoHexString(uiOctet, 2);
					}
				}
				else
				{
					// Load requires exactly eight characters, read as four hex pairs and joined
					// with dots.
					if (strIP.Length != 8)
					{
						return false;
					}
					strReturnIP = Convert.ToUInt32(strIP.Substring(0, 2), 16).ToString();
					strReturnIP += ".";
					strReturnIP += Convert.ToUInt32(strIP.Substring(2, 2), 16).ToString();
					strReturnIP += ".";
					strReturnIP += Convert.ToUInt32(strIP.Substring(4, 2), 16).ToString();
					strReturnIP += ".";
					strReturnIP += Convert.ToUInt32(strIP.Substring(6, 2), 16).ToString();
				}

				// strIP is replaced only after all four octets have converted.
				strIP = strReturnIP;
					
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// GUIに入力されているﾎﾟｰﾄﾅﾝﾊﾞｰをﾌﾟﾛﾄｺﾙに送信するためのﾎﾟｰﾄﾅﾝﾊﾞｰに変える関数
		/// </summary>
		///
		/// <param name="strPortNo">
		/// 16進数に変えるﾎﾟｰﾄﾅﾝﾊﾞｰ
		/// </param>
		///
		/// <returns>
		/// bool
		/// </returns>
		private bool PortConverter(ref string strPortNo, bool bSave)
		{
			uint uiPortNo = 0;
			try
			{
				// Save gives four hex digits (8501 becomes "2135"), and load reverses it. A
				// failure returns false and leaves strPortNo unchanged.
				if (bSave)
				{
					uiPortNo = uint.Parse(strPortNo);
					strPortNo = ChangetoHexString(uiPortNo, 4);
				}
				else
				{
					strPortNo = Convert.ToUInt32(strPortNo,16).ToString();
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 数値を指定桁数の16進数文字列にして返す
		/// </summary>
		///
		/// <param name="uicode">
		/// 変換する数値
		/// </param>
		///
		/// <param name="uiNum">
		/// 桁数
		/// </param>
		///
		/// <returns>
		/// 16進数文字列
		/// </returns>
		private string ChangetoHexString(uint uicode, uint uiNum)
		{
			// 変数
			string strTemp = null;

			// 16進数用の文字列
			String tempString = "0123456789ABCDEF";
			// Each output digit is a four-bit slice of uicode looked up in this table. Bits above
			// the requested width are masked off, so 300 (0x12C) with two digits gives "2C". A
			// width other than 1 to 4 returns null.
			char[] c = tempString.ToCharArray();

			if (uiNum == 4)
			{
				// 16ビットで取得する
				strTemp = c[(uicode & 0xF000) >> 12].ToString();
				strTemp += c[(uicode & 0x0F00) >> 8].ToString();
				strTemp += c[(uicode & 0x00F0) >> 4].ToString();
				strTemp += c[(uicode & 0x000F)].ToString();
			}
			else if (uiNum == 3)
			{
				// 12ビットで取得する
				strTemp = c[(uicode & 0x0F00) >> 8].ToString();
				strTemp += c[(uicode & 0x00F0) >> 4].ToString();
				strTemp += c[(uicode & 0x000F)].ToString();
			}
			else if (uiNum == 2)
			{
				// 8ビットで取得する
				strTemp = c[(uicode & 0x00F0) >> 4].ToString();
				strTemp += c[(uicode & 0x000F)].ToString();
			}
			else if (uiNum == 1)
			{
				// 4ビットで取得する
				strTemp = c[(uicode & 0x000F)].ToString();
			}

			return strTemp;
		}

		/// <summary>
		/// ID一覧格納
		/// </summary>
		private void InitID()
		{
			// m_uiID ends up with the IDs of m_ListView in list order, or empty.
			m_uiID.Clear();

			if (m_ListView.Count == 0)
			{
				return;
			}
			for (int i = 0; i < m_ListView.Count; i++)
			{
				m_uiID.Add(((ListItem)m_ListView[i]).uiID);
			}
		}

		/// <summary>
		/// ﾃﾞｰﾀｸﾞﾘｯﾄﾞ初期表示(リスト登録有効)
		/// </summary>
		///
		/// <returns>
		/// bool
		/// </returns>
		public bool Set_m_ListView()
		{
			DataTable tempTable = (DataTable)dataGridDesSet.DataSource;
			tempTable.Clear();

            m_ListView.Clear();
			ListItem tempItem;
            tempItem.uiID = 0;
            tempItem.sIPAddress = "000.000.000.000";
            tempItem.uiPortNo = 8501;
			m_ListView.Add(tempItem);

            return true;
		}

		/// <summary>
		/// ﾃﾞｰﾀｸﾞﾘｯﾄﾞ初期表示(リスト登録無効)
		/// </summary>
		///
		/// <returns>
		/// bool
		/// </returns>
		public bool Set_m_Item()
		{
			DataTable tempTable = (DataTable)dataGridDesSet.DataSource;
			tempTable.Clear();

			m_Item.uiID = 0;
			m_Item.sIPAddress = "000.000.000.000";
			m_Item.uiPortNo = 8501;
			
            return true;
		}

		/// <summary>
		/// ﾘｽﾄ内にあるｺﾝﾋﾟｭｰﾀの設定が有効かを判定
		/// </summary>
		///
		/// <param name="Item">
		/// ｺﾝﾋﾟｭｰﾀ情報
		/// </param>
		///
		/// <returns>
		/// bool
		/// </returns>
		private bool CheckValidateSetting(ListItem Item)
		{
			// IDが有効かチェック
			uint uiID = Item.uiID;
			if (uiID < 0 || 255 < uiID)
			{
				return false;
			}
			
			// IPｱﾄﾞﾚｽが有効かﾁｪｯｸ
			string strOctet = null;
			// The IP is split like in IPConverter: three dot-terminated octets, then the
			// remainder, each required to be 0–255. A non-numeric part makes uint.Parse throw
			// instead of returning false, so callers rely on their own try blocks.
			string strP = Item.sIPAddress;
			uint uiOctet = 0;

			for (uint i = 0; i < 4; i++)
			{	
				if (i == 3)
				{
					// 4回目なら最後の数字を取得する
					uiOctet = uint.Parse(strP);
				}
				else
				{
					int iRet = strP.IndexOf(".");
					if (iRet == -1)
					{
						return false;
					}
					strOctet = strP.Substring(0,iRet);
					uiOctet = uint.Parse(strOctet);
					strP = strP.Substring(iRet + 1);					
				}
				if (uiOctet < 0 || 255 < uiOctet)
				{
					return false;
				}
			}
			// ﾎﾟｰﾄﾅﾝﾊﾞｰが有効かﾁｪｯｸ
			uint uiPort = Item.uiPortNo;
			// Ports below 1024 are rejected, the same range DataGrid_ColumnChanging reports.
			if (uiPort < 1024 || 65535 < uiPort)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 重複しているIDがあるかチェックする
		/// </summary>
		///
		/// <param name="iListCnt">
		/// 取得した行数
		/// </param>
		///
		/// <returns>
		/// 重複しているID(無ければ-1)
		/// </returns>
		private int SameIDExisted(int iListCnt)
		{
			uint ID_A = 0;
			uint ID_B = 0;
			// Compares every row with each later row by numeric ID, so "007" and "7" count as
			// equal. The first match found is returned. A non-numeric ID makes uint.Parse throw.
			for (int i = 0; i < iListCnt; i++)
			{
				ID_A = uint.Parse(dataGridDesSet[i,0].ToString());
				for (int j = i + 1; j < iListCnt; j++)
				{
					ID_B = uint.Parse(dataGridDesSet[j,0].ToString());
					if (ID_A == ID_B)
					{
						return (int)ID_A;
					}
				}
			} 
			return -1;
		}

		/// <summary>
		/// GUIの表示情報を更新する
		/// </summary>
		///
		/// <param name="bChecked">
		/// リスト有効か否か
		/// </param>
		private void UpdateListView(bool bChecked)
		{
			// Rebuilds the grid from cache: m_ListView for the list layout, m_Item for the single
			// row. Each row is added first and its cells are then written through the grid
			// indexer, so DataGrid_ColumnChanging validates and reformats them.
			DataTable tempTable = (DataTable)dataGridDesSet.DataSource;
			tempTable.Clear();
			
			DataRow outRow;
			if (bChecked)
			{
				for (int index = 0; index < m_ListView.Count;index++)
				{
					outRow = tempTable.NewRow();
					tempTable.Rows.Add(outRow);
					dataGridDesSet[index,(int)CSV_INFO.ID] = ((uint)(((ListItem)m_ListView[index]).uiID)).ToString();
					dataGridDesSet[index,(int)CSV_INFO.IPADDR] = ((ListItem)m_ListView[index]).sIPAddress;
					dataGridDesSet[index,(int)CSV_INFO.PORTNO] = ((uint)(((ListItem)m_ListView[index]).uiPortNo)).ToString();
				}
			}
			else
			{
				// The single-row layout gets exactly one row: IP in position 0 and port in
				// position 1.
				outRow = tempTable.NewRow();
				tempTable.Rows.Add(outRow);
				dataGridDesSet[0,0] = m_Item.sIPAddress;
				dataGridDesSet[0,1] = m_Item.uiPortNo.ToString();
			}
			// Reassigning DataSource makes the grid show the refilled table.
			dataGridDesSet.DataSource = tempTable;
		}
		#endregion

		#region GUIｲﾍﾞﾝﾄ
		/// <summary>
		/// リスト登録チェックボックス変更イベント
		/// </summary>
		///
		/// <param name="sender">
		/// 
		/// </param>
		/// <param name="e">
		/// 
		/// </param>
		private void cbListReg_CheckedChanged(object sender, System.EventArgs e)
		{
			// The old style is removed before either initialiser adds its own.
			dataGridDesSet.TableStyles.Clear();
			// When switching on, the grid still has the single-row layout (IP in position 0, port
			// in position 1). Its row is therefore saved into m_Item before the layout changes.
			if (cbListReg.Checked)
			{
                // Grid初期化
				if (m_Item.uiPortNo != 0)
				{
					// IPアドレスとポートが未登録の場合以外はそれを変数に入れておく
					m_Item.sIPAddress = dataGridDesSet[0,0].ToString();
					// This is skipped while m_Item.uiPortNo is still 0. Both load paths leave a
					// nonzero port, either a validated value of at least 1024 or 8501.
					m_Item.uiPortNo = uint.Parse(dataGridDesSet[0,1].ToString());
				}
				// 有効時
				linkExport.Enabled = true;
				linkImport.Enabled = true;
                // The list layout then shows either the registers, on the first load, or the rows
                // cached when the box was last cleared.
                InitEnabledDataGrid();
				SetDataGridItems_Enable(false);
			}
			else
			{
				// 入力設定データの保存
				m_ListView.Clear();
				ListItem tempItem;
				for (int i = 0; i < GetRowCount(); i++)
				{
                    // When switching off, the list rows are cached in m_ListView so that switching
                    // back restores them. A non-numeric ID or port makes uint.Parse throw here.
                    tempItem.uiID = uint.Parse(dataGridDesSet[i,(int)CSV_INFO.ID].ToString());
                    tempItem.sIPAddress = dataGridDesSet[i,(int)CSV_INFO.IPADDR].ToString();
                    tempItem.uiPortNo = uint.Parse(dataGridDesSet[i,(int)CSV_INFO.PORTNO].ToString());
                    m_ListView.Add(tempItem);
				}

                linkExport.Enabled = false;
                linkImport.Enabled = false;
                // The single-row layout then shows the row from m_api on first load, or from
                // m_Item afterwards.
                InitDisabledDataGrid();
				SetDataGridItems_Disable(false);
			}
		}

		/// <summary>
		/// ﾃﾞｰﾀｸﾞﾘｯﾄﾞNo.列ﾘｻｲｽﾞｲﾍﾞﾝﾄ
		/// </summary>
		///
		/// <param name="sender">
		/// 
		/// </param>
		/// <param name="e">
		/// 
		/// </param>
		private void DataGrid_IDWidthChanged(object sender, System.EventArgs e)
		{
			// 表示領域を狭くした際にｴﾗｰが発生するのを防ぐため
			int iMaxwidth = 257;
			// 257 is the sum of the default widths 47 + 125 + 85. While the vertical scrollbar is
			// shown, its width is taken off the limit.
			if (IsVScrollBarVisible())
			{
				// ｽｸﾛｰﾙﾊﾞｰが表示されている場合、ｽｸﾛｰﾙﾊﾞｰ分狭くする
				iMaxwidth -= SystemInformation.VerticalScrollBarWidth;
			}
			// If the ID column becomes narrower than 47, or the three columns together fall short
			// of the limit, the port column takes the rest. For example, dragging ID to 40 gives a
			// port width of 257 − 40 − 125 = 92. Widening the ID column changes nothing.
			if (dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.ID].Width < 47
				|| dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.ID].Width
				+ dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.IPADDR].Width
				+ dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.PORTNO].Width < iMaxwidth)
			{
				dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.PORTNO].Width = iMaxwidth
					- dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.ID].Width
					- dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.IPADDR].Width;
			}
		}

		/// <summary>
		/// ﾃﾞｰﾀｸﾞﾘｯﾄﾞIPアドレス列ﾘｻｲｽﾞｲﾍﾞﾝﾄ
		/// </summary>
		///
		/// <param name="sender">
		/// 
		/// </param>
		/// <param name="e">
		/// 
		/// </param>
		private void DataGrid_IPAddrWidthChanged(object sender, System.EventArgs e)
		{
			// 表示領域を狭くした際にｴﾗｰが発生するのを防ぐため
			int iMaxwidth = 257;
			if (IsVScrollBarVisible())
			{
				// ｽｸﾛｰﾙﾊﾞｰが表示されている場合、ｽｸﾛｰﾙﾊﾞｰ分狭くする
				iMaxwidth -= SystemInformation.VerticalScrollBarWidth;
			}
			int iHetu = 0;
			// The IP column is position 1 in the list layout and position 0 in the single-row
			// layout.
			if (cbListReg.Checked)
			{
				iHetu = 1;
			}
			// Narrowing the IP column below 125, or leaving the total short of the limit, gives
			// position 2 the remainder.
			if (dataGridDesSet.TableStyles[0].GridColumnStyles[iHetu].Width < 125
				|| dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.ID].Width
				+ dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.IPADDR].Width
				+ dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.PORTNO].Width < iMaxwidth)
			{
				dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.PORTNO].Width = iMaxwidth
					- dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.ID].Width
					- dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.IPADDR].Width;
			}
		}

		/// <summary>
		/// ﾃﾞｰﾀｸﾞﾘｯﾄﾞﾎﾟｰﾄﾅﾝﾊﾞｰ列ﾘｻｲｽﾞｲﾍﾞﾝﾄ
		/// </summary>
		///
		/// <param name="sender">
		/// 
		/// </param>
		/// <param name="e">
		/// 
		/// </param>
		private void DataGrid_PortNoWidthChanged(object sender, System.EventArgs e)
		{
			// 表示領域を狭くした際にｴﾗｰが発生するのを防ぐため
			int iMaxwidth = 257;
			if (IsVScrollBarVisible())
			{
				// ｽｸﾛｰﾙﾊﾞｰが表示されている場合、ｽｸﾛｰﾙﾊﾞｰ分狭くする
				iMaxwidth -= SystemInformation.VerticalScrollBarWidth;
			}
			// In the single-row layout, position 1 is the port column with default 85, and
			// position 2, the filler, absorbs the difference.
			if (dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.IPADDR].Width < 85
				|| dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.ID].Width
				+ dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.IPADDR].Width
				+ dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.PORTNO].Width < iMaxwidth)
			{
				dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.PORTNO].Width = iMaxwidth
					- dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.ID].Width
					- dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.IPADDR].Width;
			}
		}

		/// <summary>
		/// ﾃﾞｰﾀｸﾞﾘｯﾄﾞ値検証
		/// </summary>
		///
		/// <param name="sender">
		/// 
		/// </param>
		/// <param name="e">
		/// 
		/// </param>
		private void DataGrid_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			// The current value is kept so that a rejected edit can be put back.
			string strCurrentValue = e.Row[e.Column].ToString();
			string strProposedValue = e.ProposedValue.ToString();
			int iColumnNo = 0;

			// 編集された項目判定
			if (e.Column.ColumnName.Equals(this.colID))
			{
				iColumnNo = (int)CSV_INFO.ID;
			}
			else if (e.Column.ColumnName.Equals(this.colIPAddress))
			{
				iColumnNo = (int)CSV_INFO.IPADDR;
			}
			else if (e.Column.ColumnName.Equals(this.colPortNo))
			{
				iColumnNo = (int)CSV_INFO.PORTNO;
			}
			else
			{
				// The filler column of the single-row layout matches none of the names and is not
				// checked.
				return;
			}

			string strNewFmt = null;
			if (!CheckValueRange(iColumnNo, strProposedValue, ref strNewFmt))
			{
				//error processing here
				uint rangeMin = 0;
				uint rangeMax = 0;
				string strRange = null;
				if (iColumnNo == (int)CSV_INFO.ID)
				{
					rangeMin = 0;
					rangeMax = 255;
					strRange = string.Format("{0} - {1}", rangeMin, rangeMax);
				}
				else if (iColumnNo == (int)CSV_INFO.IPADDR)
				{
					strRange = "000.000.000.000" + " - " + "255.255.255.255";
				}
				else
				{
					rangeMin = 1024;
					rangeMax = 65535;
					strRange = string.Format("{0} - {1}", rangeMin, rangeMax);
				}
				ShowRangeError(strRange);
				// Restoring the current value cancels the edit after ShowRangeError has reported
				// the allowed range.
				e.ProposedValue = strCurrentValue;
			}
			else
			{
				e.ProposedValue = strNewFmt;
			}
		}

		/// <summary>
		/// ﾃﾞｰﾀｸﾞﾘｯﾄﾞ値域検証
		/// </summary>
		///
		/// <param name="iColumnNo">
		/// 列番
		/// </param>
		/// <param name="strCurrentValue">
		/// ｾﾙ値
		/// </param>
		///
		/// <param name="strNewFmt">
		/// 検証後の表示値
		/// </param>
		///
		/// <returns>
		/// 検証結果
		/// </returns>
		private bool CheckValueRange(int iColumnNo, string strCurrentValue, ref string strNewFmt)
		{
			try
			{
				uint uiCheck = 0;
				// Returns true with a formatted string, or false when the value is out of range or
				// not parseable. strNewFmt is written only on success.
				if (iColumnNo == (int)CSV_INFO.ID)
				{
					// ID
					uiCheck = uint.Parse(strCurrentValue);
					if (uiCheck < 0 || 255 < uiCheck)
					{
						return false;
					}
					strNewFmt = uiCheck.ToString();
				}
				else if (iColumnNo == (int)CSV_INFO.IPADDR)
				{	
					// IPAddr
					uint[] uiIPRange = new uint[4];
					string strOctet = null;	
					string strP = strCurrentValue;
					for (uint i = 0; i < 4; i++)
					{
						if (i == 3)
						{
							uiIPRange[i] = uint.Parse(strP);
						}
						else
						{
							int iRet = strP.IndexOf(".");
							if (iRet == -1)
							{
								return false;
							}
							strOctet = strP.Substring(0, iRet);					
							uiIPRange[i] = uint.Parse(strOctet);
							strP = strP.Substring(iRet + 1);
						}

						if (uiIPRange[i] < 0 || 255 < uiIPRange[i])
						{
							return false;
						}
					}
                    // xxx.xxx.xxx.xxx
                    strNewFmt = string.Format("{0:000}.{1:000}.{2:000}.{3}", uiIPRange[0], uiIPRange[1], 
                        uiIPRange[2], uiIPRange[3].ToString("000"));
				}
				else
				{
					// PortNo
					uiCheck = uint.Parse(strCurrentValue);
					if (uiCheck < 1024 || 65535 < uiCheck)
					{
						return false;
					}
					strNewFmt = uiCheck.ToString();
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		

		/// <summary>
		/// ﾃﾞｰﾀｸﾞﾘｯﾄﾞ右ｸﾘｯｸ 新規追加と削除
		/// </summary>
		///
		/// <param name="sender">
		/// 
		/// </param>
		/// <param name="e">
		/// 
		/// </param>
		private void dataGridDesSet_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Only the list layout reacts. The menu is removed first and restored only when
				// the right click lands on a selected row, so right-clicking anywhere else shows
				// no Delete menu.
				if (cbListReg.Checked)
				{
					// 行削除右クリック処理
					dataGridDesSet.ContextMenu = null;

					// rNum is the row of the current cell. A click counts as "below the list" only
					// if it lands past that row.
					int rNum = dataGridDesSet.CurrentCell.RowNumber;
					DataGrid.HitTestInfo hit = dataGridDesSet.HitTest(e.X, e.Y);

					// ﾘｽﾄの最終行の次で左ｸﾘｯｸしたときだけ行追加を行う
					if (hit.Type == DataGrid.HitTestType.Cell)
					{
						if (e.Button == MouseButtons.Left)
						{
							// A left click on the append row adds a row whose ID is the previous
							// ID plus one, wrapping 255 to 0. Its IP is the previous IP passed
							// through IncrementIPAddr, and its port keeps the 8501 default.
							if (hit.Row > rNum && GetRowCount() == hit.Row)
							{
                                DataTable tempTable = (DataTable)dataGridDesSet.DataSource;

					            DataRow outRow = tempTable.NewRow();
                                tempTable.Rows.Add(outRow);

                                // ID更新
								int iRet = (int.Parse(dataGridDesSet[hit.Row - 1, 0].ToString())) + 1;
								if (iRet > 255)
								{
									iRet = 0;
								}
								outRow[(int)CSV_INFO.ID] = iRet.ToString();
	
                                // IPｱﾄﾞﾚｽ更新
                                string strRet = dataGridDesSet[hit.Row - 1, 1].ToString();					
                                IncrementIPAddr(ref strRet);
                                outRow[(int)CSV_INFO.IPADDR] = strRet;

								dataGridDesSet.DataSource = tempTable;
							}
							else if (GetRowCount() == 0)
							{
								// 1行目だけは空白でも登録できるようにしておく				
                                DataTable tempTable = (DataTable)dataGridDesSet.DataSource;

					            DataRow outRow = tempTable.NewRow();
                                tempTable.Rows.Add(outRow);
	
                                // In an empty grid, a left click creates the first row with ID 0
                                // and IP 000.000.000.000.
                                outRow[0] = "0";
                                outRow[1] = "000.000.000.000";
                                dataGridDesSet.DataSource = tempTable;
							}
						}
						else if (e.Button == MouseButtons.Right)
						{
							// 行削除右クリック処理
							for (int i = 0; i < GetRowCount(); i++)
							{
								// The Delete menu is attached only when the clicked row is among
								// the selected rows.
								if (dataGridDesSet.IsSelected(i))
								{	
									if (hit.Row == i)
									{								
										dataGridDesSet.ContextMenu = contextMenu_RightClick;
									}
								}
							}
						}
					}
					else if (hit.Type == DataGrid.HitTestType.RowHeader)
					{
						// 行削除右クリック処理
						if (e.Button == MouseButtons.Right)
						{
							for (int i = 0; i < GetRowCount(); i++)
							{
								if (dataGridDesSet.IsSelected(i))
								{	
									if (hit.Row == i)
									{						
										dataGridDesSet.ContextMenu = contextMenu_RightClick;
									}
								}
							}
						}
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// キー操作 行追加、コピー＆ペースト
		/// </summary>
		///
		/// <param name="msg">
		/// 
		/// </param>
		/// <param name="keyData">
		/// 
		/// </param>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			try
			{
				// Only the list layout handles keys itself. Every other case falls through to base
				// processing.
				if (cbListReg.Checked)
				{
					// Ctrl+C replaces m_clipboard with the selected rows. With nothing selected
					// the key goes to base handling.
					if (keyData == (Keys.Control | Keys.C))
					{
						// コピー処理
						m_clipboard.Clear();
						for (int i = 0; i < this.GetRowCount(); i++)
						{
							if (dataGridDesSet.IsSelected(i))
							{
								ListItem buf;
								buf.uiID = uint.Parse(dataGridDesSet[i,0].ToString());
								buf.sIPAddress = dataGridDesSet[i,1].ToString();
								buf.uiPortNo = uint.Parse(dataGridDesSet[i,2].ToString());
								this.m_clipboard.Add(buf);
							}
						}
						if (m_clipboard.Count == 0)
						{
							return base.ProcessCmdKey(ref msg, keyData);
						}
						else
						{
							return true;
						}
					}
					else if (keyData == ( Keys.Control | Keys.V))
					{
						// Ctrl+V with nothing copied falls through to base handling.
						if (m_clipboard.Count == 0)
						{
							return base.ProcessCmdKey(ref msg, keyData);
						}

						// 行挿入処理
						// 一番前の行からペーストするにあたって貼り付け開始位置を探す
						int iSetFirstLine = this.GetRowCount();

						// Pasting starts at the first selected row, or at the end of the table
						// when no row is selected.
						for (int i = 0; i < this.GetRowCount(); i++)
						{
							if (dataGridDesSet.IsSelected(i))
							{
								iSetFirstLine = i;
								break;
							}
						}
				
						// 貼り付け開始位置が最終行ではなく、コピーしたﾘｽﾄが1行だけなら
						// 貼り付け開始位置と最終行の値が一致するか判定をして、一致していたら
						// とりあえず何もせずに戻る
						bool bCheck = false;
						// bCheck becomes true when pasting at the end, or when a single copied row
						// equal to the last row is pasted at the last row.
						if (iSetFirstLine != this.GetRowCount())
						{
							if (iSetFirstLine == this.GetRowCount() - 1 && m_clipboard.Count == 1)
							{
								if (((ListItem)m_clipboard[0]).uiID.ToString() == dataGridDesSet[this.GetRowCount() - 1 ,0].ToString())						
								{
									if (((ListItem)m_clipboard[0]).sIPAddress == dataGridDesSet[this.GetRowCount() - 1 , 1].ToString())											
									{
										if (((ListItem)m_clipboard[0]).uiPortNo.ToString() == dataGridDesSet[this.GetRowCount() - 1 , 2].ToString())
										{
											bCheck = true;
										}
									}
								}
							}
						}
						else
						{
							bCheck = true;
						}

						DataTable tempTable = (DataTable)dataGridDesSet.DataSource;

						// 貼り付け
						for (int i = 0; i < this.m_clipboard.Count; i++)
						{
							DataRow outRow = tempTable.NewRow();
							// InsertAt shifts the existing rows down, and the copied rows keep
							// their order.
							tempTable.Rows.InsertAt(outRow, iSetFirstLine + i);
							outRow[0] = ((ListItem)m_clipboard[i]).uiID.ToString();
							outRow[1] = ((ListItem)m_clipboard[i]).sIPAddress;
							outRow[2] = ((ListItem)m_clipboard[i]).uiPortNo.ToString();
						}

						if (bCheck)	// 最終行との判定が同じなら貼り付けたことになっても表示だけは変わらない
						{		
							dataGridDesSet.DataSource = tempTable;
						}
						else
						{
							// 数値をｺﾝﾊﾞｰﾄする
							DataTable temp = (DataTable)tempTable.Copy();
							// DataTable.Copy copies structure and data but not event handlers, so
							// ColumnChanging is attached again to the copy that becomes the data
							// source.
							temp.ColumnChanging += new DataColumnChangeEventHandler(DataGrid_ColumnChanging);
							dataGridDesSet.DataSource = temp;
						}
						
						// The cursor moves to the first pasted row and each pasted row is
						// selected.
						dataGridDesSet.CurrentRowIndex = iSetFirstLine;

						// アクティブの表示位置をコピー開始位置に
						for (int i = 0; i < m_clipboard.Count; i++)
						{
							dataGridDesSet.Select(iSetFirstLine + i);
						}

						return true;
					}
					// Enterキーが押されたら最終行の下に行を追加する
					else if (keyData == Keys.Enter && dataGridDesSet.Focused)
					{
						// Enter on the last data row appends a row numbered and addressed as in
						// the mouse handler, then moves down to it. On any other row Enter goes to
						// base processing.
						int rNum = dataGridDesSet.CurrentCell.RowNumber;
						if (GetRowCount() == rNum + 1)
						{
                            DataTable tempTable = (DataTable)dataGridDesSet.DataSource;

					        DataRow outRow = tempTable.NewRow();
                            tempTable.Rows.Add(outRow);

                            // ID更新
							int iRet = (int.Parse(dataGridDesSet[rNum,0].ToString())) + 1;
							if (iRet > 255)
							{
								iRet = 0;
							}
							outRow[0] = iRet.ToString();

                            // IPｱﾄﾞﾚｽ更新
                            string strRet = dataGridDesSet[rNum, 1].ToString();					
                            IncrementIPAddr(ref strRet);
                            outRow[1] = strRet;

                            dataGridDesSet.DataSource = tempTable;

                            // 下に行が追加されたので、追加された下に移動
							dataGridDesSet.CurrentRowIndex = rNum + 1;
                            return true;
						}
						else
						{
							return base.ProcessCmdKey(ref msg, keyData);
						}

					}
					else if (keyData == (Keys.Tab) && dataGridDesSet.Focused)
					{
						// Tab in an empty grid creates the first row with ID 0 and IP
						// 000.000.000.000.
						if (GetRowCount() == 0)
						{
							// 1行目だけは空白でも登録できるようにしておく				
                            DataTable tempTable = (DataTable)dataGridDesSet.DataSource;

					        DataRow outRow = tempTable.NewRow();
                            tempTable.Rows.Add(outRow);
	
                            outRow[0] = "0";
                            outRow[1] = "000.000.000.000";
                            dataGridDesSet.DataSource = tempTable;

							return true;
						}
						else
						{
							return base.ProcessCmdKey(ref msg, keyData);
						}
					}
					else
					{
						return base.ProcessCmdKey(ref msg, keyData);
					}
				}
				else
				{
					return base.ProcessCmdKey(ref msg, keyData);
				}
			}
			catch
			{
				// Any exception in this handler falls back to default key processing.
				return base.ProcessCmdKey(ref msg, keyData);
			}
		}

		/// <summary>
		/// コンテキストメニュー削除
		/// </summary>
		///
		/// <param name="sender">
		/// 
		/// </param>
		/// <param name="e">
		/// 
		/// </param>
		private void Delete_Click(object sender, System.EventArgs e)
		{
			// The selected row indices are collected in ascending order.
			uint uiSelCnt = 0;

			// 最大ﾃﾞｰﾀﾛｳ数
			int[] iDelLineCnt = new int[this.GetRowCount()];

			// 選択した行数分ループして削除行数・行を取得
			for (int i = 0; i < this.GetRowCount(); i++)
			{
				// 選択したかどうか
				if (dataGridDesSet.IsSelected(i))
				{
					// 選択したら削除行数取得
					iDelLineCnt[uiSelCnt] = i;
					uiSelCnt++;
				}
			}

			// ﾃﾞｰﾀを選択したか判定
			if (uiSelCnt == 0)
			{
				return;
			}

			// 削除
            DataTable tempTable = (DataTable)dataGridDesSet.DataSource;
			// Each removal shifts the later rows up by one, so the k-th index is reduced by k.
			// Selected rows 1 and 3 are removed as RemoveAt(1) and then RemoveAt(2).
			for (int uiCnt = 0; uiCnt < uiSelCnt; uiCnt++)
			{
				tempTable.Rows.RemoveAt(iDelLineCnt[uiCnt] - uiCnt);
			}
            dataGridDesSet.DataSource = tempTable;
		}

		/// <summary>
		/// 垂直ｽｸﾛｰﾙﾊﾞｰ表示時,列幅を1-3部分に限定幅減少
		/// </summary>
		///
		/// <param name="sender">
		/// 
		/// </param>
		/// <param name="e">
		/// 
		/// </param>
		private void dataGridDesSet_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (cbListReg.Checked)
			{
				// bVScroll records whether the port column has already given up the scrollbar
				// width. The adjustment is therefore applied once when the scrollbar appears and
				// undone once when it disappears.
				if (!bVScroll && IsVScrollBarVisible())
				{
					// 垂直ｽｸﾛｰﾙﾊﾞｰ表示
					dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.PORTNO].Width -= SystemInformation.VerticalScrollBarWidth;
					bVScroll = true;
				}
				else if (bVScroll && !IsVScrollBarVisible())
				{
					// 垂直ｽｸﾛｰﾙﾊﾞｰ非表示
					bVScroll = false;
					dataGridDesSet.TableStyles[0].GridColumnStyles[(int)CSV_INFO.PORTNO].Width += SystemInformation.VerticalScrollBarWidth;
				}
			}
		}

		/// <summary>
		/// 垂直ｽｸﾛｰﾙﾊﾞｰの表示の判定
		/// </summary>
		///
		/// <returns>
		/// 表示 or 非表示
		/// </returns>
		private bool IsVScrollBarVisible()
		{
			// Searches the grid's child controls for its VScrollBar and returns its Visible state,
			// or false if none is found.
			foreach (Control c in dataGridDesSet.Controls)
			{
				if (c.GetType().Equals(typeof(VScrollBar)))
				{
					return c.Visible;
				}
			}
			return false;
		}

		/// <summary>
		/// [既定値に戻す]ボタンの挙動
		/// </summary>
		///
		/// <param name="sender">
		/// ｵﾌﾞｼﾞｪｸﾄ情報
		/// </param>
		/// <param name="e">
		/// ｲﾍﾞﾝﾄ情報
		/// </param>
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(true);
		}

		/// <summary>
		/// [既定値に戻す]の挙動
		/// </summary>
		///
		/// <param name="bConfirm">
		/// 確認メッセージ表示
		/// </param>
		///
		/// <param name="strTitle">
		/// 確認メッセージのタイトル
		/// </param>
		///
		/// <returns>
		/// 処理結果
		/// </returns>
		public override uint SetDefaultValue(bool bConfirm,string strTitle)
		{
			string strMessage = null;

			// An extra warning is prepended when the list layout holds more than one row.
			if (cbListReg.Checked && GetRowCount() > 1)
			{
				strMessage = rm.GetString("ReStoreDefault");
				strMessage += "\n" + m_rmString.GetString("QuestionDefault");
			}
			else
			{
				strMessage = m_rmString.GetString("QuestionDefault");
			}

			// Cancel returns uint.MaxValue and changes nothing. Otherwise, or when no confirmation
			// is requested, the parameterless SetDefaultValue performs the reset.
			if (bConfirm && System.Windows.Forms.DialogResult.Cancel == System.Windows.Forms.MessageBox.Show(this,strMessage,strTitle,System.Windows.Forms.MessageBoxButtons.OKCancel,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button2))
			{
				return uint.MaxValue;
			}
			else
			{
					return SetDefaultValue();
			}
		}

		/// <summary>
		/// CSVﾌｧｲﾙのｲﾝﾎﾟｰﾄ
		/// </summary>
		///
		/// <param name="sender">
		/// ｵﾌﾞｼﾞｪｸﾄ情報
		/// </param>
		/// <param name="e">
		/// ｲﾍﾞﾝﾄ情報
		/// </param>
		private void linkImport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Import runs in three steps, each aborting on failure. ReadCsv loads the
				// non-empty lines, GetCsvRowTitleIndex fills iPos with the title positions, and
				// SetfromCsv validates everything and fills the grid.
				if (ImportFileDialog.ShowDialog() == DialogResult.OK)
				{
					// ﾌｧｲﾙ取得
					CsvRecord[] sRecord = null;
					// ReadCsv shows its own message before returning false, so no second message
					// is shown here.
					if (!ReadCsv(ImportFileDialog.FileName, ref sRecord))
					{
						return;
					}
					if (sRecord == null)
					{
						System.Windows.Forms.MessageBox.Show(
							rm.GetString("ImportError"),
							rm.GetString("ImportTitle"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}

					// 行ﾀｲﾄﾙ位置取得
					Hashtable hashTable = new Hashtable();
					if (!GetCsvRowTitleIndex(sRecord, ref hashTable))
					{
						System.Windows.Forms.MessageBox.Show(
							rm.GetString("ImportError"),
							rm.GetString("ImportTitle"), MessageBoxButtons.OK, MessageBoxIcon.Stop);	
						return;
					}

					// ﾃﾞｰﾀｸﾞﾘｯﾄﾞ反映
					if (!SetfromCsv(hashTable, sRecord))
					{
						System.Windows.Forms.MessageBox.Show(
							rm.GetString("ImportError"),
							rm.GetString("ImportTitle"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
					return;
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show(
					rm.GetString("ImportError"),
					rm.GetString("ImportTitle"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}			
		}

		/// <summary>
		/// ﾌｧｲﾙを1行毎に読み込む
		/// </summary>
		///
		/// <param name="strFileName">
		/// 指定ﾌｧｲﾙ名称
		/// </param>
		///
		/// <param name="record">
		/// 読み込み用の変数
		/// </param>
		///
		/// <returns>
		/// 成功or失敗
		/// </returns>
		private bool ReadCsv(string strFileName, ref CsvRecord[] record)
		{
			StreamReader oReadStreamRow = null;

			try
			{
				//--------------------------------
				// UNICODE判定
				//--------------------------------			
				FileStream reader = new FileStream(strFileName,FileMode.Open,FileAccess.Read);
				// The first two bytes are compared with FE FF, the big-endian UTF-16 byte order
				// mark. The second byte is read only if the first matched, and files starting with
				// this mark are refused.
				if ((reader.ReadByte() == 0xFE) && (reader.ReadByte() == 0xFF))
				{
					reader.Close();
					// UNICODE指定禁止
					System.Windows.Forms.MessageBox.Show(
						rm.GetString("ImportError"),
						rm.GetString("ImportTitle"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				}
				reader.Close();
				
				//--------------------------------
				// 有効行数取得
				//--------------------------------
				oReadStreamRow = new StreamReader(strFileName,Encoding.GetEncoding(932));

				// The first pass counts non-empty lines. At least two are needed: a title row and
				// one data row.
				int iLine = 0;
				string strLineRow;
				
				while ((strLineRow = oReadStreamRow.ReadLine()) != null)
				{
					// データが2行以上あるか判定するためにカウントする
					if (strLineRow.Length != 0)
					{
						iLine++;
					}
				}
				oReadStreamRow.Close();

				if (iLine < 2)
				{
					System.Windows.Forms.MessageBox.Show(
						rm.GetString("ImportError"),
						rm.GetString("ImportTitle"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				}

				//--------------------------------
				// ﾌｧｲﾙ読み込み
				//--------------------------------
				record = new CsvRecord[iLine];

				// The second pass stores each non-empty line as a CsvRecord, so record indices
				// count only non-empty lines.
				oReadStreamRow = new StreamReader(strFileName,Encoding.GetEncoding(932));

				int index = 0;
				while (index < iLine && (strLineRow = oReadStreamRow.ReadLine()) != null)
				{
					// 改行以外の文字があるか判定
					if (strLineRow.Length != 0)
				{
						// 文字を分ける配列に登録しているﾌｧｲﾙの値を入れ込む
						record[index++] = new CsvRecord(strLineRow);
					}
				}

				// ﾌｧｲﾙ読み込みﾙｰﾌﾟの終わり
				oReadStreamRow.Close();

				return true;
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message,
					rm.GetString("ImportTitle"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				try
				{
					if (oReadStreamRow != null)
					{
						oReadStreamRow.Close();
					}
				}
				catch
				{
				}
				return false;
			}
		}

		/// <summary>
		/// ﾌｧｲﾙを一行ずつ読みｺﾝﾊﾞｰﾄｻｰﾁ用のﾃｰﾌﾞﾙにもたせる
		/// </summary>
		///
		/// <param name="record">
		/// クラス変数に格納しているﾌｧｲﾙ情報
		/// </param>
		///
		/// <param name="hsTable">
		/// ﾊｯｼｭﾃｰﾌﾞﾙ変数
		/// </param>
		///
		/// <returns>
		/// 成功or失敗
		/// </returns>
		private bool GetCsvRowTitleIndex(CsvRecord[] record, ref Hashtable hsTable)
		{
			// ｺﾝﾊﾞｰﾄ確認ﾌﾗｸﾞ
			iPos[(int)CSV_INFO.ID] = -1;
			iPos[(int)CSV_INFO.IPADDR] = -1;
			iPos[(int)CSV_INFO.PORTNO] = -1;

			// エラーﾁｪｯｸと出力位置の決定
			int uiRowMaxCounter = 0;
			// Titles are matched case-insensitively. uiRowMaxCounter marks the title row and
			// starts at 0. A title cell in a later row clears all positions and makes that row the
			// title row, so the last row containing a title wins.
			for (int index = 0; index < record.Length; index++)
			{
				string strCol = null;
				for (int icol = 0; icol < record[index].Cols.Length; icol++)
				{
					strCol = record[index].Cols[icol];
					strCol = strCol.ToUpper();
					// 小文字をｺﾝﾊﾞｰﾄして小文字,大文字両方指定可能にする
					if (strCol == "ID" || strCol =="IP ADDRESS" || strCol == "PORT NO.")
					{
						if (uiRowMaxCounter != index)
						{
							iPos[(int)CSV_INFO.ID] = -1;
							iPos[(int)CSV_INFO.IPADDR] = -1;
							iPos[(int)CSV_INFO.PORTNO] = -1;
							uiRowMaxCounter = index;
						}
						switch (strCol)
						{	
							case "ID" :
								iPos[(int)CSV_INFO.ID] = icol;
								// hsTable records the row of each title. SetfromCsv uses only the
								// row of "ID".
								hsTable["ID"] = index;
								break;
							case "IP ADDRESS" :
								iPos[(int)CSV_INFO.IPADDR] = icol;
								hsTable["IP Address"] = index;
								break;
							case "PORT NO." :
								iPos[(int)CSV_INFO.PORTNO] = icol;
								hsTable["Port No."] = index;
								break;
							default :
								break;
						}
					}
					else if (uiRowMaxCounter == index)
					{
						// ﾀｲﾄﾙ行に他の値があったらエラー
						if (strCol != "" || icol != record[index].Cols.Length - 1)
						{
							// In the title row, any other non-empty cell, or an empty cell that is
							// not the last, clears all positions and stops scanning that row. A
							// single trailing empty cell is allowed.
							iPos[(int)CSV_INFO.ID] = -1;
							iPos[(int)CSV_INFO.IPADDR] = -1;
							iPos[(int)CSV_INFO.PORTNO] = -1;
							break;
						}
					}
				}
			}
			// Returns true on every path. A bad or missing title row shows up as -1 in iPos, which
			// SetfromCsv rejects.
			return true;
		}

		/// <summary>
		/// ﾃﾞｰﾀｸﾞﾘｯﾄﾞへのｲﾝﾎﾟｰﾄ
		/// </summary>
		///
		/// <param name="hsTable">
		/// ﾌｧｲﾙ読み込み時に検索用にﾊｯｼｭﾃｰﾌﾞﾙに格納したもの
		/// </param>
		///
		/// <param name="record">
		/// クラス変数に格納しているﾌｧｲﾙ情報
		/// </param>
		///
		/// <returns>
		/// 成功or失敗
		/// </returns>
		private bool SetfromCsv(Hashtable hsTable, CsvRecord[] record)
		{
			try
			{
				int i;
				// 列数に不足がないかチェック
				for (i = 0; i < 3; i++)
				{
					// All three titles must have been found, and each must sit within the first
					// three columns.
					if (iPos[i] == -1 || iPos[i] > 2)
					{
						// NG
						return false;
					}
				}

				// 続行
				int Line;
				// The data rows are all rows after the ID title row, so a title at index 0 in a
				// five-line file gives four data rows.
				Line = Convert.ToInt32(hsTable["ID"]);	// ID

				if (record.Length - Line - 1 == 0)
				{
					// 行数を必要設定数に満たない場合
					return false;
				}

				// 何行分の規約が入力されているのかを判定
				string[,] strDataGrid = new string[record.Length - Line - 1, 3];
				// 入力規約状態判定
				for (int index = 1; index < record.Length - Line; index++)
				{
					// IPｱﾄﾞﾚｽ、ﾎﾟｰﾄﾅﾝﾊﾞｰに不正な設定がないかを検証

					// IDチェック
 					ListItem Item;
 					// uint.Parse throws on a non-numeric ID or port, and the catch turns that into
 					// false. Nothing reaches the grid until every row has passed.
 					Item.uiID = uint.Parse(record[Line + index].Cols[iPos[0]]);
 
					// IPアドレスが有効かチェック
					Item.sIPAddress = record[Line + index].Cols[iPos[1]];
					
					// PORTが有効かチェック
					Item.uiPortNo = uint.Parse(record[Line + index].Cols[iPos[2]]);

					// ID,IPｱﾄﾞﾚｽ,ﾎﾟｰﾄﾅﾝﾊﾞｰのﾁｪｯｸ
					if (!CheckValidateSetting(Item))
					{
						return false;
					}

					// ID
					strDataGrid[index - 1,0] = record[Line + index].Cols[iPos[0]];

					// IPアドレス
					string tempIP = null;
					// The IP is stored in the same zero-padded form a cell edit would produce.
					if (!CheckValueRange((int)CSV_INFO.IPADDR, Item.sIPAddress, ref tempIP))
					{
						return false;
					}
					strDataGrid[index - 1,1] = tempIP;

					// ポートナンバー
					strDataGrid[index - 1,2] = record[Line + index].Cols[iPos[2]];
				}

				// 重複ＩＤ判定
				if (SameIDExisted(strDataGrid))
				{
					return false;
				}

				// 作った仮登録情報をデータグリッドに反映
				cbListReg.Checked = true;

                // Checking the box just before this switches to the list layout if it was off,
                // through cbListReg_CheckedChanged, so the three columns exist when the table is
                // cleared and refilled.
                DataTable tempTable = (DataTable)dataGridDesSet.DataSource;
                tempTable.Clear();
				for (int index = 0; index < record.Length - Line - 1; index++)
				{
					DataRow outRow = tempTable.NewRow();
					tempTable.Rows.Add(outRow);
					// The cells go through DataGrid_ColumnChanging, which normalises an ID such as
					// "007" to "7".
					dataGridDesSet[index,0] = strDataGrid[index,0];
                    dataGridDesSet[index,1] = strDataGrid[index,1];
                    dataGridDesSet[index,2] = strDataGrid[index,2];
				}
				dataGridDesSet.DataSource = tempTable;
			}
			catch
			{
				// 数値変換に失敗
				return false;
			}
			return true;
		}

		/// <summary>
		/// 重複ＩＤ判定
		/// </summary>
		///
		/// <param name="strDataGrid">
		/// データグリッド
		/// </param>
		///
		/// <returns>
		/// bool
		/// </returns>
		private bool SameIDExisted(string[,] strDataGrid)
		{
			uint ID_A = 0;
			uint ID_B = 0;
			// A [n,3] array has Length 3n, so Length / 3 is the row count. Unlike the int
			// overload, this one only reports whether a duplicate exists.
			for (int i = 0; i < strDataGrid.Length / 3; i++)
			{
				ID_A = uint.Parse(strDataGrid[i,0]);
				for (int j = i + 1; j < strDataGrid.Length / 3; j++)
				{
					ID_B = uint.Parse(strDataGrid[j,0]);
					if (ID_A == ID_B)
					{
						return true;
					}
				}
			} 
			return false;
		}

		/// <summary>
		/// CSVﾌｧｲﾙのｴｸｽﾎﾟｰﾄ
		/// </summary>
		///
		/// <param name="sender">
		/// ｵﾌﾞｼﾞｪｸﾄ情報
		/// </param>
		/// <param name="e">
		/// ｲﾍﾞﾝﾄ情報
		/// </param>
		private void linkExport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				string tempDir;

				tempDir = Application.ExecutablePath;
				ExportFileDialog.InitialDirectory = tempDir;

				// リスト登録が有効な時だけCSVに出力する
				if (cbListReg.Checked)
				{
					// Export works only in the list layout. An empty grid or a duplicate ID aborts
					// before the save dialog opens.
					int iListCnt = GetRowCount();
					if (iListCnt == 0)
					{
						// リスト登録設定が入力されているか判定
						System.Windows.Forms.MessageBox.Show(rm.GetString("ExportError"),
							rm.GetString("ExportTitle"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}
					int iRetCnt = SameIDExisted(iListCnt);
					if (iRetCnt != -1)
					{
						string strError6 = rm.GetString("ID_IDENTIFY");
						strError6 = string.Format(strError6,iRetCnt);
						System.Windows.Forms.MessageBox.Show((IWin32Window)this, strError6, rm.GetString("WARN"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}	
				}
				else
				{
					return;
				}

				if (ExportFileDialog.ShowDialog() == DialogResult.OK)
				{
					//--------------------------------
					// ﾌｧｲﾙ情報取得
					//--------------------------------
					CsvRecord[] sRecord = null;
					GetExportFileInfo(ref sRecord);	// 情報取得
					if (sRecord == null)
					{	
						System.Windows.Forms.MessageBox.Show(rm.GetString("ExportError"),
							rm.GetString("ExportTitle"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}

					//--------------------------------
					// CSVﾌｧｲﾙ生成
					//--------------------------------
					if (!WriteCsv(ExportFileDialog.FileName, sRecord))
					{
						return;
					}
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show(rm.GetString("ExportError"),
					rm.GetString("ExportTitle"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// 出力するファイルの情報取得
		/// </summary>
		///
		/// <param name="record">
		/// ﾌｧｲﾙ情報
		/// </param>
		private void GetExportFileInfo(ref CsvRecord[] record)
		{
			// One extra record is reserved for the title line.
			int uiRow = this.GetRowCount() + 1;
			record = new CsvRecord[uiRow];

			//----------
			// ﾀｲﾄﾙ取得
			//----------
			string tempTitle = string.Format("{0},{1},{2}",
				"id", "IP Address","Port No.");
			// Import compares titles in upper case, so the lowercase "id" still matches "ID".
			record[0] = new CsvRecord(tempTitle);

            //-------------
            // 値取得
            //-------------
            GetExportListRstInfo(1, ref record);
		}

		/// <summary>
		/// ﾌｧｲﾙ情報全ﾃﾞｰﾀ(ﾘｽﾄ機能有効)
		/// </summary>
		///
		/// <param name="record">
		/// ﾌｧｲﾙ情報全ﾃﾞｰﾀ
		/// </param>
		///
		/// <param name="iStartIndex">
		/// indexの初期値
		/// </param>
		private void GetExportListRstInfo(int iStartIndex, ref CsvRecord[] record)
		{
			int index = 0;

			if (cbListReg.Checked)
			{
				// Rows are written from iStartIndex on, in grid order, as "ID,IP,port" built from
				// the cell text.
				for (int iRow = 0; iRow < this.GetRowCount(); iRow++)
				{
					// 行情報生成
					string strRow = string.Format("{0},{1},{2}", dataGridDesSet[iRow,0], dataGridDesSet[iRow,1], dataGridDesSet[iRow,2]);
					record[iStartIndex + index++] = new CsvRecord(strRow);	// 行情報挿入
				}
			}
		}

		/// <summary>
		/// CSVﾌｧｲﾙ生成
		/// </summary>
		///
		/// <param name="strFileName">
		/// ﾌｧｲﾙ名
		/// </param>
		/// <param name="record">
		/// ﾌｧｲﾙ情報
		/// </param>
		///
		/// <returns>
		/// bool
		/// </returns>
		private bool WriteCsv(string strFileName, CsvRecord[] record)
		{
			// Write file
			if (record == null)
			{
				return false;
			}

			// The file is overwritten (append false) using code page 932, the same encoding
			// ReadCsv uses.
			StreamWriter tableFile = null;
			try
			{	
				// CSVﾌｧｲﾙを書き込みで開く
				tableFile = new StreamWriter(strFileName,false,Encoding.GetEncoding(932));

				// 行生成
				for (int index = 0; index < record.Length; index++)
				{
					string[] strCol = record[index].Cols;
					string strRow = null;

					// 列生成
					for (int icol = 0; icol < strCol.Length; icol++)
					{
						// Fields are joined with commas as they stand, without quoting.
						if (icol != 0)
						{
							strRow += ",";
						}
						strRow += strCol[icol];
					}
					tableFile.WriteLine(strRow);	// 行情報出力
				}
				tableFile.Close();	// ﾌｧｲﾙを閉じる

				return true;
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message,
					rm.GetString("ExportTitle"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				try
				{
					if (tableFile != null)
					{
						tableFile.Close();
					}
				}
				catch
				{
				}
				return false;
			}
		}
		#endregion
	}
}
