namespace dramevel.ip.bi.@base.application.service.version
{
	/// <summary>
	/// Describes the version service of one system.
	/// </summary>
	public interface IVersionServiceDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription
	{
	}
}
