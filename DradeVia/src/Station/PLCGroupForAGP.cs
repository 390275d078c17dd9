/*
 * A WinForms user control that edits one driver connection row (m_db) and the PLC rows under it.
 * The maker combo narrows the driver combo, the chosen driver decides the port list, and a grid
 * shows PLC rows from a shared table. LinkTmpTables must supply that table before a row is
 * assigned through ConnectDriverRow; the assignment runs InitBinding, which sets filters and
 * selections and ends in ResumeBinding. ResumeBinding is the one routine that refills the driver
 * and port lists and enables the controls from m_db. The selection handlers write the maker,
 * driver or port into m_db, may add or delete PLC rows, and raise DriverChanged, PLCAdded,
 * PLCChanged, PLCDeleted or DataEdited for the host; they share lckCtrlSetting, running only when
 * CheckLock succeeds, unlocking on every exit, and doing nothing while sp.StoringDataBase is set.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data;
using System.Resources;

using ObsaTia.Class;
using ObsaTia.Data;
using ObsaTia.Controls;
using ObsaTia.Interface;
using ObsaTia;
using APSTEnv;
using APSTLw;

namespace DradeVia.Station
{
	/// <summary>
	/// 接続ドライバとPLCの設定を編集するユーザコントロールです。
	/// </summary>
	public class PLCGroupForAGP : System.Windows.Forms.UserControl , IEditOperate
	{
		/// <summary>
		/// PLCGroupEvntArgsのイベント追加
		/// </summary>
		public class PLCGroupForAGPEventArgs : EventArgs
		{
			/// <summary>
			/// The PLC the event concerns; DriverChanged and PLCDeleted always pass null here, so
			/// handlers of those two events must not read it.
			/// </summary>
			public T_ConnectPLC m_dbPLC;

			//コンストラクタ
			public PLCGroupForAGPEventArgs(T_ConnectPLC targetPLC)
			{
				m_dbPLC = targetPLC;
			}
		}

		//イベント定義
		public delegate void PLCGroupForAGPEventHandler(object sender, PLCGroupForAGPEventArgs e);

		//DriverChangedイベント
		public event PLCGroupForAGPEventHandler DriverChanged;
		/// <summary>
		/// Raises DriverChanged with a null PLC; it is called after a maker or driver change, once
		/// ResumeBinding has refreshed the controls.
		/// </summary>
		private void SendDriverChanged()
		{
			if (DriverChanged != null)
			{
                DriverChanged(this, new PLCGroupForAGPEventArgs(null));
			}
		}

		//PLCAddedイベント
		public event PLCGroupForAGPEventHandler PLCAdded;
		/// <summary>
		/// Raises PLCAdded for a row just added to the PLC table, either through the grid's new-row
		/// line or by AddDefaultPLC.
		/// </summary>
		private void SendPLCAdded(T_ConnectPLC target)
		{
			if (PLCAdded != null)
			{
				PLCAdded(this, new PLCGroupForAGPEventArgs(target));
			}
		}

		//PLCChangedイベント
		public event PLCGroupForAGPEventHandler PLCChanged;
		/// <summary>
		/// Raises PLCChanged for a grid row edited in place, or after the machine dialog has
		/// written new Tmp fields.
		/// </summary>
		private void SendPLCChanged(T_ConnectPLC target)
		{
			if (PLCChanged != null)
			{
				PLCChanged(this, new PLCGroupForAGPEventArgs(target));
			}
		}

		//PLCDeletedイベント
		public event PLCGroupForAGPEventHandler PLCDeleted;
		/// <summary>
		/// Raises PLCDeleted with a null PLC after rows were removed, whether by the user or by
		/// ClearAllPLC when the link kind flips.
		/// </summary>
		private void SendPLCDeleted()
		{
			if (PLCDeleted != null)
			{
                PLCDeleted(this, new PLCGroupForAGPEventArgs(null));
			}
		}

		//DataEditedイベント
		public event EventHandler DataEdited;
		/// <summary>
		/// Passes the original EventArgs through unchanged, so a handler cannot tell from it which
		/// control reported the edit.
		/// </summary>
		private void SendDataEdited(EventArgs e)
		{
			if (DataEdited != null)
			{
				DataEdited(this, e);
			}
		}

		/// <summary>
		/// ログ管理クラス
		/// </summary>
		private Lw lw = new Lw("PLCGroupForAGP");

        /// <summary>
        /// ドライバ情報を保持するクラス（型）
        /// </summary>
        private T_ConnectDriver m_db = new T_ConnectDriver();

        /// <summary>
        /// 機種リスト
        /// </summary>
		private DataView dvMakerList;
		/// <summary>
		/// Bound in InitializeControls to dvMakerList, with the maker name as both display text and
		/// value; SetMakerListFilter switches it between only the empty entry and every non-empty
		/// maker.
		/// </summary>
		private ComboBox cbMaker;
        private Label lblMaker;

		/// <summary>
		/// PLCのリスト表示用テーブル
		/// </summary>
		private DataView dvPLC;

		/// <summary>
		/// PLCのリスト表示用テーブル(グリッドで利用)
		/// </summary>
		private DataGridWithDelete dgdPLC;

		/// <summary>
		/// PLC表示用DataGrdiのスタイル
		/// </summary>
		private DataGridTableStyle dgtsPLC;
		/// <summary>
		/// Grid column for the machine name; InitializeControls gives its text box
		/// forbidden-character filtering, edit reporting and a MaxLength taken from the table
		/// schema.
		/// </summary>
		private DataGridTextBoxColumn dgtbcMachineName;
		/// <summary>
		/// Grid column for the summary; typing into it is blocked, and a click on it opens the
		/// machine dialog through PLCSummaryButton_Click.
		/// </summary>
		private DataGridTextBoxColumn dgtbcSummary;

		/// <summary>
		/// ドライバ機種リスト用DataView
		/// </summary>
		private DataView dvDriverList;

		/// <summary>
		/// ドライバ機種リスト
		/// </summary>
		private ComboBox cbDriverList;
		private Label lblDriverList;

		/// <summary>
		/// ポートリスト
		/// </summary>
		private ComboBox  cbPort;
		private Label  lblPort;

		/// <summary>
		/// ポートリスト用テーブル
		/// </summary>
		private DataTable m_tPort;

		/// <summary>
		/// PLCのリストのコンテキストメニュー
		/// </summary>
		private ContextMenu cmPLC;

		/// <summary>
		/// The member's value indexes cmPLC.MenuItems in InitializeString, matching the Index of 0
		/// that the designer gives miDelete.
		/// </summary>
		enum DataGridContextMenu
		{
			Delete
		}

		/// <summary>
		/// メニューアイテム
		/// </summary>
		private MenuItem miDelete;

		/// <summary>
		/// Portの表示件数拡張を行ったかどうか
		/// </summary>
		private bool m_PortListExtendMode ;

		/// <summary>
		/// リソースエラー通知に利用するDradeViaクラス
		/// </summary>
		private StationProperty sp;

        /// <summary>
        /// LowerのPLC情報保存クラス
        /// </summary>
        private stcRegistPLC m_RegistTopPLC = new stcRegistPLC();

		/// <summary>
		/// ツールチップ
		/// </summary>
		private ToolTip tt;

        /// <summary>
        /// 拡張アスキーナンバーUpDown
        /// </summary>
        private NumericUpDownWithToolTip nudEXTENDED_CHG_ASCI;
        private Label lblEXTENDED_CHG_ASCI;
        private Label lblMAX;
        /// <summary>
        /// Shows the PLC limit computed by SetMaxPLCCount, or stays empty when no limit applies.
        /// </summary>
        private Label lblMAXPLC;

        /// <summary>
        /// ドライバのポート情報設定ダイアログを出すボタン
        /// </summary>
        private Button btnPort;

        /// <summary>
        /// デザイナ用コンテナ
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 機種切り替えによる特定メソッドへの再入機能消去
        /// </summary>
        private ReqestSemaphore lckCtrlSetting = new ReqestSemaphore();

        /// <summary>
        /// 一定時間後にサマリーが編集可能になるイベントのチェック用
        /// </summary>
        private TimeSpanChecker SummaryEntryChecker = new TimeSpanChecker();

        /// <summary>
        /// 製造元
        /// </summary>
        private string m_MakerName = "";


		/// <summary>
		/// Order matters: InitializeComponent creates the controls that the three later calls fill.
		/// If TableManager is not yet initialized at construction, InitializeControls leaves the
		/// combos unbound and the grid text boxes without handlers.
		/// </summary>
		public PLCGroupForAGP()
		{
			//この呼び出しはデザイナーで必要です。
			InitializeComponent();

			//ローカライズした文字列の設定
			InitializeString();

            //リソースが初期化された後の処理
			InitializeControls();

			//ツールチップの設定
			InitializeToolTip();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the ToolTip created with it in InitializeComponent, so disposing
				// it also disposes tt.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PLCGroupForAGP));
            this.dgdPLC = new ObsaTia.Controls.DataGridWithDelete();
            this.cmPLC = new System.Windows.Forms.ContextMenu();
            this.miDelete = new System.Windows.Forms.MenuItem();
            this.dvPLC = new System.Data.DataView();
            this.dgtsPLC = new System.Windows.Forms.DataGridTableStyle();
            this.dgtbcMachineName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgtbcSummary = new System.Windows.Forms.DataGridTextBoxColumn();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.cbDriverList = new System.Windows.Forms.ComboBox();
            this.lblDriverList = new System.Windows.Forms.Label();
            this.cbMaker = new System.Windows.Forms.ComboBox();
            this.lblMaker = new System.Windows.Forms.Label();
            this.dvMakerList = new System.Data.DataView();
            this.dvDriverList = new System.Data.DataView();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.nudEXTENDED_CHG_ASCI = new ObsaTia.Controls.NumericUpDownWithToolTip();
            this.lblEXTENDED_CHG_ASCI = new System.Windows.Forms.Label();
            this.lblMAX = new System.Windows.Forms.Label();
            this.lblMAXPLC = new System.Windows.Forms.Label();
            this.btnPort = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgdPLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMakerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvDriverList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEXTENDED_CHG_ASCI)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdPLC
            // 
            this.dgdPLC.AccessibleDescription = resources.GetString("dgdPLC.AccessibleDescription");
            this.dgdPLC.AccessibleName = resources.GetString("dgdPLC.AccessibleName");
            this.dgdPLC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dgdPLC.Anchor")));
            this.dgdPLC.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgdPLC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dgdPLC.BackgroundImage")));
            this.dgdPLC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdPLC.ButtonWidth = 80;
            this.dgdPLC.CaptionBackColor = System.Drawing.SystemColors.Control;
            this.dgdPLC.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dgdPLC.CaptionFont")));
            this.dgdPLC.ContextMenu = this.cmPLC;
            this.dgdPLC.DataMember = "";
            this.dgdPLC.DataSource = this.dvPLC;
            this.dgdPLC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dgdPLC.Dock")));
            this.dgdPLC.Enabled = ((bool)(resources.GetObject("dgdPLC.Enabled")));
            this.dgdPLC.Font = ((System.Drawing.Font)(resources.GetObject("dgdPLC.Font")));
            this.dgdPLC.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgdPLC.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgdPLC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dgdPLC.ImeMode")));
            this.dgdPLC.Location = ((System.Drawing.Point)(resources.GetObject("dgdPLC.Location")));
            this.dgdPLC.Name = "dgdPLC";
            this.dgdPLC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dgdPLC.RightToLeft")));
            this.dgdPLC.Size = ((System.Drawing.Size)(resources.GetObject("dgdPLC.Size")));
            this.dgdPLC.TabIndex = ((int)(resources.GetObject("dgdPLC.TabIndex")));
            this.dgdPLC.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dgtsPLC});
            this.tt.SetToolTip(this.dgdPLC, resources.GetString("dgdPLC.ToolTip"));
            this.dgdPLC.Visible = ((bool)(resources.GetObject("dgdPLC.Visible")));
            this.dgdPLC.DeleteButtonClick += new System.ComponentModel.CancelEventHandler(this.PLCDeleteButtonClick);
            // 
            // cmPLC
            // 
            this.cmPLC.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miDelete});
            this.cmPLC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmPLC.RightToLeft")));
            // 
            // miDelete
            // 
            this.miDelete.Enabled = ((bool)(resources.GetObject("miDelete.Enabled")));
            this.miDelete.Index = 0;
            this.miDelete.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miDelete.Shortcut")));
            this.miDelete.ShowShortcut = ((bool)(resources.GetObject("miDelete.ShowShortcut")));
            this.miDelete.Text = resources.GetString("miDelete.Text");
            this.miDelete.Visible = ((bool)(resources.GetObject("miDelete.Visible")));
            this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
            // 
            // dvPLC
            // 
            this.dvPLC.AllowDelete = false;
            this.dvPLC.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.dvPLC_ListChanged);
            // 
            // dgtsPLC
            // 
            this.dgtsPLC.DataGrid = this.dgdPLC;
            this.dgtsPLC.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgtbcMachineName,
            this.dgtbcSummary});
            this.dgtsPLC.HeaderFont = ((System.Drawing.Font)(resources.GetObject("dgtsPLC.HeaderFont")));
            this.dgtsPLC.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgtsPLC.MappingName = "ConnectPLC";
            this.dgtsPLC.PreferredColumnWidth = ((int)(resources.GetObject("dgtsPLC.PreferredColumnWidth")));
            this.dgtsPLC.PreferredRowHeight = ((int)(resources.GetObject("dgtsPLC.PreferredRowHeight")));
            this.dgtsPLC.RowHeaderWidth = ((int)(resources.GetObject("dgtsPLC.RowHeaderWidth")));
            // 
            // dgtbcMachineName
            // 
            this.dgtbcMachineName.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgtbcMachineName.Alignment")));
            this.dgtbcMachineName.Format = "";
            this.dgtbcMachineName.FormatInfo = null;
            this.dgtbcMachineName.HeaderText = resources.GetString("dgtbcMachineName.HeaderText");
            this.dgtbcMachineName.MappingName = resources.GetString("dgtbcMachineName.MappingName");
            this.dgtbcMachineName.NullText = resources.GetString("dgtbcMachineName.NullText");
            this.dgtbcMachineName.Width = ((int)(resources.GetObject("dgtbcMachineName.Width")));
            // 
            // dgtbcSummary
            // 
            this.dgtbcSummary.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgtbcSummary.Alignment")));
            this.dgtbcSummary.Format = "";
            this.dgtbcSummary.FormatInfo = null;
            this.dgtbcSummary.HeaderText = resources.GetString("dgtbcSummary.HeaderText");
            this.dgtbcSummary.MappingName = resources.GetString("dgtbcSummary.MappingName");
            this.dgtbcSummary.NullText = resources.GetString("dgtbcSummary.NullText");
            this.dgtbcSummary.Width = ((int)(resources.GetObject("dgtbcSummary.Width")));
            // 
            // cbPort
            // 
            this.cbPort.AccessibleDescription = resources.GetString("cbPort.AccessibleDescription");
            this.cbPort.AccessibleName = resources.GetString("cbPort.AccessibleName");
            this.cbPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbPort.Anchor")));
            this.cbPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbPort.BackgroundImage")));
            this.cbPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbPort.Dock")));
            this.cbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPort.Enabled = ((bool)(resources.GetObject("cbPort.Enabled")));
            this.cbPort.Font = ((System.Drawing.Font)(resources.GetObject("cbPort.Font")));
            this.cbPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbPort.ImeMode")));
            this.cbPort.IntegralHeight = ((bool)(resources.GetObject("cbPort.IntegralHeight")));
            this.cbPort.ItemHeight = ((int)(resources.GetObject("cbPort.ItemHeight")));
            this.cbPort.Location = ((System.Drawing.Point)(resources.GetObject("cbPort.Location")));
            this.cbPort.MaxDropDownItems = ((int)(resources.GetObject("cbPort.MaxDropDownItems")));
            this.cbPort.MaxLength = ((int)(resources.GetObject("cbPort.MaxLength")));
            this.cbPort.Name = "cbPort";
            this.cbPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbPort.RightToLeft")));
            this.cbPort.Size = ((System.Drawing.Size)(resources.GetObject("cbPort.Size")));
            this.cbPort.TabIndex = ((int)(resources.GetObject("cbPort.TabIndex")));
            this.cbPort.Text = resources.GetString("cbPort.Text");
            this.tt.SetToolTip(this.cbPort, resources.GetString("cbPort.ToolTip"));
            this.cbPort.Visible = ((bool)(resources.GetObject("cbPort.Visible")));
            this.cbPort.SelectedValueChanged += new System.EventHandler(this.cbPort_SelectedValueChanged);
            this.cbPort.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            this.cbPort.DropDown += new System.EventHandler(this.cbPort_DropDown);
            // 
            // lblPort
            // 
            this.lblPort.AccessibleDescription = resources.GetString("lblPort.AccessibleDescription");
            this.lblPort.AccessibleName = resources.GetString("lblPort.AccessibleName");
            this.lblPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPort.Anchor")));
            this.lblPort.AutoSize = ((bool)(resources.GetObject("lblPort.AutoSize")));
            this.lblPort.BackColor = System.Drawing.Color.Silver;
            this.lblPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPort.Dock")));
            this.lblPort.Enabled = ((bool)(resources.GetObject("lblPort.Enabled")));
            this.lblPort.Font = ((System.Drawing.Font)(resources.GetObject("lblPort.Font")));
            this.lblPort.Image = ((System.Drawing.Image)(resources.GetObject("lblPort.Image")));
            this.lblPort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPort.ImageAlign")));
            this.lblPort.ImageIndex = ((int)(resources.GetObject("lblPort.ImageIndex")));
            this.lblPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPort.ImeMode")));
            this.lblPort.Location = ((System.Drawing.Point)(resources.GetObject("lblPort.Location")));
            this.lblPort.Name = "lblPort";
            this.lblPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPort.RightToLeft")));
            this.lblPort.Size = ((System.Drawing.Size)(resources.GetObject("lblPort.Size")));
            this.lblPort.TabIndex = ((int)(resources.GetObject("lblPort.TabIndex")));
            this.lblPort.Text = resources.GetString("lblPort.Text");
            this.lblPort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPort.TextAlign")));
            this.tt.SetToolTip(this.lblPort, resources.GetString("lblPort.ToolTip"));
            this.lblPort.Visible = ((bool)(resources.GetObject("lblPort.Visible")));
            // 
            // cbDriverList
            // 
            this.cbDriverList.AccessibleDescription = resources.GetString("cbDriverList.AccessibleDescription");
            this.cbDriverList.AccessibleName = resources.GetString("cbDriverList.AccessibleName");
            this.cbDriverList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbDriverList.Anchor")));
            this.cbDriverList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbDriverList.BackgroundImage")));
            this.cbDriverList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbDriverList.Dock")));
            this.cbDriverList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDriverList.DropDownWidth = 180;
            this.cbDriverList.Enabled = ((bool)(resources.GetObject("cbDriverList.Enabled")));
            this.cbDriverList.Font = ((System.Drawing.Font)(resources.GetObject("cbDriverList.Font")));
            this.cbDriverList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbDriverList.ImeMode")));
            this.cbDriverList.IntegralHeight = ((bool)(resources.GetObject("cbDriverList.IntegralHeight")));
            this.cbDriverList.ItemHeight = ((int)(resources.GetObject("cbDriverList.ItemHeight")));
            this.cbDriverList.Location = ((System.Drawing.Point)(resources.GetObject("cbDriverList.Location")));
            this.cbDriverList.MaxDropDownItems = ((int)(resources.GetObject("cbDriverList.MaxDropDownItems")));
            this.cbDriverList.MaxLength = ((int)(resources.GetObject("cbDriverList.MaxLength")));
            this.cbDriverList.Name = "cbDriverList";
            this.cbDriverList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbDriverList.RightToLeft")));
            this.cbDriverList.Size = ((System.Drawing.Size)(resources.GetObject("cbDriverList.Size")));
            this.cbDriverList.TabIndex = ((int)(resources.GetObject("cbDriverList.TabIndex")));
            this.cbDriverList.Text = resources.GetString("cbDriverList.Text");
            this.tt.SetToolTip(this.cbDriverList, resources.GetString("cbDriverList.ToolTip"));
            this.cbDriverList.Visible = ((bool)(resources.GetObject("cbDriverList.Visible")));
            this.cbDriverList.DropDown += new System.EventHandler(this.cbDriverList_DropDown);
            this.cbDriverList.SelectedValueChanged += new System.EventHandler(this.cbDriverList_SelectedValueChanged);
            // 
            // lblDriverList
            // 
            this.lblDriverList.AccessibleDescription = resources.GetString("lblDriverList.AccessibleDescription");
            this.lblDriverList.AccessibleName = resources.GetString("lblDriverList.AccessibleName");
            this.lblDriverList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDriverList.Anchor")));
            this.lblDriverList.AutoSize = ((bool)(resources.GetObject("lblDriverList.AutoSize")));
            this.lblDriverList.BackColor = System.Drawing.Color.Silver;
            this.lblDriverList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDriverList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDriverList.Dock")));
            this.lblDriverList.Enabled = ((bool)(resources.GetObject("lblDriverList.Enabled")));
            this.lblDriverList.Font = ((System.Drawing.Font)(resources.GetObject("lblDriverList.Font")));
            this.lblDriverList.Image = ((System.Drawing.Image)(resources.GetObject("lblDriverList.Image")));
            this.lblDriverList.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDriverList.ImageAlign")));
            this.lblDriverList.ImageIndex = ((int)(resources.GetObject("lblDriverList.ImageIndex")));
            this.lblDriverList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDriverList.ImeMode")));
            this.lblDriverList.Location = ((System.Drawing.Point)(resources.GetObject("lblDriverList.Location")));
            this.lblDriverList.Name = "lblDriverList";
            this.lblDriverList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDriverList.RightToLeft")));
            this.lblDriverList.Size = ((System.Drawing.Size)(resources.GetObject("lblDriverList.Size")));
            this.lblDriverList.TabIndex = ((int)(resources.GetObject("lblDriverList.TabIndex")));
            this.lblDriverList.Text = resources.GetString("lblDriverList.Text");
            this.lblDriverList.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDriverList.TextAlign")));
            this.tt.SetToolTip(this.lblDriverList, resources.GetString("lblDriverList.ToolTip"));
            this.lblDriverList.Visible = ((bool)(resources.GetObject("lblDriverList.Visible")));
            // 
            // cbMaker
            // 
            this.cbMaker.AccessibleDescription = resources.GetString("cbMaker.AccessibleDescription");
            this.cbMaker.AccessibleName = resources.GetString("cbMaker.AccessibleName");
            this.cbMaker.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbMaker.Anchor")));
            this.cbMaker.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbMaker.BackgroundImage")));
            this.cbMaker.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbMaker.Dock")));
            this.cbMaker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaker.DropDownWidth = 180;
            this.cbMaker.Enabled = ((bool)(resources.GetObject("cbMaker.Enabled")));
            this.cbMaker.Font = ((System.Drawing.Font)(resources.GetObject("cbMaker.Font")));
            this.cbMaker.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbMaker.ImeMode")));
            this.cbMaker.IntegralHeight = ((bool)(resources.GetObject("cbMaker.IntegralHeight")));
            this.cbMaker.ItemHeight = ((int)(resources.GetObject("cbMaker.ItemHeight")));
            this.cbMaker.Location = ((System.Drawing.Point)(resources.GetObject("cbMaker.Location")));
            this.cbMaker.MaxDropDownItems = ((int)(resources.GetObject("cbMaker.MaxDropDownItems")));
            this.cbMaker.MaxLength = ((int)(resources.GetObject("cbMaker.MaxLength")));
            this.cbMaker.Name = "cbMaker";
            this.cbMaker.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbMaker.RightToLeft")));
            this.cbMaker.Size = ((System.Drawing.Size)(resources.GetObject("cbMaker.Size")));
            this.cbMaker.TabIndex = ((int)(resources.GetObject("cbMaker.TabIndex")));
            this.cbMaker.Text = resources.GetString("cbMaker.Text");
            this.tt.SetToolTip(this.cbMaker, resources.GetString("cbMaker.ToolTip"));
            this.cbMaker.Visible = ((bool)(resources.GetObject("cbMaker.Visible")));
            this.cbMaker.DropDown += new System.EventHandler(this.cbMaker_DropDown);
            this.cbMaker.SelectedValueChanged += new System.EventHandler(this.cbMaker_SelectedValueChanged);
            // 
            // lblMaker
            // 
            this.lblMaker.AccessibleDescription = resources.GetString("lblMaker.AccessibleDescription");
            this.lblMaker.AccessibleName = resources.GetString("lblMaker.AccessibleName");
            this.lblMaker.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMaker.Anchor")));
            this.lblMaker.AutoSize = ((bool)(resources.GetObject("lblMaker.AutoSize")));
            this.lblMaker.BackColor = System.Drawing.Color.Silver;
            this.lblMaker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMaker.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMaker.Dock")));
            this.lblMaker.Enabled = ((bool)(resources.GetObject("lblMaker.Enabled")));
            this.lblMaker.Font = ((System.Drawing.Font)(resources.GetObject("lblMaker.Font")));
            this.lblMaker.Image = ((System.Drawing.Image)(resources.GetObject("lblMaker.Image")));
            this.lblMaker.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMaker.ImageAlign")));
            this.lblMaker.ImageIndex = ((int)(resources.GetObject("lblMaker.ImageIndex")));
            this.lblMaker.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMaker.ImeMode")));
            this.lblMaker.Location = ((System.Drawing.Point)(resources.GetObject("lblMaker.Location")));
            this.lblMaker.Name = "lblMaker";
            this.lblMaker.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMaker.RightToLeft")));
            this.lblMaker.Size = ((System.Drawing.Size)(resources.GetObject("lblMaker.Size")));
            this.lblMaker.TabIndex = ((int)(resources.GetObject("lblMaker.TabIndex")));
            this.lblMaker.Text = resources.GetString("lblMaker.Text");
            this.lblMaker.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMaker.TextAlign")));
            this.tt.SetToolTip(this.lblMaker, resources.GetString("lblMaker.ToolTip"));
            this.lblMaker.Visible = ((bool)(resources.GetObject("lblMaker.Visible")));
            // 
            // nudEXTENDED_CHG_ASCI
            // 
            this.nudEXTENDED_CHG_ASCI.AccessibleDescription = resources.GetString("nudEXTENDED_CHG_ASCI.AccessibleDescription");
            this.nudEXTENDED_CHG_ASCI.AccessibleName = resources.GetString("nudEXTENDED_CHG_ASCI.AccessibleName");
            this.nudEXTENDED_CHG_ASCI.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudEXTENDED_CHG_ASCI.Anchor")));
            this.nudEXTENDED_CHG_ASCI.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudEXTENDED_CHG_ASCI.Dock")));
            this.nudEXTENDED_CHG_ASCI.Enabled = ((bool)(resources.GetObject("nudEXTENDED_CHG_ASCI.Enabled")));
            this.nudEXTENDED_CHG_ASCI.Font = ((System.Drawing.Font)(resources.GetObject("nudEXTENDED_CHG_ASCI.Font")));
            this.nudEXTENDED_CHG_ASCI.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudEXTENDED_CHG_ASCI.ImeMode")));
            this.nudEXTENDED_CHG_ASCI.Location = ((System.Drawing.Point)(resources.GetObject("nudEXTENDED_CHG_ASCI.Location")));
            this.nudEXTENDED_CHG_ASCI.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nudEXTENDED_CHG_ASCI.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudEXTENDED_CHG_ASCI.Name = "nudEXTENDED_CHG_ASCI";
            this.nudEXTENDED_CHG_ASCI.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudEXTENDED_CHG_ASCI.RightToLeft")));
            this.nudEXTENDED_CHG_ASCI.Size = ((System.Drawing.Size)(resources.GetObject("nudEXTENDED_CHG_ASCI.Size")));
            this.nudEXTENDED_CHG_ASCI.TabIndex = ((int)(resources.GetObject("nudEXTENDED_CHG_ASCI.TabIndex")));
            this.nudEXTENDED_CHG_ASCI.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudEXTENDED_CHG_ASCI.TextAlign")));
            this.nudEXTENDED_CHG_ASCI.ThousandsSeparator = ((bool)(resources.GetObject("nudEXTENDED_CHG_ASCI.ThousandsSeparator")));
            this.tt.SetToolTip(this.nudEXTENDED_CHG_ASCI, resources.GetString("nudEXTENDED_CHG_ASCI.ToolTip"));
            this.nudEXTENDED_CHG_ASCI.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudEXTENDED_CHG_ASCI.UpDownAlign")));
            this.nudEXTENDED_CHG_ASCI.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudEXTENDED_CHG_ASCI.Visible = ((bool)(resources.GetObject("nudEXTENDED_CHG_ASCI.Visible")));
            this.nudEXTENDED_CHG_ASCI.NumberChanged += new System.EventHandler(this.nudEXTENDED_CHG_ASCI_NumberChanged);
            this.nudEXTENDED_CHG_ASCI.Validated += new System.EventHandler(this.nudEXTENDED_CHG_ASCI_Validated);
            this.nudEXTENDED_CHG_ASCI.ValueChanged += new System.EventHandler(this.nudEXTENDED_CHG_ASCI_ValueChanged);
            // 
            // lblEXTENDED_CHG_ASCI
            // 
            this.lblEXTENDED_CHG_ASCI.AccessibleDescription = resources.GetString("lblEXTENDED_CHG_ASCI.AccessibleDescription");
            this.lblEXTENDED_CHG_ASCI.AccessibleName = resources.GetString("lblEXTENDED_CHG_ASCI.AccessibleName");
            this.lblEXTENDED_CHG_ASCI.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEXTENDED_CHG_ASCI.Anchor")));
            this.lblEXTENDED_CHG_ASCI.AutoSize = ((bool)(resources.GetObject("lblEXTENDED_CHG_ASCI.AutoSize")));
            this.lblEXTENDED_CHG_ASCI.BackColor = System.Drawing.Color.Silver;
            this.lblEXTENDED_CHG_ASCI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEXTENDED_CHG_ASCI.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEXTENDED_CHG_ASCI.Dock")));
            this.lblEXTENDED_CHG_ASCI.Enabled = ((bool)(resources.GetObject("lblEXTENDED_CHG_ASCI.Enabled")));
            this.lblEXTENDED_CHG_ASCI.Font = ((System.Drawing.Font)(resources.GetObject("lblEXTENDED_CHG_ASCI.Font")));
            this.lblEXTENDED_CHG_ASCI.Image = ((System.Drawing.Image)(resources.GetObject("lblEXTENDED_CHG_ASCI.Image")));
            this.lblEXTENDED_CHG_ASCI.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEXTENDED_CHG_ASCI.ImageAlign")));
            this.lblEXTENDED_CHG_ASCI.ImageIndex = ((int)(resources.GetObject("lblEXTENDED_CHG_ASCI.ImageIndex")));
            this.lblEXTENDED_CHG_ASCI.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEXTENDED_CHG_ASCI.ImeMode")));
            this.lblEXTENDED_CHG_ASCI.Location = ((System.Drawing.Point)(resources.GetObject("lblEXTENDED_CHG_ASCI.Location")));
            this.lblEXTENDED_CHG_ASCI.Name = "lblEXTENDED_CHG_ASCI";
            this.lblEXTENDED_CHG_ASCI.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEXTENDED_CHG_ASCI.RightToLeft")));
            this.lblEXTENDED_CHG_ASCI.Size = ((System.Drawing.Size)(resources.GetObject("lblEXTENDED_CHG_ASCI.Size")));
            this.lblEXTENDED_CHG_ASCI.TabIndex = ((int)(resources.GetObject("lblEXTENDED_CHG_ASCI.TabIndex")));
            this.lblEXTENDED_CHG_ASCI.Text = resources.GetString("lblEXTENDED_CHG_ASCI.Text");
            this.lblEXTENDED_CHG_ASCI.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEXTENDED_CHG_ASCI.TextAlign")));
            this.tt.SetToolTip(this.lblEXTENDED_CHG_ASCI, resources.GetString("lblEXTENDED_CHG_ASCI.ToolTip"));
            this.lblEXTENDED_CHG_ASCI.Visible = ((bool)(resources.GetObject("lblEXTENDED_CHG_ASCI.Visible")));
            // 
            // lblMAX
            // 
            this.lblMAX.AccessibleDescription = resources.GetString("lblMAX.AccessibleDescription");
            this.lblMAX.AccessibleName = resources.GetString("lblMAX.AccessibleName");
            this.lblMAX.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMAX.Anchor")));
            this.lblMAX.AutoSize = ((bool)(resources.GetObject("lblMAX.AutoSize")));
            this.lblMAX.BackColor = System.Drawing.Color.Silver;
            this.lblMAX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMAX.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMAX.Dock")));
            this.lblMAX.Enabled = ((bool)(resources.GetObject("lblMAX.Enabled")));
            this.lblMAX.Font = ((System.Drawing.Font)(resources.GetObject("lblMAX.Font")));
            this.lblMAX.Image = ((System.Drawing.Image)(resources.GetObject("lblMAX.Image")));
            this.lblMAX.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMAX.ImageAlign")));
            this.lblMAX.ImageIndex = ((int)(resources.GetObject("lblMAX.ImageIndex")));
            this.lblMAX.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMAX.ImeMode")));
            this.lblMAX.Location = ((System.Drawing.Point)(resources.GetObject("lblMAX.Location")));
            this.lblMAX.Name = "lblMAX";
            this.lblMAX.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMAX.RightToLeft")));
            this.lblMAX.Size = ((System.Drawing.Size)(resources.GetObject("lblMAX.Size")));
            this.lblMAX.TabIndex = ((int)(resources.GetObject("lblMAX.TabIndex")));
            this.lblMAX.Text = resources.GetString("lblMAX.Text");
            this.lblMAX.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMAX.TextAlign")));
            this.tt.SetToolTip(this.lblMAX, resources.GetString("lblMAX.ToolTip"));
            this.lblMAX.Visible = ((bool)(resources.GetObject("lblMAX.Visible")));
            // 
            // lblMAXPLC
            // 
            this.lblMAXPLC.AccessibleDescription = resources.GetString("lblMAXPLC.AccessibleDescription");
            this.lblMAXPLC.AccessibleName = resources.GetString("lblMAXPLC.AccessibleName");
            this.lblMAXPLC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMAXPLC.Anchor")));
            this.lblMAXPLC.AutoSize = ((bool)(resources.GetObject("lblMAXPLC.AutoSize")));
            this.lblMAXPLC.BackColor = System.Drawing.SystemColors.Control;
            this.lblMAXPLC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMAXPLC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMAXPLC.Dock")));
            this.lblMAXPLC.Enabled = ((bool)(resources.GetObject("lblMAXPLC.Enabled")));
            this.lblMAXPLC.Font = ((System.Drawing.Font)(resources.GetObject("lblMAXPLC.Font")));
            this.lblMAXPLC.Image = ((System.Drawing.Image)(resources.GetObject("lblMAXPLC.Image")));
            this.lblMAXPLC.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMAXPLC.ImageAlign")));
            this.lblMAXPLC.ImageIndex = ((int)(resources.GetObject("lblMAXPLC.ImageIndex")));
            this.lblMAXPLC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMAXPLC.ImeMode")));
            this.lblMAXPLC.Location = ((System.Drawing.Point)(resources.GetObject("lblMAXPLC.Location")));
            this.lblMAXPLC.Name = "lblMAXPLC";
            this.lblMAXPLC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMAXPLC.RightToLeft")));
            this.lblMAXPLC.Size = ((System.Drawing.Size)(resources.GetObject("lblMAXPLC.Size")));
            this.lblMAXPLC.TabIndex = ((int)(resources.GetObject("lblMAXPLC.TabIndex")));
            this.lblMAXPLC.Text = resources.GetString("lblMAXPLC.Text");
            this.lblMAXPLC.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMAXPLC.TextAlign")));
            this.tt.SetToolTip(this.lblMAXPLC, resources.GetString("lblMAXPLC.ToolTip"));
            this.lblMAXPLC.Visible = ((bool)(resources.GetObject("lblMAXPLC.Visible")));
            // 
            // btnPort
            // 
            this.btnPort.AccessibleDescription = resources.GetString("btnPort.AccessibleDescription");
            this.btnPort.AccessibleName = resources.GetString("btnPort.AccessibleName");
            this.btnPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnPort.Anchor")));
            this.btnPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPort.BackgroundImage")));
            this.btnPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnPort.Dock")));
            this.btnPort.Enabled = ((bool)(resources.GetObject("btnPort.Enabled")));
            this.btnPort.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnPort.FlatStyle")));
            this.btnPort.Font = ((System.Drawing.Font)(resources.GetObject("btnPort.Font")));
            this.btnPort.Image = ((System.Drawing.Image)(resources.GetObject("btnPort.Image")));
            this.btnPort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPort.ImageAlign")));
            this.btnPort.ImageIndex = ((int)(resources.GetObject("btnPort.ImageIndex")));
            this.btnPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnPort.ImeMode")));
            this.btnPort.Location = ((System.Drawing.Point)(resources.GetObject("btnPort.Location")));
            this.btnPort.Name = "btnPort";
            this.btnPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnPort.RightToLeft")));
            this.btnPort.Size = ((System.Drawing.Size)(resources.GetObject("btnPort.Size")));
            this.btnPort.TabIndex = ((int)(resources.GetObject("btnPort.TabIndex")));
            this.btnPort.Text = resources.GetString("btnPort.Text");
            this.btnPort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPort.TextAlign")));
            this.tt.SetToolTip(this.btnPort, resources.GetString("btnPort.ToolTip"));
            this.btnPort.Visible = ((bool)(resources.GetObject("btnPort.Visible")));
            this.btnPort.Click += new System.EventHandler(this.btnPort_Click);
            // 
            // PLCGroupForAGP
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.btnPort);
            this.Controls.Add(this.lblMAXPLC);
            this.Controls.Add(this.lblMAX);
            this.Controls.Add(this.nudEXTENDED_CHG_ASCI);
            this.Controls.Add(this.lblEXTENDED_CHG_ASCI);
            this.Controls.Add(this.dgdPLC);
            this.Controls.Add(this.cbPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.cbDriverList);
            this.Controls.Add(this.lblDriverList);
            this.Controls.Add(this.cbMaker);
            this.Controls.Add(this.lblMaker);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PLCGroupForAGP";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.dgdPLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMakerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvDriverList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEXTENDED_CHG_ASCI)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		#region Control fuctions
		/// <summary>
		/// Makerを切り替えたとき
		/// </summary>
		private void cbMaker_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Nothing happens until a driver row is bound, a StationProperty is linked and no
			// database store is running; changes made at those times are not handled as user
			// edits.
			if (m_db.Row != null)  // データが入っているか
			{
				if (m_db.Row != null  // データが入っているか
					&& sp != null     // リソースエラー管理クラスが入っているか
					&& !sp.StoringDataBase)    // データベース保存中でないか（保存中は、UIの編集は監視しない）
				{
                    // 機種切り替えによる再入をロック
                    if (lckCtrlSetting.CheckLock())
                    {
                        // A null SelectedValue (no item chosen) is ignored, and so is re-selecting
                        // the maker already held in m_MakerName.
                        if (m_db.Row != null && cbMaker.SelectedValue != null)
                        {
                            string s = cbMaker.SelectedValue.ToString();
                            if (m_MakerName != s)
                            {
                                //タグファイルの削除を確認し、拒否された場合は選択を元に戻す
                                if (!DeleteTagFile())
                                {
                                    // On refusal both combos are set back to the values still held
                                    // in m_db and m_MakerName. Unlock has to come before the
                                    // return because every exit must release the lock.
                                    cbDriverList.SelectedValue = m_db.ProtoclDriverDLLName;
                                    cbMaker.SelectedValue = m_MakerName;
                                    lckCtrlSetting.Unlock();
                                    return;
                                }

                                //機種変更前に個々のユーザインターフェースを操作する可能性が
                                //あるので、ここでDLLを書きかえるのは駄目。
                                //ドライバ一覧の機種絞込みがMakerでしかできないので、DLL
                                //を変更すると機種によってはユーザインターフェースを提供
                                //できなくなるので、それまで待つ。
                                m_MakerName = s;
                                // Clearing the DLL name first means ResumeBinding filters with
                                // fNeedDllname true on an empty name, so the driver combo shows
                                // only the entry with an empty file name until
                                // cbDriverList_DropDown narrows it by the new maker; ChangeDllName
                                // also deletes all PLCs if the link kind flips.
                                ChangeDllName("");
                                ResumeBinding();
                                SendDriverChanged();
                            }
                        }
                        lckCtrlSetting.Unlock();
                    }
				}
			}
		}

		/// <summary>
		/// ドライバを切り替えたとき
		/// </summary>
		private void cbDriverList_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (m_db.Row != null  // データが入っているか
				&& sp != null     // リソースエラー管理クラスが入っているか
				&& !sp.StoringDataBase)    // データベース保存中でないか（保存中は、UIの編集は監視しない）
			{
                // 機種切り替えによる再入をロック
                if (lckCtrlSetting.CheckLock())
                {
                    // The selected file name is compared with the stored DLL name, so re-selecting
                    // the current driver does nothing.
                    string driver = TableManager.GetStringValue(cbDriverList.SelectedValue);
                    if (driver != m_db.ProtoclDriverDLLName)
                    {
                        //タグファイルの削除を確認し、拒否された場合は選択を元に戻す
                        if (!DeleteTagFile())
                        {
                            cbDriverList.SelectedValue = m_db.ProtoclDriverDLLName;
                            lckCtrlSetting.Unlock();
                            return;
                        }

                        // ChangeDllName writes the new DLL name into m_db and, only when the
                        // IsMtoM value derived from it flips, refilters the grid and deletes every
                        // PLC of this connection.
                        ChangeDllName(driver);

                        //機種解除のときは、ポートもPLCのMACHINE情報も解除してはならない
                        if (driver != "")
                        {
                            //アスキーモード、ポートを引き継ぎ
                            m_db.EXTENDED_CHG_ASCI = ObsaTia.Class.T_PLCList.GetStringMode(m_db.ProtoclDriverDLLName, 1);
                            m_db.PortType = (short)ObsaTia.Class.T_PLCList.GetDefultPort(m_db.ProtoclDriverDLLName);

                            // ResetPortData loads default connect info for the new port type, adds
                            // a default PLC row when none is present, and resets each shown PLC's
                            // machine info. The extension flag is dropped so the new driver's port
                            // list is rebuilt without the extra entries.
                            ResetPortData();
                            m_PortListExtendMode = false;

                            ResumeBinding();
                            SendDriverChanged();
                        }
                    }
                    lckCtrlSetting.Unlock();
                }
			}
		}

        /// <summary>
        /// ドライバを切り替えたときに、保存されている
        /// タグファイルを削除する
        /// </summary>
        private bool DeleteTagFile()
        {
            // Returns true when the driver change may go ahead. A soft-PLC driver, or a tag driver
            // with a matching placed PLC, asks the user first; a No returns false so the caller
            // restores its selection.
            if (T_PLCList.IsSoftPLC(m_db.ProtoclDriverDLLName))
            {
                //ソフトPLCの場合は、収集ツールを置いたとき通信をある程度
                //行っているので、初期にまで戻す必要がある
                bool delTag = MessageManager.YesNoMessage(
                    SMK.PLCType,
                    SMK.DradeVia_Station_Notice_SoftwarePLC_ChangeDriver);
                if (delTag == false)
                {
                    return false;
                }

                //サンプリング用ファイルを消去扱いにさせる（実処理は、StationDatabaseの
                //UpdateDatabaseの段階でなされる）
                m_db.ExtFileID = 0;
                // Both fields are cleared only after the user agreed; on No the method returns
                // before touching them, so a refused change keeps the node's file.
                m_db.ExtFile = "";
            }

            //クラス設計的にはASPTManager.MDCを取る必要はないが、IsTagDriver,
            //IsTagPLCTypeを呼び出す都合上面倒なので直接MDCから取る
            string driverName = m_db.ProtoclDriverDLLName;
            // The name checked is still the driver being left, not the one being chosen, because
            // callers call this before writing the new name into m_db.
            if (ObsaTia.Class.APSTManager.MDC.IsTagDriver(driverName))
            {
                T_NodeProperty dbNodeProp = new T_NodeProperty();

                //子局のノード情報を取得
                dbNodeProp.SetRow(m_db.NodeID,
                    sp.m_PropertyWork.m_tNodeProperty);

                if (dbNodeProp != null)
                {
                    // A node without tag data (TagDataID of 0) skips the tag check and needs no
                    // confirmation for it.
                    int tagDataID = dbNodeProp.TagDataID;
                    if (tagDataID != 0)
                    {
                        byte nodeTypeEx = (byte)dbNodeProp.NodeTypeEx;

                        //配置しているPLCをチェック
                        T_ConnectPLC dbPLC = new T_ConnectPLC();
                        short model;

                        // Scans every row of the shared ConnectPLC table, not only the rows shown
                        // in the grid. The first row whose MODEL is a tag PLC type for this driver
                        // asks once, and the loop then stops.
                        foreach (DataRow row in sp.m_PropertyWork.m_tConnectPLC.Rows)
                        {
                            /* Get機種 */
                            dbPLC.Row = row;
                            model = (short)dbPLC.MODEL;

                            if (ObsaTia.Class.APSTManager.MDC.IsTagPLCType(driverName,
                                (ushort)model, nodeTypeEx, tagDataID))
                            {
                                bool yesno = MessageManager.YesNoMessage(
                                    SMK.PLCType,
                                    SMK.DradeVia_Station_Notice_SoftwarePLC_ChangeDriver);
                                if (yesno == false)
                                {
                                    return false;
                                }

                                break;
                            }
                        }
                    }
                }
            }
            return true;
        }

		/// <summary>
		/// ポートの表示件数拡張を行う
		/// </summary>
		private void cbPort_DropDown(object sender, System.EventArgs e)
		{
			// Holding Shift while opening the list turns extended mode on once. The ports added by
			// AddExtendPort stay until a driver change or a new row binding clears the flag and
			// ResumeBinding rebuilds the list.
			bool isPressingShift = ((Control.ModifierKeys & System.Windows.Forms.Keys.Shift) != 0);

			//一度拡張したら拡張したままにする
			if(isPressingShift && (false == m_PortListExtendMode))
			{
				m_PortListExtendMode = true;
				
				//Portの表示件数を拡張する
				ObsaTia.Class.T_PLCList.AddExtendPort(m_tPort, m_db.ProtoclDriverDLLName);
			}
		}

		/// <summary>
		/// ポートを変更した場合
		/// </summary>
		private void cbPort_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if ((m_db.Row != null)  // データが入っているか
				&&(sp != null)     // リソースエラー管理クラスが入っているか
				&& (! sp.StoringDataBase))    // データベース保存中でないか（保存中は、UIの編集は監視しない）
			{
                if (lckCtrlSetting.CheckLock())
                {
                    object work = cbPort.SelectedValue;
                    // A null selection maps to -1, the value used throughout this control for no
                    // port (see ResumeBinding, SetMaxPLCCount, ResetPortData and
                    // ResetMachineInfo).
                    short portType = (work == null) ? (short)-1 : (short)work;
                    if (portType != m_db.PortType)
                    {
                        // Only a real change rewrites the port: ResetPortData reloads the defaults
                        // and machine info for the new type, then ResumeBinding updates the PLC
                        // limit and grid enablement.
                        m_db.PortType = portType;
                        ResetPortData();
                        ResumeBinding();
                    }
                    lckCtrlSetting.Unlock();
                }
			}
		}

        /// <summary>
        /// 配置情報を切り替えたとき
        /// </summary>
        private void dvPLC_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (m_db.Row != null  // データが入っているか
                && dvPLC != null  // DataViewが入っているか
                && sp != null     // リソースエラー管理クラスが入っているか
                && !sp.StoringDataBase)    // データベース保存中でないか（保存中は、UIの編集は監視しない）
            {
                //初期化が済まないうちから来ることがあるので排除
                if (lckCtrlSetting.CheckLock())
                {
                    // Only add, change, delete and reset notifications are handled; moves and
                    // schema changes fall through and just release the lock.
                    switch (e.ListChangedType)
                    {
                        case ListChangedType.ItemAdded:
                            T_ConnectPLC dbPLC;
                            {
                                DataRow row = dvPLC[e.NewIndex].Row;
                                dbPLC = new T_ConnectPLC(dvPLC[e.NewIndex].Row);

                                // A TmpMachineID of 0 marks a row the grid has just created. It is
                                // filled with a new machine ID from PlusMachineID, this
                                // connection's node and connect number, a default name and the
                                // driver's default machine info; rows that already carry a machine
                                // ID are only announced.
                                if (dbPLC.TmpMachineID == 0)
                                {   //Add時の処理
                                    dbPLC.TmpID = 0;
                                    dbPLC.TmpMachineID =
                                        sp.m_PropertyWork.m_TmpMan.PlusMachineID();
                                    dbPLC.TmpNodeID = m_db.NodeID;
                                    dbPLC.TmpConnectNumber = m_db.ConnectNumber;
                                    dbPLC.TmpMachineName = T_ConnectPLC.GetDefaultName(
                                        sp.m_PropertyWork.m_tConnectPLC);
                                    dbPLC.TmpPLCID = 0;
                                    dbPLC.TmpMachineInfo = "";

                                    //ドライバの初期状態のMACHINE情報で初期化する
                                    ResetMachineInfo(dbPLC);
                                }

                                SendPLCAdded(dbPLC);
                            }

                            // After an add, SetMaxPLCCount recomputes AllowNew; for example, with
                            // a limit of 2 the second row hides the grid's new-row line.
                            SetMaxPLCCount();           //PLC最大数のラベル変更と接続先追加の可否チェック
                            break;

                        case ListChangedType.ItemChanged:
                            //データを取得
                            dbPLC = new T_ConnectPLC(dvPLC[e.NewIndex].Row);
                            // ItemChanged arrives for in-place edits such as a renamed machine;
                            // the row at NewIndex is wrapped and passed to the host.
                            SendPLCChanged(dbPLC);
                            break;

                        case ListChangedType.ItemDeleted:
                            // A deletion frees a place under the limit, so SetMaxPLCCount may turn
                            // AllowNew back on before the host is told.
                            SetMaxPLCCount();           //PLC最大数のラベル変更と接続先追加の可否チェック
                            SendPLCDeleted();
                            break;

                        // The rows shown are gone (the page loads another node's, hidden by this
                        // filter until the node's driver is bound when its link type differs,
                        // #MEMLINK): the grid keeps its new-row line until the driver's limit is
                        // set again. Under Mono a grid left without any row still ends the edit of
                        // its current row, or moves to the rows the next filter shows before making
                        // them, out of its row array, and the program ended.
                        case ListChangedType.Reset:
                            if (dvPLC.Count == 0)
                            {
                                dvPLC.AllowNew = true;
                            }
                            break;
                    }

                    lckCtrlSetting.Unlock();
                }
            }
        }

        /// <summary>
        /// 拡張アスキーナンバー変更
        /// </summary>
        private void nudEXTENDED_CHG_ASCI_NumberChanged(object sender, System.EventArgs e)
        {
            // Reports an edit for each number change; m_db itself is only updated in the
            // ValueChanged handler, which reports again only when the stored value actually
            // differs.
            SendDataEdited(e);
        }

        private void nudEXTENDED_CHG_ASCI_Validated(object sender, System.EventArgs e)
        {
            // Running the ValueChanged logic after validation picks up a value typed into the box.
            // It is compared against m_db again, so the same value is not reported twice.
            nudEXTENDED_CHG_ASCI_ValueChanged(sender, e);
        }

        private void nudEXTENDED_CHG_ASCI_ValueChanged(object sender, System.EventArgs e)
        {
            if (lckCtrlSetting.CheckLock())
            {
                try
                {
                    // The designer limits the control to 1 through 8, so the byte cast fits. Any
                    // exception in the compare or write is swallowed, and the lock is still
                    // released after the catch.
                    byte newAsciChange = (byte)nudEXTENDED_CHG_ASCI.Value;
                    byte oldAsciChange = m_db.EXTENDED_CHG_ASCI;
                    if (oldAsciChange != newAsciChange)
                    {
                        m_db.EXTENDED_CHG_ASCI = newAsciChange;
                        SendDataEdited(e);
                    }
                }
                catch
                {
                    //何もしない
                }
                lckCtrlSetting.Unlock();
            }
        }

		/// <summary>
		/// ポート以外を変更した場合は、これのみを呼ぶ（フォーカスがあたった場合を除く）
		/// 編集イベントを投げるためにこれを呼ぶ
		/// </summary>
		private void DataChanged(object sender, System.EventArgs e)
		{
			//ポート以外の変更でイベントを投げる場合
			SendDataEdited(e);
		}

		/// <summary>
		/// Makerのドロップダウンを表示するときは、
		/// nullを表示できるようにする
		/// </summary>
		private void cbMaker_DropDown(object sender, System.EventArgs e)
		{
			// While the list is open only non-empty makers are shown; when no maker is held yet,
			// the selection is set to the empty value so none appears chosen.
			if (lckCtrlSetting.CheckLock())	//再入していないか
			{
                SetMakerListFilter(false);
                if (m_MakerName == "")
                {
                    cbMaker.SelectedValue = "";
                }
                lckCtrlSetting.Unlock();
            }
		}

		/// <summary>
		/// ドライバのドロップダウンを表示するときに、
		/// 選択中のMakerでドライバ機種リストを絞り込む
		/// </summary>
		private void cbDriverList_DropDown(object sender, System.EventArgs e)
		{
			// Lock is taken without the CheckLock test used elsewhere; the filtering and selection
			// reset below run while it is held, and Unlock releases it at the end.
			lckCtrlSetting.Lock();

			//ドライバ機種リストを絞込み
			SetDriverListFilter(false);

			//ドライバ未選択のときは何も選択しない
			if (m_db.ProtoclDriverDLLName == "")
			{
                // With no driver stored, both the text and the index are cleared so the refiltered
                // list shows no entry as chosen.
                cbDriverList.Text = "";
                cbDriverList.SelectedIndex = -1;
			}

            lckCtrlSetting.Unlock();
		}

		/// <summary>
		/// APSTPLCのPortデータを指定できるダイアログを表示した場合
		/// </summary>
		private void btnPort_Click(object sender, System.EventArgs e)
		{
			// Without a driver the button does nothing.
			if (m_db.ProtoclDriverDLLName != "")
			{
				string connectInfo = m_db.ConnectInfo;
				
				// The dialog edits a copy of the connect info by ref, and m_db is written
				// afterwards. DataEdited is raised only when the returned text differs, so an
				// unchanged result leaves the host unnotified.
				ObsaTia.Class.APSTManager.MDC.ShowPortGUIControl(
					(Control)sender, m_db.ProtoclDriverDLLName,
					   m_db.PortType, ref connectInfo);
				if (connectInfo != m_db.ConnectInfo)
				{
					SendDataEdited(e);
				}
				m_db.ConnectInfo = connectInfo;
			}
		}

		/// <summary>
		/// MachineNameに禁止文字を入力させない
		/// </summary>
		private void MachineName_KeyPress(object sender, KeyPressEventArgs e)
		{
			//配列ProhibitionCharと等しい
			for(int i = 0; i < StringOperator.ProhibitionChar.Length; i++)
			{
				// A key equal to any character of StringOperator.ProhibitionChar is swallowed;
				// DataEdited is raised for every key press, accepted or not.
				if(e.KeyChar == StringOperator.ProhibitionChar[i])
				{
					e.Handled = true;
					break;
				}
			}
			SendDataEdited(new EventArgs());
		}

		/// <summary>
		/// MachineNameでDeleteキーが押されたら編集イベントを投げる
		/// </summary>
		private void MachineName_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete produces no KeyPress, so it is reported here separately.
			if(e.KeyCode == Keys.Delete)
			{
				SendDataEdited(new EventArgs());
			}
		}

		/// <summary>
		/// The row of a left click on the summary cell of an existing row of a PLC grid, else -1:
		/// such a click on the grid opens that row's machine dialog (here and in the wizard's PLC
		/// group).
		/// </summary>
		internal static int SummaryRowClicked(DataGrid grid, DataGridColumnStyle summary, int rowCount, MouseEventArgs me)
		{
			DataGrid.HitTestInfo hit = grid.HitTest(me.X, me.Y);
			// Example: with rowCount 3, a left click on row index 3 (the new-row line) or on the
			// name column returns -1, and a left click on the summary cell of row 1 returns 1. The
			// column test compares styles by reference, so summary must belong to the same table
			// style as the clicked column.
			if (me.Button != MouseButtons.Left || hit.Type != DataGrid.HitTestType.Cell
				|| hit.Row >= rowCount
				|| summary.DataGridTableStyle.GridColumnStyles[hit.Column] != summary)
			{
				return -1;
			}
			return hit.Row;
		}

		/// <summary>
		/// Summaryフィールドを選択したとき
		/// </summary>
		private void PLCSummaryButton_Click(object sender, System.EventArgs e)
		{
            // For a text-box click the row is the grid's current row. For a MouseUp on the grid it
            // is the row under the pointer, and anything but a left click on an existing summary
            // cell stops here.
            int rowIndex = this.dgdPLC.CurrentRowIndex;
            if (sender == this.dgdPLC)
            {
                rowIndex = SummaryRowClicked(this.dgdPLC, this.dgtbcSummary, this.dvPLC.Count, (MouseEventArgs)e);
                if (rowIndex < 0)
                {
                    return;
                }
            }

            // Ignores a re-entry on the same row within the span held by SummaryEntryChecker, so
            // that clicking the cell twice opens the machine dialog only once; Touch at the end
            // restarts the span for this row.
            if (!this.SummaryEntryChecker.Check(400000, rowIndex))
            {
                //マウスで連続クリックしたときに繰り返して仕様を表示させない
                //押しただけでこの機能が動いてしまう不具合の対処
                return;
            }

            // With no driver or no port (PortType -1) no dialog is shown.
            if (m_db.ProtoclDriverDLLName == null ||
                m_db.PortType == -1)
            {
                //機種かポートが未選択
                return;
            }

            DataRowView rowView = this.dvPLC[rowIndex];

            T_ConnectPLC dbPLC = new T_ConnectPLC(rowView.Row);
            int model = dbPLC.TmpMODEL;

            // For a PLC whose model is a tag PLC type for this node's NodeTypeEx and TagDataID,
            // the summary cannot be edited through the dialog.
            if (ObsaTia.Class.APSTManager.MDC.IsTagPLCType(
                m_db.ProtoclDriverDLLName, (ushort)model,
                this.sp.m_PropertyWork.m_db.NodeTypeEx,                
                this.sp.m_PropertyWork.m_db.TagDataID))
            {
                //タグファイルを使用する場合は、DLL取得情報を編集させない
                return;
            }

            // Working copies go to the dialog by ref; neither m_db nor the row changes unless
            // ShowMachineGUIControl returns true. The sender passed as owner is either the grid or
            // the summary text box.
            string machineInfo = dbPLC.TmpMachineInfo;

            string connectInfo = m_db.ConnectInfo;
            string newMachineName = null;
            string extFile = m_db.ExtFile;
            int extFileID = m_db.ExtFileID;

			if (ObsaTia.Class.APSTManager.MDC.ShowMachineGUIControl(
                (Control)sender, m_db.ProtoclDriverDLLName,
                m_db.PortType, connectInfo,
				ref model, ref machineInfo, ref newMachineName,
                ref extFile, ref extFileID, this.sp.m_PropertyWork.m_db.NodeTypeEx,
                this.sp.m_PropertyWork.m_db.TagDataID))
			{
				// The grid edit and the row edit are opened around the Tmp field writes so the new
				// summary reaches the grid in one step; the grid edit is then ended without writing
				// its edit box back (under Mono a click on the box marks it edited, and its text, the
				// summary shown before, would replace the new one), and the grid is drawn again, as
				// ending the edit that way doesn't. The table is then committed with AcceptChanges.
				this.dgdPLC.BeginEdit(this.dgtbcSummary, rowIndex);
				rowView.BeginEdit();
				m_db.ConnectInfo = connectInfo;
				// The driver's file (a soft PLC's variable files) stays with the node; one newly
				// registered is removed at Cancel, or at Register when no longer the node's.
				if (extFileID != m_db.ExtFileID)
				{
					this.sp.m_alRemoveCandidateID.Add(extFileID);
				}
				m_db.ExtFile = extFile;
				m_db.ExtFileID = extFileID;
                dbPLC.TmpMODEL = model;
				dbPLC.TmpMachineInfo = machineInfo;
				dbPLC.TmpMachineSummary = newMachineName;
				rowView.EndEdit();
				this.dgdPLC.EndEdit(this.dgtbcSummary, rowIndex, true);
				this.dgdPLC.Invalidate();
                // AcceptChanges commits the whole ConnectPLC table, not just this row.
                this.sp.m_PropertyWork.m_tConnectPLC.AcceptChanges();

				// PLCChanged is raised only for a confirmed dialog; Touch below runs in both
				// cases, so a cancelled dialog also restarts the guard for this row.
				SendPLCChanged(dbPLC);
			}

            this.SummaryEntryChecker.Touch(rowIndex);
		}

		/// <summary>
		/// Summaryを直接変更することを禁止する
		/// </summary>
		private void Summary_KeyPress(object sender, KeyPressEventArgs e)
		{
			//禁止
			e.Handled = true;
		}

		/// <summary>
		/// Summaryを直接変更することを禁止する
		/// </summary>
		private void Summary_KeyDown(object sender, KeyEventArgs e)
		{
			//Deleteキーを禁止
			if(e.KeyCode == Keys.Delete)
			{
				// Delete is swallowed here because, unlike character keys, it never reaches
				// Summary_KeyPress.
				e.Handled = true;
			}
		}
		#endregion

		/// <summary>
		/// コンテキストメニューから削除する
		/// </summary>
		private void miDelete_Click(object sender, System.EventArgs e)
		{
			// Reuses the delete-button handler with the grid as sender and a fresh CancelEventArgs
			// whose result is discarded.
			CancelEventArgs dwAE = new CancelEventArgs(false);
			PLCDeleteButtonClick(dgdPLC, dwAE);
		}

		/// <summary>
		/// 選択されたPLCを確認の上で削除する
		/// </summary>
		private void PLCDeleteButtonClick(object sender, CancelEventArgs e)
		{
			//ボタンの元
			DataGridWithDelete dg = (DataGridWithDelete)sender;
			// The cast holds because the designer binds dgdPLC to dvPLC.
			DataView dv = (DataView)dg.DataSource;
			bool haveEtc = false;

			string machineNameInfo = "";
			ArrayList arrRow = new ArrayList();
			for(int i = 0; i < dv.Count; i++)
			{
				//有効な選択行を選択されたとき
				if(dg.IsSelected(i))
				{
					// The confirmation lists column 5 of at most 10 selected rows, then a single
					// "etc..." line, while every selected row is still collected. Example: 12
					// selected rows give 10 names plus "etc..." and 12 deletions.
					if(arrRow.Count < 10)
					{
						machineNameInfo += dv[i].Row[5].ToString() + "\n";
					}
					else if(!haveEtc)
					{
						machineNameInfo += "etc...\n";
						haveEtc = true;
					}
					arrRow.Add(dv[i].Row);
				}
			}

			//選択がない場合は、カレント行を対象とする
			if(arrRow.Count == 0 && dg.CurrentRowIndex >= 0)
			{
				// With nothing selected, only the current row is taken; a current index of -1
				// leaves the list empty and nothing is asked.
				machineNameInfo = dv[dg.CurrentRowIndex].Row[5].ToString() + "\n";
				arrRow.Add(dv[dg.CurrentRowIndex].Row);
			}

			if(arrRow.Count != 0)
			{
				if(ObsaTia.Class.MessageManager.YesNoMessage(
					MMK.MACHINE_DELETE,
					MMK.DELETE_MESSAGE,
					machineNameInfo
					))
				{
					T_ConnectPLC dbPLC = new T_ConnectPLC();
					foreach(DataRow arrObj in arrRow)
					{
						// Each collected row is deleted through T_ConnectPLC.Delete, which is also
						// given the SymbolSheet and Symbol tables; all three tables are committed
						// once afterwards.
						dbPLC.Row = arrObj;
						dbPLC.Delete(
							this.sp.m_PropertyWork.m_tSymbolSheet,
							this.sp.m_PropertyWork.m_tSymbol);
					}
					AcceptTmpTableChanges();
					// Cancel is set true on every path, whether the user agreed, refused or
					// nothing was chosen; rows are removed only by the Delete calls here.
					e.Cancel = true;

					SendPLCDeleted();					
				}
				else
				{
					e.Cancel = true;
				}
			}
			else
			{
				e.Cancel = true;
			}
		}

		#region getter,setter
		/// <summary>
		/// 元になる行データ
		/// </summary>
		public DataRow ConnectDriverRow
		{
			//ゲッタ-アクセスメソッド
			get
			{
				return m_db.Row;
			}
			//セッターアクセスメソッド
			set
			{ 
				// When CheckLock fails, the assignment is ignored and m_db keeps its previous row.
				if (lckCtrlSetting.CheckLock())
				{
					// The grid's edits are ended, not committed, before other rows are shown: Mono
					// leaves a cell's edit box up (the summary's after its machine page, while the
					// current cell has moved on), with the text of the rows shown before, over the
					// same cell of the next node's rows, and a later commit writes it there.
					foreach (DataGridColumnStyle column in dgtsPLC.GridColumnStyles)
					{
						dgdPLC.EndEdit(column, dgdPLC.CurrentRowIndex, true);
					}
					// A null value unbinds only when a row was bound: ClearBinding hides the
					// grid's rows and m_db is emptied. Assigning null a second time does nothing.
					if(value == null)
					{
						//行情報がないときは、バインドを解除する
						if(m_db.Row != null)
						{
							ClearBinding();
							m_db.Row = value;
						}
					}
					else
					{
						// The row is stored first because InitBinding and everything it calls read
						// m_db.
						m_db.Row = value;
						InitBinding();
					}
					lckCtrlSetting.Unlock();
				}
            }
		}

		/// <summary>
		/// DriverのT_ConnectDriver
		/// </summary>
		public T_ConnectDriver ConnectDriver
		{
			//ゲッタ-アクセスメソッド
			get
			{
				return m_db;
			}
		}

		/// <summary>
		/// DriverListのSelectedValueを取得する
		/// </summary>
		public string SelectedDriverName
		{
			//ゲッタ-アクセスメソッド
			get
			{
				// Returns the combo's display text, not the DLL file name that is its value.
				return cbDriverList.Text;
			}
		}

		/// <summary>
		/// ToolDipの表示可能/不可能（AGP共通のClearでカバーできない部分のため）
		/// </summary>
		public bool ToolTipActive
		{
			//ゲッタ-アクセスメソッド
			get
			{
				return this.tt.Active;
			}
			//セッターアクセスメソッド
			set
			{
				this.tt.Active = value;
			}
		}

        /// <summary>
        /// 自身がPLCでTopがMtoMの場合
        /// </summary>
        public bool IsPLCtoMtoM
        {
            // ゲッター アクセス時
            get
            {
                // True only when this connection is IsMtoM while the top entry captured by
                // SetRegistedPLCInfo is not. That method stores false when it finds no row, so an
                // IsMtoM connection without a top row also yields true.
                if ((m_db.IsMtoM)
                    && (!m_RegistTopPLC.m_IsMtoM))
                {
                    return true;
                }//if ((m_db.IsMtoM)&&(!m_RegistTopPLC.m_IsMtoM))
                return false;
            }
        }

        /// <summary>
        /// 自身がMtoMでTopがPLCの場合
        /// </summary>
        public bool IsMtoMtoPLC
        {
            // ゲッター アクセス時
            get
            {
                // The mirror case: true when this connection is not IsMtoM but the captured top
                // entry is.
                if ((!m_db.IsMtoM)
                    && (m_RegistTopPLC.m_IsMtoM))
                {
                    return true;
                }//if ((!m_db.IsMtoM)&&(m_RegistTopPLC.m_IsMtoM))
                return false;
            }
        }

		#endregion

        #region public function

        /// <summary>
        /// PLCグループの最初の呼び出し
        /// </summary>
        /// <param name="sp">局テーブルの項目群</param>
        public void LinkTmpTables(StationProperty sp)
		{
			//TmpManにバインド
			this.sp = sp;

			//PLCリストをリンクする
			dvPLC.Table = sp.m_PropertyWork.m_tConnectPLC;
		}

        /// <summary>
        /// 機種がNULLでないかどうかをチェックする。
        /// </summary>
        /// <returns>機種がNULLでなければture</returns>
        public bool IsMakerSelected(ref string message)
        
        {
            // The label text is returned as the message, naming the field the caller should report
            // as unset.
            if (cbMaker.SelectedValue == null)
            {
                message = lblMaker.Text;
                return false;
            }
            return true;
        }

        /// <summary>
        /// ポートがNULLでないかどうかをチェックする。
        /// </summary>
        /// <returns>ポートがNULLでなければture</returns>
        public bool IsPortSelected(ref string message)
        {
            if (cbPort.SelectedValue == null)
            {
                message = lblPort.Text;
                return false;
            }
            return true;
        }

		/// <summary>
		/// ユーザがあるボタンを押したときに、フォーカスを当てる
		/// </summary>
		public void MoveFocus(string szName)
		{
			//Makerが指定された場合
			if(szName == "Maker")
			{
				cbMaker.Focus();
			}
			else if(szName == "Driver")
			{
				cbDriverList.Focus();
			}
			else if(szName == "Port")
			{
				cbPort.Focus();
			}
			else if(szName == "PLC")
			{
				//dgdPLCに、フォーカスを移動する前にカレントセルを設定しておかないと、
				//フォーカスの移動ができないうえ、PLCテーブルで新規行追加で例外が発生し、
				//エラーメッセージも2回発生する
				DataGridCell dc = dgdPLC.CurrentCell;
				// DataGridCell is a value type, so the changed copy has to be assigned back to
				// CurrentCell; only the column is reset, and the row stays.
				dc.ColumnNumber = 0;
				dgdPLC.CurrentCell = dc;
				dgdPLC.Focus();
			}
		}

        /// <summary>
        /// トップPLCの登録情報を設定する
        /// </summary>
        public void SetRegistedPLCInfo()
        {
            DataRow[] ncRowArray;
            string filter;

            // For IsMtoM the top row is the one with connect number 255, the number AddDefaultPLC
            // uses for the #MEMLINK row; otherwise it is the row with this connection's own
            // number.
            if (m_db.IsMtoM == true)
            {
                filter = ConnectPLCColumn.NodeID.ToString() + " = " 
                        + m_db.NodeID.ToString() + " AND " 
                        + ConnectPLCColumn.ConnectNumber.ToString() + " = " 
                        + "255";
                ncRowArray = this.sp.m_PropertyWork.m_tConnectPLC.Select(filter);
            }
            else
            {
                filter = ConnectPLCColumn.NodeID.ToString() + " = " 
                        + m_db.NodeID.ToString() + " AND " 
                        + ConnectPLCColumn.ConnectNumber.ToString() + " = " 
                        + m_db.ConnectNumber.ToString();
                ncRowArray = this.sp.m_PropertyWork.m_tConnectPLC.Select(filter);
            }

            //該当する行があればトップPLCとして登録する
            T_ConnectPLC ncDB = new T_ConnectPLC();
            // Only the first matching row is used; with none, the name is empty, the ID is -1 and
            // m_IsMtoM is false.
            if (ncRowArray.Length > 0)
            {
                ncDB.Row = ncRowArray[0];
                this.m_RegistTopPLC.m_sTopPLCName = ncDB.MachineName;
                this.m_RegistTopPLC.m_iMachineID = ncDB.MachineID;
                this.m_RegistTopPLC.m_IsMtoM = m_db.IsMtoM;
            }
            else
            {
                this.m_RegistTopPLC.m_sTopPLCName = "";
                this.m_RegistTopPLC.m_iMachineID = -1;
                this.m_RegistTopPLC.m_IsMtoM = false;
            }
        }

        /// <summary>
        /// トップPLCの登録情報を取得する
        /// </summary>
        /// <param name="regPLC">登録情報</param>
        public void GetRegistedPLCInfo(ref stcRegistPLC regPLC)
        {
            regPLC = m_RegistTopPLC;
        }

		#endregion public

		/// <summary>
		/// リソース管理クラスの初期化
		/// </summary>
		private void InitializeString()
		{
			lblMaker.Text           = StringManager.GetString(SMK.Maker);
			lblDriverList.Text      = StringManager.GetString(SMK.PLCType);
            lblPort.Text            = StringManager.GetString(SMK.DradeVia_Station_PLCGroupForAGP_lblPort_Text);
            btnPort.Text            = StringManager.GetString(SMK.DradeVia_Station_PLCGroupForAGP_btnPort_Text);
            lblMAX.Text             = StringManager.GetString(SMK.DradeVia_Station_PLCGroupForAGP_lblMAX_Text);
            lblEXTENDED_CHG_ASCI.Text= StringManager.GetString(SMK.EXTENDED_CHG_ASCI);
			dgdPLC.DeleteButton.Text= StringManager.GetString(SMK.DELETE);
			dgtbcMachineName.HeaderText = StringManager.GetString(SMK.MACHINE_NAME);
            dgtbcSummary.HeaderText     = StringManager.GetString(SMK.DradeVia_Station_PLCGroupForAGP_dgtbcSummary_HeaderText);
			cmPLC.MenuItems[(int)DataGridContextMenu.Delete].Text = StringManager.GetString(SMK.DELETE);
		}

		/// <summary>
		/// TableManagerの初期化後に呼び出すこと
		/// </summary>
		private void InitializeControls()
		{
			// Everything below depends on TableManager's work tables. When they are not yet
			// initialized the combos stay unbound, and this method is called only from the
			// constructor, so it is never retried.
			if(TableManager.IsInitialized)
			{
				//Makerリスト
				dvMakerList.Table = TableManager.WorkTables.Maker;
				cbMaker.DisplayMember = MakerColumn.Name.ToString();
				cbMaker.ValueMember   = MakerColumn.Name.ToString();
				cbMaker.DataSource    = dvMakerList;

				//ドライバリスト
				dvDriverList.Table = ObsaTia.Class.TableManager.WorkTables.AGPPLCList;
				cbDriverList.DisplayMember = PLCListColumn.name.ToString();
				cbDriverList.ValueMember   = PLCListColumn.FileName.ToString();
				cbDriverList.DataSource    = dvDriverList;

				//ポートリスト
				m_tPort = ObsaTia.Class.TableManager.WorkTables.PortList.Clone();
				// m_tPort is a schema-only copy, since DataTable.Clone copies no rows;
				// MakePortList in ResumeBinding fills it for each driver.
				cbPort.DisplayMember = PortListColumn.PortName.ToString();
				cbPort.ValueMember   = PortListColumn.MappingID.ToString(); 
				cbPort.DataSource    = m_tPort;

				//その他設定
				//テキストボックスの右メニュー禁止
				dgtbcMachineName.TextBox.ContextMenu = new ContextMenu();

				//PLC名に関してテキストボックスの編集のみ許可
                dgtbcMachineName.TextBox.MaxLength = ObsaTia.Class.TableManager.NPJTables.ConnectPLC.Columns[(int)ConnectPLCColumn.MachineName].MaxLength;
				// The key handlers filter forbidden characters and report edits; the MaxLength set
				// just above comes from the MachineName column of the ConnectPLC table.
				dgtbcMachineName.TextBox.KeyPress += new KeyPressEventHandler(MachineName_KeyPress);
				dgtbcMachineName.TextBox.KeyDown  += new KeyEventHandler(MachineName_KeyDown);

				//InfoName(Summary)に関してPLC選択メニューの表示のみ許可
				dgtbcSummary.TextBox.KeyPress += new KeyPressEventHandler(Summary_KeyPress);
				dgtbcSummary.TextBox.KeyDown  += new KeyEventHandler(Summary_KeyDown);
				// A click on the summary cell opens the machine dialog: on the grid, or on the cell's
				// text box while it is shown. Entering the text box is no trigger: under Mono the grid
				// may not move into the cell, and focus coming back after the dialog enters it again.
				// The SummaryEntryChecker guard keeps one gesture to one dialog.
				dgdPLC.MouseUp += new MouseEventHandler(PLCSummaryButton_Click);
				dgtbcSummary.TextBox.Click += new EventHandler(PLCSummaryButton_Click);

                // The top entry starts empty with ID -1 until SetRegistedPLCInfo fills it.
                m_RegistTopPLC.m_IsMtoM    = false;
                m_RegistTopPLC.m_sTopPLCName    = "";
                m_RegistTopPLC.m_iMachineID     = -1;
            }
		}

		/// <summary>
		/// ToolTipの初期化
		/// </summary>
		private void InitializeToolTip()
		{
			tt.SetToolTip(dgdPLC.DeleteButton,
				ObsaTia.Class.StringManager.GetString(
				APSTEnv.SMK.DradeVia_Station_PLCGroupForAGP_dgdPLC_DeleteButton_ToolTip));
            this.nudEXTENDED_CHG_ASCI.SetToolTip(this.tt);
		}

        #region dataview control

        /// <summary>
        /// cbDriverListのドロップダウン要素のフィルタ
        /// </summary>
        /// <param name="fNeedDllname">ドライバ機種が設定されているかどうか</param>
        /// <returns>なし</returns>
        private void SetDriverListFilter(bool fNeedDllname)
        {
            if ((m_db.Row != null))
            {
                // With fNeedDllname true and no driver stored, only the entry with an empty file
                // name is shown. Otherwise the list is narrowed to the maker selected in cbMaker,
                // with single quotes doubled for RowFilter syntax; for example, A'B becomes
                // 'A''B'.
                if ((fNeedDllname)
                    && (m_db.ProtoclDriverDLLName == ""))
                {
                    dvDriverList.RowFilter = PLCListColumn.FileName.ToString()
                            + " = ''";
                }
                else
                {
                    string makerFilter = ObsaTia.Class.TableManager.GetStringValue(
                        this.cbMaker.SelectedValue);

                    //Makerごとのフィルタ
                    dvDriverList.RowFilter = PLCListColumn.maker.ToString()
                        + " = '" + makerFilter.Replace("'", "''") + "'";
                }
            }
        }

        /// <summary>
        /// cbMakerのドロップダウン要素のフィルタ
        /// </summary>
        /// <param name="fClear">NULLを示す行を残すかどうか</param>
        /// <returns>なし</returns>
        private void SetMakerListFilter(bool fClear)
        {
            if ((m_db.Row != null))
            {
                // fClear true leaves only the empty maker entry, used when a row has no maker;
                // false shows every maker except the empty one.
                if (fClear)
                {
                    dvMakerList.RowFilter = MakerColumn.Name.ToString()
                            + " = ''";
                }
                else
                {
                    dvMakerList.RowFilter = MakerColumn.Name.ToString()
                            + " <> ''";
                }
            }
        }

        /// <summary>
        /// dgdPLCのフィルタ
        /// </summary>
        private void SetPLCFilter()
        {
            if (m_db.Row == null)
            {
                return;
            }

            //LowerリンクのときPLCリストを表示しない
            string filterStr;
            // For IsMtoM the grid shows only rows named #MEMLINK, the name AddDefaultPLC gives
            // that row; otherwise it shows rows with this connection's number.
            if (m_db.IsMtoM)
            {
                filterStr = ConnectPLCColumn.MachineName.ToString()
                                + " = '#MEMLINK'";
            }
            else
            {
                filterStr = ConnectPLCColumn.ConnectNumber.ToString()
                                + " = " + m_db.ConnectNumber.ToString();
            }
            dvPLC.RowFilter = filterStr;
        }

        /// <summary>
        /// ドライバ機種のDLLを切り替え、リンク種別が変わったら接続先を解除する
        /// </summary>
        /// <param name="sNewDllName">新規に選択されたドライバ機種に対応するDLL</param>
        /// <returns>なし</returns>
        private void ChangeDllName(string sNewDllName)
        {
            // IsMtoM is read before and after the write because it follows from the DLL name. Only
            // a flip changes the grid filter and deletes this connection's PLCs through
            // ClearAllPLC.
            bool lastIsMtoM = m_db.IsMtoM;
            m_db.ProtoclDriverDLLName = sNewDllName;
            bool currentIsMtoM = m_db.IsMtoM;

            if (lastIsMtoM != currentIsMtoM)
            {
                //リンクの有無により配置予定情報のフィルタを変更
                SetPLCFilter();
                //接続先情報を解除
                ClearAllPLC();
            }
        }

        /// <summary>
        /// 行データに合わせてバインドを初期化する
        /// </summary>
        /// <returns>なし</returns>
        private void InitBinding()
        {
            if (m_db.Row == null)
            {
                return;
            }

            // m_MakerName is loaded from the row, so later maker changes are compared with this
            // row's maker and not the previous row's.
            m_MakerName = m_db.MakerName;

            //プロジェクトをロードすると既定値で表示される
            m_PortListExtendMode = false;

            // The empty-maker branch also sets PortType to -1, so a row without a maker shows no
            // port and, through ResumeBinding, a disabled grid.
            if (m_MakerName != "")
            {
                //Makerで絞込み
                this.SetMakerListFilter(false);

                //Makerから設定
                cbMaker.SelectedValue = m_MakerName;
            }
            else
            {
                //一度空のリストにして、機種以外でVBを発生させない
                this.SetMakerListFilter(true);

                //初期化時は、何も選択しない
                cbMaker.SelectedValue = "";

                //機種と同時に有効にするポートを解除
                m_db.PortType = -1;
            }

            //リンクの有無によるのフィルタを変更
            SetPLCFilter();

            // ResumeBinding then brings the driver, port, ASCII mode, PLC limit and control
            // enablement in line with the row.
            ResumeBinding();
        }


        /// <summary>
        /// バインドの解除
        /// </summary>
        /// <returns>なし</returns>
        private void ClearBinding()
        {
            //絞込み量を0にしてバインドを解除
            dvPLC.RowFilter = ConnectPLCColumn.MachineName.ToString()
                + " = ''";
        }

        /// <summary>
        /// バインド/未バインドの状態で一致するデータを再表示させる
        /// </summary>
        private void ResumeBinding()
        {
            if (m_db.Row == null)
            {
                return;
            }

            //ドライバ機種リストを絞り込む
            this.SetDriverListFilter(true);

            //ドライバ機種を設定
            cbDriverList.SelectedValue = m_db.ProtoclDriverDLLName;

            //Port設定
            ObsaTia.Class.T_PLCList.MakePortList(m_tPort, m_db.ProtoclDriverDLLName);
            //Port表示件数拡張を行っていたとき
            if ((m_PortListExtendMode)
                //USB-SIO232Cタイプが選択されているときに拡張する
                || (m_db.PortType == (short)PORTType.USB_SIO232C))
            {
                // A stored USB_SIO232C port type also turns extension on and sets the flag, so
                // later rebuilds extend the list as well until the flag is cleared.
                m_PortListExtendMode = true;
                ObsaTia.Class.T_PLCList.AddExtendPort(
                    m_tPort, m_db.ProtoclDriverDLLName);
            }
            cbPort.SelectedValue = m_db.PortType;

            //アスキー拡張モードの設定の反映
            this.nudEXTENDED_CHG_ASCI.Value = m_db.EXTENDED_CHG_ASCI;

            //PLC数の設定
            this.SetMaxPLCCount();

            //DriverListの入力可否
            if (cbMaker.SelectedValue == null)
            {
                // The driver combo stays disabled until a maker is selected.
                cbDriverList.Enabled = false;
            }
            else
            {
                cbDriverList.Enabled = true;
            }

            //DriverListからドライバ機種が未選択のとき
            if (m_db.ProtoclDriverDLLName == "")
            {
                // Without a driver, the port, ASCII mode and PLC grid are all disabled.
                cbPort.Enabled = false;     //ポート選択不可
                this.nudEXTENDED_CHG_ASCI.Enabled = false;     //アスキー拡張モード選択不可
                dgdPLC.Enabled = false;     //PLC編集不可
            }
            else
            {
                //DriverListからドライバ機種が選択されているとき
                cbPort.Enabled = true;      //ポート必須

                //アスキー拡張モード選択可
                this.nudEXTENDED_CHG_ASCI.Enabled = true;

                //ポート未選択のとき
                if (m_db.PortType == -1)
                {
                    dgdPLC.Enabled = false;     //ポート未選択ではPLC編集不可
                }
                else
                {
                    // With a driver and a port, the grid is editable only when IsMtoM is false, so
                    // an IsMtoM connection keeps its #MEMLINK row read-only.
                    dgdPLC.Enabled = (m_db.IsMtoM == false);
                }
            }
        }

        /// <summary>
        /// 追加できるPLC数を指定
        /// </summary>
        private void SetMaxPLCCount()
        {
            // The driver's list entry is looked up by DLL name; when none exists the limit stays
            // 0.
            T_PLCList plDB = new T_PLCList();
            plDB.Row = ObsaTia.Class.T_PLCList.GetRow(
                this.m_db.ProtoclDriverDLLName, 1);

            //追加個数
            int addableNum = 0;

            if (plDB.Row != null)
            {
                // CanDeviceCountExpand selects the _EX column for the current port type. A port
                // type not listed, such as -1, leaves the limit at 0.
                bool expanded = plDB.CanDeviceCountExpand(1);

                switch (this.m_db.PortType)
                {
                    case -1:
                        break;

                    case (int)PORTType.SIO:
                        addableNum = (expanded) ? plDB.SIO_EX : plDB.SIO;
                        break;
                    case (int)PORTType.TCP:
                        addableNum = (expanded) ? plDB.TCP_EX : plDB.TCP;
                        break;
                    case (int)PORTType.UDP:
                        addableNum = (expanded) ? plDB.UDP_EX : plDB.UDP;
                        break;
                    case (int)PORTType.USB:
                        addableNum = (expanded) ? plDB.USB_EX : plDB.USB;
                        break;
                    case (int)PORTType.GMU:
                        addableNum = (expanded) ? plDB.GMU_EX : plDB.GMU;
                        break;
                    case (int)PORTType.USB_SIO232C:
                        addableNum = (expanded) ? plDB.USB_SIO232C_EX : plDB.USB_SIO232C;
                        break;
                    case (int)PORTType.USB_SIO422:
                        addableNum = (expanded) ? plDB.USB_SIO422_EX : plDB.USB_SIO422;
                        break;
                }
            }

            if (addableNum != 0)
            {       //SIO，TCPなどの場合
                // Example: TCP with a limit of 4 and 3 rows shown gives AllowNew true and the
                // label 4; at 4 rows AllowNew turns false. A limit of 0 disables adding and blanks
                // the label.
                dvPLC.AllowNew = (dvPLC.Count < addableNum);
                lblMAXPLC.Text = addableNum.ToString();
            }
            else
            {
                dvPLC.AllowNew = false;
                lblMAXPLC.Text = "";
            }
        }

        /// <summary>
        /// ポート変更時に接続情報と接続先を既定値に戻す
        /// </summary>
        private void ResetPortData()
        {
            string connectInfo = "";

            //ポートの選択
            if (m_db.PortType != -1)
            {
                // Default connect info comes from the driver for the port type; a port of -1
                // empties it instead.
                ObsaTia.Class.APSTManager.MDC.GetDefaultPortInfo(
                    m_db.ProtoclDriverDLLName, m_db.PortType, ref connectInfo);
                m_db.ConnectInfo = connectInfo;

                //接続先の設定
                if (m_db.IsMtoM)
                {
                    //マルチ局リンクの場合
                    if (false == StationProperty.HasMEMLINK(
                        sp.m_PropertyWork.m_tConnectPLC))
                    {
                        // For IsMtoM a default row is added only when HasMEMLINK finds none in the
                        // whole table; otherwise only when the grid shows no row, so repeated port
                        // changes do not stack default rows.
                        AddDefaultPLC();
                    }
                }
                else
                {
                    //ポイントツーポイントの場合
                    if (this.dvPLC.Count == 0)
                    {
                        AddDefaultPLC();
                    }
                }
            }
            else
            {
                m_db.ConnectInfo = "";
            }

            T_ConnectPLC dbPLC = new T_ConnectPLC();
            // Every row visible in dvPLC then has its machine info reset for the new port,
            // including a row just added.
            foreach (DataRowView dv in dvPLC)
            {
                //MachineInfoの更新
                dbPLC.Row = dv.Row;
                this.ResetMachineInfo(dbPLC);             
            }
        }

        /// <summary>
        /// 機種変更時変更後の機種ドライバに依存したデフォルト子局情報を
        /// 編集対象とする。
        /// </summary>
        private void AddDefaultPLC()
        {
            //ドライバ設定の切り替えで、PLCの内容を書き換える。
            T_ConnectPLC dbPLC = new T_ConnectPLC();

            if (m_db.IsMtoM)
            {
                //マルチ局リンクに切り替えたら、専用行（#MEMLINK）を追加
                dbPLC.AddNew(m_db.NodeID, 255, sp.m_PropertyWork.m_tConnectPLC,
                    sp.m_PropertyWork.m_TmpMan.table);
                // The name is set after AddNew so the '#MEMLINK' filter of SetPLCFilter matches
                // this row.
                dbPLC.MachineName = "#MEMLINK";
            }
            else
            {
                //ポイントツーポイントに切り替えたら汎用行*（自動生成）を追加
                dbPLC.AddNew(m_db.NodeID, m_db.ConnectNumber, sp.m_PropertyWork.m_tConnectPLC,
                    sp.m_PropertyWork.m_TmpMan.table);
                dbPLC.MachineName = T_ConnectPLC.GetDefaultName(
                    sp.m_PropertyWork.m_tConnectPLC);
            }

            this.ResetMachineInfo(dbPLC);

            // The table is committed before PLCAdded is raised, so the host receives an already
            // committed row.
            sp.m_PropertyWork.m_tConnectPLC.AcceptChanges();

            //追加したPLCをツリーに反映させるためイベントを送る
            this.SendPLCAdded(dbPLC);
        }

        /// <summary>
        /// PLCの名前に依存したデフォルト情報を編集対象とする。
        /// </summary>
        /// <param name="dbPLC">編集すべきデータ</param>
        public void ResetMachineInfo(T_ConnectPLC dbPLC)
        {
            // With a port of -1 the model stays 0 and the info and summary stay empty, which
            // clears the row's Tmp fields.
            int model = 0;
            string machineInfo = "";
            string summary = "";

            if (m_db.PortType != -1)
            {
                // The driver fills model, info and summary by ref from the DLL name, port type,
                // connect info, ExtFileID and the node's NodeTypeEx and TagDataID.
                ObsaTia.Class.APSTManager.MDC.GetDefaultMachineInfo(
                    m_db.ProtoclDriverDLLName, m_db.PortType,
                    m_db.ConnectInfo, ref model, ref machineInfo, ref summary,
                    m_db.ExtFileID,
                    this.sp.m_PropertyWork.m_db.NodeTypeEx,
                    this.sp.m_PropertyWork.m_db.TagDataID);
            }

            //置換
            dbPLC.TmpMODEL         = model;
            dbPLC.TmpMachineInfo   = machineInfo;
            dbPLC.TmpMachineSummary= summary;
        }

        /// <summary>
        /// 機種ごとのユーザ領域の保持データを全てクリアする
        /// </summary>
        private void ClearAllPLC()
        {
            T_ConnectPLC dbPLC = new T_ConnectPLC();
            // Rows are chosen by node ID and connect number from the shared table, so the
            // selection does not depend on the grid's current filter.
            DataRow[] plcRowArray = StationProperty.SelectConnectPLC(
                m_db.NodeID, m_db.ConnectNumber,
                sp.m_PropertyWork.m_tConnectPLC);

            foreach (DataRow row in plcRowArray)
            {
                dbPLC.Row = row;
                
                //腰巾着テーブルの消去
                dbPLC.Delete(
                    this.sp.m_PropertyWork.m_tSymbolSheet,
                    this.sp.m_PropertyWork.m_tSymbol);
            }
            // The three tables are committed once after the loop, and PLCDeleted is raised even
            // when no row matched.
            AcceptTmpTableChanges();
            SendPLCDeleted();
        }
        
        /// <summary>
        /// テーブルの更新
        /// </summary>
        private void AcceptTmpTableChanges()
        {
            //変更を確定する
            sp.m_PropertyWork.m_tConnectPLC.AcceptChanges();

            //変更を確定する
            sp.m_PropertyWork.m_tSymbolSheet.AcceptChanges();

            //変更を確定する
            sp.m_PropertyWork.m_tSymbol.AcceptChanges();
        }
        #endregion public function

        #region IEditOperate 実装部
        /// <summary>
        /// コピーできるか
        /// </summary>
        public bool CanCopy()
        {
            // Editing commands are not offered: each Can method returns false, and Copy, Cut,
            // Paste, Undo and Redo do nothing.
            return false;
        }

        /// <summary>
        /// 切り取ることが出来るか
        /// </summary>
        public bool CanCut()
        {
            return false;
        }

        /// <summary>
        /// 貼り付けることができるか
        /// </summary>
        public bool CanPaste()
        {
            return false;
        }

        /// <summary>
        /// アンドゥができるか
        /// </summary>
        public bool CanUndo()
        {
            return false;
        }

        /// <summary>
        /// リドゥができるか
        /// </summary>
        public bool CanRedo()
        {
            return false;
        }

        /// <summary>
        /// コピーします
        /// </summary>
        public void Copy()
        {
        }

        /// <summary>
        /// 切り取ります
        /// </summary>
        public void Cut()
        {
        }

        /// <summary>
        /// 貼り付けます
        /// </summary>
        public void Paste()
        {
        }

        /// <summary>
        /// アンドゥします
        /// </summary>
        public void Undo()
        {
        }

        /// <summary>
        /// リドゥします
        /// </summary>
        public void Redo()
        {
        }
        #endregion IEditOperate 実装部
    }
}
