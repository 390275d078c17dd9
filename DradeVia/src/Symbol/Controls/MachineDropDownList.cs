/*
 * A user control wraps a drop-down-only combo box bound to an in-memory table of machine IDs and
 * names built for one node. SetInitParameter stores the node and machine IDs and rebuilds the
 * list. It falls back to the first listed machine when the stored ID is absent. While that rebuild
 * runs, an initializing flag stops the selection handler from reacting. At other times a selection
 * updates MachineID and is passed on through SelectedIndexChanged.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace DradeVia.Symbol.Controls
{
   /// <summary>
   /// 機種一覧選択用のドロワゾーンのサブクラス
   /// </summary>
   public class MachineDropDownList : UserControl
   {
      /// <summary>
      /// m_bInitializing: 主初期化中はTRUE、通常はFALSE
      /// </summary>
      private bool                  m_bInitializing;
      /// <summary>
      /// m_node_id: NodeID
      /// </summary>
      private int                   m_node_id;
      /// <summary>
      /// m_machine_id: 機種ID
      /// </summary>
      private int                   m_machine_id;
      /// <summary>
      /// ドロップダウンリスト
      /// </summary>
      private ComboBox              ucDropDownList;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;
      /// <summary>
      /// イベント
      /// </summary>
      public event EventHandler     SelectedIndexChanged;

      /// <summary>
      /// 機種一覧用テーブル
      /// </summary>
      private DataTable             m_dtTmpMachine = new DataTable();

      /// <summary>
      /// コンストラクタ
      /// </summary>
      public MachineDropDownList()
      {
         // InitializeComponent must run first because InitializeControls binds the combo box it
         // creates.
         this.InitializeComponent();

         this.InitializeControls();
      }

      #region Component Designer generated code
      /// <summary> 
      /// 使用されているリソースに後処理を実行します。
      /// </summary>
      /// <param name="disposing">マネージ リソースが破棄される場合は true を指定し、その他の場合は false を指定します。</param>
      protected override void Dispose( bool disposing )
      {
         if( disposing ){
            if(components != null){
               components.Dispose();
            }
         }

         base.Dispose( disposing );
      }


      /// <summary>
      /// 部品の動的生成
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineDropDownList));
         this.ucDropDownList = new System.Windows.Forms.ComboBox();
         this.SuspendLayout();
         // 
         // ucDropDownList
         // 
         this.ucDropDownList.AccessibleDescription = resources.GetString("ucDropDownList.AccessibleDescription");
         this.ucDropDownList.AccessibleName = resources.GetString("ucDropDownList.AccessibleName");
         this.ucDropDownList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucDropDownList.Anchor")));
         this.ucDropDownList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucDropDownList.BackgroundImage")));
         this.ucDropDownList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucDropDownList.Dock")));
         this.ucDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.ucDropDownList.Enabled = ((bool)(resources.GetObject("ucDropDownList.Enabled")));
         this.ucDropDownList.Font = ((System.Drawing.Font)(resources.GetObject("ucDropDownList.Font")));
         this.ucDropDownList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucDropDownList.ImeMode")));
         this.ucDropDownList.IntegralHeight = ((bool)(resources.GetObject("ucDropDownList.IntegralHeight")));
         this.ucDropDownList.ItemHeight = ((int)(resources.GetObject("ucDropDownList.ItemHeight")));
         this.ucDropDownList.Location = ((System.Drawing.Point)(resources.GetObject("ucDropDownList.Location")));
         this.ucDropDownList.MaxDropDownItems = ((int)(resources.GetObject("ucDropDownList.MaxDropDownItems")));
         this.ucDropDownList.MaxLength = ((int)(resources.GetObject("ucDropDownList.MaxLength")));
         this.ucDropDownList.Name = "ucDropDownList";
         this.ucDropDownList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucDropDownList.RightToLeft")));
         this.ucDropDownList.Size = ((System.Drawing.Size)(resources.GetObject("ucDropDownList.Size")));
         this.ucDropDownList.TabIndex = ((int)(resources.GetObject("ucDropDownList.TabIndex")));
         this.ucDropDownList.Text = resources.GetString("ucDropDownList.Text");
         this.ucDropDownList.Visible = ((bool)(resources.GetObject("ucDropDownList.Visible")));
         this.ucDropDownList.SelectedIndexChanged += new System.EventHandler(this.ucDropDownList_SelectedIndexChanged);
         // 
         // MachineDropDownList
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.ucDropDownList);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "MachineDropDownList";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ResumeLayout(false);

	  }
      #endregion

      #region Setting Value

      /// <summary>
      /// デフォルト値の決定:
      /// </summary>
      private void SetDefaultValue()
      {
         // Does nothing until the table layer reports it is initialized, so an early
         // SetInitParameter stores the IDs but leaves the list unfilled.
         if( ! ObsaTia.Class.TableManager.IsInitialized )
            return;

         // Refilling the bound table and assigning SelectedValue can fire the combo box's
         // SelectedIndexChanged. The flag makes the handler ignore those events, and finally
         // clears it even if filling throws.
         this.m_bInitializing = true;
         try{
            // A node ID of zero or less empties the list instead of querying. For example,
            // SetInitParameter(0, 5) shows no rows and MachineID stays 5.
            if( this.m_node_id > 0 )
               ObsaTia.Class.T_ConnectPLC.MakeMachineRecordForSymbolSheet(
                  this.m_dtTmpMachine, this.m_node_id);
            else
               this.m_dtTmpMachine.Clear();

            // If the stored machine ID is not among the listed models and at least one model
            // exists, the first row's ID is adopted. The ID is then pushed to the combo box,
            // including when the table is empty.
            if( ! ObsaTia.Class.TableManager.IsContainValue(
               this.m_dtTmpMachine, 0, this.m_machine_id)
               && this.m_dtTmpMachine.Rows.Count > 0 ){
               this.m_machine_id = (int) this.m_dtTmpMachine.Rows[0]["ID"];
            }
            this.ucDropDownList.SelectedValue = this.m_machine_id;
         }
         finally{
            this.m_bInitializing = false;
         }
      }
      #endregion

      #region Initializer

      /// <summary>
      /// コントロール群の初期化
      /// </summary>
      private void InitializeControls()
      {
         // These names must match DisplayMember, ValueMember and the "ID" lookup in
         // SetDefaultValue. ID is Int32, so the int casts of row values and SelectedValue hold.
         this.m_dtTmpMachine.Columns.Add("ID", typeof (System.Int32));
         this.m_dtTmpMachine.Columns.Add("Name", typeof (System.String));

         // The table is bound once, so later refills of the same table update the list without
         // binding again.
         this.ucDropDownList.DataSource = this.m_dtTmpMachine;
         this.ucDropDownList.DisplayMember = "Name";
         this.ucDropDownList.ValueMember = "ID";
      }
      #endregion

      #region Public Methods

      /// <summary>
      /// After this call MachineID may differ from machine_id when that ID is not in the node's
      /// list and the list has rows.
      /// </summary>
      public void SetInitParameter(int node_id, int machine_id)
      {
         this.m_node_id    = node_id;
         this.m_machine_id = machine_id;

         this.SetDefaultValue();
      }
      #endregion

      #region Event handler

      private void ucDropDownList_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Ignores changes caused by SetDefaultValue, so subscribers hear only selections made
         // after initialization.
         if( this.m_bInitializing )
            return;

         if( this.ucDropDownList.SelectedValue == null )
            return;   // データバインドが終っていない場合に発生

         // The event is raised with the inner combo box, not this control, as sender.
         this.m_machine_id = (int) this.ucDropDownList.SelectedValue;

         if( this.SelectedIndexChanged != null )
            this.SelectedIndexChanged(sender, e);
      }
      #endregion

      #region Properties

      /// <summary>
      /// NODE IDの取得
      /// </summary>
      public int NodeID{
         get{
            return m_node_id;
         }
      }

      /// <summary>
      /// 機種IDの取得
      /// </summary>
      public int MachineID{
         get{
            return m_machine_id;
         }
      }

      /// <summary>
      /// ドロップダウンリストの取得
      /// </summary>
      public ComboBox InnerComboBox{
         get{
            // Selections made through this combo box go through the same handler and update
            // MachineID.
            return this.ucDropDownList;
         }
      }
      #endregion
   }

}
