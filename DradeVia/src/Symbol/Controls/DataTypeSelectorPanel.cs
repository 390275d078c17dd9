/*
 * Shows a label beside a data-type text box, and every property and method here reads from or
 * writes to that text box, so the panel stores no value of its own. The text box's
 * ShortChangeRequest is handled inside the panel, which writes the requested value into the text
 * box and then raises the panel's own ShortChangeRequest. The label text comes from the string
 * table once designer setup has run.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObsaTia;
using ObsaTia.Class;
using APSTEnv;

namespace DradeVia.Symbol.Controls
{
	/// <summary>
	/// DataTypeSelectorPanel の概要の説明です。
	/// </summary>
	public class DataTypeSelectorPanel : System.Windows.Forms.UserControl
	{
		///////////////////////////////////////////////////////////////////
		//
		//	インスタンス変数
		//
		///////////////////////////////////////////////////////////////////
		private DataTypeTextBox txtDataType;
		private System.Windows.Forms.Label lblDataType;
		///// <summary>
		///// 必要なデザイナ変数です。
		///// </summary>
		private System.ComponentModel.Container components = null;

		///////////////////////////////////////////////////////////////////
		//
		//	event
		//
		///////////////////////////////////////////////////////////////////
		public event SymbolEventHandler ShortChangeRequest;
			
		///////////////////////////////////////////////////////////////////
		//
		//	メソッド
		//
		///////////////////////////////////////////////////////////////////
		public DataTypeSelectorPanel()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Runs after InitializeComponent so the string table text replaces the label text from
			// resources.
			InitializeString();
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DataTypeSelectorPanel));
			this.txtDataType = new DradeVia.Symbol.Controls.DataTypeTextBox();
			this.lblDataType = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtDataType
			// 
			this.txtDataType.AccessibleDescription = resources.GetString("txtDataType.AccessibleDescription");
			this.txtDataType.AccessibleName = resources.GetString("txtDataType.AccessibleName");
			this.txtDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtDataType.Anchor")));
			this.txtDataType.AutoSize = ((bool)(resources.GetObject("txtDataType.AutoSize")));
			this.txtDataType.BackColor = System.Drawing.SystemColors.Window;
			this.txtDataType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtDataType.BackgroundImage")));
			this.txtDataType.CanNullSet = false;
			this.txtDataType.DataType = 0;
			this.txtDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtDataType.Dock")));
			this.txtDataType.Enabled = ((bool)(resources.GetObject("txtDataType.Enabled")));
			this.txtDataType.Font = ((System.Drawing.Font)(resources.GetObject("txtDataType.Font")));
			this.txtDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtDataType.ImeMode")));
			this.txtDataType.Location = ((System.Drawing.Point)(resources.GetObject("txtDataType.Location")));
			this.txtDataType.MaxLength = ((int)(resources.GetObject("txtDataType.MaxLength")));
			this.txtDataType.Multiline = ((bool)(resources.GetObject("txtDataType.Multiline")));
			this.txtDataType.Name = "txtDataType";
			this.txtDataType.PasswordChar = ((char)(resources.GetObject("txtDataType.PasswordChar")));
			this.txtDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtDataType.RightToLeft")));
			this.txtDataType.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtDataType.ScrollBars")));
			this.txtDataType.ShowDataTypeSelectorType = DradeVia.Symbol.Controls.DataTypeSelectorType.DataTypeExcept8Bit_And_DateTime;
			this.txtDataType.Size = ((System.Drawing.Size)(resources.GetObject("txtDataType.Size")));
			this.txtDataType.TabIndex = ((int)(resources.GetObject("txtDataType.TabIndex")));
			this.txtDataType.Text = resources.GetString("txtDataType.Text");
			this.txtDataType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtDataType.TextAlign")));
			this.txtDataType.Visible = ((bool)(resources.GetObject("txtDataType.Visible")));
			this.txtDataType.WordWrap = ((bool)(resources.GetObject("txtDataType.WordWrap")));
			this.txtDataType.ShortChangeRequest += new DradeVia.Symbol.SymbolEventHandler(this.txtDataType_ShortChangeRequest);
			// 
			// lblDataType
			// 
			this.lblDataType.AccessibleDescription = resources.GetString("lblDataType.AccessibleDescription");
			this.lblDataType.AccessibleName = resources.GetString("lblDataType.AccessibleName");
			this.lblDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDataType.Anchor")));
			this.lblDataType.AutoSize = ((bool)(resources.GetObject("lblDataType.AutoSize")));
			this.lblDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDataType.Dock")));
			this.lblDataType.Enabled = ((bool)(resources.GetObject("lblDataType.Enabled")));
			this.lblDataType.Font = ((System.Drawing.Font)(resources.GetObject("lblDataType.Font")));
			this.lblDataType.Image = ((System.Drawing.Image)(resources.GetObject("lblDataType.Image")));
			this.lblDataType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDataType.ImageAlign")));
			this.lblDataType.ImageIndex = ((int)(resources.GetObject("lblDataType.ImageIndex")));
			this.lblDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDataType.ImeMode")));
			this.lblDataType.Location = ((System.Drawing.Point)(resources.GetObject("lblDataType.Location")));
			this.lblDataType.Name = "lblDataType";
			this.lblDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDataType.RightToLeft")));
			this.lblDataType.Size = ((System.Drawing.Size)(resources.GetObject("lblDataType.Size")));
			this.lblDataType.TabIndex = ((int)(resources.GetObject("lblDataType.TabIndex")));
			this.lblDataType.Text = resources.GetString("lblDataType.Text");
			this.lblDataType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDataType.TextAlign")));
			this.lblDataType.Visible = ((bool)(resources.GetObject("lblDataType.Visible")));
			// 
			// DataTypeSelectorPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.txtDataType);
			this.Controls.Add(this.lblDataType);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DataTypeSelectorPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		///////////////////////////////////////////////////////////////////
		//
		//	override や イベントハンドラ
		//
		///////////////////////////////////////////////////////////////////
		#region 文字列の初期化
		private void InitializeString()
		{
			lblDataType.Text = StringManager.GetString(SMK.DradeVia_Symbol_Controls_DataTypeSelectorPanel_lblDataType_Text);
		}

		#endregion

		///////////////////////////////////////////////////////////////////
		//
		//	public プロパティ
		//
		///////////////////////////////////////////////////////////////////
		public short DataType
		{
			// The value lives only in the inner text box; this panel keeps no copy.
			get{ return txtDataType.DataType; }
			// This setter does not raise the panel's ShortChangeRequest; the panel raises it only
			// from the text-box handler below.
			set{ txtDataType.DataType = value; }
		}
		public void SetCharColor(string address, object objMachineID)
		{
			// Both arguments are passed on unchanged, and the panel keeps neither of them.
			txtDataType.SetCharColor(address, objMachineID);
		}

		/// <summary>
		/// Limits which data types the selector offers; the designer starts it at
		/// DataTypeExcept8Bit_And_DateTime.
		/// </summary>
		public DataTypeSelectorType ShowDataTypeSelectorType
		{
			get{ return txtDataType.ShowDataTypeSelectorType; }
			// The designer starts this at DataTypeExcept8Bit_And_DateTime, and any later value
			// replaces it in the text box.
			set{ txtDataType.ShowDataTypeSelectorType = value; }
		}

		/// <summary>
		/// Hidden from the designer and not serialized, so it is only set at run time.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsSelectedGroup
		{
			get 
			{
				return txtDataType.IsSelectedGroup;
			}
			set
			{
				txtDataType.IsSelectedGroup = value; 
			}
		}
		
		#region event body
		/// <summary>
		/// The requested value is applied before forwarding, so subscribers reading DataType
		/// already see it. The sender passed on is the text box, not this panel. Without
		/// subscribers the value is still applied.
		/// </summary>
		private void txtDataType_ShortChangeRequest(object sender, SymbolEventArgs e)
		{
			// This writes straight to the text box rather than through the DataType property, but
			// both reach the same text-box setter.
			txtDataType.DataType = e.ChangeShort;
			// The event field is null when nothing has subscribed, so this check skips the call
			// instead of throwing.
			if (this.ShortChangeRequest != null)
			{
				this.ShortChangeRequest(sender, e);
			}			
		}
		#endregion
	
	}
}
