/*
 * Presents four radio buttons that choose what happens when cells fill up, and maps them to
 * tagCellClsBehaviorEnum values. The eFullCellAction property reads and writes the choice. Every
 * button's CheckedChanged goes to one handler, which sends the current choice as an int through
 * CellFullChanged with a null sender. The constructor builds the controls from the class's
 * resource file, then replaces their texts from RemoteStringManager. SetBtnsEnableState can narrow
 * the choices to overwrite and new sheet; if a disabled button was selected, it moves the choice
 * to overwrite and notifies listeners.
 */
#region using

using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using VeldaLor.Interface;
using VeldaLor.UtilStr;
using VeldaLor.OCXDefine;

#endregion using

namespace VeldaLor.Dialog.Controls
{
    /// <summary>
    /// 条件／非条件ダイアログ内のセル満タン対応表示用クラス
    /// </summary>
    public class CellFullAction : UserControl, IVeldaLorDialogInit
    {
        #region Instance Members

        /// <summary>
        /// Sits above the buttons. After construction its text is the one from RemoteStringManager,
        /// not the one from the resource file.
        /// </summary>
        private System.Windows.Forms.Label CellFullExplainlabel;
        /// <summary>
        /// Each of the four buttons stands for one tagCellClsBehaviorEnum value. The getter and
        /// RdoBtn_CheckedChanged test them in the same order, so if two were checked, the earlier
        /// one in that order would win.
        /// </summary>
        private System.Windows.Forms.RadioButton ClsAndOverWriteBtn;
        private System.Windows.Forms.RadioButton ScrollBtn;
        private System.Windows.Forms.RadioButton NewSheetBtn;
        private System.Windows.Forms.RadioButton LoopBtn;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Backing delegate for CellFullChanged. It is null while nobody is subscribed, which is
        /// why each raise checks it first.
        /// </summary>
        private SendValueEventHandler cellFullChangedHandler;

        #endregion Instance Members

        #region Instance Properties

        /// <summary>
        /// Reading only inspects the buttons and changes nothing. When no button is checked, it
        /// reports overwrite.
        /// </summary>
        public tagCellClsBehaviorEnum eFullCellAction
        {
            get
            {
                // The order of these tests matches RdoBtn_CheckedChanged, so the value returned
                // here and the value sent to listeners agree for every button state.
                if (ClsAndOverWriteBtn.Checked)
                {
                    return tagCellClsBehaviorEnum.xlPIEx_CellClearAndOverWrite;
                }
                else if (ScrollBtn.Checked)
                {
                    return tagCellClsBehaviorEnum.xlPIEx_CellClearAndScroll;
                }
                else if (NewSheetBtn.Checked)
                {
                    return tagCellClsBehaviorEnum.xlPIEx_CellClearAndNewSheet;
                }
                else if (LoopBtn.Checked)
                {
                    return tagCellClsBehaviorEnum.xlPIEx_CellLoop;
                }
                else
                {
                    return tagCellClsBehaviorEnum.xlPIEx_CellClearAndOverWrite;
                }
            }
            set
            {
                // All four buttons are cleared first so that exactly one ends up checked, even for
                // buttons that are not in one container group. Each change raises
                // RdoBtn_CheckedChanged, so listeners may be told several times during one set.
                ClsAndOverWriteBtn.Checked = false;
                ScrollBtn.Checked = false;
                NewSheetBtn.Checked = false;
                LoopBtn.Checked = false;

                // Example: with Loop checked, setting Loop again first clears LoopBtn, which sends
                // overwrite because no button is checked at that moment. Checking LoopBtn again
                // then sends Loop. Buttons that were already unchecked raise nothing when set to
                // false.
                switch (value)
                {
                    case tagCellClsBehaviorEnum.xlPIEx_CellClearAndOverWrite:
                        ClsAndOverWriteBtn.Checked = true;
                        break;
                    case tagCellClsBehaviorEnum.xlPIEx_CellClearAndScroll:
                        ScrollBtn.Checked = true;
                        break;
                    case tagCellClsBehaviorEnum.xlPIEx_CellClearAndNewSheet:
                        NewSheetBtn.Checked = true;
                        break;
                    case tagCellClsBehaviorEnum.xlPIEx_CellLoop:
                        LoopBtn.Checked = true;
                        break;
                    // An unknown value falls back to overwrite, matching the getter's fallback, so
                    // a set followed by a get never leaves nothing selected.
                    default:
                        ClsAndOverWriteBtn.Checked = true;
                        break;
                }
            }
        }

