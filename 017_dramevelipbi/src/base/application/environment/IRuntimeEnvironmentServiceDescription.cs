namespace dramevel.ip.bi.@base.application.environment
{
	/// <summary>
	/// Describes the runtime environment service.
	/// </summary>
	public interface IRuntimeEnvironmentServiceDescription : dramevel.ip.bi.@base.application.service.IServiceDescription
	{
	}
}
