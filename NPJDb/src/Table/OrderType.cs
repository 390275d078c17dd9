namespace NPJDb.Table
{
	/// <summary>
	/// The OrderList.OrderType values the tables act on (ObsaTia's OrderTypeNumber).
	/// </summary>
	public enum OrderType : byte
	{
		/// <summary>
		/// An order that calls an action of ActionList by name (OrderTypeNumber.Action).
		/// </summary>
		CALL_PROCEDURE = 0
	}
}
