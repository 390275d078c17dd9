/*
 * Combines a machine drop-down list and a symbol edit panel into one control, and keeps the edit
 * panel's node and machine IDs in step with the drop-down. SetInitParameter first passes the node
 * and machine to the drop-down. It then copies the drop-down's resulting NodeID and MachineID into
 * the edit panel, along with the device string and data type. The bInitializing flag is shared by
 * SetInitParameter, ResumeBindingFromMachineID and the drop-down's selection handler, and each of
 * them returns at once while another holds it. Edits in the inner panel and machine changes in the
 * drop-down are passed on to the parent through SymbolEdited and MachineEdited.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using APSTEnv;
using ObsaTia.Class;

namespace DradeVia.Symbol.Controls
{
    /// <summary>
    /// 機番とデバイス／シンボル検索画面が一体化したコントロールです。
    /// </summary>
	public class MachineSymbolEditPanel : System.Windows.Forms.UserControl
	{
        /// <summary>デバイス／シンボルが編集されたときにイベントが発生します。</summary>
        public event EventHandler SymbolEdited;
        /// <summary>機械種別が変更されたときにイベントが発生します。</summary>
        public event EventHandler MachineEdited;

        /// <summary>
        /// Re-entry guard: each guarded method sets it on entry and clears it in a finally block,
        /// and any of them finding it already true does nothing.
        /// </summary>
        private bool bInitializing = false;
        /// <summary>
        /// Handed out as is by MachineTable; it starts as an empty table with no columns.
        /// </summary>
        private System.Data.DataTable m_dtTmpMachine = new System.Data.DataTable();

		private System.Windows.Forms.Label lbDevice;
		private System.Windows.Forms.Label lbMachineName;
		private DradeVia.Symbol.Controls.SymbolEditPanel ucSymbolEdit;
		private DradeVia.Symbol.Controls.MachineDropDownList ucMachineDropDownList;

		private System.ComponentModel.Container components = null;

        #region お作法的コード
        /// <summary>
        /// 標準コンストラクタ。基本的にはこれで生成します。
        /// </summary>
		public MachineSymbolEditPanel()
		{
			// InitializeComponent must run first, because InitializeString writes to the labels it
			// creates.
			InitializeComponent();
            InitializeString();
            InitializeControl();
        }
        /// <summary>
        /// リソース クリーンアップ
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

		#region デザイナで生成している処理
        /// <summary>
        /// デザイナが作成した初期化処理
        /// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineSymbolEditPanel));
            this.ucSymbolEdit = new DradeVia.Symbol.Controls.SymbolEditPanel();
            this.lbDevice = new System.Windows.Forms.Label();
            this.lbMachineName = new System.Windows.Forms.Label();
            this.ucMachineDropDownList = new DradeVia.Symbol.Controls.MachineDropDownList();
            this.SuspendLayout();
            // 
            // ucSymbolEdit
            // 
            this.ucSymbolEdit.AccessibleDescription = resources.GetString("ucSymbolEdit.AccessibleDescription");
            this.ucSymbolEdit.AccessibleName = resources.GetString("ucSymbolEdit.AccessibleName");
            this.ucSymbolEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSymbolEdit.Anchor")));
            this.ucSymbolEdit.AutoScroll = ((bool)(resources.GetObject("ucSymbolEdit.AutoScroll")));
            this.ucSymbolEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSymbolEdit.AutoScrollMargin")));
            this.ucSymbolEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSymbolEdit.AutoScrollMinSize")));
            this.ucSymbolEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSymbolEdit.BackgroundImage")));
            this.ucSymbolEdit.DataType = ((short)(2));
            this.ucSymbolEdit.DeviceString = "";
            this.ucSymbolEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSymbolEdit.Dock")));
            this.ucSymbolEdit.Enabled = ((bool)(resources.GetObject("ucSymbolEdit.Enabled")));
            this.ucSymbolEdit.Font = ((System.Drawing.Font)(resources.GetObject("ucSymbolEdit.Font")));
            this.ucSymbolEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSymbolEdit.ImeMode")));
            this.ucSymbolEdit.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.None;
            this.ucSymbolEdit.Location = ((System.Drawing.Point)(resources.GetObject("ucSymbolEdit.Location")));
            this.ucSymbolEdit.MachineID = -2;
            this.ucSymbolEdit.Name = "ucSymbolEdit";
            this.ucSymbolEdit.NodeID = -1;
            this.ucSymbolEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSymbolEdit.RightToLeft")));
            this.ucSymbolEdit.Size = ((System.Drawing.Size)(resources.GetObject("ucSymbolEdit.Size")));
            this.ucSymbolEdit.TabIndex = ((int)(resources.GetObject("ucSymbolEdit.TabIndex")));
            this.ucSymbolEdit.ToolTipActive = true;
            this.ucSymbolEdit.Visible = ((bool)(resources.GetObject("ucSymbolEdit.Visible")));
            this.ucSymbolEdit.SymbolEdited += new System.EventHandler(this.ucSymbolEdit_SymbolEdited);
            // 
            // lbDevice
            // 
            this.lbDevice.AccessibleDescription = resources.GetString("lbDevice.AccessibleDescription");
            this.lbDevice.AccessibleName = resources.GetString("lbDevice.AccessibleName");
            this.lbDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDevice.Anchor")));
            this.lbDevice.AutoSize = ((bool)(resources.GetObject("lbDevice.AutoSize")));
            this.lbDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDevice.Dock")));
            this.lbDevice.Enabled = ((bool)(resources.GetObject("lbDevice.Enabled")));
            this.lbDevice.Font = ((System.Drawing.Font)(resources.GetObject("lbDevice.Font")));
            this.lbDevice.Image = ((System.Drawing.Image)(resources.GetObject("lbDevice.Image")));
            this.lbDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDevice.ImageAlign")));
            this.lbDevice.ImageIndex = ((int)(resources.GetObject("lbDevice.ImageIndex")));
            this.lbDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDevice.ImeMode")));
            this.lbDevice.Location = ((System.Drawing.Point)(resources.GetObject("lbDevice.Location")));
            this.lbDevice.Name = "lbDevice";
            this.lbDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDevice.RightToLeft")));
            this.lbDevice.Size = ((System.Drawing.Size)(resources.GetObject("lbDevice.Size")));
            this.lbDevice.TabIndex = ((int)(resources.GetObject("lbDevice.TabIndex")));
            this.lbDevice.Text = resources.GetString("lbDevice.Text");
            this.lbDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDevice.TextAlign")));
            this.lbDevice.Visible = ((bool)(resources.GetObject("lbDevice.Visible")));
            // 
            // lbMachineName
            // 
            this.lbMachineName.AccessibleDescription = resources.GetString("lbMachineName.AccessibleDescription");
            this.lbMachineName.AccessibleName = resources.GetString("lbMachineName.AccessibleName");
            this.lbMachineName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbMachineName.Anchor")));
            this.lbMachineName.AutoSize = ((bool)(resources.GetObject("lbMachineName.AutoSize")));
            this.lbMachineName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbMachineName.Dock")));
            this.lbMachineName.Enabled = ((bool)(resources.GetObject("lbMachineName.Enabled")));
            this.lbMachineName.Font = ((System.Drawing.Font)(resources.GetObject("lbMachineName.Font")));
            this.lbMachineName.Image = ((System.Drawing.Image)(resources.GetObject("lbMachineName.Image")));
            this.lbMachineName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbMachineName.ImageAlign")));
            this.lbMachineName.ImageIndex = ((int)(resources.GetObject("lbMachineName.ImageIndex")));
            this.lbMachineName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbMachineName.ImeMode")));
            this.lbMachineName.Location = ((System.Drawing.Point)(resources.GetObject("lbMachineName.Location")));
            this.lbMachineName.Name = "lbMachineName";
            this.lbMachineName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbMachineName.RightToLeft")));
            this.lbMachineName.Size = ((System.Drawing.Size)(resources.GetObject("lbMachineName.Size")));
            this.lbMachineName.TabIndex = ((int)(resources.GetObject("lbMachineName.TabIndex")));
            this.lbMachineName.Text = resources.GetString("lbMachineName.Text");
            this.lbMachineName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbMachineName.TextAlign")));
            this.lbMachineName.Visible = ((bool)(resources.GetObject("lbMachineName.Visible")));
            // 
            // ucMachineDropDownList
            // 
            this.ucMachineDropDownList.AccessibleDescription = resources.GetString("ucMachineDropDownList.AccessibleDescription");
            this.ucMachineDropDownList.AccessibleName = resources.GetString("ucMachineDropDownList.AccessibleName");
            this.ucMachineDropDownList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucMachineDropDownList.Anchor")));
            this.ucMachineDropDownList.AutoScroll = ((bool)(resources.GetObject("ucMachineDropDownList.AutoScroll")));
            this.ucMachineDropDownList.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucMachineDropDownList.AutoScrollMargin")));
            this.ucMachineDropDownList.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucMachineDropDownList.AutoScrollMinSize")));
            this.ucMachineDropDownList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucMachineDropDownList.BackgroundImage")));
            this.ucMachineDropDownList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucMachineDropDownList.Dock")));
            this.ucMachineDropDownList.Enabled = ((bool)(resources.GetObject("ucMachineDropDownList.Enabled")));
            this.ucMachineDropDownList.Font = ((System.Drawing.Font)(resources.GetObject("ucMachineDropDownList.Font")));
            this.ucMachineDropDownList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucMachineDropDownList.ImeMode")));
            this.ucMachineDropDownList.Location = ((System.Drawing.Point)(resources.GetObject("ucMachineDropDownList.Location")));
            this.ucMachineDropDownList.Name = "ucMachineDropDownList";
            this.ucMachineDropDownList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucMachineDropDownList.RightToLeft")));
            this.ucMachineDropDownList.Size = ((System.Drawing.Size)(resources.GetObject("ucMachineDropDownList.Size")));
            this.ucMachineDropDownList.TabIndex = ((int)(resources.GetObject("ucMachineDropDownList.TabIndex")));
            this.ucMachineDropDownList.Visible = ((bool)(resources.GetObject("ucMachineDropDownList.Visible")));
            this.ucMachineDropDownList.SelectedIndexChanged += new System.EventHandler(this.ucMachineDropDownList_SelectedIndexChanged);
            // 
            // $this
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.ucMachineDropDownList);
            this.Controls.Add(this.lbMachineName);
            this.Controls.Add(this.lbDevice);
            this.Controls.Add(this.ucSymbolEdit);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "MachineSymbolEditPanel";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// 文字リソースから画面の文字列を決定します。
        /// </summary>
        private void InitializeString()
        {
            lbMachineName.Text  = StringManager.GetString(SMK.MACHINE_NAME);
            lbDevice.Text       = StringManager.GetString(SMK.Device);
        }
        /// <summary>
        /// 制御しやすいようにデフォルトの入力制限などを設定しておきます。
        /// </summary>
        private void InitializeControl()
        {
        }

        /// <summary>半初期化</summary>
        public void ResumeBindingFromMachineID()
        {
            if (bInitializing == true)
            {
                return;
            }
            // While this is set, a drop-down selection change is ignored and a nested
            // SetInitParameter call returns without doing anything.
            bInitializing = true;   
            try
            {
                ucSymbolEdit.ResumeBinding();
            }
            finally
            {
                // Cleared in finally so that an exception from the inner panel does not leave the
                // control ignoring every later call.
                bInitializing = false;
            }
        }
        /// <summary>
        /// デバイスかシンボルを入力した直後に、正確なデバイスが何かを知ることが出来る。
        /// </summary>
        /// <param name="iNodeID">機番</param>
        /// <param name="iMachineID">機種</param>
        /// <param name="strDeviceString">デバイス</param>
        /// <returns>正規デバイス</returns>
        public DataRow GetOriginalSymbolRow(int iNodeID, int iMachineID, string strDeviceString)
		{
            // Passes the given IDs straight through, not the panel's current NodeID and MachineID.
            return ucSymbolEdit.GetOriginalSymbolRow(iNodeID, iMachineID, strDeviceString);
        }


        /// <summary>
        /// 指定されたプロパティで全体を初期化します。
        /// </summary>
        /// <param name="node_id">機番</param>
        /// <param name="machine_id">機種</param>
        /// <param name="data_type">デバイス型</param>
        /// <param name="device_string">デバイス（なんでも可）</param>
        public void SetInitParameter(int node_id, int machine_id, Int16 data_type, string device_string)
        {
            // A node ID of -1 leaves both the drop-down and the edit panel with their previous
            // values.
            if (node_id == -1)  //一切の対象機械が無いときは何もしない。
            {
                return;
            }
            if (bInitializing == true)
            {
                return;
            }

            bInitializing = true;   
            try
            {
                //コンボボックスの初期化
                ucMachineDropDownList.SetInitParameter(node_id, machine_id);
                //マシンごとのシンボルエディットパネルの初期化
                ucSymbolEdit.NodeID = ucMachineDropDownList.NodeID;
                // The IDs are read back from the drop-down rather than taken from the arguments,
                // so the edit panel holds exactly what the drop-down holds.
                ucSymbolEdit.MachineID = ucMachineDropDownList.MachineID;
                ucSymbolEdit.DeviceString = device_string;
                ucSymbolEdit.DataType = data_type;
            }
            finally
            {
                bInitializing = false;
            }
        }

        /// <summary>
        /// Returns the inner edit panel's property object as it gives it.
        /// </summary>
        public SymbolEditProperty GetProperty()
        {
            return ucSymbolEdit.GetProperty();
        }

        private void ucSymbolEdit_SymbolEdited(object sender, System.EventArgs e)
        {
            // Skips raising the event when no handler is attached.
            if (this.SymbolEdited != null)
            {
                // The sender passed on is the inner edit panel, not this control.
                SymbolEdited(sender, e);//イベントを親に通知
            }
        }

        private void ucMachineDropDownList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bInitializing == true)
            {
                return;
            }
            try
            {
                bInitializing = true;
                // Only the machine changes here; the edit panel's node ID is left as it was.
                ucSymbolEdit.MachineID = ucMachineDropDownList.MachineID;

                if (this.MachineEdited != null)
                {
                    // Raised while bInitializing is still true, so a handler that calls
                    // SetInitParameter or sets NodeID, MachineID or DataType gets an immediate
                    // return.
                    MachineEdited(sender, e);//イベントを親に通知
                }
            }
            finally
            {
                bInitializing = false;
            }
        }

        #region プロパティ
        /// <summary>機番</summary>
        [Browsable(false)]
        public int NodeID
        {
            get
            {
                return ucSymbolEdit.NodeID;
            }
            set
            {
                // Setting NodeID, MachineID or DataType reruns the whole SetInitParameter with the
                // other current values, so it is ignored while bInitializing is true or when the
                // node ID used is -1.
                this.SetInitParameter(value, this.MachineID, this.DataType, ucSymbolEdit.DeviceString);
            }
        }
        /// <summary>機種</summary>
        [Browsable(false)]
        public int MachineID
        {
            get
            {
                return ucSymbolEdit.MachineID;
            }
            set
            {
                // Example: with NodeID currently -1, setting MachineID to 3 reaches
                // SetInitParameter(-1, 3, ...), which returns, so MachineID still reads the old
                // value.
                this.SetInitParameter(this.NodeID, value, this.DataType, ucSymbolEdit.DeviceString);
            }
        }
        /// <summary>デバイス型</summary>
        [Browsable(false)]
        public Int16 DataType
        {
            get
            {
                return ucSymbolEdit.DataType;
            }
            set
            {
                this.SetInitParameter(this.NodeID, this.MachineID, value, ucSymbolEdit.DeviceString);
            }
        }
        /// <summary>テキスト。デバイスに該当する。</summary>
        public override string Text
        {
            get
            {
                return ucSymbolEdit.DeviceString;
            }
            set
            {
                // Unlike the ID properties, this writes to the edit panel directly, bypassing
                // SetInitParameter, the guard flag and the drop-down.
                ucSymbolEdit.DeviceString = value;
            }
        }
        /// <summary>入力制限</summary>
        public DeviceAndSymbolInputLimitation InputLimitation
        {
            get
            {
                return this.ucSymbolEdit.InputLimitation;
            }
            set
            {
                ucSymbolEdit.InputLimitation = value;
            }
        }
        /// <summary>機種コンボボックスのコントロール</summary>
        public ComboBox MachineComboBox
        {
            get
            {
                // The inner controls are exposed directly, so changes made through them skip this
                // panel's synchronising logic.
                return ucMachineDropDownList.InnerComboBox;
            }
        }
        /// <summary>デバイスのテキストボックスのコントロール</summary>
        public SymbolEditTextBox InnerSymbolEditBox
        {
            get
            {
                return ucSymbolEdit.InnerSymbolEditBox;
            }
        }
        /// <summary>機番毎に機械デフォルトテーブルをキャッシュしている</summary>
        [Browsable(false)]
        public DataTable MachineTable
        {
            get
            {
                return m_dtTmpMachine;
            }
        }
		#endregion
	}
}
