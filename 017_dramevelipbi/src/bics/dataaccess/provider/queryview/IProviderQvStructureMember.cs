namespace dramevel.ip.bi.bics.dataaccess.provider.queryview
{
	/// <summary>
	/// A member of a query view structure.
	/// </summary>
	public interface IProviderQvStructureMember : dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember, IProviderQvCharacteristicMember
	{
	}
}
