using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.Drivers.PRIVATO
{
	/// <summary>
	/// Progress window of a CSV (variables) or IEC (data types) import. It is shown without
	/// blocking while the import runs; the import reads Abort between lines, which the Cancel
	/// button or closing the window sets.
	/// </summary>
	public class ImportDlg : Form
	{
		public enum IMPORT_FILE_TYPE
		{
			CSV,
			IEC
		}

		private Label lbMessage;
		private ProgressBar pbImport;
		private Button btCancel;
		private Form m_Owner;
		private IMPORT_FILE_TYPE m_FileType;
		private bool m_bAbort;

		public ImportDlg(Form owner, IMPORT_FILE_TYPE fileType)
		{
			m_Owner = owner;
			m_FileType = fileType;
			m_bAbort = false;
			InitializeComponent();

			System.Resources.ResourceManager rmString = new System.Resources.ResourceManager(String.Format("{0}.String", GetType().Namespace), System.Reflection.Assembly.GetExecutingAssembly());
			bool bCSV = (fileType == IMPORT_FILE_TYPE.CSV);
			Text = rmString.GetString(bCSV ? "IMPORT_CSV_DATA_TITLE" : "IMPORT_IEC_DATA_TITLE");
			lbMessage.Text = rmString.GetString(bCSV ? "IMPORT_CSV_DATA_MESSAGE" : "IMPORT_IEC_DATA_MESSAGE");
			btCancel.Text = rmString.GetString("IMPORT_CANCEL");
		}

		private void InitializeComponent()
		{
			this.lbMessage = new Label();
			this.pbImport = new ProgressBar();
			this.btCancel = new Button();
			this.SuspendLayout();
			// 
			// lbMessage
			// 
			this.lbMessage.Location = new Point(12, 12);
			this.lbMessage.Name = "lbMessage";
			this.lbMessage.Size = new Size(296, 20);
			// 
			// pbImport
			// 
			this.pbImport.Location = new Point(12, 38);
			this.pbImport.Name = "pbImport";
			this.pbImport.Size = new Size(296, 20);
			// 
			// btCancel
			// 
			this.btCancel.Location = new Point(233, 68);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new Size(75, 23);
			this.btCancel.Click += new EventHandler(this.btCancel_Click);
			// 
			// ImportDlg
			// 
			this.ClientSize = new Size(320, 103);
			this.Controls.Add(this.lbMessage);
			this.Controls.Add(this.pbImport);
			this.Controls.Add(this.btCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.FormClosing += new FormClosingEventHandler(this.ImportDlg_FormClosing);
			this.ResumeLayout(false);
		}

		public IMPORT_FILE_TYPE FileType
		{
			get { return m_FileType; }
		}

		/// <summary>True once the user asked to stop the import.</summary>
		public bool Abort
		{
			get { return m_bAbort; }
		}

		public int MaxValue
		{
			get { return pbImport.Maximum; }
		}

		/// <summary>The progress so far, kept within the range.</summary>
		public int NowValue
		{
			get { return pbImport.Value; }
			set { pbImport.Value = Math.Max(pbImport.Minimum, Math.Min(pbImport.Maximum, value)); }
		}

		public void SetProgressRange(int iMin, int iMax)
		{
			pbImport.Minimum = iMin;
			pbImport.Maximum = Math.Max(iMin, iMax);
			pbImport.Value = iMin;
		}

		/// <summary>
		/// Shows the window over the editor without blocking it.
		/// </summary>
		public void ShowImportDialog()
		{
			Show(m_Owner);
			Refresh();
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			m_bAbort = true;
		}

		private void ImportDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			m_bAbort = true;
		}
	}
}
