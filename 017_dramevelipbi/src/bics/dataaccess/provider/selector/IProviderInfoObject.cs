namespace dramevel.ip.bi.bics.dataaccess.provider.selector
{
	/// <summary>
	/// An info object of a provider: its identity, members and selection.
	/// </summary>
	public interface IProviderInfoObject : dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, dramevel.ip.bi.@base.application.@base.IObject
	{
	}
}
