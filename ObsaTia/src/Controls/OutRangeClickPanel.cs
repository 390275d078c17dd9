/*
 * Borderless form that, while open, installs a thread-local Windows mouse hook and closes the
 * active form when a non-client mouse button goes down outside that form's bounds. Load installs
 * the hook and pushes the panel onto a shared static stack. The static hook callback forwards each
 * call to the panel on top of that stack. Closed removes the hook and pops the stack, so panels
 * must close in the reverse order they were loaded.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObsaTia.Controls
{
	/// <summary>
	/// OutRangeClickPanel 활성 폼의 범위 밖을 클릭했을 때에 그 폼을 닫는 Panel
	/// </summary>
	public class OutRangeClickPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared by all instances; the top entry is the panel whose hook was installed last, and
		/// the static callback reads it with Peek.
		/// </summary>
		public static Stack stOutRangeClickPanel = new Stack();
		private System.ComponentModel.Container components;

		const int WM_NCLBUTTONDOWN = 0xA1; 
		const int WM_NCRBUTTONDOWN = 0xA4; 
		const int WM_NCMBUTTONDOWN = 0xA7;
		public const int WH_MOUSE = 7;

		/// <summary>
		/// Handle returned by SetWindowsHookEx; 0 means the hook was not installed.
		/// </summary>
		public int hHook ;

		[StructLayout(LayoutKind.Sequential)]
		public class POINT
		{
			public int x = 0;
			public int y = 0;
		}
		[StructLayout(LayoutKind.Sequential)]
		public class MouseHookStruct
		{
			public POINT pt = null;
			public int hwnd = 0;
			public int wHitTestCode = 0;
			public int dwExtraInfo =0 ;
		}

		/// <summary>
		/// Keeps the delegate referenced for as long as the hook is installed, because native code
		/// holds a pointer to it that the garbage collector cannot see.
		/// </summary>
		private HookProc MouseHookProcedure;

		[DllImport("user32.dll",CharSet=CharSet.Auto, CallingConvention=CallingConvention.StdCall)]
		public static extern int SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);

		[DllImport("user32.dll", CharSet=CharSet.Auto,CallingConvention=CallingConvention.StdCall)]
		public static extern bool UnhookWindowsHookEx(int idHook);

		[DllImport("user32.dll",CharSet=CharSet.Auto, CallingConvention=CallingConvention.StdCall)]
		public static extern int CallNextHookEx(int idHook, int nCode, IntPtr wParam, IntPtr lParam);

		public delegate int HookProc(int nCode, IntPtr wParam, IntPtr lParam);

		public OutRangeClickPanel()
		{
			InitializeComponent();
		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(72, 64);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimumSize = new System.Drawing.Size(1, 1);
			this.Name = "OutRangeClickPanel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "OutRangeClickPanel";
			this.Load += new System.EventHandler(this.OutRangeClickPanel_Load);
			this.Closed += new System.EventHandler(this.OutRangeClickPanel_Closed);
		}
		#endregion

		#region 기능 메서드

		/// <summary>
		/// Must be static to serve as the single hook entry point; it hands the call to the panel
		/// on top of the stack.
		/// </summary>
		public static int DelegateMouseHookProc(int nCode, IntPtr wParam, IntPtr lParam) 
		{
			OutRangeClickPanel orc = (OutRangeClickPanel)OutRangeClickPanel.stOutRangeClickPanel.Peek();
			if (orc != null) 
			return orc.MouseHookProc(nCode, wParam, lParam);
			else
			{
			    MessageBox.Show("OutRangeClickPanel MouseHook is Empty. ");
				return 0;
			}
		}

		public int MouseHookProc(int nCode, IntPtr wParam, IntPtr lParam) 
		{ 
			MouseHookStruct MyMouseHookStruct = (MouseHookStruct) Marshal.PtrToStructure(lParam, typeof(MouseHookStruct)); 

			// Windows hook rules require a negative code to be passed straight on without
			// processing.
			if (nCode < 0) 
			{ 
				return CallNextHookEx(this.hHook, nCode, wParam, lParam); 
			} 
			else 
			{ 
				// For a WH_MOUSE hook wParam carries the mouse message id; only non-client button
				// presses (left, right, middle) are acted on.
				switch((int)wParam) 
				{ 
					case WM_NCLBUTTONDOWN:
					case WM_NCRBUTTONDOWN:
                    case WM_NCMBUTTONDOWN:
					{
						// Exceptions from Close are swallowed so the callback still reaches
						// CallNextHookEx.
						try 
						{
							Form activeForm =Form.ActiveForm;

							if (activeForm != null)
							{
								// The hook point is in screen coordinates, compared with the
								// form's screen bounds; the edges count as inside. With Left 100
								// and Right 172, x = 172 keeps the form open and x = 173 closes
								// it.
								if (MyMouseHookStruct.pt.x < activeForm.Left || MyMouseHookStruct.pt.x > activeForm.Right || MyMouseHookStruct.pt.y < activeForm.Top || MyMouseHookStruct.pt.y > activeForm.Bottom)
								{
									activeForm.Close();
								}
							}
						} 
						catch(Exception) {;}
						break;
					}	
				} 
			} 
			// Every message is passed on to the next hook, so other hooks still see it.
			return CallNextHookEx(this.hHook, nCode, wParam, lParam); 
		} 
		#endregion

		private void OutRangeClickPanel_Load(object sender, System.EventArgs e)
		{
			MouseHookProcedure = new HookProc(OutRangeClickPanel.DelegateMouseHookProc); 
			// Passing the current thread id with no module handle limits the hook to this thread's
			// messages.
			hHook = SetWindowsHookEx(WH_MOUSE, MouseHookProcedure, (IntPtr)0, AppDomain.GetCurrentThreadId());
			if (hHook == 0) 
			{ 
				MessageBox.Show("SetWindowsHookEx Failed");
				new APSTLw.Lw("OutRangeClickPanel");
				// On failure the whole stack is emptied, not only this panel, and this panel is
				// never pushed.
				OutRangeClickPanel.stOutRangeClickPanel.Clear();
				return ; 
			} 
			// Pushed only after the hook succeeds, so the callback can find this instance.
			OutRangeClickPanel.stOutRangeClickPanel.Push(this);
		}

		private void OutRangeClickPanel_Closed(object sender, System.EventArgs e)
		{
			bool ret = UnhookWindowsHookEx(hHook);
			if (! ret) 
			{ 
				MessageBox.Show("UnhookWindowsHookEx Failed");
				new APSTLw.Lw("OutRangeClickPanel");
				OutRangeClickPanel.stOutRangeClickPanel.Clear();
				return ;
			} 
			this.hHook = 0;
			// Pop removes whatever is on top, which is this panel only if panels close in reverse
			// order of loading.
			OutRangeClickPanel.stOutRangeClickPanel.Pop();
		}
	}
}
