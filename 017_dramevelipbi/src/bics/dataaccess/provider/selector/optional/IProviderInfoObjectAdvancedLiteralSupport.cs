namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional
{
	/// <summary>
	/// Creates literal members of an info object.
	/// </summary>
	public interface IProviderInfoObjectAdvancedLiteralSupport
	{
	}
}
