/*
 * Shows one command row as three clickable labels (node.machine, device, data type) that act as a
 * selectable list item. The label text is written by SetText from the T_CommandList wrapper
 * whenever Row is set, not through data bindings. Clicks and double-clicks on any label are
 * forwarded as the item's own CurrentChanged and ItemDoubleClicked events. The Current flag only
 * recolours the labels, and SetColumnWidth positions them from column widths.
 */
namespace DradeVia.Action.Controls
{
    using ObsaTia.Class;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class DistributeRecieveItem : UserControl
    {
        private T_CommandList m_db = new T_CommandList();
        private bool m_bCurrent;
        private readonly Color m_cDefault = SystemColors.Window;
        /// <summary>
        /// Background used for all three labels while the item is current; m_cDefault restores
        /// them.
        /// </summary>
        private readonly Color m_cCurrent = Color.FromArgb(0xd8, 0xe4, 0xf8);
        private Label lbNodeMachine;
        private Label lbDevice;
        private Label lbDataType;
        private EventHandler m_currentChanged;
        private EventHandler m_itemDoubleClicked;
        private Container components;

        public event EventHandler CurrentChanged
        {
            // Add and remove are synchronized on the instance, so subscribers can change from
            // other threads without losing handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_currentChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_currentChanged -= value;
            }
        }

