/*
 * Shows a modal choice among the groups being combined and hands back the SymbolID of the chosen
 * one. AddGroup fills the list box and a list of IDs side by side, so both hold a group at the
 * same index. SelectedSymbolID reads the ID at the list box's selected index. OK, Enter or a
 * double-click close the dialog with OK only while an item is selected.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using APSTEnv;
using ObsaTia.Class;

namespace DradeVia.Symbol
{
	/// <summary>
	/// Asks which of the groups being combined gives its name and settings to the combined group.
	/// The groups are listed in the order they are added; the first is selected.
	/// </summary>
	public class GroupCombineDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.ListBox lbGroup;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Holds the SymbolIDs in the same order as lbGroup's items, so index i of one matches
		/// index i of the other.
		/// </summary>
		private ArrayList m_alSymbolID = new ArrayList();

		public GroupCombineDialog()
		{
			InitializeComponent();
			InitializeString();
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.lbGroup = new System.Windows.Forms.ListBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblMessage.Location = new System.Drawing.Point(8, 8);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(264, 32);
			this.lbGroup.Location = new System.Drawing.Point(8, 44);
			this.lbGroup.Name = "lbGroup";
			this.lbGroup.Size = new System.Drawing.Size(264, 108);
			this.lbGroup.TabIndex = 0;
			this.lbGroup.DoubleClick += new System.EventHandler(this.btnOK_Click);
			this.btnOK.Location = new System.Drawing.Point(116, 160);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(197, 160);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 192);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lbGroup);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GroupCombineDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		private void InitializeString()
		{
			this.Text = StringManager.GetString(SMK.DradeVia_Symbol_GroupCombineDialog_Text);
			this.lblMessage.Text = StringManager.GetString(SMK.DradeVia_Symbol_GroupCombineDialog_lblMessage_Text);
			this.btnOK.Text = StringManager.GetString(SMK.btnOK_Text);
			this.btnCancel.Text = StringManager.GetString(SMK.btnCancel_Text);
		}

		/// <summary>
		/// Adds a group start row (its name and SymbolID) to the choice.
		/// </summary>
		public void AddGroup(string group_name, int symbol_id)
		{
			m_alSymbolID.Add(symbol_id);
			lbGroup.Items.Add(group_name);
			// Only the first group added gets selected; later additions leave the current choice
			// alone.
			if (lbGroup.SelectedIndex < 0)
			{
				lbGroup.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// SymbolID of the chosen group, -1 if none is chosen.
		/// </summary>
		public int SelectedSymbolID
		{
			get
			{
				if (lbGroup.SelectedIndex < 0)
				{
					return -1;
				}
				return (int)m_alSymbolID[lbGroup.SelectedIndex];
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (lbGroup.SelectedIndex < 0)
			{
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
