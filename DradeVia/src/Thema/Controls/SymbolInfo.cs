/****************************************************************
 *	タグデータの情報を表示するコントロール
 ****************************************************************/

#region using
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using ObsaTia.Class;
using ObsaTia.Data;

using APSTLw;
using DradeVia.Symbol;
#endregion

namespace DradeVia.Thema.Controls {
	/// <summary>
	/// タグデータの情報を表示するユーザコントロールです
	/// </summary>
	public class SymbolInfo : System.Windows.Forms.UserControl
	{
		/*
		 * 内定データデバイスのMachineIDを定義します。
		 * */
		private const int INTERNAL_MACHINEID = -1;
		/*
		 * ディスクのMachineIDを定義します。
		 * */
		private const int DISK_MACHINEID = -2;

		/* ノードの形態 */
		private const byte NODETYPE_PCNODE = 0;
		/// <summary>
		/// The three node type values are compared against both m_byNodeType, which callers set
		/// through NodeType, and m_np.NodeType, read from the node property row. The two sources
		/// are used in different methods and are not kept in step by this class.
		/// </summary>
		private const byte NODETYPE_AGNODE = 1;
		private const byte NODETYPE_GPNODE = 2;

		/* 一覧に表示しないタグの属性 */
		private const int ATTRIBUTE_T_DATA = 6;
		/// <summary>
		/// Tags whose Attribute equals either value stay in m_alSymbol, and ReplaceSymbolAddress
		/// still matches them, but SetSymbolList gives them no ListView row and so no address
		/// button.
		/// </summary>
		private const int ATTRIBUTE_T_WORK = 8;

		/* ビットタグのプロパティ */
		private const short PROPERTY_BIT = 1;

		/* デフォルトアドレス取得用のデバイス種別 */
		private const byte DEFAULT_DEVICE_BIT = 1;
		/// <summary>
		/// These values go to GetDefaultAddress as the device kind argument. Bit is fetched first
		/// into m_sBitAddress, then word into m_sWordAddress.
		/// </summary>
		private const byte DEFAULT_DEVICE_WORD = 2;

		/* 関数の正常終了値 */
		private const uint FUNCTION_OK = 0;

		/* アドレス列のインデックス */
		private const int COLUMN_ADDRESS = 2;

		/* 入力制御の設定値 */
		private const string m_sBtnName = "btnAddress";
		/// <summary>
		/// m_sBtnName is the prefix of every address button's Name. btnAddress_Clicked strips this
		/// prefix to recover the row number, so the prefix and the naming in SetDispControl must
		/// stay the same.
		/// </summary>
		private const int m_ibtnWidthHeight = 15;
		/// <summary>
		/// タグ情報の一覧
		/// </summary>
		private System.Collections.ArrayList m_alSymbol = new ArrayList();
		/// <summary>
		/// Chooses which ConnectPLC and ConnectDriver tables ShowDeviceCalcDialog passes to
		/// GetDrvConnectPoint. When true, the work tables set through WorkConnectPLC and
		/// WorkConnectDriver are used; otherwise the project-wide tables are used.
		/// </summary>
		private bool m_bSrcNodeEntry = false;
		/// <summary>
		/// These two widths are the last column total and ListView width seen. BtnLocationChanged
		/// repositions buttons only when either one differs from the stored value.
		/// </summary>
		private int m_iColumnWidth = 0;
		private int m_iListViewWidth = 0;
		/* アドレス設定ボタンの幅と配置のオフセット */
		private int m_iBtnWidth = 13;
		/// <summary>
		/// Button i is placed at a y of ListView top + width + offset + width * i. With the
		/// defaults, row 2 lands at top + 13 + 5 + 26 = top + 44, so each button steps down one
		/// button height per row.
		/// </summary>
		private int m_iBtnOffset = 5;
		/*
		 * リストビューの描画時にアドレス設定ボタンの位置を更新するためのウィンドウ
		 * */
		NewNativeWindow newWindowPrc = null;

		#region コンポーネント デザイナ サポートに必要なメソッド
		/// <summary>
		/// This container is held for designer-created components and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		// コンポーネント
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.CheckBox chkEntry;
		private System.Windows.Forms.Label lblSupplement;
		private System.Windows.Forms.ListView lvSymbol;
		private System.Windows.Forms.ColumnHeader chSymbolName;
		private System.Windows.Forms.ColumnHeader chDataType;
		private System.Windows.Forms.ColumnHeader chAddress;
		/// <summary>
		/// タグ情報の設定ボタンの定義
		/// </summary>
		private Button[]	btnAddress		= null;
		//デバッグ用　信号数の出力
		private int m_iThemaSymCount = 0;
		/// <summary>
		/// Add increments one of these two counters according to bTriggerSymbol, and Clear resets
		/// both. No other code here reads them.
		/// </summary>
		private int m_iTriggerSymCount = 0;

		/// <summary>
		/// コンストラクタ
		/// 		S953
		/// </summary>
		public SymbolInfo()
		{
			// この呼び出しはデザイナ サポートに必要です。
			InitializeComponent();
			// InitializeComponent の呼び出しの後で初期化を追加
			newWindowPrc = new NewNativeWindow( lvSymbol);
			// InitializeString runs after InitializeComponent because it overwrites the resource
			// texts for the labels and column headers with strings from the string table.
			InitializeString();
			//  WND_PROC時に任意の処理ができるようにイベントを登録
			newWindowPrc.WndProcEvent    +=new System.EventHandler	(BtnLocationChanged);

			//列幅の合計とリストビューの幅を保持する
			m_iColumnWidth	= lvSymbol.Columns[0].Width + lvSymbol.Columns[1].Width + lvSymbol.Columns[2].Width;
			// This snapshot is the baseline against which BtnLocationChanged detects a resize.
			m_iListViewWidth = lvSymbol.Width;
		}

