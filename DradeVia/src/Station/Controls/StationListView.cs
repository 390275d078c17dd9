/*
 * Shows the stations as a two-column list view (name and converted IP address), where each item's
 * Tag holds the node ID as an int and every lookup, selection and copy casts it back.
 * MakeStationList rebuilds the items from the NodeProperty table, and AddStationList,
 * ChangeNodeProperty and EraseNodeFromView keep single rows in step. A selection the user makes is
 * pushed to StationMain, while SetCurrentStationID applies a selection coming the other way; both,
 * and the rebuild, go through the same request lock object. Copy, cut and paste (keys, context
 * menu or the edit-operate interface) build a NodeID filter over the selection and hand the rows
 * to StationManager or CopyManager.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ObsaTia;
using ObsaTia.Class;
using APSTEnv;
using System.Data;

namespace DradeVia.Station.Controls
{
	/// <summary>
	/// StationListView の概要の説明です。
	/// </summary>
	public class StationListView : System.Windows.Forms.ListView, ObsaTia.Interface.IEditOperate
	{
		///////////////////////////////////////////////////////////////////
		//
		//	インスタンス変数
		//
		///////////////////////////////////////////////////////////////////
		private System.Windows.Forms.ContextMenu cMenu = new System.Windows.Forms.ContextMenu();
		/// <summary>
		/// Request lock shared by OnSelectedIndexChanged, SetCurrentStationID and MakeStationList;
		/// each Unlock here is reached only after a successful CheckLock or an explicit Lock.
		/// </summary>
		private ReqestSemaphore m_ReqForChangeCurStationID = new ReqestSemaphore();
		///// <summary>
		///// 必要なデザイナ変数です。
		///// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Raised from the "add" context menu item; the list itself adds nothing.
		/// </summary>
		public event EventHandler NodeAddClick;
		/// <summary>
		/// Raised after a paste has rebuilt the list.
		/// </summary>
		public event EventHandler PastNode;

		///////////////////////////////////////////////////////////////////
		//
		//	メソッド
		//
		///////////////////////////////////////////////////////////////////
		public StationListView()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Adds the columns and the context menu after the designer setup.
			InitializeControls();
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// StationListView
			// 
			this.HideSelection = false;
		}
		#endregion

		
		#region override や イベントハンドラ
		///////////////////////////////////////////////////////////////////
		//
		//	override や イベントハンドラ
		//
		///////////////////////////////////////////////////////////////////
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Ctrl with X, C or Y runs Cut, Copy or Paste and marks the key handled.
			if(e.Control)
			{
				switch(e.KeyCode)
				{
					case Keys.X:		//切り取り
						this.Cut();
						e.Handled = true;
						break;
					case Keys.C:		//コピー
						this.Copy();
						e.Handled = true;
						break;
					case Keys.Y:		//貼り付け
						this.Paste();
						e.Handled = true;
						break;
				}
			}

			// Left and Right arrows are marked handled before the base call.
			if(e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
				e.Handled = true;

			base.OnKeyDown(e);
		}

		/// <summary>
		/// Forwards the selected node ID to StationMain only when the lock check passes and the
		/// control has focus, so selection changes made while another path holds the lock, or
		/// without focus, are not sent on.
		/// </summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (this.m_ReqForChangeCurStationID.CheckLock())
			{
				if (this.ContainsFocus)
				{
					int stationID = this.SelectedStationID; 
					// With nothing selected SelectedStationID yields 0, which is passed on as is.
					StationMain.theStation.SetCurrentStationID(stationID, false);
				}
				this.m_ReqForChangeCurStationID.Unlock();
			}
			base.OnSelectedIndexChanged (e);
		}
		#endregion

		#region ソート
		/// <summary>
		/// Each click sorts ascending by the text of the clicked column through a fresh comparer,
		/// so clicking the same column twice gives the same order.
		/// </summary>
		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
		
			this.ListViewItemSorter = new ListViewItemComparer(e.Column);
			this.Sort();	
			base.OnColumnClick (e);
		}
		#endregion

		#region コンテキストメニューイベントハンドラ
		///////////////////////////////////////////////////////////////////
		//
		//	コンテキストメニューイベントハンドラ
		//
		///////////////////////////////////////////////////////////////////
		private void cMenu_Popup(object sender, EventArgs e)
		{
			// Indexes follow ContextMenuNumber, which must match the order items are added in
			// InitializeControls.
			cMenu.MenuItems[(int)ContextMenuNumber.NodeDelete].Enabled = this.IsSelect;
			cMenu.MenuItems[(int)ContextMenuNumber.NodeCopy].Enabled = this.CanCopy();
			cMenu.MenuItems[(int)ContextMenuNumber.NODE_PASTE].Enabled = this.CanPaste();
		}

		private void MenuNodeAddClick(object sender, EventArgs e)
		{
			if (this.NodeAddClick != null)
			{
				this.NodeAddClick (this, e);
			}			
		}

		private void MenuNodeDeleteClick(object sender, EventArgs e)
		{
			this.SelectedNodeDelete(true);
		}
		
		private void MenuNodeCopyClick(object sender, EventArgs e)
		{
			this.Copy();
		}

		private void MenuNodePasteClick(object sender, EventArgs e)
		{
			this.Paste();
		}
		#endregion
		
		///////////////////////////////////////////////////////////////////
		//
		//	public プロパティ
		//
		///////////////////////////////////////////////////////////////////
		#region public プロパティ
		public bool IsSelect
		{
			// True when at least one item is selected.
			get{if (this.SelectedItems.Count>0) return true; return false;}
		}
		public int SelectedStationID
		{
			get
			{
				// 0 stands for no selection; with several selected, only the first selected item's
				// ID is returned.
				if (this.SelectedItems.Count == 0)
				{
					return 0;
				}
				return (int)this.SelectedItems[0].Tag;
			}
		}

		/// <summary>
		/// Selects exactly the items whose Tag equals iNodeID and clears all others; duplicates
		/// with the same ID would all be selected.
		/// </summary>
		public void SetCurrentStationID(int iNodeID)
		{
			if (this.m_ReqForChangeCurStationID.CheckLock())
			{
				foreach ( ListViewItem lvItem in this.Items)
				{
					if (iNodeID == (int)lvItem.Tag)
					{
						lvItem.Selected = true;
					}
					else
					{
						lvItem.Selected = false;
					}
				}
				this.m_ReqForChangeCurStationID.Unlock();
			}

		}
		/// <summary>
		/// Linear search on the Tag node ID; returns the first match or null.
		/// </summary>
		public ListViewItem FindItem(int id)
		{
			ListView.ListViewItemCollection lvItems = this.Items;
			foreach (ListViewItem lvItem in lvItems)
			{
				if ((int)lvItem.Tag == id)
				{
					return lvItem;
				}
			}
			return null;
		}

		/// <summary>
		/// With nothing selected it shows an information message and deletes nothing; otherwise all
		/// selected IDs go to StationMain in one DelNodes call, with the flag passed through
		/// unchanged.
		/// </summary>
		public void SelectedNodeDelete(bool fWithMassage)
		{
			if (this.SelectedItems.Count == 0 )
			{
				MessageManager.InformationMessage(MMK.NODE_DELETE,MMK.NODE_NOT_SELECTED);
				return;
			}

			int[] iNodeID = new int[this.SelectedItems.Count];
			int i = 0;
			foreach ( ListViewItem lvItem in this.SelectedItems)
			{
				iNodeID[i++] =  (int)lvItem.Tag;
			}
			StationMain.theStation.DelNodes(iNodeID, fWithMassage);
		}

		public void MakeStationList()
		{
			// Held over the clear and refill so the selection changes they cause are not forwarded
			// through OnSelectedIndexChanged.
			this.m_ReqForChangeCurStationID.Lock();
			this.Items.Clear();
			// If the tables are not initialized the list is simply left empty.
			if (TableManager.IsInitialized)
			{
				DataRow[] rows = T_NodeProperty.SortNodeName (TableManager.NPJTables.NodeProperty);
				foreach (DataRow row in rows)
				{
					this.AddStationList(row);
				}
			}
			this.m_ReqForChangeCurStationID.Unlock();
		}

		/// <summary>
		/// Updates the name and address text of the item whose Tag matches the row's NodeID; a row
		/// with no item in the list changes nothing.
		/// </summary>
		public void ChangeNodeProperty(DataRow row)
		{
			if (row != null)
			{
				T_NodeProperty np = new T_NodeProperty();
				np.Row = row;

				foreach ( ListViewItem lvItem in this.Items)
				{
					if ((int)lvItem.Tag == np.NodeID)
					{
						lvItem.Text = np.My;
						// SubItems[1] is the IP address column added in AddStationList.
						lvItem.SubItems[1].Text = ObsaTia.Data.StringOperator.AddressConvert(np.IPAdr);
						break;
					}
				}
			}
		}
		public void AddStationList(DataRow row)
		{
			if (row != null)
			{
				// The sorter is detached while adding because the comparer reads SubItems[col],
				// and the address sub-item is added only after Items.Add; setting the sorter back
				// sorts the list again with the new item in place.
				IComparer svc = this.ListViewItemSorter;
				this.ListViewItemSorter = null;
				T_NodeProperty np = new T_NodeProperty(row);
				ListViewItem lvi = this.Items.Add(np.My);
				lvi.Tag = np.NodeID;
				lvi.SubItems.Add(ObsaTia.Data.StringOperator.AddressConvert(np.IPAdr));
				this.ListViewItemSorter = svc;
			}
		}

		public void EraseNodeFromView(int iNodeID)
		{
			ListViewItem lvi = this.FindItem(iNodeID);
			if (lvi!= null)
			{
				this.Items.Remove(lvi);
			}
		}
		#endregion
		#region private メソッド
		///////////////////////////////////////////////////////////////////
		//
		//	private メソッド
		//
		///////////////////////////////////////////////////////////////////
		
		private void InitializeControls()
		{
			// Column 0 is the station name and column 1 the address, matching the sub-items built
			// in AddStationList.
			this.Columns.Add(StringManager.GetString(SMK.STATION),		100,HorizontalAlignment.Left);
			this.Columns.Add(StringManager.GetString(SMK.IPADDRESS),	100,HorizontalAlignment.Center);

			this.ContextMenu = cMenu;
			cMenu.Popup += new EventHandler(this.cMenu_Popup);
			cMenu.MenuItems.Add(StringManager.GetString(ContextMenuNumber.NodeAdd.ToString()), 
				new EventHandler(this.MenuNodeAddClick));
			cMenu.MenuItems.Add(StringManager.GetString(ContextMenuNumber.NodeDelete.ToString()), 
				new EventHandler(this.MenuNodeDeleteClick));
			// The "-" separator fills the Separator1 slot so that NodeCopy and NODE_PASTE keep
			// indexes 3 and 4.
			cMenu.MenuItems.Add("-");
			cMenu.MenuItems.Add(StringManager.GetString(ContextMenuNumber.NodeCopy.ToString()), 
				new EventHandler(this.MenuNodeCopyClick));
			cMenu.MenuItems.Add(StringManager.GetString(ContextMenuNumber.NODE_PASTE.ToString()), 
				new EventHandler(this.MenuNodePasteClick));
		}



		/// <summary>
		/// Lists each selected name on its own line in a yes/no confirmation; only Cut uses it.
		/// </summary>
		private bool DeleteMessage()
		{
			string msg="";
			foreach ( ListViewItem lvItem in this.SelectedItems)
			{
				msg += lvItem.Text + "\n";
			}

			if (MessageManager.YesNoMessage(MMK.NODE_DELETE,MMK.DELETE_MESSAGE,msg)) return true;
			return false;
		}

		#endregion

		#region IEditOperator メンバ

		public bool CanCopy()
		{
			if (this.IsSelect)
			{
				return true;
			}
			return false;
		}

		public bool CanCut()
		{
			return this.CanCopy();
		}

		/// <summary>
		/// Paste is possible only when the clipboard holds node-group data.
		/// </summary>
		public bool CanPaste()
		{
			if (CopyManager.CheckClipboard() == ClipDataType.NodeGroup)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Undo and redo are never offered; Undo and Redo below do nothing.
		/// </summary>
		public bool CanUndo()
		{
			return false;
		}

		public bool CanRedo()
		{
			return false;
		}

		public void Copy()
		{
			if (this.CanMakeClipboardData())
			{
				CopySub();
			}
		}

		public void Cut()
		{
			// Order matters: the tag check runs before the confirmation, and nothing is copied or
			// deleted unless both pass; the delete then runs without its own message because the
			// user has already confirmed.
			if (this.CanCut() && this.CanMakeClipboardData() && this.DeleteMessage())
			{									   
				CopySub();
				this.SelectedNodeDelete(false);
			}
		}

		public void Paste()
		{
			if (this.CanPaste())
			{
				CopyManager cm = new CopyManager();
				cm.NodeGroupPaste();
				// The list is rebuilt from the table after pasting rather than adding single
				// items.
				this.MakeStationList();
				if (PastNode != null)
				{
					PastNode(this, new EventArgs());
				}

			}
		}

		public void Undo()
		{
		}

		public void Redo()
		{
		}

		#endregion

		#region PrivateMethod
		/// <summary>
		/// Builds a DataTable filter such as "NodeID = 3 Or NodeID = 7" for items tagged 3 and 7,
		/// then copies the matching NodeProperty rows together with the ConnectDriver and
		/// ConnectPLC tables.
		/// </summary>
		private void CopySub()
		{
			if (this.IsSelect)  
			{
				string filterString="";
				foreach (ListViewItem lvItem in this.SelectedItems)
				{
					if (filterString != "")
					{
						filterString += " Or ";
					}
					filterString += NodePropertyColumn.NodeID.ToString()+
						" = " + ((int)lvItem.Tag).ToString() ;
				}
				if (filterString != "")
				{
					DataRow[] rows = TableManager.NPJTables.NodeProperty.Select(filterString);
					StationManager.NodePropertyCopy(rows,TableManager.NPJTables.ConnectDriver, TableManager.NPJTables.ConnectPLC);
				}
			}
		}
		/// <summary>
		/// Builds the same NodeID filter as CopySub and allows copying unless more than one row
		/// matches and any of them carries TagData.
		/// </summary>
		private bool CanMakeClipboardData()
		{
			bool ret=false;
			if (this.IsSelect)  
			{
				string filterString="";
				foreach (ListViewItem lvItem in this.SelectedItems)
				{
					if (filterString != "")
					{
						filterString += " Or ";
					}
					filterString += NodePropertyColumn.NodeID.ToString()+
						" = " + ((int)lvItem.Tag).ToString() ;
				}


				// Nodepropertyの中からタグデータを保持している場合は複数選択できないので、
				// チェックをかける
				T_NodeProperty np;
				if (filterString != "")
				{
					DataRow[] rows = TableManager.NPJTables.NodeProperty.Select(filterString);
					string names = "";
					bool fHasTag = false;
					foreach (DataRow row in rows)
					{
						np = new T_NodeProperty(row);
						if (np.TagData != null && np.TagData.Length > 0)
						{
							names += (names.Length==0?"":", ")+np.My;
							fHasTag = true;
						}
					}

					// Example: two selected nodes where one has TagData gives a message naming
					// that node and false; a single node with TagData is allowed.
					if (rows.Length > 1 && fHasTag != false)
					{
						MessageManager.InformationMessage(MMK.COPY_CUT_NODE, MMK.CANNOT_MULTIPLE_COPY_CUT_NODEWITHTAG, names);
						ret = false;
					}
					else
					{
						ret = true;
					}
				}
				else
				{
					ret = false;
				}
			}

			return ret;
		 }
		#endregion

		#region ListViewItemTag

		/// <summary>
		/// Ascending ordinal-by-culture string comparison of one column's text; the default
		/// constructor uses column 0.
		/// </summary>
		private class ListViewItemComparer : IComparer
		{
			private int col;
			public ListViewItemComparer()
			{
				col = 0;
			}
			public ListViewItemComparer(int column)
			{
				col = column;
			}
			public int Compare(Object x, Object y)
			{
				return String.Compare(((ListViewItem)x).SubItems[col].Text, 
					((ListViewItem)y).SubItems[col].Text);
			}
		}
		#endregion

		/// <summary>
		/// Positions of the context menu items, including the separator.
		/// </summary>
		private enum ContextMenuNumber
		{
			NodeAdd=0,
			NodeDelete,
			Separator1,
			NodeCopy,
			NODE_PASTE
		}

	}
}
