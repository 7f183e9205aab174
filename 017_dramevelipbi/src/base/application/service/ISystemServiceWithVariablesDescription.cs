namespace dramevel.ip.bi.@base.application.service
{
	/// <summary>
	/// Describes a service of one system that asks for variables.
	/// </summary>
	public interface ISystemServiceWithVariablesDescription : ISystemServiceDescription, IServiceWithVariablesDescription
	{
	}
}
