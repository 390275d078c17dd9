/*
 * A borderless form that, while loaded, installs a Windows mouse hook on the current thread. When
 * a non-client mouse button press lands outside the bounds of whichever form is active, it closes
 * that form. Each loaded panel pushes itself onto a shared static stack, and the one static hook
 * callback forwards to the panel on top, so nested panels are served last-loaded first. Closing a
 * panel unhooks its own handle and pops the top entry, so the stack stays paired with open panels
 * when they close in reverse order of loading.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using EasyCalcDialog.Define;
using EasyCalcDialog.BraleRix;

namespace EasyCalcDialog.Form
{
    /// <summary>
    /// 範囲外クリックの認識フォーム共通化後のクラス
    /// </summary>
    public class OutRangeClickPanel : System.Windows.Forms.Form
    {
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



        /// <summary>
        /// The delegate is kept in a field so the garbage collector does not reclaim it while
        /// native code holds its pointer; the hook is thread-local because the module handle is
        /// zero and the current thread id is passed.
        /// </summary>
        private void OutRangeClickPanel_Load(object sender, System.EventArgs e)
        {
            // フォームが表示される直前に行われる処理
            
            // 範囲外クリックの認識処理
            MouseHookProcedure = new HookProc( DelegateMouseHookProc );
            // マウスフックの設置
            hHook = SetWindowsHookEx( WH_MOUSE, MouseHookProcedure, (IntPtr)0, AppDomain.GetCurrentThreadId() );

            // A zero handle means installation failed; the stack is emptied and this panel is not
            // pushed.
            if ( hHook == 0 ) 
            {
                // エラーが発生した場合
                MessageBox.Show("SetWindowsHookEx Failed");

                BraleRix.Lw lw = new BraleRix.Lw("OutRangeClickPanel");

                // 万が一このフォームのインスタンスが残っていたらクリアする
                stOutRangeClickPanel.Clear();
                return;
            }
            else
            {
                // Loadが成功したらフックスタックにスタック
                stOutRangeClickPanel.Push( this );
            }
        }
        
        /// <summary>
        /// Removes the hook installed in Load, using the handle stored on this instance.
        /// </summary>
        private void OutRangeClickPanel_Closed(object sender, System.EventArgs e)
        {
            bool bUnhooked;

            // フォームが破棄される直前に行われる処理
            bUnhooked = UnhookWindowsHookEx( hHook );
            
            if ( bUnhooked == false ) 
            {
                // マウスフックの解除に失敗した場合
                MessageBox.Show( "UnhookWindowsHookEx Failed" );

                BraleRix.Lw lw = new BraleRix.Lw("OutRangeClickPanel");

                // 万が一このフォームのインスタンスが残っていたらクリアする
                stOutRangeClickPanel.Clear();
                return;
            }
            else
            {
                // Cleared so the released handle cannot be passed to CallNextHookEx again.
                hHook = 0;

                // マウスフックを解除できたらフックスタックからPOP
                stOutRangeClickPanel.Pop();
            }
        }

        /// <summary>
        /// Sequential layout lets Marshal.PtrToStructure fill the fields in native order: point
        /// first, then window handle, hit-test code and extra info.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class POINT 
        {   public int x;
            public int y;
        }
        [StructLayout(LayoutKind.Sequential)]
        public class MouseHookStruct 
        {   public POINT pt;

            public int    hwnd;

            public int    wHitTestCode;
            public int    dwExtraInfo;
        }

        public delegate int HookProc( int nCode, IntPtr wParam, IntPtr lParam );
        /// <summary>
        /// Static entry point registered with the hook; with an empty stack it shows a message and
        /// returns 0 without calling CallNextHookEx.
        /// </summary>
        public static int DelegateMouseHookProc( int nCode, IntPtr wParam, IntPtr lParam ) {
            // スタックが空の場合は処理しない
            OutRangeClickPanel outRangeClickPanel;
            outRangeClickPanel = stOutRangeClickPanel.Count > 0 ? (OutRangeClickPanel)stOutRangeClickPanel.Peek() : null;
            if ( outRangeClickPanel != null )
            {
                return outRangeClickPanel.MouseHookProc( nCode, wParam, lParam );
            }
            else
            {
                // NULL（スタックが空だった場合）
                MessageBox.Show( "OutRangeClickPanel MouseHook is Empty. " );
                return 0;
            }
        }

        /// <summary>
        /// Per the Windows hook rules, a negative nCode must go straight to CallNextHookEx without
        /// further handling.
        /// </summary>
        public int MouseHookProc( int nCode, IntPtr wParam, IntPtr lParam ) 
        {
            int	iWmMsg;
            MouseHookStruct mouseUp;
            mouseUp = (MouseHookStruct)Marshal.PtrToStructure( lParam, typeof(MouseHookStruct) );

            if ( nCode < 0 )
            {
                return CallNextHookEx( hHook, nCode, wParam, lParam );
            }
    
            // For mouse hooks, wParam carries the mouse message id.
            iWmMsg = (int)wParam;
            switch( iWmMsg ) 
            {
                case WM_NCLBUTTONDOWN:
                case WM_NCRBUTTONDOWN:
                case WM_NCMBUTTONDOWN:
                    // 非クライアント（多分フォームのタイトル・ボタン部分）がクリックされた事を捕獲
                    // アクティブフォーム取得
                    System.Windows.Forms.Form activeForm = System.Windows.Forms.Form.ActiveForm;

                    // 1）アクティブフォーム取得失敗時は何もしない……後の処理は行われない
                    // 2）取得出来ていたら、範囲外クリックチェック
                    try
                    {
                        if ( activeForm != null )
                        {
                            // Compares the click point with the active form's bounds. For example,
                            // with Left 100 and Right 300, a click at x=50 closes the form, while
                            // x=300 still counts as inside because the comparisons are strict.
                            if ( mouseUp.pt.x <activeForm.Left || mouseUp.pt.x > activeForm.Right ||
                                 mouseUp.pt.y <activeForm.Top  || mouseUp.pt.y > activeForm.Bottom )
                            {
                                // 範囲外クリック
                                // アクティブフォームを閉じる
                                activeForm.Close();
                            }
                        }
                    }
                    catch (Exception)
                    {}

                    // After the check the message is always passed on, so other hooks in the chain
                    // still see it.
                    break;
            }

            return CallNextHookEx( hHook, nCode, wParam, lParam );
        }

        /// <summary>
        /// Only these three non-client button-down messages trigger the outside check; client-area
        /// clicks are ignored.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int WM_NCRBUTTONDOWN = 0xA4;
        private const int WM_NCMBUTTONDOWN = 0xA7;

        public const int WH_MOUSE = 7;

        /// <summary>
        /// Holds the delegate passed to SetWindowsHookEx for as long as this panel lives.
        /// </summary>
        private HookProc MouseHookProcedure;

        [DllImport( "user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall )]
        public static extern int  SetWindowsHookEx( int idHook, HookProc lpfn, 
                                                    IntPtr hInstance, int threadId );
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern bool UnhookWindowsHookEx( int idHook);
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)] 
        public static extern int CallNextHookEx( int idHook, int nCode, IntPtr wParam, IntPtr lParam );

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Zero means no hook is installed; it is set in Load and cleared after a successful
        /// unhook.
        /// </summary>
        public int hHook=0;        // マウスフックのハンドル

        // マウス・フックのスタック
        // 重複フォームが存在する場合は、最前面のフォームを順にPOPしていく。
        // 例：前面に開けているフォームを順に積んでいく。
        // [rStack.]Pushで現れ、[B閉じる]ボタンで逆順に消えていく
        // 最前面は Peekで拾える。
        public static Stack stOutRangeClickPanel = new Stack();
    }
}
