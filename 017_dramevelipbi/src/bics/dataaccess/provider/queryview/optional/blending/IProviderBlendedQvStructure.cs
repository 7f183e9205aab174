namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending
{
	/// <summary>
	/// A structure of a blended query view.
	/// </summary>
	public interface IProviderBlendedQvStructure : IProviderBlendedQvCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure
	{
	}
}
