using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTia.Controls
{
	/// <summary>
	/// コントロールの最後に Delete ボタンを表示する DataGrid です。
	/// ユーザーは、OnDeleteButtonClick eventから又は、Data Gridの
	/// Cursor Currentの行の内容を使って、所望のデータベース操作
	/// を実行し、Gridが常に引き続き最新であることを保証します。
	/// </summary>
	public class DataGridWithDelete : System.Windows.Forms.DataGrid
	{
		/// <summary>
		/// Delete ボタンがクリックされた時にトリガされます。
		/// </summary>
		public event System.ComponentModel.CancelEventHandler DeleteButtonClick;
		private System.Windows.Forms.Button btnDelete = new System.Windows.Forms.Button();
		private int			m_iButtonWidth = 80;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 予約済みの例の設計時に使用されるコンストラクタ
		/// </summary>
		public DataGridWithDelete()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated (e);
			// The button is added once the handle exists. If the handle is recreated, the Click
			// handler stays attached only once, so each click fires the event once.
			InitializeControls();
		}

		protected override void OnBorderStyleChanged(EventArgs e)
		{
			base.OnBorderStyleChanged (e);
			ButtonLocationSet();
		}

		#region カスタム プロパティ

		/// <summary>
		/// このイベントは Delete ボタンがクリックされた時にもトリガされます。
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.DeleteButtonClick != null)
			{
				// The Cancel flag is never read after the event, so handlers cannot stop anything
				// here.
				System.ComponentModel.CancelEventArgs	eDelete = new System.ComponentModel.CancelEventArgs(false);
				DeleteButtonClick(this, eDelete);
			}
		}
		
		/// <summary>
		/// キャプションのテキストが表示されるかどうかを指示する値を
		/// 取得します。
		/// </summary>
		public new bool CaptionVisible
		{
			// These hide the setters on the base properties, so code typed as this class can only
			// read them.
			get
			{
				return base.CaptionVisible;
			}
		}

		/// <summary>
		/// Data Grid 上に表示されるテキストを取得します。
		/// </summary>
		public new string CaptionText
		{
			get
			{
				return base.CaptionText;
			}
		}

		/// <summary>
		/// Delete ボタン用のオブジェクト参照を返します。
		/// </summary>
		public Button DeleteButton
		{
			get
			{
				return btnDelete;
			}
		}

		/// <summary>
		/// Delete ボタンの横幅をピクセル数で取得または設定します。
		/// </summary>
		public int ButtonWidth
		{
			get
			{
				return m_iButtonWidth;
			}
			set
			{
				m_iButtonWidth = value;
				// The height follows the caption font: 6 px more than the font height, so a 13 px
				// font gives a 19 px button.
				ButtonSizeSet();
			}
		}

		// Delete ボタンが押された時に呼び出される、built-in OnClick 呼び出し
		protected virtual void OnDeleteButtonClick(EventArgs e)
		{
			btnDelete_Click(this, e);
		}
		#endregion
	
		#region Helpers

		/// <summary>
		/// ボタンが見えること、位置、サイズ、タブ・カップリング、クリック・ハンドラの追加を保証します。
		/// </summary>
		private void InitializeControls()
		{
			ButtonLocationSet();
			ButtonSizeSet();
			btnDelete.BackColor = SystemColors.Control;
			btnDelete.Visible = true;
			btnDelete.TabStop = false;
			btnDelete.Click-=new System.EventHandler(btnDelete_Click);
			btnDelete.Click+=new System.EventHandler(btnDelete_Click);
			this.Controls.Add(btnDelete);
		}

		/// <summary>
		/// Delete ボタンの配置を調整します。
		/// </summary>
		private void ButtonLocationSet()
		{
			if ( this.BorderStyle == BorderStyle.None )
			{
				// With a border the button is inset 2 px so it stays clear of the frame.
				btnDelete.Location = new Point(0, 0);
			}
			else
			{
				btnDelete.Location = new Point(2, 2);
			}
		}

		/// <summary>
		/// DeleteButtonWidthとフォントの高さからDeleteボタンの大きさを決めます。
		/// </summary>
		private void ButtonSizeSet()
		{
			btnDelete.Size = new Size(m_iButtonWidth, CaptionFont.Height + 6);
		}
		#endregion

	}
}
