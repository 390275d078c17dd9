/*
 * Tests the FTK_FBS protocol driver through a DriverManager. Each test creates the driver under
 * its own numeric ID and opens one of the driver's pages by name. It then works the page's
 * controls and reads the stored settings back through the manager's indexer, whose first index
 * must be that same ID. Terminate runs in finally, so the manager shuts down even when an
 * assertion fails. The last test checks CsvRecord on its own, with no manager.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using EditDriver;
using Xunit;
using static Tests.DriverPages;

namespace Tests.EditDriverTests
{
	/// <summary>
	/// Driver FTK_FBS through the host as the program calls it: DriverManager.Initialize on
	/// bin/Protocol, CreateDriver, NewGUI, UpdateData, indexer.
	/// </summary>
	public class EditDriverTests
	{
		/// <summary>
		/// Both calls return 0 on success. A nonzero result fails the test here, before any page is
		/// opened.
		/// </summary>
		static DriverManager NewManager(uint id)
		{
			var dm = new DriverManager();
			Assert.Equal(0u, dm.Initialize(Path.Combine(TestBin.Dir, "Protocol")));
			Assert.Equal(0u, dm.CreateDriver(id, "FTK_FBS"));
			return dm;
		}

		[Fact]
		public void PortPageStoresSpeedAndParityAndSummarisesThem()
		{
			DriverManager dm = NewManager(1);
			try
			{
				IDriverControl page = dm.NewGUI(1, "guiportsio");
				Assert.Equal("9600", Get<ComboBox>(page, "cbSpeed").Text);
				Get<ComboBox>(page, "cbSpeed").SelectedItem = "38400";
				Get<RadioButton>(page, "rdParityOdd").Checked = true;
				// Nothing reaches the manager until UpdateData(true) copies the controls into the
				// driver. The stored speed differs from the shown text: 38400 is kept as "0384".
				Assert.Equal(0u, page.UpdateData(true));

				Assert.Equal("0384", dm[1, "[sio],speed"]);
				Assert.Equal("4", dm[1, "[sio],parity"]);
				Assert.Equal("2", dm[1, "[sio],length"]);
				// With the suffix inside the brackets, the key returns readable text built from
				// the same stored values.
				string summary = (string)dm[1, "[sio,summary]"];
				Assert.Contains("Speed (bps)=38400", summary);
				Assert.Contains("Parity=Odd", summary);
			}
			finally
			{
				dm.Terminate();
			}
		}

		[Fact]
		public void DefaultButtonResetsThePortPageAfterConfirming()
		{
			DriverManager dm = NewManager(2);
			try
			{
				IDriverControl page = dm.NewGUI(2, "guiportsio");
				Get<ComboBox>(page, "cbSpeed").SelectedItem = "19200";
				Get<RadioButton>(page, "rdParityEven").Checked = true;
				page.UpdateData(true);

				var form = new Form();
				form.Controls.Add(page.Control);
				form.Show();
				// The page asks first; the question is answered with OK.
				var timer = new Timer { Interval = 100 };
				// PerformClick blocks inside the modal box, but its message loop still raises this
				// Windows Forms timer's Tick. The handler then answers OK on every open form
				// except the host. The form list is copied first because closing a box changes
				// Application.OpenForms while it is being walked.
				timer.Tick += (s, e) =>
				{
					foreach (Form box in new ArrayList(Application.OpenForms))
						if (box != form) box.DialogResult = DialogResult.OK;
				};
				timer.Start();
				Get<Button>(page, "bnDefault").PerformClick();
				timer.Stop();

				Assert.Equal("9600", Get<ComboBox>(page, "cbSpeed").Text);
				Assert.True(Get<RadioButton>(page, "rdParityNone").Checked);
				form.Close();
				Assert.Equal("0096", dm[2, "[sio],speed"]);
				Assert.Equal("1", dm[2, "[sio],parity"]);
			}
			finally
			{
				dm.Terminate();
			}
		}

		[Fact]
		public void DevicePageWritesTheAddressOnEnterAndCloses()
		{
			DriverManager dm = NewManager(3);
			try
			{
				IDriverControl page = dm.NewGUI(3, "guiworddevice");
				// No address yet: the page shows the driver's default, the first word type.
				Assert.Equal("WX", Get<ComboBox>(page, "ComboDeviceType").Text);
				bool closed = false;
				page.Closed += (s, e) => closed = true;

				// Clear empties the number, and the keys then type "0120". The stored address is
				// "D120", so the leading zero is dropped when type and number are joined.
				Get<ComboBox>(page, "ComboDeviceType").SelectedItem = "D";
				Get<Button>(page, "BtnClr").PerformClick();
				foreach (string key in new[] { "Btn0", "Btn1", "Btn2", "Btn0" })
					Get<Button>(page, key).PerformClick();
				Get<Button>(page, "BtnEnt").PerformClick();

				Assert.True(closed);
				Assert.Equal("D120", dm[3, "dev,address"]);
			}
			finally
			{
				dm.Terminate();
			}
		}

		[Fact]
		public void DevicePageKeepsTheAddressAndStaysOpenOnABadNumber()
		{
			DriverManager dm = NewManager(4);
			try
			{
				// An address stored before NewGUI opens the page already split into type "R" and
				// number "7".
				dm[4, "dev,address"] = "R7";
				IDriverControl page = dm.NewGUI(4, "guiworddevice");
				Assert.Equal("R", Get<ComboBox>(page, "ComboDeviceType").Text);
				Assert.Equal("7", Get<TextBox>(page, "EditAddress").Text);
				bool closed = false;
				page.Closed += (s, e) => closed = true;

				Get<Button>(page, "BtnA").PerformClick();
				// Key A turns the number into "7A". Enter refuses that value, so Closed is never
				// raised and the stored address stays "R7".
				Get<Button>(page, "BtnEnt").PerformClick();

				Assert.False(closed);
				Assert.Equal("R7", dm[4, "dev,address"]);
			}
			finally
			{
				dm.Terminate();
			}
		}

		[Fact]
		public void CsvRecordKeepsQuotedAndBracketedCommas()
		{
			// The input yields five columns. Spaces around a column are trimmed, but its quotes
			// are kept. Commas inside quotes or nested brackets do not split a column, and a
			// double quote inside single quotes does not end one. The trailing comma yields a
			// fifth, empty column.
			var rec = new CsvRecord("a, \"b,c\" ,'d,\"e',[f,[g,h]],");
			Assert.Equal(new[] { "a", "\"b,c\"", "'d,\"e'", "[f,[g,h]]", "" }, rec.Cols);
		}
	}
}
