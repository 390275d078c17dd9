// Stand-in for the Excel 2000 interop library (XL2000): Excel's Application (and ApplicationClass,
// the name the interop gives its creatable class). There is no Excel here: workbooks are read and
// written by NPOI (see Workbooks), and InputBox of type 8 asks the user for a cell reference in a
// plain input dialog (InputBoxForm).
using System;
using System.Reflection;
using System.Windows.Forms;

namespace XL2000
{
	public class Application
	{
		Workbooks workbooks;

		public Application()
		{
			workbooks = new Workbooks(this);
		}

		// Window and interaction settings: kept, as there is no Excel window to apply them to.
		public bool Visible { get; set; }
		public bool ScreenUpdating { get; set; } = true;
		public bool Interactive { get; set; } = true;
		public bool DisplayAlerts { get; set; } = true;
		public XlWindowState WindowState { get; set; }

		public Workbooks Workbooks
		{
			get { return workbooks; }
		}

		/// <summary>
		/// Excel's InputBox. Only Type 8 (a cell reference) is served: the answer is the Range the
		/// user named in the active workbook, or false when the user cancels.
		/// </summary>
		public object InputBox(object Prompt, object Title, object Default, object Left, object Top,
			object HelpFile, object HelpContextID, object Type)
		{
			if(!(Type is int) || (int)Type != 8)
			{
				throw new NotSupportedException("InputBox Type " + Type);
			}
			using(InputBoxForm form = new InputBoxForm(this, Text(Prompt, ""), Text(Title, "Input"), Text(Default, "")))
			{
				if(form.ShowDialog() != DialogResult.OK)
				{
					return false;
				}
				return form.Result;
			}
		}

		/// <summary>
		/// Closes every open workbook without saving.
		/// </summary>
		public void Quit()
		{
			workbooks.CloseAll();
		}

		static string Text(object value, string missing)
		{
			return (value == null || value is Missing) ? missing : value.ToString();
		}
	}

	public class ApplicationClass : Application
	{
	}
}
