namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy
{
	/// <summary>
	/// A node type of a query view hierarchy.
	/// </summary>
	public interface IProviderQvNodeType : dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType
	{
	}
}
