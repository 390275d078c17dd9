/*
 * Fills the device-type combo box for one of three groups and records, in m_Tbl, which numeric
 * codes stand for each listed type name. The constructor creates the empty table, so
 * ControlInitialize has to run after construction. Several codes can share one visible name: 0x82
 * and 0x83 both give "M", and 0x00 and 0x01 both give "D".
 */
using System;
using System.Collections;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MITFXCPU
{
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
    {
        private System.ComponentModel.IContainer components = null;

        public DeviceControl()
        {
            // デザイナ サポートに必要です
            InitializeComponent();

            // The table starts empty here, and ControlInitialize only adds entries to it, so this
            // step must come first.
            m_Tbl = new Hashtable();
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード 
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceControl));
            // 
            // DeviceControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DeviceControl";
        }
        #endregion

        /// <summary>
        /// strGroup alone decides the contents, and usModel and strAddress are not read. An unknown
        /// group leaves both the combo box and m_Tbl empty. Calling this twice appends duplicate
        /// combo items, while the table entries are just overwritten.
        /// </summary>
        public override void ControlInitialize(string strGroup, UInt16 usModel, string strAddress)
        {
            // デバイス種類
            System.Windows.Forms.ComboBox cbType	= (System.Windows.Forms.ComboBox)ControlGet("ComboDeviceType");

            switch(strGroup)
            {
                case "guidsystemdevice":		// システムデバイス
                    cbType.Items.Add("D");  m_Tbl[(int)0x00] = "D";
                    break;

                case "guibitdevice":		// ビットデバイス
                    cbType.Items.Add("X");  m_Tbl[(int)0x80] = "X";
                    cbType.Items.Add("Y");  m_Tbl[(int)0x81] = "Y";
                    cbType.Items.Add("M");  m_Tbl[(int)0x82] = "M";
                    // 0x83 gets no combo item of its own and resolves to the "M" already listed.
                    m_Tbl[(int)0x83] = "M";
                    cbType.Items.Add("S");  m_Tbl[(int)0x87] = "S";
                    cbType.Items.Add("TS"); m_Tbl[(int)0xe0] = "TS";
                    cbType.Items.Add("CS"); m_Tbl[(int)0xe1] = "CS";
                    // Two codes, 0x00 and 0x01, map to this single "D" entry.
                    cbType.Items.Add("D");  m_Tbl[(int)0x00] = "D"; m_Tbl[(int)0x01] = "D";
                    cbType.Items.Add("R");  m_Tbl[(int)0x0f] = "R";

                    // Only the bit group calls SetSeparator; the word and system groups never do.
                    SetSeparator(".");
                    break;

                case "guiworddevice":		// ワードデバイス
                    cbType.Items.Add("X");  m_Tbl[(int)0x80] = "X";
                    cbType.Items.Add("Y");  m_Tbl[(int)0x81] = "Y";
                    cbType.Items.Add("M");  m_Tbl[(int)0x82] = "M";
                    m_Tbl[(int)0x83] = "M";
                    cbType.Items.Add("S");  m_Tbl[(int)0x87] = "S";
                    // The word group lists TN and CN, keyed by 0x60 to 0x62, where the bit group
                    // lists TS and CS, keyed by 0xe0 and 0xe1.
                    cbType.Items.Add("TN"); m_Tbl[(int)0x60] = "TN";
                    cbType.Items.Add("CN"); m_Tbl[(int)0x61] = "CN";  m_Tbl[(int)0x62] = "CN";
                    cbType.Items.Add("D");  m_Tbl[(int)0x00] = "D";   m_Tbl[(int)0x01] = "D";
                    cbType.Items.Add("R");  m_Tbl[(int)0x0f] = "R";
                    break;
            }
        }
	}
}
