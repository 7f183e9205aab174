namespace dramevel.ip.bi.bics.dataaccess.provider.queryview
{
	/// <summary>
	/// Query view side of a characteristic member.
	/// </summary>
	public interface IProviderQvCharacteristicMemberBase : dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase
	{
	}
}
