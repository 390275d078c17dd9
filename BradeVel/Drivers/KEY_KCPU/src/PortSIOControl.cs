/*
 * Serial-port settings page built on the shared base page. The constructor narrows the speed list
 * and disables or hides inputs the user may not change. DoDataExchange binds the remaining
 * controls to "[sio]" keys, including the disabled radios, so their single fixed value is still
 * exchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using BradeVel;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.KEY_KCPU
{
	/// <summary>
	/// PortSIOControl の概Źの説明です。
	/// </summary>
	public class PortSIOControl : BradeVel.BaseClasses.EditDriver.PortSIOControl
	{
		/// <summary>
		/// 必ユのデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		// Initial value
		private decimal decTimeoutOldVal = ( decimal ) 3;
		/// <summary>
		/// Like the timeout field above, these start at fixed values and are overwritten with the
		/// control values after each exchange.
		/// </summary>
		private decimal decRetryOldVal = ( decimal ) 2;
		private decimal decTxWaitOldVal = ( decimal ) 0;

		public PortSIOControl()
		{
			//
			// ウィンドウ デザイナ サポートに必ユなメソッドです。
			//
			InitializeComponent();

			// rdRS422_2 is disabled here but is still bound to the siotype value "2" in
			// DoDataExchange.
			ControlEnable( "rdRS422_2" , false );
			ComboBox cbSpeed = ( ComboBox ) ControlGet( "cbSpeed" );
			cbSpeed.Items.Clear();
			// The order of these five rates must match the code list in DoDataExchange, which maps
			// by index: "9600" to "0096", "19200" to "0192", through "115200" to "1152".
			cbSpeed.Items.AddRange( new object[]{ "9600"
													   ,"19200"
													   ,"38400"
													   ,"57600"
													   ,"115200" } );
			// With these panels disabled, the length, parity, stop and flow radios keep the single
			// value DoDataExchange binds each of them to.
			ControlEnable( "panel2" , false );	// Length
			ControlEnable( "lbLength" , false );	// Length
			ControlEnable( "panel3" , false );	// Parity
			ControlEnable( "lbParity" , false );	// Parity
			ControlEnable( "panel4" , false );	// Stop Bits
			ControlEnable( "lbStop" , false );	// Stop Bits
			ControlEnable( "panel5" , false );	// Flow Control
			ControlEnable( "lbFlow" , false );	// Flow Control
			// The station inputs are hidden rather than disabled, and this page binds no station
			// key.
			ControlShow( "lbStation" , false );
			ControlShow( "udStation" , false );
			// Button Default
			Button bnDefault = ( Button ) ControlGet( "bnDefault" );
			// Uses the same bottom-right placement as the machine page, applied to the base page's
			// default button.
			Point pnt = new Point( this.Size.Width - bnDefault.Size.Width , this.Size.Height - bnDefault.Size.Height );
			bnDefault.Location = pnt;
		}

		/// <summary>
		/// 使コ中のリソースをクリーンアップ咜る。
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

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必ユなメソッドです。コ¨ン咜るかをエディ
		/// タで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortSIOControl));
			// 
			// PortSIOControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PortSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}
		#endregion

		/// <summary>
		/// The three siotype radios share one key, with the values "1", "2" and "4"; the checked
		/// radio decides the stored value.
		/// </summary>
		public override UInt32 DoDataExchange( Boolean bSave )
		{
			// RS-Type
			DDX_Radio( bSave , "rdRS232c" , String.Format( "[sio],{0}" , "siotype" ) , "1" );
			DDX_Radio( bSave , "rdRS422_2" , String.Format( "[sio],{0}" , "siotype" ) , "2" );
			DDX_Radio( bSave , "rdRS422_4" , String.Format( "[sio],{0}" , "siotype" ) , "4" );
			// Speed
			DDX_Combo( bSave , "cbSpeed" , String.Format( "[sio],{0}" , "speed" ) , new String[]{ "0096" , "0192" , "0384" , "0576" , "1152" } );
			// Length
			DDX_Radio( bSave , "rdLength8" , String.Format( "[sio],{0}" , "length" ) , "2" );
			// Parity
			DDX_Radio( bSave , "rdParityEven" , String.Format( "[sio],{0}" , "parity" ) , "2" );
			// Stop
			DDX_Radio( bSave , "rdStop1" , String.Format( "[sio],{0}" , "stop" ) , "1" );
			// Flow
			DDX_Radio( bSave , "rdFlowNone" , String.Format( "[sio],{0}" , "flow" ) , "1" );

			// Setting
			NumericUpDown udTimeout = ( NumericUpDown ) ControlGet( "udTimeout" );
			// Each numeric box goes through a text exchange, and then its old-value field takes
			// the box's current value, on both load and save.
			DDX_Text( bSave , udTimeout , String.Format( "[sio],{0}" , "timeout" ) );
			decTimeoutOldVal = udTimeout.Value;
			NumericUpDown udRetry   = ( NumericUpDown ) ControlGet( "udRetry" );
			DDX_Text( bSave , udRetry , String.Format( "[sio],{0}" , "retry" ) );
			decRetryOldVal = udRetry.Value;
			NumericUpDown udTxWait  = ( NumericUpDown ) ControlGet( "udTxWait" );
			DDX_Text( bSave , udTxWait , String.Format( "[sio],{0}" , "txwait" ) );
			decTxWaitOldVal = udTxWait.Value;
			return 0;
		}
	}
}
