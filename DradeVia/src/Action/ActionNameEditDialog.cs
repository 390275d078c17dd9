/*
 * Renames one action directly in the project's ActionList table. Setting ActionID loads the row
 * and shows its current name, and the OK handler checks the text before writing it back.
 * DialogResult becomes OK only after every check passes. Cancel leaves the table untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using APSTEnv;
using ObsaTia.Class;
using ObsaTia.Data;

namespace DradeVia.Action
{
	/// <summary>
	/// Renames one action (ActionList row). The name is written on OK only, after the checks the
	/// action dialog (ActionParamDialog) makes: not empty, no prohibited character, a valid name,
	/// not the name of another action.
	/// </summary>
	public class ActionNameEditDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblName;
		private ObsaTia.Controls.ProhibitionTextBox txtName;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		private T_ActionList m_db = new T_ActionList();

		public ActionNameEditDialog()
		{
			InitializeComponent();
			InitializeString();
		}

		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new ObsaTia.Controls.ProhibitionTextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblName.Location = new System.Drawing.Point(8, 11);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(96, 16);
			this.txtName.Location = new System.Drawing.Point(108, 8);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(220, 20);
			this.txtName.TabIndex = 0;
			this.btnOK.Location = new System.Drawing.Point(172, 40);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(253, 40);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(336, 72);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ActionNameEditDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		private void InitializeString()
		{
			this.Text = StringManager.GetString(SMK.DradeVia_Action_ActionNameEditDialog_Text);
			this.lblName.Text = StringManager.GetString(SMK.DradeVia_Action_ActionNameEditDialog_lblName_Text);
			this.btnOK.Text = StringManager.GetString(SMK.btnOK_Text);
			this.btnCancel.Text = StringManager.GetString(SMK.btnCancel_Text);
			this.txtName.AddRange(StringOperator.ProhibitionChar);
		}

		/// <summary>
		/// The action to rename; shows its current name.
		/// </summary>
		public int ActionID
		{
			get { return m_db.ActionID; }
			set
			{
				m_db.SetRow(value);
				// The limit is taken from the table column, so a typed name can never be longer
				// than the column can store.
				this.txtName.MaxLength = TableManager.NPJTables.ActionList.Columns[(int)T_ActionList.ActionListNames.ActionName].MaxLength;
				this.txtName.Text = (m_db.Row != null) ? m_db.ActionName : "";
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// With no row loaded, OK returns without closing or showing any message, so only
			// Cancel dismisses the dialog.
			if (m_db.Row == null)
			{
				return;
			}
			string name = txtName.Text;
			if (name == "")
			{
				MessageManager.WarningMessage(MMK.ACTION_EDIT, MMK.NOT_INPUT, lblName.Text);
				return;
			}
			if (txtName.IsCorrect() == false || UnManageDLLCaller.NameCheck(name) == false)
			{
				MessageManager.WarningMessage(MMK.ACTION_EDIT, MMK.TEXTVALUE_ERROR, lblName.Text);
				return;
			}
			// Single quotes are doubled so that the name forms a valid filter expression, and the
			// action's own ID is excluded so that keeping the name passes the check. For example,
			// renaming action 5 to it's gives the filter ActionName = 'it''s' AND ActionID <> 5.
			string findOpe = ActionListColumn.ActionName.ToString() + " = '" + name.Replace("'", "''") + "'"
				+ " AND " + ActionListColumn.ActionID.ToString() + " <> " + m_db.ActionID.ToString();
			if (TableManager.NPJTables.ActionList.Select(findOpe).Length > 0)
			{
				MessageManager.InformationMessage(MMK.ACTION_EDIT, MMK.DUPLICATION_ERROR, "", name);
				return;
			}
			// The project is marked changed only when the name really differs, so confirming the
			// same name leaves it unmodified.
			if (name != m_db.ActionName)
			{
				m_db.ActionName = name;
				APSTManager.IsChanged = true;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
