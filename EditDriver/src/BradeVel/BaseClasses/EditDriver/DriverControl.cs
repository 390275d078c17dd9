/*
 * Binds child WinForms controls to named string properties held behind an IDriverAPIs indexer.
 * Subclasses override DoDataExchange and DoDataBaseExchange and call the DDX_ helpers in them:
 * UpdateData(false) loads values into the controls, and UpdateData(true) writes them back after
 * validating the focused control. The first load also registers each NumericUpDown and TextBox in
 * m_Event under its property name and hooks Enter, Leave and KeyDown handlers. Those handlers
 * later re-check the input and, on failure, show a resource-string dialog and reload the stored
 * value. GetSummaryInControl reuses the load pass with m_IsSummary set, so each visible control
 * appends a title=value pair.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// DriverControl : コントロールの親クラス
	/// </summary>
	[Description("親クラス")]
	public class DriverControl : System.Windows.Forms.UserControl, IDriverControl
	{
		/// <summary>
		/// Stays null until the DriverAPIs setter runs. UpdateData returns 0xffffffff while it is
		/// null, but the DDX_ helpers use it without a check, so they must only run after it is
		/// set.
		/// </summary>
		protected IDriverAPIs m_api;
		/// <summary>
		/// Names the group whose properties SetDefaultValue enumerates. While it is null,
		/// SetDefaultValue returns 0xffffffff and changes nothing.
		/// </summary>
		protected string m_strGroup;
		/// <summary>
		/// m_IsSummary is true only inside GetSummaryInControl, and the DDX_ load branches append
		/// to m_strSummary only while it is set.
		/// </summary>
		protected string m_strSummary;
		protected bool   m_IsSummary;

		/// <summary>
		/// Optional maps keyed by summary title (a property name, or a check box's text):
		/// m_TitleTbl gives the key printed in place of the title, and m_FooterTbl gives text
		/// appended after the value; see AddSummary.
		/// </summary>
		public System.Collections.Hashtable m_TitleTbl = new System.Collections.Hashtable();
		public System.Collections.Hashtable m_FooterTbl = new System.Collections.Hashtable();

		/// <summary>
		/// 入力コントロール管理用のハッシュテーブル
		/// </summary>
		public System.Collections.Hashtable m_Event;
		/// <summary>
		/// 文字列管理用のリソースマネージャ
		/// </summary>
		public System.Resources.ResourceManager m_rmString;
		/// <summary>
		/// コントロールが閉じられたときに発生するイベント
		/// </summary>
		public event System.EventHandler Closed;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Leaves m_api null, so no data exchange happens until DriverAPIs is assigned. Messages
		/// come from the Strings resource of the executing assembly.
		/// </summary>
		public DriverControl()
		{
			// この呼び出しは、Windows.Forms のデザイナで必要
			InitializeComponent();

			m_api = null;
			m_strGroup = null;
			m_strSummary = "";
			m_IsSummary = false;
			m_Event = new Hashtable();
			m_Event.Clear();
			m_rmString = new System.Resources.ResourceManager("BradeVel.BaseClasses.EditDriver.Strings", System.Reflection.Assembly.GetExecutingAssembly());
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
		/// 親のインターフェースを設定するプロパティ
		/// </summary>
		public IDriverAPIs DriverAPIs
		{
			// Assigning the interface loads every bound control at once, and only then calls the
			// EventSetDriverAPI hook, so overrides of that hook see the controls already filled.
			set
			{
				m_api = value;
				UpdateData(false);
				EventSetDriverAPI();
			}
		}
		
		/// <summary>
		/// インターフェース設定完了時の処理（オーバーライド用）
		/// </summary>
		public virtual void EventSetDriverAPI(){}
		
		/// <summary>
		/// 表示するグループを設定・取得する
		/// </summary>
		public virtual string Group
		{
			// Controls reload only when the group actually changes, but ControlInitialize runs on
			// every assignment, including a repeat of the same value.
			set
			{
				if(m_strGroup != value){
					m_strGroup = value;
					UpdateData(false);
				}
				ControlInitialize();
			}
			get
			{
				return m_strGroup;
			}
		}


		/// <summary>
		/// コントロールの初期化（オーバーライド用）
		/// </summary>
		public virtual void ControlInitialize(){}

		/// <summary>
		/// 表示データを読み込みまたは書き込みを行う
		/// </summary>
		/// <param name="bSave">書き込みがtrue、読み込みがfalse</param>
		public virtual uint UpdateData(bool bSave)
		{
			// Returns 0xffffffff when there is no interface, or on save when the focused control
			// fails validation; in the second case nothing is written.
			if(m_api==null) return 0xffffffff;
			else if(bSave){
				// バリデートだめぇだったら
				if(!ValidateFocusControl()) return 0xffffffff;
			}

			// Both exchange passes always run, and the first nonzero result wins: for example, 0
			// and 5 gives 5, while 3 and 5 gives 3.
			uint retValue = DoDataExchange(bSave);
			uint retBase = DoDataBaseExchange(bSave);
			return ((retValue==0) ? (retBase) : (retValue));
		}
		/// <summary>
		/// データ交換（オーバーライド用）
		/// </summary>
		public virtual uint DoDataExchange(bool bSave)
		{
			return 0;
		}
		public virtual uint DoDataBaseExchange(bool bSave)
		{
			return 0;
		}

		/// <summary>
		/// Only the deepest focused, named control is checked, so a value typed but not yet
		/// confirmed by leaving the field is still validated before saving.
		/// </summary>
		public virtual bool ValidateFocusControl()
		{
			Control ctlFocus = GetActiveControl();
			if(ctlFocus==null) return true;
			return ValidateControl(ctlFocus);
		}
		/// <summary>
		/// コントロールの値が、有効な値であるかを判断する
		/// </summary>
		public virtual bool ValidateControl(Control ctrl)
		{
			// Only NumericUpDown and TextBox controls registered in m_Event by a DDX_Text load are
			// checked; any other control counts as valid.
			if(ctrl == null) return true;
			else if(ctrl is NumericUpDown && m_Event[ctrl]!=null){
				return CheckSpin(ctrl);
			}else if(ctrl is TextBox && m_Event[ctrl]!=null){
				return CheckText(ctrl);
			}
			return true;
		}

		/// <summary>
		/// フォーカスを取得しているコントロールを取得する
		/// </summary>
		public Control GetActiveControl()
		{
			return GetActiveControlHelper(base.Controls);
		}
		/// <summary>
		/// フォーカスを取得コントロールのヘルパー。
		/// </summary>
		protected Control GetActiveControlHelper(Control.ControlCollection ctls)
		{
			try
			{
				int i;
				// The search is depth-first with children before the control itself, so the
				// deepest focused control with a nonempty Name is returned. Any exception during
				// the walk yields null.
				for(i=0;i<ctls.Count;i++){
					Control ctrl = GetActiveControlHelper(ctls[i].Controls);
					if(ctrl!=null) return ctrl;
					else if(ctls[i].Focused && ctls[i].Name!=null && ctls[i].Name!="") return ctls[i];
				}
				return null;
			}catch (Exception)
			{
			}
			return null;
		}

		/// <summary>
		/// テキストボックス用のプロパティのデータ交換
		/// </summary>
		/// <param name="bSave">書き込み(true) or 読み込み(false)</param>
		/// <param name="ctl">コントロール</param>
		/// <param name="strPropertyName">プロパティ名</param>
		public virtual void DDX_Text(bool bSave, Control ctl, string strPropertyName)
		{
			// On save, a NumericUpDown is range-checked and zero-padded before it is stored; any
			// other control stores its Text unchanged. Out-of-range or unparsable spin text is not
			// stored; instead the control is reloaded from the stored property.
			if(bSave){
				//書き込み
				if(ctl is NumericUpDown ){
					// Empty text, or a decimal point that Increment does not allow, stops the save
					// silently, because this path shows no dialog.
					if(!CheckSpinInput(ctl, false)) return;
					NumericUpDown spinInfo = ctl as NumericUpDown;
					try{
						//値の補正
						string strValue = "";
						uint k;
						if(spinInfo.Hexadecimal){ // Hexの場合
							//値がHexの場合
							uint keta = (uint)((uint)spinInfo.Maximum).ToString("X").Length;
							decimal num = (decimal)Convert.ToUInt32(ctl.Text,16);					
							if(num > spinInfo.Maximum || num < spinInfo.Minimum){
								DDX_Text(false, ctl, strPropertyName);
								return;
							}
							// The value written is the text checked above: under Mono, Value can lag
							// behind the text (a reload sets only the text, and the first edit after a
							// reload that left the text as it was doesn't reach Value).
							string str = ((uint)num).ToString("X");
							for(k=(uint)str.Length;k<keta;k++){
								strValue += "0";
							}
							strValue += str;
						}else if(ctl is NumericUpDown){
							//値が10進数の場合
							uint keta = (uint)spinInfo.Maximum.ToString().Length;
							// The padding width is the longer of Maximum and Minimum as decimal
							// text: for example, Minimum -10 and Maximum 99 give 3, so 5 is stored
							// as "005".
							if((uint)spinInfo.Minimum.ToString().Length > keta){
								keta = (uint)spinInfo.Minimum.ToString().Length;
							}
							if(decimal.Parse(ctl.Text) > spinInfo.Maximum ||  decimal.Parse(ctl.Text.ToString()) < spinInfo.Minimum){
								DDX_Text(false, ctl, strPropertyName);
								return;
							}
							string str = decimal.Parse(ctl.Text).ToString();
							for(k=(uint)str.Length;k<keta;k++){
								strValue += "0";
							}
							strValue += str;
						}
						//値のセット
						m_api[strPropertyName] = strValue;
					}catch (Exception)
					{
 						// Any parse or conversion failure, such as hex text too large for uint,
 						// reverts the control to the stored value.
 						DDX_Text(false, ctl, strPropertyName);
					}
					return;
				}else{
					m_api[strPropertyName] = ctl.Text;
				}
				return;
			}else{
				//初期化
				if(ctl is System.Windows.Forms.NumericUpDown){
					// Handlers are attached only on a control's first load, since m_Event then
					// holds its property name, so repeated loads add no duplicate handlers.
					if(m_Event[ctl]==null){ 
						m_Event[ctl] = strPropertyName;
						ctl.Leave += new System.EventHandler(LeaveSpin);
						ctl.Enter += new System.EventHandler(EnterControl);				
						ctl.KeyDown += new KeyEventHandler(SpinKeyDown);				
					}
				}else if(ctl is System.Windows.Forms.TextBox){
					if(m_Event[ctl]==null){ 
						m_Event[ctl] = strPropertyName;
						ctl.Leave += new System.EventHandler(LeaveTextBox);
						ctl.Enter += new System.EventHandler(EnterControl);				
					}
				}
	
				//値のセット
				if(m_api[strPropertyName]==null){
					string defValue;
					m_api.GetDefaultProperty(strPropertyName, out defValue);
					m_api[strPropertyName] = defValue;
				}
				if(m_api[strPropertyName]!=null){
					ctl.Text = (string)m_api[strPropertyName];
					// In summary mode, a visible control adds its property name with the displayed
					// text.
					if(m_IsSummary && ctl.Visible) AddSummary(strPropertyName, ctl.Text);
				}
			}
		}
		/// <summary>
		/// コントロール名を指定してテキストボックス用のデータ交換を行う
		/// </summary>
		/// <param name="bSave">書き込み(true) or 読み込み(false)</param>
		/// <param name="strCtl">コントロール名</param>
		/// <param name="strPropertyName">プロパティ名</param>
		public virtual void DDX_Text(bool bSave, string strCtl, string strPropertyName)
		{
			// The control is found by Name through ControlGet, which returns null if no child has
			// that name.
			DDX_Text(bSave, ControlGet(strCtl), strPropertyName);
		}

		/// <summary>
		/// ラジオボタン用のプロパティのデータ交換
		/// </summary>
		public virtual void DDX_Radio(bool bSave, Control ctl, string strPropertyName, string strValue)
		{
			if(bSave){
				// Only a checked button writes on save. Each button of a group is exchanged with
				// its own value, so the property takes the value of the checked one and stays
				// unchanged if none is checked.
				if(((RadioButton)ctl).Checked){
					m_api[strPropertyName] = strValue;
				}
			}else{
				//値のセット
				if(m_api[strPropertyName]==null){
					m_api[strPropertyName] = GetDefaultProperty(strPropertyName);
				}
				if(m_api[strPropertyName]==null) return;
				// On load, a button is checked only when the stored value equals its value; the
				// other buttons are not unchecked here.
				if(m_api[strPropertyName].ToString()==strValue){
					((RadioButton)ctl).Checked = true;
					if(m_IsSummary && ctl.Visible) AddSummary(strPropertyName, ctl.Text);
				}
			}
		}
		public virtual void DDX_Radio(bool bSave, string strCtl, string strPropertyName, string strValue)
		{
			DDX_Radio(bSave, ControlGet(strCtl), strPropertyName, strValue);
		}

		/// <summary>
		/// チェックボックス用のプロパティのデータ交換
		/// </summary>
		public virtual void DDX_Check(bool bSave, Control ctl, string strPropertyName)
		{
			// Check boxes store "1" or "0"; on load, any value other than "1" unchecks the box.
			if(bSave){
				if(((CheckBox)ctl).Checked){
					m_api[strPropertyName] = "1";
				}else{
					m_api[strPropertyName] = "0";
				}
			}else{
				//値のセット
				if(m_api[strPropertyName]==null){
					m_api[strPropertyName] = GetDefaultProperty(strPropertyName);
				}
				if(m_api[strPropertyName]==null) return;
				if(m_api[strPropertyName].ToString()=="1"){
					((CheckBox)ctl).Checked = true;
				}else{
					((CheckBox)ctl).Checked = false;
				}
				// Here the summary title is the check box's text rather than the property name.
				if(m_IsSummary && ctl.Visible) AddSummary(ctl.Text, (((CheckBox)ctl).Checked) ? "ON" : "OFF");
			}
		}
		public virtual void DDX_Check(bool bSave, string strCtl, string strPropertyName)
		{
			DDX_Check(bSave, ControlGet(strCtl), strPropertyName);
		}

		/// <summary>
		/// コンボボックス用のプロパティのデータ交換
		/// </summary>
		public virtual void DDX_Combo(bool bSave, Control ctl, string strPropertyName, params string[] strVals)
		{
			// strVals maps item index to stored value: for example, with strVals {"A","B"} and
			// item 1 selected, "B" is stored. A selection beyond strVals is ignored on save.
			ComboBox cb = (ComboBox)ctl;
			if(bSave){
				try{
					if(cb.SelectedIndex>=0 && cb.SelectedIndex < strVals.Length){
						m_api[strPropertyName] = strVals[cb.SelectedIndex];
					}
				}catch (Exception)
				{
					// 見えないからエラー処理は特にしない
				}
			}else{
				//値のセット
				if(m_api[strPropertyName]==null){
					m_api[strPropertyName] = GetDefaultProperty(strPropertyName);
				}
				if(m_api[strPropertyName]==null) return;
				// On load, the first matching value selects its index, but only if the combo has
				// that many items; with no match, the selection is left as it is.
				for(int i=0;i<strVals.Length;i++){
					if(m_api[strPropertyName].ToString()==strVals[i]){
						if(cb.Items.Count <= i) break;
						cb.SelectedIndex = i;
						cb.Refresh();
						if(m_IsSummary && ctl.Visible){
							AddSummary(strPropertyName, cb.SelectedItem.ToString());
						}
						break;
					}
				}
			}
		}
		public virtual void DDX_Combo(bool bSave, string strCtl, string strPropertyName, params string[] strVals)
		{
			DDX_Combo(bSave, ControlGet(strCtl), strPropertyName, strVals);
		}

		/// <summary>
		/// コントロールを使用可能にする
		/// </summary>
		public virtual void ControlEnable(string strName, bool bEnable)
		{
			ControlEnableHelper(base.Controls, strName, bEnable);
		}
		/// <summary>
		/// ヘルパー
		/// </summary>
		protected virtual bool ControlEnableHelper(Control.ControlCollection ctls, string strName, bool bEnable)
		{
			// Children are searched before each control, and the search stops at the first match,
			// so only one control with the given name changes.
			int i;
			bool ret = false;
			for(i=0;i<ctls.Count;i++){
				if(ControlEnableHelper(ctls[i].Controls, strName, bEnable)) break;
				else if(ctls[i].Name==strName){
					ctls[i].Enabled = bEnable;
					ret = true;
					break;
				}
			}
			return ret;
		}
		/// <summary>
		/// コントロールを表示する
		/// </summary>
		public virtual void ControlShow(string strName, bool bShow)
		{
			ControlShowHelper(base.Controls, strName, bShow);
		}
		/// <summary>
		/// ヘルパー
		/// </summary>
		protected virtual bool ControlShowHelper(Control.ControlCollection ctls, string strName, bool bShow)
		{
			// Uses the same search order as ControlEnableHelper, so only the first control found
			// with the name is shown or hidden.
			int i;
			bool ret = false;
			for(i=0;i<ctls.Count;i++){
				if(ControlShowHelper(ctls[i].Controls, strName, bShow)) break;
				else if(ctls[i].Name==strName){
					if(bShow) ctls[i].Show();
					else ctls[i].Hide();
					ret = true;
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// デフォルト値を取得する
		/// </summary>
		private string GetDefaultProperty(string strPropertyName)
		{
			if(m_api==null) return null;
			string defValue;
			m_api.GetDefaultProperty(strPropertyName, out defValue);
			return defValue;
		}
		/// <summary>
		/// グループのプロパティに対して、デフォルト値を設定する
		/// </summary>
		public virtual uint SetDefaultValue()
		{
			// Overwrites every property of the group with its default, except "[lan],lantype", and
			// then reloads the controls.
			if(m_strGroup==null) return 0xffffffff;
			uint c, props;
			m_api.EnumPropertyCount(m_strGroup, out props);
			for(c=0;c<props;c++){
				string strNI;
				m_api.EnumProperty(m_strGroup, c, out strNI);
				if(strNI != "[lan]"+","+"lantype"){
					m_api[strNI] = GetDefaultProperty(strNI);
				}
			}
			UpdateData(false);
			return 0;
		}
		/// <summary>
		/// デフォルト値を設定する（確認画面の表示を指定する）
		/// </summary>
		public virtual uint SetDefaultValue(bool bConfirm)
		{
			// The dialog title is the TitleDefault string resource.
			return SetDefaultValue(bConfirm, m_rmString.GetString("TitleDefault"));
		}
		public virtual uint SetDefaultValue(string strTitle)
		{
			return SetDefaultValue(true, strTitle);
		}

		/// <summary>
		/// デフォルト値を設定する
		/// </summary>
		/// <param name="bConfirm">初期設定時に確認を表示する。</param>
		/// <param name="strTitle">確認ダイヤログのタイトル名</param>
		public virtual uint SetDefaultValue(bool bConfirm, string strTitle)
		{
			// Cancel, which is the default button, returns 0xffffffff and leaves every value
			// unchanged.
			if(bConfirm){
				if( DialogResult.Cancel == MessageBox.Show(this, m_rmString.GetString("QuestionDefault"), 
					strTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) )
					return 0xffffffff;
			}
			return SetDefaultValue();
		}
		/// <summary>
		/// デフォルト値設定ボタン（直タイプ）をおしたあとの処理
		/// </summary>
		public virtual uint EventDefault()
		{
			return SetDefaultValue(true);
		}
		/// <summary>
		/// デフォルト値設定ボタンが押されたときの処理
		/// </summary>
		public void DefaultClick(object sender, System.EventArgs e){
			EventDefault();
		}

		/// <summary>
		/// コントロールを取得する
		/// </summary>
		public Control ControlGet(string strName)
		{
			return ControlGetHelper(base.Controls, strName);
		}
		/// <summary>
		/// ヘルパー
		/// </summary>
		protected Control ControlGetHelper(Control.ControlCollection ctls, string strName)
		{
			int i;
			for(i=0;i<ctls.Count;i++){
				Control ctrl = ControlGetHelper(ctls[i].Controls, strName);
				if(ctrl!=null) return ctrl;
				else if(ctls[i].Name==strName) return ctls[i];
			}
			return null;
		}

		/// <summary>
		/// 各コントロールのサマリを取得する
		/// </summary>
		public string GetSummary()
		{
			// The control is disposed after its summary is built, so it cannot be used afterwards;
			// GetSummaryInControl builds the same text without disposing.
			string ret = GetSummaryInControl();
			Dispose();
			return ret;
		}
		public virtual string GetSummaryInControl()
		{
			// Runs only the load passes with the summary flag set. UpdateData is bypassed, so
			// there is no validation and no m_api null check.
			m_strSummary = "";
			m_IsSummary = true;
			DoDataExchange(false);
			DoDataBaseExchange(false);
			m_IsSummary = false;
			return m_strSummary;
		}
		public virtual void AddSummary(string strTitle, string strValue)
		{
			// Pairs are separated by commas. For example, with m_TitleTbl mapping "speed" to
			// "01speed" and m_FooterTbl mapping it to "bps", AddSummary("speed","9600") after
			// "a=1" gives "a=1,01speed=9600bps".
			if(0<m_strSummary.Length) m_strSummary += ",";
			string keysort = strTitle;	
			if(m_TitleTbl[strTitle]!=null) keysort = m_TitleTbl[strTitle].ToString();
			// 基本
			m_strSummary += keysort+"="+strValue;
			// 特殊指定後付
			if(m_FooterTbl[strTitle]!=null) m_strSummary += m_FooterTbl[strTitle].ToString();

		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。 
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DriverControl));
       		this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
       		this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
       		this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "DriverControl";
        	this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}
		#endregion

		/// <summary>
		/// このコントロールを取得する
		/// </summary>
		public Control Control
		{
			get{
				return this;
			}
		}
		/// <summary>
		/// コントロールが閉じられたときに発生するイベントを呼びだす
		/// </summary>
		protected void PerformClosed(object sender, System.EventArgs e)
		{
			if(Closed != null) Closed(sender, e);
		}


		/// <summary>
		/// Spinコントロールのキーが押されたときの処理
		/// リターンキーが押されたら、値のチェックを行う。
		/// </summary>
		public void SpinKeyDown(object sender, KeyEventArgs e){
			// Key value 13 is Enter, so pressing it validates the spin without leaving the field;
			// nothing happens while the control is being disposed.
			if(this.Disposing) return;
			if(e.KeyValue == 13){
				CheckSpin(sender);
			}
		}
		/// <summary>
		/// Spinコントロールのフォーカスが外れたときの処理
		/// </summary>
		public void LeaveSpin(object sender, System.EventArgs e){
			if(this.Disposing) return;
			// Hidden spins are not checked on leave.
			if(!((Control)sender).Visible) return;
			if(sender is NumericUpDown && m_Event[sender]!=null){
				CheckSpin(sender);
			}
		}
		/// <summary>
		/// The format check runs first and shows its own dialog; the range check runs only if it
		/// passes, and both must pass.
		/// </summary>
		public virtual bool CheckSpin(object sender)
		{
			if(CheckSpinInput(sender,true)){
				if(EventLeaveSpin(sender)) return true;
			}
			return false;
		}
		public virtual bool EventLeaveSpin(object sender)
		{
			NumericUpDown spinInfo = sender as NumericUpDown;
	
			Control ctlInfo = sender as Control;
			//値の補正
			bool IsFailure = false;
			try{
				//値の補正
				if(spinInfo.Hexadecimal){ // Hexの場合
					// Hex text is parsed as an unsigned 32-bit number; text that fails to parse is
					// treated as out of range.
					decimal num = (decimal)Convert.ToUInt32(ctlInfo.Text,16);					
					if(num > spinInfo.Maximum || num < spinInfo.Minimum){
						IsFailure = true;
					}
				}else if(decimal.Parse(ctlInfo.Text) > spinInfo.Maximum ||  decimal.Parse(ctlInfo.Text.ToString()) < spinInfo.Minimum){
					IsFailure = true;
				}
			}catch (Exception)
			{
				IsFailure = true;
			}
			// On failure, the dialog shows the limits in the control's own base, and the control
			// is then reloaded from the stored property even if the dialog throws.
			if(IsFailure){
				try{
					string strMin = (spinInfo.Hexadecimal) ? ((uint)spinInfo.Minimum).ToString("X") : spinInfo.Minimum.ToString();
					string strMax = (spinInfo.Hexadecimal) ? ((uint)spinInfo.Maximum).ToString("X") : spinInfo.Maximum.ToString();
					ShowRangeError(strMin, strMax, spinInfo.Hexadecimal);
				}catch (Exception)
				{
				}
				finally{
					DDX_Text(false, ctlInfo,  m_Event[sender].ToString());
				}			
			}
			if(!IsFailure)return true;
			else return false;
		}


		public virtual bool CheckSpinInput(object sender, bool bShowMsg)
		{
			NumericUpDown spinInfo = sender as NumericUpDown;
			Control ctlInfo = sender as Control;
			bool IsFailure = false;
			// Rejects empty text, and rejects a decimal point when Increment has no fraction, when
			// the point is the last character, or when there are more decimals than Increment has.
			// For example, Increment 0.5 allows "1.5" but rejects "1.25" and "1.".
			if(ctlInfo.Text.Length==0){
				IsFailure = true;
			}else if(ctlInfo.Text.IndexOf('.')!=-1){
				string strInc = spinInfo.Increment.ToString();
				int intP1 = strInc.IndexOf('.');// .の場所
				int intP2 = ctlInfo.Text.IndexOf('.');// .の場所
				if(intP1==-1 || intP2==(ctlInfo.Text.Length-1) || (strInc.Length-intP1)<(ctlInfo.Text.Length-intP2)){
					IsFailure = true;
				}
			}
			if(IsFailure){
				if(bShowMsg){
					try{
						ShowInputError();
					}catch (Exception)
					{
					}
					finally{
						// The reload happens only when a message is requested; DDX_Text's save
						// path passes false, so it returns without reloading.
						DDX_Text(false, ctlInfo,  m_Event[sender].ToString());
					}			
				}
			}
			if(!IsFailure)return true;
			else return false;
		}

		/// <summary>
		/// テキストボックスのフォーカスが外れたときの処理
		/// 値のチェックを行う
		/// </summary>
		public void LeaveTextBox(object sender, System.EventArgs e){
			if(this.Disposing) return;
			// Registered text boxes go through CheckText, whose default EventLeaveTextBox accepts
			// anything; overriding it adds text validation.
			if(sender is TextBox && m_Event[sender]!=null){
				CheckText(sender);
			}
		}
		public virtual bool CheckText(object sender)
		{	
			return EventLeaveTextBox(sender);
		}
		public virtual bool EventLeaveTextBox(object sender)
		{
			return true;
		}
		/// <summary>
		/// コントロールが選択されたときの処理
		/// 入力コントロールの文字列を全選択する
		/// </summary>
		public void EnterControl(object sender, System.EventArgs e){
			if(this.Disposing) return;
			EventEnterControl(sender);
		}
		public virtual void EventEnterControl(object sender)
		{
			Control ctlInfo;
			try{
				ctlInfo = sender as Control;
			}catch (Exception)
			{
				return;
			}
			// On entry to a registered spin or text box, all of its text is selected and focus is
			// kept on it, even if the selection throws.
			if(sender is NumericUpDown && m_Event[sender]!=null){
				try{
					NumericUpDown spinInfo = sender as NumericUpDown;
					spinInfo.Select(0, ctlInfo.Text.Length);
				}catch (Exception)
				{
				}
				finally{
					ctlInfo.Focus();
				}
			}
			if(sender is TextBox && m_Event[sender]!=null){
				try{
					TextBox txtInfo = sender as TextBox;
					txtInfo.Select(0, ctlInfo.Text.Length);
				}catch (Exception)
				{
				}
				finally{
					ctlInfo.Focus();
				}
			}
		}
		/// <summary>
		/// キーを指定して、リソースマネージャから文字列を取得する
		/// </summary>
		public string GetStringResource(string strKey){
			return m_rmString.GetString(strKey);
		}
		/// <summary>
		/// 文字列のフォーマット情報
		/// </summary>
		public string GetRangeFormat(){
			return this.GetStringResource("RangeFormat");
		}
		/// <summary>
		/// 文字列のフォーマットを整え、ダイアログボックスを表示する
		/// </summary>
		public virtual void ShowRangeError(string strMin, string strMax)
		{
			ShowRangeError(strMin, strMax, false);
		}
		/// <summary>
		/// 文字列のフォーマットを整え、ダイアログボックスを表示する
		/// </summary>
		public virtual void ShowRangeError(string strMin, string strMax, bool bHex)
		{
			// RangeFormat receives the minimum as {0} and the maximum as {1}; for a hex range, the
			// Hex resource string is appended.
			string strRange = String.Format(this.GetRangeFormat(),strMin, strMax);
			if(bHex) strRange += GetStringResource("Hex");
			this.ShowRangeError(strRange);
		}

		/// <summary>
		/// 文字列のフォーマットを整え、ダイアログボックスを表示する
		/// </summary>
		public virtual void ShowRangeError(string strRange){	
			// The message is MsgRange1, a newline, and then MsgRange2 formatted with the range
			// text.
			MessageBox.Show(this, 
				m_rmString.GetString("MsgRange1")+"\n"+
				String.Format(m_rmString.GetString("MsgRange2"), strRange), 
				m_rmString.GetString("TitleRange") ,
				MessageBoxButtons.OK, 
				MessageBoxIcon.Warning);
		}
		/// <summary>
		/// 文字列のフォーマットを整え、ダイアログボックスを表示する
		/// </summary>
		public virtual void ShowInputError(){
			MessageBox.Show(this,
				m_rmString.GetString("MsgInput"),
				m_rmString.GetString("TitleInput"),
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
		}

	}
}
