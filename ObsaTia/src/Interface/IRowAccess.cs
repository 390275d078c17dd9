using System;
using System.Data;

namespace ObsaTia.Interface
{
	/// <summary>
	/// A wrapper of one project table row (the T_* classes).
	/// </summary>
	public interface IRowAccess
	{
		DataRow Row{get;set;}
	}
}
