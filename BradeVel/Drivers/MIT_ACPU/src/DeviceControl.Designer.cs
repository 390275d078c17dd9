using System.Collections;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using System.ComponentModel;
using System.Drawing;

namespace BradeVel.Drivers.MIT_ACPU
{
    public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
    {
        private System.ComponentModel.IContainer components = null;

        public DeviceControl()
        {
            InitializeComponent();
            m_Tbl = new Hashtable();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceControl));
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = (bool)resources.GetObject("$this.AutoScroll");
            this.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("$this.AutoScrollMargin");
            this.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("$this.AutoScrollMinSize");
            this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            this.Enabled = (bool)resources.GetObject("$this.Enabled");
            this.Font = (System.Drawing.Font)resources.GetObject("$this.Font");
            this.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("$this.ImeMode");
            this.Location = (System.Drawing.Point)resources.GetObject("$this.Location");
            this.Name = "DeviceControl";
            this.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("$this.RightToLeft");
            this.Size = (System.Drawing.Size)resources.GetObject("$this.Size");

        }

        public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
        {
            ComboBox cbDevType = (ComboBox)ControlGet("ComboDeviceType");
            cbDevType.Items.Clear();
            m_Tbl.Clear();

            switch (strGroup)
            {
                case "guibitdevice":
                    {
                        SetSeparator(".");

                        cbDevType.Items.Add("X");
                        cbDevType.Items.Add("Y");
                        cbDevType.Items.Add("M");
                        cbDevType.Items.Add("L");
                        cbDevType.Items.Add("B");
                        cbDevType.Items.Add("F");
                        cbDevType.Items.Add("TS");
                        cbDevType.Items.Add("TC");
                        cbDevType.Items.Add("CS");
                        cbDevType.Items.Add("CC");
                        cbDevType.Items.Add("D");
                        cbDevType.Items.Add("W");
                        cbDevType.Items.Add("R");

                        m_Tbl[128] = "X";
                        m_Tbl[129] = "Y";
                        m_Tbl[131] = "M";
                        m_Tbl[130] = "M";
                        m_Tbl[132] = "L";
                        m_Tbl[230] = "B";
                        m_Tbl[133] = "F";
                        m_Tbl[224] = "TS";
                        m_Tbl[225] = "TC";
                        m_Tbl[226] = "CS";
                        m_Tbl[227] = "CC";
                        m_Tbl[0] = "D";
                        m_Tbl[1] = "D";
                        m_Tbl[2] = "W";
                        m_Tbl[15] = "R";
                        break;
                    }
                case "guiworddevice":
                    {
                        cbDevType.Items.Add("X");
                        cbDevType.Items.Add("Y");
                        cbDevType.Items.Add("M");
                        cbDevType.Items.Add("L");
                        cbDevType.Items.Add("F");
                        cbDevType.Items.Add("TN");
                        cbDevType.Items.Add("CN");
                        cbDevType.Items.Add("D");
                        cbDevType.Items.Add("W");
                        cbDevType.Items.Add("R");

                        m_Tbl[128] = "X";
                        m_Tbl[129] = "Y";
                        m_Tbl[131] = "M";
                        m_Tbl[130] = "M";
                        m_Tbl[132] = "L";
                        m_Tbl[133] = "F";
                        m_Tbl[96] = "TN";
                        m_Tbl[97] = "CN";
                        m_Tbl[0] = "D";
                        m_Tbl[1] = "D";
                        m_Tbl[2] = "W";
                        m_Tbl[15] = "R";
                        break;
                    }
                case "guidsystemdevice":
                    {
                        cbDevType.Items.Add("D");
                        m_Tbl[0] = "D";
                        break;
                    }
            }
        }

    }
}
