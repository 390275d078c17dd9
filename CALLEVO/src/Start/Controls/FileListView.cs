/*
 * A ListView that lists the files of one directory by name, optionally adding a formatted size
 * column and a last-write-time column, and sorts by whichever column header is clicked. Changing
 * the directory, wildcard pattern, extension or column options immediately rebuilds the list
 * through Reset. A right-click menu offers Open only while items are selected, and choosing it
 * raises the same item-activate path as activating items directly.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using ObsaTia.Class;

namespace CALLEVO.Start.Controls
{
	/// <summary>
	/// ファイルリストビューコントロール。
	/// </summary>
	public class FileListView : System.Windows.Forms.ListView
	{
		private bool			m_bFileSize = false;
		private bool			m_bFileDateTime = false;
		private string			m_szDirectory = "";
		private string			m_szFilter = "*.*";
		private string			m_szExtension = "";
		/// <summary>
		/// -1 matches no real column index, so the first click on any header counts as a new column
		/// and sorts ascending.
		/// </summary>
		private int				m_iSortColumn = -1;
		/// <summary>
		/// Overwritten on the first header click, so this starting value is never used for a sort.
		/// </summary>
		private bool			m_bDescend = true;
		private ContextMenu		cMenu;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// コンテキストメニュー番号。
		/// </summary>
		private enum ContextMenuNumber
		{
			/// <summary>開く</summary>
			OPEN = 0,
		}

	
		/// <summary>
		/// ファイルリストビューコントロールの新しいインスタンスを初期化します。
		/// </summary>
		public FileListView()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
			// コンテキストメニュー初期化
			InitializeContextMenu();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary> 
		/// デザイナのサポートに必要なメソッドです。
		/// このメソッドの内容はコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			cMenu = new ContextMenu();
			//
			//cMenu
			//
			cMenu.Popup += new System.EventHandler(this.cMenu_Popup);
		}

		#region Original
		/// <summary>
		/// カラムがクリックされた時の処理を行います。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			// 前回クリック時と同じカラムかどうかを判定します。
			if(m_iSortColumn != Convert.ToInt32(e.Column))
			{
				// A different column restarts in ascending order; clicking column 1 twice gives
				// ascending and then descending.
				m_bDescend = false;
				m_iSortColumn = Convert.ToInt32(e.Column);
			}
			else
			{
				m_bDescend = !m_bDescend;
			}
			// Assigning a comparer makes the ListView sort its items once. Clearing it straight
			// after keeps that order, and items added by a later Reset appear unsorted.
			ListViewItemComparer lvItemCompare
				= new ListViewItemComparer(e.Column, m_bDescend);
			// カスタムソート関数に切り替えます
			ListViewItemSorter = lvItemCompare;
			//カスタムソート関数を解除します
			ListViewItemSorter = null;
			base.OnColumnClick(e);
		}


		//リストビューのカラムがクリックされた際のソート処理を行うアイテムコンパレイタークラス
		private class ListViewItemComparer : IComparer
		{
			private int col;
			private bool desc;

			/// <summary>
			/// The constructors taking no arguments or only a column leave desc false, which means
			/// ascending.
			/// </summary>
			public ListViewItemComparer()
			{
				col = 0;
			}

			public ListViewItemComparer(int column)
			{
				col = column;
			}


			public ListViewItemComparer(int column, bool sort)
			{
				col = column;
				desc = sort;
			}

			public int Compare(object x, object y)
			{
				// Compares the shown text, so dates in yyyy/MM/dd HH:mm:ss order by time, while
				// texts that both read as whole numbers, such as sizes, order by value.
				string sx = ((ListViewItem)x).SubItems[col].Text;
				string sy = ((ListViewItem)y).SubItems[col].Text;
				long lx, ly;
				int result;
				// Both texts must parse for a numeric compare. "1,234" and "567" compare as 1234
				// against 567, but if either one fails to parse, both are compared as strings.
				if(long.TryParse(sx, NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out lx)
					&& long.TryParse(sy, NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out ly))
					result = lx.CompareTo(ly);
				else
					result = String.Compare(sx, sy);
				// Negating the result reverses the order for descending sorts.
				if(desc)
				{
					return -result;
				}
				else
				{
					return result;
				}
			}
		}
		#endregion

		#region コンテキストメニューイベント
		/// <summary>
		/// コンテキストメニューポップアップ時のイベントです。
		/// </summary>
		/// <param name="sender">イベントハンドラです。</param>
		/// <param name="e">イベントデータです。</param>
		private void cMenu_Popup(object sender, System.EventArgs e)
		{
			// コンテキストメニュー表示制御
			cMenu.MenuItems[(int)ContextMenuNumber.OPEN].Visible	= this.SelectedItems.Count > 0 ? true : false;
		}		
		/// <summary>
		/// ファイルを開くコンテキストメニュー選択時のイベントです。
		/// </summary>
		/// <param name="sender">イベントハンドラです。</param>
		/// <param name="e">イベントデータです。</param>
		private void MenuItemOpenClick(object sender, EventArgs e)
		{
			// Goes through the base ItemActivate handling, so ItemActivate subscribers react as
			// they would to activating the items directly.
			base.OnItemActivate(e);
		}
		#endregion

		#region Function
		/// <summary>
		/// カレントディレクトリを取得、設定します。
		/// </summary>
		public string CurrentDirectory
		{
			get
			{
				return m_szDirectory;
			}

			set
			{
				// A path that does not exist is ignored, keeping the old directory and the current
				// list.
				if(Directory.Exists(value))
				{
					m_szDirectory = value;
					this.Reset();
				}
			}
		}
		/// <summary>
		/// 文字列フィルタを取得、設定します。
		/// </summary>
		/// <remarks>
		/// 規定値は"*.*"です。
		/// </remarks>
		public string Filter
		{
			get
			{
				return m_szFilter;
			}
			set
			{
				m_szFilter = value;
				// Filter, Extension, FileSize and FileDateTime each reload the list on every set,
				// so setting several of them reloads several times.
				this.Reset();
			}
		}
		/// <summary>
		/// 拡張子フィルタを取得、設定します。
		/// </summary>
		/// <remarks>
		/// 規定値は""です。
		/// </remarks>
		public string Extension
		{
			get
			{
				return m_szExtension;
			}
			set
			{
				m_szExtension = value;
				this.Reset();
			}
		}
		/// <summary>
		/// ファイルサイズを取得、設定します。
		/// </summary>
		/// <remarks>
		/// 規定値はfalseです。
		/// </remarks>
		public bool FileSize
		{
			get
			{
				return m_bFileSize;
			}
			set
			{
				m_bFileSize = value;
				this.Reset();
			}
		}
		/// <summary>
		/// ファイル更新日時を取得、設定します。
		/// </summary>
		/// <remarks>
		/// 規定値はfalseです。
		/// </remarks>
		public bool FileDateTime
		{
			get
			{
				return m_bFileDateTime;
			}
			set
			{
				m_bFileDateTime = value;
				this.Reset();
			}
		}
		/// <summary>
		/// リセットを実行します。
		/// </summary>
		public void Reset()
		{
			// 初期化
			Items.Clear();

			// Any exception ends the listing silently, leaving the list empty or holding only the
			// files added before the failure.
			try
			{
				// ディレクトリ配下をリストアップ
				string[] szFiles = Directory.GetFiles(m_szDirectory, m_szFilter);

				for(int i = 0; i < szFiles.Length;i++)
				{
					// An empty extension setting accepts every file. Otherwise the lowercased
					// extension must end with the setting, so "txt" matches "a.TXT" through
					// ".txt".
					FileInfo f = new FileInfo(szFiles[i]);

					//拡張子をチェックする
					if(m_szExtension == "" || f.Extension.ToLower().EndsWith(m_szExtension) == true)
					{
						//リストビュー追加
						ListViewItem		item = Items.Add(f.Name);

						// The size subitem comes before the date, so column indexes shift when
						// size is off; with only dates shown, the date is column 1.
						if(m_bFileSize)
							item.SubItems.Add(f.Length.ToString("#,##0"));

						if(m_bFileDateTime)
							item.SubItems.Add(f.LastWriteTime.ToString("yyyy/MM/dd HH:mm:ss"));
					}
				}
			}
			catch
			{}
		}
		/// <summary>
		/// コンテキストメニューを初期化し生成する。
		/// </summary>
		private void InitializeContextMenu()
		{
			// 開くメニュー
			cMenu.MenuItems.Add(StringManager.GetString(ContextMenuNumber.OPEN.ToString()),
				new System.EventHandler(MenuItemOpenClick));
			// Relies on Open being the first item added, at index 0, which is the index
			// cMenu_Popup reads through ContextMenuNumber.OPEN; cMenu must already exist from
			// InitializeComponent.
			this.ContextMenu = cMenu;
		}
		#endregion
	}
}
