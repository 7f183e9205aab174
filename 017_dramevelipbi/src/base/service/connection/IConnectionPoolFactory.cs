namespace dramevel.ip.bi.@base.service.connection
{
	/// <summary>
	/// Creates the connection pool of a session.
	/// </summary>
	public interface IConnectionPoolFactory
	{
		IConnectionPoolBase createConnectionPool(dramevel.ip.bi.@base.service.session.ISessionSettings sessionSettings);
	}
}
