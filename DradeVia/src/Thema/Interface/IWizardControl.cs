namespace DradeVia.Thema.Interface
{
	/// <summary>
	/// A page control that a wizard dialog hosts in its body panel.
	/// </summary>
	public interface IWizardControl
	{
		/// <summary>
		/// Brings the page up to date after the project changed under it (e.g. after a node search).
		/// </summary>
		void Reset();
	}
}
