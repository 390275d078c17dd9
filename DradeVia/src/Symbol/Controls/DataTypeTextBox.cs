/*
 * A read-only text box shows the name of a short data-type code and never takes typed input.
 * Return, Insert, Delete, any printable ASCII key or a left mouse press opens a modal selector
 * dialog instead, and ShowDataTypeSelectorType decides which dialog. A choice that is not
 * cancelled is raised through ShortChangeRequest and is not written to DataType, so the owner
 * decides whether to assign it back. The DataType and IsSelectedGroup setters share the Text
 * display: group mode shows a fixed label and disables the control. SetCharColor turns the text
 * black or red depending on whether the address and the data type fit together.
 */
#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

#endregion

namespace DradeVia.Symbol.Controls
{
   /// <summary>データ型入力用コントロールのサブクラスの実装
   /// </summary>
   public class DataTypeTextBox: ObsaTia.Controls.Base.BaseTextBox
   {
      // メンバ変数

      /// <summary>データ型</summary>
      private short                       m_iDataType;
      
      /// <summary>グループ選択状態</summary>
      private bool         m_bGroupSelected;

      /// <summary>
      /// 親の構成機器の「なし」選択可能状態
      /// </summary>
      private bool          m_bCanNullSet;

      /// <summary>
      /// Required 設計者変数です。
      /// </summary>
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// データ値変更要求のイベント
      /// </summary>
      public event SymbolEventHandler ShortChangeRequest;

      /// <summary>データ型の選択タイプ</summary>
      private DataTypeSelectorType     m_data_type_selector_type = DataTypeSelectorType.DataTypeExcept8Bit_And_DateTime;

      #region Methods

      /// <summary>
      /// コンストラクタ。
      /// </summary>
      public DataTypeTextBox()
      {
         // Windows Form デザイナ サポートに必要です。
         //
         this.InitializeComponent();

         // Makes the box read-only and blanks its context menu, so the selector dialog is the only
         // way to change what is shown.
         this.InitializeControls();
      }

      /// <summary>
      /// 使用されているリソースに後処理を実行します。
      /// </summary>
      /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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

      #region コード ジェネレータで生成されたコード 

      /// <summary>
      /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }
      #endregion
      #endregion

      #region Event handler

      /// <summary>
      /// キーが押された
      /// </summary>
      /// <param name="e">イベント引数</param>
      protected override void OnKeyDown(KeyEventArgs e)
      {
         // Return/Insert/Delete が押されたらデータ型選択ダイアログを表示する
         if(e.KeyData == Keys.Return 
            || e.KeyData == Keys.Insert
            || e.KeyData == Keys.Delete )
         {
            // 親に通知
            e.Handled = true;
            // KeyData includes modifiers, so Shift+Delete or Ctrl+Return does not match and only
            // reaches the base handler. Return's own KeyPress character is below space, so it does
            // not open a second dialog in OnKeyPress.
            this.ShowDataTypeSelector();
         }

         // The base call runs for every key, handled or not, so KeyDown subscribers are still
         // notified.
         base.OnKeyDown (e);
      }

      /// <summary>
      /// キーが押された( KeyDown に遅れて KeyPress が発生する )
      /// </summary>
      /// <param name="e">イベント引数</param>
      protected override void OnKeyPress(KeyPressEventArgs e)
      {
         // 表示可能キーが押されたらデータ型選択ダイアログを表示する
         if(e.KeyChar >= ' ' && e.KeyChar <= '~')
         {
            // 親に通知
            e.Handled = true;
            // The range from space to tilde is printable ASCII: 'a' opens the dialog, while
            // Backspace or a non-ASCII character passes straight to the base handler.
            this.ShowDataTypeSelector();
         }

         base.OnKeyPress (e);
      }

      /// <summary>
      /// テキストボックスがクリックされた
      /// </summary>
      /// <param name="e">イベント引数</param>
      protected override void OnMouseDown(MouseEventArgs e)
      {
         // The base handler runs first, so MouseDown subscribers see the press before the modal
         // dialog blocks. Right and middle presses do nothing more.
         base.OnMouseDown (e);

         if(e.Button == MouseButtons.Left)
            this.ShowDataTypeSelector();
      }
      #endregion
      #region Properties

      /// <summary>
      /// データ型プロパティ
      /// </summary>
      public short DataType
      {
         get{ return this.m_iDataType; }
         set{
            // The stored value changes even in group mode, and only the visible name is held back.
            // The group label stays until IsSelectedGroup is cleared, which then shows the name of
            // this stored value.
            this.m_iDataType = value;

            // グループの時は更新しない
            if(! this.IsSelectedGroup)
               this.Text = SymbolManager.GetDataTypeName(this.m_iDataType);
         }
      }

