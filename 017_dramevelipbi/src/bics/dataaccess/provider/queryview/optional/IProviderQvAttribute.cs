namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	/// <summary>
	/// An attribute of a query view characteristic.
	/// </summary>
	public interface IProviderQvAttribute : dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject
	{
	}
}
