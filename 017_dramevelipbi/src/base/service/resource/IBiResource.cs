namespace dramevel.ip.bi.@base.service.resource
{
	/// <summary>
	/// A resource found by its address.
	/// </summary>
	public interface IBiResource
	{
		pritatix.net.URL getURL();
	}
}
