/*
 * A WinForms port-settings panel built on PortSIOControl. It hides the base retry, transmit-wait
 * and station controls, moves the client group into their place and shrinks itself to fit. A
 * checkbox and three numeric fields are loaded or saved under "[sio]" keys through DoDataExchange,
 * depending on bSave. Two ValueChanged handlers keep the client address plus the consecutive count
 * within MAX_SLAVE_ID. The server group stays hidden, but its checkbox and address are still
 * exchanged.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.Drivers.CYDENOR_UTLW {
    public class UTLW_Port : BradeVel.BaseClasses.EditDriver.PortSIOControl {


        #region Constants & Read-only
        private const string KEY_NAME_SERVER_USE = "useserver";
        private const string KEY_NAME_SERVER_ADDR = "server";
        private const string KEY_NAME_CLIENT_ADDR = "client";
        private const string KEY_NAME_CONSECUTIVE = "consecutive";
        /// <summary>
        /// These are decimals so they can be assigned directly to NumericUpDown ranges. The
        /// constructor uses them to replace the designer's 1..98 address ranges.
        /// </summary>
        private readonly decimal MIN_SLAVE_ID = 4;
        private readonly decimal MAX_SLAVE_ID = 98;
        private readonly decimal MAX_SLAVE_NUM = 5;
        #endregion

        #region Variables
        private System.Windows.Forms.Label lbConsecutive;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NumericUpDown numConsecutive;
        private System.Windows.Forms.GroupBox gpClient;
        private System.Windows.Forms.NumericUpDown numClient;
        private System.Windows.Forms.Label lbClientAddr;
        private System.Windows.Forms.GroupBox gpServer;
        private System.Windows.Forms.NumericUpDown numServer;
        private System.Windows.Forms.Label lbServerAddr;
        private System.Windows.Forms.CheckBox chUseServer;
        #endregion
        public UTLW_Port() {
            components = null;

            InitializeComponent();

            // Retry Component set
            ControlShow("lbRetry", false);
            ControlShow("udRetry", false);
            ControlShow("lbTxWait", false);
            ControlShow("udTxWait", false);
            ControlShow("lbTxWait1", false);
            ControlShow("lbStation", false);
            ControlShow("udStation", false);
            ControlEnable("panel2", false);
            ControlEnable("lbLength", false);
            ControlEnable("panel5", false);
            ControlEnable("lbFlow", false);


            ComboBox cb = (ComboBox)ControlGet("cbSpeed");

            gpServer.Visible = false;
            // Takes the Y of the hidden lbRetry, so the client group sits where the retry row was.
            gpClient.Location = new Point(0, ControlGet("lbRetry").Location.Y);
            gpClient.Text = "";
            // The height ends at the client group's bottom edge, so anything placed lower is
            // clipped.
            this.Size = new Size(this.Size.Width, gpClient.Location.Y + gpClient.Size.Height);

            Button bn = (Button)ControlGet("bnDefault");
            // Pins bnDefault to the bottom-right corner, which is why this must follow the resize
            // above.
            Point pt = new Point(this.Size.Width - bn.Size.Width, this.Size.Height - bn.Size.Height);
            bn.Location = pt;
            // title table에 add
            m_TitleTbl[string.Format("[sio],{0}", KEY_NAME_SERVER_ADDR)] = lbServerAddr.Text;
            m_TitleTbl[string.Format("[sio],{0}", KEY_NAME_CLIENT_ADDR)] = lbClientAddr.Text;
            m_TitleTbl[string.Format("[sio],{0}", KEY_NAME_CONSECUTIVE)] = lbConsecutive.Text;

            // The designer values (server 4, client 5) already lie inside 4..98, so these ranges
            // keep them valid.
            numServer.Minimum = MIN_SLAVE_ID;
            numServer.Maximum = MAX_SLAVE_ID;
            numClient.Minimum = MIN_SLAVE_ID;
            numClient.Maximum = MAX_SLAVE_ID;
            numConsecutive.Maximum = MAX_SLAVE_NUM;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UTLW_Port));
            this.gpClient = new System.Windows.Forms.GroupBox();
            this.numConsecutive = new System.Windows.Forms.NumericUpDown();
            this.lbConsecutive = new System.Windows.Forms.Label();
            this.numClient = new System.Windows.Forms.NumericUpDown();
            this.lbClientAddr = new System.Windows.Forms.Label();
            this.gpServer = new System.Windows.Forms.GroupBox();
            this.chUseServer = new System.Windows.Forms.CheckBox();
            this.numServer = new System.Windows.Forms.NumericUpDown();
            this.lbServerAddr = new System.Windows.Forms.Label();
            this.gpClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numConsecutive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numClient)).BeginInit();
            this.gpServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numServer)).BeginInit();
            this.SuspendLayout();
            // 
            // gpClient
            // 
            this.gpClient.AccessibleDescription = resources.GetString("gpClient.AccessibleDescription");
            this.gpClient.AccessibleName = resources.GetString("gpClient.AccessibleName");
            this.gpClient.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gpClient.Anchor")));
            this.gpClient.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gpClient.BackgroundImage")));
            this.gpClient.Controls.Add(this.numConsecutive);
            this.gpClient.Controls.Add(this.lbConsecutive);
            this.gpClient.Controls.Add(this.numClient);
            this.gpClient.Controls.Add(this.lbClientAddr);
            this.gpClient.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gpClient.Dock")));
            this.gpClient.Enabled = ((bool)(resources.GetObject("gpClient.Enabled")));
            this.gpClient.Font = ((System.Drawing.Font)(resources.GetObject("gpClient.Font")));
            this.gpClient.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gpClient.ImeMode")));
            this.gpClient.Location = ((System.Drawing.Point)(resources.GetObject("gpClient.Location")));
            this.gpClient.Name = "gpClient";
            this.gpClient.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gpClient.RightToLeft")));
            this.gpClient.Size = ((System.Drawing.Size)(resources.GetObject("gpClient.Size")));
            this.gpClient.TabIndex = ((int)(resources.GetObject("gpClient.TabIndex")));
            this.gpClient.TabStop = false;
            this.gpClient.Text = resources.GetString("gpClient.Text");
            this.gpClient.Visible = ((bool)(resources.GetObject("gpClient.Visible")));
            // 
            // numConsecutive
            // 
            this.numConsecutive.AccessibleDescription = resources.GetString("numConsecutive.AccessibleDescription");
            this.numConsecutive.AccessibleName = resources.GetString("numConsecutive.AccessibleName");
            this.numConsecutive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numConsecutive.Anchor")));
            this.numConsecutive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numConsecutive.Dock")));
            this.numConsecutive.Enabled = ((bool)(resources.GetObject("numConsecutive.Enabled")));
            this.numConsecutive.Font = ((System.Drawing.Font)(resources.GetObject("numConsecutive.Font")));
            this.numConsecutive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numConsecutive.ImeMode")));
            this.numConsecutive.Location = ((System.Drawing.Point)(resources.GetObject("numConsecutive.Location")));
            this.numConsecutive.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numConsecutive.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numConsecutive.Name = "numConsecutive";
            this.numConsecutive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numConsecutive.RightToLeft")));
            this.numConsecutive.Size = ((System.Drawing.Size)(resources.GetObject("numConsecutive.Size")));
            this.numConsecutive.TabIndex = ((int)(resources.GetObject("numConsecutive.TabIndex")));
            this.numConsecutive.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numConsecutive.TextAlign")));
            this.numConsecutive.ThousandsSeparator = ((bool)(resources.GetObject("numConsecutive.ThousandsSeparator")));
            this.numConsecutive.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numConsecutive.UpDownAlign")));
            this.numConsecutive.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numConsecutive.Visible = ((bool)(resources.GetObject("numConsecutive.Visible")));
            this.numConsecutive.ValueChanged += new System.EventHandler(this.numConsecutive_ValueChanged);
            // 
            // lbConsecutive
            // 
            this.lbConsecutive.AccessibleDescription = resources.GetString("lbConsecutive.AccessibleDescription");
            this.lbConsecutive.AccessibleName = resources.GetString("lbConsecutive.AccessibleName");
            this.lbConsecutive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbConsecutive.Anchor")));
            this.lbConsecutive.AutoSize = ((bool)(resources.GetObject("lbConsecutive.AutoSize")));
            this.lbConsecutive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbConsecutive.Dock")));
            this.lbConsecutive.Enabled = ((bool)(resources.GetObject("lbConsecutive.Enabled")));
            this.lbConsecutive.Font = ((System.Drawing.Font)(resources.GetObject("lbConsecutive.Font")));
            this.lbConsecutive.Image = ((System.Drawing.Image)(resources.GetObject("lbConsecutive.Image")));
            this.lbConsecutive.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConsecutive.ImageAlign")));
            this.lbConsecutive.ImageIndex = ((int)(resources.GetObject("lbConsecutive.ImageIndex")));
            this.lbConsecutive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbConsecutive.ImeMode")));
            this.lbConsecutive.Location = ((System.Drawing.Point)(resources.GetObject("lbConsecutive.Location")));
            this.lbConsecutive.Name = "lbConsecutive";
            this.lbConsecutive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbConsecutive.RightToLeft")));
            this.lbConsecutive.Size = ((System.Drawing.Size)(resources.GetObject("lbConsecutive.Size")));
            this.lbConsecutive.TabIndex = ((int)(resources.GetObject("lbConsecutive.TabIndex")));
            this.lbConsecutive.Text = resources.GetString("lbConsecutive.Text");
            this.lbConsecutive.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConsecutive.TextAlign")));
            this.lbConsecutive.Visible = ((bool)(resources.GetObject("lbConsecutive.Visible")));
            // 
            // numClient
            // 
            this.numClient.AccessibleDescription = resources.GetString("numClient.AccessibleDescription");
            this.numClient.AccessibleName = resources.GetString("numClient.AccessibleName");
            this.numClient.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numClient.Anchor")));
            this.numClient.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numClient.Dock")));
            this.numClient.Enabled = ((bool)(resources.GetObject("numClient.Enabled")));
            this.numClient.Font = ((System.Drawing.Font)(resources.GetObject("numClient.Font")));
            this.numClient.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numClient.ImeMode")));
            this.numClient.Location = ((System.Drawing.Point)(resources.GetObject("numClient.Location")));
            this.numClient.Maximum = new decimal(new int[] {
            98,
            0,
            0,
            0});
            this.numClient.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numClient.Name = "numClient";
            this.numClient.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numClient.RightToLeft")));
            this.numClient.Size = ((System.Drawing.Size)(resources.GetObject("numClient.Size")));
            this.numClient.TabIndex = ((int)(resources.GetObject("numClient.TabIndex")));
            this.numClient.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numClient.TextAlign")));
            this.numClient.ThousandsSeparator = ((bool)(resources.GetObject("numClient.ThousandsSeparator")));
            this.numClient.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numClient.UpDownAlign")));
            this.numClient.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numClient.Visible = ((bool)(resources.GetObject("numClient.Visible")));
            this.numClient.ValueChanged += new System.EventHandler(this.numClient_ValueChanged);
            // 
            // lbClientAddr
            // 
            this.lbClientAddr.AccessibleDescription = resources.GetString("lbClientAddr.AccessibleDescription");
            this.lbClientAddr.AccessibleName = resources.GetString("lbClientAddr.AccessibleName");
            this.lbClientAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbClientAddr.Anchor")));
            this.lbClientAddr.AutoSize = ((bool)(resources.GetObject("lbClientAddr.AutoSize")));
            this.lbClientAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbClientAddr.Dock")));
            this.lbClientAddr.Enabled = ((bool)(resources.GetObject("lbClientAddr.Enabled")));
            this.lbClientAddr.Font = ((System.Drawing.Font)(resources.GetObject("lbClientAddr.Font")));
            this.lbClientAddr.Image = ((System.Drawing.Image)(resources.GetObject("lbClientAddr.Image")));
            this.lbClientAddr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbClientAddr.ImageAlign")));
            this.lbClientAddr.ImageIndex = ((int)(resources.GetObject("lbClientAddr.ImageIndex")));
            this.lbClientAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbClientAddr.ImeMode")));
            this.lbClientAddr.Location = ((System.Drawing.Point)(resources.GetObject("lbClientAddr.Location")));
            this.lbClientAddr.Name = "lbClientAddr";
            this.lbClientAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbClientAddr.RightToLeft")));
            this.lbClientAddr.Size = ((System.Drawing.Size)(resources.GetObject("lbClientAddr.Size")));
            this.lbClientAddr.TabIndex = ((int)(resources.GetObject("lbClientAddr.TabIndex")));
            this.lbClientAddr.Text = resources.GetString("lbClientAddr.Text");
            this.lbClientAddr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbClientAddr.TextAlign")));
            this.lbClientAddr.Visible = ((bool)(resources.GetObject("lbClientAddr.Visible")));
            // 
            // gpServer
            // 
            this.gpServer.AccessibleDescription = resources.GetString("gpServer.AccessibleDescription");
            this.gpServer.AccessibleName = resources.GetString("gpServer.AccessibleName");
            this.gpServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gpServer.Anchor")));
            this.gpServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gpServer.BackgroundImage")));
            this.gpServer.Controls.Add(this.chUseServer);
            this.gpServer.Controls.Add(this.numServer);
            this.gpServer.Controls.Add(this.lbServerAddr);
            this.gpServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gpServer.Dock")));
            this.gpServer.Enabled = ((bool)(resources.GetObject("gpServer.Enabled")));
            this.gpServer.Font = ((System.Drawing.Font)(resources.GetObject("gpServer.Font")));
            this.gpServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gpServer.ImeMode")));
            this.gpServer.Location = ((System.Drawing.Point)(resources.GetObject("gpServer.Location")));
            this.gpServer.Name = "gpServer";
            this.gpServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gpServer.RightToLeft")));
            this.gpServer.Size = ((System.Drawing.Size)(resources.GetObject("gpServer.Size")));
            this.gpServer.TabIndex = ((int)(resources.GetObject("gpServer.TabIndex")));
            this.gpServer.TabStop = false;
            this.gpServer.Text = resources.GetString("gpServer.Text");
            this.gpServer.Visible = ((bool)(resources.GetObject("gpServer.Visible")));
            // 
            // chUseServer
            // 
            this.chUseServer.AccessibleDescription = resources.GetString("chUseServer.AccessibleDescription");
            this.chUseServer.AccessibleName = resources.GetString("chUseServer.AccessibleName");
            this.chUseServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chUseServer.Anchor")));
            this.chUseServer.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chUseServer.Appearance")));
            this.chUseServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chUseServer.BackgroundImage")));
            this.chUseServer.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chUseServer.CheckAlign")));
            this.chUseServer.Checked = true;
            this.chUseServer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chUseServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chUseServer.Dock")));
            this.chUseServer.Enabled = ((bool)(resources.GetObject("chUseServer.Enabled")));
            this.chUseServer.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chUseServer.FlatStyle")));
            this.chUseServer.Font = ((System.Drawing.Font)(resources.GetObject("chUseServer.Font")));
            this.chUseServer.Image = ((System.Drawing.Image)(resources.GetObject("chUseServer.Image")));
            this.chUseServer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chUseServer.ImageAlign")));
            this.chUseServer.ImageIndex = ((int)(resources.GetObject("chUseServer.ImageIndex")));
            this.chUseServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chUseServer.ImeMode")));
            this.chUseServer.Location = ((System.Drawing.Point)(resources.GetObject("chUseServer.Location")));
            this.chUseServer.Name = "chUseServer";
            this.chUseServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chUseServer.RightToLeft")));
            this.chUseServer.Size = ((System.Drawing.Size)(resources.GetObject("chUseServer.Size")));
            this.chUseServer.TabIndex = ((int)(resources.GetObject("chUseServer.TabIndex")));
            this.chUseServer.Text = resources.GetString("chUseServer.Text");
            this.chUseServer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chUseServer.TextAlign")));
            this.chUseServer.Visible = ((bool)(resources.GetObject("chUseServer.Visible")));
            this.chUseServer.CheckedChanged += new System.EventHandler(this.chUseServer_CheckedChanged);
            // 
            // numServer
            // 
            this.numServer.AccessibleDescription = resources.GetString("numServer.AccessibleDescription");
            this.numServer.AccessibleName = resources.GetString("numServer.AccessibleName");
            this.numServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numServer.Anchor")));
            this.numServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numServer.Dock")));
            this.numServer.Enabled = ((bool)(resources.GetObject("numServer.Enabled")));
            this.numServer.Font = ((System.Drawing.Font)(resources.GetObject("numServer.Font")));
            this.numServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numServer.ImeMode")));
            this.numServer.Location = ((System.Drawing.Point)(resources.GetObject("numServer.Location")));
            this.numServer.Maximum = new decimal(new int[] {
            98,
            0,
            0,
            0});
            this.numServer.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numServer.Name = "numServer";
            this.numServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numServer.RightToLeft")));
            this.numServer.Size = ((System.Drawing.Size)(resources.GetObject("numServer.Size")));
            this.numServer.TabIndex = ((int)(resources.GetObject("numServer.TabIndex")));
            this.numServer.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numServer.TextAlign")));
            this.numServer.ThousandsSeparator = ((bool)(resources.GetObject("numServer.ThousandsSeparator")));
            this.numServer.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numServer.UpDownAlign")));
            this.numServer.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numServer.Visible = ((bool)(resources.GetObject("numServer.Visible")));
            // 
            // lbServerAddr
            // 
            this.lbServerAddr.AccessibleDescription = resources.GetString("lbServerAddr.AccessibleDescription");
            this.lbServerAddr.AccessibleName = resources.GetString("lbServerAddr.AccessibleName");
            this.lbServerAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbServerAddr.Anchor")));
            this.lbServerAddr.AutoSize = ((bool)(resources.GetObject("lbServerAddr.AutoSize")));
            this.lbServerAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbServerAddr.Dock")));
            this.lbServerAddr.Enabled = ((bool)(resources.GetObject("lbServerAddr.Enabled")));
            this.lbServerAddr.Font = ((System.Drawing.Font)(resources.GetObject("lbServerAddr.Font")));
            this.lbServerAddr.Image = ((System.Drawing.Image)(resources.GetObject("lbServerAddr.Image")));
            this.lbServerAddr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbServerAddr.ImageAlign")));
            this.lbServerAddr.ImageIndex = ((int)(resources.GetObject("lbServerAddr.ImageIndex")));
            this.lbServerAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbServerAddr.ImeMode")));
            this.lbServerAddr.Location = ((System.Drawing.Point)(resources.GetObject("lbServerAddr.Location")));
            this.lbServerAddr.Name = "lbServerAddr";
            this.lbServerAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbServerAddr.RightToLeft")));
            this.lbServerAddr.Size = ((System.Drawing.Size)(resources.GetObject("lbServerAddr.Size")));
            this.lbServerAddr.TabIndex = ((int)(resources.GetObject("lbServerAddr.TabIndex")));
            this.lbServerAddr.Text = resources.GetString("lbServerAddr.Text");
            this.lbServerAddr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbServerAddr.TextAlign")));
            this.lbServerAddr.Visible = ((bool)(resources.GetObject("lbServerAddr.Visible")));
            // 
            // UTLW_Port
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.gpServer);
            this.Controls.Add(this.gpClient);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "UTLW_Port";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Controls.SetChildIndex(this.gpClient, 0);
            this.Controls.SetChildIndex(this.gpServer, 0);
            this.gpClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numConsecutive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numClient)).EndInit();
            this.gpServer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numServer)).EndInit();
            this.ResumeLayout(false);
        }



        #region Overide Methods
        public override uint DoDataExchange(bool bSave) {
            // The base fields are exchanged first, then these four keys, in the same direction.
            base.DoDataExchange(bSave);
            DDX_Check(bSave, chUseServer, string.Format("[sio],{0}", KEY_NAME_SERVER_USE));
            DDX_Text(bSave, numServer, string.Format("[sio],{0}", KEY_NAME_SERVER_ADDR));
            DDX_Text(bSave, numClient, string.Format("[sio],{0}", KEY_NAME_CLIENT_ADDR));
            DDX_Text(bSave, numConsecutive, string.Format("[sio],{0}", KEY_NAME_CONSECUTIVE));

            return 0;
        }
        #endregion

        #region Check box event handler
        private void chUseServer_CheckedChanged(object sender, EventArgs e) {
            // The address is editable only while the checkbox is checked, and the designer starts
            // it checked.
            numServer.Enabled = chUseServer.Checked;
            lbServerAddr.Enabled = chUseServer.Checked;
        }
        #endregion

        #region Value change event handler

        private void numClient_ValueChanged(object sender, EventArgs e) {
            // For example, client 96 gives 98-96+1=3, so at most addresses 96..98 are used. Client
            // 50 gives 49, so the cap falls back to 5.
            if (MAX_SLAVE_ID - numClient.Value + 1 < MAX_SLAVE_NUM) {
                numConsecutive.Maximum = MAX_SLAVE_ID - numClient.Value + 1;
            }
            else {
                numConsecutive.Maximum = MAX_SLAVE_NUM;
            }
        }

        private void numConsecutive_ValueChanged(object sender, EventArgs e) {
            // This is the mirror rule: consecutive 5 limits the client to 94, so 94..98 still fit.
            if (MAX_SLAVE_ID - numConsecutive.Value + 1 > 0) {
                numClient.Maximum = MAX_SLAVE_ID - numConsecutive.Value + 1;
            }
        }




        #endregion
    }
}
