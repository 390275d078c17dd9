/*
 * Shows a small picker from which the caller reads a short Relation code: 0 from the lblNone
 * label, 1 from the lblPlus label, or 100 plus the index of an entry chosen in the offset list.
 * Before the dialog loads, the caller passes the texts to SetPrameter, which hands them to
 * SetText; SetText shows or hides the plus label and the list and sizes them to their text. OnLoad
 * then sizes the client area to match and, when the list is visible, clips the window to the label
 * column and the list. Clicks, double-clicks and keys set Relation and then set DialogResult to
 * OK, while the cancel label sets Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DradeVia.Symbol.Controls
{
    public class RelationSelector : ObsaTia.Controls.SelectorDialog
    {
        private readonly Color DefaultColor = SystemColors.ControlLight;
        private readonly Color SelectColor = SystemColors.ControlLightLight;
        /// <summary>
        /// ActiveColor marks the current 0 or 1 choice; DefaultColor is the unmarked look.
        /// </summary>
        private readonly Color ActiveColor = SystemColors.InactiveCaption;

        /// <summary>양립성 정보</summary>
        protected short m_shRelation;		// 연동
        public short Relation
        {
            get { return m_shRelation; }
			// Values from 100 up select list index value-100 and unmark both labels; 0 and 1 mark
			// their label. Any other value, or an index past the list's end, is stored without
			// changing what is shown. For example, 103 with five entries selects index 3, but 110
			// with five entries only stores the value.
			set 
			{
                m_shRelation = value;
                if ((m_shRelation >= 100) && (lbOffset.Items.Count > (m_shRelation - 100)))
                {
                    lbOffset.SelectedIndex = m_shRelation - 100;
                    lblNone.BackColor = DefaultColor;
                    lblPlus.BackColor = DefaultColor;
                }
                else if (m_shRelation == 0)
                {
                    lblNone.BackColor = ActiveColor;
                    lblPlus.BackColor = DefaultColor;
                }
                else if (m_shRelation == 1)
                {
                    lblNone.BackColor = DefaultColor;
                    lblPlus.BackColor = ActiveColor;
                }
			}
        }

        //###########################################################################################
        private System.Windows.Forms.Label lblCancel;
        private System.ComponentModel.Container components = null;
        protected bool m_bCanPlus = true;
        protected bool m_bCanOffset = true;
        private System.Windows.Forms.Label lblPlus;
        private System.Windows.Forms.Label lblNone;
        private System.Windows.Forms.ListBox lbOffset;

        /// <summary>생성자</summary>
        public RelationSelector()
        {
            InitializeComponent();
            InitializeStrings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //###########################################################################################
        //## 화면 초기화

        
        #region Component Designer generated code
        
		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RelationSelector));
            this.lblCancel = new System.Windows.Forms.Label();
            this.lblPlus = new System.Windows.Forms.Label();
            this.lblNone = new System.Windows.Forms.Label();
            this.lbOffset = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lblCancel
            // 
            this.lblCancel.AccessibleDescription = resources.GetString("lblCancel.AccessibleDescription");
            this.lblCancel.AccessibleName = resources.GetString("lblCancel.AccessibleName");
            this.lblCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCancel.Anchor")));
            this.lblCancel.AutoSize = ((bool)(resources.GetObject("lblCancel.AutoSize")));
            this.lblCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCancel.Dock")));
            this.lblCancel.Enabled = ((bool)(resources.GetObject("lblCancel.Enabled")));
            this.lblCancel.Font = ((System.Drawing.Font)(resources.GetObject("lblCancel.Font")));
            this.lblCancel.Image = ((System.Drawing.Image)(resources.GetObject("lblCancel.Image")));
            this.lblCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCancel.ImageAlign")));
            this.lblCancel.ImageIndex = ((int)(resources.GetObject("lblCancel.ImageIndex")));
            this.lblCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCancel.ImeMode")));
            this.lblCancel.Location = ((System.Drawing.Point)(resources.GetObject("lblCancel.Location")));
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCancel.RightToLeft")));
            this.lblCancel.Size = ((System.Drawing.Size)(resources.GetObject("lblCancel.Size")));
            this.lblCancel.TabIndex = ((int)(resources.GetObject("lblCancel.TabIndex")));
            this.lblCancel.Text = resources.GetString("lblCancel.Text");
            this.lblCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCancel.TextAlign")));
            this.lblCancel.Visible = ((bool)(resources.GetObject("lblCancel.Visible")));
            this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);
            // 
            // lblPlus
            // 
            this.lblPlus.AccessibleDescription = resources.GetString("lblPlus.AccessibleDescription");
            this.lblPlus.AccessibleName = resources.GetString("lblPlus.AccessibleName");
            this.lblPlus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPlus.Anchor")));
            this.lblPlus.AutoSize = ((bool)(resources.GetObject("lblPlus.AutoSize")));
            this.lblPlus.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblPlus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPlus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPlus.Dock")));
            this.lblPlus.Enabled = ((bool)(resources.GetObject("lblPlus.Enabled")));
            this.lblPlus.Font = ((System.Drawing.Font)(resources.GetObject("lblPlus.Font")));
            this.lblPlus.Image = ((System.Drawing.Image)(resources.GetObject("lblPlus.Image")));
            this.lblPlus.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPlus.ImageAlign")));
            this.lblPlus.ImageIndex = ((int)(resources.GetObject("lblPlus.ImageIndex")));
            this.lblPlus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPlus.ImeMode")));
            this.lblPlus.Location = ((System.Drawing.Point)(resources.GetObject("lblPlus.Location")));
            this.lblPlus.Name = "lblPlus";
            this.lblPlus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPlus.RightToLeft")));
            this.lblPlus.Size = ((System.Drawing.Size)(resources.GetObject("lblPlus.Size")));
            this.lblPlus.TabIndex = ((int)(resources.GetObject("lblPlus.TabIndex")));
            this.lblPlus.Tag = ((short)(1));
            this.lblPlus.Text = resources.GetString("lblPlus.Text");
            this.lblPlus.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPlus.TextAlign")));
            this.lblPlus.Visible = ((bool)(resources.GetObject("lblPlus.Visible")));
            this.lblPlus.Click += new System.EventHandler(this.RelationClick);
            // 
            // lblNone
            // 
            this.lblNone.AccessibleDescription = resources.GetString("lblNone.AccessibleDescription");
            this.lblNone.AccessibleName = resources.GetString("lblNone.AccessibleName");
            this.lblNone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNone.Anchor")));
            this.lblNone.AutoSize = ((bool)(resources.GetObject("lblNone.AutoSize")));
            this.lblNone.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblNone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNone.Dock")));
            this.lblNone.Enabled = ((bool)(resources.GetObject("lblNone.Enabled")));
            this.lblNone.Font = ((System.Drawing.Font)(resources.GetObject("lblNone.Font")));
            this.lblNone.Image = ((System.Drawing.Image)(resources.GetObject("lblNone.Image")));
            this.lblNone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNone.ImageAlign")));
            this.lblNone.ImageIndex = ((int)(resources.GetObject("lblNone.ImageIndex")));
            this.lblNone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNone.ImeMode")));
            this.lblNone.Location = ((System.Drawing.Point)(resources.GetObject("lblNone.Location")));
            this.lblNone.Name = "lblNone";
            this.lblNone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNone.RightToLeft")));
            this.lblNone.Size = ((System.Drawing.Size)(resources.GetObject("lblNone.Size")));
            this.lblNone.TabIndex = ((int)(resources.GetObject("lblNone.TabIndex")));
            this.lblNone.Tag = ((short)(0));
            this.lblNone.Text = resources.GetString("lblNone.Text");
            this.lblNone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNone.TextAlign")));
            this.lblNone.Visible = ((bool)(resources.GetObject("lblNone.Visible")));
            this.lblNone.Click += new System.EventHandler(this.RelationClick);
            // 
            // lbOffset
            // 
            this.lbOffset.AccessibleDescription = resources.GetString("lbOffset.AccessibleDescription");
            this.lbOffset.AccessibleName = resources.GetString("lbOffset.AccessibleName");
            this.lbOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbOffset.Anchor")));
            this.lbOffset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lbOffset.BackgroundImage")));
            this.lbOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOffset.ColumnWidth = ((int)(resources.GetObject("lbOffset.ColumnWidth")));
            this.lbOffset.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbOffset.Dock")));
            this.lbOffset.Enabled = ((bool)(resources.GetObject("lbOffset.Enabled")));
            this.lbOffset.Font = ((System.Drawing.Font)(resources.GetObject("lbOffset.Font")));
            this.lbOffset.HorizontalExtent = ((int)(resources.GetObject("lbOffset.HorizontalExtent")));
            this.lbOffset.HorizontalScrollbar = ((bool)(resources.GetObject("lbOffset.HorizontalScrollbar")));
            this.lbOffset.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbOffset.ImeMode")));
            this.lbOffset.IntegralHeight = ((bool)(resources.GetObject("lbOffset.IntegralHeight")));
            this.lbOffset.ItemHeight = ((int)(resources.GetObject("lbOffset.ItemHeight")));
            this.lbOffset.Location = ((System.Drawing.Point)(resources.GetObject("lbOffset.Location")));
            this.lbOffset.Name = "lbOffset";
            this.lbOffset.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbOffset.RightToLeft")));
            this.lbOffset.ScrollAlwaysVisible = ((bool)(resources.GetObject("lbOffset.ScrollAlwaysVisible")));
            this.lbOffset.Size = ((System.Drawing.Size)(resources.GetObject("lbOffset.Size")));
            this.lbOffset.TabIndex = ((int)(resources.GetObject("lbOffset.TabIndex")));
            this.lbOffset.Visible = ((bool)(resources.GetObject("lbOffset.Visible")));
            this.lbOffset.DoubleClick += new System.EventHandler(this.lbOffset_DoubleClick);
            this.lbOffset.SelectedIndexChanged += new System.EventHandler(this.lbOffset_SelectedIndexChanged);
            // 
            // RelationSelector
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.lbOffset);
            this.Controls.Add(this.lblCancel);
            this.Controls.Add(this.lblPlus);
            this.Controls.Add(this.lblNone);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "RelationSelector";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>양립성 선택창의 키 입력 처리</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Up and Down switch only between 0 and 1. Down reaches 1 only while lblPlus is
            // visible, so the keyboard cannot choose a hidden option.
            base.OnKeyDown(e);
            System.Console.Write("\n" + e.KeyCode.ToString());

            switch (e.KeyCode)
            {
                case Keys.Up:      // 커서 위 키
                    if (Relation == 1) 
                    {
                        Relation = 0; //전체
                    }
                    break;

                case Keys.Down: //커서 아래 키
                    if ((Relation == 0) && lblPlus.Visible)
                    {
                        Relation = 1; //부분
                    }
                    break;

                // Space always confirms 0, whatever is currently selected.
                case Keys.Space:
                    Relation = 0;
                    DialogResult = DialogResult.OK;
                    break;

                // Both plus keys confirm 1 only when the plus label is shown.
                case Keys.Add: //낱숫자 +키
                    if (lblPlus.Visible == true)
                    {
                        Relation = 1;
                        DialogResult = DialogResult.OK;
                    }
                    break;

                case Keys.Oemplus: //일반 +키
                    if (lblPlus.Visible == true)
                    {
                        Relation = 1;
                        DialogResult = DialogResult.OK;
                    }
                    break;
            }
        }


        //해제 부분링크
        protected void lblCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }


        //전체링크 또는 부분링크
        protected void RelationClick(object sender, EventArgs e)
        {
            // Tag holds the short 0 or 1 that InitializeComponent assigns to each label, so one
            // handler serves both labels.
            Relation = Convert.ToInt16(((Label)sender).Tag);
            DialogResult = DialogResult.OK;
        }

        /// <summary>비트옵셋 선택</summary>
        private void lbOffset_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 while nothing is selected, and that must not produce the code
            // 99.
            if (lbOffset.SelectedIndex >= 0)
            {
                lblNone.BackColor = DefaultColor;
                lblPlus.BackColor = DefaultColor;
                // Index 2 gives 102. The Relation setter assigns the same index back, so no
                // further change event follows.
                Relation = (short)(lbOffset.SelectedIndex + 100);
            }
        }


		private void lbOffset_DoubleClick(object sender, System.EventArgs e)
		{
			// The same mapping as a single selection, but the double-click also confirms the
			// choice.
			if (lbOffset.SelectedIndex >=0)
			{
				Relation = (short)(lbOffset.SelectedIndex+100);
				DialogResult = DialogResult.OK;
			}			
		}
        //###########################################################################################



        /// <summary>속성값 지정</summary>
        public void SetPrameter(string NextDevice, string BitOffSet, bool CanPlus, bool CanOffset)
		{	
			// A false flag blanks that text, which makes SetText hide the matching control.
			if( CanPlus==false )
				NextDevice = "";
			if( CanOffset==false )
				BitOffSet = "";
			SetText(NextDevice, BitOffSet);
		}


        /// <summary>문자열 출력</summary>
		protected void SetText(string NextDevice, string BitOffset)
		{
            int nShift;

            // 다음 디바이스 표시여부 결정
            if (NextDevice == "")
            {
                // Without a plus label, the cancel label moves up directly under lblNone.
                lblPlus.Visible = false;
                lblCancel.Top = lblNone.Bottom;
            }
			else
			{
                lblPlus.Visible = true;
                lblPlus.Text = NextDevice;
                if (lblPlus.Text.Length > 12)
                {
                    // Each character beyond 12 widens all three labels by 6 px; a 15-character
                    // name adds 18 px.
                    nShift = 6 * (NextDevice.Length - 12);
                    lblNone.Width   += nShift;
                    lblCancel.Width += nShift;
                    lblPlus.Width   += nShift;
                }

                lblCancel.Top = lblPlus.Bottom;
			}


            // 비트옵셋 표시여부 결정
            if( BitOffset=="" )
			{
				lbOffset.Visible = false;
                this.Width  = lblCancel.Right;
                this.Height = lblCancel.Bottom;
			}
			else
			{
                // The list is split on '|', so "A|B|C" gives three entries that map to codes 100
                // to 102. The entries are appended to any items already in the list.
                string[] aryOffset = BitOffset.Split(new char[] { '|' });
                lbOffset.Items.AddRange(aryOffset);
                lbOffset.Visible = true;

                string strOffsetMax = "";
                // Because the test uses >=, the last of several equally long entries is kept; only
                // its length matters here.
                for (int i = 0; i < aryOffset.Length; i++)
                {
                    if (aryOffset[i].Length >= strOffsetMax.Length)
                        strOffsetMax = aryOffset[i];
                }

                // The list is widened only for entries longer than 12 characters, using the
                // measured text width plus 25 px of margin. The form then grows to the list's
                // right edge.
                if (strOffsetMax.Length > 12)
                {
                    ObsaTia.FontManager.FontInfo objFontInfo = new ObsaTia.FontManager.FontInfo(Font);
                    try
                    {
                        lbOffset.Width = (int)objFontInfo.GetWidth(strOffsetMax) + 15 + 10;
                        this.Width = lbOffset.Right;
                    }
                    finally
                    {
                        if (objFontInfo != null) objFontInfo.Dispose();
                    }
                }

                // The list sits directly to the right of the label column.
                lbOffset.Left = lblNone.Right;
            }
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);

			// resize dialog & set region
			if( lbOffset.Visible )
			{
				// The client area is sized to the list's bottom-right corner. The region joins a
				// rectangle over the labels with one over the list, so the area under the shorter
				// label column falls outside the window shape.
				Rectangle rect = this.ClientRectangle;
				rect.Width = lbOffset.Right;
				rect.Height = lbOffset.Bottom;
                this.SetClientSizeCore(rect.Width, rect.Height);
                
                using (GraphicsPath path = new GraphicsPath())
                {
                    Rectangle rectLbl = new Rectangle(lblNone.Left, lblNone.Top, lblCancel.Right, this.Height - (lbOffset.Bottom - lblCancel.Bottom));
                    Rectangle rectLb = new Rectangle(lbOffset.Left, lbOffset.Top, lbOffset.Right, this.Height);

                    path.AddRectangle(rectLbl);
                    path.AddRectangle(rectLb);
                    this.Region = new Region(path);
                }
			}
			else
			{
                // Without the list, the client area ends at the cancel label's bottom-right
                // corner.
                Rectangle rect = this.ClientRectangle;
				rect.Width = lblCancel.Right;
				rect.Height = lblCancel.Bottom;
                this.SetClientSizeCore(rect.Width, rect.Height);
            }
		}

		protected override void OnActivated(System.EventArgs e)
		{
			base.OnActivated(e);
		}

        /// <summary>문자열 초기화</summary>
		private void InitializeStrings()
		{
            // This runs after InitializeComponent, so these strings replace the resource texts for
            // the caption and lblNone.
            this.Text = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.DradeVia_Symbol_SymbolEditDialog_checkRelation_Text);
            lblNone.Text = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.ACTION_USE_DELETE);
		}
	}
}
