/*
 * A WinForms panel that edits the destination node and finish-notice settings of one command row
 * held in a T_CommandList. Assigning Row fills missing defaults and then calls ResumeBinding,
 * which pushes the row's values into the node combo, the notice checkbox, the machine combo and
 * the symbol panel. Each user edit handler writes its value into m_db, refreshes which controls
 * are enabled, rebinds, and raises InputValueChanged. The shared m_bInitializing flag silences
 * every handler while code itself is changing controls. The constructor must build the controls
 * and data sources before adding the bindings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ObsaTia.Class;
using APSTEnv;
using DradeVia.Symbol.Controls;

namespace DradeVia.Action.Controls
{
	public class ExecNodeSelector : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Shared guard set by every method that changes controls programmatically; all five event
		/// handlers return at once while it is true. It is a plain flag, so whichever method clears
		/// it in its finally clears it for any caller too.
		/// </summary>
		private bool m_bInitializing = false;
		#region Input値変更event宣言
		/// <summary>
		/// Raised after each user edit, and once from SetDefaultValue when a default node is
		/// picked, so the host can re-evaluate InputCheck.
		/// </summary>
		public event System.EventHandler InputValueChanged;
		#endregion
		/// <summary>
		/// Wraps the current command row; the data bindings target its properties and the handlers
		/// write edits into it.
		/// </summary>
		T_CommandList m_db = new T_CommandList();
		private System.Windows.Forms.GroupBox gbExecNode;
		private System.Windows.Forms.Label lblNoticeDevice;
		private System.Windows.Forms.CheckBox checkNotice;
		private System.Windows.Forms.ComboBox cbNode;
		/// <summary>
		/// View over the node property table, sorted and filtered in InitializeControls, used as
		/// cbNode's data source.
		/// </summary>
		private System.Data.DataView dv;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Gets its ID and Name columns in InitializeControls; its rows are rebuilt for the current
		/// destination node, and it feeds ucCbMachine.
		/// </summary>
		private System.Data.DataTable m_dtTmpMachine = new System.Data.DataTable();
		private DradeVia.Symbol.Controls.SymbolEditPanel ucSymbolEditPanel;
		private System.Windows.Forms.ComboBox ucCbMachine;
		private System.Windows.Forms.Label lbReceptionExplanation;
		private System.Windows.Forms.Label lbMachineName;

		/// <summary>
		/// InitializeControls must run before InitializeDataBindings, because binding SelectedValue
		/// needs cbNode's ValueMember and data source already set.
		/// </summary>
		public ExecNodeSelector()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			InitializeString();
			InitializeControls();
			InitializeDataBindings();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if ( cbNode != null )
					{
						// Guards the selection-change handler so that clearing the data source
						// during disposal does not write a destination node into the row.
						m_bInitializing = true;

						cbNode.DataBindings.Clear();
						cbNode.DataSource = null;

						m_bInitializing = false;
					}
					if ( checkNotice != null )
					{
						checkNotice .DataBindings .Clear ();
					}
				}
				catch ( System.Exception )
				{
				}

			 	// Runs even when the binding cleanup above throws, because that exception is
			 	// swallowed.
			 	if ( components != null )
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ExecNodeSelector));
			this.gbExecNode = new System.Windows.Forms.GroupBox();
			this.lbReceptionExplanation = new System.Windows.Forms.Label();
			this.lbMachineName = new System.Windows.Forms.Label();
			this.ucCbMachine = new System.Windows.Forms.ComboBox();
			this.ucSymbolEditPanel = new DradeVia.Symbol.Controls.SymbolEditPanel();
			this.lblNoticeDevice = new System.Windows.Forms.Label();
			this.checkNotice = new System.Windows.Forms.CheckBox();
			this.cbNode = new System.Windows.Forms.ComboBox();
			this.dv = new System.Data.DataView();
			this.gbExecNode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dv)).BeginInit();
			this.SuspendLayout();
			// 
			// gbExecNode
			// 
			this.gbExecNode.AccessibleDescription = resources.GetString("gbExecNode.AccessibleDescription");
			this.gbExecNode.AccessibleName = resources.GetString("gbExecNode.AccessibleName");
			this.gbExecNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbExecNode.Anchor")));
			this.gbExecNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbExecNode.BackgroundImage")));
			this.gbExecNode.Controls.Add(this.lbReceptionExplanation);
			this.gbExecNode.Controls.Add(this.lbMachineName);
			this.gbExecNode.Controls.Add(this.ucCbMachine);
			this.gbExecNode.Controls.Add(this.ucSymbolEditPanel);
			this.gbExecNode.Controls.Add(this.lblNoticeDevice);
			this.gbExecNode.Controls.Add(this.checkNotice);
			this.gbExecNode.Controls.Add(this.cbNode);
			this.gbExecNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbExecNode.Dock")));
			this.gbExecNode.Enabled = ((bool)(resources.GetObject("gbExecNode.Enabled")));
			this.gbExecNode.Font = ((System.Drawing.Font)(resources.GetObject("gbExecNode.Font")));
			this.gbExecNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbExecNode.ImeMode")));
			this.gbExecNode.Location = ((System.Drawing.Point)(resources.GetObject("gbExecNode.Location")));
			this.gbExecNode.Name = "gbExecNode";
			this.gbExecNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbExecNode.RightToLeft")));
			this.gbExecNode.Size = ((System.Drawing.Size)(resources.GetObject("gbExecNode.Size")));
			this.gbExecNode.TabIndex = ((int)(resources.GetObject("gbExecNode.TabIndex")));
			this.gbExecNode.TabStop = false;
			this.gbExecNode.Text = resources.GetString("gbExecNode.Text");
			this.gbExecNode.Visible = ((bool)(resources.GetObject("gbExecNode.Visible")));
			// 
			// lbReceptionExplanation
			// 
			this.lbReceptionExplanation.AccessibleDescription = resources.GetString("lbReceptionExplanation.AccessibleDescription");
			this.lbReceptionExplanation.AccessibleName = resources.GetString("lbReceptionExplanation.AccessibleName");
			this.lbReceptionExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbReceptionExplanation.Anchor")));
			this.lbReceptionExplanation.AutoSize = ((bool)(resources.GetObject("lbReceptionExplanation.AutoSize")));
			this.lbReceptionExplanation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbReceptionExplanation.Dock")));
			this.lbReceptionExplanation.Enabled = ((bool)(resources.GetObject("lbReceptionExplanation.Enabled")));
			this.lbReceptionExplanation.Font = ((System.Drawing.Font)(resources.GetObject("lbReceptionExplanation.Font")));
			this.lbReceptionExplanation.Image = ((System.Drawing.Image)(resources.GetObject("lbReceptionExplanation.Image")));
			this.lbReceptionExplanation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbReceptionExplanation.ImageAlign")));
			this.lbReceptionExplanation.ImageIndex = ((int)(resources.GetObject("lbReceptionExplanation.ImageIndex")));
			this.lbReceptionExplanation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbReceptionExplanation.ImeMode")));
			this.lbReceptionExplanation.Location = ((System.Drawing.Point)(resources.GetObject("lbReceptionExplanation.Location")));
			this.lbReceptionExplanation.Name = "lbReceptionExplanation";
			this.lbReceptionExplanation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbReceptionExplanation.RightToLeft")));
			this.lbReceptionExplanation.Size = ((System.Drawing.Size)(resources.GetObject("lbReceptionExplanation.Size")));
			this.lbReceptionExplanation.TabIndex = ((int)(resources.GetObject("lbReceptionExplanation.TabIndex")));
			this.lbReceptionExplanation.Text = resources.GetString("lbReceptionExplanation.Text");
			this.lbReceptionExplanation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbReceptionExplanation.TextAlign")));
			this.lbReceptionExplanation.Visible = ((bool)(resources.GetObject("lbReceptionExplanation.Visible")));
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
			// ucCbMachine
			// 
			this.ucCbMachine.AccessibleDescription = resources.GetString("ucCbMachine.AccessibleDescription");
			this.ucCbMachine.AccessibleName = resources.GetString("ucCbMachine.AccessibleName");
			this.ucCbMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucCbMachine.Anchor")));
			this.ucCbMachine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucCbMachine.BackgroundImage")));
			this.ucCbMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucCbMachine.Dock")));
			this.ucCbMachine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ucCbMachine.Enabled = ((bool)(resources.GetObject("ucCbMachine.Enabled")));
			this.ucCbMachine.Font = ((System.Drawing.Font)(resources.GetObject("ucCbMachine.Font")));
			this.ucCbMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucCbMachine.ImeMode")));
			this.ucCbMachine.IntegralHeight = ((bool)(resources.GetObject("ucCbMachine.IntegralHeight")));
			this.ucCbMachine.ItemHeight = ((int)(resources.GetObject("ucCbMachine.ItemHeight")));
			this.ucCbMachine.Location = ((System.Drawing.Point)(resources.GetObject("ucCbMachine.Location")));
			this.ucCbMachine.MaxDropDownItems = ((int)(resources.GetObject("ucCbMachine.MaxDropDownItems")));
			this.ucCbMachine.MaxLength = ((int)(resources.GetObject("ucCbMachine.MaxLength")));
			this.ucCbMachine.Name = "ucCbMachine";
			this.ucCbMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucCbMachine.RightToLeft")));
			this.ucCbMachine.Size = ((System.Drawing.Size)(resources.GetObject("ucCbMachine.Size")));
			this.ucCbMachine.TabIndex = ((int)(resources.GetObject("ucCbMachine.TabIndex")));
			this.ucCbMachine.Text = resources.GetString("ucCbMachine.Text");
			this.ucCbMachine.Visible = ((bool)(resources.GetObject("ucCbMachine.Visible")));
			this.ucCbMachine.SelectedValueChanged += new System.EventHandler(this.ucCbMachine_SelectedValueChanged);
			// 
			// ucSymbolEditPanel
			// 
			this.ucSymbolEditPanel.AccessibleDescription = resources.GetString("ucSymbolEditPanel.AccessibleDescription");
			this.ucSymbolEditPanel.AccessibleName = resources.GetString("ucSymbolEditPanel.AccessibleName");
			this.ucSymbolEditPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSymbolEditPanel.Anchor")));
			this.ucSymbolEditPanel.AutoScroll = ((bool)(resources.GetObject("ucSymbolEditPanel.AutoScroll")));
			this.ucSymbolEditPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditPanel.AutoScrollMargin")));
			this.ucSymbolEditPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditPanel.AutoScrollMinSize")));
			this.ucSymbolEditPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSymbolEditPanel.BackgroundImage")));
			this.ucSymbolEditPanel.DataType = ((short)(2));
			this.ucSymbolEditPanel.DeviceString = "";
			this.ucSymbolEditPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSymbolEditPanel.Dock")));
			this.ucSymbolEditPanel.Enabled = ((bool)(resources.GetObject("ucSymbolEditPanel.Enabled")));
			this.ucSymbolEditPanel.Font = ((System.Drawing.Font)(resources.GetObject("ucSymbolEditPanel.Font")));
			this.ucSymbolEditPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSymbolEditPanel.ImeMode")));
			this.ucSymbolEditPanel.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.NotSelectGroup;
			this.ucSymbolEditPanel.Location = ((System.Drawing.Point)(resources.GetObject("ucSymbolEditPanel.Location")));
			this.ucSymbolEditPanel.MachineID = -2;
			this.ucSymbolEditPanel.Name = "ucSymbolEditPanel";
			this.ucSymbolEditPanel.NodeID = -1;
			this.ucSymbolEditPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSymbolEditPanel.RightToLeft")));
			this.ucSymbolEditPanel.Size = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditPanel.Size")));
			this.ucSymbolEditPanel.TabIndex = ((int)(resources.GetObject("ucSymbolEditPanel.TabIndex")));
			this.ucSymbolEditPanel.ToolTipActive = true;
			this.ucSymbolEditPanel.Visible = ((bool)(resources.GetObject("ucSymbolEditPanel.Visible")));
			this.ucSymbolEditPanel.SymbolEdited += new System.EventHandler(this.ucSymbolEditPanel_SymbolEdited);
			// 
			// lblNoticeDevice
			// 
			this.lblNoticeDevice.AccessibleDescription = resources.GetString("lblNoticeDevice.AccessibleDescription");
			this.lblNoticeDevice.AccessibleName = resources.GetString("lblNoticeDevice.AccessibleName");
			this.lblNoticeDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNoticeDevice.Anchor")));
			this.lblNoticeDevice.AutoSize = ((bool)(resources.GetObject("lblNoticeDevice.AutoSize")));
			this.lblNoticeDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNoticeDevice.Dock")));
			this.lblNoticeDevice.Enabled = ((bool)(resources.GetObject("lblNoticeDevice.Enabled")));
			this.lblNoticeDevice.Font = ((System.Drawing.Font)(resources.GetObject("lblNoticeDevice.Font")));
			this.lblNoticeDevice.Image = ((System.Drawing.Image)(resources.GetObject("lblNoticeDevice.Image")));
			this.lblNoticeDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNoticeDevice.ImageAlign")));
			this.lblNoticeDevice.ImageIndex = ((int)(resources.GetObject("lblNoticeDevice.ImageIndex")));
			this.lblNoticeDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNoticeDevice.ImeMode")));
			this.lblNoticeDevice.Location = ((System.Drawing.Point)(resources.GetObject("lblNoticeDevice.Location")));
			this.lblNoticeDevice.Name = "lblNoticeDevice";
			this.lblNoticeDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNoticeDevice.RightToLeft")));
			this.lblNoticeDevice.Size = ((System.Drawing.Size)(resources.GetObject("lblNoticeDevice.Size")));
			this.lblNoticeDevice.TabIndex = ((int)(resources.GetObject("lblNoticeDevice.TabIndex")));
			this.lblNoticeDevice.Text = resources.GetString("lblNoticeDevice.Text");
			this.lblNoticeDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNoticeDevice.TextAlign")));
			this.lblNoticeDevice.Visible = ((bool)(resources.GetObject("lblNoticeDevice.Visible")));
			// 
			// checkNotice
			// 
			this.checkNotice.AccessibleDescription = resources.GetString("checkNotice.AccessibleDescription");
			this.checkNotice.AccessibleName = resources.GetString("checkNotice.AccessibleName");
			this.checkNotice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkNotice.Anchor")));
			this.checkNotice.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkNotice.Appearance")));
			this.checkNotice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkNotice.BackgroundImage")));
			this.checkNotice.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkNotice.CheckAlign")));
			this.checkNotice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkNotice.Dock")));
			this.checkNotice.Enabled = ((bool)(resources.GetObject("checkNotice.Enabled")));
			this.checkNotice.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkNotice.FlatStyle")));
			this.checkNotice.Font = ((System.Drawing.Font)(resources.GetObject("checkNotice.Font")));
			this.checkNotice.Image = ((System.Drawing.Image)(resources.GetObject("checkNotice.Image")));
			this.checkNotice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkNotice.ImageAlign")));
			this.checkNotice.ImageIndex = ((int)(resources.GetObject("checkNotice.ImageIndex")));
			this.checkNotice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkNotice.ImeMode")));
			this.checkNotice.Location = ((System.Drawing.Point)(resources.GetObject("checkNotice.Location")));
			this.checkNotice.Name = "checkNotice";
			this.checkNotice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkNotice.RightToLeft")));
			this.checkNotice.Size = ((System.Drawing.Size)(resources.GetObject("checkNotice.Size")));
			this.checkNotice.TabIndex = ((int)(resources.GetObject("checkNotice.TabIndex")));
			this.checkNotice.Text = resources.GetString("checkNotice.Text");
			this.checkNotice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkNotice.TextAlign")));
			this.checkNotice.Visible = ((bool)(resources.GetObject("checkNotice.Visible")));
			this.checkNotice.CheckStateChanged += new System.EventHandler(this.checkNotice_CheckStateChanged);
			// 
			// cbNode
			// 
			this.cbNode.AccessibleDescription = resources.GetString("cbNode.AccessibleDescription");
			this.cbNode.AccessibleName = resources.GetString("cbNode.AccessibleName");
			this.cbNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbNode.Anchor")));
			this.cbNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbNode.BackgroundImage")));
			this.cbNode.DataSource = this.dv;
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
			this.cbNode.SelectedIndexChanged += new System.EventHandler(this.cbNode_SelectedIndexChanged);
			// 
			// ExecNodeSelector
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.gbExecNode);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ExecNodeSelector";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.gbExecNode.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dv)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region NotifyNodeイベントハンドラ
		/// <summary>
		/// After a new node is stored, ResumeBinding rebuilds the machine list for that node and
		/// passes it to the symbol panel.
		/// </summary>
		private void cbNode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Changes raised while the panel is filling itself are ignored so they do not count as
			// user edits.
			if (m_bInitializing) return;
			// Before ValueMember is set, SelectedValue is the row object, not an ID, so the cast
			// is skipped.
			if ( cbNode .ValueMember != "" )
			{
				// Written only when it changes: a list reset (every project commit) raises this
				// event again on Mono, and each write commits the project, which resets the list.
				if ( cbNode .SelectedValue != null && (int) cbNode .SelectedValue != m_db .DestNodeID )
					m_db .DestNodeID = (int) cbNode .SelectedValue;
			}

			// 終了通知の所属・コンソールの変更があるかもしれない
			ResumeBinding ();
			if ( InputValueChanged != null )
				InputValueChanged ( this, e );
		}

		/// <summary>
		/// The enable state is updated before rebinding, so the notice controls are already
		/// editable or locked when the panel is refreshed.
		/// </summary>
		private void checkNotice_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (m_bInitializing) return;
			m_db.IsConsumerFin = checkNotice.Checked;
			SetControlProperty();
			ResumeBinding();
			// 終了通知を行わないようにできる
			if ( InputValueChanged != null )
				InputValueChanged ( this, e );
		}

		private void InputValueCheck(object sender, System.EventArgs e)
		{
			if (m_bInitializing) return;
			if ( InputValueChanged != null )
				InputValueChanged ( this, e );
		}
		/// <summary>
		/// 遠隔指令のRow
		/// </summary>
		public DataRow Row
		{
			get
			{
				return m_db .Row ;
			}
			set
			{
				// A null row is ignored, and the previous row stays in place.
				if ( value == null )
					return;

				m_db .Row = value;
				// Defaults are set before the controls are rebound, so the display shows the
				// completed row; the controls are enabled last, by the notice box just rebound.
				SetDefaultValue();
				ResumeBinding ();
				SetControlProperty ();
			}
		}

		/// <summary>
		/// Fills gaps in a freshly assigned row. Example: DestNodeID 0 with nodes 3 and 5 in the
		/// view picks 3, the lowest sorted ID. A stored machine ID of 9 when node 3 offers machines
		/// 4 and 6 becomes 4.
		/// </summary>
		private void SetDefaultValue()
		{
			if (m_db.Row != null)
			{
				try
				{
					m_bInitializing = true;

					// 前回指示した実行局を次も見せる
					if ( m_db .DestNodeID == 0 )
					{
						// Reads the combo's data source rather than the dv field; the cast assumes
						// cbNode is still bound to a DataView, which Dispose clears.
						DataView dv = (DataView) cbNode.DataSource;
						if ( dv.Count > 0 )
						{
							// Column 1 of the first visible node row is taken as its ID; with an
							// empty view the destination stays 0 and no machine list is built.
							m_db .DestNodeID = (int) dv[0][1];
							cbNode.SelectedIndex = 0;

							//ここでイベントを発行してbindingを更新しなければならない
							if ( InputValueChanged != null )
								InputValueChanged ( this, new System.EventArgs() );
						}
					}

					// NodeIDを変えて遠隔指令のデフォルト値および機種を再設定
					if ( m_db .DestNodeID != 0 )
					{
						// Rebuilds the machine table for the node, so the membership test below
						// checks against this node's machines.
						T_ConnectPLC.MakeMachineRecordForSymbolSheet ( m_dtTmpMachine, m_db .DestNodeID );
					}
					// When the stored notice machine is not among the machines of the chosen node,
					// the first machine is used; with no machines the stored ID is left as it is.
					if ( !TableManager .IsContainValue ( m_dtTmpMachine, (int) MachineColumn .ID, m_db .Row[(int) CommandListColumn .ConsumerFinMachineID ] ) )
					{
						if ( m_dtTmpMachine .Rows .Count > 0 )
						{		// 同じ機種がなければ最初の機種を使用する
							m_db .Row[(int) CommandListColumn .ConsumerFinMachineID ]  = (int) m_dtTmpMachine.Rows[0]["ID"];
						}
					}
					// The row value is tested for DBNull and null before the short cast, so an
					// unset type becomes 1 instead of throwing; only a stored 0 or missing value
					// is replaced.
					if ( m_db .Row[(int) CommandListColumn .ConsumerFinDevType ] == System.DBNull.Value 
						|| m_db .Row[(int) CommandListColumn .ConsumerFinDevType ] == null 
						|| (short) m_db .Row[(int) CommandListColumn .ConsumerFinDevType ] == (short) 0 )
					{	// 機器最初の設定のとき
						// 終了通知を行うのがデフォルトになったので同じとする
						m_db .Row[(int) CommandListColumn .ConsumerFinDevType ]  = 1;	// word	リンクBでは必ずWordにしていたので
					}
				}
				finally
				{
					m_bInitializing = false;
				}
			}
		}

		/// <summary>
		/// Valid only when a node is selected and, if the notice is on, a device or symbol has been
		/// entered; ErrorCheckAndFocus reports the same two cases in the same order.
		/// </summary>
		public bool InputCheck
		{
			// Reads control state rather than the row, so it reflects the current selection and
			// the device text shown in the panel.
			get
			{
				if ( cbNode .SelectedIndex < 0 )
					return false;
				if ( checkNotice .Checked && ucSymbolEditPanel .DeviceString == "" )
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// 終了通知をONにしたときと、はなしたときではコントロールの「入力可・不可」が変化するので
		/// </summary>
		private void SetControlProperty()
		{
			// Only the checkbox state decides which controls are enabled; the two labels stay
			// enabled either way.
			if ( checkNotice.Checked )
			{
				// With the notice on, every dependent control is enabled.
				lbMachineName .Enabled = true;
				lbReceptionExplanation .Enabled = true;
				lblNoticeDevice .Enabled = true;
				ucCbMachine.Enabled = true;
				ucSymbolEditPanel.Enabled = true;
			}
			else
			{
				//終了通知の機種の色
				//終了通知をしないのであれば機種のみ表示する
				lbMachineName .Enabled = true;

				//実行/終了通報先の説明文
				lbReceptionExplanation .Enabled = true;

				//通知デバイスの色
				lblNoticeDevice.Enabled = false;

				//終了通知機種コンボボックス
				ucCbMachine.Enabled = false;

				//終了通知デバイスインプット
				ucSymbolEditPanel.Enabled = false;
			}
		}

		/// <summary>
		/// Row上のデータのBindingの復活 シンボルシートに合わせて実装
		/// </summary>
		public void ResumeBinding()
		{
			try
			{			// m_bInitializingをtrueにしないままResumeBindingをするとDataBaseにかきこむ
				// Setting the flag first makes every handler that fires while bindings and panel
				// values are pushed back return early, so refreshing the display does not write
				// back into the row or raise InputValueChanged.
				m_bInitializing = true;

				//リストビュー上の表示とvalueを一致させる処理
				if ( m_db.Row != null )
				{
					// Binding is resumed only for rows attached to a table; a detached row is
					// still copied into the symbol panel below.
					if ( m_db .Row .RowState != DataRowState.Detached )
					{
						ControlManager .ResumeBinding ( this );
					}
				}
				
				// NodeIDが変わったときは接続機器一覧を更新
				if ( m_db .DestNodeID != 0 )
				{
					// Runs on every call, so each edit refreshes the machine list. When DestNodeID
					// is 0, the previous node's machines stay in the table.
					T_ConnectPLC.MakeMachineRecordForSymbolSheet ( m_dtTmpMachine, m_db .DestNodeID );
				}

				// NodeID is set before MachineID and the device so the panel resolves the device
				// against the current node and machine.
				ucSymbolEditPanel .NodeID = m_db.DestNodeID;
				ucSymbolEditPanel.MachineID = m_db .ConsumerFinMachineID;
				ucSymbolEditPanel.DeviceString = m_db.ConsumerFinDev;
				ucSymbolEditPanel.DataType = (short) m_db .ConsumerFinDevType;
				//終了通知の確かめるデバイス欄の色を設定する
				ucSymbolEditPanel .SetCharColor ( ucCbMachine.SelectedValue );
				ucSymbolEditPanel.ResumeBinding();

			}
			finally
			{
				m_bInitializing = false;
			}
		}

		/// <summary>
		/// Shows a message for the first failing check only and moves focus to that control. When
		/// both checks pass, it does nothing.
		/// </summary>
		public void ErrorCheckAndFocus ( KeyString CaptionKey )
		{
			if ( cbNode .SelectedIndex < 0 )
			{
				MessageManager.InformationMessage(CaptionKey, MMK.NOT_INPUT, this.gbExecNode .Text );
				cbNode .Focus ();
				return;
			}
			if ( checkNotice .Checked && ucSymbolEditPanel .DeviceString == "" )
			{
				MessageManager.InformationMessage(CaptionKey, MMK.NOT_INPUT,  StringManager .GetString ( SMK .SYMBOL_OR_DEVICE ) );
				ucSymbolEditPanel .Focus ();
				return;
			}
		}

		#endregion
		
		#region グループ名、入力規制
		/// <summary>
		/// Runs after InitializeComponent, so these strings replace the resource texts set there.
		/// </summary>
		private void InitializeString()
		{
			this.gbExecNode.Text = GetLocalString("gbExecNode.Text");

			checkNotice .Text = GetLocalString("checkNotice.Text");

			this .lblNoticeDevice .Text = GetLocalString("lblNoticeDevice.Text");

			lbReceptionExplanation .Text = StringManager .GetString ( SMK .DradeVia_Action_Controls_ExecNodeSelector_lbReceptionExplanation_Text );
		}

		private string GetLocalString( string keyword )
		{
			// The key is the full class path plus the control key, e.g.
			// "DradeVia.Action.Controls.ExecNodeSelector.checkNotice.Text".
			return StringManager.GetString("DradeVia.Action.Controls.ExecNodeSelector." + keyword);
		}
		#endregion

		#region Binding

		private void InitializeControls()
		{
			// Without initialized tables nothing is bound, so the combos stay empty and InputCheck
			// fails until a node exists.
			if ( TableManager .IsInitialized )
			{
				m_bInitializing = true ;

				try
				{
					dv .Table = TableManager .NPJTables .NodeProperty;
					// Sorting by ID is what makes dv[0] in SetDefaultValue the lowest-ID remote
					// node.
					dv .Sort = "ID";
					// ローカル局を取り除く。ローカル局は定義して渡してあるので。
					dv .RowFilter = NodePropertyColumn .NodeID .ToString () + " <> " + 0 .ToString ()  ;	// the local station is node 0, not a row

					// The display and value columns are taken by column index from the live table,
					// so they follow its actual column names.
					cbNode .DisplayMember = TableManager .NPJTables .NodeProperty .Columns [ (int)NodePropertyColumn .My ] .ColumnName;
					cbNode .ValueMember = TableManager .NPJTables .NodeProperty .Columns [ (int)NodePropertyColumn .NodeID ] .ColumnName;

					// The machine table gets its columns only here;
					// MakeMachineRecordForSymbolSheet fills the rows later by node.
					m_dtTmpMachine .Columns .Add ( "ID", typeof ( int ) );
					m_dtTmpMachine .Columns .Add ( "Name", typeof ( string ) );
					// The data source is set before DisplayMember and ValueMember, while the guard
					// keeps the resulting change events from writing a machine ID.
					ucCbMachine .DataSource = m_dtTmpMachine;
					ucCbMachine .DisplayMember = "Name";
					ucCbMachine .ValueMember = "ID";
				}
				finally
				{
					m_bInitializing = false ;
				}
			}
		}

		/// <summary>
		/// 所属機種コンボ以外はカラ
		/// </summary>
		private void InitializeDataBindings()
		{
			if ( TableManager .IsInitialized )
			{
				// The guard keeps the change events raised by the initial binding push from
				// counting as edits.
				m_bInitializing = true;
				// Binds to m_db itself, so assigning a new Row changes what these controls show.
				cbNode.DataBindings.Add ( "SelectedValue", m_db, "DestNodeID" );
				checkNotice .DataBindings .Add ( "Checked", m_db, "IsConsumerFin" );
				m_bInitializing = false;
			}
		}

		/// <summary>
		/// GetIntValue converts the selected value before it is stored. ResumeBinding then hands
		/// the new machine ID to the symbol panel.
		/// </summary>
		private void ucCbMachine_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (m_bInitializing) return;
			// A non-empty ValueMember means SelectedValue holds an ID and can be converted.
			if ( ucCbMachine.ValueMember != "" )
			{
				if ( ucCbMachine.SelectedValue != null )
					m_db.ConsumerFinMachineID = TableManager .GetIntValue ( ucCbMachine.SelectedValue );
			}
			SetControlProperty();
			ResumeBinding();
			if ( InputValueChanged != null )
				InputValueChanged( this, e );
		}

		/// <summary>
		/// This handler is raised by the symbol panel after an edit, and is ignored while
		/// ResumeBinding pushes values into the panel.
		/// </summary>
		private void ucSymbolEditPanel_SymbolEdited(object sender, EventArgs e)
		{
			if (m_bInitializing) return;
			// The device string and data type are copied together so the row never pairs one
			// device with another's type.
			m_db.ConsumerFinDev = ucSymbolEditPanel.DeviceString;
			m_db.ConsumerFinDevType = ucSymbolEditPanel.DataType;
			// The enable state and the panel are refreshed after the row is updated, so the colour
			// and binding reflect the new device.
			SetControlProperty();
			ResumeBinding();
			if ( InputValueChanged != null )
				InputValueChanged( this, e );
		}
		#endregion
	}
}
