/*
 * Edits one indirect address in a modal dialog. The constructor fills the box with the address it
 * is given. OK runs btEnter_Click, which converts the text to device bytes with StringToDeviceItem
 * and back to text with DeviceItemToString, both for model 0. Only when both calls return 0 does
 * it store the text in strAddress and close the dialog. Any other result shows a range warning and
 * keeps the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.TELRINIA
{
    /// <summary>
    /// Input dialog for the indirect machine address of the SIO page. The address typed is
    /// checked and put in the driver's own form the same way the page checks it (at most 32
    /// characters, a word device of model 0); on OK it is handed back in strAddress.
    /// </summary>
    public class TELRINIA_AddressInput : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.TextBox textAddress;
        private System.Windows.Forms.Button btEnter;
        private System.Windows.Forms.Button btCancel;

        private IDriverAPIs m_api;

        /// <summary>
        /// The address: the one given on entry, and after OK the address entered.
        /// </summary>
        public string strAddress;

        public TELRINIA_AddressInput(string address, IDriverAPIs api)
        {
            InitializeComponent();

            m_api = api;
            strAddress = address;
            // strAddress starts as the given address, so Cancel hands it back unchanged.
            textAddress.Text = address;

            // Titles come from the driver's String resources.
            System.Resources.ResourceManager res = new System.Resources.ResourceManager(string.Format("{0}.String", GetType().Namespace), System.Reflection.Assembly.GetExecutingAssembly());
            this.Text = res.GetString("Address");
            lbAddress.Text = res.GetString("Address");
        }

        private void InitializeComponent()
        {
            this.lbAddress = new System.Windows.Forms.Label();
            this.textAddress = new System.Windows.Forms.TextBox();
            this.btEnter = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbAddress
            // 
            this.lbAddress.Location = new System.Drawing.Point(12, 15);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(80, 16);
            // 
            // textAddress
            // 
            this.textAddress.Location = new System.Drawing.Point(96, 12);
            this.textAddress.MaxLength = 32;
            this.textAddress.Name = "textAddress";
            this.textAddress.Size = new System.Drawing.Size(150, 20);
            this.textAddress.TabIndex = 0;
            // 
            // btEnter
            // 
            this.btEnter.Location = new System.Drawing.Point(90, 44);
            this.btEnter.Name = "btEnter";
            this.btEnter.Size = new System.Drawing.Size(75, 23);
            this.btEnter.TabIndex = 1;
            this.btEnter.Text = "OK";
            this.btEnter.Click += new System.EventHandler(this.btEnter_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(171, 44);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            // 
            // TELRINIA_AddressInput
            // 
            this.AcceptButton = this.btEnter;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(258, 79);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btEnter);
            this.Controls.Add(this.textAddress);
            this.Controls.Add(this.lbAddress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TELRINIA_AddressInput";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private void btEnter_Click(object sender, System.EventArgs e)
        {
            string strText = textAddress.Text;
            byte[] byDevice = null;

            // The round trip stores the driver's own text for the address, not the raw input. The
            // length test also covers text not typed in the box, since MaxLength limits only
            // typing.
            if (strText.Length <= 32
                && m_api.StringToDeviceItem(0, strText, out byDevice, false) == 0
                && m_api.DeviceItemToString(0, byDevice, out strText, false) == 0)
            {
                strAddress = strText;
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            // The same range message the page shows for an address it can't take.
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("BradeVel.BaseClasses.EditDriver.Strings", typeof(DriverControl).Assembly);
            // The range shown is always the fixed text "0000 - 9999", whatever was typed.
            MessageBox.Show(this,
                rm.GetString("MsgRange1") + "\n" + string.Format(rm.GetString("MsgRange2"), "0000 - 9999"),
                rm.GetString("TitleRange"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            textAddress.Focus();
            textAddress.SelectAll();
        }
    }
}
