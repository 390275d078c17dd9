/*
 * Wraps a transfer command for list display and gives it a sort order. GetLeftFullPath and
 * GetRightFullPath return the sender and reception full paths. CompareTo picks its sort key from
 * the static OrderListView.T_SortType, which it reads on every comparison, so that setting must be
 * chosen before a sort starts and kept unchanged until it ends. Ties on trigger name or path fall
 * back to the order name.
 */
using System;

using ObsaTia.Class;

namespace DradeVia.Action
{
    /// <summary>
    /// 一覧で表示するための転送指令オブジェクト
    /// </summary>
    public class CommandListItem : T_CommandList, IComparable
    {
        /// <summary>
        /// 送信元の完全パスを取得する
        /// </summary>
        /// <returns></returns>
        public string GetLeftFullPath()
        {
            return SenderFullPath();
        }

        /// <summary>
        /// 受信先の完全パスを取得する
        /// </summary>
        /// <returns></returns>
        public string GetRightFullPath()
        {
            return ReceptionFullPath();
        }

        #region IComparable メンバ

        /// <summary>
        /// ソート型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Any other argument, null included, fails this test and ends at the ArgumentException
            // below.
            if (obj is CommandListItem)
            {
                CommandListItem item = (CommandListItem)obj;
                // The mode is read again for each pair, so all comparisons in one sort use
                // whatever mode is current at that moment.
                switch (OrderListView.T_SortType)
                {
                    case OrderListView.OrderListViewSortType.OrderName:
                        return GetOrderName().CompareTo(item.GetOrderName());
                    case OrderListView.OrderListViewSortType.OrderNameRV:
                        // The RV modes negate the ascending result. For example, a name comparison
                        // of -1 becomes 1, so later names come first.
                        return (-GetOrderName().CompareTo(item.GetOrderName()));
                    case OrderListView.OrderListViewSortType.TriggerName:
                        // When trigger names are equal, the order name decides, so items with the
                        // same trigger stay grouped and sorted inside the group.
                        if (TriggerName.CompareTo(item.TriggerName)==0)
                        {
                            return (GetOrderName().CompareTo(item.GetOrderName()));
                        }else{
                            return (TriggerName.CompareTo(item.TriggerName));
                        }
                    case OrderListView.OrderListViewSortType.TriggerNameRV:
                        // In the reversed trigger mode the tie-break on order name is reversed
                        // too.
                        if (TriggerName.CompareTo(item.TriggerName)==0)
                        {
                            return (-GetOrderName().CompareTo(item.GetOrderName()));
                        }else{
                            return (-TriggerName.CompareTo(item.TriggerName));
                        }

                    case OrderListView.OrderListViewSortType.SrcPath:
                        // The other item's GetLeftFullPath returns its sender path, so both sides
                        // compare the same kind of value.
                        if(SenderFullPath().CompareTo(item.GetLeftFullPath())==0){
                            return(GetOrderName().CompareTo(item.GetOrderName()));
                        }else{
                            return (SenderFullPath().CompareTo(item.GetLeftFullPath()));
                        }
                    case OrderListView.OrderListViewSortType.SrcPathRV:
                        if (SenderFullPath().CompareTo(item.GetLeftFullPath()) == 0)
                        {
                            return (-GetOrderName().CompareTo(item.GetOrderName()));
                        }else{
                            return (-SenderFullPath().CompareTo(item.GetLeftFullPath()));
                        }

                    case OrderListView.OrderListViewSortType.DestPath:
                        if(ReceptionFullPath().CompareTo(item.GetRightFullPath())==0){
                            return(GetOrderName().CompareTo(item.GetOrderName()));
                        }else{
                            return (ReceptionFullPath().CompareTo(item.GetRightFullPath()));
                        }
                    case OrderListView.OrderListViewSortType.DestPathRV:
                        if (ReceptionFullPath().CompareTo(item.GetRightFullPath()) == 0)
                        {
                            return (-GetOrderName().CompareTo(item.GetOrderName()));
                        }else{
                            return (-ReceptionFullPath().CompareTo(item.GetRightFullPath()));
                        }
                     // Any mode not listed above sorts by order name ascending, the same as
                     // OrderName.
                     default:
                        return GetOrderName().CompareTo(item.GetOrderName());
                }
            }

            throw new ArgumentException("object is not a CommandListItem");
        }

        #endregion
    }
}
