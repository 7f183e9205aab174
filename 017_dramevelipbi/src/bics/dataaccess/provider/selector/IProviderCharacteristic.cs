namespace dramevel.ip.bi.bics.dataaccess.provider.selector
{
	/// <summary>
	/// A characteristic of a provider.
	/// </summary>
	public interface IProviderCharacteristic : IProviderInfoObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic
	{
	}
}
