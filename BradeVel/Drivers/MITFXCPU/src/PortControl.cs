/*
 * Serial port page for this driver, built on the shared SIO page. The constructor narrows the base
 * page's choices to the values that DoDataExchange exchanges, and adds an adapter choice of its
 * own. DoDataExchange moves each setting between a control and a "[sio]" key, in the direction
 * chosen by bSave. Several radio buttons share one key, each carrying its own value. NewVccControl
 * supplies the host with this driver's own VCC panel.
 */
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MITFXCPU
{
	public class PortControl : BradeVel.BaseClasses.EditDriver.PortSIOControl
    {
        private System.Windows.Forms.Label lbAdapter;
        private System.Windows.Forms.RadioButton radioButtonAdapterDirect;
        private System.Windows.Forms.RadioButton radioButtonAdapter2PORT;
        /// <summary>
        /// Holds the two adapter radio buttons in their own container, so they form a group of
        /// their own, separate from the base page's radio buttons.
        /// </summary>
        private System.Windows.Forms.Panel panelAdapter;
        
        private System.ComponentModel.IContainer components = null;

        public PortControl()
        {
            // デザイナ サポートに必要です
            InitializeComponent();

            // Only RS232C ("1") and RS422 4-wire ("4") are written in DoDataExchange.
            this.ControlEnable("rdRS422_2", false);

            System.Windows.Forms.ComboBox cSpeed = (System.Windows.Forms.ComboBox)this.ControlGet("cbSpeed");
            // Order must match ary in DoDataExchange item for item.
            cSpeed.Items.Clear();
            cSpeed.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});

            // Flow is exchanged only as none ("1") or ER ("4").
            this.ControlEnable("rdFlowXONXOFF", false);
            // Station is neither shown nor exchanged here.
            ControlShow("lbStation", false);
            ControlShow("udStation", false);

            System.Windows.Forms.Button cdef = (System.Windows.Forms.Button)this.ControlGet("bnDefault");
            // Pins the default button to the bottom-right corner. It uses Size, so it must run
            // after InitializeComponent.
            System.Drawing.Point loc = new System.Drawing.Point(Size.Width - cdef.Size.Width, Size.Height - cdef.Size.Height);
            cdef.Location = loc;
        }

        /// <summary>
        /// Designer components are released only when disposing is true; the base page always gets
        /// the call afterwards to release its own parts.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード 
        /// <summary>
        /// Creates the adapter label and panel and takes their layout and text from resources. Each
        /// SetChildIndex(…, 0) moves a control to the front of the z-order, so both sit above the
        /// base page's controls, with the label set last on top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortControl));
            this.lbAdapter = new System.Windows.Forms.Label();
            this.radioButtonAdapterDirect = new System.Windows.Forms.RadioButton();
            this.radioButtonAdapter2PORT = new System.Windows.Forms.RadioButton();
            this.panelAdapter = new System.Windows.Forms.Panel();
            this.panelAdapter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbAdapter
            // 
            resources.ApplyResources(this.lbAdapter, "lbAdapter");
            this.lbAdapter.Name = "lbAdapter";
            // 
            // radioButtonAdapterDirect
            // 
            resources.ApplyResources(this.radioButtonAdapterDirect, "radioButtonAdapterDirect");
            this.radioButtonAdapterDirect.Name = "radioButtonAdapterDirect";
            this.radioButtonAdapterDirect.TabStop = true;
            // 
            // radioButtonAdapter2PORT
            // 
            resources.ApplyResources(this.radioButtonAdapter2PORT, "radioButtonAdapter2PORT");
            this.radioButtonAdapter2PORT.Name = "radioButtonAdapter2PORT";
            this.radioButtonAdapter2PORT.TabStop = true;
            // 
            // panelAdapter
            // 
            resources.ApplyResources(this.panelAdapter, "panelAdapter");
            this.panelAdapter.BackColor = System.Drawing.Color.Transparent;
            this.panelAdapter.Controls.Add(this.radioButtonAdapterDirect);
            this.panelAdapter.Controls.Add(this.radioButtonAdapter2PORT);
            this.panelAdapter.Name = "panelAdapter";
            // 
            // PortControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lbAdapter);
            this.Controls.Add(this.panelAdapter);
            this.Name = "PortControl";
            this.Controls.SetChildIndex(this.panelAdapter, 0);
            this.Controls.SetChildIndex(this.lbAdapter, 0);
            this.panelAdapter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Every setting lives under the "[sio]" section; bSave picks the direction.
        /// </summary>
        public override uint DoDataExchange(bool bSave)
        {
            DDX_Radio(bSave, "rdRS232c",    string.Format("[sio],{0}", "siotype"),              "1");
            DDX_Radio(bSave, "rdRS422_4",   string.Format("[sio],{0}", "siotype"),              "4");

            // Stored speed codes by combo position, e.g. "9600" is "0096" and "115200" is "1152".
            // A new speed needs both lists.
            string[] ary    = {"0096", "0192", "0384", "0576", "1152"};
            DDX_Combo(bSave, "cbSpeed",     string.Format("[sio],{0}", "speed"),                ary);
           
            // Length, parity, stop bits and flow each pair one key with one radio per stored
            // value; here 7 bits is stored as "1" and 8 bits as "2".
            DDX_Radio(bSave, "rdLength7",   string.Format("[sio],{0}", "length"),               "1");
            DDX_Radio(bSave, "rdLength8",   string.Format("[sio],{0}", "length"),               "2");
            
            DDX_Radio(bSave, "rdParityNone",string.Format("[sio],{0}", "parity"),               "1");
            DDX_Radio(bSave, "rdParityEven",string.Format("[sio],{0}", "parity"),               "2");
            DDX_Radio(bSave, "rdParityOdd", string.Format("[sio],{0}", "parity"),               "4");
            
            DDX_Radio(bSave, "rdStop1",     string.Format("[sio],{0}", "stop"),                 "1");
            DDX_Radio(bSave, "rdStop2",     string.Format("[sio],{0}", "stop"),                 "2");
            
            DDX_Radio(bSave, "rdFlowNone",  string.Format("[sio],{0}", "flow"),                 "1");
            DDX_Radio(bSave, "rdFlowEr",    string.Format("[sio],{0}", "flow"),                 "4");
            
            // Timeout, retry and transmit wait go through as text.
            DDX_Text(bSave,  "udTimeout",   string.Format("[sio],{0}", "timeout"));
            DDX_Text(bSave,  "udRetry",     string.Format("[sio],{0}", "retry"));
            DDX_Text(bSave,  "udTxWait",    string.Format("[sio],{0}", "txwait"));

            // ポートアダプタ
            DDX_Radio(bSave, "radioButtonAdapterDirect",  string.Format("[sio],{0}", "Adapter"), "0");
            // Adapter is "0" for direct and "1" for 2PORT.
            DDX_Radio(bSave, "radioButtonAdapter2PORT",   string.Format("[sio],{0}", "Adapter"), "1");

            // Always reports 0.
            return 0x0000;
        }

        // VCC用パネル
        public override BradeVel.BaseClasses.EditDriver.VccControl NewVccControl()
        {
            // Each call gives a new panel instance.
            return new MITFXCPU_VccControl();
        }
    }
}
