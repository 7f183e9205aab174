namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	/// <summary>
	/// An object of the design-time model of a provider.
	/// </summary>
	public interface IProviderDtObject : dramevel.ip.bi.@base.application.@base.IObject
	{
	}
}