        #endregion Instance Properties


        public CellFullAction()
        {
            // Creates the label and buttons, reads their layout and texts from the resource file
            // bound to this class, and wires each button's CheckedChanged to
            // RdoBtn_CheckedChanged.
            InitializeComponent();
            // This must follow InitializeComponent because it writes to controls that method
            // creates.
            InitializeString();
        }

        #region Instance Methods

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
            // The base call runs on both the disposing and finalizing paths. On the disposing path
            // it also disposes the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VeldaLor.Dialog.Controls.CellFullAction));
            this.CellFullExplainlabel = new System.Windows.Forms.Label();
            this.ClsAndOverWriteBtn = new System.Windows.Forms.RadioButton();
            this.ScrollBtn = new System.Windows.Forms.RadioButton();
            this.NewSheetBtn = new System.Windows.Forms.RadioButton();
            this.LoopBtn = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();


            //CellFullExplainlabel
            this.CellFullExplainlabel.AccessibleDescription = resources.GetString("CellFullExplainlabel.AccessibleDescription");
            this.CellFullExplainlabel.AccessibleName = resources.GetString("CellFullExplainlabel.AccessibleName");
            this.CellFullExplainlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellFullExplainlabel.Anchor")));
            this.CellFullExplainlabel.AutoSize = ((bool)(resources.GetObject("CellFullExplainlabel.AutoSize")));
            this.CellFullExplainlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellFullExplainlabel.Dock")));
            this.CellFullExplainlabel.Enabled = ((bool)(resources.GetObject("CellFullExplainlabel.Enabled")));
            this.CellFullExplainlabel.Font = ((System.Drawing.Font)(resources.GetObject("CellFullExplainlabel.Font")));
            this.CellFullExplainlabel.Image = ((System.Drawing.Image)(resources.GetObject("CellFullExplainlabel.Image")));
            this.CellFullExplainlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellFullExplainlabel.ImageAlign")));
            this.CellFullExplainlabel.ImageIndex = ((int)(resources.GetObject("CellFullExplainlabel.ImageIndex")));
            this.CellFullExplainlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellFullExplainlabel.ImeMode")));
            this.CellFullExplainlabel.Location = ((System.Drawing.Point)(resources.GetObject("CellFullExplainlabel.Location")));
            this.CellFullExplainlabel.Name = "CellFullExplainlabel";
            this.CellFullExplainlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellFullExplainlabel.RightToLeft")));
            this.CellFullExplainlabel.Size = ((System.Drawing.Size)(resources.GetObject("CellFullExplainlabel.Size")));
            this.CellFullExplainlabel.TabIndex = ((int)(resources.GetObject("CellFullExplainlabel.TabIndex")));
            this.CellFullExplainlabel.Text = resources.GetString("CellFullExplainlabel.Text");
            this.CellFullExplainlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellFullExplainlabel.TextAlign")));
            this.CellFullExplainlabel.Visible = ((bool)(resources.GetObject("CellFullExplainlabel.Visible")));

            //ClsAndOverWriteBtn
            this.ClsAndOverWriteBtn.AccessibleDescription = resources.GetString("ClsAndOverWriteBtn.AccessibleDescription");
            this.ClsAndOverWriteBtn.AccessibleName = resources.GetString("ClsAndOverWriteBtn.AccessibleName");
            this.ClsAndOverWriteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ClsAndOverWriteBtn.Anchor")));
            this.ClsAndOverWriteBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ClsAndOverWriteBtn.Appearance")));
            this.ClsAndOverWriteBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ClsAndOverWriteBtn.BackgroundImage")));
            this.ClsAndOverWriteBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ClsAndOverWriteBtn.CheckAlign")));
            this.ClsAndOverWriteBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ClsAndOverWriteBtn.Dock")));
            this.ClsAndOverWriteBtn.Enabled = ((bool)(resources.GetObject("ClsAndOverWriteBtn.Enabled")));
            this.ClsAndOverWriteBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ClsAndOverWriteBtn.FlatStyle")));
            this.ClsAndOverWriteBtn.Font = ((System.Drawing.Font)(resources.GetObject("ClsAndOverWriteBtn.Font")));
            this.ClsAndOverWriteBtn.Image = ((System.Drawing.Image)(resources.GetObject("ClsAndOverWriteBtn.Image")));
            this.ClsAndOverWriteBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ClsAndOverWriteBtn.ImageAlign")));
            this.ClsAndOverWriteBtn.ImageIndex = ((int)(resources.GetObject("ClsAndOverWriteBtn.ImageIndex")));
            this.ClsAndOverWriteBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ClsAndOverWriteBtn.ImeMode")));
            this.ClsAndOverWriteBtn.Location = ((System.Drawing.Point)(resources.GetObject("ClsAndOverWriteBtn.Location")));
            this.ClsAndOverWriteBtn.Name = "ClsAndOverWriteBtn";
            this.ClsAndOverWriteBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ClsAndOverWriteBtn.RightToLeft")));
            this.ClsAndOverWriteBtn.Size = ((System.Drawing.Size)(resources.GetObject("ClsAndOverWriteBtn.Size")));
            this.ClsAndOverWriteBtn.TabIndex = ((int)(resources.GetObject("ClsAndOverWriteBtn.TabIndex")));
            this.ClsAndOverWriteBtn.Text = resources.GetString("ClsAndOverWriteBtn.Text");
            this.ClsAndOverWriteBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ClsAndOverWriteBtn.TextAlign")));
            this.ClsAndOverWriteBtn.Visible = ((bool)(resources.GetObject("ClsAndOverWriteBtn.Visible")));
            this.ClsAndOverWriteBtn.CheckedChanged += new System.EventHandler(this.RdoBtn_CheckedChanged);

