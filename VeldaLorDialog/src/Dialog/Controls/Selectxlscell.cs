/*
 * A WinForms dialog collects an Excel workbook path plus a sheet name and cell range, typed by
 * hand or picked in a live Excel session through COM interop. The constructor builds the controls,
 * loads localized captions and then sets the starting enabled state. From then on, every change to
 * the file name text re-runs SetDialogStateByFileName, so the sheet and range controls are usable
 * only while a name is present. The sheet button checks the path, opens the workbook in a visible
 * Excel, asks the user to select cells, turns the returned address into "sheet!cell" through
 * SheetAndCell, and then closes and releases every COM object it created. OK checks only the
 * extension; callers read FileName and SheetAndCell after the dialog closes.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using XL2000;  // for Excel Interop 

using VeldaLor.Interface;
using VeldaLor.Util;
using VeldaLor.UtilStr;

namespace VeldaLor.Dialog.Controls {
	/// <summary>
	/// Summary description for Selectxlscell.
	/// </summary>
	public class Selectxlscell : System.Windows.Forms.Form,IVeldaLorDialogInit	{
		private System.Windows.Forms.Label xlsFileNameLabel;
		private System.Windows.Forms.TextBox xlsFileNameTextBox;
		private System.Windows.Forms.Button xlsFileRefBtn;
		/// <summary>
		/// Only this one dialog instance is created, so the last chosen path stays in its FileName
		/// between clicks of the file button.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog SelectxlsFileDlg;
		private System.Windows.Forms.Label SheetNameLabel;
		private System.Windows.Forms.Button SheetRefBtn;
		private System.Windows.Forms.TextBox SheetNameTextBox;
		/// <summary>
		/// Holds the part after the last "!" of SheetAndCell, such as $A$1, and is read back by the
		/// SheetAndCell getter.
		/// </summary>
		private System.Windows.Forms.TextBox CellRangeTextBox;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Label ReplaceStringAttentionLabel1;
		private System.Windows.Forms.Label ReplaceStringAttentionLabel2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The dot is used twice: to split off the extension, and joined with each extension
		/// constant to build ".xls", ".xlsx" and ".xlsm" for the bare-extension rejection.
		/// </summary>
		private static string EXTENTION_COMMA = ".";
		private static string EXTENTION_XLS = "xls";
		private static string EXTENTION_XLSX = "xlsx";
		private static string EXTENTION_XLSM = "xlsm";

		/// <summary>
		/// InitializeComponent must run first because the two Initialize calls below write to the
		/// controls it creates.
		/// </summary>
		public Selectxlscell()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The localized texts overwrite the captions InitializeComponent loaded from
			// resources, so this call must come after it.
			this.InitializeString();
			this.InitializeControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not when called from a
			// finalizer.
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
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Selectxlscell));
			this.xlsFileNameLabel = new System.Windows.Forms.Label();
			this.xlsFileNameTextBox = new System.Windows.Forms.TextBox();
			this.xlsFileRefBtn = new System.Windows.Forms.Button();
			this.SelectxlsFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.SheetNameLabel = new System.Windows.Forms.Label();
			this.SheetRefBtn = new System.Windows.Forms.Button();
			this.SheetNameTextBox = new System.Windows.Forms.TextBox();
			this.CellRangeTextBox = new System.Windows.Forms.TextBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.ReplaceStringAttentionLabel1 = new System.Windows.Forms.Label();
			this.ReplaceStringAttentionLabel2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// xlsFileNameLabel
			// 
			this.xlsFileNameLabel.AccessibleDescription = resources.GetString("xlsFileNameLabel.AccessibleDescription");
			this.xlsFileNameLabel.AccessibleName = resources.GetString("xlsFileNameLabel.AccessibleName");
			this.xlsFileNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("xlsFileNameLabel.Anchor")));
			this.xlsFileNameLabel.AutoSize = ((bool)(resources.GetObject("xlsFileNameLabel.AutoSize")));
			this.xlsFileNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("xlsFileNameLabel.Dock")));
			this.xlsFileNameLabel.Enabled = ((bool)(resources.GetObject("xlsFileNameLabel.Enabled")));
			this.xlsFileNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("xlsFileNameLabel.Font")));
			this.xlsFileNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("xlsFileNameLabel.Image")));
			this.xlsFileNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("xlsFileNameLabel.ImageAlign")));
			this.xlsFileNameLabel.ImageIndex = ((int)(resources.GetObject("xlsFileNameLabel.ImageIndex")));
			this.xlsFileNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("xlsFileNameLabel.ImeMode")));
			this.xlsFileNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("xlsFileNameLabel.Location")));
			this.xlsFileNameLabel.Name = "xlsFileNameLabel";
			this.xlsFileNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("xlsFileNameLabel.RightToLeft")));
			this.xlsFileNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("xlsFileNameLabel.Size")));
			this.xlsFileNameLabel.TabIndex = ((int)(resources.GetObject("xlsFileNameLabel.TabIndex")));
			this.xlsFileNameLabel.Text = resources.GetString("xlsFileNameLabel.Text");
			this.xlsFileNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("xlsFileNameLabel.TextAlign")));
			this.xlsFileNameLabel.Visible = ((bool)(resources.GetObject("xlsFileNameLabel.Visible")));
			// 
			// xlsFileNameTextBox
			// 
			this.xlsFileNameTextBox.AccessibleDescription = resources.GetString("xlsFileNameTextBox.AccessibleDescription");
			this.xlsFileNameTextBox.AccessibleName = resources.GetString("xlsFileNameTextBox.AccessibleName");
			this.xlsFileNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("xlsFileNameTextBox.Anchor")));
			this.xlsFileNameTextBox.AutoSize = ((bool)(resources.GetObject("xlsFileNameTextBox.AutoSize")));
			this.xlsFileNameTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xlsFileNameTextBox.BackgroundImage")));
			this.xlsFileNameTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("xlsFileNameTextBox.Dock")));
			this.xlsFileNameTextBox.Enabled = ((bool)(resources.GetObject("xlsFileNameTextBox.Enabled")));
			this.xlsFileNameTextBox.Font = ((System.Drawing.Font)(resources.GetObject("xlsFileNameTextBox.Font")));
			this.xlsFileNameTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("xlsFileNameTextBox.ImeMode")));
			this.xlsFileNameTextBox.Location = ((System.Drawing.Point)(resources.GetObject("xlsFileNameTextBox.Location")));
			this.xlsFileNameTextBox.MaxLength = ((int)(resources.GetObject("xlsFileNameTextBox.MaxLength")));
			this.xlsFileNameTextBox.Multiline = ((bool)(resources.GetObject("xlsFileNameTextBox.Multiline")));
			this.xlsFileNameTextBox.Name = "xlsFileNameTextBox";
			this.xlsFileNameTextBox.PasswordChar = ((char)(resources.GetObject("xlsFileNameTextBox.PasswordChar")));
			this.xlsFileNameTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("xlsFileNameTextBox.RightToLeft")));
			this.xlsFileNameTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("xlsFileNameTextBox.ScrollBars")));
			this.xlsFileNameTextBox.Size = ((System.Drawing.Size)(resources.GetObject("xlsFileNameTextBox.Size")));
			this.xlsFileNameTextBox.TabIndex = ((int)(resources.GetObject("xlsFileNameTextBox.TabIndex")));
			this.xlsFileNameTextBox.Text = resources.GetString("xlsFileNameTextBox.Text");
			this.xlsFileNameTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("xlsFileNameTextBox.TextAlign")));
			this.xlsFileNameTextBox.Visible = ((bool)(resources.GetObject("xlsFileNameTextBox.Visible")));
			this.xlsFileNameTextBox.WordWrap = ((bool)(resources.GetObject("xlsFileNameTextBox.WordWrap")));
			this.xlsFileNameTextBox.TextChanged += new System.EventHandler(this.xlsFileNameTextBox_TextChanged);
			// 
			// xlsFileRefBtn
			// 
			this.xlsFileRefBtn.AccessibleDescription = resources.GetString("xlsFileRefBtn.AccessibleDescription");
			this.xlsFileRefBtn.AccessibleName = resources.GetString("xlsFileRefBtn.AccessibleName");
			this.xlsFileRefBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("xlsFileRefBtn.Anchor")));
			this.xlsFileRefBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xlsFileRefBtn.BackgroundImage")));
			this.xlsFileRefBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("xlsFileRefBtn.Dock")));
			this.xlsFileRefBtn.Enabled = ((bool)(resources.GetObject("xlsFileRefBtn.Enabled")));
			this.xlsFileRefBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("xlsFileRefBtn.FlatStyle")));
			this.xlsFileRefBtn.Font = ((System.Drawing.Font)(resources.GetObject("xlsFileRefBtn.Font")));
			this.xlsFileRefBtn.Image = ((System.Drawing.Image)(resources.GetObject("xlsFileRefBtn.Image")));
			this.xlsFileRefBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("xlsFileRefBtn.ImageAlign")));
			this.xlsFileRefBtn.ImageIndex = ((int)(resources.GetObject("xlsFileRefBtn.ImageIndex")));
			this.xlsFileRefBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("xlsFileRefBtn.ImeMode")));
			this.xlsFileRefBtn.Location = ((System.Drawing.Point)(resources.GetObject("xlsFileRefBtn.Location")));
			this.xlsFileRefBtn.Name = "xlsFileRefBtn";
			this.xlsFileRefBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("xlsFileRefBtn.RightToLeft")));
			this.xlsFileRefBtn.Size = ((System.Drawing.Size)(resources.GetObject("xlsFileRefBtn.Size")));
			this.xlsFileRefBtn.TabIndex = ((int)(resources.GetObject("xlsFileRefBtn.TabIndex")));
			this.xlsFileRefBtn.Text = resources.GetString("xlsFileRefBtn.Text");
			this.xlsFileRefBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("xlsFileRefBtn.TextAlign")));
			this.xlsFileRefBtn.Visible = ((bool)(resources.GetObject("xlsFileRefBtn.Visible")));
			this.xlsFileRefBtn.Click += new System.EventHandler(this.xlsFileRefBtn_Click);
			// 
			// SelectxlsFileDlg
			// 
			this.SelectxlsFileDlg.DefaultExt = "xls";
			this.SelectxlsFileDlg.Filter = resources.GetString("SelectxlsFileDlg.Filter");
			this.SelectxlsFileDlg.ShowReadOnly = true;
			this.SelectxlsFileDlg.Title = resources.GetString("SelectxlsFileDlg.Title");
			// 
			// SheetNameLabel
			// 
			this.SheetNameLabel.AccessibleDescription = resources.GetString("SheetNameLabel.AccessibleDescription");
			this.SheetNameLabel.AccessibleName = resources.GetString("SheetNameLabel.AccessibleName");
			this.SheetNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SheetNameLabel.Anchor")));
			this.SheetNameLabel.AutoSize = ((bool)(resources.GetObject("SheetNameLabel.AutoSize")));
			this.SheetNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SheetNameLabel.Dock")));
			this.SheetNameLabel.Enabled = ((bool)(resources.GetObject("SheetNameLabel.Enabled")));
			this.SheetNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("SheetNameLabel.Font")));
			this.SheetNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("SheetNameLabel.Image")));
			this.SheetNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SheetNameLabel.ImageAlign")));
			this.SheetNameLabel.ImageIndex = ((int)(resources.GetObject("SheetNameLabel.ImageIndex")));
			this.SheetNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SheetNameLabel.ImeMode")));
			this.SheetNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("SheetNameLabel.Location")));
			this.SheetNameLabel.Name = "SheetNameLabel";
			this.SheetNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SheetNameLabel.RightToLeft")));
			this.SheetNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("SheetNameLabel.Size")));
			this.SheetNameLabel.TabIndex = ((int)(resources.GetObject("SheetNameLabel.TabIndex")));
			this.SheetNameLabel.Text = resources.GetString("SheetNameLabel.Text");
			this.SheetNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SheetNameLabel.TextAlign")));
			this.SheetNameLabel.Visible = ((bool)(resources.GetObject("SheetNameLabel.Visible")));
			// 
			// SheetRefBtn
			// 
			this.SheetRefBtn.AccessibleDescription = resources.GetString("SheetRefBtn.AccessibleDescription");
			this.SheetRefBtn.AccessibleName = resources.GetString("SheetRefBtn.AccessibleName");
			this.SheetRefBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SheetRefBtn.Anchor")));
			this.SheetRefBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SheetRefBtn.BackgroundImage")));
			this.SheetRefBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SheetRefBtn.Dock")));
			this.SheetRefBtn.Enabled = ((bool)(resources.GetObject("SheetRefBtn.Enabled")));
			this.SheetRefBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("SheetRefBtn.FlatStyle")));
			this.SheetRefBtn.Font = ((System.Drawing.Font)(resources.GetObject("SheetRefBtn.Font")));
			this.SheetRefBtn.Image = ((System.Drawing.Image)(resources.GetObject("SheetRefBtn.Image")));
			this.SheetRefBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SheetRefBtn.ImageAlign")));
			this.SheetRefBtn.ImageIndex = ((int)(resources.GetObject("SheetRefBtn.ImageIndex")));
			this.SheetRefBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SheetRefBtn.ImeMode")));
			this.SheetRefBtn.Location = ((System.Drawing.Point)(resources.GetObject("SheetRefBtn.Location")));
			this.SheetRefBtn.Name = "SheetRefBtn";
			this.SheetRefBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SheetRefBtn.RightToLeft")));
			this.SheetRefBtn.Size = ((System.Drawing.Size)(resources.GetObject("SheetRefBtn.Size")));
			this.SheetRefBtn.TabIndex = ((int)(resources.GetObject("SheetRefBtn.TabIndex")));
			this.SheetRefBtn.Text = resources.GetString("SheetRefBtn.Text");
			this.SheetRefBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SheetRefBtn.TextAlign")));
			this.SheetRefBtn.Visible = ((bool)(resources.GetObject("SheetRefBtn.Visible")));
			this.SheetRefBtn.Click += new System.EventHandler(this.SheetRefBtn_Click);
			// 
			// SheetNameTextBox
			// 
			this.SheetNameTextBox.AccessibleDescription = resources.GetString("SheetNameTextBox.AccessibleDescription");
			this.SheetNameTextBox.AccessibleName = resources.GetString("SheetNameTextBox.AccessibleName");
			this.SheetNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SheetNameTextBox.Anchor")));
			this.SheetNameTextBox.AutoSize = ((bool)(resources.GetObject("SheetNameTextBox.AutoSize")));
			this.SheetNameTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SheetNameTextBox.BackgroundImage")));
			this.SheetNameTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SheetNameTextBox.Dock")));
			this.SheetNameTextBox.Enabled = ((bool)(resources.GetObject("SheetNameTextBox.Enabled")));
			this.SheetNameTextBox.Font = ((System.Drawing.Font)(resources.GetObject("SheetNameTextBox.Font")));
			this.SheetNameTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SheetNameTextBox.ImeMode")));
			this.SheetNameTextBox.Location = ((System.Drawing.Point)(resources.GetObject("SheetNameTextBox.Location")));
			this.SheetNameTextBox.MaxLength = ((int)(resources.GetObject("SheetNameTextBox.MaxLength")));
			this.SheetNameTextBox.Multiline = ((bool)(resources.GetObject("SheetNameTextBox.Multiline")));
			this.SheetNameTextBox.Name = "SheetNameTextBox";
			this.SheetNameTextBox.PasswordChar = ((char)(resources.GetObject("SheetNameTextBox.PasswordChar")));
			this.SheetNameTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SheetNameTextBox.RightToLeft")));
			this.SheetNameTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("SheetNameTextBox.ScrollBars")));
			this.SheetNameTextBox.Size = ((System.Drawing.Size)(resources.GetObject("SheetNameTextBox.Size")));
			this.SheetNameTextBox.TabIndex = ((int)(resources.GetObject("SheetNameTextBox.TabIndex")));
			this.SheetNameTextBox.Text = resources.GetString("SheetNameTextBox.Text");
			this.SheetNameTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("SheetNameTextBox.TextAlign")));
			this.SheetNameTextBox.Visible = ((bool)(resources.GetObject("SheetNameTextBox.Visible")));
			this.SheetNameTextBox.WordWrap = ((bool)(resources.GetObject("SheetNameTextBox.WordWrap")));
			// 
			// CellRangeTextBox
			// 
			this.CellRangeTextBox.AccessibleDescription = resources.GetString("CellRangeTextBox.AccessibleDescription");
			this.CellRangeTextBox.AccessibleName = resources.GetString("CellRangeTextBox.AccessibleName");
			this.CellRangeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellRangeTextBox.Anchor")));
			this.CellRangeTextBox.AutoSize = ((bool)(resources.GetObject("CellRangeTextBox.AutoSize")));
			this.CellRangeTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CellRangeTextBox.BackgroundImage")));
			this.CellRangeTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellRangeTextBox.Dock")));
			this.CellRangeTextBox.Enabled = ((bool)(resources.GetObject("CellRangeTextBox.Enabled")));
			this.CellRangeTextBox.Font = ((System.Drawing.Font)(resources.GetObject("CellRangeTextBox.Font")));
			this.CellRangeTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellRangeTextBox.ImeMode")));
			this.CellRangeTextBox.Location = ((System.Drawing.Point)(resources.GetObject("CellRangeTextBox.Location")));
			this.CellRangeTextBox.MaxLength = ((int)(resources.GetObject("CellRangeTextBox.MaxLength")));
			this.CellRangeTextBox.Multiline = ((bool)(resources.GetObject("CellRangeTextBox.Multiline")));
			this.CellRangeTextBox.Name = "CellRangeTextBox";
			this.CellRangeTextBox.PasswordChar = ((char)(resources.GetObject("CellRangeTextBox.PasswordChar")));
			this.CellRangeTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellRangeTextBox.RightToLeft")));
			this.CellRangeTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("CellRangeTextBox.ScrollBars")));
			this.CellRangeTextBox.Size = ((System.Drawing.Size)(resources.GetObject("CellRangeTextBox.Size")));
			this.CellRangeTextBox.TabIndex = ((int)(resources.GetObject("CellRangeTextBox.TabIndex")));
			this.CellRangeTextBox.Text = resources.GetString("CellRangeTextBox.Text");
			this.CellRangeTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("CellRangeTextBox.TextAlign")));
			this.CellRangeTextBox.Visible = ((bool)(resources.GetObject("CellRangeTextBox.Visible")));
			this.CellRangeTextBox.WordWrap = ((bool)(resources.GetObject("CellRangeTextBox.WordWrap")));
			// 
			// button_OK
			// 
			this.button_OK.AccessibleDescription = resources.GetString("button_OK.AccessibleDescription");
			this.button_OK.AccessibleName = resources.GetString("button_OK.AccessibleName");
			this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_OK.Anchor")));
			this.button_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_OK.BackgroundImage")));
			this.button_OK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_OK.Dock")));
			this.button_OK.Enabled = ((bool)(resources.GetObject("button_OK.Enabled")));
			this.button_OK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_OK.FlatStyle")));
			this.button_OK.Font = ((System.Drawing.Font)(resources.GetObject("button_OK.Font")));
			this.button_OK.Image = ((System.Drawing.Image)(resources.GetObject("button_OK.Image")));
			this.button_OK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_OK.ImageAlign")));
			this.button_OK.ImageIndex = ((int)(resources.GetObject("button_OK.ImageIndex")));
			this.button_OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_OK.ImeMode")));
			this.button_OK.Location = ((System.Drawing.Point)(resources.GetObject("button_OK.Location")));
			this.button_OK.Name = "button_OK";
			this.button_OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_OK.RightToLeft")));
			this.button_OK.Size = ((System.Drawing.Size)(resources.GetObject("button_OK.Size")));
			this.button_OK.TabIndex = ((int)(resources.GetObject("button_OK.TabIndex")));
			this.button_OK.Text = resources.GetString("button_OK.Text");
			this.button_OK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_OK.TextAlign")));
			this.button_OK.Visible = ((bool)(resources.GetObject("button_OK.Visible")));
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.AccessibleDescription = resources.GetString("button_Cancel.AccessibleDescription");
			this.button_Cancel.AccessibleName = resources.GetString("button_Cancel.AccessibleName");
			this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_Cancel.Anchor")));
			this.button_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.BackgroundImage")));
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_Cancel.Dock")));
			this.button_Cancel.Enabled = ((bool)(resources.GetObject("button_Cancel.Enabled")));
			this.button_Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_Cancel.FlatStyle")));
			this.button_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("button_Cancel.Font")));
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_Cancel.ImageAlign")));
			this.button_Cancel.ImageIndex = ((int)(resources.GetObject("button_Cancel.ImageIndex")));
			this.button_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_Cancel.ImeMode")));
			this.button_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("button_Cancel.Location")));
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_Cancel.RightToLeft")));
			this.button_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("button_Cancel.Size")));
			this.button_Cancel.TabIndex = ((int)(resources.GetObject("button_Cancel.TabIndex")));
			this.button_Cancel.Text = resources.GetString("button_Cancel.Text");
			this.button_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_Cancel.TextAlign")));
			this.button_Cancel.Visible = ((bool)(resources.GetObject("button_Cancel.Visible")));
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// ReplaceStringAttentionLabel1
			// 
			this.ReplaceStringAttentionLabel1.AccessibleDescription = resources.GetString("ReplaceStringAttentionLabel1.AccessibleDescription");
			this.ReplaceStringAttentionLabel1.AccessibleName = resources.GetString("ReplaceStringAttentionLabel1.AccessibleName");
			this.ReplaceStringAttentionLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ReplaceStringAttentionLabel1.Anchor")));
			this.ReplaceStringAttentionLabel1.AutoSize = ((bool)(resources.GetObject("ReplaceStringAttentionLabel1.AutoSize")));
			this.ReplaceStringAttentionLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ReplaceStringAttentionLabel1.Dock")));
			this.ReplaceStringAttentionLabel1.Enabled = ((bool)(resources.GetObject("ReplaceStringAttentionLabel1.Enabled")));
			this.ReplaceStringAttentionLabel1.Font = ((System.Drawing.Font)(resources.GetObject("ReplaceStringAttentionLabel1.Font")));
			this.ReplaceStringAttentionLabel1.Image = ((System.Drawing.Image)(resources.GetObject("ReplaceStringAttentionLabel1.Image")));
			this.ReplaceStringAttentionLabel1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ReplaceStringAttentionLabel1.ImageAlign")));
			this.ReplaceStringAttentionLabel1.ImageIndex = ((int)(resources.GetObject("ReplaceStringAttentionLabel1.ImageIndex")));
			this.ReplaceStringAttentionLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ReplaceStringAttentionLabel1.ImeMode")));
			this.ReplaceStringAttentionLabel1.Location = ((System.Drawing.Point)(resources.GetObject("ReplaceStringAttentionLabel1.Location")));
			this.ReplaceStringAttentionLabel1.Name = "ReplaceStringAttentionLabel1";
			this.ReplaceStringAttentionLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ReplaceStringAttentionLabel1.RightToLeft")));
			this.ReplaceStringAttentionLabel1.Size = ((System.Drawing.Size)(resources.GetObject("ReplaceStringAttentionLabel1.Size")));
			this.ReplaceStringAttentionLabel1.TabIndex = ((int)(resources.GetObject("ReplaceStringAttentionLabel1.TabIndex")));
			this.ReplaceStringAttentionLabel1.Text = resources.GetString("ReplaceStringAttentionLabel1.Text");
			this.ReplaceStringAttentionLabel1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ReplaceStringAttentionLabel1.TextAlign")));
			this.ReplaceStringAttentionLabel1.Visible = ((bool)(resources.GetObject("ReplaceStringAttentionLabel1.Visible")));
			// 
			// ReplaceStringAttentionLabel2
			// 
			this.ReplaceStringAttentionLabel2.AccessibleDescription = resources.GetString("ReplaceStringAttentionLabel2.AccessibleDescription");
			this.ReplaceStringAttentionLabel2.AccessibleName = resources.GetString("ReplaceStringAttentionLabel2.AccessibleName");
			this.ReplaceStringAttentionLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ReplaceStringAttentionLabel2.Anchor")));
			this.ReplaceStringAttentionLabel2.AutoSize = ((bool)(resources.GetObject("ReplaceStringAttentionLabel2.AutoSize")));
			this.ReplaceStringAttentionLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ReplaceStringAttentionLabel2.Dock")));
			this.ReplaceStringAttentionLabel2.Enabled = ((bool)(resources.GetObject("ReplaceStringAttentionLabel2.Enabled")));
			this.ReplaceStringAttentionLabel2.Font = ((System.Drawing.Font)(resources.GetObject("ReplaceStringAttentionLabel2.Font")));
			this.ReplaceStringAttentionLabel2.Image = ((System.Drawing.Image)(resources.GetObject("ReplaceStringAttentionLabel2.Image")));
			this.ReplaceStringAttentionLabel2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ReplaceStringAttentionLabel2.ImageAlign")));
			this.ReplaceStringAttentionLabel2.ImageIndex = ((int)(resources.GetObject("ReplaceStringAttentionLabel2.ImageIndex")));
			this.ReplaceStringAttentionLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ReplaceStringAttentionLabel2.ImeMode")));
			this.ReplaceStringAttentionLabel2.Location = ((System.Drawing.Point)(resources.GetObject("ReplaceStringAttentionLabel2.Location")));
			this.ReplaceStringAttentionLabel2.Name = "ReplaceStringAttentionLabel2";
			this.ReplaceStringAttentionLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ReplaceStringAttentionLabel2.RightToLeft")));
			this.ReplaceStringAttentionLabel2.Size = ((System.Drawing.Size)(resources.GetObject("ReplaceStringAttentionLabel2.Size")));
			this.ReplaceStringAttentionLabel2.TabIndex = ((int)(resources.GetObject("ReplaceStringAttentionLabel2.TabIndex")));
			this.ReplaceStringAttentionLabel2.Text = resources.GetString("ReplaceStringAttentionLabel2.Text");
			this.ReplaceStringAttentionLabel2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ReplaceStringAttentionLabel2.TextAlign")));
			this.ReplaceStringAttentionLabel2.Visible = ((bool)(resources.GetObject("ReplaceStringAttentionLabel2.Visible")));
			// 
			// Selectxlscell
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.ReplaceStringAttentionLabel1);
			this.Controls.Add(this.ReplaceStringAttentionLabel2);
			this.Controls.Add(this.xlsFileRefBtn);
			this.Controls.Add(this.xlsFileNameTextBox);
			this.Controls.Add(this.SheetNameTextBox);
			this.Controls.Add(this.CellRangeTextBox);
			this.Controls.Add(this.xlsFileNameLabel);
			this.Controls.Add(this.SheetNameLabel);
			this.Controls.Add(this.SheetRefBtn);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_Cancel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "Selectxlscell";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	
		/// <summary>
		/// 文字情報の初期化を行います。
		/// </summary>
		public void InitializeString()
		{
			this.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Control.ReplaceStringSetupTitle");
			this.xlsFileNameLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.xlsFileName");
			this.SheetNameLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Sheet");
			this.ReplaceStringAttentionLabel1.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ReplaceStringSetupAttention1");
			this.ReplaceStringAttentionLabel2.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ReplaceStringSetupAttention2");
			this.xlsFileRefBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.xlsRefButton");
			// Both browse buttons use the same caption key.
			this.SheetRefBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.xlsRefButton");
			// This replaces the designer's filter with the localized one.
			this.SelectxlsFileDlg.Filter = RemoteStringManager.GetString("VeldaLor.Dialog.xlsFileFilter");
			this.button_OK.Text = RemoteStringManager.GetString("VeldaLor.Dialog.OK");
			this.button_Cancel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Cancel");
		}

		/// <summary>
		/// コントロール等の初期化を行います。
		/// </summary>
		public void InitializeControls()
		{
			// This sets the starting enabled state from the file name text loaded by the designer.
			this.SetDialogStateByFileName();
		}

		/// <summary>
		/// データバインドを行います。
		/// </summary>
		public void InitializeDataBindings()
		{
			// no binding
		}

		/// <summary>
		/// 「OK」クリック時の処理を行います。
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			// チェック
			if( this.CheckExcelFileName( this.xlsFileNameTextBox.Text, false ) ) {
				// button_OK has no DialogResult in the designer, so it is set here; when the check
				// fails the dialog stays open and the check has already shown its message.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// 「キャンセル」クリック時の処理を行います。
		/// </summary>
		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			// The Cancel button already has DialogResult.Cancel set in the designer.
			this.Close();
		}

		/// <summary>
		/// Excelファイル選択ボタンの押下時の処理を行います。
		/// </summary>
		private void xlsFileRefBtn_Click(object sender, System.EventArgs e)
		{
			// Excelファイル選択ダイアログの表示
			this.SelectxlsFileDlg.ShowDialog(this);

			// テキストボックスにパスをセット
			this.xlsFileNameTextBox.Text = this.SelectxlsFileDlg.FileName;
		}

		/// <summary>
		/// テキストの変更発生時の処理を行います。
		/// </summary>
		private void xlsFileNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// This also runs when the file button or the FileName setter writes the box, not only
			// when the user types.
			this.SetDialogStateByFileName();
		}

		/// <summary>
		/// 対象Excelファイル名のテキストから状態を設定します。
		/// </summary>
		private void SetDialogStateByFileName()
		{
			// Excelファイル名の有無による状態
			bool state = false;

			// テキスト長判定
			if( this.xlsFileNameTextBox.Text.Length != 0 ) {
				// テキストは入力済み
				state = true;
			}

			// テキストボックス間は関連を持っているので統一する
			this.SheetNameLabel.Enabled = state;
			// The sheet and range controls stay disabled while the file name is empty.
			this.SheetNameTextBox.Enabled = state;
			// Any non-empty text enables them, even an invalid path; validity is checked only when
			// the sheet button or OK is pressed.
			this.SheetRefBtn.Enabled = state;
			this.CellRangeTextBox.Enabled = state;
		}

		/// <summary>
		/// Excelファイル名の妥当性をチェックします。
		/// </summary>
		/// <param name="strExcelFileName">入力値</param>
		/// <returns>true: OK, false: NG</returns>
		private bool CheckExcelFileName( string strExcelFileName ){
			// Only the sheet button uses this overload. OK passes false, so it accepts a name with
			// a valid extension even when no such file exists.
			return this.CheckExcelFileName( strExcelFileName, true );
		}

		/// <summary>
		/// Excelファイル名の妥当性をチェックします。
		/// </summary>
		/// <param name="strExcelFileName">入力値</param>
		/// <param name="isExistingChek">ファイルチェックの有無, true:ファイルチェックあり</param>
		/// <returns>true: OK, false: NG</returns>
		private bool CheckExcelFileName( string strExcelFileName, bool isExistingChek ){

			// Every check runs, and at most one message box is shown before false is returned.
			bool bret = true;

			// ファイルの存在チェック
			if( isExistingChek ) {
				// File.Exists returns false rather than throwing for a missing file or an invalid
				// path.
				if( !File.Exists( strExcelFileName ) ) {
					bret = false;
				}
			}

			// 拡張子チェック
			// Excelファイル名の拡張子が「.xls」「.xlsx」「.xlsm」以外の場合はエラー
			String ext = StrConverterUtils.ToLowerCase( MySubStringUtils.MySubString( strExcelFileName, Selectxlscell.EXTENTION_COMMA, -1 ) );
			// This is the part after the last backslash, or the whole string when there is none. A
			// name that is only an extension, such as C:\dir\.xls, is rejected.
			String str = StrConverterUtils.ToLowerCase( strExcelFileName.Substring( strExcelFileName.LastIndexOf( "\\" ) + 1 ) );
			// The extension constants are lowercase because both strings are lowered first, so
			// .XLS and .xls both pass.
			if( ext != Selectxlscell.EXTENTION_XLS && ext != Selectxlscell.EXTENTION_XLSX && ext != Selectxlscell.EXTENTION_XLSM ){
				// The else-if below runs only when the extension itself is acceptable.
				bret = false;
			}
			else if( str == Selectxlscell.EXTENTION_COMMA + Selectxlscell.EXTENTION_XLS  || 
				     str == Selectxlscell.EXTENTION_COMMA + Selectxlscell.EXTENTION_XLSX || 
					 str == Selectxlscell.EXTENTION_COMMA + Selectxlscell.EXTENTION_XLSM){
				// Both checks share one flag and one message, so the user is not told which rule
				// failed.
				bret = false;
			}

			// ファイル操作に失敗した場合のエラー画面表示
			if( bret == false ) {

				// エラー
				MessageBox.Show(
					RemoteStringManager.GetString( "VeldaLor.CannotExcelFile" ),
					RemoteStringManager.GetString( "VeldaLor.Dialog.ErrTitleError" ),
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation );

			}

			// Callers show no further message on false; the single message box above is the only
			// feedback.
			return bret;

		}

		/// <summary>
		/// Sheetボタンクリック時
		/// </summary>
		private void SheetRefBtn_Click(object sender, System.EventArgs e)
		{
			// Excelファイル名チェック
			string strExcelFileName = this.xlsFileNameTextBox.Text;
			// This overload also demands that the file exist, so Excel is never started for a path
			// that is not on disk; on failure the form stays as it is.
			if( this.CheckExcelFileName( strExcelFileName ) ) {

				// 画面
				this.Enabled = false;
				// The form is TopMost, so it is disabled and minimized while Excel is in use;
				// otherwise it would cover the workbook the user must click in.
				this.WindowState = FormWindowState.Minimized;

				// 初期化
				ApplicationClass excelApp = null;
				// The variables are declared outside the try so the finally can release whatever
				// was created before a failure; any step not reached leaves its variable null.
				Workbooks workbooks       = null;
				Workbook workbook         = null;
				Range refRange            = null;
				object selectedRange      = null;

				// 取得
				try {

					// Excel操作
					excelApp = new ApplicationClass();
					// Excel must be visible for the user to pick cells through the InputBox.
					excelApp.Visible = true;
					// The Workbooks collection is held in its own variable instead of being
					// chained, so the finally can release it separately.
					workbooks = excelApp.Workbooks; 
					// Only the path is given; every other optional COM argument is Type.Missing,
					// so Excel uses its defaults, and a file Excel cannot open throws into the
					// catch below.
					workbook = workbooks.Open(
						strExcelFileName, 
						Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, 
						Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, 
						Type.Missing, Type.Missing );
					// Type 8 asks Excel for a cell reference, so a pick returns a Range, while
					// Cancel returns a non-Range value; the "is Range" check below tells the two
					// apart.
					selectedRange = excelApp.InputBox(
						RemoteStringManager.GetString( "VeldaLor.ProxyWithSelectRegionDialog.IndicateCellPrompt" ),
						RemoteStringManager.GetString( "VeldaLor.ProxyWithSelectRegionDialog.IndicateCellTitle" ),
						Type.Missing,
						Type.Missing,
						Type.Missing,
						Type.Missing,
						Type.Missing,
						8 ); 

					// 型チェックし、正しい場合はレンジ情報を取得
					if( selectedRange is Range ) { 

						// レンジオブジェクトを取得
						refRange = (Range) selectedRange; 

						// レンジアドレスの文字列を取得
						string rangeStr = refRange.get_Address( true, true, XlReferenceStyle.xlA1, true, false ); 

						// レンジアドレスの妥当性をチェック
						if( this.ValidateRangeString( rangeStr ) ) { 

							// ブック名部分「[...]」を取り除く
							string workStr = rangeStr;
							// The external address carries the book name, e.g. '[Book1.xlsx]Sheet
							// 1'!$A$1, and removing the bracketed part leaves 'Sheet 1'!$A$1.
							int termIndex1 = rangeStr.IndexOf("[");
							// If either bracket is missing, workStr stays as the full address.
							int termIndex2 = rangeStr.IndexOf("]");
							if (termIndex1 != -1 && termIndex2 != -1) {
								// The length covers both brackets: in '[Book1.xlsx]Sheet 1'!$A$1
								// the "[" is at 1 and "]" at 12, so Remove(1, 12) leaves 'Sheet
								// 1'!$A$1.
								workStr = rangeStr.Remove(termIndex1, termIndex2 - termIndex1 +1);
							}


							int index = workStr.LastIndexOf( "!" );
							// When the first character and the one just before the last "!" are
							// both quotes, the sheet name was quoted. The later quote is removed
							// first so that index still points at it, e.g. 'Sheet 1'!$A$1 becomes
							// Sheet 1!$A$1.
							if( workStr.Substring( 0, 1 ) == "'" && workStr.Substring( index - 1, 1 ) == "'" ) { 
								
								// シート名がクォートで囲まれた場合
								workStr = workStr.Remove( index - 1, 1 ).Remove( 0, 1 );
							} 

							// 文字列を置換します
							workStr = workStr.Replace("''", "'");
							// The setter splits this at the last "!", putting Sheet 1 in the sheet
							// box and $A$1 in the range box.
							this.SheetAndCell = workStr; 
						} 
					} 
					else { 
						// レンジオブジェクトの取得に失敗した場合は、nullにしておく。 
						// nullなら、後のfinally処理で開放するオブジェクトがないので処理が終了する。 
						selectedRange = null; 
					} 

				} catch( Exception ) { 

					// Excelアプリケーション終了
					if( excelApp != null ) {
						// Excel is hidden and the form restored before the message box appears, so
						// the error is not shown behind Excel or a minimized form.
						excelApp.Visible = false;
					}
					// The form is restored here so the message box below is visible; the lines
					// after the finally set the same state again.
					this.WindowState = FormWindowState.Normal;
					this.Enabled = true;

					// エラー
					MessageBox.Show(
						RemoteStringManager.GetString( "VeldaLor.CannotExcelFile" ),
						RemoteStringManager.GetString( "VeldaLor.Dialog.ErrTitleError" ),
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation );

				} finally { 
					
					// XLオブジェクトの解放 
					// Only COM objects are released: the objects of a managed Excel stand-in are not.
					if( selectedRange is Range && selectedRange != null ) { 
						if( Marshal.IsComObject( selectedRange ) ) Marshal.ReleaseComObject( selectedRange ); 
						selectedRange = null; 
					} 
					// refRange is set only when the user actually picked cells, so it is null
					// after a cancelled InputBox or an earlier failure.
					if (refRange != null) { 
						if( Marshal.IsComObject( refRange ) ) Marshal.ReleaseComObject(refRange); 
						refRange = null; 
					} 
					// The workbook is closed before Excel quits, so Quit has no open book left to
					// ask about.
					if( workbook != null ) { 
						try { 
							// Close(false) drops any changes without a save prompt. The finally
							// still releases the workbook if Close throws.
							workbook.Close(false, Type.Missing, Type.Missing); 
						} finally { 
							if( Marshal.IsComObject( workbook ) ) Marshal.ReleaseComObject( workbook ); 
							workbook = null; 
						} 
					} 
					// The collection is released after the workbook obtained from it, keeping the
					// inner-to-outer order.
					if( workbooks != null ) { 
						if( Marshal.IsComObject( workbooks ) ) Marshal.ReleaseComObject( workbooks ); 
						workbooks = null; 
					} 
					if( excelApp != null ) { 
						try { 
							// Objects are released from the innermost outward (range, workbook,
							// collection, application), and the application is released even if
							// Quit throws.
							excelApp.Quit(); 
						} finally { 
							if( Marshal.IsComObject( excelApp ) ) Marshal.ReleaseComObject( excelApp ); 
							excelApp = null; 
						} 
					} 

				} // try-catch

				// 画面
				this.WindowState = FormWindowState.Normal;
				// Reached on success, on user cancel and after a handled error; on cancel or a
				// failed address check the sheet and range boxes keep their old text.
				this.Enabled = true;

			} // if( Excelファイル名チェック )

		}

		/// <summary>
		/// 入力値のエリアの妥当性をチェックします。
		/// 入力値が正規表現にマッチしませんと返却します。
		/// </summary>
		/// <param name="range">入力値</param>
		/// <returns>true: OK, false: NG</returns>
		private bool ValidateRangeString( string range ) {
			// エリアの妥当性のチェックします。
			return Regex.IsMatch( range, @"[^:\\\/\?\*\[\]]{1,31}![$0-9a-z]+" );
		}

		/// <summary>
		/// Excelファイル名
		/// </summary>
		public string FileName
		{
			set
			{
				// Setting this raises TextChanged, which updates the enabled state of the sheet
				// controls.
				xlsFileNameTextBox.Text = value;
			}
			get
			{
				// The raw text is returned; it has been validated only if the dialog was closed
				// with OK.
				return xlsFileNameTextBox.Text;
			}
		}

		/// <summary>
		/// シート名及びセル
		/// sheet1!A1
		/// A1
		/// </summary>
		public string SheetAndCell
		{
			set
			{
				string wStr = value;
				// The split is at the last "!", so any "!" before it stays in the sheet name.
				int index = wStr.LastIndexOf('!');
				// A value with no "!" leaves both boxes unchanged without any message.
				if (index == -1) return;	// シート名は必須

				try
				{
					// シート!セル
					this.SheetNameTextBox.Text = wStr.Substring( 0, index );
					// When "!" is the last character the cell part is empty, e.g. "Sheet1!" puts
					// Sheet1 in the sheet box and clears the range box; "!A1" clears the sheet box
					// instead.
					this.CellRangeTextBox.Text = wStr.Substring( index + 1 );
				}
				catch ( ArgumentOutOfRangeException ex )
				{
					MessageBox.Show(ex.ToString());
				}
			}
			// The getter rebuilds the same unquoted "sheet!cell" form the sheet button stores,
			// e.g. Sheet 1 and $A$1 give Sheet 1!$A$1, which the setter splits back the same way
			// when the cell part contains no "!".
			get
			{
				// This always contains "!", so empty boxes give "!".
				return this.SheetNameTextBox.Text + "!" + this.CellRangeTextBox.Text;
			}
		}

	} // class
} // namespace
