namespace dramevel.ip.bi.@base.application
{
	/// <summary>
	/// Manages the grids of an application.
	/// </summary>
	public interface IApplicationGridManager
	{
	}
}
