/*
 * Provides a panel for editing one connect-driver data row: a driver drop-down plus two numeric
 * fields that write straight into the row wrapped by m_db. A caller loads a row with
 * SetConnectDriverRow, the user edits, and GetConnectDriverRow returns the same wrapped row.
 * Choosing a driver stores its DLL name and resets the extended-character count from the PLC list.
 * Each accepted change raises DataEdited. Every handler runs only while lckCtrlSetting.CheckLock
 * succeeds and releases it with Unlock afterwards.
 */
using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;

using APSTEnv;
using ObsaTia;
using ObsaTia.Class;
using ObsaTia.Controls;

namespace DradeVia.Station
{
	public class DriverInfoForGP : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Backing delegate for DataEdited; SendDataEditedEvent invokes it only when at least one
		/// subscriber is attached.
		/// </summary>
		private System.EventHandler dataEditedHandler;
		private System.Windows.Forms.Label lblPLCType;
		private System.Windows.Forms.ComboBox cbPLCType;
		private System.Windows.Forms.Label lblEXTENDED_CHG_ASCI;
		private ObsaTia.Controls.NumericUpDownWithToolTip nudEXTENDED_CHG_ASCI;
		private System.Windows.Forms.Label lblSeparateLimit;
		private ObsaTia.Controls.NumericUpDownWithToolTip nudSeparateLimit;
		private System.Windows.Forms.ToolTip tt;
		private System.ComponentModel.IContainer components;
		
		public event System.EventHandler DataEdited { add { dataEditedHandler += value; } remove { dataEditedHandler -= value; } }

		/// <summary>
		/// Wraps the row being edited; the handlers compare against and write to its properties, so
		/// edits land in the row itself.
		/// </summary>
		T_ConnectDriver m_db = new T_ConnectDriver();
		/// <summary>
		/// Guard taken by CheckLock or Lock and released by Unlock around every block that assigns
		/// control values or row fields.
		/// </summary>
		ReqestSemaphore lckCtrlSetting = new ReqestSemaphore();
		
