namespace DradeVia.Thema.Interface
{
	/// <summary>
	/// The action page of a wizard: the action dialog moves on only when it holds a valid entry.
	/// </summary>
	public interface IWizardAction
	{
		/// <summary>
		/// True when every entry needed is made; otherwise the page has told the user what is missing.
		/// </summary>
		bool IsCollect { get; }
	}
}
