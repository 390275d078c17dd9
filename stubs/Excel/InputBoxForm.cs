// Stand-in for Excel's cell-reference input box (Application.InputBox with Type 8): a plain dialog
// where the user types a reference such as Sheet1!$B$2 or B2 (on the active sheet) of the active
// workbook. OK with a reference that names no cell of that workbook keeps the dialog open with a
// note, as Excel does.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XL2000
{
	public class InputBoxForm : Form
	{
		readonly Application application;
		readonly Label prompt = new Label();
		readonly TextBox reference = new TextBox();
		readonly Label note = new Label();
		readonly Button ok = new Button();
		readonly Button cancel = new Button();

		internal Range Result;

		internal InputBoxForm(Application application, string prompt_text, string title, string default_text)
		{
			this.application = application;
			Name = "InputBox";
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(360, 130);

			prompt.Name = "prompt";
			prompt.Text = prompt_text;
			prompt.SetBounds(10, 10, 340, 30);
			reference.Name = "reference";
			reference.Text = default_text;
			reference.SetBounds(10, 45, 340, 20);
			note.Name = "note";
			note.ForeColor = Color.Red;
			note.SetBounds(10, 70, 340, 20);
			ok.Name = "ok";
			ok.Text = "OK";
			ok.SetBounds(190, 98, 75, 23);
			ok.Click += new EventHandler(ok_Click);
			cancel.Name = "cancel";
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(275, 98, 75, 23);
			Controls.AddRange(new Control[]{prompt, reference, note, ok, cancel});
			AcceptButton = ok;
			CancelButton = cancel;
		}

		void ok_Click(object sender, EventArgs e)
		{
			Result = Resolve(reference.Text);
			if(Result == null)
			{
				note.Text = "The reference is not valid.";
				return;
			}
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The range a typed reference names in the active workbook, or null.
		/// </summary>
		Range Resolve(string text)
		{
			Workbook workbook = application.Workbooks.Active;
			if(workbook == null)
			{
				return null;
			}
			text = text.Trim();
			if(text.StartsWith("="))
			{
				text = text.Substring(1);
			}
			int bang = text.LastIndexOf('!');
			string sheet_name;
			if(bang < 0)
			{
				sheet_name = workbook.Book.GetSheetName(workbook.Book.ActiveSheetIndex);
			}
			else
			{
				sheet_name = text.Substring(0, bang);
				text = text.Substring(bang + 1);
				if(sheet_name.Length > 1 && sheet_name.StartsWith("'") && sheet_name.EndsWith("'"))
				{
					sheet_name = sheet_name.Substring(1, sheet_name.Length - 2).Replace("''", "'");
				}
				int book_end = sheet_name.IndexOf(']');
				if(sheet_name.StartsWith("[") && book_end > 0)
				{
					sheet_name = sheet_name.Substring(book_end + 1);
				}
			}
			if(workbook.Book.GetSheetIndex(sheet_name) < 0)
			{
				return null;
			}
			Worksheet sheet = (Worksheet)workbook.Worksheets[sheet_name];
			return sheet.TryParse(text);
		}
	}
}
