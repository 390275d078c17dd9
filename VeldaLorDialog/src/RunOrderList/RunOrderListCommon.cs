namespace VeldaLor.RunOrderList
{
	/// <summary>
	/// 起動順表の値で使う区切り文字
	/// </summary>
	public class RunOrderListCommon
	{
		/// <summary>
		/// アクションの値の区切り（"エリアID,種類,操作"、"#Export,CSV,フォルダ,ファイル" など）
		/// </summary>
		public const string ROL_VALUE_SEPARATOR = ",";

		/// <summary>
		/// 表示するときに ROL_VALUE_SEPARATOR の代わりに置く区切り
		/// </summary>
		public const string ROL_DISP_SEPARATOR = " ";

		private RunOrderListCommon()
		{
		}
	}
}
