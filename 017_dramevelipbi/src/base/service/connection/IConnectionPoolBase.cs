namespace dramevel.ip.bi.@base.service.connection
{
	/// <summary>
	/// The managing side of a connection pool.
	/// </summary>
	public interface IConnectionPoolBase : IConnectionPool
	{
		void close();
	}
}
