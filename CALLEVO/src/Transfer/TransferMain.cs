/*
 * Shows the project's nodes in a check-box list and runs transfer, erase and online check on the
 * ticked nodes through UnManageDLLCaller. Each action collects the ticked node IDs, makes sure the
 * project server has a project loaded, makes the call, and writes the per-node results into
 * NodeStateInfo objects cached in node_state by node ID. Reset rebuilds the list from the
 * NodeProperty table and those cached states. Save and open notifications arrive through the
 * registered service interfaces; after an open the cache is cleared. The bInitialize flag is
 * shared by the two check handlers and Reset, and keeps the code's own check-box changes from
 * being written back as user input.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using ObsaTia.Class;
using ObsaTia.Data;
using ObsaTia.Interface;
using ObsaTia.Services;
using ObsaTia.Class.UnManageWrapper;
using APSTEnv;
using CALLEVO.Transfer.Data;

namespace CALLEVO.Transfer
{
	/// <summary>
	/// TransferMain の概要の説明です。
	/// </summary>
	public class TransferMain : System.Windows.Forms.UserControl, SaveServiceItemInterface, OpenServiceItemInterface
	{
		/// <summary>
		/// True while the code itself is changing check boxes; lvNode_ItemCheck and
		/// chkAll_CheckStateChanged return at once while it is set.
		/// </summary>
		private bool bInitialize;

		private static APSTLw.Lw lw  = new APSTLw.Lw("TransferMain");

		private MenuBox ucMenuBox;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Label lblNpj;
		private System.Windows.Forms.Label lblFileTitle;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.Label lblNumberTitle;
		private System.Windows.Forms.Label lblNumber;
		private System.Windows.Forms.Label lblBuildTitle;
		private System.Windows.Forms.Label lblBuild;
		private System.Windows.Forms.CheckBox chkAll;
		private System.Windows.Forms.ListView lvNode;
		private System.Windows.Forms.ColumnHeader chNode;
		private System.Windows.Forms.ColumnHeader chIPAddress;
		private System.Windows.Forms.ColumnHeader chNumber;
		private System.Windows.Forms.ColumnHeader chBuild;
		private System.Windows.Forms.CheckBox chkPASV;
		private System.Windows.Forms.ColumnHeader chStatusOrFileName;
		private System.Windows.Forms.ColumnHeader chLastTrDate;
		private System.Windows.Forms.ToolTip mes_tt;
		private System.Windows.Forms.ColumnHeader chConnectionConstruction;
		private System.Windows.Forms.CheckBox chkVerifyConnectStructure;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Maps a boxed int node ID to its NodeStateInfo. The capacity of 20 is only a starting
		/// size. Entries outlive every list rebuild and are removed only by Opened.
		/// </summary>
		private System.Collections.Hashtable node_state = new Hashtable(20);
		/// <summary>
		/// The row whose tooltip is showing. MouseMove compares by reference so the tooltip is
		/// rebuilt only when the pointer reaches a different row; null means no row.
		/// </summary>
		private ListViewItem lastListViewItem = null;

		/// <summary>デザイナ デバッグ用</summary>
		public TransferMain()
		{
			// The order matters: controls must exist before InitializeString writes captions into
			// them. Registering with the services last means Saved and Opened callbacks can only
			// reach a fully built control.
			InitializeComponent();
			InitializeString();
			InitializeServices();
		}

		/// <summary> 
		/// 使用されているリソースに対するクリーンアップを行います。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not on finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TransferMain));
			this.ucMenuBox = new CALLEVO.Transfer.MenuBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.chkVerifyConnectStructure = new System.Windows.Forms.CheckBox();
			this.chkPASV = new System.Windows.Forms.CheckBox();
			this.lvNode = new System.Windows.Forms.ListView();
			this.chNode = new System.Windows.Forms.ColumnHeader();
			this.chIPAddress = new System.Windows.Forms.ColumnHeader();
			this.chStatusOrFileName = new System.Windows.Forms.ColumnHeader();
			this.chNumber = new System.Windows.Forms.ColumnHeader();
			this.chBuild = new System.Windows.Forms.ColumnHeader();
			this.chLastTrDate = new System.Windows.Forms.ColumnHeader();
			this.chConnectionConstruction = new System.Windows.Forms.ColumnHeader();
			this.chkAll = new System.Windows.Forms.CheckBox();
			this.lblBuild = new System.Windows.Forms.Label();
			this.lblBuildTitle = new System.Windows.Forms.Label();
			this.lblNumber = new System.Windows.Forms.Label();
			this.lblNumberTitle = new System.Windows.Forms.Label();
			this.lblFile = new System.Windows.Forms.Label();
			this.lblFileTitle = new System.Windows.Forms.Label();
			this.lblNpj = new System.Windows.Forms.Label();
			this.mes_tt = new System.Windows.Forms.ToolTip(this.components);
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// ucMenuBox
			// 
			this.ucMenuBox.AccessibleDescription = ((string)(resources.GetObject("ucMenuBox.AccessibleDescription")));
			this.ucMenuBox.AccessibleName = ((string)(resources.GetObject("ucMenuBox.AccessibleName")));
			this.ucMenuBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucMenuBox.Anchor")));
			this.ucMenuBox.AutoScroll = ((bool)(resources.GetObject("ucMenuBox.AutoScroll")));
			this.ucMenuBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucMenuBox.AutoScrollMargin")));
			this.ucMenuBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucMenuBox.AutoScrollMinSize")));
			this.ucMenuBox.BackColor = System.Drawing.Color.Silver;
			this.ucMenuBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucMenuBox.BackgroundImage")));
			this.ucMenuBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucMenuBox.Dock")));
			this.ucMenuBox.Enabled = ((bool)(resources.GetObject("ucMenuBox.Enabled")));
			this.ucMenuBox.Font = ((System.Drawing.Font)(resources.GetObject("ucMenuBox.Font")));
			this.ucMenuBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucMenuBox.ImeMode")));
			this.ucMenuBox.Location = ((System.Drawing.Point)(resources.GetObject("ucMenuBox.Location")));
			this.ucMenuBox.Name = "ucMenuBox";
			this.ucMenuBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucMenuBox.RightToLeft")));
			this.ucMenuBox.Size = ((System.Drawing.Size)(resources.GetObject("ucMenuBox.Size")));
			this.ucMenuBox.TabIndex = ((int)(resources.GetObject("ucMenuBox.TabIndex")));
			this.mes_tt.SetToolTip(this.ucMenuBox, resources.GetString("ucMenuBox.ToolTip"));
			this.ucMenuBox.Visible = ((bool)(resources.GetObject("ucMenuBox.Visible")));
			this.ucMenuBox.OnLineCheck += new System.EventHandler(this.ucMenuBox_OnLineCheck);
			this.ucMenuBox.EraseNPJ += new System.EventHandler(this.ucMenuBox_EraseNPJ);
			this.ucMenuBox.TransferNPJ += new System.EventHandler(this.ucMenuBox_TransferNPJ);
			// 
			// splitter1
			// 
			this.splitter1.AccessibleDescription = ((string)(resources.GetObject("splitter1.AccessibleDescription")));
			this.splitter1.AccessibleName = ((string)(resources.GetObject("splitter1.AccessibleName")));
			this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
			this.splitter1.BackColor = System.Drawing.SystemColors.WindowFrame;
			this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
			this.splitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter1.Dock")));
			this.splitter1.Enabled = ((bool)(resources.GetObject("splitter1.Enabled")));
			this.splitter1.Font = ((System.Drawing.Font)(resources.GetObject("splitter1.Font")));
			this.splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter1.ImeMode")));
			this.splitter1.Location = ((System.Drawing.Point)(resources.GetObject("splitter1.Location")));
			this.splitter1.MinExtra = ((int)(resources.GetObject("splitter1.MinExtra")));
			this.splitter1.MinSize = ((int)(resources.GetObject("splitter1.MinSize")));
			this.splitter1.Name = "splitter1";
			this.splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter1.RightToLeft")));
			this.splitter1.Size = ((System.Drawing.Size)(resources.GetObject("splitter1.Size")));
			this.splitter1.TabIndex = ((int)(resources.GetObject("splitter1.TabIndex")));
			this.splitter1.TabStop = false;
			this.mes_tt.SetToolTip(this.splitter1, resources.GetString("splitter1.ToolTip"));
			this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
			// 
			// pnlMain
			// 
			this.pnlMain.AccessibleDescription = ((string)(resources.GetObject("pnlMain.AccessibleDescription")));
			this.pnlMain.AccessibleName = ((string)(resources.GetObject("pnlMain.AccessibleName")));
			this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlMain.Anchor")));
			this.pnlMain.AutoScroll = ((bool)(resources.GetObject("pnlMain.AutoScroll")));
			this.pnlMain.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlMain.AutoScrollMargin")));
			this.pnlMain.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlMain.AutoScrollMinSize")));
			this.pnlMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMain.BackgroundImage")));
			this.pnlMain.Controls.Add(this.chkVerifyConnectStructure);
			this.pnlMain.Controls.Add(this.chkPASV);
			this.pnlMain.Controls.Add(this.lvNode);
			this.pnlMain.Controls.Add(this.chkAll);
			this.pnlMain.Controls.Add(this.lblBuild);
			this.pnlMain.Controls.Add(this.lblBuildTitle);
			this.pnlMain.Controls.Add(this.lblNumber);
			this.pnlMain.Controls.Add(this.lblNumberTitle);
			this.pnlMain.Controls.Add(this.lblFile);
			this.pnlMain.Controls.Add(this.lblFileTitle);
			this.pnlMain.Controls.Add(this.lblNpj);
			this.pnlMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlMain.Dock")));
			this.pnlMain.Enabled = ((bool)(resources.GetObject("pnlMain.Enabled")));
			this.pnlMain.Font = ((System.Drawing.Font)(resources.GetObject("pnlMain.Font")));
			this.pnlMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlMain.ImeMode")));
			this.pnlMain.Location = ((System.Drawing.Point)(resources.GetObject("pnlMain.Location")));
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlMain.RightToLeft")));
			this.pnlMain.Size = ((System.Drawing.Size)(resources.GetObject("pnlMain.Size")));
			this.pnlMain.TabIndex = ((int)(resources.GetObject("pnlMain.TabIndex")));
			this.pnlMain.Text = resources.GetString("pnlMain.Text");
			this.mes_tt.SetToolTip(this.pnlMain, resources.GetString("pnlMain.ToolTip"));
			this.pnlMain.Visible = ((bool)(resources.GetObject("pnlMain.Visible")));
			// 
			// chkVerifyConnectStructure
			// 
			this.chkVerifyConnectStructure.AccessibleDescription = ((string)(resources.GetObject("chkVerifyConnectStructure.AccessibleDescription")));
			this.chkVerifyConnectStructure.AccessibleName = ((string)(resources.GetObject("chkVerifyConnectStructure.AccessibleName")));
			this.chkVerifyConnectStructure.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkVerifyConnectStructure.Anchor")));
			this.chkVerifyConnectStructure.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkVerifyConnectStructure.Appearance")));
			this.chkVerifyConnectStructure.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkVerifyConnectStructure.BackgroundImage")));
			this.chkVerifyConnectStructure.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkVerifyConnectStructure.CheckAlign")));
			this.chkVerifyConnectStructure.Checked = true;
			this.chkVerifyConnectStructure.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkVerifyConnectStructure.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkVerifyConnectStructure.Dock")));
			this.chkVerifyConnectStructure.Enabled = ((bool)(resources.GetObject("chkVerifyConnectStructure.Enabled")));
			this.chkVerifyConnectStructure.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkVerifyConnectStructure.FlatStyle")));
			this.chkVerifyConnectStructure.Font = ((System.Drawing.Font)(resources.GetObject("chkVerifyConnectStructure.Font")));
			this.chkVerifyConnectStructure.Image = ((System.Drawing.Image)(resources.GetObject("chkVerifyConnectStructure.Image")));
			this.chkVerifyConnectStructure.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkVerifyConnectStructure.ImageAlign")));
			this.chkVerifyConnectStructure.ImageIndex = ((int)(resources.GetObject("chkVerifyConnectStructure.ImageIndex")));
			this.chkVerifyConnectStructure.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkVerifyConnectStructure.ImeMode")));
			this.chkVerifyConnectStructure.Location = ((System.Drawing.Point)(resources.GetObject("chkVerifyConnectStructure.Location")));
			this.chkVerifyConnectStructure.Name = "chkVerifyConnectStructure";
			this.chkVerifyConnectStructure.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkVerifyConnectStructure.RightToLeft")));
			this.chkVerifyConnectStructure.Size = ((System.Drawing.Size)(resources.GetObject("chkVerifyConnectStructure.Size")));
			this.chkVerifyConnectStructure.TabIndex = ((int)(resources.GetObject("chkVerifyConnectStructure.TabIndex")));
			this.chkVerifyConnectStructure.Text = resources.GetString("chkVerifyConnectStructure.Text");
			this.chkVerifyConnectStructure.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkVerifyConnectStructure.TextAlign")));
			this.mes_tt.SetToolTip(this.chkVerifyConnectStructure, resources.GetString("chkVerifyConnectStructure.ToolTip"));
			this.chkVerifyConnectStructure.Visible = ((bool)(resources.GetObject("chkVerifyConnectStructure.Visible")));
			// 
			// chkPASV
			// 
			this.chkPASV.AccessibleDescription = ((string)(resources.GetObject("chkPASV.AccessibleDescription")));
			this.chkPASV.AccessibleName = ((string)(resources.GetObject("chkPASV.AccessibleName")));
			this.chkPASV.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkPASV.Anchor")));
			this.chkPASV.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkPASV.Appearance")));
			this.chkPASV.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkPASV.BackgroundImage")));
			this.chkPASV.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPASV.CheckAlign")));
			this.chkPASV.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkPASV.Dock")));
			this.chkPASV.Enabled = ((bool)(resources.GetObject("chkPASV.Enabled")));
			this.chkPASV.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkPASV.FlatStyle")));
			this.chkPASV.Font = ((System.Drawing.Font)(resources.GetObject("chkPASV.Font")));
			this.chkPASV.Image = ((System.Drawing.Image)(resources.GetObject("chkPASV.Image")));
			this.chkPASV.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPASV.ImageAlign")));
			this.chkPASV.ImageIndex = ((int)(resources.GetObject("chkPASV.ImageIndex")));
			this.chkPASV.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkPASV.ImeMode")));
			this.chkPASV.Location = ((System.Drawing.Point)(resources.GetObject("chkPASV.Location")));
			this.chkPASV.Name = "chkPASV";
			this.chkPASV.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkPASV.RightToLeft")));
			this.chkPASV.Size = ((System.Drawing.Size)(resources.GetObject("chkPASV.Size")));
			this.chkPASV.TabIndex = ((int)(resources.GetObject("chkPASV.TabIndex")));
			this.chkPASV.Text = resources.GetString("chkPASV.Text");
			this.chkPASV.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPASV.TextAlign")));
			this.mes_tt.SetToolTip(this.chkPASV, resources.GetString("chkPASV.ToolTip"));
			this.chkPASV.Visible = ((bool)(resources.GetObject("chkPASV.Visible")));
			// 
			// lvNode
			// 
			this.lvNode.AccessibleDescription = ((string)(resources.GetObject("lvNode.AccessibleDescription")));
			this.lvNode.AccessibleName = ((string)(resources.GetObject("lvNode.AccessibleName")));
			this.lvNode.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvNode.Alignment")));
			this.lvNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvNode.Anchor")));
			this.lvNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvNode.BackgroundImage")));
			this.lvNode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvNode.CheckBoxes = true;
			this.lvNode.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					 this.chNode,
																					 this.chIPAddress,
																					 this.chStatusOrFileName,
																					 this.chNumber,
																					 this.chBuild,
																					 this.chLastTrDate,
																					 this.chConnectionConstruction});
			this.lvNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvNode.Dock")));
			this.lvNode.Enabled = ((bool)(resources.GetObject("lvNode.Enabled")));
			this.lvNode.Font = ((System.Drawing.Font)(resources.GetObject("lvNode.Font")));
			this.lvNode.GridLines = true;
			this.lvNode.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvNode.ImeMode")));
			this.lvNode.LabelWrap = ((bool)(resources.GetObject("lvNode.LabelWrap")));
			this.lvNode.Location = ((System.Drawing.Point)(resources.GetObject("lvNode.Location")));
			this.lvNode.Name = "lvNode";
			this.lvNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvNode.RightToLeft")));
			this.lvNode.Size = ((System.Drawing.Size)(resources.GetObject("lvNode.Size")));
			this.lvNode.TabIndex = ((int)(resources.GetObject("lvNode.TabIndex")));
			this.lvNode.Text = resources.GetString("lvNode.Text");
			this.mes_tt.SetToolTip(this.lvNode, resources.GetString("lvNode.ToolTip"));
			this.lvNode.View = System.Windows.Forms.View.Details;
			this.lvNode.Visible = ((bool)(resources.GetObject("lvNode.Visible")));
			this.lvNode.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvNode_MouseMove);
			this.lvNode.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvNode_ItemCheck);
			// 
			// chNode
			// 
			this.chNode.Text = resources.GetString("chNode.Text");
			this.chNode.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chNode.TextAlign")));
			this.chNode.Width = ((int)(resources.GetObject("chNode.Width")));
			// 
			// chIPAddress
			// 
			this.chIPAddress.Text = resources.GetString("chIPAddress.Text");
			this.chIPAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chIPAddress.TextAlign")));
			this.chIPAddress.Width = ((int)(resources.GetObject("chIPAddress.Width")));
			// 
			// chStatusOrFileName
			// 
			this.chStatusOrFileName.Text = resources.GetString("chStatusOrFileName.Text");
			this.chStatusOrFileName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chStatusOrFileName.TextAlign")));
			this.chStatusOrFileName.Width = ((int)(resources.GetObject("chStatusOrFileName.Width")));
			// 
			// chNumber
			// 
			this.chNumber.Text = resources.GetString("chNumber.Text");
			this.chNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chNumber.TextAlign")));
			this.chNumber.Width = ((int)(resources.GetObject("chNumber.Width")));
			// 
			// chBuild
			// 
			this.chBuild.Text = resources.GetString("chBuild.Text");
			this.chBuild.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chBuild.TextAlign")));
			this.chBuild.Width = ((int)(resources.GetObject("chBuild.Width")));
			// 
			// chLastTrDate
			// 
			this.chLastTrDate.Text = resources.GetString("chLastTrDate.Text");
			this.chLastTrDate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chLastTrDate.TextAlign")));
			this.chLastTrDate.Width = ((int)(resources.GetObject("chLastTrDate.Width")));
			// 
			// chConnectionConstruction
			// 
			this.chConnectionConstruction.Text = resources.GetString("chConnectionConstruction.Text");
			this.chConnectionConstruction.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chConnectionConstruction.TextAlign")));
			this.chConnectionConstruction.Width = ((int)(resources.GetObject("chConnectionConstruction.Width")));
			// 
			// chkAll
			// 
			this.chkAll.AccessibleDescription = ((string)(resources.GetObject("chkAll.AccessibleDescription")));
			this.chkAll.AccessibleName = ((string)(resources.GetObject("chkAll.AccessibleName")));
			this.chkAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkAll.Anchor")));
			this.chkAll.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkAll.Appearance")));
			this.chkAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAll.BackgroundImage")));
			this.chkAll.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAll.CheckAlign")));
			this.chkAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkAll.Dock")));
			this.chkAll.Enabled = ((bool)(resources.GetObject("chkAll.Enabled")));
			this.chkAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkAll.FlatStyle")));
			this.chkAll.Font = ((System.Drawing.Font)(resources.GetObject("chkAll.Font")));
			this.chkAll.Image = ((System.Drawing.Image)(resources.GetObject("chkAll.Image")));
			this.chkAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAll.ImageAlign")));
			this.chkAll.ImageIndex = ((int)(resources.GetObject("chkAll.ImageIndex")));
			this.chkAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkAll.ImeMode")));
			this.chkAll.Location = ((System.Drawing.Point)(resources.GetObject("chkAll.Location")));
			this.chkAll.Name = "chkAll";
			this.chkAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkAll.RightToLeft")));
			this.chkAll.Size = ((System.Drawing.Size)(resources.GetObject("chkAll.Size")));
			this.chkAll.TabIndex = ((int)(resources.GetObject("chkAll.TabIndex")));
			this.chkAll.Text = resources.GetString("chkAll.Text");
			this.chkAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAll.TextAlign")));
			this.mes_tt.SetToolTip(this.chkAll, resources.GetString("chkAll.ToolTip"));
			this.chkAll.Visible = ((bool)(resources.GetObject("chkAll.Visible")));
			this.chkAll.CheckStateChanged += new System.EventHandler(this.chkAll_CheckStateChanged);
			// 
			// lblBuild
			// 
			this.lblBuild.AccessibleDescription = ((string)(resources.GetObject("lblBuild.AccessibleDescription")));
			this.lblBuild.AccessibleName = ((string)(resources.GetObject("lblBuild.AccessibleName")));
			this.lblBuild.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBuild.Anchor")));
			this.lblBuild.AutoSize = ((bool)(resources.GetObject("lblBuild.AutoSize")));
			this.lblBuild.BackColor = System.Drawing.Color.Silver;
			this.lblBuild.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBuild.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBuild.Dock")));
			this.lblBuild.Enabled = ((bool)(resources.GetObject("lblBuild.Enabled")));
			this.lblBuild.Font = ((System.Drawing.Font)(resources.GetObject("lblBuild.Font")));
			this.lblBuild.Image = ((System.Drawing.Image)(resources.GetObject("lblBuild.Image")));
			this.lblBuild.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBuild.ImageAlign")));
			this.lblBuild.ImageIndex = ((int)(resources.GetObject("lblBuild.ImageIndex")));
			this.lblBuild.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBuild.ImeMode")));
			this.lblBuild.Location = ((System.Drawing.Point)(resources.GetObject("lblBuild.Location")));
			this.lblBuild.Name = "lblBuild";
			this.lblBuild.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBuild.RightToLeft")));
			this.lblBuild.Size = ((System.Drawing.Size)(resources.GetObject("lblBuild.Size")));
			this.lblBuild.TabIndex = ((int)(resources.GetObject("lblBuild.TabIndex")));
			this.lblBuild.Text = resources.GetString("lblBuild.Text");
			this.lblBuild.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBuild.TextAlign")));
			this.mes_tt.SetToolTip(this.lblBuild, resources.GetString("lblBuild.ToolTip"));
			this.lblBuild.Visible = ((bool)(resources.GetObject("lblBuild.Visible")));
			// 
			// lblBuildTitle
			// 
			this.lblBuildTitle.AccessibleDescription = ((string)(resources.GetObject("lblBuildTitle.AccessibleDescription")));
			this.lblBuildTitle.AccessibleName = ((string)(resources.GetObject("lblBuildTitle.AccessibleName")));
			this.lblBuildTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBuildTitle.Anchor")));
			this.lblBuildTitle.AutoSize = ((bool)(resources.GetObject("lblBuildTitle.AutoSize")));
			this.lblBuildTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBuildTitle.Dock")));
			this.lblBuildTitle.Enabled = ((bool)(resources.GetObject("lblBuildTitle.Enabled")));
			this.lblBuildTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblBuildTitle.Font")));
			this.lblBuildTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblBuildTitle.Image")));
			this.lblBuildTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBuildTitle.ImageAlign")));
			this.lblBuildTitle.ImageIndex = ((int)(resources.GetObject("lblBuildTitle.ImageIndex")));
			this.lblBuildTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBuildTitle.ImeMode")));
			this.lblBuildTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblBuildTitle.Location")));
			this.lblBuildTitle.Name = "lblBuildTitle";
			this.lblBuildTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBuildTitle.RightToLeft")));
			this.lblBuildTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblBuildTitle.Size")));
			this.lblBuildTitle.TabIndex = ((int)(resources.GetObject("lblBuildTitle.TabIndex")));
			this.lblBuildTitle.Text = resources.GetString("lblBuildTitle.Text");
			this.lblBuildTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBuildTitle.TextAlign")));
			this.mes_tt.SetToolTip(this.lblBuildTitle, resources.GetString("lblBuildTitle.ToolTip"));
			this.lblBuildTitle.Visible = ((bool)(resources.GetObject("lblBuildTitle.Visible")));
			// 
			// lblNumber
			// 
			this.lblNumber.AccessibleDescription = ((string)(resources.GetObject("lblNumber.AccessibleDescription")));
			this.lblNumber.AccessibleName = ((string)(resources.GetObject("lblNumber.AccessibleName")));
			this.lblNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNumber.Anchor")));
			this.lblNumber.AutoSize = ((bool)(resources.GetObject("lblNumber.AutoSize")));
			this.lblNumber.BackColor = System.Drawing.Color.Silver;
			this.lblNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNumber.Dock")));
			this.lblNumber.Enabled = ((bool)(resources.GetObject("lblNumber.Enabled")));
			this.lblNumber.Font = ((System.Drawing.Font)(resources.GetObject("lblNumber.Font")));
			this.lblNumber.Image = ((System.Drawing.Image)(resources.GetObject("lblNumber.Image")));
			this.lblNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNumber.ImageAlign")));
			this.lblNumber.ImageIndex = ((int)(resources.GetObject("lblNumber.ImageIndex")));
			this.lblNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNumber.ImeMode")));
			this.lblNumber.Location = ((System.Drawing.Point)(resources.GetObject("lblNumber.Location")));
			this.lblNumber.Name = "lblNumber";
			this.lblNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNumber.RightToLeft")));
			this.lblNumber.Size = ((System.Drawing.Size)(resources.GetObject("lblNumber.Size")));
			this.lblNumber.TabIndex = ((int)(resources.GetObject("lblNumber.TabIndex")));
			this.lblNumber.Text = resources.GetString("lblNumber.Text");
			this.lblNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNumber.TextAlign")));
			this.mes_tt.SetToolTip(this.lblNumber, resources.GetString("lblNumber.ToolTip"));
			this.lblNumber.Visible = ((bool)(resources.GetObject("lblNumber.Visible")));
			// 
			// lblNumberTitle
			// 
			this.lblNumberTitle.AccessibleDescription = ((string)(resources.GetObject("lblNumberTitle.AccessibleDescription")));
			this.lblNumberTitle.AccessibleName = ((string)(resources.GetObject("lblNumberTitle.AccessibleName")));
			this.lblNumberTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNumberTitle.Anchor")));
			this.lblNumberTitle.AutoSize = ((bool)(resources.GetObject("lblNumberTitle.AutoSize")));
			this.lblNumberTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNumberTitle.Dock")));
			this.lblNumberTitle.Enabled = ((bool)(resources.GetObject("lblNumberTitle.Enabled")));
			this.lblNumberTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblNumberTitle.Font")));
			this.lblNumberTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblNumberTitle.Image")));
			this.lblNumberTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNumberTitle.ImageAlign")));
			this.lblNumberTitle.ImageIndex = ((int)(resources.GetObject("lblNumberTitle.ImageIndex")));
			this.lblNumberTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNumberTitle.ImeMode")));
			this.lblNumberTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblNumberTitle.Location")));
			this.lblNumberTitle.Name = "lblNumberTitle";
			this.lblNumberTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNumberTitle.RightToLeft")));
			this.lblNumberTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblNumberTitle.Size")));
			this.lblNumberTitle.TabIndex = ((int)(resources.GetObject("lblNumberTitle.TabIndex")));
			this.lblNumberTitle.Text = resources.GetString("lblNumberTitle.Text");
			this.lblNumberTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNumberTitle.TextAlign")));
			this.mes_tt.SetToolTip(this.lblNumberTitle, resources.GetString("lblNumberTitle.ToolTip"));
			this.lblNumberTitle.Visible = ((bool)(resources.GetObject("lblNumberTitle.Visible")));
			// 
			// lblFile
			// 
			this.lblFile.AccessibleDescription = ((string)(resources.GetObject("lblFile.AccessibleDescription")));
			this.lblFile.AccessibleName = ((string)(resources.GetObject("lblFile.AccessibleName")));
			this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFile.Anchor")));
			this.lblFile.AutoSize = ((bool)(resources.GetObject("lblFile.AutoSize")));
			this.lblFile.BackColor = System.Drawing.Color.Silver;
			this.lblFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFile.Dock")));
			this.lblFile.Enabled = ((bool)(resources.GetObject("lblFile.Enabled")));
			this.lblFile.Font = ((System.Drawing.Font)(resources.GetObject("lblFile.Font")));
			this.lblFile.Image = ((System.Drawing.Image)(resources.GetObject("lblFile.Image")));
			this.lblFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.ImageAlign")));
			this.lblFile.ImageIndex = ((int)(resources.GetObject("lblFile.ImageIndex")));
			this.lblFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFile.ImeMode")));
			this.lblFile.Location = ((System.Drawing.Point)(resources.GetObject("lblFile.Location")));
			this.lblFile.Name = "lblFile";
			this.lblFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFile.RightToLeft")));
			this.lblFile.Size = ((System.Drawing.Size)(resources.GetObject("lblFile.Size")));
			this.lblFile.TabIndex = ((int)(resources.GetObject("lblFile.TabIndex")));
			this.lblFile.Text = resources.GetString("lblFile.Text");
			this.lblFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.TextAlign")));
			this.mes_tt.SetToolTip(this.lblFile, resources.GetString("lblFile.ToolTip"));
			this.lblFile.Visible = ((bool)(resources.GetObject("lblFile.Visible")));
			// 
			// lblFileTitle
			// 
			this.lblFileTitle.AccessibleDescription = ((string)(resources.GetObject("lblFileTitle.AccessibleDescription")));
			this.lblFileTitle.AccessibleName = ((string)(resources.GetObject("lblFileTitle.AccessibleName")));
			this.lblFileTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFileTitle.Anchor")));
			this.lblFileTitle.AutoSize = ((bool)(resources.GetObject("lblFileTitle.AutoSize")));
			this.lblFileTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFileTitle.Dock")));
			this.lblFileTitle.Enabled = ((bool)(resources.GetObject("lblFileTitle.Enabled")));
			this.lblFileTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblFileTitle.Font")));
			this.lblFileTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblFileTitle.Image")));
			this.lblFileTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFileTitle.ImageAlign")));
			this.lblFileTitle.ImageIndex = ((int)(resources.GetObject("lblFileTitle.ImageIndex")));
			this.lblFileTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFileTitle.ImeMode")));
			this.lblFileTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblFileTitle.Location")));
			this.lblFileTitle.Name = "lblFileTitle";
			this.lblFileTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFileTitle.RightToLeft")));
			this.lblFileTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblFileTitle.Size")));
			this.lblFileTitle.TabIndex = ((int)(resources.GetObject("lblFileTitle.TabIndex")));
			this.lblFileTitle.Text = resources.GetString("lblFileTitle.Text");
			this.lblFileTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFileTitle.TextAlign")));
			this.mes_tt.SetToolTip(this.lblFileTitle, resources.GetString("lblFileTitle.ToolTip"));
			this.lblFileTitle.Visible = ((bool)(resources.GetObject("lblFileTitle.Visible")));
			// 
			// lblNpj
			// 
			this.lblNpj.AccessibleDescription = ((string)(resources.GetObject("lblNpj.AccessibleDescription")));
			this.lblNpj.AccessibleName = ((string)(resources.GetObject("lblNpj.AccessibleName")));
			this.lblNpj.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNpj.Anchor")));
			this.lblNpj.AutoSize = ((bool)(resources.GetObject("lblNpj.AutoSize")));
			this.lblNpj.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNpj.Dock")));
			this.lblNpj.Enabled = ((bool)(resources.GetObject("lblNpj.Enabled")));
			this.lblNpj.Font = ((System.Drawing.Font)(resources.GetObject("lblNpj.Font")));
			this.lblNpj.Image = ((System.Drawing.Image)(resources.GetObject("lblNpj.Image")));
			this.lblNpj.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNpj.ImageAlign")));
			this.lblNpj.ImageIndex = ((int)(resources.GetObject("lblNpj.ImageIndex")));
			this.lblNpj.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNpj.ImeMode")));
			this.lblNpj.Location = ((System.Drawing.Point)(resources.GetObject("lblNpj.Location")));
			this.lblNpj.Name = "lblNpj";
			this.lblNpj.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNpj.RightToLeft")));
			this.lblNpj.Size = ((System.Drawing.Size)(resources.GetObject("lblNpj.Size")));
			this.lblNpj.TabIndex = ((int)(resources.GetObject("lblNpj.TabIndex")));
			this.lblNpj.Text = resources.GetString("lblNpj.Text");
			this.lblNpj.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNpj.TextAlign")));
			this.mes_tt.SetToolTip(this.lblNpj, resources.GetString("lblNpj.ToolTip"));
			this.lblNpj.Visible = ((bool)(resources.GetObject("lblNpj.Visible")));
			// 
			// mes_tt
			// 
			this.mes_tt.AutoPopDelay = 30000;
			this.mes_tt.InitialDelay = 200;
			this.mes_tt.ReshowDelay = 100;
			// 
			// TransferMain
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.ucMenuBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TransferMain";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.mes_tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.pnlMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region イベント

		/// <summary>
		/// Hiding the panel changes nothing, so node_state and its check flags are kept for the
		/// next showing.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if(Visible)
			{
                // The project labels and node list are refreshed each time the panel is shown,
                // because saves and opens can happen while it is hidden.
                SetProjetctInfo();
				Reset();
			}
		}
		#endregion

		#region APST サービスに登録

		/// <summary>
		/// Both services receive this control, which then gets PrePareSave/Saved and
		/// PrePareOpen/Opened calls.
		/// </summary>
		private void InitializeServices()
		{
			SaveService.RegistServiceItem(this);
			OpenService.RegistServiceItem(this);
		}

		/// <summary>
		/// Always true, so this control never vetoes a save.
		/// </summary>
		public bool PrePareSave()
		{
			return true;
		}

		/// <summary>
		/// Only the header labels are refreshed after a save; the node list and cached states are
		/// left as they are.
		/// </summary>
		public void Saved()
		{
		    SetProjetctInfo();
		}

		/// <summary>
		/// Always true, so this control never vetoes an open.
		/// </summary>
		public bool PrePareOpen()
		{
			return true;
		}

		public void Opened()
		{
		    SetProjetctInfo();
			// Opening another project drops every cached node state, because the cached states are
			// keyed by node IDs from the previous project.
			node_state.Clear();
			Reset();
		}
		#endregion

		#region ListView & Button

		private void chkAll_CheckStateChanged(object sender, System.EventArgs e)
		{
			// bInitialize blocks the ItemCheck handler while items are toggled one by one below,
			// and it also stops this handler running again.
			if(bInitialize)
				return;
			// Cleared again after the loop. An exception inside the loop would leave it set and
			// block both check handlers.
			bInitialize = true;

			//  ListViewのアイテムを全て選択
			for(int i=0; i<lvNode.Items.Count; i++)
			{
				// Because ItemCheck is blocked, the cached Check flag has to be written here as
				// well. Otherwise the next Reset would restore the old tick from node_state. The
				// (int) cast relies on Tag holding the int node ID set in SetNodeListInit.
				lvNode.Items[i].Checked = chkAll.Checked;
				T_NodeProperty np = new T_NodeProperty();
				np.SetRow((int)lvNode.Items[i].Tag);
				NodeStateInfo ns_info = GetNodeStatus(np);
				ns_info.Check = chkAll.Checked;
			}
			bInitialize = false;
		}

        #region Transferで[PLCチェックウィンドウ]のコモン設定を反映させる

        /// <summary>
        /// Transfer runs in order: at least one ticked node, then PrepareProServerTransfer, then
        /// mode flags, then the ID list, then TransferNPJ, then the mapping of each result back to
        /// its row. If any step before the call returns early, no row is touched.
        /// </summary>
        private void ucMenuBox_TransferNPJ(object sender, System.EventArgs e)
        {
            // 転送対象ノードが１件も選択されていない場合はOutput.
            if (SelectedNodeID(false).Length == 0)
            {
                //選択されているノードがありません。
                MessageManager.WarningMessage(SMK.APST_Transfer_MenuBox_btnTransfer_Text, MMK.TRANSFER_NPJ_NOT_SELECTED_NODE);
                return;
            }

            // Passes the button caption so every prompt raised while preparing the server carries
            // the transfer title.
            if (!PrepareProServerTransfer(SMK.APST_Transfer_MenuBox_btnTransfer_Text))
            {
                return;
            }

            // モードの設定
            UnManageDLLCaller.FTP_TransferPassiveMode = chkPASV.Checked;
            // Both flags are static settings that take the check boxes' values at click time, and
            // they are set before TransferNPJ is called.
            UnManageDLLCaller.FPT_PLCCheck            = chkVerifyConnectStructure.Checked;

            //転送対象ノードのID取得
            UnManageDLLCaller.m_alNodeIDList.Clear();
            // m_alNodeIDList is shared static state, so it is cleared first. This keeps IDs from
            // an earlier call from shifting the index pairing with m_saTransfer.
            UnManageDLLCaller.m_alNodeIDList.AddRange(SelectedNodeID(false));
            UnManageDLLCaller.TransferNPJ();
            // When the call reports failure, the handler returns silently and every row keeps its
            // earlier state.
            if (UnManageDLLCaller.m_bStatus == false)
            {

                return;
            }

            // Results are matched by index i to m_alNodeIDList, so m_saTransfer must line up
            // one-to-one with the IDs passed in. The inner loop then finds the list row whose Tag
            // equals that ID.
            for (int i = 0; i < UnManageDLLCaller.m_saTransfer.Length; i++)
            {

                for (int j = 0; j < lvNode.Items.Count; j++)
                {
                    // Equals compares the boxed values, so an ID from the int array matches a Tag
                    // that holds the same int.
                    if (UnManageDLLCaller.m_alNodeIDList[i].Equals(lvNode.Items[j].Tag))
                    {
                        T_NodeProperty np = new T_NodeProperty();
                        np.SetRow(lvNode.Items[j].Tag);
                        NodeStateInfo ns_info = GetNodeStatus(np);
                        // Each status code on a finished transfer sets its own node state. Any
                        // status or code not matched here falls to the final else and is shown as
                        // interrupted.
                        if (UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == (int)EtransferStat.TRANSFER_FINISHED &&
                            UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0)
                        {
                            //転送・転送中断時は、そのノードで動作しているプロジェクトファイル(NPJ)は、転送したNPJがダウンロードされるまで、転送前のNPJで動作する。
                            ns_info.SetTransferSuccess((EPLCCheckResult)UnManageDLLCaller.m_saTransfer[i].m_eoPLCCheckResult);
                        }
                        else if (UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == (int)EtransferStat.TRANSFER_FINISHED &&
                            UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0xC0B002A1)
                        {//中断。 自ノードは転送できない。
                            // For this result code the node is marked with an invalid node type
                            // instead of aborted or interrupted, and ConnectionState is left
                            // unchanged.
                            ns_info.SetNodeTypeInvalid();
                        }
                        else if (UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == (int)EtransferStat.TRANSFER_FINISHED &&
                            UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0xC0B0029C)
                        {
                            ns_info.SetAborted();
                            // For this abort code, a nonzero PLC check result of 2 is kept as 2,
                            // and any other nonzero result is shown as 0. A zero result leaves the
                            // connection state unchanged.
                            if (UnManageDLLCaller.m_saTransfer[i].m_eoPLCCheckResult != 0)
                            {
                                if (UnManageDLLCaller.m_saTransfer[i].m_eoPLCCheckResult == 2)
                                {
                                    ns_info.ConnectionState = (EPLCCheckResult)(2);
                                }
                                else
                                {
                                    ns_info.ConnectionState = (EPLCCheckResult)(0);
                                }
                            }
                        }
                        else if (UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == (int)EtransferStat.TRANSFER_FINISHED &&
                            UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0xC0B0028E)
                        {
                            // Same as the previous abort branch, except that ConnectionState is
                            // always reset to 0, whatever the PLC check result.
                            ns_info.SetAborted();
                            ns_info.ConnectionState = (EPLCCheckResult)(0);
                        }
                        else if (UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == (int)EtransferStat.TRANSFER_FINISHED &&
                            UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0xC0B0029E)
                        {
                            // Aborted, with ConnectionState forced to 2 regardless of the reported
                            // PLC check result.
                            ns_info.SetAborted();
                            ns_info.ConnectionState = (EPLCCheckResult)(2);
                        }
                        else if (UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == (int)EtransferStat.TRANSFER_FINISHED &&
                            UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0xC0B0029B)
                        {
                            // This code is shown as interrupted, not aborted, and ConnectionState
                            // is reset to 0.
                            ns_info.SetInterrupted();
                            ns_info.ConnectionState = (EPLCCheckResult)(0);
                        }
                        else if (UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == (int)EtransferStat.TRANSFER_NULL &&
                            UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0)
                        {
                            // A NULL status with result 0 ends the same way as the final else;
                            // only the earlier branches keep their separate outcomes.
                            ns_info.SetInterrupted();
                        }
                        else
                        {
                            ns_info.SetInterrupted();
                        }

                        // The row is redrawn from the updated cached state. break stops the
                        // search, so only the first row with a matching Tag is updated.
                        UpdateListItem(lvNode.Items[j], ns_info);
                        break;
                    }
                }

            }
		}
        #endregion

        /// <summary>
        /// Erase follows the transfer flow but calls PrepareProServer with a null message, then
        /// asks its own confirmation and acts only when that returns true. It does not check for
        /// unsaved edits and does not look at m_bStatus before reading the results.
        /// </summary>
        private void ucMenuBox_EraseNPJ(object sender, System.EventArgs e)
		{
			// 削除対象ノードが１件も選択されていない場合はOutput.
			if(SelectedNodeID(false).Length == 0)
			{
				//選択されているノードがありません。
				MessageManager.WarningMessage(SMK.APST_Transfer_MenuBox_btnErase_Text, MMK.DEL_NETWORKPROJECT_NOT_SELECTED_NODE);
				return;
			}

            if (!PrepareProServer(SMK.APST_Transfer_MenuBox_btnErase_Text, null))
			{
				return;
			}
			
			//システム情報/無転送ノード登録削除時の「S106=ネットワークプロジェクトの削除と全ノードの初期化を行います。\r| >[OK] | >[キャンセル]」
			if(MessageManager.YesNoMessageNegative(SMK.APST_Transfer_MenuBox_btnErase_Text, SMK.APST_Transfer_MenuBox_btnErase_DeleteText))
			{

				UnManageDLLCaller.m_alNodeIDList.Clear();
				UnManageDLLCaller.m_alNodeIDList.AddRange(SelectedNodeID(false));
				// The results in m_saTransfer are read straight after this call, paired by index
				// with the IDs added just above.
				UnManageDLLCaller.EraseNPJ();

				// As in transfer, m_saTransfer[i] belongs to m_alNodeIDList[i]. A NULL status with
				// result 0 leaves the row untouched, while any other non-success result marks it
				// interrupted.
				for(int i=0; i<UnManageDLLCaller.m_saTransfer.Length; i++)
				{

					for(int j=0; j<lvNode.Items.Count; j++)
					{
						if(UnManageDLLCaller.m_alNodeIDList[i].Equals(lvNode.Items[j].Tag))
						{
							//削除成功
							if(UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == (int)EtransferStat.TRANSFER_FINISHED &&
								UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0)
							{
								T_NodeProperty np = new T_NodeProperty();
								np.SetRow(lvNode.Items[j].Tag);
								NodeStateInfo ns_info = GetNodeStatus(np);
								// A successful erase updates the cached state and the row at once;
								// the other two branches either leave the row or mark it
								// interrupted.
								ns_info.SetEraseSuccess();
								UpdateListItem(lvNode.Items[j], ns_info);
								break;
							}
								//削除失敗
							else if(UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == (int)EtransferStat.TRANSFER_NULL &&
								UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0)
							{
								break;
							}
								//削除中断
							else
							{
								T_NodeProperty np = new T_NodeProperty();
								np.SetRow(lvNode.Items[j].Tag);
								NodeStateInfo ns_info = GetNodeStatus(np);
								ns_info.SetInterrupted();
								UpdateListItem(lvNode.Items[j], ns_info);
								break;
							}
						}
					}

				}
				
			}
		}

		/// <summary>
		/// Returns true only when the transfer may go ahead. If the server has no project, a Yes
		/// answer loads the open file. If the server already runs the same file (case-insensitive
		/// path) with the same build number, the user only confirms. For example, server path equal
		/// to NpjFile with build 5 and log build 5 leads to the confirmation; build 4 leads to the
		/// reload question.
		/// </summary>
		private bool PrepareProServerTransfer(KeyString dialog_title)
		{
			string	NpjPathName = "";
			int		BuildNumber = 0;
			// Unsaved edits block the transfer because the server loads the saved project file,
			// not the state being edited.
			if(TableManager.NPJTables.IsEdit())
			{
				//ネットワークの転送
				//ネットワークプロジェクト(NPX)の編集内容が保存されていません。
				MessageManager.WarningMessage(dialog_title, SMK.APST_Transfer_NotSave_Npx);
				return false;
			}

			//PROSEVERがプロジェクトを開いていないなら開く
			if(UnManageDLLCaller.IsProServerRunning(out NpjPathName, out BuildNumber) == false)
			{
				//プロサーバがプロジェクトをロードしていません。\r標準プロジェクトをロードしますか？
				if(MessageManager.YesNoMessage(dialog_title, MMK.PROSREVER_NOT_RUNNING_MESSAGE))
				{
					// The path of the project that is open in the editor, which the unsaved-edit
					// check above has confirmed is saved.
					string NpjPath = TableManager.NPJTables.OpenFilePath();
					// Any nonzero return is treated as failure, and the method returns false
					// without showing a message of its own.
					int iRet = LibWrap.EasyLoadNetworkProjectWithErrorMessageW(NpjPath);
					if(iRet != 0)
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
					//プロサーバは現在プロジェクトをロードしています。
				int BuildNo = T_NpjLog.GetLastNpjBuildNumber();
					//PROサーバがロードしているプロジェクトと、保存済みのプロジェクトが違う場合、転送前に開くか転送するか聞く。
				if(String.Compare(NpjPathName, APSTManager.NpjFile, true) == 0 && BuildNumber == BuildNo && NpjPathName != "")
				{
					// The only question in the matching case; a No answer cancels the transfer.
					if(MessageManager.YesNoMessage(dialog_title, SMK.APST_Transfer_NpxTransferMessage))
					{
									//転送を行います。
					}
					else
					{
						return false;
					}
				}
				else
				{
									//プロサーバにロードしているプロジェクトは
									//別のビルド番号のプロジェクトです。\r保存したプロジェクトをロードしますか？
					DialogResult res = MessageManager.YesNoCancelMessage(dialog_title, SMK.APST_Transfer_Npx_Reload);
					// Yes reloads the saved project, No goes on with whatever the server has
					// loaded, and Cancel or any other result stops the transfer.
					if(res == DialogResult.Yes)
					{
						int iRet = LibWrap.EasyLoadNetworkProjectWithErrorMessageW(TableManager.NPJTables.OpenFilePath());
						if(iRet != 0)
						{
							return false;
						}
					}
					else if(res != DialogResult.No)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Shared by erase and online check. Returns true when the server already runs a project
		/// (after the optional confirmation) or after a load that returns 0. Declining or a failed
		/// load returns false.
		/// </summary>
		private bool PrepareProServer(KeyString dialog_title, KeyString dialog_message)
		{
			string	NpjPathName = "";
			int		BuildNumber = 0;
			//PROSEVERがプロジェクトを開いていないなら開く
			if(UnManageDLLCaller.IsProServerRunning(out NpjPathName, out BuildNumber) == false)
			{
				//プロサーバがプロジェクトをロードしていません。\r標準プロジェクトをロードしますか？
				if(MessageManager.YesNoMessage(dialog_title, MMK.PROSREVER_NOT_RUNNING_MESSAGE))
				{
					// For erase and online check, the load is started with an empty path when the
					// server has no project loaded. The transfer path instead passes the open
					// file's path.
					int iRet = LibWrap.EasyLoadNetworkProjectWithErrorMessageW("");
					if(iRet != 0)
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
				// A null dialog_message skips the confirmation when the server is already running.
				// Erase passes null because it asks its own question afterwards.
				if(dialog_message != null)
				{
					if(!MessageManager.YesNoMessage(dialog_title, dialog_message))
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Online check queries each ticked node in turn, stores the answer in node_state, redraws
		/// the list after each node, and on a failure reports the error code kept in retLong.
		/// </summary>
		private void ucMenuBox_OnLineCheck(object sender, System.EventArgs e)
		{
			// 接続確認対象ノードが１件も選択されていない場合はOutput.
			if(SelectedNodeID(false).Length == 0)
			{
				//選択されているノードがありません。
				MessageManager.WarningMessage(SMK.APST_Transfer_MenuBox_btnOnLineCheck_Text, MMK.CONFIRM_NODE_STATE_NOT_SELECTED_NODE);
				return;
			}
			if(!PrepareProServer(SMK.APST_Transfer_MenuBox_btnOnLineCheck_Text, SMK.APST_Transfer_OnlineCheckMessage))
			{
				return;
			}

			//接続確認対象ノードのID取得
			int[] nodes = SelectedNodeID(false);
			// The parent stays disabled while the nodes are checked one by one. An exception
			// thrown inside the loop would skip the re-enable at the end, and the parent would
			// stay disabled.
			this.Parent.Enabled = false;

            bool abort = false; //選択中の全ノードをチェックしないで、呼び出し側にエラー処理を任せて終わって良いフラグ。

			// nodes holds the ticked IDs in list order, so nodes.Length - 1 is the last node and
			// the last-node message depends on that order.
			for(int i=0; i<nodes.Length; i++)
			{
				int node_id = nodes[i];
				// The entry is pre-created here without the UnConfirm state that GetNodeStatus
				// would set. obj is not used after this point.
				object obj = node_state[node_id];
				NodeStateInfo ns_info;
				if(obj == null)
				{
					ns_info = new NodeStateInfo();
					ns_info.NodeID = node_id;
					node_state.Add(node_id, ns_info);
					obj = ns_info;
				}

				T_NodeProperty np = new T_NodeProperty();
				np.SetRow(node_id);
				SGetNodePropertyEXW nodeW = new SGetNodePropertyEXW();
				AttributeOfNPX attributeNpx = new AttributeOfNPX();
				attributeNpx.m_eAttributeOfNPX_Ver = 1;
				attributeNpx.m_eMedia       = 0;
				attributeNpx.m_eProjectNo   = 1;
				attributeNpx.m_eFormat      = 0;
				attributeNpx.m_NPXFileName  = new string('\0', 266);
				attributeNpx.m_staVerNPJ    = new string('\0', 33);
				// Only ProNetPort_PC_HMI_MAIN from this row is used, as the port for the queries
				// below.
				T_ProjectCommon npManage = new T_ProjectCommon();
				npManage.SetRow();
				// Starts at 0; each case the switch handles overwrites it with the query result
				// before it is tested.
				uint	retLong = 0;

				// Only the listed node types are queried. Any other type skips to the next node
				// with continue, which also skips Reset and the abort handling for that node.
				switch(NodeTypeExUtl.RegularNodeTypeNumberEx((NodeTypeNumberEx)(int)np.NodeTypeEx))
				{
					// This type is asked only on the PC-HMI main port, with no fallback to a
					// second port.
					case NodeTypeNumberEx.Go1000S_STANDALONE:
						retLong = NodeInfoFunctions.GetNodeInfo(IntPtr.Zero, np.IPAdr, (ushort)npManage.ProNetPort_PC_HMI_MAIN, ref nodeW);
						break;
					case NodeTypeNumberEx.AGP3000:
					case NodeTypeNumberEx.AGP3000_STANDALONE:
					case NodeTypeNumberEx.GP3000:
					case NodeTypeNumberEx.GP3000_WLAN:
					case NodeTypeNumberEx.LT4000_GP:
					case NodeTypeNumberEx.GP3000_RFID:
						//Transfer
						retLong = NodeInfoFunctions.GetNodeInfo(IntPtr.Zero, np.IPAdr, 2/*th_PRO_NET_PORT_TRANSFER*/, ref nodeW);
						// This error code from the transfer port triggers a second try on the
						// project's PC-HMI main port. Any other nonzero code is kept as the
						// failure.
						if(retLong == 0xC0B00280)
						{
							retLong = NodeInfoFunctions.GetNodeInfo(IntPtr.Zero, np.IPAdr, (ushort)npManage.ProNetPort_PC_HMI_MAIN, ref nodeW);
						}
						break;
					default:
						continue;
				}

				// Zero means the node answered. If CheckNodePropertyError then returns false, the
				// cached state is left unchanged and no error is raised for this node.
				if(retLong == 0)
				{
					NodeStateInfo node_info = GetNodeStatus(np);
					if(node_info.CheckNodePropertyError(nodeW))
					{
						// AGP nodes go on to a PLC structure check. Other types take their state
						// directly from the node info reply through SetGPNodeStatus.
						if(np.NodeType == (int)ENodeType.AGP)
						{
							// npNL comes from the node's row and is changed here, then passed by
							// reference so the check can write m_dwResult and m_eoPLCCheckResult
							// back into it.
							TransferNodeList npNL = np.GetTransferNodeList();
							if(this.chkPASV.Checked)
							{
								npNL.m_fPassiveMode = 1;
							}
							else
							{
								npNL.m_fPassiveMode = 0;		//Active
							}
							// The PLC structure check is always forced on for an online check,
							// whatever chkVerifyConnectStructure says. Only the passive-mode
							// choice is taken from the form.
							npNL.m_fPLCCheck    = 1;			//強制PLCCheck

							NPXProperty nprop = new NPXProperty();

							#region
							ShortPLCInfo[] oPLCInfo = np.GetShortPLCInfoes();
							// The PLC info array and its length describe this node's PLCs. The
							// window handle is passed as the last argument.
							retLong = UnManageDLLCaller.CheckPLCStructure(oPLCInfo, oPLCInfo.Length, ref npNL, ref nprop, this.Handle);
							#endregion

							// attributeNpx is built in this method and its m_dwValidity is never
							// set here, so the branch depends on that field's default value.
							if(retLong == 0 && attributeNpx.m_dwValidity == 0)
							{
								if(npNL.m_dwResult == 0)
								{
									node_info = GetNodeStatus(np);
									#region
									// The PLC check result reported in npNL becomes the node's
									// connection state, and nprop supplies the remaining node
									// status.
									node_info.ConnectionState = (EPLCCheckResult)npNL.m_eoPLCCheckResult;
									node_info.SetNodeStatus(nprop);
									#endregion
								}
								else
								{
									// retLong takes the check's own result code, so the error
									// message reports that code and not the 0 returned by the
									// call.
									retLong = npNL.m_dwResult;
									node_info.SetInterrupted();
									abort = true;
								}
							}
							else
							{
								// A nonzero m_dwValidity replaces retLong, so that error code is
								// the one shown.
								if(attributeNpx.m_dwValidity != 0)			//NPXが無しでエラー		
								{
									retLong = attributeNpx.m_dwValidity;
								}
								node_info.SetInterrupted();
								abort = true;
							}

						}
						else
						{
							node_info = GetNodeStatus(np);
							node_info.SetGPNodeStatus(nodeW);
						}
					}
				}
				else	//キャッチしたエラーで処理中断
				{
					// The nonzero GetNodeInfo result stays in retLong and is reported after the
					// list is redrawn.
					NodeStateInfo node_info = GetNodeStatus(np);
					node_info.SetInterrupted();
					abort = true;
				}
				//リスト表示
				Reset();

                // When a node fails, retLong holds the error code used to build the message. If
                // nodes are still left, the user is asked whether to continue, and answering yes
                // stops the loop at once. On the last node only an error is shown. abort is
                // cleared so the next node starts fresh.
                if (abort)
                {
                    // Used as the text when ProServerLoadErrorMessage leaves the ref string
                    // unchanged.
                    string message = "Unknown Error";
                    UnManageDLLCaller.ProServerLoadErrorMessage((int)retLong, ref message);
                    //全チェック終わってない ? 続行確認 : 全チェック終わった -> エラーメッセージ
                    if (i != nodes.Length - 1)
                    {
                        //再接続チェック中に不明なエラーが発生しました。
                        bool yes = MessageManager.YesNoMessage(SMK.APST_Transfer_MenuBox_btnOnLineCheck_Text
                            , MMK.APST_TRNSFERMAIN_CONNECTION_ERROR_INTERUPTED_CONTIUE_QUESTION
                            , np.My, message);
                        if (yes) break;
                    }
                    else
                    {
                        MessageManager.ErrorMessage(SMK.APST_Transfer_MenuBox_btnOnLineCheck_Text
                            , MMK.APST_TRNSFERMAIN_CONNECTION_ERROR_INTERUPTED_CONTIUE_QUESTION_LAST
                            , np.My, message);

                    }

                    //次の対象の回転 abortをリセット
                    abort = false;
                }
            }
			
			// Every path that leaves the loop without an exception, including the break on a Yes
			// answer, comes back here and re-enables the parent.
			this.Parent.Enabled = true;
		}

		#endregion

		#region API

		/// <summary>
		/// bInitialize is held while the list is rebuilt, so the Checked assignments made by
		/// UpdateListItem do not write back through lvNode_ItemCheck.
		/// </summary>
		public void Reset()
		{
			bInitialize = true;

			SetNodeListInit();
            // Each call adds another handler to BuildNumberChanged, and none is ever removed, so
            // UpdateBuildNumber runs once for every earlier Reset.
            TableManager.NPJTables.BuildNumberChanged += new EventHandler(UpdateBuildNumber);

            // A revision of 0 leaves lblBuild as it is. For example, with no file open,
            // SetProjetctInfo's "1" stays.
            T_ProjectCommon npManage = new T_ProjectCommon();
			npManage.SetRow();
			int revision = npManage.NpjRevisionNumber;
			if(revision != 0)
			{
				lblBuild.Text = revision.ToString();
			}

			bInitialize = false;
		}

        /// <summary>
        /// Same rule as the end of Reset. A revision of 0 keeps the current label text.
        /// </summary>
        private void UpdateBuildNumber(object sender, EventArgs e)
        {
            T_ProjectCommon npManage = new T_ProjectCommon();
            npManage.SetRow();
            int revision = npManage.NpjRevisionNumber;
            if (revision != 0)
            {
                lblBuild.Text = revision.ToString();
            }
        }
		#endregion

		/// <summary>
		/// 指定された文言に切り替える
		/// </summary>
		private void InitializeString()
		{
			// Replaces the resource captions with StringManager text. lblFile, lblNumber and
			// lblBuild are not set here because SetProjetctInfo fills them.
			lblNpj.Text				= StringManager.GetString(SMK.APST_Transfer_TransferMain_lblNpj_Text);
			lblFileTitle.Text		= StringManager.GetString(SMK.APST_Transfer_TransferMain_lblFileTitle_Text);
			lblNumberTitle.Text		= StringManager.GetString(SMK.APST_Transfer_TransferMain_lblNumberTitle_Text);
			lblBuildTitle.Text		= StringManager.GetString(SMK.APST_Transfer_TransferMain_lblBuildTitle_Text);
			chkAll.Text				= StringManager.GetString(SMK.APST_Transfer_TransferMain_chkAll_Text);
			chNode.Text				= StringManager.GetString(SMK.APST_Transfer_TransferMain_chNode_Text);
			chIPAddress.Text		= StringManager.GetString(SMK.APST_Transfer_TransferMain_chIPAddress_Text);
			chStatusOrFileName.Text = StringManager.GetString(SMK.APST_Transfer_TransferMain_chStatus_Text);
			chNumber.Text			= StringManager.GetString(SMK.APST_Transfer_TransferMain_chNumber_Text);
			chBuild.Text			= StringManager.GetString(SMK.APST_Transfer_TransferMain_chBuild_Text);
			chLastTrDate.Text		= StringManager.GetString(SMK.APST_Transfer_TransferMain_chLastTrDate_Text);
			chkPASV.Text			= StringManager.GetString(SMK.APST_Transfer_TransferMain_chkPASV_Text);
			chkVerifyConnectStructure.Text	= StringManager.GetString(SMK.APST_Transfer_TransferMain_chkVerifyConnectStructure_Text);
			chConnectionConstruction.Text	= StringManager.GetString(SMK.APST_Transfer_TransferMain_chConnectionConstruction_Text);
		}

		#region ヘルパ
        
        /// <summary>
        /// Used by the tooltip code, which has only the Tag. Like the other overload, it creates an
        /// UnConfirm entry if none exists.
        /// </summary>
        private NodeStateInfo GetNodeStatus(int node_id)
        {
            T_NodeProperty np = new T_NodeProperty();
            np.SetRow(node_id);
            return GetNodeStatus(np);
        }

		/// <summary>
		/// Creates a state entry lazily, marked UnConfirm, on first lookup. From then on the
		/// Hashtable returns the same object, so changes made to it persist across Reset until
		/// Opened clears node_state.
		/// </summary>
		private NodeStateInfo GetNodeStatus(T_NodeProperty np)
		{
			// A missing key returns null from the Hashtable, which is the signal to create the
			// entry.
			object obj = node_state[np.NodeID];
			if(obj == null)
			{
				NodeStateInfo ns_info = new NodeStateInfo();
				ns_info.NodeID = np.NodeID;
				ns_info.StateOrFile = Node_StateOrFileName.UnConfirm;
				node_state.Add(np.NodeID, ns_info);
				return ns_info;
			}
			else
			{
				return (NodeStateInfo)obj;
			}
		}

		/// <summary>
		/// Appends six subitems after the text, in the same order as the columns in
		/// InitializeComponent. UpdateListItem's indices 1 to 6 depend on this order.
		/// </summary>
		private void NewListItem(ListViewItem list_view_item, NodeStateInfo ns_info)
		{
			int node_id = (int)list_view_item.Tag;
			T_NodeProperty np = new T_NodeProperty();
			np.SetRow(node_id);
			list_view_item.Checked = ns_info.Check;
			list_view_item.Text = np.My;
			list_view_item.SubItems.Add(StringOperator.AddressConvert(np.IPAdr));
			list_view_item.SubItems.Add(ns_info.GetStateOrFileNameCaption());
			list_view_item.SubItems.Add(ns_info.VerNPJ);
			list_view_item.SubItems.Add(ns_info.GetBuildNumCaption());
			list_view_item.SubItems.Add(ns_info.GetLastUpdateCaption());
			list_view_item.SubItems.Add(ns_info.GetConnectionConstructionSummary());
			list_view_item.UseItemStyleForSubItems = true;
			list_view_item.ForeColor = ns_info.GetStateColor();			
		}

		private void UpdateListItem(ListViewItem list_view_item, NodeStateInfo ns_info)
		{
			// A freshly added item has only its text subitem, so the six columns are created
			// first. The indexed writes below then overwrite the values just added.
			if(list_view_item.SubItems.Count == 1)
			{
				NewListItem(list_view_item, ns_info);
			}

			int node_id = (int)list_view_item.Tag;
			T_NodeProperty np = new T_NodeProperty();
			np.SetRow(node_id);
			list_view_item.Checked = ns_info.Check;
			list_view_item.Text = np.My;
			list_view_item.SubItems[1].Text = StringOperator.AddressConvert(np.IPAdr);
			list_view_item.SubItems[2].Text = ns_info.GetStateOrFileNameCaption();
			list_view_item.SubItems[3].Text = ns_info.VerNPJ;
			list_view_item.SubItems[4].Text = ns_info.GetBuildNumCaption();
			list_view_item.SubItems[5].Text = ns_info.GetLastUpdateCaption();
			list_view_item.SubItems[6].Text = ns_info.GetConnectionConstructionSummary();
			list_view_item.UseItemStyleForSubItems = true;
			list_view_item.ForeColor = ns_info.GetStateColor();	
		}
		
		// ListViewItemの初期化
		private void SetNodeListInit()
		{
			// The list is cleared even when the tables are not initialized, so in that case the
			// list stays empty.
			lvNode.Items.Clear();
			if(TableManager.IsInitialized)
			{
				T_NodeProperty np = new T_NodeProperty();
				for(int i=0; i<TableManager.NPJTables.NodeProperty.Rows.Count; i++)
				{
					// One T_NodeProperty is reused by assigning Row for each table row.
					np.Row = TableManager.NPJTables.NodeProperty.Rows[i];
					// Unconfigured nodes are left out of the list, so their IDs never get an item
					// with a Tag.
					if(np.NodeType == (int)ENodeType.UnConfig)
						continue;

					// Add returns an item with only its text, so UpdateListItem goes through
					// NewListItem to create the other columns.
					ListViewItem list_view_item = lvNode.Items.Add(np.My);
					list_view_item.Tag = np.NodeID;
					NodeStateInfo info = GetNodeStatus(np);
					UpdateListItem(list_view_item, info);
					// chkAll is cleared when any listed node is unticked. It is never set here, so
					// a list where every node is ticked still shows chkAll unticked after rebuild.
					if(chkAll.Checked && !info.Check)
						chkAll.Checked = false;
				}
			}
		}

        private void SetProjetctInfo()
        {
            // With no project file open, the build label shows 1 and the other labels are blanked.
            if (APSTManager.NpjFile == "")
            {
                lblFile.Text = "";
                lblBuild.Text = "1";
                lblNumber.Text = "";
            }
            else
            {
                // Only the file name is shown. The build number comes from the project common row
                // and the number label from the log's last VerNPJ. When shown, Reset runs next and
                // replaces lblBuild with NpjRevisionNumber if that is nonzero.
                lblFile.Text = Path.GetFileName(APSTManager.NpjFile);

                T_ProjectCommon np = new T_ProjectCommon();
                np.SetRow();
                lblBuild.Text = np.BuildNo.ToString();

                lblNumber.Text = T_NpjLog.GetLastVerNPJ();
            }
        }
		// 選択されたNodeID
		private int[] SelectedNodeID(bool AGPOnly)
		{
			// The IDs keep list order, which is the NodeProperty table order without unconfigured
			// nodes.
			ArrayList node_id_list = new ArrayList();
			T_NodeProperty np = new T_NodeProperty();
			int i;
			for(i=0; i<lvNode.Items.Count; i++)
			{
				// SetRow looks up the row from the Tag; np.Row is null when no row is found.
				np.SetRow(lvNode.Items[i].Tag);
				if(lvNode.Items[i].Checked && np.Row != null)
				{
                    // AGPOnly false returns every ticked node. Rows whose node property cannot be
                    // found are skipped, so the result may be shorter than the number of ticked
                    // items.
                    if ((!AGPOnly 
                            || np.NodeType == (int)ENodeType.AGP))
                    {
                        node_id_list.Add(np.NodeID);
                    }
				}
			}
			// The result is copied into an int array so callers can index it and pass it to
			// AddRange.
			int[] node_id = new int[node_id_list.Count];
			for(int j=0; j<node_id_list.Count; j++)
			{
				node_id[j] = (int)node_id_list[j];
			}
			return node_id;
		}
		#endregion

        #region Eventer
        /// <summary>
        /// Syncs the node's Check flag with its row and keeps chkAll in step. bInitialize blocks
        /// re-entry while chkAll is changed here, because setting chkAll fires
        /// chkAll_CheckStateChanged, which would otherwise re-tick or untick every row.
        /// </summary>
        private void lvNode_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if(bInitialize)
                return;
            try
            {
                bInitialize = true;

                // ItemCheck is raised before the change takes effect, so CurrentValue is the old
                // state and NewValue is the new one.
                int node_id = (int)lvNode.Items[e.Index].Tag;
                T_NodeProperty np = new T_NodeProperty();
                np.SetRow(node_id);
                // When no row is found, the cache is not updated, but the chkAll logic below still
                // runs.
                if (np.Row != null)
                {
                    NodeStateInfo ns_info = GetNodeStatus(np);
                    if (e.NewValue == CheckState.Checked)
                    {
                        ns_info.Check = true;
                    }
                    else
                    {
                        ns_info.Check = false;
                    }
                }

                // Unticking any one row clears chkAll. Ticking a row sets chkAll only when every
                // entry in node_state has Check true, so a node_state entry for a node no longer
                // listed can keep chkAll cleared.
                if (e.CurrentValue == CheckState.Checked && e.NewValue == CheckState.Unchecked)
                {
                    chkAll.Checked = false;
                }
                else if (e.CurrentValue == CheckState.Unchecked && e.NewValue == CheckState.Checked)
                {
                    bool check_all = true;
                    // Scans every cached entry, not only the listed rows, and stops at the first
                    // unticked one.
                    foreach (object i in node_state.Keys)
                    {
                        NodeStateInfo ni_info = (NodeStateInfo)node_state[i];
                        if (!ni_info.Check)
                        {
                            check_all = false;
                            break;
                        }
                    }
                    if (check_all)
                        chkAll.Checked = true;
                }
            }
            finally
            {
                // Runs even if the cast or the lookup throws, so the handlers are not left
                // blocked.
                bInitialize = false;
            }
        }
        #endregion

		private void lvNode_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(mes_tt != null)
			{
				ListView listView = (ListView)sender;
				// An empty list turns the tooltip off and forgets the last row, so the next row to
				// appear will show a fresh tooltip.
				if(lvNode.Items.Count == 0)
				{
					mes_tt.Active = false;
					lastListViewItem = null;
					return;
				}

				// The last column's left edge is found by adding the widths of all earlier columns
				// to the first item's left edge. This assumes the columns keep the order they were
				// added in.
				int left = lvNode.GetItemRect(0).Left;
				// For example, with left 2 and six column widths of 80 each, this gives 482. With
				// a last-column width of 120, the pointer counts as inside that column when e.X is
				// 483 to 601.
				int columnHeaderWidth = left + chNode.Width + chIPAddress.Width + chNumber.Width + chBuild.Width + chStatusOrFileName.Width 
					+ chLastTrDate.Width;
				ListViewItem currentItemAt = null;

				// 接続スキャンコラムの部分にマウスがあるか見る
				if(e.X - columnHeaderWidth > 0 && e.X - columnHeaderWidth < chConnectionConstruction.Width)
				{
					// 直接マウスがあるノードからとる
					currentItemAt = listView.GetItemAt(e.X - columnHeaderWidth, e.Y);

					// 直接アイテムからとれなければ、差分からとる
					if(currentItemAt == null)
					{
						// Fallback that matches by vertical position only. The bounds are
						// inclusive, so a Y on an edge shared by two rows selects the upper row.
						for(int i=0; i<lvNode.Items.Count; i++)
						{
							Rectangle rect = lvNode.GetItemRect(i);
							if(rect.Top <= e.Y && e.Y <= rect.Bottom)
							{
								currentItemAt = lvNode.Items[i];
								break;
							}
						}
					}
				}

				// 前回と違うアイテムだった場合
				if(!Object.ReferenceEquals(currentItemAt, lastListViewItem))
				{
					// 前のツールチップをきす
					if(mes_tt.Active)
					{
						// Moving off the connection column makes currentItemAt null, so the
						// tooltip is switched off and no new one is set.
						mes_tt.Active = false;
					}

					// 新しいアイテムがあるとき
					if(currentItemAt != null)
					{
						// Reads the cached state; a row without an entry gets a new UnConfirm one.
						NodeStateInfo ns_info = GetNodeStatus((int)currentItemAt.Tag);
						// The tooltip belongs to the whole ListView, and its text changes only
						// when the pointer reaches a different row.
						mes_tt.SetToolTip(listView, ns_info.GetConnectionDetailMessage());
						mes_tt.Active = true;
					}

					// Storing null after leaving the column lets the same row show its tooltip
					// again when the pointer comes back.
					lastListViewItem = currentItemAt;
				}
			}
		}
	}
}
