namespace dramevel.ip.bi.bics.dataaccess.provider.queryview
{
	/// <summary>
	/// An info object of a query view.
	/// </summary>
	public interface IProviderQvInfoObject : dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject
	{
	}
}
