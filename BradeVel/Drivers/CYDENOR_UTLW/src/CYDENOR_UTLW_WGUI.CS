using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.CYDENOR_UTLW
{
    /// <summary>
    /// 驅動程式相關屬性類別
    /// </summary>
    public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
    {
        /// <summary>
        /// 建構子
        /// </summary>
        public DriverProperty()
        {
        }

        /// <summary>
        /// 產生新 GUI 控制項
        /// </summary>
        /// <param name="DriverID">驅動程式ID</param>
        /// <param name="Group">通訊功能介面名稱</param>
        /// <returns>新 GUI 控制項</returns>
        public override IDriverControl NewGUI(uint DriverID, string Group)
        {
            IDriverControl uuIUDGUI = null;

            if (Group == "guiportsio")
            {
                uuIUDGUI = (IDriverControl)new UTLW_Port();
            }
            else if (Group == "guimachinesio")
            {
                uuIUDGUI = (IDriverControl)new UTLW_Machine();
            }
            else if (Group == "guibitdevice")
            {
                uuIUDGUI = (IDriverControl)new UTLW_Device();
            }
            else if (Group == "guiworddevice")
            {
                uuIUDGUI = (IDriverControl)new UTLW_Device();
            }
            else if (Group == "guidsystemdevice")
            {
                uuIUDGUI = (IDriverControl)new UTLW_Device();
            }

            if (uuIUDGUI == null)
                return null;

            ((DriverControl)uuIUDGUI).DriverAPIs = DriverAPIs(DriverID);//Export API;
            ((DriverControl)uuIUDGUI).Group = Group;

            return uuIUDGUI;
        }

        /// <summary>
        /// 查詢
        /// </summary>
        /// <param name="DriverID">驅動程式ID</param>
        /// <param name="Key">查詢項目</param>
        /// <returns>結果</returns>
        public override uint InQuiry(uint DriverID, string Key)
        {
            return base.InQuiry(DriverID, Key);
        }

        /// <summary>
        /// 取得節點的摘要
        /// </summary>
        /// <param name="DriverID">驅動程式ID</param>
        /// <param name="strKey">查詢項目</param>
        /// <returns>節點摘要</returns>
        public override object GetPropertySummary(uint DriverID, string strKey)
        {
            DriverControl uuIUDGUI = null;

            switch (strKey)
            {
                case "[node,summary]":
                    {
                        uuIUDGUI = NewGUI(DriverID, "guimachinesio") as DriverControl;
                    }
                    break;
                case "[sio,summary]":
                    {
                        uuIUDGUI = NewGUI(DriverID, "guiportsio") as DriverControl;
                    }
                    break;
                default:
                    break;
            }

            if (uuIUDGUI == null)
                return null;

            return uuIUDGUI.GetSummary();
        }

        /// <summary>
        /// 取得驅動程式註冊名稱
        /// </summary>
        /// <param name="DriverID">驅動程式ID</param>
        /// <returns>驅動程式名稱</returns>
        public override object GetPropertyName(uint DriverID)
        {
            string uuResourcePath = String.Format("{0}.String", this.GetType().Namespace);
            ResourceManager uuSysSource = new ResourceManager(uuResourcePath, Assembly.GetExecutingAssembly());

            return (uuSysSource.GetString("Name"));
        }

        /// <summary>
        /// 取得驅動程式廠商
        /// </summary>
        /// <param name="DriverID">驅動程式ID</param>
        /// <returns>廠商名稱</returns>
        public override object GetPropertyMakerName(uint DriverID)
        {
            string uuResourcePath = String.Format("{0}.String", this.GetType().Namespace);
            ResourceManager uuSysSource = new ResourceManager(uuResourcePath, Assembly.GetExecutingAssembly());

            return (uuSysSource.GetString("MakerName"));
        }
    }

    /// <summary>
    /// 裝置GUI
    /// </summary>
    public class UTLW_Device : BradeVel.BaseClasses.EditDriver.DeviceControl
    {
        private const int CYDENOR_UTLW_DEVCODE_MW = 0;
        private const int CYDENOR_UTLW_DEVCODE_MD = 2;
        private const int CYDENOR_UTLW_DEVCODE_KW = 3;
        private const int CYDENOR_UTLW_DEVCODE_SW = 4;
        private const int CYDENOR_UTLW_DEVCODE_M = 230;
        private const int CYDENOR_UTLW_DEVCODE_S = 231;
        private const int CYDENOR_UTLW_DEVCODE_IW = 1; //Not support
        private const int CYDENOR_UTLW_DEVCODE_QW = 6; //Not support
        private const int CYDENOR_UTLW_DEVCODE_IX = 232; //Not support
        private const int CYDENOR_UTLW_DEVCODE_QX = 233; //Not support

        private const string CYDENOR_UTLW_DEFAULT_SEPARATOR = ":X";
        private const string CYDENOR_UTLW_IO_BIT_SEPARATOR = ".";

        private System.Collections.Hashtable m_NoSupportDevice;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 建構子
        /// </summary>
        public UTLW_Device()
        {
            // 此為設計工具設計工具所需的遺失呼叫
            InitializeComponent();

            m_Tbl = new Hashtable();
            m_NoSupportDevice = new Hashtable();

            ComboBox uuComDeviceType = (ComboBox)ControlGet("ComboDeviceType");
            uuComDeviceType.SelectedValueChanged += new EventHandler(DeviceChanged);
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) { 
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        // Event
        private void DeviceChanged(object sender, EventArgs e)
        {
            if (this.Group != "guibitdevice")
                return;
            try
            {
                ComboBox uuComDeviceType = (ComboBox)ControlGet("ComboDeviceType");
                if (uuComDeviceType.Text == (string)m_NoSupportDevice[CYDENOR_UTLW_DEVCODE_IX] ||
                    uuComDeviceType.Text == (string)m_NoSupportDevice[CYDENOR_UTLW_DEVCODE_QX])
                    SetSeparator(CYDENOR_UTLW_IO_BIT_SEPARATOR);
                else
                    SetSeparator(CYDENOR_UTLW_DEFAULT_SEPARATOR);
            }
            catch
            {
                SetSeparator(CYDENOR_UTLW_DEFAULT_SEPARATOR);
            }
        }


        /// <summary>
        /// Device GUI Initialize
        /// </summary>
        /// <param name="strGroup">功能名稱</param>
        /// <param name="usModel">機型碼</param>
        /// <param name="strAddress">位址字串</param>
        public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
        {
            ComboBox uuComDeviceType = (ComboBox)ControlGet("ComboDeviceType");
            switch (strGroup)
            {
                case "guidsystemdevice":
                    uuComDeviceType.Items.Add("%MW");
                    m_Tbl[CYDENOR_UTLW_DEVCODE_MW] = "%MW";
                    SetSeparator(null);
                    break;
                case "guibitdevice":
                    uuComDeviceType.Items.Add("%M");
                    m_Tbl[CYDENOR_UTLW_DEVCODE_M] = "%M";

                    uuComDeviceType.Items.Add("%S");
                    m_Tbl[CYDENOR_UTLW_DEVCODE_S] = "%S";

                    uuComDeviceType.Items.Add("%MW");
                    m_Tbl[CYDENOR_UTLW_DEVCODE_MW] = "%MW";

                    uuComDeviceType.Items.Add("%MD");
                    m_Tbl[CYDENOR_UTLW_DEVCODE_MD] = "%MD";

                    uuComDeviceType.Items.Add("%KW");
                    m_Tbl[CYDENOR_UTLW_DEVCODE_KW] = "%KW";

                    uuComDeviceType.Items.Add("%SW");
                    m_Tbl[CYDENOR_UTLW_DEVCODE_SW] = "%SW";

                    m_NoSupportDevice[CYDENOR_UTLW_DEVCODE_IW] = "%IW";
                    m_NoSupportDevice[CYDENOR_UTLW_DEVCODE_QW] = "%QW";
                    m_NoSupportDevice[CYDENOR_UTLW_DEVCODE_IX] = "%IX";
                    m_NoSupportDevice[CYDENOR_UTLW_DEVCODE_QX] = "%QX";

                    SetSeparator(CYDENOR_UTLW_DEFAULT_SEPARATOR);
                    break;
                case "guiworddevice":
                    uuComDeviceType.Items.Add("%MW");
                    m_Tbl[CYDENOR_UTLW_DEVCODE_MW] = "%MW";

                    uuComDeviceType.Items.Add("%MD");
                    m_Tbl[CYDENOR_UTLW_DEVCODE_MD] = "%MD";

                    uuComDeviceType.Items.Add("%KW");
                    m_Tbl[CYDENOR_UTLW_DEVCODE_KW] = "%KW";

                    uuComDeviceType.Items.Add("%SW");
                    m_Tbl[CYDENOR_UTLW_DEVCODE_SW] = "%SW";

                    m_NoSupportDevice[CYDENOR_UTLW_DEVCODE_IW] = "%IW";
                    m_NoSupportDevice[CYDENOR_UTLW_DEVCODE_QW] = "%QW";

                    SetSeparator(null);
                    break;
            }
        }

        /// <summary>
        /// DataExchange
        /// </summary>
        /// <param name="bSave">是否為存取bool</param>
        /// <returns>執行結果</returns>
        public override uint DoDataExchange(bool bSave)
        {
            if (m_Tbl.Count != 0)
            {
                if (bSave == false)
                {
                    object uuRealDevieType = m_api["dev,model"];
                    ushort uuDriverModel = Convert.ToUInt16(uuRealDevieType);
                    string uuAddress = (string)m_api["dev,address"];
                    if (uuAddress != null && uuAddress.Length > 0)
                    {
                        byte[] uuTmpAddr = null;
                        bool isBit = false;
                        if (this.Group == "guibitdevice")
                        {
                            isBit = true;
                        }
                        if ((m_api.StringToDeviceItem(uuDriverModel, uuAddress, ref uuTmpAddr, isBit)) == 0)
                        {
                            if (this.Group != "guidsystemdevice" || m_api.IsSystemDeviceItem(uuTmpAddr) == true)
                            {
                                ushort uuDevCode = (ushort)uuTmpAddr[2];
                                uuDevCode |= (ushort)((ushort)uuTmpAddr[3] << 8);

                                if (m_Tbl[(int)uuDevCode] == null && m_NoSupportDevice[(int)uuDevCode] != null)
                                {
                                    ComboBox uuComDeviceType = (ComboBox)ControlGet("ComboDeviceType");
                                    uuComDeviceType.Items.Add(m_NoSupportDevice[(int)uuDevCode]);
                                    m_Tbl[(int)uuDevCode] = m_NoSupportDevice[(int)uuDevCode];
                                }
                            }
                        }
                    }
                }
            }
            return base.DoDataExchange(bSave);
        }

    }
}
