using System.IO;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The driver plug-ins' setting pages through the host as the program loads them
	/// (DriverManager.Initialize on bin/Protocol, CreateDriver, NewGUI), shown and worked as a user does.
	/// </summary>
	static class DriverPages
	{
		static uint s_id = 9000;

		/// <summary>
		/// A host with the driver created under a new ID; preset ("key=value;...") is written into
		/// its keys first.
		/// </summary>
		public static DriverManager NewManager(string driver, string preset, out uint id)
		{
			id = s_id++;
			var dm = new DriverManager();
			Assert.Equal(0u, dm.Initialize(Path.Combine(TestBin.Dir, "Protocol")));
			Assert.Equal(0u, dm.CreateDriver(id, driver));
			foreach (string kv in (preset ?? "").Split(';'))
				if (kv.Length > 0)
					dm[id, kv.Substring(0, kv.IndexOf('='))] = kv.Substring(kv.IndexOf('=') + 1);
			return dm;
		}

		public static T Get<T>(IDriverControl page, string name) where T : Control
		{
			return (T)((DriverControl)page.Control).ControlGet(name);
		}

		/// <summary>
		/// The page on a shown form, as the host shows it.
		/// </summary>
		public static Form Show(IDriverControl page)
		{
			var form = new Form();
			form.Controls.Add(page.Control);
			form.Show();
			Application.DoEvents();
			return form;
		}

		public static T Find<T>(Form dlg, string name) where T : Control
		{
			return (T)dlg.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Text typed into a spin box, kept as typed until the box is left (its own Text setter
		/// parses the text at once).
		/// </summary>
		public static void Type(NumericUpDown spin, string text)
		{
			foreach (Control box in spin.Controls)
				if (box is TextBox) box.Text = text;
		}

		/// <summary>
		/// The driver's SIO page saved with the spin box control holding text typed but not left:
		/// the page still saves, and key keeps the value it had.
		/// </summary>
		public static void SioSpinBoxRevertsOnSave(string driver, string control, string text, string key)
		{
			uint id;
			DriverManager dm = NewManager(driver, null, out id);
			try
			{
				IDriverControl page = dm.NewGUI(id, "guiportsio");
				Form form = Show(page);
				Assert.Equal(0u, page.UpdateData(true));
				object saved = dm[id, key];
				Type(Get<NumericUpDown>(page, control), text);
				Assert.Equal(0u, page.UpdateData(true));
				form.Close();

				Assert.Equal(saved, dm[id, key]);
			}
			finally
			{
				dm.Terminate();
			}
		}

		public static void Edit(Control ctl, string value)
		{
			if (ctl is NumericUpDown) ((NumericUpDown)ctl).Value = decimal.Parse(value);
			else if (ctl is ComboBox) ((ComboBox)ctl).SelectedItem = value;
			else if (ctl is RadioButton) ((RadioButton)ctl).Checked = true;
			else if (ctl is CheckBox) ((CheckBox)ctl).Checked = value == "1";
			else ctl.Text = value;
		}
	}
}
