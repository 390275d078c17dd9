namespace DradeVia.Station
{
    using System;
    using System.Resources;

    //================================================================================
    /// <summary>
    /// 新規追加ダイアログ
    /// </summary>
    public class AddDialog : System.Windows.Forms.Form
    {
        //--------------------------------------------------------------------------------
        /// <summary>
        /// 局プロパティコントロール
        /// </summary>
        private StationProperty ucStationProperty;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        //--------------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddDialog()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            this.InitializeComponent();
            this.InitializeString();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード 
        //--------------------------------------------------------------------------------
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。 
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AddDialog));
            this.ucStationProperty = new StationProperty();
            this.SuspendLayout();
            // 
            // ucStationProperty
            // 
            this.ucStationProperty.AccessibleDescription = ((string)(resources.GetObject("ucStationProperty.AccessibleDescription")));
            this.ucStationProperty.AccessibleName = ((string)(resources.GetObject("ucStationProperty.AccessibleName")));
            this.ucStationProperty.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucStationProperty.Anchor")));
            this.ucStationProperty.AutoScroll = ((bool)(resources.GetObject("ucStationProperty.AutoScroll")));
            this.ucStationProperty.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucStationProperty.AutoScrollMargin")));
            this.ucStationProperty.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucStationProperty.AutoScrollMinSize")));
            this.ucStationProperty.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucStationProperty.BackgroundImage")));
            this.ucStationProperty.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucStationProperty.Dock")));
            this.ucStationProperty.Enabled = ((bool)(resources.GetObject("ucStationProperty.Enabled")));
            this.ucStationProperty.Font = ((System.Drawing.Font)(resources.GetObject("ucStationProperty.Font")));
            this.ucStationProperty.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucStationProperty.ImeMode")));
            this.ucStationProperty.Location = ((System.Drawing.Point)(resources.GetObject("ucStationProperty.Location")));
            this.ucStationProperty.Name = "ucStationProperty";
            this.ucStationProperty.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucStationProperty.RightToLeft")));
            this.ucStationProperty.Size = ((System.Drawing.Size)(resources.GetObject("ucStationProperty.Size")));
            this.ucStationProperty.StoringDataBase = false;
            this.ucStationProperty.TabIndex = ((int)(resources.GetObject("ucStationProperty.TabIndex")));
            this.ucStationProperty.ToolTipActive = true;
            this.ucStationProperty.Visible = ((bool)(resources.GetObject("ucStationProperty.Visible")));
            this.ucStationProperty.CancelButtonClick += new System.EventHandler(this.ucStationProperty_CancelButtonClick);
            this.ucStationProperty.RegisterButtonClick += new DradeVia.Station.StationEventHandler(this.ucStationProperty_RegisterButtonClick);
            // 
            // AddDialog
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.ucStationProperty);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "AddDialog";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Closing += new System.ComponentModel.CancelEventHandler(this.AddDialog_Closing);
            this.ResumeLayout(false);

        }
        #endregion

        #region イベント処理
        //--------------------------------------------------------------------------------
        /// <summary>
        /// 登録ボタン押下イベント
        /// </summary>
        private void ucStationProperty_RegisterButtonClick(object sender, DradeVia.Station.StationEventArgs e)
        {
            // ダイアログを閉じます。
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// 取消ボタン押下イベント
        /// </summary>
        private void ucStationProperty_CancelButtonClick(object sender, System.EventArgs e)
        {
            // ダイアログを閉じます。
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        #endregion

        #region プロパティ
        //--------------------------------------------------------------------------------
        /// <summary>
        /// 局プロパティコントロールを取得します。
        /// </summary>
        public DradeVia.Station.StationProperty SProperty
        {
            get {return this.ucStationProperty;}
        }
        #endregion

        #region その他
        //--------------------------------------------------------------------------------
        /// <summary>
        /// 文字列初期化処理
        /// </summary>
        private void InitializeString()
        {
            this.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.DradeVia_Station_AddDialog_Text);
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// ダイアログを閉じます。
        /// </summary>
        private void AddDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                // 取消ボタン押下処理を実行します。
                ucStationProperty.btnCancel_Click(sender, e);

                // 取消ボタン押下処理において終了できない
                // 状態であるならば終了処理は行ないません。
                if (ucStationProperty.CloseCancel == true)
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion
    }
}
