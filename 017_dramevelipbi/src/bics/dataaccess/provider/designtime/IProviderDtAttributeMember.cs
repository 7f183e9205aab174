namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	/// <summary>
	/// A member of a design-time attribute.
	/// </summary>
	public interface IProviderDtAttributeMember : IProviderDtInfoObjectMember
	{
	}
}
