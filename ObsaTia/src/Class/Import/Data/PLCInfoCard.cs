namespace ObsaTia.Class.Import.Data
{
	/// <summary>
	/// PLCInfoCard の概要の説明です。
	/// </summary>
	public class PLCInfoCard
	{
		/// <summary>
		/// -1 marks a card whose machine id has not been set.
		/// </summary>
		public int PreMachineId=-1;
		public string PrePLCName="";
	}
}
