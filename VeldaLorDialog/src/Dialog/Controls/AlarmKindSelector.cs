/*
 * A user control that lets the user pick one of three alarm kinds (active, history, log) with
 * radio buttons. Its layout comes from resources, and its label and button captions are then
 * replaced with text from RemoteStringManager. The AlarmKind property maps between the checked
 * button and an OCXDefine.tagAlarmTypeEnum value in both directions, and treats active as the
 * default.
 */
using System.Drawing; 
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using VeldaLor.Interface;
using VeldaLor.UtilStr;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// AlarmKindSelector の概要の説明です。
	/// </summary>
	public class AlarmKindSelector : System.Windows.Forms.UserControl, IVeldaLorDialogInit
	{
		private System.Windows.Forms.RadioButton AlarmActiveBtn;
		private System.Windows.Forms.Label AlarmKindLabel;
		private System.Windows.Forms.RadioButton AlarmHistoryBtn;
		private System.Windows.Forms.RadioButton AlarmLogBtn;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AlarmKindSelector()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// This runs after InitializeComponent, so the remote strings replace the captions that
			// were loaded from resources.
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

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AlarmKindSelector));
			this.AlarmActiveBtn = new System.Windows.Forms.RadioButton();
			this.AlarmKindLabel = new System.Windows.Forms.Label();
			this.AlarmHistoryBtn = new System.Windows.Forms.RadioButton();
			this.AlarmLogBtn = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// AlarmActiveBtn
			// 
			this.AlarmActiveBtn.AccessibleDescription = resources.GetString("AlarmActiveBtn.AccessibleDescription");
			this.AlarmActiveBtn.AccessibleName = resources.GetString("AlarmActiveBtn.AccessibleName");
			this.AlarmActiveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AlarmActiveBtn.Anchor")));
			this.AlarmActiveBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AlarmActiveBtn.Appearance")));
			this.AlarmActiveBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AlarmActiveBtn.BackgroundImage")));
			this.AlarmActiveBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmActiveBtn.CheckAlign")));
			this.AlarmActiveBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AlarmActiveBtn.Dock")));
			this.AlarmActiveBtn.Enabled = ((bool)(resources.GetObject("AlarmActiveBtn.Enabled")));
			this.AlarmActiveBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AlarmActiveBtn.FlatStyle")));
			this.AlarmActiveBtn.Font = ((System.Drawing.Font)(resources.GetObject("AlarmActiveBtn.Font")));
			this.AlarmActiveBtn.Image = ((System.Drawing.Image)(resources.GetObject("AlarmActiveBtn.Image")));
			this.AlarmActiveBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmActiveBtn.ImageAlign")));
			this.AlarmActiveBtn.ImageIndex = ((int)(resources.GetObject("AlarmActiveBtn.ImageIndex")));
			this.AlarmActiveBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AlarmActiveBtn.ImeMode")));
			this.AlarmActiveBtn.Location = ((System.Drawing.Point)(resources.GetObject("AlarmActiveBtn.Location")));
			this.AlarmActiveBtn.Name = "AlarmActiveBtn";
			this.AlarmActiveBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AlarmActiveBtn.RightToLeft")));
			this.AlarmActiveBtn.Size = ((System.Drawing.Size)(resources.GetObject("AlarmActiveBtn.Size")));
			this.AlarmActiveBtn.TabIndex = ((int)(resources.GetObject("AlarmActiveBtn.TabIndex")));
			this.AlarmActiveBtn.Text = resources.GetString("AlarmActiveBtn.Text");
			this.AlarmActiveBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmActiveBtn.TextAlign")));
			this.AlarmActiveBtn.Visible = ((bool)(resources.GetObject("AlarmActiveBtn.Visible")));
			// 
			// AlarmKindLabel
			// 
			this.AlarmKindLabel.AccessibleDescription = resources.GetString("AlarmKindLabel.AccessibleDescription");
			this.AlarmKindLabel.AccessibleName = resources.GetString("AlarmKindLabel.AccessibleName");
			this.AlarmKindLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AlarmKindLabel.Anchor")));
			this.AlarmKindLabel.AutoSize = ((bool)(resources.GetObject("AlarmKindLabel.AutoSize")));
			this.AlarmKindLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AlarmKindLabel.Dock")));
			this.AlarmKindLabel.Enabled = ((bool)(resources.GetObject("AlarmKindLabel.Enabled")));
			this.AlarmKindLabel.Font = ((System.Drawing.Font)(resources.GetObject("AlarmKindLabel.Font")));
			this.AlarmKindLabel.Image = ((System.Drawing.Image)(resources.GetObject("AlarmKindLabel.Image")));
			this.AlarmKindLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmKindLabel.ImageAlign")));
			this.AlarmKindLabel.ImageIndex = ((int)(resources.GetObject("AlarmKindLabel.ImageIndex")));
			this.AlarmKindLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AlarmKindLabel.ImeMode")));
			this.AlarmKindLabel.Location = ((System.Drawing.Point)(resources.GetObject("AlarmKindLabel.Location")));
			this.AlarmKindLabel.Name = "AlarmKindLabel";
			this.AlarmKindLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AlarmKindLabel.RightToLeft")));
			this.AlarmKindLabel.Size = ((System.Drawing.Size)(resources.GetObject("AlarmKindLabel.Size")));
			this.AlarmKindLabel.TabIndex = ((int)(resources.GetObject("AlarmKindLabel.TabIndex")));
			this.AlarmKindLabel.Text = resources.GetString("AlarmKindLabel.Text");
			this.AlarmKindLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmKindLabel.TextAlign")));
			this.AlarmKindLabel.Visible = ((bool)(resources.GetObject("AlarmKindLabel.Visible")));
			// 
			// AlarmHistoryBtn
			// 
			this.AlarmHistoryBtn.AccessibleDescription = resources.GetString("AlarmHistoryBtn.AccessibleDescription");
			this.AlarmHistoryBtn.AccessibleName = resources.GetString("AlarmHistoryBtn.AccessibleName");
			this.AlarmHistoryBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AlarmHistoryBtn.Anchor")));
			this.AlarmHistoryBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AlarmHistoryBtn.Appearance")));
			this.AlarmHistoryBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AlarmHistoryBtn.BackgroundImage")));
			this.AlarmHistoryBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmHistoryBtn.CheckAlign")));
			this.AlarmHistoryBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AlarmHistoryBtn.Dock")));
			this.AlarmHistoryBtn.Enabled = ((bool)(resources.GetObject("AlarmHistoryBtn.Enabled")));
			this.AlarmHistoryBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AlarmHistoryBtn.FlatStyle")));
			this.AlarmHistoryBtn.Font = ((System.Drawing.Font)(resources.GetObject("AlarmHistoryBtn.Font")));
			this.AlarmHistoryBtn.Image = ((System.Drawing.Image)(resources.GetObject("AlarmHistoryBtn.Image")));
			this.AlarmHistoryBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmHistoryBtn.ImageAlign")));
			this.AlarmHistoryBtn.ImageIndex = ((int)(resources.GetObject("AlarmHistoryBtn.ImageIndex")));
			this.AlarmHistoryBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AlarmHistoryBtn.ImeMode")));
			this.AlarmHistoryBtn.Location = ((System.Drawing.Point)(resources.GetObject("AlarmHistoryBtn.Location")));
			this.AlarmHistoryBtn.Name = "AlarmHistoryBtn";
			this.AlarmHistoryBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AlarmHistoryBtn.RightToLeft")));
			this.AlarmHistoryBtn.Size = ((System.Drawing.Size)(resources.GetObject("AlarmHistoryBtn.Size")));
			this.AlarmHistoryBtn.TabIndex = ((int)(resources.GetObject("AlarmHistoryBtn.TabIndex")));
			this.AlarmHistoryBtn.Text = resources.GetString("AlarmHistoryBtn.Text");
			this.AlarmHistoryBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmHistoryBtn.TextAlign")));
			this.AlarmHistoryBtn.Visible = ((bool)(resources.GetObject("AlarmHistoryBtn.Visible")));
			// 
			// AlarmLogBtn
			// 
			this.AlarmLogBtn.AccessibleDescription = resources.GetString("AlarmLogBtn.AccessibleDescription");
			this.AlarmLogBtn.AccessibleName = resources.GetString("AlarmLogBtn.AccessibleName");
			this.AlarmLogBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AlarmLogBtn.Anchor")));
			this.AlarmLogBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AlarmLogBtn.Appearance")));
			this.AlarmLogBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AlarmLogBtn.BackgroundImage")));
			this.AlarmLogBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmLogBtn.CheckAlign")));
			this.AlarmLogBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AlarmLogBtn.Dock")));
			this.AlarmLogBtn.Enabled = ((bool)(resources.GetObject("AlarmLogBtn.Enabled")));
			this.AlarmLogBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AlarmLogBtn.FlatStyle")));
			this.AlarmLogBtn.Font = ((System.Drawing.Font)(resources.GetObject("AlarmLogBtn.Font")));
			this.AlarmLogBtn.Image = ((System.Drawing.Image)(resources.GetObject("AlarmLogBtn.Image")));
			this.AlarmLogBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmLogBtn.ImageAlign")));
			this.AlarmLogBtn.ImageIndex = ((int)(resources.GetObject("AlarmLogBtn.ImageIndex")));
			this.AlarmLogBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AlarmLogBtn.ImeMode")));
			this.AlarmLogBtn.Location = ((System.Drawing.Point)(resources.GetObject("AlarmLogBtn.Location")));
			this.AlarmLogBtn.Name = "AlarmLogBtn";
			this.AlarmLogBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AlarmLogBtn.RightToLeft")));
			this.AlarmLogBtn.Size = ((System.Drawing.Size)(resources.GetObject("AlarmLogBtn.Size")));
			this.AlarmLogBtn.TabIndex = ((int)(resources.GetObject("AlarmLogBtn.TabIndex")));
			this.AlarmLogBtn.Text = resources.GetString("AlarmLogBtn.Text");
			this.AlarmLogBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlarmLogBtn.TextAlign")));
			this.AlarmLogBtn.Visible = ((bool)(resources.GetObject("AlarmLogBtn.Visible")));
			// 
			// AlarmKindSelector
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.AlarmActiveBtn);
			this.Controls.Add(this.AlarmKindLabel);
			this.Controls.Add(this.AlarmHistoryBtn);
			this.Controls.Add(this.AlarmLogBtn);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "AlarmKindSelector";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		#region IVeldaLorDialogInit メンバ

		public void InitializeString()
		{
			// Each key is looked up at run time, so the captions follow whatever
			// RemoteStringManager returns for the current settings.
			this.AlarmKindLabel.Text	= RemoteStringManager.GetString("VeldaLor.Dialog.AlarmKind");
			this.AlarmActiveBtn.Text	= RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMACTIVE");
			this.AlarmHistoryBtn.Text	= RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMHISTORY");
			this.AlarmLogBtn.Text		= RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMLOG");
		}

		/// <summary>
		/// Both methods exist only to satisfy IVeldaLorDialogInit and do nothing here.
		/// </summary>
		public void InitializeControls()
		{
		}

		public void InitializeDataBindings()
		{
		}

		#endregion

		/// <summary>
		/// 表示する警報の種類
		/// </summary>
		public OCXDefine.tagAlarmTypeEnum AlarmKind
		{
			// The buttons are checked in the order active, history, log. If none is checked, the
			// result is still ACTIVE, so the getter never reports an unset state.
			get{
				if( this.AlarmActiveBtn.Checked ){
					return OCXDefine.tagAlarmTypeEnum.SAVE_ALARM_TYPE_ACTIVE;
				}else if( this.AlarmHistoryBtn.Checked ){
					return OCXDefine.tagAlarmTypeEnum.SAVE_ALARM_TYPE_HISTORY;
				}else if( this.AlarmLogBtn.Checked ){
					return OCXDefine.tagAlarmTypeEnum.SAVE_ALARM_TYPE_LOG;
				}
				else return OCXDefine.tagAlarmTypeEnum.SAVE_ALARM_TYPE_ACTIVE;
			}
			// An enum value outside the three known cases falls to default and selects the active
			// button.
			set{
				bool isActive  = false;
				bool isHistory = false;
				bool isLog     = false;
				switch( value ){
					case OCXDefine.tagAlarmTypeEnum.SAVE_ALARM_TYPE_ACTIVE :
						isActive  = true;
						break;
					case OCXDefine.tagAlarmTypeEnum.SAVE_ALARM_TYPE_HISTORY :
						isHistory = true;
						break;
					case OCXDefine.tagAlarmTypeEnum.SAVE_ALARM_TYPE_LOG :
						isLog     = true;
						break;
					default :
						isActive  = true;
						break;
				}
				// All three buttons are assigned explicitly, so exactly one of them ends up
				// checked no matter which was checked before.
				this.AlarmActiveBtn.Checked  = isActive;
				this.AlarmHistoryBtn.Checked = isHistory;
				this.AlarmLogBtn.Checked     = isLog;
			}
		}
	}
}
