namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
	/// <summary>
	/// Internal side of a design-time attribute container of the BW provider.
	/// </summary>
	public interface IProviderDtAttributeContainerInternal
	{
		ProviderDtAttribute getAttributeById(int attributeId);
	}
}
