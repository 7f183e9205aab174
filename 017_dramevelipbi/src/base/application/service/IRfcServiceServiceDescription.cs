namespace dramevel.ip.bi.@base.application.service
{
	/// <summary>
	/// Describes the remote function service of one system.
	/// </summary>
	public interface IRfcServiceServiceDescription : ISystemServiceDescription
	{
	}
}
