/*
 * A serial-port settings panel for this driver, built on the base SIO control. The constructor
 * swaps in its own speed list, hides the station controls and puts a protocol label and combo in
 * their place. It then changes the panel height and pins the default button to the bottom-right
 * corner. DoDataExchange moves each radio button, combo and up-down to or from a "[sio],name" key
 * through the base DDX helpers, in the direction chosen by bSave. Three fields keep the last
 * accepted up-down values so that rejected text can be put back before each exchange.
 */
using System;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using System.Drawing;


namespace BradeVel.Drivers.TALSARIX_HSIO
{
	/// <summary>
	/// SIO用のコントローラーダイアログクラス
	/// </summary>
	public class PortSIOControl : BradeVel.BaseClasses.EditDriver.PortSIOControl
	{
		#region 古い値
		/// <summary>
		/// Fallback values for timeout, retry and transmit wait, starting at 3, 2 and 0. They are
		/// overwritten after every exchange with whatever the up-down then holds.
		/// </summary>
		decimal	decTimeoutOldVal = 3;
		decimal	decRetryOldVal = 2;
		decimal	decTxWaitOldVal = 0;
		#endregion

		private System.Windows.Forms.Label lbProtocol;
		private System.Windows.Forms.ComboBox cbProtocol;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing">disposingモード</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで修正しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortSIOControl));
			this.lbProtocol = new System.Windows.Forms.Label();
			this.cbProtocol = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lbProtocol
			// 
			this.lbProtocol.AccessibleDescription = resources.GetString("lbProtocol.AccessibleDescription");
			this.lbProtocol.AccessibleName = resources.GetString("lbProtocol.AccessibleName");
			this.lbProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbProtocol.Anchor")));
			this.lbProtocol.AutoSize = ((bool)(resources.GetObject("lbProtocol.AutoSize")));
			this.lbProtocol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbProtocol.Dock")));
			this.lbProtocol.Enabled = ((bool)(resources.GetObject("lbProtocol.Enabled")));
			this.lbProtocol.Font = ((System.Drawing.Font)(resources.GetObject("lbProtocol.Font")));
			this.lbProtocol.Image = ((System.Drawing.Image)(resources.GetObject("lbProtocol.Image")));
			this.lbProtocol.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbProtocol.ImageAlign")));
			this.lbProtocol.ImageIndex = ((int)(resources.GetObject("lbProtocol.ImageIndex")));
			this.lbProtocol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbProtocol.ImeMode")));
			this.lbProtocol.Location = ((System.Drawing.Point)(resources.GetObject("lbProtocol.Location")));
			this.lbProtocol.Name = "lbProtocol";
			this.lbProtocol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbProtocol.RightToLeft")));
			this.lbProtocol.Size = ((System.Drawing.Size)(resources.GetObject("lbProtocol.Size")));
			this.lbProtocol.TabIndex = ((int)(resources.GetObject("lbProtocol.TabIndex")));
			this.lbProtocol.Text = resources.GetString("lbProtocol.Text");
			this.lbProtocol.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbProtocol.TextAlign")));
			this.lbProtocol.Visible = ((bool)(resources.GetObject("lbProtocol.Visible")));
			// 
			// cbProtocol
			// 
			this.cbProtocol.AccessibleDescription = resources.GetString("cbProtocol.AccessibleDescription");
			this.cbProtocol.AccessibleName = resources.GetString("cbProtocol.AccessibleName");
			this.cbProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbProtocol.Anchor")));
			this.cbProtocol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbProtocol.BackgroundImage")));
			this.cbProtocol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbProtocol.Dock")));
			this.cbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProtocol.Enabled = ((bool)(resources.GetObject("cbProtocol.Enabled")));
			this.cbProtocol.Font = ((System.Drawing.Font)(resources.GetObject("cbProtocol.Font")));
			this.cbProtocol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbProtocol.ImeMode")));
			this.cbProtocol.IntegralHeight = ((bool)(resources.GetObject("cbProtocol.IntegralHeight")));
			this.cbProtocol.ItemHeight = ((int)(resources.GetObject("cbProtocol.ItemHeight")));
			this.cbProtocol.Location = ((System.Drawing.Point)(resources.GetObject("cbProtocol.Location")));
			this.cbProtocol.MaxDropDownItems = ((int)(resources.GetObject("cbProtocol.MaxDropDownItems")));
			this.cbProtocol.MaxLength = ((int)(resources.GetObject("cbProtocol.MaxLength")));
			this.cbProtocol.Name = "cbProtocol";
			this.cbProtocol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbProtocol.RightToLeft")));
			this.cbProtocol.Size = ((System.Drawing.Size)(resources.GetObject("cbProtocol.Size")));
			this.cbProtocol.TabIndex = ((int)(resources.GetObject("cbProtocol.TabIndex")));
			this.cbProtocol.Text = resources.GetString("cbProtocol.Text");
			this.cbProtocol.Visible = ((bool)(resources.GetObject("cbProtocol.Visible")));
			// 
			// PortSIOControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.cbProtocol);
			this.Controls.Add(this.lbProtocol);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PortSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.lbProtocol, 0);
			this.Controls.SetChildIndex(this.cbProtocol, 0);
			this.ResumeLayout(false);
		}
		#endregion

		public PortSIOControl() : base()
		{
			// このポインタは初期化処理の呼び出しに必要です。
			InitializeComponent();

			// コンボボックスの内容を設定する
			ComboBox comboBoxControl	= (ComboBox)ControlGet( "cbSpeed");
			// The seven rates added here line up one-for-one with the seven codes passed for
			// cbSpeed in DoDataExchange, for example 9600 with "0096", so the two lists must be
			// edited together.
			comboBoxControl.Items.Clear();
			comboBoxControl.Items.AddRange( new object[] {
					 "2400",
					 "4800",
					 "9600",
					 "19200",
					 "38400",
					 "57600",
					 "115200"});
			// The station controls are hidden, and the protocol pair below takes over their
			// positions.
			ControlShow( "lbStation", false);
			ControlShow( "udStation", false);

			// 自身のポジション変更
			{
				Control cStation			= ControlGet("lbStation");
				Control cStationUD			= ControlGet("udStation");
				Control cProtocol			= ControlGet("lbProtocol");
				Control cComboPro			= ControlGet("cbProtocol");
				Point pStationpos			= cStation.Location;
				cProtocol.Location			= pStationpos;
				pStationpos					= cStationUD.Location;
				cComboPro.Location			= pStationpos;
				
				Point pBase					= cProtocol.Location;
				// Before this line, pBase.Y is the label's Y and pStationpos.Y is the up-down's Y.
				// For example, 100 and 96 give an offset of 4, and the panel height then drops by
				// 4.
				pBase.Y						-= pStationpos.Y;

				Size size					= new Size( base.Size.Width, base.Size.Height - pBase.Y);
				base.Size					= size;
			}

			// プロトコル名を差し込む
			{
				// The two protocol names are added in order, so list position 0 and 1 pair with
				// the codes "0" and "1" used for cbProtocol in DoDataExchange.
				System.Resources.ResourceManager	resources = new System.Resources.ResourceManager( "BradeVel.Drivers.TALSARIX_HSIO.String", System.Reflection.Assembly.GetExecutingAssembly());
				string	strTitle;
				
				strTitle	= resources.GetString("Protocol1");
				cbProtocol.Items.Add( strTitle);
				strTitle	= resources.GetString("Protocol2");
				cbProtocol.Items.Add( strTitle);
			}

			// ボトムの下に固定
			{
				Button	bnView		= (Button)ControlGet("bnDefault");
				// This depends on the size set above, so it must stay after the resize step.
				Point	pos			= new Point( base.Size.Width - bnView.Size.Width, base.Size.Height - bnView.Size.Height);
				bnView.Location		= pos;
			}
			
			// タイトルテーブルを改変する
			m_TitleTbl[ string.Format("[sio],{0}", "Protocol")] = lbProtocol.Text;
		}

		/// <summary>
		/// When bSave is true, control values are written to keys; when false, they are read back.
		/// The result is always 0.
		/// </summary>
		public override uint DoDataExchange( bool bSave)
		{
			// ラジオボタンの入力
			DDX_Radio( bSave, "rdRS232c",		string.Format("[sio],{0}", "siotype"), "1");	// SIOタイプ
			DDX_Radio( bSave, "rdRS422_2",		string.Format("[sio],{0}", "siotype"), "2");	// SIOタイプ
			DDX_Radio( bSave, "rdRS422_4",		string.Format("[sio],{0}", "siotype"), "4");	// SIOタイプ
			DDX_Combo( bSave, "cbSpeed",		string.Format("[sio],{0}", "speed"), 
				new string[ 7]{ "0024", "0048", "0096", "0192", "0384", "0576", "1152"});	// スピード
			DDX_Radio( bSave, "rdLength7",		string.Format("[sio],{0}", "length"), "1");	// データ長
			DDX_Radio( bSave, "rdLength8",		string.Format("[sio],{0}", "length"), "2");	// データ長
			DDX_Radio( bSave, "rdParityNone",	string.Format("[sio],{0}", "parity"), "1");	// パリティ
			DDX_Radio( bSave, "rdParityEven",	string.Format("[sio],{0}", "parity"), "2");	// パリティ
			DDX_Radio( bSave, "rdParityOdd",	string.Format("[sio],{0}", "parity"), "4");	// パリティ
			DDX_Radio( bSave, "rdStop1",		string.Format("[sio],{0}", "stop"), "1");	// ストップビット
			DDX_Radio( bSave, "rdStop2",		string.Format("[sio],{0}", "stop"), "2");	// ストップビット
			DDX_Radio( bSave, "rdFlowNone",		string.Format("[sio],{0}", "flow"), "1");	// フロー制御
			DDX_Radio( bSave, "rdFlowXONXOFF",	string.Format("[sio],{0}", "flow"), "2");	// フロー制御
			DDX_Radio( bSave, "rdFlowEr",		string.Format("[sio],{0}", "flow"), "4");	// フロー制御
			
			// テキストボックスの入力
			{
				NumericUpDown	udView	= (NumericUpDown)ControlGet( "udTimeout");
				// A Text of four or more characters, or shorter text that does not parse as uint,
				// such as empty or negative text, is reset to the last accepted value.
				uint	value;
				// The length check allows at most three digits, so nothing above 999 reaches the
				// range test. That test runs only on save, so an out-of-range value read on load
				// stays as it is.
				if( udView.Text.Length < 4 && uint.TryParse( udView.Text, out value))
				{
					if( bSave)
					{
						// On save, a timeout outside 1 to 127 is replaced by the last accepted
						// value.
						if( ( value < 1) || ( 127 < value))
						{
							udView.Text	= decTimeoutOldVal.ToString();
							udView.Value	= decTimeoutOldVal;
						};
					};
				}
				else
				{
					udView.Text	= decTimeoutOldVal.ToString();
					udView.Value	= decTimeoutOldVal;
				};
				
				DDX_Text( bSave, udView, string.Format("[sio],{0}", "timeout"));
				// This runs after both loads and saves, so a loaded value also becomes the next
				// fallback.
				decTimeoutOldVal = udView.Value;
			}
			{
				NumericUpDown	udView	= (NumericUpDown)ControlGet( "udRetry");
				uint	value;
				if( udView.Text.Length < 4 && uint.TryParse( udView.Text, out value))
				{
					if( bSave)
					{
						// On save, a retry count above 255 puts back the previous value.
						if( ( value < 0) || ( 255 < value))
						{
							udView.Text	= decRetryOldVal.ToString();
							udView.Value	= decRetryOldVal;
						};
					};
				}
				else
				{
					udView.Text	= decRetryOldVal.ToString();
					udView.Value	= decRetryOldVal;
				};
				
				DDX_Text( bSave, udView, string.Format("[sio],{0}", "retry"));
				decRetryOldVal = udView.Value;
			}
			{
				NumericUpDown	udView	= (NumericUpDown)ControlGet( "udTxWait");
				uint	value;
				if( udView.Text.Length < 4 && uint.TryParse( udView.Text, out value))
				{
					if( bSave)
					{
						// Transmit wait follows the same rules as retry, with the same upper bound
						// of 255.
						if( ( value < 0) || ( 255 < value))
						{
							udView.Text	= decTxWaitOldVal.ToString();
							udView.Value	= decTxWaitOldVal;
						};
					};
				}
				else
				{
					udView.Text	= decTxWaitOldVal.ToString();
					udView.Value	= decTxWaitOldVal;
				};
				
				DDX_Text( bSave, udView, string.Format("[sio],{0}", "txwait"));
				decTxWaitOldVal = udView.Value;
			}

			// コンボボックスの入力
			DDX_Combo( bSave, "cbProtocol",	string.Format("[sio],{0}", "Protocol"),
				new string[] {"0", "1"});
			
			return 0;
		}

	}
}
