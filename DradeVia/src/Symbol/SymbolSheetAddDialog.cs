/*
 * Collects a machine and a name for a new symbol sheet of a node, and checks the name before
 * closing with OK. The caller sets NodeID and MachineID before showing the form, because OnLoad
 * passes them to the machine list and fills in the default sheet name. On OK the name is checked
 * in order: not empty, then prohibited characters and name rules, then not already used in the
 * SymbolSheet table. Only when all of these pass is the chosen machine copied back into MachineID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using APSTEnv;
using ObsaTia.Class;
using ObsaTia.Data;
using DradeVia.Symbol.Controls;

namespace DradeVia.Symbol
{
	/// <summary>
	/// Asks for the machine and the name of a new symbol sheet of a node. The name is offered as
	/// the next default sheet name; OK is accepted only for a name that the sheet page itself
	/// would accept (SymbolEditor): not empty, no prohibited character, a valid name, not the
	/// name of another sheet.
	/// </summary>
	public class SymbolSheetAddDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblMachineName;
		private DradeVia.Symbol.Controls.MachineDropDownList cbMachineName;
		private System.Windows.Forms.Label lblSheetName;
		private ObsaTia.Controls.ProhibitionTextBox ptxtSheetName;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ToolTip tt;
		/// <summary>
		/// Owns the tool tip, which Dispose releases through this container.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private int m_iNodeID = -1;
		private int m_iMachineID = -1;

		public SymbolSheetAddDialog()
		{
			InitializeComponent();
			InitializeString();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblMachineName = new System.Windows.Forms.Label();
			this.cbMachineName = new DradeVia.Symbol.Controls.MachineDropDownList();
			this.lblSheetName = new System.Windows.Forms.Label();
			this.ptxtSheetName = new ObsaTia.Controls.ProhibitionTextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			this.lblMachineName.Location = new System.Drawing.Point(8, 11);
			this.lblMachineName.Name = "lblMachineName";
			this.lblMachineName.Size = new System.Drawing.Size(96, 16);
			this.cbMachineName.Location = new System.Drawing.Point(108, 8);
			this.cbMachineName.Name = "cbMachineName";
			this.cbMachineName.Size = new System.Drawing.Size(220, 21);
			this.cbMachineName.TabIndex = 0;
			this.lblSheetName.Location = new System.Drawing.Point(8, 39);
			this.lblSheetName.Name = "lblSheetName";
			this.lblSheetName.Size = new System.Drawing.Size(96, 16);
			this.ptxtSheetName.Location = new System.Drawing.Point(108, 36);
			this.ptxtSheetName.Name = "ptxtSheetName";
			this.ptxtSheetName.Size = new System.Drawing.Size(220, 20);
			this.ptxtSheetName.TabIndex = 1;
			this.btnOK.Location = new System.Drawing.Point(172, 68);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(253, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(336, 100);
			this.Controls.Add(this.lblMachineName);
			this.Controls.Add(this.cbMachineName);
			this.Controls.Add(this.lblSheetName);
			this.Controls.Add(this.ptxtSheetName);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SymbolSheetAddDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		private void InitializeString()
		{
			this.Text = StringManager.GetString(SMK.DradeVia_Symbol_SymbolSheetAddDialog_Text);
			this.lblMachineName.Text = StringManager.GetString(SMK.MACHINE_NAME);
			this.lblSheetName.Text = StringManager.GetString(SMK.SHEETNAME);
			this.btnOK.Text = StringManager.GetString(SMK.btnOK_Text);
			this.btnCancel.Text = StringManager.GetString(SMK.btnCancel_Text);
			this.tt.SetToolTip(this.cbMachineName, StringManager.GetString(SMK.DradeVia_Symbol_SymbolSheetAddDialog_cbMachineName_ToolTip));
			this.tt.SetToolTip(this.ptxtSheetName, StringManager.GetString(SMK.DradeVia_Symbol_SymbolSheetAddDialog_ptxtSheetName_ToolTip));
			// Registers the prohibited characters that IsCorrect later tests the sheet name
			// against.
			this.ptxtSheetName.AddRange(StringOperator.ProhibitionChar);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// This runs at load rather than in the constructor, so NodeID and MachineID set after
			// construction still reach the list.
			this.cbMachineName.SetInitParameter(m_iNodeID, m_iMachineID);
			this.ptxtSheetName.Text = T_SymbolSheet.GetDefaultName();
		}

		/// <summary>
		/// The node the sheet is added to.
		/// </summary>
		public int NodeID
		{
			get { return m_iNodeID; }
			set { m_iNodeID = value; }
		}

		/// <summary>
		/// The machine preselected, then the one chosen (-1: the node's own device).
		/// </summary>
		public int MachineID
		{
			get { return m_iMachineID; }
			set { m_iMachineID = value; }
		}

		public string SymbolSheetName
		{
			get { return ptxtSheetName.Text; }
		}

		public bool ToolTipActive
		{
			get { return tt.Active; }
			set { tt.Active = value; }
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string name = this.ptxtSheetName.Text;
			if (name == "")
			{
				MessageManager.WarningMessage(MMK.INPUT_VALUE_CHECK, MMK.NOT_INPUT, StringManager.GetString(SMK.SHEETNAME));
				return;
			}
			if (!this.ptxtSheetName.IsCorrect() || !UnManageDLLCaller.NameCheck(name))
			{
				MessageManager.WarningMessage(MMK.INPUT_VALUE_CHECK, MMK.TEXTVALUE_ERROR, StringManager.GetString(SMK.SHEETNAME));
				return;
			}
			// Quotes in the name are doubled for the filter expression, so a'b is searched as
			// 'a''b'. The search covers every row of the table, not only this node's sheets.
			DataRow[] same = TableManager.NPJTables.SymbolSheet.Select(
				SymbolSheetColumn.SymbolSheetName.ToString() + " = '" + name.Replace("'", "''") + "'");
			if (same.Length > 0)
			{
				MessageManager.InformationMessage(MMK.INPUT_VALUE_CHECK, MMK.DUPLICATION_ERROR, StringManager.GetString(SMK.SHEETNAME), name);
				return;
			}
			// MachineID changes only here, so a cancelled dialog keeps the value the caller
			// preset.
			this.m_iMachineID = this.cbMachineName.MachineID;
			this.DialogResult = DialogResult.OK;
		}
	}
}
