/*
 * Lets the user pick a node and a machine from two combo boxes and enter any number of symbols,
 * one per SymbolEditLine stacked in pnlSymbol. The node combo is bound to the shared NodeProperty
 * table. The machine combo is bound to the private m_dtTmpMachine, which
 * T_ConnectPLC.MakeMachineRecordForSymbolSheet refills for the chosen node. Whenever the node or
 * machine changes, every line is given the new NodeID and MachineID and rebound with
 * ResumeBinding. Typing into the last line appends a blank line, and leaving an empty line that is
 * not last removes it; SetHeight re-stacks the lines after each change, and SymbolAdded or
 * SymbolDeleted reports it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ObsaTia.Class;
using APSTEnv;
using DradeVia.Symbol.Controls;

namespace DradeVia.Action.Controls
{
	/// <summary>
	/// UCMultiSymbolSelector の概要の説明です。
	/// </summary>
	public class MultiSymbolSelector : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Raised at the end of AddSymbolEditor; the first line is added inside the constructor,
        /// before anyone can subscribe, so that addition is not seen.
        /// </summary>
        public event EventHandler SymbolAdded;
        /// <summary>
        /// Raised after an empty line that is not last is removed on Leave; the Leave event's own
        /// args are passed on.
        /// </summary>
        public event EventHandler SymbolDeleted;

		private short m_sDataType;
		/// <summary>
		/// Set by the first OnPaint so its node correction runs only once.
		/// </summary>
		private bool m_bFirstDraw = false;
		/// <summary>
		/// While true, cbNode_SelectedValueChanged returns at once, so binding or unbinding the
		/// node combo neither rebuilds the machine list nor touches the lines.
		/// </summary>
		private bool m_bInitial_flag = false;	// 2003-02-04 ADD 初期化中はチェック免除
		/// <summary>
		/// Gets its ID and Name columns in InitializeControls; because the machine combo is bound
		/// to it, refilling the rows changes the choices in place.
		/// </summary>
		private DataTable m_dtTmpMachine = new DataTable();
		/// <summary>
		/// Last values passed to the NodeID and MachineID setters, read back through OrgNodeID and
		/// OrgMachineID; they stay -1 and -2 until a setter runs.
		/// </summary>
		private int   m_iOrgNodeID = -1;	// 2003-01-25 ADD
		private int   m_iOrgMachineID = -2;	// 2003-01-25 ADD
		private System.Windows.Forms.Label lblNode;
		private System.Windows.Forms.ComboBox cbNode;
		private System.Windows.Forms.Label lblDevice;
		private System.Windows.Forms.Label lblMachine;
		private System.Windows.Forms.ComboBox cbMachine;
		private System.Windows.Forms.Panel pnlSymbol;
		private System.Windows.Forms.Label lblUnderLine;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// True only while the Leave handler detaches its handlers from a line, so a Leave that
		/// re-enters during that step returns early.
		/// </summary>
		private bool m_leave_event_stoper = false;	// 2003-06-18 ADD

		public MultiSymbolSelector()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			// Must follow InitializeComponent because it writes to the designer-created labels;
			// InitializeControls then binds the data and adds the first line.
			InitializeString();
			InitializeControls();
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (cbNode != null)
				{
					// The flag keeps the SelectedValueChanged raised by clearing the DataSource
					// from rebuilding machines on a control being disposed.
					m_bInitial_flag = true;
					cbNode.DataBindings.Clear();
					cbNode.DataSource = null;
					m_bInitial_flag = false;
				}
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MultiSymbolSelector));
            this.lblNode = new System.Windows.Forms.Label();
            this.cbNode = new System.Windows.Forms.ComboBox();
            this.lblDevice = new System.Windows.Forms.Label();
            this.lblMachine = new System.Windows.Forms.Label();
            this.cbMachine = new System.Windows.Forms.ComboBox();
            this.pnlSymbol = new System.Windows.Forms.Panel();
            this.lblUnderLine = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblNode
            // 
            this.lblNode.AccessibleDescription = resources.GetString("lblNode.AccessibleDescription");
            this.lblNode.AccessibleName = resources.GetString("lblNode.AccessibleName");
            this.lblNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNode.Anchor")));
            this.lblNode.AutoSize = ((bool)(resources.GetObject("lblNode.AutoSize")));
            this.lblNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNode.Dock")));
            this.lblNode.Enabled = ((bool)(resources.GetObject("lblNode.Enabled")));
            this.lblNode.Font = ((System.Drawing.Font)(resources.GetObject("lblNode.Font")));
            this.lblNode.Image = ((System.Drawing.Image)(resources.GetObject("lblNode.Image")));
            this.lblNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNode.ImageAlign")));
            this.lblNode.ImageIndex = ((int)(resources.GetObject("lblNode.ImageIndex")));
            this.lblNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNode.ImeMode")));
            this.lblNode.Location = ((System.Drawing.Point)(resources.GetObject("lblNode.Location")));
            this.lblNode.Name = "lblNode";
            this.lblNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNode.RightToLeft")));
            this.lblNode.Size = ((System.Drawing.Size)(resources.GetObject("lblNode.Size")));
            this.lblNode.TabIndex = ((int)(resources.GetObject("lblNode.TabIndex")));
            this.lblNode.Text = resources.GetString("lblNode.Text");
            this.lblNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNode.TextAlign")));
            this.lblNode.Visible = ((bool)(resources.GetObject("lblNode.Visible")));
            // 
            // cbNode
            // 
            this.cbNode.AccessibleDescription = resources.GetString("cbNode.AccessibleDescription");
            this.cbNode.AccessibleName = resources.GetString("cbNode.AccessibleName");
            this.cbNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbNode.Anchor")));
            this.cbNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbNode.BackgroundImage")));
            this.cbNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbNode.Dock")));
            this.cbNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNode.Enabled = ((bool)(resources.GetObject("cbNode.Enabled")));
            this.cbNode.Font = ((System.Drawing.Font)(resources.GetObject("cbNode.Font")));
            this.cbNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbNode.ImeMode")));
            this.cbNode.IntegralHeight = ((bool)(resources.GetObject("cbNode.IntegralHeight")));
            this.cbNode.ItemHeight = ((int)(resources.GetObject("cbNode.ItemHeight")));
            this.cbNode.Location = ((System.Drawing.Point)(resources.GetObject("cbNode.Location")));
            this.cbNode.MaxDropDownItems = ((int)(resources.GetObject("cbNode.MaxDropDownItems")));
            this.cbNode.MaxLength = ((int)(resources.GetObject("cbNode.MaxLength")));
            this.cbNode.Name = "cbNode";
            this.cbNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbNode.RightToLeft")));
            this.cbNode.Size = ((System.Drawing.Size)(resources.GetObject("cbNode.Size")));
            this.cbNode.TabIndex = ((int)(resources.GetObject("cbNode.TabIndex")));
            this.cbNode.Text = resources.GetString("cbNode.Text");
            this.cbNode.Visible = ((bool)(resources.GetObject("cbNode.Visible")));
            this.cbNode.SelectedValueChanged += new System.EventHandler(this.cbNode_SelectedValueChanged);
            // 
            // lblDevice
            // 
            this.lblDevice.AccessibleDescription = resources.GetString("lblDevice.AccessibleDescription");
            this.lblDevice.AccessibleName = resources.GetString("lblDevice.AccessibleName");
            this.lblDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDevice.Anchor")));
            this.lblDevice.AutoSize = ((bool)(resources.GetObject("lblDevice.AutoSize")));
            this.lblDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDevice.Dock")));
            this.lblDevice.Enabled = ((bool)(resources.GetObject("lblDevice.Enabled")));
            this.lblDevice.Font = ((System.Drawing.Font)(resources.GetObject("lblDevice.Font")));
            this.lblDevice.Image = ((System.Drawing.Image)(resources.GetObject("lblDevice.Image")));
            this.lblDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDevice.ImageAlign")));
            this.lblDevice.ImageIndex = ((int)(resources.GetObject("lblDevice.ImageIndex")));
            this.lblDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDevice.ImeMode")));
            this.lblDevice.Location = ((System.Drawing.Point)(resources.GetObject("lblDevice.Location")));
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDevice.RightToLeft")));
            this.lblDevice.Size = ((System.Drawing.Size)(resources.GetObject("lblDevice.Size")));
            this.lblDevice.TabIndex = ((int)(resources.GetObject("lblDevice.TabIndex")));
            this.lblDevice.Text = resources.GetString("lblDevice.Text");
            this.lblDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDevice.TextAlign")));
            this.lblDevice.Visible = ((bool)(resources.GetObject("lblDevice.Visible")));
            // 
            // lblMachine
            // 
            this.lblMachine.AccessibleDescription = resources.GetString("lblMachine.AccessibleDescription");
            this.lblMachine.AccessibleName = resources.GetString("lblMachine.AccessibleName");
            this.lblMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMachine.Anchor")));
            this.lblMachine.AutoSize = ((bool)(resources.GetObject("lblMachine.AutoSize")));
            this.lblMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMachine.Dock")));
            this.lblMachine.Enabled = ((bool)(resources.GetObject("lblMachine.Enabled")));
            this.lblMachine.Font = ((System.Drawing.Font)(resources.GetObject("lblMachine.Font")));
            this.lblMachine.Image = ((System.Drawing.Image)(resources.GetObject("lblMachine.Image")));
            this.lblMachine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMachine.ImageAlign")));
            this.lblMachine.ImageIndex = ((int)(resources.GetObject("lblMachine.ImageIndex")));
            this.lblMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMachine.ImeMode")));
            this.lblMachine.Location = ((System.Drawing.Point)(resources.GetObject("lblMachine.Location")));
            this.lblMachine.Name = "lblMachine";
            this.lblMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMachine.RightToLeft")));
            this.lblMachine.Size = ((System.Drawing.Size)(resources.GetObject("lblMachine.Size")));
            this.lblMachine.TabIndex = ((int)(resources.GetObject("lblMachine.TabIndex")));
            this.lblMachine.Text = resources.GetString("lblMachine.Text");
            this.lblMachine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMachine.TextAlign")));
            this.lblMachine.Visible = ((bool)(resources.GetObject("lblMachine.Visible")));
            // 
            // cbMachine
            // 
            this.cbMachine.AccessibleDescription = resources.GetString("cbMachine.AccessibleDescription");
            this.cbMachine.AccessibleName = resources.GetString("cbMachine.AccessibleName");
            this.cbMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbMachine.Anchor")));
            this.cbMachine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbMachine.BackgroundImage")));
            this.cbMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbMachine.Dock")));
            this.cbMachine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMachine.Enabled = ((bool)(resources.GetObject("cbMachine.Enabled")));
            this.cbMachine.Font = ((System.Drawing.Font)(resources.GetObject("cbMachine.Font")));
            this.cbMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbMachine.ImeMode")));
            this.cbMachine.IntegralHeight = ((bool)(resources.GetObject("cbMachine.IntegralHeight")));
            this.cbMachine.ItemHeight = ((int)(resources.GetObject("cbMachine.ItemHeight")));
            this.cbMachine.Location = ((System.Drawing.Point)(resources.GetObject("cbMachine.Location")));
            this.cbMachine.MaxDropDownItems = ((int)(resources.GetObject("cbMachine.MaxDropDownItems")));
            this.cbMachine.MaxLength = ((int)(resources.GetObject("cbMachine.MaxLength")));
            this.cbMachine.Name = "cbMachine";
            this.cbMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbMachine.RightToLeft")));
            this.cbMachine.Size = ((System.Drawing.Size)(resources.GetObject("cbMachine.Size")));
            this.cbMachine.TabIndex = ((int)(resources.GetObject("cbMachine.TabIndex")));
            this.cbMachine.Text = resources.GetString("cbMachine.Text");
            this.cbMachine.Visible = ((bool)(resources.GetObject("cbMachine.Visible")));
            this.cbMachine.SelectedValueChanged += new System.EventHandler(this.cbMachine_SelectedValueChanged);
            // 
            // pnlSymbol
            // 
            this.pnlSymbol.AccessibleDescription = resources.GetString("pnlSymbol.AccessibleDescription");
            this.pnlSymbol.AccessibleName = resources.GetString("pnlSymbol.AccessibleName");
            this.pnlSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlSymbol.Anchor")));
            this.pnlSymbol.AutoScroll = ((bool)(resources.GetObject("pnlSymbol.AutoScroll")));
            this.pnlSymbol.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlSymbol.AutoScrollMargin")));
            this.pnlSymbol.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlSymbol.AutoScrollMinSize")));
            this.pnlSymbol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSymbol.BackgroundImage")));
            this.pnlSymbol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlSymbol.Dock")));
            this.pnlSymbol.Enabled = ((bool)(resources.GetObject("pnlSymbol.Enabled")));
            this.pnlSymbol.Font = ((System.Drawing.Font)(resources.GetObject("pnlSymbol.Font")));
            this.pnlSymbol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlSymbol.ImeMode")));
            this.pnlSymbol.Location = ((System.Drawing.Point)(resources.GetObject("pnlSymbol.Location")));
            this.pnlSymbol.Name = "pnlSymbol";
            this.pnlSymbol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlSymbol.RightToLeft")));
            this.pnlSymbol.Size = ((System.Drawing.Size)(resources.GetObject("pnlSymbol.Size")));
            this.pnlSymbol.TabIndex = ((int)(resources.GetObject("pnlSymbol.TabIndex")));
            this.pnlSymbol.Text = resources.GetString("pnlSymbol.Text");
            this.pnlSymbol.Visible = ((bool)(resources.GetObject("pnlSymbol.Visible")));
            // 
            // lblUnderLine
            // 
            this.lblUnderLine.AccessibleDescription = resources.GetString("lblUnderLine.AccessibleDescription");
            this.lblUnderLine.AccessibleName = resources.GetString("lblUnderLine.AccessibleName");
            this.lblUnderLine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUnderLine.Anchor")));
            this.lblUnderLine.AutoSize = ((bool)(resources.GetObject("lblUnderLine.AutoSize")));
            this.lblUnderLine.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblUnderLine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUnderLine.Dock")));
            this.lblUnderLine.Enabled = ((bool)(resources.GetObject("lblUnderLine.Enabled")));
            this.lblUnderLine.Font = ((System.Drawing.Font)(resources.GetObject("lblUnderLine.Font")));
            this.lblUnderLine.Image = ((System.Drawing.Image)(resources.GetObject("lblUnderLine.Image")));
            this.lblUnderLine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUnderLine.ImageAlign")));
            this.lblUnderLine.ImageIndex = ((int)(resources.GetObject("lblUnderLine.ImageIndex")));
            this.lblUnderLine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUnderLine.ImeMode")));
            this.lblUnderLine.Location = ((System.Drawing.Point)(resources.GetObject("lblUnderLine.Location")));
            this.lblUnderLine.Name = "lblUnderLine";
            this.lblUnderLine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUnderLine.RightToLeft")));
            this.lblUnderLine.Size = ((System.Drawing.Size)(resources.GetObject("lblUnderLine.Size")));
            this.lblUnderLine.TabIndex = ((int)(resources.GetObject("lblUnderLine.TabIndex")));
            this.lblUnderLine.Text = resources.GetString("lblUnderLine.Text");
            this.lblUnderLine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUnderLine.TextAlign")));
            this.lblUnderLine.Visible = ((bool)(resources.GetObject("lblUnderLine.Visible")));
            // 
            // MultiSymbolSelector
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pnlSymbol);
            this.Controls.Add(this.lblUnderLine);
            this.Controls.Add(this.cbMachine);
            this.Controls.Add(this.lblMachine);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.cbNode);
            this.Controls.Add(this.lblNode);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "MultiSymbolSelector";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// ノード番号が変更された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbNode_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// 初期化中はチェック免除
			if (m_bInitial_flag)
				return;


			// Does nothing until InitializeControls has set ValueMember and built the machine
			// table's columns.
			if (cbNode.ValueMember != "" && m_dtTmpMachine.Columns.Count > 0)
			{
				if (cbNode.SelectedValue == null)
				{	// 選択されているノード番号がない場合
					// 「機器」の項目を空にする
					m_dtTmpMachine.Rows.Clear();
					T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine, -1);

					// ItemIndex(0) = 「機器」の項目を空にする
					if (cbMachine.Items.Count > 0)
						cbMachine.SelectedIndex = 0;

					// 全SymbolTextBoxの項目を空にする
					foreach (SymbolEditLine ucSymbolEditLine in pnlSymbol.Controls)
					{
						// With no node selected the lines get -1 for both IDs, while the NodeID
						// property reports 0 in the same case.
						ucSymbolEditLine.NodeID = -1;
						ucSymbolEditLine.MachineID = -1;
						ucSymbolEditLine.ResumeBinding();
					}
				}
				else
				{	// 「機器」の項目を、選択された「ノード名」で検索して絞る
					// The selected machine is kept if its ID is still in column 0 of the refilled
					// table; otherwise the first machine is selected, or none if the table is
					// empty.
					T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine, cbNode.SelectedValue);

					// 「機器」のFIILTERを掛けなおしていちばん最初のレコードを表示する
					if (!TableManager.IsContainValue(m_dtTmpMachine, 0, cbMachine.SelectedValue))
					{
						// 機器の項目が一つ以上存在していたら0番目を表示し、
						// 機器の項目が一つも存在しない場合は-1を表示する。
						cbMachine.SelectedIndex = (cbMachine.Items.Count > 0) ? 0 : -1;
					}

					// 全SymbolTextBoxの項目を NodeID と MachineID を新しく変更された値に変更する
					foreach (SymbolEditLine ucSymbolEditLine in pnlSymbol.Controls)
					{
						// MachineID is read after the machine selection above, so the lines get
						// the machine now shown, or -1 if there is none.
						ucSymbolEditLine.NodeID = (int)cbNode.SelectedValue;
						ucSymbolEditLine.MachineID = MachineID;
						ucSymbolEditLine.ResumeBinding();
					}
				}	// end if cbNode.SelectedValue
			}
		}
		/// <summary>
		/// Symbol文字列が変更された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ucSymbolEditTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Only edits in the last line grow the list, so a new blank line appears below as soon
			// as the last one gets text.
			if (pnlSymbol.Controls[pnlSymbol.Controls.Count - 1].Equals(sender))
			{
				if (((SymbolEditLine)sender).EditBox.Text != "")
				{
					AddSymbolEditor();
				}
			}
		}
		/// <summary>
		/// SYMBOLテキストボックスからフォーカスが去った時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ucSymbolEditTextBox_Leave(object sender, System.EventArgs e)
		{
			// 時たま2回処理が入る事があるので、そのときはループで抜ける
			if (m_leave_event_stoper)
				return;

			// 空文字で新しいテキストボックスが生成されるのを防ぐ(ルートが2回走っているか？）
			if (!sender.Equals(pnlSymbol.Controls[pnlSymbol.Controls.Count - 1]))
			{
				// The last line is kept even when empty; this test uses DeviceString, while the
				// add path tests EditBox.Text.
				if (((SymbolEditLine)sender).DeviceString=="")
				{
					// Handlers are detached before Remove so the removed line no longer calls back
					// into this control.
					m_leave_event_stoper = true;

					((SymbolEditLine)sender).SymbolEdited  -= new EventHandler(ucSymbolEditTextBox_TextChanged);
					((SymbolEditLine)sender).Leave  -= new EventHandler(ucSymbolEditTextBox_Leave);

					m_leave_event_stoper = false;

					pnlSymbol.Controls.Remove((SymbolEditLine)sender);
					// Re-stacks the remaining lines to close the gap and shrinks the control.
					SetHeight();

                    if (SymbolDeleted != null)
                        SymbolDeleted(this, e);
				}
			}
		}
		/// <summary>
		/// 機器が変更された時の処理
		/// </summary>
		private void cbMachine_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// 全SymbolTextBoxの項目を NodeID と MachineID を新しく変更された値に変更する
			foreach (SymbolEditLine ucSymbolEditLine in pnlSymbol.Controls)
			{
				// Unlike the station handler, this one is not guarded by the initialising flag; with
				// no station selected the lines get -1, as in the station handler.
				ucSymbolEditLine.NodeID = (cbNode.SelectedValue != null) ? (int)cbNode.SelectedValue : -1;
				// -1 when no machine is selected.
				ucSymbolEditLine.MachineID = MachineID;
				ucSymbolEditLine.ResumeBinding();
			}
		}
		/// <summary>
		/// 指定した位置のSymbolTextBoxユーザコントロールを取得できる
		/// </summary>
		/// <value></value>
		public SymbolEditLine this[int index]
		{
			get
			{
				// An out-of-range index returns null instead of throwing; indexes follow the
				// panel's control order.
				if (index >= 0 && index < pnlSymbol.Controls.Count)
					return (SymbolEditLine)pnlSymbol.Controls[index];
				else
					return null;
			}
		}
		/// <summary>
		/// SymbolTextBoxユーザコントロールをArrayListで返す
		/// </summary>
		/// <returns></returns>
		public ArrayList SymbolEditLineArray()
		{
			// A new list on each call, holding the live line controls themselves.
			ArrayList arraySymbol = new ArrayList();
			foreach (SymbolEditLine ucSymbolEditLine in pnlSymbol.Controls)
			{
				arraySymbol.Add(ucSymbolEditLine);
			}
			return arraySymbol;
		}
		/// <summary>
		/// 現在のNodeID
		/// </summary>
		/// <value></value>
		public int NodeID
		{
			get
			{
				// Reports 0 when no node is selected.
				return (cbNode.SelectedValue != null) ? (int)cbNode.SelectedValue : 0;
			}
			set
			{
				m_iOrgNodeID = value;	// 2003-01-25 コントロールに登録された最初の（オリジナルの）値を取っておく
				cbNode.SelectedValue = value;
				// Called directly so the machine list and lines follow the new node even when the
				// combo's event body did not run, for example while m_bInitial_flag is set.
				cbNode_SelectedValueChanged(this, new EventArgs());
			}
		}

		// 2003-01-25 ADD
		// コントロールに登録された最初の（オリジナルの）値をCancel処理などで参照したいときに利用する。
		public int OrgNodeID
		{
			get { return m_iOrgNodeID; }
		}
		/// <summary>
		/// 現在のMachineID
		/// </summary>
		/// <value></value>
		public int MachineID
		{
			get
			{
				return (cbMachine.SelectedValue != null) ? (int)cbMachine.SelectedValue : -1;
			}
			set
			{
				m_iOrgMachineID = value;	// 2003-01-25 コントロールに登録された最初の（オリジナルの）値を取っておく
				// Unlike the NodeID setter, it does not call the machine handler; the lines update
				// only if the combo raises SelectedValueChanged.
				cbMachine.SelectedValue = value;
			}
		}
		// 2003-01-25 ADD
		public int OrgMachineID
		{
			get { return m_iOrgMachineID; }
		}
		/// <summary>
		/// SymbolTextBoxには文字列しか取得できないので、文字列をデバイス情報に変換する情報を渡す。
		/// </summary>
		/// <value></value>
		public Int16 DataType
		{
			get
			{
				return m_sDataType;
			}
			set
			{
				m_sDataType = value;
			}
		}
		/// <summary>
		/// 含まれているSymbolTextBoxコントロールの数を返す
		/// </summary>
		/// <value></value>
		public int Count
		{
			get
			{
				// Includes the trailing blank line: two filled lines plus the blank give Count 3
				// and SymbolCount 2.
				return pnlSymbol.Controls.Count;
			}
		}
        /// <summary>
        /// Symbolテキストボックスに文字列が入力された数を返す
        /// </summary>
        /// <value></value>
        public int SymbolCount
        {
            get
            {
                int count = 0;
                for (int i = 0; i < pnlSymbol.Controls.Count; i++)
                {
                    if (((SymbolEditLine)pnlSymbol.Controls[i]).DeviceString != "")
                        count++;
                }
                return count;
            }
        }
		/// <summary>
		/// 全SymbolTextBoxコントロールの右端の座標配列を返す
		/// </summary>
		/// <returns></returns>
		public Point[] GetConnectorEnd()
		{
			// One point per line with a non-empty DeviceString, in panel order. X is the line's
			// Left and Y its vertical centre, both shifted by the panel offset into this control's
			// coordinates. For example, a line with Top 40 and Height 24 in a panel at Top 50
			// gives Y = 40 + 12 + 50 = 102.
			Point[] points = new Point[SymbolCount];

			int pointsIndex = 0;
			for (int i = 0; i < pnlSymbol.Controls.Count; i++)
			{
				if (((SymbolEditLine)pnlSymbol.Controls[i]).DeviceString != "")
				{
					points[pointsIndex] = new Point(pnlSymbol.Controls[i].Left + pnlSymbol.Left,
						pnlSymbol.Controls[i].Top + pnlSymbol.Controls[i].Height / 2 + pnlSymbol.Top);
					pointsIndex++;
				}
			}
			return points;
		}


		/// <summary>
		/// Labelの文字列をセットする
		/// </summary>
		private void InitializeString()
		{
			lblNode.Text = StringManager.GetString(APSTEnv.SMK.STATION);
			lblDevice.Text = StringManager.GetString(APSTEnv.SMK.Device);
            lblMachine.Text = StringManager.GetString(APSTEnv.SMK.MACHINE_NAME);
		}
		/// <summary>
		/// コントロールの初期化
		/// </summary>
		private void InitializeControls()
		{
			// Without initialized tables nothing is bound and no line is added, so Count stays 0.
			if (TableManager.IsInitialized)
			{
				m_bInitial_flag = true;	// 「初期化中」チェック免除

				// The flag keeps setting the DataSource and SelectedIndex from running the node
				// handler before the machine table exists.
				cbNode.DataSource = TableManager.NPJTables.NodeProperty;
				cbNode.DisplayMember = NodePropertyColumn.My.ToString();
				cbNode.ValueMember = NodePropertyColumn.NodeID.ToString();
				if (cbNode.Items.Count > 0)
					cbNode.SelectedIndex = 0;

				m_bInitial_flag = false;	// 「初期化中」チェック免除


				// 同じConnectPLCのMachineテーブルのデータを保存するDataTableのスキーマを作成
				m_dtTmpMachine.Columns.Add("ID", typeof(int));
				// These column names must match DisplayMember and ValueMember below; the node
				// handler looks up IDs in column 0.
				m_dtTmpMachine.Columns.Add("Name", typeof(string));
				cbMachine.DataSource = m_dtTmpMachine;
				cbMachine.DisplayMember = "Name";
				cbMachine.ValueMember = "ID";
				// Filled for the first node, or for a null node when the list is empty.
				T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine, cbNode.SelectedValue);
				if (cbMachine.Items.Count > 0)
					cbMachine.SelectedIndex = 0;


				// The first blank line takes the node and machine just selected.
				AddSymbolEditor();
			}
		}
		/// <summary>
		/// 高さをSymbolTextBoxコントロールの配置が正しくなるように調整する
		/// </summary>
		private void SetHeight()
		{
			// Each line sits 8 pixels below the previous one; two lines of height 24 get Tops 8
			// and 40, giving a panel height of 72 and a control height of the panel's Bottom plus
			// 8.
			int y_location = 8;
			for (int i = 0; i < pnlSymbol.Controls.Count; i++)
			{
				pnlSymbol.Controls[i].Top = y_location;
				y_location += pnlSymbol.Controls[i].Height + 8;
			}
			pnlSymbol.Height = y_location;
			this.Height = pnlSymbol.Bottom + 8;
		}
		/// <summary>
		/// SymbolTextBoxコントロールを一つ追加する
		/// </summary>
		private void AddSymbolEditor()
		{
			SymbolEditLine ucSymbolTextBox = new SymbolEditLine();
			// NodeID is 0 and MachineID is -1 when nothing is selected.
			ucSymbolTextBox.NodeID = NodeID;
			ucSymbolTextBox.MachineID = MachineID;
			ucSymbolTextBox.DataType = 0;	// 260.05 (2002-08-17)
			ucSymbolTextBox.ResumeBinding();	// 2002-08-08 6.30
			pnlSymbol.Controls.Add(ucSymbolTextBox);

			ucSymbolTextBox.Height = 24;
			// Leaves 16 pixels of the control's width unused, and the anchor keeps the line
			// stretching with it.
			ucSymbolTextBox.Width = this.Width - 16;
			pnlSymbol.Controls[pnlSymbol.Controls.Count - 1].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// These are the handlers that the Leave handler detaches before removing a line.
			pnlSymbol.Controls[pnlSymbol.Controls.Count - 1].Leave += new System.EventHandler(ucSymbolEditTextBox_Leave);
			((SymbolEditLine)pnlSymbol.Controls[pnlSymbol.Controls.Count - 1]).SymbolEdited += new EventHandler(ucSymbolEditTextBox_TextChanged);
			// Places the new line below the others and grows the control to fit.
			SetHeight();

            if (SymbolAdded != null)
                SymbolAdded(this, new EventArgs());
		}
		/// <summary>
		/// 入力項目が正しいかどうかチェックして問題があればフォーカスを移動する
		/// <param name="CaptionKey">親Captionキー</param>
		/// <param name="bShowMessage">メッセージを表示するかどうか</param>
		/// </summary>
		public bool ErrorCheckAndFocus(KeyString CaptionKey, bool bShowMessage)
		{
            // ノード番号が設定されていない
            if (cbNode.SelectedValue == null || cbNode.SelectedIndex == -1)
            {
                // The node check comes first; on failure focus moves to the node combo and false
                // is returned.
                MessageManager.WarningMessage(CaptionKey, MMK.NOT_INPUT, lblNode.Text);
                cbNode.Focus();
                return false;
            }
            // デバイスタイプがUnknownだった場合
            foreach (SymbolEditLine x in pnlSymbol.Controls)
            {
                // Every line is checked, including the trailing blank one, and the first whose
                // DataType equals EC.UNKNOWN gets focus.
                if (x.DataType == (int)DradeVia.Symbol.Dialog.EC.UNKNOWN)
                {
                    MessageManager.InformationMessage(CaptionKey, MMK.REQUEST_TO_SELECTE_DATATYPE_BECAUSE_DATATYPE_IS_UNKNOWN);
                    x.Focus();
                    return false;
                }
            }

            return true;
		}
		/// <summary>
		/// Paintの時だけ呼ばれるルーチン
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);	// 2003-02-04 MOD

			// 2002-08-01 追加 行を追加する時にノード番号が一致してい無かった
			if (!m_bFirstDraw)
			{
				// Runs only on the first paint, and only when there are at least two lines and the
				// NodeID setter last received 0; m_iOrgNodeID starts at -1, so this needs that
				// setter call. It then reselects node 0, rebuilds the machine list and resets
				// every line.
				if (pnlSymbol.Controls.Count >= 2 && m_iOrgNodeID == 0)
				{
					cbNode.SelectedValue = m_iOrgNodeID;
					m_dtTmpMachine.Rows.Clear();
					T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine, m_iOrgNodeID);
					if (cbMachine.Items.Count > 0)
						cbMachine.SelectedIndex = 0;
					// 全SymbolTextBoxの項目を NodeID と MachineID を新しく変更された値に変更する
					foreach (SymbolEditLine ucSymbolEditLine in pnlSymbol.Controls)
					{
						ucSymbolEditLine.NodeID = m_iOrgNodeID;
						ucSymbolEditLine.MachineID = MachineID;
						ucSymbolEditLine.ResumeBinding();
					}
				}

				// Set even when the condition above fails, so the check never repeats.
				m_bFirstDraw = true;
			}
		}
	}
}
