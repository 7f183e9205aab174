namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.variable
{
	/// <summary>
	/// A design-time characteristic of a variable.
	/// </summary>
	public interface IProviderDtVariableCharacteristic : dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristic
	{
	}
}
