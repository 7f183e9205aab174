namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending
{
	/// <summary>
	/// A characteristic of a blended query view.
	/// </summary>
	public interface IProviderBlendedQvCharacteristic : dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic
	{
	}
}
