using System;
using System.Windows.Forms;
using DradeVia.Action;
using DradeVia.Interfaces;
using DradeVia.Station;
using DradeVia.Symbol;

namespace Tests.DradeViaTests
{
	/// <summary>
	/// The window that hosts the three editor pages as the program's main window does: each page is
	/// docked on the window itself (SymbolMain takes its parent for a Form) and one shows at a time.
	/// It is theApp.MainForm and answers the pages' calls on the host.
	/// </summary>
	class HostForm : Form, IVeldaLorFrom, IAPSTMainFormFrom
	{
		public StationMain Station;
		public SymbolMain Symbol;
		public ActionMain2 Action;
		public int StationUpdates;

		public HostForm()
		{
			Size = new System.Drawing.Size(1024, 768);
		}

		/// <summary>The pages are made once a project is open (they bind to its tables).</summary>
		public void AddPages()
		{
			Station = new StationMain();
			Symbol = new SymbolMain();
			Action = new ActionMain2();
			foreach (Control page in new Control[] { Action, Symbol, Station })
			{
				page.Dock = DockStyle.Fill;
				Controls.Add(page);
			}
		}

		/// <summary>Shows one page, as the window's page buttons do.</summary>
		public void ShowPage(Control page)
		{
			foreach (Control c in new Control[] { Station, Symbol, Action })
				c.Visible = c == page;
			page.BringToFront();
			Application.DoEvents();
		}

		public StationMain GetStationMain() { return Station; }
		public ActionMain2 GetActionMain() { return Action; }
		public void OnUpdateStation() { StationUpdates++; Station.ViewUpdate(); }
		public bool ExportedSave() { return true; }
		public bool ExportedReLoad() { return true; }
	}
}
