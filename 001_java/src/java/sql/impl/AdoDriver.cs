/*
 * Implements the Driver interface with public members matching its methods; jdbcCompliant returns
 * false, so this driver does not claim full JDBC compliance.
 */
namespace java.sql.impl
{
	public class AdoDriver: Driver
	{
		public bool acceptsURL (string url)
		{
			throw new System.NotImplementedException ();
		}
		
		public  Connection connect (string url, java.util.Properties info)
		{
			throw new System.NotImplementedException ();
		}
		
		public  int getMajorVersion ()
		{
			throw new System.NotImplementedException ();
		}
		
		public  int getMinorVersion ()
		{
			throw new System.NotImplementedException ();
		}
		
		public DriverPropertyInfo [] getPropertyInfo (string url, java.util.Properties info)
		{
			throw new System.NotImplementedException ();
		}
		
		public  bool jdbcCompliant ()
		{
			return false;
		}
	}
}
