/*
 * A Windows Forms control that shows one command row as eight bordered cells, with an arrow cell
 * between the source and receive columns. The constructors build the designer controls and then
 * fill m_alLabel, so that SetColumnWidth and Current can reach the cells by index. Assigning Row
 * stores it in m_db and copies its values into the cell texts through ResumeBinding. Clicks and
 * double-clicks on any cell except the arrow are passed on as CurrentChanged and DoubleClicked,
 * and CanItemSelect decides whether Current may highlight the row.
 */
#region Using directives

using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObsaTia.Class;
using ObsaTia.Controls;

#endregion

namespace DradeVia.Action {
	/// <summary>
	/// One transfer-command row whose eight cells are placed side by side by SetColumnWidth in
	/// m_alLabel order.
	/// </summary>
	public class CollectItem : System.Windows.Forms.UserControl {
		
		/// <summary>
		/// Kept false whenever m_bCanSelect is false, because the Current setter forces it off.
		/// </summary>
		private bool m_bCurrent;
		
		public event System.EventHandler CurrentChanged;
		public event System.EventHandler DoubleClicked;
		
		private readonly System.Drawing.Color m_cDefault = System.Drawing.SystemColors.Window;
		/// <summary>
		/// Back colour of the seven plain labels while the row is current; m_cDefault restores
		/// them.
		/// </summary>
		private readonly System.Drawing.Color m_cCurrent = System.Drawing.Color.FromArgb(216, 228, 248);

		/// <summary>
		/// Holds the displayed DataRow, and every cell text is read through it; CommandList hands
		/// this same instance out.
		/// </summary>
		private ObsaTia.Class.T_CommandList m_db = new ObsaTia.Class.T_CommandList();

		/// <summary>
		/// The slot order is the column order used by SetColumnWidth and Current, and it is filled
		/// in InitializeControls.
		/// </summary>
		private System.Windows.Forms.Label[] m_alLabel = new System.Windows.Forms.Label[8];
		private bool m_bCanSelect = true;
		private System.Windows.Forms.Label lblRcvSymbol;
		private System.Windows.Forms.Label lblSrcNodeMachine;
		private System.Windows.Forms.Label lblSrcDevice;
		private System.Windows.Forms.Label lblSrcDataType;
		private ObsaTia.Controls.ArrowLabel ucArrowLabel;
		private System.Windows.Forms.Label lbRecvNodeMachine;
		private System.Windows.Forms.Label lbNumber;
		private System.Windows.Forms.Label lbRecvDataType;
		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// Leaves Row null, so ResumeBinding does nothing until a row is assigned.
		/// </summary>
		public CollectItem() {
			InitializeComponent();
			
			InitializeControls();
			InitializeDataBindings();
		}

		public CollectItem(System.Data.DataRow row, int[] widths) {
			InitializeComponent();
			
			// This must run before SetColumnWidth, which indexes m_alLabel and would meet null
			// entries otherwise.
			InitializeControls();
			InitializeDataBindings();
			
			Row = row;
			SetColumnWidth(widths);
		}

