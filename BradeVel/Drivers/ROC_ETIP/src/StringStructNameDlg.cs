/*
 * Asks for a structure name and, on OK, hands it with the string size from the constructor to
 * DriverStorage.AddCustomStringStruct. The name is first checked with
 * DriverStorage.IsValidEditName, and an invalid one is reported in a message box. The dialog
 * closes with OK only when the add succeeds, and only then is AddedName set.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// Asks for the name of a structure that holds a custom string as LEN and DATA members
	/// (DriverStorage.AddCustomStringStruct) and adds it; AddedName is the name added.
	/// </summary>
	public class StringStructNameDlg : System.Windows.Forms.Form
	{
		private Label lblName;
		private TextBox txtName;
		private Button btOK;
		private Button btCancel;
		private DriverStorage m_DriverStorage;
		private ushort m_StringSize;
		private ResourceManager m_RM;
		/// <summary>
		/// Stays null after Cancel and while the add keeps failing, so callers should read it only
		/// after an OK result.
		/// </summary>
		private string m_AddedName = null;

		public StringStructNameDlg(DriverStorage driverStorage, string strName, ushort usStringSize)
		{
			m_DriverStorage = driverStorage;
			m_StringSize = usStringSize;
			m_RM = new ResourceManager(String.Format("{0}.String", GetType().Namespace), System.Reflection.Assembly.GetExecutingAssembly());

			lblName = new Label();
			lblName.Text = m_RM.GetString("STRUCT_NAME_LABEL");
			lblName.Location = new Point(12, 15);
			lblName.AutoSize = true;
			txtName = new TextBox();
			txtName.Name = "txtName";
			txtName.Text = strName;
			// MaxLength only limits typing; btOK_Click still checks the name with IsValidEditName.
			txtName.MaxLength = Define.MaxNameLength;
			txtName.Location = new Point(12, 35);
			txtName.Size = new Size(270, 20);
			btOK = new Button();
			btOK.Name = "btOK";
			btOK.Text = "OK";
			btOK.Location = new Point(126, 68);
			btOK.Click += new EventHandler(btOK_Click);
			btCancel = new Button();
			btCancel.Name = "btCancel";
			btCancel.Text = m_RM.GetString("BUTTON_CANCEL");
			btCancel.Location = new Point(207, 68);
			// Cancel closes through its DialogResult alone. OK has no DialogResult and closes only
			// from btOK_Click, so Enter, as AcceptButton, runs the same checks.
			btCancel.DialogResult = DialogResult.Cancel;

			Text = m_RM.GetString("STRUCT_NAME_TITLE");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(294, 103);
			Controls.AddRange(new Control[] { lblName, txtName, btOK, btCancel });
			AcceptButton = btOK;
			CancelButton = btCancel;
		}

		public string AddedName
		{
			get { return m_AddedName; }
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			if (!DriverStorage.IsValidEditName(txtName.Text))
			{
				MessageBox.Show(m_RM.GetString("STRUCTURE_NAME_LENGTH"), m_RM.GetString("IOI_TITLE_STRUCTURE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtName.Focus();
				return;
			}
			// On failure nothing is recorded and the dialog stays open with the typed name, so it
			// can be changed or cancelled.
			if (!m_DriverStorage.AddCustomStringStruct(txtName.Text, false, m_StringSize))
				return;
			m_AddedName = txtName.Text;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
