using System;
using ObsaTia.Interface;
using System.Collections;

namespace ObsaTia.Services
{
	/// <summary>
	/// Save service: the registered items are asked before a project is saved and told after it was saved.
	/// </summary>
	public class SaveService
	{
		static ArrayList al=new ArrayList(5);

		public SaveService()
		{
		}

		public static void RegistServiceItem(SaveServiceItemInterface save_item)
		{
			if(!al.Contains(save_item))
				al.Add(save_item);
		}

		public static void UnRegist(SaveServiceItemInterface save_item)
		{
			al.Remove(save_item);
		}

		public static bool PrePareSaveServices()
		{
			foreach(SaveServiceItemInterface si in al)
			{
				if(!si.PrePareSave())
				{
					return false;
				}
			}
			return true;
		}

		public static void SavedServices()
		{
			foreach(SaveServiceItemInterface si in al)
			{
				si.Saved();
			}
		}
	}
}
