/*
 * Event argument types that each carry one public, mutable payload field, created as a new
 * instance so it starts non-null unless the raiser replaces it.
 */
using System;
using ObsaTia.Class;

namespace DradeVia.Action
{
    public class ActionListEventArgs:EventArgs
    {
        public T_ActionList ActionList = new T_ActionList();
    }

    public class TriggerEventArgs : EventArgs
    {
        public T_Trigger Trigger = new T_Trigger();
    }

    public class DeviceCashViewEventArgs : EventArgs
    {
        public T_DeviceCashe DeviceCash = new T_DeviceCashe();
    }

    public class OrderViewEventArgs : EventArgs
    {
        public T_OrderList OrderList = new T_OrderList();
    }
}