        public event EventHandler ItemDoubleClicked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_itemDoubleClicked += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_itemDoubleClicked -= value;
            }
        }

        public DistributeRecieveItem()
        {
            this.InitializeComponent();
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

        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(DistributeRecieveItem));
            this.lbNodeMachine = new Label();
            this.lbDevice = new Label();
            this.lbDataType = new Label();
            base.SuspendLayout();
            this.lbNodeMachine.AccessibleDescription = manager.GetString("lbNodeMachine.AccessibleDescription");
            this.lbNodeMachine.AccessibleName = manager.GetString("lbNodeMachine.AccessibleName");
            this.lbNodeMachine.Anchor = (AnchorStyles)manager.GetObject("lbNodeMachine.Anchor");
            this.lbNodeMachine.AutoSize = (bool)manager.GetObject("lbNodeMachine.AutoSize");
            this.lbNodeMachine.BackColor = SystemColors.Window;
            this.lbNodeMachine.BorderStyle = BorderStyle.FixedSingle;
            this.lbNodeMachine.Dock = (DockStyle)manager.GetObject("lbNodeMachine.Dock");
            this.lbNodeMachine.Enabled = (bool)manager.GetObject("lbNodeMachine.Enabled");
            this.lbNodeMachine.Font = (Font)manager.GetObject("lbNodeMachine.Font");
            this.lbNodeMachine.Image = (Image)manager.GetObject("lbNodeMachine.Image");
            this.lbNodeMachine.ImageAlign = (ContentAlignment)manager.GetObject("lbNodeMachine.ImageAlign");
            this.lbNodeMachine.ImageIndex = (int)manager.GetObject("lbNodeMachine.ImageIndex");
            this.lbNodeMachine.ImeMode = (ImeMode)manager.GetObject("lbNodeMachine.ImeMode");
            this.lbNodeMachine.Location = (Point)manager.GetObject("lbNodeMachine.Location");
            this.lbNodeMachine.Name = "lbNodeMachine";
            this.lbNodeMachine.RightToLeft = (RightToLeft)manager.GetObject("lbNodeMachine.RightToLeft");
            this.lbNodeMachine.Size = (Size)manager.GetObject("lbNodeMachine.Size");
            this.lbNodeMachine.TabIndex = (int)manager.GetObject("lbNodeMachine.TabIndex");
            this.lbNodeMachine.Text = manager.GetString("lbNodeMachine.Text");
            this.lbNodeMachine.TextAlign = (ContentAlignment)manager.GetObject("lbNodeMachine.TextAlign");
            this.lbNodeMachine.Visible = (bool)manager.GetObject("lbNodeMachine.Visible");
            this.lbNodeMachine.Click += new EventHandler(this.ColtrolClick);
            this.lbNodeMachine.DoubleClick += new EventHandler(this.DoubleClicked);
            this.lbDevice.AccessibleDescription = manager.GetString("lbDevice.AccessibleDescription");
            this.lbDevice.AccessibleName = manager.GetString("lbDevice.AccessibleName");
            this.lbDevice.Anchor = (AnchorStyles)manager.GetObject("lbDevice.Anchor");
            this.lbDevice.AutoSize = (bool)manager.GetObject("lbDevice.AutoSize");
            this.lbDevice.BackColor = SystemColors.Window;
            this.lbDevice.BorderStyle = BorderStyle.FixedSingle;
            this.lbDevice.Dock = (DockStyle)manager.GetObject("lbDevice.Dock");
            this.lbDevice.Enabled = (bool)manager.GetObject("lbDevice.Enabled");
            this.lbDevice.Font = (Font)manager.GetObject("lbDevice.Font");
            this.lbDevice.Image = (Image)manager.GetObject("lbDevice.Image");
            this.lbDevice.ImageAlign = (ContentAlignment)manager.GetObject("lbDevice.ImageAlign");
            this.lbDevice.ImageIndex = (int)manager.GetObject("lbDevice.ImageIndex");
            this.lbDevice.ImeMode = (ImeMode)manager.GetObject("lbDevice.ImeMode");
            this.lbDevice.Location = (Point)manager.GetObject("lbDevice.Location");
            this.lbDevice.Name = "lbDevice";
            this.lbDevice.RightToLeft = (RightToLeft)manager.GetObject("lbDevice.RightToLeft");
            this.lbDevice.Size = (Size)manager.GetObject("lbDevice.Size");
            this.lbDevice.TabIndex = (int)manager.GetObject("lbDevice.TabIndex");
            this.lbDevice.Text = manager.GetString("lbDevice.Text");
            this.lbDevice.TextAlign = (ContentAlignment)manager.GetObject("lbDevice.TextAlign");
            this.lbDevice.Visible = (bool)manager.GetObject("lbDevice.Visible");
            this.lbDevice.Click += new EventHandler(this.ColtrolClick);
            this.lbDevice.DoubleClick += new EventHandler(this.DoubleClicked);
            this.lbDataType.AccessibleDescription = manager.GetString("lbDataType.AccessibleDescription");
            this.lbDataType.AccessibleName = manager.GetString("lbDataType.AccessibleName");
            this.lbDataType.Anchor = (AnchorStyles)manager.GetObject("lbDataType.Anchor");
            this.lbDataType.AutoSize = (bool)manager.GetObject("lbDataType.AutoSize");
            this.lbDataType.BackColor = SystemColors.Window;
            this.lbDataType.BorderStyle = BorderStyle.FixedSingle;
            this.lbDataType.Dock = (DockStyle)manager.GetObject("lbDataType.Dock");
            this.lbDataType.Enabled = (bool)manager.GetObject("lbDataType.Enabled");
            this.lbDataType.Font = (Font)manager.GetObject("lbDataType.Font");
            this.lbDataType.Image = (Image)manager.GetObject("lbDataType.Image");
            this.lbDataType.ImageAlign = (ContentAlignment)manager.GetObject("lbDataType.ImageAlign");
            this.lbDataType.ImageIndex = (int)manager.GetObject("lbDataType.ImageIndex");
            this.lbDataType.ImeMode = (ImeMode)manager.GetObject("lbDataType.ImeMode");
            this.lbDataType.Location = (Point)manager.GetObject("lbDataType.Location");
            this.lbDataType.Name = "lbDataType";
            this.lbDataType.RightToLeft = (RightToLeft)manager.GetObject("lbDataType.RightToLeft");
            this.lbDataType.Size = (Size)manager.GetObject("lbDataType.Size");
            this.lbDataType.TabIndex = (int)manager.GetObject("lbDataType.TabIndex");
            this.lbDataType.Text = manager.GetString("lbDataType.Text");
            this.lbDataType.TextAlign = (ContentAlignment)manager.GetObject("lbDataType.TextAlign");
            this.lbDataType.Visible = (bool)manager.GetObject("lbDataType.Visible");
            this.lbDataType.Click += new EventHandler(this.ColtrolClick);
            this.lbDataType.DoubleClick += new EventHandler(this.DoubleClicked);
            this.AccessibleDescription = manager.GetString("$this.AccessibleDescription");
            this.AccessibleName = manager.GetString("$this.AccessibleName");
            this.AutoScroll = (bool)manager.GetObject("$this.AutoScroll");
            this.AutoScrollMargin = (Size)manager.GetObject("$this.AutoScrollMargin");
            this.AutoScrollMinSize = (Size)manager.GetObject("$this.AutoScrollMinSize");
            this.BackgroundImage = (Image)manager.GetObject("$this.BackgroundImage");
            this.Controls.Add(this.lbDataType);
            this.Controls.Add(this.lbDevice);
            this.Controls.Add(this.lbNodeMachine);
            this.Enabled = (bool)manager.GetObject("$this.Enabled");
            this.Font = (Font)manager.GetObject("$this.Font");
            this.ImeMode = (ImeMode)manager.GetObject("$this.ImeMode");
            this.Location = (Point)manager.GetObject("$this.Location");
            this.Name = "DistributeRecieveItem";
            this.RightToLeft = (RightToLeft)manager.GetObject("$this.RightToLeft");
            this.Size = (Size)manager.GetObject("$this.Size");
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Raises CurrentChanged with the item as sender, whichever label was clicked; it does not
        /// set Current, so the handler decides which item becomes current.
        /// </summary>
        private void ColtrolClick(object sender, EventArgs e)
        {
            if (this.m_currentChanged != null)
            {
                this.m_currentChanged(this, e);
            }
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
                // ResumeBinding also refreshes the label text, so assigning Row is enough to
                // update the display.
                this.ResumeBinding();
            }
        }

        public bool Current
        {
            get
            {
                return this.m_bCurrent;
            }
            set
            {
                this.m_bCurrent = value;
                // All three labels share one background so the whole row reads as selected.
                this.lbNodeMachine.BackColor = this.m_bCurrent ? this.m_cCurrent : this.m_cDefault;
                this.lbDevice.BackColor = this.m_bCurrent ? this.m_cCurrent : this.m_cDefault;
                this.lbDataType.BackColor = this.m_bCurrent ? this.m_cCurrent : this.m_cDefault;
            }
        }

        public void SetColumnWidth(int[] widths)
        {
            // Columns are placed end to end. For widths {150, 100, 60}: node.machine at 0, device
            // at 150, data type at 250, item width 310. Entries beyond the third only widen the
            // item.
            int width = 0;
            for (int i = 0; i < widths.Length; width += widths[i++])
            {
                switch (i)
                {
                    case 0:
                        this.lbNodeMachine.Left = width;
                        this.lbNodeMachine.Width = widths[i];
                        break;

                    case 1:
                        this.lbDevice.Left = width;
                        this.lbDevice.Width = widths[i];
                        break;

                    case 2:
                        this.lbDataType.Left = width;
                        this.lbDataType.Width = widths[i];
                        break;
                }
            }
            this.Width = width;
        }

        public void ResumeBinding()
        {
            // Text is set before the binding check, so the labels refresh even when the row is
            // null or detached.
            this.SetText();
            if ((this.m_db.Row != null) && (this.m_db.Row.RowState != DataRowState.Detached))
            {
                ControlManager.ResumeBinding(this);
            }
        }

        private void SetText()
        {
            // Joins the node and machine names with a dot, for example "Node1.MachineA".
            this.lbNodeMachine.Text = this.m_db.DestNodeName + "." + this.m_db.DestMachineName;
            this.lbDevice.Text = this.m_db.DestDeviceName;
            // The data type label is only updated when DestDeviceType indexes inside
            // T_Symbol.DataTypeName; otherwise it keeps its previous text.
            if (T_Symbol.DataTypeName.Length > this.m_db.DestDeviceType)
            {
                this.lbDataType.Text = this.m_db.GetDestDeviceTypeDisplay();
            }
        }

        /// <summary>
        /// Nothing is bound here; SetText fills the labels instead.
        /// </summary>
        private void InitializeDataBindings()
        {
        }

        private void DoubleClicked(object sender, EventArgs e)
        {
            // Re-raises the double-click with the item as sender, so subscribers get the item
            // rather than the inner label.
            if (this.m_itemDoubleClicked != null)
            {
                this.m_itemDoubleClicked(this, e);
            }
        }
    }
}