		//CollectItem overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		
		//Required method for Designer support - do not modify
		//the contents of this method with the code editor.

		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CollectItem));
			this.lblSrcNodeMachine = new System.Windows.Forms.Label();
			this.lblSrcDevice = new System.Windows.Forms.Label();
			this.lblSrcDataType = new System.Windows.Forms.Label();
			this.lbNumber = new System.Windows.Forms.Label();
			this.ucArrowLabel = new ObsaTia.Controls.ArrowLabel();
			this.lbRecvNodeMachine = new System.Windows.Forms.Label();
			this.lblRcvSymbol = new System.Windows.Forms.Label();
			this.lbRecvDataType = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblSrcNodeMachine
			// 
			this.lblSrcNodeMachine.AccessibleDescription = ((string)(resources.GetObject("lblSrcNodeMachine.AccessibleDescription")));
			this.lblSrcNodeMachine.AccessibleName = ((string)(resources.GetObject("lblSrcNodeMachine.AccessibleName")));
			this.lblSrcNodeMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSrcNodeMachine.Anchor")));
			this.lblSrcNodeMachine.AutoSize = ((bool)(resources.GetObject("lblSrcNodeMachine.AutoSize")));
			this.lblSrcNodeMachine.BackColor = System.Drawing.SystemColors.Window;
			this.lblSrcNodeMachine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSrcNodeMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSrcNodeMachine.Dock")));
			this.lblSrcNodeMachine.Enabled = ((bool)(resources.GetObject("lblSrcNodeMachine.Enabled")));
			this.lblSrcNodeMachine.Font = ((System.Drawing.Font)(resources.GetObject("lblSrcNodeMachine.Font")));
			this.lblSrcNodeMachine.Image = ((System.Drawing.Image)(resources.GetObject("lblSrcNodeMachine.Image")));
			this.lblSrcNodeMachine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeMachine.ImageAlign")));
			this.lblSrcNodeMachine.ImageIndex = ((int)(resources.GetObject("lblSrcNodeMachine.ImageIndex")));
			this.lblSrcNodeMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSrcNodeMachine.ImeMode")));
			this.lblSrcNodeMachine.Location = ((System.Drawing.Point)(resources.GetObject("lblSrcNodeMachine.Location")));
			this.lblSrcNodeMachine.Name = "lblSrcNodeMachine";
			this.lblSrcNodeMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSrcNodeMachine.RightToLeft")));
			this.lblSrcNodeMachine.Size = ((System.Drawing.Size)(resources.GetObject("lblSrcNodeMachine.Size")));
			this.lblSrcNodeMachine.TabIndex = ((int)(resources.GetObject("lblSrcNodeMachine.TabIndex")));
			this.lblSrcNodeMachine.Text = resources.GetString("lblSrcNodeMachine.Text");
			this.lblSrcNodeMachine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeMachine.TextAlign")));
			this.lblSrcNodeMachine.Visible = ((bool)(resources.GetObject("lblSrcNodeMachine.Visible")));
			this.lblSrcNodeMachine.Click += new System.EventHandler(this.ControlClick);
			this.lblSrcNodeMachine.DoubleClick += new System.EventHandler(this.CollectItem_DoubleClick);
			// 
			// lblSrcDevice
			// 
			this.lblSrcDevice.AccessibleDescription = ((string)(resources.GetObject("lblSrcDevice.AccessibleDescription")));
			this.lblSrcDevice.AccessibleName = ((string)(resources.GetObject("lblSrcDevice.AccessibleName")));
			this.lblSrcDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSrcDevice.Anchor")));
			this.lblSrcDevice.AutoSize = ((bool)(resources.GetObject("lblSrcDevice.AutoSize")));
			this.lblSrcDevice.BackColor = System.Drawing.SystemColors.Window;
			this.lblSrcDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSrcDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSrcDevice.Dock")));
			this.lblSrcDevice.Enabled = ((bool)(resources.GetObject("lblSrcDevice.Enabled")));
			this.lblSrcDevice.Font = ((System.Drawing.Font)(resources.GetObject("lblSrcDevice.Font")));
			this.lblSrcDevice.Image = ((System.Drawing.Image)(resources.GetObject("lblSrcDevice.Image")));
			this.lblSrcDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcDevice.ImageAlign")));
			this.lblSrcDevice.ImageIndex = ((int)(resources.GetObject("lblSrcDevice.ImageIndex")));
			this.lblSrcDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSrcDevice.ImeMode")));
			this.lblSrcDevice.Location = ((System.Drawing.Point)(resources.GetObject("lblSrcDevice.Location")));
			this.lblSrcDevice.Name = "lblSrcDevice";
			this.lblSrcDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSrcDevice.RightToLeft")));
			this.lblSrcDevice.Size = ((System.Drawing.Size)(resources.GetObject("lblSrcDevice.Size")));
			this.lblSrcDevice.TabIndex = ((int)(resources.GetObject("lblSrcDevice.TabIndex")));
			this.lblSrcDevice.Text = resources.GetString("lblSrcDevice.Text");
			this.lblSrcDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcDevice.TextAlign")));
			this.lblSrcDevice.Visible = ((bool)(resources.GetObject("lblSrcDevice.Visible")));
			this.lblSrcDevice.Click += new System.EventHandler(this.ControlClick);
			this.lblSrcDevice.DoubleClick += new System.EventHandler(this.CollectItem_DoubleClick);
			// 
			// lblSrcDataType
			// 
			this.lblSrcDataType.AccessibleDescription = ((string)(resources.GetObject("lblSrcDataType.AccessibleDescription")));
			this.lblSrcDataType.AccessibleName = ((string)(resources.GetObject("lblSrcDataType.AccessibleName")));
			this.lblSrcDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSrcDataType.Anchor")));
			this.lblSrcDataType.AutoSize = ((bool)(resources.GetObject("lblSrcDataType.AutoSize")));
			this.lblSrcDataType.BackColor = System.Drawing.SystemColors.Window;
			this.lblSrcDataType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSrcDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSrcDataType.Dock")));
			this.lblSrcDataType.Enabled = ((bool)(resources.GetObject("lblSrcDataType.Enabled")));
			this.lblSrcDataType.Font = ((System.Drawing.Font)(resources.GetObject("lblSrcDataType.Font")));
			this.lblSrcDataType.Image = ((System.Drawing.Image)(resources.GetObject("lblSrcDataType.Image")));
			this.lblSrcDataType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcDataType.ImageAlign")));
			this.lblSrcDataType.ImageIndex = ((int)(resources.GetObject("lblSrcDataType.ImageIndex")));
			this.lblSrcDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSrcDataType.ImeMode")));
			this.lblSrcDataType.Location = ((System.Drawing.Point)(resources.GetObject("lblSrcDataType.Location")));
			this.lblSrcDataType.Name = "lblSrcDataType";
			this.lblSrcDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSrcDataType.RightToLeft")));
			this.lblSrcDataType.Size = ((System.Drawing.Size)(resources.GetObject("lblSrcDataType.Size")));
			this.lblSrcDataType.TabIndex = ((int)(resources.GetObject("lblSrcDataType.TabIndex")));
			this.lblSrcDataType.Text = resources.GetString("lblSrcDataType.Text");
			this.lblSrcDataType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcDataType.TextAlign")));
			this.lblSrcDataType.Visible = ((bool)(resources.GetObject("lblSrcDataType.Visible")));
			this.lblSrcDataType.Click += new System.EventHandler(this.ControlClick);
			this.lblSrcDataType.DoubleClick += new System.EventHandler(this.CollectItem_DoubleClick);
			// 
			// lbNumber
			// 
			this.lbNumber.AccessibleDescription = ((string)(resources.GetObject("lbNumber.AccessibleDescription")));
			this.lbNumber.AccessibleName = ((string)(resources.GetObject("lbNumber.AccessibleName")));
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
			this.lbNumber.DoubleClick += new System.EventHandler(this.CollectItem_DoubleClick);
			// 
			// ucArrowLabel
			// 
			this.ucArrowLabel.AccessibleDescription = ((string)(resources.GetObject("ucArrowLabel.AccessibleDescription")));
			this.ucArrowLabel.AccessibleName = ((string)(resources.GetObject("ucArrowLabel.AccessibleName")));
			this.ucArrowLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucArrowLabel.Anchor")));
			this.ucArrowLabel.ArrowWidth = 6;
			this.ucArrowLabel.AutoSize = ((bool)(resources.GetObject("ucArrowLabel.AutoSize")));
			this.ucArrowLabel.BackColor = System.Drawing.SystemColors.WindowFrame;
			this.ucArrowLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucArrowLabel.Dock")));
			this.ucArrowLabel.Enabled = ((bool)(resources.GetObject("ucArrowLabel.Enabled")));
			this.ucArrowLabel.Font = ((System.Drawing.Font)(resources.GetObject("ucArrowLabel.Font")));
			this.ucArrowLabel.Image = ((System.Drawing.Image)(resources.GetObject("ucArrowLabel.Image")));
			this.ucArrowLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucArrowLabel.ImageAlign")));
			this.ucArrowLabel.ImageIndex = ((int)(resources.GetObject("ucArrowLabel.ImageIndex")));
			this.ucArrowLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucArrowLabel.ImeMode")));
			this.ucArrowLabel.Location = ((System.Drawing.Point)(resources.GetObject("ucArrowLabel.Location")));
			this.ucArrowLabel.Name = "ucArrowLabel";
			this.ucArrowLabel.Reverse = false;
			this.ucArrowLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucArrowLabel.RightToLeft")));
			this.ucArrowLabel.Size = ((System.Drawing.Size)(resources.GetObject("ucArrowLabel.Size")));
			this.ucArrowLabel.TabIndex = ((int)(resources.GetObject("ucArrowLabel.TabIndex")));
			this.ucArrowLabel.Text = resources.GetString("ucArrowLabel.Text");
			this.ucArrowLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucArrowLabel.TextAlign")));
			this.ucArrowLabel.Visible = ((bool)(resources.GetObject("ucArrowLabel.Visible")));
			// 
			// lbRecvNodeMachine
			// 
			this.lbRecvNodeMachine.AccessibleDescription = ((string)(resources.GetObject("lbRecvNodeMachine.AccessibleDescription")));
			this.lbRecvNodeMachine.AccessibleName = ((string)(resources.GetObject("lbRecvNodeMachine.AccessibleName")));
			this.lbRecvNodeMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbRecvNodeMachine.Anchor")));
			this.lbRecvNodeMachine.AutoSize = ((bool)(resources.GetObject("lbRecvNodeMachine.AutoSize")));
			this.lbRecvNodeMachine.BackColor = System.Drawing.SystemColors.Window;
			this.lbRecvNodeMachine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbRecvNodeMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbRecvNodeMachine.Dock")));
			this.lbRecvNodeMachine.Enabled = ((bool)(resources.GetObject("lbRecvNodeMachine.Enabled")));
			this.lbRecvNodeMachine.Font = ((System.Drawing.Font)(resources.GetObject("lbRecvNodeMachine.Font")));
			this.lbRecvNodeMachine.Image = ((System.Drawing.Image)(resources.GetObject("lbRecvNodeMachine.Image")));
			this.lbRecvNodeMachine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRecvNodeMachine.ImageAlign")));
			this.lbRecvNodeMachine.ImageIndex = ((int)(resources.GetObject("lbRecvNodeMachine.ImageIndex")));
			this.lbRecvNodeMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbRecvNodeMachine.ImeMode")));
			this.lbRecvNodeMachine.Location = ((System.Drawing.Point)(resources.GetObject("lbRecvNodeMachine.Location")));
			this.lbRecvNodeMachine.Name = "lbRecvNodeMachine";
			this.lbRecvNodeMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbRecvNodeMachine.RightToLeft")));
			this.lbRecvNodeMachine.Size = ((System.Drawing.Size)(resources.GetObject("lbRecvNodeMachine.Size")));
			this.lbRecvNodeMachine.TabIndex = ((int)(resources.GetObject("lbRecvNodeMachine.TabIndex")));
			this.lbRecvNodeMachine.Text = resources.GetString("lbRecvNodeMachine.Text");
			this.lbRecvNodeMachine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRecvNodeMachine.TextAlign")));
			this.lbRecvNodeMachine.Visible = ((bool)(resources.GetObject("lbRecvNodeMachine.Visible")));
			this.lbRecvNodeMachine.Click += new System.EventHandler(this.ControlClick);
			this.lbRecvNodeMachine.DoubleClick += new System.EventHandler(this.CollectItem_DoubleClick);
			// 
			// lblRcvSymbol
			// 
			this.lblRcvSymbol.AccessibleDescription = ((string)(resources.GetObject("lblRcvSymbol.AccessibleDescription")));
			this.lblRcvSymbol.AccessibleName = ((string)(resources.GetObject("lblRcvSymbol.AccessibleName")));
			this.lblRcvSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRcvSymbol.Anchor")));
			this.lblRcvSymbol.AutoSize = ((bool)(resources.GetObject("lblRcvSymbol.AutoSize")));
			this.lblRcvSymbol.BackColor = System.Drawing.SystemColors.Window;
			this.lblRcvSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblRcvSymbol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRcvSymbol.Dock")));
			this.lblRcvSymbol.Enabled = ((bool)(resources.GetObject("lblRcvSymbol.Enabled")));
			this.lblRcvSymbol.Font = ((System.Drawing.Font)(resources.GetObject("lblRcvSymbol.Font")));
			this.lblRcvSymbol.Image = ((System.Drawing.Image)(resources.GetObject("lblRcvSymbol.Image")));
			this.lblRcvSymbol.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRcvSymbol.ImageAlign")));
			this.lblRcvSymbol.ImageIndex = ((int)(resources.GetObject("lblRcvSymbol.ImageIndex")));
			this.lblRcvSymbol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRcvSymbol.ImeMode")));
			this.lblRcvSymbol.Location = ((System.Drawing.Point)(resources.GetObject("lblRcvSymbol.Location")));
			this.lblRcvSymbol.Name = "lblRcvSymbol";
			this.lblRcvSymbol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRcvSymbol.RightToLeft")));
			this.lblRcvSymbol.Size = ((System.Drawing.Size)(resources.GetObject("lblRcvSymbol.Size")));
			this.lblRcvSymbol.TabIndex = ((int)(resources.GetObject("lblRcvSymbol.TabIndex")));
			this.lblRcvSymbol.Text = resources.GetString("lblRcvSymbol.Text");
			this.lblRcvSymbol.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRcvSymbol.TextAlign")));
			this.lblRcvSymbol.Visible = ((bool)(resources.GetObject("lblRcvSymbol.Visible")));
			this.lblRcvSymbol.Click += new System.EventHandler(this.ControlClick);
			this.lblRcvSymbol.DoubleClick += new System.EventHandler(this.CollectItem_DoubleClick);
			// 
			// lbRecvDataType
			// 
			this.lbRecvDataType.AccessibleDescription = ((string)(resources.GetObject("lbRecvDataType.AccessibleDescription")));
			this.lbRecvDataType.AccessibleName = ((string)(resources.GetObject("lbRecvDataType.AccessibleName")));
			this.lbRecvDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbRecvDataType.Anchor")));
			this.lbRecvDataType.AutoSize = ((bool)(resources.GetObject("lbRecvDataType.AutoSize")));
			this.lbRecvDataType.BackColor = System.Drawing.SystemColors.Window;
			this.lbRecvDataType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbRecvDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbRecvDataType.Dock")));
			this.lbRecvDataType.Enabled = ((bool)(resources.GetObject("lbRecvDataType.Enabled")));
			this.lbRecvDataType.Font = ((System.Drawing.Font)(resources.GetObject("lbRecvDataType.Font")));
			this.lbRecvDataType.Image = ((System.Drawing.Image)(resources.GetObject("lbRecvDataType.Image")));
			this.lbRecvDataType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRecvDataType.ImageAlign")));
			this.lbRecvDataType.ImageIndex = ((int)(resources.GetObject("lbRecvDataType.ImageIndex")));
			this.lbRecvDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbRecvDataType.ImeMode")));
			this.lbRecvDataType.Location = ((System.Drawing.Point)(resources.GetObject("lbRecvDataType.Location")));
			this.lbRecvDataType.Name = "lbRecvDataType";
			this.lbRecvDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbRecvDataType.RightToLeft")));
			this.lbRecvDataType.Size = ((System.Drawing.Size)(resources.GetObject("lbRecvDataType.Size")));
			this.lbRecvDataType.TabIndex = ((int)(resources.GetObject("lbRecvDataType.TabIndex")));
			this.lbRecvDataType.Text = resources.GetString("lbRecvDataType.Text");
			this.lbRecvDataType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRecvDataType.TextAlign")));
			this.lbRecvDataType.Visible = ((bool)(resources.GetObject("lbRecvDataType.Visible")));
			this.lbRecvDataType.Click += new System.EventHandler(this.ControlClick);
			this.lbRecvDataType.DoubleClick += new System.EventHandler(this.CollectItem_DoubleClick);
			// 
			// CollectItem
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lbRecvDataType);
			this.Controls.Add(this.lblRcvSymbol);
			this.Controls.Add(this.lbRecvNodeMachine);
			this.Controls.Add(this.ucArrowLabel);
			this.Controls.Add(this.lbNumber);
			this.Controls.Add(this.lblSrcDataType);
			this.Controls.Add(this.lblSrcDevice);
			this.Controls.Add(this.lblSrcNodeMachine);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "CollectItem";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Click += new System.EventHandler(this.ControlClick);
			this.DoubleClick += new System.EventHandler(this.CollectItem_DoubleClick);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Any click on the row or its labels (the arrow label excepted) is reported as a request
		/// to make this row current; the handler sets Current.
		/// </summary>
		private void ControlClick(object sender, System.EventArgs e) {
			// Raising the event only when it has subscribers keeps a click on a row nobody listens
			// to harmless.
			if (CurrentChanged != null)
				CurrentChanged(this, e);
		}

		private void CollectItem_DoubleClick(object sender, System.EventArgs e) {
			if (DoubleClicked != null)
				DoubleClicked(this, e);
		}

		public System.Data.DataRow Row {
			get {
				return m_db.Row;
			}
			set {
				// Every new row refreshes all label texts at once.
				m_db.Row = value;
				ResumeBinding();
			}
		}
		
		public ObsaTia.Class.T_CommandList CommandList {
			get {
				return m_db;
			}
		}
		
		public bool Current {
			get {
				return m_bCurrent;
			}
			set {
				m_bCurrent = value;

				// A row that cannot be selected never reports Current as true, whatever value was
				// assigned.
				if (!m_bCanSelect) { m_bCurrent = false; }

				if (m_bCanSelect) {
					for (int i = 0; i < m_alLabel.Length; i++) {
						// Index 4 is the arrow label, whose WindowFrame back colour must survive
						// selection; only the seven plain labels are recoloured.
						if (i != 4) {
							m_alLabel[i].BackColor = m_bCurrent ? m_cCurrent : m_cDefault;
						}
					}
				}
			}
		}

		public bool CanItemSelect {
			get {
				return m_bCanSelect;
			}
			set {
				// Clearing the selection here also resets the colours of an already highlighted
				// row before selection is turned off.
				Current = false;
				// Current is cleared while the old m_bCanSelect still applies, so colours are
				// reset only if the row was selectable.
				m_bCanSelect = value;
			}
		}
		
		public void SetColumnWidth(
			int[] widths
			) {
			int x = 0;

			// Only as many columns as both arrays hold are laid out; extra widths are ignored and
			// labels without a width keep their place. Widths {100, 80, 60} give lefts 0, 100, 180
			// and a total of 240.
			for (int i = 0; i < widths.Length && i < m_alLabel.Length; i++) {
				m_alLabel[i].Left = x;
				m_alLabel[i].Width = widths[i];
				x += widths[i];
			}

			// The row's width is the sum of the widths that were applied, so the row fits exactly
			// the columns that were set.
			Width = x;
		}

		/// <summary>
		/// Refreshes only the receive node and machine cell, without touching the other cells or
		/// calling ControlManager.
		/// </summary>
		public void RecvNodeMachineResumeBinding() {
			if (m_db.Row == null) return;
			lbRecvNodeMachine.Text = m_db.RecieveNodeName + "." + m_db.DestMachineName;
		}
		
		public void ResumeBinding() {
			if (m_db.Row == null) return;
			// Node and machine names are joined by a dot, so "N1" and "M2" show as "N1.M2".
			lblSrcNodeMachine.Text = m_db.SendNodeName + "." + m_db.SrcMachineName;
			lblSrcDevice.Text = m_db.SrcDeviceName;
			// The type index is shown only while it lies inside T_Symbol.DataTypeName; any value
			// past its end leaves the column blank.
			if (T_Symbol.DataTypeName.Length > m_db.SrcDeviceType) {
				lblSrcDataType.Text = m_db.GetSrcDeviceTypeDisplay();
			}
			else {
				lblSrcDataType.Text = "";
			}
			// The count cell is always refreshed, with no range check like the one on the type
			// columns.
			lbNumber.Text = m_db.GetSrcDeviceCountDisplay();
			lbRecvNodeMachine.Text = m_db.RecieveNodeName + "." + m_db.DestMachineName;
			lblRcvSymbol.Text = m_db.DestDeviceName;
			if (T_Symbol.DataTypeName.Length > m_db.DestDeviceType) {
				lbRecvDataType.Text = m_db.GetDestDeviceTypeDisplay();
			}
			else {
				lbRecvDataType.Text = "";
			}
			// Binding is resumed only for a row that is part of a table, not a detached one.
			if (m_db.Row != null && m_db.Row.RowState != DataRowState.Detached)
				ControlManager.ResumeBinding(this);
		}

		/// <summary>
		/// Index 4 holds the arrow, which Current skips when recolouring, and changing any slot
		/// here moves that column in SetColumnWidth.
		/// </summary>
		private void InitializeControls() {
			m_alLabel[0] = lblSrcNodeMachine;
			m_alLabel[1] = lblSrcDevice;
			m_alLabel[2] = lblSrcDataType;
			m_alLabel[3] = lbNumber;
			m_alLabel[4] = ucArrowLabel;
			m_alLabel[5] = lbRecvNodeMachine;
			m_alLabel[6] = lblRcvSymbol;
			m_alLabel[7] = lbRecvDataType;
		}

		private void InitializeDataBindings() {
		}
	}
}
