namespace APSTEnv
{
	/// <summary>
	/// プロジェクトを開く
	/// </summary>
	public interface OpenNPJFrame
	{
		/// <summary>
		/// プロジェクトを開く
		/// </summary>
		/// <param name="filename">開くファイル</param>
		/// <param name="bChangeStationAfterLoad">初期局を変更します</param>
		/// <returns>開いたか</returns>
		bool OpenNpj(string filename, bool bChangeStationAfterLoad);
	}
}
