/*
 * Shows one transfer source as a row of four bordered labels (node and machine, device or
 * constant, data type, count). For each command DataRow added, it also shows a crank arrow leading
 * right to a DistributeRecieveItem, and these items are stacked top to bottom. Three parallel
 * lists hold the row, its arrow and its item at the same index. An eight-slot width table places
 * everything: slots 0-3 size the labels, slot 4 the arrow gap and slots 5-7 go to every item.
 * SourceEqual lets a caller decide whether a new row shares this source, and clicks become
 * CurrentChanged and EditDoubleClicked.
 */
#region using

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DradeVia.Action.Controls;

using ObsaTia.Class;
using ObsaTia.Controls;

using NPJDb;
#endregion

namespace DradeVia.Action {
    /// <summary>
    /// A user control that groups command rows sharing one source and highlights them together. Add
    /// must be called per row; the width table and the three lists must stay in step for WidthReset
    /// and HeightReset to lay it out.
    /// </summary>
    public class DistributeItem : System.Windows.Forms.UserControl {
        readonly Color m_cDefault   = System.Drawing.SystemColors.Window;
        /// <summary>
        /// Background used by the four labels while the group is current; m_cDefault restores the
        /// window color.
        /// </summary>
        readonly Color m_cCurrent   = Color.FromArgb(216, 228, 248);

        bool m_bCurrent = false;
        /// <summary>
        /// Written into the Sequence column of every row, both by the Sequence setter and by Add
        /// for rows added later.
        /// </summary>
        int m_iSequence;

        System.Windows.Forms.Label lbNodeMachine;
        System.Windows.Forms.Label lbDeviceConst;
        System.Windows.Forms.Label lbDataType;
        System.Windows.Forms.Label lbNumber;
        private System.ComponentModel.Container components = null;
        
        /// <summary>
        /// m_alCommand, m_alItems and m_alArrow are filled together in Add, so index i in each
        /// refers to the same row.
        /// </summary>
        System.Collections.ArrayList m_alCommand   = new ArrayList();
        System.Collections.ArrayList m_alItems     = new ArrayList();
        System.Collections.ArrayList m_alArrow     = new ArrayList();
        /// <summary>
        /// Slots 0-3 are label widths, slot 4 the arrow width, slots 5-7 the column widths handed
        /// to each receive item. With these defaults the arrow starts at 88+96+64+48 = 296 and the
        /// items start at 296+48 = 344, though InitializeControls overwrites slots 0-3 with the
        /// label widths.
        /// </summary>
        System.Int32[] m_iItemWidth = { 88, 96, 64, 48, 48, 88, 88, 64 };
        /// <summary>
        /// When false, clicks on receive items no longer change the highlight or raise
        /// CurrentChanged.
        /// </summary>
        bool m_bCanSelect = true;

		//表示するアイテムが選択された時に発生するイベント
		public event System.EventHandler CurrentChanged;
        //表示するアイテムの編集が要求された時に発生するイベント
		public event System.EventHandler EditDoubleClicked;
        public DistributeItem() {
            InitializeComponent();
            InitializeControls();
        }
        /// <summary>
        /// Sequence is set before Add so that Add stamps the value into the first row; widths are
        /// applied last so WidthReset can place the arrow and item just created.
        /// </summary>
        public DistributeItem(DataRow row, int sequence, System.Int32[] widths) {
            InitializeComponent();
            InitializeControls();
            this.Sequence = sequence;
            Add(row);
            SetColumnWidth(widths);
        }
        /// <summary> 
        /// 使用されているリソースに対してクリーンアップを実行します

