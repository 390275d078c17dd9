/*
 * A user control that holds the project's save commands: a save button, a save-and-reload button,
 * a backup checkbox, a password checkbox and a password edit button. The backup checkbox, the
 * password checkbox and the password edit button are data-bound to m_db, which wraps the first
 * ProjectCommon row. The constructor sets things up in order: it builds the controls, fills in
 * their texts, attaches m_db to the row, then adds the bindings. The password dialogs write
 * m_db.NpjSavePassword, and ResumeBinding then refreshes the bound checkbox and button from it.
 * The edit operations report that nothing can be done and do nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using ObsaTia.Class;

namespace CALLEVO.Save
{
	/// <summary>
	/// 編集系のコマンドとボタンを管理するオブジェクト
	/// </summary>
	public class MenuBox : UserControl, ObsaTia.Interface.IEditOperate
	{
		private Button btnSave;
		private CheckBox chkBackFile;
		private CheckBox chkPassWord;
		private Button btnPassWord;
		private System.Windows.Forms.Button btnSaveAndReload;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The binding source for the three bound controls. Its Row is set only by Reset, and while
		/// Row is null ResumeBinding does nothing.
		/// </summary>
		private T_ProjectCommon m_db = new T_ProjectCommon();

		/// <summary>
		/// Raised by the save button with this control as sender. ReloadRequest is raised only
		/// after a save through the parent succeeds.
		/// </summary>
		public event EventHandler SaveRequest;
		public event EventHandler ReloadRequest;

		/// <summary>
		/// 通常のコンストラクタです。
		/// </summary>
		public MenuBox()
		{
			InitializeComponent();
			InitializeString();
			InitializeControls();
			InitializeDataBindings();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if (chkBackFile != null)
					{
						// Bindings are removed before the components are disposed, and any error
						// while removing them is ignored.
						chkBackFile.DataBindings.Clear();
					}
					if (chkPassWord != null)
					{
						chkPassWord.DataBindings.Clear();
					}
					if (btnPassWord != null)
					{
						btnPassWord.DataBindings.Clear();
					}
				}
				catch ( Exception )
				{
				}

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MenuBox));
			this.btnSave = new System.Windows.Forms.Button();
			this.chkBackFile = new System.Windows.Forms.CheckBox();
			this.chkPassWord = new System.Windows.Forms.CheckBox();
			this.btnPassWord = new System.Windows.Forms.Button();
			this.btnSaveAndReload = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnSave
			// 
			this.btnSave.AccessibleDescription = resources.GetString("btnSave.AccessibleDescription");
			this.btnSave.AccessibleName = resources.GetString("btnSave.AccessibleName");
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSave.Anchor")));
			this.btnSave.BackColor = System.Drawing.SystemColors.Control;
			this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
			this.btnSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSave.Dock")));
			this.btnSave.Enabled = ((bool)(resources.GetObject("btnSave.Enabled")));
			this.btnSave.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSave.FlatStyle")));
			this.btnSave.Font = ((System.Drawing.Font)(resources.GetObject("btnSave.Font")));
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSave.ImageAlign")));
			this.btnSave.ImageIndex = ((int)(resources.GetObject("btnSave.ImageIndex")));
			this.btnSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSave.ImeMode")));
			this.btnSave.Location = ((System.Drawing.Point)(resources.GetObject("btnSave.Location")));
			this.btnSave.Name = "btnSave";
			this.btnSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSave.RightToLeft")));
			this.btnSave.Size = ((System.Drawing.Size)(resources.GetObject("btnSave.Size")));
			this.btnSave.TabIndex = ((int)(resources.GetObject("btnSave.TabIndex")));
			this.btnSave.Text = resources.GetString("btnSave.Text");
			this.btnSave.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSave.TextAlign")));
			this.btnSave.Visible = ((bool)(resources.GetObject("btnSave.Visible")));
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// chkBackFile
			// 
			this.chkBackFile.AccessibleDescription = resources.GetString("chkBackFile.AccessibleDescription");
			this.chkBackFile.AccessibleName = resources.GetString("chkBackFile.AccessibleName");
			this.chkBackFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkBackFile.Anchor")));
			this.chkBackFile.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkBackFile.Appearance")));
			this.chkBackFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkBackFile.BackgroundImage")));
			this.chkBackFile.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkBackFile.CheckAlign")));
			this.chkBackFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkBackFile.Dock")));
			this.chkBackFile.Enabled = ((bool)(resources.GetObject("chkBackFile.Enabled")));
			this.chkBackFile.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkBackFile.FlatStyle")));
			this.chkBackFile.Font = ((System.Drawing.Font)(resources.GetObject("chkBackFile.Font")));
			this.chkBackFile.Image = ((System.Drawing.Image)(resources.GetObject("chkBackFile.Image")));
			this.chkBackFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkBackFile.ImageAlign")));
			this.chkBackFile.ImageIndex = ((int)(resources.GetObject("chkBackFile.ImageIndex")));
			this.chkBackFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkBackFile.ImeMode")));
			this.chkBackFile.Location = ((System.Drawing.Point)(resources.GetObject("chkBackFile.Location")));
			this.chkBackFile.Name = "chkBackFile";
			this.chkBackFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkBackFile.RightToLeft")));
			this.chkBackFile.Size = ((System.Drawing.Size)(resources.GetObject("chkBackFile.Size")));
			this.chkBackFile.TabIndex = ((int)(resources.GetObject("chkBackFile.TabIndex")));
			this.chkBackFile.Text = resources.GetString("chkBackFile.Text");
			this.chkBackFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkBackFile.TextAlign")));
			this.chkBackFile.Visible = ((bool)(resources.GetObject("chkBackFile.Visible")));
			// 
			// chkPassWord
			// 
			this.chkPassWord.AccessibleDescription = resources.GetString("chkPassWord.AccessibleDescription");
			this.chkPassWord.AccessibleName = resources.GetString("chkPassWord.AccessibleName");
			this.chkPassWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkPassWord.Anchor")));
			this.chkPassWord.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkPassWord.Appearance")));
			this.chkPassWord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkPassWord.BackgroundImage")));
			this.chkPassWord.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPassWord.CheckAlign")));
			this.chkPassWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkPassWord.Dock")));
			this.chkPassWord.Enabled = ((bool)(resources.GetObject("chkPassWord.Enabled")));
			this.chkPassWord.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkPassWord.FlatStyle")));
			this.chkPassWord.Font = ((System.Drawing.Font)(resources.GetObject("chkPassWord.Font")));
			this.chkPassWord.Image = ((System.Drawing.Image)(resources.GetObject("chkPassWord.Image")));
			this.chkPassWord.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPassWord.ImageAlign")));
			this.chkPassWord.ImageIndex = ((int)(resources.GetObject("chkPassWord.ImageIndex")));
			this.chkPassWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkPassWord.ImeMode")));
			this.chkPassWord.Location = ((System.Drawing.Point)(resources.GetObject("chkPassWord.Location")));
			this.chkPassWord.Name = "chkPassWord";
			this.chkPassWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkPassWord.RightToLeft")));
			this.chkPassWord.Size = ((System.Drawing.Size)(resources.GetObject("chkPassWord.Size")));
			this.chkPassWord.TabIndex = ((int)(resources.GetObject("chkPassWord.TabIndex")));
			this.chkPassWord.Text = resources.GetString("chkPassWord.Text");
			this.chkPassWord.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPassWord.TextAlign")));
			this.chkPassWord.Visible = ((bool)(resources.GetObject("chkPassWord.Visible")));
			this.chkPassWord.CheckStateChanged += new System.EventHandler(this.chkPassWord_CheckStateChanged);
			// 
			// btnPassWord
			// 
			this.btnPassWord.AccessibleDescription = resources.GetString("btnPassWord.AccessibleDescription");
			this.btnPassWord.AccessibleName = resources.GetString("btnPassWord.AccessibleName");
			this.btnPassWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnPassWord.Anchor")));
			this.btnPassWord.BackColor = System.Drawing.SystemColors.Control;
			this.btnPassWord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPassWord.BackgroundImage")));
			this.btnPassWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnPassWord.Dock")));
			this.btnPassWord.Enabled = ((bool)(resources.GetObject("btnPassWord.Enabled")));
			this.btnPassWord.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnPassWord.FlatStyle")));
			this.btnPassWord.Font = ((System.Drawing.Font)(resources.GetObject("btnPassWord.Font")));
			this.btnPassWord.Image = ((System.Drawing.Image)(resources.GetObject("btnPassWord.Image")));
			this.btnPassWord.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPassWord.ImageAlign")));
			this.btnPassWord.ImageIndex = ((int)(resources.GetObject("btnPassWord.ImageIndex")));
			this.btnPassWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnPassWord.ImeMode")));
			this.btnPassWord.Location = ((System.Drawing.Point)(resources.GetObject("btnPassWord.Location")));
			this.btnPassWord.Name = "btnPassWord";
			this.btnPassWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnPassWord.RightToLeft")));
			this.btnPassWord.Size = ((System.Drawing.Size)(resources.GetObject("btnPassWord.Size")));
			this.btnPassWord.TabIndex = ((int)(resources.GetObject("btnPassWord.TabIndex")));
			this.btnPassWord.Text = resources.GetString("btnPassWord.Text");
			this.btnPassWord.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPassWord.TextAlign")));
			this.btnPassWord.Visible = ((bool)(resources.GetObject("btnPassWord.Visible")));
			this.btnPassWord.Click += new System.EventHandler(this.btnPassWord_Click);
			// 
			// btnSaveAndReload
			// 
			this.btnSaveAndReload.AccessibleDescription = resources.GetString("btnSaveAndReload.AccessibleDescription");
			this.btnSaveAndReload.AccessibleName = resources.GetString("btnSaveAndReload.AccessibleName");
			this.btnSaveAndReload.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSaveAndReload.Anchor")));
			this.btnSaveAndReload.BackColor = System.Drawing.SystemColors.Control;
			this.btnSaveAndReload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSaveAndReload.BackgroundImage")));
			this.btnSaveAndReload.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSaveAndReload.Dock")));
			this.btnSaveAndReload.Enabled = ((bool)(resources.GetObject("btnSaveAndReload.Enabled")));
			this.btnSaveAndReload.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSaveAndReload.FlatStyle")));
			this.btnSaveAndReload.Font = ((System.Drawing.Font)(resources.GetObject("btnSaveAndReload.Font")));
			this.btnSaveAndReload.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAndReload.Image")));
			this.btnSaveAndReload.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSaveAndReload.ImageAlign")));
			this.btnSaveAndReload.ImageIndex = ((int)(resources.GetObject("btnSaveAndReload.ImageIndex")));
			this.btnSaveAndReload.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSaveAndReload.ImeMode")));
			this.btnSaveAndReload.Location = ((System.Drawing.Point)(resources.GetObject("btnSaveAndReload.Location")));
			this.btnSaveAndReload.Name = "btnSaveAndReload";
			this.btnSaveAndReload.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSaveAndReload.RightToLeft")));
			this.btnSaveAndReload.Size = ((System.Drawing.Size)(resources.GetObject("btnSaveAndReload.Size")));
			this.btnSaveAndReload.TabIndex = ((int)(resources.GetObject("btnSaveAndReload.TabIndex")));
			this.btnSaveAndReload.Text = resources.GetString("btnSaveAndReload.Text");
			this.btnSaveAndReload.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSaveAndReload.TextAlign")));
			this.btnSaveAndReload.Visible = ((bool)(resources.GetObject("btnSaveAndReload.Visible")));
			this.btnSaveAndReload.Click += new System.EventHandler(this.btnSaveAndReload_Click);
			// 
			// MenuBox
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.ControlDark;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.btnSaveAndReload);
			this.Controls.Add(this.btnPassWord);
			this.Controls.Add(this.chkPassWord);
			this.Controls.Add(this.chkBackFile);
			this.Controls.Add(this.btnSave);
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

		/// <summary>
		/// 保存ボタン押下
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if( SaveRequest != null )
			{
				SaveRequest( this, e );
			}
			btnSave.Focus();
		}

		private void btnPassWord_Click(object sender, System.EventArgs e)
		{
			SavePassWordEditDialog dlg = new SavePassWordEditDialog();
			
			// The dialog starts with the current password, and the new value is stored only if the
			// dialog returns OK.
			dlg.PassWord = m_db.NpjSavePassword;
			dlg.ShowDialog( this );
			if( dlg.DialogResult == DialogResult.OK )
			{
				m_db.NpjSavePassword = dlg.PassWord;
				// The button's Enabled is bound to CanNpjPassWordEdit, so the bindings must be
				// refreshed after the password changes.
				ResumeBinding();	// ボタンのEnable/Disableが変わらないとだめ。
			}
			dlg.Dispose();
		}

		private void chkPassWord_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Checking the box opens the new-password dialog only when no password is stored, so a
			// check that rebinding applies over an existing password opens nothing.
			if( chkPassWord.CheckState == CheckState.Checked )
			{
				if( m_db.NpjSavePassword == "" )
				{
					SavePassWordEditDialog dlg = new SavePassWordEditDialog();

					dlg.PassWord = "";
					dlg.IsNew = true;
					dlg.ShowDialog( this );
					if( dlg.DialogResult == DialogResult.OK )
					{
						m_db.NpjSavePassword = dlg.PassWord;
					}
					// If the dialog was cancelled, the password stays empty and rebinding turns
					// the box back off.
					ResumeBinding();	// チェック状態を表示に反映させる。
					dlg.Dispose();
				}
			}
			else
			{
				// Trace: when the new-password dialog is cancelled, the password stays "" and
				// rebinding unchecks the box. That raises this branch with an empty password, so
				// no dialog opens and the handler does not repeat.
				if( m_db.NpjSavePassword != "" )
				{
					// Removing an existing password requires entering it first.
					SavePassWordInputDialog dlg = new SavePassWordInputDialog( true );

					dlg.PassWord = m_db.NpjSavePassword;
					dlg.ShowDialog( this );
					if( dlg.DialogResult == DialogResult.OK )
					{
						m_db.NpjSavePassword = "";
					}
					else
					{
						// Re-checking the box raises this handler again, but the password is still
						// set then, so no dialog opens a second time.
						chkPassWord.Checked = true;
					}
					ResumeBinding();	// チェック状態を表示に反映させる。
					dlg.Dispose();
				}

			}
		}


		private void btnSaveAndReload_Click(object sender, System.EventArgs e)
		{
			// This assumes the parent is a SaveMain and the grandparent is a MainForm; any other
			// parent throws on the cast. If the save fails, no reload is requested.
			if (!((SaveMain)this.Parent).Save(false, false))
				return;
			((MainForm)this.Parent.Parent).TitleOpenFileNameUpdate();
			if (ReloadRequest != null)
			{
				// Unlike SaveRequest, this passes the clicked button as sender, not this control.
				ReloadRequest( sender, e );
			}
		}

		/// <summary>
		///	パスワードが入力されているかどうか
		/// </summary>
		public bool IsPassWordInput
		{
			get
			{
				// This reads the checkbox, not the stored password.
				return chkPassWord.Checked;
			}
		}

		/// <summary>
		/// NPJのパスワード
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public string PassWord
		{
			get
			{
				return m_db.NpjSavePassword;
			}
			set
			{
				// Assigning the same value leaves m_db untouched. The setter does not call
				// ResumeBinding, so the bound controls keep what they show until it is called.
				if( m_db.NpjSavePassword != value )
				{
					m_db.NpjSavePassword = value;
				}
			}
		}

		/// <summary>
		/// バックアップ作成チェックボックスが押下されているかどうか
		/// </summary>
		public bool IsBackUp
		{
			get
			{
				// Unlike IsPassWordInput, this reads the stored value, not the checkbox.
				return m_db.BackUP;
			}
		}

		/// <summary>
		/// Cut is allowed exactly when copy is, and every Can method returns false here.
		/// </summary>
		public bool CanCopy()		{	return false;	}
		public bool CanCut()		{	return CanCopy();	}
		public bool CanPaste()		{	return false;	}
		public bool CanUndo()		{	return false;	}
		public bool CanRedo()		{	return false;	}

		/// <summary>
		/// バインドしなおす
		/// </summary>
		public void ResumeBinding()
		{
			// With no row, or a detached one, rebinding is skipped.
			if( m_db.Row != null && m_db.Row.RowState != DataRowState.Detached )
			{
				ControlManager.ResumeBinding( this );
			}
		}

		/// <summary>
		/// 初期化（行番号を絶対値で設定する）
		/// </summary>
		public void Reset()
		{
			// プロジェクト
			if( TableManager.IsInitialized && TableManager.NPJTables.ProjectCommon.Rows.Count > 0 )
			{
				// Only row 0 is used. If the tables are not initialized or have no rows, Row keeps
				// its previous value, which is null at construction.
				m_db.Row = TableManager.NPJTables.ProjectCommon.Rows[0];
			}
		}
		
		/// <summary>
		/// These do nothing, which matches the Can methods returning false.
		/// </summary>
		public void Copy() {}
		public void Cut() {}
		public void Paste() {}
		public void Undo() {}
		public void Redo() {}

		/// <summary>
		/// コントロール初期化
		/// </summary>
		private void InitializeControls()
		{
			// This must run before InitializeDataBindings so the bindings attach to the project
			// row when one exists.
			Reset();
		}

		/// <summary>
		/// 文字列を取得するのだ。
		/// </summary>
		private void InitializeString()
		{
			// The two save buttons use shared string keys, while the other three texts use keys
			// under APST.Save.MenuBox.
			btnSave.Text = StringManager.GetString( APSTEnv.SMK.SAVE );
			btnSaveAndReload.Text = StringManager.GetString( APSTEnv.SMK.APST_Save_MenuBox_btnSaveAndReload );
			chkBackFile.Text = GetLocalString( "chkBackFile.Text" );
			chkPassWord.Text = GetLocalString( "chkPassWord.Text" );
			btnPassWord.Text = GetLocalString( "btnPassWord.Text" );
		}
		#region 文字列を取得する。
		private string GetLocalString( string keyword )
		{
			// For example, "chkBackFile.Text" becomes "APST.Save.MenuBox.chkBackFile.Text".
			string target = "APST.Save.MenuBox." + keyword;

			return StringManager.GetString( target );
		}
		#endregion


		// 以下、データバインドをどっこいしょ
		private void InitializeDataBindings()
		{
			// The property names must name members of m_db. The password checkbox follows
			// IsExistNpjPassWord, so after a rebind its state comes from the stored password.
			chkBackFile.DataBindings.Add( "Checked", m_db, "BackUP" );
			chkPassWord.DataBindings.Add( "Checked", m_db, "IsExistNpjPassWord" );
			btnPassWord.DataBindings.Add( "Enabled", m_db, "CanNpjPassWordEdit" );
		}
	}
}
