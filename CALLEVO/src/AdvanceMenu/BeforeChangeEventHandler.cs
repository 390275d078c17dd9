namespace ObsaTia.Controls
{
	/// <summary>
	/// The handler of AdvanceMenuControl.BeforeChange: set e.Cancel to keep the current step.
	/// </summary>
	public delegate void BeforeChangeEventHandler(object sender, BeforeChangeEventArgs e);
}
