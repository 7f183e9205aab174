namespace dramevel.ip.bi.bics.dataaccess.provider.selector
{
	/// <summary>
	/// A structure of a provider: a characteristic whose members are structure members.
	/// </summary>
	public interface IProviderStructure : IProviderCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdStructure
	{
	}
}
