namespace dramevel.ip.bi.bics.objectservices.portal
{
	/// <summary>
	/// Description of the portal gateway service.
	/// </summary>
	public interface IOsPortalGatewayDescription : dramevel.ip.bi.@base.application.service.IServiceDescription
	{
	}
}
