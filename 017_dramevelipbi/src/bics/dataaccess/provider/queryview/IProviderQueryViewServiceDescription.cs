namespace dramevel.ip.bi.bics.dataaccess.provider.queryview
{
	/// <summary>
	/// Description of the query view service of a provider.
	/// </summary>
	public interface IProviderQueryViewServiceDescription : dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelectorServiceDescription
	{
	}
}
