/*
 * Shows one command row as a strip of three labels and a symbol editor, bound to a T_CommandList
 * wrapper, with an order wrapper choosing which node the editor targets. The order row must be set
 * before the command row, because the Row setter reads the order type to pick the node ID and
 * caption. SetWidth lays the four children out side by side from caller-supplied column widths.
 */
namespace DradeVia.Action
{
    using ObsaTia.Class;
    using DradeVia.Symbol.Controls;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class ConsumerSymbolItem : UserControl
    {
        /// <summary>
        /// Wraps the command row; the labels and the editor's text box bind to its columns.
        /// </summary>
        private T_CommandList m_db = new T_CommandList();
        /// <summary>
        /// Wraps the order row; only its OrderType, TriggerNodeID and TriggerNodeName are read, all
        /// inside the Row setter.
        /// </summary>
        private T_OrderList m_odr = new T_OrderList();
        private Label lblNode;
        private Label lblMachine;
        private Label lblSymbol;
        private SymbolEditTextBox ucSymbolEditText;
        private Container components;

        public ConsumerSymbolItem()
        {
            this.InitializeComponent();
            this.InitializeDataBindings();
        }

        /// <summary>
        /// OrderRow is assigned before Row because the Row setter branches on the order type; the
        /// bindings are added only after both rows are set.
        /// </summary>
        public ConsumerSymbolItem(DataRow OrderRow, DataRow row)
        {
            this.InitializeComponent();
            this.OrderRow = OrderRow;
            this.Row = row;
            this.InitializeDataBindings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Row setter later replaces the NodeID set here (for order types 1 and 2), the
        /// MachineID and the DataType.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(ConsumerSymbolItem));
            this.lblNode = new Label();
            this.lblMachine = new Label();
            this.lblSymbol = new Label();
            this.ucSymbolEditText = new SymbolEditTextBox();
            base.SuspendLayout();
            this.lblNode.AccessibleDescription = manager.GetString("lblNode.AccessibleDescription");
            this.lblNode.AccessibleName = manager.GetString("lblNode.AccessibleName");
            this.lblNode.Anchor = (AnchorStyles)manager.GetObject("lblNode.Anchor");
            this.lblNode.AutoSize = (bool)manager.GetObject("lblNode.AutoSize");
            this.lblNode.BorderStyle = BorderStyle.FixedSingle;
            this.lblNode.Dock = (DockStyle)manager.GetObject("lblNode.Dock");
            this.lblNode.Enabled = (bool)manager.GetObject("lblNode.Enabled");
            this.lblNode.Font = (Font)manager.GetObject("lblNode.Font");
            this.lblNode.Image = (Image)manager.GetObject("lblNode.Image");
            this.lblNode.ImageAlign = (ContentAlignment)manager.GetObject("lblNode.ImageAlign");
            this.lblNode.ImageIndex = (int)manager.GetObject("lblNode.ImageIndex");
            this.lblNode.ImeMode = (ImeMode)manager.GetObject("lblNode.ImeMode");
            this.lblNode.Location = (Point)manager.GetObject("lblNode.Location");
            this.lblNode.Name = "lblNode";
            this.lblNode.RightToLeft = (RightToLeft)manager.GetObject("lblNode.RightToLeft");
            this.lblNode.Size = (Size)manager.GetObject("lblNode.Size");
            this.lblNode.TabIndex = (int)manager.GetObject("lblNode.TabIndex");
            this.lblNode.Text = manager.GetString("lblNode.Text");
            this.lblNode.TextAlign = (ContentAlignment)manager.GetObject("lblNode.TextAlign");
            this.lblNode.Visible = (bool)manager.GetObject("lblNode.Visible");
            this.lblMachine.AccessibleDescription = manager.GetString("lblMachine.AccessibleDescription");
            this.lblMachine.AccessibleName = manager.GetString("lblMachine.AccessibleName");
            this.lblMachine.Anchor = (AnchorStyles)manager.GetObject("lblMachine.Anchor");
            this.lblMachine.AutoSize = (bool)manager.GetObject("lblMachine.AutoSize");
            this.lblMachine.BackColor = SystemColors.HighlightText;
            this.lblMachine.BorderStyle = BorderStyle.FixedSingle;
            this.lblMachine.Dock = (DockStyle)manager.GetObject("lblMachine.Dock");
            this.lblMachine.Enabled = (bool)manager.GetObject("lblMachine.Enabled");
            this.lblMachine.Font = (Font)manager.GetObject("lblMachine.Font");
            this.lblMachine.Image = (Image)manager.GetObject("lblMachine.Image");
            this.lblMachine.ImageAlign = (ContentAlignment)manager.GetObject("lblMachine.ImageAlign");
            this.lblMachine.ImageIndex = (int)manager.GetObject("lblMachine.ImageIndex");
            this.lblMachine.ImeMode = (ImeMode)manager.GetObject("lblMachine.ImeMode");
            this.lblMachine.Location = (Point)manager.GetObject("lblMachine.Location");
            this.lblMachine.Name = "lblMachine";
            this.lblMachine.RightToLeft = (RightToLeft)manager.GetObject("lblMachine.RightToLeft");
            this.lblMachine.Size = (Size)manager.GetObject("lblMachine.Size");
            this.lblMachine.TabIndex = (int)manager.GetObject("lblMachine.TabIndex");
            this.lblMachine.Text = manager.GetString("lblMachine.Text");
            this.lblMachine.TextAlign = (ContentAlignment)manager.GetObject("lblMachine.TextAlign");
            this.lblMachine.Visible = (bool)manager.GetObject("lblMachine.Visible");
            this.lblSymbol.AccessibleDescription = manager.GetString("lblSymbol.AccessibleDescription");
            this.lblSymbol.AccessibleName = manager.GetString("lblSymbol.AccessibleName");
            this.lblSymbol.Anchor = (AnchorStyles)manager.GetObject("lblSymbol.Anchor");
            this.lblSymbol.AutoSize = (bool)manager.GetObject("lblSymbol.AutoSize");
            this.lblSymbol.BackColor = SystemColors.HighlightText;
            this.lblSymbol.BorderStyle = BorderStyle.FixedSingle;
            this.lblSymbol.Dock = (DockStyle)manager.GetObject("lblSymbol.Dock");
            this.lblSymbol.Enabled = (bool)manager.GetObject("lblSymbol.Enabled");
            this.lblSymbol.Font = (Font)manager.GetObject("lblSymbol.Font");
            this.lblSymbol.Image = (Image)manager.GetObject("lblSymbol.Image");
            this.lblSymbol.ImageAlign = (ContentAlignment)manager.GetObject("lblSymbol.ImageAlign");
            this.lblSymbol.ImageIndex = (int)manager.GetObject("lblSymbol.ImageIndex");
            this.lblSymbol.ImeMode = (ImeMode)manager.GetObject("lblSymbol.ImeMode");
            this.lblSymbol.Location = (Point)manager.GetObject("lblSymbol.Location");
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.RightToLeft = (RightToLeft)manager.GetObject("lblSymbol.RightToLeft");
            this.lblSymbol.Size = (Size)manager.GetObject("lblSymbol.Size");
            this.lblSymbol.TabIndex = (int)manager.GetObject("lblSymbol.TabIndex");
            this.lblSymbol.Text = manager.GetString("lblSymbol.Text");
            this.lblSymbol.TextAlign = (ContentAlignment)manager.GetObject("lblSymbol.TextAlign");
            this.lblSymbol.Visible = (bool)manager.GetObject("lblSymbol.Visible");
            this.ucSymbolEditText.AccessibleDescription = manager.GetString("ucSymbolEditText.AccessibleDescription");
            this.ucSymbolEditText.AccessibleName = manager.GetString("ucSymbolEditText.AccessibleName");
            this.ucSymbolEditText.Anchor = (AnchorStyles)manager.GetObject("ucSymbolEditText.Anchor");
            this.ucSymbolEditText.AutoRegularAddress = true;
            this.ucSymbolEditText.AutoScroll = (bool)manager.GetObject("ucSymbolEditText.AutoScroll");
            this.ucSymbolEditText.AutoScrollMargin = (Size)manager.GetObject("ucSymbolEditText.AutoScrollMargin");
            this.ucSymbolEditText.AutoScrollMinSize = (Size)manager.GetObject("ucSymbolEditText.AutoScrollMinSize");
            this.ucSymbolEditText.BackgroundImage = (Image)manager.GetObject("ucSymbolEditText.BackgroundImage");
            this.ucSymbolEditText.DataType = 2;
            this.ucSymbolEditText.Dock = (DockStyle)manager.GetObject("ucSymbolEditText.Dock");
            this.ucSymbolEditText.Enabled = (bool)manager.GetObject("ucSymbolEditText.Enabled");
            this.ucSymbolEditText.Font = (Font)manager.GetObject("ucSymbolEditText.Font");
            this.ucSymbolEditText.ImeMode = (ImeMode)manager.GetObject("ucSymbolEditText.ImeMode");
            this.ucSymbolEditText.InputLimitation = DeviceAndSymbolInputLimitation.DefaultIsBITLimitSelectGroup;
            this.ucSymbolEditText.Location = (Point)manager.GetObject("ucSymbolEditText.Location");
            this.ucSymbolEditText.MachineID = -2;
            this.ucSymbolEditText.Name = "ucSymbolEditText";
            this.ucSymbolEditText.NodeID = -1;
            this.ucSymbolEditText.RightToLeft = (RightToLeft)manager.GetObject("ucSymbolEditText.RightToLeft");
            this.ucSymbolEditText.Size = (Size)manager.GetObject("ucSymbolEditText.Size");
            this.ucSymbolEditText.TabIndex = (int)manager.GetObject("ucSymbolEditText.TabIndex");
            this.ucSymbolEditText.ToolTipActive = true;
            this.ucSymbolEditText.Visible = (bool)manager.GetObject("ucSymbolEditText.Visible");
            this.AccessibleDescription = manager.GetString("$this.AccessibleDescription");
            this.AccessibleName = manager.GetString("$this.AccessibleName");
            this.AutoScroll = (bool)manager.GetObject("$this.AutoScroll");
            this.AutoScrollMargin = (Size)manager.GetObject("$this.AutoScrollMargin");
            this.AutoScrollMinSize = (Size)manager.GetObject("$this.AutoScrollMinSize");
            this.BackgroundImage = (Image)manager.GetObject("$this.BackgroundImage");
            this.Controls.Add(this.ucSymbolEditText);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.lblMachine);
            this.Controls.Add(this.lblNode);
            this.Enabled = (bool)manager.GetObject("$this.Enabled");
            this.Font = (Font)manager.GetObject("$this.Font");
            this.ImeMode = (ImeMode)manager.GetObject("$this.ImeMode");
            this.Location = (Point)manager.GetObject("$this.Location");
            this.Name = "ConsumerSymbolItem";
            this.RightToLeft = (RightToLeft)manager.GetObject("$this.RightToLeft");
            this.Size = (Size)manager.GetObject("$this.Size");
            base.ResumeLayout(false);
        }

