/*
 * Shows a small modal popup menu of three labels beside a given control and highlights a label
 * while the mouse is over it. Clicking the add or find label hides and disables the owner control
 * passed to the constructor. It then hands off to an APSTFunctionsCaller to run
 * ShowStationAddDialog or ShowStationFindDialog, restores the owner and closes the panel with OK.
 * The cancel label only restores the owner and closes with Cancel. Construct the panel with a
 * non-null owner, then call ShowDialog(control).
 */
namespace VeldaLor.Dialog.Controls
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using VeldaLor.UtilStr;
	using VeldaLor.Util;
	using ObsaTia.Controls;

	/// <summary>
	/// Summary description for AddNodePanel.
	/// </summary>
	public class AddNodePanel : OutRangeClickPanel, VeldaLor.Interface.IVeldaLorDialogInit
	{
		private System.Windows.Forms.Label FindNodelabel;
		private System.Windows.Forms.Label AddNodelabel;
		private System.Windows.Forms.Label CancelNodelabel;

		private readonly Color DefaultColor  = System.Drawing.SystemColors.ControlLight;
		private readonly Color SelectColor   = System.Drawing.SystemColors.ControlLightLight;
		private readonly Color ActiveColor   = System.Drawing.SystemColors.InactiveCaption;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set only in the constructor; the two SetFormState helpers use it to hide the owner
		/// around a station dialog and restore it afterwards.
		/// </summary>
		private System.Windows.Forms.Control ownerForm;

		/// <summary>
		/// The owner is hidden and disabled while the add or find dialog is open and restored
		/// afterwards, so it must be non-null before any label is clicked.
		/// </summary>
		public AddNodePanel(System.Windows.Forms.Control form)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent so the resource-loaded label texts are replaced by
			// the managed strings.
			InitializeString();

			ownerForm = form;
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AddNodePanel));
			this.FindNodelabel = new System.Windows.Forms.Label();
			this.AddNodelabel = new System.Windows.Forms.Label();
			this.CancelNodelabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// FindNodelabel
			// 
			this.FindNodelabel.AccessibleDescription = resources.GetString("FindNodelabel.AccessibleDescription");
			this.FindNodelabel.AccessibleName = resources.GetString("FindNodelabel.AccessibleName");
			this.FindNodelabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FindNodelabel.Anchor")));
			this.FindNodelabel.AutoSize = ((bool)(resources.GetObject("FindNodelabel.AutoSize")));
			this.FindNodelabel.BackColor = System.Drawing.SystemColors.Control;
			this.FindNodelabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.FindNodelabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FindNodelabel.Dock")));
			this.FindNodelabel.Enabled = ((bool)(resources.GetObject("FindNodelabel.Enabled")));
			this.FindNodelabel.Font = ((System.Drawing.Font)(resources.GetObject("FindNodelabel.Font")));
			this.FindNodelabel.Image = ((System.Drawing.Image)(resources.GetObject("FindNodelabel.Image")));
			this.FindNodelabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FindNodelabel.ImageAlign")));
			this.FindNodelabel.ImageIndex = ((int)(resources.GetObject("FindNodelabel.ImageIndex")));
			this.FindNodelabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FindNodelabel.ImeMode")));
			this.FindNodelabel.Location = ((System.Drawing.Point)(resources.GetObject("FindNodelabel.Location")));
			this.FindNodelabel.Name = "FindNodelabel";
			this.FindNodelabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FindNodelabel.RightToLeft")));
			this.FindNodelabel.Size = ((System.Drawing.Size)(resources.GetObject("FindNodelabel.Size")));
			this.FindNodelabel.TabIndex = ((int)(resources.GetObject("FindNodelabel.TabIndex")));
			this.FindNodelabel.Text = resources.GetString("FindNodelabel.Text");
			this.FindNodelabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FindNodelabel.TextAlign")));
			this.FindNodelabel.Visible = ((bool)(resources.GetObject("FindNodelabel.Visible")));
			this.FindNodelabel.MouseEnter += new System.EventHandler(this.AddNodelabel_MouseEnter);
			this.FindNodelabel.MouseLeave += new System.EventHandler(this.AddNodelabel_MouseLeave);
			this.FindNodelabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Nodelabel_MouseDown);
			// 
			// AddNodelabel
			// 
			this.AddNodelabel.AccessibleDescription = resources.GetString("AddNodelabel.AccessibleDescription");
			this.AddNodelabel.AccessibleName = resources.GetString("AddNodelabel.AccessibleName");
			this.AddNodelabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AddNodelabel.Anchor")));
			this.AddNodelabel.AutoSize = ((bool)(resources.GetObject("AddNodelabel.AutoSize")));
			this.AddNodelabel.BackColor = System.Drawing.SystemColors.Control;
			this.AddNodelabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AddNodelabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AddNodelabel.Dock")));
			this.AddNodelabel.Enabled = ((bool)(resources.GetObject("AddNodelabel.Enabled")));
			this.AddNodelabel.Font = ((System.Drawing.Font)(resources.GetObject("AddNodelabel.Font")));
			this.AddNodelabel.Image = ((System.Drawing.Image)(resources.GetObject("AddNodelabel.Image")));
			this.AddNodelabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddNodelabel.ImageAlign")));
			this.AddNodelabel.ImageIndex = ((int)(resources.GetObject("AddNodelabel.ImageIndex")));
			this.AddNodelabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AddNodelabel.ImeMode")));
			this.AddNodelabel.Location = ((System.Drawing.Point)(resources.GetObject("AddNodelabel.Location")));
			this.AddNodelabel.Name = "AddNodelabel";
			this.AddNodelabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AddNodelabel.RightToLeft")));
			this.AddNodelabel.Size = ((System.Drawing.Size)(resources.GetObject("AddNodelabel.Size")));
			this.AddNodelabel.TabIndex = ((int)(resources.GetObject("AddNodelabel.TabIndex")));
			this.AddNodelabel.Text = resources.GetString("AddNodelabel.Text");
			this.AddNodelabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddNodelabel.TextAlign")));
			this.AddNodelabel.Visible = ((bool)(resources.GetObject("AddNodelabel.Visible")));
			this.AddNodelabel.MouseEnter += new System.EventHandler(this.AddNodelabel_MouseEnter);
			this.AddNodelabel.MouseLeave += new System.EventHandler(this.AddNodelabel_MouseLeave);
			this.AddNodelabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Nodelabel_MouseDown);
			// 
			// CancelNodelabel
			// 
			this.CancelNodelabel.AccessibleDescription = resources.GetString("CancelNodelabel.AccessibleDescription");
			this.CancelNodelabel.AccessibleName = resources.GetString("CancelNodelabel.AccessibleName");
			this.CancelNodelabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CancelNodelabel.Anchor")));
			this.CancelNodelabel.AutoSize = ((bool)(resources.GetObject("CancelNodelabel.AutoSize")));
			this.CancelNodelabel.BackColor = System.Drawing.SystemColors.Control;
			this.CancelNodelabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CancelNodelabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CancelNodelabel.Dock")));
			this.CancelNodelabel.Enabled = ((bool)(resources.GetObject("CancelNodelabel.Enabled")));
			this.CancelNodelabel.Font = ((System.Drawing.Font)(resources.GetObject("CancelNodelabel.Font")));
			this.CancelNodelabel.Image = ((System.Drawing.Image)(resources.GetObject("CancelNodelabel.Image")));
			this.CancelNodelabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CancelNodelabel.ImageAlign")));
			this.CancelNodelabel.ImageIndex = ((int)(resources.GetObject("CancelNodelabel.ImageIndex")));
			this.CancelNodelabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CancelNodelabel.ImeMode")));
			this.CancelNodelabel.Location = ((System.Drawing.Point)(resources.GetObject("CancelNodelabel.Location")));
			this.CancelNodelabel.Name = "CancelNodelabel";
			this.CancelNodelabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CancelNodelabel.RightToLeft")));
			this.CancelNodelabel.Size = ((System.Drawing.Size)(resources.GetObject("CancelNodelabel.Size")));
			this.CancelNodelabel.TabIndex = ((int)(resources.GetObject("CancelNodelabel.TabIndex")));
			this.CancelNodelabel.Text = resources.GetString("CancelNodelabel.Text");
			this.CancelNodelabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CancelNodelabel.TextAlign")));
			this.CancelNodelabel.Visible = ((bool)(resources.GetObject("CancelNodelabel.Visible")));
			this.CancelNodelabel.MouseEnter += new System.EventHandler(this.AddNodelabel_MouseEnter);
			this.CancelNodelabel.MouseLeave += new System.EventHandler(this.AddNodelabel_MouseLeave);
			this.CancelNodelabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Nodelabel_MouseDown);
			// 
			// AddNodePanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.CancelNodelabel);
			this.Controls.Add(this.AddNodelabel);
			this.Controls.Add(this.FindNodelabel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "AddNodePanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);
		}
		#endregion

		#region IVeldaLorDialogInit メンバ

		/// <summary>
		/// The cancel text uses a dialog-wide key rather than one under the AddNodePanel prefix.
		/// </summary>
		public void InitializeString()
		{
			this.AddNodelabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.AddNodePanel.AddNode");
			this.FindNodelabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.AddNodePanel.FincNode");
			this.CancelNodelabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Cancel");
		}

		public void InitializeControls()
		{
		}


		public void InitializeDataBindings()
		{
		}
		#endregion

		#region panel
		/// <summary>
		/// Does nothing when control is null; the panel is then never shown.
		/// </summary>
		public virtual void ShowDialog(Control control)
		{
			if(control != null)
			{
				// 表示位置をコントロールに合わせる
				Screen parentScr = Screen.FromControl(control);
				// Bounds covers the full monitor that contains the control, not just its working
				// area, and it is the limit used for the clamping below.
				Rectangle scrRect = parentScr.Bounds;
				// ボタンを含めた領域をスクリーン座標に変換
				Rectangle buttonRect = control.RectangleToScreen(control.ClientRectangle);
				// Top-right corner of the control, in its own client coordinates, becomes the
				// panel's top-left.
				Point pt = new System.Drawing.Point(control.Width, 0);
				// 表示位置をコントロールの右端に合わせる
				pt = control.PointToScreen(pt);
				int x = pt.X;
				int y = pt.Y;
				int width = this.Width;
				int height = this.Height;
				// If the panel would run past the right screen edge, it is pinned to that edge and
				// dropped below the button.
				if((x + width) > scrRect.Right)
				{
					// Example: the screen's Right is 1920, the control's right edge is at screen x
					// 1800 and the panel is 200 wide, so 2000 > 1920; x becomes 1720 and y moves
					// to the button's bottom.
					x = scrRect.Right - width;
					y = buttonRect.Bottom;
				}
				// Keeps the bottom edge on screen; this can move the panel back up over the
				// button.
				if((y + height) > scrRect.Bottom)
				{
					// Example continued: the screen's Bottom is 1080, the panel is 120 high and y
					// is 1000, so 1120 > 1080 and y becomes 960.
					y = scrRect.Bottom - height;
				}
                
				this.Location = new Point(x,y);

				//TopMostにしないとモーダルダイアログより後ろの面に回る事がある
				this.TopMost = true;     
					
				// Modal; returns once a label handler sets DialogResult and closes the panel.
				ShowDialog((IWin32Window)control.Parent);
			}
		}
		#endregion

		#region イベント
		private void AddNodelabel_MouseLeave(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Label l = (System.Windows.Forms.Label)sender;
			// The designer sets each label's initial BackColor to SystemColors.Control, so after
			// the first hover a label keeps DefaultColor (ControlLight) instead.
			l.BackColor = DefaultColor;
		}

		private void AddNodelabel_MouseEnter(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Label l = (System.Windows.Forms.Label)sender;
			// Shared by all three labels; the sender is cast to Label so whichever label the mouse
			// entered is recolored.
			l.BackColor = SelectColor;
		}

		private void Nodelabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A new caller bound to this panel is created on every mouse down, including Cancel,
			// where it goes unused.
			APSTFunctionsCaller caller = new APSTFunctionsCaller(this);
			// All three labels share this handler, so the sender decides the action.
			if(sender.Equals(this.AddNodelabel))
			{
				// The owner stays hidden and disabled for the whole station dialog and is restored
				// only after that dialog returns.
				SetFormStateWhileShowNodeDialog();
				// Hides the menu before the modal station dialog opens so it does not stay on
				// screen behind it.
				this.Visible = false;
				caller.ShowStationAddDialog();
				// Set only after the station dialog returns, so OK means add or find was chosen,
				// not that the station dialog succeeded.
				this.DialogResult = DialogResult.OK; 
			}
			else if(sender.Equals(this.FindNodelabel))
			{
				SetFormStateWhileShowNodeDialog();
				this.Visible = false;
				caller.ShowStationFindDialog();
				this.DialogResult = DialogResult.OK; 

			}
			else if(sender.Equals(this.CancelNodelabel))
			{
				this.DialogResult = DialogResult.Cancel; 
			}
			// Runs for every click, including Cancel, so the owner is always re-enabled and shown
			// before closing.
			SetFormStateWhileNotShowNodeDialog();
			// MouseDown fires for any mouse button, so a right-click on a label also runs its
			// action and closes the panel.
			this.Close();
		}
		#endregion 


		/// <summary>
		/// TopMost is dropped only when the owner is a Form; a plain Control is just hidden and
		/// disabled.
		/// </summary>
		private void SetFormStateWhileShowNodeDialog()
		{
			ownerForm.Visible = false;
			ownerForm.Enabled = false;
			Form parent = ownerForm as Form;
			if(parent != null)
				parent.TopMost = false;
		}

		private void SetFormStateWhileNotShowNodeDialog()
		{
			// A Form owner is made TopMost here even if it was not topmost before the panel
			// opened.
			ownerForm.Enabled = true;
			ownerForm.Visible = true;
			Form parent = ownerForm as Form;
			if(parent != null)
				parent.TopMost = true;
		}

	}
}
