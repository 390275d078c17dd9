/*
 * A wizard page that builds, on demand, one block of controls per trigger: a name label, a
 * condition label, a name text box and a list box, stacked 80 pixels apart. Callers set
 * NumOfUseTrigger and TriggerNameFixed and then call SetDispControl, which disposes any earlier
 * blocks and creates the arrays that every other member indexes, so the accessors, Add, Clear and
 * IsCollect need that call first. IsCollect checks each entered name and reports problems through
 * message boxes, while the list boxes are filled through Add and emptied through Clear.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using APSTEnv;
using ObsaTia.Class;
using ObsaTia.Controls;
using ObsaTia.Data;
using DradeVia.Thema.Interface;

namespace DradeVia.Thema.Controls
{
	/// <summary>
	/// TriggerSelector の概要の説明です。
	/// </summary>
	public class TriggerSelector : System.Windows.Forms.UserControl, IWizardTrigger, IWizardControl
	{
		#region Local Variable
		private Label					lblInfo = null;
        /// <summary>
        /// These four arrays get the same length in SetDispControl, and index i of each belongs to
        /// the same trigger block; they are null until that method runs.
        /// </summary>
        private ProhibitionTextBox[] txtNames = null;
        private ListBox[] lbTriggers = null; 
        private Label[] lblNames = null;                     // プロジェクト名用
        private Label[] lblConditions = null;
		#endregion Local Variable
		#region Constructor
		public TriggerSelector()
		{
			InitializeComponent();
		}
		#endregion Constructor
		#region Dispose
		/// <summary> 使用中のリソースをすべてクリーンアップします。</summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Dispose
		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TriggerSelector));
			this.lblInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.AccessibleDescription = resources.GetString("lblInfo.AccessibleDescription");
			this.lblInfo.AccessibleName = resources.GetString("lblInfo.AccessibleName");
			this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblInfo.Anchor")));
			this.lblInfo.AutoSize = ((bool)(resources.GetObject("lblInfo.AutoSize")));
			this.lblInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblInfo.Dock")));
			this.lblInfo.Enabled = ((bool)(resources.GetObject("lblInfo.Enabled")));
			this.lblInfo.Font = ((System.Drawing.Font)(resources.GetObject("lblInfo.Font")));
			this.lblInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblInfo.Image")));
			this.lblInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.ImageAlign")));
			this.lblInfo.ImageIndex = ((int)(resources.GetObject("lblInfo.ImageIndex")));
			this.lblInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblInfo.ImeMode")));
			this.lblInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblInfo.Location")));
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblInfo.RightToLeft")));
			this.lblInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblInfo.Size")));
			this.lblInfo.TabIndex = ((int)(resources.GetObject("lblInfo.TabIndex")));
			this.lblInfo.Text = resources.GetString("lblInfo.Text");
			this.lblInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.TextAlign")));
			this.lblInfo.Visible = ((bool)(resources.GetObject("lblInfo.Visible")));
			// 
			// TriggerSelector
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lblInfo);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TriggerSelector";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}
		#endregion コンポーネント デザイナで生成されたコード
		#region Properties
		/// <summary>
		/// 複数トリガーを使用する際の使用する数
		/// </summary>
		public int NumOfUseTrigger
		{
			set{ m_iNumOfUseTrigger = value; }
			get{ return m_iNumOfUseTrigger; }
		}
		/// <summary>
		/// トリガー名が固定かどうか
		/// </summary>
		public bool TriggerNameFixed
		{
			set{ m_bTriggerNameFixed = value; }
			get{ return m_bTriggerNameFixed; }
		}
		/// <summary>
		/// Indexのプロパティ
		/// </summary>
		//**********************************************************************
		// 機　能　説　明：値の取得
		//**********************************************************************
		public int SelectedIndex
		{
			get
			{
				// Only the first trigger's list box is read or set; the setter ignores values
				// outside its item range.
				return(this.lbTriggers[0].SelectedIndex);
			}
			set
			{
				if(value >= 0 && value < this.lbTriggers[0].Items.Count)
				{
					this.lbTriggers[0].SelectedIndex = value;
				}
			}
		}
		/// <summary>
		/// 必要なデータがすべて揃っているか
		/// </summary>
		//**********************************************************************
		//機　能　説　明：トリガー名などが入力されているかどうか
		//**********************************************************************
		public bool IsCollect
		{
			get
			{
				// Checks run per trigger in order, and an empty name or one rejected by NameCheck
				// stops the loop with false.
				for(int i=0 ; i<this.NumOfUseTrigger ; i++)
				{
					if(this.GetTriggerNames(i) == "")
					{
						// トリガー名が未入力
						MessageManager.InformationMessage(APSTEnv.MMK.THEMA_WIZARD, APSTEnv.MMK.NOT_INPUT, StringManager.GetString(APSTEnv.SMK.TRIGGER_NAME));
						return false;
					}

					//入力チェック
                    if (!UnManageDLLCaller.NameCheck(this.GetTriggerNames(i)))
                    {
                        MessageManager.InformationMessage(APSTEnv.MMK.THEMA_WIZARD, APSTEnv.MMK.TEXTVALUE_ERROR, StringManager.GetString(APSTEnv.SMK.TRIGGER_NAME));
						return false;
                    }

					//重複チェック
					if( TableManager.NPJTables.Trigger.Select(TriggerColumn.TriggerName+" = '"+ this.GetTriggerNames(i).Replace("'", "''")  +"'").Length > 0)
					{
						// (名称）が存在しています。
						MessageManager.InformationMessage(APSTEnv.MMK.THEMA_WIZARD, APSTEnv.SMK.APSTTolls_Thema_DuplicationError, StringManager.GetString(APSTEnv.SMK.TRIGGER_NAME), this.GetTriggerNames(i) ); 
					}
				}
				return true;
			}

		}

		#endregion Properties
		#region Method
		/// <summary>
		/// コントロールをリセットする
		/// </summary>
		public void Reset()
		{
			// Only repaints; text, list items and layout are unchanged.
			this.Refresh();
		}
		/// <summary>
		/// トリガー名をセットする
		/// </summary>
		public void SetTriggerNames( int iCount, string sTriggerName )
		{
			// iCount must be below the array length SetDispControl created.
			txtNames[iCount].Text = sTriggerName;
		}
		/// <summary>
		/// トリガー名の値を取得
		/// </summary>
		public string GetTriggerNames( int iCount )
		{
			return txtNames[iCount].Text ;
		}
		/// <summary>
		/// 引数リストを追加するMessage
		/// </summary>
		//**********************************************************************
		// 機　能　説　明：引数リストを追加する
		// 引　数　説　明：追加する文字列
		//**********************************************************************
		public void Add( string message, int iCount )
		{
			// Each call appends one entry and reselects index 0, so the first entry stays selected
			// however many are added.
			lbTriggers[iCount].IntegralHeight = true;
			lbTriggers[iCount].Items.Add( message );
			lbTriggers[iCount].SelectedIndex = 0;
		}
		/// <summary>
		/// 引数リストのクリア
		/// </summary>
		public void Clear()
		{
			// Loops to NumOfUseTrigger, so it expects that value to be the one SetDispControl used
			// when sizing the arrays.
			for( int iCount=0 ; iCount<this.NumOfUseTrigger ; iCount++)
			{
				lbTriggers[iCount].Items.Clear();
			}
		}
		#endregion Method
		#region Help Method
		/// <summary>
		/// 多言語のインフォメーションを設定する
		/// </summary>
		//**********************************************************************
		// 機　能　説　明：多言語のインフォメーションを設定する
		//**********************************************************************
		public void SetInfoString(string Thema)
		{
			// The key becomes the type-name prefix plus Thema plus .lblInfo.Text, so each theme
			// supplies its own text.
			lblInfo.Text = this.GetLocalString( Thema + ".lblInfo.Text");
		}
		/// <summary>
		/// 表示されているコントロールを削除して再設定する
		/// </summary>
		public void SetDispControl()
		{
			//表示コントロール削除
			if( lblNames != null )
			{
				// The old arrays share one length, so one loop disposes all four controls of each
				// block.
				for( int i=0 ; i<lblNames.Length ; i++ )
				{
					lblNames[i].Dispose();	
					lblConditions[i].Dispose();	
					txtNames[i].Dispose();
					lbTriggers[i].Dispose();
				}
			}

			//表示コントロールの設定
			lblNames = new Label[this.NumOfUseTrigger];
			lblConditions = new Label[this.NumOfUseTrigger];
			txtNames = new ProhibitionTextBox[this.NumOfUseTrigger];
			lbTriggers = new ListBox[this.NumOfUseTrigger];
			this.SuspendLayout();

			// Block i is offset by 80 pixels: name label at Y 67 + 80i, condition label at 97 +
			// 80i, text box at 72 + 80i and list box at 102 + 80i; for i = 2 that gives 227, 257,
			// 232 and 262.
			for( int i=0 ; i< txtNames.Length ; i++ )
			{
				// プロジェクト名ラベル
				this.lblNames[i] = new Label();
				this.lblNames[i].Name = "lblInfo" + i.ToString();
				this.lblNames[i].Size = new Size( 100, 35 );
				this.lblNames[i].Location = new Point( 32, 67 + (80 * i) );
				this.lblNames[i].TextAlign = ContentAlignment.MiddleRight;
				if( this.NumOfUseTrigger == 1 )
				{
					this.lblNames[i].Text = this.GetLocalString( "lblName.Text");
				}
				else
				{
					// With more than one trigger the labels get a 1-based number suffix, so the
					// second block's label ends in " 2".
					this.lblNames[i].Text = this.GetLocalString( "lblName.Text") + " " + (i+1).ToString();
				}
				// プロジェクト説明ラベル
				this.lblConditions[i] = new Label();
				this.lblConditions[i].Name = "lblInfo" + i.ToString();
				this.lblConditions[i].Size = new Size( 100, 35 );
				this.lblConditions[i].Location = new Point( 32, 97 + (80 * i) );
				this.lblConditions[i].TextAlign = ContentAlignment.MiddleRight;
				if( this.NumOfUseTrigger == 1 )
				{
					this.lblConditions[i].Text = this.GetLocalString( "lblCondition.Text");
				}
				else
				{
					this.lblConditions[i].Text = this.GetLocalString( "lblCondition.Text") + " " + (i+1).ToString();
				}

				// プロジェクト名テキストボックス
				this.txtNames[i] = new ProhibitionTextBox();
				this.txtNames[i].Name = "txtName" + i.ToString();
				this.txtNames[i].Size = new Size( 288, 20 );
				this.txtNames[i].Location = new Point( 142, 72 + (80 * i) );
				this.txtNames[i].Anchor = AnchorStyles.Left | AnchorStyles.Right;
				this.txtNames[i].AddRange( StringOperator.ProhibitionChar );
				// MaxLength follows the Trigger table's name column only when the tables are
				// loaded; otherwise the text box keeps its default.
				if( ObsaTia.Class.TableManager.IsInitialized == true )
				{
					this.txtNames[i].MaxLength = ( ObsaTia.Class.TableManager.NPJTables.Trigger.Columns[(int)ObsaTia.Class.TriggerColumn.TriggerName].MaxLength);
				}
				if(this.TriggerNameFixed)
				{
					// A fixed name is shown but cannot be edited, so its text has to come through
					// SetTriggerNames.
					this.txtNames[i].Enabled = false;
				}

				// リストボックス
				this.lbTriggers[i] = new ListBox();
				// A single list box is taller and anchored to the bottom so it grows with the
				// page; in the multi-trigger layout each box is 40 high and only stretches
				// sideways.
				if( this.NumOfUseTrigger == 1 )
				{
					this.lbTriggers[i].Size = new Size( 288, 86 );
					this.lbTriggers[i].Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right; 
				}
				else
				{
					this.lbTriggers[i].Size = new Size( 288, 40 );
					this.lbTriggers[i].Anchor = AnchorStyles.Left | AnchorStyles.Right; 
				}
				this.lbTriggers[i].HorizontalScrollbar = true;
				this.lbTriggers[i].Location = new Point( 142, 102 + (80 * i) );
			}
			if( this.NumOfUseTrigger == 1 )
			{
				this.Size = new Size( 384, 190 );
			}
			else
			{
				// Height covers every 80-pixel block plus the top area; three triggers give 112 +
				// 240 - 40 = 312, and a count of 0 gives 72.
				this.Size = new Size( 384, 112 + ( 80 * this.NumOfUseTrigger) - 40 );
			}
			// Controls are attached in batches inside SuspendLayout, grouped by kind rather than
			// by trigger.
			this.Controls.AddRange( lblNames );
			this.Controls.AddRange( lblConditions );
			this.Controls.AddRange( txtNames );
			this.Controls.AddRange( lbTriggers );
			this.ResumeLayout( false );
		}
		/// <summary>
		/// リソースから文字列を取ってくる
		/// </summary>
		//**********************************************************************
		//機　能　説　明：リソースから文字列を取ってくる
		//**********************************************************************
		private string GetLocalString(string keyword)
		{
			// Keys are prefixed with the full type name, e.g.
			// "DradeVia.Thema.Controls.TriggerSelector.lblName.Text".
			string File = "DradeVia.Thema.Controls.TriggerSelector." + keyword;

			return StringManager.GetString(File);
		}
		#endregion Help Method
		#region Local variable
		/// <summary>
		/// The default of 0 makes SetDispControl create empty arrays and no trigger blocks.
		/// </summary>
		private int m_iNumOfUseTrigger;
		/// <summary>
		/// Read only by SetDispControl when it creates the text boxes, so changing it afterwards
		/// does not affect existing ones.
		/// </summary>
		private bool m_bTriggerNameFixed;
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.Container components = null;
		#endregion Local variable
	}
}
