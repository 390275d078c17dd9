/*
 * A WinForms user control that edits one trigger condition held in a TriggerWrapper. The
 * constructor binds the comparison, machine and node lists. InitParameter then attaches the
 * wrapper, picks its first (n1_) or second (n2_) field set, and loads the controls while
 * m_bInitialize is set. The condition-type selector decides which panels are shown. Each later
 * user edit writes one field back through m_db for the chosen set and raises RequestUpdate.
 * ErrorCheckAndFocus checks the stored values against the node's machines and symbols.
 * InitParameter must run before the user edits anything, because the handlers read m_db.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace DradeVia.Action.Controls
{
	/// <summary>
	/// トリガ条件を編集するコントロールです。
	/// </summary>
	public class TriggerEditor : System.Windows.Forms.UserControl
	{
		#region 初期化

		private APSTLw.Lw lw = new APSTLw.Lw("TriggerEditor");

		/// <summary>
		/// Backing delegate for ConditionTypeChanged. It is raised only from
		/// ucTriggerTypeSelector_SelectedChanged, after visibility is switched and while
		/// m_bInitialize is still set.
		/// </summary>
		event EventHandler conditionTypeChanged;
		/// <summary>
		/// Subscribers are told the condition type changed before the controls are reloaded from
		/// m_db, so they can adjust the bound data first.
		/// </summary>
		public event EventHandler ConditionTypeChanged
		{
			add { this.conditionTypeChanged += value; }
			remove { this.conditionTypeChanged -= value; }
		}
		/// <summary>
		/// Backing delegate for RequestUpdate. Each edit handler raises it after writing to m_db,
		/// still inside its guarded block.
		/// </summary>
		event EventHandler requestUpdate;
		/// <summary>
		/// Raised after every user edit that changed a field of the bound trigger, so the host can
		/// refresh whatever depends on it.
		/// </summary>
		public event EventHandler RequestUpdate
		{
			add { this.requestUpdate += value; }
			remove { this.requestUpdate -= value; }
		}

		#region メンバ変数

		// 紐付け先のデータ
		private ObsaTia.Class.TriggerWrapper m_db;

		// 第二在席を表示するか
		private bool m_bSecondTab;

		// リソース解放対象
		private DataTable m_dtTmpMachine1 = new DataTable("Machine1");
		/// <summary>
		/// When the shared tables are initialized, InitializeControls replaces this table with a
		/// clone of m_dtTmpMachine1 and binds it to cbCompareMachine2. InitParameter fills its rows
		/// with the trigger node's machines.
		/// </summary>
		private DataTable m_dtTmpMachine2 = new DataTable("Machine2");
		/// <summary>
		/// Comparison choices, one row per entry of CompareStrings, with ID equal to the entry's
		/// index. It is the data source of cbCompare.
		/// </summary>
		private DataTable m_dtCompare = new DataTable("Compare");

		// 初期化中フラグ
		private bool m_bInitialize = false;

		// 起動直後false
		private bool m_bFirstPaint = false;

		// コントロール
		private System.Windows.Forms.Label lblMessage;
		/// <summary>
		/// Controls for a specified-time trigger. The hour and minute spinners are capped at 23 and
		/// 59 and write the shared StartTime fields.
		/// </summary>
		private System.Windows.Forms.Label lblSpecifyTime;
		private System.Windows.Forms.NumericUpDown nudSpecifyTimeHour;
		private System.Windows.Forms.Label lblSpecifyTimeHour;
		private System.Windows.Forms.NumericUpDown nudSpecifyTimeMinute;
		private System.Windows.Forms.Label lblSpecifyTimeMinute;
		private System.Windows.Forms.Panel pnlSpecifyTime;
		/// <summary>
		/// Panel shown only for cyclic-time triggers. Its spinner writes CyclicTime in
		/// milliseconds.
		/// </summary>
		private System.Windows.Forms.Panel pnlCycleTime;
		private System.Windows.Forms.Label lblCycleTimeUnit;
		private System.Windows.Forms.NumericUpDown nudCycleTime;
		private System.Windows.Forms.Label lblCycleTime;
		/// <summary>
		/// Optional validity window. Its spinners are enabled only while checkLimitedTimeOffer is
		/// checked.
		/// </summary>
		private System.Windows.Forms.Panel pnlLimitedTimeOffer;
		private System.Windows.Forms.CheckBox checkLimitedTimeOffer;
		private System.Windows.Forms.NumericUpDown nudStartTimeHour;
		private System.Windows.Forms.Label lblStartTimeHour;
		private System.Windows.Forms.NumericUpDown nudStartTimeMinute;
		private System.Windows.Forms.Label lblStartTimeMinute;
		private System.Windows.Forms.NumericUpDown nudEndTimeHour;
		private System.Windows.Forms.Label lblEndTimeHour;
		private System.Windows.Forms.NumericUpDown nudEndTimeMinute;
		private System.Windows.Forms.Label lblEndTimeMinute;
		/// <summary>
		/// Shown only for up-edge and down-edge triggers. Its caption is switched between the ON
		/// and OFF text by ConditionTypeVisibleSet.
		/// </summary>
		private System.Windows.Forms.CheckBox checkDeviceAutoOnOff;
		/// <summary>
		/// Device polling-cycle panel. The cycle spinner is disabled while checkQuickestCheck is
		/// checked, and it writes the same CyclicTime field as nudCycleTime.
		/// </summary>
		private System.Windows.Forms.Panel pnlCheckCycle;
		private System.Windows.Forms.Label lblCheckCycle;
		private System.Windows.Forms.CheckBox checkQuickestCheck;
		private System.Windows.Forms.NumericUpDown nudCheckCycle;
		private System.Windows.Forms.Label lblCheckCycleUnit;
		/// <summary>
		/// Group shown only for greater-equal and less-equal comparisons. It holds the first
		/// operand panel, the operator, and either a constant or a second device.
		/// </summary>
		private System.Windows.Forms.GroupBox gbCompare;
		private System.Windows.Forms.ComboBox cbCompare;
		private System.Windows.Forms.CheckBox checkConst;
		private System.Windows.Forms.TextBox txtConst;
		private System.Windows.Forms.Label lblCompareMachine2;
		private System.Windows.Forms.Label lblCompareSymbol2;
		private DradeVia.Symbol.Controls.SymbolEditTextBox txtCompareSymbol2;
		/// <summary>
		/// Panel shown only for node ON/OFF triggers. Its combo lists nodes from the shared
		/// NodeProperty table.
		/// </summary>
		private System.Windows.Forms.Panel pnlNode;
		private System.Windows.Forms.Label lblNode;
		private System.Windows.Forms.ComboBox cbNode;
		private System.Windows.Forms.ComboBox cbCompareMachine2;
		/// <summary>
		/// Its ConditionType drives all panel visibility. Its SelectedChanged event starts the
		/// type-switch sequence.
		/// </summary>
		private TriggerTypeSelector ucTriggerTypeSelector;
		/// <summary>
		/// First-device panel for the plain device condition types.
		/// </summary>
		private DradeVia.Symbol.Controls.MachineSymbolEditPanel ucMachineSymbolEditPanel;
		/// <summary>
		/// First-device panel used inside gbCompare. It is loaded with the same first-device data
		/// as ucMachineSymbolEditPanel.
		/// </summary>
		private DradeVia.Symbol.Controls.MachineSymbolEditPanel ucCompareSymbolEditPanel;
		private System.ComponentModel.Container components = null;
		
		#endregion

		/// <summary>
		/// The calls run in this order because InitializeString and InitializeControls both set
		/// properties on controls that InitializeComponent creates. Binding the combos here, before
		/// InitParameter, lets the loaders assign SelectedValue.
		/// </summary>
		public TriggerEditor()
		{
			InitializeComponent();

			// 文字列設定
			InitializeString();

			// コントロールなどのオプション設定
			InitializeControls();
		}
		#endregion

		#region リソースの後始末

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					// The guard is raised before the node combo is unbound. Clearing its
					// DataSource can raise SelectedIndexChanged, and the guard stops that handler
					// from writing a connect node ID into m_db.
					m_bInitialize = true;
					// バインディングノードリストのリソース解放
					if (this.cbNode != null && this.cbNode.DataSource != null)
					{
						// The DataView was created in InitializeControls and is owned by this
						// control, so it is disposed here rather than with the shared NodeProperty
						// table.
						DataView dvNode = (DataView)this.cbNode.DataSource;
						// Bindings and DataSource are cleared first so the combo no longer reads
						// the view while the view is torn down.
						this.cbNode.DataBindings.Clear();
						this.cbNode.DataSource = null;
						// The view is detached from the shared table before it is disposed.
						dvNode.Table = null;
						dvNode.Dispose();
						dvNode = null;
					}
				}
				catch (Exception)
				{
				}
				finally
				{
					// The finally block clears the guard even if unbinding throws. Any exception
					// from the unbinding is swallowed, so the component disposal below still runs.
					m_bInitialize = false;
				}

				if( components != null )
				{
					components.Dispose();
				}
			}
			// The base class is disposed on both paths, including finalization, where disposing is
			// false.
			base.Dispose( disposing );
		}

		#endregion

		#region Windows フォーム デザイナ生成コード
		/// <summary>
		/// Designer-generated setup. Most layout and text properties come from the resource manager
		/// under "controlName.Property" keys. Some values are fixed in code: the Maximum of each
		/// hour spinner (23), each minute spinner (59), and the cycle and polling spinners
		/// (86400000). Every spinner's Validating is wired to NumericUpDown_Validating and its
		/// ValueChanged to its own handler. The three symbol controls start with MachineID -2,
		/// NodeID -1 and DataType 2 until the loaders overwrite them.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TriggerEditor));
			this.ucTriggerTypeSelector = new DradeVia.Action.Controls.TriggerTypeSelector();
			this.lblMessage = new System.Windows.Forms.Label();
			this.lblSpecifyTime = new System.Windows.Forms.Label();
			this.nudSpecifyTimeHour = new System.Windows.Forms.NumericUpDown();
			this.lblSpecifyTimeHour = new System.Windows.Forms.Label();
			this.nudSpecifyTimeMinute = new System.Windows.Forms.NumericUpDown();
			this.lblSpecifyTimeMinute = new System.Windows.Forms.Label();
			this.pnlSpecifyTime = new System.Windows.Forms.Panel();
			this.pnlCycleTime = new System.Windows.Forms.Panel();
			this.lblCycleTimeUnit = new System.Windows.Forms.Label();
			this.nudCycleTime = new System.Windows.Forms.NumericUpDown();
			this.lblCycleTime = new System.Windows.Forms.Label();
			this.pnlLimitedTimeOffer = new System.Windows.Forms.Panel();
			this.lblEndTimeMinute = new System.Windows.Forms.Label();
			this.nudEndTimeMinute = new System.Windows.Forms.NumericUpDown();
			this.lblEndTimeHour = new System.Windows.Forms.Label();
			this.nudEndTimeHour = new System.Windows.Forms.NumericUpDown();
			this.lblStartTimeMinute = new System.Windows.Forms.Label();
			this.nudStartTimeMinute = new System.Windows.Forms.NumericUpDown();
			this.lblStartTimeHour = new System.Windows.Forms.Label();
			this.nudStartTimeHour = new System.Windows.Forms.NumericUpDown();
			this.checkLimitedTimeOffer = new System.Windows.Forms.CheckBox();
			this.checkDeviceAutoOnOff = new System.Windows.Forms.CheckBox();
			this.pnlCheckCycle = new System.Windows.Forms.Panel();
			this.lblCheckCycleUnit = new System.Windows.Forms.Label();
			this.nudCheckCycle = new System.Windows.Forms.NumericUpDown();
			this.checkQuickestCheck = new System.Windows.Forms.CheckBox();
			this.lblCheckCycle = new System.Windows.Forms.Label();
			this.gbCompare = new System.Windows.Forms.GroupBox();
			this.txtCompareSymbol2 = new DradeVia.Symbol.Controls.SymbolEditTextBox();
			this.lblCompareSymbol2 = new System.Windows.Forms.Label();
			this.cbCompareMachine2 = new System.Windows.Forms.ComboBox();
			this.lblCompareMachine2 = new System.Windows.Forms.Label();
			this.txtConst = new System.Windows.Forms.TextBox();
			this.checkConst = new System.Windows.Forms.CheckBox();
			this.cbCompare = new System.Windows.Forms.ComboBox();
			this.ucCompareSymbolEditPanel = new DradeVia.Symbol.Controls.MachineSymbolEditPanel();
			this.pnlNode = new System.Windows.Forms.Panel();
			this.cbNode = new System.Windows.Forms.ComboBox();
			this.lblNode = new System.Windows.Forms.Label();
			this.ucMachineSymbolEditPanel = new DradeVia.Symbol.Controls.MachineSymbolEditPanel();
			((System.ComponentModel.ISupportInitialize)(this.nudSpecifyTimeHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpecifyTimeMinute)).BeginInit();
			this.pnlSpecifyTime.SuspendLayout();
			this.pnlCycleTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudCycleTime)).BeginInit();
			this.pnlLimitedTimeOffer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudEndTimeMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEndTimeHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudStartTimeMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudStartTimeHour)).BeginInit();
			this.pnlCheckCycle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudCheckCycle)).BeginInit();
			this.gbCompare.SuspendLayout();
			this.pnlNode.SuspendLayout();
			this.SuspendLayout();
			// 
			// ucTriggerTypeSelector
			// 
			this.ucTriggerTypeSelector.AccessibleDescription = ((string)(resources.GetObject("ucTriggerTypeSelector.AccessibleDescription")));
			this.ucTriggerTypeSelector.AccessibleName = ((string)(resources.GetObject("ucTriggerTypeSelector.AccessibleName")));
			this.ucTriggerTypeSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucTriggerTypeSelector.Anchor")));
			this.ucTriggerTypeSelector.AutoScroll = ((bool)(resources.GetObject("ucTriggerTypeSelector.AutoScroll")));
			this.ucTriggerTypeSelector.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucTriggerTypeSelector.AutoScrollMargin")));
			this.ucTriggerTypeSelector.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucTriggerTypeSelector.AutoScrollMinSize")));
			this.ucTriggerTypeSelector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucTriggerTypeSelector.BackgroundImage")));
			this.ucTriggerTypeSelector.ConditionType = ((byte)(0));
			this.ucTriggerTypeSelector.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucTriggerTypeSelector.Dock")));
			this.ucTriggerTypeSelector.Enabled = ((bool)(resources.GetObject("ucTriggerTypeSelector.Enabled")));
			this.ucTriggerTypeSelector.Font = ((System.Drawing.Font)(resources.GetObject("ucTriggerTypeSelector.Font")));
			this.ucTriggerTypeSelector.GPTypeLayout = false;
			this.ucTriggerTypeSelector.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucTriggerTypeSelector.ImeMode")));
			this.ucTriggerTypeSelector.Location = ((System.Drawing.Point)(resources.GetObject("ucTriggerTypeSelector.Location")));
			this.ucTriggerTypeSelector.Name = "ucTriggerTypeSelector";
			this.ucTriggerTypeSelector.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucTriggerTypeSelector.RightToLeft")));
			this.ucTriggerTypeSelector.Size = ((System.Drawing.Size)(resources.GetObject("ucTriggerTypeSelector.Size")));
			this.ucTriggerTypeSelector.TabIndex = ((int)(resources.GetObject("ucTriggerTypeSelector.TabIndex")));
			this.ucTriggerTypeSelector.Visible = ((bool)(resources.GetObject("ucTriggerTypeSelector.Visible")));
			this.ucTriggerTypeSelector.SelectedChanged += new System.EventHandler(this.ucTriggerTypeSelector_SelectedChanged);
			// 
			// lblMessage
			// 
			this.lblMessage.AccessibleDescription = ((string)(resources.GetObject("lblMessage.AccessibleDescription")));
			this.lblMessage.AccessibleName = ((string)(resources.GetObject("lblMessage.AccessibleName")));
			this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMessage.Anchor")));
			this.lblMessage.AutoSize = ((bool)(resources.GetObject("lblMessage.AutoSize")));
			this.lblMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMessage.Dock")));
			this.lblMessage.Enabled = ((bool)(resources.GetObject("lblMessage.Enabled")));
			this.lblMessage.Font = ((System.Drawing.Font)(resources.GetObject("lblMessage.Font")));
			this.lblMessage.Image = ((System.Drawing.Image)(resources.GetObject("lblMessage.Image")));
			this.lblMessage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMessage.ImageAlign")));
			this.lblMessage.ImageIndex = ((int)(resources.GetObject("lblMessage.ImageIndex")));
			this.lblMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMessage.ImeMode")));
			this.lblMessage.Location = ((System.Drawing.Point)(resources.GetObject("lblMessage.Location")));
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMessage.RightToLeft")));
			this.lblMessage.Size = ((System.Drawing.Size)(resources.GetObject("lblMessage.Size")));
			this.lblMessage.TabIndex = ((int)(resources.GetObject("lblMessage.TabIndex")));
			this.lblMessage.Text = resources.GetString("lblMessage.Text");
			this.lblMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMessage.TextAlign")));
			this.lblMessage.Visible = ((bool)(resources.GetObject("lblMessage.Visible")));
			// 
			// lblSpecifyTime
			// 
			this.lblSpecifyTime.AccessibleDescription = ((string)(resources.GetObject("lblSpecifyTime.AccessibleDescription")));
			this.lblSpecifyTime.AccessibleName = ((string)(resources.GetObject("lblSpecifyTime.AccessibleName")));
			this.lblSpecifyTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSpecifyTime.Anchor")));
			this.lblSpecifyTime.AutoSize = ((bool)(resources.GetObject("lblSpecifyTime.AutoSize")));
			this.lblSpecifyTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSpecifyTime.Dock")));
			this.lblSpecifyTime.Enabled = ((bool)(resources.GetObject("lblSpecifyTime.Enabled")));
			this.lblSpecifyTime.Font = ((System.Drawing.Font)(resources.GetObject("lblSpecifyTime.Font")));
			this.lblSpecifyTime.Image = ((System.Drawing.Image)(resources.GetObject("lblSpecifyTime.Image")));
			this.lblSpecifyTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSpecifyTime.ImageAlign")));
			this.lblSpecifyTime.ImageIndex = ((int)(resources.GetObject("lblSpecifyTime.ImageIndex")));
			this.lblSpecifyTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSpecifyTime.ImeMode")));
			this.lblSpecifyTime.Location = ((System.Drawing.Point)(resources.GetObject("lblSpecifyTime.Location")));
			this.lblSpecifyTime.Name = "lblSpecifyTime";
			this.lblSpecifyTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSpecifyTime.RightToLeft")));
			this.lblSpecifyTime.Size = ((System.Drawing.Size)(resources.GetObject("lblSpecifyTime.Size")));
			this.lblSpecifyTime.TabIndex = ((int)(resources.GetObject("lblSpecifyTime.TabIndex")));
			this.lblSpecifyTime.Text = resources.GetString("lblSpecifyTime.Text");
			this.lblSpecifyTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSpecifyTime.TextAlign")));
			this.lblSpecifyTime.Visible = ((bool)(resources.GetObject("lblSpecifyTime.Visible")));
			// 
			// nudSpecifyTimeHour
			// 
			this.nudSpecifyTimeHour.AccessibleDescription = ((string)(resources.GetObject("nudSpecifyTimeHour.AccessibleDescription")));
			this.nudSpecifyTimeHour.AccessibleName = ((string)(resources.GetObject("nudSpecifyTimeHour.AccessibleName")));
			this.nudSpecifyTimeHour.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudSpecifyTimeHour.Anchor")));
			this.nudSpecifyTimeHour.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudSpecifyTimeHour.Dock")));
			this.nudSpecifyTimeHour.Enabled = ((bool)(resources.GetObject("nudSpecifyTimeHour.Enabled")));
			this.nudSpecifyTimeHour.Font = ((System.Drawing.Font)(resources.GetObject("nudSpecifyTimeHour.Font")));
			this.nudSpecifyTimeHour.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudSpecifyTimeHour.ImeMode")));
			this.nudSpecifyTimeHour.Location = ((System.Drawing.Point)(resources.GetObject("nudSpecifyTimeHour.Location")));
			this.nudSpecifyTimeHour.Maximum = new decimal(new int[] {
																		23,
																		0,
																		0,
																		0});
			this.nudSpecifyTimeHour.Name = "nudSpecifyTimeHour";
			this.nudSpecifyTimeHour.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudSpecifyTimeHour.RightToLeft")));
			this.nudSpecifyTimeHour.Size = ((System.Drawing.Size)(resources.GetObject("nudSpecifyTimeHour.Size")));
			this.nudSpecifyTimeHour.TabIndex = ((int)(resources.GetObject("nudSpecifyTimeHour.TabIndex")));
			this.nudSpecifyTimeHour.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudSpecifyTimeHour.TextAlign")));
			this.nudSpecifyTimeHour.ThousandsSeparator = ((bool)(resources.GetObject("nudSpecifyTimeHour.ThousandsSeparator")));
			this.nudSpecifyTimeHour.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudSpecifyTimeHour.UpDownAlign")));
			this.nudSpecifyTimeHour.Visible = ((bool)(resources.GetObject("nudSpecifyTimeHour.Visible")));
			this.nudSpecifyTimeHour.Validating += new System.ComponentModel.CancelEventHandler(this.NumericUpDown_Validating);
			this.nudSpecifyTimeHour.ValueChanged += new System.EventHandler(this.nudSpecifyTimeHour_ValueChanged);
			// 
			// lblSpecifyTimeHour
			// 
			this.lblSpecifyTimeHour.AccessibleDescription = ((string)(resources.GetObject("lblSpecifyTimeHour.AccessibleDescription")));
			this.lblSpecifyTimeHour.AccessibleName = ((string)(resources.GetObject("lblSpecifyTimeHour.AccessibleName")));
			this.lblSpecifyTimeHour.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSpecifyTimeHour.Anchor")));
			this.lblSpecifyTimeHour.AutoSize = ((bool)(resources.GetObject("lblSpecifyTimeHour.AutoSize")));
			this.lblSpecifyTimeHour.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSpecifyTimeHour.Dock")));
			this.lblSpecifyTimeHour.Enabled = ((bool)(resources.GetObject("lblSpecifyTimeHour.Enabled")));
			this.lblSpecifyTimeHour.Font = ((System.Drawing.Font)(resources.GetObject("lblSpecifyTimeHour.Font")));
			this.lblSpecifyTimeHour.Image = ((System.Drawing.Image)(resources.GetObject("lblSpecifyTimeHour.Image")));
			this.lblSpecifyTimeHour.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSpecifyTimeHour.ImageAlign")));
			this.lblSpecifyTimeHour.ImageIndex = ((int)(resources.GetObject("lblSpecifyTimeHour.ImageIndex")));
			this.lblSpecifyTimeHour.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSpecifyTimeHour.ImeMode")));
			this.lblSpecifyTimeHour.Location = ((System.Drawing.Point)(resources.GetObject("lblSpecifyTimeHour.Location")));
			this.lblSpecifyTimeHour.Name = "lblSpecifyTimeHour";
			this.lblSpecifyTimeHour.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSpecifyTimeHour.RightToLeft")));
			this.lblSpecifyTimeHour.Size = ((System.Drawing.Size)(resources.GetObject("lblSpecifyTimeHour.Size")));
			this.lblSpecifyTimeHour.TabIndex = ((int)(resources.GetObject("lblSpecifyTimeHour.TabIndex")));
			this.lblSpecifyTimeHour.Text = resources.GetString("lblSpecifyTimeHour.Text");
			this.lblSpecifyTimeHour.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSpecifyTimeHour.TextAlign")));
			this.lblSpecifyTimeHour.Visible = ((bool)(resources.GetObject("lblSpecifyTimeHour.Visible")));
			// 
			// nudSpecifyTimeMinute
			// 
			this.nudSpecifyTimeMinute.AccessibleDescription = ((string)(resources.GetObject("nudSpecifyTimeMinute.AccessibleDescription")));
			this.nudSpecifyTimeMinute.AccessibleName = ((string)(resources.GetObject("nudSpecifyTimeMinute.AccessibleName")));
			this.nudSpecifyTimeMinute.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudSpecifyTimeMinute.Anchor")));
			this.nudSpecifyTimeMinute.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudSpecifyTimeMinute.Dock")));
			this.nudSpecifyTimeMinute.Enabled = ((bool)(resources.GetObject("nudSpecifyTimeMinute.Enabled")));
			this.nudSpecifyTimeMinute.Font = ((System.Drawing.Font)(resources.GetObject("nudSpecifyTimeMinute.Font")));
			this.nudSpecifyTimeMinute.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudSpecifyTimeMinute.ImeMode")));
			this.nudSpecifyTimeMinute.Location = ((System.Drawing.Point)(resources.GetObject("nudSpecifyTimeMinute.Location")));
			this.nudSpecifyTimeMinute.Maximum = new decimal(new int[] {
																		  59,
																		  0,
																		  0,
																		  0});
			this.nudSpecifyTimeMinute.Name = "nudSpecifyTimeMinute";
			this.nudSpecifyTimeMinute.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudSpecifyTimeMinute.RightToLeft")));
			this.nudSpecifyTimeMinute.Size = ((System.Drawing.Size)(resources.GetObject("nudSpecifyTimeMinute.Size")));
			this.nudSpecifyTimeMinute.TabIndex = ((int)(resources.GetObject("nudSpecifyTimeMinute.TabIndex")));
			this.nudSpecifyTimeMinute.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudSpecifyTimeMinute.TextAlign")));
			this.nudSpecifyTimeMinute.ThousandsSeparator = ((bool)(resources.GetObject("nudSpecifyTimeMinute.ThousandsSeparator")));
			this.nudSpecifyTimeMinute.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudSpecifyTimeMinute.UpDownAlign")));
			this.nudSpecifyTimeMinute.Visible = ((bool)(resources.GetObject("nudSpecifyTimeMinute.Visible")));
			this.nudSpecifyTimeMinute.Validating += new System.ComponentModel.CancelEventHandler(this.NumericUpDown_Validating);
			this.nudSpecifyTimeMinute.ValueChanged += new System.EventHandler(this.nudSpecifyTimeMinute_ValueChanged);
			// 
			// lblSpecifyTimeMinute
			// 
			this.lblSpecifyTimeMinute.AccessibleDescription = ((string)(resources.GetObject("lblSpecifyTimeMinute.AccessibleDescription")));
			this.lblSpecifyTimeMinute.AccessibleName = ((string)(resources.GetObject("lblSpecifyTimeMinute.AccessibleName")));
			this.lblSpecifyTimeMinute.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSpecifyTimeMinute.Anchor")));
			this.lblSpecifyTimeMinute.AutoSize = ((bool)(resources.GetObject("lblSpecifyTimeMinute.AutoSize")));
			this.lblSpecifyTimeMinute.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSpecifyTimeMinute.Dock")));
			this.lblSpecifyTimeMinute.Enabled = ((bool)(resources.GetObject("lblSpecifyTimeMinute.Enabled")));
			this.lblSpecifyTimeMinute.Font = ((System.Drawing.Font)(resources.GetObject("lblSpecifyTimeMinute.Font")));
			this.lblSpecifyTimeMinute.Image = ((System.Drawing.Image)(resources.GetObject("lblSpecifyTimeMinute.Image")));
			this.lblSpecifyTimeMinute.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSpecifyTimeMinute.ImageAlign")));
			this.lblSpecifyTimeMinute.ImageIndex = ((int)(resources.GetObject("lblSpecifyTimeMinute.ImageIndex")));
			this.lblSpecifyTimeMinute.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSpecifyTimeMinute.ImeMode")));
			this.lblSpecifyTimeMinute.Location = ((System.Drawing.Point)(resources.GetObject("lblSpecifyTimeMinute.Location")));
			this.lblSpecifyTimeMinute.Name = "lblSpecifyTimeMinute";
			this.lblSpecifyTimeMinute.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSpecifyTimeMinute.RightToLeft")));
			this.lblSpecifyTimeMinute.Size = ((System.Drawing.Size)(resources.GetObject("lblSpecifyTimeMinute.Size")));
			this.lblSpecifyTimeMinute.TabIndex = ((int)(resources.GetObject("lblSpecifyTimeMinute.TabIndex")));
			this.lblSpecifyTimeMinute.Text = resources.GetString("lblSpecifyTimeMinute.Text");
			this.lblSpecifyTimeMinute.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSpecifyTimeMinute.TextAlign")));
			this.lblSpecifyTimeMinute.Visible = ((bool)(resources.GetObject("lblSpecifyTimeMinute.Visible")));
			// 
			// pnlSpecifyTime
			// 
			this.pnlSpecifyTime.AccessibleDescription = ((string)(resources.GetObject("pnlSpecifyTime.AccessibleDescription")));
			this.pnlSpecifyTime.AccessibleName = ((string)(resources.GetObject("pnlSpecifyTime.AccessibleName")));
			this.pnlSpecifyTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlSpecifyTime.Anchor")));
			this.pnlSpecifyTime.AutoScroll = ((bool)(resources.GetObject("pnlSpecifyTime.AutoScroll")));
			this.pnlSpecifyTime.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlSpecifyTime.AutoScrollMargin")));
			this.pnlSpecifyTime.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlSpecifyTime.AutoScrollMinSize")));
			this.pnlSpecifyTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSpecifyTime.BackgroundImage")));
			this.pnlSpecifyTime.Controls.Add(this.lblSpecifyTime);
			this.pnlSpecifyTime.Controls.Add(this.nudSpecifyTimeHour);
			this.pnlSpecifyTime.Controls.Add(this.lblSpecifyTimeMinute);
			this.pnlSpecifyTime.Controls.Add(this.nudSpecifyTimeMinute);
			this.pnlSpecifyTime.Controls.Add(this.lblSpecifyTimeHour);
			this.pnlSpecifyTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlSpecifyTime.Dock")));
			this.pnlSpecifyTime.Enabled = ((bool)(resources.GetObject("pnlSpecifyTime.Enabled")));
			this.pnlSpecifyTime.Font = ((System.Drawing.Font)(resources.GetObject("pnlSpecifyTime.Font")));
			this.pnlSpecifyTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlSpecifyTime.ImeMode")));
			this.pnlSpecifyTime.Location = ((System.Drawing.Point)(resources.GetObject("pnlSpecifyTime.Location")));
			this.pnlSpecifyTime.Name = "pnlSpecifyTime";
			this.pnlSpecifyTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlSpecifyTime.RightToLeft")));
			this.pnlSpecifyTime.Size = ((System.Drawing.Size)(resources.GetObject("pnlSpecifyTime.Size")));
			this.pnlSpecifyTime.TabIndex = ((int)(resources.GetObject("pnlSpecifyTime.TabIndex")));
			this.pnlSpecifyTime.Text = resources.GetString("pnlSpecifyTime.Text");
			this.pnlSpecifyTime.Visible = ((bool)(resources.GetObject("pnlSpecifyTime.Visible")));
			// 
			// pnlCycleTime
			// 
			this.pnlCycleTime.AccessibleDescription = ((string)(resources.GetObject("pnlCycleTime.AccessibleDescription")));
			this.pnlCycleTime.AccessibleName = ((string)(resources.GetObject("pnlCycleTime.AccessibleName")));
			this.pnlCycleTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlCycleTime.Anchor")));
			this.pnlCycleTime.AutoScroll = ((bool)(resources.GetObject("pnlCycleTime.AutoScroll")));
			this.pnlCycleTime.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlCycleTime.AutoScrollMargin")));
			this.pnlCycleTime.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlCycleTime.AutoScrollMinSize")));
			this.pnlCycleTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCycleTime.BackgroundImage")));
			this.pnlCycleTime.Controls.Add(this.lblCycleTimeUnit);
			this.pnlCycleTime.Controls.Add(this.nudCycleTime);
			this.pnlCycleTime.Controls.Add(this.lblCycleTime);
			this.pnlCycleTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlCycleTime.Dock")));
			this.pnlCycleTime.Enabled = ((bool)(resources.GetObject("pnlCycleTime.Enabled")));
			this.pnlCycleTime.Font = ((System.Drawing.Font)(resources.GetObject("pnlCycleTime.Font")));
			this.pnlCycleTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlCycleTime.ImeMode")));
			this.pnlCycleTime.Location = ((System.Drawing.Point)(resources.GetObject("pnlCycleTime.Location")));
			this.pnlCycleTime.Name = "pnlCycleTime";
			this.pnlCycleTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlCycleTime.RightToLeft")));
			this.pnlCycleTime.Size = ((System.Drawing.Size)(resources.GetObject("pnlCycleTime.Size")));
			this.pnlCycleTime.TabIndex = ((int)(resources.GetObject("pnlCycleTime.TabIndex")));
			this.pnlCycleTime.Text = resources.GetString("pnlCycleTime.Text");
			this.pnlCycleTime.Visible = ((bool)(resources.GetObject("pnlCycleTime.Visible")));
			// 
			// lblCycleTimeUnit
			// 
			this.lblCycleTimeUnit.AccessibleDescription = ((string)(resources.GetObject("lblCycleTimeUnit.AccessibleDescription")));
			this.lblCycleTimeUnit.AccessibleName = ((string)(resources.GetObject("lblCycleTimeUnit.AccessibleName")));
			this.lblCycleTimeUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCycleTimeUnit.Anchor")));
			this.lblCycleTimeUnit.AutoSize = ((bool)(resources.GetObject("lblCycleTimeUnit.AutoSize")));
			this.lblCycleTimeUnit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCycleTimeUnit.Dock")));
			this.lblCycleTimeUnit.Enabled = ((bool)(resources.GetObject("lblCycleTimeUnit.Enabled")));
			this.lblCycleTimeUnit.Font = ((System.Drawing.Font)(resources.GetObject("lblCycleTimeUnit.Font")));
			this.lblCycleTimeUnit.Image = ((System.Drawing.Image)(resources.GetObject("lblCycleTimeUnit.Image")));
			this.lblCycleTimeUnit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCycleTimeUnit.ImageAlign")));
			this.lblCycleTimeUnit.ImageIndex = ((int)(resources.GetObject("lblCycleTimeUnit.ImageIndex")));
			this.lblCycleTimeUnit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCycleTimeUnit.ImeMode")));
			this.lblCycleTimeUnit.Location = ((System.Drawing.Point)(resources.GetObject("lblCycleTimeUnit.Location")));
			this.lblCycleTimeUnit.Name = "lblCycleTimeUnit";
			this.lblCycleTimeUnit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCycleTimeUnit.RightToLeft")));
			this.lblCycleTimeUnit.Size = ((System.Drawing.Size)(resources.GetObject("lblCycleTimeUnit.Size")));
			this.lblCycleTimeUnit.TabIndex = ((int)(resources.GetObject("lblCycleTimeUnit.TabIndex")));
			this.lblCycleTimeUnit.Text = resources.GetString("lblCycleTimeUnit.Text");
			this.lblCycleTimeUnit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCycleTimeUnit.TextAlign")));
			this.lblCycleTimeUnit.Visible = ((bool)(resources.GetObject("lblCycleTimeUnit.Visible")));
			// 
			// nudCycleTime
			// 
			this.nudCycleTime.AccessibleDescription = ((string)(resources.GetObject("nudCycleTime.AccessibleDescription")));
			this.nudCycleTime.AccessibleName = ((string)(resources.GetObject("nudCycleTime.AccessibleName")));
			this.nudCycleTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudCycleTime.Anchor")));
			this.nudCycleTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudCycleTime.Dock")));
			this.nudCycleTime.Enabled = ((bool)(resources.GetObject("nudCycleTime.Enabled")));
			this.nudCycleTime.Font = ((System.Drawing.Font)(resources.GetObject("nudCycleTime.Font")));
			this.nudCycleTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudCycleTime.ImeMode")));
			this.nudCycleTime.Location = ((System.Drawing.Point)(resources.GetObject("nudCycleTime.Location")));
			this.nudCycleTime.Maximum = new decimal(new int[] {
																  86400000,
																  0,
																  0,
																  0});
			this.nudCycleTime.Name = "nudCycleTime";
			this.nudCycleTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudCycleTime.RightToLeft")));
			this.nudCycleTime.Size = ((System.Drawing.Size)(resources.GetObject("nudCycleTime.Size")));
			this.nudCycleTime.TabIndex = ((int)(resources.GetObject("nudCycleTime.TabIndex")));
			this.nudCycleTime.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudCycleTime.TextAlign")));
			this.nudCycleTime.ThousandsSeparator = ((bool)(resources.GetObject("nudCycleTime.ThousandsSeparator")));
			this.nudCycleTime.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudCycleTime.UpDownAlign")));
			this.nudCycleTime.Visible = ((bool)(resources.GetObject("nudCycleTime.Visible")));
			this.nudCycleTime.Validating += new System.ComponentModel.CancelEventHandler(this.NumericUpDown_Validating);
			this.nudCycleTime.ValueChanged += new System.EventHandler(this.nudCycleTime_ValueChanged);
			// 
			// lblCycleTime
			// 
			this.lblCycleTime.AccessibleDescription = ((string)(resources.GetObject("lblCycleTime.AccessibleDescription")));
			this.lblCycleTime.AccessibleName = ((string)(resources.GetObject("lblCycleTime.AccessibleName")));
			this.lblCycleTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCycleTime.Anchor")));
			this.lblCycleTime.AutoSize = ((bool)(resources.GetObject("lblCycleTime.AutoSize")));
			this.lblCycleTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCycleTime.Dock")));
			this.lblCycleTime.Enabled = ((bool)(resources.GetObject("lblCycleTime.Enabled")));
			this.lblCycleTime.Font = ((System.Drawing.Font)(resources.GetObject("lblCycleTime.Font")));
			this.lblCycleTime.Image = ((System.Drawing.Image)(resources.GetObject("lblCycleTime.Image")));
			this.lblCycleTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCycleTime.ImageAlign")));
			this.lblCycleTime.ImageIndex = ((int)(resources.GetObject("lblCycleTime.ImageIndex")));
			this.lblCycleTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCycleTime.ImeMode")));
			this.lblCycleTime.Location = ((System.Drawing.Point)(resources.GetObject("lblCycleTime.Location")));
			this.lblCycleTime.Name = "lblCycleTime";
			this.lblCycleTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCycleTime.RightToLeft")));
			this.lblCycleTime.Size = ((System.Drawing.Size)(resources.GetObject("lblCycleTime.Size")));
			this.lblCycleTime.TabIndex = ((int)(resources.GetObject("lblCycleTime.TabIndex")));
			this.lblCycleTime.Text = resources.GetString("lblCycleTime.Text");
			this.lblCycleTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCycleTime.TextAlign")));
			this.lblCycleTime.Visible = ((bool)(resources.GetObject("lblCycleTime.Visible")));
			// 
			// pnlLimitedTimeOffer
			// 
			this.pnlLimitedTimeOffer.AccessibleDescription = ((string)(resources.GetObject("pnlLimitedTimeOffer.AccessibleDescription")));
			this.pnlLimitedTimeOffer.AccessibleName = ((string)(resources.GetObject("pnlLimitedTimeOffer.AccessibleName")));
			this.pnlLimitedTimeOffer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlLimitedTimeOffer.Anchor")));
			this.pnlLimitedTimeOffer.AutoScroll = ((bool)(resources.GetObject("pnlLimitedTimeOffer.AutoScroll")));
			this.pnlLimitedTimeOffer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlLimitedTimeOffer.AutoScrollMargin")));
			this.pnlLimitedTimeOffer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlLimitedTimeOffer.AutoScrollMinSize")));
			this.pnlLimitedTimeOffer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlLimitedTimeOffer.BackgroundImage")));
			this.pnlLimitedTimeOffer.Controls.Add(this.lblEndTimeMinute);
			this.pnlLimitedTimeOffer.Controls.Add(this.nudEndTimeMinute);
			this.pnlLimitedTimeOffer.Controls.Add(this.lblEndTimeHour);
			this.pnlLimitedTimeOffer.Controls.Add(this.nudEndTimeHour);
			this.pnlLimitedTimeOffer.Controls.Add(this.lblStartTimeMinute);
			this.pnlLimitedTimeOffer.Controls.Add(this.nudStartTimeMinute);
			this.pnlLimitedTimeOffer.Controls.Add(this.lblStartTimeHour);
			this.pnlLimitedTimeOffer.Controls.Add(this.nudStartTimeHour);
			this.pnlLimitedTimeOffer.Controls.Add(this.checkLimitedTimeOffer);
			this.pnlLimitedTimeOffer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlLimitedTimeOffer.Dock")));
			this.pnlLimitedTimeOffer.Enabled = ((bool)(resources.GetObject("pnlLimitedTimeOffer.Enabled")));
			this.pnlLimitedTimeOffer.Font = ((System.Drawing.Font)(resources.GetObject("pnlLimitedTimeOffer.Font")));
			this.pnlLimitedTimeOffer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlLimitedTimeOffer.ImeMode")));
			this.pnlLimitedTimeOffer.Location = ((System.Drawing.Point)(resources.GetObject("pnlLimitedTimeOffer.Location")));
			this.pnlLimitedTimeOffer.Name = "pnlLimitedTimeOffer";
			this.pnlLimitedTimeOffer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlLimitedTimeOffer.RightToLeft")));
			this.pnlLimitedTimeOffer.Size = ((System.Drawing.Size)(resources.GetObject("pnlLimitedTimeOffer.Size")));
			this.pnlLimitedTimeOffer.TabIndex = ((int)(resources.GetObject("pnlLimitedTimeOffer.TabIndex")));
			this.pnlLimitedTimeOffer.Text = resources.GetString("pnlLimitedTimeOffer.Text");
			this.pnlLimitedTimeOffer.Visible = ((bool)(resources.GetObject("pnlLimitedTimeOffer.Visible")));
			// 
			// lblEndTimeMinute
			// 
			this.lblEndTimeMinute.AccessibleDescription = ((string)(resources.GetObject("lblEndTimeMinute.AccessibleDescription")));
			this.lblEndTimeMinute.AccessibleName = ((string)(resources.GetObject("lblEndTimeMinute.AccessibleName")));
			this.lblEndTimeMinute.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEndTimeMinute.Anchor")));
			this.lblEndTimeMinute.AutoSize = ((bool)(resources.GetObject("lblEndTimeMinute.AutoSize")));
			this.lblEndTimeMinute.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEndTimeMinute.Dock")));
			this.lblEndTimeMinute.Enabled = ((bool)(resources.GetObject("lblEndTimeMinute.Enabled")));
			this.lblEndTimeMinute.Font = ((System.Drawing.Font)(resources.GetObject("lblEndTimeMinute.Font")));
			this.lblEndTimeMinute.Image = ((System.Drawing.Image)(resources.GetObject("lblEndTimeMinute.Image")));
			this.lblEndTimeMinute.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEndTimeMinute.ImageAlign")));
			this.lblEndTimeMinute.ImageIndex = ((int)(resources.GetObject("lblEndTimeMinute.ImageIndex")));
			this.lblEndTimeMinute.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEndTimeMinute.ImeMode")));
			this.lblEndTimeMinute.Location = ((System.Drawing.Point)(resources.GetObject("lblEndTimeMinute.Location")));
			this.lblEndTimeMinute.Name = "lblEndTimeMinute";
			this.lblEndTimeMinute.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEndTimeMinute.RightToLeft")));
			this.lblEndTimeMinute.Size = ((System.Drawing.Size)(resources.GetObject("lblEndTimeMinute.Size")));
			this.lblEndTimeMinute.TabIndex = ((int)(resources.GetObject("lblEndTimeMinute.TabIndex")));
			this.lblEndTimeMinute.Text = resources.GetString("lblEndTimeMinute.Text");
			this.lblEndTimeMinute.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEndTimeMinute.TextAlign")));
			this.lblEndTimeMinute.Visible = ((bool)(resources.GetObject("lblEndTimeMinute.Visible")));
			// 
			// nudEndTimeMinute
			// 
			this.nudEndTimeMinute.AccessibleDescription = ((string)(resources.GetObject("nudEndTimeMinute.AccessibleDescription")));
			this.nudEndTimeMinute.AccessibleName = ((string)(resources.GetObject("nudEndTimeMinute.AccessibleName")));
			this.nudEndTimeMinute.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudEndTimeMinute.Anchor")));
			this.nudEndTimeMinute.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudEndTimeMinute.Dock")));
			this.nudEndTimeMinute.Enabled = ((bool)(resources.GetObject("nudEndTimeMinute.Enabled")));
			this.nudEndTimeMinute.Font = ((System.Drawing.Font)(resources.GetObject("nudEndTimeMinute.Font")));
			this.nudEndTimeMinute.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudEndTimeMinute.ImeMode")));
			this.nudEndTimeMinute.Location = ((System.Drawing.Point)(resources.GetObject("nudEndTimeMinute.Location")));
			this.nudEndTimeMinute.Maximum = new decimal(new int[] {
																	  59,
																	  0,
																	  0,
																	  0});
			this.nudEndTimeMinute.Name = "nudEndTimeMinute";
			this.nudEndTimeMinute.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudEndTimeMinute.RightToLeft")));
			this.nudEndTimeMinute.Size = ((System.Drawing.Size)(resources.GetObject("nudEndTimeMinute.Size")));
			this.nudEndTimeMinute.TabIndex = ((int)(resources.GetObject("nudEndTimeMinute.TabIndex")));
			this.nudEndTimeMinute.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudEndTimeMinute.TextAlign")));
			this.nudEndTimeMinute.ThousandsSeparator = ((bool)(resources.GetObject("nudEndTimeMinute.ThousandsSeparator")));
			this.nudEndTimeMinute.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudEndTimeMinute.UpDownAlign")));
			this.nudEndTimeMinute.Visible = ((bool)(resources.GetObject("nudEndTimeMinute.Visible")));
			this.nudEndTimeMinute.Validating += new System.ComponentModel.CancelEventHandler(this.NumericUpDown_Validating);
			this.nudEndTimeMinute.ValueChanged += new System.EventHandler(this.nudEndTimeMinute_ValueChanged);
			// 
			// lblEndTimeHour
			// 
			this.lblEndTimeHour.AccessibleDescription = ((string)(resources.GetObject("lblEndTimeHour.AccessibleDescription")));
			this.lblEndTimeHour.AccessibleName = ((string)(resources.GetObject("lblEndTimeHour.AccessibleName")));
			this.lblEndTimeHour.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEndTimeHour.Anchor")));
			this.lblEndTimeHour.AutoSize = ((bool)(resources.GetObject("lblEndTimeHour.AutoSize")));
			this.lblEndTimeHour.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEndTimeHour.Dock")));
			this.lblEndTimeHour.Enabled = ((bool)(resources.GetObject("lblEndTimeHour.Enabled")));
			this.lblEndTimeHour.Font = ((System.Drawing.Font)(resources.GetObject("lblEndTimeHour.Font")));
			this.lblEndTimeHour.Image = ((System.Drawing.Image)(resources.GetObject("lblEndTimeHour.Image")));
			this.lblEndTimeHour.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEndTimeHour.ImageAlign")));
			this.lblEndTimeHour.ImageIndex = ((int)(resources.GetObject("lblEndTimeHour.ImageIndex")));
			this.lblEndTimeHour.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEndTimeHour.ImeMode")));
			this.lblEndTimeHour.Location = ((System.Drawing.Point)(resources.GetObject("lblEndTimeHour.Location")));
			this.lblEndTimeHour.Name = "lblEndTimeHour";
			this.lblEndTimeHour.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEndTimeHour.RightToLeft")));
			this.lblEndTimeHour.Size = ((System.Drawing.Size)(resources.GetObject("lblEndTimeHour.Size")));
			this.lblEndTimeHour.TabIndex = ((int)(resources.GetObject("lblEndTimeHour.TabIndex")));
			this.lblEndTimeHour.Text = resources.GetString("lblEndTimeHour.Text");
			this.lblEndTimeHour.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEndTimeHour.TextAlign")));
			this.lblEndTimeHour.Visible = ((bool)(resources.GetObject("lblEndTimeHour.Visible")));
			// 
			// nudEndTimeHour
			// 
			this.nudEndTimeHour.AccessibleDescription = ((string)(resources.GetObject("nudEndTimeHour.AccessibleDescription")));
			this.nudEndTimeHour.AccessibleName = ((string)(resources.GetObject("nudEndTimeHour.AccessibleName")));
			this.nudEndTimeHour.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudEndTimeHour.Anchor")));
			this.nudEndTimeHour.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudEndTimeHour.Dock")));
			this.nudEndTimeHour.Enabled = ((bool)(resources.GetObject("nudEndTimeHour.Enabled")));
			this.nudEndTimeHour.Font = ((System.Drawing.Font)(resources.GetObject("nudEndTimeHour.Font")));
			this.nudEndTimeHour.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudEndTimeHour.ImeMode")));
			this.nudEndTimeHour.Location = ((System.Drawing.Point)(resources.GetObject("nudEndTimeHour.Location")));
			this.nudEndTimeHour.Maximum = new decimal(new int[] {
																	23,
																	0,
																	0,
																	0});
			this.nudEndTimeHour.Name = "nudEndTimeHour";
			this.nudEndTimeHour.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudEndTimeHour.RightToLeft")));
			this.nudEndTimeHour.Size = ((System.Drawing.Size)(resources.GetObject("nudEndTimeHour.Size")));
			this.nudEndTimeHour.TabIndex = ((int)(resources.GetObject("nudEndTimeHour.TabIndex")));
			this.nudEndTimeHour.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudEndTimeHour.TextAlign")));
			this.nudEndTimeHour.ThousandsSeparator = ((bool)(resources.GetObject("nudEndTimeHour.ThousandsSeparator")));
			this.nudEndTimeHour.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudEndTimeHour.UpDownAlign")));
			this.nudEndTimeHour.Visible = ((bool)(resources.GetObject("nudEndTimeHour.Visible")));
			this.nudEndTimeHour.Validating += new System.ComponentModel.CancelEventHandler(this.NumericUpDown_Validating);
			this.nudEndTimeHour.ValueChanged += new System.EventHandler(this.nudEndTimeHour_ValueChanged);
			// 
			// lblStartTimeMinute
			// 
			this.lblStartTimeMinute.AccessibleDescription = ((string)(resources.GetObject("lblStartTimeMinute.AccessibleDescription")));
			this.lblStartTimeMinute.AccessibleName = ((string)(resources.GetObject("lblStartTimeMinute.AccessibleName")));
			this.lblStartTimeMinute.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblStartTimeMinute.Anchor")));
			this.lblStartTimeMinute.AutoSize = ((bool)(resources.GetObject("lblStartTimeMinute.AutoSize")));
			this.lblStartTimeMinute.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblStartTimeMinute.Dock")));
			this.lblStartTimeMinute.Enabled = ((bool)(resources.GetObject("lblStartTimeMinute.Enabled")));
			this.lblStartTimeMinute.Font = ((System.Drawing.Font)(resources.GetObject("lblStartTimeMinute.Font")));
			this.lblStartTimeMinute.Image = ((System.Drawing.Image)(resources.GetObject("lblStartTimeMinute.Image")));
			this.lblStartTimeMinute.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStartTimeMinute.ImageAlign")));
			this.lblStartTimeMinute.ImageIndex = ((int)(resources.GetObject("lblStartTimeMinute.ImageIndex")));
			this.lblStartTimeMinute.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblStartTimeMinute.ImeMode")));
			this.lblStartTimeMinute.Location = ((System.Drawing.Point)(resources.GetObject("lblStartTimeMinute.Location")));
			this.lblStartTimeMinute.Name = "lblStartTimeMinute";
			this.lblStartTimeMinute.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStartTimeMinute.RightToLeft")));
			this.lblStartTimeMinute.Size = ((System.Drawing.Size)(resources.GetObject("lblStartTimeMinute.Size")));
			this.lblStartTimeMinute.TabIndex = ((int)(resources.GetObject("lblStartTimeMinute.TabIndex")));
			this.lblStartTimeMinute.Text = resources.GetString("lblStartTimeMinute.Text");
			this.lblStartTimeMinute.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStartTimeMinute.TextAlign")));
			this.lblStartTimeMinute.Visible = ((bool)(resources.GetObject("lblStartTimeMinute.Visible")));
			// 
			// nudStartTimeMinute
			// 
			this.nudStartTimeMinute.AccessibleDescription = ((string)(resources.GetObject("nudStartTimeMinute.AccessibleDescription")));
			this.nudStartTimeMinute.AccessibleName = ((string)(resources.GetObject("nudStartTimeMinute.AccessibleName")));
			this.nudStartTimeMinute.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudStartTimeMinute.Anchor")));
			this.nudStartTimeMinute.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudStartTimeMinute.Dock")));
			this.nudStartTimeMinute.Enabled = ((bool)(resources.GetObject("nudStartTimeMinute.Enabled")));
			this.nudStartTimeMinute.Font = ((System.Drawing.Font)(resources.GetObject("nudStartTimeMinute.Font")));
			this.nudStartTimeMinute.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudStartTimeMinute.ImeMode")));
			this.nudStartTimeMinute.Location = ((System.Drawing.Point)(resources.GetObject("nudStartTimeMinute.Location")));
			this.nudStartTimeMinute.Maximum = new decimal(new int[] {
																		59,
																		0,
																		0,
																		0});
			this.nudStartTimeMinute.Name = "nudStartTimeMinute";
			this.nudStartTimeMinute.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudStartTimeMinute.RightToLeft")));
			this.nudStartTimeMinute.Size = ((System.Drawing.Size)(resources.GetObject("nudStartTimeMinute.Size")));
			this.nudStartTimeMinute.TabIndex = ((int)(resources.GetObject("nudStartTimeMinute.TabIndex")));
			this.nudStartTimeMinute.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudStartTimeMinute.TextAlign")));
			this.nudStartTimeMinute.ThousandsSeparator = ((bool)(resources.GetObject("nudStartTimeMinute.ThousandsSeparator")));
			this.nudStartTimeMinute.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudStartTimeMinute.UpDownAlign")));
			this.nudStartTimeMinute.Visible = ((bool)(resources.GetObject("nudStartTimeMinute.Visible")));
			this.nudStartTimeMinute.Validating += new System.ComponentModel.CancelEventHandler(this.NumericUpDown_Validating);
			this.nudStartTimeMinute.ValueChanged += new System.EventHandler(this.nudStartTimeMinute_ValueChanged);
			// 
			// lblStartTimeHour
			// 
			this.lblStartTimeHour.AccessibleDescription = ((string)(resources.GetObject("lblStartTimeHour.AccessibleDescription")));
			this.lblStartTimeHour.AccessibleName = ((string)(resources.GetObject("lblStartTimeHour.AccessibleName")));
			this.lblStartTimeHour.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblStartTimeHour.Anchor")));
			this.lblStartTimeHour.AutoSize = ((bool)(resources.GetObject("lblStartTimeHour.AutoSize")));
			this.lblStartTimeHour.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblStartTimeHour.Dock")));
			this.lblStartTimeHour.Enabled = ((bool)(resources.GetObject("lblStartTimeHour.Enabled")));
			this.lblStartTimeHour.Font = ((System.Drawing.Font)(resources.GetObject("lblStartTimeHour.Font")));
			this.lblStartTimeHour.Image = ((System.Drawing.Image)(resources.GetObject("lblStartTimeHour.Image")));
			this.lblStartTimeHour.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStartTimeHour.ImageAlign")));
			this.lblStartTimeHour.ImageIndex = ((int)(resources.GetObject("lblStartTimeHour.ImageIndex")));
			this.lblStartTimeHour.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblStartTimeHour.ImeMode")));
			this.lblStartTimeHour.Location = ((System.Drawing.Point)(resources.GetObject("lblStartTimeHour.Location")));
			this.lblStartTimeHour.Name = "lblStartTimeHour";
			this.lblStartTimeHour.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStartTimeHour.RightToLeft")));
			this.lblStartTimeHour.Size = ((System.Drawing.Size)(resources.GetObject("lblStartTimeHour.Size")));
			this.lblStartTimeHour.TabIndex = ((int)(resources.GetObject("lblStartTimeHour.TabIndex")));
			this.lblStartTimeHour.Text = resources.GetString("lblStartTimeHour.Text");
			this.lblStartTimeHour.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStartTimeHour.TextAlign")));
			this.lblStartTimeHour.Visible = ((bool)(resources.GetObject("lblStartTimeHour.Visible")));
			// 
			// nudStartTimeHour
			// 
			this.nudStartTimeHour.AccessibleDescription = ((string)(resources.GetObject("nudStartTimeHour.AccessibleDescription")));
			this.nudStartTimeHour.AccessibleName = ((string)(resources.GetObject("nudStartTimeHour.AccessibleName")));
			this.nudStartTimeHour.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudStartTimeHour.Anchor")));
			this.nudStartTimeHour.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudStartTimeHour.Dock")));
			this.nudStartTimeHour.Enabled = ((bool)(resources.GetObject("nudStartTimeHour.Enabled")));
			this.nudStartTimeHour.Font = ((System.Drawing.Font)(resources.GetObject("nudStartTimeHour.Font")));
			this.nudStartTimeHour.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudStartTimeHour.ImeMode")));
			this.nudStartTimeHour.Location = ((System.Drawing.Point)(resources.GetObject("nudStartTimeHour.Location")));
			this.nudStartTimeHour.Maximum = new decimal(new int[] {
																	  23,
																	  0,
																	  0,
																	  0});
			this.nudStartTimeHour.Name = "nudStartTimeHour";
			this.nudStartTimeHour.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudStartTimeHour.RightToLeft")));
			this.nudStartTimeHour.Size = ((System.Drawing.Size)(resources.GetObject("nudStartTimeHour.Size")));
			this.nudStartTimeHour.TabIndex = ((int)(resources.GetObject("nudStartTimeHour.TabIndex")));
			this.nudStartTimeHour.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudStartTimeHour.TextAlign")));
			this.nudStartTimeHour.ThousandsSeparator = ((bool)(resources.GetObject("nudStartTimeHour.ThousandsSeparator")));
			this.nudStartTimeHour.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudStartTimeHour.UpDownAlign")));
			this.nudStartTimeHour.Visible = ((bool)(resources.GetObject("nudStartTimeHour.Visible")));
			this.nudStartTimeHour.Validating += new System.ComponentModel.CancelEventHandler(this.NumericUpDown_Validating);
			this.nudStartTimeHour.ValueChanged += new System.EventHandler(this.nudStartTimeHour_ValueChanged);
			// 
			// checkLimitedTimeOffer
			// 
			this.checkLimitedTimeOffer.AccessibleDescription = ((string)(resources.GetObject("checkLimitedTimeOffer.AccessibleDescription")));
			this.checkLimitedTimeOffer.AccessibleName = ((string)(resources.GetObject("checkLimitedTimeOffer.AccessibleName")));
			this.checkLimitedTimeOffer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkLimitedTimeOffer.Anchor")));
			this.checkLimitedTimeOffer.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkLimitedTimeOffer.Appearance")));
			this.checkLimitedTimeOffer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkLimitedTimeOffer.BackgroundImage")));
			this.checkLimitedTimeOffer.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkLimitedTimeOffer.CheckAlign")));
			this.checkLimitedTimeOffer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkLimitedTimeOffer.Dock")));
			this.checkLimitedTimeOffer.Enabled = ((bool)(resources.GetObject("checkLimitedTimeOffer.Enabled")));
			this.checkLimitedTimeOffer.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkLimitedTimeOffer.FlatStyle")));
			this.checkLimitedTimeOffer.Font = ((System.Drawing.Font)(resources.GetObject("checkLimitedTimeOffer.Font")));
			this.checkLimitedTimeOffer.Image = ((System.Drawing.Image)(resources.GetObject("checkLimitedTimeOffer.Image")));
			this.checkLimitedTimeOffer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkLimitedTimeOffer.ImageAlign")));
			this.checkLimitedTimeOffer.ImageIndex = ((int)(resources.GetObject("checkLimitedTimeOffer.ImageIndex")));
			this.checkLimitedTimeOffer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkLimitedTimeOffer.ImeMode")));
			this.checkLimitedTimeOffer.Location = ((System.Drawing.Point)(resources.GetObject("checkLimitedTimeOffer.Location")));
			this.checkLimitedTimeOffer.Name = "checkLimitedTimeOffer";
			this.checkLimitedTimeOffer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkLimitedTimeOffer.RightToLeft")));
			this.checkLimitedTimeOffer.Size = ((System.Drawing.Size)(resources.GetObject("checkLimitedTimeOffer.Size")));
			this.checkLimitedTimeOffer.TabIndex = ((int)(resources.GetObject("checkLimitedTimeOffer.TabIndex")));
			this.checkLimitedTimeOffer.Text = resources.GetString("checkLimitedTimeOffer.Text");
			this.checkLimitedTimeOffer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkLimitedTimeOffer.TextAlign")));
			this.checkLimitedTimeOffer.Visible = ((bool)(resources.GetObject("checkLimitedTimeOffer.Visible")));
			this.checkLimitedTimeOffer.CheckStateChanged += new System.EventHandler(this.checkLimitedTimeOffer_CheckStateChanged);
			this.checkLimitedTimeOffer.CheckedChanged += new System.EventHandler(this.checkLimitedTimeOffer_CheckedChanged);
			// 
			// checkDeviceAutoOnOff
			// 
			this.checkDeviceAutoOnOff.AccessibleDescription = ((string)(resources.GetObject("checkDeviceAutoOnOff.AccessibleDescription")));
			this.checkDeviceAutoOnOff.AccessibleName = ((string)(resources.GetObject("checkDeviceAutoOnOff.AccessibleName")));
			this.checkDeviceAutoOnOff.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkDeviceAutoOnOff.Anchor")));
			this.checkDeviceAutoOnOff.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkDeviceAutoOnOff.Appearance")));
			this.checkDeviceAutoOnOff.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkDeviceAutoOnOff.BackgroundImage")));
			this.checkDeviceAutoOnOff.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDeviceAutoOnOff.CheckAlign")));
			this.checkDeviceAutoOnOff.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkDeviceAutoOnOff.Dock")));
			this.checkDeviceAutoOnOff.Enabled = ((bool)(resources.GetObject("checkDeviceAutoOnOff.Enabled")));
			this.checkDeviceAutoOnOff.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkDeviceAutoOnOff.FlatStyle")));
			this.checkDeviceAutoOnOff.Font = ((System.Drawing.Font)(resources.GetObject("checkDeviceAutoOnOff.Font")));
			this.checkDeviceAutoOnOff.Image = ((System.Drawing.Image)(resources.GetObject("checkDeviceAutoOnOff.Image")));
			this.checkDeviceAutoOnOff.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDeviceAutoOnOff.ImageAlign")));
			this.checkDeviceAutoOnOff.ImageIndex = ((int)(resources.GetObject("checkDeviceAutoOnOff.ImageIndex")));
			this.checkDeviceAutoOnOff.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkDeviceAutoOnOff.ImeMode")));
			this.checkDeviceAutoOnOff.Location = ((System.Drawing.Point)(resources.GetObject("checkDeviceAutoOnOff.Location")));
			this.checkDeviceAutoOnOff.Name = "checkDeviceAutoOnOff";
			this.checkDeviceAutoOnOff.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkDeviceAutoOnOff.RightToLeft")));
			this.checkDeviceAutoOnOff.Size = ((System.Drawing.Size)(resources.GetObject("checkDeviceAutoOnOff.Size")));
			this.checkDeviceAutoOnOff.TabIndex = ((int)(resources.GetObject("checkDeviceAutoOnOff.TabIndex")));
			this.checkDeviceAutoOnOff.Text = resources.GetString("checkDeviceAutoOnOff.Text");
			this.checkDeviceAutoOnOff.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDeviceAutoOnOff.TextAlign")));
			this.checkDeviceAutoOnOff.Visible = ((bool)(resources.GetObject("checkDeviceAutoOnOff.Visible")));
			this.checkDeviceAutoOnOff.CheckedChanged += new System.EventHandler(this.checkDeviceAutoOnOff_CheckedChanged);
			// 
			// pnlCheckCycle
			// 
			this.pnlCheckCycle.AccessibleDescription = ((string)(resources.GetObject("pnlCheckCycle.AccessibleDescription")));
			this.pnlCheckCycle.AccessibleName = ((string)(resources.GetObject("pnlCheckCycle.AccessibleName")));
			this.pnlCheckCycle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlCheckCycle.Anchor")));
			this.pnlCheckCycle.AutoScroll = ((bool)(resources.GetObject("pnlCheckCycle.AutoScroll")));
			this.pnlCheckCycle.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlCheckCycle.AutoScrollMargin")));
			this.pnlCheckCycle.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlCheckCycle.AutoScrollMinSize")));
			this.pnlCheckCycle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCheckCycle.BackgroundImage")));
			this.pnlCheckCycle.Controls.Add(this.lblCheckCycleUnit);
			this.pnlCheckCycle.Controls.Add(this.nudCheckCycle);
			this.pnlCheckCycle.Controls.Add(this.checkQuickestCheck);
			this.pnlCheckCycle.Controls.Add(this.lblCheckCycle);
			this.pnlCheckCycle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlCheckCycle.Dock")));
			this.pnlCheckCycle.Enabled = ((bool)(resources.GetObject("pnlCheckCycle.Enabled")));
			this.pnlCheckCycle.Font = ((System.Drawing.Font)(resources.GetObject("pnlCheckCycle.Font")));
			this.pnlCheckCycle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlCheckCycle.ImeMode")));
			this.pnlCheckCycle.Location = ((System.Drawing.Point)(resources.GetObject("pnlCheckCycle.Location")));
			this.pnlCheckCycle.Name = "pnlCheckCycle";
			this.pnlCheckCycle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlCheckCycle.RightToLeft")));
			this.pnlCheckCycle.Size = ((System.Drawing.Size)(resources.GetObject("pnlCheckCycle.Size")));
			this.pnlCheckCycle.TabIndex = ((int)(resources.GetObject("pnlCheckCycle.TabIndex")));
			this.pnlCheckCycle.Text = resources.GetString("pnlCheckCycle.Text");
			this.pnlCheckCycle.Visible = ((bool)(resources.GetObject("pnlCheckCycle.Visible")));
			// 
			// lblCheckCycleUnit
			// 
			this.lblCheckCycleUnit.AccessibleDescription = ((string)(resources.GetObject("lblCheckCycleUnit.AccessibleDescription")));
			this.lblCheckCycleUnit.AccessibleName = ((string)(resources.GetObject("lblCheckCycleUnit.AccessibleName")));
			this.lblCheckCycleUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCheckCycleUnit.Anchor")));
			this.lblCheckCycleUnit.AutoSize = ((bool)(resources.GetObject("lblCheckCycleUnit.AutoSize")));
			this.lblCheckCycleUnit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCheckCycleUnit.Dock")));
			this.lblCheckCycleUnit.Enabled = ((bool)(resources.GetObject("lblCheckCycleUnit.Enabled")));
			this.lblCheckCycleUnit.Font = ((System.Drawing.Font)(resources.GetObject("lblCheckCycleUnit.Font")));
			this.lblCheckCycleUnit.Image = ((System.Drawing.Image)(resources.GetObject("lblCheckCycleUnit.Image")));
			this.lblCheckCycleUnit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCheckCycleUnit.ImageAlign")));
			this.lblCheckCycleUnit.ImageIndex = ((int)(resources.GetObject("lblCheckCycleUnit.ImageIndex")));
			this.lblCheckCycleUnit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCheckCycleUnit.ImeMode")));
			this.lblCheckCycleUnit.Location = ((System.Drawing.Point)(resources.GetObject("lblCheckCycleUnit.Location")));
			this.lblCheckCycleUnit.Name = "lblCheckCycleUnit";
			this.lblCheckCycleUnit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCheckCycleUnit.RightToLeft")));
			this.lblCheckCycleUnit.Size = ((System.Drawing.Size)(resources.GetObject("lblCheckCycleUnit.Size")));
			this.lblCheckCycleUnit.TabIndex = ((int)(resources.GetObject("lblCheckCycleUnit.TabIndex")));
			this.lblCheckCycleUnit.Text = resources.GetString("lblCheckCycleUnit.Text");
			this.lblCheckCycleUnit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCheckCycleUnit.TextAlign")));
			this.lblCheckCycleUnit.Visible = ((bool)(resources.GetObject("lblCheckCycleUnit.Visible")));
			// 
			// nudCheckCycle
			// 
			this.nudCheckCycle.AccessibleDescription = ((string)(resources.GetObject("nudCheckCycle.AccessibleDescription")));
			this.nudCheckCycle.AccessibleName = ((string)(resources.GetObject("nudCheckCycle.AccessibleName")));
			this.nudCheckCycle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudCheckCycle.Anchor")));
			this.nudCheckCycle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudCheckCycle.Dock")));
			this.nudCheckCycle.Enabled = ((bool)(resources.GetObject("nudCheckCycle.Enabled")));
			this.nudCheckCycle.Font = ((System.Drawing.Font)(resources.GetObject("nudCheckCycle.Font")));
			this.nudCheckCycle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudCheckCycle.ImeMode")));
			this.nudCheckCycle.Location = ((System.Drawing.Point)(resources.GetObject("nudCheckCycle.Location")));
			this.nudCheckCycle.Maximum = new decimal(new int[] {
																   86400000,
																   0,
																   0,
																   0});
			this.nudCheckCycle.Name = "nudCheckCycle";
			this.nudCheckCycle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudCheckCycle.RightToLeft")));
			this.nudCheckCycle.Size = ((System.Drawing.Size)(resources.GetObject("nudCheckCycle.Size")));
			this.nudCheckCycle.TabIndex = ((int)(resources.GetObject("nudCheckCycle.TabIndex")));
			this.nudCheckCycle.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudCheckCycle.TextAlign")));
			this.nudCheckCycle.ThousandsSeparator = ((bool)(resources.GetObject("nudCheckCycle.ThousandsSeparator")));
			this.nudCheckCycle.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudCheckCycle.UpDownAlign")));
			this.nudCheckCycle.Visible = ((bool)(resources.GetObject("nudCheckCycle.Visible")));
			this.nudCheckCycle.Validating += new System.ComponentModel.CancelEventHandler(this.NumericUpDown_Validating);
			this.nudCheckCycle.ValueChanged += new System.EventHandler(this.nudCheckCycle_ValueChanged);
			// 
			// checkQuickestCheck
			// 
			this.checkQuickestCheck.AccessibleDescription = ((string)(resources.GetObject("checkQuickestCheck.AccessibleDescription")));
			this.checkQuickestCheck.AccessibleName = ((string)(resources.GetObject("checkQuickestCheck.AccessibleName")));
			this.checkQuickestCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkQuickestCheck.Anchor")));
			this.checkQuickestCheck.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkQuickestCheck.Appearance")));
			this.checkQuickestCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkQuickestCheck.BackgroundImage")));
			this.checkQuickestCheck.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkQuickestCheck.CheckAlign")));
			this.checkQuickestCheck.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkQuickestCheck.Dock")));
			this.checkQuickestCheck.Enabled = ((bool)(resources.GetObject("checkQuickestCheck.Enabled")));
			this.checkQuickestCheck.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkQuickestCheck.FlatStyle")));
			this.checkQuickestCheck.Font = ((System.Drawing.Font)(resources.GetObject("checkQuickestCheck.Font")));
			this.checkQuickestCheck.Image = ((System.Drawing.Image)(resources.GetObject("checkQuickestCheck.Image")));
			this.checkQuickestCheck.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkQuickestCheck.ImageAlign")));
			this.checkQuickestCheck.ImageIndex = ((int)(resources.GetObject("checkQuickestCheck.ImageIndex")));
			this.checkQuickestCheck.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkQuickestCheck.ImeMode")));
			this.checkQuickestCheck.Location = ((System.Drawing.Point)(resources.GetObject("checkQuickestCheck.Location")));
			this.checkQuickestCheck.Name = "checkQuickestCheck";
			this.checkQuickestCheck.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkQuickestCheck.RightToLeft")));
			this.checkQuickestCheck.Size = ((System.Drawing.Size)(resources.GetObject("checkQuickestCheck.Size")));
			this.checkQuickestCheck.TabIndex = ((int)(resources.GetObject("checkQuickestCheck.TabIndex")));
			this.checkQuickestCheck.Text = resources.GetString("checkQuickestCheck.Text");
			this.checkQuickestCheck.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkQuickestCheck.TextAlign")));
			this.checkQuickestCheck.Visible = ((bool)(resources.GetObject("checkQuickestCheck.Visible")));
			this.checkQuickestCheck.CheckStateChanged += new System.EventHandler(this.checkQuickestCheck_CheckStateChanged);
			this.checkQuickestCheck.CheckedChanged += new System.EventHandler(this.checkQuickestCheck_CheckedChanged);
			// 
			// lblCheckCycle
			// 
			this.lblCheckCycle.AccessibleDescription = ((string)(resources.GetObject("lblCheckCycle.AccessibleDescription")));
			this.lblCheckCycle.AccessibleName = ((string)(resources.GetObject("lblCheckCycle.AccessibleName")));
			this.lblCheckCycle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCheckCycle.Anchor")));
			this.lblCheckCycle.AutoSize = ((bool)(resources.GetObject("lblCheckCycle.AutoSize")));
			this.lblCheckCycle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCheckCycle.Dock")));
			this.lblCheckCycle.Enabled = ((bool)(resources.GetObject("lblCheckCycle.Enabled")));
			this.lblCheckCycle.Font = ((System.Drawing.Font)(resources.GetObject("lblCheckCycle.Font")));
			this.lblCheckCycle.Image = ((System.Drawing.Image)(resources.GetObject("lblCheckCycle.Image")));
			this.lblCheckCycle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCheckCycle.ImageAlign")));
			this.lblCheckCycle.ImageIndex = ((int)(resources.GetObject("lblCheckCycle.ImageIndex")));
			this.lblCheckCycle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCheckCycle.ImeMode")));
			this.lblCheckCycle.Location = ((System.Drawing.Point)(resources.GetObject("lblCheckCycle.Location")));
			this.lblCheckCycle.Name = "lblCheckCycle";
			this.lblCheckCycle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCheckCycle.RightToLeft")));
			this.lblCheckCycle.Size = ((System.Drawing.Size)(resources.GetObject("lblCheckCycle.Size")));
			this.lblCheckCycle.TabIndex = ((int)(resources.GetObject("lblCheckCycle.TabIndex")));
			this.lblCheckCycle.Text = resources.GetString("lblCheckCycle.Text");
			this.lblCheckCycle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCheckCycle.TextAlign")));
			this.lblCheckCycle.Visible = ((bool)(resources.GetObject("lblCheckCycle.Visible")));
			// 
			// gbCompare
			// 
			this.gbCompare.AccessibleDescription = ((string)(resources.GetObject("gbCompare.AccessibleDescription")));
			this.gbCompare.AccessibleName = ((string)(resources.GetObject("gbCompare.AccessibleName")));
			this.gbCompare.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbCompare.Anchor")));
			this.gbCompare.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbCompare.BackgroundImage")));
			this.gbCompare.Controls.Add(this.txtCompareSymbol2);
			this.gbCompare.Controls.Add(this.lblCompareSymbol2);
			this.gbCompare.Controls.Add(this.cbCompareMachine2);
			this.gbCompare.Controls.Add(this.lblCompareMachine2);
			this.gbCompare.Controls.Add(this.txtConst);
			this.gbCompare.Controls.Add(this.checkConst);
			this.gbCompare.Controls.Add(this.cbCompare);
			this.gbCompare.Controls.Add(this.ucCompareSymbolEditPanel);
			this.gbCompare.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbCompare.Dock")));
			this.gbCompare.Enabled = ((bool)(resources.GetObject("gbCompare.Enabled")));
			this.gbCompare.Font = ((System.Drawing.Font)(resources.GetObject("gbCompare.Font")));
			this.gbCompare.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbCompare.ImeMode")));
			this.gbCompare.Location = ((System.Drawing.Point)(resources.GetObject("gbCompare.Location")));
			this.gbCompare.Name = "gbCompare";
			this.gbCompare.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbCompare.RightToLeft")));
			this.gbCompare.Size = ((System.Drawing.Size)(resources.GetObject("gbCompare.Size")));
			this.gbCompare.TabIndex = ((int)(resources.GetObject("gbCompare.TabIndex")));
			this.gbCompare.TabStop = false;
			this.gbCompare.Text = resources.GetString("gbCompare.Text");
			this.gbCompare.Visible = ((bool)(resources.GetObject("gbCompare.Visible")));
			// 
			// txtCompareSymbol2
			// 
			this.txtCompareSymbol2.AccessibleDescription = ((string)(resources.GetObject("txtCompareSymbol2.AccessibleDescription")));
			this.txtCompareSymbol2.AccessibleName = ((string)(resources.GetObject("txtCompareSymbol2.AccessibleName")));
			this.txtCompareSymbol2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCompareSymbol2.Anchor")));
			this.txtCompareSymbol2.AutoRegularAddress = true;
			this.txtCompareSymbol2.AutoScroll = ((bool)(resources.GetObject("txtCompareSymbol2.AutoScroll")));
			this.txtCompareSymbol2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("txtCompareSymbol2.AutoScrollMargin")));
			this.txtCompareSymbol2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("txtCompareSymbol2.AutoScrollMinSize")));
			this.txtCompareSymbol2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCompareSymbol2.BackgroundImage")));
			this.txtCompareSymbol2.DataType = ((short)(2));
			this.txtCompareSymbol2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCompareSymbol2.Dock")));
			this.txtCompareSymbol2.Enabled = ((bool)(resources.GetObject("txtCompareSymbol2.Enabled")));
			this.txtCompareSymbol2.Font = ((System.Drawing.Font)(resources.GetObject("txtCompareSymbol2.Font")));
			this.txtCompareSymbol2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCompareSymbol2.ImeMode")));
			this.txtCompareSymbol2.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.NotSelectGroup;
			this.txtCompareSymbol2.Location = ((System.Drawing.Point)(resources.GetObject("txtCompareSymbol2.Location")));
			this.txtCompareSymbol2.MachineID = -2;
			this.txtCompareSymbol2.Name = "txtCompareSymbol2";
			this.txtCompareSymbol2.NodeID = -1;
			this.txtCompareSymbol2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCompareSymbol2.RightToLeft")));
			this.txtCompareSymbol2.Size = ((System.Drawing.Size)(resources.GetObject("txtCompareSymbol2.Size")));
			this.txtCompareSymbol2.TabIndex = ((int)(resources.GetObject("txtCompareSymbol2.TabIndex")));
			this.txtCompareSymbol2.ToolTipActive = true;
			this.txtCompareSymbol2.Visible = ((bool)(resources.GetObject("txtCompareSymbol2.Visible")));
			this.txtCompareSymbol2.SymbolTextChanged += new System.EventHandler(this.txtCompareSymbol2_SymbolTextChanged);
			this.txtCompareSymbol2.Enter += new System.EventHandler(this.txtCompareSymbol2_Enter);
			this.txtCompareSymbol2.SymbolValidated += new System.EventHandler(this.txtCompareSymbol2_SymbolValidated);
			this.txtCompareSymbol2.TextEdited += new System.EventHandler(this.txtCompareSymbol2_TextEdited);
			this.txtCompareSymbol2.AddressButtonClicked += new System.EventHandler(this.txtCompareSymbol2_AddressButtonClicked);
			// 
			// lblCompareSymbol2
			// 
			this.lblCompareSymbol2.AccessibleDescription = ((string)(resources.GetObject("lblCompareSymbol2.AccessibleDescription")));
			this.lblCompareSymbol2.AccessibleName = ((string)(resources.GetObject("lblCompareSymbol2.AccessibleName")));
			this.lblCompareSymbol2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCompareSymbol2.Anchor")));
			this.lblCompareSymbol2.AutoSize = ((bool)(resources.GetObject("lblCompareSymbol2.AutoSize")));
			this.lblCompareSymbol2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCompareSymbol2.Dock")));
			this.lblCompareSymbol2.Enabled = ((bool)(resources.GetObject("lblCompareSymbol2.Enabled")));
			this.lblCompareSymbol2.Font = ((System.Drawing.Font)(resources.GetObject("lblCompareSymbol2.Font")));
			this.lblCompareSymbol2.Image = ((System.Drawing.Image)(resources.GetObject("lblCompareSymbol2.Image")));
			this.lblCompareSymbol2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompareSymbol2.ImageAlign")));
			this.lblCompareSymbol2.ImageIndex = ((int)(resources.GetObject("lblCompareSymbol2.ImageIndex")));
			this.lblCompareSymbol2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCompareSymbol2.ImeMode")));
			this.lblCompareSymbol2.Location = ((System.Drawing.Point)(resources.GetObject("lblCompareSymbol2.Location")));
			this.lblCompareSymbol2.Name = "lblCompareSymbol2";
			this.lblCompareSymbol2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCompareSymbol2.RightToLeft")));
			this.lblCompareSymbol2.Size = ((System.Drawing.Size)(resources.GetObject("lblCompareSymbol2.Size")));
			this.lblCompareSymbol2.TabIndex = ((int)(resources.GetObject("lblCompareSymbol2.TabIndex")));
			this.lblCompareSymbol2.Text = resources.GetString("lblCompareSymbol2.Text");
			this.lblCompareSymbol2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompareSymbol2.TextAlign")));
			this.lblCompareSymbol2.Visible = ((bool)(resources.GetObject("lblCompareSymbol2.Visible")));
			// 
			// cbCompareMachine2
			// 
			this.cbCompareMachine2.AccessibleDescription = ((string)(resources.GetObject("cbCompareMachine2.AccessibleDescription")));
			this.cbCompareMachine2.AccessibleName = ((string)(resources.GetObject("cbCompareMachine2.AccessibleName")));
			this.cbCompareMachine2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbCompareMachine2.Anchor")));
			this.cbCompareMachine2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbCompareMachine2.BackgroundImage")));
			this.cbCompareMachine2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbCompareMachine2.Dock")));
			this.cbCompareMachine2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCompareMachine2.Enabled = ((bool)(resources.GetObject("cbCompareMachine2.Enabled")));
			this.cbCompareMachine2.Font = ((System.Drawing.Font)(resources.GetObject("cbCompareMachine2.Font")));
			this.cbCompareMachine2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbCompareMachine2.ImeMode")));
			this.cbCompareMachine2.IntegralHeight = ((bool)(resources.GetObject("cbCompareMachine2.IntegralHeight")));
			this.cbCompareMachine2.ItemHeight = ((int)(resources.GetObject("cbCompareMachine2.ItemHeight")));
			this.cbCompareMachine2.Location = ((System.Drawing.Point)(resources.GetObject("cbCompareMachine2.Location")));
			this.cbCompareMachine2.MaxDropDownItems = ((int)(resources.GetObject("cbCompareMachine2.MaxDropDownItems")));
			this.cbCompareMachine2.MaxLength = ((int)(resources.GetObject("cbCompareMachine2.MaxLength")));
			this.cbCompareMachine2.Name = "cbCompareMachine2";
			this.cbCompareMachine2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbCompareMachine2.RightToLeft")));
			this.cbCompareMachine2.Size = ((System.Drawing.Size)(resources.GetObject("cbCompareMachine2.Size")));
			this.cbCompareMachine2.TabIndex = ((int)(resources.GetObject("cbCompareMachine2.TabIndex")));
			this.cbCompareMachine2.Text = resources.GetString("cbCompareMachine2.Text");
			this.cbCompareMachine2.Visible = ((bool)(resources.GetObject("cbCompareMachine2.Visible")));
			this.cbCompareMachine2.SelectedValueChanged += new System.EventHandler(this.cbCompareMachine2_SelectedValueChanged);
			// 
			// lblCompareMachine2
			// 
			this.lblCompareMachine2.AccessibleDescription = ((string)(resources.GetObject("lblCompareMachine2.AccessibleDescription")));
			this.lblCompareMachine2.AccessibleName = ((string)(resources.GetObject("lblCompareMachine2.AccessibleName")));
			this.lblCompareMachine2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCompareMachine2.Anchor")));
			this.lblCompareMachine2.AutoSize = ((bool)(resources.GetObject("lblCompareMachine2.AutoSize")));
			this.lblCompareMachine2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCompareMachine2.Dock")));
			this.lblCompareMachine2.Enabled = ((bool)(resources.GetObject("lblCompareMachine2.Enabled")));
			this.lblCompareMachine2.Font = ((System.Drawing.Font)(resources.GetObject("lblCompareMachine2.Font")));
			this.lblCompareMachine2.Image = ((System.Drawing.Image)(resources.GetObject("lblCompareMachine2.Image")));
			this.lblCompareMachine2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompareMachine2.ImageAlign")));
			this.lblCompareMachine2.ImageIndex = ((int)(resources.GetObject("lblCompareMachine2.ImageIndex")));
			this.lblCompareMachine2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCompareMachine2.ImeMode")));
			this.lblCompareMachine2.Location = ((System.Drawing.Point)(resources.GetObject("lblCompareMachine2.Location")));
			this.lblCompareMachine2.Name = "lblCompareMachine2";
			this.lblCompareMachine2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCompareMachine2.RightToLeft")));
			this.lblCompareMachine2.Size = ((System.Drawing.Size)(resources.GetObject("lblCompareMachine2.Size")));
			this.lblCompareMachine2.TabIndex = ((int)(resources.GetObject("lblCompareMachine2.TabIndex")));
			this.lblCompareMachine2.Text = resources.GetString("lblCompareMachine2.Text");
			this.lblCompareMachine2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompareMachine2.TextAlign")));
			this.lblCompareMachine2.Visible = ((bool)(resources.GetObject("lblCompareMachine2.Visible")));
			// 
			// txtConst
			// 
			this.txtConst.AccessibleDescription = ((string)(resources.GetObject("txtConst.AccessibleDescription")));
			this.txtConst.AccessibleName = ((string)(resources.GetObject("txtConst.AccessibleName")));
			this.txtConst.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtConst.Anchor")));
			this.txtConst.AutoSize = ((bool)(resources.GetObject("txtConst.AutoSize")));
			this.txtConst.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtConst.BackgroundImage")));
			this.txtConst.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtConst.Dock")));
			this.txtConst.Enabled = ((bool)(resources.GetObject("txtConst.Enabled")));
			this.txtConst.Font = ((System.Drawing.Font)(resources.GetObject("txtConst.Font")));
			this.txtConst.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtConst.ImeMode")));
			this.txtConst.Location = ((System.Drawing.Point)(resources.GetObject("txtConst.Location")));
			this.txtConst.MaxLength = ((int)(resources.GetObject("txtConst.MaxLength")));
			this.txtConst.Multiline = ((bool)(resources.GetObject("txtConst.Multiline")));
			this.txtConst.Name = "txtConst";
			this.txtConst.PasswordChar = ((char)(resources.GetObject("txtConst.PasswordChar")));
			this.txtConst.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtConst.RightToLeft")));
			this.txtConst.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtConst.ScrollBars")));
			this.txtConst.Size = ((System.Drawing.Size)(resources.GetObject("txtConst.Size")));
			this.txtConst.TabIndex = ((int)(resources.GetObject("txtConst.TabIndex")));
			this.txtConst.Text = resources.GetString("txtConst.Text");
			this.txtConst.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtConst.TextAlign")));
			this.txtConst.Visible = ((bool)(resources.GetObject("txtConst.Visible")));
			this.txtConst.WordWrap = ((bool)(resources.GetObject("txtConst.WordWrap")));
			this.txtConst.TextChanged += new System.EventHandler(this.txtConst_TextChanged);
			// 
			// checkConst
			// 
			this.checkConst.AccessibleDescription = ((string)(resources.GetObject("checkConst.AccessibleDescription")));
			this.checkConst.AccessibleName = ((string)(resources.GetObject("checkConst.AccessibleName")));
			this.checkConst.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkConst.Anchor")));
			this.checkConst.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkConst.Appearance")));
			this.checkConst.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkConst.BackgroundImage")));
			this.checkConst.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkConst.CheckAlign")));
			this.checkConst.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkConst.Dock")));
			this.checkConst.Enabled = ((bool)(resources.GetObject("checkConst.Enabled")));
			this.checkConst.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkConst.FlatStyle")));
			this.checkConst.Font = ((System.Drawing.Font)(resources.GetObject("checkConst.Font")));
			this.checkConst.Image = ((System.Drawing.Image)(resources.GetObject("checkConst.Image")));
			this.checkConst.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkConst.ImageAlign")));
			this.checkConst.ImageIndex = ((int)(resources.GetObject("checkConst.ImageIndex")));
			this.checkConst.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkConst.ImeMode")));
			this.checkConst.Location = ((System.Drawing.Point)(resources.GetObject("checkConst.Location")));
			this.checkConst.Name = "checkConst";
			this.checkConst.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkConst.RightToLeft")));
			this.checkConst.Size = ((System.Drawing.Size)(resources.GetObject("checkConst.Size")));
			this.checkConst.TabIndex = ((int)(resources.GetObject("checkConst.TabIndex")));
			this.checkConst.Text = resources.GetString("checkConst.Text");
			this.checkConst.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkConst.TextAlign")));
			this.checkConst.Visible = ((bool)(resources.GetObject("checkConst.Visible")));
			this.checkConst.CheckStateChanged += new System.EventHandler(this.checkConst_CheckStateChanged);
			this.checkConst.CheckedChanged += new System.EventHandler(this.checkConst_CheckedChanged);
			// 
			// cbCompare
			// 
			this.cbCompare.AccessibleDescription = ((string)(resources.GetObject("cbCompare.AccessibleDescription")));
			this.cbCompare.AccessibleName = ((string)(resources.GetObject("cbCompare.AccessibleName")));
			this.cbCompare.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbCompare.Anchor")));
			this.cbCompare.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbCompare.BackgroundImage")));
			this.cbCompare.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbCompare.Dock")));
			this.cbCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCompare.Enabled = ((bool)(resources.GetObject("cbCompare.Enabled")));
			this.cbCompare.Font = ((System.Drawing.Font)(resources.GetObject("cbCompare.Font")));
			this.cbCompare.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbCompare.ImeMode")));
			this.cbCompare.IntegralHeight = ((bool)(resources.GetObject("cbCompare.IntegralHeight")));
			this.cbCompare.ItemHeight = ((int)(resources.GetObject("cbCompare.ItemHeight")));
			this.cbCompare.Location = ((System.Drawing.Point)(resources.GetObject("cbCompare.Location")));
			this.cbCompare.MaxDropDownItems = ((int)(resources.GetObject("cbCompare.MaxDropDownItems")));
			this.cbCompare.MaxLength = ((int)(resources.GetObject("cbCompare.MaxLength")));
			this.cbCompare.Name = "cbCompare";
			this.cbCompare.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbCompare.RightToLeft")));
			this.cbCompare.Size = ((System.Drawing.Size)(resources.GetObject("cbCompare.Size")));
			this.cbCompare.TabIndex = ((int)(resources.GetObject("cbCompare.TabIndex")));
			this.cbCompare.Text = resources.GetString("cbCompare.Text");
			this.cbCompare.Visible = ((bool)(resources.GetObject("cbCompare.Visible")));
			this.cbCompare.SelectedValueChanged += new System.EventHandler(this.cbCompare_SelectedValueChanged);
			// 
			// ucCompareSymbolEditPanel
			// 
			this.ucCompareSymbolEditPanel.AccessibleDescription = ((string)(resources.GetObject("ucCompareSymbolEditPanel.AccessibleDescription")));
			this.ucCompareSymbolEditPanel.AccessibleName = ((string)(resources.GetObject("ucCompareSymbolEditPanel.AccessibleName")));
			this.ucCompareSymbolEditPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucCompareSymbolEditPanel.Anchor")));
			this.ucCompareSymbolEditPanel.AutoScroll = ((bool)(resources.GetObject("ucCompareSymbolEditPanel.AutoScroll")));
			this.ucCompareSymbolEditPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucCompareSymbolEditPanel.AutoScrollMargin")));
			this.ucCompareSymbolEditPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucCompareSymbolEditPanel.AutoScrollMinSize")));
			this.ucCompareSymbolEditPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucCompareSymbolEditPanel.BackgroundImage")));
			this.ucCompareSymbolEditPanel.DataType = ((short)(2));
			this.ucCompareSymbolEditPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucCompareSymbolEditPanel.Dock")));
			this.ucCompareSymbolEditPanel.Enabled = ((bool)(resources.GetObject("ucCompareSymbolEditPanel.Enabled")));
			this.ucCompareSymbolEditPanel.Font = ((System.Drawing.Font)(resources.GetObject("ucCompareSymbolEditPanel.Font")));
			this.ucCompareSymbolEditPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucCompareSymbolEditPanel.ImeMode")));
			this.ucCompareSymbolEditPanel.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.NotSelectGroup;
			this.ucCompareSymbolEditPanel.Location = ((System.Drawing.Point)(resources.GetObject("ucCompareSymbolEditPanel.Location")));
			this.ucCompareSymbolEditPanel.MachineID = -2;
			this.ucCompareSymbolEditPanel.Name = "ucCompareSymbolEditPanel";
			this.ucCompareSymbolEditPanel.NodeID = -1;
			this.ucCompareSymbolEditPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucCompareSymbolEditPanel.RightToLeft")));
			this.ucCompareSymbolEditPanel.Size = ((System.Drawing.Size)(resources.GetObject("ucCompareSymbolEditPanel.Size")));
			this.ucCompareSymbolEditPanel.TabIndex = ((int)(resources.GetObject("ucCompareSymbolEditPanel.TabIndex")));
			this.ucCompareSymbolEditPanel.Visible = ((bool)(resources.GetObject("ucCompareSymbolEditPanel.Visible")));
			this.ucCompareSymbolEditPanel.SymbolEdited += new System.EventHandler(this.ucCompareSymbolEditPanel_SymbolEdited);
			this.ucCompareSymbolEditPanel.MachineEdited += new System.EventHandler(this.ucCompareSymbolEditPanel_MachineEdited);
			// 
			// pnlNode
			// 
			this.pnlNode.AccessibleDescription = ((string)(resources.GetObject("pnlNode.AccessibleDescription")));
			this.pnlNode.AccessibleName = ((string)(resources.GetObject("pnlNode.AccessibleName")));
			this.pnlNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlNode.Anchor")));
			this.pnlNode.AutoScroll = ((bool)(resources.GetObject("pnlNode.AutoScroll")));
			this.pnlNode.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlNode.AutoScrollMargin")));
			this.pnlNode.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlNode.AutoScrollMinSize")));
			this.pnlNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlNode.BackgroundImage")));
			this.pnlNode.Controls.Add(this.cbNode);
			this.pnlNode.Controls.Add(this.lblNode);
			this.pnlNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlNode.Dock")));
			this.pnlNode.Enabled = ((bool)(resources.GetObject("pnlNode.Enabled")));
			this.pnlNode.Font = ((System.Drawing.Font)(resources.GetObject("pnlNode.Font")));
			this.pnlNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlNode.ImeMode")));
			this.pnlNode.Location = ((System.Drawing.Point)(resources.GetObject("pnlNode.Location")));
			this.pnlNode.Name = "pnlNode";
			this.pnlNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlNode.RightToLeft")));
			this.pnlNode.Size = ((System.Drawing.Size)(resources.GetObject("pnlNode.Size")));
			this.pnlNode.TabIndex = ((int)(resources.GetObject("pnlNode.TabIndex")));
			this.pnlNode.Text = resources.GetString("pnlNode.Text");
			this.pnlNode.Visible = ((bool)(resources.GetObject("pnlNode.Visible")));
			// 
			// cbNode
			// 
			this.cbNode.AccessibleDescription = ((string)(resources.GetObject("cbNode.AccessibleDescription")));
			this.cbNode.AccessibleName = ((string)(resources.GetObject("cbNode.AccessibleName")));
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
			this.cbNode.SelectedIndexChanged += new System.EventHandler(this.cbNode_SelectedIndexChanged);
			// 
			// lblNode
			// 
			this.lblNode.AccessibleDescription = ((string)(resources.GetObject("lblNode.AccessibleDescription")));
			this.lblNode.AccessibleName = ((string)(resources.GetObject("lblNode.AccessibleName")));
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
			// ucMachineSymbolEditPanel
			// 
			this.ucMachineSymbolEditPanel.AccessibleDescription = ((string)(resources.GetObject("ucMachineSymbolEditPanel.AccessibleDescription")));
			this.ucMachineSymbolEditPanel.AccessibleName = ((string)(resources.GetObject("ucMachineSymbolEditPanel.AccessibleName")));
			this.ucMachineSymbolEditPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucMachineSymbolEditPanel.Anchor")));
			this.ucMachineSymbolEditPanel.AutoScroll = ((bool)(resources.GetObject("ucMachineSymbolEditPanel.AutoScroll")));
			this.ucMachineSymbolEditPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucMachineSymbolEditPanel.AutoScrollMargin")));
			this.ucMachineSymbolEditPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucMachineSymbolEditPanel.AutoScrollMinSize")));
			this.ucMachineSymbolEditPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucMachineSymbolEditPanel.BackgroundImage")));
			this.ucMachineSymbolEditPanel.DataType = ((short)(2));
			this.ucMachineSymbolEditPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucMachineSymbolEditPanel.Dock")));
			this.ucMachineSymbolEditPanel.Enabled = ((bool)(resources.GetObject("ucMachineSymbolEditPanel.Enabled")));
			this.ucMachineSymbolEditPanel.Font = ((System.Drawing.Font)(resources.GetObject("ucMachineSymbolEditPanel.Font")));
			this.ucMachineSymbolEditPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucMachineSymbolEditPanel.ImeMode")));
			this.ucMachineSymbolEditPanel.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.NotSelectGroup;
			this.ucMachineSymbolEditPanel.Location = ((System.Drawing.Point)(resources.GetObject("ucMachineSymbolEditPanel.Location")));
			this.ucMachineSymbolEditPanel.MachineID = -2;
			this.ucMachineSymbolEditPanel.Name = "ucMachineSymbolEditPanel";
			this.ucMachineSymbolEditPanel.NodeID = -1;
			this.ucMachineSymbolEditPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucMachineSymbolEditPanel.RightToLeft")));
			this.ucMachineSymbolEditPanel.Size = ((System.Drawing.Size)(resources.GetObject("ucMachineSymbolEditPanel.Size")));
			this.ucMachineSymbolEditPanel.TabIndex = ((int)(resources.GetObject("ucMachineSymbolEditPanel.TabIndex")));
			this.ucMachineSymbolEditPanel.Visible = ((bool)(resources.GetObject("ucMachineSymbolEditPanel.Visible")));
			this.ucMachineSymbolEditPanel.Enter += new System.EventHandler(this.ucMachineSymbolEditPanel_Enter);
			this.ucMachineSymbolEditPanel.SymbolEdited += new System.EventHandler(this.ucMachineSymbolEditPanel_SymbolEdited);
			this.ucMachineSymbolEditPanel.MachineEdited += new System.EventHandler(this.ucMachineSymbolEditPanel_MachineEdited);
			// 
			// TriggerEditor
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ucMachineSymbolEditPanel);
			this.Controls.Add(this.gbCompare);
			this.Controls.Add(this.pnlCycleTime);
			this.Controls.Add(this.pnlSpecifyTime);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.ucTriggerTypeSelector);
			this.Controls.Add(this.pnlNode);
			this.Controls.Add(this.pnlLimitedTimeOffer);
			this.Controls.Add(this.pnlCheckCycle);
			this.Controls.Add(this.checkDeviceAutoOnOff);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TriggerEditor";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.nudSpecifyTimeHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpecifyTimeMinute)).EndInit();
			this.pnlSpecifyTime.ResumeLayout(false);
			this.pnlCycleTime.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudCycleTime)).EndInit();
			this.pnlLimitedTimeOffer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudEndTimeMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEndTimeHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudStartTimeMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudStartTimeHour)).EndInit();
			this.pnlCheckCycle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudCheckCycle)).EndInit();
			this.gbCompare.ResumeLayout(false);
			this.pnlNode.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region コントロール

		#region 初期設定
		/// <summary>
		/// The entry point that binds the editor to one trigger. second_tab selects the n2_ field
		/// set for loading, for every later write-back and for validation. Panel visibility is not
		/// changed here. It follows the ConditionType property.
		/// </summary>
		public void InitParameter(ObsaTia.Class.TriggerWrapper t_trigger, bool second_tab)
		{
			// Re-entry guard. While m_bInitialize is set, every value-changed handler returns at
			// once, so filling the controls below never writes back into m_db.
			if (m_bInitialize) return;

			// try/finally ensures the guard is cleared even if a table fill or a control
			// assignment throws. Otherwise every later edit would be ignored.
			try
			{
				m_bInitialize = true;
				// m_db and m_bSecondTab must be set before any handler runs, because every handler
				// writes through m_db into the tab that m_bSecondTab selects.
				m_db = t_trigger;
				m_bSecondTab = second_tab;

				//シンボル検索ダイアログ用データテーブル
				ObsaTia.Class.T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine1, m_db.TriggerNodeID);
				// Both machine tables are filled for the trigger's own node. They are the data
				// sources for the machine lists, so they must be refreshed before the binding step
				// reads SelectedValue.
				ObsaTia.Class.T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine2, m_db.TriggerNodeID);

				// The first and second condition are held in separate n1_/n2_ fields of the same
				// wrapper, so each tab has its own loader.
				if (!second_tab)
				{
					Tab1_ResumeBinding();
				}
				else
				{
					Tab2_ResumeBinding();
				}
			}
			finally
			{
				m_bInitialize = false;
			}
		}

		/// <summary>
		/// 設定を元にコントロールを初期化する
		/// </summary>
		private void Tab1_ResumeBinding()
		{
			// 1:開始時刻 時
			this.SpecifyTimeHour.Value = (decimal)m_db.n1_StartTime_Hour;
			// 2:開始時刻 分
			this.SpecifyTimeMinute.Value = (decimal)m_db.n1_StartTime_Minute;
			// 3:周期 m秒
			this.CycleTime.Value = (decimal)m_db.n1_CyclicTime;
			// 4:機器 自動ON
			this.DeviceAutoOnOff.Checked = m_db.n1_Dev1AutoOnOff;
			// 5の1:機器(ビット-ワード)番号
			this.ucMachineSymbolEditPanel.SetInitParameter(m_db.TriggerNodeID, m_db.n1_Dev1MachineID, m_db.n1_Dev1Type, m_db.n1_Dev1);
			// Both device panels get the same first-device data. Only one of them is visible for a
			// given condition type, and the getters below read whichever one is visible.
			this.ucCompareSymbolEditPanel.SetInitParameter(m_db.TriggerNodeID, m_db.n1_Dev1MachineID, m_db.n1_Dev1Type, m_db.n1_Dev1);
			// 6:比較
			this.Compare.SelectedValue = m_db.n1_Comparison;
			// 7:定数
			this.Const.Checked = m_db.n1_ConstFlag;
			// 7:定数 数値
			this.ConstData.Text = m_db.n1_ConstData;
			// 8の1:機器(ビット-ワード)番号
			this.CompareMachine2.SelectedValue = m_db.n1_Dev2MachineID;
			// These must follow the CompareMachine2 assignment above. MachineID is read back from
			// the combo's current selection, so the combo has to hold the stored machine first.
			this.txtCompareSymbol2.NodeID = m_db.TriggerNodeID;
			// Example: if the combo now shows machine 3, the symbol box gets 3. If the combo holds
			// no selection, the stored n1_Dev2MachineID is used directly.
			this.txtCompareSymbol2.MachineID = (cbCompareMachine2.SelectedValue != null) ? (int)cbCompareMachine2.SelectedValue : m_db.n1_Dev2MachineID;
			// The second operand takes its data type from the first device, so both sides of a
			// comparison are typed alike.
			this.txtCompareSymbol2.DataType = ucMachineSymbolEditPanel.DataType;
			// Text is set last, after node, machine and data type, so the box interprets the
			// symbol in that context. The StartTime fields are loaded into both the specify-time
			// spinners and the window-start spinners, because both write the same fields.
			this.txtCompareSymbol2.Text = m_db.n1_Dev2;
			// 9:接続NodeID
			this.ConnectNode.SelectedValue = m_db.n1_ConnectNodeID;
			// 10:期限付きトリガ
			this.LimitedTimeOffer.Checked = m_db.n1_LimitedTimeOffer;
			// 11:有効時間 開始時 時
			this.StartTimeHour.Value = (decimal)m_db.n1_StartTime_Hour;
			// 12:有効時間 開始時 分
			this.StartTimeMinute.Value = (decimal)m_db.n1_StartTime_Minute;
			// 13:有効時間 終了時 時
			this.EndTimeHour.Value = (decimal)m_db.n1_EndTime_Hour;
			// 14:有効時間 終了時 分
			this.EndTimeMinute.Value = (decimal)m_db.n1_EndTime_Minute;
			// 15:最速チェック
			this.QuickestCheck.Checked = m_db.n1_QuickestCheck;
			// 16:機器監視周期 m秒
			this.CheckCycle.Value = (decimal)m_db.n1_CyclicTime;
		}

		/// <summary>
		/// 設定を元にコントロールを初期化する
		/// </summary>
		private void Tab2_ResumeBinding()
		{
			// 1:開始時刻 時
			this.SpecifyTimeHour.Value = (decimal)m_db.n2_StartTime_Hour;
			// 2:開始時刻 分
			this.SpecifyTimeMinute.Value = (decimal)m_db.n2_StartTime_Minute;
			// 3:周期 m秒
			this.CycleTime.Value = (decimal)m_db.n2_CyclicTime;
			// 4:機器 自動ON
			this.DeviceAutoOnOff.Checked = m_db.n2_Dev1AutoOnOff;
			// 5の1:機器(ビット-ワード)番号
			this.ucMachineSymbolEditPanel.SetInitParameter(m_db.TriggerNodeID, m_db.n2_Dev1MachineID, m_db.n2_Dev1Type, m_db.n2_Dev1);
			// Same loading sequence as Tab1_ResumeBinding, but reading the n2_ fields of the
			// second condition.
			this.ucCompareSymbolEditPanel.SetInitParameter(m_db.TriggerNodeID, m_db.n2_Dev1MachineID, m_db.n2_Dev1Type, m_db.n2_Dev1);
			// 6:比較
			this.Compare.SelectedValue = m_db.n2_Comparison;
			// 7:定数
			this.Const.Checked = m_db.n2_ConstFlag;
			// 7:定数 数値
			this.ConstData.Text = m_db.n2_ConstData;
			// 8の1:機器(ビット-ワード)番号
			this.CompareMachine2.SelectedValue = m_db.n2_Dev2MachineID;
			this.txtCompareSymbol2.NodeID = m_db.TriggerNodeID;
			// Same fallback as the first tab: the combo's selection wins, and the stored
			// n2_Dev2MachineID is used only when the combo has nothing selected.
			this.txtCompareSymbol2.MachineID = (cbCompareMachine2.SelectedValue != null) ? (int)cbCompareMachine2.SelectedValue : m_db.n2_Dev2MachineID;
			this.txtCompareSymbol2.DataType = ucMachineSymbolEditPanel.DataType;
			// Set after NodeID, MachineID and DataType, as in the first-tab loader.
			this.txtCompareSymbol2.Text = m_db.n2_Dev2;
			// 9:接続NodeID
			this.ConnectNode.SelectedValue = m_db.n2_ConnectNodeID;
			// 10:期限付きトリガ
			this.LimitedTimeOffer.Checked = m_db.n2_LimitedTimeOffer;
			// 11:有効時間 開始時 時
			this.StartTimeHour.Value = (decimal)m_db.n2_StartTime_Hour;
			// 12:有効時間 開始時 分
			this.StartTimeMinute.Value = (decimal)m_db.n2_StartTime_Minute;
			// 13:有効時間 終了時 時
			this.EndTimeHour.Value = (decimal)m_db.n2_EndTime_Hour;
			// 14:有効時間 終了時 分
			this.EndTimeMinute.Value = (decimal)m_db.n2_EndTime_Minute;
			// 15:最速チェック
			this.QuickestCheck.Checked = m_db.n2_QuickestCheck;
			// 16:機器監視周期 m秒
			this.CheckCycle.Value = (decimal)m_db.n2_CyclicTime;
		}
		#endregion

		#region コントロール表示更新関係
		/// <summary>
		/// 設定を元にコントロールを初期化する
		/// </summary>
		public void ResumeBinding()
		{
			// If InitParameter has not been called yet there is nothing to load, so this does
			// nothing rather than touch a null m_db.
			if (m_db == null)
			{
				// 初期化は呼ばれていない。
			}
			else if (!m_bSecondTab)
			{
				// Reloads from the wrapper that InitParameter attached. Unlike InitParameter, the
				// machine tables are not refilled.
				Tab1_ResumeBinding();
			}
			else
			{
				Tab2_ResumeBinding();
			}
		}

		/// <summary>
		/// 最新のデータにコントロールを更新する
		/// </summary>
		public void UpDate()
		{
			// The guard is held so the assignments inside ResumeBinding do not fire the handlers
			// that write back into m_db.
			m_bInitialize = true;
			// This reloads the current m_db values, for example after the host has changed the
			// wrapper outside this control.
			ResumeBinding();
			m_bInitialize = false;
		}
		#endregion

		#region イベント

		#region Check
		/// <summary>
		/// The order matters here. Visibility is switched first. Then listeners hear of the type
		/// change and may update the bound data. Only then are the controls reloaded from m_db. The
		/// guard flag stays set throughout, so reloading does not echo values back into m_db.
		/// </summary>
		private void ucTriggerTypeSelector_SelectedChanged(object sender, System.EventArgs e)
		{
			// A type change that arrives while loading or saving is ignored, so it cannot start a
			// second reload inside the first.
			if (m_bInitialize) return;

			try
			{
				m_bInitialize = true;
				// Reads ConditionType from the selector, which already holds the new value when
				// this event fires.
				ConditionTypeVisibleSet();
				if (conditionTypeChanged != null) conditionTypeChanged(this, e);
				// Reloads the tab chosen by m_bSecondTab, so the controls show whatever the
				// listeners left in m_db.
				ResumeBinding();
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		/// <summary>
		/// Node, machine and data type are refreshed each time the box gains focus. Symbol lookup
		/// then uses the current trigger node and first-device type even if they changed after
		/// loading.
		/// </summary>
		private void txtCompareSymbol2_Enter(object sender, System.EventArgs e)
		{
			// With no machine selected, the box keeps its earlier context. m_db must already be
			// set, because the trigger node is read from it.
			if (cbCompareMachine2.SelectedValue != null)
			{
				this.txtCompareSymbol2.NodeID = m_db.TriggerNodeID;
				this.txtCompareSymbol2.MachineID = (int)cbCompareMachine2.SelectedValue;
				this.txtCompareSymbol2.DataType = ucMachineSymbolEditPanel.DataType;
			}
		}

		/// <summary>
		/// This handler has no guard, so it also runs while values are being loaded. The enabled
		/// state of the time-window fields therefore always follows the checkbox.
		/// </summary>
		private void checkLimitedTimeOffer_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Example: unchecking the box disables all eight start and end hour/minute controls.
			// Their values stay in m_db unchanged.
			nudStartTimeHour.Enabled = checkLimitedTimeOffer.Checked;
			lblStartTimeHour.Enabled = checkLimitedTimeOffer.Checked;
			nudStartTimeMinute.Enabled = checkLimitedTimeOffer.Checked;
			lblStartTimeMinute.Enabled = checkLimitedTimeOffer.Checked;
			nudEndTimeHour.Enabled = checkLimitedTimeOffer.Checked;
			lblEndTimeHour.Enabled = checkLimitedTimeOffer.Checked;
			nudEndTimeMinute.Enabled = checkLimitedTimeOffer.Checked;
			lblEndTimeMinute.Enabled = checkLimitedTimeOffer.Checked;

		}

		/// <summary>
		/// A polling cycle only applies when quickest check is off.
		/// </summary>
		private void checkQuickestCheck_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Example: checking quickest check disables the cycle spinner and its unit label.
			// lblCheckCycle itself keeps its state.
			nudCheckCycle.Enabled = !(checkQuickestCheck.Checked);
			lblCheckCycleUnit.Enabled = !(checkQuickestCheck.Checked);
		}

		/// <summary>
		/// A constant and a second device are mutually exclusive operands. Only the one in use
		/// stays editable.
		/// </summary>
		private void checkConst_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Example: checked enables txtConst and disables the second machine and symbol.
			// Neither side's stored value is cleared. ConstFlag alone decides which one validation
			// examines.
			txtConst.Enabled = checkConst.Checked;
			cbCompareMachine2.Enabled = !(checkConst.Checked);
			txtCompareSymbol2.Enabled = !(checkConst.Checked);
		}
		
		/// <summary>
		/// A zero value is detected here but nothing is done with it, and validation is never
		/// cancelled.
		/// </summary>
		private void NumericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The zero test at the end of this method compares against this value.
			decimal dezero = new decimal(0);
			decimal devalue =  ((NumericUpDown)sender).Value;
			// Mono's box takes the first change of its text after the program set it (the same
			// text) for its own and keeps the old value, so a one-key entry such as 8 was lost: the
			// text left in the box is its value, kept within the box's range as the box keeps it.
			NumericUpDown box = (NumericUpDown)sender;
			// Receives the parsed text when TryParse succeeds.
			decimal detyped;
			// Parsing uses the current culture. Unparsable text, such as an empty box, leaves
			// Value as it is. Example: text "8" with Value 0 sets Value to 8. Text "75" in a
			// minute box is clamped to its Maximum of 59. Setting Value raises ValueChanged, so
			// the handler stores the new value in m_db unless the guard is set.
			if (decimal.TryParse(box.Text, out detyped) && detyped != devalue)
				box.Value = Math.Min(Math.Max(detyped, box.Minimum), box.Maximum);
			if (dezero.Equals(devalue))
			{
			}
		}

		/// <summary>
		/// 比較元機器
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int Dev1MachineSelectedValue
		{
			// Returns the machine from whichever device panel is visible for the current condition
			// type. It returns -1 when neither panel is shown, such as for time or node triggers.
			get
			{
				// ConditionTypeVisibleSet never shows both panels at once, because their
				// condition-type lists do not overlap. Checking the plain panel first therefore
				// picks the one in use.
				if (this.ucMachineSymbolEditPanel.Visible)
				{
					return this.ucMachineSymbolEditPanel.MachineID;
				}
				else if(this.ucCompareSymbolEditPanel.Visible)
				{
					return this.ucCompareSymbolEditPanel.MachineID;
				}
				else
				{
					return -1;
				}
			}
			// Example: setting 5 makes both panels show machine 5. The getter then returns 5
			// whichever panel is visible.
			set
			{
				// Both panels are written so the value survives a later switch between a
				// device-state and a device-compare condition type.
				ucMachineSymbolEditPanel.MachineID = value;
				ucCompareSymbolEditPanel.MachineID = value;
			}
		}
		/// <summary>
		/// 比較元シンボル名称
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string Dev1
		{
			// Returns an empty string when no device panel is visible.
			get
			{
				// Uses the same visibility rule as Dev1MachineSelectedValue, so the machine and
				// symbol that are read back always come from the same panel.
				if (this.ucMachineSymbolEditPanel.Visible)
				{
					return this.ucMachineSymbolEditPanel.Text;
				}
				else if (this.ucCompareSymbolEditPanel.Visible)
				{
					return this.ucCompareSymbolEditPanel.Text;
				}
				else
				{
					return "";
				}
			}
			set
			{
				// Both panels receive the text, so a switch between device-state and
				// device-compare types keeps the symbol.
				ucMachineSymbolEditPanel.Text = value;
				ucCompareSymbolEditPanel.Text = value;
			}
		}
		/// <summary>
		/// Passes through to the selector. The layout can change which types the selector offers,
		/// so visibility is recomputed in the setter.
		/// </summary>
		public bool GPTypeLayout
		{
			get
			{
				return this.ucTriggerTypeSelector.GPTypeLayout;
			}
			set
			{
				// Visibility depends on the selector's layout and type, so it is recomputed after
				// every change.
				this.ucTriggerTypeSelector.GPTypeLayout = value;
				ConditionTypeVisibleSet();
			}
		}
		/// <summary>
		/// Setting this only switches panel visibility. It neither reloads the controls nor writes
		/// the type into m_db.
		/// </summary>
		public byte ConditionType
		{
			get
			{
				return this.ucTriggerTypeSelector.ConditionType;
			}
			set
			{
				this.ucTriggerTypeSelector.ConditionType = value;
				ConditionTypeVisibleSet();
			}
		}
		/// <summary>
		/// These accessors return the live inner controls. The loaders assign values through them,
		/// and callers can too. Any such assignment raises the matching ValueChanged or
		/// CheckedChanged handler, which writes to m_db unless m_bInitialize is set.
		/// </summary>
		public NumericUpDown SpecifyTimeHour
		{
			get
			{
				return this.nudSpecifyTimeHour;
			}
		}
		public NumericUpDown SpecifyTimeMinute
		{
			get
			{
				return this.nudSpecifyTimeMinute;
			}
		}
		public NumericUpDown CycleTime
		{
			get
			{
				return this.nudCycleTime;
			}
		}
		/// <summary>
		/// The machine combo inside the plain device panel, exposed so callers can read or set the
		/// first-device machine directly.
		/// </summary>
		public ComboBox DeviceMachine
		{
			get
			{
				return this.ucMachineSymbolEditPanel.MachineComboBox;
			}
		}
		public Symbol.Controls.SymbolEditTextBox DeviceSymbol
		{
			get
			{
				return this.ucMachineSymbolEditPanel.InnerSymbolEditBox;
            }
		}
		public CheckBox DeviceAutoOnOff
		{
			get
			{
				return this.checkDeviceAutoOnOff;
			}
		}
		/// <summary>
		/// The compare panel's own machine combo and symbol box stand for the first operand of a
		/// comparison, not the second.
		/// </summary>
		public ComboBox CompareMachine1
		{
			get
			{
				return this.ucCompareSymbolEditPanel.MachineComboBox;
			}
		}
		public Symbol.Controls.SymbolEditTextBox CompareSymbol1
		{
			get
			{
				return this.ucCompareSymbolEditPanel.InnerSymbolEditBox;
			}
		}
		public ComboBox Compare
		{
			get
			{
				return this.cbCompare;
			}
		}
		public CheckBox Const
		{
			get
			{
				return this.checkConst;
			}
		}
		public TextBox ConstData
		{
			get
			{
				return this.txtConst;
			}
		}
		/// <summary>
		/// The second-operand machine list, bound to m_dtTmpMachine2 with an int ID as
		/// SelectedValue.
		/// </summary>
		public ComboBox CompareMachine2
		{
			get
			{
				return this.cbCompareMachine2;
			}
		}
		public Symbol.Controls.SymbolEditTextBox CompareSymbol2
		{
			get
			{
				return this.txtCompareSymbol2;
			}
		}
		/// <summary>
		/// Bound to the filtered, ID-sorted node view, so SelectedValue is a node ID or null when
		/// nothing is selected.
		/// </summary>
		public ComboBox ConnectNode
		{
			get
			{
				return this.cbNode;
			}
		}
		public CheckBox LimitedTimeOffer
		{
			get
			{
				return this.checkLimitedTimeOffer;
			}
		}
		public NumericUpDown StartTimeHour
		{
			get
			{
				return this.nudStartTimeHour;
			}
		}
		public NumericUpDown StartTimeMinute
		{
			get
			{
				return this.nudStartTimeMinute;
			}
		}
		public NumericUpDown EndTimeHour
		{
			get
			{
				return this.nudEndTimeHour;
			}
		}
		public NumericUpDown EndTimeMinute
		{
			get
			{
				return this.nudEndTimeMinute;
			}
		}
		public CheckBox QuickestCheck
		{
			get
			{
				return this.checkQuickestCheck;
			}
		}
		public NumericUpDown CheckCycle
		{
			get
			{
				return this.nudCheckCycle;
			}
		}
		#endregion

		[System.ComponentModel.Browsable(false)]
		public short DeviceType
		{
			// The two comparison types are exactly those for which gbCompare is visible, so the
			// data type is read from the panel the user can see.
			get
			{
				// Comparison conditions keep their first device in the compare panel, and every
				// other type uses the plain device panel.
				if (this.ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_GREATER_EQUAL
					|| this.ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_LESS_EQUAL)
				{
					return ucCompareSymbolEditPanel.DataType;
				}
				else
				{
					return ucMachineSymbolEditPanel.DataType;
				}
			}
			set
			{
				// Both panels are set so they stay in step regardless of which one is currently
				// shown.
				ucMachineSymbolEditPanel.DataType = value;
				ucCompareSymbolEditPanel.DataType = value;
			}
		}
		#endregion

		#region 便利メソッド
		/// <summary>
		/// Replaces the designer texts with strings from StringManager, under keys built by
		/// GetLocalString. Controls not listed here keep their resource-file text.
		/// </summary>
		private void InitializeString()
		{
			lblMessage.Text					= GetLocalString("lblMessage.Text");
			lblSpecifyTime.Text				= GetLocalString("lblSpecifyTime.Text");
			lblSpecifyTimeHour.Text			= GetLocalString("lblSpecifyTimeHour.Text");
			lblSpecifyTimeMinute.Text		= GetLocalString("lblSpecifyTimeMinute.Text");
			lblCycleTime.Text				= GetLocalString("lblCycleTime.Text");
			lblCycleTimeUnit.Text			= GetLocalString("lblCycleTimeUnit.Text");
			checkLimitedTimeOffer.Text		= GetLocalString("checkLimitedTimeOffer.Text");
			lblStartTimeHour.Text			= GetLocalString("lblStartTimeHour.Text");
			lblStartTimeMinute.Text			= GetLocalString("lblStartTimeMinute.Text");
			lblEndTimeHour.Text				= GetLocalString("lblEndTimeHour.Text");
			lblEndTimeMinute.Text			= GetLocalString("lblEndTimeMinute.Text");
			// The auto ON/OFF checkbox starts with the ON caption. ConditionTypeVisibleSet swaps
			// it to the OFF caption for down-edge triggers.
			checkDeviceAutoOnOff.Text		= GetLocalString("checkDeviceAutoOnOff.Text.On");
			lblCheckCycle.Text				= GetLocalString("lblCheckCycle.Text");
			checkQuickestCheck.Text			= GetLocalString("checkQuickestCheck.Text");
			lblCheckCycleUnit.Text			= GetLocalString("lblCheckCycleUnit.Text");
			gbCompare.Text					= GetLocalString("gbCompare.Text");
			checkConst.Text					= GetLocalString("checkConst.Text");
			lblCompareMachine2.Text			= GetLocalString("lblCompareMachine2.Text");
			lblCompareSymbol2.Text			= GetLocalString("lblCompareSymbol2.Text");
			lblNode.Text					= GetLocalString("lblNode.Text");
		}
		private string GetLocalString(string keyword)
		{
			// Every key is prefixed with this class's full name, so "lblNode.Text" is looked up as
			// "DradeVia.Action.Controls.TriggerEditor.lblNode.Text".
			string keymain = "DradeVia.Action.Controls.TriggerEditor.";
			// Example: "lblCycleTime.Text" becomes
			// "DradeVia.Action.Controls.TriggerEditor.lblCycleTime.Text" before lookup.
			return ObsaTia.Class.StringManager.GetString(keymain + keyword);
		}

		private void InitializeControls()
		{
			// When the shared tables are not initialized, nothing is bound. The combo boxes then
			// stay empty and SelectedValue stays null.
			if (ObsaTia.Class.TableManager.IsInitialized)
			{
				try
				{
					// The guard is set because assigning DataSource can raise selection events,
					// and those must not reach the handlers that write to m_db.
					m_bInitialize = true;

					// シンボル検索用データ
					m_dtTmpMachine1.Columns.Add("ID", typeof(int));
					// Both machine tables use ID and Name columns, matching the DisplayMember and
					// ValueMember set below.
					m_dtTmpMachine1.Columns.Add("Name", typeof(string));
					// Clone copies only the ID/Name schema, not rows, so both machine tables share
					// one layout. The columns must therefore be added before this line.
					m_dtTmpMachine2 = m_dtTmpMachine1.Clone();

					// The table is still empty here. InitParameter fills it for the trigger's
					// node, and only then does the combo get items.
					this.cbCompareMachine2.DataSource = m_dtTmpMachine2;
					cbCompareMachine2.DisplayMember = "Name";
					cbCompareMachine2.ValueMember = "ID";

					// 比較
					m_dtCompare.Columns.Add("ID", typeof(int));
					m_dtCompare.Columns.Add("Name", typeof(string));
					// Each comparison's ID is its index in CompareStrings, so the stored
					// Comparison value is that index. For example, the third string is stored as
					// 2.
					for (int i = 0; i < ObsaTia.Class.T_Trigger.CompareStrings.Length; i++)
					{
						// Example: if CompareStrings has three entries, rows (0, first), (1,
						// second) and (2, third) are added in that order.
						m_dtCompare.Rows.Add(new object[]{
														 i,
														 ObsaTia.Class.T_Trigger.CompareStrings[i],
													 });
					}
					// Rows are committed before binding, so the table starts with no pending
					// changes.
					m_dtCompare.AcceptChanges();
					// DisplayMember and ValueMember make SelectedValue the int index that
					// cbCompare_SelectedValueChanged converts to a byte.
					cbCompare.DataSource = m_dtCompare;
					cbCompare.DisplayMember = "Name";
					cbCompare.ValueMember = "ID";

					// Nodeリスト(自ノード以外)
					DataView dvNode = new DataView(ObsaTia.Class.TableManager.NPJTables.NodeProperty);
					dvNode.Sort = "ID";
					// Rows whose NodeType column equals this value are excluded from the list. The
					// value is used as it stands.
					short ownNodeType = 2;
					// Nodes whose NodeType equals ownNodeType are filtered out, and the rest are
					// listed sorted by ID.
					dvNode.RowFilter = ObsaTia.Class.NodePropertyColumn.NodeType.ToString()
										+ " <> " + ownNodeType.ToString();
					cbNode.DataSource = dvNode;
					// Column names again come from NodePropertyColumn members: My is shown and
					// NodeID becomes SelectedValue.
					cbNode.DisplayMember = ObsaTia.Class.NodePropertyColumn.My.ToString();
					cbNode.ValueMember = ObsaTia.Class.NodePropertyColumn.NodeID.ToString();

				}
				finally
				{
					// The guard is cleared even if a table or binding step throws.
					m_bInitialize = false;
				}
			}
		}
		/// <summary>
		/// Each panel is visible only for the condition types listed against it. The time window
		/// applies to every cyclic and device type, and the polling cycle applies to every device
		/// type.
		/// </summary>
		private void ConditionTypeVisibleSet()
		{
			// Example: CONDITION_TIME_SPECIFIED shows pnlSpecifyTime alone. CONDITION_TIME_CYCLIC
			// shows pnlCycleTime and the validity window. The node types show only pnlNode.
			this.pnlSpecifyTime.Visible			= (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_TIME_SPECIFIED);
			this.pnlCycleTime.Visible			= (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_TIME_CYCLIC);
			// CONDITION_DEVICE_LESS_WORD_VALUE uses the plain device panel, not gbCompare. The
			// validation methods group it the same way.
			this.ucMachineSymbolEditPanel.Visible			= (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_IS_OFF)
																|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_IS_ON)
																|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_LESS_WORD_VALUE)
																|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_UP_EDGE)
																|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_DOWN_EDGE);
			this.checkDeviceAutoOnOff.Visible	= (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_UP_EDGE)
												|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_DOWN_EDGE);
			// gbCompare carries its own first-device panel, so for these two types
			// ucMachineSymbolEditPanel is hidden and the getters fall through to
			// ucCompareSymbolEditPanel.
			this.gbCompare.Visible				= (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_GREATER_EQUAL)
												|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_LESS_EQUAL);
			this.pnlNode.Visible				= (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_NODE_IS_ON)
												|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_NODE_IS_OFF);
			this.pnlLimitedTimeOffer.Visible	= (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_TIME_CYCLIC)
												|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_IS_OFF)
												|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_IS_ON)
												|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_LESS_WORD_VALUE)
												|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_UP_EDGE)
												|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_DOWN_EDGE)
												|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_GREATER_EQUAL)
												|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_LESS_EQUAL);
			this.pnlCheckCycle.Visible			= (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_IS_OFF)
												|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_IS_ON)
												|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_LESS_WORD_VALUE)
												|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_UP_EDGE)
												|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_DOWN_EDGE)
												|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_GREATER_EQUAL)
												|| (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_LESS_EQUAL);
			// The same checkbox is reused for both edge types, with only its caption changed to
			// match the edge direction.
			if (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_UP_EDGE)
			{
				// Only the two edge types change the caption. For other types the checkbox is
				// hidden, so its last caption does not matter.
				this.checkDeviceAutoOnOff.Text = GetLocalString("checkDeviceAutoOnOff.Text.On");
			}
			if (ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_DOWN_EDGE)
			{
				this.checkDeviceAutoOnOff.Text = GetLocalString("checkDeviceAutoOnOff.Text.Off");
			}
		}
		#endregion

		#region イベント(その他) 更新

		#region ucMachineSymbolEditPanel

		/// <summary>
		/// Reassigning the node on entry covers a trigger whose node changed after loading. m_db
		/// must already be set.
		/// </summary>
		void ucMachineSymbolEditPanel_Enter(object sender, EventArgs e)
		{
			// The node is reassigned on every entry, so symbol lookup always uses the trigger node
			// held in m_db.
			ucMachineSymbolEditPanel.NodeID = m_db.TriggerNodeID;
		}

		private void ucMachineSymbolEditPanel_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Fired when the user picks another machine in the compare panel. Because gbCompare is
		/// visible, both getters read from the compare panel.
		/// </summary>
		void ucCompareSymbolEditPanel_MachineEdited(object sender, EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				// The machine and symbol are both read back through the visibility-aware getters.
				// They are saved together so the stored symbol matches the newly chosen machine.
				m_db.Dev1MachineID(Dev1MachineSelectedValue, m_bSecondTab);
				m_db.Dev1(Dev1, m_bSecondTab);
				// RequestUpdate is raised while the guard is still set, so any reload the host
				// starts from it does not write back into m_db.
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}

		/// <summary>
		/// Stores the symbol and its data type for the first operand of a comparison, then updates
		/// the second operand to match.
		/// </summary>
		void ucCompareSymbolEditPanel_SymbolEdited(object sender, EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.Dev1(ucCompareSymbolEditPanel.Text, m_bSecondTab);
				m_db.Dev1Type(ucCompareSymbolEditPanel.DataType, m_bSecondTab);
				// When the first operand's type changes, the second operand takes the same type.
				// Dev2 is re-saved so it stays consistent with that type.
				this.txtCompareSymbol2.DataType = ucCompareSymbolEditPanel.DataType;
				// The second operand's current text is saved again, so m_db holds it as it stands
				// after the type change.
				m_db.Dev2(this.txtCompareSymbol2.Text, m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}

		/// <summary>
		/// Same save as the compare-panel version. Here the getters read from
		/// ucMachineSymbolEditPanel because it is the visible panel.
		/// </summary>
		void ucMachineSymbolEditPanel_MachineEdited(object sender, EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.Dev1MachineID(Dev1MachineSelectedValue, m_bSecondTab);
				m_db.Dev1(Dev1, m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}

		/// <summary>
		/// Unlike the compare-panel handler, this one does not touch the second operand, which
		/// plain device conditions do not use.
		/// </summary>
		void ucMachineSymbolEditPanel_SymbolEdited(object sender, EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.Dev1(ucMachineSymbolEditPanel.Text, m_bSecondTab);
				m_db.Dev1Type(ucMachineSymbolEditPanel.DataType, m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		#endregion

		#endregion

		#region イベント(その他) 値
		/// <summary>
		/// Every value handler below follows the same pattern. It returns if the guard is set,
		/// raises the guard, writes one field for the tab chosen by m_bSecondTab, raises
		/// RequestUpdate, and clears the guard in finally.
		/// </summary>
		private void nudSpecifyTimeHour_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				// The specified-time fields and the validity-window start fields write the same
				// StartTime fields in m_db. An edit to either is therefore stored in one place.
				m_db.StartTime_Hour((byte)(nudSpecifyTimeHour.Value), m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		/// <summary>
		/// Writes the same StartTime_Minute field as nudStartTimeMinute_ValueChanged.
		/// </summary>
		private void nudSpecifyTimeMinute_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.StartTime_Minute((byte)(nudSpecifyTimeMinute.Value), m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		private void nudCycleTime_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				// Cycle time and the device polling cycle both write CyclicTime. The upper limit
				// of 86400000 ms equals 24 × 60 × 60 × 1000, which is one day.
				m_db.CyclicTime((int)(nudCycleTime.Value), m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		/// <summary>
		/// Stores the auto ON/OFF flag for edge triggers. The caption differs by edge, but the
		/// stored field is the same.
		/// </summary>
		private void checkDeviceAutoOnOff_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.Dev1AutoOnOff(checkDeviceAutoOnOff.Checked, m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		/// <summary>
		/// Example: choosing the third comparison gives SelectedValue 2. That becomes the string
		/// "2" and is parsed to byte 2 before it is stored.
		/// </summary>
		private void cbCompare_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				// The selected value is an index into CompareStrings. byte.Parse accepts only
				// values from 0 to 255.
				int selectedvalue = ((int)cbCompare.SelectedValue);
				m_db.Comparison(byte.Parse(selectedvalue.ToString()), m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		/// <summary>
		/// Stores only the flag. checkConst_CheckStateChanged separately switches which operand
		/// controls are enabled.
		/// </summary>
		private void checkConst_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.ConstFlag(checkConst.Checked, m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		/// <summary>
		/// Runs on every keystroke and stores the raw text. It is not parsed as a number here.
		/// </summary>
		private void txtConst_TextChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.ConstData(txtConst.Text, m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		/// <summary>
		/// SelectedValue is the int ID column of m_dtTmpMachine2.
		/// </summary>
		private void cbCompareMachine2_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				// The selected machine is stored and also pushed to the symbol box. The current
				// text is then saved again against the new machine.
				m_db.Dev2MachineID((int)cbCompareMachine2.SelectedValue, m_bSecondTab);
				// The symbol box must know the new machine before its text is saved against it on
				// the next line.
				this.txtCompareSymbol2.MachineID = (int)cbCompareMachine2.SelectedValue;
				m_db.Dev2(txtCompareSymbol2.Text, m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		/// <summary>
		/// TextEdited, AddressButtonClicked, SymbolValidated and SymbolTextChanged all save the
		/// same Dev2 text. Whichever way the second symbol changes, m_db ends up holding it.
		/// </summary>
		private void txtCompareSymbol2_TextEdited(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.Dev2(txtCompareSymbol2.Text, m_bSecondTab);
				m_db.GetDev2(m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		/// <summary>
		/// Saves the second symbol after the address button of the symbol box is used.
		/// </summary>
		private void txtCompareSymbol2_AddressButtonClicked(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.Dev2(txtCompareSymbol2.Text, m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}

		/// <summary>
		/// Saves the text once the symbol box has validated it.
		/// </summary>
		private void txtCompareSymbol2_SymbolValidated(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.Dev2(txtCompareSymbol2.Text, m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		
		/// <summary>
		/// SelectedIndexChanged fires during binding as well, but the guard set in
		/// InitializeControls and InitParameter keeps those calls from reaching m_db.
		/// </summary>
		private void cbNode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				// When no node is selected, 0 is stored as the connect node ID.
				if (cbNode.SelectedValue != null)
				{	m_db.ConnectNodeID((int)cbNode.SelectedValue, m_bSecondTab);	}
				else
				{	m_db.ConnectNodeID(0, m_bSecondTab); }
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		/// <summary>
		/// This handler stores the flag. The CheckStateChanged handler, which runs without a guard,
		/// updates the enabled state of the window fields.
		/// </summary>
		private void checkLimitedTimeOffer_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.LimitedTimeOffer(checkLimitedTimeOffer.Checked, m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		private void nudStartTimeHour_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				// The hour and minute spinners are capped at 23 and 59, so the byte casts stay in
				// range.
				m_db.StartTime_Hour((byte)(nudStartTimeHour.Value), m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		private void nudStartTimeMinute_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.StartTime_Minute((byte)(nudStartTimeMinute.Value), m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		/// <summary>
		/// The end hour is capped at 23 by its spinner, so the byte cast keeps the value.
		/// </summary>
		private void nudEndTimeHour_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.EndTime_Hour((byte)(nudEndTimeHour.Value), m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		private void nudEndTimeMinute_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.EndTime_Minute((byte)(nudEndTimeMinute.Value), m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		/// <summary>
		/// Stores the flag. checkQuickestCheck_CheckStateChanged enables or disables the polling
		/// cycle.
		/// </summary>
		private void checkQuickestCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.QuickestCheck(checkQuickestCheck.Checked, m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		/// <summary>
		/// Writes the same CyclicTime field as nudCycleTime, so the cycle shown for a cyclic-time
		/// trigger and the polling cycle of a device trigger are one stored value.
		/// </summary>
		private void nudCheckCycle_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.CyclicTime((int)(nudCheckCycle.Value), m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		/// <summary>
		/// Saves the second symbol whenever the symbol box reports a text change.
		/// </summary>
		private void txtCompareSymbol2_SymbolTextChanged(object sender, System.EventArgs e)
		{
			if (m_bInitialize) return;
			try
			{
				m_bInitialize = true;
				m_db.Dev2(txtCompareSymbol2.Text, m_bSecondTab);
				if (requestUpdate != null) requestUpdate(this, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}
		#endregion

		#region 入力チェック
		/// <summary>
		/// The first and second condition keep their parameters in different n1_/n2_ fields, so
		/// each has its own check method.
		/// </summary>
		public bool ErrorCheckAndFocus(string CaptionKey, bool bShowMessage)
		{
			//Page1とPage2でパラメータとデータ格納場所が違うのであえてメソッドを分けています。
			//_2をPage2用のメソッドとして使用しています。

			if (m_bSecondTab == false)
			{
				// The caption key is passed on unchanged as CaptionName and shown in brackets
				// before each warning.
				return ErrorCheckAndFocusCondtionOne(CaptionKey, bShowMessage);
			}
			else
			{
				return ErrorCheckAndFocusCondtionTwo(CaptionKey, bShowMessage);
			}
		}
		/// <summary>
		/// Checks run in a fixed order, and the first failure returns false, so only one warning is
		/// shown per call. Warnings appear and focus moves only when bShowMessage is set.
		/// </summary>
		public bool ErrorCheckAndFocusCondtionOne(string CaptionName, bool bShowMessage)
		{
			// One symbol wrapper is reused by each symbol-string check. Its Row is replaced before
			// each test.
			ObsaTia.Class.T_Symbol row = new ObsaTia.Class.T_Symbol();
            
			#region 機器、トリガ種類　入力チェック
			// For the plain device types the checks run in order: machine, empty symbol, symbol
			// string, data type. Example: a symbol left empty fails at the second check and is
			// reported as not input.
			if (m_db.n1_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_IS_OFF
				|| m_db.n1_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_IS_ON
				|| m_db.n1_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_LESS_WORD_VALUE
				|| m_db.n1_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_UP_EDGE
				|| m_db.n1_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_DOWN_EDGE)
			{
				//Machineチェック
				if (ObsaTia.Class.T_ConnectPLC.ContainMachine(m_db.TriggerNodeID, m_db.n1_Dev1MachineID) == false
					&& m_db.n1_Dev1MachineID != -1)
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.NO_SELECTED, "["+CaptionName+"]"+ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.MACHINE));
						ucMachineSymbolEditPanel.Focus();
					}
					return false;
				}
				//空欄チェック
				if (m_db.n1_Dev1 == "")
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.NOT_INPUT, "["+CaptionName+"]"+ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.SYMBOL));
						ucMachineSymbolEditPanel.Focus();
					}
					return false;
				}
				//Symbol文字列チェック
				row.Row = ucMachineSymbolEditPanel.GetOriginalSymbolRow(m_db.TriggerNodeID, m_db.n1_Dev1MachineID, m_db.n1_Dev1);
				// A symbol passes if it is a valid device string for that machine and type, or if
				// a symbol row is found for it. It fails only when both tests fail.
				if (ObsaTia.Class.T_ConnectPLC.IsDeviceString(m_db.TriggerNodeID, m_db.n1_Dev1MachineID, m_db.n1_Dev1Type, m_db.n1_Dev1) == false
					&& row.Row == null)
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.SYMBOL_STRING_ERROR, "["+CaptionName+"]"+m_db.n1_Dev1);
						ucMachineSymbolEditPanel.Focus();
					}
					return false;
				}
				//データ型チェック
				if (m_db.n1_Dev1Type == ObsaTia.Class.T_Symbol.SYMBOLTYPE_WRONG)
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.REQUEST_TO_SELECTE_DATATYPE_BECAUSE_DATATYPE_IS_UNKNOWN);
						ucMachineSymbolEditPanel.Focus();
					}
					return false;
				}
			}
			
			// The comparison types run the same four first-device checks against the compare
			// panel. In this branch only the data-type failure moves focus.
			if (m_db.n1_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_GREATER_EQUAL
				|| m_db.n1_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_LESS_EQUAL)
			{
				//Machineチェック
				if (ObsaTia.Class.T_ConnectPLC.ContainMachine(m_db.TriggerNodeID, m_db.n1_Dev1MachineID) == false
					&& m_db.n1_Dev1MachineID != -1)
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.NO_SELECTED, "["+CaptionName+"]"+ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.MACHINE));
					}
					return false;
				}
				//空欄チェック
				if (m_db.n1_Dev1 == "")
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.NOT_INPUT, "["+CaptionName+"]"+ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.SYMBOL));
					}
					return false;
				}
				//Symbol文字列チェック
				row.Row = ucCompareSymbolEditPanel.GetOriginalSymbolRow(m_db.TriggerNodeID, m_db.n1_Dev1MachineID, m_db.n1_Dev1);
				if (ObsaTia.Class.T_ConnectPLC.IsDeviceString(m_db.TriggerNodeID, m_db.n1_Dev1MachineID, m_db.n1_Dev1Type, m_db.n1_Dev1) == false
					&& row.Row == null)
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.SYMBOL_STRING_ERROR, "["+CaptionName+"]"+m_db.n1_Dev1);
					}
					return false;
				}
				//データ型チェック
				if (m_db.n1_Dev1Type == ObsaTia.Class.T_Symbol.SYMBOLTYPE_WRONG)
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.REQUEST_TO_SELECTE_DATATYPE_BECAUSE_DATATYPE_IS_UNKNOWN);
						ucCompareSymbolEditPanel.Focus();
					}
					return false;
				}
				// The second-device checks apply only when comparing against another device, not
				// against a constant.
				if (m_db.n1_ConstFlag == false)
				{
					//Machineチェック
					if (ObsaTia.Class.T_ConnectPLC.ContainMachine(m_db.TriggerNodeID, m_db.n1_Dev2MachineID) == false
						&& m_db.n1_Dev2MachineID != -1)
					{
						if (bShowMessage)
						{
							ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.NO_SELECTED, "["+CaptionName+"]"+ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.MACHINE));
							txtConst.Focus();
						}
						return false;
					}
					//空欄チェック
					if (m_db.n1_Dev2 == "")
					{
						if (bShowMessage)
						{
							ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.NOT_INPUT, "["+CaptionName+"]"+ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.SYMBOL));
							txtCompareSymbol2.Focus();
						}
						return false;
					}
					//Symbol文字列チェック
					row.Row = txtCompareSymbol2.GetOriginalSymbolRow(m_db.TriggerNodeID, m_db.n1_Dev2MachineID, m_db.n1_Dev2);
					// The second device is validated with the first device's data type, matching
					// how its type is set when editing.
					if (ObsaTia.Class.T_ConnectPLC.IsDeviceString(m_db.TriggerNodeID, m_db.n1_Dev2MachineID, m_db.n1_Dev1Type, m_db.n1_Dev2) == false
						&& row.Row == null)
					{
						if (bShowMessage)
						{
							ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.SYMBOL_STRING_ERROR, "["+CaptionName+"]"+m_db.n1_Dev2);
							txtCompareSymbol2.Focus();
						}
						return false;
					}
				}
			}
			#endregion
			#region Node入力チェック
			// The node check reads the live combo rather than m_db. A list filtered to no rows, or
			// no selection, fails here.
			if (m_db.n1_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_NODE_IS_ON
				|| m_db.n1_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_NODE_IS_OFF)
			{
				//Machineチェック
				if (cbNode.SelectedValue == null || cbNode.SelectedIndex == -1)
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.NOT_INPUT, this.lblNode.Text);
						cbNode.Focus();
					}
					return false;
				}
			}


			#endregion
			// Reached only when every check that applies to the condition type has passed.
			// Time-based types have no checks here and always reach this line.
			return true;
		}
		/// <summary>
		/// Mirrors ErrorCheckAndFocusCondtionOne over the n2_ fields, with one extra first check
		/// for an unset condition type.
		/// </summary>
		public bool ErrorCheckAndFocusCondtionTwo(string CaptionName, bool bShowMessage)
		{
			ObsaTia.Class.T_Symbol row = new ObsaTia.Class.T_Symbol();

			#region Trigger 入力チェック
			// Only the second condition can be left unset. An unset second condition is reported
			// as no trigger selected.
			if (m_db.n2_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_NOT_INIT)
			{
				// This check runs before all others, so an unset second condition is reported as
				// no trigger selected and nothing else is examined.
				if (bShowMessage)
				{
					ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.NO_SELECTED_EX, CaptionName, ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.Trigger)); 
				}
				return false;
			}
			#endregion
			#region 機器Trigger入力チェック
			// In the second-condition device branches the warnings do not move focus, except for
			// the data-type checks.
			if (m_db.n2_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_IS_OFF
				|| m_db.n2_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_IS_ON
				|| m_db.n2_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_LESS_WORD_VALUE
				|| m_db.n2_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_UP_EDGE
				|| m_db.n2_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_DOWN_EDGE)
			{
				//Machineチェック
				if (ObsaTia.Class.T_ConnectPLC.ContainMachine(m_db.TriggerNodeID, m_db.n2_Dev1MachineID) == false
					&& m_db.n2_Dev1MachineID != -1)
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.NO_SELECTED, "["+CaptionName+"]"+ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.MACHINE));
					}
					return false;
				}
				//空欄チェック
				if (m_db.n2_Dev1 == "")
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.NOT_INPUT, "["+CaptionName+"]"+ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.SYMBOL));
					}
					return false;
				}
				//Symbol文字列チェック
				row.Row = ucMachineSymbolEditPanel.GetOriginalSymbolRow(m_db.TriggerNodeID, m_db.n2_Dev1MachineID, m_db.n2_Dev1);
				if (ObsaTia.Class.T_ConnectPLC.IsDeviceString(m_db.TriggerNodeID, m_db.n2_Dev1MachineID, m_db.n2_Dev1Type, m_db.n2_Dev1) == false
					&& row.Row == null)
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.SYMBOL_STRING_ERROR, "["+CaptionName+"]"+m_db.n2_Dev1);
					}
					return false;
				}
				//データ型チェック
				if (m_db.n2_Dev1Type == ObsaTia.Class.T_Symbol.SYMBOLTYPE_WRONG)
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.REQUEST_TO_SELECTE_DATATYPE_BECAUSE_DATATYPE_IS_UNKNOWN);
						ucMachineSymbolEditPanel.Focus();
					}
					return false;
				}
			}
			
			if (m_db.n2_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_GREATER_EQUAL
				|| m_db.n2_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_DEVICE_LESS_EQUAL)
			{
				//Machineチェック
				if (ObsaTia.Class.T_ConnectPLC.ContainMachine(m_db.TriggerNodeID, m_db.n2_Dev1MachineID) == false
					&& m_db.n2_Dev1MachineID != -1)
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.NO_SELECTED, "["+CaptionName+"]"+ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.MACHINE));
					}
					return false;
				}
				//空欄チェック
				if (m_db.n2_Dev1 == "")
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.NOT_INPUT, "["+CaptionName+"]"+ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.SYMBOL));
					}
					return false;
				}
				//Symbol文字列チェック
				row.Row = ucCompareSymbolEditPanel.GetOriginalSymbolRow(m_db.TriggerNodeID, m_db.n2_Dev1MachineID, m_db.n2_Dev1);
				if (ObsaTia.Class.T_ConnectPLC.IsDeviceString(m_db.TriggerNodeID, m_db.n2_Dev1MachineID, m_db.n2_Dev1Type, m_db.n2_Dev1) == false
					&& row.Row == null)
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.SYMBOL_STRING_ERROR, "["+CaptionName+"]"+m_db.n2_Dev1);
					}
					return false;
				}
				//データ型チェック
				if (m_db.n2_Dev1Type == ObsaTia.Class.T_Symbol.SYMBOLTYPE_WRONG)
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.REQUEST_TO_SELECTE_DATATYPE_BECAUSE_DATATYPE_IS_UNKNOWN);
						ucCompareSymbolEditPanel.Focus();
					}
					return false;
				}
				// The second-device checks apply only when the second condition compares against
				// another device. The second device is validated with n2_Dev1Type, as in the first
				// condition.
				if (m_db.n2_ConstFlag == false)
				{
					//Machineチェック
					if (ObsaTia.Class.T_ConnectPLC.ContainMachine(m_db.TriggerNodeID, m_db.n2_Dev2MachineID) == false
						&& m_db.n2_Dev2MachineID != -1)
					{
						if (bShowMessage)
						{
							ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.NO_SELECTED, "["+CaptionName+"]"+ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.MACHINE));
					   }
						return false;
					}
					//空欄チェック
					if (m_db.n2_Dev2 == "")
					{
						if (bShowMessage)
						{
							ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.NOT_INPUT, "["+CaptionName+"]"+ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.SYMBOL));
						}
						return false;
					}
					//Symbol文字列チェック
					row.Row = txtCompareSymbol2.GetOriginalSymbolRow(m_db.TriggerNodeID, m_db.n2_Dev2MachineID, m_db.n2_Dev2);
					if (ObsaTia.Class.T_ConnectPLC.IsDeviceString(m_db.TriggerNodeID, m_db.n2_Dev2MachineID, m_db.n2_Dev1Type, m_db.n2_Dev2) == false
						&& row.Row == null)
					{
						if (bShowMessage)
						{
							ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.SYMBOL_STRING_ERROR, "["+CaptionName+"]"+m_db.n2_Dev2);
						}
						return false;
					}
				}
			}
			#endregion
			#region Node入力チェック
			// As with the first condition, the node is read from the live combo, which shows the
			// node for the loaded tab.
			if (m_db.n2_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_NODE_IS_ON
				|| m_db.n2_ConditionType == ObsaTia.Class.T_Trigger.CONDITION_NODE_IS_OFF)
			{
				//Machineチェック
				if (cbNode.SelectedValue == null || cbNode.SelectedIndex == -1)
				{
					if (bShowMessage)
					{
						ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_EDIT, APSTEnv.MMK.NOT_INPUT, this.lblNode.Text);
						cbNode.Focus();
					}
					return false;
				}
			}


			#endregion
			// Reached only when no check that applies to the second condition's type failed.
			return true;
		}
		#endregion

		#region フォーム表示メソッド
		/// <summary>
		/// m_bFirstPaint is set to true on the first paint and stays true after that.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			// The base class paints first, so the control draws normally before the flag is set.
			base.OnPaint (e);
			if (m_bFirstPaint == false)
			{
				m_bFirstPaint = true;
			}
		}
		#endregion

		#endregion
	}
}
