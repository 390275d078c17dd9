/*
 * Pairs a symbol or device text box with a data type selector, keeps the data types of the two
 * controls in step, and classifies the current string as a group, a symbol, a device or an invalid
 * string. Each text box event and each selector event follows the same pattern: check
 * m_bInitialize, raise it, adjust the data types, call SetProperty, raise SymbolEdited, then clear
 * the flag. SetProperty first looks for a symbol row matching node, machine and string. If there
 * is no row, it tries a system symbol name, but only for an AGP node when MachineID is -1. After
 * that it runs a device check and colours the text red when the string is invalid. The
 * DeviceString, NodeID, MachineID and DataType setters raise the same flag, so values set in code
 * do not start the edit chain, and GetProperty returns the result of the last SetProperty run.
 */
#region Using Directives

using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using ObsaTia;
using ObsaTia.Class;

#endregion


namespace DradeVia.Symbol.Controls
{
    #region SymbolEditPanel

    /// <summary>
    /// デバイス・シンボル編集パネル
    /// </summary>
    public class SymbolEditPanel : System.Windows.Forms.UserControl
    {
        #region メンバ変数

        // デバイス・シンボルの属性
        private SymbolEditProperty m_property;

        /// <summary>
        /// 編集文字列が変更された場合に発生します
        /// </summary>
        new public event System.EventHandler SymbolEdited;

        /// <summary>
        /// Every handler and setter below shares this one flag, and every handler returns at once
        /// while it is true, so a nested event during synchronisation is dropped rather than
        /// handled.
        /// </summary>
        private bool m_bInitialize;//コントロール配置後、同期したい動作が無限ループしないように

        #endregion

        #region コンストラクタ