		public DriverInfoForGP()
		{
			InitializeComponent();

			//
			// 文字列の初期化
			//
			InitializeString();

			//
			// コントロールの初期化
			//
			InitializeControls();

			//
			// ツールチップの初期化
			//
			InitializeToolTip();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DriverInfoForGP));
			this.lblPLCType = new System.Windows.Forms.Label();
			this.cbPLCType = new System.Windows.Forms.ComboBox();
			this.lblEXTENDED_CHG_ASCI = new System.Windows.Forms.Label();
			this.nudEXTENDED_CHG_ASCI = new ObsaTia.Controls.NumericUpDownWithToolTip();
			this.lblSeparateLimit = new System.Windows.Forms.Label();
			this.nudSeparateLimit = new ObsaTia.Controls.NumericUpDownWithToolTip();
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.nudEXTENDED_CHG_ASCI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSeparateLimit)).BeginInit();
			this.SuspendLayout();
			// 
			// lblPLCType
			// 
			this.lblPLCType.AccessibleDescription = resources.GetString("lblPLCType.AccessibleDescription");
			this.lblPLCType.AccessibleName = resources.GetString("lblPLCType.AccessibleName");
			this.lblPLCType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPLCType.Anchor")));
			this.lblPLCType.AutoSize = ((bool)(resources.GetObject("lblPLCType.AutoSize")));
			this.lblPLCType.BackColor = System.Drawing.Color.Silver;
			this.lblPLCType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblPLCType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPLCType.Dock")));
			this.lblPLCType.Enabled = ((bool)(resources.GetObject("lblPLCType.Enabled")));
			this.lblPLCType.Font = ((System.Drawing.Font)(resources.GetObject("lblPLCType.Font")));
			this.lblPLCType.Image = ((System.Drawing.Image)(resources.GetObject("lblPLCType.Image")));
			this.lblPLCType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPLCType.ImageAlign")));
			this.lblPLCType.ImageIndex = ((int)(resources.GetObject("lblPLCType.ImageIndex")));
			this.lblPLCType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPLCType.ImeMode")));
			this.lblPLCType.Location = ((System.Drawing.Point)(resources.GetObject("lblPLCType.Location")));
			this.lblPLCType.Name = "lblPLCType";
			this.lblPLCType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPLCType.RightToLeft")));
			this.lblPLCType.Size = ((System.Drawing.Size)(resources.GetObject("lblPLCType.Size")));
			this.lblPLCType.TabIndex = ((int)(resources.GetObject("lblPLCType.TabIndex")));
			this.lblPLCType.Text = resources.GetString("lblPLCType.Text");
			this.lblPLCType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPLCType.TextAlign")));
			this.tt.SetToolTip(this.lblPLCType, resources.GetString("lblPLCType.ToolTip"));
			this.lblPLCType.Visible = ((bool)(resources.GetObject("lblPLCType.Visible")));
			// 
			// cbPLCType
			// 
			this.cbPLCType.AccessibleDescription = resources.GetString("cbPLCType.AccessibleDescription");
			this.cbPLCType.AccessibleName = resources.GetString("cbPLCType.AccessibleName");
			this.cbPLCType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbPLCType.Anchor")));
			this.cbPLCType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbPLCType.BackgroundImage")));
			this.cbPLCType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbPLCType.Dock")));
			this.cbPLCType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPLCType.Enabled = ((bool)(resources.GetObject("cbPLCType.Enabled")));
			this.cbPLCType.Font = ((System.Drawing.Font)(resources.GetObject("cbPLCType.Font")));
			this.cbPLCType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbPLCType.ImeMode")));
			this.cbPLCType.IntegralHeight = ((bool)(resources.GetObject("cbPLCType.IntegralHeight")));
			this.cbPLCType.ItemHeight = ((int)(resources.GetObject("cbPLCType.ItemHeight")));
			this.cbPLCType.Location = ((System.Drawing.Point)(resources.GetObject("cbPLCType.Location")));
			this.cbPLCType.MaxDropDownItems = ((int)(resources.GetObject("cbPLCType.MaxDropDownItems")));
			this.cbPLCType.MaxLength = ((int)(resources.GetObject("cbPLCType.MaxLength")));
			this.cbPLCType.Name = "cbPLCType";
			this.cbPLCType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbPLCType.RightToLeft")));
			this.cbPLCType.Size = ((System.Drawing.Size)(resources.GetObject("cbPLCType.Size")));
			this.cbPLCType.TabIndex = ((int)(resources.GetObject("cbPLCType.TabIndex")));
			this.cbPLCType.Text = resources.GetString("cbPLCType.Text");
			this.tt.SetToolTip(this.cbPLCType, resources.GetString("cbPLCType.ToolTip"));
			this.cbPLCType.Visible = ((bool)(resources.GetObject("cbPLCType.Visible")));
			this.cbPLCType.DropDown += new System.EventHandler(this.cbPLCType_DropDown);
			this.cbPLCType.SelectedIndexChanged += new System.EventHandler(this.cbPLCType_SelectedIndexChanged);
			// 
			// lblEXTENDED_CHG_ASCI
			// 
			this.lblEXTENDED_CHG_ASCI.AccessibleDescription = resources.GetString("lblEXTENDED_CHG_ASCI.AccessibleDescription");
			this.lblEXTENDED_CHG_ASCI.AccessibleName = resources.GetString("lblEXTENDED_CHG_ASCI.AccessibleName");
			this.lblEXTENDED_CHG_ASCI.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEXTENDED_CHG_ASCI.Anchor")));
			this.lblEXTENDED_CHG_ASCI.AutoSize = ((bool)(resources.GetObject("lblEXTENDED_CHG_ASCI.AutoSize")));
			this.lblEXTENDED_CHG_ASCI.BackColor = System.Drawing.Color.Silver;
			this.lblEXTENDED_CHG_ASCI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblEXTENDED_CHG_ASCI.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEXTENDED_CHG_ASCI.Dock")));
			this.lblEXTENDED_CHG_ASCI.Enabled = ((bool)(resources.GetObject("lblEXTENDED_CHG_ASCI.Enabled")));
			this.lblEXTENDED_CHG_ASCI.Font = ((System.Drawing.Font)(resources.GetObject("lblEXTENDED_CHG_ASCI.Font")));
			this.lblEXTENDED_CHG_ASCI.Image = ((System.Drawing.Image)(resources.GetObject("lblEXTENDED_CHG_ASCI.Image")));
			this.lblEXTENDED_CHG_ASCI.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEXTENDED_CHG_ASCI.ImageAlign")));
			this.lblEXTENDED_CHG_ASCI.ImageIndex = ((int)(resources.GetObject("lblEXTENDED_CHG_ASCI.ImageIndex")));
			this.lblEXTENDED_CHG_ASCI.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEXTENDED_CHG_ASCI.ImeMode")));
			this.lblEXTENDED_CHG_ASCI.Location = ((System.Drawing.Point)(resources.GetObject("lblEXTENDED_CHG_ASCI.Location")));
			this.lblEXTENDED_CHG_ASCI.Name = "lblEXTENDED_CHG_ASCI";
			this.lblEXTENDED_CHG_ASCI.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEXTENDED_CHG_ASCI.RightToLeft")));
			this.lblEXTENDED_CHG_ASCI.Size = ((System.Drawing.Size)(resources.GetObject("lblEXTENDED_CHG_ASCI.Size")));
			this.lblEXTENDED_CHG_ASCI.TabIndex = ((int)(resources.GetObject("lblEXTENDED_CHG_ASCI.TabIndex")));
			this.lblEXTENDED_CHG_ASCI.Text = resources.GetString("lblEXTENDED_CHG_ASCI.Text");
			this.lblEXTENDED_CHG_ASCI.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEXTENDED_CHG_ASCI.TextAlign")));
			this.tt.SetToolTip(this.lblEXTENDED_CHG_ASCI, resources.GetString("lblEXTENDED_CHG_ASCI.ToolTip"));
			this.lblEXTENDED_CHG_ASCI.Visible = ((bool)(resources.GetObject("lblEXTENDED_CHG_ASCI.Visible")));
			// 
			// nudEXTENDED_CHG_ASCI
			// 
			this.nudEXTENDED_CHG_ASCI.AccessibleDescription = resources.GetString("nudEXTENDED_CHG_ASCI.AccessibleDescription");
			this.nudEXTENDED_CHG_ASCI.AccessibleName = resources.GetString("nudEXTENDED_CHG_ASCI.AccessibleName");
			this.nudEXTENDED_CHG_ASCI.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudEXTENDED_CHG_ASCI.Anchor")));
			this.nudEXTENDED_CHG_ASCI.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudEXTENDED_CHG_ASCI.Dock")));
			this.nudEXTENDED_CHG_ASCI.Enabled = ((bool)(resources.GetObject("nudEXTENDED_CHG_ASCI.Enabled")));
			this.nudEXTENDED_CHG_ASCI.Font = ((System.Drawing.Font)(resources.GetObject("nudEXTENDED_CHG_ASCI.Font")));
			this.nudEXTENDED_CHG_ASCI.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudEXTENDED_CHG_ASCI.ImeMode")));
			this.nudEXTENDED_CHG_ASCI.Location = ((System.Drawing.Point)(resources.GetObject("nudEXTENDED_CHG_ASCI.Location")));
			this.nudEXTENDED_CHG_ASCI.Maximum = new decimal(new int[] {
																		  8,
																		  0,
																		  0,
																		  0});
			this.nudEXTENDED_CHG_ASCI.Minimum = new decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this.nudEXTENDED_CHG_ASCI.Name = "nudEXTENDED_CHG_ASCI";
			this.nudEXTENDED_CHG_ASCI.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudEXTENDED_CHG_ASCI.RightToLeft")));
			this.nudEXTENDED_CHG_ASCI.Size = ((System.Drawing.Size)(resources.GetObject("nudEXTENDED_CHG_ASCI.Size")));
			this.nudEXTENDED_CHG_ASCI.TabIndex = ((int)(resources.GetObject("nudEXTENDED_CHG_ASCI.TabIndex")));
			this.nudEXTENDED_CHG_ASCI.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudEXTENDED_CHG_ASCI.TextAlign")));
			this.nudEXTENDED_CHG_ASCI.ThousandsSeparator = ((bool)(resources.GetObject("nudEXTENDED_CHG_ASCI.ThousandsSeparator")));
			this.tt.SetToolTip(this.nudEXTENDED_CHG_ASCI, resources.GetString("nudEXTENDED_CHG_ASCI.ToolTip"));
			this.nudEXTENDED_CHG_ASCI.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudEXTENDED_CHG_ASCI.UpDownAlign")));
			this.nudEXTENDED_CHG_ASCI.Value = new decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this.nudEXTENDED_CHG_ASCI.Visible = ((bool)(resources.GetObject("nudEXTENDED_CHG_ASCI.Visible")));
			this.nudEXTENDED_CHG_ASCI.NumberChanged += new System.EventHandler(this.nudEXTENDED_CHG_ASCI_NumberChanged);
			this.nudEXTENDED_CHG_ASCI.Validated += new System.EventHandler(this.nudEXTENDED_CHG_ASCI_Validated);
			this.nudEXTENDED_CHG_ASCI.ValueChanged += new System.EventHandler(this.nudEXTENDED_CHG_ASCI_ValueChanged);
			// 
			// lblSeparateLimit
			// 
			this.lblSeparateLimit.AccessibleDescription = resources.GetString("lblSeparateLimit.AccessibleDescription");
			this.lblSeparateLimit.AccessibleName = resources.GetString("lblSeparateLimit.AccessibleName");
			this.lblSeparateLimit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSeparateLimit.Anchor")));
			this.lblSeparateLimit.AutoSize = ((bool)(resources.GetObject("lblSeparateLimit.AutoSize")));
			this.lblSeparateLimit.BackColor = System.Drawing.Color.Silver;
			this.lblSeparateLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSeparateLimit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSeparateLimit.Dock")));
			this.lblSeparateLimit.Enabled = ((bool)(resources.GetObject("lblSeparateLimit.Enabled")));
			this.lblSeparateLimit.Font = ((System.Drawing.Font)(resources.GetObject("lblSeparateLimit.Font")));
			this.lblSeparateLimit.Image = ((System.Drawing.Image)(resources.GetObject("lblSeparateLimit.Image")));
			this.lblSeparateLimit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSeparateLimit.ImageAlign")));
			this.lblSeparateLimit.ImageIndex = ((int)(resources.GetObject("lblSeparateLimit.ImageIndex")));
			this.lblSeparateLimit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSeparateLimit.ImeMode")));
			this.lblSeparateLimit.Location = ((System.Drawing.Point)(resources.GetObject("lblSeparateLimit.Location")));
			this.lblSeparateLimit.Name = "lblSeparateLimit";
			this.lblSeparateLimit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSeparateLimit.RightToLeft")));
			this.lblSeparateLimit.Size = ((System.Drawing.Size)(resources.GetObject("lblSeparateLimit.Size")));
			this.lblSeparateLimit.TabIndex = ((int)(resources.GetObject("lblSeparateLimit.TabIndex")));
			this.lblSeparateLimit.Text = resources.GetString("lblSeparateLimit.Text");
			this.lblSeparateLimit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSeparateLimit.TextAlign")));
			this.tt.SetToolTip(this.lblSeparateLimit, resources.GetString("lblSeparateLimit.ToolTip"));
			this.lblSeparateLimit.Visible = ((bool)(resources.GetObject("lblSeparateLimit.Visible")));
			// 
			// nudSeparateLimit
			// 
			this.nudSeparateLimit.AccessibleDescription = resources.GetString("nudSeparateLimit.AccessibleDescription");
			this.nudSeparateLimit.AccessibleName = resources.GetString("nudSeparateLimit.AccessibleName");
			this.nudSeparateLimit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudSeparateLimit.Anchor")));
			this.nudSeparateLimit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudSeparateLimit.Dock")));
			this.nudSeparateLimit.Enabled = ((bool)(resources.GetObject("nudSeparateLimit.Enabled")));
			this.nudSeparateLimit.Font = ((System.Drawing.Font)(resources.GetObject("nudSeparateLimit.Font")));
			this.nudSeparateLimit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudSeparateLimit.ImeMode")));
			this.nudSeparateLimit.Location = ((System.Drawing.Point)(resources.GetObject("nudSeparateLimit.Location")));
			this.nudSeparateLimit.Maximum = new decimal(new int[] {
																	  255,
																	  0,
																	  0,
																	  0});
			this.nudSeparateLimit.Minimum = new decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  -2147483648});
			this.nudSeparateLimit.Name = "nudSeparateLimit";
			this.nudSeparateLimit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudSeparateLimit.RightToLeft")));
			this.nudSeparateLimit.Size = ((System.Drawing.Size)(resources.GetObject("nudSeparateLimit.Size")));
			this.nudSeparateLimit.TabIndex = ((int)(resources.GetObject("nudSeparateLimit.TabIndex")));
			this.nudSeparateLimit.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudSeparateLimit.TextAlign")));
			this.nudSeparateLimit.ThousandsSeparator = ((bool)(resources.GetObject("nudSeparateLimit.ThousandsSeparator")));
			this.tt.SetToolTip(this.nudSeparateLimit, resources.GetString("nudSeparateLimit.ToolTip"));
			this.nudSeparateLimit.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudSeparateLimit.UpDownAlign")));
			this.nudSeparateLimit.Visible = ((bool)(resources.GetObject("nudSeparateLimit.Visible")));
			this.nudSeparateLimit.NumberChanged += new System.EventHandler(this.nudSeparateLimit_NumberChanged);
			this.nudSeparateLimit.Validated += new System.EventHandler(this.nudSeparateLimit_Validated);
			this.nudSeparateLimit.ValueChanged += new System.EventHandler(this.nudSeparateLimit_ValueChanged);
			// 
			// DriverInfoForGP
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.nudSeparateLimit);
			this.Controls.Add(this.lblSeparateLimit);
			this.Controls.Add(this.nudEXTENDED_CHG_ASCI);
			this.Controls.Add(this.lblEXTENDED_CHG_ASCI);
			this.Controls.Add(this.cbPLCType);
			this.Controls.Add(this.lblPLCType);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DriverInfoForGP";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
			((System.ComponentModel.ISupportInitialize)(this.nudEXTENDED_CHG_ASCI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSeparateLimit)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region コントロールイベントハンドラ
		/// <summary>
		/// 接続ドライバの選択が変わった時の処理
		/// </summary>
		private void cbPLCType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lckCtrlSetting.CheckLock())
			{
				string protocolDriverDllName = TableManager.GetStringValue(
					this.cbPLCType.SelectedValue);

				// An empty name leaves the row untouched and raises no event.
				if (protocolDriverDllName != "")
				{
					m_db.ProtoclDriverDLLName = protocolDriverDllName;

					// 拡張文字の初期値をセット
					m_db.EXTENDED_CHG_ASCI = 
						T_PLCList.GetStringMode(protocolDriverDllName, 2);
					// Shows the reset count in the numeric field; this assignment happens while
					// the guard is held.
					nudEXTENDED_CHG_ASCI.Value = m_db.EXTENDED_CHG_ASCI;

					//
					// データ編集イベント送信
					//
					SendDataEditedEvent();
				}

				lckCtrlSetting.Unlock();
			}
		}
		
		/// <summary>
		/// 接続ドライバ一覧が表示されるとき
		/// </summary>
		private void cbPLCType_DropDown(object sender, System.EventArgs e)
		{
			//
			// ドロップダウンを表示する前に
			// データソースをバインドする。
			//
			BaindDataSource(true);
		}

		/// <summary>
		/// 拡張文字のセット数が変わった時の処理
		/// </summary>
		private void nudEXTENDED_CHG_ASCI_NumberChanged(object sender, System.EventArgs e)
		{
			//
			// データ編集イベント送信
			//
			SendDataEditedEvent();
		}
		
		/// <summary>
		/// 拡張文字のセット数のバリデータ
		/// </summary>
		private void nudEXTENDED_CHG_ASCI_Validated(object sender, System.EventArgs e)
		{
			// Re-runs the value comparison when focus leaves, so a typed value that did not raise
			// ValueChanged still reaches the row.
			nudEXTENDED_CHG_ASCI_ValueChanged(sender, e);
		}

		/// <summary>
		/// 拡張文字のセット数が変わった時の処理
		/// </summary>
		private void nudEXTENDED_CHG_ASCI_ValueChanged(object sender, System.EventArgs e)
		{
			if (lckCtrlSetting.CheckLock())
			{
				try
				{
					// The field's range is 1 to 8, so the value fits the byte cast.
					byte value = (byte)nudEXTENDED_CHG_ASCI.Value;

					if (m_db.EXTENDED_CHG_ASCI != value)
					{
						m_db.EXTENDED_CHG_ASCI = value;
						nudEXTENDED_CHG_ASCI.Value = value;

						//
						// データ編集イベント送信
						//
						SendDataEditedEvent();
					}
				}
				catch
				{}

				// Placed after the catch, so the guard is released even when the assignments above
				// throw.
				lckCtrlSetting.Unlock();
			}
		}
		
		/// <summary>
		/// 可変分離回数のセット数が変わった時の処理
		/// </summary>
		private void nudSeparateLimit_NumberChanged(object sender, System.EventArgs e)
		{
			//
			// データ編集イベント送信
			//
			SendDataEditedEvent();
		}
		
		/// <summary>
		/// 可変分離回数のセット数のバリデータ
		/// </summary>
		private void nudSeparateLimit_Validated(object sender, System.EventArgs e)
		{
			nudSeparateLimit_ValueChanged(sender, e);
		}

		/// <summary>
		/// 可変分離回数のセット数が変わった時の処理
		/// </summary>
		private void nudSeparateLimit_ValueChanged(object sender, System.EventArgs e)
		{
			if (lckCtrlSetting.CheckLock())
			{
				try
				{
					// The field's Minimum is built with the decimal sign bit set, making it -1, so
					// values run from -1 to 255.
					int value = (int)this.nudSeparateLimit.Value;

					if (m_db.SeparateLimit != value)
					{
						m_db.SeparateLimit = value;
						this.nudSeparateLimit.Value = value;

						//
						// データ編集イベント送信
						//
						SendDataEditedEvent();
					}
				}
				catch
				{}

				// Sits after the catch, so the guard is released even if the assignment throws.
				lckCtrlSetting.Unlock();
			}
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// ツールチップを表示するかどうか
		/// </summary>
		public bool ToolTipActive
		{
			get{return tt.Active;}
			set{tt.Active = value;}
		}
		#endregion
		
		#region パブリックメソッド
		/// <summary>
		/// 接続ドライバマスターのデータ行を設定
		/// </summary>
		public void SetConnectDriverRow(DataRow row)
		{
			if (lckCtrlSetting.CheckLock())
			{
				m_db.Row = row;

				string protocolDriverDllName = m_db.ProtoclDriverDLLName;
				// An empty DLL name unbinds the list and clears the selection; otherwise the list
				// is bound and the stored name is selected by value.
				if (protocolDriverDllName == "" )
				{
					BaindDataSource(false);
					cbPLCType.SelectedIndex = -1;
				}
				else
				{
					BaindDataSource(true);
					cbPLCType.SelectedValue = protocolDriverDllName;
				}
				
				// Pushes the row's stored values into both numeric fields after the driver
				// selection is restored.
				nudEXTENDED_CHG_ASCI.Value = m_db.EXTENDED_CHG_ASCI;
				this.nudSeparateLimit.Value = m_db.SeparateLimit;

				lckCtrlSetting.Unlock();
			}
		}
		
		/// <summary>
		/// 接続ドライバマスターのデータ行を取得
		/// </summary>
		public DataRow GetConnectDriverRow()
		{
			return m_db.Row;
		}
		#endregion
		
		#region プライベートメソッド
		/// <summary>
		/// 文字列の初期化
		/// </summary>
		private void InitializeString()
		{
			lblPLCType.Text =
				StringManager.GetString(SMK.PLCType);
			lblEXTENDED_CHG_ASCI.Text =
				StringManager.GetString(SMK.EXTENDED_CHG_ASCI);
			lblSeparateLimit.Text =
				StringManager.GetString(SMK.DradeVia_Station_DriverInfoForGP_lblSeparateLimit_Text);
		}

		/// <summary>
		/// コントロールの初期化
		/// </summary>
		private void InitializeControls()
		{
			// Held during setup so no handler acts on changes made here.
			lckCtrlSetting.Lock();

			//
			// コンテキストメニューを非表示
			//
			nudEXTENDED_CHG_ASCI.ContextMenu = new ContextMenu();

			lckCtrlSetting.Unlock();
		}

		/// <summary>
		/// ツールチップの初期化
		/// </summary>
		private void InitializeToolTip()
		{
			// Gives both numeric fields the shared tooltip, so ToolTipActive governs theirs as
			// well.
			nudEXTENDED_CHG_ASCI.SetToolTip(tt);
			nudSeparateLimit.SetToolTip(tt);
		}
		
		/// <summary>
		/// データ編集イベント送信
		/// </summary>
		private void SendDataEditedEvent()
		{
			if (dataEditedHandler != null)
				dataEditedHandler(this, new System.EventArgs());
		}
		
		/// <summary>
		/// データソースのバインド
		/// </summary>
		/// <param name="fEnable">有効、無効</param>
		private void BaindDataSource(bool fEnable)
		{
			if (fEnable)
			{
				// Binds only once; later calls with true keep the existing binding. DisplayMember
				// and ValueMember are set before DataSource so the first binding already uses the
				// model and DLL-name columns.
				if (cbPLCType.DataSource == null)
				{
					cbPLCType.DisplayMember = PLCListColumn.MDLName.ToString();
					cbPLCType.ValueMember = PLCListColumn.ProtocolDriverDLLName.ToString();
					cbPLCType.DataSource = TableManager.WorkTables.GPPLCList;
				}
			}
			else
			{
				// Clearing the source empties the list, which is how a row with no driver shows a
				// blank selection.
				cbPLCType.DataSource = null;
			}
		}
		#endregion
	}
}
