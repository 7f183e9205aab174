namespace dramevel.ip.bi.@base.application.service
{
	/// <summary>
	/// A service of one system that asks for variables.
	/// </summary>
	public interface ISystemServiceWithVariables : ISystemService, IServiceWithVariables
	{
	}
}
