/*
 * Keeps a static list of close items: callers ask each item whether it may close, stopping at the
 * first refusal, then tell every item it has closed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ObsaTia.Interface;

namespace ObsaTia.Services
{
    public class CloseService
    {
        public CloseService()
        { 
        }
         /// <summary>
         /// 注册对应的服务项
         /// </summary>
        static public void RegistServiceItem(CloseServiceItemInterface close_item)
        {
			//遍历列表
            if(!al.Contains(close_item))
            {
		         //如果没有此值，则添加
                al.Add(close_item);
            }
        }
        static public void UnRegist(CloseServiceItemInterface close_item)
        {
            // Removing an unregistered item leaves the list unchanged.
            al.Remove(close_item);
        }
        static public bool PrePareCloseServices()
        {
            foreach (CloseServiceItemInterface cs in al)
            {
                // The first false ends the check, so later items are never asked.
                if (!cs.PrePareClose())
                {
                    return false;
                }
            }
            return true;
        }
        static public void ClosedServices()
        {
            foreach (CloseServiceItemInterface cs in al)
            {
                cs.Closed();
            }
        }
        /// <summary>
        /// Registration checks Contains first, so each item appears once; 5 is only the starting
        /// capacity.
        /// </summary>
        private static ArrayList al = new ArrayList(5);
    }
}
