/*
 * Keeps the text box's alignment in step with its content, left-aligning text that starts with "~
 * " and right-aligning anything else, and keeps a copy of the text readable through BindText.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using APSTEnv;
using ObsaTia.Controls;
using System.Resources;

using ObsaTia.Class;

namespace DradeVia.Symbol.Controls
{
	/// <summary>
	/// SymbolSizeTextBox の概要の説明です。
	/// </summary>
	public class SymbolSizeTextBox : TextBoxWithButton
	{
		private System.ComponentModel.Container components = null;

		string			m_szText		= "";

		public SymbolSizeTextBox()
		{
			InitializeComponent();
		}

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

		#region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged (e);

			// The check runs after every text change, so the alignment flips as soon as the "~ "
			// prefix is typed or removed. Alignment is only assigned when it differs from the
			// current value.
			if( Text.StartsWith( "~ " ) == true )
			{
				if( this.TextAlign != HorizontalAlignment.Left )
				{
					this.TextAlign = HorizontalAlignment.Left;
				}
			}
			else
			{
				if( this.TextAlign !=	HorizontalAlignment.Right )
				{
					this.TextAlign =	HorizontalAlignment.Right;
				}
			}
			// The copy is refreshed on every text change, so BindText reads the latest displayed
			// text.
			m_szText			= Text;
		}

 		public string	BindText
		{
			get
			{
				return m_szText;
			}
			// Setting BindText changes only the stored copy; the displayed text is left as it is.
			set
			{
				m_szText	= value;
			}
		}
	}
}
