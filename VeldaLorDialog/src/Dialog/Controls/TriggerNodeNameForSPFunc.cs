/*
 * Builds a panel with an explanation label and a cell range picker for a dialog. The constructor
 * first lets the designer code create both controls and read their layout and text from the
 * class's resource file. It then replaces the label text and the picker captions with strings
 * looked up through RemoteStringManager. The host reaches the picker only through the
 * ICellRangeSelectCtrl property, which returns the same instance that sits on this panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using ObsaTia;
using APSTLw;

using VeldaLor.Interface;
using VeldaLor.UtilStr;
using VeldaLor.Dialog;

namespace VeldaLor.Dialog.Controls
{
    /// <summary>
    /// 설명 문자열과 셀 범위 선택 컨트롤을 보여주는 UserControl 클래스입니다. 
    /// </summary>
    public class TriggerNodeNameForSPFunc : System.Windows.Forms.UserControl, IVeldaLorDialogInit
    {
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Shows the explanation text; the resource value set in InitializeComponent is overwritten
        /// by the RemoteStringManager string in InitializeString.
        /// </summary>
        private System.Windows.Forms.Label SPFuncTimeExplanationlbl;
        /// <summary>
        /// Picker exposed through the CellRangeSelectCtrl property; InitializeComponent sets its
        /// DataKey to null and DialogCloseWhenCellSelecting to false.
        /// </summary>
        private CellRangeSelectCtrl cellrangeselectctrl;

        /// <summary>
        /// 이 클래스에서 사용되는 CellRangeSelectCtrl에 접근할 수 있는 프로퍼티입니다.
        /// </summary>
        public ICellRangeSelectCtrl CellRangeSelectCtrl
        {
            // Returns the instance this panel holds, so the host's changes show here too.
            get { return cellrangeselectctrl; }
        }

        ///<summary>
        ///Class의 생성자입니다. 코드에 의해 생성되면 다음의 순으로 정해진 메소드를 호출합니다.<br></br>
        ///1. InitializeComponent() : 기본 컨트롤을 생성합니다.<br></br>
        ///2. InitializeString() : 문자열 데이터를 Resource에서 읽어 컨트롤에 적용합니다.<br></br>
        ///3. InitializeControls() : 컨트롤을 초기화합니다.
        ///</summary>
        public TriggerNodeNameForSPFunc()
        {
            // Must run first, because InitializeString writes to the label and range picker that
            // this call creates.
            InitializeComponent();
            // 2. 문자열을 Resource에서 읽어 들입니다.
            InitializeString();
            // 3. Control을 초기화합니다.
            InitializeControls();
        }

        /// <summary>
        /// 이 함수는 지우는데 필요한 코드를 포함하여 사용하는 모든 리소스들은 정리합니다.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent never creates components, so it stays null here. Managed objects
            // are disposed only when disposing is true.
            if( disposing && components != null )
                components.Dispose();

            // Runs whether or not disposing is true, after the container check, so the base
            // control always releases its own resources.
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// 디자이너 지원에 필요한 메소드입니다. 
        /// 이 메소드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager iManager = new System.Resources.ResourceManager(typeof(TriggerNodeNameForSPFunc));
            this.cellrangeselectctrl = new VeldaLor.Dialog.Controls.CellRangeSelectCtrl();
            this.SPFuncTimeExplanationlbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cellrangeselectctrl
            // 
            this.cellrangeselectctrl.AccessibleDescription = iManager.GetString("cellrangeselectctrl.AccessibleDescription");
            this.cellrangeselectctrl.AccessibleName = iManager.GetString("cellrangeselectctrl.AccessibleName");
            this.cellrangeselectctrl.Anchor = ((System.Windows.Forms.AnchorStyles)(iManager.GetObject("cellrangeselectctrl.Anchor")));
            this.cellrangeselectctrl.AutoScroll = ((bool)(iManager.GetObject("cellrangeselectctrl.AutoScroll")));
            this.cellrangeselectctrl.AutoScrollMargin = ((System.Drawing.Size)(iManager.GetObject("cellrangeselectctrl.AutoScrollMargin")));
            this.cellrangeselectctrl.AutoScrollMinSize = ((System.Drawing.Size)(iManager.GetObject("cellrangeselectctrl.AutoScrollMinSize")));
            this.cellrangeselectctrl.BackgroundImage = ((System.Drawing.Image)(iManager.GetObject("cellrangeselectctrl.BackgroundImage")));
            this.cellrangeselectctrl.DataKey = null;
            this.cellrangeselectctrl.DialogCloseWhenCellSelecting = false;
            this.cellrangeselectctrl.Dock = ((System.Windows.Forms.DockStyle)(iManager.GetObject("cellrangeselectctrl.Dock")));
            this.cellrangeselectctrl.Enabled = ((bool)(iManager.GetObject("cellrangeselectctrl.Enabled")));
            this.cellrangeselectctrl.Font = ((System.Drawing.Font)(iManager.GetObject("cellrangeselectctrl.Font")));
            this.cellrangeselectctrl.ImeMode = ((System.Windows.Forms.ImeMode)(iManager.GetObject("cellrangeselectctrl.ImeMode")));
            this.cellrangeselectctrl.IsStaticTitleText = false;
            this.cellrangeselectctrl.Location = ((System.Drawing.Point)(iManager.GetObject("cellrangeselectctrl.Location")));
            this.cellrangeselectctrl.Name = "cellrangeselectctrl";
            this.cellrangeselectctrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(iManager.GetObject("cellrangeselectctrl.RightToLeft")));
            this.cellrangeselectctrl.Size = ((System.Drawing.Size)(iManager.GetObject("cellrangeselectctrl.Size")));
            this.cellrangeselectctrl.TabIndex = ((int)(iManager.GetObject("cellrangeselectctrl.TabIndex")));
            this.cellrangeselectctrl.TitleBackColor = System.Drawing.SystemColors.Control;
            this.cellrangeselectctrl.TitleColor = System.Drawing.SystemColors.ControlText;
            this.cellrangeselectctrl.TitleText = "";
            this.cellrangeselectctrl.Visible = ((bool)(iManager.GetObject("cellrangeselectctrl.Visible")));
            // 
            // SPFuncTimeExplanationlbl
            // 
            this.SPFuncTimeExplanationlbl.AccessibleDescription = iManager.GetString("SPFuncTimeExplanationlbl.AccessibleDescription");
            this.SPFuncTimeExplanationlbl.AccessibleName = iManager.GetString("SPFuncTimeExplanationlbl.AccessibleName");
            this.SPFuncTimeExplanationlbl.Anchor = ((System.Windows.Forms.AnchorStyles)(iManager.GetObject("SPFuncTimeExplanationlbl.Anchor")));
            this.SPFuncTimeExplanationlbl.AutoSize = ((bool)(iManager.GetObject("SPFuncTimeExplanationlbl.AutoSize")));
            this.SPFuncTimeExplanationlbl.Dock = ((System.Windows.Forms.DockStyle)(iManager.GetObject("SPFuncTimeExplanationlbl.Dock")));
            this.SPFuncTimeExplanationlbl.Enabled = ((bool)(iManager.GetObject("SPFuncTimeExplanationlbl.Enabled")));
            this.SPFuncTimeExplanationlbl.Font = ((System.Drawing.Font)(iManager.GetObject("SPFuncTimeExplanationlbl.Font")));
            this.SPFuncTimeExplanationlbl.Image = ((System.Drawing.Image)(iManager.GetObject("SPFuncTimeExplanationlbl.Image")));
            this.SPFuncTimeExplanationlbl.ImageAlign = ((System.Drawing.ContentAlignment)(iManager.GetObject("SPFuncTimeExplanationlbl.ImageAlign")));
            this.SPFuncTimeExplanationlbl.ImageIndex = ((int)(iManager.GetObject("SPFuncTimeExplanationlbl.ImageIndex")));
            this.SPFuncTimeExplanationlbl.ImeMode = ((System.Windows.Forms.ImeMode)(iManager.GetObject("SPFuncTimeExplanationlbl.ImeMode")));
            this.SPFuncTimeExplanationlbl.Location = ((System.Drawing.Point)(iManager.GetObject("SPFuncTimeExplanationlbl.Location")));
            this.SPFuncTimeExplanationlbl.Name = "SPFuncTimeExplanationlbl";
            this.SPFuncTimeExplanationlbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(iManager.GetObject("SPFuncTimeExplanationlbl.RightToLeft")));
            this.SPFuncTimeExplanationlbl.Size = ((System.Drawing.Size)(iManager.GetObject("SPFuncTimeExplanationlbl.Size")));
            this.SPFuncTimeExplanationlbl.TabIndex = ((int)(iManager.GetObject("SPFuncTimeExplanationlbl.TabIndex")));
            this.SPFuncTimeExplanationlbl.Text = iManager.GetString("SPFuncTimeExplanationlbl.Text");
            this.SPFuncTimeExplanationlbl.TextAlign = ((System.Drawing.ContentAlignment)(iManager.GetObject("SPFuncTimeExplanationlbl.TextAlign")));
            this.SPFuncTimeExplanationlbl.Visible = ((bool)(iManager.GetObject("SPFuncTimeExplanationlbl.Visible")));
            // 
            // $this
            // 
            this.AccessibleDescription = iManager.GetString("$this.AccessibleDescription");
            this.AccessibleName = iManager.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(iManager.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(iManager.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(iManager.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(iManager.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.SPFuncTimeExplanationlbl);
            this.Controls.Add(this.cellrangeselectctrl);
            this.Enabled = ((bool)(iManager.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(iManager.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(iManager.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(iManager.GetObject("$this.Location")));
            this.Name = "TriggerNodeNameForSPFunc";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(iManager.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(iManager.GetObject("$this.Size")));
            this.Load += new System.EventHandler(this.TriggerNodeNameForSPFunc_Load);
            this.ResumeLayout(false);
        }
        #endregion

        ///<summary>
        ///Client의 Language에 맞게 문자열을 변환시킵니다. Resource에서 문자열을 읽어들여 컨트롤에 적용합니다.
        ///</summary>
        public void InitializeString()
        {
            // Runs after InitializeComponent, so these strings replace the label text from the
            // resource file and the empty TitleText set there.
            SPFuncTimeExplanationlbl.Text = RemoteStringManager.GetString("VeldaLor.Dialog.TriggerNodeNameExplanation");
            // Text and TitleText use the same key, so both show one caption.
            cellrangeselectctrl.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
            cellrangeselectctrl.TitleText = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
        }

        ///<summary>
        ///user control의 Initialize를 담당하고 있습니다.
        ///</summary>
        public void InitializeControls()
        {
        }

        /// <summary>
        /// 이 컨트롤의 data binding 부분입니다.
        /// </summary>
        public void InitializeDataBindings()
        {
        }

        /// <summary>
        /// Attached to Load in InitializeComponent; its body is empty, so loading adds nothing
        /// beyond the setup the constructor already did.
        /// </summary>
        private void TriggerNodeNameForSPFunc_Load(object sender, System.EventArgs e)
        {
        }
    }
}
