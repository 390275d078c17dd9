namespace CALLEVO.AdvanceMenu
{
  #region 列挙データ
  /// <summary>
  /// 開始情報画面へのイベント
  /// </summary>
  public enum ADVANCENUMBER : int
  {
    /// <summary>非選択</summary>
    NOTHING = -1,
    /// <summary>初期値</summary>
    START = 0,
    /// <summary>環境設定</summary>
    STATION = 1,
    /// <summary>選択項目</summary>
    SYMBOL = 2,
    /// <summary>操作メニュー</summary>
    ACTION = 3,
    /// <summary>印刷データ保存</summary>
    SAVE = 4,
    /// <summary>印刷データ送信</summary>
    FORWORD = 5,
    /// <summary>印刷状態</summary>
    STATUS = 6,
    /// <summary>要素数</summary>
    MAX_COUNT = 7
  }
  #endregion
}
