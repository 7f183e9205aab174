namespace dramevel.ip.bi.@base.service.browsertype
{
	/// <summary>
	/// The service that knows the browser type of the client.
	/// </summary>
	public interface IBrowserType : ICoreService
	{
	}
}
