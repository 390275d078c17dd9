/*
 * Event signatures for the action views; each pairs the sender with that event's own arguments
 * type.
 */
using System;

namespace DradeVia.Action
{
	public delegate void ActionListEventHandler(object sender, ActionListEventArgs e);

	public delegate void TriggerEventHandler(object sender, TriggerEventArgs e);

	public delegate void OrderViewHandler(object sender, OrderViewEventArgs e);

	public delegate void DeviceCashViewHandler(object sender, DeviceCashViewEventArgs e);
}
