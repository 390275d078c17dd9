namespace DradeVia.Action
{
    using System;
    using System.Resources;

    /// <summary>
    /// DeviceCashView の概要の説明です。
    /// </summary>
    public class DeviceCashView : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ListView lvCash;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chNode;
        private System.Windows.Forms.ColumnHeader chSymbol;
        private System.Windows.Forms.ColumnHeader chCount;
        private System.Windows.Forms.ColumnHeader chTiming;
        private System.Windows.Forms.ColumnHeader chDeviceTypeDisplay;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        //↓イベント
        //--------------------------------------------------------------------------------
        /// <summary>
        /// ケースが編集された場合に発生させるイベントです。
        /// </summary>
        public event System.EventHandler CashEdited;

        /// <summary>
        /// ケースを選択した場合に発生させるイベントです。
        /// </summary>
        public event DradeVia.Action.DeviceCashViewHandler CashSelected;

        // 内部用でロック用
        private bool m_bInitialize = false;

        public DeviceCashView()
        {
            InitializeComponent();

            InitializeString();
            InitializeControls();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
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
        //--------------------------------------------------------------------------------
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceCashView));
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lvCash = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chNode = new System.Windows.Forms.ColumnHeader();
            this.chSymbol = new System.Windows.Forms.ColumnHeader();
            this.chDeviceTypeDisplay = new System.Windows.Forms.ColumnHeader();
            this.chCount = new System.Windows.Forms.ColumnHeader();
            this.chTiming = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleDescription = ((string)(resources.GetObject("btnEdit.AccessibleDescription")));
            this.btnEdit.AccessibleName = ((string)(resources.GetObject("btnEdit.AccessibleName")));
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnEdit.Anchor")));
            this.btnEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEdit.BackgroundImage")));
            this.btnEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnEdit.Dock")));
            this.btnEdit.Enabled = ((bool)(resources.GetObject("btnEdit.Enabled")));
            this.btnEdit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnEdit.FlatStyle")));
            this.btnEdit.Font = ((System.Drawing.Font)(resources.GetObject("btnEdit.Font")));
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEdit.ImageAlign")));
            this.btnEdit.ImageIndex = ((int)(resources.GetObject("btnEdit.ImageIndex")));
            this.btnEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnEdit.ImeMode")));
            this.btnEdit.Location = ((System.Drawing.Point)(resources.GetObject("btnEdit.Location")));
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnEdit.RightToLeft")));
            this.btnEdit.Size = ((System.Drawing.Size)(resources.GetObject("btnEdit.Size")));
            this.btnEdit.TabIndex = ((int)(resources.GetObject("btnEdit.TabIndex")));
            this.btnEdit.Text = resources.GetString("btnEdit.Text");
            this.btnEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEdit.TextAlign")));
            this.btnEdit.Visible = ((bool)(resources.GetObject("btnEdit.Visible")));
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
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
            // lblInfo
            // 
            this.lblInfo.AccessibleDescription = ((string)(resources.GetObject("lblInfo.AccessibleDescription")));
            this.lblInfo.AccessibleName = ((string)(resources.GetObject("lblInfo.AccessibleName")));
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
            // lvCash
            // 
            this.lvCash.AccessibleDescription = ((string)(resources.GetObject("lvCash.AccessibleDescription")));
            this.lvCash.AccessibleName = ((string)(resources.GetObject("lvCash.AccessibleName")));
            this.lvCash.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvCash.Alignment")));
            this.lvCash.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvCash.Anchor")));
            this.lvCash.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvCash.BackgroundImage")));
            this.lvCash.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                     this.chName,
                                                                                     this.chNode,
                                                                                     this.chSymbol,
                                                                                     this.chDeviceTypeDisplay,
                                                                                     this.chCount,
                                                                                     this.chTiming});
            this.lvCash.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvCash.Dock")));
            this.lvCash.Enabled = ((bool)(resources.GetObject("lvCash.Enabled")));
            this.lvCash.Font = ((System.Drawing.Font)(resources.GetObject("lvCash.Font")));
            this.lvCash.FullRowSelect = true;
            this.lvCash.GridLines = true;
            this.lvCash.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvCash.HideSelection = false;
            this.lvCash.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvCash.ImeMode")));
            this.lvCash.LabelWrap = ((bool)(resources.GetObject("lvCash.LabelWrap")));
            this.lvCash.Location = ((System.Drawing.Point)(resources.GetObject("lvCash.Location")));
            this.lvCash.MultiSelect = false;
            this.lvCash.Name = "lvCash";
            this.lvCash.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvCash.RightToLeft")));
            this.lvCash.Size = ((System.Drawing.Size)(resources.GetObject("lvCash.Size")));
            this.lvCash.TabIndex = ((int)(resources.GetObject("lvCash.TabIndex")));
            this.lvCash.Text = resources.GetString("lvCash.Text");
            this.lvCash.View = System.Windows.Forms.View.Details;
            this.lvCash.Visible = ((bool)(resources.GetObject("lvCash.Visible")));
            this.lvCash.SelectedIndexChanged += new System.EventHandler(this.lvCash_SelectedIndexChanged);
            // 
            // chName
            // 
            this.chName.Text = resources.GetString("chName.Text");
            this.chName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chName.TextAlign")));
            this.chName.Width = ((int)(resources.GetObject("chName.Width")));
            // 
            // chNode
            // 
            this.chNode.Text = resources.GetString("chNode.Text");
            this.chNode.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chNode.TextAlign")));
            this.chNode.Width = ((int)(resources.GetObject("chNode.Width")));
            // 
            // chSymbol
            // 
            this.chSymbol.Text = resources.GetString("chSymbol.Text");
            this.chSymbol.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chSymbol.TextAlign")));
            this.chSymbol.Width = ((int)(resources.GetObject("chSymbol.Width")));
            // 
            // chDeviceTypeDisplay
            // 
            this.chDeviceTypeDisplay.Text = resources.GetString("chDeviceTypeDisplay.Text");
            this.chDeviceTypeDisplay.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chDeviceTypeDisplay.TextAlign")));
            this.chDeviceTypeDisplay.Width = ((int)(resources.GetObject("chDeviceTypeDisplay.Width")));
            // 
            // chCount
            // 
            this.chCount.Text = resources.GetString("chCount.Text");
            this.chCount.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chCount.TextAlign")));
            this.chCount.Width = ((int)(resources.GetObject("chCount.Width")));
            // 
            // chTiming
            // 
            this.chTiming.Text = resources.GetString("chTiming.Text");
            this.chTiming.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chTiming.TextAlign")));
            this.chTiming.Width = ((int)(resources.GetObject("chTiming.Width")));
            // 
            // DeviceCashView
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.lvCash);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "DeviceCashView";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);
        }
        #endregion
        //--------------------------------------------------------------------------------
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            //選択している設定を編集
            if (this.lvCash.SelectedItems.Count > 0)
            {
                // ケースを取得します。
                ObsaTia.Class.T_DeviceCashe device_cache = new ObsaTia.Class.T_DeviceCashe();
                device_cache.SetRow(this.lvCash.SelectedItems[0].Tag);

                if (device_cache.Row != null)
                {
                    // ダイアログを表示します。
                    DradeVia.Action.CashEditDialog dlg = new DradeVia.Action.CashEditDialog();
                    dlg.CacheID = device_cache.CasheID;
                    dlg.ShowDialog(this);

                    if (dlg.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        this.Reset();

                        if (CashEdited != null)
                        {
                            CashEdited(this, e);
                        }

                        if (CashSelected != null)
                        {
                            // イベントデータを作成します。
                            DradeVia.Action.DeviceCashViewEventArgs ep = new DradeVia.Action.DeviceCashViewEventArgs();
                            ep.DeviceCash = device_cache;

                            CashSelected(this, ep);
                        }
                    }

                    dlg.Dispose();
                }
            }
            this.lvCash.Focus();
        }

        //--------------------------------------------------------------------------------
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            //選択している設定を削除
            if (this.lvCash.SelectedItems.Count > 0)
            {
                // ケースを取得します。
                ObsaTia.Class.T_DeviceCashe device_cache = new ObsaTia.Class.T_DeviceCashe();
                device_cache.SetRow(this.lvCash.SelectedItems[0].Tag);

                if (device_cache.Row != null)
                {
                    // 削除したアイテムのインデックスを取得します。
                    int index = this.lvCash.SelectedItems[0].Index;

                    // 確認ダイアログを表示します。
                    if (ObsaTia.Class.MessageManager.YesNoMessage(
                        APSTEnv.MMK.CACHE_DELETE, APSTEnv.MMK.DELETE_MESSAGE, device_cache.CasheName))
                    {
                        // コレクションの取得
                        System.Data.DataRow[] drs =
                            ObsaTia.Class.TableManager.NPJTables.DeviceCasheRecord.Select(
                            ObsaTia.Class.DeviceCasheRecordColumn.CasheID.ToString() +
                            " = " + device_cache.CasheID.ToString());

                        // 削除する行数を取得します。
                        int delete_num = 0;
                        if (drs.Length != 0) delete_num = drs.Length;
                        else delete_num = 1;

                        // 一番下のアイテムが削除されるときは、
                        // 新しい一番下に設定を持っていく
                        if ((index + delete_num) >= this.lvCash.Items.Count)
                            index = this.lvCash.Items.Count - delete_num - 1;

                        // 削除を行ないます。
                        ((NPJDb.INPJ)ObsaTia.Class.TableManager.NPJTables).PackStart();
                        device_cache.Delete();
                        ((NPJDb.INPJ)ObsaTia.Class.TableManager.NPJTables).PackEnd();
                        ObsaTia.Class.APSTManager.IsChanged = true;
            
                        // 設定を変更します。
                        this.Reset();

                        // イベントを発生させます。
                        if (CashEdited != null)
                        {
                            CashEdited(this, e);
                        }

                        // 次のアイテムを選択状態にする。
                        if (index >= 0)
                        {
                            this.ChangeSelectDeviceCashView((int)this.lvCash.Items[index].Tag);
                        }
                    }

                }
            }
            this.lvCash.Focus();
        }

        //--------------------------------------------------------------------------------
        private void lvCash_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // 編集ボタンを変更します。
            this.btnEdit.Enabled = !(this.lvCash.SelectedIndices.Count == 0);
            // 削除ボタンを変更します。
            this.btnDelete.Enabled = !(this.lvCash.SelectedIndices.Count == 0);

            // フラグを確認します。
            if (m_bInitialize == true) return;

            // フラグを設定します。
            m_bInitialize = true;

            try
            {
                // カレントケースの取得
                if (this.lvCash.SelectedItems.Count > 0)
                {
                    // ケースを取得します。
                    ObsaTia.Class.T_DeviceCashe device_cache = new ObsaTia.Class.T_DeviceCashe();
                    device_cache.SetRow(this.lvCash.SelectedItems[0].Tag);

                    // イベントを発生させます。
                    if (device_cache.Row != null && this.CashSelected != null)
                    {                        
                        // イベントデータを作成します。
                        DradeVia.Action.DeviceCashViewEventArgs ep = new DradeVia.Action.DeviceCashViewEventArgs();
                        ep.DeviceCash = device_cache;

                        this.CashSelected(this, ep);
                    }
                }
            }
            finally
            {
                // フラグを設定します。
                m_bInitialize = false;
            }
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// デバイス取得設定の現在設定を切り替えます。
        /// </summary>
        public void ChangeSelectDeviceCashView(int device_cash_id)
        {
            // フォーカスしたかどうか
            bool focused = false;

            for (int i = 0; i < this.lvCash.Items.Count; i++)
            {
                if (focused == false
                    && this.lvCash.Items[i].Tag.Equals(device_cash_id))
                {
                    // 項目を選択状態にします。
                    this.lvCash.Items[i].Selected = true;
                    this.lvCash.Items[i].Focused = true;
                    focused = true;
                }
                else
                {
                    // 項目を非選択状態にします。
                    this.lvCash.Items[i].Selected = false;
                    this.lvCash.Items[i].Focused = false;
                }
            }
        }

        /// <summary>
        /// 選択しているビューまでスクロールさせます。
        /// </summary>
        public void ScrollToCurrentViewItem()
        {
            foreach(System.Windows.Forms.ListViewItem item in this.lvCash.Items)
            {
                if (item.Selected == true)
                {
                    item.EnsureVisible();
                }
            }
        }


        //--------------------------------------------------------------------------------
        /// <summary>
        /// 表示内容を更新します。
        /// </summary>
        public void Reset()
        {
            // ビューが変更される恐れがあるので考慮して消去する
            this.lvCash.Items.Clear();

            // 初期化されているならば
            if (ObsaTia.Class.TableManager.IsInitialized == true)
            {
                // デバイスキャシェ一覧を列挙します。
                System.Data.DataRow[] drs = ObsaTia.Class.TableManager.NPJTables.DeviceCashe.Select(
                    "", ObsaTia.Class.DeviceCasheColumn.CasheDevName.ToString());

                for (int i = 0; i < drs.Length; i++)
                {
                    // 設定２次テーブルを列挙します。
                    System.Data.DataRow[] any_data =
                        ObsaTia.Class.TableManager.NPJTables.DeviceCasheRecord.Select(
                        ObsaTia.Class.DeviceCasheRecordColumn.CasheID.ToString() +
                        " = " + drs[i][(int)ObsaTia.Class.DeviceCasheColumn.CasheID].ToString());

                    if(any_data.Length != 0)
                    {
                        for (int any_i = 0; any_i < any_data.Length; any_i++)
                        {
                            // 名称を作成する
                            ObsaTia.Class.T_DeviceCasheRecord new_cr = new ObsaTia.Class.T_DeviceCasheRecord();
                            new_cr.Row = any_data[any_i];

                            // 項目を追加します。
                            System.Windows.Forms.ListViewItem li = this.lvCash.Items.Add(
                                (any_i == 0)? drs[i][(int)ObsaTia.Class.DeviceCasheColumn.CasheDevName].ToString() : "");
                            li.Tag = ObsaTia.Class.TableManager.GetIntValue(
                                drs[i][(int)ObsaTia.Class.DeviceCasheColumn.CasheID]);
                            li.SubItems.Add(new_cr.NodeMachine);

                            // シンボル名の取得
                            string symbolName = "";
                            symbolName = any_data[any_i][(int)ObsaTia.Class.DeviceCasheRecordColumn.CasheDevName].ToString();

                            li.SubItems.Add(symbolName);
                            li.SubItems.Add(new_cr.DataTypeDisplay);

                            if (!new_cr.IsGroup)
                            {
                                li.SubItems.Add(any_data[any_i][(int)ObsaTia.Class.DeviceCasheRecordColumn.CasheCount].ToString());
                            }
                            else
                            {
                                li.SubItems.Add("");
                            }

                            li.SubItems.Add(
                                (any_i == 0) ? GetLocalString(
                                "Timing." + drs[i][(int)ObsaTia.Class.DeviceCasheColumn.StartTimming].ToString()) : "");
                        }
                    }
                    else
                    {
                        // 項目を追加します。
                        System.Windows.Forms.ListViewItem li = this.lvCash.Items.Add(
                                drs[i][(int)ObsaTia.Class.DeviceCasheColumn.CasheDevName].ToString());
                        li.Tag = ObsaTia.Class.TableManager.GetIntValue(
                            drs[i][(int)ObsaTia.Class.DeviceCasheColumn.CasheID]);
                    }

                }
            }

            // 現在ビューを表示します。
            this.lvCash_SelectedIndexChanged(this, new System.EventArgs());
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// 文字列初期化処理
        /// </summary>
        private void InitializeString()
        {
            this.btnEdit.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.EDIT);
            this.btnDelete.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.DELETE);
            this.lblInfo.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.DradeVia_Action_DeviceCashView_lblInfo_Text);
            this.chName.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.DradeVia_Action_DeviceCashView_chName_Text);
            this.chNode.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.CommonNodeDotMachine_Text);
            this.chDeviceTypeDisplay.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.CommonDataType_Text);
            this.chSymbol.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.DradeVia_Action_DeviceCashView_chSymbol_Text);
            this.chCount.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.DradeVia_Action_DeviceCashView_chCount_Text);
            this.chTiming.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.DradeVia_Action_DeviceCashView_chTiming_Text);
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// 文字列リソースのキーから文字列を取得します。キーの先頭に DradeVia.Action.DeviceCashView. が付きます。
        /// </summary>
        private string GetLocalString(string keyword)
        {
            return ObsaTia.Class.StringManager.GetString("DradeVia.Action.DeviceCashView." + keyword);
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        private void InitializeControls()
        {
            // 表示内容を更新します。
            this.Reset();
        }
    }
}
