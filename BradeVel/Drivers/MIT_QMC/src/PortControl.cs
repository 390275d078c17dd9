/*
 * Adapts the shared serial-port settings panel for this driver. It disables XON/XOFF flow, hides
 * the station field and moves the format panel into the station's row. It then trims the control's
 * height and binds the format combo to the "[sio],format" setting during data exchange.
 */
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Drivers;
namespace BradeVel.Drivers.MIT_QMC {
    public class PortControl : PortSIOControl {
        public PortControl() {
            InitializeComponent();

            ControlEnable("rdFlowXONXOFF", false);
            ControlShow("lbStation", false);
            ControlShow("udStation", false);
            
            Control lbStation = ControlGet("lbStation");
            pnFormat.Location = new System.Drawing.Point(lbStation.Location.X, lbStation.Location.Y);
            // Height is set to end at the format panel's bottom edge, and the default button
            // placement below relies on it.
            this.Size = new System.Drawing.Size(this.Size.Width, pnFormat.Location.Y + pnFormat.Size.Height);

            Button bnDefault = (Button)ControlGet("bnDefault");
            // Pins the default button to the bottom-right corner of the resized control.
            System.Drawing.Point p = new System.Drawing.Point(this.Size.Width - bnDefault.Size.Width, this.Size.Height - bnDefault.Size.Height);
            bnDefault.Location = p;

            m_TitleTbl[ string.Format("[sio],{0}", MIT_QMC_SIO_FORMAT) ] = lbFormat.Text;
        }
        #region Construction stuff
        private const string MIT_QMC_SIO_FORMAT = "format";
        private System.Windows.Forms.Label lbFormat;
        private System.Windows.Forms.ComboBox cbFormat;
        private System.Windows.Forms.Panel pnFormat;
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose( bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent() {
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(PortControl));
            this.lbFormat = new System.Windows.Forms.Label();
            this.cbFormat = new System.Windows.Forms.ComboBox();
            this.pnFormat = new System.Windows.Forms.Panel();
            this.pnFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbFormat
            // 
            this.lbFormat.AccessibleDescription = rm.GetString("lbFormat.AccessibleDescription");
            this.lbFormat.AccessibleName = rm.GetString("lbFormat.AccessibleName");
            this.lbFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(rm.GetObject("lbFormat.Anchor")));
            this.lbFormat.AutoSize = ((bool)(rm.GetObject("lbFormat.AutoSize")));
            this.lbFormat.Dock = ((System.Windows.Forms.DockStyle)(rm.GetObject("lbFormat.Dock")));
            this.lbFormat.Enabled = ((bool)(rm.GetObject("lbFormat.Enabled")));
            this.lbFormat.Font = ((System.Drawing.Font)(rm.GetObject("lbFormat.Font")));
            this.lbFormat.Image = ((System.Drawing.Image)(rm.GetObject("lbFormat.Image")));
            this.lbFormat.ImageAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("lbFormat.ImageAlign")));
            this.lbFormat.ImageIndex = ((int)(rm.GetObject("lbFormat.ImageIndex")));
            this.lbFormat.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("lbFormat.ImeMode")));
            this.lbFormat.Location = ((System.Drawing.Point)(rm.GetObject("lbFormat.Location")));
            this.lbFormat.Name = "lbFormat";
            this.lbFormat.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("lbFormat.RightToLeft")));
            this.lbFormat.Size = ((System.Drawing.Size)(rm.GetObject("lbFormat.Size")));
            this.lbFormat.TabIndex = ((int)(rm.GetObject("lbFormat.TabIndex")));
            this.lbFormat.Text = rm.GetString("lbFormat.Text");
            this.lbFormat.TextAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("lbFormat.TextAlign")));
            this.lbFormat.Visible = ((bool)(rm.GetObject("lbFormat.Visible")));
            // 
            // cbFormat
            // 
            this.cbFormat.AccessibleDescription = rm.GetString("cbFormat.AccessibleDescription");
            this.cbFormat.AccessibleName = rm.GetString("cbFormat.AccessibleName");
            this.cbFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(rm.GetObject("cbFormat.Anchor")));
            this.cbFormat.BackgroundImage = ((System.Drawing.Image)(rm.GetObject("cbFormat.BackgroundImage")));
            this.cbFormat.Dock = ((System.Windows.Forms.DockStyle)(rm.GetObject("cbFormat.Dock")));
            this.cbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormat.Enabled = ((bool)(rm.GetObject("cbFormat.Enabled")));
            this.cbFormat.Font = ((System.Drawing.Font)(rm.GetObject("cbFormat.Font")));
            this.cbFormat.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("cbFormat.ImeMode")));
            this.cbFormat.IntegralHeight = ((bool)(rm.GetObject("cbFormat.IntegralHeight")));
            this.cbFormat.ItemHeight = ((int)(rm.GetObject("cbFormat.ItemHeight")));
            this.cbFormat.Items.AddRange(new object[] {
            rm.GetString("cbFormat.Items"),
            rm.GetString("cbFormat.Items1")});
            this.cbFormat.Location = ((System.Drawing.Point)(rm.GetObject("cbFormat.Location")));
            this.cbFormat.MaxDropDownItems = ((int)(rm.GetObject("cbFormat.MaxDropDownItems")));
            this.cbFormat.MaxLength = ((int)(rm.GetObject("cbFormat.MaxLength")));
            this.cbFormat.Name = "cbFormat";
            this.cbFormat.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("cbFormat.RightToLeft")));
            this.cbFormat.Size = ((System.Drawing.Size)(rm.GetObject("cbFormat.Size")));
            this.cbFormat.TabIndex = ((int)(rm.GetObject("cbFormat.TabIndex")));
            this.cbFormat.Text = rm.GetString("cbFormat.Text");
            this.cbFormat.Visible = ((bool)(rm.GetObject("cbFormat.Visible")));
            // 
            // pnFormat
            // 
            this.pnFormat.AccessibleDescription = rm.GetString("pnFormat.AccessibleDescription");
            this.pnFormat.AccessibleName = rm.GetString("pnFormat.AccessibleName");
            this.pnFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(rm.GetObject("pnFormat.Anchor")));
            this.pnFormat.AutoScroll = ((bool)(rm.GetObject("pnFormat.AutoScroll")));
            this.pnFormat.AutoScrollMargin = ((System.Drawing.Size)(rm.GetObject("pnFormat.AutoScrollMargin")));
            this.pnFormat.AutoScrollMinSize = ((System.Drawing.Size)(rm.GetObject("pnFormat.AutoScrollMinSize")));
            this.pnFormat.BackgroundImage = ((System.Drawing.Image)(rm.GetObject("pnFormat.BackgroundImage")));
            this.pnFormat.Controls.Add(this.lbFormat);
            this.pnFormat.Controls.Add(this.cbFormat);
            this.pnFormat.Dock = ((System.Windows.Forms.DockStyle)(rm.GetObject("pnFormat.Dock")));
            this.pnFormat.Enabled = ((bool)(rm.GetObject("pnFormat.Enabled")));
            this.pnFormat.Font = ((System.Drawing.Font)(rm.GetObject("pnFormat.Font")));
            this.pnFormat.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("pnFormat.ImeMode")));
            this.pnFormat.Location = ((System.Drawing.Point)(rm.GetObject("pnFormat.Location")));
            this.pnFormat.Name = "pnFormat";
            this.pnFormat.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("pnFormat.RightToLeft")));
            this.pnFormat.Size = ((System.Drawing.Size)(rm.GetObject("pnFormat.Size")));
            this.pnFormat.TabIndex = ((int)(rm.GetObject("pnFormat.TabIndex")));
            this.pnFormat.Text = rm.GetString("pnFormat.Text");
            this.pnFormat.Visible = ((bool)(rm.GetObject("pnFormat.Visible")));
            // 
            // PortControl
            // 
            this.AccessibleDescription = rm.GetString("$this.AccessibleDescription");
            this.AccessibleName = rm.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(rm.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(rm.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(rm.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(rm.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pnFormat);
            this.Enabled = ((bool)(rm.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(rm.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(rm.GetObject("$this.Location")));
            this.Name = "PortControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(rm.GetObject("$this.Size")));
            this.Controls.SetChildIndex(this.pnFormat, 0);
            this.pnFormat.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Construction Stuff

        public override uint DoDataExchange(bool bSave) {
            uint uiError = base.DoDataExchange( bSave );

            // Runs after the base exchange. The error code returned is the base call's only.
            DDX_Combo( bSave, cbFormat, string.Format("[sio],{0}", MIT_QMC_SIO_FORMAT), new string[] { "0", "1" } );

            return uiError;
        }
    }
}
