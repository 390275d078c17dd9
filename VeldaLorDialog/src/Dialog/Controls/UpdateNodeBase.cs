using System.Windows.Forms;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// ノードを追加・変更する画面を開くコントロールの基底。
	/// ノード一覧が変わったら NodeListUpdate で開いているすべてのコントロールに知らせる。
	/// </summary>
	public class UpdateNodeBase : UserControl
	{
		public delegate void NodeListUpdateHandler(object sender);

		/// <summary>
		/// ノード一覧が変わったときに呼ぶ（sender は変えたコントロール）
		/// </summary>
		public static NodeListUpdateHandler NodeListUpdate;
	}
}
