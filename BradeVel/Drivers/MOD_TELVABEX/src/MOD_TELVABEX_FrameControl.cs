/*
 * Hosts a frame-length spinner limited to 10 to 258 and a function-code list. Each entry's read
 * and write limits are recomputed whenever a new valid length is committed, either by leaving the
 * spinner or by pressing Return. decFrameLenOldVal holds the last accepted length so that an
 * out-of-range entry can be reverted after a warning. Only the uint constructor creates
 * listFunCode; with the parameterless one it stays null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

namespace BradeVel.Drivers.MOD_TELVABEX
{
   /// <summary>
	/// Summary description for MOD_TELVABEX_FrameControl.
	/// </summary>
	public class MOD_TELVABEX_FrameControl : System.Windows.Forms.UserControl
	{
        public MOD_TELVABEX_FuncCodeControl	listFunCode;
        
        private System.Windows.Forms.Label lbFrame;
        public System.Windows.Forms.NumericUpDown spinFrame;
		private System.ComponentModel.Container components = null;

        private myCompare StartAddressCompare = new myCompare();
		/// <summary>
		/// Matches the spinner's initial value and maximum; the Load handler refreshes it from the
		/// spinner.
		/// </summary>
		private decimal decFrameLenOldVal = 258;
		private uint uimodel;
		private System.Windows.Forms.Panel panel1;
        
		public MOD_TELVABEX_FrameControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public MOD_TELVABEX_FrameControl(uint uimodel):this()
		{
			this.uimodel = uimodel;			
			this.listFunCode = new MOD_TELVABEX_FuncCodeControl(this.uimodel, false);
			this.panel1.Controls.Add(this.listFunCode);
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
 
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ResourceManager resources = new ResourceManager(typeof(MOD_TELVABEX_FrameControl));
            this.lbFrame = new System.Windows.Forms.Label();
            this.spinFrame = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.spinFrame)).BeginInit();
            this.SuspendLayout();
            // 
            // lbFrame
            // 
            this.lbFrame.AccessibleDescription = resources.GetString("lbFrame.AccessibleDescription");
            this.lbFrame.AccessibleName = resources.GetString("lbFrame.AccessibleName");
            this.lbFrame.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbFrame.Anchor")));
            this.lbFrame.AutoSize = ((bool)(resources.GetObject("lbFrame.AutoSize")));
            this.lbFrame.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbFrame.Dock")));
            this.lbFrame.Enabled = ((bool)(resources.GetObject("lbFrame.Enabled")));
            this.lbFrame.Font = ((System.Drawing.Font)(resources.GetObject("lbFrame.Font")));
            this.lbFrame.Image = ((System.Drawing.Image)(resources.GetObject("lbFrame.Image")));
            this.lbFrame.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbFrame.ImageAlign")));
            this.lbFrame.ImageIndex = ((int)(resources.GetObject("lbFrame.ImageIndex")));
            this.lbFrame.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbFrame.ImeMode")));
            this.lbFrame.Location = ((System.Drawing.Point)(resources.GetObject("lbFrame.Location")));
            this.lbFrame.Name = "lbFrame";
            this.lbFrame.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbFrame.RightToLeft")));
            this.lbFrame.Size = ((System.Drawing.Size)(resources.GetObject("lbFrame.Size")));
            this.lbFrame.TabIndex = ((int)(resources.GetObject("lbFrame.TabIndex")));
            this.lbFrame.Text = resources.GetString("lbFrame.Text");
            this.lbFrame.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbFrame.TextAlign")));
            this.lbFrame.Visible = ((bool)(resources.GetObject("lbFrame.Visible")));
            // 
            // spinFrame
            // 
            this.spinFrame.AccessibleDescription = resources.GetString("spinFrame.AccessibleDescription");
            this.spinFrame.AccessibleName = resources.GetString("spinFrame.AccessibleName");
            this.spinFrame.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinFrame.Anchor")));
            this.spinFrame.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinFrame.Dock")));
            this.spinFrame.Enabled = ((bool)(resources.GetObject("spinFrame.Enabled")));
            this.spinFrame.Font = ((System.Drawing.Font)(resources.GetObject("spinFrame.Font")));
            this.spinFrame.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinFrame.ImeMode")));
            this.spinFrame.Location = ((System.Drawing.Point)(resources.GetObject("spinFrame.Location")));
            this.spinFrame.Maximum = new System.Decimal(new int[] {
            258,
            0,
            0,
            0});
            this.spinFrame.Minimum = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinFrame.Name = "spinFrame";
            this.spinFrame.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinFrame.RightToLeft")));
            this.spinFrame.Size = ((System.Drawing.Size)(resources.GetObject("spinFrame.Size")));
            this.spinFrame.TabIndex = ((int)(resources.GetObject("spinFrame.TabIndex")));
            this.spinFrame.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("spinFrame.TextAlign")));
            this.spinFrame.ThousandsSeparator = ((bool)(resources.GetObject("spinFrame.ThousandsSeparator")));
            this.spinFrame.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("spinFrame.UpDownAlign")));
            this.spinFrame.Value = new System.Decimal(new int[] {
            258,
            0,
            0,
            0});
            this.spinFrame.Visible = ((bool)(resources.GetObject("spinFrame.Visible")));
            this.spinFrame.KeyDown += new System.Windows.Forms.KeyEventHandler(this.spinFrame_KeyDown);
            this.spinFrame.Leave += new System.EventHandler(this.spinFrame_Leave);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
            this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
            this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
            this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
            this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
            this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
            this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
            this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
            this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
            this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
            this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
            this.panel1.Text = resources.GetString("panel1.Text");
            this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
            // 
            // MOD_TELVABEX_FrameControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.spinFrame);
            this.Controls.Add(this.lbFrame);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "MOD_TELVABEX_FrameControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Load += new System.EventHandler(this.MOD_TELVABEX_FrameControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.spinFrame)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		public void SetPlcModelForListView( uint uimodel )
		{
			this.uimodel = uimodel;
			this.listFunCode.SetPlcModelForListView(uimodel);
		}
      
		private void spinFrame_Leave(object sender, System.EventArgs e)
		{
			try
			{
				uint itempfrmlen = uint.Parse(this.spinFrame.Text);
				// An unchanged length only rewrites the text and skips the recompute.
				if (itempfrmlen == decFrameLenOldVal)
				{
					this.spinFrame.Text = itempfrmlen.ToString();
					return;
				}
				// uint.Parse throws on negative or non-numeric text, and the empty catch swallows
				// it, leaving the stored length unchanged.
				if ( itempfrmlen < 10 || 258 < itempfrmlen )
				{
					ShowRangeError( "10", "258" );
					this.spinFrame.Text= decFrameLenOldVal.ToString();
					this.spinFrame.Value = decFrameLenOldVal;
				}
				else
				{
					decFrameLenOldVal = spinFrame.Value; //backup;
					// SetBoundary uses spinFrame.Value, not its argument.
					SetBoundary( spinFrame.Value );
				}
			}
			catch 
			{}
		}    

		public void SetBoundary( decimal decFrameLen)
		{
			MOD_TELVABEX_FuncItem funclist;
			// Each pass takes the head entry, updates it and appends it to the end, so after
			// itemCount passes every original entry has been handled once, in order.
			int itemCount = (int) this.listFunCode.m_ListView.Count;
			bool isBitAddress = true;
			for ( int i = 0; i < itemCount; i++ )
			{
				funclist = (MOD_TELVABEX_FuncItem) this.listFunCode.m_ListView[0];

				this.listFunCode.m_ListView.RemoveAt(0);
				switch(funclist.uiDevCode)
				{
					
				case 128://%M;:
					//(framelen - 8) / 2 * 16
					funclist.uiWriteBoundary = (uint)((this.spinFrame.Value - 8) / 2) * 16;
					if ( funclist.uiWriteBoundary > 800 )
						funclist.uiWriteBoundary = 800;
					funclist.uiReadBoundary = (uint)((this.spinFrame.Value - 8) / 2) * 16;
					break;
				case 129:
					// Any code 129 or code 1 entry clears isBitAddress, which stops the extra
					// entries below from being added.
					isBitAddress = false;
					funclist.uiReadBoundary = (uint)((this.spinFrame.Value - 8) / 2) * 16;
					break;
				case 0:
					//(framelen - 8) / 2 
					funclist.uiWriteBoundary = (uint)(this.spinFrame.Value - 8) / 2;
					if ( funclist.uiWriteBoundary > 100 )
						funclist.uiWriteBoundary = 100;
					funclist.uiReadBoundary = (uint)(this.spinFrame.Value - 8) / 2;
					break;
				case 1:
					isBitAddress = false;
					funclist.uiReadBoundary = (uint)(this.spinFrame.Value - 8) / 2;
					break;
				}
				this.listFunCode.m_ListView.Add ( funclist );
			}

			// For models without bit value 2 that had no code 129 or code 1 entry, one read-only
			// entry is appended for each code, built in funclist with range 65536 and write
			// function 0.
			if((uimodel & 2) == 0)
			{
				if (isBitAddress)
				{
					funclist.uiDevCode = 129;
					funclist.uiAddress = 0;
					funclist.uiRange = 65536;
					funclist.uiReadFunc = 2;
					funclist.uiReadBoundary = (uint)((this.spinFrame.Value - 8) / 2) * 16;
					funclist.uiWriteFunc = 0;
					funclist.uiWriteBoundary = 0;
					this.listFunCode.m_ListView.Add (funclist);

					funclist.uiDevCode = 1;
					funclist.uiAddress = 0;
					funclist.uiRange = 65536;
					funclist.uiReadFunc = 4;
					funclist.uiReadBoundary = (uint)(this.spinFrame.Value - 8) / 2;
					funclist.uiWriteFunc = 0;
					funclist.uiWriteBoundary = 0;
					this.listFunCode.m_ListView.Add ( funclist );
				}
			}
			
			// Appended entries are out of order, so the list is sorted with StartAddressCompare
			// before it is redrawn through a temporary form.
			this.listFunCode.m_ListView.Sort (this.StartAddressCompare);//default 
			MOD_TELVABEX_FuncCodeForm formTemp = new MOD_TELVABEX_FuncCodeForm(uimodel,false,null);
			this.listFunCode.UpdateListView( formTemp );
		
		}

		private void MOD_TELVABEX_FrameControl_Load(object sender, System.EventArgs e)
		{
			decFrameLenOldVal = spinFrame.Value; 	//backup
		}

		private void spinFrame_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// Return commits the value the same way as leaving the spinner.
				this.spinFrame_Leave(sender, e);
			}
		}

        private void ShowRangeError(string strMin, string strMax)
		{
			// The text comes from the MOD_TELVABEX_String resources in this assembly; RangeFormat
			// builds the bounds text that is inserted into MsgRange2.
			ResourceManager	resManager = new ResourceManager( string.Format("{0}.MOD_TELVABEX_String", GetType().Namespace ), Assembly.GetExecutingAssembly() );
			string	strRange = string.Format( resManager.GetString( "RangeFormat" ), strMin, strMax );
			MessageBox.Show( this, resManager.GetString( "MsgRange1" ) + "\n" + string.Format( resManager.GetString( "MsgRange2" ), strRange ),
				resManager.GetString( "TitleRange" ), MessageBoxButtons.OK, MessageBoxIcon.Warning );

		}
	}
}
