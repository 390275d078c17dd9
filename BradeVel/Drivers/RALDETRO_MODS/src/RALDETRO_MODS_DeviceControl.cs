// 備   註 : Offline(GUI)
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.BaseClasses.EditDriver.Interface;

namespace BradeVel.Drivers.RALDETRO_MODS
{
    /// <summary>
    /// Address editor for this driver. It hides the base control's lettered buttons and device-type
    /// combo box, checks typed addresses through m_api, and enables a details button only when the
    /// model series has a signal definition file.
    /// </summary>
    public class RALDETRO_MODS_DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
    {
        /// <summary>
        /// Created in the constructor after InitializeComponent. It supplies the warning texts and
        /// the SDF folder name, so DoesSignalFileExist must not run before construction finishes.
        /// </summary>
        private ResourceManager m_resxString;
        /// <summary>
        /// Static, so every instance of this control shares one value. While it is true, each
        /// repaint copies strAddress into EditAddress. Nothing in this class sets it.
        /// </summary>
        public static bool SignalFlag = false;

        public RALDETRO_MODS_DeviceControl()
        {
            // Get address TextBox.
            EditAddress = (TextBox)ControlGet("EditAddress");
            // Both controls are looked up by name in the base control, not created here. bnDetails
            // is the only control this class builds itself.
            ComboDeviceType = (ComboBox)ControlGet("ComboDeviceType");

            // Initialize components located in "*.designer.cs".
            InitializeComponent();

            // Retrieve the string resources under the currently executing assembly.
            m_resxString = new ResourceManager("BradeVel.Drivers.RALDETRO_MODS.RALDETRO_MODS_String", Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager res_loader = new ResourceManager(typeof(RALDETRO_MODS_DeviceControl));
            this.bnDetails = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // bnDetails
            //
            this.bnDetails.AccessibleDescription = res_loader.GetString("bnDetails.AccessibleDescription");
            this.bnDetails.AccessibleName = res_loader.GetString("bnDetails.AccessibleName");
            this.bnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(res_loader.GetObject("bnDetails.Anchor")));
            this.bnDetails.BackgroundImage = ((System.Drawing.Image)(res_loader.GetObject("bnDetails.BackgroundImage")));
            this.bnDetails.Dock = ((System.Windows.Forms.DockStyle)(res_loader.GetObject("bnDetails.Dock")));
            this.bnDetails.Enabled = ((bool)(res_loader.GetObject("bnDetails.Enabled")));
            this.bnDetails.FlatStyle = ((System.Windows.Forms.FlatStyle)(res_loader.GetObject("bnDetails.FlatStyle")));
            this.bnDetails.Font = ((System.Drawing.Font)(res_loader.GetObject("bnDetails.Font")));
            this.bnDetails.Image = ((System.Drawing.Image)(res_loader.GetObject("bnDetails.Image")));
            this.bnDetails.ImageAlign = ((System.Drawing.ContentAlignment)(res_loader.GetObject("bnDetails.ImageAlign")));
            this.bnDetails.ImageIndex = ((int)(res_loader.GetObject("bnDetails.ImageIndex")));
            this.bnDetails.ImeMode = ((System.Windows.Forms.ImeMode)(res_loader.GetObject("bnDetails.ImeMode")));
            this.bnDetails.Location = ((System.Drawing.Point)(res_loader.GetObject("bnDetails.Location")));
            this.bnDetails.Name = "bnDetails";
            this.bnDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(res_loader.GetObject("bnDetails.RightToLeft")));
            this.bnDetails.Size = ((System.Drawing.Size)(res_loader.GetObject("bnDetails.Size")));
            this.bnDetails.TabIndex = ((int)(res_loader.GetObject("bnDetails.TabIndex")));
            this.bnDetails.Text = res_loader.GetString("bnDetails.Text");
            this.bnDetails.TextAlign = ((System.Drawing.ContentAlignment)(res_loader.GetObject("bnDetails.TextAlign")));
            this.bnDetails.Visible = ((bool)(res_loader.GetObject("bnDetails.Visible")));
            this.bnDetails.Click += new System.EventHandler(this.bnDetails_Click);
            //
            // RALDETRO_MODS_DeviceControl
            //
            this.AccessibleDescription = res_loader.GetString("$this.AccessibleDescription");
            this.AccessibleName = res_loader.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(res_loader.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(res_loader.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(res_loader.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(res_loader.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.bnDetails);
            this.Enabled = ((bool)(res_loader.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(res_loader.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(res_loader.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(res_loader.GetObject("$this.Location")));
            this.Name = "RALDETRO_MODS_DeviceControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(res_loader.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(res_loader.GetObject("$this.Size")));
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.EditAddress_Paint);
            this.Controls.SetChildIndex(this.bnDetails, 0);
            this.ResumeLayout(false);

        }

        public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
        {
            ComboBox cbDeviceType = (ComboBox)ControlGet("ComboDeviceType");

            // 取得PLC轉變的規格
            usModelSeries = (ushort)((usModel >> 8) & 0xff);

            // The button stays disabled when the series has no SDF file, so the signal picker
            // cannot open without its data.
            bnDetails.Enabled = DoesSignalFileExist(usModelSeries);

            //RALDETRO-MODS隱藏Button A,B,C,D,E,F
            ControlShow("BtnA", false);
            ControlShow("BtnB", false);
            ControlShow("BtnC", false);
            ControlShow("BtnD", false);
            ControlShow("BtnE", false);
            ControlShow("BtnF", false);
            cbDeviceType.Visible = false;

            // Only bit devices get a separator, the comma. It matches the "00000,00" placeholder
            // used for bit addresses further down.
            switch (strGroup)
            {
                case "guidsystemdevice":
                    break;
                case "guibitdevice":
                    SetSeparator(",");
                    break;
                case "guiworddevice":
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 處理物件初始化
        /// 
        /// 利用Model造型來取得傳送時造型的規格
        /// </summary>
        /// <param name="usModel"></param>
        public void ControlInitialize(ushort usModel)
        {
            // 取得PLC轉變的規格
            usModelSeries = (ushort)((usModel >> 8) & 0xff);

            // Same steps as the overload above, but there is no group switch, so no separator is
            // set.
            bnDetails.Enabled = DoesSignalFileExist(usModelSeries);

            //RALDETRO-MODS隱藏Button A,B,C,D,E,F
            ControlShow("BtnA", false);
            ControlShow("BtnB", false);
            ControlShow("BtnC", false);
            ControlShow("BtnD", false);
            ControlShow("BtnE", false);
            ControlShow("BtnF", false);

            ComboBox cbDeviceType = (ComboBox)ControlGet("ComboDeviceType");
            cbDeviceType.Visible = false;
        }

        /// <summary>
        /// With bSave true, the text box is checked and stored in m_api; with false, the stored
        /// address is loaded into the text box. It returns 0 on success and 0xffffffff on any
        /// failure, including exceptions.
        /// </summary>
        public override uint DoDataExchange(bool bSave)
        {
            Object objDevice;
            UInt16 usModel;
            String strAddress;
            TextBox EditAddress;
            byte[] pbyDeviceItem = null;
            bool bGroupDevice = false;  //是否為Bit Device
            byte bySystemDeviceNumber; //系統裝置代號

            try
            {
                objDevice = m_api["dev,model"];
                usModel = Convert.ToUInt16(objDevice);

                EditAddress = (TextBox)ControlGet("EditAddress");

                if (bSave)
                {
                    // An empty entry is rejected at once and the text box keeps its focus state.
                    if (EditAddress.Text.Length <= 0)
                    {
                        return 0xffffffff;
                    }
                    else
                    {
                        strAddress = EditAddress.Text;
                        bGroupDevice = false;
                        if (Group == "guibitdevice")
                        {
                            bGroupDevice = true;
                            // BitFlag is set here but never cleared by this class, so later calls
                            // still treat the control as a bit device.
                            BitFlag = true;
                        }

                        // The text must be at most 32 characters. It must parse to a device item
                        // and convert back, so the text stored is the canonical form from
                        // DeviceItemToString, not the raw entry. The system group also requires a
                        // system device item.
                        if (strAddress.Length <= 32
                            && m_api.StringToDeviceItem(usModel, strAddress, ref pbyDeviceItem, bGroupDevice) == 0
                            && m_api.DeviceItemToString(usModel, pbyDeviceItem, ref strAddress, bGroupDevice) == 0
                            && (Group != "guidsystemdevice" || m_api.IsSystemDeviceItem(pbyDeviceItem)))
                        {
                            m_api["dev,address"] = strAddress;
                            return 0;
                        }
                        else
                        {
                            // Invalid input is selected and focused so the user can retype it. The
                            // method then falls through to the final 0xffffffff.
                            EditAddress.SelectAll();
                            EditAddress.Focus();
                        }
                    }
                }
                else
                {
                    strAddress = (String)m_api["dev,address"];
                    bGroupDevice = false;
                    if (Group == "guibitdevice")
                    {
                        bGroupDevice = true;
                        BitFlag = true;
                    }

                    // A null or unparsable stored address, or a non-system address in the system
                    // group, goes to the default-address branch.
                    if (strAddress != null
                        && m_api.StringToDeviceItem(usModel, strAddress, ref pbyDeviceItem, bGroupDevice) == 0
                        && (Group != "guidsystemdevice" || m_api.IsSystemDeviceItem(pbyDeviceItem)))
                    {
                        m_api.DeviceItemToString(usModel, pbyDeviceItem, ref strAddress, bGroupDevice);
                        EditAddress.Text = strAddress.Substring(0);
                        return 0;
                    }
                    else
                    {
                        // These values select the default address per group: 0 for the system
                        // group, 1 for the bit group, 2 for every other group.
                        if (Group == "guidsystemdevice")
                        {
                            bySystemDeviceNumber = 0;
                        }
                        else if (Group == "guibitdevice")
                        {
                            bySystemDeviceNumber = 1;
                        }
                        else
                        {
                            bySystemDeviceNumber = 2;
                        }

                        if (m_api.GetDefaultAddress(usModel, bySystemDeviceNumber, ref pbyDeviceItem) == 0
                            && m_api.DeviceItemToString(usModel, pbyDeviceItem, ref strAddress, bGroupDevice) == 0)
                        {
                            m_api["dev,address"] = strAddress;
                            // The default is stored first, so the recursive call finds a valid
                            // address and fills the text box.
                            return DoDataExchange(bSave);
                        }
                    }
                }
            }
            catch
            {
                return 0xffffffff;
            }

            return 0xffffffff;
        }

        /// <summary>
        /// UpdateData(true) is called twice. The second result decides what the text box shows
        /// before the picker opens.
        /// </summary>
        private void bnDetails_Click(object sender, EventArgs e)
        {
            UpdateData(true);

            // The file is checked again because it may have gone missing since ControlInitialize
            // enabled the button.
            if (!DoesSignalFileExist(usModelSeries))
            {
                MessageBox.Show(this, m_resxString.GetString("NotExists"), m_resxString.GetString("TitleWarn"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A nonzero result shows a zero placeholder in the format that BitFlag selects. Zero
            // shows the address that m_api holds.
            if (UpdateData(true) != 0)
            {
                if (BitFlag)
                {
                    EditAddress.Text = "00000,00";
                }
                else
                {
                    EditAddress.Text = "00000";
                }
            }
            else
            {
                EditAddress.Text = (String)m_api["dev,address"];
            }

            // The picker (GALBETO's, shared) writes its choice straight into EditAddress, so
            // SignalFlag stays off: the Paint handler would copy the old strAddress back over it.
            strAddress = EditAddress.Text;
            // The picker receives this control and runs modally. It is disposed as soon as it
            // closes.
            SignalName frmSignalName = new SignalName(this);
            frmSignalName.ShowDialog();
            frmSignalName.Dispose();
        }

        /// <summary>
        /// In InitializeComponent this is attached to the control's own Paint event, not to the
        /// text box's. It does nothing unless SignalFlag is true.
        /// </summary>
        private void EditAddress_Paint(object sender, PaintEventArgs e)
        {
            if (SignalFlag == true)
            {
                if (strAddress == null)
                {
                    if (BitFlag)
                    {
                        EditAddress.Text = "00000,00";
                    }
                    else
                    {
                        EditAddress.Text = "00000";
                    }
                }
                else
                {
                    EditAddress.Text = strAddress;
                }
            }
        }

        private bool DoesSignalFileExist(ushort usSeries)
        {
            // The series is padded to three digits: 5 gives SER_005.sdf. The upper limit is
            // SER_255.sdf, because the series comes from one byte.
            FileName = string.Format("SER_{0:d3}.sdf", usSeries);
            Assembly thisExe = Assembly.GetAssembly(this.GetType());
            // The path is the directory of the assembly that defines this control's runtime type,
            // followed by a separator and then the SDFDir resource string.
            path = string.Format("{0}{1}", System.IO.Path.GetDirectoryName(thisExe.Location), System.IO.Path.DirectorySeparatorChar);
            // FileName and path are kept in fields as a side effect, so the full path of the last
            // check can be read from outside the class.
            path = path + m_resxString.GetString("SDFDir") + FileName;
            if (!File.Exists(path))
            {
                return false;
            }

            return true;
        }

        public TextBox EditAddress;
        public ComboBox ComboDeviceType;
        private Button bnDetails;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private string FileName;
        /// <summary>
        /// Set from the text box just before the picker opens. EditAddress_Paint reads it back when
        /// SignalFlag is on.
        /// </summary>
        public string strAddress;
        public string path;
        /// <summary>
        /// Chooses the placeholder: "00000,00" for bit devices and "00000" otherwise.
        /// </summary>
        public bool BitFlag = false;
        /// <summary>
        /// Set by either ControlInitialize overload. The details button uses it to check the file
        /// again.
        /// </summary>
        public ushort usModelSeries;
    }
}
