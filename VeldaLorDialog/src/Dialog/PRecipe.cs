/*
 * A recipe settings form: it reads settings from a parameter table, lets the user pick a device,
 * data direction, cell range, record-number sources for write and read, and triggers, then writes
 * the settings into the response table. SetParameter has to run before the form loads, because the
 * Load handler reads paramter_table. On Load the saved tab is restored, every control is filled
 * from the table, and the sample picture is drawn. Changing the layout direction, the cell range
 * or the symbol checkbox recomputes the device count and the record count from the selected cells.
 * Both counts reuse the StartPoint and EndPoint fields.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using VeldaLor.Dialog.Controls;
using VeldaLor.Util;
using VeldaLor.OCXDefine;
using VeldaLor.CommonIF;


namespace VeldaLor.Dialog
{
    /// <summary>
    /// PRecipeClass の概要の説明です。
    /// </summary>
    public class PRecipe : RBasicForm,VeldaLor.Interface.IVeldaLorDialogInit
    {
        private System.ComponentModel.IContainer components;

        #region ローカル変数(Private)定義

        private System.Windows.Forms.TabPage FuncSetup;
        private System.Windows.Forms.GroupBox LayoutSetupgroupBox;
        private System.Windows.Forms.Label Patternlabel;
        private System.Windows.Forms.RadioButton VerticalBtn;
        private System.Windows.Forms.RadioButton HorizontalBtn;
        private System.Windows.Forms.Label GrupLayoutAttentionLabel;

        //***************************************************************************************
        //FW内部で使用する変数
        private string AreaCell;
        //***************************************************************************************

        #endregion

        #region 固定定数定義
        //***************************************************************************************
        // 固定定数
        //***************************************************************************************
        //対象セル上の開始点と終了点
        private System.Drawing.Point StartPoint;
        /// <summary>
        /// Together with StartPoint, this receives the corners of the selected cell range. It is
        /// overwritten on every CalcDeviceNumber and CalcRecodeNumber call, so it holds only the
        /// latest range.
        /// </summary>
        private System.Drawing.Point EndPoint;

        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.TabPage InvokeCondSetup;
        private System.Windows.Forms.TabPage RecordIndicationMethod;
        private System.Windows.Forms.GroupBox WritegroupBox;
        private System.Windows.Forms.GroupBox StaticgroupBox;
        private System.Windows.Forms.Label RecordNumlabel;
        private DeviceSetupCtrl deviceSetupCtrl1;
        private CellRangeSelectCtrl cellRangeSelectCtrl;
        private RecordNumberSetCtrl WriteRecNumSetCtrl;
        private RecordNumberSetCtrl ReadRecNumSetCtrl;
        private Label SampleViewlabel;
        private Label SampleImgLabel;
        private Label SampleImgExpalinLabel;
        /// <summary>
        /// Image ids indexed as [device type, layout (0 vertical, 1 horizontal), device-address
        /// flag 0/1] in SetSampleViewByThisSetup. For example, [0,0,0] gives 62 and [1,1,1] gives
        /// 66. The first dimension has length 2, so a device type cast above 1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        private int[,,] SampleViewArray = new int[,,] { 
                                                        { { 62, 61}, { 64, 63 } }, 
                                                        { { 62, 65}, { 64, 66 } } 
                                                        };
        private VeldaLor.Dialog.Controls.VHArrowLabel vhArrowLabel1;
        /// <summary>
        /// Read-only counter with Maximum 65536. It is filled by RecalcRecodeNum and saved as
        /// PaveLength.
        /// </summary>
        private VeldaLor.Dialog.Controls.NumericUpDownReadOnly RecordNumUpDown;
        private GroupBox groupBox1;
        private Button PlaceNumberToCellsBtn;
        private Label RecordNumberExplanation;
        private TriggerSetupCtrl triggerSetupCtrl1;

        #endregion

        /// <summary>
        /// InitializeComponent must come first, because InitializeString and InitializeControls
        /// both touch the controls it creates.
        /// </summary>
        public PRecipe()
        {
            InitializeComponent();

            InitializeString();		//多言語対応

            InitializeControls();
        }


        /// <summary>
        /// Stores the received table as the data that PRecipe_Load reads later. Each range control
        /// gets this form as its parent range control. The record-number controls then check the
        /// write and read node names held in that table.
        /// </summary>
        public override void SetParameter(System.Collections.Hashtable recv_parameter_table)
        {
            base.SetParameter(recv_parameter_table);

            //データを代入しているテーブルを取得する

            paramter_table.data_table = recv_parameter_table;
            cellRangeSelectCtrl.SetParentRangeCtrl(this);
            WriteRecNumSetCtrl.SetParentRangeCtrl(this);
            WriteRecNumSetCtrl.CheckNodeName(paramter_table.WriteRecNode);

            ReadRecNumSetCtrl.SetParentRangeCtrl(this);
            ReadRecNumSetCtrl.CheckNodeName(paramter_table.ReadRecNode);
        }

        /// <summary>
        ///  使用されているリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose( bool bDisposing )
        {
            // The radio buttons' images come from the resources and are disposed explicitly before
            // the buttons. base.Dispose still runs at the end, whether or not bDisposing is true.
            if( bDisposing )
            {
                if( components != null )
                    components.Dispose();

                if (VerticalBtn != null)
                {
                    if (VerticalBtn.Image != null)
                    {
                        VerticalBtn.Image.Dispose();
                    }
                    VerticalBtn.Dispose();
                }

                if (HorizontalBtn != null)
                {
                    if (HorizontalBtn.Image != null)
                    {
                        HorizontalBtn.Image.Dispose();
                    }
                    HorizontalBtn.Dispose();
                }
            }
            base.Dispose( bDisposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで修正しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PRecipe));
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.FuncSetup = new System.Windows.Forms.TabPage();
            this.deviceSetupCtrl1 = new VeldaLor.Dialog.Controls.DeviceSetupCtrl();
            this.LayoutSetupgroupBox = new System.Windows.Forms.GroupBox();
            this.PlaceNumberToCellsBtn = new System.Windows.Forms.Button();
            this.GrupLayoutAttentionLabel = new System.Windows.Forms.Label();
            this.RecordNumUpDown = new VeldaLor.Dialog.Controls.NumericUpDownReadOnly();
            this.RecordNumlabel = new System.Windows.Forms.Label();
            this.VerticalBtn = new System.Windows.Forms.RadioButton();
            this.Patternlabel = new System.Windows.Forms.Label();
            this.HorizontalBtn = new System.Windows.Forms.RadioButton();
            this.cellRangeSelectCtrl = new VeldaLor.Dialog.Controls.CellRangeSelectCtrl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SampleImgLabel = new System.Windows.Forms.Label();
            this.SampleImgExpalinLabel = new System.Windows.Forms.Label();
            this.vhArrowLabel1 = new VeldaLor.Dialog.Controls.VHArrowLabel();
            this.SampleViewlabel = new System.Windows.Forms.Label();
            this.RecordIndicationMethod = new System.Windows.Forms.TabPage();
            this.RecordNumberExplanation = new System.Windows.Forms.Label();
            this.WritegroupBox = new System.Windows.Forms.GroupBox();
            this.WriteRecNumSetCtrl = new VeldaLor.Dialog.Controls.RecordNumberSetCtrl();
            this.StaticgroupBox = new System.Windows.Forms.GroupBox();
            this.ReadRecNumSetCtrl = new VeldaLor.Dialog.Controls.RecordNumberSetCtrl();
            this.InvokeCondSetup = new System.Windows.Forms.TabPage();
            this.triggerSetupCtrl1 = new VeldaLor.Dialog.Controls.TriggerSetupCtrl();
            this.TabCtrl.SuspendLayout();
            this.FuncSetup.SuspendLayout();
            this.LayoutSetupgroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RecordNumUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.RecordIndicationMethod.SuspendLayout();
            this.WritegroupBox.SuspendLayout();
            this.StaticgroupBox.SuspendLayout();
            this.InvokeCondSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.Location = ((System.Drawing.Point)(resources.GetObject("button_OK.Location")));
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = ((System.Drawing.Size)(resources.GetObject("button_OK.Size")));
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("button_Cancel.Location")));
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("button_Cancel.Size")));
            // 
            // TabCtrl
            // 
            this.TabCtrl.AccessibleDescription = resources.GetString("TabCtrl.AccessibleDescription");
            this.TabCtrl.AccessibleName = resources.GetString("TabCtrl.AccessibleName");
            this.TabCtrl.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("TabCtrl.Alignment")));
            this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TabCtrl.Anchor")));
            this.TabCtrl.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("TabCtrl.Appearance")));
            this.TabCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TabCtrl.BackgroundImage")));
            this.TabCtrl.Controls.Add(this.FuncSetup);
            this.TabCtrl.Controls.Add(this.RecordIndicationMethod);
            this.TabCtrl.Controls.Add(this.InvokeCondSetup);
            this.TabCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TabCtrl.Dock")));
            this.TabCtrl.Enabled = ((bool)(resources.GetObject("TabCtrl.Enabled")));
            this.TabCtrl.Font = ((System.Drawing.Font)(resources.GetObject("TabCtrl.Font")));
            this.TabCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TabCtrl.ImeMode")));
            this.TabCtrl.ItemSize = ((System.Drawing.Size)(resources.GetObject("TabCtrl.ItemSize")));
            this.TabCtrl.Location = ((System.Drawing.Point)(resources.GetObject("TabCtrl.Location")));
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.Padding = ((System.Drawing.Point)(resources.GetObject("TabCtrl.Padding")));
            this.TabCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TabCtrl.RightToLeft")));
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.ShowToolTips = ((bool)(resources.GetObject("TabCtrl.ShowToolTips")));
            this.TabCtrl.Size = ((System.Drawing.Size)(resources.GetObject("TabCtrl.Size")));
            this.TabCtrl.TabIndex = ((int)(resources.GetObject("TabCtrl.TabIndex")));
            this.TabCtrl.Text = resources.GetString("TabCtrl.Text");
            this.TabCtrl.Visible = ((bool)(resources.GetObject("TabCtrl.Visible")));
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // FuncSetup
            // 
            this.FuncSetup.AccessibleDescription = resources.GetString("FuncSetup.AccessibleDescription");
            this.FuncSetup.AccessibleName = resources.GetString("FuncSetup.AccessibleName");
            this.FuncSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FuncSetup.Anchor")));
            this.FuncSetup.AutoScroll = ((bool)(resources.GetObject("FuncSetup.AutoScroll")));
            this.FuncSetup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("FuncSetup.AutoScrollMargin")));
            this.FuncSetup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("FuncSetup.AutoScrollMinSize")));
            this.FuncSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FuncSetup.BackgroundImage")));
            this.FuncSetup.Controls.Add(this.deviceSetupCtrl1);
            this.FuncSetup.Controls.Add(this.LayoutSetupgroupBox);
            this.FuncSetup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FuncSetup.Dock")));
            this.FuncSetup.Enabled = ((bool)(resources.GetObject("FuncSetup.Enabled")));
            this.FuncSetup.Font = ((System.Drawing.Font)(resources.GetObject("FuncSetup.Font")));
            this.FuncSetup.ImageIndex = ((int)(resources.GetObject("FuncSetup.ImageIndex")));
            this.FuncSetup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FuncSetup.ImeMode")));
            this.FuncSetup.Location = ((System.Drawing.Point)(resources.GetObject("FuncSetup.Location")));
            this.FuncSetup.Name = "FuncSetup";
            this.FuncSetup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FuncSetup.RightToLeft")));
            this.FuncSetup.Size = ((System.Drawing.Size)(resources.GetObject("FuncSetup.Size")));
            this.FuncSetup.TabIndex = ((int)(resources.GetObject("FuncSetup.TabIndex")));
            this.FuncSetup.Text = resources.GetString("FuncSetup.Text");
            this.FuncSetup.ToolTipText = resources.GetString("FuncSetup.ToolTipText");
            this.FuncSetup.Visible = ((bool)(resources.GetObject("FuncSetup.Visible")));
            // 
            // deviceSetupCtrl1
            // 
            this.deviceSetupCtrl1.AccessibleDescription = resources.GetString("deviceSetupCtrl1.AccessibleDescription");
            this.deviceSetupCtrl1.AccessibleName = resources.GetString("deviceSetupCtrl1.AccessibleName");
            this.deviceSetupCtrl1.AddDeviceAddress = false;
            this.deviceSetupCtrl1.AddNodeName = false;
            this.deviceSetupCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("deviceSetupCtrl1.Anchor")));
            this.deviceSetupCtrl1.AutoScroll = ((bool)(resources.GetObject("deviceSetupCtrl1.AutoScroll")));
            this.deviceSetupCtrl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("deviceSetupCtrl1.AutoScrollMargin")));
            this.deviceSetupCtrl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("deviceSetupCtrl1.AutoScrollMinSize")));
            this.deviceSetupCtrl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("deviceSetupCtrl1.BackgroundImage")));
            this.deviceSetupCtrl1.DeviceNumberReadOnly = false;
            this.deviceSetupCtrl1.DeviceType = VeldaLor.OCXDefine.tagDeviceTypeEnum.DTABYTE;
            this.deviceSetupCtrl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("deviceSetupCtrl1.Dock")));
            this.deviceSetupCtrl1.Enabled = ((bool)(resources.GetObject("deviceSetupCtrl1.Enabled")));
            this.deviceSetupCtrl1.Font = ((System.Drawing.Font)(resources.GetObject("deviceSetupCtrl1.Font")));
            this.deviceSetupCtrl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("deviceSetupCtrl1.ImeMode")));
            this.deviceSetupCtrl1.Location = ((System.Drawing.Point)(resources.GetObject("deviceSetupCtrl1.Location")));
            this.deviceSetupCtrl1.Name = "deviceSetupCtrl1";
            this.deviceSetupCtrl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("deviceSetupCtrl1.RightToLeft")));
            this.deviceSetupCtrl1.Size = ((System.Drawing.Size)(resources.GetObject("deviceSetupCtrl1.Size")));
            this.deviceSetupCtrl1.TabIndex = ((int)(resources.GetObject("deviceSetupCtrl1.TabIndex")));
            this.deviceSetupCtrl1.Visible = ((bool)(resources.GetObject("deviceSetupCtrl1.Visible")));
            this.deviceSetupCtrl1.DeviceNumberChanged += new System.EventHandler(this.deviceSetupCtrl1_DeviceNumberChanged);
            this.deviceSetupCtrl1.SymbolAddCheckedChanged += new System.EventHandler(this.SymbolNameAddchkBox_Click);
            // 
            // LayoutSetupgroupBox
            // 
            this.LayoutSetupgroupBox.AccessibleDescription = resources.GetString("LayoutSetupgroupBox.AccessibleDescription");
            this.LayoutSetupgroupBox.AccessibleName = resources.GetString("LayoutSetupgroupBox.AccessibleName");
            this.LayoutSetupgroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LayoutSetupgroupBox.Anchor")));
            this.LayoutSetupgroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LayoutSetupgroupBox.BackgroundImage")));
            this.LayoutSetupgroupBox.Controls.Add(this.PlaceNumberToCellsBtn);
            this.LayoutSetupgroupBox.Controls.Add(this.GrupLayoutAttentionLabel);
            this.LayoutSetupgroupBox.Controls.Add(this.RecordNumUpDown);
            this.LayoutSetupgroupBox.Controls.Add(this.RecordNumlabel);
            this.LayoutSetupgroupBox.Controls.Add(this.VerticalBtn);
            this.LayoutSetupgroupBox.Controls.Add(this.Patternlabel);
            this.LayoutSetupgroupBox.Controls.Add(this.HorizontalBtn);
            this.LayoutSetupgroupBox.Controls.Add(this.cellRangeSelectCtrl);
            this.LayoutSetupgroupBox.Controls.Add(this.groupBox1);
            this.LayoutSetupgroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LayoutSetupgroupBox.Dock")));
            this.LayoutSetupgroupBox.Enabled = ((bool)(resources.GetObject("LayoutSetupgroupBox.Enabled")));
            this.LayoutSetupgroupBox.Font = ((System.Drawing.Font)(resources.GetObject("LayoutSetupgroupBox.Font")));
            this.LayoutSetupgroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LayoutSetupgroupBox.ImeMode")));
            this.LayoutSetupgroupBox.Location = ((System.Drawing.Point)(resources.GetObject("LayoutSetupgroupBox.Location")));
            this.LayoutSetupgroupBox.Name = "LayoutSetupgroupBox";
            this.LayoutSetupgroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LayoutSetupgroupBox.RightToLeft")));
            this.LayoutSetupgroupBox.Size = ((System.Drawing.Size)(resources.GetObject("LayoutSetupgroupBox.Size")));
            this.LayoutSetupgroupBox.TabIndex = ((int)(resources.GetObject("LayoutSetupgroupBox.TabIndex")));
            this.LayoutSetupgroupBox.TabStop = false;
            this.LayoutSetupgroupBox.Text = resources.GetString("LayoutSetupgroupBox.Text");
            this.LayoutSetupgroupBox.Visible = ((bool)(resources.GetObject("LayoutSetupgroupBox.Visible")));
            // 
            // PlaceNumberToCellsBtn
            // 
            this.PlaceNumberToCellsBtn.AccessibleDescription = resources.GetString("PlaceNumberToCellsBtn.AccessibleDescription");
            this.PlaceNumberToCellsBtn.AccessibleName = resources.GetString("PlaceNumberToCellsBtn.AccessibleName");
            this.PlaceNumberToCellsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PlaceNumberToCellsBtn.Anchor")));
            this.PlaceNumberToCellsBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PlaceNumberToCellsBtn.BackgroundImage")));
            this.PlaceNumberToCellsBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PlaceNumberToCellsBtn.Dock")));
            this.PlaceNumberToCellsBtn.Enabled = ((bool)(resources.GetObject("PlaceNumberToCellsBtn.Enabled")));
            this.PlaceNumberToCellsBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("PlaceNumberToCellsBtn.FlatStyle")));
            this.PlaceNumberToCellsBtn.Font = ((System.Drawing.Font)(resources.GetObject("PlaceNumberToCellsBtn.Font")));
            this.PlaceNumberToCellsBtn.Image = ((System.Drawing.Image)(resources.GetObject("PlaceNumberToCellsBtn.Image")));
            this.PlaceNumberToCellsBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("PlaceNumberToCellsBtn.ImageAlign")));
            this.PlaceNumberToCellsBtn.ImageIndex = ((int)(resources.GetObject("PlaceNumberToCellsBtn.ImageIndex")));
            this.PlaceNumberToCellsBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PlaceNumberToCellsBtn.ImeMode")));
            this.PlaceNumberToCellsBtn.Location = ((System.Drawing.Point)(resources.GetObject("PlaceNumberToCellsBtn.Location")));
            this.PlaceNumberToCellsBtn.Name = "PlaceNumberToCellsBtn";
            this.PlaceNumberToCellsBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PlaceNumberToCellsBtn.RightToLeft")));
            this.PlaceNumberToCellsBtn.Size = ((System.Drawing.Size)(resources.GetObject("PlaceNumberToCellsBtn.Size")));
            this.PlaceNumberToCellsBtn.TabIndex = ((int)(resources.GetObject("PlaceNumberToCellsBtn.TabIndex")));
            this.PlaceNumberToCellsBtn.Text = resources.GetString("PlaceNumberToCellsBtn.Text");
            this.PlaceNumberToCellsBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("PlaceNumberToCellsBtn.TextAlign")));
            this.PlaceNumberToCellsBtn.Visible = ((bool)(resources.GetObject("PlaceNumberToCellsBtn.Visible")));
            this.PlaceNumberToCellsBtn.Click += new System.EventHandler(this.PlaceNumberToCellsBtn_Click);
            // 
            // GrupLayoutAttentionLabel
            // 
            this.GrupLayoutAttentionLabel.AccessibleDescription = resources.GetString("GrupLayoutAttentionLabel.AccessibleDescription");
            this.GrupLayoutAttentionLabel.AccessibleName = resources.GetString("GrupLayoutAttentionLabel.AccessibleName");
            this.GrupLayoutAttentionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GrupLayoutAttentionLabel.Anchor")));
            this.GrupLayoutAttentionLabel.AutoSize = ((bool)(resources.GetObject("GrupLayoutAttentionLabel.AutoSize")));
            this.GrupLayoutAttentionLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GrupLayoutAttentionLabel.Dock")));
            this.GrupLayoutAttentionLabel.Enabled = ((bool)(resources.GetObject("GrupLayoutAttentionLabel.Enabled")));
            this.GrupLayoutAttentionLabel.Font = ((System.Drawing.Font)(resources.GetObject("GrupLayoutAttentionLabel.Font")));
            this.GrupLayoutAttentionLabel.Image = ((System.Drawing.Image)(resources.GetObject("GrupLayoutAttentionLabel.Image")));
            this.GrupLayoutAttentionLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("GrupLayoutAttentionLabel.ImageAlign")));
            this.GrupLayoutAttentionLabel.ImageIndex = ((int)(resources.GetObject("GrupLayoutAttentionLabel.ImageIndex")));
            this.GrupLayoutAttentionLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GrupLayoutAttentionLabel.ImeMode")));
            this.GrupLayoutAttentionLabel.Location = ((System.Drawing.Point)(resources.GetObject("GrupLayoutAttentionLabel.Location")));
            this.GrupLayoutAttentionLabel.Name = "GrupLayoutAttentionLabel";
            this.GrupLayoutAttentionLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GrupLayoutAttentionLabel.RightToLeft")));
            this.GrupLayoutAttentionLabel.Size = ((System.Drawing.Size)(resources.GetObject("GrupLayoutAttentionLabel.Size")));
            this.GrupLayoutAttentionLabel.TabIndex = ((int)(resources.GetObject("GrupLayoutAttentionLabel.TabIndex")));
            this.GrupLayoutAttentionLabel.Text = resources.GetString("GrupLayoutAttentionLabel.Text");
            this.GrupLayoutAttentionLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("GrupLayoutAttentionLabel.TextAlign")));
            this.GrupLayoutAttentionLabel.Visible = ((bool)(resources.GetObject("GrupLayoutAttentionLabel.Visible")));
            // 
            // RecordNumUpDown
            // 
            this.RecordNumUpDown.AccessibleDescription = resources.GetString("RecordNumUpDown.AccessibleDescription");
            this.RecordNumUpDown.AccessibleName = resources.GetString("RecordNumUpDown.AccessibleName");
            this.RecordNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RecordNumUpDown.Anchor")));
            this.RecordNumUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RecordNumUpDown.Dock")));
            this.RecordNumUpDown.Enabled = ((bool)(resources.GetObject("RecordNumUpDown.Enabled")));
            this.RecordNumUpDown.Font = ((System.Drawing.Font)(resources.GetObject("RecordNumUpDown.Font")));
            this.RecordNumUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RecordNumUpDown.ImeMode")));
            this.RecordNumUpDown.Location = ((System.Drawing.Point)(resources.GetObject("RecordNumUpDown.Location")));
            this.RecordNumUpDown.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.RecordNumUpDown.Name = "RecordNumUpDown";
            this.RecordNumUpDown.ReadOnly = true;
            this.RecordNumUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RecordNumUpDown.RightToLeft")));
            this.RecordNumUpDown.Size = ((System.Drawing.Size)(resources.GetObject("RecordNumUpDown.Size")));
            this.RecordNumUpDown.TabIndex = ((int)(resources.GetObject("RecordNumUpDown.TabIndex")));
            this.RecordNumUpDown.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("RecordNumUpDown.TextAlign")));
            this.RecordNumUpDown.ThousandsSeparator = ((bool)(resources.GetObject("RecordNumUpDown.ThousandsSeparator")));
            this.RecordNumUpDown.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("RecordNumUpDown.UpDownAlign")));
            this.RecordNumUpDown.Visible = ((bool)(resources.GetObject("RecordNumUpDown.Visible")));
            // 
            // RecordNumlabel
            // 
            this.RecordNumlabel.AccessibleDescription = resources.GetString("RecordNumlabel.AccessibleDescription");
            this.RecordNumlabel.AccessibleName = resources.GetString("RecordNumlabel.AccessibleName");
            this.RecordNumlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RecordNumlabel.Anchor")));
            this.RecordNumlabel.AutoSize = ((bool)(resources.GetObject("RecordNumlabel.AutoSize")));
            this.RecordNumlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RecordNumlabel.Dock")));
            this.RecordNumlabel.Enabled = ((bool)(resources.GetObject("RecordNumlabel.Enabled")));
            this.RecordNumlabel.Font = ((System.Drawing.Font)(resources.GetObject("RecordNumlabel.Font")));
            this.RecordNumlabel.Image = ((System.Drawing.Image)(resources.GetObject("RecordNumlabel.Image")));
            this.RecordNumlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RecordNumlabel.ImageAlign")));
            this.RecordNumlabel.ImageIndex = ((int)(resources.GetObject("RecordNumlabel.ImageIndex")));
            this.RecordNumlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RecordNumlabel.ImeMode")));
            this.RecordNumlabel.Location = ((System.Drawing.Point)(resources.GetObject("RecordNumlabel.Location")));
            this.RecordNumlabel.Name = "RecordNumlabel";
            this.RecordNumlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RecordNumlabel.RightToLeft")));
            this.RecordNumlabel.Size = ((System.Drawing.Size)(resources.GetObject("RecordNumlabel.Size")));
            this.RecordNumlabel.TabIndex = ((int)(resources.GetObject("RecordNumlabel.TabIndex")));
            this.RecordNumlabel.Text = resources.GetString("RecordNumlabel.Text");
            this.RecordNumlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RecordNumlabel.TextAlign")));
            this.RecordNumlabel.Visible = ((bool)(resources.GetObject("RecordNumlabel.Visible")));
            // 
            // VerticalBtn
            // 
            this.VerticalBtn.AccessibleDescription = resources.GetString("VerticalBtn.AccessibleDescription");
            this.VerticalBtn.AccessibleName = resources.GetString("VerticalBtn.AccessibleName");
            this.VerticalBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("VerticalBtn.Anchor")));
            this.VerticalBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("VerticalBtn.Appearance")));
            this.VerticalBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VerticalBtn.BackgroundImage")));
            this.VerticalBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("VerticalBtn.CheckAlign")));
            this.VerticalBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("VerticalBtn.Dock")));
            this.VerticalBtn.Enabled = ((bool)(resources.GetObject("VerticalBtn.Enabled")));
            this.VerticalBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("VerticalBtn.FlatStyle")));
            this.VerticalBtn.Font = ((System.Drawing.Font)(resources.GetObject("VerticalBtn.Font")));
            this.VerticalBtn.Image = ((System.Drawing.Image)(resources.GetObject("VerticalBtn.Image")));
            this.VerticalBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("VerticalBtn.ImageAlign")));
            this.VerticalBtn.ImageIndex = ((int)(resources.GetObject("VerticalBtn.ImageIndex")));
            this.VerticalBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("VerticalBtn.ImeMode")));
            this.VerticalBtn.Location = ((System.Drawing.Point)(resources.GetObject("VerticalBtn.Location")));
            this.VerticalBtn.Name = "VerticalBtn";
            this.VerticalBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("VerticalBtn.RightToLeft")));
            this.VerticalBtn.Size = ((System.Drawing.Size)(resources.GetObject("VerticalBtn.Size")));
            this.VerticalBtn.TabIndex = ((int)(resources.GetObject("VerticalBtn.TabIndex")));
            this.VerticalBtn.Text = resources.GetString("VerticalBtn.Text");
            this.VerticalBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("VerticalBtn.TextAlign")));
            this.VerticalBtn.Visible = ((bool)(resources.GetObject("VerticalBtn.Visible")));
            this.VerticalBtn.Click += new System.EventHandler(this.LayoutTypeBtn_Click);
            // 
            // Patternlabel
            // 
            this.Patternlabel.AccessibleDescription = resources.GetString("Patternlabel.AccessibleDescription");
            this.Patternlabel.AccessibleName = resources.GetString("Patternlabel.AccessibleName");
            this.Patternlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Patternlabel.Anchor")));
            this.Patternlabel.AutoSize = ((bool)(resources.GetObject("Patternlabel.AutoSize")));
            this.Patternlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Patternlabel.Dock")));
            this.Patternlabel.Enabled = ((bool)(resources.GetObject("Patternlabel.Enabled")));
            this.Patternlabel.Font = ((System.Drawing.Font)(resources.GetObject("Patternlabel.Font")));
            this.Patternlabel.Image = ((System.Drawing.Image)(resources.GetObject("Patternlabel.Image")));
            this.Patternlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Patternlabel.ImageAlign")));
            this.Patternlabel.ImageIndex = ((int)(resources.GetObject("Patternlabel.ImageIndex")));
            this.Patternlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Patternlabel.ImeMode")));
            this.Patternlabel.Location = ((System.Drawing.Point)(resources.GetObject("Patternlabel.Location")));
            this.Patternlabel.Name = "Patternlabel";
            this.Patternlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Patternlabel.RightToLeft")));
            this.Patternlabel.Size = ((System.Drawing.Size)(resources.GetObject("Patternlabel.Size")));
            this.Patternlabel.TabIndex = ((int)(resources.GetObject("Patternlabel.TabIndex")));
            this.Patternlabel.Text = resources.GetString("Patternlabel.Text");
            this.Patternlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Patternlabel.TextAlign")));
            this.Patternlabel.Visible = ((bool)(resources.GetObject("Patternlabel.Visible")));
            // 
            // HorizontalBtn
            // 
            this.HorizontalBtn.AccessibleDescription = resources.GetString("HorizontalBtn.AccessibleDescription");
            this.HorizontalBtn.AccessibleName = resources.GetString("HorizontalBtn.AccessibleName");
            this.HorizontalBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("HorizontalBtn.Anchor")));
            this.HorizontalBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("HorizontalBtn.Appearance")));
            this.HorizontalBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HorizontalBtn.BackgroundImage")));
            this.HorizontalBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HorizontalBtn.CheckAlign")));
            this.HorizontalBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("HorizontalBtn.Dock")));
            this.HorizontalBtn.Enabled = ((bool)(resources.GetObject("HorizontalBtn.Enabled")));
            this.HorizontalBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("HorizontalBtn.FlatStyle")));
            this.HorizontalBtn.Font = ((System.Drawing.Font)(resources.GetObject("HorizontalBtn.Font")));
            this.HorizontalBtn.Image = ((System.Drawing.Image)(resources.GetObject("HorizontalBtn.Image")));
            this.HorizontalBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HorizontalBtn.ImageAlign")));
            this.HorizontalBtn.ImageIndex = ((int)(resources.GetObject("HorizontalBtn.ImageIndex")));
            this.HorizontalBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("HorizontalBtn.ImeMode")));
            this.HorizontalBtn.Location = ((System.Drawing.Point)(resources.GetObject("HorizontalBtn.Location")));
            this.HorizontalBtn.Name = "HorizontalBtn";
            this.HorizontalBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("HorizontalBtn.RightToLeft")));
            this.HorizontalBtn.Size = ((System.Drawing.Size)(resources.GetObject("HorizontalBtn.Size")));
            this.HorizontalBtn.TabIndex = ((int)(resources.GetObject("HorizontalBtn.TabIndex")));
            this.HorizontalBtn.Text = resources.GetString("HorizontalBtn.Text");
            this.HorizontalBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HorizontalBtn.TextAlign")));
            this.HorizontalBtn.Visible = ((bool)(resources.GetObject("HorizontalBtn.Visible")));
            this.HorizontalBtn.Click += new System.EventHandler(this.LayoutTypeBtn_Click);
            // 
            // cellRangeSelectCtrl
            // 
            this.cellRangeSelectCtrl.AccessibleDescription = resources.GetString("cellRangeSelectCtrl.AccessibleDescription");
            this.cellRangeSelectCtrl.AccessibleName = resources.GetString("cellRangeSelectCtrl.AccessibleName");
            this.cellRangeSelectCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cellRangeSelectCtrl.Anchor")));
            this.cellRangeSelectCtrl.AutoScroll = ((bool)(resources.GetObject("cellRangeSelectCtrl.AutoScroll")));
            this.cellRangeSelectCtrl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("cellRangeSelectCtrl.AutoScrollMargin")));
            this.cellRangeSelectCtrl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("cellRangeSelectCtrl.AutoScrollMinSize")));
            this.cellRangeSelectCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cellRangeSelectCtrl.BackgroundImage")));
            this.cellRangeSelectCtrl.DataKey = null;
            this.cellRangeSelectCtrl.DialogCloseWhenCellSelecting = true;
            this.cellRangeSelectCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cellRangeSelectCtrl.Dock")));
            this.cellRangeSelectCtrl.Enabled = ((bool)(resources.GetObject("cellRangeSelectCtrl.Enabled")));
            this.cellRangeSelectCtrl.Font = ((System.Drawing.Font)(resources.GetObject("cellRangeSelectCtrl.Font")));
            this.cellRangeSelectCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cellRangeSelectCtrl.ImeMode")));
            this.cellRangeSelectCtrl.IsStaticTitleText = false;
            this.cellRangeSelectCtrl.Location = ((System.Drawing.Point)(resources.GetObject("cellRangeSelectCtrl.Location")));
            this.cellRangeSelectCtrl.Name = "cellRangeSelectCtrl";
            this.cellRangeSelectCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cellRangeSelectCtrl.RightToLeft")));
            this.cellRangeSelectCtrl.Size = ((System.Drawing.Size)(resources.GetObject("cellRangeSelectCtrl.Size")));
            this.cellRangeSelectCtrl.TabIndex = ((int)(resources.GetObject("cellRangeSelectCtrl.TabIndex")));
            this.cellRangeSelectCtrl.TitleBackColor = System.Drawing.SystemColors.Control;
            this.cellRangeSelectCtrl.TitleColor = System.Drawing.SystemColors.ControlText;
            this.cellRangeSelectCtrl.TitleText = "対象セル範囲";
            this.cellRangeSelectCtrl.Visible = ((bool)(resources.GetObject("cellRangeSelectCtrl.Visible")));
            this.cellRangeSelectCtrl.OnChangeCellRange += new VeldaLor.Dialog.Controls.SendStringEventHandler(this.cellRangeSelectCtrl_OnChangeCellRange);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
            this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
            this.groupBox1.Controls.Add(this.SampleImgLabel);
            this.groupBox1.Controls.Add(this.SampleImgExpalinLabel);
            this.groupBox1.Controls.Add(this.vhArrowLabel1);
            this.groupBox1.Controls.Add(this.SampleViewlabel);
            this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
            this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
            this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
            this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
            this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
            this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
            this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = resources.GetString("groupBox1.Text");
            this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
            // 
            // SampleImgLabel
            // 
            this.SampleImgLabel.AccessibleDescription = resources.GetString("SampleImgLabel.AccessibleDescription");
            this.SampleImgLabel.AccessibleName = resources.GetString("SampleImgLabel.AccessibleName");
            this.SampleImgLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SampleImgLabel.Anchor")));
            this.SampleImgLabel.AutoSize = ((bool)(resources.GetObject("SampleImgLabel.AutoSize")));
            this.SampleImgLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SampleImgLabel.Dock")));
            this.SampleImgLabel.Enabled = ((bool)(resources.GetObject("SampleImgLabel.Enabled")));
            this.SampleImgLabel.Font = ((System.Drawing.Font)(resources.GetObject("SampleImgLabel.Font")));
            this.SampleImgLabel.Image = ((System.Drawing.Image)(resources.GetObject("SampleImgLabel.Image")));
            this.SampleImgLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleImgLabel.ImageAlign")));
            this.SampleImgLabel.ImageIndex = ((int)(resources.GetObject("SampleImgLabel.ImageIndex")));
            this.SampleImgLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SampleImgLabel.ImeMode")));
            this.SampleImgLabel.Location = ((System.Drawing.Point)(resources.GetObject("SampleImgLabel.Location")));
            this.SampleImgLabel.Name = "SampleImgLabel";
            this.SampleImgLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SampleImgLabel.RightToLeft")));
            this.SampleImgLabel.Size = ((System.Drawing.Size)(resources.GetObject("SampleImgLabel.Size")));
            this.SampleImgLabel.TabIndex = ((int)(resources.GetObject("SampleImgLabel.TabIndex")));
            this.SampleImgLabel.Text = resources.GetString("SampleImgLabel.Text");
            this.SampleImgLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleImgLabel.TextAlign")));
            this.SampleImgLabel.Visible = ((bool)(resources.GetObject("SampleImgLabel.Visible")));
            // 
            // SampleImgExpalinLabel
            // 
            this.SampleImgExpalinLabel.AccessibleDescription = resources.GetString("SampleImgExpalinLabel.AccessibleDescription");
            this.SampleImgExpalinLabel.AccessibleName = resources.GetString("SampleImgExpalinLabel.AccessibleName");
            this.SampleImgExpalinLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SampleImgExpalinLabel.Anchor")));
            this.SampleImgExpalinLabel.AutoSize = ((bool)(resources.GetObject("SampleImgExpalinLabel.AutoSize")));
            this.SampleImgExpalinLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SampleImgExpalinLabel.Dock")));
            this.SampleImgExpalinLabel.Enabled = ((bool)(resources.GetObject("SampleImgExpalinLabel.Enabled")));
            this.SampleImgExpalinLabel.Font = ((System.Drawing.Font)(resources.GetObject("SampleImgExpalinLabel.Font")));
            this.SampleImgExpalinLabel.Image = ((System.Drawing.Image)(resources.GetObject("SampleImgExpalinLabel.Image")));
            this.SampleImgExpalinLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleImgExpalinLabel.ImageAlign")));
            this.SampleImgExpalinLabel.ImageIndex = ((int)(resources.GetObject("SampleImgExpalinLabel.ImageIndex")));
            this.SampleImgExpalinLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SampleImgExpalinLabel.ImeMode")));
            this.SampleImgExpalinLabel.Location = ((System.Drawing.Point)(resources.GetObject("SampleImgExpalinLabel.Location")));
            this.SampleImgExpalinLabel.Name = "SampleImgExpalinLabel";
            this.SampleImgExpalinLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SampleImgExpalinLabel.RightToLeft")));
            this.SampleImgExpalinLabel.Size = ((System.Drawing.Size)(resources.GetObject("SampleImgExpalinLabel.Size")));
            this.SampleImgExpalinLabel.TabIndex = ((int)(resources.GetObject("SampleImgExpalinLabel.TabIndex")));
            this.SampleImgExpalinLabel.Text = resources.GetString("SampleImgExpalinLabel.Text");
            this.SampleImgExpalinLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleImgExpalinLabel.TextAlign")));
            this.SampleImgExpalinLabel.Visible = ((bool)(resources.GetObject("SampleImgExpalinLabel.Visible")));
            // 
            // vhArrowLabel1
            // 
            this.vhArrowLabel1.AccessibleDescription = resources.GetString("vhArrowLabel1.AccessibleDescription");
            this.vhArrowLabel1.AccessibleName = resources.GetString("vhArrowLabel1.AccessibleName");
            this.vhArrowLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("vhArrowLabel1.Anchor")));
            this.vhArrowLabel1.ArrowRateOfCtrl = 20;
            this.vhArrowLabel1.AutoSize = ((bool)(resources.GetObject("vhArrowLabel1.AutoSize")));
            this.vhArrowLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.vhArrowLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("vhArrowLabel1.Dock")));
            this.vhArrowLabel1.Enabled = ((bool)(resources.GetObject("vhArrowLabel1.Enabled")));
            this.vhArrowLabel1.Font = ((System.Drawing.Font)(resources.GetObject("vhArrowLabel1.Font")));
            this.vhArrowLabel1.Image = ((System.Drawing.Image)(resources.GetObject("vhArrowLabel1.Image")));
            this.vhArrowLabel1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("vhArrowLabel1.ImageAlign")));
            this.vhArrowLabel1.ImageIndex = ((int)(resources.GetObject("vhArrowLabel1.ImageIndex")));
            this.vhArrowLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("vhArrowLabel1.ImeMode")));
            this.vhArrowLabel1.Location = ((System.Drawing.Point)(resources.GetObject("vhArrowLabel1.Location")));
            this.vhArrowLabel1.Name = "vhArrowLabel1";
            this.vhArrowLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("vhArrowLabel1.RightToLeft")));
            this.vhArrowLabel1.Size = ((System.Drawing.Size)(resources.GetObject("vhArrowLabel1.Size")));
            this.vhArrowLabel1.TabIndex = ((int)(resources.GetObject("vhArrowLabel1.TabIndex")));
            this.vhArrowLabel1.Text = resources.GetString("vhArrowLabel1.Text");
            this.vhArrowLabel1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("vhArrowLabel1.TextAlign")));
            this.vhArrowLabel1.VHType = (int)VeldaLor.Dialog.Controls.VHType.Vertical;
            this.vhArrowLabel1.Visible = ((bool)(resources.GetObject("vhArrowLabel1.Visible")));
            // 
            // SampleViewlabel
            // 
            this.SampleViewlabel.AccessibleDescription = resources.GetString("SampleViewlabel.AccessibleDescription");
            this.SampleViewlabel.AccessibleName = resources.GetString("SampleViewlabel.AccessibleName");
            this.SampleViewlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SampleViewlabel.Anchor")));
            this.SampleViewlabel.AutoSize = ((bool)(resources.GetObject("SampleViewlabel.AutoSize")));
            this.SampleViewlabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SampleViewlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SampleViewlabel.Dock")));
            this.SampleViewlabel.Enabled = ((bool)(resources.GetObject("SampleViewlabel.Enabled")));
            this.SampleViewlabel.Font = ((System.Drawing.Font)(resources.GetObject("SampleViewlabel.Font")));
            this.SampleViewlabel.Image = ((System.Drawing.Image)(resources.GetObject("SampleViewlabel.Image")));
            this.SampleViewlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleViewlabel.ImageAlign")));
            this.SampleViewlabel.ImageIndex = ((int)(resources.GetObject("SampleViewlabel.ImageIndex")));
            this.SampleViewlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SampleViewlabel.ImeMode")));
            this.SampleViewlabel.Location = ((System.Drawing.Point)(resources.GetObject("SampleViewlabel.Location")));
            this.SampleViewlabel.Name = "SampleViewlabel";
            this.SampleViewlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SampleViewlabel.RightToLeft")));
            this.SampleViewlabel.Size = ((System.Drawing.Size)(resources.GetObject("SampleViewlabel.Size")));
            this.SampleViewlabel.TabIndex = ((int)(resources.GetObject("SampleViewlabel.TabIndex")));
            this.SampleViewlabel.Text = resources.GetString("SampleViewlabel.Text");
            this.SampleViewlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleViewlabel.TextAlign")));
            this.SampleViewlabel.Visible = ((bool)(resources.GetObject("SampleViewlabel.Visible")));
            // 
            // RecordIndicationMethod
            // 
            this.RecordIndicationMethod.AccessibleDescription = resources.GetString("RecordIndicationMethod.AccessibleDescription");
            this.RecordIndicationMethod.AccessibleName = resources.GetString("RecordIndicationMethod.AccessibleName");
            this.RecordIndicationMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RecordIndicationMethod.Anchor")));
            this.RecordIndicationMethod.AutoScroll = ((bool)(resources.GetObject("RecordIndicationMethod.AutoScroll")));
            this.RecordIndicationMethod.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("RecordIndicationMethod.AutoScrollMargin")));
            this.RecordIndicationMethod.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("RecordIndicationMethod.AutoScrollMinSize")));
            this.RecordIndicationMethod.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RecordIndicationMethod.BackgroundImage")));
            this.RecordIndicationMethod.Controls.Add(this.RecordNumberExplanation);
            this.RecordIndicationMethod.Controls.Add(this.WritegroupBox);
            this.RecordIndicationMethod.Controls.Add(this.StaticgroupBox);
            this.RecordIndicationMethod.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RecordIndicationMethod.Dock")));
            this.RecordIndicationMethod.Enabled = ((bool)(resources.GetObject("RecordIndicationMethod.Enabled")));
            this.RecordIndicationMethod.Font = ((System.Drawing.Font)(resources.GetObject("RecordIndicationMethod.Font")));
            this.RecordIndicationMethod.ImageIndex = ((int)(resources.GetObject("RecordIndicationMethod.ImageIndex")));
            this.RecordIndicationMethod.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RecordIndicationMethod.ImeMode")));
            this.RecordIndicationMethod.Location = ((System.Drawing.Point)(resources.GetObject("RecordIndicationMethod.Location")));
            this.RecordIndicationMethod.Name = "RecordIndicationMethod";
            this.RecordIndicationMethod.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RecordIndicationMethod.RightToLeft")));
            this.RecordIndicationMethod.Size = ((System.Drawing.Size)(resources.GetObject("RecordIndicationMethod.Size")));
            this.RecordIndicationMethod.TabIndex = ((int)(resources.GetObject("RecordIndicationMethod.TabIndex")));
            this.RecordIndicationMethod.Text = resources.GetString("RecordIndicationMethod.Text");
            this.RecordIndicationMethod.ToolTipText = resources.GetString("RecordIndicationMethod.ToolTipText");
            this.RecordIndicationMethod.Visible = ((bool)(resources.GetObject("RecordIndicationMethod.Visible")));
            // 
            // RecordNumberExplanation
            // 
            this.RecordNumberExplanation.AccessibleDescription = resources.GetString("RecordNumberExplanation.AccessibleDescription");
            this.RecordNumberExplanation.AccessibleName = resources.GetString("RecordNumberExplanation.AccessibleName");
            this.RecordNumberExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RecordNumberExplanation.Anchor")));
            this.RecordNumberExplanation.AutoSize = ((bool)(resources.GetObject("RecordNumberExplanation.AutoSize")));
            this.RecordNumberExplanation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RecordNumberExplanation.Dock")));
            this.RecordNumberExplanation.Enabled = ((bool)(resources.GetObject("RecordNumberExplanation.Enabled")));
            this.RecordNumberExplanation.Font = ((System.Drawing.Font)(resources.GetObject("RecordNumberExplanation.Font")));
            this.RecordNumberExplanation.Image = ((System.Drawing.Image)(resources.GetObject("RecordNumberExplanation.Image")));
            this.RecordNumberExplanation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RecordNumberExplanation.ImageAlign")));
            this.RecordNumberExplanation.ImageIndex = ((int)(resources.GetObject("RecordNumberExplanation.ImageIndex")));
            this.RecordNumberExplanation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RecordNumberExplanation.ImeMode")));
            this.RecordNumberExplanation.Location = ((System.Drawing.Point)(resources.GetObject("RecordNumberExplanation.Location")));
            this.RecordNumberExplanation.Name = "RecordNumberExplanation";
            this.RecordNumberExplanation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RecordNumberExplanation.RightToLeft")));
            this.RecordNumberExplanation.Size = ((System.Drawing.Size)(resources.GetObject("RecordNumberExplanation.Size")));
            this.RecordNumberExplanation.TabIndex = ((int)(resources.GetObject("RecordNumberExplanation.TabIndex")));
            this.RecordNumberExplanation.Text = resources.GetString("RecordNumberExplanation.Text");
            this.RecordNumberExplanation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RecordNumberExplanation.TextAlign")));
            this.RecordNumberExplanation.Visible = ((bool)(resources.GetObject("RecordNumberExplanation.Visible")));
            // 
            // WritegroupBox
            // 
            this.WritegroupBox.AccessibleDescription = resources.GetString("WritegroupBox.AccessibleDescription");
            this.WritegroupBox.AccessibleName = resources.GetString("WritegroupBox.AccessibleName");
            this.WritegroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WritegroupBox.Anchor")));
            this.WritegroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WritegroupBox.BackgroundImage")));
            this.WritegroupBox.Controls.Add(this.WriteRecNumSetCtrl);
            this.WritegroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WritegroupBox.Dock")));
            this.WritegroupBox.Enabled = ((bool)(resources.GetObject("WritegroupBox.Enabled")));
            this.WritegroupBox.Font = ((System.Drawing.Font)(resources.GetObject("WritegroupBox.Font")));
            this.WritegroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WritegroupBox.ImeMode")));
            this.WritegroupBox.Location = ((System.Drawing.Point)(resources.GetObject("WritegroupBox.Location")));
            this.WritegroupBox.Name = "WritegroupBox";
            this.WritegroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WritegroupBox.RightToLeft")));
            this.WritegroupBox.Size = ((System.Drawing.Size)(resources.GetObject("WritegroupBox.Size")));
            this.WritegroupBox.TabIndex = ((int)(resources.GetObject("WritegroupBox.TabIndex")));
            this.WritegroupBox.TabStop = false;
            this.WritegroupBox.Text = resources.GetString("WritegroupBox.Text");
            this.WritegroupBox.Visible = ((bool)(resources.GetObject("WritegroupBox.Visible")));
            // 
            // WriteRecNumSetCtrl
            // 
            this.WriteRecNumSetCtrl.AccessibleDescription = resources.GetString("WriteRecNumSetCtrl.AccessibleDescription");
            this.WriteRecNumSetCtrl.AccessibleName = resources.GetString("WriteRecNumSetCtrl.AccessibleName");
            this.WriteRecNumSetCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WriteRecNumSetCtrl.Anchor")));
            this.WriteRecNumSetCtrl.AutoScroll = ((bool)(resources.GetObject("WriteRecNumSetCtrl.AutoScroll")));
            this.WriteRecNumSetCtrl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("WriteRecNumSetCtrl.AutoScrollMargin")));
            this.WriteRecNumSetCtrl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("WriteRecNumSetCtrl.AutoScrollMinSize")));
            this.WriteRecNumSetCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WriteRecNumSetCtrl.BackgroundImage")));
            this.WriteRecNumSetCtrl.DataKey = null;
            this.WriteRecNumSetCtrl.DeviceType = VeldaLor.OCXDefine.tagDeviceTypeEnum.DTABYTE;
            this.WriteRecNumSetCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WriteRecNumSetCtrl.Dock")));
            this.WriteRecNumSetCtrl.Enabled = ((bool)(resources.GetObject("WriteRecNumSetCtrl.Enabled")));
            this.WriteRecNumSetCtrl.Font = ((System.Drawing.Font)(resources.GetObject("WriteRecNumSetCtrl.Font")));
            this.WriteRecNumSetCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WriteRecNumSetCtrl.ImeMode")));
            this.WriteRecNumSetCtrl.IsStaticTitleText = false;
            this.WriteRecNumSetCtrl.Location = ((System.Drawing.Point)(resources.GetObject("WriteRecNumSetCtrl.Location")));
            this.WriteRecNumSetCtrl.Name = "WriteRecNumSetCtrl";
            this.WriteRecNumSetCtrl.RecIndication = VeldaLor.OCXDefine.tagRecordIndicationEnum.IOINPUT;
            this.WriteRecNumSetCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WriteRecNumSetCtrl.RightToLeft")));
            this.WriteRecNumSetCtrl.Size = ((System.Drawing.Size)(resources.GetObject("WriteRecNumSetCtrl.Size")));
            this.WriteRecNumSetCtrl.StringNumber = 1;
            this.WriteRecNumSetCtrl.TabIndex = ((int)(resources.GetObject("WriteRecNumSetCtrl.TabIndex")));
            this.WriteRecNumSetCtrl.TitleBackColor = System.Drawing.SystemColors.Control;
            this.WriteRecNumSetCtrl.TitleColor = System.Drawing.SystemColors.ControlText;
            this.WriteRecNumSetCtrl.TitleText = "";
            this.WriteRecNumSetCtrl.Visible = ((bool)(resources.GetObject("WriteRecNumSetCtrl.Visible")));
            // 
            // StaticgroupBox
            // 
            this.StaticgroupBox.AccessibleDescription = resources.GetString("StaticgroupBox.AccessibleDescription");
            this.StaticgroupBox.AccessibleName = resources.GetString("StaticgroupBox.AccessibleName");
            this.StaticgroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StaticgroupBox.Anchor")));
            this.StaticgroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StaticgroupBox.BackgroundImage")));
            this.StaticgroupBox.Controls.Add(this.ReadRecNumSetCtrl);
            this.StaticgroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StaticgroupBox.Dock")));
            this.StaticgroupBox.Enabled = ((bool)(resources.GetObject("StaticgroupBox.Enabled")));
            this.StaticgroupBox.Font = ((System.Drawing.Font)(resources.GetObject("StaticgroupBox.Font")));
            this.StaticgroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StaticgroupBox.ImeMode")));
            this.StaticgroupBox.Location = ((System.Drawing.Point)(resources.GetObject("StaticgroupBox.Location")));
            this.StaticgroupBox.Name = "StaticgroupBox";
            this.StaticgroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StaticgroupBox.RightToLeft")));
            this.StaticgroupBox.Size = ((System.Drawing.Size)(resources.GetObject("StaticgroupBox.Size")));
            this.StaticgroupBox.TabIndex = ((int)(resources.GetObject("StaticgroupBox.TabIndex")));
            this.StaticgroupBox.TabStop = false;
            this.StaticgroupBox.Text = resources.GetString("StaticgroupBox.Text");
            this.StaticgroupBox.Visible = ((bool)(resources.GetObject("StaticgroupBox.Visible")));
            // 
            // ReadRecNumSetCtrl
            // 
            this.ReadRecNumSetCtrl.AccessibleDescription = resources.GetString("ReadRecNumSetCtrl.AccessibleDescription");
            this.ReadRecNumSetCtrl.AccessibleName = resources.GetString("ReadRecNumSetCtrl.AccessibleName");
            this.ReadRecNumSetCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ReadRecNumSetCtrl.Anchor")));
            this.ReadRecNumSetCtrl.AutoScroll = ((bool)(resources.GetObject("ReadRecNumSetCtrl.AutoScroll")));
            this.ReadRecNumSetCtrl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ReadRecNumSetCtrl.AutoScrollMargin")));
            this.ReadRecNumSetCtrl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ReadRecNumSetCtrl.AutoScrollMinSize")));
            this.ReadRecNumSetCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ReadRecNumSetCtrl.BackgroundImage")));
            this.ReadRecNumSetCtrl.DataKey = null;
            this.ReadRecNumSetCtrl.DeviceType = VeldaLor.OCXDefine.tagDeviceTypeEnum.DTABYTE;
            this.ReadRecNumSetCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ReadRecNumSetCtrl.Dock")));
            this.ReadRecNumSetCtrl.Enabled = ((bool)(resources.GetObject("ReadRecNumSetCtrl.Enabled")));
            this.ReadRecNumSetCtrl.Font = ((System.Drawing.Font)(resources.GetObject("ReadRecNumSetCtrl.Font")));
            this.ReadRecNumSetCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ReadRecNumSetCtrl.ImeMode")));
            this.ReadRecNumSetCtrl.IsStaticTitleText = false;
            this.ReadRecNumSetCtrl.Location = ((System.Drawing.Point)(resources.GetObject("ReadRecNumSetCtrl.Location")));
            this.ReadRecNumSetCtrl.Name = "ReadRecNumSetCtrl";
            this.ReadRecNumSetCtrl.RecIndication = VeldaLor.OCXDefine.tagRecordIndicationEnum.IOINPUT;
            this.ReadRecNumSetCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ReadRecNumSetCtrl.RightToLeft")));
            this.ReadRecNumSetCtrl.Size = ((System.Drawing.Size)(resources.GetObject("ReadRecNumSetCtrl.Size")));
            this.ReadRecNumSetCtrl.StringNumber = 1;
            this.ReadRecNumSetCtrl.TabIndex = ((int)(resources.GetObject("ReadRecNumSetCtrl.TabIndex")));
            this.ReadRecNumSetCtrl.TitleBackColor = System.Drawing.SystemColors.Control;
            this.ReadRecNumSetCtrl.TitleColor = System.Drawing.SystemColors.ControlText;
            this.ReadRecNumSetCtrl.TitleText = "";
            this.ReadRecNumSetCtrl.Visible = ((bool)(resources.GetObject("ReadRecNumSetCtrl.Visible")));
            // 
            // InvokeCondSetup
            // 
            this.InvokeCondSetup.AccessibleDescription = resources.GetString("InvokeCondSetup.AccessibleDescription");
            this.InvokeCondSetup.AccessibleName = resources.GetString("InvokeCondSetup.AccessibleName");
            this.InvokeCondSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InvokeCondSetup.Anchor")));
            this.InvokeCondSetup.AutoScroll = ((bool)(resources.GetObject("InvokeCondSetup.AutoScroll")));
            this.InvokeCondSetup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("InvokeCondSetup.AutoScrollMargin")));
            this.InvokeCondSetup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("InvokeCondSetup.AutoScrollMinSize")));
            this.InvokeCondSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InvokeCondSetup.BackgroundImage")));
            this.InvokeCondSetup.Controls.Add(this.triggerSetupCtrl1);
            this.InvokeCondSetup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InvokeCondSetup.Dock")));
            this.InvokeCondSetup.Enabled = ((bool)(resources.GetObject("InvokeCondSetup.Enabled")));
            this.InvokeCondSetup.Font = ((System.Drawing.Font)(resources.GetObject("InvokeCondSetup.Font")));
            this.InvokeCondSetup.ImageIndex = ((int)(resources.GetObject("InvokeCondSetup.ImageIndex")));
            this.InvokeCondSetup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InvokeCondSetup.ImeMode")));
            this.InvokeCondSetup.Location = ((System.Drawing.Point)(resources.GetObject("InvokeCondSetup.Location")));
            this.InvokeCondSetup.Name = "InvokeCondSetup";
            this.InvokeCondSetup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InvokeCondSetup.RightToLeft")));
            this.InvokeCondSetup.Size = ((System.Drawing.Size)(resources.GetObject("InvokeCondSetup.Size")));
            this.InvokeCondSetup.TabIndex = ((int)(resources.GetObject("InvokeCondSetup.TabIndex")));
            this.InvokeCondSetup.Text = resources.GetString("InvokeCondSetup.Text");
            this.InvokeCondSetup.ToolTipText = resources.GetString("InvokeCondSetup.ToolTipText");
            this.InvokeCondSetup.Visible = ((bool)(resources.GetObject("InvokeCondSetup.Visible")));
            // 
            // triggerSetupCtrl1
            // 
            this.triggerSetupCtrl1.AccessibleDescription = resources.GetString("triggerSetupCtrl1.AccessibleDescription");
            this.triggerSetupCtrl1.AccessibleName = resources.GetString("triggerSetupCtrl1.AccessibleName");
            this.triggerSetupCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerSetupCtrl1.Anchor")));
            this.triggerSetupCtrl1.AutoScroll = ((bool)(resources.GetObject("triggerSetupCtrl1.AutoScroll")));
            this.triggerSetupCtrl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrl1.AutoScrollMargin")));
            this.triggerSetupCtrl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrl1.AutoScrollMinSize")));
            this.triggerSetupCtrl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerSetupCtrl1.BackgroundImage")));
            this.triggerSetupCtrl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerSetupCtrl1.Dock")));
            this.triggerSetupCtrl1.Enabled = ((bool)(resources.GetObject("triggerSetupCtrl1.Enabled")));
            this.triggerSetupCtrl1.Font = ((System.Drawing.Font)(resources.GetObject("triggerSetupCtrl1.Font")));
            this.triggerSetupCtrl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerSetupCtrl1.ImeMode")));
            this.triggerSetupCtrl1.Location = ((System.Drawing.Point)(resources.GetObject("triggerSetupCtrl1.Location")));
            this.triggerSetupCtrl1.Name = "triggerSetupCtrl1";
            this.triggerSetupCtrl1.PrimaryFunctionText = "";
            this.triggerSetupCtrl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerSetupCtrl1.RightToLeft")));
            this.triggerSetupCtrl1.SecondlyFunctionText = "";
            this.triggerSetupCtrl1.Size = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrl1.Size")));
            this.triggerSetupCtrl1.TabIndex = ((int)(resources.GetObject("triggerSetupCtrl1.TabIndex")));
            this.triggerSetupCtrl1.Visible = ((bool)(resources.GetObject("triggerSetupCtrl1.Visible")));
            this.triggerSetupCtrl1.NewButton_Click += new VeldaLor.Dialog.Controls.TriggerEditEventHandler(this.CloseDialogForCreateNewBtn);
            // 
            // PRecipe
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScale = false;
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.TabCtrl);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "PRecipe";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PRecipe_Load);
            this.Controls.SetChildIndex(this.button_OK, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.TabCtrl.ResumeLayout(false);
            this.FuncSetup.ResumeLayout(false);
            this.LayoutSetupgroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RecordNumUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.RecordIndicationMethod.ResumeLayout(false);
            this.WritegroupBox.ResumeLayout(false);
            this.StaticgroupBox.ResumeLayout(false);
            this.InvokeCondSetup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region 多言語対応
        /// <summary>
        /// 画面固有の文字列定義をコードファイルから取得する
        /// （動的変更は想定しない）
        /// </summary>
        public new void InitializeString()
        {
            //画面表示文字列の取得からスタートして、ApplyResourcesで各コントロールに設定を行っていきます
            this.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Recipe");
            // Each tab, group box and label gets its localized string here, replacing the text the
            // designer loaded from resources.
            this.FuncSetup.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.FucnSetup");
            this.InvokeCondSetup.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.InvokeCondSetup");
            this.RecordIndicationMethod.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.RecordIndicationMethod");
            this.LayoutSetupgroupBox.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.LayoutSetup");
            this.Patternlabel.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.DataDirection");
            this.RecordNumlabel.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.RecordNumber");
            this.GrupLayoutAttentionLabel.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.GRLayoutFixAttention");
            this.SampleImgLabel.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.SampleViewTitle");
            this.SampleImgExpalinLabel.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.RecipeSampleViewExplain");
            this.WritegroupBox.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.WriteRecipe");
            this.StaticgroupBox.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.ReadRecipe");
            this.PlaceNumberToCellsBtn.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.PlaceNumberToCells");
            this.RecordNumberExplanation.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.RecordNumberExplanation");
            this.triggerSetupCtrl1.PrimaryFunctionText = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.WriteTrigger");
            this.triggerSetupCtrl1.SecondlyFunctionText = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.ReadTrigger");
            // Text and TitleText take the same key, which replaces the literal title set in
            // InitializeComponent.
            this.cellRangeSelectCtrl.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
            this.cellRangeSelectCtrl.TitleText = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
            // The trigger control loads its own strings only after its primary and secondary
            // function texts have been assigned above.
            this.triggerSetupCtrl1.InitializeString();

        }

        #endregion

        #region コントロールの初期化以降の処理（スペシャライズ）
        /// <summary>
        /// コントロールの初期化以降の処理（スペシャライズ）
        /// </summary>
        public new void InitializeControls()
        {
            // The DataKeys tie each range control to its entry in the parameter table: the area
            // range, the write-record range and the read-record range.
            this.cellRangeSelectCtrl.DataKey = VeldaLor.CommonIF.IOCXBasic.AreaCellRanage;
            this.WriteRecNumSetCtrl.DataKey = VeldaLor.CommonIF.IOCXBasic.WriteRecCellRange;
            this.ReadRecNumSetCtrl.DataKey = VeldaLor.CommonIF.IOCXBasic.ReadRecCellRange;
            // Only the read control is switched to the PLC-to-cell direction. The write control
            // keeps its default.
            this.ReadRecNumSetCtrl.DataDirect = RecNumIndicationType.FromPLCToCell;
            // Once the arrow label becomes a child of SampleViewlabel, its position is measured
            // from that label. Subtracting the parent's Top and Left keeps it at the same place on
            // screen.
            this.SampleViewlabel.Controls.Add(this.vhArrowLabel1);
            vhArrowLabel1.Top = vhArrowLabel1.Top - this.SampleViewlabel.Top;
            vhArrowLabel1.Left = vhArrowLabel1.Left - this.SampleViewlabel.Left;
            // Read-only mode is what lets RecalcDeviceNum and the DeviceNumberChanged handler fill
            // the device number from the cell range.
            deviceSetupCtrl1.DeviceNumberReadOnly = true;

            //---------------------------------------------------------------
            //起動条件コントロールの初期化
            this.triggerSetupCtrl1.InitializeControls();
            // The owner is set after the trigger control is initialized. The primary grid gets the
            // WriteRecipe operation and the secondary grid gets ReadResult, both with action type
            // "RP".
            this.triggerSetupCtrl1.SetOwner(this);
            this.triggerSetupCtrl1.triggerSetupGridCtrlPrimary.ActionOperation = "WriteRecipe";
            this.triggerSetupCtrl1.triggerSetupGridCtrlPrimary.ActionType = "RP";
            this.triggerSetupCtrl1.triggerSetupGridCtrlSecondly.ActionOperation = "ReadResult";
            this.triggerSetupCtrl1.triggerSetupGridCtrlSecondly.ActionType = "RP";

            //シンボル名追加のチェックボックスはrangeselectdlgのとき非表示とする。
            this.deviceSetupCtrl1.IsShowAddNodeNameChkBox = false;
            // The device control is given the FKTHREAD function kind.
            this.deviceSetupCtrl1.FuncKind = OCXDefine.tagFunctionKindEnum.FKTHREAD;
        }

        #endregion

        #region テキストボックス、数値入力ボックスのプロパティ定義
        /// <summary>
        /// テキストボックス、数値入力ボックスのプロパティ定義
        /// </summary>
        public new void InitializeDataBindings()
        {
        }
        #endregion


        #region ボタンイベントで処理（指定なし）
        /// <summary>
        /// OKボタンイベント
        /// </summary>
        private void button_OK_Click(object sender, System.EventArgs e)
        {
            // Return code 1 is set before the controls are saved into response_table, and only
            // then is the form closed.
            ReturnParameterSetUp();	//OKボタン時の処理を記述
            SetDialogRetrun(1);
            SaveDataToParameterTable(response_table);
            Close();
        }

        /// <summary>
        /// Cancelボタンイベント
        /// </summary>
        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
            // Cancel sets return code 2 and closes without saving the controls into
            // response_table.
            ReturnParameterSetUp();
            SetDialogRetrun(2);
            Close();
        }
        #endregion

        #region Loadイベント処理
        private void PRecipe_Load(object sender, System.EventArgs e)
        {
            // The tab is restored before the data loads. The sample view is refreshed last because
            // it reads the radio buttons and the device settings that LoadDataFromParameterTable
            // has just set.
            RevertPreviousState();
            LoadDataFromParameterTable(paramter_table);

            SetSampleViewByThisSetup();
        }

        private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl tab = (TabControl)sender;
            // Keeps the selected page's name and index in the base members, so the current tab is
            // known when the form closes.
            ActivePageCtrlName = tab.TabPages[tab.SelectedIndex].Name;
            ActivePageIndex = tab.SelectedIndex;
        }

        #endregion

        /// <summary>
        /// 登録設定内容に合わせたレシピサンプル画像取得
        /// </summary>
        /// <returns></returns>
        private int SetSampleViewByThisSetup()
        {
            // The device type cast to int becomes the first array index. Layout is 0 only when
            // VerticalBtn is checked, so having neither button checked counts as horizontal. The
            // address flag converts true/false to 1/0.
            int iknd = (int)this.deviceSetupCtrl1.DEVICETYPE;
            int iLayoutType = this.VerticalBtn.Checked ? 0 : 1;
            int iAddEquipName = Convert.ToInt32(this.deviceSetupCtrl1.AddDeviceAddress);

            SampleViewlabel.Image = (System.Drawing.Image)VeldaLor.Util.SampleImageManager.GetSampleImage(SampleViewArray[iknd, iLayoutType, iAddEquipName]);

            // The arrow is sized to the image and centred in the label. For example, a label 200
            // wide holding an image 120 wide gives Left = (200-120)/2 = 40.
            vhArrowLabel1.Size = SampleViewlabel.Image.Size;
            vhArrowLabel1.Left = (SampleViewlabel.Width - vhArrowLabel1.Width) / 2;
            vhArrowLabel1.Top = (SampleViewlabel.Height - vhArrowLabel1.Height) / 2;

            if (VerticalBtn.Checked)
            {
                vhArrowLabel1.VHType = (int)VHType.Vertical;
            }
            else
            {
                vhArrowLabel1.VHType = (int)VHType.Horizontal;
            }

            // There is no failure branch, so the method always returns VeldaLorOK.
            return VeldaLorErrMgr.VeldaLorOK;
        }

        private void LayoutTypeBtn_Click(object sender, EventArgs e)
        {
            // The sample image, the device count and the record count all depend on the direction,
            // so all three are refreshed on either radio click.
            SetSampleViewByThisSetup();
            RecalcDeviceNum();
            RecalcRecodeNum();
        }

        private void RecalcDeviceNum()
        {
            // For the txtDCSSLINKDATAINPUT device type the device number is left as the user or
            // the table set it.
            if (tagDeviceTypeEnum.txtDCSSLINKDATAINPUT == deviceSetupCtrl1.DeviceType)
            {
                //取込デバイスの場合は何もしない
                return;
            }

            // The number is recomputed only while the control is read-only. The flag is cleared
            // briefly so DeviceNumber can be assigned, then restored to its earlier value.
            bool readonly_val = this.deviceSetupCtrl1.DeviceNumberReadOnly;

            if (readonly_val)
            {
                this.deviceSetupCtrl1.DeviceNumberReadOnly = false;
                this.deviceSetupCtrl1.DeviceNumber = this.CalcDeviceNumber();
            }

            this.deviceSetupCtrl1.DeviceNumberReadOnly = readonly_val;
        }

        private void RecalcRecodeNum()
        {
            // CalcRecodeNumber returns a value from 1 to MAXIMUMDEVICEMAX. NumericUpDown.Value
            // throws ArgumentOutOfRangeException for a value outside Minimum..Maximum.
            this.RecordNumUpDown.Value = this.CalcRecodeNumber();
        }

        private void SymbolNameAddchkBox_Click(object sender, System.EventArgs e)
        {
            // The device-address flag changes the sample image and takes one off the record count.
            // CalcDeviceNumber does not read that flag, so the device number is not recomputed
            // here.
            SetSampleViewByThisSetup();
            RecalcRecodeNum();
        }

        private void PlaceNumberToCellsBtn_Click(object sender, EventArgs e)
        {
            ReturnParameterSetUp();
            // Return code 6 is set. The current page name and index are then added under the same
            // keys RevertPreviousState reads, before the controls are saved and the form closes.
            SetDialogRetrun(6);	//セル指示今一度レシピ周りのセルへの数値配置。
            response_table.AddParameter(VeldaLor.CommonIF.ICBProxyStub.DialogCurrentPage, ActivePageName);
            response_table.AddParameter(VeldaLor.CommonIF.ICBProxyStub.DialogCurrentPageIndex, ActicePageNumber.ToString());
            SaveDataToParameterTable(response_table);
            Close();
        }

        private void cellRangeSelectCtrl_OnChangeCellRange(Object sender, Controls.SendStringEventArgs e)
        {
            // A new range changes both counts, so the record count is recomputed first and the
            // device count second.
            RecalcRecodeNum();
            RecalcDeviceNum();
        }

        protected override int RevertPreviousState()
        {
            string xTabPageNumber = paramter_table.GetString(ICBProxyStub.DialogCurrentPageIndex);
            // An empty string means no page was stored, so the designer's first tab stays
            // selected. int.Parse throws FormatException on non-numeric text, and SelectedIndex
            // throws ArgumentOutOfRangeException for an index past the last tab.
            if (xTabPageNumber != "")
            {
                int iTabCount = this.TabCtrl.TabCount;
                TabCtrl.SelectedIndex = int.Parse(xTabPageNumber);                
            }

            return VeldaLorErrMgr.VeldaLorOK;
        }

        protected override void CloseDialogForCreateNewBtn(string Name)
        {
            // Wired to the trigger control's NewButton_Click event, and hands the name straight to
            // the base class.
            base.CloseDialogForCreateNewBtn(Name);
        }

        #region SaveDataToParameterTable, LoadDataFromParameterTable
        /// <summary>
        /// レシピディアログが持つ変数に、パラメータテーブル内のデータをセットする。
        /// </summary>
        public override int LoadDataFromParameterTable(ParameterTable paramTbl)
        {
            // 機種選択
            deviceSetupCtrl1.SetInitParameter(paramTbl.NodeName, paramTbl.MachineName, paramTbl.DeviceName, (Int16)paramTbl.DeviceType);
            // Node, machine, device name and type are set before the node-name flag and the device
            // number.
            deviceSetupCtrl1.AddNodeName = paramTbl.AddNodeName;
            deviceSetupCtrl1.DeviceNumber = paramTbl.DeviceNumber;

            // 配列型選択 
            VerticalBtn.Checked = paramTbl.PaveDirection == tagPaveDirectionEnum.VERTICAL;
            // Both buttons are set from the same PaveDirection. A value that is neither VERTICAL
            // nor HORIZON leaves both unchecked, which the count methods and the sample view treat
            // as horizontal.
            HorizontalBtn.Checked = paramTbl.PaveDirection == tagPaveDirectionEnum.HORIZON;

            // レシピ数設定
            RecordNumUpDown.Value = paramTbl.PaveLength;

            // 機器名を付加して格納
            deviceSetupCtrl1.AddDeviceAddress = paramTbl.AddDeviceAddress;

            //レシピ書き込み条件
            WriteRecNumSetCtrl.NodeName = paramTbl.WriteRecNode;
            // The node and the machine are set before SetInitParameter passes in the device and
            // its data type. The indication source is applied after that.
            WriteRecNumSetCtrl.MachineName = paramTbl.WriteRecIODevice;
            WriteRecNumSetCtrl.SetInitParameter(paramTbl.WriteRecDevice, paramTbl.WriteRecDataType);
            WriteRecNumSetCtrl.RecIndication = paramTbl.WriteRecIndication;

            // The string count is restored only for IOBYTE devices, which matches the condition
            // SaveDataToParameterTable uses when storing it.
            if (paramTbl.WriteRecDataType == tagDeviceTypeEnum.IOBYTE)
            {
                // デバイスがデータ型の場合は、文字列数を指定します。
                WriteRecNumSetCtrl.StringNumber = paramTbl.WriteRecStringNumber;
            }

            //レシピ読み込み条件
            ReadRecNumSetCtrl.NodeName = paramTbl.ReadRecNode;
            ReadRecNumSetCtrl.MachineName = paramTbl.ReadRecIODevice;
            ReadRecNumSetCtrl.SetInitParameter(paramTbl.ReadRecDevice, paramTbl.ReadRecDataType);
            ReadRecNumSetCtrl.RecIndication = paramTbl.ReadRecIndication;

            if (paramTbl.ReadRecDataType == tagDeviceTypeEnum.IOBYTE)
            {
                // デバイスがデータ型の場合は、文字列数を指定します。
                ReadRecNumSetCtrl.StringNumber = paramTbl.ReadRecStringNumber;
            }

            //起動条件コントロールの制御
            triggerSetupCtrl1.SetParameter(paramTbl);

            // These two calls run last, so the current cell range replaces the loaded DeviceNumber
            // (when read-only) and the loaded PaveLength.
            RecalcDeviceNum();
            RecalcRecodeNum();

            return VeldaLorErrMgr.VeldaLorOK;
        }

        /// <summary>
        ///  UserControlが持つ変数を、paramTblに保存する。
        /// </summary>
        /// <param name="paramTbl"></param>
        /// <returns></returns>
        public override int SaveDataToParameterTable(ParameterTable paramTbl)
        {
            // Get, Put 関連関数は一括セットができるようにユーザコントロール中で共有化
            paramTbl.NodeName = deviceSetupCtrl1.NodeName;
            paramTbl.MachineName = deviceSetupCtrl1.MachineName;
            paramTbl.DeviceName = deviceSetupCtrl1.DeviceName;
            // The device type and the device number are packed into one property through
            // CreateDeviceProperty.
            paramTbl.DevieProperty = VeldaLor.Util.ParameterTable.CreateDeviceProperty(deviceSetupCtrl1.DeviceType, deviceSetupCtrl1.DeviceNumber);

            // If neither radio button is checked, PaveDirection keeps whatever value the table
            // already held.
            if (VerticalBtn.Checked == true)
            {
                paramTbl.PaveDirection = tagPaveDirectionEnum.VERTICAL;
            }
            else if (HorizontalBtn.Checked == true)
            {
                paramTbl.PaveDirection = tagPaveDirectionEnum.HORIZON;
            }
            paramTbl.PaveLength = (Int32)this.RecordNumUpDown.Value;

            // 機器名を付加するかどうかの設定を受け取る
            paramTbl.AddDeviceAddress = deviceSetupCtrl1.AddDeviceAddress;
            paramTbl.AddNodeName = deviceSetupCtrl1.AddNodeName;

            paramTbl.WriteRecIndication = WriteRecNumSetCtrl.RecIndication;
            // The write node, I/O device and data type are stored only when the indication is
            // IOINPUT. Otherwise the table keeps its earlier values.
            if (WriteRecNumSetCtrl.RecIndication == tagRecordIndicationEnum.IOINPUT)
            {
                paramTbl.WriteRecNode = WriteRecNumSetCtrl.NodeName;
                paramTbl.WriteRecIODevice = WriteRecNumSetCtrl.MachineName;
                paramTbl.WriteRecDataType = WriteRecNumSetCtrl.DeviceType;

                if (WriteRecNumSetCtrl.DeviceType == tagDeviceTypeEnum.IOBYTE)
                {
                    // デバイスがデータ型の場合は、文字列数を指定します。
                    paramTbl.WriteRecStringNumber = WriteRecNumSetCtrl.StringNumber;
                }
            }

            paramTbl.ReadRecIndication = ReadRecNumSetCtrl.RecIndication;
            if (ReadRecNumSetCtrl.RecIndication == tagRecordIndicationEnum.IOINPUT)
            {
                paramTbl.ReadRecNode = ReadRecNumSetCtrl.NodeName;
                paramTbl.ReadRecIODevice = ReadRecNumSetCtrl.MachineName;
                paramTbl.ReadRecDataType = ReadRecNumSetCtrl.DeviceType;

                if (ReadRecNumSetCtrl.DeviceType == tagDeviceTypeEnum.IOBYTE)
                {
                    // デバイスがデータ型の場合は、文字列数を指定します。
                    paramTbl.ReadRecStringNumber = ReadRecNumSetCtrl.StringNumber;
                }
            }

            // With both sides on IOINPUT the names go together into RecDevices as {write, read}.
            // With only one side on IOINPUT, that side's own device field is set. With neither, no
            // device name is stored.
            if (WriteRecNumSetCtrl.RecIndication == tagRecordIndicationEnum.IOINPUT && ReadRecNumSetCtrl.RecIndication == tagRecordIndicationEnum.IOINPUT)
            {
                paramTbl.RecDevices = new string[] { WriteRecNumSetCtrl.DeviceName, ReadRecNumSetCtrl.DeviceName };
            }
            else if (WriteRecNumSetCtrl.RecIndication == tagRecordIndicationEnum.IOINPUT)
            {
                paramTbl.WriteRecDevice = WriteRecNumSetCtrl.DeviceName;
            }
            else if (ReadRecNumSetCtrl.RecIndication == tagRecordIndicationEnum.IOINPUT)
            {
                paramTbl.ReadRecDevice = ReadRecNumSetCtrl.DeviceName;
            }

            // UniqueIDは起動条件リストのSAVE時に同時にSAVEするようにしているので、起動条件リストから
            // GET して UniqueIDを受け取るようにしている
            this.triggerSetupCtrl1.SetRunOrderList();
            paramTbl.UniqueID = triggerSetupCtrl1.GetUniqueID();

            return VeldaLorErrMgr.VeldaLorOK;

        }
        #endregion

        #region 内部変数に格納しているが、画面で直接入力を受けつけないものを演算する処理
        /// <summary>
        /// XLのセル範囲設定ダイアログから呼び出すための
        /// 演算処理を行う。
        /// </summary>
        /// <returns></returns>
        public int CalcDeviceNumber()
        {
            //対象セル範囲
            cellRangeSelectCtrl.GetRangeArea(out StartPoint, out EndPoint);
            AreaCell = paramter_table.GetString(VeldaLor.CommonIF.IOCXBasic.AreaCellRanage, "");

            // The vertical layout counts columns (the X span) and the horizontal layout counts
            // rows (the Y span). CalcRecodeNumber uses the opposite axes.
            int iRntStepNum = 0;

            //セルの並び方で使用するデバイス数を算出
            if (VerticalBtn.Checked == true)
            {
                // 縦
                iRntStepNum = EndPoint.X - StartPoint.X + 1;    //対象セルの範囲に基づくエントリステップ数 
            }
            else
            {
                // 横
                iRntStepNum = EndPoint.Y - StartPoint.Y + 1;    //対象セルの範囲に基づくエントリステップ数 
            }

            // The difference is inclusive, so a single-column vertical range gives 1. Example:
            // vertical range with X from 3 to 7 gives 7-3+1 = 5 devices.
            // Values above OCXRangeData.MAXIMUMDEVICEMAX are cut down to that maximum.
            if (iRntStepNum < 1)
            {
                // 機種選択の開始としては最小１
                iRntStepNum = 1;
            }
            else if (iRntStepNum > OCXRangeData.MAXIMUMDEVICEMAX)
            {
                // 機種選択の終了としてはOCX最大舛目以下に制限
                iRntStepNum = OCXRangeData.MAXIMUMDEVICEMAX;
            }

            return iRntStepNum;

        }

        /// <summary>
        /// Counts records along the axis CalcDeviceNumber does not use. For example, a vertical
        /// range over rows 2 to 11 gives 11-2+1 = 10 records, or 9 when the device-address flag is
        /// set.
        /// </summary>
        public int CalcRecodeNumber()
        {
            //対象セル範囲
            cellRangeSelectCtrl.GetRangeArea(out StartPoint, out EndPoint);
            AreaCell = paramter_table.GetString(VeldaLor.CommonIF.IOCXBasic.AreaCellRanage, "");

            int iRntStepNum = 0;

            //セルの並び方で使用するデバイス数を算出
            if (VerticalBtn.Checked == true)
            {
                // 縦
                iRntStepNum = EndPoint.Y - StartPoint.Y + 1;    //対象セルの範囲に基づくエントリステップ数 
            }
            else
            {
                // 横
                iRntStepNum = EndPoint.X - StartPoint.X + 1;    //対象セルの範囲に基づくエントリステップ数 
            }

            //文字記号付きフラグ
            if (deviceSetupCtrl1.AddDeviceAddress == true)
            {
                // When the device-address flag is set, one cell along the record axis is taken out
                // of the count before the range is limited.
                iRntStepNum --; 
            }
           
            // The count is limited to 1..MAXIMUMDEVICEMAX, so an empty or reversed range still
            // gives 1.
            if (iRntStepNum < 1)
            {
                // レシピデータ数の開始としては最小１
                iRntStepNum = 1;
            }
            else if (iRntStepNum >OCXRangeData.MAXIMUMDEVICEMAX)
            {
                // レシピデータ数の終了としてはOCX最大セルエントリ数目以下に制限
                iRntStepNum = OCXRangeData.MAXIMUMDEVICEMAX;
            }

            return iRntStepNum;
        }
        #endregion

        #region 数値コントロールのアドオンUserControlからの通知により、Cellindicationで割り込んだ場合に起こる処理

        private void deviceSetupCtrl1_DeviceNumberChanged(object sender, System.EventArgs e)
        {
            // While the number is read-only, any reported change is replaced by the value computed
            // from the current cell range.
            if (deviceSetupCtrl1.IsDeviceNumberUpDownReadOnly == true)
            {
                deviceSetupCtrl1.DeviceNumber = CalcDeviceNumber();
            }
        }
        #endregion
    }

}
