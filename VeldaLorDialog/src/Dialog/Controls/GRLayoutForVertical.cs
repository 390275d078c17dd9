/*
 * A user control with two image radio buttons, inline and buildup, that chooses how a group symbol
 * is laid out. The Pattern property maps the buttons to and from
 * OCXDefine.tagGroupSymbolLayoutEnum, treating inline as INLINE and anything else as OVERLAP.
 * LoadDataFromParameterTable fills the buttons from ParameterTable.GRSymLayout, but
 * SaveDataToParameterTable writes nothing back. A click on either button is passed on through the
 * GroupLayoutChange event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VeldaLor.Util;
using VeldaLor.OCXDefine;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// GRLayoutForVertical の概要の説明です。
	/// </summary>
	public class GRLayoutForVertical : System.Windows.Forms.UserControl, 
		VeldaLor.Interface.IVeldaLorDialogInit,
		VeldaLor.Interface.IVeldaLorDialogDataExchange
	{
		private System.Windows.Forms.RadioButton BuildupBtn;
		private System.Windows.Forms.RadioButton InlineBtn;

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;			

		public GRLayoutForVertical()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// LayoutBtn_Click raises this event for a click on either button, with that button as the
		/// sender.
		/// </summary>
		public event EventHandler GroupLayoutChange=null;

		/// <summary>
		/// グループ表示インラインカレントを変更します。
		/// </summary>
		public VeldaLor.OCXDefine.tagGroupSymbolLayoutEnum Pattern{
			// Only the inline button is tested. When neither button is checked, for example after
			// loading an unknown layout, the getter returns OVERLAP.
			get{
				if( this.InlineBtn.Checked ){
					return OCXDefine.tagGroupSymbolLayoutEnum.GROUP_SYMBOL_INLINE;
				}else{
					return OCXDefine.tagGroupSymbolLayoutEnum.GROUP_SYMBOL_OVERLAP;
				}
			}
			set{
				switch( value ){
					case OCXDefine.tagGroupSymbolLayoutEnum.GROUP_SYMBOL_INLINE:
						this.InlineBtn.Checked  = true;
						this.BuildupBtn.Checked = false;
						break;
					case OCXDefine.tagGroupSymbolLayoutEnum.GROUP_SYMBOL_OVERLAP:
						this.InlineBtn.Checked  = false;
						this.BuildupBtn.Checked = true;
						break;

					// An unrecognized value selects inline, which matches the INLINE case.
					default:
						this.InlineBtn.Checked  = true;
						this.BuildupBtn.Checked = false;
						break;
				}
			}
		}
		/// <summary>
		/// This property can only be set, and it shows or hides both buttons together.
		/// </summary>
		public bool VisibleSet{
			set{
				this.InlineBtn.Visible = value;
				this.BuildupBtn.Visible = value;
			}
		}
		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// Each button's image is disposed before the button itself, since those images
				// were loaded from resources in InitializeComponent.
				if (this.InlineBtn != null)
				{
					if (this.InlineBtn.Image != null)
					{
						this.InlineBtn.Image.Dispose();
					}
					this.InlineBtn.Dispose();
				}
                if (this.BuildupBtn != null)
                {
                    if (this.BuildupBtn.Image != null)
                    {
                        this.BuildupBtn.Image.Dispose();
                    }
                    this.BuildupBtn.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GRLayoutForVertical));
			this.InlineBtn = new System.Windows.Forms.RadioButton();
			this.BuildupBtn = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// InlineBtn
			// 
			this.InlineBtn.Image = ((System.Drawing.Image)(resources.GetObject("InlineBtn.Image")));
			this.InlineBtn.Location = new System.Drawing.Point(8, 0);
			this.InlineBtn.Name = "InlineBtn";
			this.InlineBtn.Size = new System.Drawing.Size(64, 72);
			this.InlineBtn.TabIndex = 0;
			this.InlineBtn.Click += new System.EventHandler(this.LayoutBtn_Click);
			// 
			// BuildupBtn
			// 
			this.BuildupBtn.Image = ((System.Drawing.Image)(resources.GetObject("BuildupBtn.Image")));
			this.BuildupBtn.Location = new System.Drawing.Point(80, 8);
			this.BuildupBtn.Name = "BuildupBtn";
			this.BuildupBtn.Size = new System.Drawing.Size(120, 56);
			this.BuildupBtn.TabIndex = 1;
			this.BuildupBtn.Click += new System.EventHandler(this.LayoutBtn_Click);
			// 
			// GRLayoutForVertical
			// 
			this.Controls.Add(this.BuildupBtn);
			this.Controls.Add(this.InlineBtn);
			this.Name = "GRLayoutForVertical";
			this.Size = new System.Drawing.Size(208, 72);
			this.ResumeLayout(false);

		}
		#endregion

		#region IVeldaLorDialogInit メンバ

		public void InitializeString()
		{
		}

		public void InitializeControls()
		{
		}

		public void InitializeDataBindings()
		{
		}

		#endregion

		#region IVeldaLorDialogDataExchange メンバ

		public int LoadDataFromParameterTable(ParameterTable paramTbl)
		{
			// Each button is compared on its own, so a GRSymLayout value that is neither INLINE
			// nor OVERLAP leaves both buttons unchecked.
			this.InlineBtn.Checked  = (paramTbl.GRSymLayout == OCXDefine.tagGroupSymbolLayoutEnum.GROUP_SYMBOL_INLINE);
			this.BuildupBtn.Checked = (paramTbl.GRSymLayout == OCXDefine.tagGroupSymbolLayoutEnum.GROUP_SYMBOL_OVERLAP);
			return VeldaLorErrMgr.VeldaLorOK;
		}

		/// <summary>
		/// Nothing is copied into paramTbl. A caller can read the current choice through Pattern.
		/// </summary>
		public int SaveDataToParameterTable(ParameterTable paramTbl)
		{
			return VeldaLorErrMgr.VeldaLorOK;
		}

		#endregion

		/// <summary>
		/// This handler is attached to Click, so it runs for every click, including a click on a
		/// button that is already checked.
		/// </summary>
		private void LayoutBtn_Click(object sender, System.EventArgs e)
		{
			this.GroupLayoutChange( sender, e );
		}
	}
}
