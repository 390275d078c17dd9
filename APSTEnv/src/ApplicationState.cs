/*
 * Names three application phases, valued 0, 1 and 2 in declared order.
 */
namespace APSTEnv
{
	public enum ApplicationState
	{
		Starting = 0,		//!< スタート中。詳しくは、Main実行前から、Main処理でProStudioの表示を行うまで
		ProjectOpenning,	//!< ProStudio共通プロジェクトオープン中。
		Operation,			//!< ProStudio共通動作中。
	};
}
