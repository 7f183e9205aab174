namespace dramevel.ip.bi.@base.application.bag
{
	/// <summary>
	/// An object kept in the cache bag of an application.
	/// </summary>
	public interface IApplicationCacheObject
	{
	}
}
