namespace dramevel.ip.bi.@base.application
{
	/// <summary>
	/// Manages the tables of an application.
	/// </summary>
	public interface IApplicationTableManager
	{
	}
}
