namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	/// <summary>
	/// A design-time info object that holds attributes.
	/// </summary>
	public interface IProviderDtInfoObjectAttributeContainer : IProviderDtAttributeContainer, IProviderDtInfoObject
	{
	}
}
