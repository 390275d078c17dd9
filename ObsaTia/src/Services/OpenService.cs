/*
 * Keeps one static list of open-service items shared by all callers, asks each item whether
 * opening may proceed, then notifies every item once opening is done.
 */
using System;
using ObsaTia.Interface;
using System.Collections;

namespace ObsaTia.Services
{
	/// <summary>
	/// 項目打開服務
	/// </summary>
	public class OpenService
	{
		static ArrayList al=new ArrayList(5);

		public OpenService()
		{
		}

		public static void RegistServiceItem(OpenServiceItemInterface open_item)
		{
			// Registering the same item twice leaves a single entry.
			if(!al.Contains(open_item))
				al.Add(open_item);
		}

		public static void UnRegist(OpenServiceItemInterface open_item)
		{
			al.Remove(open_item);
		}

		public static bool PrePareOpenServices()
		{
			foreach(OpenServiceItemInterface oi in al)
			{
				// Stops at the first item that refuses, so later items are not asked.
				if(!oi.PrePareOpen())
				{
					return false;
				}
			}
			return true;
		}

		public static void OpenedServices()
		{
			foreach(OpenServiceItemInterface oi in al)
			{
				oi.Opened();
			}
		}
	
	}
}
