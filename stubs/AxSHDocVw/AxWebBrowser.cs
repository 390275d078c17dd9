// Stand-in for AxSHDocVw.AxWebBrowser, the Windows Forms wrapper of the Internet Explorer ActiveX
// web browser (COM, not available under Mono). It keeps the address it is sent to and raises the
// navigation events: BeforeNavigate2 (which may cancel), then DownloadComplete and DocumentComplete.
// It shows no page; it paints the address it holds.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxSHDocVw
{
	public class DWebBrowserEvents2_BeforeNavigate2Event
	{
		public object pDisp;
		public object uRL;
		public object flags;
		public object targetFrameName;
		public object postData;
		public object headers;
		public bool cancel;

		public DWebBrowserEvents2_BeforeNavigate2Event(object pDisp, object uRL, object flags, object targetFrameName, object postData, object headers, bool cancel)
		{
			this.pDisp = pDisp;
			this.uRL = uRL;
			this.flags = flags;
			this.targetFrameName = targetFrameName;
			this.postData = postData;
			this.headers = headers;
			this.cancel = cancel;
		}
	}

	public class DWebBrowserEvents2_DocumentCompleteEvent
	{
		public object pDisp;
		public object uRL;

		public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL)
		{
			this.pDisp = pDisp;
			this.uRL = uRL;
		}
	}

	public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

	public class AxWebBrowser : Control, ISupportInitialize
	{
		private string locationURL = "";
		private bool busy = false;

		public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
		public event EventHandler DownloadComplete;

		public AxWebBrowser()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		/// <summary>The address of the page shown.</summary>
		public string LocationURL
		{
			get { return locationURL; }
		}

		/// <summary>The saved state of the ActiveX control (set from a form's resources); kept as given.</summary>
		public AxHost.State OcxState { get; set; }

		/// <summary>Right-to-left layout, a bool as on the ActiveX wrapper.</summary>
		public new bool RightToLeft
		{
			get { return base.RightToLeft == System.Windows.Forms.RightToLeft.Yes; }
			set { base.RightToLeft = value ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No; }
		}

		/// <summary>True while a navigation is under way.</summary>
		public bool Busy
		{
			get { return busy; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			busy = true;
			try
			{
				DWebBrowserEvents2_BeforeNavigate2Event before =
					new DWebBrowserEvents2_BeforeNavigate2Event(this, URL, Flags, TargetFrameName, PostData, Headers, false);
				if (BeforeNavigate2 != null)
					BeforeNavigate2(this, before);
				if (before.cancel)
					return;

				locationURL = URL == null ? "" : URL.ToString();
				Invalidate();
				if (DownloadComplete != null)
					DownloadComplete(this, EventArgs.Empty);
				if (DocumentComplete != null)
					DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(this, URL));
			}
			finally
			{
				busy = false;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			TextRenderer.DrawText(e.Graphics, locationURL, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
		}
	}
}
