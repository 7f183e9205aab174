namespace dramevel.ip.bi.bics.dataaccess.provider.queryview
{
	/// <summary>
	/// A structure of a query view.
	/// </summary>
	public interface IProviderQvStructure : IProviderQvCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructure
	{
	}
}
