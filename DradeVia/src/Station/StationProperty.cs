/*
 * A WinForms user control for editing one station's record: node type, name, addresses,
 * project-file link, and the drivers and PLCs attached to it. SetCurrentStationID copies the
 * stored NodeProperty row and this node's ConnectDriver and ConnectPLC rows into the working
 * tables in m_PropertyWork. ResumeBinding then pushes those values into the controls while holding
 * lckResumeBinding, so the change handlers ignore its writes. User edits go through DataEdited and
 * the other handlers into m_PropertyWork.m_db, and EditFlagOn shows Register and Cancel. Register
 * runs IsCorrect and then StoreDataBase, which syncs, renumbers and writes the working rows into
 * TableManager.NPJTables between PackStart and PackEnd. Cancel deletes the files read during the
 * edit, apart from those the node held when it was opened, and reloads the stored row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using ObsaTia.Class;
using ObsaTia.Interface;
using ObsaTia.Controls;
using DradeVia.Interfaces;
using APSTEnv;
using DradeVia.Station.Data;
using NPJDb;
using NPJDb.UnManaged;
using APSTManager = ObsaTia.Class.APSTManager;

namespace DradeVia.Station
{
	/// <summary>
	/// 局情報編集ユーザコントロールクラス
	/// </summary>
	public class StationProperty : UserControl, IEditOperate
	{
		/// <summary>
		/// メモリリンク時のコネクトナンバー
		/// </summary>
		public const byte CONNECT_NUMBER_OUT = 255;

		/// <summary>
		/// StationPropertyWorkクラスのデータ格納先テーブル群をまとめたクラス
		/// </summary>
		public StationPropertyWork m_PropertyWork = new StationPropertyWork();
		
		/// <summary>
		/// 編集取消し時に削除される予定のファイルのID
		/// </summary>
		public ArrayList m_alRemoveCandidateID = new ArrayList();
		/// <summary>
		/// 開いた時点で構成工程に登録されているファイルのID
		/// </summary>
		private System.Collections.Generic.List<int> m_orgExtFileID = new System.Collections.Generic.List<int>();
		/// <summary>
		/// 編集取消し時に削除される予定のファイルのID
		/// </summary>
		public ArrayList m_alRemoveCandidateTagID = new ArrayList();
		/// <summary>
		/// 開いた時点で登録されているタグデータのID
		/// </summary>
		public int m_orgTagID = 0;

		/// <summary>
		/// 開いた時点での編集する元になるNodePropertyテーブルの行。
		/// </summary>
		private DataRow m_drOriginal = null;

		/// <summary>
		/// 編集中かどうか
		/// </summary>	
		private bool m_fEditing = false;
		/// <summary>
		/// UIに情報書き込み中かどうか
		/// </summary>
		private bool m_fTmpIniting = false;
		
		/// <summary>
		/// 編集したデータをDBに上書きしている最中かどうか
		/// </summary>
		private bool m_fStoringDataBase = false;

		/// <summary>
		/// 局種別の編集があったかどうか
		/// </summary>
		private bool m_fNodeTypeChaned = false;

		/// <summary>
		/// prwが読めていたどうか(有効アイテムが読めていたかどうか)
		/// </summary>
		private bool m_fHasImport = false;
		/// <summary>
		/// 初回画面表示時に自動で変更記憶処理をする。
		/// </summary>
		private bool m_bAutoImport = false;

		/// <summary>
		/// 取消しで画面をクローズしたかどうか
		/// </summary>
		private bool m_bCloseCancel = false;

		/// <summary>
		/// 画面へのデータ反映中の再入を防ぐロック
		/// </summary>
		private ReqestSemaphore lckResumeBinding = new ReqestSemaphore();

		#region ＵＩを構成するコントロール群

		private GroupBoxExt gbexStationType;
		private Label lblStationName;
		private Label lblIPAddress;
		private Label lblSubNetMask;
		private Label lblGateway;
		private ProhibitionTextBox ptxtStationName;
		private AddressTextBox atxtIPAddress;
		private AddressTextBox atxtSubNetMask;
		private AddressTextBox atxtGateway;
		private CheckBox cbProjectLink;
		private Button btnRegister;
		private Button btnCancel;
		private DriverInfoForGP ucDriverInfoForGP;
		private ToolTip tt;
		#endregion

		#region AGP(後にComposite)用の編集コントロール
		/// <summary>
		/// AGP編集用タブコントロール。
		/// </summary>
		private AGPNodePLCEditor ucAGPNodePLCEditor;
		#endregion

		#region プロジェクトリンク用コントロール
		private DradeVia.Station.Controls.ProjectLink2 ucProjectLink;
		#endregion

		/// <summary>
		/// Container that owns the tooltip component; Dispose releases it together with everything
		/// else added to it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region 局編集イベント
		/// <summary>
		/// 局情報を登録した時のイベント
		/// </summary>
		private StationEventHandler m_StationEventHandler = null;
		/// <summary>
		/// 局情報を登録した時のイベント
		/// </summary>
		public event StationEventHandler RegisterButtonClick
		{
			add
			{
				// Handlers gather in the private delegate. StoreDataBase invokes it only after a
				// changed record has been written, passing the working row captured before the
				// write.
				m_StationEventHandler += value;
			}
			remove
			{
				m_StationEventHandler -= value;
			}
		}

		/// <summary>
		/// 局情報の変更を取消す時のイベント
		/// </summary>
		private EventHandler m_CancelEventHandler = null;
		/// <summary>
		/// 局情報の変更を取消す時のイベント
		/// </summary>
		public event EventHandler CancelButtonClick
		{
			add
			{
				// Invoked by btnCancel_Click only after the edit state has been switched off and
				// any temporary files have been removed.
				m_CancelEventHandler += value;
			}
			remove
			{
				m_CancelEventHandler -= value;
			}
		}
		/// <summary>
		/// 局情報の編集の有無を知らせるイベント
		/// </summary>
		private StationPropertyEventHandler m_StationPropertyEventHandler = null;
		/// <summary>
		/// 局情報の編集の有無を知らせるイベント
		/// </summary>
		public event StationPropertyEventHandler StationPropertyEvent
		{
			add
			{
				// SendStationPropertyEvent raises this with EditIn when editing starts and EditOut
				// when it ends.
				m_StationPropertyEventHandler += value;
			}
			remove
			{
				m_StationPropertyEventHandler -= value;
			}
		}
		/// <summary>
		/// 局情報の編集開始を知らせるイベント
		/// </summary>
		private EventHandler m_EditNodeStart = null;
		/// <summary>
		/// 局情報の編集開始を知らせるイベント
		/// </summary>
		public event EventHandler EditNodeStart
		{
			add
			{
				// EditFlagOn raises this once per edit session, with the integer 1 as sender.
				m_EditNodeStart += value;
			}
			remove
			{
				m_EditNodeStart -= value;
			}
		}
		/// <summary>
		/// 局情報の編集終了を知らせるイベント
		/// </summary>
		private EventHandler m_EditNodeEnd = null;
		/// <summary>
		/// 局情報の編集終了を知らせるイベント
		/// </summary>
		public event EventHandler EditNodeEnd
		{
			add
			{
				// EditFlagOff raises this after the EditOut notification, with the integer -2 as
				// sender.
				m_EditNodeEnd += value;
			}
			remove
			{
				m_EditNodeEnd -= value;
			}
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public StationProperty()
		{
			// この呼び出しは Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			// Runs after InitializeComponent so that the texts from StringManager replace the
			// texts loaded from resources.
			InitializeString();
			// Copies the shared table definitions into the working tables and links the AGP editor
			// to this control. Binding later depends on those columns existing.
			InitializeControl();
			// Replaces the designer tooltips of the check box and the two buttons with
			// StringManager texts.
			InitializeToolTip();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on an explicit Dispose, not during
			// finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナ生成のコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StationProperty));
			this.gbexStationType = new ObsaTia.Controls.GroupBoxExt();
			this.lblStationName = new System.Windows.Forms.Label();
			this.lblIPAddress = new System.Windows.Forms.Label();
			this.lblSubNetMask = new System.Windows.Forms.Label();
			this.lblGateway = new System.Windows.Forms.Label();
			this.ptxtStationName = new ObsaTia.Controls.ProhibitionTextBox();
			this.atxtIPAddress = new ObsaTia.Controls.AddressTextBox();
			this.atxtSubNetMask = new ObsaTia.Controls.AddressTextBox();
			this.atxtGateway = new ObsaTia.Controls.AddressTextBox();
			this.cbProjectLink = new System.Windows.Forms.CheckBox();
			this.btnRegister = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.ucDriverInfoForGP = new DradeVia.Station.DriverInfoForGP();
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			this.ucAGPNodePLCEditor = new DradeVia.Station.AGPNodePLCEditor();
			this.ucProjectLink = new DradeVia.Station.Controls.ProjectLink2();
			this.SuspendLayout();
			// 
			// gbexStationType
			// 
			this.gbexStationType.AccessibleDescription = resources.GetString("gbexStationType.AccessibleDescription");
			this.gbexStationType.AccessibleName = resources.GetString("gbexStationType.AccessibleName");
			this.gbexStationType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbexStationType.Anchor")));
			this.gbexStationType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbexStationType.BackgroundImage")));
			this.gbexStationType.ContainRadioButton = ((byte)(8));
			this.gbexStationType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbexStationType.Dock")));
			this.gbexStationType.Draft = ((byte)(3));
			this.gbexStationType.Enabled = ((bool)(resources.GetObject("gbexStationType.Enabled")));
			this.gbexStationType.Font = ((System.Drawing.Font)(resources.GetObject("gbexStationType.Font")));
			this.gbexStationType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbexStationType.ImeMode")));
			this.gbexStationType.Location = ((System.Drawing.Point)(resources.GetObject("gbexStationType.Location")));
			this.gbexStationType.LeftRightMargin = ((System.Byte)(8));
			this.gbexStationType.Name = "gbexStationType";
			this.gbexStationType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbexStationType.RightToLeft")));
			this.gbexStationType.SelectedIndex = -1;
			this.gbexStationType.Size = ((System.Drawing.Size)(resources.GetObject("gbexStationType.Size")));
			this.gbexStationType.TabIndex = ((int)(resources.GetObject("gbexStationType.TabIndex")));
			this.gbexStationType.TabStop = false;
			this.gbexStationType.Text = resources.GetString("gbexStationType.Text");
			this.tt.SetToolTip(this.gbexStationType, resources.GetString("gbexStationType.ToolTip"));
			this.gbexStationType.TopMargin = ((System.Byte)(16));
			this.gbexStationType.Visible = ((bool)(resources.GetObject("gbexStationType.Visible")));
			this.gbexStationType.BeforeChange += new System.ComponentModel.CancelEventHandler(this.gbexStationType_BeforeChange);
			this.gbexStationType.SelectedIndexChanged += new System.EventHandler(this.gbexStationType_SelectedIndexChanged);
			// 
			// lblStationName
			// 
			this.lblStationName.AccessibleDescription = resources.GetString("lblStationName.AccessibleDescription");
			this.lblStationName.AccessibleName = resources.GetString("lblStationName.AccessibleName");
			this.lblStationName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblStationName.Anchor")));
			this.lblStationName.AutoSize = ((bool)(resources.GetObject("lblStationName.AutoSize")));
			this.lblStationName.BackColor = System.Drawing.Color.Silver;
			this.lblStationName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblStationName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblStationName.Dock")));
			this.lblStationName.Enabled = ((bool)(resources.GetObject("lblStationName.Enabled")));
			this.lblStationName.Font = ((System.Drawing.Font)(resources.GetObject("lblStationName.Font")));
			this.lblStationName.Image = ((System.Drawing.Image)(resources.GetObject("lblStationName.Image")));
			this.lblStationName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStationName.ImageAlign")));
			this.lblStationName.ImageIndex = ((int)(resources.GetObject("lblStationName.ImageIndex")));
			this.lblStationName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblStationName.ImeMode")));
			this.lblStationName.Location = ((System.Drawing.Point)(resources.GetObject("lblStationName.Location")));
			this.lblStationName.Name = "lblStationName";
			this.lblStationName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStationName.RightToLeft")));
			this.lblStationName.Size = ((System.Drawing.Size)(resources.GetObject("lblStationName.Size")));
			this.lblStationName.TabIndex = ((int)(resources.GetObject("lblStationName.TabIndex")));
			this.lblStationName.Text = resources.GetString("lblStationName.Text");
			this.lblStationName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStationName.TextAlign")));
			this.tt.SetToolTip(this.lblStationName, resources.GetString("lblStationName.ToolTip"));
			this.lblStationName.Visible = ((bool)(resources.GetObject("lblStationName.Visible")));
			// 
			// lblIPAddress
			// 
			this.lblIPAddress.AccessibleDescription = resources.GetString("lblIPAddress.AccessibleDescription");
			this.lblIPAddress.AccessibleName = resources.GetString("lblIPAddress.AccessibleName");
			this.lblIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblIPAddress.Anchor")));
			this.lblIPAddress.AutoSize = ((bool)(resources.GetObject("lblIPAddress.AutoSize")));
			this.lblIPAddress.BackColor = System.Drawing.Color.Silver;
			this.lblIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblIPAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblIPAddress.Dock")));
			this.lblIPAddress.Enabled = ((bool)(resources.GetObject("lblIPAddress.Enabled")));
			this.lblIPAddress.Font = ((System.Drawing.Font)(resources.GetObject("lblIPAddress.Font")));
			this.lblIPAddress.Image = ((System.Drawing.Image)(resources.GetObject("lblIPAddress.Image")));
			this.lblIPAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblIPAddress.ImageAlign")));
			this.lblIPAddress.ImageIndex = ((int)(resources.GetObject("lblIPAddress.ImageIndex")));
			this.lblIPAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblIPAddress.ImeMode")));
			this.lblIPAddress.Location = ((System.Drawing.Point)(resources.GetObject("lblIPAddress.Location")));
			this.lblIPAddress.Name = "lblIPAddress";
			this.lblIPAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblIPAddress.RightToLeft")));
			this.lblIPAddress.Size = ((System.Drawing.Size)(resources.GetObject("lblIPAddress.Size")));
			this.lblIPAddress.TabIndex = ((int)(resources.GetObject("lblIPAddress.TabIndex")));
			this.lblIPAddress.Text = resources.GetString("lblIPAddress.Text");
			this.lblIPAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblIPAddress.TextAlign")));
			this.tt.SetToolTip(this.lblIPAddress, resources.GetString("lblIPAddress.ToolTip"));
			this.lblIPAddress.Visible = ((bool)(resources.GetObject("lblIPAddress.Visible")));
			// 
			// lblSubNetMask
			// 
			this.lblSubNetMask.AccessibleDescription = resources.GetString("lblSubNetMask.AccessibleDescription");
			this.lblSubNetMask.AccessibleName = resources.GetString("lblSubNetMask.AccessibleName");
			this.lblSubNetMask.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSubNetMask.Anchor")));
			this.lblSubNetMask.AutoSize = ((bool)(resources.GetObject("lblSubNetMask.AutoSize")));
			this.lblSubNetMask.BackColor = System.Drawing.Color.Silver;
			this.lblSubNetMask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSubNetMask.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSubNetMask.Dock")));
			this.lblSubNetMask.Enabled = ((bool)(resources.GetObject("lblSubNetMask.Enabled")));
			this.lblSubNetMask.Font = ((System.Drawing.Font)(resources.GetObject("lblSubNetMask.Font")));
			this.lblSubNetMask.Image = ((System.Drawing.Image)(resources.GetObject("lblSubNetMask.Image")));
			this.lblSubNetMask.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSubNetMask.ImageAlign")));
			this.lblSubNetMask.ImageIndex = ((int)(resources.GetObject("lblSubNetMask.ImageIndex")));
			this.lblSubNetMask.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSubNetMask.ImeMode")));
			this.lblSubNetMask.Location = ((System.Drawing.Point)(resources.GetObject("lblSubNetMask.Location")));
			this.lblSubNetMask.Name = "lblSubNetMask";
			this.lblSubNetMask.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSubNetMask.RightToLeft")));
			this.lblSubNetMask.Size = ((System.Drawing.Size)(resources.GetObject("lblSubNetMask.Size")));
			this.lblSubNetMask.TabIndex = ((int)(resources.GetObject("lblSubNetMask.TabIndex")));
			this.lblSubNetMask.Text = resources.GetString("lblSubNetMask.Text");
			this.lblSubNetMask.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSubNetMask.TextAlign")));
			this.tt.SetToolTip(this.lblSubNetMask, resources.GetString("lblSubNetMask.ToolTip"));
			this.lblSubNetMask.Visible = ((bool)(resources.GetObject("lblSubNetMask.Visible")));
			// 
			// lblGateway
			// 
			this.lblGateway.AccessibleDescription = resources.GetString("lblGateway.AccessibleDescription");
			this.lblGateway.AccessibleName = resources.GetString("lblGateway.AccessibleName");
			this.lblGateway.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblGateway.Anchor")));
			this.lblGateway.AutoSize = ((bool)(resources.GetObject("lblGateway.AutoSize")));
			this.lblGateway.BackColor = System.Drawing.Color.Silver;
			this.lblGateway.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblGateway.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblGateway.Dock")));
			this.lblGateway.Enabled = ((bool)(resources.GetObject("lblGateway.Enabled")));
			this.lblGateway.Font = ((System.Drawing.Font)(resources.GetObject("lblGateway.Font")));
			this.lblGateway.Image = ((System.Drawing.Image)(resources.GetObject("lblGateway.Image")));
			this.lblGateway.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblGateway.ImageAlign")));
			this.lblGateway.ImageIndex = ((int)(resources.GetObject("lblGateway.ImageIndex")));
			this.lblGateway.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblGateway.ImeMode")));
			this.lblGateway.Location = ((System.Drawing.Point)(resources.GetObject("lblGateway.Location")));
			this.lblGateway.Name = "lblGateway";
			this.lblGateway.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblGateway.RightToLeft")));
			this.lblGateway.Size = ((System.Drawing.Size)(resources.GetObject("lblGateway.Size")));
			this.lblGateway.TabIndex = ((int)(resources.GetObject("lblGateway.TabIndex")));
			this.lblGateway.Text = resources.GetString("lblGateway.Text");
			this.lblGateway.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblGateway.TextAlign")));
			this.tt.SetToolTip(this.lblGateway, resources.GetString("lblGateway.ToolTip"));
			this.lblGateway.Visible = ((bool)(resources.GetObject("lblGateway.Visible")));
			// 
			// ptxtStationName
			// 
			this.ptxtStationName.AccessibleDescription = resources.GetString("ptxtStationName.AccessibleDescription");
			this.ptxtStationName.AccessibleName = resources.GetString("ptxtStationName.AccessibleName");
			this.ptxtStationName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ptxtStationName.Anchor")));
			this.ptxtStationName.AutoSize = ((bool)(resources.GetObject("ptxtStationName.AutoSize")));
			this.ptxtStationName.BackColor = System.Drawing.SystemColors.Window;
			this.ptxtStationName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ptxtStationName.BackgroundImage")));
			this.ptxtStationName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ptxtStationName.Dock")));
			this.ptxtStationName.Enabled = ((bool)(resources.GetObject("ptxtStationName.Enabled")));
			this.ptxtStationName.Font = ((System.Drawing.Font)(resources.GetObject("ptxtStationName.Font")));
			this.ptxtStationName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ptxtStationName.ImeMode")));
			this.ptxtStationName.Location = ((System.Drawing.Point)(resources.GetObject("ptxtStationName.Location")));
			this.ptxtStationName.MaxLength = ((int)(resources.GetObject("ptxtStationName.MaxLength")));
			this.ptxtStationName.Multiline = ((bool)(resources.GetObject("ptxtStationName.Multiline")));
			this.ptxtStationName.Name = "ptxtStationName";
			this.ptxtStationName.PasswordChar = ((char)(resources.GetObject("ptxtStationName.PasswordChar")));
			this.ptxtStationName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ptxtStationName.RightToLeft")));
			this.ptxtStationName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("ptxtStationName.ScrollBars")));
			this.ptxtStationName.Size = ((System.Drawing.Size)(resources.GetObject("ptxtStationName.Size")));
			this.ptxtStationName.TabIndex = ((int)(resources.GetObject("ptxtStationName.TabIndex")));
			this.ptxtStationName.Text = resources.GetString("ptxtStationName.Text");
			this.ptxtStationName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ptxtStationName.TextAlign")));
			this.tt.SetToolTip(this.ptxtStationName, resources.GetString("ptxtStationName.ToolTip"));
			this.ptxtStationName.Visible = ((bool)(resources.GetObject("ptxtStationName.Visible")));
			this.ptxtStationName.WordWrap = ((bool)(resources.GetObject("ptxtStationName.WordWrap")));
			this.ptxtStationName.TextChanged += new System.EventHandler(this.DataEdited);
			// 
			// atxtIPAddress
			// 
			this.atxtIPAddress.AccessibleDescription = resources.GetString("atxtIPAddress.AccessibleDescription");
			this.atxtIPAddress.AccessibleName = resources.GetString("atxtIPAddress.AccessibleName");
			this.atxtIPAddress.Address = 0;
			this.atxtIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("atxtIPAddress.Anchor")));
			this.atxtIPAddress.AutoSize = ((bool)(resources.GetObject("atxtIPAddress.AutoSize")));
			this.atxtIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.atxtIPAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("atxtIPAddress.Dock")));
			this.atxtIPAddress.Enabled = ((bool)(resources.GetObject("atxtIPAddress.Enabled")));
			this.atxtIPAddress.Font = ((System.Drawing.Font)(resources.GetObject("atxtIPAddress.Font")));
			this.atxtIPAddress.Image = ((System.Drawing.Image)(resources.GetObject("atxtIPAddress.Image")));
			this.atxtIPAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("atxtIPAddress.ImageAlign")));
			this.atxtIPAddress.ImageIndex = ((int)(resources.GetObject("atxtIPAddress.ImageIndex")));
			this.atxtIPAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("atxtIPAddress.ImeMode")));
			this.atxtIPAddress.Location = ((System.Drawing.Point)(resources.GetObject("atxtIPAddress.Location")));
			this.atxtIPAddress.Name = "atxtIPAddress";
			this.atxtIPAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("atxtIPAddress.RightToLeft")));
			this.atxtIPAddress.Size = ((System.Drawing.Size)(resources.GetObject("atxtIPAddress.Size")));
			this.atxtIPAddress.TabIndex = ((int)(resources.GetObject("atxtIPAddress.TabIndex")));
			this.atxtIPAddress.Text = resources.GetString("atxtIPAddress.Text");
			this.atxtIPAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("atxtIPAddress.TextAlign")));
			this.tt.SetToolTip(this.atxtIPAddress, resources.GetString("atxtIPAddress.ToolTip"));
			this.atxtIPAddress.Visible = ((bool)(resources.GetObject("atxtIPAddress.Visible")));
			this.atxtIPAddress.AddressTextChanged += new System.EventHandler(this.DataEdited);
			// 
			// atxtSubNetMask
			// 
			this.atxtSubNetMask.AccessibleDescription = resources.GetString("atxtSubNetMask.AccessibleDescription");
			this.atxtSubNetMask.AccessibleName = resources.GetString("atxtSubNetMask.AccessibleName");
			this.atxtSubNetMask.Address = 0;
			this.atxtSubNetMask.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("atxtSubNetMask.Anchor")));
			this.atxtSubNetMask.AutoSize = ((bool)(resources.GetObject("atxtSubNetMask.AutoSize")));
			this.atxtSubNetMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.atxtSubNetMask.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("atxtSubNetMask.Dock")));
			this.atxtSubNetMask.Enabled = ((bool)(resources.GetObject("atxtSubNetMask.Enabled")));
			this.atxtSubNetMask.Font = ((System.Drawing.Font)(resources.GetObject("atxtSubNetMask.Font")));
			this.atxtSubNetMask.Image = ((System.Drawing.Image)(resources.GetObject("atxtSubNetMask.Image")));
			this.atxtSubNetMask.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("atxtSubNetMask.ImageAlign")));
			this.atxtSubNetMask.ImageIndex = ((int)(resources.GetObject("atxtSubNetMask.ImageIndex")));
			this.atxtSubNetMask.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("atxtSubNetMask.ImeMode")));
			this.atxtSubNetMask.Location = ((System.Drawing.Point)(resources.GetObject("atxtSubNetMask.Location")));
			this.atxtSubNetMask.Name = "atxtSubNetMask";
			this.atxtSubNetMask.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("atxtSubNetMask.RightToLeft")));
			this.atxtSubNetMask.Size = ((System.Drawing.Size)(resources.GetObject("atxtSubNetMask.Size")));
			this.atxtSubNetMask.TabIndex = ((int)(resources.GetObject("atxtSubNetMask.TabIndex")));
			this.atxtSubNetMask.Text = resources.GetString("atxtSubNetMask.Text");
			this.atxtSubNetMask.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("atxtSubNetMask.TextAlign")));
			this.tt.SetToolTip(this.atxtSubNetMask, resources.GetString("atxtSubNetMask.ToolTip"));
			this.atxtSubNetMask.Visible = ((bool)(resources.GetObject("atxtSubNetMask.Visible")));
			this.atxtSubNetMask.AddressTextChanged += new System.EventHandler(this.DataEdited);
			// 
			// atxtGateway
			// 
			this.atxtGateway.AccessibleDescription = resources.GetString("atxtGateway.AccessibleDescription");
			this.atxtGateway.AccessibleName = resources.GetString("atxtGateway.AccessibleName");
			this.atxtGateway.Address = 0;
			this.atxtGateway.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("atxtGateway.Anchor")));
			this.atxtGateway.AutoSize = ((bool)(resources.GetObject("atxtGateway.AutoSize")));
			this.atxtGateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.atxtGateway.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("atxtGateway.Dock")));
			this.atxtGateway.Enabled = ((bool)(resources.GetObject("atxtGateway.Enabled")));
			this.atxtGateway.Font = ((System.Drawing.Font)(resources.GetObject("atxtGateway.Font")));
			this.atxtGateway.Image = ((System.Drawing.Image)(resources.GetObject("atxtGateway.Image")));
			this.atxtGateway.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("atxtGateway.ImageAlign")));
			this.atxtGateway.ImageIndex = ((int)(resources.GetObject("atxtGateway.ImageIndex")));
			this.atxtGateway.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("atxtGateway.ImeMode")));
			this.atxtGateway.Location = ((System.Drawing.Point)(resources.GetObject("atxtGateway.Location")));
			this.atxtGateway.Name = "atxtGateway";
			this.atxtGateway.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("atxtGateway.RightToLeft")));
			this.atxtGateway.Size = ((System.Drawing.Size)(resources.GetObject("atxtGateway.Size")));
			this.atxtGateway.TabIndex = ((int)(resources.GetObject("atxtGateway.TabIndex")));
			this.atxtGateway.Text = resources.GetString("atxtGateway.Text");
			this.atxtGateway.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("atxtGateway.TextAlign")));
			this.tt.SetToolTip(this.atxtGateway, resources.GetString("atxtGateway.ToolTip"));
			this.atxtGateway.Visible = ((bool)(resources.GetObject("atxtGateway.Visible")));
			this.atxtGateway.AddressTextChanged += new System.EventHandler(this.DataEdited);
			// 
			// cbProjectLink
			// 
			this.cbProjectLink.AccessibleDescription = resources.GetString("cbProjectLink.AccessibleDescription");
			this.cbProjectLink.AccessibleName = resources.GetString("cbProjectLink.AccessibleName");
			this.cbProjectLink.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbProjectLink.Anchor")));
			this.cbProjectLink.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("cbProjectLink.Appearance")));
			this.cbProjectLink.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbProjectLink.BackgroundImage")));
			this.cbProjectLink.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbProjectLink.CheckAlign")));
			this.cbProjectLink.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbProjectLink.Dock")));
			this.cbProjectLink.Enabled = ((bool)(resources.GetObject("cbProjectLink.Enabled")));
			this.cbProjectLink.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cbProjectLink.FlatStyle")));
			this.cbProjectLink.Font = ((System.Drawing.Font)(resources.GetObject("cbProjectLink.Font")));
			this.cbProjectLink.Image = ((System.Drawing.Image)(resources.GetObject("cbProjectLink.Image")));
			this.cbProjectLink.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbProjectLink.ImageAlign")));
			this.cbProjectLink.ImageIndex = ((int)(resources.GetObject("cbProjectLink.ImageIndex")));
			this.cbProjectLink.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbProjectLink.ImeMode")));
			this.cbProjectLink.Location = ((System.Drawing.Point)(resources.GetObject("cbProjectLink.Location")));
			this.cbProjectLink.Name = "cbProjectLink";
			this.cbProjectLink.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbProjectLink.RightToLeft")));
			this.cbProjectLink.Size = ((System.Drawing.Size)(resources.GetObject("cbProjectLink.Size")));
			this.cbProjectLink.TabIndex = ((int)(resources.GetObject("cbProjectLink.TabIndex")));
			this.cbProjectLink.Text = resources.GetString("cbProjectLink.Text");
			this.cbProjectLink.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbProjectLink.TextAlign")));
			this.tt.SetToolTip(this.cbProjectLink, resources.GetString("cbProjectLink.ToolTip"));
			this.cbProjectLink.Visible = ((bool)(resources.GetObject("cbProjectLink.Visible")));
			this.cbProjectLink.CheckStateChanged += new System.EventHandler(this.cbProjectLink_CheckStateChanged);
			// 
			// btnRegister
			// 
			this.btnRegister.AccessibleDescription = resources.GetString("btnRegister.AccessibleDescription");
			this.btnRegister.AccessibleName = resources.GetString("btnRegister.AccessibleName");
			this.btnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRegister.Anchor")));
			this.btnRegister.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRegister.BackgroundImage")));
			this.btnRegister.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRegister.Dock")));
			this.btnRegister.Enabled = ((bool)(resources.GetObject("btnRegister.Enabled")));
			this.btnRegister.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRegister.FlatStyle")));
			this.btnRegister.Font = ((System.Drawing.Font)(resources.GetObject("btnRegister.Font")));
			this.btnRegister.Image = ((System.Drawing.Image)(resources.GetObject("btnRegister.Image")));
			this.btnRegister.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRegister.ImageAlign")));
			this.btnRegister.ImageIndex = ((int)(resources.GetObject("btnRegister.ImageIndex")));
			this.btnRegister.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRegister.ImeMode")));
			this.btnRegister.Location = ((System.Drawing.Point)(resources.GetObject("btnRegister.Location")));
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRegister.RightToLeft")));
			this.btnRegister.Size = ((System.Drawing.Size)(resources.GetObject("btnRegister.Size")));
			this.btnRegister.TabIndex = ((int)(resources.GetObject("btnRegister.TabIndex")));
			this.btnRegister.Text = resources.GetString("btnRegister.Text");
			this.btnRegister.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRegister.TextAlign")));
			this.tt.SetToolTip(this.btnRegister, resources.GetString("btnRegister.ToolTip"));
			this.btnRegister.Visible = ((bool)(resources.GetObject("btnRegister.Visible")));
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
			this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
			this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
			this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
			this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
			this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
			this.tt.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// ucDriverInfoForGP
			// 
			this.ucDriverInfoForGP.AccessibleDescription = resources.GetString("ucDriverInfoForGP.AccessibleDescription");
			this.ucDriverInfoForGP.AccessibleName = resources.GetString("ucDriverInfoForGP.AccessibleName");
			this.ucDriverInfoForGP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucDriverInfoForGP.Anchor")));
			this.ucDriverInfoForGP.AutoScroll = ((bool)(resources.GetObject("ucDriverInfoForGP.AutoScroll")));
			this.ucDriverInfoForGP.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucDriverInfoForGP.AutoScrollMargin")));
			this.ucDriverInfoForGP.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucDriverInfoForGP.AutoScrollMinSize")));
			this.ucDriverInfoForGP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucDriverInfoForGP.BackgroundImage")));
			this.ucDriverInfoForGP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucDriverInfoForGP.Dock")));
			this.ucDriverInfoForGP.Enabled = ((bool)(resources.GetObject("ucDriverInfoForGP.Enabled")));
			this.ucDriverInfoForGP.Font = ((System.Drawing.Font)(resources.GetObject("ucDriverInfoForGP.Font")));
			this.ucDriverInfoForGP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucDriverInfoForGP.ImeMode")));
			this.ucDriverInfoForGP.Location = ((System.Drawing.Point)(resources.GetObject("ucDriverInfoForGP.Location")));
			this.ucDriverInfoForGP.Name = "ucDriverInfoForGP";
			this.ucDriverInfoForGP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucDriverInfoForGP.RightToLeft")));
			this.ucDriverInfoForGP.Size = ((System.Drawing.Size)(resources.GetObject("ucDriverInfoForGP.Size")));
			this.ucDriverInfoForGP.TabIndex = ((int)(resources.GetObject("ucDriverInfoForGP.TabIndex")));
			this.tt.SetToolTip(this.ucDriverInfoForGP, resources.GetString("ucDriverInfoForGP.ToolTip"));
			this.ucDriverInfoForGP.ToolTipActive = true;
			this.ucDriverInfoForGP.Visible = ((bool)(resources.GetObject("ucDriverInfoForGP.Visible")));
			this.ucDriverInfoForGP.DataEdited += new System.EventHandler(this.DataEdited);
			// 
			// ucAGPNodePLCEditor
			// 
			this.ucAGPNodePLCEditor.AccessibleDescription = resources.GetString("ucAGPNodePLCEditor.AccessibleDescription");
			this.ucAGPNodePLCEditor.AccessibleName = resources.GetString("ucAGPNodePLCEditor.AccessibleName");
			this.ucAGPNodePLCEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucAGPNodePLCEditor.Anchor")));
			this.ucAGPNodePLCEditor.AutoScroll = ((bool)(resources.GetObject("ucAGPNodePLCEditor.AutoScroll")));
			this.ucAGPNodePLCEditor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucAGPNodePLCEditor.AutoScrollMargin")));
			this.ucAGPNodePLCEditor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucAGPNodePLCEditor.AutoScrollMinSize")));
			this.ucAGPNodePLCEditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucAGPNodePLCEditor.BackgroundImage")));
			this.ucAGPNodePLCEditor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucAGPNodePLCEditor.Dock")));
			this.ucAGPNodePLCEditor.Enabled = ((bool)(resources.GetObject("ucAGPNodePLCEditor.Enabled")));
			this.ucAGPNodePLCEditor.Font = ((System.Drawing.Font)(resources.GetObject("ucAGPNodePLCEditor.Font")));
			this.ucAGPNodePLCEditor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucAGPNodePLCEditor.ImeMode")));
			this.ucAGPNodePLCEditor.Location = ((System.Drawing.Point)(resources.GetObject("ucAGPNodePLCEditor.Location")));
			this.ucAGPNodePLCEditor.Name = "ucAGPNodePLCEditor";
			this.ucAGPNodePLCEditor.PLCEnabled = true;
			this.ucAGPNodePLCEditor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucAGPNodePLCEditor.RightToLeft")));
			this.ucAGPNodePLCEditor.SelectedTab = 0;
			this.ucAGPNodePLCEditor.Size = ((System.Drawing.Size)(resources.GetObject("ucAGPNodePLCEditor.Size")));
			this.ucAGPNodePLCEditor.TabIndex = ((int)(resources.GetObject("ucAGPNodePLCEditor.TabIndex")));
			this.tt.SetToolTip(this.ucAGPNodePLCEditor, resources.GetString("ucAGPNodePLCEditor.ToolTip"));
			this.ucAGPNodePLCEditor.ToolTipActive = true;
			this.ucAGPNodePLCEditor.Visible = ((bool)(resources.GetObject("ucAGPNodePLCEditor.Visible")));
			this.ucAGPNodePLCEditor.DataEdited += new System.EventHandler(this.DataEdited);
			// 
			// ucProjectLink
			// 
			this.ucProjectLink.AccessibleDescription = resources.GetString("ucProjectLink.AccessibleDescription");
			this.ucProjectLink.AccessibleName = resources.GetString("ucProjectLink.AccessibleName");
			this.ucProjectLink.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucProjectLink.Anchor")));
			this.ucProjectLink.AutoScroll = ((bool)(resources.GetObject("ucProjectLink.AutoScroll")));
			this.ucProjectLink.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucProjectLink.AutoScrollMargin")));
			this.ucProjectLink.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucProjectLink.AutoScrollMinSize")));
			this.ucProjectLink.AutoUpdate = false;
			this.ucProjectLink.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucProjectLink.BackgroundImage")));
			this.ucProjectLink.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucProjectLink.Dock")));
			this.ucProjectLink.Enabled = ((bool)(resources.GetObject("ucProjectLink.Enabled")));
			this.ucProjectLink.Font = ((System.Drawing.Font)(resources.GetObject("ucProjectLink.Font")));
			this.ucProjectLink.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucProjectLink.ImeMode")));
			this.ucProjectLink.LinkFileName = "";
			this.ucProjectLink.Location = ((System.Drawing.Point)(resources.GetObject("ucProjectLink.Location")));
			this.ucProjectLink.Name = "ucProjectLink";
			this.ucProjectLink.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucProjectLink.RightToLeft")));
			this.ucProjectLink.SelectedIndex = -1;
			this.ucProjectLink.Size = ((System.Drawing.Size)(resources.GetObject("ucProjectLink.Size")));
			this.ucProjectLink.TabIndex = ((int)(resources.GetObject("ucProjectLink.TabIndex")));
			this.ucProjectLink.TabStop = false;
			this.tt.SetToolTip(this.ucProjectLink, resources.GetString("ucProjectLink.ToolTip"));
			this.ucProjectLink.ToolTipActive = true;
			this.ucProjectLink.Visible = ((bool)(resources.GetObject("ucProjectLink.Visible")));
			this.ucProjectLink.UpdateButtonClick += new System.EventHandler(this.ucProjectLink_UpdateButtonClick);
			this.ucProjectLink.DataEdited += new System.EventHandler(this.DataEdited);
			this.ucProjectLink.PrxFileReference += new System.EventHandler(this.ucProjectLink_PrxFileReference);
			// 
			// StationProperty
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ucAGPNodePLCEditor);
			this.Controls.Add(this.ucDriverInfoForGP);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.cbProjectLink);
			this.Controls.Add(this.atxtGateway);
			this.Controls.Add(this.atxtSubNetMask);
			this.Controls.Add(this.atxtIPAddress);
			this.Controls.Add(this.ptxtStationName);
			this.Controls.Add(this.lblGateway);
			this.Controls.Add(this.lblSubNetMask);
			this.Controls.Add(this.lblIPAddress);
			this.Controls.Add(this.lblStationName);
			this.Controls.Add(this.gbexStationType);
			this.Controls.Add(this.ucProjectLink);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "StationProperty";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// ウインドウを表示した時に初めのコントロールへフォーカスを設定
		/// </summary>
		/// <param name="e">発生したイベントのデータ</param>
		protected override void OnVisibleChanged( EventArgs e)
		{
			// Each time the control becomes visible, focus goes to the node-type group so that
			// keyboard input starts there.
			if(Visible)
			{
				gbexStationType.Focus();
			}
			base.OnVisibleChanged (e);

		}

		#region イベント＆デリゲート
		/// <summary>
		/// 登録ボタンを押した時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRegister_Click(object sender, EventArgs e)
		{
			// The button only delegates. GoAutoPrwFileImport calls the same public method to store
			// without a click.
			RegistNewNode();
		}

		/// <summary>
		/// DBへレジストを強制的に実行する
		/// </summary>
		public void RegistNewNode()
		{
			//入力データが妥当かどうか
			CollectCheckNumber ccnNewCheck = IsCorrect();
			// The first failed check stops the store. Nothing is written, and the edit flags and
			// buttons stay as they were, so the user can correct the input and press Register
			// again.
			if(ccnNewCheck != CollectCheckNumber.CORRECT_INPUT)
			{
				return;
			}

			// StoringDataBase reads true only for the length of the StoreDataBase call, so other
			// code can tell that a store is in progress.
			StoringDataBase = true;
			StoreDataBase();
			StoringDataBase = false;
		}

		/// <summary>
		/// 取消しボタン処理
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		public void btnCancel_Click(object sender, EventArgs e)
		{
			// Reset on every call. It becomes true only when the user declines to abandon changes,
			// and the owner reads it through CloseCancel.
			m_bCloseCancel = false;
			// IsChanged is false when no row is loaded or nothing has been edited. In that case
			// the method cancels without asking.
			if(IsChanged)
			{
				// Button2 is the default, so pressing Enter keeps the edit. Declining leaves every
				// candidate list and table untouched.
				if(!MessageManager.YesNoMessage(
					MMK.EDIT_CANCEL_CAPTION,
					MMK.EDIT_CANCEL_MESSAGE,
					MessageBoxDefaultButton.Button2)
					)
				{
					m_bCloseCancel = true;
					return;
				}
			}

			// 開いた時点で登録されていた構成表は削除しない
			foreach(int idTmp in m_orgExtFileID)
			{
				// IDs the node already used when it was opened are taken out of the candidates, so
				// the stored record keeps its files. Example: candidates {5, 9} and original IDs
				// {5}; only file 9 is removed below.
				m_alRemoveCandidateID.Remove(idTmp);
			}

			// 編集中に読み込んだ構成表を削除する
			foreach(int idToDelete in m_alRemoveCandidateID)
			{
				// The files left over were read during this edit and nothing refers to them once
				// the edit is abandoned.
				SoftPLCCache.RemoveConnectDriverExtFile(idToDelete);
			}
			m_alRemoveCandidateID.Clear();

			// 0 means the node had no tag when it was opened. Otherwise that tag's file is kept,
			// just as the original structure files are.
			if( m_orgTagID != 0 )
			{
				m_alRemoveCandidateTagID.Remove(m_orgTagID);
			}
			// 編集中に読み込んだタグファイルを削除する
			foreach(int id in m_alRemoveCandidateTagID)
			{
				NPJDb.UnManaged.TagPLCCache.RemoveNodePropertyTagFile(id);
			}
			m_alRemoveCandidateTagID.Clear();

			// Only an existing node is reloaded. Reloading from the stored row discards the
			// working changes and refreshes the controls. A new node has no stored row, so nothing
			// is reloaded.
			if(m_drOriginal != null)
			{	
				SetCurrentStationID(m_PropertyWork.m_db.NodeID, false, default(NodeTypeNumberEx));
			}

			// The edit ends before the owner hears of the cancel: under Mono the add dialog's
			// DialogResult closes it at once, and its Closing runs this method again.
			EditFlagOff();

			// The owner hears of the cancel last, after the files are removed and EditNodeEnd has
			// been raised.
			if(m_CancelEventHandler != null)
			{
				m_CancelEventHandler(this, e);
			}
		}

		/// <summary>
		/// タイプボタンが押された時の処理
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void gbexStationType_BeforeChange(object sender, CancelEventArgs e)
		{
			//現在の局種別を退避
			byte bOrgNodeTypeIndex = (byte)gbexStationType.GetRadioButtonShowIndex((RadioButton)sender);
			// Type of the radio button that raised the event, mapped from its display index.
			NodeTypeNumberEx orgNodeTypeNumberEx = T_NodeProperty.GetNodeTypeExFromShowIndex( (NodeTypeShowIndex)bOrgNodeTypeIndex );
									
			// Type of the currently selected index. The two types are compared below to decide
			// whether the switch needs a warning or a confirmation.
			NodeTypeNumberEx nodetypeEx = T_NodeProperty.GetNodeTypeExFromShowIndex((NodeTypeShowIndex)gbexStationType.SelectedIndex);

			// タグデータの登録がある場合
			if(m_PropertyWork.m_db.TagDataID != 0 && !NodeTypeExUtl.CanUseTag(orgNodeTypeNumberEx))
			{
				// A node with a registered tag may not switch when the sender's type cannot use
				// tags, because the tag would lose its meaning. The change is refused outright.
				MessageManager.WarningMessage(
					MMK.NODETYPE_CHANGE,
					MMK.NODETYPE_CANNOT_CHANGE_MESSAGE);
				e.Cancel = true;
				return;
			}

			// Moving between two AGP-family types keeps all tables (see ChangeNodeType), so no
			// confirmation is asked.
			if((NodeTypeExUtl.IsAGP(nodetypeEx)) && (NodeTypeExUtl.IsAGP(orgNodeTypeNumberEx)))
			{
				return;
			}

			// Any other switch clears drivers, PLCs and symbols, so the user must confirm. "No" is
			// the default and cancels the change.
			if(!MessageManager.YesNoMessage(
				MMK.NODETYPE_CHANGE,
				MMK.NODETYPE_CHANGE_MESSAGE,
				MessageBoxDefaultButton.Button2))
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// タイプボタンが変更された時の処理
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void gbexStationType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// ResumeBinding sets SelectedIndex while it holds the lock. Returning here keeps
			// loading from being treated as a type change, which would clear tables and start an
			// edit.
			if(lckResumeBinding.IsLock())
			{
				return;
			}

			// The new type is applied to the working data first, then the controls are redrawn for
			// it, then the edit is flagged.
			ChangeNodeType((NodeTypeShowIndex)gbexStationType.SelectedIndex);
			ResumeBinding();
			EditFlagOn();
		}

		/// <summary>
		/// 局の種別。表示用の種別変更を実装。
		/// </summary>
		/// <param name="bNodeTypeShowIndex">表示用の局種別</param>
		public void ChangeNodeType(NodeTypeShowIndex bNodeTypeShowIndex)
		{
			
			// The old type is read from the working row before it is overwritten at the end of the
			// method.
			NodeTypeNumberEx oldType = T_NodeProperty.GetNodeTypeExFromShowIndex( m_PropertyWork.m_db.NodeTypeExShowIndex );
			NodeTypeNumberEx newType = T_NodeProperty.GetNodeTypeExFromShowIndex( bNodeTypeShowIndex );

			// Only a change between two AGP-family types keeps the tables. Every other pair clears
			// them, including the same non-AGP type chosen again.
			if ((NodeTypeExUtl.IsAGP(oldType)) && (NodeTypeExUtl.IsAGP(newType)))
			{
				;
			}
			else
			{
				// The child tables and the screen-link fields from the previous type no longer
				// apply, so they are emptied and the link timestamps and build numbers are zeroed.
				m_PropertyWork.m_tConnectPLC.Clear();
				m_PropertyWork.m_tConnectDriver.Clear();
				m_PropertyWork.m_tSymbol.Clear();
				m_PropertyWork.m_tSymbolSheet.Clear();
				m_PropertyWork.m_db.ScreenData = "";
				m_PropertyWork.m_db.S100Date = 0;
				m_PropertyWork.m_db.ScreenDataBuildNo = 0;
				m_PropertyWork.m_db.S1Date = 0;
				m_PropertyWork.m_db.S10002Date = 0;
				m_PropertyWork.m_db.ScreenDataLink = false;
				m_PropertyWork.m_db.OnlineUpdate = false;
				m_PropertyWork.m_db.ScreenDataUpdate = false;
				m_PropertyWork.m_db.SystemAreaMachineID = 0;
				m_PropertyWork.m_db.SystemAreaDevice = "";
				m_PropertyWork.m_db.ImportDate = "";
				m_PropertyWork.m_db.InternalModel = 0;
				// This flag makes UpdateNodeToNPX delete the stored drivers and symbol sheets
				// before writing. SetCurrentStationID resets it, except during an automatic
				// import.
				m_fNodeTypeChaned = true;

			}
			// Set in both branches, so m_db always ends up holding the requested display index.
			m_PropertyWork.m_db.NodeTypeExShowIndex = bNodeTypeShowIndex;
		}

		/// <summary>
		/// 画面データ連動の状態変化
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void cbProjectLink_CheckStateChanged(object sender, EventArgs e)
		{
			// Ignores the CheckState changes made by ResumeBinding, so loading shows no message
			// and does not start an edit.
			if(lckResumeBinding.IsLock())
			{
				return;
			}
			// Turning the link on shows an information message, sets ScreenDataLink, and hands
			// driver and PLC entry over to the project-link panel.
			if(cbProjectLink.CheckState == CheckState.Checked)
			{
				ObsaTia.Class.MessageManager.InformationMessage(
					APSTEnv.MMK.NODE_EDIT,
					APSTEnv.MMK.PRW_LINK_MESSAGE);
				m_PropertyWork.m_db.ScreenDataLink = true;
				EnableProjectLink( true );
			}
			else
			{
				// Turning it off clears ScreenDataLink and gives manual driver and PLC entry back.
				ObsaTia.Class.MessageManager.InformationMessage(
					APSTEnv.MMK.NODE_EDIT,
					APSTEnv.MMK.PRW_LINK_OFF_MESSAGE);
				m_PropertyWork.m_db.ScreenDataLink = false;
				EnableProjectLink( false );
			}
			// Either direction counts as an edit, even if the user immediately toggles back.
			EditFlagOn();
		}

		/// <summary>
		/// ユーザコントロールEnabledプロパティを考慮したプロジェクトリンクイネーブルメソッド
		/// </summary>
		/// <param name="fEnable">イネーブル値</param>
		private void EnableProjectLink( bool fEnable )
		{
			// Project linking and manual driver/PLC entry exclude each other. When the link is
			// enabled, the AGP editor's PLC part and the GP driver panel are disabled, and the
			// reverse.
			ucProjectLink.Enabled = fEnable;
			ucAGPNodePLCEditor.PLCEnabled = !fEnable;
			ucDriverInfoForGP.Enabled = !fEnable;			
		}

		/// <summary>
		/// アップデートボタン処理
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void ucProjectLink_UpdateButtonClick(object sender, EventArgs e)
		{
			// Passing true asks the import to bring in symbols as well as the transfer settings.
			GetAGPInformation(this, true);
		}

		/// <summary>
		/// whk,prwファイルを解析して接続先情報の修正するメソッド
		/// m_alRemoveCandidateIDにwhkで利用中のファイルのIDが格納される
		/// </summary>
		public bool GetAGPInformation(System.Windows.Forms.IWin32Window owner, 
			bool bSymbolImport)
		{
			// The whole control is disabled while the import runs, so no edits reach the working
			// tables mid-import. It is enabled again on every result.
			this.Enabled = false;
			// The import fills the working driver, PLC and symbol tables for this node. It also
			// adds the file and tag IDs it reads to the two candidate lists, so a later cancel can
			// delete them.
			PRWIMPORTSTATE ret = 
				APSTManager.PRW.ImportAGPTransferSymbol(
					owner,									// owner
					m_PropertyWork.m_db.NodeID,				// iNodeID
					m_PropertyWork.m_tNodeProperty,			// tNodeProperty
					m_PropertyWork.m_tConnectDriver,		// tConnectDriver (iNodeID)
					m_PropertyWork.m_tConnectPLC,			// tConnectPLC    (iNodeID)
					m_PropertyWork.m_tSymbolSheet,			// tSymbolSheet  
					m_PropertyWork.m_tSymbol,				// tSymbol        (iSymbolSheetID)
					m_PropertyWork.m_TmpMan.table,			// tmpTable
					bSymbolImport,							// bSymbolImport 
					m_alRemoveCandidateID,					// arReadCandidateID
					m_alRemoveCandidateTagID);	            // arReadCandidateTagID

			// OK and CANCEL both redraw the controls and mark the record edited. Only OK sets
			// m_fHasImport, which makes SymbolSheetUpdate replace the stored imported sheets. NG
			// changes nothing.
			switch(ret)
			{
				case PRWIMPORTSTATE.OK:
					ResumeBinding();					
					EditFlagOn();
					m_fHasImport = true;
					break;
				case PRWIMPORTSTATE.CANCEL:
					ResumeBinding();					
					EditFlagOn();
					break;
				case PRWIMPORTSTATE.NG:
					break;
			}
			this.Enabled = true;
			
			// True only for OK. CANCEL and NG both give false.
			if(ret == PRWIMPORTSTATE.OK)
                return true;	
            else
                return false;	
		}

		/// <summary>
		/// プロジェクトファイル参照時のイベントハンドラ
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void ucProjectLink_PrxFileReference(object sender, EventArgs e)
		{
			// The file chosen in the link panel is stored in ScreenData first, because the
			// ProjectFileImport overload without arguments reads its file name from m_db.
			m_PropertyWork.m_db.ScreenData = ucProjectLink.LinkFileName;
			ProjectFileImport((IWin32Window)this);
		}

		/// <summary>
		/// サブコントロールのデータ変更イベントハンドラ
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void DataEdited(object sender, EventArgs e)
		{
			// While the lock is held the controls are being filled from m_db, so their change
			// events are not user edits.
			if(lckResumeBinding.IsLock())
			{
				return;
			}
			// Each field is copied into m_db and flagged only when the value actually differs.
			// Retyping the same station name therefore does not start an edit.
			if(sender.Equals(ptxtStationName))
			{
				string sNewstationName = ptxtStationName.Text;
				if(m_PropertyWork.m_db.My != sNewstationName)
				{
					m_PropertyWork.m_db.My = sNewstationName;
					EditFlagOn();
				}
			}
			else if(sender.Equals(atxtIPAddress))
			{
				// Address is an int. Comparing ints avoids flagging a change when only the text
				// formatting changed.
				int iNewIPAddress = atxtIPAddress.Address;
				if(m_PropertyWork.m_db.IPAdr != iNewIPAddress)
				{
					m_PropertyWork.m_db.IPAdr = iNewIPAddress;
					EditFlagOn();
				}
			}
			else if(sender.Equals(atxtSubNetMask))
			{
				int iNewSubNetMask = atxtSubNetMask.Address;
				if(m_PropertyWork.m_db.SubnetMask != iNewSubNetMask)
				{
					m_PropertyWork.m_db.SubnetMask = iNewSubNetMask;
					EditFlagOn();
				}
			}
			else if(sender.Equals(atxtGateway))
			{
				int iNewGateway = atxtGateway.Address;
				if(m_PropertyWork.m_db.DefaultRoute != iNewGateway)
				{
					m_PropertyWork.m_db.DefaultRoute = iNewGateway;
					EditFlagOn();
				}
			}
			else if(sender.Equals(ucProjectLink))
			{
				// AutoUpdate maps to ScreenDataUpdate. SelectedIndex 0 means OnlineUpdate false
				// and any other index means true, which reverses the mapping in ResumeBinding
				// (false -> 0, true -> 1).
				m_PropertyWork.m_db.ScreenDataUpdate = ucProjectLink.AutoUpdate;
				// Every event from the link panel marks the record edited, even if the two values
				// came out the same.
				m_PropertyWork.m_db.OnlineUpdate = (ucProjectLink.SelectedIndex==0?false:true);
                EditFlagOn();
			}
			else
			{
				// The driver panel and the AGP editor send DataEdited without a value to copy
				// here. Their events only switch the edit state on.
				EditFlagOn();
			}
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// 現在編集する対象となる局に関するID値
		/// </summary>
		public int NodeID
		{
			get
			{
				// Reads through the working row, so a new node reports whatever ID AddNewEx gave
				// it.
				return m_PropertyWork.m_db.NodeID;
			}
		}
		/// <summary>
		/// 編集中かどうか
		/// </summary>
		public bool IsChanged
		{
			get
			{
				// Without a loaded row there is nothing to store, so the edit flag is ignored.
				// StoreDataBase and btnCancel_Click both depend on this.
				return (m_PropertyWork.m_db.Row == null) ? false : m_fEditing;
			}
		}
		/// <summary>
		/// 取消しで閉じたかどうか
		/// </summary>
		public bool CloseCancel
		{
			get
			{
				// True only after the user declined the cancel confirmation in btnCancel_Click.
				return m_bCloseCancel;
			}
		}
		/// <summary>
		/// 開いた時点での編集する元になるNodePropertyテーブルの行。
		/// </summary>
		public DataRow OriginalRow
		{
			get
			{
				// The row in the shared NodeProperty table, null for a new node. UpdateNodeToNPX
				// writes the working values back into this same row.
				return m_drOriginal;
			}
		}

		/// <summary>
		/// 編集対象のNodePropertyテーブルの行 
		/// </summary>
		public DataRow EditingRow
		{
			get
			{
				// The copy in m_PropertyWork.m_tNodeProperty, not the stored row.
				return m_PropertyWork.m_db.Row;
			}
		}

		/// <summary>
		/// 画面にデータを入れる最中かどうか
		/// </summary>
		public bool IsTmpIniting
		{
			get
			{
				// True only while SetCurrentStationID runs. EditFlagOn refuses to start an edit
				// during that time.
				return m_fTmpIniting;
			}
		}

		/// <summary>
		/// ツールチップの表示状態
		/// </summary>
		public bool ToolTipActive
		{
			get
			{
				return tt.Active;
			}
			set
			{
				// The setting reaches the two sub-controls here. ucProjectLink keeps its own
				// ToolTipActive value.
				tt.Active = value;
				ucAGPNodePLCEditor.ToolTipActive = value;
				ucDriverInfoForGP.ToolTipActive = value;
			}
		}

		/// <summary>
		/// 新規・編集登録処理中かどうか
		/// </summary>
		public bool StoringDataBase
		{
			get
			{
				return m_fStoringDataBase;
			}
			set
			{
				// Plain flag. RegistNewNode raises it around StoreDataBase.
				m_fStoringDataBase = value;
			}
		}

		#endregion

		#region 新規・編集モードの変更
		
		/// <summary>
		/// 局情報編集への変更。元の登録区分からStationPropertyを組み立てる
		/// </summary>
		/// <param name="iNodeID">編集する元になる局ID値</param>
		/// <param name="fAdd">局情報追加モードならtrue</param>
		/// <param name="eNewNodeTpypeEx">追加時の局タイプ</param>
		public void SetCurrentStationID(int iNodeID, bool fAdd, 
			                            NodeTypeNumberEx eNewNodeTpypeEx)
		{
			// Stays true until the end of the method, so any handler that fires while the tables
			// load cannot switch the edit state on.
			m_fTmpIniting = true;
			// 前の状態をリセットする
			m_PropertyWork.m_TmpMan.ResetTmpIDs();
			// Every piece of state from the previous node is cleared before loading, including the
			// candidate file lists. A node left mid-edit is not cancelled here, so its temporary
			// files are not removed by this call.
			m_PropertyWork.m_tNodeProperty.Clear();
			m_alRemoveCandidateID.Clear();
			m_orgExtFileID.Clear();
			m_alRemoveCandidateTagID.Clear();
			m_orgTagID = 0;
			m_drOriginal = null;
			
			// 0 means no stored node should be loaded.
			if(iNodeID != 0)
			{
				// 編集したい対象を編集用テーブルへコピー
				T_NodeProperty nodeProp = new T_NodeProperty();
				// Looks up the stored row by ID. If no row has that ID, m_drOriginal stays null
				// and the node is treated as new below.
				nodeProp.SetRow((object)iNodeID);
				m_drOriginal = nodeProp.Row;
				if(m_drOriginal != null)
				{
					// Copies the stored row into the working table. The copy's ID is set to 0 by
					// T_NodeProperty_AddCopy, and m_drOriginal keeps the reference to the stored
					// row.
					m_PropertyWork.m_db.Row = T_NodeProperty_AddCopy(
						m_drOriginal, m_PropertyWork.m_tNodeProperty);
					
					T_NodeProperty npOrg = new T_NodeProperty(
						m_PropertyWork.m_db.Row);
					
					// The tag present at open goes into the deletion candidates and is also
					// remembered. Cancel takes it back out, and UpdateTagInfo removes it when a
					// driver still uses it, so the file is deleted only when the tag is dropped.
					int id = npOrg.TagDataID; 
					if(id != 0)
					{
						// 取消し時の削除候補に入れておく
						m_alRemoveCandidateTagID.Add(id);
						// 開いた時点のタグIDを保持しておく
						m_orgTagID = id;
					}
				}
			}
            
			// Also reached when a non-zero ID found no row. The new record gets the requested
			// type; a default(NodeTypeNumberEx) argument is used only on this path.
			if(m_drOriginal == null)// 新規登録時
			{
				// AddNewEx also receives the TmpMan table, presumably so that temporary IDs are
				// taken from it; everything later reads the node ID from m_db.
				m_PropertyWork.m_db.AddNewEx(
					eNewNodeTpypeEx,
					m_PropertyWork.m_tNodeProperty,
					m_PropertyWork.m_TmpMan.table);
			}

			// The child tables are loaded after m_db.Row is set, because each of them selects rows
			// by m_db.NodeID.
			SetTmpConnectDriverTable();
			SetTmpConnectPLCTable();
			SetTmpSymbolSheetTable();
			SetTmpSymbolTable();
			
			// 自動取り込みでない時
			if (m_bAutoImport == false)
			{
				m_fNodeTypeChaned = false;
				ResumeBinding();
				InitEditFlag(fAdd);
			}
			m_fTmpIniting = false;
		}

		/// <summary>
		/// 指定されたマシーンIDのPLCを表示するタブを選択する。
		/// </summary>
		/// <param name="iMachineID">マシーンＩＤ</param>
		public void SetCurrentMachineID(int iMachineID)
		{
			// 0 and -1 both mean no machine, so no tab is selected.
			if(iMachineID == 0 || iMachineID == -1)
			{
				return;
			}

			// Only the AGP node type has PLC tabs, so every other type does nothing.
			switch( m_PropertyWork.m_db.NodeType )
			{
				case (byte)NodeTypeNumber.AGP:
					// マシンIDが指している接続PLCの行を取得する
					System.Data.DataRow drConnectPLC = T_ConnectPLC.GetRow(
						iMachineID, m_PropertyWork.m_tConnectPLC);
					T_ConnectPLC t_plctmp = new T_ConnectPLC(drConnectPLC);
					int iConnectNumber = t_plctmp.TmpConnectNumber;
					// A MEMLINK PLC carries 255 instead of a tab number. The tab of the first MtoM
					// driver is used for it, and nothing is selected if the node has no MtoM
					// driver.
					if( iConnectNumber == StationProperty.CONNECT_NUMBER_OUT )
					{
						// MEMLINKはMtoMドライバだけ存在。
						System.Data.DataRow[] drConnectMTOMDrivers = 
							T_ConnectDriver.SelectConnectMTOMDriver( m_PropertyWork.m_tConnectDriver );
						if( drConnectMTOMDrivers.Length < 1 )
						{
							return;
						}
						// 接続番号を取り出す。
						T_ConnectDriver t_connDrv = new T_ConnectDriver(drConnectMTOMDrivers[0]);
						iConnectNumber = t_connDrv.ConnectNumber;
					}

					// Selects the tab and puts the caret in its PLC field. The indexer is expected
					// to accept the connect number as a tab index.
					ucAGPNodePLCEditor.SelectedTab = iConnectNumber; 
					ucAGPNodePLCEditor[ iConnectNumber ].MoveFocus( "PLC" );

					break;
			}
		}

		/// <summary>
		/// whkファイル読み込み後、バインドされているipaddressだけ再設定する。
		/// </summary>
		public void SetIPAddress( int iIPAdr )
		{
			// Only sets the value. The controls are not refreshed here, and with no row loaded the
			// address is forced to 0.
			if(m_PropertyWork.m_db.Row != null)
			{
				m_PropertyWork.m_db.IPAdr = iIPAdr;
			}
			else
			{
				m_PropertyWork.m_db.IPAdr = 0;
			}
		}
		#endregion 

		#region データベースへアクセスするメソッド

		/// <summary>
		/// tmpNodeConnectDriverTableを初期化する
		/// </summary>
		private void SetTmpConnectDriverTable()
		{
			// 既存のデータを削除する
			m_PropertyWork.m_tConnectDriver.Rows.Clear();

			// 編集元のデータを編集用テーブルへコピー
			// 編集対象の局ID値に該当するもののみ
			DataRow[] drsConnDriver = SelectConnectDriver(
									  m_PropertyWork.m_db.NodeID, 
									  TableManager.NPJTables.ConnectDriver);
			// Rows come sorted by ConnectDriverID. Each structure-file ID goes into both lists: as
			// a deletion candidate, and as an original ID that a cancel must keep.
			foreach(DataRow drConnDriver in drsConnDriver)
			{
				T_ConnectDriver_AddCopy(drConnDriver, m_PropertyWork.m_tConnectDriver);
				T_ConnectDriver t_connDriver = new T_ConnectDriver(drConnDriver);
				int id = t_connDriver.ExtFileID;
				if(id != 0)
				{
					// 取消しすると、ファイルで利用中かどうかのチェックを
					// しなくてはならないので、一応削除候補にしておく
					m_alRemoveCandidateID.Add(id);
					m_orgExtFileID.Add(id);
				}
			}
			// The copied rows are marked unchanged, so only later edits show as changes in the
			// working table.
			m_PropertyWork.m_tConnectDriver.AcceptChanges();
		}

		/// <summary>
		/// tmpNodeConnectPLCTableを初期化する
		/// </summary>
		private void SetTmpConnectPLCTable()
		{
			// 既存のデータを削除する
			m_PropertyWork.m_tConnectPLC.Rows.Clear();

			// 編集元のデータを編集用テーブルへコピー
			// 編集対象の局ID値に該当するもののみ
			DataRow[] drsConnPLC = SelectConnectPLC(
									  m_PropertyWork.m_db.NodeID, 
									  TableManager.NPJTables.ConnectPLC);
			
			// A single wrapper is reused, and each copied row becomes its Row in turn.
			T_ConnectPLC t_connPLC = new T_ConnectPLC();
			foreach(DataRow drConnPLC in drsConnPLC)
			{
				t_connPLC.Row = T_ConnectPLC_AddCopy(
								drConnPLC, m_PropertyWork.m_tConnectPLC);
				// In the working copy, the MEMLINK row's ConnectNumber becomes 255, the same value
				// as CONNECT_NUMBER_OUT. The stored row is not changed.
				if(t_connPLC.TmpMachineName == "#MEMLINK")
				{
					t_connPLC.ConnectNumber = 255;//0xff
				}

			}
			// The same AcceptChanges reset as for the driver table.
			m_PropertyWork.m_tConnectPLC.AcceptChanges();
		}

		/// <summary>
		/// tmpNodeSymbolSheetTableを初期化する
		/// </summary>
		private void SetTmpSymbolSheetTable()
		{
			// 既存のデータを削除する
			m_PropertyWork.m_tSymbolSheet.Rows.Clear();
			// 編集前のデータを持っているわけではないので何もしない。
			m_PropertyWork.m_tSymbolSheet.AcceptChanges();
		}

		/// <summary>
		/// tmpSymbolTableを初期化する
		/// </summary>
		private void SetTmpSymbolTable()
		{
			// 既存のデータを削除する
			m_PropertyWork.m_tSymbol.Rows.Clear();
			// 編集前のデータを持っているわけではないので何もしない。
			m_PropertyWork.m_tSymbol.AcceptChanges();
		}

		/// <summary>
		/// 局種別の値でデフォルト値をセットしておく。
		/// </summary>
		private void SetupTmpByNodeType()
		{
			T_ConnectDriver td;
			// Both the AGP and the GP type get one default driver row when the working table has
			// none. EnableControls reads DefaultView[0] for GP and would have no row otherwise.
			// Other types get no default.
			switch(m_PropertyWork.m_db.NodeType)
			{
				case (byte)NodeTypeNumber.AGP:
					if(m_PropertyWork.m_tConnectDriver.DefaultView.Count == 0)
					{
						td = new T_ConnectDriver();
						td.AddNew(m_PropertyWork.m_db.NodeID, m_PropertyWork.m_tConnectDriver);
					}
					break;
				case (byte)NodeTypeNumber.GP:
					if(m_PropertyWork.m_tConnectDriver.DefaultView.Count == 0)
					{
						td = new T_ConnectDriver();
						td.AddNew(m_PropertyWork.m_db.NodeID, m_PropertyWork.m_tConnectDriver);
					}
					break;
			}
		}
		
		#endregion

		#region データベースの更新

		/// <summary>
		/// データベースを書き込む
		/// </summary>
		private void StoreDataBase()
		{
			// The event argument is built from the working row before anything is written.
			// Listeners therefore receive the row that was stored.
			StationEventArgs storeDataBaseEventArgs = 
				new StationEventArgs(m_PropertyWork.m_db.Row);

			// With no change, nothing is written, but EditFlagOff still runs and the buttons are
			// hidden.
			if(IsChanged)
			{
				((INPJ)TableManager.NPJTables).PackStart();

				// Commits the pending changes in the working child tables before syncing.
				AcceptChangessForAllTable();
					
				// 編集テーブルを受信テーブルに同期する
				m_PropertyWork.m_TmpMan.SynchroniseNPJTables();
				// Each working table is synced through TmpMan, presumably to turn temporary IDs
				// into permanent ones, before anything is renumbered or copied into the shared
				// tables.
				m_PropertyWork.m_TmpMan.SyncNodeProperty(m_PropertyWork.m_db);
				m_PropertyWork.m_TmpMan.SyncConnectDriverTable(m_PropertyWork.m_tConnectDriver);
				m_PropertyWork.m_TmpMan.SyncConnectPLCTable(m_PropertyWork.m_tConnectPLC);
				m_PropertyWork.m_TmpMan.SyncSymbolSheetTable(m_PropertyWork.m_tSymbolSheet);
				m_PropertyWork.m_TmpMan.SyncSymbolTable(m_PropertyWork.m_tSymbol);

				//ConnectDriverTable行のaConnectDriverIDを再採番する
				this.RenumberConnectDriverID();

				this.MEMLINKIn();

				//ConnectPLCTable行のaPLCIDを再採番する
				//RenumberConnectDriverIDを実行してから実行すること
				this.RenumberPLCID();

				// A new node is appended to the shared tables. An existing one has its stored rows
				// replaced or updated.
				if(m_drOriginal == null)
				{
					AddNewNodeToNPX();
				}
				else
				{
					UpdateNodeToNPX();
				}
			
				// Redraws the link status from the stored values.
				SetLinkMessage();

				//使用されなくなった構成表ファイルを削除する
				foreach(int id in m_alRemoveCandidateID)
				{
					// AddNewNodeToNPX and ConnectDriverUpdate have removed every file ID still
					// referenced, so only unused files are left here. Example: candidates {3, 8}
					// with driver 8 still present; file 3 is deleted.
					SoftPLCCache.RemoveConnectDriverExtFile(id);
				}
				m_alRemoveCandidateID.Clear();

				//使用されなくなったタグファイルを削除する
				foreach(int idDeleteTag in m_alRemoveCandidateTagID)
				{
					// UpdateTagInfo has removed the tag still in use, so only dropped or replaced
					// tags are deleted.
					NPJDb.UnManaged.TagPLCCache.RemoveNodePropertyTagFile(idDeleteTag);
				}
				m_alRemoveCandidateTagID.Clear();


				// 該当局のPRWタグテーブルと回線編集ユニットを更新する
				SpreadOtherImnpact();

				// GetAGPInformationでバッファリングしたモノを消去する
				AcceptChangessForAllTable();

				((INPJ)TableManager.NPJTables).PackEnd();

				// Flags the whole project as modified.
				ObsaTia.Class.APSTManager.IsChanged = true;

				// The temporary IDs are reset, so the next edit starts numbering again.
				m_PropertyWork.m_TmpMan.ResetTmpIDs();
				
				//一括更新
				if( m_bAutoImport == true )
				{
					((INPJ)TableManager.NPJTables).PackClear();
				}
				
				// 登録完了を知らせる
				if( m_StationEventHandler != null )
				{
					// Listeners are told last, after the tables are packed and the files deleted.
					m_StationEventHandler(this, storeDataBaseEventArgs );
				}
			}
			EditFlagOff();
		}

		/// <summary>
		/// ConnectDriverTable行のaConnectDriverIDを再採番する
		/// </summary>
		private void RenumberConnectDriverID()
		{
			T_ConnectDriver edrv = new T_ConnectDriver();
			T_ConnectDriver adrv = new T_ConnectDriver();

			//順に調査しているので最小の番号に整理できるはず
			for(int i=0; i<m_PropertyWork.m_tConnectDriver.Rows.Count; i++)
			{
				// Every row first takes its own index as ID. If an earlier row uses the same
				// driver DLL, that row's ID is inherited instead. Example: DLLs [A, B, A, C] give
				// IDs 0, 1, 0, 3.
				edrv.Row = m_PropertyWork.m_tConnectDriver.Rows[i];
				edrv.ConnectDriverID = (byte)i;
				string sProtocolDriverDLLName = edrv.ProtoclDriverDLLName;

				//自分と同名のものを調査して
				//先に登録されたドライバIDを継承する
				for(int j=0; j<i; j++)
				{
					adrv.Row = m_PropertyWork.m_tConnectDriver.Rows[j];
					string sProtocolDriverDLLNameAnother = adrv.ProtoclDriverDLLName;

					//同名のドライバが見つかったらそのドライバIDに上書き
					if(sProtocolDriverDLLName == sProtocolDriverDLLNameAnother)
					{
						// The first earlier match wins, so every row of one DLL shares the ID of
						// that DLL's first row.
						edrv.ConnectDriverID = adrv.ConnectDriverID;
						break;
					}	
				}
			}

		}

		/// <summary>
		/// ConnectPLCTable行のaPLCIDを再採番する
		/// </summary>
		private void RenumberPLCID()
		{
			T_ConnectDriver drv = new T_ConnectDriver();
			T_ConnectPLC plcAct = 
				new T_ConnectPLC();
			// Maps each connect number to its driver ID. The array has 16 entries, so every
			// ConnectNumber used as an index must lie in 0..15.
			byte[] abConnectDriverID = new byte[16];

			//接続ナンバーから接続ドライバIDを得る
			foreach (DataRow dr in m_PropertyWork.m_tConnectDriver.Rows)
			{
				drv.Row = dr;
				// If two drivers share a connect number, the later row in the table decides the
				// entry.
				abConnectDriverID[drv.ConnectNumber] = drv.ConnectDriverID;
			}

			// One PLC counter per driver ID, each starting at 0.
			byte[] abPLCSequenceID = new byte[16];
			foreach (DataRow dr in m_PropertyWork.m_tConnectPLC.Rows)
			{
				//行が属するプロトコルドライバを求める
				plcAct.Row = dr;
				// Rows are numbered separately for each driver. Example: PLCs on drivers 0, 1, 0
				// get PLCIDs 0, 0, 1.
				byte bConnectDriverID = abConnectDriverID[plcAct.ConnectNumber];
	
				//ドライバごとの連番を採番する
				plcAct.PLCID = abPLCSequenceID[bConnectDriverID]++;
			}
		}

		/// <summary>
		/// #MEMLINKのつながり変化によるマシーンIDの再採番
		/// </summary>
		private void MEMLINKIn()
		{

			// -1 means no machine ID found yet. A later assignment happens only once a real ID is
			// found.
			int iTmpMemLinkMachineID = -1;
			T_ConnectPLC plcTmp = new T_ConnectPLC();

			//NPJのマシーンId取り出し。
			System.Data.DataTable tableNPJConPLC = TableManager.NPJTables.ConnectPLC;
			// Looks in the shared table for this node's stored MEMLINK row; the working copy may
			// already differ.
			System.Data.DataRow[] drsNPJPLC = tableNPJConPLC.Select(ConnectPLCColumn.NodeID.ToString() + 
				" = " + m_PropertyWork.m_db.NodeID.ToString() + " AND " + ConnectPLCColumn.MachineName.ToString() + 
				" = '#MEMLINK'");
			
			if ( drsNPJPLC.Length > 0 )
			{
				plcTmp.Row = drsNPJPLC[ 0];
				
				//この局のどのPLCとつながっているか
				for(int i=0; i<4 ; i++)
				{
					stcRegistPLC stcPlc = new stcRegistPLC();
					ucAGPNodePLCEditor[i].GetRegistedPLCInfo( ref stcPlc );
					if(stcPlc.m_iMachineID == plcTmp.MachineID && 
						!ucAGPNodePLCEditor[i].IsMtoMtoPLC)
					{
						//この局に存在する
						iTmpMemLinkMachineID = plcTmp.MachineID;
						break;
					}
				}
			}

			//MtoMにつながるPLCについて、相手側のマシーンIDを取り出す。
			for(int j=0; j<4 ; j++)
			{
				if(!ucAGPNodePLCEditor[j].IsPLCtoMtoM)
				{
					continue;
				}

				stcRegistPLC stcTopPLC = new stcRegistPLC();
				ucAGPNodePLCEditor[j].GetRegistedPLCInfo( ref stcTopPLC );

				DataRow[] rows = m_PropertyWork.m_tConnectPLC.Select(ConnectPLCColumn.MachineName.ToString() + 
					" = '" + (stcTopPLC.m_sTopPLCName ?? "").Replace("'", "''") + "'");
				if(rows.Length == 0)
				{
					ChangeNpxMachineNameAndReNumber(stcTopPLC.m_sTopPLCName, "#MEMLINK", ref iTmpMemLinkMachineID);
				}
			}


			//MEMLINK対象のPLCを捜す
			DataRow[] rowMemLink = 
				SelectConnectMEMLINKPLC(m_PropertyWork.m_tConnectPLC);
			if (rowMemLink.Length >= 1)
			{
				T_ConnectPLC plc = new T_ConnectPLC();
				DataRow[] drs = 
					T_ConnectDriver.SelectConnectMTOMDriver( m_PropertyWork.m_tConnectDriver );
				if(drs.Length >= 1)
				{
					T_ConnectDriver mtomDrv = new T_ConnectDriver(drs[0]);
					foreach(DataRow dr in rowMemLink)
					{
						plc.Row = dr;
						plc.TmpConnectNumber = mtomDrv.ConnectNumber;
						if(iTmpMemLinkMachineID != -1)
						{
							plc.TmpMachineID = iTmpMemLinkMachineID;
						}
					}
				}
				else
				{
					foreach(DataRow dr in rowMemLink)
					{
						plc.Row = dr;
						plc.Delete(m_PropertyWork.m_tSymbolSheet, m_PropertyWork.m_tSymbol);
					}

				}
				// Commits the rebinding or deletion before RenumberPLCID reads the tables.
				AcceptChangessForAllTable();
			}
		}


		/// <summary>
		/// NPXの局を保有する特殊変数保持PLCのマシーン名で変更し、iNpxMachineIDを再採番する。
		/// </summary>
		/// <param name="sNpxPlcName">クリアする表示名</param>
		/// <param name="sTmpPlcName">セットする表示名</param>
		/// <param name="iNpxMachineID">（編集されるべき）再採番されたマシーンID</param>
		private void ChangeNpxMachineNameAndReNumber(string sNpxPlcName, string sTmpPlcName, ref int iNpxMachineID)
		{
			//NPJのマシーンId取り出し。
			T_ConnectPLC plcNpx = new T_ConnectPLC();
			System.Data.DataTable tableNPJConPLC = TableManager.NPJTables.ConnectPLC;
			// Searches the shared table, not the working copy, for this node's PLC of the given
			// name. Single quotes are doubled so that a name containing one still matches
			// literally, and null counts as an empty name.
			System.Data.DataRow[] drsNPJPLC = tableNPJConPLC.Select(ConnectPLCColumn.NodeID.ToString() + 
				" = " + m_PropertyWork.m_db.NodeID.ToString() + " AND " + ConnectPLCColumn.MachineName.ToString() + 
				" = '" + (sNpxPlcName ?? "").Replace("'", "''") + "'");
			
			// With no stored PLC of that name, nothing happens and iNpxMachineID is left
			// unchanged.
			if ( drsNPJPLC.Length > 0 )
			{
				plcNpx.Row = drsNPJPLC[ 0];
				// On the first call, with -1, this records the stored PLC's machine ID and gives
				// the stored PLC the name to set. On
				// later calls, every table that references the stored PLC's ID is moved to the
				// given ID, and the stored PLC's name is cleared.
				if(iNpxMachineID == -1)
				{
					iNpxMachineID = plcNpx.MachineID;
					plcNpx.MachineName = sTmpPlcName;
				}
				else
				{
					ChangeMachineID(plcNpx.MachineID, iNpxMachineID);
					plcNpx.MachineName = "";
				}
			}
		}

		/// <summary>
		/// 各テーブルのマシーンIDを更新する。
		/// </summary>
		/// <param name="iOldMachineID">古いマシーンID</param>
		/// <param name="iNewMachineID">新しいマシーンID</param>
		private void ChangeMachineID(int iOldMachineID, int iNewMachineID)
		{
			//シンボルシートマシーンIDを更新する。
			ChangeSymbolSheetMachineID(iOldMachineID, iNewMachineID);
			//トリガテーブルを更新する。
			ChangeTriggerMachineID(iOldMachineID, iNewMachineID);
			//コマンドリストテーブルを更新する。
			ChangeCommandListMachineID(iOldMachineID, iNewMachineID);
			//デバイスキャッシュレコードテーブルを更新する。
			ChangeCacheRecordMachineID(iOldMachineID, iNewMachineID);

		}

		/// <summary>
		/// シンボルシートテーブルの作成マシーンIDを更新
		/// </summary>
		/// <param name="iOldMachineID">古い作成マシーンID</param>
		/// <param name="iNewMachineID">新しい作成マシーンID</param>
		private void ChangeSymbolSheetMachineID(int iOldMachineID, int iNewMachineID)
		{
			T_SymbolSheet t_SymbolSheet = 
				new T_SymbolSheet();

			// Only this node's sheets are moved. If iOldMachineID is 0, SelectSymbolSheet drops
			// the machine filter and every sheet of the node is moved.
			DataRow[] aSymbolSheet = SelectSymbolSheet(
				                        m_PropertyWork.m_db.NodeID, 
										iOldMachineID,
										TableManager.NPJTables.SymbolSheet);

			foreach(DataRow dr in aSymbolSheet)
			{
				t_SymbolSheet.Row = dr;
				t_SymbolSheet.MachineID = iNewMachineID;
			}


		}
		/// <summary>
		/// Triggerテーブルのマシーンid情報を更新
		/// </summary>
		/// <param name="iOldMachineID">古い作成マシーンID</param>
		/// <param name="iNewMachineID">新しい作成マシーンID</param>
		private void ChangeTriggerMachineID(int iOldMachineID, int iNewMachineID)
		{
			//マシンIdがコラムになっている箇所を点検し
			//古いマシーンIdを新しいマシーンIdで更新する。

			T_Trigger t_Trigger = 
				new T_Trigger();
			DataRowCollection aTrigger = TableManager.NPJTables.Trigger.Rows;
			// Goes through every Trigger row, not just this node's. Each of the eight machine-ID
			// columns is checked on its own, so one row can be changed in several columns.
			foreach(DataRow drTrigger in aTrigger)
			{
				t_Trigger.Row = drTrigger;
				
				if(t_Trigger.ErrCodeDevMachineID == iOldMachineID)
				{
					t_Trigger.ErrCodeDevMachineID = iNewMachineID;
				}

				if(t_Trigger.ErrIPAdrDevMachineID == iOldMachineID)
				{
					t_Trigger.ErrIPAdrDevMachineID = iNewMachineID;
				}

				if(t_Trigger.FinishDevMachineID == iOldMachineID)
				{
					t_Trigger.FinishDevMachineID = iNewMachineID;
				}

				if(t_Trigger.n1_Dev1MachineID == iOldMachineID)
				{
					t_Trigger.n1_Dev1MachineID = iNewMachineID;
				}

				if(t_Trigger.n1_Dev2MachineID == iOldMachineID)
				{
					t_Trigger.n1_Dev2MachineID = iNewMachineID;
				}

				if(t_Trigger.n2_Dev1MachineID == iOldMachineID)
				{
					t_Trigger.n2_Dev1MachineID = iNewMachineID;
				}

				if(t_Trigger.n2_Dev2MachineID == iOldMachineID)
				{
					t_Trigger.n2_Dev2MachineID = iNewMachineID;
				}

				if(t_Trigger.ResultDevMachineID == iOldMachineID)
				{
					t_Trigger.ResultDevMachineID = iNewMachineID;
				}
			}
		}

		/// <summary>
		/// CommandListテーブルのマシーンid情報を更新
		/// </summary>
		/// <param name="iOldMachineID">古いマシーンID</param>
		/// <param name="iNewMachineID">新しいマシーンID</param>
		private void ChangeCommandListMachineID(int iOldMachineID, int iNewMachineID)
		{
			//マシンIdがコラムになっている箇所を点検し
			//古いマシーンIdを新しいマシーンIdで更新する。

			T_CommandList t_CommandList = 
				new T_CommandList();
			DataRowCollection aCommandList = TableManager.NPJTables.CommandList.Rows;
			// Goes through every CommandList row, checking the three machine-ID columns
			// separately.
			foreach(DataRow drCommandList in aCommandList)
			{
				t_CommandList.Row = drCommandList;
				
				if(t_CommandList.ConsumerFinMachineID == iOldMachineID)
				{
					t_CommandList.ConsumerFinMachineID = iNewMachineID;
				}

				if(t_CommandList.DestMachineID == iOldMachineID)
				{
					t_CommandList.DestMachineID = iNewMachineID;
				}

				if(t_CommandList.SrcDeviceMachineID == iOldMachineID)
				{
					t_CommandList.SrcDeviceMachineID = iNewMachineID;
				}
			}
		}
		
		/// <summary>
		/// DeviceCasheRecordテーブルのマシーンid情報を更新
		/// </summary>
		/// <param name="iOldMachineID">古いマシーンID</param>
		/// <param name="iNewMachineID">新しいマシーンID</param>
		private void ChangeCacheRecordMachineID(int iOldMachineID, int iNewMachineID)
		{
			//マシンIdがコラムになっている箇所を点検し
			//古いマシーンIdを新しいマシーンIdで更新する。

			T_DeviceCasheRecord t_DeviceCasheRecord = 
				new T_DeviceCasheRecord();
			DataRowCollection aDeviceCasheRecord = TableManager.NPJTables.DeviceCasheRecord.Rows;
			// Goes through every DeviceCasheRecord row; only the single MachineID column applies.
			foreach(DataRow drDeviceCasheRecord in aDeviceCasheRecord)
			{
				t_DeviceCasheRecord.Row = drDeviceCasheRecord;
				
				if(t_DeviceCasheRecord.MachineID == iOldMachineID)
				{
					t_DeviceCasheRecord.MachineID = iNewMachineID;
				}
			}
		}

		/// <summary>
		/// 全テーブルクラスが持つテーブルの変更をコミットする。
		/// </summary>
		private void AcceptChangessForAllTable()
		{
			// Only the four child working tables are committed; the working NodeProperty table is
			// left as it is.
			m_PropertyWork.m_tConnectDriver.AcceptChanges();
			m_PropertyWork.m_tConnectPLC.AcceptChanges();
			m_PropertyWork.m_tSymbolSheet.AcceptChanges();
			m_PropertyWork.m_tSymbol.AcceptChanges();
		}

		/// <summary>
		/// 新規登録モードの書込み
		/// </summary>
		private void AddNewNodeToNPX()
		{
			// Runs before the node row is copied, so a tag that no driver can use is stored as 0
			// and null.
			UpdateTagInfo();

			// NodePropertyテーブル更新
			T_NodeProperty_AddCopy(m_PropertyWork.m_db.Row , 
				TableManager.NPJTables.NodeProperty);


			//シンボルシートを内部デバイス用に登録
			AddInnerDeviceSymbolSheet();

			// ConnectDriverテーブル更新
			foreach(DataRow dr in m_PropertyWork.m_tConnectDriver.Rows)
			{
				// Each driver row is appended to the shared table. Its structure file is taken out
				// of the deletion candidates because the new node now refers to it.
				T_ConnectDriver_AddCopy(dr,
					TableManager.NPJTables.ConnectDriver);
				T_ConnectDriver t_connDrv = new T_ConnectDriver(dr);
				if(t_connDrv.ExtFileID != 0)
				{
					m_alRemoveCandidateID.Remove(t_connDrv.ExtFileID);
				}
			}

			// ConnectPLCテーブル更新
			T_ConnectPLC t_PLC = new T_ConnectPLC();
			foreach(DataRow dr in m_PropertyWork.m_tConnectPLC.Rows)
			{
				t_PLC.Row = dr ;
				T_ConnectPLC_AddCopy(dr,
					TableManager.NPJTables.ConnectPLC);
				// Each PLC gets an empty reference sheet, keyed by its TmpMachineID.
				AddPLCSymbolSheet(t_PLC.TmpMachineID);
							
			}

			// Symbolsheetテーブル更新
			// Symbolテーブル更新
			foreach(DataRow drSymbolSheet in m_PropertyWork.m_tSymbolSheet.Rows)
			{
				// Sheets and symbols from the working tables are appended unchanged, apart from
				// the ID that each AddCopy resets.
				T_SymbolSheet_AddCopy(drSymbolSheet,
					TableManager.NPJTables.SymbolSheet);
			}
			foreach(DataRow drSymbol in m_PropertyWork.m_tSymbol.Rows)
			{
				T_Symbol_AddCopy(drSymbol,
					TableManager.NPJTables.Symbol);
			}
		}

		/// <summary>
		/// 内部デバイスの為のシンボルシートを登録するメソッド。
		/// </summary>
		private void AddInnerDeviceSymbolSheet()
		{
			// -1 is the machine ID that marks the sheet for internal devices.
			AddPLCSymbolSheet(-1);
		}

		/// <summary>
		/// 編集登録モードの書込み
		/// </summary>
		private void UpdateNodeToNPX()
		{
			//GroupBoxの値が変更された時には
			//局種別が変わったのでそれに伴って編集中の
			//ドライバーPLCが関係のないモノになるので
			//編集前のドライバーPLCの情報は削除する
			if(m_fNodeTypeChaned)
			{
				// After a type change, the stored drivers and sheets belong to the old type. They
				// are deleted before the new rows go in, and the flag is cleared so a second store
				// does not delete again.
				DeleteIncludeNodeDatas();
				m_fNodeTypeChaned = false;
			}

			// Clears the tag from m_db before m_db is copied to the stored row.
			UpdateTagInfo();

			// NodePropertyテーブル更新
			m_PropertyWork.m_db.CopyTo(m_drOriginal);
			this.ConnectDriverUpdate();
			int[] aiAddedMachineID;
			// Needs the stored PLC rows already written; the returned IDs tell SymbolSheetUpdate
			// which PLCs are new.
			ConnectPLCUpdate(out aiAddedMachineID);
			// ConnectPLCテーブルを登録した後に行うこと
			SymbolSheetUpdate( aiAddedMachineID );
		}

		/// <summary>
		/// タグ情報が有効なドライバ・PLCがない場合にタグ情報をはずす
		/// </summary>
		private void UpdateTagInfo()
		{
			// The tag is kept only if some tag-capable driver on this node has a PLC whose model
			// supports this tag for the node's type.
			int tagID = m_PropertyWork.m_db.TagDataID;
			if (tagID != 0)
			{
				//PLCタグが使用中かどうかを調べるため、他に使用している
				//ドライバがあるかを調べる
				bool bFind = false;
				//バインド先のConeectDriverの件数分調査
				T_ConnectDriver connDriver =
					new T_ConnectDriver();
				DataRow[] drConnDrivers = 
					SelectConnectDriver(m_PropertyWork.m_db.NodeID, m_PropertyWork.m_tConnectDriver);
				foreach(DataRow drConnDriver in drConnDrivers)
				{
					//1件ずつ読み込み
					connDriver.Row = drConnDriver;
					//行からドライバDLL名を取得
					string sDriverDLLName = connDriver.ProtoclDriverDLLName;
					//タグファイルを使用できないドライバならば次
					if(!APSTManager.MDC.IsTagDriver(sDriverDLLName))
					{
						// Drivers whose DLL cannot use tag files are skipped.
						continue;
					}

					//局種別・CPU形名をサポートするドライバかどうかを調査する
					
					byte bNodeTypeEx = (byte)m_PropertyWork.m_db.NodeTypeEx;
					T_ConnectPLC connPLC = new T_ConnectPLC();
					DataRow[] drConnPLCs = SelectConnectPLC(connDriver.NodeID, 
						connDriver.ConnectNumber, m_PropertyWork.m_tConnectPLC);
					foreach(DataRow drConnPLC in drConnPLCs)
					{
						connPLC.Row = drConnPLC;
						//タグファイルが有効かどうかを調査
						if(APSTManager.MDC.IsTagPLCType(sDriverDLLName,
							(ushort)connPLC.MODEL,	bNodeTypeEx, tagID))
						{
							// Found: the tag's file leaves the deletion candidates, so it survives
							// the store.
							bFind = true;
							m_alRemoveCandidateTagID.Remove(m_PropertyWork.m_db.TagDataID);
							break;
						}
					}
					if(bFind)
					{
						break;
					}
				}
				// Not found: the tag is removed from the node. Its file stays a candidate and
				// StoreDataBase deletes it.
				if(!bFind)
				{
					// 使用していないので、tagをはずす
					m_PropertyWork.m_db.TagDataID = 0;
					m_PropertyWork.m_db.TagData = null;
				}
			}
		}
		
		/// <summary>
		/// 入力された情報をNPXのConnectDriverへ更新
		/// </summary>
		private void ConnectDriverUpdate()
		{
			//バインド先の局番号のConnectDriverの件数を削除してから
			//入力された件数を更新する
			
			// ドライバを削除。
			DataRow[] rsOldDrivers = 
				SelectConnectDriver(m_PropertyWork.m_db.NodeID,
				TableManager.NPJTables.ConnectDriver);				
			// All stored drivers of the node are deleted and each deletion is committed at once,
			// so the rows leave the shared table before the working rows are copied in.
			foreach(DataRow dr in rsOldDrivers)
			{
				dr.Delete();
				TableManager.NPJTables.ConnectDriver.AcceptChanges();
			}

			//入力したConnectDriverを登録
			DataRow[] rows = 
				SelectConnectDriver(m_PropertyWork.m_db.NodeID, m_PropertyWork.m_tConnectDriver);
			// Rows come in ConnectDriverID order, so the stored table gets them in renumbered
			// order.
			for(int i = 0 ; i < rows.Length ; i++)
			{
				T_ConnectDriver_AddCopy(rows[i], 
					TableManager.NPJTables.ConnectDriver);

				//接続ドライバが更新されたので
				//いくら取消されても
				//変更された構成表は削除しない
				T_ConnectDriver t_connDrv = new T_ConnectDriver(rows[i]);
				if(t_connDrv.ExtFileID != 0)
				{
					// The file is referenced again, so the store must not delete it.
					m_alRemoveCandidateID.Remove(t_connDrv.ExtFileID);
				}
			}
		}

		/// <summary>
		/// 入力された情報をNPXのConnectPLCへ更新
		/// </summary>
		/// <param name="addMachineIDs">追加されたマシンID</param>
		private void ConnectPLCUpdate(out int[] addMachineIDs)
		{
			//入力された局の件数と登録済みの局の件数を取得
			DataRow[] ditActPLC =
				SelectConnectPLC(m_PropertyWork.m_db.NodeID,
				m_PropertyWork.m_tConnectPLC);
			DataRow[] oldPLC =
				SelectConnectPLC(m_PropertyWork.m_db.NodeID,
				TableManager.NPJTables.ConnectPLC);

			// Runs before matching because it can rename stored PLCs, which changes which names
			// match.
			MtoMtoPLCCheck();

			//登録済みのマシーンIDを引き継ぐ
			T_ConnectPLC plcNew = new T_ConnectPLC();
			T_ConnectPLC plcOld = new T_ConnectPLC();
			// Each working PLC is matched to the stored PLC with exactly the same name
			// (case-sensitive) and takes over that stored machine ID. Example: working "P1" has ID
			// 101 and stored "P1" has ID 7; the working sheets move to 7 and P1 becomes 7.
			foreach(DataRow dr1 in ditActPLC)
			{
				plcNew.Row = dr1;
				string sDictMName = plcNew.MachineName;
				//同じマシーン名が見つかった場合
				foreach(DataRow dr2 in oldPLC)
				{
					plcOld.Row = dr2;
					string sOldMName = plcOld.MachineName;
					if (string.Compare(sDictMName, sOldMName, false)== 0)
					{
						int iOldMachineID = plcOld.MachineID;

						// 編集対象が保有する特殊変数保持PLCのマシーンＩＤを再採番。
						if(m_PropertyWork.m_db.SystemAreaMachineID == plcNew.MachineID)
						{
							T_NodeProperty npTmp = new T_NodeProperty();
							npTmp.SetRow(plcOld.NodeID);
							npTmp.SystemAreaMachineID = plcOld.MachineID;
						}
						
						//シンボルシートのマシン IDの更新を行う
						T_SymbolSheet symSht = new T_SymbolSheet();
						DataRow[] drsSymbolSheet = SelectSymbolSheet(
							m_PropertyWork.m_db.NodeID, plcNew.MachineID, 
							m_PropertyWork.m_tSymbolSheet);
						foreach(DataRow dr in drsSymbolSheet)
						{
							symSht.Row = dr;
							symSht.MachineID = iOldMachineID;
						}

						bool bRewriteMachineID = false;
						T_ConnectPLC plcDrs = new T_ConnectPLC();
						DataRow[] drs =
							m_PropertyWork.m_tConnectPLC.Select(
							ConnectPLCColumn.MachineID.ToString() +
							" = " + iOldMachineID.ToString());
						// If another working row already holds the ID being taken over, that row
						// first receives a fresh ID from PlusMachineID, so no two working PLCs end
						// up with the same machine ID.
						if(drs.Length > 0)
						{
							plcDrs.Row = drs[0];
							bRewriteMachineID = true;
						}

						if(bRewriteMachineID == true)
						{
							//引き継ぐマシーンIDを使っている行には新しいIDを振る
							plcDrs.MachineID = m_PropertyWork.m_TmpMan.PlusMachineID();
						}

						plcNew.MachineID = iOldMachineID;
						break;
					}
				}
			}

			// 登録済みの行を更新し、対応する入力がない行は削除する
			foreach(DataRow dr1 in oldPLC)
			{
				plcOld.Row = dr1;
				
				bool bExist = false;
				for(int i = 0; i < ditActPLC.Length; i++)
				{
					if(ditActPLC[i] == null) continue;

					plcNew.Row = ditActPLC[i];
					
					if(plcOld.MachineID == plcNew.MachineID)
					{
						plcNew.CopyTo(plcOld.Row);
						// 次回探索されないように
						ditActPLC[i] = null;

						bExist = true;
						break;
					}
				}
				if(!bExist)
				{
					dr1.Delete();
					dr1.AcceptChanges();
					
				}
			}

			// Counts the unmatched working PLCs so the output array has exactly their size. It is
			// empty when every PLC matched.
			int iNew = 0;
			foreach(DataRow dr2 in ditActPLC)
			{
				if(dr2 !=null)
				{
					iNew++;
				}
			}
			addMachineIDs = new int[iNew];

			//残った行を新規登録する
			iNew = 0;
			// The remaining working PLCs are appended to the stored table, and their machine IDs
			// are returned for SymbolSheetUpdate.
			foreach(DataRow dr2 in ditActPLC)
			{
				if(dr2 !=null)
				{
					plcNew.Row = dr2;
					T_ConnectPLC_AddCopy(dr2, 
						TableManager.NPJTables.ConnectPLC);
					addMachineIDs[iNew] = plcNew.MachineID;
					iNew++;
				}
			}
		}

		/// <summary>
		/// MtoMtoPLCに接続している相手側の行の属性(MachineName)を変更する。
		/// </summary>
		private void MtoMtoPLCCheck()
		{
			int iTmpMemLinkMachineID = -1;
			//指定された接続先について
			for(int iPlcTab = 0 ; iPlcTab < 4 ; iPlcTab++ )
			{
				// Reset for every tab, so each rename call below takes the first-call branch and
				// records a fresh ID.
				iTmpMemLinkMachineID = -1;
				if( ucAGPNodePLCEditor[ iPlcTab ].IsMtoMtoPLC == false )
				{
					continue;
				}

				stcRegistPLC stcPlc = new stcRegistPLC();
				ucAGPNodePLCEditor[iPlcTab].GetRegistedPLCInfo( ref stcPlc );

				DataRow[] rows = m_PropertyWork.m_tConnectPLC.Select(
					ConnectPLCColumn.MachineName.ToString() + " = '" + (stcPlc.m_sTopPLCName ?? "").Replace("'", "''") + "'");
				// Only tabs whose top PLC name has disappeared from the working table need
				// handling.
				if(rows.Length != 0)
				{
					continue;
				}
	
				T_ConnectDriver tcDriver = 
					ucAGPNodePLCEditor[ iPlcTab ].ConnectDriver;
		
				T_ConnectPLC tcPlc = new T_ConnectPLC();
				// Uses the first working PLC on this tab's driver connect number. Only when no
				// stored PLC of this node has its name yet is the stored top PLC renamed to it and
				// its machine ID reused.
				DataRow[] ditConnectPLC = 
					SelectConnectPLC(tcDriver.NodeID, tcDriver.ConnectNumber,
					m_PropertyWork.m_tConnectPLC);
				if(ditConnectPLC.Length > 0)
				{
					tcPlc.Row = ditConnectPLC[ 0 ];

					//登録済みの同名PLCがあるか
					DataRow[] drsNPJPLC = 
						TableManager.NPJTables.ConnectPLC.Select(ConnectPLCColumn.NodeID.ToString() + 
						" = " + m_PropertyWork.m_db.NodeID.ToString() + " AND " + ConnectPLCColumn.MachineName.ToString() + 
						" = '" + (tcPlc.MachineName ?? "").Replace("'", "''") + "'");
			
					if(drsNPJPLC.Length == 0)
					{
						this.ChangeNpxMachineNameAndReNumber(stcPlc.m_sTopPLCName, 
							tcPlc.MachineName, 
							ref iTmpMemLinkMachineID);

						//編集対象が保有する特殊変数保持PLCのマシーンＩＤ判定
						if(m_PropertyWork.m_db.SystemAreaMachineID == tcPlc.MachineID)
						{
							// If the system-area machine was the working PLC, both m_db and the
							// stored row are pointed at the reused ID.
							m_PropertyWork.m_db.SystemAreaMachineID = iTmpMemLinkMachineID;
							T_NodeProperty npTmp = new T_NodeProperty();
							npTmp.SetRow(m_PropertyWork.m_db.NodeID);
							npTmp.SystemAreaMachineID = iTmpMemLinkMachineID;
						}

						tcPlc.TmpMachineID = iTmpMemLinkMachineID;
						// Returns after the first tab that is handled, so at most one tab is
						// rebound per call.
						return;
					}
				}
			}


		}

		/// <summary>
		/// シンボルシート変更
		/// </summary>
		/// <param name="addMachineIDs">追加されたマシンID</param>
		private void SymbolSheetUpdate( int[] addMachineIDs )
		{
			// Machine ID 0 drops the machine filter, so every working sheet of the node is
			// selected.
			DataRow[] drsNewSymbolSheet = 
				SelectSymbolSheet(m_PropertyWork.m_db.NodeID, 0,
				m_PropertyWork.m_tSymbolSheet);

			T_SymbolSheet t_symbolSheet = new T_SymbolSheet();
			// Only after a successful import are the stored sheets with MadeFrom > 0 (the imported
			// ones) replaced. Otherwise they stay and the working sheets are added beside them.
			if(m_fHasImport == true)
			{
				//prwが読めていた時は、有効な参照アイテム数がアップデートされているので
				//古いレコードを削除する。
				DataRow[] drsOldReadSymbolSheet = 
					SelectSymbolSheetWhichImport(m_PropertyWork.m_db.NodeID, 
					TableManager.NPJTables.SymbolSheet);
				foreach(DataRow dr in drsOldReadSymbolSheet)
				{
					T_SymbolSheet ss_dr = new T_SymbolSheet(dr);
					dr.Delete();
					dr.AcceptChanges();
				}
			}

			foreach(DataRow dr in drsNewSymbolSheet)
			{
				t_symbolSheet.Row = dr;
				
				T_SymbolSheet_AddCopy(dr, TableManager.NPJTables.SymbolSheet);
				
				// Symbols are selected by the working sheet's SymbolSheetID and copied with that
				// value.
				DataRow[] drsNewSymbol = SelectSymbol(
					t_symbolSheet.SymbolSheetID, m_PropertyWork.m_tSymbol);
				
				foreach(DataRow dr2 in drsNewSymbol)
				{
					T_Symbol_AddCopy(dr2, 
						TableManager.NPJTables.Symbol);
				}				
			}
			//新規登録したPLCに対して、空きの参照用シンボルシートを作る。
			foreach(int iMachineID in addMachineIDs)
			{
				// Each PLC added by ConnectPLCUpdate gets an empty reference sheet.
				AddPLCSymbolSheet(iMachineID);
			}

			// The working sheets and symbols are emptied after the store, which matches
			// SetTmpSymbolSheetTable starting them empty.
			m_PropertyWork.m_tSymbolSheet.Rows.Clear();
			m_PropertyWork.m_tSymbol.Rows.Clear();
		}


		/// <summary>
		/// 指定マシーンIDのシンボルシートを一つ追加する
		/// </summary>
		/// <param name="iMachineID">マシーンID</param>
		private void AddPLCSymbolSheet(int iMachineID)
		{
			DataRow[] drsNewSymbolSheet = 
				SelectSymbolSheet(m_PropertyWork.m_db.NodeID, 0,
				TableManager.NPJTables.SymbolSheet);
			// Once the node has 140 or more sheets in the shared table, no sheet is added.
			if(drsNewSymbolSheet.Length >= 140)
			{
				return;
			}

			// Looks in the working sheet table for an existing MadeFrom = 0 sheet for this
			// machine. A sheet is added through T_SymbolSheet.AddNew only when none is found.
			string sq = SymbolSheetColumn.NodeID.ToString() + " = " + m_PropertyWork.m_db.NodeID.ToString() + 
				" AND " + SymbolSheetColumn.MadeFrom.ToString() + " = " + 0.ToString()  +
				" AND " + SymbolSheetColumn.MachineID.ToString() + " = " + iMachineID.ToString();

			DataRow[] drsSymbolSheet =	m_PropertyWork.m_tSymbolSheet.Select(sq);
			if(drsSymbolSheet.Length == 0)
			{
				T_SymbolSheet t_symbolSheet = new T_SymbolSheet();
				t_symbolSheet.AddNew(m_PropertyWork.m_db.NodeID, iMachineID);
			}
		}


		/// <summary>
		/// 編集対象の局に含まれるデータを削除する
		/// </summary>
		private void DeleteIncludeNodeDatas()
		{

			//ConnectDriverテーブルとSymbolSheetテーブルを
			//このメソッドでは削除する。

			//ConnectDriverテーブル
			T_ConnectDriver edrv = new T_ConnectDriver();
			DataRow[] drsConnectDriver = SelectConnectDriver(
									m_PropertyWork.m_db.NodeID, 
									TableManager.NPJTables.ConnectDriver);
			// Each stored driver of the node is deleted through its wrapper, and the deletion is
			// committed at once.
			foreach(DataRow dr in drsConnectDriver)
			{
				edrv.Row = dr;
				edrv.Delete();
				TableManager.NPJTables.ConnectDriver.AcceptChanges();

			}

			//SymbolSheetテーブル
			//すべてのシンボルシートを削除し、
			//内部デバイス用のモノを作る。
			drsConnectDriver = SelectSymbolSheet(m_PropertyWork.m_db.NodeID, 0,
				TableManager.NPJTables.SymbolSheet);
			T_SymbolSheet t_symSht = new T_SymbolSheet(); 
			foreach(DataRow dr in drsConnectDriver)
			{
				t_symSht.Row = dr;
				t_symSht.Delete();
			}

			TableManager.NPJTables.SymbolSheet.AcceptChanges();

			AddInnerDeviceSymbolSheet();

		}

		/// <summary>
		/// その他へのデータに対する影響を調査し必要があれば更新する。
		/// </summary>
		private void SpreadOtherImnpact()
		{
			// With the link on, ScreenData is recorded as a related document, labelled with the
			// file-link text when AddNew returns a row.
			if(m_PropertyWork.m_db.ScreenDataLink == true)
			{
				DataRow dr = T_RelationDocument.AddNew(
					m_PropertyWork.m_db.ScreenData);
				
				if(dr != null)
				{
					dr[(int)RelationDocumentColumn.Relation] = StringManager.GetString(
						SMK.DradeVia_Station_Controls_ProjectLink_rbFile_Text);
				}
							
				// ＰＲＷタグテーブルに登録
				if(m_PropertyWork.m_db.OnlineUpdate == false)
				{
					// Only offline with auto update on keeps the node registered in the PRW table.
					// Online mode, auto update off, or no link all remove the registration.
					if(m_PropertyWork.m_db.ScreenDataUpdate == true)
					{
						APSTManager.PRW.Add(
							m_PropertyWork.m_db.NodeID, 
							m_PropertyWork.m_db.ScreenData, APSTEnv.theApp.MainForm);
					}
					else
					{
						// タグファイルを削除する
						APSTManager.PRW.Remove(
							m_PropertyWork.m_db.NodeID);
					}
				}
				else
				{
					// オンラインの時は、PRWTable行削除のみ
					APSTManager.PRW.Remove(
						m_PropertyWork.m_db.NodeID);	
				}
			}
			else
			{
				// 連動しない場合は、PRWTable行削除のみ
				APSTManager.PRW.Remove(
					m_PropertyWork.m_db.NodeID);	
			}
		}

		#endregion

		#region 初期化・入力チェック

		/// <summary>
		/// 表示文字列を設定する
		/// </summary>
		private void InitializeString()
		{
			lblStationName.Text = StringManager.GetString(SMK.DradeVia_Station_StationProperty_lblStationName_Text);
			cbProjectLink.Text = StringManager.GetString(SMK.DradeVia_Station_StationProperty_cbProjectLink_Text);
			gbexStationType.Text = StringManager.GetString(SMK.NodeType);
			// The group holds eight radio buttons (ContainRadioButton = 8). Each index gets one
			// type text, and indexes 2 and 3 are set in a different order from their numbering.
			gbexStationType[0].Text = StringManager.GetString(SMK.NodeType_PC);
			gbexStationType[1].Text = StringManager.GetString(SMK.NodeType_ST6000);
			gbexStationType[3].Text = StringManager.GetString(SMK.NodeType_SP5000);
			gbexStationType[4].Text = StringManager.GetString(SMK.NodeType_GP4000);
			gbexStationType[5].Text = StringManager.GetString(SMK.NodeType_AGP);
			gbexStationType[2].Text = StringManager.GetString(SMK.NodeType_HMI);
			gbexStationType[6].Text = StringManager.GetString(SMK.NodeType_LT);
			gbexStationType[7].Text = StringManager.GetString(SMK.NodeType_GP);
			lblIPAddress.Text = StringManager.GetString(SMK.IPADDRESS);
			lblSubNetMask.Text = StringManager.GetString(SMK.SUBNETMASK);
			lblGateway.Text = StringManager.GetString(SMK.GATEWAY);
			btnRegister.Text = StringManager.GetString(SMK.btnRegister_Text);
			btnCancel.Text = StringManager.GetString(SMK.btnCancel_Text);
		}

		/// <summary>
		/// 編集用テーブルとコントロールを初期化する
		/// </summary>
		private void InitializeControl()
		{
			if(TableManager.IsInitialized)
			{
				// Only when the shared tables exist are their definitions copied, so the working
				// tables have the same columns and selects and copies work on them.
				TableManager.CopyTableDef(TableManager.NPJTables.NodeProperty, m_PropertyWork.m_tNodeProperty);
				TableManager.CopyTableDef(TableManager.NPJTables.ConnectDriver, m_PropertyWork.m_tConnectDriver);
				TableManager.CopyTableDef(TableManager.NPJTables.ConnectPLC, m_PropertyWork.m_tConnectPLC);
				TableManager.CopyTableDef(TableManager.NPJTables.SymbolSheet, m_PropertyWork.m_tSymbolSheet);
				TableManager.CopyTableDef(TableManager.NPJTables.Symbol, m_PropertyWork.m_tSymbol);
				// The name box's limit comes from the MaxLength of column index 8 in the shared
				// NodeProperty table.
				ptxtStationName.MaxLength = TableManager.NPJTables.NodeProperty.Columns[8].MaxLength;
			}
			// The AGP editor gets a reference to this control and works on the same working
			// tables.
			ucAGPNodePLCEditor.LinkTmpTables(this);
			// Adds the shared prohibited-character list to the name box.
			ptxtStationName.AddRange(ObsaTia.Data.StringOperator.ProhibitionChar);
		}

		/// <summary>
		/// 自動取り込みでプロジェクトファイルを取り込み、登録する
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">取り込み対象の情報</param>
		/// <returns>取込みの結果状態</returns>
		public PRWIMPORTSTATE GoAutoPrwFileImport(object sender, PrwImportManager.PrwImportEventArgs e)
		{
			// Loads the node as an existing record. With m_bAutoImport set, SetCurrentStationID
			// skips the redraw, and the import below redraws on success.
			SetCurrentStationID(e.m_iNodeID, false, default(NodeTypeNumberEx));
			// The import uses the main form as owner, because this control may not be on screen.
			PRWIMPORTSTATE ret = ProjectFileImport((IWin32Window)APSTEnv.theApp.MainForm);
			if(ret == PRWIMPORTSTATE.OK)
			{
				// After an OK import, EditFlagOn has set m_fEditing. IsChanged is therefore true
				// and RegistNewNode validates and stores everything.
				RegistNewNode();
				e.Row = m_PropertyWork.m_db.Row;
			}
			else
			{
				// 取込み日時だけを登録済みの行に反映する
				T_NodeProperty npTmp = new T_NodeProperty();
				// On CANCEL or NG only the import timestamp is written to the stored row, inside
				// its own pack.
				npTmp.SetRow(m_PropertyWork.m_db.NodeID);
				((INPJ)TableManager.NPJTables).PackStart();
				npTmp.ImportDate = m_PropertyWork.m_db.ImportDate;
				((INPJ)TableManager.NPJTables).PackEnd();
			}
			return ret;
		}

		/// <summary>
		/// ツールチップを設定する
		/// </summary>
		private void InitializeToolTip()
		{
			// The check box shows the online-link tooltip text.
			tt.SetToolTip(cbProjectLink, StringManager.GetString(SMK.DradeVia_Station_Controls_ProjectLink_rbOnLine_ToolTip));
			tt.SetToolTip(btnRegister, StringManager.GetString(SMK.DradeVia_Station_StationProperty_btnRegister_ToolTip));
			tt.SetToolTip(btnCancel, StringManager.GetString(SMK.DradeVia_Station_StationProperty_btnCancel_ToolTip));
		}

		/// <summary>
		/// 編集中のデータを画面に反映する
		/// </summary>
		public void ResumeBinding()
		{
			// The lock taken here is the one the change handlers test, so the control writes below
			// do not count as user edits. The block runs only when CheckLock succeeds.
			if(lckResumeBinding.CheckLock())
			{
				// The type is set before SetupTmpByNodeType adds a default driver, and before
				// EnableControls reads the first driver row for GP.
				gbexStationType.SelectedIndex = (int)m_PropertyWork.m_db.NodeTypeExShowIndex;
				SetupTmpByNodeType();
				ptxtStationName.Text = m_PropertyWork.m_db.My;
				atxtIPAddress.Address = m_PropertyWork.m_db.IPAdr;
				atxtSubNetMask.Address = m_PropertyWork.m_db.SubnetMask;
				atxtGateway.Address = m_PropertyWork.m_db.DefaultRoute;
				cbProjectLink.Checked = m_PropertyWork.m_db.ScreenDataLink;
				// OnlineUpdate true -> index 1 and false -> 0, the reverse of the mapping in
				// DataEdited.
				ucProjectLink.SelectedIndex = m_PropertyWork.m_db.OnlineUpdate ? 1 : 0;
				ucProjectLink.LinkFileName = m_PropertyWork.m_db.ScreenData;
				ucProjectLink.AutoUpdate = m_PropertyWork.m_db.ScreenDataUpdate;
				SetLinkMessage();
				// An automatic import too: its AGP editor gives the node the default start-up
				// machine and device, as the Node page does, when the file names none.
				EnableControls();
				// Unlocked only after EnableControls, so visibility and enable changes made there
				// raise no edits either.
				lckResumeBinding.Unlock();
			}
		}

		/// <summary>
		/// 局種別に応じてコントロールの表示を切り替える
		/// </summary>
		private void EnableControls()
		{
			// The link panel is told the type first. The switch then shows the controls for that
			// type: PC shows only the base fields, the AGP family shows the AGP editor, and GP
			// shows mask, gateway and driver info.
			ucProjectLink.NodeTypeEx = T_NodeProperty.GetNodeTypeExFromShowIndex((NodeTypeShowIndex)gbexStationType.SelectedIndex);
			switch((NodeTypeShowIndex)gbexStationType.SelectedIndex)
			{
				case NodeTypeShowIndex.PC:
					lblSubNetMask.Visible = false;
					atxtSubNetMask.Visible = false;
					lblGateway.Visible = false;
					atxtGateway.Visible = false;
					cbProjectLink.Visible = false;
					ucProjectLink.Visible = false;
					ucAGPNodePLCEditor.Visible = false;
					ucDriverInfoForGP.Visible = false;
					break;
				case NodeTypeShowIndex.ST6000:
				case NodeTypeShowIndex.HMI:
				case NodeTypeShowIndex.SP5000:
				case NodeTypeShowIndex.GP4000:
				case NodeTypeShowIndex.AGP:
				case NodeTypeShowIndex.LT:
					// The AGP editor is refreshed from the working tables before it is shown.
					ucAGPNodePLCEditor.ResumeBinding();
					lblSubNetMask.Visible = false;
					atxtSubNetMask.Visible = false;
					lblGateway.Visible = false;
					atxtGateway.Visible = false;
					cbProjectLink.Visible = true;
					ucProjectLink.Visible = true;
					ucAGPNodePLCEditor.Visible = true;
					ucDriverInfoForGP.Visible = false;
					break;
				case NodeTypeShowIndex.GP:
					// Needs at least one driver row. SetupTmpByNodeType guarantees one for the GP
					// type.
					ucDriverInfoForGP.SetConnectDriverRow(m_PropertyWork.m_tConnectDriver.DefaultView[0].Row);
					lblSubNetMask.Visible = true;
					atxtSubNetMask.Visible = true;
					lblGateway.Visible = true;
					atxtGateway.Visible = true;
					cbProjectLink.Visible = true;
					ucProjectLink.Visible = true;
					ucAGPNodePLCEditor.Visible = false;
					ucDriverInfoForGP.Visible = true;
					break;
			}
			// Applies the link/manual exclusion to the controls made visible above.
			EnableProjectLink(cbProjectLink.CheckState == CheckState.Checked);
		}

		/// <summary>
		/// 入力データが妥当かどうかを調べる
		/// </summary>
		/// <returns>チェック結果</returns>
		public CollectCheckNumber IsCorrect()
		{
			CollectCheckNumber ccnCheck = CollectCheckNumber.CORRECT_INPUT;
			// The three address boxes are reset before they are checked again.
			atxtIPAddress.Reset();
			atxtSubNetMask.Reset();
			atxtGateway.Reset();
			InputDataChecker checker = new InputDataChecker(m_PropertyWork);

			// Checks run in a fixed order and the first failure is returned. m_bAutoImport is
			// passed on to the name and driver checks.
			ccnCheck = checker.InputNodeNameCheck(ptxtStationName, m_bAutoImport);
			if(ccnCheck != CollectCheckNumber.CORRECT_INPUT)
			{
				return ccnCheck;
			}
			ccnCheck = checker.InputIPAdrCheck(atxtIPAddress);
			if(ccnCheck != CollectCheckNumber.CORRECT_INPUT)
			{
				return ccnCheck;
			}
			// Type-specific checks exist only for PC, AGP and GP. Any other NodeType keeps
			// CORRECT_INPUT and goes on to the driver checks.
			switch((NodeTypeNumber)m_PropertyWork.m_db.NodeType)
			{
				case NodeTypeNumber.PC:
					ccnCheck = checker.CheckPCType();
					break;
				case NodeTypeNumber.AGP:
					ccnCheck = checker.CheckAGPType(ucProjectLink);
					break;
				case NodeTypeNumber.GP:
					ccnCheck = checker.CheckGPType(ucProjectLink, atxtGateway, atxtSubNetMask, ucDriverInfoForGP, ucAGPNodePLCEditor);
					break;
			}
			if(ccnCheck != CollectCheckNumber.CORRECT_INPUT)
			{
				return ccnCheck;
			}
			ccnCheck = checker.InputDriverCheck(ucAGPNodePLCEditor, m_bAutoImport);
			if(ccnCheck != CollectCheckNumber.CORRECT_INPUT)
			{
				return ccnCheck;
			}
			ccnCheck = checker.InputPLCCheck(ucAGPNodePLCEditor);
			if(ccnCheck != CollectCheckNumber.CORRECT_INPUT)
			{
				return ccnCheck;
			}
			ccnCheck = checker.InputSystemAreaDeviceCheck(ucAGPNodePLCEditor);
			if(ccnCheck != CollectCheckNumber.CORRECT_INPUT)
			{
				return ccnCheck;
			}
			return CollectCheckNumber.CORRECT_INPUT;
		}

		/// <summary>
		/// 編集状態の初期化
		/// </summary>
		/// <param name="fAdd">局情報追加モードならtrue</param>
		private void InitEditFlag(bool fAdd)
		{
			// The import flag starts cleared, so only an import made during this edit makes
			// SymbolSheetUpdate replace the stored imported sheets.
			m_fHasImport = false;
			if(fAdd)
			{
				// Add mode counts as edited from the start, with both buttons shown. m_fEditing is
				// set directly, so no EditIn or EditNodeStart events are raised.
				m_fEditing = true;
				btnCancel.Enabled = true;
				btnCancel.Visible = true;
				btnRegister.Enabled = true;
				btnRegister.Text = StringManager.GetString(SMK.btnRegister_Text);
				btnRegister.Visible = true;
				return;
			}
			// Edit mode starts unchanged with the buttons hidden, until EditFlagOn shows them.
			m_fEditing = false;
			btnCancel.Visible = false;
			btnRegister.Visible = false;
		}

		#endregion
	
		#region テーブルデータアクセス

		#region m_tConnectDriverテーブルへのアクセス

		#region テーブルセレクト
		/// <summary>
		/// T_ConnectDriver行のセレクト
		/// </summary>
		/// <param name="iNodeID">局ID値</param>
		/// <param name="table">アクセスするT_ConnectDriver定義と同値DataTable</param>
		/// <returns>設定した条件にかなったT_ConnectDriver行</returns>
		public static System.Data.DataRow[] SelectConnectDriver(
			int iNodeID, System.Data.DataTable table)
		{
			// Results are sorted by ConnectDriverID, so callers get drivers in renumbered order.
			string sNodeID = ConnectDriverColumn.NodeID.ToString();

			string condition = sNodeID + " = " + iNodeID.ToString();
			string sSort     = ConnectDriverColumn.ConnectDriverID.ToString();
			return table.Select( condition, sSort );
		}

		#endregion

		#endregion

		#region m_tConnectPLCテーブルへのアクセス

		#region テーブルセレクト

		/// <summary>
		/// T_ConnectPLC行のセレクト 
		/// </summary>
		/// <param name="iNodeID">局ID値</param>
		/// <param name="table">アクセスするT_ConnectPLC定義と同値DataTable</param>
		/// <returns>設定した条件にかなったT_ConnectPLC行</returns>
		public static System.Data.DataRow[] SelectConnectPLC(int iNodeID , System.Data.DataTable table)
		{
			// Every PLC of the node, in table order.
			string condition = ConnectPLCColumn.NodeID.ToString() +
							   " = " + iNodeID.ToString();

			return table.Select(condition);

		}
		
		/// <summary>
		/// オーバーロードしたT_ConnectPLC行のセレクト
		/// </summary>
		/// <param name="iNodeID">局ID値 </param>
		/// <param name="iConnectNumber">接続番号 </param>
		/// <param name="table">アクセスするT_ConnectPLC定義と同値DataTable</param>
		/// <returns>設定した条件にかなったT_ConnectPLC行</returns>
		public static System.Data.DataRow[] SelectConnectPLC(int iNodeID, 
			int iConnectNumber, System.Data.DataTable table)
		{
			string sNodeID = ConnectPLCColumn.NodeID.ToString();
			string sConnectNumber = 
				ConnectPLCColumn.ConnectNumber.ToString();
			// Narrows to one connect number, which matches one driver tab.
			string condition = sNodeID + " = " + iNodeID.ToString() + 
				" AND " + sConnectNumber + " = " + iConnectNumber.ToString();

			return table.Select(condition);

		}

		/// <summary>
		/// 接続PLCテーブルからMachineNameをキーに行を探す。
		/// </summary>
		/// <param name="sMachineName">マシーン名</param>
		/// <param name="table">アクセスするT_ConnectPLC定義と同値DataTable</param>
		/// <returns>設定した条件にかなったT_ConnectPLC行</returns>
		public static System.Data.DataRow[] SelectConnectPLC(string sMachineName , 
			System.Data.DataTable table)
		{
			// Doubles single quotes and treats null as an empty name, so the value always forms a
			// valid literal.
			string condition = ConnectPLCColumn.MachineName.ToString() +
							   " = '" + (sMachineName ?? "").Replace("'", "''") + "'";

			return table.Select(condition);
		}

		/// <summary>
		/// 接続PLCテーブルからMEMLINKの行を探す。
		/// </summary>
		/// <param name="table">アクセスするT_ConnectPLC定義と同値DataTable</param>
		/// <returns>設定した条件にかなったT_ConnectPLC行</returns>
		public static System.Data.DataRow[] SelectConnectMEMLINKPLC(System.Data.DataTable table)
		{
			// The name "#MEMLINK" marks the PLC reached through the memory link.
			string condition = ConnectPLCColumn.MachineName.ToString() +
				" = '#MEMLINK'";

			return table.Select(condition);
		}


		/// <summary>
		/// 接続PLCテーブルからMEMLINK以外の行を探す。
		/// </summary>
		/// <param name="table">アクセスするT_ConnectPLC定義と同値DataTable</param>
		/// <returns>設定した条件にかなったT_ConnectPLC行</returns>
		public static System.Data.DataRow[] SelectConnectOtherMEMLINKPLC(System.Data.DataTable table)
		{
			// The complement of SelectConnectMEMLINKPLC, selecting on the same name.
			string condition = 
				"NOT " + ConnectPLCColumn.MachineName.ToString() +
				" = '#MEMLINK'";

			return table.Select(condition);
		}

		/// <summary>
		/// この接続PLCテーブルが、MEMLINKを使用しているかどうか。
		/// </summary>
		/// <param name="table">アクセスするT_ConnectPLC定義と同値DataTable</param>
		/// <returns>MEMLINKの行があればtrue</returns>
		public static bool HasMEMLINK(System.Data.DataTable table)
		{
			System.Data.DataRow[] rows = StationProperty.SelectConnectMEMLINKPLC(table);
			// False when no row is named "#MEMLINK", true otherwise.
			if(rows.Length < 1)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// オーバーロードしたT_ConnectPLC行のセレクト
		/// </summary>
		/// <param name="iNodeID">局ID値 </param>
		/// <param name="byConnectNumber">接続番号 </param>
		/// <param name="table">アクセスするT_ConnectPLC定義と同値DataTable</param>
		/// <returns>設定した条件にかなったT_ConnectPLC行</returns>
		public static System.Data.DataRow[] SelectConnectPLC(int iNodeID, 
			byte byConnectNumber, System.Data.DataTable table)
		{
			string sNodeID = ConnectPLCColumn.NodeID.ToString();
			string sConnectNumber = ConnectPLCColumn.ConnectNumber.ToString();

			string condition = sNodeID + " = " + iNodeID.ToString() + 
				" AND " + sConnectNumber + " = " + byConnectNumber.ToString();

			return table.Select(condition);
		}

		#endregion

		#endregion

		#region m_tSymbolSheetテーブルへのアクセス

		#region テーブルセレクト

		/// <summary>
		/// SymbolSheet行のセレクト 
		/// </summary>
		/// <param name="iNodeID">局ID値</param>
		/// <param name="iMachineID">該当する機器のマシーンID値</param>
		/// <param name="table">アクセスするT_SymbolSheet定義と同値DataTable</param>
		/// <returns>設定した条件にかなったT_SymbolSheet行</returns>		
		public static System.Data.DataRow[] SelectSymbolSheet(int iNodeID, 
			int iMachineID, System.Data.DataTable table)
		{
			string sNodeID = SymbolSheetColumn.NodeID.ToString();
			string condition = sNodeID + " = " + iNodeID.ToString();
			// 0 means any machine, and many callers pass 0 to get all of the node's sheets.
			if(iMachineID != 0)
			{
				string sMachineID = SymbolSheetColumn.MachineID.ToString();
				condition += " AND " + sMachineID + " = " + iMachineID.ToString();
			}

			return table.Select(condition);
		}


		/// <summary>
		/// 参照アイテムを取り込んだSymbolSheet行のセレクト 
		/// </summary>
		/// <param name="iNodeID">局ID値</param>
		/// <param name="table">アクセスするT_SymbolSheet定義と同値DataTable</param>
		/// <returns>設定した条件にかなったT_SymbolSheet行</returns>
		public static System.Data.DataRow[] SelectSymbolSheetWhichImport(int iNodeID, 
			System.Data.DataTable table)
		{
			string sNodeID = SymbolSheetColumn.NodeID.ToString();
			string sReferenceItemCount = SymbolSheetColumn.MadeFrom.ToString();
			// MadeFrom > 0 marks sheets that came from an import. SymbolSheetUpdate replaces these
			// after a successful import.
			string condition = sNodeID + " = " + iNodeID.ToString() + 
				" AND " + sReferenceItemCount + " > " + 0.ToString();

			return table.Select(condition);
		}

				
		#endregion

		#endregion

		#region m_tSymbolテーブルへのアクセス

		#region テーブルセレクト

		/// <summary>
		/// Symbol行のセレクト 
		/// </summary>
		/// <param name="iSymbolSheetID">シンボルシートID値</param>
		/// <param name="table">アクセスするT_Symbol定義と同値DataTable</param>
		/// <returns>設定した条件にかなったT_Symbol行</returns>
		public static System.Data.DataRow[] SelectSymbol(int iSymbolSheetID, System.Data.DataTable table)
		{
			string SymbolSheetID = SymbolColumn.SymbolSheetID.ToString();
			// Symbols belonging to one sheet; the node is not part of the filter.
			string condition = SymbolSheetID + " = " + iSymbolSheetID.ToString();

			return table.Select(condition);
		}

		#endregion

		#endregion

		#endregion

		#region 次の局情報編集へ連鎖する処理

		/// <summary>
		/// メインフォームのスレッドで呼び出すためのデリゲート
		/// </summary>
		public delegate void ThreadOverAccessDelegate();

		/// <summary>
		/// 自動取り込みの終了時に局情報の更新をメインフォームへ依頼する。
		/// </summary>
		/// <param name="bImportExecFlag">自動取り込みの有無</param>
		public void AutoImportOff(bool bImportExecFlag)
		{
			// Only when an import actually ran is the main form asked to refresh its station view.
			// The call goes through Invoke so it runs on the form's thread.
			if (bImportExecFlag == true)
			{
				IVeldaLorFrom remote = null;
				remote = APSTEnv.theApp.MainForm as IVeldaLorFrom;
				Control control = remote as Control;
				control.Invoke(new ThreadOverAccessDelegate(remote.OnUpdateStation));
				// Processes pending messages so the refresh shows before the caller goes on.
				System.Windows.Forms.Application.DoEvents();
			}
		}

		#endregion

		#region 編集中フラグ操作
		/// <summary>
		/// 編集中状態に変更
		/// </summary>
		private void EditFlagOn()
		{
			// Edits caused by loading in SetCurrentStationID are ignored.
			if(m_fTmpIniting == true)
			{
				//一時入力値で編集しているので、編集中状態を取らない。
				return;
			}
			// Only the switch from unedited to edited shows the buttons and raises the events, so
			// listeners are told once per edit session.
			if(m_fEditing == false)
			{
				m_fEditing = true;
				btnRegister.Text = StringManager.GetString(SMK.btnRegister_Text);
				btnRegister.Enabled = true;
				btnCancel.Enabled = true;

				btnCancel.Visible = true;
				btnRegister.Visible = true;

				// 編集開始の事を知らせる
				if(m_EditNodeStart != null)
				{
					m_EditNodeStart(1, new EventArgs());
				}
				// 親に編集状態を知らせる
				this.SendStationPropertyEvent(StationPropertyEventArgs.EEventType.EditIn);
			}
		}

		/// <summary>
		/// 編集前の状態に変更
		/// </summary>
		private void EditFlagOff()
		{
			// Always clears the state and sends both notifications, even when no edit was active.
			m_fEditing = false;
			btnCancel.Visible = false;
			btnRegister.Visible = false;

			// Also clears the import flag, so the next session starts without it.
			m_fHasImport = false;

			// 親に編集状態を知らせる
			this.SendStationPropertyEvent(StationPropertyEventArgs.EEventType.EditOut);

			// 編集終了の事を知らせる
			if(m_EditNodeEnd != null)
			{
				m_EditNodeEnd(-2, new EventArgs());
			}

		}

		/// <summary>
		/// 編集終了イベントを親に送る。
		/// </summary>
		public void SendStationEvent()
		{
			// Lets the owner send EditOut without changing this control's state.
			StationPropertyEventArgs.EEventType type = StationPropertyEventArgs.EEventType.EditOut;
			SendStationPropertyEvent(type);
		}

		/// <summary>
		/// 親に編集状態の変化を知らせる
		/// </summary>
		/// <param name="eventType">イベントの種類</param>
		private void SendStationPropertyEvent(StationPropertyEventArgs.EEventType eventType)
		{
			if(m_StationPropertyEventHandler != null)
			{
				m_StationPropertyEventHandler(this, new StationPropertyEventArgs(eventType));
			}
		}
		#endregion

		#region SetAutoImportFlag
		/// <summary>
		/// 自動取込みフラグをセットする
		/// </summary>
		public void SetAutoImportFlag( bool bFlag  )
		{
			// Read by SetCurrentStationID, IsCorrect and StoreDataBase to change how loading,
			// validation and packing behave.
			m_bAutoImport = bFlag;
		}
		#endregion


        #region 情報取込モジュールの利用
        /// <summary>
        /// 取込み管理オブジェクトを返す。
        /// </summary>
        /// <returns>取込み管理オブジェクト</returns>
        public PrwImportManager GetPRW()
        {
            // Returns the shared import manager from APSTManager.
            return APSTManager.PRW;
        }

        /// <summary>
        /// プロジェクトの取込を行なう
        /// </summary>
        /// <param name="owner">親オブジェクト</param>
        public void ProjectImportStart(System.Windows.Forms.IWin32Window owner)
        {
            // Delegates straight to the shared import manager.
            APSTManager.PRW.prw_Changed(owner);
        }

        /// <summary>
        /// プロジェクトファイルの取込み
        /// </summary>
        /// <param name="owner">オーナーオブジェクト</param>
        /// <returns>取込みの結果状態</returns>
        public PRWIMPORTSTATE ProjectFileImport(IWin32Window owner)
        {
            // Uses the current working node's ID and the file name stored in ScreenData.
            return ProjectFileImport(
                    owner,
                    m_PropertyWork.m_db.NodeID,
                    m_PropertyWork.m_db.ScreenData
                    );
        }

        /// <summary>
        /// プロジェクトファイルの取り込み
        /// </summary>
        /// <param name="owner">オーナーオブジェクト</param>
        /// <param name="iNodeID">局ID値</param>
        /// <param name="sScreenData">画面データのファイル名</param>
        /// <returns>取込みの結果状態</returns>
        public PRWIMPORTSTATE ProjectFileImport(
            IWin32Window owner,
            int iNodeID,
            string sScreenData
                )
        {

            // The control stays disabled for the whole import and is enabled again after every
            // result, NG included.
            this.Enabled = false;
            PRWIMPORTSTATE ret;

            // NodeType 1 calls ImportAGPSymbol, which also fills the PLC table and both candidate
            // lists. NodeType 2 calls ImportGPSymbol without them. Any other type gives NG without
            // importing.
            switch (m_PropertyWork.m_db.NodeType)
            {
                case 1://agp
                    ret =
                        APSTManager.PRW.ImportAGPSymbol(
                        owner,									// owner
                        iNodeID,			// iNodeID
                        sScreenData,							// sScreenData
                        m_PropertyWork.m_tNodeProperty,			// tNodeProperty
                        m_PropertyWork.m_tConnectDriver,		// tConnectDriver (iNodeID)
                        m_PropertyWork.m_tConnectPLC,			// tConnectPLC    (iNodeID)
                        m_PropertyWork.m_tSymbolSheet,			// tSymbolSheet  
                        m_PropertyWork.m_tSymbol,				// tSymbol        (iSymbolSheetID)
                        m_PropertyWork.m_TmpMan.table,			// tmpTable
                        true,									// bSymbolImport 
                        m_alRemoveCandidateID,					// arReadCandidateID
                        m_alRemoveCandidateTagID);				// arReadCandidateTagID
                    break;
                case 2://gp
                    ret = APSTManager.PRW.ImportGPSymbol(
                        owner,									// owner
                        iNodeID,			// iNodeID
                        sScreenData,							// sScreenData
                        m_PropertyWork.m_tNodeProperty,			// tNodeProperty
                        m_PropertyWork.m_tConnectDriver,		// tConnectDriver (iNodeID)
                        m_PropertyWork.m_tSymbolSheet,			// tSymbolSheet  
                        m_PropertyWork.m_tSymbol,				// tSymbol        (iSymbolSheetID)
                        m_PropertyWork.m_TmpMan.table			// tmpTable
                        );
                    break;
                default:
                    ret = PRWIMPORTSTATE.NG;
                    break;
            }

            // Same handling as GetAGPInformation: OK and CANCEL redraw and flag the edit, and only
            // OK sets m_fHasImport.
            switch (ret)
            {
                case PRWIMPORTSTATE.OK:
                    ResumeBinding();
                    EditFlagOn();
                    m_fHasImport = true;
                    break;
                case PRWIMPORTSTATE.CANCEL:
                    ResumeBinding();
                    EditFlagOn();
                    break;
                case PRWIMPORTSTATE.NG:
                    break;
            }
            this.Enabled = true;

            return ret;
        }
        #endregion

		#region 情報収集リンクメッセージ表示
		/// <summary>
		/// 情報収集リンクメッセージ表示
		/// </summary>
		private void SetLinkMessage()
		{
			// Uses the working record, so the text follows unsaved link settings.
			SetLinkMessage(m_PropertyWork.m_db);
		}

		/// <summary>
		/// 情報収集リンクメッセージ表示
		/// STEP1.データロウを受け取る。
		/// STEP2.どんな状態なのか調べる。
		/// STEP3.適切なメッセージを渡す
		/// </summary>
		/// <param name="np">局情報</param>
		private void SetLinkMessage(T_NodeProperty np)
		{
			//Linkメッセージが色付きで２行ほど
			string sLinkMessage = "";
			// Both texts stay empty and the colour stays WindowText unless a row is loaded, the
			// link is on and ImportDate is not empty.
			string sLinkActDate = "";
			Color linkMessageColor = System.Drawing.SystemColors.WindowText;
			
			if((np.Row != null) && (np.ScreenDataLink == true)
				&& (np.ImportDate != ""))
			{
				string sDate = "";
				string sStatus = "";

				if(np.ImportDate != "")
				{
					// ImportDate is read as fixed fields: characters 0-19 are the date and 40-49
					// the status, padded to 10. It must therefore be at least 50 characters long
					// here.
					sDate = np.ImportDate.Substring(0, 20);
					string s = np.ImportDate.Substring(20, 20);
					sStatus = np.ImportDate.Substring(40, 10);
				}

				// With auto update offline, the message depends on the status: "OK" gives blue,
				// "CANCEL" gives red, and anything else gives a third red message. In every other
				// mode only the colour is set.
				if(np.ScreenDataUpdate && !np.OnlineUpdate)
				{
					if(sStatus == "OK        ")
					{
						sLinkMessage = StringManager.GetString(SMK.DradeVia_Station_StationProperty_LinkMessage_0);
						linkMessageColor = System.Drawing.Color.Blue;
					}
					else if(sStatus == "CANCEL    ")
					{
						sLinkMessage = StringManager.GetString(SMK.DradeVia_Station_StationProperty_LinkMessage_2);
						linkMessageColor = System.Drawing.Color.Red;
					}
					else
					{
						sLinkMessage = StringManager.GetString(SMK.DradeVia_Station_StationProperty_LinkMessage_1);
						linkMessageColor = System.Drawing.Color.Red;
					}
				}
				else
				{
					if(sStatus == "OK        ")
					{
						linkMessageColor = System.Drawing.Color.Blue;
					}
					else
					{
						linkMessageColor = System.Drawing.Color.Red;
					}
				}

				// A blank or all-space date leaves the date line empty; otherwise the date follows
				// a label text.
				if(sDate == "" || sDate == "                    ")
				{
					sLinkActDate = "";
				}
				else
				{
					sLinkActDate = StringManager.GetString(SMK.DradeVia_Station_StationProperty_LinkMessage_3) + 
							" " + sDate;
				}
				
			}

			ucProjectLink.SetLinkMessage(
				sLinkMessage, sLinkActDate, linkMessageColor);

		}
		#endregion

		#region 編集操作
		/// <summary>
		/// Copyメソッド
		/// </summary>
		public void Copy()
		{
			// Only the child that holds focus acts. The checks run in the same order as in
			// CanCopy.
			if(CanCopy()	)
			{
				if(ptxtStationName.ContainsFocus)
				{
					ptxtStationName.Copy();
				}
				else if(ucProjectLink.ContainsFocus)
				{
					ucProjectLink.Copy();
				}
				else if(ucAGPNodePLCEditor.ContainsFocus)
				{
                    ucAGPNodePLCEditor.Copy();
				}
			}
		}

		/// <summary>
		/// Cutメソッド
		/// </summary>
		public void Cut()
		{
			if(CanCut())
			{
				if(ptxtStationName.ContainsFocus)
				{
					ptxtStationName.Cut();
				}
				else if(ucProjectLink.ContainsFocus)
				{
					ucProjectLink.Cut();
				}
				else if(ucAGPNodePLCEditor.ContainsFocus)
				{
					ucAGPNodePLCEditor.Cut();
				}
			}
	
		}

		/// <summary>
		/// Pasteメソッド
		/// </summary>
		public void Paste()
		{
			if(CanPaste())
			{
				if(ptxtStationName.ContainsFocus)
				{
					ptxtStationName.Paste();
				}
				else if(ucProjectLink.ContainsFocus)
				{
					ucProjectLink.Paste();
				}
				else if(ucAGPNodePLCEditor.ContainsFocus)
				{
					ucAGPNodePLCEditor.Paste();
				}
			}
		}

		/// <summary>
		/// Undoメソッド
		/// </summary>
		public void Undo()
		{
		}

		/// <summary>
		/// Redoメソッド
		/// </summary>
		public void Redo()
		{
		}
	
		/// <summary>
		/// CanCopyメソッド
		/// </summary>
		public bool CanCopy()
		{
			// The name box needs selected text before it can copy. The link panel and the AGP
			// editor decide for themselves.
			if(ptxtStationName.ContainsFocus &&
				ptxtStationName.SelectedText != "")
			{
				return true;
			}
			else if(ucProjectLink.ContainsFocus)
			{
				return ucProjectLink.CanCopy();
			}
			else if(ucAGPNodePLCEditor.ContainsFocus)
			{
				return ucAGPNodePLCEditor.CanCopy();
			}
			return false;
		}

		/// <summary>
		/// CanCutメソッド
		/// </summary>
		public bool CanCut()
		{
			// Cut follows exactly the same rule as copy.
			return CanCopy();
		}

		/// <summary>
		/// CanPasteメソッド
		/// </summary>
		public bool CanPaste()
		{
			// Paste into the name box is always allowed; the other children decide for themselves.
			if(ptxtStationName.ContainsFocus)
			{
				return true;
			}
			if(ucProjectLink.ContainsFocus)
			{
				return ucProjectLink.CanPaste();
			}
			if(ucAGPNodePLCEditor.ContainsFocus)
			{
				return ucAGPNodePLCEditor.CanPaste();
			}
			return false;
		}

		/// <summary>
		/// CanUndoメソッド
		/// </summary>
		public bool CanUndo()
		{
			// Undo is not supported, so this is always false.
			return false;
		}

		/// <summary>
		/// CanRedoメソッド
		/// </summary>
		public bool CanRedo()
		{
			return false;
		}
		#endregion

		#region テーブルデータコピー

		/// <summary>
		/// T_NodeProperty行のコピー
		/// </summary>
		/// <param name="drOrg">コピー元の行</param>
		/// <param name="table">行を挿入しようとしているテーブル</param>
		/// <returns>新規に作成され書込みが行われた行</returns>
		public static System.Data.DataRow T_NodeProperty_AddCopy(System.Data.DataRow drOrg,
			System.Data.DataTable table)
		{
			T_NodeProperty t_org = new T_NodeProperty(drOrg);
			DataRow drRet = table.NewRow();
			// All values are copied into a fresh row of the target table, then the row's ID is set
			// to 0 before it is added. The copy never carries the source row's ID.
			t_org.CopyTo(drRet);
			T_NodeProperty t_ret = new T_NodeProperty(drRet);
			t_ret.ID = 0;
			table.Rows.Add(drRet);
			return drRet;
		}

		/// <summary>
		/// T_ConnectPLC行のコピー
		/// </summary>
		/// <param name="drOrg">コピー元の行</param>
		/// <param name="table">行を挿入しようとしているテーブル</param>
		/// <returns>新規に作成され書込みが行われた行</returns>
		public static System.Data.DataRow T_ConnectPLC_AddCopy(
			System.Data.DataRow drOrg, System.Data.DataTable table)
		{
			T_ConnectPLC t_org = new T_ConnectPLC();
			t_org.Row = drOrg;
			DataRow drRet = table.NewRow();
			t_org.CopyTo(drRet);
			T_ConnectPLC t_ret = new T_ConnectPLC();
			t_ret.Row = drRet;
			// Same pattern as the NodeProperty copy: values first, ID 0, then the row is added.
			t_ret.ID = 0;
			table.Rows.Add(drRet);
			return drRet;
		}

		/// <summary>
		/// T_ConnectDriver行のコピー
		/// </summary>
		/// <param name="drOrg">コピー元の行</param>
		/// <param name="table">行を挿入しようとしているテーブル</param>
		/// <returns>新規に作成され書込みが行われた行</returns>
		public static System.Data.DataRow T_ConnectDriver_AddCopy(
			System.Data.DataRow drOrg, System.Data.DataTable table)
		{
			T_ConnectDriver t_org = new T_ConnectDriver();
			t_org.Row = drOrg;
			DataRow drRet = table.NewRow();
			t_org.CopyTo(drRet);
			T_ConnectDriver t_ret = new T_ConnectDriver();
			t_ret.Row = drRet;
			// Same copy-then-reset-ID pattern.
			t_ret.ID = 0;
			table.Rows.Add(drRet);
			return drRet;
		}

		/// <summary>
		/// T_SymbolSheet行のコピー
		/// </summary>
		/// <param name="drOrg">コピー元の行</param>
		/// <param name="table">行を挿入しようとしているテーブル</param>
		/// <returns>新規に作成され書込みが行われた行</returns>
		public static System.Data.DataRow T_SymbolSheet_AddCopy(
			System.Data.DataRow drOrg, System.Data.DataTable table)
		{
			T_SymbolSheet t_org = new T_SymbolSheet();
			t_org.Row = drOrg;
			DataRow drRet = table.NewRow();
			t_org.CopyTo(drRet);
			T_SymbolSheet t_ret = new T_SymbolSheet();
			t_ret.Row = drRet;
			// Same copy-then-reset-ID pattern. SymbolSheetUpdate copies the sheets' symbols
			// separately, selected by the working SymbolSheetID.
			t_ret.ID = 0;
			table.Rows.Add(drRet);
			return drRet;
		}

		/// <summary>
		/// T_Symbol行のコピー
		/// </summary>
		/// <param name="drOrg">コピー元の行</param>
		/// <param name="table">行を挿入しようとしているテーブル</param>
		/// <returns>新規に作成され書込みが行われた行</returns>
		public static System.Data.DataRow T_Symbol_AddCopy(
			System.Data.DataRow drOrg, System.Data.DataTable table)
		{
			T_Symbol t_org = new T_Symbol();
			t_org.Row = drOrg;
			DataRow drRet = table.NewRow();
			t_org.CopyTo(drRet);
			T_Symbol t_ret = new T_Symbol();
			t_ret.Row = drRet;
			// Same copy-then-reset-ID pattern; the symbol's SymbolSheetID value is copied
			// unchanged.
			t_ret.ID = 0;
			table.Rows.Add(drRet);
			return drRet;

		}
		#endregion
	}
}