        /// <summary>
        /// SymbolEditPanelクラスのコンストラクタ
        /// </summary>
        public SymbolEditPanel()
        {
            // m_property is assigned only inside SetProperty, so GetProperty returns the enum's
            // default value until the first edit, MachineID assignment or ResumeBinding.
            this.InitializeComponent();

        }

        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Connected Controls
        /// <summary>
        /// The selector is the source the DataType getter reads from.
        /// </summary>
        private DataTypeSelectorPanel ucDataTypeSelector;
        /// <summary>
        /// NodeID, MachineID, DeviceString, InputLimitation and the symbol row lookup all forward
        /// to this control.
        /// </summary>
        private SymbolEditTextBoxWithDataTypeSet ucSymbolEditTextBoxWithDataTypeSet;
        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SymbolEditPanel));
            this.ucSymbolEditTextBoxWithDataTypeSet = new SymbolEditTextBoxWithDataTypeSet();
            this.ucDataTypeSelector = new DataTypeSelectorPanel();
            this.SuspendLayout();
            //
            // ucSymbolEditTextBoxWithDataTypeSet
            //
            this.ucSymbolEditTextBoxWithDataTypeSet.AccessibleDescription = resources.GetString("ucSymbolEditTextBoxWithDataTypeSet.AccessibleDescription");
            this.ucSymbolEditTextBoxWithDataTypeSet.AccessibleName = resources.GetString("ucSymbolEditTextBoxWithDataTypeSet.AccessibleName");
            this.ucSymbolEditTextBoxWithDataTypeSet.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("ucSymbolEditTextBoxWithDataTypeSet.Anchor");
            this.ucSymbolEditTextBoxWithDataTypeSet.AutoRegularAddress = true;
            this.ucSymbolEditTextBoxWithDataTypeSet.AutoScroll = ((bool)(resources.GetObject("ucSymbolEditTextBoxWithDataTypeSet.AutoScroll")));
            this.ucSymbolEditTextBoxWithDataTypeSet.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditTextBoxWithDataTypeSet.AutoScrollMargin")));
            this.ucSymbolEditTextBoxWithDataTypeSet.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditTextBoxWithDataTypeSet.AutoScrollMinSize")));
            this.ucSymbolEditTextBoxWithDataTypeSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSymbolEditTextBoxWithDataTypeSet.BackgroundImage")));
            this.ucSymbolEditTextBoxWithDataTypeSet.DataType = (short)ObsaTia.Class.DataTypeNumber.Word;
            this.ucSymbolEditTextBoxWithDataTypeSet.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("ucSymbolEditTextBoxWithDataTypeSet.Dock");
            this.ucSymbolEditTextBoxWithDataTypeSet.Enabled = ((bool)(resources.GetObject("ucSymbolEditTextBoxWithDataTypeSet.Enabled")));
            this.ucSymbolEditTextBoxWithDataTypeSet.Font = ((System.Drawing.Font)(resources.GetObject("ucSymbolEditTextBoxWithDataTypeSet.Font")));
            this.ucSymbolEditTextBoxWithDataTypeSet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSymbolEditTextBoxWithDataTypeSet.ImeMode")));
            this.ucSymbolEditTextBoxWithDataTypeSet.InputLimitation = DeviceAndSymbolInputLimitation.None;
            this.ucSymbolEditTextBoxWithDataTypeSet.Location = ((System.Drawing.Point)(resources.GetObject("ucSymbolEditTextBoxWithDataTypeSet.Location")));
            this.ucSymbolEditTextBoxWithDataTypeSet.MachineID = -2;
            this.ucSymbolEditTextBoxWithDataTypeSet.Name = "ucSymbolEditTextBoxWithDataTypeSet";
            this.ucSymbolEditTextBoxWithDataTypeSet.NodeID = -1;
            this.ucSymbolEditTextBoxWithDataTypeSet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSymbolEditTextBoxWithDataTypeSet.RightToLeft")));
            this.ucSymbolEditTextBoxWithDataTypeSet.Size = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditTextBoxWithDataTypeSet.Size")));
            this.ucSymbolEditTextBoxWithDataTypeSet.TabIndex = ((int)(resources.GetObject("ucSymbolEditTextBoxWithDataTypeSet.TabIndex")));
            this.ucSymbolEditTextBoxWithDataTypeSet.ToolTipActive = true;
            this.ucSymbolEditTextBoxWithDataTypeSet.Visible = ((bool)(resources.GetObject("ucSymbolEditTextBoxWithDataTypeSet.Visible")));
            this.ucSymbolEditTextBoxWithDataTypeSet.SymbolTextChanged += new System.EventHandler(this.ucSymbolEditTextBoxWithDataTypeSet_SymbolTextChanged);
            this.ucSymbolEditTextBoxWithDataTypeSet.SymbolValidated += new System.EventHandler(this.ucSymbolEditTextBoxWithDataTypeSet_SymbolValidated);
            this.ucSymbolEditTextBoxWithDataTypeSet.TextEdited += new System.EventHandler(this.ucSymbolEditTextBoxWithDataTypeSet_TextEdited);
            this.ucSymbolEditTextBoxWithDataTypeSet.AddressButtonClicked += new System.EventHandler(this.ucSymbolEditTextBoxWithDataTypeSet_AddressButtonClicked);
            //
            // ucDataTypeSelector
            //
            this.ucDataTypeSelector.AccessibleDescription = resources.GetString("ucDataTypeSelector.AccessibleDescription");
            this.ucDataTypeSelector.AccessibleName = resources.GetString("ucDataTypeSelector.AccessibleName");
            this.ucDataTypeSelector.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("ucDataTypeSelector.Anchor");
            this.ucDataTypeSelector.AutoScroll = ((bool)(resources.GetObject("ucDataTypeSelector.AutoScroll")));
            this.ucDataTypeSelector.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucDataTypeSelector.AutoScrollMargin")));
            this.ucDataTypeSelector.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucDataTypeSelector.AutoScrollMinSize")));
            this.ucDataTypeSelector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucDataTypeSelector.BackgroundImage")));
            this.ucDataTypeSelector.DataType = (short)ObsaTia.Class.DataTypeNumber.none;
            this.ucDataTypeSelector.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("ucDataTypeSelector.Dock");
            this.ucDataTypeSelector.Enabled = ((bool)(resources.GetObject("ucDataTypeSelector.Enabled")));
            this.ucDataTypeSelector.Font = ((System.Drawing.Font)(resources.GetObject("ucDataTypeSelector.Font")));
            this.ucDataTypeSelector.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucDataTypeSelector.ImeMode")));
            this.ucDataTypeSelector.Location = ((System.Drawing.Point)(resources.GetObject("ucDataTypeSelector.Location")));
            this.ucDataTypeSelector.Name = "ucDataTypeSelector";
            this.ucDataTypeSelector.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucDataTypeSelector.RightToLeft")));
            this.ucDataTypeSelector.Size = ((System.Drawing.Size)(resources.GetObject("ucDataTypeSelector.Size")));
            this.ucDataTypeSelector.TabIndex = ((int)(resources.GetObject("ucDataTypeSelector.TabIndex")));
            this.ucDataTypeSelector.TabStop = false;
            this.ucDataTypeSelector.Visible = ((bool)(resources.GetObject("ucDataTypeSelector.Visible")));
            this.ucDataTypeSelector.ShortChangeRequest += new SymbolEventHandler(this.ucDataTypeSelector_ShortChangeRequest);
            //
            // this
            //
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.ucDataTypeSelector);
            this.Controls.Add(this.ucSymbolEditTextBoxWithDataTypeSet);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "SymbolEditPanel";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }
        #endregion


        #region ucSymbolEdit動作

        /// <summary>
        /// 編集された場合のイベント受け取り箇所
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSymbolEditTextBoxWithDataTypeSet_TextEdited(object sender, EventArgs e)
        {
            // Skips events that the panel's own setters or handlers cause.
            if (this.m_bInitialize)
            {
                return;
            }
            try
            {
                // Raising the flag first stops SetProperty and SymbolEdited listeners from
                // re-entering any of this panel's handlers while the data type selector and text
                // box are brought into step.
                this.m_bInitialize = true;

                // SetProperty runs before listeners are notified, so a SymbolEdited handler can
                // already read the new classification through GetProperty.
                this.SetProperty();
                if (this.SymbolEdited != null)
                {
                    // The child control's sender is passed through unchanged, so listeners see the
                    // text box rather than this panel.
                    this.SymbolEdited(sender, e);
                }
            }
            finally
            {
                // Reset in finally so one failed handler does not block every later edit event.
                this.m_bInitialize = false;
            }
        }
        /// <summary>
        /// テキストが変更された場合のイベント受け取り箇所
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSymbolEditTextBoxWithDataTypeSet_SymbolTextChanged(Object sender, EventArgs e)
        {
            if (this.m_bInitialize)
            {
                return;
            }
            else
            {
                try
                {
                    this.m_bInitialize = true;

                    // For a label the selector follows the tag data type as soon as the text
                    // matches a known symbol.
                    T_Symbol tblSymbol = new T_Symbol();
                    // NodeID and MachineID here read back from the text box, so the lookup uses
                    // the text box's current context.
                    tblSymbol.Row = this.GetOriginalSymbolRow(this.NodeID, this.MachineID, this.DeviceString);
                    if (tblSymbol.Row != null)
                    {
                        // Non-label rows leave the selector alone here; SetProperty sets their
                        // type from the row.
                        if (tblSymbol.IsLabel)
                        {
                            //データタイプを合わせる
                            this.ucDataTypeSelector.DataType = (short)tblSymbol.TagDataType;
                        }
                    }

                    this.SetProperty();
                    if (this.SymbolEdited != null)
                    {
                        this.SymbolEdited(sender, e);
                    }
                }
                finally
                {
                    this.m_bInitialize = false;
                }
            }
        }

        /// <summary>
        /// テキスト文字列のフォーカスが離れた際のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSymbolEditTextBoxWithDataTypeSet_SymbolValidated(Object sender, EventArgs e)
        {
            // A nested validation raised during synchronisation is ignored.
            if (this.m_bInitialize)
            {
                return;
            }
            else
            {
                try
                {
                    this.m_bInitialize = true;

                    //フォーカスが離れたときもチェックする。（Labelの場合を考慮。LabelはBitTypeになるが、フォーカスがあった時点では判定できない。
                    //開いた時点では、文字列だけでは判別できないのでDataTypeが指定されたか判定する必要ある。）
                    T_Symbol tblSymbol = new T_Symbol();
                    tblSymbol.Row = this.GetOriginalSymbolRow(this.NodeID, this.MachineID, this.DeviceString);
                    if (tblSymbol.Row != null)
                    {
                            // Unlike the text-changed path, any matching row sets the selector
                            // here. SetProperty may then overwrite it: a non-label or bit label
                            // gets the row's DataType, while a plain label keeps this TagDataType.
                            this.ucDataTypeSelector.DataType = (short)tblSymbol.TagDataType;
                        
                    }

                    // Runs after the selector update so that the classification sees the adjusted
                    // type.
                    this.SetProperty();
                    if (this.SymbolEdited != null)
                    {
                        this.SymbolEdited(sender, e);
                    }
                }
                finally
                {
                    this.m_bInitialize = false;
                }
            }
        }

        /// <summary>
        /// アドレス検索ボタンが押された場合。データタイプを合わせる処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSymbolEditTextBoxWithDataTypeSet_AddressButtonClicked(object sender, EventArgs e)
        {
            if (this.m_bInitialize)
            {
                return;
            }
            try
            {
                // Raised before the type copy so that assigning the selector's DataType cannot
                // re-enter this panel's ShortChangeRequest handler.
                this.m_bInitialize = true;

                // The address search may set a new data type on the text box, which the selector
                // then copies so both show the same type.
                if (this.ucDataTypeSelector.DataType != this.ucSymbolEditTextBoxWithDataTypeSet.DataType)
                {
                    // The copy goes from the text box to the selector, the reverse of
                    // ShortChangeRequest.
                    this.ucDataTypeSelector.DataType = this.ucSymbolEditTextBoxWithDataTypeSet.DataType;
                }

                this.SetProperty();
                if (this.SymbolEdited != null)
                {
                    this.SymbolEdited(sender, e);
                }
            }
            finally
            {
                this.m_bInitialize = false;
            }
        }
        /// <summary>
        /// 文字列はセットされているが、コンボボックスから
        /// 仮のものを設定しているのでそれを、正式に作りかえる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucDataTypeSelector_ShortChangeRequest(object sender, SymbolEventArgs e)
        {
            if (this.m_bInitialize)
            {
                return;
            }
            try
            {
                // Stops the text box's DataType change from looping back into this panel's
                // handlers.
                this.m_bInitialize = true;

                // The selector asks for a type change, and the text box takes the requested value
                // before the property is recomputed.
                this.ucSymbolEditTextBoxWithDataTypeSet.DataType = e.ChangeShort;
                // The requested value is applied as given. SetProperty may later replace it when
                // the string matches a symbol or group row.
                this.SetProperty();
                if (this.SymbolEdited != null)
                {
                    // The forwarded sender is the selector and the arguments are SymbolEventArgs,
                    // not plain EventArgs.
                    this.SymbolEdited(sender, e);
                }
            }
            finally
            {
                this.m_bInitialize = false;
            }
        }

        /// <summary>
        /// 編集文字列のRownを取得
        /// </summary>
        /// <param name="iNodeID">ノードID</param>
        /// <param name="iMachineID">機器ID</param>
        /// <param name="strDeviceString">編集文字列</param>
        /// <returns></returns>
        public DataRow GetOriginalSymbolRow(int iNodeID, int iMachineID, string strDeviceString)
        {
            // Delegates the lookup, so the panel and the text box resolve rows the same way.
            return this.ucSymbolEditTextBoxWithDataTypeSet.GetOriginalSymbolRow(iNodeID, iMachineID, strDeviceString);
        }

        /// <summary>
        /// デバイス・シンボルの属性を判断しプロパティに保存
        /// </summary>
        private void SetProperty()
        {
            // Stays null unless the device check below fills it; its value later decides whether
            // the selector is enabled.
            ManageDLLCaller.TagInfo tagInfo = null;
            //文字列から
            ucDataTypeSelector.IsSelectedGroup = false;
            T_Symbol tblSym = new T_Symbol();
            tblSym.Row = this.GetOriginalSymbolRow(this.NodeID, this.MachineID, this.DeviceString);
            if (tblSym.Row != null)
            {
                // Both row branches check this limitation, which is read from the text box.
                DeviceAndSymbolInputLimitation DSLimit = this.ucSymbolEditTextBoxWithDataTypeSet.InputLimitation;

                //配列
                if (tblSym.IsGroupEdge)
                {
                    // A group edge under any limitation other than None falls through to the
                    // device check below, because this branch has no else.
                    if (DSLimit == DeviceAndSymbolInputLimitation.None)
                    {
                        ucSymbolEditTextBoxWithDataTypeSet.EditBox.ForeColor = System.Drawing.SystemColors.WindowText;
                        // A none data type on the group row leaves the current selector and text
                        // box types unchanged.
                        if (tblSym.DataType != ObsaTia.Class.DataTypeNumber.none)
                        {
                            ucDataTypeSelector.DataType = (short)tblSym.DataType;
                            ucSymbolEditTextBoxWithDataTypeSet.DataType = (short)tblSym.DataType;
                        }
                        ucDataTypeSelector.IsSelectedGroup = true;
                        // The selector is locked because the group row fixes the type.
                        ucDataTypeSelector.Enabled = false;
                        this.m_property = SymbolEditProperty.Group;
                        // The return skips the device check and SetCharColor for groups.
                        return;

                    }
                }
                else
                {
                    // Derived from the row's DataType and used only by the width-limited cases of
                    // the condition below.
                    DeviceTypeNumber symDT = T_Symbol.GetDeviceType((short)tblSym.DataType);
                    //配列かつ  入力制限がある場合はローカルパネルの処理がメインで行う
                    if (DSLimit == DeviceAndSymbolInputLimitation.None ||
                        DSLimit == DeviceAndSymbolInputLimitation.DefaultIsBITLimitSelectGroup ||
                        DSLimit == DeviceAndSymbolInputLimitation.DefaultIsDWordLimiSelectGroup ||
                        DSLimit == DeviceAndSymbolInputLimitation.NotSelectGroup ||
                        (DSLimit == DeviceAndSymbolInputLimitation.IsBitOnly && tblSym.Property == (short)T_Symbol.PropertyEnum.IsBit) ||
                        (DSLimit == DeviceAndSymbolInputLimitation.Is32BitOnly && symDT == DeviceTypeNumber.Word32) ||
                        (DSLimit == DeviceAndSymbolInputLimitation.Is32Bitor16BitOnly &&
                        (symDT == DeviceTypeNumber.Word32 || symDT == DeviceTypeNumber.Word)))
                    {
                        // A symbol row that fails its limitation, for example a non-bit symbol
                        // under IsBitOnly, falls through and is checked as a device string with
                        // the bit type.
                        ucSymbolEditTextBoxWithDataTypeSet.EditBox.ForeColor = System.Drawing.SystemColors.WindowText;
                        // A plain label keeps the selector type already chosen, while non-labels
                        // and bit labels take the row data type.
                        if (!tblSym.IsLabel || tblSym.IsBitLabel)
                        {
                           ucDataTypeSelector.DataType = (short)tblSym.DataType;
                        }
                        // The text box takes TagDataType, which can differ from the DataType the
                        // selector was given above.
                        ucSymbolEditTextBoxWithDataTypeSet.DataType = (short)tblSym.TagDataType;

                        // Only a tag type of 512 leaves the data type selector editable; any other
                        // type fixes it.
                        if (ucSymbolEditTextBoxWithDataTypeSet.DataType != 512)
                        {
                            // A fixed type means the user cannot override the symbol's type from
                            // the selector.
                            ucDataTypeSelector.Enabled = false;
                        }
                        else
                        {
                            ucDataTypeSelector.Enabled = true;
                        }
                        this.m_property = SymbolEditProperty.Symbol;
                        // The return skips the device check and SetCharColor.
                        return;             
                    }
                }
            }
            else
            {
                //機器が違う場合、通信PLCのAGPの場合は特殊なシンボルがある
                T_NodeProperty tblNodeProp = new T_NodeProperty();
                // Loads the node's properties so that NodeTypeEx can be checked.
                tblNodeProp.SetRow(this.NodeID);
                if (MachineID == -1 && NodeTypeExUtl.IsAGP(tblNodeProp.NodeTypeEx))
                {
                    short sDataType = 0;
                    short sDataAddress = 0;
                    // The out type is used below and the out address is not read.
                    if (UnManageDLLCaller.IsSystemSymbolName(this.DeviceString, out sDataType, out sDataAddress))
                    {
                        ucSymbolEditTextBoxWithDataTypeSet.EditBox.ForeColor = System.Drawing.SystemColors.WindowText;
                        // Only the selector takes the system type, and the text box's DataType is
                        // left unchanged.
                        ucDataTypeSelector.DataType = (short)sDataType;
                        ucDataTypeSelector.Enabled = false;
                        this.m_property = SymbolEditProperty.Symbol;
                        return;
                    }

                }
            }

            //デバイスの場合
            bool bDevice = false;
            // Each limitation checks the device string against a fixed type; with no matching
            // limitation the selector's current type is used.
            DeviceAndSymbolInputLimitation limit = this.ucSymbolEditTextBoxWithDataTypeSet.InputLimitation;
            // Each limitation forces the type that the string is validated against.
            if (limit == DeviceAndSymbolInputLimitation.IsBitOnly)
            {
                bDevice = T_ConnectPLC.IsDeviceString(this.NodeID, this.MachineID, (Int16)DataTypeNumber.Bit, this.DeviceString, out tagInfo);
            }
            else if (limit == DeviceAndSymbolInputLimitation.Is32BitOnly)
            {               
                bDevice = T_ConnectPLC.IsDeviceString(this.NodeID, this.MachineID, (Int16)7, this.DeviceString, out tagInfo);
            }
            else if (limit == DeviceAndSymbolInputLimitation.Is32Bitor16BitOnly)
            {
                bDevice = T_ConnectPLC.IsDeviceString(this.NodeID, this.MachineID, (Int16)DataTypeNumber.Word, this.DeviceString, out tagInfo);
            }
            else
            {
                // Under no forcing limitation the check uses this.DataType, which is the
                // selector's current value.
                bDevice = T_ConnectPLC.IsDeviceString(this.NodeID, this.MachineID, this.DataType, this.DeviceString, out tagInfo);
            }


            // A string that is neither symbol nor device is marked invalid and drawn red; callers
            // read this through GetProperty.
            if (!bDevice)
            {
                this.m_property = SymbolEditProperty.InvalidString;
                // Red is the only marker of an invalid string; every other branch restores
                // WindowText.
                this.ucSymbolEditTextBoxWithDataTypeSet.EditBox.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.m_property = SymbolEditProperty.Device;
                this.ucSymbolEditTextBoxWithDataTypeSet.EditBox.ForeColor = System.Drawing.SystemColors.WindowText;
            }

            // The selector copies the text box type on both the device and the invalid path, so
            // both controls agree.
            ucDataTypeSelector.DataType =ucSymbolEditTextBoxWithDataTypeSet.DataType;
            // The selector stays editable for an invalid string or when the device check returned
            // no tag info, and is locked when the device fixes its type.
            ucDataTypeSelector.Enabled = !bDevice || tagInfo == null;
            // Colours the selector from the raw device string and the machine, as the public
            // SetCharColor does.
            ucDataTypeSelector.SetCharColor(ucSymbolEditTextBoxWithDataTypeSet.DirectDeviceString, this.MachineID);
        }


        /// <summary>
        /// デバイス・シンボルの属性を取得
        /// </summary>
        /// <returns>デバイス・シンボルの属性</returns>
        public SymbolEditProperty GetProperty()
        {
            // Reflects the last SetProperty run, not the current text, if the text changed under
            // the flag.
            return this.m_property;
        }



        #endregion


        #region Properties
        /// <summary>
        /// シンボルボックス（名前はEditBoxで取得は参照用
        /// </summary>
        public System.Windows.Forms.TextBox EditBox
        {
            get { return this.ucSymbolEditTextBoxWithDataTypeSet.EditBox; }
        }

        /// <summary>
        /// デバイス・シンボルの編集文字列
        /// </summary>
        public string DeviceString
        {
            // The edit string lives only in the text box, and this panel keeps no copy of it.
            get { return this.ucSymbolEditTextBoxWithDataTypeSet.Text; }
            set
            {
                // The flag keeps the text box's change events from running SetProperty and raising
                // SymbolEdited for a value set in code.
                this.m_bInitialize =  true;
                // Setting text in code leaves m_property unchanged; call ResumeBinding afterwards
                // to reclassify.
                this.ucSymbolEditTextBoxWithDataTypeSet.Text = value;
                this.m_bInitialize = false;
            }
        }

        /// <summary>
        /// ノードID
        /// </summary>
        public int NodeID
        {
            get { return this.ucSymbolEditTextBoxWithDataTypeSet.NodeID; }
            set
            {
                this.m_bInitialize = true;
                // Unlike MachineID, this setter does not rerun SetProperty, so a caller that
                // changes both should set NodeID first to have the recompute see the new node.
                this.ucSymbolEditTextBoxWithDataTypeSet.NodeID = value;
                this.m_bInitialize = false;
            }
        }

        public int MachineID
        {
            get { return this.ucSymbolEditTextBoxWithDataTypeSet.MachineID; }
            set
            {
                this.m_bInitialize = true;
                // The new machine is stored before the recompute so the lookup and device check
                // use it.
                this.ucSymbolEditTextBoxWithDataTypeSet.MachineID = value;
                // Changing the machine changes which symbols and devices are valid, so the
                // property and colours are recomputed here under the flag.
                SetProperty();
                this.m_bInitialize = false;
            }
        }

        /// <summary>
        /// 既存設定チェックを行うデータ形式
        /// </summary>
        public Int16 DataType
        {
            // Reads the selector, which can differ from the text box's DataType after an edit, for
            // example when a label keeps its selector type.
            get { return this.ucDataTypeSelector.DataType; }
            set
            {
                try
                {
                    // Stops the type assignments below from firing ShortChangeRequest handling and
                    // SymbolEdited.
                    this.m_bInitialize = true;

                    T_Symbol symbol = new T_Symbol();
                    // Fills symbol from the text box's current state, and only the none branch
                    // reads it.
                    this.ucSymbolEditTextBoxWithDataTypeSet.GetDeviceSymbolState(ref symbol);
                    // A none value is replaced by a default: bit or the type 6 under the two
                    // default-group limitations, word when no symbol matches, else the symbol's
                    // tag type.
                    if (value == (Int16)DataTypeNumber.none)
                    {
                        //特別処理（特定の入力制限でその場合だけ特定のものにセットする
                        if (this.ucSymbolEditTextBoxWithDataTypeSet.InputLimitation == DeviceAndSymbolInputLimitation.DefaultIsBITLimitSelectGroup )
                        {
                            // The bit default applies only under DefaultIsBITLimitSelectGroup.
                            ucDataTypeSelector.DataType =(int)DataTypeNumber.Bit ;
                        }
                        else  if (this.ucSymbolEditTextBoxWithDataTypeSet.InputLimitation == DeviceAndSymbolInputLimitation.DefaultIsDWordLimiSelectGroup)
                        {
                            ucDataTypeSelector.DataType = 6; 
                        }
                        else if (symbol.Row == null)
                        {
                            // When no symbol matches, word is the fallback.
                            ucDataTypeSelector.DataType = (Int16)DataTypeNumber.Word;
                        }
                        else
                        {
                            ucDataTypeSelector.DataType = (short)symbol.TagDataType;
                        }
                    }
                    else
                    {

                        // A non-none value is applied without checking it against the limitation
                        // or the current symbol.
                        ucDataTypeSelector.DataType = value;
                    }
                    // The text box always ends with the selector's final type, so both controls
                    // agree after any assignment.
                    this.ucSymbolEditTextBoxWithDataTypeSet.DataType = ucDataTypeSelector.DataType;
                }
                finally
                {
                    // Cleared in finally, so a failed lookup cannot leave later edit events
                    // silenced.
                    this.m_bInitialize = false;
                }
            }
        }

        /// <summary>
        /// 通信テストでデータを取れる範囲かどうか
        /// </summary>
        public bool IsCollect
        {
            // Forwarded from the text box, and this panel does not compute it.
            get { return this.ucSymbolEditTextBoxWithDataTypeSet.IsCollect; }
        }

        /// <summary>
        /// 入力制限
        /// </summary>
        public DeviceAndSymbolInputLimitation InputLimitation
        {
            get { return this.ucSymbolEditTextBoxWithDataTypeSet.InputLimitation; }
            // Setting the limitation does not rerun SetProperty. The colour and classification
            // keep the old limitation until the next edit event, MachineID assignment or
            // ResumeBinding.
            set
            {
                //DataType選び直しで入力制限を再設定
                this.ucSymbolEditTextBoxWithDataTypeSet.InputLimitation = value;
            }
        }

        /// <summary>
        /// ツールチップの表示制御設定
        /// </summary>
        public bool ToolTipActive
        {
            get { return this.ucSymbolEditTextBoxWithDataTypeSet.ToolTipActive; }
            // Forwarded to the text box, which owns the tooltip.
            set { this.ucSymbolEditTextBoxWithDataTypeSet.ToolTipActive = value; }
        }

        public SymbolEditTextBox InnerSymbolEditBox
        {
            // Hands out the inner control typed as SymbolEditTextBox, so callers can reach members
            // this panel does not forward.
            get { return this.ucSymbolEditTextBoxWithDataTypeSet; }
        }



        #region ResumeBindingでプロパティを再設定。PLC,デバイスシンボル一覧更新

        /// <summary>
        /// PLCが変更されたときにSymbol、PLCデータの表記を更新するため
        /// </summary>
        public void ResumeBinding()
        {
            // Rechecks the current string against the controller after the PLC or symbol list
            // changes.
            this.SetProperty();
        }


        #endregion

        #region  オフライン等のチェックで文字色と選択禁止処理

        /// <summary>
        /// いろいろ文字色を変更して使用していたので、いろいろ変わるようになったので
        /// 作ってみた。
        /// ノードID、ボードID、機器IDは編集パネルの各Propertyを利用
        /// 引数に、では無く編集箇所で使用するのは長いのと
        /// PLC変更の場合は更新ボタンをおして使用するようにするため。
        /// </summary>
        /// <param name="objMachineID"></param>
        public void SetCharColor(object objMachineID)
        {
            // Uses the machine passed in rather than MachineID, so the caller chooses which
            // machine the colours reflect.
            this.ucDataTypeSelector.SetCharColor(this.ucSymbolEditTextBoxWithDataTypeSet.DirectDeviceString, objMachineID);
        }
        #endregion

        #endregion

    }
    #endregion
}
