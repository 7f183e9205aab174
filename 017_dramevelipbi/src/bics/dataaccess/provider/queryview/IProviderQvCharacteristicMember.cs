namespace dramevel.ip.bi.bics.dataaccess.provider.queryview
{
	/// <summary>
	/// A member of a query view characteristic.
	/// </summary>
	public interface IProviderQvCharacteristicMember : dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, IProviderQvCharacteristicMemberBase
	{
	}
}
