/*
 * Shows a read-only text box holding one of two data type names (32-bit or 16-bit) from
 * T_Symbol.D32or16BitDataTypeNames and lets the user change it only through a selector dialog.
 * Enter, Insert, Delete, any printable ASCII key or a left click opens the dialog, and typed input
 * is swallowed. When the dialog is not cancelled its choice is written through D32BIT, which also
 * sets the text, and DataTypeChanged is raised even if the value did not change. D16BIT is just
 * the inverse view of the same flag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ObsaTia;
using ObsaTia.Class;
using ObsaTia.Controls.Base;

namespace DradeVia.Symbol.Controls
{
	/// <summary>
	/// D32bitOr16bitDataTypeTextBox の概要の説明です。
	/// </summary>
	public class D32bitOr16bitDataTypeTextBox : BaseTextBox
	{
		///////////////////////////////////////////////////////////////////
		//	public
		//////////////////////////////////////////////////////////////////
		///// <summary>データタイプが変更されたとき発生する</summary>
		public event EventHandler DataTypeChanged;

		///////////////////////////////////////////////////////////////////
		//	インスタンス変数
		//////////////////////////////////////////////////////////////////
		private bool m_D32BIT = true;
		/// <summary>
		/// Created by InitializeComponent and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only this constructor calls InitializeControls, which makes the box read-only and gives
		/// it an empty context menu; the parameterless constructor does not.
		/// </summary>
		public D32bitOr16bitDataTypeTextBox(System.ComponentModel.IContainer container) {
			container.Add(this);
			InitializeComponent();
			InitializeControls();
		}
		
		public D32bitOr16bitDataTypeTextBox()  {
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているすべてのリソースを解放します。
		/// </summary>
		protected override void Dispose(bool disposing)  {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region イベントハンドラ

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if(e.KeyData == Keys.Return 
				|| e.KeyData == Keys.Insert 
				|| e.KeyData == Keys.Delete 
				)
			{
				e.Handled = true;
				ShowDataTypeSelector();
			}
			
			base.OnKeyDown (e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Covers space through '~', so every printable ASCII character opens the selector
			// instead of being typed.
			if(e.KeyChar >= ' '
				&& e.KeyChar <= '~' )
			{
				e.Handled = true;
				ShowDataTypeSelector();
			}
			
			base.OnKeyPress (e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			if (e.Button == MouseButtons.Left)
			{
				ShowDataTypeSelector();
			}
		}

		#endregion

		#region プロパティ

		public bool D32BIT
		{
			get{ return m_D32BIT; }
			set
			{ 
				m_D32BIT = value; 
				// True shows name index 0, false index 1.
				if(value)
					this.Text = T_Symbol.D32or16BitDataTypeNames[0];
				else
					this.Text = T_Symbol.D32or16BitDataTypeNames[1];
			}
		}

		
		public bool D16BIT
		{
			get{ return !D32BIT; }
			set{ D32BIT = !value; }
		}

		#endregion

		#region private メソッド

		private void InitializeControls()
		{
			this.ReadOnly = true;
			this.ContextMenu = new ContextMenu();
		}

		private void ShowDataTypeSelector()
		{
			using (D16or32DataTypeSelector dlg = new D16or32DataTypeSelector() )
			{
				dlg.D32Bit = m_D32BIT;
				dlg.ShowDialog (this);
				// Any result other than Cancel applies the dialog's value.
				if (dlg.DialogResult != DialogResult.Cancel)
				{
					this.D32BIT = dlg.D32Bit;
					if (this.DataTypeChanged != null)
					{
						this.DataTypeChanged (this, new System.EventArgs());
					}			
				}
			}
		}
		#endregion
	}
}
