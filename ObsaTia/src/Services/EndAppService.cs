/*
 * Keeps a static registry of shutdown handlers and asks them in registration order to prepare for
 * application end, stopping with false at the first that declines.
 */
using System;
using System.Windows.Forms;

using ObsaTia.Interface;


namespace ObsaTia.Services
{
	public class EndAppService
	{
		public EndAppService(){}

		//文書保存サービスアイテムを登録する
		public static void RegistServiceItem(EndAppServiceItemInterface close_item)
		{
			// Skipping duplicates means each handler is asked only once per shutdown check.
			if(!al.Contains(close_item))
			{
				al.Add(close_item);
			}
		}

		//文書保存サービスアイテムを削除する
		public static void UnRegist(EndAppServiceItemInterface close_item)
		{
			al.Remove(close_item);
		}

		//保存サービスアイテムに文書の保存を指示する
		public static bool PrePareEndAppServices()
		{
			foreach(EndAppServiceItemInterface doc_item in al)
			{
				if(!doc_item.PrePareAppEnd()) return false;
			}
			return true;
		}

		static private System.Collections.ArrayList al = new System.Collections.ArrayList(5);
	}
}
