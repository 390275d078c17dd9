using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using APSTEnv;
using NPJDb.Exceptions;
using ObsaTia.Class;
using ObsaTia.Services;
using DradeVia.Interfaces;
using DradeVia.Station;
using DradeVia.Symbol;
using DradeVia.Action;
using CALLEVO.AdvanceMenu;
using CALLEVO.Start;
using CALLEVO.Save;
using CALLEVO.Transfer;
using CALLEVO.Status;

namespace CALLEVO
{
	/// <summary>
	/// The main window: the step navigator on the left, the page of the chosen step beside it and
	/// a footer with a progress bar. It owns the open project and the server runtime session.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form,
		OpenNPJFrame, SaveNPJFrame, DeviceMonitorFrame, FormWithFooterProgressBar,
		IVeldaLorFrom, IAPSTMainFormFrom
	{
		private static APSTLw.Lw lw = new APSTLw.Lw("MainForm");

		private AdvanceMenuControl ucAdvanceMenu;
		private StatusStrip ssFooter;
		private ToolStripStatusLabel tslComment;
		private ToolStripProgressBar tspProgress;

		private StartMain ucStart;
		private StationMain ucStation;
		private SymbolMain ucSymbol;
		private ActionMain2 ucAction;
		private SaveMain ucSave;
		private TransferMain ucTransfer;
		private StatusMain ucStatus;

		/// <summary>
		/// Starts the runtime and opens the project file_path names ("" for a new project).
		/// </summary>
		public MainForm(string file_path)
		{
			// Controls that make their run-time parts only outside the designer ask this.
			VisualStudioProperty.SetRuntimeMode();
			theApp.MainForm = this;
			ProgressReporter.SetUp(this);
			SeedRegistry();
			UnManageDLLCaller.InitializeProEasy();

			InitializeComponent();

			// The pages bind to the project's tables when they are made, so it is opened first.
			OpenProject(file_path);
			InitializePages();
			OpenService.OpenedServices();

			TitleOpenFileNameUpdate();
			ucAdvanceMenu.ActiveMenu = ADVANCENUMBER.START;
			ShowPage(ADVANCENUMBER.START);
		}

		private void InitializeComponent()
		{
			this.ucAdvanceMenu = new AdvanceMenuControl();
			this.ssFooter = new StatusStrip();
			this.tslComment = new ToolStripStatusLabel();
			this.tspProgress = new ToolStripProgressBar();
			this.SuspendLayout();
			this.ucAdvanceMenu.Dock = DockStyle.Left;
			this.ucAdvanceMenu.Name = "ucAdvanceMenu";
			this.ucAdvanceMenu.SelectedIndexChanged += new EventHandler(this.ucAdvanceMenu_SelectedIndexChanged);
			this.tslComment.Name = "tslComment";
			this.tslComment.Spring = true;
			this.tslComment.TextAlign = ContentAlignment.MiddleLeft;
			this.tspProgress.Name = "tspProgress";
			this.tspProgress.Visible = false;
			this.ssFooter.Items.AddRange(new ToolStripItem[] { this.tslComment, this.tspProgress });
			this.ssFooter.Name = "ssFooter";
			this.ClientSize = new Size(1000, 680);
			this.Controls.Add(this.ucAdvanceMenu);
			this.Controls.Add(this.ssFooter);
			this.Name = "MainForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}

		private void InitializePages()
		{
			ucStart = new StartMain();
			ucStation = new StationMain();
			ucSymbol = new SymbolMain();
			ucAction = new ActionMain2();
			ucSave = new SaveMain();
			ucTransfer = new TransferMain();
			ucStatus = new StatusMain();

			ucStart.WizardExecute += new EventHandler(this.ucStart_WizardExecute);
			ucAction.SaveExecRequest += new EventHandler(this.ucAction_SaveExecRequest);
			ucSave.SymbolResetRequest += new EventHandler(this.ucSave_SymbolResetRequest);
			ucSave.ReloadRequest += new EventHandler(this.ucSave_ReloadRequest);

			// Each page is a child of this form itself: the Save and Status pages reach the form
			// as their Parent. On top of the navigator and footer, they are docked after them and
			// fill what those leave.
			SuspendLayout();
			foreach (Control page in Pages)
			{
				page.Dock = DockStyle.Fill;
				page.Visible = false;
				Controls.Add(page);
				page.BringToFront();
			}
			ResumeLayout();
		}

		private Control[] Pages
		{
			get { return new Control[] { ucStart, ucStation, ucSymbol, ucAction, ucSave, ucTransfer, ucStatus }; }
		}

		/// <summary>
		/// The page of a step, Reset as it is shown.
		/// </summary>
		private void ShowPage(ADVANCENUMBER step)
		{
			Control shown = null;
			switch (step)
			{
				case ADVANCENUMBER.START:	ucStart.Reset();	shown = ucStart;	break;
				case ADVANCENUMBER.STATION:	ucStation.Reset();	shown = ucStation;	break;
				case ADVANCENUMBER.SYMBOL:	ucSymbol.Reset();	shown = ucSymbol;	break;
				case ADVANCENUMBER.ACTION:	ucAction.Reset();	shown = ucAction;	break;
				case ADVANCENUMBER.SAVE:	ucSave.Reset();		shown = ucSave;		break;
				case ADVANCENUMBER.FORWORD:	ucTransfer.Reset();	shown = ucTransfer;	break;
				case ADVANCENUMBER.STATUS:	ucStatus.Reset();	shown = ucStatus;	break;
			}
			foreach (Control page in Pages)
				page.Visible = (page == shown);
		}

		private void ucAdvanceMenu_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowPage(ucAdvanceMenu.ActiveMenu);
		}

		/// <summary>
		/// Opens file_path as the project; a file that cannot be opened is reported and a new
		/// project opened instead, so there is always one.
		/// </summary>
		private void OpenProject(string file_path)
		{
			try
			{
				TableManager.OpenProjectData(file_path, this);
			}
			catch (NPJDBImCompatibilityException ex)
			{
				// The project stays open; the exception only tells of what could not be carried over.
				MessageManager.WarningMessageNPJDB(MMK.PROSTUDIO, MMK.NPJ_OPEN_ERROR, ex, file_path);
			}
			catch (NPJDBException ex)
			{
				MessageManager.ErrorMessageNPJDB(MMK.PROSTUDIO, MMK.NPJ_OPEN_ERROR, ex, file_path);
			}
			catch (Exception ex)
			{
				MessageManager.ErrorMessage(MMK.PROSTUDIO, MMK.NPJ_OPEN_ERROR, ex.Message);
			}
			if (!TableManager.IsInitialized)
				TableManager.OpenProjectData("", this);
		}

		#region OpenNPJFrame, SaveNPJFrame, DeviceMonitorFrame
		/// <summary>
		/// Closes the open project and opens filename ("" for a new one). False when a page
		/// refuses to give up the open project.
		/// </summary>
		public bool OpenNpj(string filename, bool bChangeStationAfterLoad)
		{
			if (!OpenService.PrePareOpenServices())
				return false;
			TableManager.CloseProjectData();
			OpenProject(filename);
			OpenService.OpenedServices();
			TitleOpenFileNameUpdate();
			ucSave.Reset();
			if (bChangeStationAfterLoad)
				ucAdvanceMenu.ActiveMenu = ADVANCENUMBER.STATION;
			ShowPage(ucAdvanceMenu.ActiveMenu);
			return true;
		}

		public bool Save(bool NewFile, bool IsHistoryDialogShow)
		{
			bool saved = ucSave.Save(NewFile, IsHistoryDialogShow);
			TitleOpenFileNameUpdate();
			return saved;
		}

		public void ucStatus_DeviceMonitor(string monitor_parameter)
		{
			ucStatus.ucMenuBox.DeviceMonitor(monitor_parameter);
		}
		#endregion

		/// <summary>
		/// The window title: the program name and the open project file.
		/// </summary>
		public void TitleOpenFileNameUpdate()
		{
			string title = StringManager.GetString(SMK.Pro_Studio);
			if (APSTManager.NpjFile != "")
				title += " - " + Path.GetFileName(APSTManager.NpjFile);
			Text = title;
		}

		#region FormWithFooterProgressBar
		public void ShowStatusBar(string comment)
		{
			tslComment.Text = comment;
			tspProgress.Value = 0;
			tspProgress.Visible = true;
			ssFooter.Refresh();
		}

		public void UnShowStatusBar()
		{
			tslComment.Text = "";
			tspProgress.Visible = false;
		}

		public void RunProgress(int percent)
		{
			tspProgress.Value = Math.Max(0, percent);
			ssFooter.Refresh();
		}
		#endregion

		#region IVeldaLorFrom, IAPSTMainFormFrom
		public StationMain GetStationMain()
		{
			return ucStation;
		}

		public ActionMain2 GetActionMain()
		{
			return ucAction;
		}

		public void OnUpdateStation()
		{
			ucStation.ViewUpdate();
		}

		public bool ExportedSave()
		{
			return Save(false, false);
		}

		public bool ExportedReLoad()
		{
			return OpenNpj(APSTManager.NpjFile, false);
		}
		#endregion

		#region Page requests
		private void ucStart_WizardExecute(object sender, EventArgs e)
		{
			ucStart.Reset();
		}

		private void ucAction_SaveExecRequest(object sender, EventArgs e)
		{
			Save(false, true);
		}

		private void ucSave_SymbolResetRequest(object sender, EventArgs e)
		{
			ucSymbol.Reset();
		}

		private void ucSave_ReloadRequest(object sender, EventArgs e)
		{
			ExportedReLoad();
		}
		#endregion

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (!e.Cancel && !EndAppService.PrePareEndAppServices())
				e.Cancel = true;
		}

		/// <summary>
		/// Closes the project and ends the runtime session.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			TableManager.CloseProjectData();
			UnManageDLLCaller.DisposeProEasy();
			ProgressReporter.Release();
			theApp.MainForm = null;
		}

		/// <summary>
		/// The Save page reads the registered owner and organisation from the Windows version key,
		/// which a system other than Windows has not got: it is made (empty) when absent.
		/// </summary>
		private static void SeedRegistry()
		{
			const string version_key = @"software\Microsoft\Windows NT\CurrentVersion";
			RegistryKey key = Registry.LocalMachine.OpenSubKey(version_key, false);
			if (key == null)
				key = Registry.LocalMachine.CreateSubKey(version_key);
			key.Close();
		}
	}
}
