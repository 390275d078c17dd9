using System.Drawing;

namespace VeldaLor.Dialog.Controls
{
	using System;
	using System.Drawing;
	using System.ComponentModel;

	/// <summary>
	/// LineStyle ‚Ì”T—v‚Ì„–¾‚Å‚·B
	/// </summary>
	public class LineStyle : SelecterOnPanel
	{
        private System.Windows.Forms.Label Front;
        private System.Windows.Forms.Label Rear;
        private System.Windows.Forms.Label Dual;
		private System.Windows.Forms.ImageList LineStyleImg;
		/// <summary>
		/// •K—v‚ÈƒfƒUƒCƒi•Ï”‚Å‚·B
		/// </summary>
		private System.ComponentModel.IContainer components;
		public LineStyle()
		{
			//
			// WindowsielDƒAƒvƒŠƒP[ƒVƒ‡ ƒtƒHbƒ€ ƒfƒUƒCƒi ƒTƒ|[ƒg‚É•K—v‚Å‚·B
			//
			InitializeComponent();
		}
		/// <summary>
		/// g—p‚³‚ê‚Ä‚¢‚éƒŠƒ\[ƒX‚ÉŒãˆ—‚ğÀs‚µ‚Ü‚·B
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

		#region Methods
        protected override int GetCurrentSelectedPanel(string labelname)
        {
            int index = 0;
            switch (labelname)
            {
                case "Front":
                    {
                        index = 0;
                        break;
                    }
                case "Rear":
                    {
                        index = 1;
                        break;
                    }
                case "Dual":
                    {
                        index = 2;
                        break;
                    }
            }
            base.GetCurrentSelectedPanel(labelname);
            return index;
        }

        protected override System.Windows.Forms.ImageList GetCurrentImageList()
        {
            return this.LineStyleImg;
        }
		#endregion

		#region Windows Form ƒfƒUƒCƒi‚Å¶¬‚³‚ê‚½ƒR[ƒh 
		/// <summary>
		/// ƒfƒUƒCƒi ƒTƒ|[ƒg‚É•K—v‚Èƒƒ\ƒbƒh‚Å‚·B‚±‚Ìƒƒ\ƒbƒh‚Ì“à—e‚ğ
		/// ƒR[ƒh ƒGƒfƒBƒ^‚Å•ÏXk‚µ‚È‚¢‚Å‚­‚¾‚³‚¢B
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LineStyle));
			this.LineStyleImg = new System.Windows.Forms.ImageList(this.components);
			this.Front = new System.Windows.Forms.Label();
			this.Rear = new System.Windows.Forms.Label();
			this.Dual = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// LineStyleImg
			// 
			this.LineStyleImg.ImageSize = new System.Drawing.Size(64, 14);
			this.LineStyleImg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("LineStyleImg.ImageStream")));
			this.LineStyleImg.TransparentColor = System.Drawing.Color.White;			
			// 
			// Front
			// 
            this.Front.BackColor = SystemColors.ControlLightLight;
			this.Front.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Front.ImageIndex = 0;
			this.Front.ImageList = this.LineStyleImg;
			this.Front.Location = new System.Drawing.Point(0, 0);
			this.Front.Name = "Front";
			this.Front.Size = new System.Drawing.Size(72, 16);
			this.Front.TabIndex = 0;
			this.Front.Click += new System.EventHandler(this.SelectItem_Click);
			this.Front.MouseEnter += new System.EventHandler(this.Selected_MouseEnter);
			this.Front.MouseLeave += new System.EventHandler(this.Selected_MouseLeave);
			// 
			// Rear
			// 
            this.Rear.BackColor = SystemColors.ControlLightLight;
			this.Rear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Rear.ImageIndex = 1;
			this.Rear.ImageList = this.LineStyleImg;
			this.Rear.Location = new System.Drawing.Point(0, 16);
			this.Rear.Name = "Rear";
			this.Rear.Size = new System.Drawing.Size(72, 16);
			this.Rear.TabIndex = 0;
			this.Rear.Click += new System.EventHandler(this.SelectItem_Click);
			this.Rear.MouseEnter += new System.EventHandler(this.Selected_MouseEnter);
			this.Rear.MouseLeave += new System.EventHandler(this.Selected_MouseLeave);
			// 
			// Dual
			// 
            this.Dual.BackColor = SystemColors.ControlLightLight;
			this.Dual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Dual.ImageIndex = 2;
			this.Dual.ImageList = this.LineStyleImg;
			this.Dual.Location = new System.Drawing.Point(0, 32);
			this.Dual.Name = "Dual";
			this.Dual.Size = new System.Drawing.Size(72, 16);
			this.Dual.TabIndex = 0;
			this.Dual.Click += new System.EventHandler(this.SelectItem_Click);
			this.Dual.MouseEnter += new System.EventHandler(this.Selected_MouseEnter);
			this.Dual.MouseLeave += new System.EventHandler(this.Selected_MouseLeave);
			// 
			// LineStyle
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(72, 49);
			this.Controls.Add(this.Front);
			this.Controls.Add(this.Rear);
			this.Controls.Add(this.Dual);
			this.Name = "LineStyle";
			this.Text = "LineKind";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
