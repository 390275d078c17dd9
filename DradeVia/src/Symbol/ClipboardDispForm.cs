/*
 * Shows a caller's text in a top-most window that disposes itself ten seconds after construction.
 * SetLabel keeps up to fifteen newline-separated pieces, appends a quote, a line break and a
 * localized message, and sizes the window from the line lengths it measured. CloseTimerTick then
 * disposes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using System.Windows.Forms;
using System.Resources;
using System.Xml.XPath;
using System.Data;
using System.Security;


using APSTEnv;
using ObsaTia.Class;


namespace DradeVia.Symbol
{
	/// <summary>
	/// 表示文字列を一定時間表示するフォーム
	/// </summary>
	public class ClipboardDispForm : System.Windows.Forms.Form
	{
		const int m_iMinWidth = 250;
		
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Timer closeTimer = new System.Windows.Forms.Timer();

		#region 基本メソッド

		
		public ClipboardDispForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			closeTimer.Tick += new EventHandler(this.CloseTimerTick);
			// 10000 ms, counted from construction rather than from when the form is shown.
			closeTimer.Interval = 10000;
			closeTimer.Start();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Stopped first so the timer cannot tick again into a form that is being disposed.
			closeTimer.Stop();
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region 外部イベント

		public void SetLabel(string sDispStr)
		{
			label1.Text = sDispStr;
			SetFormRect();
		}


		private void SetFormRect()
		{
			string strLabel = "";
			string str = "";
			int p = 0;
			int iMaxValue = 0;
			int i = 0;
			int ipLen = 0;
			int ipStart = 0;
			string s = "\n";
			char[] seps = s.ToCharArray();

			strLabel = label1.Text;
			ipLen = strLabel.Length;
			// Each pass moves the text up to and including the next newline into str, and p is
			// that newline's index within the remaining text. For "abc\nd", pass one gives p=3,
			// max 3 and remainder "d"; pass two gives p=-1 and ends with i=2.
			while(p != -1)
			{
				p = strLabel.IndexOfAny(seps,ipStart,ipLen);
				if((p == -1) && (i == 0))
				{
					iMaxValue = strLabel.Length;
				}
				if(p > iMaxValue)
				{
					iMaxValue = p;
				}
				if(p != -1)
				{
					str = str + strLabel.Substring(0,p+1);
				}
				else
				{
					str = str + strLabel;
				}
				strLabel = strLabel.Substring(p+1,ipLen-p-1);
				ipLen = strLabel.Length;
				ipStart = 0;
				i = i + 1;
				if(i > 14)
				{//15以上の場合は強制終了
					break;
				}
			}
			// "etc_" is added only when the loop broke at the fifteenth piece while a newline was
			// still being found.
			if(p == -1)
			{
				str = str + "\"" + "\n" + StringManager.GetString(SMK.APST_MainMenu_MSG_BOX_DEF);
			}
			else
			{
				str = str + "etc_" + "\"" + "\n" + StringManager.GetString(SMK.APST_MainMenu_MSG_BOX_DEF);
			}
			label1.Text = str.Replace("\t", "    ");
			// About one font size per character; for "abc\nd" the width is 3*size, which is raised
			// to the 250 minimum.
			this.Width = (int)(this.Font.Size * iMaxValue);
			if(this.Width < m_iMinWidth)
			{
				this.Width = m_iMinWidth;
			}
			// The row count i plus ten; the example gives 12 font heights.
			this.Height = this.Font.Height * (i+10);
			
		}

		/// <summary>
		/// 一定時間経過でフォームを破棄
		/// </summary>
		private void CloseTimerTick(object myObject, EventArgs myEventArgs)
		{
			this.Dispose();
		}
		#endregion


		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ClipboardDispForm));
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AccessibleDescription = ((string)(resources.GetObject("label1.AccessibleDescription")));
			this.label1.AccessibleName = ((string)(resources.GetObject("label1.AccessibleName")));
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// ClipboardDispForm
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.label1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ClipboardDispForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
