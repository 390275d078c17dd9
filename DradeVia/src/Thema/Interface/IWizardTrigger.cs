namespace DradeVia.Thema.Interface
{
	/// <summary>
	/// The trigger page of a wizard: the trigger dialog moves on only when it holds a valid entry.
	/// </summary>
	public interface IWizardTrigger
	{
		/// <summary>
		/// True when every entry needed is made; otherwise the page has told the user what is missing.
		/// </summary>
		bool IsCollect { get; }
	}
}
