namespace ObsaTia.Controls
{
	/// <summary>
	/// The handler of AdvanceMenuControl.BeforeChange: set e.Cancel to keep the current step.
	/// (Belongs beside BeforeChangeEventArgs in ObsaTia; kept here until ObsaTia declares it.)
	/// </summary>
	public delegate void BeforeChangeEventHandler(object sender, BeforeChangeEventArgs e);
}
