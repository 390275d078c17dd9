/*
 * A settings panel for choosing whether a timestamp is added at the front, at the rear or not at
 * all, and which time source it uses. Three radio buttons hold the position and a drop-down list
 * holds the source. The properties read and write that state straight from the controls. The
 * constructor builds the controls, fills in their texts and the list, then sets the list's Enabled
 * state to match the checked button. Button clicks and list changes reach the host through two
 * events, and the list is disabled while no timestamp is chosen.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using VeldaLor.OCXDefine;
using VeldaLor.UtilStr;
using VeldaLor.Util;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// TimeStampSetupCtrl の概要の説明です。
	/// </summary>
	public class TimeStampSetupCtrl : System.Windows.Forms.UserControl , VeldaLor.Interface.IVeldaLorDialogInit
	{
        private System.Windows.Forms.Label TimeStamplabel;
        private System.Windows.Forms.RadioButton NothingBtn;
        private System.Windows.Forms.RadioButton AddFrontBtn;
        private System.Windows.Forms.RadioButton AddRearBtn;
        /// <summary>
        /// Drop-down bound in InitializeString to two numbered items; its Enabled state follows the
        /// radio buttons through TimeStampPosBtn_Click.
        /// </summary>
        private System.Windows.Forms.ComboBox LocatecmbBox;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
        private System.ComponentModel.Container components = null;

        #region Public Property

        /// <summary>
        /// Together with EndTimeStamp this encodes three states, where both false means Nothing.
        /// Setting Checked here raises no Click, so the combo's Enabled state is not updated until
        /// InitializeControls is called.
        /// </summary>
        public bool HeadTimeStamp {
            get {
                // True only when the front button alone is checked. False covers both Nothing and
                // rear.
                if (NothingBtn.Checked == false && AddFrontBtn.Checked == true && AddRearBtn.Checked == false) {
                    return true;
                } else {
                    return false;
                }
            }
            set {
                // Setting false checks Nothing and clears both add buttons, so assigning false
                // after EndTimeStamp = true also drops the rear choice. Set the wanted property
                // last.
                NothingBtn.Checked = !value;
                AddFrontBtn.Checked = value;
                AddRearBtn.Checked = false;
            }
        }

        public bool EndTimeStamp {
            get {
                // True only when the rear button alone is checked.
                if (NothingBtn.Checked == false && AddFrontBtn.Checked == false && AddRearBtn.Checked == true) {
                    return true;
                } else {
                    return false;
                }
            }
            set {
                // Same as HeadTimeStamp: false selects Nothing and clears the front choice too.
                NothingBtn.Checked = !value;
                AddFrontBtn.Checked = false;
                AddRearBtn.Checked = value;
            }
        }

		/// <summary>
		/// When the list has no selection, SelectedValue is null and the unboxing cast in the
		/// getter throws.
		/// </summary>
		public tagTimeLocationEnum TimeLocation{
            get {
                // SelectedValue is the number given to each item in InitializeString, 0 or 1. This
                // only works after that list is bound.
                return (tagTimeLocationEnum)LocatecmbBox.SelectedValue;
            }
			set{
				// Cast to int so it matches the item values. A value with no matching item does
				// not select anything.
				LocatecmbBox.SelectedValue = (int)value;
			}
		}

        #endregion

        #region Constructor
        #region TimeStampSetupCtrl
		public TimeStampSetupCtrl()
		{
            // この呼び出しは、Windows.Forms フォーム デザイナで必要です。
            InitializeComponent();

            // InitializeComponent の呼び出しの後に初期化を追加します
            InitializeString();
            // Must run after InitializeString so the combo list exists before its Enabled state is
            // set. If no button is checked, the combo keeps its designer state.
            InitializeControls();
		}
		#endregion
        #endregion

		#region Private Method

		#region dispose
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is only created when the designer adds non-control components, so it may
			// still be null here.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TimeStampSetupCtrl));
			this.TimeStamplabel = new System.Windows.Forms.Label();
			this.NothingBtn = new System.Windows.Forms.RadioButton();
			this.AddFrontBtn = new System.Windows.Forms.RadioButton();
			this.AddRearBtn = new System.Windows.Forms.RadioButton();
			this.LocatecmbBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// TimeStamplabel
			// 
			this.TimeStamplabel.AccessibleDescription = ((string)(resources.GetObject("TimeStamplabel.AccessibleDescription")));
			this.TimeStamplabel.AccessibleName = ((string)(resources.GetObject("TimeStamplabel.AccessibleName")));
			this.TimeStamplabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TimeStamplabel.Anchor")));
			this.TimeStamplabel.AutoSize = ((bool)(resources.GetObject("TimeStamplabel.AutoSize")));
			this.TimeStamplabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TimeStamplabel.Dock")));
			this.TimeStamplabel.Enabled = ((bool)(resources.GetObject("TimeStamplabel.Enabled")));
			this.TimeStamplabel.Font = ((System.Drawing.Font)(resources.GetObject("TimeStamplabel.Font")));
			this.TimeStamplabel.Image = ((System.Drawing.Image)(resources.GetObject("TimeStamplabel.Image")));
			this.TimeStamplabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TimeStamplabel.ImageAlign")));
			this.TimeStamplabel.ImageIndex = ((int)(resources.GetObject("TimeStamplabel.ImageIndex")));
			this.TimeStamplabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TimeStamplabel.ImeMode")));
			this.TimeStamplabel.Location = ((System.Drawing.Point)(resources.GetObject("TimeStamplabel.Location")));
			this.TimeStamplabel.Name = "TimeStamplabel";
			this.TimeStamplabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TimeStamplabel.RightToLeft")));
			this.TimeStamplabel.Size = ((System.Drawing.Size)(resources.GetObject("TimeStamplabel.Size")));
			this.TimeStamplabel.TabIndex = ((int)(resources.GetObject("TimeStamplabel.TabIndex")));
			this.TimeStamplabel.Text = resources.GetString("TimeStamplabel.Text");
			this.TimeStamplabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TimeStamplabel.TextAlign")));
			this.TimeStamplabel.Visible = ((bool)(resources.GetObject("TimeStamplabel.Visible")));
			// 
			// NothingBtn
			// 
			this.NothingBtn.AccessibleDescription = ((string)(resources.GetObject("NothingBtn.AccessibleDescription")));
			this.NothingBtn.AccessibleName = ((string)(resources.GetObject("NothingBtn.AccessibleName")));
			this.NothingBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NothingBtn.Anchor")));
			this.NothingBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("NothingBtn.Appearance")));
			this.NothingBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NothingBtn.BackgroundImage")));
			this.NothingBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NothingBtn.CheckAlign")));
			this.NothingBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NothingBtn.Dock")));
			this.NothingBtn.Enabled = ((bool)(resources.GetObject("NothingBtn.Enabled")));
			this.NothingBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("NothingBtn.FlatStyle")));
			this.NothingBtn.Font = ((System.Drawing.Font)(resources.GetObject("NothingBtn.Font")));
			this.NothingBtn.Image = ((System.Drawing.Image)(resources.GetObject("NothingBtn.Image")));
			this.NothingBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NothingBtn.ImageAlign")));
			this.NothingBtn.ImageIndex = ((int)(resources.GetObject("NothingBtn.ImageIndex")));
			this.NothingBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NothingBtn.ImeMode")));
			this.NothingBtn.Location = ((System.Drawing.Point)(resources.GetObject("NothingBtn.Location")));
			this.NothingBtn.Name = "NothingBtn";
			this.NothingBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NothingBtn.RightToLeft")));
			this.NothingBtn.Size = ((System.Drawing.Size)(resources.GetObject("NothingBtn.Size")));
			this.NothingBtn.TabIndex = ((int)(resources.GetObject("NothingBtn.TabIndex")));
			this.NothingBtn.Text = resources.GetString("NothingBtn.Text");
			this.NothingBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NothingBtn.TextAlign")));
			this.NothingBtn.Visible = ((bool)(resources.GetObject("NothingBtn.Visible")));
			this.NothingBtn.Click += new System.EventHandler(this.TimeStampPosBtn_Click);
			// 
			// AddFrontBtn
			// 
			this.AddFrontBtn.AccessibleDescription = ((string)(resources.GetObject("AddFrontBtn.AccessibleDescription")));
			this.AddFrontBtn.AccessibleName = ((string)(resources.GetObject("AddFrontBtn.AccessibleName")));
			this.AddFrontBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AddFrontBtn.Anchor")));
			this.AddFrontBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AddFrontBtn.Appearance")));
			this.AddFrontBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AddFrontBtn.BackgroundImage")));
			this.AddFrontBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddFrontBtn.CheckAlign")));
			this.AddFrontBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AddFrontBtn.Dock")));
			this.AddFrontBtn.Enabled = ((bool)(resources.GetObject("AddFrontBtn.Enabled")));
			this.AddFrontBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AddFrontBtn.FlatStyle")));
			this.AddFrontBtn.Font = ((System.Drawing.Font)(resources.GetObject("AddFrontBtn.Font")));
			this.AddFrontBtn.Image = ((System.Drawing.Image)(resources.GetObject("AddFrontBtn.Image")));
			this.AddFrontBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddFrontBtn.ImageAlign")));
			this.AddFrontBtn.ImageIndex = ((int)(resources.GetObject("AddFrontBtn.ImageIndex")));
			this.AddFrontBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AddFrontBtn.ImeMode")));
			this.AddFrontBtn.Location = ((System.Drawing.Point)(resources.GetObject("AddFrontBtn.Location")));
			this.AddFrontBtn.Name = "AddFrontBtn";
			this.AddFrontBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AddFrontBtn.RightToLeft")));
			this.AddFrontBtn.Size = ((System.Drawing.Size)(resources.GetObject("AddFrontBtn.Size")));
			this.AddFrontBtn.TabIndex = ((int)(resources.GetObject("AddFrontBtn.TabIndex")));
			this.AddFrontBtn.Text = resources.GetString("AddFrontBtn.Text");
			this.AddFrontBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddFrontBtn.TextAlign")));
			this.AddFrontBtn.Visible = ((bool)(resources.GetObject("AddFrontBtn.Visible")));
			this.AddFrontBtn.Click += new System.EventHandler(this.TimeStampPosBtn_Click);
			// 
			// AddRearBtn
			// 
			this.AddRearBtn.AccessibleDescription = ((string)(resources.GetObject("AddRearBtn.AccessibleDescription")));
			this.AddRearBtn.AccessibleName = ((string)(resources.GetObject("AddRearBtn.AccessibleName")));
			this.AddRearBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AddRearBtn.Anchor")));
			this.AddRearBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AddRearBtn.Appearance")));
			this.AddRearBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AddRearBtn.BackgroundImage")));
			this.AddRearBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddRearBtn.CheckAlign")));
			this.AddRearBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AddRearBtn.Dock")));
			this.AddRearBtn.Enabled = ((bool)(resources.GetObject("AddRearBtn.Enabled")));
			this.AddRearBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AddRearBtn.FlatStyle")));
			this.AddRearBtn.Font = ((System.Drawing.Font)(resources.GetObject("AddRearBtn.Font")));
			this.AddRearBtn.Image = ((System.Drawing.Image)(resources.GetObject("AddRearBtn.Image")));
			this.AddRearBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddRearBtn.ImageAlign")));
			this.AddRearBtn.ImageIndex = ((int)(resources.GetObject("AddRearBtn.ImageIndex")));
			this.AddRearBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AddRearBtn.ImeMode")));
			this.AddRearBtn.Location = ((System.Drawing.Point)(resources.GetObject("AddRearBtn.Location")));
			this.AddRearBtn.Name = "AddRearBtn";
			this.AddRearBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AddRearBtn.RightToLeft")));
			this.AddRearBtn.Size = ((System.Drawing.Size)(resources.GetObject("AddRearBtn.Size")));
			this.AddRearBtn.TabIndex = ((int)(resources.GetObject("AddRearBtn.TabIndex")));
			this.AddRearBtn.Text = resources.GetString("AddRearBtn.Text");
			this.AddRearBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddRearBtn.TextAlign")));
			this.AddRearBtn.Visible = ((bool)(resources.GetObject("AddRearBtn.Visible")));
			this.AddRearBtn.Click += new System.EventHandler(this.TimeStampPosBtn_Click);
			// 
			// LocatecmbBox
			// 
			this.LocatecmbBox.AccessibleDescription = ((string)(resources.GetObject("LocatecmbBox.AccessibleDescription")));
			this.LocatecmbBox.AccessibleName = ((string)(resources.GetObject("LocatecmbBox.AccessibleName")));
			this.LocatecmbBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LocatecmbBox.Anchor")));
			this.LocatecmbBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LocatecmbBox.BackgroundImage")));
			this.LocatecmbBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LocatecmbBox.Dock")));
			this.LocatecmbBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LocatecmbBox.Enabled = ((bool)(resources.GetObject("LocatecmbBox.Enabled")));
			this.LocatecmbBox.Font = ((System.Drawing.Font)(resources.GetObject("LocatecmbBox.Font")));
			this.LocatecmbBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LocatecmbBox.ImeMode")));
			this.LocatecmbBox.IntegralHeight = ((bool)(resources.GetObject("LocatecmbBox.IntegralHeight")));
			this.LocatecmbBox.ItemHeight = ((int)(resources.GetObject("LocatecmbBox.ItemHeight")));
			this.LocatecmbBox.Location = ((System.Drawing.Point)(resources.GetObject("LocatecmbBox.Location")));
			this.LocatecmbBox.MaxDropDownItems = ((int)(resources.GetObject("LocatecmbBox.MaxDropDownItems")));
			this.LocatecmbBox.MaxLength = ((int)(resources.GetObject("LocatecmbBox.MaxLength")));
			this.LocatecmbBox.Name = "LocatecmbBox";
			this.LocatecmbBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LocatecmbBox.RightToLeft")));
			this.LocatecmbBox.Size = ((System.Drawing.Size)(resources.GetObject("LocatecmbBox.Size")));
			this.LocatecmbBox.TabIndex = ((int)(resources.GetObject("LocatecmbBox.TabIndex")));
			this.LocatecmbBox.Text = resources.GetString("LocatecmbBox.Text");
			this.LocatecmbBox.Visible = ((bool)(resources.GetObject("LocatecmbBox.Visible")));
			this.LocatecmbBox.SelectedValueChanged += new System.EventHandler(this.LocatecmbBox_SelectedValueChanged);
			// 
			// TimeStampSetupCtrl
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.LocatecmbBox);
			this.Controls.Add(this.NothingBtn);
			this.Controls.Add(this.TimeStamplabel);
			this.Controls.Add(this.AddFrontBtn);
			this.Controls.Add(this.AddRearBtn);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TimeStampSetupCtrl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

        #region Public Method
        /// <summary>
        /// Labels and item texts are looked up by key through RemoteStringManager. Because the
        /// method is public it can run again after construction; by then the SelectedValueChanged
        /// handler is attached, so rebinding may raise OnChangeTimeLocation.
        /// </summary>
        public void InitializeString() {
            TimeStamplabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.TimeStamp");
            NothingBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.TimeStampNothing");
            AddFrontBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.TimeStampFront");
            AddRearBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.TimeStampRear");
            ArrayList datalist = new ArrayList();
            // The item values 0 and 1 are what TimeLocation casts to and from tagTimeLocationEnum.
            // Keep them in step with that enum.
            datalist.Add(new CmbDataWithNum(0, RemoteStringManager.GetString("VeldaLor.Dialog.GPTime")));
            datalist.Add(new CmbDataWithNum(1, RemoteStringManager.GetString("VeldaLor.Dialog.PCTime")));
            // Binding can raise SelectedValueChanged. In the constructor no handler is attached
            // yet, so no notice goes out.
            LocatecmbBox.DataSource = datalist;
            // ValueMember is set after DataSource. Only from this point does SelectedValue return
            // the item number that TimeLocation casts.
            LocatecmbBox.ValueMember = CmbDataWithNum.ValueMember;
            LocatecmbBox.DisplayMember = CmbDataWithNum.DisplayMember;
        }
        /// <summary>
        /// Reuses the click handler so the combo's Enabled state matches whichever button is
        /// already checked. Calling it outside the constructor also raises OnChangeTimePosition to
        /// any subscribers.
        /// </summary>
        public void InitializeControls() {
            if (NothingBtn.Checked) {
                this.TimeStampPosBtn_Click(this.NothingBtn, new EventArgs());
            } else if (AddFrontBtn.Checked) {
                this.TimeStampPosBtn_Click(this.AddFrontBtn, new EventArgs());
            } else if (AddRearBtn.Checked) {
                this.TimeStampPosBtn_Click(this.AddRearBtn, new EventArgs());
            }
        }
        /// <summary>
        /// Returns at once, and no bindings are created here.
        /// </summary>
        public void InitializeDataBindings() {
            return;
        }
		#endregion

        #region event handler
        /// <summary>
        /// Shared by all three radio buttons. The sender must be a RadioButton, or the cast throws.
        /// </summary>
        private void TimeStampPosBtn_Click(object sender, EventArgs e) {
            RadioButton rBtn = (RadioButton)sender;
            // This matches on the control Name string, so renaming a button sends it to the
            // default branch and disables the combo.
            switch (rBtn.Name) {
                case "NothingBtn":
                    // The clock source only matters when a timestamp is added.
                    LocatecmbBox.Enabled = false;
                    break;
                case "AddFrontBtn":
                case "AddRearBtn":
                    LocatecmbBox.Enabled = true;
                    break;
                default:
                    LocatecmbBox.Enabled = false;
                    break;
            }

            // イベント通知
            if (OnChangeTimePosition != null) {
                // Also raised from InitializeControls. In the constructor it has no subscribers.
                OnChangeTimePosition(sender, e);
            }
        }
        /// <summary>
        /// Passes on the combo's change with the combo as sender, so subscribers read the new value
        /// through TimeLocation.
        /// </summary>
        private void LocatecmbBox_SelectedValueChanged(object sender, System.EventArgs e) {
            // イベント通知
            if (OnChangeTimeLocation != null) {
                OnChangeTimeLocation(sender, e);
            }
        }
        #endregion

        #region event
        /// <summary>
        /// Raised whenever the combo's selected value changes, including while the list is being
        /// rebound.
        /// </summary>
        public event EventHandler OnChangeTimeLocation;
        /// <summary>
        /// Raised after each button click, with the clicked button as sender, once the combo's
        /// Enabled state has been updated.
        /// </summary>
        public event EventHandler OnChangeTimePosition;
        #endregion
    }
}
