/*
 * Offers five buttons that each start a separate monitoring tool through LibWrap and report a
 * nonzero return code with an error message. Before the status, device, symbol and drawing/ACS log
 * tools start, PrepareStatusFunction makes sure the project is saved and that the server holds
 * this file at the last logged build. It asks the user at each step and returns false to cancel
 * the launch. On success it resets the parent StatusMain, and each click handler resets it again
 * after the launch. The log viewer skips that preparation, and DeviceMonitor lets other code start
 * the device monitor with its own parameter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObsaTia.Class;
using APSTEnv;

namespace CALLEVO.Status
{
	/// <summary>
	/// ステータスモニタメニュー
	/// </summary>
	public class MenuBox : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Each button's layout and default text come from the resource file for this type, and
		/// InitializeString then replaces the text.
		/// </summary>
		private System.Windows.Forms.Button btnStatusMonitor;
		private System.Windows.Forms.Button btnDeviceMonitor;
		private System.Windows.Forms.Button btnSymbolMonitor;
		private System.Windows.Forms.Button btnLogViewer;
		private System.Windows.Forms.Button btnDevAcsLog;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MenuBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// ローカライズ文字列の設定
			InitializeString();
		}

		/// <summary> 
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MenuBox));
			this.btnStatusMonitor = new System.Windows.Forms.Button();
			this.btnDeviceMonitor = new System.Windows.Forms.Button();
			this.btnSymbolMonitor = new System.Windows.Forms.Button();
			this.btnLogViewer = new System.Windows.Forms.Button();
			this.btnDevAcsLog = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnStatusMonitor
			// 
			this.btnStatusMonitor.AccessibleDescription = ((string)(resources.GetObject("btnStatusMonitor.AccessibleDescription")));
			this.btnStatusMonitor.AccessibleName = ((string)(resources.GetObject("btnStatusMonitor.AccessibleName")));
			this.btnStatusMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnStatusMonitor.Anchor")));
			this.btnStatusMonitor.BackColor = System.Drawing.SystemColors.Control;
			this.btnStatusMonitor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStatusMonitor.BackgroundImage")));
			this.btnStatusMonitor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnStatusMonitor.Dock")));
			this.btnStatusMonitor.Enabled = ((bool)(resources.GetObject("btnStatusMonitor.Enabled")));
			this.btnStatusMonitor.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnStatusMonitor.FlatStyle")));
			this.btnStatusMonitor.Font = ((System.Drawing.Font)(resources.GetObject("btnStatusMonitor.Font")));
			this.btnStatusMonitor.Image = ((System.Drawing.Image)(resources.GetObject("btnStatusMonitor.Image")));
			this.btnStatusMonitor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStatusMonitor.ImageAlign")));
			this.btnStatusMonitor.ImageIndex = ((int)(resources.GetObject("btnStatusMonitor.ImageIndex")));
			this.btnStatusMonitor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnStatusMonitor.ImeMode")));
			this.btnStatusMonitor.Location = ((System.Drawing.Point)(resources.GetObject("btnStatusMonitor.Location")));
			this.btnStatusMonitor.Name = "btnStatusMonitor";
			this.btnStatusMonitor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnStatusMonitor.RightToLeft")));
			this.btnStatusMonitor.Size = ((System.Drawing.Size)(resources.GetObject("btnStatusMonitor.Size")));
			this.btnStatusMonitor.TabIndex = ((int)(resources.GetObject("btnStatusMonitor.TabIndex")));
			this.btnStatusMonitor.Text = resources.GetString("btnStatusMonitor.Text");
			this.btnStatusMonitor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStatusMonitor.TextAlign")));
			this.btnStatusMonitor.Visible = ((bool)(resources.GetObject("btnStatusMonitor.Visible")));
			this.btnStatusMonitor.Click += new System.EventHandler(this.btnStatusMonitor_Click);
			// 
			// btnDeviceMonitor
			// 
			this.btnDeviceMonitor.AccessibleDescription = ((string)(resources.GetObject("btnDeviceMonitor.AccessibleDescription")));
			this.btnDeviceMonitor.AccessibleName = ((string)(resources.GetObject("btnDeviceMonitor.AccessibleName")));
			this.btnDeviceMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDeviceMonitor.Anchor")));
			this.btnDeviceMonitor.BackColor = System.Drawing.SystemColors.Control;
			this.btnDeviceMonitor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeviceMonitor.BackgroundImage")));
			this.btnDeviceMonitor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDeviceMonitor.Dock")));
			this.btnDeviceMonitor.Enabled = ((bool)(resources.GetObject("btnDeviceMonitor.Enabled")));
			this.btnDeviceMonitor.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDeviceMonitor.FlatStyle")));
			this.btnDeviceMonitor.Font = ((System.Drawing.Font)(resources.GetObject("btnDeviceMonitor.Font")));
			this.btnDeviceMonitor.Image = ((System.Drawing.Image)(resources.GetObject("btnDeviceMonitor.Image")));
			this.btnDeviceMonitor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeviceMonitor.ImageAlign")));
			this.btnDeviceMonitor.ImageIndex = ((int)(resources.GetObject("btnDeviceMonitor.ImageIndex")));
			this.btnDeviceMonitor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDeviceMonitor.ImeMode")));
			this.btnDeviceMonitor.Location = ((System.Drawing.Point)(resources.GetObject("btnDeviceMonitor.Location")));
			this.btnDeviceMonitor.Name = "btnDeviceMonitor";
			this.btnDeviceMonitor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDeviceMonitor.RightToLeft")));
			this.btnDeviceMonitor.Size = ((System.Drawing.Size)(resources.GetObject("btnDeviceMonitor.Size")));
			this.btnDeviceMonitor.TabIndex = ((int)(resources.GetObject("btnDeviceMonitor.TabIndex")));
			this.btnDeviceMonitor.Text = resources.GetString("btnDeviceMonitor.Text");
			this.btnDeviceMonitor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeviceMonitor.TextAlign")));
			this.btnDeviceMonitor.Visible = ((bool)(resources.GetObject("btnDeviceMonitor.Visible")));
			this.btnDeviceMonitor.Click += new System.EventHandler(this.btnDeviceMonitor_Click);
			// 
			// btnSymbolMonitor
			// 
			this.btnSymbolMonitor.AccessibleDescription = ((string)(resources.GetObject("btnSymbolMonitor.AccessibleDescription")));
			this.btnSymbolMonitor.AccessibleName = ((string)(resources.GetObject("btnSymbolMonitor.AccessibleName")));
			this.btnSymbolMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSymbolMonitor.Anchor")));
			this.btnSymbolMonitor.BackColor = System.Drawing.SystemColors.Control;
			this.btnSymbolMonitor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSymbolMonitor.BackgroundImage")));
			this.btnSymbolMonitor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSymbolMonitor.Dock")));
			this.btnSymbolMonitor.Enabled = ((bool)(resources.GetObject("btnSymbolMonitor.Enabled")));
			this.btnSymbolMonitor.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSymbolMonitor.FlatStyle")));
			this.btnSymbolMonitor.Font = ((System.Drawing.Font)(resources.GetObject("btnSymbolMonitor.Font")));
			this.btnSymbolMonitor.Image = ((System.Drawing.Image)(resources.GetObject("btnSymbolMonitor.Image")));
			this.btnSymbolMonitor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSymbolMonitor.ImageAlign")));
			this.btnSymbolMonitor.ImageIndex = ((int)(resources.GetObject("btnSymbolMonitor.ImageIndex")));
			this.btnSymbolMonitor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSymbolMonitor.ImeMode")));
			this.btnSymbolMonitor.Location = ((System.Drawing.Point)(resources.GetObject("btnSymbolMonitor.Location")));
			this.btnSymbolMonitor.Name = "btnSymbolMonitor";
			this.btnSymbolMonitor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSymbolMonitor.RightToLeft")));
			this.btnSymbolMonitor.Size = ((System.Drawing.Size)(resources.GetObject("btnSymbolMonitor.Size")));
			this.btnSymbolMonitor.TabIndex = ((int)(resources.GetObject("btnSymbolMonitor.TabIndex")));
			this.btnSymbolMonitor.Text = resources.GetString("btnSymbolMonitor.Text");
			this.btnSymbolMonitor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSymbolMonitor.TextAlign")));
			this.btnSymbolMonitor.Visible = ((bool)(resources.GetObject("btnSymbolMonitor.Visible")));
			this.btnSymbolMonitor.Click += new System.EventHandler(this.btnSymbolMonitor_Click);
			// 
			// btnLogViewer
			// 
			this.btnLogViewer.AccessibleDescription = ((string)(resources.GetObject("btnLogViewer.AccessibleDescription")));
			this.btnLogViewer.AccessibleName = ((string)(resources.GetObject("btnLogViewer.AccessibleName")));
			this.btnLogViewer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnLogViewer.Anchor")));
			this.btnLogViewer.BackColor = System.Drawing.SystemColors.Control;
			this.btnLogViewer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLogViewer.BackgroundImage")));
			this.btnLogViewer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnLogViewer.Dock")));
			this.btnLogViewer.Enabled = ((bool)(resources.GetObject("btnLogViewer.Enabled")));
			this.btnLogViewer.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnLogViewer.FlatStyle")));
			this.btnLogViewer.Font = ((System.Drawing.Font)(resources.GetObject("btnLogViewer.Font")));
			this.btnLogViewer.Image = ((System.Drawing.Image)(resources.GetObject("btnLogViewer.Image")));
			this.btnLogViewer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnLogViewer.ImageAlign")));
			this.btnLogViewer.ImageIndex = ((int)(resources.GetObject("btnLogViewer.ImageIndex")));
			this.btnLogViewer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnLogViewer.ImeMode")));
			this.btnLogViewer.Location = ((System.Drawing.Point)(resources.GetObject("btnLogViewer.Location")));
			this.btnLogViewer.Name = "btnLogViewer";
			this.btnLogViewer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnLogViewer.RightToLeft")));
			this.btnLogViewer.Size = ((System.Drawing.Size)(resources.GetObject("btnLogViewer.Size")));
			this.btnLogViewer.TabIndex = ((int)(resources.GetObject("btnLogViewer.TabIndex")));
			this.btnLogViewer.Text = resources.GetString("btnLogViewer.Text");
			this.btnLogViewer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnLogViewer.TextAlign")));
			this.btnLogViewer.Visible = ((bool)(resources.GetObject("btnLogViewer.Visible")));
			this.btnLogViewer.Click += new System.EventHandler(this.btnLogViewer_Click);
			// 
			// btnDevAcsLog
			// 
			this.btnDevAcsLog.AccessibleDescription = ((string)(resources.GetObject("btnDevAcsLog.AccessibleDescription")));
			this.btnDevAcsLog.AccessibleName = ((string)(resources.GetObject("btnDevAcsLog.AccessibleName")));
			this.btnDevAcsLog.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDevAcsLog.Anchor")));
			this.btnDevAcsLog.BackColor = System.Drawing.SystemColors.Control;
			this.btnDevAcsLog.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDevAcsLog.BackgroundImage")));
			this.btnDevAcsLog.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDevAcsLog.Dock")));
			this.btnDevAcsLog.Enabled = ((bool)(resources.GetObject("btnDevAcsLog.Enabled")));
			this.btnDevAcsLog.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDevAcsLog.FlatStyle")));
			this.btnDevAcsLog.Font = ((System.Drawing.Font)(resources.GetObject("btnDevAcsLog.Font")));
			this.btnDevAcsLog.Image = ((System.Drawing.Image)(resources.GetObject("btnDevAcsLog.Image")));
			this.btnDevAcsLog.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDevAcsLog.ImageAlign")));
			this.btnDevAcsLog.ImageIndex = ((int)(resources.GetObject("btnDevAcsLog.ImageIndex")));
			this.btnDevAcsLog.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDevAcsLog.ImeMode")));
			this.btnDevAcsLog.Location = ((System.Drawing.Point)(resources.GetObject("btnDevAcsLog.Location")));
			this.btnDevAcsLog.Name = "btnDevAcsLog";
			this.btnDevAcsLog.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDevAcsLog.RightToLeft")));
			this.btnDevAcsLog.Size = ((System.Drawing.Size)(resources.GetObject("btnDevAcsLog.Size")));
			this.btnDevAcsLog.TabIndex = ((int)(resources.GetObject("btnDevAcsLog.TabIndex")));
			this.btnDevAcsLog.Text = resources.GetString("btnDevAcsLog.Text");
			this.btnDevAcsLog.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDevAcsLog.TextAlign")));
			this.btnDevAcsLog.Visible = ((bool)(resources.GetObject("btnDevAcsLog.Visible")));
			this.btnDevAcsLog.Click += new System.EventHandler(this.btnDevAcsLog_Click);
			// 
			// MenuBox
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.ControlDark;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.btnDevAcsLog);
			this.Controls.Add(this.btnLogViewer);
			this.Controls.Add(this.btnSymbolMonitor);
			this.Controls.Add(this.btnDeviceMonitor);
			this.Controls.Add(this.btnStatusMonitor);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MenuBox";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		private void InitializeString()
		{
			// Runs after InitializeComponent, so these strings replace the button texts read from
			// the resource file.
			btnStatusMonitor.Text = GetLocalString("btnStatusMonitor.Text");
			btnDeviceMonitor.Text = GetLocalString("btnDeviceMonitor.Text");
			btnSymbolMonitor.Text = GetLocalString("btnSymbolMonitor.Text");
			btnLogViewer.Text = GetLocalString("btnLogViewer.Text");
			btnDevAcsLog.Text = GetLocalString("btnDevAcsLog.Text");
		}

		/// <summary>
		/// ローカライズされたテキストを取得
		/// </summary>
		/// <param name="keyword">キー文字列</param>
		/// <returns>ローカライズされたテキスト</returns>
		private string GetLocalString(string keyword)
		{
			// For example, "btnLogViewer.Text" becomes "APST.Status.MenuBox.btnLogViewer.Text".
			return StringManager.GetString( "APST.Status.MenuBox."+keyword );
		}

		/// <summary>
		/// ステータス機能起動前処理
		/// </summary>
		/// <param name="dialog_title_key_string">ダイアログタイトル文字列キー</param>
		/// <returns>処理成功（true）／失敗（false）</returns>
		private bool PrepareStatusFunction(KeyString dialog_title_key_string)
		{
			//現在編集しているNPJファイル名と、
			//プロサーバのモニタ対象NPJファイル名、変更検査番号とを比較し、
			//食い違っている場合は、プロサーバを起動（または再起動）して、
			//新しいNPJファイルをロードする

			string LoadedNpjPath = "";
			// Only IsProServerRunning fills these, in the saved-project branch; the other branches
			// never read them.
			int LoadedVCnt = 0;

			// No open file name means the project has never been saved, so it has to be saved
			// before the server can load it from disk. Declining the prompt cancels the monitor.
			if(TableManager.NPJTables.OpenFileName() == "")
			{
				// A Yes answer saves the project, updates the window title and asks the server to
				// load the saved path. A failed save, a failed load or a No answer returns false,
				// and the tool is not started.
				if(MessageManager.YesNoMessage(dialog_title_key_string, MMK.SHOW_NPJ_FILE_NOT_SAVING_BECAUSEOF_RELOADING_TO_PROSERVER, StringManager.GetString(dialog_title_key_string)))
				{
					// Assumes this control sits in a StatusMain hosted by MainForm; the casts
					// throw if it is placed anywhere else.
					if(!((MainForm)Parent.Parent).Save(true, true)) return false;
					((MainForm)Parent.Parent).TitleOpenFileNameUpdate();
					String OpenFilePath = TableManager.NPJTables.OpenFilePath();
                    // A nonzero result means the server load failed, and the monitor is not
                    // started.
                    int ret = LibWrap.EasyLoadNetworkProjectWithErrorMessageW(OpenFilePath);
					if(ret != 0) return false;
				}
				else return false;
			}
			else if(((NPJDb.INPJ)TableManager.NPJTables).IsEdit())
			{
				// Same sequence as for an unsaved project, except that Save receives false as its
				// first argument.
				if(MessageManager.YesNoMessage(dialog_title_key_string, MMK.SHOW_NPJ_FILE_NOT_SAVING_BECAUSEOF_RELOADING_TO_PROSERVER, StringManager.GetString(dialog_title_key_string)))
				{
					if(!((MainForm)Parent.Parent).Save(false, true)) return false;
					((MainForm)Parent.Parent).TitleOpenFileNameUpdate();
					String OpenFilePath = TableManager.NPJTables.OpenFilePath();
                    int ret = LibWrap.EasyLoadNetworkProjectWithErrorMessageW(OpenFilePath);
					if(ret != 0) return false;
				}
				else return false;
			}
			else
			{
				// The project is saved, but the server may still hold another file or an older
				// build of this one.
				int last_build_number = T_NpjLog.GetLastNpjBuildNumber();
				bool is_prosvr_running = false;
				// Example: a running server with this file loaded but a count of 4, while the last
				// logged build is 5, still triggers the reload prompt; only a running server with
				// the same path and an equal count skips it.
				is_prosvr_running = UnManageDLLCaller.IsProServerRunning(out LoadedNpjPath, out LoadedVCnt);
				// The path is compared ignoring case. A server that is not running, a different
				// file, or a build count that differs from the last logged build all force a
				// reload.
				if(!is_prosvr_running || String.Compare(LoadedNpjPath, APSTManager.NpjFile, true) != 0 || LoadedVCnt != last_build_number)
				{
					KeyStringWithArg submessage;
					// The prompt says "load" when the server is already running and "start" when
					// it is not.
					if(is_prosvr_running) submessage = MMK.LOADING_BEFORE_IT_EXECUTES;
					else										submessage = MMK.STARTING_BEFORE_IT_EXECUTES;

					if(MessageManager.YesNoMessage(
						dialog_title_key_string, submessage, StringManager.GetString(dialog_title_key_string) ))
					{
						// Nothing is saved in this branch, since the project has no unsaved edits
						// and the file on disk is the one to load.
						String OpenFilePath = TableManager.NPJTables.OpenFilePath();
                        int ret = LibWrap.EasyLoadNetworkProjectWithErrorMessageW(OpenFilePath);
						if(ret != 0) return false;
					}
					else return false;
				}
			}

			((StatusMain)Parent).Reset();
			// True lets the caller start its tool; reaching here means no reload was needed or the
			// reload succeeded.
			return(true);
		}

		/// <summary>
		/// [アプリケーション]-[ステータスモニタ][状態]
		/// </summary>
		private void btnStatusMonitor_Click(object sender, System.EventArgs e)
		{
			// The title key is used both for the prompts and for the error message, so each
			// button's dialogs carry its own caption.
			if( !PrepareStatusFunction(SMK.APST_Status_MenuBox_btnStatusMonitor_Text) ) return;
			
            int ret = LibWrap.EasyForkStsMon();
			if(ret != 0) MessageManager.ProEasyErrorMessage(SMK.APST_Status_MenuBox_btnStatusMonitor_Text, ret);
			// Unlike the other handlers, this one skips the reset when the control has no parent.
			if(Parent != null) ((StatusMain)Parent).Reset();
			return;
		}

		/// <summary>
		/// [アプリケーション]-[ステータスモニタ][デバイス]
		/// </summary>
		private void btnDeviceMonitor_Click(object sender, System.EventArgs e)
		{
			if( !PrepareStatusFunction(SMK.APST_Status_MenuBox_btnDeviceMonitor_Text) ) return;
			
            // An empty parameter is passed here; DeviceMonitor passes the caller's value instead.
            int ret = LibWrap.EasyForkDevMonW("");
			if(ret != 0) MessageManager.ProEasyErrorMessage(SMK.APST_Status_MenuBox_btnDeviceMonitor_Text, ret);
			((StatusMain)Parent).Reset();
			return;
		}

		/// <summary>
		/// [アプリケーション]-[ステータスモニタ][デバイス]
		/// </summary>
		internal void DeviceMonitor(string monitro_parameter)
		{
			if( !PrepareStatusFunction(SMK.APST_Status_MenuBox_btnDeviceMonitor_Text) ) return;
			
            int ret = LibWrap.EasyForkDevMonW( monitro_parameter );
			// This overload also receives the control, and no second reset follows, so only
			// PrepareStatusFunction resets the parent on this path.
			if(ret != 0) MessageManager.ProEasyErrorMessage(this, SMK.APST_Status_MenuBox_btnDeviceMonitor_Text, ret);
			return;
		}

		/// <summary>
		/// [アプリケーション]-[ステータスモニタ][シンボル]
		/// </summary>
		private void btnSymbolMonitor_Click(object sender, System.EventArgs e)
		{
			if( !PrepareStatusFunction(SMK.APST_Status_MenuBox_btnSymbolMonitor_Text) ) return;
			
            int ret = LibWrap.EasyForkSymMonW("");
			if(ret != 0) MessageManager.ProEasyErrorMessage(SMK.APST_Status_MenuBox_btnSymbolMonitor_Text, ret);
			((StatusMain)Parent).Reset();
			return;
		}

		/// <summary>
		/// [アプリケーション]-[ステータスモニタ][ログ]
		/// </summary>
		private void btnLogViewer_Click(object sender, System.EventArgs e)
		{
            // Opens without checking which project the server has loaded.
            int ret = LibWrap.EasyForkLogViewer();
			// The parent is reset even when the launch fails.
			if(ret != 0) MessageManager.ProEasyErrorMessage(SMK.APST_Status_MenuBox_btnLogViewer_Text, ret);
			((StatusMain)Parent).Reset();
			return;
		}

		/// <summary>
		/// [アプリケーション]-[ステータスモニタ][作図／ACSログ]
		/// </summary>
		private void btnDevAcsLog_Click(object sender, System.EventArgs e)
		{
			// Same prepare, launch, report and reset sequence as the other monitor buttons.
			if( !PrepareStatusFunction(SMK.APST_Status_MenuBox_btnDevAcsLog_Text) ) return;
			
            int ret = LibWrap.EasyForkDevAcsLog();
			if(ret != 0) MessageManager.ProEasyErrorMessage(SMK.APST_Status_MenuBox_btnDevAcsLog_Text, ret);
			((StatusMain)Parent).Reset();
			return;
		}
	}
}