        public DataRow Row
        {
            get
            {
                return this.m_db.Row;
            }
            set
            {
                this.m_db.Row = value;
                // Order type 1 targets the command's destination node and type 2 the order's
                // trigger node; for any other type the NodeID keeps its previous value.
                if (this.m_odr.OrderType == 1)
                {
                    this.ucSymbolEditText.NodeID = this.m_db.DestNodeID;
                }
                else if (this.m_odr.OrderType == 2)
                {
                    this.ucSymbolEditText.NodeID = this.m_odr.TriggerNodeID;
                }
                // The node caption from the property lookup stays only when the order type is
                // neither 1 nor 2, because the branches further down overwrite lblNode.Text in
                // those cases.
                DataRow row = T_NodeProperty.GetRow(this.ucSymbolEditText.NodeID);
                if (row != null)
                {
                    T_NodeProperty property = new T_NodeProperty();
                    property.Row = row;
                    this.lblNode.Text = property.My;
                }
                this.ucSymbolEditText.MachineID = this.m_db.DestMachineID;
                this.ucSymbolEditText.DataType = 1;
                // Bindings resume only after the editor's node, machine and data type are set.
                this.ResumeBinding();
                if (this.m_odr.OrderType == 1)
                {
                    this.lblNode.Text = this.m_db.DestNodeName;
                }
                else if (this.m_odr.OrderType == 2)
                {
                    this.lblNode.Text = this.m_odr.TriggerNodeName;
                }
                this.lblMachine.Text = this.m_db.DestMachineName;
                // The editor accepts input only when the command names a destination machine.
                if (this.m_db.DestMachineName == "")
                {
                    this.ucSymbolEditText.Enabled = false;
                }
                else
                {
                    this.ucSymbolEditText.Enabled = true;
                }
            }
        }

