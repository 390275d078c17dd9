/*
 * Hosts a device-entry control in a top-most dialog and returns the chosen device string in
 * DeviceAddress. SetParameter must run before ShowDialog(IntPtr). It resolves node and machine
 * info, then builds one of two controls, sizes the form around it and places it in ucPanel.
 * Multi-drop node types with a real machine name get a driver-supplied control from
 * DriverCalcManagedCaller; every other case gets a CalcForGPonProServer control.
 * ShowDialog(IntPtr) places the form beside the parent window's top-right corner, keeps it on that
 * screen and shows it modally. If the dialog closes with OK without the control's Closed event, it
 * then reads the address from whichever control was built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using BradeVel.BaseClasses.EditDriver;
using EasyCalcDialog.Define;
using EasyCalcDialog.UnManaged;
using EasyCalcDialog.BraleRix;
using EasyCalcDialog.Managed;
using EasyCalcDialog.Data;

namespace EasyCalcDialog
{
  /// <summary>
	/// Summary description for EasyCalcDialog.
	/// </summary>
	public class EasyMultiCalcDialog:Form.SelectorDialogWithCaptionBar 
	{
		/// <summary>
		/// Sequential layout of four ints, in the order GetWindowRect fills them.
		/// </summary>
		[StructLayout(LayoutKind.Sequential,Pack=4)]
			private struct RECT{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

        //Purpose:マルチドロップ対応を追加するために作る。

		private Control.CalcForGPonProServer ucCalcForGP;	//デバイス設定コントロール（シンプル機種用）
		/// <summary>
		/// Set only by the multi-drop branch of SetParameter. ShowDialog(IntPtr) takes null here to
		/// mean that ucCalcForGP was built instead.
		/// </summary>
		private IDriverControl ucCalcAGPDriver;			//デバイス設定コントロール（GP-4100用）
		/// <summary>
		/// Holds whichever device control SetParameter creates. Only the multi-drop branch resizes
		/// it to that control.
		/// </summary>
		private Panel ucPanel;				//どちらかファイルのパネル
		public string NodeName=null;		//入力するノード入力（入力時）
		public string MachineName=null;		//入力するマシン名（入力時）
		/// <summary>
		/// Starts as the initial device string from SetParameter and keeps that value if the dialog
		/// is not closed with OK.
		/// </summary>
		public string DeviceAddress=null;	//入力したデバイス名（出力時）

		[DllImport("User32.Dll")]
		private static extern int GetWindowRect(IntPtr hWnd, out RECT rect);

        private EasyCalcDialog.BraleRix.Lw lw = new EasyCalcDialog.BraleRix.Lw("EasyMultiCalcDialog");
		//プロパティ/////////////////////////////////////////////////////////////////////////////////
        //ノードマシン情報
		private NodeMachineInfo m_node_machine_info = null;
        //デバイスマネージャ情報
		private DriverCalcManagedCaller m_DriverCalcManager = null;

		/// <summary>
		/// Set by either control's Closed handler after it has already stored DeviceAddress, so
		/// ShowDialog(IntPtr) does not read the address a second time.
		/// </summary>
		private bool CloseEventCatch=false;		//Closeイベント(Err or Cancel)を受けているか


		//変数///////////////////////////////////////////////////////////////////////////////////////
		private int m_driver_no = 0;	//ドライバー番号

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// -1 means not given. Any non-negative value is used by ShowDialog(IntPtr) as the form's
		/// left screen coordinate, unless the form would then cross the right edge of that screen.
		/// </summary>
		public int start_pos_X=-1;	//表示座標_X
		/// <summary>
		/// -1 means not given. A non-negative value becomes the form's top screen coordinate when
		/// the form fits above the bottom of that screen.
		/// </summary>
		public int start_pos_Y=-1;	//表示座標_Y

		/// <summary>
		/// コンストラクタ
		/// EasyMultiCalcDialogのインスタンスを初期化します
		/// </summary>
		public EasyMultiCalcDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Creating the caller loads the edit driver from the Protocol folder at once,
			// whichever control kind SetParameter later builds.
			m_DriverCalcManager = new DriverCalcManagedCaller();

		}

		/// <summary>
		/// クリーンアップ
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Every driver the caller created is released before the designer components, and
				// only on the disposing path.
				m_DriverCalcManager.DriverAllRelease();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォームデザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの 
		/// 内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EasyMultiCalcDialog));
            this.ucPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // ucPanel
            // 
            this.ucPanel.AccessibleDescription = resources.GetString("ucPanel.AccessibleDescription");
            this.ucPanel.AccessibleName = resources.GetString("ucPanel.AccessibleName");
            this.ucPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucPanel.Anchor")));
            this.ucPanel.AutoScroll = ((bool)(resources.GetObject("ucPanel.AutoScroll")));
            this.ucPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucPanel.AutoScrollMargin")));
            this.ucPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucPanel.AutoScrollMinSize")));
            this.ucPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucPanel.BackgroundImage")));
            this.ucPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucPanel.Dock")));
            this.ucPanel.Enabled = ((bool)(resources.GetObject("ucPanel.Enabled")));
            this.ucPanel.Font = ((System.Drawing.Font)(resources.GetObject("ucPanel.Font")));
            this.ucPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucPanel.ImeMode")));
            this.ucPanel.Location = ((System.Drawing.Point)(resources.GetObject("ucPanel.Location")));
            this.ucPanel.Name = "ucPanel";
            this.ucPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucPanel.RightToLeft")));
            this.ucPanel.Size = ((System.Drawing.Size)(resources.GetObject("ucPanel.Size")));
            this.ucPanel.TabIndex = ((int)(resources.GetObject("ucPanel.TabIndex")));
            this.ucPanel.Text = resources.GetString("ucPanel.Text");
            this.ucPanel.Visible = ((bool)(resources.GetObject("ucPanel.Visible")));
            // 
            // EasyMultiCalcDialog
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.ucPanel);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "EasyMultiCalcDialog";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.TopMost = true;
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// ucCalcAGPDriverのClosedイベント
		/// マルチドロップ対応のGP_HMIコントロールの場合に呼ばれます。
		/// </summary>
		/// <param name="sender">呼び出したオブジェクト</param>
		/// <param name="e">イベント</param>
		private void ucCalcAGPDriver_Closed(object sender, EventArgs e)
		{
			//データを登録する
			this.ucCalcAGPDriver.UpdateData(true);
			//デバイスアドレスを取り出す
			DeviceAddress = m_DriverCalcManager.GetDeviceAddress(this.m_driver_no);
			//コントロールを閉じる
			this.DialogResult = DialogResult.OK;
			//フラグを立てる
			CloseEventCatch = true;
		}

		/// <summary>
		/// ucCalcForGPのClosedイベント
		/// GP-2501,3000,4000シリーズをサポートするコントロールの時に呼ばれます。
		/// </summary>
		/// <param name="sender">呼び出したオブジェクト</param>
		/// <param name="e">イベント</param>
		private void ucCalcForGP_Closed(object sender, EventArgs e)
		{
			//Device Address
			DeviceAddress = ucCalcForGP.GetDevice();	//変数 <= 入力デバイス名
			//コントロールを閉じる
			this.DialogResult = DialogResult.OK;
			//フラグを立てる
			CloseEventCatch = true;
		}


		/// <summary>
		/// パラメータをセットする
		/// </summary>
		/// <param name="NodeName">ノード名</param>
		/// <param name="MachineName">マシン名</param>
		/// <param name="wAppKind">モニタの種類</param>
		/// <param name="InitDevString">初期デバイス文字列</param>
		/// <returns>エラーコード</returns>
		public uint SetParameter(string NodeName , string MachineName , ushort wAppKind	//ノード入力
			, string InitDevString)	//デバイス入力
		{
			uint uiErrCode = 0;
			// Set before the lookup, so an early error return or a cancelled dialog still leaves
			// the initial string here.
			DeviceAddress = InitDevString;
			//ノード情報、マシン情報を取得
			m_node_machine_info = NodeMachineInfoFactory.GetNodeMachineInfo(NodeName , MachineName , wAppKind , ref uiErrCode);
			if(uiErrCode != 0)
			{
				// On a lookup error neither control is created, while the code after
				// ShowDialog(IntPtr) expects one of them to exist.
				return uiErrCode;
			}
						
			//マルチドロップ対応機種の場合
			if(NodeTypeExUtl.IsAGP((NodeTypeNumberEx)m_node_machine_info.NodeInfoMation.m_bNodeTypeEx)
				&& m_node_machine_info.MachineName != "" && m_node_machine_info.MachineName != "#INTERNAL")
			{
				//デバイスマネージャでのコントロールを作成する
				ucCalcAGPDriver = m_DriverCalcManager.GetDeviceControl(m_node_machine_info , InitDevString , out  m_driver_no);
				//Closedイベントを受け取る
				this.ucCalcAGPDriver.Closed += new EventHandler(ucCalcAGPDriver_Closed);
				
				// The panel takes the control's exact size, while the form adds fixed margins. For
				// a 300x200 control the form becomes 322 wide and 241 high.
				this.ucPanel.Width = this.ucCalcAGPDriver.Control.Width;
				this.ucPanel.Height = this.ucCalcAGPDriver.Control.Height;

				this.Height = this.ucCalcAGPDriver.Control.Height + 16 + 25;
				this.Width = this.ucCalcAGPDriver.Control.Width + 16 + 6;

				//パネルにコントロールを配置
				this.ucPanel.Controls.Add(this.ucCalcAGPDriver.Control);
			}
			else
			{
				// Reached when the node type is not multi-drop, or the machine name is empty or
				// #INTERNAL.
				ucCalcForGP = new Control.CalcForGPonProServer();
				//ノード・マシン情報を設定する
				ucCalcForGP.NodeMachine = m_node_machine_info;
				//デバイスリストを入力する
				ucCalcForGP.SetDeviceList();
				//デバイスを設定する
				ucCalcForGP.SetDevice(InitDevString);
				//Closedイベントを受け取る
				ucCalcForGP.Closed += new EventHandler(ucCalcForGP_Closed);
                // The control sits at the panel's origin, and the panel itself is not resized on
                // this branch.
                ucCalcForGP.Top = 0;
                ucCalcForGP.Left = 0;

				this.Height = ucCalcForGP.Height   + 16 + 25;
				this.Width = ucCalcForGP.Width + 16 + 6;
				this.ucPanel.Controls.Add(ucCalcForGP);
			}
			// Both branches report success as 0, so only the lookup can return a non-zero code.
			return 0;
		}
		
		/// <summary>
		/// ダイアログの表示
		/// </summary>
		/// <param name="hParent">親ウィンドウのハンドル</param>
		public void ShowDialog(IntPtr hParent)
		{
				RECT rect;
				// GetWindowRect fills rect with the parent's screen bounds. Its top-right corner
				// is the default anchor, so the dialog opens just right of the parent.
				GetWindowRect(hParent,out rect);

				//親画面のバウンドを分かりやすくする
				Point parent_pos_corner = new Point(rect.right , rect.top);
				//親画面のある画面を判定
				Screen parent_screen = Screen.FromPoint(parent_pos_corner);
				
				//表示位置を画面内に収まるようにする（少なくともTopLeftを画面内に入るように）
				int iWidth = this.Width;
				int iHeight = this.Height;
				int iLeft = parent_pos_corner.X;
				int iTop = parent_pos_corner.Y;
		
				// Records that the form was moved below the parent, so a later bottom overflow
				// flips it above the parent instead of sliding it up.
				bool wnd_under=false;
				//座標指定ありの場合(親ウィンドウからの距離で指定)
				if(start_pos_X!=-1 && start_pos_X >= 0)
				{
					Point pos_corner = new Point(start_pos_X , rect.top);
					Screen screen= Screen.FromPoint(pos_corner);
					// The screen is found from the given X and the parent's top. If the form
					// crosses its right edge, it is right-aligned, and it drops below the parent
					// only when that left edge would overlap the parent.
					if(start_pos_X+iWidth > screen.Bounds.Right)
					{
						iLeft = screen.Bounds.Right - iWidth;
						if(rect.right > iLeft)
						{
							iTop += rect.bottom -rect.top;	
							wnd_under=true;
						}
					}
					else
					{
						iLeft = start_pos_X;
					}
				//座標指定なしの場合	
				} 
				else if(iLeft+iWidth > parent_screen.Bounds.Right)
				{
					// Example with a 1920x1080 screen, a parent from (100,50) to (1800,650) and a
					// 300x400 form: left 1800 gives 2100 > 1920, so left becomes 1620 and top
					// becomes 50 + 600 = 650, just under the parent.
					iLeft = parent_screen.Bounds.Right - iWidth;
					iTop += rect.bottom -rect.top;

					wnd_under=true;
				}
		

				//座標指定ありの場合(親ウィンドウからの距離で指定)
				if(start_pos_Y!=-1 && start_pos_Y >= 0)
				{
					// The vertical check uses the screen under the already chosen left edge and
					// the given Y.
					Point pos_corner = new Point(iLeft,start_pos_Y);
					Screen screen= Screen.FromPoint(pos_corner);
					//下からはみ出している
					if(start_pos_Y+iHeight > screen.Bounds.Bottom)
					{
						//親ウィンドウの下に配置している場合
						if(wnd_under)
						{
							//下からはみ出さない
							if((iTop+iHeight)>screen.Bounds.Bottom)	
							{
								// The form is below the parent and runs off the bottom, so it is
								// moved to end at the parent's top edge.
								iTop = rect.top - Height;
							}
							else
							{
								// The form is below the parent and fits, so it is pushed down
								// until its bottom meets the screen bottom.
								if(iTop<screen.Bounds.Bottom-iHeight)
								{
									iTop = screen.Bounds.Bottom-iHeight;
								}
							}
						}
						else
						{
							// The form is not below the parent, so it is bottom-aligned on the
							// screen rather than placed at the requested Y.
							iTop = screen.Bounds.Bottom-iHeight;
						}
					}
					else
					{
						iTop = start_pos_Y;
					}
				}
				else//座標指定なしの場合
				{	
					// In the earlier example, top 650 plus height 400 is 1050, within 1080, so the
					// form stays under the parent. With a height of 500 the top would become 50 -
					// 500 instead.
					if(iTop+iHeight > parent_screen.Bounds.Bottom)
					{
						if(wnd_under)
						{
							iTop = rect.top - iHeight;
						}
						else
						{
							iTop = parent_screen.Bounds.Bottom-iHeight;
						}
					}
				}

				// Location is set just before the modal call, and TopMost keeps the dialog above
				// windows that are not top-most.
				this.Location = new Point(iLeft,iTop);
				this.TopMost = true;
				this.ShowDialog();
				
				//エラー無く完了したら
				if((this.DialogResult == DialogResult.OK) && (!CloseEventCatch))
				{
					//アドレスを代入する
					if(ucCalcAGPDriver != null)
					{
						// Reached when OK came from somewhere other than the controls' Closed
						// events. The driver control commits with UpdateData(true) before the
						// address is read back from the manager, the same order as its Closed
						// handler uses.
						ucCalcAGPDriver.UpdateData(true);
						//デバイスアドレスを取り出す
						DeviceAddress = m_DriverCalcManager.GetDeviceAddress(this.m_driver_no);
					}
					else
					{
						// The built-in control supplies GetFairDeviceString here rather than the
						// GetDevice value used in its Closed handler.
						DeviceAddress = this.ucCalcForGP.GetFairDeviceString();
					}
				}
		}
		
		/// <summary>
		/// このフォームをモーダルとして表示する（イベント発動が止まる）
		/// </summary>
		/// <param name= "control">親となるコントロール</param>
		public override void ShowDialog(System.Windows.Forms.Control control)
		{
			// Only forwards to the base. The IntPtr overload above is a separate method that calls
			// the parameterless ShowDialog.
			base.ShowDialog(control);
		}

		/// <summary>
		/// フォームを開きます
		/// </summary>
		/// <param name="sender">呼び出しオブジェクト</param>
		/// <param name="e">イベント</param>
		private void FormOnLoad(object sender, System.EventArgs e)
		{
		}
	}
}
