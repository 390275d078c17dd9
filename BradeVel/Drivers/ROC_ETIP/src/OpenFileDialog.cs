using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// File dialog of the tag import: the file to read (typed, or picked with the WinForms open
	/// dialog) together with the caller's option panel (OFDPanelEx), which the caller reads after
	/// Show returns true.
	/// </summary>
	public class OpenFileDialog
	{
		private Control m_Owner;
		private string m_InitialDir;
		private string m_FileName;
		private string m_Filter;
		private string m_Title;
		private Control m_Panel;
		private string m_SelectedPath = null;

		public OpenFileDialog(Control owner, string strInitialDir, string strFileName, string strFilter, string strTitle, Control panel)
		{
			m_Owner = owner;
			m_InitialDir = strInitialDir;
			m_FileName = strFileName;
			m_Filter = strFilter;
			m_Title = strTitle;
			m_Panel = panel;
		}

		/// <summary>
		/// The file chosen; null until Show returns true.
		/// </summary>
		public string SelectedPath
		{
			get { return m_SelectedPath; }
		}

		/// <summary>
		/// Shows the dialog; true when an existing file was chosen with OK.
		/// </summary>
		public bool Show()
		{
			ResourceManager rm = new ResourceManager(String.Format("{0}.String", GetType().Namespace), System.Reflection.Assembly.GetExecutingAssembly());
			using (Form form = new Form())
			{
				Label lblFile = new Label();
				lblFile.Text = rm.GetString("OFD_FILE_LABEL");
				lblFile.Location = new Point(8, 12);
				lblFile.AutoSize = true;
				TextBox txtFile = new TextBox();
				txtFile.Name = "txtFile";
				txtFile.Text = (m_FileName.Length > 0 && m_InitialDir.Length > 0) ? Path.Combine(m_InitialDir, m_FileName) : m_FileName;
				txtFile.Location = new Point(8, 30);
				txtFile.Size = new Size(300, 20);
				Button btBrowse = new Button();
				btBrowse.Name = "btBrowse";
				btBrowse.Text = "...";
				btBrowse.Location = new Point(314, 29);
				btBrowse.Size = new Size(30, 22);
				btBrowse.Click += delegate
				{
					using (System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog())
					{
						dlg.Filter = m_Filter;
						dlg.Title = m_Title;
						dlg.InitialDirectory = m_InitialDir;
						dlg.FileName = m_FileName;
						if (dlg.ShowDialog(form) == DialogResult.OK)
							txtFile.Text = dlg.FileName;
					}
				};
				m_Panel.Location = new Point(8, 60);
				Button btOK = new Button();
				btOK.Name = "btOK";
				btOK.Text = "OK";
				btOK.Location = new Point(188, m_Panel.Bottom + 10);
				btOK.Click += delegate
				{
					if (File.Exists(txtFile.Text))
						form.DialogResult = DialogResult.OK;
				};
				Button btCancel = new Button();
				btCancel.Name = "btCancel";
				btCancel.Text = rm.GetString("BUTTON_CANCEL");
				btCancel.Location = new Point(269, m_Panel.Bottom + 10);
				btCancel.DialogResult = DialogResult.Cancel;

				form.Text = m_Title;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.MaximizeBox = false;
				form.MinimizeBox = false;
				form.ShowInTaskbar = false;
				form.StartPosition = FormStartPosition.CenterParent;
				form.ClientSize = new Size(Math.Max(352, m_Panel.Right + 8), btOK.Bottom + 10);
				form.Controls.AddRange(new Control[] { lblFile, txtFile, btBrowse, m_Panel, btOK, btCancel });
				form.AcceptButton = btOK;
				form.CancelButton = btCancel;

				IWin32Window owner = (m_Owner != null) ? m_Owner.FindForm() : null;
				if (form.ShowDialog(owner) != DialogResult.OK)
				{
					form.Controls.Remove(m_Panel);
					return false;
				}
				// The panel stays alive for the caller to read its options.
				form.Controls.Remove(m_Panel);
				m_SelectedPath = txtFile.Text;
				return true;
			}
		}
	}
}