        public DataRow OrderRow
        {
            get
            {
                return this.m_odr.Row;
            }
            set
            {
                this.m_odr.Row = value;
            }
        }

        public void ResumeBinding()
        {
            // Binding is skipped when no row is set or the row has been detached from its table.
            if ((this.m_db.Row != null) && (this.m_db.Row.RowState != DataRowState.Detached))
            {
                ControlManager.ResumeBinding(this);
            }
        }

        public void SetWidth(int[] widths)
        {
            // Each child's Left is the sum of the widths before it, and the control's width is the
            // sum of them all. For widths {100, 80, 120, 200}: node at 0, machine at 100, symbol
            // at 180, editor at 300, total 500. Entries past the fourth add to the total but place
            // nothing; an empty array gives width 0.
            int width = 0;
            for (int i = 0; i < widths.Length; width += widths[i++])
            {
                switch (i)
                {
                    case 0:
                        this.lblNode.Left = width;
                        this.lblNode.Width = widths[i];
                        break;

                    case 1:
                        this.lblMachine.Left = width;
                        this.lblMachine.Width = widths[i];
                        break;

                    case 2:
                        this.lblSymbol.Left = width;
                        this.lblSymbol.Width = widths[i];
                        break;

                    case 3:
                        this.ucSymbolEditText.Left = width;
                        this.ucSymbolEditText.Width = widths[i];
                        break;
                }
            }
            this.Width = width;
        }

        private void InitializeDataBindings()
        {
            // The machine and symbol labels and the editor's inner text box follow the command
            // row's DestMachineName, DestDeviceName and ConsumerFinDev columns.
            this.lblMachine.DataBindings.Add("Text", this.m_db, "DestMachineName");
            this.lblSymbol.DataBindings.Add("Text", this.m_db, "DestDeviceName");
            this.ucSymbolEditText.EditBox.DataBindings.Add("Text", this.m_db, "ConsumerFinDev");
        }
    }
}
