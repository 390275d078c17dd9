using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObsaTia.Controls
{
	/// <summary>
	/// RadioButtonExt の概要の説明です。
	/// </summary>
	public class RadioButtonExt : System.Windows.Forms.RadioButton
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// アクティブ色を取得、設定します。
		/// </summary>
		Color clrActive = new Color();
		/// <summary>
		/// 非アクティブ色を取得、設定します。
		/// </summary>
		Color clrDeActive=new Color(); 

		public RadioButtonExt()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
	
			// Both colours start as the current back colour, so checking changes nothing until
			// they are set.
			clrActive=this.BackColor;
			clrDeActive=this.BackColor;
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// True while the base class handles a click on a runtime (Mono) whose RadioButton toggles
		/// Checked on a click even with AutoCheck off.
		/// </summary>
		private bool m_clickToggles = false;
		/// <summary>True while that toggle is undone.</summary>
		private bool m_undoingToggle = false;
		private static readonly bool s_clickToggles = Type.GetType("Mono.Runtime") != null;

		protected override void OnClick(EventArgs e)
		{
			m_clickToggles = s_clickToggles && !AutoCheck;
			try
			{
				base.OnClick(e);
			}
			finally
			{
				m_clickToggles = false;
			}
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			// With AutoCheck off only the owner checks the button (Refresh): the toggle such a
			// runtime makes on a click is undone before any handler sees it, and so is its undoing
			// (a click on the checked button raises nothing, as on .NET).
			if(m_clickToggles)
			{
				m_clickToggles = false;
				m_undoingToggle = true;
				Checked = !Checked;
				m_undoingToggle = false;
				return;
			}
			if(m_undoingToggle)
				return;
			// The colour is set before the base call, so CheckedChanged handlers already see the
			// new colour.
			if(Checked)
				this.BackColor = clrActive;
			else
				this.BackColor = clrDeActive;
			base.OnCheckedChanged (e);
		}
		/// <summary>
		/// アクティブ色を取得、設定します。
		/// </summary>
		public Color ActiveColor
		{
			get
			{
				return clrActive;
			}
			set
			{
				clrActive=value;
				// A new colour shows at once only if it matches the current state; otherwise it
				// waits for the next change.
				if(Checked)
					this.BackColor=clrActive;
			}
		}
		/// <summary>
		/// 非アクティブ色を取得、設定します。
		/// </summary>
		public Color DeAvtiveBackColor
		{
			get
			{
				return clrDeActive;

			}
			set
			{
				clrDeActive=value;
				if(!Checked)
					this.BackColor=clrDeActive;				
			}			
		}
		/// <summary>ラジオボタンのチェック状態を更新します。</summary>
		/// <param name="objCheckTag">アプリケーションのチェック対象のデータ</param>
		public void Refresh(object objCheckTag)
		{ 
			// アプリケーションのチェック対象のデータと一致した場合はチェックする
			if(this.Tag.Equals(objCheckTag))
			{
				Checked=true;
				this.Focus();
			}else
			{
				Checked=false;
			}
		}
	}
}
