/*
 * A button that opens AddNodePanel and, when the panel closes with OK, calls the static
 * UpdateNodeBase.NodeListUpdate. Every live instance joins that delegate in its constructor, and
 * each relays it as its own instance event.
 */
using System;
using System.Windows.Forms;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// ノード追加ボタン。押すとノードの追加・検索のメニュー（AddNodePanel）を開き、
	/// ノードを追加・検索したら、開いているすべてのボタンが NodeListUpdateDelegateEvent を起こす
	/// （ノード一覧を持つコントロールが一覧を読み直す）。
	/// </summary>
	public class AddNodeBtnCtrl : UpdateNodeBase
	{
		private Button AddNodeBtn;

		/// <summary>
		/// ノード一覧が変わったときに起こる
		/// </summary>
		public event NodeListUpdateDelegate NodeListUpdateDelegateEvent;

		public AddNodeBtnCtrl()
		{
			this.AddNodeBtn = new Button();
			this.AddNodeBtn.Name = "AddNodeBtn";
			this.AddNodeBtn.Text = "...";
			this.AddNodeBtn.Dock = DockStyle.Fill;
			this.AddNodeBtn.Click += new EventHandler(this.AddNodeBtn_Click);
			this.Controls.Add(this.AddNodeBtn);

			UpdateNodeBase.NodeListUpdate += new NodeListUpdateHandler(this.OnNodeListUpdate);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removing the handler on dispose keeps the static delegate from holding and
				// calling disposed buttons. The removal matches because a new delegate with the
				// same target and method compares equal.
				UpdateNodeBase.NodeListUpdate -= new NodeListUpdateHandler(this.OnNodeListUpdate);
			}
			base.Dispose(disposing);
		}

		private void AddNodeBtn_Click(object sender, EventArgs e)
		{
			using (AddNodePanel panel = new AddNodePanel(this.TopLevelControl))
			{
				panel.ShowDialog(this.AddNodeBtn);
				if (panel.DialogResult == DialogResult.OK && UpdateNodeBase.NodeListUpdate != null)
				{
					// This button is among the listeners, so it raises its own event too.
					UpdateNodeBase.NodeListUpdate(this);
				}
			}
		}

		private void OnNodeListUpdate(object sender)
		{
			if (NodeListUpdateDelegateEvent != null)
			{
				NodeListUpdateDelegateEvent();
			}
		}
	}
}
