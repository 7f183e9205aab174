namespace dramevel.ip.bi.bics.objectservices.master
{
	/// <summary>
	/// Description of the master gateway service, bound to the master system's alias.
	/// </summary>
	public interface IOsMasterGatewayDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription
	{
	}
}
