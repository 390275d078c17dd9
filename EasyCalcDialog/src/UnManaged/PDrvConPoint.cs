/*
 * Carries the model number and extension-file settings passed by ref to ProEasy.dll calls and read
 * when setting up a driver.
 */
namespace EasyCalcDialog.UnManaged
{
	/// <summary>
	/// ドライバ接続情報（機種ID、拡張ファイル使用情報等）
	/// </summary>
	public struct PDrvConPoint
	{
		public int m_iExtFileID;		//拡張ファイルID
		public ushort m_wModel;			//機種ID
		public byte m_bCalledByXXX;		//拡張ファイルIDとファイルポインタのどちらを返すか
		public byte m_bDummy;

		public PDrvConPoint(int iExtFileID , ushort wModel)
		{
			m_iExtFileID = iExtFileID;
			m_wModel = wModel;
			m_bCalledByXXX = 0;
			m_bDummy = 0;
		}
	}
}
