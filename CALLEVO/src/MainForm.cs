using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using APSTEnv;
using NPJDb.Exceptions;
using ObsaTia.Class;
using ObsaTia.Services;
using ObsaTia.Interface;
using ObsaTia.Controls;
using DradeVia.Interfaces;
using DradeVia.Station;
using DradeVia.Symbol;
using DradeVia.Action;
using CALLEVO.AdvanceMenu;
using CALLEVO.Start;
using CALLEVO.Start.Controls;
using CALLEVO.Save;
using CALLEVO.Transfer;
using CALLEVO.Status;

namespace CALLEVO
{
	/// <summary>
	/// The main window: a menu, the step navigator on the left, the page of the chosen step beside
	/// it and a footer with a progress bar. It owns the open project and the server runtime session.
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
		private MainMenu mmMain;
		private MenuItem miFile;
		private MenuItem miFileNew;
		private MenuItem miFileOpen;
		private MenuItem miFileHistory;
		private MenuItem miFileExit;
		private MenuItem miEdit;
		private MenuItem miEditUndo;
		private MenuItem miEditRedo;
		private MenuItem miEditCut;
		private MenuItem miEditCopy;
		private MenuItem miEditPaste;
		private MenuItem miConfigure;
		private MenuItem miConfigureOption;
		// Reads the recent files for File > History; it is never shown.
		private RegistryListView lvRecentFiles = new RegistryListView();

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
			WatchLinkedScreenFiles(false);