      /// <summary>
      /// グループ選択状態プロパティ
      /// </summary>
      [Browsable (false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public bool IsSelectedGroup
      {
         get{ return this.m_bGroupSelected; }

         set{
            // Setting false derives Text again from the stored data type, so a DataType assigned
            // during group mode appears only then. Enabled is set to the inverse, so group mode
            // also stops the key and mouse handlers from opening a dialog.
            this.m_bGroupSelected = value;

            if(value == true)
               this.Text = "Group";
            else
               this.Text = SymbolManager.GetDataTypeName(this.m_iDataType);

            // グループの時は入力しない
            base.Enabled = ! value;
         }
      }

      /// <summary>
      /// ReadOnly プロパティ(新規に用意)
      /// </summary>
      public new bool ReadOnly
      {
         // Hides the base ReadOnly with a getter only, so callers using this type can read but not
         // clear the read-only state set in InitializeControls.
         get{ return base.ReadOnly; }
      }
      /// <summary>データ型の選択タイプ</summary>
      public DataTypeSelectorType ShowDataTypeSelectorType
      {
         get{ return this.m_data_type_selector_type; }
         // Read only when a dialog is about to open, so a change takes effect on the next key or
         // click.
         set{ this.m_data_type_selector_type = value; }
      }

      /// <summary>
      /// 親の構成機器の「なし」選択可能状態の取得
      /// </summary>
      public bool CanNullSet
      {
         get{ return m_bCanNullSet; }
         set{ m_bCanNullSet = value; }
      }
      #endregion
      #region Private Methods

      /// <summary>
      /// コントロールの初期化
      /// </summary>
      private void InitializeControls()
      {
         // 参照のみ
         base.ReadOnly = true;

         // コンテキストメニューを表示しない
         this.ContextMenu = new ContextMenu();
      }

      /// <summary>
      /// データ型選択ダイアログの表示
      /// </summary>
      private void ShowDataTypeSelector()
      {
         // Every branch follows the same steps: create the dialog for the current selector type,
         // preload the current code, show it modally with this control as owner, and raise
         // ShortChangeRequest with the dialog's DataType unless the result is Cancel. DataType
         // itself is never changed here. Each form is disposed explicitly because ShowDialog does
         // not dispose a form when it closes.
         if(this.m_data_type_selector_type == DataTypeSelectorType.BitDataTypeSelector)
         {
            // ビットタイプデータ型選択
            BitDataTypeSelector form = new BitDataTypeSelector();
            {
               form.DataType = this.m_iDataType;

               form.ShowDialog(this);
               // Any result other than Cancel counts as a choice; closing the dialog with its
               // close box gives Cancel.
               if(form.DialogResult != DialogResult.Cancel)
               {
                  // With no subscriber the choice is dropped and the displayed type stays as it
                  // was.
                  if(this.ShortChangeRequest != null)
                  {
                     SymbolEventArgs	e = new SymbolEventArgs();
                     e.ChangeShort	   = form.DataType;
                     this.ShortChangeRequest(this, e);
                  }
               }
            }
            form.Dispose();
         }
         else if(this.m_data_type_selector_type == DataTypeSelectorType.DataTypeExceptBitSelector)
         {
            // バイトタイプデータ型選択
            DataTypeExceptBitSelector form = new DataTypeExceptBitSelector();
            {
               form.DataType = this.m_iDataType;

               form.ShowDialog(this);
               if(form.DialogResult != DialogResult.Cancel)
               {
                  if(this.ShortChangeRequest != null)
                  {
                     SymbolEventArgs	e = new SymbolEventArgs();
                     e.ChangeShort	   = form.DataType;
                     this.ShortChangeRequest(this, e);
                  }
               }
            }
            form.Dispose();
         }
         else if(this.m_data_type_selector_type == DataTypeSelectorType.DataTypeExceptBit_And_NotSelector)
         {
            // バイトタイプ選択(未選択以外)
            DataTypeExceptBit_NoneSelector form = new DataTypeExceptBit_NoneSelector();
            {
               form.DataType = this.m_iDataType;

               form.ShowDialog(this);
               if(form.DialogResult != DialogResult.Cancel)
               {
                  if(this.ShortChangeRequest != null)
                  {
                     SymbolEventArgs	e = new SymbolEventArgs();
                     e.ChangeShort	   = form.DataType;
                     this.ShortChangeRequest(this, e);
                  }
               }
            }
            form.Dispose();
         }
         else if(this.m_data_type_selector_type == DataTypeSelectorType.DataTypeOnly32BitSelector)
         {
            // 32Bitタイプ選択(未選択以外)
            DataTypeOnly32BitSelector form = new DataTypeOnly32BitSelector();
            {
               form.DataType = this.m_iDataType;

               form.ShowDialog(this);
               if(form.DialogResult != DialogResult.Cancel)
               {
                  if(this.ShortChangeRequest != null)
                  {
                     SymbolEventArgs	e = new SymbolEventArgs();
                     e.ChangeShort	   = form.DataType;
                     this.ShortChangeRequest(this, e);
                  }
               }
            }
            form.Dispose();
         }
         else if(this.m_data_type_selector_type == DataTypeSelectorType.DataTypeExcept8Bit_And_DateTime)
         {
            // 8BIT除外のタイプ型選択
            DataTypeSelector form = new DataTypeSelector();
            {
               // The three general selectors also receive the permission to choose "none" and the
               // full name list from SymbolManager. In each of them the list is loaded before the
               // current code is set.
               form.CanNullSet = this.m_bCanNullSet;
               form.SetText(SymbolManager.GetDataTypeNameList());
               form.DataType = this.m_iDataType;

               form.ShowDialog(this);
               if(form.DialogResult != DialogResult.Cancel)
               {
                  if(this.ShortChangeRequest != null)
                  {
                     SymbolEventArgs	e = new SymbolEventArgs();
                     e.ChangeShort	   = form.DataType;
                     this.ShortChangeRequest(this, e);
                  }
               }
            }
            form.Dispose();
         }
         else if(this.m_data_type_selector_type == DataTypeSelectorType.DataTypeExcept8BitBCD)
         {
            // 8BITと16BITBCD以外のタイプ型選択
            DataTypeSelectorAll form = new DataTypeSelectorAll(new ushort[] { 16 });
            {
               form.CanNullSet = this.m_bCanNullSet;
               form.SetText(SymbolManager.GetDataTypeNameList());
               form.DataType = this.m_iDataType;

               form.ShowDialog(this);
               if(form.DialogResult != DialogResult.Cancel)
               {
                  if(this.ShortChangeRequest != null)
                  {
                     SymbolEventArgs	e = new SymbolEventArgs();
                     e.ChangeShort	   = form.DataType;
                     this.ShortChangeRequest(this, e);
                  }
               }
            }
            form.Dispose();
         }
         else
         {
            // Any selector type not matched above falls back to DataTypeSelectorAll with an empty
            // array, where the previous branch passes the single value 16.
            DataTypeSelectorAll form = new DataTypeSelectorAll(new ushort[0]);
            {
               form.CanNullSet = this.m_bCanNullSet;
               form.SetText(SymbolManager.GetDataTypeNameList());
               form.DataType = this.m_iDataType;

               form.ShowDialog(this);
               if(form.DialogResult != DialogResult.Cancel)
               {
                  if(this.ShortChangeRequest != null)
                  {
                     SymbolEventArgs	e = new SymbolEventArgs();
                     e.ChangeShort	   = form.DataType;
                     this.ShortChangeRequest(this, e);
                  }
               }
            }
            form.Dispose();
         }
      }

      /// <summary>
      /// 指定したアドレスが、指定したデバイス型へアクセス可能かを調べる。
      /// </summary>
      /// <param name="address">チェック対象アドレス値</param>
      /// <param name="objMachineID">
      /// 機種ＩＤ。
      /// 但しDBNull値を設定すると、システム上不正な型となる。
      /// </param>
      /// <returns>アクセス可能結果</returns>
      private bool CheckDataType(string address, object objMachineID)
      {
         // Returns true unless a non-empty address fails one of two checks outside group mode.
         // When machine data is found, the driver's tag information decides. Otherwise the
         // fallback switch rejects a fixed set of types. An empty or null address always passes.
         if(address != null && address.Length > 0)
         {
            // Group mode always passes, since no single data type is shown to check.
            if(! this.IsSelectedGroup)
            {
               // ２つの情報を使って調べる。
               if(objMachineID != null && int.TryParse(objMachineID.ToString(),out int m_machine_id) == true)
               {
                  //---------------------------------
                  // 本機種情報から取得:

                  // ObsaTia.Class.T_ConnectPLC オブジェクトを作る。
                  ObsaTia.Class.T_ConnectPLC connect_plc = new ObsaTia.Class.T_ConnectPLC();
                  // Reached only when the machine ID's text parses as an int; a null ID or a value
                  // such as DBNull.Value goes straight to the fallback switch. When Row is still
                  // null after this lookup, the fallback is used too.
                  connect_plc.SetRow(m_machine_id);

                  if(connect_plc.Row != null)
                  {
                     ObsaTia.Class.T_NodeProperty node = new ObsaTia.Class.T_NodeProperty();
                     node.SetRow(connect_plc.NodeID);
                     
                     // ObsaTia.Class.PDrvConPoint オブジェクトを作る。
                     ObsaTia.Class.PDrvConPoint conPoint = new ObsaTia.Class.PDrvConPoint(
                        0, (ushort)connect_plc.MODEL, node.TagDataID);
                     
                     // ManageDLLCaller.TagInfo オブジェクトを取得する。
                     bool is_bit_b_type_longcount_ip_label = this.DataType == (int) ObsaTia.Class.DataTypeNumber.ビット帯 
                        || this.DataType == (int) ObsaTia.Class.DataTypeNumber.LongCounter 
                        || this.DataType == (int) ObsaTia.Class.DataTypeNumber.IP_Address 
                        || this.DataType == (int) ObsaTia.Class.DataTypeNumber.ラベル;

                     // The flag is both passed to the lookup and reused in the result. With tag
                     // info present, the bit band, LongCounter, IP_Address and label types always
                     // pass, and any other type passes only if the driver's type equals DataType.
                     ObsaTia.Class.ManageDLLCaller.TagInfo ti = ObsaTia.Class.APSTManager.MDC.GetTagInfo(
                        connect_plc.DLLName, 
                        conPoint, 
                        address,
                        is_bit_b_type_longcount_ip_label,
                        node.NodeTypeEx );

                     // A null result falls through to the fallback switch rather than returning
                     // false.
                     if(ti != null)
                     {
                        // ビット、バイト帯(SINT, BCD)、ロングカウンタ、IP、ラベルなら、とにかく宣言形OK。
                        return is_bit_b_type_longcount_ip_label || (int) ti.GetDataType() == this.DataType;
                     }
                  }
               }

               //---------------------------------
               // XL2000同等にアドレスのみでデバイスが決まる情報から取得:
               // 一度もアクセスしていないので正式な調査が出来ていない時だけこっちへ来る。
               switch((ObsaTia.Class.DataTypeNumber) this.DataType)
               {
                  // Without driver information, these types are always rejected and every other
                  // type is accepted. For example, a Date type on any address turns red, while an
                  // unlisted type stays black.
                  case ObsaTia.Class.DataTypeNumber.LongCounter:
                  case ObsaTia.Class.DataTypeNumber.IP_Address:
                  case ObsaTia.Class.DataTypeNumber.ラベル:
                  case ObsaTia.Class.DataTypeNumber.Date:
                  case ObsaTia.Class.DataTypeNumber.Time:
                  case ObsaTia.Class.DataTypeNumber.Date_BCD:
                  case ObsaTia.Class.DataTypeNumber.Time_BCD:
                  case ObsaTia.Class.DataTypeNumber.Date_BCD_1900:
                  case ObsaTia.Class.DataTypeNumber.Time_BCD_EX:
                  case ObsaTia.Class.DataTypeNumber.Date_BCD_2000:
                  case ObsaTia.Class.DataTypeNumber.Date_BCD_EX:
                     return false;
               }
            }
         }

         // 通常は正しい
         return true;
      }

      /// <summary>入力値によってデータ型エリアの文字色を変える
      /// </summary>
      /// <param name="address">アドレス情報</param>
      /// <param name="objMachineID">機種ID</param>
      public void SetCharColor(string address, object objMachineID)
      {
         // アドレスとデータ型の組合せが正しいか判定する
         this.SetCharColor(this.CheckDataType(address, objMachineID));
      }

      /// <summary>
      /// Uses the symbol's own CheckDataType instead of this class's address and machine lookup,
      /// then applies the same colouring.
      /// </summary>
      public void SetCharColor(ObsaTia.Class.T_Symbol t_sym)
      {
         // アドレスとデータ型の組合せが正しいか判定する
         this.SetCharColor(t_sym.CheckDataType());
      }

      private void SetCharColor(bool isOK)
      {
         // SystemColors.WindowText follows the system colour scheme, so valid entries look like
         // normal text while invalid ones are always red.
         if(isOK == true)   // 正しい     → Black
            this.ForeColor = SystemColors.WindowText;
         else        // 正しくない → Red
            this.ForeColor = Color.Red;
      }
      #endregion

   }

}
