/*
 * Shows a small popup window beside a given control, offering two action labels and a list of
 * trigger entries loaded from resources, and records the entry the user double-clicks. The
 * constructor builds the controls from resources, then replaces the two label captions with
 * strings from RemoteStringManager. Hovering a label changes its background, and pressing one
 * shows a message and closes the popup. After the popup closes, the caller reads the chosen entry
 * through SelectedObjName.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VeldaLor.Interface;
using ObsaTia.Controls;
using VeldaLor.Util;
using VeldaLor.UtilStr;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// SelectTriggerPanel の概要の説明です。
	/// </summary>
	public class SelectTriggerPanel : OutRangeClickPanel,IVeldaLorDialogInit
	{
		private System.Windows.Forms.Label CreateTriggerBtnlabel;
		private System.Windows.Forms.Label SelectTriggerlabel;
		private System.Windows.Forms.ListBox TriggerBtnListBox;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Text of the double-clicked list item; stays null if the popup is closed through a label
		/// or without any selection.
		/// </summary>
		private string m_strSelectedObjName;

		/// <summary>
		/// Restored on mouse leave, so after the first hover a label keeps ControlLight rather than
		/// the designer's Control color.
		/// </summary>
		readonly System.Drawing.Color DefaultColor = System.Drawing.SystemColors.ControlLight;
		readonly System.Drawing.Color SelectColor = System.Drawing.SystemColors.ControlLightLight;
		readonly System.Drawing.Color ActiveColor = System.Drawing.SystemColors.InactiveCaption;
 

		public SelectTriggerPanel()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Must follow InitializeComponent, because it overwrites the label texts the designer
			// just loaded from resources.
			InitializeString();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// A null control shows nothing and leaves the popup hidden.
		/// </summary>
		public virtual void ShowDialog(Control control)
		{
			if(control != null)
			{
				Rectangle csr = Screen.PrimaryScreen.Bounds;

				// The control's top-right corner in its own coordinates; for a 120-pixel-wide
				// control this is (120,0), which is then converted to screen coordinates.
				Point p1 = new Point(control.Width,0);
				Point p2 =  control.PointToScreen(p1);

				Location = p2;
					 
				// The control's parent becomes the owner window, so the popup stays on top of it.
				ShowDialog((IWin32Window)control.Parent);
			}
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectTriggerPanel));
			this.CreateTriggerBtnlabel = new System.Windows.Forms.Label();
			this.SelectTriggerlabel = new System.Windows.Forms.Label();
			this.TriggerBtnListBox = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// CreateTriggerBtnlabel
			// 
			this.CreateTriggerBtnlabel.AccessibleDescription = resources.GetString("CreateTriggerBtnlabel.AccessibleDescription");
			this.CreateTriggerBtnlabel.AccessibleName = resources.GetString("CreateTriggerBtnlabel.AccessibleName");
			this.CreateTriggerBtnlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CreateTriggerBtnlabel.Anchor")));
			this.CreateTriggerBtnlabel.AutoSize = ((bool)(resources.GetObject("CreateTriggerBtnlabel.AutoSize")));
			this.CreateTriggerBtnlabel.BackColor = System.Drawing.SystemColors.Control;
			this.CreateTriggerBtnlabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CreateTriggerBtnlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CreateTriggerBtnlabel.Dock")));
			this.CreateTriggerBtnlabel.Enabled = ((bool)(resources.GetObject("CreateTriggerBtnlabel.Enabled")));
			this.CreateTriggerBtnlabel.Font = ((System.Drawing.Font)(resources.GetObject("CreateTriggerBtnlabel.Font")));
			this.CreateTriggerBtnlabel.Image = ((System.Drawing.Image)(resources.GetObject("CreateTriggerBtnlabel.Image")));
			this.CreateTriggerBtnlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CreateTriggerBtnlabel.ImageAlign")));
			this.CreateTriggerBtnlabel.ImageIndex = ((int)(resources.GetObject("CreateTriggerBtnlabel.ImageIndex")));
			this.CreateTriggerBtnlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CreateTriggerBtnlabel.ImeMode")));
			this.CreateTriggerBtnlabel.Location = ((System.Drawing.Point)(resources.GetObject("CreateTriggerBtnlabel.Location")));
			this.CreateTriggerBtnlabel.Name = "CreateTriggerBtnlabel";
			this.CreateTriggerBtnlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CreateTriggerBtnlabel.RightToLeft")));
			this.CreateTriggerBtnlabel.Size = ((System.Drawing.Size)(resources.GetObject("CreateTriggerBtnlabel.Size")));
			this.CreateTriggerBtnlabel.TabIndex = ((int)(resources.GetObject("CreateTriggerBtnlabel.TabIndex")));
			this.CreateTriggerBtnlabel.Text = resources.GetString("CreateTriggerBtnlabel.Text");
			this.CreateTriggerBtnlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CreateTriggerBtnlabel.TextAlign")));
			this.CreateTriggerBtnlabel.Visible = ((bool)(resources.GetObject("CreateTriggerBtnlabel.Visible")));
			this.CreateTriggerBtnlabel.MouseEnter += new System.EventHandler(this.AddNodelabel_MouseEnter);
			this.CreateTriggerBtnlabel.MouseLeave += new System.EventHandler(this.AddNodelabel_MouseLeave);
			this.CreateTriggerBtnlabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Nodelabel_MouseDown);
			// 
			// SelectTriggerlabel
			// 
			this.SelectTriggerlabel.AccessibleDescription = resources.GetString("SelectTriggerlabel.AccessibleDescription");
			this.SelectTriggerlabel.AccessibleName = resources.GetString("SelectTriggerlabel.AccessibleName");
			this.SelectTriggerlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SelectTriggerlabel.Anchor")));
			this.SelectTriggerlabel.AutoSize = ((bool)(resources.GetObject("SelectTriggerlabel.AutoSize")));
			this.SelectTriggerlabel.BackColor = System.Drawing.SystemColors.Control;
			this.SelectTriggerlabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SelectTriggerlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SelectTriggerlabel.Dock")));
			this.SelectTriggerlabel.Enabled = ((bool)(resources.GetObject("SelectTriggerlabel.Enabled")));
			this.SelectTriggerlabel.Font = ((System.Drawing.Font)(resources.GetObject("SelectTriggerlabel.Font")));
			this.SelectTriggerlabel.Image = ((System.Drawing.Image)(resources.GetObject("SelectTriggerlabel.Image")));
			this.SelectTriggerlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SelectTriggerlabel.ImageAlign")));
			this.SelectTriggerlabel.ImageIndex = ((int)(resources.GetObject("SelectTriggerlabel.ImageIndex")));
			this.SelectTriggerlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SelectTriggerlabel.ImeMode")));
			this.SelectTriggerlabel.Location = ((System.Drawing.Point)(resources.GetObject("SelectTriggerlabel.Location")));
			this.SelectTriggerlabel.Name = "SelectTriggerlabel";
			this.SelectTriggerlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SelectTriggerlabel.RightToLeft")));
			this.SelectTriggerlabel.Size = ((System.Drawing.Size)(resources.GetObject("SelectTriggerlabel.Size")));
			this.SelectTriggerlabel.TabIndex = ((int)(resources.GetObject("SelectTriggerlabel.TabIndex")));
			this.SelectTriggerlabel.Text = resources.GetString("SelectTriggerlabel.Text");
			this.SelectTriggerlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SelectTriggerlabel.TextAlign")));
			this.SelectTriggerlabel.Visible = ((bool)(resources.GetObject("SelectTriggerlabel.Visible")));
			this.SelectTriggerlabel.MouseEnter += new System.EventHandler(this.AddNodelabel_MouseEnter);
			this.SelectTriggerlabel.MouseLeave += new System.EventHandler(this.AddNodelabel_MouseLeave);
			this.SelectTriggerlabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Nodelabel_MouseDown);
			// 
			// TriggerBtnListBox
			// 
			this.TriggerBtnListBox.AccessibleDescription = resources.GetString("TriggerBtnListBox.AccessibleDescription");
			this.TriggerBtnListBox.AccessibleName = resources.GetString("TriggerBtnListBox.AccessibleName");
			this.TriggerBtnListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TriggerBtnListBox.Anchor")));
			this.TriggerBtnListBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TriggerBtnListBox.BackgroundImage")));
			this.TriggerBtnListBox.ColumnWidth = ((int)(resources.GetObject("TriggerBtnListBox.ColumnWidth")));
			this.TriggerBtnListBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TriggerBtnListBox.Dock")));
			this.TriggerBtnListBox.Enabled = ((bool)(resources.GetObject("TriggerBtnListBox.Enabled")));
			this.TriggerBtnListBox.Font = ((System.Drawing.Font)(resources.GetObject("TriggerBtnListBox.Font")));
			this.TriggerBtnListBox.HorizontalExtent = ((int)(resources.GetObject("TriggerBtnListBox.HorizontalExtent")));
			this.TriggerBtnListBox.HorizontalScrollbar = ((bool)(resources.GetObject("TriggerBtnListBox.HorizontalScrollbar")));
			this.TriggerBtnListBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TriggerBtnListBox.ImeMode")));
			this.TriggerBtnListBox.IntegralHeight = ((bool)(resources.GetObject("TriggerBtnListBox.IntegralHeight")));
			this.TriggerBtnListBox.ItemHeight = ((int)(resources.GetObject("TriggerBtnListBox.ItemHeight")));
			this.TriggerBtnListBox.Items.AddRange(new object[] {
																   resources.GetString("TriggerBtnListBox.Items"),
																   resources.GetString("TriggerBtnListBox.Items1"),
																   resources.GetString("TriggerBtnListBox.Items2"),
																   resources.GetString("TriggerBtnListBox.Items3"),
																   resources.GetString("TriggerBtnListBox.Items4"),
																   resources.GetString("TriggerBtnListBox.Items5"),
																   resources.GetString("TriggerBtnListBox.Items6"),
																   resources.GetString("TriggerBtnListBox.Items7"),
																   resources.GetString("TriggerBtnListBox.Items8"),
																   resources.GetString("TriggerBtnListBox.Items9"),
																   resources.GetString("TriggerBtnListBox.Items10"),
																   resources.GetString("TriggerBtnListBox.Items11")});
			this.TriggerBtnListBox.Location = ((System.Drawing.Point)(resources.GetObject("TriggerBtnListBox.Location")));
			this.TriggerBtnListBox.Name = "TriggerBtnListBox";
			this.TriggerBtnListBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TriggerBtnListBox.RightToLeft")));
			this.TriggerBtnListBox.ScrollAlwaysVisible = ((bool)(resources.GetObject("TriggerBtnListBox.ScrollAlwaysVisible")));
			this.TriggerBtnListBox.Size = ((System.Drawing.Size)(resources.GetObject("TriggerBtnListBox.Size")));
			this.TriggerBtnListBox.TabIndex = ((int)(resources.GetObject("TriggerBtnListBox.TabIndex")));
			this.TriggerBtnListBox.Visible = ((bool)(resources.GetObject("TriggerBtnListBox.Visible")));
			this.TriggerBtnListBox.DoubleClick += new System.EventHandler(this.TriggerBtnListBox_DoubleClick);
			// 
			// SelectTriggerPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.TriggerBtnListBox);
			this.Controls.Add(this.SelectTriggerlabel);
			this.Controls.Add(this.CreateTriggerBtnlabel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "SelectTriggerPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);
		}
		#endregion
		#region "Interface IVeldaLorDialogInit"
		public void InitializeString()
		{
			SelectTriggerlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.SelectTrigger");
			CreateTriggerBtnlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.CreateButton");
		}

		public void InitializeControls()
		{
		}

		public void InitializeDataBindings()
		{
		}
		#endregion
		#region "EventHandler"
		private void AddNodelabel_MouseLeave(object sender, System.EventArgs e)
		{
			Label ctrl = (Label)sender;

			ctrl.BackColor = DefaultColor;
		}

		private void AddNodelabel_MouseEnter(object sender, System.EventArgs e)
		{
			Label ctrl = (Label)sender;

			ctrl.BackColor = SelectColor;

		}

		private void Nodelabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Both labels share this handler, so the sender picks the message; the popup closes
			// whichever label was pressed.
			if(sender.Equals(CreateTriggerBtnlabel) == true)
			{
				MessageBox.Show("起動条件ボタンを作成");
			}
			else if(sender.Equals(SelectTriggerlabel) == true)
			{
				MessageBox.Show("起動条件を選択");
			}
			Close();
		}

		private void TriggerBtnListBox_DoubleClick(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, which leaves the earlier value
			// untouched.
			if(TriggerBtnListBox.SelectedIndex >= 0)
			{
				m_strSelectedObjName = TriggerBtnListBox.Items[TriggerBtnListBox.SelectedIndex].ToString();
			}

			Close();
		}
		#endregion

		public  string SelectedObjName
		{
			get
			{
				return m_strSelectedObjName;
			}
		}
	}
}
