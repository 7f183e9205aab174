namespace dramevel.ip.bi.@base.service.resource
{
	/// <summary>
	/// A resource found by its address.
	/// </summary>
	public interface IBiResource
	{
		java.net.URL getURL();
	}
}
