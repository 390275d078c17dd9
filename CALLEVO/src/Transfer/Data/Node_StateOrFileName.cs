namespace CALLEVO.Transfer.Data
{
	#region 共用体
	/// <summary>
	/// ノードの状態 または ノードのファイル名
	/// </summary>
  internal enum Node_StateOrFileName
	{
		/// <summary>付加情報未確認状態</summary>
		UnConfirm     = 0,
		/// <summary>NPJファイル未登録</summary>
		NotNpjLoaded  = 1,
		/// <summary>NPJファイル登録済</summary>
		NpjLoaded     = 2,
		/// <summary>中断　もととなるNPJファイル名が格納</summary>
		Interrupted   = 3,
		/// <summary>本体型式検出不能誤反転インバータ　もととなるNPJファイル名が格納</summary>
		InvalidNodeType  =  4,
		/// <summary>エラー　復帰したのでNPJファイル未登録</summary>
		Aborted       = 5
	}
	#endregion
}
