/*
 * Shows one command record as a row of labels and lets it be selected as the current item.
 * Assigning Row stores the record in a T_CommandList and refills the value labels from its fields,
 * while three caption labels take localized text once, at construction. A click on any label or on
 * the control itself marks the item current, which tints four labels and raises ItemCurrent so a
 * container can react.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;

namespace DradeVia.Action
{
	/// <summary>
	/// CommandTableItem ?????????B
	/// </summary>
	public class CommandTableItem : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Backing value for Current, read by ItemClick to skip items that are already current.
		/// </summary>
		private bool m_bCurrent;
		#region ?????
		public event System.EventHandler ItemCurrent;
		#endregion
		private System.Windows.Forms.Label lblBackGround;
		private System.Windows.Forms.Label lblSourceMachine;
		private System.Windows.Forms.Label lblTrigger;
		private System.Windows.Forms.Label lblTriggerName;
		private System.Windows.Forms.Label lblTriggerCondition;
		private System.Windows.Forms.Label lblNotice;
		private System.Windows.Forms.Label lblData;
		private System.Windows.Forms.Label lblDataRange;
		private System.Windows.Forms.Label lblNoticeDevice;

		/// <summary> 
		/// ????????????????B
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Owns the displayed record; Row and OrderID read through it.
		/// </summary>
		private ObsaTia.Class.T_CommandList m_db = new ObsaTia.Class.T_CommandList();

		public CommandTableItem()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it writes to labels that method creates and
			// replaces their resource text.
			InitializeString();
		}

		/// <summary>
		/// ???????B???????B???B
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region ????U?€????
		/// <summary>
		/// ?f?U?C???T?|?[?g?|?C????????ط?
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CommandTableItem));
			this.lblBackGround = new System.Windows.Forms.Label();
			this.lblSourceMachine = new System.Windows.Forms.Label();
			this.lblTrigger = new System.Windows.Forms.Label();
			this.lblTriggerName = new System.Windows.Forms.Label();
			this.lblTriggerCondition = new System.Windows.Forms.Label();
			this.lblNotice = new System.Windows.Forms.Label();
			this.lblNoticeDevice = new System.Windows.Forms.Label();
			this.lblData = new System.Windows.Forms.Label();
			this.lblDataRange = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblBackGround
			// 
			this.lblBackGround.AccessibleDescription = resources.GetString("lblBackGround.AccessibleDescription");
			this.lblBackGround.AccessibleName = resources.GetString("lblBackGround.AccessibleName");
			this.lblBackGround.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBackGround.Anchor")));
			this.lblBackGround.AutoSize = ((bool)(resources.GetObject("lblBackGround.AutoSize")));
			this.lblBackGround.BackColor = System.Drawing.SystemColors.Window;
			this.lblBackGround.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBackGround.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBackGround.Dock")));
			this.lblBackGround.Enabled = ((bool)(resources.GetObject("lblBackGround.Enabled")));
			this.lblBackGround.Font = ((System.Drawing.Font)(resources.GetObject("lblBackGround.Font")));
			this.lblBackGround.Image = ((System.Drawing.Image)(resources.GetObject("lblBackGround.Image")));
			this.lblBackGround.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBackGround.ImageAlign")));
			this.lblBackGround.ImageIndex = ((int)(resources.GetObject("lblBackGround.ImageIndex")));
			this.lblBackGround.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBackGround.ImeMode")));
			this.lblBackGround.Location = ((System.Drawing.Point)(resources.GetObject("lblBackGround.Location")));
			this.lblBackGround.Name = "lblBackGround";
			this.lblBackGround.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBackGround.RightToLeft")));
			this.lblBackGround.Size = ((System.Drawing.Size)(resources.GetObject("lblBackGround.Size")));
			this.lblBackGround.TabIndex = ((int)(resources.GetObject("lblBackGround.TabIndex")));
			this.lblBackGround.Text = resources.GetString("lblBackGround.Text");
			this.lblBackGround.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBackGround.TextAlign")));
			this.lblBackGround.Visible = ((bool)(resources.GetObject("lblBackGround.Visible")));
			this.lblBackGround.Click += new System.EventHandler(this.ItemClick);
			// 
			// lblSourceMachine
			// 
			this.lblSourceMachine.AccessibleDescription = resources.GetString("lblSourceMachine.AccessibleDescription");
			this.lblSourceMachine.AccessibleName = resources.GetString("lblSourceMachine.AccessibleName");
			this.lblSourceMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSourceMachine.Anchor")));
			this.lblSourceMachine.AutoSize = ((bool)(resources.GetObject("lblSourceMachine.AutoSize")));
			this.lblSourceMachine.BackColor = System.Drawing.SystemColors.Window;
			this.lblSourceMachine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSourceMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSourceMachine.Dock")));
			this.lblSourceMachine.Enabled = ((bool)(resources.GetObject("lblSourceMachine.Enabled")));
			this.lblSourceMachine.Font = ((System.Drawing.Font)(resources.GetObject("lblSourceMachine.Font")));
			this.lblSourceMachine.Image = ((System.Drawing.Image)(resources.GetObject("lblSourceMachine.Image")));
			this.lblSourceMachine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSourceMachine.ImageAlign")));
			this.lblSourceMachine.ImageIndex = ((int)(resources.GetObject("lblSourceMachine.ImageIndex")));
			this.lblSourceMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSourceMachine.ImeMode")));
			this.lblSourceMachine.Location = ((System.Drawing.Point)(resources.GetObject("lblSourceMachine.Location")));
			this.lblSourceMachine.Name = "lblSourceMachine";
			this.lblSourceMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSourceMachine.RightToLeft")));
			this.lblSourceMachine.Size = ((System.Drawing.Size)(resources.GetObject("lblSourceMachine.Size")));
			this.lblSourceMachine.TabIndex = ((int)(resources.GetObject("lblSourceMachine.TabIndex")));
			this.lblSourceMachine.Text = resources.GetString("lblSourceMachine.Text");
			this.lblSourceMachine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSourceMachine.TextAlign")));
			this.lblSourceMachine.Visible = ((bool)(resources.GetObject("lblSourceMachine.Visible")));
			this.lblSourceMachine.Click += new System.EventHandler(this.ItemClick);
			// 
			// lblTrigger
			// 
			this.lblTrigger.AccessibleDescription = resources.GetString("lblTrigger.AccessibleDescription");
			this.lblTrigger.AccessibleName = resources.GetString("lblTrigger.AccessibleName");
			this.lblTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrigger.Anchor")));
			this.lblTrigger.AutoSize = ((bool)(resources.GetObject("lblTrigger.AutoSize")));
			this.lblTrigger.BackColor = System.Drawing.SystemColors.Window;
			this.lblTrigger.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrigger.Dock")));
			this.lblTrigger.Enabled = ((bool)(resources.GetObject("lblTrigger.Enabled")));
			this.lblTrigger.Font = ((System.Drawing.Font)(resources.GetObject("lblTrigger.Font")));
			this.lblTrigger.Image = ((System.Drawing.Image)(resources.GetObject("lblTrigger.Image")));
			this.lblTrigger.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrigger.ImageAlign")));
			this.lblTrigger.ImageIndex = ((int)(resources.GetObject("lblTrigger.ImageIndex")));
			this.lblTrigger.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrigger.ImeMode")));
			this.lblTrigger.Location = ((System.Drawing.Point)(resources.GetObject("lblTrigger.Location")));
			this.lblTrigger.Name = "lblTrigger";
			this.lblTrigger.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrigger.RightToLeft")));
			this.lblTrigger.Size = ((System.Drawing.Size)(resources.GetObject("lblTrigger.Size")));
			this.lblTrigger.TabIndex = ((int)(resources.GetObject("lblTrigger.TabIndex")));
			this.lblTrigger.Text = resources.GetString("lblTrigger.Text");
			this.lblTrigger.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrigger.TextAlign")));
			this.lblTrigger.Visible = ((bool)(resources.GetObject("lblTrigger.Visible")));
			this.lblTrigger.Click += new System.EventHandler(this.ItemClick);
			// 
			// lblTriggerName
			// 
			this.lblTriggerName.AccessibleDescription = resources.GetString("lblTriggerName.AccessibleDescription");
			this.lblTriggerName.AccessibleName = resources.GetString("lblTriggerName.AccessibleName");
			this.lblTriggerName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTriggerName.Anchor")));
			this.lblTriggerName.AutoSize = ((bool)(resources.GetObject("lblTriggerName.AutoSize")));
			this.lblTriggerName.BackColor = System.Drawing.SystemColors.Window;
			this.lblTriggerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTriggerName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTriggerName.Dock")));
			this.lblTriggerName.Enabled = ((bool)(resources.GetObject("lblTriggerName.Enabled")));
			this.lblTriggerName.Font = ((System.Drawing.Font)(resources.GetObject("lblTriggerName.Font")));
			this.lblTriggerName.Image = ((System.Drawing.Image)(resources.GetObject("lblTriggerName.Image")));
			this.lblTriggerName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTriggerName.ImageAlign")));
			this.lblTriggerName.ImageIndex = ((int)(resources.GetObject("lblTriggerName.ImageIndex")));
			this.lblTriggerName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTriggerName.ImeMode")));
			this.lblTriggerName.Location = ((System.Drawing.Point)(resources.GetObject("lblTriggerName.Location")));
			this.lblTriggerName.Name = "lblTriggerName";
			this.lblTriggerName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTriggerName.RightToLeft")));
			this.lblTriggerName.Size = ((System.Drawing.Size)(resources.GetObject("lblTriggerName.Size")));
			this.lblTriggerName.TabIndex = ((int)(resources.GetObject("lblTriggerName.TabIndex")));
			this.lblTriggerName.Text = resources.GetString("lblTriggerName.Text");
			this.lblTriggerName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTriggerName.TextAlign")));
			this.lblTriggerName.Visible = ((bool)(resources.GetObject("lblTriggerName.Visible")));
			this.lblTriggerName.Click += new System.EventHandler(this.ItemClick);
			// 
			// lblTriggerCondition
			// 
			this.lblTriggerCondition.AccessibleDescription = resources.GetString("lblTriggerCondition.AccessibleDescription");
			this.lblTriggerCondition.AccessibleName = resources.GetString("lblTriggerCondition.AccessibleName");
			this.lblTriggerCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTriggerCondition.Anchor")));
			this.lblTriggerCondition.AutoSize = ((bool)(resources.GetObject("lblTriggerCondition.AutoSize")));
			this.lblTriggerCondition.BackColor = System.Drawing.SystemColors.Window;
			this.lblTriggerCondition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTriggerCondition.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTriggerCondition.Dock")));
			this.lblTriggerCondition.Enabled = ((bool)(resources.GetObject("lblTriggerCondition.Enabled")));
			this.lblTriggerCondition.Font = ((System.Drawing.Font)(resources.GetObject("lblTriggerCondition.Font")));
			this.lblTriggerCondition.Image = ((System.Drawing.Image)(resources.GetObject("lblTriggerCondition.Image")));
			this.lblTriggerCondition.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTriggerCondition.ImageAlign")));
			this.lblTriggerCondition.ImageIndex = ((int)(resources.GetObject("lblTriggerCondition.ImageIndex")));
			this.lblTriggerCondition.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTriggerCondition.ImeMode")));
			this.lblTriggerCondition.Location = ((System.Drawing.Point)(resources.GetObject("lblTriggerCondition.Location")));
			this.lblTriggerCondition.Name = "lblTriggerCondition";
			this.lblTriggerCondition.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTriggerCondition.RightToLeft")));
			this.lblTriggerCondition.Size = ((System.Drawing.Size)(resources.GetObject("lblTriggerCondition.Size")));
			this.lblTriggerCondition.TabIndex = ((int)(resources.GetObject("lblTriggerCondition.TabIndex")));
			this.lblTriggerCondition.Text = resources.GetString("lblTriggerCondition.Text");
			this.lblTriggerCondition.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTriggerCondition.TextAlign")));
			this.lblTriggerCondition.Visible = ((bool)(resources.GetObject("lblTriggerCondition.Visible")));
			this.lblTriggerCondition.Click += new System.EventHandler(this.ItemClick);
			// 
			// lblNotice
			// 
			this.lblNotice.AccessibleDescription = resources.GetString("lblNotice.AccessibleDescription");
			this.lblNotice.AccessibleName = resources.GetString("lblNotice.AccessibleName");
			this.lblNotice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNotice.Anchor")));
			this.lblNotice.AutoSize = ((bool)(resources.GetObject("lblNotice.AutoSize")));
			this.lblNotice.BackColor = System.Drawing.SystemColors.Window;
			this.lblNotice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNotice.Dock")));
			this.lblNotice.Enabled = ((bool)(resources.GetObject("lblNotice.Enabled")));
			this.lblNotice.Font = ((System.Drawing.Font)(resources.GetObject("lblNotice.Font")));
			this.lblNotice.Image = ((System.Drawing.Image)(resources.GetObject("lblNotice.Image")));
			this.lblNotice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNotice.ImageAlign")));
			this.lblNotice.ImageIndex = ((int)(resources.GetObject("lblNotice.ImageIndex")));
			this.lblNotice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNotice.ImeMode")));
			this.lblNotice.Location = ((System.Drawing.Point)(resources.GetObject("lblNotice.Location")));
			this.lblNotice.Name = "lblNotice";
			this.lblNotice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNotice.RightToLeft")));
			this.lblNotice.Size = ((System.Drawing.Size)(resources.GetObject("lblNotice.Size")));
			this.lblNotice.TabIndex = ((int)(resources.GetObject("lblNotice.TabIndex")));
			this.lblNotice.Text = resources.GetString("lblNotice.Text");
			this.lblNotice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNotice.TextAlign")));
			this.lblNotice.Visible = ((bool)(resources.GetObject("lblNotice.Visible")));
			this.lblNotice.Click += new System.EventHandler(this.ItemClick);
			// 
			// lblNoticeDevice
			// 
			this.lblNoticeDevice.AccessibleDescription = resources.GetString("lblNoticeDevice.AccessibleDescription");
			this.lblNoticeDevice.AccessibleName = resources.GetString("lblNoticeDevice.AccessibleName");
			this.lblNoticeDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNoticeDevice.Anchor")));
			this.lblNoticeDevice.AutoSize = ((bool)(resources.GetObject("lblNoticeDevice.AutoSize")));
			this.lblNoticeDevice.BackColor = System.Drawing.SystemColors.Window;
			this.lblNoticeDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
			this.lblNoticeDevice.Click += new System.EventHandler(this.ItemClick);
			// 
			// lblData
			// 
			this.lblData.AccessibleDescription = resources.GetString("lblData.AccessibleDescription");
			this.lblData.AccessibleName = resources.GetString("lblData.AccessibleName");
			this.lblData.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblData.Anchor")));
			this.lblData.AutoSize = ((bool)(resources.GetObject("lblData.AutoSize")));
			this.lblData.BackColor = System.Drawing.SystemColors.Window;
			this.lblData.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblData.Dock")));
			this.lblData.Enabled = ((bool)(resources.GetObject("lblData.Enabled")));
			this.lblData.Font = ((System.Drawing.Font)(resources.GetObject("lblData.Font")));
			this.lblData.Image = ((System.Drawing.Image)(resources.GetObject("lblData.Image")));
			this.lblData.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblData.ImageAlign")));
			this.lblData.ImageIndex = ((int)(resources.GetObject("lblData.ImageIndex")));
			this.lblData.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblData.ImeMode")));
			this.lblData.Location = ((System.Drawing.Point)(resources.GetObject("lblData.Location")));
			this.lblData.Name = "lblData";
			this.lblData.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblData.RightToLeft")));
			this.lblData.Size = ((System.Drawing.Size)(resources.GetObject("lblData.Size")));
			this.lblData.TabIndex = ((int)(resources.GetObject("lblData.TabIndex")));
			this.lblData.Text = resources.GetString("lblData.Text");
			this.lblData.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblData.TextAlign")));
			this.lblData.Visible = ((bool)(resources.GetObject("lblData.Visible")));
			this.lblData.Click += new System.EventHandler(this.ItemClick);
			// 
			// lblDataRange
			// 
			this.lblDataRange.AccessibleDescription = resources.GetString("lblDataRange.AccessibleDescription");
			this.lblDataRange.AccessibleName = resources.GetString("lblDataRange.AccessibleName");
			this.lblDataRange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDataRange.Anchor")));
			this.lblDataRange.AutoSize = ((bool)(resources.GetObject("lblDataRange.AutoSize")));
			this.lblDataRange.BackColor = System.Drawing.SystemColors.Window;
			this.lblDataRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDataRange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDataRange.Dock")));
			this.lblDataRange.Enabled = ((bool)(resources.GetObject("lblDataRange.Enabled")));
			this.lblDataRange.Font = ((System.Drawing.Font)(resources.GetObject("lblDataRange.Font")));
			this.lblDataRange.Image = ((System.Drawing.Image)(resources.GetObject("lblDataRange.Image")));
			this.lblDataRange.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDataRange.ImageAlign")));
			this.lblDataRange.ImageIndex = ((int)(resources.GetObject("lblDataRange.ImageIndex")));
			this.lblDataRange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDataRange.ImeMode")));
			this.lblDataRange.Location = ((System.Drawing.Point)(resources.GetObject("lblDataRange.Location")));
			this.lblDataRange.Name = "lblDataRange";
			this.lblDataRange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDataRange.RightToLeft")));
			this.lblDataRange.Size = ((System.Drawing.Size)(resources.GetObject("lblDataRange.Size")));
			this.lblDataRange.TabIndex = ((int)(resources.GetObject("lblDataRange.TabIndex")));
			this.lblDataRange.Text = resources.GetString("lblDataRange.Text");
			this.lblDataRange.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDataRange.TextAlign")));
			this.lblDataRange.Visible = ((bool)(resources.GetObject("lblDataRange.Visible")));
			this.lblDataRange.Click += new System.EventHandler(this.ItemClick);
			// 
			// CommandTableItem
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lblDataRange);
			this.Controls.Add(this.lblData);
			this.Controls.Add(this.lblNoticeDevice);
			this.Controls.Add(this.lblNotice);
			this.Controls.Add(this.lblTriggerCondition);
			this.Controls.Add(this.lblTriggerName);
			this.Controls.Add(this.lblTrigger);
			this.Controls.Add(this.lblSourceMachine);
			this.Controls.Add(this.lblBackGround);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "CommandTableItem";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Click += new System.EventHandler(this.ItemClick);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Handler wired to the control and every label, so a click anywhere in the row reaches it.
		/// </summary>
		private void ItemClick(Object sender,System.EventArgs e)
		{
			if(!Current){
				Current = true;
				if(ItemCurrent != null){
					ItemCurrent(this,e);
				}
			}
		}

		#region ???????ގ?
		public DataRow Row
		{
			get
			{
				return m_db.Row;
			}
			set
			{
				m_db.Row = value;
				// Refreshes the labels at once; a null row leaves their old text in place.
				SetCommandTableItem();
			}
		}

		public int OrderID
		{
			get
			{
				return m_db.OrderID;
			}
		}
		#endregion

		#region ?׸????Ю|?C????????ގ?
		public System.Drawing.Point ConnectorStartLocation
		{
			get
			{
				// Midpoint of the right edge of lblDataRange, in this control's coordinates: Right
				// 300, Top 40, Height 21 gives (300, 50) by integer division.
				return new Point(lblDataRange.Right,lblDataRange.Top+lblDataRange.Height/2);
			}
		}

		public bool Current
		{
			get
			{
				return m_bCurrent;
			}
			set
			{
				m_bCurrent = value;
				if(m_bCurrent){
					lblBackGround.BackColor = Color.FromArgb(216,228,248);
					lblTrigger.BackColor = Color.FromArgb(216,228,248);
					lblNotice.BackColor = Color.FromArgb(216,228,248);
					lblData.BackColor = Color.FromArgb(216,228,248);

					// Raised on every assignment of true, even when the item was already current.
					if(ItemCurrent != null){
						ItemCurrent(this,new EventArgs());
					}
				}else{
					lblBackGround.BackColor = System.Drawing.SystemColors.Window;
					lblTrigger.BackColor = System.Drawing.SystemColors.Window;
					lblNotice.BackColor = System.Drawing.SystemColors.Window;
					lblData.BackColor = System.Drawing.SystemColors.Window;
				}
			}
		}
		#endregion

		#region ?f?    ط?????
		/// <summary>
		/// Keys are prefixed with the full class path, so "lblData.Text" looks up
		/// "DradeVia.Action.CommandTableItem.lblData.Text".
		/// </summary>
		private string GetLocalString(string keyword)
		{
			string temp;
			temp = ObsaTia.Class.StringManager.GetString("DradeVia.Action.CommandTableItem."+keyword);
			return temp;
		}

		private void InitializeString()
		{
			lblTrigger.Text = GetLocalString("lblTrigger.Text");
			lblNotice.Text = GetLocalString("lblNotice.Text");
			lblData.Text = GetLocalString("lblData.Text");
		}

		private void SetCommandTableItem()
		{
			if(m_db.Row != null){
				lblSourceMachine.Text = GetLocalString("lblSourceMachine.Text")+" ";
				lblSourceMachine.Text += m_db.TriggerNodeName;
				// When IsConst is false the text reads as the prefix, a space, the node name, ":"
				// and the machine name.
				if(!m_db.IsConst){
					lblSourceMachine.Text += ":" + m_db.SrcMachineName;
				}
				lblTriggerName.Text = m_db.TriggerFlashFormulaCaption;

				lblNoticeDevice.Text = m_db.ConsumerFinDev;
				lblDataRange.Text = GetDataString();
			}
		}


		/// <summary>
		/// Chooses the device name or the constant value by ConstFlag.
		/// </summary>
		private string GetDataString()
		{
			if(!m_db.ConstFlag){
				return m_db.SrcDeviceName;
			}else{
				return m_db.ConstData;
			}
		}
		#endregion
	}
}