		/// <summary>
		/// クリーンアップ処理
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
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SymbolInfo));
			this.lblInfo = new System.Windows.Forms.Label();
			this.chkEntry = new System.Windows.Forms.CheckBox();
			this.lblSupplement = new System.Windows.Forms.Label();
			this.lvSymbol = new System.Windows.Forms.ListView();
			this.chSymbolName = new System.Windows.Forms.ColumnHeader();
			this.chDataType = new System.Windows.Forms.ColumnHeader();
			this.chAddress = new System.Windows.Forms.ColumnHeader();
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
			// chkEntry
			// 
			this.chkEntry.AccessibleDescription = resources.GetString("chkEntry.AccessibleDescription");
			this.chkEntry.AccessibleName = resources.GetString("chkEntry.AccessibleName");
			this.chkEntry.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkEntry.Anchor")));
			this.chkEntry.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkEntry.Appearance")));
			this.chkEntry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEntry.BackgroundImage")));
			this.chkEntry.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEntry.CheckAlign")));
			this.chkEntry.Checked = true;
			this.chkEntry.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkEntry.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkEntry.Dock")));
			this.chkEntry.Enabled = ((bool)(resources.GetObject("chkEntry.Enabled")));
			this.chkEntry.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkEntry.FlatStyle")));
			this.chkEntry.Font = ((System.Drawing.Font)(resources.GetObject("chkEntry.Font")));
			this.chkEntry.Image = ((System.Drawing.Image)(resources.GetObject("chkEntry.Image")));
			this.chkEntry.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEntry.ImageAlign")));
			this.chkEntry.ImageIndex = ((int)(resources.GetObject("chkEntry.ImageIndex")));
			this.chkEntry.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkEntry.ImeMode")));
			this.chkEntry.Location = ((System.Drawing.Point)(resources.GetObject("chkEntry.Location")));
			this.chkEntry.Name = "chkEntry";
			this.chkEntry.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkEntry.RightToLeft")));
			this.chkEntry.Size = ((System.Drawing.Size)(resources.GetObject("chkEntry.Size")));
			this.chkEntry.TabIndex = ((int)(resources.GetObject("chkEntry.TabIndex")));
			this.chkEntry.Text = resources.GetString("chkEntry.Text");
			this.chkEntry.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEntry.TextAlign")));
			this.chkEntry.Visible = ((bool)(resources.GetObject("chkEntry.Visible")));
			// 
			// lblSupplement
			// 
			this.lblSupplement.AccessibleDescription = resources.GetString("lblSupplement.AccessibleDescription");
			this.lblSupplement.AccessibleName = resources.GetString("lblSupplement.AccessibleName");
			this.lblSupplement.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSupplement.Anchor")));
			this.lblSupplement.AutoSize = ((bool)(resources.GetObject("lblSupplement.AutoSize")));
			this.lblSupplement.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSupplement.Dock")));
			this.lblSupplement.Enabled = ((bool)(resources.GetObject("lblSupplement.Enabled")));
			this.lblSupplement.Font = ((System.Drawing.Font)(resources.GetObject("lblSupplement.Font")));
			this.lblSupplement.Image = ((System.Drawing.Image)(resources.GetObject("lblSupplement.Image")));
			this.lblSupplement.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSupplement.ImageAlign")));
			this.lblSupplement.ImageIndex = ((int)(resources.GetObject("lblSupplement.ImageIndex")));
			this.lblSupplement.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSupplement.ImeMode")));
			this.lblSupplement.Location = ((System.Drawing.Point)(resources.GetObject("lblSupplement.Location")));
			this.lblSupplement.Name = "lblSupplement";
			this.lblSupplement.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSupplement.RightToLeft")));
			this.lblSupplement.Size = ((System.Drawing.Size)(resources.GetObject("lblSupplement.Size")));
			this.lblSupplement.TabIndex = ((int)(resources.GetObject("lblSupplement.TabIndex")));
			this.lblSupplement.Text = resources.GetString("lblSupplement.Text");
			this.lblSupplement.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSupplement.TextAlign")));
			this.lblSupplement.Visible = ((bool)(resources.GetObject("lblSupplement.Visible")));
			// 
			// lvSymbol
			// 
			this.lvSymbol.AccessibleDescription = resources.GetString("lvSymbol.AccessibleDescription");
			this.lvSymbol.AccessibleName = resources.GetString("lvSymbol.AccessibleName");
			this.lvSymbol.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvSymbol.Alignment")));
			this.lvSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvSymbol.Anchor")));
			this.lvSymbol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvSymbol.BackgroundImage")));
			this.lvSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvSymbol.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					  this.chSymbolName,
																					  this.chDataType,
																					  this.chAddress});
			this.lvSymbol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvSymbol.Dock")));
			this.lvSymbol.Enabled = ((bool)(resources.GetObject("lvSymbol.Enabled")));
			this.lvSymbol.Font = ((System.Drawing.Font)(resources.GetObject("lvSymbol.Font")));
			this.lvSymbol.GridLines = true;
			this.lvSymbol.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvSymbol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvSymbol.ImeMode")));
			this.lvSymbol.LabelWrap = ((bool)(resources.GetObject("lvSymbol.LabelWrap")));
			this.lvSymbol.Location = ((System.Drawing.Point)(resources.GetObject("lvSymbol.Location")));
			this.lvSymbol.Name = "lvSymbol";
			this.lvSymbol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvSymbol.RightToLeft")));
			this.lvSymbol.Size = ((System.Drawing.Size)(resources.GetObject("lvSymbol.Size")));
			this.lvSymbol.TabIndex = ((int)(resources.GetObject("lvSymbol.TabIndex")));
			this.lvSymbol.Text = resources.GetString("lvSymbol.Text");
			this.lvSymbol.View = System.Windows.Forms.View.Details;
			this.lvSymbol.Visible = ((bool)(resources.GetObject("lvSymbol.Visible")));
			// 
			// chSymbolName
			// 
			this.chSymbolName.Text = resources.GetString("chSymbolName.Text");
			this.chSymbolName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chSymbolName.TextAlign")));
			this.chSymbolName.Width = ((int)(resources.GetObject("chSymbolName.Width")));
			// 
			// chDataType
			// 
			this.chDataType.Text = resources.GetString("chDataType.Text");
			this.chDataType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chDataType.TextAlign")));
			this.chDataType.Width = ((int)(resources.GetObject("chDataType.Width")));
			// 
			// chAddress
			// 
			this.chAddress.Text = resources.GetString("chAddress.Text");
			this.chAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chAddress.TextAlign")));
			this.chAddress.Width = ((int)(resources.GetObject("chAddress.Width")));
			// 
			// SymbolInfo
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lvSymbol);
			this.Controls.Add(this.lblSupplement);
			this.Controls.Add(this.chkEntry);
			this.Controls.Add(this.lblInfo);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SymbolInfo";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}

		/// <summary>
		/// タグ情報の登録の有無
		/// </summary>
		public bool IsSymbolEntry
		{
			// Reads and writes the check box directly. The designer starts it checked, so a fresh
			// control reports true.
			get	{ return chkEntry.Checked; }
			set	{ chkEntry.Checked = value; }
		}

		/// <summary>
		/// タグ情報の入力の可否
		/// </summary>
		public bool CanSymbolEntry
		{
			// Enabling or disabling the check box is the only effect; the list and the buttons do
			// not depend on this property.
			get { return chkEntry.Enabled; }
			set { chkEntry.Enabled = value; }
		}

		/// <summary>
		/// 信号情報を表示するノードの形態
		/// </summary>
		private byte	m_byNodeType = 255;
		/// <summary>
		/// The default of 255 matches none of the node type constants. Until it is set,
		/// SetSymbolList adds no address cell for tags that are not placed on the exec node, and
		/// ReplaceSymbolAddress copies nothing.
		/// </summary>
		public byte NodeType
		{
			get	{ return m_byNodeType; }
			set	{ m_byNodeType = value; }
		}

		/// <summary>
		/// ソースノードの信号情報か否か
		/// </summary>
		public bool IsSrcNodeEntry
		{
			// This property is write-only and is read only when ShowDeviceCalcDialog builds the
			// connection point.
			set	{ m_bSrcNodeEntry = value; }
		}
		/*マルチタグデータ設定機能追加　標準アドレスの取得を行うか・行わないかの状態保守用変数*/
		private bool m_bRegistMtoMSymbol = true;
		/// <summary>
		/// When true, the stored addresses are shown and no address buttons exist. When false,
		/// SetSymbolList assigns computed addresses and shows one button per row. SetSymbolList can
		/// switch this flag back to true when default addresses cannot be obtained.
		/// </summary>
		public bool IsRegistMtoMSymbol{
			get	{ return m_bRegistMtoMSymbol;}
			set	{ m_bRegistMtoMSymbol = value;}
		}

		/// <summary>
		/// ノードプロパティテーブル行
		/// </summary>
		T_NodeProperty	m_np = new T_NodeProperty();
		/// <summary>
		/// ノードプロパティテーブルの行セット
		/// </summary>
		public DataRow NodePropertyRow { set { m_np.Row = value; } }

		/// <summary>
		/// 接続条件テーブルの行セット
		/// </summary>
		T_ConnectDriver	m_cd	= new T_ConnectDriver();
		/// <summary>
		/// The row is wrapped by m_cd. GetDefaultDeviceAddress treats a null row as "no default
		/// available", which forces the stored-address mode.
		/// </summary>
		public DataRow	ConnectDriverRow { set { m_cd.Row = value; } }

		/// <summary>
		/// 接続機器テーブルの行セット
		/// </summary>
		T_ConnectPLC	m_cp	= new T_ConnectPLC();
		/// <summary>
		/// m_cp.MachineID decides whether the driver-based paths are taken. The internal (-1) and
		/// disk (-2) IDs skip GetNextDevice and use the device selector dialog instead.
		/// </summary>
		public DataRow	ConnectPLCRow { set { m_cp.Row = value; } }
		
		/// <summary>
		/// This work table is handed, together with m_tConnectPLC, to GetHandleAndModelAGP. It is
		/// also used by GetDrvConnectPoint when m_bSrcNodeEntry is true.
		/// </summary>
		DataTableEX	m_tConnectDriver	= new DataTableEX( "ConnectDriver" );
		/// <summary>
		/// 作業用の接続条件テーブルのセット
		/// </summary>
		public DataTableEX WorkConnectDriver { set { m_tConnectDriver = value; } }

		DataTableEX	m_tConnectPLC		= new DataTableEX( "ConnectPLC" );
		/// <summary>
		/// 作業用の接続機器テーブルのセット
		/// </summary>
		public DataTableEX WorkConnectPLC { set { m_tConnectPLC = value; } }

		private static Lw	lw	= new Lw( "DradeVia.Thema.Controls.SymbolInfo" );
		/// <summary>
		/// タグ情報の追加
		/// 		S954
		/// </summary>
		/// <param name="Symbol">有効なタグ情報</param>
		/// <param name="bTriggerSymbol">トリガーデータか否か</param>
		public void Add(ThemaSymbol Symbol, bool bTriggerSymbol)
		{
			// Tags keep their insertion order. That order sets the row order in SetSymbolList and
			// the index that each row stores in its Tag.
			m_alSymbol.Add(Symbol);
			if (bTriggerSymbol)
				m_iTriggerSymCount += 1;
			else
				m_iThemaSymCount += 1;
		}

		/// <summary>
		/// タグ情報(アドレスも)をクリアします
		/// 		S955
		/// </summary>
		public void Clear()
		{
			// Clear does not touch the ListView or the buttons; they follow the list only on the
			// next SetSymbolList call.
			m_iTriggerSymCount = 0;
			m_iThemaSymCount = 0;
			m_alSymbol.Clear();
		}

		/// <summary>
		/// 信号情報テーブルから、信号名、データ型の名称、信号個数から、
		/// 計算した設定アドレスを設定して表示する
		/// </summary>
		public void SetSymbolList()
		{
			/*マルチタグデータ設定機能に関する修正点ー＞標準アドレスを取得しない設定がなのかを取得しておく*/
			if(!m_bRegistMtoMSymbol){
				// On success this call fills m_sBitAddress and m_sWordAddress. These act as
				// running cursors that SetSymbolNewAddress advances from tag to tag within the
				// loop below.
				if(!GetDefaultDeviceAddress()){
					/*デフォルトデバイスを取得できない場合は標準アドレスを使用する*/
					m_bRegistMtoMSymbol	= true;
				}
			}

			// Only the rows are cleared here. The button array is matched to the new row count by
			// SetDispControl at the end.
			lvSymbol.Items.Clear();
			ListViewItem item;
			for (int i = 0; i < m_alSymbol.Count ; i++)
			{
				// Rows with attribute 6 or 8 are skipped, so a ListView row index can differ from
				// its index in m_alSymbol once such a tag appears before another; each row keeps
				// its tag's index in m_alSymbol in its Tag.
				if( ((ThemaSymbol)m_alSymbol[i]).Attribute != ATTRIBUTE_T_DATA && ((ThemaSymbol)m_alSymbol[i]).Attribute != ATTRIBUTE_T_WORK ){
					// The first column shows the symbol name, the second the data type name
					// derived from Property, and the third the address chosen below.
					item = lvSymbol.Items.Add(((ThemaSymbol)m_alSymbol[i]).SymbolName);
					item.Tag = i;
					item.SubItems.Add(SymbolManager.GetDataTypeName(((ThemaSymbol)m_alSymbol[i]).Property));
					// A tag placed on the exec node always shows its PC address, whatever node
					// type is set.
					if (((ThemaSymbol)m_alSymbol[i]).PlaceIsExecNode)
					{
						item.SubItems.Add(((ThemaSymbol)m_alSymbol[i]).PCAddress);
					}
					else
					{
						switch (m_byNodeType)
						{
							case NODETYPE_PCNODE:
								item.SubItems.Add(((ThemaSymbol)m_alSymbol[i]).PCAddress);
								break;
							case NODETYPE_AGNODE:
								/*マルチタグデータ設定機能に関すする修正点－＞標準アドレスを取得するか否かで動作を変更する*/
								if(!m_bRegistMtoMSymbol){
									// The computed address is written into the tag before its
									// AGPAddress is read for the cell. For example, a bit tag with
									// SymbolCount 3 gets the current bit cursor, and the driver
									// then moves the cursor past those 3 devices for the next bit
									// tag.
									SetSymbolNewAddress(item, i, ref m_sWordAddress, ref m_sBitAddress);
								}
								item.SubItems.Add(((ThemaSymbol)m_alSymbol[i]).AGPAddress);
								break;
							case NODETYPE_GPNODE:
								/*マルチタグデータ設定機能に関すする修正点－＞標準アドレスを取得するか否かで動作を変更する*/
								if(!m_bRegistMtoMSymbol){
									// For a GP node the cursors are passed but not used. The tag's
									// own GPAddress is replaced by the converted address from
									// GetGP2000DefaultAddress.
									SetSymbolNewAddress(item, i, ref m_sWordAddress, ref m_sBitAddress);
								}
								item.SubItems.Add(((ThemaSymbol)m_alSymbol[i]).GPAddress);
								break;
						}
					}
				}
			}
			/*マルチタグデータ設定機能修正ー＞↓アドレス設定ボタンがなければ追加。あればオン／オフ*/
			SetDispControl();
		}

		/// <summary>
		/// ラベル文字列の設定
		/// </summary>
		/// <param name="Thema">テーマ名</param>
		public void SetInfoString(string Thema)
		{
			// The key gets the class prefix in GetLocalString. For example, Thema "A" looks up
			// "DradeVia.Thema.Controls.SymbolInfo.A.lblInfo.Text".
			this.lblInfo.Text = GetLocalString(Thema+".lblInfo.Text");
		}

		/// <summary>
		/// ラベル文字列の設定
		/// </summary>
		/// <param name="Thema">テーマ名</param>
		public void SetEntryString(string Thema)
		{
			this.chkEntry.Text = GetLocalString(Thema+".chkEntry.Text");
		}
		/// <summary>
		/// 同じタグ名のタグ情報のアドレスで置き換える
		/// </summary>
		/// <param name="ts">置き換えるタグ情報</param>
		public void ReplaceSymbolAddress(ref ThemaSymbol ts)
		{
			// The loop does not stop at the first match. If names repeat, the last matching tag's
			// address wins. For node types other than agent or GP, ts is left unchanged.
			for (int i = 0; i < m_alSymbol.Count; i++)
			{
				if (ts.SymbolName == ((ThemaSymbol)m_alSymbol[i]).SymbolName)
				{
					switch (m_byNodeType)
					{
						case NODETYPE_AGNODE:
							ts.AGPAddress = ((ThemaSymbol)m_alSymbol[i]).AGPAddress;
							break;
						case NODETYPE_GPNODE:
							ts.GPAddress = ((ThemaSymbol)m_alSymbol[i]).GPAddress;
							break;
					}
				}
			}
		}

		/// <summary>
		/// ラベル類を文字列テーブルの内容で初期化する
		/// </summary>
		private void InitializeString()
		{
			lblSupplement.Text		= GetLocalString("lblSupplement.Text");
			chSymbolName.Text		= GetLocalString("chSymbolName.Text");
			chDataType.Text			= GetLocalString("chDataType.Text");
			chAddress.Text			= GetLocalString("chAddress.Text");
		}

		/// <summary>
		/// SymbolInfoの文字列を取得する
		/// </summary>
		/// <param name="keyword">文字列キーワード</param>
		/// <returns>取得文字列</returns>
		private string GetLocalString( string keyword )
		{
			return StringManager.GetString("DradeVia.Thema.Controls.SymbolInfo."+keyword);
		}

		/*マルチタグデータ設定機能追加　基本アドレスを計算する*/
		private string m_sWordAddress	= "";
		private string m_sBitAddress	= "";

		private bool GetDefaultDeviceAddress()
		{
			// Checks run in order: a missing driver row, then the MtoM setting, then the GP node
			// type. Only an agent or PC node reaches the driver queries below.
			if(m_cd.Row == null){
				return false;
			}
			/*マルチ設定機能はMTOMの場合は使用しない*/
			if(m_cd.IsMtoM){
				return false;
			}

			// A GP node returns true without filling the cursors, because its addresses come from
			// GetGP2000DefaultAddress rather than the cursors.
			if(m_np.NodeType == NODETYPE_GPNODE){
				//標準アドレスを使わないにしているのでここはチェックしない。
				return true;
			}

			// The connection point is built from the driver's ExtFileID, the PLC's TmpMODEL and
			// the node's TagDataID.
			PDrvConPoint			PD		= new PDrvConPoint( m_cd.ExtFileID, (ushort)m_cp.TmpMODEL, m_np.TagDataID);
			/*デフォルトアドレス取得用のデバイス種別はDeviceTypeNumber列挙体とは値が異なる*/
			/*ビットデフォルト値取得*/
			if(APSTManager.MDC.GetDefaultAddress( m_cd.ProtoclDriverDLLName , PD , DEFAULT_DEVICE_BIT , ref m_sBitAddress ) != FUNCTION_OK){
				return false;
			}

			/*ワードデフォルト値取得*/
			if(APSTManager.MDC.GetDefaultAddress( m_cd.ProtoclDriverDLLName , PD, DEFAULT_DEVICE_WORD , ref m_sWordAddress ) != FUNCTION_OK){
				return false;
			}
			return true;
		}

		/// <summary>
		/// タグ情報を取得した構造体の中身を計算して、設定する
		/// </summary>
		/// <param name="item">表示するテーブル行</param>
		/// <param name="iIndex">タグ情報のインデックス</param>
		/// <param name="sWordAddr">次に利用するワード系の値</param>
		/// <param name="sBitAddr">次に利用するビット系の値</param>
		private void SetSymbolNewAddress( ListViewItem item , int iIndex , ref string sWordAddr , ref string sBitAddr ){
			// The edited ts is written back to m_alSymbol, so the list holds the new address
			// whether ThemaSymbol is copied or shared.
			ThemaSymbol ts = new ThemaSymbol();
			ts	= (ThemaSymbol)(m_alSymbol[iIndex]);

			/*値がかぶらないように、次にその場所で使用する値を取得しておく*/
			SetSymbolAndGetNextAddress( ref ts , ref sWordAddr , ref sBitAddr);

			/*タグ情報中に計算した値を入れないとダメ。->タグデータ設定ダイアログで工程保守などの情報を使ってしまうため*/
			m_alSymbol[iIndex] = ts;
		}

		/// <summary>
		/// タグ情報にアドレスを設定し、次に使用するアドレスを取得する
		/// </summary>
		/// <param name="ts">入力するタグ情報構造体</param>
		/// <param name="sWordAddr">ワードアドレス(値を設定する前に)</param>
		/// <param name="sBitAddr">ビットアドレス(値を設定する前に)</param>
		private void SetSymbolAndGetNextAddress( ref ThemaSymbol ts , ref string sWordAddr , ref string sBitAddr ){
			// A PC node falls through both cases and leaves the tag and the cursors unchanged.
			switch (m_byNodeType)
			{
				case NODETYPE_AGNODE:
					// Only PROPERTY_BIT uses the bit cursor. Every other property value takes the
					// word cursor.
					if(ts.Property == PROPERTY_BIT){
						ts.AGPAddress = sBitAddr;
						// The return value is not checked. When the driver does not return OK, the
						// cursor keeps its value.
						GetNextDeviceAddress(ts.Property , ts.SymbolCount , ref sBitAddr);
					}else{
						ts.AGPAddress = sWordAddr;
						GetNextDeviceAddress(ts.Property , ts.SymbolCount , ref sWordAddr);
					}
					break;
				case NODETYPE_GPNODE:
					/*ビットタグ使用不可能標準デバイスにおいて、使用することができないアドレスが標準設定されていた場合の変換部分を追加　変換成功すれくれば変換したアドレスで終了、失敗したら元の値が変える*/
					ts.GPAddress = GetGP2000DefaultAddress(ts.GPAddress , ts.Property);
					break;
			}
		}
		/// <summary>
		/// GP2000系標準デバイスにおけるデフォルト設定値がビットタグを使用不可能なアドレスだった場合、使えるアドレスに変換して返します　アドレス変換に失敗したら元のアドレスを返します。
		/// </summary>
		/// <param name="sSourceAdr">タグ情報格納先アドレス</param>
		/// <param name="Property">タグのプロパティ</param>
		/// <returns>変換後のアドレス(変換できない場合は元の値)</returns>
		private string GetGP2000DefaultAddress( string sSourceAdr , short Property ){
			// Four candidate strings are tried in a fixed order, and the first one the driver
			// accepts wins: "LS" plus the source, then "LS0", then the same two with a "01/"
			// prefix. If all four fail, the source address comes back unchanged.
			string sDestAdr = null;
			/*内部データデバイスの情報に書き換えるように修正*/
			PDrvConPoint ppWork		= new PDrvConPoint(0,0,0);
			if(UnManageDLLCaller.FairDeviceStringExW( m_cd.ProtoclDriverDLLName , m_np.NodeType , INTERNAL_MACHINEID , Property , "LS"+sSourceAdr , ppWork , out sDestAdr )){
				return sDestAdr;
			}
			if(UnManageDLLCaller.FairDeviceStringExW( m_cd.ProtoclDriverDLLName , m_np.NodeType , INTERNAL_MACHINEID , Property , "LS0" , ppWork , out sDestAdr )){
				return sDestAdr;
			}
			/*GP-Pro対応*/
			if(UnManageDLLCaller.FairDeviceStringExW( m_cd.ProtoclDriverDLLName , m_np.NodeType , INTERNAL_MACHINEID , Property , "01/LS"+sSourceAdr , ppWork , out sDestAdr )){
				return sDestAdr;
			}
			if(UnManageDLLCaller.FairDeviceStringExW( m_cd.ProtoclDriverDLLName , m_np.NodeType , INTERNAL_MACHINEID, Property , "01/LS0" , ppWork , out sDestAdr )){
				return sDestAdr;
			}
			/*変更できない場合は元のアドレス*/
			return sSourceAdr;
		}

		/// <summary>
		/// 指定したタグで使用するデバイスの個数から、次に使用するアドレスを取得する
		/// </summary>
		/// <param name="Property">タグのプロパティ</param>
		/// <param name="iDevCount">タグで使用しているデバイスの個数</param>
		/// <param name="address">現在のアドレス。取得に成功した場合は次に使用するアドレスが返される</param>
		/// <returns>取得結果(0:成功)</returns>
		private uint GetNextDeviceAddress( short Property , int iDevCount , ref string address ){
			uint uiReturn	= 0;
			string  sWork	= "";
			// If the node is not an agent, or the machine is internal or disk, the method returns
			// 0 and leaves address untouched. Because 0 equals FUNCTION_OK, the caller cannot tell
			// a skip from a successful advance.
			if(m_np.NodeType == NODETYPE_AGNODE){
				if(m_cp.MachineID != INTERNAL_MACHINEID && m_cp.MachineID != DISK_MACHINEID){
					//接続機器の各種コントロール値を取得
					uint			uiHandle	= 0;
					PDrvConPoint	ppD			= new PDrvConPoint(0,0,0);
					// The handle and model come from the work tables, not the project tables, and
					// they feed GetNextDevice.
					DradeVia.Thema.UnManaged.UnManageDLLCaller_WorkTable.GetHandleAndModelAGP( m_cd.ProtoclDriverDLLName , m_cp.MachineID , m_np , m_tConnectPLC , m_tConnectDriver , out uiHandle , out ppD);
					/*カレントアドレスの取得*/
					uiReturn = UnManageDLLCaller.GetNextDevice( uiHandle , ppD , Property , address , iDevCount , out sWork );
					// address is replaced only on OK, so a failed lookup leaves the caller's
					// cursor where it was.
					if(uiReturn == FUNCTION_OK){
						address = sWork;
					}
				}
			}
			return uiReturn;
		}
		
		/// <summary>
		/// 信号情報の設定ダイアログを開くためのボタンを用意する
		/// </summary>
		void SetDispControl()
		{
			// Example: if 4 buttons exist and the list now has 4 rows, they are reused and only
			// shown or hidden. If the list has 5 rows, the 4 are disposed and, when the flag is
			// false, 5 new ones are made.
			int iCount = lvSymbol.Items.Count;
			// Buttons made for a list of another length are dropped and made again below.
			if(btnAddress != null && btnAddress.Length != iCount){
				AdressBtnDelete();
				btnAddress = null;
			}
            //指定フラグ別処理
			if(btnAddress != null){
				bool	bControl	= false;
				// Buttons are visible only while computed addresses are in use, that is, when
				// m_bRegistMtoMSymbol is false.
				if(m_bRegistMtoMSymbol){
					bControl = false;
				}else{
					bControl = true;
				}
				for(int i = 0 ;i < iCount ;i++){
					btnAddress[i].Visible	= bControl;
				}
				return ;
			}

			// Buttons of the wrong count were already disposed above, so in stored-address mode
			// the control is left without buttons.
			if(m_bRegistMtoMSymbol){
				/*ボタンを作らずに終了*/
				return;
			}
			//アドレス設定ボタンを用意する
			btnAddress		= new Button[iCount];
			//コンポーネント
			int iComponentWidth = 0;
			// The column widths are summed so each button's right edge lines up with the right end
			// of the address column.
			for( int i = 0 ; i < lvSymbol.Columns.Count ; i++ ){
				iComponentWidth += lvSymbol.Columns[i].Width;
			}

			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SymbolInfo));
			//ボタンは順番に増やしていけばy座標が揃う
			for(int i = 0 ; i < iCount ; i++ ){
				btnAddress[i]			= new Button();
				// The row index becomes the name suffix, which btnAddress_Clicked parses back to
				// find the row.
				btnAddress[i].Name	= m_sBtnName + i.ToString();
				btnAddress[i].Size	= new System.Drawing.Size( m_iBtnWidth ,m_iBtnWidth );
				btnAddress[i].Location	= new System.Drawing.Point( lvSymbol.Location.X + iComponentWidth - m_iBtnWidth , lvSymbol.Location.Y + 
					m_iBtnWidth + m_iBtnOffset + m_iBtnWidth * i);
				btnAddress[i].Image	= ((System.Drawing.Image)(resources.GetObject("btnAddress.Image")));
				btnAddress[i].Enabled		= true;
				btnAddress[i].Visible		= true;
				btnAddress[i].BackColor		= SystemColors.Control;
				btnAddress[i].Click += new System.EventHandler(btnAddress_Clicked);
			}
			//本コントロールに、ボタン情報を追加する
			this.Controls.AddRange(btnAddress);
			//一番上に持ってくる
			for(int i = 0 ; i < iCount ; i++){
				// The ListView was added to Controls before the buttons, and BringToFront keeps
				// the buttons painted above it.
				btnAddress[i].BringToFront();
			}
		}

		/// <summary>
		/// 信号情報の設定ダイアログを開くためのボタンを破棄する
		/// </summary>
		void AdressBtnDelete()
		{
			// The array reference is kept here; SetDispControl clears it to null right after this
			// call.
			int iCount = btnAddress.Length;
			for( int i = 0 ; i< iCount ; i++){
				btnAddress[i].Dispose();
			}
			return ;
		}

		/// <summary>
		/// リストビューの描画時にアドレス設定ボタンの位置と表示を更新する
		///				S056
		/// </summary>
		private void BtnLocationChanged(object sender, EventArgs e)
		{
			//アドレス設定ボタンがインスタンスされていなければ無視する。
			if(btnAddress == null){
				return ;
			}
			if(m_bRegistMtoMSymbol){
				/*ボタンを作らずに終了*/
				return;
			}
			bool bVisible = true;
			/*列の幅の合計またはリストビューの幅が変わっていればリサイズ処理がされたと判断する*/
			int iNowComponentWidth = 0;
			for( int i = 0 ; i < lvSymbol.Columns.Count ; i++ ){
				iNowComponentWidth += lvSymbol.Columns[i].Width;
			}
			int iNowListViewWidth = lvSymbol.Width;
			//列がリストビューからはみ出す場合はボタンを表示しない
			if(iNowComponentWidth >= iNowListViewWidth){
				bVisible = false;
			}

			// Visibility and position are updated only when a width has changed. A repaint with
			// unchanged widths leaves the buttons as they are.
			if(	iNowComponentWidth != m_iColumnWidth || iNowListViewWidth != m_iListViewWidth){
				m_iColumnWidth = iNowComponentWidth;
				m_iListViewWidth = iNowListViewWidth;
				//ボタンは順番に増やしていけばy座標が揃う
				for( int i = 0 ; i < btnAddress.Length ; i++ ){
					btnAddress[i].Visible = bVisible;
					btnAddress[i].Location = new System.Drawing.Point( lvSymbol.Location.X + m_iColumnWidth - m_iBtnWidth , lvSymbol.Location.Y + 
						m_iBtnWidth + m_iBtnOffset + m_iBtnWidth * i);
				}
			}
		
		}

		/// <summary>
		/// ボタン押下時の制御
		/// </summary>
		private void btnAddress_Clicked(object sender, EventArgs e)
		{
			//生成されているかどうか
			if(btnAddress == null){
				return ;
			}
			/*マルチタグデータ設定対応　ボタンの生成時の状態で判断すればよいので、違う場合は排他の意味で戻す*/
			if(m_bRegistMtoMSymbol){
				return;
			}

			// For example, a button named "btnAddress3" yields "3", which is row 3 of the
			// ListView.
			Button btn = (Button)sender;
			string strName = m_sBtnName;
			int iLen = strName.Length;
			string sBtn = btn.Name.Substring(iLen);
			int iBtn = 0;
			try{
				//索引を解析できない場合は先頭のタグ情報を使用する
				iBtn = int.Parse(sBtn);
			}catch{
				iBtn = 0;
			}
			ThemaSymbol ts = new ThemaSymbol();
			// The button's number is its ListView row; the row's Tag holds the tag's index in
			// m_alSymbol.
			int iSymbol = (int)lvSymbol.Items[iBtn].Tag;
			ts = (ThemaSymbol)m_alSymbol[iSymbol];

			// The row index, not the m_alSymbol index, is passed because the dialog updates the
			// cell of that row.
			this.ShowDeviceCalcDialog( ref ts , iBtn);

			// The edited tag is stored back at its list index whatever the dialog result. On
			// cancel it is the same tag.
			m_alSymbol[iSymbol] = ts;
		}

		/// <summary>
		/// コモンデバイス設定ダイアログを開く処理
		/// </summary>
		private bool ShowDeviceCalcDialog(	ref ThemaSymbol ts , int iIndex)
		{
			if(btnAddress == null){
				return false;
			}
			/*マルチタグデータ設定機能停止状態では動作しない*/
			if(m_bRegistMtoMSymbol){
				return false;
			}

			// The tag's Property is reduced to bit or word for the driver's device dialog.
			DeviceTypeNumber	DevType = DeviceTypeNumber.BIT;
			if( ts.Property == PROPERTY_BIT ){
				DevType = DeviceTypeNumber.BIT;
			}else{
				DevType = DeviceTypeNumber.WORD;
			}

			//表示用の行を取得
			ListViewItem	item		= this.lvSymbol.Items[iIndex];

			/*ツールのエージェント速度向上対応追加I/F*/
			if ( m_np.NodeType == NODETYPE_AGNODE && m_cp.MachineID != INTERNAL_MACHINEID && m_cp.MachineID != DISK_MACHINEID)
			{
				string sAddress = ts.AGPAddress;

				ManageDLLCaller.TagInfo TI = default(ManageDLLCaller.TagInfo);
				// The connection point comes from the work tables for a source node entry,
				// otherwise from the project-wide tables.
				PDrvConPoint PD	=	m_bSrcNodeEntry ? 
					T_ConnectPLC.GetDrvConnectPoint( this.m_cp.MachineID , this.m_np , m_tConnectPLC , m_tConnectDriver)	:
					T_ConnectPLC.GetDrvConnectPoint( this.m_cp.MachineID , this.m_np , TableManager.NPJTables.ConnectPLC , TableManager.NPJTables.ConnectDriver);
				// Only a true result updates the tag and the cell. TI is passed in at its default
				// and is not read afterwards.
				if(APSTManager.MDC.ShowDeviceControl(m_cd.ProtoclDriverDLLName , DevType , this , ref sAddress , PD , m_np.NodeTypeEx , /*ツールのエージェントを受け渡すため構造体を追加*/ref TI ))
				{
					ts.AGPAddress = sAddress;
					item.SubItems[COLUMN_ADDRESS].Text = ts.AGPAddress;
				}
			}
			else
			{
				// An agent node keeps the address of its internal or disk machine in AGPAddress,
				// which its list column and ReplaceSymbolAddress read.
				bool bAgent = m_np.NodeType == NODETYPE_AGNODE;
				string sAddress = bAgent ? ts.AGPAddress : ts.GPAddress;

				/*デバイス選択ダイアログに渡す準備*/
				DeviceSelector dsSelect = new DeviceSelector();
				// The device list and the current device are both set for the internal machine
				// before the dialog is shown, so it opens on the tag's present address.
				dsSelect.Calculator.SetDeviceList(m_cd.ProtoclDriverDLLName, m_np, INTERNAL_MACHINEID , ts.Property);
				dsSelect.Calculator.SetDevice(m_cd.ProtoclDriverDLLName, m_np.NodeType, INTERNAL_MACHINEID , ts.Property , sAddress);
				dsSelect.ShowDialog(this);

				if (dsSelect.DialogResult == DialogResult.OK)
				{
					string sResultAddress = dsSelect.Calculator.GetDevice(m_cd.ProtoclDriverDLLName, m_np.NodeType, INTERNAL_MACHINEID , ts.Property);
					// The dialog's result is normalized through the driver, and the return value
					// is not checked, so the dialog's text is kept when the driver refuses it.
					UnManageDLLCaller.FairDeviceStringExW(m_cd.ProtoclDriverDLLName, m_np.NodeType, INTERNAL_MACHINEID, ts.Property, sResultAddress, new PDrvConPoint(0,0,0), out sAddress);
					if (bAgent) ts.AGPAddress = sAddress; else ts.GPAddress = sAddress;
					item.SubItems[COLUMN_ADDRESS].Text = sAddress;
				}
				// The dialog is disposed on both OK and cancel.
				dsSelect.Dispose();
			}
			// The return is true whenever the dialog was reached, even if the user cancelled;
			// btnAddress_Clicked ignores it.
			return true;
		}
	}

	/// <summary>
	/// コントロールのWndProc時に任意の処理ができるようにするクラス
	///					S055
	/// </summary>
	public class NewNativeWindow : NativeWindow
	{
		/// <summary>
		/// 移動要求
		/// </summary>
		private		const int WM_MOVING		=	0x0216;
		/// <summary>
		/// 描画要求
		/// </summary>
		private		const int WM_PAINT		=	0x000F;
		/// <summary>
		/// The event is raised only for WM_PAINT. Subscribers receive a fresh object as sender, not
		/// the control.
		/// </summary>
		public event EventHandler WndProcEvent;
		/// <summary>
		/// 作成対象のコントロール
		/// </summary>
		private System.Windows.Forms.Control CtrlParent;

		/// <summary>
		/// The hook follows the control's handle: it is attached on HandleCreated and released on
		/// HandleDestroyed. A handle that already exists at construction is not hooked until the
		/// handle is created again.
		/// </summary>
		public NewNativeWindow( System.Windows.Forms.Control ctrl )
		{
			ctrl.HandleCreated += new System.EventHandler(this.OnHandleCreated);
			ctrl.HandleDestroyed += new System.EventHandler(this.OnHandleDestroyed);
			CtrlParent	=ctrl;
		}
	
		internal void OnHandleCreated(object sender, System.EventArgs e) {
			AssignHandle(((Control)sender).Handle);
		}
		
		internal void OnHandleDestroyed(object sender, System.EventArgs e) {
			ReleaseHandle();
		}

		/// <summary>
		/// 処理種別をみてデリゲード発行
		/// </summary>
		protected override void WndProc(ref Message m) {
			switch( m.Msg ){
			case WM_PAINT:
				/*描画時処理*/
				if(WndProcEvent !=null)WndProcEvent(new object() ,new System.EventArgs() );
				break;
			}
			// Every message, painted or not, is passed to the base procedure, so the control keeps
			// its normal behavior.
			base.WndProc(ref m);
		}
	}
}
