using System.Windows.Forms;
using System.Drawing;

namespace VeldaLor.Dialog.Controls
{
	using System;
	using System.ComponentModel;
	using System.Drawing;

	public class GRLayoutForHorizontal : System.Windows.Forms.UserControl, VeldaLor.Interface.IVeldaLorDialogInit
	{	
		private System.Windows.Forms.RadioButton InlineBtn;
		private System.Windows.Forms.RadioButton BuildupBtn;
		private System.ComponentModel.Container components = null;

		public event System.EventHandler GroupLayoutChange;

		public VeldaLor.OCXDefine.tagGroupSymbolLayoutEnum Pattern
		{
			get
			{
				if(InlineBtn.Checked)
				{
					return VeldaLor.OCXDefine.tagGroupSymbolLayoutEnum.Inline;
				}
				
				return VeldaLor.OCXDefine.tagGroupSymbolLayoutEnum.Buildup;
			}
			set
			{
				switch(value)
				{
					case VeldaLor.OCXDefine.tagGroupSymbolLayoutEnum.Inline:			
						this.InlineBtn.Checked = true;
						this.BuildupBtn.Checked = false;
						break;
					case VeldaLor.OCXDefine.tagGroupSymbolLayoutEnum.Buildup:
						this.InlineBtn.Checked = false;
						this.BuildupBtn.Checked = true;
						break;
					default:
						this.InlineBtn.Checked = true;
						this.BuildupBtn.Checked = false;
						break;
				}
			}
		}

		public GRLayoutForHorizontal()
		{
			InitializeComponent();
		}

		public bool VisibleSet
		{
			set
			{
				InlineBtn.Visible = value;
				BuildupBtn.Visible = value;
			}
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (InlineBtn != null)
                {
                    if(InlineBtn.Image != null)
                        InlineBtn.Image.Dispose();
                    InlineBtn.Dispose();
                }
                if (BuildupBtn != null)
                {
                    if (BuildupBtn.Image != null)
                        BuildupBtn.Image.Dispose();
                    BuildupBtn.Dispose();
                }

            }
            base.Dispose(disposing);
        }


		#region Windows Form ƒfƒUƒCƒi‚Å¶¬‚³‚ê‚½ƒR[ƒh 
		/// <summary>
		/// ƒfƒUƒCƒi ƒTƒ|[ƒg‚É•K—v‚Èƒƒ\ƒbƒh‚Å‚·B‚±‚Ìƒƒ\ƒbƒh‚Ì“à—e‚ğ
		/// ƒR[ƒh ƒGƒfƒBƒ^‚Å•ÏXk‚µ‚È‚¢‚Å‚­‚¾‚³‚¢B
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GRLayoutForHorizontal));
			this.InlineBtn = new System.Windows.Forms.RadioButton();
			this.BuildupBtn = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// InlineBtn
			// 
			this.InlineBtn.Image = ((System.Drawing.Image)(resources.GetObject("InlineBtn.Image")));
			this.InlineBtn.Location = new System.Drawing.Point(8, 8);
			this.InlineBtn.Name = "InlineBtn";
			this.InlineBtn.Size = new System.Drawing.Size(176, 16);
			this.InlineBtn.TabIndex = 0;
			this.InlineBtn.Click += new System.EventHandler(this.LayoutBtn_Click);
			// 
			// BuildupBtn
			// 
			this.BuildupBtn.Image = ((System.Drawing.Image)(resources.GetObject("BuildupBtn.Image")));
			this.BuildupBtn.Location = new System.Drawing.Point(8, 32);
			this.BuildupBtn.Name = "BuildupBtn";
			this.BuildupBtn.Size = new System.Drawing.Size(168, 56);
			this.BuildupBtn.TabIndex = 0;
			this.BuildupBtn.Click += new System.EventHandler(this.LayoutBtn_Click);
			// 
			// GRLayoutForHorizontal
			// 
			this.Controls.Add(this.InlineBtn);
			this.Controls.Add(this.BuildupBtn);
			this.Name = "GRLayoutForHorizontal";
			this.Size = new System.Drawing.Size(184, 96);
			this.ResumeLayout(false);
		}
		#endregion
		public void InitializeString()
		{			
		}
		public void InitializeControls()
		{			
		}
		public void InitializeDataBindings()
		{	
		}

		private void LayoutBtn_Click(object sender, System.EventArgs e)
		{
			GroupLayoutChange(sender, e);
		}
	}
}
