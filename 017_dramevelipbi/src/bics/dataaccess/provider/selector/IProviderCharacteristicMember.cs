namespace dramevel.ip.bi.bics.dataaccess.provider.selector
{
	/// <summary>
	/// A member of a provider characteristic.
	/// </summary>
	public interface IProviderCharacteristicMember : IProviderInfoObjectMember
	{
	}
}
