/*
 * Checks the shared environment library: major and minor numbers packed into one ordered version
 * value, a progress reporter that forwards to the form set up on it, a disable count behind the
 * main form's Enabled state, and the tab-separated line the log writer appends.
 */
using System.IO;
using System.Windows.Forms;
using APSTEnv;
using Xunit;

namespace Tests.APSTEnvTests
{
	public class APSTEnvTests
	{
		/// <summary>
		/// Records only the last call made on it, so each assertion sees what the reporter passed
		/// on most recently.
		/// </summary>
		class ProgressForm : FormWithFooterProgressBar
		{
			public string Shown;
			public int Percent = -1;
			public void ShowStatusBar(string comment) { Shown = comment; }
			public void UnShowStatusBar() { Shown = null; }
			public void RunProgress(int percent) { Percent = percent; }
		}

		[Fact]
		public void NPXVersionPacksMajorAndMinor()
		{
			NPXVersion.Number n = NPXVersion.MakeNumber(5, 6);
			Assert.Equal(NPXVersion.BaseNPXVerNo, n);
			Assert.Equal(NPXVersion.BaseNPXMajor, NPXVersion.SplitMajor(n));
			Assert.Equal(NPXVersion.BaseNPXMinor, NPXVersion.SplitMinor(n));
			// Version numbers compare by their packed value, so 5.2 sorts below 5.6.
			Assert.True(NPXVersion.MakeNumber(5, 2) < n);
		}

		[Fact]
		public void ProgressReporterHandsOnToTheMainFormAndDropsValuesOver100()
		{
			var f = new ProgressForm();
			ProgressReporter.SetUp(f);
			ProgressReporter.OpenProgressBar("saving");
			ProgressReporter.StateProgress(40);
			// 101 is out of range and dropped, so Percent keeps the 40 from before.
			ProgressReporter.StateProgress(101);
			Assert.Equal("saving", f.Shown);
			Assert.Equal(40, f.Percent);
			ProgressReporter.CloseProgressBar();
			Assert.Null(f.Shown);
			// Detaches the form so the next test's SetUp starts from nothing.
			ProgressReporter.Release();
		}

		[Fact]
		public void TheAppDisableNestsUntilEveryDisableIsMatched()
		{
			using (var form = new Form())
			{
				theApp.MainForm = form;
				theApp.Disable();
				theApp.Disable();
				theApp.Enable();
				Assert.False(form.Enabled);
				theApp.Enable();
				Assert.True(form.Enabled);
				// A surplus Enable must not leave credit behind: the following single Disable
				// still disables the form.
				theApp.Enable();
				theApp.Disable();
				Assert.False(form.Enabled);
				theApp.Enable();
				theApp.MainForm = null;
			}
		}

		[Fact]
		public void LwWritesItsLineIntoTheStartUpFolderLog()
		{
			string log = Path.Combine(TestBin.Dir, "AppLog.txt");
			// Deleted first so the assertion can only match this test's own line.
			File.Delete(log);
			new APSTLw.Lw("UndoStack").wr("===start===");
			Assert.Contains("UndoStack\t\t\t===start===", File.ReadAllText(log));
		}
	}
}