            //ScrollBtn
            this.ScrollBtn.AccessibleDescription = resources.GetString("ScrollBtn.AccessibleDescription");
            this.ScrollBtn.AccessibleName = resources.GetString("ScrollBtn.AccessibleName");
            this.ScrollBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ScrollBtn.Anchor")));
            this.ScrollBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ScrollBtn.Appearance")));
            this.ScrollBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ScrollBtn.BackgroundImage")));
            this.ScrollBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ScrollBtn.CheckAlign")));
            this.ScrollBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ScrollBtn.Dock")));
            this.ScrollBtn.Enabled = ((bool)(resources.GetObject("ScrollBtn.Enabled")));
            this.ScrollBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ScrollBtn.FlatStyle")));
            this.ScrollBtn.Font = ((System.Drawing.Font)(resources.GetObject("ScrollBtn.Font")));
            this.ScrollBtn.Image = ((System.Drawing.Image)(resources.GetObject("ScrollBtn.Image")));
            this.ScrollBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ScrollBtn.ImageAlign")));
            this.ScrollBtn.ImageIndex = ((int)(resources.GetObject("ScrollBtn.ImageIndex")));
            this.ScrollBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ScrollBtn.ImeMode")));
            this.ScrollBtn.Location = ((System.Drawing.Point)(resources.GetObject("ScrollBtn.Location")));
            this.ScrollBtn.Name = "ScrollBtn";
            this.ScrollBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ScrollBtn.RightToLeft")));
            this.ScrollBtn.Size = ((System.Drawing.Size)(resources.GetObject("ScrollBtn.Size")));
            this.ScrollBtn.TabIndex = ((int)(resources.GetObject("ScrollBtn.TabIndex")));
            this.ScrollBtn.Text = resources.GetString("ScrollBtn.Text");
            this.ScrollBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ScrollBtn.TextAlign")));
            this.ScrollBtn.Visible = ((bool)(resources.GetObject("ScrollBtn.Visible")));
            this.ScrollBtn.CheckedChanged += new System.EventHandler(this.RdoBtn_CheckedChanged);

