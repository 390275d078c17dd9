/*
 * Fills the list view with up to five recently used file paths read from the "Recent File List"
 * registry entries, showing each file name while keeping its full path in the item's Tag. Reset
 * rebuilds the list from the registry, and GetFullName maps a row index back to that stored path.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.IO;
using System.Windows.Forms;
using CALLEVO.Utility;
using APSTLw;

namespace CALLEVO.Start.Controls
{
  /// <summary>
  /// 最近使用されたファイルの登録機能を提供する ListView クラスです。
  /// </summary>
  /// <remarks>
  /// RegistryListView クラスのインスタンスを使用することにより、最近使用したファイル
  /// 一覧の表示が可能になります。
  /// </remarks>
  public class RegistryListView : System.Windows.Forms.ListView
  {
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// CALLEVO.Start.Controls.RegistryListView クラスの新しいインスタンスを初期化します。
    /// </summary>
    public RegistryListView()
    {
      // この呼び出しはデザイナで必要です。
      InitializeComponent();

      InitializeContextMenu();
    }

    /// <summary>
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false でなければなりません。</param>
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

    private void InitializeComponent()
    {
    }

    private void cMenu_Popup(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Raises ItemActivate, so choosing Open acts like activating a row in the list.
    /// </summary>
    private void MenuItemOpenClick(object sender, EventArgs e)
    {
      // リストビューが選択されたとき
      base.OnItemActivate(e);
    }

    #region 公開メソッド

    /// <summary>
    /// リストボックスを更新する時に呼ばれます。
    /// </summary>
    public void Reset()
    {
      // リストビューをクリアする
      Items.Clear();

      // リストビューに各要素をセットして行く
      for (int iCount = 1; iCount <= 5; iCount++)
      {
        // Reads entries File1 to File5 in order; for example, iCount 3 reads "File3".
        string fName = RegEntryManager.GetString("Recent File List", "File" + iCount.ToString());
        // Empty entries are skipped, so row indices can differ from entry numbers: if File2 is
        // empty, File3 becomes row 1.
        if (fName != "")
        {
          ListViewItem item = Items.Add(Path.GetFileName(fName));
          // Holds the full path that GetFullName casts back to a string.
          item.Tag = fName;
        }
      }
    }

    /// <summary>
    /// リストビューのインデックス番号に対応した保存ファイルのパスを取得する
    /// </summary>
    /// <param name="index">リストビューのインデックス番号</param>
    /// <returns>目的のファイルのパス</returns>
    public string GetFullName(int index)
    {
      // An out-of-range index such as -1 returns "" instead of throwing.
      if (index >= 0 && index < Items.Count)
      {
        return (string)Items[index].Tag;
      }

      return "";
    }
    #endregion

    #region 内部メソッド (非公開)

    /// <summary>
    /// コンテキストメニューの初期化
    /// </summary>
    private void InitializeContextMenu()
    {
    }

    #endregion
  }
}
