namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.documents
{
	/// <summary>
	/// Description of the provider's document application manager service.
	/// </summary>
	public interface IProviderDocumentApplicationManagerServiceDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription
	{
	}
}