			TitleOpenFileNameUpdate();
			ucSave.Reset();
			ucAdvanceMenu.ActiveMenu = ADVANCENUMBER.START;
			ShowPage(ADVANCENUMBER.START);
		}

		static MainForm()
		{
			Application.AddMessageFilter(new MessageBoxKeys());
		}

		/// <summary>
		/// An I (or Alt+I) typed into a message box of one or two buttons does nothing, as on Windows.
		/// Mono's box (MessageBox.Show's, PTMessageBox's too) takes it for its Ignore button, looks
		/// for that as its third button, which it hasn't, and the NullReferenceException closed
		/// every window of the program.
		/// </summary>
		private class MessageBoxKeys : IMessageFilter
		{
			public bool PreFilterMessage(ref Message m)
			{
				Control target = (m.Msg == 0x102 || m.Msg == 0x106) && char.ToUpperInvariant((char)(int)m.WParam) == 'I'
					? Control.FromHandle(m.HWnd) : null;
				Form box = target == null ? null : target.FindForm();
				return box != null && box.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm" && box.Controls.Count < 3;
			}
		}

		private void InitializeComponent()
		{
			this.ucAdvanceMenu = new AdvanceMenuControl();
			this.ssFooter = new StatusStrip();
			this.tslComment = new ToolStripStatusLabel();
			this.tspProgress = new ToolStripProgressBar();
			this.miFileNew = new MenuItem(StringManager.GetString(SMK.APST_MainMenu_FILE_NEW), new EventHandler(this.miFileNew_Click));
			this.miFileOpen = new MenuItem(StringManager.GetString(SMK.APST_MainMenu_FILE_OPEN), new EventHandler(this.miFileOpen_Click));
			this.miFileHistory = new MenuItem(StringManager.GetString(SMK.APST_MainMenu_FILE_HISTORY));
			this.miFileExit = new MenuItem(StringManager.GetString(SMK.APST_MainMenu_FILE_EXIT), new EventHandler(this.miFileExit_Click));
			this.miFile = new MenuItem(StringManager.GetString(SMK.APST_MainMenu_FILE),
				new MenuItem[] { this.miFileNew, this.miFileOpen, this.miFileHistory, new MenuItem("-"), this.miFileExit });
			this.miEditUndo = new MenuItem(StringManager.GetString(SMK.APST_MainMenu_EDIT_UNDO), new EventHandler(this.miEditUndo_Click));
			this.miEditRedo = new MenuItem(StringManager.GetString(SMK.APST_MainMenu_EDIT_REDO), new EventHandler(this.miEditRedo_Click));
			this.miEditCut = new MenuItem(StringManager.GetString(SMK.APST_MainMenu_EDIT_CUT), new EventHandler(this.miEditCut_Click));
			this.miEditCopy = new MenuItem(StringManager.GetString(SMK.APST_MainMenu_EDIT_COPY), new EventHandler(this.miEditCopy_Click));
			this.miEditPaste = new MenuItem(StringManager.GetString(SMK.APST_MainMenu_EDIT_PASTE), new EventHandler(this.miEditPaste_Click));
			this.miEdit = new MenuItem(StringManager.GetString(SMK.APST_MainMenu_EDIT),
				new MenuItem[] { this.miEditUndo, this.miEditRedo, new MenuItem("-"), this.miEditCut, this.miEditCopy, this.miEditPaste });
			this.miConfigureOption = new MenuItem(StringManager.GetString(SMK.APST_MainMenu_CONFIGURE_OPTION), new EventHandler(this.miConfigureOption_Click));
			this.miConfigure = new MenuItem(StringManager.GetString(SMK.APST_MainMenu_CONFIGURE), new MenuItem[] { this.miConfigureOption });
			this.mmMain = new MainMenu(new MenuItem[] { this.miFile, this.miEdit, this.miConfigure });
			this.SuspendLayout();
			this.miFile.Popup += new EventHandler(this.miFile_Popup);
			this.miEdit.Popup += new EventHandler(this.miEdit_Popup);
			this.ucAdvanceMenu.Dock = DockStyle.Left;
			this.ucAdvanceMenu.Name = "ucAdvanceMenu";
			this.ucAdvanceMenu.BeforeChange += new BeforeChangeEventHandler(this.ucAdvanceMenu_BeforeChange);
			this.ucAdvanceMenu.SelectedIndexChanged += new EventHandler(this.ucAdvanceMenu_SelectedIndexChanged);
			this.tslComment.Name = "tslComment";
			this.tslComment.Spring = true;
			this.tslComment.TextAlign = ContentAlignment.MiddleLeft;
			this.tspProgress.Name = "tspProgress";
			this.tspProgress.Visible = false;
			this.ssFooter.Items.AddRange(new ToolStripItem[] { this.tslComment, this.tspProgress });
			this.ssFooter.Name = "ssFooter";
			this.ClientSize = new Size(1272, 872);
			this.Controls.Add(this.ucAdvanceMenu);
			this.Controls.Add(this.ssFooter);
			this.Menu = this.mmMain;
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
			ucStation.ExecFindNode += new EventHandler(this.ucStation_ExecFindNode);
			ucStation.ChangedStation += new StationEventHandler(this.ucStation_ChangedStation);
			ucStation.DeletedStation += new EventHandler(this.ucStation_DeletedStation);
			ucStation.UndoStation += new EventHandler(this.ucStation_UndoStation);
			ucAction.SaveExecRequest += new EventHandler(this.ucAction_SaveExecRequest);
			ucAction.ActionAddCancel += new EventHandler(this.ucAction_ActionAddCancel);
			// The node buttons of the trigger dialog and of the wizards' node choice.
			ActionManager.FindNodeExecute += new EventHandler(this.ucStation_ExecFindNode);
			ActionManager.AddNodeExecute += new EventHandler(ucStation.NodeAdd);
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
		/// The Node page is not left while its editor holds edits that are not registered.
		/// </summary>
		private void ucAdvanceMenu_BeforeChange(object sender, BeforeChangeEventArgs e)
		{
			if ((ADVANCENUMBER)e.NowTag == ADVANCENUMBER.STATION && !ucStation.CancelEditing)
				e.Cancel = true;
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
			if (!ProjectMayClose() || !OpenService.PrePareOpenServices())
				return false;
			TableManager.CloseProjectData();
			OpenProject(filename);
			OpenService.OpenedServices();
			WatchLinkedScreenFiles(bChangeStationAfterLoad);
			TitleOpenFileNameUpdate();
			ucSave.Reset();
			if (bChangeStationAfterLoad)
				ucAdvanceMenu.ActiveMenu = ADVANCENUMBER.STATION;
			ShowPage(ucAdvanceMenu.ActiveMenu);
			return true;
		}

		/// <summary>
		/// Whether the open project may be given up: not while the Node page holds an edit not yet
		/// registered (as the navigator refuses to leave it); a changed project is first offered to
		/// be saved as the Save page saves it (one without a file through its Save As). False on
		/// Cancel or when that save does not happen.
		/// </summary>
		private bool ProjectMayClose()
		{
			if (!TableManager.IsInitialized)
				return true;
			if (!ucStation.CancelEditing)
				return false;
			if (!APSTManager.IsChanged)
				return true;
			switch (MessageManager.YesNoCancelMessage(MMK.PROSTUDIO, MMK.NPJ_SAVE_MESSAGE))
			{
				case DialogResult.Yes:	return Save(false, false);
				case DialogResult.No:	return true;
				default:				return false;
			}
		}

		/// <summary>
		/// Watches the screen files that the open project's nodes keep up to date; those changed
		/// since their last import are imported when the window is next activated.
		/// </summary>
		private void WatchLinkedScreenFiles(bool bChangeStationAfterLoad)
		{
			APSTManager.PRW.AllRemove();
			T_NodeProperty node = new T_NodeProperty();
			foreach (DataRow row in TableManager.NPJTables.NodeProperty.Rows)
			{
				node.Row = row;
				if (node.ScreenDataLink && node.ScreenDataUpdate && !node.OnlineUpdate)
					APSTManager.PRW.Add(node.NodeID, node.ScreenData, this);
			}
			APSTManager.PRW.prw_FirstChanged(this, bChangeStationAfterLoad);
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

		private void ucStation_ExecFindNode(object sender, EventArgs e)
		{
			StationFindDialog dialog = new StationFindDialog();
			dialog.NodeAdded += new EventHandler(this.StationFindDialog_NodeAdded);
			dialog.ShowDialog(this);
			dialog.Dispose();
		}

		private void StationFindDialog_NodeAdded(object sender, EventArgs e)
		{
			OnUpdateStation();
		}

		private void ucStation_ChangedStation(object sender, StationEventArgs e)
		{
			ucSymbol.ResetNodeText(e.Row);
		}

		private void ucStation_DeletedStation(object sender, EventArgs e)
		{
			ucSymbol.Reset();
		}

		private void ucStation_UndoStation(object sender, EventArgs e)
		{
			ucStation.Reset();
		}

		/// <summary>
		/// A cancelled action wizard has undone the tables to where it began.
		/// </summary>
		private void ucAction_ActionAddCancel(object sender, EventArgs e)
		{
			ucAction.Reset();
		}
		#endregion

		#region Menu
		private void miFile_Popup(object sender, EventArgs e)
		{
			lvRecentFiles.Reset();
			miFileHistory.MenuItems.Clear();
			for (int i = 0; i < lvRecentFiles.Items.Count; i++)
				miFileHistory.MenuItems.Add(lvRecentFiles.GetFullName(i), new EventHandler(this.miFileHistoryItem_Click));
			miFileHistory.Enabled = miFileHistory.MenuItems.Count > 0;
		}

		private void miFileNew_Click(object sender, EventArgs e)
		{
			OpenNpj("", false);
		}

		private void miFileOpen_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = StringManager.GetString(SMK.NPJ_FILE_FILTER);
				if (dialog.ShowDialog(this) == DialogResult.OK)
					OpenNpj(dialog.FileName, true);
			}
		}

		private void miFileHistoryItem_Click(object sender, EventArgs e)
		{
			OpenNpj(((MenuItem)sender).Text, true);
		}

		private void miFileExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The edit commands of the page shown; null for a page without them.
		/// </summary>
		private IEditOperate EditPage
		{
			get { return Pages[(int)ucAdvanceMenu.ActiveMenu] as IEditOperate; }
		}

		private void miEdit_Popup(object sender, EventArgs e)
		{
			IEditOperate page = EditPage;
			miEditUndo.Enabled = page != null && page.CanUndo();
			miEditRedo.Enabled = page != null && page.CanRedo();
			miEditCut.Enabled = page != null && page.CanCut();
			miEditCopy.Enabled = page != null && page.CanCopy();
			miEditPaste.Enabled = page != null && page.CanPaste();
		}

		private void miEditUndo_Click(object sender, EventArgs e)
		{
			EditPage.Undo();
		}

		private void miEditRedo_Click(object sender, EventArgs e)
		{
			EditPage.Redo();
		}

		private void miEditCut_Click(object sender, EventArgs e)
		{
			EditPage.Cut();
		}

		private void miEditCopy_Click(object sender, EventArgs e)
		{
			EditPage.Copy();
		}

		private void miEditPaste_Click(object sender, EventArgs e)
		{
			EditPage.Paste();
		}

		private void miConfigureOption_Click(object sender, EventArgs e)
		{
			new OptionForm().ShowDialog(this);
		}
		#endregion

		/// <summary>
		/// A linked screen file that changed while the user was away is imported on return.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			ImportChangedScreenFile();
		}

		/// <summary>
		/// One that changed before the start is imported once the window shows, as Windows
		/// activates it then: Mono raises no Activated where no window manager activates it.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			ImportChangedScreenFile();
		}

		void ImportChangedScreenFile()
		{
			if (ucStation != null && ucStation.IsImportPossible())
				ucStation.ProjectImportStart();
		}

		/// <summary>
		/// Closing validates the control being edited only, as .NET's window does: Mono's validates
		/// every child, and its bindings then write back values nobody changed (the Save page's
		/// options), so the project counted as changed at each close.
		/// </summary>
		public override bool ValidateChildren()
		{
			return Validate(true);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (!e.Cancel && (!ProjectMayClose() || !EndAppService.PrePareEndAppServices()))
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
