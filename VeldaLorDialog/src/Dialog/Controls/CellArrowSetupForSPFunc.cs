/*
 * Holds the settings for a cell arrow in a panel. Four cell-range selectors hold the data-axis,
 * arrow-display, start and end cells, and labels, a spin box, a check box and two radio buttons
 * hold the arrow's look and direction. The constructor builds the controls from the resource file,
 * then replaces their texts with strings from RemoteStringManager and loads a sample picture.
 * Click handlers on the kind, colour and style labels open pickers and write the choice back into
 * the label. The public properties read and write those same controls, so the controls are the
 * only state and no separate fields shadow them.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using APSTEnv;
using VeldaLor.Interface;
using VeldaLor.OCXDefine;
using VeldaLor.UtilStr;

#endregion

namespace VeldaLor.Dialog.Controls
{
    /// <summary>
    /// Settings panel for cell arrows. Each arrow option is held in a control: the width in the
    /// spin box, the kind and style in label Tags, the colour in a label's BackColor, and the
    /// direction in two radio buttons.
    /// </summary>
    public class CellArrowSetupForSPFunc : UserControl, IVeldaLorDialogInit
    {
        private GroupBox DataCellGRBox;
        private GroupBox ArrowSetupGRBox;
        /// <summary>
        /// Backs ArrowWidth, and its Leave handler commits typed text.
        /// </summary>
        private NumericUpDown WidthUpDown;
        private Label ArrowWidthLabel;
        private Label LineKindLabel;
        private Label LineColorLabel;
        private Label LineStyleLabel;
        private Label LineStyle;
        private Label LineColor;
        private Label LineKind;
        private CheckBox DelCurCellArrow;
        /// <summary>
        /// The four range selectors are exposed to callers only through the ICellRangeSelectCtrl
        /// properties further down.
        /// </summary>
        private CellRangeSelectCtrl enddataselectctrl;
        private CellRangeSelectCtrl startdataselectctrl;
        private CellRangeSelectCtrl arrowdispselectctrl;
        private CellRangeSelectCtrl dataaxisselectctrl;
        /// <summary>
        /// One dialog instance serves every colour pick.
        /// </summary>
        private ColorDialog LineColorDlg;
        private Label CellArrowExplanationlbl;
        private Label ArrowDirectionlbl;
        private RadioButton ArrowDirectionHrdo;
        private RadioButton ArrowDirectionVrdo;
        private GroupBox SamplePictureGr;
        private Label CellIndicationlbl;
        private PictureBox SamplePicture;
        /// <summary>
        /// Disposed together with the panel in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.Container components;

        public CellArrowSetupForSPFunc()
        {
            // InitializeComponent must run first, because the later steps write to the controls it
            // creates.
            InitializeComponent();
            InitializeString();
            InitializeControls();
            InitializeDataBindings();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container only when disposing is true keeps the finalizer path from
            // touching other managed objects.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region デザイナー生成のコード

        /// <summary>
        /// Nearly every layout value is read from the resource manager under the key
        /// "controlName.Property". Layout is suspended and WidthUpDown is put in BeginInit before
        /// any property is set and released only at the end. Without that, the spin box could check
        /// Value against a Maximum that is not set yet.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.Resources.ResourceManager(typeof(CellArrowSetupForSPFunc));
            DataCellGRBox = new GroupBox();
            CellIndicationlbl = new Label();
            enddataselectctrl = new CellRangeSelectCtrl();
            startdataselectctrl = new CellRangeSelectCtrl();
            dataaxisselectctrl = new CellRangeSelectCtrl();
            arrowdispselectctrl = new CellRangeSelectCtrl();
            ArrowSetupGRBox = new GroupBox();
            ArrowWidthLabel = new Label();
            WidthUpDown = new NumericUpDown();
            LineKindLabel = new Label();
            LineColorLabel = new Label();
            LineStyleLabel = new Label();
            LineStyle = new Label();
            LineColor = new Label();
            LineKind = new Label();
            DelCurCellArrow = new CheckBox();
            LineColorDlg = new ColorDialog();
            SamplePicture = new PictureBox();
            CellArrowExplanationlbl = new Label();
            ArrowDirectionlbl = new Label();
            ArrowDirectionHrdo = new RadioButton();
            ArrowDirectionVrdo = new RadioButton();
            SamplePictureGr = new GroupBox();
            DataCellGRBox.SuspendLayout();
            ArrowSetupGRBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(WidthUpDown)).BeginInit();
            SamplePictureGr.SuspendLayout();
            SuspendLayout();
            // 
            // DataCellGRBox
            // 
            DataCellGRBox.AccessibleDescription = resources.GetString("DataCellGRBox.AccessibleDescription");
            DataCellGRBox.AccessibleName = resources.GetString("DataCellGRBox.AccessibleName");
            DataCellGRBox.Anchor = (AnchorStyles)(resources.GetObject("DataCellGRBox.Anchor"));
            DataCellGRBox.BackgroundImage = (Image)(resources.GetObject("DataCellGRBox.BackgroundImage"));
            DataCellGRBox.Controls.Add(CellIndicationlbl);
            DataCellGRBox.Controls.Add(enddataselectctrl);
            DataCellGRBox.Controls.Add(startdataselectctrl);
            DataCellGRBox.Controls.Add(dataaxisselectctrl);
            DataCellGRBox.Dock = (DockStyle)(resources.GetObject("DataCellGRBox.Dock"));
            DataCellGRBox.Enabled = ((bool)(resources.GetObject("DataCellGRBox.Enabled")));
            DataCellGRBox.Font = (Font)(resources.GetObject("DataCellGRBox.Font"));
            DataCellGRBox.ImeMode = (ImeMode)(resources.GetObject("DataCellGRBox.ImeMode"));
            DataCellGRBox.Location = (Point)(resources.GetObject("DataCellGRBox.Location"));
            DataCellGRBox.Name = "DataCellGRBox";
            DataCellGRBox.RightToLeft = (RightToLeft)(resources.GetObject("DataCellGRBox.RightToLeft"));
            DataCellGRBox.Size = (Size)(resources.GetObject("DataCellGRBox.Size"));
            DataCellGRBox.TabIndex = ((int)(resources.GetObject("DataCellGRBox.TabIndex")));
            DataCellGRBox.TabStop = false;
            DataCellGRBox.Text = resources.GetString("DataCellGRBox.Text");
            DataCellGRBox.Visible = ((bool)(resources.GetObject("DataCellGRBox.Visible")));
            // 
            // CellIndicationlbl
            // 
            CellIndicationlbl.AccessibleDescription = resources.GetString("CellIndicationlbl.AccessibleDescription");
            CellIndicationlbl.AccessibleName = resources.GetString("CellIndicationlbl.AccessibleName");
            CellIndicationlbl.Anchor = (AnchorStyles)(resources.GetObject("CellIndicationlbl.Anchor"));
            CellIndicationlbl.AutoSize = ((bool)(resources.GetObject("CellIndicationlbl.AutoSize")));
            CellIndicationlbl.Dock = (DockStyle)(resources.GetObject("CellIndicationlbl.Dock"));
            CellIndicationlbl.Enabled = ((bool)(resources.GetObject("CellIndicationlbl.Enabled")));
            CellIndicationlbl.Font = (Font)(resources.GetObject("CellIndicationlbl.Font"));
            CellIndicationlbl.Image = (Image)(resources.GetObject("CellIndicationlbl.Image"));
            CellIndicationlbl.ImageAlign = (ContentAlignment)(resources.GetObject("CellIndicationlbl.ImageAlign"));
            CellIndicationlbl.ImageIndex = ((int)(resources.GetObject("CellIndicationlbl.ImageIndex")));
            CellIndicationlbl.ImeMode = (ImeMode)(resources.GetObject("CellIndicationlbl.ImeMode"));
            CellIndicationlbl.Location = (Point)(resources.GetObject("CellIndicationlbl.Location"));
            CellIndicationlbl.Name = "CellIndicationlbl";
            CellIndicationlbl.RightToLeft = (RightToLeft)(resources.GetObject("CellIndicationlbl.RightToLeft"));
            CellIndicationlbl.Size = (Size)(resources.GetObject("CellIndicationlbl.Size"));
            CellIndicationlbl.TabIndex = ((int)(resources.GetObject("CellIndicationlbl.TabIndex")));
            CellIndicationlbl.Text = resources.GetString("CellIndicationlbl.Text");
            CellIndicationlbl.TextAlign = (ContentAlignment)(resources.GetObject("CellIndicationlbl.TextAlign"));
            CellIndicationlbl.Visible = ((bool)(resources.GetObject("CellIndicationlbl.Visible")));
            // 
            // enddataselectctrl
            // 
            enddataselectctrl.AccessibleDescription = resources.GetString("enddataselectctrl.AccessibleDescription");
            enddataselectctrl.AccessibleName = resources.GetString("enddataselectctrl.AccessibleName");
            enddataselectctrl.Anchor = (AnchorStyles)(resources.GetObject("enddataselectctrl.Anchor"));
            enddataselectctrl.AutoScroll = ((bool)(resources.GetObject("enddataselectctrl.AutoScroll")));
            enddataselectctrl.AutoScrollMargin = ((Size)(resources.GetObject("enddataselectctrl.AutoScrollMargin")));
            enddataselectctrl.AutoScrollMinSize = ((Size)(resources.GetObject("enddataselectctrl.AutoScrollMinSize")));
            enddataselectctrl.BackgroundImage = (Image)(resources.GetObject("enddataselectctrl.BackgroundImage"));
            enddataselectctrl.DataKey = null;
            enddataselectctrl.DialogCloseWhenCellSelecting = true;
            enddataselectctrl.Dock = (DockStyle)(resources.GetObject("enddataselectctrl.Dock"));
            enddataselectctrl.Enabled = ((bool)(resources.GetObject("enddataselectctrl.Enabled")));
            enddataselectctrl.Font = (Font)(resources.GetObject("enddataselectctrl.Font"));
            enddataselectctrl.ImeMode = (ImeMode)(resources.GetObject("enddataselectctrl.ImeMode"));
            enddataselectctrl.IsStaticTitleText = false;
            enddataselectctrl.Location = (Point)(resources.GetObject("enddataselectctrl.Location"));
            enddataselectctrl.Name = "enddataselectctrl";
            enddataselectctrl.RightToLeft = (RightToLeft)(resources.GetObject("enddataselectctrl.RightToLeft"));
            enddataselectctrl.Size = (Size)(resources.GetObject("enddataselectctrl.Size"));
            enddataselectctrl.TabIndex = ((int)(resources.GetObject("enddataselectctrl.TabIndex")));
            enddataselectctrl.TitleBackColor = Color.FromArgb(255, 192, 192);
            enddataselectctrl.TitleColor = SystemColors.ControlText;
            enddataselectctrl.Visible = ((bool)(resources.GetObject("enddataselectctrl.Visible")));
            // 
            // startdataselectctrl
            // 
            startdataselectctrl.AccessibleDescription = resources.GetString("startdataselectctrl.AccessibleDescription");
            startdataselectctrl.AccessibleName = resources.GetString("startdataselectctrl.AccessibleName");
            startdataselectctrl.Anchor = (AnchorStyles)(resources.GetObject("startdataselectctrl.Anchor"));
            startdataselectctrl.AutoScroll = ((bool)(resources.GetObject("startdataselectctrl.AutoScroll")));
            startdataselectctrl.AutoScrollMargin = ((Size)(resources.GetObject("startdataselectctrl.AutoScrollMargin")));
            startdataselectctrl.AutoScrollMinSize = ((Size)(resources.GetObject("startdataselectctrl.AutoScrollMinSize")));
            startdataselectctrl.BackgroundImage = (Image)(resources.GetObject("startdataselectctrl.BackgroundImage"));
            startdataselectctrl.DataKey = null;
            startdataselectctrl.DialogCloseWhenCellSelecting = true;
            startdataselectctrl.Dock = (DockStyle)(resources.GetObject("startdataselectctrl.Dock"));
            startdataselectctrl.Enabled = ((bool)(resources.GetObject("startdataselectctrl.Enabled")));
            startdataselectctrl.Font = (Font)(resources.GetObject("startdataselectctrl.Font"));
            startdataselectctrl.ImeMode = (ImeMode)(resources.GetObject("startdataselectctrl.ImeMode"));
            startdataselectctrl.IsStaticTitleText = false;
            startdataselectctrl.Location = (Point)(resources.GetObject("startdataselectctrl.Location"));
            startdataselectctrl.Name = "startdataselectctrl";
            startdataselectctrl.RightToLeft = (RightToLeft)(resources.GetObject("startdataselectctrl.RightToLeft"));
            startdataselectctrl.Size = (Size)(resources.GetObject("startdataselectctrl.Size"));
            startdataselectctrl.TabIndex = ((int)(resources.GetObject("startdataselectctrl.TabIndex")));
            startdataselectctrl.TitleBackColor = Color.FromArgb(255, 224, 192);
            startdataselectctrl.TitleColor = SystemColors.ControlText;
            startdataselectctrl.TitleText = "対象セル範囲";
            startdataselectctrl.Visible = ((bool)(resources.GetObject("startdataselectctrl.Visible")));
            // 
            // dataaxisselectctrl
            // 
            dataaxisselectctrl.AccessibleDescription = resources.GetString("dataaxisselectctrl.AccessibleDescription");
            dataaxisselectctrl.AccessibleName = resources.GetString("dataaxisselectctrl.AccessibleName");
            dataaxisselectctrl.Anchor = (AnchorStyles)(resources.GetObject("dataaxisselectctrl.Anchor"));
            dataaxisselectctrl.AutoScroll = ((bool)(resources.GetObject("dataaxisselectctrl.AutoScroll")));
            dataaxisselectctrl.AutoScrollMargin = ((Size)(resources.GetObject("dataaxisselectctrl.AutoScrollMargin")));
            dataaxisselectctrl.AutoScrollMinSize = ((Size)(resources.GetObject("dataaxisselectctrl.AutoScrollMinSize")));
            dataaxisselectctrl.BackgroundImage = (Image)(resources.GetObject("dataaxisselectctrl.BackgroundImage"));
            dataaxisselectctrl.DataKey = null;
            dataaxisselectctrl.DialogCloseWhenCellSelecting = true;
            dataaxisselectctrl.Dock = (DockStyle)(resources.GetObject("dataaxisselectctrl.Dock"));
            dataaxisselectctrl.Enabled = ((bool)(resources.GetObject("dataaxisselectctrl.Enabled")));
            dataaxisselectctrl.Font = (Font)(resources.GetObject("dataaxisselectctrl.Font"));
            dataaxisselectctrl.ImeMode = (ImeMode)(resources.GetObject("dataaxisselectctrl.ImeMode"));
            dataaxisselectctrl.IsStaticTitleText = false;
            dataaxisselectctrl.Location = (Point)(resources.GetObject("dataaxisselectctrl.Location"));
            dataaxisselectctrl.Name = "dataaxisselectctrl";
            dataaxisselectctrl.RightToLeft = (RightToLeft)(resources.GetObject("dataaxisselectctrl.RightToLeft"));
            dataaxisselectctrl.Size = (Size)(resources.GetObject("dataaxisselectctrl.Size"));
            dataaxisselectctrl.TabIndex = ((int)(resources.GetObject("dataaxisselectctrl.TabIndex")));
            dataaxisselectctrl.TitleBackColor = Color.FromArgb(255, 255, 192);
            dataaxisselectctrl.TitleColor = SystemColors.ControlText;
            dataaxisselectctrl.TitleText = "対象セル範囲";
            dataaxisselectctrl.Visible = ((bool)(resources.GetObject("dataaxisselectctrl.Visible")));
            // 
            // arrowdispselectctrl
            // 
            arrowdispselectctrl.AccessibleDescription = resources.GetString("arrowdispselectctrl.AccessibleDescription");
            arrowdispselectctrl.AccessibleName = resources.GetString("arrowdispselectctrl.AccessibleName");
            arrowdispselectctrl.Anchor = (AnchorStyles)(resources.GetObject("arrowdispselectctrl.Anchor"));
            arrowdispselectctrl.AutoScroll = ((bool)(resources.GetObject("arrowdispselectctrl.AutoScroll")));
            arrowdispselectctrl.AutoScrollMargin = ((Size)(resources.GetObject("arrowdispselectctrl.AutoScrollMargin")));
            arrowdispselectctrl.AutoScrollMinSize = ((Size)(resources.GetObject("arrowdispselectctrl.AutoScrollMinSize")));
            arrowdispselectctrl.BackgroundImage = (Image)(resources.GetObject("arrowdispselectctrl.BackgroundImage"));
            arrowdispselectctrl.DataKey = null;
            arrowdispselectctrl.DialogCloseWhenCellSelecting = true;
            arrowdispselectctrl.Dock = (DockStyle)(resources.GetObject("arrowdispselectctrl.Dock"));
            arrowdispselectctrl.Enabled = ((bool)(resources.GetObject("arrowdispselectctrl.Enabled")));
            arrowdispselectctrl.Font = (Font)(resources.GetObject("arrowdispselectctrl.Font"));
            arrowdispselectctrl.ImeMode = (ImeMode)(resources.GetObject("arrowdispselectctrl.ImeMode"));
            arrowdispselectctrl.IsStaticTitleText = false;
            arrowdispselectctrl.Location = (Point)(resources.GetObject("arrowdispselectctrl.Location"));
            arrowdispselectctrl.Name = "arrowdispselectctrl";
            arrowdispselectctrl.RightToLeft = (RightToLeft)(resources.GetObject("arrowdispselectctrl.RightToLeft"));
            arrowdispselectctrl.Size = (Size)(resources.GetObject("arrowdispselectctrl.Size"));
            arrowdispselectctrl.TabIndex = ((int)(resources.GetObject("arrowdispselectctrl.TabIndex")));
            arrowdispselectctrl.TitleBackColor = Color.FromArgb(192, 255, 255);
            arrowdispselectctrl.TitleColor = SystemColors.ControlText;
            arrowdispselectctrl.TitleText = "対象セル範囲";
            arrowdispselectctrl.Visible = ((bool)(resources.GetObject("arrowdispselectctrl.Visible")));
            // 
            // ArrowSetupGRBox
            // 
            ArrowSetupGRBox.AccessibleDescription = resources.GetString("ArrowSetupGRBox.AccessibleDescription");
            ArrowSetupGRBox.AccessibleName = resources.GetString("ArrowSetupGRBox.AccessibleName");
            ArrowSetupGRBox.Anchor = (AnchorStyles)(resources.GetObject("ArrowSetupGRBox.Anchor"));
            ArrowSetupGRBox.BackgroundImage = (Image)(resources.GetObject("ArrowSetupGRBox.BackgroundImage"));
            ArrowSetupGRBox.Controls.Add(ArrowWidthLabel);
            ArrowSetupGRBox.Controls.Add(WidthUpDown);
            ArrowSetupGRBox.Controls.Add(LineKindLabel);
            ArrowSetupGRBox.Controls.Add(LineColorLabel);
            ArrowSetupGRBox.Controls.Add(LineStyleLabel);
            ArrowSetupGRBox.Controls.Add(LineStyle);
            ArrowSetupGRBox.Controls.Add(LineColor);
            ArrowSetupGRBox.Controls.Add(LineKind);
            ArrowSetupGRBox.Dock = (DockStyle)(resources.GetObject("ArrowSetupGRBox.Dock"));
            ArrowSetupGRBox.Enabled = ((bool)(resources.GetObject("ArrowSetupGRBox.Enabled")));
            ArrowSetupGRBox.Font = (Font)(resources.GetObject("ArrowSetupGRBox.Font"));
            ArrowSetupGRBox.ImeMode = (ImeMode)(resources.GetObject("ArrowSetupGRBox.ImeMode"));
            ArrowSetupGRBox.Location = (Point)(resources.GetObject("ArrowSetupGRBox.Location"));
            ArrowSetupGRBox.Name = "ArrowSetupGRBox";
            ArrowSetupGRBox.RightToLeft = (RightToLeft)(resources.GetObject("ArrowSetupGRBox.RightToLeft"));
            ArrowSetupGRBox.Size = (Size)(resources.GetObject("ArrowSetupGRBox.Size"));
            ArrowSetupGRBox.TabIndex = ((int)(resources.GetObject("ArrowSetupGRBox.TabIndex")));
            ArrowSetupGRBox.TabStop = false;
            ArrowSetupGRBox.Text = resources.GetString("ArrowSetupGRBox.Text");
            ArrowSetupGRBox.Visible = ((bool)(resources.GetObject("ArrowSetupGRBox.Visible")));
            // 
            // ArrowWidthLabel
            // 
            ArrowWidthLabel.AccessibleDescription = resources.GetString("ArrowWidthLabel.AccessibleDescription");
            ArrowWidthLabel.AccessibleName = resources.GetString("ArrowWidthLabel.AccessibleName");
            ArrowWidthLabel.Anchor = (AnchorStyles)(resources.GetObject("ArrowWidthLabel.Anchor"));
            ArrowWidthLabel.AutoSize = ((bool)(resources.GetObject("ArrowWidthLabel.AutoSize")));
            ArrowWidthLabel.Dock = (DockStyle)(resources.GetObject("ArrowWidthLabel.Dock"));
            ArrowWidthLabel.Enabled = ((bool)(resources.GetObject("ArrowWidthLabel.Enabled")));
            ArrowWidthLabel.Font = (Font)(resources.GetObject("ArrowWidthLabel.Font"));
            ArrowWidthLabel.Image = (Image)(resources.GetObject("ArrowWidthLabel.Image"));
            ArrowWidthLabel.ImageAlign = (ContentAlignment)(resources.GetObject("ArrowWidthLabel.ImageAlign"));
            ArrowWidthLabel.ImageIndex = ((int)(resources.GetObject("ArrowWidthLabel.ImageIndex")));
            ArrowWidthLabel.ImeMode = (ImeMode)(resources.GetObject("ArrowWidthLabel.ImeMode"));
            ArrowWidthLabel.Location = (Point)(resources.GetObject("ArrowWidthLabel.Location"));
            ArrowWidthLabel.Name = "ArrowWidthLabel";
            ArrowWidthLabel.RightToLeft = (RightToLeft)(resources.GetObject("ArrowWidthLabel.RightToLeft"));
            ArrowWidthLabel.Size = (Size)(resources.GetObject("ArrowWidthLabel.Size"));
            ArrowWidthLabel.TabIndex = ((int)(resources.GetObject("ArrowWidthLabel.TabIndex")));
            ArrowWidthLabel.Text = resources.GetString("ArrowWidthLabel.Text");
            ArrowWidthLabel.TextAlign = (ContentAlignment)(resources.GetObject("ArrowWidthLabel.TextAlign"));
            ArrowWidthLabel.Visible = ((bool)(resources.GetObject("ArrowWidthLabel.Visible")));
            // 
            // WidthUpDown
            // 
            WidthUpDown.AccessibleDescription = resources.GetString("WidthUpDown.AccessibleDescription");
            WidthUpDown.AccessibleName = resources.GetString("WidthUpDown.AccessibleName");
            WidthUpDown.Anchor = (AnchorStyles)(resources.GetObject("WidthUpDown.Anchor"));
            WidthUpDown.DecimalPlaces = 2;
            WidthUpDown.Dock = (DockStyle)(resources.GetObject("WidthUpDown.Dock"));
            WidthUpDown.Enabled = ((bool)(resources.GetObject("WidthUpDown.Enabled")));
            WidthUpDown.Font = (Font)(resources.GetObject("WidthUpDown.Font"));
            WidthUpDown.ImeMode = (ImeMode)(resources.GetObject("WidthUpDown.ImeMode"));
            WidthUpDown.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            WidthUpDown.Location = (Point)(resources.GetObject("WidthUpDown.Location"));
            WidthUpDown.Maximum = new decimal(new int[] {
            1584,
            0,
            0,
            0});
            WidthUpDown.Name = "WidthUpDown";
            WidthUpDown.RightToLeft = (RightToLeft)(resources.GetObject("WidthUpDown.RightToLeft"));
            WidthUpDown.Size = (Size)(resources.GetObject("WidthUpDown.Size"));
            WidthUpDown.TabIndex = ((int)(resources.GetObject("WidthUpDown.TabIndex")));
            WidthUpDown.TextAlign = (HorizontalAlignment)(resources.GetObject("WidthUpDown.TextAlign"));
            WidthUpDown.ThousandsSeparator = ((bool)(resources.GetObject("WidthUpDown.ThousandsSeparator")));
            WidthUpDown.UpDownAlign = (LeftRightAlignment)(resources.GetObject("WidthUpDown.UpDownAlign"));
            WidthUpDown.Visible = ((bool)(resources.GetObject("WidthUpDown.Visible")));
            WidthUpDown.Leave += new EventHandler(WidthUpDown_Leave);
            // 
            // LineKindLabel
            // 
            LineKindLabel.AccessibleDescription = resources.GetString("LineKindLabel.AccessibleDescription");
            LineKindLabel.AccessibleName = resources.GetString("LineKindLabel.AccessibleName");
            LineKindLabel.Anchor = (AnchorStyles)(resources.GetObject("LineKindLabel.Anchor"));
            LineKindLabel.AutoSize = ((bool)(resources.GetObject("LineKindLabel.AutoSize")));
            LineKindLabel.Dock = (DockStyle)(resources.GetObject("LineKindLabel.Dock"));
            LineKindLabel.Enabled = ((bool)(resources.GetObject("LineKindLabel.Enabled")));
            LineKindLabel.Font = (Font)(resources.GetObject("LineKindLabel.Font"));
            LineKindLabel.Image = (Image)(resources.GetObject("LineKindLabel.Image"));
            LineKindLabel.ImageAlign = (ContentAlignment)(resources.GetObject("LineKindLabel.ImageAlign"));
            LineKindLabel.ImageIndex = ((int)(resources.GetObject("LineKindLabel.ImageIndex")));
            LineKindLabel.ImeMode = (ImeMode)(resources.GetObject("LineKindLabel.ImeMode"));
            LineKindLabel.Location = (Point)(resources.GetObject("LineKindLabel.Location"));
            LineKindLabel.Name = "LineKindLabel";
            LineKindLabel.RightToLeft = (RightToLeft)(resources.GetObject("LineKindLabel.RightToLeft"));
            LineKindLabel.Size = (Size)(resources.GetObject("LineKindLabel.Size"));
            LineKindLabel.TabIndex = ((int)(resources.GetObject("LineKindLabel.TabIndex")));
            LineKindLabel.Text = resources.GetString("LineKindLabel.Text");
            LineKindLabel.TextAlign = (ContentAlignment)(resources.GetObject("LineKindLabel.TextAlign"));
            LineKindLabel.Visible = ((bool)(resources.GetObject("LineKindLabel.Visible")));
            // 
            // LineColorLabel
            // 
            LineColorLabel.AccessibleDescription = resources.GetString("LineColorLabel.AccessibleDescription");
            LineColorLabel.AccessibleName = resources.GetString("LineColorLabel.AccessibleName");
            LineColorLabel.Anchor = (AnchorStyles)(resources.GetObject("LineColorLabel.Anchor"));
            LineColorLabel.AutoSize = ((bool)(resources.GetObject("LineColorLabel.AutoSize")));
            LineColorLabel.Dock = (DockStyle)(resources.GetObject("LineColorLabel.Dock"));
            LineColorLabel.Enabled = ((bool)(resources.GetObject("LineColorLabel.Enabled")));
            LineColorLabel.Font = (Font)(resources.GetObject("LineColorLabel.Font"));
            LineColorLabel.Image = (Image)(resources.GetObject("LineColorLabel.Image"));
            LineColorLabel.ImageAlign = (ContentAlignment)(resources.GetObject("LineColorLabel.ImageAlign"));
            LineColorLabel.ImageIndex = ((int)(resources.GetObject("LineColorLabel.ImageIndex")));
            LineColorLabel.ImeMode = (ImeMode)(resources.GetObject("LineColorLabel.ImeMode"));
            LineColorLabel.Location = (Point)(resources.GetObject("LineColorLabel.Location"));
            LineColorLabel.Name = "LineColorLabel";
            LineColorLabel.RightToLeft = (RightToLeft)(resources.GetObject("LineColorLabel.RightToLeft"));
            LineColorLabel.Size = (Size)(resources.GetObject("LineColorLabel.Size"));
            LineColorLabel.TabIndex = ((int)(resources.GetObject("LineColorLabel.TabIndex")));
            LineColorLabel.Text = resources.GetString("LineColorLabel.Text");
            LineColorLabel.TextAlign = (ContentAlignment)(resources.GetObject("LineColorLabel.TextAlign"));
            LineColorLabel.Visible = ((bool)(resources.GetObject("LineColorLabel.Visible")));
            // 
            // LineStyleLabel
            // 
            LineStyleLabel.AccessibleDescription = resources.GetString("LineStyleLabel.AccessibleDescription");
            LineStyleLabel.AccessibleName = resources.GetString("LineStyleLabel.AccessibleName");
            LineStyleLabel.Anchor = (AnchorStyles)(resources.GetObject("LineStyleLabel.Anchor"));
            LineStyleLabel.AutoSize = ((bool)(resources.GetObject("LineStyleLabel.AutoSize")));
            LineStyleLabel.Dock = (DockStyle)(resources.GetObject("LineStyleLabel.Dock"));
            LineStyleLabel.Enabled = ((bool)(resources.GetObject("LineStyleLabel.Enabled")));
            LineStyleLabel.Font = (Font)(resources.GetObject("LineStyleLabel.Font"));
            LineStyleLabel.Image = (Image)(resources.GetObject("LineStyleLabel.Image"));
            LineStyleLabel.ImageAlign = (ContentAlignment)(resources.GetObject("LineStyleLabel.ImageAlign"));
            LineStyleLabel.ImageIndex = ((int)(resources.GetObject("LineStyleLabel.ImageIndex")));
            LineStyleLabel.ImeMode = (ImeMode)(resources.GetObject("LineStyleLabel.ImeMode"));
            LineStyleLabel.Location = (Point)(resources.GetObject("LineStyleLabel.Location"));
            LineStyleLabel.Name = "LineStyleLabel";
            LineStyleLabel.RightToLeft = (RightToLeft)(resources.GetObject("LineStyleLabel.RightToLeft"));
            LineStyleLabel.Size = (Size)(resources.GetObject("LineStyleLabel.Size"));
            LineStyleLabel.TabIndex = ((int)(resources.GetObject("LineStyleLabel.TabIndex")));
            LineStyleLabel.Text = resources.GetString("LineStyleLabel.Text");
            LineStyleLabel.TextAlign = (ContentAlignment)(resources.GetObject("LineStyleLabel.TextAlign"));
            LineStyleLabel.Visible = ((bool)(resources.GetObject("LineStyleLabel.Visible")));
            // 
            // LineStyle
            // 
            LineStyle.AccessibleDescription = resources.GetString("LineStyle.AccessibleDescription");
            LineStyle.AccessibleName = resources.GetString("LineStyle.AccessibleName");
            LineStyle.Anchor = (AnchorStyles)(resources.GetObject("LineStyle.Anchor"));
            LineStyle.AutoSize = ((bool)(resources.GetObject("LineStyle.AutoSize")));
            LineStyle.BackColor = SystemColors.ControlLightLight;
            LineStyle.BorderStyle = BorderStyle.Fixed3D;
            LineStyle.Dock = (DockStyle)(resources.GetObject("LineStyle.Dock"));
            LineStyle.Enabled = ((bool)(resources.GetObject("LineStyle.Enabled")));
            LineStyle.Font = (Font)(resources.GetObject("LineStyle.Font"));
            LineStyle.Image = (Image)(resources.GetObject("LineStyle.Image"));
            LineStyle.ImageAlign = (ContentAlignment)(resources.GetObject("LineStyle.ImageAlign"));
            LineStyle.ImageIndex = ((int)(resources.GetObject("LineStyle.ImageIndex")));
            LineStyle.ImeMode = (ImeMode)(resources.GetObject("LineStyle.ImeMode"));
            LineStyle.Location = (Point)(resources.GetObject("LineStyle.Location"));
            LineStyle.Name = "LineStyle";
            LineStyle.RightToLeft = (RightToLeft)(resources.GetObject("LineStyle.RightToLeft"));
            LineStyle.Size = (Size)(resources.GetObject("LineStyle.Size"));
            LineStyle.TabIndex = ((int)(resources.GetObject("LineStyle.TabIndex")));
            LineStyle.Text = resources.GetString("LineStyle.Text");
            LineStyle.TextAlign = (ContentAlignment)(resources.GetObject("LineStyle.TextAlign"));
            LineStyle.Visible = ((bool)(resources.GetObject("LineStyle.Visible")));
            LineStyle.Click += new EventHandler(LineStyle_Click);
            // 
            // LineColor
            // 
            LineColor.AccessibleDescription = resources.GetString("LineColor.AccessibleDescription");
            LineColor.AccessibleName = resources.GetString("LineColor.AccessibleName");
            LineColor.Anchor = (AnchorStyles)(resources.GetObject("LineColor.Anchor"));
            LineColor.AutoSize = ((bool)(resources.GetObject("LineColor.AutoSize")));
            LineColor.BackColor = SystemColors.ControlLightLight;
            LineColor.BorderStyle = BorderStyle.Fixed3D;
            LineColor.Dock = (DockStyle)(resources.GetObject("LineColor.Dock"));
            LineColor.Enabled = ((bool)(resources.GetObject("LineColor.Enabled")));
            LineColor.Font = (Font)(resources.GetObject("LineColor.Font"));
            LineColor.Image = (Image)(resources.GetObject("LineColor.Image"));
            LineColor.ImageAlign = (ContentAlignment)(resources.GetObject("LineColor.ImageAlign"));
            LineColor.ImageIndex = ((int)(resources.GetObject("LineColor.ImageIndex")));
            LineColor.ImeMode = (ImeMode)(resources.GetObject("LineColor.ImeMode"));
            LineColor.Location = (Point)(resources.GetObject("LineColor.Location"));
            LineColor.Name = "LineColor";
            LineColor.RightToLeft = (RightToLeft)(resources.GetObject("LineColor.RightToLeft"));
            LineColor.Size = (Size)(resources.GetObject("LineColor.Size"));
            LineColor.TabIndex = ((int)(resources.GetObject("LineColor.TabIndex")));
            LineColor.Text = resources.GetString("LineColor.Text");
            LineColor.TextAlign = (ContentAlignment)(resources.GetObject("LineColor.TextAlign"));
            LineColor.Visible = ((bool)(resources.GetObject("LineColor.Visible")));
            LineColor.Click += new EventHandler(LineColor_Click);
            // 
            // LineKind
            // 
            LineKind.AccessibleDescription = resources.GetString("LineKind.AccessibleDescription");
            LineKind.AccessibleName = resources.GetString("LineKind.AccessibleName");
            LineKind.Anchor = (AnchorStyles)(resources.GetObject("LineKind.Anchor"));
            LineKind.AutoSize = ((bool)(resources.GetObject("LineKind.AutoSize")));
            LineKind.BackColor = SystemColors.ControlLightLight;
            LineKind.BorderStyle = BorderStyle.Fixed3D;
            LineKind.Dock = (DockStyle)(resources.GetObject("LineKind.Dock"));
            LineKind.Enabled = ((bool)(resources.GetObject("LineKind.Enabled")));
            LineKind.Font = (Font)(resources.GetObject("LineKind.Font"));
            LineKind.Image = (Image)(resources.GetObject("LineKind.Image"));
            LineKind.ImageAlign = (ContentAlignment)(resources.GetObject("LineKind.ImageAlign"));
            LineKind.ImageIndex = ((int)(resources.GetObject("LineKind.ImageIndex")));
            LineKind.ImeMode = (ImeMode)(resources.GetObject("LineKind.ImeMode"));
            LineKind.Location = (Point)(resources.GetObject("LineKind.Location"));
            LineKind.Name = "LineKind";
            LineKind.RightToLeft = (RightToLeft)(resources.GetObject("LineKind.RightToLeft"));
            LineKind.Size = (Size)(resources.GetObject("LineKind.Size"));
            LineKind.TabIndex = ((int)(resources.GetObject("LineKind.TabIndex")));
            LineKind.Text = resources.GetString("LineKind.Text");
            LineKind.TextAlign = (ContentAlignment)(resources.GetObject("LineKind.TextAlign"));
            LineKind.Visible = ((bool)(resources.GetObject("LineKind.Visible")));
            LineKind.Click += new EventHandler(LineKind_Click);
            // 
            // DelCurCellArrow
            // 
            DelCurCellArrow.AccessibleDescription = resources.GetString("DelCurCellArrow.AccessibleDescription");
            DelCurCellArrow.AccessibleName = resources.GetString("DelCurCellArrow.AccessibleName");
            DelCurCellArrow.Anchor = (AnchorStyles)(resources.GetObject("DelCurCellArrow.Anchor"));
            DelCurCellArrow.Appearance = (Appearance)(resources.GetObject("DelCurCellArrow.Appearance"));
            DelCurCellArrow.BackgroundImage = (Image)(resources.GetObject("DelCurCellArrow.BackgroundImage"));
            DelCurCellArrow.CheckAlign = (ContentAlignment)(resources.GetObject("DelCurCellArrow.CheckAlign"));
            DelCurCellArrow.Dock = (DockStyle)(resources.GetObject("DelCurCellArrow.Dock"));
            DelCurCellArrow.Enabled = ((bool)(resources.GetObject("DelCurCellArrow.Enabled")));
            DelCurCellArrow.FlatStyle = (FlatStyle)(resources.GetObject("DelCurCellArrow.FlatStyle"));
            DelCurCellArrow.Font = (Font)(resources.GetObject("DelCurCellArrow.Font"));
            DelCurCellArrow.Image = (Image)(resources.GetObject("DelCurCellArrow.Image"));
            DelCurCellArrow.ImageAlign = (ContentAlignment)(resources.GetObject("DelCurCellArrow.ImageAlign"));
            DelCurCellArrow.ImageIndex = ((int)(resources.GetObject("DelCurCellArrow.ImageIndex")));
            DelCurCellArrow.ImeMode = (ImeMode)(resources.GetObject("DelCurCellArrow.ImeMode"));
            DelCurCellArrow.Location = (Point)(resources.GetObject("DelCurCellArrow.Location"));
            DelCurCellArrow.Name = "DelCurCellArrow";
            DelCurCellArrow.RightToLeft = (RightToLeft)(resources.GetObject("DelCurCellArrow.RightToLeft"));
            DelCurCellArrow.Size = (Size)(resources.GetObject("DelCurCellArrow.Size"));
            DelCurCellArrow.TabIndex = ((int)(resources.GetObject("DelCurCellArrow.TabIndex")));
            DelCurCellArrow.Text = resources.GetString("DelCurCellArrow.Text");
            DelCurCellArrow.TextAlign = (ContentAlignment)(resources.GetObject("DelCurCellArrow.TextAlign"));
            DelCurCellArrow.Visible = ((bool)(resources.GetObject("DelCurCellArrow.Visible")));
            // 
            // SamplePicture
            // 
            SamplePicture.AccessibleDescription = resources.GetString("SamplePicture.AccessibleDescription");
            SamplePicture.AccessibleName = resources.GetString("SamplePicture.AccessibleName");
            SamplePicture.Anchor = (AnchorStyles)(resources.GetObject("SamplePicture.Anchor"));
            SamplePicture.BackgroundImage = (Image)(resources.GetObject("SamplePicture.BackgroundImage"));
            SamplePicture.Dock = (DockStyle)(resources.GetObject("SamplePicture.Dock"));
            SamplePicture.Enabled = ((bool)(resources.GetObject("SamplePicture.Enabled")));
            SamplePicture.Font = (Font)(resources.GetObject("SamplePicture.Font"));
            SamplePicture.Image = (Image)(resources.GetObject("SamplePicture.Image"));
            SamplePicture.ImeMode = (ImeMode)(resources.GetObject("SamplePicture.ImeMode"));
            SamplePicture.Location = (Point)(resources.GetObject("SamplePicture.Location"));
            SamplePicture.Name = "SamplePicture";
            SamplePicture.RightToLeft = (RightToLeft)(resources.GetObject("SamplePicture.RightToLeft"));
            SamplePicture.Size = (Size)(resources.GetObject("SamplePicture.Size"));
            SamplePicture.SizeMode = (PictureBoxSizeMode)(resources.GetObject("SamplePicture.SizeMode"));
            SamplePicture.TabIndex = ((int)(resources.GetObject("SamplePicture.TabIndex")));
            SamplePicture.TabStop = false;
            SamplePicture.Text = resources.GetString("SamplePicture.Text");
            SamplePicture.Visible = ((bool)(resources.GetObject("SamplePicture.Visible")));
            // 
            // CellArrowExplanationlbl
            // 
            CellArrowExplanationlbl.AccessibleDescription = resources.GetString("CellArrowExplanationlbl.AccessibleDescription");
            CellArrowExplanationlbl.AccessibleName = resources.GetString("CellArrowExplanationlbl.AccessibleName");
            CellArrowExplanationlbl.Anchor = (AnchorStyles)(resources.GetObject("CellArrowExplanationlbl.Anchor"));
            CellArrowExplanationlbl.AutoSize = ((bool)(resources.GetObject("CellArrowExplanationlbl.AutoSize")));
            CellArrowExplanationlbl.Dock = (DockStyle)(resources.GetObject("CellArrowExplanationlbl.Dock"));
            CellArrowExplanationlbl.Enabled = ((bool)(resources.GetObject("CellArrowExplanationlbl.Enabled")));
            CellArrowExplanationlbl.Font = (Font)(resources.GetObject("CellArrowExplanationlbl.Font"));
            CellArrowExplanationlbl.Image = (Image)(resources.GetObject("CellArrowExplanationlbl.Image"));
            CellArrowExplanationlbl.ImageAlign = (ContentAlignment)(resources.GetObject("CellArrowExplanationlbl.ImageAlign"));
            CellArrowExplanationlbl.ImageIndex = ((int)(resources.GetObject("CellArrowExplanationlbl.ImageIndex")));
            CellArrowExplanationlbl.ImeMode = (ImeMode)(resources.GetObject("CellArrowExplanationlbl.ImeMode"));
            CellArrowExplanationlbl.Location = (Point)(resources.GetObject("CellArrowExplanationlbl.Location"));
            CellArrowExplanationlbl.Name = "CellArrowExplanationlbl";
            CellArrowExplanationlbl.RightToLeft = (RightToLeft)(resources.GetObject("CellArrowExplanationlbl.RightToLeft"));
            CellArrowExplanationlbl.Size = (Size)(resources.GetObject("CellArrowExplanationlbl.Size"));
            CellArrowExplanationlbl.TabIndex = ((int)(resources.GetObject("CellArrowExplanationlbl.TabIndex")));
            CellArrowExplanationlbl.Text = resources.GetString("CellArrowExplanationlbl.Text");
            CellArrowExplanationlbl.TextAlign = (ContentAlignment)(resources.GetObject("CellArrowExplanationlbl.TextAlign"));
            CellArrowExplanationlbl.Visible = ((bool)(resources.GetObject("CellArrowExplanationlbl.Visible")));
            // 
            // ArrowDirectionlbl
            // 
            ArrowDirectionlbl.AccessibleDescription = resources.GetString("ArrowDirectionlbl.AccessibleDescription");
            ArrowDirectionlbl.AccessibleName = resources.GetString("ArrowDirectionlbl.AccessibleName");
            ArrowDirectionlbl.Anchor = (AnchorStyles)(resources.GetObject("ArrowDirectionlbl.Anchor"));
            ArrowDirectionlbl.AutoSize = ((bool)(resources.GetObject("ArrowDirectionlbl.AutoSize")));
            ArrowDirectionlbl.Dock = (DockStyle)(resources.GetObject("ArrowDirectionlbl.Dock"));
            ArrowDirectionlbl.Enabled = ((bool)(resources.GetObject("ArrowDirectionlbl.Enabled")));
            ArrowDirectionlbl.Font = (Font)(resources.GetObject("ArrowDirectionlbl.Font"));
            ArrowDirectionlbl.Image = (Image)(resources.GetObject("ArrowDirectionlbl.Image"));
            ArrowDirectionlbl.ImageAlign = (ContentAlignment)(resources.GetObject("ArrowDirectionlbl.ImageAlign"));
            ArrowDirectionlbl.ImageIndex = ((int)(resources.GetObject("ArrowDirectionlbl.ImageIndex")));
            ArrowDirectionlbl.ImeMode = (ImeMode)(resources.GetObject("ArrowDirectionlbl.ImeMode"));
            ArrowDirectionlbl.Location = (Point)(resources.GetObject("ArrowDirectionlbl.Location"));
            ArrowDirectionlbl.Name = "ArrowDirectionlbl";
            ArrowDirectionlbl.RightToLeft = (RightToLeft)(resources.GetObject("ArrowDirectionlbl.RightToLeft"));
            ArrowDirectionlbl.Size = (Size)(resources.GetObject("ArrowDirectionlbl.Size"));
            ArrowDirectionlbl.TabIndex = ((int)(resources.GetObject("ArrowDirectionlbl.TabIndex")));
            ArrowDirectionlbl.Text = resources.GetString("ArrowDirectionlbl.Text");
            ArrowDirectionlbl.TextAlign = (ContentAlignment)(resources.GetObject("ArrowDirectionlbl.TextAlign"));
            ArrowDirectionlbl.Visible = ((bool)(resources.GetObject("ArrowDirectionlbl.Visible")));
            // 
            // ArrowDirectionHrdo
            // 
            ArrowDirectionHrdo.AccessibleDescription = resources.GetString("ArrowDirectionHrdo.AccessibleDescription");
            ArrowDirectionHrdo.AccessibleName = resources.GetString("ArrowDirectionHrdo.AccessibleName");
            ArrowDirectionHrdo.Anchor = (AnchorStyles)(resources.GetObject("ArrowDirectionHrdo.Anchor"));
            ArrowDirectionHrdo.Appearance = (Appearance)(resources.GetObject("ArrowDirectionHrdo.Appearance"));
            ArrowDirectionHrdo.BackgroundImage = (Image)(resources.GetObject("ArrowDirectionHrdo.BackgroundImage"));
            ArrowDirectionHrdo.CheckAlign = (ContentAlignment)(resources.GetObject("ArrowDirectionHrdo.CheckAlign"));
            ArrowDirectionHrdo.Dock = (DockStyle)(resources.GetObject("ArrowDirectionHrdo.Dock"));
            ArrowDirectionHrdo.Enabled = ((bool)(resources.GetObject("ArrowDirectionHrdo.Enabled")));
            ArrowDirectionHrdo.FlatStyle = (FlatStyle)(resources.GetObject("ArrowDirectionHrdo.FlatStyle"));
            ArrowDirectionHrdo.Font = (Font)(resources.GetObject("ArrowDirectionHrdo.Font"));
            ArrowDirectionHrdo.Image = (Image)(resources.GetObject("ArrowDirectionHrdo.Image"));
            ArrowDirectionHrdo.ImageAlign = (ContentAlignment)(resources.GetObject("ArrowDirectionHrdo.ImageAlign"));
            ArrowDirectionHrdo.ImageIndex = ((int)(resources.GetObject("ArrowDirectionHrdo.ImageIndex")));
            ArrowDirectionHrdo.ImeMode = (ImeMode)(resources.GetObject("ArrowDirectionHrdo.ImeMode"));
            ArrowDirectionHrdo.Location = (Point)(resources.GetObject("ArrowDirectionHrdo.Location"));
            ArrowDirectionHrdo.Name = "ArrowDirectionHrdo";
            ArrowDirectionHrdo.RightToLeft = (RightToLeft)(resources.GetObject("ArrowDirectionHrdo.RightToLeft"));
            ArrowDirectionHrdo.Size = (Size)(resources.GetObject("ArrowDirectionHrdo.Size"));
            ArrowDirectionHrdo.TabIndex = ((int)(resources.GetObject("ArrowDirectionHrdo.TabIndex")));
            ArrowDirectionHrdo.Text = resources.GetString("ArrowDirectionHrdo.Text");
            ArrowDirectionHrdo.TextAlign = (ContentAlignment)(resources.GetObject("ArrowDirectionHrdo.TextAlign"));
            ArrowDirectionHrdo.Visible = ((bool)(resources.GetObject("ArrowDirectionHrdo.Visible")));
            // 
            // ArrowDirectionVrdo
            // 
            ArrowDirectionVrdo.AccessibleDescription = resources.GetString("ArrowDirectionVrdo.AccessibleDescription");
            ArrowDirectionVrdo.AccessibleName = resources.GetString("ArrowDirectionVrdo.AccessibleName");
            ArrowDirectionVrdo.Anchor = (AnchorStyles)(resources.GetObject("ArrowDirectionVrdo.Anchor"));
            ArrowDirectionVrdo.Appearance = (Appearance)(resources.GetObject("ArrowDirectionVrdo.Appearance"));
            ArrowDirectionVrdo.BackgroundImage = (Image)(resources.GetObject("ArrowDirectionVrdo.BackgroundImage"));
            ArrowDirectionVrdo.CheckAlign = (ContentAlignment)(resources.GetObject("ArrowDirectionVrdo.CheckAlign"));
            ArrowDirectionVrdo.Dock = (DockStyle)(resources.GetObject("ArrowDirectionVrdo.Dock"));
            ArrowDirectionVrdo.Enabled = ((bool)(resources.GetObject("ArrowDirectionVrdo.Enabled")));
            ArrowDirectionVrdo.FlatStyle = (FlatStyle)(resources.GetObject("ArrowDirectionVrdo.FlatStyle"));
            ArrowDirectionVrdo.Font = (Font)(resources.GetObject("ArrowDirectionVrdo.Font"));
            ArrowDirectionVrdo.Image = (Image)(resources.GetObject("ArrowDirectionVrdo.Image"));
            ArrowDirectionVrdo.ImageAlign = (ContentAlignment)(resources.GetObject("ArrowDirectionVrdo.ImageAlign"));
            ArrowDirectionVrdo.ImageIndex = ((int)(resources.GetObject("ArrowDirectionVrdo.ImageIndex")));
            ArrowDirectionVrdo.ImeMode = (ImeMode)(resources.GetObject("ArrowDirectionVrdo.ImeMode"));
            ArrowDirectionVrdo.Location = (Point)(resources.GetObject("ArrowDirectionVrdo.Location"));
            ArrowDirectionVrdo.Name = "ArrowDirectionVrdo";
            ArrowDirectionVrdo.RightToLeft = (RightToLeft)(resources.GetObject("ArrowDirectionVrdo.RightToLeft"));
            ArrowDirectionVrdo.Size = (Size)(resources.GetObject("ArrowDirectionVrdo.Size"));
            ArrowDirectionVrdo.TabIndex = ((int)(resources.GetObject("ArrowDirectionVrdo.TabIndex")));
            ArrowDirectionVrdo.Text = resources.GetString("ArrowDirectionVrdo.Text");
            ArrowDirectionVrdo.TextAlign = (ContentAlignment)(resources.GetObject("ArrowDirectionVrdo.TextAlign"));
            ArrowDirectionVrdo.Visible = ((bool)(resources.GetObject("ArrowDirectionVrdo.Visible")));
            // 
            // SamplePictureGr
            // 
            SamplePictureGr.AccessibleDescription = resources.GetString("SamplePictureGr.AccessibleDescription");
            SamplePictureGr.AccessibleName = resources.GetString("SamplePictureGr.AccessibleName");
            SamplePictureGr.Anchor = (AnchorStyles)(resources.GetObject("SamplePictureGr.Anchor"));
            SamplePictureGr.BackgroundImage = (Image)(resources.GetObject("SamplePictureGr.BackgroundImage"));
            SamplePictureGr.Controls.Add(SamplePicture);
            SamplePictureGr.Dock = (DockStyle)(resources.GetObject("SamplePictureGr.Dock"));
            SamplePictureGr.Enabled = ((bool)(resources.GetObject("SamplePictureGr.Enabled")));
            SamplePictureGr.Font = (Font)(resources.GetObject("SamplePictureGr.Font"));
            SamplePictureGr.ImeMode = (ImeMode)(resources.GetObject("SamplePictureGr.ImeMode"));
            SamplePictureGr.Location = (Point)(resources.GetObject("SamplePictureGr.Location"));
            SamplePictureGr.Name = "SamplePictureGr";
            SamplePictureGr.RightToLeft = (RightToLeft)(resources.GetObject("SamplePictureGr.RightToLeft"));
            SamplePictureGr.Size = (Size)(resources.GetObject("SamplePictureGr.Size"));
            SamplePictureGr.TabIndex = ((int)(resources.GetObject("SamplePictureGr.TabIndex")));
            SamplePictureGr.TabStop = false;
            SamplePictureGr.Text = resources.GetString("SamplePictureGr.Text");
            SamplePictureGr.Visible = ((bool)(resources.GetObject("SamplePictureGr.Visible")));
            // 
            // CellArrowSetupForSPFunc
            // 
            AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            AccessibleName = resources.GetString("$this.AccessibleName");
            AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            AutoScrollMargin = ((Size)(resources.GetObject("$this.AutoScrollMargin")));
            AutoScrollMinSize = ((Size)(resources.GetObject("$this.AutoScrollMinSize")));
            BackgroundImage = (Image)(resources.GetObject("$this.BackgroundImage"));
            Controls.Add(SamplePictureGr);
            Controls.Add(ArrowDirectionHrdo);
            Controls.Add(ArrowDirectionlbl);
            Controls.Add(CellArrowExplanationlbl);
            Controls.Add(DelCurCellArrow);
            Controls.Add(ArrowSetupGRBox);
            Controls.Add(DataCellGRBox);
            Controls.Add(ArrowDirectionVrdo);
            Controls.Add(arrowdispselectctrl);
            Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            Font = (Font)(resources.GetObject("$this.Font"));
            ImeMode = (ImeMode)(resources.GetObject("$this.ImeMode"));
            Location = (Point)(resources.GetObject("$this.Location"));
            Name = "CellArrowSetupForSPFunc";
            RightToLeft = (RightToLeft)(resources.GetObject("$this.RightToLeft"));
            Size = (Size)(resources.GetObject("$this.Size"));
            DataCellGRBox.ResumeLayout(false);
            ArrowSetupGRBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(WidthUpDown)).EndInit();
            SamplePictureGr.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

        #region ラベルクリックのイベント

        private void LineKind_Click(object sender, EventArgs e)
        {
            // In a new expression, LineKind names the picker type; elsewhere in this class it
            // means the label field. A fresh picker is created and shown modally on each click.
            var lineKindOption = new LineKind();
            lineKindOption.ShowDialog((Control)sender);
            // The label is changed only when the user actually chose an entry; closing the picker
            // otherwise keeps the previous image and Tag.
            if (lineKindOption.bGetCurrentSelected)
            {
                LineKind.Image = lineKindOption.Img;
                LineKind.Tag = lineKindOption.ImgNum;
            }
        }

        private void LineColor_Click(object sender, EventArgs e)
        {
            Rectangle screenRect = Screen.PrimaryScreen.Bounds;
            var labelPos = new Point(LineColor.Right, LineColor.Top);
            PointToScreen(labelPos);
            // Opening on the current swatch colour means that pressing OK without changing
            // anything keeps the colour.
            LineColorDlg.Color = LineColor.BackColor;
            if (LineColorDlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // The dialog opens on the current colour, and the chosen colour is applied only on OK.
            Color lineColor = LineColorDlg.Color;
            LineColor.BackColor = lineColor;
        }

        private void LineStyle_Click(object sender, EventArgs e)
        {
            // As with LineKind, the new expression builds the picker type and not the label field.
            var lineStyle = new LineStyle();
            lineStyle.ShowDialog((Control)sender);
            // Same rule as line kind: the earlier style stays unless a new one was picked.
            if (lineStyle.bGetCurrentSelected)
            {
                LineStyle.Image = lineStyle.Img;
                LineStyle.Tag = lineStyle.ImgNum;
            }
        }

        #endregion

        #region 初期化

        public void InitializeString()
        {
            DataCellGRBox.Text = RemoteStringManager.GetString("VeldaLor.Dialog.DataCellSetup");

            // The titles are set through the interface properties, which return the same four
            // selector fields.
            DataAxisSelectCtrl.TitleText = RemoteStringManager.GetString("VeldaLor.Dialog.DataAxisCell");
            ArrowDispSelectCtrl.TitleText = RemoteStringManager.GetString("VeldaLor.Dialog.ArrowDispCell");
            StartDataSelectCtrl.TitleText = RemoteStringManager.GetString("VeldaLor.Dialog.StartDataCell");
            EndDataSelectCtrl.TitleText = RemoteStringManager.GetString("VeldaLor.Dialog.EndDataCell");

            ArrowSetupGRBox.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ArrowSetup");
            ArrowWidthLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ArrowWidth");
            LineKindLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ArrowKind");
            LineColorLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ArrowColor");
            LineStyleLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ArrowStyle");
            DelCurCellArrow.Text = RemoteStringManager.GetString("VeldaLor.Dialog.CellArrowDeletingOption");

            CellArrowExplanationlbl.Text = RemoteStringManager.GetString("VeldaLor.Dialog.CellArrowExplanation");
            SamplePictureGr.Text = RemoteStringManager.GetString("VeldaLor.Dialog.");
            CellIndicationlbl.Text = RemoteStringManager.GetString("VeldaLor.Dialog.CellIndication");

            ArrowDirectionlbl.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ArrowDirection");
            ArrowDirectionHrdo.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ArrowDirectionH");
            ArrowDirectionVrdo.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ArrowDirectionV");
            enddataselectctrl.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
        }

        public void InitializeControls()
        {
            // These are set after InitializeString has written the titles.
            DataAxisSelectCtrl.IsStaticTitleText = true;
            ArrowDispSelectCtrl.IsStaticTitleText = true;
            StartDataSelectCtrl.IsStaticTitleText = true;
            EndDataSelectCtrl.IsStaticTitleText = true;
            SamplePicture.Image = (Image) Util.SampleImageManager.GetSampleImage(
                "VeldaLor.Dialog.CellArrowSample.Image");
        }

        public void InitializeDataBindings()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Callers get the selectors as ICellRangeSelectCtrl and never the concrete control type.
        /// </summary>
        public ICellRangeSelectCtrl DataAxisSelectCtrl
        {
            get { return dataaxisselectctrl; }
        }

        public ICellRangeSelectCtrl ArrowDispSelectCtrl
        {
            get { return arrowdispselectctrl; }
        }

        public ICellRangeSelectCtrl StartDataSelectCtrl
        {
            get { return startdataselectctrl; }
        }

        public ICellRangeSelectCtrl EndDataSelectCtrl
        {
            get { return enddataselectctrl; }
        }

        public float ArrowWidth
        {
            get { return (float) WidthUpDown.Value; }
            // Throws ArgumentOutOfRangeException outside 0 to 1584. The value is stored with two
            // decimal places and steps in 0.25; the increment's scale word 131072 means 25 / 10^2.
            set { WidthUpDown.Value = (decimal) value; }
        }

        public tagSPFuncArrowLineKind ArrowLineKind
        {
            get
            {
                if (VisualStudioProperty.IsDesignMode())
                {
                    // At design time Tag has never been set, so a fixed default is returned
                    // instead of unboxing.
                    return tagSPFuncArrowLineKind.SPFUNC_ARROW_LINE_KIND_AT_END;
                }

                // Tag holds a boxed int written by the setter or by a pick in the dialog. Unboxing
                // it to the enum throws if neither has run yet.
                return (tagSPFuncArrowLineKind) LineKind.Tag;
            }

            set
            {
                // The picker instance is created only to use its indexer, which turns the numeric
                // kind into the image the label shows.
                var lineKindOption = new LineKind();
                // Stored as int rather than as the enum; the getters and the click handlers rely
                // on Tag always holding an int.
                LineKind.Tag = (int) value;
                LineKind.Image = lineKindOption[(int) value];
            }
        }

        public tagSPFuncArrowLineStyle ArrowLineStyle
        {
            get
            {
                if (VisualStudioProperty.IsDesignMode())
                {
                    // As with ArrowLineKind, this is a fixed design-time default, so the designer
                    // never unboxes an unset Tag.
                    return tagSPFuncArrowLineStyle.SPFUNC_ARROW_LINE_STYLE_CONTINUAL;
                }

                // Same rule as ArrowLineKind: Tag must already hold an int, or the cast throws.
                return (tagSPFuncArrowLineStyle) LineStyle.Tag;
            }

            set
            {
                // As in the ArrowLineKind setter, the picker serves only as a lookup from the
                // style number to its image.
                var lineStyle = new LineStyle();
                LineStyle.Tag = (int) value;
                LineStyle.Image = lineStyle[(int) value];
            }
        }

        /// <summary>
        /// Round trip example: setting 0x00FF00 stores FromArgb(0xFF00FF00), an opaque green, and
        /// reading it gives back 0x00FF00.
        /// </summary>
        public int ArrowLineColor
        {
            // Drops the alpha byte so callers get 0x00RRGGBB; for example, opaque pure red (255,
            // 0, 0) reads back as 0xFF0000.
            get { return LineColor.BackColor.ToArgb() & 0xffffff; }
            // Forces alpha to 0xFF so the swatch is always opaque, whatever the top byte of the
            // value passed in.
            set { LineColor.BackColor = Color.FromArgb((int) (0xff000000 | value)); }
        }

        /// <summary>
        /// Maps straight onto the DelCurCellArrow check box with no conversion.
        /// </summary>
        public bool ArrowErace
        {
            get { return DelCurCellArrow.Checked; }
            set { DelCurCellArrow.Checked = value; }
        }

        public tagSPFuncPaveDirection ArrowPaveDirection
        {
            get
            {
                // The horizontal button maps to SPFUNC_PAVE_UPPER_LEFT and the vertical one to
                // SPFUNC_PAVE_UPPER_RIGHT.
                if (ArrowDirectionHrdo.Checked)
                {
                    return tagSPFuncPaveDirection.SPFUNC_PAVE_UPPER_LEFT;
                }
                else if (ArrowDirectionVrdo.Checked)
                {
                    return tagSPFuncPaveDirection.SPFUNC_PAVE_UPPER_RIGHT;
                }

                VisualStudioProperty.IsRuntimeMode();

                // When neither button is checked, the result is SPFUNC_PAVE_UPPER_LEFT.
                return tagSPFuncPaveDirection.SPFUNC_PAVE_UPPER_LEFT;
            }

            set
            {
                // Any value other than the two mapped ones unchecks both buttons, so reading the
                // property back then gives SPFUNC_PAVE_UPPER_LEFT.
                ArrowDirectionHrdo.Checked = (value == tagSPFuncPaveDirection.SPFUNC_PAVE_UPPER_LEFT);
                ArrowDirectionVrdo.Checked = (value == tagSPFuncPaveDirection.SPFUNC_PAVE_UPPER_RIGHT);
            }
        }

        #endregion

        #region autonumericupdownのため

        private void WidthUpDown_Leave(object sender, EventArgs e)
        {
            // The handler is wired only to WidthUpDown's Leave event in InitializeComponent, so
            // sender is always that spin box.
            var control = sender as NumericUpDown;
            // Reading Value makes the control take in text the user typed but has not confirmed.
            // Writing it back keeps the typed width from being lost when focus leaves.
            control.Value = control.Value;
        }

        #endregion
    }
}
