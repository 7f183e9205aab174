namespace dramevel.ip.bi.bics.dataaccess.@base
{
	/// <summary>
	/// Internal side of a restricted modifiable list.
	/// </summary>
	public interface IRestrictedModifiableListBase : dramevel.ip.bi.@base.application.@base.IModifiableListBase, IRestrictedModifiableList
	{
	}
}
