/*
 * Shows an HTML file inside a user control through one browser that every instance of the control
 * shares. DisplayHtmlFile remembers the path and navigates only while the control is visible. When
 * a control becomes visible, it takes the shared browser as its child, fills itself with it and
 * reloads its remembered path. The browser navigates without history and waits for loading to
 * finish. Links to .NPX or .NPJ files are opened in the main form instead of the browser.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AxSHDocVw;
using ObsaTia.Class;
using APSTEnv;
using System.IO;

namespace ObsaTia.Controls
{
	/// <summary>
	/// DsplayHtml에 대한 요약 설명입니다.
	/// </summary>
	public class DsplayHtml : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Static, so all instances share one browser; the control shown most recently owns it as
		/// its Parent.
		/// </summary>
		private static StaticWebBrowser ucWebBrowser = null;
		/// <summary>
		/// Last requested path, replayed on VisibleChanged; the empty string means nothing has been
		/// requested yet.
		/// </summary>
		private string BeforeHtmlFileName = "";

		public DsplayHtml()
		{
			// 이 호출은 Windows.Forms 폼 디자이너에 필요합니다.
			InitializeComponent();

			if (VisualStudioProperty.IsRuntimeMode())
			{
				if (ucWebBrowser == null)
				{
					ucWebBrowser = new StaticWebBrowser();
				}
				((System.ComponentModel.ISupportInitialize)(ucWebBrowser)).BeginInit();
				this.Controls.Add(ucWebBrowser);
				((System.ComponentModel.ISupportInitialize)(ucWebBrowser)).EndInit();
			}
		}

		/// <summary> 
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
				// Detaches the shared browser only if this instance currently holds it, leaving it
				// in place for other instances.
				if (ucWebBrowser != null && ucWebBrowser.Parent == this)
				{
					this.Controls.Remove(ucWebBrowser);
				}
			}
			base.Dispose( disposing );
		}

		#region 구성 요소 디자이너에서 생성한 코드 
		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DsplayHtml));
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DsplayHtml";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.VisibleChanged += new System.EventHandler(this.DsplayHtml_VisibleChanged);

		}
		#endregion

		public void DisplayHtmlFile(string html_file_path)
		{
			BeforeHtmlFileName = html_file_path;
			if (this.Visible)
			{
				// When the control is hidden, navigation waits until the control becomes visible
				// again.
				ucWebBrowser.DirectNavigate(html_file_path);
			}

		}

		private void DsplayHtml_VisibleChanged(object sender, System.EventArgs e)
		{
			
			if (this.Visible)
			{
				// Setting Parent here takes the shared browser away from whichever instance showed
				// it before.
				ucWebBrowser.Parent = this;
				ucWebBrowser.Dock = DockStyle.Fill;
	
				if (BeforeHtmlFileName != "")
				{
					ucWebBrowser.DirectNavigate(BeforeHtmlFileName);
				}

				ucWebBrowser.Visible = true;

			}
		}
	}

	
	public class StaticWebBrowser : AxWebBrowser
	{
		private System.ComponentModel.Container components = null;

		private enum BrowserNavConstants : int
		{
			navOpenInNewWindow = 0x1,   
			navNoHistory = 0x2,  
			navNoReadFromCache = 0x4,  
			navNoWriteToCache = 0x8,   
			navAllowAutosearch = 0x10,  
			navBrowserBar = 0x20,   
			navHyperlink = 0x40
		}

		public StaticWebBrowser() : base()
		{
			//
			// Windows 폼 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

			this.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.StaticWebBrowser_BeforeNavigate2);
			this.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.StaticWebBrowser_DocumentComplete);
			this.DownloadComplete += new System.EventHandler(this.StaticWebBrowser_DownloadComplete);
		}

		/// <summary> 
		/// 사용중인 모든 리소스를 정리합니다.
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

		#region 구성 요소 디자이너에서 생성한 코드
		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		public void DirectNavigate(string html_file_path)
		{
			if (this.Visible)
			{
				// A request that arrives while a navigation is still running is skipped, not
				// queued.
				if (this.Busy) return;
				try
				{
					// Only navNoHistory is passed, so these pages are not added to the browser's
					// history.
					BrowserNavConstants navFlags = BrowserNavConstants.navNoHistory;
					object url = html_file_path;
					object flags = (object)navFlags;
					object targetFrameName = null;
					object postData = null;
					object headers = null;
					Navigate2(ref url, ref flags, ref targetFrameName, ref postData, ref headers);

					// Pumps the message loop until loading finishes, so the call returns after the
					// page has loaded while the UI keeps responding.
					while(this.Busy)
						System.Windows.Forms.Application.DoEvents();
				}
				catch (Exception)
				{
					MessageManager.ErrorMessage(MMK.PROSTUDIO, MMK.APPLICATION_CANNOT_EXECUTE, html_file_path);
				}

				
			}
		}

		private void StaticWebBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			try
			{
				string strFile = e.uRL.ToString();
				string strExt = System.IO.Path.GetExtension(strFile);

				strExt = strExt.ToUpper();

				// ToUpper makes the extension check case-insensitive; a match cancels browser
				// navigation and opens the file in the main form, and any exception also cancels
				// it.
				if (strExt == ".NPX" || strExt == ".NPJ" )
				{
					// 프레임으로 여는 경우는 프레임쪽에서 제어하도록 한다.
					try
					{
						((OpenNPJFrame)theApp.MainForm).OpenNpj(strFile, true);
					}
					finally 
					{
						e.cancel = true;
					}
					

					e.cancel = true;
				} 


			}
			catch (Exception)
			{
				e.cancel = true;
			}

		}

		private void StaticWebBrowser_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			
		}

		private void StaticWebBrowser_DownloadComplete(object sender, System.EventArgs e)
		{
			
		}


	}

}