            //NewSheetBtn
            this.NewSheetBtn.AccessibleDescription = resources.GetString("NewSheetBtn.AccessibleDescription");
            this.NewSheetBtn.AccessibleName = resources.GetString("NewSheetBtn.AccessibleName");
            this.NewSheetBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NewSheetBtn.Anchor")));
            this.NewSheetBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("NewSheetBtn.Appearance")));
            this.NewSheetBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NewSheetBtn.BackgroundImage")));
            this.NewSheetBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NewSheetBtn.CheckAlign")));
            this.NewSheetBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NewSheetBtn.Dock")));
            this.NewSheetBtn.Enabled = ((bool)(resources.GetObject("NewSheetBtn.Enabled")));
            this.NewSheetBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("NewSheetBtn.FlatStyle")));
            this.NewSheetBtn.Font = ((System.Drawing.Font)(resources.GetObject("NewSheetBtn.Font")));
            this.NewSheetBtn.Image = ((System.Drawing.Image)(resources.GetObject("NewSheetBtn.Image")));
            this.NewSheetBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NewSheetBtn.ImageAlign")));
            this.NewSheetBtn.ImageIndex = ((int)(resources.GetObject("NewSheetBtn.ImageIndex")));
            this.NewSheetBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NewSheetBtn.ImeMode")));
            this.NewSheetBtn.Location = ((System.Drawing.Point)(resources.GetObject("NewSheetBtn.Location")));
            this.NewSheetBtn.Name = "NewSheetBtn";
            this.NewSheetBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NewSheetBtn.RightToLeft")));
            this.NewSheetBtn.Size = ((System.Drawing.Size)(resources.GetObject("NewSheetBtn.Size")));
            this.NewSheetBtn.TabIndex = ((int)(resources.GetObject("NewSheetBtn.TabIndex")));
            this.NewSheetBtn.Text = resources.GetString("NewSheetBtn.Text");
            this.NewSheetBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NewSheetBtn.TextAlign")));
            this.NewSheetBtn.Visible = ((bool)(resources.GetObject("NewSheetBtn.Visible")));
            this.NewSheetBtn.CheckedChanged += new System.EventHandler(this.RdoBtn_CheckedChanged);

            //LoopBtn
            this.LoopBtn.AccessibleDescription = resources.GetString("LoopBtn.AccessibleDescription");
            this.LoopBtn.AccessibleName = resources.GetString("LoopBtn.AccessibleName");
            this.LoopBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LoopBtn.Anchor")));
            this.LoopBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("LoopBtn.Appearance")));
            this.LoopBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LoopBtn.BackgroundImage")));
            this.LoopBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LoopBtn.CheckAlign")));
            this.LoopBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LoopBtn.Dock")));
            this.LoopBtn.Enabled = ((bool)(resources.GetObject("LoopBtn.Enabled")));
            this.LoopBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("LoopBtn.FlatStyle")));
            this.LoopBtn.Font = ((System.Drawing.Font)(resources.GetObject("LoopBtn.Font")));
            this.LoopBtn.Image = ((System.Drawing.Image)(resources.GetObject("LoopBtn.Image")));
            this.LoopBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LoopBtn.ImageAlign")));
            this.LoopBtn.ImageIndex = ((int)(resources.GetObject("LoopBtn.ImageIndex")));
            this.LoopBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LoopBtn.ImeMode")));
            this.LoopBtn.Location = ((System.Drawing.Point)(resources.GetObject("LoopBtn.Location")));
            this.LoopBtn.Name = "LoopBtn";
            this.LoopBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LoopBtn.RightToLeft")));
            this.LoopBtn.Size = ((System.Drawing.Size)(resources.GetObject("LoopBtn.Size")));
            this.LoopBtn.TabIndex = ((int)(resources.GetObject("LoopBtn.TabIndex")));
            this.LoopBtn.Text = resources.GetString("LoopBtn.Text");
            this.LoopBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LoopBtn.TextAlign")));
            this.LoopBtn.Visible = ((bool)(resources.GetObject("LoopBtn.Visible")));
            this.LoopBtn.CheckedChanged += new System.EventHandler(this.RdoBtn_CheckedChanged);


            //CellFullAction
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.ClsAndOverWriteBtn);
            this.Controls.Add(this.CellFullExplainlabel);
            this.Controls.Add(this.ScrollBtn);
            this.Controls.Add(this.NewSheetBtn);
            this.Controls.Add(this.LoopBtn);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "CellFullAction";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Every label is reloaded from RemoteStringManager after InitializeComponent, so these
        /// texts replace the ones read from the resource file.
        /// </summary>
        public void InitializeString()
        {
            // Each text is looked up by key when this runs, so calling it again after construction
            // reloads all five texts.
            CellFullExplainlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.CellFullExplain");
            ClsAndOverWriteBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ClsAndOverWrite");
            ScrollBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Scroll");
            NewSheetBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.NewSheet");
            LoopBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Loop");
        }

        /// <summary>
        /// Part of IVeldaLorDialogInit; the body does nothing here because the constructor does all
        /// the setup.
        /// </summary>
        public void InitializeControls() { }

        /// <summary>
        /// Also part of IVeldaLorDialogInit; this control binds no data, so the body is empty.
        /// </summary>
        public void InitializeDataBindings() { }

        #endregion

        /// <summary>
        /// This is shared by all four buttons and runs for both the button that loses its check and
        /// the one that gains it. A single click can therefore notify listeners twice, and the
        /// value sent is always read from the current state, not from sender.
        /// </summary>
        private void RdoBtn_CheckedChanged(object sender, System.EventArgs e)
        {
            // The else branch below means val never stays 0 when it is sent.
            int val = 0;

            // Same test order and overwrite fallback as the eFullCellAction getter. The choice is
            // turned into an int here because it is passed to SendValueEventArgs as a number.
            if (ClsAndOverWriteBtn.Checked)
            {
                val = (int)tagCellClsBehaviorEnum.xlPIEx_CellClearAndOverWrite;
            }
            else if (ScrollBtn.Checked)
            {
                val = (int)tagCellClsBehaviorEnum.xlPIEx_CellClearAndScroll;
            }
            else if (NewSheetBtn.Checked)
            {
                val = (int)tagCellClsBehaviorEnum.xlPIEx_CellClearAndNewSheet;
            }
            else if (LoopBtn.Checked)
            {
                val = (int)tagCellClsBehaviorEnum.xlPIEx_CellLoop;
            }
            else
            {
                val = (int)tagCellClsBehaviorEnum.xlPIEx_CellClearAndOverWrite;
            }

            // The sender passed is null rather than this control, so a listener that handles
            // several instances cannot tell them apart by sender.
            if (cellFullChangedHandler != null)
                cellFullChangedHandler(null, new SendValueEventArgs(val));
        }


        /// <summary>
        /// The numeric values are fixed. Callers that store or compare them as integers depend on 0
        /// and 1.
        /// </summary>
        public enum BtnsEnableState
        {
            /// <summary>
            /// Every button is enabled, and the current selection is kept.
            /// </summary>
            AllEnable = 0,
            /// <summary>
            /// Only the overwrite and new sheet buttons stay enabled.
            /// </summary>
            OverrideAndReturnSheetEnable = 1,
        }

        /// <summary>
        /// ボタンの有効状態を切り替える。OverrideAndReturnSheetEnableではScroll/Loopを無効にし、それらが選択されていればOverWriteに戻す。
        /// </summary>
        public void SetBtnsEnableState(BtnsEnableState state)
        {
            // Only the second mode can change the selection or notify. AllEnable re-enables the
            // buttons and returns without raising CellFullChanged.
            switch (state)
            {
                case BtnsEnableState.AllEnable:
                    ClsAndOverWriteBtn.Enabled = true;
                    ScrollBtn.Enabled = true;
                    NewSheetBtn.Enabled = true;
                    LoopBtn.Enabled = true;
                    return;

                // Example: with Scroll checked, this mode disables Scroll and Loop. The setter
                // then clears Scroll, which sends overwrite because nothing is checked, and checks
                // overwrite, which sends overwrite again. The explicit raise below sends overwrite
                // a third time.
                case BtnsEnableState.OverrideAndReturnSheetEnable:
                    ClsAndOverWriteBtn.Enabled = true;
                    NewSheetBtn.Enabled = true;

                    // Disabling happens before the selection is moved, so when the setter's
                    // notifications reach listeners, the button state they see already has these
                    // two disabled.
                    ScrollBtn.Enabled = false;
                    LoopBtn.Enabled = false;

                    // Disabling a checked radio button does not uncheck it, so a selection of
                    // Scroll or Loop is moved to overwrite here. Without this the getter could
                    // still report a choice the user can no longer change.
                    if (ScrollBtn.Checked || LoopBtn.Checked)
                    {
                        //There are no problem even if 2 buttons are checked.
                        eFullCellAction = tagCellClsBehaviorEnum.xlPIEx_CellClearAndOverWrite;
                    }
                    // Listeners are always told the current selection in this mode, even when it
                    // was already overwrite or new sheet. The value sent here matches what
                    // eFullCellAction then returns.
                    if (cellFullChangedHandler != null)
                        cellFullChangedHandler(null, new SendValueEventArgs((int)eFullCellAction));

                    return;

                default:
                    // This builds a stack trace and discards it. An unknown state changes no
                    // button and sends no notification.
                    new StackTrace();
                    break;

            }

        }

        #region IF parts

        #region Events

        /// <summary>
        /// Subscribers get the selected tagCellClsBehaviorEnum as an int inside SendValueEventArgs.
        /// They are called from RdoBtn_CheckedChanged and from SetBtnsEnableState.
        /// </summary>
        public event SendValueEventHandler CellFullChanged
        {
            // The add and remove accessors lock on this instance, so subscribing from another
            // thread cannot lose a handler in the delegate combine.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                cellFullChangedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                cellFullChangedHandler -= value;
            }
        }
        #endregion Events

        #endregion IF parts

        #endregion methods

    }
}
