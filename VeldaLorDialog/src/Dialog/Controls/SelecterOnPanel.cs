/*
 * A popup picker whose subclasses supply the image list through GetCurrentImageList and map a
 * clicked label's name to an image index through GetCurrentSelectedPanel. Labels wired to the
 * mouse handlers highlight on hover. A click stores the mapped index in SelectedObj and closes the
 * window. ShowDialog and Show place the window at the top-right corner of the given control. Img,
 * ImgNum and the indexer all read the list from GetCurrentImageList, so a subclass must return a
 * non-null list before any of them is used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ObsaTia.Controls;
using VeldaLor.Dialog.Controls;
using VeldaLor.Util;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// SelecterOnPanel の概要の説明です。
	/// </summary>
	public class SelecterOnPanel : OutRangeClickPanel
	{
		/// <summary>
		/// Set to true only by the base GetCurrentSelectedPanel and never reset; it is read through
		/// bGetCurrentSelected.
		/// </summary>
		private bool bGetCurrentSelectedPanel;
		private System.ComponentModel.IContainer components;

		public Image Img
		{
			get
			{
				if(GetCurrentImageList().Images.Count > SelectedObj)
				{
					return GetCurrentImageList().Images[SelectedObj];
				}
				return null;
			}
		}

		public int ImgNum
		{
			get{	return SelectedObj;}
			set
			{
				// Out-of-range values fall back to 0: with four images, both 7 and -1 select index
				// 0.
				if(0 <= value && GetCurrentImageList().Images.Count > value)
				{
					SelectedObj = value;
				}
				else
				{
					SelectedObj = 0;
				}
			}
		}

		public bool bGetCurrentSelected 
		{
			get
			{
				return this.bGetCurrentSelectedPanel;
			}
		}



		private static readonly Color DefaultColor = SystemColors.ControlLightLight;
		private static readonly Color SelectColor = SystemColors.ControlLight;
		private int SelectedObj;

		#region コンストラクタ
		public SelecterOnPanel()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
		}


		#endregion コンストラクタ

		#region Dispose
		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion Dispose

		#region メンバ変数
		#endregion メンバ変数

		#region InitializeComponent
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelecterOnPanel));
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "SelecterOnPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
		}
		#endregion InitializeComponent

		#region 基本メソッド
		protected virtual int GetCurrentSelectedPanel(string labelname)
		{
			this.bGetCurrentSelectedPanel = true;
			return 0;
		}

		protected virtual ImageList GetCurrentImageList()
		{
			return null;
		}

		//パネルにコントロールが乗った時,そのパネル色をかえる
		protected void Selected_MouseEnter(object sender, System.EventArgs e)
		{
			// The cast assumes this handler is attached only to Label controls; any other sender
			// throws InvalidCastException.
			Label tmpLabel = (Label)sender;

			tmpLabel.BackColor = SelectColor;
		}

		//パネルからコントロールが離れた時，色を元に戻す
		protected void Selected_MouseLeave(object sender, System.EventArgs e)
		{
			Label tmpLabel = (Label)sender;

			tmpLabel.BackColor = DefaultColor;
		}

		//パネル選択時,Dialogを閉じ色を元に戻しパネルbitマップIDを返す
		protected void SelectItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				Label tmpLabel = (Label)sender;
					
				// On VeldaLorException the selection falls back to 0. Any other exception skips
				// Close and propagates.
				SelectedObj = GetCurrentSelectedPanel(tmpLabel.Name);

			}
			catch(VeldaLorException)
			{
				VeldaLorErrMgr.ErrShow("VeldaLor.CannotConvertToPanelID",VeldaLorErrMgr.VeldaLorNG);
				SelectedObj = 0;
			}

			// Reached after a successful lookup and after the VeldaLorException fallback alike, so
			// the picker closes in both cases.
			this.Close();
		}

		//ダイアログ表示
		public void ShowDialog(System.Windows.Forms.Control control)
		{
			if(control != null)
			{
				//画面サイズ
				System.Drawing.Rectangle screen_bounds =  System.Windows.Forms.Screen.PrimaryScreen.Bounds;

				//クリックしたノブの位置
				System.Drawing.Point location = new System.Drawing.Point(control.Right, control.Top);

				// Right and Top are in the parent's client coordinates, so the parent converts
				// them to screen coordinates for Location. A null control shows nothing.
				System.Drawing.Point pt = control.Parent.PointToScreen(location);

				this.Location = pt;
				// The control's parent becomes the modal owner, and the call blocks until
				// SelectItem_Click closes the window.
				base.ShowDialog((IWin32Window)control.Parent);
			}
		}

		//Proxy用
		public void Show(System.Windows.Forms.Control control)
		{
			if(control != null)
			{
				//画面サイズ
				System.Drawing.Rectangle screen_bounds =  System.Windows.Forms.Screen.PrimaryScreen.Bounds;

				//クリックしたノブの位置
				System.Drawing.Point location = new System.Drawing.Point(control.Right, control.Top);

				System.Drawing.Point pt = control.Parent.PointToScreen(location);

				this.Location = pt;
				this.Show();
			}
		}

		
		public Image this[int index]
		{
			get
			{
				ImageList currList = this.GetCurrentImageList();
				// Returns null instead of throwing when the index is outside 0..Count-1, for
				// example -1 or Count.
				if(0<=index && index<currList.Images.Count)
					return currList.Images[index];
				
				return null;
			}
		}

		#endregion
	}
}
