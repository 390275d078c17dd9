/*
 * Shows the rows of the CommandList table that match a filter expression as a vertical stack of
 * CommandTableItem controls inside one panel, which this control scrolls. Setting RowFilter
 * rebuilds the stack through SetCommandTableItems, which reuses existing items, marks the first
 * item current and clears the rest. The item list field and the panel's child collection get the
 * same items in the same order, so index-based members read the panel while others read the list.
 * The geometry members convert item positions into this control's coordinates, and ItemScrolled
 * tells listeners when the panel has moved.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ObsaTia.Class;
using ObsaTia.Data;
using ObsaTia.Controls;

namespace DradeVia.Action
{
	/// <summary>
	/// ActionTriggerList の概要の説明です。
	/// </summary>
	public class ActionTriggerList : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Holds every item control; its height is set to the summed item heights, and when this
        /// control scrolls it, its Top becomes negative, which the visibility and coordinate
        /// members subtract out.
        /// </summary>
        private System.Windows.Forms.Panel pnlTriggerList;
        /// <summary> 必要なデザイナ変数です。</summary>
        private System.ComponentModel.Container components = null;
        #region イベント
        /// <summary>
        /// Raised from pnlTriggerList_Move, with this control as sender, each time the panel's
        /// location changes.
        /// </summary>
        public event EventHandler ItemScrolled;
        #endregion//イベント
        #region local variable
        /// <summary>
        /// Empty means no items are shown; any other value is passed as the filter expression to
        /// DataTable.Select on CommandList.
        /// </summary>
        private string m_szRowFilter = "";
        /// <summary>
        /// Items in display order, top to bottom, matching the panel's Controls order; CurrentItem,
        /// TopItemBottom and BottomItemTop read this list rather than the panel.
        /// </summary>
        private ArrayList m_alCommandTableItem = new ArrayList();
        #endregion//local variable
        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ActionTriggerList()
        {
            InitializeComponent();
        }
        #endregion//constructor
        #region Dispose
        /// <summary> 使用中のリソースをすべてクリーンアップします。</summary>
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
        #endregion//Dispose
        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ActionTriggerList));
            this.pnlTriggerList = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlTriggerList
            // 
            this.pnlTriggerList.AccessibleDescription = resources.GetString("pnlTriggerList.AccessibleDescription");
            this.pnlTriggerList.AccessibleName = resources.GetString("pnlTriggerList.AccessibleName");
            this.pnlTriggerList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlTriggerList.Anchor")));
            this.pnlTriggerList.AutoScroll = ((bool)(resources.GetObject("pnlTriggerList.AutoScroll")));
            this.pnlTriggerList.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlTriggerList.AutoScrollMargin")));
            this.pnlTriggerList.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlTriggerList.AutoScrollMinSize")));
            this.pnlTriggerList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTriggerList.BackgroundImage")));
            this.pnlTriggerList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlTriggerList.Dock")));
            this.pnlTriggerList.Enabled = ((bool)(resources.GetObject("pnlTriggerList.Enabled")));
            this.pnlTriggerList.Font = ((System.Drawing.Font)(resources.GetObject("pnlTriggerList.Font")));
            this.pnlTriggerList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlTriggerList.ImeMode")));
            this.pnlTriggerList.Location = ((System.Drawing.Point)(resources.GetObject("pnlTriggerList.Location")));
            this.pnlTriggerList.Name = "pnlTriggerList";
            this.pnlTriggerList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlTriggerList.RightToLeft")));
            this.pnlTriggerList.Size = ((System.Drawing.Size)(resources.GetObject("pnlTriggerList.Size")));
            this.pnlTriggerList.TabIndex = ((int)(resources.GetObject("pnlTriggerList.TabIndex")));
            this.pnlTriggerList.Text = resources.GetString("pnlTriggerList.Text");
            this.pnlTriggerList.Visible = ((bool)(resources.GetObject("pnlTriggerList.Visible")));
            this.pnlTriggerList.Move += new System.EventHandler(this.pnlTriggerList_Move);
            // 
            // ActionTriggerList
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pnlTriggerList);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ActionTriggerList";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);
        }
        #endregion//コンポーネント デザイナで生成されたコード
        #region property
        /// <summary>
        /// 指定したインデックス番号の CommandTableItem を取得します。
        /// </summary>
        /// <param name="index">インデックス番号</param>
        /// <returns>CommandTableItemクラス</returns>
        public CommandTableItem this[int index]
        {
            get
            {
                // An out-of-range index, including a negative one, yields null rather than
                // throwing.
                if (index >= 0 && index < this.pnlTriggerList.Controls.Count)
                {
                    return (CommandTableItem)this.pnlTriggerList.Controls[index];
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// 対象 DataTable をフィルタリングするための式を取得または設
        /// 定します。
        /// </summary>
        /// <value>DataRow の選択に使用される式 (文字列)</value>
        public string RowFilter
        {
            get
            {
                return this.m_szRowFilter;
            }
            set
            {
                // The field is stored before rebuilding because SetCommandTableItems reads it;
                // assigning the same value again still rebuilds every item.
                this.m_szRowFilter = value;
                this.SetCommandTableItems();
            }
        }
        /// <summary>
        /// コレクション内の要素の数を取得します。
        /// </summary>
        /// <value>コレクション内の要素数。</value>
        public int Count
        {
            get
            {
                // Counts controls in the panel, which can be fewer than the matching rows because
                // SetCommandTableItems adds at most 300.
                return this.pnlTriggerList.Controls.Count;
            }
        }
        /// <summary>
        /// カレントになっているアイテムの取得
        /// </summary>
        /// <value>カレントになっているアイテム</value>
        public CommandTableItem CurrentItem
        {
            get
            {
                // Scans top-down and returns the first item whose Current is set; null when the
                // list is empty or no item is current.
                for (int i = 0; i < this.m_alCommandTableItem.Count; i++)
                {
                    if (((CommandTableItem)this.m_alCommandTableItem[i]).Current == true)
                    {
                        return (CommandTableItem)this.m_alCommandTableItem[i];
                    }
                }

                return null;
            }
        }
        /// <summary>
        /// 現在見ることができるアイテム数を取得
        /// </summary>
        /// <value>コレクション内の要素数</value>
        public int IntoViewCount
        {
            get
            {
                int iResult = 0;
                // The visible band in panel coordinates runs from -pnlTriggerList.Top to Height -
                // pnlTriggerList.Top; with the panel at Top -50 and this control 100 high, an item
                // counts when its Bottom is at least 50 and its Top at most 150, so partly shown
                // items at either edge count.
                for (int i = 0; i < this.pnlTriggerList.Controls.Count; i++)
                {
                    //先頭のアイテムがほんの少し見えて、
                    if (this.pnlTriggerList.Controls[i].Bottom >= 0 - this.pnlTriggerList.Top
                        && this.pnlTriggerList.Controls[i].Top <= this.Height - this.pnlTriggerList.Top)
                    {
                        iResult++;
                    }
                    // Items are stacked by index, so once one starts below the band every later
                    // one does too and the scan can stop.
                    if (this.pnlTriggerList.Controls[i].Top > this.Height - this.pnlTriggerList.Top)
                    {
                        break;
                    }
                }
                return iResult;
            }
        }
        /// <summary>
        /// トップアイテムの底位置を取得
        /// </summary>
        /// <value>トップアイテムの底位置。</value>
        public int TopItemBottom
        {
            get
            {
                // The first item's Bottom is shifted by the panel's Top into this control's
                // coordinates; with the panel at -50 and a first item 20 high this gives -30. An
                // empty list reports 0.
                if (this.m_alCommandTableItem.Count > 0)
                {
                    return this.pnlTriggerList.Top + ((CommandTableItem)this.m_alCommandTableItem[0]).Bottom;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// ボトムアイテムの上位置を取得
        /// </summary>
        /// <value>ボトムアイテムの上位置。</value>
        public int BottomItemTop
        {
            get
            {
                if (this.m_alCommandTableItem.Count > 0)
                {
                    // Top of the last item, shifted the same way by the panel's Top.
                    return this.pnlTriggerList.Top + ((CommandTableItem)this.m_alCommandTableItem[this.m_alCommandTableItem.Count - 1]).Top;
                }
                else
                {
                    return 0;
                }
            }
        }
        #endregion//property
        #region method
        /// <summary>
        /// 引数のアイテムが表示されているかどうかを調べます。
        /// </summary>
        /// <param name="index">表示されているかどうかを調べるアイテムのインデックス。</param>
        /// <returns>表示されている場合は true。</returns>
        public bool IsIntoView(int index)
        {
            // Uses the same visible band as IntoViewCount, with a range check first so an invalid
            // index returns false instead of throwing.
            if (index >= 0 && index < this.pnlTriggerList.Controls.Count 
                && this.pnlTriggerList.Controls[index].Bottom >= 0 - this.pnlTriggerList.Top
                && this.pnlTriggerList.Controls[index].Top <= this.Height - this.pnlTriggerList.Top)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 引数のアイテムのコネクタ座標を取得します。
        /// </summary>
        /// <param name="index">座標を取得するアイテムのインデックス。</param>
        /// <returns>そのアイテムのコネクタ座標</returns>
        public Point GetConnectPoint(int index)
        {
            if (index >= 0 && index < this.pnlTriggerList.Controls.Count)
            {
                // Starts from the connector position in the item's own coordinates and adds the
                // offset of each enclosing container in turn.
                Point connectPoint = ((CommandTableItem)this.pnlTriggerList.Controls[index]).ConnectorStartLocation;
                //CommandTableItemのコネクタ開始位置
                connectPoint.X += ((CommandTableItem)this.pnlTriggerList.Controls[index]).Left;
                //pnlTriggerListの位置
                connectPoint.X += this.pnlTriggerList.Left;
                // Example: a connector at X 10 in an item at Left 0 inside a panel at Left 0 ends
                // at X 10, or at 10 plus the system scroll bar width when the panel is taller than
                // this control.
                if(this.Height < pnlTriggerList.Height)
                {
                    //垂直スクロールバー分の横幅。<--ActionTriggerListに縦のスクロールバーが表示されている
                    connectPoint.X += SystemInformation.VerticalScrollBarWidth;
                }
                connectPoint.Y += ((CommandTableItem)this.pnlTriggerList.Controls[index]).Top;
                // Adding the panel's Top, negative when scrolled, makes Y relative to this
                // control's visible area, so it falls outside 0 to Height for items scrolled out
                // of view.
                connectPoint.Y += this.pnlTriggerList.Top;

                return connectPoint;
            }
            else
            {
                // An invalid index gives the origin, not an exception.
                return new Point(0, 0);
            }
        }
        /// <summary>
        /// ActionTriggerList内に保持しているアイテム数を調整し、その内容を指定されたものにします。
        /// </summary>
        private void SetCommandTableItems()
        {
            // The wait cursor stays until the last line, covering the select and the creation and
            // removal of item controls.
            Cursor.Current = Cursors.WaitCursor;
            // An empty filter tears everything down: each handler is detached before its item is
            // disposed, both collections are emptied, and the panel height goes to 0.
            if (this.m_szRowFilter == "")
            {
                foreach (CommandTableItem item in this.m_alCommandTableItem)
                {
                    item.ItemCurrent -= new EventHandler(this.ItemCurrentChanged);
                    item.Dispose();
                }
                this.pnlTriggerList.Controls.Clear();
                this.m_alCommandTableItem.Clear();
                this.pnlTriggerList.Height = 0;
            }
            else if (TableManager.NPJTables.CommandList != null)
            {
                // Reached only when CommandList exists; with a non-empty filter and no table the
                // current items are left as they are.
                DataRow[] drCommandList = TableManager.NPJTables.CommandList.Select(this.m_szRowFilter);
                int iIndex;

                //格納しているアイテム数を番号リストに合わせて調整する（数が多い場合の処理）
                for (iIndex = this.m_alCommandTableItem.Count - 1; iIndex >= drCommandList.Length; iIndex--)
                {
                    // The loop walks from the end so removing by index does not shift entries
                    // still to be visited; 5 items and 3 rows remove indices 4 and then 3.
                    this.pnlTriggerList.Controls.Remove((CommandTableItem)this.m_alCommandTableItem[iIndex]);
                    ((CommandTableItem)this.m_alCommandTableItem[iIndex]).ItemCurrent -= new EventHandler(this.ItemCurrentChanged);
                    ((CommandTableItem)this.m_alCommandTableItem[iIndex]).Dispose();
                    this.m_alCommandTableItem.Remove(this.m_alCommandTableItem[iIndex]);
                }
                //格納しているアイテム数を番号リストに合わせて調整する（数が少ない場合の処理）
                for (int i = this.m_alCommandTableItem.Count; i < drCommandList.Length; i++)
                {
                    //一度に表示できるのは約300
                    if (this.pnlTriggerList.Controls.Count >= 300)
                    {
                        // The cap counts panel controls, so with 500 matching rows only the first
                        // 300 get items and Count stays at 300.
                        break;
                    }
                    // ArrayList.Add returns the new index, which the following lines use to hook
                    // the item to ItemCurrentChanged and stretch it to the panel width.
                    iIndex = this.m_alCommandTableItem.Add(new CommandTableItem());
                    ((CommandTableItem)this.m_alCommandTableItem[iIndex]).ItemCurrent += new EventHandler(this.ItemCurrentChanged);
                    ((CommandTableItem)this.m_alCommandTableItem[iIndex]).Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                    ((CommandTableItem)this.m_alCommandTableItem[iIndex]).Width = this.pnlTriggerList.Width;
                    // Adding to the panel after the list keeps the panel's Controls order equal to
                    // the list order, which the index-based members rely on.
                    this.pnlTriggerList.Controls.Add((CommandTableItem)this.m_alCommandTableItem[iIndex]);
                }
                //CommandTableItemのTopプロパティ、Rowプロパティの調整
                int iItemsHeight = 0;
                // Stacks items top-down by accumulating heights and binds row i to item i; three
                // 20-pixel items get Tops 0, 20 and 40 and the panel becomes 60 high. The loop
                // stops at whichever of items or rows runs out first.
                for (int i = 0; i < this.m_alCommandTableItem.Count && i < drCommandList.Length; i++)
                {
                    ((CommandTableItem)this.m_alCommandTableItem[i]).Top = iItemsHeight;
                    iItemsHeight += ((CommandTableItem)this.m_alCommandTableItem[i]).Height;
                    ((CommandTableItem)this.m_alCommandTableItem[i]).Row = drCommandList[i];
                }
                //pnlTriggerListの高さ
                this.pnlTriggerList.Height = iItemsHeight;
            
                //アイテムのカレントを一つだけ入れる
                if (this.m_alCommandTableItem.Count > 0)
                {
                    ((CommandTableItem)this.m_alCommandTableItem[0]).Current = true;
                    // Every other item is cleared explicitly, so a reused item that was current
                    // before the rebuild loses that state.
                    for (int i = 1; i < this.m_alCommandTableItem.Count; i++)
                    {
                        ((CommandTableItem)this.m_alCommandTableItem[i]).Current = false;
                    }
                    // Scrolls so the first item, now current, is in view.
                    this.ScrollControlIntoView((CommandTableItem)this.m_alCommandTableItem[0]);
                }
            }
            // Reached on every path, including the empty-filter and missing-table ones.
            Cursor.Current = Cursors.Default;
        }
        #endregion//method
        #region event handler
        /// <summary>
        /// ActionTriggerListに登録されたCommandTableItemのカレントがtrueに設定された場合の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">パラメータ集</param>
        private void ItemCurrentChanged(object sender, EventArgs e)
        {
            //カレントの切り替えにより、別のCommandTableItemのカレントがfalseになる。
            for (int i = 0; i < this.pnlTriggerList.Controls.Count; i++)
            {
                // Every panel item other than the sender that is still current is cleared, leaving
                // the sender as the only current item; the sender is matched with Equals against
                // each control.
                if (sender.Equals(this.pnlTriggerList.Controls[i]) == false
                    && ((CommandTableItem)this.pnlTriggerList.Controls[i]).Current == true)
                {
                    ((CommandTableItem)this.pnlTriggerList.Controls[i]).Current = false;
                }
            }
        }
        /// <summary>
        /// pnlTriggerListが移動した場合の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">パラメータ集</param>
        private void pnlTriggerList_Move(object sender, System.EventArgs e)
        {
            // Forwards the panel's own EventArgs; nothing is raised when no handler is attached.
            if (this.ItemScrolled != null) this.ItemScrolled(this, e);
        }
        #endregion//event handler
	}
}
