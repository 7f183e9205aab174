namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	/// <summary>
	/// A design-time key figure.
	/// </summary>
	public interface IProviderDtKeyFigure : IProviderDtObject
	{
	}
}
