namespace dramevel.ip.bi.@base.application.environment
{
	/// <summary>
	/// Describes the capability service of one system.
	/// </summary>
	public interface ICapabilityServiceDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription
	{
	}
}
