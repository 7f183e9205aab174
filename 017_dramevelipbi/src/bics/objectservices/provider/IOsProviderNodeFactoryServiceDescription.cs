namespace dramevel.ip.bi.bics.objectservices.provider
{
	/// <summary>
	/// Description of the provider node factory service.
	/// </summary>
	public interface IOsProviderNodeFactoryServiceDescription : dramevel.ip.bi.@base.application.service.IServiceDescription
	{
	}
}
