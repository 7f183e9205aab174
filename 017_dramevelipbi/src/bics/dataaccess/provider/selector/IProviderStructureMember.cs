namespace dramevel.ip.bi.bics.dataaccess.provider.selector
{
	/// <summary>
	/// A member of a provider structure.
	/// </summary>
	public interface IProviderStructureMember : IProviderCharacteristicMember
	{
	}
}
