namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	/// <summary>
	/// A literal member of a query view characteristic.
	/// </summary>
	public interface IProviderQvCharacteristicLiteralMember : dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember
	{
	}
}
