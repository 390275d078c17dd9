/*
 * Serial-port settings control that narrows the base dialog to what this driver supports. The
 * constructor replaces the speed list with three rates, disables the data length, parity, stop bit
 * and flow controls, and hides the station number. It also moves the default button to the
 * bottom-right corner. DoDataExchange binds each control to a "[sio],..." key, writing fixed
 * values for the disabled settings.
 */
namespace BradeVel.Drivers.KEYKZCPU
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    using System.Resources;
    using BradeVel.BaseClasses.EditDriver;
	using BradeVel.BaseClasses.EditDriver.Interface;
    // AnyDriverDm

    /// <summary>
    /// RS232CのI/Fを設定するダイアログを表すクラスです。
    /// <see cref="BradeVel.BaseClasses.EditDriver.PortSIOControl"/> を継承しています。
    /// </summary>
    public class PortSIOControl : BradeVel.BaseClasses.EditDriver.PortSIOControl
	{
        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //////////////////////////////////////////////////////////////////////
        // コンストラクタ/デストラクタ

        /// <summary>
        /// 初期化します。
        /// </summary>
        public PortSIOControl()
        {
            this.InitializeComponent();
            // If cbSpeed is missing, the constructor returns here, so the disabling, hiding and
            // button placement below are skipped as well.
            ComboBox cb = this.ControlGet("cbSpeed") as ComboBox;
            if (cb == null)
            {
                return;
            }
            cb.Items.Clear();
            // This order must match the codes in DoDataExchange: index 0 is 9600 with "0096", and
            // index 2 is 38400 with "0384".
            cb.Items.AddRange(new object[]{
                                              "9600",
                                              "19200",
                                              "38400"
            });

            // 機能の制限
            // データ長、パリティ、ストップビット、フロー制御
            this.ControlEnable("panel2", false);
            this.ControlEnable("lbLength", false);
            this.ControlEnable("panel3", false);
            this.ControlEnable("lbParity", false);
            this.ControlEnable("panel4", false);
            this.ControlEnable("lbStop", false);
            this.ControlEnable("panel5", false);
            this.ControlEnable("lbFlow", false);

            // 局番の指定はできない。
            this.ControlShow("lbStation", false);
            this.ControlShow("udStation", false);

            // 規定値ボタンを右下に配置する。
            Button bt = (Button)this.ControlGet("bnDefault");
            // The button's bottom-right corner is placed on the control's own, so a 400x300
            // control with a 75x23 button gives (325, 277).
            Point pt = new Point(this.Size.Width - bt.Size.Width, this.Size.Height - bt.Size.Height);
            bt.Location = pt;
        }

        /// <summary>
        /// リソースを後始末します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the owned container is released here, and the base class handles the rest.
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortSIOControl));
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
            this.Name = "PortSIOControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
        }
        #endregion


        //////////////////////////////////////////////////////////////////////
        // 'irDriverControl' inherited method override

        /// <summary>
        /// データ交換を行ないます。
        /// </summary>
        public override uint DoDataExchange(bool bSave)
        {
            // [ インターフェース ]
            this.DDX_Radio(bSave, "rdRS232c", string.Format("[sio],{0}", "siotype"), "1");
            // Together with the line above, the three interface radios share the key [sio],siotype
            // and differ only in their values "1", "2" and "4".
            this.DDX_Radio(bSave, "rdRS422_2", string.Format("[sio],{0}", "siotype"), "2");
            this.DDX_Radio(bSave, "rdRS422_4", string.Format("[sio],{0}", "siotype"), "4");

            // [ 伝送速度 ]
            this.DDX_Combo(bSave, "cbSpeed", string.Format("[sio],{0}", "speed"), new string[] { "0096", "0192", "0384" });

            // [ データ長 ]
            this.DDX_Radio(bSave, "rdLength8", string.Format("[sio],{0}", "length"), "2");
            // [ パリティ ]
            this.DDX_Radio(bSave, "rdParityEven", string.Format("[sio],{0}", "parity"), "2");
            // [ ストップビット ]
            this.DDX_Radio(bSave, "rdStop1", string.Format("[sio],{0}", "stop"), "1");
            // [ フロー制御 ]
            this.DDX_Radio(bSave, "rdFlowNone", string.Format("[sio],{0}", "flow"), "1");

            // [ 応答待ち時間 ]
            this.DDX_Text(bSave, "udTimeout", string.Format("[sio],{0}", "timeout"));

            // [ リトライ回数 ]
            this.DDX_Text(bSave, "udRetry", string.Format("[sio],{0}", "retry"));

            // [ 送信待ち時間 ]
            this.DDX_Text(bSave, "udTxWait", string.Format("[sio],{0}", "txwait"));

            // Length, parity, stop bit and flow are each bound to one fixed radio and value,
            // matching the controls disabled in the constructor. The method returns 0 in every
            // case.
            return 0;
        }
    }
}
