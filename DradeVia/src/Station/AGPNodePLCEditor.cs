/*
 * Edits one station node's connect drivers and its system-area machine and device, in a user
 * control with four tab pages that each hold a PLC group. LinkTmpTables must run first to bind the
 * station property and node row. ResumeBinding then rebuilds the tabs from the node's driver rows
 * and refills the machine list. The add and delete buttons create or remove driver rows; a delete
 * renumbers the later drivers and their PLC rows so the slots stay contiguous. A shared lock keeps
 * the combo box and text box handlers from writing programmatic updates back as edits, and every
 * reported edit passes through DataChanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using APSTEnv;
using ObsaTia;
using ObsaTia.Class;
using ObsaTia.Interface;

namespace DradeVia.Station
{
	/// <summary>
	/// AGP端末のPLC設定を行うコントロールです。
	/// </summary>
	public class AGPNodePLCEditor : System.Windows.Forms.UserControl, IEditOperate
	{
		/// <summary>
		/// Sizes the page and group arrays, and SetDriverRow stops at their length, so it caps how
		/// many drivers a node can show.
		/// </summary>
		private const int pagecount = 4;

		/// <summary>
		/// Set by LinkTmpTables and read by nearly every other method, including the event
		/// handlers, so that call has to come before the control is used.
		/// </summary>
		private StationProperty sp;
		/// <summary>
		/// Node property row wrapper from the work property; it holds NodeID and the
		/// SystemAreaMachineID and SystemAreaDevice values that the system-area controls edit.
		/// </summary>
		private T_NodeProperty m_db;
		/// <summary>
		/// Data source of cbSysPLC, with MachineID as value and MachineName as display text;
		/// MakeSysPLCList clears and refills it in place.
		/// </summary>
		private System.Data.DataTable m_tSysPLCList;
		private TabControl tabCtrAGP;
		private TabPage tpAGP1;
		private PLCGroupForAGP ucPLCGroupForAGP1;
		private TabPage tpAGP2;
		private PLCGroupForAGP ucPLCGroupForAGP2;
		private TabPage tpAGP3;
		private PLCGroupForAGP ucPLCGroupForAGP3;
		private TabPage tpAGP4;
		private PLCGroupForAGP ucPLCGroupForAGP4;
		private Button btnAdd;
		private Button btnDelete;
		private ComboBox cbSysPLC;
		private Label lblSysPLC;
		private Label lblSysDevice;
		private TextBox txtSysDevice;
		private Button btnSysDevice;

		/// <summary>
		/// Shared by ResumeBindingSysPLC, txtSysDevice_TextChanged and
		/// cbSysPLC_SelectedIndexChanged; each does its work only when CheckLock succeeds, and
		/// releases it with Unlock.
		/// </summary>
		private ReqestSemaphore lckCtrlSetting = new ReqestSemaphore();
		/// <summary>
		/// Last value set through PLCEnabled; it starts true, so the system-area controls are
		/// enabled until a caller disables them.
		/// </summary>
		private bool fControlEnabled = true;

		/// <summary>
		/// Raised only from DataChanged, with this control as sender.
		/// </summary>
		public event EventHandler DataEdited;
		/// <summary>
		/// Slot i pairs with group i in the next array. Pages are attached to the tab control in
		/// slot order, so a page's position in the tab control equals its slot.
		/// </summary>
		private TabPage[] m_tabPages = new TabPage[pagecount];
		private PLCGroupForAGP[] m_ucPLCGroupForAGPs = new PLCGroupForAGP[pagecount];

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AGPNodePLCEditor()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// Runs after InitializeComponent so the localized strings replace the texts loaded
			// from the resources.
			InitializeString();
			// Needs the designer controls to exist, because it copies them into the arrays and
			// binds cbSysPLC.
			InitializeControls();
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (tabCtrAGP != null)
				{
					// Pages not attached to the tab control are not disposed with it, so every
					// page and group is disposed explicitly below. The active control leaves the
					// pages first, as in SetDriverRow; the handles are gone by now, so it is set
					// rather than focused.
					if (tabCtrAGP.Contains(ActiveControl))
					{
						ActiveControl = tabCtrAGP;
					}
					tabCtrAGP.Controls.Clear();
				}
				if(components != null)
				{
					components.Dispose();
				}

				try
				{
					if (tpAGP1 != null)
					{
						tpAGP1.Dispose();
						tpAGP1 = null;
					}
					if (tpAGP2 != null)
					{
						tpAGP2.Dispose();
						tpAGP2 = null;
					}
					if (tpAGP3 != null)
					{
						tpAGP3.Dispose();
						tpAGP3 = null;
					}
					if (tpAGP4 != null)
					{
						tpAGP4.Dispose();
						tpAGP4 = null;
					}
					
					if (ucPLCGroupForAGP1 != null)
					{
						ucPLCGroupForAGP1.Dispose();
						ucPLCGroupForAGP1 = null;
					}
					if (ucPLCGroupForAGP2 != null)
					{
						ucPLCGroupForAGP2.Dispose();
						ucPLCGroupForAGP2 = null;
					}
					if (ucPLCGroupForAGP3 != null)
					{
						ucPLCGroupForAGP3.Dispose();
						ucPLCGroupForAGP3 = null;
					}
					if (ucPLCGroupForAGP4 != null)
					{
						ucPLCGroupForAGP4.Dispose();
						ucPLCGroupForAGP4 = null;
					}
				}
					//アプリケーション終了時の表示タブの設定失敗に対応
				catch{}			
				
			}
			// Runs for both values of disposing, after the page and group cleanup.
			base.Dispose( disposing );
		}


		#region コンポーネント デザイナで生成されたコード 
		
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AGPNodePLCEditor));
            this.tabCtrAGP = new System.Windows.Forms.TabControl();
            this.tpAGP1 = new System.Windows.Forms.TabPage();
            this.ucPLCGroupForAGP1 = new DradeVia.Station.PLCGroupForAGP();
            this.tpAGP2 = new System.Windows.Forms.TabPage();
            this.ucPLCGroupForAGP2 = new DradeVia.Station.PLCGroupForAGP();
            this.tpAGP3 = new System.Windows.Forms.TabPage();
            this.ucPLCGroupForAGP3 = new DradeVia.Station.PLCGroupForAGP();
            this.tpAGP4 = new System.Windows.Forms.TabPage();
            this.ucPLCGroupForAGP4 = new DradeVia.Station.PLCGroupForAGP();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.cbSysPLC = new System.Windows.Forms.ComboBox();
            this.lblSysPLC = new System.Windows.Forms.Label();
            this.lblSysDevice = new System.Windows.Forms.Label();
            this.txtSysDevice = new System.Windows.Forms.TextBox();
            this.btnSysDevice = new System.Windows.Forms.Button();
            this.tabCtrAGP.SuspendLayout();
            this.tpAGP1.SuspendLayout();
            this.tpAGP2.SuspendLayout();
            this.tpAGP3.SuspendLayout();
            this.tpAGP4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrAGP
            // 
            this.tabCtrAGP.AccessibleDescription = ((string)(resources.GetObject("tabCtrAGP.AccessibleDescription")));
            this.tabCtrAGP.AccessibleName = ((string)(resources.GetObject("tabCtrAGP.AccessibleName")));
            this.tabCtrAGP.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabCtrAGP.Alignment")));
            this.tabCtrAGP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabCtrAGP.Anchor")));
            this.tabCtrAGP.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabCtrAGP.Appearance")));
            this.tabCtrAGP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabCtrAGP.BackgroundImage")));
            this.tabCtrAGP.Controls.Add(this.tpAGP1);
            this.tabCtrAGP.Controls.Add(this.tpAGP2);
            this.tabCtrAGP.Controls.Add(this.tpAGP3);
            this.tabCtrAGP.Controls.Add(this.tpAGP4);
            this.tabCtrAGP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabCtrAGP.Dock")));
            this.tabCtrAGP.Enabled = ((bool)(resources.GetObject("tabCtrAGP.Enabled")));
            this.tabCtrAGP.Font = ((System.Drawing.Font)(resources.GetObject("tabCtrAGP.Font")));
            this.tabCtrAGP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabCtrAGP.ImeMode")));
            this.tabCtrAGP.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabCtrAGP.ItemSize")));
            this.tabCtrAGP.Location = ((System.Drawing.Point)(resources.GetObject("tabCtrAGP.Location")));
            this.tabCtrAGP.Name = "tabCtrAGP";
            this.tabCtrAGP.Padding = ((System.Drawing.Point)(resources.GetObject("tabCtrAGP.Padding")));
            this.tabCtrAGP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabCtrAGP.RightToLeft")));
            this.tabCtrAGP.SelectedIndex = 0;
            this.tabCtrAGP.ShowToolTips = ((bool)(resources.GetObject("tabCtrAGP.ShowToolTips")));
            this.tabCtrAGP.Size = ((System.Drawing.Size)(resources.GetObject("tabCtrAGP.Size")));
            this.tabCtrAGP.TabIndex = ((int)(resources.GetObject("tabCtrAGP.TabIndex")));
            this.tabCtrAGP.Text = resources.GetString("tabCtrAGP.Text");
            this.tabCtrAGP.Visible = ((bool)(resources.GetObject("tabCtrAGP.Visible")));
            // 
            // tpAGP1
            // 
            this.tpAGP1.AccessibleDescription = ((string)(resources.GetObject("tpAGP1.AccessibleDescription")));
            this.tpAGP1.AccessibleName = ((string)(resources.GetObject("tpAGP1.AccessibleName")));
            this.tpAGP1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpAGP1.Anchor")));
            this.tpAGP1.AutoScroll = ((bool)(resources.GetObject("tpAGP1.AutoScroll")));
            this.tpAGP1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpAGP1.AutoScrollMargin")));
            this.tpAGP1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpAGP1.AutoScrollMinSize")));
            this.tpAGP1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpAGP1.BackgroundImage")));
            this.tpAGP1.Controls.Add(this.ucPLCGroupForAGP1);
            this.tpAGP1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpAGP1.Dock")));
            this.tpAGP1.Enabled = ((bool)(resources.GetObject("tpAGP1.Enabled")));
            this.tpAGP1.Font = ((System.Drawing.Font)(resources.GetObject("tpAGP1.Font")));
            this.tpAGP1.ImageIndex = ((int)(resources.GetObject("tpAGP1.ImageIndex")));
            this.tpAGP1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpAGP1.ImeMode")));
            this.tpAGP1.Location = ((System.Drawing.Point)(resources.GetObject("tpAGP1.Location")));
            this.tpAGP1.Name = "tpAGP1";
            this.tpAGP1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpAGP1.RightToLeft")));
            this.tpAGP1.Size = ((System.Drawing.Size)(resources.GetObject("tpAGP1.Size")));
            this.tpAGP1.TabIndex = ((int)(resources.GetObject("tpAGP1.TabIndex")));
            this.tpAGP1.Text = resources.GetString("tpAGP1.Text");
            this.tpAGP1.ToolTipText = resources.GetString("tpAGP1.ToolTipText");
            this.tpAGP1.Visible = ((bool)(resources.GetObject("tpAGP1.Visible")));
            // 
            // ucPLCGroupForAGP1
            // 
            this.ucPLCGroupForAGP1.AccessibleDescription = ((string)(resources.GetObject("ucPLCGroupForAGP1.AccessibleDescription")));
            this.ucPLCGroupForAGP1.AccessibleName = ((string)(resources.GetObject("ucPLCGroupForAGP1.AccessibleName")));
            this.ucPLCGroupForAGP1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucPLCGroupForAGP1.Anchor")));
            this.ucPLCGroupForAGP1.AutoScroll = ((bool)(resources.GetObject("ucPLCGroupForAGP1.AutoScroll")));
            this.ucPLCGroupForAGP1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucPLCGroupForAGP1.AutoScrollMargin")));
            this.ucPLCGroupForAGP1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucPLCGroupForAGP1.AutoScrollMinSize")));
            this.ucPLCGroupForAGP1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucPLCGroupForAGP1.BackgroundImage")));
            this.ucPLCGroupForAGP1.ConnectDriverRow = null;
            this.ucPLCGroupForAGP1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucPLCGroupForAGP1.Dock")));
            this.ucPLCGroupForAGP1.Enabled = ((bool)(resources.GetObject("ucPLCGroupForAGP1.Enabled")));
            this.ucPLCGroupForAGP1.Font = ((System.Drawing.Font)(resources.GetObject("ucPLCGroupForAGP1.Font")));
            this.ucPLCGroupForAGP1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucPLCGroupForAGP1.ImeMode")));
            this.ucPLCGroupForAGP1.Location = ((System.Drawing.Point)(resources.GetObject("ucPLCGroupForAGP1.Location")));
            this.ucPLCGroupForAGP1.Name = "ucPLCGroupForAGP1";
            this.ucPLCGroupForAGP1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucPLCGroupForAGP1.RightToLeft")));
            this.ucPLCGroupForAGP1.Size = ((System.Drawing.Size)(resources.GetObject("ucPLCGroupForAGP1.Size")));
            this.ucPLCGroupForAGP1.TabIndex = ((int)(resources.GetObject("ucPLCGroupForAGP1.TabIndex")));
            this.ucPLCGroupForAGP1.ToolTipActive = true;
            this.ucPLCGroupForAGP1.Visible = ((bool)(resources.GetObject("ucPLCGroupForAGP1.Visible")));
            this.ucPLCGroupForAGP1.PLCAdded += new DradeVia.Station.PLCGroupForAGP.PLCGroupForAGPEventHandler(this.PLCAdded);
            this.ucPLCGroupForAGP1.DataEdited += new System.EventHandler(this.DataChanged);
            this.ucPLCGroupForAGP1.PLCChanged += new DradeVia.Station.PLCGroupForAGP.PLCGroupForAGPEventHandler(this.PLCChanged);
            this.ucPLCGroupForAGP1.DriverChanged += new DradeVia.Station.PLCGroupForAGP.PLCGroupForAGPEventHandler(this.DriverChanged);
            this.ucPLCGroupForAGP1.PLCDeleted += new DradeVia.Station.PLCGroupForAGP.PLCGroupForAGPEventHandler(this.PLCDeleted);
            // 
            // tpAGP2
            // 
            this.tpAGP2.AccessibleDescription = ((string)(resources.GetObject("tpAGP2.AccessibleDescription")));
            this.tpAGP2.AccessibleName = ((string)(resources.GetObject("tpAGP2.AccessibleName")));
            this.tpAGP2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpAGP2.Anchor")));
            this.tpAGP2.AutoScroll = ((bool)(resources.GetObject("tpAGP2.AutoScroll")));
            this.tpAGP2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpAGP2.AutoScrollMargin")));
            this.tpAGP2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpAGP2.AutoScrollMinSize")));
            this.tpAGP2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpAGP2.BackgroundImage")));
            this.tpAGP2.Controls.Add(this.ucPLCGroupForAGP2);
            this.tpAGP2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpAGP2.Dock")));
            this.tpAGP2.Enabled = ((bool)(resources.GetObject("tpAGP2.Enabled")));
            this.tpAGP2.Font = ((System.Drawing.Font)(resources.GetObject("tpAGP2.Font")));
            this.tpAGP2.ImageIndex = ((int)(resources.GetObject("tpAGP2.ImageIndex")));
            this.tpAGP2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpAGP2.ImeMode")));
            this.tpAGP2.Location = ((System.Drawing.Point)(resources.GetObject("tpAGP2.Location")));
            this.tpAGP2.Name = "tpAGP2";
            this.tpAGP2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpAGP2.RightToLeft")));
            this.tpAGP2.Size = ((System.Drawing.Size)(resources.GetObject("tpAGP2.Size")));
            this.tpAGP2.TabIndex = ((int)(resources.GetObject("tpAGP2.TabIndex")));
            this.tpAGP2.Text = resources.GetString("tpAGP2.Text");
            this.tpAGP2.ToolTipText = resources.GetString("tpAGP2.ToolTipText");
            this.tpAGP2.Visible = ((bool)(resources.GetObject("tpAGP2.Visible")));
            // 
            // ucPLCGroupForAGP2
            // 
            this.ucPLCGroupForAGP2.AccessibleDescription = ((string)(resources.GetObject("ucPLCGroupForAGP2.AccessibleDescription")));
            this.ucPLCGroupForAGP2.AccessibleName = ((string)(resources.GetObject("ucPLCGroupForAGP2.AccessibleName")));
            this.ucPLCGroupForAGP2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucPLCGroupForAGP2.Anchor")));
            this.ucPLCGroupForAGP2.AutoScroll = ((bool)(resources.GetObject("ucPLCGroupForAGP2.AutoScroll")));
            this.ucPLCGroupForAGP2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucPLCGroupForAGP2.AutoScrollMargin")));
            this.ucPLCGroupForAGP2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucPLCGroupForAGP2.AutoScrollMinSize")));
            this.ucPLCGroupForAGP2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucPLCGroupForAGP2.BackgroundImage")));
            this.ucPLCGroupForAGP2.ConnectDriverRow = null;
            this.ucPLCGroupForAGP2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucPLCGroupForAGP2.Dock")));
            this.ucPLCGroupForAGP2.Enabled = ((bool)(resources.GetObject("ucPLCGroupForAGP2.Enabled")));
            this.ucPLCGroupForAGP2.Font = ((System.Drawing.Font)(resources.GetObject("ucPLCGroupForAGP2.Font")));
            this.ucPLCGroupForAGP2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucPLCGroupForAGP2.ImeMode")));
            this.ucPLCGroupForAGP2.Location = ((System.Drawing.Point)(resources.GetObject("ucPLCGroupForAGP2.Location")));
            this.ucPLCGroupForAGP2.Name = "ucPLCGroupForAGP2";
            this.ucPLCGroupForAGP2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucPLCGroupForAGP2.RightToLeft")));
            this.ucPLCGroupForAGP2.Size = ((System.Drawing.Size)(resources.GetObject("ucPLCGroupForAGP2.Size")));
            this.ucPLCGroupForAGP2.TabIndex = ((int)(resources.GetObject("ucPLCGroupForAGP2.TabIndex")));
            this.ucPLCGroupForAGP2.ToolTipActive = true;
            this.ucPLCGroupForAGP2.Visible = ((bool)(resources.GetObject("ucPLCGroupForAGP2.Visible")));
            this.ucPLCGroupForAGP2.PLCAdded += new DradeVia.Station.PLCGroupForAGP.PLCGroupForAGPEventHandler(this.PLCAdded);
            this.ucPLCGroupForAGP2.DataEdited += new System.EventHandler(this.DataChanged);
            this.ucPLCGroupForAGP2.PLCChanged += new DradeVia.Station.PLCGroupForAGP.PLCGroupForAGPEventHandler(this.PLCChanged);
            this.ucPLCGroupForAGP2.DriverChanged += new DradeVia.Station.PLCGroupForAGP.PLCGroupForAGPEventHandler(this.DriverChanged);
            this.ucPLCGroupForAGP2.PLCDeleted += new DradeVia.Station.PLCGroupForAGP.PLCGroupForAGPEventHandler(this.PLCDeleted);
            // 
            // tpAGP3
            // 
            this.tpAGP3.AccessibleDescription = ((string)(resources.GetObject("tpAGP3.AccessibleDescription")));
            this.tpAGP3.AccessibleName = ((string)(resources.GetObject("tpAGP3.AccessibleName")));
            this.tpAGP3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpAGP3.Anchor")));
            this.tpAGP3.AutoScroll = ((bool)(resources.GetObject("tpAGP3.AutoScroll")));
            this.tpAGP3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpAGP3.AutoScrollMargin")));
            this.tpAGP3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpAGP3.AutoScrollMinSize")));
            this.tpAGP3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpAGP3.BackgroundImage")));
            this.tpAGP3.Controls.Add(this.ucPLCGroupForAGP3);
            this.tpAGP3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpAGP3.Dock")));
            this.tpAGP3.Enabled = ((bool)(resources.GetObject("tpAGP3.Enabled")));
            this.tpAGP3.Font = ((System.Drawing.Font)(resources.GetObject("tpAGP3.Font")));
            this.tpAGP3.ImageIndex = ((int)(resources.GetObject("tpAGP3.ImageIndex")));
            this.tpAGP3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpAGP3.ImeMode")));
            this.tpAGP3.Location = ((System.Drawing.Point)(resources.GetObject("tpAGP3.Location")));
            this.tpAGP3.Name = "tpAGP3";
            this.tpAGP3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpAGP3.RightToLeft")));
            this.tpAGP3.Size = ((System.Drawing.Size)(resources.GetObject("tpAGP3.Size")));
            this.tpAGP3.TabIndex = ((int)(resources.GetObject("tpAGP3.TabIndex")));
            this.tpAGP3.Text = resources.GetString("tpAGP3.Text");
            this.tpAGP3.ToolTipText = resources.GetString("tpAGP3.ToolTipText");
            this.tpAGP3.Visible = ((bool)(resources.GetObject("tpAGP3.Visible")));
            // 
            // ucPLCGroupForAGP3
            // 
            this.ucPLCGroupForAGP3.AccessibleDescription = ((string)(resources.GetObject("ucPLCGroupForAGP3.AccessibleDescription")));
            this.ucPLCGroupForAGP3.AccessibleName = ((string)(resources.GetObject("ucPLCGroupForAGP3.AccessibleName")));
            this.ucPLCGroupForAGP3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucPLCGroupForAGP3.Anchor")));
            this.ucPLCGroupForAGP3.AutoScroll = ((bool)(resources.GetObject("ucPLCGroupForAGP3.AutoScroll")));
            this.ucPLCGroupForAGP3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucPLCGroupForAGP3.AutoScrollMargin")));
            this.ucPLCGroupForAGP3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucPLCGroupForAGP3.AutoScrollMinSize")));
            this.ucPLCGroupForAGP3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucPLCGroupForAGP3.BackgroundImage")));
            this.ucPLCGroupForAGP3.ConnectDriverRow = null;
            this.ucPLCGroupForAGP3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucPLCGroupForAGP3.Dock")));
            this.ucPLCGroupForAGP3.Enabled = ((bool)(resources.GetObject("ucPLCGroupForAGP3.Enabled")));
            this.ucPLCGroupForAGP3.Font = ((System.Drawing.Font)(resources.GetObject("ucPLCGroupForAGP3.Font")));
            this.ucPLCGroupForAGP3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucPLCGroupForAGP3.ImeMode")));
            this.ucPLCGroupForAGP3.Location = ((System.Drawing.Point)(resources.GetObject("ucPLCGroupForAGP3.Location")));
            this.ucPLCGroupForAGP3.Name = "ucPLCGroupForAGP3";
            this.ucPLCGroupForAGP3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucPLCGroupForAGP3.RightToLeft")));
            this.ucPLCGroupForAGP3.Size = ((System.Drawing.Size)(resources.GetObject("ucPLCGroupForAGP3.Size")));
            this.ucPLCGroupForAGP3.TabIndex = ((int)(resources.GetObject("ucPLCGroupForAGP3.TabIndex")));
            this.ucPLCGroupForAGP3.ToolTipActive = true;
            this.ucPLCGroupForAGP3.Visible = ((bool)(resources.GetObject("ucPLCGroupForAGP3.Visible")));
            this.ucPLCGroupForAGP3.PLCAdded += new DradeVia.Station.PLCGroupForAGP.PLCGroupForAGPEventHandler(this.PLCAdded);
            this.ucPLCGroupForAGP3.DataEdited += new System.EventHandler(this.DataChanged);
            this.ucPLCGroupForAGP3.PLCChanged += new DradeVia.Station.PLCGroupForAGP.PLCGroupForAGPEventHandler(this.PLCChanged);
            this.ucPLCGroupForAGP3.DriverChanged += new DradeVia.Station.PLCGroupForAGP.PLCGroupForAGPEventHandler(this.DriverChanged);
            this.ucPLCGroupForAGP3.PLCDeleted += new DradeVia.Station.PLCGroupForAGP.PLCGroupForAGPEventHandler(this.PLCDeleted);
            // 
            // tpAGP4
            // 
            this.tpAGP4.AccessibleDescription = ((string)(resources.GetObject("tpAGP4.AccessibleDescription")));
            this.tpAGP4.AccessibleName = ((string)(resources.GetObject("tpAGP4.AccessibleName")));
            this.tpAGP4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpAGP4.Anchor")));
            this.tpAGP4.AutoScroll = ((bool)(resources.GetObject("tpAGP4.AutoScroll")));
            this.tpAGP4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpAGP4.AutoScrollMargin")));
            this.tpAGP4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpAGP4.AutoScrollMinSize")));
            this.tpAGP4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpAGP4.BackgroundImage")));
            this.tpAGP4.Controls.Add(this.ucPLCGroupForAGP4);
            this.tpAGP4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpAGP4.Dock")));
            this.tpAGP4.Enabled = ((bool)(resources.GetObject("tpAGP4.Enabled")));
            this.tpAGP4.Font = ((System.Drawing.Font)(resources.GetObject("tpAGP4.Font")));
            this.tpAGP4.ImageIndex = ((int)(resources.GetObject("tpAGP4.ImageIndex")));
            this.tpAGP4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpAGP4.ImeMode")));
            this.tpAGP4.Location = ((System.Drawing.Point)(resources.GetObject("tpAGP4.Location")));
            this.tpAGP4.Name = "tpAGP4";
            this.tpAGP4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpAGP4.RightToLeft")));
            this.tpAGP4.Size = ((System.Drawing.Size)(resources.GetObject("tpAGP4.Size")));
            this.tpAGP4.TabIndex = ((int)(resources.GetObject("tpAGP4.TabIndex")));
            this.tpAGP4.Text = resources.GetString("tpAGP4.Text");
            this.tpAGP4.ToolTipText = resources.GetString("tpAGP4.ToolTipText");
            this.tpAGP4.Visible = ((bool)(resources.GetObject("tpAGP4.Visible")));
            // 
            // ucPLCGroupForAGP4
            // 
            this.ucPLCGroupForAGP4.AccessibleDescription = ((string)(resources.GetObject("ucPLCGroupForAGP4.AccessibleDescription")));
            this.ucPLCGroupForAGP4.AccessibleName = ((string)(resources.GetObject("ucPLCGroupForAGP4.AccessibleName")));
            this.ucPLCGroupForAGP4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucPLCGroupForAGP4.Anchor")));
            this.ucPLCGroupForAGP4.AutoScroll = ((bool)(resources.GetObject("ucPLCGroupForAGP4.AutoScroll")));
            this.ucPLCGroupForAGP4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucPLCGroupForAGP4.AutoScrollMargin")));
            this.ucPLCGroupForAGP4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucPLCGroupForAGP4.AutoScrollMinSize")));
            this.ucPLCGroupForAGP4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucPLCGroupForAGP4.BackgroundImage")));
            this.ucPLCGroupForAGP4.ConnectDriverRow = null;
            this.ucPLCGroupForAGP4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucPLCGroupForAGP4.Dock")));
            this.ucPLCGroupForAGP4.Enabled = ((bool)(resources.GetObject("ucPLCGroupForAGP4.Enabled")));
            this.ucPLCGroupForAGP4.Font = ((System.Drawing.Font)(resources.GetObject("ucPLCGroupForAGP4.Font")));
            this.ucPLCGroupForAGP4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucPLCGroupForAGP4.ImeMode")));
            this.ucPLCGroupForAGP4.Location = ((System.Drawing.Point)(resources.GetObject("ucPLCGroupForAGP4.Location")));
            this.ucPLCGroupForAGP4.Name = "ucPLCGroupForAGP4";
            this.ucPLCGroupForAGP4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucPLCGroupForAGP4.RightToLeft")));
            this.ucPLCGroupForAGP4.Size = ((System.Drawing.Size)(resources.GetObject("ucPLCGroupForAGP4.Size")));
            this.ucPLCGroupForAGP4.TabIndex = ((int)(resources.GetObject("ucPLCGroupForAGP4.TabIndex")));
            this.ucPLCGroupForAGP4.ToolTipActive = true;
            this.ucPLCGroupForAGP4.Visible = ((bool)(resources.GetObject("ucPLCGroupForAGP4.Visible")));
            this.ucPLCGroupForAGP4.PLCAdded += new DradeVia.Station.PLCGroupForAGP.PLCGroupForAGPEventHandler(this.PLCAdded);
            this.ucPLCGroupForAGP4.DataEdited += new System.EventHandler(this.DataChanged);
            this.ucPLCGroupForAGP4.PLCChanged += new DradeVia.Station.PLCGroupForAGP.PLCGroupForAGPEventHandler(this.PLCChanged);
            this.ucPLCGroupForAGP4.DriverChanged += new DradeVia.Station.PLCGroupForAGP.PLCGroupForAGPEventHandler(this.DriverChanged);
            this.ucPLCGroupForAGP4.PLCDeleted += new DradeVia.Station.PLCGroupForAGP.PLCGroupForAGPEventHandler(this.PLCDeleted);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleDescription = ((string)(resources.GetObject("btnAdd.AccessibleDescription")));
            this.btnAdd.AccessibleName = ((string)(resources.GetObject("btnAdd.AccessibleName")));
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAdd.Anchor")));
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAdd.Dock")));
            this.btnAdd.Enabled = ((bool)(resources.GetObject("btnAdd.Enabled")));
            this.btnAdd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAdd.FlatStyle")));
            this.btnAdd.Font = ((System.Drawing.Font)(resources.GetObject("btnAdd.Font")));
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAdd.ImageAlign")));
            this.btnAdd.ImageIndex = ((int)(resources.GetObject("btnAdd.ImageIndex")));
            this.btnAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAdd.ImeMode")));
            this.btnAdd.Location = ((System.Drawing.Point)(resources.GetObject("btnAdd.Location")));
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAdd.RightToLeft")));
            this.btnAdd.Size = ((System.Drawing.Size)(resources.GetObject("btnAdd.Size")));
            this.btnAdd.TabIndex = ((int)(resources.GetObject("btnAdd.TabIndex")));
            this.btnAdd.Text = resources.GetString("btnAdd.Text");
            this.btnAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAdd.TextAlign")));
            this.btnAdd.Visible = ((bool)(resources.GetObject("btnAdd.Visible")));
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = ((string)(resources.GetObject("btnDelete.AccessibleDescription")));
            this.btnDelete.AccessibleName = ((string)(resources.GetObject("btnDelete.AccessibleName")));
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDelete.Anchor")));
            this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
            this.btnDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDelete.Dock")));
            this.btnDelete.Enabled = ((bool)(resources.GetObject("btnDelete.Enabled")));
            this.btnDelete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDelete.FlatStyle")));
            this.btnDelete.Font = ((System.Drawing.Font)(resources.GetObject("btnDelete.Font")));
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDelete.ImageAlign")));
            this.btnDelete.ImageIndex = ((int)(resources.GetObject("btnDelete.ImageIndex")));
            this.btnDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDelete.ImeMode")));
            this.btnDelete.Location = ((System.Drawing.Point)(resources.GetObject("btnDelete.Location")));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDelete.RightToLeft")));
            this.btnDelete.Size = ((System.Drawing.Size)(resources.GetObject("btnDelete.Size")));
            this.btnDelete.TabIndex = ((int)(resources.GetObject("btnDelete.TabIndex")));
            this.btnDelete.Text = resources.GetString("btnDelete.Text");
            this.btnDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDelete.TextAlign")));
            this.btnDelete.Visible = ((bool)(resources.GetObject("btnDelete.Visible")));
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cbSysPLC
            // 
            this.cbSysPLC.AccessibleDescription = ((string)(resources.GetObject("cbSysPLC.AccessibleDescription")));
            this.cbSysPLC.AccessibleName = ((string)(resources.GetObject("cbSysPLC.AccessibleName")));
            this.cbSysPLC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbSysPLC.Anchor")));
            this.cbSysPLC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbSysPLC.BackgroundImage")));
            this.cbSysPLC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbSysPLC.Dock")));
            this.cbSysPLC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSysPLC.Enabled = ((bool)(resources.GetObject("cbSysPLC.Enabled")));
            this.cbSysPLC.Font = ((System.Drawing.Font)(resources.GetObject("cbSysPLC.Font")));
            this.cbSysPLC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbSysPLC.ImeMode")));
            this.cbSysPLC.IntegralHeight = ((bool)(resources.GetObject("cbSysPLC.IntegralHeight")));
            this.cbSysPLC.ItemHeight = ((int)(resources.GetObject("cbSysPLC.ItemHeight")));
            this.cbSysPLC.Location = ((System.Drawing.Point)(resources.GetObject("cbSysPLC.Location")));
            this.cbSysPLC.MaxDropDownItems = ((int)(resources.GetObject("cbSysPLC.MaxDropDownItems")));
            this.cbSysPLC.MaxLength = ((int)(resources.GetObject("cbSysPLC.MaxLength")));
            this.cbSysPLC.Name = "cbSysPLC";
            this.cbSysPLC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbSysPLC.RightToLeft")));
            this.cbSysPLC.Size = ((System.Drawing.Size)(resources.GetObject("cbSysPLC.Size")));
            this.cbSysPLC.TabIndex = ((int)(resources.GetObject("cbSysPLC.TabIndex")));
            this.cbSysPLC.Text = resources.GetString("cbSysPLC.Text");
            this.cbSysPLC.Visible = ((bool)(resources.GetObject("cbSysPLC.Visible")));
            this.cbSysPLC.DropDown += new System.EventHandler(this.cbSysPLC_DropDown);
            this.cbSysPLC.SelectedIndexChanged += new System.EventHandler(this.cbSysPLC_SelectedIndexChanged);
            // 
            // lblSysPLC
            // 
            this.lblSysPLC.AccessibleDescription = ((string)(resources.GetObject("lblSysPLC.AccessibleDescription")));
            this.lblSysPLC.AccessibleName = ((string)(resources.GetObject("lblSysPLC.AccessibleName")));
            this.lblSysPLC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSysPLC.Anchor")));
            this.lblSysPLC.AutoSize = ((bool)(resources.GetObject("lblSysPLC.AutoSize")));
            this.lblSysPLC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSysPLC.Dock")));
            this.lblSysPLC.Enabled = ((bool)(resources.GetObject("lblSysPLC.Enabled")));
            this.lblSysPLC.Font = ((System.Drawing.Font)(resources.GetObject("lblSysPLC.Font")));
            this.lblSysPLC.Image = ((System.Drawing.Image)(resources.GetObject("lblSysPLC.Image")));
            this.lblSysPLC.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSysPLC.ImageAlign")));
            this.lblSysPLC.ImageIndex = ((int)(resources.GetObject("lblSysPLC.ImageIndex")));
            this.lblSysPLC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSysPLC.ImeMode")));
            this.lblSysPLC.Location = ((System.Drawing.Point)(resources.GetObject("lblSysPLC.Location")));
            this.lblSysPLC.Name = "lblSysPLC";
            this.lblSysPLC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSysPLC.RightToLeft")));
            this.lblSysPLC.Size = ((System.Drawing.Size)(resources.GetObject("lblSysPLC.Size")));
            this.lblSysPLC.TabIndex = ((int)(resources.GetObject("lblSysPLC.TabIndex")));
            this.lblSysPLC.Text = resources.GetString("lblSysPLC.Text");
            this.lblSysPLC.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSysPLC.TextAlign")));
            this.lblSysPLC.Visible = ((bool)(resources.GetObject("lblSysPLC.Visible")));
            // 
            // lblSysDevice
            // 
            this.lblSysDevice.AccessibleDescription = ((string)(resources.GetObject("lblSysDevice.AccessibleDescription")));
            this.lblSysDevice.AccessibleName = ((string)(resources.GetObject("lblSysDevice.AccessibleName")));
            this.lblSysDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSysDevice.Anchor")));
            this.lblSysDevice.AutoSize = ((bool)(resources.GetObject("lblSysDevice.AutoSize")));
            this.lblSysDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSysDevice.Dock")));
            this.lblSysDevice.Enabled = ((bool)(resources.GetObject("lblSysDevice.Enabled")));
            this.lblSysDevice.Font = ((System.Drawing.Font)(resources.GetObject("lblSysDevice.Font")));
            this.lblSysDevice.Image = ((System.Drawing.Image)(resources.GetObject("lblSysDevice.Image")));
            this.lblSysDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSysDevice.ImageAlign")));
            this.lblSysDevice.ImageIndex = ((int)(resources.GetObject("lblSysDevice.ImageIndex")));
            this.lblSysDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSysDevice.ImeMode")));
            this.lblSysDevice.Location = ((System.Drawing.Point)(resources.GetObject("lblSysDevice.Location")));
            this.lblSysDevice.Name = "lblSysDevice";
            this.lblSysDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSysDevice.RightToLeft")));
            this.lblSysDevice.Size = ((System.Drawing.Size)(resources.GetObject("lblSysDevice.Size")));
            this.lblSysDevice.TabIndex = ((int)(resources.GetObject("lblSysDevice.TabIndex")));
            this.lblSysDevice.Text = resources.GetString("lblSysDevice.Text");
            this.lblSysDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSysDevice.TextAlign")));
            this.lblSysDevice.Visible = ((bool)(resources.GetObject("lblSysDevice.Visible")));
            // 
            // txtSysDevice
            // 
            this.txtSysDevice.AccessibleDescription = ((string)(resources.GetObject("txtSysDevice.AccessibleDescription")));
            this.txtSysDevice.AccessibleName = ((string)(resources.GetObject("txtSysDevice.AccessibleName")));
            this.txtSysDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSysDevice.Anchor")));
            this.txtSysDevice.AutoSize = ((bool)(resources.GetObject("txtSysDevice.AutoSize")));
            this.txtSysDevice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSysDevice.BackgroundImage")));
            this.txtSysDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSysDevice.Dock")));
            this.txtSysDevice.Enabled = ((bool)(resources.GetObject("txtSysDevice.Enabled")));
            this.txtSysDevice.Font = ((System.Drawing.Font)(resources.GetObject("txtSysDevice.Font")));
            this.txtSysDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSysDevice.ImeMode")));
            this.txtSysDevice.Location = ((System.Drawing.Point)(resources.GetObject("txtSysDevice.Location")));
            this.txtSysDevice.MaxLength = ((int)(resources.GetObject("txtSysDevice.MaxLength")));
            this.txtSysDevice.Multiline = ((bool)(resources.GetObject("txtSysDevice.Multiline")));
            this.txtSysDevice.Name = "txtSysDevice";
            this.txtSysDevice.PasswordChar = ((char)(resources.GetObject("txtSysDevice.PasswordChar")));
            this.txtSysDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSysDevice.RightToLeft")));
            this.txtSysDevice.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSysDevice.ScrollBars")));
            this.txtSysDevice.Size = ((System.Drawing.Size)(resources.GetObject("txtSysDevice.Size")));
            this.txtSysDevice.TabIndex = ((int)(resources.GetObject("txtSysDevice.TabIndex")));
            this.txtSysDevice.Text = resources.GetString("txtSysDevice.Text");
            this.txtSysDevice.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSysDevice.TextAlign")));
            this.txtSysDevice.Visible = ((bool)(resources.GetObject("txtSysDevice.Visible")));
            this.txtSysDevice.WordWrap = ((bool)(resources.GetObject("txtSysDevice.WordWrap")));
            this.txtSysDevice.TextChanged += new System.EventHandler(this.txtSysDevice_TextChanged);
            // 
            // btnSysDevice
            // 
            this.btnSysDevice.AccessibleDescription = ((string)(resources.GetObject("btnSysDevice.AccessibleDescription")));
            this.btnSysDevice.AccessibleName = ((string)(resources.GetObject("btnSysDevice.AccessibleName")));
            this.btnSysDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSysDevice.Anchor")));
            this.btnSysDevice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSysDevice.BackgroundImage")));
            this.btnSysDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSysDevice.Dock")));
            this.btnSysDevice.Enabled = ((bool)(resources.GetObject("btnSysDevice.Enabled")));
            this.btnSysDevice.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSysDevice.FlatStyle")));
            this.btnSysDevice.Font = ((System.Drawing.Font)(resources.GetObject("btnSysDevice.Font")));
            this.btnSysDevice.Image = ((System.Drawing.Image)(resources.GetObject("btnSysDevice.Image")));
            this.btnSysDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSysDevice.ImageAlign")));
            this.btnSysDevice.ImageIndex = ((int)(resources.GetObject("btnSysDevice.ImageIndex")));
            this.btnSysDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSysDevice.ImeMode")));
            this.btnSysDevice.Location = ((System.Drawing.Point)(resources.GetObject("btnSysDevice.Location")));
            this.btnSysDevice.Name = "btnSysDevice";
            this.btnSysDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSysDevice.RightToLeft")));
            this.btnSysDevice.Size = ((System.Drawing.Size)(resources.GetObject("btnSysDevice.Size")));
            this.btnSysDevice.TabIndex = ((int)(resources.GetObject("btnSysDevice.TabIndex")));
            this.btnSysDevice.Text = resources.GetString("btnSysDevice.Text");
            this.btnSysDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSysDevice.TextAlign")));
            this.btnSysDevice.Visible = ((bool)(resources.GetObject("btnSysDevice.Visible")));
            this.btnSysDevice.Click += new System.EventHandler(this.btnSysDevice_Click);
            // 
            // AGPNodePLCEditor
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.btnSysDevice);
            this.Controls.Add(this.txtSysDevice);
            this.Controls.Add(this.lblSysDevice);
            this.Controls.Add(this.lblSysPLC);
            this.Controls.Add(this.cbSysPLC);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.tabCtrAGP);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "AGPNodePLCEditor";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tabCtrAGP.ResumeLayout(false);
            this.tpAGP1.ResumeLayout(false);
            this.tpAGP2.ResumeLayout(false);
            this.tpAGP3.ResumeLayout(false);
            this.tpAGP4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// あるPLCグループを取得します。
		/// </summary>
		public PLCGroupForAGP this[int index]
		{
			get
			{
				// Maps straight to the designer groups, whether or not the group's page is
				// currently attached to the tab control.
				switch (index)
				{
					case 0:
						return ucPLCGroupForAGP1;
					case 1:
						return ucPLCGroupForAGP2;
					case 2:
						return ucPLCGroupForAGP3;
					case 3:
						return ucPLCGroupForAGP4;
				}

				// Any index outside 0 to 3 gives null rather than an exception.
				return null;
			}
		}

		/// <summary>
		/// タブの数を取得します。
		/// </summary>
		public int TabCount
		{
			get
			{
				// Counts only attached pages. SetDriverRow, AddConnectDriver and
				// DeleteConnectDriver keep this equal to the number of drivers shown, and the add
				// and delete limits are checked against it.
				return tabCtrAGP.TabCount;
			}
		}

		/// <summary>
		/// ツールチップが有効かどうかを示す値
		/// </summary>
		public bool ToolTipActive
		{
			get
			{
				// Only the first group is read; the setter keeps all four groups in agreement.
				return ucPLCGroupForAGP1.ToolTipActive;
			}
			set
			{
				ucPLCGroupForAGP1.ToolTipActive = value;
				ucPLCGroupForAGP2.ToolTipActive = value;
				ucPLCGroupForAGP3.ToolTipActive = value;
				ucPLCGroupForAGP4.ToolTipActive = value;
			}
		}

		/// <summary>
		/// 選択しているタブ
		/// </summary>
		public int SelectedTab
		{
			get
			{
				// WinForms gives -1 here when no page is attached.
				return tabCtrAGP.SelectedIndex;
			}
			set
			{
				// Out-of-range values are ignored, including indexes of pages that are hidden
				// because they hold no driver.
				if (value >= 0 && value < TabCount)
				{
					tabCtrAGP.SelectedIndex = value;
				}
			}
		}

		/// <summary>
		/// PLCの設定が有効かどうかを示す値
		/// </summary>
		public bool PLCEnabled
		{
			get
			{
				// Reads only the first group; the setter gives all four groups the same value.
				return ucPLCGroupForAGP1.Enabled;
			}
			set
			{
				// The flag is kept so that later calls to EnableSysCtrl respect the disabled
				// state.
				fControlEnabled = value;
				
				ucPLCGroupForAGP1.Enabled = value;
				ucPLCGroupForAGP2.Enabled = value;
				ucPLCGroupForAGP3.Enabled = value;
				ucPLCGroupForAGP4.Enabled = value;

				// Runs after the flag is stored, so the machine and device controls pick up the
				// new state at once.
				EnableSysCtrl();

				if (value)
				{
					// Re-enabling restores the buttons from the current tab count rather than
					// simply enabling both, so the one-to-four driver limits still hold.
					UpdateDrvAddDelButton();
				}
				else
				{
					btnAdd.Enabled = false;
					btnDelete.Enabled = false;
				}

			}
		}

		/// <summary>
		/// このコントロールが使用するデータテーブルを作成し、
		/// データテーブル・ビューを関連付けます。
		/// </summary>
		public void LinkTmpTables(StationProperty sp)
		{
			this.sp = sp;
			// Every later read of the node row goes through this reference, so the groups and this
			// control share the same work data.
			m_db = sp.m_PropertyWork.m_db;
			ucPLCGroupForAGP1.LinkTmpTables(sp);
			ucPLCGroupForAGP2.LinkTmpTables(sp);
			ucPLCGroupForAGP3.LinkTmpTables(sp);
			ucPLCGroupForAGP4.LinkTmpTables(sp);
		}

		/// <summary>
		/// 表示データをデータベースの値に更新します。
		/// 取得先のデータベースは、内部に保持している値を元に決定します。
		/// LinkTmpTables()を実行していない場合は表示要素が存在しないため例外スローします。
		/// </summary>
		public void ResumeBinding()
		{
			// Rebuilds the tabs from the node's driver rows first, then the machine list and
			// device; both steps read m_db, so LinkTmpTables must have run.
			SetDriverRow();
			ResumeBindingSysPLC();
		}

		/// <summary>
		/// 指定のテキストボックスにフォーカスをセットします。
		/// </summary>
		public void MoveFocus(string szName)
		{
			// Any other name is ignored and focus stays where it was.
			if (szName == "Machine")
			{
				cbSysPLC.Focus();
			}
			else if (szName == "Device")
			{
				txtSysDevice.Focus();
			}
		}

		/// <summary>
		/// 文字列情報を更新します。
		/// </summary>
		private void InitializeString()
		{
			// These texts override the ones InitializeComponent loaded from the resources.
			btnAdd.Text = StringManager.GetString(SMK.DradeVia_Station_AGPNodePLCEditor_btnAdd_Text);
			btnDelete.Text = StringManager.GetString(SMK.DradeVia_Station_AGPNodePLCEditor_btnDelete_Text);
			tpAGP1.Text = StringManager.GetString(SMK.DradeVia_Station_AGPNodePLCEditor_tpAGP1_Text);
			tpAGP2.Text = StringManager.GetString(SMK.DradeVia_Station_AGPNodePLCEditor_tpAGP2_Text);
			tpAGP3.Text = StringManager.GetString(SMK.DradeVia_Station_AGPNodePLCEditor_tpAGP3_Text);
			tpAGP4.Text = StringManager.GetString(SMK.DradeVia_Station_AGPNodePLCEditor_tpAGP4_Text);
			lblSysPLC.Text = StringManager.GetString(SMK.SYSTEM_START_MACHINE);				//AGPからの起動機種
			lblSysDevice.Text = StringManager.GetString(SMK.SYSTEM_START_DEVICE);			//AGPからの起動デバイス
		}

		/// <summary>
		/// タブとそのPLCグループの配列を初期化します。
		/// </summary>
		private void InitializeControls()
		{
			// タブとコントロールを配列に保管します。
			m_tabPages[0] = tpAGP1;
			tpAGP1.Show();
			m_tabPages[1] = tpAGP2;
			tpAGP2.Show();
			m_tabPages[2] = tpAGP3;
			tpAGP3.Show();
			m_tabPages[3] = tpAGP4;
			tpAGP4.Show();

			m_ucPLCGroupForAGPs[0] = ucPLCGroupForAGP1;
			m_ucPLCGroupForAGPs[1] = ucPLCGroupForAGP2;
			m_ucPLCGroupForAGPs[2] = ucPLCGroupForAGP3;
			m_ucPLCGroupForAGPs[3] = ucPLCGroupForAGP4;

			// Clone copies only the schema, so the list starts empty and is filled by
			// MakeSysPLCList.
			m_tSysPLCList = TableManager.WorkTables.AllPLCList.Clone();
			// The DataSource is bound before ValueMember and DisplayMember name its columns.
			cbSysPLC.DataSource = m_tSysPLCList;
			cbSysPLC.ValueMember = AllPLCListColumn.MachineID.ToString();
			cbSysPLC.DisplayMember = AllPLCListColumn.MachineName.ToString();

			if (TableManager.IsInitialized)
			{
				// The text box takes the database column's length limit only once the tables
				// exist; before that, the designer value stays.
				txtSysDevice.MaxLength = TableManager.NPJTables.NodeProperty.Columns[(int)NodePropertyColumn.SystemAreaDevice].MaxLength;
			}
		}

		/// <summary>
		/// データソースの値に更新します。
		/// </summary>
		private void SetDriverRow()
		{
			// Without a node row nothing changes, so the tabs and groups keep whatever they showed
			// before.
			if (m_db.Row != null)
			{
				// The active control leaves the pages before they go: under Mono, removing the page
				// that holds it enters the tab control while its selected index still names a
				// removed page, and the tab control throws.
				if (tabCtrAGP.Contains(ActiveControl))
				{
					tabCtrAGP.Focus();
				}
				tabCtrAGP.Controls.Clear();
				// The tab order follows the order of this array, and its rows are bound to the
				// groups from slot 0 upward.
				DataRow[] rows = StationProperty.SelectConnectDriver(m_db.NodeID, sp.m_PropertyWork.m_tConnectDriver);
				int i;
				// At most four drivers are shown, however many rows the node has.
				for (i = 0; i < rows.Length && i < m_tabPages.Length; ++i)
				{
					DataRow dr = rows[i];
					tabCtrAGP.Controls.Add(m_tabPages[i]);
					m_ucPLCGroupForAGPs[i].ConnectDriverRow = dr;
					// The row is bound before SetRegistedPLCInfo, which fills the group from that
					// row.
					m_ucPLCGroupForAGPs[i].SetRegistedPLCInfo();
				}

				// Unused groups are unbound so they keep no row from a previously shown node.
				for (; i < m_tabPages.Length; ++i)
				{
					m_ucPLCGroupForAGPs[i].ConnectDriverRow = null;
				}

				// Keeps the buttons within the one-to-four driver limits for the freshly loaded
				// node.
				UpdateDrvAddDelButton();
			}
		}

		/// <summary>
		/// ドライバを追加し、インスタンスのコレクションに追加します。
		/// </summary>
		private void AddConnectDriver()
		{
			// The limit of 4 matches pagecount and the four designer pages; m_tabPages[TabCount]
			// would go out of range past it.
			if (m_db.Row != null && TabCount < 4)
			{
				T_ConnectDriver drv = new T_ConnectDriver();
				// AddNew creates the driver row for this node in the work table; a null Row
				// afterwards means no driver was added, and the tabs stay unchanged.
				drv.AddNew(m_db.NodeID, sp.m_PropertyWork.m_tConnectDriver);

				if (drv.Row != null)
				{
					// Add raises TabCount by one, so the next line's TabCount - 1 is the page that
					// was just added.
					tabCtrAGP.Controls.Add(m_tabPages[TabCount]);
					tabCtrAGP.SelectedTab = m_tabPages[TabCount - 1];

					// SelectedIndex now names the new page, which is also the index of its group.
					// For example, with two tabs the new page is slot 2.
					m_ucPLCGroupForAGPs[tabCtrAGP.SelectedIndex].ConnectDriverRow = drv.Row;
					m_ucPLCGroupForAGPs[tabCtrAGP.SelectedIndex].SetRegistedPLCInfo();
					UpdateDrvAddDelButton();

					// The new driver row is a data change, so it is reported to the host.
					DataChanged(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// 選択しているタブが保持しているドライバを削除します。
		/// </summary>
		private void DeleteConnectDriver()
		{
			// Deletion needs a loaded node row, at least two tabs and the user's confirmation; the
			// last remaining driver can never be deleted here.
			if (m_db.Row != null && TabCount > 1
				&& MessageManager.YesNoMessage(
						MMK.DRIVER_DELETE,
						MMK.DELETE_MESSAGE,
						m_ucPLCGroupForAGPs[tabCtrAGP.SelectedIndex].SelectedDriverName))
			{
				// Captured once, because attaching, removing and rebinding below can shift the tab
				// control's selection.
				int index = tabCtrAGP.SelectedIndex;
				T_ConnectDriver drv = new T_ConnectDriver();

				// 選択しているタブが保持しているドライバを削除。
				drv.Row = m_ucPLCGroupForAGPs[index].ConnectDriverRow;
				// The group's row is cleared before drv.Delete so the group is not left pointing
				// at a deleted row.
				m_ucPLCGroupForAGPs[index].ConnectDriverRow = null;	// PLCGroup側のDataRowVIewを初期化する。
				// The PLC, symbol-sheet and symbol work tables are handed to the delete together
				// with the driver row.
				drv.Delete(sp.m_PropertyWork.m_tConnectPLC,
							sp.m_PropertyWork.m_tSymbolSheet,
							sp.m_PropertyWork.m_tSymbol);

				// 削除したドライバより後ろのドライバを1つずつデータを詰める。
				int oldTabCount = TabCount;
				T_ConnectPLC conplc = new T_ConnectPLC();
				int i = index;
				// Every driver after the deleted one moves down one slot. With 4 tabs and index 1
				// deleted, drivers 2 and 3 become 1 and 2, and the tab at position 3 is removed
				// afterwards.
				for (int j = i + 1; j < oldTabCount; ++j)
				{
					drv.Row = m_ucPLCGroupForAGPs[j].ConnectDriverRow;
					m_ucPLCGroupForAGPs[j].ConnectDriverRow = null;
					// i trails j by one, so each driver after the deleted one takes the number of
					// the slot just before it.
					drv.ConnectNumber = (byte)i;
					
					// The PLC rows are looked up by the old number j, so this query must run
					// before any of them are renumbered to i.
					DataRow[] rows = StationProperty.SelectConnectPLC(m_db.NodeID, (byte)j, sp.m_PropertyWork.m_tConnectPLC);
					foreach (DataRow dr in rows)
					{
						// T_ConnectPLCにもConnectNumberが保持されおり、
						// SymbolSheetとSymbolも当該ドライバを参照しており、
						// NodeConfigurationIDは不要で、
						// T_ConnectPLCへの変更はT_ConnectDriverへも反映されるため、
						// T_ConnectPLCのみを更新で良い。
						conplc.Row = dr;
						conplc.ConnectNumber = (byte)i;
					}

					// The shifted driver row is rebound to the group one position lower, keeping
					// group i in step with ConnectNumber i.
					m_ucPLCGroupForAGPs[i].ConnectDriverRow = drv.Row;

					++i;
				}

				// 最後のタブのドライバを削除。
				tabCtrAGP.Controls.Remove(m_tabPages[oldTabCount - 1]);

				((DataTable)sp.m_PropertyWork.m_tConnectDriver).AcceptChanges();
				((DataTable)sp.m_PropertyWork.m_tConnectPLC).AcceptChanges();
				((DataTable)sp.m_PropertyWork.m_tSymbolSheet).AcceptChanges();
				((DataTable)sp.m_PropertyWork.m_tSymbol).AcceptChanges();

				// By this point the four AcceptChanges calls have committed the delete and
				// renumbering, so none of it is left pending in the work tables.
				UpdateDrvAddDelButton();

				// The list of system-area machines is rebuilt because the deleted driver's PLCs
				// may have included the selected machine.
				ResumeBindingSysPLC();
				DataChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// コントロールの情報を更新します。
		/// </summary>
		private void ResumeBindingSysPLC()
		{
			// The lock stops reentry: setting the DataSource rows, SelectedValue and
			// txtSysDevice.Text below raises SelectedIndexChanged and TextChanged, and those
			// handlers skip their work while the lock is held.
			if (lckCtrlSetting.CheckLock())
			{
				// The stored ID is read before the list is rebuilt, so any change can be detected
				// and written back afterwards.
				int sysMachineID = m_db.SystemAreaMachineID;

				// リストの作成
				MakeSysPLCList();

				// コントロールの更新
				if (cbSysPLC.Items.Count == 0)
				{
					cbSysPLC.SelectedIndex = -1;
					// An empty list forces the stored machine to 0, meaning no system-area
					// machine.
					sysMachineID = 0;
				}
				else
				{
					// Setting SelectedValue raises SelectedIndexChanged, but the held lock stops
					// that handler from writing to the row.
					cbSysPLC.SelectedValue = m_db.SystemAreaMachineID;
					// A null SelectedValue means the stored machine ID is not in the rebuilt list,
					// so the first entry is chosen and written back below.
					if (cbSysPLC.SelectedValue == null)
					{
						// For example, if the stored ID is 5 and the list holds 3 and 7, index 0
						// is chosen, so sysMachineID becomes 3 and is written back below together
						// with a default device.
						cbSysPLC.SelectedIndex = 0;
						sysMachineID = (int)cbSysPLC.SelectedValue;
					}
				}

				// 機種の チェック
				if (sysMachineID != m_db.SystemAreaMachineID)
				{
					// A new machine also gets a new default device, written into the row and
					// shown.
					ChangeSystemAreaMachineID(sysMachineID);
				}
				else
				{
					// When the machine is unchanged, only the stored device is checked and
					// replaced if it is invalid.
					ResetCheckSysDev();
				}

				// Both steps run while the lock is still held, so the text they set is not written
				// back or reported as an edit.
				DispSystemAreaDevice();
				EnableSysCtrl();

				lckCtrlSetting.Unlock();
			}
		}

		/// <summary>
		/// デバイスアドレスが不正な場合、既定値に置き換えます。
		/// </summary>
		private void ResetCheckSysDev()
		{
			// SystemAreaMachineIDが空の場合、デバイスもなければならないので、ここでは無視。
			if (m_db.SystemAreaMachineID == 0) return;
			
			// ドライバの名前と機種のモデルを取得
			string sDLLName = T_ConnectPLC.GetDriverName(
				m_db.SystemAreaMachineID,
				sp.m_PropertyWork.m_tConnectPLC,
				sp.m_PropertyWork.m_tConnectDriver);
			// Without a driver name the device cannot be checked, so the stored value is left
			// unchanged.
			if (sDLLName == "")
			{
				return;
			}

			// A hidden device such as "[X" skips validation and goes straight to the default
			// address below.
			if (!IsSystemAreaDeviceHide())
			{
				// SystemAreaDeviceの内部アドレスを取得する
				PDrvConPoint drcp = T_ConnectPLC.GetDrvConnectPoint(m_db.SystemAreaMachineID,
					sp.m_PropertyWork.m_db,
					sp.m_PropertyWork.m_tConnectPLC,
					sp.m_PropertyWork.m_tConnectDriver);

				ushort wInternalModel = 0;
				// The driver is asked to resolve the stored address for this connect point; its
				// return code decides whether the address is kept.
				uint iRc = UnManageDLLCaller.GetAGPInternalModelW(
					sDLLName,
					drcp,
					m_db.SystemAreaDevice,
					ref wInternalModel);

				// A non-zero return means the driver rejected the address, so control falls
				// through and the default address is applied.
				if (iRc == 0) return;	// 正しいデバイスであれば何もしない
			}

			// The same machine ID is passed again only to rewrite SystemAreaDevice with its
			// default address.
			ChangeSystemAreaMachineID(m_db.SystemAreaMachineID);
		}

		/// <summary>
		/// 必要であればSystemAreaDeviceを改名しながら、
		/// SystemAreaMachineIDを新しい値に置き換えます。
		/// </summary>
		private void ChangeSystemAreaMachineID(int iMachineID)
		{
			m_db.SystemAreaMachineID = iMachineID;
			// The device is cleared first, so it stays empty when the machine or driver row cannot
			// be found.
			m_db.SystemAreaDevice = "";

			string sDefArea = "";

			if (iMachineID != 0)
			{
				// 機種行の取得 
				DataRow mdrow = T_ConnectPLC.GetRow(iMachineID, sp.m_PropertyWork.m_tConnectPLC);
				if (mdrow != null)
				{
					// モデルの取得
					T_ConnectPLC tmpMD = new T_ConnectPLC(mdrow);

					// ドライバ行の取得
					DataRow drow = T_ConnectDriver.GetRow(
						tmpMD.TmpNodeID,
						tmpMD.TmpConnectNumber,
						sp.m_PropertyWork.m_tConnectDriver);

					if (drow != null)
					{
						T_ConnectDriver condrv = new T_ConnectDriver(drow);

						// The connect point is built from the driver's ext file ID, the machine's
						// model and the node's tag data ID.
						PDrvConPoint drcp = new PDrvConPoint(
							condrv.ExtFileID,
							(ushort)tmpMD.TmpMODEL,
							m_db.TagDataID);
						APSTManager.MDC.GetDefaultAddress(
							condrv.ProtoclDriverDLLName,
							drcp,
							(byte)0,
							ref sDefArea);

						// The default address replaces the device only when both rows were found;
						// otherwise the empty value set above stays.
						m_db.SystemAreaDevice = sDefArea;
					}
				}
			}

			// Every caller of this method holds lckCtrlSetting, so the TextChanged raised by the
			// display update is not written back to m_db.
			DispSystemAreaDevice();
		}

		/// <summary>
		/// コンボボックスの供用リストを作成します。
		/// </summary>
		private void MakeSysPLCList()
		{
			if (sp.m_PropertyWork.m_tConnectDriver == null)
			{
				// Without a driver table the old list is kept as it was, not cleared.
				return;
			}

			T_ConnectPLC tmpPLC = new T_ConnectPLC();
			// The list is cleared and refilled in place because the combo box stays bound to this
			// same table.
			m_tSysPLCList.Rows.Clear();

			// Only rows chosen by SelectConnectOtherMEMLINKPLC become selectable machines.
			DataRow[] plRows = StationProperty.SelectConnectOtherMEMLINKPLC(sp.m_PropertyWork.m_tConnectPLC);
			foreach (DataRow dr in plRows)
			{
				tmpPLC.Row = dr;
				m_tSysPLCList.Rows.Add(new object[]{tmpPLC.MachineID, tmpPLC.MachineName});
			}

			// Marks the added rows as unchanged, so this display list carries no pending edits.
			m_tSysPLCList.AcceptChanges();
		}

		/// <summary>
		/// コントロールの活性状態を設定します。
		/// </summary>
		private void EnableSysCtrl()
		{
			// A false value set through PLCEnabled always wins over the list and device checks.
			bool bEnable = fControlEnabled;
			// An empty machine list disables the machine and device controls even when PLCEnabled
			// is true.
			if (cbSysPLC.Items.Count == 0)
			{
				bEnable = false;
			}

			lblSysPLC.Enabled = bEnable;
			cbSysPLC.Enabled = bEnable;

			// デバイスが非表示等の場合はデバイス側は無効
			if (bEnable)
			{
				// For example, with controls enabled and a device "[X", the machine combo stays
				// enabled while the device label, box and button are disabled.
				if (IsSystemAreaDeviceHide())
				{
					bEnable = false;
				}
			}

			lblSysDevice.Enabled = bEnable;
			txtSysDevice.Enabled = bEnable;
			btnSysDevice.Enabled = bEnable;
		}

		/// <summary>
		/// SystemAreaDeviceを表示します。
		/// </summary>
		private void DispSystemAreaDevice()
		{
			// The row keeps its stored device even when the box shows blank for no machine or a
			// hidden device.
			if (m_db.SystemAreaMachineID != 0)
			{
				if (IsSystemAreaDeviceHide())
				{
					txtSysDevice.Text = "";				// 非表示
				}
				else
				{
					txtSysDevice.Text = m_db.SystemAreaDevice;
				}
			}
			else
			{
				txtSysDevice.Text = "";						// 設定なし
			}
		}

		/// <summary>
		/// SystemAreaDeviceの値が非表示対象であるかを取得します。
		/// </summary>
		private bool IsSystemAreaDeviceHide()
		{
			// Before LinkTmpTables, m_db is null and nothing counts as hidden.
			if (m_db != null)
			{
				return IsDeviceHide(m_db.SystemAreaDevice);
			}
			return false;
		}

		/// <summary>
		/// 指定のデバイスが非表示対象であるかを取得します。
		/// </summary>
		private bool IsDeviceHide(string sDevice)
		{
			// A value such as "[X" is treated as hidden; a lone "[" or an empty string is not.
			if (sDevice.Length > 1 && sDevice[0] == '[')
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// ドライバの追加/削除ボタンの状態を設定します。
		/// </summary>
		private void UpdateDrvAddDelButton()
		{
			// These bounds match the guards in AddConnectDriver and DeleteConnectDriver: between
			// one and four drivers.
			btnAdd.Enabled = TabCount < 4;
			btnDelete.Enabled = TabCount > 1;
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// All checks and limits live in AddConnectDriver, so a click past four drivers does
			// nothing.
			AddConnectDriver();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// The checks and the confirmation prompt are in DeleteConnectDriver.
			DeleteConnectDriver();
		}

		private void DriverChanged(object sender, PLCGroupForAGP.PLCGroupForAGPEventArgs e)
		{
			// A driver change only refreshes the machine list; this handler does not report an
			// edit of its own.
			if (!sp.IsTmpIniting)
			{
				ResumeBindingSysPLC();
			}
		}

		private void PLCAdded(object sender, PLCGroupForAGP.PLCGroupForAGPEventArgs e)
		{
			if (!sp.IsTmpIniting)
			{
				ResumeBindingSysPLC();
				DataChanged(sender, e);
			}
		}

		private void PLCChanged(object sender, PLCGroupForAGP.PLCGroupForAGPEventArgs e)
		{
			if (!sp.IsTmpIniting)
			{
				ResumeBindingSysPLC();
				DataChanged(sender, e);
			}
		}

		private void PLCDeleted(object sender, PLCGroupForAGP.PLCGroupForAGPEventArgs e)
		{
			// PLCDeleted has no IsTmpIniting check of its own; DataChanged still suppresses the
			// report during initialisation.
			ResumeBindingSysPLC();
			DataChanged(sender, e);
		}

		private void cbSysPLC_DropDown(object sender, System.EventArgs e)
		{
			// The list is rebuilt each time before it opens, so it reflects the PLCs as they are
			// now, including ones just added or deleted in the groups.
			ResumeBindingSysPLC();
		}

		private void txtSysDevice_TextChanged(object sender, System.EventArgs e)
		{
			// Text set programmatically during initialisation is neither stored nor reported.
			if (!sp.IsTmpIniting)
			{
				if (lckCtrlSetting.CheckLock())
				{
					// Programmatic text set while the lock is held is not written back to the row
					// or reported as an edit.
					m_db.SystemAreaDevice = txtSysDevice.Text;
					DataChanged(sender, e);
					lckCtrlSetting.Unlock();
				}
			}
		}

		private void btnSysDevice_Click(object sender, System.EventArgs e)
		{
			// The dialog needs the machine stored in the row, not the one in the combo box.
			int machineNo = m_db.SystemAreaMachineID;
			// Both 0 and -1 mean no machine is registered, so no device dialog opens.
			if (machineNo == 0 || machineNo == -1)	// 未登録
			{
				return;
			}

			// ドライバ名称の取得
			string sDLLName = T_ConnectPLC.GetDriverName(m_db.SystemAreaMachineID,
				sp.m_PropertyWork.m_tConnectPLC,
				sp.m_PropertyWork.m_tConnectDriver);
			if (sDLLName == "")
			{
				return;
			}

			// PLCリストの行の取得
			DataRow mdrow = T_PLCList.GetRow(sDLLName, m_db.NodeType);
			if (mdrow == null)
			{
				return;
			}

			// ドライバ接続点情報の取得
			T_ConnectPLC.GetModel(machineNo, sp.m_PropertyWork.m_tConnectPLC);
			PDrvConPoint cp = T_ConnectPLC.GetDrvConnectPoint(machineNo,
				sp.m_PropertyWork.m_db,
				sp.m_PropertyWork.m_tConnectPLC,
				sp.m_PropertyWork.m_tConnectDriver);

			// デバイスコントロールを開く
			string sGetAreaW = txtSysDevice.Text;
			ManageDLLCaller.TagInfo ti = default(ManageDLLCaller.TagInfo);
			if (APSTManager.MDC.ShowDeviceControl(
				sDLLName,
				DeviceTypeNumber.ddbDeviceAddressInput,
				txtSysDevice,
				ref sGetAreaW,
				cp,
				m_db.NodeTypeEx,
				ref ti))
			{
				// Setting Text raises TextChanged outside the lock, so the chosen address is
				// stored in m_db and reported through that handler.
				txtSysDevice.Text = sGetAreaW;
			}
		}

		private void cbSysPLC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lckCtrlSetting.CheckLock())
			{
				// The cast assumes a selection exists; the lock keeps rebinding inside
				// ResumeBindingSysPLC from reaching this line.
				int id = (int)cbSysPLC.SelectedValue;
				// Picking the machine that is already stored changes nothing and reports no edit.
				if (id != m_db.SystemAreaMachineID)
				{
					ChangeSystemAreaMachineID(id);
					DataChanged(this, new EventArgs());
				}

				// Runs even when the machine is unchanged, so the device controls follow the
				// current hidden state.
				EnableSysCtrl();
				lckCtrlSetting.Unlock();

			}
		}

		#region IEditOperateメンバ

		/// <summary>
		/// Clipboard and undo commands do not apply to this control: every Can method returns
		/// false, and the matching actions below do nothing.
		/// </summary>
		public bool CanCopy()
		{
			return false;
		}

		public bool CanCut()
		{
			return false;
		}

		public bool CanPaste()
		{
			return false;
		}

		public bool CanUndo()
		{
			return false;
		}

		public bool CanRedo()
		{
			return false;
		}

		public void Copy()
		{
		}

		public void Cut()
		{
		}

		public void Paste()
		{
		}

		public void Undo()
		{
		}

		public void Redo()
		{
		}

		#endregion

		#region イベント処理
		private void DataChanged(object sender, EventArgs e)
		{
			// Edits are never reported to the host while the station property is still
			// initialising.
			if (!sp.IsTmpIniting)
			{
				if (DataEdited != null)
				{
					// The original sender is replaced by this control, so the host always sees the
					// editor as the source, even when a group raised the change.
					DataEdited(this, e);
				}
			}
		}
		#endregion
	}
}
