/*
 * Shows one row of a symbol sheet as a strip of edit boxes for name, data type, relation, device,
 * end count and comment, bound to a DisplaySymbol. Most edits do not change the row here; they
 * become request events that the hosting form carries out. The comment is the exception and is
 * written to the row directly. Callers set Symbol and then call ResumeBinding, which lays the
 * boxes out left to right and fills them by one of three binding modes chosen by MadeFromProPB.
 * Validation runs in the Validating/Validated handlers; ForceValitatingValitated also runs them on
 * demand for mouse, arrow and Enter input, and StopVerifyEvent or m_bInitialize switch them off.
 * The name box's right-click menu is re-tuned on each pop-up to the row attribute, and its choices
 * go to events or to the SymbolMain five parents up.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

using APSTEnv;
using APSTLw;
using ObsaTia.Data;
using ObsaTia.Class;
using ObsaTia.Controls;
using ObsaTia.Controls.Base;
using ObsaTia.Interface;
using DradeVia.Symbol.Controls;

namespace DradeVia.Symbol
{
	/// <summary>
	/// シンボル項目行用ユーザーコントロール
	/// </summary>
	public class SymbolItem : UserControl, IEditOperate {

		/// <summary>
		/// 元の高さを再現する為の定義
		/// </summary>
		public static readonly int DefaultHeight = 19;

		#region デバイス数設定情報

		/// <summary>
		/// デバイスのアクセスポイント最大値
		/// </summary>
		private const Int32 DEVICE_ACCESS_MAX = 255;

		#endregion

		#region LwDebug

		/// <summary>ログ</summary>
		private static Lw lw = new Lw("SymbolItem");
		
		#endregion

		#region Data details
		/// <summary>
		/// このユーザーコントロールが現在保持しているDB情報
		/// </summary>
		private DisplaySymbol m_db;
		#endregion

		/// <summary>
		/// 初期化・値設定中は検証を行わない為のフラグ
		/// </summary>
		private bool m_bInitialize;

		/// <summary>
		/// 検証イベントを抑止する場合は true
		/// </summary>
		public bool StopVerifyEvent;

		/// <summary>
		/// コンテキストメニューの項目点をシンボルエディターの作り替え箇所を減らすため、定義
		/// </summary>
		private enum ContextMenuNumber
		{
			/// <summary>
			/// These values are used directly as indexes into m_cm.MenuItems, so their order must
			/// match the order InitializeControls adds the items, separators included;
			/// MakeMacroForSymbol comes out as 12, which is the index MacroWirteFuncion and
			/// MacroReadFuncion read.
			/// </summary>
			EDIT,
			DELETE,
			Separator1,
			COPY,
			CUT,
			PASTE,
			Separator2,
			Grouping,
			EditGrouping,
			GroupRelease,
			Separator3,
			MakeSymbolNameFromAddress,
			MakeMacroForSymbol,
			InvokeDeviceMonitor
		};

		/// <summary>
		/// セレクターの種別
		/// </summary>
		private enum SelectorType
		{
			NONE,
			Standard,
			Bit16Dec,
			Bit16Hex,
			Bit32Dec,
			Bit32Hex
		};

		#region ItemSelected event members

		/// <summary>
		/// このユーザーコントロールで飛ばす SelectionChanged イベントと引数です。
		/// この項目を選択した際に飛ばします。
		/// </summary>
		public event System.EventHandler ItemSelected;

		/// <summary>
		/// このオブジェクトが選択されない場合は true を返します。
		/// </summary>
		public static bool OnEnterStop = false;

		#endregion

		#region ExpandClick event members

		/// <summary>
		/// このユーザーコントロールで飛ばす イベントと引数です。
		/// 拡張ボタンを押された際に飛ばします。
		/// </summary>
		public event System.EventHandler ExpandClick;

		#endregion

		#region SelectStart, SelectMove, SelectEnd event members

		/// <summary>
		/// このユーザーコントロールで飛ばす イベントと引数です。
		/// 選択開始（マウスボタンを押された際）に飛ばします。
		/// </summary>
		public event MouseEventHandler SelectStart;

		/// <summary>
		/// このユーザーコントロールで飛ばす イベントと引数です。
		/// 選択中（マウスを移動された際）に飛ばします。
		/// </summary>
		public event MouseEventHandler SelectMove;

		/// <summary>
		/// このユーザーコントロールで飛ばす イベントと引数です。
		/// 選択終了（マウスボタンを離された際）に飛ばします。
		/// </summary>
		public event MouseEventHandler SelectEnd;

		#endregion

		#region Symbol Operate
		#region SymbolEditRequest, SymbolDeleteRequest events members

		/// <summary>
		/// このユーザーコントロールで飛ばす シンボル編集要求 イベントと引数です。
		/// シンボル項目をダブルクリックされた際、編集を求める為に飛ばします。
		/// </summary>
		/// <remarks>
		/// ユーザーコントロールでは、編集完了の為のメソッドは用意せず、
		/// 編集要求が出された際の「処理」コードをフォーム上に作成することを前提とします。
		/// </remarks>
		public event System.EventHandler SymbolEditRequest;

		/// <summary>
		/// このユーザーコントロールで飛ばす シンボル削除要求 イベントと引数です。
		/// シンボル項目を右クリックの「削除」メニューを選んだ際に、削除を求める為に飛ばします。
		/// </summary>
		/// <remarks>
		/// ユーザーコントロールでは、削除完了の為のメソッドは用意せず、
		/// 削除要求が出された際の「処理」コードをフォーム上に作成することを前提とします。
		/// </remarks>
		public event System.EventHandler SymbolDeleteRequest;

		#endregion
		#region SymbolCopyRequest, SymbolCutRequest, SymbolPasteRequest events members
		
		/// <summary>
		/// このユーザーコントロールで飛ばす シンボルコピー要求 イベントと引数です。
		/// シンボル項目を右クリックの「コピー」メニューを選んだ際に、コピーを求める為に飛ばします。
		/// </summary>
		/// <remarks>
		/// ユーザーコントロールでは、コピー完了の為のメソッドは用意せず、
		/// コピー要求が出された際の「処理」コードをフォーム上に作成することを前提とします。
		/// </remarks>
		public event System.EventHandler SymbolCopyRequest;

		/// <summary>
		/// このユーザーコントロールで飛ばす シンボル切り取り要求 イベントと引数です。
		/// シンボル項目を右クリックの「切り取り」メニューを選んだ際に、切り取りを求める為に飛ばします。
		/// </summary>
		/// <remarks>
		/// ユーザーコントロールでは、切り取り完了の為のメソッドは用意せず、
		/// コピー要求が出された際の「処理」コードをフォーム上に作成することを前提とします。
		/// </remarks>
		public event System.EventHandler SymbolCutRequest;

		/// <summary>
		/// このユーザーコントロールで飛ばす シンボル貼り付け要求 イベントと引数です。
		/// シンボル項目を右クリックの「貼り付け」メニューを選んだ際に、貼り付けを求める為に飛ばします。
		/// </summary>
		/// <remarks>
		/// ユーザーコントロールでは、貼り付け完了の為のメソッドは用意せず、
		/// 貼り付け要求が出された際の「処理」コードをフォーム上に作成することを前提とします。
		/// </remarks>
		public event System.EventHandler SymbolPasteRequest;

		#endregion
		#region SymbolGroupingRequest, SymbolEditGroupingRequest, SymbolGroupReleaseRequest, SymbolNameMakeFromAddress events members
		/// <summary>
		/// このユーザーコントロールで飛ばす グルーピング要求 イベントと引数です。
		/// シンボル項目を右クリックの「グルーピング...」を選んだ際に、グルーピングを求める為に飛ばします。
		/// </summary>
		/// <remarks>
		/// ユーザーコントロールでは、グルーピング完了の為のメソッドは用意せず、
		/// グルーピング要求が出された際の「処理」コードをフォーム上に作成することを前提とします。
		/// </remarks>
		public event System.EventHandler SymbolGroupingRequest;

		/// <summary>
		/// このユーザーコントロールで飛ばす グルーピング要求 イベントと引数です。
		/// シンボル項目を右クリックの「グループ編集...」を選んだ際に、グルーピングを求める為に飛ばします。
		/// </summary>
		/// <remarks>
		/// ユーザーコントロールでは、グルーピング完了の為のメソッドは用意せず、
		/// グルーピング要求が出された際の「処理」コードをフォーム上に作成することを前提とします。
		/// </remarks>
		public event System.EventHandler SymbolEditGroupingRequest;

		/// <summary>
		/// このユーザーコントロールで飛ばす グループ解除要求 イベントと引数です。
		/// シンボル項目を右クリックの「グループ解除」を選んだ際に、グルーピングを求める為に飛ばします。
		/// </summary>
		/// <remarks>
		/// ユーザーコントロールでは、グループ解除完了の為のメソッドは用意せず、
		/// グループ解除要求が出された際の「処理」コードをフォーム上に作成することを前提とします。
		/// </remarks>
		public event System.EventHandler SymbolGroupReleaseRequest;

		/// <summary>
		/// このユーザーコントロールで飛ばす シンボル名変更要求 イベントと引数です。
		/// シンボル項目アドレスから自動でシンボル名を作成するを選択した際に、
		/// シンボル名作成要求を出す為に飛ばします。
		/// </summary>
		/// <remarks>
		/// ユーザーコントロールでは、デバイス番地要素までの自動シンボル名作成完了の為のメソッドは用意せず、
		/// 要求が出された際の「処理」コードをフォーム上に作成することを前提とします。
		/// </remarks>
		public event System.EventHandler SymbolNameMakeFromAddress;

		#endregion
		#region SymbolNameChangeRequest, DataTypeChangeRequest, StraightChangeRequest, DeviceChangeRequest, DeviceCountEndChangeRequest events members

		/// <summary>
		/// このユーザーコントロールで飛ばす シンボル名変更要求 イベントと引数です。
		/// シンボル項目を編集する為のテキストボックスから 変更が要求された 際に飛ばします。
		/// </summary>
		/// <remarks>
		/// ユーザーコントロールでは、実際に変更することは出来ないので
		/// 親フレームの処理に任せています。（ValidatingやValidatedを発生させるだけ）
		/// その為、「処理」コードをフォーム上に作成しておいてください。
		/// </remarks>
		public event SymbolEventHandler SymbolNameChangeRequest;
		/// <summary>
		/// このユーザーコントロールで飛ばす 型変更要求 イベントと引数です。
		/// シンボル項目を編集する為のコンボボックスから 変更が要求された 際に飛ばします。
		/// </summary>
		/// <remarks>
		/// ユーザーコントロールでは、実際に変更することは出来ないので
		/// 親フレームの処理に任せています。（ValidatedやSelectedValueChangedを発生させるだけ）
		/// その為、「処理」コードをフォーム上に作成しておいてください。
		/// </remarks>
		public event SymbolEventHandler DataTypeChangeRequest;
		/// <summary>
		/// このユーザーコントロールで飛ばす 通信関係 イベントと引数です。
		/// シンボル項目を編集する為のコンボボックスから 変更が要求された 際に飛ばします。
		/// </summary>
		/// <remarks>
		/// ユーザーコントロールでは、実際に変更することは出来ないので
		/// 親フレームの処理に任せています。（ValidatingやValidatedを発生させるだけ）
		/// その為、「処理」コードをフォーム上に作成しておいてください。
		/// </remarks>
		public event SymbolEventHandler StraightChangeRequest;
		/// <summary>
		/// このユーザーコントロールで飛ばす デバイス変更要求 イベントと引数です。
		/// シンボル項目を編集する為のテキストボックスから 変更が要求された 際に飛ばします。
		/// </summary>
		/// <remarks>
		/// ユーザーコントロールでは、実際に変更することは出来ないので
		/// 親フレームの処理に任せています。（ValidatingやValidatedを発生させるだけ）
		/// その為、「処理」コードをフォーム上に作成しておいてください。
		/// </remarks>
		public event SymbolEventHandler DeviceChangeRequest;
		/// <summary>
		/// このユーザーコントロールで飛ばす 終了デバイス変更要求 イベントと引数です。
		/// シンボル項目を編集する為のテキストボックスから 変更が要求された 際に飛ばします。
		/// </summary>
		/// <remarks>
		/// ユーザーコントロールでは、実際に変更することは出来ないので
		/// 親フレームの処理に任せています。（ValidatedやSelectedValueChangedを発生させるだけ）
		/// その為、「処理」コードをフォーム上に作成しておいてください。
		/// </remarks>
		public event SymbolEventHandler DeviceCountEndChangeRequest;

		#endregion

		#endregion

		#region AllItemsSelectRequest event members

		/// <summary>
		/// このユーザーコントロールで飛ばす イベントと引数です。
		/// 項目内でコントロールをフォーカスしている際に、
		/// すべてを選択 が要求された際に飛ばします。
		/// </summary>
		public event EventHandler AllItemsSelectRequest;
		#endregion

		#region UpKeyDown, DownKeyDown events members

	
		/// <summary>
		/// アップキー処理用デリゲート
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public event SymbolItemEventHandler UpKeyDown;

		/// <summary>
		/// ダウンキー処理用デリゲート
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public event SymbolItemEventHandler DownKeyDown;

		#endregion

		#region LineSizeChanged event members
		/// <summary>
		/// このユーザーコントロールで飛ばす イベントと引数です。
		/// サイズ変更が完了した際に飛ばします
		/// </summary>
		public event EventHandler LineSizeChanged;
		
		#endregion
		/// <summary>
		/// 編集用ユーザーコントロール群
		/// </summary>
		private System.Collections.ArrayList m_alTextBox;
		/// <summary>
		/// テキストボックス動的生成
		/// </summary>
		private Control[] m_alControl;
		/// <summary>
		/// 右クリックメニュー
		/// </summary>
		private System.Windows.Forms.ContextMenu m_cm;

		/// <summary>
		/// 移動可能なコントロールのコレクション
		/// ※ユーザー入力がなく、移動不可なコントロールは含まないので
		/// Sizeの変更の可能性を防ぐ為に、lbl～の定義を含まない
		/// </summary>
		private ArrayList m_alCursorTargets;

		/// <summary>
		/// アイテムコントロールの列情報を保持している
		/// </summary>
		private ArrayList		m_SymbolItems = new ArrayList();

		private System.Windows.Forms.Label lblArea;
		private System.Windows.Forms.Label lblBlock;
		private System.Windows.Forms.Button btnExpand;
		private ObsaTia.Controls.ProhibitionTextBox ptxtName;
		private DradeVia.Symbol.Controls.DataTypeTextBox txtDataType;
		private DradeVia.Symbol.Controls.RelationTextBox txtRelation;
		private ObsaTia.Controls.TextBoxWithButton txtAddress;
		private System.Windows.Forms.ToolTip tt;
		private DradeVia.Symbol.Controls.SymbolSizeWithGlobalDefButton txtNumber;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// symbol_items_list is the list of row controls shared with sibling rows;
		/// SetControlLocation compares its first entry with this row. m_db is still null when
		/// construction ends, so callers must set Symbol and call ResumeBinding before the row
		/// shows data.
		/// </summary>
		public SymbolItem( ArrayList symbol_items_list )
		{
			// The designer controls have to exist first, because InitializeControls copies them
			// into m_alControl and InitializeToolTip attaches tips to them.
			InitializeComponent();
			
			m_alTextBox = new System.Collections.ArrayList();
			// Seven fixed slots, filled in InitializeControls in display order: two labels, then
			// name, data type, relation, device and end count. The indexer, SetWidth and the
			// cursor-target lists all rely on this order.
			m_alControl = new System.Windows.Forms.Control[7];
			m_cm = new System.Windows.Forms.ContextMenu();
			m_bMadeFromProPB = 0;
			m_alCursorTargets = new ArrayList();
			// Needs m_alTextBox, m_alControl and m_cm created just above; it fills the control
			// array, builds the context menu into m_cm and adds the comment box as m_alTextBox[0].
			InitializeControls();
			InitializeToolTip();
			// Replaces the empty list made by the field initializer, so this row and its siblings
			// all see the same list.
			m_SymbolItems = symbol_items_list;
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region コンポーネント デザイナ生成コード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SymbolItem));
			this.lblArea = new System.Windows.Forms.Label();
			this.lblBlock = new System.Windows.Forms.Label();
			this.btnExpand = new System.Windows.Forms.Button();
			this.ptxtName = new ObsaTia.Controls.ProhibitionTextBox();
			this.txtDataType = new DradeVia.Symbol.Controls.DataTypeTextBox();
			this.txtRelation = new DradeVia.Symbol.Controls.RelationTextBox();
			this.txtAddress = new ObsaTia.Controls.TextBoxWithButton();
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			this.txtNumber = new DradeVia.Symbol.Controls.SymbolSizeWithGlobalDefButton();
			this.SuspendLayout();
			// 
			// lblArea
			// 
			this.lblArea.AccessibleDescription = resources.GetString("lblArea.AccessibleDescription");
			this.lblArea.AccessibleName = resources.GetString("lblArea.AccessibleName");
			this.lblArea.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblArea.Anchor")));
			this.lblArea.AutoSize = ((bool)(resources.GetObject("lblArea.AutoSize")));
			this.lblArea.BackColor = System.Drawing.SystemColors.Window;
			this.lblArea.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblArea.Dock")));
			this.lblArea.Enabled = ((bool)(resources.GetObject("lblArea.Enabled")));
			this.lblArea.Font = ((System.Drawing.Font)(resources.GetObject("lblArea.Font")));
			this.lblArea.Image = ((System.Drawing.Image)(resources.GetObject("lblArea.Image")));
			this.lblArea.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArea.ImageAlign")));
			this.lblArea.ImageIndex = ((int)(resources.GetObject("lblArea.ImageIndex")));
			this.lblArea.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblArea.ImeMode")));
			this.lblArea.Location = ((System.Drawing.Point)(resources.GetObject("lblArea.Location")));
			this.lblArea.Name = "lblArea";
			this.lblArea.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblArea.RightToLeft")));
			this.lblArea.Size = ((System.Drawing.Size)(resources.GetObject("lblArea.Size")));
			this.lblArea.TabIndex = ((int)(resources.GetObject("lblArea.TabIndex")));
			this.lblArea.Text = resources.GetString("lblArea.Text");
			this.lblArea.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArea.TextAlign")));
			this.tt.SetToolTip(this.lblArea, resources.GetString("lblArea.ToolTip"));
			this.lblArea.Visible = ((bool)(resources.GetObject("lblArea.Visible")));
			this.lblArea.SizeChanged += new System.EventHandler(this.ControlWidthChanged);
			// 
			// lblBlock
			// 
			this.lblBlock.AccessibleDescription = resources.GetString("lblBlock.AccessibleDescription");
			this.lblBlock.AccessibleName = resources.GetString("lblBlock.AccessibleName");
			this.lblBlock.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBlock.Anchor")));
			this.lblBlock.AutoSize = ((bool)(resources.GetObject("lblBlock.AutoSize")));
			this.lblBlock.BackColor = System.Drawing.SystemColors.Window;
			this.lblBlock.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBlock.Dock")));
			this.lblBlock.Enabled = ((bool)(resources.GetObject("lblBlock.Enabled")));
			this.lblBlock.Font = ((System.Drawing.Font)(resources.GetObject("lblBlock.Font")));
			this.lblBlock.Image = ((System.Drawing.Image)(resources.GetObject("lblBlock.Image")));
			this.lblBlock.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBlock.ImageAlign")));
			this.lblBlock.ImageIndex = ((int)(resources.GetObject("lblBlock.ImageIndex")));
			this.lblBlock.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBlock.ImeMode")));
			this.lblBlock.Location = ((System.Drawing.Point)(resources.GetObject("lblBlock.Location")));
			this.lblBlock.Name = "lblBlock";
			this.lblBlock.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBlock.RightToLeft")));
			this.lblBlock.Size = ((System.Drawing.Size)(resources.GetObject("lblBlock.Size")));
			this.lblBlock.TabIndex = ((int)(resources.GetObject("lblBlock.TabIndex")));
			this.lblBlock.Text = resources.GetString("lblBlock.Text");
			this.lblBlock.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBlock.TextAlign")));
			this.tt.SetToolTip(this.lblBlock, resources.GetString("lblBlock.ToolTip"));
			this.lblBlock.Visible = ((bool)(resources.GetObject("lblBlock.Visible")));
			this.lblBlock.SizeChanged += new System.EventHandler(this.ControlWidthChanged);
			// 
			// btnExpand
			// 
			this.btnExpand.AccessibleDescription = resources.GetString("btnExpand.AccessibleDescription");
			this.btnExpand.AccessibleName = resources.GetString("btnExpand.AccessibleName");
			this.btnExpand.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnExpand.Anchor")));
			this.btnExpand.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.btnExpand.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExpand.BackgroundImage")));
			this.btnExpand.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnExpand.Dock")));
			this.btnExpand.Enabled = ((bool)(resources.GetObject("btnExpand.Enabled")));
			this.btnExpand.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnExpand.FlatStyle")));
			this.btnExpand.Font = ((System.Drawing.Font)(resources.GetObject("btnExpand.Font")));
			this.btnExpand.Image = ((System.Drawing.Image)(resources.GetObject("btnExpand.Image")));
			this.btnExpand.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnExpand.ImageAlign")));
			this.btnExpand.ImageIndex = ((int)(resources.GetObject("btnExpand.ImageIndex")));
			this.btnExpand.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnExpand.ImeMode")));
			this.btnExpand.Location = ((System.Drawing.Point)(resources.GetObject("btnExpand.Location")));
			this.btnExpand.Name = "btnExpand";
			this.btnExpand.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnExpand.RightToLeft")));
			this.btnExpand.Size = ((System.Drawing.Size)(resources.GetObject("btnExpand.Size")));
			this.btnExpand.TabIndex = ((int)(resources.GetObject("btnExpand.TabIndex")));
			this.btnExpand.TabStop = false;
			this.btnExpand.Text = resources.GetString("btnExpand.Text");
			this.btnExpand.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnExpand.TextAlign")));
			this.tt.SetToolTip(this.btnExpand, resources.GetString("btnExpand.ToolTip"));
			this.btnExpand.Visible = ((bool)(resources.GetObject("btnExpand.Visible")));
			this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
			// 
			// ptxtName
			// 
			this.ptxtName.AccessibleDescription = resources.GetString("ptxtName.AccessibleDescription");
			this.ptxtName.AccessibleName = resources.GetString("ptxtName.AccessibleName");
			this.ptxtName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ptxtName.Anchor")));
			this.ptxtName.AutoSize = ((bool)(resources.GetObject("ptxtName.AutoSize")));
			this.ptxtName.BackColor = System.Drawing.SystemColors.Window;
			this.ptxtName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ptxtName.BackgroundImage")));
			this.ptxtName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ptxtName.Dock")));
			this.ptxtName.Enabled = ((bool)(resources.GetObject("ptxtName.Enabled")));
			this.ptxtName.Font = ((System.Drawing.Font)(resources.GetObject("ptxtName.Font")));
			this.ptxtName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ptxtName.ImeMode")));
			this.ptxtName.Location = ((System.Drawing.Point)(resources.GetObject("ptxtName.Location")));
			this.ptxtName.MaxLength = ((int)(resources.GetObject("ptxtName.MaxLength")));
			this.ptxtName.Multiline = ((bool)(resources.GetObject("ptxtName.Multiline")));
			this.ptxtName.Name = "ptxtName";
			this.ptxtName.PasswordChar = ((char)(resources.GetObject("ptxtName.PasswordChar")));
			this.ptxtName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ptxtName.RightToLeft")));
			this.ptxtName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("ptxtName.ScrollBars")));
			this.ptxtName.Size = ((System.Drawing.Size)(resources.GetObject("ptxtName.Size")));
			this.ptxtName.TabIndex = ((int)(resources.GetObject("ptxtName.TabIndex")));
			this.ptxtName.Text = resources.GetString("ptxtName.Text");
			this.ptxtName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ptxtName.TextAlign")));
			this.tt.SetToolTip(this.ptxtName, resources.GetString("ptxtName.ToolTip"));
			this.ptxtName.Visible = ((bool)(resources.GetObject("ptxtName.Visible")));
			this.ptxtName.WordWrap = ((bool)(resources.GetObject("ptxtName.WordWrap")));
			this.ptxtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxKeyDown);
			this.ptxtName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ptxtName_MouseDown);
			this.ptxtName.SizeChanged += new System.EventHandler(this.ControlWidthChanged);
			this.ptxtName.DoubleClick += new System.EventHandler(this.SymbolEditClick);
			this.ptxtName.Validating += new System.ComponentModel.CancelEventHandler(this.ptxtName_Validating);
			this.ptxtName.Validated += new System.EventHandler(this.ptxtName_Validated);
			this.ptxtName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ptxtName_MouseUp);
			this.ptxtName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ptxtName_MouseMove);
			// 
			// txtDataType
			// 
			this.txtDataType.AccessibleDescription = resources.GetString("txtDataType.AccessibleDescription");
			this.txtDataType.AccessibleName = resources.GetString("txtDataType.AccessibleName");
			this.txtDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtDataType.Anchor")));
			this.txtDataType.AutoSize = ((bool)(resources.GetObject("txtDataType.AutoSize")));
			this.txtDataType.BackColor = System.Drawing.SystemColors.Window;
			this.txtDataType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtDataType.BackgroundImage")));
			this.txtDataType.CanNullSet = true;
			this.txtDataType.DataType = ((short)(0));
			this.txtDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtDataType.Dock")));
			this.txtDataType.Enabled = ((bool)(resources.GetObject("txtDataType.Enabled")));
			this.txtDataType.Font = ((System.Drawing.Font)(resources.GetObject("txtDataType.Font")));
			this.txtDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtDataType.ImeMode")));
			this.txtDataType.Location = ((System.Drawing.Point)(resources.GetObject("txtDataType.Location")));
			this.txtDataType.MaxLength = ((int)(resources.GetObject("txtDataType.MaxLength")));
			this.txtDataType.Multiline = ((bool)(resources.GetObject("txtDataType.Multiline")));
			this.txtDataType.Name = "txtDataType";
			this.txtDataType.PasswordChar = ((char)(resources.GetObject("txtDataType.PasswordChar")));
			this.txtDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtDataType.RightToLeft")));
			this.txtDataType.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtDataType.ScrollBars")));
			this.txtDataType.ShowDataTypeSelectorType = DradeVia.Symbol.Controls.DataTypeSelectorType.DataTypeExcept8Bit_And_DateTime;
			this.txtDataType.Size = ((System.Drawing.Size)(resources.GetObject("txtDataType.Size")));
			this.txtDataType.TabIndex = ((int)(resources.GetObject("txtDataType.TabIndex")));
			this.txtDataType.Text = resources.GetString("txtDataType.Text");
			this.txtDataType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtDataType.TextAlign")));
			this.tt.SetToolTip(this.txtDataType, resources.GetString("txtDataType.ToolTip"));
			this.txtDataType.Visible = ((bool)(resources.GetObject("txtDataType.Visible")));
			this.txtDataType.WordWrap = ((bool)(resources.GetObject("txtDataType.WordWrap")));
			this.txtDataType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxKeyDown);
			this.txtDataType.SizeChanged += new System.EventHandler(this.ControlWidthChanged);
			this.txtDataType.DoubleClick += new System.EventHandler(this.SymbolEditClick);
			this.txtDataType.ShortChangeRequest += new SymbolEventHandler(this.txtDataType_ShortChangeRequest);
			// 
			// txtRelation
			// 
			this.txtRelation.AccessibleDescription = resources.GetString("txtRelation.AccessibleDescription");
			this.txtRelation.AccessibleName = resources.GetString("txtRelation.AccessibleName");
			this.txtRelation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtRelation.Anchor")));
			this.txtRelation.AutoSize = ((bool)(resources.GetObject("txtRelation.AutoSize")));
			this.txtRelation.BackColor = System.Drawing.SystemColors.Window;
			this.txtRelation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtRelation.BackgroundImage")));
			this.txtRelation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtRelation.Dock")));
			this.txtRelation.Enabled = ((bool)(resources.GetObject("txtRelation.Enabled")));
			this.txtRelation.Font = ((System.Drawing.Font)(resources.GetObject("txtRelation.Font")));
			this.txtRelation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtRelation.ImeMode")));
			this.txtRelation.Location = ((System.Drawing.Point)(resources.GetObject("txtRelation.Location")));
			this.txtRelation.MaxLength = ((int)(resources.GetObject("txtRelation.MaxLength")));
			this.txtRelation.Multiline = ((bool)(resources.GetObject("txtRelation.Multiline")));
			this.txtRelation.Name = "txtRelation";
			this.txtRelation.PasswordChar = ((char)(resources.GetObject("txtRelation.PasswordChar")));
			this.txtRelation.Relation = ((short)(-2));
			this.txtRelation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtRelation.RightToLeft")));
			this.txtRelation.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtRelation.ScrollBars")));
			this.txtRelation.Size = ((System.Drawing.Size)(resources.GetObject("txtRelation.Size")));
			this.txtRelation.TabIndex = ((int)(resources.GetObject("txtRelation.TabIndex")));
			this.txtRelation.Text = resources.GetString("txtRelation.Text");
			this.txtRelation.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtRelation.TextAlign")));
			this.tt.SetToolTip(this.txtRelation, resources.GetString("txtRelation.ToolTip"));
			this.txtRelation.Visible = ((bool)(resources.GetObject("txtRelation.Visible")));
			this.txtRelation.WordWrap = ((bool)(resources.GetObject("txtRelation.WordWrap")));
			this.txtRelation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxKeyDown);
			this.txtRelation.SizeChanged += new System.EventHandler(this.ControlWidthChanged);
			this.txtRelation.DoubleClick += new System.EventHandler(this.SymbolEditClick);
			this.txtRelation.SelectorShowRequest += new System.EventHandler(this.txtRelation_SelectorShowRequest);
			// 
			// txtAddress
			// 
			this.txtAddress.AccessibleDescription = resources.GetString("txtAddress.AccessibleDescription");
			this.txtAddress.AccessibleName = resources.GetString("txtAddress.AccessibleName");
			this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtAddress.Anchor")));
			this.txtAddress.AutoSize = ((bool)(resources.GetObject("txtAddress.AutoSize")));
			this.txtAddress.BackColor = System.Drawing.SystemColors.Window;
			this.txtAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtAddress.BackgroundImage")));
			this.txtAddress.ButtonWidth = 16;
			this.txtAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtAddress.Dock")));
			this.txtAddress.Enabled = ((bool)(resources.GetObject("txtAddress.Enabled")));
			this.txtAddress.Font = ((System.Drawing.Font)(resources.GetObject("txtAddress.Font")));
			this.txtAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtAddress.ImeMode")));
			this.txtAddress.Location = ((System.Drawing.Point)(resources.GetObject("txtAddress.Location")));
			this.txtAddress.MaxLength = ((int)(resources.GetObject("txtAddress.MaxLength")));
			this.txtAddress.Multiline = ((bool)(resources.GetObject("txtAddress.Multiline")));
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.PasswordChar = ((char)(resources.GetObject("txtAddress.PasswordChar")));
			this.txtAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtAddress.RightToLeft")));
			this.txtAddress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtAddress.ScrollBars")));
			this.txtAddress.Size = ((System.Drawing.Size)(resources.GetObject("txtAddress.Size")));
			this.txtAddress.TabIndex = ((int)(resources.GetObject("txtAddress.TabIndex")));
			this.txtAddress.Text = resources.GetString("txtAddress.Text");
			this.txtAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtAddress.TextAlign")));
			this.tt.SetToolTip(this.txtAddress, resources.GetString("txtAddress.ToolTip"));
			this.txtAddress.Visible = ((bool)(resources.GetObject("txtAddress.Visible")));
			this.txtAddress.WordWrap = ((bool)(resources.GetObject("txtAddress.WordWrap")));
			this.txtAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxKeyDown);
			this.txtAddress.SizeChanged += new System.EventHandler(this.ControlWidthChanged);
			this.txtAddress.ButtonClick += new System.EventHandler(this.txtAddress_ButtonClick);
			this.txtAddress.DoubleClick += new System.EventHandler(this.SymbolEditClick);
			this.txtAddress.Validating += new System.ComponentModel.CancelEventHandler(this.txtAddress_Validating);
			this.txtAddress.Validated += new System.EventHandler(this.txtAddress_Validated);
			// 
			// txtNumber
			// 
			this.txtNumber.AccessibleDescription = resources.GetString("txtNumber.AccessibleDescription");
			this.txtNumber.AccessibleName = resources.GetString("txtNumber.AccessibleName");
			this.txtNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtNumber.Anchor")));
			this.txtNumber.AutoSize = ((bool)(resources.GetObject("txtNumber.AutoSize")));
			this.txtNumber.BackColor = System.Drawing.SystemColors.Window;
			this.txtNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtNumber.BackgroundImage")));
			this.txtNumber.ButtonWidth = 16;
			this.txtNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtNumber.Dock")));
			this.txtNumber.Enabled = ((bool)(resources.GetObject("txtNumber.Enabled")));
			this.txtNumber.Font = ((System.Drawing.Font)(resources.GetObject("txtNumber.Font")));
			this.txtNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtNumber.ImeMode")));
			this.txtNumber.Location = ((System.Drawing.Point)(resources.GetObject("txtNumber.Location")));
			this.txtNumber.MaxLength = ((int)(resources.GetObject("txtNumber.MaxLength")));
			this.txtNumber.Multiline = ((bool)(resources.GetObject("txtNumber.Multiline")));
			this.txtNumber.Name = "txtNumber";
			this.txtNumber.PasswordChar = ((char)(resources.GetObject("txtNumber.PasswordChar")));
			this.txtNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtNumber.RightToLeft")));
			this.txtNumber.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtNumber.ScrollBars")));
			this.txtNumber.Size = ((System.Drawing.Size)(resources.GetObject("txtNumber.Size")));
			this.txtNumber.TabIndex = ((int)(resources.GetObject("txtNumber.TabIndex")));
			this.txtNumber.Text = resources.GetString("txtNumber.Text");
			this.txtNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtNumber.TextAlign")));
			this.tt.SetToolTip(this.txtNumber, resources.GetString("txtNumber.ToolTip"));
			this.txtNumber.Visible = ((bool)(resources.GetObject("txtNumber.Visible")));
			this.txtNumber.WordWrap = ((bool)(resources.GetObject("txtNumber.WordWrap")));
			this.txtNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxKeyDown);
			this.txtNumber.SizeChanged += new System.EventHandler(this.ControlWidthChanged);
			this.txtNumber.ButtonClick += new System.EventHandler(this.txtNumber_ButtonClick2);
			this.txtNumber.Validating += new System.ComponentModel.CancelEventHandler(this.txtNumber_Validating);
			this.txtNumber.Validated += new System.EventHandler(this.txtNumber_Validated);
			// 
			// SymbolItem
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.btnExpand);
			this.Controls.Add(this.txtNumber);
			this.Controls.Add(this.txtAddress);
			this.Controls.Add(this.txtRelation);
			this.Controls.Add(this.txtDataType);
			this.Controls.Add(this.ptxtName);
			this.Controls.Add(this.lblBlock);
			this.Controls.Add(this.lblArea);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SymbolItem";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);
		}
		#endregion

		#region Event handler
		/// <summary>
		/// 選択開始時イベントハンドラー（イベント発生）
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			// Focus entering any child box lands here, which is what makes clicking or tabbing
			// into a box select its row.
			base.OnEnter(e);

			// Rows that are not yet bound, and rows entered while the static OnEnterStop is set,
			// keep the base behaviour and nothing else. OnEnterStop is shared by every SymbolItem.
			if( m_db == null )
				return;

			// シンボル行選択を抑制(数値入力モードからマウスクリック後にenter)
			if( OnEnterStop )
				return;

			// The row is marked current before the rebind, so ResumeBinding draws it in its
			// current-row state; ItemSelected then fires with the updated row.
			m_db.IsCurrent = true;
			this.ResumeBinding();

			if( ItemSelected != null )ItemSelected( this, e );
		}
		/// <summary>
		/// サイズ変更
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			// Any size change raises LineSizeChanged, including the Width that SetControlLocation
			// assigns after each relayout.
			base.OnSizeChanged (e);

			if( LineSizeChanged != null )LineSizeChanged( this, e );
		}
		/// <summary>
		/// サイズ変更ハンドラーチェック用
		/// </summary>
		public bool HaveSetSizeChangeEvent()
		{
			// Tells a caller whether some handler is already subscribed to LineSizeChanged, so it
			// can avoid subscribing twice.
			if( LineSizeChanged != null )return true;
			return false;
		}

		/// <summary>
		/// テキストボックス検証事象ハンドラー
		/// </summary>
		private void UserDef_Validating( object sender, CancelEventArgs e )
		{
			// Skipped while values are being written (m_bInitialize), while the row's data row is
			// not in its table, or while StopVerifyEvent is set. Any of these returns leaves
			// e.Cancel untouched, so focus can leave the box.
			if( this.m_bInitialize || !this.Symbol.IsRowBelongsToTableCheck() )
				return;
			if( this.StopVerifyEvent )
				return;

			// The only box wired to this handler is the ProhibitionTextBox created in
			// InitializeControls, so the cast matches what is shown.
			ProhibitionTextBox p_txt = (ProhibitionTextBox)sender;
			// txtEditBox.Text がコンボボックスと入れ替わった際の誤動作を防ぐため、
			// Enalbed プロパティの値を用いて、Enable=false のオブジェクトから
			// 発生したイベントを無視する為のIF文を追加
			if( !p_txt.Enabled )
				return;

			// Column "Comment": Nullable -> allow null, no validate
			if( p_txt.Text != "" )
			{
				// 禁則文字列のチェック
				if( !p_txt.IsCorrect() )
				{
					// The first failure is a character outside what the box allows; the text is
					// rejected and focus stays in the box.
					MessageManager.InformationMessage( MMK.INPUT_VALUE_CHECK, MMK.COMMENT_VALUE_ERROR );
					e.Cancel = true;
				}
				// NPJ設定ツールのチェック用関数を通す
				else if( !UnManageDLLCaller.CommentCheck( p_txt.Text ) )
				{
					// Runs only after IsCorrect passed. The external CommentCheck can still reject
					// the text, with the same message and cancellation.
					MessageManager.InformationMessage( MMK.INPUT_VALUE_CHECK, MMK.COMMENT_VALUE_ERROR );
					e.Cancel = true;
				}
			}
		}

		private void UserDef_Validated( object sender, EventArgs e )
		{
			if( this.m_bInitialize || !this.Symbol.IsRowBelongsToTableCheck() )
				return;
			if( this.StopVerifyEvent )
				return;

			ProhibitionTextBox p_txt = (ProhibitionTextBox)sender;
			// txtEditBox.Text がコンボボックスと入れ替わった際の誤動作を防ぐため、
			// Enalbed プロパティの値を用いて、Enable=false のオブジェクトから
			// 発生したイベントを無視する為のIF文を追加
			if( !p_txt.Enabled )
				return;

			// The flag makes UserDef_Validating and txtAddress_Validating return early if the
			// row's setter raises anything that re-enters them. The finally clears the flag even
			// when the setter throws.
			m_bInitialize = true;
			try
			{
				this.m_db.UserDefinition = ((TextBox)sender).Text;
			}
			finally
			{
				m_bInitialize = false;
			}
		}

		/// <summary>
		/// ボタンクリックイベントハンドラー（シンボル項目の表示・非表示）
		/// </summary>
		private void btnExpand_Click(object sender, EventArgs e)
		{
			// Only the glyph is toggled here; showing or hiding child rows is left to the
			// ExpandClick subscriber.
			this.btnExpand.Text = (this.btnExpand.Text == "-") ? "+" : "-";

			// The sender passed is the bound DisplaySymbol, not this control, so subscribers must
			// cast sender to DisplaySymbol.
			if( this.ExpandClick != null )this.ExpandClick( this.m_db, e );
		}

		/// <summary>
		/// テキストボックス検証事象ハンドラー
		/// </summary>
		private void ptxtName_Validating(object sender, CancelEventArgs e)
		{
			// Unlike the other handlers, this one does not check m_bInitialize, so it still runs
			// while values are being written.
			if( !this.Symbol.IsRowBelongsToTableCheck() || StopVerifyEvent )
			{
				return;
			}
			// txtEditBox.Text がコンボボックスと入れ替わった際の誤動作を防ぐため、
			// Enalbed プロパティの値を用いて、Enable=false のオブジェクトから
			// 発生したイベントを無視する為のIF文を追加
			if (!ptxtName.Enabled)
			{
				return;
			}
			// A non-empty name goes through two checks in turn. An empty name is allowed unless
			// the row starts a level 1 or level 2 group.
			if ( ptxtName.Text != "")
			{
				// 禁則文字列のチェック
				if ( !ptxtName.IsCorrect()  )
				{
					MessageManager.InformationMessage ( 
						MMK.INPUT_VALUE_CHECK, 
						MMK.TEXTVALUE_ERROR, 
						StringManager.GetString( SMK.SYMBOLNAME ) );
					e.Cancel = true;
				}
				// NPJ設定ツールのチェック用関数を通す
				//	※但し、キャンセルされない場合のみ判定をする必要がある
				else if( !e.Cancel && !UnManageDLLCaller.NameCheck ( ptxtName.Text ) )
				{
					// NameCheck is reached only when IsCorrect passed, so the user sees at most
					// one message per validation.
					MessageManager.InformationMessage ( 
						MMK.INPUT_VALUE_CHECK, 
						MMK.TEXTVALUE_ERROR, 
						StringManager.GetString( SMK.SYMBOLNAME ) );
					e.Cancel = true;
				}
			}

			//FWティーチング・ダイレクトティーチング専用
			else
				if( m_db.IsLevel1Start || m_db.IsLevel2Start )
				{
					// A group-start row must have a name. Leaving it empty cancels validation with
					// the not-input message.
					MessageManager.InformationMessage ( 
						MMK.INPUT_VALUE_CHECK, 
						MMK.NOT_INPUT, 
						SMK.GROUPNAME );
					e.Cancel = true;
				}
		}

		private void ptxtName_Validated(object sender, System.EventArgs e)
		{
			if( !this.Symbol.IsRowBelongsToTableCheck() || StopVerifyEvent )
			{
				return;
			}
			// txtEditBox.Text がコンボボックスと入れ替わった際の誤動作を防ぐため、
			// Enalbed プロパティの値を用いて、Enable=false のオブジェクトから
			// 発生したイベントを無視する為のIF文を追加
			if (!ptxtName.Enabled)
			{
				return;
			}
			//入力後シンボル名取得
			if( this.Enabled )
			{
				// A request is raised only when the text differs from the bound name; the form
				// does the rename, so m_db is not changed here.
				if( this.m_db.SymbolName != ptxtName.Text )
				{
					if( SymbolNameChangeRequest != null )
					{
						SymbolEventArgs p_e = new SymbolEventArgs();
						p_e.ChangeString = ptxtName.Text;
						SymbolNameChangeRequest( this, p_e );
					}
				}
				// The name colour is reset to Color.Empty after every validated edit, even when
				// the name did not change.
				m_db.NameForeColor = System.Drawing.Color.Empty;
			}
		}

		/// <summary>
		/// 型イベントハンドラー（nullが入った場合は、iniに基づいて反映）
		/// </summary>
		private void txtDataType_ShortChangeRequest( object sender, SymbolEventArgs e )
		{
			// Passes the data type box's request straight on, so the form sees this SymbolItem as
			// the sender rather than the inner box.
			if( DataTypeChangeRequest != null )DataTypeChangeRequest( this, e );
		}

		/// <summary>
		/// 通信方式セレクターショーハンドラー
		/// </summary>
		private void txtRelation_SelectorShowRequest(object sender, System.EventArgs e)
		{
			string p_Device = "";
			string p_ListText = "";

			// The row decides which relation options may be offered and whether a zero relation is
			// kept out.
			bool p_bUse_UseBit = this.Symbol.ShowPlusSelect();
			bool p_bUse_UseOff = this.Symbol.ShowOffSelect();
			bool p_bKeepStraight = this.Symbol.KeepStraight();

			// どちらも無効なら表示しない
			if( !p_bUse_UseBit && !p_bUse_UseOff )
				return;

			// The selector opens only when GetDeviceList returns 0. Any other result drops the
			// click without a message.
			if( this.m_db.GetDeviceList( out p_Device, out p_ListText ) == 0 )
			{
				using( RelationSelector p_Selector = new RelationSelector() )
				{
					p_Selector.SetPrameter( p_Device, p_ListText, p_bUse_UseBit, p_bUse_UseOff );
					p_Selector.Relation = m_db.Straight;
					p_Selector.ShowDialog( this.txtRelation );

					if( p_Selector.DialogResult != DialogResult.Cancel )
					{
						// With KeepStraight true, choosing relation 0 raises nothing. For example,
						// a row with Straight 2 where the user picks 0 keeps 2. Any non-zero
						// choice, or any choice when KeepStraight is false, goes to the form.
						if(! p_bKeepStraight || p_Selector.Relation != 0 )
						{
							if( this.StraightChangeRequest != null )
							{
								SymbolEventArgs p_e = new SymbolEventArgs();
								p_e.ChangeShort = p_Selector.Relation;
								this.StraightChangeRequest( this, p_e );
							}
						}
					}
				}

				// Runs after the using block has disposed the selector, so only dialogs that were
				// actually shown are followed by a collection.
				GC.Collect();
			}
		}

		/// <summary>
		/// アドレス拡張選択ボタンショーハンドラー
		/// </summary>
		private void txtAddress_ButtonClick(object sender, EventArgs e)
		{
			string address = txtAddress.Text;
			// The data type code 1 is what marks the device as a bit device for the calculator
			// dialog; the dialog may change isBit.
			bool isBit = this.txtDataType.DataType == 1;
			ObsaTia.Class.ManageDLLCaller.TagInfo tagInfo;

			// Returns false when the row has no data row or the dialog is dismissed; the box is
			// then left as it was.
			if( this.ShowCalcDialog( (Control)sender, ref address, ref isBit, out tagInfo ) )
			{
				// A tag that may not be used on a symbol sheet is rejected with a message, and the
				// box keeps its old text.
				if( tagInfo != null && !tagInfo.CanUseSymbolSheet)
				{
					ObsaTia.Class.MessageManager.InformationMessage( MMK.INPUT_VALUE_CHECK, MMK.STRING_TAG_CAN_NOT_USE, address );
					return;
				}
				else
				{
					// The type and count boxes are filled from the tag only when the device really
					// changed and tag information exists. The DeviceSelector path leaves tagInfo
					// null, so it skips this.
					if (this.m_db.Device != address && tagInfo != null)
					{
						// Bit picks force DT_BIT; otherwise the tag's own data type is used.
						this.txtDataType.DataType = (short)(isBit ? DataTypeNumber.DT_BIT : tagInfo.GetDataType());
						if( !tagInfo.IsArrayElement )
							this.txtNumber.Text = isBit ? "1" : tagInfo.GetContinuousCount().ToString();
					}
				}

				// Only the box is updated here; the row changes later, when txtAddress_Validated
				// raises DeviceChangeRequest on focus loss or forced validation.
				this.txtAddress.Text = address;
			}
		}

		/// <summary>
		/// テキストボックス検証事象ハンドラー
		/// </summary>
		private void txtAddress_Validating(object sender, CancelEventArgs e)
		{
			// m_bInitialize makes this handler skip re-entrant calls, and also calls made while
			// UserDef_Validated is writing.
			if (m_bInitialize)
				return;

			// Set before the other checks, so the finally below clears it on every return path,
			// including the early returns.
			m_bInitialize = true;
			try
			{
				if( StopVerifyEvent )
				{
					return;
				}
				// An empty display array means there are no rows to check against, so validation
				// is skipped and the text is accepted as typed.
				if( !Symbol.IsRowBelongsToTableCheck() || Symbol.GetDisplaySymbolArray().Count == 0 )
					return;

				if (!this.txtAddress.Enabled)
					return;

				bool ret = false;
				// The checker may return a normalized spelling of the device, which replaces what
				// the user typed; ret becomes true on failure and cancels focus loss.
				this.txtAddress.Text = DeviceAddress_Validating(this.txtAddress.Text, ref ret);
				e.Cancel = ret;
			}
			finally
			{
				m_bInitialize = false;
			}
		}

		/// <summary>
		/// デバイス名検証チェックルーチン
		/// </summary>
		/// <param name="sAddress">検証するデバイス</param>
		/// <param name="bCancel">検証に失敗した場合は true</param>
		private string DeviceAddress_Validating(string sAddress, ref bool bCancel)
		{
			// p_ShortType starts as the type in the box and may be replaced by the tag's type for
			// PLC devices handled by IsPlcDeviceForAGP.
			short p_ShortType = this.txtDataType.DataType;
			bool p_bIsBit = p_ShortType == 1;

			// For these devices the tag lookup comes first; an unusable tag stops validation at
			// once and returns the text unchanged.
			if(T_ConnectPLC.IsPlcDeviceForAGP(this.m_db.NodeType, this.m_db.MachineID))
			{
				// A null tagInfo is not an error here; the text still goes through the device
				// string check below using the box's type.
				ObsaTia.Class.ManageDLLCaller.TagInfo tagInfo = APSTManager.MDC.GetTagInfo(m_db, sAddress, p_bIsBit);
				if(tagInfo != null)
				{
					if(!tagInfo.CanUseSymbolSheet)
					{
						MessageManager.InformationMessage(MMK.INPUT_VALUE_CHECK, MMK.STRING_TAG_CAN_NOT_USE, sAddress);
						bCancel = true;
						return sAddress;
					}
					else
					{
						// The device string check then uses the tag's type (or DT_BIT), not the
						// type currently shown in the box.
						p_ShortType = (short) (p_bIsBit ? DataTypeNumber.DT_BIT : tagInfo.GetDataType());
					}
				}
			}

			string p_strCheckAddress = null;
			string p_strCheckAddress2 = null;
			// Only symbol-attribute rows with non-empty text are checked. For other attributes, or
			// empty text, sAddress is returned as given and bCancel keeps the value the caller
			// passed.
			if ( m_db.Attribute == T_Symbol.SYMBOLSHEET_SYMBOL_ATTR 
				&& sAddress != "" )
			{
				bCancel = false;

				// A successful call fills p_strCheckAddress with the checker's form of the device,
				// which is used below both for the array test and as the returned text.
				if( UnManageDLLCaller.FairDeviceStringExW( m_db.GetDLLName(),
					m_db.NodeType,
					m_db.MachineID,
					p_ShortType,
					sAddress,
					m_db.DriverConnectPoint,
					out p_strCheckAddress ) )
				{
					// Check with array index 0
					if( p_strCheckAddress.LastIndexOf( "#H_" ) != -1
						|| p_strCheckAddress.LastIndexOf( "#L_" ) != -1 )
					{
						// When the normalized form contains "#H_" or "#L_", the same device is
						// tried with "[0]" appended, using the box's type rather than p_ShortType.
						// If that indexed form is also accepted, the plain entry is refused with a
						// message.
						if( UnManageDLLCaller.FairDeviceStringExW( m_db.GetDLLName(),
							m_db.NodeType,
							m_db.MachineID,
							this.txtDataType.DataType,
							sAddress + "[0]",
							m_db.DriverConnectPoint,
							out p_strCheckAddress2 ) )
						{
							MessageManager.InformationMessage(
								MMK.INPUT_VALUE_CHECK,
								MMK.DEVICE_STRING_ERROR,
								sAddress );

							bCancel = true;
						}
					}
					// The normalized text is returned only when nothing cancelled; after a cancel
					// the user's original text stays in the box.
					if (!bCancel)
						sAddress = p_strCheckAddress;
				}
				else
				{
					// The checker rejected the string outright; the message names the text as
					// typed.
					MessageManager.InformationMessage(
						MMK.INPUT_VALUE_CHECK,
						MMK.DEVICE_STRING_ERROR,
						sAddress );

					bCancel = true;
				}
			}
			// Returns the possibly rewritten device; callers write it back into txtAddress.
			return sAddress;
		}

		private void txtAddress_Validated(object sender, EventArgs e)
		{
			if( StopVerifyEvent )
			{
				return;
			}
			if(!Symbol.IsRowBelongsToTableCheck() || Symbol.GetDisplaySymbolArray().Count == 0)
				return;
			// txtEditBox.Text がコンボボックスと入れ替わった際の誤動作を防ぐため、
			// Enalbed プロパティの値を用いて、Enable=false のオブジェクトから
			// 発生したイベントを無視する為のIF文を追加
			if( !this.txtAddress.Enabled )
				return;

			// Nothing is raised when the box still equals the bound device, so a focus pass with
			// no edit causes no request.
			if( m_db.Device != txtAddress.Text )
			{
				string deviceString = txtAddress.Text;

				//AGPデバイスのだったらデータ型をDT_BITかDT_WORDに制限しているので、
				// 変更可能かどうか調べる。
				if(T_ConnectPLC.IsPlcDeviceForAGP(m_db.NodeType, m_db.MachineID))
				{
					// For these PLC devices the new address can imply a new data type and element
					// count, and these are requested before the device itself.
					bool isBit = this.txtDataType.DataType == 1;
					ObsaTia.Class.ManageDLLCaller.TagInfo tagInfo = ObsaTia.Class.APSTManager.MDC.GetTagInfo(m_db, deviceString, isBit);
					if(tagInfo != null)
					{
						ObsaTia.Class.DataTypeNumber eNewDataType = isBit ? ObsaTia.Class.DataTypeNumber.DT_BIT : tagInfo.GetDataType();
						// DataTypeChangeRequest is raised only if the implied type differs from
						// the row's, for example a word row whose new tag reports a double-word
						// type.
						if(m_db.DataType != eNewDataType)
						{
							if( DataTypeChangeRequest != null )
							{
								SymbolEventArgs p_e = new SymbolEventArgs();
								p_e.ChangeShort = (short) eNewDataType;
								DataTypeChangeRequest( this, p_e );
							}
						}
						// A count change is requested only for tags that are not array elements
						// and whose continuous count differs from the row's DeviceCount.
						int newCount = (int) tagInfo.GetContinuousCount();
						if( m_db.DeviceCount != newCount && !tagInfo.IsArrayElement )
						{
							if( this.DeviceCountEndChangeRequest != null )
							{
								SymbolEventArgs p_e = new SymbolEventArgs();
								p_e.ChangeString = newCount.ToString();
								this.DeviceCountEndChangeRequest( this, p_e );
							}
						}
					}
				}

				// Raised last, after any type and count requests, so the form has applied those
				// before it sees the new device.
				if( DeviceChangeRequest != null )
				{
					SymbolEventArgs p_e = new SymbolEventArgs();
					p_e.ChangeString = deviceString;
					DeviceChangeRequest( this, p_e );
				}
			}
		}

		/// <summary>
		/// 終了デバイス拡張選択ボタンショーハンドラー
		/// </summary>
		private void txtNumber_ButtonClick(object sender, EventArgs e)
		{
			// Only text after the "~ " prefix is handed to the calculator. Text without the prefix
			// starts the dialog empty, and a confirmed result is written back with the prefix
			// added.
			string number = "";
			if (this.txtNumber.Text.StartsWith("~ "))
			{
				number = this.txtNumber.Text.Substring("~ ".Length);
			}

			ObsaTia.Class.ManageDLLCaller.TagInfo tagInfo;
			bool isBit = false;
			if( this.ShowCalcDialog( (Control)sender, ref number, ref isBit, out tagInfo ) )
			{
				this.txtNumber.Text = "~ " + number;
			}
		}

		/// <summary>
		/// 点数綴りボタンクリックハンドラー
		/// </summary>
		private void txtNumber_ButtonClick2( object sender, EventArgs e )
		{
			// The global definition selector starts with the current text as its preselected
			// definition.
			string number = this.txtNumber.Text;

			// On OK the chosen name goes into the box and is requested at once, without waiting
			// for Validated. A later Validated compares against DeviceCountEnd, so it raises the
			// request again only if the row still differs from the box.
			if( this.ShowGlobalDefSelectorDialog( (Control)sender, ref number ) )
			{
				this.txtNumber.Text = number;
				if( this.DeviceCountEndChangeRequest != null )
				{
					SymbolEventArgs p_e = new SymbolEventArgs();
					p_e.ChangeString = this.txtNumber.Text;
					this.DeviceCountEndChangeRequest( this, p_e );
				}
			}
		}

		/// <summary>
		/// テキストボックス検証事象ハンドラー
		/// </summary>
		private void txtNumber_Validating(object sender, CancelEventArgs e)
		{
			// Skipped while verification is stopped, when the row is not in its table, or when
			// there are no display rows, so any text is accepted in those states.
			if( StopVerifyEvent)
			{
				return;
			}
			if(!Symbol.IsRowBelongsToTableCheck() || Symbol.GetDisplaySymbolArray().Count == 0)
				return;
			// txtEditBox.Text がコンボボックスと入れ替わった際の誤動作を防ぐため、
			// Enalbed プロパティの値を用いて、Enable=false のオブジェクトから
			// 発生したイベントを無視する為のIF文を追加
			if( !this.txtNumber.Enabled )
				return;

			// 配列の始端・終端 以外はForwordビット配列以外は無効
			if( ( m_db.IsLevel1Start && !m_db.IsLevel1DimentionArrayStart) 
				|| ( Symbol.IsLevel2Start && !this.m_db.IsLevel2DimentionArrayStart) )
				return;

			// A text that names a global definition is accepted without a range check; only
			// literal numbers are range checked below.
			DataRow p_Row = T_GlobalDefinition.GetRowFromDefinition( this.txtNumber.Text );
			if( p_Row != null )
				return;

			int iNumber = 0;
			try
			{
				// Int32.Parse throws OverflowException for values beyond Int32 and FormatException
				// for non-numeric text; each goes to its own catch below.
				iNumber = Int32.Parse( this.txtNumber.Text );
				// For example, with GetSymbolMinNum 1 and GetSymbolMaxNum 100, "150" is out of
				// range and cancels; "100" passes. The message chosen depends on whether the row
				// heads an array dimension.
				if ( iNumber < m_db.GetSymbolMinNum()
					|| iNumber > m_db.GetSymbolMaxNum() 
					)
				{
					if( m_db.IsLevel1DimentionArrayStart || m_db.IsLevel2DimentionArrayStart )
					{
						MessageManager.InformationMessage ( 
							MMK.INPUT_VALUE_CHECK, 
							MMK.INPUT_NUMBER_IS_INVALID_AT_NUMBER_OF_ARRAY,
							m_db.GetSymbolMinNum().ToString(),
							m_db.GetSymbolMaxNum() );
					}
					else if( m_db.IsBitSymbol || m_db.IsWordSymbol )
					{
						MessageManager.InformationMessage ( 
							MMK.INPUT_VALUE_CHECK, 
							MMK.INPUT_NUMBER_IS_INVALID_AT_NUMBER_OF_SYMBOL ,
							m_db.GetSymbolMinNum().ToString(),
							m_db.GetSymbolMaxNum() );
					}
					else
					{
						MessageManager.InformationMessage ( 
							MMK.INPUT_VALUE_CHECK, 
							MMK.INPUT_NUMBER_IS_INVALID_AT_NUMBER_OF_SYMBOL,
							m_db.GetSymbolMinNum().ToString(),
							m_db.GetSymbolMaxNum() );
					}
					e.Cancel = true;
				}
			}
			catch( System.OverflowException )
			{
				// Overflowing numbers get a dimension-specific message for array heads; other rows
				// get the symbol-count message with the bounds shown in the calls below.
				if( m_db.IsLevel1DimentionArrayStart || m_db.IsLevel2DimentionArrayStart )
				{
					MessageManager.InformationMessage ( 
						MMK.INPUT_VALUE_CHECK, 
						MMK.INPUT_DIMENTION_NUMBER_IS_OVER,
						m_db.GetSymbolMinNum().ToString(),
						m_db.GetSymbolMaxNum() );
				}
				else if( m_db.IsBitSymbol || m_db.IsWordSymbol )
				{
					MessageManager.InformationMessage ( 
						MMK.INPUT_VALUE_CHECK, 
						MMK.INPUT_NUMBER_IS_INVALID_AT_NUMBER_OF_SYMBOL ,
						"1",
						m_db.GetSymbolMaxNum() );
				}
				else
				{
					MessageManager.InformationMessage ( 
						MMK.INPUT_VALUE_CHECK, 
						MMK.INPUT_NUMBER_IS_INVALID_AT_NUMBER_OF_SYMBOL,
						"1",
						1024 );
				}
				e.Cancel = true;
			}
			catch(System.Exception)
			{
				// Any other parse failure, such as letters, means the text is neither a number nor
				// a known definition.
				MessageManager.InformationMessage ( 
					MMK.INPUT_VALUE_CHECK, 
					MMK.INPUT_STRING_NEITHER_NUMBER_NOR_GLOBAL_DEFINE);
				e.Cancel = true;
			}
		}

		private void txtNumber_Validated(object sender, EventArgs e)
		{
			if( StopVerifyEvent )
			{
				return;
			}
			if(!Symbol.IsRowBelongsToTableCheck() || Symbol.GetDisplaySymbolArray().Count == 0)
				return;
			// txtEditBox.Text がコンボボックスと入れ替わった際の誤動作を防ぐため、
			// Enalbed プロパティの値を用いて、Enable=false のオブジェクトから
			// 発生したイベントを無視する為のIF文を追加
			if( !this.txtNumber.Enabled )
				return;

			// 配列の始端・終端 以外はForwordビット配列以外は無効
			if( ( m_db.IsLevel1Start && !m_db.IsLevel1DimentionArrayStart) 
				|| ( Symbol.IsLevel2Start && !this.m_db.IsLevel2DimentionArrayStart) )
				return;

			// The request carries the raw text, which can be a number or a global definition name,
			// and is raised only when it differs from the row's DeviceCountEnd.
			if( m_db.DeviceCountEnd != this.txtNumber.Text && this.DeviceCountEndChangeRequest != null )
			{
				SymbolEventArgs p_e = new SymbolEventArgs();
				p_e.ChangeString = this.txtNumber.Text;
				this.DeviceCountEndChangeRequest( this, p_e );
			}
		}

		/// <summary>
		/// サイズ変更時
		/// </summary>
		private void ControlWidthChanged(object sender, EventArgs e)
		{
			// Child width changes trigger a full relayout, but only once a row is bound, because
			// SetControlLocation reads m_db.
			if( m_db != null )
				SetControlLocation();
		}

		private void ptxtName_MouseDown( object sender, MouseEventArgs e )
		{
			// A right click on an unselected row first focuses this control, which runs OnEnter
			// and selects the row before the context menu opens.
			if( e.Button == MouseButtons.Right )
			{
				if( !m_db.IsSelected )
				{
					// choice Name Control
					Focus();
				}
			}
			else
			{
				// A left click on a row whose name was edited but not yet validated forces
				// validation first. If it fails, the edit is undone and no drag selection starts.
				bool bOK = true;
				if( m_db.SymbolName != ptxtName.Text )
				{
					bOK = this.ForceValitatingValitated( ptxtName );
				}
				// SelectStart, SelectMove and SelectEnd together let the parent run a drag
				// selection across rows.
				if( bOK && SelectStart != null )SelectStart( this, e );
			}
		}

		private void ptxtName_MouseMove( object sender, MouseEventArgs e )
		{
			// 強制的な検証を行わない理由は、Return キーを押された際の検証を行う上で、
			// 検証イベントの順序が Validating -> LostFocus -> Validated となってしまい（この為ScrollList中のカーソルの移動が出来ず）、
			// LostFocus -> Validating -> Validated の順で動作してもらわないと、数値入力モードの「カーソルの移動」がうまく動作しない為

			if( SelectMove != null )SelectMove( this, e );
		}

		private void ptxtName_MouseUp( object sender, MouseEventArgs e )
		{
			if( SelectEnd != null )SelectEnd( this, e );
		}

		/// <summary>
		/// テキストボックスキーダウンイベントハンドラー
		/// </summary>
		private void TextBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// 全項目選択処理
			if( e.Control && e.KeyCode == Keys.A )
			{
				// Ctrl+A is marked handled so the box does not select its own text; the parent
				// selects all rows instead.
				e.Handled = true;
				if( this.AllItemsSelectRequest != null )this.AllItemsSelectRequest( sender, new EventArgs() );
			}

			if( e.KeyCode == Keys.Left )
			{
				// Left at caret position 0 with nothing selected moves to the previous control
				// without wrapping; otherwise the caret moves inside the box as usual.
				if( ((TextBox)sender).SelectionStart == 0 && ((TextBox)sender).SelectionLength == 0)
					this.SelectNextControl( (Control)sender, false, true, false, false );
			}
			else if( e.KeyCode == Keys.Right )
			{
				// Right at the end of the text with nothing selected moves to the next control
				// without wrapping.
				if( ((TextBox)sender).SelectionStart == ((TextBox)sender).Text.Length && ((TextBox)sender).SelectionLength == 0)
					this.SelectNextControl( (Control)sender, true, true, false, false );
			}

			// The sender's position in m_alCursorTargets goes to UpKeyDown, so the parent can
			// focus the same column in the row above.
			if( e.KeyCode == Keys.Up && this.UpKeyDown != null )
			{
				for(int n = 0; n < m_alCursorTargets.Count; n++)
				{
					if(m_alCursorTargets[n].Equals(sender))
					{
						TextBox txtBox = (TextBox)sender;

						// シンボル編集ダイアログのバリデート処理の関係
						// もう一つ前のコントロールのシンボル名がセットされるので
						// アップキー処理の前に 強制的なデータの検証処理を行っている
						if( ForceValitatingValitated( txtBox ) )
						{
							// The move is reported only after forced validation passes. A failing
							// box has its edit undone and the key is ignored.
							SymbolItemEventArgs p_e = new SymbolItemEventArgs();
							p_e.SelectedControlIndex = n;
							this.UpKeyDown( this, p_e );
							break;
						}
						else
							return;
					}
				}
			}
			// Mirrors the Up handling: it validates, then passes the column index to DownKeyDown
			// for the row below.
			if( e.KeyCode == Keys.Down && this.DownKeyDown != null )
			{
				for(int n = 0; n < m_alCursorTargets.Count; n++)
				{
					if(m_alCursorTargets[n].Equals(sender))
					{
						TextBox txtBox = (TextBox)sender;

						if( ForceValitatingValitated( txtBox ) )
						{
							SymbolItemEventArgs p_e = new SymbolItemEventArgs();
							p_e.SelectedControlIndex = n;
							this.DownKeyDown( this, p_e );
							break;
						}
						else
							return;

					}
				}
			}

			// 検証文は、IME未確定時は、通常の Key とは
			// 別文字列を受け取る為、そのままでは、検証しない

			// Return（Enter）キーが押された際の検証処理を追加
			if( e.KeyCode == Keys.Return )
			{
				// Enter forces validation of the focused target box without moving; a failed check
				// undoes the last edit.
				for(int n = 0; n < m_alCursorTargets.Count; n++)
				{
					if(m_alCursorTargets[n].Equals(sender))
					{
						TextBox txtBox = (TextBox)sender;
						ForceValitatingValitated( txtBox );
						break;
					}
				}
			}
		}
		/// <summary>
		/// テキストボックス検証、検証完了実行メソッド
		/// 
		/// e.g.
		/// ※テキスト変更前にマウスを発生させた際に検証を行うように為の処理
		/// ※「数値入力モードの際にカーソルの移動が行えない」や
		/// ※「Enterを押しても(未完了で)検証が行われない」などのは、ここに記述する
		/// </summary>
		/// <param name="sender_box">検証・検証完了を行いたいテキストボックス</param>
		/// <returns>検証を無事に素通りしたか</returns>
		private bool ForceValitatingValitated( TextBox sender_box )
		{
			// Maps a box to its own validating/validated pair and runs them in the order the
			// framework would. Boxes with no pair, such as the data type and relation boxes,
			// return true without any check.
			CancelEventHandler ce = null;
			EventHandler	   e = null;

			// Boxes are matched by identity. m_alTextBox[0] is the comment box, so comment edits
			// go through UserDef_Validating and UserDef_Validated.
			if( sender_box.Equals( ptxtName ) )
			{
				ce = new CancelEventHandler( ptxtName_Validating );
				e = new EventHandler( ptxtName_Validated );
			}
			else if( sender_box.Equals( txtAddress ) )
			{
				ce = new CancelEventHandler( txtAddress_Validating );
				e = new EventHandler( txtAddress_Validated );
			}
			else if( sender_box.Equals( txtNumber ) )
			{
				ce = new CancelEventHandler( txtNumber_Validating );
				e = new EventHandler( txtNumber_Validated );
			}
			else if( sender_box.Equals( m_alTextBox[0] ) )
			{
				ce = new CancelEventHandler( this.UserDef_Validating );
				e = new EventHandler( this.UserDef_Validated );
			}

			// Validated runs only when Validating did not cancel, just as on a real focus change.
			if( ce != null && e != null )
			{
				CancelEventArgs cea = new CancelEventArgs();
				ce( sender_box, cea );

				if( !cea.Cancel )
					e( sender_box, new EventArgs() );
				else
				{
					// On failure the box's last edit is undone, if one can be, so the row shows
					// the accepted value again and the caller gets false.
					if( sender_box.CanUndo )
						sender_box.Undo();
					return false;
				}
			}

			// True also covers the case where the handlers returned early because of
			// StopVerifyEvent or m_bInitialize.
			return true;
		}

		/// <summary>
		/// テキストボックスでの禁則時のキーイベントハンドラー
		/// </summary>
		private void TestBoxKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Any typed character in ProhibitionComment is swallowed, so it never reaches the
			// comment box.
			for( int n = 0; n < StringOperator.ProhibitionComment.Length; n++ )
			{
				if( e.KeyChar == StringOperator.ProhibitionComment[n] )
				{
					e.Handled = true;
					return;
				}
			}
		}
		
		#region 右クリックメニュー系
		/// <summary>
		/// 右クリックメニュー起動時イベントハンドラー
		/// </summary>
		private void Menu_PopUp(object sender, EventArgs e)
		{
			// Two flags sum up the selection: whether any selected row starts a group, and whether
			// any selected row is a symbol.
			bool p_bInsideSelectedSymbol = false;
			bool p_bInsideGroup = false;

			// The scan ends early at the first label row, or once both flags are true.
			foreach( DisplaySymbol p_db in this.m_db.GetDisplaySymbolArray() )
			{
				// ラベルは無視する
				if( p_db.IsLabel )
					break;

				if( p_db.IsSelected )
				{
					if( p_db.IsLevel2Start || p_db.IsLevel1Start )
						p_bInsideGroup = true;
				}

				if( p_db.IsSelected && p_db.IsSymbol )
					p_bInsideSelectedSymbol = true;

				// Both flags are true, and no later row can change either of them.
				if( p_bInsideGroup ){ if(p_bInsideSelectedSymbol ){ break;}}
			}
		
			// Enabled states are asked of the control three parents up, and only when it is
			// exactly a SymbolSheet; otherwise items keep whatever Enabled state they had before.
			Control p_Form = this.Parent.Parent.Parent;

			// Each attribute sets the visibility of every menu slot, so no state is left over from
			// the last row that opened this menu.
			switch ( m_db.Attribute )
			{
				case T_Symbol.SYMBOLSHEET_LOCALVARIABLE_ATTR:
					m_cm.MenuItems[(int)ContextMenuNumber.EDIT].Visible	= false;
					m_cm.MenuItems[(int)ContextMenuNumber.DELETE].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.Separator1].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.COPY].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.CUT].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.PASTE].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.Separator2].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.Grouping].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.EditGrouping].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.GroupRelease].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.Separator3].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.MakeSymbolNameFromAddress].Visible = p_bInsideSelectedSymbol;
					m_cm.MenuItems[(int)ContextMenuNumber.MakeMacroForSymbol].Visible = true;
					// Slot 2 of the macro submenu is the Excel submenu, and its first entry is the
					// DDE item; here it is usable only when a selected row is a symbol.
					m_cm.MenuItems[(int)ContextMenuNumber.MakeMacroForSymbol].MenuItems[2].MenuItems[0].Enabled = p_bInsideSelectedSymbol;
					m_cm.MenuItems[(int)ContextMenuNumber.InvokeDeviceMonitor].Visible = false;

					if( p_Form != null && p_Form.GetType().Equals( typeof( DradeVia.Symbol.SymbolSheet ) ) )
					{
						m_cm.MenuItems[(int)ContextMenuNumber.EDIT].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanEdit();
						m_cm.MenuItems[(int)ContextMenuNumber.DELETE].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanDelete();
						m_cm.MenuItems[(int)ContextMenuNumber.COPY].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanSymbolCopy();
						m_cm.MenuItems[(int)ContextMenuNumber.CUT].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanSymbolCut;
						m_cm.MenuItems[(int)ContextMenuNumber.PASTE].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanSymbolPaste( false );
						m_cm.MenuItems[(int)ContextMenuNumber.Grouping].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanGrouping();
						m_cm.MenuItems[(int)ContextMenuNumber.EditGrouping].Enabled = true;
						m_cm.MenuItems[(int)ContextMenuNumber.GroupRelease].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanGroupRelease( false );
					}
					break;
				case T_Symbol.SYMBOLSHEET_CALCVARIABLE_ATTR:
					m_cm.MenuItems[(int)ContextMenuNumber.EDIT].Visible	= false;
					m_cm.MenuItems[(int)ContextMenuNumber.DELETE].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.Separator1].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.COPY].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.CUT].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.PASTE].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.Separator2].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.Grouping].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.EditGrouping].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.GroupRelease].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.Separator3].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.MakeSymbolNameFromAddress].Visible = p_bInsideSelectedSymbol;
					m_cm.MenuItems[(int)ContextMenuNumber.MakeMacroForSymbol].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.MakeMacroForSymbol].MenuItems[2].MenuItems[0].Enabled = p_bInsideSelectedSymbol;
					m_cm.MenuItems[(int)ContextMenuNumber.InvokeDeviceMonitor].Visible = false;
					if( p_Form != null && p_Form.GetType().Equals( typeof( DradeVia.Symbol.SymbolSheet ) ) )
					{
						m_cm.MenuItems[(int)ContextMenuNumber.EDIT].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanEdit();
						m_cm.MenuItems[(int)ContextMenuNumber.DELETE].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanDelete();
						m_cm.MenuItems[(int)ContextMenuNumber.COPY].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanSymbolCopy();
						m_cm.MenuItems[(int)ContextMenuNumber.CUT].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanSymbolCut;
						m_cm.MenuItems[(int)ContextMenuNumber.PASTE].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanSymbolPaste( false );
						m_cm.MenuItems[(int)ContextMenuNumber.Grouping].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanGrouping();
						m_cm.MenuItems[(int)ContextMenuNumber.EditGrouping].Enabled = true;
						m_cm.MenuItems[(int)ContextMenuNumber.GroupRelease].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanGroupRelease( false );
					}
					break;
				// Symbol-attribute rows hide group editing and group release, always enable the
				// DDE item and are the only rows that show the device monitor item.
				case T_Symbol.SYMBOLSHEET_SYMBOL_ATTR:
					m_cm.MenuItems[(int)ContextMenuNumber.EDIT].Visible	= true;
					m_cm.MenuItems[(int)ContextMenuNumber.DELETE].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.Separator1].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.COPY].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.CUT].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.PASTE].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.Separator2].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.Grouping].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.EditGrouping].Visible = false;
					m_cm.MenuItems[(int)ContextMenuNumber.GroupRelease].Visible = false;
					m_cm.MenuItems[(int)ContextMenuNumber.Separator3].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.MakeSymbolNameFromAddress].Visible = p_bInsideSelectedSymbol;
					m_cm.MenuItems[(int)ContextMenuNumber.MakeMacroForSymbol].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.MakeMacroForSymbol].MenuItems[2].MenuItems[0].Enabled = true;
					m_cm.MenuItems[(int)ContextMenuNumber.InvokeDeviceMonitor].Visible = true;
					if( p_Form != null && p_Form.GetType().Equals( typeof( DradeVia.Symbol.SymbolSheet ) ) )
					{
						m_cm.MenuItems[(int)ContextMenuNumber.EDIT].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanEdit();
						m_cm.MenuItems[(int)ContextMenuNumber.DELETE].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanDelete();
						m_cm.MenuItems[(int)ContextMenuNumber.COPY].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanSymbolCopy();
						m_cm.MenuItems[(int)ContextMenuNumber.CUT].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanSymbolCut;
						m_cm.MenuItems[(int)ContextMenuNumber.PASTE].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanSymbolPaste( false );
						m_cm.MenuItems[(int)ContextMenuNumber.Grouping].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanGrouping();
					}
					break;
				// Work-attribute rows show the separator and the name and macro items only when a
				// selected row is a symbol.
				case T_Symbol.SYMBOLSHEET_WORK_ATTR:
					m_cm.MenuItems[(int)ContextMenuNumber.EDIT].Visible	= true;
					m_cm.MenuItems[(int)ContextMenuNumber.DELETE].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.Separator1].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.COPY].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.CUT].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.PASTE].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.Separator2].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.Grouping].Visible = true;
					m_cm.MenuItems[(int)ContextMenuNumber.EditGrouping].Visible = false;
					m_cm.MenuItems[(int)ContextMenuNumber.GroupRelease].Visible = false;
					m_cm.MenuItems[(int)ContextMenuNumber.Separator3].Visible = p_bInsideSelectedSymbol;
					m_cm.MenuItems[(int)ContextMenuNumber.MakeSymbolNameFromAddress].Visible = p_bInsideSelectedSymbol;
					m_cm.MenuItems[(int)ContextMenuNumber.MakeMacroForSymbol].Visible = p_bInsideSelectedSymbol;
					m_cm.MenuItems[(int)ContextMenuNumber.InvokeDeviceMonitor].Visible = false;
					if( p_Form != null && p_Form.GetType().Equals( typeof( DradeVia.Symbol.SymbolSheet ) ) )
					{
						m_cm.MenuItems[(int)ContextMenuNumber.EDIT].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanEdit();
						m_cm.MenuItems[(int)ContextMenuNumber.DELETE].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanDelete();
						m_cm.MenuItems[(int)ContextMenuNumber.COPY].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanSymbolCopy();
						m_cm.MenuItems[(int)ContextMenuNumber.CUT].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanSymbolCut;
						m_cm.MenuItems[(int)ContextMenuNumber.PASTE].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanSymbolPaste( false );
						m_cm.MenuItems[(int)ContextMenuNumber.Grouping].Enabled = ((DradeVia.Symbol.SymbolSheet)p_Form).CanGrouping();
					}
					break;
				// Any other attribute hides every editing item; at most the separator and the name
				// and macro items remain.
				default:
					m_cm.MenuItems[(int)ContextMenuNumber.EDIT].Visible	= false;
					m_cm.MenuItems[(int)ContextMenuNumber.DELETE].Visible = false;
					m_cm.MenuItems[(int)ContextMenuNumber.Separator1].Visible = false;
					m_cm.MenuItems[(int)ContextMenuNumber.COPY].Visible = false;
					m_cm.MenuItems[(int)ContextMenuNumber.CUT].Visible = false;
					m_cm.MenuItems[(int)ContextMenuNumber.PASTE].Visible = false;
					m_cm.MenuItems[(int)ContextMenuNumber.Separator2].Visible = false;
					m_cm.MenuItems[(int)ContextMenuNumber.Grouping].Visible = false;
					m_cm.MenuItems[(int)ContextMenuNumber.EditGrouping].Visible = false;
					m_cm.MenuItems[(int)ContextMenuNumber.GroupRelease].Visible = false;
					m_cm.MenuItems[(int)ContextMenuNumber.Separator3].Visible = p_bInsideSelectedSymbol;
					m_cm.MenuItems[(int)ContextMenuNumber.MakeSymbolNameFromAddress].Visible = p_bInsideSelectedSymbol;
					m_cm.MenuItems[(int)ContextMenuNumber.MakeMacroForSymbol].Visible = p_bInsideSelectedSymbol;
					m_cm.MenuItems[(int)ContextMenuNumber.InvokeDeviceMonitor].Visible = false;
					break;
			}

			// The first entry of the VC submenu, which sets the clipboard header, is enabled only
			// when a selected row starts a group.
			if ( p_bInsideGroup )
			{
				m_cm.MenuItems[(int)ContextMenuNumber.MakeMacroForSymbol].MenuItems[1].MenuItems[0].Enabled = true;
			}
			else
				m_cm.MenuItems[(int)ContextMenuNumber.MakeMacroForSymbol].MenuItems[1].MenuItems[0].Enabled = false;
		}

		/// <summary>
		/// 右クリックメニュー押下時イベント
		/// </summary>
		private void Menu_Click(object sender, EventArgs e)
		{
			//	編集
			if( sender.Equals( m_cm.MenuItems[(int)ContextMenuNumber.EDIT] ) )
			{
				// Edit goes through the same path as a double-click, so the label and attribute
				// checks in SymbolEditClick apply here too.
				SymbolEditClick( sender, e );
			}
				//	削除
			else if(sender.Equals(m_cm.MenuItems[(int)ContextMenuNumber.DELETE]))
			{
				if( this.SymbolDeleteRequest != null )this.SymbolDeleteRequest( this, new EventArgs() );
			}
				//	コピー
			else if(sender.Equals(m_cm.MenuItems[(int)ContextMenuNumber.COPY]))
			{
				if( this.SymbolCopyRequest != null )this.SymbolCopyRequest( this, new EventArgs() );
			}
				//	切り取り
			else if(sender.Equals(m_cm.MenuItems[(int)ContextMenuNumber.CUT]))
			{
				if( this.SymbolCutRequest != null )this.SymbolCutRequest( this, new EventArgs() );
			}
				//	貼り付け
			else if(sender.Equals(m_cm.MenuItems[(int)ContextMenuNumber.PASTE]))
			{
				if( this.SymbolPasteRequest != null )this.SymbolPasteRequest( this, new EventArgs() );
			}
				//	グルーピング
			else if(sender.Equals(m_cm.MenuItems[(int)ContextMenuNumber.Grouping]))
			{
				if( this.SymbolGroupingRequest != null )this.SymbolGroupingRequest( this, new EventArgs() );
			}
			else if(sender.Equals(m_cm.MenuItems[(int)ContextMenuNumber.EditGrouping]))
			{
				if( this.SymbolEditGroupingRequest != null )this.SymbolEditGroupingRequest( this, new EventArgs() );
			}
				//	グループ解除
			else if(sender.Equals(m_cm.MenuItems[(int)ContextMenuNumber.GroupRelease]))
			{
				if( this.SymbolGroupReleaseRequest != null )this.SymbolGroupReleaseRequest( this, new EventArgs() );
			}
			//名前自動作成
			else if( sender.Equals( m_cm.MenuItems[(int)ContextMenuNumber.MakeSymbolNameFromAddress] ) )
			{
				if( this.SymbolNameMakeFromAddress != null )
					this.SymbolNameMakeFromAddress( this, new EventArgs() );
			}
		}
		
		/// <summary>
		/// シンボル編集ダイアログ起動時イベント
		/// </summary>
		private void SymbolEditClick(object sender, System.EventArgs e)
		{
			// Labels and every attribute other than symbol and work raise nothing, so
			// double-clicks on those rows do nothing.
			if( m_db.IsLabel )
				return;

			// 属性画面以外は編集を行わない
			if ( m_db.Attribute == T_Symbol.SYMBOLSHEET_SYMBOL_ATTR || m_db.Attribute == T_Symbol.SYMBOLSHEET_WORK_ATTR )
			{
				// The form opens the edit dialog; this control has no method to receive the
				// result.
				if( this.SymbolEditRequest != null )this.SymbolEditRequest( this, e );
			}

		}

		/// <summary>
		/// マビコピーを#include "APSTComm.h" 　にする
		/// </summary>
		private void ClipboardHeader_VC(object sender, System.EventArgs e)
		{
			( (DradeVia.Symbol.SymbolMain)this.Parent.Parent.Parent.Parent.Parent).SetClipboardHeader(1);
		}

		/// <summary>
		/// マビコピーを#include "APSTComm.bas" 　にする
		/// </summary>
		private void ClipboardHeader_VB(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// マビコピーを#include "APSTComm.bas" 　にする
		/// </summary>		
		private void ClipboardHeader_VBNET(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// マビコピーを#include "APSTComm.cs" 　にする
		/// </summary>
		private void ClipboardHeader_CSNET(object sender, System.EventArgs e)
		{
		}
		#endregion
		#endregion

		#region Accessor
		#region User control accessors
		/// <summary>
		/// このユーザーコントロールの選択されている
		/// TextBoxまたはUserControl(ProhibitionTextBox限定)のインスタンスを返します
		/// </summary>
		public Control this[ int index ]
		{
			// Index 0 to 6 gives the fixed controls in display order, and 7 onwards the
			// user-definition boxes (7 is the comment box). Negative or too-large indexes give
			// null.
			get
			{
				if( index < 0 )
					return null;

				// With the seven fixed controls, index 7 maps to m_alTextBox[0] through index
				// minus m_alControl.Length.
				if( index < m_alControl.Length )
				{
					// Array of Control group (UserControl and TextBox)
					return m_alControl[ index ];
				}
				else if( index < m_alControl.Length + m_alTextBox.Count )
				{
					// ArrayList of Contorls group (TextBox).
					return (TextBox)m_alTextBox[ index - m_alControl.Length ];
				}
				else
					return null;
			}
		}

		/// <summary>
		/// このユーザーコントロールのインスタンスを返します
		/// </summary>
		public Control this[ string name ]
		{
			// Searches only direct children by Name, such as "txtAddress" or "txtUserDef_Comment";
			// deeper controls and unknown names give null.
			get
			{
				// この子インスタンスのコレクションを検索
				foreach( Control c in this.Controls )
				{
					// 引数で指定された子インスタンスの検索
					if( c.Name == name )
					{
						return c;
					}
				}
			
				return null;			
			}
		}
		#endregion

		/// <summary>
		/// このユーザコントロールで保持している、
		/// DB情報の行情報をセットし返します。
		/// </summary>
		public DisplaySymbol Symbol
		{
			set
			{
				// Setting the row does not redraw; ResumeBinding must follow.
				m_db = value;
			}
			get
			{
				return m_db;
			}
		}
		
		/// <summary>
		/// SymbolMainで　プロパティバインディング制御をしている際に設定を行います
		/// </summary>
		private byte		m_bMadeFromProPB;
		/// <summary>
		/// Picks the binding mode in InitializeDataBindings: 0 for regular, 1 for the read-only
		/// property mode, anything else for the GLC mode.
		/// </summary>
		public byte MadeFromProPB
		{
			get
			{
				return m_bMadeFromProPB;
			}
			set
			{
				m_bMadeFromProPB = value;
			}
		}

		/// <summary>
		///  ユーザー定義テキストボックスインスタンス数取得
		/// </summary>
		public Int32 UserDefCount
		{
			// Counts only the dynamically added boxes, currently the comment box alone.
			get
			{
				return m_alTextBox.Count;
			}
		}
		#endregion

		#region Editing methods
		#region Clipboard operate related
		/// <summary>
		/// クリップボードコピー操作可能か
		/// </summary>
		/// <returns>bool型(true or false)</returns>
		public bool CanCopy()
		{
			// 情報提供のみ
			if( ActiveControl == null )
				return false;

			// Copy needs a non-empty selection in the focused editable box; the data type and
			// relation boxes never allow it.
			if( ptxtName.Focused )
			{
				if( ptxtName.SelectedText != "" )
					return true;
			}
			else if( txtDataType.Focused )
			{
				// 選択不可
				return false;
			}
			else if( txtRelation.Focused )
			{
				// 選択不可
				return false;
			}
			else if( txtAddress.Focused )
			{
				if( txtAddress.SelectedText != "" )
					return true;
			}
			else if( txtNumber.Focused )
			{
				if( this.txtNumber.SelectedText != "" )
					return true;
			}
			else
			{
				// The loop ends at the focused comment box: an empty selection gives false, any
				// selection gives true.
				for( int i = 0; i < m_alTextBox.Count; i ++ )
				{
					if( ((TextBox)m_alTextBox[ i ]).Focused )
					{
						if( ((TextBox)m_alTextBox[ i ]).SelectedText == "" )
							break;
						return true;
					}
				}
			}

			return false;
		}
		/// <summary>
		/// クリップボード切り取り操作可能か
		/// </summary>
		/// <returns>bool型(true or false)</returns>
		public bool CanCut()
		{
			// Cut is allowed in exactly the same cases as copy.
			return CanCopy();
		}

		/// <summary>
		///  クリップボード貼り付け操作可能か
		/// </summary>
		/// <returns>bool型(true or false)</returns>
		public bool CanPaste()
		{
			// Paste needs only focus on an editable box; no selection is required.
			if( ptxtName.Focused )
			{
				return true;
			}
			else if( txtDataType.Focused )
			{
				// 選択不可
				return false;
			}
			else if( txtRelation.Focused )
			{
				// 選択不可
				return false;
			}
			else if( txtAddress.Focused )
			{
				return true;
			}
			else if( txtNumber.Focused )
			{
				return true;
			}
			else
			{
				for( int i = 0; i < m_alTextBox.Count; i ++ )
				{
					if( ((TextBox)m_alTextBox[ i ]).Focused )
					{
						return true;
					}
				}
			}

			return false;
		}
		#endregion

		#region History related
		/// <summary>
		/// 編集の取り消し操作可能か
		/// </summary>
		/// <returns>bool型</returns>
		public bool CanUndo()
		{
			// Returns the focused box's own undo state, or false when focus is in the data type or
			// relation box or outside the row.
			if( ptxtName.Focused )
			{
				return ptxtName.CanUndo;
			}
			else if( txtDataType.Focused )
			{
				// 選択不可
				return false;
			}
			else if( txtRelation.Focused )
			{
				// 選択不可
				return false;
			}
			else if( txtAddress.Focused )
			{
				return txtAddress.CanUndo;
			}
			else if( txtNumber.Focused )
			{
				return txtNumber.CanUndo;
			}
			else
			{
				for( int i = 0; i < m_alTextBox.Count; i ++ )
				{
					if( ((TextBox)m_alTextBox[ i ]).Focused )
					{
						return ((TextBox)m_alTextBox[ i ]).CanUndo;
					}
				}
			}

			return false;
		}
		/// <summary>
		/// 編集のやり直し操作可能か
		/// </summary>
		/// <returns>bool型</returns>
		public bool CanRedo()
		{
			// 情報提供のみ
			return false;
		}
		#endregion

		#region Tool tip related
		/// <summary>
		/// Turns all of this row's tips on or off at once.
		/// </summary>
		public bool ToolTipActive
		{
			get
			{
				return tt.Active;
			}
			set
			{
				tt.Active = value;
			}
		}

		#endregion

		#region Selection Related
		/// <summary>
		/// 引数のindexのコントロールをアクティブ状態にします、
		/// また併せて、テキストボックスにカーソルを移動させます。
		/// </summary>
		/// <param name="control_index">フォーカスを当てたいコントロール</param>
		public void SelelectFocus( int control_index )
		{
			// control_index counts from the name box (0) and skips the two labels, matching the
			// index passed in UpKeyDown and DownKeyDown.
			this.Select();
			System.Collections.ArrayList p_alCursorTargets = new ArrayList();

			// Starts at 2 so the labels are left out; the list is built on each call rather than
			// taken from m_alCursorTargets.
			for( int i=2; i < m_alControl.Length; i++ )
			{
				p_alCursorTargets.Add( m_alControl[i] );
			}
			foreach( object obj in m_alTextBox )
			{
				p_alCursorTargets.Add( obj );
			}
			
			( (Control)p_alCursorTargets[ control_index ] ).Focus();
			// A disabled target cannot take focus, so focus falls back to the name box, for
			// example when moving into a row whose device box is locked.
			if( !( (Control)p_alCursorTargets[ control_index ] ).Focused )
				( (Control)p_alCursorTargets[ 0 ] ).Focus();
			
			// The row is marked both selected and current after focus moves, whichever box ended
			// up focused.
			this.Symbol.IsSelected = true;
			this.Symbol.IsCurrent = true;
		}

		/// <summary>
		/// 現在フォーカスしているコントロールのインデックスを返します
		/// </summary>
		/// <returns>現在フォーカスしているコントロールのインデックスを返します</returns>
		public int GetFocusIndex()
		{
			// Uses the same index order as SelelectFocus.
			System.Collections.ArrayList p_alCursorTargets = new ArrayList();

			for( int i=2; i < m_alControl.Length; i++ )
			{
				p_alCursorTargets.Add( m_alControl[i] );
			}
			foreach( object obj in m_alTextBox )
			{
				p_alCursorTargets.Add( obj );
			}
			for( int i=0; i < p_alCursorTargets.Count; i++ )
			{
				if( ( (Control)p_alCursorTargets[ i ] ).Focused )
					return i;
			}

			// 0 is also the name box index, so a caller cannot tell "name box focused" from
			// "nothing focused" by this value alone.
			return 0;
		}

		/// <summary>
		/// このイグザンプルユーザーコントロールのいずれかにカーソルが置かれているかを返します
		/// </summary>
		/// <returns>フォーカスがいずれかにあればtrue</returns>
		public bool HaveFocus()
		{
			// Only the editable targets are checked; focus on the expand button or a label does
			// not count.
			System.Collections.ArrayList p_alCursorTargets = new ArrayList();

			for( int i=2; i < m_alControl.Length; i++ )
			{
				p_alCursorTargets.Add( m_alControl[i] );
			}
			foreach( object obj in m_alTextBox )
			{
				p_alCursorTargets.Add( obj );
			}
			for( int i=0; i < p_alCursorTargets.Count; i++ )
			{
				if( ( (Control)p_alCursorTargets[ i ] ).Focused )
					return true;
			}

			return false;
		}
		#endregion

		/// <summary>
		/// OnDispose コントロール内容を Symbol 内容で上書き
		/// </summary>
		public void ResumeBinding()
		{
			// Looks up the driver information for the bound row and rebinds with it; callers that
			// already hold it can use the other overload to skip the lookup.
			ResumeBinding( SymbolSheetDriverInfo.GetSymbolSheetDriverInfo( this.m_db ) );
		}

		/// <summary>
		/// OnDispose コントロール内容を Symbol 内容で上書き
		/// <param name="symbol_sheet_driver_info">シンボルシートに対応するドライバ情報</param>
		/// </summary>
		public void ResumeBinding( SymbolSheetDriverInfo symbol_sheet_driver_info )
		{
			// Symbol is NULL
			if( m_db != null )
				SetControlLocation();
			
			// Layout runs first so the boxes are in place before values and colours are set. Both
			// steps do nothing while m_db is null.
			InitializeDataBindings( symbol_sheet_driver_info );
		}

		/// <summary>
		/// ユーザーコントロールの構成部分の表示位置を変更する
		/// </summary>
		/// <param name="widths">ユーザーコントロールの構成部分の表示位置</param>
		public void SetWidth( int[] widths )
		{
			// widths follows the indexer order: widths[0] is lblArea, widths[7] the comment box.
			// Extra entries are ignored, and missing entries leave those widths unchanged.
			for( int i = 0; i < widths.Length; i ++ )
			{
				if( i < m_alControl.Length )
				{
					// Only widths that actually differ are assigned, since each change raises
					// SizeChanged and a full relayout through ControlWidthChanged.
					if( m_alControl[ i ].Width != widths[ i ] )
						m_alControl[ i ].Width = widths[ i ];
				}
				else if( i < m_alControl.Length + m_alTextBox.Count )
				{
					if( ((TextBox)m_alTextBox[ i - m_alControl.Length ]).Width != widths[ i ] )
						((TextBox)m_alTextBox[ i - m_alControl.Length ]).Width = widths[ i ];
				}
			}
		}

		/// <summary>
		/// テキストボックスを操作（クリップボードへ転送）する為のメソッド
		/// </summary>
		public void Copy()
		{
			// Copy, Cut, Paste and Undo each act on the focused box only, after the matching CanX
			// check.
			if( CanCopy() )
			{
				if( ptxtName.Focused )
					ptxtName.Copy();
				else if( txtDataType.Focused )
					txtDataType.Copy();
				else if( txtRelation.Focused )
					txtRelation.Copy();
				else if( txtAddress.Focused )
					txtAddress.Copy();
				else if( txtNumber.Focused )
					txtNumber.Copy();
				else
				{
					for( int i = 0; i < m_alTextBox.Count; i ++ )
					{
						if( ((TextBox)m_alTextBox[ i ]).Focused )
						{
							((TextBox)m_alTextBox[ i ]).Copy();
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// コントロールを操作（テキスト選択の切り取り）する為のメソッド
		/// </summary>
		public void Cut()
		{
			if( CanCut() )
			{
				if( ptxtName.Focused )
					ptxtName.Cut();
				else if( txtDataType.Focused )
					txtDataType.Cut();
				else if( txtRelation.Focused )
					txtRelation.Cut();
				else if( txtAddress.Focused )
					txtAddress.Cut();
				else if( txtNumber.Focused )
					txtNumber.Cut();
				else
				{
					for( int i = 0; i < m_alTextBox.Count; i ++ )
					{
						if( ((TextBox)m_alTextBox[ i ]).Focused )
						{
							((TextBox)m_alTextBox[ i ]).Cut();
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// コントロールを操作（クリップボードから貼り付け）する為のメソッド
		/// </summary>
		public void Paste()
		{
			if( CanPaste() )
			{
				if( ptxtName.Focused )
					ptxtName.Paste();
				else if( txtDataType.Focused )
					txtDataType.Paste();
				else if( txtRelation.Focused )
					txtRelation.Paste();
				else if( txtAddress.Focused )
					txtAddress.Paste();
				else if( txtNumber.Focused )
					txtNumber.Paste();
				else
				{
					for( int i = 0; i < m_alTextBox.Count; i ++ )
					{
						if( ((TextBox)m_alTextBox[ i ]).Focused )
						{
							((TextBox)m_alTextBox[ i ]).Paste();
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// コントロールを操作（入力フィールドへの入力の取り消し）する為のメソッド
		/// </summary>
		public void Undo()
		{
			if( CanUndo() )
			{
				if( ptxtName.Focused )
					ptxtName.Undo();
				else if( txtDataType.Focused )
					txtDataType.Undo();
				else if( txtRelation.Focused )
					txtRelation.Undo();
				else if( txtAddress.Focused )
					txtAddress.Undo();
				else if( txtNumber.Focused )
					txtNumber.Undo();
				else
				{
					for( int i = 0; i < m_alTextBox.Count; i ++ )
					{
						if( ((TextBox)m_alTextBox[ i ]).Focused )
						{
							((TextBox)m_alTextBox[ i ]).Undo();
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// コントロールを操作（取り消した入力操作をやり直し）する為のメソッド
		/// </summary>
		public void Redo()
		{
		}
		#endregion

		#region Initialize Methods
		/// <summary>
		/// このイグザンプルユーザーコントロールのコントロールの初期化を行います
		/// </summary>
		private void InitializeControls()
		{
			// シンボル使用可能な文字列を入力
			ptxtName.AddRange( StringOperator.ProhibitionChar );
			#region Set max length
			// Maximum lengths come from the symbol table's column schema when the tables are
			// loaded; otherwise the designer values stay.
			if( TableManager.IsInitialized )
			{
				ptxtName.MaxLength = TableManager.NPJTables.Symbol.Columns[ 9 ].MaxLength;
				txtAddress.MaxLength = TableManager.NPJTables.Symbol.Columns[ 10 ].MaxLength;
				txtNumber.MaxLength = TableManager.NPJTables.Symbol.Columns[ 11 ].MaxLength;
			}
			#endregion

			// Empty menus replace the default edit menus of the device and end-count boxes, so
			// right-clicking them shows nothing.
			this.txtAddress.ContextMenu = new ContextMenu();
			this.txtNumber.ContextMenu = new ContextMenu();

			#region Copy to Control array
			// Filled in display order; index 2 onward is what the cursor-target lists use.
			this.m_alControl[ 0 ] = this.lblArea;
			this.m_alControl[ 1 ] = this.lblBlock;
			this.m_alControl[ 2 ] = this.ptxtName;
			this.m_alControl[ 3 ] = this.txtDataType;
			this.m_alControl[ 4 ] = this.txtRelation;
			this.m_alControl[ 5 ] = this.txtAddress;
			this.m_alControl[ 6 ] = this.txtNumber;
			#endregion

			#region make and set context menu for name textbox
			// コンテキストメニューの作成
			ptxtName.ContextMenu = m_cm;
			// Popup runs before each display, so Menu_PopUp adjusts visibility for the row
			// clicked.
			m_cm.Popup += new System.EventHandler(Menu_PopUp);
			// Item captions are looked up by the enum member names, so renaming an enum member
			// changes the string key too.
			m_cm.MenuItems.Add( StringManager.GetString( ContextMenuNumber.EDIT.ToString() ), new System.EventHandler(Menu_Click));
			m_cm.MenuItems.Add( StringManager.GetString( ContextMenuNumber.DELETE.ToString() ), new System.EventHandler(Menu_Click));
			m_cm.MenuItems.Add("-");
			m_cm.MenuItems.Add(StringManager.GetString( ContextMenuNumber.COPY.ToString() ), new System.EventHandler(Menu_Click));
			m_cm.MenuItems.Add(StringManager.GetString( ContextMenuNumber.CUT.ToString() ), new System.EventHandler(Menu_Click));
			m_cm.MenuItems.Add(StringManager.GetString( ContextMenuNumber.PASTE.ToString() ), new System.EventHandler(Menu_Click));
			m_cm.MenuItems.Add("-");
			m_cm.MenuItems.Add(StringManager.GetString( ContextMenuNumber.Grouping.ToString() ), new System.EventHandler(Menu_Click));
			m_cm.MenuItems.Add(StringManager.GetString(ContextMenuNumber.EditGrouping.ToString()), new System.EventHandler(Menu_Click));
			m_cm.MenuItems.Add(StringManager.GetString( ContextMenuNumber.GroupRelease.ToString() ), new System.EventHandler(Menu_Click));
			m_cm.MenuItems.Add("-");
			// Slot 11, MakeSymbolNameFromAddress, raises SymbolNameMakeFromAddress through
			// Menu_Click.
			m_cm.MenuItems.Add(StringManager.GetString( SMK.DradeVia_Symbol_SymbolEditDialog_btnMakeSymbolName_Text ), new System.EventHandler(Menu_Click));
			// Slot 12 holds three submenus in this order: VB at [0], VC at [1] and Excel at [2].
			// MacroWirteFuncion, MacroReadFuncion and Menu_PopUp reach into them by these
			// positions.
			MenuItem menu = m_cm.MenuItems.Add(StringManager.GetString( SMK.DradeVia_Symbol_SymbolItem_RMenuMake_PROGRAM ), new System.EventHandler(Menu_Click));		//	マビコピーを作成
			// VB submenu: [0] write, [1] read. VC submenu: [0] header, [1] write, [2] read.
			MenuItem menu_vb = menu.MenuItems.Add(StringManager.GetString( SMK.APST_MainMenu_PROGRAM_VB ), new System.EventHandler(Menu_Click));	//	VB
			menu_vb.MenuItems.Add( StringManager.GetString( SMK.APST_MainMenu_PROGRAM_WRITER ) , new System.EventHandler(MacroWirteFuncion));			//	書き込み
			menu_vb.MenuItems.Add( StringManager.GetString( SMK.APST_MainMenu_PROGRAM_READER ) , new System.EventHandler(MacroReadFuncion));			//	読込み
			MenuItem menu_vc = menu.MenuItems.Add(StringManager.GetString( SMK.APST_MainMenu_PROGRAM_VC ), new System.EventHandler(Menu_Click));
			menu_vc.MenuItems.Add( StringManager.GetString( SMK.DradeVia_Symbol_SymbolItem_RMenuMakeMacroFromSymbol_VC ), new System.EventHandler(ClipboardHeader_VC));
			menu_vc.MenuItems.Add( StringManager.GetString( SMK.APST_MainMenu_PROGRAM_WRITER ) , new System.EventHandler(MacroWirteFuncion));		//	書き込み
			menu_vc.MenuItems.Add( StringManager.GetString( SMK.APST_MainMenu_PROGRAM_READER ) , new System.EventHandler(MacroReadFuncion));

			// The Excel submenu's only entry, [2].[0], starts the DDE action; Menu_PopUp enables
			// or disables it.
			MenuItem menu_excel = menu.MenuItems.Add(StringManager.GetString( SMK.APST_MainMenu_PROGRAM_EXCEL ), new System.EventHandler(Menu_Click));

			menu_excel.MenuItems.Add(StringManager.GetString( SMK.APST_MainMenu_PROGRAM_DDE ), new System.EventHandler(ExcelDDEFuncion));

			// Slot 13, last in the menu, opens the device monitor with the row's device.
			m_cm.MenuItems.Add( StringManager.GetString( SMK.APST_Status_MenuBox_btnDeviceMonitor_Text ), new System.EventHandler(InvokeDeviceMonitor));
			#endregion

			#region For user def and set context menu
			// The comment box allows the characters in ProhibitionComment, and TestBoxKeyPress
			// below blocks the same set as they are typed.
			ProhibitionTextBox p_Txt = new ProhibitionTextBox();
			p_Txt.AddRange( StringOperator.ProhibitionComment );
			// SymbolItem のテンプレートは TextBox[0] コメント
			int index = this.m_alTextBox.Add( p_Txt );
			((TextBox)m_alTextBox[0]).Name = "txtUserDef_Comment";
			((TextBox)m_alTextBox[0]).Validating += new CancelEventHandler( this.UserDef_Validating );
			((TextBox)m_alTextBox[0]).Validated += new EventHandler( this.UserDef_Validated );
			((TextBox)m_alTextBox[0]).SizeChanged += new EventHandler( this.ControlWidthChanged );
			((TextBox)m_alTextBox[0]).KeyDown += new KeyEventHandler(this.TextBoxKeyDown);
			((TextBox)m_alTextBox[0]).KeyPress += new KeyPressEventHandler(this.TestBoxKeyPress);
			// テキストコントロールの右クリック無効
			((TextBox)m_alTextBox[0]).ContextMenu = new ContextMenu();
			// The box is added to this control so it is shown; SetControlLocation places it after
			// the end-count box.
			this.Controls.Add( (TextBox)this.m_alTextBox[index] );

			#endregion
		}

		/// <summary>
		///  このユーザーコントロールの ToolTip の初期化を行います
		/// </summary>
		private void InitializeToolTip()
		{
			// ここで ToolTip に Text をセットしている・・・
			this.tt.SetToolTip( this.btnExpand, StringManager.GetString( SMK.DradeVia_Symbol_SymbolItem_btnExpand_ToolTip ) );
			// These resource strings replace the tips set by the designer, including those on the
			// inner buttons of the device and end-count boxes.
			this.tt.SetToolTip( this.ptxtName, StringManager.GetString( SMK.DradeVia_Symbol_SymbolItem_ptxtName_ToolTip ) );
			this.tt.SetToolTip( this.txtDataType, StringManager.GetString( SMK.DradeVia_Symbol_SymbolItem_txtDataType_ToolTip ) );
			this.tt.SetToolTip( this.txtRelation, StringManager.GetString( SMK.DradeVia_Symbol_SymbolItem_txtRelation_ToolTip ) );
			this.tt.SetToolTip( this.txtAddress, StringManager.GetString( SMK.DradeVia_Symbol_SymbolItem_txtAddress_ToolTip ) );
			this.tt.SetToolTip( this.txtAddress.InnerButton, StringManager.GetString( SMK.DradeVia_Symbol_SymbolItem_AddressButton_ToolTip ) );
			this.tt.SetToolTip( this.txtNumber, StringManager.GetString( SMK.DradeVia_Symbol_SymbolSheet_lblNumber_ToolTip ) );
			this.tt.SetToolTip( this.txtNumber.InnerButton, StringManager.GetString( SMK.DradeVia_Symbol_SymbolItem_AddressButton_ToolTip ) );
		}
		#endregion

		#region Binding methods

		/// <summary>
		/// 文字列キーから文字列を取得して返します。
		/// </summary>
		/// <param name="keyword">文字列キー</param>
		/// <returns>文字列キーから取得した文字列</returns>
		private string GetLocalString(string keyword)
		{
			// Prefixes the key with "DradeVia.Symbol.SymbolItem.", so passing "Caption" looks up
			// "DradeVia.Symbol.SymbolItem.Caption".
			return StringManager.GetString( "DradeVia.Symbol.SymbolItem." + keyword );
		}

		/// <summary>
		/// テキストボックスにデータベース側の値をバインドします。
		/// 呼び出し前に m_db にデータを初期化しておかなければいけません。
		/// </summary>
		private void InitializeDataBindings( SymbolSheetDriverInfo symbol_sheet_driver_info )
		{
			// Does nothing for an unbound row, so ResumeBinding can be called safely before Symbol
			// is set.
			if( m_db != null )
			{
				// 0 gives the editable regular mode; 1 and every other value give modes that
				// disable most boxes.
				if( m_bMadeFromProPB == 0 )
					Regular_InitializeDataBindings( symbol_sheet_driver_info );
				else if( m_bMadeFromProPB == 1 )
					MadeFromProPB_InitializeDataBindings();
				else
					GLC_SYMBOL_SHEET_InitializeDataBindings();

				// This check runs after the binding has set the end-count colour, so red overrides
				// it. Nothing here sets it back when the range is fine; the next binding does
				// that.
				if( APSTEnv.APSTApplicationInfo.GetRTSymbolErrorChek() == 1 && ! CheckAddressRange() )
				{
					txtNumber.ForeColor = Color.Red;
				}
			}
		}

		/// <summary>
		/// シンボルの通常描画をする際の初期化処理
		/// </summary>
		private void Regular_InitializeDataBindings( SymbolSheetDriverInfo symbol_sheet_driver_info )
		{
			// Without cursor state nothing is rebound, not even the cursor-target list, so the
			// boxes keep the previous row's values.
			ObsaTia.Class.Symbol.CursorStateInfo cursorStateInfo = ((ObsaTia.Class.T_Symbol)m_db).GetCursorStateInfo();
			if( cursorStateInfo == null )
				return;

			#region Set attribution for Textbox
			// The two labels take their group colours from the row; SetControlLocation decides
			// whether they are visible.
			lblArea.BackColor = m_db.GetGroup2Color();
			lblBlock.BackColor = m_db.GetGroup1Color();
			btnExpand.Text = m_db.ExpandString;

			ptxtName.Text = ((ObsaTia.Class.T_Symbol)m_db).SymbolName;
			ptxtName.BackColor = m_db.GetNameBackColor();
			ptxtName.ForeColor = ((ObsaTia.Class.T_Symbol)m_db).NameForeColor;
			// Only regular mode leaves the name writable; the other two modes make it read-only.
			ptxtName.ReadOnly = false;
			ptxtName.Enabled = ((ObsaTia.Class.T_Symbol)m_db).CanNameEdit;

			System.Drawing.Color backColor		= m_db.GetBackColor();
			System.Drawing.Color dataTypeBackColor	= m_db.GetDataTypeBackColor();

			// The text is always refreshed, while the numeric DataType is skipped on group edges,
			// where keeping the type is not needed.
			txtDataType.Text =	m_db.DataTypeText();
			// グループの終端(WORDモードの際、レイヤ数下げ）の際は、型をそのままにしておく必要性がない。
			if(!((ObsaTia.Class.T_Symbol)m_db).IsGroupEdge)
				txtDataType.DataType = (short)((ObsaTia.Class.T_Symbol)m_db).DataType;

			// バインドの順序（型→通信）を考慮して　型に伴って、→　通信の黒背景も設定
			txtDataType.SetCharColor( (ObsaTia.Class.T_Symbol)m_db );

			txtDataType.BackColor = dataTypeBackColor;
			txtDataType.Enabled = ((ObsaTia.Class.T_Symbol)m_db).CanPropertyEdit;

			// Relation takes the row's Straight value, and its colours and enablement come from
			// the row's state.
			txtRelation.Relation =	((ObsaTia.Class.T_Symbol)m_db).Straight;
			txtRelation.BackColor = backColor;
			txtRelation.ForeColor = m_db.StraightForeColor;	// GrayText
			txtRelation.Enabled = ((ObsaTia.Class.T_Symbol)m_db).CanStraightEdit;

			{
				// ビットかワード判定とデータタイプのアドレス制御
				if( m_db.IsBitTypeDimentionHead( cursorStateInfo ) )
				{
					// Arrayダイアログ中のシンボル項目を編集する 為に読み込まれている
					this.txtDataType.ShowDataTypeSelectorType = DataTypeSelectorType.BitDataTypeSelector;
				}
				else if( m_db.IsInBitTypeDimentionGroup() )
				{
					// （Array＋Repeatで）Layer１の次にのみビット型が入る
					this.txtDataType.ShowDataTypeSelectorType = DataTypeSelectorType.BitDataTypeSelector;

					// TDMの際にはビット型もあり得る点をForeCheck
					if( ((ObsaTia.Class.T_Symbol)m_db).IsBitSymbol )
					{
						// A bit symbol inside a bit-type dimension group cannot have its relation
						// edited, whatever CanStraightEdit said above.
						this.txtRelation.Enabled = false;
					}
				}
				else if( m_db.IsWordTypeDimentionHead( cursorStateInfo ) )
				{
					// Arrayダイアログ中のシンボル項目を編集する 為に読み込まれている
					this.txtDataType.ShowDataTypeSelectorType = DataTypeSelectorType.DataTypeExceptBitSelector;
				}
				else if( cursorStateInfo.IsLevel1WordTypeGroupHead )
				{
					// The selector offered depends on where the cursor sits: bit-only lists for
					// bit dimension heads and groups, lists without bit for word heads, and the
					// default list otherwise.
					this.txtDataType.ShowDataTypeSelectorType = DataTypeSelectorType.DataTypeExceptBitSelector;
				}
				else
				{
					// 通常のシンボル描画時はビット（なし）が選択肢
					this.txtDataType.ShowDataTypeSelectorType = DataTypeSelectorType.DataTypeExcept8Bit_And_DateTime;
				}
			}
			// Device colours use the cursor state, and the foreground also uses the driver
			// information passed to ResumeBinding.
			txtAddress.Text = ((ObsaTia.Class.T_Symbol)m_db).Device;
			txtAddress.BackColor = m_db.GetAddressBackColor( cursorStateInfo );
			txtAddress.ForeColor = m_db.GetAddressForeColor( cursorStateInfo, symbol_sheet_driver_info );

			// Whether the device is editable depends on the cursor state as well as the row.
			txtAddress.Enabled = m_db.CanAddressEdit( cursorStateInfo );

			txtNumber.Text = m_db.DeviceNumberText;
			txtNumber.BackColor = m_db.GetEndAddressBackColor();
			txtNumber.ForeColor = ((ObsaTia.Class.T_Symbol)m_db).GetEndAddressForeColor();

			txtNumber.Enabled = ((ObsaTia.Class.T_Symbol)m_db).CanEndAddressEdit();

			// The comment box shows UserDefinition; UserDef_Validated writes it back directly.
			string strComment = ((ObsaTia.Class.T_Symbol)m_db).UserDefinition;
			((TextBox)m_alTextBox[ 0 ]).Text	= strComment;
			((TextBox)m_alTextBox[ 0 ]).ForeColor = ((ObsaTia.Class.T_Symbol)m_db).ForeColor;
			((TextBox)m_alTextBox[ 0 ]).BackColor = backColor;
			((TextBox)m_alTextBox[ 0 ]).Enabled = ((ObsaTia.Class.T_Symbol)m_db).CanUserDefEdit();
			#endregion
			#region Set cursor target Controls
			// The cursor-target list is rebuilt on every bind, with the name box first and the
			// comment box last; TextBoxKeyDown reports these positions as the column index.
			this.m_alCursorTargets.Clear();
			for( int i=2; i < this.m_alControl.Length; i++ )
			{
				this.m_alCursorTargets.Add( this.m_alControl[i] );
			}
			foreach( TextBox txtbox in this.m_alTextBox )
			{
				this.m_alCursorTargets.Add( txtbox );
			}
			#endregion
		}

		/// <summary>
		/// プロパティ経由でシンボル項目を生成する際の初期化処理
		/// </summary>
		private void MadeFromProPB_InitializeDataBindings()
		{
			#region Set attribution for Textbox
			// Property mode shows the same values as regular mode but disables every box except
			// the name, which is read-only.
			lblArea.BackColor = m_db.GetGroup2Color();
			lblBlock.BackColor = m_db.GetGroup1Color();
			btnExpand.Text = m_db.ExpandString;

			ptxtName.Text = ((ObsaTia.Class.T_Symbol)m_db).SymbolName;
			ptxtName.BackColor = m_db.GetNameBackColor();
			ptxtName.ForeColor = ((ObsaTia.Class.T_Symbol)m_db).NameForeColor;
			ptxtName.ReadOnly = true;
			ptxtName.Enabled = ((ObsaTia.Class.T_Symbol)m_db).CanNameEdit;

			System.Drawing.Color backColor		= m_db.GetBackColor();

			// Non-edge rows paint the right-hand boxes with the disabled colour; group edges keep
			// the row's normal background.
			txtDataType.ForeColor = System.Drawing.SystemColors.WindowText;
			txtDataType.Text =	m_db.DataTypeText();
			// 右側2列
			if(! ((ObsaTia.Class.T_Symbol)this.Symbol).IsGroupEdge )
				txtDataType.BackColor = BaseTextBox.Text_Disable_Color;
			else
				txtDataType.BackColor = backColor;
			// Disabled boxes never raise Validating, so no change requests can come from this
			// mode.
			txtDataType.Enabled = false;

			txtRelation.Relation =	((ObsaTia.Class.T_Symbol)m_db).Straight;
			if(! ((ObsaTia.Class.T_Symbol)this.Symbol).IsGroupEdge )
				txtRelation.BackColor = BaseTextBox.Text_Disable_Color;
			else
				txtRelation.BackColor = backColor;
			txtRelation.Enabled = false;

			txtAddress.Text = ((ObsaTia.Class.T_Symbol)m_db).Device;
			if(! ((ObsaTia.Class.T_Symbol)this.Symbol).IsGroupEdge )
				txtAddress.BackColor = BaseTextBox.Text_Disable_Color;
			else
				txtAddress.BackColor = backColor;

			txtAddress.ForeColor = System.Drawing.SystemColors.WindowText;
			txtAddress.Enabled = false;

			txtNumber.Text = m_db.DeviceNumberText;
			if(! ((ObsaTia.Class.T_Symbol)this.Symbol).IsGroupEdge )
				txtNumber.BackColor = BaseTextBox.Text_Disable_Color;
			else
				txtNumber.BackColor = backColor;

			txtNumber.ForeColor = System.Drawing.SystemColors.WindowText;
			txtNumber.Enabled = false;

			string strComment = ((ObsaTia.Class.T_Symbol)m_db).UserDefinition;
			((TextBox)m_alTextBox[ 0 ]).Text	= strComment;
			// 右側2列
			if(! ((ObsaTia.Class.T_Symbol)this.Symbol).IsGroupEdge )
				((TextBox)m_alTextBox[ 0 ]).BackColor = BaseTextBox.Text_Disable_Color;
			else
				((TextBox)m_alTextBox[ 0 ]).BackColor = backColor;
			((TextBox)m_alTextBox[ 0 ]).ForeColor = System.Drawing.SystemColors.WindowText;
			((TextBox)m_alTextBox[ 0 ]).Enabled = false;
			#endregion
			#region Set cursor target Controls
			// The list is rebuilt even though the boxes are disabled, so up/down indexes stay the
			// same as in regular mode.
			this.m_alCursorTargets.Clear();
			for( int i=2; i < this.m_alControl.Length; i++ )
			{
				this.m_alCursorTargets.Add( this.m_alControl[i] );
			}
			foreach( TextBox txtbox in this.m_alTextBox )
			{
				this.m_alCursorTargets.Add( txtbox );
			}
			#endregion
		}

		/// <summary>
		/// GLC経由で シンボルシート項目を生成する際の初期化処理
		/// </summary>
		private void GLC_SYMBOL_SHEET_InitializeDataBindings()
		{
			#region Set attribution for Textbox
			// GLC mode is read-only apart from the data type box, which stays editable for some
			// symbol rows.
			lblArea.BackColor = m_db.GetGroup2Color();
			lblBlock.BackColor = m_db.GetGroup1Color();
			btnExpand.Text = m_db.ExpandString;

			ptxtName.Text = ((ObsaTia.Class.T_Symbol)m_db).SymbolName;
			ptxtName.BackColor = m_db.GetNameBackColor();
			ptxtName.ForeColor = ((ObsaTia.Class.T_Symbol)m_db).NameForeColor;
			// As in property mode, the name is read-only.
			ptxtName.ReadOnly = true;
			ptxtName.Enabled = ((ObsaTia.Class.T_Symbol)m_db).CanNameEdit;

			System.Drawing.Color backColor		= m_db.GetBackColor();

			txtDataType.ForeColor = System.Drawing.SystemColors.WindowText;
			// Symbol rows may edit their type; group start rows show it on the normal background
			// but locked; other rows show it greyed and locked.
			if( ((ObsaTia.Class.T_Symbol)m_db).IsSymbol )
			{

				T_Symbol p_OldData = new T_Symbol();

				// A fresh T_Symbol is pointed at the same data row to read the stored type, which
				// decides whether the type may be changed here.
				p_OldData.Row = ((ObsaTia.Class.T_Symbol)this.Symbol).Row;

				// 以前のシンボルの型がDT_BITかDT_DWordAccessBitだったら呼出ボタンからの型列の操作は不可
				if( p_OldData.DataType == DataTypeNumber.DT_BIT || p_OldData.DataType == DataTypeNumber.DT_DWordAccessBit )
				{
					txtDataType.Text =	m_db.DataTypeText();
					txtDataType.BackColor = BaseTextBox.Text_Disable_Color;
					txtDataType.Enabled = false;
				}
				else
				{
					txtDataType.Text =	m_db.DataTypeText();
					// When the stored type is neither DT_BIT nor DT_DWordAccessBit, the type stays
					// editable but only 32-bit types are offered.
					txtDataType.DataType = (short)((ObsaTia.Class.T_Symbol)m_db).DataType;
					txtDataType.BackColor = backColor;
					//	ダイアログからの呼び出しは、ワードデータ限定
					txtDataType.ShowDataTypeSelectorType = DataTypeSelectorType.DataTypeOnly32BitSelector;

					txtDataType.Enabled = true;

				}
			}
			else if( ((ObsaTia.Class.T_Symbol)this.Symbol).IsLevel1Start || ((ObsaTia.Class.T_Symbol)this.Symbol).IsLevel2Start )
			{
				// Group start rows show their type on the normal background but cannot change it
				// here.
				txtDataType.Text =	m_db.DataTypeText();
				txtDataType.BackColor = backColor;
				txtDataType.Enabled = false;
			}
			else
			{
				txtDataType.Text =	m_db.DataTypeText();
				txtDataType.BackColor = BaseTextBox.Text_Disable_Color;
				txtDataType.Enabled = false;
			}

			// Relation, device, end count and comment are locked for every row in this mode; only
			// the background colour depends on IsGroupEdge.
			txtRelation.Relation =	((ObsaTia.Class.T_Symbol)m_db).Straight;
			if(! ((ObsaTia.Class.T_Symbol)this.Symbol).IsGroupEdge )
				txtRelation.BackColor = BaseTextBox.Text_Disable_Color;
			else
				txtRelation.BackColor = backColor;
			txtRelation.Enabled = false;

			txtAddress.Text = ((ObsaTia.Class.T_Symbol)m_db).Device;
			if(! ((ObsaTia.Class.T_Symbol)this.Symbol).IsGroupEdge )
				txtAddress.BackColor = BaseTextBox.Text_Disable_Color;
			else
				txtAddress.BackColor = backColor;
			txtAddress.ForeColor = System.Drawing.SystemColors.WindowText;
			txtAddress.Enabled = false;

			txtNumber.Text = m_db.DeviceNumberText;
			if(! ((ObsaTia.Class.T_Symbol)this.Symbol).IsGroupEdge )
				txtNumber.BackColor = BaseTextBox.Text_Disable_Color;
			else
				txtNumber.BackColor = backColor;
			txtNumber.ForeColor = System.Drawing.SystemColors.WindowText;
			txtNumber.Enabled = false;

			string strComment = ((ObsaTia.Class.T_Symbol)m_db).UserDefinition;
			((TextBox)m_alTextBox[ 0 ]).Text	= strComment;
			if(! ((ObsaTia.Class.T_Symbol)this.Symbol).IsGroupEdge )
				((TextBox)m_alTextBox[ 0 ]).BackColor = BaseTextBox.Text_Disable_Color;
			else
				((TextBox)m_alTextBox[ 0 ]).BackColor = backColor;
			((TextBox)m_alTextBox[ 0 ]).ForeColor = System.Drawing.SystemColors.WindowText;
			((TextBox)m_alTextBox[ 0 ]).Enabled = false;
			#endregion
			#region Set cursor target Controls
			// Same cursor order as the other modes.
			this.m_alCursorTargets.Clear();
			for( int i=2; i < this.m_alControl.Length; i++ )
			{
				this.m_alCursorTargets.Add( this.m_alControl[i] );
			}
			foreach( TextBox txtbox in this.m_alTextBox )
			{
				this.m_alCursorTargets.Add( txtbox );
			}
			#endregion
		}

		/// <summary>
		/// シンボル項目の表示位置の調整をします。（シフトしたdevice列の変更に伴い、変更処理をまとめた)
		/// </summary>
		private void SetControlLocation()
		{
			// Controls are placed left to right from x = 0 and the row width is the total.
			// Example: lblArea shown at width 10, lblBlock hidden, name 100, type 50, relation 30,
			// device 80, end count 60, comment 200 gives Lefts 10, 10, 110, 160, 190, 270, 330 and
			// a row width of 530.
			int p_LocatePoint = 0;

			// Whether this row is first in the shared list goes to the group label visibility
			// checks. Callers invoke this method only when m_db is set.
			bool iB_IsFirstSyote = m_SymbolItems[0].Equals(this);
			lblArea.Visible = m_db.IsGroup2Visible(iB_IsFirstSyote);
			lblBlock.Visible = m_db.IsGroup1Visible(iB_IsFirstSyote);

			// Hidden labels take no space, so the next control moves left into their place.
			if (lblArea.Visible)
				p_LocatePoint	+= lblArea.Width;

			// lblBlock is placed even when hidden, so the expand button can copy its Left for
			// local-variable rows.
			lblBlock.Left	= p_LocatePoint;

			if (lblBlock.Visible)
				p_LocatePoint	+= lblBlock.Width;

			// The editable boxes are always laid out, whether or not they are enabled.
			ptxtName.Left	= p_LocatePoint;
			p_LocatePoint	+= this.ptxtName.Width;
			txtDataType.Left = p_LocatePoint;
			p_LocatePoint	+= this.txtDataType.Width;
			txtRelation.Left = p_LocatePoint;
			p_LocatePoint	+= this.txtRelation.Width;
			txtAddress.Left = p_LocatePoint;
			p_LocatePoint	+= this.txtAddress.Width;
			txtNumber.Left = p_LocatePoint;
			p_LocatePoint	+= this.txtNumber.Width;
			//コメント
			for( int i = 0; i < m_alTextBox.Count; i ++ )
			{
				((TextBox)m_alTextBox[i]).Left = p_LocatePoint;
				// Every user-definition box follows in list order; currently there is one.
				p_LocatePoint	+= ( (TextBox)m_alTextBox[i] ).Width;
			}

			if( m_db != null )
			{
				// The expand button sits on top of a label rather than taking its own space: over
				// lblBlock for local-variable rows, over lblArea for calc-variable rows, and
				// hidden otherwise.
				if( m_db.Attribute == T_Symbol.SYMBOLSHEET_LOCALVARIABLE_ATTR )
				{
					btnExpand.Visible = true;
					btnExpand.Left = lblBlock.Left;
				}
				else if( m_db.Attribute == T_Symbol.SYMBOLSHEET_CALCVARIABLE_ATTR )
				{
					btnExpand.Visible = true;
					btnExpand.Left = lblArea.Left;
				}
				else
				{
					btnExpand.Visible = false;
				}
			}

			// Setting Width raises OnSizeChanged and so LineSizeChanged, letting the parent react
			// to the new row width.
			this.Width		= p_LocatePoint;
		}

		/// <summary>
		/// アドレス演算ダイアログを起動する
		/// </summary>
		/// <param name="parent">ダイアログを起動する親コントロール</param>
		/// <param name="address">演算前デバイス</param>
		/// <param name="isBit">演算時にビットとして解釈するかどうか</param>
		/// <param name="tagInfo">演算後デバイスのタグ情報</param>
		/// <returns></returns>
		private bool ShowCalcDialog( Control parent, ref string address, ref bool isBit, out ObsaTia.Class.ManageDLLCaller.TagInfo tagInfo )
		{
			// tagInfo is null on every path that sets nothing else, including a row with no data
			// row.
			tagInfo = null;

			// Without a data row there is no device context, so no dialog opens and false comes
			// back.
			if( ((ObsaTia.Class.T_Symbol)m_db).Row != null )
			{
				// Only GO nodes whose machine ID is neither PLC_NOTHING_YET nor PLC_NO_ITEM go to
				// the driver-side dialogs; everything else uses DeviceSelector.
				if(((ObsaTia.Class.T_Symbol)m_db).NodeType == (int)PROJECT_MEMBER_ID.PROJ_MEM_GO && ((ObsaTia.Class.T_Symbol)m_db).MachineID != (int)PLCIDNumber.PLC_NOTHING_YET && ((ObsaTia.Class.T_Symbol)m_db).MachineID != (int)PLCIDNumber.PLC_NO_ITEM)
				{
					// GO
					// AGPかどうかを判定
					string dllName = ((ObsaTia.Class.T_Symbol)m_db).GetDLLName();

					// Node properties give the extended node type and tag data ID that
					// IsTagPLCType needs.
					ObsaTia.Class.T_NodeProperty np = new ObsaTia.Class.T_NodeProperty();
					np.SetRow(((ObsaTia.Class.T_Symbol)m_db).NodeID);
					
					// Tag-based PLCs get the bit/word tag calculator; others get the driver's own
					// device dialog, which may also fill tagInfo.
					if(ObsaTia.Class.APSTManager.MDC.IsTagPLCType(dllName, (ushort) ((ObsaTia.Class.T_Symbol)m_db).MODEL, np.NodeTypeEx, np.TagDataID))
					{
						ObsaTia.Class.T_ConnectPLC cp = new ObsaTia.Class.T_ConnectPLC();
						cp.SetRow( ((ObsaTia.Class.T_Symbol)m_db).MachineID );

						return this.ShowCalcDialogForTag(parent, ref address, ref isBit, np, cp, out tagInfo);
					}
					else
					{
						// AGP でない場合は、通常のダイアログを表示
						ObsaTia.Class.PDrvConPoint drvcp = ObsaTia.Class.T_ConnectPLC.GetDrvConnectPoint(((ObsaTia.Class.T_Symbol)m_db).NodeID, ((ObsaTia.Class.T_Symbol)m_db).MachineID);

						// The driver connection point for this node and machine is passed so the
						// dialog can offer that driver's devices.
						return APSTManager.MDC.ShowDeviceControl(((ObsaTia.Class.T_Symbol)this.m_db).GetDLLName(), ((ObsaTia.Class.T_Symbol)this.m_db).DeviceType, parent, ref address, drvcp, ((ObsaTia.Class.T_Symbol)m_db).NodeTypeEx, ref tagInfo);

					}
				}
				else
				{
					// それ以外は従来どおりのダイアログを表示
					DeviceSelector dialog = new DeviceSelector();

					// The device list and the current device are seeded from the row's sheet and
					// property before the dialog is shown.
					dialog.Calculator.SetDeviceList( ((ObsaTia.Class.T_Symbol)m_db).SymbolSheetID, ((ObsaTia.Class.T_Symbol)m_db).Property );
					dialog.Calculator.SetDevice( ((ObsaTia.Class.T_Symbol)m_db).SymbolSheetID, ((ObsaTia.Class.T_Symbol)m_db).Property, address );
					dialog.ShowDialog( parent );

					// On OK the chosen device is written to the box, and txtAddress_Validated is
					// called directly, so the device request goes out before this method returns.
					if( dialog.DialogResult ==	DialogResult.OK )
					{
						address = dialog.Calculator.GetDevice( ((ObsaTia.Class.T_Symbol)m_db).SymbolSheetID, ((ObsaTia.Class.T_Symbol)m_db).Property);
						dialog.Dispose();
						
						// Validatedイベントの呼び出し
						txtAddress.Text = address;
						// Called with this as sender and a CancelEventArgs as plain EventArgs; the
						// handler still applies its own StopVerifyEvent, table and Enabled checks.
						txtAddress_Validated(this, new CancelEventArgs(false));

						// 再度文字列を取得
						address = this.txtAddress.Text;

						return true;
					}
					// The dialog is disposed on both the OK path and the cancel path.
					dialog.Dispose();
				}
			}

			return false;
		}

		/// <summary>
		/// AGP対応のタグ演算ダイアログ
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="address"></param>
		/// <param name="isBit"></param>
		/// <param name="np"></param>
		/// <param name="cp"></param>
		/// <param name="tagInfo"></param>
		/// <returns></returns>
		private bool ShowCalcDialogForTag( Control parent, ref string address, ref bool isBit, ObsaTia.Class.T_NodeProperty np, ObsaTia.Class.T_ConnectPLC cp, out ObsaTia.Class.ManageDLLCaller.TagInfo tagInfo )
		{
			// tagInfo stays null unless the user confirms.
			tagInfo = null;

			// The using block disposes the dialog whatever the result.
			using( WithBitWordCalcDialog calc = new WithBitWordCalcDialog())
			{
				calc.SetParameter( np, (PLCIDNumber)((ObsaTia.Class.T_Symbol)m_db).MachineID, isBit, true, address, cp.DLLName );
				calc.ShowDialog( parent );
				if( calc.DialogResult == DialogResult.OK )
				{
					// Both the address and the bit flag come back from the dialog, so the caller's
					// isBit can change.
					address = calc.Address;
					isBit = calc.IsBit;

					// Tag information is looked up again for the confirmed address through the
					// connected PLC's driver.
					tagInfo = ObsaTia.Class.APSTManager.MDC.GetTagInfo( cp.DLLName, cp.DriverConnectPoint, address, isBit, np.NodeTypeEx);

					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 点数綴りダイアログを起動する
		/// </summary>
		/// <param name="parent">ダイアログを起動する親コントロール</param>
		/// <param name="gbdef">選択された綴り</param>
		/// <returns></returns>
		private bool ShowGlobalDefSelectorDialog( Control parent, ref string gbdef )
		{
			// As with ShowCalcDialog, a row without a data row opens nothing and returns false.
			if( ((ObsaTia.Class.T_Symbol)m_db).Row != null )
			{
				GlobalConstValueSelector dialog = new GlobalConstValueSelector();

				try
				{
					// The dialog opens with the current text preselected, whether that is a
					// definition name or a number.
					dialog.SelectedDef = gbdef;
					dialog.ShowDialog( parent );

					if( dialog.DialogResult ==	DialogResult.OK )
					{
						// 綴りを格納
						gbdef = dialog.SelectedDef;
						return true;
					}
				}
				finally
				{
					// Disposed in finally, so an exception from the dialog still releases it.
					dialog.Dispose();
				}
			}
			return false;
		}

		#region
		/// <summary>
		/// マクロ作成モードの変更	⇒  書込み
		/// </summary>
		public void MacroWirteFuncion(Object sender, EventArgs e)
		{
			// Any failure, such as a parent chain without a SymbolMain five levels up, is caught
			// and ignored, and the click changes nothing.
			try
			{
				MenuItem Mitem = (MenuItem)sender;		// Symbol MenuItem

				// Index 12 is MakeMacroForSymbol in ContextMenuNumber; its submenus hold the write
				// items compared below.
				MenuItem Make = m_cm.MenuItems[12];

				// VB write is [0].[0] and gives method 0; VC write is [1].[1] and gives method 1.
				// Other senders change nothing.
				if(Make.MenuItems[0].MenuItems[0].Equals(Mitem))								//	VB   … 書込み
				{
					( (DradeVia.Symbol.SymbolMain)this.Parent.Parent.Parent.Parent.Parent).SetClipboardWriteMethod(0);
				}
				else if (Make.MenuItems[1].MenuItems[1].Equals(Mitem))							//	VC   … 書込み
				{
					( (DradeVia.Symbol.SymbolMain)this.Parent.Parent.Parent.Parent.Parent).SetClipboardWriteMethod(1);
				}
			}
			catch (Exception){ }
		}
		#endregion

		#region
		/// <summary>
		/// マクロ作成モードの変更		⇒   読込み
		/// </summary>
		public void MacroReadFuncion(Object sender, EventArgs e)
		{
			// Read mode follows the same pattern: VB [0].[1] gives 0 and VC [1].[2] gives 1; any
			// exception is swallowed.
			try
			{
		
				MenuItem Mitem = (MenuItem)sender;		// Symbol MenuItem
				// The same MakeMacroForSymbol slot as in MacroWirteFuncion.
				MenuItem Make = m_cm.MenuItems[12];

				if(Make.MenuItems[0].MenuItems[1].Equals(Mitem))								//	VB   … 読込み
				{
					( (DradeVia.Symbol.SymbolMain)this.Parent.Parent.Parent.Parent.Parent).SetClipboardReadMethod(0);
				}
				else if (Make.MenuItems[1].MenuItems[2].Equals(Mitem))							//  VC   … 読込み
				{
					( (DradeVia.Symbol.SymbolMain)this.Parent.Parent.Parent.Parent.Parent).SetClipboardReadMethod(1);
				}
			}
			catch (Exception){ }
		}
		#endregion


		/// <summary>
		/// 出力 ⇒  MS EXCEL DDE 起動中　⇒　制御
		/// </summary>
		public void ExcelDDEFuncion( Object sender , EventArgs e )
		{
			// Hands the click to SymbolMain's Excel DDE handler; any exception, including a failed
			// cast, is ignored.
			try
			{
				( (DradeVia.Symbol.SymbolMain)this.Parent.Parent.Parent.Parent.Parent ).ExcelMenuDDEClick(sender,e);
			}
			catch(Exception){}

		}

		/// <summary>
		/// 出力⇒Device monitor
		/// </summary>
		private void InvokeDeviceMonitor(object sender, EventArgs e )
		{
			// Errors at any step are swallowed, so a failed launch shows no message.
			try
			{
				string Attr = "";
				string NodeName = "";
				string MachineName = "";
				string Device = "";
				string DataType = "";

				// The sheet row supplies the node and machine names; without it nothing is
				// launched.
				T_SymbolSheet syobj = new T_SymbolSheet();

				syobj.SetRow( ((ObsaTia.Class.T_Symbol)this.Symbol).SymbolSheetID );

				if( syobj.Row == null )
				{
					return;
				}
	
				NodeName = syobj.NodeName;
				MachineName = syobj.MachineName;
				Device = ((ObsaTia.Class.T_Symbol)this.Symbol).RowDevice;
				string p_strWB_Name = ((ObsaTia.Class.T_Symbol)this.Symbol).GetMonitorFullPath();
				DataType = ((short)((ObsaTia.Class.T_Symbol)this.Symbol).DataType).ToString();

				// Example: node "N1", machine "M1", device "A10" and type code 3 give "/N=N1 /D=M1
				// /A=A10 /T=3".
				Attr = "/N=" + NodeName;
				Attr += " /D=" + MachineName;
				Attr += " /A=" + Device;
				Attr += " /T=" + DataType;

				// Validation is switched off while the monitor starts, so the focus loss it may
				// cause raises no validation messages; the previous value is put back afterwards.
				bool bRet = this.StopVerifyEvent;
				this.StopVerifyEvent = true;
				( (DradeVia.Symbol.SymbolMain)this.Parent.Parent.Parent.Parent.Parent).FromSymbolItem_InvokeDeviceMonitor( Attr );
				this.StopVerifyEvent = bRet;
			}
			catch(Exception){}
		}

		/// <summary>
		/// 終了デバイスのチェック
		/// </summary>
		public bool CheckAddressRange()
		{
			// Returns false only when the count is positive and above the type's limit, or when
			// the end device check returns non-zero; every other path counts as in range.
			bool isRange = false;

			// An empty end-count box or device box is treated as in range.
			if ( ( this.txtNumber.Text != "" ) && ( this.txtAddress.Text != "" ) )
			{
				// The limit depends on the row's data type code; GetDeviceAccessMaxFromAppkind
				// returns -1 for codes it does not list, and those skip the check.
				int nAccessMax = GetDeviceAccessMaxFromAppkind( (short)this.m_db.DataType );
				// AGP Device をチェックすると nAccessMax が　-1 となる。
				if( nAccessMax < 0 )
					return true;

				// 入力されているデータ数を取得
				int nDataNum = GetDataNum();
            
				// A count of 0, which also comes from unparseable text, counts as in range.
				if ( nDataNum == 0 )
				{
					isRange = true;
				}
				else if( nDataNum <= nAccessMax )
				{
					try
					{
						// The driver handle and connection point let GetEndDeviceStringExW test
						// whether start device plus count fits in the device range.
						uint port = ObsaTia.Class.LibWrap.DllNameToPLCHandleExW( this.m_db.GetDLLName() );
						ObsaTia.Class.PDrvConPoint conpt = ObsaTia.Class.T_ConnectPLC.GetDrvConnectPoint( this.m_db.NodeID, this.m_db.MachineID );
						System.Text.StringBuilder buf = new System.Text.StringBuilder( 257 );

						// Only a return of 0 counts as in range. Example: type code 12 has a limit
						// of 2040, so a count of 100 reaches this call and a count of 3000 returns
						// false without calling it.
						if( ObsaTia.Class.LibWrap.GetEndDeviceStringExW( port, ref conpt, (ushort)this.m_db.DataType, this.txtAddress.Text, buf, (uint)nDataNum ) == 0 )
							isRange = true;

					}
					catch
					{
						// A failing driver call is treated as in range, so the box is not painted
						// red.
						isRange = true;
					}
				}
			}
			else
			{
				// Reached when either box is empty.
				isRange = true;
			}

			return isRange;

		}

		/// <summary>
		/// 終了デバイス数の取得
		/// </summary>
		private int GetDataNum()
		{
			// Returns the end count as a number: the value of a matching global definition, the
			// parsed integer, or 0 for empty or unparseable text.
			int ret = 0;
			ObsaTia.Class.T_GlobalDefinition bf = new ObsaTia.Class.T_GlobalDefinition();
			// Definition names take precedence over parsing, so a definition whose name looks like
			// a number resolves to its ConstValue.
			bf.Row = ObsaTia.Class.T_GlobalDefinition.GetRowFromDefinition( this.txtNumber.Text );
			if( bf.Row != null )
			{
				ret = bf.ConstValue;
			}
			else
			{
				try
				{
					// Empty text is not parsed and stays 0.
					if( this.txtNumber.Text != "" )
						ret = Int32.Parse( this.txtNumber.Text );
				}
				catch
				{
					// Any parse failure, overflow included, gives 0, which CheckAddressRange
					// treats as in range.
					ret = 0;
				}
			}

			return ret;
		}

		/// <summary>
		/// 終了デバイスの最大値取得
		/// </summary>
		///<param name="shDataType">データタイプ</param>
		///<returns>終了デバイス最大値</returns>
		private int GetDeviceAccessMaxFromAppkind( short shDataType )
		{
			// Maps a data type code to the largest allowed count, as a multiple of
			// DEVICE_ACCESS_MAX (255).
			int nAccessMax = 0;

			switch( shDataType )
			{
				// Type 12 gets 255 × 8 = 2040.
				case 12:
					nAccessMax = (DEVICE_ACCESS_MAX * 8);
					break;

				// These types get 255 × 4 = 1020.
				case 2:
				case 3:
				case 4:
				case 5:
				case 13:
				case 14:
				case 15:
				case 16:
					nAccessMax = (DEVICE_ACCESS_MAX * 4);
					break;

				// These types get 255 × 2 = 510.
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 17:
				case 18:
				case 19:
					nAccessMax = (DEVICE_ACCESS_MAX * 2);
					break;

				// These types get 255 itself.
				case 1:
				case 11:
				case 20:
					nAccessMax = (DEVICE_ACCESS_MAX);
					break;
				// Any unlisted code, 0 among them, gives -1, which CheckAddressRange takes as "do
				// not check".
				default:
					// AGPデバイスが帰る
					nAccessMax = -1;
					break;
			}
			
			return nAccessMax;
		}
		
		#endregion
	}

}