        /// </summary>
        protected override void Dispose(bool disposing ) {
            // Only the designer container is disposed here; labels, arrows and items are children
            // in Controls and go with the base control.
            if( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }
	
        #region コンポーネント デザイナで生成されたコード 
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容 

        /// をコード エディタで変更しないでください。 

        /// </summary> 
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DistributeItem));
			this.lbNodeMachine = new System.Windows.Forms.Label();
			this.lbDeviceConst = new System.Windows.Forms.Label();
			this.lbDataType = new System.Windows.Forms.Label();
			this.lbNumber = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbNodeMachine
			// 
			this.lbNodeMachine.AccessibleDescription = resources.GetString("lbNodeMachine.AccessibleDescription");
			this.lbNodeMachine.AccessibleName = resources.GetString("lbNodeMachine.AccessibleName");
			this.lbNodeMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbNodeMachine.Anchor")));
			this.lbNodeMachine.AutoSize = ((bool)(resources.GetObject("lbNodeMachine.AutoSize")));
			this.lbNodeMachine.BackColor = System.Drawing.SystemColors.Window;
			this.lbNodeMachine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbNodeMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbNodeMachine.Dock")));
			this.lbNodeMachine.Enabled = ((bool)(resources.GetObject("lbNodeMachine.Enabled")));
			this.lbNodeMachine.Font = ((System.Drawing.Font)(resources.GetObject("lbNodeMachine.Font")));
			this.lbNodeMachine.Image = ((System.Drawing.Image)(resources.GetObject("lbNodeMachine.Image")));
			this.lbNodeMachine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNodeMachine.ImageAlign")));
			this.lbNodeMachine.ImageIndex = ((int)(resources.GetObject("lbNodeMachine.ImageIndex")));
			this.lbNodeMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbNodeMachine.ImeMode")));
			this.lbNodeMachine.Location = ((System.Drawing.Point)(resources.GetObject("lbNodeMachine.Location")));
			this.lbNodeMachine.Name = "lbNodeMachine";
			this.lbNodeMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbNodeMachine.RightToLeft")));
			this.lbNodeMachine.Size = ((System.Drawing.Size)(resources.GetObject("lbNodeMachine.Size")));
			this.lbNodeMachine.TabIndex = ((int)(resources.GetObject("lbNodeMachine.TabIndex")));
			this.lbNodeMachine.Text = resources.GetString("lbNodeMachine.Text");
			this.lbNodeMachine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNodeMachine.TextAlign")));
			this.lbNodeMachine.Visible = ((bool)(resources.GetObject("lbNodeMachine.Visible")));
			this.lbNodeMachine.Click += new System.EventHandler(this.ControlClick);
			this.lbNodeMachine.DoubleClick += new System.EventHandler(this.ItemDoubleClicked);
			// 
			// lbDeviceConst
			// 
			this.lbDeviceConst.AccessibleDescription = resources.GetString("lbDeviceConst.AccessibleDescription");
			this.lbDeviceConst.AccessibleName = resources.GetString("lbDeviceConst.AccessibleName");
			this.lbDeviceConst.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDeviceConst.Anchor")));
			this.lbDeviceConst.AutoSize = ((bool)(resources.GetObject("lbDeviceConst.AutoSize")));
			this.lbDeviceConst.BackColor = System.Drawing.SystemColors.Window;
			this.lbDeviceConst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbDeviceConst.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDeviceConst.Dock")));
			this.lbDeviceConst.Enabled = ((bool)(resources.GetObject("lbDeviceConst.Enabled")));
			this.lbDeviceConst.Font = ((System.Drawing.Font)(resources.GetObject("lbDeviceConst.Font")));
			this.lbDeviceConst.Image = ((System.Drawing.Image)(resources.GetObject("lbDeviceConst.Image")));
			this.lbDeviceConst.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDeviceConst.ImageAlign")));
			this.lbDeviceConst.ImageIndex = ((int)(resources.GetObject("lbDeviceConst.ImageIndex")));
			this.lbDeviceConst.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDeviceConst.ImeMode")));
			this.lbDeviceConst.Location = ((System.Drawing.Point)(resources.GetObject("lbDeviceConst.Location")));
			this.lbDeviceConst.Name = "lbDeviceConst";
			this.lbDeviceConst.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDeviceConst.RightToLeft")));
			this.lbDeviceConst.Size = ((System.Drawing.Size)(resources.GetObject("lbDeviceConst.Size")));
			this.lbDeviceConst.TabIndex = ((int)(resources.GetObject("lbDeviceConst.TabIndex")));
			this.lbDeviceConst.Text = resources.GetString("lbDeviceConst.Text");
			this.lbDeviceConst.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDeviceConst.TextAlign")));
			this.lbDeviceConst.Visible = ((bool)(resources.GetObject("lbDeviceConst.Visible")));
			this.lbDeviceConst.Click += new System.EventHandler(this.ControlClick);
			this.lbDeviceConst.DoubleClick += new System.EventHandler(this.ItemDoubleClicked);
			// 
			// lbDataType
			// 
			this.lbDataType.AccessibleDescription = resources.GetString("lbDataType.AccessibleDescription");
			this.lbDataType.AccessibleName = resources.GetString("lbDataType.AccessibleName");
			this.lbDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDataType.Anchor")));
			this.lbDataType.AutoSize = ((bool)(resources.GetObject("lbDataType.AutoSize")));
			this.lbDataType.BackColor = System.Drawing.SystemColors.Window;
			this.lbDataType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDataType.Dock")));
			this.lbDataType.Enabled = ((bool)(resources.GetObject("lbDataType.Enabled")));
			this.lbDataType.Font = ((System.Drawing.Font)(resources.GetObject("lbDataType.Font")));
			this.lbDataType.Image = ((System.Drawing.Image)(resources.GetObject("lbDataType.Image")));
			this.lbDataType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDataType.ImageAlign")));
			this.lbDataType.ImageIndex = ((int)(resources.GetObject("lbDataType.ImageIndex")));
			this.lbDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDataType.ImeMode")));
			this.lbDataType.Location = ((System.Drawing.Point)(resources.GetObject("lbDataType.Location")));
			this.lbDataType.Name = "lbDataType";
			this.lbDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDataType.RightToLeft")));
			this.lbDataType.Size = ((System.Drawing.Size)(resources.GetObject("lbDataType.Size")));
			this.lbDataType.TabIndex = ((int)(resources.GetObject("lbDataType.TabIndex")));
			this.lbDataType.Text = resources.GetString("lbDataType.Text");
			this.lbDataType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDataType.TextAlign")));
			this.lbDataType.Visible = ((bool)(resources.GetObject("lbDataType.Visible")));
			this.lbDataType.Click += new System.EventHandler(this.ControlClick);
			this.lbDataType.DoubleClick += new System.EventHandler(this.ItemDoubleClicked);
			// 
			// lbNumber
			// 
			this.lbNumber.AccessibleDescription = resources.GetString("lbNumber.AccessibleDescription");
			this.lbNumber.AccessibleName = resources.GetString("lbNumber.AccessibleName");
			this.lbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbNumber.Anchor")));
			this.lbNumber.AutoSize = ((bool)(resources.GetObject("lbNumber.AutoSize")));
			this.lbNumber.BackColor = System.Drawing.SystemColors.Window;
			this.lbNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbNumber.Dock")));
			this.lbNumber.Enabled = ((bool)(resources.GetObject("lbNumber.Enabled")));
			this.lbNumber.Font = ((System.Drawing.Font)(resources.GetObject("lbNumber.Font")));
			this.lbNumber.Image = ((System.Drawing.Image)(resources.GetObject("lbNumber.Image")));
			this.lbNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNumber.ImageAlign")));
			this.lbNumber.ImageIndex = ((int)(resources.GetObject("lbNumber.ImageIndex")));
			this.lbNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbNumber.ImeMode")));
			this.lbNumber.Location = ((System.Drawing.Point)(resources.GetObject("lbNumber.Location")));
			this.lbNumber.Name = "lbNumber";
			this.lbNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbNumber.RightToLeft")));
			this.lbNumber.Size = ((System.Drawing.Size)(resources.GetObject("lbNumber.Size")));
			this.lbNumber.TabIndex = ((int)(resources.GetObject("lbNumber.TabIndex")));
			this.lbNumber.Text = resources.GetString("lbNumber.Text");
			this.lbNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNumber.TextAlign")));
			this.lbNumber.Visible = ((bool)(resources.GetObject("lbNumber.Visible")));
			this.lbNumber.Click += new System.EventHandler(this.ControlClick);
			this.lbNumber.DoubleClick += new System.EventHandler(this.ItemDoubleClicked);
			// 
			// DistributeItem
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lbNumber);
			this.Controls.Add(this.lbDataType);
			this.Controls.Add(this.lbDeviceConst);
			this.Controls.Add(this.lbNodeMachine);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DistributeItem";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Click += new System.EventHandler(this.ControlClick);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event

        /// <summary>
        /// クリックイベント
        /// </summary>
        private void ControlClick(object sender, System.EventArgs e) 
		{
			// Any click on the control or one of its labels reports this whole group as the
			// sender.
			if(CurrentChanged != null) 
			{
				CurrentChanged(this,e);
			}
		}
        /// <summary>
        /// Handler for CurrentChanged from any receive item: one selected item lights up every item
        /// of the group, then the event is passed on with this control as sender.
        /// </summary>
        private void CurrentItemChanged(object sender, System.EventArgs e) 
		{
			// While selection is disabled the click is swallowed entirely.
			if(m_bCanSelect)
			{
				Int32 Size = m_alItems.Count;
				for(int i = 0; i < Size; i++)
				{
					((DradeVia.Action.Controls.DistributeRecieveItem)m_alItems[i]).Current = true;
				}
				if(CurrentChanged != null) 
				{
					CurrentChanged(this,e);
				}
			}
        }
		#endregion
        /// <summary>
        /// Wraps the row at index in a new T_CommandList each call; an index out of range gives
        /// null rather than throwing.
        /// </summary>
        public T_CommandList this[int index] {
            get {
                if (index >= 0 && index < m_alCommand.Count) {
                    T_CommandList list = new T_CommandList();
                    list.Row = (DataRow)m_alCommand[index];
                    return list;
                }
                return null;
            }
        }
        public int Count {
            get { return m_alCommand.Count;}
        }
		/// <summary>
		/// Setting this paints the four labels and pushes the same value to every receive item, so
		/// the group is always highlighted as one.
		/// </summary>
		public bool Current
        {
			get{return m_bCurrent;}
            set {
                this.m_bCurrent = value;
                lbNodeMachine.BackColor = m_bCurrent ? m_cCurrent : m_cDefault;
                lbDeviceConst.BackColor = m_bCurrent ? m_cCurrent : m_cDefault;
                lbDataType.BackColor = m_bCurrent ? m_cCurrent : m_cDefault;
                lbNumber.BackColor = m_bCurrent ? m_cCurrent : m_cDefault;

                int size = m_alItems.Count;
                for (int count = 0; count < size; count++) {
                    ((DistributeRecieveItem)m_alItems[count]).Current = value;
                }
            }
        }
        /// <summary>
        /// Returns the first receive item, or null when no row has been added.
        /// </summary>
        public DradeVia.Action.Controls.DistributeRecieveItem CurrentItem
        {
            get
            {
                if(m_alItems.Count > 0)
                {
                    return  (DradeVia.Action.Controls.DistributeRecieveItem)m_alItems[0];
                }
                return null;
            }
        }
        /// <summary>
        /// Scans the rows of the receive items, reusing one T_CommandList wrapper, for a matching
        /// CommandTblID. On a match the whole group becomes current and true is returned. On no
        /// match nothing is changed, so a previous highlight is not cleared.
        /// </summary>
        public bool SetCurrentItem(int CommandID)
        {
            int Size = m_alItems.Count;
            T_CommandList Command = new T_CommandList();
            for(int i = 0; i < Size;i++)
            {
                Command.Row = ((DradeVia.Action.Controls.DistributeRecieveItem)m_alItems[i]).Row;
                if(Command.CommandTblID == CommandID)
                {
                    Current = true;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The setter rewrites the Sequence column of every row and calls AcceptChanges so the rows
        /// keep an unchanged state. Unlike Add, these writes are not wrapped in SelfOpStart and
        /// SelfOpEnd.
        /// </summary>
        public int Sequence {
            set {
                m_iSequence = value;
                int size = m_alCommand.Count;
                for (int count = 0; count < size; count++) {
                    ((DataRow)m_alCommand[count])[(int)CommandListColumn.Sequence] = m_iSequence;
                    ((DataRow)m_alCommand[count]).AcceptChanges();
                }
            }
            get { return m_iSequence;}
        }
        /// <summary>
		/// アイテムのクリックによる表示変更が可能かを設定する
		/// </summary>
		public bool CanItemSelect
		{
			// Turning selection off clears the highlight of the receive items but leaves the label
			// colors as they are.
			set
			{
				m_bCanSelect = value;
				if(!m_bCanSelect)
				{
					Int32 Size = m_alItems.Count;
					for(int i = 0; i < Size; i++)
					{
						((DradeVia.Action.Controls.DistributeRecieveItem)m_alItems[i]).Current = false;
					}
				}
			
			}
			get
			{
				return m_bCanSelect;
			}
		}

        /// <summary>
        /// Appends a row with its arrow and receive item. The labels are filled only from the first
        /// row, since m_alCommand.Add returns the new index and that is 0 only for the first.
        /// </summary>
        public void Add(DataRow row) {
            int count = m_alCommand.Add(row);
			if( count == 0 )
			{
				SetText();
			}

			((INPJ)TableManager.NPJTables).SelfOpStart();
            // The group's sequence is stamped into the row between SelfOpStart and SelfOpEnd, and
            // AcceptChanges keeps the row from appearing modified.
            row[(int)CommandListColumn.Sequence] = m_iSequence;
			row.AcceptChanges();
			((INPJ)TableManager.NPJTables).SelfOpEnd();

            count = m_alArrow.Add(new CrankArrowLabel());
            ((ObsaTia.Controls.CrankArrowLabel)m_alArrow[count]).LineWidth = 2;
            ((ObsaTia.Controls.CrankArrowLabel)m_alArrow[count]).ArrowWidth = 6;
            ((System.Windows.Forms.Label)m_alArrow[count]).BackColor = Color.Black;

            System.Drawing.Point StartPoint = new System.Drawing.Point(0, 0);
            System.Drawing.Point EndPoint = new System.Drawing.Point(0, 0);
            // The arrow runs from the right edge of the four labels across slot 4; its Y values
            // are set later by HeightReset.
            StartPoint.X = m_iItemWidth[0] + m_iItemWidth[1] + m_iItemWidth[2] + m_iItemWidth[3];
            ((ObsaTia.Controls.CrankArrowLabel)m_alArrow[count]).StartPoint = StartPoint;
            EndPoint.X = StartPoint.X + m_iItemWidth[4];
            ((ObsaTia.Controls.CrankArrowLabel)m_alArrow[count]).EndPoint = EndPoint;
            this.Controls.Add((ObsaTia.Controls.CrankArrowLabel)m_alArrow[count]);
            // Slots 5-7 become the receive item's column widths; the bound check stops early if
            // the table ever holds fewer than eight slots.
            Int32[] iWidths = new Int32[3];
            for (int count2 = 0; count2 < iWidths.Length && ((count2 + 5) < m_iItemWidth.Length); count2++) {
                iWidths[count2] = m_iItemWidth[count2 + 5];
            }

            count = m_alItems.Add(new DistributeRecieveItem());
            ((DistributeRecieveItem)m_alItems[count]).Row = row;
            ((UserControl)m_alItems[count]).Left =
                m_iItemWidth[0] + m_iItemWidth[1] + m_iItemWidth[2] + m_iItemWidth[3] + m_iItemWidth[4];
            ((DistributeRecieveItem)m_alItems[count]).SetColumnWidth(iWidths);
			((DistributeRecieveItem)m_alItems[count]).CurrentChanged += new System.EventHandler(CurrentItemChanged);
			((DistributeRecieveItem)m_alItems[count]).ItemDoubleClicked += new System.EventHandler(this.ItemDoubleClicked);
            this.Controls.Add((DistributeRecieveItem)m_alItems[count]);
            // The control's width follows the first item's right edge; later items share that Left
            // and widths, so they end at the same place.
            if(m_alItems.Count == 1)
            {
                this.Width = ((UserControl)m_alItems[0]).Right;
            }
            // Re-stacks all items so the new one goes below the others and every arrow is
            // re-aimed.
            HeightReset();
        }
        /// <summary>
        /// Refreshes only the node and machine label from the first row, leaving the other three
        /// labels untouched.
        /// </summary>
        public void SetSrcNodeMachineUpdate() {
            if (m_alCommand.Count > 0) {
                T_CommandList list = new T_CommandList();
                list.Row = (DataRow)m_alCommand[0];
                lbNodeMachine.Text = list.SendNodeName + "." + list.SrcMachineName;
            }
        }
        public void SetText()
        {
            if (m_alCommand.Count > 0) {
                T_CommandList list = new T_CommandList();
                list.Row = (DataRow)m_alCommand[0];
                lbNodeMachine.Text = list.SendNodeName + "." + list.SrcMachineName;
                if(list.ConstFlag)
                {
                    lbDeviceConst.Text = list.ConstData;
                }
                else
                {
                    lbDeviceConst.Text = list.SrcDeviceName;
                }
                // The type label is set only when SrcDeviceType is a valid index into
                // T_Symbol.DataTypeName; otherwise it keeps its previous text.
                if(list.SrcDeviceType < T_Symbol.DataTypeName.Length)
                {
                    lbDataType.Text = list.GetSrcDeviceTypeDisplay();
                }
                lbNumber.Text = list.GetSrcDeviceCountDisplay();
            }
        }
        /// <summary>
        /// Copies as many widths as both arrays allow, so a shorter array changes only the leading
        /// slots and extra entries are ignored, then re-lays out everything.
        /// </summary>
        public void SetColumnWidth(System.Int32[] widths) {
            for (Int32 count = 0; count < widths.Length && (count < m_iItemWidth.Length); count++) {
                m_iItemWidth[count] = widths[count];
            }
            WidthReset();
        }

        /// <summary>
        /// Tells whether a row has the same source as the first row here. An empty group accepts
        /// any row.
        /// </summary>
        public bool SourceEqual(DataRow row) {
            if (m_alCommand.Count == 0) {
                return true;
            }

            T_CommandList d1 = new T_CommandList();
            d1.Row = (DataRow)m_alCommand[0];

            T_CommandList d2 = new T_CommandList();
            d2.Row = row;

            // Order, source machine and constant flag must always match before the other fields
            // are compared.
            if (d1.OrderID != d2.OrderID || d1.SrcDeviceMachineID != d2.SrcDeviceMachineID || d1.ConstFlag != d2.ConstFlag) {
                return false;
            }
            if (!d2.ConstFlag) {
                if (d1.SrcDeviceName != d2.SrcDeviceName || d1.SrcSizeType != d2.SrcSizeType) {
                    return false;
                }
                // For size types 1 and 2 a matching device name is enough; device type and data
                // count are not compared.
                if (d1.SrcSizeType == 1) {
                    return true;
                }
                else if (d1.SrcSizeType == 2) {
                    return true;
                }
                else if (d1.SrcDeviceType != d2.SrcDeviceType || d1.SrcDataCount != d2.SrcDataCount) {
                    return false;
                }
            }
            else if (d1.SrcDeviceType != d2.SrcDeviceType || d1.ConstData != d2.ConstData || d1.SrcDataCount != d2.SrcDataCount) {
                return false;
            }

            return true;
        }

        private void InitializeControls() {
            m_iItemWidth[0] = lbDataType.Width;
            m_iItemWidth[1] = lbDeviceConst.Width;
            m_iItemWidth[2] = lbDataType.Width;
            m_iItemWidth[3] = lbNumber.Width;
        }

        /// <summary>
        /// Places the four labels side by side from x = 0; after the loop, left is the sum of slots
        /// 0-3, where every arrow starts.
        /// </summary>
        public void WidthReset() {
            int left = 0;

            for (int count = 0; count < 4; count++) {
                switch (count) {
                    case 0:
                        lbNodeMachine.Left = left;
                        lbNodeMachine.Width = m_iItemWidth[count];
                        break;
                    case 1:
                        lbDeviceConst.Left = left;
                        lbDeviceConst.Width = m_iItemWidth[count];
                        break;
                    case 2:
                        lbDataType.Left = left;
                        lbDataType.Width = m_iItemWidth[count];
                        break;
                    case 3:
                        lbNumber.Left = left;
                        lbNumber.Width = m_iItemWidth[count];
                        break;
                }
                left += m_iItemWidth[count];
            }

            Int32[] iWidths = new Int32[3];
            for (int count = 0; count < iWidths.Length && ((count + 5) < m_iItemWidth.Length); count++) {
                iWidths[count] = m_iItemWidth[count + 5];
            }

            // The loop stops at the shortest of the three lists, so a row without an arrow or item
            // is skipped rather than causing an error.
            for (int count = 0; count < m_alCommand.Count && count < m_alItems.Count && count < m_alArrow.Count; count++) {
                ((Label)m_alArrow[count]).Left = left;
                ((Label)m_alArrow[count]).Width = m_iItemWidth[4];
                ((UserControl)m_alItems[count]).Left = left + m_iItemWidth[4];
                ((DistributeRecieveItem)m_alItems[count]).SetColumnWidth(iWidths);
                if(count == 0)
                {
                    this.Width = ((UserControl)m_alItems[count]).Right;
                }
            }
        }
        /// <summary>
        /// Stacks items from the top and bends each arrow from the middle of the label row to the
        /// middle of its item. With labels 20 high and items 24 high, every arrow starts at y = 10;
        /// item 0 ends at y = 12 and item 1 at y = 36, and the control becomes 48 high.
        /// </summary>
        private void HeightReset() {
            int top = 0;
            int nDiff = lbNodeMachine.Height / 2;
            for (int count = 0; count < m_alCommand.Count && count < m_alItems.Count && count < m_alArrow.Count; count++)
            {
                ((UserControl)m_alItems[count]).Top = top;

                System.Drawing.Point StartPoint = ((CrankArrowLabel)m_alArrow[count]).StartPoint;
                System.Drawing.Point EndPoint = ((CrankArrowLabel)m_alArrow[count]).EndPoint;

                StartPoint.Y = nDiff;
                EndPoint.Y = top + ((UserControl)m_alItems[count]).Height / 2;

                ((CrankArrowLabel)m_alArrow[count]).StartPoint = StartPoint;
                ((CrankArrowLabel)m_alArrow[count]).EndPoint = EndPoint;

                top += ((UserControl)m_alItems[count]).Height;
            }
            this.Height = top;
        }

		/// <summary>
		/// Whichever label or item was double-clicked, the event carries the first item's DataRow
		/// as sender, and it is raised only when at least one item exists.
		/// </summary>
		private void ItemDoubleClicked(object sender, System.EventArgs e) 
		{
			if(EditDoubleClicked != null && m_alItems.Count > 0)
			{
				System.Data.DataRow row = ((DistributeRecieveItem)m_alItems[0]).Row;
				EditDoubleClicked(row, e);
			}
		}
    }
}
