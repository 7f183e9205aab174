namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	/// <summary>
	/// A design-time attribute.
	/// </summary>
	public interface IProviderDtAttribute : IProviderDtInfoObject
	{
	}
}
