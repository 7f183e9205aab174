namespace dramevel.ip.bi.bics.objectservices.provider
{
	/// <summary>
	/// Description of the provider gateway service, bound to one system alias.
	/// </summary>
	public interface IOsProviderGatewayDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription
	{
	}
}
