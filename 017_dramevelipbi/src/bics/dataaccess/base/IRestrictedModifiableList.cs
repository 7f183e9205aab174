namespace dramevel.ip.bi.bics.dataaccess.@base
{
	/// <summary>
	/// A modifiable list that accepts only supported objects.
	/// </summary>
	public interface IRestrictedModifiableList : dramevel.ip.bi.@base.application.@base.IModifiableList
	{
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedObjects();
	}
}
