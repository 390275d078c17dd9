namespace VeldaLor.Interface
{
	/// <summary>
	/// The three steps are named in order: strings, then controls, then data bindings.
	/// </summary>
	public interface IVeldaLorDialogInit
	{
		/// <summary>
		/// ダイアログの各ページなどの文字列を初期化
		/// </summary>
		void InitializeString();

		/// <summary>
		/// 各コントロールの文字列、プロパティーなどを初期化
		/// </summary>
		void InitializeControls();

		/// <summary>
		/// 各コントロールのデータ連結を初期化
		/// </summary>
		void InitializeDataBindings();
	}
}
